/*
 * Builds the right-hand side panel of the logic editor for one EPU and wires that EPU's signals
 * into the MPU's existing trees. It creates four tree views: inputs, function blocks, outputs and
 * diagnostics. Each tree is wrapped in a collapsible XPanderPanel, and the panels are stacked in
 * an XPanderPanelList inside a hidden Panel added to tbPg_logicEditor. Alongside this, it appends
 * EPU group nodes to treeView_MPU_input, tv_MPU_output and treeViewdiagmpu, so every call changes
 * those shared trees as well as building new controls. The function-block tree is filled from
 * m_lstlstEPUFBInfo, and output nodes for module 0 pins come from the hardware graphic in
 * pnlhc_hwc_center.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalvaZa;
using DORROVAN;
using GarroLix.Properties;
using UIControls;
using PrideTro;

namespace GarroLix
{
    public partial class FrmMain
    {
        /// <summary>
        /// The arguments are only concatenated into strings. sub goes into the Tag strings and the
        /// outer panel's Name. total goes into control names and every signal label, for example
        /// "s3.EPU[" + total + "]-&gt;MPU". type becomes the Tag, and through it the image key, of
        /// every group node created here. Because the MPU trees are searched by group text built
        /// from total, a call with a total whose group text already exists adds another 24 children
        /// to every group with that text.
        /// </summary>
        private void panelRightEpu(string sub, string total, string type)
        {
            // Input tree for the EPU logic. It holds a "From system" group with constants and a
            // "From MPU" group with 24 signals, both added further down after the shared MPU trees
            // are updated.
            TreeView treeViewEpuCurve = new TreeView();
            treeViewEpuCurve.BorderStyle = BorderStyle.None;
            treeViewEpuCurve.Dock = DockStyle.Fill;
            treeViewEpuCurve.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeViewEpuCurve.ImageIndex = 0;
            treeViewEpuCurve.ImageList = imageList_element;
            treeViewEpuCurve.Location = new System.Drawing.Point(0, 0);
            // Control names use total, while Tags use sub. Tag takes the form "EPU<sub>InputTree",
            // and the other trees use FBTree, OutputTree and DiagTree, so each tree of this EPU
            // can be told apart by its Tag suffix.
            treeViewEpuCurve.Name = "treeView_EPU" + total + "_input";
            treeViewEpuCurve.SelectedImageIndex = 0;
            treeViewEpuCurve.Size = new System.Drawing.Size(198, 432);
            treeViewEpuCurve.TabIndex = 3;
            treeViewEpuCurve.Tag = "EPU" + sub + "InputTree";
            // The drag handlers are the same ones the MPU trees use, so dragging out of this tree
            // is handled by the shared code. The function-block tree below attaches the two drag
            // handlers but not the MouseDown handler that the input, output and diagnostic trees
            // get.
            treeViewEpuCurve.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(OnTreeViewItemDrag);
            treeViewEpuCurve.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_MPU_input_QueryContinueDrag);
            treeViewEpuCurve.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_lgcUnit_IOD_MouseDown);

            // The function-block tree has four fixed top-level groups. Their children come from
            // the four lists m_lstlstEPUFBInfo[0] to [3], in that index order, so that field must
            // hold at least four lists before this runs.
            TreeView treeViewEpuFunction = new TreeView();
            treeViewEpuFunction.BorderStyle = BorderStyle.None;
            treeViewEpuFunction.Dock = DockStyle.Fill;
            treeViewEpuFunction.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            treeViewEpuFunction.Location = new System.Drawing.Point(0, 0);
            TreeNode n0f1 = new TreeNode();
            // Only the first group's name depends on sub, for example "fbNode1_" when sub is "1".
            // The other three groups have fixed names fb1, fb2 and fb3.
            n0f1.Name = "fbNode" + sub + "_";
            n0f1.Text = Resources.basicLogic;
            TreeNode n1f1 = new TreeNode();
            n1f1.Name = "fb1";
            n1f1.Text = Resources.motionLogic;
            TreeNode n2f1 = new TreeNode();
            n2f1.Name = "fb2";
            n2f1.Text = Resources.lidarLogic;
            TreeNode n3f1 = new TreeNode();
            n3f1.Name = "fb3";
            n3f1.Text = Resources.converter;
            // Add Nodes

            treeViewEpuFunction.Nodes.AddRange(new TreeNode[] { n0f1, n1f1, n2f1, n3f1 });
            // Child nodes of group 0 are named "fb0" plus the list index, for example i = 12 gives
            // "fb012". Their text starts as the block's _sFBName from the info list.
            for (int i = 0; i < m_lstlstEPUFBInfo[0].Count; i++)
            {
                TreeNode tn = new TreeNode();
                tn.Name = "fb0" + i.ToString();
                string strName = "";
                tn.Text = m_lstlstEPUFBInfo[0][i]._sFBName;
                // The name is only replaced when English is checked and Chinese is not. In every
                // other menu state the stored name is shown unchanged.
                if(ToolStripMenuItem_english.Checked && ToolStripMenuItem_chinese.Checked == false)
                {
                    // This is a reverse lookup in the two-language map: the stored block name is
                    // searched as a value, and on a hit its key becomes the node text. On a miss,
                    // strName is discarded and the stored name stays.
                    if (DAHelper.s_biDictTwoLangs_fb.TryGetKey(tn.Text, out strName))
                    {
                        tn.Text = strName;
                    }
                }             
                n0f1.Nodes.Add(tn);
            }

            // Same pattern as group 0 for the second list, with child names "fb1" plus the index.
            // For example, i = 0 gives "fb10", which is never equal to the group's own name "fb1".
            for (int i = 0; i < m_lstlstEPUFBInfo[1].Count; i++)
            {
                TreeNode tn = new TreeNode();
                tn.Name = "fb1" + i.ToString();
                string strName = "";
                tn.Text = m_lstlstEPUFBInfo[1][i]._sFBName;
                if (ToolStripMenuItem_english.Checked && ToolStripMenuItem_chinese.Checked == false)
                {
                    if (DAHelper.s_biDictTwoLangs_fb.TryGetKey(tn.Text, out strName))
                    {
                        tn.Text = strName;
                    }
                }
                n1f1.Nodes.Add(tn);
            }

            // Third list, children named "fb2" plus the index, translated under the same menu
            // condition.
            for (int i = 0; i < m_lstlstEPUFBInfo[2].Count; i++)
            {
                TreeNode tn = new TreeNode();
                tn.Name = "fb2" + i.ToString();
                string strName = "";
                tn.Text = m_lstlstEPUFBInfo[2][i]._sFBName;
                if (ToolStripMenuItem_english.Checked && ToolStripMenuItem_chinese.Checked == false)
                {
                    if (DAHelper.s_biDictTwoLangs_fb.TryGetKey(tn.Text, out strName))
                    {
                        tn.Text = strName;
                    }
                }
                n2f1.Nodes.Add(tn);
            }

            // Fourth list, children named "fb3" plus the index, translated under the same menu
            // condition.
            for (int i = 0; i < m_lstlstEPUFBInfo[3].Count; i++)
            {
                TreeNode tn = new TreeNode();
                tn.Name = "fb3" + i.ToString();
                string strName = "";
                tn.Text = m_lstlstEPUFBInfo[3][i]._sFBName;
                if (ToolStripMenuItem_english.Checked && ToolStripMenuItem_chinese.Checked == false)
                {
                    if (DAHelper.s_biDictTwoLangs_fb.TryGetKey(tn.Text, out strName))
                    {
                        tn.Text = strName;
                    }
                }
                n3f1.Nodes.Add(tn);
            }

            treeViewEpuFunction.Name = "treeView_EPU" + total + "_function";
            // imageList_EPU_function is indexed by position, not by key. That means its images
            // must follow the depth-first order assigned in the loop below.
            treeViewEpuFunction.ImageList = imageList_EPU_function;
            treeViewEpuFunction.Size = new System.Drawing.Size(198, 432);
            treeViewEpuFunction.TabIndex = 3;
            treeViewEpuFunction.Tag = "EPU" + sub + "FBTree";
            treeViewEpuFunction.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(OnTreeViewItemDrag);
            treeViewEpuFunction.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_MPU_input_QueryContinueDrag);
            // Image indices are given out depth-first in one running count: a group, then each of
            // its children, then the next group. For example, if group 0 has 3 blocks and group 1
            // has 2, then group 0 gets 0 and its blocks 1 to 3, group 1 gets 4 and its blocks 5
            // and 6, and group 2 gets 7. Adding or removing one block shifts the icon of every
            // later node.
            int index = 0;
            for (int k = 0; k < treeViewEpuFunction.Nodes.Count; k++)
            {
                treeViewEpuFunction.Nodes[k].ImageIndex = index;
                treeViewEpuFunction.Nodes[k].SelectedImageIndex = index;
                index += 1;
                for (int m = 0; m < treeViewEpuFunction.Nodes[k].Nodes.Count; m++)
                {
                    treeViewEpuFunction.Nodes[k].Nodes[m].ImageIndex = index;
                    treeViewEpuFunction.Nodes[k].Nodes[m].SelectedImageIndex = index;
                    index++;
                }
            }
            treeViewEpuFunction.SelectedNode = treeViewEpuFunction.Nodes[0]; // 解决打开逻辑后右边函数区默认被折叠的问题
            // ExpandAll is called on the selected node only, so just the first group and its
            // subtree open. The other three groups stay collapsed.
            treeViewEpuFunction.SelectedNode.ExpandAll();

            // Output tree for the EPU logic. It gets a "To MPU" group of 24 signals and, depending
            // on module 0's hardware, a group for two pin outputs.
            TreeView treeViewEpuOutput = new TreeView();
            treeViewEpuOutput.BorderStyle = BorderStyle.None;
            treeViewEpuOutput.Dock = DockStyle.Fill;
            treeViewEpuOutput.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            treeViewEpuOutput.ImageIndex = 0;
            treeViewEpuOutput.ImageList = imageList_element;
            treeViewEpuOutput.Location = new System.Drawing.Point(1, 25);
            // This tree's name uses the "tv_EPU" prefix, while the input and function trees use
            // "treeView_EPU". Any lookup by name must use the matching prefix.
            treeViewEpuOutput.Name = "tv_EPU" + total + "_output";
            treeViewEpuOutput.SelectedImageIndex = 0;
            treeViewEpuOutput.Size = new System.Drawing.Size(198, 432);
            treeViewEpuOutput.TabIndex = 0;
            treeViewEpuOutput.Tag = "EPU" + sub + "OutputTree";
            treeViewEpuOutput.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(OnTreeViewItemDrag);
            treeViewEpuOutput.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_MPU_input_QueryContinueDrag);
            treeViewEpuOutput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_lgcUnit_IOD_MouseDown);

            // Diagnostic tree for the EPU. It gets one group holding 16 user-defined diagnostic
            // outputs.
            TreeView treeViewDiagEpuPara = new TreeView();
            treeViewDiagEpuPara.BorderStyle = BorderStyle.None;
            treeViewDiagEpuPara.Dock = DockStyle.Fill;
            treeViewDiagEpuPara.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeViewDiagEpuPara.ImageIndex = 0;
            treeViewDiagEpuPara.ImageList = imageList_element;
            treeViewDiagEpuPara.Location = new System.Drawing.Point(0, 0);
            treeViewDiagEpuPara.Name = "treeViewdiagepu" + total;
            treeViewDiagEpuPara.SelectedImageIndex = 0;
            treeViewDiagEpuPara.Size = new System.Drawing.Size(198, 432);
            treeViewDiagEpuPara.TabIndex = 3;
            treeViewDiagEpuPara.Tag = "EPU" + sub + "DiagTree";
            treeViewDiagEpuPara.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(OnTreeViewItemDrag);
            treeViewDiagEpuPara.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_MPU_input_QueryContinueDrag);
            treeViewDiagEpuPara.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_lgcUnit_IOD_MouseDown);

            // Adds an EPU group to the MPU's input tree. The group's text "From EPU[total]" is
            // what the loop below searches for.
            TreeNode fromEpu = new TreeNode();
            fromEpu.Name = "From EPU" + total;
            fromEpu.Text = "From EPU[" + total + "]";
            fromEpu.Tag = type;
            fromEpu.ImageKey = fromEpu.Tag.ToString();
            fromEpu.SelectedImageKey = fromEpu.Tag.ToString();
            treeView_MPU_input.Nodes.Add(fromEpu);
            // All root nodes are scanned and every node whose text matches receives the 24
            // children, not only the node just added.
            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
            {
                if (treeView_MPU_input.Nodes[i].Text == "From EPU[" + total + "]")
                {
                    for (int j = 0; j < 24; j++)
                    {
                        TreeNode tn = new TreeNode();
                        // Signal names run s0 to s23. For example, total "2" and j = 5 give
                        // "s5.EPU[2]->MPU". These are the same strings the EPU's own "To MPU"
                        // group uses further down, so the sending and receiving sides of a signal
                        // carry an identical name.
                        tn.Name = "s" + Convert.ToString(j) + ".EPU[" + total + "]->MPU";
                        tn.Text = "s" + Convert.ToString(j) + ".EPU[" + total + "]->MPU";
                        // The Tag holds the resource string and is reused as the image key, so
                        // imageList_element is expected to contain an image under that key.
                        tn.Tag = Resources.singlebytesr;
                        tn.ImageKey = tn.Tag.ToString();
                        tn.SelectedImageKey = tn.Tag.ToString();
                        treeView_MPU_input.Nodes[i].Nodes.Add(tn);
                    }
                }
            }

            // Mirror of the block above, for the MPU's output tree. The group text "To EPU[total]"
            // is searched by text in the same way.
            TreeNode toEpu = new TreeNode();
            toEpu.Name = "ToEPU" + total;
            toEpu.Text = "To EPU[" + total + "]";
            toEpu.Tag = type;
            toEpu.ImageKey = toEpu.Tag.ToString();
            toEpu.SelectedImageKey = toEpu.Tag.ToString();
            tv_MPU_output.Nodes.Add(toEpu);
            for (int i = 0; i < tv_MPU_output.Nodes.Count; i++)
            {
                if (tv_MPU_output.Nodes[i].Text == "To EPU[" + total + "]")
                {
                    for (int j = 0; j < 24; j++)
                    {
                        TreeNode tn = new TreeNode();
                        // For example, total "2" and j = 0 give "s0.MPU->EPU[2]". This matches the
                        // child names of the EPU input tree's "From MPU" group built further down.
                        tn.Name = "s" + Convert.ToString(j) + ".MPU->EPU[" + total + "]";
                        tn.Text = "s" + Convert.ToString(j) + ".MPU->EPU[" + total + "]";
                        tn.Tag = Resources.singlebytesr;
                        tn.ImageKey = tn.Tag.ToString();
                        tn.SelectedImageKey = tn.Tag.ToString();
                        tv_MPU_output.Nodes[i].Nodes.Add(tn);
                    }
                }
            }

            // Adds this EPU's group to the MPU diagnostic tree. The name joins the replacement
            // name and total with no brackets, while the text puts total in brackets. The children
            // below are built from the bracketed text.
            TreeNode broadcastToEpu = new TreeNode();
            broadcastToEpu.Name = BGCommonDef.s_en0000ReplacementName + total;
            broadcastToEpu.Text = BGCommonDef.s_en0000ReplacementName + "[" + total + "]";
            broadcastToEpu.Tag = type;
            broadcastToEpu.ImageKey = broadcastToEpu.Tag.ToString();
            broadcastToEpu.SelectedImageKey = broadcastToEpu.Tag.ToString();
            treeViewdiagmpu.Nodes.Add(broadcastToEpu);
            string diagImageKey = Resources.diagnosticinput;
            // The count is read after the Add, so index nodescount - 1 is the group just appended.
            // This holds as long as nothing else is added to treeViewdiagmpu between these lines.
            int nodescount = treeViewdiagmpu.Nodes.Count;

            // Each diagnostic child's text and name are a label plus "." plus the group text, so
            // the group text doubles as a suffix identifying the EPU.
            TreeNode validConfigNode = new TreeNode();
            validConfigNode.Text = Resources.epuValidConfig + "." + broadcastToEpu.Text;
            validConfigNode.Name = Resources.epuValidConfig + "." + broadcastToEpu.Text;
            validConfigNode.Tag = diagImageKey;
            validConfigNode.ImageKey = validConfigNode.Tag.ToString();
            validConfigNode.SelectedImageKey = validConfigNode.Tag.ToString();
            treeViewdiagmpu.Nodes[nodescount - 1].Nodes.Add(validConfigNode);

            // Four encoder fault entries, numbered 1 to 4 because of m + 1, all marked with the
            // diagnostic input image.
            for (int m = 0; m < 4; m++)
            {
                TreeNode encoderFaultNode = new TreeNode();
                encoderFaultNode.Text = Resources.encoder + (m + 1) + Resources.fault + "." + broadcastToEpu.Text;
                encoderFaultNode.Name = Resources.encoder + (m + 1) + Resources.fault + "." + broadcastToEpu.Text;
                encoderFaultNode.Tag = diagImageKey;
                encoderFaultNode.ImageKey = encoderFaultNode.Tag.ToString();
                encoderFaultNode.SelectedImageKey = encoderFaultNode.Tag.ToString();
                treeViewdiagmpu.Nodes[nodescount - 1].Nodes.Add(encoderFaultNode);
            }
            // Sixteen user-defined entries numbered 0 to 15. Their names equal the 16 names later
            // put in this EPU's own diagnostic tree, because both build on the same bracketed
            // group text. Only the image key differs: diagnosticinput here and diagnosticoutput
            // there.
            for (int i = 0; i < 16; i++)
            {
                TreeNode userdefineta = new TreeNode();
                userdefineta.Text = "Usr def " + i + "." + broadcastToEpu.Text;
                userdefineta.Name = "Usr def " + i + "." + broadcastToEpu.Text;
                userdefineta.Tag = diagImageKey;
                userdefineta.ImageKey = userdefineta.Tag.ToString();
                userdefineta.SelectedImageKey = userdefineta.Tag.ToString();
                treeViewdiagmpu.Nodes[nodescount - 1].Nodes.Add(userdefineta);
            }

            // Added first, so it becomes Nodes[0] of the input tree. That makes it the node
            // selected and expanded at the end of the method.
            TreeNode fromDtSystem = new TreeNode();
            fromDtSystem.Name = "FromSystem";
            fromDtSystem.Text = Resources.from_system;
            fromDtSystem.Tag = type;
            fromDtSystem.ImageKey = fromDtSystem.Tag.ToString();
            fromDtSystem.SelectedImageKey = fromDtSystem.Tag.ToString();
            treeViewEpuCurve.Nodes.Add(fromDtSystem);

            TreeNode fromMpu = new TreeNode();
            fromMpu.Name = "FromMPU";
            fromMpu.Text = "From MPU";
            fromMpu.Tag = type;
            fromMpu.ImageKey = fromMpu.Tag.ToString();
            fromMpu.SelectedImageKey = fromMpu.Tag.ToString();
            treeViewEpuCurve.Nodes.Add(fromMpu);
            // One pass over the input tree's roots fills both groups. Each one is recognised by
            // its text, either "From MPU" or the from_system resource.
            for (int i = 0; i < treeViewEpuCurve.Nodes.Count; i++)
            {
                if (treeViewEpuCurve.Nodes[i].Text == "From MPU")
                {
                    for (int j = 0; j < 24; j++)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Name = "s" + Convert.ToString(j) + ".MPU->EPU[" + total + "]";
                        tn.Text = "s" + Convert.ToString(j) + ".MPU->EPU[" + total + "]";
                        tn.Tag = Resources.singlebytesr;
                        tn.ImageKey = tn.Tag.ToString();
                        tn.SelectedImageKey = tn.Tag.ToString();
                        treeViewEpuCurve.Nodes[i].Nodes.Add(tn);
                    }
                }
                // The system group gets exactly two constant nodes. For j = 0 the text and name
                // are Constant0, and for j = 1 they are Constant1.
                if(treeViewEpuCurve.Nodes[i].Text == Resources.from_system)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        TreeNode tn = new TreeNode();
                        if (j == 0)
                        {
                            tn.Text = Resources.Constant0;
                            tn.Name = Resources.Constant0;
                        }
                        else
                        {
                            tn.Text = Resources.Constant1;
                            tn.Name = Resources.Constant1;
                        }
                        // For constants, the Tag and image key are the node's own text.
                        // imageList_element therefore needs images keyed by the two constant
                        // strings.
                        tn.Tag = tn.Text;
                        tn.ImageKey = tn.Tag.ToString();
                        tn.SelectedImageKey = tn.Tag.ToString();
                        treeViewEpuCurve.Nodes[i].Nodes.Add(tn);
                    }
                }
            }

            // Text of the pin group, the replacement name followed by "[0]". The group node's Name
            // uses "0" without brackets, so name lookups and text comparisons use different
            // strings.
            string mc12_0 = BGCommonDef.s_mc12ReplacementName + "[0]";
            TreeNode toMpu = new TreeNode();
            toMpu.Name = "ToMPU";
            toMpu.Text = "To MPU";
            toMpu.Tag = type;
            toMpu.ImageKey = toMpu.Tag.ToString();
            toMpu.SelectedImageKey = toMpu.Tag.ToString();
            treeViewEpuOutput.Nodes.Add(toMpu);
            TreeNode tn_mc12_0 = new TreeNode();
            tn_mc12_0.Name = BGCommonDef.s_mc12ReplacementName + "0";
            tn_mc12_0.Text = mc12_0;
            // This group uses the fixed tag and image key TYPE_MC12 instead of type. It is only
            // attached to the tree inside the else branches further down.
            tn_mc12_0.Tag = "TYPE_MC12";
            tn_mc12_0.ImageKey = "TYPE_MC12";
            tn_mc12_0.SelectedImageKey = "TYPE_MC12";
            // This flag records whether a group with text mc12_0 is already in the output tree.
            // When it is true, pin entries are appended to the existing group. When it is false,
            // the pin entries go into tn_mc12_0, which is then attached.
            bool isFinishPosToMod0 = false;
            for (int i = 0; i < treeViewEpuOutput.Nodes.Count; i++)
            {
                if (treeViewEpuOutput.Nodes[i].Text == "To MPU")
                {
                    for (int j = 0; j < 24; j++)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Name = "s" + Convert.ToString(j) + ".EPU[" + total + "]->MPU";
                        tn.Text = "s" + Convert.ToString(j) + ".EPU[" + total + "]->MPU";
                        tn.Tag = Resources.singlebytesr;
                        tn.ImageKey = tn.Tag.ToString();
                        tn.SelectedImageKey = tn.Tag.ToString();
                        treeViewEpuOutput.Nodes[i].Nodes.Add(tn);
                    }
                }
                if(treeViewEpuOutput.Nodes[i].Text == mc12_0)
                {
                    isFinishPosToMod0 = true;
                }
            }

            // Path suffix appended to the pin element's names. With mc12_0 written as M[0], a pin
            // element named E gets the node name "E.M[0].RD1". Pin 29 below uses RD2.
            string strStPath = "." + mc12_0 + ".RD1";
            // Pin entries are added only when module 0's ModuleType is 0. GetHardWareGraphic is
            // called again for each property access. Indexes 28 and 29 require that module to have
            // at least 30 pins.
            if (pnlhc_hwc_center.GetHardWareGraphic().ModuleList[0].ModuleType == 0)
            {
                string pinEName, pinCName;
                // Only a pin that has an element attached produces a node. The node's name comes
                // from the element's Name and its visible text from ReName[0], so ReName must have
                // at least one entry.
                if (pnlhc_hwc_center.GetHardWareGraphic().ModuleList[0].Pins[28].Element != null)
                {
                    pinEName = pnlhc_hwc_center.GetHardWareGraphic().ModuleList[0].Pins[28].Element.Name;
                    pinCName = pnlhc_hwc_center.GetHardWareGraphic().ModuleList[0].Pins[28].Element.ReName[0];
                    // When the group already exists, the RD1 entry is added to every root whose
                    // text is mc12_0.
                    if (isFinishPosToMod0 )
                    {
                        for (int i = 0; i < treeViewEpuOutput.Nodes.Count; i++)
                        {
                            if (treeViewEpuOutput.Nodes[i].Text == mc12_0)
                            {
                                TreeNode tn_element = new TreeNode();
                                tn_element.Name = pinEName + strStPath;
                                tn_element.Text = pinCName + strStPath;
                                // The Tag is the element name plus " output", and it also serves
                                // as the image key. For an element named E, imageList_element
                                // needs an image under "E output".
                                tn_element.Tag = pinEName + " output";
                                tn_element.ImageKey = tn_element.Tag.ToString();
                                tn_element.SelectedImageKey = tn_element.Tag.ToString();
                                treeViewEpuOutput.Nodes[i].Nodes.Add(tn_element);
                            }
                        }
                    }
                    else
                    {
                        //添加元件                                
                        TreeNode tn_element = new TreeNode();
                        tn_element.Name = pinEName + strStPath;
                        tn_element.Text = pinCName + strStPath;
                        tn_element.Tag = pinEName + " output";
                        tn_element.ImageKey = tn_element.Tag.ToString();
                        tn_element.SelectedImageKey = tn_element.Tag.ToString();
                        tn_mc12_0.Nodes.Add(tn_element);
                        treeViewEpuOutput.Nodes.Add(tn_mc12_0);
                        // Setting the flag here makes pin 29 append to the group just attached,
                        // instead of attaching tn_mc12_0 a second time.
                        isFinishPosToMod0 = true;
                    }
                }
                // The RD2 suffix is assigned even when pin 28 had no element, because pin 29 is
                // checked independently.
                strStPath = "." + mc12_0 + ".RD2";
                if (pnlhc_hwc_center.GetHardWareGraphic().ModuleList[0].Pins[29].Element != null)
                {
                    pinEName = pnlhc_hwc_center.GetHardWareGraphic().ModuleList[0].Pins[29].Element.Name;
                    pinCName = pnlhc_hwc_center.GetHardWareGraphic().ModuleList[0].Pins[29].Element.ReName[0];
                    if (isFinishPosToMod0)
                    {
                        for (int i = 0; i < treeViewEpuOutput.Nodes.Count; i++)
                        {
                            if (treeViewEpuOutput.Nodes[i].Text == mc12_0)
                            {
                                TreeNode tn_element = new TreeNode();
                                tn_element.Name = pinEName + strStPath;
                                tn_element.Text = pinCName + strStPath;
                                tn_element.Tag = pinEName + " output";
                                tn_element.ImageKey = tn_element.Tag.ToString();
                                tn_element.SelectedImageKey = tn_element.Tag.ToString();
                                treeViewEpuOutput.Nodes[i].Nodes.Add(tn_element);
                            }
                        }
                    }
                    else
                    {
                        //添加元件                                
                        TreeNode tn_element = new TreeNode();
                        tn_element.Name = pinEName + strStPath;
                        tn_element.Text = pinCName + strStPath;
                        tn_element.Tag = pinEName + " output";
                        tn_element.ImageKey = tn_element.Tag.ToString();
                        tn_element.SelectedImageKey = tn_element.Tag.ToString();
                        tn_mc12_0.Nodes.Add(tn_element);
                        // This branch runs only when pin 28 produced nothing. tn_mc12_0 is
                        // attached here with the RD2 entry as its only child.
                        treeViewEpuOutput.Nodes.Add(tn_mc12_0);
                    }
                }
            }

            // Root of the EPU diagnostic tree. It uses the same name and text as the group
            // appended to treeViewdiagmpu above.
            TreeNode tnDiag = new TreeNode();
            tnDiag.Name = BGCommonDef.s_en0000ReplacementName + total;
            tnDiag.Text = BGCommonDef.s_en0000ReplacementName + "[" + total + "]";
            tnDiag.Tag = type;
            tnDiag.ImageKey = tnDiag.Tag.ToString();
            tnDiag.SelectedImageKey = tnDiag.Tag.ToString();
            treeViewDiagEpuPara.Nodes.Add(tnDiag);
            // Image key for diagnostic outputs. It contrasts with the diagnosticinput key used for
            // the same-named entries in the MPU diagnostic tree.
            string picarkeyOutput = Resources.diagnosticoutput;
            for (int i = 0; i < 16; i++)
            {
                TreeNode userdefineta = new TreeNode();
                userdefineta.Text = "Usr def " + i + "." + tnDiag.Text;
                userdefineta.Name = "Usr def " + i + "." + tnDiag.Text;
                userdefineta.Tag = picarkeyOutput;
                userdefineta.ImageKey = userdefineta.Tag.ToString();
                userdefineta.SelectedImageKey = userdefineta.Tag.ToString();
                // The tree was created empty in this method, so Nodes[0] is tnDiag.
                treeViewDiagEpuPara.Nodes[0].Nodes.Add(userdefineta);
            }

            // Selection and ExpandAll target the first root of each tree. For the input tree that
            // is the system-constants group, for the output tree "To MPU", and for the diagnostic
            // tree the user-defined group. Each tree is guaranteed at least one root at this
            // point.
            treeViewEpuCurve.SelectedNode = treeViewEpuCurve.Nodes[0];
            treeViewEpuCurve.SelectedNode.ExpandAll();
            treeViewEpuOutput.SelectedNode = treeViewEpuOutput.Nodes[0];
            treeViewEpuOutput.SelectedNode.ExpandAll();
            treeViewDiagEpuPara.SelectedNode = treeViewDiagEpuPara.Nodes[0];
            treeViewDiagEpuPara.SelectedNode.ExpandAll();

            // The first of four collapsible sections, holding the input tree. It is the only
            // section with Expand set, and it is sized 457 high against 25 for the others, so it
            // is the one shown open.
            XPanderPanel xPanderPanelepufbinput;
            xPanderPanelepufbinput = new XPanderPanel();
            xPanderPanelepufbinput.SuspendLayout();
            xPanderPanelepufbinput.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            xPanderPanelepufbinput.ColorScheme = UIControls.ColorScheme.Blue;
            xPanderPanelepufbinput.Controls.Add(treeViewEpuCurve);
            xPanderPanelepufbinput.CustomColors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            xPanderPanelepufbinput.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(162)))), ((int)(((byte)(165)))));
            xPanderPanelepufbinput.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepufbinput.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepufbinput.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepufbinput.CustomColors.CaptionCloseIcon = System.Drawing.Color.Red;
            xPanderPanelepufbinput.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            // The four-argument FromArgb takes alpha first, so the begin and end caption gradient
            // stops are partly transparent while the middle stop is opaque.
            xPanderPanelepufbinput.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            xPanderPanelepufbinput.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(215)))), ((int)(((byte)(219)))), ((int)(((byte)(222)))));
            xPanderPanelepufbinput.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(234)))), ((int)(((byte)(237)))));
            xPanderPanelepufbinput.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepufbinput.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepufbinput.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepufbinput.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepufbinput.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepufbinput.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepufbinput.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            xPanderPanelepufbinput.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            // The flat caption gradient begin also has an alpha value in the first argument. The
            // end colour given next is opaque.
            xPanderPanelepufbinput.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            xPanderPanelepufbinput.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            xPanderPanelepufbinput.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(162)))), ((int)(((byte)(165)))));
            xPanderPanelepufbinput.Expand = true;
            xPanderPanelepufbinput.ForeColor = System.Drawing.SystemColors.ControlText;
            xPanderPanelepufbinput.Image = null;
            xPanderPanelepufbinput.Name = "xPanderPanel1";
            xPanderPanelepufbinput.Size = new System.Drawing.Size(200, 457);
            xPanderPanelepufbinput.TabIndex = 2;
            xPanderPanelepufbinput.Text = Resources.input;
            xPanderPanelepufbinput.ToolTipTextCloseIcon = null;
            xPanderPanelepufbinput.ToolTipTextExpandIconPanelCollapsed = null;
            xPanderPanelepufbinput.ToolTipTextExpandIconPanelExpanded = null;
            xPanderPanelepufbinput.ResumeLayout(false);

            // The function-block section. Its caption gradient uses the same opaque colour at all
            // three stops, unlike the input and output sections.
            XPanderPanel xPanderPanelfb;
            xPanderPanelfb = new XPanderPanel();
            xPanderPanelfb.SuspendLayout();
            xPanderPanelfb.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            xPanderPanelfb.ColorScheme = UIControls.ColorScheme.Blue;
            xPanderPanelfb.Controls.Add(treeViewEpuFunction);
            xPanderPanelfb.CustomColors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            xPanderPanelfb.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(162)))), ((int)(((byte)(165)))));
            xPanderPanelfb.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelfb.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelfb.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelfb.CustomColors.CaptionCloseIcon = System.Drawing.Color.Red;
            xPanderPanelfb.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            xPanderPanelfb.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            xPanderPanelfb.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            xPanderPanelfb.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            xPanderPanelfb.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelfb.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelfb.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelfb.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelfb.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelfb.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelfb.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            xPanderPanelfb.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            xPanderPanelfb.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            xPanderPanelfb.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.White;
            xPanderPanelfb.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(162)))), ((int)(((byte)(165)))));
            xPanderPanelfb.ForeColor = System.Drawing.SystemColors.ControlText;
            xPanderPanelfb.Image = null;
            xPanderPanelfb.Name = "xPanderPanel2";
            // A height of 25 leaves only the caption visible until the section is expanded.
            xPanderPanelfb.Size = new System.Drawing.Size(200, 25);
            xPanderPanelfb.TabIndex = 0;
            xPanderPanelfb.Text = Resources.functionBlcks;
            xPanderPanelfb.ToolTipTextCloseIcon = null;
            xPanderPanelfb.ToolTipTextExpandIconPanelCollapsed = null;
            xPanderPanelfb.ToolTipTextExpandIconPanelExpanded = null;
            xPanderPanelfb.ResumeLayout(false);

            // The output section, built with the same settings pattern as the input section but
            // without setting Expand.
            XPanderPanel xPanderPanelepuoutput;
            xPanderPanelepuoutput = new XPanderPanel();
            xPanderPanelepuoutput.SuspendLayout();
            xPanderPanelepuoutput.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            xPanderPanelepuoutput.ColorScheme = UIControls.ColorScheme.Blue;
            xPanderPanelepuoutput.Controls.Add(treeViewEpuOutput);
            xPanderPanelepuoutput.CustomColors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            xPanderPanelepuoutput.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(162)))), ((int)(((byte)(165)))));
            xPanderPanelepuoutput.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepuoutput.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepuoutput.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepuoutput.CustomColors.CaptionCloseIcon = System.Drawing.Color.Red;
            xPanderPanelepuoutput.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            xPanderPanelepuoutput.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(243)))));
            xPanderPanelepuoutput.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(215)))), ((int)(((byte)(219)))), ((int)(((byte)(222)))));
            xPanderPanelepuoutput.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(234)))), ((int)(((byte)(237)))));
            xPanderPanelepuoutput.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepuoutput.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepuoutput.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepuoutput.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepuoutput.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepuoutput.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanderPanelepuoutput.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            xPanderPanelepuoutput.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            xPanderPanelepuoutput.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            xPanderPanelepuoutput.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.Lime;
            xPanderPanelepuoutput.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(162)))), ((int)(((byte)(165)))));
            xPanderPanelepuoutput.ForeColor = System.Drawing.SystemColors.ControlText;
            xPanderPanelepuoutput.Image = null;
            xPanderPanelepuoutput.Name = "xPanderPanel3";
            xPanderPanelepuoutput.Size = new System.Drawing.Size(200, 25);
            xPanderPanelepuoutput.TabIndex = 1;
            xPanderPanelepuoutput.Text = Resources.output;
            xPanderPanelepuoutput.ToolTipTextCloseIcon = null;
            xPanderPanelepuoutput.ToolTipTextExpandIconPanelCollapsed = null;
            xPanderPanelepuoutput.ToolTipTextExpandIconPanelExpanded = null;
            xPanderPanelepuoutput.ResumeLayout(false);

            // The diagnostic section, holding this EPU's diagnostic tree. It carries the same
            // colour set as the output section.
            XPanderPanel xPanDiagEepuInput;
            xPanDiagEepuInput = new XPanderPanel();
            xPanDiagEepuInput.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            xPanDiagEepuInput.ColorScheme = UIControls.ColorScheme.Blue;
            xPanDiagEepuInput.Controls.Add(treeViewDiagEpuPara);
            xPanDiagEepuInput.CustomColors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            xPanDiagEepuInput.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(162)))), ((int)(((byte)(165)))));
            xPanDiagEepuInput.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanDiagEepuInput.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanDiagEepuInput.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanDiagEepuInput.CustomColors.CaptionCloseIcon = System.Drawing.Color.Red;
            xPanDiagEepuInput.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            xPanDiagEepuInput.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(243)))));
            xPanDiagEepuInput.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(215)))), ((int)(((byte)(219)))), ((int)(((byte)(222)))));
            xPanDiagEepuInput.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(234)))), ((int)(((byte)(237)))));
            xPanDiagEepuInput.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanDiagEepuInput.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanDiagEepuInput.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanDiagEepuInput.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanDiagEepuInput.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanDiagEepuInput.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
            xPanDiagEepuInput.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            xPanDiagEepuInput.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            xPanDiagEepuInput.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            xPanDiagEepuInput.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.Lime;
            xPanDiagEepuInput.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(162)))), ((int)(((byte)(165)))));
            xPanDiagEepuInput.ForeColor = System.Drawing.SystemColors.ControlText;
            xPanDiagEepuInput.Image = null;
            // Unlike the list name below, this section's name is fixed and does not include total.
            xPanDiagEepuInput.Name = "xPanderPaneldiagepu0";
            xPanDiagEepuInput.Size = new System.Drawing.Size(200, 25);
            xPanDiagEepuInput.TabIndex = 3;
            xPanDiagEepuInput.Text = Resources.diagnose;
            xPanDiagEepuInput.ToolTipTextCloseIcon = null;
            xPanDiagEepuInput.ToolTipTextExpandIconPanelCollapsed = null;
            xPanDiagEepuInput.ToolTipTextExpandIconPanelExpanded = null;

            // Stacks the four sections in the order they are added: input, function blocks,
            // output, diagnostics.
            XPanderPanelList xPanderPanelListEpu;
            xPanderPanelListEpu = new XPanderPanelList();
            xPanderPanelListEpu.SuspendLayout();
            xPanderPanelListEpu.CaptionStyle = UIControls.CaptionStyle.None;
            xPanderPanelListEpu.ColorScheme = ColorScheme.Blue;
            xPanderPanelListEpu.Controls.Add(xPanderPanelepufbinput);
            xPanderPanelListEpu.Controls.Add(xPanderPanelfb);
            xPanderPanelListEpu.Controls.Add(xPanderPanelepuoutput); 
            xPanderPanelListEpu.Controls.Add(xPanDiagEepuInput); 
            xPanderPanelListEpu.Dock = System.Windows.Forms.DockStyle.Fill;
            // A default-constructed Color equals Color.Empty, so no gradient colour is given for
            // the list background.
            xPanderPanelListEpu.GradientBackground = new System.Drawing.Color();
            xPanderPanelListEpu.Location = new System.Drawing.Point(0, 0);
            // The list's name and text both embed total, for example "xPanderPanelList_EPU2".
            xPanderPanelListEpu.Name = "xPanderPanelList_EPU" + total;
            xPanderPanelListEpu.PanelColors = null;
            xPanderPanelListEpu.ShowExpandIcon = true;
            xPanderPanelListEpu.Size = new System.Drawing.Size(200, 532);
            xPanderPanelListEpu.TabIndex = 3;
            xPanderPanelListEpu.Text = "xPanderPanelList_EPU" + total;
            xPanderPanelListEpu.ResumeLayout(false);

            // Outer container docked to the right of the logic editor page. Its Name uses sub and
            // its Tag is "EPU" + sub, and these strings are what tell one EPU's panel from
            // another.
            Panel panelRightEpu = new Panel();
            panelRightEpu.SuspendLayout();
            panelRightEpu.Controls.Add(xPanderPanelListEpu);
            panelRightEpu.BackColor = Color.White;
            panelRightEpu.Controls.Add(xPanderPanelListEpu);
            panelRightEpu.Dock = DockStyle.Right;
            panelRightEpu.Location = new System.Drawing.Point(969, 5);
            panelRightEpu.Name = "panelRight_EPU" + sub;
            panelRightEpu.Size = new System.Drawing.Size(200, 532);
            panelRightEpu.TabIndex = 1;
            panelRightEpu.Tag = "EPU" + sub;
            panelRightEpu.ResumeLayout(false);
            // The panel is added hidden, so nothing appears on the page until other code sets
            // Visible to true.
            panelRightEpu.Visible = false;
            tbPg_logicEditor.Controls.Add(panelRightEpu);
        }
    }
}
