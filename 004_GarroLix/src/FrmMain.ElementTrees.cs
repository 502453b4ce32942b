/*
 * Keeps the form's hardware tree views in step with elements placed on modules, moved between pins
 * and renamed. Each tree has two levels: a top-level node per module, found by comparing its Text
 * with the module name, and child nodes whose Text has the form customName.moduleName.pins.
 * AddElement builds the child and the Add* methods attach it to the input, output or encoder
 * trees, while MovElement builds the strings the Mov* methods use to retarget a child. The ReName*
 * methods rebuild old and new child texts from pnlhc_hwc_center's SrcElement and SrcModule, rename
 * the matching node and pass both texts to ReNameOfInOutOnLgcGraphic.
 */
using DORROVAN;
using PrideTro;
using DalvaZa;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using StateShowGP;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Security.Policy;
using System.Windows.Forms;
using UIControls;

namespace GarroLix
{
    public partial class FrmMain : Form
    {
        #region 创建硬件树
        //创建硬件树节点

        // 生成子树节点，并根据节点内模块数量来决定是否有下标值。
        private TreeNode AddElement(PrideTro.HardChangeEventArgs e, int nIOType)
        {
            //创建树节点
            TreeNode node = new TreeNode();
            // Builds the child node for one placed element. Text is prefix.module[.pins], and Name
            // is set only when pins are allocated. Tag comes from the element name and nIOType,
            // and it also serves as the icon key. str is the prefix; it stays empty for an element
            // with an empty name, which gives a text such as ".M1".
            string str = "";
            if (e.element.Name != string.Empty)
            {
                // Side effect: each call for an element named securityEncoderSsi or
                // unsecuredEncoderSsi raises m_sysScanCycle by one and shows it in lb_sysscancy1
                // with an "ms" suffix. Every extra AddElement call for such an element therefore
                // changes the displayed value.
                if (e.element.Name == Properties.Resources.securityEncoderSsi || e.element.Name == Properties.Resources.unsecuredEncoderSsi)
                {
                    m_sysScanCycle++;
                    lb_sysscancy1.Text = m_sysScanCycle.ToString() + "ms";
                }

                // Names containing encLowercase or "KLM", and the fourwire name, keep their full
                // text as prefix. Any other name is cut at its first space, so "AB CD" gives "AB".
                // MovElement repeats this rule, and since tree lookups compare whole texts, the
                // two must stay in agreement.
                if (e.element.Name.Contains(Properties.Resources.encLowercase) || e.element.Name.Contains("KLM") || e.element.Name == Properties.Resources.fourwire)
                {
                    str = e.element.Name;
                }
                else
                {
                    str = e.element.Name.Split(' ').First();
                }
            }

            node.Text = str + "." + e.tarMoule.ModuleName;

            string str1 = "";
            // For a module whose name contains "EN", the pin part is "EN" plus the first sub-pin
            // id plus one, so id 0 gives "EN1"; ArrSubPinId must then hold at least one entry.
            // Otherwise the names of all target pins are joined with no separator, so pins I1 and
            // I2 give "I1I2".
            if (e.tarMoule.ModuleName.Contains("EN"))
            {
                str1 = "EN" + (e.element.ArrSubPinId[0] + 1).ToString();
            }
            else
            {
                for (int i = 0; i < e.tarModulePins.Count; i++)
                {
                    str1 += e.tarModulePins[i].Name;
                }
            }

            // Only elements with allocated pins get the pin suffix and a Name; with PinCountAlloc
            // 0 the text stays prefix.module and Name stays empty. Example: prefix "AB", module
            // "M1", pins I1 and I2 give Text and Name "AB.M1.I1I2".
            if (e.element.PinCountAlloc > 0)
            {
                node.Text = node.Text + "." + str1;
                node.Name = node.Text;
            }

            // Radar elements get a Tag ending in " input" when nIOType is 0 and " output" for any
            // other value. The Chinese UI strips all spaces from the name first.
            if (CommonDef.IsDZSRadarElement(e.element.Name))
            {
                if (DAHelper.s_languageType == LangType.CHINESE)
                {
                    if (nIOType == 0)
                    {
                        node.Tag = e.element.Name.Replace(" ", "") + " input";
                    }
                    else
                    {
                        node.Tag = e.element.Name.Replace(" ", "") + " output";
                    }
                }
                else
                {
                    if (nIOType == 0)
                    {
                        node.Tag = e.element.Name + " input";
                    }
                    else
                    {
                        node.Tag = e.element.Name + " output";
                    }
                }

                // ImageKey and SelectedImageKey both take the Tag text, so the icon is picked by
                // that key and stays the same whether or not the node is selected.
                node.ImageKey = node.Tag.ToString();
                node.SelectedImageKey = node.Tag.ToString();
            }
            else
            {
                // For other elements under the Chinese UI, the first test wins. A name whose first
                // space is past index 0 and that lacks encLowercase loses only that first space,
                // so a "KLM" name with such a space lands here too. encLowercase or "KLM" names
                // reaching the second test keep every space, and the remaining names lose all
                // spaces. Other languages use the name unchanged.
                if (DAHelper.s_languageType == LangType.CHINESE)
                {
                    if (e.element.Name.IndexOf(" ") > 0 && !e.element.Name.Contains(Properties.Resources.encLowercase))
                    {
                        node.Tag = e.element.Name.Remove(e.element.Name.IndexOf(" "), 1);
                    }
                    else if (e.element.Name.Contains(Properties.Resources.encLowercase) || e.element.Name.Contains("KLM"))
                    {
                        node.Tag = e.element.Name;
                    }
                    else
                    {
                        node.Tag = e.element.Name.Replace(" ", "");
                    }
                }
                else
                {
                    node.Tag = e.element.Name;
                }

                node.ImageKey = node.Tag.ToString();
                node.SelectedImageKey = node.Tag.ToString();
            }


            return node;
        }

