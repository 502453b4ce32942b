using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalvaZa;
using DORROVAN;
using GarroLix;
using Xunit;

namespace Tests
{
    [CollectionDefinition("Device", DisableParallelization = true)]
    public class DeviceCollection : ICollectionFixture<DeviceCollection.MainWindow>
    {
        /// <summary>Ends the main window's thread once the device tests are done: a thread still
        /// drawing while the test domain unloads and finalizes its fonts can make libgdiplus free
        /// a font twice and abort the process.</summary>
        public sealed class MainWindow : IDisposable
        {
            public void Dispose()
            {
                DeviceTests.EndMainWindow();
            }
        }
    }

    /// <summary>The device jobs against stubs/DeviceStandIn, driven through FrmMain as the program does.</summary>
    [Collection("Device")]
    public class DeviceTests : IDisposable
    {
        private Process m_standIn;
        private string m_serialLink;
        /// <summary>The pty the serial dialog is to choose, as the system's port list names it.</summary>
        private static string s_serialPort;
        private static FrmMain s_main;
        private static Thread s_ui;
        private readonly FrmMain m_main;
        private readonly int m_port;

        public DeviceTests()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            m_port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // One main window a process (its Load fills static tables once), on one thread of its
            // own, since xunit runs each test on a pool thread of its choice.
            if (s_main == null)
            {
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread ui = new Thread(() =>
                {
                    s_main = new FrmMain("");
                    s_main.Load += (s, e) => ready.Set();
                    AnswerMessages();
                    Application.Run(s_main);
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.IsBackground = true;
                ui.Start();
                ready.WaitOne(60000);
                s_ui = ui;
            }
            m_main = s_main;
            lock (s_messages)
                s_messages.Clear();
        }

        public void Dispose()
        {
            try
            {
                foreach (string thread in new[] { "tcpThread", "serialTherad" })
                {
                    Thread t = (Thread)Get(thread);
                    if (t != null && t.IsAlive)
                    {
                        OnUi(() => m_main.DoDisconnect());
                        t.Join(5000);
                    }
                }
            }
            finally
            {
                StopStandIn();
            }
        }

        /// <summary>Disposes the main window on its thread (closing it would run the program's quit,
        /// which ends the process), so that its message loop and thread end.</summary>
        internal static void EndMainWindow()
        {
            if (s_main == null)
                return;
            s_main.Invoke((Action)(() =>
            {
                s_answer.Stop();
                s_main.Dispose();
            }));
            s_ui.Join(30000);
        }

        private void StopStandIn()
        {
            if (m_standIn != null && !m_standIn.HasExited)
                m_standIn.Kill();
            if (m_serialLink != null)
                File.Delete(m_serialLink);
        }

        /// <summary>Runs a test's steps on the main window's thread, as the program's clicks run.</summary>
        private void OnUi(Action steps)
        {
            Exception failure = null;
            m_main.Invoke((Action)(() =>
            {
                try
                {
                    steps();
                }
                catch (Exception e)
                {
                    failure = e;
                }
            }));
            if (failure != null)
            {
                // A failed step can leave the program's link and threads mid-job, which the next
                // tests would only wait out: the run ends here, with no stand-in or pty pair left
                // holding the run's output open.
                Console.WriteLine("[FAIL] device test step: " + failure);
                StopStandIn();
                Environment.Exit(1);
            }
        }

        private static string Repo([System.Runtime.CompilerServices.CallerFilePath] string file = "")
        {
            return Path.GetDirectoryName(Path.GetDirectoryName(file));
        }

        private void StartStandIn(string args = "", string netns = null)
        {
            string mono = netns == null ? "" : "netns exec " + netns + " mono ";
            ProcessStartInfo psi = new ProcessStartInfo(netns == null ? "mono" : "ip", mono + Repo() + "/stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe --udp-port 0 --tcp-port " + m_port + " " + args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            m_standIn = Process.Start(psi);
            m_standIn.StandardOutput.ReadLine();
            if (netns != null)
                m_standIn.StandardOutput.ReadLine();   // discovery listens too
            StreamReader output = m_standIn.StandardOutput;
            new Thread(() => { while (output.ReadLine() != null) { } }) { IsBackground = true }.Start();
        }

        private static string R(string name)
        {
            return new System.Resources.ResourceManager("GarroLix.Properties.Resources", typeof(FrmMain).Assembly).GetString(name);
        }

        private object Get(string field)
        {
            return typeof(FrmMain).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(m_main);
        }

        private void Set(string field, object value)
        {
            typeof(FrmMain).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(m_main, value);
        }

        private object Call(string method, params object[] args)
        {
            return typeof(FrmMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(m_main, args);
        }

        /// <summary>Answers the next modal MessageBox or dialog with OK and remembers its text.</summary>
        private static string s_lastMessage;

        private static readonly System.Collections.Generic.List<string> s_messages = new System.Collections.Generic.List<string>();
        private static System.Windows.Forms.Timer s_answer;
        private static readonly System.Collections.Generic.HashSet<Form> s_answered = new System.Collections.Generic.HashSet<Form>();

        /// <summary>Closes every modal MessageBox with its default button and keeps its text.</summary>
        private static void AnswerMessages()
        {
            if (s_answer != null)
                return;
            s_answer = new System.Windows.Forms.Timer { Interval = 100 };
            s_answer.Tick += (s, e) =>
            {
                Form[] open;
                bool boxOpen;
                try
                {
                    open = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.IsHandleCreated && !s_answered.Contains(f)).ToArray();
                    boxOpen = Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm");
                }
                catch (InvalidOperationException)
                {
                    return;   // a form of another thread opened or closed meanwhile
                }
                foreach (Form f in open)
                {
                    Form form = f;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        lock (s_messages)
                            s_messages.Add(text == null ? form.Text : (string)text.GetValue(form));
                        s_answered.Add(form);
                        form.BeginInvoke((Action)(() => form.DialogResult = DialogResult.OK));
                    }
                    else if (form is Dlg_refreshTimeSetting)
                    {
                        s_answered.Add(form);
                        form.BeginInvoke((Action)(() =>
                        {
                            ((NumericUpDown)form.Controls.Find("nudQueryInterval", true)[0]).Value = 12;
                            form.DialogResult = DialogResult.OK;
                        }));
                    }
                    else if (form is Dlg_onlineSimSetting)
                    {
                        s_answered.Add(form);
                        form.BeginInvoke((Action)(() => ((Button)form.Controls.Find("btn_ok", true)[0]).PerformClick()));
                    }
                    else if (form is FrmSerialConnect)
                    {
                        // The dialog scans the ports as it opens; once its end-of-scan message is
                        // closed, the stand-in's port is chosen and linked (cancelled if not found).
                        bool scanned;
                        lock (s_messages)
                            scanned = s_messages.Contains(R("searchComplet"));
                        if (scanned && !boxOpen)
                        {
                            ListView list = (ListView)form.Controls.Find("LvDeviceInfo", true)[0];
                            ListViewItem item = list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[4].Text == s_serialPort + " ");
                            s_serialVersion = item == null ? null : item.SubItems[3].Text;
                            s_answered.Add(form);
                            form.BeginInvoke((Action)(() =>
                            {
                                if (item == null)
                                {
                                    form.DialogResult = DialogResult.Cancel;
                                    return;
                                }
                                item.Selected = true;
                                ((Button)form.Controls.Find("bt_seriallink", true)[0]).PerformClick();
                            }));
                        }
                    }
                    else if (form is frmConfigBaud)
                    {
                        // Reads the network parameters and the USB rate, writes the next rate, puts another in the box and
                        // reads again, so the box and the config end with the device's value; OK.
                        s_answered.Add(form);
                        form.BeginInvoke((Action)(() =>
                        {
                            Func<string, Button> button = name => (Button)form.Controls.Find(name, true)[0];
                            ComboBox usb = (ComboBox)form.Controls.Find("comb_usb", true)[0];
                            button("btn_tcpRead").PerformClick();
                            button("btn_read").PerformClick();
                            button("btn_edit").PerformClick();
                            s_baudWritten = (usb.SelectedIndex + 1) % usb.Items.Count;
                            usb.SelectedIndex = s_baudWritten;
                            button("btn_okandwrite").PerformClick();
                            usb.SelectedIndex = (s_baudWritten + 1) % usb.Items.Count;
                            button("btn_read").PerformClick();
                            button("button_ok").PerformClick();
                        }));
                    }
                    else if (form is Form1)
                    {
                        s_answered.Add(form);
                        form.BeginInvoke((Action)(() => ((Button)form.Controls.Find(s_cancelConfirm ? "btn_cancel" : "btn_confirm", true)[0]).PerformClick()));
                    }
                }
            };
            s_answer.Start();
        }

