using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using DalvaZa.Properties;
using DORROVAN;

namespace DalvaZa
{
    /// <summary>
    /// Base of every component of the logic editor (inputs, outputs, jump addresses and function
    /// blocks): a compound built from its template that carries pins (BGNode), and the states the
    /// program check and the simulation show on it (enabled, error, diagnostic).
    /// </summary>
    [Serializable]
    public class PGCmpntBase : BGCompound
    {
        protected bool m_bEnable = true;
        protected bool m_bError = false;
        protected bool m_bDiag = false;

        public PGCmpntBase()
            : base()
        {
        }

        public PGCmpntBase(RectangleF rect)
            : base(rect)
        {
        }

        #region properties
        public List<BGNode> NodeList
        {
            get { return m_nodeList; }
        }

        public string TemplateName
        {
            get { return m_strTemplateName; }
            set { m_strTemplateName = value; }
        }

        public string TemplateLableName
        {
            get { return m_strTemplateLableName; }
        }

        /// <summary>
        /// The template the component is made from; setting it takes over the template's names.
        /// </summary>
        public AbstractTemplate TemplateCompound
        {
            get { return m_templateCompound; }
            set
            {
                m_templateCompound = value;
                if (value != null)
                {
                    m_strTemplateName = value.TemplateName;
                    m_strTemplateLableName = value.LabelName;
                }
            }
        }

        public bool IsCmpntEnable
        {
            get { return m_bEnable; }
        }

        public bool IsCmpntError
        {
            get { return m_bError; }
        }

        public bool IsCmpntDiag
        {
            get { return m_bDiag; }
        }
        #endregion

        #region states
        public void EnableItself(LogicGraphic graphic)
        {
            m_bEnable = true;
            ShowState(graphic);
        }

        public void DisableItself(LogicGraphic graphic)
        {
            m_bEnable = false;
            ShowState(graphic);
        }

        public void ErrorItself(LogicGraphic graphic)
        {
            m_bError = true;
            ShowState(graphic);
        }

        public void NotErrorItself(LogicGraphic graphic)
        {
            m_bError = false;
            ShowState(graphic);
        }

        /// <summary>
        /// A disabled component is grey, otherwise an erroneous one takes the page's error colour
        /// and a diagnostic one the diagnostic colour.
        /// </summary>
        protected void ShowState(LogicGraphic graphic)
        {
            if (!m_bEnable)
            {
                SetForceColor(5, BGCommonDef.s_colorBscGraphNotInUse, false);
            }
            else if (m_bError)
            {
                SetForceColor(6, graphic != null ? graphic.ColorHaveError : Color.Red, false);
            }
            else if (m_bDiag)
            {
                SetForceColor(9, DORROVANGraphic.m_clrdiag, false);
            }
            else
            {
                RestoreNoForceColor();
            }
        }
        #endregion

        #region create
        /// <summary>
        /// The shapes that show the component, placed from (0,0); the default takes the
        /// template's shapes.
        /// </summary>
        protected virtual void CreateShapes()
        {
            if (m_templateCompound == null)
            {
                return;
            }
            foreach (BGGraph graph in m_templateCompound.GraphList)
            {
                BGGraph shape = graph.Clone();
                shape.GraphOwner = this;
                shape.m_graphicBelonged = m_graphicBelonged;
                m_graphList.Add(shape);
            }
        }

        /// <summary>
        /// Builds the shapes on first use and sets the bound around them.
        /// </summary>
        public void RecalBound()
        {
            if (m_graphList.Count == 0)
            {
                CreateShapes();
            }
            if (m_graphList.Count == 0)
            {
                return;
            }
            RectangleF rect = m_graphList[0].m_rectBound;
            foreach (BGGraph graph in m_graphList)
            {
                rect = RectangleF.Union(rect, graph.m_rectBound);
            }
            m_rectBound = rect;
        }

        /// <summary>
        /// Completes a component placed on a page (its layer and page are set): name, shapes and
        /// pins.
        /// </summary>
        public virtual bool CreateDefaultComponent(string sGraphName)
        {
            if (m_templateCompound == null)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(sGraphName))
            {
                m_strName = sGraphName;
            }
            RecalBound();
            m_bDiag = TemplateName == ResourceStringDefinition.diagnosticinput || TemplateName == ResourceStringDefinition.diagnosticoutput;
            ShowState(m_graphicBelonged as LogicGraphic);
            return true;
        }

