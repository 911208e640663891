// Stand-in for the host's digital I/O protocol library: each command works on the module's
// UIODevice and reports itself as a grade 0 event, as "Log All Commands" and the status bar
// show it.
namespace LANNOTRA
{
	public class CmdDebug
	{
		public string Name;
		// What was written or read.
		public string Record;

		public CmdDebug(string name)
		{
			Name = name;
		}
	}

	public static class DIOProtocol
	{
		public static short GetUIOConfig(CIO io, ref CmdDebug c, ref ushort config, byte[] pConfig)
		{
			config = io.device.config;
			for (int i = 0; i < 16; i++) pConfig[i] = (byte)((config >> i) & 1);
			return Done(c, "Config " + config.ToString("X4"));
		}

		public static short SetUIOConfig(CIO io, ref CmdDebug c, ushort config)
		{
			io.device.config = config;
			return Done(c, "Config " + config.ToString("X4"));
		}

		public static short ReadDI(CIO io, ref CmdDebug c, ref uint size, byte[] pBit)
		{
			size = 16;
			for (int i = 0; i < 16; i++) pBit[i] = io.device.Read(i);
			return Done(c, "Channels " + Utility.BitToLong(pBit, 16).ToString("X4"));
		}

		public static short WriteDOBit(CIO io, ref CmdDebug c, short ch, byte value)
		{
			io.device.output[ch] = value;
			return Done(c, "CH" + ch + " " + value);
		}

		static short Done(CmdDebug c, string record)
		{
			c.Record = record;
			EventCenter.Report(0, c.Name, record);
			return 0;
		}
	}
}
