/*
 * Switches the main form into and out of progress mode, fills the track-cleanup result list,
 * builds the category trees for the system and track cleaners, and appends to the rich-text
 * report. A run is expected to call BeginWorkProgress, do its work, then call EndWorkProgress.
 * BeginWorkProgress records the region and work type in priv_CurrentWorkRegion and
 * priv_CurrentWorkType. EndWorkProgress reads them back to choose which cleaner's cancel flag to
 * clear and which button gets focus. The tree builder restores check and expand states from saved
 * "path|expanded|checked" strings, and both report methods always insert their text after the last
 * character.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace DrivePurge
{
    public partial class formMain : Form
    {

#region Local enums

        /// <summary>
        /// Identifies which cleaner a progress run belongs to; EndWorkProgress uses it to pick the
        /// matching cleaner object and buttons.
        /// </summary>
        enum EWorkRegion : int
        {
            SysClean = 0,
            DriveClean = 1,
            TrackClean = 2
        };
        enum EWorkType : int
        {
            Analyze = 0,
            Cleanup = 1
        };
        /// <summary>
        /// Selects the colour of a report line in AddReportLine; all five values are below 10, so
        /// each one also gets a timestamp prefix.
        /// </summary>
        enum EReportType : int
        {
            Normal = 0,
            General = 1,
            Information = 2,
            Warning = 3,
            Error = 4
        };

#endregion

#region Local variables

        /// <summary>
        /// True between BeginWorkProgress and StopWorkProgress; EndWorkProgress checks it so the
        /// form is not restored twice.
        /// </summary>
        bool priv_WorkProgress = false;
        EWorkType priv_CurrentWorkType = EWorkType.Analyze;
        /// <summary>
        /// Raised only while UpdateSysTrackCategories lets HlpMain.CheckUncheckParents set a
        /// category's check state, and lowered right after.
        /// </summary>
        bool priv_NoTreeViewCheckUpdate = false;

#endregion

#region Method for TrackClean

        /// <summary>
        /// Rebuilds lvTrack from TrackClean.ResultList, sizes the columns, and sums totals into the
        /// three summary labels. It keeps the single selected row across the rebuild and enables
        /// cleanup only when something is checked.
        /// </summary>
        private void TrackShowAnalyzeResults()
        {
            ListViewItem lviItem;
            int iLastItemIndex = -1;

            // The selection is read before the list is cleared, because clearing drops it; a
            // multi-selection is not kept.
            if (lvTrack.SelectedIndices.Count == 1)
            {
                iLastItemIndex = lvTrack.SelectedIndices[0];
            }
            // Groups are cleared too, so a grouped view only holds categories that occur in the
            // current results.
            lvTrack.Items.Clear(); lvTrack.Groups.Clear();
            for (int i = 0; i < TrackClean.ResultList.Count; i++)
            {
                CleanerSysTrack.CResultRecord ResultRec = TrackClean.ResultList[i];

                lviItem = new ListViewItem();
                lviItem.ImageKey = ResultRec.Icon;
                // The tag holds the row's index in TrackClean.ResultList, so the row can be mapped
                // back to its result record.
                lviItem.Tag = i;
                lviItem.Text = ResultRec.TaskTitle;
                if (Settings.Cleanup.ShowResultGroups)
                {
                    // The string indexer returns null when no group has that name, so each
                    // category group is created on first use and reused afterwards.
                    lviItem.Group = lvTrack.Groups[ResultRec.CategoryName];
                    if (lviItem.Group == null)
                    {
                        lviItem.Group = lvTrack.Groups.Add(ResultRec.CategoryName, ResultRec.CategoryTitle);
                    }
                    // The category sub-item is added in both modes so the sub-item columns stay in
                    // the same order; in grouped mode the column is hidden further down.
                    lviItem.SubItems.Add(ResultRec.CategoryTitle);
                }
                else
                {
                    lviItem.SubItems.Add(ResultRec.CategoryTitle);
                }
                if (ResultRec.RegistryList.Count > 0)
                {
                    // Shows checked and found registry entries, e.g. "3 / 12", with the two
                    // numbers joined by '\0' into one argument. An empty string keeps the column
                    // slot when there are no entries.
                    lviItem.SubItems.Add(Lng.Str("Main.lvSysTrack.ItemCount", "{0} / {1}", ResultRec.CheckedRegistry.ToString("#,##0") + '\0' + ResultRec.RegistryList.Count.ToString("#,##0")));
                }
                else
                {
                    lviItem.SubItems.Add("");
                }
                if (ResultRec.FileList.Count > 0)
                {
                    lviItem.SubItems.Add(Lng.Str("Main.lvSysTrack.ItemCount", "{0} / {1}", ResultRec.CheckedFiles.ToString("#,##0") + '\0' + ResultRec.FileList.Count.ToString("#,##0")));
                    // Integer division truncates to whole KB; for example, a CheckedSize of
                    // 1,500,000 bytes shows as 1,464 KB.
                    lviItem.SubItems.Add(Lng.Str("Lists.FileSizeKB", "{0} KB", (ResultRec.CheckedSize / 1024).ToString("#,##0")));
                }
                else
                {
                    lviItem.SubItems.Add("");
                    lviItem.SubItems.Add("");
                }
                // This choice overrides the ImageKey set when the item was created, falling back
                // to "DP_Task" when the record has no icon.
                if (ResultRec.Icon != "")
                {
                    lviItem.ImageKey = ResultRec.Icon;
                }
                else
                {
                    lviItem.ImageKey = "DP_Task";
                }

                lvTrack.Items.Add(lviItem);
            }
            // In grouped mode the category is already shown as the group header, so its column is
            // collapsed to width 0.
            if (Settings.Cleanup.ShowResultGroups)
            {
                colTrackCleanCategory.Width = 0;
            }
            else
            {
                colTrackCleanCategory.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                if (colTrackCleanCategory.Width < 100) { colTrackCleanCategory.Width = 100; }
            }

            colTrackCleanRegistry.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

            colTrackCleanFiles.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            if (colTrackCleanFiles.Width < 75) { colTrackCleanFiles.Width = 75; }
            colTrackCleanSize.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            if (colTrackCleanSize.Width < 75) { colTrackCleanSize.Width = 75; }

            // The task column takes whatever client width the other columns leave, minus one
            // pixel, so all columns fill the visible area.
            colTrackCleanTask.Width = lvTrack.ClientSize.Width - colTrackCleanCategory.Width - colTrackCleanRegistry.Width - colTrackCleanFiles.Width - colTrackCleanSize.Width - 1;

            // Found totals count every file and registry entry in a record, while checked totals
            // count only the selected ones; size found uses TotalSize and size checked uses
            // CheckedSize.
            long lTotalFilesChecked = 0, lTotalSizeChecked = 0, lTotalFilesFound = 0, lTotalSizeFound = 0, lTotalRegChecked = 0, lTotalRegFound = 0;
            foreach (CleanerSysTrack.CResultRecord ResultRec in TrackClean.ResultList)
            {
                lTotalFilesFound += ResultRec.FileList.Count;
                lTotalSizeFound += ResultRec.TotalSize;
                lTotalFilesChecked += ResultRec.CheckedFiles;
                lTotalSizeChecked += ResultRec.CheckedSize;
                lTotalRegChecked += ResultRec.CheckedRegistry;
                lTotalRegFound += ResultRec.RegistryList.Count;
            }
            lblTrackResultCheckedValue.Text = Lng.Str("Main.lblTrackResultCheckedValue", "{0} Dateien mit {1}", lTotalFilesChecked.ToString("#,##0") + '\0' + Fnc.GetVariableFileSizeString(lTotalSizeChecked));
            lblTrackResultTotalValue.Text = Lng.Str("Main.lblTrackResultTotalValue", "{0} Dateien mit {1}", lTotalFilesFound.ToString("#,##0") + '\0' + Fnc.GetVariableFileSizeString(lTotalSizeFound));
            lblTrackResultRegistryValue.Text = Lng.Str("Main.lblTrackResultRegistryValue", "{0} von {1} Einträgen ausgewählt", lTotalRegChecked.ToString("#,##0") + '\0' + lTotalRegFound.ToString("#,##0"));

            // If the list got shorter, the old index is clamped to the last row; for example, a
            // selection at 7 with 5 new rows becomes 4. An empty list gives -1 and nothing is
            // selected.
            if (iLastItemIndex >= lvTrack.Items.Count)
            {
                iLastItemIndex = lvTrack.Items.Count - 1;
            }
            if (iLastItemIndex > -1 && iLastItemIndex < lvTrack.Items.Count)
            {
                lvTrack.Items[iLastItemIndex].EnsureVisible();
                lvTrack.Items[iLastItemIndex].Selected = true;
                lvTrack.Items[iLastItemIndex].Focused = true;
            }

            // Cleanup is possible as soon as at least one file or one registry entry is checked.
            btnTrackCleanup.Enabled = (lTotalFilesChecked > 0 || lTotalRegChecked > 0);
        }
        /// <summary>
        /// Copies the two user-controlled options into TrackClean's cleaner settings.
        /// </summary>
        private void TrackAssignCleanerSettings()
        {
            TrackClean.CleanerSettings.DeleteToRecycleBin = Settings.Cleanup.TrackClean.DeleteToRecycleBin;
            TrackClean.CleanerSettings.RemoveEmptyFolders = Settings.Cleanup.TrackClean.RemoveEmptyFolders;
            // These five Ignore flags are set to false whatever the user settings say.
            TrackClean.CleanerSettings.IgnoreFileHidden = false;
            TrackClean.CleanerSettings.IgnoreFileReadOnly = false;
            TrackClean.CleanerSettings.IgnoreFileSystem = false;
            TrackClean.CleanerSettings.IgnoreFolderHidden = false;
            TrackClean.CleanerSettings.IgnoreFolderSystem = false;
        }

#endregion

#region "WorkProgress" methods

        /// <summary>
        /// Hides the tab control, shows the progress panel, disables the Extras menu and stores the
        /// region and work type for EndWorkProgress. In each of the three regions, pnlProgressClean
        /// is shown only for a cleanup run.
        /// </summary>
        private void BeginWorkProgress(EWorkRegion wrWorkRegion, EWorkType wtWorkType)
        {
            priv_WorkProgress = true;
            priv_CurrentWorkRegion = wrWorkRegion;
            priv_CurrentWorkType = wtWorkType;
            this.Cursor = Cursors.AppStarting;
            mnuExtras.Enabled = false;
            tcMain.Visible = false; tcMain.Enabled = false;
            pnlProgress.Visible = true; pnlProgress.Enabled = true;
            picProgress.Enabled = true;
            if (priv_CurrentWorkRegion == EWorkRegion.SysClean)
            {
                if (priv_CurrentWorkType == EWorkType.Analyze) { pnlProgressClean.Visible = false; } else { pnlProgressClean.Visible = true; }
            }
            else if (priv_CurrentWorkRegion == EWorkRegion.DriveClean)
            {
                if (priv_CurrentWorkType == EWorkType.Analyze) { pnlProgressClean.Visible = false; } else { pnlProgressClean.Visible = true; }
            }
            else if (priv_CurrentWorkRegion == EWorkRegion.TrackClean)
            {
                if (priv_CurrentWorkType == EWorkType.Analyze) { pnlProgressClean.Visible = false; } else { pnlProgressClean.Visible = true; }
            }
            // Focus goes to the cancel button so the user can stop the run from the keyboard.
            btnProgressCancel.Enabled = true; btnProgressCancel.Focus();
        }
        /// <summary>
        /// Reverses the visible changes of BeginWorkProgress; it does not touch any cleaner's
        /// cancel flags.
        /// </summary>
        private void StopWorkProgress()
        {
            pnlProgress.Visible = false; pnlProgress.Enabled = false;
            picProgress.Enabled = false;
            tcMain.Visible = true; tcMain.Enabled = true;
            mnuExtras.Enabled = true;
            this.Cursor = Cursors.Default;
            priv_WorkProgress = false;
        }
        /// <summary>
        /// Finishes a run: restores the form if it is still in progress mode, then clears the
        /// cancel flag that matches the stored region and work type.
        /// </summary>
        private void EndWorkProgress()
        {
            // The guard avoids a second restore when StopWorkProgress has already run.
            if (priv_WorkProgress) StopWorkProgress();

            // Focus first goes to the region's analyze button. After an analysis, it moves on to
            // that region's cleanup button when the analysis enabled it.
            if (priv_CurrentWorkRegion == EWorkRegion.SysClean)
            {
                btnSysAnalyze.Focus();
                if (priv_CurrentWorkType == EWorkType.Analyze)
                {
                    // Clearing the flag after the run means a cancel from this run is not still
                    // set when the next analysis starts.
                    SysClean.pub_AnalyzeCancel = false;
                    if (btnSysCleanup.Enabled) btnSysCleanup.Focus();
                }
                else
                {
                    SysClean.pub_CleanupCancel = false;
                }
            }
            else if (priv_CurrentWorkRegion == EWorkRegion.DriveClean)
            {
                btnDriveAnalyze.Focus();
                if (priv_CurrentWorkType == EWorkType.Analyze)
                {
                    DriveClean.pub_AnalyzeCancel = false;
                    if (btnDriveCleanup.Enabled) btnDriveCleanup.Focus();
                }
                else
                {
                    DriveClean.pub_CleanupCancel = false;
                }
            }
            else if (priv_CurrentWorkRegion == EWorkRegion.TrackClean)
            {
                btnTrackAnalyze.Focus();
                if (priv_CurrentWorkType == EWorkType.Analyze)
                {
                    TrackClean.pub_AnalyzeCancel = false;
                    if (btnTrackCleanup.Enabled) btnTrackCleanup.Focus();
                }
                else
                {
                    TrackClean.pub_CleanupCancel = false;
                }
            }
        }

#endregion

#region Methods for sysclean and trackclean tree menu

        /// <summary>
        /// Adds one bold node per category in cstCleaner.CategoryList, with its tasks as children
        /// in TaskList order. Categories with no tasks are removed again. Check and expand states
        /// come from slItemState, falling back to each task's CheckDefault and to expanded.
        /// </summary>
        void UpdateSysTrackCategories(TreeView tvTreeView, CleanerSysTrack cstCleaner, List<string> slItemState)
        {
            tvTreeView.BeginUpdate();

            TreeNode tnCategoryNode, tnTaskNode;
            foreach (CleanerSysTrack.CCategoryRecord cCategory in cstCleaner.CategoryList)
            {
                tnCategoryNode = new TreeNode(cCategory.Title);
                tnCategoryNode.Tag = cCategory.Name;
                // A new bold Font is created for each category node, based on the tree's font.
                tnCategoryNode.NodeFont = new Font(tvTreeView.Font, FontStyle.Bold);
                if (cCategory.Icon != "")
                {
                    try
                    {
                        // Each icon key is loaded into ilCleanup only once. If loading fails, the
                        // exception is swallowed and the node keeps no image key.
                        if (!ilCleanup.Images.ContainsKey(cCategory.Icon))
                        {
                            ilCleanup.Images.Add(cCategory.Icon, Fnc.GetIconWrapper(cCategory.Icon, true));
                        }
                        tnCategoryNode.ImageKey = cCategory.Icon;
                        tnCategoryNode.SelectedImageKey = cCategory.Icon;
                    }
                    catch { }
                }
                else
                {
                    tnCategoryNode.ImageKey = "DP_Category";
                    tnCategoryNode.SelectedImageKey = "DP_Category";
                }
                tvTreeView.Nodes.Add(tnCategoryNode);

                // The whole task list is scanned for every category, and only tasks whose
                // CategoryName matches are attached.
                foreach (CleanerSysTrack.CTaskRecord cTask in cstCleaner.TaskList)
                {
                    if (cTask.CategoryName == cCategory.Name)
                    {
                        tnTaskNode = new TreeNode(cTask.Title);
                        tnTaskNode.Tag = cTask.Name;
                        // "categoryicon" reuses the category's own icon. If the category has the
                        // default "DP_Category" icon, neither branch matches and the task falls
                        // through to "DP_Task".
                        if (cTask.Icon == "categoryicon" && tnCategoryNode.ImageKey != "DP_Category")
                        {
                            tnTaskNode.ImageKey = tnCategoryNode.ImageKey;
                            tnTaskNode.SelectedImageKey = tnCategoryNode.SelectedImageKey;
                        }
                        else if (cTask.Icon != "" && cTask.Icon != "categoryicon")
                        {
                            try
                            {
                                if (!ilCleanup.Images.ContainsKey(cTask.Icon))
                                {
                                    ilCleanup.Images.Add(cTask.Icon, Fnc.GetIconWrapper(cTask.Icon, true));
                                }
                                tnTaskNode.ImageKey = cTask.Icon;
                                tnTaskNode.SelectedImageKey = cTask.Icon;
                            }
                            catch { }
                        }
                        else
                        {
                            tnTaskNode.ImageKey = "DP_Task";
                            tnTaskNode.SelectedImageKey = "DP_Task";
                        }

                        // Task state is looked up under "Category\Task"; for example, an entry
                        // "A\B|1|0" makes task B of category A unchecked.
                        tnTaskNode.Checked = UpdateSysTrackCategories_IsItemChecked(cCategory.Name + '\\' + cTask.Name, cTask.CheckDefault, slItemState);
                        // Unchecked tasks are drawn in the grey-text system colour, and checked
                        // ones in normal window text.
                        if (tnTaskNode.Checked) { tnTaskNode.ForeColor = System.Drawing.SystemColors.WindowText; }
                        else { tnTaskNode.ForeColor = System.Drawing.SystemColors.GrayText; }

                        tnCategoryNode.Nodes.Add(tnTaskNode);
                    }
                }
                // A category with no matching tasks is dropped from the tree.
                if (tnCategoryNode.Nodes.Count == 0)
                {
                    tnCategoryNode.Remove();
                }
                else
                {
                    // The flag is true only for the duration of this call, which sets the category
                    // node's check state from its children.
                    priv_NoTreeViewCheckUpdate = true;
                    HlpMain.CheckUncheckParents(tnCategoryNode);
                    priv_NoTreeViewCheckUpdate = false;
                }

                // Categories are expanded unless a saved entry for the category name says
                // otherwise.
                if (UpdateSysTrackCategories_IsItemExpanded(cCategory.Name, true, slItemState))
                {
                    tnCategoryNode.Expand();
                }
                else
                {
                    tnCategoryNode.Collapse();
                }
            }
            tvTreeView.EndUpdate();
        }
        /// <summary>
        /// Returns the third '|'-separated field of the first entry that starts with sPath followed
        /// by '|'. "1" means checked; any other value means unchecked. An entry with fewer than
        /// three fields, or no match at all, gives bDefault.
        /// </summary>
        bool UpdateSysTrackCategories_IsItemChecked(string sPath, bool bDefault, List<string> slItemState)
        {
            string[] saFields;
            // Appending '|' makes the match exact on the path, so "A\B" does not match an entry
            // for "A\BC".
            sPath += '|';
            foreach (string sState in slItemState)
            {
                // Only the first matching entry counts; later duplicates are ignored.
                if (sState.StartsWith(sPath))
                {
                    saFields = sState.Split('|');
                    if (saFields.Length >= 3)
                    {
                        return (saFields[2] == "1");
                    }
                    else
                    {
                        return bDefault;
                    }
                }
            }
            return bDefault;
        }
        /// <summary>
        /// Same lookup as UpdateSysTrackCategories_IsItemChecked, but reads the second field, so
        /// "A|1|…" means expanded. An entry with fewer than two fields, or no match, gives
        /// bDefault.
        /// </summary>
        bool UpdateSysTrackCategories_IsItemExpanded(string sPath, bool bDefault, List<string> slItemState)
        {
            string[] saFields;
            sPath += '|';
            foreach (string sState in slItemState)
            {
                if (sState.StartsWith(sPath))
                {
                    saFields = sState.Split('|');
                    if (saFields.Length >= 2)
                    {
                        return (saFields[1] == "1");
                    }
                    else
                    {
                        return bDefault;
                    }
                }
            }
            return bDefault;
        }

#endregion

#region "Report" methods

        /// <summary>
        /// Appends a title block to rtfReport. It holds the product name, the version, a heading,
        /// and tab-aligned lines for computer name, OS, user and admin status.
        /// </summary>
        private void AddReportHeader()
        {
            // Putting an empty selection at the end means each SelectedText assignment appends,
            // using the font and colour set just before it.
            rtfReport.SelectionStart = rtfReport.TextLength;
            rtfReport.SelectionLength = 0;
            Font fntReport = new Font(rtfReport.Font.FontFamily, 11, FontStyle.Bold);
            rtfReport.SelectionFont = fntReport;
            rtfReport.SelectionColor = System.Drawing.Color.DarkSlateBlue;
            rtfReport.SelectedText = Application.ProductName + "\r\n";

            fntReport = new Font(rtfReport.Font.FontFamily, 8, FontStyle.Bold);
            rtfReport.SelectionFont = fntReport;
            rtfReport.SelectionColor = System.Drawing.Color.DarkSlateBlue;
            rtfReport.SelectedText = Lng.Str("Main.Report.Version", "Version {0}", Application.ProductVersion) + "\r\n";
            
            fntReport = new Font(rtfReport.Font.FontFamily, 8, FontStyle.Bold);
            rtfReport.SelectionFont = fntReport;
            rtfReport.SelectionColor = System.Drawing.Color.DimGray;
            rtfReport.SelectedText = "\r\n" + Lng.Str("Main.Report.Report", "Protokoll") + "\r\n";
            fntReport = new Font(rtfReport.Font.FontFamily, 8, FontStyle.Regular);
            rtfReport.SelectionFont = fntReport;
            rtfReport.SelectionColor = System.Drawing.Color.DimGray;
            // Tab stops at 10 and 120 pixels: the leading tab indents each label, and the second
            // tab lines up the values.
            rtfReport.SelectionTabs = new int[] { 10, 120 };
            string sSummary = "";
            sSummary += "\t" + Lng.Str("Main.Report.ComputerName", "Computername:\\t{0} ({1})", System.Windows.Forms.SystemInformation.ComputerName + '\0' + System.Environment.MachineName) + "\r\n";
            sSummary += "\t" + Lng.Str("Main.Report.OperatingSystem", "Betriebssystem:\\t{0}", System.Environment.OSVersion.VersionString) + "\r\n";
            sSummary += "\t" + Lng.Str("Main.Report.UserName", "Benutzername:\\t{0}@{1}", System.Windows.Forms.SystemInformation.UserName + '\0' + System.Windows.Forms.SystemInformation.UserDomainName) + "\r\n";
            sSummary += "\t" + Lng.Str("Main.Report.UserRights", "Rechte:\\t{0}", Fnc.IsCurrentUserAdmin() ? Lng.Str("Main.Report.UserRights.Admin", "Administrator") : Lng.Str("Main.Report.UserRights.User", "Benutzer")) + "\r\n";
            rtfReport.SelectedText = sSummary + "\r\n";
            rtfReport.ScrollToCaret();
        }
        /// <summary>
        /// Appends one coloured line after a timestamp prefix, then scrolls it into view.
        /// </summary>
        private void AddReportLine(EReportType rtType, string sText)
        {
            // Any exception while writing is swallowed, so a failed report line does not stop the
            // caller.
            try
            {
                rtfReport.SelectionStart = rtfReport.TextLength;
                rtfReport.SelectionLength = 0;
                // The timestamp is written in dark grey before the line colour is chosen, so only
                // the message text takes the type colour.
                if ((int)rtType < 10)
                {
                    rtfReport.SelectionColor = System.Drawing.Color.DarkGray;
                    rtfReport.SelectedText = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString() + ": ";
                }
                // A value outside the five defined ones sets no new colour, so the text keeps the
                // timestamp's dark grey.
                if (rtType == EReportType.Normal) { rtfReport.SelectionColor = System.Drawing.Color.Black; }
                if (rtType == EReportType.General) { rtfReport.SelectionColor = System.Drawing.Color.Gray; }
                if (rtType == EReportType.Information) { rtfReport.SelectionColor = System.Drawing.Color.DarkGreen; }
                if (rtType == EReportType.Warning) { rtfReport.SelectionColor = System.Drawing.Color.DarkGoldenrod; }
                if (rtType == EReportType.Error) { rtfReport.SelectionColor = System.Drawing.Color.DarkRed; }
                rtfReport.SelectedText = sText + "\r\n";
                rtfReport.ScrollToCaret();
            }
            catch { }
        }

#endregion

    }

}