        /// <summary>
        /// A pin on the component's left or right side, registered in the component's layer.
        /// </summary>
        protected BGNode CreateNode(NodeType eNodeType, int nOrderNum, string sName, RectangleF rect)
        {
            BGNode node = new BGNode(rect);
            node.NodeType = eNodeType;
            node.NodeOrderNum = nOrderNum;
            node.GraphName = sName;
            node.GraphOwner = this;
            node.m_graphicBelonged = m_graphicBelonged;
            node.ClrLine = m_clrLine;
            BGLayer layer = GraphOwner as BGLayer;
            if (layer != null)
            {
                node.GraphID = ++layer.NodeIdCounter;
                layer.IDToNodeDict[node.GraphID] = node;
            }
            m_nodeList.Add(node);
            return node;
        }
        #endregion

        #region nodes
        /// <summary>
        /// Address of the component's first pin in the data stack, -1 when it has none.
        /// </summary>
        public int GetNodeAddr()
        {
            return m_nodeList.Count > 0 ? m_nodeList[0].AddrInDataStack : -1;
        }

        /// <summary>
        /// Numbers the pins from addrVal on; an addrMax of -1 (inputs and outputs) sets no limit.
        /// </summary>
        public virtual bool SetNodeAddress(int addrVal, int addrMax, out int nCount_addrAssigned)
        {
            nCount_addrAssigned = 0;
            foreach (BGNode node in m_nodeList)
            {
                if (addrMax != -1 && addrVal > addrMax)
                {
                    ErrorLog.Log("SetNodeAddress:单节点地址分配超出范围。");
                    return false;
                }
                node.AddrInDataStack = addrVal++;
                nCount_addrAssigned++;
            }
            return true;
        }