        /// <summary>The version the serial search showed in the stand-in's row.</summary>
        private static string s_serialVersion;

        /// <summary>The configuration confirm is answered with cancel.</summary>
        private static bool s_cancelConfirm;

        /// <summary>The USB rate index the interface dialog wrote.</summary>
        private static int s_baudWritten = -1;

        private static void Pump(Func<bool> done, int ms = 15000)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!done() && w.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Connects over TCP as DoConnect does once the dialog gave the device address.</summary>
        private void Connect()
        {
            DeviceNetworkInfo device = new DeviceNetworkInfo { IpAddr = new byte[] { 127, 0, 0, 1 }, SubNetMask = new byte[] { 255, 255, 255, 0 }, NetGate = new byte[] { 127, 0, 0, 1 } };
            Set("m_netInfoSelectedDev", device);
            Set("m_strDstIP", "127.0.0.1");
            Set("m_tcpPort", m_port);
            ((ToolStripComboBox)Get("toolStripComboBox1")).SelectedIndex = 0;   // Ethernet
            Thread t = new Thread(() => Call("RecvAndSendThreadFuncTCP"));
            t.IsBackground = true;
            Set("tcpThread", t);
            t.Start();
            m_main.m_bEnd_oneTask = false;
            Pump(() => m_main.m_bEnd_oneTask);
            Assert.Equal(2, m_main.commandMode);
        }

