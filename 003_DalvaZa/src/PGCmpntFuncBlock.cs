/*
 * Represents a function block on the logic canvas: a rectangle with input nodes on its left,
 * output nodes on its right, a label for each node, and order-id, dynamic-value and run-number
 * texts that the block draws itself. CreateDefaultNodeList builds the nodes and labels from the
 * block's FunctionBlockTemplate. It registers the nodes with the owning PGLayer and the labels
 * with the basic graphic layer. CreateOptionalNode and ManageNodeNotSelected later add,
 * reactivate, hide or remove configurable nodes, and ChangeNodesPosition or
 * ChangeSameNodesPosition lay them out again. m_TextList is kept index-aligned with m_nodeList,
 * and the node counters move with each add or remove. Address assignment, validity checks,
 * language switching and binary serialization cover the block's part in export and download.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq;
using System.Windows.Forms;
using DalvaZa.Properties;
using DORROVAN;

/*
 * FunctionBlockCmpnt - functionblock component.  
 */

namespace DalvaZa
{
    /// <summary>
    /// Serialized through the SerializationInfo constructor and the GetObjectData override below,
    /// which must use the same keys under the same file-purpose conditions.
    /// </summary>
    [Serializable]
	public class PGCmpntFuncBlock : PGCmpntBase
	{
        #region datamember

        /// <summary>
        /// Total node count. CreateDefaultNodeList sets it to left plus right, and
        /// CreateOptionalNode and ManageNodeNotSelected raise or lower it together with the
        /// matching side counter.
        /// </summary>
        protected int m_nNodeCount;
        /// <summary>
        /// Stored per-side counters. They can differ from GetLNodeCountInList and
        /// GetRNodeCountInList, which count the current node list live. The interval calculations
        /// read these counters when creating default nodes.
        /// </summary>
        protected int m_nLNodeCount, m_nRNodeCount;

        protected int m_nIdInSameFB = -1;            //Id累加关系：[本FB的类型--所有FB的类型--用户构建逻辑的所有元件的类型]
        protected int m_nIdInAllFB = -1;    //本FB在所有FB中的IDCounter，当项目里切换是修复Counter用，同时也是FbAttributes中的FbCode，项目下装还是靠叠印

        //用于绘制node名称，连线组件时比较方便，比如input元件连线到图形编辑界面图元上时，需要对图元节点进行操作
        protected List<BGText> m_TextList = new List<BGText>();//m_TextList内的BGtext的顺序即m_NodeList
        /// <summary>
        /// Slot 0 holds the id among all blocks and is drawn bottom-left. Slot 1 holds the id among
        /// blocks of the same type and is drawn bottom-right. UpdateOrderIdText expects both slots
        /// to be filled.
        /// </summary>
        public BGText[] m_orderIdTextArr = new BGText[2]; //显示功能块编号，没有内部文本，也不会用于导出，纯视图用

        /// <summary>
        /// Duplicate clones it through its runtime type and Destory releases it.
        /// CanCmpntTurnToCorrect and GetObjectData read it and expect it to be set.
        /// </summary>
        public FbAttributes m_attributes;  //user defined datamember

        protected int m_nFbKeyCode = -1; //快速区分是属于哪一类功能块的
        #endregion

        #region cstor
        public PGCmpntFuncBlock()
            : base()
        {
        }

       public PGCmpntFuncBlock(RectangleF rect)
            : base(rect)
        {
        }
        #endregion

        #region destructor

        public override void Destory()
        {
            // Destory tears the block down in place. Labels in m_TextList are only dropped from
            // this list, not removed from the basic layer they were added to. An already empty
            // list is left as a non-null empty list.
            if (m_TextList != null && m_TextList.Count > 0)
            {
                m_TextList.Clear();
                m_TextList = null;
            }

            if (m_orderIdTextArr != null && m_orderIdTextArr.Length != 0)
            {
                Array.Clear(m_orderIdTextArr, 0, m_orderIdTextArr.Length);
                m_orderIdTextArr = null;
            }

            if (m_attributes != null)
            {
                m_attributes.Destory();
                m_attributes = null;
            }

            if (_dynamicString != null)
            {
                _dynamicString.Destory();
                _dynamicString = null;
            }

            if (_dynamicFbRunNum != null)
            {
                _dynamicFbRunNum.Destory();
                _dynamicFbRunNum = null;
            }

            // Ids and the key code go back to -1, the value they hold before being assigned, and
            // the counters go back to 0.
            m_nIdInSameFB = -1;
            m_nIdInAllFB = -1;
            m_nNodeCount = 0;
            m_nLNodeCount = 0;
            m_nRNodeCount = 0;

            m_nFbKeyCode = -1;

            // The base teardown runs last, after this class's own members are released.
            base.Destory();
        }
        #endregion

        #region properties

            /// <summary>
            /// Returns the live list itself, so a caller that changes it also changes the block's
            /// node-to-label alignment.
            /// </summary>
            public List<BGText> TextList
            {
                get { return m_TextList; }
            }

            /// <summary>
            /// Setting these ids does not refresh the drawn numbers; call UpdateOrderIdText
            /// afterwards.
            /// </summary>
            public int OrderIdInSameFB
            {
                get { return m_nIdInSameFB; }
                set { m_nIdInSameFB = value; }
            }

            public int OrderIdInAllFB
            {
                get { return m_nIdInAllFB; }
                set { m_nIdInAllFB = value; }
            }

            public FbAttributes AttributesObj
            {
                get { return m_attributes; }
            }

            public int FbKeyCode
            {
                get { return m_nFbKeyCode; }
                set { m_nFbKeyCode = value; }
            }

            /// <summary>
            /// These setters overwrite the stored counters directly and bypass the bookkeeping done
            /// by CreateOptionalNode and ManageNodeNotSelected.
            /// </summary>
            public int RNodeCount
            {
                get { return m_nRNodeCount; }
                set { m_nRNodeCount = value; }
            }

             public int LNodeCount
            {
                get { return m_nLNodeCount; }
                set { m_nLNodeCount = value; }
            }
        #endregion

        #region public function

        /// <summary>
        /// Counts the INPUT nodes currently in m_nodeList, unlike LNodeCount, which returns the
        /// stored counter.
        /// </summary>
        public int GetLNodeCountInList()
        {
            int nCnt = 0;

            foreach (BGNode node in m_nodeList)
            {
                if (node.NodeType == NodeType.INPUT)
                    nCnt++;
            }

            return nCnt;
        }

        /// <summary>
        /// 获取func在Duplicate过程中，添加的第一个LNode名称
        /// </summary>
        /// <returns></returns>
        public string GetFstLNodeNameInList()
        {
            // Returns the GraphName of the first INPUT node in list order, or an empty string when
            // there is none.
            foreach (BGNode node in m_nodeList)
            {
                if (node.NodeType == NodeType.INPUT)
                    return node.GraphName;
            }
            return "";
        }

        /// <summary>
        /// Counts the OUTPUT nodes currently in m_nodeList, independent of the stored right
        /// counter.
        /// </summary>
        public int GetRNodeCountInList()
        {
            int nCnt = 0;

            foreach (BGNode node in m_nodeList)
            {
                if (node.NodeType == NodeType.OUTPUT)
                    nCnt++;
            }

            return nCnt;
        }

        #endregion

        #region Excution Order
        /// <summary>
        /// Stays -1 until set from outside. Draw shows it as the run number in simulation or run
        /// mode, and only lower-computer serialization stores it.
        /// </summary>
        protected int m_nExcutionOrder = -1;
        public int ExcutionOrder
        {
            get { return m_nExcutionOrder; }
            set { m_nExcutionOrder = value; }
        }
        #endregion

        #region public function

