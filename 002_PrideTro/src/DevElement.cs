/*
 * Models one placed device element whose behaviour is chosen entirely by its display name.
 * InitInfo, run by the constructors that take a name, maps that name to a pin count, a
 * whole-or-partial layout, resource icons, part names, a hardware-attribute object, a pin
 * direction and a DI type, then sizes every per-part array to the pin count. Layout code binds
 * pins through AllocatePins or AllocatePin, which fill those arrays and TotalBound; drawing, hit
 * tests and label builders then read them. Saving goes through GetObjectData and loading through
 * the serialization constructor, which rebuilds icons and part names from the name, while SetCfg
 * rebuilds hardware attributes from raw configuration bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Drawing;
using DORROVAN;
using PrideTro.Properties;

namespace PrideTro
{
    /// <summary>
    /// The class declares no geometry or name field of its own: m_rectBound (behind TotalBound) and
    /// m_strName (behind Name) come from BGGraph or its bases, and persistence goes through the
    /// GetObjectData override and the matching (SerializationInfo, StreamingContext) constructor
    /// near the end of the class.
    /// </summary>
    [Serializable]
    public class DevElement : BGGraph
    {
        /// <summary>
        /// 引脚信息：绘制引脚名称时使用。
        ///   IO：输出时，存放绘图引脚信息
        /// </summary>
        public string PinInfo
        {
            // Concatenates one label per part with no separator, and labels are one-based, so a
            // two-pin input element on sub pins 0 and 3 yields "I1I4". Encoders and lidar show
            // only their first sub pin, test elements use the test-output ids, and any other
            // DIType, or a TYPE_NOTDT element whose PinType is neither input nor output, yields an
            // empty string.
            get
            {
                string sResult = "";
                if (DIType == DIType.TYPE_NOTDT)///单片机
                {
                    if (PinType == PinType.TYPE_INPUT)//每个子引脚不需要连接，可直接显示
                    {
                        // Assumes ArrSubPinId has at least PinCountAlloc entries; InitInfo and the
                        // serialization constructor size it that way, but replacing the array
                        // through its property or raising PinCountAlloc without resizing makes
                        // this index go out of range.
                        for (int i = 0; i < PinCountAlloc; ++i)
                        {
                            sResult += "I" + (ArrSubPinId[i] + 1);
                        }
                    }
                    else if (PinType == PinType.TYPE_OUTPUT)//有一个子引脚连接线，可直接显示
                    {
                        // Safety and non-safety outputs produce the same "O" labels; GetPinsArray
                        // is split the same way.
                        if (this.SafetyType == PinSafetyType.TYPE_SAFETY)
                        {
                            for (int i = 0; i < PinCountAlloc; ++i)
                            {
                                sResult += "O" + (ArrSubPinId[i] + 1);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < PinCountAlloc; ++i)
                            {
                                sResult += "O" + (ArrSubPinId[i] + 1);
                            }
                        }
                    }

                }
                else if ((DIType & DIType.TYPE_ENCODER) != 0)///编码器
                {
                    // Reached through a bit test on TYPE_ENCODER rather than equality; InitInfo
                    // gives every encoder one pin, so only index 0 is read and a sub id of 2 shows
                    // as "EN 3".
                    sResult = "EN " + (this.ArrSubPinId[0] + 1);
                }
                else if (DIType == DIType.TYPE_LIDAR)///激光雷达
                {
                    // Lidar elements (the KLM and KLMs names in InitInfo) also have a single pin,
                    // labelled "RD " plus its one-based sub id.
                    sResult = "RD " + (this.ArrSubPinId[0] + 1);
                }
                else if (DIType == DIType.TYPE_TEST)///检测类元件
                {
                    for (int i = 0; i < PinCountAlloc; ++i)
                    {
                        // Unlike the other branches this reads test-output ids, whose unbound
                        // value is -1, so an unbound part shows as "T0".
                        sResult += ("T" + (m_arrTstOutPinId[i] + 1));
                    }
                }

                return sResult;
            }
        }

        /// <summary>
        /// A plain flag with no effect inside this class; GetObjectData does not write it, so it is
        /// false again after loading.
        /// </summary>
        public bool IsUpdated
        {
            get { return m_bUpdated; }
            set { m_bUpdated = value; }
        } 

        /// <summary>
        /// These array properties hand out and accept the live arrays: writing into a returned
        /// array changes the element directly, and the setters do not check that a new array's
        /// length matches PinCountAlloc.
        /// </summary>
        public int[] ArrPinId { get => m_arrPinId; set => m_arrPinId = value; }
        /// <summary>
        /// GetOwner does not read this field, and GetObjectData does not write it, so a loaded
        /// element has no owner until one is assigned.
        /// </summary>
        public DevModule M_owner { get => m_owner; set => m_owner = value; }
        public int[] ArrPinAddr { get => m_arrPinAddr; set => m_arrPinAddr = value; }
        public int[] ArrSubPinId { get => m_arrSubPinId; set => m_arrSubPinId = value; }
        /// <summary>
        /// Changing the count does not reallocate the per-part arrays or PartBounds; every loop in
        /// the class runs up to this value, so it must not exceed their lengths.
        /// </summary>
        public int PinCountAlloc { get => m_nPinCountAlloc; set => m_nPinCountAlloc = value; }
        public PinType PinType { get => m_ePinType; set => m_ePinType = value; }
        public DIType DIType { get => m_eDIType; set => m_eDIType = value; }
        public PinSafetyType SafetyType { get => m_ePinSafetyType; set => m_ePinSafetyType = value; }
        public bool Partial { get => m_bPartial; set => m_bPartial = value; }
        /// <summary>
        /// Icons indexed by part. InitInfo and InitImagelists always reassign the array from
        /// resources, and it is never serialized.
        /// </summary>
        public Image[] Images { get => m_images; set => m_images = value; }
        /// <summary>
        /// One display name per part, saved under "ReName"; its length can differ from
        /// PinCountAlloc, e.g. one entry for a double-channel E-stop and two for SMT, which has one
        /// icon.
        /// </summary>
        public string[] ReName { get => m_rename; set => m_rename = value; }
        /// <summary>
        /// One rectangle per part, index equal to the element sub id; it starts as RectangleF.Empty
        /// entries and is filled from pin rectangles by AllocatePin and AdjustLocation.
        /// </summary>
        public List<RectangleF> PartBounds { get => m_partBounds; set => m_partBounds = value; }
        /// <summary>
        /// Backs onto the inherited m_rectBound, which IsLocatedAt and the indexed Draw overload
        /// read directly.
        /// </summary>
        public RectangleF TotalBound { get => m_rectBound; set => m_rectBound = value; }
        public int SubPartID { get => m_subPartID; set => m_subPartID = value; }
        public bool Seleted { get => seleted; set => seleted = value; }
        public HardwareAttributes HardwareAttributes { get => m_hardwareAttributes; set => m_hardwareAttributes = value; }
        public string FstLabelName { get => m_sFstLabelName; set => m_sFstLabelName = value; }
        public string SndLabelName { get => m_sSndLabelName; set => m_sSndLabelName = value; }
        /// <summary>
        /// Setting Name after construction does not rerun InitInfo, so pins, icons and attributes
        /// keep the setup chosen for the old name.
        /// </summary>
        public string Name { get => m_strName; set => m_strName = value; }
        /// <summary>
        /// Packs two bytes high byte first: bytes {0x01, 0x2C} read as 256 + 44 = 300. The setter
        /// keeps only the low 16 bits, so 70000 (0x11170) is stored as 0x11 and 0x70 and reads back
        /// as 0x1170 = 4464, and -1 reads back as 65535.
        /// </summary>
        public int FuncCode { get => (funcCode[0] << 8) + funcCode[1]; set { funcCode[0] = (byte)(value >> 8); funcCode[1] = (byte)(value);} }
        /// <summary>
        /// Replacing this array through the setter does not update the reference InitInfo gave
        /// HardwareAttributes.ArrTstOutPinId, so the two stop sharing one array.
        /// </summary>
        public int[] ArrTstOutPinId { get => m_arrTstOutPinId; set => m_arrTstOutPinId = value; }
        /// <summary>
        /// Parallel to ArrTstOutPinId; zeroed by InitInfo and ResetTestOut and not serialized, so
        /// it is all zero after loading.
        /// </summary>
        public int[] ArrTestOutPinAddr { get => m_arrTestOutPinAddr; set => m_arrTestOutPinAddr = value; }

        /// <summary>
        ///     元件安全类型
        ///      0  非安全
        ///      1 安全类型
        /// </summary>
        public int ElementSafetyType { get => m_nElementSafetyType; set => m_nElementSafetyType = value; }

        #region 私有成员
        private string m_sFstLabelName;
        private string m_sSndLabelName;
        private DevModule m_owner;
        private int[] m_arrPinId;
        private int[] m_arrPinAddr;
        private int[] m_arrSubPinId;
        private Image[] m_images;
        private string[] m_rename;
        private bool m_bToSafetyOutput;
        private bool m_bSafeElement;
        /// <summary>
        /// When true, Draw and AdjustLocation treat each part as its own rectangle in m_partBounds;
        /// when false the element is drawn once over TotalBound.
        /// </summary>
        private bool m_bPartial;
        private bool m_bUpdated;
        private int[] m_arrTstOutPinId;
        private int[] m_arrTestOutPinAddr;
        private List<RectangleF> m_partBounds;
        private PinType m_ePinType;
        private DIType m_eDIType;
        private PinSafetyType m_ePinSafetyType;
        private int m_subPartID;
        private bool seleted;
        private HardwareAttributes m_hardwareAttributes;
        /// <summary>
        /// Keeps 1 for the two-argument constructor, which never runs InitInfo and so also leaves
        /// every per-part array null.
        /// </summary>
        int m_nPinCountAlloc = 1;
        /// <summary>
        /// Starts at 1, the value DrawBackgroud paints pale yellow; InitInfo and SetCfg overwrite
        /// it from HardwareAttributes.SafetyType when an attribute object exists, and loads with
        /// configuration version 10 or lower keep this default.
        /// </summary>
        private int m_nElementSafetyType = 1;
        /// <summary>
        /// Function code bytes, high byte first; GetObjectData does not write them, so a loaded
        /// element reads FuncCode as 0.
        /// </summary>
        private byte[] funcCode = new byte[2];
        #endregion

        /// <summary>
        /// Sets only the two labels: Name, Images, the attribute object and all per-part arrays
        /// stay unset, so drawing, labelling or binding pins on such an element fails until they
        /// are supplied through the properties.
        /// </summary>
        public DevElement(string sflName, string sslName)
        {
            FstLabelName = sflName;
            SndLabelName = sslName;
        }

        public DevElement(string sflName, string sslName, string sName)
        {
            FstLabelName = sflName;
            SndLabelName = sslName;
            // Name must be set before InitInfo, because InitInfo chooses every other setting by
            // comparing Name with known element names.
            Name = sName;

            InitInfo();
        }

        //string
        public DevElement(string sflName, string sslName, string sName, string[] sImageNames)
        {
            FstLabelName = sflName;
            SndLabelName = sslName;
            Name = sName;
            // A null sImageNames throws on Length, and Image.FromFile throws when a path cannot be
            // read as an image.
            Images = new Image[sImageNames.Length];
            for (int i = 0; i < sImageNames.Length; ++i)
            {
                Images[i] = Image.FromFile(sImageNames[i]);
            }

            // InitInfo assigns Images in every branch, so the icons shown afterwards come from the
            // resources chosen by Name rather than from the files loaded above.
            InitInfo();
        }

        //Image
        public DevElement(string sflName, string sslName, string sName, Image[] images)
        {
            FstLabelName = sflName;
            SndLabelName = sslName;
            Name = sName;
            // Copies the references into a new array, so later changes to the caller's array do
            // not affect this element; the Image objects themselves are shared.
            Images = new Image[images.Length];
            for (int i = 0; i < images.Length; ++i)
            {
                this.Images[i] = images[i];
            }

            // As with the file-based constructor, InitInfo then replaces Images with the resource
            // icons chosen by Name.
            InitInfo();
        }

        //绘图函数
        public void Draw(Graphics g, int subID, RectangleF rect, bool bFlash)
        {
            // Stretches the icon at subID over the element's whole bound; subID must be a valid
            // index into Images, which has a single entry for non-partial elements.
            g.DrawImage(Images[subID], m_rectBound);
        }

        /// <summary>
        /// 功能：绘制单个部分可故障诊断元件的图标、背景色等
        /// </summary>
        /// <param name="g"></param>
        public void Draw(Graphics g)
        {
            RectangleF rectBackgroundBound = new RectangleF();
            // Whole elements paint one background and one icon over TotalBound; partial elements
            // repeat both for each part using PartBounds[i] and Images[i].
            if (Partial == false)
            {
                // CalcImgRect derives the icon's target rectangle from the bound and the image's
                // pixel size, while the background keeps the full bound.
                RectangleF rect = CalcImgRect(TotalBound, Images[0].Width, Images[0].Height);
                rectBackgroundBound = TotalBound;
                if (DIType == DIType.TYPE_NOTDT)
                {
                    // Grows the background 1.5 units on every side for TYPE_NOTDT elements: a
                    // 40x20 bound at (10,10) becomes 43x23 at (8.5,8.5). RectangleF is a value
                    // type, so the copy grows and TotalBound itself is unchanged.
                    rectBackgroundBound.Inflate(1.5f, 1.5f);
                }
                // Background first, so the icon drawn next lands on top of it.
                DrawBackgroud(g, rectBackgroundBound);
                // The source rectangle spans the whole image in pixels, so the entire icon is
                // scaled into rect.
                g.DrawImage(Images[0], rect, new RectangleF(0, 0, Images[0].Width, Images[0].Height), GraphicsUnit.Pixel); ///绘制图标
            }
            else
            {
                RectangleF imgRect;
                int i;
                // Requires PartBounds and Images to hold at least PinCountAlloc entries; InitInfo
                // gives every partial element exactly as many icons as pins (IIIA 2, IIIC 4,
                // three-zone 3, and so on).
                for (i = 0; i < PinCountAlloc; ++i)///绘制每一部分的图标和背景
                {
                    imgRect = CalcImgRect(PartBounds[i], Images[i].Width, Images[i].Height);///图标区
                    // Each part's background starts from the pin rectangle stored by AllocatePin
                    // or AdjustLocation; a part never bound keeps RectangleF.Empty, a zero-size
                    // rectangle at the origin.
                    rectBackgroundBound = PartBounds[i];

                    if (DIType == DIType.TYPE_NOTDT)
                    {
                        rectBackgroundBound.Inflate(1.5f, 1.5f);
                    }

                    DrawBackgroud(g, rectBackgroundBound);/// 绘制背景，包含圆角边框
                    g.DrawImage(Images[i], imgRect, new RectangleF(0, 0, Images[i].Width, Images[i].Height), GraphicsUnit.Pixel);///绘制图标
                }
            }

        }

        /// <summary>
        /// 绘制圆角背景边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bound"></param>
        public void DrawBackgroud(Graphics g, RectangleF bound)
        {
            // The polyline is rebuilt on every call from the given bound and made a rounded
            // rectangle before its colours are set.
            BGPolyline backgroundPolyline = new BGPolyline(bound);
            backgroundPolyline.SetAsRounedRectangle();
            // ElementSafetyType 1 gives a pale yellow outline (255,255,192); any other value, such
            // as 0 for non-safety encoders, gives light grey (211,211,211).
            if (m_nElementSafetyType == 1)
            {
                backgroundPolyline.ClrLine = Color.FromArgb(255, 255, 192);
            }
            else
            {
                backgroundPolyline.ClrLine = Color.FromArgb(211, 211, 211);
            }
            backgroundPolyline.HatchStyle = 1;
            backgroundPolyline.LineWeight = 1;
            backgroundPolyline.Draw(g, bound, false);// 绘制圆角边框，可修改颜色
        }

        /// <summary>
        /// Draws a small blue flag near the top-right corner of bckgrndBound: a four-point stroke
        /// followed by a filled triangle at its lower end.
        /// </summary>
        public void DrawFlagLinkedToTestOutput(Graphics g, RectangleF bckgrndBound)
        {
            PointF[] flagPoints = new PointF[4];
            // The points step down, back diagonally and down again: with Right 100 and Top 50 they
            // are (98,51), (98,56), (95,52) and (95,58).
            flagPoints[0].X = bckgrndBound.Right - 2;
            flagPoints[0].Y = bckgrndBound.Top + 1;
            flagPoints[1].X = flagPoints[0].X;
            flagPoints[1].Y = bckgrndBound.Top + 6;
            flagPoints[2].X = flagPoints[1].X - 3;
            flagPoints[2].Y = bckgrndBound.Top + 2;
            flagPoints[3].X = flagPoints[2].X;
            flagPoints[3].Y = bckgrndBound.Top + 8;
            BGPolyline flag = new BGPolyline();
            flag.PointsAlloc = 4;
            flag.PointsCount = 4;
            flag.SetPointsArray(true, flagPoints);
            flag.ClrLine = Color.Blue;
            flag.LineWeight = 1.6f;
            // The stroke is drawn with the polyline's own m_rectBound, not with bckgrndBound.
            flag.Draw(g, flag.m_rectBound, false);

            PointF[] triPtsFlag = new PointF[4];
            // The triangle surrounds the stroke's last point: with that point at (95,58) its
            // corners are (94.4,58), (95.6,58) and (95,59), and the fourth point repeats the first
            // to close the shape.
            triPtsFlag[0].X = flagPoints[3].X - 0.6f;
            triPtsFlag[0].Y = flagPoints[3].Y;
            triPtsFlag[1].X = flagPoints[3].X + 0.6f;
            triPtsFlag[1].Y = flagPoints[3].Y;
            triPtsFlag[2].X = flagPoints[3].X;
            triPtsFlag[2].Y = flagPoints[3].Y + 1;
            triPtsFlag[3].X = triPtsFlag[0].X;
            triPtsFlag[3].Y = triPtsFlag[0].Y;
            BGPolyline triFlag = new BGPolyline();
            triFlag.HatchStyle = 1;
            triFlag.ClrForeground = Color.Blue;
            triFlag.ClrLine = Color.Blue;
            triFlag.SetAsTriangle(true, triPtsFlag);
            triFlag.Draw(g, triFlag.m_rectBound, false);
        }

        public void DrawGraphList()
        {
        }

        //函数接口定义
        public DevModule GetOwner()
        {
            // Returns null whatever M_owner holds; code that needs the owning module reads
            // M_owner.
            return null;
        }
        public int GetPinId()
        {
            // Always -1; the bound pin ids are kept per part in ArrPinId.
            return -1;
        }

        /// <summary>
        /// Does nothing, so offsetting the element through the base class leaves TotalBound and
        /// PartBounds unchanged; positions follow the pins through AdjustLocation.
        /// </summary>
        public override void Offset(PointF offset)
        {
        }

        public bool IsLocatedAt(Point point)
        {
            // RectangleF.Contains includes the left and top edges but excludes the right and
            // bottom ones, and an empty bound contains no point.
            if (m_rectBound.Contains(point))
                return true;
            return false;
        }

        private void InitInfo()
        {
            // The first matching branch wins. Names built from HardResource follow the current UI
            // language and are joined with a single space, e.g. e_stop + " " + single_channel,
            // while SMT, KS06, IIIA, IIIC and the two Chinese literals are fixed; a name matching
            // none of them falls through to the final else.
            if (Name == HardResource.e_stop + " " + HardResource.single_channel)
            {
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.singleES;
                m_rename = new string[1];
                m_rename[0] = HardResource.e_stop;
                HardwareAttributes = new SingleESAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.e_stop + " " + HardResource.double_channel)
            {
                m_nPinCountAlloc = 2;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.doubleES;
                m_rename = new string[1];
                m_rename[0] = HardResource.e_stop;
                HardwareAttributes = new ESdoubleAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.fourwire)
            {
                m_nPinCountAlloc = 2;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.wire4;
                m_rename = new string[1];
                m_rename[0] = HardResource.fourwire;
                HardwareAttributes = new FourWireAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == "SMT")
            {
                // Light curtains are one picture with two named outputs, so m_rename has two
                // entries while Images has one.
                m_nPinCountAlloc = 2;
                m_bPartial = false;//不分部分
                Images = new Image[1];
                Images[0] = HardResource.SMT;
                m_rename = new string[2];
                m_rename[0] = "SMT OSSD1";
                m_rename[1] = "SMT OSSD2";
                HardwareAttributes = new Light_curtainAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == "KS06")
            {
                m_nPinCountAlloc = 2;
                m_bPartial = false;//不分部分
                Images = new Image[1];
                Images[0] = HardResource.KS06;
                m_rename = new string[2];
                m_rename[0] = "KS06 OSSD1";
                m_rename[1] = "KS06 OSSD2";
                HardwareAttributes = new Light_curtainAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.sw + " " + HardResource.single_channel + HardResource.NO || Name == HardResource.sw + " " + HardResource.single_channel + " " + HardResource.NO)
            {
                // Both spellings are accepted, with and without a space before the NO suffix; the
                // NC and COM switch branches below do the same.
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.singleCSNO;
                m_rename = new string[1];
                m_rename[0] = HardResource.sw;
                HardwareAttributes = new SingleCSNOAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.sw + " " + HardResource.single_channel + HardResource.NC || Name == HardResource.sw + " " + HardResource.single_channel + " " + HardResource.NC)
            {
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.singleCSNC;
                m_rename = new string[1];
                m_rename[0] = HardResource.sw;
                HardwareAttributes = new SingleCSNCAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.sw + " " + HardResource.double_channel + HardResource.NO || Name == HardResource.sw + " " + HardResource.double_channel + " " + HardResource.NO)
            {
                m_nPinCountAlloc = 2;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.doubleCSNO;
                m_rename = new string[1];
                m_rename[0] = HardResource.sw;
                HardwareAttributes = new DoubleCSNOAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.sw + " " + HardResource.double_channel + HardResource.NC || Name == HardResource.sw + " " + HardResource.double_channel + " " + HardResource.NC)
            {
                m_nPinCountAlloc = 2;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.doubleCSNC;
                m_rename = new string[1];
                m_rename[0] = HardResource.sw;
                HardwareAttributes = new DoubleCSNCAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.sw + " " + HardResource.double_channel + HardResource.COM || Name == HardResource.sw + " " + HardResource.double_channel + " " + HardResource.COM)
            {
                m_nPinCountAlloc = 2;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.doubleCSCN;
                m_rename = new string[1];
                m_rename[0] = HardResource.sw;
                HardwareAttributes = new DoubleCSCNAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == "复位 单通道")//隐藏
            {
                // This element is matched only by its Chinese literal, and InitImagelists and
                // InitCustomnames have no case for it, so after loading it gets their default icon
                // and part name.
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.singleRNO;
                m_rename = new string[1];
                m_rename[0] = Name;
                HardwareAttributes = new SingleRNOAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.security_KLM || Name == HardResource.security_KLMs)
            {
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                // KLM and KLMs differ only in icon; both get KLMsAttributes and TYPE_LIDAR, which
                // routes them to the "RD" label and the combined EPU0 tree tag.
                if (Name == HardResource.security_KLMs)
                    Images[0] = HardResource.scrtyKLMs;
                else
                    Images[0] = HardResource.scrtyKLM;
                m_rename = new string[1];
                m_rename[0] = Name;
                HardwareAttributes = new KLMsAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_LIDAR;
            }
            else if (Name == "光幕")//隐藏
            {
                // IsLightCurtain and IsElementDivideToMultiLgcIO recognise only SMT and KS06, so
                // this element is not treated as a light curtain there.
                m_nPinCountAlloc = 2;
                m_bPartial = false;//不分部分
                Images = new Image[1];
                Images[0] = HardResource.light_curtain;
                m_rename = new string[1];
                m_rename[0] = Name;
                HardwareAttributes = new Light_curtainAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == "IIIA")
            {
                m_nPinCountAlloc = 2;
                // Partial: each side is drawn, hit-tested and named as its own part.
                m_bPartial = true;//分部分
                Images = new Image[2];//部件数
                Images[0] = HardResource.IIIA_left;
                Images[1] = HardResource.IIIA_right;
                m_rename = new string[2];
                m_rename[0] = HardResource.IIIALeft;
                m_rename[1] = HardResource.IIIARight;
                // This list, like those built in later branches, is replaced by the fresh
                // PartBounds list created after the chain.
                m_partBounds = new List<RectangleF>();//各部分绘图区域存储列表
                HardwareAttributes = new IIIAAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == "IIIC")//隐藏
            {
                // Four parts share two pictures: parts 0 and 1 use the left icon and parts 2 and 3
                // the right one, with part names in LNO, LNC, RNO, RNC order.
                m_nPinCountAlloc = 4;
                m_bPartial = true;
                Images = new Image[4];
                Images[0] = HardResource.IIIC_left;
                Images[1] = HardResource.IIIC_left;
                Images[2] = HardResource.IIIC_right;
                Images[3] = HardResource.IIIC_right;
                m_rename = new string[4];
                m_rename[0] = HardResource.IIICLNO;
                m_rename[1] = HardResource.IIICLNC;
                m_rename[2] = HardResource.IIICRNO;
                m_rename[3] = HardResource.IIICRNC;
                m_partBounds = new List<RectangleF>();
                HardwareAttributes = new IIICAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.singleDefense)
            {
                // A single part, so the element stays non-partial and is drawn once over
                // TotalBound.
                m_nPinCountAlloc = 1;
                m_bPartial = false;//不分部分
                Images = new Image[1];
                Images[0] = HardResource.single_defense_area;
                m_rename = new string[1];
                m_rename[0] = Name;
                m_partBounds = new List<RectangleF>();//各部分绘图区域存储列表
                HardwareAttributes = new Single_defense_areaAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.twoDefense)
            {
                // Both parts share one picture and use the element name itself as their part name.
                m_nPinCountAlloc = 2;
                m_bPartial = true;
                Images = new Image[2];
                Images[0] = HardResource.second_defense_area;
                Images[1] = HardResource.second_defense_area;
                m_rename = new string[2];
                m_rename[0] = Name;
                m_rename[1] = Name;
                m_partBounds = new List<RectangleF>();//各部分绘图区域存储列表
                HardwareAttributes = new Second_defense_areaAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.threeDefense)
            {
                m_nPinCountAlloc = 3;
                m_bPartial = true;
                Images = new Image[3];
                Images[0] = HardResource.three_defense_area;
                Images[1] = HardResource.three_defense_area;
                Images[2] = HardResource.three_defense_area;
                m_rename = new string[3];
                m_rename[0] = Name;
                m_rename[1] = Name;
                m_rename[2] = Name;
                m_partBounds = new List<RectangleF>();//各部分绘图区域存储列表
                HardwareAttributes = new Three_defense_areaAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.mutingSensor1)
            {
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.shield1;
                m_rename = new string[1];
                m_rename[0] = HardResource.mutingSensor1IO;
                m_partBounds = new List<RectangleF>();//各部分绘图区域存储列表
                HardwareAttributes = new Shield_1Attributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.mutingSensor2)
            {
                m_nPinCountAlloc = 2;
                m_bPartial = true;
                Images = new Image[2];
                Images[0] = HardResource.shield1;
                Images[1] = HardResource.shield2;
                m_rename = new string[2];
                m_rename[0] = HardResource.mutingSensor1IO;
                m_rename[1] = HardResource.mutingSensor2IO;
                m_partBounds = new List<RectangleF>();//各部分绘图区域存储列表
                HardwareAttributes = new Shield_2Attributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.mutingSensor3)
            {
                m_nPinCountAlloc = 3;
                m_bPartial = true;
                Images = new Image[3];
                Images[0] = HardResource.shield1;
                Images[1] = HardResource.shield2;
                Images[2] = HardResource.shield3;
                m_rename = new string[3];
                m_rename[0] = HardResource.mutingSensor1IO;
                m_rename[1] = HardResource.mutingSensor2IO;
                m_rename[2] = HardResource.mutingSensor3IO;
                m_partBounds = new List<RectangleF>();//各部分绘图区域存储列表
                HardwareAttributes = new Shield_3Attributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.mutingSensor4)
            {
                m_nPinCountAlloc = 4;
                m_bPartial = true;
                Images = new Image[4];
                Images[0] = HardResource.shield1;
                Images[1] = HardResource.shield2;
                Images[2] = HardResource.shield3;
                Images[3] = HardResource.shield4;
                m_rename = new string[4];
                m_rename[0] = HardResource.mutingSensor1IO;
                m_rename[1] = HardResource.mutingSensor2IO;
                m_rename[2] = HardResource.mutingSensor3IO;
                m_rename[3] = HardResource.mutingSensor4IO;
                m_partBounds = new List<RectangleF>();//各部分绘图区域存储列表
                HardwareAttributes = new Shield_4Attributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.eleModeSelection2)
            {
                m_nPinCountAlloc = 2;
                m_bPartial = true;
                Images = new Image[2];
                Images[0] = HardResource.modeSelect1;
                Images[1] = HardResource.modeSelect2;
                m_rename = new string[2];
                // The Chinese UI joins the mode word and number without a space and other
                // languages with one, e.g. modeUppercase + " 01"; InitCustomnames and
                // GetSubElementMarkerName always omit the space, so names rebuilt on load differ
                // from these under a non-Chinese UI.
                if (DAHelper.s_languageType == LangType.CHINESE)
                {
                    m_rename[0] = HardResource.modeUppercase + "01";
                    m_rename[1] = HardResource.modeUppercase + "02";
                }
                else
                {
                    m_rename[0] = HardResource.modeUppercase + " 01";
                    m_rename[1] = HardResource.modeUppercase + " 02";
                }
                m_partBounds = new List<RectangleF>();//各部分绘图区域存储列表
                HardwareAttributes = new Mode_select_2Attributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.eleModeSelection3)
            {
                m_nPinCountAlloc = 3;
                m_bPartial = true;
                Images = new Image[3];
                Images[0] = HardResource.modeSelect1;
                Images[1] = HardResource.modeSelect2;
                Images[2] = HardResource.modeSelect3;
                m_rename = new string[3];
                if (DAHelper.s_languageType == LangType.CHINESE)
                {
                    m_rename[0] = HardResource.modeUppercase + "01";
                    m_rename[1] = HardResource.modeUppercase + "02";
                    m_rename[2] = HardResource.modeUppercase + "03";
                }
                else
                {
                    m_rename[0] = HardResource.modeUppercase + " 01";
                    m_rename[1] = HardResource.modeUppercase + " 02";
                    m_rename[2] = HardResource.modeUppercase + " 03";
                }
                m_partBounds = new List<RectangleF>();//各部分绘图区域存储列表
                HardwareAttributes = new Mode_select_3Attributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.eleModeSelection4)
            {
                m_nPinCountAlloc = 4;
                m_bPartial = true;
                Images = new Image[4];
                Images[0] = HardResource.modeSelect1;
                Images[1] = HardResource.modeSelect2;
                Images[2] = HardResource.modeSelect3;
                Images[3] = HardResource.modeSelect4;
                m_rename = new string[4];
                if (DAHelper.s_languageType == LangType.CHINESE)
                {
                    m_rename[0] = HardResource.modeUppercase + "01";
                    m_rename[1] = HardResource.modeUppercase + "02";
                    m_rename[2] = HardResource.modeUppercase + "03";
                    m_rename[3] = HardResource.modeUppercase + "04";
                }
                else
                {
                    m_rename[0] = HardResource.modeUppercase + " 01";
                    m_rename[1] = HardResource.modeUppercase + " 02";
                    m_rename[2] = HardResource.modeUppercase + " 03";
                    m_rename[3] = HardResource.modeUppercase + " 04";
                }
                m_partBounds = new List<RectangleF>();//各部分绘图区域存储列表
                HardwareAttributes = new Mode_select_4Attributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.mc + " " + HardResource.single_channel)
            {
                m_nPinCountAlloc = 1;
                m_bPartial = false;//不分部分
                Images = new Image[1];
                Images[0] = HardResource.singleMC;
                m_rename = new string[1];
                m_rename[0] = HardResource.mc;
                HardwareAttributes = new SingleMCAttributes();
                // Contactors and PNP outputs are the only TYPE_OUTPUT elements set up here, which
                // gives them "O" labels and the MPUOutputTree tag.
                PinType = PinType.TYPE_OUTPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.mc + " " + HardResource.double_channel)
            {
                m_nPinCountAlloc = 2;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.doubleMC;
                m_rename = new string[1];
                m_rename[0] = HardResource.mc;
                HardwareAttributes = new DoubleMCAttributes();
                PinType = PinType.TYPE_OUTPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.bc + " " + HardResource.single_channel)
            {
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.singleBC;
                m_rename = new string[1];
                m_rename[0] = HardResource.bc;
                HardwareAttributes = new SingleBCAttributes();
                PinType = PinType.TYPE_OUTPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.bc + " " + HardResource.double_channel)
            {
                m_nPinCountAlloc = 2;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.doubleBC;
                m_rename = new string[1];
                m_rename[0] = HardResource.bc;
                HardwareAttributes = new DoubleBCAttributes();
                PinType = PinType.TYPE_OUTPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.pnp_out + " " + HardResource.single_channel)
            {
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.PNPSingle;
                m_rename = new string[1];
                m_rename[0] = HardResource.pnp_out;
                HardwareAttributes = new SinglePNPAttributes();
                PinType = PinType.TYPE_OUTPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.pnp_out + " " + HardResource.double_channel)
            {
                m_nPinCountAlloc = 2;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.PNPDual;
                m_rename = new string[1];
                m_rename[0] = HardResource.pnp_out;
                HardwareAttributes = new DoublePNPAttributes();
                PinType = PinType.TYPE_OUTPUT;
                DIType = DIType.TYPE_NOTDT;
            }
            else if (Name == HardResource.securityEncoderAB)
            {
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.AB_incremental_encoder_security;
                m_rename = new string[1];
                m_rename[0] = Name;
                HardwareAttributes = new ABIEncdrAttributes();
                PinType = PinType.TYPE_INPUT;
                // Each encoder interface gets its own DI type, but the label builders and
                // IsEncoder test only the TYPE_ENCODER bit, not these exact values.
                DIType = DIType.TYPE_ENCODER_AB;
            }
            else if (Name == HardResource.securityEncoderSin)
            {
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.sin_cos_encoder_security;
                m_rename = new string[1];
                m_rename[0] = Name;
                HardwareAttributes = new SCEncdrAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_ENCODER_SinCos;
            }
            else if (Name == HardResource.securityEncoderSsi)
            {
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.SSI_encoder_security;
                m_rename = new string[1];
                m_rename[0] = Name;
                HardwareAttributes = new SSIEncdrAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_ENCODER_SSI;
            }
            else if (Name == HardResource.unsecuredEncoderAB)
            {
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.AB_incremental_encoder_unsecured;
                m_rename = new string[1];
                m_rename[0] = Name;
                HardwareAttributes = new ABIEncdrAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_ENCODER_AB;
                // Non-safety encoders reuse the safety attribute classes and only clear
                // SafetyType; the value is copied into m_nElementSafetyType after the chain, which
                // gives them the grey background.
                HardwareAttributes.SafetyType = 0;
            }
            else if (Name == HardResource.unsecuredEncoderSin)
            {
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.sin_cos_encoder_unsecured;
                m_rename = new string[1];
                m_rename[0] = Name;
                HardwareAttributes = new SCEncdrAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_ENCODER_SinCos;
                HardwareAttributes.SafetyType = 0;
            }
            else if (Name == HardResource.unsecuredEncoderSsi)
            {
                m_nPinCountAlloc = 1;
                m_bPartial = false;
                Images = new Image[1];
                Images[0] = HardResource.SSI_encoder_unsecured;
                m_rename = new string[1];
                m_rename[0] = Name;
                HardwareAttributes = new SSIEncdrAttributes();
                PinType = PinType.TYPE_INPUT;
                DIType = DIType.TYPE_ENCODER_SSI;
                HardwareAttributes.SafetyType = 0;
            }
            else
            {
                // An unrecognised name becomes a two-pin, non-partial element with the switch icon
                // and no attribute object, so m_nElementSafetyType stays at its default 1 and
                // PinType is not assigned here.
                m_nPinCountAlloc = 2;
                m_bPartial = false;//不分部分
                Images = new Image[1];
                Images[0] = HardResource.singleCSNC;
                m_rename = new string[1];
                m_rename[0] = HardResource.sw;
                DIType = DIType.TYPE_NOTDT;
            }

            // Every per-part array is sized to the pin count chosen above and rebuilt from
            // scratch. Pin and test-output ids start at -1, meaning unbound, which
            // IsLinkedToTstOut relies on; ArrPinAddr and ArrSubPinId stay 0, so an unbound input
            // is labelled "I1".
            m_arrPinId = new int[PinCountAlloc];
            m_arrPinAddr = new int[PinCountAlloc];
            m_arrSubPinId = new int[PinCountAlloc];
            m_arrTstOutPinId = new int[PinCountAlloc];
            m_arrTestOutPinAddr = new int[PinCountAlloc];
            // One Empty placeholder per part, so AllocatePin can assign rectangles by index.
            PartBounds = new List<RectangleF>();
            for (int i = 0; i < PinCountAlloc; ++i)
            {
                m_arrPinId[i] = -1;
                m_arrTstOutPinId[i] = -1;
                m_arrTestOutPinAddr[i] = 0;
                PartBounds.Add(RectangleF.Empty);
            }
            if (HardwareAttributes != null)
            {
                // Arrays are references, so the attribute object and this element now share one
                // test-output id array, and changes such as ResetTestOut are seen on both sides.
                HardwareAttributes.ArrTstOutPinId = m_arrTstOutPinId;
                // Copies the attribute's safety type so DrawBackgroud picks the matching outline
                // colour.
                m_nElementSafetyType = HardwareAttributes.SafetyType;

            }
        }

        //供外部调用，用于测点针脚分配（绑定）
        public void AllocatePin(int elementSubId, Pin pin)
        {
            // The pin is told about this element first, then the element records the pin's id,
            // address, sub id and rectangle at index elementSubId, which must be below
            // PinCountAlloc and below the PartBounds count.
            pin.AddElement(this, elementSubId);
            ArrPinId[elementSubId] = pin.PinId;
            ArrPinAddr[elementSubId] = pin.Address;
            ArrSubPinId[elementSubId] = pin.SubId;
            PartBounds[elementSubId] = pin.BoundRect;
        }

        //供外部Design中的布局调用，用于测点针脚分配（绑定）
        public void AllocatePins(List<Pin> pins)
        {
            // Partial and whole elements bind the same way: pin i becomes part i, so pins must be
            // ordered by part and must not outnumber PinCountAlloc; fewer pins leave the remaining
            // parts unbound.
            if (Partial) 
            {
                for (int i = 0; i < pins.Count; ++i)
                {
                    AllocatePin(i, pins[i]);
                }
            }
            else
            {
                for (int i = 0; i < pins.Count; ++i)
                {
                    AllocatePin(i, pins[i]);
                }
            }
            // TotalBound becomes the smallest rectangle enclosing all given pins, also for whole
            // elements, whose PartBounds still hold the individual pin rectangles.
            TotalBound = CalcPinGroupBound(pins);
        }

        public void AdjustLocation(List<Pin> relPins)
        {
            // Only partial elements refresh PartBounds here, reading PinCountAlloc entries of
            // relPins; whole elements keep the rectangles stored at allocation and only get a new
            // TotalBound.
            if (Partial)
            {
                for (int i = 0; i < m_nPinCountAlloc; ++i)
                {
                    PartBounds[i] = relPins[i].BoundRect;
                }
            }
            TotalBound = CalcPinGroupBound(relPins);
        }

        //计算元件总边界
        public RectangleF CalcPinGroupBound(List<Pin> pinGroup)
        {
            // Takes the minimum left and top and the maximum right and bottom over all pins: pins
            // at (0,0,10,10) and (20,5,10,10) give (0,0,30,15). An empty list throws on
            // pinGroup[0].
            RectangleF boundRect = new RectangleF();
            float left = pinGroup[0].Left;
            float right = pinGroup[0].Right;
            float top = pinGroup[0].Top;
            float bottom = pinGroup[0].Bottom;
            for (int i = 1; i < pinGroup.Count; ++i)
            {
                if (left > pinGroup[i].Left)
                {
                    left = pinGroup[i].Left;
                }
                if (top > pinGroup[i].Top)
                {
                    top = pinGroup[i].Top;
                }
                if (right < pinGroup[i].Right)
                {
                    right = pinGroup[i].Right;
                }
                if (bottom < pinGroup[i].Bottom)
                {
                    bottom = pinGroup[i].Bottom;
                }
            }
            boundRect.Location = new PointF(left, top);
            boundRect.Width = right - left;
            boundRect.Height = bottom - top;
            return boundRect;
        }

        /// <summary>
        /// 判断鼠标在元件哪个部分，如果是部分可故障诊断元件则返回其分区编号，否则返回-1
        /// </summary>
        /// <param name="pointF"></param>
        /// <returns>元件分区号</returns>
        public int GetElementSubID(PointF pointF)
        {
            // Returns the index of the first part rectangle containing the point, so overlapping
            // parts resolve to the lowest index. InitInfo and the loader create PartBounds for
            // every element, so whole elements also answer with the index of the pin under the
            // point; the TotalBound branch, answering 0, runs only when PartBounds was set to
            // null. Points outside every rectangle give -1.
            if (PartBounds != null)//部分可故障诊断元件
            {
                for (int i = 0; i < PartBounds.Count; ++i)
                {
                    if (PartBounds[i].Contains(pointF))
                    {
                        return i;
                    }
                }
            }
            else if (TotalBound.Contains(pointF))
            {
                return 0;
            }
            return -1;
        }

        //设置元件功能码
        public void SetFuncCode(byte[] functionCode)
        {
            int funcCodeNum = 0;
            // Reads at most the first two bytes, high byte first: {0x12, 0x34} gives 0x1234
            // (4660), a single byte {0x12} gives 0x1200 (4608), an empty array gives 0, and a null
            // array throws.
            for(int i = 0; i < functionCode.Length && i<2; ++i)
            {
                funcCodeNum += (functionCode[i] << (8 * (1 - i)));
            }
            FuncCode = funcCodeNum;
        }

        //清除测试输出引脚绑定
        public void ResetTestOut()
        {
            // Restores the same -1 id and zero address InitInfo starts with, for every part; an
            // attribute object holding this same array sees the reset too.
            for (int i = 0; i < m_nPinCountAlloc; ++i)
            {
                m_arrTstOutPinId[i] = -1;
                m_arrTestOutPinAddr[i] = 0x00;
            }
        }

        public bool IsLinkedToTstOut()
        {
            // Linked means at least one part holds an id of 0 or more; a null or empty array
            // counts as not linked.
            if (m_arrTstOutPinId == null || m_arrTstOutPinId.Length == 0)
                return false;

            foreach (int pinID in m_arrTstOutPinId)
            {
                if (pinID > -1)
                    return true;
            }

            return false;
        }

        public bool IsLinkedToTstOutForSubPartialEle(int subId)
        {
            // A subId at or beyond the array length returns false instead of throwing.
            if (this.m_arrTstOutPinId == null || this.m_arrTstOutPinId.Length == 0||this.m_arrTstOutPinId.Length <= subId)
                return false;

            if (m_arrTstOutPinId[subId] > -1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 用于测试点布局时绘制元件引脚编号
        /// </summary>
        /// <returns></returns>
        public string[] GetPinsArray()
        {
            // Builds the same labels as PinInfo, but one string per part so each pin number can be
            // drawn on its own. Encoders and lidar give a single entry, any other DIType gives
            // null, and a TYPE_NOTDT element that is neither input nor output gives PinCountAlloc
            // null entries.
            string[] sResult = null;

            if (DIType == DIType.TYPE_NOTDT)///单片机
            {
                sResult = new string[PinCountAlloc];
                if (PinType == PinType.TYPE_INPUT)//每个子引脚不需要连接，可直接显示
                {
                    for (int i = 0; i < PinCountAlloc; ++i)
                    {
                        sResult[i] = "I"+ (ArrSubPinId[i] + 1);
                    }
                }
                else if (PinType == PinType.TYPE_OUTPUT)//有一个子引脚连接线，可直接显示
                {
                    if (this.SafetyType == PinSafetyType.TYPE_SAFETY)
                    {
                        for (int i = 0; i < PinCountAlloc; ++i)
                        {
                            sResult[i] = "O" + (ArrSubPinId[i] + 1);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < PinCountAlloc; ++i)
                        {
                            sResult[i] = "O" + (ArrSubPinId[i] + 1);
                        }
                    }
                }

            }
            else if ((DIType & DIType.TYPE_ENCODER) != 0)///编码器
            {
                sResult = new string[1];
                sResult[0] = "EN " + (this.ArrSubPinId[0] + 1);
            }
            else if (DIType == DIType.TYPE_LIDAR)///激光雷达
            {
                sResult = new string[1];
                sResult[0] = "RD " + (this.ArrSubPinId[0] + 1);
            }
            else if (DIType == DIType.TYPE_TEST)///检测类元件
            {
                sResult = new string[PinCountAlloc];
                for (int i = 0; i < PinCountAlloc; ++i)
                {
                    // An unbound test-output id of -1 is shown as "T0".
                    sResult[i] = ("T" + (m_arrTstOutPinId[i] + 1));
                }
            }

            return sResult;
        }

        /// <summary>
        /// 读取参数
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public DevElement(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            // GetString and GetValue throw SerializationException when a key is absent, so every
            // key this constructor reads unconditionally must be present in the stream.
            m_sFstLabelName = info.GetString("FstLabelName");
            m_sSndLabelName = info.GetString("SndLabelName");
            // Read before the arrays, so the fallbacks below can be sized to the pin count.
            m_nPinCountAlloc = (int)info.GetValue("PinCountAlloc", typeof(int));
            // A null array is replaced by a zero-filled one of PinCountAlloc entries, not the -1
            // entries InitInfo uses.
            m_arrPinId = (int[])info.GetValue("ArrPinId", typeof(int[]));//引脚ID
            if (m_arrPinId == null)
            {                
                m_arrPinId = new int[m_nPinCountAlloc];
            }
            m_arrSubPinId = (int[])info.GetValue("ArrSubPinId", typeof(int[]));//分区引脚ID
            if (m_arrSubPinId == null)
            {
                m_arrSubPinId = new int[m_nPinCountAlloc];
            }
            m_bPartial = info.GetBoolean("Partial");
            m_arrTstOutPinId = (int[])info.GetValue("ArrTstOutPinId", typeof(int[]));//绑定的测试输出ID
            if (m_arrTstOutPinId == null)
            {
                // Zeros count as bound ids, so an element whose test-output array was null reads
                // as linked in IsLinkedToTstOut.
                m_arrTstOutPinId = new int[m_nPinCountAlloc];
            }
            m_partBounds = (List<RectangleF>)info.GetValue("PartBounds", typeof(List<RectangleF>));//不同区域的 rect
            if (m_partBounds == null)
            {
                // A null list becomes an empty one, not one Empty entry per part as InitInfo
                // builds.
                m_partBounds = new List<RectangleF>();
            }
            // Addresses are not saved, so both address arrays start zeroed and are filled again
            // when pins are allocated.
            m_arrPinAddr = new int[PinCountAlloc];
            m_arrTestOutPinAddr = new int[PinCountAlloc];
            m_ePinType = (PinType)(info.GetValue("PinType", typeof(PinType)));
            m_eDIType = (DIType)(info.GetValue("DIType", typeof(DIType)));
            m_ePinSafetyType = (PinSafetyType)info.GetValue("SafetyType", typeof(PinSafetyType));//针脚安全非安全
            // BGCommonDef.s_projectConfigVersion must hold the version of the data being read
            // before this constructor runs: version 11 and above supplies ElementSafetyType,
            // otherwise the field keeps its default 1.
            if (BGCommonDef.s_projectConfigVersion > 10)
                m_nElementSafetyType = (int)(info.GetValue("ElementSafetyType", typeof(int))); //元件安全非安全
            // Version 25 and above stores custom part names; for older data, or a null entry,
            // InitCustomnames rebuilds the default names from the element name.
            if (BGCommonDef.s_projectConfigVersion >= 25)
            {
                m_rename = (string[])info.GetValue("ReName", typeof(string[]));//元件部件自定义名称
                if (m_rename == null)
                    InitCustomnames();
            }
            else
            {
                InitCustomnames();//提取自定义名称
            }
            // Attributes are read only for project files, matching the condition in
            // GetObjectData. Otherwise m_hardwareAttributes stays null until SetCfg runs.
            if (BGCommonDef.s_filePurpose == FilePurpose.Project)
                m_hardwareAttributes = (HardwareAttributes)(info.GetValue("HardwareAttributes", typeof(HardwareAttributes)));//具体元件使用时的配置信息，不做xml保存
            // Icons are not serialized and are rebuilt from m_strName, which this constructor
            // never sets itself, so it must already hold the name when this line runs.
            InitImagelists();
        }

        /// <summary>
        /// 添加图像
        /// </summary>
        private void InitImagelists()
        {
            // Maps both the Chinese and the English element name to the same icons, so a loaded
            // element gets its pictures whatever language its name was saved in. The counts match
            // InitInfo; names without a case, such as "复位 单通道" and "光幕", get the single switch
            // icon from the default branch.
            switch (m_strName)
            {
                case "急停 单通道":
                case "E-Stop single channel":
                    Images = new Image[1];
                    Images[0] = HardResource.singleES;
                    break;
                case "急停 双通道":
                case "E-Stop double channel":
                    Images = new Image[1];
                    Images[0] = HardResource.doubleES;
                    break;
                case "4线制":
                case "4 wire":
                    Images = new Image[1];
                    Images[0] = HardResource.wire4;
                    break;
                case "开关 单通道常开":
                case "SW single channel NO":
                    Images = new Image[1];
                    Images[0] = HardResource.singleCSNO;
                    break;
                case "开关 单通道常闭":
                case "SW single channel NC":
                    Images = new Image[1];
                    Images[0] = HardResource.singleCSNC;
                    break;
                case "开关 双通道常开":
                case "SW double channel NO":
                    Images = new Image[1];
                    Images[0] = HardResource.doubleCSNO;
                    break;
                case "开关 双通道常闭":
                case "SW double channel NC":
                    Images = new Image[1];
                    Images[0] = HardResource.doubleCSNC;
                    break;
                case "开关 双通道互补":
                case "SW double channel COM":
                    Images = new Image[1];
                    Images[0] = HardResource.doubleCSCN;
                    break;
                case "IIIA":
                    Images = new Image[2];
                    Images[0] = HardResource.IIIA_left;
                    Images[1] = HardResource.IIIA_right;
                    break;
                case "IIIC":
                    Images = new Image[4];
                    Images[0] = HardResource.IIIC_left;
                    Images[1] = HardResource.IIIC_left;
                    Images[2] = HardResource.IIIC_right;
                    Images[3] = HardResource.IIIC_right;
                    break;
                case "模式选择 2路":
                case "Mode selection 2":
                    Images = new Image[2];
                    Images[0] = HardResource.modeSelect1;
                    Images[1] = HardResource.modeSelect2;
                    break;
                case "模式选择 3路":
                case "Mode selection 3":
                    Images = new Image[3];
                    Images[0] = HardResource.modeSelect1;
                    Images[1] = HardResource.modeSelect2;
                    Images[2] = HardResource.modeSelect3;
                    break;
                case "模式选择 4路":
                case "Mode selection 4":
                    Images = new Image[4];
                    Images[0] = HardResource.modeSelect1;
                    Images[1] = HardResource.modeSelect2;
                    Images[2] = HardResource.modeSelect3;
                    Images[3] = HardResource.modeSelect4;
                    break;
                case "1个屏蔽传感器":
                case "1 muting sensor":
                    Images = new Image[1];
                    Images[0] = HardResource.shield1;
                    break;
                case "2个屏蔽传感器":
                case "2 muting sensors":
                    Images = new Image[2];
                    Images[0] = HardResource.shield1;
                    Images[1] = HardResource.shield2;
                    break;
                case "3个屏蔽传感器":
                case "3 muting sensors":
                    Images = new Image[3];
                    Images[0] = HardResource.shield1;
                    Images[1] = HardResource.shield2;
                    Images[2] = HardResource.shield3;
                    break;
                case "4个屏蔽传感器":
                case "4 muting sensors":
                    Images = new Image[4];
                    Images[0] = HardResource.shield1;
                    Images[1] = HardResource.shield2;
                    Images[2] = HardResource.shield3;
                    Images[3] = HardResource.shield4;
                    break;
                case "SMT":
                    Images = new Image[1];
                    Images[0] = HardResource.SMT;
                    break;
                case "KS06":
                    Images = new Image[1];
                    Images[0] = HardResource.KS06;
                    break;
                case "单防区/点":
                case "Single-zone/point":
                    Images = new Image[1];
                    Images[0] = HardResource.single_defense_area;
                    break;
                case "Two-zone":
                case "二防区":
                    Images = new Image[2];
                    Images[0] = HardResource.second_defense_area;
                    Images[1] = HardResource.second_defense_area;
                    break;
                case "三防区":
                case "Tri-zone":
                    Images = new Image[3];
                    Images[0] = HardResource.three_defense_area;
                    Images[1] = HardResource.three_defense_area;
                    Images[2] = HardResource.three_defense_area;
                    break;
                case "电机接触器 单通道":
                case "MC single channel":
                    Images = new Image[1];
                    Images[0] = HardResource.singleMC;
                    break;
                case "电机接触器 双通道":
                case "MC double channel":
                    Images = new Image[1];
                    Images[0] = HardResource.doubleMC;
                    break;
                case "制动接触器 单通道":
                case "BC single channel":
                    Images = new Image[1];
                    Images[0] = HardResource.singleBC;
                    break;
                case "制动接触器 双通道":
                case "BC double channel":
                    Images = new Image[1];
                    Images[0] = HardResource.doubleBC;
                    break;
                case "PNP输出 单通道":
                case "PNP single channel":
                    Images = new Image[1];
                    Images[0] = HardResource.PNPSingle;
                    break;
                case "PNP输出 双通道":
                case "PNP double channel":
                    Images = new Image[1];
                    Images[0] = HardResource.PNPDual;
                    break;
                case "安全增量编码器":
                case "Safety AB enc":
                    Images = new Image[1];
                    Images[0] = HardResource.AB_incremental_encoder_security;
                    break;
                case "安全正余弦编码器":
                case "Safety sin/cos enc":
                    Images = new Image[1];
                    Images[0] = HardResource.sin_cos_encoder_security;
                    break;
                case "安全SSI编码器":
                case "Safety SSI enc":
                    Images = new Image[1];
                    Images[0] = HardResource.SSI_encoder_security;
                    break;
                case "非安全增量编码器":
                case "Non-safety AB enc":
                    Images = new Image[1];
                    Images[0] = HardResource.AB_incremental_encoder_unsecured;
                    break;
                case "非安全正余弦编码器":
                case "Non-safety sin/cos enc":
                    Images = new Image[1];
                    Images[0] = HardResource.sin_cos_encoder_unsecured;
                    break;
                case "非安全SSI编码器":
                case "Non-safety SSI enc":
                    Images = new Image[1];
                    Images[0] = HardResource.SSI_encoder_unsecured;
                    break;
                case "安全型KLM":
                case "Safety KLM":
                    Images = new Image[1];
                    Images[0] = HardResource.scrtyKLM;
                    break;
                case "安全型KLMs":
                case "Safety KLMs":
                    Images = new Image[1];
                    Images[0] = HardResource.scrtyKLMs;
                    break;
                default:
                    Images = new Image[1];
                    Images[0] = HardResource.singleCSNC;
                    break;
            }
        }
        /// <summary>
        /// 添加部件名称
        /// </summary>
        private void InitCustomnames()
        {
            // Rebuilds default part names when none were saved, following InitInfo's m_rename
            // setup except that mode-selection names never have a space before the number; unknown
            // names, including "复位 单通道", get the switch word.
            switch (m_strName)
            {
                case "急停 单通道":
                case "E-Stop single channel":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.e_stop;
                    break;
                case "急停 双通道":
                case "E-Stop double channel":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.e_stop;
                    break;
                case "4线制":
                case "4 wire":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.fourwire;
                    break;
                case "开关 单通道常开":
                case "SW single channel NO":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.sw;
                    break;
                case "开关 单通道常闭":
                case "SW single channel NC":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.sw;
                    break;
                case "开关 双通道常开":
                case "SW double channel NO":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.sw;
                    break;
                case "开关 双通道常闭":
                case "SW double channel NC":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.sw;
                    break;
                case "开关 双通道互补":
                case "SW double channel COM":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.sw;
                    break;
                case "IIIA":
                    m_rename = new string[2];
                    m_rename[0] = HardResource.IIIALeft;
                    m_rename[1] = HardResource.IIIARight;
                    break;
                case "IIIC":
                    m_rename = new string[4];
                    m_rename[0] = HardResource.IIICLNO;
                    m_rename[1] = HardResource.IIICLNC;
                    m_rename[2] = HardResource.IIICRNO;
                    m_rename[3] = HardResource.IIICRNC;
                    break;
                case "模式选择 2路":
                case "Mode selection 2":
                    m_rename = new string[2];
                    m_rename[0] = HardResource.modeUppercase + "01";
                    m_rename[1] = HardResource.modeUppercase + "02";
                    break;
                case "模式选择 3路":
                case "Mode selection 3":
                    m_rename = new string[3];
                    m_rename[0] = HardResource.modeUppercase + "01";
                    m_rename[1] = HardResource.modeUppercase + "02";
                    m_rename[2] = HardResource.modeUppercase + "03";
                    break;
                case "模式选择 4路":
                case "Mode selection 4":
                    m_rename = new string[4];
                    m_rename[0] = HardResource.modeUppercase + "01";
                    m_rename[1] = HardResource.modeUppercase + "02";
                    m_rename[2] = HardResource.modeUppercase + "03";
                    m_rename[3] = HardResource.modeUppercase + "04";
                    break;
                case "1个屏蔽传感器":
                case "1 muting sensor":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.mutingSensor1IO;
                    break;
                case "2个屏蔽传感器":
                case "2 muting sensors":
                    m_rename = new string[2];
                    m_rename[0] = HardResource.mutingSensor1IO;
                    m_rename[1] = HardResource.mutingSensor2IO;
                    break;
                case "3个屏蔽传感器":
                case "3 muting sensors":
                    m_rename = new string[3];
                    m_rename[0] = HardResource.mutingSensor1IO;
                    m_rename[1] = HardResource.mutingSensor2IO;
                    m_rename[2] = HardResource.mutingSensor3IO;
                    break;
                case "4个屏蔽传感器":
                case "4 muting sensors":
                    m_rename = new string[4];
                    m_rename[0] = HardResource.mutingSensor1IO;
                    m_rename[1] = HardResource.mutingSensor2IO;
                    m_rename[2] = HardResource.mutingSensor3IO;
                    m_rename[3] = HardResource.mutingSensor4IO;
                    break;
                case "SMT":
                    m_rename = new string[2];
                    m_rename[0] = "SMT OSSD1";
                    m_rename[1] = "SMT OSSD2";
                    break;
                case "KS06":
                    m_rename = new string[2];
                    m_rename[0] = "KS06 OSSD1";
                    m_rename[1] = "KS06 OSSD2";
                    break;
                case "单防区/点":
                case "Single-zone/point":
                    m_rename = new string[1];
                    // Zone, encoder and KLM elements use the element name itself as each part's
                    // name.
                    m_rename[0] = Name;
                    break;
                case "Two-zone":
                case "二防区":
                    m_rename = new string[2];
                    m_rename[0] = Name;
                    m_rename[1] = Name;
                    break;
                case "三防区":
                case "Tri-zone":
                    m_rename = new string[3];
                    m_rename[0] = Name;
                    m_rename[1] = Name;
                    m_rename[2] = Name;
                    break;
                case "电机接触器 单通道":
                case "MC single channel":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.mc;
                    break;
                case "电机接触器 双通道":
                case "MC double channel":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.mc;
                    break;
                case "制动接触器 单通道":
                case "BC single channel":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.bc;
                    break;
                case "制动接触器 双通道":
                case "BC double channel":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.bc;
                    break;
                case "PNP输出 单通道":
                case "PNP single channel":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.pnp_out;
                    break;
                case "PNP输出 双通道":
                case "PNP double channel":
                    m_rename = new string[1];
                    m_rename[0] = HardResource.pnp_out;
                    break;
                case "安全增量编码器":
                case "Safety AB enc":
                    m_rename = new string[1];
                    m_rename[0] = Name;
                    break;
                case "安全正余弦编码器":
                case "Safety sin/cos enc":
                    m_rename = new string[1];
                    m_rename[0] = Name;
                    break;
                case "安全SSI编码器":
                case "Safety SSI enc":
                    m_rename = new string[1];
                    m_rename[0] = Name;
                    break;
                case "非安全增量编码器":
                case "Non-safety AB enc":
                    m_rename = new string[1];
                    m_rename[0] = Name;
                    break;
                case "非安全正余弦编码器":
                case "Non-safety sin/cos enc":
                    m_rename = new string[1];
                    m_rename[0] = Name;
                    break;
                case "非安全SSI编码器":
                case "Non-safety SSI enc":
                    m_rename = new string[1];
                    m_rename[0] = Name;
                    break;
                case "安全型KLM":
                case "Safety KLM":
                    m_rename = new string[1];
                    m_rename[0] = Name;
                    break;
                case "安全型KLMs":
                case "Safety KLMs":
                    m_rename = new string[1];
                    m_rename[0] = Name;
                    break;
                default:
                    m_rename = new string[1];
                    m_rename[0] = HardResource.sw;
                    break;
            }
        }

        /// <summary>
        /// 设置元件配置数据
        /// </summary>
        /// <param name="cfg"></param>
        /// <param name="moduleType"></param>
        public void SetCfg(byte[] cfg,ModuleType moduleType)
        {
            // Replaces HardwareAttributes with a fresh object chosen by name and lets it parse the
            // raw bytes. The switch, E-stop, IIIA/IIIC, mode-selection and muting-sensor
            // attributes also receive moduleType and this element's test-output id array, while
            // light curtains, zones, outputs, encoders and KLM types parse cfg alone.
            switch (m_strName)
            {
                case "急停 单通道":
                case "E-Stop single channel":
                    HardwareAttributes = new SingleESAttributes();
                    ((SingleESAttributes)HardwareAttributes).SetHardwareAttribute(cfg,moduleType,m_arrTstOutPinId);
                    break;
                case "急停 双通道":
                case "E-Stop double channel":
                    HardwareAttributes = new ESdoubleAttributes();
                    ((ESdoubleAttributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "4线制":
                case "4 wire":
                    HardwareAttributes = new FourWireAttributes();
                    ((FourWireAttributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "开关 单通道常开":
                case "SW single channel NO":
                    HardwareAttributes = new SingleCSNOAttributes();
                    ((SingleCSNOAttributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "开关 单通道常闭":
                case "SW single channel NC":
                    HardwareAttributes = new SingleCSNCAttributes();
                    ((SingleCSNCAttributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "开关 双通道常开":
                case "SW double channel NO":
                    HardwareAttributes = new DoubleCSNOAttributes();
                    ((DoubleCSNOAttributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "开关 双通道常闭":
                case "SW double channel NC":
                    HardwareAttributes = new DoubleCSNCAttributes();
                    ((DoubleCSNCAttributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "开关 双通道互补":
                case "SW double channel COM":
                    HardwareAttributes = new DoubleCSCNAttributes();
                    ((DoubleCSCNAttributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                // This element is matched only by its Chinese literal; there is no English case.
                case "复位 单通道":
                    HardwareAttributes = new SingleRNOAttributes();
                    ((SingleRNOAttributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "IIIA":
                    HardwareAttributes = new IIIAAttributes();
                    ((IIIAAttributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "IIIC":
                    HardwareAttributes = new IIICAttributes();
                    ((IIICAttributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "模式选择 2路":
                case "Mode selection 2":
                    HardwareAttributes = new Mode_select_2Attributes();
                    ((Mode_select_2Attributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "模式选择 3路":
                case "Mode selection 3":
                    HardwareAttributes = new Mode_select_3Attributes();
                    ((Mode_select_3Attributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "模式选择 4路":
                case "Mode selection 4":
                    HardwareAttributes = new Mode_select_4Attributes();
                    ((Mode_select_4Attributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "1个屏蔽传感器":
                case "1 muting sensor":
                    HardwareAttributes = new Shield_1Attributes();
                    ((Shield_1Attributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "2个屏蔽传感器":
                case "2 muting sensors":
                    HardwareAttributes = new Shield_2Attributes();
                    ((Shield_2Attributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "3个屏蔽传感器":
                case "3 muting sensors":
                    HardwareAttributes = new Shield_3Attributes();
                    ((Shield_3Attributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "4个屏蔽传感器":
                case "4 muting sensors":
                    HardwareAttributes = new Shield_4Attributes();
                    ((Shield_4Attributes)HardwareAttributes).SetHardwareAttribute(cfg, moduleType, m_arrTstOutPinId);
                    break;
                case "SMT":
                    HardwareAttributes = new Light_curtainAttributes();
                    ((Light_curtainAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "KS06":
                    HardwareAttributes = new Light_curtainAttributes();
                    ((Light_curtainAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "单防区/点":
                case "Single-zone/point":
                    HardwareAttributes = new Single_defense_areaAttributes();
                    ((Single_defense_areaAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "Two-zone":
                case "二防区":
                    HardwareAttributes = new Second_defense_areaAttributes();
                    ((Second_defense_areaAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "三防区":
                case "Tri-zone":
                    HardwareAttributes = new Three_defense_areaAttributes();
                    ((Three_defense_areaAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "电机接触器 单通道":
                case "MC single channel":
                    HardwareAttributes = new SingleMCAttributes();
                    ((SingleMCAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "电机接触器 双通道":
                case "MC double channel":
                    HardwareAttributes = new DoubleMCAttributes();
                    ((DoubleMCAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "制动接触器 单通道":
                case "BC single channel":
                    HardwareAttributes = new SingleBCAttributes();
                    ((SingleBCAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "制动接触器 双通道":
                case "BC double channel":
                    HardwareAttributes = new DoubleBCAttributes();
                    ((DoubleBCAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "PNP输出 单通道":
                case "PNP single channel":
                    HardwareAttributes = new SinglePNPAttributes();
                    ((SinglePNPAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "PNP输出 双通道":
                case "PNP double channel":
                    HardwareAttributes = new DoublePNPAttributes();
                    ((DoublePNPAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "安全增量编码器":
                case "Safety AB enc":
                    HardwareAttributes = new ABIEncdrAttributes();
                    ((ABIEncdrAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "安全正余弦编码器":
                case "Safety sin/cos enc":
                    HardwareAttributes = new SCEncdrAttributes();
                    ((SCEncdrAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "安全SSI编码器":
                case "Safety SSI enc":
                    HardwareAttributes = new SSIEncdrAttributes();
                    ((SSIEncdrAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                // Non-safety encoders parse like safety ones and then have SafetyType forced to 0,
                // so whatever the bytes hold they end up non-safety and drawn grey.
                case "非安全增量编码器":
                case "Non-safety AB enc":
                    HardwareAttributes = new ABIEncdrAttributes();
                    ((ABIEncdrAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    ((ABIEncdrAttributes)HardwareAttributes).SafetyType = 0;
                    break;
                case "非安全正余弦编码器":
                case "Non-safety sin/cos enc":
                    HardwareAttributes = new SCEncdrAttributes();
                    ((SCEncdrAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    ((SCEncdrAttributes)HardwareAttributes).SafetyType = 0;
                    break;
                case "非安全SSI编码器":
                case "Non-safety SSI enc":
                    HardwareAttributes = new SSIEncdrAttributes();
                    ((SSIEncdrAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    ((SSIEncdrAttributes)HardwareAttributes).SafetyType = 0;
                    break;
                case "安全型KLM":
                case "Safety KLM":
                    HardwareAttributes = new KLMsAttributes();
                    ((KLMsAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                case "安全型KLMs":
                case "Safety KLMs":
                    HardwareAttributes = new KLMsAttributes();
                    ((KLMsAttributes)HardwareAttributes).SetHardwareAttribute(cfg);
                    break;
                default:
                    // An unknown name only resets DIType; HardwareAttributes keeps whatever object
                    // it held before, and the safety type below is copied from that object if
                    // there is one.
                    DIType = DIType.TYPE_NOTDT;
                    break;
            }
            // Keeps ElementSafetyType, and with it DrawBackgroud's outline colour, in step with
            // the attributes just built.
            if(HardwareAttributes!=null)
                ElementSafetyType = HardwareAttributes.SafetyType;

        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data is written first, then this element's entries. The key set and the
            // Project condition must stay in step with the deserialisation constructor.
            base.GetObjectData(info, context);
            info.AddValue("FstLabelName", m_sFstLabelName);
            info.AddValue("SndLabelName", m_sSndLabelName);
            info.AddValue("PinCountAlloc", m_nPinCountAlloc);
            info.AddValue("ArrPinId", m_arrPinId);
            info.AddValue("ArrSubPinId", m_arrSubPinId);
            info.AddValue("Partial", m_bPartial);
            info.AddValue("ArrTstOutPinId", m_arrTstOutPinId);
            // Icons, pin and test-output addresses, the owner, the function code and the selection
            // and update flags are not written; the loader rebuilds icons from the name and
            // zero-fills the address arrays.
            info.AddValue("PartBounds", m_partBounds);
            info.AddValue("PinType", m_ePinType);
            info.AddValue("DIType", m_eDIType);
            info.AddValue("SafetyType", m_ePinSafetyType);
            // Both are written unconditionally, while the loader reads ElementSafetyType only
            // above version 10 and ReName only from version 25 on.
            info.AddValue("ElementSafetyType", m_nElementSafetyType);
            info.AddValue("ReName", m_rename);
            // Attributes are written only for project files. Any other save drops them, and
            // they must be rebuilt after loading.
            if (BGCommonDef.s_filePurpose == FilePurpose.Project)
                info.AddValue("HardwareAttributes", m_hardwareAttributes);
        }

        public bool IsPartialElementRectContains(PointF pt)
        {
            // True when the point lies in any part rectangle; m_partBounds must not be null, which
            // holds after InitInfo and loading unless PartBounds was set to null.
            for (int i = 0; i < m_partBounds.Count; ++i)
            {
                if (m_partBounds[i].Contains(pt))
                    return true;
            }
            return false;
        }


        public bool IsElementLgcIOSplit()
        {
            // Contains is a substring test against the current language's resource words, so a
            // name matches wherever the E-stop, switch, contactor or PNP word appears in it.
            if (m_strName.Contains(HardResource.e_stop) ||
                m_strName.Contains(HardResource.sw) ||
                m_strName.Contains(HardResource.mc) ||
                m_strName.Contains(HardResource.bc) ||
                m_strName.Contains(HardResource.pnp_out))
                return true;
            else
                return false;
        }

        public bool IsElementDivideToMultiLgcIO()
        {
            // Accepts only the literal SMT and KS06 names, the same two IsLightCurtain accepts and
            // the ones InitInfo gives two part names for a single icon.
            if (m_strName == "SMT" || m_strName == "KS06")
                return true;

            return false;
        }

        /// <summary>
        /// 获取子元件名称列表
        /// </summary>
        /// <param name="markerNames"></param>
        public void GetSubElementMarkerName(List<string> markerNames)
        {
            // Appends default part names derived from Name, not the possibly customised entries in
            // m_rename; m_rename is checked only to return early when it is null.
            if (m_rename == null)
                return;
            if (markerNames == null)
                markerNames = new List<string>();
            if (Name == HardResource.e_stop + " " + HardResource.single_channel || Name == HardResource.e_stop + " " + HardResource.double_channel)
            {
                string key = HardResource.e_stop;
                markerNames.Add(key);
            }
            else if (Name == HardResource.fourwire)
            {
                string key = HardResource.fourwire;
                markerNames.Add(key);
            }
            else if (Name == "SMT")
            {
                markerNames.Add("SMT OSSD1");
                markerNames.Add("SMT OSSD2");
            }
            else if (Name == "KS06")
            {
                markerNames.Add("KS06 OSSD1");
                markerNames.Add("KS06 OSSD2");
            }
            else if (Name.StartsWith(HardResource.sw + " " + HardResource.single_channel) || Name.StartsWith(HardResource.sw + " " + HardResource.double_channel))
            {
                // StartsWith covers every single- and double-channel switch variant, NO, NC or
                // COM, with or without a space before the suffix, and each contributes one switch
                // name.
                string key = HardResource.sw;
                markerNames.Add(key);
            }
            else if (Name == HardResource.security_KLM)
            {
                string key = HardResource.security_KLM;
                markerNames.Add(key);
            }
            else if (Name == HardResource.security_KLMs)
            {
                string key = HardResource.security_KLMs;
                markerNames.Add(key);
            }
            else if (Name == "IIIA")
            {
                markerNames.Add(HardResource.IIIALeft);
                markerNames.Add(HardResource.IIIARight);
            }
            else if (Name == "IIIC")
            {
                markerNames.Add(HardResource.IIICLNO);
                markerNames.Add(HardResource.IIICLNC);
                markerNames.Add(HardResource.IIICRNO);
                markerNames.Add(HardResource.IIICRNC);
            }
            else if (Name == HardResource.singleDefense)
            {
                string key = HardResource.singleDefense;
                markerNames.Add(key);
            }
            else if (Name == HardResource.twoDefense)
            {
                // Zone elements add the element name once per part, so a two-zone element yields
                // two identical entries.
                markerNames.Add(Name);
                markerNames.Add(Name);
            }
            else if (Name == HardResource.threeDefense)
            {
                markerNames.Add(Name);
                markerNames.Add(Name);
                markerNames.Add(Name);
            }
            else if (Name == HardResource.mutingSensor1)
            {
                string key = HardResource.mutingSensor1IO;
                markerNames.Add(key);
            }
            else if (Name == HardResource.mutingSensor2)
            {
                markerNames.Add(HardResource.mutingSensor1IO);
                markerNames.Add(HardResource.mutingSensor2IO);
            }
            else if (Name == HardResource.mutingSensor3)
            {
                markerNames.Add(HardResource.mutingSensor1IO);
                markerNames.Add(HardResource.mutingSensor2IO);
                markerNames.Add(HardResource.mutingSensor3IO);
            }
            else if (Name == HardResource.mutingSensor4)
            {
                markerNames.Add(HardResource.mutingSensor1IO);
                markerNames.Add(HardResource.mutingSensor2IO);
                markerNames.Add(HardResource.mutingSensor3IO);
                markerNames.Add(HardResource.mutingSensor4IO);
            }
            else if (Name == HardResource.eleModeSelection2)
            {
                // Mode names are always built without a space here, like InitCustomnames and
                // unlike InitInfo's non-Chinese branch.
                markerNames.Add(HardResource.modeUppercase + "01");
                markerNames.Add(HardResource.modeUppercase + "02");
            }
            else if (Name == HardResource.eleModeSelection3)
            {
                markerNames.Add(HardResource.modeUppercase + "01");
                markerNames.Add(HardResource.modeUppercase + "02");
                markerNames.Add(HardResource.modeUppercase + "03");
            }
            else if (Name == HardResource.eleModeSelection4)
            {
                markerNames.Add(HardResource.modeUppercase + "01");
                markerNames.Add(HardResource.modeUppercase + "02");
                markerNames.Add(HardResource.modeUppercase + "03");
                markerNames.Add(HardResource.modeUppercase + "04");
            }
            else if (Name == HardResource.mc + " " + HardResource.single_channel || Name == HardResource.mc + " " + HardResource.double_channel)
            {
                markerNames.Add(HardResource.mc);
            }
            else if (Name == HardResource.bc + " " + HardResource.single_channel || Name == HardResource.bc + " " + HardResource.double_channel)
            {
                markerNames.Add(HardResource.bc);
            }
            else if (Name == HardResource.pnp_out + " " + HardResource.single_channel || Name == HardResource.pnp_out + " " + HardResource.double_channel)
            {
                markerNames.Add(HardResource.pnp_out);
            }
            else if (Name == HardResource.securityEncoderAB)
            {
                markerNames.Add(Name);
            }
            else if (Name == HardResource.securityEncoderSin)
            {
                markerNames.Add(Name);
            }
            else if (Name == HardResource.securityEncoderSsi)
            {
                markerNames.Add(Name);
            }
            else if (Name == HardResource.unsecuredEncoderAB)
            {
                markerNames.Add(Name);
            }
            else if (Name == HardResource.unsecuredEncoderSin)
            {
                markerNames.Add(Name);
            }
            else if (Name == HardResource.unsecuredEncoderSsi)
            {
                // After this last branch, names with no match, such as "复位 单通道" and "光幕", add
                // nothing to the list.
                markerNames.Add(Name);
            }
        }

        /// <summary>
        /// 判断当前元件是否为光幕
        /// </summary>
        /// <returns></returns>
        public bool IsLightCurtain()
        {
            // Only the literal SMT and KS06 names count; the "光幕" element from InitInfo does not.
            if (m_strName == "KS06" || m_strName == "SMT")
                return true;

            return false;
        }

        /// <summary>
        /// 判断当前元件是否为编码器
        /// </summary>
        /// <returns></returns>
        public bool IsEncoder()
        {
            // A bit test rather than equality, so any DIType value sharing the TYPE_ENCODER bit
            // counts; PinInfo and GetPinsArray use the same test.
            if ((DIType & DIType.TYPE_ENCODER) != 0)
                return true;

            return false;
        }

        public bool IsLidar()
        {
            if (m_eDIType == DIType.TYPE_LIDAR)
                return true;

            return false;
        }

        public bool IsCommonElem()
        {
            // TYPE_NOTDT covers switches, E-stops, zones, muting sensors, mode selectors, outputs
            // and the fallback for unknown names.
            if (m_eDIType == DIType.TYPE_NOTDT)
                return true;
            return false;
        }

        public bool IsIn()
        {
            // global:: names the PinType enum in PrideTro directly, so it cannot be confused with
            // this class's PinType property.
            if (m_ePinType == global::PrideTro.PinType.TYPE_INPUT)
                return true;
            return false;
        }

        public bool IsOut()
        {
            if (m_ePinType == global::PrideTro.PinType.TYPE_OUTPUT)
                return true;
            return false;
        }

        /// <summary>
        /// Picks the logic tree tag by precedence: a TYPE_EX_EN module type first, then encoder,
        /// lidar, and common input or output elements. With TYPE_EX_EN and subOrderNum 0 the tag is
        /// "EPU1InputTree", while the default subOrderNum of -1 returns an empty string for that
        /// module type. Lidar returns two tags joined by '&amp;', and anything else returns an
        /// empty string.
        /// </summary>
        public string GetLgcTreeViewTagOfElem(ModuleType type,int subOrderNum = -1)
        {
            string sRet = "";
            if(type == ModuleType.TYPE_EX_EN)
            {
                if(subOrderNum < 0)
                {
                    return "";
                }
                sRet = "EPU"+(subOrderNum+1)+"InputTree";
            }
            else if (IsEncoder())
            {
                sRet = "EPU0InputTree";
            }
            else if (IsLidar())
            {
                sRet = "EPU0InputTree&EPU0OutputTree";
            }
            else if(IsCommonElem())
            {
                if(IsIn())
                {
                    sRet = "MPUInputTree";
                }
                else if(IsOut())
                {
                    sRet = "MPUOutputTree";
                }
            }
            return sRet;
        }


        /// <summary>
        /// 解决ModuleXDesignMngr.cs中,AddElement()添加的为中英文,m_strKey固定 (慎动)
        /// 存储和解析时转成m_strKey为中文
        /// </summary>
        public void ChangeLang(LangType eLangType)
        {
            // For CHINESE, TryGetValue maps the current name to its counterpart; otherwise
            // TryGetKey maps it the other way. A name with no entry is logged and left unchanged.
            // Only the name changes: icons and part names keep their current values, and because
            // InitImagelists, InitCustomnames and SetCfg list both spellings, either result still
            // matches them.
            String s = "";
            if (eLangType == LangType.CHINESE)
            {
                if (DAHelper.s_biDictTwoLangs_ele.TryGetValue(m_strName, out s))
                {
                    m_strName = s;
                }
                else
                {
                    ErrorLog.Log(m_strName + "--未匹配到对应LangName");
                }
            }
            else
            {
                if (DAHelper.s_biDictTwoLangs_ele.TryGetKey(m_strName, out s))
                {
                    m_strName = s;
                }
                else
                {
                    ErrorLog.Log(m_strName + "--未匹配到对应LangName");
                }

            }
        }
    }
}