        // 移动位置后生成子树节点，并根据节点内模块数量来决定是否有下标值。
        private string[] MovElement(PrideTro.HardChangeEventArgs e)
        {
            // Returns five strings for a pin move, all built with the target module's name. [0] is
            // prefix.module.srcPins, [1] the target pins alone, [2] prefix.module.tarPins, [3]
            // customName.module.srcPins and [4] customName.module.tarPins, where customName is
            // element.ReName[0]. The Mov* methods find the child whose Text equals [3], then set
            // its Name to [2] and its Text to [4].
            string[] movArr = new string[5];
            // Same prefix rule as AddElement, but without the scan-cycle side effect.
            string str = "";
            if (e.element.Name != string.Empty)
            {
                if (e.element.Name.Contains(Properties.Resources.encLowercase) || e.element.Name.Contains("KLM") || e.element.Name == Properties.Resources.fourwire)
                {
                    str = e.element.Name;
                }
                else
                {
                    str = e.element.Name.Split(' ').First();
                }
            }

            string str1_s = "";
            // Both pin parts test the target module's name for "EN", so the source pins follow the
            // target's format as well. The "EN" form reads SubId of the first pin in each list, so
            // neither list may be empty then.
            if (e.tarMoule.ModuleName.Contains("EN"))
            {
                str1_s = "EN" + (e.srcModulePins[0].SubId + 1).ToString();
            }
            else
            {
                for (int i = 0; i < e.srcModulePins.Count; i++)
                {
                    str1_s += e.srcModulePins[i].Name;
                }
            }

            string str1_t = "";
            if (e.tarMoule.ModuleName.Contains("EN"))
            {
                str1_t = "EN" + (e.tarModulePins[0].SubId + 1).ToString();
            }
            else
            {
                for (int i = 0; i < e.tarModulePins.Count; i++)
                {
                    str1_t += e.tarModulePins[i].Name;
                }
            }

            // exportStr_s and srcValue start with the base prefix, while tarValue_s and tarValue
            // start with ReName[0]. The pin parts are appended below only when pins are allocated.
            string exportStr_s = str + "." + e.tarMoule.ModuleName;
            string viewStr_t = "";

            string srcValue = str + "." + e.tarMoule.ModuleName;
            string tarValue_s = e.element.ReName[0] + "." + e.tarMoule.ModuleName;
            string tarValue = e.element.ReName[0] + "." + e.tarMoule.ModuleName;

            // Without allocated pins, [1] stays empty and [3] equals [4], so a move keeps the
            // node's Text and only sets its Name. Example: prefix "AB", custom name "Door", module
            // "M1", source pin I1 and target pin I3 give "AB.M1.I1", "I3", "AB.M1.I3",
            // "Door.M1.I1" and "Door.M1.I3".
            if (e.element.PinCountAlloc > 0)
            {
                exportStr_s = exportStr_s + "." + str1_s;
                viewStr_t = str1_t;

                srcValue = srcValue + "." + str1_t;
                tarValue_s = tarValue_s + "." + str1_s;
                tarValue = tarValue + "." + str1_t;
            }

            movArr[0] = exportStr_s;
            movArr[1] = viewStr_t;
            movArr[2] = srcValue;
            movArr[3] = tarValue_s;
            movArr[4] = tarValue;

            return movArr;
        }

