/*
 * Drives the logic editor's view as the main window does. A Page subclass sets its size, creates a
 * page, answers the host's property queries, records the properties the view sets, and feeds mouse
 * and key events straight into the protected handlers. Components are placed by filling the
 * compound tool's static template and name fields and replaying a drag-over and a drop. Templates
 * are built once per name and shared through a static list given to InitDLLDalvaZa. Modal property
 * dialogs are answered by a WinForms timer that finds the open modal form and clicks a button, so
 * EditFBProperties returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using DalvaZa;
using DORROVAN;
using Xunit;
using View = DalvaZa.DalvaZa;

namespace Tests
{
    /// <summary>The panel's windows and dialogs run alone, not beside other parts' windows.</summary>
    [CollectionDefinition("DalvaZa", DisableParallelization = true)]
    public class DalvaZaCollection
    {
    }

    [Collection("DalvaZa")]
    public class DalvaZaTests
    {
        /// <summary>The panel as FrmMain drives it: its mouse handlers are called as Windows would.</summary>
        private class Page : View
        {
            /// <summary>
            /// FbCountInUnit is the block count the host reports for the whole logic unit, and each
            /// test sets it. Sets collects, in order, every property name the view pushes to the
            /// host.
            /// </summary>
            public int FbCountInUnit;
            public List<string> Sets = new List<string>();

            public Page()
            {
                Size = new Size(1000, 700);
                CreateGraphic(0, 1, "页面1");
                // Answers queries as the host would. The unit-wide block count comes from
                // FbCountInUnit. The count of one block kind comes from this page itself, with the
                // kind taken as the text after '#' in the parameter. Anything else gets "0".
                GetPropertiesEvent += (s, e) =>
                {
                    if (e.m_strProperty == "GetLgcUnitFbTotalCount")
                        e.m_strValue = FbCountInUnit.ToString();
                    else if (e.m_strProperty == "GetLgcUnitOneFbTotalCount")
                        e.m_strValue = GetLogicGraphic().GetOneFbCount(e.m_strPara.Split('#')[1]).ToString();
                    else
                        e.m_strValue = "0";
                };
                SetPropertiesEvent += (s, e) => Sets.Add(e.m_strProperty);
            }

            /// <summary>
            /// Replays a press, two moves (half-way, then to the release point) and a release.
            /// Tools that act on movement therefore see a drag before the button comes up.
            /// </summary>
            public void Mouse(MouseButtons button, Point down, Point up)
            {
                OnMouseDown(new MouseEventArgs(button, 1, down.X, down.Y, 0));
                OnMouseMove(new MouseEventArgs(button, 0, (down.X + up.X) / 2, (down.Y + up.Y) / 2, 0));
                OnMouseMove(new MouseEventArgs(button, 0, up.X, up.Y, 0));
                OnMouseUp(new MouseEventArgs(button, 1, up.X, up.Y, 0));
            }

            public void Key(Keys key)
            {
                OnKeyDown(new KeyEventArgs(key));
            }
        }

        /// <summary>A string of the logic editor's resources, in the culture the test runs in.</summary>
        private static string R(string name)
        {
            // The resource class is not public, so its static property is read by reflection.
            // Names such as R("and") then match the text the editor itself uses.
            Type t = typeof(View).Assembly.GetType("DalvaZa.Properties.ResourceStringDefinition");
            return (string)t.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        /// <summary>
        /// Shared by all tests and given to InitDLLDalvaZa. Template reuses an entry by name, so
        /// each name gets one template, whose id is its index in this list.
        /// </summary>
        private static readonly List<AbstractTemplate> s_templates = new List<AbstractTemplate>();

        /// <summary>Templates made the way TemplateManager makes them.</summary>
        private static AbstractTemplate Template(string name)
        {
            AbstractTemplate t = s_templates.FirstOrDefault(x => x.TemplateName == name);
            if (t != null)
                return t;
            // Inputs and jump destinations become input components, and outputs and jump sources
            // become output components. Every other name is a function block: fixed pins for the
            // not block, variable pins otherwise. The component class is passed by its full type
            // name.
            if (name == "DI" || name == R("dstJmpAddress"))
            {
                t = new AbstractTemplate(s_templates.Count, name, name, "DalvaZa.PGCmpntInput", R("input"), name + ".png");
            }
            else if (name == "DO" || name == R("srcJmpAddress"))
            {
                t = new AbstractTemplate(s_templates.Count, name, name, "DalvaZa.PGCmpntOutput", R("output"), name + ".png");
            }
            else
            {
                t = new FunctionBlockTemplate(s_templates.Count, name, name, name == R("not") ? "DalvaZa.PGCmpntFBNodesFixed" : "DalvaZa.PGCmpntFBNodesUnfixed", R("MPUFB"), name + ".png");
            }
            // Each template gets a blank 40 by 40 bitmap before it is stored and reused.
            t.InitialTemplate(new Bitmap(40, 40));
            s_templates.Add(t);
            return t;
        }

        /// <summary>
        /// Runs before every test. It registers the shared templates and puts the static graph mode
        /// back to editing with simulation off, because these statics persist from one test to the
        /// next.
        /// </summary>
        public DalvaZaTests()
        {
            View.InitDLLDalvaZa(s_templates);
            BGGraph.s_mode = GraphMode.MODE_EDIT;
            BGGraph.s_bSimulationMode = false;
        }

        /// <summary>Drag from a template tree and drop at pt, as FrmMain starts it.</summary>
        private static PGCmpntBase Drop(Page view, string templateName, string graphName, Point pt)
        {
            // The compound tool reads its template and names from static fields, so they are set
            // before the tool is selected. The drop point becomes the graph's top-left corner,
            // which the placement test sees as (100, 100). DefaultTool restores the normal tool,
            // and the new graph is then found by its name.
            PGCompoundTool.s_abstractCompoundTemplate = Template(templateName);
            PGCompoundTool.s_strCompoundGraphName = graphName;
            PGCompoundTool.s_strCompoundCustomName = graphName;
            BGTool.SelectTool(BGToolType.TOOL_COMPOUND, view);
            BGTool tool = BGTool.GetCurrentTool();
            tool.OnDragOver(view.GetLogicGraphic(), pt);
            tool.OnDragDrop(view.GetLogicGraphic(), pt);
            BGTool.DefaultTool();
            return view.GetLogicGraphic().GetFirstGraphByName(graphName) as PGCmpntBase;
        }

        private static Point Center(BGGraph g)
        {
            // Centre of a graph's bound, rounded. The tests use it directly as a mouse position.
            return Point.Round(new PointF(g.m_rectBound.X + g.m_rectBound.Width / 2, g.m_rectBound.Y + g.m_rectBound.Height / 2));
        }

        private static BGNode Pin(PGCmpntBase c, string name)
        {
            // Finds a pin by name, such as IN1 or OUT; First throws if the component has no such
            // pin.
            return c.NodeList.First(n => n.GraphName == name);
        }

        /// <summary>Input DI1 -> AND block -> output DO1, linked with the link-line tool.</summary>
        private static Page Program(out PGCmpntBase input, out PGCmpntFuncBlock and, out PGCmpntBase output)
        {
            // The AND block is dropped at y 80, the others at 100. Each link is a left-button drag
            // from an output pin to an input pin, so the page ends with two lines and IN2 left
            // open.
            Page view = new Page();
            input = Drop(view, "DI", "DI1", new Point(100, 100));
            and = (PGCmpntFuncBlock)Drop(view, R("and"), R("and"), new Point(300, 80));
            output = Drop(view, "DO", "DO1", new Point(500, 100));
            view.Mouse(MouseButtons.Left, Center(input.NodeList[0]), Center(Pin(and, "IN1")));
            view.Mouse(MouseButtons.Left, Center(Pin(and, "OUT")), Center(output.NodeList[0]));
            return view;
        }

        private static int LineCount(LogicGraphic page)
        {
            return page.BasicGrphLayer.GraphList.OfType<BGLinkLine>().Count();
        }

        [Fact]
        public void SpeedMonitorKeepsItsDelayTimesAndPacksAFreshTable()
        {
            Page view = new Page();
            // Bytes 47 and 48 of the packed config hold one value, low byte first, which is
            // expected to be 10000 for a fresh block.
            PGCmpntFuncBlock fb = (PGCmpntFuncBlock)Drop(view, R("speedMonitor"), R("speedMonitor"), new Point(300, 100));
            byte[] config = ((SpeedMonitorAttributes)fb.AttributesObj).GetFbAttribute();
            Assert.Equal(10000, config[47] | config[48] << 8);

            // The dialog works on m_activeGraph, and AnswerDialog is armed before EditFBProperties
            // shows the modal dialog and blocks. Pressing OK with nothing changed must leave both
            // delay times at 100.
            view.m_activeGraph = fb;
            AnswerDialog(f => Click(f, "button_ok"));
            view.EditFBProperties();
            Assert.Equal(100, ((SpeedMonitorAttributes)fb.AttributesObj).Delaytime);
            Assert.Equal(100, ((SpeedMonitorAttributes)fb.AttributesObj).StaticSpeedDelayTime);
        }

        [Fact]
        public void LoadsEpuCountersSavedBeforeTheConversionCounters()
        {
            // Simulates data stored before the conversion counters existed. The serialised entries
            // of current counters are copied, leaving out any whose name contains Ui8. The
            // deserialisation constructor must then default the missing counter to 0.
            var saved = new System.Runtime.Serialization.SerializationInfo(typeof(EPUCounters), new System.Runtime.Serialization.FormatterConverter());
            new EPUCounters().GetObjectData(saved, default(System.Runtime.Serialization.StreamingContext));
            var older = new System.Runtime.Serialization.SerializationInfo(typeof(EPUCounters), new System.Runtime.Serialization.FormatterConverter());
            foreach (System.Runtime.Serialization.SerializationEntry e in saved)
                if (!e.Name.Contains("Ui8"))
                    older.AddValue(e.Name, e.Value, e.ObjectType);
            Assert.Equal(0, new EPUCounters(older, default(System.Runtime.Serialization.StreamingContext))._lFBCounter_BoolToUi8);
        }

        [Fact]
        public void CreatesAPageAndBindsAnExistingOne()
        {
            // The Page constructor has already created the page. Binding that page to a second
            // view moves its back-reference, so GraphicView names the view that bound it last.
            Page view = new Page();
            LogicGraphic page = view.GetLogicGraphic();
            Assert.Equal("页面1", page.GraphicName);
            Assert.Same(view, page.GraphicView);

            Page other = new Page();
            Assert.True(other.BindGraphic(page));
            Assert.Same(page, other.GetLogicGraphic());
            Assert.Same(other, page.GraphicView);
        }

        [Fact]
        public void PlacesAnInputAnOutputAndABlockByDrag()
        {
            Page view = new Page();
            // Each kind lands in its own layer. The input's only pin is an OUTPUT and the output's
            // only pin an INPUT. A new AND block has pins IN1, IN2 and OUT and carries AND
            // attributes.
            PGCmpntBase input = Drop(view, "DI", "DI1", new Point(100, 100));
            PGCmpntBase and = Drop(view, R("and"), R("and"), new Point(300, 100));
            PGCmpntBase output = Drop(view, "DO", "DO1", new Point(500, 100));

            LogicGraphic page = view.GetLogicGraphic();
            Assert.Contains(input, page.InputLayer.GraphList);
            Assert.Contains(output, page.OutputLayer.GraphList);
            Assert.Contains(and, page.FunctionBlockLayer.GraphList);
            Assert.Equal(NodeType.OUTPUT, input.NodeList.Single().NodeType);
            Assert.Equal(NodeType.INPUT, output.NodeList.Single().NodeType);
            Assert.Equal(new[] { "IN1", "IN2", "OUT" }, and.NodeList.Select(n => n.GraphName).ToArray());
            Assert.IsType<AndAttributes>(((PGCmpntFuncBlock)and).AttributesObj);
            Assert.Equal(new PointF(100, 100), input.m_rectBound.Location);
        }

        [Fact]
        public void BlockLimitsRefuseTheBlockOverTheUnitsCount()
        {
            // With first argument 0 the check trips once the host reports 255 blocks, and with 1
            // it trips at 40. The per-kind check passes because this page holds no AND block.
            Page view = new Page();
            PGCompoundTool tool = View.s_compoundTool;
            view.FbCountInUnit = 254;
            Assert.False(tool.IsFbCountExceed(0, view));
            view.FbCountInUnit = 255;
            Assert.True(tool.IsFbCountExceed(0, view));
            view.FbCountInUnit = 39;
            Assert.False(tool.IsFbCountExceed(1, view));
            view.FbCountInUnit = 40;
            Assert.True(tool.IsFbCountExceed(1, view));
            Assert.False(tool.IsOneFbCountExceed(0, view, R("and")));
        }

        [Fact]
        public void LinksAnOutputPinToAnInputPin()
        {
            PGCmpntBase input, output;
            PGCmpntFuncBlock and;
            Page view = Program(out input, out and, out output);

            // There are two lines, DI1 to IN1 and OUT to DO1. Each pin's link record points at the
            // pin on the other end, and linking reports a ChangeconfigIsConfirmed set to the host.
            Assert.Equal(2, LineCount(view.GetLogicGraphic()));
            Assert.Same(Pin(and, "IN1"), input.NodeList[0].NodeLinksInfo.Single().m_NodeConnected);
            Assert.Same(output.NodeList[0], Pin(and, "OUT").NodeLinksInfo.Single().m_NodeConnected);
            Assert.Contains("ChangeconfigIsConfirmed", view.Sets);
        }

        [Fact]
        public void LinkRulesRefuseAForbiddenLink()
        {
            PGCmpntBase input, output;
            PGCmpntFuncBlock and;
            Page view = Program(out input, out and, out output);
            PGLinkLineTool tool = View.s_linkLineTool;

            // a left pin takes one link only
            Assert.False(Pin(and, "IN1").IsLeftNodeAllowedToLink(Pin(and, "IN1")));
            // IN1 was linked by Program, so it refuses; IN2 is still open and accepts.
            Assert.True(Pin(and, "IN2").IsLeftNodeAllowedToLink(Pin(and, "IN2")));
            // pins of different business types link only force to restrain or interlock
            BGNode force = new BGNode { NodeBsnssType = NodeBusinessType.ForceType };
            BGNode restrain = new BGNode { NodeBsnssType = NodeBusinessType.RestrainType };
            BGNode encoder = new BGNode { NodeBsnssType = NodeBusinessType.EncoderChannel1 };
            // The rule is private, so it is invoked by reflection with two pins. A pin of the
            // default type against an encoder channel is refused as well.
            MethodInfo bsnss = typeof(PGLinkLineTool).GetMethod("IsAllowLink_BsnssType", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.True((bool)bsnss.Invoke(tool, new object[] { restrain, force }));
            Assert.False((bool)bsnss.Invoke(tool, new object[] { force, encoder }));
            Assert.False((bool)bsnss.Invoke(tool, new object[] { new BGNode(), encoder }));
        }

        [Fact]
        public void LoopSearchFindsALoopThroughBlocks()
        {
            Page view = new Page();
            // Only A's OUT to B's IN1 is drawn. SearchFbLoop_tie is asked whether a link from its
            // first block to its second would close a loop.
            PGCmpntFuncBlock a = (PGCmpntFuncBlock)Drop(view, R("and"), "A", new Point(100, 100));
            PGCmpntFuncBlock b = (PGCmpntFuncBlock)Drop(view, R("and"), "B", new Point(300, 100));
            view.Mouse(MouseButtons.Left, Center(Pin(a, "OUT")), Center(Pin(b, "IN1")));
            Assert.Equal(1, LineCount(view.GetLogicGraphic()));

            // b's OUT back to a's IN1 closes a loop a -> b -> a
            Assert.True(view.GetLogicGraphic().SearchFbLoop_tie(b, a, new List<string>()));
            // A link from A to B forms no loop, since the only existing line already runs that
            // way.
            Assert.False(view.GetLogicGraphic().SearchFbLoop_tie(a, b, new List<string>()));
        }

        [Fact]
        public void SelectsBoxSelectsMovesAndDeletes()
        {
            PGCmpntBase input, output;
            PGCmpntFuncBlock and;
            Page view = Program(out input, out and, out output);
            LogicGraphic page = view.GetLogicGraphic();

            // A press and release on the block's centre selects it and makes it the active graph.
            view.Mouse(MouseButtons.Left, Center(and), Center(and));
            Assert.True(view.IsGraphSelected(and));
            Assert.Same(and, view.m_activeGraph);

            // Dragging the body by (40, 100) moves the block. Its Y change is accepted anywhere in
            // 90..110 rather than exactly 100.
            PointF before = and.m_rectBound.Location;
            Point from = Center(and);
            view.Mouse(MouseButtons.Left, from, new Point(from.X + 40, from.Y + 100));
            Assert.InRange(and.m_rectBound.Y - before.Y, 90, 110);

            // After this call the AND block is no longer selected, so selecting the list with true
            // replaces the earlier selection.
            view.Select(new List<BGGraph> { input, output }, true);
            Assert.True(view.IsGraphSelected(input) && view.IsGraphSelected(output) && !view.IsGraphSelected(and));

            // Delete removes the selected block together with both lines attached to it, and the
            // input pin's link record goes with them.
            view.Select(and, true, false);
            view.Key(Keys.Delete);
            Assert.DoesNotContain(and, page.FunctionBlockLayer.GraphList);
            Assert.Equal(0, LineCount(page));
            Assert.Empty(input.NodeList[0].NodeLinksInfo);
        }

        [Fact]
        public void MovesAndDeletesAGraphWhoseChildIdNoLongerResolves()
        {
            Page view = new Page();
            PGCmpntBase input = Drop(view, "DI", "DI1", new Point(100, 100));
            // The id resolves to no graph on the page, yet moving and deleting must still work.
            // The drag of 100 must bring Y into 190..210.
            input.m_relaChildGraphIdList.Add(9999);   // a label id the loaded page no longer holds
            Point from = Center(input);
            view.Mouse(MouseButtons.Left, from, new Point(from.X + 40, from.Y + 100));
            Assert.InRange(input.m_rectBound.Y, 190, 210);
            view.Select(input, true, false);
            view.Key(Keys.Delete);
            Assert.DoesNotContain(input, view.GetLogicGraphic().InputLayer.GraphList);
        }

        [Fact]
        public void RenamesAndLinksJumpsAcrossPages()
        {
            Page view = new Page();
            LogicGraphic page = view.GetLogicGraphic();
            // The jump source is built by hand instead of dropped. It needs its page, its template
            // and both names, and its bound recomputed, before NewAction adds it. The destination
            // template is registered as well, for the destination made on the other page.
            PGCmpntOutputJumpFrom src = new PGCmpntOutputJumpFrom();
            src.m_graphicBelonged = page;
            src.TemplateCompound = Template(R("srcJmpAddress"));
            Template(R("dstJmpAddress"));
            src.GraphName = src.CustomGraphName = "J1";
            src.RecalBound();
            Assert.True(new NewAction(page, src).Do());

            Page other = new Page();
            // The second page gets id 2, so AddPageWithJmp lists the destination as that page id
            // and the graph id joined by '#'.
            other.GetLogicGraphic().CreateNewGraphic(0, 2, "页面2");
            other.CreateDstJumpAddress(src.GraphID, page.GraphicID, "J1", new Point(200, 200));
            PGCmpntInputJumpTo dst = other.GetLogicGraphic().InputLayer.GraphList.OfType<PGCmpntInputJumpTo>().Single();
            Assert.Equal(page.GraphicID, dst.SrcJmpGraphicID);
            Assert.Contains(2 + "#" + dst.GraphID, view.AddPageWithJmp(src));

            // Renaming the source and passing the new name on reports a ChangeGraphName set to the
            // host.
            src.ChangeGraphName("J2");
            view.ChangeRelatedGraphNameWithJmp(src, "J2");
            Assert.Equal("J2", src.CustomGraphName);
            Assert.Contains("ChangeGraphName", view.Sets);
        }

        [Fact]
        public void PropertyDialogOkChangesPinsAndCancelLeavesThem()
        {
            PGCmpntBase input, output;
            PGCmpntFuncBlock and;
            Page view = Program(out input, out and, out output);
            view.m_activeGraph = and;

            // Setting the input count to 3 and pressing OK adds pin IN3. The cancelled second
            // dialog must then leave three INPUT pins in use.
            AnswerDialog(f => { ((NumericUpDown)f.Controls.Find("numericUpDown_input_number", true)[0]).Value = 3; Click(f, "button_ok"); });
            view.EditFBProperties();
            Assert.Equal(3, ((AndAttributes)and.AttributesObj).Input_number);
            Assert.Contains("IN3", and.NodeList.Select(n => n.GraphName));

            AnswerDialog(f => Click(f, "button_cancel"));
            view.EditFBProperties();
            Assert.Equal(3, and.NodeList.Count(n => n.NodeType == NodeType.INPUT && n.IsInUse));
        }

        [Fact]
        public void EveryBlockFamilysDialogOpensAndCancels()
        {
            string[] families = { "or", "rstrigger", "delayer", "single_route", "more_route", "multiple_release", "multiple_memory", "binDecoder",
                "binEncoder", "lidarOutputDetect", "lidarZoneSwitch", "lidarZoneSwitch2", "chanAna", "eStop", "reset", "lcMonit", "IIICMonit",
                "IIIAMonit", "modeSelect", "TolerantDualChannel", "switchSync", "errOutComb", "sequentMonitring", "parallelMonitring",
                "crossMonitring", "LMonitring", "pDetectionMonitring", "eventCounterUp", "eventCounterDown", "eventCounterUpDown", "clockGenetor",
                "speedAcquire1", "speedAcquire2", "angleAcquire", "helmSteeringMonitor", "directionMeasure", "directionMeasure2", "speedMonitor",
                "safeStop", "edgeCheck", "uint_bool", "bool_uint", "speed_compare" };
            foreach (string family in families)
            {
                // Each family gets a fresh page. Setting DialogResult to Cancel ends the modal
                // dialog, and the block must keep an attributes object of the same type.
                Page view = new Page();
                PGCmpntFuncBlock fb = (PGCmpntFuncBlock)Drop(view, R(family), R(family), new Point(300, 100));
                FbAttributes before = fb.AttributesObj;
                view.m_activeGraph = fb;
                AnswerDialog(f => f.DialogResult = DialogResult.Cancel);
                view.EditFBProperties();
                Assert.IsType(before.GetType(), fb.AttributesObj);
            }
        }

        [Fact]
        public void ModeSelectionDialogShowsTheDefaultTimeInWholeMs()
        {
            Page view = new Page();
            view.m_activeGraph = Drop(view, R("modeSelect"), R("modeSelect"), new Point(300, 100));
            string shown = null;
            // The label is read while the dialog is still open, before OK. The default time must
            // read as the whole number 2000.
            AnswerDialog(f => { shown = f.Controls.Find("label_value", true)[0].Text; Click(f, "button_ok"); });
            view.EditFBProperties();
            Assert.Equal("2000", shown);
        }

        [Fact]
        public void ErrorOutputDialogAsksBeforeCancellingAnEdit()
        {
            Page view = new Page();
            view.m_activeGraph = Drop(view, R("errOutComb"), R("errOutComb"), new Point(300, 100));
            bool asked = false;
            // A second timer watches for any modal form other than the ErrorOutput dialog, the
            // question raised on cancel, and answers Yes. The flag asked records that the question
            // appeared.
            Timer box = new Timer { Interval = 200 };
            box.Tick += (s, e) =>
            {
                Form question = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is ErrorOutput));
                if (question != null)
                {
                    box.Stop();
                    asked = true;
                    question.DialogResult = DialogResult.Yes;
                }
            };
            box.Start();
            // Ticking a checkbox makes the edit that cancelling must ask about.
            AnswerDialog(f => { ((CheckBox)f.Controls.Find("checkBox_input1", true)[0]).Checked = true; Click(f, "bt_cancel"); });
            view.EditFBProperties();
            // Stopped here as well in case the question never appeared.
            box.Stop();
            Assert.True(asked);
        }

        [Fact]
        public void LidarZoneSwitchTablesSavedInOneLanguageLoadInTheOther()
        {
            // The UI culture is restored in finally so later tests keep theirs. In each direction,
            // tables built under one culture and switched with ChangeLang must match tables built
            // fresh in the other culture.
            System.Globalization.CultureInfo ui = System.Threading.Thread.CurrentThread.CurrentUICulture;
            try
            {
                foreach (string[] cultures in new[] { new[] { "en", "zh-CN" }, new[] { "zh-CN", "en" } })
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(cultures[0]);
                    Radar_zone_switch2Attributes saved = new Radar_zone_switch2Attributes();
                    Radar_zone_switchAttributes saved1 = new Radar_zone_switchAttributes();
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(cultures[1]);
                    LangType loadedIn = cultures[1] == "en" ? LangType.ENGLISH : LangType.CHINESE;
                    saved.ChangeLang(loadedIn);
                    saved1.ChangeLang(loadedIn);
                    Assert.Equal(new Radar_zone_switch2Attributes().line, saved.line);
                    Assert.Equal(new Radar_zone_switchAttributes().line, saved1.line);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = ui;
            }
        }

        private static void AnswerDialog(Action<Form> answer)
        {
            // Each call arms a new timer. The modal dialog's message loop runs the Tick handler,
            // and the first modal form found gets the answer. The timer stops at once so it
            // answers only one dialog.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Finds the button anywhere in the form's control tree by name and clicks it; indexing
        /// throws if there is none.
        /// </summary>
        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void CheckReportsAnUnconnectedPinAndALoop()
        {
            PGCmpntBase input, output;
            PGCmpntFuncBlock and;
            Page view = Program(out input, out and, out output);
            LogicGraphic page = view.GetLogicGraphic();

            // With the block in error, the whole-page check fails and the view returns a non-empty
            // error text.
            Assert.True(and.IsCmpntError);   // IN2 is open
            Assert.False(page.IsProgramCorrect());
            Assert.NotEqual("", view.GetProperties("GetProgramErrorInfo"));

            // Linking DI1 to IN2 as well, so one output pin feeds two inputs, clears both the
            // block error and the page check.
            view.Mouse(MouseButtons.Left, Center(input.NodeList[0]), Center(Pin(and, "IN2")));
            Assert.False(and.IsCmpntError);
            Assert.True(page.IsProgramCorrect());
        }

        [Fact]
        public void SavesAndLoadsAPageWithItsLinks()
        {
            PGCmpntBase input, output;
            PGCmpntFuncBlock and;
            Page view = Program(out input, out and, out output);
            LogicGraphic page = view.GetLogicGraphic();

            // PrepareForSerialize runs before the page is written. The copy read back is bound to
            // a new view before RebuildData(true), and its links must return as pin records, not
            // only as lines.
            page.PrepareForSerialize();
            BinaryFormatter formatter = new BinaryFormatter();
            LogicGraphic loaded;
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, page);
                stream.Position = 0;
                loaded = (LogicGraphic)formatter.Deserialize(stream);
            }
            Page other = new Page();
            other.BindGraphic(loaded);
            loaded.RebuildData(true);

            PGCmpntBase in2 = (PGCmpntBase)loaded.GetFirstGraphByName("DI1");
            PGCmpntFuncBlock and2 = (PGCmpntFuncBlock)loaded.FunctionBlockLayer.GraphList.Single();
            Assert.Equal(2, LineCount(loaded));
            Assert.Same(Pin(and2, "IN1"), in2.NodeList[0].NodeLinksInfo.Single().m_NodeConnected);
        }

        [Fact]
        public void ZoomsAroundAPointAndSnapsToTheGrid()
        {
            Page view = new Page();
            // Zooming by 2 around (200, 100) keeps the canvas point under that control point
            // fixed. A request for 5 leaves the scale at 2.
            PointF canvas = view.ControlToCanvas(new Point(200, 100));
            view.DoZoom(new Point(200, 100), 2.0f, false);
            Assert.Equal(2.0f, view.GetZoomScale());
            Assert.Equal(canvas, view.ControlToCanvas(new Point(200, 100)));
            view.DoZoom(new Point(200, 100), 5.0f, false);
            Assert.Equal(2.0f, view.GetZoomScale());

            // A fresh page snaps (27, 34) down to (20, 30), a grid of 10, and shows the grid by
            // default.
            Assert.Equal(new PointF(20, 30), new Page().SnapToGrid(new Point(27, 34)));
            Assert.True(view.IsToShowGrid);
        }

        [Fact]
        public void LightCurtainDialogTakesAnOffTimeOver100()
        {
            // Loading the attributes into the dialog turns an Off_time of 200 into a final off
            // time of 2000.
            light_curtain_monitoringAttributes attributes = new light_curtain_monitoringAttributes { Off_time = 200 };
            using (Light_curtain_monitoring dialog = new Light_curtain_monitoring())
                dialog.Setlight_curtain_monitoring(attributes);
            Assert.Equal(2000, attributes.Finaloff_time);
        }

        [Fact]
        public void RadarZoneSwitchDialogOpensWithForwardOff()
        {
            // Opening the dialog on attributes with forward enabled must leave Enable_forward at
            // 1.
            Radar_zone_switchAttributes attributes = new Radar_zone_switchAttributes { Enable_forward = 1 };
            using (Radar_zone_switch dialog = new Radar_zone_switch())
                dialog.SetRadar_zone_switch(attributes, attributes.line, attributes.forward_list);
            Assert.Equal(1, attributes.Enable_forward);
        }
    }
}
