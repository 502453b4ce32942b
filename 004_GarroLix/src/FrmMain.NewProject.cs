/*
 * Builds a new, empty two-unit project in the main form, with one MPU and one EPU[0]. It first
 * clears the current project and creates a fresh hardware graphic from the center panel's layout.
 * It then fills the page tree, adds one logic-page tab with its editor for each unit, and builds
 * fixed sets of signal nodes in the MPU and EPU0 input, output and diagnostic trees. Last, it
 * resets the project configuration, the map from page-tree keys to tab controls, selection and
 * expansion state, the file path and the window title. Many steps index nodes they have just
 * added, such as Nodes[0] or Nodes[w].Nodes[row], so the trees must be empty when the method
 * starts.
 */
namespace GarroLix
{
    using DORROVAN;
    using PrideTro;
    using DalvaZa;
    using Microsoft.CSharp;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using UIControls;

    public partial class FrmMain : Form
    {
        /// <summary>
        /// Rebuilds every project view from scratch. ClearCurrentProject runs first, and the final
        /// lines stamp the edit time after everything else is in place.
        /// </summary>
        public void DoNewEx()
        {
            // This must run first. Later code reads Nodes[0], Nodes[1] and Nodes[w].Nodes[row] as
            // the nodes it has just added, which is only correct if these trees start with no
            // nodes.
            this.ClearCurrentProject();
            // Each value divides a scaled pixel measure by the panel's current scale, giving the
            // unscaled measure the graphic is built from. For example, a left padding of 40 at a
            // scale of 2 gives an offset of 20.
            float hardWareXOffset = this.pnlhc_hwc_center.GetLeftPadding() / this.pnlhc_hwc_center.GetScale();
            float hardWareMDistance = this.pnlhc_hwc_center.GetModuleInterval() / this.pnlhc_hwc_center.GetScale();
            float hardWareMTop = this.pnlhc_hwc_center.GetModuleTop() / this.pnlhc_hwc_center.GetScale();
            // The graphic set here is the one read back at the end and stored in
            // m_prjctCnfg.HardwareGraphic, so this assignment must come before that read.
            this.pnlhc_hwc_center.SetHardWareGraphic(new global::PrideTro.HardwareGraphic(hardWareXOffset, hardWareMDistance, hardWareMTop));
            // These are the two top-level page-tree nodes. AddRange keeps their order, so MPU
            // becomes Nodes[0] and EPU0 becomes Nodes[1]. Their Tags "MPU" and "EPU0" are the keys
            // added to m_treetabtree near the end.
            TreeNode tn1 = new TreeNode();
            tn1.Name = "MPU";
            tn1.Text = "MPU";
            tn1.Tag = "MPU";
            TreeNode tn2 = new TreeNode();
            tn2.Name = "EPU0";
            tn2.Text = "EPU[0]";
            tn2.Tag = "EPU0";
            this.treeView_Page.Nodes.AddRange(new TreeNode[] { tn1, tn2 });

            // The page node's Name matches the Name of the TabPage created below. Its caption
            // strPage is the logicPage resource text followed by "1", and both page nodes and both
            // tabs share it.
            TreeNode tnp1 = new TreeNode();
            tnp1.Name = "Mpage1";
            string strPage = GarroLix.Properties.Resources.logicPage + "1";
            tnp1.Text = strPage;
            tnp1.Tag = "MPU";
            // Nodes[0] is the MPU node and Nodes[1] is the EPU0 node, because of the AddRange
            // order above. The page Tag repeats the owning unit's key.
            this.treeView_Page.Nodes[0].Nodes.Add(tnp1);
            TreeNode tnp2 = new TreeNode();
            tnp2.Name = "E0page1";
            tnp2.Text = strPage;
            tnp2.Tag = "EPU0";
            this.treeView_Page.Nodes[1].Nodes.Add(tnp2);
  
            // Both tab pages are kept in fields, so the rest of the form can reach them after this
            // method returns.
            this.Mpage1 = new TabPage();
            this.Mpage1.Name = "Mpage1";
            this.Mpage1.Text = strPage;
            this.E0page1 = new TabPage();
            this.E0page1.Name = "E0page1";
            this.E0page1.Text = strPage;
            // The tab page is attached to its tab control before the editor is placed on it by
            // AddControl_LogGP.
            this.tabmpu.Controls.Add(this.Mpage1);
            this.dalvaZa_Mpage1 = new DalvaZa();
            // AddControl_LogGP gets the new editor, its control name, its host tab, the unit type
            // and the page caption. The MPU page passes LogicUnitType.MPU and the EPU page passes
            // FSTEPU.
            this.AddControl_LogGP(this.dalvaZa_Mpage1, "dalvaZa_Mpage1", this.Mpage1, LogicUnitType.MPU, strPage, true);
            this.tabepu0.Controls.Add(this.E0page1);
            this.dalvaZa_Epage1 = new DalvaZa();
            this.AddControl_LogGP(this.dalvaZa_Epage1, "dalvaZa_Epage1", this.E0page1, LogicUnitType.FSTEPU, strPage, true);
            // Top-level input categories for the MPU. Each uses the Tag "TYPE_MC12", and that Tag
            // is also its ImageKey and SelectedImageKey. Children are added in the dispatch loop
            // below.
            TreeNode tn1t1 = new TreeNode();
            tn1t1.Name = "FromSystem";
            tn1t1.Text = GarroLix.Properties.Resources.from_system;
            tn1t1.Tag = "TYPE_MC12";
            tn1t1.ImageKey = tn1t1.Tag.ToString();
            tn1t1.SelectedImageKey = tn1t1.Tag.ToString();
            this.treeView_MPU_input.Nodes.Add(tn1t1);
            TreeNode tn1t2 = new TreeNode();
            tn1t2.Name = "From Radar";
            tn1t2.Text = "From Radar";
            tn1t2.Tag = "TYPE_MC12";
            tn1t2.ImageKey = tn1t2.Tag.ToString();
            tn1t2.SelectedImageKey = tn1t2.Tag.ToString();
            this.treeView_MPU_input.Nodes.Add(tn1t2);
            TreeNode tn1t3 = new TreeNode();
            tn1t3.Name = "CANopeninputs";
            tn1t3.Text = "CANopen inputs";
            tn1t3.Tag = "TYPE_MC12";
            tn1t3.ImageKey = tn1t3.Tag.ToString();
            tn1t3.SelectedImageKey = tn1t3.Tag.ToString();
            this.treeView_MPU_input.Nodes.Add(tn1t3);
            TreeNode tn1t4 = new TreeNode();
            tn1t4.Name = "ModbusTCPinputs";
            tn1t4.Text = "Modbus TCP inputs";
            tn1t4.Tag = "TYPE_MC12";
            tn1t4.ImageKey = tn1t4.Tag.ToString();
            tn1t4.SelectedImageKey = tn1t4.Tag.ToString();
            this.treeView_MPU_input.Nodes.Add(tn1t4);
            TreeNode tn1t5 = new TreeNode();
            tn1t5.Name = "FromEPU";
            tn1t5.Text = "From EPU[0]";
            tn1t5.Tag = "TYPE_MC12";
            tn1t5.ImageKey = tn1t5.Tag.ToString();
            tn1t5.SelectedImageKey = tn1t5.Tag.ToString();
            this.treeView_MPU_input.Nodes.Add(tn1t5);
            // Each category is matched by its Text, not by its position, so each string checked
            // here must equal the Text set above. The "From System" check compares against the
            // same resource string that set the Text, so it matches in any language.
            for (int w = 0; w < this.treeView_MPU_input.Nodes.Count; w++)
            {
                if (this.treeView_MPU_input.Nodes[w].Text == "From EPU[0]")
                {
                    // 0x18 gives 24 signals, named s0.EPU[0]->MPU through s23.EPU[0]->MPU. The
                    // EPU0 "To MPU" output tree below builds the same 24 names, one per signal.
                    for (int n = 0; n < 0x18; n++)
                    {
                        TreeNode node = new TreeNode();
                        node.Name = "s" + Convert.ToString(n) + ".EPU[" + 0.ToString() + "]->MPU";
                        node.Text = "s" + Convert.ToString(n) + ".EPU[" + 0.ToString() + "]->MPU";
                        // The singlebytesr resource string is the Tag and, through ToString, also
                        // the image key.
                        node.Tag = GarroLix.Properties.Resources.singlebytesr;
                        node.ImageKey = node.Tag.ToString();
                        node.SelectedImageKey = node.Tag.ToString();
                        this.treeView_MPU_input.Nodes[w].Nodes.Add(node);
                    }
                }
                else
                if (this.treeView_MPU_input.Nodes[w].Text == GarroLix.Properties.Resources.from_system)
                {
                    // Adds exactly two children, Constant0 and then Constant1. Tag is set equal to
                    // Text, so each constant's image key is its own display name.
                    for (int n = 0; n < 2; n++)
                    {
                        TreeNode node = new TreeNode();
                        if (n == 0)
                        {
                            node.Text = GarroLix.Properties.Resources.Constant0;
                            node.Name = GarroLix.Properties.Resources.Constant0;
                        }
                        else
                        {
                            node.Text = GarroLix.Properties.Resources.Constant1;
                            node.Name = GarroLix.Properties.Resources.Constant1;
                        }
                        node.Tag = node.Text;
                        node.ImageKey = node.Tag.ToString();
                        node.SelectedImageKey = node.Tag.ToString();
                        this.treeView_MPU_input.Nodes[w].Nodes.Add(node);
                    }
                }
                else
                if (this.treeView_MPU_input.Nodes[w].Text == "CANopen inputs")
                {
                    // Builds 12 input sets with 8 entries each, 96 leaves in all. The column index
                    // appears twice in each leaf name. For example, row 3 and column 5 give
                    // "CANopen.Input set 3.5.5".
                    for (int row = 0; row < 12; row++)
                    {
                        TreeNode tn1row = new TreeNode();
                        // The row Name "Inputset" + row is also used under Modbus TCP inputs, so
                        // row names are unique only within their parent.
                        tn1row.Name = "Inputset" + row.ToString();
                        tn1row.Text = "Input set " + row.ToString();
                        tn1row.Tag = GarroLix.Properties.Resources.excommuni;
                        tn1row.ImageKey = tn1row.Tag.ToString();
                        tn1row.SelectedImageKey = tn1row.Tag.ToString();
                        this.treeView_MPU_input.Nodes[w].Nodes.Add(tn1row);
                        for (int col = 0; col < 8; col++)
                        {
                            TreeNode tncol = new TreeNode();
                            tncol.Name = "CANopen.Input set " + row.ToString() + "." + col.ToString() + "." + col.ToString();
                            tncol.Text = "CANopen.Input set " + row.ToString() + "." + col.ToString() + "." + col.ToString();
                            tncol.Tag = GarroLix.Properties.Resources.excommuni;
                            tncol.ImageKey = tncol.Tag.ToString();
                            tncol.SelectedImageKey = tncol.Tag.ToString();
                            // Nodes[row] is the row node added just above. This holds because the
                            // category started with no children and rows are appended in order.
                            this.treeView_MPU_input.Nodes[w].Nodes[row].Nodes.Add(tncol);
                        }
                    }
                }
                else
                    if (this.treeView_MPU_input.Nodes[w].Text == "Modbus TCP inputs")
                    {
                        // Same 12-by-8 layout as CANopen, with leaf names prefixed "Modbus TCP.",
                        // for example "Modbus TCP.Input set 0.7.7".
                        for (int row = 0; row < 12; row++)
                        {
                            TreeNode tn1row = new TreeNode();
                            tn1row.Name = "Inputset" + row.ToString();
                            tn1row.Text = "Input set " + row.ToString();
                            tn1row.Tag = GarroLix.Properties.Resources.excommuni;
                            tn1row.ImageKey = tn1row.Tag.ToString();
                            tn1row.SelectedImageKey = tn1row.Tag.ToString();
                            this.treeView_MPU_input.Nodes[w].Nodes.Add(tn1row);
                            for (int col = 0; col < 8; col++)
                            {
                                TreeNode tncol = new TreeNode();
                                tncol.Name = "Modbus TCP.Input set " + row.ToString() + "." + col.ToString() + "." + col.ToString();
                                tncol.Text = "Modbus TCP.Input set " + row.ToString() + "." + col.ToString() + "." + col.ToString();
                                tncol.Tag = GarroLix.Properties.Resources.excommuni;
                                tncol.ImageKey = tncol.Tag.ToString();
                                tncol.SelectedImageKey = tncol.Tag.ToString();
                                this.treeView_MPU_input.Nodes[w].Nodes[row].Nodes.Add(tncol);
                            }
                        }
                    }
                    else
                    if(this.treeView_MPU_input.Nodes[w].Text == "From Radar")
                    {
                        // Radar children are not built here. The category's child collection is
                        // passed to AddRadarInputNodes, which adds to it.
                        AddRadarInputNodes(this.treeView_MPU_input.Nodes[w].Nodes);
                    }        
            }
            // MPU output categories, running results and "To EPU[0]". Their children are added by
            // the loop below.
            TreeNode tn2t1 = new TreeNode();
            tn2t1.Name = "RunningResult";
            tn2t1.Text = GarroLix.Properties.Resources.result_value;
            tn2t1.Tag = "TYPE_MC12";
            tn2t1.ImageKey = tn2t1.Tag.ToString();
            tn2t1.SelectedImageKey = tn2t1.Tag.ToString();
            this.tv_MPU_output.Nodes.Add(tn2t1);

            TreeNode tn2t2 = new TreeNode();
            tn2t2.Name = "ToEPU";
            tn2t2.Text = "To EPU[0]";
            tn2t2.Tag = "TYPE_MC12";
            tn2t2.ImageKey = tn2t2.Tag.ToString();
            tn2t2.SelectedImageKey = tn2t2.Tag.ToString();
            this.tv_MPU_output.Nodes.Add(tn2t2);
            for (int w = 0; w < this.tv_MPU_output.Nodes.Count; w++)
            {
                if (this.tv_MPU_output.Nodes[w].Text == GarroLix.Properties.Resources.result_value)
                {
                    // Builds 60 result rows with 8 entries each, 480 leaves. The Chinese UI joins
                    // the number straight onto the result text, and other languages add a space.
                    // For row 2 and column 7, that gives result + "2.7" or result + " 2.7". Name
                    // always equals Text.
                    for (int row = 0; row < 60; row++)
                    {
                        TreeNode tnrow = new TreeNode();
                        if (DAHelper.s_languageType == LangType.CHINESE)
                        {
                            tnrow.Name = GarroLix.Properties.Resources.result + Convert.ToString(row);
                            tnrow.Text = GarroLix.Properties.Resources.result + Convert.ToString(row);
                        }
                        else
                        {
                            tnrow.Name = GarroLix.Properties.Resources.result + " " + Convert.ToString(row);
                            tnrow.Text = GarroLix.Properties.Resources.result + " " + Convert.ToString(row);
                        }

                        // Rows and leaves all use the result_value text as both Tag and image key,
                        // the same string that identifies their parent category.
                        tnrow.Tag = GarroLix.Properties.Resources.result_value;
                        tnrow.ImageKey = tnrow.Tag.ToString();
                        tnrow.SelectedImageKey = tnrow.Tag.ToString();
                        this.tv_MPU_output.Nodes[w].Nodes.Add(tnrow);
                        for (int col = 0; col < 8; col++)
                        {
                            TreeNode tncol = new TreeNode();
                            if (DAHelper.s_languageType == LangType.CHINESE)
                            {
                                tncol.Text = GarroLix.Properties.Resources.result + Convert.ToString(row) + "." + Convert.ToString(col);
                                tncol.Name = GarroLix.Properties.Resources.result + Convert.ToString(row) + "." + Convert.ToString(col);
                            }
                            else
                            {
                                tncol.Text = GarroLix.Properties.Resources.result + " " + Convert.ToString(row) + "." + Convert.ToString(col);
                                tncol.Name = GarroLix.Properties.Resources.result + " " + Convert.ToString(row) + "." + Convert.ToString(col);
                            }
                            tncol.Tag = GarroLix.Properties.Resources.result_value;
                            tncol.ImageKey = tncol.Tag.ToString();
                            tncol.SelectedImageKey = tncol.Tag.ToString();
                            this.tv_MPU_output.Nodes[w].Nodes[row].Nodes.Add(tncol);
                        }
                    }
                }
                // This is a separate if, not an else-if, so both checks run for each category. A
                // node would get both child sets only if the result_value text were "To EPU[0]".
                if (this.tv_MPU_output.Nodes[w].Text == "To EPU[0]")
                {
                    // Builds 24 signals, s0.MPU->EPU[0] to s23.MPU->EPU[0]. These names match the
                    // EPU0 "From MPU" inputs built below.
                    for (int n = 0; n < 0x18; n++)
                    {
                        TreeNode node = new TreeNode();
                        node.Name = "s" + Convert.ToString(n) + ".MPU->EPU[" + 0.ToString() + "]";
                        node.Text = "s" + Convert.ToString(n) + ".MPU->EPU[" + 0.ToString() + "]";
                        node.Tag = GarroLix.Properties.Resources.singlebytesr;
                        node.ImageKey = node.Tag.ToString();
                        node.SelectedImageKey = node.Tag.ToString();
                        this.tv_MPU_output.Nodes[w].Nodes.Add(node);
                    }
                }

            }
            // EPU0 input categories, From System and From MPU, so Nodes[0] here is From System.
            TreeNode tn_epu0_t1 = new TreeNode();
            tn_epu0_t1.Name = "FromSystem";
            tn_epu0_t1.Text = GarroLix.Properties.Resources.from_system;
            tn_epu0_t1.Tag = "TYPE_MC12";
            tn_epu0_t1.ImageKey = tn_epu0_t1.Tag.ToString();
            tn_epu0_t1.SelectedImageKey = tn_epu0_t1.Tag.ToString();
            this.treeView_EPU0_input.Nodes.Add(tn_epu0_t1);

            TreeNode tn_epu1_t1 = new TreeNode();
            tn_epu1_t1.Name = "FromMPU";
            tn_epu1_t1.Text = "From MPU";
            tn_epu1_t1.Tag = "TYPE_MC12";
            tn_epu1_t1.ImageKey = tn_epu1_t1.Tag.ToString();
            tn_epu1_t1.SelectedImageKey = tn_epu1_t1.Tag.ToString();
            this.treeView_EPU0_input.Nodes.Add(tn_epu1_t1);
            for (int w = 0; w < this.treeView_EPU0_input.Nodes.Count; w++)
            {
                if (this.treeView_EPU0_input.Nodes[w].Text == "From MPU")
                {
                    // Builds 24 signals whose names equal the MPU "To EPU[0]" outputs, so each
                    // side lists the same link signals.
                    for (int n = 0; n < 0x18; n++)
                    {
                        TreeNode node = new TreeNode();
                        node.Name = "s" + Convert.ToString(n) + ".MPU->EPU[" + 0.ToString() + "]";
                        node.Text = "s" + Convert.ToString(n) + ".MPU->EPU[" + 0.ToString() + "]";
                        node.Tag = GarroLix.Properties.Resources.singlebytesr;
                        node.ImageKey = node.Tag.ToString();
                        node.SelectedImageKey = node.Tag.ToString();
                        this.treeView_EPU0_input.Nodes[w].Nodes.Add(node);
                    }
                }
                // These are the same two constants as in the MPU's From System, again with Tag
                // equal to the display text.
                if (this.treeView_EPU0_input.Nodes[w].Text == GarroLix.Properties.Resources.from_system)
                {
                    for (int n = 0; n < 2; n++)
                    {
                        TreeNode node = new TreeNode();
                        if (n == 0)
                        {
                            node.Text = GarroLix.Properties.Resources.Constant0;
                            node.Name = GarroLix.Properties.Resources.Constant0;
                        }
                        else
                        {
                            node.Text = GarroLix.Properties.Resources.Constant1;
                            node.Name = GarroLix.Properties.Resources.Constant1;
                        }
                        node.Tag = node.Text;
                        node.ImageKey = node.Tag.ToString();
                        node.SelectedImageKey = node.Tag.ToString();
                        this.treeView_EPU0_input.Nodes[w].Nodes.Add(node);
                    }
                }
            }

            // EPU0 has a single output category. The loop below therefore visits one node.
            TreeNode tnepu0_2 = new TreeNode();
            tnepu0_2.Name = "ToMPU";
            tnepu0_2.Text = "To MPU";
            tnepu0_2.Tag = "TYPE_MC12";
            tnepu0_2.ImageKey = tnepu0_2.Tag.ToString();
            tnepu0_2.SelectedImageKey = tnepu0_2.Tag.ToString();
            this.tv_EPU0_output.Nodes.Add(tnepu0_2);

            for (int w = 0; w < this.tv_EPU0_output.Nodes.Count; w++)
            {
                if (this.tv_EPU0_output.Nodes[w].Text == "To MPU")
                {
                    // Builds 24 signals, s0.EPU[0]->MPU to s23.EPU[0]->MPU, matching the MPU "From
                    // EPU[0]" input names.
                    for (int n = 0; n < 0x18; n++)
                    {
                        TreeNode node = new TreeNode();
                        node.Name = "s" + Convert.ToString(n) + ".EPU[" + 0.ToString() + "]->MPU";
                        node.Text = "s" + Convert.ToString(n) + ".EPU[" + 0.ToString() + "]->MPU";
                        node.Tag = GarroLix.Properties.Resources.singlebytesr;
                        node.ImageKey = node.Tag.ToString();
                        node.SelectedImageKey = node.Tag.ToString();
                        this.tv_EPU0_output.Nodes[w].Nodes.Add(node);
                    }
                }
            }
            // Every diagnostic name ends in this suffix. With a replacement name N, strMC is
            // "N[0]", which is the root text, and strMCSpelilng is ".N[0]".
            string strMC = BGCommonDef.s_mc12ReplacementName + "[" + 0.ToString() + "]";
            string strMCSpelilng = "." + strMC;

            // The root is given Text but no Name, so a key-based lookup such as Nodes.Find will
            // not locate it.
            TreeNode tn_mpu_diag_t1 = new TreeNode();
            tn_mpu_diag_t1.Text = strMC;
            tn_mpu_diag_t1.Tag = "TYPE_MC12";
            tn_mpu_diag_t1.ImageKey = tn_mpu_diag_t1.Tag.ToString();
            tn_mpu_diag_t1.SelectedImageKey = tn_mpu_diag_t1.Tag.ToString();
            this.treeViewdiagmpu.Nodes.Add(tn_mpu_diag_t1);

            // Every MPU diagnostic leaf uses the diagnosticinput text as its Tag and its image
            // key.
            string strInputErrorTag = GarroLix.Properties.Resources.diagnosticinput;

            // Children are appended in a fixed order. The first two are valid config and the fault
            // flag. Then come 12 input faults, 6 dual-channel faults, 8 short-to-24V and 8
            // short-to-0V outputs, and EPU valid config. Next are 4 encoders and 16 user-defined
            // entries. Last come two lidar groups of 16, one for 24V and one for 0V, 89 children
            // in all.
            TreeNode tn_mci_validconf = new TreeNode();
            tn_mci_validconf.Text = GarroLix.Properties.Resources.validConfig + strMCSpelilng;
            tn_mci_validconf.Name = GarroLix.Properties.Resources.validConfig + strMCSpelilng;
            tn_mci_validconf.Tag = strInputErrorTag;
            tn_mci_validconf.ImageKey = tn_mci_validconf.Tag.ToString();
            tn_mci_validconf.SelectedImageKey = tn_mci_validconf.Tag.ToString();
            this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mci_validconf);

