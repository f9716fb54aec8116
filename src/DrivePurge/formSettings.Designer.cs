namespace DrivePurge
{
    partial class formSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSettings));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkShowCleanupWarning = new System.Windows.Forms.CheckBox();
            this.chkShowResultGroups = new System.Windows.Forms.CheckBox();
            this.chkShowSplashScreen = new System.Windows.Forms.CheckBox();
            this.chkSysCleanDeleteToRecycleBin = new System.Windows.Forms.CheckBox();
            this.chkDriveCleanSortPatterns = new System.Windows.Forms.CheckBox();
            this.lblDriveCleanUserDefinedPatternsMsg = new System.Windows.Forms.Label();
            this.txtDriveCleanUserDefinedPatterns = new System.Windows.Forms.TextBox();
            this.grpCleanup = new System.Windows.Forms.GroupBox();
            this.chkSysCleanRemoveEmptyFolders = new System.Windows.Forms.CheckBox();
            this.lblRestart = new System.Windows.Forms.Label();
            this.chkTrackCleanDeleteToRecycleBin = new System.Windows.Forms.CheckBox();
            this.chkTrackCleanRemoveEmptyFolders = new System.Windows.Forms.CheckBox();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tabSysClean = new System.Windows.Forms.TabPage();
            this.tabDriveClean = new System.Windows.Forms.TabPage();
            this.tabTrackClean = new System.Windows.Forms.TabPage();
            this.chkDriveCleanDeleteToRecycleBin = new System.Windows.Forms.CheckBox();
            this.grpDriveCleanUserDefinedPatterns = new System.Windows.Forms.GroupBox();
            this.ilSettings = new System.Windows.Forms.ImageList(this.components);
            this.grpCleanup.SuspendLayout();
            this.tcSettings.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabSysClean.SuspendLayout();
            this.tabDriveClean.SuspendLayout();
            this.tabTrackClean.SuspendLayout();
            this.grpDriveCleanUserDefinedPatterns.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::DrivePurge.Properties.Resources.Accept;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(312, 273);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(120, 26);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::DrivePurge.Properties.Resources.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(435, 273);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkShowCleanupWarning
            // 
            this.chkShowCleanupWarning.AutoSize = true;
            this.chkShowCleanupWarning.Location = new System.Drawing.Point(9, 18);
            this.chkShowCleanupWarning.Name = "chkShowCleanupWarning";
            this.chkShowCleanupWarning.Size = new System.Drawing.Size(275, 17);
            this.chkShowCleanupWarning.TabIndex = 3;
            this.chkShowCleanupWarning.Text = "Warnmeldung vor dem Löschen von Daten anzeigen";
            this.chkShowCleanupWarning.UseVisualStyleBackColor = true;
            // 
            // chkShowResultGroups
            // 
            this.chkShowResultGroups.AutoSize = true;
            this.chkShowResultGroups.Location = new System.Drawing.Point(9, 36);
            this.chkShowResultGroups.Name = "chkShowResultGroups";
            this.chkShowResultGroups.Size = new System.Drawing.Size(202, 17);
            this.chkShowResultGroups.TabIndex = 3;
            this.chkShowResultGroups.Text = "Ergebnislisten in Gruppen unterteilen";
            this.chkShowResultGroups.UseVisualStyleBackColor = true;
            // 
            // chkShowSplashScreen
            // 
            this.chkShowSplashScreen.AutoSize = true;
            this.chkShowSplashScreen.Location = new System.Drawing.Point(9, 9);
            this.chkShowSplashScreen.Name = "chkShowSplashScreen";
            this.chkShowSplashScreen.Size = new System.Drawing.Size(239, 17);
            this.chkShowSplashScreen.TabIndex = 3;
            this.chkShowSplashScreen.Text = "Splash-Screen beim Programmstart anzeigen";
            this.chkShowSplashScreen.UseVisualStyleBackColor = true;
            // 
            // chkSysCleanDeleteToRecycleBin
            // 
            this.chkSysCleanDeleteToRecycleBin.AutoSize = true;
            this.chkSysCleanDeleteToRecycleBin.Location = new System.Drawing.Point(9, 9);
            this.chkSysCleanDeleteToRecycleBin.Name = "chkSysCleanDeleteToRecycleBin";
            this.chkSysCleanDeleteToRecycleBin.Size = new System.Drawing.Size(285, 17);
            this.chkSysCleanDeleteToRecycleBin.TabIndex = 3;
            this.chkSysCleanDeleteToRecycleBin.Text = "Dateien in den Papierkorb verschieben (wenn möglich)";
            this.chkSysCleanDeleteToRecycleBin.UseVisualStyleBackColor = true;
            // 
            // chkDriveCleanSortPatterns
            // 
            this.chkDriveCleanSortPatterns.AutoSize = true;
            this.chkDriveCleanSortPatterns.Location = new System.Drawing.Point(9, 27);
            this.chkDriveCleanSortPatterns.Name = "chkDriveCleanSortPatterns";
            this.chkDriveCleanSortPatterns.Size = new System.Drawing.Size(202, 17);
            this.chkDriveCleanSortPatterns.TabIndex = 3;
            this.chkDriveCleanSortPatterns.Text = "Kategorien und Patterns sortieren *)";
            this.chkDriveCleanSortPatterns.UseVisualStyleBackColor = true;
            // 
            // lblDriveCleanUserDefinedPatternsMsg
            // 
            this.lblDriveCleanUserDefinedPatternsMsg.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblDriveCleanUserDefinedPatternsMsg.Location = new System.Drawing.Point(249, 18);
            this.lblDriveCleanUserDefinedPatternsMsg.Name = "lblDriveCleanUserDefinedPatternsMsg";
            this.lblDriveCleanUserDefinedPatternsMsg.Size = new System.Drawing.Size(264, 111);
            this.lblDriveCleanUserDefinedPatternsMsg.TabIndex = 7;
            this.lblDriveCleanUserDefinedPatternsMsg.Text = "Geben Sie pro Zeile nur ein Pattern oder einen Dateinamen an.";
            // 
            // txtDriveCleanUserDefinedPatterns
            // 
            this.txtDriveCleanUserDefinedPatterns.Location = new System.Drawing.Point(9, 18);
            this.txtDriveCleanUserDefinedPatterns.Multiline = true;
            this.txtDriveCleanUserDefinedPatterns.Name = "txtDriveCleanUserDefinedPatterns";
            this.txtDriveCleanUserDefinedPatterns.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDriveCleanUserDefinedPatterns.Size = new System.Drawing.Size(231, 111);
            this.txtDriveCleanUserDefinedPatterns.TabIndex = 4;
            // 
            // grpCleanup
            // 
            this.grpCleanup.Controls.Add(this.chkShowResultGroups);
            this.grpCleanup.Controls.Add(this.chkShowCleanupWarning);
            this.grpCleanup.Location = new System.Drawing.Point(9, 33);
            this.grpCleanup.Name = "grpCleanup";
            this.grpCleanup.Size = new System.Drawing.Size(522, 57);
            this.grpCleanup.TabIndex = 5;
            this.grpCleanup.TabStop = false;
            this.grpCleanup.Text = "Bereinigen (Allgemein)";
            // 
            // chkSysCleanRemoveEmptyFolders
            // 
            this.chkSysCleanRemoveEmptyFolders.AutoSize = true;
            this.chkSysCleanRemoveEmptyFolders.Location = new System.Drawing.Point(9, 27);
            this.chkSysCleanRemoveEmptyFolders.Name = "chkSysCleanRemoveEmptyFolders";
            this.chkSysCleanRemoveEmptyFolders.Size = new System.Drawing.Size(141, 17);
            this.chkSysCleanRemoveEmptyFolders.TabIndex = 3;
            this.chkSysCleanRemoveEmptyFolders.Text = "Leere Ordner entfernen";
            this.chkSysCleanRemoveEmptyFolders.UseVisualStyleBackColor = true;
            // 
            // lblRestart
            // 
            this.lblRestart.AutoSize = true;
            this.lblRestart.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblRestart.Location = new System.Drawing.Point(9, 246);
            this.lblRestart.Name = "lblRestart";
            this.lblRestart.Size = new System.Drawing.Size(391, 13);
            this.lblRestart.TabIndex = 6;
            this.lblRestart.Text = "*) DrivePurge muss neu gestartet werden, damit diese Einstellung wirksam wird.";
            // 
            // chkTrackCleanDeleteToRecycleBin
            // 
            this.chkTrackCleanDeleteToRecycleBin.AutoSize = true;
            this.chkTrackCleanDeleteToRecycleBin.Location = new System.Drawing.Point(9, 9);
            this.chkTrackCleanDeleteToRecycleBin.Name = "chkTrackCleanDeleteToRecycleBin";
            this.chkTrackCleanDeleteToRecycleBin.Size = new System.Drawing.Size(285, 17);
            this.chkTrackCleanDeleteToRecycleBin.TabIndex = 3;
            this.chkTrackCleanDeleteToRecycleBin.Text = "Dateien in den Papierkorb verschieben (wenn möglich)";
            this.chkTrackCleanDeleteToRecycleBin.UseVisualStyleBackColor = true;
            // 
            // chkTrackCleanRemoveEmptyFolders
            // 
            this.chkTrackCleanRemoveEmptyFolders.AutoSize = true;
            this.chkTrackCleanRemoveEmptyFolders.Location = new System.Drawing.Point(9, 27);
            this.chkTrackCleanRemoveEmptyFolders.Name = "chkTrackCleanRemoveEmptyFolders";
            this.chkTrackCleanRemoveEmptyFolders.Size = new System.Drawing.Size(141, 17);
            this.chkTrackCleanRemoveEmptyFolders.TabIndex = 3;
            this.chkTrackCleanRemoveEmptyFolders.Text = "Leere Ordner entfernen";
            this.chkTrackCleanRemoveEmptyFolders.UseVisualStyleBackColor = true;
            // 
            // tcSettings
            // 
            this.tcSettings.Controls.Add(this.tabGeneral);
            this.tcSettings.Controls.Add(this.tabSysClean);
            this.tcSettings.Controls.Add(this.tabDriveClean);
            this.tcSettings.Controls.Add(this.tabTrackClean);
            this.tcSettings.ImageList = this.ilSettings;
            this.tcSettings.Location = new System.Drawing.Point(9, 12);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.Padding = new System.Drawing.Point(6, 5);
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(549, 228);
            this.tcSettings.TabIndex = 7;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.grpCleanup);
            this.tabGeneral.Controls.Add(this.chkShowSplashScreen);
            this.tabGeneral.ImageIndex = 0;
            this.tabGeneral.Location = new System.Drawing.Point(4, 27);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(541, 197);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "Allgemein";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // tabSysClean
            // 
            this.tabSysClean.Controls.Add(this.chkSysCleanDeleteToRecycleBin);
            this.tabSysClean.Controls.Add(this.chkSysCleanRemoveEmptyFolders);
            this.tabSysClean.ImageIndex = 1;
            this.tabSysClean.Location = new System.Drawing.Point(4, 27);
            this.tabSysClean.Name = "tabSysClean";
            this.tabSysClean.Padding = new System.Windows.Forms.Padding(3);
            this.tabSysClean.Size = new System.Drawing.Size(541, 197);
            this.tabSysClean.TabIndex = 1;
            this.tabSysClean.Text = "System bereinigen";
            this.tabSysClean.UseVisualStyleBackColor = true;
            // 
            // tabDriveClean
            // 
            this.tabDriveClean.Controls.Add(this.grpDriveCleanUserDefinedPatterns);
            this.tabDriveClean.Controls.Add(this.chkDriveCleanDeleteToRecycleBin);
            this.tabDriveClean.Controls.Add(this.chkDriveCleanSortPatterns);
            this.tabDriveClean.ImageIndex = 2;
            this.tabDriveClean.Location = new System.Drawing.Point(4, 27);
            this.tabDriveClean.Name = "tabDriveClean";
            this.tabDriveClean.Padding = new System.Windows.Forms.Padding(3);
            this.tabDriveClean.Size = new System.Drawing.Size(541, 197);
            this.tabDriveClean.TabIndex = 2;
            this.tabDriveClean.Text = "Datenträger bereinigen";
            this.tabDriveClean.UseVisualStyleBackColor = true;
            // 
            // tabTrackClean
            // 
            this.tabTrackClean.Controls.Add(this.chkTrackCleanDeleteToRecycleBin);
            this.tabTrackClean.Controls.Add(this.chkTrackCleanRemoveEmptyFolders);
            this.tabTrackClean.ImageIndex = 3;
            this.tabTrackClean.Location = new System.Drawing.Point(4, 27);
            this.tabTrackClean.Name = "tabTrackClean";
            this.tabTrackClean.Padding = new System.Windows.Forms.Padding(3);
            this.tabTrackClean.Size = new System.Drawing.Size(541, 197);
            this.tabTrackClean.TabIndex = 3;
            this.tabTrackClean.Text = "Benutzerspuren löschen";
            this.tabTrackClean.UseVisualStyleBackColor = true;
            // 
            // chkDriveCleanDeleteToRecycleBin
            // 
            this.chkDriveCleanDeleteToRecycleBin.AutoSize = true;
            this.chkDriveCleanDeleteToRecycleBin.Location = new System.Drawing.Point(9, 9);
            this.chkDriveCleanDeleteToRecycleBin.Name = "chkDriveCleanDeleteToRecycleBin";
            this.chkDriveCleanDeleteToRecycleBin.Size = new System.Drawing.Size(285, 17);
            this.chkDriveCleanDeleteToRecycleBin.TabIndex = 8;
            this.chkDriveCleanDeleteToRecycleBin.Text = "Dateien in den Papierkorb verschieben (wenn möglich)";
            this.chkDriveCleanDeleteToRecycleBin.UseVisualStyleBackColor = true;
            // 
            // grpDriveCleanUserDefinedPatterns
            // 
            this.grpDriveCleanUserDefinedPatterns.Controls.Add(this.txtDriveCleanUserDefinedPatterns);
            this.grpDriveCleanUserDefinedPatterns.Controls.Add(this.lblDriveCleanUserDefinedPatternsMsg);
            this.grpDriveCleanUserDefinedPatterns.Location = new System.Drawing.Point(9, 51);
            this.grpDriveCleanUserDefinedPatterns.Name = "grpDriveCleanUserDefinedPatterns";
            this.grpDriveCleanUserDefinedPatterns.Size = new System.Drawing.Size(522, 138);
            this.grpDriveCleanUserDefinedPatterns.TabIndex = 9;
            this.grpDriveCleanUserDefinedPatterns.TabStop = false;
            this.grpDriveCleanUserDefinedPatterns.Text = "Benutzerdefinierte Patterns";
            // 
            // ilSettings
            // 
            this.ilSettings.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSettings.ImageStream")));
            this.ilSettings.TransparentColor = System.Drawing.Color.Transparent;
            this.ilSettings.Images.SetKeyName(0, "Settings.png");
            this.ilSettings.Images.SetKeyName(1, "SysClean.png");
            this.ilSettings.Images.SetKeyName(2, "DriveClean.png");
            this.ilSettings.Images.SetKeyName(3, "TrackClean.png");
            // 
            // formSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(567, 310);
            this.Controls.Add(this.tcSettings);
            this.Controls.Add(this.lblRestart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Einstellungen";
            this.Load += new System.EventHandler(this.formSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formSettings_KeyDown);
            this.grpCleanup.ResumeLayout(false);
            this.grpCleanup.PerformLayout();
            this.tcSettings.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabSysClean.ResumeLayout(false);
            this.tabSysClean.PerformLayout();
            this.tabDriveClean.ResumeLayout(false);
            this.tabDriveClean.PerformLayout();
            this.tabTrackClean.ResumeLayout(false);
            this.tabTrackClean.PerformLayout();
            this.grpDriveCleanUserDefinedPatterns.ResumeLayout(false);
            this.grpDriveCleanUserDefinedPatterns.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox chkShowCleanupWarning;
        private System.Windows.Forms.CheckBox chkShowResultGroups;
        private System.Windows.Forms.CheckBox chkShowSplashScreen;
        private System.Windows.Forms.CheckBox chkSysCleanDeleteToRecycleBin;
        private System.Windows.Forms.CheckBox chkDriveCleanSortPatterns;
        private System.Windows.Forms.GroupBox grpCleanup;
        private System.Windows.Forms.Label lblRestart;
        private System.Windows.Forms.CheckBox chkSysCleanRemoveEmptyFolders;
        private System.Windows.Forms.CheckBox chkTrackCleanDeleteToRecycleBin;
        private System.Windows.Forms.CheckBox chkTrackCleanRemoveEmptyFolders;
        private System.Windows.Forms.Label lblDriveCleanUserDefinedPatternsMsg;
        private System.Windows.Forms.TextBox txtDriveCleanUserDefinedPatterns;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabSysClean;
        private System.Windows.Forms.TabPage tabDriveClean;
        private System.Windows.Forms.TabPage tabTrackClean;
        private System.Windows.Forms.CheckBox chkDriveCleanDeleteToRecycleBin;
        private System.Windows.Forms.GroupBox grpDriveCleanUserDefinedPatterns;
        public System.Windows.Forms.TabControl tcSettings;
        private System.Windows.Forms.ImageList ilSettings;
    }
}
