/*
 * Event handlers of the main form for three cleaners: system (SysClean), drive (DriveClean) and
 * user tracks (TrackClean). Each analyze or cleanup button follows the same order:
 * BeginWorkProgress, a start line in the report, preparation of the progress maximum and options,
 * the cleaner run with status callbacks, a refresh of the result view, summary report lines, and
 * EndWorkProgress. List and tree rows carry an index into the cleaner's PatternList or ResultList
 * in their Tag, and the context-menu and check handlers use that index to read and write the
 * cleaner's state. The flags priv_NoTreeViewCheckUpdate, priv_NoHandleListViewItemChecked and
 * priv_ListViewMultiSelectCheckBoxAutoChange are shared between handlers to keep check events from
 * recursing or firing on multi-select clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace DrivePurge
{
	public partial class formMain : Form
	{
		#region Events

		/// <summary>
		/// The two selection-based entries are enabled only when at least one pattern row is
		/// selected. The check-all, none and reverse entries are not touched here and stay usable
		/// on an empty selection.
		/// </summary>
		private void pmnuPatterns_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool bItems = lvDrivePatterns.SelectedIndices.Count > 0;

			pmnuPatternsSelCheck.Enabled = bItems;
			pmnuPatternsSelUncheck.Enabled = bItems;
		}

		/// <summary>
		/// Setting Checked raises lvDrivePatterns_ItemChecked for each row, and that handler copies
		/// the new state into DriveClean.PatternList through the row's Tag.
		/// </summary>
		private void pmnuPatternsSelCheck_Click(object sender, EventArgs e)
		{
			if (lvDrivePatterns.SelectedIndices.Count < 1)
				return;
			foreach (int sel in lvDrivePatterns.SelectedIndices)
				lvDrivePatterns.Items[sel].Checked = true;
		}

		private void pmnuPatternsSelUncheck_Click(object sender, EventArgs e)
		{
			if (lvDrivePatterns.SelectedIndices.Count < 1)
				return;
			foreach (int sel in lvDrivePatterns.SelectedIndices)
				lvDrivePatterns.Items[sel].Checked = false;
		}

		/// <summary>
		/// Only rows currently in the list are changed. When a single category is chosen in
		/// cmbDriveCategories, patterns of other categories are not listed and keep their state.
		/// </summary>
		private void pmnuPatternsCheckAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < lvDrivePatterns.Items.Count; i++)
				lvDrivePatterns.Items[i].Checked = true;
		}

		private void pmnuPatternsCheckNone_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < lvDrivePatterns.Items.Count; i++)
				lvDrivePatterns.Items[i].Checked = false;
		}

		/// <summary>
		/// Each shown row is inverted on its own, so a mix of 3 checked and 2 unchecked rows
		/// becomes 2 checked and 3 unchecked.
		/// </summary>
		private void pmnuPatternsCheckReverse_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < lvDrivePatterns.Items.Count; i++)
				lvDrivePatterns.Items[i].Checked = !lvDrivePatterns.Items[i].Checked;
		}

		/// <summary>
		/// The review dialog opens only when the last drive analysis found files. On OK the edited
		/// list replaces the result, the totals are recalculated and then shown, in that order, so
		/// the view never shows totals from the old list. On any other result the analysis result
		/// is kept as it was.
		/// </summary>
		private void pmnuPatternsCheck_Click(object sender, EventArgs e)
		{
			//Dateipruefung
			if (DriveClean.Result.FileList.Count > 0)
			{
				//DialogCheckforFiles
				formCheckFiles FormCheckFiles = new formCheckFiles();
				FormCheckFiles.pub_ResultFileList = DriveClean.Result.FileList;
				if (FormCheckFiles.ShowDialog(this) == DialogResult.OK)
				{
					DriveClean.Result.FileList = FormCheckFiles.pub_ResultFileList;
					DriveClean.RecalculateResultValues();
					DriveShowAnalyzeResults();
				}
				// A form shown with ShowDialog is not disposed when it closes, so it is released
				// here on both the OK and the cancel path.
				FormCheckFiles.Dispose();
			}
		}

		/// <summary>
		/// Check is enabled only when exactly one row is selected and its result has files or
		/// registry entries to review. Remove is enabled for any non-empty selection.
		/// </summary>
		private void pmnuTrack_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool bItems = false;
			if (lvTrack.SelectedItems.Count == 1)
			{
				// The row's Tag holds its index into TrackClean.ResultList.
				int ResultID = Convert.ToInt32(lvTrack.SelectedItems[0].Tag);
				bItems = ((TrackClean.ResultList[ResultID].FileList.Count > 0)
				       || (TrackClean.ResultList[ResultID].RegistryList.Count > 0));
			}

			pmnuTrackCheck.Enabled = bItems;
			pmnuTrackRemove.Enabled = (lvTrack.SelectedItems.Count > 0);
		}

		private void pmnuTrackCheck_Click(object sender, EventArgs e)
		{
			if (lvTrack.SelectedItems.Count != 1)
				return;
			int ResultID = Convert.ToInt32(lvTrack.SelectedItems[0].Tag);
			// A result with neither files nor registry entries has nothing to review, so no dialog
			// is opened.
			if ((TrackClean.ResultList[ResultID].FileList.Count == 0) && (TrackClean.ResultList[ResultID].RegistryList.Count == 0))
				return;

			//DialogCheckforRegFiles
			formCheckRegFiles FormCheckRegFiles = new formCheckRegFiles();
			FormCheckRegFiles.pub_ResultFileList = TrackClean.ResultList[ResultID].FileList;
			FormCheckRegFiles.pub_ResultRegistryList = TrackClean.ResultList[ResultID].RegistryList;
			if (FormCheckRegFiles.ShowDialog(this) == DialogResult.OK)
			{
				// Both lists are written back before RecalculateResultValues(ResultID), so the
				// checked counts and sizes of that one result match the edited lists before the
				// view is refreshed.
				TrackClean.ResultList[ResultID].FileList = FormCheckRegFiles.pub_ResultFileList;
				TrackClean.ResultList[ResultID].RegistryList = FormCheckRegFiles.pub_ResultRegistryList;
				TrackClean.RecalculateResultValues(ResultID);
				TrackShowAnalyzeResults();
			}
			FormCheckRegFiles.Dispose();
		}

		private void pmnuTrackRemove_Click(object sender, EventArgs e)
		{
			if (lvTrack.SelectedItems.Count == 0)
				return;

			// Results are removed from the last selected row to the first. RemoveAt shifts every
			// later entry down by one, so removing the higher index first keeps the lower ones
			// valid as long as the selected rows are in ascending Tag order. Example: with Tags 1
			// and 3 selected, index 3 goes first and then 1; in forward order the second removal
			// would hit what had been index 4.
			for (int i = lvTrack.SelectedItems.Count - 1; i >= 0; i--)
			{
				int ResultID = Convert.ToInt32(lvTrack.SelectedItems[i].Tag);
				TrackClean.ResultList.RemoveAt(ResultID);
			}
			// The view is refreshed at once, because the rows' Tags still hold the indices from
			// before the removals.
			TrackShowAnalyzeResults();
		}

		private void pmnuReportCopy_Click(object sender, EventArgs e)
		{
			rtfReport.Copy();
		}

		private void pmnuReportSaveAs_Click(object sender, System.EventArgs e)
		{
			dlgSave.Title = Lng.Str("Main.DlgReportSaveAs.Title", "Report speichern");
			// The filter string alternates display text and pattern, separated by '|', giving two
			// entries: RTF files first and all files second.
			dlgSave.Filter = Lng.Str("General.FileFilter.RTF", "RTF-Dateien (*.rtf)") + "|*.rtf" + "|"
			               + Lng.Str("General.FileFilter.All", "Alle Dateien (*.*)") + "|*.*";
			dlgSave.FilterIndex = 0;
			if (dlgSave.ShowDialog() == DialogResult.OK)
			{
				// If saving fails, the user gets the error's message.
				try
				{
					// SaveFile with only a path writes the report as RTF, whatever extension was
					// chosen. Any exception, such as a denied path, is shown as a message and does
					// not end the program.
					rtfReport.SaveFile(dlgSave.FileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, dlgSave.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void pmnuReportSelectAll_Click(object sender, System.EventArgs e)
		{
			rtfReport.SelectAll();
		}

		private void btnSysAnalyze_Click(object sender, System.EventArgs e)
		{
			// The order matters: progress is started and the start line reported before any task
			// runs, and EndWorkProgress at the end closes the run on both the cancel and the
			// normal path.
			this.BeginWorkProgress(EWorkRegion.SysClean, EWorkType.Analyze);
			this.AddReportLine(EReportType.General, Lng.Str("Main.Report.Sys.Analyze.Start", "System wird analysiert..."));
			lblProgressTitle.Text = Lng.Str("Main.lblProgressTitle.Sys.Analyze.Start", "System analysieren...");

			//Prepare
			foreach (TreeNode node in tvSys.Nodes)
				SysClean.PrepareAnalyze(node.Tag.ToString(), node);
			// PrepareAnalyze has filled TaskList from the tree nodes above. Only checked tasks are
			// counted, so the progress maximum is the number of tasks that will run. Example: 5
			// tasks with 3 checked gives a maximum of 3.
			int Tasks = 0;
			foreach (CleanerSysTrack.CTaskRecord task in SysClean.TaskList)
			{
				if (task.Checked)
					++Tasks;
			}
			pbProgressCurrent.Maximum = Tasks;
			// The cleaner settings are assigned after preparation and before ProcessTasks, so the
			// run uses the current option values.
			SysAssignCleanerSettings();
			//Process
			if (!SysClean.ProcessTasks(new CleanerSysTrack.ProcessTaskStatusHandler(this.SysTrackProcessTaskStatusEvent),
			                           new CleanerSysTrack.FileFindFolderStatusHandler(this.SysTrackFileFindFolderStatusEvent)))
				SysClean.ResultList.Clear();
			// When ProcessTasks returns false, ResultList is emptied first, so no partial results
			// are shown.
			SysShowAnalyzeResults();

			// On cancel only the cancel line is reported. No totals and no done line are written.
			if (SysClean.pub_AnalyzeCancel)
			{
				this.AddReportLine(EReportType.General, Lng.Str("Main.Report.UserCancel", "Abbruch durch Benutzer."));
			}
			else
			{
				// The totals count every found entry, checked or not (FileList.Count and
				// TotalSize). The cleanup handler works with the checked values instead.
				long iFiles = 0;
				long iFilesSize = 0;
				long iRegistryEntries = 0;
				foreach (CleanerSysTrack.CResultRecord result in SysClean.ResultList)
				{
					iFiles += result.FileList.Count;
					iFilesSize += result.TotalSize;
					iRegistryEntries += result.RegistryList.Count;
				}
				// The placeholder values go to Lng.Str as one string, joined by '\0', in the order
				// {0}, {1}, {2}. "#,##0" adds group separators, so 12345 becomes "12,345" under an
				// English culture.
				AddReportLine(EReportType.Normal, Lng.Str("Main.Report.Sys.Analyze.Result",
				                                          "Es wurden {0} Dateien mit {1} und {2} Registrierungseinträge gefunden.", iFiles.ToString("#,##0") + '\0'
				                                          + Fnc.GetVariableFileSizeString(iFilesSize) + '\0'
				                                          + iRegistryEntries.ToString("#,##0")));
				AddReportLine(EReportType.General, Lng.Str("Main.Report.Sys.Analyze.Done", "System wurde analysiert."));
			}

			this.EndWorkProgress();
		}

		private void btnSysCleanup_Click(object sender, System.EventArgs e)
		{
			// The confirmation is skipped when the warning is turned off in the settings or debug
			// mode is on. Button2 (Cancel) is the default, so pressing Enter does not start the
			// deletion.
			if (Settings.Cleanup.ShowCleanupWarning && !Settings.Config.DebugMode)
			{
				if (MessageBox.Show(Lng.Str("Main.MsgCleanupWarn.Sys.Text", "Alle ausgewählten Dateien und Registrierungseinträge werden gelöscht." + "\\w" + "Möchten Sie den Löschvorgang jetzt forstetzen?"),
				                    Lng.Str("Main.MsgCleanupWarn.Sys.Title", "System bereinigen"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
				    != DialogResult.OK)
					return;
			}
			// With RemoveEmptyFolders on, the progress maximum set below is twice the result
			// count, for example 4 results give 8. Otherwise it equals the count.
			this.BeginWorkProgress(EWorkRegion.SysClean, EWorkType.Cleanup);
			this.AddReportLine(EReportType.General, Lng.Str("Main.Report.Sys.Cleanup.Start", "System wird bereinigt..."));
			lblProgressTitle.Text = Lng.Str("Main.lblProgressTitle.Sys.Cleanup.Start", "System bereinigen...");

			//Prepare
			if (Settings.Cleanup.SysClean.RemoveEmptyFolders)
				pbProgressCurrent.Maximum = SysClean.ResultList.Count * 2;
			else
				pbProgressCurrent.Maximum = SysClean.ResultList.Count;

			// The checked totals from before cleanup become the Origin baseline. The same sums
			// taken after cleanup give what is left, so the number removed is origin minus
			// remaining.
			long iOriginFiles = 0;
			long iOriginSize = 0;
			long iOriginRegs = 0;
			long iChkFiles = 0;
			long iChkSize = 0;
			long iChkRegs = 0;
			foreach (CleanerSysTrack.CResultRecord result in SysClean.ResultList)
			{
				iChkFiles += result.CheckedFiles;
				iChkSize += result.CheckedSize;
				iChkRegs += result.CheckedRegistry;
			}
			iOriginFiles = iChkFiles;
			iOriginSize = iChkSize;
			iOriginRegs = iChkRegs;
			AddReportLine(EReportType.Normal, Lng.Str("Main.Report.Sys.Cleanup.StartInfo", "{0} Dateien mit {1} und {2} Registrierungseinträge werden entfernt.",
			                                          iChkFiles.ToString("#,##0") + '\0'
			                                          + Fnc.GetVariableFileSizeString(iChkSize) + '\0'
			                                          + iChkRegs.ToString("#,##0")));
			// Both options are copied into the cleaner just before CleanupTasks, so this run uses
			// the current settings.
			SysClean.CleanerSettings.DeleteToRecycleBin = Settings.Cleanup.SysClean.DeleteToRecycleBin;
			SysClean.CleanerSettings.RemoveEmptyFolders = Settings.Cleanup.SysClean.RemoveEmptyFolders;
			SysClean.CleanupTasks(new CleanerSysTrack.CleanupTaskStatusHandler(this.SysTrackCleanupTaskStatusEvent),
			                      new CleanerSysTrack.CleanupTaskFileStatusHandler(this.SysTrackCleanupTaskFileStatusEvent));
			//remove empty results
			iChkFiles = 0;
			iChkSize = 0;
			iChkRegs = 0;
			// The loop runs backwards so that RemoveAt(i) only shifts entries that have already
			// been visited. Results left with no files and no registry entries are dropped. The
			// rest are recalculated, and what is still checked in them was not removed; unchecked
			// entries stay in the lists after a cancel.
			for (int i = SysClean.ResultList.Count - 1; i >= 0; i--)
			{
				if ((SysClean.ResultList[i].FileList.Count == 0)
				    && (SysClean.ResultList[i].RegistryList.Count == 0))
				{
					SysClean.ResultList.RemoveAt(i);
				}
				else
				{
					// Each result is recalculated before its checked values are added, so the
					// remaining totals come from the lists as they are after cleanup.
					SysClean.RecalculateResultValues(i);
					iChkFiles += SysClean.ResultList[i].CheckedFiles;
					iChkSize += SysClean.ResultList[i].CheckedSize;
					iChkRegs += SysClean.ResultList[i].CheckedRegistry;
				}
			}
			SysShowAnalyzeResults();

			//Result
			AddReportLine(EReportType.Normal, Lng.Str("Main.Report.Sys.Cleanup.ResultInfo",
			                                          "{0} Dateien mit {1} und {2} Registrierungseinträge wurden entfernt.",
			                                          (iOriginFiles - iChkFiles).ToString("#,##0") + '\0'
			                                          + Fnc.GetVariableFileSizeString(iOriginSize - iChkSize) + '\0'
			                                          + (iOriginRegs - iChkRegs).ToString("#,##0")));
			// Example: 10 checked files before and 2 still checked after gives a report of 8
			// removed, followed by a warning for the 2 left. Only when nothing checked remains is
			// the information line written instead.
			if (iChkFiles == 0 && iChkRegs == 0)
				AddReportLine(EReportType.Information, Lng.Str("Main.Report.Sys.Cleanup.ResultAll", "Alle ausgewählten Dateien und Registrierungseinträge wurden entfernt."));
			else
				AddReportLine(EReportType.Warning, Lng.Str("Main.Report.Sys.Cleanup.ErrorInfo",
				                                           "{0} Dateien mit {1} und {2} Registrierungseinträge konnten nicht entfernt werden.",
				                                           iChkFiles.ToString("#,##0") + '\0'
				                                           + Fnc.GetVariableFileSizeString(iChkSize) + '\0'
				                                           + iChkRegs.ToString("#,##0")));

			// The cancel or done line always comes after the removed and remaining totals, so a
			// cancelled run still reports what was removed.
			if (SysClean.pub_CleanupCancel)
			{
				this.AddReportLine(EReportType.General, Lng.Str("Main.Report.UserCancel", "Abbruch durch Benutzer."));
			}
			else
			{
				this.AddReportLine(EReportType.General, Lng.Str("Main.Report.Sys.Cleanup.Done", "System wurde bereinigt."));
			}

			// After a cancel there is no result message box and StopWorkProgress is not called.
			// EndWorkProgress below runs in both cases.
			if (!SysClean.pub_CleanupCancel)
			{
				StopWorkProgress();
				if (iChkFiles == 0 && iChkRegs == 0)
					MessageBox.Show(Lng.Str("Main.MsgCleanupResult.Sys.Text.All", "Alle ausgewählten Dateien und Registrierungseinträge wurden entfernt."),
					                Lng.Str("Main.MsgCleanupResult.Sys.Title", "System bereinigen"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				else
					MessageBox.Show(Lng.Str("Main.MsgCleanupResult.Sys.Text.Error",
					                        "Es konnten nicht alle ausgewählten Dateien und/oder Registrierungseinträge entfernt werden." + "\\w" + "{0} Dateien mit {1} und {2} Registrierungseinträge konnten nicht entfernt werden.",
					                        iChkFiles.ToString("#,##0") + '\0'
					                        + Fnc.GetVariableFileSizeString(iChkSize) + '\0'
					                        + iChkRegs.ToString("#,##0")),
					                Lng.Str("Main.MsgCleanupResult.Sys.Title", "System bereinigen"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			this.EndWorkProgress();
		}

		private void tvSys_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// The flag is set for the whole handler, so any AfterCheck raised while the helpers
			// change other nodes returns at once instead of recursing.
			if (priv_NoTreeViewCheckUpdate)
				return;

			priv_NoTreeViewCheckUpdate = true;
			// Both branches color the node the same way. Only a node with children also passes its
			// state down to them.
			if (e.Node.Nodes.Count > 0)
			{
				if (e.Node.Checked)
					e.Node.ForeColor = SystemColors.WindowText;
				else
					e.Node.ForeColor = SystemColors.GrayText;
				HlpMain.CheckUncheckChilds(e.Node);
			}
			else
			{
				if (e.Node.Checked)
					e.Node.ForeColor = SystemColors.WindowText;
				else
					e.Node.ForeColor = SystemColors.GrayText;
			}

			// Parents are updated for group and leaf nodes alike, after the node's own children
			// are done.
			HlpMain.CheckUncheckParents(e.Node.Parent);

			priv_NoTreeViewCheckUpdate = false;
		}

		private void tvSys_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
		}

		/// <summary>
		/// A left or right click selects the node under the cursor, so the context menu acts on the
		/// clicked node. GetNodeAt returns null on empty space, which clears the selection.
		/// </summary>
		private void tvSys_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right || e.Button == MouseButtons.Left) {
				tvSys.Focus();
				tvSys.SelectedNode = tvSys.GetNodeAt(e.X, e.Y);
			}
		}

		private void lvSys_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter ('\r') runs the same handler as the context menu's check entry.
			if (e.KeyChar == '\r')
				pmnuSysCheck_Click(sender, e);
		}

		private void lvSys_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The button is disabled first, so each early return leaves it disabled. It is enabled
			// only for exactly one selected result that has files or registry entries.
			btnSysSelect.Enabled = false;
			if (lvSys.SelectedItems.Count != 1)
				return;

			int ResultID = Convert.ToInt32(lvSys.SelectedItems[0].Tag);
			if (SysClean.ResultList[ResultID].FileList.Count == 0 && SysClean.ResultList[ResultID].RegistryList.Count == 0)
				return;

			btnSysSelect.Enabled = true;
		}

		private void pnlSysBottom_Resize(object sender, EventArgs e)
		{
			// The cleanup button is kept flush with the panel's right edge, and the select button
			// sits 3 pixels to its left.
			btnSysCleanup.Left = pnlSysBottom.ClientSize.Width - btnSysCleanup.Width;
			btnSysSelect.Left = btnSysCleanup.Left - btnSysSelect.Width - 3;
		}

		private void btnDriveAnalyze_Click(object sender, System.EventArgs e)
		{
			this.BeginWorkProgress(EWorkRegion.DriveClean, EWorkType.Analyze);
			this.AddReportLine(EReportType.General, Lng.Str("Main.Report.Drive.Analyze.Start", "Datenträger wird analysiert..."));
			lblProgressTitle.Text = Lng.Str("Main.lblProgressTitle.Drive.Analyze.Start", "Datenträger analysieren...");

			//Prepare
			List<string> selLocations = new List<string>();
			// Only checked location rows are scanned. Their Tag holds the location string that is
			// passed to ProcessPatterns.
			foreach (ListViewItem locItem in lvDrvLocations.Items)
			{
				if (locItem.Checked)
					selLocations.Add(locItem.Tag.ToString());
			}
			// The progress maximum is the number of checked locations. Example: 2 of 4 locations
			// checked gives 2.
			pbProgressCurrent.Maximum = selLocations.Count;
			// The five ignore options are read from their checkboxes at the time of the click.
			CleanerDrive.COptions options = new CleanerDrive.COptions();
			options.IgnoreFileHidden       = chkDriveOptionIgnoreFileHidden.Checked;
			options.IgnoreFileReadOnly     = chkDriveOptionIgnoreFileReadOnly.Checked;
			options.IgnoreFileSystem       = chkDriveOptionIgnoreFileSystem.Checked;
			options.IgnoreFolderHidden     = chkDriveOptionIgnoreFolderHidden.Checked;
			options.IgnoreFolderSystem     = chkDriveOptionIgnoreFolderSystem.Checked;
			//Process
			DriveClean.ProcessPatterns(options, selLocations,
			                           new CleanerDrive.ProcessPatternStatusHandler(this.DriveProcessPatternStatusEvent),
			                           new CleanerDrive.FileFindMultiPatternFolderStatusHandler(this.DriveFileFindMultiPatternFolderStatusEvent));
			// The return value of ProcessPatterns is not checked here. The result view is
			// refreshed from whatever DriveClean.Result holds.
			DriveShowAnalyzeResults();

			if (DriveClean.pub_AnalyzeCancel)
			{
				this.AddReportLine(EReportType.General, Lng.Str("Main.Report.UserCancel", "Abbruch durch Benutzer."));
			}
			else
			{
				// The drive totals cover all found files, checked or not.
				long iFiles = DriveClean.Result.FileList.Count;
				long iFilesSize = DriveClean.Result.TotalSize;
				AddReportLine(EReportType.Normal, Lng.Str("Main.Report.Drive.Analyze.Result",
				                                          "Es wurden {0} Dateien mit {1} gefunden.", iFiles.ToString("#,##0") + '\0'
				                                          + Fnc.GetVariableFileSizeString(iFilesSize)));
				AddReportLine(EReportType.General, Lng.Str("Main.Report.Drive.Analyze.Done", "Datenträger wurde analysiert."));
			}

			this.EndWorkProgress();
		}

		private void btnDriveCleanup_Click(object sender, System.EventArgs e)
		{
			// The confirmation and its Cancel default work the same as in the system cleanup.
			if (Settings.Cleanup.ShowCleanupWarning && !Settings.Config.DebugMode)
			{
				if (MessageBox.Show(Lng.Str("Main.MsgCleanupWarn.Drive.Text", "Alle ausgewählten Dateien werden unwiederbringlich gelöscht." + "\\w" + "Möchten Sie den Löschvorgang jetzt forstetzen?"),
				                    Lng.Str("Main.MsgCleanupWarn.Drive.Title", "Datenträger bereinigen"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
				    != DialogResult.OK)
					return;
			}
			this.BeginWorkProgress(EWorkRegion.DriveClean, EWorkType.Cleanup);
			this.AddReportLine(EReportType.General, Lng.Str("Main.Report.Drive.Cleanup.Start", "Datenträger wird bereinigt..."));
			lblProgressTitle.Text = Lng.Str("Main.lblProgressTitle.Drive.Cleanup.Start", "Datenträger bereinigen...");
			//Prepare
			pbProgressCurrent.Maximum = 1;
			// The checked counts from before cleanup are kept as the baseline for the removed
			// figures reported below.
			long iOriginFiles = DriveClean.Result.CheckedFiles;
			long iOriginSize  = DriveClean.Result.CheckedSize;
			AddReportLine(EReportType.Normal, Lng.Str("Main.Report.Drive.Cleanup.StartInfo",
			                                          "{0} Dateien mit {1} werden entfernt.", iOriginFiles.ToString("#,##0") + '\0'
			                                          + Fnc.GetVariableFileSizeString(iOriginSize)));
			DriveClean.CleanupPatterns(new CleanerDrive.CleanupPatternStatusHandler(this.DriveCleanupPatternStatusEvent),
			                           new CleanerDrive.CleanupPatternFileStatusHandler(this.DriveCleanupPatternFileStatusEvent));
			//remove empty results
			DriveClean.RecalculateResultValues();
			// Files still checked were not removed; unchecked ones stay in the list after a cancel.
			long iRealFiles = DriveClean.Result.CheckedFiles;
			long iRealSize  = DriveClean.Result.CheckedSize;
			DriveShowAnalyzeResults();

			//Result
			AddReportLine(EReportType.Normal, Lng.Str("Main.Report.Drive.Cleanup.ResultInfo",
			                                          "{0} Dateien mit {1} wurden entfernt.", (iOriginFiles - iRealFiles).ToString("#,##0") + '\0'
			                                          + Fnc.GetVariableFileSizeString(iOriginSize - iRealSize)));
			// Example: 20 checked files before and 0 still checked after gives 20 removed and the
			// all-removed information line. Any remaining checked file gives the warning with its
			// count and size.
			if (iRealFiles == 0)
				AddReportLine(EReportType.Information, Lng.Str("Main.Report.Drive.Cleanup.ResultAll", "Alle ausgewählten Dateien wurden entfernt."));
			else
				AddReportLine(EReportType.Warning, Lng.Str("Main.Report.Drive.Cleanup.ErrorInfo",
				                                           "{0} Dateien mit {1} konnten nicht entfernt werden.", iRealFiles.ToString("#,##0") + '\0'
				                                           + Fnc.GetVariableFileSizeString(iRealSize)));

			if (DriveClean.pub_CleanupCancel)
			{
				this.AddReportLine(EReportType.General, Lng.Str("Main.Report.UserCancel", "Abbruch durch Benutzer."));
			}
			else
			{
				this.AddReportLine(EReportType.General, Lng.Str("Main.Report.Drive.Cleanup.Done", "Datenträger wurde bereinigt."));
			}

			// As in the system cleanup, the result message box and StopWorkProgress appear only
			// when the run was not cancelled.
			if (!DriveClean.pub_CleanupCancel)
			{
				StopWorkProgress();
				if (iRealFiles == 0)
					MessageBox.Show(Lng.Str("Main.MsgCleanupResult.Drive.Text.All", "Alle ausgewählten Dateien wurden entfernt."),
					                Lng.Str("Main.MsgCleanupResult.Drive.Title", "Datenträger bereinigen"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				else
					MessageBox.Show(Lng.Str("Main.MsgCleanupResult.Drive.Text.Error",
					                        "Es konnten nicht alle ausgewählten Dateien entfernt werden." + "\\w" + "{0} Dateien mit {1} konnten nicht entfernt werden.",
					                        iRealFiles.ToString("#,##0") + '\0'
					                        + Fnc.GetVariableFileSizeString(iRealSize)),
					                Lng.Str("Main.MsgCleanupResult.Drive.Title", "Datenträger bereinigen"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			this.EndWorkProgress();
		}

		private void cmbDriveCategories_SelectedIndexChanged(object sender, EventArgs e)
		{
			string sCatName = "";
			// Index 0 stands for all categories and shows the list grouped. Index n > 0 maps to
			// CategoryList[n - 1], so the combo box must list the categories in CategoryList order
			// after one leading entry.
			int sel = cmbDriveCategories.SelectedIndex;
			if (sel > 0)
			{
				sCatName = DriveClean.CategoryList[sel - 1].Name;
				lvDrivePatterns.ShowGroups = false;
			}
			else
			{
				lvDrivePatterns.ShowGroups = true;
			}
			// An empty name means all categories, and that is what is stored as the last category.
			Settings.Cleanup.DriveClean.LastCategory = sCatName;
			// Clearing the items keeps the groups. A group is added only when no group with that
			// name exists, so switching categories repeatedly adds no duplicates.
			lvDrivePatterns.Items.Clear();
			//Groups
			foreach (CleanerDrive.CCategoryRecord category in DriveClean.CategoryList)
			{
				if (lvDrivePatterns.Groups[category.Name] == null)
				{
					lvDrivePatterns.Groups.Add(category.Name, category.Title);
				}
			}
			for (int i = 0; i < DriveClean.PatternList.Count; i++)
			{
				CleanerDrive.CPatternRecord Pattern = DriveClean.PatternList[i];
				if ((sCatName == "") || (Pattern.CategoryName == sCatName))
				{
					ListViewItem item = new ListViewItem(Pattern.Pattern);
					item.SubItems.Add(Pattern.Title);
					// The Tag is the index into the full PatternList, not the row position, so it
					// stays correct when only one category is listed.
					item.Tag = i;
					item.Checked = Pattern.Checked;
					if (item.Checked)
						item.ForeColor = SystemColors.WindowText;
					else
						item.ForeColor = SystemColors.GrayText;
					// Groups are assigned only in all-categories mode. A pattern whose category is
					// missing from CategoryList gets a group made from its own category name and
					// title.
					if (sCatName == "")
					{
						if (lvDrivePatterns.Groups[Pattern.CategoryName] == null)
						{
							lvDrivePatterns.Groups.Add(Pattern.CategoryName, Pattern.CategoryTitle);
						}
						item.Group = lvDrivePatterns.Groups[Pattern.CategoryName];
					}
					// Each icon is loaded once per key into the image list. If loading fails, the
					// error is swallowed and the row is still added without an image key.
					if (Pattern.Icon != "")
					{
						try
						               {
							if (!ilCleanup.Images.ContainsKey(Pattern.Icon))
								ilCleanup.Images.Add(Pattern.Icon, Fnc.GetIconWrapper(Pattern.Icon, true));
							item.ImageKey = Pattern.Icon;
						}
						catch
						{
						}
					}
					else
					{
						// Patterns without their own icon use the shared "DP_Task" image.
						item.ImageKey = "DP_Task";
					}
					lvDrivePatterns.Items.Add(item);
				}
			}
			// The pattern column is fitted to its content, and the title column takes the
			// remaining client width minus one pixel, which avoids a horizontal scroll bar.
			colDriveCleanPattern.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
			colDriveCleanTitle.Width = lvDrivePatterns.ClientSize.Width - colDriveCleanPattern.Width - 1;
		}

		private void lvDriveLocations_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// Unchecked locations are grayed out in the same way as unchecked patterns and tree
			// nodes.
			if (e.Item.Checked)
				e.Item.ForeColor = SystemColors.WindowText;
			else
				e.Item.ForeColor = SystemColors.GrayText;
		}

		/// <summary>
		/// Für MultiSelectCheckBoxAutoChange
		/// </summary>
		private void lvDrivePatterns_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// This guard lets the handler ignore the event it raises itself when it reverts a
			// check below.
			if (priv_NoHandleListViewItemChecked)
				return;

			// While Ctrl or Shift was held on mouse-down, the checkbox change is undone, with the
			// guard set so the reverting change is ignored. Without this, a Ctrl or Shift click
			// meant to select rows would also toggle a pattern.
			if (priv_ListViewMultiSelectCheckBoxAutoChange)
			{
				priv_NoHandleListViewItemChecked = true;
				e.Item.Checked = !e.Item.Checked;
				priv_NoHandleListViewItemChecked = false;
				return;
			}

			// The new state is stored in DriveClean.PatternList, so it is kept when the category
			// filter rebuilds the list.
			int patID = Convert.ToInt32(e.Item.Tag);
			DriveClean.PatternList[patID].Checked = e.Item.Checked;

			if (e.Item.Checked)
				e.Item.ForeColor = SystemColors.WindowText;
			else
				e.Item.ForeColor = SystemColors.GrayText;
		}

		/// <summary>
		/// Für MultiSelectCheckBoxAutoChange
		/// </summary>
		private void lvDrivePatterns_MouseDown(object sender, MouseEventArgs e)
		{
			//Set variable for CheckBoxChange
			if (ModifierKeys == Keys.Control || ModifierKeys == Keys.Shift)
				priv_ListViewMultiSelectCheckBoxAutoChange = true;
		}

		/// <summary>
		/// Für MultiSelectCheckBoxAutoChange
		/// </summary>
		private void lvDrivePatterns_MouseUp(object sender, MouseEventArgs e)
		{
			// Reset on every release, also when Ctrl or Shift was let go before the mouse button.
			priv_ListViewMultiSelectCheckBoxAutoChange = false;
		}

		private void pnlDriveBottom_Resize(object sender, EventArgs e)
		{
			// The drive panel uses the same layout rule as the system panel: cleanup flush right,
			// select 3 pixels to its left.
			btnDriveCleanup.Left = pnlDriveBottom.ClientSize.Width - btnDriveCleanup.Width;
			btnDriveSelect.Left = btnDriveCleanup.Left - btnDriveSelect.Width - 3;
		}

		private void btnTrackAnalyze_Click(object sender, System.EventArgs e)
		{
			// This runs the same steps as the system analysis, but on tvTrack and TrackClean. It
			// reuses the SysTrack status handlers, since both cleaners are of type
			// CleanerSysTrack.
			this.BeginWorkProgress(EWorkRegion.TrackClean, EWorkType.Analyze);
			this.AddReportLine(EReportType.General, Lng.Str("Main.Report.Track.Analyze.Start", "Benutzerspuren werden analysiert..."));
			lblProgressTitle.Text = Lng.Str("Main.lblProgressTitle.Track.Analyze.Start", "Benutzerspuren analysieren...");

			//Prepare
			foreach (TreeNode node in tvTrack.Nodes)
				TrackClean.PrepareAnalyze(node.Tag.ToString(), node);
			// Only checked tasks from the TaskList filled by PrepareAnalyze are counted, and that
			// count becomes the progress maximum.
			int Tasks = 0;
			foreach (CleanerSysTrack.CTaskRecord task in TrackClean.TaskList)
			{
				if (task.Checked)
					++Tasks;
			}
			pbProgressCurrent.Maximum = Tasks;
			TrackAssignCleanerSettings();
			//Process
			if (!TrackClean.ProcessTasks(new CleanerSysTrack.ProcessTaskStatusHandler(this.SysTrackProcessTaskStatusEvent),
			                             new CleanerSysTrack.FileFindFolderStatusHandler(this.SysTrackFileFindFolderStatusEvent)))
				TrackClean.ResultList.Clear();
			// As with the system analysis, a false return from ProcessTasks has already emptied
			// ResultList, so no partial results are shown.
			TrackShowAnalyzeResults();

			if (TrackClean.pub_AnalyzeCancel)
			{
				this.AddReportLine(EReportType.General, Lng.Str("Main.Report.UserCancel", "Abbruch durch Benutzer."));
			}
			else
			{
				// The totals count all found track entries, checked or not, and are reported only
				// when the analysis was not cancelled.
				long iFiles = 0;
				long iFilesSize = 0;
				long iRegistryEntries = 0;
				foreach (CleanerSysTrack.CResultRecord result in TrackClean.ResultList)
				{
					iFiles += result.FileList.Count;
					iFilesSize += result.TotalSize;
					iRegistryEntries += result.RegistryList.Count;
				}
				AddReportLine(EReportType.Normal, Lng.Str("Main.Report.Track.Analyze.Result",
				                                          "Es wurden {0} Dateien mit {1} und {2} Registrierungseinträge gefunden.", iFiles.ToString("#,##0") + '\0'
				                                          + Fnc.GetVariableFileSizeString(iFilesSize) + '\0'
				                                          + iRegistryEntries.ToString("#,##0")));
				AddReportLine(EReportType.General, Lng.Str("Main.Report.Track.Analyze.Done", "Benutzerspuren wurde analysiert."));
			}

			this.EndWorkProgress();
		}
		#endregion
	}
}
