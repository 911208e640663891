// Stand-in for the 16-channel universal digital I/O module itself, held in memory. Whoever
// creates it sets its input lines.
namespace LANNOTRA
{
	public class UIODevice
	{
		// Bit i set means channel i is DI; it starts with every channel DO.
		public ushort config;
		public byte[] output = new byte[16];
		public byte[] input = new byte[16];

		// A DI channel reads its input line, a DO channel its output latch.
		public byte Read(int ch)
		{
			return ((config >> ch) & 1) == 1 ? input[ch] : output[ch];
		}
	}
}
