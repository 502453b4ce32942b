/*
 * Static wrappers that pass lines, polylines, polygons, ellipses, text, images and paths to a GDI+
 * Graphics. Each _GdiP method draws only when the Graphics is non-null and the token is -1, and
 * draws nothing in every other case. Every method returns true whatever happened, so the return
 * value carries no information. The shapes here, such as BGEllipse and BGImage, call them with -1
 * and with pens and brushes taken from BGDrawType.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DORROVAN
{
    public class BGDrawHelper
    {
        /// <summary>
        /// With pt1 (0,0), pt2 (10,0) and token -1, one segment is drawn. The same call with token
        /// 0 or a null Graphics draws nothing and still returns true.
        /// </summary>
        public static bool DrawLine_GdiP(Graphics graphics, long lDrawToken, Pen pen, PointF pt1, PointF pt2)
        {
            if (graphics != null && lDrawToken == -1)
            {
                graphics.DrawLine(pen, pt1, pt2);               
            }

            return true;
        }

        public static bool DrawLines_GdiP(Graphics graphics, long lDrawToken, Pen pen, PointF[] points, int count)
        {
            if (graphics != null && lDrawToken == -1)
            {
                graphics.DrawLines(pen, points);                
            }

            return true;
        }

        public static bool FillPolygon_GdiP(Graphics graphics, long lDrawToken, Brush brush, PointF[] points, int count)
        {
            if (graphics != null && lDrawToken == -1)
            {
                graphics.FillPolygon(brush, points);
            }

            return true;
        }

        public static bool DrawPolygon_GdiP(Graphics graphics, long lDrawToken, Pen pen, PointF[] points, int count)
        {
            if (graphics != null && lDrawToken == -1)
            {
                graphics.DrawPolygon(pen, points);
            }

            return true;
        }

        public static bool DrawString_GdiP(Graphics graphics, long lDrawToken, string szText, Font font, RectangleF layoutRect, StringFormat stringFormat, Brush brush)
        {
            if (graphics != null && lDrawToken == -1)
            {
                graphics.DrawString(szText, font, brush, layoutRect, stringFormat);
            }

            return true;
        }

        public static bool DrawImage_GdiP(Graphics graphics, long lDrawToken, Image image, RectangleF rect)
        {
            if (graphics != null && lDrawToken == -1)
            {
                graphics.DrawImage(image, rect);
            }

            return true;
        }

        public static bool FillEllipse_GdiP(Graphics graphics, long lDrawToken, Brush brush, RectangleF rect)
        {
            if (graphics != null && lDrawToken == -1)
            {
                graphics.FillEllipse(brush, rect);
            }

            return true;
        }

        public static bool DrawEllipse_GdiP(Graphics graphics, long lDrawToken, Pen pen, RectangleF rect)
        {
            if (graphics != null && lDrawToken == -1)
            {
                graphics.DrawEllipse(pen, rect);
            }

            return true;
        }

        /// <summary>
        /// Unlike the _GdiP methods, this one has no guard: it draws whatever the token is, and a
        /// null Graphics raises NullReferenceException. The token also comes last here, not second.
        /// </summary>
        public static bool DrawString(Graphics graphics, string szText, Font font, RectangleF layoutRect, StringFormat stringFormat, Brush brush, long lDrawToken)
        {
            graphics.DrawString(szText, font, brush, layoutRect, stringFormat);
            return true;
        }

        /// <summary>
        /// Fills whatever path it is given; the rounded outline comes from how the caller builds
        /// the path.
        /// </summary>
        public static bool FillRoundedRectangle_GdiP(Graphics graphics, long lDrawToken, Brush brush, GraphicsPath path)
        {
            if (graphics != null && lDrawToken == -1)
            {
                graphics.FillPath(brush, path);
            }

            return true;
        }

        public static bool DrawRoundedRectangle_GdiP(Graphics graphics, long lDrawToken, Pen pen, GraphicsPath path)
        {
            if (graphics != null && lDrawToken == -1)
            {
                graphics.DrawPath(pen, path);
            }

            return true;
        }

    }
}
