/*
 * Handles the main form's project file commands (new, open, save, save as, quit) plus connecting,
 * disconnecting, tab switching, drag cancellation and forced-input requests. Toolbar buttons and
 * menu items call the same shared routines: DoNew, DoOpen, DoSave, DoDisconnectEx and DoQuit.
 * Open, new, quit and form closing each ask about unsaved changes first, and each leaves
 * simulation before anything is written or loaded. DoSave and OpenConfigFile both finish by giving
 * the hardware, logic and system-config edit and save stamps one shared value.
 * cpuConfig.ConnectMode and heartingFlag are shared state: DoConnect sets ConnectMode to 0 for TCP
 * or 1 for serial, and tab changes read and toggle heartingFlag.
 */
namespace GarroLix
{
    using DalvaZa;
    using System;
    using System.IO;
    using System.Management;
    using System.Windows.Forms;

    public partial class FrmMain : Form
    {
        /// <summary>
        /// Only two property names do anything; any other value of m_strProperty is ignored. The
        /// checks are separate ifs rather than else-if, but one string cannot equal both names, so
        /// at most one branch runs.
        /// </summary>
        private void dalvaZa_page_SetForceEvent(object sender, SetForceEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (e.m_strProperty == "SelectInputGraphByNameInForce")
            {
                // Split with a count of 5 gives at most five parts, so any further '#' stays
                // inside the fifth part. Fewer than five parts returns without action. Example:
                // "2#1001#IN1#3#1" becomes unit type 2, id 1001, name "IN1", value 3 and true,
                // because any nonzero integer converts to true. Text that is not numeric makes
                // long.Parse or Convert.ToInt32 throw FormatException.
                string[] strArray = e.m_strPara.Split(new char[] { '#' }, 5);
                if (strArray.Length != 5)
                {
                    return;
                }
                this.m_dalvaZaMngr.SelectInputGraphByNameInForceMode(
                    (LogicUnitType)Convert.ToInt32(strArray[0]),
                    long.Parse(strArray[1]),
                    strArray[2],
                    Convert.ToInt32(strArray[3]),
                    Convert.ToBoolean(Convert.ToInt32(strArray[4])));
            }
            if (e.m_strProperty == "TriggerSendForcedInput")
            {
                this.DoForcedInputsTransmit();
            }
        }

