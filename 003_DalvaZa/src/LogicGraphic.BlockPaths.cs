/*
 * Handles teardown, disabling and error marking of components after lines or graphs are removed
 * from a logic page, and lists signal paths through function blocks. The deletion helpers take a
 * list of removed graphs and walk each link line's end nodes or each component's linked
 * neighbours. They push disable or error state onto the function blocks and jump-address
 * components they reach. Path listing starts in GetFullPaths, which caches the paths beyond each
 * jump-from output and then recurses with GetPaths from inputs, using a stack of function block
 * order ids to build strings such as "3-7-12". The path cache, the list of joined outputs and
 * m_nPathGettingType are shared state set during the walk, and paths on other pages are fetched
 * through a GetProperties event on the view.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using DORROVAN;
using DalvaZa.Properties;

namespace DalvaZa
{
    public partial class LogicGraphic : DORROVANGraphic
    {
        /// <summary>
        /// 清空自己，如果有与功能块相关连的跳转图元，调用下列函数进行删除
        /// public bool RemoveAllDstJmpGraphsWhenPageDeleted()
        /// </summary>
        /// <returns></returns>
        public bool ClearItSelf(bool bUpdateFBSequenceIdx, bool bDelRelaJmp)
        {
            // Renumbering runs only when requested and when the function block layer is still
            // registered. The blocks are copied and sorted by OrderIdInAllFB, highest first, so
            // UpdateFBOrderIdOfAllViews sees them from the top down; for example, ids 5, 2, 9 are
            // handled in the order 9, 5, 2.
            if (bUpdateFBSequenceIdx && m_FunctionBlockLayer != null && IsLayerExisted(m_FunctionBlockLayer))
            {
                List<BGGraph> l_t_GraphList = new List<BGGraph>();
                foreach (BGGraph l_graph in m_FunctionBlockLayer.GraphList)
                {
                    l_t_GraphList.Add(l_graph);
                }
                l_t_GraphList = (from fb in l_t_GraphList orderby (fb as PGCmpntFuncBlock).OrderIdInAllFB descending select fb).ToList();
                foreach (BGGraph l_graph in l_t_GraphList)
                {
                    m_FunctionBlockLayer.UpdateFBOrderIdOfAllViews(l_graph as PGCmpntFuncBlock, false);
                }
            }

            // Jump cleanup runs before Destroy, while this page's graphs can still be searched by
            // SearchAllSrcJumpAddrGraphInThisDoc.
            if (bDelRelaJmp)
            {
                RemoveAllDstJmpGraphsWhenPageDeleted();
            }

            // The result is true whatever the flags are; the flags only choose which preparatory
            // steps run before Destroy.
            Destroy();
            return true;
        }

        /// <summary>
        /// 当此页的跳转图元(输入跳转图元/输出跳转图元)被删除后，此页中的所有关联跳转图元全部要被删除
        /// </summary>
        /// <returns></returns>
        public bool RemoveAllDstJmpGraphsWhenPageDeleted()
        {
            // False means nothing was deleted, either because no related jump graphs were found or
            // because the view is null.
            List<BGGraph> dstJmpGraphList = this.SearchAllSrcJumpAddrGraphInThisDoc();

            if (dstJmpGraphList == null || dstJmpGraphList.Count == 0)
            {
                return false;
            }

            // This is an explicit cast, so a null view gives null and leads to false, while a view
            // of another type throws instead of returning false.
            DalvaZa m_DalvaZa = (DalvaZa)this.m_GraphicView;
            if (m_DalvaZa == null)
            {
                return false;
            }

            // The found jump graphs are removed through the view's DeleteGraphList in one call,
            // not layer by layer here.
            m_DalvaZa.DeleteGraphList(dstJmpGraphList, true);

            return true;
        }

        /// <summary>
        /// 禁用指定对象：逻辑功能块引用的 输入/输出 信号
        /// 根据指定的名称，在输入层与输出层中查找图元并禁用，
        /// </summary>
        /// <param name="sElementFullName"></param>
        /// <param name="nElementType"></param>
        public bool DisableLogicSymbol(String sElementFullName, int nElementType)
        {
            // nElementType picks the layer. 0 searches the input layer for PGCmpntInput graphs and
            // 1 searches the output layer for PGCmpntOutput graphs; any other value changes
            // nothing. Names must match GraphName exactly, so every enabled symbol with that name
            // is disabled, and the result is true whether or not anything matched.
            if (nElementType == 0)
            {
                foreach (BGGraph graph in m_InputLayer.GraphList)
                {
                    if (graph is PGCmpntInput && graph.GraphName == sElementFullName)
                    {
                        PGCmpntBase inputSymbol = graph as PGCmpntBase;
                        // Symbols that are already disabled are skipped, so DisableItself is only
                        // called on a symbol that is still enabled.
                        if (inputSymbol.IsCmpntEnable)
                        {
                            inputSymbol.DisableItself(this);
                        }
                    }
                }
            }

            if (nElementType == 1)
            {
                foreach (BGGraph graph in m_OutputLayer.GraphList)
                {
                    if (graph is PGCmpntOutput && graph.GraphName == sElementFullName)
                    {
                        PGCmpntBase outputSymbol = graph as PGCmpntBase;
                        if (outputSymbol.IsCmpntEnable)
                        {
                            outputSymbol.DisableItself(this);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike DisableLogicSymbol, this searches both layers and matches by substring, so one
        /// local name can disable several symbols. For example, "A1" matches both "X.A1" and
        /// "X.A12". The result is true only if at least one enabled symbol was actually disabled.
        /// </summary>
        public bool DisableLogicSymbol_IOLayer(String sGraphLocalName)
        {
            bool bDisable = false;
            foreach (BGGraph graph in m_InputLayer.GraphList)
            {
                if (graph is PGCmpntInput && graph.GraphName.Contains(sGraphLocalName))
                {
                    PGCmpntBase inputSymbol = graph as PGCmpntBase;
                    if (inputSymbol.IsCmpntEnable)
                    {
                        inputSymbol.DisableItself(this);
                        bDisable = true;
                    }
                }
            }

            foreach (BGGraph graph in m_OutputLayer.GraphList)
            {
                if (graph is PGCmpntOutput && graph.GraphName.Contains(sGraphLocalName))
                {
                    PGCmpntBase outputSymbol = graph as PGCmpntBase;
                    if (outputSymbol.IsCmpntEnable)
                    {
                        outputSymbol.DisableItself(this);
                        bDisable = true;
                    }
                }
            }

            return bDisable;
        }

        /// <summary>
        /// 根据某个节点(MgLidarAlarm 的 输出1或者输出2)的连线触发链影响其它的功能块及其节点的Enable角色中的Disable角色, 相应的节点将被置为 fixed 到相应的状态
        /// 特别注意的是：lidar功能块下的 输出区域切换 功能块有mg1、mg2输出节点，这两个节点的连线应该影响的是对方的图元禁用属性，因此这里要加以区分
        /// </summary>
        /// <param name="node"></param>
        public bool FBReactInChainByNode(BGNode node)
        {
            // Only nodes with the special names below, on lidar blocks or radar-series blocks,
            // cause a reaction; for any other node this returns false and changes nothing.
            PGCmpntBase sgnlCmpntBaseOwner = node.GraphOwner as PGCmpntBase;

            // Three template and node pairs are accepted: the detect block's "Lidar input", the
            // zone switch's "Lidar output", and the second zone switch's "Lidar1 output" or
            // "Lidar2 output". For these, -1 is passed as the first argument of
            // SetSpecialAttribute_lidar, while the radar branch passes 2.
            if ((sgnlCmpntBaseOwner.TemplateName == ResourceStringDefinition.lidarOutputDetect && node.GraphName == "Lidar input")
                || (sgnlCmpntBaseOwner.TemplateName == ResourceStringDefinition.lidarZoneSwitch && node.GraphName == "Lidar output")
                || (sgnlCmpntBaseOwner.TemplateName == ResourceStringDefinition.lidarZoneSwitch2 && (node.GraphName == "Lidar1 output" || node.GraphName == "Lidar2 output")))
            {
                PGCmpntFBNodesUnfixed l_fbCmpntFloat = sgnlCmpntBaseOwner as PGCmpntFBNodesUnfixed;
                l_fbCmpntFloat.SetSpecialAttribute_lidar(-1, node.GraphName, false); 

                // The block is disabled only if it is still enabled, so a repeated reaction does
                // not call DisableItself twice.
                if (l_fbCmpntFloat.IsCmpntEnable)
                {
                    l_fbCmpntFloat.DisableItself(this);
                }

                return true;
            }
            else if (PGCommonDef.IsDZSRadarSeriesFb(sgnlCmpntBaseOwner.TemplateName) && node.GraphName == ResourceStringDefinition.spRng)
            {
                PGCmpntFBNodesUnfixed l_fbCmpntFloat = sgnlCmpntBaseOwner as PGCmpntFBNodesUnfixed;
                l_fbCmpntFloat.SetSpecialAttribute_lidar(2, node.GraphName, false);  //当雷达启用时此节点又从未使用置为使用，因此这里要做特殊的处理

                // A deleted node still updates the special attribute, but the block is left
                // enabled and true is returned.
                if (node.IsDeleted)
                {
                    return true;
                }

                if (l_fbCmpntFloat.IsCmpntEnable)
                {
                    l_fbCmpntFloat.DisableItself(this);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 根据跳转地址元件相连节点这种类型的毗连的图元所影响联动到的其它跳转地址图元，检查其禁用属性并进行相应的处理
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool JmpAddressReactInChainByNode(BGNode node)
        {
            // Only jump-from outputs and jump-to inputs are handled. Any other owner is ignored,
            // and the result is true in every case.
            PGCmpntBase sgnlCmpntBaseOwner = node.GraphOwner as PGCmpntBase;

            if (sgnlCmpntBaseOwner is PGCmpntOutputJumpFrom || sgnlCmpntBaseOwner is PGCmpntInputJumpTo)
            {
                // When no member of the same jump-address group still has a link, the group's
                // dynamic values are reset together with ChangeSameJmpAddrGroupDynValue(0, 0).
                if (!sgnlCmpntBaseOwner.IsSameJmpAddrGroupHaveAnyLink())
                {
                    sgnlCmpntBaseOwner.ChangeSameJmpAddrGroupDynValue(0, 0);
                }
            }

            return true;
        }

        /// <summary>
        /// 检查内部所有给定的相关连的跳转地址图元的连线有无变化，从而决定相应的跳转图元的错误属性
        /// (删除层或者图元时在设置禁用状态之前调用这个函数)
        /// </summary>
        /// <param name="jmpGraphList"></param>
        /// <returns></returns>
        public bool JmpGraphReactAtErrorStateWhenDel(List<PGCmpntBase> jmpGraphList)
        {
            foreach (PGCmpntBase graph in jmpGraphList)
            {
                // A jump-from output belongs to this page, so IsAnyDstJmpHaveLink is asked with
                // this page's id and the jump's own GraphID. A linked destination marks the jump
                // as error; otherwise its error is cleared.
                if (graph is PGCmpntOutputJumpFrom)
                {
                    PGCmpntOutputJumpFrom srcJmp = graph as PGCmpntOutputJumpFrom;

                    if (IsAnyDstJmpHaveLink(this.m_nID, srcJmp.GraphID, -1))
                    {
                        srcJmp.ErrorItself(this);
                    }
                    else
                    {
                        srcJmp.NotErrorItself(this);
                    }
                }
                else if (graph is PGCmpntInputJumpTo)
                {
                    PGCmpntInputJumpTo dstJmp = graph as PGCmpntInputJumpTo;

                    // For a jump-to input, the link state of its source's destinations is worked
                    // out first. The source lives on page SrcJmpGraphicID, so it is updated
                    // directly when that page is this one.
                    bool bLinkState = IsAnyDstJmpHaveLink(dstJmp.SrcJmpGraphicID, dstJmp.SrcJumpGraphId, -1);

                    if (this.m_nID == dstJmp.SrcJmpGraphicID)
                    {
                        ChangeJmpSrcErrorState(dstJmp.SrcJumpGraphId, 0, bLinkState);
                    }
                    else
                    {
                        // Otherwise the update goes to the view as a "#"-joined string of logic
                        // unit id, source page id, source jump graph id, a fixed 0, and 1 or 0 for
                        // the link state. For example, unit 2, page 5, graph 31, linked gives
                        // "2#5#31#0#1".
                        string srcJmpStateInputString = this.m_nLogicUnitID.ToString() + "#" + dstJmp.SrcJmpGraphicID.ToString() + "#" + dstJmp.SrcJumpGraphId.ToString() + "#0#" + (bLinkState ? 1 : 0).ToString();

                        SetPropertiesEventArgs setProperties = new SetPropertiesEventArgs("ChangeJmpSrcErrorState", srcJmpStateInputString, "");
                        (this.m_GraphicView as DalvaZa).EventHandlers(EventType.SetProperties, setProperties);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 删除图元相关的连线后禁用功能块的关键性节点, 通知界面禁用这些节点
        /// </summary>
        /// <param name="graphList"></param>
        public void MakeGraphListToDisable(List<BGGraph> graphList)
        {
            // Jump-address groups are re-checked only when exactly one graph was removed; with
            // several graphs, only the function block reaction runs.
            bool bForJmpGraphChg = false;
            if (graphList.Count == 1)
            {
                bForJmpGraphChg = true;
            }

            foreach (var graph in graphList)
            {
                // For a removed line, the nodes at both of its ends are checked. For a removed
                // component, the nodes at the far end of each of its links are checked instead,
                // not the component's own nodes.
                if (graph is BGLinkLine)
                {
                    var lineGrap = (BGLinkLine)graph;

                    foreach (var node in lineGrap.LinkedNodesArray)
                    {
                        FBReactInChainByNode(node);

                        if (bForJmpGraphChg)
                            JmpAddressReactInChainByNode(node);
                    }

                    continue;
                }

                // IsSubclassOf is false for PGCmpntBase itself and for unrelated graph types, so
                // only derived component classes go on.
                if (!graph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
                {
                    continue;
                }

                PGCmpntBase LogicGraph = (PGCmpntBase)graph;
                foreach (var node in LogicGraph.NodeList)
                {
                    foreach (LinkInfo info in node.NodeLinksInfo)
                    {
                        FBReactInChainByNode(info.m_NodeConnected);
                    }
                }
            }
        }

        /// <summary>
        /// 得到受与给定的图元列表连接的之前断开的线条影响到的跳转地址点图元引用对象集合
        /// </summary>
        /// <param name="graphList"></param>
        /// <returns></returns>
        public List<PGCmpntBase> GetJmpGraphListAffectedAtErrorState(List<BGGraph> graphList)
        {
            // Nothing is deduplicated. If two removed lines touch the same jump graph, that graph
            // appears twice in the result.
            List<PGCmpntBase> jmpGraphList = new List<PGCmpntBase>();
            foreach (var graph in graphList)
            {
                if (graph is BGLinkLine)
                {
                    var lineGrap = (BGLinkLine)graph;

                    foreach (var node in lineGrap.LinkedNodesArray)
                    {
                        PGCmpntBase c = node.GraphOwner as PGCmpntBase;
                        if (c is PGCmpntInputJumpTo || c is PGCmpntOutputJumpFrom)
                        {
                            jmpGraphList.Add(c);
                        }
                    }
                }
                else
                {
                    if (!graph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
                    {
                        continue;
                    }

                    PGCmpntBase LogicGraph = (PGCmpntBase)graph;
                    // A removed jump-to input is collected itself. Any other removed component
                    // contributes the jump graphs found at the far end of its links instead.
                    if (LogicGraph is PGCmpntInputJumpTo)
                    {
                        jmpGraphList.Add(LogicGraph);
                    }
                    else
                    {
                        foreach (var node in LogicGraph.NodeList)
                        {
                            foreach (LinkInfo info in node.NodeLinksInfo)
                            {
                                PGCmpntBase c = (info.m_NodeConnected.GraphOwner as PGCmpntBase);
                                if (c is PGCmpntInputJumpTo || c is PGCmpntOutputJumpFrom)
                                {
                                    jmpGraphList.Add(c);
                                }
                            }
                        }
                    }
                }
            }

            return jmpGraphList;
        }

        /// <summary>
        /// (一次只处理一个功能块)
        /// 删除图元相关的连线后将功能块置为错误状态
        /// 在自动移除线条后使用这种方法,应用于线条已被框架自动删除的情况(留了漏洞,可以自动擦除众多线条多余的选择漏洞,导致多个节点需要处理的disable属性或error属性存在)
        /// </summary>
        /// <param name="graphList"></param>
        public void MakeGraphListToError(List<BGGraph> graphList)
        {
            // A function block is marked as error only if it is not already in error and
            // AreAllLNodesConnected reports a gap. This way ErrorItself is not repeated on a block
            // already in error.
            foreach (var graph in graphList)
            {
                if (graph is BGLinkLine)
                {
                    var lineGrap = (BGLinkLine)graph;

                    foreach (var node in lineGrap.LinkedNodesArray)
                    {
                        PGCmpntBase LogicGraph = node.GraphOwner as PGCmpntBase;
                        // Line ends owned by anything other than a PGCmpntFuncBlock subclass are
                        // ignored.
                        if (!LogicGraph.GetType().IsSubclassOf(typeof(PGCmpntFuncBlock)))
                        {
                            continue;
                        }

                        PGCmpntFuncBlock cmpntFB = (PGCmpntFuncBlock)LogicGraph;
                        if (!cmpntFB.IsCmpntError && !cmpntFB.AreAllLNodesConnected())
                        {
                            cmpntFB.ErrorItself(this);
                        }
                    }
                }
                else
                {
                    // Removed output components are skipped, so their linked neighbours are never
                    // put into error through this branch.
                    if (!graph.GetType().IsSubclassOf(typeof(PGCmpntBase)) || graph is PGCmpntOutput)
                    {
                        continue;
                    }

                    PGCmpntBase LogicGraph = (PGCmpntBase)graph;
                    foreach (var node in LogicGraph.NodeList)
                    {
                        foreach (LinkInfo info in node.NodeLinksInfo)
                        {
                            PGCmpntBase cmpntConn = info.m_NodeConnected.GraphOwner as PGCmpntBase;
                            if (!cmpntConn.GetType().IsSubclassOf(typeof(PGCmpntFuncBlock)))
                            {
                                continue;
                            }

                            PGCmpntFuncBlock cmpntFB = (PGCmpntFuncBlock)cmpntConn;
                            if (!cmpntFB.IsCmpntError && !cmpntFB.AreAllLNodesConnected())
                            {
                                cmpntFB.ErrorItself(this);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// (一次可以处理多个功能块)
        /// 删除图元相关的连线后禁用功能块的关键性节点
        /// </summary>
        /// <param name="graphList"></param>
        public void MakeFbNodeToDisable(List<BGGraph> graphList)
        {
            // Unlike MakeGraphListToDisable, removed lines are ignored here. Only components are
            // examined, and every node linked to one of their nodes is passed to FBByNode.
            foreach (BGGraph graph in graphList)
            {
                if (!graph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
                {
                    continue;
                }

                PGCmpntBase LogicGraph = (PGCmpntBase)graph;
                foreach (var node in LogicGraph.NodeList)
                {
                    foreach (LinkInfo info in node.NodeLinksInfo)
                    {
                        FBByNode(info.m_NodeConnected);
                    }
                }
            }
        }

        /// <summary>
        /// (接在输入端的功能块如果没有linkline会被删除不会置为disable，所以不用担心当其在增加linkline时会出现还是disable的情况)
        /// 通知界面禁用功能块除给定节点外所有节点
        /// </summary>
        /// <param name="node"></param>
        public bool FBByNode(BGNode node)
        {
            PGCmpntBase LogicGraph = node.GraphOwner as PGCmpntBase;
            // A node that is still in use ends the call with true; only an unused node triggers
            // the rearranging below.
            if (node.IsInUse)
            {
                return true;
            }

            PGCmpntFuncBlock cmpntFB = LogicGraph as PGCmpntFuncBlock;

            bool bNodeEditEnable = false;
            // Node positions are recomputed only when ManageNodeNotSelected sets bNodeEditEnable.
            // Inputs pass (true, false) to the position methods and outputs pass (false, true).
            if (node.NodeType == NodeType.INPUT)
            {
                cmpntFB.ManageNodeNotSelected(node.GraphName, NodeType.INPUT, ref bNodeEditEnable, false);   //这里跳过其它节点的disable
                if (bNodeEditEnable)
                {
                    RectangleF invalidLogicRegion = RectangleF.Empty;

                    // The multiple_memory block uses ChangeSameNodesPosition instead of
                    // ChangeNodesPosition. The region collected through ref is not used
                    // afterwards.
                    if (cmpntFB.GraphName == ResourceStringDefinition.multiple_memory)
                    {
                        cmpntFB.ChangeSameNodesPosition(true, false, ref invalidLogicRegion);
                    }
                    else
                    {
                        cmpntFB.ChangeNodesPosition(true, false, ref invalidLogicRegion);
                    }
                }
            }
            else
            {
                cmpntFB.ManageNodeNotSelected(node.GraphName, NodeType.OUTPUT, ref bNodeEditEnable, false);  //这里跳过其它节点的disable
                if (bNodeEditEnable)
                {
                    RectangleF invalidLogicRegion = RectangleF.Empty;

                    if (cmpntFB.GraphName == ResourceStringDefinition.multiple_memory)
                    {
                        cmpntFB.ChangeSameNodesPosition(false, true, ref invalidLogicRegion);
                    }
                    else
                    {
                        cmpntFB.ChangeNodesPosition(false, true, ref invalidLogicRegion);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 得到功能块图元集合
        /// </summary>
        /// <returns></returns>
        public List<BGGraph> GetFbGraphList()
        {
            // Null is returned rather than an empty list when there is no function block layer, so
            // callers must check for it.
            if (m_FunctionBlockLayer == null)
            {
                return null;
            }

            return m_FunctionBlockLayer.GraphList; 
        }

        /// <summary>
        /// 查找目前输入层输出层所有的路径
        /// </summary>
        public void GetFullPaths(ref List<string> fbPaths)
        {
            // First pass: each jump-from output on this page has the paths that start at its
            // linked jump-to inputs cached in m_srcJmpToPathsWithDstJmpAsStartDict. Later walks
            // can then join them onto paths that end at that output.
            foreach (var graph in m_OutputLayer.GraphList)
            {
                if (!(graph is PGCmpntOutputJumpFrom))
                {
                    continue;
                }

                int nLoopsCount = 0;
                m_nPathGettingType = 0; //0-无要求 1-来自于输入跳转图元至输出图元
                GetPathsStartedFromSrcJmp(null, graph.GraphID, out nLoopsCount);
            }

            // Second pass: every input that is not a jump-to starts a recursive walk. One stack is
            // shared by all of these walks, and mode 1 makes any jump-from output reached be
            // recorded in m_srcJmpIdJointToAvilPathList.
            Stack<int> stack_fb = new Stack<int>();
            foreach (var graph in m_InputLayer.GraphList)
            {
                PGCmpntInput inputGraph = graph as PGCmpntInput;
                if (inputGraph is PGCmpntInputJumpTo)
                {
                    continue;
                }

                m_nPathGettingType = 1; //1来自于输入跳转图元至输出图元
                // Each input gets a new, empty list of visited jump-from ids.
                List<long> lst_jmpSrcGraphId = new List<long>();
                GetPaths(inputGraph, stack_fb, ref fbPaths, lst_jmpSrcGraphId);
            }

            if (stack_fb != null && stack_fb.Count > 0)
            {
                stack_fb.Clear();
            }

            // Third pass: jump-to inputs that carry a loop flag add their stored FbInLoopList
            // paths directly to the result.
            foreach (var graph in m_InputLayer.GraphList)
            {
                PGCmpntInput inputGraph = graph as PGCmpntInput;
                if (inputGraph is PGCmpntInputJumpTo)
                {
                    PGCmpntInputJumpTo inputJmpGraph = (PGCmpntInputJumpTo)inputGraph;
                    if (inputJmpGraph.HaveLoopFlag && inputJmpGraph.FbInLoopList.Count > 0)
                    {
                        fbPaths.AddRange(inputJmpGraph.FbInLoopList);
                    }
                }
            }

            // The mode flag and the joined-output list are reset. The path cache dictionary keeps
            // its entries until ClearDict_srcJmpToPathsWithDstJmpAsStart is called.
            m_nPathGettingType = 0; //0-无要求 1-来自于输入跳转图元至输出图元

            if (m_srcJmpIdJointToAvilPathList != null && m_srcJmpIdJointToAvilPathList.Count() > 0)
            {
                m_srcJmpIdJointToAvilPathList.Clear();
            }
        }

        /// <summary>
        /// 查找传入图元开始的有效路径(递归)
        /// </summary>
        /// <param name="graph">图元</param>
        /// <param name="stack_fb">当前路径上的功能块序号栈</param>
        /// <param name="fbPaths">有效路径集</param>
        /// <param name="lst_jmpSrcGraphId">递归获取路径时如果输入层的图元为跳转地址图元，输出层的图元也是跳转图元，为了获取输入跳转图元与输出跳转图元联动影响下的新路径，需要将输出跳转图元的Id记录下来，以免重复计算</param>
        public bool GetPaths(BGGraph graph, Stack<int> stack_fb, ref List<string> fbPaths, List<long> lst_jmpSrcGraphId)
        {
            // The recursive calls below ignore the result. Paths are collected only through
            // fbPaths, and the stack carries the order ids of the blocks on the current route.
            if (graph == null)
            {
                return false;
            }

            Type blockType = graph.GetType();
            if (!blockType.IsSubclassOf(typeof(PGCmpntBase)))
            {
                return false;
            }

            //根据类型不同排除有链路的两种图元信号，输出及元件b输出联动的输出图元
            if ((!(graph is PGCmpntOutputJumpFrom) && (graph is PGCmpntOutput || blockType.IsSubclassOf(typeof(PGCmpntOutput)))))
            {
                // A plain output, or any subclass of it other than a jump-from, ends the route
                // here. The stack is turned into a string such as "4-9" and added.
                string sPath = GetOnePath(stack_fb);
                fbPaths.Add(sPath);
                return true;
            }

            // A jump-from output ends the route on this page, but the route can go on through the
            // jump-to inputs it feeds.
            if (graph is PGCmpntOutputJumpFrom)
            {
                if (m_nPathGettingType == 1)    //1-来自于输入跳转图元至输出图元
                {
                    m_srcJmpIdJointToAvilPathList.Add(graph.GraphID);
                }

                string sPath = GetOnePath(stack_fb);
                long currentJmpGraphId = graph.GraphID;

                List<string> lst_preJmpAddrJointToPathsFromDstJmp = null;
                // If the paths beyond this jump are already cached, they are joined onto sPath
                // without a new search. An empty cached list marks a jump with only loops, so
                // sPath is kept on its own.
                if (m_srcJmpToPathsWithDstJmpAsStartDict.TryGetValue(currentJmpGraphId, out lst_preJmpAddrJointToPathsFromDstJmp))
                {
                    if (lst_preJmpAddrJointToPathsFromDstJmp.Count > 0)
                    {
                        JointSubPathGenerateByJmp(ref fbPaths, lst_preJmpAddrJointToPathsFromDstJmp, sPath);
                    }
                    else
                    {
                        fbPaths.Add(sPath);
                    }

                    return true;
                }

                if (lst_jmpSrcGraphId.Contains(currentJmpGraphId))  //防止跳转图元连接形成循环引用, 此方法的主要位置在GetPaths函数的入口处
                {
                    fbPaths.Add(sPath);
                    return true;
                }

                int nLoopsCount = 0;
                bool bGetDstJmpPathsByOutJmpBeginSearch = GetPathsStartedFromSrcJmp(lst_jmpSrcGraphId, currentJmpGraphId, out nLoopsCount);  //查看做为死循环的传入端跳转地址图元的出口处是不是正常，有无跳转地址连接，如果是则将有效路径添加进去

                // With neither destination paths nor loops found, the route simply ends at this
                // jump.
                if (!bGetDstJmpPathsByOutJmpBeginSearch)
                {
                    fbPaths.Add(sPath);
                    return true;
                }

                // After the search, each cached path is joined with sPath. If loops were counted,
                // the unjoined sPath is also kept as a separate path.
                List<string> lst_jmpAddrJointToPathsFromDstJmp = null;
                if (m_srcJmpToPathsWithDstJmpAsStartDict.TryGetValue(currentJmpGraphId, out lst_jmpAddrJointToPathsFromDstJmp))
                {
                    if (lst_jmpAddrJointToPathsFromDstJmp.Count > 0)
                    {
                        JointSubPathGenerateByJmp(ref fbPaths, lst_jmpAddrJointToPathsFromDstJmp, sPath);

                        if (nLoopsCount > 0)
                        {
                            fbPaths.Add(sPath);
                        }
                    }
                    else
                    {
                        fbPaths.Add(sPath);
                    }
                }

                return true;
            }

            // Before going down, the stack plus this block's order id forms a prefix. If a
            // recorded path equals it or starts with it plus "-", this block was already walked
            // from here and the branch stops; for example, stack 3-5 with block 8 stops when
            // "3-5-8-11" exists.
            if (blockType.IsSubclassOf(typeof(PGCmpntFuncBlock)))
            {
                PGCmpntFuncBlock cmpntFB = graph as PGCmpntFuncBlock;

                if (fbPaths.Count > 0 && stack_fb != null && stack_fb.Count > 0)
                {
                    string sPathPre = GetOnePath(stack_fb);
                    sPathPre += "-" + cmpntFB.OrderIdInAllFB.ToString();
                    if (IsPathExist(fbPaths, sPathPre))
                    {
                        return false;
                    }
                }

                int inputNodeAmount = 0;
                int inputNodeAmount_FreeOut = 0;
                if (cmpntFB.NodeList == null)
                {
                    return false;
                }

                int nodeCount = cmpntFB.NodeList.Count;
                if (nodeCount <= 0)
                {
                    return false;
                }

                // The block's order id stays on the stack while its outgoing links are walked, and
                // it is popped once the node loop ends.
                stack_fb.Push(cmpntFB.OrderIdInAllFB);
                int j = 0;
                BGNode node = cmpntFB.NodeList[j];
                // INPUT nodes are skipped. Every other node is counted in inputNodeAmount, and
                // those that have no links are also counted in inputNodeAmount_FreeOut.
                while (node != null)
                {
                    if (node.NodeType == NodeType.INPUT)
                    {
                        node = (j < nodeCount - 1) ? cmpntFB.NodeList[++j] : null;
                        continue;
                    }

                    inputNodeAmount += 1;

                    // A null link list returns false at once, before the pop further down.
                    if (node.NodeLinksInfo == null)
                    {
                        return false;
                    }

                    int nodeLinksCount = node.NodeLinksInfo.Count;
                    if (nodeLinksCount <= 0)
                    {
                        inputNodeAmount_FreeOut += 1;
                        if (j < nodeCount - 1)
                        {
                            node = cmpntFB.NodeList[++j];
                        }
                        else
                        {
                            node = null;
                        }

                        continue;
                    }

                    // Links are followed in order, each with a recursive call. The loop stops
                    // after the last link, or earlier at a link whose node or line is null.
                    int k = 0;
                    LinkInfo info = node.NodeLinksInfo[k];
                    while (info.m_NodeConnected != null && info.m_LineConnected != null)
                    {
                        BGGraph graphNext = (BGGraph)info.m_NodeConnected.m_Owner;
                        GetPaths(graphNext, stack_fb, ref fbPaths, lst_jmpSrcGraphId);

                        if (k >= nodeLinksCount - 1)
                            break;

                        info = node.NodeLinksInfo[++k];
                    }

                    if (j < nodeCount - 1)
                    {
                        node = cmpntFB.NodeList[++j];
                    }
                    else
                    {
                        node = null;
                        break;
                    }
                }

                // When no non-input node has a link, the two counts are equal, so this block ends
                // a route and the stack is stored; for example, stack 2-6 gives "2-6". A block
                // with only input nodes also qualifies, since both counts are 0.
                if (node == null)
                {
                    if (inputNodeAmount_FreeOut == inputNodeAmount)
                    {
                        string sPath = GetOnePath(stack_fb);
                        fbPaths.Add(sPath);

                        stack_fb.Pop();
                        return true;
                    }

                    stack_fb.Pop();
                }
            }
            else
            {
                // Any other component is handled as an input. Only its first node's links are
                // followed, and an input with no links gives no path.
                List<BGNode> lst_nodes = (graph as PGCmpntInput).NodeList;

                if (lst_nodes == null || lst_nodes.Count <= 0)
                {
                    return false;
                }

                BGNode node = lst_nodes.First();
                int nodeLinksCount = node.NodeLinksInfo.Count;

                if (nodeLinksCount <= 0)
                {
                    return false;
                }

                int k = 0;
                LinkInfo info = node.NodeLinksInfo[k];
                while (info.m_NodeConnected != null && info.m_LineConnected != null)
                {
                    BGGraph graphNext = (BGGraph)info.m_NodeConnected.m_Owner;
                    GetPaths(graphNext, stack_fb, ref fbPaths, lst_jmpSrcGraphId);

                    if (k >= nodeLinksCount - 1)
                        break;

                    info = node.NodeLinksInfo[++k];
                }
            }

            return true;
        }

        /// <summary>
        /// Stack.ToArray lists the top first, so the array is read backwards to restore the push
        /// order. Pushes 3, 7, 12 give "3-7-12", and an empty stack gives an empty string.
        /// </summary>
        public string GetOnePath(Stack<int> stack_fb)
        {
            int[] fbArray = stack_fb.ToArray();
            string sPath = "";

            for (int i = fbArray.Length - 1; i >= 0; i--)
            {
                sPath += fbArray[i].ToString() + "-";
            }

            if (sPath.Length > 0)
                sPath = sPath.Remove(sPath.Length - 1, 1);
            return sPath;
        }

        /// <summary>
        /// This is the same joining as the int overload, for long ids. It always removes the last
        /// character, so it expects at least one id on the stack.
        /// </summary>
        public string GetOnePath(Stack<long> stack_fb)
        {
            long[] fbArray = stack_fb.ToArray();
            string sPath = "";

            for (int i = fbArray.Length - 1; i >= 0; i--)
            {
                sPath += fbArray[i].ToString() + "-";
            }

            sPath = sPath.Remove(sPath.Length - 1, 1);
            return sPath;
        }

        /// <summary>
        /// Adding "-" to the prefix keeps "3-5" from matching "3-50". So "3-5" matches only "3-5"
        /// itself or paths such as "3-5-8".
        /// </summary>
        public bool IsPathExist(List<string> fbPaths, string sPathPre)
        {
            foreach (var path in fbPaths)
            {
                if (path == sPathPre || path.StartsWith(sPathPre + "-"))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 判断第一个数组的最后 k 段是否与第二个数组的前 k 段一致
        /// </summary>
        /// <param name="suffixArray"></param>
        /// <param name="prefixArray"></param>
        /// <param name="k"></param>
        /// <returns></returns>
        private bool IsSuffixPrefixMatch(string[] suffixArray, string[] prefixArray, int k)
        {
            // Tokens are compared, not characters. With suffixArray {1,2,3}, prefixArray {2,3,4}
            // and k 2, the pair 2,3 is compared with 2,3 and the result is true.
            if (suffixArray.Length < k || prefixArray.Length < k)
            {
                return false;
            }

            for (int i = 0; i < k; i++)
            {
                if (suffixArray[suffixArray.Length - k + i] != prefixArray[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The largest overlap where the end of one path equals the start of the other is found in
        /// both directions. The longer overlap wins, and a tie goes to str2's suffix. For example,
        /// "1-2-3" and "3-4" give 1 and 0 and return "3"; with no overlap the result is an empty
        /// string.
        /// </summary>
        public string  FindLongestCommonSubPathString(string str1, string str2)
        {
            string[] cur_str_array = str1.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            string[] pre_str_array = str2.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            int sub_max_len_c = 0;
            int sub_max_len_p = 0;

            int minLength = Math.Min(cur_str_array.Length, pre_str_array.Length);
            //以 - 为划分单位，查看第一个路径的末尾与第二个路径的开头有多少段连续一致
            for (int i = 1; i <= minLength; i++)
            {
                if (IsSuffixPrefixMatch(cur_str_array, pre_str_array, i))
                {
                    sub_max_len_c = i;
                }
            }

            int minLength_charge = Math.Min(pre_str_array.Length, cur_str_array.Length);
            //以 - 为划分单位，查看第二个路径的末尾与第一个路径的开头有多少段连续一致
            for (int i = 1; i <= minLength_charge; i++)
            {
                if (IsSuffixPrefixMatch(pre_str_array, cur_str_array, i))
                {
                    sub_max_len_p = i;
                }
            }

            if (sub_max_len_c == 0 && sub_max_len_p == 0)
            {
                return "";
            }
            else
            {
                if (sub_max_len_c > sub_max_len_p)
                {
                    // The returned string is the overlapping segment itself, taken from the end of
                    // the winning path.
                    return string.Join("-", cur_str_array.Skip(cur_str_array.Length - sub_max_len_c).Take(sub_max_len_c));
                }
                else
                {
                    return string.Join("-", pre_str_array.Skip(pre_str_array.Length - sub_max_len_p).Take(sub_max_len_p));
                }
            }
        }

        /// <summary>
        /// 当下方输出功能块中跳转地址引用元件不为空时，图形会自动游走，走到特定的图元后跳转到含有输入跳转地址时，可以吧下面输出端的子路径直接添加到这里
        /// </summary>
        /// <param name="lst_jmpSrcGraphId"></param>
        /// <param name="lCurrentGraphID"></param>
        /// <param name="nLoopsCount"></param>
        /// <returns></returns>
        private bool GetPathsStartedFromSrcJmp(List<long> lst_jmpSrcGraphId, long lCurrentGraphID, out int nLoopsCount)
        {
            // If this jump already has a cached entry, true is returned at once. Otherwise the
            // jump is recorded as visited, its destinations are looked up in the logic unit's jump
            // table, and each destination is walked.
            nLoopsCount = 0;

            if (BeSrcJmpKeyExisted(lCurrentGraphID))
            {
                return true;
            }

            // The id is added to the caller's own list, so the caller sees it afterwards. With a
            // null list, a local one is made so the other-page branch still has ids to send.
            if (lst_jmpSrcGraphId != null)
            {
                lst_jmpSrcGraphId.Add(lCurrentGraphID);
            }
            else
            {
                lst_jmpSrcGraphId = new List<long>();
                lst_jmpSrcGraphId.Add(lCurrentGraphID);
            }

            // The key pairs this jump graph id with this page id. Its destinations are read from
            // s_lgcUnitJmpSrcToDstListDictArray at this page's logic unit index.
            JumpGraphBaseInfo tempJumpGraphInfo = new JumpGraphBaseInfo(lCurrentGraphID, this.m_nID);
            List<JumpGraphBaseInfo> lgcUnit_dstJumpGraphIdList = null;
            if (!s_lgcUnitJmpSrcToDstListDictArray[this.m_nLogicUnitID].TryGetValue(tempJumpGraphInfo, out lgcUnit_dstJumpGraphIdList))
            {
                return false;
            }

            if (lgcUnit_dstJumpGraphIdList.Count <= 0)
            {
                return false;
            }

            int nDstJmpGraphJointedGetValidPathCount = 0;
            foreach (JumpGraphBaseInfo jmpGraphInfo in lgcUnit_dstJumpGraphIdList)
            {
                // A destination on this page is walked directly, with a new stack and a copy of
                // the visited list, so ids added during that walk do not flow back into the
                // caller's list.
                if (jmpGraphInfo._lGraphicId == this.m_nID)
                {
                    BGGraph dstJmpGraph = GetGraphQuick(jmpGraphInfo._jmpGraphId);

                    List<string> pathList_inputJmp = new List<string>();

                    PGCmpntInputJumpTo inputJmptGraph = dstJmpGraph as PGCmpntInputJumpTo;
                    // Loop paths stored on the jump-to input are added to nLoopsCount.
                    if (inputJmptGraph.HaveLoopFlag)
                    {
                        nLoopsCount += inputJmptGraph.LoopPathList.Count;
                    }

                    Stack<int> stack_fb_jump = new Stack<int>();
                    List<long> lst_jmpSrcGraphId1 = new List<long>();
                    if (lst_jmpSrcGraphId != null)
                    {
                        lst_jmpSrcGraphId1.AddRange(lst_jmpSrcGraphId);
                    }
                    else
                    {
                        lst_jmpSrcGraphId1.Add(lCurrentGraphID);
                    }
                    GetPaths(dstJmpGraph, stack_fb_jump, ref pathList_inputJmp, lst_jmpSrcGraphId1);

                    if (stack_fb_jump != null && stack_fb_jump.Count > 0)
                    {
                        stack_fb_jump.Clear();
                    }

                    if (lst_jmpSrcGraphId1 != null && lst_jmpSrcGraphId1.Count > 0)
                    {
                        lst_jmpSrcGraphId1.Clear();
                    }

                    //输入端的跳转地址图元
                    if (pathList_inputJmp.Count > 0)
                    {
                        // Paths from every destination are added under this jump's id, so several
                        // destinations build up one cached list.
                        nDstJmpGraphJointedGetValidPathCount += 1;

                        List<string> exsitPathList = null;
                        if (!m_srcJmpToPathsWithDstJmpAsStartDict.TryGetValue(lCurrentGraphID, out exsitPathList))
                        {
                            m_srcJmpToPathsWithDstJmpAsStartDict.Add(lCurrentGraphID, pathList_inputJmp);
                        }
                        else
                        {
                            exsitPathList.AddRange(pathList_inputJmp);
                        }
                    }
                }
                else//位于其它页的输入跳转图元
                {
                    // For a destination on another page, the visited ids are joined with "-" and
                    // sent with unit id, page id and jump graph id as a GetPathList request. For
                    // example, unit 1, page 4, graph 22 with visited 17 and 30 gives
                    // "1#4#22#17-30".
                    string strListStringId1 = "";
                    foreach (var e in lst_jmpSrcGraphId)
                    {
                        strListStringId1 += e.ToString() + "-";
                    }
                    if (strListStringId1 != string.Empty && strListStringId1.Last() == '-')
                    {
                        strListStringId1 = strListStringId1.Remove(strListStringId1.Length - 1);
                    }

                    string strValue = this.m_nLogicUnitID.ToString() + "#" + jmpGraphInfo._lGraphicId.ToString() + "#" + jmpGraphInfo._jmpGraphId.ToString();
                    strValue += "#" + strListStringId1;
                    GetPropertiesEventArgs args = new GetPropertiesEventArgs("GetPathList", strValue, "");
                    (this.m_GraphicView as DalvaZa).EventHandlers(EventType.GetProperties, args);

                    if (args.m_strValue != null)
                    {
                        // The reply is split at "$". The first part holds "#"-separated paths, and
                        // the second part is a loop count added to nLoopsCount; a reply that does
                        // not split into exactly two parts is ignored. For example, "2-5#2-7$1"
                        // gives two paths and one loop, and int.Parse throws if the count is not a
                        // number.
                        string[] gettingPaths_b = args.m_strValue.Split(new char[] { '$' });
                        if (gettingPaths_b.Length == 2)
                        {
                            if (gettingPaths_b[0] != "")
                            {
                                nDstJmpGraphJointedGetValidPathCount += 1;
                                List<string> subListPathsStartFromDstJmp = gettingPaths_b[0].Split(new char[] { '#' }).ToList();
                                List<string> exsitPathList = null;
                                if (!m_srcJmpToPathsWithDstJmpAsStartDict.TryGetValue(lCurrentGraphID, out exsitPathList))
                                {
                                    m_srcJmpToPathsWithDstJmpAsStartDict.Add(lCurrentGraphID, subListPathsStartFromDstJmp);
                                }
                                else
                                {
                                    exsitPathList.AddRange(subListPathsStartFromDstJmp);
                                }
                            }

                            nLoopsCount += int.Parse(gettingPaths_b[1]);
                        }
                    }
                }
            }

            // When only loops were found, an empty entry is cached. Later visits then skip the
            // search, and GetPaths keeps the bare path for such a jump.
            if (nDstJmpGraphJointedGetValidPathCount <= 0)
            {
                if (nLoopsCount > 0)
                {
                    m_srcJmpToPathsWithDstJmpAsStartDict.Add(lCurrentGraphID, new List<string>());
                }
            }

            if (nDstJmpGraphJointedGetValidPathCount > 0 || nLoopsCount > 0) //找到了有效路径或存在循环时返回 true
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each cached path is merged with sPath and added as one entry, so n cached paths add n
        /// entries to fbPaths.
        /// </summary>
        private void JointSubPathGenerateByJmp(ref List<string> fbPaths, List<string> pathsWithDstJmpAsStart, string sPath)
        {
            string curpath = "";

            if (pathsWithDstJmpAsStart == null || pathsWithDstJmpAsStart.Count <= 0)
            {
                return;
            }

            foreach (string pathP in pathsWithDstJmpAsStart)
            {
                string sMostCommonSubPath = "";
                curpath = sPath;

                // If sPath already contains pathP, sPath is kept; if pathP contains sPath, pathP
                // is used. Otherwise the token overlap decides: with no overlap, pathP is appended
                // after sPath, and a shared segment is written only once. For example, "1-2-3" and
                // "3-4" overlap in "3" and give "1-2-3-4".
                if (!curpath.Contains(pathP))
                {
                    if (pathP.Contains(curpath))  //前一个路径包含当前路径,则使用前一个路径
                    {
                        curpath = pathP;
                    }
                    else
                    {
                        sMostCommonSubPath = FindLongestCommonSubPathString(curpath, pathP);
                        if (sMostCommonSubPath == "")
                        {
                            curpath = curpath + "-" + pathP;
                        }
                        else if (sMostCommonSubPath == curpath)
                        {
                            curpath = pathP;
                        }
                        else if (sMostCommonSubPath != pathP)
                        {
                            // The overlap is cut from the front path before the two are joined, so
                            // the shared segment is not written twice.
                            if (curpath.StartsWith(sMostCommonSubPath) && pathP.EndsWith(sMostCommonSubPath))
                            {
                                curpath = pathP.Substring(0, pathP.Length - sMostCommonSubPath.Length) + curpath;
                            }
                            else if (curpath.EndsWith(sMostCommonSubPath) && pathP.StartsWith(sMostCommonSubPath))
                            {
                                curpath = curpath.Substring(0, curpath.Length - sMostCommonSubPath.Length) + pathP;
                            }
                        }
                    }
                }

                fbPaths.Add(curpath);
            }
        }

        public void ClearDict_srcJmpToPathsWithDstJmpAsStart()
        {
            // GetFullPaths does not clear this dictionary, so cached entries stay across searches
            // until this method is called.
            if (m_srcJmpToPathsWithDstJmpAsStartDict != null && m_srcJmpToPathsWithDstJmpAsStartDict.Count > 0)
            {
                m_srcJmpToPathsWithDstJmpAsStartDict.Clear();
            }
        }

        public bool BeSrcJmpKeyExisted(long lSrcJmpGraphId)
        {
            List<string> existingPaths = null;

            // An entry counts even when its list is empty, which is how jumps with only loops are
            // marked.
            if (m_srcJmpToPathsWithDstJmpAsStartDict.TryGetValue(lSrcJmpGraphId, out existingPaths))
            {
                return true;
            }

            return false;
        }

        public bool IsSrcJmpAddrNameExist(string jmpAddrGraphName)
        {
            // Layers are chosen by exact LayerName text. Jump-to inputs are matched only in the
            // input layer and jump-from outputs only in the output layer, both by CustomGraphName,
            // and the first match returns true.
            foreach (BGLayer layer in m_LayerList)
            {
                if (layer.LayerName == "输入图元层")
                {
                    foreach (BGGraph graph in layer.GraphList)
                    {
                        if (graph is PGCmpntInputJumpTo && graph.CustomGraphName == jmpAddrGraphName)
                        {
                            return true;
                        }
                    }
                }
                else if (layer.LayerName == "输出图元层")
                {
                    foreach (BGGraph graph in layer.GraphList)
                    {
                        if (graph is PGCmpntOutputJumpFrom && graph.CustomGraphName == jmpAddrGraphName)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
