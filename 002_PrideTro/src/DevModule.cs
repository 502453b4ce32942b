/*
 * Models one hardware module on a drawing canvas: a fixed-size background image, an array of pins
 * laid out as fractions of the module's bound rectangle, and a list of elements placed on those
 * pins. A type string or enum chooses the size, images and pin layout. InitPins builds the pins
 * from the bound, and moving the module re-derives pin positions and then element positions from
 * it. Placement checks for free pin groups, assigns the group nearest the mouse, and appends the
 * element; its list position later sets its encoder or I/O order number. Address helpers map
 * between pins, elements and two-byte addresses. Custom serialization stores pins and elements and
 * rebuilds size and image from the type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORROVAN;

using System.Windows.Forms;
using System.Drawing;
using PrideTro.Properties;
using System.Runtime.Serialization;

namespace PrideTro
{
    /// <summary>
    /// Serialization is custom, through the GetObjectData override and the (SerializationInfo,
    /// StreamingContext) constructor, so only the values listed there are persisted.
    /// </summary>
    [Serializable]
    public class DevModule : BGGraph
    {
        /// <summary>
        /// Sets only the type; bound size, images, names and pins are not set by this constructor.
        /// </summary>
        public DevModule(ModuleType moduleType)
        {
            this.ModuleType = moduleType;
        }

        /// <summary>
        /// Builds a ready-to-use module from a type string. "MC12", "MC20" and "EN0000" each pick
        /// their own size, background image, model number and replacement name, and any other
        /// string, an unknown one included, falls through to the expansion I/O layout. The pins are
        /// built last, after the power-pin images are chosen, because InitPins hands those images
        /// and the bound to each pin as it creates it.
        /// </summary>
        public DevModule(String moduleType)
        {
            if (moduleType == "MC12")
            {
                this.ModuleType = ModuleType.TYPE_MC12;
                this.m_rectBound.Width = m_sizeMc12.Width;
                this.m_rectBound.Height = m_sizeMc12.Height;
                BackImage = HardResource.MC12;
                modelNumber = "JALRATO-MC1284ALEC";
                _repleacementName = BGCommonDef.s_mc12ReplacementName;
            }
            else if (moduleType == "MC20")
            {
                this.ModuleType = ModuleType.TYPE_MC20;
                this.m_rectBound.Width = m_sizeMc20.Width;
                this.m_rectBound.Height = m_sizeMc20.Height;
                BackImage = HardResource.MC20;
                modelNumber = "JALRATO-MC208400E4";
                _repleacementName = BGCommonDef.s_mc20ReplacementName;
            }
            else if (moduleType == "EN0000")
            {
                this.ModuleType = ModuleType.TYPE_EX_EN;
                this.m_rectBound.Width = m_sizeMcEn.Width;
                this.m_rectBound.Height = m_sizeMcEn.Height;
                BackImage = HardResource.EN0000;
                modelNumber = "JALRATO-EN0000S000";
                _repleacementName = BGCommonDef.s_en0000ReplacementName;
            }
            else
            {
                this.ModuleType = ModuleType.TYPE_EX_IO;
                this.m_rectBound.Width = m_sizeExIO.Width;
                this.m_rectBound.Height = m_sizeExIO.Height;
                BackImage = HardResource.IO0840;
                modelNumber = "JALRATO-IO08420000";
                _repleacementName = BGCommonDef.s_io0842ReplacementName;
            }
            // m_strName belongs to the base class; the deserialization constructor falls back to
            // it for the replacement name when reading older project files.
            this.m_strName = moduleType;
            this.OriTotalOrderNum = -1;
            this.OriSubOrderNum = -1;
            // Set through the property after _repleacementName is assigned above, so ModuleName
            // becomes the replacement name followed by "[-1]".
            this.TotalOrderNum = -1;
            this.SubOrderNum = -1;
            // The EN0000 module puts the disabled power image in slot 0; its power pins also start
            // at voltage 0 in InitPins and are switched later through changepowerpinimage.
            if (moduleType == "EN0000")
                m_imagesPowPin[0] = HardResource.Power_disable;
            else
                m_imagesPowPin[0] = HardResource.Power_24V;
            // Slot 1 feeds the second pin of every power pair InitPins creates, on every module
            // type.
            m_imagesPowPin[1] = HardResource.Power_0V;
            m_imageTestOutPin = HardResource.TestOut;
            // Must run after the size and power images are set, since each pin receives
            // m_rectBound and its image at creation.
            InitPins();
        }

        /// <summary>
        /// Maps the string to a type the same way as above and stores the given background image;
        /// size, pins and order numbers are left untouched.
        /// </summary>
        public DevModule(String moduleType, Image image)
        {
            if (moduleType == "MC12")
            {
                this.ModuleType = ModuleType.TYPE_MC12;
            }
            else if (moduleType == "MC20")
            {
                this.ModuleType = ModuleType.TYPE_MC20;
            }
            else if (moduleType == "EN0000")
            {
                this.ModuleType = ModuleType.TYPE_EX_EN;
            }
            else
            {
                this.ModuleType = ModuleType.TYPE_EX_IO;
            }

            BackImage = image;
        }

        /// <summary>
        /// Loads every image from files instead of resources. m_rectBound is reset to an empty
        /// rectangle first, so the module sits at the origin with only the type's width and height
        /// set. Image.FromFile throws if a path does not exist, powPinImgNames needs at least two
        /// entries, and the encoder and radar images are read only for MC12. The pin array is not
        /// built by this constructor.
        /// </summary>
        public DevModule(String moduleType, String backImageName, String[] powPinImgNames, String tstOutPinImgName, 
            String encoderPinImageName, String radarPinImageName)
        {
            this.m_rectBound = new RectangleF();

            if (moduleType == "MC12")
            {
                this.ModuleType = ModuleType.TYPE_MC12;
                m_imageEncoderPin = Image.FromFile(encoderPinImageName);
                m_imageRaderPin = Image.FromFile(radarPinImageName);
                this.m_rectBound.Width = m_sizeMc12.Width;
                this.m_rectBound.Height = m_sizeMc12.Height;
            }
            else if (moduleType == "MC20")
            {
                this.ModuleType = ModuleType.TYPE_MC20;
                this.m_rectBound.Width = m_sizeMc20.Width;
                this.m_rectBound.Height = m_sizeMc20.Height;
            }
            else if (moduleType == "EN0000")
            {
                this.ModuleType = ModuleType.TYPE_EX_EN;
                this.m_rectBound.Width = m_sizeExIO.Width;
                this.m_rectBound.Height = m_sizeExIO.Height;
            }
            else
            {
                this.ModuleType = ModuleType.TYPE_EX_IO;
                this.m_rectBound.Width = m_sizeMcEn.Width;
                this.m_rectBound.Height = m_sizeMcEn.Height;
            }
            BackImage = System.Drawing.Image.FromFile(backImageName);
            // Indices 0 and 1 match the two power-image slots that InitPins reads.
            for (int i = 0; i < 2; i++)
            {
                m_imagesPowPin[i] = System.Drawing.Image.FromFile(powPinImgNames[i]);
            }
            m_imageTestOutPin = System.Drawing.Image.FromFile(tstOutPinImgName);
        }

        /// <summary>
        /// Same as the file-loading constructor but without encoder and radar images. It sets a
        /// model number per type, and the resource background chosen per type is then replaced by
        /// the image read from backImageName, so the file decides what is drawn.
        /// </summary>
        public DevModule(String moduleType, String backImageName, String[] powPinImgNames, String tstOutPinImgName)
        {
            this.m_rectBound = new RectangleF();

            if (moduleType == "MC12")
            {
                this.ModuleType = ModuleType.TYPE_MC12;
                this.m_rectBound.Width = m_sizeMc12.Width;
                this.m_rectBound.Height = m_sizeMc12.Height;
                BackImage = HardResource.MC12;
                modelNumber = "JALRATO-MC1284ALEC";
            }
            else if (moduleType == "MC20")
            {
                this.ModuleType = ModuleType.TYPE_MC20;
                this.m_rectBound.Width = m_sizeMc20.Width;
                this.m_rectBound.Height = m_sizeMc20.Height;
                BackImage = HardResource.MC20;
                modelNumber = "JALRATO-MC208400E4";
            }
            else if (moduleType == "EN0000")
            {
                this.ModuleType = ModuleType.TYPE_EX_EN;
                this.m_rectBound.Width = m_sizeExIO.Width;
                this.m_rectBound.Height = m_sizeExIO.Height;
                BackImage = HardResource.EN0000;
                modelNumber = "JALRATO-EN0000S000";
            }
            else
            {
                this.ModuleType = ModuleType.TYPE_EX_IO;
                this.m_rectBound.Width = m_sizeMcEn.Width;
                this.m_rectBound.Height = m_sizeMcEn.Height;
                BackImage = HardResource.IO0840;
                modelNumber = "JALRATO-IO08420000";
            }
            BackImage = System.Drawing.Image.FromFile(backImageName);
            for (int i = 0; i < 2; i++)
            {
                m_imagesPowPin[i] = System.Drawing.Image.FromFile(powPinImgNames[i]);
            }
            m_imageTestOutPin = System.Drawing.Image.FromFile(tstOutPinImgName);
        }

        public ModuleType ModuleType
        {
            get { return m_moduleType; }
            set { m_moduleType = value; }
        }

        /// <summary>
        /// True for the MC12 and MC20 types; both expansion types return false.
        /// </summary>
        public bool IsMainModule { get { return this.ModuleType == ModuleType.TYPE_MC12 || this.ModuleType == ModuleType.TYPE_MC20; } }

        /// <summary>
        /// m_sModuleName is rebuilt by the TotalOrderNum setter but read straight from the stream
        /// on deserialization.
        /// </summary>
        private String m_sModuleName = "";
        private String m_sVersion = "";
        private String m_sLabelName = "";

        private ModuleType m_moduleType;

        /// <summary>
        /// Fixed drawing sizes per type, shared by all instances; every InitPins layout is
        /// expressed as fractions of these, so changing a size stretches the pins with it. Both
        /// expansion sizes are 270 by 570.
        /// </summary>
        [NonSerialized]
        private static SizeF m_sizeMc12 = new SizeF(591.0f, 570.0f);
        [NonSerialized]
        private static SizeF m_sizeMc20 = new SizeF(430.0f, 570.0f);
        [NonSerialized]
        private static SizeF m_sizeExIO = new SizeF(270.0f, 570.0f);
        [NonSerialized]
        private static SizeF m_sizeMcEn = new SizeF(270.0f, 570.0f);

        /// <summary>
        /// Elements in placement order: AddElement appends, and the order-number methods and the EN
        /// service-voltage copy all read positions in this list.
        /// </summary>
        private List<DevElement> devElements = new List<DevElement>();
        /// <summary>
        /// Default model number, overwritten by the type-specific constructors.
        /// </summary>
        private String modelNumber = "JALRATO-MC1284ALEC";
        private String softwareVersion = "1.0.0.0";
        private String hardwardVersion = "1.0.0.0";
        private String serialNumber = "--";
        private String productVersion = "1.0.0.0";
        /// <summary>
        /// Empty by default; deserializing an older project sets it to "--" instead.
        /// </summary>
        private String upperComputerVersion = "";
        /// <summary>
        /// Prefix of ModuleName, taken from BGCommonDef per type or from the stream.
        /// </summary>
        private String _repleacementName = "";

        /// <summary>
        /// Only the current total and sub order numbers are serialized, so the Ori values come back
        /// as 0 after loading.
        /// </summary>
        private int m_nTotalOrderNum;
        private int m_nOriTotalOrderNum;
        private int m_nSubOrderNum;
        private int m_nOriSubOrderNum;
        /// <summary>
        /// The multi-master flag and master id decide whether and what DrawMC20 paints on MC20
        /// modules; neither is serialized.
        /// </summary>
        private Boolean m_bMultiMasterModeEnable = false;
        private int m_nCurrMasterId = 0;
        private Boolean m_bEnableTestOutput = false;
        private HardwareAttributes m_attribute;

        /// <summary>
        /// Built once, when the type is initialized, from the working directory at that moment.
        /// </summary>
        [NonSerialized]
        private static String s_modulePath = System.Environment.CurrentDirectory + "\\images\\module\\";        //屏幕事物图片路径
        [NonSerialized]
        private static String s_elementPath = System.Environment.CurrentDirectory + "\\images\\element\\";      //元件图片路径

        /// <summary>
        /// Index into this array is the pin id stored in an element's ArrPinId. It is filled by
        /// InitPins or restored from the stream, with a fixed length per type: 34 for MC12, 36 for
        /// MC20, 12 for EN0000, 16 for expansion I/O.
        /// </summary>
        private Pin[] m_arrPins;

        private Image m_image;

        /// <summary>
        /// Slot 0 supplies the first pin of every power pair, slot 1 the second.
        /// </summary>
        private Image[] m_imagesPowPin = new Image[2];

        private Image m_imageTestOutPin;

        /// <summary>
        /// Encoder and radar connector images, loaded only by the file-based constructor for MC12.
        /// </summary>
        private Image m_imageEncoderPin;

        private Image m_imageRaderPin;

        public Image BackImage
        {
            get { return m_image; }
            set { m_image = value; }
        }

        public int PinCount
        {
            get
            {
                return m_arrPins.Length;
            }
        }

        /// <summary>
        /// Exposes the live array, so replacing an entry changes hit tests and address lookups.
        /// </summary>
        public Pin[] Pins
        {
            get { return m_arrPins; }
        }

        public String RepleacementName
        {
            get { return _repleacementName; }
            set { _repleacementName = value; }
        }

        /// <summary>
        /// Indexes the element list, not the pins; an index outside 0..ElementCount-1 throws like
        /// any List access.
        /// </summary>
        public DevElement this[int index]
        {
            get
            {
                return devElements[index];
            }
        }

        /// <summary>
        /// Hit test against the whole bound; RectangleF.Contains includes the left and top edges
        /// and excludes the right and bottom ones.
        /// </summary>
        public bool IsMouseHovered(PointF point)
        {
            return m_rectBound.Contains(point);
        }

        /// <summary>
        /// Checks every occupied pin, test pins included, without first checking the module bound.
        /// </summary>
        public bool IsElmentHovered(PointF point)
        {
            for (int i = 0; i < m_arrPins.Length; i++)
            {
                if (!m_arrPins[i].IsEmpty() && m_arrPins[i].IsHovered(point))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first non-test pin under the point, occupied or not, and only when the point
        /// is also inside the module; null otherwise.
        /// </summary>
        public Pin GetPinHovered(Point point)
        {
            if (IsMouseHovered(point))
            {
                for (int i = 0; i < m_arrPins.Length; i++)
                {
                    if (m_arrPins[i].DIType != DIType.TYPE_TEST && m_arrPins[i].IsHovered(point))
                        return m_arrPins[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Same search for floating-point coordinates, used where the point is already a PointF.
        /// </summary>
        public Pin GetPinHovered(PointF point)
        {
            if (IsMouseHovered(point))
            {
                for (int i = 0; i < m_arrPins.Length; i++)
                {
                    if (m_arrPins[i].DIType != DIType.TYPE_TEST && m_arrPins[i].IsHovered(point))
                        return m_arrPins[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Resolves the element under the point in two passes: first through occupied non-test
        /// pins, returning the element attached to that pin, then through each element's own area,
        /// using part rectangles when the element is split into parts and its whole bound
        /// otherwise. The first hit in array or list order wins; null when the point is outside the
        /// module or hits nothing.
        /// </summary>
        public DevElement GetElmentHovered(PointF point)
        {
            if (IsMouseHovered(point))
            {
                for (int i = 0; i < m_arrPins.Length; i++)
                {
                    if (m_arrPins[i].DIType != DIType.TYPE_TEST && !m_arrPins[i].IsEmpty() && m_arrPins[i].IsHovered(point))
                        return m_arrPins[i].Element;
                }
                for (int i = 0; i < devElements.Count; i++)
                {
                    if (devElements[i].Partial)
                    {
                        if (devElements[i].IsPartialElementRectContains(point))
                            return devElements[i];
                    }
                    else
                    {
                        if (devElements[i].RectBound.Contains(point))
                            return devElements[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Precondition: the point must be over an element of this module, since the result of
        /// GetElmentHovered is used without a null check; the element itself computes the sub id.
        /// </summary>
        public int GetElementSubID(PointF pointF)
        {
            return GetElmentHovered(pointF).GetElementSubID(pointF);
        }

        /// <summary>
        /// Collects every pin that accepts the element along with its distance to the point, then
        /// returns the closest one. The strict less-than keeps the earliest pin on ties: distances
        /// 12, 5, 5 pick the candidate at index 1. Null when no pin accepts the element.
        /// </summary>
        public Pin GetSingleAvaPinForElement(DevElement devElement, PointF pointF)
        {
            List<Pin> arr = new List<Pin>();
            List<double> arrDistance = new List<double>();
            for (int i = 0; i < m_arrPins.Length; i++)
            {
                if (m_arrPins[i].CanAddElement(devElement))
                {
                    arr.Add(m_arrPins[i]);
                    arrDistance.Add(m_arrPins[i].DistanceFrom(pointF));
                }
            }
            if (arrDistance.Count > 0)
            {
                int minDisID = 0;
                double minDistance = arrDistance[0];
                for (int i = 1; i < arrDistance.Count; i++)
                {
                    if (arrDistance[i] < minDistance)
                    {
                        minDistance = arrDistance[i];
                        minDisID = i;
                    }
                }
                return arr[minDisID];
            }
            return null;
        }

        /// <summary>
        /// Enumerates every candidate group of PinCountAlloc accepting pins and returns the group
        /// whose first pin is nearest the point, or null if none exists. A split element may take
        /// pins with occupied ones in between; a whole element needs an unbroken run of accepting
        /// pins that starts at an even SubId, unless it needs only one pin.
        /// </summary>
        public List<Pin> GetAvaPinsForElement(DevElement devElement, PointF pointF)
        {
            List<List<Pin>> arrCollection = new List<List<Pin>>();
            List<Pin> arr = new List<Pin>();
            List<double> arrDistance = new List<double>();
            if (devElement.Partial)
            {
                for (int i = 0; i < m_arrPins.Length; i++)
                {
                    if (m_arrPins[i].CanAddElement(devElement))
                    {
                        arr.Add(m_arrPins[i]);
                        // Once a group is complete, its first pin's distance stands for the whole
                        // group.
                        if (arr.Count >= devElement.PinCountAlloc)
                        {
                            arrCollection.Add(arr);
                            arrDistance.Add(arr[0].DistanceFrom(pointF));
                            int count = arr.Count;
                            // Rewinds i so the loop's increment resumes one pin after the group's
                            // first pin, making groups overlap: with PinCountAlloc 2 and free pins
                            // at indices 4, 5 and 6, the groups are [4,5] and [5,6].
                            i -= (count - 1);
                            arr = new List<Pin>();
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_arrPins.Length; i++)
                {
                    if (m_arrPins[i].CanAddElement(devElement))
                    {
                        if (arr.Count == 0)
                        {
                            // Only an even SubId may start a group of two or more pins; a free pin
                            // with an odd SubId is skipped here without resetting the search.
                            if (m_arrPins[i].SubId % 2 == 0)
                                arr.Add(m_arrPins[i]);
                            else if (devElement.PinCountAlloc == 1)
                                arr.Add(m_arrPins[i]);
                        }
                        else
                            arr.Add(m_arrPins[i]);
                        if (arr.Count >= devElement.PinCountAlloc)
                        {
                            arrCollection.Add(arr);
                            arrDistance.Add(arr[0].DistanceFrom(pointF));
                            int count = arr.Count;
                            // Same rewind as the split branch, but a new group can start only at
                            // an even SubId, so with SubIds 0 to 3 free and PinCountAlloc 2 the
                            // candidates are [0,1] and [2,3], never [1,2].
                            i -= (count - 1);
                            arr = new List<Pin>();
                        }
                    }
                    else
                    {
                        // A pin that cannot take the element breaks the run and discards the
                        // partial group.
                        arr.Clear();
                    }
                }
            }
            // Same nearest-wins selection as GetSingleAvaPinForElement, comparing groups by their
            // first pin; ties keep the earlier group.
            if (arrDistance.Count > 0)
            {
                int minDisID = 0;
                double minDistance = arrDistance[0];
                for (int i = 1; i < arrDistance.Count; i++)
                {
                    if (arrDistance[i] < minDistance)
                    {
                        minDistance = arrDistance[i];
                        minDisID = i;
                    }
                }
                return arrCollection[minDisID];
            }
            return null;
        }

        /// <summary>
        /// Returns every pin whose attached element equals the given pin's element (compared with
        /// ==), in array order; the given pin is among them when it belongs to this module.
        /// </summary>
        public List<Pin> GetRelatedPins(Pin pin)
        {
            List<Pin> pinList = new List<Pin>();
            for (int i = 0; i < this.m_arrPins.Length; i++)
            {
                if (pin.Element == this.m_arrPins[i].Element)
                {
                    pinList.Add(this.m_arrPins[i]);
                }
            }
            return pinList;
        }

        /// <summary>
        /// Pin ids map straight to array entries; an id outside the array throws.
        /// </summary>
        public List<Pin> GetRelatedPins(int[] pinIdArr)
        {
            List<Pin> pinList = new List<Pin>();
            for (int i = 0; i < pinIdArr.Length; i++)
            {
                pinList.Add(this.m_arrPins[pinIdArr[i]]);
            }
            return pinList;
        }

        /// <summary>
        /// Empty when the element has no pin ids or is not in this module's list; otherwise the
        /// pins in ArrPinId order, which AdjustElementsLocation relies on.
        /// </summary>
        public List<Pin> GetRelatedPins(DevElement devElement)
        {
            List<Pin> pinList = new List<Pin>();
            if (devElement.ArrPinId != null && FindElement(devElement))
            {
                for (int i = 0; i < devElement.ArrPinId.Length; i++)
                {
                    pinList.Add(this.m_arrPins[devElement.ArrPinId[i]]);
                }
            }
            return pinList;
        }

        /// <summary>
        /// Returns the pin's zero-based rank among pins for which IsSampleTypeTo(pin) is true,
        /// counted in array order. Example: if pins 14 to 25 match and pin 17 is asked for, the
        /// counter reaches 3 at index 17 and 3 is returned. -1 when the pin is not in this module
        /// or the count never reaches it.
        /// </summary>
        public int GetIndexInSampleTypePins(Pin pin)
        {
            if (this.Pins.Contains(pin))
            {
                int sampleTypePinIndex = -1;
                for (int i = 0; i < this.Pins.Length; i++)
                {
                    if ((this.Pins[i] as Pin).IsSampleTypeTo(pin))
                    {
                        sampleTypePinIndex++;
                        if (this.Pins[i] == pin)
                        {
                            return sampleTypePinIndex;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Linear search with ==; serves as the membership check before an element's pin ids are
        /// used.
        /// </summary>
        public bool FindElement(DevElement devElement)
        {
            for (int i = 0; i < DevElements.Count; i++)
            {
                if (DevElements[i] == devElement)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Answers whether placement can succeed, using the same rules as GetAvaPinsForElement but
        /// only counting. A split element needs PinCountAlloc accepting pins anywhere; a whole
        /// element needs that many consecutive accepting pins starting at an even SubId, or any
        /// SubId when one pin is enough. A PinCountAlloc of 0 or less always returns true.
        /// </summary>
        public bool CanAddElement(DevElement devElement)
        {
            int count = 0;
            if (devElement.Partial)
            {
                for (int i = 0; i < m_arrPins.Length; i++)
                {
                    if (m_arrPins[i].CanAddElement(devElement))
                        count++;
                    if (count >= devElement.PinCountAlloc)
                        break;
                }
                return count >= devElement.PinCountAlloc;
            }
            else
            {
                int startIdx = -1;
                for (int i = 0; i < m_arrPins.Length; i++)
                {
                    if (m_arrPins[i].CanAddElement(devElement))
                    {
                        if (startIdx == -1)
                        {
                            if (m_arrPins[i].SubId % 2 == 0)
                            {
                                startIdx = i;
                                count = 1;
                            }
                            else if (devElement.PinCountAlloc == 1)
                            {
                                startIdx = i;
                                count = 1;
                            }
                        }
                        else
                            count++;
                        // Stops at the first complete run; a longer run would satisfy the check as
                        // well.
                        if (count >= devElement.PinCountAlloc)
                            break;
                    }
                    else
                    {
                        // A non-accepting pin resets the run, so pins on its two sides are never
                        // counted together.
                        startIdx = -1;
                        count = 0;
                    }
                }
                return count >= devElement.PinCountAlloc;
            }
        }

        /// <summary>
        /// Places the element only when CanAddElement agrees. The nearest pin group is allocated
        /// first, and the element is appended to the list only after that. Returns false and
        /// changes nothing when no group fits.
        /// </summary>
        public bool AddElement(DevElement devElement, PointF pointF)
        {
            if (CanAddElement(devElement))
            {
                // Computes the actual group; both methods scan with the same start and run rules.
                List<Pin> arrPins = GetAvaPinsForElement(devElement, pointF);
                devElement.AllocatePins(arrPins);

                // On an EN0000 module each new encoder takes the service voltage of the first
                // element already placed. Names are matched in both their Chinese and English
                // forms. When the first element's name matches no case the value stays 0, and when
                // the new element's name matches no case nothing is written.
                if (m_moduleType == ModuleType.TYPE_EX_EN)
                {
                    if(DevElements.Count>0)
                    {
                        int service_voltage = 0;
                        switch (DevElements[0].Name)
                        {
                            case "安全增量编码器":
                            case "Safety AB enc":
                            case "非安全增量编码器":
                            case "Non-safety AB enc":
                                // The attribute object is cast to the class of the name's encoder
                                // family: incremental, sine/cosine or SSI.
                                service_voltage = ((DevElements[0].HardwareAttributes as ABIEncdrAttributes).Service_voltage);
                                break;
                            case "安全正余弦编码器":
                            case "Safety sin/cos enc":
                            case "非安全正余弦编码器":
                            case "Non-safety sin/cos enc":
                                service_voltage = ((DevElements[0].HardwareAttributes as SCEncdrAttributes).Service_voltage);
                                break;
                            case "安全SSI编码器":
                            case "Safety SSI enc":
                            case "非安全SSI编码器":
                            case "Non-safety SSI enc":
                                service_voltage = ((DevElements[0].HardwareAttributes as SSIEncdrAttributes).Service_voltage);
                                break;
                        }

                        switch (devElement.Name)
                        {
                            case "安全增量编码器":
                            case "Safety AB enc":
                            case "非安全增量编码器":
                            case "Non-safety AB enc":
                                (devElement.HardwareAttributes as ABIEncdrAttributes).Service_voltage = service_voltage;
                                break;
                            case "安全正余弦编码器":
                            case "Safety sin/cos enc":
                            case "非安全正余弦编码器":
                            case "Non-safety sin/cos enc":
                                (devElement.HardwareAttributes as SCEncdrAttributes).Service_voltage = service_voltage;
                                break;
                            case "安全SSI编码器":
                            case "Safety SSI enc":
                            case "非安全SSI编码器":
                            case "Non-safety SSI enc":
                                (devElement.HardwareAttributes as SSIEncdrAttributes).Service_voltage = service_voltage;
                                break;
                        }

                    }
                }
                

                // Appending after allocation leaves DevElements[0] as the voltage source for every
                // later EN placement.
                DevElements.Add(devElement);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Moves one part of an element to the free pin nearest the point. The new pin is found
        /// before anything is released, so a failed search returns false and keeps the old
        /// assignment. On success the pin at ArrPinId[elementSubID] is released, the part gets the
        /// new pin, and its part rectangle copies the pin's bound.
        /// </summary>
        public bool MoveElementSubTo(DevElement devElement,
            int elementSubID, PointF pointF)
        {
            Pin pin = GetSingleAvaPinForElement(devElement, pointF);
            if (pin != null)
            {
                ReleaseSinglePin(devElement.ArrPinId[elementSubID]);
                devElement.AllocatePin(elementSubID, pin);
                devElement.PartBounds[elementSubID] = pin.BoundRect;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Detaches the element from every pin before dropping it from the list, so no pin keeps an
        /// element the module no longer lists.
        /// </summary>
        public void RemoveElement(DevElement devElement)
        {
            for (int i = 0; i < m_arrPins.Length; i++)
            {
                m_arrPins[i].RemoveElement(devElement);
            }
            DevElements.Remove(devElement);

        }

        /// <summary>
        /// The index is a pin id into the array, not a SubId.
        /// </summary>
        public void ReleaseSinglePin(int index)
        {
            m_arrPins[index].RemoveElement();
        }

        #region 引脚初始化
        /// <summary>
        /// Creates the pin layout for the current type. Each pin gets its array id, a SubId
        /// numbering it within its group, a position and size as fractions of the bound passed in,
        /// a direction, kind and safety class. Power pins come in pairs, the first using image slot
        /// 0 and the second slot 1.
        /// </summary>
        private void InitPins()
        {
            if (this.ModuleType == ModuleType.TYPE_MC12)
            {
                // MC12 has 34 pins. The row at y 0.791 holds four test outputs (ids 0 to 3)
                // followed by eight outputs (ids 4 to 11, SubIds 0 to 7) on one pitch: x = (44.4 +
                // 3.5*i)/110 puts pin 4 at 58.4/110 ≈ 0.531, and each pin is 2.8/110 wide, which
                // leaves a gap inside the 3.5 pitch.
                m_arrPins = new Pin[34];
                for (int i = 0; i < 4; i++)
                {
                    m_arrPins[i] = new TestOutputPin(i, i,
                        new PointF((44.4f + 3.5f * i) / 110f, 0.79103774f),
                        new SizeF(0.025454545f, 0.026415095f), m_rectBound, PinType.TYPE_OUTPUT,
                        DIType.TYPE_TEST, PinSafetyType.TYPE_STANDARD);
                }
                for (int i = 4; i < 12; i++)
                {
                    m_arrPins[i] = new Pin(i, i - 4,
                        new PointF((44.4f + 3.5f * i) / 110f, 0.79103774f),
                        new SizeF(0.025454545f, 0.026415095f), m_rectBound, PinType.TYPE_OUTPUT,
                        DIType.TYPE_NOTDT, PinSafetyType.TYPE_SAFETY);
                }

                // Power pair for the output row; SubIds 1 and 0 and voltages 2 and 0 are fixed per
                // pin.
                m_arrPins[12] = new PowerPin(12, 1,
                    new PointF(0.7854546f, 0.79103774f),
                    new SizeF(0.025454545f, 0.026415095f), m_rectBound, PinType.TYPE_INPUT,
                    DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD, m_imagesPowPin[0]);
                m_arrPins[13] = new PowerPin(13, 0,
                    new PointF(0.8172727f, 0.79103774f),
                    new SizeF(0.025454545f, 0.026415095f), m_rectBound, PinType.TYPE_INPUT,
                    DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD, m_imagesPowPin[1]);
                ((PowerPin)m_arrPins[12]).Voltage = 2;
                ((PowerPin)m_arrPins[13]).Voltage = 0;

                // Twelve inputs (ids 14 to 25, SubIds 0 to 11) on the row at y 0.909, starting 7
                // units left of the output row: pin 14 sits at 37.4/110 ≈ 0.340.
                for (int i = 14; i < 26; i++)
                {
                    m_arrPins[i] = new Pin(i, i - 14,
                        new PointF((37.4f + 3.5f * (i - 14)) / 110f, 0.90896225f),
                        new SizeF(0.025454545f, 0.026415095f), m_rectBound, PinType.TYPE_INPUT,
                        DIType.TYPE_NOTDT, PinSafetyType.TYPE_SAFETY);
                }
                // Second power pair, at the same x positions as pins 12 and 13 but on the input
                // row and typed as outputs.
                m_arrPins[26] = new PowerPin(26, 1,
                    new PointF(0.7854546f, 0.90896225f),
                    new SizeF(0.025454545f, 0.026415095f), m_rectBound, PinType.TYPE_OUTPUT,
                    DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD, m_imagesPowPin[0]);
                m_arrPins[27] = new PowerPin(27, 0,
                    new PointF(0.8172727f, 0.90896225f),
                    new SizeF(0.025454545f, 0.026415095f), m_rectBound, PinType.TYPE_OUTPUT,
                    DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD, m_imagesPowPin[1]);
                ((PowerPin)m_arrPins[26]).Voltage = 2;
                ((PowerPin)m_arrPins[27]).Voltage = 0;

                //雷达
                m_arrPins[28] = new RadarPin(28, 0,
                    new PointF(0.20763637f, 0.07113208f),
                    new SizeF(0.07881818f, 0.055943396f), m_rectBound,
                    PinSafetyType.TYPE_STANDARD);
                // Two radar connectors (ids 28 and 29, SubIds 0 and 1) side by side near the top;
                // the second starts where the first ends, 0.2076 + 0.0788 ≈ 0.2865.
                m_arrPins[29] = new RadarPin(29, 1,
                    new PointF(0.28645456f, 0.07113208f),
                    new SizeF(0.07881818f, 0.055943396f), m_rectBound,
                    PinSafetyType.TYPE_STANDARD);

                // Four encoder connectors (ids 30 to 33) in a 2 by 2 grid, SubIds running row by
                // row; 0.6237 + 0.0857 ≈ 0.7095, so the columns touch.
                m_arrPins[30] = new EncoderPin(30, 0,
                    new PointF(0.62372726f, 0.060094338f),
                    new SizeF(0.085727274f, 0.03882075f), m_rectBound,
                    PinSafetyType.TYPE_STANDARD);
                m_arrPins[31] = new EncoderPin(31, 1,
                    new PointF(0.70945454f, 0.060094338f),
                    new SizeF(0.085727274f, 0.03882075f), m_rectBound,
                    PinSafetyType.TYPE_STANDARD);

                m_arrPins[32] = new EncoderPin(32, 2,
                    new PointF(0.62372726f, 0.09886792f),
                    new SizeF(0.085727274f, 0.03882075f), m_rectBound,
                    PinSafetyType.TYPE_STANDARD);
                m_arrPins[33] = new EncoderPin(33, 3,
                    new PointF(0.70945454f, 0.09886792f),
                    new SizeF(0.085727274f, 0.03882075f), m_rectBound,
                    PinSafetyType.TYPE_STANDARD);
            }
            else if (this.ModuleType == ModuleType.TYPE_MC20)
            {
                // MC20 has 36 pins on an 82-unit scale, each 2.8/82 wide. Inputs 0 to 11 fill the
                // first row at y 0.065, starting at 16.9/82 ≈ 0.206.
                m_arrPins = new Pin[36];
                for (int i = 0; i < 12; i++)
                {
                    m_arrPins[i] = new Pin(i, i,
                        new PointF((16.9f + 3.5f * i) / 82f, 0.06462264f),
                        new SizeF(0.034146342f, 0.026415095f), m_rectBound, PinType.TYPE_INPUT,
                        DIType.TYPE_NOTDT, PinSafetyType.TYPE_SAFETY);
                }
                m_arrPins[12] = new PowerPin(12, 1,
                    new PointF(0.7182927f, 0.06462264f),
                    new SizeF(0.034146342f, 0.026415095f), m_rectBound, PinType.TYPE_INPUT,
                    DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD, m_imagesPowPin[0]);
                m_arrPins[13] = new PowerPin(13, 0,
                    new PointF(0.7609756f, 0.06462264f),
                    new SizeF(0.034146342f, 0.026415095f), m_rectBound, PinType.TYPE_INPUT,
                    DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD, m_imagesPowPin[1]);
                ((PowerPin)m_arrPins[12]).Voltage = 2;
                ((PowerPin)m_arrPins[13]).Voltage = 0;
                // Inputs 14 to 21 continue the input SubIds at 12 to 19 on the second row; the x
                // term uses i - 8, so pin 14 lands in column 6 at (16.9 + 21)/82 ≈ 0.462 and the
                // first six columns stay empty.
                for (int i = 12 + 2; i < 12 + 10; i++)
                {
                    m_arrPins[i] = new Pin(i, i - 2,
                        new PointF((16.9f + 3.5f * (i - 8)) / 82f, 0.18254717f),
                        new SizeF(0.034146342f, 0.026415095f), m_rectBound, PinType.TYPE_INPUT,
                        DIType.TYPE_NOTDT, PinSafetyType.TYPE_SAFETY);
                }
                // Outputs 22 to 25 (SubIds 0 to 3) take columns 6 to 9 of the row at y 0.791.
                for (int i = 22; i < 26; i++)
                {
                    m_arrPins[i] = new Pin(i, i - 22,
                        new PointF((16.9f + 3.5f * (i - 16)) / 82f, 0.79103774f),
                        new SizeF(0.034146342f, 0.026415095f), m_rectBound, PinType.TYPE_OUTPUT,
                        DIType.TYPE_NOTDT, PinSafetyType.TYPE_SAFETY);
                }

                // Test outputs 26 to 29 (SubIds 0 to 3) continue that row in columns 10 to 13.
                for (int i = 26; i < 30; i++)
                {
                    m_arrPins[i] = new TestOutputPin(i, i - 26,
                        new PointF((16.9f + 3.5f * (i - 16)) / 82f, 0.79103774f),
                        new SizeF(0.034146342f, 0.026415095f), m_rectBound, PinType.TYPE_OUTPUT,
                        DIType.TYPE_TEST, PinSafetyType.TYPE_STANDARD);
                }

                // Outputs 30 to 33 take columns 6 to 9 of the bottom row with SubIds 4 to 7,
                // continuing the numbering of pins 22 to 25.
                for (int i = 30; i < 34; i++)
                {
                    m_arrPins[i] = new Pin(i, i - 26,
                        new PointF((16.9f + 3.5f * (i - 24)) / 82f, 0.90896225f),
                        new SizeF(0.034146342f, 0.026415095f), m_rectBound, PinType.TYPE_OUTPUT,
                        DIType.TYPE_NOTDT, PinSafetyType.TYPE_SAFETY);
                }

                // Power pair in columns 12 and 13 of the bottom row: 35 - i yields SubIds 1 and 0,
                // and i - 34 picks image slots 0 and 1, matching the pairs built one by one
                // elsewhere.
                for (int i = 34; i < 36; i++)
                {
                    m_arrPins[i] = new PowerPin(i, 35 - i,
                        new PointF((16.9f + 3.5f * (i - 22)) / 82f,
                        0.90896225f),
                        new SizeF(0.034146342f, 0.026415095f), m_rectBound, PinType.TYPE_INPUT,
                        DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD, m_imagesPowPin[i - 34]);
                }

                ((PowerPin)m_arrPins[34]).Voltage = 2;
                ((PowerPin)m_arrPins[35]).Voltage = 0;
            }
            else if (this.ModuleType == ModuleType.TYPE_EX_EN)
            {
                // EN0000 has 12 pins in four groups of three, each an encoder connector followed
                // by a power pair. Groups at ids 0 and 3 lie on the upper rows at x 0.262, groups
                // at ids 6 and 9 on the lower rows at x 0.332, and the encoder SubIds run 0 to 3
                // by group. All power pins start at voltage 0; the first of each pair (ids 1, 4,
                // 7, 10) is what changepowerpinimage updates.
                m_arrPins = new Pin[12];
                //编码器 RSa RSb
                m_arrPins[0] = new SSIEncoderPin(0, 0,
                    new PointF(0.262f, 0.06462264f),
                    new SizeF(0.28f, 0.026415095f), m_rectBound,
                    0.07f, 0.056f);
                m_arrPins[1] = new PowerPin(1, 1,
                    new PointF(0.542f, 0.06462264f),
                    new SizeF(0.056f, 0.026415095f), m_rectBound,
                    PinType.TYPE_INPUT, DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD,
                    m_imagesPowPin[0]);
                m_arrPins[2] = new PowerPin(2, 0,
                    new PointF(0.612f, 0.06462264f),
                    new SizeF(0.056f, 0.026415095f), m_rectBound,
                    PinType.TYPE_INPUT, DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD,
                    m_imagesPowPin[1]);
                (m_arrPins[1] as PowerPin).Voltage = 0;
                (m_arrPins[2] as PowerPin).Voltage = 0;

                //编码器 sin cos
                m_arrPins[3] = new SinCosABEncoderPin(3, 1,
                    new PointF(0.262f, 0.18254717f),
                    new SizeF(0.28f, 0.026415095f), m_rectBound,
                    DIType.TYPE_ENCODER_SinCosAB, 0.07f, 0.056f);
                m_arrPins[4] = new PowerPin(4, 1,
                    new PointF(0.542f, 0.18254717f),
                    new SizeF(0.056f, 0.026415095f), m_rectBound,
                    PinType.TYPE_INPUT, DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD,
                    m_imagesPowPin[0]);
                m_arrPins[5] = new PowerPin(5, 0,
                    new PointF(0.612f, 0.18254717f),
                    new SizeF(0.056f, 0.026415095f), m_rectBound,
                    PinType.TYPE_INPUT, DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD,
                    m_imagesPowPin[1]);
                (m_arrPins[4] as PowerPin).Voltage = 0;
                (m_arrPins[5] as PowerPin).Voltage = 0;

                m_arrPins[6] = new SinCosABEncoderPin(6, 2,
                    new PointF(0.33200002f, 0.79339623f),
                    new SizeF(0.28f, 0.026415095f), m_rectBound,
                    DIType.TYPE_ENCODER_SinCosAB, 0.07f, 0.056f);
                m_arrPins[7] = new PowerPin(7, 1,
                    new PointF(0.612f, 0.79339623f),
                    new SizeF(0.056f, 0.026415095f), m_rectBound,
                    PinType.TYPE_INPUT, DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD,
                    m_imagesPowPin[0]);
                m_arrPins[8] = new PowerPin(8, 0,
                    new PointF(0.682f, 0.79339623f),
                    new SizeF(0.056f, 0.026415095f), m_rectBound,
                    PinType.TYPE_INPUT, DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD,
                    m_imagesPowPin[1]);
                (m_arrPins[7] as PowerPin).Voltage = 0;
                (m_arrPins[8] as PowerPin).Voltage = 0;

                //编码器 RSa RSb
                m_arrPins[9] = new SSIEncoderPin(9, 3,
                    new PointF(0.33200002f, 0.90896225f),
                    new SizeF(0.28f, 0.026415095f), m_rectBound,
                    0.07f, 0.056f);
                m_arrPins[10] = new PowerPin(10, 1,
                    new PointF(0.612f, 0.90896225f),
                    new SizeF(0.056f, 0.026415095f), m_rectBound,
                    PinType.TYPE_INPUT, DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD,
                    m_imagesPowPin[0]);
                m_arrPins[11] = new PowerPin(11, 0,
                    new PointF(0.682f, 0.90896225f),
                    new SizeF(0.056f, 0.026415095f), m_rectBound,
                    PinType.TYPE_INPUT, DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD,
                    m_imagesPowPin[1]);
                (m_arrPins[10] as PowerPin).Voltage = 0;
                (m_arrPins[11] as PowerPin).Voltage = 0;
            }
            else
            {
                // Expansion I/O, used for any other type, has 16 pins on a 50-unit scale, each
                // 2.8/50 = 0.056 wide. Inputs 0 to 5 fill the first row and inputs 6 and 7 start
                // the second row.
                m_arrPins = new Pin[16];
                for (int i = 0; i < 6; i++)
                {
                    m_arrPins[i] = new Pin(i, i,
                        new PointF((13.1f + 3.5f * i) / 50f, 0.06462264f),
                        new SizeF(0.056f, 0.026415095f),
                        m_rectBound, PinType.TYPE_INPUT,
                        DIType.TYPE_NOTDT, PinSafetyType.TYPE_SAFETY);
                }

                for (int i = 6; i < 8; i++)
                {
                    m_arrPins[i] = new Pin(i, i,
                        new PointF((13.1f + 3.5f * (i - 6)) / 50f, 0.18254717f),
                        new SizeF(0.056f, 0.026415095f),
                        m_rectBound, PinType.TYPE_INPUT,
                        DIType.TYPE_NOTDT, PinSafetyType.TYPE_SAFETY);
                }

                // Test outputs 8 and 9 (SubIds 0 and 1) sit in columns 4 and 5 of the second row,
                // since the x term uses i - 4.
                for (int i = 8; i < 10; i++)
                {
                    m_arrPins[i] = new TestOutputPin(i, i - 8,
                        new PointF((13.1f + 3.5f * (i - 4)) / 50f, 0.18254717f),
                        new SizeF(0.056f, 0.026415095f),
                        m_rectBound, PinType.TYPE_OUTPUT,
                        DIType.TYPE_TEST, PinSafetyType.TYPE_STANDARD);
                }

                // Outputs 10 to 13 (SubIds 0 to 3) lie on the row at y 0.791, starting at 16.6/50
                // = 0.332; the power pair 14 and 15 follows at 0.612 and 0.682.
                for (int i = 10; i < 14; i++)
                {
                    m_arrPins[i] = new Pin(i, i - 10,
                        new PointF((16.6f + 3.5f * (i - 10)) / 50f, 0.79103774f),
                        new SizeF(0.056f, 0.026415095f),
                        m_rectBound, PinType.TYPE_OUTPUT,
                        DIType.TYPE_NOTDT, PinSafetyType.TYPE_SAFETY);
                }

                m_arrPins[14] = new PowerPin(14, 1,
                    new PointF(0.612f, 0.79103774f),
                    new SizeF(0.056f, 0.026415095f), m_rectBound,
                    PinType.TYPE_INPUT, DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD,
                    m_imagesPowPin[0]);
                m_arrPins[15] = new PowerPin(15, 0,
                    new PointF(0.682f, 0.79103774f),
                    new SizeF(0.056f, 0.026415095f), m_rectBound,
                    PinType.TYPE_INPUT, DIType.TYPE_POWER, PinSafetyType.TYPE_STANDARD,
                    m_imagesPowPin[1]);
                ((PowerPin)m_arrPins[14]).Voltage = 2;
                ((PowerPin)m_arrPins[15]).Voltage = 0;
            }
        }

        /// <summary>
        /// 根据伺服电源电压切换电源插针图片
        /// </summary>
        /// <param name="service_voltage"></param>
        public void changepowerpinimage(int service_voltage)
        {
            (m_arrPins[1] as PowerPin).SetVoltage(service_voltage);
            (m_arrPins[4] as PowerPin).SetVoltage(service_voltage);
            (m_arrPins[7] as PowerPin).SetVoltage(service_voltage);
            (m_arrPins[10] as PowerPin).SetVoltage(service_voltage);
        }

        #endregion

        /// <summary>
        /// Paints in layer order: the background scaled into the bound, then pins, elements over
        /// the pins, the order number above the module, and last the master label for an MC20 in
        /// multi-master mode. BackImage and m_arrPins must both be set.
        /// </summary>
        public void Draw(Graphics graphics)
        {
            graphics.DrawImage(BackImage, m_rectBound);
            for (int i = 0; i < m_arrPins.Length; i++)
            {
                m_arrPins[i].Draw(graphics);
            }
            for (int i = 0; i < DevElements.Count; i++)
            {
                DevElements[i].Draw(graphics);
            }
            DrawModuleNum(graphics);
            if (this.ModuleType == ModuleType.TYPE_MC20 && this.m_bMultiMasterModeEnable)
            {
                DrawMC20(graphics);
            }
        }

        /// <summary>
        /// 绘制硬件模块序号
        /// </summary>
        /// <param name="g"></param>
        public void DrawModuleNum(Graphics g)
        {
            // The 60 by 30 text box starts 25 units left of the module's horizontal center and 40
            // units above its top, so the number is drawn outside the module. Example: X 100 and
            // width 270 give a left edge of (int)(100 + 135 - 25) = 210.
            Font font = new Font("Arial", 20, FontStyle.Bold);
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            Rectangle numRect = new Rectangle(
                (int)(m_rectBound.X + m_rectBound.Width / 2 - 25), 
                (int)m_rectBound.Y - 40, 60, 30);
            g.DrawString(TotalOrderNum.ToString(), font, solidBrush, numRect);
            // Font and brush are created on every call, so both are disposed before returning.
            font.Dispose();
            solidBrush.Dispose();
        }

        /// <summary>
        /// 绘制MC20的主站编号
        /// </summary>
        /// <param name="g"></param>
        public void DrawMC20(Graphics g)
        {

            Font font = new Font("Arial", 15, FontStyle.Bold);
            SolidBrush solidBrush = new SolidBrush(Color.White);
            // The label box sits at 53, 445 from the module's top-left corner and is 200 by 30
            // whatever the module size; the text is the resource prefix followed by the current
            // master id.
            Rectangle numRect = new Rectangle((int)(m_rectBound.X + 53),
                (int)(m_rectBound.Y + 445), 200, 30);
            g.DrawString(HardResource.master + m_nCurrMasterId.ToString(), font, solidBrush, numRect);
            font.Dispose();
            solidBrush.Dispose();
        }

        /// <summary>
        /// Shifts the bound by the point's coordinates and re-derives every pin from it; attached
        /// elements are not repositioned here, unlike in Offset(SizeF) and the Location setter.
        /// </summary>
        public override void Offset(PointF pointF)
        {
            m_rectBound.Offset(pointF);
            for (int i = 0; i < m_arrPins.Length; i++)
            {
                m_arrPins[i].CalcPosSizeByParentBoundary(m_rectBound);
            }
        }

        /// <summary>
        /// Moves by a delta and updates pins before elements: AdjustElementsLocation reads the
        /// related pins' new positions, so swapping the two calls would leave elements at the old
        /// pin spots.
        /// </summary>
        public void Offset(SizeF sizeF)
        {
            PointF pf = this.m_rectBound.Location;
            pf.X += sizeF.Width;
            pf.Y += sizeF.Height;
            m_rectBound.Location = pf;
            AdjustPinsLocation();
            AdjustElementsLocation();
        }

        private void AdjustPinsLocation()
        {
            for (int i = 0; i < m_arrPins.Length; i++)
            {
                m_arrPins[i].CalcPosSizeByParentBoundary(m_rectBound);
            }
        }

        /// <summary>
        /// Each element is repositioned from its own pins, looked up through its ArrPinId.
        /// </summary>
        private void AdjustElementsLocation()
        {
            for (int i = 0; i < this.devElements.Count; i++)
            {
                List<Pin> pins;
                pins = GetRelatedPins(this.devElements[i]);
                this.devElements[i].AdjustLocation(pins);
            }
        }

        /// <summary>
        /// Places the bound at an absolute point and refreshes pins only; elements keep their
        /// coordinates, whereas the Location setter moves them as well.
        /// </summary>
        public void SetLocation(PointF locationPointF)
        {
            this.m_rectBound.Location = locationPointF;
            for (int i = 0; i < m_arrPins.Length; i++)
            {
                m_arrPins[i].CalcPosSizeByParentBoundary(m_rectBound);
            }
        }

        public PointF Location
        {
            get 
            {  
                return this.m_rectBound.Location; 
            }
            // Same pins-then-elements order as Offset(SizeF), for the same reason.
            set
            {
                this.m_rectBound.Location = value;
                AdjustPinsLocation();
                AdjustElementsLocation();
            }
        }

        public float X { get { return m_rectBound.X; } }
        public float Y { get { return m_rectBound.Y; } }
        public float Left { get { return m_rectBound.Left; } }
        public float Right { get { return m_rectBound.Right; } }
        public float Top { get { return m_rectBound.Top; } }
        public float Bottom { get { return m_rectBound.Bottom; } }
        public float Width { get { return m_rectBound.Width; } }
        public float Height { get { return m_rectBound.Height; } }
        public SizeF SizeF { get { return new SizeF(this.Width, this.Height); } }

        /// <summary>
        /// RectangleF is a struct, so this returns a copy; changing it does not move the module.
        /// </summary>
        public RectangleF BoundRect { get { return m_rectBound; } }

        /// <summary>
        /// Replaces the list as a whole; the setter does not touch pin occupancy.
        /// </summary>
        public List<DevElement> DevElements
        {
            get { return devElements; }
            set { devElements = value; }
        }

        public int ElementCount
        {
            get { return devElements.Count; }
        }

        private bool seleted;
        public bool Seleted
        {
            get { return seleted; }
            set { seleted = value; }
        }

        public int TotalOrderNum
        {
            get
            {
                return m_nTotalOrderNum;
            }
            set
            {
                this.m_nTotalOrderNum = value;
                // ModuleName is rebuilt on every set: replacement name "X" and value 3 give
                // "X[3]". Changing RepleacementName later does not refresh it, so the name must be
                // set first.
                ModuleName = _repleacementName + "[" + this.m_nTotalOrderNum + "]";
            }
        }

        public string ModuleName
        {
            get { return m_sModuleName; }
            set { m_sModuleName = value; }
        }

        public string ModelNumber
        {
            get { return modelNumber; }
            set { modelNumber = value; }
        }

        public string SoftwareVersion
        {
            get { return softwareVersion; }
            set { softwareVersion = value; }
        }

        public string HardwardVersion
        {
            get { return hardwardVersion; }
            set { hardwardVersion = value; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public int SubOrderNum
        {
            get
            {
                return m_nSubOrderNum;
            }
            set
            {
                this.m_nSubOrderNum = value;
            }
        }

        public int OriSubOrderNum
        {
            get
            {
                return m_nOriSubOrderNum;
            }
            set
            {
                this.m_nOriSubOrderNum = value;
            }
        }

        public int OriTotalOrderNum
        {
            get
            {
                return m_nOriTotalOrderNum;
            }
            set
            {
                this.m_nOriTotalOrderNum = value;
            }
        }

        public Boolean MultiMasterModeEnable
        {
            get
            {
                return m_bMultiMasterModeEnable;
            }
            set
            {
                this.m_bMultiMasterModeEnable = value;
            }
        }

        public int CurrMasterId
        {
            get
            {
                return m_nCurrMasterId;
            }
            set
            {
                this.m_nCurrMasterId = value;
            }
        }

        public string ProductVersion
        {
            get
            {
                return productVersion;
            }
            set
            {
                productVersion = value;
            }
        }

        public String UpperComputerVersion
        {
            get
            {
                return upperComputerVersion;
            }
            set
            {
                upperComputerVersion = value;
            }
        }
        /// <summary>
        /// Grows the bound by exSize on every side. Example: bound (100, 50, 270, 570) with exSize
        /// (10, 20) gives (90, 30, 290, 610).
        /// </summary>
        public RectangleF ExtendBound(SizeF exSize)
        {
            RectangleF rect = new RectangleF();
            PointF pf = this.m_rectBound.Location;
            pf.X -= exSize.Width;
            pf.Y -= exSize.Height;
            rect.Location = pf;
            rect.Width = this.m_rectBound.Width + 2f * exSize.Width;
            rect.Height = this.m_rectBound.Height + 2f * exSize.Height;
            return rect;
        }

        public bool IsHoveredAfterExtendBound(PointF pfMouse, SizeF exSize)
        {
            return this.ExtendBound(exSize).Contains(pfMouse);
        }

        /// <summary>
        /// Zero inside the extended bound; otherwise the horizontal distance to the nearer of the
        /// unextended left and right edges, ignoring y. Example: Left 100 and Right 370 give 50 for
        /// x 50 and 30 for x 400.
        /// </summary>
        public float DistanceFromPointAfterExtend(PointF pointF, SizeF exSize)
        {
            if (IsHoveredAfterExtendBound(pointF, exSize))
                return 0;
            float distance = 0;
            distance = Math.Abs(pointF.X - Left);
            if (distance > Math.Abs(pointF.X - Right))
                distance = Math.Abs(pointF.X - Right);
            return distance;
        }

        /// <summary>
        /// 计算被编码器占据了的引脚区域
        /// </summary>
        /// <param name="pinGroup"></param>
        /// <returns></returns>
        public RectangleF CalcPinGroupBound(List<Pin> pinGroup)
        {
            // Union of the pins' rectangles; pinGroup must hold at least one pin. Example: pins
            // spanning x 10 to 20 and 30 to 40 on one row give x 10 and width 30.
            RectangleF rect = new RectangleF();
            float xMin = pinGroup[0].Left;
            float xMax = pinGroup[0].Right;
            float yMin = pinGroup[0].Top;
            float yMax = pinGroup[0].Bottom;

            for (int i = 1; i < pinGroup.Count; i++)
            {
                if (xMin > pinGroup[i].Left)
                    xMin = pinGroup[i].Left;
                if (yMin > pinGroup[i].Top)
                    yMin = pinGroup[i].Top;
                if (xMax < pinGroup[i].Right)
                    xMax = pinGroup[i].Right;
                if (yMax < pinGroup[i].Bottom)
                    yMax = pinGroup[i].Bottom;
            }

            rect.Location = new PointF(xMin, yMin);
            rect.Width = xMax - xMin;
            rect.Height = yMax - yMin;
            return rect;
        }

        /// <summary>
        /// Returns two-byte copies of the addresses of the element's pins in ArrPinId order, so
        /// callers get arrays of their own; null when the element is not on this module.
        /// </summary>
        public List<byte[]> GetElementArrAddress(DevElement devElement)
        {
            if (FindElement(devElement))
            {
                List<byte[]> arr = new List<byte[]>();
                byte[] byteTemp;
                for (int i = 0; i < devElement.ArrPinId.Length; i++)
                {
                    byteTemp = new byte[2];
                    Array.Copy(m_arrPins[devElement.ArrPinId[i]].ArrAddress, byteTemp, 2);
                    arr.Add(byteTemp);
                }
                return arr;
            }
            return null;
        }

        /// <summary>
        /// Same lookup by list index; only the upper bound is checked, so the index must not be
        /// negative.
        /// </summary>
        public List<byte[]> GetElementArrAddress(int elementIndex)
        {
            if (DevElements.Count > elementIndex)
            {
                List<byte[]> arr = new List<byte[]>();
                byte[] byteTemp;
                for (int i = 0; i < DevElements[elementIndex].ArrPinId.Length; i++)
                {
                    byteTemp = new byte[2];
                    Array.Copy(m_arrPins[DevElements[elementIndex].ArrPinId[i]].ArrAddress,
                        byteTemp, 2);
                    arr.Add(byteTemp);
                }
                return arr;
            }
            return null;
        }

        /// <summary>
        /// Unlike GetElementArrAddress, passes on ArrAddress as the pin returns it.
        /// </summary>
        public byte[] GetPinArrAddress(int pindex)
        {
            return m_arrPins[pindex].ArrAddress;
        }

        /// <summary>
        /// A negative id, as for an unassigned slot, maps to address 0 instead of indexing the
        /// array.
        /// </summary>
        public int GetPinAddress(int pinId)
        {
            if (pinId < 0)
                return 0;
            else
                return m_arrPins[pinId].Address;
        }

        /// <summary>
        /// Precondition: every name must match a pin, because the result of FindPinByName is used
        /// without a null check.
        /// </summary>
        public int[] GetPinAddress(string[] pinNames)
        {
            int[] pinAddress = new int[pinNames.Length];
            for (int i = 0; i < pinNames.Length; i++)
            {
                Pin pin = this.FindPinByName(pinNames[i]);
                pinAddress[i] = pin.Address;
            }
            return pinAddress;
        }

        public Pin FindPinByName(string pinName)
        {
            for (int i = 0; i < this.PinCount; i++)
            {
                if (this.Pins[i].Name == pinName)
                {
                    return this.Pins[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Compares both address bytes in the same order as ArrAddress; SearchPinsByAddr compares
        /// them swapped.
        /// </summary>
        public Pin FindPinByAddr(byte[] addr)
        {
            for (int i = 0; i < this.PinCount; i++)
            {
                if (this.Pins[i].ArrAddress[0] == addr[0] 
                    && this.Pins[i].ArrAddress[1] == addr[1])
                {
                    return this.Pins[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Scans the first PinCountAlloc ids of each element, so ArrPinId must hold at least that
        /// many valid ids.
        /// </summary>
        public DevElement FindElementByPinName(string pinName)
        {
            for (int i = 0; i < this.DevElements.Count; i++)
            {
                for (int j = 0; j < this.DevElements[i].PinCountAlloc; j++)
                {
                    if (this.Pins[this.DevElements[i].ArrPinId[j]].Name == pinName)
                    {
                        return this.DevElements[i];
                    }
                }
            }
            return null;
        }

        public DevElement FindElementByPinIndex(int pinIndex)
        {
            for (int i = 0; i < this.DevElements.Count; i++)
            {
                for (int j = 0; j < this.DevElements[i].PinCountAlloc; j++)
                {
                    if (this.DevElements[i].ArrPinId[j] == pinIndex)
                    {
                        return this.DevElements[i];
                    }
                }
            }
            return null;
        }

        public void SetPinArrAddress(int pindex, byte[] address)
        {
            m_arrPins[pindex].SetArrAddress(address);
        }

        /// <summary>
        /// Refreshes the cached pin and test-output addresses of every element; run it after pins
        /// or elements change and before SearchDevElementByAddr, which compares against ArrPinAddr.
        /// </summary>
        public void CalcAddress()
        {
            CalcElementAddress();
            CalcElementTestOutAddress();
        }

        public void CalcElementAddress()
        {
            for (int i = 0; i < DevElements.Count; i++)
            {
                CalcElementAddress(DevElements[i]);
            }
        }

        public void CalcElementTestOutAddress()
        {
            for (int i = 0; i < DevElements.Count; i++)
            {
                CalcElementTestOutAddress(DevElements[i]);
            }
        }

        /// <summary>
        /// Copies each allocated pin's Address into ArrPinAddr at the same position; a negative pin
        /// id yields 0 through GetPinAddress.
        /// </summary>
        public void CalcElementAddress(DevElement devElement)
        {
            for (int i = 0; i < devElement.PinCountAlloc; i++)
            {
                devElement.ArrPinAddr[i] = GetPinAddress(devElement.ArrPinId[i]);
            }
        }

        /// <summary>
        /// ArrTstOutPinId holds test-pin SubIds, not array ids; a SubId with no matching test pin
        /// yields 0.
        /// </summary>
        public void CalcElementTestOutAddress(DevElement devElement)
        {
            for (int i = 0; i < devElement.PinCountAlloc; i++)
            {
                devElement.ArrTestOutPinAddr[i] = GetTestOutPinTotalAddress(devElement.ArrTstOutPinId[i]);
            }
        }

        public void UpdatTestOutPins()
        {
            for (int i = 0; i < DevElements.Count; i++)
            {
                UpdatTestOutPins(DevElements[i]);
            }
        }

        /// <summary>
        /// Lets every test-output pin check the element, in array order.
        /// </summary>
        public void UpdatTestOutPins(DevElement devElement)
        {
            for (int i = 0; i < PinCount; i++)
            {
                if (Pins[i].DIType == DIType.TYPE_TEST)
                {
                    ((TestOutputPin)Pins[i]).CheckElementTestOut(devElement);
                }
            }
        }

        /// <summary>
        /// Finds a test pin by SubId (0 to 3 on MC12 and MC20, 0 and 1 on expansion I/O); null if
        /// none matches.
        /// </summary>
        public TestOutputPin GetTestOutPin(int pinSubId)
        {
            for (int i = 0; i < Pins.Length; i++)
            {
                if (Pins[i].DIType == DIType.TYPE_TEST && Pins[i].SubId == pinSubId)
                {
                    return (TestOutputPin)Pins[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Same search returning the address, with 0 when nothing matches, as GetPinAddress does
        /// for negative ids.
        /// </summary>
        public int GetTestOutPinTotalAddress(int pinSubId)
        {
            for (int i = 0; i < this.PinCount; i++)
            {
                if (Pins[i].DIType == DIType.TYPE_TEST && Pins[i].SubId == pinSubId)
                {
                    return Pins[i].Address;
                }
            }
            return 0;
        }

        /// <summary>
        /// Sets both multi-master values together; within this class they affect only what DrawMC20
        /// paints.
        /// </summary>
        public void SetMultiMasterParas(Boolean bMultiMasterEnable,int currMasterIdx)
        {
            this.m_bMultiMasterModeEnable = bMultiMasterEnable;
            this.m_nCurrMasterId = currMasterIdx;
        }

        #region 序列化和反序列化

        /// <summary>
        /// Restores the values GetObjectData writes. Keys added in later project formats are read
        /// only when BGCommonDef.s_projectConfigVersion is above a threshold: ProductVersion above
        /// 5, RepleacementName above 26, UpperComputerVersion above 34. That static value must
        /// describe the file being loaded before deserialization starts, or GetValue asks for keys
        /// the stream lacks and throws.
        /// </summary>
        public DevModule(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_sModuleName = (String)info.GetValue("ModuleName", typeof(String));
            m_moduleType = (ModuleType)info.GetValue("ModuleType", typeof(ModuleType));
            modelNumber = (String)info.GetValue("ModelNumber", typeof(String));
            softwareVersion = (String)info.GetValue("SoftwareVersion", typeof(String));
            hardwardVersion = (String)info.GetValue("HardwardVersion", typeof(String));
            serialNumber = (String)info.GetValue("SerialNumber", typeof(String));
            m_nTotalOrderNum = (int)info.GetValue("TotalOrderNum", typeof(int));
            m_nSubOrderNum = (int)info.GetValue("SubOrderNum", typeof(int));
            // Pins and elements come back as saved, and InitPins is not called, so the stored
            // layout and occupancy are kept.
            m_arrPins = (Pin[])info.GetValue("Pins", typeof(Pin[]));
            devElements = (List<DevElement>)info.GetValue("Elements", typeof(List<DevElement>));
            int projectVersion = BGCommonDef.s_projectConfigVersion;

            if (projectVersion > 5)
            {
                productVersion = (string)info.GetValue("ProductVersion", typeof(string));
            }

            if (projectVersion > 34)
            {
                upperComputerVersion = (string)info.GetValue("UpperComputerVersion", typeof(string));
            }
            else
            {
                // Placeholder for files that predate this key.
                upperComputerVersion = "--";
            }

            // Size and background image are not stored; they are rebuilt from the type so the
            // bound's width and height match the restored layout.
            if (this.ModuleType == ModuleType.TYPE_MC12)
            {
                this.m_rectBound.Width = m_sizeMc12.Width;
                this.m_rectBound.Height = m_sizeMc12.Height;
                BackImage = HardResource.MC12;
            }
            else if (this.ModuleType == ModuleType.TYPE_MC20)
            {
                this.m_rectBound.Width = m_sizeMc20.Width;
                this.m_rectBound.Height = m_sizeMc20.Height;
                BackImage = HardResource.MC20;
            }
            else if (this.ModuleType == ModuleType.TYPE_EX_EN)
            {
                this.m_rectBound.Width = m_sizeExIO.Width;
                this.m_rectBound.Height = m_sizeExIO.Height;
                BackImage = HardResource.EN0000;
            }
            else
            {
                this.m_rectBound.Width = m_sizeMcEn.Width;
                this.m_rectBound.Height = m_sizeMcEn.Height;
                BackImage = HardResource.IO0840;
            }
            if(projectVersion>26)
            {
                this._repleacementName = (String)info.GetValue("RepleacementName", typeof(String));
            }
            else
            {
                // Older files fall back to the base name.
                this._repleacementName = this.m_strName;
            }
        }

        /// <summary>
        /// Writes every key every time, so a file saved here carries all keys the reader may ask
        /// for. Images, sizes, the original order numbers and the multi-master settings are not
        /// written.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ModuleName", m_sModuleName);
            info.AddValue("ModuleType", m_moduleType);
            info.AddValue("ModelNumber", modelNumber);
            info.AddValue("SoftwareVersion", softwareVersion);
            info.AddValue("HardwardVersion", hardwardVersion);
            info.AddValue("SerialNumber", serialNumber);
            info.AddValue("TotalOrderNum", this.m_nTotalOrderNum);
            info.AddValue("SubOrderNum", this.m_nSubOrderNum);
            info.AddValue("Pins", this.m_arrPins);
            info.AddValue("Elements", this.devElements);
            info.AddValue("ProductVersion", productVersion);
            info.AddValue("UpperComputerVersion", upperComputerVersion);
            info.AddValue("RepleacementName", _repleacementName);

        }

        /// <summary>
        /// 获取硬件外部接口元件顺序号
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public int GetEnElementOrder(DevElement element)
        {
            // Zero-based rank of the element among lidar or encoder elements in list order;
            // encoder kinds are tested with a bitwise AND against TYPE_ENCODER. Example: for the
            // list [IO, encoder, lidar], the lidar gives 1. An expansion I/O module always answers
            // -1, and an element that is never reached gives the number of matches minus one.
            if (this.ModuleType == ModuleType.TYPE_EX_IO)
            {
                return -1;
            }
            else
            {
                int iOrder = -1;
                for (int i = 0; i < devElements.Count; i++)
                {
                    if ((devElements[i].DIType == DIType.TYPE_LIDAR)
                        || ((devElements[i].DIType & DIType.TYPE_ENCODER) != 0))
                    {
                        iOrder++;
                        if (devElements[i] == element)
                        {
                            break;
                        }
                    }
                }
                return iOrder;
            }
        }

        /// <summary>
        /// 获取元件顺序号
        /// </summary>
        /// <param name="elementIndex"></param>
        /// <returns></returns>
        public int GetEnElementOrder(int elementIndex)
        {
            // Same rank by list index; the count stops there only when that index holds a lidar or
            // encoder element.
            if (this.ModuleType == ModuleType.TYPE_EX_IO)
            {
                return -1;
            }
            else
            {
                int iOrder = -1;
                for (int i = 0; i < devElements.Count; i++)
                {
                    if ((devElements[i].DIType == DIType.TYPE_LIDAR)
                        || ((devElements[i].DIType & DIType.TYPE_ENCODER) != 0))
                    {
                        iOrder++;
                        if (i == elementIndex)
                        {
                            break;
                        }
                    }
                }
                return iOrder;
            }
        }
        /// <summary>
        /// 获取IO元件个数
        /// </summary>
        /// <returns></returns>
        public int GetIOElementCount()
        {
            // Counts elements whose DIType equals TYPE_NOTDT exactly.
            int iCount = 0;
            for (int i = 0; i < devElements.Count; i++)
            {
                if (devElements[i].DIType == DIType.TYPE_NOTDT)
                {
                    iCount++;
                }
            }
            return iCount;
        }

        /// <summary>
        /// 获取输入输出元件顺序号
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public int GetIOElementOrder(DevElement element)
        {
            // Rank among TYPE_NOTDT elements: in [IO, encoder, IO] the second IO gives 1. An
            // element that is never reached gives the match count minus one, and -1 comes back
            // only when nothing matches.
            int iOrder = -1;
            for (int i = 0; i < devElements.Count; i++)
            {
                if (devElements[i].DIType == DIType.TYPE_NOTDT)
                {
                    iOrder++;
                    if (devElements[i] == element)
                    {
                        break;
                    }
                }
            }
            return iOrder;
        }

        /// <summary>
        /// Same rank by list index into devElements.
        /// </summary>
        public int GetIOElementOrder(int elementIndex)
        {
            int iOrder = -1;
            for (int i = 0; i < devElements.Count; i++)
            {
                if (devElements[i].DIType == DIType.TYPE_NOTDT)
                {
                    iOrder++;
                    if (i == elementIndex)
                    {
                        break;
                    }
                }
            }
            return iOrder;
        }

        /// <summary>
        /// 根据Pin插针地址搜索PIN插针
        /// </summary>
        /// <param name="addrPar"></param>
        /// <returns></returns>
        private Pin SearchPinByAddr(byte[] addrPar)
        {
            // Same byte-order comparison as FindPinByAddr; the first match wins.
            for (int i = 0; i < m_arrPins.Length; i++)
            {
                if (m_arrPins[i].ArrAddress[0] == addrPar[0]
                    && m_arrPins[i].ArrAddress[1] == addrPar[1])
                {
                    return m_arrPins[i];
                }
            }
            return null;
        }


        /// <summary>
        /// 根据报文中涉及的Pin插针地址查找Pin插针集合
        /// </summary>
        /// <param name="addrPar"></param>
        /// <returns></returns>
        public List<Pin> SearchPinsByAddr(byte[] addrPar)
        {
            // Reads the message as two-byte pairs whose bytes are swapped relative to ArrAddress,
            // and adds the first pin matching each pair. Example: bytes 0x05, 0x02 match a pin
            // whose ArrAddress is {0x02, 0x05}. Pairs with no match are skipped, and the i + 1
            // bound ignores an odd trailing byte.
            List<Pin> pinList = new List<Pin>();
            byte[] addrDec = new byte[2];
            for (int i = 0; i + 1 < addrPar.Length; i = i + 2)
            {
                Array.Copy(addrPar, i, addrDec, 0, 2);
                for (int j = 0; j < Pins.Length; j++)
                {
                    if (Pins[j].ArrAddress[0] == addrDec[1]
                        && Pins[j].ArrAddress[1] == addrDec[0])
                    {
                        pinList.Add(Pins[j] as Pin);
                        break;
                    }
                }
            }

            return pinList;


        }


        /// <summary>
        /// 根据Pin插针对应的HexData查找外部接口元件
        /// </summary>
        /// <param name="addrPar"></param>
        /// <returns></returns>
        public DevElement SearchDevElementByAddr(byte[] addrPar)
        {
            // Reads each pair as a little-endian 16-bit value and returns the first element whose
            // cached ArrPinAddr contains it, trying pairs in order. Example: bytes 0x10, 0x02 give
            // 16 + 2 * 256 = 528. ArrPinAddr is current only after CalcElementAddress has run.
            int tempHexData = 0;
            for (int i = 0; i + 1 < addrPar.Length; i += 2)
            {
                tempHexData = addrPar[i] + addrPar[i + 1] * 256;

                for (int j = 0; j < this.devElements.Count; j++)
                {
                    for (int k = 0; k < this[j].PinCountAlloc; k++)
                    {
                        if (tempHexData == this[j].ArrPinAddr[k])
                        {
                            return this[j];
                        }
                    }
                }
            }
            return null;
        }
        #endregion

    }
}
