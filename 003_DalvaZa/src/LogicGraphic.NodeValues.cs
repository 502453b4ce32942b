/*
 * Handles one drawing page's serialized state (its link-line storage list and page note) and its
 * behaviour during online simulation. During simulation it writes node values returned for
 * addresses into the nodes on the input, output and function-block layers, and pushes output-jump
 * values to their matching input-jump targets. Jump pairs are looked up in the static
 * per-logic-unit dictionary s_lgcUnitJmpSrcToDstListDictArray[m_nLogicUnitID]. Targets on this
 * page are updated directly. Targets on other pages are reached through
 * SetProperties/GetProperties events on the DalvaZa view, which carry '#'-joined strings. It also
 * refreshes simulation display patterns and switches page and layer text between languages.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using System;
using System.Linq;
using DORROVAN;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace DalvaZa
{
    /// <summary>
    /// 图纸： 一个图纸就是一个CLogicUnit，即一个逻辑块
    /// （表现的形式就是一个大Panel，继承自父类CGraphicUnit）
    /// </summary>
    public partial class LogicGraphic : DORROVANGraphic
    {
        /// <summary>
        /// Deserialization constructor; the keys it reads must stay identical to those written in
        /// GetObjectData. Whether the page note is read depends on the static
        /// BGCommonDef.s_projectConfigVersion, so that value must be set before deserialization
        /// starts.
        /// </summary>
        public LogicGraphic(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            m_linkLineStorageInfoList = (List<LinkLineStorageInfo>) info.GetValue("linkLineStorageInfoList", typeof(List<LinkLineStorageInfo>));

            // 上版本反序列化的没有note
            if (BGCommonDef.s_projectConfigVersion >= 29)
            {
                // SerializationInfo.GetValue throws a SerializationException when the key is
                // absent, which is why streams below version 29 must not reach this call and get
                // an empty note instead.
                _note = (string)info.GetValue("pageNote", typeof(string));
            }
            else
            {
                _note = "";
            }
        }

        /// <summary>
        /// Writes the base class data first, then the two entries of this partial class; renaming
        /// either key breaks loading of pages saved earlier.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // 获得逻辑块文件实例的序列化信息
            base.GetObjectData(info, context);
            // 向其添加从逻辑块文件读取的序列化信息
            info.AddValue("linkLineStorageInfoList", m_linkLineStorageInfoList, typeof(List<LinkLineStorageInfo>));

            // 页面批注
            info.AddValue("pageNote", _note);
        }

        /// <summary>
        /// [在线模拟模式运行] 更新在线模拟模式下的图形的显示样式
        /// </summary>
        ///
        /// <param name="bUpdateNow">标志是否需要立即刷新</param>
        public void UpdateViewPatternInSimMode(bool bUpdateNow)
        {
            // Layers named as the ordinary or background layer are left alone; every graph on each
            // other layer switches to its simulation pattern.
            foreach (BGLayer graphLayr in m_LayerList)
            {
                if ((graphLayr.LayerName == "普通图元层") || (graphLayr.LayerName == "背景图元层"))
                {
                }
                else    // 是特殊图元层，根据图元的不同类型，区分对待
                {
                    foreach (BGGraph pgCmpnt in graphLayr.GraphList)
                    {
                        pgCmpnt.SetPatternInSim();
                    }
                }
            }

            // 单独处理基本层
            foreach (BGGraph basicGraph in m_basicGrphLayer.GraphList)
            {
                // On the basic layer only link lines take a simulation pattern; other basic graphs
                // keep their edit appearance.
                if (basicGraph is BGLinkLine)
                {
                    basicGraph.SetPatternInSim();
                }
            }

            // 如果是立即刷新查看效果
            if (bUpdateNow)
            {
                // The view must be a DalvaZa. Invalidate(false) marks it for repaint without its
                // child controls, and Update then paints it synchronously, so the new patterns
                // show before this method returns.
                DalvaZa lgcGP = m_GraphicView as DalvaZa;
                lgcGP.Invalidate(false);
                lgcGP.Update();
            }
        }

        /// <summary>
        /// 在编辑状态下记录所有I/O组件的颜色
        /// </summary>
        public void RecordIOGraphClrInEdit()
        {
            // Stores the current line colour (GetLineColor(false)) in ClrInEdit for every graph on
            // the input and output layers; graphs on other layers are not recorded.
            foreach (BGGraph pgCmpnt in m_InputLayer.GraphList)
            {
                pgCmpnt.ClrInEdit = pgCmpnt.GetLineColor(false);
            }

            foreach (BGGraph pgCmpnt in m_OutputLayer.GraphList)
            {
                pgCmpnt.ClrInEdit = pgCmpnt.GetLineColor(false);
            }
        }

        /// <summary>
        /// 为所有输出跳转图元分配节点连接的输入引脚的地址
        /// </summary>
        public void AssginNodeAddressForAllJmpAddr()
        {
            // For each output jump source, the address is taken from the node reached by the first
            // link of its first node. Example: that linked node sits at address 120, so the jump's
            // own first node gets 120, and its destinations receive (120, -1).
            foreach (BGGraph pgCmpnt in m_OutputLayer.GraphList)
            {
                if (pgCmpnt is PGCmpntOutputJumpFrom)
                {
                    PGCmpntOutputJumpFrom jmpFrom = pgCmpnt as PGCmpntOutputJumpFrom;
                    // Jumps with no nodes or no links are skipped, so their address stays whatever
                    // it was.
                    if (jmpFrom.NodeList != null && jmpFrom.NodeList.Count > 0)
                    {
                        BGNode node2 = jmpFrom.NodeList.First();
                        if (node2.NodeLinksInfo != null && node2.NodeLinksInfo.Count > 0)
                        {
                            int nAddr = node2.NodeLinksInfo.First().m_NodeConnected.AddrInDataStack;
                            // node2 is this same first node, so this writes the linked node's
                            // address onto the jump itself.
                            jmpFrom.NodeList.First().AddrInDataStack = nAddr;
                            // 为在同一逻辑块内的所有输入跳转目标图元分配正确的节点地址
                            MatchNodeValueInfoOfDstJmpBySrc(jmpFrom, nAddr, -1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 从输出跳转图元列表列表中记录的信息，找到其对应的输入跳转图元，然后为其分配节点信息
        /// </summary>
        public void MatchNodeValueInfoOfDstJmpBySrc(PGCmpntOutputJumpFrom jmpFrom, int nNodeAddr, int nNodeVal, bool bReturnedFromSimDll = false)
        {
            // The dictionary for this logic unit maps a source jump (graph ID, page ID) to its
            // list of destination jumps, which may sit on any page of the unit.
            var lgcUnitJmpSrcToDstListDict = s_lgcUnitJmpSrcToDstListDictArray[m_nLogicUnitID];
            JumpGraphBaseInfo srcJmp = new JumpGraphBaseInfo(jmpFrom.GraphID, jmpFrom.GraphicBelonged.GraphicID);
            List<JumpGraphBaseInfo> lstDstJmp = null;
            // A missing entry is logged and ends the call; an existing but empty list returns
            // silently below.
            if (!lgcUnitJmpSrcToDstListDict.TryGetValue(srcJmp, out lstDstJmp))
            {
                ErrorLog.Log("LogicGraphic.MatchNodeInfoOfDstJmpBySrc: 没有找到它的目的跳转符。");
                return;
            }

            if (lstDstJmp.Count <= 0)
            {
                return;
            }

            foreach (JumpGraphBaseInfo jmpBaseInfo in lstDstJmp)
            {
                // 如果目的跳转符与源跳转符在同一个图页
                if (jmpBaseInfo._lGraphicId == m_nID)
                {
                    // A same-page destination is resolved by ID and updated directly; an ID no
                    // longer on the page is skipped.
                    BGGraph graph = GetGraphQuick(jmpBaseInfo._jmpGraphId);
                    if (graph != null)
                    {
                        // The as-cast gives null when the found graph is not an input jump target.
                        PGCmpntInputJumpTo jmpTo = graph as PGCmpntInputJumpTo;

                        if (bReturnedFromSimDll && jmpTo.HaveLoopFlag)
                        {
                            // 有循环的跳转，其状态有不同的更新点，此处不作更新
                        }
                        else
                        {
                            // 将某跳转标记设置为真
                            jmpTo.AssignNodeValueInfo(nNodeAddr, nNodeVal);
                        }
                    }
                }
                else // 目的跳转符与源跳转符不在同一个页
                {
                    // Cross-page destinations are addressed as "unit#page#graph" plus a trailing
                    // flag for simulation-returned data. Example: unit 2, page 5, graph 17 from
                    // the simulation gives "2#5#17#1", with value string "-1#1".
                    string strMsg = m_nLogicUnitID.ToString() + "#" +
                                    jmpBaseInfo._lGraphicId.ToString() + "#" + jmpBaseInfo._jmpGraphId.ToString();

                    // 如果在线调试返回的，则其为A#B#C#1
                    if (bReturnedFromSimDll)
                    {
                        strMsg += "#1";
                    }
                    else
                    {
                        strMsg += "#0";
                    }

                    string strValue = nNodeAddr.ToString() + "#" + nNodeVal.ToString();
                    // The event's receiver must parse both the message layout and the
                    // "address#value" layout built here.
                    SetPropertiesEventArgs ev = new SetPropertiesEventArgs("AssignNodeValueInfoForOneJmpDst", strMsg, strValue);
                    (m_GraphicView as DalvaZa).EventHandlers(EventType.SetProperties, ev);
                }
            }
        }

        /// <summary>
        /// Updates a single jump graph on this page by ID. Unknown IDs and graphs that are neither
        /// jump type are ignored. Input jump targets with a loop flag are skipped for
        /// simulation-returned data, while output jump sources are always assigned.
        /// </summary>
        public void AssginNodeValueInfoForOneJmpAddr(long lGraphItemId, int nNodeAddrVal, int nNodeVal, bool bReturnedFromSimDll = false)
        {
            BGGraph graph = GetGraphQuick(lGraphItemId);
            if (graph == null)
            {
                return;
            }

            if (graph is PGCmpntInputJumpTo)
            {
                PGCmpntInputJumpTo jmpTo = graph as PGCmpntInputJumpTo;

                if (bReturnedFromSimDll && jmpTo.HaveLoopFlag)
                {
                    // 有循环的跳转，其状态有不同的更新点，此处不作更新
                    return;
                }
                // 将某跳转标记设置为真
                jmpTo.AssignNodeValueInfo(nNodeAddrVal, nNodeVal);
            }
            else if (graph is PGCmpntOutputJumpFrom)
            {
                // 将某跳转标记设置为真
                (graph as PGCmpntOutputJumpFrom).AssignNodeValueInfo(nNodeAddrVal, nNodeVal);
            }
        }

        /// <summary>
        /// 设置输入引脚的值
        /// </summary>
        ///
        /// <param name="inputAddrToValDict">存储输入对象所关联的内存地址及对应值的字典（线程安全）</param>
        ///
        /// <returns> ture - 成功 | false - 失败 </returns>
        public bool SetNodeValueInfoReturnedInOnline(ConcurrentDictionary<int, int> inputAddrToValDict, bool bInputChanged)
        {
            // 输入引脚
            if (bInputChanged)
            {
                // Runs only when bInputChanged is true; otherwise no input node is touched.
                foreach (BGGraph pgCmpnt in m_InputLayer.GraphList)
                {
                    PGCmpntInput inputObj = pgCmpnt as PGCmpntInput;
                    foreach (BGNode node in inputObj.NodeList)
                    {
                        // 条件1: 输入地址未被强制 ->获取更新的地址值  | 反之 -> 不改变地址值
                        if (DalvaZa.m_inputNodesParaListForce == null || DalvaZa.m_inputNodesParaListForce.Count <= 0 ||
                            !DalvaZa.m_inputNodesParaListForce.ContainsKey((ushort)node.AddrInDataStack))
                        {
                            // 获取地址的值
                            int nNodeVal = 0;
                            // Addresses absent from the dictionary leave the node's previous value
                            // in place. Forced addresses are looked up in the force dictionary
                            // cast to ushort, so only the low 16 bits of the address are compared.
                            if (inputAddrToValDict.TryGetValue(node.AddrInDataStack, out nNodeVal))
                            {
                                // 设置当前节点的值
                                node.NodeValue = nNodeVal;
                            }
                        }
                    }
                }
            }

            // The result is true on every path, including when nothing changed.
            return true;
        }

        /// <summary>
        /// 设置输出引脚的值
        /// </summary>
        ///
        /// <param name="outputAddrToValDict">存储输出对象所关联的内存地址及对应值的字典（线程安全）</param>
        ///
        /// <returns> ture - 成功 | false - 失败 </returns>
        public bool SetNodeValueInfoReturnedInOnline(ConcurrentDictionary<int, int> outputAddrToValDict, bool bInputChanged, bool bOutputChanged)
        {
            // 输出引脚
            if (bOutputChanged)
            {
                // This overload is selected by the third bool argument and only acts when
                // bOutputChanged is true.
                foreach (BGGraph pgCmpnt in m_OutputLayer.GraphList)
                {
                    PGCmpntOutput outputObj = pgCmpnt as PGCmpntOutput;
                    foreach (BGNode node in outputObj.NodeList)
                    {
                        // 获取地址的值
                        int nNodeVal = 0;
                        // When the address is missing, the node keeps its value, but nNodeVal
                        // remains 0.
                        if (outputAddrToValDict.TryGetValue(node.AddrInDataStack, out nNodeVal))
                        {
                            // 设置当前节点的值
                            node.NodeValue = nNodeVal;
                        }

                        // [输出跳转]如果为输出跳转，则需要根据node地址找到对应的输出图元
                        if (outputObj is PGCmpntOutputJumpFrom)
                        {
                            // Runs for every node of an output jump, even when no value was found,
                            // so destinations then receive 0. Address -1 is passed because only
                            // the value is being forwarded here.
                            MatchNodeValueInfoOfDstJmpBySrc(outputObj as PGCmpntOutputJumpFrom, -1, nNodeVal);
                        }
                    }
                }

                // 功能块
                foreach (BGGraph pgCmpnt in m_FunctionBlockLayer.GraphList)
                {
                    PGCmpntFuncBlock fbObj = pgCmpnt as PGCmpntFuncBlock;
                    foreach (BGNode node in fbObj.NodeList)
                    {
                        // Only non-input function-block nodes take values from the output
                        // dictionary.
                        if (node.NodeType != NodeType.INPUT)
                        {
                            int nNodeVal = 0;
                            if (outputAddrToValDict.TryGetValue(node.AddrInDataStack, out nNodeVal))
                            {
                                // 设置当前节点的值
                                node.NodeValue = nNodeVal;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 设置功能块动态字符串数据
        /// </summary>
        ///
        /// <param name="execOrder">执行次序（唯一标志功能块）</param>
        /// <param name="dynamicData">动态数据</param>
        ///
        /// <returns> true - 设置成功 | false - 设置失败 </returns>
        public bool SetFbDynamicString(int execOrder, long dynamicData)
        {
            bool bSetOk = false;

            // Execution order identifies the block. The loop stops at the first match, and the
            // result stays false when no block has that order or when SetDynamicString reports
            // failure.
            foreach (BGGraph pgCmpnt in m_FunctionBlockLayer.GraphList)
            {
                PGCmpntFuncBlock fbObj = pgCmpnt as PGCmpntFuncBlock;
                if (fbObj.ExcutionOrder == execOrder)
                {
                    bSetOk = fbObj.SetDynamicString(dynamicData);
                    break;
                }
            }

            return bSetOk;
        }

        /// <summary>
        /// 返回源输出跳转地址及值数据节点信息
        /// </summary>
        ///
        /// <param name="nAddrInStack">源输出跳转图元地址</param>
        /// <param name="lNodeValue">源输出跳转图元数据节点值</param>
        public void GetSrcJmpValuesInfo(long lGraphicId, long lGraphItemId, ref int nAddrInStack, ref long lNodeValue)
        {
            // Same-page sources are read directly. For other pages, a GetProperties event carries
            // "unit#page#item" and expects "address#value" back.
            if (lGraphicId == GraphicID)
            {
                GetSrcJmpValuesInfoInThisDoc(lGraphItemId, ref nAddrInStack, ref lNodeValue);
            }
            else
            {
                string strMsg = m_nLogicUnitID.ToString() + "#" + lGraphicId.ToString() + "#" + lGraphItemId.ToString();
                GetPropertiesEventArgs ev = new GetPropertiesEventArgs("GetSrcJmpValuesInfo", strMsg, "");
                (m_GraphicView as DalvaZa).EventHandlers(EventType.GetProperties, ev);
                // Splitting into at most two parts means a reply like "120#1" yields address 120
                // and value 1. A reply like "120#1#x" leaves "1#x", on which long.Parse throws a
                // FormatException.
                string[] strs = ev.m_strValue.Split(new char[] { '#' }, 2);
                if (strs.Length != 2)
                {
                    // A reply without '#' leaves both ref arguments as the caller passed them.
                    return;
                }

                nAddrInStack = Convert.ToInt32(strs[0]);
                lNodeValue = long.Parse(strs[1]);
            }
        }

        /// <summary>
        /// 返回此任务下的源输出跳转地址及值数据节点信息
        /// </summary>
        ///
        /// <param name="lGraphItemId">源输出跳转图元ID</param>
        /// <param name="nAddrInStack">源输出跳转地址</param>
        /// <param name="lNodeValue">源输出跳转值</param>
        public void GetSrcJmpValuesInfoInThisDoc(long lGraphItemId, ref int nAddrInStack, ref long lNodeValue)
        {
            // If the ID is not found or is not an output jump source, the ref arguments stay
            // unchanged.
            BGGraph graph = GetGraphQuick(lGraphItemId);
            if (graph != null && graph is PGCmpntOutputJumpFrom)
            {
                PGCmpntOutputJumpFrom jmpObj = graph as PGCmpntOutputJumpFrom;
                nAddrInStack = jmpObj.GetNodeAddr();
                lNodeValue = jmpObj.GetNodeValueForIO();
            }
        }

        /// <summary>
        /// 根据元件得到其联动目标的功能块名称
        /// </summary>
        ///
        /// <param name="graph">目标输入跳转图元</param>
        ///
        /// <returns> 目标功能块名称 </returns>
        public string GetSrcJmpLinkedFbTemplateName(PGCmpntBase graph)
        {
            if (graph is PGCmpntInputJumpTo)
            {
                // Only input jump targets can answer; every other graph type gives "UNKNOWN".
                return (graph as PGCmpntInputJumpTo).GetSrcJmpLinkedFbTmpltName();
            }

            return "UNKNOWN";
        }

        /// <summary>
        /// 根据输出跳转图元得到其联动源的功能块名称
        /// </summary>
        ///
        /// <param name="graph">输出跳转图元</param>
        ///
        /// <returns> 联动源功能块名称 </returns>
        public string GetDstJmpLinkedFbTemplateName(PGCmpntBase graph)
        {
            if (graph is PGCmpntOutputJumpFrom)
            {
                // The key is built with m_nID as the page ID, so it must match the page ID stored
                // when the jump pairs were registered.
                JumpGraphBaseInfo srcJmp = new JumpGraphBaseInfo(graph.GraphID, m_nID);
                List<JumpGraphBaseInfo> lstDstJmp = null;
                if (!s_lgcUnitJmpSrcToDstListDictArray[m_nLogicUnitID].TryGetValue(srcJmp, out lstDstJmp))
                {
                    return "UNKNOWN";
                }

                // A registered source with no destinations yields an empty name rather than
                // "UNKNOWN".
                if (lstDstJmp.Count == 0)
                {
                    return "";
                }

                string strFbTmpltName = "UNKNOWN";
                foreach (JumpGraphBaseInfo jmpBaseInfo in lstDstJmp)
                {
                    if (jmpBaseInfo._lGraphicId == m_nID)
                    {
                        strFbTmpltName = GetDstJmpLinkdFbTmpltName(jmpBaseInfo._jmpGraphId);
                    }
                    else
                    {
                        string strMsg = m_nLogicUnitID.ToString() + "#" +
                                        jmpBaseInfo._lGraphicId.ToString() + "#" + jmpBaseInfo._jmpGraphId.ToString();
                        GetPropertiesEventArgs ev = new GetPropertiesEventArgs("GetDstJmpLinkedFbTemplateName", strMsg, "");
                        (m_GraphicView as DalvaZa).EventHandlers(EventType.GetProperties, ev);
                        // The name returned from another page is whatever the event handler placed
                        // in m_strValue.
                        strFbTmpltName = ev.m_strValue;
                    }

                    // The loop ends at the first destination whose answer is not "UNKNOWN" (an
                    // empty answer included). Example: answers "UNKNOWN", then "ADD", then "SUB"
                    // return "ADD".
                    if (strFbTmpltName == "" || strFbTmpltName != "UNKNOWN")
                    {
                        break;
                    }
                }

                return strFbTmpltName;
            }

            return "UNKNOWN";
        }

        // 得到以目的跳转符为起点的且在循环中的所有路径
        private bool GetPathsStartedFromDstJmpMarkedLoop(PGCmpntInputJumpTo jmpDstWithLoopFlag)
        {
            return false;
        }

        /// <summary>
        /// 找到循环路径
        /// </summary>
        ///
        /// <param name="graph">目的跳转图元</param>
        /// <param name="stack_fb">存储路径的栈</param>
        /// <param name="loopFbPaths">返回循环路径名称s </param>
        /// <param name="loopFlagList">目的跳转符循环标志个数</param>
        /// <returns> 是否成功找到循环路径 </returns>
        public bool GetLoopPaths(BGGraph graph, Stack<int> stack_fb, ref List<string> loopFbPaths, List<string> loopFlagList, long lDestionGraphId, long lVipFbId, string preDstJmpIdStr)
        {
            return true;
        }

        /// <summary>
        /// 根据语系切换当前图纸上所有语言
        /// </summary>
        ///
        /// <param name="eLang">中英文类别</param>
        /// <param name="nLangChgType">语言切换类型</param>
        public void ChangeAllGraphItemLang(LangType eLang, int nLangChgType)
        {
            if (eLang == LangType.CHINESE)
            {
                if (BGCommonDef.IsPageNameDefault_zh(m_strName))
                {
                    m_strName = m_strName.Replace("页面", "Page");
                }
            }
            else
            {
                if (BGCommonDef.IsPageNameDefault_en(m_strName))
                {
                    m_strName = m_strName.Replace("Page", "页面");
                }
            }

            // The page name is changed before this check, so a page without layers still gets its
            // name switched.
            if (m_LayerList == null)
            {
                return;
            }

            foreach (BGLayer graphLayr in m_LayerList)
            {
                // The ordinary layer is skipped; each other layer converts its own graphs, using
                // nLangChgType to select the kind of change.
                if (graphLayr.LayerName == "普通图元层")
                {
                    continue;
                }

                graphLayr.ChangeLayerGraphLang(eLang, nLangChgType);
            }
        }
    }
}