        [Fact]
        public void ConnectsAndDisconnects()
        {
            OnUi(() =>
            {
                StartStandIn();
                Connect();
                Assert.Equal(2, m_main.commandMode);
                Assert.Contains(R("connectSucess"), s_messages);
                Thread t = (Thread)Get("tcpThread");
                m_main.DoDisconnect();
                Pump(() => !t.IsAlive);
                Assert.Contains(R("connectDown"), s_messages);
            });
        }

        [Fact]
        public void EthernetFindsTheDeviceSetsItsIpConnectsAndDisconnects()
        {
            // .ci/test runs this process in a network namespace whose one Ethernet link, a veth
            // pair, leads to the stand-in's namespace; this side is 192.168.77.1/24.
            string netns = Environment.GetEnvironmentVariable("DEVICE_NETNS");
            string iface = Environment.GetEnvironmentVariable("DEVICE_IFACE");
            Assert.True(netns != null && iface != null, "no device network namespace: run the device tests through .ci/test, as root");
            StartStandIn("--listen 0.0.0.0 --udp-port 37788 --ip 192.168.78.2 --apply-ip " + iface, netns);
            m_main.BeginInvoke((Action)(() =>
            {
                ToolStripComboBox mode = (ToolStripComboBox)Get("toolStripComboBox1");
                mode.SelectedIndex = mode.Items.IndexOf(R("ethernet"));
                m_main.m_bEnd_oneTask = false;
                Call("tlspButton_connect_Click", null, EventArgs.Empty);
            }));
            frmEthernetConnect dlg = null;
            Until(() => (dlg = Application.OpenForms.OfType<frmEthernetConnect>().FirstOrDefault()) != null);
            try
            {
                ListView found = (ListView)Field(dlg, "lvDeviceInfo");
                Until(() => s_messages.Contains(R("searchComplet")));
                Assert.Equal(1, Ui(() => found.Items.Count));
                // Found in another segment: the dialog refuses to connect.
                Ui(() =>
                {
                    found.Items[0].Selected = true;
                    ((Button)Field(dlg, "bnConnect")).PerformClick();
                    return 0;
                });
                Assert.Contains(R("IPNetworkSegment"), s_messages);
                Assert.True(Ui(() => dlg.Visible));
                // Set its IP into this segment, then connect.
                Ui(() =>
                {
                    ((TextBox)Field(dlg, "tbIPM3")).Text = "77";
                    ((TextBox)Field(dlg, "tbGateM3")).Text = "77";
                    ((Button)Field(dlg, "btIPConfigurateUdp")).PerformClick();
                    return 0;
                });
                Until(() => s_messages.Contains(R("IPChangeSuccess")) || s_messages.Contains(R("IPChangeFail")), 30000);
                Assert.Contains(R("IPChangeSuccess"), s_messages);
                Ui(() =>
                {
                    ((Button)Field(dlg, "bnConnect")).PerformClick();
                    return 0;
                });
                Until(() => m_main.m_bEnd_oneTask);
                Assert.Equal("192.168.77.2", Get("m_strDstIP"));
                Assert.Equal(2, m_main.commandMode);
                Assert.Contains(R("connectSucess"), s_messages);
                Thread t = (Thread)Get("tcpThread");
                Ui(() => Call("tlspButton_disconnect_Click", null, EventArgs.Empty));
                Assert.True(t.Join(15000));
                Assert.Contains(R("connectDown"), s_messages);
            }
            finally
            {
                Ui(() => { if (dlg != null && dlg.Visible) dlg.Close(); return 0; });   // a failed step leaves no dialog open
            }
        }

