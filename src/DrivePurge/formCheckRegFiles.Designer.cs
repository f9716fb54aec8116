namespace DrivePurge
{
    partial class formCheckRegFiles
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formCheckRegFiles));
            this.lvFiles = new System.Windows.Forms.ListView();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.colFileSize = new System.Windows.Forms.ColumnHeader();
            this.pmnuFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmnuFilesSelCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuFilesSelUncheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuFilesCheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuFilesCheckNone = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuFilesCheckReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuFilesOpenProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuFilesOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.ilCheckRegFiles = new System.Windows.Forms.ImageList(this.components);
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabRegistry = new System.Windows.Forms.TabPage();
            this.lvRegistry = new System.Windows.Forms.ListView();
            this.colRegKey = new System.Windows.Forms.ColumnHeader();
            this.colRegValue = new System.Windows.Forms.ColumnHeader();
            this.pmnuRegistry = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmnuRegistrySelCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRegistrySelUncheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuRegistryCheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRegistryCheckNone = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRegistryCheckReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuRegistryOpenRegEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tbRegistry = new System.Windows.Forms.ToolStrip();
            this.tbRegistrySelCheck = new System.Windows.Forms.ToolStripButton();
            this.tbRegistrySelUncheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbRegistryCheckAll = new System.Windows.Forms.ToolStripButton();
            this.tbRegistryCheckNone = new System.Windows.Forms.ToolStripButton();
            this.tbRegistryCheckReverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbRegistryOpenRegEdit = new System.Windows.Forms.ToolStripButton();
            this.tabFiles = new System.Windows.Forms.TabPage();
            this.tbFiles = new System.Windows.Forms.ToolStrip();
            this.tbFilesSelCheck = new System.Windows.Forms.ToolStripButton();
            this.tbFilesSelUncheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbFilesCheckAll = new System.Windows.Forms.ToolStripButton();
            this.tbFilesCheckNone = new System.Windows.Forms.ToolStripButton();
            this.tbFilesCheckReverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbFilesOpenProperties = new System.Windows.Forms.ToolStripButton();
            this.tbFilesOpenFolder = new System.Windows.Forms.ToolStripButton();
            this.ilCheckTabs = new System.Windows.Forms.ImageList(this.components);
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuFilesSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuFilesSelectionCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuFilesSelectionSaveToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuRegistrySelection = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRegistrySelectionCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuRegistrySelectionSaveToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.pmnuFiles.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabRegistry.SuspendLayout();
            this.pmnuRegistry.SuspendLayout();
            this.tbRegistry.SuspendLayout();
            this.tabFiles.SuspendLayout();
            this.tbFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvFiles
            // 
            this.lvFiles.CheckBoxes = true;
            this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFileName,
            this.colFileSize});
            this.lvFiles.ContextMenuStrip = this.pmnuFiles;
            this.lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFiles.HideSelection = false;
            this.lvFiles.Location = new System.Drawing.Point(3, 28);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.OwnerDraw = true;
            this.lvFiles.ShowItemToolTips = true;
            this.lvFiles.Size = new System.Drawing.Size(692, 355);
            this.lvFiles.SmallImageList = this.ilCheckRegFiles;
            this.lvFiles.TabIndex = 0;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            this.lvFiles.VirtualMode = true;
            this.lvFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvFiles_MouseDoubleClick);
            this.lvFiles.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvFiles_DrawColumnHeader);
            this.lvFiles.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvFiles_MouseClick);
            this.lvFiles.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvFiles_DrawItem);
            this.lvFiles.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.lvFiles_VirtualItemsSelectionRangeChanged);
            this.lvFiles.SelectedIndexChanged += new System.EventHandler(this.lvFiles_SelectedIndexChanged);
            this.lvFiles.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvFiles_RetrieveVirtualItem);
            this.lvFiles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvFiles_KeyPress);
            // 
            // colFileName
            // 
            this.colFileName.Text = "Dateiname";
            this.colFileName.Width = 200;
            // 
            // colFileSize
            // 
            this.colFileSize.Text = "Größe";
            this.colFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colFileSize.Width = 90;
            // 
            // pmnuFiles
            // 
            this.pmnuFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmnuFilesSelCheck,
            this.pmnuFilesSelUncheck,
            this.toolStripMenuItem1,
            this.pmnuFilesCheckAll,
            this.pmnuFilesCheckNone,
            this.pmnuFilesCheckReverse,
            this.toolStripMenuItem2,
            this.pmnuFilesOpenProperties,
            this.pmnuFilesOpenFolder,
            this.toolStripMenuItem4,
            this.pmnuFilesSelection});
            this.pmnuFiles.Name = "pmnuFiles";
            this.pmnuFiles.Size = new System.Drawing.Size(220, 198);
            this.pmnuFiles.Opening += new System.ComponentModel.CancelEventHandler(this.pmnuFiles_Opening);
            // 
            // pmnuFilesSelCheck
            // 
            this.pmnuFilesSelCheck.Image = global::DrivePurge.Properties.Resources.BoxChecked;
            this.pmnuFilesSelCheck.Name = "pmnuFilesSelCheck";
            this.pmnuFilesSelCheck.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.pmnuFilesSelCheck.Size = new System.Drawing.Size(219, 22);
            this.pmnuFilesSelCheck.Text = "Auswählen";
            this.pmnuFilesSelCheck.Click += new System.EventHandler(this.pmnuFilesSelCheck_Click);
            // 
            // pmnuFilesSelUncheck
            // 
            this.pmnuFilesSelUncheck.Image = global::DrivePurge.Properties.Resources.BoxUnChecked;
            this.pmnuFilesSelUncheck.Name = "pmnuFilesSelUncheck";
            this.pmnuFilesSelUncheck.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.pmnuFilesSelUncheck.Size = new System.Drawing.Size(219, 22);
            this.pmnuFilesSelUncheck.Text = "Abwählen";
            this.pmnuFilesSelUncheck.Click += new System.EventHandler(this.pmnuFilesSelUncheck_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(216, 6);
            // 
            // pmnuFilesCheckAll
            // 
            this.pmnuFilesCheckAll.Image = global::DrivePurge.Properties.Resources.BoxesChecked;
            this.pmnuFilesCheckAll.Name = "pmnuFilesCheckAll";
            this.pmnuFilesCheckAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.pmnuFilesCheckAll.Size = new System.Drawing.Size(219, 22);
            this.pmnuFilesCheckAll.Text = "Alle auswählen";
            this.pmnuFilesCheckAll.Click += new System.EventHandler(this.pmnuFilesCheckAll_Click);
            // 
            // pmnuFilesCheckNone
            // 
            this.pmnuFilesCheckNone.Image = global::DrivePurge.Properties.Resources.BoxesUnChecked;
            this.pmnuFilesCheckNone.Name = "pmnuFilesCheckNone";
            this.pmnuFilesCheckNone.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.pmnuFilesCheckNone.Size = new System.Drawing.Size(219, 22);
            this.pmnuFilesCheckNone.Text = "Alle abwählen";
            this.pmnuFilesCheckNone.Click += new System.EventHandler(this.pmnuFilesCheckNone_Click);
            // 
            // pmnuFilesCheckReverse
            // 
            this.pmnuFilesCheckReverse.Image = global::DrivePurge.Properties.Resources.BoxesCheckReverse;
            this.pmnuFilesCheckReverse.Name = "pmnuFilesCheckReverse";
            this.pmnuFilesCheckReverse.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.pmnuFilesCheckReverse.Size = new System.Drawing.Size(219, 22);
            this.pmnuFilesCheckReverse.Text = "Auswahl umkehren";
            this.pmnuFilesCheckReverse.Click += new System.EventHandler(this.pmnuFilesCheckReverse_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(216, 6);
            // 
            // pmnuFilesOpenProperties
            // 
            this.pmnuFilesOpenProperties.Image = global::DrivePurge.Properties.Resources.FileProperties;
            this.pmnuFilesOpenProperties.Name = "pmnuFilesOpenProperties";
            this.pmnuFilesOpenProperties.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.pmnuFilesOpenProperties.Size = new System.Drawing.Size(219, 22);
            this.pmnuFilesOpenProperties.Text = "Dateieigenschaften";
            this.pmnuFilesOpenProperties.Click += new System.EventHandler(this.pmnuFilesOpenProperties_Click);
            // 
            // pmnuFilesOpenFolder
            // 
            this.pmnuFilesOpenFolder.Image = global::DrivePurge.Properties.Resources.FolderSearch;
            this.pmnuFilesOpenFolder.Name = "pmnuFilesOpenFolder";
            this.pmnuFilesOpenFolder.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.pmnuFilesOpenFolder.Size = new System.Drawing.Size(219, 22);
            this.pmnuFilesOpenFolder.Text = "Ordner öffnen";
            this.pmnuFilesOpenFolder.Click += new System.EventHandler(this.pmnuFilesOpenFolder_Click);
            // 
            // ilCheckRegFiles
            // 
            this.ilCheckRegFiles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCheckRegFiles.ImageStream")));
            this.ilCheckRegFiles.TransparentColor = System.Drawing.Color.Transparent;
            this.ilCheckRegFiles.Images.SetKeyName(0, "File.ico");
            this.ilCheckRegFiles.Images.SetKeyName(1, "Folder.ico");
            this.ilCheckRegFiles.Images.SetKeyName(2, "Value.ico");
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(6, 423);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(706, 31);
            this.pnlBottom.TabIndex = 1;
            this.pnlBottom.Resize += new System.EventHandler(this.pnlBottom_Resize);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::DrivePurge.Properties.Resources.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(576, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 26);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::DrivePurge.Properties.Resources.Accept;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(453, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(120, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabRegistry);
            this.tabMain.Controls.Add(this.tabFiles);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.ImageList = this.ilCheckTabs;
            this.tabMain.Location = new System.Drawing.Point(6, 6);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Drawing.Point(6, 5);
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(706, 417);
            this.tabMain.TabIndex = 3;
            // 
            // tabRegistry
            // 
            this.tabRegistry.Controls.Add(this.lvRegistry);
            this.tabRegistry.Controls.Add(this.tbRegistry);
            this.tabRegistry.ImageIndex = 0;
            this.tabRegistry.Location = new System.Drawing.Point(4, 27);
            this.tabRegistry.Name = "tabRegistry";
            this.tabRegistry.Padding = new System.Windows.Forms.Padding(3);
            this.tabRegistry.Size = new System.Drawing.Size(698, 386);
            this.tabRegistry.TabIndex = 1;
            this.tabRegistry.Text = "Registrierungseinträge";
            this.tabRegistry.UseVisualStyleBackColor = true;
            // 
            // lvRegistry
            // 
            this.lvRegistry.CheckBoxes = true;
            this.lvRegistry.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRegKey,
            this.colRegValue});
            this.lvRegistry.ContextMenuStrip = this.pmnuRegistry;
            this.lvRegistry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRegistry.FullRowSelect = true;
            this.lvRegistry.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvRegistry.HideSelection = false;
            this.lvRegistry.Location = new System.Drawing.Point(3, 28);
            this.lvRegistry.Name = "lvRegistry";
            this.lvRegistry.OwnerDraw = true;
            this.lvRegistry.ShowItemToolTips = true;
            this.lvRegistry.Size = new System.Drawing.Size(692, 355);
            this.lvRegistry.SmallImageList = this.ilCheckRegFiles;
            this.lvRegistry.TabIndex = 1;
            this.lvRegistry.UseCompatibleStateImageBehavior = false;
            this.lvRegistry.View = System.Windows.Forms.View.Details;
            this.lvRegistry.VirtualMode = true;
            this.lvRegistry.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvRegistry_MouseDoubleClick);
            this.lvRegistry.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvRegistry_DrawColumnHeader);
            this.lvRegistry.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvRegistry_MouseClick);
            this.lvRegistry.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvRegistry_DrawItem);
            this.lvRegistry.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.lvRegistry_VirtualItemsSelectionRangeChanged);
            this.lvRegistry.SelectedIndexChanged += new System.EventHandler(this.lvRegistry_SelectedIndexChanged);
            this.lvRegistry.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvRegistry_RetrieveVirtualItem);
            this.lvRegistry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvRegistry_KeyPress);
            // 
            // colRegKey
            // 
            this.colRegKey.Text = "Schlüssel";
            this.colRegKey.Width = 200;
            // 
            // colRegValue
            // 
            this.colRegValue.Text = "Wert";
            this.colRegValue.Width = 175;
            // 
            // pmnuRegistry
            // 
            this.pmnuRegistry.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmnuRegistrySelCheck,
            this.pmnuRegistrySelUncheck,
            this.toolStripSeparator5,
            this.pmnuRegistryCheckAll,
            this.pmnuRegistryCheckNone,
            this.pmnuRegistryCheckReverse,
            this.toolStripMenuItem3,
            this.pmnuRegistryOpenRegEdit,
            this.toolStripSeparator6,
            this.pmnuRegistrySelection});
            this.pmnuRegistry.Name = "pmnuFiles";
            this.pmnuRegistry.Size = new System.Drawing.Size(218, 176);
            this.pmnuRegistry.Opening += new System.ComponentModel.CancelEventHandler(this.pmnuRegistry_Opening);
            // 
            // pmnuRegistrySelCheck
            // 
            this.pmnuRegistrySelCheck.Image = global::DrivePurge.Properties.Resources.BoxChecked;
            this.pmnuRegistrySelCheck.Name = "pmnuRegistrySelCheck";
            this.pmnuRegistrySelCheck.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.pmnuRegistrySelCheck.Size = new System.Drawing.Size(217, 22);
            this.pmnuRegistrySelCheck.Text = "Auswählen";
            this.pmnuRegistrySelCheck.Click += new System.EventHandler(this.pmnuRegistrySelCheck_Click);
            // 
            // pmnuRegistrySelUncheck
            // 
            this.pmnuRegistrySelUncheck.Image = global::DrivePurge.Properties.Resources.BoxUnChecked;
            this.pmnuRegistrySelUncheck.Name = "pmnuRegistrySelUncheck";
            this.pmnuRegistrySelUncheck.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.pmnuRegistrySelUncheck.Size = new System.Drawing.Size(217, 22);
            this.pmnuRegistrySelUncheck.Text = "Abwählen";
            this.pmnuRegistrySelUncheck.Click += new System.EventHandler(this.pmnuRegistrySelUncheck_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(214, 6);
            // 
            // pmnuRegistryCheckAll
            // 
            this.pmnuRegistryCheckAll.Image = global::DrivePurge.Properties.Resources.BoxesChecked;
            this.pmnuRegistryCheckAll.Name = "pmnuRegistryCheckAll";
            this.pmnuRegistryCheckAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.pmnuRegistryCheckAll.Size = new System.Drawing.Size(217, 22);
            this.pmnuRegistryCheckAll.Text = "Alle auswählen";
            this.pmnuRegistryCheckAll.Click += new System.EventHandler(this.pmnuRegistryCheckAll_Click);
            // 
            // pmnuRegistryCheckNone
            // 
            this.pmnuRegistryCheckNone.Image = global::DrivePurge.Properties.Resources.BoxesUnChecked;
            this.pmnuRegistryCheckNone.Name = "pmnuRegistryCheckNone";
            this.pmnuRegistryCheckNone.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.pmnuRegistryCheckNone.Size = new System.Drawing.Size(217, 22);
            this.pmnuRegistryCheckNone.Text = "Alle abwählen";
            this.pmnuRegistryCheckNone.Click += new System.EventHandler(this.pmnuRegistryCheckNone_Click);
            // 
            // pmnuRegistryCheckReverse
            // 
            this.pmnuRegistryCheckReverse.Image = global::DrivePurge.Properties.Resources.BoxesCheckReverse;
            this.pmnuRegistryCheckReverse.Name = "pmnuRegistryCheckReverse";
            this.pmnuRegistryCheckReverse.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.pmnuRegistryCheckReverse.Size = new System.Drawing.Size(217, 22);
            this.pmnuRegistryCheckReverse.Text = "Auswahl umkehren";
            this.pmnuRegistryCheckReverse.Click += new System.EventHandler(this.pmnuRegistryCheckReverse_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(214, 6);
            // 
            // pmnuRegistryOpenRegEdit
            // 
            this.pmnuRegistryOpenRegEdit.Image = global::DrivePurge.Properties.Resources.RegistrySearch;
            this.pmnuRegistryOpenRegEdit.Name = "pmnuRegistryOpenRegEdit";
            this.pmnuRegistryOpenRegEdit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.pmnuRegistryOpenRegEdit.Size = new System.Drawing.Size(217, 22);
            this.pmnuRegistryOpenRegEdit.Text = "Mit RegEdit öffnen";
            this.pmnuRegistryOpenRegEdit.Click += new System.EventHandler(this.pmnuRegistryOpenRegEdit_Click);
            // 
            // tbRegistry
            // 
            this.tbRegistry.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbRegistrySelCheck,
            this.tbRegistrySelUncheck,
            this.toolStripSeparator3,
            this.tbRegistryCheckAll,
            this.tbRegistryCheckNone,
            this.tbRegistryCheckReverse,
            this.toolStripSeparator4,
            this.tbRegistryOpenRegEdit});
            this.tbRegistry.Location = new System.Drawing.Point(3, 3);
            this.tbRegistry.Name = "tbRegistry";
            this.tbRegistry.Size = new System.Drawing.Size(692, 25);
            this.tbRegistry.TabIndex = 0;
            // 
            // tbRegistrySelCheck
            // 
            this.tbRegistrySelCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRegistrySelCheck.Image = global::DrivePurge.Properties.Resources.BoxChecked;
            this.tbRegistrySelCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbRegistrySelCheck.Name = "tbRegistrySelCheck";
            this.tbRegistrySelCheck.Size = new System.Drawing.Size(23, 22);
            this.tbRegistrySelCheck.ToolTipText = "Auswählen";
            this.tbRegistrySelCheck.Click += new System.EventHandler(this.pmnuRegistrySelCheck_Click);
            // 
            // tbRegistrySelUncheck
            // 
            this.tbRegistrySelUncheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRegistrySelUncheck.Image = global::DrivePurge.Properties.Resources.BoxUnChecked;
            this.tbRegistrySelUncheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbRegistrySelUncheck.Name = "tbRegistrySelUncheck";
            this.tbRegistrySelUncheck.Size = new System.Drawing.Size(23, 22);
            this.tbRegistrySelUncheck.ToolTipText = "Abwählen";
            this.tbRegistrySelUncheck.Click += new System.EventHandler(this.pmnuRegistrySelUncheck_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tbRegistryCheckAll
            // 
            this.tbRegistryCheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRegistryCheckAll.Image = global::DrivePurge.Properties.Resources.BoxesChecked;
            this.tbRegistryCheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbRegistryCheckAll.Name = "tbRegistryCheckAll";
            this.tbRegistryCheckAll.Size = new System.Drawing.Size(23, 22);
            this.tbRegistryCheckAll.ToolTipText = "Alle auswählen";
            this.tbRegistryCheckAll.Click += new System.EventHandler(this.pmnuRegistryCheckAll_Click);
            // 
            // tbRegistryCheckNone
            // 
            this.tbRegistryCheckNone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRegistryCheckNone.Image = global::DrivePurge.Properties.Resources.BoxesUnChecked;
            this.tbRegistryCheckNone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbRegistryCheckNone.Name = "tbRegistryCheckNone";
            this.tbRegistryCheckNone.Size = new System.Drawing.Size(23, 22);
            this.tbRegistryCheckNone.ToolTipText = "Alle abwählen";
            this.tbRegistryCheckNone.Click += new System.EventHandler(this.pmnuRegistryCheckNone_Click);
            // 
            // tbRegistryCheckReverse
            // 
            this.tbRegistryCheckReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRegistryCheckReverse.Image = global::DrivePurge.Properties.Resources.BoxesCheckReverse;
            this.tbRegistryCheckReverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbRegistryCheckReverse.Name = "tbRegistryCheckReverse";
            this.tbRegistryCheckReverse.Size = new System.Drawing.Size(23, 22);
            this.tbRegistryCheckReverse.ToolTipText = "Auswahl umkehren";
            this.tbRegistryCheckReverse.Click += new System.EventHandler(this.pmnuRegistryCheckReverse_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tbRegistryOpenRegEdit
            // 
            this.tbRegistryOpenRegEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRegistryOpenRegEdit.Image = global::DrivePurge.Properties.Resources.RegistrySearch;
            this.tbRegistryOpenRegEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbRegistryOpenRegEdit.Name = "tbRegistryOpenRegEdit";
            this.tbRegistryOpenRegEdit.Size = new System.Drawing.Size(23, 22);
            this.tbRegistryOpenRegEdit.ToolTipText = "Mit RegEdit öffnen";
            this.tbRegistryOpenRegEdit.Click += new System.EventHandler(this.pmnuRegistryOpenRegEdit_Click);
            // 
            // tabFiles
            // 
            this.tabFiles.Controls.Add(this.lvFiles);
            this.tabFiles.Controls.Add(this.tbFiles);
            this.tabFiles.ImageIndex = 1;
            this.tabFiles.Location = new System.Drawing.Point(4, 27);
            this.tabFiles.Name = "tabFiles";
            this.tabFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabFiles.Size = new System.Drawing.Size(698, 386);
            this.tabFiles.TabIndex = 0;
            this.tabFiles.Text = "Dateien";
            this.tabFiles.UseVisualStyleBackColor = true;
            // 
            // tbFiles
            // 
            this.tbFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbFilesSelCheck,
            this.tbFilesSelUncheck,
            this.toolStripSeparator1,
            this.tbFilesCheckAll,
            this.tbFilesCheckNone,
            this.tbFilesCheckReverse,
            this.toolStripSeparator2,
            this.tbFilesOpenProperties,
            this.tbFilesOpenFolder});
            this.tbFiles.Location = new System.Drawing.Point(3, 3);
            this.tbFiles.Name = "tbFiles";
            this.tbFiles.Size = new System.Drawing.Size(692, 25);
            this.tbFiles.TabIndex = 3;
            // 
            // tbFilesSelCheck
            // 
            this.tbFilesSelCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbFilesSelCheck.Image = global::DrivePurge.Properties.Resources.BoxChecked;
            this.tbFilesSelCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbFilesSelCheck.Name = "tbFilesSelCheck";
            this.tbFilesSelCheck.Size = new System.Drawing.Size(23, 22);
            this.tbFilesSelCheck.ToolTipText = "Auswählen";
            this.tbFilesSelCheck.Click += new System.EventHandler(this.pmnuFilesSelCheck_Click);
            // 
            // tbFilesSelUncheck
            // 
            this.tbFilesSelUncheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbFilesSelUncheck.Image = global::DrivePurge.Properties.Resources.BoxUnChecked;
            this.tbFilesSelUncheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbFilesSelUncheck.Name = "tbFilesSelUncheck";
            this.tbFilesSelUncheck.Size = new System.Drawing.Size(23, 22);
            this.tbFilesSelUncheck.ToolTipText = "Abwählen";
            this.tbFilesSelUncheck.Click += new System.EventHandler(this.pmnuFilesSelUncheck_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbFilesCheckAll
            // 
            this.tbFilesCheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbFilesCheckAll.Image = global::DrivePurge.Properties.Resources.BoxesChecked;
            this.tbFilesCheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbFilesCheckAll.Name = "tbFilesCheckAll";
            this.tbFilesCheckAll.Size = new System.Drawing.Size(23, 22);
            this.tbFilesCheckAll.ToolTipText = "Alle auswählen";
            this.tbFilesCheckAll.Click += new System.EventHandler(this.pmnuFilesCheckAll_Click);
            // 
            // tbFilesCheckNone
            // 
            this.tbFilesCheckNone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbFilesCheckNone.Image = global::DrivePurge.Properties.Resources.BoxesUnChecked;
            this.tbFilesCheckNone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbFilesCheckNone.Name = "tbFilesCheckNone";
            this.tbFilesCheckNone.Size = new System.Drawing.Size(23, 22);
            this.tbFilesCheckNone.ToolTipText = "Alle abwählen";
            this.tbFilesCheckNone.Click += new System.EventHandler(this.pmnuFilesCheckNone_Click);
            // 
            // tbFilesCheckReverse
            // 
            this.tbFilesCheckReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbFilesCheckReverse.Image = global::DrivePurge.Properties.Resources.BoxesCheckReverse;
            this.tbFilesCheckReverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbFilesCheckReverse.Name = "tbFilesCheckReverse";
            this.tbFilesCheckReverse.Size = new System.Drawing.Size(23, 22);
            this.tbFilesCheckReverse.ToolTipText = "Auswahl umkehren";
            this.tbFilesCheckReverse.Click += new System.EventHandler(this.pmnuFilesCheckReverse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbFilesOpenProperties
            // 
            this.tbFilesOpenProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbFilesOpenProperties.Image = global::DrivePurge.Properties.Resources.FileProperties;
            this.tbFilesOpenProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbFilesOpenProperties.Name = "tbFilesOpenProperties";
            this.tbFilesOpenProperties.Size = new System.Drawing.Size(23, 22);
            this.tbFilesOpenProperties.ToolTipText = "Dateieigenschaften";
            this.tbFilesOpenProperties.Click += new System.EventHandler(this.pmnuFilesOpenProperties_Click);
            // 
            // tbFilesOpenFolder
            // 
            this.tbFilesOpenFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbFilesOpenFolder.Image = global::DrivePurge.Properties.Resources.FolderSearch;
            this.tbFilesOpenFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbFilesOpenFolder.Name = "tbFilesOpenFolder";
            this.tbFilesOpenFolder.Size = new System.Drawing.Size(23, 22);
            this.tbFilesOpenFolder.ToolTipText = "Ordner öffnen";
            this.tbFilesOpenFolder.Click += new System.EventHandler(this.pmnuFilesOpenFolder_Click);
            // 
            // ilCheckTabs
            // 
            this.ilCheckTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCheckTabs.ImageStream")));
            this.ilCheckTabs.TransparentColor = System.Drawing.Color.Transparent;
            this.ilCheckTabs.Images.SetKeyName(0, "Registry.ico");
            this.ilCheckTabs.Images.SetKeyName(1, "Files.ico");
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(216, 6);
            // 
            // pmnuFilesSelection
            // 
            this.pmnuFilesSelection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmnuFilesSelectionCopyToClipboard,
            this.pmnuFilesSelectionSaveToFile});
            this.pmnuFilesSelection.Name = "pmnuFilesSelection";
            this.pmnuFilesSelection.Size = new System.Drawing.Size(219, 22);
            this.pmnuFilesSelection.Text = "Auswahl";
            // 
            // pmnuFilesSelectionCopyToClipboard
            // 
            this.pmnuFilesSelectionCopyToClipboard.Image = global::DrivePurge.Properties.Resources.Copy;
            this.pmnuFilesSelectionCopyToClipboard.Name = "pmnuFilesSelectionCopyToClipboard";
            this.pmnuFilesSelectionCopyToClipboard.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.pmnuFilesSelectionCopyToClipboard.Size = new System.Drawing.Size(336, 22);
            this.pmnuFilesSelectionCopyToClipboard.Text = "In Zwischenablage kopieren";
            this.pmnuFilesSelectionCopyToClipboard.Click += new System.EventHandler(this.pmnuFilesSelectionCopyToClipboard_Click);
            // 
            // pmnuFilesSelectionSaveToFile
            // 
            this.pmnuFilesSelectionSaveToFile.Image = global::DrivePurge.Properties.Resources.Save;
            this.pmnuFilesSelectionSaveToFile.Name = "pmnuFilesSelectionSaveToFile";
            this.pmnuFilesSelectionSaveToFile.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.pmnuFilesSelectionSaveToFile.Size = new System.Drawing.Size(336, 22);
            this.pmnuFilesSelectionSaveToFile.Text = "In Datei speichern...";
            this.pmnuFilesSelectionSaveToFile.Click += new System.EventHandler(this.pmnuFilesSelectionSaveToFile_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(214, 6);
            // 
            // pmnuRegistrySelection
            // 
            this.pmnuRegistrySelection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmnuRegistrySelectionCopyToClipboard,
            this.pmnuRegistrySelectionSaveToFile});
            this.pmnuRegistrySelection.Name = "pmnuRegistrySelection";
            this.pmnuRegistrySelection.Size = new System.Drawing.Size(217, 22);
            this.pmnuRegistrySelection.Text = "Auswahl";
            // 
            // pmnuRegistrySelectionCopyToClipboard
            // 
            this.pmnuRegistrySelectionCopyToClipboard.Image = global::DrivePurge.Properties.Resources.Copy;
            this.pmnuRegistrySelectionCopyToClipboard.Name = "pmnuRegistrySelectionCopyToClipboard";
            this.pmnuRegistrySelectionCopyToClipboard.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.pmnuRegistrySelectionCopyToClipboard.Size = new System.Drawing.Size(336, 22);
            this.pmnuRegistrySelectionCopyToClipboard.Text = "In Zwischenablage kopieren";
            this.pmnuRegistrySelectionCopyToClipboard.Click += new System.EventHandler(this.pmnuRegistrySelectionCopyToClipboard_Click);
            // 
            // pmnuRegistrySelectionSaveToFile
            // 
            this.pmnuRegistrySelectionSaveToFile.Image = global::DrivePurge.Properties.Resources.Save;
            this.pmnuRegistrySelectionSaveToFile.Name = "pmnuRegistrySelectionSaveToFile";
            this.pmnuRegistrySelectionSaveToFile.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.pmnuRegistrySelectionSaveToFile.Size = new System.Drawing.Size(336, 22);
            this.pmnuRegistrySelectionSaveToFile.Text = "In Datei speichern...";
            this.pmnuRegistrySelectionSaveToFile.Click += new System.EventHandler(this.pmnuRegistrySelectionSaveToFile_Click);
            // 
            // formCheckRegFiles
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(718, 460);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "formCheckRegFiles";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auswahl ändern";
            this.Load += new System.EventHandler(this.formCheckRegFiles_Load);
            this.Shown += new System.EventHandler(this.formCheckRegFiles_Shown);
            this.pmnuFiles.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabRegistry.ResumeLayout(false);
            this.tabRegistry.PerformLayout();
            this.pmnuRegistry.ResumeLayout(false);
            this.tbRegistry.ResumeLayout(false);
            this.tbRegistry.PerformLayout();
            this.tabFiles.ResumeLayout(false);
            this.tabFiles.PerformLayout();
            this.tbFiles.ResumeLayout(false);
            this.tbFiles.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvFiles;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ColumnHeader colFileName;
        private System.Windows.Forms.ColumnHeader colFileSize;
        private System.Windows.Forms.ContextMenuStrip pmnuFiles;
        private System.Windows.Forms.ToolStripMenuItem pmnuFilesCheckAll;
        private System.Windows.Forms.ToolStripMenuItem pmnuFilesCheckNone;
        private System.Windows.Forms.ToolStripMenuItem pmnuFilesCheckReverse;
        private System.Windows.Forms.ToolStripMenuItem pmnuFilesSelCheck;
        private System.Windows.Forms.ToolStripMenuItem pmnuFilesSelUncheck;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem pmnuFilesOpenProperties;
        private System.Windows.Forms.ToolStripMenuItem pmnuFilesOpenFolder;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabFiles;
        private System.Windows.Forms.ToolStrip tbFiles;
        private System.Windows.Forms.ToolStripButton tbFilesSelCheck;
        private System.Windows.Forms.ToolStripButton tbFilesSelUncheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbFilesCheckAll;
        private System.Windows.Forms.ToolStripButton tbFilesCheckNone;
        private System.Windows.Forms.ToolStripButton tbFilesCheckReverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbFilesOpenProperties;
        private System.Windows.Forms.ToolStripButton tbFilesOpenFolder;
        private System.Windows.Forms.TabPage tabRegistry;
        private System.Windows.Forms.ListView lvRegistry;
        private System.Windows.Forms.ColumnHeader colRegKey;
        private System.Windows.Forms.ColumnHeader colRegValue;
        private System.Windows.Forms.ToolStrip tbRegistry;
        private System.Windows.Forms.ToolStripButton tbRegistrySelCheck;
        private System.Windows.Forms.ToolStripButton tbRegistrySelUncheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tbRegistryCheckAll;
        private System.Windows.Forms.ToolStripButton tbRegistryCheckNone;
        private System.Windows.Forms.ToolStripButton tbRegistryCheckReverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ContextMenuStrip pmnuRegistry;
        private System.Windows.Forms.ToolStripMenuItem pmnuRegistrySelCheck;
        private System.Windows.Forms.ToolStripMenuItem pmnuRegistrySelUncheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem pmnuRegistryCheckAll;
        private System.Windows.Forms.ToolStripMenuItem pmnuRegistryCheckNone;
        private System.Windows.Forms.ToolStripMenuItem pmnuRegistryCheckReverse;
        private System.Windows.Forms.ToolStripButton tbRegistryOpenRegEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem pmnuRegistryOpenRegEdit;
        private System.Windows.Forms.ImageList ilCheckRegFiles;
        private System.Windows.Forms.ImageList ilCheckTabs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem pmnuFilesSelection;
        private System.Windows.Forms.ToolStripMenuItem pmnuFilesSelectionCopyToClipboard;
        private System.Windows.Forms.ToolStripMenuItem pmnuFilesSelectionSaveToFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem pmnuRegistrySelection;
        private System.Windows.Forms.ToolStripMenuItem pmnuRegistrySelectionCopyToClipboard;
        private System.Windows.Forms.ToolStripMenuItem pmnuRegistrySelectionSaveToFile;
        private System.Windows.Forms.SaveFileDialog dlgSave;
    }
}
