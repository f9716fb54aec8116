/*
 * Drives the system cleanup and user trail tabs on the shipped packages, whose tasks look in
 * folders under this run's home and in its current-user registry. The constructor empties the temp
 * and trash folders and removes two registry keys, so each test sees only the files and values it
 * creates. A test creates files or values, clicks Analyze, may review a result in the selection
 * dialog answered by Answer, then cleans up and checks the disk, the trash and the registry.
 * CancelCleanupWithTheFirstFileUnchecked provides the same cancel check for both tabs.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrivePurge;
using Microsoft.Win32;
using Xunit;

namespace DrivePurge.Tests
{
  /// <summary>
  /// System cleanup and user trails, on the shipped packages: their tasks look in the folders
  /// under this test run's home and in its registry.
  /// </summary>
  public class SysTrackCleanupTests : ProgramDriver
  {
    /// <summary>
    /// Both keys are relative to the current user: the first feeds the MUICache task of system
    /// cleanup, the second the run list of user trails.
    /// </summary>
    private const string MuiCacheKey = "Software\\Classes\\Local Settings\\Software\\Microsoft\\Windows\\Shell\\MuiCache";
    private const string RunMruKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\RunMRU";
    private readonly string Temp;
    private readonly string Trash;

    public SysTrackCleanupTests()
    {
      // Temp is where the temp-file task looks; Trash is where files deleted to the recycle bin
      // land, as the cleanup test asserts.
      Temp = Path.Combine(Home, ".local/share/Temp");
      Trash = Path.Combine(Home, ".local/share/Trash/files");
      foreach (string folder in new[] { Temp, Trash }) {
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
      }
      // With false, a missing key raises no error.
      Registry.CurrentUser.DeleteSubKeyTree(MuiCacheKey, false);
      Registry.CurrentUser.DeleteSubKeyTree(RunMruKey, false);
    }

    /// <summary>
    /// Read on each use, because Start and Restart create a new form with its own cleaner.
    /// </summary>
    private CleanerSysTrack SysClean { get { return Get<CleanerSysTrack>("SysClean"); } }

    private TreeNode TaskNode(string treeView, string title)
    {
      // Searches the tasks of every category and returns the first node with that text; an unknown
      // title throws.
      return Get<TreeView>(treeView).Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>()).First(n => n.Text == title);
    }

    private void SelectResult(string listView, string title)
    {
      ListView lv = Get<ListView>(listView);
      // Selects exactly the item with that title and deselects every other item.
      foreach (ListViewItem item in lv.Items) item.Selected = item.Text == title;
    }

    [Fact]
    public void AnalyzeFindsTheFilesOfTheCheckedTasksOnly()
    {
      string tempFile = MakeFile(Path.Combine(Temp, "setup/a.tmp"));
      // This file belongs to a task that is not checked by default, so the analysis must not find
      // it.
      MakeFile(Path.Combine(Home, ".local/share/D3DSCache/shader.bin"));
      Start();

      Click("btnSysAnalyze_Click");

      CleanerSysTrack.CResultRecord result = Assert.Single(SysClean.ResultList);
      // Separators and doubled slashes are normalized before the path is compared.
      Assert.Equal(tempFile, Assert.Single(result.FileList).FullPath.Replace('\\', '/').Replace("//", "/"));
      ListView lvSys = Get<ListView>("lvSys");
      Assert.Equal("Windows", Assert.Single(lvSys.Items.Cast<ListViewItem>()).Group.Header);
      // 100 bytes comes from MakeFile's default size.
      Assert.Contains("Found 1 files with 100 bytes and 0 registry entries.", ReportText);
      Assert.True(Get<Button>("btnSysCleanup").Enabled);

      // Unchecking every task of a category unchecks the category; its tasks are then skipped.
      TreeNode windows = TaskNode("tvSys", "Temporäre Dateien des Benutzers").Parent;
      // Unchecking all tasks must uncheck the category, after which the analysis finds nothing.
      foreach (TreeNode task in windows.Nodes) task.Checked = false;
      Assert.False(windows.Checked);
      Click("btnSysAnalyze_Click");
      Assert.Empty(SysClean.ResultList);
    }

    [Fact]
    public void AnalyzeLeavesOutTheFolderAndTheFileTheTaskIgnores()
    {
      // The task skips the Low folder and the named log file; a.tmp and d.txt in a subfolder are
      // still found.
      MakeFile(Path.Combine(Temp, "Low/c.txt"));
      MakeFile(Path.Combine(Temp, "FXSAPIDebugLogFile.txt"));
      MakeFile(Path.Combine(Temp, "a.tmp"));
      MakeFile(Path.Combine(Temp, "sub/d.txt"));
      Start();

      Click("btnSysAnalyze_Click");

      var names = Assert.Single(SysClean.ResultList).FileList.Select(f => f.FileName).OrderBy(n => n);
      Assert.Equal(new[] { "a.tmp", "d.txt" }, names);
    }

    [Fact]
    public void AnalyzeShowsTheProgressPanelWhoseCancelStopsIt()
    {
      // Fifty folders make the analysis last long enough for the 1 ms timer to find the progress
      // panel visible.
      for (int i = 0; i < 50; i++) MakeFile(Path.Combine(Temp, "many/" + i + "/a.tmp"));
      Start();
      var progressShown = CancelOnceProgressShows();

      Click("btnSysAnalyze_Click");

      Assert.True(progressShown());
      Assert.Contains("Cancelled by the user.", ReportText);
      Assert.False(Get<Panel>("pnlProgress").Visible);
      Assert.True(Get<TabControl>("tcMain").Visible);
      // After the cancel, the cleaner's cancel flag must be cleared again.
      Assert.False(SysClean.pub_AnalyzeCancel);
    }

    [Fact]
    public void ChangeSelectionHandsTheFilesAndRegistryEntriesOverAndBack()
    {
      // One value under the MUICache key gives the task, which is off by default and checked
      // below, exactly one registry entry.
      Registry.CurrentUser.CreateSubKey(MuiCacheKey).SetValue("app.exe", "App");
      Start();
      TaskNode("tvSys", "Zwischenspeicher der Programmnamen (MUICache)").Checked = true;
      Click("btnSysAnalyze_Click");
      SelectResult("lvSys", "Zwischenspeicher der Programmnamen (MUICache)");
      Assert.True(Get<Button>("btnSysSelect").Enabled);

      int shown = -1;
      Answer(dialog => {
        // VirtualListSize is the number of entries the dialog lists; Check None followed by OK
        // must carry the unchecked state back into the result.
        shown = Control<ListView>(dialog, "lvRegistry").VirtualListSize;
        Call(dialog, "pmnuRegistryCheckNone_Click", dialog, System.EventArgs.Empty);
        Control<Button>(dialog, "btnOk").PerformClick();
      });
      Click("pmnuSysCheck_Click");

      Assert.Equal(1, shown);
      CleanerSysTrack.CResultRecord result = SysClean.ResultList.Single(r => r.RegistryList.Count > 0);
      Assert.False(result.RegistryList[0].Checked);
      Assert.Equal(0, result.CheckedRegistry);

      // "Remove task" drops the result.
      Click("pmnuSysRemove_Click");
      Assert.Empty(SysClean.ResultList);
    }

    [Fact]
    public void OpenFolderAndOpenWithRegEditHandOverTheSelectedEntry()
    {
      // Explorer and RegEdit of this test record their arguments and the LastKey value they find.
      string windir = Path.Combine(Home, "windir");
      Directory.CreateDirectory(windir);
      string record = Path.Combine(windir, "record");
      File.WriteAllText(Path.Combine(windir, "explorer.exe"), "#!/bin/sh\necho \"explorer $*\" >> " + record + "\n");
      File.WriteAllText(Path.Combine(windir, "regedit.exe"), "#!/bin/sh\ngrep -A1 LastKey " + Home
        + "/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/applets/regedit/values.xml >> " + record + "\n");
      // The scripts must be executable before the program can start them.
      System.Diagnostics.Process.Start("chmod", "+x " + windir + "/explorer.exe " + windir + "/regedit.exe").WaitForExit();
      string oldWindir = System.Environment.GetEnvironmentVariable("WinDir");
      System.Environment.SetEnvironmentVariable("WinDir", windir);
      string file = MakeFile(Path.Combine(Temp, "a.tmp"));
      Registry.CurrentUser.CreateSubKey(MuiCacheKey).SetValue("app.exe", "App");
      Start();
      TaskNode("tvSys", "Zwischenspeicher der Programmnamen (MUICache)").Checked = true;
      Click("btnSysAnalyze_Click");

      // The dialogs select their first entry when shown.
      SelectResult("lvSys", "Temporäre Dateien des Benutzers");
      Answer(dialog => Call(dialog, "pmnuFilesOpenFolder_Click", dialog, System.EventArgs.Empty));
      Click("pmnuSysCheck_Click");
      SelectResult("lvSys", "Zwischenspeicher der Programmnamen (MUICache)");
      Answer(dialog => Call(dialog, "pmnuRegistryOpenRegEdit_Click", dialog, System.EventArgs.Empty));
      Click("pmnuSysCheck_Click");
      // Waits up to 100 × 100 ms for three lines: one from explorer and two from grep -A1.
      for (int i = 0; i < 100 && (!File.Exists(record) || File.ReadAllLines(record).Length < 3); i++) System.Threading.Thread.Sleep(100);
      // WinDir is restored so later tests see the old value.
      System.Environment.SetEnvironmentVariable("WinDir", oldWindir);

      string recorded = File.ReadAllText(record);
      // The file dialog hands explorer "/select," followed by the selected file's path.
      Assert.Contains("explorer /select," + file, recorded.Replace('\\', '/').Replace("//", "/"));
      Assert.Contains("HKEY_CURRENT_USER\\" + MuiCacheKey, recorded);
    }

    [Fact]
    public void CleanupMovesCheckedFilesAndEmptiedFoldersToTheRecycleBin()
    {
      string file = MakeFile(Path.Combine(Temp, "setup/a.tmp"));
      Registry.CurrentUser.CreateSubKey(MuiCacheKey).SetValue("app.exe", "App");
      Start();
      TaskNode("tvSys", "Zwischenspeicher der Programmnamen (MUICache)").Checked = true;
      Click("btnSysAnalyze_Click");

      // Two dialogs, each titled "System cleanup", are answered with OK.
      var dialogs = Answer(Ok, Ok);
      Click("btnSysCleanup_Click");

      Assert.Equal(new[] { "System cleanup", "System cleanup" }, dialogs);
      Assert.False(File.Exists(file));
      // The setup folder, emptied by the cleanup, is removed and appears in the trash next to
      // a.tmp.
      Assert.False(Directory.Exists(Path.GetDirectoryName(file)));
      Assert.True(File.Exists(Path.Combine(Trash, "a.tmp")));
      Assert.True(Directory.Exists(Path.Combine(Trash, "setup")));
      // The whole MUICache key is gone, not only its value.
      Assert.Null(Registry.CurrentUser.OpenSubKey(MuiCacheKey));
      Assert.Empty(SysClean.ResultList);
      Assert.Contains("All selected files and registry entries have been removed.", ReportText);
    }

    /// <summary>
    /// Analyzes 200 empty files of the task in the folder, unchecks the first (the cleanup walks the
    /// list backwards, so it is left when cancelled), cancels the cleanup once the progress shows
    /// and checks the counts reported against the files removed.
    /// </summary>
    private void CancelCleanupWithTheFirstFileUnchecked(string tab, string title, string folder, string extension)
    {
      // Empty files make every byte count 0, which the expected report lines rely on.
      for (int i = 0; i < 200; i++) MakeFile(Path.Combine(folder, i + extension), 0);
      Start();
      Click("btn" + tab + "Analyze_Click");
      CleanerSysTrack cleaner = Get<CleanerSysTrack>(tab == "Sys" ? "SysClean" : "TrackClean");
      string first = cleaner.ResultList.Single(r => r.TaskTitle == title).FileList[0].FileName;
      SelectResult("lv" + tab, title);
      Answer(dialog => {
        // The dialog's items end with "/" and the file name, so the first file of the result is
        // found by that suffix.
        Get<ListViewItem[]>(dialog, "priv_FileLVItems").Single(i => i.Text.EndsWith("/" + first)).Checked = false;
        Control<Button>(dialog, "btnOk").PerformClick();
      });
      Click("pmnu" + tab + "Check_Click");

      var cancelled = CancelOnceProgressShows();
      Answer(Ok);
      Click("btn" + tab + "Cleanup_Click");

      Assert.True(cancelled());
      // The number removed is taken from the disk, and the rest of the 199 checked files count as
      // failed; for example, if 120 are removed, the report must say 120 removed and 79 not
      // removed, with the unchecked file in neither count.
      int removed = 200 - Directory.GetFiles(folder).Length;
      Assert.Contains(removed + " files with 0 bytes and 0 registry entries have been removed.", ReportText);
      Assert.Contains((199 - removed) + " files with 0 bytes and 0 registry entries could not be removed.", ReportText);
    }

    [Fact]
    public void CancelledCleanupCountsTheUncheckedFileNeitherRemovedNorFailed()
    {
      CancelCleanupWithTheFirstFileUnchecked("Sys", "Temporäre Dateien des Benutzers", Temp, ".tmp");
    }

    [Fact]
    public void CleanupWithoutRecycleBinDeletesAndKeepsFoldersWhenAsked()
    {
      string file = MakeFile(Path.Combine(Temp, "setup/a.tmp"));
      // The settings are stored before the start: no recycle bin, empty folders kept and no
      // warning, so cleanup shows only one dialog.
      Settings.Initialize();
      Settings.Load();
      Settings.Cleanup.SysClean.DeleteToRecycleBin = false;
      Settings.Cleanup.SysClean.RemoveEmptyFolders = false;
      Settings.Cleanup.ShowCleanupWarning = false;
      Settings.Save();
      Start();
      Click("btnSysAnalyze_Click");

      Answer(Ok);
      Click("btnSysCleanup_Click");

      Assert.False(File.Exists(file));
      Assert.True(Directory.Exists(Path.GetDirectoryName(file)));
      // The trash either does not exist or holds nothing.
      Assert.False(Directory.Exists(Trash) && Directory.EnumerateFileSystemEntries(Trash).Any());
    }

    [Fact]
    public void UserTrailsAnalyzeReviewAndDeleteFilesAndRegistryEntries()
    {
      // A recent-documents file and a run-list value give two results, reported as 1 file of 100
      // bytes and 1 registry entry.
      string recent = MakeFile(Path.Combine(Home, ".config/Microsoft/Windows/Recent/letter.lnk"));
      Registry.CurrentUser.CreateSubKey(RunMruKey).SetValue("a", "notepad\\1");
      Start();

      Click("btnTrackAnalyze_Click");
      CleanerSysTrack TrackClean = Get<CleanerSysTrack>("TrackClean");
      Assert.Equal(2, TrackClean.ResultList.Count);
      Assert.Contains("Found 1 files with 100 bytes and 1 registry entries.", ReportText);

      // The recent documents stay: unchecked in their dialog.
      SelectResult("lvTrack", "Zuletzt verwendete Dokumente");
      Answer(dialog => {
        Call(dialog, "pmnuFilesCheckNone_Click", dialog, System.EventArgs.Empty);
        Control<Button>(dialog, "btnOk").PerformClick();
      });
      Click("pmnuTrackCheck_Click");

      // Changed in the live Settings after the start and before the cleanup.
      Settings.Cleanup.TrackClean.DeleteToRecycleBin = false;
      Answer(Ok, Ok);
      Click("btnTrackCleanup_Click");

      // The unchecked recent file stays, while the run-list key is removed and the results are
      // cleared.
      Assert.True(File.Exists(recent));
      Assert.Null(Registry.CurrentUser.OpenSubKey(RunMruKey));
      Assert.Empty(TrackClean.ResultList);
      File.Delete(recent);
    }

    [Fact]
    public void CancelledUserTrailsCleanupCountsTheUncheckedFileNeitherRemovedNorFailed()
    {
      // The helper fills this folder with 200 files; the folder is deleted afterwards.
      string recent = Path.Combine(Home, ".config/Microsoft/Windows/Recent");
      CancelCleanupWithTheFirstFileUnchecked("Track", "Zuletzt verwendete Dokumente", recent, ".lnk");
      Directory.Delete(recent, true);
    }
  }
}