        /// <summary>
        /// Copies ids, counters, attributes, node labels and the key code from graph, which must be
        /// a PGCmpntFuncBlock, after the base class has copied its own state. The label copies are
        /// fresh BGText objects held only in this block's list; they are not added to any layer
        /// here.
        /// </summary>
        public override void Duplicate(BGGraph graph)
        {
            base.Duplicate(graph);

            PGCmpntFuncBlock pgfb = graph as PGCmpntFuncBlock;
            m_nIdInSameFB = pgfb.m_nIdInSameFB;
            m_nIdInAllFB = pgfb.m_nIdInAllFB;
            m_nNodeCount = pgfb.m_nNodeCount;
            m_nLNodeCount = pgfb.m_nLNodeCount;
            m_nRNodeCount = pgfb.m_nRNodeCount;

            if (pgfb.m_attributes != null)
            {
                // Creating the clone from the runtime type keeps the concrete FbAttributes
                // subclass. That type needs a public parameterless constructor, or CreateInstance
                // throws.
                Object attrObj = Activator.CreateInstance(pgfb.m_attributes.GetType());
                m_attributes = (FbAttributes)attrObj;
                m_attributes.Duplicate(pgfb.m_attributes);
            }

            // Clearing first stops labels from piling up when this block already had labels before
            // the copy.
            m_TextList.Clear();
            foreach (BGText text in pgfb.m_TextList)
            {
                BGText newText = new BGText();
                newText.Duplicate(text);
                m_TextList.Add(newText);
            }

            m_nFbKeyCode = pgfb.m_nFbKeyCode;
        }

        public void SetNodesInfo()
        {
        }

        public void SetAttributes()
        {
        }

        /// <summary>
        /// Builds the default input and output nodes from the block's FunctionBlockTemplate, gives
        /// each a label on the basic graphic layer, and then creates the two order-id texts. It
        /// requires TemplateCompound to be a FunctionBlockTemplate, GraphOwner a PGLayer and
        /// m_graphicBelonged a LogicGraphic. m_rectBound must already be set, because every
        /// position derives from it. Labels are appended in node order, so m_TextList[i] belongs to
        /// m_nodeList[i] when both lists started empty.
        /// </summary>
        public void CreateDefaultNodeList()
        {
            FunctionBlockTemplate ct = TemplateCompound as FunctionBlockTemplate;
            TemplateDefaultNode[] LNodes = ct.LeftNodeDescriotions;
            TemplateDefaultNode[] RNodes = ct.RightNodeDescriotions;

            // The side counters come straight from the template's node descriptions; the spacing
            // calculation below reads them.
            m_nLNodeCount = LNodes.Length;
            m_nRNodeCount = RNodes.Length;
            m_nNodeCount = m_nLNodeCount + m_nRNodeCount;

            PGLayer layer = (PGLayer)GraphOwner;
            BGLayer bgLyr = (m_graphicBelonged as LogicGraphic).BasicGrphLayer;
            // Every node is a 10 by 10 square. This rect is reused and moved for each node in
            // turn.
            RectangleF rect = new RectangleF(0, 0, 10, 10);
            float fFstPosNode = 5;

            //生成LNode  
            float fInterval = CalculateIntervalBetweenLNodes(fFstPosNode, true);
            // Example: a bound height of 100 with 3 inputs gives an interval of
            // floor((100-5-30)/3) = 21. The nodes then sit 5, 36 and 67 below the top, each step
            // being the interval plus the node height of 10.
            float yy = m_rectBound.Y + fFstPosNode;

            if (m_nLNodeCount == LNodes.Length)//create default inputnodes
            {
                for (int i = 0; i < m_nLNodeCount; ++i)
                {
                    // Inputs hang just outside the left edge, with their right side touching the
                    // block.
                    rect.X = m_rectBound.X - 10;
                    rect.Y = yy + i * (fInterval + 10);
                    BGNode node = new BGNode(rect);
                    node.NodeType = NodeType.INPUT;
                    // Node ids come from the layer-wide counter. It is pre-incremented, so each
                    // new node takes the next value, and the node is registered in IDToNodeDict
                    // for lookup by id.
                    node.GraphID = ++layer.NodeIdCounter;
                    node.GraphOwner = this;
                    node.NodeOrderNum = LNodes[i]._nOrderNum;
                    node.GraphName = LNodes[i]._sDescription;
                    node.NodeDataType = (NodeDataType)LNodes[i]._nDataType;
                    node.NodeBsnssType = (NodeBusinessType)LNodes[i]._nBusinessType;

                    // Template nodes are fixed; only nodes added through CreateOptionalNode are
                    // marked configurable.
                    node.BeConfigurable = false;

                    m_nodeList.Add(node);

                    layer.IDToNodeDict.Add(node.GraphID, node);

                    BGText text = new BGText(new RectangleF(0, 0, 0, 0));
                    text.TextContent = node.GraphName;
                    // FitContent sizes the text first, so its width and height can right-align it
                    // against the node's left edge and center it vertically on the node's top
                    // edge.
                    text.FitContent();
                    text.m_rectBound.X = rect.X - text.m_rectBound.Width;
                    text.m_rectBound.Y = rect.Y - text.m_rectBound.Height / 2;

                    text.m_graphicBelonged = m_graphicBelonged;//BGNode不会形成IO，但BGText会算入IO数量，对于IO组态不影响
                    // The label lives on the basic layer with its own dynamic id.
                    // RelatedTextGraphId on the node and m_lRelaMainGraphId on the label tie the
                    // two together, and RebuildData later finds the label through that id.
                    text.GraphID = m_graphicBelonged.GetDynGraphId();
                    text.GraphOwner = bgLyr;
                    text.m_lRelaMainGraphId = base.GraphID;
                    bgLyr.GraphList.Add(text);

                    node.RelatedTextGraphId = text.GraphID;
                    m_TextList.Add(text);
                }
            }

            //生成RNode
            rect.Width = 10;
            // The output pass repeats the input layout against the right edge, with spacing based
            // on the right-side counter.
            rect.Height = 10;
            fInterval = CalculateIntervalBetweenRNodes(fFstPosNode, true);
            PointF lefttop = new PointF(m_rectBound.Right, m_rectBound.Top);
            yy = lefttop.Y + fFstPosNode;

            if (m_nRNodeCount == RNodes.Length)//create default outputnodes
            {
                for (int i = 0; i < m_nRNodeCount; ++i)
                {
                    // Outputs sit flush against the right edge of the block.
                    rect.X = lefttop.X;
                    rect.Y = yy + i * (fInterval + 10);
                    BGNode node = new BGNode(rect);
                    node.NodeType = NodeType.OUTPUT;
                    node.GraphID = ++layer.NodeIdCounter;
                    node.GraphOwner = this;
                    node.NodeOrderNum = RNodes[i]._nOrderNum;
                    node.GraphName = RNodes[i]._sDescription;
                    node.NodeDataType = (NodeDataType)RNodes[i]._nDataType;
                    node.NodeBsnssType = (NodeBusinessType)RNodes[i]._nBusinessType;

                    node.BeConfigurable = false;

                    m_nodeList.Add(node);

                    layer.IDToNodeDict.Add(node.GraphID, node);

                    BGText text = new BGText(new RectangleF(0, 0, 0, 0));
                    text.TextContent = node.GraphName;

                    text.FitContent();

                    // Output labels start at the node's right edge, mirroring the input labels on
                    // the left.
                    text.m_rectBound.X = rect.Right;
                    text.m_rectBound.Y = rect.Top - text.m_rectBound.Height / 2;

                    text.m_graphicBelonged = m_graphicBelonged;//BGNode不会形成IO，但BGText会算入IO数量，对于IO组态不影响
                    text.GraphID = m_graphicBelonged.GetDynGraphId();
                    text.GraphOwner = bgLyr;
                    text.m_lRelaMainGraphId = base.GraphID;
                    bgLyr.GraphList.Add(text);

                    node.RelatedTextGraphId = text.GraphID;
                    m_TextList.Add(text);
                }
            }


            //生成OrderId
            BGText idText = new BGText(new RectangleF(0, 0, 0, 0)); //idInAllFB
            // Order-id texts have GraphID -1 and are owned by this block instead of a layer, so
            // only DrawOrderIdText draws them and only Offset moves them. The number shown is the
            // id at this moment; UpdateOrderIdText refreshes it after the ids change.
            idText.TextContent = m_nIdInAllFB.ToString();
            idText.FitContent();
            // Inset by the frame line weight plus 2, so the number sits inside the bottom-left
            // corner.
            idText.m_rectBound.X = m_rectBound.X + BGGraph.s_fLineWeight + 2;
            idText.m_rectBound.Y = m_rectBound.Bottom - BGGraph.s_fLineWeight - idText.m_rectBound.Height;
            idText.m_graphicBelonged = m_graphicBelonged;
            idText.GraphID = -1;
            idText.GraphOwner = this;
            idText.m_lRelaMainGraphId = -1;
            m_orderIdTextArr[0] = idText;

            BGText idText2 = new BGText(new RectangleF(0, 0, 0, 0)); //idInSameFB
            idText2.TextContent = m_nIdInSameFB.ToString();
            idText2.FitContent();
            // Right-aligned into the bottom-right corner, the same spot SetDynamicString uses for
            // the live value.
            idText2.m_rectBound.X = m_rectBound.Right - BGGraph.s_fLineWeight - idText2.m_rectBound.Width;
            idText2.m_rectBound.Y = m_rectBound.Bottom - BGGraph.s_fLineWeight - idText2.m_rectBound.Height;
            idText2.m_graphicBelonged = m_graphicBelonged;
            idText2.GraphID = -1;
            idText2.GraphOwner = this;
            idText2.m_lRelaMainGraphId = -1;
            m_orderIdTextArr[1] = idText2;
        }

