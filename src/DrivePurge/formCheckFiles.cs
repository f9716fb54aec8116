/*
 * Shows a caller-supplied list of file results in a dialog and lets the user change which ones are
 * checked. The caller fills pub_ResultFileList before showing the form. Load builds one cached
 * ListViewItem per record. Shown sizes the virtual list view, which then fetches rows from that
 * cache by index. Every check command, whether from the toolbar, context menu, keyboard or mouse,
 * changes only the cached items. OK copies the check states back into the records by index, so
 * Cancel leaves the records untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using static DrivePurge.CleanerDrive;

namespace DrivePurge
{
  public class formCheckFiles : System.Windows.Forms.Form
  {
    /// <summary>
    /// Serves as both input and output: it must be filled before Load runs, because the cache is
    /// sized from its count, and its Checked fields are written only when OK is clicked.
    /// </summary>
    public List<CResultFileRecord> pub_ResultFileList = new List<CResultFileRecord>();
    /// <summary>
    /// Index i here always matches record i in pub_ResultFileList; the virtual list view holds no
    /// items of its own, so all pending check states live only in this array.
    /// </summary>
    private ListViewItem[] priv_FileLVItems;

    #region " Sprache setzen "

    /// <summary>
    /// Applies localized texts, each with a German fallback, to the form, columns, toolbar
    /// tooltips, menu items and buttons.
    /// </summary>
    private void UpdateLanguage()
    {
      int Fontsize;

      // A size that Convert.ToInt32 cannot parse as a whole number, such as "8.25", throws and
      // falls back to 8.
      try
      {
        Fontsize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
      }
      catch
      {
        Fontsize = 8;
      }

      this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), Fontsize);

      this.Text = Lng.Str("CheckRegFiles.Form.Title", "Auswahl ändern");

      colFileName.Text = Lng.Str("CheckFiles.colFileName", "Dateiname");
      colFilePattern.Text = Lng.Str("CheckFiles.colFilePattern", "Pattern");
      colFileSize.Text = Lng.Str("CheckFiles.colFileSize", "Größe");

      tbFilesSelCheck.ToolTipText = Lng.Str("CheckFiles.tbFilesSelCheck", "Auswählen");
      tbFilesSelUncheck.ToolTipText = Lng.Str("CheckFiles.tbFilesSelUncheck", "Abwählen");
      tbFilesCheckAll.ToolTipText = Lng.Str("CheckFiles.tbFilesCheckAll", "Alle auswählen");
      tbFilesCheckNone.ToolTipText = Lng.Str("CheckFiles.tbFilesCheckNone", "Alle abwählen");
      tbFilesCheckReverse.ToolTipText = Lng.Str("CheckFiles.tbFilesCheckReverse", "Auswahl umkehren");
      tbFilesOpenProperties.ToolTipText = Lng.Str("CheckFiles.tbFilesOpenProperties", "Dateieigenschaften");
      tbFilesOpenFolder.ToolTipText = Lng.Str("CheckFiles.tbFilesOpenFolder", "Ordner öffnen");

      pmnuFilesSelCheck.Text = Lng.Str("CheckFiles.pmnuFilesSelCheck", "Au&swählen");
      pmnuFilesSelUncheck.Text = Lng.Str("CheckFiles.pmnuFilesSelUncheck", "A&bwählen");
      pmnuFilesCheckAll.Text = Lng.Str("CheckFiles.pmnuFilesCheckAll", "&Alle auswählen");
      pmnuFilesCheckNone.Text = Lng.Str("CheckFiles.pmnuFilesCheckNone", "Alle abwähle&n");
      pmnuFilesCheckReverse.Text = Lng.Str("CheckFiles.pmnuFilesCheckReverse", "Auswahl &umkehren");
      pmnuFilesOpenProperties.Text = Lng.Str("CheckFiles.pmnuFilesOpenProperties", "&Dateieigenschaften");
      pmnuFilesOpenFolder.Text = Lng.Str("CheckFiles.pmnuFilesOpenFolder", "&Ordner öffnen");
      pmnuFilesSelection.Text = Lng.Str("CheckFiles.pmnuFilesSelection", "Aus&wahl");
      pmnuFilesSelectionCopyToClipboard.Text = Lng.Str("CheckFiles.pmnuFilesSelectionCopyToClipboard", "In Zwischenablage &kopieren");
      pmnuFilesSelectionSaveToFile.Text = Lng.Str("CheckFiles.pmnuFilesSelectionSaveToFile", "In Datei &speichern...");

      btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
      btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
    }

    #endregion

    #region " --- Methodenverwaltung --- "

    public formCheckFiles()
    {
      InitializeComponent();
    }

    #endregion

    #region " --- Ereignisverabeitung --- "

    /// <summary>
    /// The cache must be complete before Shown sets VirtualListSize, because RetrieveVirtualItem
    /// indexes straight into it.
    /// </summary>
    private void formCheckFiles_Load(object sender, EventArgs e)
    {
      UpdateLanguage();

      priv_FileLVItems = new ListViewItem[pub_ResultFileList.Count];

      for (int i = 0; i < pub_ResultFileList.Count; i++)
      {
        priv_FileLVItems[i] = new ListViewItem();

        // Image 0 is the single icon loaded into ilCheckFiles.
        priv_FileLVItems[i].ImageIndex = 0;
        priv_FileLVItems[i].Checked = pub_ResultFileList[i].Checked;
        priv_FileLVItems[i].Text = pub_ResultFileList[i].FullPath;
        priv_FileLVItems[i].SubItems.Add(pub_ResultFileList[i].Pattern);
        // The size is shown in kilobytes with thousands separators and no decimals, e.g. 5,242,880
        // bytes gives "5,120" filled into the "{0} KB" text.
        priv_FileLVItems[i].SubItems.Add(Lng.Str("Lists.FileSizeKB", "{0} KB", (pub_ResultFileList[i].FileSize / 1024).ToString("#,##0")));
      }

      // Called directly so the buttons are placed once before any Resize event arrives.
      pnlBottom_Resize(sender, e);
    }

    private void formCheckFiles_Shown(object sender, EventArgs e)
    {
      // Setting the size makes the list view start requesting rows through
      // lvFiles_RetrieveVirtualItem.
      lvFiles.VirtualListSize = pub_ResultFileList.Count;
      lvFiles.Refresh();

      // With zero records there is no row 0, so selecting and focusing the first item is skipped.
      if (priv_FileLVItems.Length > 0 & lvFiles.VirtualListSize > 0)
      {
        lvFiles.EnsureVisible(0);
        lvFiles.Items[0].Selected = true;
        lvFiles.Items[0].Focused = true;
      }

      // The name column takes the remaining client width, e.g. 737 - 120 - 90 - 1 = 526 pixels.
      colFileName.Width = lvFiles.ClientSize.Width - colFilePattern.Width - colFileSize.Width - 1;
    }

    /// <summary>
    /// Pins Cancel to the panel's bottom-right corner and places OK to its left, with a gap equal
    /// to Cancel's top offset. For example, a 741x31 panel with 120x26 buttons gives Cancel at top
    /// 5 and left 621, and OK at left 621 - 120 - 5 = 496.
    /// </summary>
    private void pnlBottom_Resize(object sender, EventArgs e)
    {
      btnCancel.Top = (pnlBottom.ClientSize.Height - btnCancel.Height);
      btnCancel.Left = (pnlBottom.ClientSize.Width - btnCancel.Width);

      btnOk.Top = btnCancel.Top;
      btnOk.Left = btnCancel.Left - btnOk.Width - btnOk.Top;
    }

    /// <summary>
    /// Copies by index, so the record list must keep the count and order it had at Load. The
    /// designer sets DialogResult.OK on this button, so the form closes after this runs.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < pub_ResultFileList.Count; i++)
      {
        pub_ResultFileList[i].Checked = priv_FileLVItems[i].Checked;
      }
    }

    private void lvFiles_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
    {
      // OwnerDraw is on, so without this the headers would not be painted.
      e.DrawDefault = true;
    }

    /// <summary>
    /// Rows are painted with default drawing. Unchecked items have Checked set to true and then
    /// back to false on every draw, so their value is unchanged but written explicitly.
    /// </summary>
    private void lvFiles_DrawItem(object sender, DrawListViewItemEventArgs e)
    {
      e.DrawDefault = true;

      if (e.Item.Checked != true)
      {
        e.Item.Checked = true;
        e.Item.Checked = false;
      }
    }

    /// <summary>
    /// Space toggles the check box only when exactly one row is selected; with a multi-selection
    /// the key does nothing here.
    /// </summary>
    private void lvFiles_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == ' ')
      {
        if (lvFiles.SelectedIndices.Count != 1) return;

        // In virtual mode Items[index] returns the cached object, so toggling it changes the entry
        // that OK later reads.
        ListViewItem Item = lvFiles.Items[lvFiles.SelectedIndices[0]];

        if (Item != null)
        {
          Item.Checked = !Item.Checked;
          lvFiles.Invalidate(Item.Bounds);
        }
      }
    }

    /// <summary>
    /// Only a click on the check box (the state image) toggles the item. It also collapses the
    /// selection to the clicked row and focuses it, so the toolbar reflects a single selection.
    /// Clicks elsewhere in the row do not change the check state.
    /// </summary>
    private void lvFiles_MouseClick(object sender, MouseEventArgs e)
    {
      ListViewItem Item = lvFiles.GetItemAt(e.X, e.Y);

      if (Item != null)
      {
        ListViewHitTestInfo Info = lvFiles.HitTest(e.Location);

        if (Info.Location == ListViewHitTestLocations.StateImage)
        {
          Item.Checked = !Item.Checked;
          lvFiles.SelectedIndices.Clear();
          Item.Selected = true;
          Item.Focused = true;
          lvFiles.Invalidate(Item.Bounds);
        }
      }
    }

    /// <summary>
    /// A double-click only repaints the row under the cursor; it never changes the check state.
    /// </summary>
    private void lvFiles_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      ListViewItem Item = lvFiles.GetItemAt(e.X, e.Y);

      if (Item != null)
      {
        lvFiles.Invalidate(Item.Bounds);
      }
    }

    private void lvFiles_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
    {
      // e.ItemIndex ranges over 0 to VirtualListSize - 1, which equals the cache length set in
      // Load.
      e.Item = priv_FileLVItems[e.ItemIndex];
    }

    /// <summary>
    /// Check and uncheck need at least one selected row, while properties and open-folder need
    /// exactly one.
    /// </summary>
    private void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
    {
      bool fileSelected;
      bool fileFocused;

      fileSelected = (lvFiles.SelectedIndices.Count > 0);
      fileFocused = (lvFiles.SelectedIndices.Count == 1);

      tbFilesSelCheck.Enabled = fileSelected;
      tbFilesSelUncheck.Enabled = fileSelected;

      tbFilesOpenProperties.Enabled = fileFocused;
      tbFilesOpenFolder.Enabled = fileFocused;
    }

    /// <summary>
    /// In virtual mode a range selection such as Shift+click raises this event, so it is forwarded
    /// to keep the toolbar state in step.
    /// </summary>
    private void lvFiles_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
    {
      lvFiles_SelectedIndexChanged(sender, e);
    }

    /// <summary>
    /// The menu items are not updated by the selection handlers, so their enabled state is
    /// recomputed each time the menu opens, using the same rules as the toolbar.
    /// </summary>
    private void pmnuFiles_Opening(object sender, CancelEventArgs e)
    {
      bool dataSelected;
      bool dataFocused;

      dataSelected = (lvFiles.SelectedIndices.Count > 0);
      dataFocused = (lvFiles.SelectedIndices.Count == 1);

      pmnuFilesSelCheck.Enabled = dataSelected;
      pmnuFilesSelUncheck.Enabled = dataSelected;

      pmnuFilesOpenProperties.Enabled = dataFocused;
      pmnuFilesOpenFolder.Enabled = dataFocused;

      pmnuFilesSelection.Enabled = dataSelected;
    }

    /// <summary>
    /// Shared with tbFilesSelCheck. The early return covers calls made when nothing is selected.
    /// Refresh is needed because the list view repaints rows from the cache only when asked.
    /// </summary>
    private void pmnuFilesSelCheck_Click(object sender, EventArgs e)
    {
      if (lvFiles.SelectedIndices.Count < 1) return;

      foreach (int Index in lvFiles.SelectedIndices)
      {
        priv_FileLVItems[Index].Checked = true;
      }

      lvFiles.Refresh();
    }

    private void pmnuFilesSelUncheck_Click(object sender, EventArgs e)
    {
      if (lvFiles.SelectedIndices.Count < 1) return;

      foreach (int Index in lvFiles.SelectedIndices)
      {
        priv_FileLVItems[Index].Checked = false;
      }

      lvFiles.Refresh();
    }

    /// <summary>
    /// Affects every cached item regardless of selection; the check-none and reverse handlers below
    /// follow the same pattern.
    /// </summary>
    private void pmnuFilesCheckAll_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < priv_FileLVItems.Length; i++)
      {
        priv_FileLVItems[i].Checked = true;
      }

      lvFiles.Refresh();
    }

    private void pmnuFilesCheckNone_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < priv_FileLVItems.Length; i++)
      {
        priv_FileLVItems[i].Checked = false;
      }

      lvFiles.Refresh();
    }

    private void pmnuFilesCheckReverse_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < priv_FileLVItems.Length; i++)
      {
        priv_FileLVItems[i].Checked = !priv_FileLVItems[i].Checked;
      }

      lvFiles.Refresh();
    }

    /// <summary>
    /// The item text holds the record's FullPath, which is passed on to Fnc.ShowFileProperties.
    /// </summary>
    private void pmnuFilesOpenProperties_Click(object sender, EventArgs e)
    {
      if (lvFiles.SelectedIndices.Count != 1) return;

      Fnc.ShowFileProperties(priv_FileLVItems[lvFiles.SelectedIndices[0]].Text);
    }

    /// <summary>
    /// Starts Explorer with "/select," and the quoted full path. Any exception while building or
    /// starting the process is caught and reported in a message box instead.
    /// </summary>
    private void pmnuFilesOpenFolder_Click(object sender, EventArgs e)
    {
      if (lvFiles.SelectedIndices.Count != 1) return;

      try
      {
        System.Diagnostics.Process Explorer = new System.Diagnostics.Process();

        Explorer.StartInfo.FileName = Fnc.ExpandEnvVars(@"%WinDir%\explorer.exe");
        Explorer.StartInfo.Arguments = "/select,\"" + priv_FileLVItems[lvFiles.SelectedIndices[0]].Text + "\"";
        Explorer.StartInfo.UseShellExecute = true;
        Explorer.Start();
      }
      catch
      {
        MessageBox.Show(
          this,
          Lng.Str("General.MsgExplorerStartErrorText", "Der Windows Explorer konnte nicht gestartet werden."),
          Lng.Str("General.MsgExplorerStartErrorTitle", "Windows Explorer ausführen"),
          MessageBoxButtons.OK,
          MessageBoxIcon.Error
        );
      }
    }

    /// <summary>
    /// Puts one full path per line on the clipboard, in the order of the selected indices. The
    /// clipboard is cleared before the Unicode text is set.
    /// </summary>
    private void pmnuFilesSelectionCopyToClipboard_Click(object sender, EventArgs e)
    {
      if (lvFiles.SelectedIndices.Count < 1) return;

      StringBuilder SB = new StringBuilder();

      foreach (int Index in lvFiles.SelectedIndices)
      {
        SB.AppendLine(priv_FileLVItems[Index].Text);
      }

      Clipboard.Clear();
      Clipboard.SetText(SB.ToString(), TextDataFormat.UnicodeText);
    }

    /// <summary>
    /// Builds the same path list as the clipboard command and writes it as UTF-8 through
    /// Fnc.SaveTextFile. Nothing is written if the dialog is cancelled.
    /// </summary>
    private void pmnuFilesSelectionSaveToFile_Click(object sender, EventArgs e)
    {
      if (lvFiles.SelectedIndices.Count < 1) return;

      StringBuilder SB = new StringBuilder();

      foreach (int Index in lvFiles.SelectedIndices)
      {
        SB.AppendLine(priv_FileLVItems[Index].Text);
      }

      dlgSave.Title = Lng.Str("CheckRegFiles.DlgSelFilesSaveToFile.Title", "Dateinamen speichern unter");
      dlgSave.Filter = Lng.Str("General.FileFilter.TXT", "Textdateien (*.txt)") + "|*.txt|" +
                       Lng.Str("General.FileFilter.All", "Alle Dateien (*.*)") + "|*.*";
      dlgSave.FilterIndex = 0;

      if (dlgSave.ShowDialog() == DialogResult.OK)
      {
        Fnc.SaveTextFile(dlgSave.FileName, SB.ToString(), Encoding.UTF8);
      }
    }

    #endregion

    #region " Vom Designer generiert "

    /// <summary>
    /// Disposes the components container, which holds pmnuFiles and ilCheckFiles, before the base
    /// form cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      
      base.Dispose(disposing);
    }
    
    /// <summary>
    /// Besides layout, this sets the list view to VirtualMode with OwnerDraw and CheckBoxes, which
    /// the handlers above depend on. Each toolbar button is wired to the same click handler as its
    /// context-menu item. It also makes btnOk and btnCancel the form's accept and cancel buttons.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new global::System.ComponentModel.Container();
      global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(formCheckFiles));
      this.pnlBottom = new global::System.Windows.Forms.Panel();
      this.btnCancel = new global::System.Windows.Forms.Button();
      this.btnOk = new global::System.Windows.Forms.Button();
      this.lvFiles = new global::System.Windows.Forms.ListView();
      this.colFileName = new global::System.Windows.Forms.ColumnHeader();
      this.colFilePattern = new global::System.Windows.Forms.ColumnHeader();
      this.colFileSize = new global::System.Windows.Forms.ColumnHeader();
      this.pmnuFiles = new global::System.Windows.Forms.ContextMenuStrip(this.components);
      this.pmnuFilesSelCheck = new global::System.Windows.Forms.ToolStripMenuItem();
      this.pmnuFilesSelUncheck = new global::System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new global::System.Windows.Forms.ToolStripSeparator();
      this.pmnuFilesCheckAll = new global::System.Windows.Forms.ToolStripMenuItem();
      this.pmnuFilesCheckNone = new global::System.Windows.Forms.ToolStripMenuItem();
      this.pmnuFilesCheckReverse = new global::System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new global::System.Windows.Forms.ToolStripSeparator();
      this.pmnuFilesOpenProperties = new global::System.Windows.Forms.ToolStripMenuItem();
      this.pmnuFilesOpenFolder = new global::System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new global::System.Windows.Forms.ToolStripSeparator();
      this.pmnuFilesSelection = new global::System.Windows.Forms.ToolStripMenuItem();
      this.pmnuFilesSelectionSaveToFile = new global::System.Windows.Forms.ToolStripMenuItem();
      this.pmnuFilesSelectionCopyToClipboard = new global::System.Windows.Forms.ToolStripMenuItem();
      this.ilCheckFiles = new global::System.Windows.Forms.ImageList(this.components);
      this.tbFiles = new global::System.Windows.Forms.ToolStrip();
      this.tbFilesSelCheck = new global::System.Windows.Forms.ToolStripButton();
      this.tbFilesSelUncheck = new global::System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
      this.tbFilesCheckAll = new global::System.Windows.Forms.ToolStripButton();
      this.tbFilesCheckNone = new global::System.Windows.Forms.ToolStripButton();
      this.tbFilesCheckReverse = new global::System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
      this.tbFilesOpenProperties = new global::System.Windows.Forms.ToolStripButton();
      this.tbFilesOpenFolder = new global::System.Windows.Forms.ToolStripButton();
      this.pnlContent = new global::System.Windows.Forms.Panel();
      this.dlgSave = new global::System.Windows.Forms.SaveFileDialog();
      this.pnlBottom.SuspendLayout();
      this.pmnuFiles.SuspendLayout();
      this.tbFiles.SuspendLayout();
      this.pnlContent.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlBottom
      // 
      this.pnlBottom.Controls.Add(this.btnCancel);
      this.pnlBottom.Controls.Add(this.btnOk);
      this.pnlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
      this.pnlBottom.Location = new global::System.Drawing.Point(6, 395);
      this.pnlBottom.Name = "pnlBottom";
      this.pnlBottom.Size = new global::System.Drawing.Size(741, 31);
      this.pnlBottom.TabIndex = 3;
      this.pnlBottom.Resize += new global::System.EventHandler(this.pnlBottom_Resize);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Image = DrivePurge.Properties.Resources.Cancel;
      this.btnCancel.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new global::System.Drawing.Point(618, 3);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new global::System.Drawing.Size(120, 26);
      this.btnCancel.TabIndex = 0;
      this.btnCancel.Text = "Abbrechen";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = global::System.Windows.Forms.DialogResult.OK;
      this.btnOk.Image = DrivePurge.Properties.Resources.Accept;
      this.btnOk.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOk.Location = new global::System.Drawing.Point(495, 3);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new global::System.Drawing.Size(120, 26);
      this.btnOk.TabIndex = 0;
      this.btnOk.Text = "Ok";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new global::System.EventHandler(this.btnOk_Click);
      // 
      // lvFiles
      // 
      this.lvFiles.CheckBoxes = true;
      this.lvFiles.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
            this.colFileName,
            this.colFilePattern,
            this.colFileSize});
      this.lvFiles.ContextMenuStrip = this.pmnuFiles;
      this.lvFiles.Dock = global::System.Windows.Forms.DockStyle.Fill;
      this.lvFiles.FullRowSelect = true;
      this.lvFiles.HeaderStyle = global::System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvFiles.HideSelection = false;
      this.lvFiles.Location = new global::System.Drawing.Point(6, 6);
      this.lvFiles.Name = "lvFiles";
      this.lvFiles.OwnerDraw = true;
      this.lvFiles.ShowItemToolTips = true;
      this.lvFiles.Size = new global::System.Drawing.Size(741, 389);
      this.lvFiles.SmallImageList = this.ilCheckFiles;
      this.lvFiles.TabIndex = 4;
      this.lvFiles.UseCompatibleStateImageBehavior = false;
      this.lvFiles.View = global::System.Windows.Forms.View.Details;
      this.lvFiles.VirtualMode = true;
      this.lvFiles.MouseDoubleClick += new global::System.Windows.Forms.MouseEventHandler(this.lvFiles_MouseDoubleClick);
      this.lvFiles.DrawColumnHeader += new global::System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvFiles_DrawColumnHeader);
      this.lvFiles.MouseClick += new global::System.Windows.Forms.MouseEventHandler(this.lvFiles_MouseClick);
      this.lvFiles.DrawItem += new global::System.Windows.Forms.DrawListViewItemEventHandler(this.lvFiles_DrawItem);
      this.lvFiles.VirtualItemsSelectionRangeChanged += new global::System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.lvFiles_VirtualItemsSelectionRangeChanged);
      this.lvFiles.SelectedIndexChanged += new global::System.EventHandler(this.lvFiles_SelectedIndexChanged);
      this.lvFiles.RetrieveVirtualItem += new global::System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvFiles_RetrieveVirtualItem);
      this.lvFiles.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.lvFiles_KeyPress);
      // 
      // colFileName
      // 
      this.colFileName.Text = "Dateiname";
      this.colFileName.Width = 200;
      // 
      // colFilePattern
      // 
      this.colFilePattern.Text = "Pattern";
      this.colFilePattern.Width = 120;
      // 
      // colFileSize
      // 
      this.colFileSize.Text = "Größe";
      this.colFileSize.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
      this.colFileSize.Width = 90;
      // 
      // pmnuFiles
      // 
      this.pmnuFiles.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.pmnuFilesSelCheck,
            this.pmnuFilesSelUncheck,
            this.toolStripMenuItem1,
            this.pmnuFilesCheckAll,
            this.pmnuFilesCheckNone,
            this.pmnuFilesCheckReverse,
            this.toolStripMenuItem2,
            this.pmnuFilesOpenProperties,
            this.pmnuFilesOpenFolder,
            this.toolStripMenuItem3,
            this.pmnuFilesSelection});
      this.pmnuFiles.Name = "pmnuFiles";
      this.pmnuFiles.Size = new global::System.Drawing.Size(220, 198);
      this.pmnuFiles.Opening += new global::System.ComponentModel.CancelEventHandler(this.pmnuFiles_Opening);
      // 
      // pmnuFilesSelCheck
      // 
      this.pmnuFilesSelCheck.Image = DrivePurge.Properties.Resources.BoxChecked;
      this.pmnuFilesSelCheck.Name = "pmnuFilesSelCheck";
      this.pmnuFilesSelCheck.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.C)));
      this.pmnuFilesSelCheck.Size = new global::System.Drawing.Size(219, 22);
      this.pmnuFilesSelCheck.Text = "Auswählen";
      this.pmnuFilesSelCheck.Click += new global::System.EventHandler(this.pmnuFilesSelCheck_Click);
      // 
      // pmnuFilesSelUncheck
      // 
      this.pmnuFilesSelUncheck.Image = DrivePurge.Properties.Resources.BoxUnChecked;
      this.pmnuFilesSelUncheck.Name = "pmnuFilesSelUncheck";
      this.pmnuFilesSelUncheck.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.U)));
      this.pmnuFilesSelUncheck.Size = new global::System.Drawing.Size(219, 22);
      this.pmnuFilesSelUncheck.Text = "Abwählen";
      this.pmnuFilesSelUncheck.Click += new global::System.EventHandler(this.pmnuFilesSelUncheck_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new global::System.Drawing.Size(216, 6);
      // 
      // pmnuFilesCheckAll
      // 
      this.pmnuFilesCheckAll.Image = DrivePurge.Properties.Resources.BoxesChecked;
      this.pmnuFilesCheckAll.Name = "pmnuFilesCheckAll";
      this.pmnuFilesCheckAll.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.A)));
      this.pmnuFilesCheckAll.Size = new global::System.Drawing.Size(219, 22);
      this.pmnuFilesCheckAll.Text = "Alle auswählen";
      this.pmnuFilesCheckAll.Click += new global::System.EventHandler(this.pmnuFilesCheckAll_Click);
      // 
      // pmnuFilesCheckNone
      // 
      this.pmnuFilesCheckNone.Image = DrivePurge.Properties.Resources.BoxesUnChecked;
      this.pmnuFilesCheckNone.Name = "pmnuFilesCheckNone";
      this.pmnuFilesCheckNone.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.N)));
      this.pmnuFilesCheckNone.Size = new global::System.Drawing.Size(219, 22);
      this.pmnuFilesCheckNone.Text = "Alle abwählen";
      this.pmnuFilesCheckNone.Click += new global::System.EventHandler(this.pmnuFilesCheckNone_Click);
      // 
      // pmnuFilesCheckReverse
      // 
      this.pmnuFilesCheckReverse.Image = DrivePurge.Properties.Resources.BoxesCheckReverse;
      this.pmnuFilesCheckReverse.Name = "pmnuFilesCheckReverse";
      this.pmnuFilesCheckReverse.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.R)));
      this.pmnuFilesCheckReverse.Size = new global::System.Drawing.Size(219, 22);
      this.pmnuFilesCheckReverse.Text = "Auswahl umkehren";
      this.pmnuFilesCheckReverse.Click += new global::System.EventHandler(this.pmnuFilesCheckReverse_Click);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new global::System.Drawing.Size(216, 6);
      // 
      // pmnuFilesOpenProperties
      // 
      this.pmnuFilesOpenProperties.Image = DrivePurge.Properties.Resources.FileProperties;
      this.pmnuFilesOpenProperties.Name = "pmnuFilesOpenProperties";
      this.pmnuFilesOpenProperties.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.P)));
      this.pmnuFilesOpenProperties.Size = new global::System.Drawing.Size(219, 22);
      this.pmnuFilesOpenProperties.Text = "Dateieigenschaften";
      this.pmnuFilesOpenProperties.Click += new global::System.EventHandler(this.pmnuFilesOpenProperties_Click);
      // 
      // pmnuFilesOpenFolder
      // 
      this.pmnuFilesOpenFolder.Image = DrivePurge.Properties.Resources.FolderSearch;
      this.pmnuFilesOpenFolder.Name = "pmnuFilesOpenFolder";
      this.pmnuFilesOpenFolder.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.O)));
      this.pmnuFilesOpenFolder.Size = new global::System.Drawing.Size(219, 22);
      this.pmnuFilesOpenFolder.Text = "Ordner öffnen";
      this.pmnuFilesOpenFolder.Click += new global::System.EventHandler(this.pmnuFilesOpenFolder_Click);
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Size = new global::System.Drawing.Size(216, 6);
      // 
      // pmnuFilesSelection
      // 
      this.pmnuFilesSelection.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.pmnuFilesSelectionCopyToClipboard,
            this.pmnuFilesSelectionSaveToFile});
      this.pmnuFilesSelection.Name = "pmnuFilesSelection";
      this.pmnuFilesSelection.Size = new global::System.Drawing.Size(219, 22);
      this.pmnuFilesSelection.Text = "Auswahl";
      // 
      // pmnuFilesSelectionSaveToFile
      // 
      this.pmnuFilesSelectionSaveToFile.Image = DrivePurge.Properties.Resources.Save;
      this.pmnuFilesSelectionSaveToFile.Name = "pmnuFilesSelectionSaveToFile";
      this.pmnuFilesSelectionSaveToFile.ShortcutKeys = ((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift)
                  | global::System.Windows.Forms.Keys.S)));
      this.pmnuFilesSelectionSaveToFile.Size = new global::System.Drawing.Size(336, 22);
      this.pmnuFilesSelectionSaveToFile.Text = "In Datei speichern...";
      this.pmnuFilesSelectionSaveToFile.Click += new global::System.EventHandler(this.pmnuFilesSelectionSaveToFile_Click);
      // 
      // pmnuFilesSelectionCopyToClipboard
      // 
      this.pmnuFilesSelectionCopyToClipboard.Image = DrivePurge.Properties.Resources.Copy;
      this.pmnuFilesSelectionCopyToClipboard.Name = "pmnuFilesSelectionCopyToClipboard";
      this.pmnuFilesSelectionCopyToClipboard.ShortcutKeys = ((global::System.Windows.Forms.Keys)(((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift)
                  | global::System.Windows.Forms.Keys.C)));
      this.pmnuFilesSelectionCopyToClipboard.Size = new global::System.Drawing.Size(336, 22);
      this.pmnuFilesSelectionCopyToClipboard.Text = "In Zwischenablage kopieren";
      this.pmnuFilesSelectionCopyToClipboard.Click += new global::System.EventHandler(this.pmnuFilesSelectionCopyToClipboard_Click);
      // 
      // ilCheckFiles
      // 
      this.ilCheckFiles.ImageStream = ((global::System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCheckFiles.ImageStream")));
      this.ilCheckFiles.TransparentColor = global::System.Drawing.Color.Transparent;
      this.ilCheckFiles.Images.SetKeyName(0, "File.ico");
      // 
      // tbFiles
      // 
      this.tbFiles.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.tbFilesSelCheck,
            this.tbFilesSelUncheck,
            this.toolStripSeparator1,
            this.tbFilesCheckAll,
            this.tbFilesCheckNone,
            this.tbFilesCheckReverse,
            this.toolStripSeparator2,
            this.tbFilesOpenProperties,
            this.tbFilesOpenFolder});
      this.tbFiles.Location = new global::System.Drawing.Point(0, 0);
      this.tbFiles.Name = "tbFiles";
      this.tbFiles.Size = new global::System.Drawing.Size(753, 25);
      this.tbFiles.TabIndex = 5;
      // 
      // tbFilesSelCheck
      // 
      this.tbFilesSelCheck.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbFilesSelCheck.Image = DrivePurge.Properties.Resources.BoxChecked;
      this.tbFilesSelCheck.ImageTransparentColor = global::System.Drawing.Color.Magenta;
      this.tbFilesSelCheck.Name = "tbFilesSelCheck";
      this.tbFilesSelCheck.Size = new global::System.Drawing.Size(23, 22);
      this.tbFilesSelCheck.ToolTipText = "Auswählen";
      this.tbFilesSelCheck.Click += new global::System.EventHandler(this.pmnuFilesSelCheck_Click);
      // 
      // tbFilesSelUncheck
      // 
      this.tbFilesSelUncheck.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbFilesSelUncheck.Image = DrivePurge.Properties.Resources.BoxUnChecked;
      this.tbFilesSelUncheck.ImageTransparentColor = global::System.Drawing.Color.Magenta;
      this.tbFilesSelUncheck.Name = "tbFilesSelUncheck";
      this.tbFilesSelUncheck.Size = new global::System.Drawing.Size(23, 22);
      this.tbFilesSelUncheck.ToolTipText = "Abwählen";
      this.tbFilesSelUncheck.Click += new global::System.EventHandler(this.pmnuFilesSelUncheck_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new global::System.Drawing.Size(6, 25);
      // 
      // tbFilesCheckAll
      // 
      this.tbFilesCheckAll.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbFilesCheckAll.Image = DrivePurge.Properties.Resources.BoxesChecked;
      this.tbFilesCheckAll.ImageTransparentColor = global::System.Drawing.Color.Magenta;
      this.tbFilesCheckAll.Name = "tbFilesCheckAll";
      this.tbFilesCheckAll.Size = new global::System.Drawing.Size(23, 22);
      this.tbFilesCheckAll.ToolTipText = "Alle auswählen";
      this.tbFilesCheckAll.Click += new global::System.EventHandler(this.pmnuFilesCheckAll_Click);
      // 
      // tbFilesCheckNone
      // 
      this.tbFilesCheckNone.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbFilesCheckNone.Image = DrivePurge.Properties.Resources.BoxesUnChecked;
      this.tbFilesCheckNone.ImageTransparentColor = global::System.Drawing.Color.Magenta;
      this.tbFilesCheckNone.Name = "tbFilesCheckNone";
      this.tbFilesCheckNone.Size = new global::System.Drawing.Size(23, 22);
      this.tbFilesCheckNone.ToolTipText = "Alle abwählen";
      this.tbFilesCheckNone.Click += new global::System.EventHandler(this.pmnuFilesCheckNone_Click);
      // 
      // tbFilesCheckReverse
      // 
      this.tbFilesCheckReverse.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbFilesCheckReverse.Image = DrivePurge.Properties.Resources.BoxesCheckReverse;
      this.tbFilesCheckReverse.ImageTransparentColor = global::System.Drawing.Color.Magenta;
      this.tbFilesCheckReverse.Name = "tbFilesCheckReverse";
      this.tbFilesCheckReverse.Size = new global::System.Drawing.Size(23, 22);
      this.tbFilesCheckReverse.ToolTipText = "Auswahl umkehren";
      this.tbFilesCheckReverse.Click += new global::System.EventHandler(this.pmnuFilesCheckReverse_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new global::System.Drawing.Size(6, 25);
      // 
      // tbFilesOpenProperties
      // 
      this.tbFilesOpenProperties.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbFilesOpenProperties.Image = DrivePurge.Properties.Resources.FileProperties;
      this.tbFilesOpenProperties.ImageTransparentColor = global::System.Drawing.Color.Magenta;
      this.tbFilesOpenProperties.Name = "tbFilesOpenProperties";
      this.tbFilesOpenProperties.Size = new global::System.Drawing.Size(23, 22);
      this.tbFilesOpenProperties.ToolTipText = "Dateieigenschaften";
      this.tbFilesOpenProperties.Click += new global::System.EventHandler(this.pmnuFilesOpenProperties_Click);
      // 
      // tbFilesOpenFolder
      // 
      this.tbFilesOpenFolder.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbFilesOpenFolder.Image = DrivePurge.Properties.Resources.FolderSearch;
      this.tbFilesOpenFolder.ImageTransparentColor = global::System.Drawing.Color.Magenta;
      this.tbFilesOpenFolder.Name = "tbFilesOpenFolder";
      this.tbFilesOpenFolder.Size = new global::System.Drawing.Size(23, 22);
      this.tbFilesOpenFolder.ToolTipText = "Ordner öffnen";
      this.tbFilesOpenFolder.Click += new global::System.EventHandler(this.pmnuFilesOpenFolder_Click);
      // 
      // pnlContent
      // 
      this.pnlContent.Controls.Add(this.lvFiles);
      this.pnlContent.Controls.Add(this.pnlBottom);
      this.pnlContent.Dock = global::System.Windows.Forms.DockStyle.Fill;
      this.pnlContent.Location = new global::System.Drawing.Point(0, 25);
      this.pnlContent.Name = "pnlContent";
      this.pnlContent.Padding = new global::System.Windows.Forms.Padding(6);
      this.pnlContent.Size = new global::System.Drawing.Size(753, 432);
      this.pnlContent.TabIndex = 7;
      // 
      // formCheckFiles
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new global::System.Drawing.Size(753, 457);
      this.Controls.Add(this.pnlContent);
      this.Controls.Add(this.tbFiles);
      this.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimizeBox = false;
      this.Name = "formCheckFiles";
      this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Auswahl ändern";
      this.Load += new global::System.EventHandler(this.formCheckFiles_Load);
      this.Shown += new global::System.EventHandler(this.formCheckFiles_Shown);
      this.pnlBottom.ResumeLayout(false);
      this.pmnuFiles.ResumeLayout(false);
      this.tbFiles.ResumeLayout(false);
      this.tbFiles.PerformLayout();
      this.pnlContent.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// Owns the context menu and image list created with it in InitializeComponent, and is released
    /// in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel pnlBottom;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.ListView lvFiles;
    private System.Windows.Forms.ColumnHeader colFileName;
    private System.Windows.Forms.ColumnHeader colFileSize;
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
    private System.Windows.Forms.ContextMenuStrip pmnuFiles;
    private System.Windows.Forms.ToolStripMenuItem pmnuFilesSelCheck;
    private System.Windows.Forms.ToolStripMenuItem pmnuFilesSelUncheck;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem pmnuFilesCheckAll;
    private System.Windows.Forms.ToolStripMenuItem pmnuFilesCheckNone;
    private System.Windows.Forms.ToolStripMenuItem pmnuFilesCheckReverse;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem pmnuFilesOpenProperties;
    private System.Windows.Forms.ToolStripMenuItem pmnuFilesOpenFolder;
    private System.Windows.Forms.Panel pnlContent;
    private System.Windows.Forms.ColumnHeader colFilePattern;
    private System.Windows.Forms.ImageList ilCheckFiles;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem pmnuFilesSelection;
    private System.Windows.Forms.ToolStripMenuItem pmnuFilesSelectionSaveToFile;
    private System.Windows.Forms.ToolStripMenuItem pmnuFilesSelectionCopyToClipboard;
    private System.Windows.Forms.SaveFileDialog dlgSave;

    #endregion
  }
}
