/*
 * Runs the user-trace cleanup from the main form and reports how many files, bytes and registry
 * entries were removed or left behind. While cleaners work, their status callbacks update the
 * progress labels and bars and call Application.DoEvents, so a click on the cancel button can be
 * handled mid-run. The cancel handler uses priv_CurrentWorkRegion and priv_CurrentWorkType to
 * choose which cleaner's cancel flag to set, and the cleanup handler reads that flag once the work
 * returns. The remaining helpers rebuild the system-cleanup list, drive result labels, pattern
 * list, category combo box and location list from cleaner results and settings, and keep controls
 * sized on resize.
 */
#region Using directives
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Security.Principal;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
#endregion

namespace DrivePurge {
  public partial class formMain : System.Windows.Forms.Form {
    private void btnTrackCleanup_Click(object sender, System.EventArgs e) {

      // Löschen starten? Warnung anzeigen?
      if (Settings.Cleanup.ShowCleanupWarning && ! Settings.Config.DebugMode) {
        // The confirmation appears only when the warning setting is on and debug mode is off.
        // Cancel is the default button, so pressing Enter without choosing aborts the cleanup.
        if (MessageBox.Show(
          Lng.Str("Main.MsgCleanupWarn.Track.Text", "Alle ausgewählten Dateien und Registrierungseinträge werden unwiederbringlich gelöscht.\\wMöchten Sie den Löschvorgang jetzt forstetzen?"),
          Lng.Str("Main.MsgCleanupWarn.Track.Title", "Benutzerspuren löschen"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2
        ) != DialogResult.OK) {
          return;
        }
      }

      // Fortschritt initialisieren
      this.BeginWorkProgress(EWorkRegion.TrackClean, EWorkType.Cleanup);
      
      // Löschen starten
      this.AddReportLine(EReportType.General, Lng.Str("Main.Report.Track.Cleanup.Start", "Benutzerspuren werden gelöscht..."));
      // The current bar counts result records, not files. With RemoveEmptyFolders on, its maximum
      // is doubled: 5 result records give a maximum of 10.
      this.lblProgressTitle.Text = Lng.Str("Main.lblProgressTitle.Track.Cleanup.Start", "Benutzerspuren löschen...");
      if (Settings.Cleanup.TrackClean.RemoveEmptyFolders) {
        this.pbProgressCurrent.Maximum = this.TrackClean.ResultList.Count * 2;
      } else {
        this.pbProgressCurrent.Maximum = this.TrackClean.ResultList.Count;
      }
      
      // Dateien und Registrierungseinträge zählen
      long lTrackCleanInitFiles = 0;
      // These totals are taken before cleanup so the amount removed can later be computed as
      // before minus after.
      long lTrackCleanInitSize = 0;
      long lTrackCleanInitRegs = 0;
      int i;
      for (i = 0; i < this.TrackClean.ResultList.Count; i++) {
        lTrackCleanInitFiles += this.TrackClean.ResultList[i].CheckedFiles;
        lTrackCleanInitSize += this.TrackClean.ResultList[i].CheckedSize;
        lTrackCleanInitRegs += this.TrackClean.ResultList[i].CheckedRegistry;
      }
      
      // Daten für Löschvorgang holen
      this.AddReportLine(EReportType.General, Lng.Str("Main.Report.Track.Cleanup.StartInfo", "{0} Dateien mit {1} und {2} Registrierungseinträge werden entfernt.", lTrackCleanInitFiles.ToString("#,##0"), Fnc.GetVariableFileSizeString(lTrackCleanInitSize), lTrackCleanInitRegs.ToString("#,##0")));
      
      // Bereinigung vorbereiten
      this.TrackClean.CleanerSettings.DeleteToRecycleBin = Settings.Cleanup.TrackClean.DeleteToRecycleBin;
      // Both options are copied onto the cleaner just before CleanupTasks, so a settings change
      // made since the last run takes effect here.
      this.TrackClean.CleanerSettings.RemoveEmptyFolders = Settings.Cleanup.TrackClean.RemoveEmptyFolders;
      
      // Bereinigung starten
      this.TrackClean.CleanupTasks(new CleanerSysTrack.CleanupTaskStatusHandler(this.SysTrackCleanupTaskStatusEvent), new CleanerSysTrack.CleanupTaskFileStatusHandler(this.SysTrackCleanupTaskFileStatusEvent));
      
      // Nachbehandlung
      long lTrackCleanResultFiles = 0;
      long lTrackCleanResultSize = 0;
      long lTrackCleanResultRegs = 0;
      // The loop walks backwards so that RemoveAt(i) shifts only entries already visited. A record
      // with neither files nor registry entries left is dropped from the result list.
      for (i = this.TrackClean.ResultList.Count - 1; i >= 0; i--) {
        if (this.TrackClean.ResultList[i].FileList.Count == 0 && this.TrackClean.ResultList[i].RegistryList.Count == 0) {
          // Eintrag ohne Ergebnis entfernen
          this.TrackClean.ResultList.RemoveAt(i);
        } else {
          // Gesamte Bytes für Ergebniss korrigieren
          this.TrackClean.RecalculateResultValues(i);
          
          // Read after RecalculateResultValues: what is still checked was not removed, while
          // unchecked entries stay in the list only after a cancel.
          lTrackCleanResultFiles += this.TrackClean.ResultList[i].CheckedFiles;
          lTrackCleanResultSize += this.TrackClean.ResultList[i].CheckedSize;
          lTrackCleanResultRegs += this.TrackClean.ResultList[i].CheckedRegistry;
        }
      }
      
      // Analyseergebniss anzeigen
      this.TrackShowAnalyzeResults();
      
      // Ergebnis
      this.AddReportLine(EReportType.General, Lng.Str("Main.Report.Track.Cleanup.ResultInfo", "{0} Dateien mit {1} und {2} Registrierungseinträge wurden entfernt.", (lTrackCleanInitFiles - lTrackCleanResultFiles).ToString("#,##0"), Fnc.GetVariableFileSizeString(lTrackCleanInitSize - lTrackCleanResultSize), (lTrackCleanInitRegs - lTrackCleanResultRegs).ToString("#,##0")));
      // Removed counts are before minus after: 120 checked files beforehand with 3 still checked
      // gives 117 removed and an error line for the 3.
      if (lTrackCleanResultFiles == 0 && lTrackCleanResultRegs == 0) {
        this.AddReportLine(EReportType.Information, Lng.Str("Main.Report.Track.Cleanup.ResultAll", "Alle ausgewählten Dateien und Registrierungseinträge wurden entfernt."));
      } else {
        this.AddReportLine(EReportType.Error, Lng.Str("Main.Report.Track.Cleanup.ErrorInfo", "{0} Dateien mit {1} und {2} Registrierungseinträge konnten nicht entfernt werden.", lTrackCleanResultFiles.ToString("#,##0"), Fnc.GetVariableFileSizeString(lTrackCleanResultSize), lTrackCleanResultRegs.ToString("#,##0")));
      }
      
      // Abbruch?
      if (this.TrackClean.pub_CleanupCancel) {
        // Cancellation is judged only by the cleaner's pub_CleanupCancel flag, which
        // btnProgressCancel_Click sets.
        this.AddReportLine(EReportType.General, Lng.Str("Main.Report.UserCancel", "Abbruch durch Benutzer."));
      } else {
        this.AddReportLine(EReportType.General, Lng.Str("Main.Report.Track.Cleanup.Done", "Benutzerspuren wurden gelöscht."));
      }

      // Fertig
      if (! this.TrackClean.pub_CleanupCancel) {
        // After a cancel, StopWorkProgress and the result message box are skipped. EndWorkProgress
        // below runs in both cases.
        this.StopWorkProgress();
        if (lTrackCleanResultFiles == 0 && lTrackCleanResultRegs == 0) {
          MessageBox.Show(
            Lng.Str("Main.MsgCleanupResult.Track.Text.All", "Alle ausgewählten Dateien und Registrierungseinträge wurden entfernt."),
            Lng.Str("Main.MsgCleanupResult.Track.Title", "Benutzerspuren löschen"), MessageBoxButtons.OK, MessageBoxIcon.Information
          );
        } else {
          MessageBox.Show(
            Lng.Str("Main.MsgCleanupResult.Track.Text.Error", "Es konnten nicht alle ausgewählten Dateien und/oder Registrierungseinträge entfernt werden.\\w{0} Dateien mit {1} und {2} Registrierungseinträge konnten nicht entfernt werden.", lTrackCleanResultFiles.ToString("#,##0"), Fnc.GetVariableFileSizeString(lTrackCleanResultSize), lTrackCleanResultRegs.ToString("#,##0")), 
            Lng.Str("Main.MsgCleanupResult.Track.Title", "Benutzerspuren löschen"), MessageBoxButtons.OK, MessageBoxIcon.Warning
          );
        }
      }
      this.EndWorkProgress();
    }
    
    /// <summary>
    /// Setting Checked on other nodes raises AfterCheck again. While priv_NoTreeViewCheckUpdate is
    /// true, every nested call returns at once, so the helper calls below cannot recurse into this
    /// handler.
    /// </summary>
    private void tvTrack_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e) {
      if (this.priv_NoTreeViewCheckUpdate) {
        return;
      }
      
      this.priv_NoTreeViewCheckUpdate = true;
      // A node with children is treated as a category; a leaf as a single result. Either way an
      // unchecked node is drawn in gray text and a checked one in normal window text.
      if (e.Node.Nodes.Count > 0) {
        // Kategorie-Knoten
        if (e.Node.Checked) {
          e.Node.ForeColor = SystemColors.WindowText;
        } else {
          e.Node.ForeColor = SystemColors.GrayText;
        }
        HlpMain.CheckUncheckChilds(e.Node);
      } else {
        // Ergebnis-Knoten
        if (e.Node.Checked) {
          e.Node.ForeColor = SystemColors.WindowText;
        } else {
          e.Node.ForeColor = SystemColors.GrayText;
        }
      }
      // Parents are updated for both kinds of node. The flag is cleared afterwards so the next
      // user click is processed normally.
      HlpMain.CheckUncheckParents(e.Node.Parent);
      this.priv_NoTreeViewCheckUpdate = false;
    }
    
