/*
 * Adds and removes optional connection nodes on function blocks in this panel when a block's
 * settings change, then keeps the block's error state and the display in step. Each entry method
 * compares old and new settings. For every value that changed, it calls CreateOptionalNode when
 * the new value is 1 or ManageNodeNotSelected when it is 0, and ignores any other value. After
 * nodes change, ChangeNodesPosition re-lays out the input side, the output side or both. The block
 * is then marked in error if AreAllLNodesConnected reports a missing link, or cleared if it no
 * longer does. Per-node helpers for the muting blocks return a redraw flag, so their callers OR
 * the results together and repaint the panel once with Invalidate(false) followed by Update().
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DORROVAN;
using DalvaZa.Properties;

namespace DalvaZa
{
    public partial class DalvaZa : Panel
    {
        /// <summary>
        /// Maps a configuration value to an input node count: 0 gives 1, 1 or 2 give 2, 3 or 4 give
        /// 4, and any other value, including a negative one, falls back to 1.
        /// </summary>
        private int GetInputNodeCount(int configValue)
        {

            if (configValue == 0) { return 1; }

            if (configValue == 1 || configValue == 2) { return 2; }

            if (configValue == 3 || configValue == 4) { return 4; }

            return 1;
        }

        /// <summary>
        /// Returns the display name of an input node from its zero-based order, from IN 1A at 0 to
        /// IN 2B at 3. Any other order yields an empty string, so callers must keep orders within 0
        /// to 3.
        /// </summary>
        private string GetInputNodeName(int nodeOrder)
        {
            if (nodeOrder == 0) { return "IN 1A"; }

            if (nodeOrder == 1) { return "IN 1B"; }

            if (nodeOrder == 2) { return "IN 2A"; }

            if (nodeOrder == 3) { return "IN 2B"; }

            return "";

        }

        /// <summary>
        /// Brings the block's error flag in line with its wiring. A block not in error becomes one
        /// when some node is unconnected, and a block in error is cleared once all nodes connect.
        /// It does not repaint, so the caller must invalidate the panel if the change should show
        /// at once.
        /// </summary>
        private void CheckNodeConnectionStatus(PGCmpntFuncBlock fb)
        {
            // The connection state is read once before the flag is checked, so both branches judge
            // the same result.
            bool bConnected = fb.AreAllLNodesConnected();

            if (fb.IsCmpntError == false)
            {
                // 원래 에러가 아닌데 fault 입력이 연결안된 경우

                if (bConnected == false)
                {
                    fb.ErrorItself(this.m_graphic);
                }
            }
            else
            {
                //원래 에러인데 에러 상태가 아닌경우

                if (bConnected)
                {
                    fb.NotErrorItself(this.m_graphic);
                }

            }
        }

        /// <summary>
        /// Adds or removes the function test request input on channel analysis blocks. A value of 1
        /// creates it and 0 removes it. Any other value returns before touching the error state or
        /// repainting, and other templates are rejected by the first check.
        /// </summary>
        private void ChangNodes_ChannelAnalysisFunctionTest(PGCmpntFuncBlock fb, int nFunctionTestEnable)
        {
            if (fb.TemplateName != ResourceStringDefinition.chanAna) { return; }

            string nodeName = ResourceStringDefinition.reqFT;
            bool bNeedToRedraw = false;


            // The new node goes in at input order 4. The return of CreateOptionalNode decides the
            // input-side re-layout, while its ref flag feeds the repaint decision.
            if (nFunctionTestEnable == 1)
            {
                // 연결 노드가 새롭게 생성되어야 하는 경우
                if (fb.CreateOptionalNode(nodeName, NodeType.INPUT, 4, NodeDataType.BOOL, ref bNeedToRedraw))
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref newRect);
                }
            }
            else if (nFunctionTestEnable == 0)
            {
                // 연결 노드가 더 이상 필요하지 않은 경우

                bool bReInitRect = false;
                // Removal reports through the ref flag whether the block's node layout must be
                // rebuilt, and through its return whether a repaint is needed. The two are handled
                // separately below.
                bool bSeletcted = fb.ManageNodeNotSelected(nodeName, NodeType.INPUT, ref bReInitRect, false);

                if (bReInitRect)
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref newRect);
                }

                if (bSeletcted) { bNeedToRedraw = true;}
            }
            else { return; }

            // The error state is checked again after the node set changes. Adding an input can
            // leave the block incompletely wired, and removing one can complete the wiring. Either
            // change of the flag forces a repaint.
            if (fb.IsCmpntError == false)
            {
                // 원래 에러가 아닌데 fault 입력이 연결안된 경우

                if (fb.AreAllLNodesConnected() == false)
                {
                    fb.ErrorItself(this.m_graphic);
                    bNeedToRedraw = true;
                }
            }
            else
            {
                //원래 에러인데 에러 상태가 아닌경우

                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(this.m_graphic);
                    bNeedToRedraw = true;
                }

            }


            // Invalidate(false) marks only this panel's own client area, without its child
            // controls, and Update then paints it at once instead of waiting for the message
            // queue.
            if (bNeedToRedraw)
            {
                this.Invalidate(false);
                this.Update();
            }
        }

        /// <summary>
        /// Grows or shrinks the channel analysis output list to match a new output count. The count
        /// is treated as the number of leading entries of the name table that exist as nodes. Equal
        /// counts return with no change and no repaint.
        /// </summary>
        private void ChangNodes_ChannelAnalysisOuts(PGCmpntFuncBlock fb, int oldOutputCount, int newOutputCount)
        {
            // 출력수가 변할 때 출력노드 및 연결 노드의 추가와 삭제
            if (fb.TemplateName != ResourceStringDefinition.chanAna) { return; }
            // A name's position in this table is both the output's order number and its cut-off
            // point for the count. Counts must therefore stay between 0 and 6, since a higher
            // count would index past the six names.
            string[] tempNodeNamesForOut = new string[]
            {
                "OUT",
                ResourceStringDefinition.inPairDiff1,
                ResourceStringDefinition.inPairDiff2,
                ResourceStringDefinition.ftReq,
                ResourceStringDefinition.inPairSyncErr,
                ResourceStringDefinition.funTestErr
            };

            bool bNeedToRedraw = false;
            if (newOutputCount > oldOutputCount)
            {
                // Example: going from 2 to 4 outputs creates table entries 2 and 3 as output nodes
                // at orders 2 and 3. The existing nodes at 0 and 1 are left alone.
                for (int i = oldOutputCount; i <= (newOutputCount - 1); i++)
                {
                    string nodeName = tempNodeNamesForOut[i];
                    bool bTemp = false;

                    if (fb.CreateOptionalNode(nodeName, NodeType.OUTPUT, i, NodeDataType.BOOL, ref bTemp))
                    {
                        bNeedToRedraw = true;
                    }
                }
            }
            else if (newOutputCount < oldOutputCount)
            {
                // Example: going from 4 to 2 outputs removes entries 2 and 3. Here the return of
                // ManageNodeNotSelected lands in bReInitRect and its ref flag in bSeletcted, and
                // either one being set leads to the re-layout and repaint.
                for (int i = newOutputCount; i <= (oldOutputCount - 1); i++)
                {
                    string nodeName = tempNodeNamesForOut[i];
                    bool bSeletcted = false;
                    bool bReInitRect = fb.ManageNodeNotSelected(nodeName, NodeType.OUTPUT, ref bSeletcted, false);
                    if (bSeletcted || bReInitRect) { bNeedToRedraw = true; }
                }
            }
            else
            {
                return;
            }

            // The output side is re-laid out once after the whole loop rather than once per node,
            // so positions are computed for the final node set.
            if (bNeedToRedraw)
            {
                RectangleF newRect = RectangleF.Empty;
                fb.ChangeNodesPosition(false, true, ref newRect);
            }


            // No error check is done here, unlike the handlers that change inputs; only the
            // repaint follows.
            if (bNeedToRedraw)
            {
                this.Invalidate(false);
                this.Update();
            }

        }

        /// <summary>
        /// Toggles the FAULT output on channel analysis blocks. A value of 1 adds it and 0 removes
        /// it; other values change nothing and cause no repaint.
        /// </summary>
        private void ChangNodes_ChannelAnalysisError(PGCmpntFuncBlock fb, int nErrorEnable)
        {
            if (fb.TemplateName != ResourceStringDefinition.chanAna) { return; }

            string nodeName = "FAULT";
            bool bNeedToRedraw = false;


            // FAULT goes in at output order 6. The return of CreateOptionalNode decides the output
            // re-layout, and its ref flag decides the repaint.
            if (nErrorEnable == 1)
            {
                // 연결 노드가 새롭게 생성되어야 하는 경우
                if (fb.CreateOptionalNode(nodeName, NodeType.OUTPUT, 6, NodeDataType.BOOL, ref bNeedToRedraw))
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref newRect);
                }
            }
            else if (nErrorEnable == 0)
            {
                // 연결 노드가 더 이상 필요하지 않은 경우

                bool bReInitRect = false;
                bool bSeletcted = fb.ManageNodeNotSelected(nodeName, NodeType.OUTPUT, ref bReInitRect, false);

                if (bReInitRect)
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref newRect);
                }

                if (bSeletcted) { bNeedToRedraw = true; }
            }
            else
            {
                return;
            }



            // Only an output changed, so the block's error state is not checked again before the
            // repaint.
            if (bNeedToRedraw)
            {
                this.Invalidate(false);
                this.Update();
            }

        }


        /// <summary>
        /// Applies five on/off flags to their related nodes. Both lists must hold exactly five
        /// entries, or nothing happens. Each index that differs is passed with its new value to
        /// ChangeNodes_RalatedNodeName, which adds the node on 1 and removes it on 0.
        /// </summary>
        private void ChangeNodes_TolerantDualChannel(PGCmpntFuncBlock fb, List<int> oldNodeInfo, List<int> newNodeInfo)
        {

            if (oldNodeInfo.Count != 5) { return; }
            if (newNodeInfo.Count != 5) { return; }

            if (oldNodeInfo[0] != newNodeInfo[0])
            {
                // Index 0 controls two nodes at once: an input at order 2 and an output at order
                // 1.
                ChangeNodes_RalatedNodeName(fb, newNodeInfo[0], ResourceStringDefinition.nodeActEN, 2, NodeType.INPUT);
                ChangeNodes_RalatedNodeName(fb, newNodeInfo[0], ResourceStringDefinition.nodeAndEN, 1, NodeType.OUTPUT);
            }

            if (oldNodeInfo[1] != newNodeInfo[1])
            {
                // Index 1 controls a single input at order 3.
                ChangeNodes_RalatedNodeName(fb, newNodeInfo[1], ResourceStringDefinition.offDel, 3, NodeType.INPUT);
            }

            if (oldNodeInfo[2] != newNodeInfo[2])
            {
                // Index 2 controls the pair of outputs at orders 2 and 3.
                ChangeNodes_RalatedNodeName(fb, newNodeInfo[2], ResourceStringDefinition.nodeDiffErrA, 2, NodeType.OUTPUT);
                ChangeNodes_RalatedNodeName(fb, newNodeInfo[2], ResourceStringDefinition.nodeDiffErrB, 3, NodeType.OUTPUT);
            }

            if (oldNodeInfo[3] != newNodeInfo[3])
            {
                // Index 3 controls the pair of outputs at orders 4 and 5.
                ChangeNodes_RalatedNodeName(fb, newNodeInfo[3], ResourceStringDefinition.nodeStA, 4, NodeType.OUTPUT);
                ChangeNodes_RalatedNodeName(fb, newNodeInfo[3], ResourceStringDefinition.nodeStB, 5, NodeType.OUTPUT);
            }

            if (oldNodeInfo[4] != newNodeInfo[4])
            {
                // Index 4 controls the FAULT output at order 6, the same order the channel
                // analysis handler uses.
                ChangeNodes_RalatedNodeName(fb, newNodeInfo[4], "FAULT", 6, NodeType.OUTPUT);
            }

        }

        /// <summary>
        /// sNodeNameRelated 노드를 nEnable 값에 따라 생성하거나 제거한다.
        /// </summary>
        private void ChangeNodes_RalatedNodeName(PGCmpntFuncBlock fb, int nEnable, string sNodeNameRelated, int nNodeOrderNum, NodeType eNodeType)
        {

            // There is no template check here, so the caller decides which kind of block the node
            // belongs to.
            bool bNeedToRedraw = false;

            if (nEnable == 1)
            {
                // 연결 노드가 새롭게 생성되어야 하는 경우
                if (fb.CreateOptionalNode(sNodeNameRelated, eNodeType, nNodeOrderNum, NodeDataType.BOOL, ref bNeedToRedraw))
                {
                    RectangleF newRect = RectangleF.Empty;
                    // The node type picks the side to re-lay out: inputs pass (true, false) and
                    // outputs pass (false, true).
                    if (eNodeType == NodeType.INPUT) { fb.ChangeNodesPosition(true, false, ref newRect); }
                    else { fb.ChangeNodesPosition(false, true, ref newRect); }

                }
            }
            else if (nEnable == 0)
            {
                // 연결 노드가 더 이상 필요하지 않은 경우

                bool bReInitRect = false;
                bool bSeletcted = fb.ManageNodeNotSelected(sNodeNameRelated, eNodeType, ref bReInitRect, false);

                if (bReInitRect)
                {
                    RectangleF newRect = RectangleF.Empty;
                    // Removal uses the same side choice, but only when the ref flag asks for the
                    // layout to be rebuilt.
                    if (eNodeType == NodeType.INPUT) { fb.ChangeNodesPosition(true, false, ref newRect); }
                    else { fb.ChangeNodesPosition(false, true, ref newRect); }
                }

                if (bSeletcted) { bNeedToRedraw = true; }
            }
            else
            {
                return;
            }

            // The error state is checked again only for input changes; output changes go straight
            // to the repaint check.
            if (eNodeType == NodeType.INPUT)
            {
                if (fb.IsCmpntError == false)
                {
                    // 원래 에러가 아닌데 fault 입력이 연결안된 경우

                    if (fb.AreAllLNodesConnected() == false)
                    {
                        fb.ErrorItself(this.m_graphic);
                        bNeedToRedraw = true;
                    }
                }
                else
                {
                    //원래 에러인데 에러 상태가 아닌경우

                    if (fb.AreAllLNodesConnected())
                    {
                        fb.NotErrorItself(this.m_graphic);
                        bNeedToRedraw = true;
                    }

                }
            }

            if (bNeedToRedraw)
            {
                this.Invalidate(false);
                this.Update();
            }


        }


        /// <summary>
        /// Dispatches the three switch sync settings in a fixed order: cascade nodes first, then
        /// the input count, then the anti-error output. Each step runs only when its old and new
        /// values differ, and each one handles its own layout, error check and repaint.
        /// </summary>
        private void ChangNodes_SwitchSync(PGCmpntFuncBlock fb, int nOldInNum, int nOldCasEnable, int nOldErrEnable,
            int nInputNumber, int nCasEnable, int nErrorEnable)
        {
            if (nOldCasEnable != nCasEnable)
            {
                ChangNodes_SwitchSyncCas(fb, nCasEnable);
            }

            // 입력 수가 변한 것이므로 출력쪽도 관리 해줘야 한다.
            if (nOldInNum != nInputNumber)
            {
                ChangNodes_SwitchSyncIns(fb, nOldInNum, nInputNumber);
            }

            if (nOldErrEnable != nErrorEnable)
            {
                ChangNodes_SwitchSyncAntiErr(fb, nErrorEnable);
            }
        }

        /// <summary>
        /// switchsync 컴포넌트의 입력 수가 바뀔 때 입력 노드의 추가/삭제와 출력 노드의 추가/삭제를
        /// 동시에 처리해야 한다.
        /// </summary>
        private void ChangNodes_SwitchSyncIns(PGCmpntFuncBlock fb, int nOldInNum, int nInNum)
        {
            // This handler serves both switch sync and error output combination blocks; the check
            // returns for any other template.
            if (fb.TemplateName != ResourceStringDefinition.switchSync
                && fb.TemplateName != ResourceStringDefinition.errOutComb)
            {
                // Does not have this function
                return;
            }

            // Each step of the input count adds or removes a matched pair, the input at position i
            // and the output at the same position, and both use i as their order number. Counts
            // are therefore limited to 0 through 6.
            string[] combName_inOrder = new string[]
            {
                ResourceStringDefinition.inputspace+"1A",
                ResourceStringDefinition.inputspace+"1B",
                ResourceStringDefinition.inputspace+"2A",
                ResourceStringDefinition.inputspace+"2B",
                ResourceStringDefinition.inputspace+"3A",
                ResourceStringDefinition.inputspace+"3B",
            };

            string[] combName_outOrder = new string[]
            {
                ResourceStringDefinition.outputspace+"1A",
                ResourceStringDefinition.outputspace+"1B",
                ResourceStringDefinition.outputspace+"2A",
                ResourceStringDefinition.outputspace+"2B",
                 ResourceStringDefinition.outputspace+"3A",
                ResourceStringDefinition.outputspace+"3B",
            };

            int diff = nInNum - nOldInNum;

            // Equal counts return before the error check and the repaint, so nothing is redrawn.
            if (diff == 0) { return; }

            if (diff > 0)
            {
                string sNodeName = string.Empty;
                int startIndex = 0;
                int s = nOldInNum;

                bool bNeedToRedrawIns = false;
                bool bNeedToRedrawOuts = false;

                // Example: going from 1 to 3 inputs gives diff 2 and s 1. Positions 1 and 2 are
                // created: the inputspace 1B and 2A inputs and the matching outputspace outputs.
                for (int i = 0; i < diff; i++)
                {
                    bool bNeedToRedraw_sub = false;

                    startIndex = s + i;
                    sNodeName = combName_inOrder[startIndex].ToString();
                    // 입력 노드의 수가 늘어난다.

                    if (fb.CreateOptionalNode(sNodeName, NodeType.INPUT, startIndex, NodeDataType.BOOL, ref bNeedToRedraw_sub))
                    {
                        // 연결 노드가 새롭게 생성되는 경우
                        bNeedToRedrawIns = true;
                    }

                    //출력 노드의 수가 늘어난다.
                    bNeedToRedraw_sub = false;
                    // The ref flag is reset before the output call, but it is not read afterwards.
                    // Only the returns of CreateOptionalNode decide which sides are re-laid out.
                    sNodeName = combName_outOrder[startIndex].ToString();

                    if (fb.CreateOptionalNode(sNodeName, NodeType.OUTPUT, startIndex, NodeDataType.BOOL, ref bNeedToRedraw_sub))
                    {
                        // 연결 노드가 새롭게 생성되는 경우
                        bNeedToRedrawOuts = true;
                    }

                }

                if (bNeedToRedrawIns || bNeedToRedrawOuts)
                {
                    RectangleF newRect = RectangleF.Empty;
                    // Passing the two side flags lets ChangeNodesPosition re-lay out only the
                    // sides that gained nodes.
                    fb.ChangeNodesPosition(bNeedToRedrawIns, bNeedToRedrawOuts, ref newRect);
                }

            }
            else // < 0
            {
                // 입력 노드의 수가 줄어든다.
                int startIndex = 0;

                bool bNeedToRedrawIns = false;
                bool bNeedToRedrawOuts = false;

                //# 입력에 대한 작업
                diff = System.Math.Abs(diff);
                // Example: going from 3 to 1 inputs gives diff 2 after Abs and s 1, so positions 1
                // and 2 are removed. Shrinking always removes the highest positions.
                int s = nOldInNum - diff;
                string sNodeName = string.Empty;
                for (int i = 0; i < diff; i++)
                {
                    startIndex = s + i;
                    sNodeName = combName_inOrder[startIndex].ToString();

                    bool bNeedToRedraw_sub = false;
                    // The return of ManageNodeNotSelected is not used here; only its ref flag
                    // decides whether that side is re-laid out.
                    fb.ManageNodeNotSelected(sNodeName, NodeType.INPUT, ref bNeedToRedraw_sub, false);
                    if (bNeedToRedraw_sub)
                    {
                        // 연결 노드의 수 때문에 draw 영역에 변화가 생기니 모든 영역에 적용하게 다시 그린다.
                        bNeedToRedrawIns = true;
                    }


                    // 출력에 대한 작업

                    sNodeName = combName_outOrder[startIndex].ToString();
                    bNeedToRedraw_sub = false;
                    fb.ManageNodeNotSelected(sNodeName, NodeType.OUTPUT, ref bNeedToRedraw_sub, false);

                    if (bNeedToRedraw_sub)
                    {
                        // 연결 노드의 수 때문에 draw 영역에 변화가 생기니 모든 영역에 적용하게 다시 그린다.
                        bNeedToRedrawOuts = true;
                    }

                }

                if (bNeedToRedrawIns || bNeedToRedrawOuts)
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(bNeedToRedrawIns, bNeedToRedrawOuts, ref newRect);
                }


            }

            // After any change of count, the error flag is matched to the wiring again. Added
            // inputs may be unconnected, and removed ones may have been the last unconnected
            // nodes.
            if (fb.IsCmpntError == false)
            {
                if (fb.AreAllLNodesConnected() == false)
                {
                    fb.ErrorItself(this.m_graphic);
                }
            }
            else
            {
                //원래 에러인데 에러 상태가 아닌경우

                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(this.m_graphic);
                }
            }


            // This handler repaints unconditionally once the count has changed, unlike the
            // handlers driven by a redraw flag.
            this.Invalidate(false);
            this.Update();
        }


        /// <summary>
        /// switch_sync 캐스케이드 연결 노드 추가/제거
        /// </summary>
        private void ChangNodes_SwitchSyncCas(PGCmpntFuncBlock fb, int nEnableCasIn)
        {

            // Toggles the cascade input and output together, each at order 6 on its own side. A
            // value of 1 adds both, 0 removes both, and other values return without change.
            string nodeNameCasIn = ResourceStringDefinition.CasIn;
            string nodeNameCasOut = ResourceStringDefinition.CasOut;

            bool bTemp = false;

            if (nEnableCasIn == 1)
            {
                bool bNeedToRedraw_out = false;
                bool bNeedToRedraw_in = false;

                // 연결 노드가 새롭게 생성되어야 하는 경우
                bNeedToRedraw_out = fb.CreateOptionalNode(nodeNameCasOut, NodeType.OUTPUT, 6, NodeDataType.BOOL, ref bTemp);

                // bTemp is shared as the ref flag of both creations, so either call setting it
                // leads to the final repaint. Their returns decide which sides are re-laid out.
                bNeedToRedraw_in = fb.CreateOptionalNode(nodeNameCasIn, NodeType.INPUT, 6, NodeDataType.BOOL, ref bTemp);


                if (bNeedToRedraw_in || bNeedToRedraw_out)
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(bNeedToRedraw_in, bNeedToRedraw_out, ref newRect);
                }
            }
            else if (nEnableCasIn == 0)
            {
                // 연결 노드가 더 이상 필요하지 않은 경우
                bool bReInitRect_out = false;
                bool bReInitRect_in = false;
                // Each side keeps its own return value and ref flag, so the re-layout covers only
                // the sides whose layout needs rebuilding.
                bool bSeletcted_out = fb.ManageNodeNotSelected(nodeNameCasOut, NodeType.OUTPUT, ref bReInitRect_out, false);
                bool bSeletcted_in = fb.ManageNodeNotSelected(nodeNameCasIn, NodeType.INPUT, ref bReInitRect_in, false);

                if (bReInitRect_out || bReInitRect_in)
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(bReInitRect_in, bReInitRect_out, ref newRect);
                }

                // On removal, only the returns of ManageNodeNotSelected set bTemp; the ref flags
                // drive only the re-layout.
                if (bSeletcted_out || bSeletcted_in) { bTemp = true; }
            }
            else { return; }

            // The error flag is matched to the wiring here, but a change to it does not by itself
            // set bTemp, so it does not trigger the repaint below.
            if (fb.IsCmpntError == false)
            {
                if (fb.AreAllLNodesConnected() == false)
                {
                    fb.ErrorItself(this.m_graphic);
                }
            }
            else
            {
                //원래 에러인데 에러 상태가 아닌경우

                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(this.m_graphic);
                }
            }



            if (bTemp)
            {
                this.Invalidate(false);
                this.Update();
            }

        }


        /// <summary>
        /// swithc_sync anti_err의 경우
        /// </summary>
        private void ChangNodes_SwitchSyncAntiErr(PGCmpntFuncBlock fb, int nAntiErrEnable)
        {

            // Toggles the anti-error output at order 7. A value of 1 adds it, 0 removes it, and
            // other values return without change.
            string nodeName = ResourceStringDefinition.AntiErr;
            bool bTemp = false;

            if (nAntiErrEnable == 1)
            {
                // 연결 노드가 새롭게 생성되어야 하는 경우
                if (fb.CreateOptionalNode(nodeName, NodeType.OUTPUT, 7, NodeDataType.BOOL, ref bTemp))
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref newRect);
                }
            }
            else if (nAntiErrEnable == 0)
            {
                // 연결 노드가 더 이상 필요하지 않은 경우
                bool bReInitRect = false;
                bool bSeletcted = fb.ManageNodeNotSelected(nodeName, NodeType.OUTPUT, ref bReInitRect, false);

                if (bReInitRect)
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref newRect);
                }

                if (bSeletcted) { bTemp = true; }
            }
            else { return; }

            // Here any change to the error flag also forces the repaint, so the block's error
            // state shows at once.
            if (fb.IsCmpntError == false)
            {
                if (fb.AreAllLNodesConnected() == false)
                {
                    fb.ErrorItself(this.m_graphic);

                    bTemp = true;
                }
            }
            else
            {
                //원래 에러인데 에러 상태가 아닌경우

                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(this.m_graphic);

                    bTemp = true;
                }
            }



            if (bTemp)
            {
                this.Invalidate(false);
                this.Update();
            }
        }

        /// <summary>
        /// Handles error output combination settings: the second error input first, then the input
        /// count. The count change reuses the switch sync handler, because both templates share the
        /// paired input and output names.
        /// </summary>
        private void ChangNodes_ErrorOutput(PGCmpntFuncBlock fb, int nOldInNum, int nOldErrInNumber,
            int nInputNumber, int nErrInNumber)
        {
            // 에러 입력 수가 바뀐 처리
            if (nOldErrInNumber != nErrInNumber)
            {
                ChangNodes_ErrorOutputErrorInput2(fb, nErrInNumber);
            }

            // 입력 수가 변한 것이므로 출력쪽도 관리 해줘야 한다.
            if (nOldInNum != nInputNumber)
            {
                ChangNodes_SwitchSyncIns(fb, nOldInNum, nInputNumber);
            }
        }

        private void ChangNodes_ErrorOutputErrorInput2(PGCmpntFuncBlock fb, int nErrInNumber)
        {
            if (fb.TemplateName != ResourceStringDefinition.errOutComb)
            {
                return;
            }

            // The optional node is the second error input, placed at input order 7; it is handled
            // only for error output combination blocks.
            string nodeName = ResourceStringDefinition.errin + "2";
            bool bNeedToRedraw = false;

            // 1 creates the node and 0 removes it; any other value returns before the error check.
            if (nErrInNumber == 1)
            {
                if (fb.CreateOptionalNode(nodeName, NodeType.INPUT, 7, NodeDataType.BOOL, ref bNeedToRedraw))
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref newRect);
                }
            }
            else if (nErrInNumber == 0)
            {
                // 연결 노드가 더 이상 필요하지 않은 경우
                bool bReInitRect = false;
                bool bSelected = fb.ManageNodeNotSelected(nodeName, NodeType.INPUT, ref bReInitRect, false);

                if (bReInitRect)
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref newRect);
                }

                if (bSelected) { bNeedToRedraw = true; }
            }
            else { return; }

            if (fb.IsCmpntError == false)
            {
                if (fb.AreAllLNodesConnected() == false)
                {
                    fb.ErrorItself(this.m_graphic);

                    bNeedToRedraw = true;
                }
            }
            else
            {
                //원래 에러인데 에러 상태가 아닌경우

                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(this.m_graphic);

                    bNeedToRedraw = true;
                }
            }

            if (bNeedToRedraw)
            {
                this.Invalidate(false);
                this.Update();
            }
        }

        #region 마스킹 1. sequentialMuting

        /// <summary>
        /// Compares three enable flags for sequential muting blocks and adds or removes the
        /// matching input for each flag that changed. Arrays of different lengths, or of any length
        /// other than three, are ignored.
        /// </summary>
        private void ChangNodes_sequentialMuting(PGCmpntFuncBlock fb, int[] oldInsEnableInfo_arr, int[] newInsEnableInfo_arr)
        {
            if (oldInsEnableInfo_arr.Length != newInsEnableInfo_arr.Length) { return; }
            if (oldInsEnableInfo_arr.Length != 3) { return; }

            bool bTemp = false;
            for (int i = 0; i < oldInsEnableInfo_arr.Length; i++)
            {
                if (oldInsEnableInfo_arr[i] != newInsEnableInfo_arr[i])
                {
                    // 기존과 새로운 내용이 다른 경우

                    string sNodeName_target = string.Empty;

                    // Index 0 maps to ocIn, index 1 to beltSig and index 2 to C1. Their order
                    // numbers are resolved in ChangNodes_sequentialMuting_sub.
                    if (i == 0) { sNodeName_target = ResourceStringDefinition.ocIn; }
                    else if (i == 1) { sNodeName_target = ResourceStringDefinition.beltSig; }
                    else if (i == 2) { sNodeName_target = "C1"; }
                    else { break; }

                    // The non-short-circuit |= runs the helper for every changed flag and keeps
                    // the panel to a single repaint at the end.
                    bTemp |= ChangNodes_sequentialMuting_sub(fb, sNodeName_target, newInsEnableInfo_arr[i]);
                }
            }

            if (bTemp)
            {
                this.Invalidate(false);
                this.Update();
            }
        }
        #endregion


        #region 마스킹 2. LMuting
        /// <summary>
        /// Follows the same pattern as sequential muting, but with exactly two flags: index 0 is
        /// ocIn and index 1 is beltSig.
        /// </summary>
        private void ChangNodes_LMuting(PGCmpntFuncBlock fb, int[] oldInsEnableInfo_arr, int[] newInsEnableInfo_arr)
        {


            if (oldInsEnableInfo_arr.Length != newInsEnableInfo_arr.Length) { return; }
            if (oldInsEnableInfo_arr.Length != 2) { return; }

            bool bTemp = false;
            for (int i = 0; i < oldInsEnableInfo_arr.Length; i++)
            {
                if (oldInsEnableInfo_arr[i] != newInsEnableInfo_arr[i])
                {
                    // 기존과 새로운 내용이 다른 경우

                    string sNodeName_target = string.Empty;

                    if (i == 0) { sNodeName_target = ResourceStringDefinition.ocIn; }
                    else if (i == 1) { sNodeName_target = ResourceStringDefinition.beltSig; }
                    else { break; }

                    bTemp |= ChangNodes_LMuting_sub(fb, sNodeName_target, newInsEnableInfo_arr[i]);

                }
            }

            if (bTemp)
            {
                this.Invalidate(false);
                this.Update();
            }
        }


        /// <summary>
        /// Adds or removes one LMuting input and returns whether the panel needs a repaint. ocIn
        /// sits at input order 3 and beltSig at 4. Any other name, or an enable value other than 0
        /// or 1, returns false without changes.
        /// </summary>
        private bool ChangNodes_LMuting_sub(PGCmpntFuncBlock fb, string sNodeNameRelated, int nEnable)
        {
            if (sNodeNameRelated == string.Empty) { return false; }

            int nNodeOrderNum = -1;
            NodeDataType eNodeDataType = NodeDataType.BOOL;


            // 노드 명에 대한 기초
            if (sNodeNameRelated == ResourceStringDefinition.ocIn) { nNodeOrderNum = 3; }
            else if (sNodeNameRelated == ResourceStringDefinition.beltSig) { nNodeOrderNum = 4; }
            else { return false; }

            // 연결 작업
            bool bNeedToRedraw = false;

            if (nEnable == 1)
            {
                // 연결 노드가 새롭게 생성되어야 하는 경우
                if (fb.CreateOptionalNode(sNodeNameRelated, NodeType.INPUT, nNodeOrderNum, eNodeDataType, ref bNeedToRedraw))
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref newRect);
                }
            }
            else if (nEnable == 0)
            {
                // 연결 노드가 더 이상 필요하지 않은 경우

                bool bReInitRect = false;
                bool bSeletcted = fb.ManageNodeNotSelected(sNodeNameRelated, NodeType.INPUT, ref bReInitRect, false);

                if (bReInitRect)
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref newRect);
                }

                if (bSeletcted) { bNeedToRedraw = true; }
            }
            else
            {
                return false;
            }

            // Input changes can break or complete the block's wiring, so the error flag is matched
            // again and any change to it is reported as needing a repaint.
            if (fb.IsCmpntError == false)
            {
                // 원래 에러가 아닌데 fault 입력이 연결안된 경우

                if (fb.AreAllLNodesConnected() == false)
                {
                    fb.ErrorItself(this.m_graphic);
                    bNeedToRedraw = true;
                }
            }
            else
            {
                //원래 에러인데 에러 상태가 아닌경우

                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(this.m_graphic);
                    bNeedToRedraw = true;
                }

            }

            return bNeedToRedraw;

        }


        #endregion


        #region 마스킹 3. PdsMuting
        /// <summary>
        /// Applies two flags to PdsMuting inputs: index 0 is muteEnb and index 1 is ocIn. Both
        /// arrays must be exactly two long.
        /// </summary>
        private void ChangNodes_PdsMuting(PGCmpntFuncBlock fb, int[] oldInsEnableInfo_arr, int[] newInsEnableInfo_arr)
        {


            if (oldInsEnableInfo_arr.Length != newInsEnableInfo_arr.Length) { return; }
            if (oldInsEnableInfo_arr.Length != 2) { return; }

            bool bTemp = false;
            for (int i = 0; i < oldInsEnableInfo_arr.Length; i++)
            {
                if (oldInsEnableInfo_arr[i] != newInsEnableInfo_arr[i])
                {
                    // 기존과 새로운 내용이 다른 경우

                    string sNodeName_target = string.Empty;

                    if (i == 0) { sNodeName_target = ResourceStringDefinition.muteEnb; }
                    else if (i == 1) { sNodeName_target = ResourceStringDefinition.ocIn; }
                    else { break; }

                    bTemp |= ChangNodes_PdsMuting_sub(fb, sNodeName_target, newInsEnableInfo_arr[i]);
                }
            }

            if (bTemp)
            {
                this.Invalidate(false);
                this.Update();
            }
        }
        /// <summary>
        /// muteEnb maps to input order 3 and ocIn to 4. ocIn therefore sits at a different order
        /// here than in the sequential muting helper.
        /// </summary>
        private bool ChangNodes_PdsMuting_sub(PGCmpntFuncBlock fb, string sNodeNameRelated, int nEnable)
        {
            if (sNodeNameRelated == string.Empty) { return false; }

            int nNodeOrderNum = -1;
            NodeDataType eNodeDataType = NodeDataType.BOOL;


            // 노드 명에 대한 기초
            if (sNodeNameRelated == ResourceStringDefinition.muteEnb) { nNodeOrderNum = 3; }
            else if (sNodeNameRelated == ResourceStringDefinition.ocIn) { nNodeOrderNum = 4; }
            else { return false; }

            // 연결 작업
            bool bNeedToRedraw = false;

            if (nEnable == 1)
            {
                // 연결 노드가 새롭게 생성되어야 하는 경우
                if (fb.CreateOptionalNode(sNodeNameRelated, NodeType.INPUT, nNodeOrderNum, eNodeDataType, ref bNeedToRedraw))
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref newRect);
                }
            }
            else if (nEnable == 0)
            {
                // 연결 노드가 더 이상 필요하지 않은 경우

                bool bReInitRect = false;
                bool bSeletcted = fb.ManageNodeNotSelected(sNodeNameRelated, NodeType.INPUT, ref bReInitRect, false);

                if (bReInitRect)
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref newRect);
                }

                if (bSeletcted) { bNeedToRedraw = true; }
            }
            else
            {
                return false;
            }

            if (fb.IsCmpntError == false)
            {
                // 원래 에러가 아닌데 fault 입력이 연결안된 경우

                if (fb.AreAllLNodesConnected() == false)
                {
                    fb.ErrorItself(this.m_graphic);
                    bNeedToRedraw = true;
                }
            }
            else
            {
                //원래 에러인데 에러 상태가 아닌경우

                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(this.m_graphic);
                    bNeedToRedraw = true;
                }

            }

            return bNeedToRedraw;

        }
        #endregion


        #region 마스킹 4. PdsMutingR

        /// <summary>
        /// Applies five flags to PdsMutingR outputs, in the order muteSt, muteFlt, ocSt, ocRq,
        /// otop. Both arrays must be the same length and exactly five long.
        /// </summary>
        private void ChangNodes_PdsMutingR(PGCmpntFuncBlock fb, int[] oldOutsEnableInfo_arr, int[] newOutsEnableInfo_arr)
        {


            if (oldOutsEnableInfo_arr.Length != newOutsEnableInfo_arr.Length) { return; }
            if (oldOutsEnableInfo_arr.Length != 5) { return; }

            bool bTemp = false;
            for (int i = 0; i < oldOutsEnableInfo_arr.Length; i++)
            {
                if (oldOutsEnableInfo_arr[i] != newOutsEnableInfo_arr[i])
                {
                    // 기존과 새로운 내용이 다른 경우

                    string sNodeName_target = string.Empty;

                    if (i == 0) { sNodeName_target = ResourceStringDefinition.muteSt; }
                    else if (i == 1) { sNodeName_target = ResourceStringDefinition.muteFlt; }
                    else if (i == 2) { sNodeName_target = ResourceStringDefinition.ocSt; }
                    else if (i == 3) { sNodeName_target = ResourceStringDefinition.ocRq; }
                    else if (i == 4) { sNodeName_target = ResourceStringDefinition.otop; }
                    else { break; }

                    bTemp |= ChangNodes_PdsMutingR_sub(fb, sNodeName_target, newOutsEnableInfo_arr[i]);
                }
            }

            if (bTemp)
            {
                this.Invalidate(false);
                this.Update();
            }
        }
        /// <summary>
        /// Each output name maps to an order from 1 to 5 in table order. Creation and removal act
        /// on the output side, so the re-layout passes (false, true).
        /// </summary>
        private bool ChangNodes_PdsMutingR_sub(PGCmpntFuncBlock fb, string sNodeNameRelated, int nEnable)
        {
            if (sNodeNameRelated == string.Empty) { return false; }

            int nNodeOrderNum = -1;
            NodeDataType eNodeDataType = NodeDataType.BOOL;


            // 노드 명에 대한 기초
            if (sNodeNameRelated == ResourceStringDefinition.muteSt) { nNodeOrderNum = 1; }
            else if (sNodeNameRelated == ResourceStringDefinition.muteFlt) { nNodeOrderNum = 2; }
            else if (sNodeNameRelated == ResourceStringDefinition.ocSt) { nNodeOrderNum = 3; }
            else if (sNodeNameRelated == ResourceStringDefinition.ocRq) { nNodeOrderNum = 4; }
            else if (sNodeNameRelated == ResourceStringDefinition.otop) { nNodeOrderNum = 5; }
            else { return false; }

            // 연결 작업
            bool bNeedToRedraw = false;

            if (nEnable == 1)
            {
                // 연결 노드가 새롭게 생성되어야 하는 경우
                if (fb.CreateOptionalNode(sNodeNameRelated, NodeType.OUTPUT, nNodeOrderNum, eNodeDataType, ref bNeedToRedraw))
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref newRect);
                }
            }
            else if (nEnable == 0)
            {
                // 연결 노드가 더 이상 필요하지 않은 경우

                bool bReInitRect = false;
                bool bSeletcted = fb.ManageNodeNotSelected(sNodeNameRelated, NodeType.OUTPUT, ref bReInitRect, false);

                if (bReInitRect)
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref newRect);
                }

                if (bSeletcted) { bNeedToRedraw = true; }
            }
            else
            {
                return false;
            }

            // Although only outputs change, this helper still matches the error flag to the wiring
            // and reports any change as a reason to repaint.
            if (fb.IsCmpntError == false)
            {
                // 원래 에러가 아닌데 fault 입력이 연결안된 경우

                if (fb.AreAllLNodesConnected() == false)
                {
                    fb.ErrorItself(this.m_graphic);
                    bNeedToRedraw = true;
                }
            }
            else
            {
                //원래 에러인데 에러 상태가 아닌경우

                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(this.m_graphic);
                    bNeedToRedraw = true;
                }

            }

            return bNeedToRedraw;

        }

        #endregion



        #region 마스킹 공용.

        /// <summary>
        /// Resolves the input order for a sequential muting node and then adds or removes it. Cross
        /// monitoring blocks place ocIn, beltSig and C1 at orders 3, 4 and 5; other blocks place
        /// them two slots later, at 5, 6 and 7.
        /// </summary>
        private bool ChangNodes_sequentialMuting_sub(PGCmpntFuncBlock fb, string sNodeNameRelated, int nEnable)
        {
            if (sNodeNameRelated == string.Empty) { return false; }

            int nNodeOrderNum = -1;
            NodeDataType eNodeDataType = NodeDataType.BOOL;


            // 노드 명에 대한 기초
            if (sNodeNameRelated == "B1") { nNodeOrderNum = 3; }
            else if (sNodeNameRelated == "B2") { nNodeOrderNum = 4; }
            else if (sNodeNameRelated == ResourceStringDefinition.ocIn)
            {
                if (fb.TemplateName == ResourceStringDefinition.crossMonitring)
                { nNodeOrderNum = 3; }
                else
                { nNodeOrderNum = 5; }
            }
            else if (sNodeNameRelated == ResourceStringDefinition.beltSig)
            {
                if (fb.TemplateName == ResourceStringDefinition.crossMonitring)
                { nNodeOrderNum = 4; }
                else
                { nNodeOrderNum = 6; }
            }
            else if (sNodeNameRelated == "C1")
            {
                if (fb.TemplateName == ResourceStringDefinition.crossMonitring)
                { nNodeOrderNum = 5; }
                else
                { nNodeOrderNum = 7; }
            }
            else { return false; }

            // 연결 작업
            bool bNeedToRedraw = false;

            // Example: enabling C1 on a block that is not cross monitoring creates an input at
            // order 7 and re-lays out the input side.
            if (nEnable == 1)
            {
                // 연결 노드가 새롭게 생성되어야 하는 경우
                if (fb.CreateOptionalNode(sNodeNameRelated, NodeType.INPUT, nNodeOrderNum, eNodeDataType, ref bNeedToRedraw))
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref newRect);
                }
            }
            else if (nEnable == 0)
            {
                // 연결 노드가 더 이상 필요하지 않은 경우

                bool bReInitRect = false;
                bool bSeletcted = fb.ManageNodeNotSelected(sNodeNameRelated, NodeType.INPUT, ref bReInitRect, false);

                if (bReInitRect)
                {
                    RectangleF newRect = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref newRect);
                }

                if (bSeletcted) { bNeedToRedraw = true; }
            }
            else
            {
                return false;
            }

            if (fb.IsCmpntError == false)
            {
                // 원래 에러가 아닌데 fault 입력이 연결안된 경우

                if (fb.AreAllLNodesConnected() == false)
                {
                    fb.ErrorItself(this.m_graphic);
                    bNeedToRedraw = true;
                }
            }
            else
            {
                //원래 에러인데 에러 상태가 아닌경우

                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(this.m_graphic);
                    bNeedToRedraw = true;
                }

            }

            // The result is ORed into the caller's flag, so one repaint covers all changed flags.
            return bNeedToRedraw;

        }

        #endregion
    }
}