        /// <summary>
        /// Moves the labels and order-id texts along with the block; the base call and the bound
        /// offset move the rest. Dynamic texts are not moved here, but SetDynamicString recomputes
        /// its position from m_rectBound on each call.
        /// </summary>
        public override void Offset(PointF offset)
        {
            foreach (BGText m_text in m_TextList)
            {
                m_text.Offset(offset);
            }

            foreach (BGText m_text in m_orderIdTextArr)
            {
                if(m_text!=null)
                    m_text.Offset(offset);
            }

            base.Offset(offset);
            m_rectBound.Offset(offset);
        }

        /// <summary>
        /// In simulation or online-monitor mode only the left order-id is drawn, because the live
        /// value takes the bottom-right corner where the same-type id would go. The run number is
        /// refreshed from m_nExcutionOrder on every draw in simulation or run mode and blanked
        /// otherwise, so it disappears once the mode changes.
        /// </summary>
        public override void Draw(Graphics g, RectangleF rect, bool bFlash)
        {
            base.Draw(g, rect, bFlash);

            if (BGGraph.s_bSimulationMode || BGGraph.s_bOnlineMonitorMode)
            {
                DrawOrderIdText(g, rect, true);
                if (_dynamicString != null && _dynamicString.TextContent != string.Empty)
                {
                    _dynamicString.Draw(g, rect, false);
                }
            }
            else
            {
                DrawOrderIdText(g, rect, false);
            }

            if (BGGraph.s_bSimulationMode || BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                SetDynamicFbRunNum(m_nExcutionOrder);
                DrawFbRunNum(g, rect);
            }
            else
            {
                ClearDynamicFbRunNum();
            }
        }

        /// <summary>
        /// 写这个函数，是为了方便子类重写在不同情况下的绘制，而不用重写所有基本内容
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        public virtual void DrawOrderIdText(Graphics g, RectangleF rect, bool bOnlyShowLeft = false)
        {
            // bOnlyShowLeft limits drawing to slot 0; otherwise every non-null slot is drawn.
            if (bOnlyShowLeft)
            {
                if (m_orderIdTextArr != null && m_orderIdTextArr.Length != 0 && m_orderIdTextArr[0] != null)
                    m_orderIdTextArr[0].Draw(g, rect, false);
            }
            else
            {
                foreach (BGText orderIdText in m_orderIdTextArr)
                {
                    if (orderIdText != null)
                        orderIdText.Draw(g, rect, false);
                }
            }
        }

        public virtual void DrawFbRunNum(Graphics g, RectangleF rect)
        {
            // An empty text means there is nothing to show, as after ClearDynamicFbRunNum.
            if (_dynamicFbRunNum != null && _dynamicFbRunNum.TextContent != string.Empty)
            {
                _dynamicFbRunNum.Draw(g, rect, false);
            }
        }

        /// <summary>
        /// Returns the whole-unit gap between stacked input nodes: the bound height minus the top
        /// margin and the total node heights, divided by the count and floored. Default creation
        /// uses the stored counter. Re-layout uses GetLNodeShownCount and returns 0 when nothing is
        /// shown. A block too short for its nodes also gets 0, and the nodes then stack with no
        /// gap.
        /// </summary>
        private float CalculateIntervalBetweenLNodes(float fFstPosNode, bool bCreateDefaultNode)
        {
            int nLNodeCount = 0;
            if (bCreateDefaultNode)
                nLNodeCount = m_nLNodeCount;
            else
            {
                nLNodeCount = GetLNodeShownCount();
                if (nLNodeCount <= 0)
                    return 0;
            }

            float fLNodeSizeSum = m_rectBound.Height - fFstPosNode - nLNodeCount * 10;
            if (fLNodeSizeSum <= 0.000001f)
                return 0;
            return (float)Math.Floor(fLNodeSizeSum / nLNodeCount);
        }

        /// <summary>
        /// Same computation for output nodes, using the stored right counter or GetRNodeShownCount.
        /// </summary>
        private float CalculateIntervalBetweenRNodes(float fFstPosNode, bool bCreateDefaultNode)
        {
            int nRNodeCount = 0;
            if (bCreateDefaultNode)
                nRNodeCount = m_nRNodeCount;
            else
            {
                nRNodeCount = GetRNodeShownCount();
                if (nRNodeCount <= 0)
                    return 0;
            }

            float fRNodeSizeSum = m_rectBound.Height - fFstPosNode - nRNodeCount * 10;
            if (fRNodeSizeSum <= 0.000001f)
                return 0;
            return (float)Math.Floor(fRNodeSizeSum / nRNodeCount);
        }

        /// <summary>
        /// Once the base creation succeeds, takes the next id among all blocks from a static
        /// counter chosen by logic unit. LogicUnitID 0 uses the MPU counter; any other value n uses
        /// entry n-1 of the EPU counter array. Example: unit 2 with that counter at 6 gets id 7
        /// from entry 1. The counters are static, so every block in a unit draws from the same
        /// sequence.
        /// </summary>
        public override bool CreateDefaultComponent(string sGraphName)
        {
            if (!base.CreateDefaultComponent(sGraphName))
                return false;

            LogicGraphic logicGrh = (LogicGraphic)this.GraphicBelonged;

            if (logicGrh.LogicUnitID == 0)
                m_nIdInAllFB = ++LogicGraphic.s_MPUCounters._lFBCounter;
            else
                m_nIdInAllFB = ++LogicGraphic.s_EPUCountersArray[logicGrh.LogicUnitID-1]._lFBCounter_EPU;

            return true;
        }

        /// <summary>
        /// Rewrites both order-id texts from the current ids without refitting or moving them. A
        /// two-slot array whose entries exist is required, since both entries are dereferenced.
        /// </summary>
        public void UpdateOrderIdText()
        {
            if (m_orderIdTextArr == null || m_orderIdTextArr.Length != 2)
                return;
            m_orderIdTextArr[0].TextContent = m_nIdInAllFB.ToString();
            m_orderIdTextArr[1].TextContent = m_nIdInSameFB.ToString(); 
        }

