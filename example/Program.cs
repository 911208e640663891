// Example host: does the host program's part for one module and opens the plug-in's dialog.
// Usage: example ID FIRMWARE online|offline|remote INPUTS [LANGUAGE]
// INPUTS is a hex mask of the module's 16 input lines, bit i for channel i.
using System;
using System.Globalization;

namespace LANNOTRA
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			if (args.Length < 4)
			{
				Console.WriteLine("Usage: example ID FIRMWARE online|offline|remote INPUTS [LANGUAGE]");
				return;
			}
			ushort inputs = ushort.Parse(args[3], NumberStyles.HexNumber);
			CIO io = new CIO();
			io.device = new UIODevice();
			for (int i = 0; i < 16; i++) io.device.input[i] = (byte)((inputs >> i) & 1);
			io.module.ID = args[0];
			io.module.Firmware = args[1];
			io.module.doCh = 16;
			io.module.diCh = 16;
			io.isOffline = args[2] == "offline";
			io.isRemote = args[2] == "remote";
			if (args.Length > 4) Utility.UseLanguage = args[4];
			EventCenter.ExceptionEvent += (source, msg) => Console.WriteLine(source + ": " + msg);

			IPlugin plugin = new DCON_8KUIO();
			plugin.Execute(io, io.isOffline);
		}
	}
}
