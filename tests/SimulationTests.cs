using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalvaZa;
using DORROVAN;
using GarroLix;
using PrideTro;
using Xunit;

namespace Tests
{
    /// <summary>The main window runs alone, not beside other parts' windows.</summary>
    [CollectionDefinition("Simulation", DisableParallelization = true)]
    public class SimulationCollection
    {
    }

    /// <summary>Offline simulation through FrmMain's simulation toolbar and the stand-in library (stubs/SimulationLib).</summary>
    [Collection("Simulation")]
    public class SimulationTests : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly FrmMain m_main;
        private readonly List<string> m_messages = new List<string>();

        public SimulationTests()
        {
            DAHelper.s_DiagIOZhDescOldToNewDict.Clear();
            DAHelper.s_DiagIOEnDescOldToNewDict.Clear();
            m_main = new FrmMain("");
            m_main.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            if (BGGraph.s_bSimulationMode)
                m_main.ExitSimulationMode();
            m_main.Dispose();
        }

        private T Get<T>(string field)
        {
            return Field<T>(m_main, field);
        }

        private static T Field<T>(FrmMain main, string field)
        {
            return (T)typeof(FrmMain).GetField(field, Any).GetValue(main);
        }

        private void Click(string handler)
        {
            typeof(FrmMain).GetMethod(handler, Any).Invoke(m_main, new object[] { null, EventArgs.Empty });
        }

        /// <summary>A string of the program's resources, in the culture the test runs in.</summary>
        internal static string R(string name)
        {
            return (string)typeof(FrmMain).Assembly.GetType("GarroLix.Properties.Resources").GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }

