/*
 * Shows and edits the program-wide options in a tabbed dialog backed by the static Settings
 * groups. On Load, the form first applies the font and captions through Lng.Str, then copies the
 * current values into the check boxes and the pattern text box. The OK button, or Enter outside a
 * text box, writes every value back into Settings and closes the form. Cancel or Escape closes it
 * without writing, so Settings changes only on confirmation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrivePurge
{
    public partial class formSettings : Form
    {
        /// <summary>
        /// Each Lng.Str call pairs a key with the German text that the designer also sets as the
        /// caption.
        /// </summary>
        private void UpdateLanguage()
        {
            int tmpFontSize;

            // The font size must be a whole number. For example, "9" gives 9, while "9.5" or "abc"
            // makes Convert.ToInt32 throw and the catch falls back to 8.
            try
            {
                tmpFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
            }
            catch
            {
                tmpFontSize = 8;
            }
            // The size is whole points, so with the default the designer's 8.25 pt font becomes 8
            // pt.
            this.Font = new System.Drawing.Font(Lng.Str("General.Font.Name", "Tahoma"), tmpFontSize);

            // Title
            this.Text = Lng.Str("Settings.Form.Title","Einstellungen");

            // tabGeneral
            this.tabGeneral.Text = Lng.Str("Settings.tabGeneral", "Allgemein");
            this.chkShowSplashScreen.Text = Lng.Str("Settings.chkShowSplashScreen", "Splash-Screen beim Programmstart anzeigen");
            this.grpCleanup.Text = Lng.Str("Settings.grpCleanup", "Bereinigen (allgemein)");
            this.chkShowCleanupWarning.Text = Lng.Str("Settings.chkShowCleanupWarning", "Warnmeldung vor dem Löschen von Daten anzeigen");
            this.chkShowResultGroups.Text = Lng.Str("Settings.chkShowResultGroups", "Ergebnislisten in Gruppen unterteilen");

            // tabSysClean
            this.tabSysClean.Text = Lng.Str("Settings.tabSysClean", "System bereinigen");
            this.chkSysCleanDeleteToRecycleBin.Text = Lng.Str("Settings.chkSysCleanDeleteToRecycleBin", "Dateien in den Papierkorb verschieben (wenn möglich)");
            this.chkSysCleanRemoveEmptyFolders.Text = Lng.Str("Settings.chkSysCleanRemoveEmptyFolders", "Leere Ordner entfernen");

            // tabDriveClean
            this.tabDriveClean.Text = Lng.Str("Settings.tabDriveClean", "Datenträger bereinigen");
            this.chkDriveCleanDeleteToRecycleBin.Text = Lng.Str("Settings.chkDriveCleanDeleteToRecycleBin", "Dateien in den Papierkorb verschieben (wenn möglich)");
            this.chkDriveCleanSortPatterns.Text = Lng.Str("Settings.chkDriveCleanSortPatterns", "Kategorien und Patterns sortieren *)");
            this.grpDriveCleanUserDefinedPatterns.Text = Lng.Str("Settings.grpDriveCleanUserDefinedPatterns", "Benutzerdefinierte Patterns");
            this.lblDriveCleanUserDefinedPatternsMsg.Text = Lng.Str("Settings.lblDriveCleanUserDefinedPatternsMsg", "Geben Sie pro Zeile nur ein Pattern oder einen Dateinamen an.");

            // tabTrackClean
            this.tabTrackClean.Text = Lng.Str("Settings.tabTrackClean", "Benutzerspuren löschen");
            this.chkTrackCleanDeleteToRecycleBin.Text = Lng.Str("Settings.chkTrackCleanDeleteToRecycleBin", "Dateien in den Papierkorb verschieben (wenn möglich)");
            this.chkTrackCleanRemoveEmptyFolders.Text = Lng.Str("Settings.chkTrackCleanRemoveEmptyFolders", "Leere Ordner entfernen");

            // Label restart
            this.lblRestart.Text = Lng.Str("Settings.lblRestart", "*) DrivePurge muss neu gestartet werden, damit diese Einstellung wirksam wird.");

            // Buttons
            this.btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
            this.btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
        }

        /// <summary>
        /// Only builds the controls; captions and values are set when Load fires.
        /// </summary>
        public formSettings()
        {
            InitializeComponent();
        }

        private void formSettings_Load(object sender, EventArgs e)
        {
            // Captions and font are set before the values are filled in, every time this form
            // instance is loaded.
            UpdateLanguage();

            // Checkboxes füllen, Werte in den Einstellungen sind bereits geladen
            chkShowSplashScreen.Checked = Settings.General.ShowSplashScreen;
            chkShowCleanupWarning.Checked = Settings.Cleanup.ShowCleanupWarning;
            chkShowResultGroups.Checked = Settings.Cleanup.ShowResultGroups;
            chkSysCleanRemoveEmptyFolders.Checked = Settings.Cleanup.SysClean.RemoveEmptyFolders;
            chkSysCleanDeleteToRecycleBin.Checked = Settings.Cleanup.SysClean.DeleteToRecycleBin;
            chkDriveCleanDeleteToRecycleBin.Checked = Settings.Cleanup.DriveClean.DeleteToRecycleBin;
            chkDriveCleanSortPatterns.Checked = Settings.Cleanup.DriveClean.SortPatterns;
            // ToArray hands the text box its own array, so edits in the box leave the settings
            // list alone until OK is pressed.
            txtDriveCleanUserDefinedPatterns.Lines = Settings.Cleanup.DriveClean.UserDefinedPatterns.ToArray();
            chkTrackCleanRemoveEmptyFolders.Checked = Settings.Cleanup.TrackClean.RemoveEmptyFolders;
            chkTrackCleanDeleteToRecycleBin.Checked = Settings.Cleanup.TrackClean.DeleteToRecycleBin;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Checkboxes in Settings speichern
            Settings.General.ShowSplashScreen = chkShowSplashScreen.Checked;
            Settings.Cleanup.ShowCleanupWarning = chkShowCleanupWarning.Checked;
            Settings.Cleanup.ShowResultGroups = chkShowResultGroups.Checked;
            Settings.Cleanup.SysClean.RemoveEmptyFolders = chkSysCleanRemoveEmptyFolders.Checked;
            Settings.Cleanup.SysClean.DeleteToRecycleBin = chkSysCleanDeleteToRecycleBin.Checked;
            Settings.Cleanup.DriveClean.DeleteToRecycleBin = chkDriveCleanDeleteToRecycleBin.Checked;
            Settings.Cleanup.DriveClean.SortPatterns = chkDriveCleanSortPatterns.Checked;
            // Clear followed by re-adding makes the list match the text box line for line, in
            // order. Blank lines and duplicates are kept: the text "*.tmp", empty line, "*.bak"
            // gives three entries, the middle one empty.
            Settings.Cleanup.DriveClean.UserDefinedPatterns.Clear();
            foreach (string tmpLine in txtDriveCleanUserDefinedPatterns.Lines)
            {
                Settings.Cleanup.DriveClean.UserDefinedPatterns.Add(tmpLine);
            }
            Settings.Cleanup.TrackClean.RemoveEmptyFolders = chkTrackCleanRemoveEmptyFolders.Checked;
            Settings.Cleanup.TrackClean.DeleteToRecycleBin = chkTrackCleanDeleteToRecycleBin.Checked;
            // When reached through the button, its designer DialogResult of OK is what the caller
            // sees.
            Close();
        }

        private void formSettings_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form receives Enter before the focused
            // control handles it.
            if (e.KeyCode == Keys.Enter)
            {
                // The exact type comparison matches only a plain TextBox, so in a control derived
                // from TextBox, Enter saves and closes the dialog.
                if (ActiveControl.GetType() == typeof(TextBox))
                {
                    // Enter in einer Textbox soll einen Zeilenumburch einfügen, daher den Vorgang an der Stelle abbrechen. Dialog nicht schließen!
                    e.Handled = true;
                    return;
                }
                else
                {
                    // Okay Button simulieren
                    btnOk_Click(sender, e);
                }
            }
        }
    }
}