        private void AddInputElement(PrideTro.HardChangeEventArgs e)
        {
            //创建树节点
            TreeNode node = new TreeNode();
            // Prepares the module-level node in case the module is not yet in the input tree. Name
            // is the module name without square brackets, Text is the module name as is, and the
            // module type string is both the Tag and the icon key.
            string str = e.tarMoule.ModuleName;
            str = str.Replace("[", "");
            str = str.Replace("]", "");
            node.Name = str;
            node.Text = e.tarMoule.ModuleName;
            node.Tag = e.tarMoule.ModuleType.ToString();
            node.ImageKey = node.Tag.ToString();
            node.SelectedImageKey = node.Tag.ToString();

            //nIOType: 0为输入IO; 1为输出IO

            bool train_moduleAdd = false;
            // The first pass only records whether a top-level node with this module's Text exists.
            // The second pass adds a fresh AddElement(e, 0) child under each such node, so each
            // match costs one AddElement call and its side effects.
            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
            {
                if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                {
                    train_moduleAdd = true;
                }
            }

            if (train_moduleAdd)
            {
                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                {
                    if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                    {
                        treeView_MPU_input.Nodes[i].Nodes.Add(AddElement(e, 0));
                    }
                }
            }
            else
            {
                // A new module node goes at the end of the root collection, so index Count - 1
                // addresses it and the element becomes its first child.
                treeView_MPU_input.Nodes.Add(node);

                int itn_count = treeView_MPU_input.Nodes.Count;
                treeView_MPU_input.Nodes[itn_count - 1].Nodes.Add(AddElement(e, 0));
            }
        }

