/*
 * Drives the program's main window and several of its dialogs through xUnit tests, reaching
 * private fields and event handlers by reflection. A test opens the window with Open, acts on it
 * by calling its handlers through Call, reads its state through F, and disposes it at the end. A
 * modal dialog blocks the handler that shows it, so a test queues the answers with AnswerDialog or
 * AnswerDialogs before making that call. The timer ticks then run inside the dialog's own message
 * loop. Drags go through Drag, which ends the platform's blocking drag loop from a background
 * thread, and DropOn, which replays the target's drag handlers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DORROVAN;
using GarroLix;
using PrideTro;
using Xunit;

namespace Tests
{
    /// <summary>The main window and its dialogs run alone, not beside other parts' windows.</summary>
    [CollectionDefinition("FrmMain", DisableParallelization = true)]
    public class FrmMainCollection
    {
    }

    [Collection("FrmMain")]
    public class FrmMainTests
    {
        /// <summary>
        /// These flags cover public and non-public members, both instance and static, so GetField
        /// and GetMethods also find the handlers and fields that the forms keep private.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// xUnit builds a new instance for each test, so this resets the shared static state before
        /// every test: working directory, UI culture, language and graph mode.
        /// </summary>
        public FrmMainTests()
        {
            // The program reads its images and config.ini from its working directory.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(FrmMain).Assembly.Location);
            // The language test switches to English and back, and it compares the texts with those
            // read under this starting language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            DAHelper.s_languageType = LangType.CHINESE;
            BGGraph.s_mode = GraphMode.MODE_EDIT;
        }

        /// <summary>The main window as Program.Main opens it after the start page. Closing it ends the process, so a test disposes it.</summary>
        private static FrmMain Open(string path = "", string mainModule = "MC12")
        {
            // A second start in one process: the language tables the start fills are filled anew.
            DAHelper.s_DiagIOZhDescOldToNewDict.Clear();
            // Both the Chinese and English tables are emptied, because the constructor fills them
            // again on every start.
            DAHelper.s_DiagIOEnDescOldToNewDict.Clear();
            FrmMain frm = new FrmMain(path);
            // An empty path starts a new project. The Load handler sets its main module (MC12
            // unless a caller passes another), and Load fires inside Show.
            if (path == "")
                frm.Load += (s, e) => Call(frm, "UseMainModuleForNew", mainModule);
            frm.Show();
            // Pumps the pending messages so the work started by Show and Load is done before the
            // test reads any control.
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// Looks up the field on the object's runtime type and casts the value. A misspelt name
        /// leaves GetField returning null, so GetValue throws a NullReferenceException.
        /// </summary>
        private static T F<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static object Call(object o, string name, params object[] args)
        {
            try
            {
                // Takes the first method with this name and this number of arguments, so overloads
                // that differ only in parameter types are not told apart.
                return o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception instead of the reflection wrapper, so
                // assertions and xUnit report the real failure type.
                throw e.InnerException;
            }
        }

        /// <summary>Answers the next modal dialog or message box when it shows.</summary>
        private static void AnswerDialog(Action<Form> answer)
        {
            // A Windows Forms timer ticks on the UI thread's message loop. It therefore keeps
            // ticking every 200 ms while ShowDialog or a message box runs its own modal loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Takes the first open form whose Modal flag is set.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    // Stopping before answering means the timer cannot fire again while the answer
                    // runs, even if the answer pumps messages.
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        /// <summary>Answers the modal dialogs that show next, one answer each, in order.</summary>
        private static void AnswerDialogs(params Action<Form>[] answers)
        {
            // Dialogs already answered may still be listed while they close. Remembering them
            // stops the same dialog from taking a second answer.
            var answered = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // A dialog must be visible and not yet answered. Each tick handles at most one
                // dialog.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (dialog == null)
                    return;
                answered.Add(dialog);
                // With answers (FileName, Ok), the first new dialog takes FileName (count 1) and
                // the second takes Ok. Count 2 equals the length, so the timer stops.
                if (answered.Count == answers.Length)
                    timer.Stop();
                // The answer index is the count minus one, so the answers are used strictly in the
                // order the dialogs appear.
                answers[answered.Count - 1](dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Yields every descendant, depth first, with each control listed before its own children.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Answers a file dialog with a file name, as typed in its name box.</summary>
        private static Action<Form> FileName(string path) => f =>
        {
            // Picks a control whose type is exactly ComboBox, not a subclass, and whose style
            // allows typing. Drop-down-list boxes are skipped.
            All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
            // Clicks the button whose text is the English "Save" or "Open", which commits the
            // typed name.
            All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        };

        /// <summary>
        /// Setting DialogResult on a modal form closes it with that result.
        /// </summary>
        private static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;
        private static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;
        private static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;

        /// <summary>
        /// Runs a drag the program starts: DoDragDrop blocks in Mono's X11 drag loop. Once the loop
        /// holds the dragged data, the drop target gets it through its drop handler, on the window's
        /// thread, and the loop ends, as the mouse release would end it.
        /// </summary>
        private static void Drag(Control target, Action start, Action<IDataObject> drop)
        {
            // Reaches the X11 backend's static drag-and-drop object through reflection.
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object dnd = x11.GetField("Dnd", Any).GetValue(null);
            FieldInfo dragData = dnd.GetType().GetField("drag_data", Any);
            // Clears any data left from an earlier drag, so the watcher only reacts to data from
            // this one.
            dragData.SetValue(dnd, null);
            new Thread(() =>
            {
                IDataObject data = null;
                // Polls every 50 ms, up to 400 times (about 20 s). If no data appears, the drop
                // receives null.
                for (int i = 0; i < 400 && data == null; i++)
                {
                    Thread.Sleep(50);
                    object d = dragData.GetValue(dnd);
                    data = d == null ? null : d.GetType().GetField("Data", Any).GetValue(d) as IDataObject;
                }
                // BeginInvoke queues the drop on the target's UI thread, where it runs inside the
                // nested drag loop that start is blocked in.
                target.BeginInvoke((Action)(() =>
                {
                    // The finally block clears tracking even if the drop throws, so the drag loop
                    // always ends and start returns.
                    try { drop(data); }
                    finally { dnd.GetType().GetField("tracking", Any).SetValue(dnd, false); }
                }));
            }) { IsBackground = true }.Start();
            // start calls DoDragDrop, which only returns once the background thread has cleared
            // tracking.
            start();
            Application.DoEvents();
        }

        /// <summary>Drops on a control at a client point, through its own drag handlers.</summary>
        private static void DropOn(Control target, IDataObject data, System.Drawing.Point client, string dropHandler = "OnDragDrop")
        {
            // DragEventArgs carry screen coordinates, so the client point is converted first.
            System.Drawing.Point screen = target.PointToScreen(client);
            // No key state is set, all effects are allowed, and Copy is the current effect.
            var args = new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.Copy);
            // The default replays enter, over and drop in the order a real drag sends them,
            // through the control's protected On methods. A named handler is instead called once,
            // with the target as sender.
            if (dropHandler == "OnDragDrop")
            {
                Call(target, "OnDragEnter", args);
                Call(target, "OnDragOver", args);
                Call(target, "OnDragDrop", args);
            }
            else
                Call(target, dropHandler, target, args);
        }

        /// <summary>Pumps the window's messages until the condition holds (or 20 s pass).</summary>
        private static void Until(Func<bool> done)
        {
            // Pumps messages every 20 ms until the condition holds or 20 s have passed.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checks the condition again, so a timeout fails the test instead of going on
            // silently.
            Assert.True(done());
        }

        /// <summary>
        /// Returns the childless nodes at any depth, in tree order.
        /// </summary>
        private static IEnumerable<TreeNode> Leaves(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Count == 0 ? new[] { n } : Leaves(n.Nodes));

        /// <summary>
        /// Searches every level by node key (Name) and takes the first match. It throws when
        /// nothing matches.
        /// </summary>
        private static TreeNode Node(TreeView tv, string name) => tv.Nodes.Find(name, true).First();

        private static string Temp(string name)
        {
            // All temporary files share one subfolder of the system temp path.
            string dir = Path.Combine(Path.GetTempPath(), "frmMainTests");
            Directory.CreateDirectory(dir);
            // Mono's file dialogs start in the desktop folder and refuse any name while it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            string path = Path.Combine(dir, name);
            // Deleting any old copy means a later File.Exists only passes after a fresh write.
            File.Delete(path);
            return path;
        }

        [Fact]
        public void StartPageNewMC20OpensMainWindowWithMC20()
        {
            Start start = new Start();
            // Answers the start page by choosing MC20 and clicking the new-project button.
            AnswerDialog(f => { ((RadioButton)f.Controls.Find("rdbtn_mc20", true)[0]).Checked = true; ((Button)f.Controls.Find("btn_new", true)[0]).PerformClick(); });
            Assert.Equal(DialogResult.OK, start.ShowDialog());
            // A new project has no file name, and Open treats the empty path as a new project.
            Assert.Equal("", start.GetCfgFileNameSlcted());
            FrmMain frm = Open(start.GetCfgFileNameSlcted(), start.MainModuleSlcted);
            // Reads the hardware graphic from the private hardware panel field to check the main
            // module the window built.
            HardwareGraphic hw = F<PrideTro.PrideTro>(frm, "pnlhc_hwc_center").GetHardWareGraphic();
            Assert.Equal(ModuleType.TYPE_MC20, hw.MainModule.ModuleType);
            frm.Dispose();

            // A second start page, closed with its cancel button, returns Cancel.
            start = new Start();
            AnswerDialogs(f => ((Button)f.Controls.Find("btn_cancel", true)[0]).PerformClick());
            Assert.Equal(DialogResult.Cancel, start.ShowDialog());
        }

        [Fact]
        public void SaveAsSaveNewOpenAndQuitAskingFirst()
        {
            string path = Temp("p1.bin");
            FrmMain frm = Open();
            HardwareGraphic hw = F<PrideTro.PrideTro>(frm, "pnlhc_hwc_center").GetHardWareGraphic();
            // Adds a second module beside the main one, so the saved project has two.
            hw.AddModule(new DevModule("IO0842"));
            // Drags the first leaf of the element tree onto the centre of module 0.
            DragToHardware(frm, "treeView_element", F<TreeView>(frm, "treeView_element").Nodes[0].Nodes[0].Nodes[0], Inside(hw[0]));
            // Save As first shows a file dialog, then a message box, and they are answered in that
            // order.
            AnswerDialogs(FileName(path), Ok);
            Call(frm, "ToolStripMenuItem_saveAs_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(path));
            Assert.Equal("GarroLix - p1.bin", frm.Text);
            Assert.False(frm.IsProjectNeedToSave());

            // Sets the edit time one second ahead. The save below then has to leave the project in
            // a state that needs no saving.
            hw.LastEditTime = DateTime.Now.AddSeconds(1);
            AnswerDialogs(Ok);
            Call(frm, "tlspButton_save_Click", null, EventArgs.Empty);
            Assert.False(frm.IsProjectNeedToSave());

            // A new project replaces the hardware graphic, so it is read again. Only the main
            // module is left.
            frm.DoNew();
            hw = F<PrideTro.PrideTro>(frm, "pnlhc_hwc_center").GetHardWareGraphic();
            Assert.Equal(1, hw.ModuleCount);

            // Opening asks about the unsaved edit first. The answer is No, then the file name goes
            // to the file dialog.
            AnswerDialogs(No, FileName(path));
            hw.LastEditTime = DateTime.Now.AddSeconds(1);
            Call(frm, "tlspButton_open_Click", null, EventArgs.Empty);
            // Opening builds a new graphic, so the earlier reference is stale and is read again.
            hw = F<PrideTro.PrideTro>(frm, "pnlhc_hwc_center").GetHardWareGraphic();
            Assert.Equal(2, hw.ModuleCount);
            Assert.Equal("GarroLix - p1.bin", frm.Text);
            // The devices come back on their pins, in the input panel, and in the file a save writes.
            Assert.Equal(1, hw[0].ElementCount);
            // The main module's inputs appear as the group "MC12[0]" in the input tree.
            Assert.Contains(F<TreeView>(frm, "treeView_MPU_input").Nodes.Cast<TreeNode>(), n => n.Text == "MC12[0]");
            AnswerDialogs(Ok);
            Call(frm, "tlspButton_save_Click", null, EventArgs.Empty);

            hw.LastEditTime = DateTime.Now.AddSeconds(1);
            AnswerDialogs(Cancel);
            // Calls the closing handler directly with a user close. Cancelling the save prompt
            // must set Cancel, which keeps the window open.
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Call(frm, "FrmMain_FormClosing", frm, closing);
            Assert.True(closing.Cancel);
            frm.Dispose();

            // A fresh window opened on the saved path must read back both modules and the device.
            FrmMain opened = Open(path);
            Assert.Equal(2, F<PrideTro.PrideTro>(opened, "pnlhc_hwc_center").GetHardWareGraphic().ModuleCount);
            Assert.Equal(1, F<PrideTro.PrideTro>(opened, "pnlhc_hwc_center").GetHardWareGraphic()[0].ElementCount);
            opened.Dispose();
        }
    
        /// <summary>The client point of a physics point on the hardware panel.</summary>
        private static System.Drawing.Point Client(PrideTro.PrideTro panel, System.Drawing.PointF physics) =>
            new System.Drawing.Point((int)(physics.X * panel.GetScale() + panel.CenterPos.X), (int)(physics.Y * panel.GetScale() + panel.CenterPos.Y));

        /// <summary>Drags a node of a hardware tree onto the hardware panel at a physics point.</summary>
        private static void DragToHardware(FrmMain frm, string tree, TreeNode node, System.Drawing.PointF physics)
        {
            // The drop goes to the panel's own DragDrop handler, at the client point of the
            // physics point.
            PrideTro.PrideTro panel = F<PrideTro.PrideTro>(frm, "pnlhc_hwc_center");
            // The drag starts through the handler shared by the module, expansion-module and
            // element trees, with a left-button ItemDrag for the node.
            Drag(panel, () => Call(frm, "treeView_mnModule_exModule_element_ItemDrag", F<TreeView>(frm, tree), new ItemDragEventArgs(MouseButtons.Left, node)),
                data => DropOn(panel, data, Client(panel, physics), "PrideTro_DragDrop"));
        }

        /// <summary>
        /// The centre of a module, in the panel's physics coordinates.
        /// </summary>
        private static System.Drawing.PointF Inside(DevModule m) => new System.Drawing.PointF(m.Left + m.Width / 2, m.Top + m.Height / 2);

        private static void DoubleClick(FrmMain frm, PrideTro.PrideTro panel, System.Drawing.PointF physics, Action<Form> answer)
        {
            // Two down/up pairs at one client point make the double click.
            System.Drawing.Point p = Client(panel, physics);
            // The answer is queued before the clicks, because the dialog opens modally inside the
            // second click.
            AnswerDialogs(answer);
            for (int i = 0; i < 2; i++)
            {
                Call(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Call(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            }
            // Pumps messages until the window's isFirstClick field reads true again.
            Until(() => F<bool>(frm, "isFirstClick"));
        }

        [Fact]
        public void HardwareViewDragsDoubleClicksAndDeletes()
        {
            FrmMain frm = Open();
            PrideTro.PrideTro panel = F<PrideTro.PrideTro>(frm, "pnlhc_hwc_center");
            HardwareGraphic hw = panel.GetHardWareGraphic();
            TreeView modules = F<TreeView>(frm, "treeView_exModule");
            TreeNode en = Node(modules, BGCommonDef.s_en0000ReplacementName);
            int inputGroups = F<TreeView>(frm, "treeView_MPU_input").Nodes.Count;
            // Drops the expansion module 50 units to the right of the hardware's total width,
            // level with module 0's top plus 10.
            DragToHardware(frm, "treeView_exModule", en, new System.Drawing.PointF(hw.TotalWidth + 50, hw[0].Top + 10));
            Assert.Equal(ModuleType.TYPE_EX_EN, hw[1].ModuleType);
            // The new module adds input groups to the MPU input tree.
            Assert.True(F<TreeView>(frm, "treeView_MPU_input").Nodes.Count > inputGroups);

            TreeView elements = F<TreeView>(frm, "treeView_element");
            // The first leaf of the element tree (the E-stop the English test names).
            TreeNode estop = elements.Nodes[0].Nodes[0].Nodes[0];
            DragToHardware(frm, "treeView_element", estop, Inside(hw[0]));
            Assert.Equal(1, hw[0].ElementCount);
            DevElement element = hw[0][0];
            // A device on the main module reports module type 0.
            Assert.Equal(0, element.HardwareAttributes.ModuleType);

            // A double click on the device opens its properties; on the module's blank area, the module info.
            string shown = null;
            // The device's full bound. Its centre is where the click lands.
            System.Drawing.RectangleF b = element.TotalBound;
            DoubleClick(frm, panel, new System.Drawing.PointF(b.X + b.Width / 2, b.Y + b.Height / 2), f => { shown = f.GetType().Name; Cancel(f); });
            // The dialog's type name is the attributes type name without "Attributes". For
            // example, attributes of type FooAttributes open a dialog named Foo.
            Assert.Equal(element.HardwareAttributes.GetType().Name.Replace("Attributes", ""), shown);
            DoubleClick(frm, panel, new System.Drawing.PointF(hw[0].Left + 5, hw[0].Top + 5), f => { shown = f.GetType().Name; Cancel(f); });
            Assert.Equal("FrmModuleInfo", shown);

            // Selects the device with a mouse-down on its centre, then deletes the selection.
            panel.GetHardWareGraphic().MouseDown(new System.Drawing.PointF(b.X + b.Width / 2, b.Y + b.Height / 2));
            panel.DeleteSelectedItem();
            Assert.Equal(0, hw[0].ElementCount);
            frm.Dispose();
        }
    
        [Fact]
        public void LogicViewPagesDragsAndErrorCheck()
        {
            FrmMain frm = Open();
            TreeView pages = F<TreeView>(frm, "treeView_Page");
            // Selects the first page under the first group. The new page is added beside it,
            // giving two pages and two tabs.
            pages.SelectedNode = pages.Nodes[0].Nodes[0];
            Call(frm, "tlspButton_addPage_Click", null, EventArgs.Empty);
            Assert.Equal(2, pages.Nodes[0].Nodes.Count);
            Assert.Equal(2, F<TabControl>(frm, "tabmpu").TabPages.Count);

            pages.SelectedNode = pages.Nodes[0].Nodes[1];
            // The rename dialog gets "P2" in its first text box and is confirmed with its OK
            // button.
            AnswerDialogs(f => { All(f).OfType<TextBox>().First().Text = "P2"; ((Button)f.Controls.Find("btn_ok", true)[0]).PerformClick(); });
            Call(frm, "tlsp_reName_Click", null, EventArgs.Empty);
            Assert.Equal("P2", pages.Nodes[0].Nodes[1].Text);

            // The note dialog gets "note" in its first rich text box. The note is then read from
            // the logic graphic of the second page's view.
            AnswerDialogs(f => { All(f).OfType<RichTextBox>().First().Text = "note"; ((Button)f.Controls.Find("btn_ok", true)[0]).PerformClick(); });
            Call(frm, "tlsp_record_Click", null, EventArgs.Empty);
            // The second tab holds the view of the page just added.
            DalvaZa.DalvaZa view = All(F<TabControl>(frm, "tabmpu").TabPages[1]).OfType<DalvaZa.DalvaZa>().First();
            Assert.Equal("note", view.GetLogicGraphic().PageNote);

            // The input of an E-stop placed on the main module, and an AND block from the MPU block tree.
            DragToHardware(frm, "treeView_element", F<TreeView>(frm, "treeView_element").Nodes[0].Nodes[0].Nodes[0], Inside(F<PrideTro.PrideTro>(frm, "pnlhc_hwc_center").GetHardWareGraphic()[0]));
            // Switches to the logic editor before dragging into its view.
            F<TabControl>(frm, "tbCtrl_Main").SelectedTab = F<TabPage>(frm, "tbPg_logicEditor");
            TreeView inputs = F<TreeView>(frm, "treeView_MPU_input");
            // Creates the input tree's control, so its nodes exist before they are searched.
            inputs.CreateControl();
            // The first leaf that has a parent and a tag, which is a real input and not a group.
            TreeNode input = Leaves(inputs.Nodes).First(n => n.Parent != null && n.Tag != null);
            // The input and the block are dropped at client points (300, 300) and (500, 300) of
            // the view.
            Drag(view, () => Call(frm, "OnTreeViewItemDrag", inputs, new ItemDragEventArgs(MouseButtons.Left, input)), data => DropOn(view, data, new System.Drawing.Point(300, 300)));
            TreeView blocks = F<TreeView>(frm, "treeView_MPU_function");
            TreeNode and = Leaves(blocks.Nodes).First(n => n.Parent != null);
            Drag(view, () => Call(frm, "OnTreeViewItemDrag", blocks, new ItemDragEventArgs(MouseButtons.Left, and)), data => DropOn(view, data, new System.Drawing.Point(500, 300)));
            Assert.NotNull(view.GetLogicGraphic().GetFirstGraphByName(input.Name));
            Assert.NotNull(view.GetLogicGraphic().GetFirstGraphByName(and.Text));

            // Linked by a drag from the input's pin to the block's first input.
            var dropped = (DalvaZa.PGCmpntBase)view.GetLogicGraphic().GetFirstGraphByName(input.Name);
            var block = (DalvaZa.PGCmpntBase)view.GetLogicGraphic().GetFirstGraphByName(and.Text);
            // Maps a graph's canvas bound to the view's control coordinates and takes its centre.
            Func<BGGraph, System.Drawing.Point> at = g => { var r = view.CanvasToControl(g.m_rectBound); return new System.Drawing.Point(r.X + r.Width / 2, r.Y + r.Height / 2); };
            System.Drawing.Point from = at(dropped.NodeList[0]), to = at(block.NodeList.First(n => n.GraphName == "IN1"));
            // A press on the input's first pin, a move halfway, a move onto the block's IN1 pin
            // and a release draw exactly one link line.
            Call(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            Call(view, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, (from.X + to.X) / 2, (from.Y + to.Y) / 2, 0));
            Call(view, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            Call(view, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            Assert.Single(view.GetLogicGraphic().BasicGrphLayer.GraphList.OfType<BGLinkLine>());

            // The block's properties open from its context menu.
            string shown = null;
            // Sets the active graph directly, so the context menu's edit item acts on the AND
            // block.
            view.m_activeGraph = block;
            AnswerDialogs(f => { shown = f.GetType().Name; Cancel(f); });
            Call(view, "contextMenuStrip_graph_ItemClicked", view, new ToolStripItemClickedEventArgs(F<ToolStripItem>(view, "tsmi_edit")));
            Assert.Equal("And", shown);

            // The hardware device jumps to the page that uses its input.
            Call(frm, "treeView_AfterSelect", pages, new TreeViewEventArgs(pages.Nodes[0].Nodes[0]));
            Assert.NotSame(view, F<DalvaZa.DalvaZa>(frm, "m_activeGraphicView"));
            F<TabControl>(frm, "tbCtrl_Main").SelectedTab = F<TabPage>(frm, "tbPg_hardwareConfig");
            PrideTro.PrideTro panel = F<PrideTro.PrideTro>(frm, "pnlhc_hwc_center");
            System.Drawing.RectangleF b = panel.GetHardWareGraphic()[0][0].TotalBound;
            System.Drawing.Point p = Client(panel, new System.Drawing.PointF(b.X + b.Width / 2, b.Y + b.Height / 2));
            // A right press followed by a right click on the device's centre prepares and shows
            // the device's context menu.
            Call(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0));
            Call(panel, "PrideTro_MouseClick", panel, new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0));
            ContextMenuStrip menu = F<ContextMenuStrip>(panel, "DevElementConMenuStrip");
            // The first item that has a submenu lists the pages that use the device. Clicking its
            // first entry jumps to that page.
            menu.Items.OfType<ToolStripMenuItem>().First(i => i.DropDownItems.Count > 0).DropDownItems[0].PerformClick();
            menu.Close();
            Assert.Same(F<TabPage>(frm, "tbPg_logicEditor"), F<TabControl>(frm, "tbCtrl_Main").SelectedTab);
            Assert.Same(view, F<DalvaZa.DalvaZa>(frm, "m_activeGraphicView"));

            // Nothing is linked yet: the error check lists it.
            Call(frm, "tlspButton_errorCheck_Click", null, EventArgs.Empty);
            // The only link runs from the input to IN1, so the block's other pins are still
            // unlinked and the error check lists items.
            Assert.NotEmpty(F<ListView>(frm, "listView_error_logicEditor").Items.Cast<ListViewItem>());

            // Deletes the page selected in the page tree, leaving one page in the group.
            Call(frm, "tlspButton_delPage_Click", null, EventArgs.Empty);
            Assert.Equal(1, pages.Nodes[0].Nodes.Count);
            frm.Dispose();
        }

        [Fact]
        public void LabelTreeShowsModuleIOExchangeAndDiagnoseData()
        {
            FrmMain frm = Open();
            // Adds an EN0000 module to the hardware.
            F<PrideTro.PrideTro>(frm, "pnlhc_hwc_center").GetHardWareGraphic().AddModule(new DevModule("EN0000"));
            TreeView labels = F<TreeView>(frm, "treeView_labelCata");
            foreach (string key in new[] { "navModuleIO", "navExchangeData", "navDiagnoseData" })
            {
                // Selecting a category node fills the user control kept under the same key. Each
                // of the three must end with bound rows.
                Call(frm, "treeView_labelCata_AfterSelect", labels, new TreeViewEventArgs(Node(labels, key)));
                var uc = F<Dictionary<string, ModuleIOUC>>(frm, "_markerEditUserControls")[key];
                Assert.NotEmpty(F<List<MarkerEdtBindData>>(uc, "_bindData"));
            }
            frm.Dispose();
        }

        [Fact]
        public void LanguageSwitchRelabelsAndStartPageToggleIsSaved()
        {
            FrmMain frm = Open();
            string zhMenu = F<ToolStripMenuItem>(frm, "ToolStripMenuItem_new").Text;
            // Joins five texts: the logic tab, the first block, the first input group, the first
            // element and the first label category.
            Func<string> texts = () => string.Join("|", F<TabPage>(frm, "tbPg_logicEditor").Text, F<TreeView>(frm, "treeView_MPU_function").Nodes[0].Nodes[0].Text,
                F<TreeView>(frm, "treeView_MPU_input").Nodes[0].Text, F<TreeView>(frm, "treeView_element").Nodes[0].Nodes[0].Nodes[0].Text, F<TreeView>(frm, "treeView_labelCata").Nodes[0].Text);
            string zh = texts();
            Call(frm, "ToolStripMenuItem_english_Click", null, EventArgs.Empty);
            Assert.Equal(LangType.ENGLISH, DAHelper.s_languageType);
            Assert.NotEqual(zhMenu, F<ToolStripMenuItem>(frm, "ToolStripMenuItem_new").Text);
            // The English texts are fixed exactly. The Chinese ones are only compared with their
            // values before the switch.
            Assert.Equal("Logic Editor|And|From system|E-Stop single channel|Result Value", texts());
            Call(frm, "ToolStripMenuItem_chinese_Click", null, EventArgs.Empty);
            Assert.Equal(zhMenu, F<ToolStripMenuItem>(frm, "ToolStripMenuItem_new").Text);
            Assert.Equal(zh, texts());

            ToolStripMenuItem toggle = F<ToolStripMenuItem>(frm, "ToolStripMenuItem_isShowStartFrame");
            // Reads the stored start-page value before toggling. It is restored at the end, so the
            // test leaves the registry as it found it.
            object saved = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SoftWare\\JALRATO").GetValue("StartPage");
            // Toggling twice brings the menu back to its first state. After each toggle the stored
            // value must equal the check state as text ("True" or "False").
            for (int i = 0; i < 2; i++)
            {
                Call(frm, "启动时显示设备选择对话框ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(toggle.Checked.ToString(), Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SoftWare\\JALRATO").GetValue("StartPage"));
            }
            // If the value was absent before, it is deleted again. Otherwise the old value is
            // written back.
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SoftWare\\JALRATO"))
            {
                if (saved == null)
                    key.DeleteValue("StartPage", false);
                else
                    key.SetValue("StartPage", saved);
            }
            frm.Dispose();
        }

        [Fact]
        public void ReportAndAbout()
        {
            FrmMain frm = Open();
            string html = null;
            int rows = 0;
            // The report dialog is cast to Form1, its HTML and list rows are read, and then it is
            // cancelled.
            AnswerDialogs(f => { html = ((Form1)f).GetReportHtml(); rows = ((ListView)f.Controls.Find("listView_cfg", true)[0]).Items.Count; Cancel(f); });
            Call(frm, "tlspButton_report_Click", null, EventArgs.Empty);
            Assert.True(rows > 0);
            Assert.Contains("<table>", html);

            string shown = null;
            AnswerDialogs(f => { shown = f.GetType().Name; Cancel(f); });
            Call(frm, "ToolStripMenuItem_about_Click", null, EventArgs.Empty);
            Assert.Equal("About", shown);

            // The tools tab writes the check configuration files into the folder chosen.
            string dir = Path.GetDirectoryName(Temp("mdlData.mbin"));
            File.Delete(Path.Combine(dir, "prtclData.mbin"));
            // The folder dialog is answered by setting the path on the dialog object its tree
            // control holds, then clicking OK. The message box after it gets Ok.
            AnswerDialogs(f =>
            {
                Control tree = All(f).First(c => c is TreeView);
                F<FolderBrowserDialog>(tree, "parentDialog").SelectedPath = dir;
                All(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }, Ok);
            Call(frm, "btn_makeCheckCfgFiles_Click", null, EventArgs.Empty);
            Assert.True(new FileInfo(Path.Combine(dir, "mdlData.mbin")).Length > 0);
            Assert.True(new FileInfo(Path.Combine(dir, "prtclData.mbin")).Length > 0);
            frm.Dispose();
        }

        [Fact]
        public void CtrlCInAnEmptyCustomNameCellCopiesNothing()
        {
            FrmMain frm = Open();
            HardwareGraphic hw = F<PrideTro.PrideTro>(frm, "pnlhc_hwc_center").GetHardWareGraphic();
            DragToHardware(frm, "treeView_element", F<TreeView>(frm, "treeView_element").Nodes[0].Nodes[0].Nodes[0], Inside(hw[0]));
            TreeView labels = F<TreeView>(frm, "treeView_labelCata");
            Call(frm, "treeView_labelCata_AfterSelect", labels, new TreeViewEventArgs(Node(labels, "navModuleIO")));
            var uc = F<Dictionary<string, ModuleIOUC>>(frm, "_markerEditUserControls")["navModuleIO"];
            DataGridView grid = F<DataGridView>(uc, "dataGridView1");
            // The first row whose bound data is not a parent row, in its custom-name column.
            grid.CurrentCell = grid.Rows[F<List<MarkerEdtBindData>>(uc, "_bindData").FindIndex(d => !d.IsParent)].Cells["colCustomName"];
            Assert.True(grid.BeginEdit(true));
            // Empties the cell's editor. The command key must then still report Ctrl+C as handled.
            grid.EditingControl.Text = "";
            Assert.True((bool)Call(uc, "ProcessCmdKey", new Message(), Keys.Control | Keys.C));
            frm.Dispose();
        }

        [Fact]
        public void AddAccountDialogStaysOpenAfterAPasswordWarning()
        {
            DialogResult afterWarning = DialogResult.Cancel;
            using (FrmAccountPwdAdd dlg = new FrmAccountPwdAdd())
            {
                // The clicks run after the answering timer's tick, so that it answers the warning.
                AnswerDialogs(f => f.BeginInvoke((Action)(() =>
                {
                    // Mismatched passwords bring up a warning, which the second answer closes with
                    // Ok. DialogResult read right after must still be None.
                    f.Controls.Find("txtbx_pwd", true)[0].Text = "123456";
                    f.Controls.Find("txtbx_pwdAgain", true)[0].Text = "654321";
                    ((Button)f.Controls.Find("btn_ok", true)[0]).PerformClick();
                    afterWarning = f.DialogResult;
                    // Matching passwords then close the dialog with OK and set the new password.
                    f.Controls.Find("txtbx_pwdAgain", true)[0].Text = "123456";
                    ((Button)f.Controls.Find("btn_ok", true)[0]).PerformClick();
                })), Ok);
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                Assert.Equal(DialogResult.None, afterWarning);
                Assert.Equal("123456", dlg.GetNewPassword());
            }
        }

        [Fact]
        public void RefusedTcpConnectShowsConnectFail()
        {
            FrmMain frm = Open();
            // A device that refuses the connect flag: the write's function code with bit 0x80, then an error code.
            var device = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            device.Start();
            new Thread(() =>
            {
                using (var s = device.AcceptSocket())
                {
                    byte[] b = new byte[256];
                    s.Receive(b);
                    // Echoes the request's bytes 0, 1 and 6, puts zeros in bytes 2 and 3, and a
                    // length of 3 that counts the three bytes after it.
                    s.Send(new byte[] { b[0], b[1], 0, 0, 0, 3, b[6], 0xC6, 2 });
                    // Waits for the next request before the socket closes.
                    s.Receive(b);
                }
            }) { IsBackground = true }.Start();
            typeof(FrmMain).GetField("m_strDstIP", Any).SetValue(frm, "127.0.0.1");
            typeof(FrmMain).GetField("m_tcpPort", Any).SetValue(frm, ((System.Net.IPEndPoint)device.LocalEndpoint).Port);
            string shown = null;
            AnswerDialogs(f => { shown = (string)f.GetType().GetField("msgbox_text", Any).GetValue(f); Ok(f); });
            // The refusal resets the toolbar (here the connect button, off as while a job runs), and
            // as under a debugger the window's controls may be touched from its own thread only.
            F<ToolStripButton>(frm, "tlspButton_connect").Enabled = false;
            // Makes any control access from a foreign thread throw. It is turned off again in the
            // finally block.
            Control.CheckForIllegalCrossThreadCalls = true;
            // Runs the window's receive/send routine on its own thread and pumps messages until
            // that thread ends.
            Thread t = new Thread(() => Call(frm, "RecvAndSendThreadFuncTCP"));
            t.Start();
            try
            {
                Until(() => !t.IsAlive);
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                device.Stop();
            }
            // The shown text must be the window's own connectFail resource string.
            Assert.Equal(new System.Resources.ResourceManager("GarroLix.Properties.Resources", typeof(FrmMain).Assembly).GetString("connectFail"), shown);
            Assert.True(F<ToolStripButton>(frm, "tlspButton_connect").Enabled);
            frm.Dispose();
        }

        [Fact]
        public void ProjectNetworkParametersReadInTheOrderTheFrameSends()
        {
            var net = new NetWorkPars();
            // Builds the parameters from the project config. The first four configuration bytes
            // are the IP address, in written order.
            net.InitializeFromPrjCfg(new SystemIndependentConfig { IPAddress = "192.168.0.5", SubNetMask = "255.255.255.0", GateWay = "192.168.0.1" });
            Assert.Equal(new byte[] { 192, 168, 0, 5 }, net.ToConfigBytes().Take(4));
            Assert.Equal("192.168.0.5", net.GetIpAddress.ToString());
            Assert.StartsWith("{\"ipAddress\":\"192.168.0.5\",\"subNetMask\":\"255.255.255.0\",\"gateWay\":\"192.168.0.1\"", net.ToJson(false));
            net.SetIpAddr("10.0.0.7");
            net.SetSubNetMask("255.0.0.0");
            net.SetGateWay("10.0.0.1");
            Assert.Equal("10.0.0.7|255.0.0.0|10.0.0.1", net.IpAddr + "|" + net.SubNetMask + "|" + net.GateWay);
            net.SetDNS(0x08080404);
            net.SetPort(502);
            Assert.Contains("\"dns\":\"8.8.4.4\"", net.ToJson(false));
            Assert.EndsWith("\"port\":502}", net.ToJson(false));
        }
    }
}
