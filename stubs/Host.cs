// Stand-in for the host program's libraries that load and serve this plug-in: the plug-in
// interface, the module description, the event center, the utility, document and message
// classes. Only the members that the plug-in calls are here.
using System;
using System.Collections;
using System.IO;

namespace LANNOTRA
{
	public interface IPlugin
	{
		void Execute(CIO io, bool ifOffline);
	}

	public class CIO
	{
		public CModule module = new CModule();
		public bool isRemote;
		public bool isOffline;
		public UIODevice device;
	}

	// The module's description as the host found it.
	public class CModule
	{
		public string ID;
		public string Firmware;
		public short doCh, diCh, aiCh, cfCh;
	}

	public static class EventCenter
	{
		public delegate void ConfigEventHandler(int grade, string title, string message);
		public delegate void ExceptionHandler(string exceptionSource, string msg);
		public static event ConfigEventHandler doConfigEvent;
		public static event ExceptionHandler ExceptionEvent;
		// The host's record of which module window is active.
		public static string activeID;
		public static IntPtr activeHandle;

		public static void Report(int grade, string title, string message)
		{
			if (doConfigEvent != null) doConfigEvent(grade, title, message);
		}

		public static void Raise(string exceptionSource, string msg)
		{
			if (ExceptionEvent != null) ExceptionEvent(exceptionSource, msg);
		}

		public static void ActivatedEvent(string id, IntPtr handle)
		{
			activeID = id;
			activeHandle = handle;
		}
	}

	public static class Utility
	{
		public static string UseLanguage = "English";
		public static string assemName = typeof(Utility).Assembly.GetName().Name;
		public static string assemVer = typeof(Utility).Assembly.GetName().Version.ToString();

		// The firmware text the module reports is read as hex: "012A" gives 0x12A.
		public static int ToFirmware(string firmware)
		{
			return Convert.ToInt32(firmware, 16);
		}

		// Bit i of the result is bits[i].
		public static long BitToLong(byte[] bits, int count)
		{
			long value = 0;
			for (int i = 0; i < count; i++) value |= (long)(bits[i] & 1) << i;
			return value;
		}
	}

	public static class IOModule
	{
		public static string assemName = typeof(IOModule).Assembly.GetName().Name;
		public static string assemVer = typeof(IOModule).Assembly.GetName().Version.ToString();
	}

	// Files beside the program: one language file per module and language, and the event
	// logs in log_report.
	public static class Document
	{
		static string LanguageFile(string id, string language)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, id + "_" + language + ".txt");
		}

		// append: false writes the file anew with this set, so the dialog's load keeps the
		// English file equal to its designer texts; true adds the set after what it holds.
		public static void SaveUILanguage(string id, string language, ArrayList names, ArrayList texts, bool append)
		{
			string[] lines = new string[names.Count];
			for (int i = 0; i < lines.Length; i++) lines[i] = names[i] + "\t" + texts[i];
			if (append) File.AppendAllLines(LanguageFile(id, language), lines);
			else File.WriteAllLines(LanguageFile(id, language), lines);
		}

		public static bool LoadLanguage(string id, string language, ref ArrayList names, ref ArrayList texts)
		{
			string file = LanguageFile(id, language);
			if (!File.Exists(file)) return false;
			foreach (string line in File.ReadAllLines(file))
			{
				int tab = line.IndexOf('\t');
				if (tab < 0) continue;
				names.Add(line.Substring(0, tab));
				texts.Add(line.Substring(tab + 1));
			}
			return true;
		}

		public static void TLog(string id, string line)
		{
			string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log_report");
			Directory.CreateDirectory(dir);
			File.AppendAllText(Path.Combine(dir, id + ".log"), line + Environment.NewLine);
		}
	}

	// The texts shown for event grades 2, 3, 5 and 6.
	public static class Var
	{
		public static string communicationConfigInfo = "The module stopped answering. Check its power, the cable and the port, then open it again.";
		public static string communicationConfigError = "The communication settings do not fit the module. Check its address, baud rate and checksum setting.";
		public static string possibleInitConfigInfo = "The module may still hold its initial settings. Check its INIT switch and search for it again.";
		public static string ZTConfigInfo = "The wireless I/O driver reports a fault. Check that the driver is installed and the module is in range.";
	}
}
