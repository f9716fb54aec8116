/*
 * Drives the main window through ProgramDriver: what the start prepares, the debug option, saving
 * on exit, switching language and the Help menu. Each test begins on a deleted settings key, and
 * Start or Restart builds a new formMain from the stored Settings. Dialogs opened by handlers are
 * answered with Answer before the click that shows them.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrivePurge;
using Xunit;

namespace DrivePurge.Tests
{
  public class StartTests : ProgramDriver
  {
    [Fact]
    public void StartLoadsThePackagesAndPreparesTheTabs()
    {
      Start();

      Assert.True(Main.Visible);
      Assert.Equal("DrivePurge", Main.Text);
      Assert.True(HlpMain.SplashForm.IsDisposed);
      Assert.Equal(4, Get<TabControl>("tcMain").TabPages.Count);
      // "7 of 8" and "6 of 8" mean one task in each package did not load on this machine; the
      // package tests count the same 7 and 6.
      Assert.Contains("System cleanup: 7 of 8 tasks loaded.", ReportText);
      Assert.Contains("Drive cleanup: 13 patterns loaded.", ReportText);
      Assert.Contains("User trails: 6 of 8 tasks loaded.", ReportText);
      Assert.Equal(new[] { "Deutsch (intern)", "English" },
                   Get<ToolStripMenuItem>("mnuLanguage").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
      Assert.False(Get<ToolStripMenuItem>("mnuDebug").Visible);

      // Both trees hold the packages' categories with their tasks; each drive has its own icon.
      TreeView tvSys = Get<TreeView>("tvSys");
      // The system tree holds two category nodes, whose children add up to the 7 loaded tasks.
      Assert.Equal(2, tvSys.Nodes.Count);
      Assert.Equal(7, tvSys.Nodes.Cast<TreeNode>().Sum(n => n.Nodes.Count));
      Assert.Equal(6, Get<TreeView>("tvTrack").Nodes.Cast<TreeNode>().Sum(n => n.Nodes.Count));
      ListView lvLocations = Get<ListView>("lvDrvLocations");
      Assert.NotEmpty(lvLocations.Items);
      foreach (ListViewItem drive in lvLocations.Items) {
        // Every drive's ImageKey must exist in the small image list, so each drive shows its own
        // icon.
        Assert.True(lvLocations.SmallImageList.Images.ContainsKey(drive.ImageKey));
      }
    }

    [Fact]
    public void DebugOptionShowsTheDebugMenuAndCleanupDeletesNothing()
    {
      string folder = Path.Combine(Home, "debugrun");
      string file = MakeFile(Path.Combine(folder, "left.tmp"));
      Settings.Initialize();
      Settings.Load();
      // A recent folder and its checked location state, the lower-cased path plus "|1", are stored
      // before the start so drive analysis scans that folder.
      Settings.Cleanup.DriveClean.RecentFolders.Add(folder);
      Settings.Cleanup.DriveClean.LocationState.Add(folder.ToLowerInvariant() + "|1");
      Settings.Save();

      Start("/debug");
      Assert.True(Get<ToolStripMenuItem>("mnuDebug").Visible);
      Assert.Contains("Debug mode is ON.", ReportText);

      Click("btnDriveAnalyze_Click");
      Assert.Single(Get<CleanerDrive>("DriveClean").Result.FileList);
      // OK confirms the cleanup question; in debug mode the file must still exist afterwards.
      Answer(Ok);
      Click("btnDriveCleanup_Click");
      Assert.True(File.Exists(file));

      Click("mnuDebugMode_Click");
      Assert.False(Settings.Config.DebugMode);
      Assert.Contains("Debug mode is OFF.", ReportText);
      Directory.Delete(folder, true);
    }

    [Fact]
    public void ExitSavesWhatTheUserChangedForTheNextStart()
    {
      Start();
      // The window is set to Normal state so that its bounds are the ones saved on exit.
      Main.WindowState = FormWindowState.Normal;
      Main.SetBounds(30, 40, 800, 500);
      Get<TabControl>("tcMain").SelectedIndex = 2;
      Get<SplitContainer>("scSysClean").SplitterDistance = 250;
      TreeNode task = Get<TreeView>("tvSys").Nodes[0].Nodes[0];
      // Flips the task's stored state, so the test works whichever state the task starts in.
      task.Checked = !task.Checked;
      Get<CheckBox>("chkDriveOptionIgnoreFileHidden").Checked = false;
      Click("mnuFileExit_Click");
      // Lets the close triggered by Exit finish before the test checks that the window is hidden.
      Application.DoEvents();
      Assert.False(Main.Visible);

      Start();
      Assert.Equal(new System.Drawing.Rectangle(30, 40, 800, 500), Main.Bounds);
      Assert.Equal(2, Get<TabControl>("tcMain").SelectedIndex);
      Assert.Equal(250, Get<SplitContainer>("scSysClean").SplitterDistance);
      // The node from the first run holds the flipped state, and the node after the restart must
      // match it.
      Assert.Equal(task.Checked, Get<TreeView>("tvSys").Nodes[0].Nodes[0].Checked);
      Assert.False(Get<CheckBox>("chkDriveOptionIgnoreFileHidden").Checked);
    }

    [Fact]
    public void LanguageMenuSwitchesTheTextsAndIsRemembered()
    {
      Start();
      Assert.Equal("System cleanup", Get<TabPage>("tabSys").Text);

      var dialogs = Answer(Ok);
      // The first entry is the internal German language; the change shows one dialog, whose title
      // is already in German.
      Get<ToolStripMenuItem>("mnuLanguage").DropDownItems[0].PerformClick();
      Assert.Equal("Geänderte Spracheinstellung", Assert.Single(dialogs));
      Assert.Equal("System bereinigen", Get<TabPage>("tabSys").Text);
      Assert.True(((ToolStripMenuItem)Get<ToolStripMenuItem>("mnuLanguage").DropDownItems[0]).Checked);

      Restart();
      Assert.Equal("System bereinigen", Get<TabPage>("tabSys").Text);

      Answer(Ok);
      // The second entry is English; choosing it sets the tab texts and Settings.General.Language.
      Get<ToolStripMenuItem>("mnuLanguage").DropDownItems[1].PerformClick();
      Assert.Equal("System cleanup", Get<TabPage>("tabSys").Text);
      Assert.Equal("English", Settings.General.Language);
    }

    [Fact]
    public void HelpMenuOpensTheHelpFileTheAboutBoxAndReportsWhatCannotOpen()
    {
      Start();

      Click("mnuHelpHelp_Click");
      // Opening the help file must not leave any form visible other than the main window.
      Assert.Equal(1, Application.OpenForms.Cast<Form>().Count(f => f.Visible));

      // Four answers are queued: one for the About box and three for the "not found" messages,
      // because the website and support items look for a browser and the e-mail item for a mail
      // client.
      var dialogs = Answer(Ok, Ok, Ok, Ok);
      Click("mnuHelpAbout_Click");
      Click("mnuHelpWebsite_Click");
      Click("mnuHelpEMail_Click");
      Click("mnuHelpSupport_Click");
      Assert.StartsWith("About ", dialogs[0]);
      Assert.Equal(new[] { "Default web browser not found", "Default mail client not found", "Default web browser not found" }, dialogs.Skip(1));
    }
  }
}
