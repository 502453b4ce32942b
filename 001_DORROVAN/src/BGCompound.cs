using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace DORROVAN
{
    /// <summary>
    /// A shape made of other shapes that owns pins (BGNode): the base of the logic editor's
    /// components. The template it was made from is found again by its names after loading.
    /// </summary>
    [Serializable]
    public class BGCompound : BGGraph
    {
        protected List<BGNode> m_nodeList = new List<BGNode>();
        protected List<BGGraph> m_graphList = new List<BGGraph>();
        protected AbstractTemplate m_templateCompound;
        protected string m_strTemplateName = "";
        protected string m_strTemplateLableName = "";

        public BGCompound()
        {
        }

        public BGCompound(RectangleF rect) : base(rect)
        {
        }

        /// <summary>
        /// Draws the inner shapes, then the pins.
        /// </summary>
        public override void Draw(Graphics g, RectangleF rect, bool bFlash)
        {
            foreach (BGGraph graph in m_graphList)
            {
                graph.Draw(g, rect, bFlash);
            }
            foreach (BGNode node in m_nodeList)
            {
                node.Draw(g, rect, bFlash);
            }
        }

        /// <summary>
        /// Moves the pins and the inner shapes; the compound's own bound is moved by the caller.
        /// </summary>
        public override void Offset(PointF offset)
        {
            foreach (BGGraph graph in m_graphList)
            {
                graph.Offset(offset);
            }
            foreach (BGNode node in m_nodeList)
            {
                node.Offset(offset);
            }
        }

        public override void Duplicate(BGGraph graph)
        {
            base.Duplicate(graph);
            BGCompound compound = graph as BGCompound;
            if (compound == null)
            {
                return;
            }
            m_templateCompound = compound.m_templateCompound;
            m_strTemplateName = compound.m_strTemplateName;
            m_strTemplateLableName = compound.m_strTemplateLableName;
            m_graphList = new List<BGGraph>();
            foreach (BGGraph inner in compound.m_graphList)
            {
                m_graphList.Add(inner.Clone());
            }
            m_nodeList = new List<BGNode>();
            foreach (BGNode node in compound.m_nodeList)
            {
                BGNode newNode = (BGNode)node.Clone();
                newNode.GraphOwner = this;
                m_nodeList.Add(newNode);
            }
        }

        /// <summary>
        /// Pins point back at their compound after loading.
        /// </summary>
        public override void RebuildData()
        {
            foreach (BGNode node in m_nodeList)
            {
                node.GraphOwner = this;
                node.GraphicBelonged = m_graphicBelonged;
            }
            foreach (BGGraph graph in m_graphList)
            {
                graph.GraphOwner = this;
                graph.GraphicBelonged = m_graphicBelonged;
            }
        }

        public BGCompound(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            m_nodeList = (List<BGNode>)info.GetValue("BGCompound.nodeList", typeof(List<BGNode>));
            m_graphList = (List<BGGraph>)info.GetValue("BGCompound.graphList", typeof(List<BGGraph>));
            m_strTemplateName = info.GetString("BGCompound.templateName");
            m_strTemplateLableName = info.GetString("BGCompound.templateLableName");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("BGCompound.nodeList", m_nodeList, typeof(List<BGNode>));
            info.AddValue("BGCompound.graphList", m_graphList, typeof(List<BGGraph>));
            info.AddValue("BGCompound.templateName", m_strTemplateName, typeof(string));
            info.AddValue("BGCompound.templateLableName", m_strTemplateLableName, typeof(string));
        }
    }
}
