/*
 * Builds and runs the main window: it localizes every visible text, loads settings and the three
 * cleanup package sets at startup, restores and saves window geometry and selection state, and
 * handles the menu bar and the context menus of the system and drive tabs. Loading follows a fixed
 * order: settings first, then language, then an optional elevated restart, then packages, window
 * position and tab contents. The window stays hidden until the Shown event. SysClean, DriveClean
 * and TrackClean hold the loaded tasks and results that the menus and context menus read and
 * change. FormClosing copies the UI state back into Settings and saves it once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace DrivePurge {
    public partial class formMain : Form {
        /// <summary>
        /// Reapplies the current language to the form font, menus, tab pages, buttons, labels,
        /// columns, group headers and the file size unit names in Fnc. Each Lng.Str call passes a
        /// German default text for the case where the loaded language lacks the key. It runs at
        /// startup and after every language switch, so any text not set here keeps its old language
        /// until restart.
        /// </summary>
        private void UpdateLanguage() {
            int FontSize;
            try {
                // A missing key yields the default "8"; a value that is not a whole number makes
                // Convert.ToInt32 throw, and the catch falls back to 8 as well.
                FontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
            } catch {
                FontSize = 8;
            }
            this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), FontSize);

            // The menu strip is given the form font explicitly here, after the form font has been
            // replaced.
            mnuMain.Font = this.Font;

            // Unless the translated caption is exactly "Language", " / Language" is appended, so
            // the menu always carries the English word too. For example, the German default
            // "Sprache" becomes "Sprache / Language".
            string mnuLanguageText = Lng.Str("Main.mnuLanguage", "Sprache");
            if (mnuLanguageText != "Language") mnuLanguageText += " / Language";
            mnuLanguage.Text = mnuLanguageText;
            mnuFile.Text = Lng.Str("Main.mnuFile", "&Datei");
            mnuFileExit.Text = Lng.Str("Main.mnuFileExit", "B&eenden");
            mnuExtras.Text = Lng.Str("Main.mnuExtras", "&Extras");
            mnuExtrasSettings.Text = Lng.Str("Main.mnuExtrasSettings", "&Einstellungen...");
            mnuHelp.Text = Lng.Str("Main.mnuHelp", "&Hilfe");
            mnuHelpHelp.Text = Lng.Str("Main.mnuHelpHelp", "&Hilfe");
            mnuHelpWebsite.Text = Lng.Str("Main.mnuHelpWebsite", "Produktseite im &Web besuchen");
            mnuHelpEMail.Text = Lng.Str("Main.mnuHelpEMail", "E-&Mail an den Autor senden");
            // The third argument fills the {0} placeholder in the text, here and in the About
            // entry below.
            mnuHelpSupport.Text = Lng.Str("Main.mnuHelpSupport", "{0} &unterstützen", "DrivePurge");
            mnuHelpAbout.Text = Lng.Str("Main.mnuHelpAbout", "&Info über {0}", "DrivePurge");

            // Tab System.
            tabSys.Text = Lng.Str("Main.tabSys", "System bereinigen");
            pmnuSysCheck.Text = Lng.Str("Main.pmnuSysCheck", "&Auswahl ändern...");
            pmnuSysRemove.Text = Lng.Str("Main.pmnuSysRemove", "Aufgabe &entfernen");
            lblSysResultChecked.Text = Lng.Str("Main.lblSysResultChecked", "Ausgewählte Dateien:");
            lblSysResultTotal.Text = Lng.Str("Main.lblSysResultTotal", "Dateien gesamt:");
            lblSysResultRegistry.Text = Lng.Str("Main.lblSysResultRegistry", "Registrierungsdatenbank:");
            btnSysAnalyze.Text = Lng.Str("Main.btnSysAnalyze", "Analysieren");
            btnSysSelect.Text = Lng.Str("Main.btnSysSelect", "Auswahl ändern...");
            btnSysCleanup.Text = Lng.Str("Main.btnSysCleanup", "Bereinigen");

            // Tab Drives.
            tabDrive.Text = Lng.Str("Main.tabDrive", "Datenträger bereinigen");
            pmnuLocationsAdd.Text = Lng.Str("Main.pmnuLocationsAdd", "&Neuen Ordner hinzufügen");
            pmnuLocationsRemove.Text = Lng.Str("Main.pmnuLocationsRemove", "Ordner &entfernen");
            pmnuPatternsSelCheck.Text = Lng.Str("Main.pmnuPatternsSelCheck", "Au&swählen");
            pmnuPatternsSelUncheck.Text = Lng.Str("Main.pmnuPatternsSelUncheck", "A&bwählen");
            pmnuPatternsCheckAll.Text = Lng.Str("Main.pmnuPatternsCheckAll", "&Alle auswählen");
            pmnuPatternsCheckNone.Text = Lng.Str("Main.pmnuPatternsCheckNone", "Alle abwähle&n");
            pmnuPatternsCheckReverse.Text = Lng.Str("Main.pmnuPatternsCheckReverse", "Auswahl &umkehren");
            pmnuPatternsCheck.Text = Lng.Str("Main.pmnuPatternsCheck", "&Auswahl ändern...");
            grpDriveOptions.Text = Lng.Str("Main.grpDriveOptions", "Suchoptionen");
            chkDriveOptionIgnoreFolderSystem.Text = Lng.Str("Main.chkDriveOptionIgnoreFolderSystem", "System-Ordner ignorieren");
            chkDriveOptionIgnoreFileSystem.Text = Lng.Str("Main.chkDriveOptionIgnoreFileSystem", "System-Dateien ignorieren");
            chkDriveOptionIgnoreFolderHidden.Text = Lng.Str("Main.chkDriveOptionIgnoreFolderHidden", "Versteckte Ordner ignorieren");
            chkDriveOptionIgnoreFileHidden.Text = Lng.Str("Main.chkDriveOptionIgnoreFileHidden", "Versteckte Dateien ignorieren");
            chkDriveOptionIgnoreFileReadOnly.Text = Lng.Str("Main.chkDriveOptionIgnoreFileReadOnly", "Schreibgeschützte Dateien ignorieren");
            colDriveCleanPath.Text = Lng.Str("Main.colDriveCleanPath", "Laufwerk / Ordner");
            colDriveCleanPattern.Text = Lng.Str("Main.colDriveCleanPattern", "Pattern");
            colDriveCleanTitle.Text = Lng.Str("Main.colDriveCleanTitle", "Dateityp");
            lblDriveResultChecked.Text = Lng.Str("Main.lblDriveResultChecked", "Ausgewählte Dateien:");
            lblDriveResultTotal.Text = Lng.Str("Main.lblDriveResultTotal", "Dateien gesamt:");
            btnDriveAnalyze.Text = Lng.Str("Main.btnDriveAnalyze", "Analysieren");
            btnDriveSelect.Text = Lng.Str("Main.btnDriveSelect", "Auswahl ändern...");
            btnDriveCleanup.Text = Lng.Str("Main.btnDriveCleanup", "Bereinigen");

            // The string indexer of the group collection returns null when no group has that key,
            // so a header is only renamed once its group exists.
            if (lvDrvLocations.Groups["DRIVES"] != null)
                lvDrvLocations.Groups["DRIVES"].Header = Lng.Str("Main.lvDrvLocations.Groups.Drives", "Laufwerke");
            if (lvDrvLocations.Groups["FOLDERS"] != null)
                lvDrvLocations.Groups["FOLDERS"].Header = Lng.Str("Main.lvDrvLocations.Groups.Folders", "Benutzerdefinierte Ordner");

            // Update language of combobox and their descriptions.
            if (cmbDriveCategories.Items.Count >= 1)
                cmbDriveCategories.Items[0] = Lng.Str("Main.cmbDriveCategories.All", "(Alle)");
            
            // Tab Spuren.
            tabTrack.Text = Lng.Str("Main.tabTrack", "Benutzerspuren löschen");
            colTrackCleanTask.Text = Lng.Str("Main.colTrackCleanTask", "Aufgabe");
            colTrackCleanCategory.Text = Lng.Str("Main.colTrackCleanCategory", "Kategorie");
            colTrackCleanRegistry.Text = Lng.Str("Main.colTrackCleanRegistry", "Registry");
            colTrackCleanFiles.Text = Lng.Str("Main.colTrackCleanFiles", "Dateien");
            colTrackCleanSize.Text = Lng.Str("Main.colTrackCleanSize", "Größe");
            pmnuTrackCheck.Text = Lng.Str("Main.pmnuTrackCheck", "&Auswahl ändern...");
            pmnuTrackRemove.Text = Lng.Str("Main.pmnuTrackRemove", "Aufgabe &entfernen");
            lblTrackResultChecked.Text = Lng.Str("Main.lblTrackResultChecked", "Ausgewählte Dateien:");
            lblTrackResultTotal.Text = Lng.Str("Main.lblTrackResultTotal", "Dateien gesamt:");
            lblTrackResultRegistry.Text = Lng.Str("Main.lblTrackResultRegistry", "Registrierungsdatenbank:");
            btnTrackAnalyze.Text = Lng.Str("Main.btnTrackAnalyze", "Analysieren");
            btnTrackSelect.Text = Lng.Str("Main.btnTrackSelect", "Auswahl ändern...");
            btnTrackCleanup.Text = Lng.Str("Main.btnTrackCleanup", "Löschen");

            // Tab Protokoll.
            tabReport.Text = Lng.Str("Main.tabReport", "Protokoll");
            pmnuReportCopy.Text = Lng.Str("Main.pmnuReportCopy", "&Kopieren");
            pmnuReportSaveAs.Text = Lng.Str("Main.pmnuReportSaveAs", "&Speichern unter...");
            pmnuReportSelectAll.Text = Lng.Str("Main.pmnuReportSelectAll", "&Alles markieren");

            // Fortschrittsanzeige.
            lblProgressCurrentJob.Text = Lng.Str("Main.lblProgressCurrentJob", "Aktuelle Aufgabe:");
            lblProgressCurrentProgress.Text = Lng.Str("Main.lblProgressCurrentProgress", "Fortschritt:");
            lblProgressCleanProgress.Text = Lng.Str("Main.lblProgressCleanProgress", "Fortschritt:");
            btnProgressCancel.Text = Lng.Str("Main.btnProgressCancel", "Abbrechen");
        
            colSysCleanTask.Text = Lng.Str("Main.colSysCleanTask", "Aufgabe");
            colSysCleanCategory.Text = Lng.Str("Main.colSysCleanCategory", "Kategorie");
            colSysCleanRegistry.Text = Lng.Str("Main.colSysCleanRegistry", "Registry");
            colSysCleanFiles.Text = Lng.Str("Main.colSysCleanFiles", "Dateien");
            colSysCleanSize.Text = Lng.Str("Main.colSysCleanSize", "Größe");

            // Update language in library.
            Fnc.VariableFileSizeUnits.Unit_B = Lng.Str("VariableFileSizeUnits.Unit_B", " Byte");
            // These unit strings live in the shared Fnc library, so every size formatted after
            // this call uses the new language.
            Fnc.VariableFileSizeUnits.Unit_KB = Lng.Str("VariableFileSizeUnits.Unit_KB", " KB");
            Fnc.VariableFileSizeUnits.Unit_MB = Lng.Str("VariableFileSizeUnits.Unit_MB", " MB");
            Fnc.VariableFileSizeUnits.Unit_GB = Lng.Str("VariableFileSizeUnits.Unit_GB", " GB");
            Fnc.VariableFileSizeUnits.Unit_TB = Lng.Str("VariableFileSizeUnits.Unit_TB", " TB");
        }

        /// <summary>
        /// Handles a click on any language entry that Lng.UpdateLanguageListMenu added to the
        /// Language menu.
        /// </summary>
        private void mnuLanguageItem_Click(Object sender, EventArgs e) {
            // Make sure that only one menu item is shown as checked.
            foreach (ToolStripMenuItem tsmi in mnuLanguage.DropDownItems)
                if (tsmi.Checked == true) tsmi.Checked = false;
            ((ToolStripMenuItem)sender).Checked = true;

            // ToolStripItem.ToString returns the item's Text, so the caption of the clicked entry
            // is what is passed as the language name. The language Lng actually loaded is then
            // stored in the settings.
            Lng.LoadLanguage(sender.ToString());
            Settings.General.Language = Lng.CurrentLanguage;
            this.UpdateLanguage();

            // Texts not covered by UpdateLanguage keep the previous language until the next start,
            // which is what this notice tells the user.
            MessageBox.Show(
              Lng.Str("General.MsgLanguageChangeText", "Bitte beachten Sie, dass einige Texte erst nach einem Neustart des Programms in der neuen Sprache angezeigt werden."),
              Lng.Str("General.MsgLanguageChangeTitle", "Geänderte Spracheinstellung"),
              MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // Constructor / Initialization.
        public formMain() {
            // Only builds the designer controls; all loading and restoring happens in
            // formMain_Load.
            InitializeComponent();
        }

        /// <summary>
        /// Starts as DriveClean until another work region is assigned.
        /// </summary>
        private EWorkRegion priv_CurrentWorkRegion = EWorkRegion.DriveClean;
        /// <summary>
        /// SysClean and TrackClean use the same cleaner type but are separate instances, each
        /// loaded from its own package folder in formMain_Load.
        /// </summary>
        private CleanerSysTrack SysClean = new CleanerSysTrack();
        private CleanerDrive DriveClean = new CleanerDrive();
        private CleanerSysTrack TrackClean = new CleanerSysTrack();

        /// <summary>
        /// The order matters: settings must be loaded before the language can be chosen from them,
        /// and packages must be loaded before the tabs are filled from them. Any package load
        /// failure ends the process before the window is ever shown.
        /// </summary>
        private void formMain_Load(System.Object sender, System.EventArgs e) {
            // Hide application until everything is loaded, initialized and prepared.
            this.Visible = false;

            // Load settings.
            Settings.Initialize();
            // Initialize runs before Load.
            Settings.Load();

            // Load and apply the main language.
            Lng.LoadLanguage(Settings.General.Language);
            // Fills the Language menu and wires each entry to mnuLanguageItem_Click.
            Lng.UpdateLanguageListMenu(this.mnuLanguage, new System.EventHandler(this.mnuLanguageItem_Click));
            this.UpdateLanguage();

            // Check if running with administrative privileges.
            if (!Fnc.IsCurrentUserAdmin()) {
                // Yes starts a new elevated instance and ends this one, Cancel ends the program,
                // and No continues without administrative rights.
                DialogResult Result = MessageBox.Show(Lng.Str("Main.MsgNoAdminRestart.Text",
                  "Sie sind nicht als Administrator angemeldet oder haben keine Administratorrechte.\\w" +
                  "Möchten Sie das Programm als Administrator neu starten?"),
                  "DrivePurge", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (Result == DialogResult.Yes) {
                    try {
                        System.Diagnostics.Process newProc = new System.Diagnostics.Process();
                        newProc.StartInfo.FileName = Settings.Config.AppExeFile;
                        // The "runas" verb with UseShellExecute asks the shell to start the
                        // executable with elevated rights.
                        newProc.StartInfo.Verb = "runas";
                        newProc.StartInfo.UseShellExecute = true;
                        newProc.Start();
                    } catch { }

                    // The process exits even when starting the elevated copy failed, because the
                    // empty catch swallows that failure.
                    Environment.Exit(0);
                } else if (Result == DialogResult.Cancel) {
                    Environment.Exit(0);
                }
            }

            // Show splash screen.
            if (Settings.General.ShowSplashScreen) {
                // SplashForm is only created when the setting is on, which is why every later
                // splash call is guarded by the same setting.
                HlpMain.SplashForm = new formSplash();
                HlpMain.SplashForm.Show();
            }
            this.AddReportHeader();
            if (Settings.Config.DebugMode == true) {
                this.AddReportLine(EReportType.Warning, "Debug mode is ON.");
                this.mnuDebugMode.Checked = Settings.Config.DebugMode;
            }
            // The Debug menu is only visible in debug mode; its check mark is set above only when
            // the mode is on.
            this.mnuDebug.Visible = Settings.Config.DebugMode;

            // Load cleanup package data.
            if (Settings.General.ShowSplashScreen)
                HlpMain.SplashForm.UpdateStatusMessage(Lng.Str("Splash.Status.LoadingPackages", "Lade Definitionsdateien..."));
            // Cleaner system devices.
            string strErrorDetails;
            // Each package folder lies below the application path. On failure the error details
            // are shown and the process ends with its own exit code: 1001, 1002 or 1003 depending
            // on the cleaner.
            if (!SysClean.LoadPackages(Settings.Config.AppPath + "Packages\\SysClean\\", out strErrorDetails)) {
                MessageBox.Show(strErrorDetails, "DrivePurge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1001);
            }
            // The two counts are joined with a null character into one argument string for the two
            // placeholders {0} and {1}.
            this.AddReportLine(EReportType.General, Lng.Str("Main.Report.LoadedSysTasks", "System bereinigen: {0} von {1} Aufgaben geladen.", SysClean.TaskList.Count.ToString() + '\0' + SysClean.TotalTasksChecked.ToString("#,##0")));
            // Cleaner disk devices.
            if (!DriveClean.LoadPackages(Settings.Config.AppPath + "Packages\\DriveClean\\", out strErrorDetails)) {
                MessageBox.Show(strErrorDetails, "DrivePurge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1002);
            }
            // User-defined patterns are added before the saved pattern check states are applied,
            // so those states also reach the user patterns.
            this.DriveAddReplaceUserDefinedPatterns();
            DriveClean.UpdatePatternCheckState(Settings.Cleanup.DriveClean.PatternState);
            this.AddReportLine(EReportType.General, Lng.Str("Main.Report.LoadedPatterns", "Datenträger bereinigen: {0} Patterns geladen.", DriveClean.PatternList.Count.ToString("#,##0")));
            // Cleaner user trails.
            if (!TrackClean.LoadPackages(Settings.Config.AppPath + "Packages\\TrackClean\\", out strErrorDetails)) {
                MessageBox.Show(strErrorDetails, "DrivePurge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(1003);
            }
            this.AddReportLine(EReportType.General, Lng.Str("Main.Report.LoadedTrackTasks", "Benutzerspuren löschen: {0} von {1} Aufgaben geladen.", TrackClean.TaskList.Count.ToString() + '\0' + TrackClean.TotalTasksChecked.ToString("#,##0")));

            // Initialization of application.
            if (Settings.General.ShowSplashScreen)
                HlpMain.SplashForm.UpdateStatusMessage(Lng.Str("Splash.Status.InitializingApplication", "Initialisiere Anwendung..."));
            // The graphics object is only used to read the vertical DPI and is disposed right
            // after.
            Graphics Grafics = Graphics.FromHwnd(this.Handle);
            if (Grafics.DpiY <= 96) {
                // 96 DPI should be the default of a 100% resolution.
                this.tvSys.ItemHeight = 18;
                this.tvTrack.ItemHeight = 18;
            }
            Grafics.Dispose();

            // Restore window size and position.
            priv_NoPosSizeUpdate = true;
            // priv_NoPosSizeUpdate blocks the Move, Resize and SizeChanged handlers while this
            // block restores the window, so the restore does not write back into the saved
            // settings.
            this.Height = Settings.Window.Height;
            this.Width = Settings.Window.Width;
            // A window that would reach below the working area is moved up. Example: working area
            // height 1040, height 600, Top 500: 500 + 600 = 1100 > 1040, so Top becomes 440.
            if (Settings.Window.Top + this.Height > Screen.PrimaryScreen.WorkingArea.Height) {
                Rectangle r = Screen.PrimaryScreen.WorkingArea;
                Settings.Window.Top = r.Height - this.Height;
            }
            if (Settings.Window.Left + this.Width > Screen.PrimaryScreen.WorkingArea.Width) {
                Rectangle r = Screen.PrimaryScreen.WorkingArea;
                Settings.Window.Left = r.Width - this.Width;
            }
            // Values below -1 are clamped to 0, so only exactly -1 in Top or Left leads to
            // centering below.
            if (Settings.Window.Top < -1) Settings.Window.Top = 0;
            if (Settings.Window.Left < -1) Settings.Window.Left = 0;
            if (Settings.Window.Top == -1 || Settings.Window.Left == -1) {
                // Centers on the primary working area. Example: a 1920 × 1040 area and an 800 ×
                // 600 window give Top = 520 - 300 = 220 and Left = 960 - 400 = 560.
                this.Top = Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2;
                this.Left = Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2;
            } else {
                this.Top = Settings.Window.Top;
                this.Left = Settings.Window.Left;
            }
            // The saved state is the integer stored by formMain_Resize, cast back to
            // FormWindowState.
            this.WindowState = ((FormWindowState)Settings.Window.State);
            priv_NoPosSizeUpdate = false;

            // Make main tab control visible.
            tcMain.Dock = DockStyle.Fill;

            // Set docking style of progress panel.
            pnlProgress.Dock = DockStyle.Fill;
            // The progress panel fills the form but starts hidden.
            pnlProgress.Visible = false;

            // Add custom images for system package list.
            ilCleanup.Images.SetKeyName(0, "DP_Category");
            // Image keys are assigned by index. "DP_Category" later marks user-added folders in
            // the location list, which the context menu and FormClosing check for.
            ilCleanup.Images.SetKeyName(1, "DP_Task");

            // Update system tasks tab.
            tcMain.SelectedTab = tabSys;
            // Select and Cleanup stay disabled until an analysis has produced results.
            btnSysSelect.Enabled = false;
            btnSysCleanup.Enabled = false;
            scSysClean.SplitterDistance = Settings.General.SysCleanSplitterDistance;
            // The tree is built from the loaded packages and the task check states saved at the
            // last exit.
            UpdateSysTrackCategories(tvSys, SysClean, Settings.Cleanup.SysClean.TaskState);
            SysShowAnalyzeResults();

            // Update drive tasks tab.
            UpdateDriveLocations();
            // Each tab is selected while it is filled. The final step selects the saved tab index,
            // so the tab shown at start is the saved one and not the last one filled here.
            tcMain.SelectedTab = tabDrive;
            btnDriveSelect.Enabled = false;
            pmnuPatternsCheck.Enabled = false;
            btnDriveCleanup.Enabled = false;
            scDriveClean.SplitterDistance = Settings.General.DriveCleanSplitterDistance;
            UpdateDriveCategories(DriveClean);
            // The five search option check boxes are restored from settings and written back in
            // formMain_FormClosing.
            chkDriveOptionIgnoreFileHidden.Checked = Settings.Cleanup.DriveClean.Options.IgnoreFileHidden;
            chkDriveOptionIgnoreFileReadOnly.Checked = Settings.Cleanup.DriveClean.Options.IgnoreFileReadOnly;
            chkDriveOptionIgnoreFileSystem.Checked = Settings.Cleanup.DriveClean.Options.IgnoreFileSystem;
            chkDriveOptionIgnoreFolderHidden.Checked = Settings.Cleanup.DriveClean.Options.IgnoreFolderHidden;
            chkDriveOptionIgnoreFolderSystem.Checked = Settings.Cleanup.DriveClean.Options.IgnoreFolderSystem;

            // Update user trails tab.
            tcMain.SelectedTab = tabTrack;
            btnTrackSelect.Enabled = false;
            btnTrackCleanup.Enabled = false;
            scTrackClean.SplitterDistance = Settings.General.TrackCleanSplitterDistance;
            UpdateSysTrackCategories(tvTrack, TrackClean, Settings.Cleanup.TrackClean.TaskState);
            TrackShowAnalyzeResults();

            // Switch back to the previously selected tab.
            tcMain.SelectedIndex = Settings.General.LastSelectedTab;
        }

        /// <summary>
        /// Runs once the form is first shown, after formMain_Load has finished.
        /// </summary>
        private void formMain_Shown(System.Object sender, System.EventArgs e) {
            if (Settings.General.ShowSplashScreen) {
                // The splash form exists only when the setting is on, matching its creation in
                // formMain_Load.
                HlpMain.SplashForm.Close();
                HlpMain.SplashForm.Dispose();
            }

            this.Visible = true;
            // Switching TopMost on and off again raises the window above other windows without
            // leaving it permanently on top.
            this.TopMost = true;
            this.TopMost = false;
        }

        // Form closing and resizing / moving.
        private void formMain_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e) {
            // Sets the cancel flags of both system and track cleaners before the state is saved.
            SysClean.pub_AnalyzeCancel = true;
            SysClean.pub_CleanupCancel = true;
            TrackClean.pub_AnalyzeCancel = true;
            TrackClean.pub_CleanupCancel = true;

            // Read back by formMain_Load, which selects this tab at the next start.
            Settings.General.LastSelectedTab = this.tcMain.SelectedIndex;

            Settings.General.SysCleanSplitterDistance = scSysClean.SplitterDistance;
            // Each saved state list is cleared before it is refilled, so entries for nodes or
            // patterns that are gone do not remain.
            Settings.Cleanup.SysClean.TaskState.Clear();
            // Walks the system tree from the root nodes with an empty starting path and writes the
            // node states into the settings list.
            HlpMain.GetTreeViewNodeState(tvSys.Nodes, "", ref Settings.Cleanup.SysClean.TaskState);

            Settings.General.DriveCleanSplitterDistance = scDriveClean.SplitterDistance;
            Settings.Cleanup.DriveClean.PatternState.Clear();
            DriveClean.GetPatternListState(ref Settings.Cleanup.DriveClean.PatternState);
            HlpMain.GetListViewItemState(lvDrvLocations, ref Settings.Cleanup.DriveClean.LocationState, false);
            // RecentFolders is rebuilt completely from the current list items on every close.
            Settings.Cleanup.DriveClean.RecentFolders.Clear();
            foreach (ListViewItem lvi in this.lvDrvLocations.Items) {
                // Only user-added folders, marked "DP_Category", are kept in RecentFolders.
                if (lvi.ImageKey == "DP_Category") {
                    Settings.Cleanup.DriveClean.RecentFolders.Add(lvi.Text);
                }
            }
            Settings.Cleanup.DriveClean.Options.IgnoreFileHidden = this.chkDriveOptionIgnoreFileHidden.Checked;
            Settings.Cleanup.DriveClean.Options.IgnoreFileReadOnly = this.chkDriveOptionIgnoreFileReadOnly.Checked;
            Settings.Cleanup.DriveClean.Options.IgnoreFileSystem = this.chkDriveOptionIgnoreFileSystem.Checked;
            Settings.Cleanup.DriveClean.Options.IgnoreFolderHidden = this.chkDriveOptionIgnoreFolderHidden.Checked;
            Settings.Cleanup.DriveClean.Options.IgnoreFolderSystem = this.chkDriveOptionIgnoreFolderSystem.Checked;

            Settings.General.TrackCleanSplitterDistance = scTrackClean.SplitterDistance;
            Settings.Cleanup.TrackClean.TaskState.Clear();
            HlpMain.GetTreeViewNodeState(tvTrack.Nodes, "", ref Settings.Cleanup.TrackClean.TaskState);

            // Saved once, after every value above has been copied into Settings.
            Settings.Save();
        }

        /// <summary>
        /// Only a normal window stores its position, so the coordinates of a maximized or minimized
        /// window never replace the saved normal position.
        /// </summary>
        private void formMain_Move(System.Object sender, System.EventArgs e) {
            // save new position for next program start
            if (!priv_NoPosSizeUpdate && this.WindowState == System.Windows.Forms.FormWindowState.Normal) {
                Settings.Window.Top = this.Top;
                Settings.Window.Left = this.Left;
            }
        }

        /// <summary>
        /// Stores the window state except Minimized, so the saved state is Normal or Maximized.
        /// formMain_Load restores it with a cast.
        /// </summary>
        private void formMain_Resize(System.Object sender, System.EventArgs e) {
            // save new size for next program start
            if (!priv_NoPosSizeUpdate && this.WindowState != System.Windows.Forms.FormWindowState.Minimized) {
                Settings.Window.State = (int)this.WindowState;
            }
        }

        /// <summary>
        /// Size is stored only for a normal window, so maximizing does not overwrite the saved
        /// normal size.
        /// </summary>
        private void formMain_SizeChanged(System.Object sender, System.EventArgs e) {
            // save new size for next program start
            if (!priv_NoPosSizeUpdate && this.WindowState == System.Windows.Forms.FormWindowState.Normal) {
                Settings.Window.Height = this.Height;
                Settings.Window.Width = this.Width;
            }
        }

        #region "File menu"

        /// <summary>
        /// Close raises formMain_FormClosing, which saves all settings.
        /// </summary>
        private void mnuFileExit_Click(System.Object sender, EventArgs e) {
            this.Close();
        }

        #endregion

        #region "Extras menu"

        /// <summary>
        /// Does nothing while priv_WorkProgress is set. The current pattern states are copied into
        /// Settings first, so the settings window starts from the live check states.
        /// </summary>
        private void mnuExtrasSettings_Click(System.Object sender, EventArgs e) {
            if (priv_WorkProgress) return;

            DriveClean.GetPatternListState(ref Settings.Cleanup.DriveClean.PatternState);

            formSettings SettingsWindow = new formSettings();

            // Opens the settings window on the page for the active main tab: main tabs 0, 1 and 2
            // map to settings pages 1, 2 and 3, and any other index maps to page 0.
            switch (this.tcMain.SelectedIndex) {
                case 0: SettingsWindow.tcSettings.SelectedIndex = 1; break;
                case 1: SettingsWindow.tcSettings.SelectedIndex = 2; break;
                case 2: SettingsWindow.tcSettings.SelectedIndex = 3; break;
                default: SettingsWindow.tcSettings.SelectedIndex = 0; break;
            }
            // Only OK refreshes the tabs from the possibly changed settings; a cancelled dialog
            // changes nothing here.
            if (SettingsWindow.ShowDialog() == DialogResult.OK) {
                // Update system tasks result tab.
                this.lvSys.ShowGroups = Settings.Cleanup.ShowResultGroups;
                this.SysShowAnalyzeResults();

                // Update drive tasks result tab.
                this.DriveAddReplaceUserDefinedPatterns();
                DriveClean.UpdatePatternCheckState(Settings.Cleanup.DriveClean.PatternState);
                this.UpdateDriveCategories(DriveClean);

                // Update user trails tab.
                this.lvTrack.ShowGroups = Settings.Cleanup.ShowResultGroups;
                this.TrackShowAnalyzeResults();
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            SettingsWindow.Dispose();
        }

        #endregion

        #region "Help menu"

        private void mnuHelpHelp_Click(System.Object sender, EventArgs e) {
            // The language file may name its own help file, with environment variables expanded.
            // When that file does not exist, the default help file in the application folder is
            // used.
            string strHelpFilePath = Fnc.ExpandEnvVars(Lng.Str("Language.HelpFile", Settings.Config.AppPath + "DrivePurge.chm"));
            if (!System.IO.File.Exists(strHelpFilePath)) strHelpFilePath = Settings.Config.AppPath + "DrivePurge.chm";

            try {
                System.Diagnostics.Process newProc = new System.Diagnostics.Process();
                newProc.StartInfo.FileName = "hh.exe";
                // The path is wrapped in quotes so a path with spaces reaches hh.exe as one
                // argument.
                newProc.StartInfo.Arguments = '"' + strHelpFilePath + '"';
                newProc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
                newProc.StartInfo.UseShellExecute = true;
                newProc.Start();
            } catch {
                // Any failure to start the viewer ends here, and the message names the path that
                // was tried.
                MessageBox.Show(this,
                  Lng.Str("General.MsgNoHelpText", "Die Hilfedatei \"{0}\" konnte nicht geöffnet werden.", strHelpFilePath),
                  Lng.Str("General.MsgNoHelpTitle", "Keine Hilfe verfügbar"),
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuHelpWebsite_Click(System.Object sender, EventArgs e) {
            try {
                System.Diagnostics.Process newProc = new System.Diagnostics.Process();
                // The default language opens the page in that language; every other language opens
                // the English page.
                if (Lng.CurrentLanguage == Lng.DefaultLanguageName) {
                    newProc.StartInfo.FileName = "http://www.vendor-site.example/dldrivepurge.php";
                } else {
                    newProc.StartInfo.FileName = "http://www.vendor-site.example/en/dldrivepurge.php";
                }
                newProc.StartInfo.UseShellExecute = true;
                newProc.Start();
            } catch {
                MessageBox.Show(Lng.Str("General.MsgNoDefaultBrowserText", "Ihr Standard-Webbrowser konnte nicht gestartet werden."),
                  Lng.Str("General.MsgNoDefaultBrowserTitle", "Standard-Webbrowser nicht gefunden"),
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuHelpEMail_Click(System.Object sender, EventArgs e) {
            try {
                // Product name and version come from the version resource of the running
                // executable.
                System.Diagnostics.FileVersionInfo oVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(Settings.Config.AppExeFile);

                System.Diagnostics.Process newProc = new System.Diagnostics.Process();
                string strSubject = string.Format("{0} {1}", oVersionInfo.ProductName, oVersionInfo.ProductVersion);
                // UrlEncode turns spaces into "+", which a mailto subject does not decode as a
                // space, so they are replaced with "%20". Example: "Name 1.2" becomes "Name+1.2"
                // and then "Name%201.2".
                strSubject = HttpUtility.UrlEncode(strSubject).Replace("+", "%20");
                newProc.StartInfo.FileName = "mailto:info@vendor-site.example?subject=" + strSubject;
                newProc.StartInfo.UseShellExecute = true;
                newProc.Start();
            } catch {
                MessageBox.Show(Lng.Str("General.MsgNoStdMailerText", "Ihr Standard-Mailclient konnte nicht gestartet werden."),
                  Lng.Str("General.MsgNoStdMailerTitle", "Standard-Mailclient nicht gefunden"),
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works like mnuHelpWebsite_Click, with the same language choice, but opens the support
        /// page.
        /// </summary>
        private void mnuHelpSupport_Click(System.Object sender, EventArgs e) {
            try {
                System.Diagnostics.Process newProc = new System.Diagnostics.Process();
                if (Lng.CurrentLanguage == Lng.DefaultLanguageName) {
                    newProc.StartInfo.FileName = "http://www.vendor-site.example/tecdonate.php";
                } else {
                    newProc.StartInfo.FileName = "http://www.vendor-site.example/en/tecdonate.php";
                }
                newProc.StartInfo.UseShellExecute = true;
                newProc.Start();
            } catch {
                MessageBox.Show(Lng.Str("General.MsgNoDefaultBrowserText", "Ihr Standard-Webbrowser konnte nicht gestartet werden."),
                  Lng.Str("General.MsgNoDefaultBrowserTitle", "Standard-Webbrowser nicht gefunden"),
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuHelpAbout_Click(System.Object sender, System.EventArgs e) {
            formAbout AboutWindow = new formAbout();
            AboutWindow.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so it is disposed here after it
            // returns.
            AboutWindow.Dispose();
        }

        #endregion

        #region "Debug menu"

        /// <summary>
        /// Flips the menu check, stores it as the new debug mode and logs the change as a warning
        /// in the report.
        /// </summary>
        private void mnuDebugMode_Click(System.Object sender, System.EventArgs e) {
            mnuDebugMode.Checked = !mnuDebugMode.Checked;
            Settings.Config.DebugMode = mnuDebugMode.Checked;

            if (Settings.Config.DebugMode == true) {
                this.AddReportLine(EReportType.Warning, "Debug mode is ON.");
            } else {
                this.AddReportLine(EReportType.Warning, "Debug mode is OFF.");
            }
        }
        #endregion

        #region "System package context menu"

        /// <summary>
        /// Enables the entries of the system result context menu each time it opens. A list item's
        /// Tag holds its index into SysClean.ResultList.
        /// </summary>
        private void pmnuSys_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            // Check if checked items can be added.
            bool CanCheck = false;
            // Changing the selection needs exactly one selected result that has at least one file
            // or registry entry; removal needs any selection.
            if (this.lvSys.SelectedItems.Count == 1) {
                int IndexResultList = Convert.ToInt32(this.lvSys.SelectedItems[0].Tag);
                CanCheck = (SysClean.ResultList[IndexResultList].FileList.Count > 0 || SysClean.ResultList[IndexResultList].RegistryList.Count > 0);
            }
            this.pmnuSysCheck.Enabled = CanCheck;

            this.pmnuSysRemove.Enabled = (this.lvSys.SelectedItems.Count > 0);
        }

        /// <summary>
        /// Repeats the checks from pmnuSys_Opening, since the handler can be reached without the
        /// menu's enabling logic.
        /// </summary>
        private void pmnuSysCheck_Click(System.Object sender, System.EventArgs e) {
            if (this.lvSys.SelectedItems.Count != 1) return;

            int IndexResultList = Convert.ToInt32(this.lvSys.SelectedItems[0].Tag);
            if (SysClean.ResultList[IndexResultList].FileList.Count == 0 && SysClean.ResultList[IndexResultList].RegistryList.Count == 0) return;

            // The dialog receives the result's file and registry lists; they are only written back
            // when it returns OK.
            formCheckRegFiles FileWindow = new formCheckRegFiles();
            FileWindow.pub_ResultFileList = SysClean.ResultList[IndexResultList].FileList;
            FileWindow.pub_ResultRegistryList = SysClean.ResultList[IndexResultList].RegistryList;
            if (FileWindow.ShowDialog(this) == DialogResult.OK) {
                SysClean.ResultList[IndexResultList].FileList = FileWindow.pub_ResultFileList;
                SysClean.ResultList[IndexResultList].RegistryList = FileWindow.pub_ResultRegistryList;
                // Totals are recalculated after the lists are replaced, so the displayed counts
                // and sizes match the new selection.
                SysClean.RecalculateResultValues(IndexResultList);
                this.SysShowAnalyzeResults();
            }
            FileWindow.Dispose();
        }

        /// <summary>
        /// Removes the results behind the selected items from SysClean.ResultList and redraws the
        /// list from what remains.
        /// </summary>
        private void pmnuSysRemove_Click(System.Object sender, System.EventArgs e) {
            if (this.lvSys.SelectedItems.Count == 0) return;

            // Make sure we remove the items with a descending index, so the removal doesn't shift our selection.
            for (int i = this.lvSys.SelectedItems.Count - 1; i >= 0; i--) {
                int IndexResultList = Convert.ToInt32(this.lvSys.SelectedItems[i].Tag);
                SysClean.ResultList.RemoveAt(IndexResultList);
            }
            // Redrawing rebuilds the list view, so it matches the shortened result list.
            this.SysShowAnalyzeResults();
        }

        #endregion

        #region "Drive directory context menu"

        /// <summary>
        /// Only a single selected user-added folder, marked by the "DP_Category" image key, can be
        /// removed; drive entries cannot.
        /// </summary>
        private void pmnuLocations_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            // Set availibility of removal option.
            bool CanDelete = false;
            if (lvDrvLocations.SelectedIndices.Count == 1) {
                CanDelete = (lvDrvLocations.Items[lvDrvLocations.SelectedIndices[0]].ImageKey == "DP_Category");
            }
            pmnuLocationsRemove.Enabled = CanDelete;
        }

        /// <summary>
        /// Adds the chosen folder as a checked item in the FOLDERS group. Its "DP_Category" key
        /// makes it removable and makes FormClosing keep it in RecentFolders. Picking the same
        /// folder again adds another item, because nothing checks for duplicates here.
        /// </summary>
        private void pmnuLocationsAdd_Click(System.Object sender, System.EventArgs e) {
            this.dlgFolder.ShowNewFolderButton = false;
            if (this.dlgFolder.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                string strSelectedPath = this.dlgFolder.SelectedPath;
                ListViewItem NewLocationItem = new ListViewItem();
                NewLocationItem.Text = strSelectedPath;
                NewLocationItem.Tag = strSelectedPath;
                NewLocationItem.ImageKey = "DP_Category";
                NewLocationItem.Group = lvDrvLocations.Groups["FOLDERS"];
                NewLocationItem.Checked = true;
                this.lvDrvLocations.Items.Add(NewLocationItem);
                // The path column is sized to its content but capped at one pixel under the client
                // width.
                this.colDriveCleanPath.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                if (this.colDriveCleanPath.Width > this.lvDrvLocations.ClientSize.Width)
                    this.colDriveCleanPath.Width = this.lvDrvLocations.ClientSize.Width - 1;
            }
        }

        /// <summary>
        /// Applies the same rule as pmnuLocations_Opening, so only a single user-added folder is
        /// ever removed.
        /// </summary>
        private void pmnuLocationsRemove_Click(System.Object sender, System.EventArgs e) {
            if (lvDrvLocations.SelectedIndices.Count != 1)
                return;
            int intIndex = lvDrvLocations.SelectedIndices[0];
            if (lvDrvLocations.Items[intIndex].ImageKey != "DP_Category")
                return;
            lvDrvLocations.Items.RemoveAt(intIndex);
        }

        #endregion
    }
}
