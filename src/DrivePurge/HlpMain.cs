/*
 * Keeps TreeView check marks consistent between a node and its descendants or ancestors. It also
 * turns tree and ListView check states into lists of "key|flag" strings that can be stored and
 * later applied back to a ListView.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.AccessControl;
using System.Windows.Forms;
using Microsoft.Win32;


namespace DrivePurge
{
    public static class HlpMain
	{
		public static formSplash SplashForm;

		/// <summary>
		/// Copies the node's check state to every descendant, depth first, and greys the text of
		/// unchecked ones.
		/// </summary>
		public static void CheckUncheckChilds(TreeNode tnNode)
		{
			if (tnNode == null) {
				return;
			}
			foreach (TreeNode tnChild in tnNode.Nodes) {
				tnChild.Checked = tnNode.Checked;
				if (tnChild.Checked) {
					tnChild.ForeColor = SystemColors.WindowText;
				}
				else {
					tnChild.ForeColor = SystemColors.GrayText;
				}
				CheckUncheckChilds(tnChild);
			}
		}

		/// <summary>
		/// Walks up from the given node to the root. A node ends up checked when at least one child
		/// is checked, so 1 of 3 checked children still checks the parent; it is unchecked and
		/// greyed only when no child is checked.
		/// </summary>
		public static void CheckUncheckParents(TreeNode tnNode)
		{
			int iChecked = 0;

			if (tnNode == null) {
				return;
			}
			foreach (TreeNode tn in tnNode.Nodes) {
				if (tn.Checked) {
					iChecked++;
				}
			}
			if (iChecked == 0) {
				tnNode.Checked = false;
				tnNode.ForeColor = SystemColors.GrayText;
			}
			else if (iChecked == tnNode.Nodes.Count) {
				tnNode.Checked = true;
				tnNode.ForeColor = SystemColors.WindowText;
			}
			else {
				tnNode.Checked = true;
				tnNode.ForeColor = SystemColors.WindowText;
			}
			CheckUncheckParents(tnNode.Parent);
		}


		/// <summary>
		/// Appends one "path|expanded|checked" entry per node in pre-order without clearing the
		/// list, and every node needs a non-null Tag. The path joins Tag values with backslashes,
		/// e.g. root "C:" with an expanded, unchecked child "Temp" gives "C:\Temp|1|0".
		/// </summary>
		public static void GetTreeViewNodeState(TreeNodeCollection tncTreeNodes, string sParentPath, ref List<string> slNodeState)
		{
			string sItem;
			string sTempPath;

			if (sParentPath != "") {
				sParentPath = sParentPath + "\\";
			}
			foreach (TreeNode tn in tncTreeNodes) {
				sTempPath = sParentPath + tn.Tag.ToString();
				sItem = sTempPath;
				if (tn.IsExpanded) {
					sItem += "|1";
				}
				else {
					sItem += "|0";
				}
				if (tn.Checked) {
					sItem += "|1";
				}
				else {
					sItem += "|0";
				}
				slNodeState.Add(sItem);
				if (tn.Nodes.Count > 0) {
					GetTreeViewNodeState(tn.Nodes, sTempPath, ref slNodeState);
				}
			}
		}


		public static void GetListViewItemState(ListView lvListView, ref List<string> slItemState, bool bUseText)
		{
			string sItem;

			slItemState.Clear();
			foreach (ListViewItem lvi in lvListView.Items) {
				if (bUseText) {
					sItem = lvi.Text.ToLowerInvariant();
				}
				else {
					sItem = lvi.Tag.ToString().ToLowerInvariant();
				}
				if (lvi.Checked) {
					sItem += "|1";
				}
				else {
					sItem += "|0";
				}
				slItemState.Add(sItem);
			}
		}


		/// <summary>
		/// Items are matched by their lower-cased key plus "|" at the start of entries, so stored
		/// entries must be lower case as GetListViewItemState writes them. The last matching entry
		/// wins, and items without one keep their state.
		/// </summary>
		public static void SetListViewItemState(ListView lvListView, List<string> slItemState, bool bUseText)
		{
			string sPath;
			string[] sValues;

			foreach (ListViewItem lvi in lvListView.Items) {
				if (bUseText) {
					sPath = lvi.Text.ToLowerInvariant() + "|";
				}
				else {
					sPath = lvi.Tag.ToString().ToLowerInvariant() + "|";
				}
				foreach (string sRegItem in slItemState) {
					if (sRegItem.StartsWith(sPath)) {
						sValues = sRegItem.Split('|');
						if (sValues.Length >= 2) {
							lvi.Checked = sValues[1] == "1";
						}
					}
				}
			}
		}
	}
}
