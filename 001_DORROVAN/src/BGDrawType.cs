/*
 * Caches GDI+ pens, solid brushes and fonts, keyed by the values they are built from, so repeated
 * drawing reuses one object per distinct setting instead of creating new ones. Get methods look up
 * the key and, on a miss, build the object and store it. Set methods insert or replace an entry
 * under the same key, which lets a caller preload its own object. Shapes reach the cache through
 * the static Instance, which is created lazily, and AddRef and Destroy keep a count that decides
 * when every cached object is disposed and the instance dropped.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace DORROVAN
{
    public class BGDrawType //绘图类型
    {
        /// <summary>
        /// Keys join the ARGB value, the width to three decimals, the style and the dash cap with
        /// ___. GetPen and SetPen must build the same string, or their entries would not match.
        /// </summary>
        private Dictionary<string, Pen> m_dictPenType = new Dictionary<string, Pen>(10);
        private Dictionary<int, SolidBrush> m_dictSolidBrush = new Dictionary<int, SolidBrush>(10);
        private Dictionary<string, Font> m_dictFont = new Dictionary<string, Font>(10);
        private long m_lRef;
        private static BGDrawType m_BGDrawType;
        //加速绘制类型, 缓存画笔, 画刷和字体
        /// <summary>
        /// A solid pen with a flat dash cap.
        /// </summary>
        public Pen GetPen(Color clr, float fPenWidth)
        {
            return GetPen(clr, fPenWidth, 0, (long)DashCap.Flat);
        }

        public virtual Pen GetPen(Color clr, float fPenWidth, long lPenStyle, long lDashCap)
        {
            // Widths are rounded in the key: 2.0001 and 2.0004 both give 2.000, so the second call
            // returns the pen first built with width 2.0001. The returned pen is shared, so
            // changing or disposing it affects every caller with that key.
            var key = $"{clr.ToArgb()}___{fPenWidth:F3}___{lPenStyle}___{lDashCap}";
            Pen pen;
            if (m_dictPenType.TryGetValue(key, out pen))
            {
                return pen;
            }
            else
            {
                pen = new Pen(clr, fPenWidth);
                // Values 0 to 4 map onto DashStyle Solid through DashDotDot. Values of 5 and
                // above, which would reach Custom, are drawn as Dot.
                if (lPenStyle < 5)
                {
                    pen.DashStyle = (DashStyle)lPenStyle;
                }
                else
                {
                    pen.DashStyle = DashStyle.Dot;
                }
                pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Center;
                pen.DashCap = (DashCap)lDashCap;
                m_dictPenType.Add(key, pen);
                return pen;
            }
        }

        public virtual void SetPen(Color clr, float fPenWidth, long lPenStyle, long lDashCap, Pen pen)
        {
            string chKey;

            chKey = string.Format("{0}___{1:F3}___{2}___{3}", clr.ToArgb(), fPenWidth, lPenStyle, lDashCap);
            if (m_dictPenType.ContainsKey(chKey))
            {
                m_dictPenType[chKey] = pen;
            }
            else
            {
                m_dictPenType.Add(chKey, pen);
            }
        }

        public SolidBrush GetSolidBrush(Color brushColor)
        {
            if (m_dictSolidBrush.TryGetValue(brushColor.ToArgb(), out var brush) == true)
            {
                return brush;
            }

            brush = new SolidBrush(brushColor);
            SetSolidBrush(brushColor.ToArgb(), brush);
            return brush;
        }

        public void SetSolidBrush(int nBrushColor, SolidBrush brush)
        {
            if (brush == null)
            {
                return;
            }

            if (m_dictSolidBrush.ContainsKey(nBrushColor))
            {
                m_dictSolidBrush[nBrushColor] = brush;
            }
            else
            {
                m_dictSolidBrush.Add(nBrushColor, brush);
            }
        }

        public Font GetFont(string szFontName, float fFontSize, long lFontStyle)
        {
            var key = $"{szFontName}___{fFontSize:F3}___{lFontStyle}";
            if (m_dictFont.TryGetValue(key, out var eFont))
            {
                return eFont;
            }

            // GraphicsUnit.World makes the size follow the Graphics transform, so text scales with
            // the drawing.
            eFont = new Font(szFontName, fFontSize, (FontStyle)lFontStyle, GraphicsUnit.World);
            SetFont(szFontName, fFontSize, lFontStyle, eFont);
            return eFont;
        }

        public void SetFont(string szFontName, float fFontSize, long lFontStyle, Font font)
        {
            var key = $"{szFontName}___{fFontSize:F3}___{lFontStyle}";
            if (m_dictFont.ContainsKey(key))
            {
                m_dictFont[key] = font;
            }
            else
            {
                m_dictFont.Add(key, font);
            }
        }

        /// <summary>
        /// Entries are removed without being disposed, so objects already handed out stay usable.
        /// </summary>
        public void ClearAccelerate()
        {
            m_dictPenType.Clear();
            m_dictSolidBrush.Clear();
            m_dictFont.Clear();
        }

        public long AddRef(long lAddRef)
        {
            m_lRef += lAddRef;
            return m_lRef;
        }

        public static bool HaveInstance()
        {
            return m_BGDrawType != null;
        }

        public static BGDrawType Instance()
        {
            if (m_BGDrawType == null)
            {
                m_BGDrawType = new BGDrawType();
            }
            return m_BGDrawType;
        }

        /// <summary>
        /// Instance does not add to the count, so with no AddRef a single Destroy drops it to -1
        /// and releases everything. After AddRef(2), the first Destroy leaves 1; the second reaches
        /// 0, disposes every cached pen, brush and font, and clears the instance so the next
        /// Instance starts empty.
        /// </summary>
        public static void Destroy()
        {
            if (m_BGDrawType != null)
            {
                m_BGDrawType.m_lRef--;

                if (m_BGDrawType.m_lRef <= 0)
                {
                    foreach (var pen in m_BGDrawType.m_dictPenType.Values)
                    {
                        pen.Dispose();
                    }

                    foreach (var brush in m_BGDrawType.m_dictSolidBrush.Values)
                    {
                        brush.Dispose();
                    }

                    foreach (var font in m_BGDrawType.m_dictFont.Values)
                    {
                        font.Dispose();
                    }

                    m_BGDrawType = null;
                }
            }
        }

        public BGDrawType()
        {
        }
    }
}
