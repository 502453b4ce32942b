/*
 * Holds a piece of drawable text as a BGGraph shape: its string, font name, size, colour, style
 * bits and string-format flags. It measures its own bounds, draws itself and serializes itself.
 * New instances take their font settings from BGGraph's static defaults. FitContent and Draw both
 * resize m_rectBound from a measurement, and Draw chooses between manual character wrapping and a
 * single call to BGDrawHelper depending on the graph's id, related main graph id and owner.
 * Serialization writes named entries and reads the same names back.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

namespace DORROVAN
{
    [Serializable]
    public class BGText : BGGraph
    {
        /// <summary>
        /// Starts with BGGraph's shared default font settings and only the NoWrap format flag, so
        /// text breaks only at explicit line breaks.
        /// </summary>
        public BGText()
            : base()
        {
            m_strFontName = BGGraph.s_strFontName;
            m_clrFont = BGGraph.s_clrFontColor;
            m_fFontSize = BGGraph.s_fFontSize;
            m_eFontStyle = BGGraph.s_eFontStyle;
            m_eStringFormatFlag = StringFormatFlags.NoWrap;
        }
        public BGText(RectangleF rect) : base(rect)
        {
            m_strFontName = BGGraph.s_strFontName;
            m_clrFont = BGGraph.s_clrFontColor;
            m_fFontSize = BGGraph.s_fFontSize;
            m_eFontStyle = BGGraph.s_eFontStyle;
            m_eStringFormatFlag = StringFormatFlags.NoWrap;
        }

        /// <summary>
        /// Returns the font settings to the shared defaults after the base cleanup, but leaves the
        /// font name and text empty rather than defaulted.
        /// </summary>
        public override void Destory() {
            base.Destory();

            m_clrFont = BGGraph.s_clrFontColor;
            m_fFontSize = BGGraph.s_fFontSize;
            m_eFontStyle = BGGraph.s_eFontStyle;
            m_eStringFormatFlag = StringFormatFlags.NoWrap;
            m_strFontName = "";
            m_strText = "";
        }
        /// <summary>
        /// Only the font style still comes from the shared default here; size, name and colour are
        /// taken from the arguments.
        /// </summary>
        public BGText(RectangleF rect, float fFontSize, string sFontName, Color clrFont)
            : base(rect)
        {
            m_strFontName = sFontName;
            m_clrFont = clrFont;
            m_fFontSize = fFontSize;
            m_eFontStyle = BGGraph.s_eFontStyle;
            m_eStringFormatFlag = StringFormatFlags.NoWrap;
        }
        #region
        //property
        public string TextContent
        {
            get { return m_strText; }
            set { m_strText = value; }
        }

        public Color FontColor 
        {
            get { return m_clrFont; }
            set { m_clrFont = value; }
        }
        public float FontSize
        {
            get { return m_fFontSize; }
            set { m_fFontSize = value; }
        }
        public FontStyle FontStyle
        {
            get { return m_eFontStyle; }
            set { m_eFontStyle = value; }
        }
        public string FontName
        {
            get { return m_strFontName; }
            set { m_strFontName = value; }
        }

        /// <summary>
        /// Read only by the manual line-break path in Draw; SizeF.Empty there means wrap at the
        /// bound's width instead.
        /// </summary>
        public SizeF MaxSizeAllowed {
            get { return m_maxSizeAllowed; }
            set { m_maxSizeAllowed = value; }
        }
        /// <summary>
        /// Sets or clears only the DirectionVertical bit, so NoWrap and the right-to-left bit are
        /// kept.
        /// </summary>
        public void SetVertical(bool bVertical) {
            if (bVertical)
                m_eStringFormatFlag |= StringFormatFlags.DirectionVertical;
            else
                m_eStringFormatFlag &= ~StringFormatFlags.DirectionVertical;
        }

        public void SetRightToLeft(bool bRightToLeft)
        {
            if (bRightToLeft)
                m_eStringFormatFlag |= StringFormatFlags.DirectionRightToLeft;
            else
                m_eStringFormatFlag &= ~StringFormatFlags.DirectionRightToLeft;
        }

        /// <summary>
        /// Style bits combine: calling SetBold(true) then SetItalic(true) leaves Bold | Italic, and
        /// clearing one keeps the other.
        /// </summary>
        public void SetBold(bool bBold) {
            if (bBold)
                m_eFontStyle |= FontStyle.Bold;
            else
                m_eFontStyle &= ~FontStyle.Bold;
        }

        public void SetItalic(bool bItalic)
        {
            if (bItalic)
                m_eFontStyle |=  FontStyle.Italic;
            else
                m_eFontStyle &= ~FontStyle.Italic;
        }

        public void SetUnderline(bool bUnderline)
        {
            if (bUnderline)
                m_eFontStyle |= FontStyle.Underline;
            else
                m_eFontStyle &= ~FontStyle.Underline;
        }
        /// <summary>
        /// True whenever the vertical bit is set, whatever other flags are present.
        /// </summary>
        public bool IsVertical()
        {
            return ((m_eStringFormatFlag & StringFormatFlags.DirectionVertical) != 0);
        }

        public bool IsRightToLeft()
        {
            return ((m_eStringFormatFlag & StringFormatFlags.DirectionRightToLeft) != 0);
        }
        #endregion

        /// <summary>
        /// Measures on a Graphics created for the screen window handle, so it can run outside a
        /// paint call. Only the bound's width and height change; its location stays.
        /// </summary>
        public void FitContent()
        {
            Graphics paintDevice = Graphics.FromHwnd(IntPtr.Zero);
            // The style enum is passed to the font lookup as its int value.
            Font font = BGDrawType.Instance().GetFont(m_strFontName, m_fFontSize, (int)m_eFontStyle);

            SizeF p4 = new SizeF(0, 0);
            StringFormat format = new StringFormat(m_eStringFormatFlag);
            format.Alignment = StringAlignment.Near;
            SizeF retSize = paintDevice.MeasureString(m_strText, font, p4, format);
            m_rectBound.Width = retSize.Width;
            m_rectBound.Height = retSize.Height;
        }

        /// <summary>
        /// Same measurement as FitContent(), but the layout area passed to MeasureString is sizeMax
        /// instead of a zero size.
        /// </summary>
        public void FitContent(SizeF sizeMax)
        {
            Graphics paintDevice = Graphics.FromHwnd(IntPtr.Zero);
            Font font = BGDrawType.Instance().GetFont(m_strFontName, m_fFontSize, (int)m_eFontStyle);

            StringFormat format = new StringFormat(m_eStringFormatFlag);
            format.Alignment = StringAlignment.Near;
            SizeF retSize = paintDevice.MeasureString(m_strText, font, sizeMax, format);
            m_rectBound.Width = retSize.Width;
            m_rectBound.Height = retSize.Height;
        }

        /// <summary>
        /// Empty text draws nothing on any path. In the second and third branches the whole string
        /// goes to BGDrawHelper at once, and no manual wrapping is done.
        /// </summary>
        public override void Draw(Graphics g, RectangleF rect, bool bFlash)
        {
            Font font = BGDrawType.Instance().GetFont(m_strFontName, m_fFontSize, (int)m_eFontStyle);
            SolidBrush drawBrush = BGDrawType.Instance().GetSolidBrush(m_clrFont);
            StringFormat format = new StringFormat(m_eStringFormatFlag);
            format.Alignment = StringAlignment.Near;

            // A graph with id 0, a related main graph id of -1 and no owner is drawn with the
            // character-wrapping routine, limited by MaxSizeAllowed or the bound width.
            if (m_lId == 0 && m_lRelaMainGraphId == -1 && m_Owner == null)
            {
                DrawStringWithLineBreaks(g, m_strText, font, drawBrush, m_rectBound, m_maxSizeAllowed, format);
            }
            else if (m_strText != "" && !m_rectBound.IsEmpty)
            {
                BGDrawHelper.DrawString(g, m_strText, font, m_rectBound, format, drawBrush, -1);
            }
            else if (m_strText != "" && m_rectBound.IsEmpty)
            {
                // This uses the drawing Graphics and not the format flags. Once the bound has a
                // size, later draws take the branch above.
                SizeF size = g.MeasureString(m_strText, font);
                m_rectBound.Width = size.Width;
                m_rectBound.Height = size.Height;
                BGDrawHelper.DrawString(g, m_strText, font, m_rectBound, format, drawBrush, -1);
            }
        }
        /// <summary>
        /// Wraps by single characters, not words. Before appending each character it measures the
        /// line built so far. If that width plus 10 exceeds the limit, it draws the line and starts
        /// a new one with the character. For example, with a limit of 100 and a line measuring 92,
        /// 92 + 10 = 102 &gt; 100, so the line is drawn and the character opens the next line.
        /// </summary>
        private void DrawStringWithLineBreaks(Graphics g, string text, Font font, Brush brush, RectangleF layoutRect, SizeF maxSize, StringFormat format) {
            float maxWidth = 0;
            // With a limit below 10 every test passes, since a measured width is never negative.
            // The first character then triggers an empty draw, and each character lands on its own
            // line.
            if (maxSize != SizeF.Empty) {
                maxWidth = maxSize.Width;
            } else {
                maxWidth = layoutRect.Width;
            }

            // Lines are stacked by the font's height on this Graphics, starting from the top of
            // the layout rectangle.
            float lineHeight = font.GetHeight(g);
            char[] chars = text.ToCharArray();
            StringBuilder currentLine = new StringBuilder();
            float currentY = layoutRect.Top;

            foreach (char c in chars) {
                var size = g.MeasureString(currentLine.ToString(), font);
                if (size.Width+10 > maxWidth) // 超出最大宽度，进行换行
                {
                    // Trailing whitespace is dropped from the finished line only; the character
                    // that caused the break starts the next line.
                    g.DrawString(currentLine.ToString().TrimEnd(), font, brush, layoutRect.Left, currentY, format);
                    currentLine.Clear(); // 清空当前行内容
                    currentLine.Append(c); // 将当前字符添加到新行
                    currentY += lineHeight; // 更新下一行的Y坐标
                }
                else {
                    currentLine.Append(c);
                }
            }

            // 绘制最后一行（如果有剩余内容）
            if (currentLine.Length > 0) {
                // The loop draws a line only when the next character overflows, so the remaining
                // text must be drawn here.
                g.DrawString(currentLine.ToString().TrimEnd(), font, brush, layoutRect.Left, currentY, format);
            }
        }

        /// <summary>
        /// Only the bound moves; the text has no other stored position.
        /// </summary>
        public override void Offset(PointF offset)
        {
            m_rectBound.Offset(offset);
        }

        /// <summary>
        /// After the base state is copied, the cast throws InvalidCastException if the source is
        /// not a BGText.
        /// </summary>
        public override void Duplicate(BGGraph graph)
        {
            base.Duplicate(graph);
            BGText text = (BGText)graph;
            m_strText = text.m_strText;
            m_clrFont = text.m_clrFont;
            m_fFontSize = text.m_fFontSize;
            m_eFontStyle = text.m_eFontStyle;
            m_eStringFormatFlag = text.m_eStringFormatFlag;
            m_strFontName = text.m_strFontName;
        }
        /// <summary>
        /// Reads the same keys that GetObjectData writes, so renaming a key on either side breaks
        /// loading of saved data. MaxSizeAllowed is not read, so a loaded text starts with
        /// SizeF.Empty.
        /// </summary>
        public BGText(SerializationInfo info, StreamingContext context) :
                base(info, context)
        {
            m_clrFont = (Color)info.GetValue("fontColor", typeof(Color));
            m_fFontSize = info.GetSingle("fontSize");
            m_eFontStyle = (FontStyle)info.GetInt32("fontStyle");
            m_eStringFormatFlag = (StringFormatFlags)info.GetInt32("stringFormatFlag");
            m_strFontName = info.GetString("fontName");
            m_strText = info.GetString("BGText.text");
            // For project configurations at version 18 or lower, every ".EC" in the text is
            // replaced with ".EN" when it is loaded.
            if (BGCommonDef.s_projectConfigVersion <= 18) {
                if (m_strText.Contains(".EC")) {
                    m_strText = m_strText.Replace(".EC", ".EN");
                }
            }
        }

        /// <summary>
        /// Style and format flags are stored as ints and cast back to their enums on load.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // 保存BGGraph的相关数据

            base.GetObjectData(info, context);

            // 保存 BGText 的相关数据

            info.AddValue("fontColor", m_clrFont, typeof(Color));
            info.AddValue("fontSize", m_fFontSize, typeof(float));
            info.AddValue("fontStyle", (int)m_eFontStyle, typeof(int));
            info.AddValue("stringFormatFlag", (int)m_eStringFormatFlag, typeof(int));
            info.AddValue("fontName", m_strFontName, typeof(string));
            info.AddValue("BGText.text", m_strText, typeof(string));
        }


        private Color m_clrFont;
        private float m_fFontSize;
        private FontStyle m_eFontStyle;
        /// <summary>
        /// Starts as NoWrap in every constructor. The Set* methods only add or remove direction
        /// bits on top of it.
        /// </summary>
        private StringFormatFlags m_eStringFormatFlag;
        private string m_strFontName;
        /// <summary>
        /// Starts empty rather than null, so the checks against "" in Draw hold for a new instance.
        /// </summary>
        private string m_strText = "";
        /// <summary>
        /// SizeF.Empty marks that no separate width limit has been set.
        /// </summary>
        private SizeF m_maxSizeAllowed = SizeF.Empty;
    }
}
