/*
 * Models a serializable AB encoder input pin that is drawn as a row of four filled circles while
 * nothing is attached. Interval and diameter arrive as fractions of the parent bound's width and
 * are scaled to absolute sizes. CalcOutLinePoints lays out the circles from the pin position, so
 * it must run after those fields are set, and both constructors do this.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace PrideTro
{
    [Serializable]
    public class ABEncoderPin : Pin
    {
        private float rectInterval;
        private float rectDiameter;

        private RectangleF[] subRects = new RectangleF[4];

        public ABEncoderPin(int nId, int subId, PointF pos, SizeF size, RectangleF parentBound, float interval, float diameter) : base(
            nId, subId, pos, size, parentBound, PinType.TYPE_INPUT, DIType.TYPE_ENCODER_AB, PinSafetyType.TYPE_STANDARD)
        {
            // For example, interval 0.1 with parent width 200 puts the circles' left edges 20
            // units apart.
            rectInterval = interval * parentBound.Width;
            rectDiameter = diameter * parentBound.Width;
            CalcOutLinePoints();
        }
        public override void CalcOutLinePoints()
        {
            // The corners run top-left, top-right, bottom-left, bottom-right, which is not
            // clockwise order.
            this.m_outlinePoints = new PointF[4];
            this.m_outlinePoints[0] = new PointF(m_posInModule.X, m_posInModule.Y);
            this.m_outlinePoints[1] = new PointF(m_posInModule.X + m_size.Width, m_posInModule.Y);
            this.m_outlinePoints[2] = new PointF(m_posInModule.X, m_posInModule.Y + m_size.Height);
            this.m_outlinePoints[3] = new PointF(m_posInModule.X + m_size.Width, m_posInModule.Y + m_size.Height);

            for (int i = 0; i < 4; i++)
            {
                subRects[i].X = this.m_posInModule.X + i * rectInterval;
                subRects[i].Y = this.m_posInModule.Y;
                subRects[i].Width = rectDiameter;
                subRects[i].Height = rectDiameter;
            }

        }
        public override void Draw(Graphics graphics)
        {
            // The circles are drawn only when Element is null; otherwise this draws nothing.
            if (Element == null)
            {
                for (int i = 0; i < 4; i++)
                {
                    graphics.FillEllipse(Brushes.Red, subRects[i]);
                }
            }
        }

        public ABEncoderPin(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // These values were saved already scaled, so they are not multiplied by a width again.
            rectInterval = (float)info.GetValue("Interval", typeof(float));
            rectDiameter = (float)info.GetValue("Diameter", typeof(float));
            CalcOutLinePoints();
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("Interval", rectInterval);
            info.AddValue("Diameter", rectDiameter);
        }
    }
}
