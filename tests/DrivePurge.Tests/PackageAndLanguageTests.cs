/*
 * Checks that the shipped and hand-written package files load into CleanerSysTrack and
 * CleanerDrive with the expected tasks, patterns and parser messages, that Lng swaps German
 * defaults for English texts and fills placeholders, and that the Fnc path helpers split names at
 * either separator. xUnit builds a new instance for each test, so the constructor sets up Settings
 * before every test; Settings.Config.AppPath then locates the Packages folder. Tests that write
 * their own package files put them in a folder under the temp path and delete it afterwards. The
 * English test switches the shared Lng language back to the default at its end.
 */
using System.IO;
using System.Windows.Forms;
using DrivePurge;
using Xunit;

namespace DrivePurge.Tests
{
  /// <summary>The rules the start rests on: package and language files, and path names.</summary>
  public class PackageAndLanguageTests
  {
    /// <summary>
    /// Runs before every test, because xUnit creates a fresh instance per test, so each test reads
    /// AppPath and the other settings anew.
    /// </summary>
    public PackageAndLanguageTests()
    {
      Settings.Initialize();
      Settings.Load();
    }

    /// <summary>
    /// Runs once with a trailing backslash and once with a trailing slash after the folder name;
    /// both forms must load the same packages.
    /// </summary>
    [Theory]
    [InlineData("\\")]
    [InlineData("/")]
    public void ShippedPackagesLoadOnceFromTheirFolder(string separator)
    {
      string error;
      var sys = new CleanerSysTrack();
      Assert.True(sys.LoadPackages(Settings.Config.AppPath + "Packages\\SysClean" + separator, out error), error);
      // Seven system tasks and six trail tasks load on the test machine; the start report gives
      // the same counts as "7 of 8" and "6 of 8".
      Assert.Equal(7, sys.TaskList.Count);
      var track = new CleanerSysTrack();
      Assert.True(track.LoadPackages(Settings.Config.AppPath + "Packages\\TrackClean" + separator, out error), error);
      Assert.Equal(6, track.TaskList.Count);
      var drive = new CleanerDrive();
      Assert.True(drive.LoadPackages(Settings.Config.AppPath + "Packages\\DriveClean" + separator, out error), error);
      Assert.Equal(13, drive.PatternList.Count);
      Assert.Equal(3, drive.CategoryList.Count);
    }

    [Fact]
    public void DetectFileWithCapitalLettersLoadsItsTask()
    {
      // Creates the detect file at a path with capital letters, so the task whose detection points
      // at it can load.
      string chrome = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Google/Chrome/Application/chrome.exe");
      Directory.CreateDirectory(Path.GetDirectoryName(chrome));
      File.WriteAllText(chrome, "");
      string error;
      var track = new CleanerSysTrack();
      bool loaded = track.LoadPackages(Settings.Config.AppPath + "Packages\\TrackClean\\", out error);
      // Deletes the folder two levels above the executable's folder, the first one created under
      // local application data, before asserting.
      Directory.Delete(Path.Combine(Path.GetDirectoryName(chrome), "../.."), true);

      Assert.True(loaded, error);
      // Task names come out lower-case, as "kept" from the section [Kept] shows in the comment
      // test.
      Assert.Contains(track.TaskList, t => t.Name == "chromecache");
    }

    [Fact]
    public void WrongPackageLinesGiveTheParsersMessage()
    {
      // The trailing "/" matters because the package file names are appended to the folder by
      // plain concatenation.
      string folder = Path.Combine(Path.GetTempPath(), "dp-badpackages") + "/";
      Directory.CreateDirectory(folder);
      File.WriteAllText(folder + "Default.dpp", "[Categories]\nw=Windows\n\n[Task]\nTitle=Task\nCategory=w\nCleanAll=1\n");
      File.WriteAllText(folder + "Default.dpl", "[Categories]\nt=Temp\n[Patterns]\n*.tmp|1\n");

      string error;
      Assert.False(new CleanerSysTrack().LoadPackages(folder, out error));
      // The message must contain the line number, the reason and the offending line's text,
      // exactly as the parser writes them.
      Assert.Contains("line 7 (unknown identifer)", error);
      Assert.Contains("CleanAll=1", error);
      Assert.False(new CleanerDrive().LoadPackages(folder, out error));
      Assert.Contains("line 4 (Pattern entry have wrong part count)", error);
      Directory.Delete(folder, true);
    }

