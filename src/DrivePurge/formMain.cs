/*
 * Declares the controls of the program's main window as fields of a partial Windows Forms class,
 * along with three private boolean flags. The fields form a tab control whose pages each hold a
 * selection view, a result ListView, a row of totals labels and a row of buttons. There is also a
 * report page with a rich text box, a progress panel with labels, bars and a cancel button, a main
 * menu, several context menus, and save and folder dialogs. These are plain reference fields, so
 * they are null until something creates and assigns the controls.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;


namespace DrivePurge
{
	public partial class formMain : System.Windows.Forms.Form 
	{
		#region "    *** Component Designer generated code ***"

		/// <summary>
		/// The Sys and Track groups match each other: a TreeView, a ListView with Task, Category,
		/// Registry, Files and Size columns, a bottom panel of totals labels, and Select, Analyze
		/// and Cleanup buttons.
		/// </summary>
		private System.Windows.Forms.TreeView tvSys;
		private System.Windows.Forms.ImageList ilCleanup;
		private System.Windows.Forms.Button btnSysAnalyze;
		/// <summary>
		/// The tab control and its four pages are separate fields. Any code that reaches them
		/// before they are assigned gets a NullReferenceException.
		/// </summary>
		private System.Windows.Forms.TabControl tcMain;
		private System.Windows.Forms.TabPage tabSys;
		private System.Windows.Forms.SplitContainer scSysClean;
		private System.Windows.Forms.TabPage tabReport;
		/// <summary>
		/// The progress labels come in pairs. The name without "Value" goes with the one ending in
		/// "Value" that has the same stem, for the current job, item and progress.
		/// </summary>
		private System.Windows.Forms.Panel pnlProgress;
		private System.Windows.Forms.MenuStrip mnuMain;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.Label lblProgressCurrentJob;
		private System.Windows.Forms.ProgressBar pbProgressCurrent;
		private System.Windows.Forms.Label lblProgressCurrentJobValue;
		private System.Windows.Forms.Label lblProgressCurrentItemValue;
		private System.Windows.Forms.Label lblProgressCurrentProgressValue;
		private System.Windows.Forms.Label lblProgressCurrentProgress;
		private System.Windows.Forms.Label lblProgressTitle;
		private System.Windows.Forms.ListView lvSys;
		/// <summary>
		/// The order of these field declarations does not decide the column order. A ListView shows
		/// columns in the order they sit in its Columns collection.
		/// </summary>
		private System.Windows.Forms.ColumnHeader colSysCleanTask;
		private System.Windows.Forms.ColumnHeader colSysCleanCategory;
		private System.Windows.Forms.ColumnHeader colSysCleanFiles;
		private System.Windows.Forms.ColumnHeader colSysCleanSize;
		private System.Windows.Forms.Panel pnlSysResultBottom;
		private System.Windows.Forms.Label lblSysResultTotalValue;
		private System.Windows.Forms.Label lblSysResultCheckedValue;
		private System.Windows.Forms.Label lblSysResultTotal;
		private System.Windows.Forms.Label lblSysResultChecked;
		/// <summary>
		/// A second progress panel with its own bar and value label, kept apart from the
		/// current-job bar in pnlProgress.
		/// </summary>
		private System.Windows.Forms.Panel pnlProgressClean;
		private System.Windows.Forms.ProgressBar pbProgressCleanProgress;
		private System.Windows.Forms.Label lblProgressCleanProgressValue;
		private System.Windows.Forms.Label lblProgressCleanProgress;
		private System.Windows.Forms.Button btnSysCleanup;
		private System.Windows.Forms.Label lblProgressCurrentItem;
		private System.Windows.Forms.Panel pnlSysBottom;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
		private System.Windows.Forms.ImageList ilMain;
		private System.Windows.Forms.RichTextBox rtfReport;
		/// <summary>
		/// The report context menu holds Copy, Save As and Select All, with two ToolStripSeparators
		/// between them. Save As can use the save dialog declared below.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip pmnuReport;
		private System.Windows.Forms.ToolStripMenuItem pmnuReportCopy;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem pmnuReportSaveAs;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem pmnuReportSelectAll;
		private System.Windows.Forms.SaveFileDialog dlgSave;
		private System.Windows.Forms.TabPage tabTrack;
		/// <summary>
		/// The registry column and its totals label pair are declared apart from the other Sys
		/// columns. Their place in the list has no effect on the layout.
		/// </summary>
		private System.Windows.Forms.ColumnHeader colSysCleanRegistry;
		private System.Windows.Forms.Label lblSysResultRegistryValue;
		private System.Windows.Forms.Label lblSysResultRegistry;
		private System.Windows.Forms.PictureBox picProgress;
		/// <summary>
		/// Each result list has a context menu with Check and Remove items and a separator between
		/// them. The Track menu below repeats the Sys one.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip pmnuSys;
		private System.Windows.Forms.ToolStripMenuItem pmnuSysCheck;
		private System.Windows.Forms.ToolStripSeparator pmnuSysCleanSeparator1;
		private System.Windows.Forms.ToolStripMenuItem pmnuSysRemove;
		private System.Windows.Forms.SplitContainer scTrackClean;
		private System.Windows.Forms.TreeView tvTrack;
		private System.Windows.Forms.ListView lvTrack;
		private System.Windows.Forms.ColumnHeader colTrackCleanTask;
		private System.Windows.Forms.ColumnHeader colTrackCleanRegistry;
		private System.Windows.Forms.ColumnHeader colTrackCleanFiles;
		private System.Windows.Forms.ColumnHeader colTrackCleanSize;
		private System.Windows.Forms.Panel pnlTrackResultBottom;
		private System.Windows.Forms.Label lblTrackResultRegistryValue;
		private System.Windows.Forms.Label lblTrackResultTotalValue;
		private System.Windows.Forms.Label lblTrackResultRegistry;
		private System.Windows.Forms.Label lblTrackResultCheckedValue;
		private System.Windows.Forms.Label lblTrackResultTotal;
		private System.Windows.Forms.Label lblTrackResultChecked;
		private System.Windows.Forms.Panel pnlTrackBottom;
		private System.Windows.Forms.Button btnTrackAnalyze;
		private System.Windows.Forms.Button btnTrackCleanup;
		private System.Windows.Forms.ContextMenuStrip pmnuTrack;
		private System.Windows.Forms.ToolStripMenuItem pmnuTrackCheck;
		private System.Windows.Forms.ToolStripSeparator pmnuTrackCleanSeparator1;
		private System.Windows.Forms.ToolStripMenuItem pmnuTrackRemove;
		private System.Windows.Forms.ColumnHeader colTrackCleanCategory;
		private System.Windows.Forms.ToolStripMenuItem mnuExtras;
		private System.Windows.Forms.ToolStripMenuItem mnuExtrasSettings;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpWebsite;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpEMail;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpSupport;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		/// <summary>
		/// The Drive tab differs from the Sys and Track tabs. In place of a tree it uses a pattern
		/// ListView with pattern and title columns, a category combo box, and a location ListView
		/// with a path column.
		/// </summary>
		private System.Windows.Forms.TabPage tabDrive;
		private System.Windows.Forms.ListView lvDrivePatterns;
		private System.Windows.Forms.ColumnHeader colDriveCleanPattern;
		private System.Windows.Forms.Button btnProgressCancel;
		private System.Windows.Forms.Panel pnlDriveBottom;
		private System.Windows.Forms.Button btnDriveAnalyze;
		private System.Windows.Forms.Button btnDriveCleanup;
		private System.Windows.Forms.ColumnHeader colDriveCleanTitle;
		private System.Windows.Forms.ComboBox cmbDriveCategories;
		private System.Windows.Forms.ListView lvDrvLocations;
		private System.Windows.Forms.ColumnHeader colDriveCleanPath;
		/// <summary>
		/// Add and Remove on the locations context menu go with this folder browser and the
		/// location list.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog dlgFolder;
		private System.Windows.Forms.ContextMenuStrip pmnuLocations;
		private System.Windows.Forms.ToolStripMenuItem pmnuLocationsAdd;
		private System.Windows.Forms.ToolStripMenuItem pmnuLocationsRemove;
		private System.Windows.Forms.SplitContainer scDriveClean;
		private System.Windows.Forms.Panel pnlDriveResultBottom;
		private System.Windows.Forms.Label lblDriveResultTotalValue;
		private System.Windows.Forms.Label lblDriveResultCheckedValue;
		private System.Windows.Forms.Label lblDriveResultTotal;
		private System.Windows.Forms.Label lblDriveResultChecked;
		private System.Windows.Forms.Panel pnlDriveCleanTopSpace;
		private System.Windows.Forms.Button btnDriveSelect;
		/// <summary>
		/// The pattern list's context menu can check or uncheck the selected items, or check all,
		/// none or the reverse.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip pmnuPatterns;
		private System.Windows.Forms.ToolStripMenuItem pmnuPatternsSelCheck;
		private System.Windows.Forms.ToolStripMenuItem pmnuPatternsSelUncheck;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem pmnuPatternsCheckAll;
		private System.Windows.Forms.ToolStripMenuItem pmnuPatternsCheckNone;
		private System.Windows.Forms.ToolStripMenuItem pmnuPatternsCheckReverse;
		private System.Windows.Forms.Panel pnlDriveCleanOptions;
		/// <summary>
		/// Five attribute check boxes belong to the drive options group box. They cover system,
		/// hidden and read-only for files, and system and hidden for folders.
		/// </summary>
		private System.Windows.Forms.CheckBox chkDriveOptionIgnoreFileSystem;
		private System.Windows.Forms.CheckBox chkDriveOptionIgnoreFileHidden;
		private System.Windows.Forms.CheckBox chkDriveOptionIgnoreFolderSystem;
		private System.Windows.Forms.CheckBox chkDriveOptionIgnoreFolderHidden;
		private System.Windows.Forms.GroupBox grpDriveOptions;
		private System.Windows.Forms.CheckBox chkDriveOptionIgnoreFileReadOnly;
		/// <summary>
		/// The debug menu holds a single mode item, declared like the other ToolStripMenuItems.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem mnuDebug;
		private System.Windows.Forms.ToolStripMenuItem mnuDebugMode;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem pmnuPatternsCheck;
		private System.Windows.Forms.Button btnSysSelect;
		private System.Windows.Forms.Button btnTrackSelect;

		#endregion

		#region "    *** Private variables ***"
        /// <summary>
        /// A plain field initialised to false. It has no lock or volatile marker.
        /// </summary>
        private bool priv_NoPosSizeUpdate = false;
        /// <summary>
        /// Set from MouseDown to MouseUp while Ctrl or Shift is held over the pattern list;
        /// lvDrivePatterns_ItemChecked then undoes the check box toggle that extending the
        /// selection makes.
        /// </summary>
        private bool priv_ListViewMultiSelectCheckBoxAutoChange = false;
        /// <summary>
        /// Also starts as false, so by default no check event is skipped. Its value holds only
        /// until some code in the class sets it.
        /// </summary>
        private bool priv_NoHandleListViewItemChecked = false;
		#endregion
	}
}
