/*
 * Builds a status panel of labelled boxes, texts and an image for one module or for the system,
 * then recolours and relabels them as new data arrives. InitialGraphic picks a layout by type
 * code. The Create* methods place BGText, BGPolyline and BGImage items left to right and top to
 * bottom, using measured text sizes. Every item goes into m_allGraphList, and the ones that change
 * are also kept in lists by role. The Change* methods walk those lists by position or by name to
 * set colours and text, and OnPaint draws m_allGraphList in insertion order through a back buffer.
 * InitialGraphic must run before any Change* call, and the type given to ChangeModuleState must
 * match the one used to build the layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using DORROVAN;
using StateShowGP.Properties;

namespace StateShowGP
{
    /// <summary>
    /// Panel that owns every drawn item itself and paints them in OnPaint, rather than hosting
    /// child controls.
    /// </summary>
    public class StateShowGP : Panel
    {
        /// <summary>
        /// Layout type code stored by InitialGraphic: 0, 1, 2 and 3 build module layouts, 100
        /// builds the checksum and result view, and 200 builds the system state view.
        /// CreateModule_IOAndMC20 reads it to choose pin counts, so it must be set before that
        /// method runs.
        /// </summary>
        private int m_nMdlType;

        /// <summary>
        /// Every drawn item in insertion order. OnPaint draws them in this order, so an item added
        /// later (such as the "0" text inside a box) appears on top of an earlier one.
        /// </summary>
        private List<BGGraph> m_allGraphList;

        /// <summary>
        /// Holds exactly two items once a layout with a state indicator is built: first the shape
        /// (a box, or the image for type 200), then its text. ChangePinState_mdlState and
        /// ChangeSysState check for Count == 2 and cast by these positions.
        /// </summary>
        private List<BGGraph> m_stateGraphList;

        /// <summary>
        /// Buffer manager used by OnPaint; it is fetched again on every paint.
        /// </summary>
        protected BufferedGraphicsContext m_Context = BufferedGraphicsManager.Current;

        /// <summary>
        /// Text item showing the system checksum; stays null unless CreateSystem has run, and
        /// ChangeSys and ChangeSysState stop early while it is null.
        /// </summary>
        private BGGraph m_sys_cs;

        /// <summary>
        /// Text item showing the software checksum; set in CreateSystem right after m_sys_cs.
        /// </summary>
        private BGGraph m_sof_cs;

        /// <summary>
        /// Result cells as alternating pairs (box, value text), 48 pairs in all after CreateSystem,
        /// so ChangePinState_IO only updates them when given exactly 48 values.
        /// </summary>
        private List<BGGraph> m_RESGraphList;

        /// <summary>
        /// Input pins as alternating pairs (box, value text), filled by CreateNewElement_IO with
        /// element type 0.
        /// </summary>
        private List<BGGraph> m_INGraphList;

        /// <summary>
        /// Output pins as alternating pairs (box, value text), filled by CreateNewElement_IO with
        /// element type 1.
        /// </summary>
        private List<BGGraph> m_OUTGraphList;

        /// <summary>
        /// One inner list per enabled encoder, each holding only the value text, whose GraphName is
        /// "EN" plus its number; ChangePinState_encoder finds encoders through that name.
        /// </summary>
        private List<List<BGGraph>> m_EncoderGraphListList;

        /// <summary>
        /// One inner list per enabled lidar. Each holds the "RD" label text at index 0, then six
        /// (box, text) input pairs. The first list created also gets eight (box, text) output pairs
        /// appended by CreateNewElement_LidarOUT.
        /// </summary>
        private List<List<BGGraph>> m_LidarGraphListList;

        private const int RUNRSLTCOUNTSHOWN = 8;

        private IContainer components;

        public StateShowGP()
        {
            // Designer setup runs first and sets the default 800x450 size; InitialGraphic later
            // overrides the height.
            InitializeComponent();
            // With AllPaintingInWmPaint and UserPaint, the background erase is skipped and OnPaint
            // alone draws the panel, which avoids flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint, value: true);
            SetStyle(ControlStyles.UserPaint, value: true);
            // OptimizedDoubleBuffer adds the framework's own buffering on top of the manual buffer
            // used in OnPaint.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, value: true);
        }

        /// <summary>
        /// Builds the item lists for one layout type, then adds a grey separator line under the
        /// lowest item and sizes the panel height to fit. Calling it again replaces m_allGraphList
        /// and m_stateGraphList but leaves the other role lists and the checksum fields as they
        /// were. sEncoderCfgedPara and sLidarCfgedPara are only read for types 0 and 3 (the lidar
        /// string only for type 0), and they must then be non-null because they are split directly.
        /// </summary>
        public void InitialGraphic(int nModuleType, int mdlNum, string sEncoderCfgedPara, string sLidarCfgedPara)
        {
            m_nMdlType = nModuleType;
            m_allGraphList = new List<BGGraph>();
            m_stateGraphList = new List<BGGraph>();
            // Numbered name used as the title for types 2 and 3; types 0 and 1 use the main module
            // title, and 100 and 200 use their own titles.
            string sMdlName = StateResource.moduleUppercase + mdlNum;
            // Each branch creates only the role lists its builder writes to. For a type code not
            // listed here, no items are created and only the separator is added.
            if (nModuleType == 0)
            {
                m_INGraphList = new List<BGGraph>();
                m_OUTGraphList = new List<BGGraph>();
                m_EncoderGraphListList = new List<List<BGGraph>>();
                m_LidarGraphListList = new List<List<BGGraph>>();
                CreateModule_mc12(StateResource.mainModule, sEncoderCfgedPara, sLidarCfgedPara);
            }
            else if (nModuleType == 1)
            {
                m_INGraphList = new List<BGGraph>();
                m_OUTGraphList = new List<BGGraph>();
                CreateModule_IOAndMC20(StateResource.mainModule);
            }
            else if (nModuleType == 2)
            {
                m_INGraphList = new List<BGGraph>();
                m_OUTGraphList = new List<BGGraph>();
                CreateModule_IOAndMC20(sMdlName);
            }
            else if (nModuleType == 3)
            {
                m_EncoderGraphListList = new List<List<BGGraph>>();
                CreateModule_EN0000(sMdlName, sEncoderCfgedPara);
            }
            else if (nModuleType == 100)
            {
                m_RESGraphList = new List<BGGraph>();
                CreateSystem();
            }
            else if (nModuleType == 200)
            {
                CreateSystemState();
            }
            // Lowest bottom edge of all items built so far; it stays 0 if nothing was built, which
            // puts the separator at 10 and the height at 20.
            float num = 0f;
            if (m_allGraphList != null && m_allGraphList.Count > 0)
            {
                num = m_allGraphList.Max((BGGraph g) => g.m_rectBound.Bottom);
            }
            float num2 = 10f;
            // Type 200 uses a larger gap and caps the bottom at 80, so the state view never grows
            // past a separator at 95 and a height of 105. For example, a bottom of 120 is clamped
            // to 80, giving a line at 80 + 15 = 95.
            if (m_nMdlType == 200)
            {
                num2 = 15f;
                if (num > 80f)
                {
                    num = 80f;
                }
            }
            else if (m_nMdlType == 100)
            {
                // Type 100 leaves a 20-pixel gap to make room under the second row of result
                // labels; all other types use 10.
                num2 = 20f;
            }
            float num3 = num + num2;
            BGPolyline bGPolyline = new BGPolyline(new RectangleF(0f, num3, 0f, 0f));
            bGPolyline.GraphID = 1000L;
            bGPolyline.HatchStyle = 1;
            // The line runs from x 0 to the panel's right edge as it is at this moment; a later
            // resize does not stretch it.
            bGPolyline.SetAsLine(new PointF(0f, num3), new PointF(ClientRectangle.Right, num3));
            bGPolyline.ClrLine = Color.LightGray;
            m_allGraphList.Add(bGPolyline);
            // Height leaves 10 pixels below the separator: for a bottom of 150 with gap 10, the
            // line sits at 160 and the height becomes 170.
            base.Height = (int)(num3 + 10f);
        }

        /// <summary>
        /// Lays out the main-module view. A title and a "state" label are followed by an 18x18
        /// state box, then 12 input boxes and 8 output boxes, then one value text per enabled
        /// encoder, then six input boxes per enabled lidar and one shared row of eight lidar
        /// outputs. Each row is placed from the bottom of the last item added, so the order of
        /// steps sets the vertical stacking. The state box's left edge (ptAlign for labels, the box
        /// X for cells) aligns the rows.
        /// </summary>
        public void CreateModule_mc12(string sMdlName, string sEncoderCfgedPara, string sLidarCfgedPara)
        {
            RectangleF rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText = new BGText(rect_text);
            bGText.GraphID = 1000L;
            bGText.TextContent = sMdlName;
            bGText.FontSize = 16f;
            // FitContent sizes the bound to the text first, so its Right can be used to place the
            // next item.
            bGText.FitContent();
            bGText.m_rectBound.X = 5f;
            bGText.m_rectBound.Y = 10f;
            m_allGraphList.Add(bGText);
            rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText2 = new BGText(rect_text);
            bGText2.GraphID = 1000L;
            bGText2.TextContent = StateResource.stateUppercase;
            bGText2.FontSize = 12f;
            bGText2.FitContent();
            bGText2.m_rectBound.X = bGText.m_rectBound.Right + 16f;
            bGText2.m_rectBound.Y = bGText.m_rectBound.Y;
            m_allGraphList.Add(bGText2);
            PointF ptAlign = new PointF(bGText2.m_rectBound.X, bGText2.m_rectBound.Y);
            // Places the state box 16 pixels right of the state label and centres it roughly on
            // the label's middle (minus 8, about half of the 18-pixel height).
            rect_text = new RectangleF(bGText2.m_rectBound.Right + 16f, bGText2.m_rectBound.Y + bGText2.m_rectBound.Height / 2f - 8f, 18f, 18f);
            BGPolyline bGPolyline = new BGPolyline(rect_text);
            bGPolyline.GraphID = 1000L;
            bGPolyline.HatchStyle = 1;
            bGPolyline.SetAsRectangle();
            bGPolyline.ClrLine = Color.LightGray;
            m_allGraphList.Add(bGPolyline);
            m_stateGraphList.Add(bGPolyline);
            rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText3 = new BGText(rect_text);
            bGText3.GraphID = 1000L;
            bGText3.TextContent = "0";
            bGText3.FitContent();
            // Centres the "0" text inside the box using both sizes. For a 14-wide text in an
            // 18-wide box at X 100, this gives X = 100 + 9 - 7 = 102.
            bGText3.m_rectBound.X = bGPolyline.m_rectBound.X + bGPolyline.m_rectBound.Width / 2f - bGText3.m_rectBound.Width / 2f;
            bGText3.m_rectBound.Y = bGPolyline.m_rectBound.Y + bGPolyline.m_rectBound.Height / 2f - bGText3.m_rectBound.Height / 2f;
            m_allGraphList.Add(bGText3);
            m_stateGraphList.Add(bGText3);
            rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText4 = new BGText(rect_text);
            bGText4.GraphID = 1000L;
            bGText4.TextContent = "IN";
            bGText4.FontSize = 12f;
            bGText4.FitContent();
            bGText4.m_rectBound.X = ptAlign.X;
            bGText4.m_rectBound.Y = bGPolyline.m_rectBound.Bottom + 8f;
            m_allGraphList.Add(bGText4);
            rect_text = new RectangleF(bGPolyline.m_rectBound.X, bGPolyline.m_rectBound.Bottom + 8f, 18f, 18f);
            // Twelve input cells, each advancing by the 18-pixel box width plus 14, so cell n
            // starts 32*n pixels right of the state box.
            for (int i = 0; i < 12; i++)
            {
                CreateNewElement_IO(rect_text, 0, "IN" + (i + 1));
                rect_text.X = rect_text.Right + 14f;
            }
            // The last item added is the label under the final input box, so the output row starts
            // below the input labels rather than below the boxes.
            BGGraph bGGraph = m_allGraphList.Last();
            if (bGGraph == null)
            {
                return;
            }
            rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText5 = new BGText(rect_text);
            bGText5.GraphID = 1000L;
            bGText5.TextContent = "OUT";
            bGText5.FontSize = 12f;
            bGText5.FitContent();
            bGText5.m_rectBound.X = ptAlign.X;
            bGText5.m_rectBound.Y = bGGraph.m_rectBound.Bottom + 8f;
            m_allGraphList.Add(bGText5);
            rect_text = new RectangleF(bGPolyline.m_rectBound.X, bGGraph.m_rectBound.Bottom + 5f, 18f, 18f);
            for (int j = 0; j < 8; j++)
            {
                CreateNewElement_IO(rect_text, 1, "OUT" + (j + 1));
                rect_text.X = rect_text.Right + 14f;
            }
            bGGraph = m_allGraphList.Last();
            if (bGGraph == null)
            {
                return;
            }
            // Expects exactly four '#'-separated flags, one per encoder, with "1" meaning enabled;
            // "1#0#1#0" builds EN1 and EN3. A maximum of four parts keeps any extra '#' inside the
            // last flag. Fewer parts end the method here, which also skips the lidar rows.
            string[] array = sEncoderCfgedPara.Split(new char[1] { '#' }, 4);
            if (array.Length != 4)
            {
                return;
            }
            rect_text = new RectangleF(ptAlign.X, bGGraph.m_rectBound.Bottom + 8f, 0f, 0f);
            for (int num = 0; num < 4; num++)
            {
                if (array[num] == "1")
                {
                    List<BGGraph> list = new List<BGGraph>();
                    m_EncoderGraphListList.Add(list);
                    // The encoder row flows left to right: each next label starts 60 pixels after
                    // the right edge of the previous value text returned by
                    // CreateNewElement_Encoder.
                    float num2 = CreateNewElement_Encoder(rect_text, bGPolyline.m_rectBound.Location, "EN" + (num + 1), list, main: true);
                    rect_text.X = num2 + 60f;
                }
            }
            // Two '#'-separated flags for the two lidars; anything other than exactly two parts
            // skips all lidar rows.
            array = sLidarCfgedPara.Split(new char[1] { '#' }, 2);
            if (array.Length != 2)
            {
                return;
            }
            bGGraph = m_allGraphList.Last();
            if (bGGraph == null)
            {
                return;
            }
            rect_text = new RectangleF(ptAlign.X, bGGraph.m_rectBound.Bottom + 8f, 0f, 0f);
            bool flag = false;
            for (int k = 0; k < 2; k++)
            {
                if (array[k] == "1")
                {
                    List<BGGraph> list2 = new List<BGGraph>();
                    m_LidarGraphListList.Add(list2);
                    CreateNewElement_LidarIN(rect_text, bGPolyline.m_rectBound.Location, "RD" + (k + 1), list2);
                    bGGraph = m_allGraphList.Last();
                    // Each enabled lidar gets its own row, starting 8 pixels below the labels of
                    // the previous row.
                    rect_text.Y = bGGraph.m_rectBound.Bottom + 8f;
                    flag = true;
                }
            }
            if (flag)
            {
                bGGraph = m_allGraphList.Last();
                rect_text = new RectangleF(ptAlign.X, bGGraph.m_rectBound.Bottom + 8f, 0f, 0f);
                // The output row is appended to the first lidar list created. If only the second
                // lidar is enabled, that list belongs to RD2, and ChangePinState_lidar then reads
                // output bits for RD2 because it treats index 0 as the owner.
                CreateNewElement_LidarOUT(rect_text, bGPolyline.m_rectBound.Location, "Radar", m_LidarGraphListList.First());
            }
        }

        /// <summary>
        /// Builds the system state view: a 16-point title, a 40x40 image starting grey, and a state
        /// text placed to the right. The image and text are stored in m_stateGraphList in that
        /// order for ChangeSysState.
        /// </summary>
        public void CreateSystemState()
        {
            BGText bGText = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText.GraphID = 1000L;
            bGText.TextContent = StateResource.systemState;
            bGText.FontSize = 16f;
            bGText.FitContent();
            bGText.m_rectBound.X = 5f;
            bGText.m_rectBound.Y = 10f;
            m_allGraphList.Add(bGText);
            BGImage bGImage = new BGImage(new RectangleF(0f, 0f, 40f, 40f));
            float width = 40f;
            float height = 40f;
            float left = bGText.m_rectBound.Right + 20f;
            // The image starts 10 pixels above the title top, so the taller image and the title
            // share roughly the same middle.
            float top = bGText.m_rectBound.Top - 10f;
            bGImage.m_rectBound = new RectangleF(left, top, width, height);
            bGImage.SetImage(StateResource.gray);
            m_allGraphList.Add(bGImage);
            m_stateGraphList.Add(bGImage);
            float x = bGImage.m_rectBound.Right + 20f;
            float num = bGImage.m_rectBound.Y + (bGImage.m_rectBound.Height - 20f) / 2f;
            BGText bGText2 = new BGText(new RectangleF(x, num, 0f, 0f));
            bGText2.GraphID = 1000L;
            bGText2.TextContent = StateResource.disable;
            bGText2.FontSize = 14f;
            bGText2.FitContent();
            // After measuring, the text is moved so that it is centred vertically on the image,
            // replacing the rough Y used at construction.
            bGText2.m_rectBound.Y = bGImage.m_rectBound.Y + (bGImage.m_rectBound.Height - bGText2.m_rectBound.Height) / 2f;
            m_allGraphList.Add(bGText2);
            m_stateGraphList.Add(bGText2);
        }

        /// <summary>
        /// Builds the checksum and result view. Two rows of label and value text are followed by
        /// two rows of 24 result cells, labelled from 0 to 47 with the result prefix. Spacing
        /// depends on the UI language because the label widths differ. The value texts are kept in
        /// m_sys_cs and m_sof_cs, and the cells go into m_RESGraphList.
        /// </summary>
        public void CreateSystem()
        {
            RectangleF rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText = new BGText(rect_text);
            bGText.GraphID = 1000L;
            bGText.TextContent = StateResource.systemUppercase;
            bGText.FontSize = 16f;
            bGText.FitContent();
            bGText.m_rectBound.X = 5f;
            bGText.m_rectBound.Y = 10f;
            m_allGraphList.Add(bGText);
            // Every label row starts 32 pixels right of the title.
            PointF ptAlign = new PointF(bGText.m_rectBound.Right + 32f, bGText.m_rectBound.Y);
            rect_text = new RectangleF(ptAlign.X, bGText.m_rectBound.Y, 0f, 0f);
            BGText bGText2 = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText2.GraphID = 1000L;
            bGText2.TextContent = StateResource.systemChecksum;
            bGText2.FontSize = 12f;
            bGText2.FitContent();
            bGText2.m_rectBound.X = rect_text.X;
            bGText2.m_rectBound.Y = rect_text.Y;
            m_allGraphList.Add(bGText2);
            BGText bGText3 = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText3.GraphID = 1000L;
            bGText3.TextContent = "0";
            bGText3.GraphName = "";
            bGText3.FontSize = 12f;
            bGText3.FitContent();
            // The gap between the checksum label and its value is 16 pixels for Chinese and 2
            // otherwise.
            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                bGText3.m_rectBound.X = bGText2.m_rectBound.Right + 16f;
            }
            else
            {
                bGText3.m_rectBound.X = bGText2.m_rectBound.Right + 2f;
            }
            bGText3.m_rectBound.Y = bGText2.m_rectBound.Y;
            m_allGraphList.Add(bGText3);
            // This reference is what ChangeSys and ChangeSysState later overwrite with the
            // checksum text.
            m_sys_cs = bGText3;
            BGGraph bGGraph = m_allGraphList.Last();
            if (bGGraph == null)
            {
                return;
            }
            rect_text = new RectangleF(ptAlign.X, bGGraph.m_rectBound.Bottom + 8f, 0f, 0f);
            BGText bGText4 = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText4.GraphID = 1000L;
            bGText4.TextContent = StateResource.sftwrChecksum;
            bGText4.FontSize = 12f;
            bGText4.FitContent();
            bGText4.m_rectBound.X = rect_text.X;
            bGText4.m_rectBound.Y = rect_text.Y;
            m_allGraphList.Add(bGText4);
            BGText bGText5 = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText5.GraphID = 1000L;
            bGText5.TextContent = "0";
            bGText5.GraphName = "";
            bGText5.FontSize = 12f;
            bGText5.FitContent();
            // The software checksum value reuses the system value's X, so both values line up in
            // one column whatever the label widths.
            bGText5.m_rectBound.X = bGText3.m_rectBound.X;
            bGText5.m_rectBound.Y = bGText4.m_rectBound.Y;
            m_allGraphList.Add(bGText5);
            m_sof_cs = bGText5;
            bGGraph = m_allGraphList.Last();
            if (bGGraph == null)
            {
                return;
            }
            rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText6 = new BGText(rect_text);
            bGText6.GraphID = 1000L;
            bGText6.TextContent = StateResource.result_value;
            bGText6.FontSize = 12f;
            bGText6.FitContent();
            bGText6.m_rectBound.X = ptAlign.X;
            bGText6.m_rectBound.Y = bGGraph.m_rectBound.Bottom + 8f;
            m_allGraphList.Add(bGText6);
            // Result cells start at the checksum value column, 5 pixels below the software
            // checksum row; the second row sits 40 pixels lower.
            float x = bGText3.m_rectBound.X;
            float num = bGGraph.m_rectBound.Bottom + 5f;
            float width = 18f;
            float width2 = 20f;
            float width3 = 26f;
            float num2 = 40f;
            RectangleF rect_rect = new RectangleF(x, num, width, width);
            // After every eighth cell the step is the larger group gap, so the row reads as three
            // groups of eight. In English, a cell at X 200 is followed by one at 200 + 18 + 20 =
            // 238, while after cell 7 the next starts 18 + 34 past its left edge.
            for (int i = 0; i < 24; i++)
            {
                CreateNewElement_res(rect_rect, StateResource.result + i);
                if ((i + 1) % 8 == 0)
                {
                    if (DAHelper.s_languageType == LangType.CHINESE)
                    {
                        rect_rect.X = rect_rect.Right + num2;
                    }
                    else
                    {
                        rect_rect.X = rect_rect.Right + (num2 - 6f);
                    }
                }
                else if (DAHelper.s_languageType == LangType.CHINESE)
                {
                    rect_rect.X = rect_rect.Right + width3;
                }
                else
                {
                    rect_rect.X = rect_rect.Right + width2;
                }
            }
            rect_rect = new RectangleF(x, num + 40f, width, width);
            // Indices continue at 24 so the labels and the order in m_RESGraphList run from 0 to
            // 47 across both rows.
            for (int j = 24; j < 48; j++)
            {
                CreateNewElement_res(rect_rect, StateResource.result + j);
                if ((j + 1) % 8 == 0)
                {
                    if (DAHelper.s_languageType == LangType.CHINESE)
                    {
                        rect_rect.X = rect_rect.Right + num2;
                    }
                    else
                    {
                        rect_rect.X = rect_rect.Right + (num2 - 6f);
                    }
                }
                else if (DAHelper.s_languageType == LangType.CHINESE)
                {
                    rect_rect.X = rect_rect.Right + width3;
                }
                else
                {
                    rect_rect.X = rect_rect.Right + width2;
                }
            }
        }

        /// <summary>
        /// Adds one pin cell: a grey-outlined box, a "0" value text centred in it, and a 10-point
        /// caption centred below it. For element type 0 the box and value go into m_INGraphList,
        /// for type 1 into m_OUTGraphList, and any other type is only drawn. The caption is always
        /// the last item added, which callers use to place the next row.
        /// </summary>
        public void CreateNewElement_IO(RectangleF rect_rect, int nElementType, string sFlag)
        {
            BGPolyline bGPolyline = new BGPolyline(rect_rect);
            bGPolyline.GraphID = 1000L;
            bGPolyline.HatchStyle = 1;
            bGPolyline.SetAsRectangle();
            bGPolyline.ClrLine = Color.LightGray;
            m_allGraphList.Add(bGPolyline);
            BGText bGText = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText.GraphID = 1000L;
            bGText.TextContent = "0";
            bGText.FitContent();
            bGText.m_rectBound.X = bGPolyline.m_rectBound.X + bGPolyline.m_rectBound.Width / 2f - bGText.m_rectBound.Width / 2f;
            bGText.m_rectBound.Y = bGPolyline.m_rectBound.Y + bGPolyline.m_rectBound.Height / 2f - bGText.m_rectBound.Height / 2f;
            m_allGraphList.Add(bGText);
            BGText bGText2 = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText2.GraphID = 1000L;
            bGText2.TextContent = sFlag;
            bGText2.FontSize = 10f;
            bGText2.FitContent();
            bGText2.m_rectBound.X = bGPolyline.m_rectBound.X + bGPolyline.m_rectBound.Width / 2f - bGText2.m_rectBound.Width / 2f;
            bGText2.m_rectBound.Y = bGPolyline.m_rectBound.Bottom + 3f;
            m_allGraphList.Add(bGText2);
            // Only the box and value text are stored, as a pair, which is the layout
            // ChangePinState_IO indexes as 2*i and 2*i+1.
            if (nElementType == 0)
            {
                m_INGraphList.Add(bGPolyline);
                m_INGraphList.Add(bGText);
            }
            else if (nElementType == 1)
            {
                m_OUTGraphList.Add(bGPolyline);
                m_OUTGraphList.Add(bGText);
            }
        }

        /// <summary>
        /// Same cell as CreateNewElement_IO, but the box and value pair always goes into
        /// m_RESGraphList, which must already exist (InitialGraphic creates it only for type 100).
        /// </summary>
        public void CreateNewElement_res(RectangleF rect_rect, string sFlag)
        {
            BGPolyline bGPolyline = new BGPolyline(rect_rect);
            bGPolyline.GraphID = 1000L;
            bGPolyline.HatchStyle = 1;
            bGPolyline.SetAsRectangle();
            bGPolyline.ClrLine = Color.LightGray;
            m_allGraphList.Add(bGPolyline);
            BGText bGText = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText.GraphID = 1000L;
            bGText.TextContent = "0";
            bGText.FitContent();
            bGText.m_rectBound.X = bGPolyline.m_rectBound.X + bGPolyline.m_rectBound.Width / 2f - bGText.m_rectBound.Width / 2f;
            bGText.m_rectBound.Y = bGPolyline.m_rectBound.Y + bGPolyline.m_rectBound.Height / 2f - bGText.m_rectBound.Height / 2f;
            m_allGraphList.Add(bGText);
            BGText bGText2 = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText2.GraphID = 1000L;
            bGText2.TextContent = sFlag;
            bGText2.FontSize = 10f;
            bGText2.FitContent();
            bGText2.m_rectBound.X = bGPolyline.m_rectBound.X + bGPolyline.m_rectBound.Width / 2f - bGText2.m_rectBound.Width / 2f;
            bGText2.m_rectBound.Y = bGPolyline.m_rectBound.Bottom + 3f;
            m_allGraphList.Add(bGText2);
            m_RESGraphList.Add(bGPolyline);
            m_RESGraphList.Add(bGText);
        }

        /// <summary>
        /// Adds an encoder label and its value text on one line and returns the value text's right
        /// edge for the caller's next X. Only the value text enters oneEncoderList, named after the
        /// encoder, which is the single-item layout ChangePinState_encoder checks for.
        /// </summary>
        public float CreateNewElement_Encoder(RectangleF rect_text, PointF ptAlign_rect, string sFlag, List<BGGraph> oneEncoderList, bool main)
        {
            BGText bGText = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText.GraphID = 1000L;
            bGText.TextContent = sFlag;
            bGText.FontSize = 12f;
            bGText.FitContent();
            bGText.m_rectBound.X = rect_text.X;
            bGText.m_rectBound.Y = rect_text.Y;
            m_allGraphList.Add(bGText);
            BGText bGText2 = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText2.GraphID = 1000L;
            // On the main module every encoder shows the speed suffix; on an encoder module EN1
            // and EN4 show degrees and the others the speed suffix. ChangePinState_encoder repeats
            // this same choice.
            if (main)
            {
                bGText2.TextContent = "0" + StateResource.speedABSIN;
            }
            else if (sFlag == "EN1" || sFlag == "EN4")
            {
                bGText2.TextContent = "0°";
            }
            else
            {
                bGText2.TextContent = "0" + StateResource.speedABSIN;
            }
            bGText2.GraphName = sFlag;
            bGText2.FontSize = 12f;
            bGText2.FitContent();
            // EN1's value is pulled to the state box column; every other value sits 14 pixels
            // after its own label.
            if (sFlag == "EN1")
            {
                bGText2.m_rectBound.X = ptAlign_rect.X;
            }
            else
            {
                bGText2.m_rectBound.X = bGText.m_rectBound.Right + 14f;
            }
            bGText2.m_rectBound.Y = bGText.m_rectBound.Y;
            m_allGraphList.Add(bGText2);
            oneEncoderList.Add(bGText2);
            return bGText2.m_rectBound.Right;
        }

        /// <summary>
        /// Adds a lidar's "RD" label, stored at index 0 of oneLidarList so ChangePinState_lidar can
        /// match it by text, then six input cells in the state box column starting at the label's
        /// top.
        /// </summary>
        public void CreateNewElement_LidarIN(RectangleF rect_text, PointF ptAligned_rect, string sFlag, List<BGGraph> oneLidarList)
        {
            RectangleF rect_text2 = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText = new BGText(rect_text2);
            bGText.GraphID = 1000L;
            bGText.TextContent = sFlag;
            bGText.FontSize = 12f;
            bGText.FitContent();
            bGText.m_rectBound.X = rect_text.X;
            bGText.m_rectBound.Y = rect_text.Y;
            m_allGraphList.Add(bGText);
            oneLidarList.Add(bGText);
            rect_text2 = new RectangleF(ptAligned_rect.X, bGText.m_rectBound.Top, 18f, 18f);
            string sFlag2 = "";
            // The six captions follow the bit order used by GetLidarPinValue: cell i shows bit i
            // of the input value.
            for (int i = 0; i < 6; i++)
            {
                if (i == 0)
                {
                    sFlag2 = "OSSD1.A";
                }
                else if (i == 1)
                {
                    sFlag2 = "OSSD1.B";
                }
                else if (i == 2)
                {
                    sFlag2 = "A1|OSSD2.A";
                }
                else if (i == 3)
                {
                    sFlag2 = "A2|OSSD2.B";
                }
                else if (i == 4)
                {
                    sFlag2 = "B1|Alarm1";
                }
                else if (i == 5)
                {
                    sFlag2 = "B2|Alarm2";
                }
                CreateNewElement_SubLidarIN(rect_text2, oneLidarList, sFlag2);
                // Steps by 18 + 50 = 68 pixels, wider than the IO rows because these captions are
                // longer.
                rect_text2.X = rect_text2.Right + 50f;
            }
        }

        /// <summary>
        /// Adds the "Radar" label with "OUT" below it, and eight output cells at the label's top in
        /// the state box column. The cells are appended to oneLidarList after its six input pairs,
        /// so they occupy pin slots 6 to 13.
        /// </summary>
        public void CreateNewElement_LidarOUT(RectangleF rect_text, PointF ptAlign_rect, string sFlag, List<BGGraph> oneLidarList)
        {
            RectangleF rect_text2 = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText = new BGText(rect_text2);
            bGText.GraphID = 1000L;
            bGText.TextContent = sFlag;
            bGText.FontSize = 12f;
            bGText.FitContent();
            bGText.m_rectBound.X = rect_text.X;
            bGText.m_rectBound.Y = rect_text.Y;
            m_allGraphList.Add(bGText);
            rect_text2 = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText2 = new BGText(rect_text2);
            bGText2.GraphID = 1000L;
            bGText2.TextContent = "OUT";
            bGText2.FontSize = 12f;
            bGText2.FitContent();
            bGText2.m_rectBound.X = rect_text.X;
            bGText2.m_rectBound.Y = bGText.m_rectBound.Bottom + 1f;
            m_allGraphList.Add(bGText2);
            rect_text2 = new RectangleF(ptAlign_rect.X, bGText.m_rectBound.Top, 18f, 18f);
            for (int i = 0; i < 8; i++)
            {
                CreateNewElement_SubLidarOUT(rect_text2, oneLidarList, "OUT" + (i + 1));
                rect_text2.X = rect_text2.Right + 14f;
            }
        }

        /// <summary>
        /// Adds one lidar input cell; the box and value text go into both m_allGraphList and
        /// oneLidarList, while the caption is only drawn.
        /// </summary>
        public void CreateNewElement_SubLidarIN(RectangleF rect_rect, List<BGGraph> oneLidarList, string sFlag)
        {
            BGPolyline bGPolyline = new BGPolyline(rect_rect);
            bGPolyline.GraphID = 1000L;
            bGPolyline.HatchStyle = 1;
            bGPolyline.SetAsRectangle();
            bGPolyline.ClrLine = Color.LightGray;
            m_allGraphList.Add(bGPolyline);
            oneLidarList.Add(bGPolyline);
            BGText bGText = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText.GraphID = 1000L;
            bGText.TextContent = "0";
            bGText.FitContent();
            bGText.m_rectBound.X = bGPolyline.m_rectBound.X + bGPolyline.m_rectBound.Width / 2f - bGText.m_rectBound.Width / 2f;
            bGText.m_rectBound.Y = bGPolyline.m_rectBound.Y + bGPolyline.m_rectBound.Height / 2f - bGText.m_rectBound.Height / 2f;
            m_allGraphList.Add(bGText);
            oneLidarList.Add(bGText);
            BGText bGText2 = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText2.GraphID = 1000L;
            bGText2.TextContent = sFlag;
            bGText2.FontSize = 10f;
            bGText2.FitContent();
            bGText2.m_rectBound.X = bGPolyline.m_rectBound.X + bGPolyline.m_rectBound.Width / 2f - bGText2.m_rectBound.Width / 2f;
            bGText2.m_rectBound.Y = bGPolyline.m_rectBound.Bottom + 3f;
            m_allGraphList.Add(bGText2);
        }

        /// <summary>
        /// Same cell as the lidar input, used for the eight lidar outputs.
        /// </summary>
        public void CreateNewElement_SubLidarOUT(RectangleF rect_rect, List<BGGraph> oneLidarList, string sFlag)
        {
            BGPolyline bGPolyline = new BGPolyline(rect_rect);
            bGPolyline.GraphID = 1000L;
            bGPolyline.HatchStyle = 1;
            bGPolyline.SetAsRectangle();
            bGPolyline.ClrLine = Color.LightGray;
            m_allGraphList.Add(bGPolyline);
            oneLidarList.Add(bGPolyline);
            BGText bGText = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText.GraphID = 1000L;
            bGText.TextContent = "0";
            bGText.FitContent();
            bGText.m_rectBound.X = bGPolyline.m_rectBound.X + bGPolyline.m_rectBound.Width / 2f - bGText.m_rectBound.Width / 2f;
            bGText.m_rectBound.Y = bGPolyline.m_rectBound.Y + bGPolyline.m_rectBound.Height / 2f - bGText.m_rectBound.Height / 2f;
            m_allGraphList.Add(bGText);
            oneLidarList.Add(bGText);
            BGText bGText2 = new BGText(new RectangleF(0f, 0f, 0f, 0f));
            bGText2.GraphID = 1000L;
            bGText2.TextContent = sFlag;
            bGText2.FontSize = 10f;
            bGText2.FitContent();
            bGText2.m_rectBound.X = bGPolyline.m_rectBound.X + bGPolyline.m_rectBound.Width / 2f - bGText2.m_rectBound.Width / 2f;
            bGText2.m_rectBound.Y = bGPolyline.m_rectBound.Bottom + 3f;
            m_allGraphList.Add(bGText2);
        }

        /// <summary>
        /// Lays out the title, state box, and one row each of inputs and outputs, like the start of
        /// CreateModule_mc12. The pin counts come from m_nMdlType: 20 inputs and 8 outputs for type
        /// 1, and 8 inputs and 4 outputs for type 2. Any other stored type gives empty rows with
        /// only their headers.
        /// </summary>
        public void CreateModule_IOAndMC20(string sMdlName)
        {
            RectangleF rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText = new BGText(rect_text);
            bGText.GraphID = 1000L;
            bGText.TextContent = sMdlName;
            bGText.FontSize = 16f;
            bGText.FitContent();
            bGText.m_rectBound.X = 5f;
            bGText.m_rectBound.Y = 10f;
            m_allGraphList.Add(bGText);
            rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText2 = new BGText(rect_text);
            bGText2.GraphID = 1000L;
            bGText2.TextContent = StateResource.stateUppercase;
            bGText2.FontSize = 12f;
            bGText2.FitContent();
            bGText2.m_rectBound.X = bGText.m_rectBound.Right + 16f;
            bGText2.m_rectBound.Y = bGText.m_rectBound.Y;
            m_allGraphList.Add(bGText2);
            PointF ptAlign = new PointF(bGText2.m_rectBound.X, bGText2.m_rectBound.Y);
            rect_text = new RectangleF(bGText2.m_rectBound.Right + 16f, bGText2.m_rectBound.Y + bGText2.m_rectBound.Height / 2f - 8f, 18f, 18f);
            BGPolyline bGPolyline = new BGPolyline(rect_text);
            bGPolyline.GraphID = 1000L;
            bGPolyline.HatchStyle = 1;
            bGPolyline.SetAsRectangle();
            bGPolyline.ClrLine = Color.LightGray;
            m_allGraphList.Add(bGPolyline);
            m_stateGraphList.Add(bGPolyline);
            rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText3 = new BGText(rect_text);
            bGText3.GraphID = 1000L;
            bGText3.TextContent = "0";
            bGText3.FitContent();
            bGText3.m_rectBound.X = bGPolyline.m_rectBound.X + bGPolyline.m_rectBound.Width / 2f - bGText3.m_rectBound.Width / 2f;
            bGText3.m_rectBound.Y = bGPolyline.m_rectBound.Y + bGPolyline.m_rectBound.Height / 2f - bGText3.m_rectBound.Height / 2f;
            m_allGraphList.Add(bGText3);
            m_stateGraphList.Add(bGText3);
            rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText4 = new BGText(rect_text);
            bGText4.GraphID = 1000L;
            bGText4.TextContent = "IN";
            bGText4.FontSize = 12f;
            bGText4.FitContent();
            bGText4.m_rectBound.X = ptAlign.X;
            bGText4.m_rectBound.Y = bGPolyline.m_rectBound.Bottom + 8f;
            m_allGraphList.Add(bGText4);
            int num = 0;
            int num2 = 0;
            if (m_nMdlType == 1)
            {
                num = 20;
                num2 = 8;
            }
            if (m_nMdlType == 2)
            {
                num = 8;
                num2 = 4;
            }
            rect_text = new RectangleF(bGPolyline.m_rectBound.X, bGPolyline.m_rectBound.Bottom + 8f, 18f, 18f);
            for (int i = 0; i < num; i++)
            {
                CreateNewElement_IO(rect_text, 0, "IN" + (i + 1));
                rect_text.X = rect_text.Right + 14f;
            }
            // With zero inputs, the last item is the "IN" header, so the output header still lands
            // below it.
            BGGraph bGGraph = m_allGraphList.Last();
            if (bGGraph == null)
            {
                return;
            }
            rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText5 = new BGText(rect_text);
            bGText5.GraphID = 1000L;
            bGText5.TextContent = "OUT";
            bGText5.FontSize = 12f;
            bGText5.FitContent();
            bGText5.m_rectBound.X = ptAlign.X;
            bGText5.m_rectBound.Y = bGGraph.m_rectBound.Bottom + 8f;
            m_allGraphList.Add(bGText5);
            rect_text = new RectangleF(bGPolyline.m_rectBound.X, bGGraph.m_rectBound.Bottom + 5f, 18f, 18f);
            for (int j = 0; j < num2; j++)
            {
                CreateNewElement_IO(rect_text, 1, "OUT" + (j + 1));
                rect_text.X = rect_text.Right + 14f;
            }
        }

        /// <summary>
        /// Lays out the title and state box, then a single encoder row directly below the state
        /// box, driven by four '#'-separated flags as in CreateModule_mc12, but with main false so
        /// EN1 and EN4 show degrees.
        /// </summary>
        public void CreateModule_EN0000(string sMdlName, string sEncoderCfgedPara)
        {
            RectangleF rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText = new BGText(rect_text);
            bGText.GraphID = 1000L;
            bGText.TextContent = sMdlName;
            bGText.FontSize = 16f;
            bGText.FitContent();
            bGText.m_rectBound.X = 5f;
            bGText.m_rectBound.Y = 10f;
            m_allGraphList.Add(bGText);
            rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText2 = new BGText(rect_text);
            bGText2.GraphID = 1000L;
            bGText2.TextContent = StateResource.stateUppercase;
            bGText2.FontSize = 12f;
            bGText2.FitContent();
            bGText2.m_rectBound.X = bGText.m_rectBound.Right + 16f;
            bGText2.m_rectBound.Y = bGText.m_rectBound.Y;
            m_allGraphList.Add(bGText2);
            PointF ptAlign = new PointF(bGText2.m_rectBound.X, bGText2.m_rectBound.Y);
            rect_text = new RectangleF(bGText2.m_rectBound.Right + 16f, bGText2.m_rectBound.Y + bGText2.m_rectBound.Height / 2f - 8f, 18f, 18f);
            BGPolyline bGPolyline = new BGPolyline(rect_text);
            bGPolyline.GraphID = 1000L;
            bGPolyline.HatchStyle = 1;
            bGPolyline.SetAsRectangle();
            bGPolyline.ClrLine = Color.LightGray;
            m_allGraphList.Add(bGPolyline);
            m_stateGraphList.Add(bGPolyline);
            rect_text = new RectangleF(0f, 0f, 0f, 0f);
            BGText bGText3 = new BGText(rect_text);
            bGText3.GraphID = 1000L;
            bGText3.TextContent = "0";
            bGText3.FitContent();
            bGText3.m_rectBound.X = bGPolyline.m_rectBound.X + bGPolyline.m_rectBound.Width / 2f - bGText3.m_rectBound.Width / 2f;
            bGText3.m_rectBound.Y = bGPolyline.m_rectBound.Y + bGPolyline.m_rectBound.Height / 2f - bGText3.m_rectBound.Height / 2f;
            m_allGraphList.Add(bGText3);
            m_stateGraphList.Add(bGText3);
            if (m_allGraphList.Last() == null)
            {
                return;
            }
            if (m_allGraphList.Last() == null)
            {
                return;
            }
            string[] array = sEncoderCfgedPara.Split(new char[1] { '#' }, 4);
            if (array.Length != 4)
            {
                return;
            }
            // No pin rows precede the encoders here, so they start 8 pixels below the state box.
            rect_text = new RectangleF(ptAlign.X, bGPolyline.m_rectBound.Bottom + 8f, 0f, 0f);
            for (int num = 0; num < 4; num++)
            {
                if (array[num] == "1")
                {
                    List<BGGraph> list = new List<BGGraph>();
                    m_EncoderGraphListList.Add(list);
                    float num2 = CreateNewElement_Encoder(rect_text, bGPolyline.m_rectBound.Location, "EN" + (num + 1), list, main: false);
                    rect_text.X = num2 + 60f;
                }
            }
        }

        /// <summary>
        /// Routes module data by the given type code to the updater matching that layout; codes
        /// 100, 200 and any others do nothing here.
        /// </summary>
        public void ChangeModuleState(int nMdlType, _ModuleData mdlData)
        {
            switch (nMdlType)
            {
                case 0:
                    ChangeModuleState_mc12(mdlData);
                    break;
                case 1:
                case 2:
                    ChangeModuleState_mc20AndIO(mdlData);
                    break;
                case 3:
                    ChangeModuleState_EN(mdlData);
                    break;
            }
        }

        /// <summary>
        /// Updates the type 200 view: data state 0 shows the green image and the normal text, 1 the
        /// red image and the abnormal text, and anything else the grey image and the disable text.
        /// It then updates the checksums and results when those items exist. It does nothing unless
        /// m_stateGraphList holds exactly two items, and it assumes index 0 is an image and index 1
        /// a text.
        /// </summary>
        public void ChangeSysState(_SystemData sysData)
        {
            if (m_stateGraphList == null || m_stateGraphList.Count != 2)
            {
                return;
            }
            BGImage bGImage = m_stateGraphList[0] as BGImage;
            BGText bGText = m_stateGraphList[1] as BGText;
            string text = "";
            if (sysData.DataState == 0)
            {
                bGImage.SetImage(StateResource.green);
                text = StateResource.normal;
            }
            else if (sysData.DataState == 1)
            {
                bGImage.SetImage(StateResource.red);
                text = StateResource.abnormal;
            }
            else
            {
                bGImage.SetImage(StateResource.gray);
                text = StateResource.disable;
            }
            bGText.TextContent = text;
            // Refitting after the text changes keeps the bound matched to the new wording.
            bGText.FitContent();
            // The checksum and result steps run only if CreateSystem has built their items;
            // otherwise only the state changes.
            if (m_sys_cs == null)
            {
                return;
            }
            BGText bGText2 = m_sys_cs as BGText;
            // The checksum is shown with a hexadecimal-style "0x" prefix placed before its string
            // form.
            bGText2.TextContent = "0x" + sysData.SysCrc;
            bGText2.FitContent();
            if (m_sof_cs == null)
            {
                return;
            }
            BGText bGText3 = m_sof_cs as BGText;
            bGText3.TextContent = "0x" + sysData.SoftwareCrc;
            bGText3.FitContent();
            ChangePinState_IO(sysData.RunResultList, m_RESGraphList);
        }

        /// <summary>
        /// Updates only the two checksum texts and the result cells, returning early if either
        /// checksum text does not exist. The results change only when RunResultList has exactly 48
        /// entries to match m_RESGraphList.
        /// </summary>
        public void ChangeSys(_SystemData sysData)
        {
            if (m_sys_cs == null)
            {
                return;
            }
            BGText bGText = m_sys_cs as BGText;
            bGText.TextContent = "0x" + sysData.SysCrc;
            bGText.FitContent();
            if (m_sof_cs == null)
            {
                return;
            }
            BGText bGText2 = m_sof_cs as BGText;
            bGText2.TextContent = "0x" + sysData.SoftwareCrc;
            bGText2.FitContent();
            ChangePinState_IO(sysData.RunResultList, m_RESGraphList);
        }

        /// <summary>
        /// The main module updates the state box, both pin rows, the encoders (main true for
        /// suffixes) and the lidars, in that order; each step checks its own list size.
        /// </summary>
        public void ChangeModuleState_mc12(_ModuleData mdlData)
        {
            ChangePinState_mdlState(mdlData.DataState);
            ChangePinState_IO(mdlData.DataInList, m_INGraphList);
            ChangePinState_IO(mdlData.DataOutList, m_OUTGraphList);
            ChangePinState_encoder(mdlData.DataEncoderList, main: true);
            ChangePinState_lidar(mdlData.DataLidarList);
        }

        public void ChangeModuleState_mc20AndIO(_ModuleData mdlData)
        {
            ChangePinState_mdlState(mdlData.DataState);
            ChangePinState_IO(mdlData.DataInList, m_INGraphList);
            ChangePinState_IO(mdlData.DataOutList, m_OUTGraphList);
        }

        public void ChangeModuleState_EN(_ModuleData mdlData)
        {
            ChangePinState_mdlState(mdlData.DataState);
            ChangePinState_encoder(mdlData.DataEncoderList, main: false);
        }

        /// <summary>
        /// Sets the state box and its text: state 0 gives a GreenYellow fill with "0", 1 gives red
        /// with "1", and anything else a neutral fill with empty text. The colours are the reverse
        /// of the pin cells, where 0 is red. It expects a box at index 0 and a text at index 1 of
        /// m_stateGraphList.
        /// </summary>
        public void ChangePinState_mdlState(int nMdlState)
        {
            if (m_stateGraphList == null || m_stateGraphList.Count != 2)
            {
                return;
            }
            BGPolyline bGPolyline = m_stateGraphList[0] as BGPolyline;
            BGText bGText = m_stateGraphList[1] as BGText;
            string text = "";
            if (nMdlState == 0)
            {
                bGPolyline.ClrForeground = Color.GreenYellow;
                text = "0";
            }
            else if (nMdlState == 1)
            {
                bGPolyline.ClrForeground = Color.Red;
                text = "1";
            }
            else
            {
                bGPolyline.ClrForeground = Color.FromArgb(255, 224, 228, 231);
                text = "";
            }
            bGText.TextContent = text;
            bGText.FitContent();
        }

        /// <summary>
        /// Fixed-size form of ChangePinState_IO: it requires exactly 16 graph items (8 pairs) and
        /// reads the first 8 values, so ioValList must hold at least 8.
        /// </summary>
        public void ChangePinState_runningRlst(List<int> ioValList, List<BGGraph> ioGraphList)
        {
            if (ioGraphList == null || ioGraphList.Count != 16)
            {
                return;
            }
            BGPolyline bGPolyline = null;
            string text = "";
            for (int i = 0; i < 8; i++)
            {
                bGPolyline = (ioGraphList[i * 2] as BGPolyline);
                BGText bGText = ioGraphList[i * 2 + 1] as BGText;
                if (ioValList[i] == 0)
                {
                    bGPolyline.ClrForeground = Color.Red;
                    text = "0";
                }
                else if (ioValList[i] == 1)
                {
                    bGPolyline.ClrForeground = Color.GreenYellow;
                    text = "1";
                }
                else
                {
                    bGPolyline.ClrForeground = Color.FromArgb(255, 224, 228, 231);
                    text = "";
                }
                bGText.TextContent = text;
                bGText.FitContent();
            }
        }

        /// <summary>
        /// Colours each (box, text) pair from the value at the same index: 0 gives red with "0", 1
        /// GreenYellow with "1", and any other value a neutral fill with empty text. The graph list
        /// must hold exactly twice as many items as there are values; otherwise nothing changes.
        /// For three values, graph items 0/1, 2/3 and 4/5 are set.
        /// </summary>
        public void ChangePinState_IO(List<int> ioValList, List<BGGraph> ioGraphList)
        {
            // ioValList must not be null, since its Count is read before any check on it.
            if (ioGraphList == null || ioGraphList.Count != ioValList.Count * 2)
            {
                return;
            }
            BGPolyline bGPolyline = null;
            string text = "";
            for (int i = 0; i < ioValList.Count; i++)
            {
                bGPolyline = (ioGraphList[i * 2] as BGPolyline);
                BGText bGText = ioGraphList[i * 2 + 1] as BGText;
                if (ioValList[i] == 0)
                {
                    bGPolyline.ClrForeground = Color.Red;
                    text = "0";
                }
                else if (ioValList[i] == 1)
                {
                    bGPolyline.ClrForeground = Color.GreenYellow;
                    text = "1";
                }
                else
                {
                    bGPolyline.ClrForeground = Color.FromArgb(255, 224, 228, 231);
                    text = "";
                }
                bGText.TextContent = text;
                bGText.FitContent();
            }
        }

        /// <summary>
        /// Each entry is "enabled#value", and entry i belongs to encoder "EN" plus i+1. For an
        /// enabled entry, the value text whose GraphName matches is rewritten with the value and
        /// the same suffix rule used when it was built, so "1#120" on the main module shows 120
        /// with the speed suffix on EN1.
        /// </summary>
        public void ChangePinState_encoder(List<string> encoderParaList, bool main)
        {
            if (m_EncoderGraphListList == null || m_EncoderGraphListList.Count <= 0)
            {
                return;
            }
            BGText bGText = null;
            for (int i = 0; i < encoderParaList.Count; i++)
            {
                // Splitting into at most two parts keeps any later '#' inside the value; an entry
                // with no '#' stops all further processing.
                string[] array = encoderParaList[i].Split(new char[1] { '#' }, 2);
                if (array.Length != 2)
                {
                    break;
                }
                if (!(array[0] == "1"))
                {
                    continue;
                }
                string encoderName = "EN" + (i + 1);
                foreach (List<BGGraph> m_EncoderGraphList in m_EncoderGraphListList)
                {
                    if (m_EncoderGraphList == null)
                    {
                        break;
                    }
                    // Every encoder list is expected to hold just its value text; the search stops
                    // at the first list that does not.
                    if (m_EncoderGraphList.Count != 1)
                    {
                        break;
                    }
                    if (!(m_EncoderGraphList[0].GraphName == encoderName))
                    {
                        continue;
                    }
                    bGText = (m_EncoderGraphList[0] as BGText);
                    if (main)
                    {
                        bGText.TextContent = array[1] + StateResource.speedABSIN;
                    }
                    else if (encoderName == "EN1" || encoderName == "EN4")
                    {
                        bGText.TextContent = array[1] + "°";
                    }
                    else
                    {
                        bGText.TextContent = array[1] + StateResource.speedABSIN;
                    }
                    bGText.FitContent();
                }
            }
        }

        /// <summary>
        /// Each entry is "enabled#inputBits#outputBits", and entry i matches the lidar list whose
        /// label reads "RD" plus i+1. Bits are unpacked by GetLidarPinValue and written to the box
        /// pairs in list order. The list at index 0, which carries the output cells, also gets the
        /// output bits. An entry without three parts stops processing, and non-numeric bits make
        /// Convert.ToInt32 throw.
        /// </summary>
        public void ChangePinState_lidar(List<string> lidarParaList)
        {
            if (m_LidarGraphListList == null || m_LidarGraphListList.Count <= 0)
            {
                return;
            }
            BGPolyline bGPolyline = null;
            for (int i = 0; i < lidarParaList.Count; i++)
            {
                string[] array = lidarParaList[i].Split(new char[1] { '#' }, 3);
                if (array.Length != 3)
                {
                    break;
                }
                if (!(array[0] == "1"))
                {
                    continue;
                }
                string b = "RD" + (i + 1);
                for (int j = 0; j < m_LidarGraphListList.Count; j++)
                {
                    // The search over lidar lists stops at the first null or empty list.
                    if (m_LidarGraphListList[j] == null || m_LidarGraphListList[j].Count <= 0)
                    {
                        break;
                    }
                    if (!((m_LidarGraphListList[j][0] as BGText).TextContent == b))
                    {
                        continue;
                    }
                    bool bNeedToGetOutValue = false;
                    // Only the first list carries the eight output cells, so only it needs bits 6
                    // to 13.
                    if (j == 0)
                    {
                        bNeedToGetOutValue = true;
                    }
                    int[] lidarPinValue = GetLidarPinValue(Convert.ToInt32(array[1]), bNeedToGetOutValue, Convert.ToInt32(array[2]));
                    if (lidarPinValue == null || lidarPinValue.Length == 0)
                    {
                        continue;
                    }
                    string text = "";
                    // Pairs start at index 1 because index 0 is the label. Pair k maps to pin
                    // (k-1)/2, so k = 1 reads pin 0 and k = 13 reads pin 6, the first output. For
                    // a list with six pairs, only pins 0 to 5 are read.
                    for (int k = 1; k < m_LidarGraphListList[j].Count; k += 2)
                    {
                        bGPolyline = (m_LidarGraphListList[j][k] as BGPolyline);
                        BGText bGText = m_LidarGraphListList[j][k + 1] as BGText;
                        int num = lidarPinValue[(k - 1) / 2];
                        if (num == 0)
                        {
                            bGPolyline.ClrForeground = Color.Red;
                            text = "0";
                        }
                        else if (num == 1)
                        {
                            bGPolyline.ClrForeground = Color.GreenYellow;
                            text = "1";
                        }
                        else
                        {
                            bGPolyline.ClrForeground = Color.FromArgb(255, 224, 228, 231);
                            text = "";
                        }
                        bGText.TextContent = text;
                        bGText.FitContent();
                    }
                }
            }
        }

        /// <summary>
        /// Unpacks bits into a 14-slot pin array. Bits 0 to 5 of the input value fill slots 0 to 5,
        /// and when requested bits 0 to 7 of the output value fill slots 6 to 13; otherwise those
        /// slots stay 0. For input 35 (binary 100011), slots 0 to 5 become 1,1,0,0,0,1; an output
        /// of 3 sets slots 6 and 7. Higher bits are ignored.
        /// </summary>
        public int[] GetLidarPinValue(int ldrValue_in, bool bNeedToGetOutValue, int ldrValue_out)
        {
            int[] array = new int[14];
            for (int i = 0; i < 6; i++)
            {
                array[i] = (ldrValue_in >> i) & 1;
            }
            if (!bNeedToGetOutValue)
            {
                return array;
            }
            for (int j = 6; j < 14; j++)
            {
                array[j] = (ldrValue_out >> j - 6) & 1;
            }
            return array;
        }

        /// <summary>
        /// Draws nothing until InitialGraphic has built items. Otherwise it renders every item onto
        /// a white back buffer the size of the panel and copies the result to the screen in one
        /// step.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_allGraphList == null || m_allGraphList.Count <= 0)
            {
                return;
            }
            RectangleF rectangleF = new RectangleF(0f, 0f, base.Width, base.Height);
            m_Context = BufferedGraphicsManager.Current;
            // A new buffer is allocated for each paint at the current size, so resizing needs no
            // extra handling.
            BufferedGraphics bufferedGraphics = m_Context.Allocate(e.Graphics, new Rectangle(0, 0, base.Width, base.Height));
            Graphics graphics = bufferedGraphics.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            graphics.PageUnit = GraphicsUnit.Pixel;
            graphics.Clear(Color.White);
            // The clip and the bounds passed to each item are the full panel area.
            graphics.SetClip(rectangleF);
            foreach (BGGraph m_allGraph in m_allGraphList)
            {
                m_allGraph.Draw(graphics, rectangleF, isPrint: false);
            }
            // Render copies the buffer to the window; the buffer's resources are released right
            // after.
            bufferedGraphics.Render(e.Graphics);
            graphics.Dispose();
            bufferedGraphics.Dispose();
        }

        public void ResetStateShowGP()
        {
        }

        /// <summary>
        /// Standard disposal of designer components before the panel itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup that only sets the default size between suspended and resumed layout.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            base.Size = new Size(800, 450);
            ResumeLayout(false);
        }
    }
}
