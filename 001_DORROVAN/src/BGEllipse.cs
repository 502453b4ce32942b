/*
 * An ellipse shape drawn inside its bounding rectangle. As a circle it is filled with the
 * foreground brush when a hatch style is set and then outlined with the line pen; the point shape
 * draws nothing. Pens and brushes come from the shared BGDrawType cache, and serialization adds
 * the shape as an int after the base fields.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;

namespace DORROVAN
{
    [Serializable]
    public class BGEllipse : BGGraph
    {
        protected EllipseShape m_eShape;
        public BGEllipse(RectangleF rect) : base(rect)
        {
            m_eShape = EllipseShape.SHAPE_CIRCLE;
        }
        public override void Destory()
        {
            base.Destory();
            // After Destory the shape is a point, so Draw paints nothing until SetShape is called
            // again.
            m_eShape = EllipseShape.SHAPE_POINT;
        }

        public EllipseShape GetShape()
        {
            return m_eShape;
        }
        public void SetShape(EllipseShape es)
        {
            m_eShape = es;
        }

        public bool CanFill()
        {
            return false;
        }

        //用 System.Drawing 绘制器
        public override void Draw(Graphics g, RectangleF rect, bool bFlash)
        {
            //画笔属性
            Pen pen = BGDrawType.Instance().GetPen(GetLineColor(bFlash), m_fLineWeight, m_nLineStyle, (int)m_eDashCap);
            var brush = BGDrawType.Instance().GetSolidBrush(GetForegroundColor(bFlash));

            switch (m_eShape)
            {
                case EllipseShape.SHAPE_CIRCLE:
                    {
                        // Filling comes first so the outline is painted over the edge of the fill
                        // and stays visible.
                        if (IsFill())
                        {
                            BGDrawHelper.FillEllipse_GdiP(g, -1, brush, m_rectBound);
                        }
                        BGDrawHelper.DrawEllipse_GdiP(g, -1, pen, m_rectBound);
                        break;
                    }
                case EllipseShape.SHAPE_POINT:
                default: break;
            }

        }

        public override void Offset(PointF offset)
        {
            m_rectBound.Offset(offset);
        }
        public override void Duplicate(BGGraph graph)
        {
            base.Duplicate(graph);
        }
        public BGEllipse( SerializationInfo info, StreamingContext context)
                    : base(info, context)
        {
            // Stored as its int value under this key, so reordering the EllipseShape members would
            // change saved shapes when they are reloaded.
            m_eShape = (EllipseShape)info.GetInt32("BGEllipse.Shape");
        }
        public override void GetObjectData(SerializationInfo info,StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("BGEllipse.Shape", (int)m_eShape, typeof(int));
        }
    }
}
