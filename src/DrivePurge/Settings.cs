/*
 * Keeps the program's settings in static fields and stores them as text values in the registry
 * through RegistryWrapper, one subkey per section. Initialize fills the run-time values from the
 * assembly location and CmdLineArgs. Load reads every stored value and falls back to a default
 * when the value is missing or does not parse. Save writes the same keys back. Load and Save have
 * to change together, because each key Save writes is one that Load reads, and a key left out of
 * either is never stored or never restored.
 */
using System;
using System.Collections.Generic;

namespace DrivePurge
{
	/// <summary>
	/// The program's settings. Config holds the run-time values set by Initialize; everything in
	/// General, Window and Cleanup is read by Load and written by Save, one registry value each
	/// under HKCU\Software\DrivePurge.
	/// </summary>
	public static class Settings
	{
		/// <summary>
		/// Each section is added as a subkey, so the Window values live under
		/// HKCU\Software\DrivePurge\Window.
		/// </summary>
		private const string RegistryKey = "HKCU\\Software\\DrivePurge";

		/// <summary>
		/// Starts as an empty array so Initialize can run before any arguments are set; the real
		/// arguments must be assigned before Initialize or DebugMode stays false.
		/// </summary>
		public static string[] CmdLineArgs = new string[0];

		public static class General
		{
			public static bool ShowSplashScreen;
			public static string Language;
			public static int LastSelectedTab;
			public static int SysCleanSplitterDistance;
			public static int DriveCleanSplitterDistance;
			public static int TrackCleanSplitterDistance;
		}

		public static class Config
		{
			public static string AppPath = "";
			public static string AppExeFile = "";
			public static bool DebugMode;
		}

		public static class Window
		{
			public static int Top;
			public static int Left;
			public static int Height;
			public static int Width;
			public static int State;
		}

		public static class Cleanup
		{
			/// <summary>
			/// One type serves both SysClean and TrackClean; LoadSysTrack and SaveSysTrack store
			/// each instance in its own section under the same three value names.
			/// </summary>
			public class CSysTrackSettings
			{
				public bool RemoveEmptyFolders;
				public bool DeleteToRecycleBin;
				/// <summary>
				/// Load replaces this list with a new object, so a reference taken before Load
				/// still holds the old items.
				/// </summary>
				public List<string> TaskState = new List<string>();
			}

			public static bool ShowCleanupWarning;
			public static bool ShowResultGroups;
			/// <summary>
			/// Load fills these two objects in place and replaces only their TaskState lists.
			/// </summary>
			public static CSysTrackSettings SysClean = new CSysTrackSettings();
			public static CSysTrackSettings TrackClean = new CSysTrackSettings();

			public static class DriveClean
			{
				public static bool DeleteToRecycleBin;
				public static bool SortPatterns;
				public static List<string> UserDefinedPatterns = new List<string>();
				public static List<string> PatternState = new List<string>();
				public static List<string> LocationState = new List<string>();
				public static List<string> RecentFolders = new List<string>();
				public static string LastCategory;
				/// <summary>
				/// Load sets only the five Ignore flags on this existing object; they are the only
				/// parts of it that are stored.
				/// </summary>
				public static CleanerDrive.COptions Options = new CleanerDrive.COptions();
			}
		}

		/// <summary>
		/// Sets the values that are not stored. AppPath is the program's folder with a trailing
		/// backslash, taken from this assembly so that the program and its tests agree.
		/// </summary>
		public static void Initialize()
		{
			// Example: a Location of C:\App\DrivePurge.exe gives AppPath C:\App\ and LanguagePath
			// C:\App\Languages\.
			Config.AppExeFile = typeof(Settings).Assembly.Location;
			Config.AppPath = System.IO.Path.GetDirectoryName(Config.AppExeFile) + "\\";
			Config.DebugMode = Fnc.OptionExists(CmdLineArgs, "debug");
			Lng.LanguagePath = Config.AppPath + "Languages\\";
		}