        /// <summary>
        /// 分配节点地址
        /// </summary>
        /// <param name="addrVal">地址起始值</param>
        /// <param name="addrMax">地址最大值</param>
        /// <param name="nCount_addrAssigned">分配地址的节点总数</param>
        /// <returns></returns>
        public override bool SetNodeAddress(int addrVal, int addrMax, out int nCount_addrAssigned)
        {
            // Walks the nodes in list order and gives each non-input node the next address from
            // addrVal. An output with exactly one link to a PGCmpntOutput that is not a
            // PGCmpntOutputJumpFrom reuses that component's address instead and consumes none.
            // addrMax is inclusive: with addrVal 10 and addrMax 11, three plain outputs get 10 and
            // 11, then the third logs and returns false, leaving the first two already written.
            nCount_addrAssigned = 0;
            foreach (BGNode node in m_nodeList)
            {
                if (node.NodeType != NodeType.INPUT)
                {
                    if (node.NodeLinksInfo.Count == 1 && node.NodeType == NodeType.OUTPUT)
                    {
                        // First() takes the only link; the owner of the node at its far end is the
                        // component this output feeds.
                        BGGraph linkedGraph = (BGGraph)node.NodeLinksInfo.First().m_NodeConnected.m_Owner;
                        //p->pComJmpF->p2MemSRt
                        if (linkedGraph is PGCmpntOutput && !(linkedGraph is PGCmpntOutputJumpFrom))
                        {
                            node.AddrInDataStack = ((PGCmpntOutput)linkedGraph).GetNodeAddr();
                            continue;//节点地址跟随同级连线元件而变
                        }
                    }

                    if (addrVal > addrMax)
                    {
                        ErrorLog.Log("SetNodeAddress:单节点地址分配超出范围。");
                        return false;
                    }
                    node.AddrInDataStack = addrVal;
                    // The count covers only addresses drawn from the range, not addresses borrowed
                    // from a linked output component.
                    nCount_addrAssigned++;
                    ++addrVal;
                }
                
            }
            return true;
        }
        /// <summary>
        /// 分配节点地址(单节点起始地址和四节点起始地址)
        /// </summary>
        /// <param name="addrVal_sngl">单节点起始地址</param>
        /// <param name="addrVal_4Byts">4节点起始地址</param>
        /// <param name="addrMax_sngl"></param>
        /// <param name="addrMax_4Byts"></param>
        /// <param name="nCount_addrAssigned_sngl">分配了单节点地址的节点总数</param>
        /// <param name="nCount_addrAssigned_4Byts">分配了四节点地址的节点总数</param>
        /// <returns></returns>
        public bool SetNodeAddressEx(int addrVal_sngl, int addrVal_4Byts, int addrMax_sngl, int addrMax_4Byts,
                                                   out int nCount_addrAssigned_sngl, out int nCount_addrAssigned_4Byts)
        {
            // Same walk as SetNodeAddress, but with two address pools. BOOL and FLOAT nodes take
            // one slot from the single pool; any other data type takes four slots from the
            // four-wide pool.
            nCount_addrAssigned_sngl = 0;
            nCount_addrAssigned_4Byts = 0;
            foreach (BGNode node in m_nodeList)
            {
                if (node.NodeType != NodeType.INPUT)
                {
                    if (node.NodeLinksInfo.Count == 1 && node.NodeType == NodeType.OUTPUT)
                    {
                        BGGraph linkedGraph = (BGGraph)node.NodeLinksInfo.First().m_NodeConnected.m_Owner;
                        //p->pComJmpF->p2MemSRt
                        if (linkedGraph is PGCmpntOutput && !(linkedGraph is PGCmpntOutputJumpFrom))
                        {
                            node.AddrInDataStack = ((PGCmpntOutput)linkedGraph).GetNodeAddr();
                            continue;//节点地址跟随同级连线元件而变
                        }
                    }

                    if (node.NodeDataType == NodeDataType.BOOL || node.NodeDataType == NodeDataType.FLOAT)
                    {
                        if (addrVal_sngl > addrMax_sngl)
                        {
                            ErrorLog.Log("SetNodeAddressEx:单节点地址分配超出范围。");
                            return false;
                        }
                        node.AddrInDataStack = addrVal_sngl;
                        nCount_addrAssigned_sngl++;
                        ++addrVal_sngl;
                    }
                    else
                    {
                        // This pool's limit is exclusive and it advances in steps of 4. Starting
                        // at 100 with limit 108, nodes get 100 and 104, then 108 fails. Its count
                        // also grows by 4 per node, so it reports slots used rather than nodes.
                        if (addrVal_4Byts >= addrMax_4Byts)
                        {
                            ErrorLog.Log("SetNodeAddressEx:四节点地址分配超出范围。");
                            return false;
                        }
                        node.AddrInDataStack = addrVal_4Byts;
                        nCount_addrAssigned_4Byts += 4;
                        addrVal_4Byts += 4;
                    }
                }
                
            }
            return true;
        }

        //多线程导出动态库，只能单函数而不能整个FB，因此格式转换等操作，必须写到各具体的FB中
        public override bool CanCmpntTurnToCorrect()
        {
            // Returns true only when the attributes are valid and every input node has at least
            // one link; outputs may stay unconnected. With no inputs, valid attributes are enough.
            bool bCorrectTurnable = true;

            if (!m_attributes.Validity)
            {
                bCorrectTurnable = false;
                return bCorrectTurnable;
            }

            foreach (BGNode node in m_nodeList)
            {
                if (node.NodeType == NodeType.INPUT && node.NodeLinksInfo.Count <= 0)
                {
                    bCorrectTurnable = false;
                    break;
                }
            }

            return bCorrectTurnable;
        }

        /// <summary>
        /// Lays the nodes out again after the block's height or node set changes. It sorts the
        /// nodes, realigns m_TextList to the new order by matching label text to node names, moves
        /// the chosen sides, and rebuilds link paths from the moved nodes, passing fRectUpt through
        /// by reference. It exits with nothing changed when node and label counts differ, since
        /// index alignment would then be impossible. With both flags false, only sorting and
        /// realignment happen.
        /// </summary>
        public void ChangeNodesPosition(bool bChangeLNodePos, bool bChangeRNodePos, ref RectangleF fRectUpt)
        {
            if (m_nodeList.Count != m_TextList.Count)
                return;

            // Sorts by the numeric NodeType value, then by NodeOrderNum, so nodes of one side stay
            // together in template order.
            m_nodeList = m_nodeList.OrderBy(node => (int)node.NodeType).ThenBy(node => node.NodeOrderNum).ToList();

            List<BGText> tList = new List<BGText>(); 
            
            foreach (BGText m_text in m_TextList)
            {
                tList.Add(m_text);
            }

            // A list of nulls of the right length lets each label be written straight into its
            // node's index.
            m_TextList = new List<BGText>(new BGText[tList.Count]);

            foreach (BGText m_text in tList)
            {
                int nTargetIndex = -1;//不同的FB结构就这里多加几种处理情况即可

                // Matching is by label text equal to GraphName, and the first hit wins, so two
                // nodes with the same name would send both labels to one index. On a label with no
                // match the method logs and returns, and any slot not yet filled stays null.
                for (int i = 0; i < m_nodeList.Count; i++)
                {
                    if (m_nodeList[i].GraphName == m_text.TextContent)
                    {
                        nTargetIndex = i;
                        break;
                    }
                }

                if (nTargetIndex >= 0)
                {
                    m_TextList[nTargetIndex] = m_text;
                }
                else
                {
                    ErrorLog.Log("pgcmptfb: node与nodetext无匹配");
                    return;
                }
            }

            LogicGraphic logicGrh = (LogicGraphic)this.GraphicBelonged;
            float fFstPosNode = 5;

            //改变左侧组态项位置
            float fInterval = CalculateIntervalBetweenLNodes(fFstPosNode, false);
            // Uses the creation spacing formula, but counts only shown nodes.
            float yy = m_rectBound.Y + fFstPosNode;
            if (bChangeLNodePos)
            {
                int nCntIdx = 0;
                for (int i = 0; i < m_nodeList.Count; ++i)
                {
                    if (m_nodeList[i].NodeType == NodeType.INPUT)
                    {
                        ++nCntIdx; //不调整第一个组态项的位置
                        // Example: with an interval of 21, the third input lands at yy + 2*31,
                        // which is 67 below the top. The first input moves only for the
                        // helmSteeringMonitor template or when PGCommonDef.IsDZSRadarSeriesFb
                        // accepts the template.
                        if (nCntIdx > 1 || nCntIdx == 1 && (TemplateName == ResourceStringDefinition.helmSteeringMonitor || PGCommonDef.IsDZSRadarSeriesFb(TemplateName)))
                        {
                            m_nodeList[i].m_rectBound.X = m_rectBound.X - 10;
                            m_nodeList[i].m_rectBound.Y = yy + (nCntIdx - 1) * (fInterval + 10);
                            m_TextList[i].FitContent();
                            m_TextList[i].m_rectBound.X = m_nodeList[i].m_rectBound.X - m_TextList[i].m_rectBound.Width;//随滑条变化，Node和Text的固定位置关系需重设
                            m_TextList[i].m_rectBound.Y = m_nodeList[i].m_rectBound.Y - m_TextList[i].m_rectBound.Height / 2;
                        }
                    }
                }

                if (!bChangeRNodePos)
                {
                    nCntIdx = 0;
                    for (int i = 0; i < m_nodeList.Count; ++i)
                    {
                        if (m_nodeList[i].NodeType == NodeType.INPUT)
                        {
                            // Only nodes with NodeOrderNum above 0 get their link paths rebuilt.
                            // Returning here skips the right side and the combined rebuild below.
                            if (m_nodeList[i].NodeOrderNum > 0)
                                logicGrh.RebuildAllLinkLinePathFromNode(m_nodeList[i], ref fRectUpt);
                            nCntIdx++;
                        }
                    }
                    return;
                }
            }

            //改变右侧状态项位置
            if (bChangeRNodePos)
            {
                // Outputs are counted from 0 and the first one never moves, so the k-th output
                // lands at yy + k*(interval+10). Labels start 10 to the right, which is the node
                // width.
                fInterval = CalculateIntervalBetweenRNodes(fFstPosNode, false);
                PointF lefttop = new PointF(m_rectBound.Right, m_rectBound.Top);
                yy = lefttop.Y + fFstPosNode;

                int nCntIdx = 0;
                for (int i = 0; i < m_nodeList.Count; ++i)
                {
                    if (m_nodeList[i].NodeType == NodeType.OUTPUT)
                    {
                        if (nCntIdx > 0)
                        {
                            m_nodeList[i].m_rectBound.X = lefttop.X;
                            m_nodeList[i].m_rectBound.Y = yy + (nCntIdx) * (fInterval + 10);
                            m_TextList[i].FitContent();
                            m_TextList[i].m_rectBound.X = m_nodeList[i].m_rectBound.X + 10;
                            m_TextList[i].m_rectBound.Y = m_nodeList[i].m_rectBound.Top - m_TextList[i].m_rectBound.Height / 2;
                        }
                        nCntIdx++;
                    }
                }

                if (!bChangeLNodePos)
                {
                    // A right-only change rebuilds paths from outputs only, with the same
                    // NodeOrderNum filter.
                    for (int i = 0; i < m_nodeList.Count; ++i)
                    {
                        if (m_nodeList[i].NodeType == NodeType.OUTPUT && m_nodeList[i].NodeOrderNum > 0)
                            logicGrh.RebuildAllLinkLinePathFromNode(m_nodeList[i], ref fRectUpt);
                    }
                    return;
                }
            }
            
            //左右一起改变，则去掉多余部分
            if (bChangeLNodePos & bChangeRNodePos)
            {
                // When both sides moved, one pass rebuilds paths from every node on either side,
                // with the same NodeOrderNum filter.
                for (int i = 0; i < m_nodeList.Count; ++i)
                {
                    if (m_nodeList[i].NodeOrderNum > 0)
                        logicGrh.RebuildAllLinkLinePathFromNode(m_nodeList[i], ref fRectUpt);
                }
            }
        }