        // 拖拽移动树节点
        private void MovInputElement(PrideTro.HardChangeEventArgs e, string[] movInfoArr)
        {
            // Returns without change unless the array has exactly the five entries MovElement
            // produces.
            if (movInfoArr == null || movInfoArr.Length != 5)
            {
                return;
            }

            // Under each module node whose Text equals the target module's name, only the first
            // child whose Text equals [3] is retargeted. The break ends the child loop, but the
            // outer loop still visits other module nodes with the same text.
            for (int i1 = 0; i1 < treeView_MPU_input.Nodes.Count; i1++)
            {
                if (treeView_MPU_input.Nodes[i1].Text == e.tarMoule.ModuleName)
                {
                    for (int i2 = 0; i2 < treeView_MPU_input.Nodes[i1].Nodes.Count; i2++)
                    {
                        if (treeView_MPU_input.Nodes[i1].Nodes[i2].Text == movInfoArr[3])
                        {
                            // Name gets the base-name form [2] and Text gets the custom-name form
                            // [4]. Every lookup in this file compares Text, not Name.
                            treeView_MPU_input.Nodes[i1].Nodes[i2].Name = movInfoArr[2];
                            treeView_MPU_input.Nodes[i1].Nodes[i2].Text = movInfoArr[4];
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region 硬件树重命名

        // 修改硬件部分旧属性，传入新的部分元素值
        private void ReNamePartialElement(string[] nOldElementCustomName, string[] nNewElementCustomName)
        {
            // Renames the child nodes of multi-channel elements, where pin k is named
            // nOldElementCustomName[k] before and nNewElementCustomName[k] after. Both arrays
            // therefore need at least pinArr.Length entries. Element names not listed in any
            // branch leave the tree unchanged.
            string[] pinArr = pnlhc_hwc_center.SrcElement.GetPinsArray();
            string nodeText_s = string.Empty;
            string nodeText_t = string.Empty;
            string nodeText_ss = string.Empty;

            // The branches share one search: every child of the source module's node is compared
            // with every pin's old text. They differ only in nodeText_ss, the per-channel text
            // passed to ReNameOfInOutOnLgcGraphic.
            if (pnlhc_hwc_center.SrcElement.Name == Properties.Resources.eleModeSelection2 || pnlhc_hwc_center.SrcElement.Name == Properties.Resources.eleModeSelection3 || pnlhc_hwc_center.SrcElement.Name == Properties.Resources.eleModeSelection4)
            {
                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                {
                    if (treeView_MPU_input.Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                    {
                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                        {
                            for (int k = 0; k < pinArr.Length; k++)
                            {
                                // Old and new texts share the module name and pin, so only the
                                // custom-name part differs between them.
                                nodeText_s = nOldElementCustomName[k] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                nodeText_t = nNewElementCustomName[k] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                if (DAHelper.s_languageType == LangType.CHINESE)
                                {
                                    // The channel label is modeUppercase followed by a two-digit
                                    // index. For k = 0 the Chinese UI appends "01" and other
                                    // languages append " 01".
                                    nodeText_ss = Properties.Resources.modeUppercase + "0" + (k + 1).ToString();
                                }
                                else
                                {
                                    nodeText_ss = Properties.Resources.modeUppercase + " 0" + (k + 1).ToString();
                                }

                                nodeText_ss = nodeText_ss + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];


                                // A child is renamed only when it holds the old text and the new
                                // one differs, so an unchanged name touches neither the tree nor
                                // the logic graphic. The break stops checking further pins for
                                // this child after its first match.
                                if (treeView_MPU_input.Nodes[i].Nodes[j].Text == nodeText_s && nodeText_s != nodeText_t)
                                {
                                    treeView_MPU_input.Nodes[i].Nodes[j].Text = nodeText_t;

                                    ReNameOfInOutOnLgcGraphic(pnlhc_hwc_center.SrcElement.Name, pnlhc_hwc_center.SrcElement.FstLabelName, pnlhc_hwc_center.SrcModule.ModuleType,
                                            pnlhc_hwc_center.SrcModule.SubOrderNum, nodeText_s, nodeText_t, nodeText_ss);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else if (pnlhc_hwc_center.SrcElement.Name == Properties.Resources.threeDefense || pnlhc_hwc_center.SrcElement.Name == Properties.Resources.twoDefense || pnlhc_hwc_center.SrcElement.Name == Properties.Resources.singleDefense)
            {
                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                {
                    if (treeView_MPU_input.Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                    {
                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                        {
                            for (int k = 0; k < pinArr.Length; k++)
                            {
                                nodeText_s = nOldElementCustomName[k] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                nodeText_t = nNewElementCustomName[k] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                // Defense elements pass the element name itself, not a per-channel
                                // label. Element X on module M1, pin I1, gives "X.M1.I1".
                                nodeText_ss = pnlhc_hwc_center.SrcElement.Name + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                if (treeView_MPU_input.Nodes[i].Nodes[j].Text == nodeText_s && nodeText_s != nodeText_t)
                                {
                                    treeView_MPU_input.Nodes[i].Nodes[j].Text = nodeText_t;

                                    ReNameOfInOutOnLgcGraphic(pnlhc_hwc_center.SrcElement.Name, pnlhc_hwc_center.SrcElement.FstLabelName, pnlhc_hwc_center.SrcModule.ModuleType,
                                    pnlhc_hwc_center.SrcModule.SubOrderNum, nodeText_s, nodeText_t, nodeText_ss);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else if (pnlhc_hwc_center.SrcElement.Name == Properties.Resources.mutingSensor1 || pnlhc_hwc_center.SrcElement.Name == Properties.Resources.mutingSensor2 || pnlhc_hwc_center.SrcElement.Name == Properties.Resources.mutingSensor3 || pnlhc_hwc_center.SrcElement.Name == Properties.Resources.mutingSensor4)
            {
                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                {
                    if (treeView_MPU_input.Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                    {
                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                        {
                            for (int k = 0; k < pinArr.Length; k++)
                            {
                                nodeText_s = nOldElementCustomName[k] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                nodeText_t = nNewElementCustomName[k] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                string element_type_str = "";
                                // Channels 0 to 3 map to the four muting-sensor IO labels. A pin
                                // index outside that range leaves the label empty, and nodeText_ss
                                // then starts with ".".
                                switch (k)
                                {
                                    case 0:
                                        element_type_str = Properties.Resources.mutingSensor1IO;
                                        break;
                                    case 1:
                                        element_type_str = Properties.Resources.mutingSensor2IO;
                                        break;
                                    case 2:
                                        element_type_str = Properties.Resources.mutingSensor3IO;
                                        break;
                                    case 3:
                                        element_type_str = Properties.Resources.mutingSensor4IO;
                                        break;
                                }
                                nodeText_ss = element_type_str + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                if (treeView_MPU_input.Nodes[i].Nodes[j].Text == nodeText_s && nodeText_s != nodeText_t)
                                {
                                    treeView_MPU_input.Nodes[i].Nodes[j].Text = nodeText_t;
                                    ReNameOfInOutOnLgcGraphic(pnlhc_hwc_center.SrcElement.Name, pnlhc_hwc_center.SrcElement.FstLabelName, pnlhc_hwc_center.SrcModule.ModuleType,
                                    pnlhc_hwc_center.SrcModule.SubOrderNum, nodeText_s, nodeText_t, nodeText_ss);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else if (pnlhc_hwc_center.SrcElement.Name == "SMT" || pnlhc_hwc_center.SrcElement.Name == "KS06")
            {
                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                {
                    if (treeView_MPU_input.Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                    {
                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                        {
                            for (int k = 0; k < pinArr.Length; k++)
                            {
                                nodeText_s = nOldElementCustomName[k] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                nodeText_t = nNewElementCustomName[k] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                // SMT and KS06 label their channels OSSD1, OSSD2 and so on.
                                // Element "SMT", k = 1, module "M1", pin "I2" gives "SMT
                                // OSSD2.M1.I2".
                                nodeText_ss = pnlhc_hwc_center.SrcElement.Name + " OSSD" + (k + 1).ToString() + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                if (treeView_MPU_input.Nodes[i].Nodes[j].Text == nodeText_s && nodeText_s != nodeText_t)
                                {
                                    treeView_MPU_input.Nodes[i].Nodes[j].Text = nodeText_t;
                                    ReNameOfInOutOnLgcGraphic(pnlhc_hwc_center.SrcElement.Name, pnlhc_hwc_center.SrcElement.FstLabelName, pnlhc_hwc_center.SrcModule.ModuleType,
                                    pnlhc_hwc_center.SrcModule.SubOrderNum, nodeText_s, nodeText_t, nodeText_ss);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else if (pnlhc_hwc_center.SrcElement.Name == "IIIA")
            {
                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                {
                    if (treeView_MPU_input.Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                    {
                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                        {
                            for (int k = 0; k < pinArr.Length; k++)
                            {
                                nodeText_s = nOldElementCustomName[k] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                nodeText_t = nNewElementCustomName[k] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                string element_type_str = "";
                                // IIIA has labels only for channels 0 and 1 (left, right); any
                                // other index gets an empty label.
                                switch (k)
                                {
                                    case 0:
                                        element_type_str = Properties.Resources.IIIALeft;
                                        break;
                                    case 1:
                                        element_type_str = Properties.Resources.IIIARight;
                                        break;
                                }
                                nodeText_ss = element_type_str + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                if (treeView_MPU_input.Nodes[i].Nodes[j].Text == nodeText_s && nodeText_s != nodeText_t)
                                {
                                    treeView_MPU_input.Nodes[i].Nodes[j].Text = nodeText_t;
                                    ReNameOfInOutOnLgcGraphic(pnlhc_hwc_center.SrcElement.Name, pnlhc_hwc_center.SrcElement.FstLabelName, pnlhc_hwc_center.SrcModule.ModuleType,
                                    pnlhc_hwc_center.SrcModule.SubOrderNum, nodeText_s, nodeText_t, nodeText_ss);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else if (pnlhc_hwc_center.SrcElement.Name == "IIIC")
            {
                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                {
                    if (treeView_MPU_input.Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                    {
                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                        {
                            for (int k = 0; k < pinArr.Length; k++)
                            {
                                nodeText_s = nOldElementCustomName[k] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                nodeText_t = nNewElementCustomName[k] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                string element_type_str = "";
                                // IIIC maps channels 0 to 3 to the IIICLNO, IIICLNC, IIICRNO and
                                // IIICRNC labels, in that order.
                                switch (k)
                                {
                                    case 0:
                                        element_type_str = Properties.Resources.IIICLNO;
                                        break;
                                    case 1:
                                        element_type_str = Properties.Resources.IIICLNC;
                                        break;
                                    case 2:
                                        element_type_str = Properties.Resources.IIICRNO;
                                        break;
                                    case 3:
                                        element_type_str = Properties.Resources.IIICRNC;
                                        break;
                                }
                                nodeText_ss = element_type_str + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pinArr[k];
                                if (treeView_MPU_input.Nodes[i].Nodes[j].Text == nodeText_s && nodeText_s != nodeText_t)
                                {
                                    treeView_MPU_input.Nodes[i].Nodes[j].Text = nodeText_t;
                                    ReNameOfInOutOnLgcGraphic(pnlhc_hwc_center.SrcElement.Name, pnlhc_hwc_center.SrcElement.FstLabelName, pnlhc_hwc_center.SrcModule.ModuleType,
                                    pnlhc_hwc_center.SrcModule.SubOrderNum, nodeText_s, nodeText_t, nodeText_ss);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void ReNameInputElement(string[] oldcustom, string[] newcustom)
        {
            string nodeText_s = string.Empty;
            string nodeText_t = string.Empty;
            string nodeText_ss = string.Empty;
            // Renames the single child of a one-channel input element. Only index 0 of the old and
            // new custom-name arrays is read, and the pin part is SrcElement.PinInfo, so the
            // stored text must have been built with that same pin string.
            string str1 = pnlhc_hwc_center.SrcElement.PinInfo;
            nodeText_s = oldcustom[0] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + str1;
            nodeText_t = newcustom[0] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + str1;
            // The fourwire element passes its full name as nodeText_ss; every other element passes
            // the part before its first space.
            if (pnlhc_hwc_center.SrcElement.Name == Properties.Resources.fourwire)
            {
                nodeText_ss = pnlhc_hwc_center.SrcElement.Name + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + str1;
            }
            else
            {
                nodeText_ss = pnlhc_hwc_center.SrcElement.Name.Split(' ').First() + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + str1;
            }

            // Renames the first matching child under each node for the source module; if no node
            // matches, the tree stays unchanged. The logic-graphic update after the loop runs
            // whether or not a node was found, and even when old and new texts are equal.
            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
            {
                if (treeView_MPU_input.Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                {
                    for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                    {
                        if (treeView_MPU_input.Nodes[i].Nodes[j].Text == nodeText_s)
                        {
                            treeView_MPU_input.Nodes[i].Nodes[j].Text = nodeText_t;
                            break;
                        }
                    }
                }
            }

            // 修改逻辑部分旧属性
            ReNameOfInOutOnLgcGraphic(pnlhc_hwc_center.SrcElement.Name, pnlhc_hwc_center.SrcElement.FstLabelName, pnlhc_hwc_center.SrcModule.ModuleType,
            pnlhc_hwc_center.SrcModule.SubOrderNum, nodeText_s, nodeText_t, nodeText_ss);
        }

        #endregion

        #region OUTPUT硬件树

        /// <summary>
        /// Mirrors AddInputElement for tv_MPU_output, passing nIOType 1 so that radar elements get
        /// an " output" Tag.
        /// </summary>
        private void AddOutputElement(PrideTro.HardChangeEventArgs e)
        {
            //创建树节点
            TreeNode node = new TreeNode();
            string str = e.tarMoule.ModuleName;
            str = str.Replace("[", "");
            str = str.Replace("]", "");
            node.Name = str;
            node.Text = e.tarMoule.ModuleName;
            node.Tag = e.tarMoule.ModuleType.ToString();
            node.ImageKey = node.Tag.ToString();
            node.SelectedImageKey = node.Tag.ToString();

            //nIOType: 0为输入IO; 1为输出IO

            bool train_moduleAdd = false;
            for (int i = 0; i < tv_MPU_output.Nodes.Count; i++)
            {
                if (tv_MPU_output.Nodes[i].Text == e.tarMoule.ModuleName)
                {
                    train_moduleAdd = true;
                }
            }

            if (train_moduleAdd)
            {
                for (int i = 0; i < tv_MPU_output.Nodes.Count; i++)
                {
                    if (tv_MPU_output.Nodes[i].Text == e.tarMoule.ModuleName)
                    {
                        tv_MPU_output.Nodes[i].Nodes.Add(AddElement(e, 1));
                    }
                }
            }
            else
            {
                tv_MPU_output.Nodes.Add(node);

                int itn_count = tv_MPU_output.Nodes.Count;
                tv_MPU_output.Nodes[itn_count - 1].Nodes.Add(AddElement(e, 1));
            }
        }

        // 拖拽移动树节点
        private void MovOutputElement(PrideTro.HardChangeEventArgs e, string[] movInfoArr)
        {
            // Same retargeting as MovInputElement, applied to the output tree.
            if (movInfoArr == null || movInfoArr.Length != 5)
            {
                return;
            }

            for (int i1 = 0; i1 < tv_MPU_output.Nodes.Count; i1++)
            {
                if (tv_MPU_output.Nodes[i1].Text == e.tarMoule.ModuleName)
                {
                    for (int i2 = 0; i2 < tv_MPU_output.Nodes[i1].Nodes.Count; i2++)
                    {
                        if (tv_MPU_output.Nodes[i1].Nodes[i2].Text == movInfoArr[3])
                        {
                            tv_MPU_output.Nodes[i1].Nodes[i2].Name = movInfoArr[2];
                            tv_MPU_output.Nodes[i1].Nodes[i2].Text = movInfoArr[4];
                            break;
                        }
                    }
                }
            }
        }

        private void ReNameOutputElement(string[] oldcustom, string[] newcustom)
        {
            string nodeText_s = string.Empty;
            string nodeText_t = string.Empty;
            string nodeText_ss = string.Empty;
            // Works like ReNameInputElement but on tv_MPU_output. nodeText_ss always uses the
            // element name up to its first space, with no fourwire case.
            string str1 = pnlhc_hwc_center.SrcElement.PinInfo;
            nodeText_s = oldcustom[0] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + str1;
            nodeText_t = newcustom[0] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + str1;
            nodeText_ss = pnlhc_hwc_center.SrcElement.Name.Split(' ').First() + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + str1;

            for (int i = 0; i < tv_MPU_output.Nodes.Count; i++)
            {
                if (tv_MPU_output.Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                {
                    for (int j = 0; j < tv_MPU_output.Nodes[i].Nodes.Count; j++)
                    {
                        if (tv_MPU_output.Nodes[i].Nodes[j].Text == nodeText_s)
                        {
                            tv_MPU_output.Nodes[i].Nodes[j].Text = nodeText_t;
                            break;
                        }
                    }
                }
            }

            // 修改逻辑部分旧属性
            ReNameOfInOutOnLgcGraphic(pnlhc_hwc_center.SrcElement.Name, pnlhc_hwc_center.SrcElement.FstLabelName, pnlhc_hwc_center.SrcModule.ModuleType,
            pnlhc_hwc_center.SrcModule.SubOrderNum, nodeText_s, nodeText_t, nodeText_ss);
        }
        #endregion

        #region 树
        //为硬件树中在线创建树元素

        private void AddEncoderElement(PrideTro.HardChangeEventArgs e)
        {
            //创建树节点
            TreeNode node = new TreeNode();
            // TYPE_MC12 modules go only to treeView_EPU0_input. Any other module goes to its
            // numbered EPU input tree and is also mirrored into treeView_EPU0_input. The
            // module-level node is prepared here the same way as for the input and output trees.
            string str = e.tarMoule.ModuleName;
            str = str.Replace("[", "");
            str = str.Replace("]", "");
            node.Name = str;
            node.Text = e.tarMoule.ModuleName;
            node.Tag = e.tarMoule.ModuleType.ToString();
            node.ImageKey = node.Tag.ToString();
            node.SelectedImageKey = node.Tag.ToString();

            bool train_moduleAdd = false;
            //nIOType: 0为输入IO; 1为输出IO
            if (e.tarMoule.ModuleType.ToString() == "TYPE_MC12")
            {
                // Same find-or-create pattern as AddInputElement; each matching module node gets
                // its own AddElement call.
                for (int i = 0; i < treeView_EPU0_input.Nodes.Count; i++)
                {
                    if (treeView_EPU0_input.Nodes[i].Text == e.tarMoule.ModuleName)
                    {
                        train_moduleAdd = true;
                    }
                }


                if (train_moduleAdd)
                {
                    for (int i = 0; i < treeView_EPU0_input.Nodes.Count; i++)
                    {
                        if (treeView_EPU0_input.Nodes[i].Text == e.tarMoule.ModuleName)
                        {
                            treeView_EPU0_input.Nodes[i].Nodes.Add(AddElement(e, 0));
                        }
                    }
                }
                else
                {
                    treeView_EPU0_input.Nodes.Add(node);

                    int itn_count = treeView_EPU0_input.Nodes.Count;
                    treeView_EPU0_input.Nodes[itn_count - 1].Nodes.Add(AddElement(e, 0));
                }
            }
            else
            {
                // The numbered tree is looked up by tag "EPU" + (SubOrderNum + 1) + "InputTree",
                // so SubOrderNum 0 looks for "EPU1InputTree". The result is cast with as and used
                // directly, so a TreeView with that tag must exist in tbPg_logicEditor.
                Control control = getControlFromTag(tbPg_logicEditor, "EPU" + (e.tarMoule.SubOrderNum + 1).ToString() + "InputTree");
                // AddElement runs once on this path, so the scan-cycle side effect happens once
                // however many trees receive the node. The other placements use Clone(), because a
                // WinForms TreeNode cannot be added while it already belongs to a tree.
                TreeNode elementNode = AddElement(e, 0);
                for (int i = 0; i < (control as TreeView).Nodes.Count; i++)
                {
                    if ((control as TreeView).Nodes[i].Text == e.tarMoule.ModuleName)
                    {
                        train_moduleAdd = true;
                    }
                }

                if (train_moduleAdd)
                {
                    for (int i = 0; i < (control as TreeView).Nodes.Count; i++)
                    {
                        // For an existing module, a clone goes under each matching node, and
                        // elementNode itself is left out of this tree.
                        if ((control as TreeView).Nodes[i].Text == e.tarMoule.ModuleName)
                        {
                            (control as TreeView).Nodes[i].Nodes.Add((TreeNode)elementNode.Clone());
                        }
                    }
                }
                else
                {
                    (control as TreeView).Nodes.Add(node);

                    int itn_count = (control as TreeView).Nodes.Count;
                    (control as TreeView).Nodes[itn_count - 1].Nodes.Add(elementNode);

                }


                // The flag is reset because the mirror search below runs against a different tree.
                train_moduleAdd = false;

                for (int i = 0; i < treeView_EPU0_input.Nodes.Count; i++)
                {
                    if (treeView_EPU0_input.Nodes[i].Text == e.tarMoule.ModuleName)
                    {
                        train_moduleAdd = true;
                    }
                }

                if (train_moduleAdd)
                {
                    for (int i = 0; i < treeView_EPU0_input.Nodes.Count; i++)
                    {
                        if (treeView_EPU0_input.Nodes[i].Text == e.tarMoule.ModuleName)
                        {
                            treeView_EPU0_input.Nodes[i].Nodes.Add((TreeNode)elementNode.Clone());
                        }
                    }
                }
                else
                {
                    // TreeNode.Clone copies child nodes, so this clone carries the element child
                    // only if node received it in the new-module branch above. That happens only
                    // when the module was also new to the numbered tree.
                    TreeNode treeNode = (TreeNode)node.Clone();
                    treeView_EPU0_input.Nodes.Add(treeNode);
                }
            }
        }

        // 拖拽移动树节点
        private void MovEncoderElement(PrideTro.HardChangeEventArgs e, string[] movInfoArr)
        {
            // Retargets the moved child in the same trees AddEncoderElement used. For TYPE_MC12
            // that is treeView_EPU0_input alone; otherwise it is the numbered EPU tree and then
            // the treeView_EPU0_input copy, so both views keep the same text.
            if (movInfoArr == null || movInfoArr.Length != 5)
            {
                return;
            }

            if (e.tarMoule.ModuleType.ToString() == "TYPE_MC12")
            {
                for (int i1 = 0; i1 < treeView_EPU0_input.Nodes.Count; i1++)
                {
                    if (treeView_EPU0_input.Nodes[i1].Text == e.tarMoule.ModuleName)
                    {
                        for (int i2 = 0; i2 < treeView_EPU0_input.Nodes[i1].Nodes.Count; i2++)
                        {
                            if (treeView_EPU0_input.Nodes[i1].Nodes[i2].Text == movInfoArr[3])
                            {
                                treeView_EPU0_input.Nodes[i1].Nodes[i2].Name = movInfoArr[2];
                                treeView_EPU0_input.Nodes[i1].Nodes[i2].Text = movInfoArr[4];
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Same tag lookup as in AddEncoderElement, so the numbered tree must exist here
                // too.
                Control control = getControlFromTag(tbPg_logicEditor, "EPU" + (e.tarMoule.SubOrderNum + 1).ToString() + "InputTree");
                for (int i1 = 0; i1 < (control as TreeView).Nodes.Count; i1++)
                {
                    if ((control as TreeView).Nodes[i1].Text == e.tarMoule.ModuleName)
                    {
                        for (int i2 = 0; i2 < (control as TreeView).Nodes[i1].Nodes.Count; i2++)
                        {
                            if ((control as TreeView).Nodes[i1].Nodes[i2].Text == movInfoArr[3])
                            {
                                (control as TreeView).Nodes[i1].Nodes[i2].Name = movInfoArr[2];
                                (control as TreeView).Nodes[i1].Nodes[i2].Text = movInfoArr[4];
                                break;
                            }
                        }
                    }
                }

                for (int i1 = 0; i1 < treeView_EPU0_input.Nodes.Count; i1++)
                {
                    if (treeView_EPU0_input.Nodes[i1].Text == e.tarMoule.ModuleName)
                    {
                        for (int i2 = 0; i2 < treeView_EPU0_input.Nodes[i1].Nodes.Count; i2++)
                        {
                            if (treeView_EPU0_input.Nodes[i1].Nodes[i2].Text == movInfoArr[3])
                            {
                                treeView_EPU0_input.Nodes[i1].Nodes[i2].Name = movInfoArr[2];
                                treeView_EPU0_input.Nodes[i1].Nodes[i2].Text = movInfoArr[4];
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void ReNameEncoderElement(string[] oldcustom, string[] newcustom)
        {
            string nodeText_s = string.Empty;
            string nodeText_t = string.Empty;
            string nodeText_ss = string.Empty;
            // The pin part comes from SrcPins(), and nodeText_ss uses the full element name. The
            // input and output rename methods instead cut the name at its first space.
            string str1 = SrcPins();
            nodeText_s = oldcustom[0] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + str1;
            nodeText_t = newcustom[0] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + str1;
            nodeText_ss = pnlhc_hwc_center.SrcElement.Name + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + str1;


            // Trees are chosen by module type exactly as in AddEncoderElement. For modules other
            // than TYPE_MC12, both the numbered tree and the treeView_EPU0_input mirror are
            // renamed.
            if (pnlhc_hwc_center.SrcModule.ModuleType.ToString() == "TYPE_MC12")
            {
                for (int i = 0; i < treeView_EPU0_input.Nodes.Count; i++)
                {
                    if (treeView_EPU0_input.Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                    {
                        for (int nodeindex = 0; nodeindex < treeView_EPU0_input.Nodes[i].Nodes.Count; nodeindex++)
                        {
                            if (treeView_EPU0_input.Nodes[i].Nodes[nodeindex].Text == nodeText_s)
                            {
                                treeView_EPU0_input.Nodes[i].Nodes[nodeindex].Text = nodeText_t;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                Control control = getControlFromTag(tbPg_logicEditor, "EPU" + (pnlhc_hwc_center.SrcModule.SubOrderNum + 1).ToString() + "InputTree");
                for (int i = 0; i < (control as TreeView).Nodes.Count; i++)
                {
                    if ((control as TreeView).Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                    {
                        for (int j = 0; j < (control as TreeView).Nodes[i].Nodes.Count; j++)
                        {
                            if ((control as TreeView).Nodes[i].Nodes[j].Text == nodeText_s)
                            {
                                (control as TreeView).Nodes[i].Nodes[j].Text = nodeText_t;
                                break;
                            }
                        }
                    }
                }

                // The mirror nodes in treeView_EPU0_input were cloned with the same text, so the
                // same old text finds them here.
                for (int i = 0; i < treeView_EPU0_input.Nodes.Count; i++)
                {
                    if (treeView_EPU0_input.Nodes[i].Text == pnlhc_hwc_center.SrcModule.ModuleName)
                    {
                        for (int j = 0; j < treeView_EPU0_input.Nodes[i].Nodes.Count; j++)
                        {
                            if (treeView_EPU0_input.Nodes[i].Nodes[j].Text == nodeText_s)
                            {
                                treeView_EPU0_input.Nodes[i].Nodes[j].Text = nodeText_t;
                                break;
                            }
                        }
                    }
                }
            }

            // 修改逻辑部分旧属性
            ReNameOfInOutOnLgcGraphic(pnlhc_hwc_center.SrcElement.Name, pnlhc_hwc_center.SrcElement.FstLabelName, pnlhc_hwc_center.SrcModule.ModuleType,
            pnlhc_hwc_center.SrcModule.SubOrderNum, nodeText_s, nodeText_t, nodeText_ss);
        }
        #endregion
    }
}