            TreeNode tn_mpu_diag_t2 = new TreeNode();
            tn_mpu_diag_t2.Text = GarroLix.Properties.Resources.haveFault + strMCSpelilng;
            tn_mpu_diag_t2.Name = GarroLix.Properties.Resources.haveFault + strMCSpelilng;
            tn_mpu_diag_t2.Tag = strInputErrorTag;
            tn_mpu_diag_t2.ImageKey = tn_mpu_diag_t2.Tag.ToString();
            tn_mpu_diag_t2.SelectedImageKey = tn_mpu_diag_t2.Tag.ToString();
            this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mpu_diag_t2); 

            // Input faults are numbered from 1, using w + 1. For example, w = 0 gives input + "1"
            // + fault + suffix, and the last is input 12.
            for (int w = 0; w < 12; w++)
            {
                TreeNode tn_mpu_inputerror_t1 = new TreeNode();
                tn_mpu_inputerror_t1.Text = GarroLix.Properties.Resources.input + (w + 1).ToString() + GarroLix.Properties.Resources.fault + strMCSpelilng;
                tn_mpu_inputerror_t1.Name = GarroLix.Properties.Resources.input + (w + 1).ToString() + GarroLix.Properties.Resources.fault + strMCSpelilng;
                tn_mpu_inputerror_t1.Tag = strInputErrorTag;
                tn_mpu_inputerror_t1.ImageKey = tn_mpu_inputerror_t1.Tag.ToString();
                tn_mpu_inputerror_t1.SelectedImageKey = tn_mpu_inputerror_t1.Tag.ToString();
                this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mpu_inputerror_t1);
            }
            // Builds six dual-channel faults, numbered 1 to 6 in the same input, number, fault,
            // suffix pattern.
            for (int w = 0; w < 6; w++)
            {
                TreeNode tn_mpu_diagdouble_t1 = new TreeNode();
                tn_mpu_diagdouble_t1.Text = GarroLix.Properties.Resources.doubleChannelUppercase + (w + 1).ToString() + GarroLix.Properties.Resources.fault + strMCSpelilng;
                tn_mpu_diagdouble_t1.Name = GarroLix.Properties.Resources.doubleChannelUppercase + (w + 1).ToString() + GarroLix.Properties.Resources.fault + strMCSpelilng;
                tn_mpu_diagdouble_t1.Tag = strInputErrorTag;
                tn_mpu_diagdouble_t1.ImageKey = tn_mpu_diagdouble_t1.Tag.ToString();
                tn_mpu_diagdouble_t1.SelectedImageKey = tn_mpu_diagdouble_t1.Tag.ToString();
                this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mpu_diagdouble_t1);
            }
            // Builds short-to-24V faults for outputs 1 to 8. The loop below repeats the same
            // outputs with the short-to-0V text.
            for (int w = 0; w < 8; w++)
            {
                TreeNode tn_mpu_outputerror_t1 = new TreeNode();
                tn_mpu_outputerror_t1.Text = GarroLix.Properties.Resources.output + (w + 1).ToString() + GarroLix.Properties.Resources.shortTo24V + strMCSpelilng;
                tn_mpu_outputerror_t1.Name = GarroLix.Properties.Resources.output + (w + 1).ToString() + GarroLix.Properties.Resources.shortTo24V + strMCSpelilng;
                tn_mpu_outputerror_t1.Tag = strInputErrorTag;
                tn_mpu_outputerror_t1.ImageKey = tn_mpu_outputerror_t1.Tag.ToString();
                tn_mpu_outputerror_t1.SelectedImageKey = tn_mpu_outputerror_t1.Tag.ToString();
                this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mpu_outputerror_t1);
            }
            for (int w = 0; w < 8; w++)
            {
                TreeNode tn_mpu_outputerror_t2 = new TreeNode();
                tn_mpu_outputerror_t2.Text = GarroLix.Properties.Resources.output + (w + 1).ToString() + GarroLix.Properties.Resources.shortTo0V + strMCSpelilng;
                tn_mpu_outputerror_t2.Name = GarroLix.Properties.Resources.output + (w + 1).ToString() + GarroLix.Properties.Resources.shortTo0V + strMCSpelilng;
                tn_mpu_outputerror_t2.Tag = strInputErrorTag;
                tn_mpu_outputerror_t2.ImageKey = tn_mpu_outputerror_t2.Tag.ToString();
                tn_mpu_outputerror_t2.SelectedImageKey = tn_mpu_outputerror_t2.Tag.ToString();
                this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mpu_outputerror_t2);
            }
            // EPU valid config sits in the MPU tree, between the output shorts and the encoder
            // faults.
            TreeNode tn_mci_f_m_validconf = new TreeNode();
            tn_mci_f_m_validconf.Text = GarroLix.Properties.Resources.epuValidConfig + strMCSpelilng;
            tn_mci_f_m_validconf.Name = GarroLix.Properties.Resources.epuValidConfig + strMCSpelilng;
            tn_mci_f_m_validconf.Tag = strInputErrorTag;
            tn_mci_f_m_validconf.ImageKey = tn_mci_f_m_validconf.Tag.ToString();
            tn_mci_f_m_validconf.SelectedImageKey = tn_mci_f_m_validconf.Tag.ToString();
            this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mci_f_m_validconf);
            // Builds four encoder faults numbered 1 to 4. The variable name is reused from the
            // output loop, but these nodes use the encoder text.
            for (int w = 0; w < 4; w++)
            {
                TreeNode tn_mpu_outputerror_t2 = new TreeNode();
                tn_mpu_outputerror_t2.Text = GarroLix.Properties.Resources.encoder + (w + 1).ToString() + GarroLix.Properties.Resources.fault + strMCSpelilng;
                tn_mpu_outputerror_t2.Name = GarroLix.Properties.Resources.encoder + (w + 1).ToString() + GarroLix.Properties.Resources.fault + strMCSpelilng;
                tn_mpu_outputerror_t2.Tag = strInputErrorTag;
                tn_mpu_outputerror_t2.ImageKey = tn_mpu_outputerror_t2.Tag.ToString();
                tn_mpu_outputerror_t2.SelectedImageKey = tn_mpu_outputerror_t2.Tag.ToString();
                this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mpu_outputerror_t2);
            }
            // Unlike the other groups, user-defined entries are numbered from 0. They run from
            // "Usr def 0" + suffix to "Usr def 15" + suffix.
            for (int w = 0; w < 16; w++)
            {
                TreeNode tn_mci_usrdef = new TreeNode();
                tn_mci_usrdef.Text = "Usr def " + w.ToString() + strMCSpelilng;
                tn_mci_usrdef.Name = "Usr def " + w.ToString() + strMCSpelilng;
                tn_mci_usrdef.Tag = strInputErrorTag;
                tn_mci_usrdef.ImageKey = tn_mci_usrdef.Tag.ToString();
                tn_mci_usrdef.SelectedImageKey = tn_mci_usrdef.Tag.ToString();
                this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mci_usrdef);
            }
            // Lidar short-to-24V faults come in three groups: 8 static outputs of lidar1, then 4
            // configurable outputs each for lidar1 and lidar2. Each name has four dash-joined
            // parts, for example lidar1-staticOutput3-shortTo24VFault plus the suffix.
            for (int w = 0; w < 8; w++)
            {
                TreeNode tn_mci_usrdef = new TreeNode();
                tn_mci_usrdef.Text = GarroLix.Properties.Resources.lidar1 + "-" + GarroLix.Properties.Resources.staticOutput + (w + 1).ToString() + "-" + GarroLix.Properties.Resources.shortTo24VFault + strMCSpelilng;
                tn_mci_usrdef.Name = GarroLix.Properties.Resources.lidar1 + "-" + GarroLix.Properties.Resources.staticOutput + (w + 1).ToString() + "-" + GarroLix.Properties.Resources.shortTo24VFault + strMCSpelilng;
                tn_mci_usrdef.Tag = strInputErrorTag;
                tn_mci_usrdef.ImageKey = tn_mci_usrdef.Tag.ToString();
                tn_mci_usrdef.SelectedImageKey = tn_mci_usrdef.Tag.ToString();
                this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mci_usrdef);
            }
            for (int w = 0; w < 4; w++)
            {
                TreeNode tn_mci_usrdef = new TreeNode();
                tn_mci_usrdef.Text = GarroLix.Properties.Resources.lidar1 + "-" + GarroLix.Properties.Resources.configurableOutput + (w + 1).ToString() + "-" + GarroLix.Properties.Resources.shortTo24VFault + strMCSpelilng;
                tn_mci_usrdef.Name = GarroLix.Properties.Resources.lidar1 + "-" + GarroLix.Properties.Resources.configurableOutput + (w + 1).ToString() + "-" + GarroLix.Properties.Resources.shortTo24VFault + strMCSpelilng;
                tn_mci_usrdef.Tag = strInputErrorTag;
                tn_mci_usrdef.ImageKey = tn_mci_usrdef.Tag.ToString();
                tn_mci_usrdef.SelectedImageKey = tn_mci_usrdef.Tag.ToString();
                this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mci_usrdef);
            }
            for (int w = 0; w < 4; w++)
            {
                TreeNode tn_mci_usrdef = new TreeNode();
                tn_mci_usrdef.Text = GarroLix.Properties.Resources.lidar2 + "-" + GarroLix.Properties.Resources.configurableOutput + (w + 1).ToString() + "-" + GarroLix.Properties.Resources.shortTo24VFault + strMCSpelilng;
                tn_mci_usrdef.Name = GarroLix.Properties.Resources.lidar2 + "-" + GarroLix.Properties.Resources.configurableOutput + (w + 1).ToString() + "-" + GarroLix.Properties.Resources.shortTo24VFault + strMCSpelilng;
                tn_mci_usrdef.Tag = strInputErrorTag;
                tn_mci_usrdef.ImageKey = tn_mci_usrdef.Tag.ToString();
                tn_mci_usrdef.SelectedImageKey = tn_mci_usrdef.Tag.ToString();
                this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mci_usrdef);
            }

            // The same three lidar groups repeat with the short-to-0V fault text, 16 more leaves.
            for (int w = 0; w < 8; w++)
            {
                TreeNode tn_mci_usrdef = new TreeNode();
                tn_mci_usrdef.Text = GarroLix.Properties.Resources.lidar1 + "-" + GarroLix.Properties.Resources.staticOutput + (w + 1).ToString() + "-" + GarroLix.Properties.Resources.shortTo0VFault + strMCSpelilng;
                tn_mci_usrdef.Name = GarroLix.Properties.Resources.lidar1 + "-" + GarroLix.Properties.Resources.staticOutput + (w + 1).ToString() + "-" + GarroLix.Properties.Resources.shortTo0VFault + strMCSpelilng;
                tn_mci_usrdef.Tag = strInputErrorTag;
                tn_mci_usrdef.ImageKey = tn_mci_usrdef.Tag.ToString();
                tn_mci_usrdef.SelectedImageKey = tn_mci_usrdef.Tag.ToString();
                this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mci_usrdef);
            }
            for (int w = 0; w < 4; w++)
            {
                TreeNode tn_mci_usrdef = new TreeNode();
                tn_mci_usrdef.Text = GarroLix.Properties.Resources.lidar1 + "-" + GarroLix.Properties.Resources.configurableOutput + (w + 1).ToString() + "-" + GarroLix.Properties.Resources.shortTo0VFault + strMCSpelilng;
                tn_mci_usrdef.Name = GarroLix.Properties.Resources.lidar1 + "-" + GarroLix.Properties.Resources.configurableOutput + (w + 1).ToString() + "-" + GarroLix.Properties.Resources.shortTo0VFault + strMCSpelilng;
                tn_mci_usrdef.Tag = strInputErrorTag;
                tn_mci_usrdef.ImageKey = tn_mci_usrdef.Tag.ToString();
                tn_mci_usrdef.SelectedImageKey = tn_mci_usrdef.Tag.ToString();
                this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mci_usrdef);
            }
            for (int w = 0; w < 4; w++)
            {
                TreeNode tn_mci_usrdef = new TreeNode();
                tn_mci_usrdef.Text = GarroLix.Properties.Resources.lidar2 + "-" + GarroLix.Properties.Resources.configurableOutput + (w + 1).ToString() + "-" + GarroLix.Properties.Resources.shortTo0VFault + strMCSpelilng;
                tn_mci_usrdef.Name = GarroLix.Properties.Resources.lidar2 + "-" + GarroLix.Properties.Resources.configurableOutput + (w + 1).ToString() + "-" + GarroLix.Properties.Resources.shortTo0VFault + strMCSpelilng;
                tn_mci_usrdef.Tag = strInputErrorTag;
                tn_mci_usrdef.ImageKey = tn_mci_usrdef.Tag.ToString();
                tn_mci_usrdef.SelectedImageKey = tn_mci_usrdef.Tag.ToString();
                this.treeViewdiagmpu.Nodes[0].Nodes.Add(tn_mci_usrdef);
            }

            // The EPU0 diagnostic root reuses the same "[0]" text as the MPU root, but lives in
            // its own tree.
            TreeNode tn_epu0_diag_t1 = new TreeNode();
            tn_epu0_diag_t1.Text = strMC;
            tn_epu0_diag_t1.Tag = "TYPE_MC12";
            tn_epu0_diag_t1.ImageKey = tn_epu0_diag_t1.Tag.ToString();
            tn_epu0_diag_t1.SelectedImageKey = tn_epu0_diag_t1.Tag.ToString();
            this.treeViewdiagepu0.Nodes.Add(tn_epu0_diag_t1);

            // The EPU0 user-defined entries use the diagnosticoutput text as their Tag and image
            // key, unlike the MPU diagnostics. Their names, "Usr def 0" to "Usr def 15" plus the
            // suffix, are the same as the MPU's.
            string strOutputErrorTag = GarroLix.Properties.Resources.diagnosticoutput;
            for (int w = 0; w < 16; w++)
            {
                TreeNode tn_epu0_usrdef = new TreeNode();
                tn_epu0_usrdef.Text = "Usr def " + w.ToString() + strMCSpelilng;
                tn_epu0_usrdef.Name = "Usr def " + w.ToString() + strMCSpelilng;
                tn_epu0_usrdef.Tag = strOutputErrorTag;
                tn_epu0_usrdef.ImageKey = tn_epu0_usrdef.Tag.ToString();
                tn_epu0_usrdef.SelectedImageKey = tn_epu0_usrdef.Tag.ToString();
                this.treeViewdiagepu0.Nodes[0].Nodes.Add(tn_epu0_usrdef);
            }

            // Selects the first category of each listed tree and fully expands only that subtree.
            // In the MPU input tree, this is From System.
            this.treeView_MPU_input.SelectedNode = this.treeView_MPU_input.Nodes[0];
            this.treeView_MPU_input.SelectedNode.ExpandAll();
            this.treeView_EPU0_input.SelectedNode = this.treeView_EPU0_input.Nodes[0];
            this.treeView_EPU0_input.SelectedNode.ExpandAll();
            this.tv_EPU0_output.SelectedNode = this.tv_EPU0_output.Nodes[0];
            this.tv_EPU0_output.SelectedNode.ExpandAll();

            this.treeViewdiagmpu.SelectedNode = this.treeViewdiagmpu.Nodes[0];
            this.treeViewdiagmpu.SelectedNode.ExpandAll();

            this.treeViewdiagepu0.SelectedNode = this.treeViewdiagepu0.Nodes[0];
            this.treeViewdiagepu0.SelectedNode.ExpandAll();

            // Stores the graphic built at the start in the project configuration and marks the new
            // configuration as not valid. This matches the configNo caption set on the menu item
            // below.
            this.m_prjctCnfg.HardwareGraphic = this.pnlhc_hwc_center.GetHardWareGraphic();
            this.m_prjctCnfg.IsValidity = false;

            // Maps each page-tree Tag to a tab control name, a right-panel name and two "0"
            // entries. Clearing first means only these two keys are present afterwards.
            this.m_treetabtree.Clear();
            this.m_treetabtree.Add("MPU", new string[] { "tabmpu", "panelRight_MPU", "0", "0" });
            this.m_treetabtree.Add("EPU0", new string[] { "tabepu0", "panelRight_EPU0", "0", "0" });
            // Only the MPU page node is expanded, so its logic page is visible in the page tree.
            this.treeView_Page.Nodes[0].Expand();
            this.SetDefaultSelectedForLgcEdit();
            // Each expander list opens one fixed panel. Together these set the initial layout of
            // the MPU, EPU and hardware-selection sidebars.
            this.xPanderPanelList_MPU.Expand(this.xPanderPanel1);
            this.xPanderPanelList_EPU.Expand(this.xPanderPanel5);
            this.xPanderPanelList_hardwareSlct.Expand(this.xPanderPanel_hardware_mnModule);
            // Invalidate asks the panel to repaint, so it draws the newly assigned hardware
            // graphic.
            this.pnlhc_hwc_center.Invalidate();
            // Empties the file path and resets the title to the bare program name, so neither
            // still shows the previous project's file.
            this.m_prjctFile.FullPath = "";
            this.Text = "GarroLix";
            this.tlspmenuitem_configIsConfirmed.Text = GarroLix.Properties.Resources.configNo;
            this.tlspmenuitem_configIsConfirmed.Image = GarroLix.Properties.Resources.cfgCfm;
            // Resets the interface values in the system-independent config, then refreshes the
            // navigation source with an empty string and true.
            this.m_prjctCnfg.SysIndpndntConfig.ResetInterfaceValue();
            this.RefreshCurrentNavDataSource("", true);
            // Stamps the last edit time after every view and setting has been rebuilt.
            this.pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = DateTime.Now;
        }
    }
}
