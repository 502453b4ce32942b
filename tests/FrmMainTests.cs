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
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public FrmMainTests()
        {
            // The program reads its images and config.ini from its working directory.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(FrmMain).Assembly.Location);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            DAHelper.s_languageType = LangType.CHINESE;
            BGGraph.s_mode = GraphMode.MODE_EDIT;
        }

        /// <summary>The main window as Program.Main opens it after the start page. Closing it ends the process, so it is only hidden.</summary>
        private static FrmMain Open(string path = "", string mainModule = "MC12")
        {
            // A second start in one process: the language tables the start fills are filled anew.
            DAHelper.s_DiagIOZhDescOldToNewDict.Clear();
            DAHelper.s_DiagIOEnDescOldToNewDict.Clear();
            FrmMain frm = new FrmMain(path);
            if (path == "")
                frm.Load += (s, e) => Call(frm, "UseMainModuleForNew", mainModule);
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        private static T F<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Answers the next modal dialog or message box when it shows.</summary>
        private static void AnswerDialog(Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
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

        /// <summary>Answers the modal dialogs that show next, one answer each, in order.</summary>
        private static void AnswerDialogs(params Action<Form>[] answers)
        {
            var answered = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (dialog == null)
                    return;
                answered.Add(dialog);
                if (answered.Count == answers.Length)
                    timer.Stop();
                answers[answered.Count - 1](dialog);
            };
            timer.Start();
        }

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Answers a file dialog with a file name, as typed in its name box.</summary>
        private static Action<Form> FileName(string path) => f =>
        {
            All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
            All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        };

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
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object dnd = x11.GetField("Dnd", Any).GetValue(null);
            FieldInfo dragData = dnd.GetType().GetField("drag_data", Any);
            dragData.SetValue(dnd, null);
            new Thread(() =>
            {
                IDataObject data = null;
                for (int i = 0; i < 400 && data == null; i++)
                {
                    Thread.Sleep(50);
                    object d = dragData.GetValue(dnd);
                    data = d == null ? null : d.GetType().GetField("Data", Any).GetValue(d) as IDataObject;
                }
                target.BeginInvoke((Action)(() =>
                {
                    try { drop(data); }
                    finally { dnd.GetType().GetField("tracking", Any).SetValue(dnd, false); }
                }));
            }) { IsBackground = true }.Start();
            start();
            Application.DoEvents();
        }

        /// <summary>Drops on a control at a client point, through its own drag handlers.</summary>
        private static void DropOn(Control target, IDataObject data, System.Drawing.Point client, string dropHandler = "OnDragDrop")
        {
            System.Drawing.Point screen = target.PointToScreen(client);
            var args = new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.Copy);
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
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        private static TreeNode Node(TreeView tv, string name) => tv.Nodes.Find(name, true).First();

        private static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "frmMainTests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.Delete(path);
            return path;
        }

        [Fact]
        public void StartPageNewMC20OpensMainWindowWithMC20()
        {
            Start start = new Start();
            AnswerDialog(f => { ((RadioButton)f.Controls.Find("rdbtn_mc20", true)[0]).Checked = true; ((Button)f.Controls.Find("btn_new", true)[0]).PerformClick(); });
            Assert.Equal(DialogResult.OK, start.ShowDialog());
            Assert.Equal("", start.GetCfgFileNameSlcted());
            FrmMain frm = Open(start.GetCfgFileNameSlcted(), start.MainModuleSlcted);
            HardwareGraphic hw = F<PrideTro.PrideTro>(frm, "pnlhc_hwc_center").GetHardWareGraphic();
            Assert.Equal(ModuleType.TYPE_MC20, hw.MainModule.ModuleType);
            frm.Hide();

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
            hw.AddModule(new DevModule("IO0842"));
            AnswerDialogs(FileName(path), Ok);
            Call(frm, "ToolStripMenuItem_saveAs_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(path));
            Assert.Equal("GarroLix - p1.bin", frm.Text);
            Assert.False(frm.IsProjectNeedToSave());

            hw.LastEditTime = DateTime.Now.AddSeconds(1);
            AnswerDialogs(Ok);
            Call(frm, "tlspButton_save_Click", null, EventArgs.Empty);
            Assert.False(frm.IsProjectNeedToSave());

            frm.DoNew();
            hw = F<PrideTro.PrideTro>(frm, "pnlhc_hwc_center").GetHardWareGraphic();
            Assert.Equal(1, hw.ModuleCount);

            AnswerDialogs(No, FileName(path));
            hw.LastEditTime = DateTime.Now.AddSeconds(1);
            Call(frm, "tlspButton_open_Click", null, EventArgs.Empty);
            hw = F<PrideTro.PrideTro>(frm, "pnlhc_hwc_center").GetHardWareGraphic();
            Assert.Equal(2, hw.ModuleCount);
            Assert.Equal("GarroLix - p1.bin", frm.Text);

            hw.LastEditTime = DateTime.Now.AddSeconds(1);
            AnswerDialogs(Cancel);
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Call(frm, "FrmMain_FormClosing", frm, closing);
            Assert.True(closing.Cancel);
            frm.Hide();

            FrmMain opened = Open(path);
            Assert.Equal(2, F<PrideTro.PrideTro>(opened, "pnlhc_hwc_center").GetHardWareGraphic().ModuleCount);
            opened.Hide();
        }
    
        /// <summary>The client point of a physics point on the hardware panel.</summary>
        private static System.Drawing.Point Client(PrideTro.PrideTro panel, System.Drawing.PointF physics) =>
            new System.Drawing.Point((int)(physics.X * panel.GetScale() + panel.CenterPos.X), (int)(physics.Y * panel.GetScale() + panel.CenterPos.Y));

        private static void DoubleClick(FrmMain frm, PrideTro.PrideTro panel, System.Drawing.PointF physics, Action<Form> answer)
        {
            System.Drawing.Point p = Client(panel, physics);
            AnswerDialogs(answer);
            for (int i = 0; i < 2; i++)
            {
                Call(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Call(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            }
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
            Drag(panel, () => Call(frm, "treeView_mnModule_exModule_element_ItemDrag", modules, new ItemDragEventArgs(MouseButtons.Left, en)),
                data => DropOn(panel, data, Client(panel, new System.Drawing.PointF(hw.TotalWidth + 50, hw[0].Top + 10)), "PrideTro_DragDrop"));
            Assert.Equal(ModuleType.TYPE_EX_EN, hw[1].ModuleType);
            Assert.True(F<TreeView>(frm, "treeView_MPU_input").Nodes.Count > inputGroups);

            TreeView elements = F<TreeView>(frm, "treeView_element");
            TreeNode estop = elements.Nodes[0].Nodes[0].Nodes[0];
            System.Drawing.PointF inMain = new System.Drawing.PointF(hw[0].Left + hw[0].Width / 2, hw[0].Top + hw[0].Height / 2);
            Drag(panel, () => Call(frm, "treeView_mnModule_exModule_element_ItemDrag", elements, new ItemDragEventArgs(MouseButtons.Left, estop)),
                data => DropOn(panel, data, Client(panel, inMain), "PrideTro_DragDrop"));
            Assert.Equal(1, hw[0].ElementCount);
            DevElement element = hw[0][0];
            Assert.Equal(0, element.HardwareAttributes.ModuleType);

            // A double click on the device opens its properties; on the module's blank area, the module info.
            string shown = null;
            System.Drawing.RectangleF b = element.TotalBound;
            DoubleClick(frm, panel, new System.Drawing.PointF(b.X + b.Width / 2, b.Y + b.Height / 2), f => { shown = f.GetType().Name; Cancel(f); });
            Assert.Equal(element.HardwareAttributes.GetType().Name.Replace("Attributes", ""), shown);
            DoubleClick(frm, panel, new System.Drawing.PointF(hw[0].Left + 5, hw[0].Top + 5), f => { shown = f.GetType().Name; Cancel(f); });
            Assert.Equal("FrmModuleInfo", shown);

            panel.GetHardWareGraphic().MouseDown(new System.Drawing.PointF(b.X + b.Width / 2, b.Y + b.Height / 2));
            panel.DeleteSelectedItem();
            Assert.Equal(0, hw[0].ElementCount);
            frm.Hide();
        }
    }
}
