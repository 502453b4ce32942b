/*
 * Keeps the form's tree views, tab controls, expander lists and panels in step when an EPU
 * module's numbers change, by rewriting the Name, Text and Tag strings that embed those numbers.
 * adddelmoviooprOrderNumChangedModulesen renames one entry of e.OrderNumChangedModules in one
 * pass, finding every control or node by the string built from its old total order number.
 * modto100 and modfrom100 work as a pair on e.srcModule: modto100 moves the lookup keys (the
 * m_treetabtree key, group node names, tab control, tree Tags, expander and panel names) onto
 * strings built from 100, and modfrom100 finds only those 100 strings, so it depends on modto100
 * having run first for the same module. Two numbering schemes run side by side: m_treetabtree
 * keys, tab controls, right panels and tree Tags use SubOrderNum + 1, while node texts, tree Names
 * and expander names use TotalOrderNum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DORROVAN;
using PrideTro;
using UIControls;

namespace GarroLix
{
    public partial class FrmMain : Form
    {
        #region 对增减模块的索引进行改变时，相应的界面显示进行更改
        /// <summary>
        /// Renames every UI element tied to module i of e.OrderNumChangedModules from its old total
        /// order number to its new one. Each control is found by the string built from the old
        /// number, so this must run before anything else gives a control that same string.
        /// </summary>
        private void adddelmoviooprOrderNumChangedModulesen(HardChangeEventArgs e, int i)
        {
            // Despite their names, both strings hold TotalOrderNum values. With OriTotalOrderNum
            // 3, TotalOrderNum 5 and RepleacementName R, the strings below are EPU[3], EPU[5],
            // R[3], R[5] and R5.
            string OriSubOrderNum = e.OrderNumChangedModules[i].OriTotalOrderNum.ToString();
            string SubOrderNum = e.OrderNumChangedModules[i].TotalOrderNum.ToString();

            string EPUName = "EPU[" + OriSubOrderNum + "]";

            string newEPUName = "EPU[" + SubOrderNum + "]";

            string DiagModuleTotalName = e.OrderNumChangedModules[i].RepleacementName + "[" + OriSubOrderNum + "]";
            string newDiagModuleTotalName = e.OrderNumChangedModules[i].RepleacementName + "[" + SubOrderNum + "]";
            // The unbracketed form (R5) becomes the Name of a diagnostic group node, while the
            // bracketed form (R[5]) becomes its Text.
            string newvirtualModuleTotalName = e.OrderNumChangedModules[i].RepleacementName + SubOrderNum;

            // Only top-level page nodes are compared and there is no break, so every node whose
            // text is exactly EPU[3] becomes EPU[5]. Their Name, Tag and child nodes are left
            // unchanged.
            for (int j = 0; j < this.treeView_Page.Nodes.Count; j++)
            {
                if (this.treeView_Page.Nodes[j].Text == EPUName)
                {
                    string text = this.treeView_Page.Nodes[j].Text;
                    text = text.Replace(OriSubOrderNum, SubOrderNum);
                    this.treeView_Page.Nodes[j].Text = text;
                }
            }

            // The MPU input group is matched by Name (From EPU3), not by Text. It is renamed to
            // From EPU5 and its Text is rebuilt with brackets.
            for (int j = 0; j < this.treeView_MPU_input.Nodes.Count; j++)
            {
                if (this.treeView_MPU_input.Nodes[j].Name == "From EPU" + OriSubOrderNum)
                {
                    this.treeView_MPU_input.Nodes[j].Name = "From EPU" + SubOrderNum;
                    this.treeView_MPU_input.Nodes[j].Text = "From EPU[" + SubOrderNum + "]";

                    // Child nodes carry the bracketed EPU name inside longer strings, so a
                    // substring replace updates both Text and Name without touching the rest.
                    for (int k = 0; k < this.treeView_MPU_input.Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = this.treeView_MPU_input.Nodes[j].Nodes[k].Text;
                        text2 = text2.Replace(EPUName, newEPUName);

                        this.treeView_MPU_input.Nodes[j].Nodes[k].Text = text2;

                        string text3 = this.treeView_MPU_input.Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(EPUName, newEPUName);
                        this.treeView_MPU_input.Nodes[j].Nodes[k].Name = text3;
                    }
                    // Only the first matching group is renamed.
                    break;
                }
            }

            // The output group's Name has no space (ToEPU3) while its rebuilt Text does (To
            // EPU[5]), so later lookups by Name must use the spaced-free form.
            for (int j = 0; j < this.tv_MPU_output.Nodes.Count; j++)
            {
                if (this.tv_MPU_output.Nodes[j].Name == "ToEPU" + OriSubOrderNum)
                {
                    this.tv_MPU_output.Nodes[j].Name = "ToEPU" + SubOrderNum;


                    this.tv_MPU_output.Nodes[j].Text = "To EPU[" + SubOrderNum + "]";

                    for (int k = 0; k < this.tv_MPU_output.Nodes[j].Nodes.Count; k++)
                    {
                        string text4 = this.tv_MPU_output.Nodes[j].Nodes[k].Text;
                        text4 = text4.Replace(EPUName, newEPUName);

                        this.tv_MPU_output.Nodes[j].Nodes[k].Text = text4;

                        string text5 = this.tv_MPU_output.Nodes[j].Nodes[k].Name;
                        text5 = text5.Replace(EPUName, newEPUName);
                        this.tv_MPU_output.Nodes[j].Nodes[k].Name = text5;
                    }

                    break;
                }
            }

            // The MPU diagnostic group is matched by its bracketed Text; its Name switches to the
            // unbracketed form and its children keep a bracketed name, with R[3] replaced by R[5].
            for (int l = 0; l < this.treeViewdiagmpu.Nodes.Count; l++)
            {
                if (this.treeViewdiagmpu.Nodes[l].Text == DiagModuleTotalName)
                {
                    this.treeViewdiagmpu.Nodes[l].Name = newvirtualModuleTotalName;
                    this.treeViewdiagmpu.Nodes[l].Text = newDiagModuleTotalName;

                    for (int j = 0; j < this.treeViewdiagmpu.Nodes[l].Nodes.Count; j++)
                    {
                        string text = this.treeViewdiagmpu.Nodes[l].Nodes[j].Text;
                        text = text.Replace(DiagModuleTotalName, newDiagModuleTotalName);

                        this.treeViewdiagmpu.Nodes[l].Nodes[j].Text = text;

                        string text2 = this.treeViewdiagmpu.Nodes[l].Nodes[j].Name;
                        text2 = text2.Replace(DiagModuleTotalName, newDiagModuleTotalName);

                        this.treeViewdiagmpu.Nodes[l].Nodes[j].Name = text2;
                    }
                    break;
                }
            }


            // The EPU0 input tree is handled like the MPU diagnostic tree, except that in child
            // nodes the old bracketed name is replaced by ModuleName instead of the new bracketed
            // name, so a child text containing R[3] gets ModuleName in its place.
            for (int j = 0; j < this.treeView_EPU0_input.Nodes.Count; j++)
            {
                if (this.treeView_EPU0_input.Nodes[j].Text == DiagModuleTotalName)
                {
                    this.treeView_EPU0_input.Nodes[j].Text = newDiagModuleTotalName;
                    this.treeView_EPU0_input.Nodes[j].Name = newvirtualModuleTotalName;

                    for (int k = 0; k < this.treeView_EPU0_input.Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = this.treeView_EPU0_input.Nodes[j].Nodes[k].Text;
                        text2 = text2.Replace(DiagModuleTotalName, e.OrderNumChangedModules[i].ModuleName);

                        this.treeView_EPU0_input.Nodes[j].Nodes[k].Text = text2;

                        string text3 = this.treeView_EPU0_input.Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(DiagModuleTotalName, e.OrderNumChangedModules[i].ModuleName);

                        this.treeView_EPU0_input.Nodes[j].Nodes[k].Name = text3;
                    }
                    break;
                }
            }

            //改变从EPU下方的树结构控件的结点内容
            Control epuInputTree = getControlFromName(tbPg_logicEditor, "treeView_EPU" + OriSubOrderNum + "_input");
            (epuInputTree as TreeView).Name = "treeView_EPU" + SubOrderNum + "_input";
            // The per-EPU input tree is found by its old Name and renamed before its nodes are
            // edited. The loop has no break, so both the From MPU group and any diagnostic group
            // found in this tree are processed.
            for (int j = 0; j < (epuInputTree as TreeView).Nodes.Count; j++)
            {
                if ((epuInputTree as TreeView).Nodes[j].Text == "From MPU")
                {
                    for (int k = 0; k < (epuInputTree as TreeView).Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = (epuInputTree as TreeView).Nodes[j].Nodes[k].Text;
                        text2 = text2.Replace(EPUName, newEPUName);

                        (epuInputTree as TreeView).Nodes[j].Nodes[k].Text = text2;

                        string text3 = (epuInputTree as TreeView).Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(EPUName, newEPUName);

                        (epuInputTree as TreeView).Nodes[j].Nodes[k].Name = text3;
                    }
                }

                // As in the EPU0 input tree, the group is renamed to R[5]/R5 but its children get
                // ModuleName in place of R[3].
                if ((epuInputTree as TreeView).Nodes[j].Text == DiagModuleTotalName)
                {
                    (epuInputTree as TreeView).Nodes[j].Text = newDiagModuleTotalName;
                    (epuInputTree as TreeView).Nodes[j].Name = newvirtualModuleTotalName;

                    for (int k = 0; k < (epuInputTree as TreeView).Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = (epuInputTree as TreeView).Nodes[j].Nodes[k].Text;
                        text2 = text2.Replace(DiagModuleTotalName, e.OrderNumChangedModules[i].ModuleName);

                        (epuInputTree as TreeView).Nodes[j].Nodes[k].Text = text2;

                        string text3 = (epuInputTree as TreeView).Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(DiagModuleTotalName, e.OrderNumChangedModules[i].ModuleName);

                        (epuInputTree as TreeView).Nodes[j].Nodes[k].Name = text3;
                    }
                }
            }


            // Only the To MPU group of the output tree is edited, and the loop stops at the first
            // one; the tree itself is renamed from tv_EPU3_output to tv_EPU5_output.
            Control epuOutputTree = getControlFromName(tbPg_logicEditor, "tv_EPU" + OriSubOrderNum + "_output");
            (epuOutputTree as TreeView).Name = "tv_EPU" + SubOrderNum + "_output";

            for (int j = 0; j < (epuOutputTree as TreeView).Nodes.Count; j++)
            {
                if ((epuOutputTree as TreeView).Nodes[j].Text == "To MPU")
                {
                    for (int k = 0; k < (epuOutputTree as TreeView).Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = (epuOutputTree as TreeView).Nodes[j].Nodes[k].Text;
                        text2 = text2.Replace(EPUName, newEPUName);

                        (epuOutputTree as TreeView).Nodes[j].Nodes[k].Text = text2;

                        string text3 = (epuOutputTree as TreeView).Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(EPUName, newEPUName);

                        (epuOutputTree as TreeView).Nodes[j].Nodes[k].Name = text3;
                    }
                    break;
                }
            }

            // The per-EPU diagnostic tree follows the same rule as the input tree's diagnostic
            // group, and every matching top-level node is processed because there is no break.
            Control epuDiagTree = getControlFromName(tbPg_logicEditor, "treeViewdiagepu" + OriSubOrderNum);
            (epuDiagTree as TreeView).Name = "treeViewdiagepu" + SubOrderNum;

            for (int j = 0; j < (epuDiagTree as TreeView).Nodes.Count; j++)
            {
                if ((epuDiagTree as TreeView).Nodes[j].Text == DiagModuleTotalName)
                {
                    (epuDiagTree as TreeView).Nodes[j].Text = newDiagModuleTotalName;
                    (epuDiagTree as TreeView).Nodes[j].Name = newvirtualModuleTotalName;

                    for (int k = 0; k < (epuDiagTree as TreeView).Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = (epuDiagTree as TreeView).Nodes[j].Nodes[k].Text;
                        text2 = text2.Replace(DiagModuleTotalName, e.OrderNumChangedModules[i].ModuleName);

                        (epuDiagTree as TreeView).Nodes[j].Nodes[k].Text = text2;

                        string text3 = (epuDiagTree as TreeView).Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(DiagModuleTotalName, e.OrderNumChangedModules[i].ModuleName);

                        (epuDiagTree as TreeView).Nodes[j].Nodes[k].Name = text3;
                    }
                }
            }

            // The function tree is only renamed; its nodes hold no module number that is rewritten
            // here.
            Control epuFbTree = getControlFromName(tbPg_logicEditor, "treeView_EPU" + OriSubOrderNum + "_function");
            (epuFbTree as TreeView).Name = "treeView_EPU" + SubOrderNum + "_function";

            // The expander list gets the same string as both Text and Name.
            Control xpander = getControlFromName(tbPg_logicEditor, "xPanderPanelList_EPU" + OriSubOrderNum);
            (xpander as XPanderPanelList).Text = "xPanderPanelList_EPU" + SubOrderNum;
            (xpander as XPanderPanelList).Name = "xPanderPanelList_EPU" + SubOrderNum;
        }
        /// <summary>
        /// Completes a renumbering started by modto100: finds each element modto100 parked under a
        /// 100 string and gives it names built from e.srcModule's new numbers. Elements modto100
        /// left alone are still matched by the module's original numbers.
        /// </summary>
        private void modfrom100(HardChangeEventArgs e)
        {
            // The entry is rebuilt from the new numbers instead of reusing the array modto100
            // moved under EPU100. With SubOrderNum 2 and TotalOrderNum 4 the key is EPU3 and the
            // value holds tabepu3, panelRight_EPU3, 3 and 4.
            m_treetabtree.Remove("EPU100");
            m_treetabtree.Add("EPU" + (e.srcModule.SubOrderNum + 1).ToString(), new string[]
            {
                "tabepu" + (e.srcModule.SubOrderNum + 1).ToString(),
                "panelRight_EPU" + (e.srcModule.SubOrderNum + 1).ToString(),
                (e.srcModule.SubOrderNum + 1).ToString(),
                e.srcModule.TotalOrderNum.ToString()
            });

            // modto100 set only this node's Text to EPU[100], so here its Text, Name and Tag are
            // all rebuilt; with the numbers above they become EPU[4], EPU3 and EPU3.
            for (int j = 0; j < this.treeView_Page.Nodes.Count; j++)
            {
                if (this.treeView_Page.Nodes[j].Text == "EPU[100]")
                {
                    this.treeView_Page.Nodes[j].Text = "EPU[" + e.srcModule.TotalOrderNum.ToString() + "]";
                    this.treeView_Page.Nodes[j].Name = "EPU" + (e.srcModule.SubOrderNum + 1).ToString();
                    this.treeView_Page.Nodes[j].Tag = "EPU" + (e.srcModule.SubOrderNum + 1).ToString();
                    for (int k = 0; k < this.treeView_Page.Nodes[j].Nodes.Count; k++)
                    {
                        string text = this.treeView_Page.Nodes[j].Nodes[k].Name;
                        // Child names still hold the original sub number plus one after an E, so
                        // with OriSubOrderNum 1 and SubOrderNum 2 every E2 in a child Name becomes
                        // E3. Each child's Tag is overwritten with the page's key.
                        text = text.Replace("E" + (e.srcModule.OriSubOrderNum + 1).ToString(), "E" + (e.srcModule.SubOrderNum + 1).ToString());
                        this.treeView_Page.Nodes[j].Nodes[k].Name = text;
                        this.treeView_Page.Nodes[j].Nodes[k].Tag = "EPU" + (e.srcModule.SubOrderNum + 1).ToString();
                    }
                }
            }


            // Only the first tab control named tabepu100 is renamed; the loop runs from the last
            // control to the first and stops at that match.
            for (int j = this.panelCenter.Controls.Count - 1; j >= 0; j--)
            {
                Control control = this.panelCenter.Controls[j];
                if (control is TabControl)
                {
                    if (control.Name == "tabepu100")
                    {
                        control.Name = "tabepu" + (e.srcModule.SubOrderNum + 1).ToString();

                        for (int k = (control as TabControl).TabPages.Count - 1; k >= 0; k--)
                        {
                            string text2 = (control as TabControl).TabPages[k].Name;
                            // modto100 did not touch tab pages or their DalvaZa controls, so they
                            // too are matched by the old sub number.
                            text2 = text2.Replace("E" + (e.srcModule.OriSubOrderNum + 1).ToString(), "E" + (e.srcModule.SubOrderNum + 1).ToString());
                            (control as TabControl).TabPages[k].Name = text2;

                            // Controls of each tab page are scanned from last to first.
                            for (int l = (control as TabControl).TabPages[k].Controls.Count - 1; l >= 0; l--)
                            {
                                Control control2 = (control as TabControl).TabPages[k].Controls[l];
                                // Only DalvaZa controls whose Name contains "dalvaZa" are renamed.
                                if (control2 is DalvaZa.DalvaZa && control2.Name.Contains("dalvaZa"))
                                {

                                    string text3 = (control2 as DalvaZa.DalvaZa).Name;
                                    text3 = text3.Replace("E" + (e.srcModule.OriSubOrderNum + 1).ToString(), "E" + (e.srcModule.SubOrderNum + 1).ToString());
                                    (control2 as DalvaZa.DalvaZa).Name = text3;
                                }
                            }
                        }
                        break;
                    }
                }
            }


            // These strings mirror those built in adddelmoviooprOrderNumChangedModulesen:
            // text6/text7 are the old and new bracketed EPU names, text8/text9 the old and new
            // bracketed diagnostic names, and text10 the new unbracketed one.
            string text4 = e.srcModule.OriTotalOrderNum.ToString();
            string text5 = e.srcModule.TotalOrderNum.ToString();
            string text6 = "EPU[" + text4 + "]";

            string text7 = "EPU[" + text5 + "]";

            string text8 = e.srcModule.RepleacementName + "[" + text4 + "]";

            string text9 = e.srcModule.RepleacementName + "[" + text5 + "]";

            string text10 = e.srcModule.RepleacementName + text5;

            // modto100 renamed only this group's Name to From EPU100, so its children still
            // contain EPU[old total] and are rewritten from text6 to text7, not from EPU[100].
            for (int j = 0; j < this.treeView_MPU_input.Nodes.Count; j++)
            {
                if (this.treeView_MPU_input.Nodes[j].Name == "From EPU100")
                {
                    this.treeView_MPU_input.Nodes[j].Name = "From EPU" + Convert.ToString(e.srcModule.TotalOrderNum);
                    this.treeView_MPU_input.Nodes[j].Text = "From EPU[" + Convert.ToString(e.srcModule.TotalOrderNum) + "]";

                    for (int k = 0; k < this.treeView_MPU_input.Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = this.treeView_MPU_input.Nodes[j].Nodes[k].Text;
                        text2 = text2.Replace(text6, text7);

                        this.treeView_MPU_input.Nodes[j].Nodes[k].Text = text2;

                        string text3 = this.treeView_MPU_input.Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(text6, text7);

                        this.treeView_MPU_input.Nodes[j].Nodes[k].Name = text3;
                    }
                    break;
                }
            }

            // Same handling for the output group, which modto100 renamed only by Name (ToEPU100).
            for (int j = 0; j < this.tv_MPU_output.Nodes.Count; j++)
            {
                if (this.tv_MPU_output.Nodes[j].Name == "ToEPU100")
                {
                    this.tv_MPU_output.Nodes[j].Name = "ToEPU" + Convert.ToString(e.srcModule.TotalOrderNum);

                    this.tv_MPU_output.Nodes[j].Text = "To EPU[" + Convert.ToString(e.srcModule.TotalOrderNum) + "]";

                    for (int k = 0; k < this.tv_MPU_output.Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = this.tv_MPU_output.Nodes[j].Nodes[k].Text;
                        text2 = text2.Replace(text6, text7);

                        this.tv_MPU_output.Nodes[j].Nodes[k].Text = text2;

                        string text3 = this.tv_MPU_output.Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(text6, text7);

                        this.tv_MPU_output.Nodes[j].Nodes[k].Name = text3;
                    }
                    break;
                }
            }

            // modto100 wrote this text with srcModule.RepleacementName, so it is matched with the
            // same name here.
            string text11 = e.srcModule.RepleacementName + "[100]";
            // Only the group Text was set to the 100 form, so children still hold the original
            // bracketed name text8 and are replaced with text9.
            for (int j = 0; j < this.treeViewdiagmpu.Nodes.Count; j++)
            {
                if (this.treeViewdiagmpu.Nodes[j].Text == text11)
                {
                    this.treeViewdiagmpu.Nodes[j].Name = text10;
                    this.treeViewdiagmpu.Nodes[j].Text = text9;

                    for (int k = 0; k < this.treeViewdiagmpu.Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = this.treeViewdiagmpu.Nodes[j].Nodes[k].Text;
                        text2 = text2.Replace(text8, text9);

                        this.treeViewdiagmpu.Nodes[j].Nodes[k].Text = text2;

                        string text3 = this.treeViewdiagmpu.Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(text8, text9);

                        this.treeViewdiagmpu.Nodes[j].Nodes[k].Name = text3;
                    }
                    break;
                }
            }


            // Unlike adddelmoviooprOrderNumChangedModulesen, the EPU0 input children here receive
            // the new bracketed name text9, not ModuleName.
            for (int j = 0; j < this.treeView_EPU0_input.Nodes.Count; j++)
            {
                if (this.treeView_EPU0_input.Nodes[j].Text == text11)
                {
                    this.treeView_EPU0_input.Nodes[j].Name = text10;
                    this.treeView_EPU0_input.Nodes[j].Text = text9;

                    for (int k = 0; k < this.treeView_EPU0_input.Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = this.treeView_EPU0_input.Nodes[j].Nodes[k].Text;
                        text2 = text2.Replace(text8, text9);

                        this.treeView_EPU0_input.Nodes[j].Nodes[k].Text = text2;

                        string text3 = this.treeView_EPU0_input.Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(text8, text9);

                        this.treeView_EPU0_input.Nodes[j].Nodes[k].Name = text3;
                    }
                    break;
                }
            }

            //改变从EPU下方的树结构控件的结点内容
            Control epuInputTree = getControlFromTag(tbPg_logicEditor, "EPU100InputTree");
            (epuInputTree as TreeView).Tag = "EPU" + (e.srcModule.SubOrderNum + 1).ToString() + "InputTree";
            (epuInputTree as TreeView).Name = "treeView_EPU" + text5 + "_input";

            // The input tree was tagged EPU100InputTree by modto100 but its Name was left alone.
            // Its new Tag uses SubOrderNum + 1 while its Name uses TotalOrderNum: with SubOrderNum
            // 2 and TotalOrderNum 4 the Tag becomes EPU3InputTree and the Name
            // treeView_EPU4_input.
            for (int j = 0; j < (epuInputTree as TreeView).Nodes.Count; j++)
            {
                if ((epuInputTree as TreeView).Nodes[j].Text == "From MPU")
                {
                    for (int k = 0; k < (epuInputTree as TreeView).Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = (epuInputTree as TreeView).Nodes[j].Nodes[k].Text;
                        text2 = text2.Replace(text6, text7);

                        (epuInputTree as TreeView).Nodes[j].Nodes[k].Text = text2;
                        string text3 = (epuInputTree as TreeView).Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(text6, text7);

                        (epuInputTree as TreeView).Nodes[j].Nodes[k].Name = text3;
                    }
                }

                // modto100 did not touch nodes inside the per-EPU trees, so the diagnostic group
                // is still matched by its original bracketed text.
                if ((epuInputTree as TreeView).Nodes[j].Text == text8)
                {
                    (epuInputTree as TreeView).Nodes[j].Text = text9;
                    (epuInputTree as TreeView).Nodes[j].Name = text10;

                    for (int k = 0; k < (epuInputTree as TreeView).Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = (epuInputTree as TreeView).Nodes[j].Nodes[k].Text;
                        string text12 = text2.Split(new char[]
                        {
                            '.'
                        }).First<string>();
                        // In these per-EPU child nodes the old bracketed name is replaced with
                        // ModuleName.
                        text2 = text2.Replace(text8, e.srcModule.ModuleName);

                        (epuInputTree as TreeView).Nodes[j].Nodes[k].Text = text2;

                        string text3 = (epuInputTree as TreeView).Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(text8, e.srcModule.ModuleName);

                        (epuInputTree as TreeView).Nodes[j].Nodes[k].Name = text3;
                    }
                }
            }


            // The output tree is found by the Tag modto100 set, then re-tagged and renamed; only
            // its first To MPU group is edited.
            Control epuOutputTree = getControlFromTag(tbPg_logicEditor, "EPU100OutputTree");
            (epuOutputTree as TreeView).Tag = "EPU" + (e.srcModule.SubOrderNum + 1).ToString() + "OutputTree";
            (epuOutputTree as TreeView).Name = "tv_EPU" + text5 + "_output";

            for (int j = 0; j < (epuOutputTree as TreeView).Nodes.Count; j++)
            {
                if ((epuOutputTree as TreeView).Nodes[j].Text == "To MPU")
                {
                    for (int k = 0; k < (epuOutputTree as TreeView).Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = (epuOutputTree as TreeView).Nodes[j].Nodes[k].Text;
                        text2 = text2.Replace(text6, text7);

                        (epuOutputTree as TreeView).Nodes[j].Nodes[k].Text = text2;

                        string text3 = (epuOutputTree as TreeView).Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(text6, text7);

                        (epuOutputTree as TreeView).Nodes[j].Nodes[k].Name = text3;
                    }
                    break;
                }
            }


            // The diagnostic tree is handled like the input tree's diagnostic group, scanning
            // every top-level node.
            Control epuDiagTree = getControlFromTag(tbPg_logicEditor, "EPU100DiagTree");
            (epuDiagTree as TreeView).Tag = "EPU" + (e.srcModule.SubOrderNum + 1).ToString() + "DiagTree";
            (epuDiagTree as TreeView).Name = "treeViewdiagepu" + text5;

            for (int j = 0; j < (epuDiagTree as TreeView).Nodes.Count; j++)
            {
                if ((epuDiagTree as TreeView).Nodes[j].Text == text8)
                {
                    (epuDiagTree as TreeView).Nodes[j].Text = text9;
                    (epuDiagTree as TreeView).Nodes[j].Name = text10;

                    for (int k = 0; k < (epuDiagTree as TreeView).Nodes[j].Nodes.Count; k++)
                    {
                        string text2 = (epuDiagTree as TreeView).Nodes[j].Nodes[k].Text;
                        string text12 = text2.Split(new char[]
                        {
                            '.'
                        }).First<string>();
                        text2 = text2.Replace(text8, e.srcModule.ModuleName);

                        (epuDiagTree as TreeView).Nodes[j].Nodes[k].Text = text2;

                        string text3 = (epuDiagTree as TreeView).Nodes[j].Nodes[k].Name;
                        text3 = text3.Replace(text8, e.srcModule.ModuleName);

                        (epuDiagTree as TreeView).Nodes[j].Nodes[k].Name = text3;
                    }
                }
            }
            // The function tree only gets a new Tag and Name.
            Control epuFbTree = getControlFromTag(tbPg_logicEditor, "EPU100FBTree");
            (epuFbTree as TreeView).Tag = "EPU" + (e.srcModule.SubOrderNum + 1).ToString() + "FBTree";
            (epuFbTree as TreeView).Name = "treeView_EPU" + text5 + "_function";

            // modto100 parked the expander under a 100 name built in place of the total number, so
            // the new name uses text5 (TotalOrderNum).
            Control xpander = getControlFromName(tbPg_logicEditor, "xPanderPanelList_EPU100");
            (xpander as XPanderPanelList).Text = "xPanderPanelList_EPU" + text5;
            (xpander as XPanderPanelList).Name = "xPanderPanelList_EPU" + text5;
            
            // The right panel uses SubOrderNum + 1, matching the panel name stored in the
            // m_treetabtree entry built above.
            Control epupanel = getControlFromName(tbPg_logicEditor, "panelRight_EPU100");
            (epupanel as Panel).Tag = "EPU" + (e.srcModule.SubOrderNum + 1).ToString();
            (epupanel as Panel).Name = "panelRight_EPU"+ (e.srcModule.SubOrderNum + 1).ToString();
        }

        /// <summary>
        /// Parks e.srcModule's UI elements under strings built from 100, using the module's
        /// original numbers to find them. It changes only the one string per element that
        /// modfrom100 later searches by, leaving texts, child nodes, tab pages and tree Names as
        /// they were.
        /// </summary>
        private void modto100(HardChangeEventArgs e)
        {
            // text holds OriSubOrderNum + 1 for keys, tab controls, panels and tree Tags; text2
            // holds OriTotalOrderNum for node texts, group names and the expander name.
            string text = (e.srcModule.OriSubOrderNum + 1).ToString();
            string text2 = e.srcModule.OriTotalOrderNum.ToString();
            // The existing array is moved unchanged under EPU100, so its strings still carry the
            // old numbers; modfrom100 replaces the whole entry rather than editing it.
            string[] value = this.m_treetabtree["EPU" + text];
            this.m_treetabtree.Remove("EPU" + text);
            this.m_treetabtree.Add("EPU100", value);
            // Only the page node's Text changes, and every top-level node with that text is
            // changed; its Name, Tag and children keep the old sub number, which modfrom100 relies
            // on.
            for (int i = 0; i < this.treeView_Page.Nodes.Count; i++)
            {
                if (this.treeView_Page.Nodes[i].Text == "EPU[" + text2 + "]")
                {
                    this.treeView_Page.Nodes[i].Text = "EPU[100]";
                }
            }
            // Only the tab control is renamed; its tab pages keep their names.
            for (int i = this.panelCenter.Controls.Count - 1; i >= 0; i--)
            {
                Control control = this.panelCenter.Controls[i];
                if (control is TabControl)
                {
                    if (control.Name == "tabepu" + text)
                    {
                        control.Name = "tabepu100";
                    }
                }
            }
            // Only the group Name is changed, so the group Text and its children still show
            // EPU[old total].
            for (int i = 0; i < this.treeView_MPU_input.Nodes.Count; i++)
            {
                if (this.treeView_MPU_input.Nodes[i].Name == "From EPU" + text2)
                {
                    this.treeView_MPU_input.Nodes[i].Name = "From EPU100";
                }
            }
            for (int i = 0; i < this.tv_MPU_output.Nodes.Count; i++)
            {
                if (this.tv_MPU_output.Nodes[i].Name == "ToEPU" + text2)
                {
                    this.tv_MPU_output.Nodes[i].Name = "ToEPU100";
                }
            }
            // In both diagnostic trees only the group Text changes to the 100 form; Names and
            // child nodes are left as they were.
            for (int i = 0; i < this.treeViewdiagmpu.Nodes.Count; i++)
            {
                if (this.treeViewdiagmpu.Nodes[i].Text == e.srcModule.RepleacementName + "[" + text2 + "]")
                {
                    this.treeViewdiagmpu.Nodes[i].Text = e.srcModule.RepleacementName + "[100]";
                }
            }
            for (int i = 0; i < this.treeView_EPU0_input.Nodes.Count; i++)
            {
                if (this.treeView_EPU0_input.Nodes[i].Text == e.srcModule.RepleacementName + "[" + text2 + "]")
                {
                    this.treeView_EPU0_input.Nodes[i].Text = e.srcModule.RepleacementName + "[100]";
                }
            }
            // The per-EPU trees are re-keyed only through their Tag, which is why modfrom100 finds
            // them with getControlFromTag rather than by name.
            Control controlFromTag = getControlFromTag(this.tbPg_logicEditor, "EPU" + text + "InputTree");
            (controlFromTag as TreeView).Tag = "EPU100InputTree";
            Control controlFromTag2 = getControlFromTag(this.tbPg_logicEditor, "EPU" + text + "OutputTree");
            (controlFromTag2 as TreeView).Tag = "EPU100OutputTree";
            Control controlFromTag3 = getControlFromTag(this.tbPg_logicEditor, "EPU" + text + "FBTree");
            (controlFromTag3 as TreeView).Tag = "EPU100FBTree";
            Control controlFromTag4 = getControlFromTag(this.tbPg_logicEditor, "EPU" + text + "DiagTree");
            (controlFromTag4 as TreeView).Tag = "EPU100DiagTree";
            // The expander is renamed from the total number and the right panel from the sub
            // number plus one, matching the lookups modfrom100 makes for xPanderPanelList_EPU100
            // and panelRight_EPU100.
            Control controlFromName = getControlFromName(this.tbPg_logicEditor, "xPanderPanelList_EPU" + text2);
            (controlFromName as XPanderPanelList).Name = "xPanderPanelList_EPU100";
            Control controlFromName2 = getControlFromName(this.tbPg_logicEditor, "panelRight_EPU" + text);
            (controlFromName2 as Panel).Name = "panelRight_EPU100";
        }
        #endregion
    }
}
