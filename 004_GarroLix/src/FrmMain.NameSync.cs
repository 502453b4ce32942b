/*
 * Keeps renamed and renumbered I/O graphs consistent between the logic-editor trees, the manager
 * object m_dalvaZaMngr and the hardware view, and starts and stops the application on the
 * connected controller. Renames travel two ways: from a hardware element into the logic trees
 * (ChangeLgcEditGraphCustomName_notCausedByLgcEd), or outward from the logic editor (the
 * _CausedByLgcEd methods). In both directions a manager call is paired with
 * ChangeRightLogicTreeNodeInfo on the matching tree. Starting runs DoRunAPP, then RunAPP, then
 * TellLCToRunAPP, and then EnterOnlineMonitor, which runs a cancellable background monitor;
 * StopApp cancels that monitor, waits briefly for it to finish, and tells the controller to stop.
 * Interlocked counters and concurrent dictionaries hold values shared with that background work.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DORROVAN;
using ListViewItem = System.Windows.Forms.ListViewItem;

namespace GarroLix;

public partial class FrmMain : Form
{
	/// <summary>
	/// Passes a one-step renumbering of EN modules to the manager along with nOperationType. Only a
	/// change count of 1 or 2 does anything; any other count returns without a call. With one
	/// changed module the logic unit type is chosen from SubOrderNum, unless only one EN module
	/// exists, in which case SNDEPU is used. With two changed modules, the first and last changed
	/// modules' original total order numbers go to the two-module call.
	/// </summary>
	private void Increase1_decrease1_ENLogicUnitLocalGraphName(int nOperationType, List<PrideTro.DevModule> orderNumChangedModules)
	{
		int countOfENModulesChanged = GetCountOfENModulesChanged(orderNumChangedModules);
		int currEnModuleCount = GetCurrEnModuleCount();
		if (countOfENModulesChanged == 1)
		{
			int idxOfFirstENModulesChanged = GetIdxOfFirstENModulesChanged(orderNumChangedModules);
			if (idxOfFirstENModulesChanged >= 0)
			{
				if (currEnModuleCount > 1)
				{
					// Sub-order numbers are offset by 2 to reach the unit enum value: SubOrderNum
					// 0 gives value 2 and SubOrderNum 1 gives value 3.
					int logicUnitIdx = orderNumChangedModules[idxOfFirstENModulesChanged].SubOrderNum + 2;
					m_dalvaZaMngr.ChangeOneEPUFlag_increase1_decrease1(nOperationType, (LogicUnitType)logicUnitIdx, orderNumChangedModules[idxOfFirstENModulesChanged].OriTotalOrderNum);
				}
				else
				{
					m_dalvaZaMngr.ChangeOneEPUFlag_increase1_decrease1(nOperationType, LogicUnitType.SNDEPU, orderNumChangedModules[idxOfFirstENModulesChanged].OriTotalOrderNum);
				}
			}
		}
		else
		{
			if (countOfENModulesChanged != 2)
			{
				return;
			}
			int idxOfFirstENModulesChanged2 = GetIdxOfFirstENModulesChanged(orderNumChangedModules);
			int idxOfLastENModulesChanged = GetIdxOfLastENModulesChanged(orderNumChangedModules);
			if (idxOfFirstENModulesChanged2 >= 0 && idxOfLastENModulesChanged >= 0)
			{
				m_dalvaZaMngr.ChangeTwoEPUFlag_increase1_decrease1(nOperationType, orderNumChangedModules[idxOfFirstENModulesChanged2].OriTotalOrderNum, orderNumChangedModules[idxOfLastENModulesChanged].OriTotalOrderNum);
			}
		}
	}

	/// <summary>
	/// Same branching as the method above, but the manager receives both OriTotalOrderNum and the
	/// new TotalOrderNum of each changed module instead of an operation type, so it gets both the
	/// old and new positions.
	/// </summary>
	private void Increase_decrease_ENLogicUnitLocalGraphName(List<PrideTro.DevModule> orderNumChangedModules)
	{
		int countOfENModulesChanged = GetCountOfENModulesChanged(orderNumChangedModules);
		int currEnModuleCount = GetCurrEnModuleCount();
		if (countOfENModulesChanged == 1)
		{
			int idxOfFirstENModulesChanged = GetIdxOfFirstENModulesChanged(orderNumChangedModules);
			if (idxOfFirstENModulesChanged >= 0)
			{
				if (currEnModuleCount > 1)
				{
					int logicUnitIdx = orderNumChangedModules[idxOfFirstENModulesChanged].SubOrderNum + 2;
					m_dalvaZaMngr.ChangeOneEPUFlag_increase_decrease((LogicUnitType)logicUnitIdx, orderNumChangedModules[idxOfFirstENModulesChanged].OriTotalOrderNum, orderNumChangedModules[idxOfFirstENModulesChanged].TotalOrderNum);
				}
				else
				{
					m_dalvaZaMngr.ChangeOneEPUFlag_increase_decrease(LogicUnitType.SNDEPU, orderNumChangedModules[idxOfFirstENModulesChanged].OriTotalOrderNum, orderNumChangedModules[idxOfFirstENModulesChanged].TotalOrderNum);
				}
			}
		}
		else
		{
			if (countOfENModulesChanged != 2)
			{
				return;
			}
			int idxOfFirstENModulesChanged2 = GetIdxOfFirstENModulesChanged(orderNumChangedModules);
			int idxOfLastENModulesChanged = GetIdxOfLastENModulesChanged(orderNumChangedModules);
			if (idxOfFirstENModulesChanged2 >= 0 && idxOfLastENModulesChanged >= 0)
			{
				m_dalvaZaMngr.ChangeTwoEPUFlag_increase_decrease(orderNumChangedModules[idxOfFirstENModulesChanged2].OriTotalOrderNum, orderNumChangedModules[idxOfLastENModulesChanged].OriTotalOrderNum, orderNumChangedModules[idxOfFirstENModulesChanged2].TotalOrderNum, orderNumChangedModules[idxOfLastENModulesChanged].TotalOrderNum);
			}
		}
	}

	/// <summary>
	/// Splits the graph name into device type, logic-unit local index and signal-name parts, then
	/// looks up the element in the hardware graphic using only the first signal-name part. Returns
	/// that element's ElementSafetyType, or -1 when no element matches.
	/// </summary>
	public int GetIOGraphSafetyType(string sGraphName)
	{
		string devTypeName = "";
		int logicUnitLocalIdx = 0;
		string[] maybeCustomSignalName = null;
		m_dalvaZaMngr.SplitNameOfIOGraphFromHdwr(sGraphName, out devTypeName, out logicUnitLocalIdx, out maybeCustomSignalName);
		PrideTro.DevElement elementByCondition = pnlhc_hwc_center.GetHardWareGraphic().GetElementByCondition(devTypeName, logicUnitLocalIdx, maybeCustomSignalName[0]);
		if (elementByCondition != null)
		{
			return elementByCondition.ElementSafetyType;
		}
		return -1;
	}

	/// <summary>
	/// Compares first-level nodes by Text against the trimmed fstLvlCode, and children by Text
	/// against the untrimmed scndLvlCode. The break stops at the first matching first-level node
	/// even when none of its children match, so later top-level nodes with the same text are never
	/// searched.
	/// </summary>
	private TreeNode FindNodeBy2Codes(TreeNodeCollection nodes, string fstLvlCode, string scndLvlCode)
	{
		if (nodes.Count == 0)
		{
			return null;
		}
		foreach (TreeNode node in nodes)
		{
			if (!(node.Text.ToString() == fstLvlCode.Trim()))
			{
				continue;
			}
			if (node.Nodes.Count > 0)
			{
				foreach (TreeNode node2 in node.Nodes)
				{
					if (node2.Text.ToString() == scndLvlCode)
					{
						return node2;
					}
				}
			}
			break;
		}
		return null;
	}

	/// <summary>
	/// Same search as FindNodeBy2Codes, but the child is matched by Name rather than Text.
	/// ChangeRightLogicTreeNodeInfo relies on this: it rewrites Text to the custom name and keeps
	/// Name as the key, so a lookup by key still finds the node after a rename.
	/// </summary>
	private TreeNode FindNodeBy2Codes2(TreeNodeCollection nodes, string fstLvlCode, string scndLvlNodeName)
	{
		if (nodes.Count == 0)
		{
			return null;
		}
		foreach (TreeNode node in nodes)
		{
			if (!(node.Text.ToString() == fstLvlCode.Trim()))
			{
				continue;
			}
			if (node.Nodes.Count > 0)
			{
				foreach (TreeNode node2 in node.Nodes)
				{
					if (node2.Name.ToString() == scndLvlNodeName)
					{
						return node2;
					}
				}
			}
			break;
		}
		return null;
	}

	/// <summary>
	/// Linear scan that returns the first key, in enumeration order, whose value equals
	/// targetValue. It returns an empty string when nothing matches, which cannot be told apart
	/// from a real empty key.
	/// </summary>
	public string GetKeyByValue(Dictionary<string, string> dict, string targetValue)
	{
		string result = "";
		foreach (KeyValuePair<string, string> item in dict)
		{
			if (item.Value == targetValue)
			{
				result = item.Key;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// usages is a '-'-separated list of "page?rest" entries; entries without '?' are skipped, and
	/// Convert.ToInt32 throws if the page part is not numeric. One menu item exists per page. For
	/// example, with lgcUnitIdx 1 and usages "3?A-3?B", the first entry creates
	/// tsmiJumpItemPageFrmMain3 with Tag "1?&lt;page name&gt;?3?A", and the second finds that key
	/// and appends "?B".
	/// </summary>
	public void AppendLocationSubMenu_ioGraph(int lgcUnitIdx, string usages)
	{
		string[] array = usages.Split('-');
		if (array.Length == 0)
		{
			return;
		}
		for (int i = 0; i < array.Length; i++)
		{
			int num = array[i].IndexOf('?');
			if (num >= 0)
			{
				string text = array[i].Substring(0, num);
				string name = "tsmiJumpItemPageFrmMain" + text;
				string pageName = m_dalvaZaMngr.GetPageNameByConditions(lgcUnitIdx, Convert.ToInt32(text));
				int num2 = toolStripMenuItem_jmpTo.DropDownItems.IndexOfKey(name);
				if (num2 >= 0)
				{
					ToolStripItem toolStripItem = toolStripMenuItem_jmpTo.DropDownItems[num2];
					// Takes everything after the first '?' of this entry and appends it to the
					// existing item's Tag.
					toolStripItem.Tag = toolStripItem.Tag?.ToString() + "?" + array[i].Substring(num + 1, array[i].Length - num - 1);
				}
				else
				{
					ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
					toolStripMenuItem.Name = name;
					toolStripMenuItem.Text = pageName;
					toolStripMenuItem.Tag = lgcUnitIdx + "?" + pageName + "?" + array[i];
					toolStripMenuItem.Click += tsmi_PageToJmp_MemuItem_Clicked;
					toolStripMenuItem_jmpTo.DropDownItems.Add(toolStripMenuItem);
				}
			}
		}
	}

	/// <summary>
	/// Maps unit values 0 to 3 to the top-level node texts "MPU" and "EPU[0]" to "EPU[2]"; any
	/// other value returns without action. Its only effect is setting SelectedNode to the first
	/// child whose text equals pageName. The break leaves only the inner loop, so the outer loop
	/// still visits the remaining top-level nodes.
	/// </summary>
	public void OpenLogicGraphic(int lgcUnitType, string pageName)
	{
		string key = "";
		switch (Convert.ToInt32(lgcUnitType))
		{
		case 0:
			key = "MPU";
			break;
		case 1:
			key = "EPU[0]";
			break;
		case 2:
			key = "EPU[1]";
			break;
		case 3:
			key = "EPU[2]";
			break;
		}
		if (key == "")
		{
			return;
		}
		for (int i = 0; i < treeView_Page.Nodes.Count; i++)
		{
			if (treeView_Page.Nodes[i].Text == key)
			{
				for (int j = 0; j < treeView_Page.Nodes[i].Nodes.Count; j++)
				{
					if (treeView_Page.Nodes[i].Nodes[j].Text == pageName)
					{
						treeView_Page.SelectedNode = treeView_Page.Nodes[i].Nodes[j];
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// A node counts as in use only when its ForeColor is exactly Color.DarkViolet, so code that
	/// marks nodes must use that same color.
	/// </summary>
	public bool IsLogicIOTreeNodeUsing(TreeNode node)
	{
		if (node == null)
		{
			return false;
		}
		if (node.ForeColor == Color.DarkViolet)
		{
			return true;
		}
		return false;
	}

	public void ChangeMarkerCustomNameInLogicEdit(bool isChgSourceHardwar, string tvTag, string parentLvlText, string keyName, string customName)
	{
		// Thin forwarder; the first flag becomes bFromDevElem.
		ChangeLgcEditGraphCustomName_notCausedByLgcEd(isChgSourceHardwar, tvTag, parentLvlText, keyName, customName);
	}

	/// <summary>
	/// When bFromDevElem is true, keys are lidar, encoder, or three-part dotted names. When it is
	/// false, keys are result, cross-unit, set-input or user-defined names, and keys matching none
	/// of these are ignored. Tree tags have the form "MPU…" or "EPU&lt;n&gt;…Tree"; EPU tree n
	/// belongs to manager unit n+1, and MPU belongs to unit 0.
	/// </summary>
	public void ChangeLgcEditGraphCustomName_notCausedByLgcEd(bool bFromDevElem, string tvTag, string parentLvlText, string keyName, string customName)
	{
		if (bFromDevElem)
		{
			if (CommonDef.IsGraphFromLidar(keyName))
			{
				// For a lidar key, tvTag holds two tree tags joined by '&'; with any other part
				// count nothing is changed.
				string[] array = tvTag.Split('&');
				if (array.Length != 2)
				{
					return;
				}
				ChangeRightLogicTreeNodeInfo(array[0], "", keyName, customName);
				ChangeRightLogicTreeNodeInfo(array[1], "", keyName, customName);
				m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(1, bOfOutputLayer: true, keyName, null, null, customName);
				m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(1, bOfOutputLayer: false, keyName, null, null, customName);
				int currEnModuleCount = GetCurrEnModuleCount();
				// Unit 2's output follows once at least one EN module exists, and unit 3's only
				// when there are exactly two.
				if (currEnModuleCount >= 1)
				{
					ChangeRightLogicTreeNodeInfo("EPU1OutputTree", "", keyName, customName);
					m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(2, bOfOutputLayer: true, keyName, null, null, customName);
				}
				if (currEnModuleCount == 2)
				{
					ChangeRightLogicTreeNodeInfo("EPU2OutputTree", "", keyName, customName);
					m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(3, bOfOutputLayer: true, keyName, null, null, customName);
				}
			}
			else if (CommonDef.IsGraphFromEncoder(keyName))
			{
				m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(1, bOfOutputLayer: false, keyName, null, null, customName);
				ChangeRightLogicTreeNodeInfo("EPU0InputTree", "", keyName, customName);
				int num = tvTag.IndexOf("InputTree");
				// Reads the digits between "EPU" and "InputTree": tvTag "EPU1InputTree" gives
				// Substring(3, 1) = "1", so the unit is 2.
				int logicUnitIdx = Convert.ToInt32(tvTag.Substring(3, num - 3)) + 1;
				m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(logicUnitIdx, bOfOutputLayer: false, keyName, null, null, customName);
				ChangeRightLogicTreeNodeInfo(tvTag, "", keyName, customName);
			}
			else
			{
				// Other hardware keys must have exactly three dot-separated parts. A third part
				// starting with "I" is written with bOfOutputLayer false, anything else with true.
				string[] array2 = keyName.Split('.');
				if (array2.Length != 3)
				{
					return;
				}
				bool isointree;
				if (array2[2].StartsWith("I"))
				{
					isointree = false;
				}
				else
				{
					isointree = true;
				}
				m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(0, bOfOutputLayer: isointree, keyName, null, null, customName);
				ChangeRightLogicTreeNodeInfo(tvTag, "", keyName, customName);
			}
		}
		else
		{
			// Names coming from the logic editor itself are routed by their text.
			if (keyName.StartsWith(Properties.Resources.result))
			{
				m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(0, bOfOutputLayer: true, keyName, null, null, customName);
				ChangeRightLogicTreeNodeInfo(tvTag, "", keyName, customName);
			}
			else if (keyName.Contains("MPU") && keyName.Contains("EPU"))
			{
				// Cross-unit names appear on both sides: an EPU input is mirrored into the MPU
				// output, and an EPU output into the MPU input. If tvTag names neither an input
				// tree nor an output tree, nothing is changed.
				if (tvTag.Contains("InputTree"))
				{
					int num2 = tvTag.IndexOf("InputTree");
					int logicUnitIdx2 = Convert.ToInt32(tvTag.Substring(3, num2 - 3)) + 1;
					m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(logicUnitIdx2, bOfOutputLayer: false, keyName, null, null, customName);
					ChangeRightLogicTreeNodeInfo(tvTag, "", keyName, customName);
					m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(0, bOfOutputLayer: true, keyName, null, null, customName);
					ChangeRightLogicTreeNodeInfo("MPUOutputTree", "", keyName, customName);
				}
				else if (tvTag.Contains("OutputTree"))
				{
					int num3 = tvTag.IndexOf("OutputTree");
					int logicUnitIdx3 = Convert.ToInt32(tvTag.Substring(3, num3 - 3)) + 1;
					m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(logicUnitIdx3, bOfOutputLayer: true, keyName, null, null, customName);
					ChangeRightLogicTreeNodeInfo(tvTag, "", keyName, customName);
					m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(0, bOfOutputLayer: false, keyName, null, null, customName);
					ChangeRightLogicTreeNodeInfo("MPUInputTree", "", keyName, customName);
				}
			}
			else if (keyName.Contains("Input") && keyName.Contains("set"))
			{
				m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(0, bOfOutputLayer: false, keyName, null, null, customName);
				ChangeRightLogicTreeNodeInfo(tvTag, "", keyName, customName);
			}
			else if (keyName.StartsWith("Usr def"))
			{
				int num4 = tvTag.IndexOf("DiagTree");
				// Same digit parse as above, but using "DiagTree": "EPU2DiagTree" gives unit 3,
				// and MPUDiagTree is updated as the unit 0 input.
				int logicUnitIdx4 = Convert.ToInt32(tvTag.Substring(3, num4 - 3)) + 1;
				m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(logicUnitIdx4, bOfOutputLayer: true, keyName, null, null, customName);
				ChangeRightLogicTreeNodeInfo(tvTag, "", keyName, customName);
				m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(0, bOfOutputLayer: false, keyName, null, null, customName);
				ChangeRightLogicTreeNodeInfo("MPUDiagTree", "", keyName, customName);
			}
		}
	}

	/// <summary>
	/// Finds the tree by tag. With an empty parentLvlText the manager searches the whole collection
	/// by key; otherwise the node is found by first-level text plus child Name. Only Text is
	/// rewritten, so Name remains the lookup key.
	/// </summary>
	public void ChangeRightLogicTreeNodeInfo(string tvTag, string parentLvlText, string keyName, string customName)
	{
		TreeNodeCollection nodes = GetTreeViewByTagInLgcEditor(tvTag).Nodes;
		TreeNode treeNode = null;
		if (parentLvlText == "")
		{
			treeNode = m_dalvaZaMngr.FindNodeByKeyName(nodes, keyName);
		}
		else
		{
			treeNode = FindNodeBy2Codes2(nodes, parentLvlText, keyName);
		}
		treeNode.Text = customName;
	}

	public void ChangeLidarTypeGraphCustomName_CausedByLgcEd(bool bOutput, string graphName, string templateName, string sOldCustomName, string sNewCustomName)
	{
		// Lidar graphs sit under a first-level node whose text is the mc12 replacement name
		// followed by "[0]".
		string sFstLvlNodeText = BGCommonDef.s_mc12ReplacementName + "[0]";
		int currEnModuleCount = GetCurrEnModuleCount();
		// Output trees are updated before input trees, then the device element is updated, and the
		// module I/O tab is refreshed last so it shows the new name.
		OnlyChangeLidarOutTypeGraphCustomName_CausedByLgcEd(currEnModuleCount, sFstLvlNodeText, graphName, templateName, sOldCustomName, sNewCustomName);
		OnlyChangeLidarInTypeGraphCustomName_CausedByLgcEd(sFstLvlNodeText, graphName, templateName, sOldCustomName, sNewCustomName);
		ChangeDevElementCustomNameByLgc(graphName, sNewCustomName);
		string tabName = "navModuleIO";
		RefreshCurrentNavDataSource(tabName, false);
	}

	public void OnlyChangeLidarInTypeGraphCustomName_CausedByLgcEd(string sFstLvlNodeText, string graphName, string templateName, string sOldCustomName, string sNewCustomName)
	{
		ChangeRightLogicTreeNodeInfo("EPU0InputTree", sFstLvlNodeText, graphName, sNewCustomName);
		m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(1, bOfOutputLayer: false, graphName, null, null, sNewCustomName);
	}

	/// <summary>
	/// Tree updates for EPU1 and EPU2 depend on nEnMdlCount, while the manager calls for units 2, 3
	/// and 1 run whatever the count.
	/// </summary>
	public void OnlyChangeLidarOutTypeGraphCustomName_CausedByLgcEd(int nEnMdlCount, string sFstLvlNodeText, string graphName, string templateName, string sOldCustomName, string sNewCustomName)
	{
		ChangeRightLogicTreeNodeInfo("EPU0OutputTree", sFstLvlNodeText, graphName, sNewCustomName);
		if (nEnMdlCount >= 1)
		{
			ChangeRightLogicTreeNodeInfo("EPU1OutputTree", sFstLvlNodeText, graphName, sNewCustomName);
		}
		if (nEnMdlCount == 2)
		{
			ChangeRightLogicTreeNodeInfo("EPU2OutputTree", sFstLvlNodeText, graphName, sNewCustomName);
		}
		m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(2, bOfOutputLayer: true, graphName, null, null, sNewCustomName);
		m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(3, bOfOutputLayer: true, graphName, null, null, sNewCustomName);
		m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(1, bOfOutputLayer: true, graphName, null, null, sNewCustomName);
	}

	public void ChangeEncoderTypeGraphCustomName_CausedByLgcEd(int idxInAllMdl, string graphName, string templateName, string sOldCustomName, string sNewCustomName)
	{
		m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(1, bOfOutputLayer: false, graphName, templateName, sOldCustomName, sNewCustomName);
		// Index 0 is the mc12 module, shown as "<mc12 name>[0]"; any other index is shown as
		// "<en0000 name>[index]".
		string sFstLvlNodeText = ((idxInAllMdl != 0) ? $"{BGCommonDef.s_en0000ReplacementName}[{idxInAllMdl}]" : (BGCommonDef.s_mc12ReplacementName + "[0]"));
		ChangeRightLogicTreeNodeInfo("EPU0InputTree", sFstLvlNodeText, graphName, sNewCustomName);
		if (idxInAllMdl > 0)
		{
			// The module's position among same-type modules is offset by 2 to give a manager unit,
			// and that unit's tree is EPU{unit-1}. For example, position 0 gives unit 2 and tree
			// "EPU1InputTree".
			int num = GetMdlIdxInSameTypeMdlsByTotalIdx(idxInAllMdl) + 2;
			m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(num, bOfOutputLayer: false, graphName, templateName, sOldCustomName, sNewCustomName);
			ChangeRightLogicTreeNodeInfo($"EPU{num - 1}InputTree", sFstLvlNodeText, graphName, sNewCustomName);
		}
		ChangeDevElementCustomNameByLgc(graphName, sNewCustomName);
		string tabName = "navModuleIO";
		RefreshCurrentNavDataSource(tabName, false);
	}

	public void ChangeCommonElemTypeGraphCustomName_CausedByLgcEd(int idxInAllMdl, bool bOutput, string graphName, string templateName, string sOldCustomName, string sNewCustomName)
	{
		// Common element graphs belong to unit 0, on the output or input layer according to
		// bOutput.
		m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(0, bOutput, graphName, templateName, sOldCustomName, sNewCustomName);
		string nodeName = (bOutput ? "MPUOutputTree" : "MPUInputTree");
		string[] array = graphName.Split('.');
		// The first-level node text is the middle part of a three-part dotted name. For any other
		// shape only the manager entry is renamed; no tree, element or tab changes.
		if (array.Length == 3)
		{
			string text = array[1];
			ChangeRightLogicTreeNodeInfo(nodeName, text, graphName, sNewCustomName);
			ChangeDevElementCustomNameByLgc(graphName, sNewCustomName);
			string tabName = "navModuleIO";
			RefreshCurrentNavDataSource(tabName, false);
		}
	}

	public void ChangeCommonResultGraphCustomName_CausedByLgcEd(int idxInAllMdl, bool bOutput, string graphName, string templateName, string sOldCustomName, string sNewCustomName)
	{
		// Result graphs are found by key across the whole MPU tree, and only the run-result tab is
		// refreshed.
		m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(0, bOutput, graphName, templateName, sOldCustomName, sNewCustomName);
		string nodeName = (bOutput ? "MPUOutputTree" : "MPUInputTree");
		ChangeRightLogicTreeNodeInfo(nodeName, "", graphName, sNewCustomName);
		ChangeDevElementCustomNameByLgc(graphName, sNewCustomName);
		string tabName = "navRunResult";
		RefreshCurrentNavDataSource(tabName, false);
	}

	public void ChangeCommonExternalGraphCustomName_CausedByLgcEd(int idxInAllMdl, bool bOutput, string graphName, string templateName, string sOldCustomName, string sNewCustomName)
	{
		// External graphs have no device element, so the code renames only the manager entry and
		// the tree, then refreshes the three communication tabs.
		m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(0, bOutput, graphName, templateName, sOldCustomName, sNewCustomName);
		string nodeName = (bOutput ? "MPUOutputTree" : "MPUInputTree");
		ChangeRightLogicTreeNodeInfo(nodeName, "", graphName, sNewCustomName);
		RefreshCurrentNavDataSource("navModbusTCP", false);
		RefreshCurrentNavDataSource("navModbusRTU", false);
		RefreshCurrentNavDataSource("navCANOpen", false);
	}

	/// <summary>
	/// Live address-to-value maps; ConcurrentDictionary lets the monitor work and UI code read and
	/// write them without extra locking.
	/// </summary>
	public ConcurrentDictionary<int, int> OnlineOutAddrToValDict => _onlineOutAddrToValDict;

	public ConcurrentDictionary<int, int> OnlineInAddrToValDict => _onlineInAddrToValDict;

	public ConcurrentDictionary<int, long> OnlineFbInfoToValDict => _onlineFbInfoToValDict;

	/// <summary>
	/// The setter is a plain assignment; concurrent updates use the Interlocked helpers below.
	/// </summary>
	public int IOValueCountGot
	{
		get
		{
			return _IOValueCountGot;
		}
		set
		{
			_IOValueCountGot = value;
		}
	}

	public void Increment_IOValueCountGot()
	{
		System.Threading.Interlocked.Increment(ref _IOValueCountGot);
	}

	/// <summary>
	/// Returns the previous value, so Exchange_IOValueCountGot(0) reads the count and resets it in
	/// one atomic step.
	/// </summary>
	public int Exchange_IOValueCountGot(int newValue)
	{
		return System.Threading.Interlocked.Exchange(ref _IOValueCountGot, newValue);
	}
	
	/// <summary>
	/// Stops at the first failed TryDequeue, so items enqueued after that point stay in the queue.
	/// </summary>
	public void Clear<T>(ConcurrentQueue<T> queue) 
	{
		while (queue.TryDequeue(out _)) 
		{
			// Keep dequeuing until empty
		}
	}
	

	public int Exchange_SegCountFbInfo(int newValue)
	{
		return System.Threading.Interlocked.Exchange(ref _segCountFbInfo, newValue);
	}
	
	/// <summary>
	/// CompareExchange with 0 and 0 is an atomic read: it writes 0 only when the value is already
	/// 0, so the stored value never changes.
	/// </summary>
	public int Get_SegCountFbInfo()
	{
		return System.Threading.Interlocked.CompareExchange(ref _segCountFbInfo, 0, 0);
	}

	private void CompelToolFont_Inital()
	{
		// Both labels share one font instance, and with AutoSize off their 30×24 size stays fixed
		// whatever the text.
		Font font = GetPrivateFont("DS-Digital", 20f);
		tlspCompelLable_min.Font = font;
		tlspCompelLable_scle.Font = font;
		tlspCompelLable_min.AutoSize = false;
		tlspCompelLable_min.Size = new Size(30, 24);
		tlspCompelLable_scle.AutoSize = false;
		tlspCompelLable_scle.Size = new Size(30, 24);
	}

	public void EnableToolBarButtons_online(bool bEnable)
	{
		if (bEnable)
		{
			tlspButton_confirmCfg.Enabled = true;
			tlspButton_runAPP.Enabled = true;
			tlspButton_diagnose.Enabled = true;
		}
		else
		{
			tlspButton_confirmCfg.Enabled = false;
			tlspButton_runAPP.Enabled = false;
			tlspButton_diagnose.Enabled = false;
		}
	}

	public void ResetUIToRunOrEdit()
	{
		// Returns the run button to its start state. The run and diagnose buttons are enabled only
		// while the graph is in run mode.
		tlspButton_runAPP.Text = Properties.Resources.startAPP;
		tlspButton_runAPP.Tag = Properties.Resources.startAPP;
		tlspButton_runAPP.ToolTipText = Properties.Resources.startAPP;
		tlspButton_runAPP.Image = Properties.Resources.runApp;
		tlspButton_diagnose.ToolTipText = Properties.Resources.startForcedSimulation;
		tlspButton_diagnose.Tag = "启动强制模式";
		tlspButton_diagnose.Text = Properties.Resources.startForcedSimulation;
		tlsp_compel.Visible = false;
		tlspmenuitem_user.Enabled = true;
		if (BGGraph.s_mode == GraphMode.MODE_RUN)
		{
			tlspButton_runAPP.Enabled = true;
			tlspButton_diagnose.Enabled = true;
		}
		else
		{
			tlspButton_runAPP.Enabled = false;
			tlspButton_diagnose.Enabled = false;
		}
	}

	/// <summary>
	/// The button's Text is the start/stop state: a value equal to the startAPP resource means the
	/// next click starts. Both buttons are disabled during RunAPP or StopApp; they are restored
	/// after a failed start or after any stop, but stay disabled after a successful start.
	/// </summary>
	public bool DoRunAPP(bool bAuto, bool bRunAPPAfterCfgRead = false)
	{
		bool result = true;
		if (tlspButton_runAPP.Text.ToString() == Properties.Resources.startAPP)
		{
			tlspButton_runAPP.Text = Properties.Resources.stopAppStr;
			tlspButton_runAPP.Tag = Properties.Resources.stopAppStr;
			tlspButton_runAPP.ToolTipText = Properties.Resources.stopAppStr;
			tlspButton_runAPP.Image = Properties.Resources.stopAPP;
			tlspButton_runAPP.Enabled = false;
			tlspButton_diagnose.Enabled = false;
			result = RunAPP(bAuto, bRunAPPAfterCfgRead);
			if (!result)
			{
				tlspButton_runAPP.Text = Properties.Resources.startAPP;
				tlspButton_runAPP.Tag = Properties.Resources.startAPP;
				tlspButton_runAPP.ToolTipText = Properties.Resources.startAPP;
				tlspButton_runAPP.Image = Properties.Resources.runApp;
				tlspButton_runAPP.Enabled = true;
				tlspButton_diagnose.Enabled = true;
			}
		}
		else
		{
			// Stopping requires a super logon; otherwise a message is shown and the button state
			// is left unchanged.
			if (!IsSuperLogon())
			{
				MessageBox.Show(Properties.Resources.onlineTip13, Properties.Resources.stopAppStr, MessageBoxButtons.OK);
				return false;
			}
			tlspButton_runAPP.Text = Properties.Resources.startAPP;
			tlspButton_runAPP.Tag = Properties.Resources.startAPP;
			tlspButton_runAPP.ToolTipText = Properties.Resources.startAPP;
			tlspButton_runAPP.Image = Properties.Resources.runApp;
			tlspButton_runAPP.Enabled = false;
			tlspButton_diagnose.Enabled = false;
			result = StopApp();
			tlspButton_runAPP.Enabled = true;
			tlspButton_diagnose.Enabled = true;
		}
		return result;
	}

	/// <summary>
	/// Flips the button's appearance unconditionally, disables both buttons, and stops, telling the
	/// controller only when bTellLC is true.
	/// </summary>
	public void DoStopAppFromInner(bool bAuto, bool bTellLC)
	{
		if (tlspButton_runAPP.Text.ToString() == Properties.Resources.startAPP)
		{
			tlspButton_runAPP.Text = Properties.Resources.stopAppStr;
			tlspButton_runAPP.Tag = Properties.Resources.stopAppStr;
			tlspButton_runAPP.Image = Properties.Resources.stopAPP;
			tlspButton_runAPP.Enabled = false;
			tlspButton_diagnose.Enabled = false;
		}
		else
		{
			tlspButton_runAPP.Text = Properties.Resources.startAPP;
			tlspButton_runAPP.Tag = Properties.Resources.startAPP;
			tlspButton_runAPP.Image = Properties.Resources.runApp;
			tlspButton_runAPP.Enabled = false;
			tlspButton_diagnose.Enabled = false;
		}
		StopApp(bTellLC);
	}

	 /// <summary>
	 /// The checks run in this order, and any failure returns false before the controller is asked
	 /// to run. When started after a configuration read, the hardware must match the configuration.
	 /// An invalid project configuration needs a super logon, with one logon prompt offered. A
	 /// critical-fault query must succeed and report state 0. Only then is the controller told to
	 /// run and monitoring started.
	 /// </summary>
	 public bool RunAPP(bool bAuto, bool bRunAPPAfterCfgRead = false)
    {
      bool flag = true;
      if (bRunAPPAfterCfgRead && !this.m_bConsistencyPhysWithCfg)
      {
        MessageBox.Show(Properties.Resources.onlineTip1, Properties.Resources.startAPP, MessageBoxButtons.OK);
        return false;
      }
      if (!this.m_prjctCnfg.IsValidity && !this.IsSuperLogon())
      {
        this.DoUserLogon("super");
        if (!this.IsSuperLogon())
          flag = false;
      }
      if (!flag)
        return false;
      int State;
      if (!this.TellLCToQueryCriticalFaultExists(out State))
        return false;
      if (State != 0)
      {
        MessageBox.Show(Properties.Resources.onlineTip14, Properties.Resources.runAPPStr, MessageBoxButtons.OK);
        return false;
      }
      if (!this.TellLCToRunAPP(true))
        return false;
      try
      {
        // EnterOnlineMonitor is async and handles its own exceptions in its catch blocks; the call
        // returns once it reaches its first await.
        this.EnterOnlineMonitor();
      }
      catch (Exception ex)
      {
        MessageBox.Show(Properties.Resources.onlineTip2 + ": " + ex.Message);
        return false;
      }
      return true;
    }

	 /// <summary>
	 /// Switches the UI to monitor mode, creates a fresh cancellation source, marks the thread as
	 /// running, and runs ThreadOnlineMonitorWork on the thread pool. The finally block disposes
	 /// the source, clears the running flag and resets the segment count, whether the work ended,
	 /// was cancelled or failed.
	 /// </summary>
	 public async Task EnterOnlineMonitor()
    {
      OnlineModeSwitch_UI(OnlineMode.MONITOR);
      m_dalvaZaMngr.RecordCurrIOGraphClrOfEditing(0);
      _cts_onlineMonitor = new CancellationTokenSource();
      _bNeedStopOnlineThreadFromTcpThread = false;
      _bOnlineThreadRunning = true;
      _commandModeOnlineThread = 2;
      if (!IsReadFbInfoVersion())
      {
        Exchange_SegCountFbInfo(0);
      }
      else
      {
        int fbCount = cpuConfig.GetFbCountByLgcUnitIdx(0);
        int fullSegCount = fbCount / 100;
        // The segment count is fbCount divided by 100, rounded up: 250 gives 2 full segments plus
        // a remainder, so 3; 200 gives exactly 2.
        int newValue = fbCount % 100 == 0 ? fullSegCount : fullSegCount + 1;
        Exchange_SegCountFbInfo(newValue);
      }
      try
      {
        await Task.Run(new Func<Task>(() => ThreadOnlineMonitorWork(_cts_onlineMonitor.Token)));
      }
      catch (OperationCanceledException)
      {
        ErrorLog.Log("OnlineMonitor gracefully stopped");
      }
      catch (Exception ex)
      {
        ErrorLog.Log("OnlineMonitor Error: " + ex.Message);
        MessageBox.Show("Online Monitor: " + ex.Message);
      }
      finally
      {
        _cts_onlineMonitor?.Dispose();
        _cts_onlineMonitor = null;
        _bOnlineThreadRunning = false;
        Exchange_SegCountFbInfo(0);
      }
    }

	/// <summary>
	/// Monitor and forced-simulation modes get a light green background; otherwise the color
	/// follows the graph mode, and other modes keep the current color. The four-argument FromArgb
	/// takes alpha first, so the run-mode color is an opaque (255, 255, 224).
	/// </summary>
	public void OnlineModeSwitch_UI(OnlineMode onlineMode)
	{
		if (onlineMode == OnlineMode.MONITOR || onlineMode == OnlineMode.FORCEDSIM)
		{
			((Control)pnlhc_hwc_center).BackColor = Color.FromArgb(224, 254, 222);
		}
		else if (BGGraph.s_mode == GraphMode.MODE_RUN)
		{
			((Control)pnlhc_hwc_center).BackColor = Color.FromArgb(255, 255, 255, 224);
		}
		else if (BGGraph.s_mode == GraphMode.MODE_EDIT)
		{
			((Control)pnlhc_hwc_center).BackColor = Color.FromArgb(228, 239, 244);
		}
		m_dalvaZaMngr.OnlineMonitorModeSwitch_logicEditor(onlineMode);
	}

	public bool StopApp(bool bTellLC = true)
	{
		// Cancel is called before the source is disposed, so the monitor's token still sees the
		// request.
		_cts_onlineMonitor?.Cancel();
		if (_commandModeOnlineThread == 1)
		{
			_productionCompleteEvent.Set();
		}
		if (_cts_onlineMonitor != null)
		{
			_cts_onlineMonitor.Dispose();
			_cts_onlineMonitor = null;
		}
		DateTime dateTime = DateTime.Now.AddMilliseconds(500.0);
		// Waits up to 500 ms, checking every 10 ms. The running flag is cleared in
		// EnterOnlineMonitor's finally block, which runs as a continuation after its await on the
		// UI thread, so Application.DoEvents is what lets it run while this loop occupies that
		// thread.
		while (DateTime.Now < dateTime && _bOnlineThreadRunning)
		{
			Thread.Sleep(10);
			Application.DoEvents();
		}
		if (bTellLC)
		{
			TellLCToRunAPP(bToStart: false);
		}
		return true;
	}

	/// <summary>
	/// Clears the completion flags, sets commandMode to 27 and writes run flag 1 or 0, then polls
	/// for up to 10 s until the task-end flag or an error code appears. Both flags are reset on
	/// every exit so the next command starts clean.
	/// </summary>
	public bool TellLCToRunAPP(bool bToStart)
	{
		int num = (bToStart ? 1 : 0);
		m_bEnd_oneTask = false;
		m_nErrorCode_oneTask = 0;
		commandMode = 27;
		SendCmd_APPRunFlag(bWrite: true, num);
		// The loop body is empty; Application.DoEvents sits in the iterator slot, so each pass
		// pumps messages that can let UI-thread handlers update the flags.
		for (DateTime dateTime = DateTime.Now.AddMilliseconds(10000.0); DateTime.Now < dateTime && !m_bEnd_oneTask && m_nErrorCode_oneTask == 0; Application.DoEvents())
		{
		}
		if (!m_bEnd_oneTask || m_nErrorCode_oneTask > 0)
		{
			if (m_nErrorCode_oneTask == 0)
			{
				// A timeout with no error code is reported using status 5017.
				MessageBox.Show(GetTransferStatusString(5017));
			}
			else
			{
				MessageBox.Show(GetTransferStatusString(m_nErrorCode_oneTask));
			}
			m_bEnd_oneTask = false;
			m_nErrorCode_oneTask = 0;
			return false;
		}
		m_bEnd_oneTask = false;
		m_nErrorCode_oneTask = 0;
		return true;
	}
}
