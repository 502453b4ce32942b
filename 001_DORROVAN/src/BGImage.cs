/*
 * An image shape that draws its image stretched into the bounding rectangle and draws nothing
 * without one. SetImage also records the rectangle's four corners, which Offset moves together
 * with the bound. Destory disposes the image, and serialization stores both the points and the
 * image after the base fields.
 */
using System.Runtime.Serialization;
using System.Drawing;
using System;

namespace DORROVAN
{
    [Serializable]
    public class BGImage : BGGraph
    {
        protected Image m_img;
        public int m_nFontStyle;

        /// <summary>
        /// Corners in the order top-left, bottom-left, bottom-right, top-right with y pointing
        /// down, as SetImage fills them.
        /// </summary>
        protected PointF[] m_arrPoints = new PointF[4];

        public BGImage()
        {
        }

        public BGImage(RectangleF rect) : base(rect)
        {
            m_img = null;
        }

        public override void Destory()
        {
            if (m_arrPoints != null && m_arrPoints.Length != 0)
            {
                Array.Clear(m_arrPoints, 0, m_arrPoints.Length);
                m_arrPoints = null;
            }

            if (m_img != null)
            {
                // The shape owns the image given to SetImage, so that image is unusable after
                // Destory.
                m_img.Dispose();
                m_img = null;
            }

            base.Destory();
        }

        public void SetImage(Image img)
        {
            m_img = img;
            // Corners come from m_rectBound at this moment, so set the bound first. Later changes
            // to m_rectBound, other than through Offset, do not update them.
            m_arrPoints[0] = new PointF(m_rectBound.X, m_rectBound.Y);
            m_arrPoints[1] = new PointF(m_rectBound.X, m_rectBound.Y + m_rectBound.Height);
            m_arrPoints[2] = new PointF(m_rectBound.X + m_rectBound.Width, m_rectBound.Y + m_rectBound.Height);
            m_arrPoints[3] = new PointF(m_rectBound.X + m_rectBound.Width, m_rectBound.Y);
        }
        //用 System.Drawing 绘制器
        public override void Draw(Graphics g, RectangleF rect, bool bFlash)
        {
            if (m_img == null)
            {
                return;
            }

            BGDrawHelper.DrawImage_GdiP(g, -1, m_img, m_rectBound);
        }
        protected void RecalBound()
        {

        }

        public override void Offset(PointF offset)
        {
            for (int i = 0; i < 4; ++i)
            {
                m_arrPoints[i].X += offset.X;
                m_arrPoints[i].Y += offset.Y;
            }

            m_rectBound.Offset(offset);
        }
        public override void Duplicate(BGGraph graph)
        {
            // Only base fields are copied; the image and corner points of this shape stay as they
            // were.
            base.Duplicate(graph);
        }

        public BGImage(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
            // Field initializers run before this body, so m_arrPoints is still the new
            // four-element array and GetType gives PointF[].
            m_arrPoints = (PointF[])info.GetValue("BGImage.points", m_arrPoints.GetType());
            m_img = (Image)info.GetValue("BGImage.img", typeof(Image));
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("BGImage.points", m_arrPoints, typeof(PointF[]));
            info.AddValue("BGImage.img", m_img, typeof(Image));
        }
    }
}
