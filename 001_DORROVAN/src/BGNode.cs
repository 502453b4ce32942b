using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace DORROVAN
{
    /// <summary>
    /// One end of a link: the link line and the node at its other end.
    /// </summary>
    public class LinkInfo
    {
        public BGLinkLine m_LineConnected;
        public BGNode m_NodeConnected;

        public LinkInfo(BGLinkLine line, BGNode nodeConnected)
        {
            m_LineConnected = line;
            m_NodeConnected = nodeConnected;
        }
    }

    /// <summary>
    /// A pin of a compound (its GraphOwner). Links are not saved with the node: the page rebuilds
    /// them after loading.
    /// </summary>
    [Serializable]
    public class BGNode : BGGraph
    {
        protected NodeType m_eNodeType;
        protected NodeDataType m_eNodeDataType;
        protected NodeBusinessType m_eNodeBsnssType;
        protected int m_nNodeOrderNum;
        protected long m_lRelatedTextGraphId = -1;
        protected bool m_bBeInverted;
        protected bool m_bBeConfigurable = true;
        protected int m_nAddrInDataStack = -1;
        protected int m_nNodeValue;
        protected List<LinkInfo> m_nodeLinksInfo = new List<LinkInfo>();

        public BGNode()
        {
        }

        public BGNode(RectangleF rect) : base(rect)
        {
        }

        public NodeType NodeType
        {
            get { return m_eNodeType; }
            set { m_eNodeType = value; }
        }

        public NodeDataType NodeDataType
        {
            get { return m_eNodeDataType; }
            set { m_eNodeDataType = value; }
        }

        public NodeBusinessType NodeBsnssType
        {
            get { return m_eNodeBsnssType; }
            set { m_eNodeBsnssType = value; }
        }

        /// <summary>
        /// Position of the pin on its side of the compound, from 1.
        /// </summary>
        public int NodeOrderNum
        {
            get { return m_nNodeOrderNum; }
            set { m_nNodeOrderNum = value; }
        }

        public long RelatedTextGraphId
        {
            get { return m_lRelatedTextGraphId; }
            set { m_lRelatedTextGraphId = value; }
        }

        public bool BeInverted
        {
            get { return m_bBeInverted; }
            set { m_bBeInverted = value; }
        }

        public bool BeConfigurable
        {
            get { return m_bBeConfigurable; }
            set { m_bBeConfigurable = value; }
        }

        /// <summary>
        /// Address of the pin's value in the controller's data stack; -1 until assigned.
        /// </summary>
        public int AddrInDataStack
        {
            get { return m_nAddrInDataStack; }
            set { m_nAddrInDataStack = value; }
        }

        /// <summary>
        /// Value shown in simulation and online monitoring.
        /// </summary>
        public int NodeValue
        {
            get { return m_nNodeValue; }
            set { m_nNodeValue = value; }
        }

        public List<LinkInfo> NodeLinksInfo
        {
            get { return m_nodeLinksInfo; }
            set { m_nodeLinksInfo = value; }
        }

        public bool IsNodeLinked()
        {
            return m_nodeLinksInfo.Count > 0;
        }

        /// <summary>
        /// A left (input) pin takes one link only.
        /// </summary>
        public bool IsLeftNodeAllowedToLink(BGNode node)
        {
            return node.NodeType != NodeType.INPUT || !node.IsNodeLinked();
        }

        /// <summary>
        /// Removes every link of this pin from the pins at the other ends.
        /// </summary>
        public void DisconnectAll()
        {
            foreach (LinkInfo link in m_nodeLinksInfo)
            {
                if (link.m_NodeConnected != null)
                {
                    link.m_NodeConnected.NodeLinksInfo.RemoveAll(other => other.m_LineConnected == link.m_LineConnected);
                }
            }
            m_nodeLinksInfo.Clear();
        }

        public void ChangeNodeToBeInUse()
        {
            m_bInUse = true;
            m_clrLine = s_clrLine;
            m_clrForeground = s_clrFore;
        }

        public override void Draw(Graphics g, RectangleF rect, bool bFlash)
        {
            if (!m_bInUse)
            {
                return;
            }
            Pen pen = BGDrawType.Instance().GetPen(GetLineColor(bFlash), 1, 0, 0);
            float fMidY = m_rectBound.Top + m_rectBound.Height / 2;
            BGDrawHelper.DrawLine_GdiP(g, -1, pen, new PointF(m_rectBound.Left, fMidY), new PointF(m_rectBound.Right, fMidY));
            if (m_bBeInverted)
            {
                float d = m_rectBound.Height / 2;
                RectangleF circle = new RectangleF(m_eNodeType == NodeType.INPUT ? m_rectBound.Right - d : m_rectBound.Left, fMidY - d / 2, d, d);
                BGDrawHelper.DrawEllipse_GdiP(g, -1, pen, circle);
            }
        }

        public override void Duplicate(BGGraph graph)
        {
            base.Duplicate(graph);
            BGNode node = graph as BGNode;
            if (node != null)
            {
                m_eNodeType = node.m_eNodeType;
                m_eNodeDataType = node.m_eNodeDataType;
                m_eNodeBsnssType = node.m_eNodeBsnssType;
                m_nNodeOrderNum = node.m_nNodeOrderNum;
                m_lRelatedTextGraphId = node.m_lRelatedTextGraphId;
                m_bBeInverted = node.m_bBeInverted;
                m_bBeConfigurable = node.m_bBeConfigurable;
                m_nAddrInDataStack = node.m_nAddrInDataStack;
            }
        }

        public BGNode(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            m_eNodeType = (NodeType)info.GetInt32("BGNode.nodeType");
            m_eNodeDataType = (NodeDataType)info.GetInt32("BGNode.nodeDataType");
            m_eNodeBsnssType = (NodeBusinessType)info.GetInt32("BGNode.nodeBsnssType");
            m_nNodeOrderNum = info.GetInt32("BGNode.nodeOrderNum");
            m_lRelatedTextGraphId = info.GetInt64("BGNode.relatedTextGraphId");
            m_bBeInverted = info.GetBoolean("BGNode.beInverted");
            m_bBeConfigurable = info.GetBoolean("BGNode.beConfigurable");
            m_nAddrInDataStack = info.GetInt32("BGNode.addrInDataStack");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("BGNode.nodeType", (int)m_eNodeType);
            info.AddValue("BGNode.nodeDataType", (int)m_eNodeDataType);
            info.AddValue("BGNode.nodeBsnssType", (int)m_eNodeBsnssType);
            info.AddValue("BGNode.nodeOrderNum", m_nNodeOrderNum);
            info.AddValue("BGNode.relatedTextGraphId", m_lRelatedTextGraphId);
            info.AddValue("BGNode.beInverted", m_bBeInverted);
            info.AddValue("BGNode.beConfigurable", m_bBeConfigurable);
            info.AddValue("BGNode.addrInDataStack", m_nAddrInDataStack);
        }
    }
}
