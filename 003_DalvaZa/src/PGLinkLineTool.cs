/*
 * Handles the drag that links two terminals in the logic diagram. OnMouseMove draws a temporary
 * line from the press point toward the cursor, and OnMouseUp checks whether the two nodes may be
 * linked and creates the link if they can. Both handlers read the start and end nodes from the two
 * public static fields; this class reads them but never assigns them. The checks form a chain:
 * each failed check shows a message and clears bLinkValue, and that blocks every later check and
 * the creation step. After the link is created, helper methods update error states, enable state,
 * jump address groups and loop state. Each release that gets past the early returns repaints the
 * dragged area, resets m_bInitialize and cancels the tool.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DORROVAN;
using System.Windows.Forms;


namespace DalvaZa
{
    /// <summary>
    /// 连接线工具类，此类为处理连接线的实际类。
    /// </summary>
    public class PGLinkLineTool : BGTool
    {
        /// <summary>
        /// Node where the drag started. It is static, so every instance of the tool sees the same
        /// value. When it is null, no drag from a terminal is in progress, and both OnMouseMove and
        /// OnMouseUp return at once.
        /// </summary>
        public static BGNode s_StartNodeFromFB;
        /// <summary>
        /// Node under the cursor when the mouse is released. If it is null, or the same node as the
        /// start, no link is made, but OnMouseUp still runs its repaint and reset steps.
        /// </summary>
        public static BGNode s_EndNodeFromFB;
        // 标志位。
        private bool m_bInitialize;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public PGLinkLineTool()
            : base(BGToolType.TOOL_LINKLINE)
        {
        }

        /// <summary>
        /// 只是调用基类的实现。
        /// </summary>
        /// <param name="graphicDoc">输入参数，屏幕文档类的引用。</param>
        /// <param name="pt">输入参数，屏幕坐标。</param>
        public override void OnMouseDown(DORROVANGraphic graphicDoc, Point pt)
        {
            // Adds no behaviour of its own. The drag state is held in the static nodes and in
            // m_bInitialize, and the move handler sets those up.
            base.OnMouseDown(graphicDoc, pt);
        }

        /// <summary>
        /// 当鼠标移动时，进行连接线的绘制。
        /// </summary>
        /// <param name="graphicDoc">输入参数，屏幕文档类的引用。</param>
        /// <param name="pt">输入参数，屏幕坐标。</param>
        public override void OnMouseMove(DORROVANGraphic graphicDoc, Point pt)
        {
            // 如果开始节点也没有找到，就直接返回。
            if (s_StartNodeFromFB == null)
                return;

            // 获得逻辑关系的引用。
            DalvaZa pDrawView = (DalvaZa)graphicDoc.GraphicView;
            // 如果还没有初始化，刷新相关区域。
            if (!m_bInitialize)
            {
                // Runs only on the first move of a drag. If the document does not allow changes,
                // the tool is cancelled before anything is drawn. m_bInitialize stays false, so
                // OnMouseUp returns early and creates nothing.
                if (!graphicDoc.IsAllowModify)
                {
                    base.Cancel(pDrawView);
                    return;
                }

                // From now on, moves take the else branch, which erases before drawing. OnMouseUp
                // also needs this flag to be true before it will try to make a link.
                m_bInitialize = true;
            }
            else
            {
                // Box around the press point and the current point, made larger with Inflate so
                // the pen width is covered. Inflate(6, 6) moves the corner 6 pixels up and left
                // and adds 12 to each size, so a 40 by 20 box becomes 52 by 32.
                Rectangle updateRect = BGCommonDef.CalcBound(new Point[2] { BGTool.s_ptDown, pt }, 2);
                updateRect.Inflate(6, 6);
                // Refresh repaints the invalid area at once. The area is cleared before the new
                // line is drawn on the CreateGraphics surface, so the line is not painted over
                // right after it is drawn.
                pDrawView.Invalidate(updateRect);
                pDrawView.Refresh();
            }

            // 屏幕文档的屏幕区域
            Rectangle rectControl = pDrawView.ClientRectangle;
            // 屏幕文档的画布坐标区域
            RectangleF rectCanvas = pDrawView.ControlToCanvas(rectControl);
            // 设置裁减区域。
            Graphics g = pDrawView.CreateGraphics();
            // The clip is the visible client area in canvas coordinates, so the temporary line is
            // not drawn outside what the view shows.
            g.SetClip(rectCanvas);
            // 设置画布转换坐标。
            pDrawView.AdjustGraphics(g);

            // 计算鼠标移动时, 连接线两端点之间的近似的画布坐标。
            Point stPtContr = BGCommonDef.GetApproxPointOnTheStraightLine(BGTool.s_ptDown, pt);
            // The line ends at an approximate point on the segment from the press point, not at
            // the exact cursor position. Both ends are converted to canvas coordinates because
            // AdjustGraphics put the graphics object into canvas space.
            PointF stPtCanvas = pDrawView.ControlToCanvas(stPtContr);
            PointF endPtCanvas = pDrawView.ControlToCanvas(BGTool.s_ptDown);
            // 绘画连接线段。
            Pen pen = BGDrawType.Instance().GetPen(BGGraph.s_clrLinkLine, BGGraph.s_fWidthLinkLine, 0, 0);
            // The temporary line uses the same colour and width as a real link line, taken from
            // the static settings on BGGraph.
            BGDrawHelper.DrawLine_GdiP(g, -1, pen, endPtCanvas, stPtCanvas);
            // 释放图形对象。
            g.Dispose();

            // The base handler runs after this tool has drawn its line.
            base.OnMouseMove(graphicDoc, pt);
        }

        /// <summary>
        /// 当鼠标抬起时,如果目的节点存在,则进行逻辑关系的连接,
        /// 刷新若干相关的区域及背景,并通知视图文件发生变化。
        /// </summary>
        /// <param name="graphicDoc">输入参数，屏幕文档类的引用。</param>
        /// <param name="pt">输入参数，屏幕坐标。</param>
        public override void OnMouseUp(DORROVANGraphic graphicDoc, Point pt)
        {
            // No drag from a terminal is in progress, so the release is ignored. No cleanup is
            // done here either.
            if (s_StartNodeFromFB == null)
                return;

            // The mouse was released without any move first, or the first move cancelled the tool
            // because changes were not allowed. In both cases nothing is linked and no repaint is
            // done.
            if (!m_bInitialize)
                return;

            // The view is needed to show messages, repaint and send events. The logic graphic
            // below runs the loop search, path planning and view updates.
            DalvaZa pDrawView = (DalvaZa)(graphicDoc.GraphicView);
            
            // The loop search, the path planning, the loop-state refresh and the final
            // UpdateAllViews call all go through this reference, so the document is expected to be
            // a LogicGraphic.
            LogicGraphic logicGraphic = (graphicDoc as LogicGraphic);

            // A link needs a real end node that IsTheSameNode does not match with the start. After
            // this, two nodes of the same NodeType, such as two inputs, are rejected with the
            // first message.
            if (s_EndNodeFromFB != null && !graphicDoc.IsTheSameNode(s_StartNodeFromFB, s_EndNodeFromFB))
            {
                //如果两个节点的类型相同,弹出提示对话框。
                if (s_StartNodeFromFB.NodeType == s_EndNodeFromFB.NodeType)
                    MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited0);
                else
                {
                    // Filled with node names by SearchFbLoop_tie. If it is not empty after the
                    // link is created, ChangeLoopStateOfDstJmpAffected refreshes the dynamic loop
                    // state of the affected units.
                    List<string> szNodeNameList = new List<string>();
                    // Both owners are cast straight to PGCmpntBase, so each terminal must belong
                    // to a component of that family.
                    PGCmpntBase startNodeGraph = (PGCmpntBase)s_StartNodeFromFB.GraphOwner;
                    PGCmpntBase endNodeGraph = (PGCmpntBase)s_EndNodeFromFB.GraphOwner;
                    // The runtime types are used for IsSubclassOf checks and for exact type
                    // comparisons in the private helper methods.
                    Type startNodeGrphRuntimeClass = startNodeGraph.GetType();
                    Type endNodeGrphRuntimeClass = endNodeGraph.GetType();

                    //检查输入输出的两端是否为同一个节点.
                    bool bLinkValue = true;
                    // Set when a link between different data types is allowed because a jump
                    // component's address group has no links yet. ChangeDynValueAfterLinked reads
                    // it.
                    bool bLinkAllowedContainingJmpAddr_dtType = false;
                    // Set when a link between incompatible business types is allowed for the same
                    // jump-group reason. It is passed to ChangeDynValueAfterLinked together with
                    // the data-type flag.
                    bool bLinkAllowedContainingJmpAddr_bsnssType = false;
                    // Two terminals of one component, with equal GraphID, cannot be linked to each
                    // other.
                    if (startNodeGraph.GraphID == endNodeGraph.GraphID)
                    {
                        MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited1);
                        bLinkValue = false;
                    }
                    //检查输入只能与输出端口连接
                    else if ((startNodeGrphRuntimeClass == typeof(PGCmpntInput) || startNodeGrphRuntimeClass.IsSubclassOf(typeof(PGCmpntInput))) &&
                        (endNodeGrphRuntimeClass == typeof(PGCmpntOutput) || endNodeGrphRuntimeClass.IsSubclassOf(typeof(PGCmpntOutput))) || 
                        (startNodeGrphRuntimeClass == typeof(PGCmpntOutput) || startNodeGrphRuntimeClass.IsSubclassOf(typeof(PGCmpntOutput))) &&
                         (endNodeGrphRuntimeClass == typeof(PGCmpntInput) || endNodeGrphRuntimeClass.IsSubclassOf(typeof(PGCmpntInput))))
                    {
                        // An input component linked directly to an output component, in either
                        // direction and including subclasses, is rejected. Inputs and outputs
                        // connect only through function blocks or jumps.
                        MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited2);
                        bLinkValue = false;
                    }
                    else if (!IsAllowLink_encoderAndJmpAddr(startNodeGrphRuntimeClass, endNodeGrphRuntimeClass))
                    {
                        // Jump components cannot link to encoder channel or restrain-type nodes;
                        // IsAllowLink_encoderAndJmpAddr checks this in both directions.
                        MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited3);
                        bLinkValue = false;
                    }
                    else
                    {
                        // Caches the result of IsCmpntBaseHaveCertainValue so it is worked out at
                        // most once. A true value means the link is held back by the node types.
                        bool bLinkConstrained_isCmpntBaseHaveCertainValue = false;
                        bool bHaveCalculated = false;
                        //数据类型不同的点不允许连接
                        if (s_StartNodeFromFB.NodeDataType != s_EndNodeFromFB.NodeDataType)
                        {
                            // Different data types are allowed only when one side is a jump
                            // component whose address group has no link yet. If neither side is a
                            // jump component, the helper returns true and the link is refused.
                            bLinkConstrained_isCmpntBaseHaveCertainValue = IsCmpntBaseHaveCertainValue(startNodeGrphRuntimeClass, endNodeGrphRuntimeClass, startNodeGraph, endNodeGraph);
                            bHaveCalculated = true;
                            if (bLinkConstrained_isCmpntBaseHaveCertainValue)
                            {
                                MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited4);
                                bLinkValue = false;
                            }
                            else
                            {
                                // The data types differ, but the jump group is still free, so the
                                // link goes on. The jump group will take on the other node's types
                                // once the link exists.
                                bLinkAllowedContainingJmpAddr_dtType = true;
                            }
                        }
                        else   //数据类型相同
                        {
                            // Same data type, but the business types do not match under the force,
                            // restrain and interlock rules. The same jump-group exception decides
                            // whether the link may still go ahead.
                            if (!IsAllowLink_BsnssType(s_StartNodeFromFB, s_EndNodeFromFB))
                            {
                                if (!bHaveCalculated)
                                {
                                    bLinkConstrained_isCmpntBaseHaveCertainValue = IsCmpntBaseHaveCertainValue(startNodeGrphRuntimeClass, endNodeGrphRuntimeClass, startNodeGraph, endNodeGraph);
                                    bHaveCalculated = true;
                                }
                                if (bLinkConstrained_isCmpntBaseHaveCertainValue)
                                {
                                    MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited5);
                                    bLinkValue = false;
                                }
                                else
                                {
                                    // The business types do not match, but the link is allowed
                                    // through a free jump group. This is recorded so the group's
                                    // dynamic values are updated after linking.
                                    bLinkAllowedContainingJmpAddr_bsnssType = true;
                                }
                            }

                            // A disabled component cannot take a new link unless it is a function
                            // block. The start side is checked first.
                            if (!(startNodeGraph is PGCmpntFuncBlock) && !startNodeGraph.IsCmpntEnable)
                            {
                                bLinkValue = false;
                                MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited6);
                            }

                            // The end side is checked only if the start passed, so at most one
                            // message of this kind is shown.
                            if (bLinkValue && !(endNodeGraph is PGCmpntFuncBlock) && !endNodeGraph.IsCmpntEnable)
                            {
                                bLinkValue = false;
                                MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited6);
                            }

                            // The radar checks below and every later check in this branch run only
                            // while no earlier check has failed.
                            if (bLinkValue)
                            {
                                // Whichever side belongs to a radar input component is passed
                                // first, so the check always gets the radar input node as its
                                // first argument.
                                if (PGCommonDef.IsInputOfDZSRadar(startNodeGraph.TemplateName) || PGCommonDef.IsInputOfDZSRadar(endNodeGraph.TemplateName))
                                {
                                    if (PGCommonDef.IsInputOfDZSRadar(startNodeGraph.TemplateName))
                                    {
                                        bLinkValue = SatisfyConstraintsOfNodeLink_RD_Input(s_StartNodeFromFB, s_EndNodeFromFB);
                                        if (!bLinkValue)
                                        {
                                            MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited7);
                                        }
                                    }
                                    else
                                    {
                                        bLinkValue = SatisfyConstraintsOfNodeLink_RD_Input(s_EndNodeFromFB, s_StartNodeFromFB);
                                        if (!bLinkValue)
                                        {
                                            MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited7);
                                        }
                                    }
                                }
                                else if (PGCommonDef.IsOutputOfDZSRadar(startNodeGraph.TemplateName) || PGCommonDef.IsOutputOfDZSRadar(endNodeGraph.TemplateName))
                                {
                                    // Reason code from the output check. The value 2 means the
                                    // other radar output node is already linked and gets its own
                                    // message. Any other value shows the general refusal message.
                                    int nRlst = 0;
                                    if (PGCommonDef.IsOutputOfDZSRadar(startNodeGraph.TemplateName))
                                    {
                                        bLinkValue = SatisfyConstraintsOfNodeLink_RD_Output(s_StartNodeFromFB, s_EndNodeFromFB, ref nRlst);
                                        if (!bLinkValue)
                                        {
                                            if (nRlst == 2)
                                            {
                                                MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited8);
                                            }
                                            else
                                            {
                                                MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited7);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        bLinkValue = SatisfyConstraintsOfNodeLink_RD_Output(s_EndNodeFromFB, s_StartNodeFromFB, ref nRlst);
                                        if (!bLinkValue)
                                        {
                                            if (nRlst == 2)
                                            {
                                                MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited8);
                                            }
                                            else
                                            {
                                                MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited7);
                                            }
                                        }
                                    }
                                }
                            }

                            // Components with the lidarOutputDetect template are checked first.
                            // Only their "Lidar input" node limits which partner it may accept.
                            if (bLinkValue)
                            {
                                //对lidarOutputDetect进行改造，对新增的点单独处理（“Lidar output”和“Lidar input”）。
                                //这两个点的属性会根据前一级或前两级的有效接线端继承其属性，即和RD_0100，0101或0102类似。所以，对此两个点单独判断others的连接状况。
                                if (startNodeGraph.TemplateName == Properties.ResourceStringDefinition.lidarOutputDetect ||
                                        endNodeGraph.TemplateName == Properties.ResourceStringDefinition.lidarOutputDetect)
                                {
                                    if (startNodeGraph.TemplateName == Properties.ResourceStringDefinition.lidarOutputDetect)
                                    {
                                        bLinkValue = SatisfyConstraintsOfNodeLinkBetweenFB_RDOutChck(s_StartNodeFromFB, s_EndNodeFromFB);
                                        if (!bLinkValue)
                                        {
                                            MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited7);
                                        }
                                    }
                                    else
                                    {
                                        bLinkValue = SatisfyConstraintsOfNodeLinkBetweenFB_RDOutChck(s_EndNodeFromFB, s_StartNodeFromFB);
                                        if (!bLinkValue)
                                        {
                                            MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited7);
                                        }
                                    }
                                }

                                //如果输出输入的两端中存在系列雷达模块，则进行相应的约束。
                                if (bLinkValue)
                                {
                                    // A radar series function block on either side limits which
                                    // node and template it may pair with. That side's node is
                                    // passed first.
                                    if (PGCommonDef.IsDZSRadarSeriesFb(startNodeGraph.TemplateName) || PGCommonDef.IsDZSRadarSeriesFb(endNodeGraph.TemplateName))
                                    {
                                        if (PGCommonDef.IsDZSRadarSeriesFb(startNodeGraph.TemplateName))
                                        {
                                            bLinkValue = SatisfyConstraintsOfNodeLinkBetweenFB_RDzs(graphicDoc, s_StartNodeFromFB, s_EndNodeFromFB);
                                            if (!bLinkValue)
                                            {
                                                MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited7);
                                            }
                                        }
                                        else
                                        {
                                            bLinkValue = SatisfyConstraintsOfNodeLinkBetweenFB_RDzs(graphicDoc, s_EndNodeFromFB, s_StartNodeFromFB);
                                            if (!bLinkValue)
                                            {
                                                MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited7);
                                            }
                                        }
                                    }
                                }

                                // The loop search is skipped for links between a plain input or
                                // output and a function block, because IsIOAndFbLink returns true
                                // for those. Jump components still go through it.
                                if (bLinkValue && !IsIOAndFbLink(startNodeGraph, endNodeGraph))
                                {
                                    // The component that owns the input node is passed first to
                                    // SearchFbLoop_tie, and the order of the two components
                                    // changes to match. A true result means a function-block loop
                                    // would form, and the link is refused.
                                    if (s_StartNodeFromFB.NodeType == NodeType.INPUT && s_EndNodeFromFB.NodeType == NodeType.OUTPUT)
                                    {
                                        //检查正向连接是否构成功能块的环路。
                                        bLinkValue = !(logicGraphic.SearchFbLoop_tie(endNodeGraph, startNodeGraph, szNodeNameList));
                                        // A loop would form. The link is refused with the loop
                                        // message, and any names already added to szNodeNameList
                                        // are not used because creation is skipped.
                                        if (!bLinkValue)
                                        {
                                            MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited9);
                                        }
                                    }
                                    else
                                    {
                                        //检查正向连接是否构成功能块的环路。
                                        bLinkValue = !(logicGraphic.SearchFbLoop_tie(startNodeGraph, endNodeGraph, szNodeNameList));
                                        // Same loop refusal for the other node order.
                                        if (!bLinkValue)
                                            MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited9);
                                    }
                                }

                                //如果输入/输出和功能块之间相连，则进行相应的处理。
                                if(bLinkValue)
                                {
                                    //如果是和OutSteeringInfo/OutSpeedParamInfo/MR-Turn Info/OutLeftRCCalcSteering/OutRightRCCalcSteering或OutSpRng和功能快相连，则进行相应的处理。
                                    //比如斜坡反馈校正模块的OutLeftRCCalcSteering和OutRightRCCalcSteering；反馈传感器阈值输入模块的OutSpRng等。
                                    if (PGCommonDef.CanLinkToTurnInfoNodeOfLidarZoneSwitchInFbs(startNodeGraph.TemplateName) || 
                                        PGCommonDef.CanLinkToTurnInfoNodeOfLidarZoneSwitchInFbs(endNodeGraph.TemplateName))
                                    {
                                        // Components whose template can link to the turn-info node
                                        // are checked with their own node passed first, so the
                                        // steering and speed rules start from that side.
                                        if (PGCommonDef.CanLinkToTurnInfoNodeOfLidarZoneSwitchInFbs(startNodeGraph.TemplateName))
                                        {
                                            // The document is passed along because the
                                            // jump-address branch of the check looks up the linked
                                            // template through LogicGraphic.
                                            bLinkValue = SatisfyConstraintsOfNodeLinkBetweenFB_SteeringOrSpeed(graphicDoc, s_StartNodeFromFB, s_EndNodeFromFB);
                                            if (!bLinkValue)
                                            {
                                                MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited7);
                                            }
                                        }
                                        else
                                        {
                                            // Mirror case: the end component carries the template,
                                            // so the end node is passed first.
                                            bLinkValue = SatisfyConstraintsOfNodeLinkBetweenFB_SteeringOrSpeed(graphicDoc, s_EndNodeFromFB, s_StartNodeFromFB);
                                            if (!bLinkValue)
                                            {
                                                MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited7);
                                            }
                                        }
                                    }
                                }

                                //如果是SpeedMonitor和功能块相连，则进行相应的处理。
                                //即SpeedMonitor和功能块相连时的约束处理。
                                if(bLinkValue)
                                {
                                    // A SpeedMonitor on either side uses the same steering and
                                    // speed check. Null is passed for the document, and the check
                                    // uses the document only on its srcJmpAddress branch.
                                    if(PGCommonDef.IsSpeedMonit(startNodeGraph.TemplateName) || PGCommonDef.IsSpeedMonit(endNodeGraph.TemplateName))
                                    {
                                        if (PGCommonDef.IsSpeedMonit(startNodeGraph.TemplateName) )
                                        {
                                            // SpeedMonitor owns the start node, so the start node
                                            // is checked as the source.
                                            bLinkValue = SatisfyConstraintsOfNodeLinkBetweenFB_SteeringOrSpeed(null, s_StartNodeFromFB, s_EndNodeFromFB);
                                            if (!bLinkValue)
                                            {
                                                MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited7);
                                            }
                                        }
                                        else
                                        {
                                            // SpeedMonitor owns the end node, so the order of the
                                            // arguments is reversed.
                                            bLinkValue = SatisfyConstraintsOfNodeLinkBetweenFB_SteeringOrSpeed(null, s_EndNodeFromFB, s_StartNodeFromFB);
                                            if (!bLinkValue)
                                            {
                                                MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited7);
                                            }
                                        }                                       
                                    }
                                }
                            }//if (bLinkValue)

                        }//the else of if(startNodeGraph.NodeDataType != startNodeGraph.NodeDataType)
                    }//the else of if ( IsAllowLink_encoderAndJmpAddr( startNodeGrphRuntimeClass,endNodeGrphRuntimeClass))
                    // Every rule allowed the link. Next the code works out where the line's ends
                    // sit on the two terminals, or refuses the link if the node on the left side
                    // may not be linked.
                    if (bLinkValue)
                    {
                        // These stay Empty, and bCanLink stays false, when the needed component
                        // type is missing. In that case no link is made and no message is shown.
                        PointF stPtCanvas = PointF.Empty;
                        PointF endPtCanvas = PointF.Empty;
                        // The node-side check below can still stop the link even after all the
                        // earlier rules allowed it.
                        bool bCanLink = false;
                        //判断连接线是否可以画,并计算线段的两个端点。
                        if (s_StartNodeFromFB.NodeType == NodeType.OUTPUT)
                        {
                            // Dragging from an output node: the end node's component must be an
                            // output or a function block. The line runs from the start node's
                            // right centre to the end node's left centre.
                            if (endNodeGraph is PGCmpntOutput || endNodeGraph is PGCmpntFuncBlock)
                            {
                                // IsLeftNodeAllowedToLink is called on the end node with that same
                                // node as its argument.
                                if (s_EndNodeFromFB.IsLeftNodeAllowedToLink(s_EndNodeFromFB))
                                {
                                    bCanLink = true;
                                    // Right centre of the start node's bound.
                                    stPtCanvas = BGCommonDef.RightCenter(s_StartNodeFromFB.GetBound());
                                    endPtCanvas = BGCommonDef.LeftCenter(s_EndNodeFromFB.GetBound());
                                }
                                else
                                {
                                    // The left node cannot take another link, so creation is
                                    // refused with the tenth message.
                                    bCanLink = false;
                                    MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited10);
                                }
                            }
                        }
                        else
                        {
                            // Dragging from a non-output node: the start node's component must be
                            // an output or a function block. The line runs from the start node's
                            // left centre to the end node's right centre.
                            if ((startNodeGraph is PGCmpntOutput || startNodeGraph is PGCmpntFuncBlock))
                            {
                                // IsLeftNodeAllowedToLink is called on the start node with that
                                // same node as its argument.
                                if (s_StartNodeFromFB.IsLeftNodeAllowedToLink(s_StartNodeFromFB))
                                {
                                    bCanLink = true;
                                    // Left centre of the start node's bound.
                                    stPtCanvas = BGCommonDef.LeftCenter(s_StartNodeFromFB.GetBound());
                                    endPtCanvas = BGCommonDef.RightCenter(s_EndNodeFromFB.GetBound());
                                }
                                else
                                {
                                    // The left node cannot take another link, so creation is
                                    // refused with the tenth message.
                                    bCanLink = false;
                                    MessageBox.Show(Properties.ResourceStringDefinition.terminalConnProhibited10);
                                }
                            }
                        }

                        // The end points are set only on a path that set bCanLink.
                        if (bCanLink)
                        {
                            //计算线段的矩形区域。
                            PointF[] pts = new PointF[2] { stPtCanvas, endPtCanvas };
                            // The bounding box of the two end points is the starting bound of the
                            // new line. The 2 is the number of points.
                            RectangleF linkRect = BGCommonDef.CalcBound(pts, 2);
                            //创建连接线段,使用自动寻径算法计算连接线段的各个点，自动寻径算法实际上对新创建的线段进行操作。
                            BGLinkLine pNewGraph = new BGLinkLine(linkRect);
                            // Path planning works directly on pNewGraph. It sets the line's points
                            // from the two nodes and the end points worked out above.
                            logicGraphic.AutomaticPathPlanning(pNewGraph, s_StartNodeFromFB, s_EndNodeFromFB, stPtCanvas, endPtCanvas);
                            //修改连接线的逻辑关联关系。
                            if (pNewGraph.LinkedNodesArray != null)
                            {
                                // Slot 0 always holds the node where the drag started and slot 1
                                // the node where it ended, whichever way the data flows.
                                pNewGraph.LinkedNodesArray[0] = s_StartNodeFromFB;
                                pNewGraph.LinkedNodesArray[1] = s_EndNodeFromFB;
                            }
                            //创建Action并执行。
                            NewAction action = new NewAction(graphicDoc, pNewGraph);
                            // The line is added to the document through an action. The updates
                            // that follow run only if Do reports success, so a failed action
                            // leaves error and loop states as they were.
                            if (action.Do())
                            {
                                //对于FB与输入、输出进行连接时，对自己提示错误和给对方返回错误。
                                if(bLinkValue)
                                  ChangeSelfAndNotify(pDrawView, startNodeGraph, endNodeGraph);
                                //对于强制类型和抑制类型处理动态属性。
                                ChangeDynValueAfterLinked(pDrawView, startNodeGraph, endNodeGraph, bLinkAllowedContainingJmpAddr_dtType, bLinkAllowedContainingJmpAddr_bsnssType);
                                //若接线改变了已刷新逻辑单元的动态环路状态
                                if (szNodeNameList.Count > 0)
                                {
                                    //先刷新新增接线目的节点关联逻辑单元的动态环路状态
                                    logicGraphic.ChangeLoopStateOfDstJmpAffected(szNodeNameList, pNewGraph);
                                }
                                //对于添加连接线时，两个突变点的处理。
                                ChangeSrcJmpErrorStateWhenAdd(pDrawView, startNodeGraph, endNodeGraph);

                                // Static timestamp of the last edit, shared by all logic graphics.
                                LogicGraphic.lastEditTime = System.DateTime.Now;
                                //对联系信息设置确认状态。
                                //联系信息确认状态

                                string confirmValue = "1";
                                // Sends the value "1" under "ChangeconfigIsConfirmed" to the
                                // view's event handlers after each link that is created.
                                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", confirmValue, "");
                                pDrawView.EventHandlers(EventType.SetProperties, e);
                            }
                        }
                    }
                }
            }

            // This step runs for every release that got past the early returns, whether or not a
            // link was made. It repaints the box from the press point to the release point, made
            // larger by 6 pixels each way.
            PointF ptStart = pDrawView.ControlToCanvas(BGTool.s_ptDown);
            PointF ptEnd = pDrawView.ControlToCanvas(pt);
            PointF[] arPts = new PointF[] { ptStart, ptEnd };
            RectangleF rect = BGCommonDef.CalcBound(arPts, 2);
            Rectangle rectControl = pDrawView.CanvasToControl(rect);
            rectControl.Inflate(6, 6);
            pDrawView.Invalidate(rectControl);
            pDrawView.Refresh();
            // Every view is told about the changed canvas box, not just this one. The null first
            // argument is passed on unchanged.
            logicGraphic.UpdateAllViews(null, ViewUpdateType.UPDATE_RECT, rect);

            // Resets the flag so the next drag checks again whether changes are allowed. The
            // static start and end nodes are not cleared here.
            m_bInitialize = false;
            // Cancel is called on every release that reaches this point, so the tool does not stay
            // in an active drag.
            base.Cancel(pDrawView);
            base.OnMouseUp(graphicDoc, pt);
        }

        /// <summary>
        /// 当添加连接线时，两个突变点的处理
        /// 1。如果原来指向的点不起作用了，则【未联连接】提示会消失
        /// 2。如果又连接回来，则会恢复【未联连接】的错误.。
        /// </summary>
        /// <param name="graphS">连接线的起点。</param>
        /// <param name="graphE">连接线的终点。</param>
        public void ChangeSrcJmpErrorStateWhenAdd(DalvaZa graphicView, PGCmpntBase graphS, PGCmpntBase graphE)
        {
            //获得连接线两端的节点信息。
            PGCmpntOutputJumpFrom srcJmpOutput = null;
            // Only one jump side is handled, in this order: start as JumpFrom, end as JumpFrom,
            // start as JumpTo, end as JumpTo. So at most one of the two variables is set.
            PGCmpntInputJumpTo dstJmpInput = null;
            if (graphS is PGCmpntOutputJumpFrom)
            {
                srcJmpOutput = graphS as PGCmpntOutputJumpFrom;
            }
            else if (graphE is PGCmpntOutputJumpFrom)
            {
                srcJmpOutput = graphE as PGCmpntOutputJumpFrom;
            }
            else if (graphS is PGCmpntInputJumpTo)
            {
                dstJmpInput = graphS as PGCmpntInputJumpTo;
            }
            else if (graphE is PGCmpntInputJumpTo)
            {
                dstJmpInput = graphE as PGCmpntInputJumpTo;
            }
            // Needed for NotErrorItself, for the same-graphic test, and for the ids in the event
            // string.
            LogicGraphic pLogic = graphicView.GetLogicGraphic();
            //如果存在源跳转,则进行相应的处理。
            if (srcJmpOutput != null)
            {
                // A source jump that now has a link drops its error flag. One with no error is
                // left unchanged.
                if (srcJmpOutput.IsCmpntError)
                    srcJmpOutput.NotErrorItself(pLogic);
            }

            //如果存在目的跳转,则进行相应的处理。
            if (dstJmpInput != null)
            {
                //如果存在目的跳转的源跳转是自身,则重新计算错误状态。
                if (dstJmpInput.SrcJmpGraphicID == pLogic.GraphicID)
                {
                    // The JumpTo's source is in this same logic graphic, so its error state is
                    // changed directly, using the values 1 and true.
                    pLogic.ChangeJmpSrcErrorState(dstJmpInput.SrcJumpGraphId, 1, true);
                }
                //否则激活设置属性事件,进行相应的操作。
                else
                {
                    // The source is in another logic graphic, so the change goes out as a
                    // '#'-joined string. For unit 3, graphic 7 and jump 12 it reads "3#7#12#1#1".
                    string val = pLogic.LogicUnitID.ToString() + "#" + dstJmpInput.SrcJmpGraphicID.ToString() +
                         "#" + dstJmpInput.SrcJumpGraphId.ToString() + "#1#1";
                    SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeJmpSrcErrorState", val, "");
                    graphicView.EventHandlers(EventType.SetProperties, e);
                }
            }

        }

        /// <summary>
        /// 给连线两端的非IO的功能块，由于连线而改变自身属性，并且通知对方，对方也会因为连线而改变自身的属性
        /// 1.自己提示错误
        /// 2.给对方返回错误
        /// </summary>
        /// <param name="graphicView"></param>
        /// <param name="graphS"></param>
        /// <param name="graphE"></param>
        public void ChangeSelfAndNotify(DalvaZa graphicView, PGCmpntBase graphS, PGCmpntBase graphE)
        {
            // Used by NotErrorItself and EnableItself on either component.
            LogicGraphic pLogic = graphicView.GetLogicGraphic();
            //如果开始节点是功能块，则将其属性置为简单错误。
            Boolean bOneIsFb = graphS.GetType().IsSubclassOf(typeof(PGCmpntFuncBlock));
            // IsSubclassOf is false for the exact PGCmpntFuncBlock type, so only derived block
            // types count as function blocks here.
            Boolean bTwoIsFb = graphE.GetType().IsSubclassOf(typeof(PGCmpntFuncBlock));
            // The radar attribute transfer further down runs only when both sides are derived
            // function blocks.
            Boolean bFbAndFb = bOneIsFb && bTwoIsFb;

            if (bOneIsFb)
            {
                // A function block loses its error when it is linked through an input terminal
                // (for a radar series block also through an output terminal) and no input
                // terminal is left open.
                if ((s_StartNodeFromFB.NodeType == NodeType.INPUT ||
                    (PGCommonDef.IsDZSRadarSeriesFb(graphS.TemplateName) && s_StartNodeFromFB.NodeType == NodeType.OUTPUT))
                    && ((PGCmpntFuncBlock)graphS).AreAllLNodesConnected())
                {
                    graphS.NotErrorItself(pLogic);
                }
            }

            // The same clear-error rule is applied to the end component, using the end node's
            // type.
            if (bTwoIsFb)
            {
                if ((s_EndNodeFromFB.NodeType == NodeType.INPUT ||
                    (PGCommonDef.IsDZSRadarSeriesFb(graphE.TemplateName) && s_EndNodeFromFB.NodeType == NodeType.OUTPUT))
                    && ((PGCmpntFuncBlock)graphE).AreAllLNodesConnected())
                {
                    graphE.NotErrorItself(pLogic);
                }
            }

            // A radar input linked to a lidarOutputDetect component, in either order. The name of
            // the radar-side component is used to ask for the config way, and the
            // lidarOutputDetect component and its node are the ones updated.
            if ((PGCommonDef.IsInputOfDZSRadar(graphS.TemplateName) && graphE.TemplateName == Properties.ResourceStringDefinition.lidarOutputDetect) ||
                (graphS.TemplateName == Properties.ResourceStringDefinition.lidarOutputDetect && PGCommonDef.IsInputOfDZSRadar(graphE.TemplateName)))
            {
                string szLidarGraphName = string.Empty;
                if (graphE.TemplateName == Properties.ResourceStringDefinition.lidarOutputDetect)
                    szLidarGraphName = graphS.GraphName;
                else
                    szLidarGraphName = graphE.GraphName;

                // pSrcGrap becomes the lidarOutputDetect component, and strlidarNodeName becomes
                // the name of its node in this link.
                BGGraph pSrcGrap = null;
                string strlidarNodeName = "";

                if (graphE.TemplateName == Properties.ResourceStringDefinition.lidarOutputDetect)
                {
                    pSrcGrap = graphE;
                    strlidarNodeName = s_EndNodeFromFB.GraphName;
                }
                else
                {
                    pSrcGrap = graphS;
                    strlidarNodeName = s_StartNodeFromFB.GraphName;
                }

                (pSrcGrap as PGCmpntBase).EnableItself(pLogic);

                //获得配置方式。
                GetPropertiesEventArgs pr = new GetPropertiesEventArgs("GetLidarDZConfigWay", szLidarGraphName, "");
                // The event handler puts the config way into m_strValue. Convert.ToInt32 turns
                // null into 0 and throws FormatException for text that is not a number.
                graphicView.EventHandlers(EventType.GetProperties, pr);

                //停止指向dizhi0104错误
                PGCmpntFBNodesUnfixed pLidarGraph = pSrcGrap as PGCmpntFBNodesUnfixed;
                // The lidarOutputDetect component must be a PGCmpntFBNodesUnfixed. The as cast
                // would give null otherwise, and the call would fail.
                pLidarGraph.SetSpecialAttribute_lidar(Convert.ToInt32(pr.m_strValue), strlidarNodeName, false);
            }
            else if ((PGCommonDef.IsOutputOfDZSRadar(graphS.TemplateName) && PGCommonDef.IsDZSRadarSeriesFb(graphE.TemplateName)) ||
                (PGCommonDef.IsDZSRadarSeriesFb(graphS.TemplateName) && PGCommonDef.IsOutputOfDZSRadar(graphE.TemplateName)))
            {
                // A radar output linked to a radar series function block, in either order. The
                // steps match the lidarOutputDetect case, with the series block as the component
                // that is enabled and updated.
                string szLidarGraphName = string.Empty;
                if (PGCommonDef.IsDZSRadarSeriesFb(graphE.TemplateName))
                    szLidarGraphName = graphS.GraphName;
                else
                    szLidarGraphName = graphE.GraphName;

                // pSrcGrap becomes the series block, and strlidarNodeName becomes the name of its
                // node in this link.
                BGGraph pSrcGrap = null;
                string strlidarNodeName = "";
                if (PGCommonDef.IsDZSRadarSeriesFb(graphE.TemplateName))
                {
                    pSrcGrap = graphE;
                    strlidarNodeName = s_EndNodeFromFB.GraphName;
                }
                else
                {
                    pSrcGrap = graphS;
                    strlidarNodeName = s_StartNodeFromFB.GraphName;
                }

                (pSrcGrap as PGCmpntBase).EnableItself(pLogic);

                //获得配置方式。
                GetPropertiesEventArgs pr = new GetPropertiesEventArgs("GetLidarDZConfigWay", szLidarGraphName, "");
                // Same config-way query, using the name of the radar output component.
                graphicView.EventHandlers(EventType.GetProperties, pr);

                //停止指向dizhi0104错误
                PGCmpntFBNodesUnfixed pLidarGraph = pSrcGrap as PGCmpntFBNodesUnfixed;
                // The series block must be a PGCmpntFBNodesUnfixed for this cast to give a usable
                // object.
                pLidarGraph.SetSpecialAttribute_lidar(Convert.ToInt32(pr.m_strValue), strlidarNodeName, false);
            }
            else if (PGCommonDef.IsDZSRadarSeriesFb(graphS.TemplateName) && bFbAndFb)   //输出输入的两端相连的功能块中有一个是系列雷达
            {
                // Link between two function blocks where the start is a radar series block. The
                // start is enabled only if the transfer helper accepts the node pair.
                if (TransferAttributesBetweenFBWithNodeLinkConstrainted_RDzs(s_StartNodeFromFB.GraphName, s_EndNodeFromFB.GraphName, (PGCmpntFuncBlock)graphS,
                    (PGCmpntFuncBlock)graphE))
                {
                    // Enabled only after a node pair was accepted. A pair that is refused leaves
                    // the start component's state unchanged.
                    graphS.EnableItself(pLogic);
                }
            }
            else if (PGCommonDef.IsDZSRadarSeriesFb(graphE.TemplateName) && bFbAndFb)  //输出输入的两端相连的功能块中有一个是系列雷达
            {
                // Mirror case: the end is the radar series block, so it is passed first and is the
                // one enabled.
                if (TransferAttributesBetweenFBWithNodeLinkConstrainted_RDzs(s_EndNodeFromFB.GraphName, s_StartNodeFromFB.GraphName, (PGCmpntFuncBlock)graphE,
                    (PGCmpntFuncBlock)graphS))
                {
                    // Enabled only after a node pair was accepted. A pair that is refused leaves
                    // the end component's state unchanged.
                    graphE.EnableItself(pLogic);
                }
            }
        }

        /// <summary>
        /// 对连线两端的强制、抑制处理新增、删除动态和静态错误信息。
        /// </summary>
        /// <param name="graphicView">屏幕显示类的引用。</param>
        /// <param name="graphS">连接线的起始节点。</param>
        /// <param name="graphE">连接线的终止节点。</param>
        /// <param name="bLinkAllowedContainingJmpAddr_dtType">强制类型是否允许含有跳转//dtType</param>
        /// <param name="bLinkAllowedContainingJmpAddr_bsnssType">抑制类型是否允许含有跳转//bsnssType</param>
        public void ChangeDynValueAfterLinked(DalvaZa graphicView, PGCmpntBase graphS, PGCmpntBase graphE, bool bLinkAllowedContainingJmpAddr_dtType,
            bool bLinkAllowedContainingJmpAddr_bsnssType)
        {
            // Only the jump sides change. Each one takes the opposite node's data type and
            // business type for its whole address group.
            LogicGraphic pLogic = graphicView.GetLogicGraphic();
            //对开始节点进行相关的处理，主要是对联系地址相关的处理。
            if (graphS is PGCmpntOutputJumpFrom || graphS is PGCmpntInputJumpTo)
            {
                // Neither exception flag was set, so the types already matched and there is
                // nothing to pass on. The return also skips the end side, which would hit the same
                // test anyway.
                if (!bLinkAllowedContainingJmpAddr_dtType && !bLinkAllowedContainingJmpAddr_bsnssType)
                    return;  //如果连接点的双方都没有联系地址则直接返回。
                // The end node's enums are cast to int before being passed to the group update.
                graphS.ChangeSameJmpAddrGroupDynValue((int)(s_EndNodeFromFB.NodeDataType), (int)(s_EndNodeFromFB.NodeBsnssType));
            }

            //对结束节点进行相关的处理，主要是对联系地址相关的处理。
            if (graphE is PGCmpntOutputJumpFrom || graphE is PGCmpntInputJumpTo)
            {
                // The same early return as on the start side.
                if (!bLinkAllowedContainingJmpAddr_dtType && !bLinkAllowedContainingJmpAddr_bsnssType)
                    return;   //如果连接点的双方都没有联系地址则直接返回。
                // The start node's types are passed on to the end jump's group.
                graphE.ChangeSameJmpAddrGroupDynValue((int)(s_StartNodeFromFB.NodeDataType), (int)s_StartNodeFromFB.NodeBsnssType);
            }
        }


        //检查系列雷达和节点L2在RDzs和LidarOutputDetect内部进行连接的约束。
        public bool SatisfyConstraintsOfNodeLinkBetweenFB_RDzs(DORROVANGraphic graphicDoc, BGNode node_lidar, BGNode node_another)
        {
            // Defaults to true, so radar nodes whose names are not checked below accept any
            // partner.
            bool bRet = true;
            string szNodeName_lidar = node_lidar.GraphName;
            string szNodeName_another = node_another.GraphName;
            // Template name of the partner's component. Each rule below compares against it.
            string szFbName_another = ((PGCmpntBase)(node_another.GraphOwner)).TemplateName;

            //L2属性的 spRng（速度档位CANID的bit位置）对应SpeedMonitor的spRng。
            if (szNodeName_lidar == Properties.ResourceStringDefinition.spRng)
            {
                // The radar's spRng node pairs only with the spRng node of a speedMonitor.
                if (szFbName_another == Properties.ResourceStringDefinition.speedMonitor &&
                    szNodeName_another == Properties.ResourceStringDefinition.spRng)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            else if (szNodeName_lidar == "Lidar output" || szNodeName_lidar == "Lidar1 output" || szNodeName_lidar == "Lidar2 output")
            {
                // The three lidar output node names accept only components that IsOutputOfDZSRadar
                // matches.
                if (PGCommonDef.IsOutputOfDZSRadar(szFbName_another))
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            //此处针对signLongFBName进行一下改造。
            else if (szNodeName_lidar == Properties.ResourceStringDefinition.turnInfo)
            {
                // The turnInfo node accepts a steering-info block's turnInfo node, the OUT node of
                // bool_uint, or a destination jump that passes the lookup.
                if (PGCommonDef.IsCotainSteeringInfoFB(szFbName_another) && szNodeName_another == Properties.ResourceStringDefinition.turnInfo)
                {
                    bRet = true;
                }
                else if (szFbName_another == Properties.ResourceStringDefinition.bool_uint && szNodeName_another == "OUT")
                {
                    bRet = true;
                }
                else if (szFbName_another == Properties.ResourceStringDefinition.dstJmpAddress)
                {
                    // For a destination jump, the check uses the template of the block linked to
                    // its source. "UNKNOWN" refuses the link, an empty string allows it, and any
                    // other template must be able to link to turn info.
                    string templateStr = ((LogicGraphic)graphicDoc).GetSrcJmpLinkedFbTemplateName((PGCmpntBase)(node_another.GraphOwner));
                    if (templateStr == "UNKNOWN")
                    {
                        bRet = false;
                    }
                    else if (templateStr == string.Empty)
                    {
                        bRet = true;
                    }
                    else if (PGCommonDef.CanLinkToTurnInfoNodeOfLidarZoneSwitchInFbs(templateStr))
                    {
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }
                else
                {
                    bRet = false;
                }
            }
            // Unchanged true for names that no rule covers.
            return bRet;
        }

        //RDOutCheck特殊类型对象有效校验
        public bool SatisfyConstraintsOfNodeLinkBetweenFB_RDOutChck(BGNode node_lidarFb, BGNode node_another)
        {
            // Only the "Lidar input" node is limited. Any other node of the lidar component
            // passes.
            bool bRet = true;
            string szNodeName_lidar = node_lidarFb.GraphName;
            // Template of the partner's owning component. The "Lidar input" rule checks it.
            string szFbName_another = ((PGCmpntBase)(node_another.GraphOwner)).TemplateName;

            if (szNodeName_lidar == "Lidar input")
            {
                // "Lidar input" accepts only a component that IsInputOfDZSRadar matches.
                if (PGCommonDef.IsInputOfDZSRadar(szFbName_another))
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }

            return bRet;
        }

        //检查系列雷达内部节点进行连接的约束。
        public bool SatisfyConstraintsOfNodeLink_RD_Output(BGNode node_lidaOutput, BGNode node_another, ref int nRlst)
        {
            // nRlst is set to 1 for a general refusal and 2 when the partner output node is
            // already linked. It is left unchanged on success.
            if (!PGCommonDef.IsOutputOfDZSRadar(((PGCmpntBase)node_lidaOutput.GraphOwner).TemplateName))
            {
                nRlst = 1;
                return false;
            }
            else
            {
                // The partner must be a radar series block, and its node name must be one of that
                // block's output nodes.
                if (PGCommonDef.IsDZSRadarSeriesFb(((PGCmpntBase)node_another.GraphOwner).TemplateName))
                {
                    //比如chckDist0102Output不能和振幅侦测雷达OFF2WIN相连。输出节点之间无法相连。
                    if (PGCommonDef.IsOutNodeOfDZSRadarSeriesFb(node_another.GraphName))
                    {
                        // The partner's output node must have no link yet. Otherwise the reason
                        // code is 2, and the caller shows the eighth message.
                        if (!node_another.IsNodeLinked())
                        {
                            return true;
                        }
                        else
                        {
                            nRlst = 2;
                            return false;
                        }
                    }
                    else
                    {
                        // The partner is a radar series block, but its node is not one of its
                        // output nodes.
                        nRlst = 1;
                        return false;
                    }
                }
                else
                {
                    // The partner's component is not a radar series block.
                    nRlst = 1;
                    return false;
                }
            }
        }

        /// <summary>
        /// 检查系列雷达（功能块）的输入点是否只能与LidarOutputDetect的输入点交连。
        /// </summary>
        /// <param name="node_lidaInput">反传器种类（气象反射，跌子反射）的输入节点</param>
        /// <param name="node_another">某一输入节点</param>
        /// <returns></returns>
        public bool SatisfyConstraintsOfNodeLink_RD_Input(BGNode node_lidaInput, BGNode node_another)
        {
            // Despite the variable name, this is the template of the first node's owner, which
            // must be a radar input.
            string szlidaName_another = ((PGCmpntBase)node_lidaInput.GraphOwner).TemplateName;
            string szName_another = node_another.GraphName;

            if (!PGCommonDef.IsInputOfDZSRadar(szlidaName_another))
                return false;

            // Accepts only the node named "Lidar input" on a lidarOutputDetect component. Every
            // other pairing returns false.
            if (((PGCmpntBase)(node_another.GraphOwner)).TemplateName == Properties.ResourceStringDefinition.lidarOutputDetect)
            {
                if (szName_another == "Lidar input")
                    return true;
            }

            return false;
        }

        //假如从一个系列雷达模块的输入或者输出节点学习节点属性到另外一个系列雷达模块的输入或者输出节点，则
        //对于检查约束后允许的属性值进行学习。
        public bool TransferAttributesBetweenFBWithNodeLinkConstrainted_RDzs(string sNodeName_one, string sNodeName_another,
            PGCmpntFuncBlock fb_RDzs, PGCmpntFuncBlock fb_another)
        {
            // Four node pairings are accepted. A false result leaves the caller's component
            // disabled. A matching sS pair with a speedMonitor is accepted without copying
            // anything.
            if (sNodeName_one == Properties.ResourceStringDefinition.sS && sNodeName_another == Properties.ResourceStringDefinition.sS &&
                fb_another.TemplateName == Properties.ResourceStringDefinition.speedMonitor)
            {
                return true;
            }

            if (sNodeName_one == Properties.ResourceStringDefinition.spRng && sNodeName_another == Properties.ResourceStringDefinition.spRng &&
                fb_another.TemplateName == Properties.ResourceStringDefinition.speedMonitor)
            {
                //传递属性值。
                PGCmpntFBNodesUnfixed pf = fb_RDzs as PGCmpntFBNodesUnfixed;
                // Copies a quarter of the speedMonitor's line count into the radar's spRng
                // attribute. For example, 8 lines gives 2, and 7 gives 1 because integer division
                // drops the remainder.
                pf.SetSpecialAttribute_lidar(((SpeedMonitorAttributes)fb_another.m_attributes).line.Count / 4, Properties.ResourceStringDefinition.spRng, false);
                return true;
            }

            // fB pairs are accepted only when the first block is lidarOutputDetect and the
            // partner's template contains the speedAcquire text. A substring match is enough.
            if (fb_RDzs.TemplateName == Properties.ResourceStringDefinition.lidarOutputDetect &&
                sNodeName_one == Properties.ResourceStringDefinition.fB && sNodeName_another == Properties.ResourceStringDefinition.fB &&
                fb_another.TemplateName.Contains(Properties.ResourceStringDefinition.speedAcquire))
            {
                return true;
            }

            if (sNodeName_one == Properties.ResourceStringDefinition.turnInfo && sNodeName_another == Properties.ResourceStringDefinition.turnInfo)
            {
                // turnInfo pairs are accepted only with the steering monitor or one of the two
                // direction-measure templates.
                if (fb_another.TemplateName == Properties.ResourceStringDefinition.helmSteeringMonitor ||
                    fb_another.TemplateName == Properties.ResourceStringDefinition.directionMeasure ||
                    fb_another.TemplateName == Properties.ResourceStringDefinition.directionMeasure2)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True means the link is held back. Exact type comparison is used, so subclasses of the
        /// jump types do not match. If the start is a jump, the end is not checked at all.
        /// </summary>
        private bool IsCmpntBaseHaveCertainValue(Type runtimeClassS, Type runtimeClassE, PGCmpntBase graphS, PGCmpntBase graphE)
        {
            // A start jump holds the link back only if its address group already has a link.
            if (runtimeClassS == typeof(PGCmpntOutputJumpFrom) || runtimeClassS == typeof(PGCmpntInputJumpTo))
            {
                if (graphS.IsSameJmpAddrGroupHaveAnyLink())
                {
                    return true;
                }
            }
            else if (runtimeClassE == typeof(PGCmpntOutputJumpFrom) || runtimeClassE == typeof(PGCmpntInputJumpTo))
            {
                // An end jump holds the link back only if its address group already has a link.
                if (graphE.IsSameJmpAddrGroupHaveAnyLink())
                {
                    return true;
                }
            }
            else
            {
                // Neither side is a jump component, so there is no group that could adapt, and the
                // mismatch holds the link back.
                return true;
            }

            return false;
        }

        //编译器对参与编码器通道连接的限制：跳转（输入）、 跳转（输出）类型不允许参与编码器的交连。
        //其他的对于编码器通道进行交连是允许的。
        private bool IsAllowLink_encoderAndJmpAddr(Type runtimeClassS, Type runtimeClassE)
        {
            // A jump component, matched by exact type, refuses a partner whose business type is
            // EncoderChannel1 or RestrainType. The start jump is checked against the end node
            // first, then the end jump against the start node.
            if (runtimeClassS == typeof(PGCmpntOutputJumpFrom) || runtimeClassS == typeof(PGCmpntInputJumpTo))
            {
                if (s_EndNodeFromFB.NodeBsnssType == NodeBusinessType.EncoderChannel1 ||
                    s_EndNodeFromFB.NodeBsnssType == NodeBusinessType.RestrainType)
                {
                    return false;
                }
            }
            // Same test with the roles swapped. A link between two jumps is checked from both
            // sides.
            if (runtimeClassE == typeof(PGCmpntOutputJumpFrom) || runtimeClassE == typeof(PGCmpntInputJumpTo))
            {
                if (s_StartNodeFromFB.NodeBsnssType == NodeBusinessType.EncoderChannel1 ||
                    s_StartNodeFromFB.NodeBsnssType == NodeBusinessType.RestrainType)
                {
                    return false;
                }
            }

            // Reached when neither jump side meets a refused business type, or when neither side
            // is a jump.
            return true;
        }

        /// <summary>
        /// 除去I或者O和reserver某一种功能块类型型外，其他的都是功能块和功能块之间的相连接。
        /// </summary>
        /// <param name="graph1"></param>
        /// <param name="graph2"></param>
        /// <returns></returns>
        private bool IsIOAndFbLink(BGGraph graph1, BGGraph graph2)
        {

            // In C#, && binds tighter than ||, so each line is one full case. This case is a plain
            // input, not a JumpTo, paired with a function block in either order.
            if (graph1 is PGCmpntInput && !(graph1 is PGCmpntInputJumpTo) && graph2 is PGCmpntFuncBlock || 
                graph2 is PGCmpntInput && !(graph2 is PGCmpntInputJumpTo) && graph1 is PGCmpntFuncBlock)
            {
                return true;
            }
            // A plain output, not a JumpFrom, paired with a function block in either order.
            if (graph1 is PGCmpntOutput && !(graph1 is PGCmpntOutputJumpFrom) && graph2 is PGCmpntFuncBlock || 
                graph2 is PGCmpntOutput && !(graph2 is PGCmpntOutputJumpFrom) && graph1 is PGCmpntFuncBlock)
            {
                return true;
            }
            // Links between two blocks, or those involving jumps, return false, and the caller
            // then runs the loop search on them.
            return false;
        }

        /// <summary>
        /// 判断两个点的之间的类型(属性)是否为强制类型或者抑制类型。
        /// 强制类型---ForceType
        /// 抑制类型---RestrainType。
        /// </summary>
        /// <param name="nodeS"></param>
        /// <param name="nodeE"></param>
        /// <returns></returns>
        private bool IsAllowLink_BsnssType(BGNode nodeS, BGNode nodeE)
        {
            //如果起始节点的类型是强制类型,且终止节点的类型是抑制类型或联锁类型,就允许连接。
            if (nodeS.NodeBsnssType == NodeBusinessType.ForceType)
            {
                // ForceType on the start pairs with RestrainType or Interlock on the end. For
                // example, Force with Interlock is allowed.
                if (nodeE.NodeBsnssType == NodeBusinessType.RestrainType ||
                    nodeE.NodeBsnssType == NodeBusinessType.Interlock)
                {
                    return true;
                }
            }

            //如果终止节点的类型是强制类型,且起始节点的类型是抑制类型或联锁类型,就允许连接。
            if (nodeE.NodeBsnssType == NodeBusinessType.ForceType)
            {
                // The same pairing with the ends reversed, so the order of the drag does not
                // matter.
                if (nodeS.NodeBsnssType == NodeBusinessType.RestrainType ||
                    nodeS.NodeBsnssType == NodeBusinessType.Interlock)
                {
                    return true;
                }
            }

            //如果两个点的类型相同则允许交连。
            if (nodeS.NodeBsnssType == nodeE.NodeBsnssType)
            {
                // Equal business types always pass. Restrain with Interlock matches no rule, so it
                // is refused.
                return true;
            }

            // Any other pair is refused. The caller then allows it only through a free jump
            // address group.
            return false;

        }

        /// <summary>
        /// node_S is the node of the side with the template being checked. Node names that are not
        /// handled below return true. graphicDoc is used only on the srcJmpAddress branch, where it
        /// is cast to LogicGraphic.
        /// </summary>
        public bool SatisfyConstraintsOfNodeLinkBetweenFB_SteeringOrSpeed(DORROVANGraphic graphicDoc, BGNode node_S, BGNode node_E)
        {
            // Stays true for start node names other than turnInfo, OUT and spRng.
            bool bRet = true;
            string szNodeName_S = node_S.GraphName;
            // A turnInfo or OUT node pairs with a radar series turnInfo node, with the IN node of
            // a convert series block, or with a source jump that passes the lookup.
            if (szNodeName_S == Properties.ResourceStringDefinition.turnInfo || szNodeName_S == "OUT")
            {
                // Template of the node_E side's owner. It is compared only against srcJmpAddress
                // below.
                string szFbName_another = ((PGCmpntBase)node_E.GraphOwner).TemplateName;
                if ((PGCommonDef.IsDZSRadarSeriesFb(((PGCmpntBase)node_E.GraphOwner).TemplateName) && node_E.GraphName == Properties.ResourceStringDefinition.turnInfo) ||
                      (PGCommonDef.IsConvertSeriesFb(((PGCmpntBase)node_E.GraphOwner).TemplateName) && node_E.GraphName == "IN"))
                {
                    bRet = true;
                }
                else if (szFbName_another == Properties.ResourceStringDefinition.srcJmpAddress)
                {
                    // For a source jump, the check uses the template of the block linked to its
                    // destination. "UNKNOWN" refuses the link, an empty string allows it, and any
                    // other template must be able to link to the motion turn-info node.
                    string templateStr = ((LogicGraphic)graphicDoc).GetDstJmpLinkedFbTemplateName((PGCmpntBase)node_E.GraphOwner);
                    if (templateStr == "UNKNOWN")
                    {
                        bRet = false;
                    }
                    //跳转终端与功能块的“estimStrngSteering”和lidarOutputDetect的“turnInfo”、
                    //以及convertAToW的IN和IN1以及和convertWToA的OUT和OUT1之间与电子转向策略选择约束条件是一致的。
                    else if (templateStr == string.Empty)
                    {
                        bRet = true;
                    }
                    else if (PGCommonDef.CanLinkToTurnInfoNodeOfMotionFbs(templateStr))
                    {
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }
                else
                {
                    bRet = false;
                }
            }
            else if (szNodeName_S == Properties.ResourceStringDefinition.spRng)//echTrckSpRng0100.
            {
                // An spRng node pairs only with a radar series block's spRng node, or with a
                // convert series block's IN node.
                if ((PGCommonDef.IsDZSRadarSeriesFb(((PGCmpntBase)node_E.GraphOwner).TemplateName) && node_E.GraphName == Properties.ResourceStringDefinition.spRng) ||
                     (PGCommonDef.IsConvertSeriesFb(((PGCmpntBase)node_E.GraphOwner).TemplateName) && node_E.GraphName == "IN"))
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            // False only when one of the named rules refused the pairing.
            return bRet;
        }
    }
}
