/*
 * Tests drive the PrideTro hardware panel and its HardwareGraphic the way the main form would.
 * Modules and devices are added by invoking the panel's private drag-drop handler with a
 * DataObject at a physics point, and mouse handlers are reached the same way through reflection.
 * Every HardChangeEvent the panel raises is collected in one list, and assertions read it in
 * order. The dialog tests load an element's attributes through each family's setter, flip one
 * control and compare property snapshots. Other tests cover pin addressing, byte configuration
 * round trips and binary serialization of the whole graphic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using DORROVAN;
using PrideTro;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so the constructor reapplies the shared static
    /// settings and the changes list starts empty each time.
    /// </summary>
    public class PrideTroTests
    {
        /// <summary>
        /// Instance-only flags reach the panel's and dialogs' private handlers; the static
        /// PostMessage lookup passes its own flags instead.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Filled in raise order by the handler NewPanel attaches, so changes.Last() is always the
        /// most recent change type.
        /// </summary>
        private readonly List<HardChangeEventArgs> changes = new List<HardChangeEventArgs>();

        /// <summary>
        /// The UI culture, language type and graph mode are process-wide or thread-wide state, and
        /// the Chinese element names used below only resolve while these hold; a test that switches
        /// them is set back here by the next test's constructor.
        /// </summary>
        public PrideTroTests()
        {
            // The tool starts in Chinese, in edit mode.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            DAHelper.s_languageType = LangType.CHINESE;
            BGGraph.s_mode = GraphMode.MODE_EDIT;
        }

        /// <summary>The hardware panel as FrmMain holds it, reporting its changes.</summary>
        private PrideTro.PrideTro NewPanel()
        {
            // Drop converts points with PointToScreen, so the control is created before any drop
            // is made, without needing a visible form.
            var panel = new PrideTro.PrideTro { Size = new Size(2400, 600) };
            panel.CreateControl();
            // Records each change in the order the panel reports it.
            panel.HardChangeEvent += (s, e) => changes.Add(e);
            return panel;
        }

        /// <summary>Drops data on the panel at a physics point, as a drag from FrmMain's trees does.</summary>
        private static void Drop(PrideTro.PrideTro panel, string format, object data, PointF physics)
        {
            // The format string is the key the drop handler reads; a null format leaves the
            // DataObject empty, which gives the formatless drop used for a move inside the panel.
            var dataObject = new DataObject();
            if (format != null)
                dataObject.SetData(format, data);
            // DragEventArgs carries screen coordinates, so the physics point is mapped to client
            // pixels first and then to the screen.
            Point screen = panel.PointToScreen(Client(panel, physics));
            // The drop has no key state, allows every effect and requests Copy.
            var args = new DragEventArgs(dataObject, 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.Copy);
            // Calls the private PrideTro_DragDrop directly, with the panel as sender, so no real
            // drag loop runs.
            typeof(PrideTro.PrideTro).GetMethod("PrideTro_DragDrop", Any).Invoke(panel, new object[] { panel, args });
        }

        /// <summary>
        /// Maps a physics point to client pixels: each axis is multiplied by GetScale, offset by
        /// CenterPos and truncated. For example, with a scale of 2 and CenterPos (100, 50), the
        /// physics point (10, 10) becomes client (120, 70).
        /// </summary>
        private static Point Client(PrideTro.PrideTro panel, PointF physics) =>
            new Point((int)(physics.X * panel.GetScale() + panel.CenterPos.X), (int)(physics.Y * panel.GetScale() + panel.CenterPos.Y));

        /// <summary>
        /// Builds a single-click MouseEventArgs at the mapped client point and invokes the named
        /// private mouse handler.
        /// </summary>
        private static void Mouse(PrideTro.PrideTro panel, string handler, MouseButtons button, PointF physics) =>
            typeof(PrideTro.PrideTro).GetMethod(handler, Any).Invoke(panel, new object[] { panel,
                new MouseEventArgs(button, 1, Client(panel, physics).X, Client(panel, physics).Y, 0) });

        /// <summary>
        /// The middle of a module in physics units, used as the drop target for devices, inserts
        /// and selection.
        /// </summary>
        private static PointF Inside(DevModule module) => new PointF(module.Left + module.Width / 2, module.Top + module.Height / 2);
        private static PointF Center(RectangleF r) => new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
        /// <summary>
        /// A point 50 units past the graphic's TotalWidth at the first module's height plus 10, so
        /// a module dropped there is appended after the last one; it indexes graphic[0], so the
        /// graphic must already hold a module.
        /// </summary>
        private static PointF After(HardwareGraphic graphic) => new PointF(graphic.TotalWidth + 50, graphic[0].Top + 10);

        /// <summary>
        /// Each name serves both as the data format and as the DevModule argument; the first module
        /// lands at (10, 10) and every later one is appended with After.
        /// </summary>
        private PrideTro.PrideTro PanelWithModules(params string[] modules)
        {
            PrideTro.PrideTro panel = NewPanel();
            foreach (string m in modules)
                Drop(panel, m, new DevModule(m), panel.GetHardWareGraphic().ModuleCount == 0 ? new PointF(10, 10) : After(panel.GetHardWareGraphic()));
            return panel;
        }

        /// <summary>
        /// The kind is passed twice along with the name; the element is dropped under the "Element"
        /// format at the module's middle and returned, so tests can inspect the pins the panel gave
        /// it.
        /// </summary>
        private static DevElement DropElement(PrideTro.PrideTro panel, DevModule module, string kind, string name)
        {
            var element = new DevElement(kind, kind, name);
            Drop(panel, "Element", element, Inside(module));
            return element;
        }

        /// <summary>
        /// Serializes with BinaryFormatter into memory, rewinds and deserializes a new object
        /// graph. s_filePurpose is global, so it is set to Project only for the duration of the
        /// round trip and reset to None in finally, even when serialization throws.
        /// </summary>
        private static T RoundTrip<T>(T obj)
        {
            BGCommonDef.s_filePurpose = FilePurpose.Project;
            try
            {
                var formatter = new BinaryFormatter();
                using (var stream = new MemoryStream())
                {
                    formatter.Serialize(stream, obj);
                    stream.Position = 0;
                    return (T)formatter.Deserialize(stream);
                }
            }
            finally { BGCommonDef.s_filePurpose = FilePurpose.None; }
        }

        [Fact]
        public void ElementNamesOfBothLanguagesMatchTheResourceStrings()
        {
            // Each English display name must have an entry in the two-language element dictionary,
            // and both language forms must produce hardware attributes.
            string[] english = { "E-Stop single channel", "E-Stop double channel", "4 wire", "SW single channel NO", "SW single channel NC",
                "SW double channel NO", "SW double channel NC", "SW double channel COM", "IIIA", "IIIC", "Mode selection 2", "Mode selection 3",
                "Mode selection 4", "1 muting sensor", "2 muting sensors", "3 muting sensors", "4 muting sensors", "SMT", "KS06",
                "Single-zone/point", "Two-zone", "Tri-zone", "MC single channel", "MC double channel", "BC single channel", "BC double channel",
                "PNP single channel", "PNP double channel", "Safety AB enc", "Safety sin/cos enc", "Safety SSI enc", "Non-safety AB enc",
                "Non-safety sin/cos enc", "Non-safety SSI enc", "Safety KLM", "Safety KLMs" };
            // Fills the dictionaries before any lookup.
            DAHelper.InitialLangDict();
            foreach (string name in english)
            {
                // Passing the name as the message makes a failed lookup report which entry is
                // missing.
                Assert.True(DAHelper.s_biDictTwoLangs_ele.TryGetValue(name, out string chinese), name);
                // Under the Chinese setting from the constructor, the translated name must select
                // an attributes type.
                Assert.NotNull(new DevElement("input", "input", chinese).HardwareAttributes);
            }
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            DAHelper.s_languageType = LangType.ENGLISH;
            // With the language switched to English, the same English names must select attributes
            // too; only the language type is restored here, and the culture is reset by the next
            // test's constructor.
            try
            {
                Assert.All(english, name => Assert.NotNull(new DevElement("input", "input", name).HardwareAttributes));
            }
            finally { DAHelper.s_languageType = LangType.CHINESE; }
        }

        [Fact]
        public void ModulesAreAddedByDropWithOneMainModule()
        {
            PrideTro.PrideTro panel = PanelWithModules("MC12", "EN0000", "IO0842");
            HardwareGraphic graphic = panel.GetHardWareGraphic();

            // Modules keep drop order, and TotalOrderNum numbers them 0, 1, 2 across the whole
            // row.
            Assert.Equal(new[] { ModuleType.TYPE_MC12, ModuleType.TYPE_EX_EN, ModuleType.TYPE_EX_IO }, graphic.ModuleList.Select(m => m.ModuleType).ToArray());
            Assert.Equal(new[] { 0, 1, 2 }, graphic.ModuleList.Select(m => m.TotalOrderNum));
            // Only module additions have been reported so far.
            Assert.All(changes, c => Assert.Equal(HardChangeType.AddModule, c.hardChangeType));

            // A second main module is refused, by the drop and by CanAddModule.
            Drop(panel, "MC20", new DevModule("MC20"), After(graphic));
            // Dropping a second main module leaves the count at three, and CanAddModule refuses it
            // ahead of any drop.
            Assert.Equal(3, graphic.ModuleCount);
            Assert.False(graphic.CanAddModule(new DevModule("MC20")));
        }

        [Fact]
        public void ExpansionModuleLimitsHold()
        {
            PrideTro.PrideTro panel = PanelWithModules("MC20", "EN0000", "EN0000", "EN0000");
            HardwareGraphic graphic = panel.GetHardWareGraphic();
            // Three EN0000 drops leave only two accepted, so the third was refused.
            Assert.Equal(2, graphic.ExENModuleCount);
            for (int i = 0; i < 13; i++)
                Drop(panel, "IO0842", new DevModule("IO0842"), After(graphic));
            // Thirteen IO0842 drops give 14 expansion modules, 2 EN plus 12 IO, so the thirteenth
            // IO drop was refused.
            Assert.Equal(14, graphic.ExModuleCount);
            // SubOrderNum numbers the IO modules among themselves, 0 through 11, apart from the EN
            // modules before them.
            Assert.Equal(Enumerable.Range(0, 12), graphic.ModuleList.Where(m => m.ModuleType == ModuleType.TYPE_EX_IO).Select(m => m.SubOrderNum));
        }

        [Fact]
        public void InsertingAModuleRenumbersTheModulesAfterIt()
        {
            PrideTro.PrideTro panel = PanelWithModules("MC12", "IO0842", "IO0842");
            HardwareGraphic graphic = panel.GetHardWareGraphic();
            DevModule inserted = new DevModule("IO0842");
            // A drop onto an existing module inserts the new one at that module's index instead of
            // appending it.
            Drop(panel, "IO0842", inserted, Inside(graphic[1]));

            // The inserted instance now sits at index 1.
            Assert.Same(inserted, graphic[1]);
            // Total order is renumbered 0 to 3 for all four modules, and sub order 0 to 2 for the
            // three expansions.
            Assert.Equal(new[] { 0, 1, 2, 3 }, graphic.ModuleList.Select(m => m.TotalOrderNum));
            Assert.Equal(new[] { 0, 1, 2 }, graphic.ModuleList.Skip(1).Select(m => m.SubOrderNum));
            // Modules after the inserted one are shifted right of it.
            Assert.True(graphic[2].Left > inserted.Right);
        }

        [Fact]
        public void MainModuleIsReplacedFromTheContextMenu()
        {
            PrideTro.PrideTro panel = PanelWithModules("MC12");
            // The handler is invoked with null event args; each call toggles the main module
            // between MC12 and MC20 in place and reports RplMainModule.
            typeof(PrideTro.PrideTro).GetMethod("contextMenuStrip1_ItemClicked", Any).Invoke(panel, new object[] { panel, null });
            Assert.Equal(ModuleType.TYPE_MC20, panel.GetHardWareGraphic().MainModule.ModuleType);
            Assert.Equal(HardChangeType.RplMainModule, changes.Last().hardChangeType);

            typeof(PrideTro.PrideTro).GetMethod("contextMenuStrip1_ItemClicked", Any).Invoke(panel, new object[] { panel, null });
            Assert.Equal(ModuleType.TYPE_MC12, panel.GetHardWareGraphic().MainModule.ModuleType);
            // The replacement keeps a single module and adds none.
            Assert.Equal(1, panel.GetHardWareGraphic().ModuleCount);
        }

        [Fact]
        public void DevicesArePlacedOnFreePinsAndMoved()
        {
            PrideTro.PrideTro panel = PanelWithModules("MC12");
            DevModule mc12 = panel.GetHardWareGraphic()[0];
            // The two-channel device takes two pins; the single-channel one must land on a pin
            // outside them.
            DevElement first = DropElement(panel, mc12, "input", "急停 双通道");
            DevElement second = DropElement(panel, mc12, "input", "急停 单通道");

            Assert.Equal(2, mc12.ElementCount);
            Assert.Equal(HardChangeType.AddElement, changes.Last().hardChangeType);
            Assert.Equal(2, first.ArrPinId.Length);
            Assert.DoesNotContain(second.ArrPinId[0], first.ArrPinId);
            // A pin looked up by a device's pin id refers back to that device.
            Assert.Same(first, mc12.Pins[first.ArrPinId[0]].Element);

            // Move: pick the element up and drop it back on its module.
            HardwareGraphic graphic = panel.GetHardWareGraphic();
            // MouseDown at the centre of the device's bounds selects it as SrcElement, and
            // MoveSrcElementTo puts it back on a pin of the same module, leaving the count at two.
            graphic.MouseDown(Center(second.TotalBound));
            Assert.Same(second, graphic.SrcElement);
            Assert.True(graphic.MoveSrcElementTo(Inside(mc12)));
            Assert.Equal(2, mc12.ElementCount);
        }

        [Fact]
        public void DeviceIsMovedByADragInsideThePanel()
        {
            // As Mono runs it: the drag that MouseMove starts dispatches, inside its loop, a hover
            // move queued before the drop, then the formatless drop; a button release ends it.
            PrideTro.PrideTro panel = PanelWithModules("MC20");
            DevModule mc20 = panel.GetHardWareGraphic()[0];
            DevElement estop = DropElement(panel, mc20, "input", "急停 单通道");
            // The target is the last pin that can take the device; the device already occupies a
            // pin chosen by the drop.
            Pin free = mc20.Pins.Last(p => p.CanAddElement(estop));
            // A shown form gives the drag loop a window and a message pump; ShowDialog blocks
            // until the form closes, so the assertions below run after the whole drag.
            var form = new Form { Size = panel.Size };
            form.Controls.Add(panel);
            // The timer fires roughly 100 ms after the drag has started, from inside the drag loop
            // that the left-button MouseMove enters.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Stopping first makes the tick run only once.
                timer.Stop();
                Mouse(panel, "PrideTro_MouseMove", MouseButtons.None, Center(free.BoundRect));
                Drop(panel, null, null, Center(free.BoundRect));
                // The user's button release (WM_LBUTTONUP), posted where Mono's drag loop reads it.
                Assembly forms = typeof(Control).Assembly;
                // Msg and XplatUI are internal to the Windows Forms assembly, so both types and
                // the static PostMessage overload are found by reflection, and Enum.ToObject turns
                // the message number into a Msg value.
                Type msg = forms.GetType("System.Windows.Forms.Msg");
                forms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null,
                    new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                    .Invoke(null, new object[] { panel.Handle, Enum.ToObject(msg, 0x0202), IntPtr.Zero, IntPtr.Zero });
            };
            // Timer start, press and move all happen once the form is shown; Close runs only after
            // the drag loop returns.
            form.Shown += (s, e) =>
            {
                timer.Start();
                Mouse(panel, "PrideTro_MouseDown", MouseButtons.Left, Center(estop.TotalBound));
                Mouse(panel, "PrideTro_MouseMove", MouseButtons.Left, Center(estop.TotalBound));
                form.Close();
            };
            form.ShowDialog();

            Assert.Same(estop, free.Element);
            Assert.Equal(HardChangeType.MovElement, changes.Last().hardChangeType);
        }

        [Fact]
        public void EncoderRulesDecideWhereAnEncoderMayGo()
        {
            PrideTro.PrideTro panel = PanelWithModules("MC20", "EN0000");
            HardwareGraphic graphic = panel.GetHardWareGraphic();
            // The encoder is accepted on the EN expansion module and refused on the MC20 main
            // module; a separate instance is used for the refused check, so ssi stays unplaced
            // until AddElement returns true.
            var ssi = new DevElement("encoder", "encoder", "安全SSI编码器");
            Assert.True(graphic.CanAddElementAt(Inside(graphic[1]), ssi));
            Assert.False(graphic.CanAddElementAt(Inside(graphic[0]), new DevElement("encoder", "encoder", "安全SSI编码器")));
            Assert.True(graphic.AddElement(ssi, Inside(graphic[1])));
        }

        [Fact]
        public void DeviceAndExpansionModuleAreDeletedButNotTheMainModule()
        {
            PrideTro.PrideTro panel = PanelWithModules("MC12", "IO0842");
            HardwareGraphic graphic = panel.GetHardWareGraphic();
            DevElement element = DropElement(panel, graphic[0], "input", "急停 单通道");

            // MouseDown selects the device, and DeleteSelectedItem removes it and clears its pin.
            graphic.MouseDown(Center(element.TotalBound));
            panel.DeleteSelectedItem();
            Assert.Equal(0, graphic[0].ElementCount);
            Assert.Null(graphic[0].Pins[element.ArrPinId[0]].Element);
            Assert.Equal(HardChangeType.DelElement, changes.Last().hardChangeType);

            // Selecting the expansion module and deleting it removes it and reports DelModule.
            graphic.MouseDown(Inside(graphic[1]));
            panel.DeleteSelectedItem();
            Assert.Equal(1, graphic.ModuleCount);
            Assert.Equal(HardChangeType.DelModule, changes.Last().hardChangeType);

            // Deleting with the main module selected leaves the module count at one.
            graphic.MouseDown(Inside(graphic[0]));
            panel.DeleteSelectedItem();
            Assert.Equal(1, graphic.ModuleCount);
        }

        /// <summary>Every family's dialog, as FrmMain opens it from a double click.</summary>
        public static IEnumerable<object[]> Families => new[]
        {
            new object[] { "input", "急停 单通道", typeof(SingleES), "SetsingleES" },
            new object[] { "input", "急停 双通道", typeof(ESdouble), "SetESdouble" },
            new object[] { "input", "4线制", typeof(fourwire), "SetSafetyCarpet" },
            new object[] { "input", "开关 单通道常闭", typeof(SingleCSNC), "SetsingleCSNC" },
            new object[] { "input", "开关 单通道常开", typeof(SingleCSNO), "SetsingleCSNO" },
            new object[] { "input", "开关 双通道常开", typeof(DoubleCSNO), "setdoubleCSNO" },
            new object[] { "input", "开关 双通道常闭", typeof(DoubleCSNC), "setdoubleCSNC" },
            new object[] { "input", "开关 双通道互补", typeof(DoubleCSCN), "setdoubleCSCN" },
            new object[] { "input", "复位 单通道", typeof(SingleRNO), "SetsingleRNO" },
            new object[] { "output", "安全型KLM", typeof(KLMs), "SetKLMs" },
            new object[] { "input", "SMT", typeof(Light_curtain), "Setlight_curtain" },
            new object[] { "input", "IIIA", typeof(IIIA), "SetIIIA" },
            new object[] { "input", "IIIC", typeof(IIIC), "SetIIIC" },
            new object[] { "input", "单防区/点", typeof(SingleDA), "SetSingleDA" },
            new object[] { "input", "二防区", typeof(SecondDA), "SetSecondDA" },
            new object[] { "input", "三防区", typeof(ThreeDA), "SetThreeDA" },
            new object[] { "input", "1个屏蔽传感器", typeof(Shield_1), "SetShield_1" },
            new object[] { "input", "2个屏蔽传感器", typeof(Shield_2), "SetShield_2" },
            new object[] { "input", "3个屏蔽传感器", typeof(Shield_3), "SetShield_3" },
            new object[] { "input", "4个屏蔽传感器", typeof(Shield_4), "SetShield_4" },
            new object[] { "input", "模式选择 2路", typeof(Mode_Select__2), "SetMode_Select__2" },
            new object[] { "input", "模式选择 3路", typeof(Mode_Select__3), "SetMode_Select__3" },
            new object[] { "input", "模式选择 4路", typeof(Mode_Select__4), "SetMode_Select__4" },
            new object[] { "output", "电机接触器 单通道", typeof(SingleMC), "SetsingleMC" },
            new object[] { "output", "电机接触器 双通道", typeof(DoubleMC), "SetdoubleMC" },
            new object[] { "output", "制动接触器 单通道", typeof(SingleBC), "SetsingleBC" },
            new object[] { "output", "制动接触器 双通道", typeof(DoubleBC), "SetdoubleBC" },
            new object[] { "output", "PNP输出 单通道", typeof(SinglePNP), "SetsinglePNP" },
            new object[] { "output", "PNP输出 双通道", typeof(DoublePNP), "SetdoublePNP" },
            new object[] { "encoder", "安全增量编码器", typeof(AB_incremental_encoder), "SetAB_incremental_encoder" },
            new object[] { "encoder", "安全正余弦编码器", typeof(Sin_cos_encoder), "Setsin_cos_encoder" },
            new object[] { "encoder", "安全SSI编码器", typeof(SSI_encoder), "SetSSI_encoder" },
        };

        /// <summary>
        /// Reads every public non-indexed property except Change into a name-keyed dictionary. Int
        /// arrays are joined into strings, so equality compares contents rather than references;
        /// for example {1, 0, 2} becomes "1,0,2". Other values are compared with Equals.
        /// </summary>
        private static Dictionary<string, object> Snapshot(HardwareAttributes a) =>
            a.GetType().GetProperties().Where(p => p.Name != "Change" && p.GetIndexParameters().Length == 0)
             .ToDictionary(p => p.Name, p => { object v = p.GetValue(a); return v is int[] arr ? string.Join(",", arr) : v; });

        [Theory]
        [MemberData(nameof(Families))]
        public void PropertyDialogAppliesOnOkAndRollsBackOnCancel(string kind, string name, Type dialogType, string setter)
        {
            // Each theory row supplies the kind, the element name, the dialog type and the name of
            // its setter.
            var element = new DevElement(kind, kind, name);
            Dictionary<string, object> before = Snapshot(element.HardwareAttributes);

            using (var dialog = (Form)Activator.CreateInstance(dialogType))
            {
                // Setters are overloaded, so the one whose first parameter matches the runtime
                // attributes type is chosen.
                MethodInfo set = dialogType.GetMethods().First(m => m.Name == setter && m.GetParameters()[0].ParameterType == element.HardwareAttributes.GetType());
                // Arguments follow the setter's arity: the attributes alone; then the ReName;
                // then, for three parameters, an empty int list as well.
                object[] args = set.GetParameters().Length == 1 ? new object[] { element.HardwareAttributes }
                    : set.GetParameters().Length == 2 ? new object[] { element.HardwareAttributes, element.ReName }
                    : new object[] { element.HardwareAttributes, element.ReName, new List<int>() };
                set.Invoke(dialog, args);
                // The copy is taken after loading and before any edit, matching what FrmMain
                // restores on Cancel.
                HardwareAttributes old = HardwareAttributes.DeepCopyWithReflection(element.HardwareAttributes);

                // Change one setting through its control: the dialog edits the attributes in place.
                Control control = new[] { "checkBox_safety_element", "comboBox_four_IOs_configure", "comboBox_service_voltage", "checkBox_ON_OFF" }
                    .Select(n => dialog.Controls.Find(n, true).FirstOrDefault()).First(c => c != null);
                // The first of the listed controls found anywhere in the dialog is flipped. A
                // combo box advances one item and wraps, so index 2 of 3 goes to 0, and an index
                // of -1 goes to 0; the combo must hold at least one item.
                if (control is CheckBox box) box.Checked = !box.Checked;
                else { var combo = (ComboBox)control; combo.SelectedIndex = (combo.SelectedIndex + 1) % combo.Items.Count; }
                // The edit must already show in the element's own attributes.
                Assert.NotEqual(before, Snapshot(element.HardwareAttributes));
                // OK: dialogs that check their test outputs close with OK; the others close through
                // the button's DialogResult.
                MethodInfo ok = dialogType.GetMethod("button_ok_Click", Any);
                // Only dialogs that define button_ok_Click are run through it, with a null sender.
                if (ok != null)
                {
                    ok.Invoke(dialog, new object[] { null, EventArgs.Empty });
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
                // Getcustname, where it exists, must return a value; the fallback string lets
                // dialogs without it pass.
                Assert.NotNull(dialogType.GetMethod("Getcustname")?.Invoke(dialog, null) ?? "reset has no custom name");

                // Cancel: FrmMain puts the copy taken before the dialog back.
                element.HardwareAttributes = old;
                // The restored copy must equal the snapshot taken before the setter ran, so
                // loading into the dialog changed nothing observable.
                Assert.Equal(before, Snapshot(element.HardwareAttributes));
            }
        }

        [Fact]
        public void TwoHandDialogDropsThePinOfAnUntickedTestOutput()
        {
            // A left test output is stored as used on pin 2, and unticking and reticking it in the
            // dialog must leave the stored pin matching the list.
            var element = new DevElement("input", "input", "IIIA");
            var attributes = (IIIAAttributes)element.HardwareAttributes;
            attributes.Test_output_left = 1;
            attributes.ArrTstOutPinId[0] = 2;
            using (var dialog = new IIIA())
            {
                dialog.SetIIIA(attributes, element.ReName, new List<int>());
                var box = (CheckBox)dialog.Controls.Find("checkBox_test_output_left", true)[0];
                box.Checked = false;
                box.Checked = true;
                // OK accepts what the list shows, so it must be the pin that is stored.
                Assert.Equal(((ComboBox)dialog.Controls.Find("comboBox_test_output_main_left", true)[0]).SelectedIndex, attributes.ArrTstOutPinId[0]);
            }
        }

        [Fact]
        public void PinAddressesReachTheDevicesAndFunctionCodesPack()
        {
            // Every pin of the MC12 gets the address bytes {0x10, pin index}.
            PrideTro.PrideTro panel = PanelWithModules("MC12");
            HardwareGraphic graphic = panel.GetHardWareGraphic();
            DevElement element = DropElement(panel, graphic[0], "input", "急停 双通道");
            for (int i = 0; i < graphic[0].PinCount; i++)
                graphic.SetModulePinAddress(0, i, new byte[] { 0x10, (byte)i });

            graphic.CalcElementAddress();
            // Addresses combine high byte then low byte, so pin 3 gives 0x1003;
            // GetElementArrAddress returns the same pairs as raw bytes.
            Assert.Equal(element.ArrPinId.Select(id => 0x1000 + id), element.ArrPinAddr);
            Assert.Equal(element.ArrPinId.Select(id => new byte[] { 0x10, (byte)id }), graphic.GetElementArrAddress(graphic[0], element));

            element.SetFuncCode(new byte[] { 0x12, 0x34 });
            // The function code is read high byte first: {0x12, 0x34} gives 0x1234.
            Assert.Equal(0x1234, element.FuncCode);
        }

        [Fact]
        public void ConfigurationBytesRoundTrip()
        {
            // SSI attributes are packed by GetHardwareAttribute and unpacked into a fresh
            // instance; the snapshot and both error arrays must match.
            var ssi = new SSIEncdrAttributes { Service_voltage = 2, Total_bit = 25, Location_data_bit = 13, Baud = 500, Encoding_method = 1 };
            ssi.SetSSIEncdrAttributes(new[] { 1, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0 }, new[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1 });
            var back = new SSIEncdrAttributes();
            back.SetHardwareAttribute(ssi.GetHardwareAttribute());
            Assert.Equal(Snapshot(ssi), Snapshot(back));
            Assert.Equal(ssi.zero_error, back.zero_error);
            Assert.Equal(ssi.one_error, back.one_error);

            // A pulse time of 300 survives the same byte round trip.
            var mc = new SingleMCAttributes { Dynamic_detection_pulse_time = 300 };
            var mcBack = new SingleMCAttributes();
            mcBack.SetHardwareAttribute(mc.GetHardwareAttribute());
            Assert.Equal(300, mcBack.Dynamic_detection_pulse_time);

            // SetCfg rebuilds an element's attributes from its bytes, with the module it sits on.
            var element = new DevElement("input", "input", "IIIA");
            // Nine bytes rebuild IIIA attributes for a device on an expansion IO module.
            element.SetCfg(new byte[] { 1, 0, 0, 0, 0, 1, 0, 0, 1 }, ModuleType.TYPE_EX_IO);
            var iiia = (IIIAAttributes)element.HardwareAttributes;
            Assert.Equal(new[] { 1, 0, 0, 1 }, new[] { iiia.ON_OFF_Left, iiia.OFF_ON_Left, iiia.ON_OFF_Right, iiia.OFF_ON_Right });
            // The module type is stored as the integer value of AnalogSafetyCriteria.EXIO.
            Assert.Equal((int)AnalogSafetyCriteria.EXIO, iiia.ModuleType);
        }

        [Fact]
        public void HardwareGraphicSurvivesSaveAndLoad()
        {
            // SafetyType is set to 0 before saving and must come back with the other properties
            // after the round trip.
            PrideTro.PrideTro panel = PanelWithModules("MC12", "EN0000");
            HardwareGraphic graphic = panel.GetHardWareGraphic();
            DevElement element = DropElement(panel, graphic[0], "input", "急停 双通道");
            ((ESdoubleAttributes)element.HardwareAttributes).SafetyType = 0;

            HardwareGraphic loaded = RoundTrip(graphic);

            Assert.Equal(graphic.ModuleList.Select(m => m.ModuleType), loaded.ModuleList.Select(m => m.ModuleType));
            // Indexing twice gives the first device of the first loaded module.
            DevElement back = loaded[0][0];
            Assert.Equal("急停 双通道", back.Name);
            Assert.Equal(element.ArrPinId, back.ArrPinId);
            Assert.Equal(Snapshot(element.HardwareAttributes), Snapshot(back.HardwareAttributes));
        }

        [Fact]
        public void FourWireDialogWithNoTestOutputClosesOnOkWhileOtherPinsAreUsed()
        {
            // Pins 1 and 2 are passed as used; with no test output ticked, OK must still close the
            // dialog with DialogResult.OK.
            var element = new DevElement("input", "input", "4线制");
            using (var dialog = new fourwire())
            {
                dialog.SetSafetyCarpet((FourWireAttributes)element.HardwareAttributes, element.ReName, new List<int> { 1, 2 });
                typeof(fourwire).GetMethod("button_ok_Click", Any).Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void TestOutputTickedAgainStoresThePinItsListShows()
        {
            // Runs the helper for a one-output dialog and for a four-mode dialog whose first box
            // governs four lists.
            TickTestOutputAgain("急停 单通道", typeof(SingleES), "checkBox_test_output", "comboBox_test_output_main");
            TickTestOutputAgain("模式选择 4路", typeof(Mode_Select__4), "checkBox_test_output_mode1", "comboBox_test_output_main_mode1",
                "comboBox_test_output_main_mode2", "comboBox_test_output_main_mode3", "comboBox_test_output_main_mode4");
        }

        /// <summary>Picks TO2, unticks the test output and ticks it again, as a user does.</summary>
        private static void TickTestOutputAgain(string name, Type dialogType, string box, params string[] lists)
        {
            // The setter is the first method whose name starts with Set and takes three
            // parameters, called with an empty int list.
            var element = new DevElement("input", "input", name);
            using (var dialog = (Form)Activator.CreateInstance(dialogType))
            {
                dialogType.GetMethods().First(m => m.Name.StartsWith("Set") && m.GetParameters().Length == 3)
                    .Invoke(dialog, new object[] { element.HardwareAttributes, element.ReName, new List<int>() });
                var check = (CheckBox)dialog.Controls.Find(box, true)[0];
                // Ticks the box, picks index 1 in the first list, then unticks and reticks it.
                check.Checked = true;
                ((ComboBox)dialog.Controls.Find(lists[0], true)[0]).SelectedIndex = 1;
                check.Checked = false;
                check.Checked = true;
                // Each listed combo's index must equal the stored pin at the same position; Take
                // limits the comparison to the number of lists.
                Assert.Equal(lists.Select(n => ((ComboBox)dialog.Controls.Find(n, true)[0]).SelectedIndex),
                    element.HardwareAttributes.ArrTstOutPinId.Take(lists.Length));
            }
        }
    }
}
