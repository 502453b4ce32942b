/*
 * Handles language switching, lookups in the diagnostic tree, link resets, interface and network
 * parameter transfers, version compatibility checks, simulation and run buttons, project-version
 * upgrades of logic graphics, and report building for the main form. A language change sets
 * DAHelper.s_languageType first, and ChangeLang then re-applies every view from that value.
 * Parameter reads and writes share commandMode, heartingFlag and paired end flags with the
 * communication threads: a handler sets the mode, starts the command, and polls the flags while
 * pumping UI messages. The compatibility check relies on m_dictLwVerToUpVerCompatible, which
 * LoadCompatibleVersionLib fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;						
using DORROVAN;
using static DORROVAN.DAHelper;
using static DORROVAN.BGCommonDef;
using System.Net;
using System.Threading;
using GarroLix.Properties;   //添加对多语言部分资源使用
using System.Resources;    //添加对用多语言部分资源使用
using System.Globalization;      //用于确认当前区域或语言相关信息
using System.IO.Compression;
using System.IO;
using StateShowGP;
using PrideTro;
using cnd = System.Diagnostics.ConditionalAttribute;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System.Runtime.Remoting.Messaging;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Security.Policy;

namespace GarroLix
{    
    public partial class FrmMain : Form
    {
        #region 切换中英文语言

        /// <summary>
        /// Refuses the switch in this order: the UI culture name already contains "zh", the Chinese
        /// item is already checked, forced-simulation or online-monitor mode is active, simulation
        /// mode is active, or tlspButton_connect is disabled. Only when every guard passes are the
        /// menu checks flipped, the language set, and ChangeLang run with its default type 0.
        /// </summary>
        private void ToolStripMenuItem_chinese_Click(object sender, EventArgs e)
        {
            if (Thread.CurrentThread.CurrentUICulture.Name.Contains("zh"))
            {
                return;
            }
            if (this.ToolStripMenuItem_chinese.Checked)
            {
                return;
            }
            // Forced simulation and online monitoring share one message; plain simulation gets its
            // own, so this check has to come before the s_bSimulationMode one.
            if (DORROVAN.BGGraph.s_bForcedSimMode || DORROVAN.BGGraph.s_bOnlineMonitorMode)
            {
                MessageBox.Show(Resources.switchLangMessBxOnline);
                return;
            }
            if (DORROVAN.BGGraph.s_bSimulationMode)
            {
                MessageBox.Show(Resources.switchLangMessBx);
                return;
            }
            if (!this.tlspButton_connect.Enabled)
            {
                MessageBox.Show(Resources.switchAfterDisconnect);
                return;
            }

            this.ToolStripMenuItem_chinese.Checked = true;
            ToolStripMenuItem_english.Checked = false;
            // ChangeLang reads s_languageType to choose the culture, so it must be set before the
            // call.
            DORROVAN.DAHelper.s_languageType = DORROVAN.LangType.CHINESE;

            ChangeLang();
        }

        #endregion 切换中英文语言


        #region 指定图元在配置软件界面的查找,搜索标签分类树的所有叶子节点

        /// <summary>
        /// Only the first tree whose Tag text equals treeTag decides the answer. If that tree lacks
        /// the node, the loop breaks and false is returned without searching later trees with the
        /// same tag. Every tree returned must carry a Tag, because ToString is called on it
        /// directly.
        /// </summary>
        public bool IsExistDiagTreeNodeByConditions(string treeTag, string fstLvlNodeText, string scndLvlNodeText)
        {
            List<TreeView> tvList = GetTreeViewList((tbPg_logicEditor as Control));
            foreach (TreeView tree in tvList)
            {
                if (tree.Tag.ToString() != treeTag)
                {
                    continue;
                }
                else
                {
                    TreeNodeCollection nodes = tree.Nodes;
                    TreeNode tn = FindNodeBy2Codes(nodes, fstLvlNodeText, scndLvlNodeText);
                    if (tn == null)
                    {
                        break;
                    }
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Follows the same first-matching-tree rule as IsExistDiagTreeNodeByConditions, but looks
        /// the node up with FindNodeBy2Codes2. Only the matched node's Text is renamed, and true
        /// means a rename happened.
        /// </summary>
        public bool ChangeDiagTreeNodeByConditions(string treeTag, string fstLvlNodeText, string scndLvlNodeText, string newName)
        {
            List<TreeView> tvList = GetTreeViewList((tbPg_logicEditor as Control));
            foreach (TreeView tree in tvList)
            {
                if (tree.Tag.ToString() != treeTag)
                {
                    continue;
                }
                else
                {
                    TreeNodeCollection nodes = tree.Nodes;
                    TreeNode tn = FindNodeBy2Codes2(nodes, fstLvlNodeText, scndLvlNodeText);
                    if (tn == null)
                    {
                        break;
                    }
                    tn.Text = newName;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Loads the language dictionary and then picks the language from the UI culture: any
        /// culture name containing "zh" gives CHINESE, all others give ENGLISH. It only sets the
        /// flag and the menu checks and doesn't call ChangeLang.
        /// </summary>
        public void LoadLangPack()
        {
            InitialLangDict();
            if (Thread.CurrentThread.CurrentUICulture.Name.Contains("zh"))//交互界面的语言环境为简体中文时
            {
                s_languageType = LangType.CHINESE;
                ToolStripMenuItem_chinese.Checked = true;
                ToolStripMenuItem_english.Checked = false;
            }
            else//交互界面的语言环境不是简体中文时
            {
                s_languageType = LangType.ENGLISH;

                ToolStripMenuItem_chinese.Checked = false;
                ToolStripMenuItem_english.Checked = true;
            }
        }

        /// <summary>
        /// The two branches run the same steps and differ only in the culture string. bChangeType
        /// goes to ChangeAllLogicGraphicLang, and only the default 0 also reloads the function-code
        /// language of elements and function blocks.
        /// </summary>
        public void ChangeLang(int bChangeType = 0)
        {
            if (DAHelper.s_languageType == LangType.ENGLISH)
            {
                // Panel visibility, the selected page node and the zoom index are captured before
                // the resources are re-applied and restored afterwards, so the switch keeps the
                // user's view.
                bool temp = this.panelRight_EPU0.Visible;
                TreeNode tn = this.treeView_Page.SelectedNode;
                int zoomSltIndex = tlspCbox_zoomfactor.SelectedIndex;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en");
                MultiLanguage.AppLang(imageList_element);
                MultiLanguage.AppLang(contextMenuStrip_lgcIOTreeNode);
                MultiLanguage.SetLang("en", this, typeof(FrmMain));
                MultiLanguage.ChangElementLang(pnlhc_hwc_center.GetHardWareGraphic());
                this.m_templateMngr.ChangeTemplatesLang(s_languageType);
                this.m_dalvaZaMngr.ChangeAllLogicGraphicLang(DAHelper.s_languageType, bChangeType);
                if (bChangeType == 0)
                {
                    m_dsAddrLibHelper.ChangeFuncCodeLang_eleAndFb();

                }
                tabmpu.Visible = true;
                panelRight_EPU0.Visible = temp;
                treeView_Page.SelectedNode = tn;
                // treeView_AfterSelect is called by hand with the restored node so the page view
                // is rebuilt in the new language even if the selection hasn't changed.
                TreeViewEventArgs e = new TreeViewEventArgs(tn);
                this.treeView_AfterSelect(this.treeView_Page, e);
                WindowState = FormWindowState.Maximized;
                FormBorderStyle = FormBorderStyle.Sizable;
                // The error dictionary is rebuilt only if it already exists; a null dictionary is
                // left for its normal loading path.
                if (m_errorDict != null)
                {
                    m_errorDict.Clear();
                    LoadErrorDict();
                }
                tlspCbox_zoomfactor.SelectedIndex = zoomSltIndex;

            }
            else//非英
            {
                // Non-English path, taken for CHINESE and any other value of s_languageType; it
                // mirrors the English steps with the "zh-CN" culture.
                bool temp = this.panelRight_EPU0.Visible;
                TreeNode tn = this.treeView_Page.SelectedNode;
                int zoomSltIndex = tlspCbox_zoomfactor.SelectedIndex;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
                MultiLanguage.AppLang(imageList_element);
                MultiLanguage.AppLang(contextMenuStrip_lgcIOTreeNode);
                MultiLanguage.SetLang("zh-CN", this, typeof(FrmMain));
                MultiLanguage.ChangElementLang(pnlhc_hwc_center.GetHardWareGraphic());
                this.m_templateMngr.ChangeTemplatesLang(s_languageType);
                this.m_dalvaZaMngr.ChangeAllLogicGraphicLang(DAHelper.s_languageType, bChangeType);
                if (bChangeType == 0)
                {                    
                    m_dsAddrLibHelper.ChangeFuncCodeLang_eleAndFb();
                }
                tabmpu.Visible = true;
                panelRight_EPU0.Visible = temp;
                treeView_Page.SelectedNode = tn;
                TreeViewEventArgs e = new TreeViewEventArgs(tn);
                this.treeView_AfterSelect(this.treeView_Page, e);
                WindowState = FormWindowState.Maximized;
                FormBorderStyle = FormBorderStyle.Sizable;
                if (m_errorDict != null)
                {
                    m_errorDict.Clear();
                    LoadErrorDict();
                }
                tlspCbox_zoomfactor.SelectedIndex = zoomSltIndex;
            }       
            if (this.hScrollBar1Visible)
            {
                hScrollBar1.Visible = true;
                // The hardware graphic's width is converted to screen units, and the scroll range
                // is that width plus a margin of 20 minus the visible width. For example, 1500
                // screen units in a 1000-wide client gives Maximum 520, and the bar is reset to
                // its left end.
                float realZoneWidth = pnlhc_hwc_center.PhysicsDistanceToScreenDistance(pnlhc_hwc_center.GetHardWareGraphic().TotalWidth);
                hScrollBar1.Maximum = (int)(realZoneWidth + 20 - pnlhc_hwc_center.ClientSize.Width);
                hScrollBar1.Value = hScrollBar1.Minimum;
            }

            // Menu and status texts are re-assigned from Resources after the switch. "admin1" maps
            // to administrator, "super" to suAdministrator, and every other user name to
            // operator1.
            if (this.m_currUserName == "admin1")
            {
                tlspmenuitem_user.Text = Resources.administrator;
            }
            else if (this.m_currUserName == "super")
            {
                tlspmenuitem_user.Text = Resources.suAdministrator;
            }
            else
            {
                tlspmenuitem_user.Text = Resources.operator1;
            }

            if (this.m_bConsistencyPhysWithCfg)
            {
                tlspmenuitem_cfgIsConsistentPhys.Text = Resources.configActual;
            }
            else
            {
                tlspmenuitem_cfgIsConsistentPhys.Text = Resources.configNoActual;
            }

            if (m_prjctCnfg.IsValidity)
            {
                tlspmenuitem_configIsConfirmed.Text = Resources.configYes;
            }
            else
            {
                tlspmenuitem_configIsConfirmed.Text = Resources.configNo;
            }

            // Only edit and run modes set a status text here; any other mode leaves the item's
            // text untouched.
            if (BGGraph.s_mode == GraphMode.MODE_EDIT)
            {
                this.tlspmenuitem_onlineStatus.Text = Resources.editMode1;
            }
            else if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                tlspmenuitem_onlineStatus.Text = Resources.operatingState;
            }
            // Shows the scan cycle with a unit suffix, for example 20 becomes "20ms".
            this.lb_sysscancy1.Text = this.m_sysScanCycle.ToString() + "ms";
            // Stores the enum name, such as ENGLISH or CHINESE, under section "configuration", key
            // "LanguageType" of the config ini, so the choice is persisted.
            IniHelper.writeString("configuration", "LanguageType", DAHelper.s_languageType.ToString(), m_sConfigIniPath);
            // Cached marker editors are dropped and the one for the selected label category is
            // rebuilt in the new language. This needs treeView_labelCata to have a selected node.
            _markerEditUserControls.Clear();
            LoadUserControl(treeView_labelCata.SelectedNode.Name);

            ResetFaultValues();
        }
        #endregion 切换中英文语言

        #region 通讯

        /*判断网络参数是否一致
         * 软件中记录的IP地址、子网掩码与网关 vs 设备的IP地址、子网掩码与网关
         */
        public bool IsNetworkParsSame()
        {
            string subMask = m_netInfoSelectedDev.SubNetMask[0].ToString() + "."
                    + m_netInfoSelectedDev.SubNetMask[1].ToString() + "."
                    + m_netInfoSelectedDev.SubNetMask[2].ToString() + "."
                    + m_netInfoSelectedDev.SubNetMask[3].ToString();
            string netGate = m_netInfoSelectedDev.NetGate[0].ToString() + "."
                    + m_netInfoSelectedDev.NetGate[1].ToString() + "."
                    + m_netInfoSelectedDev.NetGate[2].ToString() + "."
                    + m_netInfoSelectedDev.NetGate[3].ToString();

            // The IP is compared with m_strDstIP, the address in use, while mask and gateway come
            // from the selected device's info.
            if (m_prjctCnfg.SysIndpndntConfig.IPAddress == this.m_strDstIP && m_prjctCnfg.SysIndpndntConfig.SubNetMask == subMask && m_prjctCnfg.SysIndpndntConfig.GateWay == netGate)
            {
                return true;
            }
            return false;
        }

        //判断软件中的串口波特率与当前连接所用波特率是否一致
        public bool IsSerialParsSame()
        {
            // The project stores the USB baud rate as an index; GetBaudValueByIdx turns it into a
            // value to compare with m_bandrate.
            if (m_bandrate == CommonDef.GetBaudValueByIdx(m_prjctCnfg.SysIndpndntConfig.USBBaudRate))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// 主线程就是 FrmMain界面线程，而新线程就是串口中的处理线程
        /// 本函数的作用是，在异常中断后，设备和界面之间的协议连接状态 进行复位
        /// </summary>
        /// <param name="nCurrCommunication">连接的是维护0 还是下面的设备1</param>
        public void StopCommunicationThread(int nCurrCommunication)
        {
            // Toolbar, login and mode resets go through Invoke. On Ethernet the exit flag is set
            // before the socket is closed, as DoQuit does: a download's confirm calls this from the
            // UI thread, and the TCP thread must not take the closed socket for a lost link.
            if (nCurrCommunication == 0)//maint -- 主要是断开连接后tlspButton_connect还有tbPg_logicEditor
            {
                // Branch 0 resets commandMode on the calling thread. The other branch clears
                // heartingFlag before closing, and resets commandMode and stops timer3 inside the
                // delegate on the UI thread.
                this.m_bBreak = true;
                commandMode = 0;
                cpuConfig.Close();

                myDelegateWithoutParameter = delegate ()
                {
                    this.InitToolBarButtons(-1);//all false
                    if (this.m_bLogon)
                    {
                        this.SwitchLogStatus(false);
                    }
                    if (BGGraph.s_mode != GraphMode.MODE_EDIT)
                    {
                        this.ResetSetupToDefault(GraphMode.MODE_EDIT);
                    }
                };
                // Invoke waits until the delegate has run on the UI thread, so the toolbar, login
                // and mode resets are finished when this returns.
                this.Invoke(myDelegateWithoutParameter);
            }
            else
            {
                this.heartingFlag = false;
                cpuConfig.Close();
                myDelegateWithoutParameter = delegate
                {
                    if (timer3.Enabled == true)
                    {
                        timer3.Stop();
                    }

                    commandMode = 0;
                    this.InitToolBarButtons(-1);//all false
                    if (this.m_bLogon)
                    {
                        this.SwitchLogStatus(false);
                    }
                    if (BGGraph.s_mode != GraphMode.MODE_EDIT)
                    {
                        this.ResetSetupToDefault(GraphMode.MODE_EDIT);
                    }
                };
                this.Invoke(myDelegateWithoutParameter);
                // _beingConnecting is cleared only after the UI reset has completed.
                _beingConnecting = false;
            }
        }

        #endregion 通讯结构

        /// <summary>
        /// Rebuilds the project's interface settings from the values cpuConfig last held from the
        /// device. Interface values are reset first, then the IP, mask and gateway are copied, and
        /// USB and TCP parameters are always applied.
        /// </summary>
        public void RecoverInterfaceCfg()
        {
            m_prjctCnfg.SysIndpndntConfig.ResetInterfaceValue();
            m_prjctCnfg.SysIndpndntConfig.IPAddress = cpuConfig.NetWorkPars.IpAddr;
            m_prjctCnfg.SysIndpndntConfig.SubNetMask = cpuConfig.NetWorkPars.SubNetMask;
            m_prjctCnfg.SysIndpndntConfig.GateWay = cpuConfig.NetWorkPars.GateWay;

            m_prjctCnfg.SysIndpndntConfig.SetInterfaceParsCfg(cpuConfig.USBInterfaceParas.ParaData, JALRATOInterfaceType.USB);
            m_prjctCnfg.SysIndpndntConfig.SetInterfaceParsCfg(cpuConfig.TCPInterfacePars.ParaData, JALRATOInterfaceType.TCP);

            // An MC12 main module takes the CAN parameters. Any other module takes RS485.
            if (GetCurrentMainModuleType() == ModuleType.TYPE_MC12)
            {
                m_prjctCnfg.SysIndpndntConfig.SetInterfaceParsCfg(cpuConfig.CANInterfaceParas.ParaData, JALRATOInterfaceType.CAN);
            }
            else
            {
                m_prjctCnfg.SysIndpndntConfig.SetInterfaceParsCfg(cpuConfig.RS485InterfaceParas.ParaData, JALRATOInterfaceType.RS485);
            }

            //需要通过改变修改的时间达到让各个接口配置软件视图都显示最新配置的效果,此处是将接口配置都设置为配置改变的时间
            //然后所有需要改变的都立刻变了
            SystemIndependentConfig.lastEditTime = DateTime.Now;
        }

        /// <summary>
        /// Opens the interface and network parameters dialog on the project's own config, so the
        /// communication thread's IsNetworkParsSame/IsSerialParsSame see the values just written.
        /// An edit confirmed with OK marks the project edited.
        /// </summary>
        private void tlspButton_baud_Click(object sender, EventArgs e)
        {
            // The dialog edits m_prjctCnfg.SysIndpndntConfig in place rather than a copy.
            frmConfigBaud frm = new frmConfigBaud();
            frm.SetSystemIndependentConfig(m_prjctCnfg.SysIndpndntConfig);
            // GetAuthTypeOfInterfaceParasRW returns 0 for a privileged session; the dialog expects PrivilegedUser.
            frm.SetAuth(GetAuthTypeOfInterfaceParasRW() == 0 ? (int)APIConstDefinition.PrivilegedUser : 0);
            // A software version is passed only while in heartbeat mode; otherwise the dialog gets
            // an empty string.
            frm.SetSfwrVesion(commandMode == (int)CommandMode.MODE_HEARTING ? GetSoftwareVersionOfMainModuleConn() : "");
            frm.SetCmdModeHere((int)ENCommand.CMD_Template);
            frm.SetConModeHere(cpuConfig.ConnectMode == eConnectMode.TcpIpMode ? (int)APIConstDefinition.TcpInterface : (int)APIConstDefinition.UsbInterface);
            frm.SetMultiMain(m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.MultiMasterModeEnable);
            int nModeType = (int)GetCurrentMainModuleType();
            frm.SetModeType(nModeType, nModeType);
            if (m_netInfoSelectedDev != null)
            {
                // Old TCP settings are passed only when a device has been selected; the serial
                // rate is always passed.
                frm.settcpold(m_netInfoSelectedDev);
            }
            frm.setseold(m_bandrate);
            frm.cmdSndrEvent += new frmConfigBaud.SendCmdValueHandler(InterfaceParasCmdHandler);
            frm.netSndEvent += new frmConfigBaud.SendNetHandler(NetworkParsCmdHandler);
            frm.StartPosition = FormStartPosition.CenterParent;
            // The project is marked edited only when the dialog returns OK and its two change
            // values differ; Cancel or an unchanged edit leaves lastEditTime alone. The dialog is
            // disposed in every case.
            if (frm.ShowDialog(this) == DialogResult.OK && frm.Change() != frm.ChangeOut())
            {
                SystemIndependentConfig.lastEditTime = DateTime.Now;
            }
            frm.Dispose();
        }

        /// <summary>
        /// Reads or writes one interface's parameters through the communication thread (mode 10
        /// writes, mode 11 reads; the TCP thread ends with m_..., the serial thread with sem_...).
        /// A read copies the device's values into the dialog's config. Returns 0 or an error code.
        /// </summary>
        private int InterfaceParasCmdHandler(object sender, int nCmdType, int nInterfaceType)
        {
            // Runs only while the link is in heartbeat mode; otherwise it fails at once without
            // touching the device.
            if (commandMode != (int)CommandMode.MODE_HEARTING)
            {
                return (int)ErrorCode.COMMUNICATEFAIL;
            }
            // sender must be the frmConfigBaud dialog, whose config receives read results.
            SystemIndependentConfig sysCfg = ((frmConfigBaud)sender).GetSystemIndependentConfig();
            cpuConfig.ResetInterfaceParas(nInterfaceType);
            // Both end flags and heartingFlag are cleared before commandMode changes, so a flag
            // left from an earlier command can't end this wait early.
            m_bEnd_Task_interfaceCfgOper = false;
            sem_bEnd_Task_interfaceCfgOper = false;
            heartingFlag = false;
            if (nCmdType == (int)APIConstDefinition.WriteConfig)
            {
                cpuConfig.GenerateInterfaceInfo(sysCfg);
                commandMode = (int)CommandMode.MODE_WRITEINTERFACECFG;
                cpuConfig.WriteInterfaceConfig();
            }
            else
            {
                commandMode = (int)CommandMode.MODE_READINTERFACECFG;
                cpuConfig.ReadInterfaceParasConfig();
            }
            // Waits at most 5000 ms, calling Application.DoEvents so the UI keeps processing while
            // either communication thread sets its end flag. With neither flag set by the
            // deadline, the result is COMMUNICATEFAIL.
            DateTime tDie = DateTime.Now.AddMilliseconds(5000);
            while (DateTime.Now < tDie && !m_bEnd_Task_interfaceCfgOper && !sem_bEnd_Task_interfaceCfgOper)
            {
                Application.DoEvents();
            }
            if (!m_bEnd_Task_interfaceCfgOper && !sem_bEnd_Task_interfaceCfgOper)
            {
                return (int)ErrorCode.COMMUNICATEFAIL;
            }
            // The error code comes from whichever thread set its flag, and the TCP side wins if
            // both did.
            int nErrCode = m_bEnd_Task_interfaceCfgOper ? m_nErrCode_interfaceCfgOper : sem_nErrCode_interfaceCfgOper;
            if (nErrCode == 0 && nCmdType == (int)APIConstDefinition.ReadConfig)
            {
                // Only a successful read copies the device values into the dialog's config, under
                // the requested interface type.
                sysCfg.SetInterfaceParsCfg(cpuConfig.InterfaceParas.ParaData, (JALRATOInterfaceType)nInterfaceType);
            }
            return nErrCode;
        }

        /// <summary>
        /// Reads or writes the network parameters through the communication thread (modes 25/26).
        /// After an acknowledged write that changes the connected address the TCP thread drops the
        /// link without an end flag (commandMode 0), which counts as success here.
        /// </summary>
        private int NetworkParsCmdHandler(object sender, int nCmdType)
        {
            // Uses the same heartbeat-mode precondition and flag reset as
            // InterfaceParasCmdHandler, but for the network parameters.
            if (commandMode != (int)CommandMode.MODE_HEARTING)
            {
                return (int)ErrorCode.COMMUNICATEFAIL;
            }
            SystemIndependentConfig sysCfg = ((frmConfigBaud)sender).GetSystemIndependentConfig();
            m_bEnd_Task_NetCfgOper = false;
            sem_bEnd_Task_NetCfgOper = false;
            heartingFlag = false;
            if (nCmdType == (int)APIConstDefinition.WriteNetPara)
            {
                cpuConfig.GenerateNetworkParsInfo(sysCfg);
                commandMode = (int)CommandMode.MODE_WRITEINTERFACENETWORK;
                cpuConfig.WriteNetworkParsConfig();
            }
            else
            {
                // A read first initializes cpuConfig's network values so stale ones can't be
                // copied back.
                cpuConfig.InitializeNetworkParas();
                commandMode = (int)CommandMode.MODE_READINTERFACENETWORK;
                cpuConfig.ReadNetworkPars();
            }
            DateTime tDie = DateTime.Now.AddMilliseconds(5000);
            // Besides the two end flags and the 5000 ms deadline, the wait also stops when
            // commandMode drops to 0. For example, if the thread clears it after a write at 1.2 s,
            // the loop ends then and the write returns NONE, while a read that ends this way
            // returns COMMUNICATEFAIL.
            while (DateTime.Now < tDie && !m_bEnd_Task_NetCfgOper && !sem_bEnd_Task_NetCfgOper && commandMode != 0)
            {
                Application.DoEvents();
            }
            if (!m_bEnd_Task_NetCfgOper && !sem_bEnd_Task_NetCfgOper)
            {
                return (commandMode == 0 && nCmdType == (int)APIConstDefinition.WriteNetPara) ? (int)ErrorCode.NONE : (int)ErrorCode.COMMUNICATEFAIL;
            }
            int nErrCode = m_bEnd_Task_NetCfgOper ? m_nErrCode_NetCfgOper : sem_nErrCode_NetCfgOper;
            if (nErrCode == 0 && nCmdType == (int)APIConstDefinition.ReadNetPara)
            {
                // A successful read copies the IP, mask and gateway into the dialog's config.
                sysCfg.IPAddress = cpuConfig.NetWorkPars.IpAddr;
                sysCfg.SubNetMask = cpuConfig.NetWorkPars.SubNetMask;
                sysCfg.GateWay = cpuConfig.NetWorkPars.GateWay;
            }
            return nErrCode;
        }

        #region 页面跳转与版本兼容

        /// <summary>
        /// Any failure, including a non-numeric logicUnitIndex, comes back as "ERROR:" plus the
        /// exception message instead of an exception, so callers must check for that prefix.
        /// </summary>
        private string GetGraphUsagesHandler(string logicUnitIndex, string nodeText, int ioType)
        {
            try
            {
                int lgcUnitIdx = int.Parse(logicUnitIndex);
                return m_dalvaZaMngr.GetGraphUsagesByCustomName(lgcUnitIdx, nodeText, ioType);
            }
            catch (Exception ex)
            {
                return "ERROR:" + ex.Message;
            }
        }

        /// <summary>
        /// The page id is converted to a 32-bit int here, and errors are returned as "ERROR:" text
        /// like GetGraphUsagesHandler.
        /// </summary>
        private string GetPageNameHandler(int lgcUnitIdx, string pageId)
        {
            try
            {
                return m_dalvaZaMngr.GetPageNameByConditions(lgcUnitIdx,Convert.ToInt32(pageId));
            }
            catch (Exception ex)
            {
                return "ERROR:" + ex.Message;
            }
        }



        private void GetFromHardToLogicJumpPageHandler(string sPara)
        {
            // sPara has the form unit#page#rest and is split into at most 3 parts, so the last
            // part keeps any further '#'. For example, "2#1005#A#B" gives "2", "1005" and "A#B".
            // Fewer than three parts return silently.
            string[] sParaArr = sPara.Split(new char[] { '#' }, 3);
            if (sParaArr.Length != 3)
            {
                return;
            }
            // Non-numeric unit or page text throws here, since nothing in this method catches it.
            int lgcUnitIdx = Convert.ToInt32(sParaArr[0]);
            long pageID = Int64.Parse(sParaArr[1]);


            // If the jump graphic's color can't be changed, the method stops before switching
            // tabs, so the view stays as it is.
            if (!m_dalvaZaMngr.ChangeJmpGraphClr(lgcUnitIdx, pageID, sParaArr[2])) { return; }
            this.tbCtrl_Main.SelectedTab = this.tbPg_logicEditor;
            
            // The page id is resolved to a graphic, cast to DORROVANGraphic, and opened by its
            // name in the logic editor tab.
            string gName = ((DORROVAN.DORROVANGraphic)(m_dalvaZaMngr.GetLogicGraphicByID((LogicUnitType)lgcUnitIdx, pageID))).GraphicName;
            OpenLogicGraphic(lgcUnitIdx, gName);
        }

        //加载与维护界面兼容的版本库,确认范围是Value[0]-Value[1] 且包含这两个元素
        public void LoadCompatibleVersionLib()
        {
            // Keys are device version strings and values are inclusive ranges of
            // configuration-software versions. Dictionary.Add throws on a duplicate key, so this
            // must run only once.
            m_dictLwVerToUpVerCompatible.Add("0.0.0.0", new Tuple<string, string>("1.0.0", "1.0.2"));
            m_dictLwVerToUpVerCompatible.Add("0.0.0.1", new Tuple<string, string>("1.0.3", "1.0.3"));
        }

        /// <summary>
        /// Uses an exact string lookup, and returns null when the version isn't a key.
        /// </summary>
        public Tuple<string, string> GetCompatibleVersionRange(string sLowerMachineVersion)
        {
            Tuple<string, string> tplObj = null;
            m_dictLwVerToUpVerCompatible.TryGetValue(sLowerMachineVersion, out tplObj);
            return tplObj;
        }

        /// <summary>
        /// Keys that don't parse as a Version are skipped; if none parse, Max over the empty list
        /// of Version references returns null.
        /// </summary>
        public Version GetMaxLCVersionInKeys()
        {
            List<Version> vList = new List<Version>();
            foreach (string sVersion in m_dictLwVerToUpVerCompatible.Keys)
            {
                Version outVersion = null;
                if (Version.TryParse(sVersion, out outVersion))
                {
                    vList.Add(outVersion);
                }
            }
            return vList.Max();
        }

        /// <summary>
        /// Works the same way as GetMaxLCVersionInKeys, returning the smallest parsable key or
        /// null.
        /// </summary>
        public Version GetMinLCVersionInKeys()
        {
            List<Version> vList = new List<Version>();
            foreach (string sVersion in m_dictLwVerToUpVerCompatible.Keys)
            {
                Version outVersion = null;
                if (Version.TryParse(sVersion, out outVersion))
                {
                    vList.Add(outVersion);
                }
            }
            return vList.Min();
        }

        /// <summary>
        /// 判断配置软件版本是否能连接下位机版本
        /// </summary>
        /// <param name="sLowerMachineVersion"></param>
        /// <returns></returns>
        public bool IsCompatibleForLCAndUC(string sLowerMachineVersion)
        {
            // A text that Version.TryParse rejects, such as "V1" or a single number, is refused
            // with the format message.
            Version tempVersion;
            if (!Version.TryParse(sLowerMachineVersion, out tempVersion))
            {
                MessageBox.Show(Resources.connNotAllow + "\r\n" + Resources.abnormalVerFormat, Resources.prompt, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            Tuple<string, string> verRange = GetCompatibleVersionRange(sLowerMachineVersion);
            if (verRange == null)//查不到兼容版本信息时
            {
                Version minV = GetMinLCVersionInKeys();
                if (tempVersion < minV)
                {
                    MessageBox.Show(Resources.connNotAllow + "\r\n" + Resources.lowVerNoMatch, Resources.prompt, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    Version maxV = GetMaxLCVersionInKeys();
                    if (tempVersion > maxV)//发现为最新版
                    {
                        Tuple<string, string> maxVerRange = GetCompatibleVersionRange(maxV.ToString());
                        if (DAHelper.s_languageType == DORROVAN.LangType.CHINESE)
                        {
                            MessageBox.Show("为保证使用完整的功能，建议将配置软件更换到" + "V" + maxVerRange.Item2 + "以上。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("To ensure the use of all features, it is recommended to replace GarroLix with a version higher than V" + maxVerRange.Item2 + ".", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    return false;
                }
            }

            // The fixed current version "1.0.26" is checked against both ends of the device's
            // range, lower bound first, then upper bound.
            bool isCompatible = false;
            //符合配置软件版本要求,双向的大小比较
            if (CommonDef.NotLowerThanVersionReferenced("1.0.26", verRange.Item1)
                && CommonDef.NotLowerThanVersionReferenced(verRange.Item2, "1.0.26")
                )
            {
                isCompatible = true; //符合下位机要求
            }

            if (!isCompatible)
            {
                if (DAHelper.s_languageType == DORROVAN.LangType.CHINESE)
                {
                    MessageBox.Show("不允许连接。\r\n当前GarroLix软件版本为V1.0.26,\r\n而当前设备所适配的配置软件版本范围是"
                        + "V" + verRange.Item1 + "-" + "V" + verRange.Item2 + "。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Connection is not allowed.\r\nThe current GarroLix version is V1.0.26,\r\nand the compatible version range for this device is from V"
                        + verRange.Item1 + " to V" + verRange.Item2 + ".", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return false;

            }
            return true;
        }
        #endregion 页面跳转与版本兼容

        private void tlsp_main_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        //App运行
        private void tlspButton_runAPP_Click(object sender, EventArgs e)
        {
            // With ConnectMode 1 the run is refused with a message. Otherwise the state-query
            // thread is idled before the run, and querying resumes only if the state-query tab is
            // the one selected.
            if (cpuConfig.ConnectMode == 1)
            {
                MessageBox.Show(Resources.onlineTip15,Resources.tip,MessageBoxButtons.OK);
                return;
            }
            SwitchStateQueryThreadToIdleForOutter();
            DoRunAPP(bAuto: false,bRunAPPAfterCfgRead:false);
            
            if (this.tbCtrl_Main.SelectedTab == this.tbCtrl_Main.TabPages["tbPg_stateQuery"])
            {
                SwitchOnlineThreadToIdleForNotOnlineFunc();
                SwitchStateQueryThreadFromIdleToQueryForOutter();
            }            
        }


        #region 逻辑仿真042202新加

        //强制仿真

        private void tlspButton_diagnose_Click(object sender, EventArgs e)
        {
            // Uses the same ConnectMode 1 refusal as the run button before starting or stopping
            // forced simulation.
            if (cpuConfig.ConnectMode == 1)
            {
                MessageBox.Show(Resources.onlineTip16, Resources.tip, MessageBoxButtons.OK);
                return;
            }
            DoForcedSimStartStop();
        }

        /// <summary>
        /// 强制仿真倒计时定时器
        /// </summary>        
        private void timer_forcedSim_Tick(object sender, EventArgs e)
        {
            // Counts down once per tick and updates the display. For example, from 3 the ticks
            // show 2, 1 and 0, and the third tick quits forced simulation before the modal notice
            // opens.
            _remainingSeconds--;
            this.UpdateCountdown_forcedSim(_remainingSeconds);
            if (_remainingSeconds <= 0)
            {
                QuitForcedSim(true);
                System.Windows.Forms.MessageBox.Show(Resources.onlineTip17, Resources.tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //强制输入下发

        private void tlspButton_trigger_Click(object sender, EventArgs e)
        {
            DoForcedInputsTransmit();
        }

        //对旧版本工程的逻辑图做兼容处理
        public void DoCompatibleForLogicGraphics()
        {
            // Upgrades run by project config version: 30 or lower gets both the output-detect and
            // LZS2 changes in that order, 31 to 35 gets only LZS2, and later versions get neither.
            // The diagnostic IO compatibility step always runs, using the project's language.
            if (BGCommonDef.s_projectConfigVersion <= 30)
            {
                m_dalvaZaMngr.ChangeLidarOutputDetect();
            }
            if (BGCommonDef.s_projectConfigVersion <= 35)
            {
                m_dalvaZaMngr.ChangeLZS2();
            }
            m_dalvaZaMngr.DoCompatibleForDiagIOGraphs(m_prjctCnfg.LangType);
        }

        //生成报告
        private void tlspButton_report_Click(object sender, EventArgs e)
        {
            // Builds the report from a separate CpuConfig, so the live cpuConfig connection isn't
            // touched; combo index 1 gives ConnectMode 1 and any other index gives 0.
            CpuConfig tempCpuConfig = new CpuConfig();
            tempCpuConfig.FrameMain = this;

            if (toolStripComboBox1.SelectedIndex == 1)
            {
                tempCpuConfig.ConnectMode = 1;
            }
            else
            {
                tempCpuConfig.ConnectMode = 0;
            }

            try
            {
                // Addresses are assigned before CalcElementAddress and function codes after it, so
                // the hardware graphic is complete before the function library is generated.
                HardwareGraphic hardGp = pnlhc_hwc_center.GetHardWareGraphic();  
                m_dalvaZaMngr.MnMdlModeWhenDnLoading = (int)GetCurrentMainModuleType();
                HardGraphicAddressManager.SetGraphicAddress(pnlhc_hwc_center.GetHardWareGraphic(), m_dsAddrLibHelper);
                hardGp.CalcElementAddress();
                HardGraphicAddressManager.SetGraphicFuncCode(hardGp, m_dsAddrLibHelper);

                // A non-zero result stops the report; 1 and 2 show their own messages, and other
                // codes return without one.
                int rtn = tempCpuConfig.GenerateCpuFuncLibrary(false);
                if (rtn != 0)
                {
                    if (rtn == 1)
                    {
                        MessageBox.Show(Resources.reportError1, Resources.reportTip, MessageBoxButtons.OK,MessageBoxIcon.Information);
                    }
                    else if (rtn == 2)
                    {
                        MessageBox.Show(Resources.reportError2, Resources.reportTip, MessageBoxButtons.OK, MessageBoxIcon.Information);                   
                    }
                    return;
                }
                
                tempCpuConfig.GenerateCfgFromHardWare(hardGp);  //软硬件匹配处理

                ModuleType moduleType = GetCurrentMainModuleType();//运管CPU/通讯CPU

                tempCpuConfig.SetModuleOtherAttributes(m_prjctCnfg.SysIndpndntConfig, moduleType);
                tempCpuConfig.GenerateInterfaceInfo_allConfig(m_prjctCnfg.SysIndpndntConfig, (int)moduleType);

                tempCpuConfig.GenerateNetworkParsInfo(m_prjctCnfg.SysIndpndntConfig);
                tempCpuConfig.GenerateWSysCheckSum();
                GenerateFileDataToWrite(tempCpuConfig);

                Form1 from = new Form1();
                // The stream is rewound so decompression starts at its beginning. Disposing the
                // GZipStream also closes CfgStream, since it was opened without leaveOpen.
                tempCpuConfig.CfgStream.Position = 0;
                //解压配置流，以便反序列化为工程配置
                MemoryStream ms = new MemoryStream();

                using (GZipStream CompressedzipStream = new GZipStream(tempCpuConfig.CfgStream, CompressionMode.Decompress))
                {
                    CompressedzipStream.CopyTo(ms);
                }

                //把当前的配置再解读为proconfig
                ProjectConfig pconfigToConfirm = GetProjectConfigFromLowerComputerFile(ms);
                // EndDeserialize runs whether or not the deserialized config is null.
                EndDeserialize();
                if (pconfigToConfirm == null)
                {
                    MessageBox.Show(Resources.reportError3, Resources.reportTip, MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return;
                }

                List<LogicErrorInfo> lgcErrs = m_dalvaZaMngr.GetLogicErrors();
                from.LogicErrors = lgcErrs;
                from.ProConfigToConfirm = pconfigToConfirm;

                from.CpuConfigToConfirm = tempCpuConfig;
                from.DevNetInfo = m_netInfoSelectedDev;
                from.DevSerialInfo = m_serialInfoSelectedDev;
                from.HarSofCheckSum = tempCpuConfig.SysCheck.HarSofCheckSum;
#pragma warning disable CS0612 // 类型或成员已过时
                from.SofCheckSum = tempCpuConfig.SysCheck.SofCheckSum;
#pragma warning restore CS0612 // 类型或成员已过时
                // The check dialog gets the logic errors, the rebuilt config, the device info and
                // both checksums, and is opened in report mode.
                from.IsReportMode = true;

                from.ShowDialog();
                from.Dispose();
                from = null;

            }
            catch (Exception ex)
            {
                // Any exception in building the report is shown in an error box instead of
                // propagating.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (tempCpuConfig != null)
                {
                    // The temporary config is closed on every path, including early returns and
                    // exceptions.
                    tempCpuConfig.Close();
                }
            }
        }
        #endregion
        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, then hands off to
        /// Form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
    }
}
