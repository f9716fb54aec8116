namespace DrivePurge
{
    partial class formMain
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Bereinigt alle verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMain));
            this.tvSys = new System.Windows.Forms.TreeView();
            this.ilCleanup = new System.Windows.Forms.ImageList(this.components);
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tabSys = new System.Windows.Forms.TabPage();
            this.scSysClean = new System.Windows.Forms.SplitContainer();
            this.lvSys = new System.Windows.Forms.ListView();
            this.colSysCleanTask = new System.Windows.Forms.ColumnHeader();
            this.colSysCleanCategory = new System.Windows.Forms.ColumnHeader();
            this.colSysCleanRegistry = new System.Windows.Forms.ColumnHeader();
            this.colSysCleanFiles = new System.Windows.Forms.ColumnHeader();
            this.colSysCleanSize = new System.Windows.Forms.ColumnHeader();
            this.pmnuSys = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmnuSysCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuSysCleanSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuSysRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSysResultBottom = new System.Windows.Forms.Panel();
            this.lblSysResultRegistryValue = new System.Windows.Forms.Label();
            this.lblSysResultTotalValue = new System.Windows.Forms.Label();
            this.lblSysResultRegistry = new System.Windows.Forms.Label();
            this.lblSysResultCheckedValue = new System.Windows.Forms.Label();
            this.lblSysResultTotal = new System.Windows.Forms.Label();
            this.lblSysResultChecked = new System.Windows.Forms.Label();
            this.pnlSysBottom = new System.Windows.Forms.Panel();
            this.btnSysAnalyze = new System.Windows.Forms.Button();
            this.btnSysSelect = new System.Windows.Forms.Button();
            this.btnSysCleanup = new System.Windows.Forms.Button();
            this.tabDrive = new System.Windows.Forms.TabPage();
            this.scDriveClean = new System.Windows.Forms.SplitContainer();
            this.lvDrvLocations = new System.Windows.Forms.ListView();
            this.colDriveCleanPath = new System.Windows.Forms.ColumnHeader();
            this.pmnuLocations = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmnuLocationsAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuLocationsRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDriveCleanOptions = new System.Windows.Forms.Panel();
            this.grpDriveOptions = new System.Windows.Forms.GroupBox();
            this.chkDriveOptionIgnoreFolderHidden = new System.Windows.Forms.CheckBox();
            this.chkDriveOptionIgnoreFileSystem = new System.Windows.Forms.CheckBox();
            this.chkDriveOptionIgnoreFolderSystem = new System.Windows.Forms.CheckBox();
            this.chkDriveOptionIgnoreFileReadOnly = new System.Windows.Forms.CheckBox();
            this.chkDriveOptionIgnoreFileHidden = new System.Windows.Forms.CheckBox();
            this.lvDrivePatterns = new System.Windows.Forms.ListView();
            this.colDriveCleanPattern = new System.Windows.Forms.ColumnHeader();
            this.colDriveCleanTitle = new System.Windows.Forms.ColumnHeader();
            this.pmnuPatterns = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmnuPatternsSelCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuPatternsSelUncheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuPatternsCheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuPatternsCheckNone = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuPatternsCheckReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuPatternsCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDriveCleanTopSpace = new System.Windows.Forms.Panel();
            this.pnlDriveResultBottom = new System.Windows.Forms.Panel();
            this.lblDriveResultTotalValue = new System.Windows.Forms.Label();
            this.lblDriveResultCheckedValue = new System.Windows.Forms.Label();
            this.lblDriveResultTotal = new System.Windows.Forms.Label();
            this.lblDriveResultChecked = new System.Windows.Forms.Label();
            this.cmbDriveCategories = new System.Windows.Forms.ComboBox();
            this.pnlDriveBottom = new System.Windows.Forms.Panel();
            this.btnDriveAnalyze = new System.Windows.Forms.Button();
            this.btnDriveSelect = new System.Windows.Forms.Button();
            this.btnDriveCleanup = new System.Windows.Forms.Button();
            this.tabTrack = new System.Windows.Forms.TabPage();
            this.scTrackClean = new System.Windows.Forms.SplitContainer();
            this.tvTrack = new System.Windows.Forms.TreeView();
            this.lvTrack = new System.Windows.Forms.ListView();
            this.colTrackCleanTask = new System.Windows.Forms.ColumnHeader();
            this.colTrackCleanCategory = new System.Windows.Forms.ColumnHeader();
            this.colTrackCleanRegistry = new System.Windows.Forms.ColumnHeader();
            this.colTrackCleanFiles = new System.Windows.Forms.ColumnHeader();
            this.colTrackCleanSize = new System.Windows.Forms.ColumnHeader();
            this.pmnuTrack = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmnuTrackCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTrackCleanSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuTrackRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTrackResultBottom = new System.Windows.Forms.Panel();
            this.lblTrackResultRegistryValue = new System.Windows.Forms.Label();
            this.lblTrackResultTotalValue = new System.Windows.Forms.Label();
            this.lblTrackResultRegistry = new System.Windows.Forms.Label();
            this.lblTrackResultCheckedValue = new System.Windows.Forms.Label();
            this.lblTrackResultTotal = new System.Windows.Forms.Label();
            this.lblTrackResultChecked = new System.Windows.Forms.Label();
            this.pnlTrackBottom = new System.Windows.Forms.Panel();
            this.btnTrackAnalyze = new System.Windows.Forms.Button();
            this.btnTrackSelect = new System.Windows.Forms.Button();
            this.btnTrackCleanup = new System.Windows.Forms.Button();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.rtfReport = new System.Windows.Forms.RichTextBox();
            this.pmnuReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmnuReportCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuReportSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuReportSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ilMain = new System.Windows.Forms.ImageList(this.components);
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.btnProgressCancel = new System.Windows.Forms.Button();
            this.picProgress = new System.Windows.Forms.PictureBox();
            this.pnlProgressClean = new System.Windows.Forms.Panel();
            this.pbProgressCleanProgress = new System.Windows.Forms.ProgressBar();
            this.lblProgressCleanProgressValue = new System.Windows.Forms.Label();
            this.lblProgressCleanProgress = new System.Windows.Forms.Label();
            this.lblProgressCurrentProgressValue = new System.Windows.Forms.Label();
            this.lblProgressTitle = new System.Windows.Forms.Label();
            this.lblProgressCurrentItem = new System.Windows.Forms.Label();
            this.lblProgressCurrentJobValue = new System.Windows.Forms.Label();
            this.lblProgressCurrentItemValue = new System.Windows.Forms.Label();
            this.lblProgressCurrentJob = new System.Windows.Forms.Label();
            this.lblProgressCurrentProgress = new System.Windows.Forms.Label();
            this.pbProgressCurrent = new System.Windows.Forms.ProgressBar();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExtrasSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpWebsite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpEMail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDebug = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDebugMode = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.tcMain.SuspendLayout();
            this.tabSys.SuspendLayout();
            this.scSysClean.Panel1.SuspendLayout();
            this.scSysClean.Panel2.SuspendLayout();
            this.scSysClean.SuspendLayout();
            this.pmnuSys.SuspendLayout();
            this.pnlSysResultBottom.SuspendLayout();
            this.pnlSysBottom.SuspendLayout();
            this.tabDrive.SuspendLayout();
            this.scDriveClean.Panel1.SuspendLayout();
            this.scDriveClean.Panel2.SuspendLayout();
            this.scDriveClean.SuspendLayout();
            this.pmnuLocations.SuspendLayout();
            this.pnlDriveCleanOptions.SuspendLayout();
            this.grpDriveOptions.SuspendLayout();
            this.pmnuPatterns.SuspendLayout();
            this.pnlDriveResultBottom.SuspendLayout();
            this.pnlDriveBottom.SuspendLayout();
            this.tabTrack.SuspendLayout();
            this.scTrackClean.Panel1.SuspendLayout();
            this.scTrackClean.Panel2.SuspendLayout();
            this.scTrackClean.SuspendLayout();
            this.pmnuTrack.SuspendLayout();
            this.pnlTrackResultBottom.SuspendLayout();
            this.pnlTrackBottom.SuspendLayout();
            this.tabReport.SuspendLayout();
            this.pmnuReport.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.pnlProgressClean.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvSys
            // 
            this.tvSys.CheckBoxes = true;
            this.tvSys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSys.ImageIndex = 0;
            this.tvSys.ImageList = this.ilCleanup;
            this.tvSys.Indent = 19;
            this.tvSys.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(110)))), ((int)(((byte)(104)))));
            this.tvSys.Location = new System.Drawing.Point(0, 0);
            this.tvSys.Name = "tvSys";
            this.tvSys.SelectedImageIndex = 0;
            this.tvSys.ShowLines = false;
            this.tvSys.ShowNodeToolTips = true;
            this.tvSys.Size = new System.Drawing.Size(200, 445);
            this.tvSys.TabIndex = 4;
            this.tvSys.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvSys_AfterCheck);
            this.tvSys.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvSys_BeforeCollapse);
            this.tvSys.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvSys_MouseDown);
            // 
            // ilCleanup
            // 
            this.ilCleanup.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCleanup.ImageStream")));
            this.ilCleanup.TransparentColor = System.Drawing.Color.Transparent;
            this.ilCleanup.Images.SetKeyName(0, "Category.png");
            this.ilCleanup.Images.SetKeyName(1, "Task.png");
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tabSys);
            this.tcMain.Controls.Add(this.tabDrive);
            this.tcMain.Controls.Add(this.tabTrack);
            this.tcMain.Controls.Add(this.tabReport);
            this.tcMain.ImageList = this.ilMain;
            this.tcMain.Location = new System.Drawing.Point(6, 3);
            this.tcMain.Multiline = true;
            this.tcMain.Name = "tcMain";
            this.tcMain.Padding = new System.Drawing.Point(6, 5);
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(684, 482);
            this.tcMain.TabIndex = 7;
            // 
            // tabSys
            // 
            this.tabSys.Controls.Add(this.scSysClean);
            this.tabSys.ImageIndex = 0;
            this.tabSys.Location = new System.Drawing.Point(4, 27);
            this.tabSys.Name = "tabSys";
            this.tabSys.Padding = new System.Windows.Forms.Padding(3);
            this.tabSys.Size = new System.Drawing.Size(676, 451);
            this.tabSys.TabIndex = 0;
            this.tabSys.Text = "System bereinigen";
            this.tabSys.UseVisualStyleBackColor = true;
            // 
            // scSysClean
            // 
            this.scSysClean.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scSysClean.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scSysClean.Location = new System.Drawing.Point(3, 3);
            this.scSysClean.Name = "scSysClean";
            // 
            // scSysClean.Panel1
            // 
            this.scSysClean.Panel1.Controls.Add(this.tvSys);
            this.scSysClean.Panel1MinSize = 100;
            // 
            // scSysClean.Panel2
            // 
            this.scSysClean.Panel2.Controls.Add(this.lvSys);
            this.scSysClean.Panel2.Controls.Add(this.pnlSysResultBottom);
            this.scSysClean.Panel2.Controls.Add(this.pnlSysBottom);
            this.scSysClean.Panel2MinSize = 100;
            this.scSysClean.Size = new System.Drawing.Size(670, 445);
            this.scSysClean.SplitterDistance = 200;
            this.scSysClean.TabIndex = 0;
            // 
            // lvSys
            // 
            this.lvSys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSysCleanTask,
            this.colSysCleanCategory,
            this.colSysCleanRegistry,
            this.colSysCleanFiles,
            this.colSysCleanSize});
            this.lvSys.ContextMenuStrip = this.pmnuSys;
            this.lvSys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSys.FullRowSelect = true;
            this.lvSys.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSys.HideSelection = false;
            this.lvSys.Location = new System.Drawing.Point(0, 0);
            this.lvSys.Name = "lvSys";
            this.lvSys.ShowItemToolTips = true;
            this.lvSys.Size = new System.Drawing.Size(466, 361);
            this.lvSys.SmallImageList = this.ilCleanup;
            this.lvSys.TabIndex = 1;
            this.lvSys.UseCompatibleStateImageBehavior = false;
            this.lvSys.View = System.Windows.Forms.View.Details;
            this.lvSys.SelectedIndexChanged += new System.EventHandler(this.lvSys_SelectedIndexChanged);
            this.lvSys.DoubleClick += new System.EventHandler(this.pmnuSysCheck_Click);
            this.lvSys.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvSys_KeyPress);
            // 
            // colSysCleanTask
            // 
            this.colSysCleanTask.Text = "Aufgabe";
            this.colSysCleanTask.Width = 150;
            // 
            // colSysCleanCategory
            // 
            this.colSysCleanCategory.Text = "Kategorie";
            this.colSysCleanCategory.Width = 90;
            // 
            // colSysCleanRegistry
            // 
            this.colSysCleanRegistry.Text = "Registry";
            this.colSysCleanRegistry.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colSysCleanRegistry.Width = 55;
            // 
            // colSysCleanFiles
            // 
            this.colSysCleanFiles.Text = "Dateien";
            this.colSysCleanFiles.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colSysCleanFiles.Width = 100;
            // 
            // colSysCleanSize
            // 
            this.colSysCleanSize.Text = "Größe";
            this.colSysCleanSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colSysCleanSize.Width = 80;
            // 
            // pmnuSys
            // 
            this.pmnuSys.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmnuSysCheck,
            this.pmnuSysCleanSeparator1,
            this.pmnuSysRemove});
            this.pmnuSys.Name = "pmnuSysClean";
            this.pmnuSys.Size = new System.Drawing.Size(216, 54);
            this.pmnuSys.Opening += new System.ComponentModel.CancelEventHandler(this.pmnuSys_Opening);
            // 
            // pmnuSysCheck
            // 
            this.pmnuSysCheck.Image = global::DrivePurge.Properties.Resources.CheckRegFiles;
            this.pmnuSysCheck.Name = "pmnuSysCheck";
            this.pmnuSysCheck.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.pmnuSysCheck.Size = new System.Drawing.Size(215, 22);
            this.pmnuSysCheck.Text = "Auswahl ändern...";
            this.pmnuSysCheck.Click += new System.EventHandler(this.pmnuSysCheck_Click);
            // 
            // pmnuSysCleanSeparator1
            // 
            this.pmnuSysCleanSeparator1.Name = "pmnuSysCleanSeparator1";
            this.pmnuSysCleanSeparator1.Size = new System.Drawing.Size(212, 6);
            // 
            // pmnuSysRemove
            // 
            this.pmnuSysRemove.Image = global::DrivePurge.Properties.Resources.TaskRemove;
            this.pmnuSysRemove.Name = "pmnuSysRemove";
            this.pmnuSysRemove.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.pmnuSysRemove.Size = new System.Drawing.Size(215, 22);
            this.pmnuSysRemove.Text = "Eintrag entfernen";
            this.pmnuSysRemove.Click += new System.EventHandler(this.pmnuSysRemove_Click);
            // 
            // pnlSysResultBottom
            // 
            this.pnlSysResultBottom.Controls.Add(this.lblSysResultRegistryValue);
            this.pnlSysResultBottom.Controls.Add(this.lblSysResultTotalValue);
            this.pnlSysResultBottom.Controls.Add(this.lblSysResultRegistry);
            this.pnlSysResultBottom.Controls.Add(this.lblSysResultCheckedValue);
            this.pnlSysResultBottom.Controls.Add(this.lblSysResultTotal);
            this.pnlSysResultBottom.Controls.Add(this.lblSysResultChecked);
            this.pnlSysResultBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSysResultBottom.Location = new System.Drawing.Point(0, 361);
            this.pnlSysResultBottom.Name = "pnlSysResultBottom";
            this.pnlSysResultBottom.Size = new System.Drawing.Size(466, 51);
            this.pnlSysResultBottom.TabIndex = 2;
            // 
            // lblSysResultRegistryValue
            // 
            this.lblSysResultRegistryValue.AutoSize = true;
            this.lblSysResultRegistryValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSysResultRegistryValue.Location = new System.Drawing.Point(153, 33);
            this.lblSysResultRegistryValue.Name = "lblSysResultRegistryValue";
            this.lblSysResultRegistryValue.Size = new System.Drawing.Size(13, 13);
            this.lblSysResultRegistryValue.TabIndex = 4;
            this.lblSysResultRegistryValue.Text = "0";
            // 
            // lblSysResultTotalValue
            // 
            this.lblSysResultTotalValue.AutoSize = true;
            this.lblSysResultTotalValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSysResultTotalValue.Location = new System.Drawing.Point(153, 18);
            this.lblSysResultTotalValue.Name = "lblSysResultTotalValue";
            this.lblSysResultTotalValue.Size = new System.Drawing.Size(13, 13);
            this.lblSysResultTotalValue.TabIndex = 4;
            this.lblSysResultTotalValue.Text = "0";
            // 
            // lblSysResultRegistry
            // 
            this.lblSysResultRegistry.AutoSize = true;
            this.lblSysResultRegistry.Location = new System.Drawing.Point(0, 33);
            this.lblSysResultRegistry.Name = "lblSysResultRegistry";
            this.lblSysResultRegistry.Size = new System.Drawing.Size(131, 13);
            this.lblSysResultRegistry.TabIndex = 2;
            this.lblSysResultRegistry.Text = "Registrierungsdatenbank:";
            // 
            // lblSysResultCheckedValue
            // 
            this.lblSysResultCheckedValue.AutoSize = true;
            this.lblSysResultCheckedValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSysResultCheckedValue.Location = new System.Drawing.Point(153, 3);
            this.lblSysResultCheckedValue.Name = "lblSysResultCheckedValue";
            this.lblSysResultCheckedValue.Size = new System.Drawing.Size(13, 13);
            this.lblSysResultCheckedValue.TabIndex = 5;
            this.lblSysResultCheckedValue.Text = "0";
            // 
            // lblSysResultTotal
            // 
            this.lblSysResultTotal.AutoSize = true;
            this.lblSysResultTotal.Location = new System.Drawing.Point(0, 18);
            this.lblSysResultTotal.Name = "lblSysResultTotal";
            this.lblSysResultTotal.Size = new System.Drawing.Size(86, 13);
            this.lblSysResultTotal.TabIndex = 2;
            this.lblSysResultTotal.Text = "Dateien gesamt:";
            // 
            // lblSysResultChecked
            // 
            this.lblSysResultChecked.AutoSize = true;
            this.lblSysResultChecked.Location = new System.Drawing.Point(0, 3);
            this.lblSysResultChecked.Name = "lblSysResultChecked";
            this.lblSysResultChecked.Size = new System.Drawing.Size(113, 13);
            this.lblSysResultChecked.TabIndex = 3;
            this.lblSysResultChecked.Text = "Ausgewählte Dateien:";
            // 
            // pnlSysBottom
            // 
            this.pnlSysBottom.Controls.Add(this.btnSysAnalyze);
            this.pnlSysBottom.Controls.Add(this.btnSysSelect);
            this.pnlSysBottom.Controls.Add(this.btnSysCleanup);
            this.pnlSysBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSysBottom.Location = new System.Drawing.Point(0, 412);
            this.pnlSysBottom.MinimumSize = new System.Drawing.Size(457, 0);
            this.pnlSysBottom.Name = "pnlSysBottom";
            this.pnlSysBottom.Size = new System.Drawing.Size(466, 33);
            this.pnlSysBottom.TabIndex = 3;
            this.pnlSysBottom.Resize += new System.EventHandler(this.pnlSysBottom_Resize);
            // 
            // btnSysAnalyze
            // 
            this.btnSysAnalyze.Image = global::DrivePurge.Properties.Resources.Magnifier;
            this.btnSysAnalyze.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSysAnalyze.Location = new System.Drawing.Point(0, 6);
            this.btnSysAnalyze.Name = "btnSysAnalyze";
            this.btnSysAnalyze.Size = new System.Drawing.Size(150, 26);
            this.btnSysAnalyze.TabIndex = 5;
            this.btnSysAnalyze.Text = "Analysieren";
            this.btnSysAnalyze.UseVisualStyleBackColor = true;
            this.btnSysAnalyze.Click += new System.EventHandler(this.btnSysAnalyze_Click);
            // 
            // btnSysSelect
            // 
            this.btnSysSelect.Image = global::DrivePurge.Properties.Resources.CheckRegFiles;
            this.btnSysSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSysSelect.Location = new System.Drawing.Point(153, 6);
            this.btnSysSelect.Name = "btnSysSelect";
            this.btnSysSelect.Size = new System.Drawing.Size(150, 26);
            this.btnSysSelect.TabIndex = 6;
            this.btnSysSelect.Text = "Auswahl ändern...";
            this.btnSysSelect.UseVisualStyleBackColor = true;
            this.btnSysSelect.Click += new System.EventHandler(this.pmnuSysCheck_Click);
            // 
            // btnSysCleanup
            // 
            this.btnSysCleanup.Image = global::DrivePurge.Properties.Resources.Delete;
            this.btnSysCleanup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSysCleanup.Location = new System.Drawing.Point(306, 6);
            this.btnSysCleanup.Name = "btnSysCleanup";
            this.btnSysCleanup.Size = new System.Drawing.Size(150, 26);
            this.btnSysCleanup.TabIndex = 5;
            this.btnSysCleanup.Text = "Bereinigen";
            this.btnSysCleanup.UseVisualStyleBackColor = true;
            this.btnSysCleanup.Click += new System.EventHandler(this.btnSysCleanup_Click);
            // 
            // tabDrive
            // 
            this.tabDrive.Controls.Add(this.scDriveClean);
            this.tabDrive.ImageIndex = 1;
            this.tabDrive.Location = new System.Drawing.Point(4, 27);
            this.tabDrive.Name = "tabDrive";
            this.tabDrive.Padding = new System.Windows.Forms.Padding(3);
            this.tabDrive.Size = new System.Drawing.Size(676, 451);
            this.tabDrive.TabIndex = 2;
            this.tabDrive.Text = "Datenträger bereinigen";
            this.tabDrive.UseVisualStyleBackColor = true;
            // 
            // scDriveClean
            // 
            this.scDriveClean.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scDriveClean.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scDriveClean.Location = new System.Drawing.Point(3, 3);
            this.scDriveClean.Name = "scDriveClean";
            // 
            // scDriveClean.Panel1
            // 
            this.scDriveClean.Panel1.Controls.Add(this.lvDrvLocations);
            this.scDriveClean.Panel1.Controls.Add(this.pnlDriveCleanOptions);
            this.scDriveClean.Panel1MinSize = 100;
            // 
            // scDriveClean.Panel2
            // 
            this.scDriveClean.Panel2.Controls.Add(this.lvDrivePatterns);
            this.scDriveClean.Panel2.Controls.Add(this.pnlDriveCleanTopSpace);
            this.scDriveClean.Panel2.Controls.Add(this.pnlDriveResultBottom);
            this.scDriveClean.Panel2.Controls.Add(this.cmbDriveCategories);
            this.scDriveClean.Panel2.Controls.Add(this.pnlDriveBottom);
            this.scDriveClean.Panel2MinSize = 100;
            this.scDriveClean.Size = new System.Drawing.Size(670, 445);
            this.scDriveClean.SplitterDistance = 223;
            this.scDriveClean.TabIndex = 5;
            // 
            // lvDrvLocations
            // 
            this.lvDrvLocations.CheckBoxes = true;
            this.lvDrvLocations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDriveCleanPath});
            this.lvDrvLocations.ContextMenuStrip = this.pmnuLocations;
            this.lvDrvLocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDrvLocations.FullRowSelect = true;
            this.lvDrvLocations.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDrvLocations.HideSelection = false;
            this.lvDrvLocations.Location = new System.Drawing.Point(0, 0);
            this.lvDrvLocations.MultiSelect = false;
            this.lvDrvLocations.Name = "lvDrvLocations";
            this.lvDrvLocations.ShowItemToolTips = true;
            this.lvDrvLocations.Size = new System.Drawing.Size(223, 330);
            this.lvDrvLocations.SmallImageList = this.ilCleanup;
            this.lvDrvLocations.TabIndex = 2;
            this.lvDrvLocations.UseCompatibleStateImageBehavior = false;
            this.lvDrvLocations.View = System.Windows.Forms.View.Details;
            this.lvDrvLocations.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvDriveLocations_ItemChecked);
            // 
            // colDriveCleanPath
            // 
            this.colDriveCleanPath.Text = "Laufwerk / Ordner";
            this.colDriveCleanPath.Width = 200;
            // 
            // pmnuLocations
            // 
            this.pmnuLocations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmnuLocationsAdd,
            this.pmnuLocationsRemove});
            this.pmnuLocations.Name = "pmnuLocations";
            this.pmnuLocations.Size = new System.Drawing.Size(241, 48);
            this.pmnuLocations.Opening += new System.ComponentModel.CancelEventHandler(this.pmnuLocations_Opening);
            // 
            // pmnuLocationsAdd
            // 
            this.pmnuLocationsAdd.Image = global::DrivePurge.Properties.Resources.FolderAdd;
            this.pmnuLocationsAdd.Name = "pmnuLocationsAdd";
            this.pmnuLocationsAdd.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.pmnuLocationsAdd.Size = new System.Drawing.Size(240, 22);
            this.pmnuLocationsAdd.Text = "Neuen Ordner hinzufügen";
            this.pmnuLocationsAdd.Click += new System.EventHandler(this.pmnuLocationsAdd_Click);
            // 
            // pmnuLocationsRemove
            // 
            this.pmnuLocationsRemove.Image = global::DrivePurge.Properties.Resources.FolderRemove;
            this.pmnuLocationsRemove.Name = "pmnuLocationsRemove";
            this.pmnuLocationsRemove.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.pmnuLocationsRemove.Size = new System.Drawing.Size(240, 22);
            this.pmnuLocationsRemove.Text = "Ordner entfernen";
            this.pmnuLocationsRemove.Click += new System.EventHandler(this.pmnuLocationsRemove_Click);
            // 
            // pnlDriveCleanOptions
            // 
            this.pnlDriveCleanOptions.Controls.Add(this.grpDriveOptions);
            this.pnlDriveCleanOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDriveCleanOptions.Location = new System.Drawing.Point(0, 330);
            this.pnlDriveCleanOptions.Name = "pnlDriveCleanOptions";
            this.pnlDriveCleanOptions.Size = new System.Drawing.Size(223, 115);
            this.pnlDriveCleanOptions.TabIndex = 3;
            // 
            // grpDriveOptions
            // 
            this.grpDriveOptions.Controls.Add(this.chkDriveOptionIgnoreFolderHidden);
            this.grpDriveOptions.Controls.Add(this.chkDriveOptionIgnoreFileSystem);
            this.grpDriveOptions.Controls.Add(this.chkDriveOptionIgnoreFolderSystem);
            this.grpDriveOptions.Controls.Add(this.chkDriveOptionIgnoreFileReadOnly);
            this.grpDriveOptions.Controls.Add(this.chkDriveOptionIgnoreFileHidden);
            this.grpDriveOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpDriveOptions.Location = new System.Drawing.Point(0, 3);
            this.grpDriveOptions.Name = "grpDriveOptions";
            this.grpDriveOptions.Size = new System.Drawing.Size(223, 112);
            this.grpDriveOptions.TabIndex = 1;
            this.grpDriveOptions.TabStop = false;
            this.grpDriveOptions.Text = "Suchoptionen";
            // 
            // chkDriveOptionIgnoreFolderHidden
            // 
            this.chkDriveOptionIgnoreFolderHidden.AutoSize = true;
            this.chkDriveOptionIgnoreFolderHidden.Location = new System.Drawing.Point(9, 54);
            this.chkDriveOptionIgnoreFolderHidden.Name = "chkDriveOptionIgnoreFolderHidden";
            this.chkDriveOptionIgnoreFolderHidden.Size = new System.Drawing.Size(165, 17);
            this.chkDriveOptionIgnoreFolderHidden.TabIndex = 0;
            this.chkDriveOptionIgnoreFolderHidden.Text = "Versteckte Ordner ignorieren";
            this.chkDriveOptionIgnoreFolderHidden.UseVisualStyleBackColor = true;
            // 
            // chkDriveOptionIgnoreFileSystem
            // 
            this.chkDriveOptionIgnoreFileSystem.AutoSize = true;
            this.chkDriveOptionIgnoreFileSystem.Location = new System.Drawing.Point(9, 36);
            this.chkDriveOptionIgnoreFileSystem.Name = "chkDriveOptionIgnoreFileSystem";
            this.chkDriveOptionIgnoreFileSystem.Size = new System.Drawing.Size(153, 17);
            this.chkDriveOptionIgnoreFileSystem.TabIndex = 0;
            this.chkDriveOptionIgnoreFileSystem.Text = "System-Dateien ignorieren";
            this.chkDriveOptionIgnoreFileSystem.UseVisualStyleBackColor = true;
            // 
            // chkDriveOptionIgnoreFolderSystem
            // 
            this.chkDriveOptionIgnoreFolderSystem.AutoSize = true;
            this.chkDriveOptionIgnoreFolderSystem.Location = new System.Drawing.Point(9, 18);
            this.chkDriveOptionIgnoreFolderSystem.Name = "chkDriveOptionIgnoreFolderSystem";
            this.chkDriveOptionIgnoreFolderSystem.Size = new System.Drawing.Size(150, 17);
            this.chkDriveOptionIgnoreFolderSystem.TabIndex = 0;
            this.chkDriveOptionIgnoreFolderSystem.Text = "System-Ordner ignorieren";
            this.chkDriveOptionIgnoreFolderSystem.UseVisualStyleBackColor = true;
            // 
            // chkDriveOptionIgnoreFileReadOnly
            // 
            this.chkDriveOptionIgnoreFileReadOnly.AutoSize = true;
            this.chkDriveOptionIgnoreFileReadOnly.Location = new System.Drawing.Point(9, 90);
            this.chkDriveOptionIgnoreFileReadOnly.Name = "chkDriveOptionIgnoreFileReadOnly";
            this.chkDriveOptionIgnoreFileReadOnly.Size = new System.Drawing.Size(205, 17);
            this.chkDriveOptionIgnoreFileReadOnly.TabIndex = 0;
            this.chkDriveOptionIgnoreFileReadOnly.Text = "Schreibgeschützte Dateien ignorieren";
            this.chkDriveOptionIgnoreFileReadOnly.UseVisualStyleBackColor = true;
            // 
            // chkDriveOptionIgnoreFileHidden
            // 
            this.chkDriveOptionIgnoreFileHidden.AutoSize = true;
            this.chkDriveOptionIgnoreFileHidden.Location = new System.Drawing.Point(9, 72);
            this.chkDriveOptionIgnoreFileHidden.Name = "chkDriveOptionIgnoreFileHidden";
            this.chkDriveOptionIgnoreFileHidden.Size = new System.Drawing.Size(168, 17);
            this.chkDriveOptionIgnoreFileHidden.TabIndex = 0;
            this.chkDriveOptionIgnoreFileHidden.Text = "Versteckte Dateien ignorieren";
            this.chkDriveOptionIgnoreFileHidden.UseVisualStyleBackColor = true;
            // 
            // lvDrivePatterns
            // 
            this.lvDrivePatterns.CheckBoxes = true;
            this.lvDrivePatterns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDriveCleanPattern,
            this.colDriveCleanTitle});
            this.lvDrivePatterns.ContextMenuStrip = this.pmnuPatterns;
            this.lvDrivePatterns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDrivePatterns.FullRowSelect = true;
            this.lvDrivePatterns.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDrivePatterns.Location = new System.Drawing.Point(0, 24);
            this.lvDrivePatterns.Name = "lvDrivePatterns";
            this.lvDrivePatterns.ShowItemToolTips = true;
            this.lvDrivePatterns.Size = new System.Drawing.Size(443, 352);
            this.lvDrivePatterns.SmallImageList = this.ilCleanup;
            this.lvDrivePatterns.TabIndex = 0;
            this.lvDrivePatterns.UseCompatibleStateImageBehavior = false;
            this.lvDrivePatterns.View = System.Windows.Forms.View.Details;
            this.lvDrivePatterns.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvDrivePatterns_ItemChecked);
            this.lvDrivePatterns.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvDrivePatterns_MouseUp);
            this.lvDrivePatterns.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvDrivePatterns_MouseDown);
            // 
            // colDriveCleanPattern
            // 
            this.colDriveCleanPattern.Text = "Pattern";
            this.colDriveCleanPattern.Width = 100;
            // 
            // colDriveCleanTitle
            // 
            this.colDriveCleanTitle.Text = "Dateityp";
            this.colDriveCleanTitle.Width = 200;
            // 
            // pmnuPatterns
            // 
            this.pmnuPatterns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmnuPatternsSelCheck,
            this.pmnuPatternsSelUncheck,
            this.toolStripMenuItem4,
            this.pmnuPatternsCheckAll,
            this.pmnuPatternsCheckNone,
            this.pmnuPatternsCheckReverse,
            this.toolStripMenuItem7,
            this.pmnuPatternsCheck});
            this.pmnuPatterns.Name = "pmnuPatterns";
            this.pmnuPatterns.Size = new System.Drawing.Size(218, 148);
            this.pmnuPatterns.Opening += new System.ComponentModel.CancelEventHandler(this.pmnuPatterns_Opening);
            // 
            // pmnuPatternsSelCheck
            // 
            this.pmnuPatternsSelCheck.Image = global::DrivePurge.Properties.Resources.BoxChecked;
            this.pmnuPatternsSelCheck.Name = "pmnuPatternsSelCheck";
            this.pmnuPatternsSelCheck.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.pmnuPatternsSelCheck.Size = new System.Drawing.Size(217, 22);
            this.pmnuPatternsSelCheck.Text = "Auswählen";
            this.pmnuPatternsSelCheck.Click += new System.EventHandler(this.pmnuPatternsSelCheck_Click);
            // 
            // pmnuPatternsSelUncheck
            // 
            this.pmnuPatternsSelUncheck.Image = global::DrivePurge.Properties.Resources.BoxUnChecked;
            this.pmnuPatternsSelUncheck.Name = "pmnuPatternsSelUncheck";
            this.pmnuPatternsSelUncheck.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U;
            this.pmnuPatternsSelUncheck.Size = new System.Drawing.Size(217, 22);
            this.pmnuPatternsSelUncheck.Text = "Abwählen";
            this.pmnuPatternsSelUncheck.Click += new System.EventHandler(this.pmnuPatternsSelUncheck_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(214, 6);
            // 
            // pmnuPatternsCheckAll
            // 
            this.pmnuPatternsCheckAll.Image = global::DrivePurge.Properties.Resources.BoxesChecked;
            this.pmnuPatternsCheckAll.Name = "pmnuPatternsCheckAll";
            this.pmnuPatternsCheckAll.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            this.pmnuPatternsCheckAll.Size = new System.Drawing.Size(217, 22);
            this.pmnuPatternsCheckAll.Text = "Alle auswählen";
            this.pmnuPatternsCheckAll.Click += new System.EventHandler(this.pmnuPatternsCheckAll_Click);
            // 
            // pmnuPatternsCheckNone
            // 
            this.pmnuPatternsCheckNone.Image = global::DrivePurge.Properties.Resources.BoxesUnChecked;
            this.pmnuPatternsCheckNone.Name = "pmnuPatternsCheckNone";
            this.pmnuPatternsCheckNone.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.pmnuPatternsCheckNone.Size = new System.Drawing.Size(217, 22);
            this.pmnuPatternsCheckNone.Text = "Alle abwählen";
            this.pmnuPatternsCheckNone.Click += new System.EventHandler(this.pmnuPatternsCheckNone_Click);
            // 
            // pmnuPatternsCheckReverse
            // 
            this.pmnuPatternsCheckReverse.Image = global::DrivePurge.Properties.Resources.BoxesCheckReverse;
            this.pmnuPatternsCheckReverse.Name = "pmnuPatternsCheckReverse";
            this.pmnuPatternsCheckReverse.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R;
            this.pmnuPatternsCheckReverse.Size = new System.Drawing.Size(217, 22);
            this.pmnuPatternsCheckReverse.Text = "Auswahl umkehren";
            this.pmnuPatternsCheckReverse.Click += new System.EventHandler(this.pmnuPatternsCheckReverse_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(214, 6);
            // 
            // pmnuPatternsCheck
            // 
            this.pmnuPatternsCheck.Image = ((System.Drawing.Image)(resources.GetObject("pmnuPatternsCheck.Image")));
            this.pmnuPatternsCheck.Name = "pmnuPatternsCheck";
            this.pmnuPatternsCheck.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.pmnuPatternsCheck.Size = new System.Drawing.Size(217, 22);
            this.pmnuPatternsCheck.Text = "Auswahl ändern...";
            this.pmnuPatternsCheck.Click += new System.EventHandler(this.pmnuPatternsCheck_Click);
            // 
            // pnlDriveCleanTopSpace
            // 
            this.pnlDriveCleanTopSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDriveCleanTopSpace.Location = new System.Drawing.Point(0, 21);
            this.pnlDriveCleanTopSpace.Name = "pnlDriveCleanTopSpace";
            this.pnlDriveCleanTopSpace.Size = new System.Drawing.Size(443, 3);
            this.pnlDriveCleanTopSpace.TabIndex = 5;
            // 
            // pnlDriveResultBottom
            // 
            this.pnlDriveResultBottom.Controls.Add(this.lblDriveResultTotalValue);
            this.pnlDriveResultBottom.Controls.Add(this.lblDriveResultCheckedValue);
            this.pnlDriveResultBottom.Controls.Add(this.lblDriveResultTotal);
            this.pnlDriveResultBottom.Controls.Add(this.lblDriveResultChecked);
            this.pnlDriveResultBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDriveResultBottom.Location = new System.Drawing.Point(0, 376);
            this.pnlDriveResultBottom.Name = "pnlDriveResultBottom";
            this.pnlDriveResultBottom.Size = new System.Drawing.Size(443, 36);
            this.pnlDriveResultBottom.TabIndex = 3;
            // 
            // lblDriveResultTotalValue
            // 
            this.lblDriveResultTotalValue.AutoSize = true;
            this.lblDriveResultTotalValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDriveResultTotalValue.Location = new System.Drawing.Point(153, 18);
            this.lblDriveResultTotalValue.Name = "lblDriveResultTotalValue";
            this.lblDriveResultTotalValue.Size = new System.Drawing.Size(13, 13);
            this.lblDriveResultTotalValue.TabIndex = 4;
            this.lblDriveResultTotalValue.Text = "0";
            // 
            // lblDriveResultCheckedValue
            // 
            this.lblDriveResultCheckedValue.AutoSize = true;
            this.lblDriveResultCheckedValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDriveResultCheckedValue.Location = new System.Drawing.Point(153, 3);
            this.lblDriveResultCheckedValue.Name = "lblDriveResultCheckedValue";
            this.lblDriveResultCheckedValue.Size = new System.Drawing.Size(13, 13);
            this.lblDriveResultCheckedValue.TabIndex = 5;
            this.lblDriveResultCheckedValue.Text = "0";
            // 
            // lblDriveResultTotal
            // 
            this.lblDriveResultTotal.AutoSize = true;
            this.lblDriveResultTotal.Location = new System.Drawing.Point(0, 18);
            this.lblDriveResultTotal.Name = "lblDriveResultTotal";
            this.lblDriveResultTotal.Size = new System.Drawing.Size(86, 13);
            this.lblDriveResultTotal.TabIndex = 2;
            this.lblDriveResultTotal.Text = "Dateien gesamt:";
            // 
            // lblDriveResultChecked
            // 
            this.lblDriveResultChecked.AutoSize = true;
            this.lblDriveResultChecked.Location = new System.Drawing.Point(0, 3);
            this.lblDriveResultChecked.Name = "lblDriveResultChecked";
            this.lblDriveResultChecked.Size = new System.Drawing.Size(113, 13);
            this.lblDriveResultChecked.TabIndex = 3;
            this.lblDriveResultChecked.Text = "Ausgewählte Dateien:";
            // 
            // cmbDriveCategories
            // 
            this.cmbDriveCategories.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbDriveCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDriveCategories.FormattingEnabled = true;
            this.cmbDriveCategories.Location = new System.Drawing.Point(0, 0);
            this.cmbDriveCategories.MaxDropDownItems = 20;
            this.cmbDriveCategories.Name = "cmbDriveCategories";
            this.cmbDriveCategories.Size = new System.Drawing.Size(443, 21);
            this.cmbDriveCategories.TabIndex = 1;
            this.cmbDriveCategories.SelectedIndexChanged += new System.EventHandler(this.cmbDriveCategories_SelectedIndexChanged);
            // 
            // pnlDriveBottom
            // 
            this.pnlDriveBottom.Controls.Add(this.btnDriveAnalyze);
            this.pnlDriveBottom.Controls.Add(this.btnDriveSelect);
            this.pnlDriveBottom.Controls.Add(this.btnDriveCleanup);
            this.pnlDriveBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDriveBottom.Location = new System.Drawing.Point(0, 412);
            this.pnlDriveBottom.MinimumSize = new System.Drawing.Size(457, 0);
            this.pnlDriveBottom.Name = "pnlDriveBottom";
            this.pnlDriveBottom.Size = new System.Drawing.Size(457, 33);
            this.pnlDriveBottom.TabIndex = 4;
            this.pnlDriveBottom.Resize += new System.EventHandler(this.pnlDriveBottom_Resize);
            // 
            // btnDriveAnalyze
            // 
            this.btnDriveAnalyze.Image = global::DrivePurge.Properties.Resources.Magnifier;
            this.btnDriveAnalyze.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDriveAnalyze.Location = new System.Drawing.Point(0, 6);
            this.btnDriveAnalyze.Name = "btnDriveAnalyze";
            this.btnDriveAnalyze.Size = new System.Drawing.Size(150, 26);
            this.btnDriveAnalyze.TabIndex = 5;
            this.btnDriveAnalyze.Text = "Analysieren";
            this.btnDriveAnalyze.UseVisualStyleBackColor = true;
            this.btnDriveAnalyze.Click += new System.EventHandler(this.btnDriveAnalyze_Click);
            // 
            // btnDriveSelect
            // 
            this.btnDriveSelect.Image = global::DrivePurge.Properties.Resources.CheckRegFiles;
            this.btnDriveSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDriveSelect.Location = new System.Drawing.Point(144, 6);
            this.btnDriveSelect.Name = "btnDriveSelect";
            this.btnDriveSelect.Size = new System.Drawing.Size(150, 26);
            this.btnDriveSelect.TabIndex = 5;
            this.btnDriveSelect.Text = "Auswahl ändern...";
            this.btnDriveSelect.UseVisualStyleBackColor = true;
            this.btnDriveSelect.Click += new System.EventHandler(this.pmnuPatternsCheck_Click);
            // 
            // btnDriveCleanup
            // 
            this.btnDriveCleanup.Image = global::DrivePurge.Properties.Resources.Delete;
            this.btnDriveCleanup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDriveCleanup.Location = new System.Drawing.Point(291, 6);
            this.btnDriveCleanup.Name = "btnDriveCleanup";
            this.btnDriveCleanup.Size = new System.Drawing.Size(150, 26);
            this.btnDriveCleanup.TabIndex = 5;
            this.btnDriveCleanup.Text = "Bereinigen";
            this.btnDriveCleanup.UseVisualStyleBackColor = true;
            this.btnDriveCleanup.Click += new System.EventHandler(this.btnDriveCleanup_Click);
            // 
            // tabTrack
            // 
            this.tabTrack.Controls.Add(this.scTrackClean);
            this.tabTrack.ImageIndex = 2;
            this.tabTrack.Location = new System.Drawing.Point(4, 27);
            this.tabTrack.Name = "tabTrack";
            this.tabTrack.Padding = new System.Windows.Forms.Padding(3);
            this.tabTrack.Size = new System.Drawing.Size(676, 451);
            this.tabTrack.TabIndex = 4;
            this.tabTrack.Text = "Benutzerspuren löschen";
            this.tabTrack.UseVisualStyleBackColor = true;
            // 
            // scTrackClean
            // 
            this.scTrackClean.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTrackClean.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scTrackClean.Location = new System.Drawing.Point(3, 3);
            this.scTrackClean.Name = "scTrackClean";
            // 
            // scTrackClean.Panel1
            // 
            this.scTrackClean.Panel1.Controls.Add(this.tvTrack);
            this.scTrackClean.Panel1MinSize = 100;
            // 
            // scTrackClean.Panel2
            // 
            this.scTrackClean.Panel2.Controls.Add(this.lvTrack);
            this.scTrackClean.Panel2.Controls.Add(this.pnlTrackResultBottom);
            this.scTrackClean.Panel2.Controls.Add(this.pnlTrackBottom);
            this.scTrackClean.Panel2MinSize = 100;
            this.scTrackClean.Size = new System.Drawing.Size(670, 445);
            this.scTrackClean.SplitterDistance = 200;
            this.scTrackClean.TabIndex = 2;
            // 
            // tvTrack
            // 
            this.tvTrack.CheckBoxes = true;
            this.tvTrack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvTrack.ImageIndex = 0;
            this.tvTrack.ImageList = this.ilCleanup;
            this.tvTrack.Indent = 19;
            this.tvTrack.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(110)))), ((int)(((byte)(104)))));
            this.tvTrack.Location = new System.Drawing.Point(0, 0);
            this.tvTrack.Name = "tvTrack";
            this.tvTrack.SelectedImageIndex = 0;
            this.tvTrack.ShowLines = false;
            this.tvTrack.ShowNodeToolTips = true;
            this.tvTrack.Size = new System.Drawing.Size(200, 445);
            this.tvTrack.TabIndex = 4;
            this.tvTrack.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvTrack_AfterCheck);
            this.tvTrack.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvTrack_BeforeCollapse);
            this.tvTrack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvTrack_MouseDown);
            // 
            // lvTrack
            // 
            this.lvTrack.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTrackCleanTask,
            this.colTrackCleanCategory,
            this.colTrackCleanRegistry,
            this.colTrackCleanFiles,
            this.colTrackCleanSize});
            this.lvTrack.ContextMenuStrip = this.pmnuTrack;
            this.lvTrack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTrack.FullRowSelect = true;
            this.lvTrack.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvTrack.HideSelection = false;
            this.lvTrack.Location = new System.Drawing.Point(0, 0);
            this.lvTrack.Name = "lvTrack";
            this.lvTrack.ShowItemToolTips = true;
            this.lvTrack.Size = new System.Drawing.Size(466, 361);
            this.lvTrack.SmallImageList = this.ilCleanup;
            this.lvTrack.TabIndex = 1;
            this.lvTrack.UseCompatibleStateImageBehavior = false;
            this.lvTrack.View = System.Windows.Forms.View.Details;
            this.lvTrack.SelectedIndexChanged += new System.EventHandler(this.lvTrack_SelectedIndexChanged);
            this.lvTrack.DoubleClick += new System.EventHandler(this.pmnuTrackCheck_Click);
            this.lvTrack.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvTrack_KeyPress);
            // 
            // colTrackCleanTask
            // 
            this.colTrackCleanTask.Text = "Aufgabe";
            this.colTrackCleanTask.Width = 150;
            // 
            // colTrackCleanCategory
            // 
            this.colTrackCleanCategory.Text = "Kategorie";
            this.colTrackCleanCategory.Width = 90;
            // 
            // colTrackCleanRegistry
            // 
            this.colTrackCleanRegistry.Text = "Registry";
            this.colTrackCleanRegistry.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colTrackCleanRegistry.Width = 55;
            // 
            // colTrackCleanFiles
            // 
            this.colTrackCleanFiles.Text = "Dateien";
            this.colTrackCleanFiles.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colTrackCleanFiles.Width = 100;
            // 
            // colTrackCleanSize
            // 
            this.colTrackCleanSize.Text = "Größe";
            this.colTrackCleanSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colTrackCleanSize.Width = 80;
            // 
            // pmnuTrack
            // 
            this.pmnuTrack.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmnuTrackCheck,
            this.pmnuTrackCleanSeparator1,
            this.pmnuTrackRemove});
            this.pmnuTrack.Name = "pmnuSysClean";
            this.pmnuTrack.Size = new System.Drawing.Size(216, 54);
            this.pmnuTrack.Opening += new System.ComponentModel.CancelEventHandler(this.pmnuTrack_Opening);
            // 
            // pmnuTrackCheck
            // 
            this.pmnuTrackCheck.Image = ((System.Drawing.Image)(resources.GetObject("pmnuTrackCheck.Image")));
            this.pmnuTrackCheck.Name = "pmnuTrackCheck";
            this.pmnuTrackCheck.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.pmnuTrackCheck.Size = new System.Drawing.Size(215, 22);
            this.pmnuTrackCheck.Text = "Auswahl ändern...";
            this.pmnuTrackCheck.Click += new System.EventHandler(this.pmnuTrackCheck_Click);
            // 
            // pmnuTrackCleanSeparator1
            // 
            this.pmnuTrackCleanSeparator1.Name = "pmnuTrackCleanSeparator1";
            this.pmnuTrackCleanSeparator1.Size = new System.Drawing.Size(212, 6);
            // 
            // pmnuTrackRemove
            // 
            this.pmnuTrackRemove.Image = global::DrivePurge.Properties.Resources.TaskRemove;
            this.pmnuTrackRemove.Name = "pmnuTrackRemove";
            this.pmnuTrackRemove.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.pmnuTrackRemove.Size = new System.Drawing.Size(215, 22);
            this.pmnuTrackRemove.Text = "Eintrag entfernen";
            this.pmnuTrackRemove.Click += new System.EventHandler(this.pmnuTrackRemove_Click);
            // 
            // pnlTrackResultBottom
            // 
            this.pnlTrackResultBottom.Controls.Add(this.lblTrackResultRegistryValue);
            this.pnlTrackResultBottom.Controls.Add(this.lblTrackResultTotalValue);
            this.pnlTrackResultBottom.Controls.Add(this.lblTrackResultRegistry);
            this.pnlTrackResultBottom.Controls.Add(this.lblTrackResultCheckedValue);
            this.pnlTrackResultBottom.Controls.Add(this.lblTrackResultTotal);
            this.pnlTrackResultBottom.Controls.Add(this.lblTrackResultChecked);
            this.pnlTrackResultBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTrackResultBottom.Location = new System.Drawing.Point(0, 361);
            this.pnlTrackResultBottom.Name = "pnlTrackResultBottom";
            this.pnlTrackResultBottom.Size = new System.Drawing.Size(466, 51);
            this.pnlTrackResultBottom.TabIndex = 2;
            // 
            // lblTrackResultRegistryValue
            // 
            this.lblTrackResultRegistryValue.AutoSize = true;
            this.lblTrackResultRegistryValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackResultRegistryValue.Location = new System.Drawing.Point(153, 33);
            this.lblTrackResultRegistryValue.Name = "lblTrackResultRegistryValue";
            this.lblTrackResultRegistryValue.Size = new System.Drawing.Size(13, 13);
            this.lblTrackResultRegistryValue.TabIndex = 4;
            this.lblTrackResultRegistryValue.Text = "0";
            // 
            // lblTrackResultTotalValue
            // 
            this.lblTrackResultTotalValue.AutoSize = true;
            this.lblTrackResultTotalValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackResultTotalValue.Location = new System.Drawing.Point(153, 18);
            this.lblTrackResultTotalValue.Name = "lblTrackResultTotalValue";
            this.lblTrackResultTotalValue.Size = new System.Drawing.Size(13, 13);
            this.lblTrackResultTotalValue.TabIndex = 4;
            this.lblTrackResultTotalValue.Text = "0";
            // 
            // lblTrackResultRegistry
            // 
            this.lblTrackResultRegistry.AutoSize = true;
            this.lblTrackResultRegistry.Location = new System.Drawing.Point(0, 33);
            this.lblTrackResultRegistry.Name = "lblTrackResultRegistry";
            this.lblTrackResultRegistry.Size = new System.Drawing.Size(131, 13);
            this.lblTrackResultRegistry.TabIndex = 2;
            this.lblTrackResultRegistry.Text = "Registrierungsdatenbank:";
            // 
            // lblTrackResultCheckedValue
            // 
            this.lblTrackResultCheckedValue.AutoSize = true;
            this.lblTrackResultCheckedValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackResultCheckedValue.Location = new System.Drawing.Point(153, 3);
            this.lblTrackResultCheckedValue.Name = "lblTrackResultCheckedValue";
            this.lblTrackResultCheckedValue.Size = new System.Drawing.Size(13, 13);
            this.lblTrackResultCheckedValue.TabIndex = 5;
            this.lblTrackResultCheckedValue.Text = "0";
            // 
            // lblTrackResultTotal
            // 
            this.lblTrackResultTotal.AutoSize = true;
            this.lblTrackResultTotal.Location = new System.Drawing.Point(0, 18);
            this.lblTrackResultTotal.Name = "lblTrackResultTotal";
            this.lblTrackResultTotal.Size = new System.Drawing.Size(86, 13);
            this.lblTrackResultTotal.TabIndex = 2;
            this.lblTrackResultTotal.Text = "Dateien gesamt:";
            // 
            // lblTrackResultChecked
            // 
            this.lblTrackResultChecked.AutoSize = true;
            this.lblTrackResultChecked.Location = new System.Drawing.Point(0, 3);
            this.lblTrackResultChecked.Name = "lblTrackResultChecked";
            this.lblTrackResultChecked.Size = new System.Drawing.Size(113, 13);
            this.lblTrackResultChecked.TabIndex = 3;
            this.lblTrackResultChecked.Text = "Ausgewählte Dateien:";
            // 
            // pnlTrackBottom
            // 
            this.pnlTrackBottom.Controls.Add(this.btnTrackAnalyze);
            this.pnlTrackBottom.Controls.Add(this.btnTrackSelect);
            this.pnlTrackBottom.Controls.Add(this.btnTrackCleanup);
            this.pnlTrackBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTrackBottom.Location = new System.Drawing.Point(0, 412);
            this.pnlTrackBottom.MinimumSize = new System.Drawing.Size(457, 0);
            this.pnlTrackBottom.Name = "pnlTrackBottom";
            this.pnlTrackBottom.Size = new System.Drawing.Size(466, 33);
            this.pnlTrackBottom.TabIndex = 3;
            this.pnlTrackBottom.Resize += new System.EventHandler(this.pnlTrackBottom_Resize);
            // 
            // btnTrackAnalyze
            // 
            this.btnTrackAnalyze.Image = global::DrivePurge.Properties.Resources.Magnifier;
            this.btnTrackAnalyze.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTrackAnalyze.Location = new System.Drawing.Point(0, 6);
            this.btnTrackAnalyze.Name = "btnTrackAnalyze";
            this.btnTrackAnalyze.Size = new System.Drawing.Size(150, 26);
            this.btnTrackAnalyze.TabIndex = 5;
            this.btnTrackAnalyze.Text = "Analysieren";
            this.btnTrackAnalyze.UseVisualStyleBackColor = true;
            this.btnTrackAnalyze.Click += new System.EventHandler(this.btnTrackAnalyze_Click);
            // 
            // btnTrackSelect
            // 
            this.btnTrackSelect.Image = global::DrivePurge.Properties.Resources.CheckRegFiles;
            this.btnTrackSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTrackSelect.Location = new System.Drawing.Point(153, 6);
            this.btnTrackSelect.Name = "btnTrackSelect";
            this.btnTrackSelect.Size = new System.Drawing.Size(150, 26);
            this.btnTrackSelect.TabIndex = 6;
            this.btnTrackSelect.Text = "Auswahl ändern...";
            this.btnTrackSelect.UseVisualStyleBackColor = true;
            this.btnTrackSelect.Click += new System.EventHandler(this.pmnuTrackCheck_Click);
            // 
            // btnTrackCleanup
            // 
            this.btnTrackCleanup.Image = global::DrivePurge.Properties.Resources.Delete;
            this.btnTrackCleanup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTrackCleanup.Location = new System.Drawing.Point(306, 6);
            this.btnTrackCleanup.Name = "btnTrackCleanup";
            this.btnTrackCleanup.Size = new System.Drawing.Size(150, 26);
            this.btnTrackCleanup.TabIndex = 5;
            this.btnTrackCleanup.Text = "Löschen";
            this.btnTrackCleanup.UseVisualStyleBackColor = true;
            this.btnTrackCleanup.Click += new System.EventHandler(this.btnTrackCleanup_Click);
            // 
            // tabReport
            // 
            this.tabReport.Controls.Add(this.rtfReport);
            this.tabReport.ImageIndex = 3;
            this.tabReport.Location = new System.Drawing.Point(4, 27);
            this.tabReport.Name = "tabReport";
            this.tabReport.Padding = new System.Windows.Forms.Padding(3);
            this.tabReport.Size = new System.Drawing.Size(676, 451);
            this.tabReport.TabIndex = 1;
            this.tabReport.Text = "Protokoll";
            this.tabReport.UseVisualStyleBackColor = true;
            // 
            // rtfReport
            // 
            this.rtfReport.BackColor = System.Drawing.Color.White;
            this.rtfReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfReport.ContextMenuStrip = this.pmnuReport;
            this.rtfReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfReport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtfReport.ForeColor = System.Drawing.Color.Black;
            this.rtfReport.HideSelection = false;
            this.rtfReport.Location = new System.Drawing.Point(3, 3);
            this.rtfReport.Name = "rtfReport";
            this.rtfReport.ReadOnly = true;
            this.rtfReport.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.rtfReport.Size = new System.Drawing.Size(670, 445);
            this.rtfReport.TabIndex = 0;
            this.rtfReport.Text = "";
            // 
            // pmnuReport
            // 
            this.pmnuReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmnuReportCopy,
            this.toolStripMenuItem1,
            this.pmnuReportSaveAs,
            this.toolStripMenuItem2,
            this.pmnuReportSelectAll});
            this.pmnuReport.Name = "pmnuReport";
            this.pmnuReport.Size = new System.Drawing.Size(215, 82);
            // 
            // pmnuReportCopy
            // 
            this.pmnuReportCopy.Image = global::DrivePurge.Properties.Resources.Copy;
            this.pmnuReportCopy.Name = "pmnuReportCopy";
            this.pmnuReportCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.pmnuReportCopy.Size = new System.Drawing.Size(214, 22);
            this.pmnuReportCopy.Text = "Kopieren";
            this.pmnuReportCopy.Click += new System.EventHandler(this.pmnuReportCopy_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(211, 6);
            // 
            // pmnuReportSaveAs
            // 
            this.pmnuReportSaveAs.Image = global::DrivePurge.Properties.Resources.Save;
            this.pmnuReportSaveAs.Name = "pmnuReportSaveAs";
            this.pmnuReportSaveAs.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.pmnuReportSaveAs.Size = new System.Drawing.Size(214, 22);
            this.pmnuReportSaveAs.Text = "Speichern unter...";
            this.pmnuReportSaveAs.Click += new System.EventHandler(this.pmnuReportSaveAs_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(211, 6);
            // 
            // pmnuReportSelectAll
            // 
            this.pmnuReportSelectAll.Image = global::DrivePurge.Properties.Resources.SelectAll;
            this.pmnuReportSelectAll.Name = "pmnuReportSelectAll";
            this.pmnuReportSelectAll.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            this.pmnuReportSelectAll.Size = new System.Drawing.Size(214, 22);
            this.pmnuReportSelectAll.Text = "Alles markieren";
            this.pmnuReportSelectAll.Click += new System.EventHandler(this.pmnuReportSelectAll_Click);
            // 
            // ilMain
            // 
            this.ilMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMain.ImageStream")));
            this.ilMain.TransparentColor = System.Drawing.Color.Transparent;
            this.ilMain.Images.SetKeyName(0, "SysClean.png");
            this.ilMain.Images.SetKeyName(1, "DriveClean.png");
            this.ilMain.Images.SetKeyName(2, "TrackClean.png");
            this.ilMain.Images.SetKeyName(3, "Report.png");
            this.ilMain.Images.SetKeyName(4, "Category.png");
            this.ilMain.Images.SetKeyName(5, "Task.png");
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.btnProgressCancel);
            this.pnlProgress.Controls.Add(this.picProgress);
            this.pnlProgress.Controls.Add(this.pnlProgressClean);
            this.pnlProgress.Controls.Add(this.lblProgressCurrentProgressValue);
            this.pnlProgress.Controls.Add(this.lblProgressTitle);
            this.pnlProgress.Controls.Add(this.lblProgressCurrentItem);
            this.pnlProgress.Controls.Add(this.lblProgressCurrentJobValue);
            this.pnlProgress.Controls.Add(this.lblProgressCurrentItemValue);
            this.pnlProgress.Controls.Add(this.lblProgressCurrentJob);
            this.pnlProgress.Controls.Add(this.lblProgressCurrentProgress);
            this.pnlProgress.Controls.Add(this.pbProgressCurrent);
            this.pnlProgress.Location = new System.Drawing.Point(696, 3);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(207, 252);
            this.pnlProgress.TabIndex = 1;
            this.pnlProgress.Resize += new System.EventHandler(this.pnlProgress_Resize);
            // 
            // btnProgressCancel
            // 
            this.btnProgressCancel.Image = global::DrivePurge.Properties.Resources.Cancel;
            this.btnProgressCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProgressCancel.Location = new System.Drawing.Point(6, 222);
            this.btnProgressCancel.Name = "btnProgressCancel";
            this.btnProgressCancel.Size = new System.Drawing.Size(156, 26);
            this.btnProgressCancel.TabIndex = 5;
            this.btnProgressCancel.Text = "Abbrechen";
            this.btnProgressCancel.UseVisualStyleBackColor = true;
            this.btnProgressCancel.Click += new System.EventHandler(this.btnProgressCancel_Click);
            // 
            // picProgress
            // 
            this.picProgress.Enabled = false;
            this.picProgress.Image = global::DrivePurge.Properties.Resources.Spin32;
            this.picProgress.ImageLocation = "";
            this.picProgress.Location = new System.Drawing.Point(0, 6);
            this.picProgress.Name = "picProgress";
            this.picProgress.Size = new System.Drawing.Size(32, 32);
            this.picProgress.TabIndex = 3;
            this.picProgress.TabStop = false;
            // 
            // pnlProgressClean
            // 
            this.pnlProgressClean.Controls.Add(this.pbProgressCleanProgress);
            this.pnlProgressClean.Controls.Add(this.lblProgressCleanProgressValue);
            this.pnlProgressClean.Controls.Add(this.lblProgressCleanProgress);
            this.pnlProgressClean.Location = new System.Drawing.Point(0, 174);
            this.pnlProgressClean.Name = "pnlProgressClean";
            this.pnlProgressClean.Size = new System.Drawing.Size(204, 42);
            this.pnlProgressClean.TabIndex = 2;
            this.pnlProgressClean.Resize += new System.EventHandler(this.pnlProgressClean_Resize);
            // 
            // pbProgressCleanProgress
            // 
            this.pbProgressCleanProgress.Location = new System.Drawing.Point(3, 21);
            this.pbProgressCleanProgress.Name = "pbProgressCleanProgress";
            this.pbProgressCleanProgress.Size = new System.Drawing.Size(174, 18);
            this.pbProgressCleanProgress.TabIndex = 0;
            // 
            // lblProgressCleanProgressValue
            // 
            this.lblProgressCleanProgressValue.AutoSize = true;
            this.lblProgressCleanProgressValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressCleanProgressValue.Location = new System.Drawing.Point(132, 0);
            this.lblProgressCleanProgressValue.Name = "lblProgressCleanProgressValue";
            this.lblProgressCleanProgressValue.Size = new System.Drawing.Size(48, 13);
            this.lblProgressCleanProgressValue.TabIndex = 1;
            this.lblProgressCleanProgressValue.Text = "0 von 0";
            // 
            // lblProgressCleanProgress
            // 
            this.lblProgressCleanProgress.AutoSize = true;
            this.lblProgressCleanProgress.Location = new System.Drawing.Point(0, 0);
            this.lblProgressCleanProgress.Name = "lblProgressCleanProgress";
            this.lblProgressCleanProgress.Size = new System.Drawing.Size(61, 13);
            this.lblProgressCleanProgress.TabIndex = 1;
            this.lblProgressCleanProgress.Text = "Fortschritt:";
            // 
            // lblProgressCurrentProgressValue
            // 
            this.lblProgressCurrentProgressValue.AutoSize = true;
            this.lblProgressCurrentProgressValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressCurrentProgressValue.Location = new System.Drawing.Point(132, 78);
            this.lblProgressCurrentProgressValue.Name = "lblProgressCurrentProgressValue";
            this.lblProgressCurrentProgressValue.Size = new System.Drawing.Size(48, 13);
            this.lblProgressCurrentProgressValue.TabIndex = 1;
            this.lblProgressCurrentProgressValue.Text = "0 von 0";
            // 
            // lblProgressTitle
            // 
            this.lblProgressTitle.AutoSize = true;
            this.lblProgressTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblProgressTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProgressTitle.Location = new System.Drawing.Point(36, 12);
            this.lblProgressTitle.Name = "lblProgressTitle";
            this.lblProgressTitle.Size = new System.Drawing.Size(24, 19);
            this.lblProgressTitle.TabIndex = 1;
            this.lblProgressTitle.Text = "...";
            // 
            // lblProgressCurrentItem
            // 
            this.lblProgressCurrentItem.AutoSize = true;
            this.lblProgressCurrentItem.Location = new System.Drawing.Point(0, 138);
            this.lblProgressCurrentItem.Name = "lblProgressCurrentItem";
            this.lblProgressCurrentItem.Size = new System.Drawing.Size(123, 13);
            this.lblProgressCurrentItem.TabIndex = 1;
            this.lblProgressCurrentItem.Text = "Durchsuche Verzeichnis:";
            // 
            // lblProgressCurrentJobValue
            // 
            this.lblProgressCurrentJobValue.AutoSize = true;
            this.lblProgressCurrentJobValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressCurrentJobValue.Location = new System.Drawing.Point(132, 57);
            this.lblProgressCurrentJobValue.Name = "lblProgressCurrentJobValue";
            this.lblProgressCurrentJobValue.Size = new System.Drawing.Size(22, 13);
            this.lblProgressCurrentJobValue.TabIndex = 1;
            this.lblProgressCurrentJobValue.Text = "---";
            // 
            // lblProgressCurrentItemValue
            // 
            this.lblProgressCurrentItemValue.AutoSize = true;
            this.lblProgressCurrentItemValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblProgressCurrentItemValue.Location = new System.Drawing.Point(0, 153);
            this.lblProgressCurrentItemValue.Name = "lblProgressCurrentItemValue";
            this.lblProgressCurrentItemValue.Size = new System.Drawing.Size(19, 13);
            this.lblProgressCurrentItemValue.TabIndex = 1;
            this.lblProgressCurrentItemValue.Text = "...";
            // 
            // lblProgressCurrentJob
            // 
            this.lblProgressCurrentJob.AutoSize = true;
            this.lblProgressCurrentJob.Location = new System.Drawing.Point(0, 57);
            this.lblProgressCurrentJob.Name = "lblProgressCurrentJob";
            this.lblProgressCurrentJob.Size = new System.Drawing.Size(93, 13);
            this.lblProgressCurrentJob.TabIndex = 1;
            this.lblProgressCurrentJob.Text = "Aktuelle Aufgabe:";
            // 
            // lblProgressCurrentProgress
            // 
            this.lblProgressCurrentProgress.AutoSize = true;
            this.lblProgressCurrentProgress.Location = new System.Drawing.Point(0, 78);
            this.lblProgressCurrentProgress.Name = "lblProgressCurrentProgress";
            this.lblProgressCurrentProgress.Size = new System.Drawing.Size(61, 13);
            this.lblProgressCurrentProgress.TabIndex = 1;
            this.lblProgressCurrentProgress.Text = "Fortschritt:";
            // 
            // pbProgressCurrent
            // 
            this.pbProgressCurrent.Location = new System.Drawing.Point(3, 99);
            this.pbProgressCurrent.Name = "pbProgressCurrent";
            this.pbProgressCurrent.Size = new System.Drawing.Size(174, 18);
            this.pbProgressCurrent.TabIndex = 0;
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuExtras,
            this.mnuHelp,
            this.mnuDebug});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(947, 24);
            this.mnuMain.TabIndex = 9;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(44, 20);
            this.mnuFile.Text = "Datei";
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Image = global::DrivePurge.Properties.Resources.Exit;
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.mnuFileExit.Size = new System.Drawing.Size(167, 22);
            this.mnuFileExit.Text = "Beenden";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuExtras
            // 
            this.mnuExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLanguage,
            this.toolStripMenuItem6,
            this.mnuExtrasSettings});
            this.mnuExtras.Name = "mnuExtras";
            this.mnuExtras.Size = new System.Drawing.Size(50, 20);
            this.mnuExtras.Text = "Extras";
            // 
            // mnuLanguage
            // 
            this.mnuLanguage.Image = global::DrivePurge.Properties.Resources.Languages;
            this.mnuLanguage.Name = "mnuLanguage";
            this.mnuLanguage.Size = new System.Drawing.Size(277, 22);
            this.mnuLanguage.Text = "Sprache / Language";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(274, 6);
            // 
            // mnuExtrasSettings
            // 
            this.mnuExtrasSettings.Image = global::DrivePurge.Properties.Resources.Settings;
            this.mnuExtrasSettings.Name = "mnuExtrasSettings";
            this.mnuExtrasSettings.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.P)));
            this.mnuExtrasSettings.Size = new System.Drawing.Size(277, 22);
            this.mnuExtrasSettings.Text = "Einstellungen...";
            this.mnuExtrasSettings.Click += new System.EventHandler(this.mnuExtrasSettings_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpHelp,
            this.toolStripMenuItem5,
            this.mnuHelpWebsite,
            this.mnuHelpEMail,
            this.mnuHelpSupport,
            this.toolStripMenuItem3,
            this.mnuHelpAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(40, 20);
            this.mnuHelp.Text = "Hilfe";
            // 
            // mnuHelpHelp
            // 
            this.mnuHelpHelp.Image = global::DrivePurge.Properties.Resources.Help;
            this.mnuHelpHelp.Name = "mnuHelpHelp";
            this.mnuHelpHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuHelpHelp.Size = new System.Drawing.Size(232, 22);
            this.mnuHelpHelp.Text = "Hilfe";
            this.mnuHelpHelp.Click += new System.EventHandler(this.mnuHelpHelp_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(229, 6);
            // 
            // mnuHelpWebsite
            // 
            this.mnuHelpWebsite.Image = global::DrivePurge.Properties.Resources.Homepage;
            this.mnuHelpWebsite.Name = "mnuHelpWebsite";
            this.mnuHelpWebsite.Size = new System.Drawing.Size(232, 22);
            this.mnuHelpWebsite.Text = "Produktseite im Web besuchen";
            this.mnuHelpWebsite.Click += new System.EventHandler(this.mnuHelpWebsite_Click);
            // 
            // mnuHelpEMail
            // 
            this.mnuHelpEMail.Image = global::DrivePurge.Properties.Resources.EMail;
            this.mnuHelpEMail.Name = "mnuHelpEMail";
            this.mnuHelpEMail.Size = new System.Drawing.Size(232, 22);
            this.mnuHelpEMail.Text = "E-Mail an den Autor senden";
            this.mnuHelpEMail.Click += new System.EventHandler(this.mnuHelpEMail_Click);
            // 
            // mnuHelpSupport
            // 
            this.mnuHelpSupport.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.mnuHelpSupport.Image = global::DrivePurge.Properties.Resources.Support;
            this.mnuHelpSupport.Name = "mnuHelpSupport";
            this.mnuHelpSupport.Size = new System.Drawing.Size(232, 22);
            this.mnuHelpSupport.Text = "DrivePurge unterstützen";
            this.mnuHelpSupport.Click += new System.EventHandler(this.mnuHelpSupport_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(229, 6);
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Image = global::DrivePurge.Properties.Resources.About;
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Size = new System.Drawing.Size(232, 22);
            this.mnuHelpAbout.Text = "Über DrivePurge";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // mnuDebug
            // 
            this.mnuDebug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDebugMode});
            this.mnuDebug.Name = "mnuDebug";
            this.mnuDebug.Size = new System.Drawing.Size(50, 20);
            this.mnuDebug.Text = "Debug";
            // 
            // mnuDebugMode
            // 
            this.mnuDebugMode.Name = "mnuDebugMode";
            this.mnuDebugMode.Size = new System.Drawing.Size(145, 22);
            this.mnuDebugMode.Text = "Debug Mode";
            this.mnuDebugMode.Click += new System.EventHandler(this.mnuDebugMode_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.tcMain);
            this.pnlMain.Controls.Add(this.pnlProgress);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 24);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.pnlMain.Size = new System.Drawing.Size(947, 491);
            this.pnlMain.TabIndex = 10;
            // 
            // formMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(947, 515);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.mnuMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.Name = "formMain";
            this.Text = "DrivePurge";
            this.Load += new System.EventHandler(this.formMain_Load);
            this.SizeChanged += new System.EventHandler(this.formMain_SizeChanged);
            this.Shown += new System.EventHandler(this.formMain_Shown);
            this.Move += new System.EventHandler(this.formMain_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formMain_FormClosing);
            this.Resize += new System.EventHandler(this.formMain_Resize);
            this.tcMain.ResumeLayout(false);
            this.tabSys.ResumeLayout(false);
            this.scSysClean.Panel1.ResumeLayout(false);
            this.scSysClean.Panel2.ResumeLayout(false);
            this.scSysClean.ResumeLayout(false);
            this.pmnuSys.ResumeLayout(false);
            this.pnlSysResultBottom.ResumeLayout(false);
            this.pnlSysResultBottom.PerformLayout();
            this.pnlSysBottom.ResumeLayout(false);
            this.tabDrive.ResumeLayout(false);
            this.scDriveClean.Panel1.ResumeLayout(false);
            this.scDriveClean.Panel2.ResumeLayout(false);
            this.scDriveClean.ResumeLayout(false);
            this.pmnuLocations.ResumeLayout(false);
            this.pnlDriveCleanOptions.ResumeLayout(false);
            this.grpDriveOptions.ResumeLayout(false);
            this.grpDriveOptions.PerformLayout();
            this.pmnuPatterns.ResumeLayout(false);
            this.pnlDriveResultBottom.ResumeLayout(false);
            this.pnlDriveResultBottom.PerformLayout();
            this.pnlDriveBottom.ResumeLayout(false);
            this.tabTrack.ResumeLayout(false);
            this.scTrackClean.Panel1.ResumeLayout(false);
            this.scTrackClean.Panel2.ResumeLayout(false);
            this.scTrackClean.ResumeLayout(false);
            this.pmnuTrack.ResumeLayout(false);
            this.pnlTrackResultBottom.ResumeLayout(false);
            this.pnlTrackResultBottom.PerformLayout();
            this.pnlTrackBottom.ResumeLayout(false);
            this.tabReport.ResumeLayout(false);
            this.pmnuReport.ResumeLayout(false);
            this.pnlProgress.ResumeLayout(false);
            this.pnlProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.pnlProgressClean.ResumeLayout(false);
            this.pnlProgressClean.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
