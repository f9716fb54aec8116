/*
 * Lets the user review the file and registry entries in pub_ResultFileList and
 * pub_ResultRegistryList, change which ones are checked, and write the checked states back when OK
 * is pressed. Load builds one cached ListViewItem per record into priv_FileLVItems and
 * priv_RegistryLVItems. Both list views run in virtual mode, so RetrieveVirtualItem hands out
 * those same cached objects and toggles made through the list views land in the arrays. Shown then
 * sets the virtual list sizes, so the caller must fill both public lists before the form loads,
 * and the arrays must stay index-aligned with them. On each tab, toolbar buttons and context menu
 * items share click handlers, the selection count enables them, and selections can be copied to
 * the clipboard or saved as text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static DrivePurge.CleanerSysTrack;
using Microsoft.Win32;

namespace DrivePurge
{
    public partial class formCheckRegFiles : Form
    {
        /// <summary>
        /// Filled by the caller before the form is shown. Load reads each record's Checked flag,
        /// and btnOk_Click writes the edited flags back by index, so the list must not change while
        /// the form is open.
        /// </summary>
        public List<CResultFileRecord>     pub_ResultFileList     = new List<CResultFileRecord>();
        /// <summary>
        /// Registry counterpart of pub_ResultFileList, with the same rules: it is read in Load and
        /// written back by index on OK.
        /// </summary>
        public List<CResultRegistryRecord> pub_ResultRegistryList = new List<CResultRegistryRecord>();

        public formCheckRegFiles()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the cached items, lays out the buttons and drops a tab whose list is empty. It
        /// runs before Shown, which relies on both arrays existing, even with zero length.
        /// </summary>
        private void formCheckRegFiles_Load(object sender, EventArgs e)
        {
            // Texts and font are set first, so the items built below are created after the form
            // font has changed.
            UpdateLanguage();

            // Fill file list
            priv_FileLVItems = new ListViewItem[pub_ResultFileList.Count];
            // The loop index is also the item's position in the virtual list, which lets
            // RetrieveVirtualItem and btnOk_Click map rows to records directly.
            for (int i = 0; i < pub_ResultFileList.Count; i++)
            {
                priv_FileLVItems[i] = new ListViewItem();
                // Index 0 of ilCheckRegFiles is the image keyed File.ico.
                priv_FileLVItems[i].ImageIndex  = 0;
                priv_FileLVItems[i].Checked     = pub_ResultFileList[i].Checked;
                priv_FileLVItems[i].Text        = pub_ResultFileList[i].FullPath;
                // Bytes are divided by 1024 and formatted with group separators and no decimals.
                // For example, 2,097,152 bytes gives 2048, shown through the text template as
                // "2,048 KB", with the separator taken from the current culture.
                priv_FileLVItems[i].SubItems.Add(Lng.Str("Lists.FileSizeKB", "{0} KB", (pub_ResultFileList[i].FileSize / 1024).ToString("#,##0")));
            }

            // Fill registry list
            priv_RegistryLVItems = new ListViewItem[pub_ResultRegistryList.Count];
            for (int i = 0; i < pub_ResultRegistryList.Count; i++)
            {
                priv_RegistryLVItems[i] = new ListViewItem();
                // Keys get image 1 (keyed Folder.ico) and values get image 2 (keyed Value.ico)
                // from the shared image list.
                if (pub_ResultRegistryList[i].IsKey)
                {
                    priv_RegistryLVItems[i].ImageIndex = 1;
                }
                else
                {
                    priv_RegistryLVItems[i].ImageIndex = 2;
                }
                priv_RegistryLVItems[i].Checked     = pub_ResultRegistryList[i].Checked;
                priv_RegistryLVItems[i].Text        = pub_ResultRegistryList[i].Key;
                // The value text becomes SubItems[1], which the copy and save handlers test for
                // emptiness to decide whether to append "|value".
                priv_RegistryLVItems[i].SubItems.Add(pub_ResultRegistryList[i].Value);
            }

            // Adjust control positions
            pnlBottom_Resize(sender, e);

            // Hide unnecessary tabs
            tabMain.SelectedTab = tabRegistry;
            // Both tabs are selected in turn, so the files tab ends up selected when both lists
            // have entries.
            tabMain.SelectedTab = tabFiles;
            // An empty file list removes the files tab and returns early. The registry check below
            // is then skipped, so when both lists are empty the registry tab stays.
            if (pub_ResultFileList.Count == 0)
            {
                tabFiles.Dispose();
                tabMain.SelectedTab = tabRegistry;
                return;
            }
            if (pub_ResultRegistryList.Count == 0)
            {
                tabRegistry.Dispose();
                tabMain.SelectedTab = tabFiles;
                return;
            }
        }

        /// <summary>
        /// VirtualListSize is set here rather than in Load, so RetrieveVirtualItem is only asked
        /// for rows once the arrays are filled. Each list then gets its first row selected and its
        /// first column widened.
        /// </summary>
        private void formCheckRegFiles_Shown(object sender, EventArgs e)
        {
            // Update listview
            lvFiles.VirtualListSize = pub_ResultFileList.Count;
            // Refresh makes the list repaint right away and fetch its visible rows from the array.
            lvFiles.Refresh();

            // Select first item for non-empty list
            if ((priv_FileLVItems.Length > 0) & (lvFiles.VirtualListSize > 0))
            {
                lvFiles.EnsureVisible(0);
                // In virtual mode Items[0] comes through RetrieveVirtualItem, so this selects and
                // focuses the cached item for the first record.
                lvFiles.Items[0].Selected = true;
                lvFiles.Items[0].Focused  = true;
            }

            // Resize colums to match client space
            colFileName.Width = lvFiles.ClientSize.Width - colFileSize.Width - 1;

            // Update listview
            lvRegistry.VirtualListSize = pub_ResultRegistryList.Count;
            // Same steps as for the file list, applied to the registry list and its array.
            lvRegistry.Refresh();

            // Select first item for non-empty list
            if ((priv_RegistryLVItems.Length > 0) & (lvRegistry.VirtualListSize > 0))
            {
                lvRegistry.EnsureVisible(0);
                lvRegistry.Items[0].Selected = true;
                lvRegistry.Items[0].Focused  = true;
            }

            // Resize colums to match client space
            colRegKey.Width = lvRegistry.ClientSize.Width - colRegValue.Width - 1;
        }

        /// <summary>
        /// Keeps Cancel in the bottom-right corner of the panel, with OK to its left. The gap
        /// between the buttons equals Cancel's top offset. With a 706×31 panel and 120×26 buttons,
        /// Cancel goes to Top 5 and Left 586, and OK to Top 5 and Left 586 − 120 − 5 = 461.
        /// </summary>
        private void pnlBottom_Resize(object sender, EventArgs e)
        {
            btnCancel.Top  = pnlBottom.ClientSize.Height - btnCancel.Height;
            btnCancel.Left = pnlBottom.ClientSize.Width  - btnCancel.Width;
            btnOk.Top      = btnCancel.Top;
            btnOk.Left     = btnCancel.Left - btnOk.Width - btnOk.Top;
        }

        /// <summary>
        /// Copies the edited checked states back into the caller's records by index. The button's
        /// DialogResult is OK, so the form closes after this runs. Cancel skips the copy and leaves
        /// the records unchanged.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < pub_ResultFileList.Count; i++)
            {
                pub_ResultFileList[i].Checked = priv_FileLVItems[i].Checked;
            }
            for (int i = 0; i < pub_ResultRegistryList.Count; i++)
            {
                pub_ResultRegistryList[i].Checked = priv_RegistryLVItems[i].Checked;
            }
        }


        /// <summary>
        /// One cached item per file record, in the same order as pub_ResultFileList. It is the
        /// store the virtual list draws from, and it holds the checked states until OK copies them
        /// back.
        /// </summary>
        private ListViewItem[] priv_FileLVItems;

        /// <summary>
        /// The header is left to the default drawing. OwnerDraw is on, so this handler is needed
        /// for the header to appear.
        /// </summary>
        private void lvFiles_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void lvFiles_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Every row is drawn by the default renderer, checkbox included.
            e.DrawDefault = true;

            // Let it toggle its own "Checked" state before we draw it
            if (!e.Item.Checked)
            {
                // Setting true and then false leaves the item unchecked. Checked items skip this
                // pair of assignments.
                e.Item.Checked = true;
                e.Item.Checked = false;
            }
        }

        /// <summary>
        /// Space toggles the checkbox of the one selected row. With no selection or several
        /// selected rows the key does nothing.
        /// </summary>
        private void lvFiles_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != ' ')
                return;

            // Toggle item
            if (lvFiles.SelectedIndices.Count != 1)
                return;
            // In virtual mode this returns the cached item from priv_FileLVItems, so the toggle
            // below changes the state that OK later reads.
            ListViewItem CurrentItem = lvFiles.Items[lvFiles.SelectedIndices[0]];
            if (CurrentItem != null)
            {
                CurrentItem.Checked = !CurrentItem.Checked;
                lvFiles.Invalidate(CurrentItem.Bounds);
            }
        }

        /// <summary>
        /// A left or right click on a row's checkbox toggles it and makes that row the only
        /// selected and focused row. Clicks elsewhere on a row are ignored here.
        /// </summary>
        private void lvFiles_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem CurrentItem = lvFiles.GetItemAt(e.X, e.Y);
            if (CurrentItem == null)
                return;

            // If over checkbox, toggle and select item
            ListViewHitTestInfo HitInfo = lvFiles.HitTest(e.Location);
            // StateImage is the hit-test area of the checkbox.
            if (HitInfo.Location == ListViewHitTestLocations.StateImage)
            {
                // Toggle item
                CurrentItem.Checked = !CurrentItem.Checked;

                // Select and focus item
                lvFiles.SelectedIndices.Clear();
                // Selection was cleared just before, so this row becomes the single selection,
                // which enables the single-item toolbar buttons.
                CurrentItem.Selected = true;
                CurrentItem.Focused  = true;

                lvFiles.Invalidate(CurrentItem.Bounds);
            }
        }

        /// <summary>
        /// Only repaints the row under the cursor. Nothing changes on a double click.
        /// </summary>
        private void lvFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem CurrentItem = lvFiles.GetItemAt(e.X, e.Y);
            if (CurrentItem == null)
                return;

            // Repaint item
            lvFiles.Invalidate(CurrentItem.Bounds);
        }

        private void lvFiles_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Hands out the cached item for the requested row. ItemIndex stays below
            // VirtualListSize, which Shown sets to the list count, and that matches the array
            // length.
            e.Item = priv_FileLVItems[e.ItemIndex];
        }

        /// <summary>
        /// Toolbar buttons that act on the selection need at least one selected row. Properties and
        /// open folder need exactly one.
        /// </summary>
        private void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool ItemsSelected = lvFiles.SelectedIndices.Count > 0;
            bool SingleItemSelected = lvFiles.SelectedIndices.Count == 1;

            tbFilesSelCheck.Enabled          = ItemsSelected;
            tbFilesSelUncheck.Enabled        = ItemsSelected;
            tbFilesOpenProperties.Enabled    = SingleItemSelected;
            tbFilesOpenFolder.Enabled        = SingleItemSelected;
        }

        /// <summary>
        /// In virtual mode, range selections raise this event instead of per-item changes, so it is
        /// forwarded to keep the toolbar state in step.
        /// </summary>
        private void lvFiles_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            lvFiles_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Enables context menu items by the selection count each time the menu opens, using the
        /// same rules as the toolbar.
        /// </summary>
        private void pmnuFiles_Opening(object sender, CancelEventArgs e)
        {
            bool ItemsSelected = lvFiles.SelectedIndices.Count > 0;
            bool SingleItemSelected = lvFiles.SelectedIndices.Count == 1;

            pmnuFilesSelCheck.Enabled        = ItemsSelected;
            pmnuFilesSelUncheck.Enabled      = ItemsSelected;
            pmnuFilesOpenProperties.Enabled  = SingleItemSelected;
            pmnuFilesOpenFolder.Enabled      = SingleItemSelected;
            pmnuFilesSelection.Enabled       = ItemsSelected;
        }

        /// <summary>
        /// Shared by the context menu item and the toolbar button. The guard makes a call with
        /// nothing selected a no-op.
        /// </summary>
        private void pmnuFilesSelCheck_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedIndices.Count < 1)
                return;

            foreach (int SelIndex in lvFiles.SelectedIndices)
            {
                // SelectedIndices holds row numbers, which are also indices into the cached array.
                priv_FileLVItems[SelIndex].Checked = true;
            }
            // Repaints the whole list so the changed checkboxes show.
            lvFiles.Refresh();
        }

        private void pmnuFilesSelUncheck_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedIndices.Count < 1)
                return;

            foreach (int SelIndex in lvFiles.SelectedIndices)
            {
                priv_FileLVItems[SelIndex].Checked = false;
            }
            lvFiles.Refresh();
        }

        /// <summary>
        /// Acts on every record, not just the selection. The same loop pattern serves check none
        /// and reverse below.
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
        /// The item text is the record's FullPath set in Load, so the full file path is passed on.
        /// </summary>
        private void pmnuFilesOpenProperties_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedIndices.Count != 1)
                return;

            Fnc.ShowFileProperties(priv_FileLVItems[lvFiles.SelectedIndices[0]].Text);
        }

        private void pmnuFilesOpenFolder_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedIndices.Count != 1)
                return;

            // Starts Explorer at the selected file. Any failure to start it is caught and reported
            // with a message box.
            try
            {
                System.Diagnostics.Process ExplorerProcess = new System.Diagnostics.Process();
                // %WinDir% is expanded so Explorer is started by its full path under the Windows
                // folder.
                ExplorerProcess.StartInfo.FileName = Fnc.ExpandEnvVars(@"%WinDir%\explorer.exe");
                // The Explorer argument "/select," opens the containing folder with the file
                // highlighted. The path is quoted so spaces do not split it into separate arguments.
                ExplorerProcess.StartInfo.Arguments = "/select,\"" + priv_FileLVItems[lvFiles.SelectedIndices[0]].Text + "\"";
                ExplorerProcess.StartInfo.UseShellExecute = true;
                ExplorerProcess.Start();
            }
            catch
            {
                MessageBox.Show(this, Lng.Str("General.MsgExplorerStartErrorText", "Der Windows Explorer konnte nicht gestartet werden."), Lng.Str("General.MsgExplorerStartErrorTitle", "Windows Explorer ausführen"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts the full paths of the selected files on the clipboard as Unicode text, one per
        /// line, in SelectedIndices order. With no selection the clipboard is left untouched.
        /// </summary>
        private void pmnuFilesSelectionCopyToClipboard_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedIndices.Count < 1)
                return;

            System.Text.StringBuilder FileSels = new System.Text.StringBuilder();
            foreach (int SelIndex in lvFiles.SelectedIndices)
            {
                FileSels.AppendLine(priv_FileLVItems[SelIndex].Text);
            }

            // The clipboard is cleared first, so only the text format set next remains on it.
            Clipboard.Clear();
            Clipboard.SetText(FileSels.ToString(), TextDataFormat.UnicodeText);
        }

        /// <summary>
        /// Builds the same one-path-per-line text as the clipboard copy, then asks for a target
        /// file.
        /// </summary>
        private void pmnuFilesSelectionSaveToFile_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedIndices.Count < 1)
                return;

            System.Text.StringBuilder FileSels = new System.Text.StringBuilder();
            foreach (int SelIndex in lvFiles.SelectedIndices)
            {
                FileSels.AppendLine(priv_FileLVItems[SelIndex].Text);
            }

            // Let user select file
            dlgSave.Title      = Lng.Str("CheckRegFiles.DlgSelFilesSaveToFile.Title", "Dateinamen speichern unter");
            // The filter string pairs each description with its pattern: text files (*.txt) first,
            // then all files.
            dlgSave.Filter     = Lng.Str("General.FileFilter.TXT", "Textdateien (*.txt)") + "|*.txt|" + Lng.Str("General.FileFilter.All", "Alle Dateien (*.*)") + "|*.*";
            dlgSave.FilterIndex = 0;

            // If the user cancels the dialog, nothing is written.
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                // The text is saved as UTF-8 through Fnc.SaveTextFile.
                Fnc.SaveTextFile(dlgSave.FileName, FileSels.ToString(), System.Text.Encoding.UTF8);
            }
        }


        /// <summary>
        /// Registry counterpart of priv_FileLVItems: one cached item per registry record, in list
        /// order, holding the checked states until OK.
        /// </summary>
        private ListViewItem[] priv_RegistryLVItems;

        private void lvRegistry_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Same drawing rule as the file list: default drawing, with unchecked items going through
        /// a true-then-false assignment first.
        /// </summary>
        private void lvRegistry_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;

            // Let it toggle its own "Checked" state before we draw it
            if (!e.Item.Checked)
            {
                e.Item.Checked = true;
                e.Item.Checked = false;
            }
        }

        /// <summary>
        /// Space toggles the one selected registry row, as in the file list.
        /// </summary>
        private void lvRegistry_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != ' ')
                return;

            // Toggle item
            if (lvRegistry.SelectedIndices.Count != 1)
                return;
            // Through RetrieveVirtualItem this is the cached item in priv_RegistryLVItems.
            ListViewItem CurrentItem = lvRegistry.Items[lvRegistry.SelectedIndices[0]];
            if (CurrentItem != null)
            {
                CurrentItem.Checked = !CurrentItem.Checked;
                lvRegistry.Invalidate(CurrentItem.Bounds);
            }
        }

        /// <summary>
        /// Toggles the checkbox under the cursor and makes that row the sole selection, as in the
        /// file list.
        /// </summary>
        private void lvRegistry_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem CurrentItem = lvRegistry.GetItemAt(e.X, e.Y);
            if (CurrentItem == null)
                return;

            // If over checkbox, toggle and select item
            ListViewHitTestInfo HitInfo = lvRegistry.HitTest(e.Location);
            if (HitInfo.Location == ListViewHitTestLocations.StateImage)
            {
                // Toggle item
                CurrentItem.Checked = !CurrentItem.Checked;

                // Select and focus item
                lvRegistry.SelectedIndices.Clear();
                CurrentItem.Selected = true;
                CurrentItem.Focused  = true;

                lvRegistry.Invalidate(CurrentItem.Bounds);
            }
        }

        private void lvRegistry_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem CurrentItem = lvRegistry.GetItemAt(e.X, e.Y);
            if (CurrentItem == null)
                return;

            // Repaint item
            lvRegistry.Invalidate(CurrentItem.Bounds);
        }

        /// <summary>
        /// Returns the cached registry item for the requested row index.
        /// </summary>
        private void lvRegistry_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = priv_RegistryLVItems[e.ItemIndex];
        }

        /// <summary>
        /// Single-item actions here are limited to opening the key in RegEdit.
        /// </summary>
        private void lvRegistry_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool ItemsSelected = lvRegistry.SelectedIndices.Count > 0;
            bool SingleItemSelected = lvRegistry.SelectedIndices.Count == 1;

            tbRegistrySelCheck.Enabled      = ItemsSelected;
            tbRegistrySelUncheck.Enabled    = ItemsSelected;
            tbRegistryOpenRegEdit.Enabled   = SingleItemSelected;
        }

        /// <summary>
        /// Forwards range selections so the toolbar state also updates for virtual-mode range
        /// changes.
        /// </summary>
        private void lvRegistry_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            lvRegistry_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Enables context menu items on each opening. The Auswahl submenu needs at least one
        /// selected row.
        /// </summary>
        private void pmnuRegistry_Opening(object sender, CancelEventArgs e)
        {
            bool ItemsSelected = lvRegistry.SelectedIndices.Count > 0;
            bool SingleItemSelected = lvRegistry.SelectedIndices.Count == 1;

            pmnuRegistrySelCheck.Enabled        = ItemsSelected;
            pmnuRegistrySelUncheck.Enabled      = ItemsSelected;
            pmnuRegistryOpenRegEdit.Enabled     = SingleItemSelected;
            pmnuRegistrySelection.Enabled       = ItemsSelected;
        }

        /// <summary>
        /// The registry handlers below mirror the file handlers: they act on the cached array and
        /// then repaint the list.
        /// </summary>
        private void pmnuRegistrySelCheck_Click(object sender, EventArgs e)
        {
            if (lvRegistry.SelectedIndices.Count < 1)
                return;

            foreach (int SelIndex in lvRegistry.SelectedIndices)
            {
                priv_RegistryLVItems[SelIndex].Checked = true;
            }
            lvRegistry.Refresh();
        }

        private void pmnuRegistrySelUncheck_Click(object sender, EventArgs e)
        {
            if (lvRegistry.SelectedIndices.Count < 1)
                return;

            foreach (int SelIndex in lvRegistry.SelectedIndices)
            {
                priv_RegistryLVItems[SelIndex].Checked = false;
            }
            lvRegistry.Refresh();
        }

        private void pmnuRegistryCheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < priv_RegistryLVItems.Length; i++)
            {
                priv_RegistryLVItems[i].Checked = true;
            }
            lvRegistry.Refresh();
        }

        private void pmnuRegistryCheckNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < priv_RegistryLVItems.Length; i++)
            {
                priv_RegistryLVItems[i].Checked = false;
            }
            lvRegistry.Refresh();
        }

        private void pmnuRegistryCheckReverse_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < priv_RegistryLVItems.Length; i++)
            {
                priv_RegistryLVItems[i].Checked = !priv_RegistryLVItems[i].Checked;
            }
            lvRegistry.Refresh();
        }

        private void pmnuRegistryOpenRegEdit_Click(object sender, EventArgs e)
        {
            if (lvRegistry.SelectedIndices.Count != 1)
                return;

            // Stores the selected key, passed through RegistryWrapper.ShortKeyToLongKey, as
            // LastKey under RegEdit's applet key, so RegEdit opens at that key. This write is
            // outside the try block, so only a failure to start RegEdit reaches the message box.
            RegistryWrapper.SetValueString(@"HKCU\Software\Microsoft\Windows\CurrentVersion\Applets\Regedit", "LastKey", RegistryWrapper.ShortKeyToLongKey(priv_RegistryLVItems[lvRegistry.SelectedIndices[0]].Text));
            try
            {
                System.Diagnostics.Process RegEditProcess = new System.Diagnostics.Process();
                RegEditProcess.StartInfo.FileName = Fnc.ExpandEnvVars(@"%WinDir%\regedit.exe");
                RegEditProcess.StartInfo.UseShellExecute = true;
                RegEditProcess.Start();
            }
            catch
            {
                MessageBox.Show(this, Lng.Str("General.MsgRegEditStartErrorText", "Der Windows Registrierungseditor konnte nicht gestartet werden."), Lng.Str("General.MsgRegEditStartErrorTitle", "Windows Registrierungseditor ausführen"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the selected entries one per line. An entry with a value becomes "key|value", for
        /// example "HKCU\Software\Demo|Path", and a bare key is written alone.
        /// </summary>
        private void pmnuRegistrySelectionCopyToClipboard_Click(object sender, EventArgs e)
        {
            if (lvRegistry.SelectedIndices.Count < 1)
                return;

            System.Text.StringBuilder RegSels = new System.Text.StringBuilder();
            foreach (int SelIndex in lvRegistry.SelectedIndices)
            {
                // An empty value text, such as a row for a key, is the case that leaves off the
                // "|" separator.
                if (priv_RegistryLVItems[SelIndex].SubItems[1].Text != "")
                    RegSels.AppendLine(priv_RegistryLVItems[SelIndex].Text + "|" + priv_RegistryLVItems[SelIndex].SubItems[1].Text);
                else
                    RegSels.AppendLine(priv_RegistryLVItems[SelIndex].Text);
            }

            Clipboard.Clear();
            Clipboard.SetText(RegSels.ToString(), TextDataFormat.UnicodeText);
        }

        /// <summary>
        /// Builds the same "key|value" lines as the clipboard copy, then saves them as UTF-8 to a
        /// file the user picks.
        /// </summary>
        private void pmnuRegistrySelectionSaveToFile_Click(object sender, EventArgs e)
        {
            if (lvRegistry.SelectedIndices.Count < 1)
                return;

            System.Text.StringBuilder RegSels = new System.Text.StringBuilder();
            foreach (int SelIndex in lvRegistry.SelectedIndices)
            {
                if (priv_RegistryLVItems[SelIndex].SubItems[1].Text != "")
                    RegSels.AppendLine(priv_RegistryLVItems[SelIndex].Text + "|" + priv_RegistryLVItems[SelIndex].SubItems[1].Text);
                else
                    RegSels.AppendLine(priv_RegistryLVItems[SelIndex].Text);
            }

            // Let user select file
            dlgSave.Title      = Lng.Str("CheckRegFiles.DlgSelRegistrySaveToFile.Title", "Registrierungseinträge speichern unter");
            dlgSave.Filter     = Lng.Str("General.FileFilter.TXT", "Textdateien (*.txt)") + "|*.txt|" + Lng.Str("General.FileFilter.All", "Alle Dateien (*.*)") + "|*.*";
            dlgSave.FilterIndex = 0;

            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                Fnc.SaveTextFile(dlgSave.FileName, RegSels.ToString(), System.Text.Encoding.UTF8);
            }
        }


        /// <summary>
        /// Sets the form font, title, tab, column, tooltip and menu texts by key, each with a
        /// default text passed alongside. The &amp; in menu texts marks the access key.
        /// </summary>
        private void UpdateLanguage()
        {
            int LngFontSize = 0;
            // The size must be a whole number. A text such as "8.25" makes Convert.ToInt32 throw,
            // and size 8 is used instead.
            try { LngFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8")); }
            catch   { LngFontSize = 8; }

            // Language texts
            Font  = new System.Drawing.Font(Lng.Str("General.Font.Name", "Tahoma"), LngFontSize);
            Text  = Lng.Str("CheckRegFiles.Form.Title", "Auswahl ändern");

            tabRegistry.Text                  = Lng.Str("CheckRegFiles.tabRegistry", "Registrierungseinträge");

            colRegKey.Text                    = Lng.Str("CheckRegFiles.colRegKey", "Schlüssel");
            colRegValue.Text                  = Lng.Str("CheckRegFiles.colRegValue", "Wert");

            tbRegistrySelCheck.ToolTipText    = Lng.Str("CheckRegFiles.tbRegistrySelCheck", "Auswählen");
            tbRegistrySelUncheck.ToolTipText  = Lng.Str("CheckRegFiles.tbRegistrySelUncheck", "Abwählen");
            tbRegistryCheckAll.ToolTipText    = Lng.Str("CheckRegFiles.tbRegistryCheckAll", "Alle auswählen");
            tbRegistryCheckNone.ToolTipText   = Lng.Str("CheckRegFiles.tbRegistryCheckNone", "Alle abwählen");
            tbRegistryCheckReverse.ToolTipText = Lng.Str("CheckRegFiles.tbRegistryCheckReverse", "Auswahl umkehren");
            tbRegistryOpenRegEdit.ToolTipText  = Lng.Str("CheckRegFiles.tbRegistryOpenRegEdit", "Mit RegEdit öffnen");

            pmnuRegistrySelCheck.Text         = Lng.Str("CheckRegFiles.pmnuRegistrySelCheck", "Au&swählen");
            pmnuRegistrySelUncheck.Text       = Lng.Str("CheckRegFiles.pmnuRegistrySelUncheck", "A&bwählen");
            pmnuRegistryCheckAll.Text         = Lng.Str("CheckRegFiles.pmnuRegistryCheckAll", "&Alle auswählen");
            pmnuRegistryCheckNone.Text        = Lng.Str("CheckRegFiles.pmnuRegistryCheckNone", "Alle abwähle&n");
            pmnuRegistryCheckReverse.Text     = Lng.Str("CheckRegFiles.pmnuRegistryCheckReverse", "Auswahl &umkehren");
            pmnuRegistryOpenRegEdit.Text     = Lng.Str("CheckRegFiles.pmnuRegistryOpenRegEdit", "Mit &RegEdit öffnen");
            pmnuRegistrySelection.Text             = Lng.Str("CheckRegFiles.pmnuRegistrySelection", "Auswahl");
            pmnuRegistrySelectionCopyToClipboard.Text = Lng.Str("CheckRegFiles.pmnuRegistrySelectionCopyToClipboard", "In Zwischenablage &kopieren");
            pmnuRegistrySelectionSaveToFile.Text      = Lng.Str("CheckRegFiles.pmnuRegistrySelectionSaveToFile", "In Datei &speichern...");

            tabFiles.Text                     = Lng.Str("CheckRegFiles.tabFiles", "Dateien");
            
            colFileName.Text                  = Lng.Str("CheckRegFiles.colFileName", "Dateiname");
            colFileSize.Text                  = Lng.Str("CheckRegFiles.colFileSize", "Größe");

            tbFilesSelCheck.ToolTipText       = Lng.Str("CheckFiles.tbFilesSelCheck", "Auswählen");
            tbFilesSelUncheck.ToolTipText     = Lng.Str("CheckFiles.tbFilesSelUncheck", "Abwählen");
            tbFilesCheckAll.ToolTipText       = Lng.Str("CheckFiles.tbFilesCheckAll", "Alle auswählen");
            tbFilesCheckNone.ToolTipText      = Lng.Str("CheckFiles.tbFilesCheckNone", "Alle abwählen");
            tbFilesCheckReverse.ToolTipText   = Lng.Str("CheckFiles.tbFilesCheckReverse", "Auswahl umkehren");
            tbFilesOpenProperties.ToolTipText = Lng.Str("CheckFiles.tbFilesOpenProperties", "Dateieigenschaften");
            tbFilesOpenFolder.ToolTipText     = Lng.Str("CheckFiles.tbFilesOpenFolder", "Ordner öffnen");
            
            pmnuFilesSelCheck.Text            = Lng.Str("CheckFiles.pmnuFilesSelCheck", "Au&swählen");
            pmnuFilesSelUncheck.Text          = Lng.Str("CheckFiles.pmnuFilesSelUncheck", "A&bwählen");
            pmnuFilesCheckAll.Text            = Lng.Str("CheckFiles.pmnuFilesCheckAll", "&Alle auswählen");
            pmnuFilesCheckNone.Text           = Lng.Str("CheckFiles.pmnuFilesCheckNone", "Alle abwähle&n");
            pmnuFilesCheckReverse.Text        = Lng.Str("CheckFiles.pmnuFilesCheckReverse", "Auswahl &umkehren");
            pmnuFilesOpenProperties.Text      = Lng.Str("CheckFiles.pmnuFilesOpenProperties", "&Dateieigenschaften");
            pmnuFilesOpenFolder.Text          = Lng.Str("CheckFiles.pmnuFilesOpenFolder", "&Ordner öffnen");
            pmnuFilesSelection.Text           = Lng.Str("CheckFiles.pmnuFilesSelection", "Auswahl");
            pmnuFilesSelectionCopyToClipboard.Text = Lng.Str("CheckFiles.pmnuFilesSelectionCopyToClipboard", "In Zwischenablage &kopieren");
            pmnuFilesSelectionSaveToFile.Text      = Lng.Str("CheckFiles.pmnuFilesSelectionSaveToFile", "In Datei &speichern...");

            btnOk.Text                        = Lng.Str("General.Button.Ok", "Ok");
            btnCancel.Text                    = Lng.Str("General.Button.Cancel", "Abbrechen");
        }
    }
}