        /// <summary>
        /// Runs repeatedly during a drag from the input tree. Escape cancels on the active view
        /// even when that view has no parent. A drop is handled only when the view is attached to a
        /// parent. Any other drag action passes through untouched.
        /// </summary>
        private void treeView_MPU_input_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                if (m_activeGraphicView != null)
                {
                    m_activeGraphicView.CancelInvalidDragDropOper(true, -1);
                }
            }
            else if ((e.Action == DragAction.Drop) && (m_activeGraphicView != null) && (m_activeGraphicView.Parent != null))
            {
                // The cursor position, in screen coordinates, is tested against the view's client
                // area mapped to the screen: outside passes 1 and inside passes 0. Escape
                // passes true with -1.
                if (!m_activeGraphicView.RectangleToScreen(m_activeGraphicView.ClientRectangle).Contains(System.Windows.Forms.Control.MousePosition))
                {
                    m_activeGraphicView.CancelInvalidDragDropOper(false, 1);
                }
                else
                {
                    m_activeGraphicView.CancelInvalidDragDropOper(false, 0);
                }
            }
        }

        /// <summary>
        /// Leaving the logic editor ends simulation. The rest depends on whether the state-query
        /// tab is now selected. ConnectMode 1 (serial) together with heartingFlag changes which
        /// online-thread switch happens.
        /// </summary>
        private void tbCtrl_Main_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage selectedTab = this.tbCtrl_Main.SelectedTab;

            if ((selectedTab != this.tbCtrl_Main.TabPages["tbPg_logicEditor"]) && DORROVAN.BGGraph.s_bSimulationMode)
            {
                this.ExitSimulationMode();
            }

            // On any tab except state query, the online thread goes back to monitoring, except
            // over serial with heartingFlag false. In that case only the flag is set, so the next
            // such change does switch the thread.
            if (selectedTab != this.tbCtrl_Main.TabPages["tbPg_stateQuery"])
            {
                if (DORROVAN.BGGraph.s_mode != DORROVAN.GraphMode.MODE_EDIT)
                {
                    // 优先切换StateQuery线程到空闲态
                    this.SwitchStateQueryThreadToIdleForOutter();
                }

                if ((cpuConfig.ConnectMode != 1) || heartingFlag)
                {
                    SwitchOnlineThreadFromIdleToMonitorForNotOnlineFunc();
                }
                else
                {
                    heartingFlag = true;
                }
            }
            else
            {
                if (DORROVAN.BGGraph.s_mode != DORROVAN.GraphMode.MODE_EDIT)
                {
                    // On entering state query outside edit mode, a serial link with the flag set
                    // only clears the flag. Otherwise the online thread is idled so the
                    // state-query thread can work.
                    if ((cpuConfig.ConnectMode == 1) && heartingFlag)
                    {
                        heartingFlag = false;
                    }
                    else
                    {
                        SwitchOnlineThreadToIdleForNotOnlineFunc();
                    }

                    // If the state-query thread cannot be moved from idle to querying, a direct
                    // real-time query runs instead.
                    if (!SwitchStateQueryThreadFromIdleToQueryForOutter())
                    {
                        DoRealTimeStateQuery();
                    }
                }
                else if ((cpuConfig.ConnectMode == 1) && !heartingFlag)
                {
                    heartingFlag = true;
                }
            }
        }

        private void tlspButton_save_Click(object sender, EventArgs e)
        {
            DoSave(false);
        }

        private void ToolStripMenuItem_save_Click(object sender, EventArgs e)
        {
            DoSave(false);
        }

        private void tlspButton_open_Click(object sender, EventArgs e)
        {
            DoOpen();
        }

        private void ToolStripMenuItem_open_Click(object sender, EventArgs e)
        {
            DoOpen();
        }

        private void toolStripComboBox1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is stored as is, so the item order must match the ConnectMode
            // values (DoConnect stores 1 for serial). With no selection the index is -1.
            cpuConfig.ConnectMode = toolStripComboBox1.SelectedIndex;
        }

        private void tlspButton_disconnect_Click(object sender, EventArgs e)
        {
            DoDisconnectEx();
        }

        private void tlspButton_new_Click(object sender, EventArgs e)
        {
            DoNew();
        }

        private void ToolStripMenuItem_new_Click(object sender, EventArgs e)
        {
            DoNew();
        }

        private void ToolStripMenuItem_saveAs_Click(object sender, EventArgs e)
        {
            DoSave(true);
        }

        /// <summary>
        /// Yes saves and then quits, No quits without saving, and Cancel does nothing. On the save
        /// path the active modes are stopped here first, so DoQuit gets false and does not stop
        /// them again. DoQuit(true) on the other path exits simulation and calls StopApp itself.
        /// </summary>
        private void ToolStripMenuItem_quit_Click(object sender, EventArgs e)
        {
            bool bCanBeClosed = false;
            bool bNeedToSaveProject = false;

            if (this.IsProjectNeedToSave())
            {
                DialogResult res = MessageBox.Show(Properties.Resources.fileNoSave, Properties.Resources.saveHint, MessageBoxButtons.YesNoCancel);
                if (res == DialogResult.Yes)
                {
                    bCanBeClosed = true;
                    bNeedToSaveProject = true;
                }
                else if (res == DialogResult.Cancel)
                {
                    bCanBeClosed = false;
                }
                else
                {
                    bCanBeClosed = true;
                }
            }
            else
            {
                bCanBeClosed = true;
            }

            if (!bCanBeClosed)
            {
                return;
            }

            if (bNeedToSaveProject)
            {
                if (DORROVAN.BGGraph.s_bSimulationMode)
                {
                    this.ExitSimulationMode();
                }

                // Forced simulation and online monitoring are treated as exclusive here: only one
                // of QuitForcedSim or StopApp runs.
                if (DORROVAN.BGGraph.s_bForcedSimMode)
                {
                    this.QuitForcedSim(false);
                }
                else if (DORROVAN.BGGraph.s_bOnlineMonitorMode)
                {
                    this.StopApp(false);
                }

                // DoSave returns false when there is no project or the file dialog is cancelled.
                // In that case quitting stops and the application keeps running.
                if (!this.DoSave(false))
                {
                    return;
                }
                this.DoQuit(false);
            }
            else
            {
                this.DoQuit(true);
            }
        }

        private void ToolStripMenuItem_disconnect_Click(object sender, EventArgs e)
        {
            DoDisconnectEx();
        }

        private void ToolStripMenuItem_read_Click(object sender, EventArgs e)
        {
            this.DoReadCfg();
        }

        private void ToolStripMenuItem_write_Click(object sender, EventArgs e)
        {
            DoWriteCfg();
        }

        private void tlspButton_simulation_Click(object sender, EventArgs e)
        {
            if (this.tlspButton_simulation.Text == Properties.Resources.startSim)
            {
                if (!this.m_dalvaZaMngr.CheckProgramCorrectness(true))
                {
                    MessageBox.Show(Properties.Resources.noStartSim, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.EnterSimulationMode();
                }
            }
            else
            {
                this.ExitSimulationMode();
            }
        }

        /// <summary>
        /// Same decision logic as the Quit menu item, except that staying open is done by setting
        /// e.Cancel. Each path that continues ends in DoQuit, which calls Environment.Exit and so
        /// ends the process.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool bCanBeClosed = false;
            bool bNeedToSaveProject = false;

            if (this.IsProjectNeedToSave())
            {
                DialogResult res = MessageBox.Show(Properties.Resources.fileNoSave, Properties.Resources.saveHint, MessageBoxButtons.YesNoCancel);
                if (res == DialogResult.Yes)
                {
                    bCanBeClosed = true;
                    bNeedToSaveProject = true;
                }
                else if (res == DialogResult.Cancel)
                {
                    bCanBeClosed = false;
                }
                else
                {
                    bCanBeClosed = true;
                }
            }
            else
            {
                bCanBeClosed = true;
            }

            if (!bCanBeClosed)
            {
                e.Cancel = true;
                return;
            }

            if (bNeedToSaveProject)
            {
                if (DORROVAN.BGGraph.s_bSimulationMode)
                {
                    this.ExitSimulationMode();
                }

                if (DORROVAN.BGGraph.s_bForcedSimMode)
                {
                    this.QuitForcedSim(false);
                }
                else if (DORROVAN.BGGraph.s_bOnlineMonitorMode)
                {
                    this.StopApp(false);
                }

                // A failed or cancelled save cancels the close, so unsaved work is never dropped
                // after the user chose Yes.
                if (!this.DoSave(false))
                {
                    e.Cancel = true;
                    return;
                }
                this.DoQuit(false);
            }
            else
            {
                this.DoQuit(true);
            }
        }

        /// <summary>
        /// Stops only work that is running: a token source counts as running when it exists and has
        /// not been cancelled. Order: leave simulation, stop online monitoring, stop the
        /// state-query thread, then clear the connection state through DoDisconnect.
        /// </summary>
        public void DoDisconnectEx()
        {
            if (DORROVAN.BGGraph.s_bSimulationMode)
            {
                this.ExitSimulationMode();
            }

            if (_cts_onlineMonitor != null && !_cts_onlineMonitor.IsCancellationRequested)
            {
                this.DoStopAppFromInner(false, false);
            }

            if (_cts_stateQuery != null && !_cts_stateQuery.IsCancellationRequested)
            {
                this.StopStateQueryThread(true);
            }

            this.DoDisconnect();
        }

        /// <summary>
        /// Clears the connection state without stopping any thread. DoDisconnectEx stops the
        /// threads first when that is needed.
        /// </summary>
        public void DoDisconnect()
        {
            heartingFlag = false;
            commandMode = 100;
            // Writes 0 to the connect flag.
            cpuConfig.WriteConnectFlag(0);
        }

        /// <summary>
        /// Returns true only after the project file has been written. It returns false when there
        /// is no project or the user cancels the save dialog.
        /// </summary>
        public bool DoSave(bool bSaveAs)
        {
            if (m_prjctFile == null)
            {
                return false;
            }

            // A dialog is shown for Save As, or for a plain Save when the project has never had a
            // path. A chosen path replaces FullPath before writing, so later plain saves go to the
            // same file.
            if (bSaveAs || (!bSaveAs && (m_prjctFile.FullPath == "")))
            {
                SaveFileDialog saveFileDlg = new SaveFileDialog();
                saveFileDlg.Filter = Properties.Resources.projectFile + "(*.bin)|*.bin";

                if (saveFileDlg.ShowDialog() == DialogResult.OK)
                {
                    m_prjctFile.FullPath = saveFileDlg.FileName;
                }
                else
                {
                    return false;
                }
            }

            if (DORROVAN.BGGraph.s_bSimulationMode)
            {
                this.ExitSimulationMode();
            }

            // Serialization is bracketed by PrepareForSerialize and EndSerialize, with the project
            // purpose passed in.
            PrepareForSerialize(DORROVAN.FilePurpose.Project);
            m_prjctFile.SerializeToFileWithEncryption();
            EndSerialize();
            // The title shows the file name without its folder. The extension is always shown as
            // ".bin", whatever name the user typed.
            Text = "GarroLix - " + Path.GetFileNameWithoutExtension(m_prjctFile.FullPath) + ".bin";
            MessageBox.Show(Properties.Resources.fileSaveSucess, Properties.Resources.tip, MessageBoxButtons.OK);
            // Edit and save stamps are reset together in all three places; OpenConfigFile does the
            // same after loading.
            // One stamp for all six: under Mono two reads of Now differ, and the pairs must match.
            System.DateTime now = System.DateTime.Now;
            this.pnlhc_hwc_center.GetHardWareGraphic().LastSaveTime = now;
            this.pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = now;
            LogicGraphic.lastEditTime = now;
            LogicGraphic.lastsaveTime = now;

            SystemIndependentConfig.lastEditTime = now;
            SystemIndependentConfig.lastsaveTime = now;
            return true;
        }

        /// <summary>
        /// Opening goes ahead when nothing is unsaved, when the user picks No, or when the save
        /// after Yes succeeds. Cancel, or a failed or cancelled save, keeps the current project
        /// loaded.
        /// </summary>
        public void DoOpen()
        {
            bool flag1 = false;

            if (this.IsProjectNeedToSave())
            {
                DialogResult res = MessageBox.Show(Properties.Resources.fileNoSave, Properties.Resources.saveHint, MessageBoxButtons.YesNoCancel);
                if (res == DialogResult.Yes)
                {
                    if (DORROVAN.BGGraph.s_bSimulationMode)
                    {
                        this.ExitSimulationMode();
                    }

                    if (DoSave(false))
                    {
                        flag1 = true;
                    }
                }
                else if (res != DialogResult.Cancel)
                {
                    flag1 = true;
                }
            }
            else
            {
                flag1 = true;
            }

            if (flag1)
            {
                if (DORROVAN.BGGraph.s_bSimulationMode)
                {
                    this.ExitSimulationMode();
                }

                this.DoOpenEx();
            }
        }

        /// <summary>
        /// The dialog lists every file, and the extension is checked afterwards. The method returns
        /// true when the dialog is cancelled or the name has no dot, even though nothing was
        /// loaded. It returns false for a missing project object, a wrong extension or a failed
        /// load.
        /// </summary>
        public bool DoOpenEx()
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = "所有文件|*.*";

            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                if (m_prjctFile == null)
                {
                    return false;
                }

                // The extension is taken from the last dot in the full path, and the comparison is
                // case sensitive. "a.BIN" is rejected. So is "C:\x.y\file", whose suffix comes out
                // as ".y\file".
                int iIdx = openFileDlg.FileName.LastIndexOf(".");
                if (iIdx >= 0)
                {
                    string sFileSufix = openFileDlg.FileName.Substring(iIdx);
                    if (sFileSufix != ".bin")
                    {
                        MessageBox.Show(Properties.Resources.fileTypeNo, Properties.Resources.openFileTip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                    m_prjctFile.FullPath = openFileDlg.FileName;

                    if (!OpenConfigFile())
                    {
                        return false;
                    }

                    Text = "GarroLix - " + Path.GetFileNameWithoutExtension(openFileDlg.FileName) + ".bin";

                    // The confirmation menu item shows text and an image that match the loaded
                    // project's validity flag.
                    if (m_prjctCnfg.IsValidity)
                    {
                        this.tlspmenuitem_configIsConfirmed.Text = Properties.Resources.configYes;
                        this.tlspmenuitem_configIsConfirmed.Image = Properties.Resources.cfgCfm1;
                    }
                    else
                    {
                        this.tlspmenuitem_configIsConfirmed.Text = Properties.Resources.configNo;
                        this.tlspmenuitem_configIsConfirmed.Image = Properties.Resources.cfgCfm;
                    }

                    RefreshCurrentNavDataSource("", true);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads into a local object first, so a failed read leaves the current project untouched.
        /// After a successful read the old project is cleared and the UI is rebuilt from the new
        /// one.
        /// </summary>
        private bool OpenConfigFile()
        {
            if (m_prjctFile == null || m_prjctFile.FullPath == string.Empty)
            {
                return false;
            }

            ProjectConfig prjctCnfg = null;
            PrepareForDeserialize(DORROVAN.FilePurpose.Project);
            // On failure the deserialization bracket is still closed, and the path is emptied. A
            // later plain save then asks for a new file name instead of writing to the file that
            // failed to load.
            if (!m_prjctFile.DeserializeFromFileDecryption(ref prjctCnfg))
            {
                EndDeserialize();
                m_prjctFile.FullPath = string.Empty;
                return false;
            }

            prjctCnfg.CheckValid_InterfaceParas();
            // The path is saved before ClearCurrentProject runs and written back afterwards, so
            // the opened file's path is kept whatever that call does to the project state.
            string oldPath = m_prjctFile.FullPath;
            this.ClearCurrentProject();
            m_prjctCnfg = prjctCnfg;
            m_prjctFile.FullPath = oldPath;
            // Rebuild order: bind data, create the UI, rebuild hardware graphics, switch template
            // language if needed, rebuild data, reset to edit mode, apply logic-graphic
            // compatibility, then close deserialization.
            this.BindData();
            this.CreateNewUI();
            this.RebulitHardGraphicData();

            // The language is compared twice. Templates are switched before RebuildData, inside
            // the deserialization bracket. The UI language is switched only after EndDeserialize.
            if (m_prjctCnfg.LangType != (int)DORROVAN.DAHelper.s_languageType)
            {
                this.m_templateMngr.ChangeTemplatesLang((DORROVAN.LangType)m_prjctCnfg.LangType);
            }

            this.RebuildData();
            ResetSetupToDefault(DORROVAN.GraphMode.MODE_EDIT);
            this.DoCompatibleForLogicGraphics();
            EndDeserialize();

            if (m_prjctCnfg.LangType != (int)DORROVAN.DAHelper.s_languageType)
            {
                ChangeLang(1);
            }

            this.m_dalvaZaMngr.RefreshLeafNodeTextClrOfAllLgcUnits(true);
            RecoverInformation();

            // Projects whose file version number is below 34 also get the encoder compatibility
            // pass. Version 34 and later skip it.
            if (m_prjctCnfg.ProjectVersionHlpr.FileVersionNumber < 34)
            {
                this.DoCompatibleForABISCEncdr();
            }

            // One stamp for all six: under Mono two reads of Now differ, and the pairs must match.
            System.DateTime now = System.DateTime.Now;
            this.pnlhc_hwc_center.GetHardWareGraphic().LastSaveTime = now;
            this.pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = now;
            LogicGraphic.lastEditTime = now;
            LogicGraphic.lastsaveTime = now;

            SystemIndependentConfig.lastEditTime = now;
            SystemIndependentConfig.lastsaveTime = now;
            return true;
        }

        /// <summary>
        /// The connection type follows the combo box text: the Ethernet entry opens the TCP dialog,
        /// and any other text opens the serial dialog. Nothing changes if the dialog is not
        /// confirmed.
        /// </summary>
        private void DoConnect()
        {
            if (toolStripComboBox1.Text == Properties.Resources.ethernet)
            {
                frmEthernetConnect dlg = new frmEthernetConnect();

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    m_netInfoSelectedDev = dlg.GetDevInfoSelected();
                    m_strDstIP = (((((m_netInfoSelectedDev.IpAddr[0].ToString() + ".") + m_netInfoSelectedDev.IpAddr[1].ToString()) + ".") + m_netInfoSelectedDev.IpAddr[2].ToString()) + ".") + m_netInfoSelectedDev.IpAddr[3].ToString();
                    // The port bytes are little endian: TcpPort[0]=0xF6 and TcpPort[1]=0x01 give
                    // 0x01F6, which is 502.
                    this.m_tcpPort = (m_netInfoSelectedDev.TcpPort[1] << 8) + m_netInfoSelectedDev.TcpPort[0];
                    // The project's IP and gateway are checked against the chosen device before
                    // the TCP thread starts, so any update the user accepts is already in place.
                    CheckInterfaceParameters();

                    if (DORROVAN.BGGraph.s_bSimulationMode)
                    {
                        this.ExitSimulationMode();
                    }

                    // Despite the names, nDstIP holds the local adapter address and nHostIP the
                    // device address; SendARP gets the device first and the local one second. Its
                    // return value and dstMacAddr are not read afterwards.
                    // Ws2_32 and Iphlpapi exist on Windows only, so elsewhere no ARP request is sent.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        int nDstIP = inet_addr(m_netInfoSelectedDev.LocalIPAddr.ToString());
                        int nHostIP = inet_addr(m_strDstIP);
                        long dstMacAddr = 0L;
                        int addrLen = 6;
                        SendARP(nHostIP, nDstIP, ref dstMacAddr, ref addrLen);
                    }

                    cpuConfig.ConnectMode = 0;
                    // ConnectMode is set to 0 before the background receive/send thread is created
                    // and started.
                    tcpThread = new System.Threading.Thread(this.RecvAndSendThreadFuncTCP);
                    tcpThread.IsBackground = true;
                    tcpThread.Start();
                }
            }
            else
            {
                FrmSerialConnect dlg = new FrmSerialConnect();

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    m_serialInfoSelectedDev = dlg.GetDevSerialInfoSelected();
                    // The port name is the text before the first space, for example "COM3 (USB)"
                    // gives "COM3". With no space, IndexOf returns -1 and Substring throws
                    // ArgumentOutOfRangeException.
                    m_portname = m_serialInfoSelectedDev.Portname.ToString().Substring(0, m_serialInfoSelectedDev.Portname.ToString().IndexOf(" "));
                    m_bandrate = m_serialInfoSelectedDev.BandRate;
                    cpuConfig.ConnectMode = 1;
                    serialTherad = new System.Threading.Thread(this.RecvAndSendThreadFuncSerial);
                    serialTherad.Start();
                }
            }
        }

        /// <summary>
        /// Builds the device gateway as dotted text, the same way as the IP, and compares both with
        /// the project's system-independent config. On a mismatch, OK copies the device values into
        /// the project. Cancel leaves the project as it was, and connecting still goes ahead.
        /// </summary>
        public void CheckInterfaceParameters()
        {
            byte[] gateAddress = m_netInfoSelectedDev.NetGate;
            string gateWay = (((gateAddress[0].ToString() + ".") + gateAddress[1].ToString()) + ".") + gateAddress[2].ToString() + "." + gateAddress[3].ToString();

            if ((m_prjctCnfg.SysIndpndntConfig.IPAddress != m_strDstIP) ||
                 (m_prjctCnfg.SysIndpndntConfig.GateWay != gateWay))
            {
                DialogResult dlgRes = MessageBox.Show(Properties.Resources.interparawarning, Properties.Resources.opeconfirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (dlgRes == DialogResult.OK)
                {
                    m_prjctCnfg.SysIndpndntConfig.IPAddress = m_strDstIP;
                    m_prjctCnfg.SysIndpndntConfig.GateWay = gateWay;
                    // Stamping the edit time moves it past the save time, which records the
                    // project as changed.
                    SystemIndependentConfig.lastEditTime = System.DateTime.Now;

                    // Changed interface parameters make a confirmed configuration invalid, and the
                    // confirmation menu item is refreshed to show this.
                    if (m_prjctCnfg.IsValidity)
                    {
                        m_prjctCnfg.IsValidity = false;
                        this.ChangeconfigIsConfirmed();
                    }
                }
            }
        }

        /// <summary>
        /// Shuts the application down and ends the process through Environment.Exit. Pass true when
        /// the caller has not already stopped simulation and the running application. Any exception
        /// before the exit is shown in a message box, and the process then keeps running.
        /// </summary>
        public void DoQuit(bool bNeedToCloseThreadChngdGraphicClr)
        {
            try
            {
                // 先设置退出标志
                this.m_bBreak = true;
                this._beingConnecting = false;

                // 停止心跳
                if (cpuConfig != null)
                {
                    heartingFlag = false;
                    cpuConfig.Close();
                }

                if (timer3.Enabled)
                {
                    timer3.Stop();
                }

                if (bNeedToCloseThreadChngdGraphicClr)
                {
                    if (DORROVAN.BGGraph.s_bSimulationMode)
                    {
                        this.ExitSimulationMode();
                    }

                    this.StopApp(false);
                }

                // 等待线程结束
                if (tcpThread != null)
                {
                    // Join waits at most 500 ms and then continues even if the TCP thread is still
                    // running. The process exit below ends it regardless.
                    tcpThread.Join(500);
                }

                // 释放CancellationTokenSource
                if (_cts_onlineMonitor != null)
                {
                    _cts_onlineMonitor.Dispose();
                    _cts_onlineMonitor = null;
                }

                // 释放事件对象
                if (_productionCompleteEvent != null)
                {
                    _productionCompleteEvent.Dispose();
                    _productionCompleteEvent = null;
                }

                // 停止并释放状态查询线程
                this.StopStateQueryThread(true);
                if (_stateQuerySignal != null)
                {
                    _stateQuerySignal.Dispose();
                    _stateQuerySignal = null;
                }

                this.ReleaseResources();

                // 短暂等待资源释放
                System.Threading.Thread.Sleep(20);

                // 强制退出进程
                System.Environment.Exit(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Properties.Resources.prompt);
            }
        }

        /// <summary>
        /// Uses the same unsaved-changes prompt as DoOpen. When a new project is created, the scan
        /// cycle is reset to 5 and the label is set to match, because the field and its display are
        /// not linked anywhere in this code.
        /// </summary>
        public void DoNew()
        {
            bool flag1 = false;

            if (this.IsProjectNeedToSave())
            {
                DialogResult res = MessageBox.Show(Properties.Resources.fileNoSave, Properties.Resources.saveHint, MessageBoxButtons.YesNoCancel);
                if (res == DialogResult.Yes)
                {
                    if (DORROVAN.BGGraph.s_bSimulationMode)
                    {
                        this.ExitSimulationMode();
                    }

                    if (DoSave(false))
                    {
                        flag1 = true;
                    }
                }
                else if (res != DialogResult.Cancel)
                {
                    flag1 = true;
                }
            }
            else
            {
                flag1 = true;
            }

            if (flag1)
            {
                if (DORROVAN.BGGraph.s_bSimulationMode)
                {
                    this.ExitSimulationMode();
                }

                this.DoNewEx();
                m_sysScanCycle = 5;
                this.lb_sysscancy1.Text = "5ms";
            }
        }
    }
}
