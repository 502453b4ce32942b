/*
 * Exercises the graphics library under the logic editor. A page is filled with shapes, a text, an
 * image and a link line joining two pins, then drawn to a bitmap, hit-tested and round-tripped
 * through BinaryFormatter; RebuildData is called before the loaded copy is queried. The other
 * tests check that a component draws its pin in a forced colour until that colour is restored, and
 * that the page's undo stack replays and drops actions. They also check that unlinking clears the
 * link records at both ends, plus the default page-name checks and the byte helpers.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using DORROVAN;
using Xunit;

namespace Tests
{
    public class DORROVANTests
    {
        /// <summary>A page whose layers the test fills, as the logic editor's pages do.</summary>
        [System.Serializable]
        private class Page : DORROVANGraphic
        {
            /// <summary>
            /// The protected constructor below passes serialisation data to the base's matching
            /// constructor, which lets RoundTrip read a Page back.
            /// </summary>
            public Page() { }
            protected Page(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

            /// <summary>
            /// Creates a layer owned by this page, appends it to the protected layer list and makes
            /// it the current layer. The caller gets the layer back to pass to AddGraphToThisLayer.
            /// </summary>
            public BGLayer NewLayer(string name)
            {
                BGLayer layer = new BGLayer(name, this);
                m_LayerList.Add(layer);
                m_currLayer = layer;
                return layer;
            }
        }

        /// <summary>
        /// Do and Undo step a counter, so the test can see each time the page's undo stack replays
        /// the action.
        /// </summary>
        private class Counter : BaseAction
        {
            public int Value;
            public Counter(DORROVANGraphic doc) : base(doc, 0) { }
            public override bool Do() { Value++; return true; }
            public override bool Undo() { Value--; return true; }
        }

        /// <summary>A component of one pin, as the logic editor's components own theirs.</summary>
        private class Block : BGCompound
        {
            /// <summary>
            /// The block is set as the pin's owner and the pin goes into its node list. This makes
            /// the block's Draw and forced colour reach the pin, as the test then checks.
            /// </summary>
            public Block(BGNode pin) { pin.GraphOwner = this; m_nodeList.Add(pin); }
        }

        /// <summary>
        /// Serialises obj into memory and reads it back. The stream is rewound first because
        /// Deserialize reads from the current position. The result is a separate object graph, so
        /// the test compares the loaded page by content.
        /// </summary>
        private static T RoundTrip<T>(T obj)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, obj);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void PageDrawsHitTestsAndSurvivesSaveAndLoad()
        {
            // The page is set up with CreateNewGraphic before NewLayer adds the layer that holds
            // every graph below. GetLayer finds that layer again by the same name after loading.
            Page page = new Page();
            page.CreateNewGraphic(1, "页面1");
            BGLayer layer = page.NewLayer("普通图元层");

            // The rectangle spans x 10..50 and y 10..40 with a red foreground. The pixel check at
            // (30, 25) expects red, so the shape must paint its interior.
            BGPolyline box = new BGPolyline(new RectangleF(10, 10, 40, 30)) { GraphID = 1, HatchStyle = 1, ClrForeground = Color.Red };
            box.SetAsRectangle();
            BGEllipse ellipse = new BGEllipse(new RectangleF(100, 10, 20, 20)) { GraphID = 2 };
            // The text box starts with zero size, and FitContent sizes it to its content before it
            // is added.
            BGText text = new BGText(new RectangleF(200, 10, 0, 0)) { GraphID = 3, TextContent = "AND" };
            text.FitContent();
            BGImage image = new BGImage(new RectangleF(300, 10, 16, 16)) { GraphID = 4 };
            image.SetImage(new Bitmap(16, 16));
            // The OUTPUT pin (x 50..60) and the INPUT pin (x 90..100) belong to different shapes.
            // The line runs between them at y 25 through a middle point at 75, which the probe at
            // (74, 24) later hits.
            BGNode start = new BGNode(new RectangleF(50, 20, 10, 10)) { GraphID = 5, NodeType = NodeType.OUTPUT, GraphOwner = box };
            BGNode end = new BGNode(new RectangleF(90, 20, 10, 10)) { GraphID = 6, NodeType = NodeType.INPUT, GraphOwner = ellipse };
            BGLinkLine line = new BGLinkLine(new RectangleF(60, 25, 30, 1)) { GraphID = 7 };
            line.SetPointsArray(true, false, new List<PointF> { new PointF(60, 25), new PointF(75, 25), new PointF(90, 25) });
            // Both ends are set before AddNodesLinkInfo records the link on the two pins and
            // returns true. With no ends it returns false, as the unlinking test checks.
            line.LinkedNodesArray[0] = start;
            line.LinkedNodesArray[1] = end;
            Assert.True(line.AddNodesLinkInfo());
            // Once linked, the INPUT pin refuses a further link.
            Assert.False(end.IsLeftNodeAllowedToLink(end));

            // Five graphs go into the layer, the count expected after loading; the pins are not
            // added to it on their own.
            foreach (BGGraph graph in new BGGraph[] { box, ellipse, text, image, line })
            {
                page.AddGraphToThisLayer(graph, layer);
            }

            // Draws the whole page into a 400 by 100 white bitmap and samples a pixel inside the
            // red rectangle.
            using (Bitmap bmp = new Bitmap(400, 100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                page.Draw(g, new RectangleF(0, 0, 400, 100));
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(30, 25).ToArgb());
            }

            // GraphAt takes a 2 by 2 probe: (20, 20) lies inside the rectangle and (74, 24)
            // touches the line. (380, 80) is clear of every graph, so GraphAt returns null there.
            Assert.Same(box, page.GraphAt(new RectangleF(20, 20, 2, 2), Color.Empty));
            Assert.Same(line, page.GraphAt(new RectangleF(74, 24, 2, 2), Color.Empty));
            Assert.Null(page.GraphAt(new RectangleF(380, 80, 2, 2), Color.Empty));

            // The loaded copy finds the line again by id 7. The line must keep its three points
            // and still be hit at the same spot.
            DORROVANGraphic loaded = RoundTrip<DORROVANGraphic>(page);
            loaded.RebuildData(false);
            BGLayer loadedLayer = loaded.GetLayer("普通图元层");
            Assert.Equal(5, loadedLayer.GraphList.Count);
            BGLinkLine loadedLine = (BGLinkLine)loadedLayer.GetGraphQuick(7);
            Assert.Equal(3, loadedLine.PointsCount);
            Assert.Same(loadedLine, loaded.GraphAt(new RectangleF(74, 24, 2, 2), Color.Empty));
            Assert.Equal("AND", ((BGText)loadedLayer.GetGraphQuick(3)).TextContent);
            // A clone of a text built with the parameterless constructor must keep its font size
            // of 12.
            Assert.Equal(12f, ((BGText)new BGText { FontSize = 12 }.Clone()).FontSize);
        }

        [Fact]
        public void ComponentIsDrawnInItsForcedColourWhileOneIsSet()
        {
            // The block's only pin fills the 20 by 11 bitmap and is green. Each call of pinColour
            // draws into a fresh bitmap and reads the centre pixel (10, 5) to show the colour the
            // pin is drawn in.
            Block block = new Block(new BGNode(new RectangleF(0, 0, 20, 11)) { ClrLine = Color.Green });
            System.Func<int> pinColour = () =>
            {
                using (Bitmap bmp = new Bitmap(20, 11))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    block.Draw(g, new RectangleF(0, 0, 20, 11), false);
                    return bmp.GetPixel(10, 5).ToArgb();
                }
            };
            // The forced orange replaces the pin's own colour until RestoreNoForceColor, after
            // which green returns.
            block.SetForceColor(6, Color.Orange, false);
            Assert.Equal(Color.Orange.ToArgb(), pinColour());
            block.RestoreNoForceColor();
            Assert.Equal(Color.Green.ToArgb(), pinColour());
        }

        [Fact]
        public void ActionsUndoAndRedoPerLogicUnit()
        {
            Page page = new Page();
            Counter action = new Counter(page);
            // Do is run by hand before PushUndo, and the test expects 0 after one Undo, so pushing
            // does not run the action again. Undo then Redo moves the counter 1 -> 0 -> 1. After
            // ClearUndo nothing is left to undo, so the value stays 1.
            action.Do();
            page.PushUndo(action);
            page.Undo();
            Assert.Equal(0, action.Value);
            page.Redo();
            Assert.Equal(1, action.Value);
            page.ClearUndo();
            page.Undo();
            Assert.Equal(1, action.Value);
        }

        [Fact]
        public void UnlinkingRemovesTheLinkAtBothEnds()
        {
            // Node a is linked to both b and c. Untying ab must remove the record from a as well
            // as from b, leaving a with its link to c only. DisconnectAll on a then frees c.
            BGNode a = new BGNode(), b = new BGNode(), c = new BGNode();
            BGLinkLine ab = new BGLinkLine(), ac = new BGLinkLine();
            ab.LinkedNodesArray = new[] { a, b };
            ac.LinkedNodesArray = new[] { a, c };
            ab.AddNodesLinkInfo();
            ac.AddNodesLinkInfo();
            ab.UntieLink();
            Assert.Single(a.NodeLinksInfo);
            Assert.False(b.IsNodeLinked());
            a.DisconnectAll();
            Assert.False(c.IsNodeLinked());
            // A line with no linked pins cannot record a link.
            Assert.False(new BGLinkLine().AddNodesLinkInfo());
        }

        [Fact]
        public void DefaultPageNamesAreRecognisedInBothLanguages()
        {
            // A name counts as default only when it is the prefix followed by digits. A letter
            // after the prefix, or text before it, makes the name not default.
            Assert.True(BGCommonDef.IsPageNameDefault_zh("页面12"));
            Assert.False(BGCommonDef.IsPageNameDefault_zh("页面A"));
            Assert.True(BGCommonDef.IsPageNameDefault_en("Page3"));
            Assert.False(BGCommonDef.IsPageNameDefault_en("My Page3"));
            // bytesToInt reads the high byte first (0x30, 0x00 -> 0x3000), while intToBytes2
            // writes the low byte first (0x1234 -> 0x34, 0x12).
            Assert.Equal(0x3000, BGCommonDef.bytesToInt(new byte[] { 0x30, 0x00 }, 0));
            Assert.Equal(new byte[] { 0x34, 0x12 }, BGCommonDef.intToBytes2(0x1234));
        }
    }
}