    private void tvTrack_BeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e) {
    }
    
    /// <summary>
    /// Both mouse buttons select the node under the pointer. A click on empty space sets
    /// SelectedNode to null.
    /// </summary>
    private void tvTrack_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      if (e.Button == MouseButtons.Right || e.Button == MouseButtons.Left) {
        this.tvTrack.Focus();
        this.tvTrack.SelectedNode = this.tvTrack.GetNodeAt(e.X, e.Y);
      }
    }
    
    /// <summary>
    /// Pressing Enter in the list runs the same action as the context-menu check command.
    /// </summary>
    private void lvTrack_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
      if (e.KeyChar == '\r') {
        this.pmnuTrackCheck_Click(sender, e);
      }
    }
    
    /// <summary>
    /// The select button stays disabled unless exactly one item is selected and its result record
    /// has at least one file or registry entry.
    /// </summary>
    private void lvTrack_SelectedIndexChanged(object sender, System.EventArgs e) {
      this.btnTrackSelect.Enabled = false;
      if (this.lvTrack.SelectedItems.Count != 1) {
        return;
      }
      
      // The item's Tag holds the index of its record in TrackClean.ResultList, so list order and
      // result-list order must match.
      int i = Convert.ToInt32(this.lvTrack.SelectedItems[0].Tag);
      if (this.TrackClean.ResultList[i].FileList.Count == 0 && this.TrackClean.ResultList[i].RegistryList.Count == 0) {
        return;
      }
      
      this.btnTrackSelect.Enabled = true;
    }
    
    /// <summary>
    /// Keeps the cleanup button flush with the panel's right edge and the select button 3 pixels to
    /// its left.
    /// </summary>
    private void pnlTrackBottom_Resize(object sender, System.EventArgs e) {
      this.btnTrackCleanup.Left = this.pnlTrackBottom.ClientSize.Width - this.btnTrackCleanup.Width;
      this.btnTrackSelect.Left = this.btnTrackCleanup.Left - this.btnTrackSelect.Width - 3;
    }
    
    private void pnlProgress_Resize(object sender, System.EventArgs e) {
      // The bar keeps equal margins on both sides: with a client width of 400 and Left 12, its
      // width becomes 376.
      this.pbProgressCurrent.Width = this.pnlProgress.ClientSize.Width - this.pbProgressCurrent.Left * 2;
      
      this.pnlProgressClean.Width = this.pnlProgress.ClientSize.Width;
      
      // The cancel button sits on the bottom edge, centred horizontally.
      this.btnProgressCancel.Top = this.pnlProgress.ClientSize.Height - this.btnProgressCancel.Height;
      this.btnProgressCancel.Left = this.pnlProgress.ClientSize.Width / 2 - this.btnProgressCancel.Width / 2;
    }
    
    private void pnlProgressClean_Resize(object sender, System.EventArgs e) {
      this.pbProgressCleanProgress.Width = this.pnlProgressClean.ClientSize.Width - this.pbProgressCleanProgress.Left * 2;
    }
    
    /// <summary>
    /// Only a flag on the cleaner of the current region is set: the analyze flag for Analyze, the
    /// cleanup flag for any other work type. An unmatched region sets nothing.
    /// </summary>
    private void btnProgressCancel_Click(object sender, System.EventArgs e) {
      switch (this.priv_CurrentWorkRegion) {
        case EWorkRegion.SysClean:
          switch (this.priv_CurrentWorkType) {
            case EWorkType.Analyze:
                this.SysClean.pub_AnalyzeCancel = true;
              break;
            default:
                this.SysClean.pub_CleanupCancel = true;
              break;
          }
          break;
        case EWorkRegion.DriveClean:
          switch (this.priv_CurrentWorkType) {
            case EWorkType.Analyze:
                this.DriveClean.pub_AnalyzeCancel = true;
              break;
            default:
                this.DriveClean.pub_CleanupCancel = true;
              break;
          }
          break;
        case EWorkRegion.TrackClean:
          switch (this.priv_CurrentWorkType) {
            case EWorkType.Analyze:
                this.TrackClean.pub_AnalyzeCancel = true;
              break;
            default:
                this.TrackClean.pub_CleanupCancel = true;
              break;
          }
          break;
      }
      // The button is disabled after the first click, whether or not a flag was set.
      this.btnProgressCancel.Enabled = false;
    }
    
    /// <summary>
    /// Called once per analysis task. The label shows a 1-based number, while the bar takes the
    /// 0-based index, so task 0 of 10 reads "1 von 10" with the bar at 0.
    /// </summary>
    private void SysTrackProcessTaskStatusEvent(CleanerSysTrack.CTaskRecord TaskRec, int iTaskNumber, CleanerSysTrack.EStatusHandlerDataType shdtDataType) {
      this.lblProgressCurrentJobValue.Text = TaskRec.Title;
      this.lblProgressCurrentProgressValue.Text = Lng.Str("Main.lblProgressCurrentProgressValue.SysTrack", "{0} von {1}", (iTaskNumber + 1).ToString("#,##0"), this.pbProgressCurrent.Maximum.ToString("#,##0"));
      this.pbProgressCurrent.Value = iTaskNumber;
      switch (shdtDataType) {
        case CleanerSysTrack.EStatusHandlerDataType.File:
        case CleanerSysTrack.EStatusHandlerDataType.Folder:
            this.lblProgressCurrentItem.Text = Lng.Str("Main.lblProgressCurrentItem.SysTrack.Analyze.FileFolder", "Suche nach Dateien und Ordner:");
          break;
        case CleanerSysTrack.EStatusHandlerDataType.Registry:
            this.lblProgressCurrentItem.Text = Lng.Str("Main.lblProgressCurrentItem.SysTrack.Analyze.Registry", "Suche nach Registrierungseinträgen:");
          break;
        default:
            this.lblProgressCurrentItem.Text = "";
          break;
      }
      this.lblProgressCurrentItemValue.Text = "";
      // DoEvents lets the form repaint and handle pending clicks, such as the cancel button,
      // during the cleaner's work.
      Application.DoEvents();
    }
    
    /// <summary>
    /// Same pattern as the task callback, but for drive analysis by location. The item detail is
    /// cleared until the folder callback fills it in.
    /// </summary>
    private void DriveProcessPatternStatusEvent(string sLocation, int iLocationNumber) {
      this.lblProgressCurrentJobValue.Text = Lng.Str("Main.lblProgressCurrentJobValue.Drive.Analyze", "Durchsuche \"{0}\"", sLocation);
      this.lblProgressCurrentProgressValue.Text = Lng.Str("Main.lblProgressCurrentProgressValue.Drive", "{0} von {1}", (iLocationNumber + 1).ToString("#,##0"), this.pbProgressCurrent.Maximum.ToString("#,##0"));
      this.pbProgressCurrent.Value = iLocationNumber;
      this.lblProgressCurrentItem.Text = Lng.Str("Main.lblProgressCurrentItem.Drive.Analyze", "Suche nach Dateien:");
      this.lblProgressCurrentItemValue.Text = "";
      Application.DoEvents();
    }
    
    /// <summary>
    /// Shows each folder the search enters.
    /// </summary>
    private void SysTrackFileFindFolderStatusEvent(string sPath) {
      this.lblProgressCurrentItemValue.Text = sPath;
      Application.DoEvents();
    }
    
    private void DriveFileFindMultiPatternFolderStatusEvent(string sPath) {
      this.lblProgressCurrentItemValue.Text = sPath;
      Application.DoEvents();
    }
    
    /// <summary>
    /// Called at the start of each cleanup task. The per-task bar's maximum is reset to that task's
    /// item count before the file callback sets its value.
    /// </summary>
    private void SysTrackCleanupTaskStatusEvent(CleanerSysTrack.CResultRecord ResultRec, int iTaskNumber, CleanerSysTrack.EStatusHandlerDataType shdtDataType, int iTotalItems) {
      switch (shdtDataType) {
        case CleanerSysTrack.EStatusHandlerDataType.File:
            this.lblProgressCurrentItem.Text = Lng.Str("Main.lblProgressCurrentItem.SysTrack.Cleanup.File", "Lösche Datei:");
          break;
        case CleanerSysTrack.EStatusHandlerDataType.Folder:
            this.lblProgressCurrentItem.Text = Lng.Str("Main.lblProgressCurrentItem.SysTrack.Cleanup.Folder", "Lösche Ordner:");
          break;
        case CleanerSysTrack.EStatusHandlerDataType.Registry:
            this.lblProgressCurrentItem.Text = Lng.Str("Main.lblProgressCurrentItem.SysTrack.Cleanup.Registry", "Lösche Registrierungseintrag:");
          break;
        default:
            this.lblProgressCurrentItem.Text = "";
          break;
      }
      this.pbProgressCleanProgress.Maximum = iTotalItems;
      this.lblProgressCurrentJobValue.Text = ResultRec.TaskTitle;
      // The total shown is the current bar's maximum, which is twice the result count when
      // RemoveEmptyFolders is on.
      this.lblProgressCurrentProgressValue.Text = Lng.Str("Main.lblProgressCurrentProgressValue.SysTrack", "{0} von {1}", (iTaskNumber + 1).ToString("#,##0"), this.pbProgressCurrent.Maximum.ToString("#,##0"));
      this.pbProgressCurrent.Value = iTaskNumber;
      Application.DoEvents();
    }
    
    /// <summary>
    /// Called per item deleted. The label is 1-based and the bar value is the 0-based item index,
    /// matching the task-level callback.
    /// </summary>
    private void SysTrackCleanupTaskFileStatusEvent(string sFilename, int iItemNumber, int iTotalItems) {
      this.lblProgressCurrentItemValue.Text = sFilename;
      this.lblProgressCleanProgressValue.Text = Lng.Str("Main.lblProgressCleanProgressValue.SysTrack", "{0} von {1}", (iItemNumber + 1).ToString("#,##0"), iTotalItems.ToString("#,##0"));
      this.pbProgressCleanProgress.Value = iItemNumber;
      Application.DoEvents();
    }
    
    /// <summary>
    /// Drive cleanup has no task steps, so the current bar is held at 0 and only the per-item bar
    /// advances.
    /// </summary>
    private void DriveCleanupPatternStatusEvent(int iTotalItems) {
      this.lblProgressCurrentItem.Text = Lng.Str("Main.lblProgressCurrentItem.Drive.Cleanup", "Lösche Datei:");
      this.pbProgressCleanProgress.Maximum = iTotalItems;
      this.lblProgressCurrentJobValue.Text = Lng.Str("Main.lblProgressCurrentJobValue.Drive.Cleanup", "Lösche ausgewählte Dateien");
      this.lblProgressCurrentProgressValue.Text = "";
      this.pbProgressCurrent.Value = 0;
      Application.DoEvents();
    }
    
    private void DriveCleanupPatternFileStatusEvent(string sFilename, int iItemNumber, int iTotalItems) {
      this.lblProgressCurrentItemValue.Text = sFilename;
      this.lblProgressCleanProgressValue.Text = Lng.Str("Main.lblProgressCleanProgressValue.Drive", "{0} von {1}", (iItemNumber + 1).ToString("#,##0"), iTotalItems.ToString("#,##0"));
      this.pbProgressCleanProgress.Value = iItemNumber;
      Application.DoEvents();
    }
    
    /// <summary>
    /// The single selected index is remembered before the list is cleared and is restored after the
    /// rebuild.
    /// </summary>
    private void SysShowAnalyzeResults() {
      System.Windows.Forms.ListViewItem lviX = null;
      int iLastItemIndex = -1;
      if (this.lvSys.SelectedIndices.Count == 1) {
        iLastItemIndex = this.lvSys.SelectedIndices[0];
      }
      this.lvSys.Items.Clear();
      this.lvSys.Groups.Clear();
      int i;
      for (i = 0; i <= this.SysClean.ResultList.Count - 1; i++) {
        CleanerSysTrack.CResultRecord ResultRec = this.SysClean.ResultList[i];
        lviX = new ListViewItem();
        lviX.ImageKey = ResultRec.Icon;
        // Tag stores the record's index in SysClean.ResultList, which handlers use to find the
        // record again.
        lviX.Tag = i;
        lviX.Text = ResultRec.TaskTitle;
        
        if (Settings.Cleanup.ShowResultGroups) {
          // Groups are looked up by CategoryName and created on first use, so records of one
          // category share a single group titled by CategoryTitle.
          lviX.Group = this.lvSys.Groups[ResultRec.CategoryName];
          if (lviX.Group == null) {
            lviX.Group = this.lvSys.Groups.Add(ResultRec.CategoryName, ResultRec.CategoryTitle);
          }
          lviX.SubItems.Add(ResultRec.CategoryTitle);
        } else {
          lviX.SubItems.Add(ResultRec.CategoryTitle);
        }
        
        if (ResultRec.RegistryList.Count > 0) {
          // Registry and file cells show checked count over total, such as "3 / 10". They are left
          // empty when the record has none of that kind.
          lviX.SubItems.Add(Lng.Str("Main.lvSysTrack.ItemCount", "{0} / {1}", ResultRec.CheckedRegistry.ToString("#,##0"), ResultRec.RegistryList.Count.ToString("#,##0")));
        } else {
          lviX.SubItems.Add("");
        }
        if (ResultRec.FileList.Count > 0) {
          lviX.SubItems.Add(Lng.Str("Main.lvSysTrack.ItemCount", "{0} / {1}", ResultRec.CheckedFiles.ToString("#,##0"), ResultRec.FileList.Count.ToString("#,##0")));
          // Integer division by 1024 truncates: 1536 checked bytes show as "1 KB", and anything
          // under 1024 shows as "0 KB".
          lviX.SubItems.Add(Lng.Str("Lists.FileSizeKB", "{0} KB", (ResultRec.CheckedSize / 1024).ToString("#,##0")));
        } else {
          lviX.SubItems.Add("");
          lviX.SubItems.Add("");
        }
        // Records with an empty Icon fall back to the "DP_Task" image.
        if (ResultRec.Icon != "") {
          lviX.ImageKey = ResultRec.Icon;
        } else {
          lviX.ImageKey = "DP_Task";
        }
        this.lvSys.Items.Add(lviX);
      }
      
      // Spaltenbreiten setzen
      if (Settings.Cleanup.ShowResultGroups) {
        // In group mode the category column is hidden by zero width, since the group headers
        // already name the category.
        this.colSysCleanCategory.Width = 0;
      } else {
        this.colSysCleanCategory.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
        if (this.colSysCleanCategory.Width < 100) {
          this.colSysCleanCategory.Width = 100;
        }
      }
      this.colSysCleanRegistry.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
      this.colSysCleanFiles.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
      if (this.colSysCleanFiles.Width < 75) this.colSysCleanFiles.Width = 75;
      this.colSysCleanSize.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
      if (this.colSysCleanSize.Width < 75) this.colSysCleanSize.Width = 75;
      
      // The task column takes the remaining client width, less one pixel, after the other four
      // columns are sized.
      this.colSysCleanTask.Width = this.lvSys.ClientSize.Width - this.colSysCleanCategory.Width - this.colSysCleanRegistry.Width - this.colSysCleanFiles.Width - this.colSysCleanSize.Width - 1;
      
      // Totals cover every record, checked or not. Only the checked sums affect the cleanup
      // button.
      int iTotalFiles = 0;
      long iTotalSize = 0;
      long iTotalCheckedFiles = 0;
      long iTotalCheckedSize = 0;
      long iTotalCheckedRegs = 0;
      long iTotalRegs = 0;
      foreach (CleanerSysTrack.CResultRecord ResultRec in this.SysClean.ResultList) {
        iTotalFiles += ResultRec.FileList.Count;
        iTotalSize += ResultRec.TotalSize;
        iTotalCheckedFiles += ResultRec.CheckedFiles;
        iTotalCheckedSize += ResultRec.CheckedSize;
        iTotalCheckedRegs += ResultRec.CheckedRegistry;
        iTotalRegs += ResultRec.RegistryList.Count;
      }
      this.lblSysResultCheckedValue.Text = Lng.Str("Main.lblSysResultCheckedValue", "{0} Dateien mit {1}", iTotalCheckedFiles.ToString("#,##0"), Fnc.GetVariableFileSizeString(iTotalCheckedSize));
      this.lblSysResultTotalValue.Text = Lng.Str("Main.lblSysResultTotalValue", "{0} Dateien mit {1}", iTotalFiles.ToString("#,##0"), Fnc.GetVariableFileSizeString(iTotalSize));
      this.lblSysResultRegistryValue.Text = Lng.Str("Main.lblSysResultRegistryValue", "{0} von {1} Einträgen ausgewählt", iTotalCheckedRegs.ToString("#,##0"), iTotalRegs.ToString("#,##0"));
      
      // If the list shrank, the remembered index is clamped to the last item. An empty list gives
      // -1, and nothing is selected.
      if (iLastItemIndex >= this.lvSys.Items.Count) {
        iLastItemIndex = this.lvSys.Items.Count - 1;
      }
      if (iLastItemIndex > -1 && iLastItemIndex < this.lvSys.Items.Count) {
        this.lvSys.Items[iLastItemIndex].EnsureVisible();
        this.lvSys.Items[iLastItemIndex].Selected = true;
        this.lvSys.Items[iLastItemIndex].Focused = true;
      }
      
	    // Cleanup is offered when at least one file or registry entry is checked.
	    this.btnSysCleanup.Enabled = iTotalCheckedFiles > 0 || iTotalCheckedRegs > 0;
	  }

    /// <summary>
    /// The recycle-bin and empty-folder options come from settings; all five Ignore flags are set
    /// to false regardless of settings.
    /// </summary>
    private void SysAssignCleanerSettings() {
      this.SysClean.CleanerSettings.DeleteToRecycleBin = Settings.Cleanup.SysClean.DeleteToRecycleBin;
      this.SysClean.CleanerSettings.RemoveEmptyFolders = Settings.Cleanup.SysClean.RemoveEmptyFolders;
      this.SysClean.CleanerSettings.IgnoreFileHidden = false;
      this.SysClean.CleanerSettings.IgnoreFileReadOnly = false;
      this.SysClean.CleanerSettings.IgnoreFileSystem = false;
      this.SysClean.CleanerSettings.IgnoreFolderHidden = false;
      this.SysClean.CleanerSettings.IgnoreFolderSystem = false;
    }

    /// <summary>
    /// Selecting and the pattern menu depend on any file being found; cleanup needs at least one
    /// checked file.
    /// </summary>
    private void DriveShowAnalyzeResults() {
      long iTotalFiles = this.DriveClean.Result.FileList.Count;
      long iTotalSize = this.DriveClean.Result.TotalSize;
      long iTotalCheckedFiles = this.DriveClean.Result.CheckedFiles;
      long iTotalCheckedSize = this.DriveClean.Result.CheckedSize;
      this.lblDriveResultCheckedValue.Text = Lng.Str("Main.lblDriveResultCheckedValue", "{0} Dateien mit {1}", iTotalCheckedFiles.ToString("#,##0"), Fnc.GetVariableFileSizeString(iTotalCheckedSize));
      this.lblDriveResultTotalValue.Text = Lng.Str("Main.lblDriveResultTotalValue", "{0} Dateien mit {1}", iTotalFiles.ToString("#,##0"), Fnc.GetVariableFileSizeString(iTotalSize));
      this.btnDriveSelect.Enabled = iTotalFiles > 0;
      this.pmnuPatternsCheck.Enabled = iTotalFiles > 0;
      this.btnDriveCleanup.Enabled = iTotalCheckedFiles > 0;
    }

    /// <summary>
    /// Rebuilds the user-defined pattern category from settings. Old entries are removed before new
    /// ones are added, so repeated calls do not duplicate patterns.
    /// </summary>
    private void DriveAddReplaceUserDefinedPatterns() {
      if (Settings.Cleanup.DriveClean.UserDefinedPatterns.Count > 0) {
        // Spezial-Kategorie hinzufügen, falls nicht vorhanden
        if (! this.DriveClean.CategoryExists("dp_internal_userdefpatterns")) {
          CleanerDrive.CCategoryRecord CatRec = new CleanerDrive.CCategoryRecord();
          CatRec.Name = "dp_internal_userdefpatterns";
          CatRec.Title = Lng.Str("Main.Drive.Patterns.UserDefined", "Benutzerdefinierte Patterns");
          CatRec.Icon = "";
          // Inserting at index 0 puts the user-defined category first in CategoryList, and so
          // first after "(Alle)" in the category combo box.
          this.DriveClean.CategoryList.Insert(0, CatRec);
        }
      } else {
        // Spezial-Kategorie entfernen
        this.DriveClean.RemoveCategory("dp_internal_userdefpatterns");
      }
      
      // Bisherige benutzerdefinierte Patterns entfernen
      for (int i = this.DriveClean.PatternList.Count - 1; i >= 0; i--) {
        // The backwards loop lets RemoveAt run without skipping the entry that moves into the
        // freed index.
        if (this.DriveClean.PatternList[i].CategoryName == "dp_internal_userdefpatterns") {
          this.DriveClean.PatternList.RemoveAt(i);
        }
      }
      
      // Benutzerdefinierte Patterns hinzufügen
      string sPattern;
      CleanerDrive.CPatternRecord PatRec;
      foreach (string sUserPattern in Settings.Cleanup.DriveClean.UserDefinedPatterns) {
        // Patterns are trimmed and lowercased: "  *.TMP " becomes "*.tmp". Entries left blank
        // after trimming are skipped.
        sPattern = sUserPattern.Trim().ToLowerInvariant();
        if (sPattern == "") continue;
        
        PatRec = new CleanerDrive.CPatternRecord();
        PatRec.CategoryName = "dp_internal_userdefpatterns";
        PatRec.CategoryTitle = Lng.Str("Main.Drive.Patterns.UserDefined", "Benutzerdefinierte Patterns");
        // User patterns start checked. Their empty Title leaves the Pattern text as the only
        // identifying value.
        PatRec.CheckDefault = true;
        PatRec.Checked = PatRec.CheckDefault;
        PatRec.Icon = "";
        PatRec.Pattern = sPattern;
        PatRec.Title = "";
        this.DriveClean.PatternList.Add(PatRec);
      }
    }

    /// <summary>
    /// Index 0 is always "(Alle)", so category i sits at combo index i + 1. When no category name
    /// equals LastCategory, index 0 is selected.
    /// </summary>
    private void UpdateDriveCategories(CleanerDrive cdCleaner) {
      this.cmbDriveCategories.BeginUpdate();
      this.cmbDriveCategories.Items.Clear();
      this.cmbDriveCategories.Items.Add(Lng.Str("Main.cmbDriveCategories.All", "(Alle)"));
      for (int i = 0; i <= cdCleaner.CategoryList.Count - 1; i++) {
        this.cmbDriveCategories.Items.Add(cdCleaner.CategoryList[i].Title);
        if (cdCleaner.CategoryList[i].Name == Settings.Cleanup.DriveClean.LastCategory) {
          this.cmbDriveCategories.SelectedIndex = i + 1;
        }
      }
      this.cmbDriveCategories.EndUpdate();
      if (this.cmbDriveCategories.Items.Count > 0 && this.cmbDriveCategories.SelectedIndex == -1) {
        this.cmbDriveCategories.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Only drives with IsReady true are listed, and each gets an image keyed "DP_DriveIcon_" plus
    /// the drive name. Recent folders follow in their own group with the shared "DP_Category"
    /// image.
    /// </summary>
    private void UpdateDriveLocations() {
      this.lvDrvLocations.BeginUpdate();
      this.lvDrvLocations.Groups.Clear();
      this.lvDrvLocations.Items.Clear();
      this.lvDrvLocations.Groups.Add(new ListViewGroup("DRIVES", Lng.Str("Main.lvDrvLocations.Groups.Drives", "Laufwerke")));
      this.lvDrvLocations.Groups.Add(new ListViewGroup("FOLDERS", Lng.Str("Main.lvDrvLocations.Groups.Folders", "Benutzerdefinierte Ordner")));
      DriveInfo[] divInfos = DriveInfo.GetDrives();
      ListViewItem lviX = null;
      foreach (DriveInfo divInfo in divInfos) {
        if (divInfo.IsReady) {
          lviX = new ListViewItem();
          lviX.Text = Lng.Str("Main.lvDrvLocations.DriveItem", "{0} ({1})", Fnc.RemovePathSlash(divInfo.Name), divInfo.VolumeLabel);
          // Tag holds the drive's root name and the folder path for folder items, so these are the
          // values read back from selected items.
          lviX.Tag = divInfo.Name;
          this.lvDrvLocations.SmallImageList.Images.Add("DP_DriveIcon_" + divInfo.Name, Fnc.GetIconWrapper(divInfo.Name, true));
          lviX.ImageKey = "DP_DriveIcon_" + divInfo.Name;
          lviX.Group = this.lvDrvLocations.Groups["DRIVES"];
          if (lviX.Group == null) {
            lviX.Group = new ListViewGroup("DRIVES");
          }
          this.lvDrvLocations.Items.Add(lviX);
        }
      }
      
      lviX = null;
      foreach (string sFolder in Settings.Cleanup.DriveClean.RecentFolders) {
        lviX = new ListViewItem();
        lviX.Text = sFolder;
        lviX.Tag = sFolder;
        lviX.ImageKey = "DP_Category";
        lviX.Group = this.lvDrvLocations.Groups["FOLDERS"];
        this.lvDrvLocations.Items.Add(lviX);
      }
      
      this.lvDrvLocations.EndUpdate();
      
      // Saved item states are reapplied after the list is rebuilt, because clearing the items
      // discards them.
      HlpMain.SetListViewItemState(this.lvDrvLocations, Settings.Cleanup.DriveClean.LocationState, false);
      
      // Spaltenbreite setzen
      this.colDriveCleanPath.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
      // The path column fits its content but never exceeds the list's client width minus one
      // pixel.
      if (this.colDriveCleanPath.Width > this.lvDrvLocations.ClientSize.Width) {
        colDriveCleanPath.Width = this.lvDrvLocations.ClientSize.Width - 1;
      }
    }
  }
}
