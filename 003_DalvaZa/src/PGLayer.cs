/*
 * Keeps a layer of logic-diagram graphs and adds behaviour on top of BGLayer. Adding a graph also
 * records jump links in the static dictionary of the owning logic unit: a jump source registers a
 * key, and a jump destination appends itself to the list under its source's key. Removing a graph
 * unties links, unregisters nodes and, for function blocks, renumbers the remaining blocks, lowers
 * the counters and broadcasts the change to other views through a SetProperties event. The other
 * members search the layer by name, type or geometry, or rename diagnostic inputs and switch their
 * language.
 */
using DORROVAN;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace DalvaZa
{
    /**
     * Summary:
     *     dalvaza图元图
     */
    [Serializable]
    public class PGLayer : BGLayer
    {
        // Access Methods
        public PGLayer()
        {
        }
        /// <summary>
        /// Passes the name and owning graphic to BGLayer; m_graphicOwner, used throughout this
        /// class, is expected to come from here.
        /// </summary>
        public PGLayer(string sName, DORROVANGraphic graphic) : base(sName, graphic)
        {
        }

        /// <summary>
        /// Adds nothing to the base teardown.
        /// </summary>
        public override void Destory()
        {
            base.Destory();
        }

        /// <summary>
        /// Returns the new text graph's id, or -1 if any step throws. For example, an owner that is
        /// not a LogicGraphic makes the cast yield null and the id call throw, so -1 comes back.
        /// </summary>
        public long AddTextGraph(string sText)
        {
            try
            {
                // Starts as a 2 by 2 box at the origin; nothing here resizes it to fit the text.
                BGText stringGraph = new BGText(new RectangleF(0.0f, 0.0f, 2.0f, 2.0f));
                stringGraph.m_graphicBelonged = this.m_graphicOwner;
                stringGraph.TextContent = sText;
                // The id comes from the owning LogicGraphic, so it lines up with ids that other
                // graphs get from the same source.
                long id = (this.m_graphicOwner as LogicGraphic).GetDynGraphId();
                stringGraph.GraphID = id;
                this.GraphList.Add(stringGraph);
                return id;

            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// The base call runs first, so the graph is already in the layer before any jump
        /// bookkeeping is done.
        /// </summary>
        public override void AddGraph(BGGraph graph, bool bSetNodeId = false)
        {
            // 父类处理部分(必须)
            base.AddGraph(graph, bSetNodeId);
            // Only a jump source creates a dictionary key. A destination added before its source
            // finds no key and is not linked.
            if (graph is PGCmpntOutputJumpFrom)
            {
                // 字典<跳转号，列表<源跳转符>>
                Dictionary<JumpGraphBaseInfo, List<JumpGraphBaseInfo>>
                            jmpSrcToDstListDict = LogicGraphic.s_lgcUnitJmpSrcToDstListDictArray[((LogicGraphic)m_graphicOwner).LogicUnitID];
                List<JumpGraphBaseInfo> lstDstJmpInfo = null;
                JumpGraphBaseInfo jmpSrcInfo = new JumpGraphBaseInfo(graph.GraphID, m_graphicOwner.GraphicID);
                // If a key for this source already exists, it and its destination list are left
                // unchanged.
                if (!jmpSrcToDstListDict.TryGetValue(jmpSrcInfo, out lstDstJmpInfo))
                {
                    jmpSrcToDstListDict.Add(jmpSrcInfo, new List<JumpGraphBaseInfo>());
                    return;
                }
            }
            else if (graph is PGCmpntInputJumpTo)
            {
                //2 ,接受跳转符
                Dictionary<JumpGraphBaseInfo, List<JumpGraphBaseInfo>> jmpSrcToDstListDict = LogicGraphic.s_lgcUnitJmpSrcToDstListDictArray[((LogicGraphic)m_graphicOwner).LogicUnitID];
                PGCmpntInputJumpTo jmpDstGraph = graph as PGCmpntInputJumpTo;
                // The key is rebuilt from the source id and source graphic id held by the
                // destination, so the lookup depends on how JumpGraphBaseInfo compares keys.
                JumpGraphBaseInfo jmpSrcInfo = new JumpGraphBaseInfo(jmpDstGraph.SrcJumpGraphId, jmpDstGraph.SrcJmpGraphicID);
                List<JumpGraphBaseInfo> lstDstJmpInfo = null;
                if (!jmpSrcToDstListDict.TryGetValue(jmpSrcInfo, out lstDstJmpInfo))
                {
                    ErrorLog.Log("PGLayer.AddGraph,没有找到它的源跳转符。");
                    return;
                }
                // Records this destination, with its own graph id and graphic id, under the
                // source.
                lstDstJmpInfo.Add(new JumpGraphBaseInfo(graph.GraphID, m_graphicOwner.GraphicID));
            }
        }

        /// <summary>
        /// Returns null for any rectangle, colour or graph.
        /// </summary>
        public override BGGraph GraphAt(
            RectangleF rect,
            Color clr,
            BGGraph graph
            )
        {
            return null;
        }

        /**
         * 函数功能：	去掉一个图元
         * 函数参数：	graph[In]:			图元
         * 	　　　　　　bOnlyDelFromLayer[In]:	是否仅仅从层里面删除该图元(不执行其他相关更改)
         **/
        public override void Remove(
            BGGraph graph,
            bool bOnlyDelFromLayer
            )
        {
            // The base removal always runs. Passing true stops here, with no link, node or
            // order-id cleanup.
            base.Remove(graph, bOnlyDelFromLayer);
            if (bOnlyDelFromLayer)
                return;

            Type tp = graph.GetType();
            // Looked up before the type tests, but only the function-block branch uses it.
            BGLayer mainGraphLayer = m_graphicOwner.GetLayer("普通图元层");

            // This is an exact type match, so subclasses of BGLinkLine go on to the checks below.
            if (tp == typeof(BGLinkLine))
            {
                ((BGLinkLine)graph).UntieLink();
                return;
            }
            // 父类
            else if (tp.IsSubclassOf(typeof(PGCmpntBase)))
            {
                // 移除节点
                foreach (BGNode node in ((PGCmpntBase)graph).NodeList)
                {
                    // Each node is removed from the id map first and then disconnected, so no
                    // stale node id stays reachable.
                    m_IdToNodeDict.Remove(node.GraphID);
                    node.DisconnectAll();
                }

                // 功能块相关
                if (tp.BaseType == typeof(PGCmpntFuncBlock))
                {
                    PGCmpntFuncBlock fb = (PGCmpntFuncBlock)graph;

                    foreach (BGText text in fb.TextList)
                    {
                        // Passing false gives each text the full removal in the other layer, not a
                        // bare unlink.
                        mainGraphLayer.Remove(text, false);
                    }

                    // true asks this layer to close the gap in its own block numbering as well as
                    // update counters and other views.
                    UpdateFBOrderIdOfAllViews(fb, true);
                }
            }
        }

        /// <summary>
        /// Adds each graph whose bound is crossed by the line from pt0 to pt1. Only pt1's Y is
        /// tested against Top and Bottom, using a 1e-06 tolerance. Example: bound Left 10, Right
        /// 20; pt0.X 5 and pt1.X 12 is added; pt0.X 15 and pt1.X 18 is added; pt0.X 15 and pt1.X 25
        /// is not.
        /// </summary>
        public void GetGraphListCrossingHorizLineFromLayer(
            int nLineDirectionType,
            PointF pt0,
            PointF pt1,
            ref List<BGGraph> graphList
            )
        {
            RectangleF rectBound = RectangleF.Empty;
            foreach (BGGraph graphTemp in this.m_graphList)
            {
                rectBound = graphTemp.GetTrueBound();
                if (pt1.Y - rectBound.Top >= 1e-06f && pt1.Y - rectBound.Bottom <= 1e-06f)
                {
                    if (pt0.X - rectBound.Left <= 1e-06f)
                    {
                        if (pt1.X - rectBound.Left >= 1e-06f)
                        {
                            graphList.Add(graphTemp);
                        }
                    }
                    else if (rectBound.Right - pt1.X >= 1e-06f)
                    {
                        graphList.Add(graphTemp);
                    }

                }

            }
        }

        /// <summary>
        /// The same test turned ninety degrees: pt1.X must lie between Left and Right, and the Y
        /// values are checked against Top and Bottom.
        /// </summary>
        public void GetGraphListCrossingVertLineFromLayer(
            int nLineDirectionType,
            PointF pt0,
            PointF pt1,
            ref List<BGGraph> graphList
            )
        {
            RectangleF rectBound = RectangleF.Empty;
            foreach (BGGraph graphTemp in this.m_graphList)
            {
                rectBound = graphTemp.GetTrueBound();
                if (pt1.X - rectBound.Left >= 1e-06f && pt1.X - rectBound.Right <= 1e-06f)
                {
                    if (pt0.Y - rectBound.Top <= 1e-06f)
                    {
                        if (pt1.Y - rectBound.Top >= 1e-06f)
                        {
                            graphList.Add(graphTemp);
                        }
                    }
                    else if (rectBound.Bottom - pt1.Y >= 1e-06f)
                    {
                        graphList.Add(graphTemp);
                    }

                }

            }
        }

        /// <summary>
        /// Returns null unless this layer carries the output layer name. The first graph whose name
        /// matches is cast to PGCmpntOutput.
        /// </summary>
        public PGCmpntOutput GetFirstOutputByName(string sName)
        {
            if (LayerName != "输出图元层")
                return null;

            foreach (BGGraph graph in m_graphList)
            {
                if (graph != null && graph.GraphName == sName)
                    return (PGCmpntOutput)graph;
            }
            return null;
        }

        /// <summary>
        /// Passing -1 turns off the exclusion. Any other value skips the graph with that id, so a
        /// caller can look for a second input with the same name.
        /// </summary>
        public PGCmpntInput GetFirstInputByName(string sName, long lGraphItemIdExcluded)
        {
            if (LayerName != "输入图元层")
                return null;

            foreach (BGGraph graph in m_graphList)
            {
                if (graph != null && graph.GraphName == sName)
                {
                    if (lGraphItemIdExcluded == -1 || lGraphItemIdExcluded != graph.GraphID)
                        return (PGCmpntInput)graph;
                }
            }
            return null;
        }

        public override void Draw(Graphics g, RectangleF rect)
        {
            base.Draw(g, rect);
        }

        /// <summary>
        /// Updates this layer first, counters included, and then tells other views. The arguments
        /// are joined with '#': unit 2, graphic 15, template "AND", orders 4 and 1 give
        /// "2#15#AND#4#1".
        /// </summary>
        public void UpdateFBOrderIdOfAllViews(PGCmpntFuncBlock fb, bool bNeedToUpdateSelfOrder)
        {
            if (LayerName != "功能块图元层")
                return;

            // 先更新自己图纸
            if (bNeedToUpdateSelfOrder)
            {
                UpdateSelfFBOrderId(fb.TemplateName, fb.OrderIdInAllFB, fb.OrderIdInSameFB, true, true);
            }
            else
            {
                UpdateSelfFBOrderId(fb.TemplateName, fb.OrderIdInAllFB, fb.OrderIdInSameFB, false, true);
            }

            // 然后广播到其他图纸。
            int cntUnitId = m_graphicOwner.LogicUnitID;
            long graphicIdOfSelf = m_graphicOwner.GraphicID;
            DalvaZa logicView = (DalvaZa)(m_graphicOwner.GraphicView);

            // 构造对应参数，使用SetProperties机制。
            string sArgs = cntUnitId.ToString() + "#" + graphicIdOfSelf.ToString() + "#" + 
                        fb.TemplateName + "#" + fb.OrderIdInAllFB.ToString() + "#" + fb.OrderIdInSameFB.ToString();
            SetPropertiesEventArgs evaSetPropertyUpdateCFG = new SetPropertiesEventArgs("DecreaseFBOrderId", sArgs, "");
            logicView.EventHandlers(EventType.SetProperties, evaSetPropertyUpdateCFG);
        }

        // 其他图纸用
        public void UpdateSelfFBOrderId(string sTemplateName, int nOrderIdInAllFB, int nOrderIdInSameFB, bool bNeedToUpdateSelfOrder, bool bCountersUpdate)
        {
            if (LayerName != "功能块图元层")
                return;

            LogicGraphic logicMe = (LogicGraphic)(m_graphicOwner);
            int cntUnitId = logicMe.LogicUnitID;

            // 先调整自己的编号
            if (bNeedToUpdateSelfOrder)
            {
                // Every block numbered above the removed one moves down by one. If order 3 was
                // removed, 5 becomes 4 and 2 stays 2. The per-template number changes only for
                // blocks with the same template name.
                int nOrderIdInAllFB_MyRef = nOrderIdInAllFB;
                int nOrderIdInSameFB_MyRef = nOrderIdInSameFB;
                foreach (PGCmpntFuncBlock fbTemp in this.m_graphList)
                {
                    if (fbTemp.OrderIdInAllFB > nOrderIdInAllFB_MyRef)
                        fbTemp.OrderIdInAllFB--;
                    if (fbTemp.TemplateName == sTemplateName && fbTemp.OrderIdInSameFB > nOrderIdInSameFB_MyRef)
                        fbTemp.OrderIdInSameFB--;
                    // Refreshes the shown order text whether or not a number changed.
                    fbTemp.UpdateOrderIdText();
                }
            }

            // 然后调整计数器
            if (bCountersUpdate)
            {
                // 更新总计数器和EPU计数器
                if (cntUnitId == 0)
                {
                    LogicGraphic.s_MPUCounters._lFBCounter = LogicGraphic.s_MPUCounters._lFBCounter - 1;
                }
                else
                {
                    LogicGraphic.s_EPUCountersArray[cntUnitId - 1]._lFBCounter_EPU =
                        LogicGraphic.s_EPUCountersArray[cntUnitId - 1]._lFBCounter_EPU - 1;
                }
                // 逻辑单元自己的计数器
                logicMe.CounterSelfSubByFBName(cntUnitId, sTemplateName);
            }
        }

        /// <summary>
        /// Matches the exact type, so subclasses of PGCmpntOutputJumpFrom are left out.
        /// </summary>
        public List<BGGraph> SearchAllSrcJumpAddrGraph()
        {
            List<BGGraph> lstGraph = new List<BGGraph>();

            foreach (BGGraph graphTemp in m_graphList)
            {
                if (graphTemp.GetType() == typeof(PGCmpntOutputJumpFrom))
                {
                    lstGraph.Add(graphTemp);
                }
            }

            return lstGraph;
        }

        /// <summary>
        /// Matches the exact type, so subclasses of PGCmpntInputJumpTo are left out.
        /// </summary>
        public List<BGGraph> SearchAllDstJumpAddrGraph()
        {
            List<BGGraph> lstGraph = new List<BGGraph>();

            foreach (BGGraph graphTemp in m_graphList)
            {
                if (graphTemp.GetType() == typeof(PGCmpntInputJumpTo))
                {
                    lstGraph.Add(graphTemp);
                }
            }

            return lstGraph;
        }

        /// <summary>
        /// Only removes the id mapping. The node keeps its connections.
        /// </summary>
        public void RemoveNodeFromLayer(BGNode node)
        {
            m_IdToNodeDict.Remove(node.GraphID);
        }

        /// <summary>
        /// Skips jump graphs and their subclasses. A graph is added once for each suffix
        /// "second.third" that its name ends with, so a repeated third-section entry adds the same
        /// graph twice.
        /// </summary>
        public List<BGGraph> GetIOGraphListByBackSectionName(string strIOGraphName_scndSection, string[] arr_IOGraphName_thrdSection)
        {
            List<BGGraph> graphlstRetVal = new List<BGGraph>();
            foreach (BGGraph graphTemp in m_graphList)
            {
                if (graphTemp != null &&
                    !(graphTemp is PGCmpntInputJumpTo) && !(graphTemp is PGCmpntOutputJumpFrom) &&
                    !(graphTemp.GetType().IsSubclassOf(typeof(PGCmpntInputJumpTo))) &&
                    !(graphTemp.GetType().IsSubclassOf(typeof(PGCmpntOutputJumpFrom))))
                {
                    foreach (string strTemp in arr_IOGraphName_thrdSection)
                    {
                        string strIOGraphName_bothSection = strIOGraphName_scndSection + "." + strTemp;
                        if (graphTemp.GraphName.EndsWith(strIOGraphName_bothSection))
                        {
                            graphlstRetVal.Add(graphTemp);
                        }
                    }
                }
            }
            return graphlstRetVal;
        }

        /// <summary>
        /// By default jump graphs are skipped even when their name matches. A null entry gets past
        /// the jump check and is dropped by the null test.
        /// </summary>
        public override List<BGGraph> GetGraphListByName(string sName, bool bIncludeJmpAddress = false)
        {
            List<BGGraph> graphLstRetVal = new List<BGGraph>();
            foreach (BGGraph graphTemp in m_graphList)
            {
                // 去掉那些不是引脚的跳转符
                if (bIncludeJmpAddress == false &&
                    (graphTemp is PGCmpntInputJumpTo || (graphTemp is PGCmpntOutputJumpFrom)))
                    continue;

                // 名字相同
                if (graphTemp != null && graphTemp.GraphName == sName)
                {
                    graphLstRetVal.Add(graphTemp);
                }
            }
            return graphLstRetVal;
        }

        public void DiagInputDescCompatible(int cfgLangTypeInFile)
        {
            if (this.m_graphList == null) return;

            Dictionary<string, string> dictIOOldToNew = null;
            // 0 selects the Chinese mapping. Any other value selects the English one.
            if (cfgLangTypeInFile == 0)  // Chinese
            {
                dictIOOldToNew = DAHelper.s_DiagIOZhDescOldToNewDict;
            }
            else
            {
                dictIOOldToNew = DAHelper.s_DiagIOEnDescOldToNewDict;
            }

            foreach (BGGraph graphTemp in this.m_graphList)
            {
                if (graphTemp is PGCmpntInput)
                {
                    PGCmpntBase pgCmpntBase = (PGCmpntBase)(graphTemp as PGCmpntBase);
                    // Keeps only inputs whose template is one of the two diagnostic-input names.
                    if (!(pgCmpntBase.TemplateName != "诊断输入"
                        && pgCmpntBase.TemplateName != "Diagnose Input"))
                    {
                        // The old description is the text before the first '.'. A name that starts
                        // with '.' is skipped.
                        string[] arrOldName = graphTemp.GraphName.Split(new char[1] { '.' });
                        if (arrOldName[0] == string.Empty) continue;
                        string docNameOld = arrOldName[0];

                        string docNameNew = null;
                        dictIOOldToNew.TryGetValue(docNameOld, out docNameNew);
                        if (docNameNew == null || docNameNew == string.Empty) continue;

                        // Replace changes every occurrence, not only the first section. With
                        // "A"→"B", the name "A.A1" becomes "B.B1".
                        graphTemp.GraphName = graphTemp.GraphName.Replace(docNameOld, docNameNew);
                        // 保证二级页面引脚和三级页面引脚描述一致
                        graphTemp.ChangeCustomName(graphTemp.GraphName);
                    }
                }
            }
        }

        /**
        **函数功能：根据从XML文件里读出来的图元对象更新本身的成员变量
        **函数参数：graphicDoc[In]:“图纸”图元（与磁盘文件对应）
        **返回值：无
        **/
        public override void RebuildData(DORROVANGraphic graphicDoc)
        {
            // Relies on the base to restore the shared layer state.
            base.RebuildData(graphicDoc);
        }
        /*
         * 函数功能：	切换界面图元语言描述
         * 函数参数：	eLang[In]:				语言类型
         *           	    nLangChgType[In]：           切换类型。0：中文转英文。1:英文转中文
         */
        public override void ChangeLayerGraphLang(LangType eLang, int nLangChgType)
        {
            // Each graph handles its own switch. nLangChgType is passed on unchanged.
            if (this.m_graphList == null) return;

            foreach (BGGraph graphTemp in this.m_graphList)
            {
                graphTemp.ChangeLang(eLang, nLangChgType);
            }
        }
        // Serialization
        public PGLayer(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Stores no fields of its own beyond what BGLayer writes.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
