/*
 * Keeps the form's tree views, tab controls and panels in step with hardware module changes
 * carried in a HardChangeEventArgs. Adding an expansion IO module appends one diagnostic node with
 * a fixed set of fault children. Deleting removes the module's nodes, and for an EPU-type module
 * also its tab control, right panel, page node and links. Replacing the main controller rebuilds
 * the page tree. Renumbering rewrites names, texts and tags from old to new order numbers with
 * string Replace, so every lookup key built here must keep the same format as the keys built when
 * the controls were made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DORROVAN;
using PrideTro;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using GarroLix.Properties;

namespace GarroLix
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Adds e.tarMoule to treeViewdiagmpu as a top-level node with 21 children: one
		/// valid-config node, 8 input faults, 4 double-channel faults, 4 outputs shorted to 24V and
		/// 4 shorted to 0V. Each child's Name equals its Text, and both have the form label + "." +
		/// module text. ChangeIO later relies on this: it takes the part before the first '.' as
		/// the prefix and replaces the module text after it.
		/// </summary>
		private void AddTYPE_EX_IO(HardChangeEventArgs e)
		{
			TreeNode moduleNode = new TreeNode();
			string moduleName = e.tarMoule.ModuleName;
			// Name drops the brackets while Text keeps them, so a module named "X[2]" gets Name
			// "X2" and Text "X[2]". ChangeIO and the delete methods match on Text, not Name.
			moduleName = moduleName.Replace("[", "");
			moduleName = moduleName.Replace("]", "");
			moduleNode.Name = moduleName;
			moduleNode.Text = e.tarMoule.ModuleName;
			// The enum name serves as both Tag and image key, so the tree's image list needs an
			// entry under each module type's name for the icon to show.
			moduleNode.Tag = e.tarMoule.ModuleType.ToString();
			moduleNode.ImageKey = moduleNode.Tag.ToString();
			moduleNode.SelectedImageKey = moduleNode.Tag.ToString();
			this.treeViewdiagmpu.Nodes.Add(moduleNode);
			// Add appends at the end, so count - 1 is the index of moduleNode; every child below
			// is attached to that node.
			int count = this.treeViewdiagmpu.Nodes.Count;
			// All 21 children share this one resource string as their Tag and image key.
			string diagImageKey = Resources.diagnosticinput;
			TreeNode validNode = new TreeNode();
			validNode.Text = Resources.validConfig + "." + moduleNode.Text;
			validNode.Name = Resources.validConfig + "." + moduleNode.Text;
			validNode.Tag = diagImageKey;
			validNode.ImageKey = validNode.Tag.ToString();
			validNode.SelectedImageKey = validNode.Tag.ToString();
			this.treeViewdiagmpu.Nodes[count - 1].Nodes.Add(validNode);
			// Input faults are numbered 1 to 8 in the label, so i + 1 turns the zero-based index
			// into a one-based number.
			for (int i = 0; i < 8; i++)
			{
				TreeNode inputNode = new TreeNode();
				inputNode.Text = Resources.input + (i + 1).ToString() + Resources.fault + "." + moduleNode.Text;
				inputNode.Name = Resources.input + (i + 1).ToString() + Resources.fault + "." + moduleNode.Text;
				inputNode.Tag = diagImageKey;
				inputNode.ImageKey = inputNode.Tag.ToString();
				inputNode.SelectedImageKey = inputNode.Tag.ToString();
				this.treeViewdiagmpu.Nodes[count - 1].Nodes.Add(inputNode);
			}
			// Double-channel faults are numbered 1 to 4. The order of these loops is the order the
			// children appear under the module node.
			for (int j = 0; j < 4; j++)
			{
				TreeNode channelNode = new TreeNode();
				channelNode.Text = Resources.doubleChannelUppercase + (j + 1).ToString() + Resources.fault + "." + moduleNode.Text;
				channelNode.Name = Resources.doubleChannelUppercase + (j + 1).ToString() + Resources.fault + "." + moduleNode.Text;
				channelNode.Tag = diagImageKey;
				channelNode.ImageKey = channelNode.Tag.ToString();
				channelNode.SelectedImageKey = channelNode.Tag.ToString();
				this.treeViewdiagmpu.Nodes[count - 1].Nodes.Add(channelNode);
			}
			// Output short-to-24V nodes for outputs 1 to 4; the next loop adds the short-to-0V
			// nodes for the same four outputs.
			for (int k = 0; k < 4; k++)
			{
				TreeNode shortHighNode = new TreeNode();
				shortHighNode.Text = Resources.output + (k + 1).ToString() + Resources.shortTo24V + "." + moduleNode.Text;
				shortHighNode.Name = Resources.output + (k + 1).ToString() + Resources.shortTo24V + "." + moduleNode.Text;
				shortHighNode.Tag = diagImageKey;
				shortHighNode.ImageKey = shortHighNode.Tag.ToString();
				shortHighNode.SelectedImageKey = shortHighNode.Tag.ToString();
				this.treeViewdiagmpu.Nodes[count - 1].Nodes.Add(shortHighNode);
			}
			for (int l = 0; l < 4; l++)
			{
				TreeNode shortLowNode = new TreeNode();
				shortLowNode.Text = Resources.output + (l + 1).ToString() + Resources.shortTo0V + "." + moduleNode.Text;
				shortLowNode.Name = Resources.output + (l + 1).ToString() + Resources.shortTo0V + "." + moduleNode.Text;
				shortLowNode.Tag = diagImageKey;
				shortLowNode.ImageKey = shortLowNode.Tag.ToString();
				shortLowNode.SelectedImageKey = shortLowNode.Tag.ToString();
				this.treeViewdiagmpu.Nodes[count - 1].Nodes.Add(shortLowNode);
			}
		}

		/// <summary>
		/// Removes top-level nodes whose Text equals e.srcModule.ModuleName from the MPU input, MPU
		/// output and MPU diagnostic trees. Unlike DelTYPE_EX_EN, these loops do not stop at the
		/// first match.
		/// </summary>
		private void DelTYPE_EX_IO(HardChangeEventArgs e)
		{
			for (int i = 0; i < this.treeView_MPU_input.Nodes.Count; i++)
			{
				if (this.treeView_MPU_input.Nodes[i].Text == e.srcModule.ModuleName)
				{
					this.treeView_MPU_input.Nodes[i].Remove();
				}
			}
			for (int j = 0; j < this.tv_MPU_output.Nodes.Count; j++)
			{
				if (this.tv_MPU_output.Nodes[j].Text == e.srcModule.ModuleName)
				{
					this.tv_MPU_output.Nodes[j].Remove();
				}
			}
			for (int k = 0; k < this.treeViewdiagmpu.Nodes.Count; k++)
			{
				if (this.treeViewdiagmpu.Nodes[k].Text == e.srcModule.ModuleName)
				{
					this.treeViewdiagmpu.Nodes[k].Remove();
				}
			}
		}

		/// <summary>
		/// Removes every UI piece of an EPU-type module. Keys built from SubOrderNum + 1 find the
		/// tab control, right panel, page node and m_treetabtree entry; keys built from
		/// TotalOrderNum find the MPU links and diagnostics. For example, SubOrderNum 0 and
		/// TotalOrderNum 3 give "tabepu1", "panelRight_EPU1", tag "EPU1", "From EPU3", "ToEPU3" and
		/// diagnostic text with "[3]". Each search stops at its first match.
		/// </summary>
		private void DelTYPE_EX_EN(HardChangeEventArgs e)
		{
			for (int i = this.panelCenter.Controls.Count - 1; i >= 0; i--)
			{
				Control control = this.panelCenter.Controls[i];
				if (control is TabControl && control.Name == "tabepu" + (e.srcModule.SubOrderNum + 1).ToString())
				{
					this.DeleteControl_LogicUnitTabControl(control as TabControl);
					break;
				}
			}
			// The break right after Remove leaves the foreach, so the enumeration never goes on
			// over the changed collection.
			foreach (Control panelControl in this.tbPg_logicEditor.Controls)
			{
				if (panelControl is Panel && panelControl.Name == "panelRight_EPU" + (e.srcModule.SubOrderNum + 1).ToString())
				{
					this.tbPg_logicEditor.Controls.Remove(panelControl);
					// The panel is removed from its parent before Dispose, which also disposes its
					// child controls.
					panelControl.Dispose();
					break;
				}
			}
			for (int j = 0; j < this.treeView_Page.Nodes.Count; j++)
			{
				// Page-tree nodes are matched by Tag, so every top-level page node needs a
				// non-null Tag here.
				if (this.treeView_Page.Nodes[j].Tag.ToString() == "EPU" + (e.srcModule.SubOrderNum + 1).ToString())
				{
					this.treeView_Page.Nodes[j].Remove();
					break;
				}
			}
			for (int k = 0; k < this.treeView_MPU_input.Nodes.Count; k++)
			{
				if (this.treeView_MPU_input.Nodes[k].Name == "From EPU" + Convert.ToString(e.srcModule.TotalOrderNum))
				{
					this.treeView_MPU_input.Nodes[k].Remove();
					break;
				}
			}
			for (int l = 0; l < this.tv_MPU_output.Nodes.Count; l++)
			{
				if (this.tv_MPU_output.Nodes[l].Name == "ToEPU" + Convert.ToString(e.srcModule.TotalOrderNum))
				{
					this.tv_MPU_output.Nodes[l].Remove();
					break;
				}
			}
			// The same bracketed text identifies the module's node in both the MPU diagnostic tree
			// and the EPU0 input tree.
			string diagText = BGCommonDef.s_en0000ReplacementName + "[" + Convert.ToString(e.srcModule.TotalOrderNum) + "]";
			for (int m = 0; m < this.treeViewdiagmpu.Nodes.Count; m++)
			{
				if (this.treeViewdiagmpu.Nodes[m].Text == diagText)
				{
					this.treeViewdiagmpu.Nodes[m].Remove();
					break;
				}
			}
			for (int n = 0; n < this.treeView_EPU0_input.Nodes.Count; n++)
			{
				if (this.treeView_EPU0_input.Nodes[n].Text == diagText)
				{
					this.treeView_EPU0_input.Nodes[n].Remove();
					break;
				}
			}
			// Drops the entry stored under the same "EPU" + n key used as the page node's Tag.
			this.m_treetabtree.Remove("EPU" + (e.srcModule.SubOrderNum + 1).ToString());
		}

		/// <summary>
		/// Rebuilds the page tree with an MPU unit holding one page, and clears the MPU logic tab
		/// control. The branch depends on the type of the module being replaced (e.srcModule). For
		/// TYPE_MC12, the EPU0 pages are removed and EPU0 is hidden. For any other type, an EPU[0]
		/// unit is added and shown, and AddTYPE_EX_EN runs between AddTYPE_MC and AddExcinput.
		/// </summary>
		private void ReplaceMCEx(HardChangeEventArgs e)
		{
			ModuleType moduleType = e.srcModule.ModuleType;
			string moduleTypeName = moduleType.ToString();
			// Under Mono, removing the selected page selects its emptied unit node and raises
			// AfterSelect, which expects the unit's first page: the handler is off while clearing.
			this.treeView_Page.AfterSelect -= this.treeView_AfterSelect;
			// Child page nodes are cleared unit by unit, from the last unit back, before the
			// top-level nodes themselves are cleared.
			for (int i = this.treeView_Page.Nodes.Count - 1; i >= 0; i--)
			{
				if (this.treeView_Page.Nodes[i].Nodes.Count > 0)
				{
					this.treeView_Page.Nodes[i].Nodes.Clear();
				}
			}
			this.treeView_Page.Nodes.Clear();
			// The handler is attached again only once the tree is empty, so selections made after
			// the rebuild are handled.
			this.treeView_Page.AfterSelect += this.treeView_AfterSelect;
			this.DeleteControl_LogicUnitTabControl(this.tabmpu);
			TreeNode mpuNode = new TreeNode();
			mpuNode.Name = "MPU";
			mpuNode.Text = "MPU";
			mpuNode.Tag = "MPU";
			this.treeView_Page.Nodes.Add(mpuNode);
			// Page nodes carry their unit's tag ("MPU" here), which is how DelTYPE_EX_EN and the
			// renumbering code match pages to units.
			TreeNode mpuPageNode = new TreeNode();
			mpuPageNode.Name = "Mpage1";
			mpuPageNode.Text = Resources.logicPage + "1";
			mpuPageNode.Tag = "MPU";
			mpuNode.Nodes.Add(mpuPageNode);
			if (moduleTypeName == "TYPE_MC12")
			{
				// Pages are deleted from the last one down to index 0. Page 0 passes false as the
				// first flag, while every other page passes true.
				for (int j = this.tabepu0.TabPages.Count - 1; j >= 0; j--)
				{
					if (j == 0)
					{
						this.DeleteControl_LogicTabpage(this.tabepu0, j, false, false, false);
					}
					else
					{
						this.DeleteControl_LogicTabpage(this.tabepu0, j, true, false, false);
					}
				}
				// When exactly one page is left, it is renamed to page 1 and given a new DalvaZa.
				if (this.tabepu0.TabPages.Count == 1)
				{
					DalvaZa.DalvaZa dalvaZa = new DalvaZa.DalvaZa();
					this.tabepu0.TabPages[0].Text = Resources.logicPage + "1";
					TabPage tabPage = this.tabepu0.TabPages[0];
					// The new control is named "dalvaZa_" plus the page text, so its name follows
					// the page-1 label just set.
					this.AddControl_LogGP(dalvaZa, "dalvaZa_" + tabPage.Text, tabPage, LogicUnitType.FSTEPU, tabPage.Text, false);
				}
				// EPU0's tab control and panel are hidden rather than removed; the other branch
				// makes them visible again, so both stay alive across replacements.
				this.tabepu0.Visible = false;
				this.panelRight_EPU0.Visible = false;
				this.AddTYPE_MC(e);
				this.AddExcinput(e);
				return;
			}
			TreeNode epuNode = new TreeNode();
			// Unit Name and Tag "EPU0" and page Name "E0page1" follow the "EPU" + n and "E" + n +
			// "page" patterns that the renumbering code rewrites.
			epuNode.Name = "EPU0";
			epuNode.Text = "EPU[0]";
			epuNode.Tag = "EPU0";
			this.treeView_Page.Nodes.Add(epuNode);
			TreeNode epuPageNode = new TreeNode();
			epuPageNode.Name = "E0page1";
			epuPageNode.Text = Resources.logicPage + "1";
			epuPageNode.Tag = "EPU0";
			epuNode.Nodes.Add(epuPageNode);
			this.tabepu0.Visible = true;
			this.panelRight_EPU0.Visible = true;
			this.AddTYPE_MC(e);
			this.AddTYPE_EX_EN(e);
			this.AddExcinput(e);
		}

		/// <summary>
		/// Renames the IO module at index i of e.OrderNumChangedModules. Its old display text is
		/// s_io0842ReplacementName + "[" + old total order + "]". In the MPU input, output and
		/// diagnostic trees, every top-level node with that Text gets the new ModuleName, and its
		/// Name gets the same value without brackets. Each child's Name and Text then have the old
		/// text replaced with the new module name.
		/// </summary>
		private void ChangeIO(HardChangeEventArgs e, int i)
		{
			string oriName = BGCommonDef.s_io0842ReplacementName + "[" + e.OrderNumChangedModules[i].OriTotalOrderNum.ToString() + "]";
			for (int j = 0; j < this.treeView_MPU_input.Nodes.Count; j++)
			{
				if (this.treeView_MPU_input.Nodes[j].Text == oriName)
				{
					string newNodeName = e.OrderNumChangedModules[i].ModuleName;
					newNodeName = newNodeName.Replace("[", "");
					newNodeName = newNodeName.Replace("]", "");
					this.treeView_MPU_input.Nodes[j].Name = newNodeName;
					this.treeView_MPU_input.Nodes[j].Text = e.OrderNumChangedModules[i].ModuleName;
					for (int k = 0; k < this.treeView_MPU_input.Nodes[j].Nodes.Count; k++)
					{
						string childName = this.treeView_MPU_input.Nodes[j].Nodes[k].Name;
						// The prefix is everything before the first '.', so a child named "A.B"
						// gives "A"; a name without a '.' gives the whole name.
						string prefix = childName.Split(new char[]{ '.' }).First<string>();
						childName = childName.Replace(oriName, e.OrderNumChangedModules[i].ModuleName);
						// This call receives the child's current Name as the old name, so it must
						// run before the Name is overwritten on the next line.
						this.ChangeNameOfInOutOnLgcGraphic(prefix, "input", ModuleType.TYPE_MC12, -1, this.treeView_MPU_input.Nodes[j].Nodes[k].Name, childName);
						this.treeView_MPU_input.Nodes[j].Nodes[k].Name = childName;
						string childText = this.treeView_MPU_input.Nodes[j].Nodes[k].Text;
						childText = childText.Replace(oriName, e.OrderNumChangedModules[i].ModuleName);
						this.treeView_MPU_input.Nodes[j].Nodes[k].Text = childText;
					}
				}
			}
			for (int l = 0; l < this.tv_MPU_output.Nodes.Count; l++)
			{
				if (this.tv_MPU_output.Nodes[l].Text == oriName)
				{
					string newNodeName = e.OrderNumChangedModules[i].ModuleName;
					newNodeName = newNodeName.Replace("[", "");
					newNodeName = newNodeName.Replace("]", "");
					this.tv_MPU_output.Nodes[l].Name = newNodeName;
					this.tv_MPU_output.Nodes[l].Text = e.OrderNumChangedModules[i].ModuleName;
					for (int m = 0; m < this.tv_MPU_output.Nodes[l].Nodes.Count; m++)
					{
						string childName = this.tv_MPU_output.Nodes[l].Nodes[m].Name;
						string prefix = childName.Split(new char[]{ '.' }).First<string>();
						childName = childName.Replace(oriName, e.OrderNumChangedModules[i].ModuleName);
						this.ChangeNameOfInOutOnLgcGraphic(prefix, "output", ModuleType.TYPE_MC12, -1, this.tv_MPU_output.Nodes[l].Nodes[m].Name, childName);
						this.tv_MPU_output.Nodes[l].Nodes[m].Name = childName;
						string childText = this.tv_MPU_output.Nodes[l].Nodes[m].Text;
						childText = childText.Replace(oriName, e.OrderNumChangedModules[i].ModuleName);
						this.tv_MPU_output.Nodes[l].Nodes[m].Text = childText;
					}
				}
			}
			for (int n = 0; n < this.treeViewdiagmpu.Nodes.Count; n++)
			{
				if (this.treeViewdiagmpu.Nodes[n].Text == oriName)
				{
					string newNodeName = e.OrderNumChangedModules[i].ModuleName;
					newNodeName = newNodeName.Replace("[", "");
					newNodeName = newNodeName.Replace("]", "");
					this.treeViewdiagmpu.Nodes[n].Name = newNodeName;
					this.treeViewdiagmpu.Nodes[n].Text = e.OrderNumChangedModules[i].ModuleName;
					for (int childIndex = 0; childIndex < this.treeViewdiagmpu.Nodes[n].Nodes.Count; childIndex++)
					{
						string childName = this.treeViewdiagmpu.Nodes[n].Nodes[childIndex].Name;
						string prefix = childName.Split(new char[]{ '.' }).First<string>();
						childName = childName.Replace(oriName, e.OrderNumChangedModules[i].ModuleName);
						// Diagnostic children are reported to the logic graphic as "input", like
						// the MPU input tree's children.
						this.ChangeNameOfInOutOnLgcGraphic(prefix, "input", ModuleType.TYPE_MC12, -1, this.treeViewdiagmpu.Nodes[n].Nodes[childIndex].Name, childName);
						this.treeViewdiagmpu.Nodes[n].Nodes[childIndex].Name = childName;
						string childText = this.treeViewdiagmpu.Nodes[n].Nodes[childIndex].Text;
						childText = childText.Replace(oriName, e.OrderNumChangedModules[i].ModuleName);
						this.treeViewdiagmpu.Nodes[n].Nodes[childIndex].Text = childText;
					}
				}
			}
		}

		/// <summary>
		/// Renumbers one EPU module across the page tree, tab controls, MPU links and its own side
		/// trees and panels. For example, OriTotalOrderNum 2 to 1 and OriSubOrderNum 1 to 0 give
		/// oriTotal "2", newTotal "1", oriSub "2", newSub "1", "EPU[2]" to "EPU[1]", R + "[2]" to R
		/// + "[1]", and newNodeName R + "1", where R is RepleacementName. Unit-level controls are
		/// keyed by the one-based sub number; links and diagnostics are keyed by the total number.
		/// </summary>
		private void adddelmovenoprOrderNumChangedModulesen(HardChangeEventArgs e, int i)
		{
			string oriTotalOrderNum = e.OrderNumChangedModules[i].OriTotalOrderNum.ToString();
			string newTotalOrderNum = e.OrderNumChangedModules[i].TotalOrderNum.ToString();
			string oriSubOrderNum = (e.OrderNumChangedModules[i].OriSubOrderNum + 1).ToString();
			string newSubOrderNum = (e.OrderNumChangedModules[i].SubOrderNum + 1).ToString();
			string oriModuleName = "EPU[" + oriTotalOrderNum + "]";
			string newModuleName = "EPU[" + newTotalOrderNum + "]";
			string replacementPrefix = e.OrderNumChangedModules[i].RepleacementName + "[";
			string oriName = replacementPrefix + oriTotalOrderNum + "]";
			string newName = replacementPrefix + newTotalOrderNum + "]";
			string repleacementName = e.OrderNumChangedModules[i].RepleacementName;
			string newNodeName = repleacementName + newTotalOrderNum;
			for (int j = 0; j < this.treeView_Page.Nodes.Count; j++)
			{
				if (this.treeView_Page.Nodes[j].Text == oriModuleName)
				{
					string pageText = this.treeView_Page.Nodes[j].Text;
					// The unit's Text "EPU[2]" becomes "EPU[1]" and its Name "EPU2" becomes
					// "EPU1". The Tag is set to the new Name so it matches the "EPU" + n tag
					// DelTYPE_EX_EN looks for.
					pageText = pageText.Replace(oriTotalOrderNum, newTotalOrderNum);
					this.treeView_Page.Nodes[j].Text = pageText;
					string pageName = this.treeView_Page.Nodes[j].Name;
					pageName = pageName.Replace(oriSubOrderNum, newSubOrderNum);
					this.treeView_Page.Nodes[j].Name = pageName;
					this.treeView_Page.Nodes[j].Tag = pageName;
					for (int k = 0; k < this.treeView_Page.Nodes[j].Nodes.Count; k++)
					{
						string childName = this.treeView_Page.Nodes[j].Nodes[k].Name;
						// Prefixing "E" narrows the replace to the unit part of page names, so
						// "E2page1" becomes "E1page1" and the page number stays. Each page's Tag
						// follows its unit's new name.
						childName = childName.Replace("E" + oriSubOrderNum, "E" + newSubOrderNum);
						this.treeView_Page.Nodes[j].Nodes[k].Name = childName;
						this.treeView_Page.Nodes[j].Nodes[k].Tag = pageName;
					}
				}
			}
			// The tab control, its page names, and the names of the DalvaZa controls on those
			// pages all get the same "E" + sub rewrite; the search stops at the first matching tab
			// control.
			for (int l = this.panelCenter.Controls.Count - 1; l >= 0; l--)
			{
				Control control = this.panelCenter.Controls[l];
				if (control is TabControl && control.Name == "tabepu" + oriSubOrderNum)
				{
					control.Name = "tabepu" + newSubOrderNum;
					for (int m = (control as TabControl).TabPages.Count - 1; m >= 0; m--)
					{
						string tabPageName = (control as TabControl).TabPages[m].Name;
						tabPageName = tabPageName.Replace("E" + oriSubOrderNum, "E" + newSubOrderNum);
						(control as TabControl).TabPages[m].Name = tabPageName;
						for (int n = (control as TabControl).TabPages[m].Controls.Count - 1; n >= 0; n--)
						{
							Control pageControl = (control as TabControl).TabPages[m].Controls[n];
							// Only DalvaZa controls whose Name contains "dalvaZa" are renamed;
							// other controls on the page keep their names.
							if (pageControl is DalvaZa.DalvaZa && pageControl.Name.Contains("dalvaZa"))
							{
								string logicName = (pageControl as DalvaZa.DalvaZa).Name;
								logicName = logicName.Replace("E" + oriSubOrderNum, "E" + newSubOrderNum);
								(pageControl as DalvaZa.DalvaZa).Name = logicName;
							}
						}
					}
					break;
				}
			}
			for (int inputIndex = 0; inputIndex < this.treeView_MPU_input.Nodes.Count; inputIndex++)
			{
				// The MPU input link is found by Name "From EPU" + total; its Text gets brackets,
				// and its children have "EPU[old]" replaced with "EPU[new]".
				if (this.treeView_MPU_input.Nodes[inputIndex].Name == "From EPU" + oriTotalOrderNum)
				{
					this.treeView_MPU_input.Nodes[inputIndex].Name = "From EPU" + newTotalOrderNum;
					this.treeView_MPU_input.Nodes[inputIndex].Text = "From EPU[" + newTotalOrderNum + "]";
					for (int childIndex = 0; childIndex < this.treeView_MPU_input.Nodes[inputIndex].Nodes.Count; childIndex++)
					{
						string childText = this.treeView_MPU_input.Nodes[inputIndex].Nodes[childIndex].Text;
						childText = childText.Replace(oriModuleName, newModuleName);
						this.treeView_MPU_input.Nodes[inputIndex].Nodes[childIndex].Text = childText;
						string childName = this.treeView_MPU_input.Nodes[inputIndex].Nodes[childIndex].Name;
						childName = childName.Replace(oriModuleName, newModuleName);
						this.treeView_MPU_input.Nodes[inputIndex].Nodes[childIndex].Name = childName;
					}
					break;
				}
			}
			for (int outputIndex = 0; outputIndex < this.tv_MPU_output.Nodes.Count; outputIndex++)
			{
				// The output link Name has no space ("ToEPU2") while its Text has one ("To
				// EPU[1]").
				if (this.tv_MPU_output.Nodes[outputIndex].Name == "ToEPU" + oriTotalOrderNum)
				{
					this.tv_MPU_output.Nodes[outputIndex].Name = "ToEPU" + newTotalOrderNum;
					this.tv_MPU_output.Nodes[outputIndex].Text = "To EPU[" + newTotalOrderNum + "]";
					for (int childIndex = 0; childIndex < this.tv_MPU_output.Nodes[outputIndex].Nodes.Count; childIndex++)
					{
						string childText = this.tv_MPU_output.Nodes[outputIndex].Nodes[childIndex].Text;
						childText = childText.Replace(oriModuleName, newModuleName);
						this.tv_MPU_output.Nodes[outputIndex].Nodes[childIndex].Text = childText;
						string childName = this.tv_MPU_output.Nodes[outputIndex].Nodes[childIndex].Name;
						childName = childName.Replace(oriModuleName, newModuleName);
						this.tv_MPU_output.Nodes[outputIndex].Nodes[childIndex].Name = childName;
					}
					break;
				}
			}
			for (int diagIndex = 0; diagIndex < this.treeViewdiagmpu.Nodes.Count; diagIndex++)
			{
				if (this.treeViewdiagmpu.Nodes[diagIndex].Text == oriName)
				{
					// As with the other diagnostic nodes, Name is the bracket-free form and Text
					// keeps the brackets.
					this.treeViewdiagmpu.Nodes[diagIndex].Name = newNodeName;
					this.treeViewdiagmpu.Nodes[diagIndex].Text = newName;
					for (int childIndex = 0; childIndex < this.treeViewdiagmpu.Nodes[diagIndex].Nodes.Count; childIndex++)
					{
						string childText = this.treeViewdiagmpu.Nodes[diagIndex].Nodes[childIndex].Text;
						childText = childText.Replace(oriName, newName);
						this.treeViewdiagmpu.Nodes[diagIndex].Nodes[childIndex].Text = childText;
						string childName = this.treeViewdiagmpu.Nodes[diagIndex].Nodes[childIndex].Name;
						childName = childName.Replace(oriName, newName);
						this.treeViewdiagmpu.Nodes[diagIndex].Nodes[childIndex].Name = childName;
					}
					break;
				}
			}
			for (int epuInputIndex = 0; epuInputIndex < this.treeView_EPU0_input.Nodes.Count; epuInputIndex++)
			{
				if (this.treeView_EPU0_input.Nodes[epuInputIndex].Text == oriName)
				{
					this.treeView_EPU0_input.Nodes[epuInputIndex].Text = newName;
					this.treeView_EPU0_input.Nodes[epuInputIndex].Name = newNodeName;
					for (int childIndex = 0; childIndex < this.treeView_EPU0_input.Nodes[epuInputIndex].Nodes.Count; childIndex++)
					{
						string childText = this.treeView_EPU0_input.Nodes[epuInputIndex].Nodes[childIndex].Text;
						// Children in the EPU0 input tree have the old name replaced with the
						// module's ModuleName rather than newName, and this loop does not stop at
						// the first match.
						childText = childText.Replace(oriName, e.OrderNumChangedModules[i].ModuleName);
						this.treeView_EPU0_input.Nodes[epuInputIndex].Nodes[childIndex].Text = childText;
						string childName = this.treeView_EPU0_input.Nodes[epuInputIndex].Nodes[childIndex].Name;
						childName = childName.Replace(oriName, e.OrderNumChangedModules[i].ModuleName);
						this.treeView_EPU0_input.Nodes[epuInputIndex].Nodes[childIndex].Name = childName;
					}
				}
			}
			// The input tree is found by Tag (keyed by sub number) but given a Name keyed by total
			// number. If the lookup yields null or a non-TreeView, the cast gives null and the
			// next access throws.
			Control inputTree = this.getControlFromTag(this.tbPg_logicEditor, "EPU" + oriSubOrderNum + "InputTree");
			(inputTree as TreeView).Tag = "EPU" + newSubOrderNum + "InputTree";
			(inputTree as TreeView).Name = "treeView_EPU" + newTotalOrderNum + "_input";
			for (int nodeIndex = 0; nodeIndex < (inputTree as TreeView).Nodes.Count; nodeIndex++)
			{
				// Links from the MPU have "EPU[old]" replaced with "EPU[new]". The module's own
				// node, matched by oriName, is renamed in the same way as in the diagnostic trees.
				if ((inputTree as TreeView).Nodes[nodeIndex].Text == "From MPU")
				{
					for (int childIndex = 0; childIndex < (inputTree as TreeView).Nodes[nodeIndex].Nodes.Count; childIndex++)
					{
						string childText = (inputTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Text;
						childText = childText.Replace(oriModuleName, newModuleName);
						(inputTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Text = childText;
						string childName = (inputTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Name;
						childName = childName.Replace(oriModuleName, newModuleName);
						(inputTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Name = childName;
					}
				}
				if ((inputTree as TreeView).Nodes[nodeIndex].Text == oriName)
				{
					(inputTree as TreeView).Nodes[nodeIndex].Text = newName;
					(inputTree as TreeView).Nodes[nodeIndex].Name = newNodeName;
					for (int childIndex = 0; childIndex < (inputTree as TreeView).Nodes[nodeIndex].Nodes.Count; childIndex++)
					{
						string childText = (inputTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Text;
						childText = childText.Replace(oriName, e.OrderNumChangedModules[i].ModuleName);
						(inputTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Text = childText;
						string childName = (inputTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Name;
						childName = childName.Replace(oriName, e.OrderNumChangedModules[i].ModuleName);
						(inputTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Name = childName;
					}
				}
			}
			// Only the "To MPU" group of the output tree is rewritten, and the loop stops after
			// it.
			Control outputTree = this.getControlFromTag(this.tbPg_logicEditor, "EPU" + oriSubOrderNum + "OutputTree");
			(outputTree as TreeView).Tag = "EPU" + newSubOrderNum + "OutputTree";
			(outputTree as TreeView).Name = "tv_EPU" + newTotalOrderNum + "_output";
			for (int nodeIndex = 0; nodeIndex < (outputTree as TreeView).Nodes.Count; nodeIndex++)
			{
				if ((outputTree as TreeView).Nodes[nodeIndex].Text == "To MPU")
				{
					for (int childIndex = 0; childIndex < (outputTree as TreeView).Nodes[nodeIndex].Nodes.Count; childIndex++)
					{
						string childText = (outputTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Text;
						childText = childText.Replace(oriModuleName, newModuleName);
						(outputTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Text = childText;
						string childName = (outputTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Name;
						childName = childName.Replace(oriModuleName, newModuleName);
						(outputTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Name = childName;
					}
					break;
				}
			}
			// Unlike the input and output trees, the diagnostic tree is found by Name (keyed by
			// total number), and it then gets a Tag keyed by sub number.
			Control diagTree = this.getControlFromName(this.tbPg_logicEditor, "treeViewdiagepu" + oriTotalOrderNum);
			(diagTree as TreeView).Tag = "EPU" + newSubOrderNum + "DiagTree";
			(diagTree as TreeView).Name = "treeViewdiagepu" + newTotalOrderNum;
			for (int nodeIndex = 0; nodeIndex < (diagTree as TreeView).Nodes.Count; nodeIndex++)
			{
				if ((diagTree as TreeView).Nodes[nodeIndex].Text == oriName)
				{
					(diagTree as TreeView).Nodes[nodeIndex].Text = newName;
					(diagTree as TreeView).Nodes[nodeIndex].Name = newNodeName;
					for (int childIndex = 0; childIndex < (diagTree as TreeView).Nodes[nodeIndex].Nodes.Count; childIndex++)
					{
						string childText = (diagTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Text;
						childText = childText.Replace(oriName, e.OrderNumChangedModules[i].ModuleName);
						(diagTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Text = childText;
						string childName = (diagTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Name;
						childName = childName.Replace(oriName, e.OrderNumChangedModules[i].ModuleName);
						(diagTree as TreeView).Nodes[nodeIndex].Nodes[childIndex].Name = childName;
					}
				}
			}
			// The function-block tree only has its Tag and Name rewritten; its nodes are left as
			// they are.
			Control functionTree = this.getControlFromTag(this.tbPg_logicEditor, "EPU" + oriSubOrderNum + "FBTree");
			(functionTree as TreeView).Tag = "EPU" + newSubOrderNum + "FBTree";
			(functionTree as TreeView).Name = "treeView_EPU" + newTotalOrderNum + "_function";
			// The panel list is found by Name keyed by total number, and both its Text and Name
			// get the new number.
			Control panelList = this.getControlFromName(this.tbPg_logicEditor, "xPanderPanelList_EPU" + oriTotalOrderNum);
			(panelList as UIControls.XPanderPanelList).Text = "xPanderPanelList_EPU" + newTotalOrderNum;
			(panelList as UIControls.XPanderPanelList).Name = "xPanderPanelList_EPU" + newTotalOrderNum;
			// The right panel's Name must stay "panelRight_EPU" + (SubOrderNum + 1), because
			// DelTYPE_EX_EN searches for exactly that name.
			Control rightPanel = this.getControlFromName(this.tbPg_logicEditor, "panelRight_EPU" + oriSubOrderNum);
			(rightPanel as Panel).Tag = "EPU" + newSubOrderNum;
			(rightPanel as Panel).Name = "panelRight_EPU" + newSubOrderNum;
		}
	}
}
