using System;
using System.Drawing;
using System.Text.RegularExpressions;

namespace DORROVAN
{
    /// <summary>
    /// Settings and geometry helpers shared by all parts.
    /// </summary>
    public static class BGCommonDef
    {
        /// <summary>
        /// Version of the project file being read. ProjectVersionHelper sets it first when a file
        /// is loaded; new objects are in the newest layout.
        /// </summary>
        public static int s_projectConfigVersion = 38;

        /// <summary>
        /// What the current serialization is for; it picks the keys written and read.
        /// </summary>
        public static FilePurpose s_filePurpose = FilePurpose.None;

        /// <summary>
        /// Names shown for the modules in trees and labels.
        /// </summary>
        public static string s_mc12ReplacementName = "MC12";
        public static string s_mc20ReplacementName = "MC20";
        public static string s_io0842ReplacementName = "IO0842";
        public static string s_en0000ReplacementName = "EN0000";

        /// <summary>
        /// Colour of pins and lines that are not in use.
        /// </summary>
        public static Color s_colorBscGraphNotInUse = Color.LightGray;

        public static RectangleF CalcBound(PointF[] pts, int nCount)
        {
            float left = pts[0].X, top = pts[0].Y, right = pts[0].X, bottom = pts[0].Y;
            for (int i = 1; i < nCount; i++)
            {
                left = Math.Min(left, pts[i].X);
                top = Math.Min(top, pts[i].Y);
                right = Math.Max(right, pts[i].X);
                bottom = Math.Max(bottom, pts[i].Y);
            }
            return RectangleF.FromLTRB(left, top, right, bottom);
        }

        public static Rectangle CalcBound(Point[] pts, int nCount)
        {
            int left = pts[0].X, top = pts[0].Y, right = pts[0].X, bottom = pts[0].Y;
            for (int i = 1; i < nCount; i++)
            {
                left = Math.Min(left, pts[i].X);
                top = Math.Min(top, pts[i].Y);
                right = Math.Max(right, pts[i].X);
                bottom = Math.Max(bottom, pts[i].Y);
            }
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        public static PointF LeftCenter(RectangleF rect)
        {
            return new PointF(rect.Left, rect.Top + rect.Height / 2.0f);
        }

        public static PointF RightCenter(RectangleF rect)
        {
            return new PointF(rect.Right, rect.Top + rect.Height / 2.0f);
        }

        public static RectangleF Offset(RectangleF rect, PointF ptDelta)
        {
            rect.Offset(ptDelta);
            return rect;
        }

        /// <summary>
        /// Corners clockwise from the top left.
        /// </summary>
        public static void GetRectConners(RectangleF rect, ref PointF[] ptConners)
        {
            ptConners[0] = new PointF(rect.Left, rect.Top);
            ptConners[1] = new PointF(rect.Right, rect.Top);
            ptConners[2] = new PointF(rect.Right, rect.Bottom);
            ptConners[3] = new PointF(rect.Left, rect.Bottom);
        }

        /// <summary>
        /// Where the end rectangle lies from the start rectangle: 0 above it, 1 below it, 2 when
        /// they overlap vertically.
        /// </summary>
        public static int GetRelativePosition(RectangleF rectStart, RectangleF rectEnd)
        {
            if (rectEnd.Bottom < rectStart.Top)
            {
                return 0;
            }
            if (rectEnd.Top > rectStart.Bottom)
            {
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// A point one pixel short of ptEnd on the line from ptStart, so that the line drawn to it
        /// does not lie under the cursor.
        /// </summary>
        public static Point GetApproxPointOnTheStraightLine(Point ptStart, Point ptEnd)
        {
            return new Point(ptEnd.X - Math.Sign(ptEnd.X - ptStart.X), ptEnd.Y - Math.Sign(ptEnd.Y - ptStart.Y));
        }

        public static bool IsInTheSameVertLine(PointF pt1, PointF pt2)
        {
            return Math.Abs(pt1.X - pt2.X) < 0.000001f;
        }

        public static bool IsInTheSameHorizLine(PointF pt1, PointF pt2)
        {
            return Math.Abs(pt1.Y - pt2.Y) < 0.000001f;
        }

        public static bool IsColorSame(Color clr1, Color clr2)
        {
            return clr1.ToArgb() == clr2.ToArgb();
        }

        public static bool IsRectangleCompletelyInside(RectangleF rectOuter, RectangleF rectInner)
        {
            return rectOuter.Contains(rectInner);
        }

        /// <summary>
        /// A default page name is the word for page followed by a number.
        /// </summary>
        public static bool IsPageNameDefault_zh(string strName)
        {
            return strName != null && Regex.IsMatch(strName, "^页面\\d+$");
        }

        public static bool IsPageNameDefault_en(string strName)
        {
            return strName != null && Regex.IsMatch(strName, "^Page\\d+$");
        }

        /// <summary>
        /// The int held in two bytes at offset, high byte first (addresses and key codes of the
        /// address library).
        /// </summary>
        public static int bytesToInt(byte[] src, int offset)
        {
            return ((src[offset] & 0xFF) << 8) | (src[offset + 1] & 0xFF);
        }

        /// <summary>
        /// The low two bytes of value, little-endian.
        /// </summary>
        public static byte[] intToBytes2(int value)
        {
            return new byte[] { (byte)(value & 0xFF), (byte)((value >> 8) & 0xFF) };
        }
    }
}
