/*
 * Drives the main window through its controls and menu handlers to test drive cleanup. It covers
 * the pattern check states and the category filter, custom locations, and analysis and cleanup of
 * real files in a folder under Home. Restart checks that choices survive through saved settings.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrivePurge;
using Xunit;

namespace DrivePurge.Tests
{
  public class DriveCleanupTests : ProgramDriver
  {
    private readonly string Folder;

    /// <summary>
    /// xUnit creates a new instance for each test, so every test starts with an empty folder.
    /// </summary>
    public DriveCleanupTests()
    {
      Folder = Path.Combine(Home, "drivecleanup");
      if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
      Directory.CreateDirectory(Folder);
    }

    private ListView Patterns { get { return Get<ListView>("lvDrivePatterns"); } }
    private ListView Locations { get { return Get<ListView>("lvDrvLocations"); } }

    private ListViewItem Pattern(string pattern)
    {
      // Single also fails the test when the pattern is hidden, for instance by the category
      // filter.
      return Patterns.Items.Cast<ListViewItem>().Single(i => i.Text == pattern);
    }

    /// <summary>Adds the test folder through the location list's context menu.</summary>
    private void AddFolder()
    {
      // The path and the answer are set before the click because the handler opens the dialog
      // while it runs.
      Get<FolderBrowserDialog>("dlgFolder").SelectedPath = Folder;
      Answer(Ok);
      Click("pmnuLocationsAdd_Click");
    }

    [Fact]
    public void PatternsStartAsTheirPackageSaysAndKeepWhatTheUserChecks()
    {
      Start();
      Assert.True(Pattern("*.tmp").Checked);
      Assert.False(Pattern("*.bak").Checked);

      // Both are selected so that the uncheck acts on both; *.bak was already unchecked.
      Pattern("*.bak").Selected = true;
      Pattern("*.tmp").Selected = true;
      Click("pmnuPatternsSelUncheck_Click");
      Assert.False(Pattern("*.tmp").Checked);
      // Reverse flips every pattern: *.bak and *.tmp go from unchecked to checked, and *.temp,
      // checked at start, becomes unchecked.
      Click("pmnuPatternsCheckReverse_Click");
      Assert.True(Pattern("*.bak").Checked);
      Assert.False(Pattern("*.temp").Checked);
      // This shows the list view change also reached CleanerDrive's PatternList.
      Assert.True(Get<CleanerDrive>("DriveClean").PatternList.Single(p => p.Pattern == "*.bak").Checked);

      // The category filter shows one category's patterns and is remembered with the states.
      ComboBox categories = Get<ComboBox>("cmbDriveCategories");
      categories.SelectedIndex = categories.Items.IndexOf("Sicherungskopien");
      Assert.Equal(new[] { "*.bak", "*.old", "*.wbk", "*.xlk", "*.~*" }, Patterns.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t, System.StringComparer.Ordinal));
      Restart();
      Assert.Equal("Sicherungskopien", Get<ComboBox>("cmbDriveCategories").Text);
      Assert.True(Pattern("*.bak").Checked);
      // Index 0 brings back all 13 patterns, and *.temp keeps its unchecked state across the
      // restart.
      Get<ComboBox>("cmbDriveCategories").SelectedIndex = 0;
      Assert.False(Pattern("*.temp").Checked);
      Assert.Equal(13, Patterns.Items.Count);

      // A Ctrl-click (its MouseDown sets the flag) whose Ctrl is let go before the mouse button
      // leaves the check boxes working.
      typeof(formMain).GetField("priv_ListViewMultiSelectCheckBoxAutoChange", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(Main, true);
      Call(Main, "lvDrivePatterns_MouseUp", Patterns, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
      Pattern("*.temp").Checked = true;
      Assert.True(Pattern("*.temp").Checked);
    }

    [Fact]
    public void CustomFolderIsRememberedAndDrivesStayDrives()
    {
      Start();
      // The drive count depends on the machine, so the assertions compare against it rather than
      // against a fixed number.
      int drives = Locations.Items.Count;
      AddFolder();
      Assert.Equal(drives + 1, Locations.Items.Count);

      Restart();
      Assert.Equal(drives + 1, Locations.Items.Count);
      ListViewItem folder = Assert.Single(Locations.Items.Cast<ListViewItem>(), i => i.Group.Name == "FOLDERS");
      Assert.Equal(Folder, folder.Text);
      Assert.True(folder.Checked);

      // A drive cannot be removed, the custom folder can.
      Locations.Items[0].Selected = true;
      // The drive is selected but stays in the list, so only the folder removal below changes the
      // count.
      Click("pmnuLocationsRemove_Click");
      Locations.Items[0].Selected = false;
      folder.Selected = true;
      Click("pmnuLocationsRemove_Click");
      Assert.Equal(drives, Locations.Items.Count);
      Restart();
      Assert.Equal(drives, Locations.Items.Count);
    }

    [Fact]
    public void AnalyzeReviewAndCleanupTheCheckedPatternsInTheCheckedLocations()
    {
      string kept = MakeFile(Path.Combine(Folder, "sub/kept.tmp"));
      string removed = MakeFile(Path.Combine(Folder, "removed.tmp"));
      string backup = MakeFile(Path.Combine(Folder, "letter.bak"));
      string trash = Path.Combine(Home, ".local/share/Trash/files");
      Start();
      AddFolder();

      Click("btnDriveAnalyze_Click");
      // Only the two .tmp files count toward the 200 bytes; letter.bak is skipped because *.bak
      // starts unchecked.
      Assert.Equal(2, Get<CleanerDrive>("DriveClean").Result.FileList.Count);
      Assert.Contains("Found 2 files with 200 bytes.", ReportText);

      // Change selection: the file in the subfolder is unchecked in the dialog.
      Answer(dialog => {
        ListViewItem[] items = Get<ListViewItem[]>(dialog, "priv_FileLVItems");
        items.Single(i => i.Text.EndsWith("kept.tmp")).Checked = false;
        Control<Button>(dialog, "btnOk").PerformClick();
      });
      Click("pmnuPatternsCheck_Click");
      // With kept.tmp unchecked in the dialog, only removed.tmp is left: 1 file of 100 bytes.
      Assert.Equal("1 files with 100 bytes", Get<Label>("lblDriveResultCheckedValue").Text);

      var dialogs = Answer(Ok, Ok);
      Click("btnDriveCleanup_Click");
      // Both answered dialogs carry the title Drive cleanup.
      Assert.Equal(new[] { "Drive cleanup", "Drive cleanup" }, dialogs);
      Assert.False(File.Exists(removed));
      // The file has to appear in the freedesktop trash under Home, which shows it was moved there
      // and not deleted outright.
      Assert.True(File.Exists(Path.Combine(trash, "removed.tmp")));
      Assert.True(File.Exists(kept));
      Assert.True(File.Exists(backup));
    }

    [Fact]
    public void CancelledCleanupCountsTheUncheckedFileNeitherRemovedNorFailed()
    {
      // Every file is 0 bytes, so each line of the report says 0 bytes whatever the count.
      for (int i = 0; i < 200; i++) MakeFile(Path.Combine(Folder, i + ".tmp"), 0);
      Start();
      AddFolder();
      Click("btnDriveAnalyze_Click");
      // The cleanup walks the list backwards, so its first file is left when cancelled.
      string first = Get<CleanerDrive>("DriveClean").Result.FileList[0].FileName;
      Answer(dialog => {
        // The leading slash stops a first of 1.tmp from also matching 11.tmp or 21.tmp.
        Get<ListViewItem[]>(dialog, "priv_FileLVItems").Single(i => i.Text.EndsWith("/" + first)).Checked = false;
        Control<Button>(dialog, "btnOk").PerformClick();
      });
      Click("pmnuPatternsCheck_Click");

      var cancelled = CancelOnceProgressShows();
      Answer(Ok);
      Click("btnDriveCleanup_Click");

      Assert.True(cancelled());
      // Example: if 150 files are gone, 150 are reported removed and 49 not removed; the unchecked
      // file is the 200th and appears in neither count.
      int removed = 200 - Directory.GetFiles(Folder).Length;
      Assert.Contains(removed + " files with 0 bytes have been removed.", ReportText);
      Assert.Contains((199 - removed) + " files with 0 bytes could not be removed.", ReportText);
    }

    [Fact]
    public void PatternsFindNamesThatDifferFromThemInCase()
    {
      MakeFile(Path.Combine(Folder, "Thumbs.db"));
      MakeFile(Path.Combine(Folder, "X.TMP"));
      Start();
      AddFolder();

      Click("btnDriveAnalyze_Click");

      // X.TMP differs from *.tmp only in case and is still found, along with Thumbs.db.
      Assert.Equal(2, Get<CleanerDrive>("DriveClean").Result.FileList.Count);
    }
  }
}