		public static void Load()
		{
			// Fresh default objects supply the fallbacks, so a changed default in CleanerSysTrack
			// or CleanerDrive changes what a first run loads.
			CleanerSysTrack.CCleanerSettings SysTrackDefaults = new CleanerSysTrack.CCleanerSettings();
			CleanerDrive.COptions DriveDefaults = new CleanerDrive.COptions();

			General.ShowSplashScreen = GetBool("General", "ShowSplashScreen", true);
			General.Language = GetString("General", "Language", "");
			General.LastSelectedTab = GetInt("General", "LastSelectedTab", 0);
			General.SysCleanSplitterDistance = GetInt("General", "SysCleanSplitterDistance", 200);
			General.DriveCleanSplitterDistance = GetInt("General", "DriveCleanSplitterDistance", 223);
			General.TrackCleanSplitterDistance = GetInt("General", "TrackCleanSplitterDistance", 200);

			// -1 centres the window on the screen (see formMain_Load).
			Window.Top = GetInt("Window", "Top", -1);
			Window.Left = GetInt("Window", "Left", -1);
			Window.Height = GetInt("Window", "Height", 553);
			Window.Width = GetInt("Window", "Width", 963);
			Window.State = GetInt("Window", "State", (int)System.Windows.Forms.FormWindowState.Normal);

			Cleanup.ShowCleanupWarning = GetBool("Cleanup", "ShowCleanupWarning", true);
			Cleanup.ShowResultGroups = GetBool("Cleanup", "ShowResultGroups", true);
			LoadSysTrack("SysClean", Cleanup.SysClean, SysTrackDefaults);
			LoadSysTrack("TrackClean", Cleanup.TrackClean, SysTrackDefaults);

			// The drive section has no defaults object for this flag, so it takes the same default
			// as the SysClean and TrackClean sections.
			Cleanup.DriveClean.DeleteToRecycleBin = GetBool("DriveClean", "DeleteToRecycleBin", SysTrackDefaults.DeleteToRecycleBin);
			Cleanup.DriveClean.SortPatterns = GetBool("DriveClean", "SortPatterns", true);
			// Each of these four lists is a new object after Load, and is empty when its value is
			// missing.
			Cleanup.DriveClean.UserDefinedPatterns = GetList("DriveClean", "UserDefinedPatterns");
			Cleanup.DriveClean.PatternState = GetList("DriveClean", "PatternState");
			Cleanup.DriveClean.LocationState = GetList("DriveClean", "LocationState");
			Cleanup.DriveClean.RecentFolders = GetList("DriveClean", "RecentFolders");
			Cleanup.DriveClean.LastCategory = GetString("DriveClean", "LastCategory", "");
			Cleanup.DriveClean.Options.IgnoreFileHidden = GetBool("DriveClean", "IgnoreFileHidden", DriveDefaults.IgnoreFileHidden);
			Cleanup.DriveClean.Options.IgnoreFileReadOnly = GetBool("DriveClean", "IgnoreFileReadOnly", DriveDefaults.IgnoreFileReadOnly);
			Cleanup.DriveClean.Options.IgnoreFileSystem = GetBool("DriveClean", "IgnoreFileSystem", DriveDefaults.IgnoreFileSystem);
			Cleanup.DriveClean.Options.IgnoreFolderHidden = GetBool("DriveClean", "IgnoreFolderHidden", DriveDefaults.IgnoreFolderHidden);
			Cleanup.DriveClean.Options.IgnoreFolderSystem = GetBool("DriveClean", "IgnoreFolderSystem", DriveDefaults.IgnoreFolderSystem);
		}