        /// <summary>Runs on the main window's thread, also while a modal dialog of the program is open.</summary>
        private T Ui<T>(Func<T> f)
        {
            return (T)m_main.Invoke(f);
        }

        /// <summary>Waits on the test's thread while the main window's thread goes on.</summary>
        private void Until(Func<bool> done, int ms = 15000)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!Ui(() => { lock (s_messages) return done(); }) && w.ElapsedMilliseconds < ms)
                Thread.Sleep(100);
        }

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void AccountsLogOnChangeResetAddAndLogOut()
        {
            OnUi(() =>
            {
                StartStandIn();
                Connect();
                Assert.Equal(0, m_main.DealUserLog(UsrOperationType.LOGON, "super#123456"));
                Assert.Equal(1, m_main.DealUserLog(UsrOperationType.LOGON, "super#000000"));
                Assert.True((bool)Get("m_bLogon"));
                Assert.Equal(1, m_main.DealUserLog(UsrOperationType.ADDADMIN, "admin1#111111"));
                Assert.Equal(1, m_main.DealUserLog(UsrOperationType.CHANGEPWD, "super#222222"));
                Assert.Contains(R("superPasswordSucess"), s_messages);
                Assert.Equal(1, m_main.DealUserLog(UsrOperationType.LOGON, "admin1#111111"));
                Assert.Equal(1, m_main.DealUserLog(UsrOperationType.LOGOUT, ""));
                Assert.False((bool)Get("m_bLogon"));
                Assert.Equal(0, m_main.DealUserLog(UsrOperationType.LOGON, "super#000000"));
                Assert.Equal(1, m_main.DealUserLog(UsrOperationType.RESETPWD, "super#000000"));
                Assert.Equal(1, m_main.DealUserLog(UsrOperationType.LOGON, "super#000000"));
            });
        }

        [Fact]
        public void DownloadsTheConfiguration()
        {
            OnUi(() =>
            {
                StartStandIn();
                Connect();
                Assert.Equal(1, m_main.DealUserLog(UsrOperationType.LOGON, "super#000000"));
                Call("DoWriteCfgProcess");
                Assert.Contains(R("configDataVerifySucess"), s_messages);
                Assert.Contains(R("configHasEffect2"), s_messages);
                Assert.True(((ProjectConfig)Get("m_prjctCnfg")).IsValidity);
            });
        }

        [Fact]
        public void CancelAtTheConfirmLeavesTheLinkUsable()
        {
            StartStandIn();
            OnUi(() =>
            {
                Connect();
                ToolStripMenuItem status = (ToolStripMenuItem)Get("tlspmenuitem_cfgIsConsistentPhys");
                // Without a logon nothing is sent and no module check is made: the consistency
                // item stays hidden, as a connect leaves it.
                m_main.SwitchLogStatus(false);
                status.Visible = false;
                m_main.DoWriteCfg();
                Assert.Contains(R("logFirst"), s_messages);
                Assert.False(status.Available);
                Assert.Equal(1, m_main.DealUserLog(UsrOperationType.LOGON, "super#000000"));
                s_cancelConfirm = true;
                m_main.DoWriteCfg();
                s_cancelConfirm = false;
                Assert.False(((ProjectConfig)Get("m_prjctCnfg")).IsValidity);
                Assert.True(((ToolStripButton)Get("tlspButton_disconnect")).Enabled);
                Assert.True(((ToolStripButton)Get("tlspButton_write")).Enabled);
                Assert.Equal(R("configActual"), status.Text);
                // A module more in the project than in the device: the module check refuses the
                // next download, and the status says so.
                PrideTro.DevModule module = new PrideTro.DevModule("EN0000");
                PrideTro.PrideTro panel = (PrideTro.PrideTro)Get("pnlhc_hwc_center");
                panel.GetHardWareGraphic().AddModule(module);
                try
                {
                    m_main.DoWriteCfg();
                }
                finally
                {
                    panel.RemoveModule(module);
                }
                Assert.Equal(R("configNoActual"), status.Text);
            });
        }

        [Fact]
        public void DownloadReportsAReadBackMismatch()
        {
            OnUi(() =>
            {
                StartStandIn("--faulty-address 1200");
                Connect();
                Assert.Equal(1, m_main.DealUserLog(UsrOperationType.LOGON, "super#000000"));
                Call("DoWriteCfgProcess");
                Assert.Contains(R("dataVaildationFail"), s_messages);
            });
        }

        [Fact]
        public void UploadsAndRecoversTheProject()
        {
            StartStandIn();
            OnUi(() =>
            {
                Connect();
                Assert.Equal(1, m_main.DealUserLog(UsrOperationType.LOGON, "super#000000"));
                Call("DoWriteCfgProcess");
                ProjectConfig downloaded = (ProjectConfig)Get("m_prjctCnfg");
                // The dropped link's thread ends before the next one starts (they share the frames).
                Thread t = (Thread)Get("tcpThread");
                Pump(() => !t.IsAlive);
                Connect();
                m_main.m_bEnd_oneTask = false;
                m_main.DoReadCfgProcess();
                ProjectConfig recovered = (ProjectConfig)Get("m_prjctCnfg");
                Assert.True((bool)Get("_bCfgReadSucc"));
                Assert.NotSame(downloaded, recovered);
                Assert.True(recovered.IsValidity);
            });
        }

        [Fact]
        public void QueriesTheFaultLog()
        {
            StartStandIn("--fault 18");
            OnUi(() =>
            {
                Connect();
                DataGridView log = (DataGridView)Get("dgv_showFltLogInFLQ");
                Assert.True(m_main.DoErrorLogQueryTask(true));    // history
                Assert.Equal(1, log.Rows.Count);
                Assert.Equal("18", "" + log.Rows[0].Cells[log.ColumnCount - 1].Value);
                Assert.NotEqual("", "" + log.Rows[0].Cells[6].Value);   // the fault table's text
                Assert.True(m_main.DoErrorLogQueryTask(false));   // current
                Assert.Equal("18", "" + log.Rows[0].Cells[log.ColumnCount - 1].Value);
                Assert.Contains(R("QueryComplete"), s_messages);
            });
        }

        [Fact]
        public void QueriesTheStates()
        {
            StartStandIn();
            OnUi(() =>
            {
                DownloadAndConnectAgain();
                m_main.m_bEnd_oneTask = false;
                m_main.DoReadCfgProcess();
                FlowLayoutPanel panels = (FlowLayoutPanel)Get("flowLP_stateShow");
                Assert.True(panels.Controls.Count > 2);   // system, end and one panel a module
                Assert.True(m_main.DoRealTimeStateQuery());
                // The device accepted the configuration and has no fault: the system state is normal.
                System.Collections.IList graphs = (System.Collections.IList)typeof(StateShowGP.StateShowGP).GetField("m_stateGraphList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panels.Controls[0]);
                string normal = new System.Resources.ResourceManager("StateShowGP.Properties.StateResource", typeof(StateShowGP.StateShowGP).Assembly).GetString("normal");
                // A round of the program's query: its reply wait (5 s) and its pause (interval x 100 ms), twice.
                Pump(() => ((DORROVAN.BGText)graphs[1]).TextContent == normal, 2 * (5000 + 100 * m_main.StateQueryInterval));
                Assert.Equal(normal, ((DORROVAN.BGText)graphs[1]).TextContent);
            });
        }

        private PGCmpntBase m_input;

        /// <summary>A new project with an input, a NOT block and an output on the main module's MPU
        /// page, placed as the program's drops and links place them; gives the output's pin.</summary>
        private BGNode NotOfAnInput()
        {
            m_main.DoNew();
            SimulationTests.DropElement(m_main, "急停 单通道");
            SimulationTests.DropElement(m_main, "PNP输出 单通道");
            m_input = SimulationTests.DropOnPage(m_main, ((TreeView)Get("treeView_MPU_input")).Nodes["MC120"].Nodes[0], new Point(100, 100));
            PGCmpntBase not = SimulationTests.DropOnPage(m_main, SimulationTests.Flatten(((TreeView)Get("treeView_MPU_function")).Nodes).First(n => n.Text == SimulationTests.R("not")), new Point(300, 100));
            PGCmpntBase output = SimulationTests.DropOnPage(m_main, ((TreeView)Get("tv_MPU_output")).Nodes["MC120"].Nodes[0], new Point(500, 100));
            SimulationTests.Mouse(m_main, SimulationTests.Center(m_input.NodeList[0]), SimulationTests.Center(not.NodeList.First(n => n.NodeType == NodeType.INPUT)));
            SimulationTests.Mouse(m_main, SimulationTests.Center(not.NodeList.First(n => n.NodeType == NodeType.OUTPUT)), SimulationTests.Center(output.NodeList[0]));
            return output.NodeList[0];
        }

        /// <summary>Downloads the project with the NOT page; connected again and logged on as super.</summary>
        private BGNode DownloadNotOfAnInput()
        {
            BGNode result = NotOfAnInput();
            DownloadAndConnectAgain();
            return result;
        }

        /// <summary>Connects, logs on as super and downloads the project; connected again and logged on.</summary>
        private void DownloadAndConnectAgain()
        {
            Connect();
            Assert.Equal(1, m_main.DealUserLog(UsrOperationType.LOGON, "super#000000"));
            Call("DoWriteCfgProcess");
            // The project's network settings differ from the device's: the program has dropped the link.
            Assert.Contains(R("configHasEffect2"), s_messages);
            Thread t = (Thread)Get("tcpThread");
            Pump(() => !t.IsAlive);
            Connect();
            Assert.Equal(1, m_main.DealUserLog(UsrOperationType.LOGON, "super#000000"));
        }

        [Fact]
        public void RunsTheApplicationAndMonitorsOnline()
        {
            StartStandIn("--inputs FFFFFF");
            OnUi(() =>
            {
                BGNode result = DownloadNotOfAnInput();
                Call("tlspButton_runAPP_Click", null, EventArgs.Empty);
                // The device runs NOT of its input, which is on: the page shows 1 on the input's pin, 0 on the output's.
                Pump(() => m_input.NodeList[0].NodeValue == 1);
                Assert.True(BGGraph.s_bOnlineMonitorMode);
                Assert.Equal(1, m_input.NodeList[0].NodeValue);
                Assert.Equal(0, result.NodeValue);
                Call("tlspButton_runAPP_Click", null, EventArgs.Empty);
                Pump(() => !BGGraph.s_bOnlineMonitorMode);
                Assert.Equal(0, m_input.NodeList[0].NodeValue);
            });
        }

        [Fact]
        public void ForcesAnInputInForcedSimulation()
        {
            StartStandIn();
            OnUi(() =>
            {
                BGNode result = DownloadNotOfAnInput();
                Call("tlspButton_diagnose_Click", null, EventArgs.Empty);
                Assert.True(BGGraph.s_bForcedSimMode);
                Pump(() => result.NodeValue == 1);
                Assert.Equal(1, result.NodeValue);
                // A click on the input opens its force menu; forced to 1, the device's NOT gives 0.
                DalvaZa.DalvaZa page = (DalvaZa.DalvaZa)Get("dalvaZa_Mpage1");
                FieldInfo force1 = typeof(DalvaZa.DalvaZa).GetField("tsmi_force1", BindingFlags.Instance | BindingFlags.NonPublic);
                Action force = () =>
                {
                    SimulationTests.Mouse(m_main, SimulationTests.Center(m_input), SimulationTests.Center(m_input));
                    typeof(DalvaZa.DalvaZa).GetMethod("contextMenuStrip_force_ItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(page, new object[] { page, new ToolStripItemClickedEventArgs((ToolStripItem)force1.GetValue(page)) });
                    Pump(() => result.NodeValue == 0);
                    Assert.Equal(0, result.NodeValue);
                };
                force();
                Call("tlspButton_diagnose_Click", null, EventArgs.Empty);
                Pump(() => !BGGraph.s_bForcedSimMode && !BGGraph.s_bOnlineMonitorMode);
                Assert.False(BGGraph.s_bForcedSimMode);
                // Run again, the device reads its physical input (0) again: NOT gives 1.
                Call("tlspButton_runAPP_Click", null, EventArgs.Empty);
                Pump(() => result.NodeValue == 1);
                Assert.Equal(1, result.NodeValue);
                // Forced again, then a download: the new configuration runs from the physical input.
                Call("tlspButton_diagnose_Click", null, EventArgs.Empty);
                Assert.True(BGGraph.s_bForcedSimMode);
                force();
                m_main.DoWriteCfg();
                Assert.False(BGGraph.s_bForcedSimMode);
                Thread t = (Thread)Get("tcpThread");
                Pump(() => !t.IsAlive);
                Connect();
                Assert.Equal(1, m_main.DealUserLog(UsrOperationType.LOGON, "super#000000"));
                Call("tlspButton_runAPP_Click", null, EventArgs.Empty);
                Pump(() => result.NodeValue == 1);
                Assert.Equal(1, result.NodeValue);
                Call("tlspButton_runAPP_Click", null, EventArgs.Empty);
                Pump(() => !BGGraph.s_bOnlineMonitorMode);
            });
        }

        /// <summary>Serves the serial protocol on the stand-in's pty, linked where the system lists
        /// serial ports (/dev/ttyUSB…).</summary>
        private void StartSerialStandIn()
        {
            m_serialLink = s_serialPort = "/dev/ttyUSB" + m_port;
            StartStandIn("--serial " + m_serialLink);
            Stopwatch w = Stopwatch.StartNew();
            while (!File.Exists(m_serialLink) && w.ElapsedMilliseconds < 5000)
                Thread.Sleep(20);
        }

        [Fact]
        public void FindsTheSerialPortDownloadsAndDisconnects()
        {
            StartSerialStandIn();
            // A reply to an earlier probe, left in the pty while the program's end was closed.
            using (System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(s_serialPort, 230400))
            {
                port.Open();
                port.Write(new byte[] { 0x02, 0x45, 0x70, 0x00, 0x00, 0x28, 0xD6, 0xE8 }, 0, 8);
                Thread.Sleep(500);
            }
            ToolStripComboBox link = (ToolStripComboBox)Get("toolStripComboBox1");
            OnUi(() =>
            {
                try
                {
                    link.SelectedIndex = 1;   // serial
                    Call("DoConnect");
                    Assert.Contains(R("searchComplet"), s_messages);
                    Assert.Equal(s_serialPort, Get("m_portname"));
                    // The device answers at its USB rate only, a new one's 230400.
                    Assert.Equal(230400, Get("m_bandrate"));
                    Assert.Equal("1.0.0.0", s_serialVersion);
                    Pump(() => m_main.commandMode == 2 && s_messages.Contains(R("connectSucess")));
                    Assert.Equal(2, m_main.commandMode);
                    Assert.Contains(R("connectSucess"), s_messages);
                    Assert.Equal(1, m_main.DealUserLog(UsrOperationType.LOGON, "super#000000"));
                    Call("DoWriteCfgProcess");
                    Assert.Contains(R("configDataVerifySucess"), s_messages);
                    // The project's USB rate is the link's: the link stays, and the project reads back.
                    Assert.Contains(R("configHasEffect"), s_messages);
                    Set("_bCfgReadSucc", false);
                    m_main.DoReadCfgProcess();
                    Assert.True((bool)Get("_bCfgReadSucc"));
                    Thread t = (Thread)Get("serialTherad");
                    m_main.DoDisconnect();
                    Pump(() => !t.IsAlive);
                    Assert.False(t.IsAlive);
                    Assert.Contains(R("connectDown"), s_messages);
                }
                finally
                {
                    link.SelectedIndex = 0;
                }
            });
        }

        [Fact]
        public void ReadsAndWritesTheInterfaceParameters()
        {
            StartStandIn();
            OnUi(() =>
            {
                DownloadAndConnectAgain();
                DateTime before = SystemIndependentConfig.lastEditTime;
                Call("tlspButton_baud_Click", null, EventArgs.Empty);
                Assert.Contains(R("RNetParaSucces"), s_messages);
                Assert.Contains(R("RinterfaceSuccess"), s_messages);
                Assert.Contains(R("WinterfaceSuccess") + "!", s_messages);
                Assert.Equal(s_baudWritten, ((ProjectConfig)Get("m_prjctCnfg")).SysIndpndntConfig.USBBaudRate);
                Assert.True(SystemIndependentConfig.lastEditTime > before);
            });
        }

        [Fact]
        public void SavesTheStateQueryIntervalToConfigIni()
        {
            string ini = (string)Get("m_sConfigIniPath");
            string before = IniHelper.getString("configuration", "TimeIntervalStateQuery", "5", ini);
            try
            {
                OnUi(() => Call("tlspButton_setQueryInterval_Click", null, EventArgs.Empty));
                Assert.Equal(12, m_main.StateQueryInterval);
                Assert.Equal("12", IniHelper.getString("configuration", "TimeIntervalStateQuery", "", ini));
            }
            finally
            {
                IniHelper.writeString("configuration", "TimeIntervalStateQuery", before, ini);
            }
        }
    }
}
