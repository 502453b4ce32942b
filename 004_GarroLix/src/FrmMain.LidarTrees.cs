/*
 * Keeps the logic-editor tree views and the logic graphics in step when lidar and encoder elements
 * of a hardware module are added, moved, renamed or deleted, and adds the page node, tab and panel
 * for a new expansion unit. Trees hold one top-level node per module, keyed by its displayed name,
 * with element nodes beneath it. The EPU0 trees are always fields, while the EPU1 and EPU2 trees
 * are looked up by tag on the logic-editor tab page. Element labels are built as
 * "<element>.<module>.<pins>" by SrcPins or GetNodeNameByElement. Each tree change is paired with
 * a call on m_dalvaZaMngr, passing 0 for an input tree and 1 for an output tree.
 */
using DORROVAN;
using PrideTro;
using DalvaZa;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using UIControls;
using System.Management; // 關聯視窗工具


namespace GarroLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Builds the pin part of an element label for the element currently selected in
        /// pnlhc_hwc_center. ReNameLidar depends on it, so the selection there must already point
        /// at the element being renamed.
        /// </summary>
        private string SrcPins()
        {
            // Maps the selected element's pin ids to the module's Pin objects; only the first pin
            // is read on the EN branch, while every pin is read on the other.
            List<Pin> pins = pnlhc_hwc_center.SrcModule.GetRelatedPins(pnlhc_hwc_center.SrcElement.ArrPinId);
            string pins_string = "";
            // Modules whose name contains "EN" get a one-based index from the first pin's SubId,
            // e.g. SubId 2 gives "EN3".
            if (pnlhc_hwc_center.SrcModule.ModuleName.Contains("EN")) //判斷是否是Output/EN 
            {
                pins_string = "EN"+(pins[0].SubId + 1).ToString();
            }
            else
            {
                // Otherwise the pin names are joined with no separator, e.g. pins "I0" and "I1"
                // give "I0I1"; an empty list gives an empty string.
                for (int i = 0; i < pins.Count; i++)
                {
                    pins_string += pins[i].Name;
                }
            }


            return pins_string;
        }

        /// <summary>
        /// Adds a lidar element to the EPU0 output tree and, when they exist, to the EPU1 and EPU2
        /// output trees, creating the module node in each tree if needed. The same node-building
        /// steps are repeated once per tree.
        /// </summary>
        private void AddLidar(HardChangeEventArgs e)
        {
            // The encoder (SSI) part of the element is added first, before any output-tree entries
            // are made.
            AddEncoderElement(e); //加SSI

            TreeNode node = new TreeNode();
            string nodeName = e.tarMoule.ModuleName;
            // The node key drops the brackets while the visible text keeps them, e.g. module
            // "M[2]" gets Name "M2" and Text "M[2]".
            nodeName = nodeName.Replace("[", "");
            nodeName = nodeName.Replace("]", "");
            node.Name = nodeName;
            node.Text = e.tarMoule.ModuleName;
            // The module type string serves as the tag and as the image key for both normal and
            // selected states, so the tree's image list is looked up by type.
            node.Tag = e.tarMoule.ModuleType.ToString();
            node.ImageKey = node.Tag.ToString();
            node.SelectedImageKey = node.Tag.ToString();

            // Existence is decided by comparing node Text with the module name; the scan does not
            // stop at the first match.
            bool isExist = false;
            for (int i = 0; i < this.tv_EPU0_output.Nodes.Count; i++)
            {
                if (this.tv_EPU0_output.Nodes[i].Text == e.tarMoule.ModuleName)
                {
                    isExist = true;
                }
            }

            if (isExist)
            {
                // When the module node exists, an element node is added under every top-level node
                // whose text matches, not only the first.
                for (int i = 0; i < this.tv_EPU0_output.Nodes.Count; i++)
                {
                    if (this.tv_EPU0_output.Nodes[i].Text == e.tarMoule.ModuleName)
                    {
                        // AddElement is called again for each tree, so every tree receives its own
                        // TreeNode; a WinForms TreeNode can belong to only one tree at a time.
                        this.tv_EPU0_output.Nodes[i].Nodes.Add(this.AddElement(e, 1));
                    }
                }
            }
            else
            {
                // The new module node is appended at the end, so the last index is the node just
                // added and receives the element child.
                this.tv_EPU0_output.Nodes.Add(node);
                int count1 = this.tv_EPU0_output.Nodes.Count;
                this.tv_EPU0_output.Nodes[count1 - 1].Nodes.Add(this.AddElement(e, 1));
            }


            //Q512 Start Add
            TreeNode nodee1 = new TreeNode();
            // A separate module node is built for the EPU1 tree for the same reason, since the one
            // above is now owned by the EPU0 tree.
            string nodeName1 = e.tarMoule.ModuleName;
            nodeName1 = nodeName1.Replace("[", "");
            nodeName1 = nodeName1.Replace("]", "");
            nodee1.Name = nodeName1;
            nodee1.Text = e.tarMoule.ModuleName;
            nodee1.Tag = e.tarMoule.ModuleType.ToString();
            nodee1.ImageKey = nodee1.Tag.ToString();
            nodee1.SelectedImageKey = nodee1.Tag.ToString();

            bool isExist1 = false;
            // The EPU1 output tree is found by tag under tbPg_logicEditor; when no control carries
            // that tag the whole EPU1 step is skipped.
            Control control = this.getControlFromTag(this.tbPg_logicEditor, "EPU1OutputTree");
            if ((object)control != null)
            {
                for (int i = 0; i < ((TreeView)control).Nodes.Count; i++)
                {
                    if (((TreeView)control).Nodes[i].Text == e.tarMoule.ModuleName)
                    {
                        isExist1 = true;
                    }
                }

                if (isExist1)
                {
                    for (int i = 0; i < ((TreeView)control).Nodes.Count; i++)
                    {
                        if (((TreeView)control).Nodes[i].Text == e.tarMoule.ModuleName)
                        {
                            ((TreeView)control).Nodes[i].Nodes.Add(this.AddElement(e, 1));
                        }
                    }
                }
                else
                {
                    ((TreeView)control).Nodes.Add(nodee1);
                    int count1 = ((TreeView)control).Nodes.Count;
                    ((TreeView)control).Nodes[count1 - 1].Nodes.Add(this.AddElement(e, 1));
                }
            }
            //Q512 End Add

            //Q612 Start Add
            TreeNode nodee2 = new TreeNode();
            // Third copy of the module node, this one for the EPU2 output tree.
            string nodeName2 = e.tarMoule.ModuleName;
            nodeName2 = nodeName2.Replace("[", "");
            nodeName2 = nodeName2.Replace("]", "");
            nodee2.Name = nodeName2;
            nodee2.Text = e.tarMoule.ModuleName;
            nodee2.Tag = e.tarMoule.ModuleType.ToString();
            nodee2.ImageKey = nodee2.Tag.ToString();
            nodee2.SelectedImageKey = nodee2.Tag.ToString();

            bool isExist2 = false;
            // As with EPU1, a null lookup result skips the EPU2 step.
            Control control1 = this.getControlFromTag(this.tbPg_logicEditor, "EPU2OutputTree");
            if ((object)control1 != null)
            {
                for (int i = 0; i < ((TreeView)control1).Nodes.Count; i++)
                {
                    if (((TreeView)control1).Nodes[i].Text == e.tarMoule.ModuleName)
                    {
                        isExist2 = true;
                    }
                }

                if (isExist2)
                {
                    for (int i = 0; i < ((TreeView)control1).Nodes.Count; i++)
                    {
                        if (((TreeView)control1).Nodes[i].Text == e.tarMoule.ModuleName)
                        {
                            ((TreeView)control1).Nodes[i].Nodes.Add(this.AddElement(e, 1));
                        }
                    }
                }
                else
                {
                    ((TreeView)control1).Nodes.Add(nodee2);
                    int count1 = ((TreeView)control1).Nodes.Count;
                    ((TreeView)control1).Nodes[count1 - 1].Nodes.Add(this.AddElement(e, 1));
                }
            }
            //Q612 End Add
        }

        /// <summary>
        /// Renames a moved lidar element in the EPU0 input and output trees and in the EPU1 and
        /// EPU2 output trees, then tells the logic graphics of each matching unit about the new
        /// name.
        /// </summary>
        private void MovLidar(HardChangeEventArgs e, string[] movInfoArr)
        {
            // Only modules whose type string is "TYPE_MC12" are handled; other types return
            // without changing anything.
            if (e.tarMoule.ModuleType.ToString() != "TYPE_MC12")
            {
                return;
            }

            // The array must have exactly five entries; index 3 is the label to find, 4 the new
            // visible label, 2 the new node key, and 0 the name passed on to the graphics.
            if (movInfoArr == null || movInfoArr.Length != 5)
            {
                return;
            }

            // The break below leaves only the element loop, so every module node with a matching
            // text is still searched.
            for (int i = 0; i < treeView_EPU0_input.Nodes.Count; i++)
            {
                if (treeView_EPU0_input.Nodes[i].Text == e.tarMoule.ModuleName)//如果Module Name是相同的
                {
                    for (int j = 0; j < treeView_EPU0_input.Nodes[i].Nodes.Count; j++)
                    {
                        if (treeView_EPU0_input.Nodes[i].Nodes[j].Text == movInfoArr[3])//如果元件的名稱相同的話就進去
                        {
                            //movInfoArr[3]是要修正的名稱
                            treeView_EPU0_input.Nodes[i].Nodes[j].Name = movInfoArr[2];
                            // Both the node key and the visible text change, and the graphics are
                            // told with unit FSTEPU and flag 0 for this input tree.
                            treeView_EPU0_input.Nodes[i].Nodes[j].Text = movInfoArr[4];
                            this.m_dalvaZaMngr.ChangeNameOfInOutFromLgcGraphic(LogicUnitType.FSTEPU, 0, movInfoArr[0], movInfoArr[2]);
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < tv_EPU0_output.Nodes.Count; i++)
            {
                if (tv_EPU0_output.Nodes[i].Text == e.tarMoule.ModuleName)
                {
                    for (int j = 0; j < tv_EPU0_output.Nodes[i].Nodes.Count; j++)
                    {
                        if (tv_EPU0_output.Nodes[i].Nodes[j].Text == movInfoArr[3])
                        {
                            tv_EPU0_output.Nodes[i].Nodes[j].Name = movInfoArr[2];
                            tv_EPU0_output.Nodes[i].Nodes[j].Text = movInfoArr[4];
                            // The EPU0 output tree uses the same unit FSTEPU but flag 1.
                            this.m_dalvaZaMngr.ChangeNameOfInOutFromLgcGraphic(LogicUnitType.FSTEPU, 1, movInfoArr[0], movInfoArr[2]);
                            break;
                        }
                    }
                }
            }


            Control control = this.getControlFromTag(this.tbPg_logicEditor, "EPU1OutputTree"); //LogicEditTapPage控制项集合由control传回来 

            if ((object)control != null)
            {
                for (int i = 0; i < ((TreeView)control).Nodes.Count; i++)
                {
                    if (((TreeView)control).Nodes[i].Text == e.tarMoule.ModuleName)
                    {
                        for (int j = 0; j < ((TreeView)control).Nodes[i].Nodes.Count; j++)
                        {
                            if (((TreeView)control).Nodes[i].Nodes[j].Text == movInfoArr[3])
                            {
                                ((TreeView)control).Nodes[i].Nodes[j].Name = movInfoArr[2];
                                ((TreeView)control).Nodes[i].Nodes[j].Text = movInfoArr[4];
                                // Entries in the EPU1 output tree map to unit SNDEPU with flag 1.
                                this.m_dalvaZaMngr.ChangeNameOfInOutFromLgcGraphic(LogicUnitType.SNDEPU, 1, movInfoArr[0], movInfoArr[2]);
                                break;
                            }
                        }
                    }
                }
            }

            Control control1 = this.getControlFromTag(this.tbPg_logicEditor, "EPU2OutputTree");
            if ((object)control1 != null)
            {
                for (int i = 0; i < ((TreeView)control1).Nodes.Count; i++)
                {
                    if (((TreeView)control1).Nodes[i].Text == e.tarMoule.ModuleName)
                    {
                        for (int j = 0; j < ((TreeView)control1).Nodes[i].Nodes.Count; j++)
                        {
                            if (((TreeView)control1).Nodes[i].Nodes[j].Text == movInfoArr[3])
                            {
                                ((TreeView)control1).Nodes[i].Nodes[j].Name = movInfoArr[2];
                                ((TreeView)control1).Nodes[i].Nodes[j].Text = movInfoArr[4];
                                // Entries in the EPU2 output tree map to unit THRDEPU with flag 1.
                                this.m_dalvaZaMngr.ChangeNameOfInOutFromLgcGraphic(LogicUnitType.THRDEPU, 1, movInfoArr[0], movInfoArr[2]);
                                break;
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Changes the custom part of a lidar element's label in the same four trees as MovLidar,
        /// for the module and element currently selected in pnlhc_hwc_center. Only the first entry
        /// of each array is read.
        /// </summary>
        private void ReNameLidar(string[] oldcustom, string[] newcustom)
        {
            string oldLidarCustom = string.Empty;
            string newLidarCustom = string.Empty;
            string nodePinName = string.Empty;
            //解析Pin Name
            string pinTemp = SrcPins();
            // Labels join custom name, module name and pin part, e.g. custom "Front", module "M1"
            // and pins "I0I1" give "Front.M1.I0I1".
            oldLidarCustom = oldcustom[0] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinTemp;
            newLidarCustom = newcustom[0] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinTemp;
            // A third label built from the selected element's own name is passed along so the
            // graphics can identify the pin independent of its custom name.
            nodePinName = pnlhc_hwc_center.SrcElement.Name + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinTemp;

            for (int i = 0; i < treeView_EPU0_input.Nodes.Count; i++)
            {
                if (treeView_EPU0_input.Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)//如果Module Name是相同的
                {
                    for (int j = 0; j < treeView_EPU0_input.Nodes[i].Nodes.Count; j++)
                    {
                        // Only an element whose text equals the old label is touched, and only its
                        // Text changes; its Name key stays as it was.
                        if (treeView_EPU0_input.Nodes[i].Nodes[j].Text == oldLidarCustom)//如果元件的名稱相同的話就進去
                        {
                            treeView_EPU0_input.Nodes[i].Nodes[j].Text = newLidarCustom;
                            // For the EPU0 input tree the graphics are updated with unit FSTEPU
                            // and flag 0.
                            this.m_dalvaZaMngr.RenameNameOfInOutFromLgcGraphic(LogicUnitType.FSTEPU, 0, pnlhc_hwc_center.SrcElement.Name, oldLidarCustom, newLidarCustom, nodePinName);
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < tv_EPU0_output.Nodes.Count; i++)
            {
                if (tv_EPU0_output.Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                {
                    for (int j = 0; j < tv_EPU0_output.Nodes[i].Nodes.Count; j++)
                    {
                        if (tv_EPU0_output.Nodes[i].Nodes[j].Text == oldLidarCustom)
                        {
                            tv_EPU0_output.Nodes[i].Nodes[j].Text = newLidarCustom;
                            // The EPU0 output tree keeps unit FSTEPU but passes flag 1.
                            this.m_dalvaZaMngr.RenameNameOfInOutFromLgcGraphic(LogicUnitType.FSTEPU, 1, pnlhc_hwc_center.SrcElement.Name, oldLidarCustom, newLidarCustom, nodePinName);
                            break;
                        }
                    }
                }
            }


            Control control = this.getControlFromTag(this.tbPg_logicEditor, "EPU1OutputTree"); //LogicEditTapPage控制项集合由control传回来 

            if ((object)control != null)
            {
                for (int i = 0; i < ((TreeView)control).Nodes.Count; i++)
                {
                    if (((TreeView)control).Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                    {
                        for (int j = 0; j < ((TreeView)control).Nodes[i].Nodes.Count; j++)
                        {
                            if (((TreeView)control).Nodes[i].Nodes[j].Text == oldLidarCustom)
                            {
                                ((TreeView)control).Nodes[i].Nodes[j].Text = newLidarCustom;
                                // The EPU1 output tree maps to unit SNDEPU with flag 1, mirroring
                                // MovLidar.
                                this.m_dalvaZaMngr.RenameNameOfInOutFromLgcGraphic(LogicUnitType.SNDEPU, 1, pnlhc_hwc_center.SrcElement.Name, oldLidarCustom, newLidarCustom, nodePinName);
                                break;
                            }
                        }
                    }
                }
            }

            Control control1 = this.getControlFromTag(this.tbPg_logicEditor, "EPU2OutputTree");
            if ((object)control1 != null)
            {
                for (int i = 0; i < ((TreeView)control1).Nodes.Count; i++)
                {
                    if (((TreeView)control1).Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                    {
                        for (int j = 0; j < ((TreeView)control1).Nodes[i].Nodes.Count; j++)
                        {
                            if (((TreeView)control1).Nodes[i].Nodes[j].Text == oldLidarCustom)
                            {
                                ((TreeView)control1).Nodes[i].Nodes[j].Text = newLidarCustom;
                                // The EPU2 output tree maps to unit THRDEPU with flag 1.
                                this.m_dalvaZaMngr.RenameNameOfInOutFromLgcGraphic(LogicUnitType.THRDEPU, 1, pnlhc_hwc_center.SrcElement.Name, oldLidarCustom, newLidarCustom, nodePinName);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns two labels for the element in the event: index 0 is built from the element's
        /// default name and index 1 from ReName[0]. Deleting methods find the tree node by index 1
        /// and disable the logic symbol by index 0.
        /// </summary>
        private string[] GetNodeNameByElement(HardChangeEventArgs e)
        {
            string[] nodeName = new string[2];
            string elemName = "";
         
            // With an empty element name the first label starts with a dot, e.g. ".M1".
            if (e.element.Name != string.Empty)
            {
                // For either SSI encoder resource name the scan cycle drops by one ms and its
                // label is refreshed; this happens on every call, not only the first for an
                // element.
                if (e.element.Name == Properties.Resources.securityEncoderSsi || e.element.Name == Properties.Resources.unsecuredEncoderSsi)
                {
                    m_sysScanCycle--;
                    this.lb_sysscancy1.Text = m_sysScanCycle.ToString() + "ms";
                }

                // Names containing the lowercase encoder resource or "KLM", or equal to the
                // four-wire resource, are kept whole; any other name is cut at the first space,
                // e.g. "X1 A" becomes "X1".
                if (e.element.Name.Contains(Properties.Resources.encLowercase) || e.element.Name.Contains("KLM") || e.element.Name == Properties.Resources.fourwire)
                {
                    elemName = e.element.Name;
                }
                else
                {
                    //將編碼器Sub元件末端的ABCD等去除
                    elemName = e.element.Name.Split(' ').First();
                }
            }
            
            
            // Example: element name "X1 A", ReName[0] "Door" and module "M1" give "X1.M1" and
            // "Door.M1" before any pin part.
            nodeName[0] = elemName + "." + e.srcModule.ModuleName;
            nodeName[1] = e.element.ReName[0] + "." + e.srcModule.ModuleName;

            string pins_string = "";
            // On "EN" modules the pin part comes from the first sub-pin id, one-based, e.g. id 0
            // gives "EN1"; otherwise the event's pin names are joined.
            if (e.srcModule.ModuleName.Contains("EN")) //判斷是否是Output/EN 
            {
                pins_string = "EN" + (e.element.ArrSubPinId[0] + 1).ToString();
            }
            else
            {
                for (int i = 0; i < e.srcModulePins.Count; i++)
                {
                    pins_string += e.srcModulePins[i].Name;
                }
            }
            // The pin part is appended to both labels only when the element has pins allocated,
            // e.g. "Door.M1.I0I1"; otherwise the labels stop at the module name.
            if (e.element.PinCountAlloc > 0)
            {
                nodeName[0] += "." + pins_string;
                nodeName[1] += "." + pins_string;
            }
            return nodeName;
        }

        /// <summary>
        /// Removes an element from the MPU input tree and disables its logic symbol as an input
        /// (flag 0) for the module's SubOrderNum.
        /// </summary>
        private void DelInputElement(HardChangeEventArgs e)
        {
            string[] nodeNames = GetNodeNameByElement(e);
            string nodeName = nodeNames[0];
            string nodeName2 = nodeNames[1];

            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
            {
                if (treeView_MPU_input.Nodes[i].Text == e.srcModule.ModuleName)
                {
                    for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                    {
                        // The node is matched by the renamed label, while the symbol is disabled
                        // by the default-name label.
                        if (treeView_MPU_input.Nodes[i].Nodes[j].Text == nodeName2)
                        {
                            treeView_MPU_input.Nodes[i].Nodes[j].Remove();
                            this.m_dalvaZaMngr.DisableLogicSymbol(nodeName, 0, e.srcModule.SubOrderNum);
                            break;
                        }
                    }

                    // A module node left with no children is removed as well.
                    if (treeView_MPU_input.Nodes[i].Nodes.Count == 0)
                    {
                        treeView_MPU_input.Nodes[i].Remove();
                    }
                    // Stopping after the first matching module node also keeps the loop index from
                    // running past a node that was just removed.
                    break;
                }
            }
        }

        /// <summary>
        /// TreeView放相對應的Element
        /// 根據要刪除的元件(e.element.Name)在TreeView放相對應的element去比較一樣的話刪除
        /// </summary>
        /// <param name="e"></param>
        private void DelOutputElement(HardChangeEventArgs e)
        {
            // The same removal as DelInputElement, applied to the MPU output tree with output flag
            // 1.
            string[] nodeNames = GetNodeNameByElement(e);
            string nodeName = nodeNames[0];
            string nodeName2 = nodeNames[1];

            for (int i = 0; i < tv_MPU_output.Nodes.Count; i++)
            {
                if (tv_MPU_output.Nodes[i].Text == e.srcModule.ModuleName)
                {
                    for (int j = 0; j < tv_MPU_output.Nodes[i].Nodes.Count; j++)
                    {
                        if (tv_MPU_output.Nodes[i].Nodes[j].Text == nodeName2)
                        {
                            tv_MPU_output.Nodes[i].Nodes[j].Remove();
                            this.m_dalvaZaMngr.DisableLogicSymbol(nodeName, 1, e.srcModule.SubOrderNum);
                            break;
                        }
                    }
                    if (tv_MPU_output.Nodes[i].Nodes.Count == 0)
                    {
                        tv_MPU_output.Nodes[i].Remove();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Removes an encoder element from input trees and disables its logic symbol as an input
        /// (flag 0). A "TYPE_MC12" module is cleaned from the EPU0 input tree only; any other
        /// module is cleaned from its own EPU input tree and then from the EPU0 input tree.
        /// </summary>
        private void DelEncoderElement(HardChangeEventArgs e)
        {
            string[] nodeNames = GetNodeNameByElement(e);
            string nodeName = nodeNames[0];
            string nodeName2 = nodeNames[1];

            //如果模块是TYPE_MC12
            if (e.srcModule.ModuleType.ToString() == "TYPE_MC12")
            {
                // Only the first module node with a matching text is handled, and the method
                // returns right after it.
                for (int i = 0; i < treeView_EPU0_input.Nodes.Count; i++)
                {
                    if (treeView_EPU0_input.Nodes[i].Text == e.srcModule.ModuleName)
                    {
                        for (int j = 0; j < treeView_EPU0_input.Nodes[i].Nodes.Count; j++)
                        {
                            if (treeView_EPU0_input.Nodes[i].Nodes[j].Text == nodeName2)
                            {
                                treeView_EPU0_input.Nodes[i].Nodes[j].Remove();
                                this.m_dalvaZaMngr.DisableLogicSymbol(nodeName, 0, e.srcModule.SubOrderNum);
                                break;
                            }
                        }

                        if (treeView_EPU0_input.Nodes[i].Nodes.Count == 0)
                        {
                            treeView_EPU0_input.Nodes[i].Remove();
                        }
                        return;
                    }
                }
            }
            else
            {

                // The input tree is picked from SubOrderNum, one-based, e.g. SubOrderNum 1 gives
                // tag "EPU2InputTree".
                Control control = this.getControlFromTag(this.tbPg_logicEditor, "EPU" + (e.srcModule.SubOrderNum + 1).ToString() + "InputTree");

                for (int i = 0; i < ((TreeView)control).Nodes.Count; i++)
                {
                    if (((TreeView)control).Nodes[i].Text == e.srcModule.ModuleName)
                    {
                        for (int j = 0; j < ((TreeView)control).Nodes[i].Nodes.Count; j++)
                        {
                            if (((TreeView)control).Nodes[i].Nodes[j].Text == nodeName2)
                            {
                                ((TreeView)control).Nodes[i].Nodes[j].Remove();
                                this.m_dalvaZaMngr.DisableLogicSymbol(nodeName, 0, e.srcModule.SubOrderNum);

                                break;
                            }
                        }

                        if (((TreeView)control).Nodes[i].Nodes.Count == 0)
                        {
                            ((TreeView)control).Nodes[i].Remove();
                        }
                        break;
                    }
                }

                // The element is also removed from the EPU0 input tree, disabling the symbol a
                // second time with the same arguments.
                for (int i = 0; i < treeView_EPU0_input.Nodes.Count; i++)
                {
                    if (treeView_EPU0_input.Nodes[i].Text == e.srcModule.ModuleName)
                    {
                        for (int j = 0; j < treeView_EPU0_input.Nodes[i].Nodes.Count; j++)
                        {
                            if (treeView_EPU0_input.Nodes[i].Nodes[j].Text == nodeName2)
                            {
                                treeView_EPU0_input.Nodes[i].Nodes[j].Remove();
                                this.m_dalvaZaMngr.DisableLogicSymbol(nodeName, 0, e.srcModule.SubOrderNum);
                                break;
                            }
                        }

                        if (treeView_EPU0_input.Nodes[i].Nodes.Count == 0)
                        {
                            treeView_EPU0_input.Nodes[i].Remove();
                        }
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// Removes a lidar element from the encoder input trees and from the EPU0, EPU1 and EPU2
        /// output trees, undoing what AddLidar adds.
        /// </summary>
        private void DelLidar(HardChangeEventArgs e)
        {
            // Input-side removal comes first, through DelEncoderElement.
            DelEncoderElement(e);
            // Both labels are computed here once more for the output-tree matching below.
            string[] nodeNames = GetNodeNameByElement(e);
            string nodeName = nodeNames[0];
            string nodeName2 = nodeNames[1];

            for (int i = 0; i < tv_EPU0_output.Nodes.Count; i++)
            {
                if (tv_EPU0_output.Nodes[i].Text == e.srcModule.ModuleName)
                {
                    for (int j = 0; j < tv_EPU0_output.Nodes[i].Nodes.Count; j++)
                    {
                        if (tv_EPU0_output.Nodes[i].Nodes[j].Text == nodeName2)
                        {
                            tv_EPU0_output.Nodes[i].Nodes[j].Remove();
                            // The EPU0 output tree disables the symbol through the manager with
                            // output flag 1 and the module's SubOrderNum.
                            this.m_dalvaZaMngr.DisableLogicSymbol(nodeName, 1, e.srcModule.SubOrderNum);
                            break;
                        }
                    }
                    if (tv_EPU0_output.Nodes[i].Nodes.Count == 0)
                    {
                        tv_EPU0_output.Nodes[i].Remove();
                    }
                    break;
                }
            }

            // When the tagged EPU1 output tree does not exist, this step is skipped.
            Control control = this.getControlFromTag(this.tbPg_logicEditor, "EPU1OutputTree");
            if ((object)control != null)
            {
                for (int i = 0; i < ((TreeView)control).Nodes.Count; i++)
                {
                    if (((TreeView)control).Nodes[i].Text == e.srcModule.ModuleName)
                    {
                        for (int j = 0; j < ((TreeView)control).Nodes[i].Nodes.Count; j++)
                        {
                            if (((TreeView)control).Nodes[i].Nodes[j].Text == nodeName2)
                            {
                                ((TreeView)control).Nodes[i].Nodes[j].Remove();
                                // For EPU1, every graphic in LogicUnitArray[2] disables the symbol
                                // directly, instead of going through the manager with SubOrderNum.
                                // EPU2 below does the same with LogicUnitArray[3]. The cast throws
                                // if a GraphicView is not a DalvaZa.DalvaZa.
                                foreach (DORROVANGraphic dorrovanGraphic in m_dalvaZaMngr.LogicUnitArray[2])
                                {
                                    DalvaZa.DalvaZa graphicView = (DalvaZa.DalvaZa)dorrovanGraphic.GraphicView;
                                    graphicView.DisableLogicSymbol(nodeName, 1);
                                }
                                break;
                            }
                        }
                        if (((TreeView)control).Nodes[i].Nodes.Count == 0)
                        {
                            ((TreeView)control).Nodes[i].Remove();
                        }
                        break;
                    }
                }
            }

            // The EPU2 output tree is handled the same way and is also skipped when it is absent.
            Control control1 = this.getControlFromTag(this.tbPg_logicEditor, "EPU2OutputTree");
            if ((object)control1 != null)
            {
                for (int i = 0; i < ((TreeView)control1).Nodes.Count; i++)
                {
                    if (((TreeView)control1).Nodes[i].Text == e.srcModule.ModuleName)
                    {
                        for (int j = 0; j < ((TreeView)control1).Nodes[i].Nodes.Count; j++)
                        {
                            if (((TreeView)control1).Nodes[i].Nodes[j].Text == nodeName2)
                            {
                                ((TreeView)control1).Nodes[i].Nodes[j].Remove();
                                foreach (DORROVANGraphic dorrovanGraphic in m_dalvaZaMngr.LogicUnitArray[3])
                                {
                                    DalvaZa.DalvaZa graphicView = (DalvaZa.DalvaZa)dorrovanGraphic.GraphicView;
                                    graphicView.DisableLogicSymbol(nodeName, 1);
                                }
                                break;
                            }
                        }
                        if (((TreeView)control1).Nodes[i].Nodes.Count == 0)
                        {
                            ((TreeView)control1).Nodes[i].Remove();
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Registers a new expansion unit: adds its page node with a first logic page to
        /// treeView_Page, records its tab and panel names in m_treetabtree, then builds the tab
        /// control and the right-hand panel.
        /// </summary>
        private void AddTYPE_EX_EN1(HardChangeEventArgs e)
        {
            //再加treeView_Page的Element
            TreeNode treeNode = new TreeNode();
            // The unit number is SubOrderNum plus one while the display text uses TotalOrderNum,
            // e.g. SubOrderNum 0 and TotalOrderNum 3 give Name "EPU1" and Text "EPU[3]".
            treeNode.Name = "EPU" + (e.tarMoule.SubOrderNum + 1).ToString();
            treeNode.Text = string.Format("EPU[{0}]", e.tarMoule.TotalOrderNum);
            treeNode.Tag = "EPU" + (e.tarMoule.SubOrderNum + 1).ToString();
            this.treeView_Page.Nodes.Add(treeNode);
            TreeNode treeNode2 = new TreeNode();
            // The first page child is keyed "E<n>page1", e.g. "E1page1", and shares its parent's
            // tag so both resolve to the same unit.
            treeNode2.Name = "E" + (e.tarMoule.SubOrderNum + 1).ToString() + "page1";
            treeNode2.Text = Properties.Resources.logicPage + "1";
            treeNode2.Tag = "EPU" + (e.tarMoule.SubOrderNum + 1).ToString();
            treeNode.Nodes.Add(treeNode2);

            // Insert into TreeView, Table and Panel
            this.m_treetabtree.Add(treeNode.Tag.ToString(), new string[]
            {
                "tabepu" + (e.tarMoule.SubOrderNum + 1).ToString(),
                "panelRight_" + treeNode.Tag.ToString(),
                (e.tarMoule.SubOrderNum + 1).ToString(),
                e.tarMoule.TotalOrderNum.ToString()
            });
            // The m_treetabtree entry, keyed by the tag, lists the tab name (e.g. "tabepu1"), the
            // panel name (e.g. "panelRight_EPU1"), the unit number and TotalOrderNum. It is filled
            // in before this call, which creates the tab control for unit n.
            this.AddControl_EPUUnitTabCtrl(e.tarMoule.SubOrderNum + 1);
            // The right-hand panel receives the unit number, TotalOrderNum and the module type
            // string.
            this.panelRightEpu((e.tarMoule.SubOrderNum + 1).ToString(), e.tarMoule.TotalOrderNum.ToString(), e.tarMoule.ModuleType.ToString());
        }
    }
}