        #region 针对相同结构问题修改，遍历所有可自定义位置外边
        /// <summary>
        /// 管理功能块左侧配置项和右侧配置项位置（给定项，没给定就不管）
        /// </summary>
        public void ChangeSameNodesPosition(bool bChangeLNodePos, bool bChangeRNodePos, ref RectangleF fRectUpt)
        {
            // Variant of ChangeNodesPosition that assigns labels to a side by their text instead
            // of matching them across all nodes, then lays out and rebuilds links the same way.
            // Labels are classified by substring in a fixed order, IN before OUT, so a label
            // containing both goes left. The list is updated in place, so a label matching none of
            // the four tests is not placed and its old slot stays unless another label is written
            // there.
            if (m_nodeList.Count != m_TextList.Count)
                return;

            // Same sort as ChangeNodesPosition: numeric NodeType, then NodeOrderNum.
            m_nodeList = m_nodeList.OrderBy(node => (int)node.NodeType).ThenBy(node => node.NodeOrderNum).ToList();

            List<BGNode> rNodes = new List<BGNode>();
            List<BGNode> lNodes = new List<BGNode>();

            List<BGText> rWordList = new List<BGText>();//任何一种free功能块语言下，rNodes列表中的序列也与rWordList列表中的顺序一致
            List<BGText> lWordList = new List<BGText>();
            // Makes the first label containing the save text go left and every later one go right.
            int nReleaseUsdTxtCheckFlag = 0;
            foreach (BGNode node in m_nodeList)
            {
                if (node.NodeType == NodeType.INPUT)
                    lNodes.Add(node);
                else
                    rNodes.Add(node);
            }

            foreach (BGText m_text in m_TextList)
            {
                if (m_text.TextContent.Contains("IN"))
                {
                    lWordList.Add(m_text);
                }
                else if (m_text.TextContent.Contains("OUT"))
                {
                    rWordList.Add(m_text);
                }
                else if (m_text.TextContent.Contains(ResourceStringDefinition.release)) //舰桥免责用EPU下装，减免责元件先不用指派外部地址
                {
                    lWordList.Add(m_text);
                }
                else if (m_text.TextContent.Contains(ResourceStringDefinition.save))
                {
                    if (nReleaseUsdTxtCheckFlag > 0)
                        rWordList.Add(m_text);
                    else
                    {
                        lWordList.Add(m_text);
                        nReleaseUsdTxtCheckFlag = 1;
                    }
                }
            }

            foreach (BGText m_lText in lWordList)
            {
                int nTargetIndex = -1;

                for (int i = 0; i < lNodes.Count; ++i)
                {
                    if (lNodes[i].GraphName == m_lText.TextContent)
                    {
                        nTargetIndex = i;
                        break;
                    }
                }

                if (nTargetIndex >= 0)
                {
                    // A left label goes to its node's index among inputs. That equals the node's
                    // index in m_nodeList only when inputs sort first.
                    m_TextList[nTargetIndex] = m_lText;
                }
                else
                {
                    ErrorLog.Log("pgcmptfb: node与nodetext无匹配");
                    return;
                }
            }

            foreach (BGText m_rText in rWordList)
            {
                int nTargetIndex = -1;

                for (int i = 0; i < rNodes.Count; ++i)
                {
                    if (rNodes[i].GraphName == m_rText.TextContent)
                    {
                        // Right labels are shifted past all inputs, which again assumes inputs
                        // come before outputs after the sort.
                        nTargetIndex = lNodes.Count + i;
                        break;
                    }
                }

                if (nTargetIndex >= 0)
                {
                    m_TextList[nTargetIndex] = m_rText;
                }
                else
                {
                    ErrorLog.Log("pgcmptfb: node与nodetext无匹配");
                    return;
                }
            }

            LogicGraphic logicGrh = (LogicGraphic)this.GraphicBelonged;
            float fFstPosNode = 5;

            //改变左侧组态项位置
            float fInterval = CalculateIntervalBetweenLNodes(fFstPosNode, false);
            float yy = m_rectBound.Y + fFstPosNode;
            if (bChangeLNodePos)
            {
                int nCntIdx = 0;
                for (int i = 0; i < m_nodeList.Count; ++i)
                {
                    if (m_nodeList[i].NodeType == NodeType.INPUT)
                    {
                        // Same placement as ChangeNodesPosition, except that the first input also
                        // moves for the helmSteeringMonitor and lidarZoneSwitch templates.
                        ++nCntIdx; //不调整第一个组态项的位置
                        if (nCntIdx > 1 || nCntIdx == 1 && (TemplateName == ResourceStringDefinition.helmSteeringMonitor || TemplateName == ResourceStringDefinition.lidarZoneSwitch))
                        {
                            m_nodeList[i].m_rectBound.X = m_rectBound.X - 10;
                            m_nodeList[i].m_rectBound.Y = yy + (nCntIdx - 1) * (fInterval + 10);
                            m_TextList[i].FitContent();
                            m_TextList[i].m_rectBound.X = m_nodeList[i].m_rectBound.X - m_TextList[i].m_rectBound.Width;//随滑条变化，Node和Text的固定位置关系需重设
                            m_TextList[i].m_rectBound.Y = m_nodeList[i].m_rectBound.Y - m_TextList[i].m_rectBound.Height / 2;
                        }
                    }
                }

                if (!bChangeRNodePos)
                {
                    nCntIdx = 0;
                    for (int i = 0; i < m_nodeList.Count; ++i)
                    {
                        if (m_nodeList[i].NodeType == NodeType.INPUT)
                        {
                            // Link paths are rebuilt only from inputs with NodeOrderNum above 0,
                            // and the return skips the right side.
                            if (m_nodeList[i].NodeOrderNum > 0)
                                logicGrh.RebuildAllLinkLinePathFromNode(m_nodeList[i], ref fRectUpt);
                            nCntIdx++;
                        }
                    }
                    return;
                }
            }

            //改变右侧状态项位置
            if (bChangeRNodePos)
            {
                // Outputs are placed as in ChangeNodesPosition, with the first one left where it
                // is.
                fInterval = CalculateIntervalBetweenRNodes(fFstPosNode, false);
                PointF lefttop = new PointF(m_rectBound.Right, m_rectBound.Top);
                yy = lefttop.Y + fFstPosNode;

                int nCntIdx = 0;
                for (int i = 0; i < m_nodeList.Count; ++i)
                {
                    if (m_nodeList[i].NodeType == NodeType.OUTPUT)
                    {
                        if (nCntIdx > 0)
                        {
                            m_nodeList[i].m_rectBound.X = lefttop.X;
                            m_nodeList[i].m_rectBound.Y = yy + (nCntIdx) * (fInterval + 10);
                            m_TextList[i].FitContent();
                            m_TextList[i].m_rectBound.X = m_nodeList[i].m_rectBound.X + 10;
                            m_TextList[i].m_rectBound.Y = m_nodeList[i].m_rectBound.Top - m_TextList[i].m_rectBound.Height / 2;
                        }
                        nCntIdx++;
                    }
                }

                if (!bChangeLNodePos)
                {
                    for (int i = 0; i < m_nodeList.Count; ++i)
                    {
                        if (m_nodeList[i].NodeType == NodeType.OUTPUT && m_nodeList[i].NodeOrderNum > 0)
                            logicGrh.RebuildAllLinkLinePathFromNode(m_nodeList[i], ref fRectUpt);
                    }
                    return;
                }
            }

            //左右一起改变，则去掉多余部分
            if (bChangeLNodePos & bChangeRNodePos)
            {
                // When both sides moved, paths are rebuilt from every node with NodeOrderNum above
                // 0.
                for (int i = 0; i < m_nodeList.Count; ++i)
                {
                    if (m_nodeList[i].NodeOrderNum > 0)
                        logicGrh.RebuildAllLinkLinePathFromNode(m_nodeList[i], ref fRectUpt);
                }
            }
        }
        #endregion
        #region 可自定义组态项操作

