using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace DORROVAN
{
    /// <summary>
    /// A wire between two pins: index 0 is the pin the drag started from, index 1 the pin it
    /// ended on. Its points are saved; its links are rebuilt by the page after loading.
    /// </summary>
    [Serializable]
    public class BGLinkLine : BGPolyline
    {
        protected BGNode[] m_linkedNodesArray = new BGNode[2];

        public BGLinkLine()
        {
            m_clrLine = s_clrLinkLine;
            m_fLineWeight = s_fWidthLinkLine;
        }

        public BGLinkLine(RectangleF rect) : base(rect)
        {
            m_clrLine = s_clrLinkLine;
            m_fLineWeight = s_fWidthLinkLine;
        }

        public BGNode[] LinkedNodesArray
        {
            get { return m_linkedNodesArray; }
            set { m_linkedNodesArray = value; }
        }

        /// <summary>
        /// Takes the route's points; a reversed route was planned from the end, so it is turned
        /// back to run from the start pin.
        /// </summary>
        public void SetPointsArray(bool bRecalcBound, bool bReversed, List<PointF> pts)
        {
            List<PointF> points = new List<PointF>(pts);
            if (bReversed)
            {
                points.Reverse();
            }
            m_nPointsCount = points.Count;
            SetPointsArray(bRecalcBound, points.ToArray());
        }

        /// <summary>
        /// Records the link at both pins. Fails when an end is missing.
        /// </summary>
        public bool AddNodesLinkInfo()
        {
            if (m_linkedNodesArray == null || m_linkedNodesArray.Length != 2 || m_linkedNodesArray[0] == null || m_linkedNodesArray[1] == null)
            {
                return false;
            }
            m_linkedNodesArray[0].NodeLinksInfo.Add(new LinkInfo(this, m_linkedNodesArray[1]));
            m_linkedNodesArray[1].NodeLinksInfo.Add(new LinkInfo(this, m_linkedNodesArray[0]));
            return true;
        }

        /// <summary>
        /// Removes this line from both pins' links.
        /// </summary>
        public void UntieLink()
        {
            if (m_linkedNodesArray == null)
            {
                return;
            }
            foreach (BGNode node in m_linkedNodesArray)
            {
                if (node != null)
                {
                    node.NodeLinksInfo.RemoveAll(link => link.m_LineConnected == this);
                }
            }
        }

        /// <summary>
        /// Whether rect touches a segment of the line, each segment grown by a few pixels so a
        /// thin line can be clicked.
        /// </summary>
        public bool IntersectsExpanded(RectangleF rect)
        {
            const float fExpand = 3.0f;
            for (int i = 0; i + 1 < m_nPointsCount && i + 1 < m_ptArray.Length; i++)
            {
                RectangleF seg = BGCommonDef.CalcBound(new PointF[] { m_ptArray[i], m_ptArray[i + 1] }, 2);
                seg.Inflate(fExpand, fExpand);
                if (seg.IntersectsWith(rect))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// In simulation, online monitoring and forced mode the line takes the colour of the value 1
        /// while a pin it links holds a value other than 0; otherwise the link-line colour.
        /// </summary>
        public override void SetPatternInSim()
        {
            bool bValIs1 = false;
            foreach (BGNode node in m_linkedNodesArray)
            {
                bValIs1 |= node != null && node.NodeValue != 0;
            }
            m_clrLine = (s_bSimulationMode || s_bOnlineMonitorMode || s_bForcedSimMode) && bValIs1 ? s_clr_valIs1 : s_clrLinkLine;
        }

        public override void Duplicate(BGGraph graph)
        {
            base.Duplicate(graph);
            BGLinkLine line = graph as BGLinkLine;
            if (line != null && line.m_linkedNodesArray != null)
            {
                m_linkedNodesArray = (BGNode[])line.m_linkedNodesArray.Clone();
            }
        }

        public BGLinkLine(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