		public static void Save()
		{
			// Values are stored as text: true becomes True and 553 becomes 553, which GetBool and
			// GetInt parse back.
			SetValue("General", "ShowSplashScreen", General.ShowSplashScreen);
			SetValue("General", "Language", General.Language);
			SetValue("General", "LastSelectedTab", General.LastSelectedTab);
			SetValue("General", "SysCleanSplitterDistance", General.SysCleanSplitterDistance);
			SetValue("General", "DriveCleanSplitterDistance", General.DriveCleanSplitterDistance);
			SetValue("General", "TrackCleanSplitterDistance", General.TrackCleanSplitterDistance);

			SetValue("Window", "Top", Window.Top);
			SetValue("Window", "Left", Window.Left);
			SetValue("Window", "Height", Window.Height);
			SetValue("Window", "Width", Window.Width);
			SetValue("Window", "State", Window.State);

			SetValue("Cleanup", "ShowCleanupWarning", Cleanup.ShowCleanupWarning);
			SetValue("Cleanup", "ShowResultGroups", Cleanup.ShowResultGroups);
			SaveSysTrack("SysClean", Cleanup.SysClean);
			SaveSysTrack("TrackClean", Cleanup.TrackClean);

			SetValue("DriveClean", "DeleteToRecycleBin", Cleanup.DriveClean.DeleteToRecycleBin);
			SetValue("DriveClean", "SortPatterns", Cleanup.DriveClean.SortPatterns);
			SetValue("DriveClean", "UserDefinedPatterns", Cleanup.DriveClean.UserDefinedPatterns);
			SetValue("DriveClean", "PatternState", Cleanup.DriveClean.PatternState);
			SetValue("DriveClean", "LocationState", Cleanup.DriveClean.LocationState);
			SetValue("DriveClean", "RecentFolders", Cleanup.DriveClean.RecentFolders);
			SetValue("DriveClean", "LastCategory", Cleanup.DriveClean.LastCategory);
			SetValue("DriveClean", "IgnoreFileHidden", Cleanup.DriveClean.Options.IgnoreFileHidden);
			SetValue("DriveClean", "IgnoreFileReadOnly", Cleanup.DriveClean.Options.IgnoreFileReadOnly);
			SetValue("DriveClean", "IgnoreFileSystem", Cleanup.DriveClean.Options.IgnoreFileSystem);
			SetValue("DriveClean", "IgnoreFolderHidden", Cleanup.DriveClean.Options.IgnoreFolderHidden);
			SetValue("DriveClean", "IgnoreFolderSystem", Cleanup.DriveClean.Options.IgnoreFolderSystem);
		}

		/// <summary>
		/// Defaults apply per value, so a section that holds only RemoveEmptyFolders still gets
		/// DeleteToRecycleBin from csDefaults.
		/// </summary>
		private static void LoadSysTrack(string sSection, Cleanup.CSysTrackSettings stSettings, CleanerSysTrack.CCleanerSettings csDefaults)
		{
			stSettings.RemoveEmptyFolders = GetBool(sSection, "RemoveEmptyFolders", csDefaults.RemoveEmptyFolders);
			stSettings.DeleteToRecycleBin = GetBool(sSection, "DeleteToRecycleBin", csDefaults.DeleteToRecycleBin);
			stSettings.TaskState = GetList(sSection, "TaskState");
		}

		private static void SaveSysTrack(string sSection, Cleanup.CSysTrackSettings stSettings)
		{
			SetValue(sSection, "RemoveEmptyFolders", stSettings.RemoveEmptyFolders);
			SetValue(sSection, "DeleteToRecycleBin", stSettings.DeleteToRecycleBin);
			SetValue(sSection, "TaskState", stSettings.TaskState);
		}

		private static string GetString(string sSection, string sName, string sDefault)
		{
			return RegistryWrapper.GetValueString(RegistryKey + "\\" + sSection, sName, sDefault);
		}

		private static int GetInt(string sSection, string sName, int iDefault)
		{
			int iValue;
			// An empty, missing or non-numeric value fails TryParse and gives the default; a
			// stored abc for Height loads as 553.
			return int.TryParse(GetString(sSection, sName, ""), out iValue) ? iValue : iDefault;
		}

		private static bool GetBool(string sSection, string sName, bool bDefault)
		{
			bool bValue;
			// bool.TryParse ignores case, so True and true both read as true; any other text, such
			// as 1, gives bDefault.
			return bool.TryParse(GetString(sSection, sName, ""), out bValue) ? bValue : bDefault;
		}

		/// <summary>
		/// A list is one value with its items joined by a line break; an empty value is an empty
		/// list.
		/// </summary>
		private static List<string> GetList(string sSection, string sName)
		{
			string sValue = GetString(sSection, sName, "");
			// This check comes first because Split on an empty string returns one empty item,
			// which would load a saved empty list as [""].
			if (sValue == "") {
				return new List<string>();
			}
			// An item that itself holds a line break comes back as several items.
			return new List<string>(sValue.Split('\n'));
		}

		private static void SetValue(string sSection, string sName, object oValue)
		{
			// Every bool, int and string lands here and is stored with ToString; a List<string>
			// binds to the more specific overload below.
			RegistryWrapper.SetValueString(RegistryKey + "\\" + sSection, sName, oValue.ToString());
		}

		private static void SetValue(string sSection, string sName, List<string> slValue)
		{
			// Example: ["*.tmp", "*.bak"] is stored as *.tmp, a line break, then *.bak; an empty
			// list is stored as an empty string, which GetList reads back as an empty list.
			SetValue(sSection, sName, string.Join("\n", slValue));
		}
	}
}