        //判断左侧都连线了没（被选中了）
        public bool AreAllLNodesConnected()
        {
            // Returns true when every input has a link, and also for a block with no inputs. A
            // null link list counts as unconnected.
            foreach (BGNode node in m_nodeList)
            {
                if (node.NodeType == NodeType.INPUT)
                {
                    if (node.NodeLinksInfo == null || node.NodeLinksInfo.Count <= 0)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the first node matching both name and type, or null when there is none.
        /// </summary>
        public BGNode GetNodeByGraphNameAndNodeType(string sNodeGraphName, NodeType eNodeType)
        {
            BGNode bGNode = null;
            foreach (BGNode m_node in m_nodeList)
            {
                if (m_node.NodeType == eNodeType && sNodeGraphName == m_node.GraphName)
                {
                    bGNode = m_node;
                    break;
                }
            }
            return bGNode;
        }

        /// <summary>
        /// Adds a configurable node or reactivates a hidden one. If an in-use node of that name and
        /// type exists, returns false with nothing changed. If a hidden one exists, switches it
        /// back into use, sets bChanged and returns false. Otherwise builds a new node and label
        /// and returns true. In the last two cases the side counter and the total count each rise
        /// by one. bChanged is only ever set, never cleared, so a caller can collect it over
        /// several calls.
        /// </summary>
        public bool CreateOptionalNode(string nodeText, NodeType eNodeType, int nNodeOrderNum, NodeDataType eNodeDataType, ref bool bChanged)
        {
            bool bFoundNotInUse = true;
            BGNode foundNode = GetNodeByGraphNameAndNodeType(nodeText, eNodeType);
            if (foundNode != null)
            {
                if (foundNode.IsInUse)//forbid the IllegalAdd (already in use)
                {
                    return false;
                }
                else
                {
                    foundNode.ChangeNodeToBeInUse();
                    bFoundNotInUse = false;
                    bChanged = true;
                }
            }

            if (bFoundNotInUse)
            {
                PGLayer layer = (PGLayer)GraphOwner;
                BGLayer bgLyr = ((LogicGraphic)m_graphicBelonged).BasicGrphLayer;
                // The new node starts at the origin, and its label is neither fitted nor
                // positioned by this method.
                BGNode node = new BGNode(new RectangleF(0, 0, 10, 10));
                node.NodeType = eNodeType;
                node.GraphID = ++layer.NodeIdCounter;
                node.GraphOwner = this;
                node.NodeOrderNum = nNodeOrderNum;
                node.GraphName = nodeText;
                node.NodeDataType = eNodeDataType;

                // Only the AE input of the helm steering monitor gets a business type here.
                if (TemplateName == ResourceStringDefinition.helmSteeringMonitor && nodeText == ResourceStringDefinition.aEIn) 
                    node.NodeBsnssType = NodeBusinessType.HELM_MONITOR_AE_INPUT;

                node.BeConfigurable = true;

                m_nodeList.Add(node);

                layer.IDToNodeDict.Add(node.GraphID, node);

                BGText nodeText1 = new BGText(new RectangleF(0, 0, 0, 0));
                nodeText1.TextContent = node.GraphName;

                nodeText1.m_graphicBelonged = m_graphicBelonged;//BGNode不会形成IO，但BGText会算入IO数量，对于IO组态不影响
                nodeText1.GraphID = m_graphicBelonged.GetDynGraphId();
                nodeText1.GraphOwner = ((LogicGraphic)m_graphicBelonged).BasicGrphLayer;
                nodeText1.m_lRelaMainGraphId = base.GraphID;
                // The label goes on the basic layer and is cross-linked to the node by id, as in
                // CreateDefaultNodeList.
                bgLyr.GraphList.Add(nodeText1);

                node.RelatedTextGraphId = nodeText1.GraphID;
                m_TextList.Add(nodeText1);

                bChanged = true;
            }

            if (eNodeType == NodeType.INPUT)
                m_nLNodeCount++;
            else
                m_nRNodeCount++;
            m_nNodeCount++;

            return bFoundNotInUse;
        }

        public bool ManageNodeNotSelected(string nodeText, NodeType eNodeType, ref bool bNodeDeleted, bool bForceDel)
        {
            // Handles a configurable node the user deselected. When the node or its link list is
            // missing, returns false and sets bNodeDeleted false. An unlinked node, or any node
            // when bForceDel is set, is marked deleted and removed with its label. A linked node
            // is kept but marked not in use and recolored together with its links.
            BGNode foundNode = GetNodeByGraphNameAndNodeType(nodeText, eNodeType);

            if (foundNode == null|| foundNode.NodeLinksInfo == null)
            {
                bNodeDeleted = false;
                return false;
            }

            // The | operator evaluates both sides; either no links or bForceDel leads to deletion.
            if (foundNode.NodeLinksInfo.Count <= 0 | bForceDel) //delete when not desired
            {
                foundNode.IsDeleted = true;
                foreach (BGText textItem in m_TextList)
                {
                    if (textItem.TextContent == foundNode.GraphName)
                    {
                        // Forced deletion drops the label only from this block's list. The normal
                        // path also removes it from the LogicGraphic.
                        if (bForceDel)
                        {
                            m_TextList.Remove(textItem);
                        }
                        else
                        {
                            ((LogicGraphic)GraphicBelonged).Remove(textItem, true);
                            m_TextList.Remove(textItem);
                        }
                        // Breaking right after Remove stops the foreach from continuing over a
                        // modified list, which would throw.
                        break;
                    }
                }
                // The node leaves both this block's list and the PGLayer.
                m_nodeList.Remove(foundNode);
                ((PGLayer)GraphOwner).RemoveNodeFromLayer(foundNode);
                bNodeDeleted = true;
            }
            else //don't desired but still has links, so just don't draw.
            {
                // The kept node and each of its link lines get the not-in-use color for both line
                // and foreground.
                foundNode.IsInUse = false;
                foundNode.ClrLine = BGCommonDef.s_colorBscGraphNotInUse;
                foundNode.ClrForeground = BGCommonDef.s_colorBscGraphNotInUse;

                foreach (LinkInfo lines in foundNode.NodeLinksInfo)
                {
                    lines.m_LineConnected.IsInUse = false;
                    lines.m_LineConnected.ClrLine = BGCommonDef.s_colorBscGraphNotInUse;
                    lines.m_LineConnected.ClrForeground = BGCommonDef.s_colorBscGraphNotInUse;
                }
                bNodeDeleted = false;
            }

            // In the kept-but-hidden branch IsInUse is false, so the counters fall only if
            // IsDeleted is false. In the deletion branch IsDeleted is true, so they fall only if
            // the node still reports being in use.
            if (foundNode.IsInUse || !foundNode.IsDeleted)
            {
                if (eNodeType == NodeType.INPUT)
                    m_nLNodeCount--;
                else
                    m_nRNodeCount--;
                m_nNodeCount--;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// After the base rebuild, refills m_TextList by looking up each node's RelatedTextGraphId
        /// in the owning graphic; GetObjectData does not store the label list. Labels are appended
        /// in node order. Ids that do not resolve to a BGText are skipped, which leaves fewer
        /// labels than nodes and makes the re-layout methods exit early. With no owning graphic,
        /// the labels are left untouched.
        /// </summary>
        public override void RebuildData()
        {
            base.RebuildData();

            DORROVANGraphic bgLyr = this.GraphicBelonged;
            if (bgLyr == null)
                return;

            BGGraph grph = null;
            foreach (BGNode node in m_nodeList)
            {
                grph = bgLyr.GetGraphQuick(node.RelatedTextGraphId);
                if (grph is BGText)
                    m_TextList.Add((BGText)grph);
            }
        }

        /// <summary>
        /// Get Encoder Graph ID
        /// </summary>
        /// <param name="nEncoder1Id">speedAcquire1 encoder, or speedAcquire2 1st encoder</param>
        /// <param name="nEncoder2Id">speedAcquire2 2nd encoder.</param>
        /// <returns></returns>
        public bool GetEncoderIdLinked(ref int nEncoder1Id, ref int nEncoder2Id)
        {
            // Only the two speed-acquire templates qualify; any other template returns false with
            // the ref arguments untouched. speedAcquire2 also needs its second encoder input node.
            if (m_strTemplateName != ResourceStringDefinition.speedAcquire1 && m_strTemplateName != ResourceStringDefinition.speedAcquire2)
                return false;

            BGNode nodeEnIn = null;
            BGNode nodeEnIn2 = null;
            if (m_strTemplateName == ResourceStringDefinition.speedAcquire1)
                nodeEnIn = this.GetNodeByGraphNameAndNodeType(ResourceStringDefinition.enIn, NodeType.INPUT);
            else if (m_strTemplateName == ResourceStringDefinition.speedAcquire2)
            {
                nodeEnIn = this.GetNodeByGraphNameAndNodeType(ResourceStringDefinition.enIn1, NodeType.INPUT);
                nodeEnIn2 = this.GetNodeByGraphNameAndNodeType(ResourceStringDefinition.enIn2, NodeType.INPUT);
                if (nodeEnIn2 == null)
                    return false;
            }
            if (nodeEnIn == null)
                return false;

            foreach (LinkInfo link in nodeEnIn.NodeLinksInfo)
            {
                PGCmpntBase pgCmpt = (PGCmpntBase)link.m_NodeConnected.GraphOwner;
                if (pgCmpt is PGCmpntInput && pgCmpt.TemplateName.Contains(ResourceStringDefinition.encLowcase))
                {
                    // The encoder number is the last character of the linked input's GraphName,
                    // and Convert.ToInt32 throws if it is not a digit. On logic unit 1, when the
                    // name maps to a module index above 0, the number is offset by 4 if that index
                    // equals the smaller of s_fstENTotalIdx and s_sndENTotalIdx, and by 8
                    // otherwise. Example: a name ending in 2 on the smaller module gives 6. If
                    // several encoder inputs are linked, the last one processed wins.
                    nEncoder1Id = Convert.ToInt32(pgCmpt.GraphName.Substring(pgCmpt.GraphName.Length - 1));
                    if (this.GraphicBelonged.LogicUnitID == 1)
                    {
                        int m = PGCommonDef.GetModuleIdxByTriSegTypeGraphName(pgCmpt.GraphName);
                        if (m > 0)
                        {
                            if(m == (PGCommonDef.s_fstENTotalIdx < PGCommonDef.s_sndENTotalIdx ? PGCommonDef.s_fstENTotalIdx : PGCommonDef.s_sndENTotalIdx))
                            {
                                nEncoder1Id += 4;
                            }
                            else
                            {
                                nEncoder1Id += 8;
                            }
                        }
                            
                    }
                }
            }

            // speedAcquire1 has a single encoder input, so nEncoder2Id is left as passed in.
            if (m_strTemplateName == ResourceStringDefinition.speedAcquire1)
                return true;

            // Same extraction and offset for the second encoder input of speedAcquire2.
            foreach (LinkInfo link in nodeEnIn2.NodeLinksInfo)
            {
                PGCmpntBase pgCmpt = (PGCmpntBase)link.m_NodeConnected.GraphOwner;
                if (pgCmpt is PGCmpntInput && pgCmpt.TemplateName.Contains(ResourceStringDefinition.encLowcase))
                {
                    nEncoder2Id = Convert.ToInt32(pgCmpt.GraphName.Substring(pgCmpt.GraphName.Length - 1));
                    if (this.GraphicBelonged.LogicUnitID == 1)
                    {
                        int m = PGCommonDef.GetModuleIdxByTriSegTypeGraphName(pgCmpt.GraphName);
                        if (m > 0)
                        {
                            if (m == (PGCommonDef.s_fstENTotalIdx < PGCommonDef.s_sndENTotalIdx ? PGCommonDef.s_fstENTotalIdx : PGCommonDef.s_sndENTotalIdx))
                            {
                                nEncoder2Id += 4;
                            }
                            else
                            {
                                nEncoder2Id += 8;
                            }
                        }

                    }
                }
            }
            return true;
        }

        //以下优化成可储存，否则断开SM-FB后实时绘制数据链接会断开
        protected BGText _dynamicString;
        /// <summary>
        /// Both dynamic texts are created on first use, belong to this block with GraphID -1, and
        /// are drawn only by Draw.
        /// </summary>
        protected BGText _dynamicFbRunNum;
        /// <summary>
        /// Shows a live value in the bottom-right corner for templates PGCommonDef marks as having
        /// dynamic data, and returns false for all others. Event counter templates show the raw
        /// count. Every other template converts the value from milliseconds with
        /// MillisecondsToSeconds and appends " s". The text is created once, then refitted and
        /// re-anchored on every call, so it follows the block's current bound.
        /// </summary>
        public bool SetDynamicString(long dynData)
        {
            if (!PGCommonDef.IsFbWithDynamicData(m_strTemplateName))
                return false;
            string conText = "";
            if (PGCommonDef.IsFbEventCounterType(m_strTemplateName))
            {
                conText = dynData.ToString(); //EventCounter
            }
            else
            {
                decimal value = PGCommonDef.MillisecondsToSeconds(dynData); //milliseconds to seconds
                conText = string.Format("{0} s", value);
            }
			
            if (_dynamicString == null)
            {
                RectangleF rectP = new RectangleF(0, 0, 0, 0);//装下正常长度的数字+"s"，而不是3个0+"s"
                _dynamicString = new BGText(rectP);
            }
            _dynamicString.TextContent = conText;
            _dynamicString.FitContent();
            _dynamicString.m_rectBound.X = m_rectBound.Right - BGGraph.s_fLineWeight - _dynamicString.m_rectBound.Width;
            _dynamicString.m_rectBound.Y = m_rectBound.Bottom - BGGraph.s_fLineWeight - _dynamicString.m_rectBound.Height;
            _dynamicString.m_graphicBelonged = m_graphicBelonged;
            _dynamicString.GraphID = -1;
            _dynamicString.GraphOwner = this;
            _dynamicString.m_lRelaMainGraphId = -1;
            return true;
        }

        /// <summary>
        /// Centers the execution order number horizontally just under the top frame line. Example:
        /// left 100, right 200 and text width 20 give X = (200+100-20)/2 = 140. Because Draw calls
        /// this on every repaint, an unchanged value returns early without refitting or moving.
        /// Always returns true.
        /// </summary>
        public bool SetDynamicFbRunNum(int dynData)
        {
            if (_dynamicFbRunNum == null)
            {
                RectangleF rectP = new RectangleF(0, 0, 0, 0);
                _dynamicFbRunNum = new BGText(rectP);
            }

            if (_dynamicFbRunNum.TextContent == dynData.ToString())
            {
                return true;
            }

            _dynamicFbRunNum.TextContent = dynData.ToString();
            _dynamicFbRunNum.FitContent();
            _dynamicFbRunNum.m_rectBound.X = (m_rectBound.Right + m_rectBound.Left - _dynamicFbRunNum.m_rectBound.Width)/2;
            _dynamicFbRunNum.m_rectBound.Y = m_rectBound.Top + BGGraph.s_fLineWeight;
            _dynamicFbRunNum.m_graphicBelonged = m_graphicBelonged;
            _dynamicFbRunNum.GraphID = -1;
            _dynamicFbRunNum.GraphOwner = this;
            _dynamicFbRunNum.m_lRelaMainGraphId = -1;
            return true;
        }

        /// <summary>
        /// Blanks the dynamic text so Draw skips it; the object is kept for reuse.
        /// </summary>
        public void ResetDynamicString()
        {
            if (_dynamicString == null)
            {
                return;
            }
            if (_dynamicString.TextContent != string.Empty)
                _dynamicString.TextContent = string.Empty;
        }

        /// <summary>
        /// Blanks the run number so DrawFbRunNum skips it; the object is kept for reuse.
        /// </summary>
        public void ClearDynamicFbRunNum()
        {
            if (_dynamicFbRunNum == null)
            {
                return;
            }
            if (_dynamicFbRunNum.TextContent != string.Empty)
                _dynamicFbRunNum.TextContent = string.Empty;
        }
        #endregion

        #region change lang
        //切语言时修改元件、功能块等标识；新增导出时，应修改切语言
        public override void ChangeLang(LangType eLang, int nLangChgType)
        {
            // After the base class switches language, resets the display name to the template
            // name. For templates outside the listed groups, it then translates each node's name
            // and label through the two-language dictionary. Chinese looks the current name up by
            // value with TryGetKey, and any other language looks it up by key with TryGetValue.
            // Names without an entry stay as they are.
            base.ChangeLang(eLang, nLangChgType);

            m_strName = m_strTemplateName;

            // These templates return right after the name reset, leaving node names and labels
            // untouched.
            if (TemplateName == ResourceStringDefinition.and
                || TemplateName == ResourceStringDefinition.or
                || TemplateName == ResourceStringDefinition.not)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.xor
                || TemplateName == ResourceStringDefinition.xnor)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.rstrigger || TemplateName == ResourceStringDefinition.delayer)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.eStop || TemplateName == ResourceStringDefinition.reset)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.lcMonit || TemplateName == ResourceStringDefinition.IIIAMonit)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.IIICMonit || TemplateName == ResourceStringDefinition.modeSelect)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.edgeCheck ||TemplateName == ResourceStringDefinition.clockGenetor)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.eventCounterDown || TemplateName == ResourceStringDefinition.eventCounterUp || TemplateName == ResourceStringDefinition.eventCounterUpDown)
            {
                return;
            }
            else if(TemplateName == ResourceStringDefinition.single_route || TemplateName == ResourceStringDefinition.more_route)
            {
                return;
            }
            foreach (BGNode node in m_nodeList)
            {
                string disStr = "";
                if (eLang == LangType.CHINESE)
                {
                    if (DAHelper.s_biDictTwoLangs_fbNodeDscrptn.TryGetKey(node.GraphName, out disStr))
                    {
                        // The label is found by the node's current name before that name is
                        // replaced. It is then refitted and re-anchored as in
                        // CreateDefaultNodeList, since the new text may have a different width.
                        BGText text = m_TextList.Find((t) => { return t.TextContent == node.GraphName; });

                        if (text != null)
                        {
                            text.TextContent = disStr;
                            text.FitContent();
                            if (node.NodeType == NodeType.INPUT)
                            {
                                text.m_rectBound.X = node.m_rectBound.X - text.m_rectBound.Width;
                                text.m_rectBound.Y = node.m_rectBound.Y - text.m_rectBound.Height / 2;
                            }
                            else
                            {
                                text.m_rectBound.X = node.m_rectBound.Right;
                                text.m_rectBound.Y = node.m_rectBound.Top - text.m_rectBound.Height / 2;
                            }
                        }
                        node.GraphName = disStr;
                    }
                }
                else
                {
                    if (DAHelper.s_biDictTwoLangs_fbNodeDscrptn.TryGetValue(node.GraphName, out disStr))
                    {
                        // Reverse direction of the same lookup, with the same find-then-rename
                        // order.
                        BGText text = m_TextList.Find((t) => { return t.TextContent == node.GraphName; });
                        if (text != null)
                        {
                            text.TextContent = disStr;
                            text.FitContent();
                            if (node.NodeType == NodeType.INPUT)
                            {
                                text.m_rectBound.X = node.m_rectBound.X - text.m_rectBound.Width;
                                text.m_rectBound.Y = node.m_rectBound.Y - text.m_rectBound.Height / 2;
                            }
                            else
                            {
                                text.m_rectBound.X = node.m_rectBound.Right;
                                text.m_rectBound.Y = node.m_rectBound.Top - text.m_rectBound.Height / 2;
                            }
                        }
                        node.GraphName = disStr;
                    }
                }
            }
        }
        #endregion

        #region serialize & desrialize

        /// <summary>
        /// Reads back what GetObjectData wrote, key for key. m_orderIdTextArr.GetType() works here
        /// because field initializers run before the base constructor, so the field already holds a
        /// two-slot array. Attributes are read for project files, and for lower-computer files only
        /// when IsDZSRadarSeriesFb accepts the template and s_projectConfigVersion is at least 30;
        /// otherwise m_attributes stays null. Labels are not read here; RebuildData restores them
        /// from the nodes.
        /// </summary>
        public PGCmpntFuncBlock(SerializationInfo info, StreamingContext context)
           : base(info, context)
        {
            m_nIdInSameFB = info.GetInt32("idInSameFB");
            m_nIdInAllFB = info.GetInt32("idInAllFB");
            m_nNodeCount = info.GetInt32("nodeCount");
            m_nLNodeCount = info.GetInt32("lNodeCount");
            m_nRNodeCount = info.GetInt32("rNodeCount");

            m_orderIdTextArr = (BGText[])info.GetValue("orderIdTextArray", m_orderIdTextArr.GetType());

            if (BGCommonDef.s_filePurpose == FilePurpose.Project)
            {
                m_attributes = (FbAttributes)info.GetValue("functionBlockAttributes", typeof(FbAttributes));
            }
            else if (BGCommonDef.s_filePurpose == FilePurpose.LowerComputer 
                && PGCommonDef.IsDZSRadarSeriesFb(TemplateName) && BGCommonDef.s_projectConfigVersion >= 30)
            {
                m_attributes = (FbAttributes)info.GetValue("functionBlockAttributes", typeof(FbAttributes));
            }
            
            m_nFbKeyCode = info.GetInt32("fbKeyCode");
            // The execution order exists only in lower-computer files, so it keeps its default of
            // -1 when a project file is read.
            if (BGCommonDef.s_filePurpose == FilePurpose.LowerComputer)
                m_nExcutionOrder = info.GetInt32("excutionOrder");
        }

        /// <summary>
        /// Writes the ids, counters, order-id texts and key code. Attributes are written for
        /// project files, and for lower-computer files when IsDZSRadarSeriesFb accepts the
        /// template; in those cases m_attributes must be set, because its runtime type is taken.
        /// The execution order is written only for lower-computer files, matching the read side.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
	        base.GetObjectData(info, context);

            info.AddValue("idInSameFB", m_nIdInSameFB, typeof(int));
            info.AddValue("idInAllFB", m_nIdInAllFB, typeof(int));
            info.AddValue("nodeCount", m_nNodeCount, typeof(int));
            info.AddValue("lNodeCount", m_nLNodeCount, typeof(int));
            info.AddValue("rNodeCount", m_nRNodeCount, typeof(int));
            
            info.AddValue("orderIdTextArray", m_orderIdTextArr, m_orderIdTextArr.GetType());

            if (BGCommonDef.s_filePurpose == FilePurpose.Project)//导出用单独的方法保存【导出的SerFbAttrbts已经不做删减】
            {
                info.AddValue("functionBlockAttributes", m_attributes, m_attributes.GetType());
            }
            else if(BGCommonDef.s_filePurpose == FilePurpose.LowerComputer && PGCommonDef.IsDZSRadarSeriesFb(TemplateName))
            {
                info.AddValue("functionBlockAttributes", m_attributes, m_attributes.GetType());
            }
            info.AddValue("fbKeyCode", m_nFbKeyCode, typeof(int));
            if (BGCommonDef.s_filePurpose == FilePurpose.LowerComputer)
                info.AddValue("excutionOrder", m_nExcutionOrder, typeof(int));
		}
        #endregion
    }
}
