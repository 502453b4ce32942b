/*
 * Drives the program's main window, its hardware panel and its logic pages through reflection and
 * simulated drags and mouse events, then checks scan cycle, download configuration, device
 * addressing, frames, save and open, ini values, block display and radar zone switch libraries.
 * Many tests build a project the same way: modules are dropped before their devices, logic items
 * before the links between them, and the configuration steps run in a fixed order. Process-wide
 * static state is shared between tests: the UI culture, language type and graph mode set in the
 * constructor, the diagnosis dictionaries cleared by NewMain, and the PGCompoundTool fields each
 * drop overwrites. The xUnit collection keeps these tests from running at the same time as others
 * in it.
 */
using System;
using System.Drawing;
using System.IO;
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
    /// <summary>The program's main window runs beside no other part's windows.</summary>
    [Collection("DalvaZa")]
    public class GarroLixTests
    {
        /// <summary>
        /// Covers instance and static members of any visibility, so the helpers reach private
        /// fields and handlers as well as public ones.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// xUnit creates a new instance for each test, so the language and mode statics are reset
        /// before every test, whatever an earlier test left in them.
        /// </summary>
        public GarroLixTests()
        {
            // The tool starts in Chinese, in edit mode.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
            DAHelper.s_languageType = LangType.CHINESE;
            BGGraph.s_mode = GraphMode.MODE_EDIT;
        }

        /// <summary>
        /// Searches the object's runtime type for the first field with this exact name; First
        /// throws if none matches, and the cast throws if the field holds another type.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetFields(Any).First(f => f.Name == name).GetValue(o);
        /// <summary>
        /// Takes the first method with the name, so overloads are not chosen by the arguments; the
        /// args array must fit that method's parameters or Invoke throws.
        /// </summary>
        private static object Call(object o, string name, params object[] args) => o.GetType().GetMethods(Any).First(m => m.Name == name).Invoke(o, args);
        /// <summary>
        /// The resource class is reached by name in the program's assembly; its properties are
        /// static, hence the null target.
        /// </summary>
        private static string R(string name) => (string)typeof(FrmMain).Assembly.GetType("GarroLix.Properties.Resources").GetProperty(name, Any).GetValue(null);

        /// <summary>
        /// The main window as Program starts it, from its own folder; its message boxes are answered.
        /// Each window stands for a new start of the program, whose diagnosis tables start empty.
        /// </summary>
        private static FrmMain NewMain(string path = "")
        {
            // These dictionaries are static, so without clearing them a window made by an earlier
            // test would leave its entries behind.
            DAHelper.s_DiagIOZhDescOldToNewDict.Clear();
            DAHelper.s_DiagIOEnDescOldToNewDict.Clear();
            // Relative paths the program opens are resolved against the working directory, so it
            // is pointed at the folder the assembly was loaded from.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(FrmMain).Assembly.Location);
            var timer = new Timer { Interval = 200 };
            // Every 200 ms, each open modal form is closed; a modal dialog runs its own message
            // loop on the UI thread, so this Windows Forms timer still ticks while the dialog is
            // up.
            timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            timer.Start();
            var main = new FrmMain(path);
            // Stops the dialog closing when the window goes, so a later test's window is not
            // answered by a stale timer.
            main.Disposed += (s, e) => timer.Dispose();
            main.Show();
            // Lets the messages queued by Show run before the test touches the window.
            Application.DoEvents();
            return main;
        }

        /// <summary>Drops a module or device on the hardware panel at a physics point, as a drag from FrmMain's trees does.</summary>
        private static void Drop(PrideTro.PrideTro panel, string format, object data, PointF physics)
        {
            // The data is stored under the same format key the panel's drop handler is given, such
            // as the module name or "Element".
            var dataObject = new DataObject();
            dataObject.SetData(format, data);
            // Physics to client pixels is physics times scale plus the panel's centre offset; with
            // scale 2, centre (100, 50) and physics (10, 5) the client point is (120, 60).
            Point client = new Point((int)(physics.X * panel.GetScale() + panel.CenterPos.X), (int)(physics.Y * panel.GetScale() + panel.CenterPos.Y));
            // DragEventArgs carries screen coordinates, as Windows Forms delivers them to a drop
            // handler, so the client point is converted first.
            Point screen = panel.PointToScreen(client);
            // The handler is invoked directly with no real drag loop: no keys held, all effects
            // allowed, Copy as the effect.
            Call(panel, "PrideTro_DragDrop", panel, new DragEventArgs(dataObject, 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.Copy));
        }

        /// <summary>
        /// The module's midpoint, so a device dropped there lands inside that module.
        /// </summary>
        private static PointF Inside(DevModule m) => new PointF(m.Left + m.Width / 2, m.Top + m.Height / 2);
        /// <summary>
        /// Midpoint of the graph's bounding rectangle, rounded to whole pixels, used as the mouse
        /// position on a node.
        /// </summary>
        private static Point Center(BGGraph g) => Point.Round(new PointF(g.m_rectBound.X + g.m_rectBound.Width / 2, g.m_rectBound.Y + g.m_rectBound.Height / 2));

        [Fact]
        public void SsiEncodersOnAnExpansionModuleCountOnceInTheScanCycle()
        {
            // Checks that the scan cycle label follows the SSI encoders on an expansion module,
            // both when they are added and when one is deleted.
            FrmMain main = NewMain();
            try
            {
                var panel = Field<PrideTro.PrideTro>(main, "pnlhc_hwc_center");
                HardwareGraphic hw = panel.GetHardWareGraphic();
                Label scanCycle = Field<Label>(main, "lb_sysscancy1");
                // A drop 50 units past the panel's total width appends the module, so the EN0000
                // becomes hw[1].
                Drop(panel, "EN0000", new DevModule("EN0000"), new PointF(hw.TotalWidth + 50, hw[0].Top + 10));
                Drop(panel, "Element", new DevElement("encoder", "encoder", "安全SSI编码器"), Inside(hw[1]));
                Drop(panel, "Element", new DevElement("encoder", "encoder", "安全SSI编码器"), Inside(hw[1]));
                // MC12's 5 ms, 1 for the EN module, 1 for each SSI encoder, as an opened project counts them.
                Assert.Equal(2, hw[1].ElementCount);
                Assert.Equal("8ms", scanCycle.Text);
                // Clicking the middle of the first device's bounds selects it, so
                // DeleteSelectedItem removes that device only.
                RectangleF b = hw[1][0].TotalBound;
                hw.MouseDown(new PointF(b.X + b.Width / 2, b.Y + b.Height / 2));
                panel.DeleteSelectedItem();
                Assert.Equal(1, hw[1].ElementCount);
                // With one encoder left, 5 + 1 + 1 gives 7 ms.
                Assert.Equal("7ms", scanCycle.Text);
            }
            finally { main.Dispose(); }
        }

        /// <summary>
        /// Depth-first search: each node yields itself when its text matches, else the first match
        /// below it; Select is lazy, so the search stops at the first hit and returns null when
        /// nothing matches.
        /// </summary>
        private static TreeNode Find(TreeNodeCollection nodes, string text) =>
            nodes.Cast<TreeNode>().Select(n => n.Text == text ? n : Find(n.Nodes, text)).FirstOrDefault(n => n != null);

        /// <summary>Drags an item of one of FrmMain's logic trees onto the MPU page, as OnTreeViewItemDrag starts it.</summary>
        private static PGCmpntBase DropItem(FrmMain main, string tree, string text, Point pt)
        {
            TreeNode item = Find(Field<TreeView>(main, tree).Nodes, text);
            // The function tree holds blocks, looked up by their shown text; input and output
            // trees keep the template key in Tag and the graph name in Name.
            bool fb = tree.Contains("function");
            // Picks the template unit by tree: function blocks, inputs or outputs, each named by a
            // resource string.
            string unit = fb ? R("MPUFB") : tree.Contains("input") ? R("input") : R("output");
            PGCompoundTool.s_abstractCompoundTemplate = Field<TemplateManager>(main, "m_templateMngr").GetTemplateByName(fb ? item.Text : item.Tag.ToString(), unit);
            string name = PGCompoundTool.s_strCompoundGraphName = fb ? item.Text : item.Name;
            PGCompoundTool.s_strCompoundCustomName = item.Text;
            var view = Field<DalvaZa.DalvaZa>(main, "dalvaZa_Mpage1");
            // The PGCompoundTool statics are set before the tool is selected and run; they are
            // process-wide, so each drop overwrites the previous item's values.
            BGTool.SelectTool(BGToolType.TOOL_COMPOUND, view);
            BGTool.GetCurrentTool().OnDragOver(view.GetLogicGraphic(), pt);
            BGTool.GetCurrentTool().OnDragDrop(view.GetLogicGraphic(), pt);
            // Returns to the default tool so later mouse events on the page act as normal editing
            // rather than further compound drops.
            BGTool.DefaultTool();
            // Finds the new graph by the name just set; if two graphs share that name, the first
            // one is returned, and the cast throws if it is not a component.
            return (PGCmpntBase)view.GetLogicGraphic().GetFirstGraphByName(name);
        }

        /// <summary>Draws a link on the MPU page with the mouse.</summary>
        private static void Link(FrmMain main, BGNode from, BGNode to)
        {
            // Presses on the source node, moves through the midpoint to the target and releases
            // there; with a at (100, 100) and b at (300, 100) the middle move goes to (200, 100).
            var view = Field<DalvaZa.DalvaZa>(main, "dalvaZa_Mpage1");
            Point a = Center(from), b = Center(to);
            foreach (var (name, pt, clicks) in new[] { ("OnMouseDown", a, 1), ("OnMouseMove", new Point((a.X + b.X) / 2, (a.Y + b.Y) / 2), 0), ("OnMouseMove", b, 0), ("OnMouseUp", b, 1) })
                typeof(Control).GetMethod(name, Any).Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, clicks, pt.X, pt.Y, 0) });
        }

        /// <summary>
        /// MC12 with an E-stop and two outputs, an IO0842 with an E-stop; on the MPU page both E-stops
        /// feed an AND that drives both outputs.
        /// </summary>
        private static FrmMain Project(out PGCmpntBase[] io)
        {
            // Builds the shared project in the documented order: module first, then devices on
            // each module, then the MPU page items and their links.
            FrmMain main = NewMain();
            var panel = Field<PrideTro.PrideTro>(main, "pnlhc_hwc_center");
            HardwareGraphic hw = panel.GetHardWareGraphic();
            // Appended past the panel's width, so the IO0842 becomes hw[1] and the MC12 stays
            // hw[0].
            Drop(panel, "IO0842", new DevModule("IO0842"), new PointF(hw.TotalWidth + 50, hw[0].Top + 10));
            Drop(panel, "Element", new DevElement("input", "input", "急停 双通道"), Inside(hw[0]));
            Drop(panel, "Element", new DevElement("output", "output", "电机接触器 单通道"), Inside(hw[0]));
            Drop(panel, "Element", new DevElement("output", "output", "PNP输出 单通道"), Inside(hw[0]));
            Drop(panel, "Element", new DevElement("input", "input", "急停 单通道"), Inside(hw[1]));

            // Order is fixed for callers: 0 and 1 are the E-stops, 2 is the AND, 3 and 4 are the
            // two outputs.
            io = new[]
            {
                DropItem(main, "treeView_MPU_input", "急停.MC12[0].I7I8", new Point(100, 100)),
                DropItem(main, "treeView_MPU_input", "急停.IO0842[1].I8", new Point(100, 200)),
                DropItem(main, "treeView_MPU_function", R("and"), new Point(300, 100)),
                DropItem(main, "tv_MPU_output", "电机接触器.MC12[0].O1", new Point(500, 100)),
                DropItem(main, "tv_MPU_output", "PNP输出.MC12[0].O2", new Point(500, 300)),
            };
            // The AND's first two nodes are its inputs and its last node is its output, which is
            // linked to both outputs.
            Link(main, io[0].NodeList[0], io[2].NodeList[0]);
            Link(main, io[1].NodeList[0], io[2].NodeList[1]);
            Link(main, io[2].NodeList.Last(), io[3].NodeList[0]);
            Link(main, io[2].NodeList.Last(), io[4].NodeList[0]);
            return main;
        }

        /// <summary>The nodes' data-stack addresses, two bytes each, low byte first.</summary>
        private static byte[] B(params BGNode[] nodes) => nodes.SelectMany(n => BGCommonDef.intToBytes2(n.AddrInDataStack)).ToArray();

        [Fact]
        public void CpuConfigBuildsTheDownloadOfAProject()
        {
            // Runs the download's generation steps by hand on the shared project and checks the
            // libraries, the copied node pairs, the compressed project and the write frames.
            FrmMain main = Project(out PGCmpntBase[] io);
            try
            {
                // DoConfigWrite's steps, in its order.
                CpuConfig cpu = Field<CpuConfig>(main, "cpuConfig");
                HardwareGraphic hw = Field<PrideTro.PrideTro>(main, "pnlhc_hwc_center").GetHardWareGraphic();
                var addrLib = Field<DSAddressLibraryHelper>(main, "m_dsAddrLibHelper");
                Type addrMngr = typeof(FrmMain).Assembly.GetType("GarroLix.HardGraphicAddressManager");
                SystemIndependentConfig sys = main.PrjctCnfg.SysIndpndntConfig;
                // The program has to pass its check first; the later steps work from the checked
                // logic.
                Assert.True(main.LgcEditGraphicMngr.CheckProgramCorrectness(false));
                main.LgcEditGraphicMngr.MnMdlModeWhenDnLoading = (int)main.GetCurrentMainModuleType();
                // Module addresses are set before device addresses are computed, and function
                // codes after both.
                addrMngr.GetMethod("SetGraphicAddress").Invoke(null, new object[] { hw, addrLib });
                hw.CalcElementAddress();
                addrMngr.GetMethod("SetGraphicFuncCode", new[] { typeof(HardwareGraphic), typeof(DSAddressLibraryHelper) }).Invoke(null, new object[] { hw, addrLib });
                Assert.Equal((int)GenerateStatus.GENERATESTATUS_NORMAL, cpu.GenerateCpuFuncLibrary(false));
                cpu.GenerateCfgFromHardWare(hw);
                cpu.SetModuleOtherAttributes(sys, main.GetCurrentMainModuleType());
                cpu.GenerateInterfaceInfo_allConfig(sys, (int)main.GetCurrentMainModuleType());
                cpu.GenerateNetworkParsInfo(sys);
                // The null is wrapped in an array so the method gets one null argument; a bare
                // null would make args itself null, which Invoke treats as no arguments.
                Call(main, "GenerateFileDataToWrite", new object[] { null });

                // Element libraries: the MC12's standard devices, its EPU devices (none), the IO0842's.
                Assert.Equal(new[] { 7680, 7936, 20480 }, cpu.ElementLibList.Select(l => l.Header.ModbusAddr));
                Assert.Equal(new[] { 3, 0, 1 }, cpu.ElementLibList.Select(l => l.CpuElementCnt));
                // The AND block in the MPU library, reading the two E-stops' node addresses.
                CpuFuncLiabrary mpu = cpu.FuncLibraryArray[0];
                // 7168 is 0x1C00.
                Assert.Equal(7168, mpu.Header.ModbusAddr);
                Assert.Equal(0x3000, mpu[0].FuncCode);
                // The input parameters follow the link order: first E-stop on input 0, second on
                // input 1.
                Assert.Equal(B(io[0].NodeList[0], io[1].NodeList[0]), mpu[0].InputPars);
                // The block's output drives two outputs, so it is copied to each: source, destination.
                Assert.Equal(0x1A00, cpu.EqlNodePairs.ModbusAddr);
                // One pair per driven output, in order: the AND's output address, then that
                // output's input address.
                Assert.Equal(new[] { io[3], io[4] }.Select(o => B(io[2].NodeList.Last(), o.NodeList[0])), cpu.EqlNodePairs.NodeAddrs);
                Assert.True(cpu.CfgStream.Length > 0);
                // Rewound before decompressing; leaveOpen true keeps CfgStream usable after the
                // GZip stream is disposed.
                cpu.CfgStream.Position = 0;
                var unzipped = new MemoryStream();
                using (var gz = new System.IO.Compression.GZipStream(cpu.CfgStream, System.IO.Compression.CompressionMode.Decompress, true)) gz.CopyTo(unzipped);
                // The decompressed bytes rebuild a project with both modules, MC12 and IO0842.
                Assert.Equal(2, main.GetProjectConfigFromLowerComputerFile(unzipped).HardwareGraphic.ModuleCount);
                // Called once the project has been read back from those bytes.
                main.EndDeserialize();

                // The write frames that carry the libraries.
                var frame = new JalratoTcpInfoFrame();
                // Step 1 of the IO0842 library is its first device; bytes 6 and 7 hold 0x02 and
                // the write code 0x46, then the start address high byte first, 0x5001, one past
                // the header at 20480.
                cpu.ElementLibList[2].GenerateWTcpInfoFrame(frame, 1);
                Assert.Equal(new byte[] { 0x02, 0x46, 0x50, 0x01 }, frame.Bsnd.Skip(6).Take(4));
                mpu.GenerateWTcpInfoFrame(frame, 0);
                // Step 0 of the MPU library is its header, written at 7168 with the header's own
                // bytes.
                Assert.Equal(7168, frame.StartAddr);
                Assert.Equal(mpu.Header.ToConfigBytes(), frame.Data.Take(frame.DataLenth));
            }
            finally { main.Dispose(); }
        }

        /// <summary>The hardware panel alone, its MC12 followed by the given expansion modules.</summary>
        private static PrideTro.PrideTro Panel(params string[] modules)
        {
            // Made without a FrmMain around it and created before any drop, since Drop converts
            // through the panel's scale, centre and screen position.
            var panel = new PrideTro.PrideTro { Size = new Size(2400, 600) };
            panel.CreateControl();
            HardwareGraphic hw = panel.GetHardWareGraphic();
            foreach (string m in modules)
                Drop(panel, m, new DevModule(m), new PointF(hw.TotalWidth + 50, hw[0].Top + 10));
            return panel;
        }

        [Fact]
        public void DevicesAndLibrariesGetTheirModulesAddresses()
        {
            // hw[0] is the MC12, hw[1] the EN0000, hw[2] and hw[3] the two IO0842s.
            PrideTro.PrideTro panel = Panel("EN0000", "IO0842", "IO0842");
            HardwareGraphic hw = panel.GetHardWareGraphic();
            var devices = new[]
            {
                new DevElement("input", "input", "急停 单通道"), new DevElement("encoder", "encoder", "安全增量编码器"),
                new DevElement("encoder", "encoder", "安全SSI编码器"), new DevElement("input", "input", "急停 双通道"),
            };
            // Pairs each device with a module index: both the E-stop and the incremental encoder
            // go to the MC12, the SSI encoder to the EN module, and the dual E-stop to the second
            // IO0842.
            foreach (var (device, module) in devices.Zip(new[] { 0, 0, 1, 3 }, (d, m) => (d, m)))
                Drop(panel, "Element", device, Inside(hw[module]));

            // Pins: safety inputs from 1 on the MC12 and from 0x1D on the second IO module,
            // encoders 4 addresses each from 0x100 on the MC12 and from 0x110 on the first EN module.
            var addrLib = new DSAddressLibraryHelper();
            // The address library is initialised before module addresses are taken from it.
            addrLib.DoInitialization_AddrLib();
            typeof(FrmMain).Assembly.GetType("GarroLix.HardGraphicAddressManager").GetMethod("SetGraphicAddress").Invoke(null, new object[] { hw, addrLib });
            hw.CalcElementAddress();
            // The pin's SubId gives the offset; SubId 2 on the MC12 gives address 3.
            Assert.Equal(new[] { 1 + hw[0].Pins[devices[0].ArrPinId[0]].SubId }, devices[0].ArrPinAddr);
            // Each encoder takes four addresses, so SubId 1 on the MC12 gives 0x104.
            Assert.Equal(0x100 + 4 * hw[0].Pins[devices[1].ArrPinId[0]].SubId, devices[1].ArrPinAddr[0]);
            Assert.Equal(0x110 + 4 * hw[1].Pins[devices[2].ArrPinId[0]].SubId, devices[2].ArrPinAddr[0]);
            // Each of the dual E-stop's two pins gets its own address, 0x1D plus its SubId on
            // hw[3].
            Assert.Equal(devices[3].ArrPinId.Select(p => 0x1D + hw[3].Pins[p].SubId), devices[3].ArrPinAddr);

            // Libraries: the MC12's standard devices, its encoder (EPU), the EN module, the two IO modules.
            var cpu = new CpuConfig();
            cpu.GenerateCfgFromHardWare(hw);
            // 20224, 20480 and 20608 are 0x4F00, 0x5000 and 0x5080; the first IO0842 has no
            // devices, so its count is 0.
            Assert.Equal(new[] { 7680, 7936, 20224, 20480, 20608 }, cpu.ElementLibList.Select(l => l.Header.ModbusAddr));
            Assert.Equal(new[] { 1, 1, 1, 0, 1 }, cpu.ElementLibList.Select(l => l.CpuElementCnt));
            // Write step 0 is the header, step i + 1 the i-th device at header + 1 + i; reads take
            // the header twice (its length, then itself).
            CpuElementLiabrary io = cpu.ElementLibList[4];
            // Write steps for one device: 0 at the header 20608, 1 at 20609.
            Assert.Equal(new[] { 20608, 20609 }, new[] { 0, 1 }.Select(io.GetWElementModbusAddrAt));
            Assert.Equal(new[] { 20608, 20608, 20609 }, new[] { 0, 1, 2 }.Select(io.GetRElementModbusAddrAt));
            // With one device, two write steps finish the write, while reading needs three steps,
            // so step 2 has not finished it.
            Assert.True(io.FinishWrite(2) && !io.FinishRead(2));
        }

        /// <summary>A read reply to a TCP request, as the controller sends it.</summary>
        private static JalratoTcpInfoFrame TcpReply(byte[] data)
        {
            // Builds a reply whose header has transaction 1 and protocol 0, a one-byte length of 3
            // plus the data, unit 0x02, read code 0x45, then the byte count high byte first and
            // the data; only the low length byte is set, so data is kept short.
            var reply = new JalratoTcpInfoFrame();
            byte[] bytes = new byte[] { 0, 1, 0, 0, 0, (byte)(3 + data.Length), 0x02, 0x45, (byte)(data.Length >> 8), (byte)data.Length }.Concat(data).ToArray();
            int count = bytes.Length;
            // The count is passed by reference, as the handler takes it.
            reply.ReceivedDataHandle(bytes, ref count);
            return reply;
        }

        [Fact]
        public void FramesCarryTheLibrariesAndRefuseBadReplies()
        {
            // An MC12 alone with one dual E-stop, its library placed at 7680.
            PrideTro.PrideTro panel = Panel();
            Drop(panel, "Element", new DevElement("input", "input", "急停 双通道"), Inside(panel.GetHardWareGraphic()[0]));
            var lib = new CpuElementLiabrary();
            lib.GenerateCpuElementLibrary(panel.GetHardWareGraphic()[0], 7680);

            // TCP: the header is written to 7680 (0x1E00) ...
            var request = new JalratoTcpInfoFrame();
            lib.GenerateWTcpInfoFrame(request, 0);
            byte[] header = request.Data.Take(request.DataLenth).ToArray();
            // Expected: transaction and protocol 0, length 6 plus the header size, unit 0x02,
            // write code 0x46, address 0x1E00, then the byte count.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, (byte)(6 + header.Length), 0x02, 0x46, 0x1E, 0x00, 0, (byte)header.Length }, request.Bsnd.Take(12));
            // ... and read back: the reply rebuilds the library; a changed byte fails its CRC.
            var back = new CpuElementLiabrary(7680);
            // Read step 1 is the header itself (step 0 reads its length); a result of 0 means it
            // parsed.
            Assert.Equal(0, back.ParseFromTcpInfoFrame(TcpReply(header), 1));
            Assert.True(back.HeaderParsedSucceed);
            Assert.Equal(lib.CpuElementCnt, back.CpuElementCnt);
            // The device's bytes follow at the address and length the header gives.
            lib.GenerateWTcpInfoFrame(request, 1);
            byte[] device = request.Data.Take(request.DataLenth).ToArray();
            back.GenerateRTcpInfoFrame(request, 2);
            // Read step 2 comes from the parsed header: address 0x1E01 and the device's byte
            // count, matching what the write used.
            Assert.Equal(new byte[] { 0x1E, 0x01, 0, (byte)device.Length }, request.Bsnd.Skip(8).Take(4));
            back.ParseFromTcpInfoFrame(TcpReply(device), 2);
            Assert.Equal(lib.GetCpuElementCfg(0), back.GetCpuElementCfg(0));
            // Flipping the lowest bit of the last byte changes the data its CRC covers, so a fresh
            // library rejects it with 5003.
            header[header.Length - 1] ^= 1;
            Assert.Equal(5003, new CpuElementLiabrary(7680).ParseFromTcpInfoFrame(TcpReply(header), 1));
            // A reply shorter than its byte count is not complete.
            var shortReply = new JalratoTcpInfoFrame();
            // The count field claims 4 data bytes but only 2 follow, so the frame stays
            // incomplete.
            byte[] part = { 0, 1, 0, 0, 0, 5, 0x02, 0x45, 0, 4, 1, 2 };
            int n = part.Length;
            shortReply.ReceivedDataHandle(part, ref n);
            Assert.False(shortReply.RecvAll);

            // Serial: the request ends with its Modbus CRC, low byte first.
            var serial = new JalratoSerialPortInfoFrame();
            // Read step 1 over the serial link addresses the header at 0x1E00 with unit 0x02 and
            // read code 0x45.
            lib.GenerateRSeInfoFrame(serial, 1);
            byte[] frame = serial.Bsnd.Take(8).ToArray();
            // The last two bytes of the 8-byte request are the CRC of the first six.
            Assert.Equal(JalratoSerialPortInfoFrame.CRCCalc(frame.Take(6).ToArray()), frame.Skip(6));
            Assert.Equal(new byte[] { 0x02, 0x45, 0x1E, 0x00 }, frame.Take(4));

            // UDP discovery: a reply is taken only with its length and its CRC32 right.
            var udp = new UDPFrame();
            // The reply must carry the command it was reset with; byte 6 of the package holds the
            // same 0xA1.
            udp.Reset(0xA1);
            byte[] package = new byte[udp.PckgLenExpected];
            package[0] = 90; package[1] = 165; package[6] = 0xA1; package[9] = 192; package[10] = 168;
            // The CRC32 covers everything from byte 6 on and goes into bytes 2 to 5 in
            // BitConverter's byte order.
            uint crc = CRC.Common_CRC32(package.Skip(6).ToArray(), (ushort)(package.Length - 6));
            BitConverter.GetBytes(crc).CopyTo(package, 2);
            using (var dlg = new frmEthernetConnect())
            {
                Assert.True(dlg.CheckUDPPackageData(package, package.Length, udp));
                // The payload starts at byte 9, so its first two bytes are the 192 and 168 placed
                // there.
                Assert.Equal(new byte[] { 192, 168 }, udp.Data.Take(2));
                // One byte short of the expected length is refused even with a right CRC.
                Assert.False(dlg.CheckUDPPackageData(package, package.Length - 1, udp));
                package[20] ^= 1;
                // A changed byte inside the CRC's range makes the stored CRC wrong, so the package
                // is refused.
                Assert.False(dlg.CheckUDPPackageData(package, package.Length, udp));
            }
        }

        [Fact]
        public void ProjectSavesToAFileAndOpensAgain()
        {
            // A unique temporary name, so runs do not clash; the file is deleted in the second
            // finally block.
            string path = Path.Combine(Path.GetTempPath(), "project-" + Guid.NewGuid() + ".bin");
            FrmMain main = Project(out _);
            try
            {
                // With a full path already set, DoSave writes there.
                Field<ProjectFile>(main, "m_prjctFile").FullPath = path;
                Assert.True(main.DoSave(false));
            }
            finally { main.Dispose(); }

            // The file is encrypted; inside, the version comes before the project.
            byte[] plain = (byte[])typeof(IniHelper).GetMethod("DecryptData", Any).Invoke(null, new object[] { File.ReadAllBytes(path) });
            using (var stream = new MemoryStream(plain))
                Assert.Equal(38, ((ProjectVersionHelper)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(stream)).FileVersionNumber);

            // Passing the path opens the saved file in a fresh main window, as a new start of the
            // program would.
            FrmMain opened = NewMain(path);
            try
            {
                HardwareGraphic hw = Field<PrideTro.PrideTro>(opened, "pnlhc_hwc_center").GetHardWareGraphic();
                Assert.Equal(new[] { ModuleType.TYPE_MC12, ModuleType.TYPE_EX_IO }, hw.ModuleList.Select(m => m.ModuleType).ToArray());
                Assert.Equal(new[] { 3, 1 }, hw.ModuleList.Select(m => m.ElementCount));
                LogicGraphic page = opened.LgcEditGraphicMngr.MPUDalvaZaList.Single();
                PGCmpntFuncBlock and = page.FunctionBlockLayer.GraphList.OfType<PGCmpntFuncBlock>().Single();
                // The AND's two inputs keep one link each and its output keeps both of its links.
                Assert.Equal(new[] { 1, 1, 2 }, and.NodeList.Select(node => node.NodeLinksInfo.Count));
                Assert.True(opened.LgcEditGraphicMngr.CheckProgramCorrectness(false));
                Assert.Equal(38, opened.PrjctCnfg.ProjectVersionHlpr.FileVersionNumber);
            }
            finally { opened.Dispose(); File.Delete(path); }
        }

        [Fact]
        public void ConfigValuesAreWrittenAndReadBack()
        {
            // A copy of the shipped config.ini, encrypted as the program keeps it.
            string ini = Path.GetTempFileName();
            // Overwrites the empty file GetTempFileName created.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(FrmMain).Assembly.Location), "config.ini"), ini, true);
            try
            {
                // Read before any write, to show later writes leave other keys alone.
                string language = IniHelper.getString("configuration", "LanguageType", "", ini);
                IniHelper.writeString("configuration", "TimeIntervalStateQuery", "750", ini);
                IniConfigHelper.IniFile_SetVal(ini, "COM", "LastConnect", "/dev/ttyS1");

                Assert.Equal("750", IniConfigHelper.IniFile_GetVal(ini, "configuration", "TimeIntervalStateQuery"));
                Assert.Equal("/dev/ttyS1", IniHelper.getString("COM", "LastConnect", "", ini));
                Assert.Equal(language, IniConfigHelper.IniFile_GetVal(ini, "configuration", "LanguageType"));
                // A missing key returns the given default.
                Assert.Equal("5", IniHelper.getString("configuration", "NoSuchKey", "5", ini));
                // Keys and values do not appear as plain text in the file.
                Assert.DoesNotContain("LastConnect", File.ReadAllText(ini));
            }
            finally { File.Delete(ini); }
        }

        [Fact]
        public void ShowingABlockLeavesItAsItIs()
        {
            // A switch synchronization with its cascade input on: the cascade input and channels 1A, 1B.
            var block = new CpuFuncBlock(0, 7168) { InputParsCount = 3, InputPars = new byte[6], Config = new byte[] { 1, 0, 0xE8, 3, 0 }, ConfigLenth = 5, Totallength = 16 };
            byte[] stored = block.ToConfigBytes();
            string shown = block.ToJson_fbAttributes(true, "切换同步");
            Assert.Contains("输入1B", shown);
            // Showing twice gives the same text, and the stored bytes match those taken before, so
            // showing changes neither inputs nor config.
            Assert.Equal(shown, block.ToJson_fbAttributes(true, "切换同步"));
            Assert.Equal(stored, block.ToConfigBytes());

            // An error output combination with two error inputs (shown as 2) and outputs 1A, 1B, both set.
            block = new CpuFuncBlock(0, 7168) { InputParsCount = 4, InputPars = new byte[8], Config = new byte[] { 1, 3 }, ConfigLenth = 2, Totallength = 15 };
            stored = block.ToConfigBytes();
            shown = block.ToJson_fbAttributes(true, "错误输出组合");
            Assert.Contains("输出1B", shown);
            Assert.Equal(shown, block.ToJson_fbAttributes(true, "错误输出组合"));
            Assert.Equal(stored, block.ToConfigBytes());
        }

        [Fact]
        public void EveryElementOfARadarZoneSwitchCarriesTheBlocksPorts()
        {
            // Drops a radar zone switch on the MPU page and builds its library to check that every
            // element it fills shares the block's output ports.
            FrmMain main = NewMain();
            try
            {
                // A radar zone switch from the EPU tree whose table fills two library elements.
                var view = Field<DalvaZa.DalvaZa>(main, "dalvaZa_Mpage1");
                PGCompoundTool.s_abstractCompoundTemplate = Field<TemplateManager>(main, "m_templateMngr").GetTemplateByName(R("lidarZoneSwitch"), R("EPUFB"));
                PGCompoundTool.s_strCompoundGraphName = PGCompoundTool.s_strCompoundCustomName = R("lidarZoneSwitch");
                BGTool.SelectTool(BGToolType.TOOL_COMPOUND, view);
                BGTool.GetCurrentTool().OnDragOver(view.GetLogicGraphic(), new Point(300, 100));
                BGTool.GetCurrentTool().OnDragDrop(view.GetLogicGraphic(), new Point(300, 100));
                BGTool.DefaultTool();
                var fb = (PGCmpntFuncBlock)view.GetLogicGraphic().GetFirstGraphByName(R("lidarZoneSwitch"));
                ((Radar_zone_switchAttributes)fb.m_attributes).AGV1.AddRange(new byte[11 * 64]);

                var lib = new CpuFuncLiabrary(0);
                // One block with priority (1, 0) is built into the library passed by reference.
                main.LgcEditGraphicMngr.GeneratePrgrmLibInOrderOfExcution_EPU(new[] { new FBPriorityInfo(1, 0) }, new BGGraph[] { fb }, ref lib, 1);
                Assert.Equal(2, lib.CpuFuncBlocks.Count);
                Assert.NotEmpty(lib[1].OutputPars);
                // The second element's output parameters match the first's.
                Assert.Equal(lib[0].OutputPars, lib[1].OutputPars);
            }
            finally { main.Dispose(); }
        }

        /// <summary>A radar zone switch of the given template on the EPU page, its table set by fill; the JSON text of its second section.</summary>
        private static string SecondSectionShown(string name, Action<FbAttributes> fill)
        {
            FrmMain main = NewMain();
            try
            {
                // The EPU page, so the library is built from an EPU block.
                var view = Field<DalvaZa.DalvaZa>(main, "dalvaZa_Epage1");
                PGCompoundTool.s_abstractCompoundTemplate = Field<TemplateManager>(main, "m_templateMngr").GetTemplateByName(R(name), R("EPUFB"));
                PGCompoundTool.s_strCompoundGraphName = PGCompoundTool.s_strCompoundCustomName = R(name);
                BGTool.SelectTool(BGToolType.TOOL_COMPOUND, view);
                BGTool.GetCurrentTool().OnDragOver(view.GetLogicGraphic(), new Point(300, 100));
                BGTool.GetCurrentTool().OnDragDrop(view.GetLogicGraphic(), new Point(300, 100));
                BGTool.DefaultTool();
                var fb = (PGCmpntFuncBlock)view.GetLogicGraphic().GetFirstGraphByName(R(name));
                fill(fb.m_attributes);

                var lib = new CpuFuncLiabrary(0);
                main.LgcEditGraphicMngr.GeneratePrgrmLibInOrderOfExcution_EPU(new[] { new FBPriorityInfo(1, 0) }, new BGGraph[] { fb }, ref lib, 1);
                string shown = lib.ToJson_epu(true, main.LgcEditGraphicMngr, 1);
                // Cuts from the first "Section" resource text followed by 2; if it is absent,
                // IndexOf gives -1 and Substring throws.
                return shown.Substring(shown.IndexOf(R("Section") + "2"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void EverySectionOfARadarZoneSwitchShowsItsConditions()
        {
            // Tables of two sections, all zero, with condition 1 not enabled: the second section shows it so too.
            string second = SecondSectionShown("lidarZoneSwitch", a =>
            {
                var attributes = (Radar_zone_switchAttributes)a;
                attributes.AGV1.Clear();
                // 11 × 66 zero bytes give this template a table of two sections.
                attributes.AGV1.AddRange(new byte[11 * 66]);
                attributes.Enable_condition1 = 1;
            });
            Assert.Contains(R("Condition") + " 1:" + R("disable"), second);
            Assert.DoesNotContain(R("Condition") + " 1:0", second);

            second = SecondSectionShown("lidarZoneSwitch2", a =>
            {
                var attributes = (Radar_zone_switch2Attributes)a;
                attributes.AGV1.Clear();
                // The second template takes 13 × 66 bytes for two sections, and its radar config
                // way fields are both set to 0.
                attributes.AGV1.AddRange(new byte[13 * 66]);
                attributes.Enable_condition1 = 1;
                attributes.M_dfcZoneSwtchConfigWay_Radar1 = attributes.M_dfcZoneSwtchConfigWay_Radar2 = 0;
            });
            Assert.Contains(R("Condition") + " 1:" + R("disable"), second);
            Assert.DoesNotContain(R("Condition") + " 1:0", second);
        }
    }
}
