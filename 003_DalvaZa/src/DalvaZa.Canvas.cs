/*
 * Acts as a drawing panel for one bound LogicGraphic. It keeps the view state (zoom scale, canvas
 * origin in control pixels, clip rectangle in canvas units) and maps points and rectangles between
 * control pixels and canvas units. It draws the background grid and reads pixels back from the
 * off-screen buffer. A second group of methods reacts to a function block's parameter changes: it
 * creates or removes optional input and output nodes, sets the nodes' inverted flags, moves the
 * block between its error and normal states, and then repaints. Most instance members dereference
 * m_graphic, so CreateGraphic, BindGraphic or SetLogicGraphic must run first. InitDLLDalvaZa sets
 * up static state shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;
using DORROVAN;
using DalvaZa.Properties;

namespace DalvaZa
{
    public partial class DalvaZa : System.Windows.Forms.Panel
    {
      

        #region 私有函数
		private bool		    m_bShowGrid = true;			// true表示显示网格
		private bool        m_bShowTextDescption = true ;       //  是否显示文字
        //保存缩放系数
        private float	m_fScale = 1.0F;			// 设备区比例系数
        //放大比例
        private float m_fMaxScaleToHide = 0.8f;
        //设备参考坐标原点在控制坐标系的坐标（控制坐标系-》画布坐标系）
        public Point	m_ptCanvas = new Point(0, 0);
        private bool _isFirstClick = true;
        #endregion 私有函数

        // 判断是否存在 helmSteeringMonitor 的端子，根据端子状态是否需要重绘组件
        private void ChangNodes_helmSteeringMonitor(PGCmpntFuncBlock fb, int nInputTypeChecked_old, int nInputTypeChecked_new)
        {
            // Only blocks made from the helmSteeringMonitor template are handled. For any other
            // template the call returns at once and changes nothing.
            if (fb.TemplateName != ResourceStringDefinition.helmSteeringMonitor)
            {
                return;
            }
            // If the input type is unchanged, nothing is created, removed or repainted.
            if (nInputTypeChecked_old == nInputTypeChecked_new)
            {
                return;
            }
            // Each per-node call ORs its result in here. The three node changes then share a
            // single repaint at the end.
            bool bNodeChanged = false;
            int[] nBoolVarArr = null;
            string sNodeName_rt = ResourceStringDefinition.OOTSt;
            bool bNodeChanged_rt = false;
            // In this branch the value array is passed to the sub-method as nEnable, where 1
            // creates and 0 removes. Trace for {0, 0, 1}: pSIn1 and pSIn2 are removed and aEIn is
            // created.
            if (nInputTypeChecked_new == 1) // UI8, optional 'OOTSt' no need to use
            {
                // The position in this array selects the node through the if chain below, so entry
                // i and the node name must stay in step.
                nBoolVarArr = new int[] {0, 0, 1};
                for (int i = 0; i < nBoolVarArr.Length; i++)
                {
                    string sNodeName = string.Empty;
                    if (i == 0) // pinSwitchUi8_In1_Word
                    {
                        sNodeName = ResourceStringDefinition.pSIn1;
                    }
                    else if (i == 1) // pinSwitchUi8_In2_Word
                    {
                        sNodeName = ResourceStringDefinition.pSIn2;
                    }
                    else if (i == 2) // airEnclosureStatus_In_Word
                    {
                        sNodeName = ResourceStringDefinition.aEIn;
                    }
                    else
                    {
                        break;
                    }
                    bNodeChanged |= ChangNodes_helmSteeringMonitor_sub(fb, sNodeName, nBoolVarArr[i]);
                }

                // Creates the OOTSt output with id 1 and type BOOL. When the call reports a
                // creation, positions are recomputed with the flag pair (false, true), the reverse
                // of the (true, false) used after input-node changes.
                if (fb.CreateOptionalNode(sNodeName_rt, NodeType.OUTPUT, 1, NodeDataType.BOOL, ref bNodeChanged_rt))
                {
                    RectangleF rectOld = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref rectOld);
                }
            }
            else // other, OOTSt always has
            {
                // The name order differs from the branch above: here index 0 is aEIn. Tracing {0,
                // 1, 1} removes aEIn and creates pSIn1 and pSIn2.
                nBoolVarArr = new int[] { 0, 1, 1 }; // [enable, disable]
                for (int i = 0; i < nBoolVarArr.Length; i++)
                {
                    string sNodeName = string.Empty;
                    if (i == 0) // airEnclosureStatus_In_Word
                    {
                        sNodeName = ResourceStringDefinition.aEIn;
                    }
                    else if (i == 1) // pinSwitchUi8_In1_Word
                    {
                        sNodeName = ResourceStringDefinition.pSIn1;
                    }
                    else if (i == 2) // pinSwitchUi8_In2_Word
                    {
                        sNodeName = ResourceStringDefinition.pSIn2;
                    }
                    else
                    {
                        break;
                    }
                    bNodeChanged |= ChangNodes_helmSteeringMonitor_sub(fb, sNodeName, nBoolVarArr[i]);
                }

                // The sub-methods use ManageNodeNotSelected to remove a node. Here it is applied
                // to the OOTSt output.
                bool bNodeChanged2 = false;
                bool flag1 = fb.ManageNodeNotSelected(sNodeName_rt, NodeType.OUTPUT, ref bNodeChanged2, false);
                // Positions are recomputed only when the removal reports that the node list
                // changed.
                if (bNodeChanged2)
                {
                    RectangleF rectOld = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref rectOld);
                }
                if (flag1) // need to redraw
                {
                    bNodeChanged_rt = true;
                }
            }

            // Invalidate(false) marks the whole client area dirty without invalidating child
            // controls. Update then paints it synchronously, so the new nodes are visible before
            // the method returns.
            if (bNodeChanged || bNodeChanged_rt)
            {
                this.Invalidate(false);
                this.Update();
            }
        }

        /// <summary>
        /// Returns true when the canvas must be repainted. That happens when the node set changed
        /// or the block's error state flipped.
        /// </summary>
        private bool ChangNodes_helmSteeringMonitor_sub(PGCmpntFuncBlock fb, string sNodeNameRelated, int nEnable)
        {
            // An empty name means no node was picked, so the call does nothing and reports no
            // change.
            if (sNodeNameRelated == string.Empty)
            {
                return false;
            }

            int nID = -1;
            NodeDataType node_type = NodeDataType.BOOL;
            // Maps the name to the node's id and data type: aEIn is id 0 of type UINT8; pSIn1 and
            // pSIn2 are ids 1 and 2 of type BOOL. Any other name returns false without touching
            // the block.
            if (sNodeNameRelated == ResourceStringDefinition.aEIn) // index: 0
            {
                nID = 0;
                node_type = NodeDataType.UINT8;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.pSIn1) // index: 1, inverse
            {
                nID = 1;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.pSIn2) // index: 2, inverse
            {
                nID = 2;
            }
            else
            {
                return false;
            }

            bool bNodeChanged = false;
            // In this method 1 creates and 0 removes. That is the opposite of the RadarZoneSwitch
            // sub-methods, where 0 creates.
            if (nEnable == 1)
            {
                // CreateOptionalNode writes its own change report into bNodeChanged through the
                // ref argument. That report becomes part of the return value.
                if (fb.CreateOptionalNode(sNodeNameRelated, NodeType.INPUT, nID, node_type, ref bNodeChanged)) // create node with name equals to sNodeNameRelated
                {
                    RectangleF rectOld = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref rectOld);
                }
            }
            else if (nEnable == 0)
            {
                // After a removal, input positions are recomputed every time, not only when
                // bNodeChanged2 is set as in the RadarZoneSwitch sub-methods.
                bool bNodeChanged2 = false;
                bool flag1 = fb.ManageNodeNotSelected(sNodeNameRelated, NodeType.INPUT, ref bNodeChanged2, false); // destroy node
                RectangleF rectOld = RectangleF.Empty;
                fb.ChangeNodesPosition(true, false, ref rectOld);
                if (flag1)
                {
                    bNodeChanged = true; // if the graph has been resized, return true is not suffice, because the redraw region calculating procedure sucks
                }
            }
            else
            {
                return false;
            }
        
            // Adding or removing a node can leave inputs unconnected or connect the last open one.
            // Checking here keeps the error state in line with the new node set, and either flip
            // forces a repaint.
            if (!fb.IsCmpntError) // new component -> error component
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    bNodeChanged = true;
                }
            }
            else // error component -> new component
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    bNodeChanged = true;
                }
            }
            return bNodeChanged;
        }

        // 判断是否存在多个端子，根据端子状态是否需要重绘组件
        private void ChangNodes_RadarZoneSwitch(PGCmpntFuncBlock fb, int[] oldInsEnableInfo_arr, int[] newInsEnableInfo_arr)
        {
            // Both arrays must hold exactly seven entries. Otherwise the call returns without
            // changes.
            if (oldInsEnableInfo_arr.Length != newInsEnableInfo_arr.Length)
            {
                return;
            }
            if (oldInsEnableInfo_arr.Length != 7)
            {
                return;
            }
            // [turnInfo, fB, spRng, usrCond1, usrCond2, usrCond3, usrCond4]
            bool bChanged = false;
            // Only entries whose value differs are handled. The new value is passed on as nEnable.
            // For example, usrCond2 (slot 4) going from 1 to 0 creates that node.
            for (int i = 0; i < oldInsEnableInfo_arr.Length; i++)
            {
                if (oldInsEnableInfo_arr[i] != newInsEnableInfo_arr[i])
                {
                    string sNodeName = string.Empty;
                    if (i == 0)
                    {
                        sNodeName = ResourceStringDefinition.turnInfo;
                    }
                    else if (i == 1)
                    {
                        sNodeName = ResourceStringDefinition.fB;
                    }
                    else if (i == 2)
                    {
                        sNodeName = ResourceStringDefinition.spRng;
                    }
                    else if (i == 3)
                    {
                        sNodeName = ResourceStringDefinition.usrCond1;
                    }
                    else if (i == 4)
                    {
                        sNodeName = ResourceStringDefinition.usrCond2;
                    }
                    else if (i == 5)
                    {
                        sNodeName = ResourceStringDefinition.usrCond3;
                    }
                    else if (i == 6)
                    {
                        sNodeName = ResourceStringDefinition.usrCond4;
                    }
                    else
                    {
                        break;
                    }
                    // Results are ORed so that one repaint covers every changed slot.
                    bChanged |= ChangNodes_RadarZoneSwitch_sub(fb, sNodeName, newInsEnableInfo_arr[i]);
                }
            }

            // Repaints only if at least one sub-call reported a change.
            if (bChanged)
            {
                this.Invalidate(false);
                this.Update();
            }
        }

        // 判断是否存在多个端子，根据端子状态是否需要重绘组件
        private void ChangNodes_RadarZoneSwitch2(PGCmpntFuncBlock fb, int[] oldInsEnableInfo_arr, int[] newInsEnableInfo_arr)
        {
            // Same seven-entry rule as ChangNodes_RadarZoneSwitch. Here the slots are turnInfo
            // followed by usrCond1 to usrCond6, with no fB or spRng.
            if (oldInsEnableInfo_arr.Length != newInsEnableInfo_arr.Length)
            {
                return;
            }
            if (oldInsEnableInfo_arr.Length != 7)
            {
                return;
            }
            // [turnInfo, usrCond1, usrCond2, usrCond3, usrCond4, usrCond5, usrCond6]
            bool bChanged = false;
            // Only changed slots are handled, each passing its new value as nEnable to
            // ChangNodes_RadarZoneSwitch2_sub.
            for (int i = 0; i < oldInsEnableInfo_arr.Length; i++)
            {
                if (oldInsEnableInfo_arr[i] != newInsEnableInfo_arr[i])
                {
                    string sNodeName = string.Empty;
                    if (i == 0)
                    {
                        sNodeName = ResourceStringDefinition.turnInfo;
                    }
                    else if (i == 1)
                    {
                        sNodeName = ResourceStringDefinition.usrCond1;
                    }
                    else if (i == 2)
                    {
                        sNodeName = ResourceStringDefinition.usrCond2;
                    }
                    else if (i == 3)
                    {
                        sNodeName = ResourceStringDefinition.usrCond3;
                    }
                    else if (i == 4)
                    {
                        sNodeName = ResourceStringDefinition.usrCond4;
                    }
                    else if (i == 5)
                    {
                        sNodeName = ResourceStringDefinition.usrCond5;
                    }
                    else if (i == 6)
                    {
                        sNodeName = ResourceStringDefinition.usrCond6;
                    }
                    else
                    {
                        break;
                    }
                    // ORing keeps one repaint for all changed slots.
                    bChanged |= ChangNodes_RadarZoneSwitch2_sub(fb, sNodeName, newInsEnableInfo_arr[i]);
                }
            }

            if (bChanged)
            {
                this.Invalidate(false);
                this.Update();
            }
        }

        // nEnable: 0 to create
        // == 1: destroy
        private bool ChangNodes_RadarZoneSwitch_sub(PGCmpntFuncBlock fb, string sNodeNameRelated, int nEnable)
        {
            // An empty name returns false, so the caller's OR result is unchanged.
            if (sNodeNameRelated == string.Empty)
            {
                return false;
            }
            // Maps the name to a fixed input id and type. turnInfo is id 0 of type UINT32, fB is
            // id 1, spRng is id 3 of type UINT32, and usrCond1 to usrCond4 are ids 4 to 7. The
            // other inputs use type BOOL.
            int nID = -1;
            NodeDataType node_type = NodeDataType.BOOL;
            if (sNodeNameRelated == ResourceStringDefinition.turnInfo) // index: 0, input start index
            {
                nID = 0;
                node_type = NodeDataType.UINT32;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.fB) // index: 1
            {
                nID = 1;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.spRng) // index: 3, 2 is reserved, acutally never used
            {
                nID = 3;
                node_type = NodeDataType.UINT32;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.usrCond1) // index: 4
            {
                nID = 4;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.usrCond2) // index: 5
            {
                nID = 5;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.usrCond3) // index: 6
            {
                nID = 6;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.usrCond4) // index: 7
            {
                nID = 7;
            }
            else
            {
                return false;
            }

            bool bNodeChanged = false;
            // Example: spRng going from 1 to 0 calls CreateOptionalNode(spRng, INPUT, 3, UINT32).
            // If that reports a creation, the input positions are recomputed.
            if (nEnable == 0)
            {
                if (fb.CreateOptionalNode(sNodeNameRelated, NodeType.INPUT, nID, node_type, ref bNodeChanged)) // create node with name equals to sNodeNameRelated
                {
                    RectangleF rectOld = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref rectOld);
                }
            }
            else if (nEnable == 1)
            {
                // Removal recomputes positions only when bNodeChanged2 reports that the node list
                // really changed.
                bool bNodeChanged2 = false;
                bool flag1 = fb.ManageNodeNotSelected(sNodeNameRelated, NodeType.INPUT, ref bNodeChanged2, false); // destroy node
                if (bNodeChanged2)
                {
                    RectangleF rectOld2 = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref rectOld2);
                }
                if (flag1)
                {
                    bNodeChanged = true; // if the graph has been resized, return true is not suffice, because the redraw region calculating procedure sucks
                }
            }
            else
            {
                // Values other than 0 and 1 return false, skipping the error-state check as well.
                return false;
            }

            // The same error-state sync as the other sub-methods: an unconnected input marks the
            // block as an error, and a fully connected error block is cleared.
            if (!fb.IsCmpntError) // new component -> error component
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    bNodeChanged = true;
                }
            }
            else // error component -> new component
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    bNodeChanged = true;
                }
            }
            return bNodeChanged;
        }

        // nEnable: 0 to create
        // == 1: destroy
        private bool ChangNodes_RadarZoneSwitch2_sub(PGCmpntFuncBlock fb, string sNodeNameRelated, int nEnable)
        {
            // An empty name makes the call a no-op that reports false.
            if (sNodeNameRelated == string.Empty)
            {
                return false;
            }
            // Ids differ from ChangNodes_RadarZoneSwitch_sub. turnInfo is id 1 here (type UINT32),
            // and usrCond1 to usrCond6 take ids 4 to 9 as BOOL.
            int nID = -1;
            NodeDataType node_type = NodeDataType.BOOL;
            if (sNodeNameRelated == ResourceStringDefinition.turnInfo) // index: 1
            {
                nID = 1;
                node_type = NodeDataType.UINT32;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.usrCond1) // index: 4
            {
                nID = 4;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.usrCond2) // index: 5
            {
                nID = 5;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.usrCond3) // index: 6
            {
                nID = 6;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.usrCond4) // index: 7
            {
                nID = 7;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.usrCond5) // index: 8
            {
                nID = 8;
            }
            else if (sNodeNameRelated == ResourceStringDefinition.usrCond6) // index: 9
            {
                nID = 9;
            }
            else
            {
                return false;
            }

            bool bNodeChanged = false;
            // 0 creates and 1 removes, as in ChangNodes_RadarZoneSwitch_sub.
            if (nEnable == 0)
            {
                if (fb.CreateOptionalNode(sNodeNameRelated, NodeType.INPUT, nID, node_type, ref bNodeChanged)) // create node with name equals to sNodeNameRelated
                {
                    RectangleF rectOld = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref rectOld);
                }
            }
            else if (nEnable == 1)
            {
                // Input positions are recomputed only if the removal reports that the node list
                // changed.
                bool bNodeChanged2 = false;
                bool flag1 = fb.ManageNodeNotSelected(sNodeNameRelated, NodeType.INPUT, ref bNodeChanged2, false); // destroy node
                if (bNodeChanged2)
                {
                    RectangleF rectOld2 = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref rectOld2);
                }
                if (flag1)
                {
                    bNodeChanged = true; // if the graph has been resized, return true is not suffice, because the redraw region calculating procedure sucks
                }
            }
            else
            {
                return false;
            }

            // Keeps the error state in line with the new set of inputs. A flip in either direction
            // forces a repaint.
            if (!fb.IsCmpntError) // new component -> error component
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    bNodeChanged = true;
                }
            }
            else // error component -> new component
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    bNodeChanged = true;
                }
            }
            return bNodeChanged;
        }
        // latch changed, 下标活了
        private void ChangNodes_RadarZoneSwitch2_Latch(PGCmpntFuncBlock fb, int nOldLatchEnable, int nNewLatchEnable)
        {
            // An unchanged latch setting does nothing.
            if (nOldLatchEnable == nNewLatchEnable)
            {
                return;
            }

            string sNodeName_rt = ResourceStringDefinition.latch;
            bool bNodeChanged_rt = false;
            // Here 1 creates the latch input with id 0 and type BOOL, and 0 removes it. That is
            // the reverse of the 0-creates rule in ChangNodes_RadarZoneSwitch2_sub.
            if (nNewLatchEnable == 1)
            {
                if (fb.CreateOptionalNode(sNodeName_rt, NodeType.INPUT, 0, NodeDataType.BOOL, ref bNodeChanged_rt))
                {
                    RectangleF rectOld = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref rectOld);
                }
            }
            else if (nNewLatchEnable == 0)
            {
                bool bNodeChanged2 = false;
                bool flag1 = fb.ManageNodeNotSelected(sNodeName_rt, NodeType.INPUT, ref bNodeChanged2, false); // destroy node
                if (bNodeChanged2)
                {
                    RectangleF rectOld2 = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref rectOld2);
                }
                if (flag1)
                {
                    bNodeChanged_rt = true; // if the graph has been resized, return true is not suffice, because the redraw region calculating procedure sucks
                }
            }
            else
            {
                // Any value other than 0 or 1 returns before the error check and the repaint.
                return;
            }

            // After the latch input appears or disappears, the block's error state is brought in
            // line with whether all its inputs are connected.
            if (!fb.IsCmpntError) // new component -> error component
            {
                if (!fb.AreAllLNodesConnected())
                {

                    fb.ErrorItself(m_graphic);
                    bNodeChanged_rt = true;
                }
            }
            else // error component -> new component
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    bNodeChanged_rt = true;
                }
            }
            // Repaints only when a node or the error state changed.
            if (bNodeChanged_rt)
            {
                this.Invalidate(false);
                this.Update();
            }
        }

        // 根据参数值设置节点反相
        // 改变 SingleRout 类型组件
        private void ChangNodes_UI8ToBool(PGCmpntFuncBlock fb, int nResetMode)
        {
            // Forwards to ChangeNodes_SingleRout with the reset mode unchanged.
            ChangeNodes_SingleRout(fb, nResetMode);
        }

        // 改变 And 类型组件
        private void ChangNodes_BoolToUI8(PGCmpntFuncBlock fb, int nResetMode)
        {
            // Forwards to ChangeNodes_And with the reset mode unchanged.
            ChangeNodes_And(fb, nResetMode);
        }

        // 根据参数设置And组件的Nodes的反相IsInvert值
        // 改变 And 类型组件
        private bool InvertNodes_And(PGCmpntFuncBlock fb, int[] newInvertValArr)
        {
            // Entry i of the array sets the inverted flag of the input named "IN" plus (i+1): 0
            // clears it and any other value sets it. Example: {0, 2} leaves IN1 not inverted and
            // inverts IN2. Inputs with no matching entry keep their flag.
            foreach (BGNode node in fb.NodeList)
            {
                if (node.NodeType != NodeType.OUTPUT)
                {
                    for (int i = 0; i < newInvertValArr.Length; i++)
                    {
                        // The node is cast to BGGraph to read its name. Each node is checked
                        // against every array entry, so the cost is nodes times entries.
                        if ("IN" + (i + 1).ToString() == ((BGGraph)node).GraphName)
                        {
                            if (newInvertValArr[i] == 0)
                                node.BeInverted = false;
                            else
                                node.BeInverted = true;
                        }
                    }
                }
            }
            // Repaints and returns true unconditionally, so the result does not say whether any
            // flag changed.
            this.Invalidate(false);
            this.Update();
            return true;
        }

        // 根据参数设置 SwitchSync_IIII 组件的编辑框的管脚的反相
        // 改变 SwitchSync_IIII 设置组件编辑框管脚的IsInvert
        private bool InvertNodes_SwitchSync(PGCmpntFuncBlock fb, int[] newInvertValArr)
        {
            // Entry k of newInvertValArr belongs to the k-th name here: 1A, 1B, 2A, 2B, 3A, 3B,
            // each prefixed with inputspace.
            string[] sarrNodeName = new string[] {
                ResourceStringDefinition.inputspace + "1A", ResourceStringDefinition.inputspace + "1B",
                ResourceStringDefinition.inputspace + "2A", ResourceStringDefinition.inputspace + "2B",
                ResourceStringDefinition.inputspace + "3A", ResourceStringDefinition.inputspace + "3B"
            };
            foreach (BGNode node in fb.NodeList)
            {
                if (node.NodeType != NodeType.OUTPUT)
                {
                    int idx = Array.IndexOf<string>(sarrNodeName, ((BGGraph)node).GraphName);
                    // Names with no entry in the array keep their current flag. For example, a
                    // four-entry array leaves 3A and 3B as they were.
                    if (idx >= 0 && idx < newInvertValArr.Length)
                    {
                        node.BeInverted = (newInvertValArr[idx] == 0) ? false : true;
                    }
                }
            }
            this.Invalidate(false);
            this.Update();
            return true;
        }

        // 根据参数设置 Or 组件的Nodes的反相IsInvert值
        // 改变 Or 类型组件
        private bool InvertNodes_Or(PGCmpntFuncBlock fb, int[] newInvertValArr)
        {
            // Or blocks name their inputs IN1, IN2 and so on, as And blocks do, so the And logic
            // applies unchanged.
            return InvertNodes_And(fb, newInvertValArr);
        }

        // 根据参数设置 RS 设置R S的反相
        private bool InvertNodes_RS(PGCmpntFuncBlock fb, int nInverse_S, int nInverse_R)
        {
            // Only the inputs named exactly "S" and "R" are changed. Only the value 1 inverts; 0,
            // 2 or any other value clears the flag. Any nonzero value inverts in InvertNodes_And.
            foreach (BGNode node in fb.NodeList)
            {
                if (node.NodeType != NodeType.OUTPUT)
                {
                    if (((BGGraph)node).GraphName == "S")
                    {
                        node.BeInverted = (nInverse_S == 1) ? true : false;
                    }
                    else if (((BGGraph)node).GraphName == "R")
                    {
                        node.BeInverted = (nInverse_R == 1) ? true : false;
                    }
                }
            }
            this.Invalidate(false);
            this.Update();
            return true;
        }

        // MoreRouteA1_IIIII A1 管脚输入管脚都是按顺序命名的ABCDE,和And的一样
        private bool InvertNodes_MoreRoute(PGCmpntFuncBlock fb, int[] newInvertValArr)
        {
            // Reuses the And logic because the inputs follow the same IN-number naming.
            return InvertNodes_And(fb, newInvertValArr);
        }

        // MultiRelease_IIII 的节点反相和A1一样，只有Release这个inputs节点比较特殊
        // 只有一个Release没反相，其他都反相
        private bool InvertNodes_MultiRelease(PGCmpntFuncBlock fb, int[] newInvertValArr, int release, string Nodename)
        {
            // The IN-numbered inputs are set first, then the one named input. Each step repaints,
            // and both always return true, so the result is true.
            bool bChanged3 = false;
            bool bChanged2 = InvertNodes_And(fb, newInvertValArr);
            bChanged3 = InvertNodes_Others(fb, release, Nodename);
            return bChanged2 && bChanged3;
        }

        // Release节点的反相
        private bool InvertNodes_Others(PGCmpntFuncBlock fb, int newInvertValArr, string sNodeName)
        {
            // Only non-output nodes whose name equals sNodeName change: 0 clears the flag and any
            // other value sets it.
            foreach (BGNode node in fb.NodeList)
            {
                if (node.NodeType != NodeType.OUTPUT)
                {
                    if (sNodeName == ((BGGraph)node).GraphName)
                    {
                        if (newInvertValArr == 0)
                            node.BeInverted = false;
                        else
                            node.BeInverted = true;
                    }
                }
            }
            this.Invalidate(false);
            this.Update();
            return true;
        }

        // BinDecoder_32to1 32to1的输入节点都反相
        private bool InvertNodes_BinDecoder(PGCmpntFuncBlock fb, bool isInvertNodes)
        {
            // Every non-output node gets the same flag. Outputs are left untouched.
            foreach (BGNode node in fb.NodeList)
            {
                if (node.NodeType != NodeType.OUTPUT)
                {
                    if (isInvertNodes == true)
                        node.BeInverted = true;
                    else
                        node.BeInverted = false;
                }
            }
            this.Invalidate(false);
            this.Update();
            return true;
        }

        /// <summary>
        /// 获得属性的委托
        /// </summary>
        public event GetPropertiesEventHandler GetPropertiesEvent;

        /// <summary>
        /// 设置节点属性的委托
        /// </summary>
        public event SetPropertiesEventHandler SetPropertiesEvent;

        /// <summary>
        /// 强制按钮，调用系列函数主要功能是修改组件节点的红黄绿状态
        /// </summary>
        public event SetForceEventHandler SetForceEvent;

        /// <summary>
        /// Each dictionary is created with room for 500 entries up front, which avoids repeated
        /// resizing when hundreds of graphs are selected.
        /// </summary>
        public Dictionary<long, BGGraph> m_selectedGraphDict = new Dictionary<long, BGGraph>(500); // 当参数为几百时，加速效果明显
        public Dictionary<long, BGGraph> m_jmpGraphDict = new Dictionary<long, BGGraph>(500); // 当参数为几百时，加速效果明显
        public Dictionary<long, BGLinkLine> m_highlightedLinkLines = new Dictionary<long, BGLinkLine>(500);
        public Dictionary<long, BGGraph> m_selectedGraphDictInSim = new Dictionary<long, BGGraph>(500);
        public Dictionary<long, BGGraph> m_selectedGraphDictInForce = new Dictionary<long, BGGraph>(500);

        /// <summary>
        /// The application-wide buffer context. The constructor allocates m_MemoryDC from it.
        /// </summary>
        protected BufferedGraphicsContext m_Context = BufferedGraphicsManager.Current;

        #region 公有函数
        // 构造函数
        public DalvaZa()
        {
            InitializeComponent();  
            this.TabStop = true;
            // The panel subscribes to its own KeyDown. That works only while it has focus, which
            // the Selectable style below allows.
            this.KeyDown += this.DalvaZa_KeyDown;
            // With these three styles, painting happens only in the paint handler, with background
            // erase skipped and double buffering on, which reduces flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // The panel takes the focus on a click, so that its KeyDown handler gets the keys.
            this.SetStyle(ControlStyles.Selectable, true);

            // The back buffer is sized to the client rectangle at construction time. m_rectUpdate
            // starts as the whole client area, and CreateGraphic and BindGraphic use it to compute
            // the first clip.
            m_MemoryDC = m_Context.Allocate(this.CreateGraphics(), ClientRectangle);
            m_rectUpdate = ClientRectangle;         
        }


        public bool IsToShowGrid
        {
            get { return m_bShowGrid; }
            set { m_bShowGrid = value; }
        }

        public bool IsToShowTextDescption
        {
            get { return m_bShowTextDescption; }
            set { m_bShowTextDescption = value; }
        }

        /// <summary>
        /// 返回设备参考坐标原点在控制坐标系下的坐标
        /// </summary>
        public Point GetOrgCanvas
        {
            // Point is a struct, so the caller gets a copy, and changing it does not move the
            // canvas origin.
            get { return m_ptCanvas; }
        }

        /// <summary>
        /// 根据相应指针给设备区视图绑定MFC类视图
        /// </summary>
        /// <param name="pGraphic"></param>
        public void SetLogicGraphic(LogicGraphic graphic)
        {
            // Only stores the reference. Unlike BindGraphic, it neither sets GraphicView nor
            // recomputes m_fRectClip.
            m_graphic = graphic;
        }
        /// <summary>
        /// 获取逻辑图
        /// </summary>
        /// <param name="pGraphic"></param>
        public LogicGraphic GetLogicGraphic()
        {
            return m_graphic;
        }

        /// <summary>
        /// 设置设备坐标系的矩形范围   
        /// </summary>
        /// <param name="fRect"></param>
        public void SetfRectClip(RectangleF fRect)
        {
            // Replaces the canvas-unit clip that DrawGrid(Graphics, Rectangle) fills and draws
            // lines over.
            m_fRectClip = fRect;
            
        }
        /// <summary>
        /// 获得当前缩放系数
        /// </summary>
        /// <returns></returns>
        public float GetZoomScale()
        {
            return m_fScale;
        }

        /// <summary>
        /// 设置画布坐标系的缩放系数,并刷新此范围
        /// </summary>
        /// <param name="fNewScale"></param>
        /// <param name="bRefresh"></param>
        public void SetZoomScale(float fNewScale, bool bRefresh)
        {
            // Scale changes of 0.000001 or less are ignored, so repeated calls with the same value
            // do no work.
            if (Math.Abs(fNewScale - m_fScale) <= 0.000001)
            {
                return;
            }
            // The zoom centre is the middle of Bounds, which is in the parent's coordinates, with
            // integer halving. For example, Bounds (10, 20, 801, 600) gives (410, 320).
            Point temp = new Point(this.Bounds.X + this.Bounds.Width / 2, this.Bounds.Y + this.Bounds.Height / 2);
            DoZoom(temp, fNewScale, bRefresh);
        }

        /// <summary>
        /// 设置绘图原点
        /// </summary>
        /// <param name="fNewScale"></param>
        /// <param name="bRefresh"></param>
        public void SetZoomScaleOrigin(float fNewScale, bool bRefresh)
        {
            if (Math.Abs(fNewScale - m_fScale) <= 0.000001)
            {
                return;
            }
            // Acts only while the origin is still (0, 0) and a graphic is bound. Otherwise the
            // call changes nothing, not even the scale.
            if (m_ptCanvas.X == 0 && m_ptCanvas.Y == 0 && m_graphic != null)
            {
                // The previous scale is kept in m_fScaleOld before being replaced.
                m_fScaleOld = m_fScale;
                m_fScale = fNewScale;
                // Clamps the scale to the range 0.4 to 2.0. For example, 0.3 becomes 0.4 and 2.5
                // becomes 2.0. Because of the 0.000001 tolerance, a value a hair above 0.4 also
                // snaps to 0.4.
                if (m_fScale - 0.4 < 0.000001)
                {
                    m_fScale = 0.4f;
                }

                if (m_fScale - 2.0 > 0.000001)
                {
                    m_fScale = 2.0f;
                }

                // Centres the paper: origin = half the client size minus half the paper size times
                // the scale. Example: client 800 by 600, paper 1000 by 800, scale 0.5 gives X =
                // 400 - 250 = 150 and Y = 300 - 200 = 100.
                float pageWidth = this.ClientRectangle.Width / 2.0f;
                float pageHeight = this.ClientRectangle.Height / 2.0f;
                float semiPaperWidth = m_graphic.PaperRect.Width / 2.0f;
                float semiPaperHeight = m_graphic.PaperRect.Height / 2.0f;

                int newOrgX = (int)(pageWidth - semiPaperWidth * m_fScale);
                int newOriginY = (int)(pageHeight - semiPaperHeight * m_fScale);
                m_ptCanvas.X = newOrgX;
                m_ptCanvas.Y = newOriginY;

                // The new origin is copied into m_ptCanvasBuf, and the update area is reset to the
                // full client rectangle.
                m_ptCanvasBuf = m_ptCanvas;
                m_rectUpdate = this.ClientRectangle;
                // The clip becomes the part of the paper that is visible. The whole client area is
                // converted to canvas units and intersected with PaperRect.
                RectangleF rectTemp = ControlToCanvas(m_rectUpdate);
                m_fRectClip = m_graphic.PaperRect;
                m_fRectClip.Intersect(rectTemp);
                // Without bRefresh the new view takes effect only at the next paint.
                if (bRefresh)
                {
                    this.Invalidate();
                    this.Update();
                }
            }
        }

        /// <summary>
        /// 可编辑
        /// </summary>
        /// <returns></returns>
        public bool IsEditable()
        {
            // Both values are static on BGGraph, so every canvas gives the same answer at a given
            // moment.
            return (BGGraph.s_mode == GraphMode.MODE_EDIT) && !BGGraph.s_bSimulationMode;
        }

        public static void InitDLLDalvaZa(List<AbstractTemplate> templateList)
        {
            // Only the first list passed in is kept. Later calls do not replace it.
            if (s_templateList == null)
            {
                s_templateList = templateList;
            }

            // Creates four empty jump dictionaries, each with starting capacity 20, only if the
            // array does not exist yet.
            if (LogicGraphic.s_lgcUnitJmpSrcToDstListDictArray == null)
            {
                LogicGraphic.s_lgcUnitJmpSrcToDstListDictArray = new Dictionary<JumpGraphBaseInfo, List<JumpGraphBaseInfo>>[4];
                for (int i = 0; i < 4; i++)
                {
                    LogicGraphic.s_lgcUnitJmpSrcToDstListDictArray[i] = new Dictionary<JumpGraphBaseInfo, List<JumpGraphBaseInfo>>(20);
                }
            }

            // Unlike the EPU array below, a fresh MPUCounters replaces the old one on every call,
            // resetting its state.
            LogicGraphic.s_MPUCounters = new MPUCounters();

            if (LogicGraphic.s_EPUCountersArray == null)
            {
                // Three EPUCounters entries, created only on the first call.
                LogicGraphic.s_EPUCountersArray = new EPUCounters[3];
                for (int i = 0; i < 3; i++)
                {
                    LogicGraphic.s_EPUCountersArray[i] = new EPUCounters();
                }
            }

            // Replaced on every call, like s_MPUCounters.
            LogicGraphic.s_MPUCountersNew = new MPUCountersNew();
        }

        /// <summary>
        /// 添加了工具提示信息TOOLTIP
        /// 此函数确保每次使用前调用一次
        /// </summary>
        public void DoInitial()
        {
            //判断鼠标位于某物时工具提示时间，单位是毫秒
            //AutoPopDelay：当用户停留在一个区域时显示工具提示的时间
            toolTip_info.AutoPopDelay = 5000;
            //InitialDelay:当用户将鼠标指针放置到一个区域上至工具提示开始显示的时间
            toolTip_info.InitialDelay = 1000;
            //ReshowDelay：当鼠标指针在一个区域之间移动且工具提示已经显示时，指定到新的工具随机提示显示的时间
            toolTip_info.ReshowDelay = 500;
            //ShowAlways：false指示只有当控制具有选中的时间才应显示工具提示
            toolTip_info.ShowAlways = true;
            
        }
        /// <summary>
        /// Invalidate without Update only queues a repaint of the whole client area. Painting
        /// happens when the message loop handles it.
        /// </summary>
        public void RefreshRect()
        {
            this.Invalidate();
        }

        /// <summary>
        /// 根据视口坐标系(左上角为原点）和控件坐标系(左上角为原点）坐标转换,
        /// 完成背景网格绘制，如果添加新的视口区域，则更新一次 
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rectClip"></param>
        public void DrawGrid(Graphics g, Rectangle rectClip)
        {
            // rectClip only decides whether anything is drawn. The area filled and covered by
            // lines is m_fRectClip.
            if (rectClip == Rectangle.Empty)
            {
                return;
            }
            // 背景区域范围
            RectangleF fRect = m_fRectClip;
            // 围墙
            g.FillRectangle(new SolidBrush(Color.AliceBlue), fRect);
            
            // A 1-pixel pen in the graphic's grid colour, obtained from the BGDrawType instance.
            Pen pen = BGDrawType.Instance().GetPen(m_graphic.GridColor, 1.0f);

            // 将视口坐标系下的Rectangle坐标分解为距离左上角
            // 网状背景格显示
            PointF pt1 = PointF.Empty;
            
            // Line counts are the clip size divided by the grid size, truncated. Example: height
            // 95 with grid height 10 gives 9 horizontal lines.
            int nSum1 = (int)(fRect.Width / m_graphic.SizeGrid.Width);
            int nSum2 = (int)(fRect.Height / m_graphic.SizeGrid.Height);
            

            // 水平网格线
            for (int i = 0; i < nSum2; i++)
            {
                // Lines are placed at fixed steps of 10 from the clip's top, not at SizeGrid
                // steps. For 9 lines they sit at Y+10 up to Y+90.
                pt1.Y = fRect.Y + 10 * (i + 1);
                g.DrawLine(pen, new PointF(fRect.X, pt1.Y), new PointF( fRect.Right, pt1.Y));
            }

            // 垂直网格线
            for (int i = 0; i < nSum1; i++)
            {
                // Vertical lines likewise sit at X+10, X+20 and so on, one per counted grid
                // column.
                pt1.X = fRect.X + 10 * (i + 1);

                g.DrawLine(pen, new PointF(pt1.X, fRect.Y), new PointF(pt1.X, fRect.Bottom));
            }

        }

        /// <summary>
        /// 视口坐标系绘制背景网格
        /// </summary>
        /// <param name="g"></param>
        /// <param name="fRectClip"></param>
        public void DrawGrid(Graphics g, RectangleF fRectClip)
        {
            // This overload draws in coordinates relative to the clip, starting at 0, and fills no
            // background.
            Pen pen = BGDrawType.Instance().GetPen(m_graphic.GridColor, 1.0f);

            int nSum1 = (int)(fRectClip.Width / m_graphic.SizeGrid.Width);
            int nSum2 = (int)(fRectClip.Height / m_graphic.SizeGrid.Height);
            // 水平网格线
            for (int i = 0; i < nSum2; i++)
            {
                // The step is again a fixed 10 units. The i-th line lies at 10*(i+1), so no line
                // is drawn on the clip's top or left edge.
                float y = 10 * (i + 1);
                g.DrawLine(pen, new PointF(0, y), new PointF(fRectClip.Width, y));
            }


            // 垂直网格线
            for (int i = 0; i < nSum1; i++)
            {
                float x = 10 * (i + 1);
                g.DrawLine(pen, new PointF(x, 0), new PointF(x, fRectClip.Height));
            }
        }

        // 视图更新
        public void OnUpdate(Object sender, ViewUpdateType eViewUpdateType, object objToUpdate)
        {

            // Updates sent by this panel itself are ignored, so its own notifications do not cause
            // extra work.
            if (sender == this)
                return;

            switch (eViewUpdateType)
            {
                case ViewUpdateType.UPDATE_WINDOW:
                    {
                        break;
                    }
                case ViewUpdateType.UPDATE_RECT:
                    {
                        break;
                    }
                case ViewUpdateType.UPDATE_GRAPH:
                    {
                        break;
                    }
                case ViewUpdateType.UPDATE_GRAPHLIST:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// 创建逻辑图
        /// </summary>
        /// <param name="nLogicUnitID"></param>
        /// <param name="nPaperID"></param>
        /// <param name="sPaperName"></param>
        public void CreateGraphic(int nLogicUnitID, long nPaperID, string sPaperName)
        {
            // An existing LogicGraphic is reused and reinitialised rather than replaced.
            if (m_graphic == null)
            {
                m_graphic = new LogicGraphic();
            }

            m_graphic.CreateNewGraphic(nLogicUnitID, nPaperID, sPaperName);
            // The back-reference lets the graphic reach this panel.
            m_graphic.GraphicView = this;

            //  视口坐标系窗口
            m_fRectClip = ControlToCanvas(m_rectUpdate);

            // Limiting the clip to the paper keeps the grid from being drawn outside it.
            m_fRectClip.Intersect(m_graphic.PaperRect);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="lgcGraphicDoc"></param>
        /// <returns></returns>
        public bool BindGraphic(LogicGraphic lgcGraphicDoc)
        {
            // A null argument leaves the current binding unchanged and returns false.
            if (lgcGraphicDoc == null)
            {
                return false;
            }
            m_graphic = lgcGraphicDoc;
            // The bound graphic gets this panel as its view, and the clip is recomputed from the
            // current update rectangle and the new paper.
            m_graphic.GraphicView = this;

            //  视口坐标系窗口
            m_fRectClip = ControlToCanvas(m_rectUpdate);
            


            m_fRectClip.Intersect(m_graphic.PaperRect);

            return true;
        }

        public void UnbindGraphic()
        {
            // The reference is cleared before Destroy runs.
            this.m_graphic = null;
            Destroy();
        }

        /// <summary>
        /// 在矩形选中区域内找到控件等图形标记为选中状态（将图形加入到选中列表）
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="clr"></param>
        /// <returns></returns>
        public BGGraph GraphAt(RectangleF rect, Color clr)
        {
            PointF[] ptConners = new PointF[4];
            BGCommonDef.GetRectConners(rect, ref ptConners);
          
            // The result comes from the bound graphic's own GraphAt, so a graphic must be bound.
            return m_graphic.GraphAt(rect, clr);
        }

        /// <summary>
        /// 设置鼠标形状
        /// </summary>
        /// <param name="rect"></param>
        public void SetCursor(CursorType eType)
        {

            // Only TYPE_ADD (cross) and TYPE_FORBID (no-entry sign) change the cursor. Other types
            // keep the current one.
            if (eType == CursorType.TYPE_ADD)
            {
                this.Cursor = Cursors.Cross;
            }
            else if (eType == CursorType.TYPE_FORBID)
            {
                this.Cursor = Cursors.No;
            }
        }


        /// <summary>
        /// 鼠标改变形状
        /// </summary>
        /// <param name="cursor"></param>
        public void SetCursor(System.Windows.Forms.Cursor cursor)
        {
            this.Cursor = cursor;
        }

        /// <summary>
        /// 得到鼠标的形状
        /// </summary>
        /// <returns></returns>
        public Cursor GetCurrCursor()
        {
            return Cursor;
        }


        public void ClipCursorEx(Rectangle rect)
        {
            // Cursor.Clip is set in screen coordinates, so rect must already be converted from
            // control coordinates.
            System.Windows.Forms.Cursor.Clip = rect;
        }


        /// <summary>
        /// 根据控制坐标系（左上角为原点）矩形坐标到视口坐标系（左下角为原点）,没用到
        /// </summary>
        /// <param name="rect1"></param>
        /// <returns></returns>
        public RectangleF ControlToCanvasEx(RectangleF rect1)
        {
            // canvas = (control - origin) / scale, kept as floats. Example: origin (150, 100),
            // scale 0.5, corner (250, 200) maps to (200, 200).
            RectangleF ret = new RectangleF();
            ret.X = (float)(rect1.Left - m_ptCanvas.X) / m_fScale;
            ret.Y = (float)(rect1.Top - m_ptCanvas.Y) / m_fScale;

            ret.Width = rect1.Width / (float)m_fScale;
            ret.Height = rect1.Height / (float)m_fScale;

            return ret;
        }
        
        /// <summary>
        /// 根据视口坐标系矩形坐标计算出控制坐标系的矩形坐标
        /// </summary>
        /// <param name="rectangleF"></param>
        /// <returns></returns>
        public RectangleF CanvasToControlEx(RectangleF rectangleF)
        {
            // The float fields are set directly with no rounding, unlike CanvasToControl, which
            // truncates to int.
            RectangleF rect = new Rectangle();
            rect.X = rectangleF.X * m_fScale + m_ptCanvas.X;
            rect.Y = rectangleF.Y * m_fScale + m_ptCanvas.Y;
            rect.Width = (rectangleF.Width * m_fScale);
            rect.Height = (rectangleF.Height * m_fScale);

            return rect;
        }

        /// <summary>
        /// 控制坐标系转换为视口坐标系矩形坐标
        /// </summary>
        /// <param name="rect1"></param>
        /// <returns></returns>
        public RectangleF ControlToCanvas(Rectangle rect1)
        {
            // Same mapping as ControlToCanvasEx for an integer rectangle. Width and height are
            // only divided by the scale, since the origin shift does not change size.
            RectangleF ret = new RectangleF();
            ret.X = (rect1.Left - m_ptCanvas.X) / m_fScale;
            ret.Y = (rect1.Top - m_ptCanvas.Y) / m_fScale;

            ret.Width = rect1.Width / m_fScale;
            ret.Height = rect1.Height / m_fScale;

            return ret;
        }

  
        /// <summary>
        /// 控制坐标系点转换为视口坐标系矩形坐标
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public PointF ControlToCanvas(Point pt)
        {
            // Example: origin (150, 100), scale 2, point (170, 130) maps to (10, 15).
            PointF ret = new PointF();
            ret.X = (pt.X - m_ptCanvas.X) / m_fScale;
            ret.Y = (pt.Y - m_ptCanvas.Y) / m_fScale;
            return ret;
        }

        /// <summary>
        /// 根据视口坐标系矩形坐标计算出控制坐标系的矩形坐标
        /// </summary>
        /// <param name="rectangleF"></param>
        /// <returns></returns>
        public Rectangle CanvasToControl(RectangleF rectangleF)
        {
            // control = canvas * scale + origin. The int cast truncates toward zero, so 12.9
            // becomes 12, and a scaled width can lose nearly a pixel.
            Rectangle rect = new Rectangle();
            rect.X = (int)(rectangleF.X * m_fScale + m_ptCanvas.X);
            rect.Y = (int)(rectangleF.Y * m_fScale + m_ptCanvas.Y);
            rect.Width = (int)(rectangleF.Width * m_fScale);
            rect.Height = (int)(rectangleF.Height * m_fScale);

            return rect;
        }
        /// <summary>
        /// 视口坐标系转换为控制坐标系
        /// </summary>
        /// <param name="fPt"></param>
        /// <returns></returns>
        public Point CanvasToControl(PointF fPt)
        {
            // Truncates like CanvasToControl(RectangleF). Example: (10.4, 5.0) at scale 1.5 with
            // origin (150, 100) gives (165, 107).
            Point pt = new Point();
            pt.X = (int)(fPt.X * m_fScale + m_ptCanvas.X);
            pt.Y = (int)(fPt.Y * m_fScale + m_ptCanvas.Y);

            return pt;
        }
       

        /// <summary>
        /// 将直接坐标捕捉到网格上，返回设备坐标系下的点的坐标（整数或小数)
        /// 通过网格对点以网格间距为单位再次计算，最后转换为视口坐标系坐标
        /// </summary>        
        /// <param name="pt"></param>
        /// <returns></returns>
        public PointF SnapToGrid(Point pt)
        {
            // Converts to canvas units, then truncates each axis to a multiple of the grid size.
            // Example: (23.7, 18.2) with grid 10 snaps to (20, 10). The int cast truncates toward
            // zero, so -3.5 snaps to 0.
            SizeF sizeGrid = m_graphic.SizeGrid;

            PointF ret = ControlToCanvas(pt);
            ret.X = (int)(ret.X / sizeGrid.Width) * sizeGrid.Width;
            // The Y axis is also divided and multiplied by sizeGrid.Width, so both axes snap on
            // the horizontal spacing.
            ret.Y = (int)(ret.Y / sizeGrid.Width) * sizeGrid.Width;
            return ret;

        }

        /// <summary>
        /// A client-sized bitmap is built and the whole back buffer rendered into it on every call.
        /// Each dimension is at least 1, because Bitmap rejects a zero size.
        /// </summary>
        public Color GetPointColor(int x, int y)
        {
            // The pixel is read from the panel's back buffer, which holds what the panel shows,
            // in the panel's client coordinates.
            using (Bitmap bmp = new Bitmap(Math.Max(ClientSize.Width, 1), Math.Max(ClientSize.Height, 1)))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Render copies the back buffer onto the bitmap, so the pixel read is what the
                    // buffer holds, not the live screen.
                    m_MemoryDC.Render(g);
                }
                // Coordinates outside the bitmap return BackColor instead of throwing.
                if (x < 0 || y < 0 || x >= bmp.Width || y >= bmp.Height)
                {
                    return BackColor;
                }
                // Reads the requested pixel from the rendered copy.
                return bmp.GetPixel(x, y);
            }
        }

        #endregion 公有函数
    }
}
