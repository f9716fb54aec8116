using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrivePurge;
using Xunit;

namespace DrivePurge.Tests
{
  public class ReportAndSettingsTests : ProgramDriver
  {
    [Fact]
    public void ReportCanBeCopiedAndSavedAsRtf()
    {
      Start();
      Get<TabControl>("tcMain").SelectedIndex = 3;
      RichTextBox report = Get<RichTextBox>("rtfReport");

      // Mono's RichTextBox selects nothing on SelectAll after text was added through
      // SelectedText, as the report adds it; the copy is tried on a selection made by hand.
      report.Select(0, report.TextLength);
      Click("pmnuReportCopy_Click");
      Assert.Contains("Drive cleanup: 13 patterns loaded.", Clipboard.GetText());

      string file = Path.Combine(Home, "report.rtf");
      Answer(dialog => {
        // Mono's save dialog: the file name box is the empty combo box, then Save.
        dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "").Text = file;
        dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
      });
      Click("pmnuReportSaveAs_Click");
      Assert.StartsWith("{\\rtf", File.ReadAllText(file));
      Assert.Contains("Drive cleanup: 13 patterns loaded.", File.ReadAllText(file));
    }

    [Fact]
    public void SettingsOpenOnTheCurrentTabsPageAndOkAppliesAndIsRemembered()
    {
      Start();
      Get<TabControl>("tcMain").SelectedIndex = 1;

      int page = -1;
      Answer(dialog => {
        page = ((formSettings)dialog).tcSettings.SelectedIndex;
        Control<TextBox>(dialog, "txtDriveCleanUserDefinedPatterns").Lines = new[] { "*.xyz", " " };
        Control<CheckBox>(dialog, "chkShowResultGroups").Checked = false;
        Control<Button>(dialog, "btnOk").PerformClick();
      });
      Click("mnuExtrasSettings_Click");

      Assert.Equal(2, page);
      ListViewItem userPattern = Get<ListView>("lvDrivePatterns").Items.Cast<ListViewItem>().Single(i => i.Text == "*.xyz");
      Assert.True(userPattern.Checked);
      Assert.False(Get<ListView>("lvSys").ShowGroups);

      Restart();
      Assert.Single(Get<ListView>("lvDrivePatterns").Items.Cast<ListViewItem>(), i => i.Text == "*.xyz");
      Assert.False(Settings.Cleanup.ShowResultGroups);

      // The report tab opens the general page; Cancel changes nothing.
      Get<TabControl>("tcMain").SelectedIndex = 3;
      Answer(dialog => {
        page = ((formSettings)dialog).tcSettings.SelectedIndex;
        Control<CheckBox>(dialog, "chkShowResultGroups").Checked = true;
        dialog.Close();
      });
      Click("mnuExtrasSettings_Click");
      Assert.Equal(0, page);
      Assert.False(Settings.Cleanup.ShowResultGroups);
    }
  }
}
