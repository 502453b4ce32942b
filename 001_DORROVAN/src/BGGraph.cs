/*
 * Base class for drawable shapes: it holds the bounding rectangle, line and fill attributes,
 * forced colours, and links to an owner and a containing graphic. Subclasses override Draw, Offset
 * and Duplicate. The public static s_ fields are process-wide defaults that the constructors and
 * Destory copy into each shape, so changing one does not alter values already copied into existing
 * shapes. Line colour is resolved from the shape's forced colour, then its owning compound's, then
 * its own line colour, and flashing inverts the foreground. Serialization writes every field it
 * stores, but reading skips some of them depending on BGCommonDef.s_projectConfigVersion.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace DORROVAN
{
    /// <summary>
    /// A value type, so assigning one ForceColor to another copies both fields; the backup and
    /// restore in SetForceColor and RestoreForceColor rely on this. Any type other than 1,
    /// including the 0 of a default value, counts as forcing in GetLineColor.
    /// </summary>
    public struct ForceColor
    {
        //强制颜色类型, 为1时不使用强制颜色
        public int m_lForceColorType;
        public Color m_clrForceColor;//强制使用的颜色

        public ForceColor(int nType, Color clr)
        {
            m_lForceColorType = nType;
            m_clrForceColor = clr;
        }
        public void ResetValue()
        {
            m_lForceColorType = 1;
        }
    };

    [Serializable]
    public class BGGraph : ISerializable
    {
        public static GraphMode s_mode = GraphMode.MODE_EDIT;
        public static int s_lineStyle = 0;//0～5
        public static Color s_clrBack = Color.Blue;
        public static Color s_clrFore = Color.FromArgb(255, 224, 228, 231);
        public static Color s_clrLine = Color.FromArgb(255, 255, 255, 190);//线条颜色
        public static Color s_clrLineUnSafe = Color.LightGray;
        public static Color s_clrLinediag = Color.FromArgb(255, 168, 219, 254);
        public static float s_fLineWeight = 2;//线条宽度
        public static float s_fFontSize = 8;//字体大小
        public static string s_strFontName = "Arial";//字体名称
        public static Color s_clrFontColor = Color.FromArgb(255, 0, 0, 0);//字体颜色
        public static FontStyle s_eFontStyle = FontStyle.Regular;//字体样式

        public static DashCap s_eDashCap = DashCap.Round;

        //addtemplate
        public static float s_fFontSizeTemplate = 10;//字体大小
        public static Color s_clrFontTemplate = Color.FromArgb(255, 38, 38, 38);


        //addlink
        public static float s_fWidthLinkLine = 2;//线条宽度
        public static Color s_clrLinkLine = Color.FromArgb(255, 104, 104, 104);//线条颜色

        //compound name
        public static float s_fFontSizeCompoundName = 10;//字体大小

        //模拟模式
        public static bool s_bSimulationMode = false;
        //online-monitor
        public static Color s_clr_valIs1 = Color.FromArgb(255, 81, 209, 5);


        public static volatile bool s_bOnlineMonitorMode = false;//联机模式变量, 不加volatile, 子线程不刷新.
        public static volatile bool s_bForcedSimMode = false;//仿真模式变量




        protected long m_lId;
        protected string m_strName="";
        protected string m_customName = "";
        /// <summary>
        /// Field initializers copy the static defaults when the object is created, and the
        /// constructors then assign the same values again.
        /// </summary>
        protected Color m_clrLine = s_clrLine;
        protected float m_fLineWeight = s_fLineWeight;
        protected int m_nLineStyle;
        protected DashCap m_eDashCap;
        /// <summary>
        /// A public field rather than a property, so Offset can move it in place with
        /// m_rectBound.Offset.
        /// </summary>
        public RectangleF m_rectBound = RectangleF.Empty;//包围矩形
        public List<long> m_relaChildGraphIdList = new List<long>();
        //用于特殊功能的强制连线或元件变色.
        protected ForceColor m_forceColorCurr;
        /// <summary>
        /// Filled only when SetForceColor is called with bBackup set; RestoreForceColor copies it
        /// back whole.
        /// </summary>
        protected ForceColor m_forceColorBackup;

        public DORROVANGraphic m_graphicBelonged;//所在图元
        public object m_Owner;
        public long m_lRelaMainGraphId;
        protected bool m_bInUse = true;


        //下面是可能变化的属性
        protected Color m_clrBackground;//面填充背景颜色,
        protected Color m_clrForeground;//面填充前景颜色
        protected byte m_byFlashMode; //闪烁模式
        /// <summary>
        /// Not exposed, but kept through Duplicate and serialization.
        /// </summary>
        private int m_nStatus;
        protected int m_nHatchStyle; //面填充样式,0为不填充, 大于0填充
        protected bool m_bIsDeleted;

        //图形是否有绘制轮廓
        protected bool m_bOutlineVisible;
        protected Color m_clrInEdit;
        
        #region 构造函数及属性
        public BGGraph()
        {
            m_graphicBelonged = null;
            m_Owner = null;
            
            m_lId = 0;
            m_clrLine = s_clrLine;
            m_fLineWeight = s_fLineWeight;
            m_eDashCap = s_eDashCap;
            m_nLineStyle = s_lineStyle;
            m_byFlashMode = 0;
            m_nHatchStyle = 0;
            m_nStatus = 0;
            m_clrBackground = s_clrBack;
            m_clrForeground = s_clrFore;
            m_lRelaMainGraphId = -1;
            // Type 1 means no forcing, so a new shape draws with its own line colour.
            m_forceColorCurr = new ForceColor(1, Color.FromArgb(255, (int)0, 0, 0));
        }

        public BGGraph(RectangleF rect)
        {
            m_rectBound = rect;
            m_graphicBelonged = null;
            m_Owner = null;
            
            m_lId = 0;
            m_clrLine = s_clrLine;
            m_fLineWeight = s_fLineWeight;
            m_eDashCap = s_eDashCap;
            m_nLineStyle = s_lineStyle;
            m_byFlashMode = 0;
            m_nHatchStyle = 0;
            m_nStatus = 0;
            m_clrBackground = s_clrBack;
            m_clrForeground = s_clrFore;
            m_lRelaMainGraphId = -1;
            m_forceColorCurr = new ForceColor(1, Color.FromArgb(255, (int)0, 0, 0));
        }
        public virtual void Destory()
        {
            // The list becomes null only when it held ids; an empty list is kept. Code that reads
            // it after Destory must therefore handle both null and empty.
            if(m_relaChildGraphIdList!=null && m_relaChildGraphIdList.Count>0)
            {
                m_relaChildGraphIdList.Clear();
                m_relaChildGraphIdList = null;
            }

            m_lId = 0;
            m_strName = string.Empty;
            m_customName = "";
            
            
            m_clrLine = s_clrLine;
            m_fLineWeight = s_fLineWeight;
            m_nLineStyle = s_lineStyle;
            m_eDashCap = s_eDashCap;
            // ResetValue sets only the type to 1. The stored colours stay but are ignored while
            // the type is 1.
            m_forceColorCurr.ResetValue();
            m_forceColorBackup.ResetValue();

            m_rectBound = RectangleF.Empty;
            m_graphicBelonged = null;
            m_Owner = null;
            m_lRelaMainGraphId = -1;
            m_clrBackground = s_clrBack;
            m_clrForeground = s_clrFore;
            m_byFlashMode = 0;
            m_nStatus = 0;
            m_nHatchStyle = 0;
            m_bIsDeleted = false;

            m_bInUse = true;


            m_bOutlineVisible = false;
        }

        public long GraphID
        {
            get => m_lId;

            set => m_lId = value;
        }

        public string GraphName
        {
            get => m_strName;

            set => m_strName = value;
        }

        public string CustomGraphName
        {
            get => m_customName;

            set => m_customName = value;
        }

        /// <summary>
        /// The getter returns a copy of the struct, so RectBound.Offset(...) would change nothing
        /// on the shape; use the field or assign the property instead.
        /// </summary>
        public RectangleF RectBound
        {
            get => m_rectBound;

            set => m_rectBound = value;
        }

        public DORROVANGraphic GraphicBelonged
        {
            get => m_graphicBelonged;

            set => m_graphicBelonged = value;
        }

        public object GraphOwner
        {
            get => m_Owner;

            set => m_Owner = value;
        }

        /// <summary>
        /// Any non-zero hatch style, including a negative one, counts as filled.
        /// </summary>
        public bool IsFill()
        {
            return (m_nHatchStyle != 0);
        }

        public int HatchStyle
        {
            get => m_nHatchStyle;

            set => m_nHatchStyle = value;
        }

        public Color ClrLine
        {
            get => m_clrLine;

            set => m_clrLine = value;
        }
        public Color ClrForeground
        {
            get => m_clrForeground;

            set => m_clrForeground = value;
        }

        public bool IsDeleted
        {
            get => m_bIsDeleted;

            set => m_bIsDeleted = value;
        }

        public float LineWeight
        {
            get => m_fLineWeight;

            set => m_fLineWeight = value;
        }

        public bool IsInUse
        {
            get => m_bInUse;

            set => m_bInUse = value;
        }
        public bool IsOutlineVisible
        {
            get => m_bOutlineVisible;

            set => m_bOutlineVisible = value;
        }
        public Color ClrInEdit
        {
            get => m_clrInEdit;

            set => m_clrInEdit = value;
        }
        #endregion //构造函数及属性

        #region 虚函数
        //g为GDI+绘制接口
        //rect为矩形
        public virtual void Draw(Graphics g, RectangleF rect, bool isPrint)

        {
        }

        public void Invalidate() { }

        /// <summary>
        /// Moves only the bounding rectangle; subclasses that hold their own points, such as
        /// BGImage, move those too.
        /// </summary>
        public virtual void Offset(PointF offset)
        {
            m_rectBound.Offset(offset);
        }

        //是否需要重绘
        public bool IsNeedRedraw(RectangleF rectClip)
        {
            // Uses the bound inflated by half the line weight. A 4-wide stroke whose outer edge
            // reaches 2 units past m_rectBound into the clip still triggers a redraw.
            return GetBound().IntersectsWith(rectClip);
        }

        public void SetFactor(float sizeX, float sizeY)
        {

        }
        #endregion

        #region public函数
        //设置强制颜色
        public void SetForceColor(int nForceType, Color clr, bool bBackup)
        {
            // The backup is taken before any change, so RestoreForceColor returns to the state
            // before this call.
            if (bBackup)
            {
                m_forceColorBackup = m_forceColorCurr;
            }

            // Types 1 and 10 change only the type and keep the old colour. SetForceColor(10,
            // Color.Green, false) after red was forced leaves red, and since 10 is not 1,
            // GetLineColor keeps returning red.
            if (nForceType != 1 && nForceType != 10)
            {
                m_forceColorCurr.m_clrForceColor = clr;
            }

            m_forceColorCurr.m_lForceColorType = nForceType;
        }
        //设置相同跳转点颜色.
        public void SetSameJmpColor()
        {
            // Only the colour changes; while the type is still 1, GetLineColor ignores it.
            m_forceColorCurr.m_clrForceColor = Color.Red;
        }
        public void RestoreForceColor()
        {
            m_forceColorCurr = m_forceColorBackup;
        }
        public void RestoreNoForceColor()
        {
            // Reads s_clrFontColor at call time, so this colour follows the current static
            // default.
            m_forceColorCurr.m_clrForceColor = s_clrFontColor;
            m_forceColorCurr.m_lForceColorType = 1;
        }
        public int GetForceColor(ref Color clr)
        {
            clr = m_forceColorCurr.m_clrForceColor;
            return m_forceColorCurr.m_lForceColorType;
        }

        public virtual Color GetLineColor(bool bFlash)
        {
            
            Color clr = Color.FromArgb((int)0, 0, 0);
            // Precedence: the shape's own forcing wins, then the owner compound's forcing, then
            // m_clrLine. A shape with type 1 whose BGCompound owner forces red draws red; once the
            // owner goes back to type 1, the shape draws m_clrLine.
            if (m_forceColorCurr.m_lForceColorType != 1)
            {
                clr = m_forceColorCurr.m_clrForceColor;
            }
            else if (m_Owner is BGCompound owner && owner.m_forceColorCurr.m_lForceColorType != 1)
            {
                // The shapes and pins of a component take its forced colour.
                clr = owner.m_forceColorCurr.m_clrForceColor;
            }
            else
            {
                clr = m_clrLine;
            }

            return clr;
        }
        public Color GetForegroundColor(bool bFlash)
        {
            // Unlike GetLineColor, this never looks at forced colours; only the flash flag changes
            // the result.
            if (!bFlash)
            {
                return m_clrForeground;
            }
            else
            {
                // The bytes round-trip leaves the int unchanged. Opaque red 0xFFFF0000 comes back
                // as 0xFF00FFFF.
                return Color.FromArgb(System.BitConverter.ToInt32(System.BitConverter.GetBytes(GetFlashColor(m_clrForeground, GetFlashMode())), 0));
            }
        }
        //得到闪烁的颜色, 白色不变, 其他颜色反色.
        public int GetFlashColor(Color color, byte byFlashMode)
        {

            int ulColor = color.ToArgb();

            // Opaque white has ARGB 0xFFFFFFFF, which is -1 as an int, so only it comes back
            // unchanged. Half-transparent white, 0x80FFFFFF, is not -1 and becomes 0x80000000.
            if (ulColor == -1)
            {
                return ulColor;
            }

            // ~ flips the colour bits and alpha is kept: 0xFF102030 becomes 0xFFEFDFCF.
            return (~ulColor & 0x00FFFFFF) | (ulColor & unchecked((int)0xFF000000));
        }
        
        public void SetFlashMode(byte btFlashMode)
        {
            m_byFlashMode = btFlashMode;
        }
        public byte GetFlashMode()
        {
            return m_byFlashMode;
        }
        public virtual RectangleF GetTrueBound()
        {
            return GetBound();
        }
        public RectangleF GetBound()
        {
            // A weight near zero returns the rectangle as it is. Otherwise half the weight is
            // added on every side, so bound (10,10,100,50) with weight 2 becomes (9,9,102,52).
            if (Math.Abs(m_fLineWeight - 0.0f) < 0.00001f)
            {
                return m_rectBound;
            }

            float fAdject = m_fLineWeight / 2.0f;

            RectangleF rect = new RectangleF(m_rectBound.X - fAdject, m_rectBound.Y - fAdject, m_rectBound.Width + m_fLineWeight, m_rectBound.Height + m_fLineWeight);
            return rect;
        }

        /// <summary>
        /// References such as the owner and the containing graphic are shared, not cloned, and
        /// m_clrInEdit is not copied.
        /// </summary>
        public virtual void Duplicate(BGGraph graph)
        {
            m_rectBound = graph.m_rectBound;
            m_graphicBelonged = graph.m_graphicBelonged;
            m_Owner = graph.m_Owner;
            // The child id list is copied, so a change through one shape does not show in the
            // other. The force-colour backup is not copied.
            m_relaChildGraphIdList = graph.m_relaChildGraphIdList == null ? null : new List<long>(graph.m_relaChildGraphIdList);

            m_lId = graph.m_lId;
            m_strName = graph.m_strName;
            m_customName = graph.m_customName;

            m_clrLine = graph.m_clrLine;
            m_fLineWeight = graph.m_fLineWeight;
            m_eDashCap = graph.m_eDashCap;

            m_nLineStyle = graph.m_nLineStyle;

            m_byFlashMode = graph.m_byFlashMode;
            m_nHatchStyle = graph.m_nHatchStyle;
            m_nStatus = graph.m_nStatus;
            m_clrBackground = graph.m_clrBackground;
            m_clrForeground = graph.m_clrForeground;
            m_lRelaMainGraphId = graph.m_lRelaMainGraphId;
            m_forceColorCurr = graph.m_forceColorCurr;

            m_bIsDeleted = graph.m_bIsDeleted;

            m_bInUse = graph.m_bInUse;

            m_bOutlineVisible = graph.m_bOutlineVisible;
        }

        public virtual BGGraph Clone()
        {
            // The runtime type needs a public parameterless constructor, or CreateInstance throws
            // MissingMethodException. Duplicate is virtual, so the subclass override also copies
            // that subclass's own fields.
            BGGraph graph = (BGGraph)System.Activator.CreateInstance(this.GetType());
            graph.Duplicate(this);
            return graph;
        }

        public virtual void ChangeGraphName(string strName) { }//改变名字，更新窗体
        public virtual void ChangeDefaultName(string strName)
        {
            m_strName = strName;
        }

        public virtual void ChangeCustomName(string name)
        {
            m_customName = name;
        }
        public virtual void RebuildData() { }//矩阵变换,不刷新
        //设置为仿真状态
        public virtual void SetPatternInSim() { }
        #endregion

        //计算图片在矩形中居中显示的矩形
        public RectangleF CalcImgRect(RectangleF rtTotal, float width, float height)
        {
            // Scales an image of size width by height to fit rtTotal, keeping its aspect ratio
            // when only one side is too large, and centres the result on the centre of rtTotal.
            PointF pointCenter = new PointF {
                X = rtTotal.X + (rtTotal.Width / 2.0f),
                Y = rtTotal.Y + (rtTotal.Height / 2.0f)
            };
            bool bHaveExceedWidth = false;
            // Differences under 0.000001 count as fitting, so float noise does not force a scale.
            if (width - rtTotal.Width > 0.000001f)
            {
                bHaveExceedWidth = true;
            }
            bool bHaveExceedHeight = false;
            if (height - rtTotal.Height > 0.000001f)
            {
                bHaveExceedHeight = true;
            }

            if (bHaveExceedWidth && bHaveExceedHeight)
            {
                // When both sides are too large, the whole of rtTotal is returned, so the aspect
                // ratio is not kept in this case.
                return rtTotal;
            }
            else
            {
                RectangleF rect = new RectangleF();

                if (bHaveExceedWidth && (!bHaveExceedHeight))
                {
                    rect.Width = rtTotal.Width;
                    // Width-bound case: rtTotal 100x80 and an image 200x50 give 100x25, centred
                    // vertically.
                    rect.Height = rect.Width * height / width;
                }
                else if ((!bHaveExceedWidth) && bHaveExceedHeight)
                {
                    rect.Height = rtTotal.Height;
                    // Height-bound case: rtTotal 100x80 and an image 60x160 give 30x80.
                    rect.Width = width * rect.Height / height;
                }
                else
                {
                    // Fits in both directions, so the natural size is used: rtTotal (0,0,100,80)
                    // with a 40x20 image gives (30,30,40,20).
                    rect.Width = width;
                    rect.Height = height;
                }

                rect.X = pointCenter.X - (rect.Width / 2.0f);
                rect.Y = pointCenter.Y - (rect.Height / 2.0f);
                return rect;
            }
        }

        public virtual void ChangeLang(LangType eLang, int nLangChgType) { }
        
        #region 序列化操作
        public BGGraph(SerializationInfo info, StreamingContext context)
        {
            m_lId = info.GetInt64("BGGraph.id");
            m_strName = info.GetString("BGGraph.name");
            
            // BGCommonDef.s_projectConfigVersion must hold the version of the data being read.
            // Data from version 21 or below has no custom name, so the plain name is used instead.
            if (BGCommonDef.s_projectConfigVersion > 21)
            {
                m_customName = info.GetString("BGGraph.customName");
            }
            else
            {
                m_customName = m_strName;
            }
            
            m_clrLine = (Color)info.GetValue("lineColor", typeof(Color));
            m_fLineWeight = info.GetSingle("lineWeight");
            // Line style and dash cap are not stored; they come from the static defaults at load
            // time.
            m_nLineStyle = s_lineStyle;
            m_eDashCap = s_eDashCap;
            m_rectBound = (RectangleF)info.GetValue("rectBound", typeof(RectangleF));
            // Restores whatever list was saved, which may be null if the list was null when it was
            // written.
            m_relaChildGraphIdList = (List<long>)info.GetValue("relaChildGraphIdList", typeof(List<long>));
            m_lRelaMainGraphId = info.GetInt64("relaMainGraphId");
            m_clrBackground = (Color)info.GetValue("clrBackground", typeof(Color));
            m_clrForeground = (Color)info.GetValue("clrForeground", typeof(Color));
            m_nStatus = info.GetInt32("BGGraph.status");
            m_nHatchStyle = info.GetInt32("BGGraph.hatchStyle");
            // Forcing is not stored, so every loaded shape starts with type 1 and no forced
            // colour.
            m_forceColorCurr = new ForceColor(1, Color.FromArgb((int)0, 0, 0));

            m_bInUse = info.GetBoolean("BGGraph.isInUse");
            // Older data lacks this key, and m_bOutlineVisible then stays false.
            if (BGCommonDef.s_projectConfigVersion > 7)
            {
                m_bOutlineVisible = info.GetBoolean("IsOutlineVisible");
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes every key unconditionally, including the two that the reader gates by
            // version, so newly saved data always has them. Flash mode, line style, dash cap and
            // forced colours are not written.
            info.AddValue("BGGraph.id", m_lId, typeof(long));
            info.AddValue("BGGraph.name", m_strName, typeof(string));
            info.AddValue("BGGraph.customName", m_customName, typeof(string));
            info.AddValue("lineColor", m_clrLine, typeof(Color));
            info.AddValue("lineWeight", m_fLineWeight, typeof(float));
            info.AddValue("rectBound", m_rectBound, typeof(RectangleF));
            info.AddValue("relaChildGraphIdList", m_relaChildGraphIdList, typeof(List<long>));
            info.AddValue("relaMainGraphId", m_lRelaMainGraphId, typeof(long));
            info.AddValue("clrBackground", m_clrBackground, typeof(Color));
            info.AddValue("clrForeground", m_clrForeground, typeof(Color));
            info.AddValue("BGGraph.status", m_nStatus, typeof(int));
            info.AddValue("BGGraph.hatchStyle", m_nHatchStyle, typeof(int));

            info.AddValue("BGGraph.isInUse", m_bInUse, typeof(bool));

            info.AddValue("IsOutlineVisible", m_bOutlineVisible, typeof(bool));
        }
        #endregion
    }
}