        public virtual bool CanCmpntTurnToCorrect()
        {
            foreach (BGNode node in m_nodeList)
            {
                if (node.IsInUse && node.NodeLinksInfo.Count <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// In simulation, online monitoring and forced mode a pin whose value is not 0 is drawn in
        /// the colour of the value 1; a pin of value 0, and every pin outside them, in the
        /// component's line colour.
        /// </summary>
        public override void SetPatternInSim()
        {
            foreach (BGNode node in m_nodeList)
            {
                node.ClrLine = (s_bSimulationMode || s_bOnlineMonitorMode || s_bForcedSimMode) && node.NodeValue != 0 ? s_clr_valIs1 : m_clrLine;
            }
        }

        public void ResetNodesValue(long lVal)
        {
            foreach (BGNode node in m_nodeList)
            {
                node.NodeValue = (int)lVal;
            }
        }

        /// <summary>
        /// Simulation resets the shown values; constant pins keep their value.
        /// </summary>
        public void ResetNodesSimValues(long lVal)
        {
            if (TemplateName == ResourceStringDefinition.Constant1)
            {
                return;
            }
            ResetNodesValue(lVal);
        }

        public int GetLNodeShownCount()
        {
            int nCount = 0;
            foreach (BGNode node in m_nodeList)
            {
                if (node.NodeType == NodeType.INPUT && node.IsInUse)
                    nCount++;
            }
            return nCount;
        }

        public int GetRNodeShownCount()
        {
            int nCount = 0;
            foreach (BGNode node in m_nodeList)
            {
                if (node.NodeType == NodeType.OUTPUT && node.IsInUse)
                    nCount++;
            }
            return nCount;
        }

        public List<BGLinkLine> GetAllLineLinked()
        {
            List<BGLinkLine> lines = new List<BGLinkLine>();
            foreach (BGNode node in m_nodeList)
            {
                foreach (LinkInfo link in node.NodeLinksInfo)
                {
                    if (!lines.Contains(link.m_LineConnected))
                        lines.Add(link.m_LineConnected);
                }
            }
            return lines;
        }

        public bool HaveNodesNotInUse()
        {
            foreach (BGNode node in m_nodeList)
            {
                if (!node.IsInUse)
                    return true;
            }
            return false;
        }

        protected bool IsHaveNodeLinkedToOtherGraph(NodeType eNodeType)
        {
            foreach (BGNode node in m_nodeList)
            {
                if (node.NodeType == eNodeType && node.NodeLinksInfo.Count > 0)
                    return true;
            }
            return false;
        }

        public bool IsHaveLeftNodeLinkedToOtherGraph()
        {
            return IsHaveNodeLinkedToOtherGraph(NodeType.INPUT);
        }

        public bool IsHaveRightNodeLinkedToOtherGraph()
        {
            return IsHaveNodeLinkedToOtherGraph(NodeType.OUTPUT);
        }

        public bool IsHaveNodeLinkedToOtherGraph()
        {
            return IsHaveLeftNodeLinkedToOtherGraph() || IsHaveRightNodeLinkedToOtherGraph();
        }
        #endregion

        #region jump address group
        /// <summary>
        /// A source jump and the destination jumps that name it form a group: whether any member
        /// of the group is linked.
        /// </summary>
        public bool IsSameJmpAddrGroupHaveAnyLink()
        {
            if (IsHaveNodeLinkedToOtherGraph())
                return true;
            LogicGraphic logic = m_graphicBelonged as LogicGraphic;
            if (this is PGCmpntOutputJumpFrom)
            {
                return logic.IsAnyDstJmpHaveLink(logic.GraphicID, GraphID, -1);
            }
            PGCmpntInputJumpTo dstJmp = this as PGCmpntInputJumpTo;
            if (dstJmp == null)
                return false;
            if (logic.IsAnyDstJmpHaveLink(dstJmp.SrcJmpGraphicID, dstJmp.SrcJumpGraphId, GraphID))
                return true;
            if (dstJmp.SrcJmpGraphicID == logic.GraphicID)
                return logic.IsCmpntBaseHaveLink(dstJmp.SrcJumpGraphId);
            GetPropertiesEventArgs e = new GetPropertiesEventArgs("IsSrcJmpHaveLink",
                logic.LogicUnitID + "#" + dstJmp.SrcJmpGraphicID + "#" + dstJmp.SrcJumpGraphId, "");
            (logic.GraphicView as DalvaZa).EventHandlers(EventType.GetProperties, e);
            return Convert.ToBoolean(Convert.ToInt32(e.m_strValue));
        }

        /// <summary>
        /// Gives every member of the group the data and business type of the pin linked to it
        /// (-1 keeps a value).
        /// </summary>
        public void ChangeSameJmpAddrGroupDynValue(int nNodeDataType, int nNodeBsnssType)
        {
            LogicGraphic logic = m_graphicBelonged as LogicGraphic;
            logic.ChangeSingleCmpntBaseDynValue(GraphID, nNodeDataType, nNodeBsnssType);
            if (this is PGCmpntOutputJumpFrom)
            {
                logic.ChangeDstJmpDynValueWithSameSrc(logic.GraphicID, GraphID, -1, nNodeDataType, nNodeBsnssType);
                return;
            }
            PGCmpntInputJumpTo dstJmp = this as PGCmpntInputJumpTo;
            if (dstJmp == null)
                return;
            logic.ChangeDstJmpDynValueWithSameSrc(dstJmp.SrcJmpGraphicID, dstJmp.SrcJumpGraphId, GraphID, nNodeDataType, nNodeBsnssType);
            if (dstJmp.SrcJmpGraphicID == logic.GraphicID)
            {
                logic.ChangeSingleCmpntBaseDynValue(dstJmp.SrcJumpGraphId, nNodeDataType, nNodeBsnssType);
            }
            else
            {
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("SetSingleCmpntBaseDynValue", logic.LogicUnitID + "#" + dstJmp.SrcJmpGraphicID
                    + "#" + dstJmp.SrcJumpGraphId + "#" + nNodeDataType + "#" + nNodeBsnssType, "");
                (logic.GraphicView as DalvaZa).EventHandlers(EventType.SetProperties, e);
            }
        }
        #endregion

        #region copy, rebuild
        public override void Duplicate(BGGraph graph)
        {
            base.Duplicate(graph);
            PGCmpntBase cmpnt = graph as PGCmpntBase;
            if (cmpnt == null)
                return;
            m_strName = cmpnt.m_strName;
            m_customName = cmpnt.m_customName;
            m_clrLine = cmpnt.m_clrLine;
            m_bEnable = cmpnt.m_bEnable;
            m_bError = cmpnt.m_bError;
            m_bDiag = cmpnt.m_bDiag;
            foreach (BGGraph inner in m_graphList)
            {
                inner.GraphOwner = this;
            }
        }

        /// <summary>
        /// After loading, the pins go back into their layer's node table.
        /// </summary>
        public override void RebuildData()
        {
            base.RebuildData();
            BGLayer layer = GraphOwner as BGLayer;
            if (layer == null)
                return;
            foreach (BGNode node in m_nodeList)
            {
                layer.IDToNodeDict[node.GraphID] = node;
            }
        }
        #endregion

        #region serialize
        public PGCmpntBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_bEnable = info.GetBoolean("PGCmpntBase.enable");
            m_bError = info.GetBoolean("PGCmpntBase.error");
            m_bDiag = info.GetBoolean("PGCmpntBase.diag");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("PGCmpntBase.enable", m_bEnable);
            info.AddValue("PGCmpntBase.error", m_bError);
            info.AddValue("PGCmpntBase.diag", m_bDiag);
        }
        #endregion
    }
}
