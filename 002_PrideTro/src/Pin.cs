/*
 * Models the connection points drawn on a module: each pin stores a position and size as fractions
 * of its parent, turns them into absolute drawing coordinates, and holds at most one attached
 * DevElement plus that element's sub-index. The base Pin class handles geometry, naming,
 * hit-testing, attach and detach, and custom serialization. Subclasses override CalcOutLinePoints
 * and Draw to give each kind its own shape. TestOutputPin instead tracks many elements in two
 * parallel lists, and PowerPin picks its image from a voltage code. The base constructors call the
 * virtual CalcOutLinePoints, so subclass overrides run before the subclass constructor body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using DORROVAN;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace PrideTro
{
    /// <summary>
    /// Base pin with a single element slot. Absolute geometry (m_posInModule, m_size) comes from
    /// normalized geometry through CalcPosSizeByParentBoundary, and every hit-test and drawing
    /// member reads the absolute values.
    /// </summary>
    [Serializable]
    public class Pin : ISerializable
    {
        /// <summary>
        /// Has no setter, so the type is fixed by a constructor or by deserialization.
        /// </summary>
        public DIType DIType { get { return m_eDIType; } }
        public DevElement Element { get { return m_element; } set { m_element = value; } }
        public PinType PinType { get { return m_ePinType; } set { m_ePinType = value; } }
        public PinSafetyType SafetyType { get { return m_ePinSafetyType; } set { m_ePinSafetyType = value; } }
        public int ElementSubID { get { return m_elementSubID; } set { m_elementSubID = value; } }
        public bool BUpdated { get { return m_bUpdated; } set { m_bUpdated = value; } }
        public int PinId { get { return m_pinId; } set { m_pinId = value; } }
        public PointF Location { get { return m_posInModule; } set { m_posInModule = value; } }
        public float Left { get { return m_posInModule.X; } }
        public float Top { get { return m_posInModule.Y; } }
        public float Right { get { return m_posInModule.X + m_size.Width; } }
        public float Bottom { get { return m_posInModule.Y + m_size.Height; } }
        public float Width { get { return m_size.Width; } }
        public float Height { get { return m_size.Height; } }
        public RectangleF BoundRect { get { return new RectangleF(m_posInModule, m_size); } }
        protected byte[] address = new byte[2];
        public byte[] ArrAddress { get { return address; } set { address = value; } }
        /// <summary>
        /// Reads the two address bytes big-endian: bytes {0x01, 0x02} give 256 + 2 = 258.
        /// </summary>
        public int Address { get { return (address[0] << 8) + address[1]; } }
        public int SubId { get { return subId; } set { subId = value; } }

        /// <summary>
        /// Copies element by element into the existing two-byte array rather than replacing it, so
        /// the source may not be longer than ArrAddress; a shorter source leaves the trailing bytes
        /// unchanged.
        /// </summary>
        public void SetArrAddress(byte[] address)
        {
            for (int i = 0; i < address.Length; i++)
            {
                ArrAddress[i] = address[i];
            }
        }

        /// <summary>
        /// Built from PinId rather than subId, so pin 7 gives "I7".
        /// </summary>
        public string TotalIndexName { get { return "I" + m_pinId.ToString(); } }

        /// <summary>
        /// Turns the zero-based subId into a one-based label whose prefix depends on the pin kind;
        /// for example, an input pin with subId 0 gives "I1".
        /// </summary>
        public string Name
        {
            get
            {
                string result = "";
                // TYPE_NOTDT is matched by equality first; any other value with an encoder flag
                // bit set takes the "EN" branch before the LIDAR and TEST equality checks run.
                if (DIType == DIType.TYPE_NOTDT)
                {
                    if (PinType == PinType.TYPE_INPUT)
                    {
                        // A TYPE_NOTDT pin that is neither input nor output (for example TYPE_IO)
                        // keeps the empty result.
                        result = "I" + (subId + 1).ToString();
                    }
                    else if (PinType == PinType.TYPE_OUTPUT)
                    {
                        if (SafetyType == PinSafetyType.TYPE_STANDARD)
                        {
                            result = "O" + (subId + 1).ToString();
                        }
                        else
                        {
                            result = "O" + (subId + 1).ToString();
                        }
                    }
                }
                else if ((DIType & DIType.TYPE_ENCODER) != 0)
                {
                    result = "EN" + (subId + 1).ToString();
                }
                else
                if (DIType == DIType.TYPE_LIDAR)
                {
                    result = "RD" + (subId + 1).ToString();
                }
                else if (DIType == DIType.TYPE_TEST)
                {
                    result = "T" + (subId + 1).ToString();
                }
                else
                {
                    // Every DIType not matched above falls through to the "A" prefix.
                    result = "A" + (subId + 1).ToString();
                }

                return result;
            }
        }

        public Pin() 
        { 
        }

        public Pin(int id, PointF pos, SizeF size, PinSafetyType type)
        {

        }

        /// <summary>
        /// Stores only the normalized geometry, so Location, size and BoundRect stay zero until
        /// CalcPosSizeByParentBoundary is called.
        /// </summary>
        public Pin(int id, PointF pos, SizeF size, PinType pinType, DIType dIType, PinSafetyType safetyType) 
        {
            PinId = id;
            m_normalizedPos = pos;
            m_normalizedSize = size;
            m_ePinType = pinType;
            m_eDIType = dIType;
            m_ePinSafetyType = safetyType;
        }

        /// <summary>
        /// Resolves absolute geometry at once. Because that step calls the virtual
        /// CalcOutLinePoints, a subclass override runs here, before the subclass constructor body.
        /// </summary>
        public Pin(int id, PointF pos, SizeF size, RectangleF parentBound, PinType pinType, DIType dIType, PinSafetyType safetyType)
        {
            PinId = id;
            m_normalizedPos = pos;
            m_normalizedSize = size;
            CalcPosSizeByParentBoundary(parentBound);
            m_ePinType = pinType;
            m_eDIType = dIType;
            m_ePinSafetyType = safetyType;
        }

        /// <summary>
        /// Same as the previous constructor, but it also sets subId, which drives Name.
        /// </summary>
        public Pin(int id, int subId, PointF pos, SizeF size, RectangleF parentBound, PinType pinType, DIType dIType, PinSafetyType safetyType)
        {
            PinId = id;
            SubId = subId;
            m_normalizedPos = pos;
            m_normalizedSize = size;
            CalcPosSizeByParentBoundary(parentBound);
            m_ePinType = pinType;
            m_eDIType = dIType;
            m_ePinSafetyType = safetyType;
        }

        /// <summary>
        /// True only when DIType, safety type and pin type all match exactly; position, ids and the
        /// attached element are ignored.
        /// </summary>
        public bool IsSampleTypeTo(Pin other)
        {
            return (DIType == other.DIType) && 
                (SafetyType == other.SafetyType) 
                && (PinType == other.PinType);
        }

        /// <summary>
        /// Scales the normalized values into the parent rectangle. For a parent (10, 20, 200, 100)
        /// with normalized position (0.25, 0.5) and size (0.1, 0.2), the pin lands at (60, 70) with
        /// size 20 x 20.
        /// </summary>
        public virtual void CalcPosSizeByParentBoundary(RectangleF parentBound)
        {
            m_posInModule.X = parentBound.X + parentBound.Width * m_normalizedPos.X;
            m_posInModule.Y = parentBound.Y + parentBound.Height * m_normalizedPos.Y;
            m_size.Width = m_normalizedSize.Width * parentBound.Width;
            m_size.Height = m_normalizedSize.Height * parentBound.Height;

            // Outline points depend on the freshly computed absolute geometry, so they must be
            // rebuilt after it.
            CalcOutLinePoints();
        }

        /// <summary>
        /// The base class builds no outline, and m_outlinePoints stays null for a plain Pin.
        /// </summary>
        public virtual void CalcOutLinePoints()
        {

        }

        /// <summary>
        /// A plain pin draws only while empty, as a red ellipse filling its bounds.
        /// </summary>
        public virtual void Draw(Graphics graphics)
        {
            if (Element == null)
                graphics.FillEllipse(Brushes.Red, m_posInModule.X, m_posInModule.Y, m_size.Width, m_size.Height);
        }

        /// <summary>
        /// RectangleF.Contains includes the left and top edges but excludes the right and bottom
        /// edges.
        /// </summary>
        public bool IsHovered(PointF point)
        {
 	        RectangleF rectBound = new RectangleF(m_posInModule, m_size);
            return rectBound.Contains(point);
        }

        /// <summary>
        /// Needs three things: an empty slot, an equal PinType, and at least one shared DIType flag
        /// bit.
        /// </summary>
        public bool CanAddElement(DevElement devElement)
        {
            if ((Element == null) && (PinType == devElement.PinType) && (DIType & devElement.DIType) != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Resets ElementSubID to -1, which marks no sub-index.
        /// </summary>
        public virtual void RemoveElement()
        {
            Element = null;
            this.m_elementSubID = -1;
        }

        /// <summary>
        /// Clears the slot only when the given element is the one attached; it compares references.
        /// </summary>
        public virtual void RemoveElement(DevElement devElement)
        {
            if (Element == devElement)
            {
                Element = null;
                this.m_elementSubID = -1;
            }
        }

        /// <summary>
        /// Checks only that the slot is empty; type compatibility is what CanAddElement tests.
        /// ElementSubID keeps its previous value.
        /// </summary>
        public bool AddElement(DevElement devElement)
        {
            if (Element == null)
            {
                Element = devElement;
                return true;
            }

            return false;
        }

        public bool AddElement(DevElement devElement, int elementSubId)
        {
            if (Element == null)
            {
                Element = devElement;
                ElementSubID = elementSubId;
                return true;
            }

            return false;
        }

        public bool IsEmpty()
        {
            return Element == null;
        }

        /// <summary>
        /// Returns 0 inside the bounds. Outside, the distance is measured to the top-left corner,
        /// not to the nearest edge, so a point just past the right edge reports about Width.
        /// </summary>
        public double DistanceFrom(PointF point)
        {
            if (BoundRect.Contains(point))
            {
                return 0;
            }

            return Math.Sqrt((m_posInModule.X - point.X) * (m_posInModule.X - point.X) + (m_posInModule.Y - point.Y) * (m_posInModule.Y - point.Y));
        }

        /// <summary>
        /// Fits an image of the given pixel size into rtTotal and centers it. The image is shrunk
        /// proportionally when only one side is too large, kept at natural size when neither side
        /// is, and given rtTotal itself when both sides are.
        /// </summary>
        public RectangleF CalcImgRect(RectangleF rtTotal, float width, float height)
        {
            PointF ptCenter = new PointF(rtTotal.X + rtTotal.Width / 2, rtTotal.Y + rtTotal.Height / 2);
            bool bWidthBig = false;
            // The small tolerance keeps float rounding from counting equal sizes as larger.
            if (width - rtTotal.Width > 0.000001f)
            {
                bWidthBig = true;
            }

            bool bHeightBig = false;
            if (height - rtTotal.Height > 0.000001f)
            {
                bHeightBig = true;
            }

            // Both sides too large: returns the full box, which stretches the image without
            // keeping its aspect ratio.
            if (bWidthBig && bHeightBig)
            {
                return rtTotal;
            }

            RectangleF rtResult = new RectangleF(0, 0, width, height);
            // For a 23 x 23 box and a 46 x 20 image, the width becomes 23 and the height becomes
            // 23 * 20 / 46 = 10.
            if (bWidthBig && !bHeightBig)
            {
                rtResult.Width = rtTotal.Width;
                rtResult.Height = rtResult.Width * height / width;
            }
            else
                if (!bWidthBig && bHeightBig)
            {
                rtResult.Height = rtTotal.Height;
                rtResult.Width = width * rtResult.Height / height;
            }

            // Centers on rtTotal. In the example above, Y = 11.5 - 5 = 6.5.
            rtResult.X = ptCenter.X - rtResult.Width / 2;
            rtResult.Y = ptCenter.Y - rtResult.Height / 2;

            return rtResult;
        }

        private int m_pinId;
        /// <summary>
        /// Absolute top-left in module drawing coordinates, derived from m_normalizedPos.
        /// </summary>
        protected PointF m_posInModule;
        protected SizeF m_size;
        private PinType m_ePinType;
        private DIType m_eDIType;
        private PinSafetyType m_ePinSafetyType;
        private DevElement m_element;
        /// <summary>
        /// Set to -1 by RemoveElement. A new pin starts at 0.
        /// </summary>
        private int m_elementSubID;
        /// <summary>
        /// Position and size as fractions of the parent bound, so 0.5 means halfway across.
        /// </summary>
        protected PointF m_normalizedPos;
        protected SizeF m_normalizedSize;
        /// <summary>
        /// Filled only by subclass overrides of CalcOutLinePoints and not serialized, so
        /// deserialization constructors that need it must rebuild it.
        /// </summary>
        protected PointF[] m_outlinePoints;
        private bool m_bUpdated;

        protected int subId;

        #region ISerializable 成员
        /// <summary>
        /// Restores exactly the keys written by GetObjectData. The address bytes and BUpdated are
        /// not stored, so they come back as a fresh zeroed two-byte array and false.
        /// </summary>
        public Pin(SerializationInfo info, StreamingContext context)
        {
            m_pinId = (int)info.GetValue("PinID", typeof(int));
            subId = (int)info.GetValue("SubID", typeof(int));
            m_normalizedPos = (PointF)info.GetValue("NormalizedPos", typeof(PointF));
            m_normalizedSize = (SizeF)info.GetValue("NormalizedSize", typeof(SizeF));
            m_posInModule = (PointF)info.GetValue("Pos", typeof(PointF));
            m_size = (SizeF)info.GetValue("Size", typeof(SizeF));
            m_ePinType = (PinType)info.GetValue("PinType", typeof(PinType));
            m_eDIType = (DIType)info.GetValue("DIType", typeof(DIType));
            m_ePinSafetyType = (PinSafetyType)info.GetValue("SafetyType", typeof(PinSafetyType));
            m_elementSubID = (int)info.GetValue("ElementSubID", typeof(int));
            m_element = (DevElement)info.GetValue("Element", typeof(DevElement));
        }

        /// <summary>
        /// Subclasses call this first and then append their own keys; the key names must match the
        /// deserialization constructor.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("PinID", m_pinId);
            info.AddValue("SubID", subId);
            info.AddValue("NormalizedPos", m_normalizedPos);
            info.AddValue("NormalizedSize", m_normalizedSize);
            info.AddValue("Pos", m_posInModule);
            info.AddValue("Size", m_size);
            info.AddValue("PinType", m_ePinType);
            info.AddValue("DIType", m_eDIType);
            info.AddValue("SafetyType", m_ePinSafetyType);
            info.AddValue("ElementSubID", m_elementSubID);
            info.AddValue("Element", m_element);
        }
        #endregion
    }

    /// <summary>
    /// Output pin that can serve many input elements at once. ElementList and SubIdList are
    /// parallel lists, where index k pairs an element with its sub-index. Drawing switches on
    /// whether SubIdList has any entries.
    /// </summary>
    [Serializable]
    public class TestOutputPin : Pin
    {
        private Image noUsedImage;
        private Image usedImage;
        private List<DevElement> m_elementList = new List<DevElement>();
        private List<int> m_subIdList = new List<int>();
        /// <summary>
        /// The two ends of the slash drawn across the unused circle. Derived-class field
        /// initializers run before the base constructor, so this array already exists when the base
        /// constructor calls CalcOutLinePoints.
        /// </summary>
        private PointF[] linePoints = new PointF[2];

        public TestOutputPin(int id, PointF pos, SizeF size, PinSafetyType type)
            :base(id, pos, size, type)
        {
           
        }

        public TestOutputPin(int id, PointF pos, SizeF size, PinType pinType, DIType dIType, PinSafetyType safetyType)
            :base(id, pos, size, pinType, dIType, safetyType)
        {
            
        }

        public TestOutputPin(int id, PointF pos, SizeF size, RectangleF parentBound, PinType pinType, DIType dIType, PinSafetyType safetyType, string nUsedImageName, string usedImagedName)
                 : base(id, pos, size, parentBound, pinType, dIType, safetyType)
        {
            this.noUsedImage = Image.FromFile(nUsedImageName);
            this.usedImage = Image.FromFile(usedImagedName);

         
        }

        /// <summary>
        /// No image files: noUsedImage stays null and the used image is the TestOut resource.
        /// </summary>
        public TestOutputPin(int id, int subId, PointF pos, SizeF size, RectangleF parentBound, PinType pinType, DIType dIType, PinSafetyType safetyType)
            : this(id, subId, pos, size, parentBound, pinType, dIType, safetyType, null, null)
        {
        }

        public TestOutputPin(int id, int subId, PointF pos, SizeF size, RectangleF parentBound, PinType pinType, DIType dIType, PinSafetyType safetyType, string nUsedImageName, string usedImagedName)
            : base(id, subId, pos, size, parentBound, pinType, dIType, safetyType)
        {
            // Each image is optional here. A missing used image falls back to the TestOut
            // resource, while a missing unused image stays null and is simply not drawn.
            if (nUsedImageName != null)
            {
                noUsedImage = Image.FromFile(nUsedImageName);
            }

            if (usedImagedName!= null)
            {
                usedImage = Image.FromFile(usedImagedName);
            }
            else
            {
                usedImage = global::PrideTro.Properties.HardResource.TestOut;
            }


        }

        public Image BackImage
        {
            set { noUsedImage = value; }
            get { return noUsedImage; }
        }

        public List<DevElement> ElementList
        {
            set { m_elementList = value; }
            get { return m_elementList; }
        }

        public List<int> SubIdList
        {
            set { m_subIdList = value; }
            get { return m_subIdList; }
        }

        /// <summary>
        /// Ignores elements that are not inputs. For an input element it finds the slot that names
        /// this pin and then registers or unregisters the element.
        /// </summary>
        public void CheckElementTestOut(DevElement devElement)
        {
            if (devElement.PinType != PinType.TYPE_INPUT)
            {
                return;
            }

            int nElementSubId = FindRelatedSubIdOfElement(devElement);
            CheckElementTestOut(devElement, nElementSubId);
        }

        /// <summary>
        /// A sub-index other than -1 updates the element's entry, or appends the element and the
        /// sub-index together. A -1 removes both at the same index, which keeps the two lists
        /// aligned.
        /// </summary>
        public void CheckElementTestOut(DevElement devElement, int elementSubId)
        {
            if (elementSubId != -1)
            {
                if (ElementList.Contains(devElement))
                {
                    int index = ElementList.IndexOf(devElement);
                    SubIdList[index] = elementSubId;
                }
                else
                {
                    ElementList.Add(devElement);
                    SubIdList.Add(elementSubId);
                }
            }
            else
            {
                if (ElementList.Contains(devElement))
                {
                    int index = ElementList.IndexOf(devElement);
                    ElementList.RemoveAt(index);
                    SubIdList.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Scans the first PinCountAlloc entries of the element's ArrTstOutPinId for this pin's
        /// SubId and returns the first matching slot. If ArrTstOutPinId is {3, 1} and SubId is 1,
        /// the result is 1; with no match it is -1.
        /// </summary>
        public int FindRelatedSubIdOfElement(DevElement devElement)
        {
            for (int i = 0; i < devElement.PinCountAlloc; i++)
            {
                if (devElement.ArrTstOutPinId[i] == this.SubId)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Changes SubIdList alone; ElementList is not touched.
        /// </summary>
        public void AddPinID(int id)
        {
            SubIdList.Add(id);
        }

        public void RemovePinID(int id)
        {
            SubIdList.Remove(id);
        }

        /// <summary>
        /// Clears both lists, but leaves the base Element and ElementSubID unchanged.
        /// </summary>
        public override void RemoveElement()
        {
            ElementList.Clear();
            SubIdList.Clear();
        }

        /// <summary>
        /// Removes the same index from both lists so they stay aligned; an element that is not in
        /// the list is ignored.
        /// </summary>
        public override void RemoveElement(DevElement devElement)
        {
            int index = ElementList.IndexOf(devElement);
            if (index != -1)
            {
                ElementList.RemoveAt(index);
                this.SubIdList.RemoveAt(index);
            }
        }

        /// <summary>
        /// Besides the rectangle outline, places the slash ends on the circle inscribed in the box
        /// at 45 degrees.
        /// </summary>
        public override void CalcOutLinePoints()
        {
            m_outlinePoints = new PointF[4];
            m_outlinePoints[0] = new PointF(m_posInModule.X, m_posInModule.Y);
            m_outlinePoints[1] = new PointF(m_posInModule.X + m_size.Width, m_posInModule.Y);
            m_outlinePoints[2] = new PointF(m_posInModule.X + m_size.Width, m_posInModule.Y + m_size.Height);
            m_outlinePoints[3] = new PointF(m_posInModule.X, m_posInModule.Y + m_size.Height);

            // The center and radius both use Width, so the slash fits a circle of diameter Width.
            // For Width 20 at (0, 0), the ends are about (17.07, 2.93) and (2.93, 17.07).
            linePoints[0].X = (float)(m_posInModule.X + m_size.Width / 2 + (m_size.Width / 2) / Math.Sqrt(2));
            linePoints[0].Y = (float)(m_posInModule.Y + m_size.Width / 2 - (m_size.Width / 2) / Math.Sqrt(2));
            linePoints[1].X = (float)(m_posInModule.X + m_size.Width / 2 - (m_size.Width / 2) / Math.Sqrt(2));
            linePoints[1].Y = (float)(m_posInModule.Y + m_size.Width / 2 + (m_size.Width / 2) / Math.Sqrt(2));
        }

        public override void Draw(Graphics graphics)
        {
            // The base draw first fills a red ellipse whenever the base Element slot is empty, and
            // the rest of this method paints over it.
            base.Draw(graphics);

            if (SubIdList.Count > 0)
            {
                RectangleF totalRect = new RectangleF(m_posInModule, m_size);
                // Grows the box by 1.5 on each side, so a 20 x 20 pin gets a 23 x 23 background.
                totalRect.Inflate(1.5f, 1.5f);
                DrawBackgroud(graphics, totalRect);

                if (usedImage != null)
                {
                    RectangleF imgRect = CalcImgRect(totalRect, usedImage.Width,
                        usedImage.Height);
                    graphics.DrawImage(usedImage, imgRect);
                }
                else
                {
                    RectangleF imgRect = CalcImgRect(totalRect, global::PrideTro.Properties.HardResource.TestOut.Width,
                        global::PrideTro.Properties.HardResource.TestOut.Height);
                    graphics.DrawImage(global::PrideTro.Properties.HardResource.TestOut, 
                        imgRect);
                }
            }
            else
            {
                // The unused look: the optional image at natural size, then a light-gray disc with
                // a black slash on top of it.
                if(noUsedImage != null)
                    graphics.DrawImage(noUsedImage, m_posInModule);
                graphics.FillEllipse(Brushes.LightGray, m_posInModule.X, m_posInModule.Y, m_size.Width, m_size.Height);
                graphics.DrawLine(System.Drawing.Pens.Black, linePoints[0], linePoints[1]);
            }
        }

        /// <summary>
        /// Paints the pin's backing shape by configuring a BGPolyline as a rounded rectangle with a
        /// white line, a vertical hatch and weight 1, then drawing it over the bound.
        /// </summary>
        public void DrawBackgroud(Graphics g, RectangleF bound)
        {
            BGPolyline polyline = new BGPolyline(bound);
            polyline.SetAsRounedRectangle();
            polyline.ClrLine = Color.FromArgb(255, 255, 255);
            polyline.HatchStyle = (int)HatchStyle.Vertical;
            polyline.LineWeight = 1.0f;
            polyline.Draw(g, bound, false);
        }

        #region ISerializable 成员
        /// <summary>
        /// Image paths are not stored, so a restored pin has no unused image and uses the TestOut
        /// resource. The outline is rebuilt from the restored absolute geometry.
        /// </summary>
        public TestOutputPin(SerializationInfo info, StreamingContext context)
            :base(info, context)
        {
            noUsedImage = null;
            usedImage = global::PrideTro.Properties.HardResource.TestOut;
            CalcOutLinePoints();
            m_elementList = (List<DevElement>)info.GetValue("ElementList", typeof(List<DevElement>));
            m_subIdList = (List<int>)info.GetValue("SubIdList", typeof(List<int>));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ElementList", m_elementList);
            info.AddValue("SubIdList", m_subIdList);
        }
        #endregion
    }

    /// <summary>
    /// Power pin drawn as an image picked from a voltage code of 0, 1 or 2, and that code is
    /// persisted.
    /// </summary>
    [Serializable]
    public class PowerPin : Pin
    {
        private Image image;
        public Image Pinimage
        {
            get { return image; }
            set { image = value; }
        }
        private int voltage = 2;//值为0，1，2
        public int Voltage
        {
            get { return voltage; }
            set { voltage = value; }
        }
        public PowerPin(int id, PointF pos, SizeF size, RectangleF parentBound, PinType pinType, DIType dIType, PinSafetyType safetyType, Image backImage)
              : base(id, pos, size, parentBound, pinType, dIType, safetyType)
        {
            image = backImage;
            
        }

         public PowerPin(int id, int subId, PointF pos, SizeF size, RectangleF parentBound, PinType pinType, DIType dIType, PinSafetyType safetyType, Image backImage)
              : base(id, subId, pos, size, parentBound, pinType, dIType, safetyType)
        {
            image = backImage;
        }

         /// <summary>
         /// Maps 0, 1 and 2 to the Power_disable, Power_5V and Power_24V resources. Any other value
         /// leaves both the image and the voltage unchanged.
         /// </summary>
         public void SetVoltage(int nVoltage)
         {
             if (nVoltage == 0)
             {
                 image = global::PrideTro.Properties.HardResource.Power_disable;
                 voltage = 0;
             }

             if (nVoltage == 1)
             {
                 image = global::PrideTro.Properties.HardResource.Power_5V;
                 voltage = 1;
             }

             if (nVoltage == 2)
             {
                 image = global::PrideTro.Properties.HardResource.Power_24V;
                 voltage = 2;
             }
         }

        /// <summary>
        /// Always draws the background and then the image stretched into the enlarged box, so image
        /// must be non-null before the first draw.
        /// </summary>
        public override void Draw(Graphics graphics)
        {
            RectangleF totalRect = new RectangleF(m_posInModule, m_size);
            totalRect.Inflate(new SizeF(1.5f, 1.5f));
            DrawBackgroud(graphics, totalRect);
            // The source rectangle covers the whole image in pixels, so the image is scaled to
            // fill totalRect exactly.
            graphics.DrawImage(image, totalRect, new RectangleF(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
        }

        public void DrawBackgroud(Graphics g, RectangleF bound)
        {
            BGPolyline polyline = new BGPolyline(bound);
            polyline.SetAsRounedRectangle();
            polyline.ClrLine = Color.FromArgb(255, 255, 255);
            polyline.HatchStyle = (int)HatchStyle.Vertical;
            polyline.LineWeight = 1.0f;
           polyline.Draw(g, bound, false);
        }

        #region ISerializable 成员
        /// <summary>
        /// Reads the voltage only when the global project config version is above 11. Older data
        /// gets 2 when subId is 1 and 0 otherwise.
        /// </summary>
        public PowerPin(SerializationInfo info, StreamingContext context)
            :base(info, context)
        {
            if (DORROVAN.BGCommonDef.s_projectConfigVersion > 11)
            {
                this.voltage = info.GetInt32("voltage");
            }
            else
            {
                if (subId == 1)
                {
                    this.voltage = 2;
                }
                else
                {
                    this.voltage = 0;
                }
            }

            // Only subId 1 shows the voltage-dependent image; every other subId uses Power_0V
            // whatever the voltage is.
            if (subId == 1)
            {
                switch (this.voltage)
                {
                    case 0:
                        image = global::PrideTro.Properties.HardResource.Power_disable;
                        break;
                    case 1:
                        image = global::PrideTro.Properties.HardResource.Power_5V;
                        break;
                    case 2:
                        image = global::PrideTro.Properties.HardResource.Power_24V;
                        break;
                }
            }
            else
            {
                image = global::PrideTro.Properties.HardResource.Power_0V;
            }
        }

        /// <summary>
        /// Adds the "voltage" key that the deserialization constructor reads only when the config
        /// version is above 11.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("voltage", voltage);
        }
        #endregion
    }

    /// <summary>
    /// Fixed as TYPE_IO and TYPE_NOTDT and drawn as a filled red rectangle while empty. It has no
    /// serialization constructor.
    /// </summary>
    public class IOPin : Pin
    {
        public IOPin(int id, PointF pos, SizeF size, RectangleF parentBound, PinSafetyType safetyType)
            : base(id, pos, size, parentBound, PinType.TYPE_IO, DIType.TYPE_NOTDT, safetyType)
        {
            // Repeats the outline calculation the base constructor already ran; the result is the
            // same rectangle.
            CalcOutLinePoints();
        }

        public IOPin(int nId, int subId, PointF pos, SizeF size, RectangleF parentBound, PinSafetyType safetyType)
            : base(nId, subId, pos, size, parentBound, PinType.TYPE_IO, DIType.TYPE_NOTDT, safetyType)
        {
            CalcOutLinePoints();
        }

        public override void CalcOutLinePoints()
        {
            m_outlinePoints = new PointF[4];
            m_outlinePoints[0] = new PointF(m_posInModule.X, m_posInModule.Y);
            m_outlinePoints[1] = new PointF(m_posInModule.X + m_size.Width, m_posInModule.Y);
            m_outlinePoints[2] = new PointF(m_posInModule.X + m_size.Width, m_posInModule.Y + m_size.Height);
            m_outlinePoints[3] = new PointF(m_posInModule.X, m_posInModule.Y + m_size.Height);
        }

        /// <summary>
        /// FillPolygon needs m_outlinePoints, which every constructor here fills.
        /// </summary>
        public override void Draw(Graphics graphics)
        {
            if (Element == null)
                graphics.FillPolygon(Brushes.Red, m_outlinePoints);
        }
    }

    /// <summary>
    /// LIDAR input pin drawn as a red diamond while empty, so Name gives it the "RD" prefix.
    /// </summary>
    [Serializable]
    public class RadarPin : Pin
    {
        public RadarPin(int id, PointF pos, SizeF size, RectangleF parentBound, PinSafetyType safetyType)
            : base(id, pos, size, parentBound, PinType.TYPE_INPUT, DIType.TYPE_LIDAR, safetyType)
        {

            CalcOutLinePoints();
        }

        public RadarPin(int id, int subId, PointF pos, SizeF size, RectangleF parentBound, PinSafetyType safetyType)
            : base(id, subId, pos, size, parentBound, PinType.TYPE_INPUT, DIType.TYPE_LIDAR, safetyType)
        {
            CalcOutLinePoints();
        }

        /// <summary>
        /// Diamond through the midpoints of the box edges. A box at (0, 0) sized 10 x 10 gives (5,
        /// 0), (10, 5), (5, 10) and (0, 5).
        /// </summary>
        public override void CalcOutLinePoints()
        {
            m_outlinePoints = new PointF[4];
            m_outlinePoints[0] = new PointF(m_posInModule.X + m_size.Width / 2, m_posInModule.Y);
            m_outlinePoints[1] = new PointF(m_posInModule.X + m_size.Width, m_posInModule.Y + m_size.Height / 2);
            m_outlinePoints[2] = new PointF(m_posInModule.X + m_size.Width / 2, m_posInModule.Y + m_size.Height);
            m_outlinePoints[3] = new PointF(m_posInModule.X, m_posInModule.Y + m_size.Height / 2);
        }

        public override void Draw(Graphics graphics)
        {
            if (Element == null)
                graphics.FillPolygon(Brushes.Red, m_outlinePoints);
        }

        #region ISerializable 成员
        /// <summary>
        /// The outline is not serialized, so it is rebuilt from the restored absolute geometry.
        /// </summary>
        public RadarPin(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            CalcOutLinePoints();
        }
        #endregion
    }

    /// <summary>
    /// Input pin of type TYPE_ENCODER_SinCosAB using the same diamond outline as RadarPin, but
    /// filled light gray while empty.
    /// </summary>
    [Serializable]
    public class EncoderPin : Pin
    {
        public EncoderPin(int id, PointF pos, SizeF size, RectangleF parentBound, PinSafetyType safetyType)
            : base(id, pos, size, parentBound, PinType.TYPE_INPUT, DIType.TYPE_ENCODER_SinCosAB, safetyType)
        {
            CalcOutLinePoints();
        }

        public EncoderPin(int nId, int subId, PointF pos, SizeF size, RectangleF parentBound, PinSafetyType safetyType)
            : base(nId, subId, pos, size, parentBound, PinType.TYPE_INPUT, DIType.TYPE_ENCODER_SinCosAB, safetyType)
        {
            CalcOutLinePoints();
        }

        public override void CalcOutLinePoints()
        {
            m_outlinePoints = new PointF[4];
            m_outlinePoints[0] = new PointF(m_posInModule.X + m_size.Width / 2, m_posInModule.Y);
            m_outlinePoints[1] = new PointF(m_posInModule.X + m_size.Width, m_posInModule.Y + m_size.Height / 2);
            m_outlinePoints[2] = new PointF(m_posInModule.X + m_size.Width / 2, m_posInModule.Y + m_size.Height);
            m_outlinePoints[3] = new PointF(m_posInModule.X, m_posInModule.Y + m_size.Height / 2);
        }

        /// <summary>
        /// Draws nothing once an element is attached.
        /// </summary>
        public override void Draw(Graphics graphics)
        {
            if (Element == null)
                graphics.FillPolygon(Brushes.LightGray, m_outlinePoints);
        }

        #region ISerializable 成员
        public EncoderPin(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            CalcOutLinePoints();
        }
        #endregion
    }

    /// <summary>
    /// SSI encoder input pin shown as four red circles in a row along the top edge of its box while
    /// empty.
    /// </summary>
    [Serializable]
    public class SSIEncoderPin : Pin
    {
        private float rectInterval;
        private float rectDiameter;
        private RectangleF[] subRects = new RectangleF[4];

        /// <summary>
        /// interval and diameter are fractions of the parent width. The outline is recomputed after
        /// they are set, because the base constructor's call ran while both were still 0.
        /// </summary>
        public SSIEncoderPin(int nId, int subId, PointF pos, SizeF size, RectangleF parentBound, float interval, float diameter)
            : base(nId, subId, pos, size, parentBound, PinType.TYPE_INPUT, DIType.TYPE_ENCODER_SSI, PinSafetyType.TYPE_STANDARD)
        {
            // With a parent width of 200, an interval of 0.05 gives 10 and a diameter of 0.04
            // gives 8, so the circles sit at X, X+10, X+20 and X+30, each 8 x 8.
            this.rectInterval = interval * parentBound.Width;
            this.rectDiameter = diameter * parentBound.Width;
            
            CalcOutLinePoints();
        }

        /// <summary>
        /// The corner points are stored top-left, top-right, bottom-left, bottom-right; Draw here
        /// uses only subRects.
        /// </summary>
        public override void CalcOutLinePoints()
        {
            m_outlinePoints = new PointF[4];
            m_outlinePoints[0] = new PointF(m_posInModule.X, m_posInModule.Y);
            m_outlinePoints[1] = new PointF(m_posInModule.X + m_size.Width, m_posInModule.Y);
            m_outlinePoints[2] = new PointF(m_posInModule.X, m_posInModule.Y + m_size.Height);
            m_outlinePoints[3] = new PointF(m_posInModule.X + m_size.Width, m_posInModule.Y + m_size.Height);

            // Each circle's square starts at the pin's top edge, shifted right by i intervals.
            for (int i = 0; i < 4; ++i)
            {
                subRects[i].X = m_posInModule.X + i * rectInterval;
                subRects[i].Y = m_posInModule.Y;
                subRects[i].Width = rectDiameter;
                subRects[i].Height = rectDiameter;
            }
        }

        public override void Draw(Graphics graphics)
        {
            if (Element == null)
            {
                for (int i = 0; i < 4; ++i)
                {
                    graphics.FillEllipse(Brushes.Red, subRects[i]);
                }
            }
        }

        #region ISerializable 成员
        /// <summary>
        /// Interval and diameter are restored as absolute values that were already scaled when
        /// saved, so no parent bound is needed to rebuild the circles.
        /// </summary>
        public SSIEncoderPin(SerializationInfo info, StreamingContext context) :base(info, context)
        {
            rectInterval = (float)info.GetValue("Interval", typeof(float));
            rectDiameter = (float)info.GetValue("Diameter", typeof(float));

            CalcOutLinePoints();
        }

        /// <summary>
        /// Stores the already-scaled interval and diameter under keys that the matching constructor
        /// reads back.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("Interval", rectInterval);
            info.AddValue("Diameter", rectDiameter);
        }
        #endregion
    }

    /// <summary>
    /// Same four-circle layout and persistence as SSIEncoderPin, except that the DIType comes from
    /// the caller.
    /// </summary>
    [Serializable]
    public class SinCosABEncoderPin : Pin
    {
        private float rectInterval;
        private float rectDiameter;
        private RectangleF[] subRects = new RectangleF[4];

        /// <summary>
        /// Scales interval and diameter by the parent width, then rebuilds the outline, because the
        /// base constructor's call ran before they were set.
        /// </summary>
        public SinCosABEncoderPin(int nId, int subId, PointF pos, SizeF size, RectangleF parentBound, DIType dIType, float interval, float diameter)
            : base(nId, subId, pos, size, parentBound, PinType.TYPE_INPUT, dIType, PinSafetyType.TYPE_STANDARD)
        {
            this.rectInterval = interval * parentBound.Width;
            this.rectDiameter = diameter * parentBound.Width;

            CalcOutLinePoints();
        }

        public override void CalcOutLinePoints()
        {
            m_outlinePoints = new PointF[4];
            m_outlinePoints[0] = new PointF(m_posInModule.X, m_posInModule.Y);
            m_outlinePoints[1] = new PointF(m_posInModule.X + m_size.Width, m_posInModule.Y);
            m_outlinePoints[2] = new PointF(m_posInModule.X, m_posInModule.Y + m_size.Height);
            m_outlinePoints[3] = new PointF(m_posInModule.X + m_size.Width, m_posInModule.Y + m_size.Height);

            for (int i = 0; i < 4; ++i)
            {
                subRects[i].X = m_posInModule.X + i * rectInterval;
                subRects[i].Y = m_posInModule.Y;
                subRects[i].Width = rectDiameter;
                subRects[i].Height = rectDiameter;
            }
        }

        public override void Draw(Graphics graphics)
        {
            if (Element == null)
            {
                for (int i = 0; i < 4; ++i)
                {
                    graphics.FillEllipse(Brushes.Red, subRects[i]);
                }
            }
        }

        #region ISerializable 成员
        /// <summary>
        /// Restores the absolute interval and diameter before rebuilding the circles from the
        /// restored position.
        /// </summary>
        public SinCosABEncoderPin(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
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
        #endregion
    }
}
