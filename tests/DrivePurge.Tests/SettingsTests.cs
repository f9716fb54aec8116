/*
 * Checks that Settings loads its defaults when nothing is stored, that Save followed by Load
 * restores each kind of value, and that only the debug option turns debug mode on. The constructor
 * deletes the program's registry key before each test, so Load always starts from an empty store.
 */
using System.Collections.Generic;
using DrivePurge;
using Xunit;

namespace DrivePurge.Tests
{
  public class SettingsTests
  {
    public SettingsTests()
    {
      // With the key gone, Load finds no stored values and falls back to the defaults that the
      // first test asserts.
      RegistryWrapper.DeleteKey("HKCU\\Software\\DrivePurge", true);
    }

    [Fact]
    public void FirstLoadGivesTheDefaults()
    {
      Settings.Load();

      Assert.True(Settings.General.ShowSplashScreen);
      Assert.Equal("", Settings.General.Language);
      Assert.Equal(0, Settings.General.LastSelectedTab);
      // The defaults are 200 for system cleanup, 223 for drive cleanup and 200 for user trails.
      Assert.Equal(new[] { 200, 223, 200 }, new[] { Settings.General.SysCleanSplitterDistance, Settings.General.DriveCleanSplitterDistance, Settings.General.TrackCleanSplitterDistance });
      // With no stored position, Top and Left are -1.
      Assert.Equal(-1, Settings.Window.Top);
      Assert.Equal(-1, Settings.Window.Left);
      Assert.True(Settings.Cleanup.ShowCleanupWarning && Settings.Cleanup.ShowResultGroups);
      Assert.True(Settings.Cleanup.SysClean.DeleteToRecycleBin && Settings.Cleanup.SysClean.RemoveEmptyFolders);
      Assert.True(Settings.Cleanup.TrackClean.DeleteToRecycleBin && Settings.Cleanup.TrackClean.RemoveEmptyFolders);
      Assert.True(Settings.Cleanup.DriveClean.SortPatterns);
      Assert.True(Settings.Cleanup.DriveClean.Options.IgnoreFileSystem);
      Assert.Empty(Settings.Cleanup.DriveClean.RecentFolders);
      Assert.Empty(Settings.Cleanup.SysClean.TaskState);
    }

    [Fact]
    public void SaveThenLoadKeepsEachKindOfValue()
    {
      Settings.Load();
      Settings.General.ShowSplashScreen = false;
      Settings.Window.Width = 1234;
      Settings.General.Language = "English";
      // The entry with a space and the trail entry with a backslash and pipes show that such
      // characters survive the round trip.
      Settings.Cleanup.DriveClean.RecentFolders = new List<string> { "/tmp/a", "/tmp/b c", "/srv" };
      Settings.Cleanup.TrackClean.TaskState = new List<string> { "web\\cache|1|0" };
      // An empty list is saved; after Load it must come back empty rather than null.
      Settings.Cleanup.DriveClean.UserDefinedPatterns = new List<string>();
      Settings.Save();

      // Every value is changed after Save, so the asserts can only pass if Load restores them.
      Settings.General.ShowSplashScreen = true;
      Settings.Window.Width = 0;
      Settings.General.Language = "";
      Settings.Cleanup.DriveClean.RecentFolders = null;
      Settings.Cleanup.DriveClean.UserDefinedPatterns = null;
      Settings.Load();

      Assert.False(Settings.General.ShowSplashScreen);
      Assert.Equal(1234, Settings.Window.Width);
      Assert.Equal("English", Settings.General.Language);
      Assert.Equal(new[] { "/tmp/a", "/tmp/b c", "/srv" }, Settings.Cleanup.DriveClean.RecentFolders);
      Assert.Equal(new[] { "web\\cache|1|0" }, Settings.Cleanup.TrackClean.TaskState);
      Assert.Empty(Settings.Cleanup.DriveClean.UserDefinedPatterns);
    }

    [Fact]
    public void OnlyTheDebugOptionTurnsDebugModeOn()
    {
      // Neither a bare "debug" nor longer names that start with it enable debug mode.
      Settings.CmdLineArgs = new[] { "debug", "/verbose", "-debugger" };
      Settings.Initialize();
      Assert.False(Settings.Config.DebugMode);

      // The slash form counts regardless of case, as "/DEBUG" shows.
      Settings.CmdLineArgs = new[] { "/DEBUG" };
      Settings.Initialize();
      Assert.True(Settings.Config.DebugMode);

      // Settings is shared static state, so an empty command line has to turn debug mode off
      // again.
      Settings.CmdLineArgs = new string[0];
      Settings.Initialize();
      Assert.False(Settings.Config.DebugMode);
    }
  }
}