        /// <summary>Answers the next modal message box with OK and keeps the strings it shows.</summary>
        private void AnswerMessageBox()
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box == null)
                    return;
                timer.Stop();
                for (Type t = box.GetType(); t != typeof(Form); t = t.BaseType)
                    m_messages.AddRange(t.GetFields(Any | BindingFlags.DeclaredOnly).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
                box.DialogResult = DialogResult.OK;
            };
            timer.Start();
        }

        internal static IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in Flatten(n.Nodes))
                    yield return c;
            }
        }

        /// <summary>Drags an element of the hardware tree onto the main module, as the drop on the hardware panel does.</summary>
        internal static void DropElement(FrmMain main, string text)
        {
            TreeNode leaf = Flatten(Field<TreeView>(main, "treeView_element").Nodes).First(n => n.Text == text);
            PrideTro.PrideTro panel = Field<PrideTro.PrideTro>(main, "pnlhc_hwc_center");
            DevModule module = panel.GetHardWareGraphic().MainModule;
            DataObject data = new DataObject();
            data.SetData("Element", new DevElement(leaf.Parent.Parent.Name, leaf.Parent.Name, leaf.Text));
            Point client = new Point((int)((module.Left + module.Width / 2) * panel.GetScale() + panel.CenterPos.X), (int)((module.Top + module.Height / 2) * panel.GetScale() + panel.CenterPos.Y));
            Point screen = panel.PointToScreen(client);
            typeof(PrideTro.PrideTro).GetMethod("PrideTro_DragDrop", Any).Invoke(panel, new object[] { panel, new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.Copy) });
        }

        /// <summary>Drags a leaf of a logic-editor tree onto the MPU page, as OnTreeViewItemDrag and the page's drop do.</summary>
        internal static PGCmpntBase DropOnPage(FrmMain main, TreeNode item, Point at)
        {
            DalvaZa.DalvaZa view = Field<DalvaZa.DalvaZa>(main, "dalvaZa_Mpage1");
            bool fb = item.TreeView.Tag.ToString().Contains("FBTree");
            string attri = fb ? R("MPUFB") : item.TreeView.Tag.ToString().Contains("InputTree") ? R("input") : R("output");
            object templates = Field<object>(main, "m_templateMngr");
            PGCompoundTool.s_abstractCompoundTemplate = (AbstractTemplate)templates.GetType().GetMethod("GetTemplateByName").Invoke(templates, new object[] { fb ? item.Text : item.Tag.ToString(), attri });
            string name = PGCompoundTool.s_strCompoundGraphName = fb ? item.Text : item.Name;
            PGCompoundTool.s_strCompoundCustomName = item.Text;
            BGTool.SelectTool(BGToolType.TOOL_COMPOUND, view);
            BGTool.GetCurrentTool().OnDragOver(view.GetLogicGraphic(), at);
            BGTool.GetCurrentTool().OnDragDrop(view.GetLogicGraphic(), at);
            BGTool.DefaultTool();
            return (PGCmpntBase)view.GetLogicGraphic().GetFirstGraphByName(name);
        }

        internal static Point Center(BGGraph g)
        {
            return Point.Round(new PointF(g.m_rectBound.X + g.m_rectBound.Width / 2, g.m_rectBound.Y + g.m_rectBound.Height / 2));
        }

        /// <summary>The mouse on the MPU page: a press at a, moves, and a release at b.</summary>
        internal static void Mouse(FrmMain main, Point a, Point b)
        {
            Control view = Field<Control>(main, "dalvaZa_Mpage1");
            foreach (var step in new[] { Tuple.Create("OnMouseDown", a, 1), Tuple.Create("OnMouseMove", b, 0), Tuple.Create("OnMouseUp", b, 1) })
                view.GetType().GetMethod(step.Item1, Any).Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, step.Item3, step.Item2.X, step.Item2.Y, 0) });
        }

        internal static BGNode Pin(PGCmpntBase c, string name)
        {
            return c.NodeList.First(n => n.GraphName == name);
        }

        [Fact]
        public void SimulatesAnAndBlockFromToggledInputs()
        {
            // a project with no blocks is refused with the program's message
            AnswerMessageBox();
            Click("tlspButton_simulation_Click");
            Assert.False(BGGraph.s_bSimulationMode);
            Assert.Contains(R("lgcSimulationErr4"), m_messages);

            // two inputs and an output on the main module, an AND block between them on the MPU page
            DropElement(m_main, "急停 单通道");
            DropElement(m_main, "急停 单通道");
            DropElement(m_main, "PNP输出 单通道");
            TreeNode[] inputs = Get<TreeView>("treeView_MPU_input").Nodes["MC120"].Nodes.Cast<TreeNode>().ToArray();
            PGCmpntBase in1 = DropOnPage(m_main, inputs[0], new Point(100, 100));
            PGCmpntBase in2 = DropOnPage(m_main, inputs[1], new Point(100, 200));
            PGCmpntBase and = DropOnPage(m_main, Flatten(Get<TreeView>("treeView_MPU_function").Nodes).First(n => n.Text == R("and")), new Point(300, 120));
            PGCmpntBase output = DropOnPage(m_main, Get<TreeView>("tv_MPU_output").Nodes["MC120"].Nodes[0], new Point(500, 140));
            // the dropped input shows its name, the block its caption
            Func<PGCmpntBase, IEnumerable<string>> texts = c => ((List<BGGraph>)typeof(BGCompound).GetField("m_graphList", Any).GetValue(c)).OfType<BGText>().Select(t => t.TextContent);
            Assert.Contains(inputs[0].Text, texts(in1));
            Assert.Contains(R("and"), texts(and));
            Mouse(m_main, Center(in1.NodeList[0]), Center(Pin(and, "IN1")));
            Mouse(m_main, Center(in2.NodeList[0]), Center(Pin(and, "IN2")));
            Mouse(m_main, Center(Pin(and, "OUT")), Center(output.NodeList[0]));

            Click("tlspButton_simulation_Click");
            Assert.True(BGGraph.s_bSimulationMode);
            Assert.Equal(100, Get<NumericUpDown>("NumUpDown").Width); // the step box at its full width on the tool strip
            BGNode result = output.NodeList[0];

            // one input on: the AND stays 0; both on: 1, shown on the output's pin
            Mouse(m_main, Center(in1), Center(in1));
            Click("tlspButton_TMs4_Click");
            Assert.Equal(0, result.NodeValue);
            Mouse(m_main, Center(in2.NodeList[0]), Center(in2.NodeList[0])); // a click on the input's pin
            Click("tlspButton_TMs20_Click");
            Assert.Equal(1, result.NodeValue);
            Assert.Equal(BGGraph.s_clr_valIs1, result.ClrLine);
            Click("tlspButton_TMs40_Click");
            Click("tlspButton_TMs200_Click");
            Click("tlspButton_TMs400_Click");
            Click("tlspButton_singleGo_Click");
            Assert.Equal("668", Get<ToolStripLabel>("tlspLabel_ms").Text);

            // an input off again: the output follows at the next step
            Mouse(m_main, Center(in1), Center(in1));
            Click("tlspButton_TMs4_Click");
            Assert.Equal(0, result.NodeValue);

            // reset clears the values and the clock
            Mouse(m_main, Center(in1), Center(in1));
            Click("tlspButton_TMs4_Click");
            Click("tlspButton_rest_Click");
            Assert.Equal(0, result.NodeValue);
            Assert.Equal("000", Get<ToolStripLabel>("tlspLabel_ms").Text);
        }
    }
}
