using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using DORROVAN;

namespace DalvaZa
{
    /// <summary>
    /// An input element: its template's image with its name beside it and one pin on the right
    /// that drives the blocks linked to it.
    /// </summary>
    [Serializable]
    public class PGCmpntInput : PGCmpntBase
    {
        public PGCmpntInput()
            : base()
        {
        }

        public PGCmpntInput(RectangleF rect)
            : base(rect)
        {
        }

        /// <summary>
        /// Image of 30 by 20 at the left, the name to its right.
        /// </summary>
        protected override void CreateShapes()
        {
            BGImage img = new BGImage(new RectangleF(0, 0, 30, 20));
            img.SetImage(m_templateCompound != null ? m_templateCompound.TemplateImage : null);
            img.GraphOwner = this;
            m_graphList.Add(img);

            BGText text = new BGText(new RectangleF(32, 0, 0, 0));
            text.GraphOwner = this;
            m_graphList.Add(text);
            ShowName();
        }

        /// <summary>
        /// The text shows the custom name, or the name while there is none.
        /// </summary>
        protected void ShowName()
        {
            foreach (BGGraph graph in m_graphList)
            {
                BGText text = graph as BGText;
                if (text != null)
                {
                    float fMidY = m_graphList[0].m_rectBound.Top + m_graphList[0].m_rectBound.Height / 2;
                    text.TextContent = string.IsNullOrEmpty(m_customName) ? m_strName : m_customName;
                    text.FitContent();
                    text.m_rectBound.Y = fMidY - text.m_rectBound.Height / 2;
                }
            }
        }

        /// <summary>
        /// The pin sits at the middle of the component's right edge.
        /// </summary>
        protected virtual void CreateNodes()
        {
            PointF pt = BGCommonDef.RightCenter(m_rectBound);
            CreateNode(NodeType.OUTPUT, 1, m_strName, new RectangleF(pt.X, pt.Y - 5, 10, 10));
        }

        public override bool CreateDefaultComponent(string sGraphName)
        {
            if (!base.CreateDefaultComponent(sGraphName))
                return false;
            if (m_nodeList.Count == 0)
                CreateNodes();
            return true;
        }

        public override void Offset(PointF offset)
        {
            base.Offset(offset);
            m_rectBound.Offset(offset);
        }

        /// <summary>
        /// A new name is shown at once; the bound grows or shrinks with it.
        /// </summary>
        public override void ChangeGraphName(string strName)
        {
            m_strName = strName;
            ShowName();
            RecalBound();
        }

        public override void ChangeCustomName(string name)
        {
            m_customName = name;
            ShowName();
            RecalBound();
        }

        public PGCmpntInput(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