    [Fact]
    public void OneLineBlockCommentsAndVersionRangesLeaveTheRightEntries()
    {
      // The range starts one minor version above the running system, within the same major one.
      System.Version os = System.Environment.OSVersion.Version;
      // The Newer task's range starts one minor version above the running system; on 6.2 it reads
      // "6.3|7.0", which excludes 6.2, so only Kept loads.
      string folder = Path.Combine(Path.GetTempPath(), "dp-comments") + "/";
      Directory.CreateDirectory(folder);
      File.WriteAllText(folder + "Default.dpp", "/* one line */\n[Categories]\nw=Windows\n\n[Kept]\nTitle=Kept\nCategory=w\n\n"
        + "[Newer]\nTitle=Newer\nCategory=w\nDetectOSVersion=" + os.Major + "." + (os.Minor + 1) + "|" + (os.Major + 1) + ".0\n");
      // The one-line block comment heads both files; the lines after it must still be read, as the
      // single loaded pattern shows.
      File.WriteAllText(folder + "Default.dpl", "/* one line */\n[Categories]\nt=Temp\n[Patterns]\n*.tmp|1|t\n");

      string error;
      var sys = new CleanerSysTrack();
      Assert.True(sys.LoadPackages(folder, out error), error);
      Assert.Equal(new[] { "kept" }, System.Linq.Enumerable.Select(sys.TaskList, t => t.Name));
      var drive = new CleanerDrive();
      Assert.True(drive.LoadPackages(folder, out error), error);
      Assert.Single(drive.PatternList);
      Directory.Delete(folder, true);
    }

    [Fact]
    public void EnglishReplacesTheGermanDefaultsAndKeepsThoseItLacks()
    {
      // Lng.Str returns the loaded translation of a key, or the given German default when the
      // language file lacks that key.
      Assert.True(Lng.LoadLanguage("English"));
      Assert.Equal("English", Lng.CurrentLanguage);
      Assert.Equal("System cleanup", Lng.Str("Main.tabSys", "System bereinigen"));
      Assert.Equal("Nur deutsch", Lng.Str("Main.NoSuchKey", "Nur deutsch"));

      // The values fill the placeholders alike, given one by one or joined by '\0'.
      string expected = "Found 1 files with 2 KB and 3 registry entries.";
      Assert.Equal(expected, Lng.Str("Main.Report.Sys.Analyze.Result", "", "1", "2 KB", "3"));
      // "\0" in C# is one null character, so this string is "1", "2 KB" and "3" separated by nulls
      // and yields the same text as the three separate arguments.
      Assert.Equal(expected, Lng.Str("Main.Report.Sys.Analyze.Result", "", "1\02 KB\03"));

      // Lng is static, so the default language is restored to keep the German texts for later
      // tests.
      Lng.LoadLanguage(Lng.DefaultLanguageName);
      Assert.Equal("System bereinigen", Lng.Str("Main.tabSys", "System bereinigen"));
    }

    [Fact]
    public void LanguageMenuListsEachFileByItsName()
    {
      // The menu is expected to hold the internal German entry followed by one entry per language
      // file.
      var menu = new ToolStripMenuItem();
      Lng.UpdateLanguageListMenu(menu, null);
      Assert.Equal(new[] { "Deutsch (intern)", "English" }, System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<ToolStripItem>(menu.DropDownItems), i => i.Text));
    }

    [Fact]
    public void PathNamesSplitAtEitherSeparator()
    {
      // GetFileTitle drops the folders and the extension, whether the last separator is a slash or
      // a backslash.
      Assert.Equal("Default", Fnc.GetFileTitle("C:\\DrivePurge\\Packages/Default.dpp"));
      Assert.Equal("Default.dpp", Fnc.GetFileName("/opt/dp\\Packages/Default.dpp"));
      // GetFileDir returns the folder without a trailing separator, while GetFilePath keeps it.
      Assert.Equal("/opt/dp\\Packages", Fnc.GetFileDir("/opt/dp\\Packages/Default.dpp"));
      Assert.Equal("C:\\Packages\\", Fnc.GetFilePath("C:\\Packages\\Default.dpp"));
      // A name without any separator comes back whole, and a name without an extension keeps its
      // full title.
      Assert.Equal("Default.dpp", Fnc.GetFileName("Default.dpp"));
      Assert.Equal("Default", Fnc.GetFileTitle("/opt/dp/Default"));
    }
  }
}
