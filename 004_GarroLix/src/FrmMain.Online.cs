/*
 * Runs the form's online features against the controller: one-shot request/response commands, a
 * background monitoring loop, a background state-query loop, and the forced simulation mode with
 * its forced input payload. A one-shot command clears m_bEnd_oneTask and m_nErrorCode_oneTask,
 * sets commandMode where shown, and sends through cpuConfig. It then spins with
 * Application.DoEvents until the completion flag is raised (in some, also an error code) or a
 * deadline passes. Both background loops are steered by an integer mode (0 exit, 1 idle, 2
 * working) plus a wait handle, and they share commandMode with the one-shot commands. Callers such
 * as EnterForcedSim and DoForcedInputsTransmit switch the monitor loop to idle around their
 * command and back to monitoring afterwards.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Threading;
using System.Collections.Concurrent;
using System.IO.Ports;
using System.Drawing;
using System.Threading.Tasks;
using System.Linq;
using GarroLix.Properties;
using StateShowGP;
using DalvaZa;
using PrideTro;
using DORROVAN;



namespace GarroLix
{//仅工具箱中的‘在线功能’
    public partial class FrmMain : Form
    {

        #region 变量

        #endregion


        #region cmd 2050  和  cmd 2051

        ///发送 运行状态标志
        public void SendCmd_APPRunFlag(bool bWrite, int operationType = -1)
        {
            // The run-flag request is initialized before either direction; operationType is
            // narrowed to a byte and used only on the write path, so reads can keep the default
            // -1.
            cpuConfig.InitialAPPRunFlag();
            if (bWrite)
            {
                cpuConfig.WriteAPPRunFlag((Byte)operationType);
            }
            else
            {
                cpuConfig.ReadAPPRunFlag();
            }
        }

        //告知LC，让其查询应用运行状态
        public bool TellLCToQueryAPPState(out Int32 runFlag)
        {
            // The output and both shared flags are reset before sending, so a completion or error
            // left by an earlier command cannot end this wait early.
            runFlag = -1;
            m_bEnd_oneTask = false;
            m_nErrorCode_oneTask = 0;

            // commandMode is set to this command's value before the request goes out, matching the
            // other single-shot commands in this form.
            commandMode = 34;

            SendCmd_APPRunFlag(false, -1);

            // A 10 second deadline; DoEvents keeps the form responsive while this loop holds the
            // UI thread, and the loop exits early on completion or on any nonzero error code.
            DateTime tDie = DateTime.Now.AddMilliseconds(10000);
            while (DateTime.Now < tDie)
            {
                if (m_bEnd_oneTask == true)
                {
                    break;
                }
                if (m_nErrorCode_oneTask != 0)
                {
                    break;
                }
                Application.DoEvents();
            }

            // Failure is either no completion or a positive error code. Example: after 10 s with
            // no completion and error 0, the 5017 text is shown; completion with error 3 shows the
            // text for 3.
            if (m_bEnd_oneTask == false || m_nErrorCode_oneTask > 0)
            {
                if (m_nErrorCode_oneTask == 0)
                {
                    MessageBox.Show(GetTransferStatusString(5017));//没有收到响应
                }
                else
                {
                    MessageBox.Show(GetTransferStatusString(m_nErrorCode_oneTask));
                }
                // Flags are cleared on the failure path too, so the next command starts from a
                // clean state.
                m_bEnd_oneTask = false;
                m_nErrorCode_oneTask = 0;

                return false;
            }

            // The run flag is read from cpuConfig.AppRunFlag only after a completed, error-free
            // exchange; on failure the caller keeps -1.
            runFlag = cpuConfig.AppRunFlag.Flag;

            m_bEnd_oneTask = false;
            m_nErrorCode_oneTask = 0;

            return true;
        }



        ///发送 General purpose one byte 5152
        public void SendCmd_GeneralPurposeOneByte5152(int addr, bool bWrite, int operationType = -1)
        {
            // Same shape as SendCmd_APPRunFlag, except the request is initialized with a target
            // address before the read or the byte write.
            cpuConfig.InitialGeneralPurposeOneByte5152(addr);

            if (bWrite)
            {
                cpuConfig.WriteGeneralPurposeOneByte5152((Byte)operationType);
            }
            else
            {
                cpuConfig.ReadGeneralPurposeOneByte5152();
            }
        }


        //告知LC，让其查询是否有关联致命故障，
        public bool TellLCToQueryCriticalFaultExists(out int criticalFaultExist)
        {
            // The address is kept in the modbusAddr_generalPurpose field before it is passed to
            // the send method.
            modbusAddr_generalPurpose = 309;//Modbus地址309，LC上加载SPC配置时，
            criticalFaultExist = -1;
            m_bEnd_oneTask = false;
            m_nErrorCode_oneTask = 0;

            // Same wait-and-report sequence as TellLCToQueryAPPState, with a different commandMode
            // and a one-byte general-purpose read.
            commandMode = 35;

            SendCmd_GeneralPurposeOneByte5152(modbusAddr_generalPurpose, false, -1);

            DateTime tDie = DateTime.Now.AddMilliseconds(10000);
            while (DateTime.Now < tDie)
            {
                if (m_bEnd_oneTask == true)
                {
                    break;
                }
                if (m_nErrorCode_oneTask != 0)
                {
                    break;
                }
                Application.DoEvents();
            }

            if (m_bEnd_oneTask == false || m_nErrorCode_oneTask > 0)
            {
                if (m_nErrorCode_oneTask == 0)
                {
                    MessageBox.Show(GetTransferStatusString(5017));//没有收到响应
                }
                else
                {
                    MessageBox.Show(GetTransferStatusString(m_nErrorCode_oneTask));
                }
                m_bEnd_oneTask = false;
                m_nErrorCode_oneTask = 0;

                return false;
            }

            // The result comes from cpuConfig.GenrlPpsOneByte5152.Flag after success; on any
            // failure the out value stays -1.
            criticalFaultExist = cpuConfig.GenrlPpsOneByte5152.Flag;
            m_bEnd_oneTask = false;
            m_nErrorCode_oneTask = 0;

            return true;
        }

        #endregion








        #region UI

        #region online operation

        #endregion


        #region t_update==2,时的UI
        /// <summary>
        /// 线程：monitor state,参见BZ_Req.SequenceMode
        /// </summary>
        /// <returns></returns>
        private async Task ThreadOnlineMonitorWork(CancellationToken token)
        {
            // The finally block below runs on every exit path (mode 0, cancellation, stop request,
            // exception), so UI and state cleanup never depend on how the loop ended.
            try
            {
                // This method runs on a worker task, so control changes are marshalled to the UI
                // thread with Invoke.
                this.Invoke(new Action(() =>
                {
                    tlspButton_runAPP.Enabled = true;
                    tlspButton_diagnose.Enabled = true;
                }));

                //state == 1时，           
                _productionCompleteEvent.Reset();

                
                // Each pass reads _commandModeOnlineThread: 0 returns, 1 blocks on
                // _productionCompleteEvent, 2 performs one monitoring round followed by a short
                // pause.
                while (!token.IsCancellationRequested)
                {
                    switch (_commandModeOnlineThread)
                    {
                        case 0: // 退出线程
                                return;
                        case 1: // 等待暂停
                            // This wait has no timeout and does not observe the token; it ends
                            // only when another caller sets the event, as
                            // SwitchOnlineThreadFromIdleToMonitor and
                            // SwitchOnlineThreadFromIdleToStop do.
                            _productionCompleteEvent.WaitOne(); // 等待继续信号
                            break;
                        case 2:         // 发送 MonitoringCollectionO33
                            // The result dictionaries and counters are emptied at the start of
                            // each round, so the view update below only sees values gathered in
                            // this round.
                            _onlineOutAddrToValDict.Clear();
                            _onlineInAddrToValDict.Clear();
                            _onlineFbInfoToValDict.Clear();
                            m_nErrorCode_taskB = 0;
                            _IOValueCountGot = 0;

                            // A stop request from the TCP side is checked before a new request is
                            // issued, so no command is started once stopping has been asked for.
                            if (_bNeedStopOnlineThreadFromTcpThread)
                            {
                                _commandModeOnlineThread = 0;
                                return;
                            }
                            if (_commandModeOnlineThread != 2)
                            {
                                break;
                            }

                            // Setting commandMode to 33 starts the monitoring exchange; the round
                            // is considered finished when _productionCompleteEvent is signalled.
                            commandMode = 33;

                            // 会反复判断，满足on_line条件后 事件才会设置，进而退出循环
                            while (!_productionCompleteEvent.WaitOne(5 * 1000)) // 等待 cmd 反馈
                            {// 每隔 5 秒，检查 是否需要退出线程
                                // The 5 second timeout only exists to re-check cancellation and
                                // the TCP stop flag; a slow reply just causes further 5 second
                                // waits.
                                if (token.IsCancellationRequested || _bNeedStopOnlineThreadFromTcpThread)
                                {
                                    _commandModeOnlineThread = 0;
                                    return;
                                }
                            }

                            // Error 0 and 5019 are both treated as a usable round and refresh the
                            // view; any other code is converted to text, cleared, and shown from
                            // this worker thread.
                            if (m_nErrorCode_taskB == 0 || m_nErrorCode_taskB == 5019)
                            {
                                this.Invoke(new Action(ChangeGraphicAndUpdateView_online_ex));

                            }
                            else
                            {
                                String strErr = GetTransferStatusString(m_nErrorCode_taskB);
                                m_nErrorCode_taskB = 0;

                                MessageBox.Show(strErr);
                            }

                            // The mode may have changed to idle or exit during the UI update, so
                            // it is re-checked before pausing.
                            if (_commandModeOnlineThread != 2)
                            {
                                break;
                            }

                            //待机时间(间隔100ms * 5）
                            for (int nCheckCount = 0; nCheckCount < 5; nCheckCount++)
                            {
                                if (token.IsCancellationRequested || _bNeedStopOnlineThreadFromTcpThread)
                                {
                                    _commandModeOnlineThread = 0;
                                    return;
                                }

                                if (_commandModeOnlineThread != 2)
                                {
                                    break;
                                }

                                try
                                {
                                    // Cancellation during the delay returns directly, which still
                                    // runs the finally cleanup.
                                    await Task.Delay(100, token); // 100ms
                                }
                                catch (TaskCanceledException) { return; }

                            }

                            break;

                    }
                }
            }
            finally
            {
                // Only when the loop ended without m_bBreak, without a TCP stop request, and with
                // commandMode between 28 and 31 is it put back to 2. Example: ending while
                // commandMode is 30 sets 2; ending at 33 leaves it unchanged.
                if (!m_bBreak && commandMode >= 28
                    && commandMode <= 31
                    && !_bNeedStopOnlineThreadFromTcpThread)
                {
                    commandMode = 2;
                }

                // Mode is forced back to 0 even on abnormal exit, so a later start does not find
                // the loop marked idle or working.
                _commandModeOnlineThread = 0;   //0 - 退出线程；1 - 线程暂停；2 - 工作状态；这里：即使强制退出线程，也要确保恢复到初始值0，避免死锁

                //监控线程退出线程
                this.Invoke(new Action(() =>
                {
                    // On the UI thread, MPU node values and function-block strings are zeroed,
                    // graphs redrawn, and the UI switched to not-online.
                    m_dalvaZaMngr.ResetAllNodesValue(LogicUnitType.MPU, 0);
                    m_dalvaZaMngr.ResetAllFbDynamicStrings(LogicUnitType.MPU);
                    m_dalvaZaMngr.UpdateAllGraphsPatternInSim(0, -1);
                    OnlineModeSwitch_UI(OnlineMode.NOTONLINE);
                }));

                // Runs between the two Invoke calls, on the worker thread, after the node values
                // have been reset.
                ResetThreadOnlineMntrVars();

                this.Invoke(new Action(() =>
                {

                    ResetUIToRunOrEdit();
                }));
            }
        }


        /// <summary>
        /// 线程退出后，重置相关状态，
        /// </summary>
        public void ResetThreadOnlineMntrVars()
        {
            // Clears every per-session piece of online monitoring state: error code, round flags,
            // the two static BGGraph mode flags, the three result dictionaries, the counters, the
            // forced-sim timer and the two static force lists.
            m_nErrorCode_taskB = 0;
            _newRoundOnlineValuesRead = false;
            _newRoundOnlineFBInfoRead = false;

            if (BGGraph.s_bOnlineMonitorMode)
            {
                BGGraph.s_bOnlineMonitorMode = false;
            }
            if (BGGraph.s_bForcedSimMode)
            {
                BGGraph.s_bForcedSimMode = false;
            }

            if (_onlineInAddrToValDict != null)
            {
                _onlineInAddrToValDict.Clear();
            }
            if (_onlineOutAddrToValDict != null)
            {
                _onlineOutAddrToValDict.Clear();
            }
            if (_onlineFbInfoToValDict != null)
            {
                _onlineFbInfoToValDict.Clear();
            }

            // The counters are reset through the Interlocked-based exchange helpers, as other
            // threads update them.
            Exchange_IOValueCountGot(0);
            Exchange_SegCountFbInfo(0);

            // Stopping the countdown timer here means leaving monitoring also ends any running
            // forced-sim countdown.
            if (timer_forcedSim.Enabled)
            {
                timer_forcedSim.Stop();
            }
            //2024-9-24发现可能是 Sim_OnlineMonitor状态 退出时，没有清空 这类公共变量，
            if (DalvaZa.DalvaZa.m_inputNodesParaListForce != null)
            {
                // The static force lists are cleared so a later forced session does not resend
                // inputs chosen in this one.
                DalvaZa.DalvaZa.m_inputNodesParaListForce.Clear();
            }
            if (DalvaZa.DalvaZa.m_inputNodesParaListClForce != null)
            {
                DalvaZa.DalvaZa.m_inputNodesParaListClForce.Clear();
            }


        }




        /// <summary>
        /// Runs on the UI thread via Invoke from the monitor loop, using the dictionaries that
        /// round filled.
        /// </summary>
        private void ChangeGraphicAndUpdateView_online_ex()
        {
            // The update is skipped when both input and output dictionaries are null or empty;
            // function-block data alone does not trigger a redraw.
            if ((_onlineInAddrToValDict == null || _onlineInAddrToValDict.Count <= 0) &&
                (_onlineOutAddrToValDict == null || _onlineOutAddrToValDict.Count <= 0))
            {
                return;
            }

            // update all nodes
            m_dalvaZaMngr.UpdateAllNodesValParaReturnedInOnline(0, _onlineInAddrToValDict, _onlineOutAddrToValDict, true, true); // true : update output nodes first;
                                                                                                                                 // update all fb Dynastic data            
            m_dalvaZaMngr.UpdateAllFbDynamicDataReturnedInOnline(0, _onlineFbInfoToValDict);

            // update graph
            m_dalvaZaMngr.UpdateAllGraphsPatternInSim(0, -1);
        }

        #endregion

        #region 强制模式


        /// <summary>
        /// The diagnose button's Tag string acts as the toggle state; it must hold one of the two
        /// literals written here and in ResetUIToCanStartForcedSim, and the comparison needs a
        /// non-null Tag.
        /// </summary>
        public void DoForcedSimStartStop()
        {
            //不管文件是否修改，都认为是当前文件；
            if (tlspButton_diagnose.Tag.ToString() == "启动强制模式")
            {
                //在线状态，修改了配置，而且配置没有生效，需要重新runAPP；
                this.tlspButton_runAPP.Enabled = false;

                this.tlspButton_diagnose.Text = Resources.stopForce;
                this.tlspButton_diagnose.Tag = "停止强制模式";
                this.tlspButton_diagnose.ToolTipText = Resources.stopForce;
                this.tlspButton_diagnose.Enabled = false;

                if (!PrepareForForcedSim())
                {
                    return;
                }
                // EnterForcedSim re-enables the diagnose button on success or resets the UI on
                // failure.
                EnterForcedSim();
            }
            else
            {
                // 停止强制模式的工作统一放在  回应函数中；
                this.tlspButton_diagnose.Enabled = false;

                this.tlspButton_diagnose.Text = Resources.startForcedSimulation;
                this.tlspButton_diagnose.Tag = "启动强制模式";
                this.tlspButton_diagnose.ToolTipText = Resources.startForcedSimulation;

                tlsp_compel.Visible = false;
                this.QuitForcedSim(true);

                this.tlspButton_diagnose.Enabled = true;
                this.tlspButton_runAPP.Enabled = true;
            }
        }

        /// <summary>
        /// 返回False，则跳过强制模式；
        /// 否则，可以进入强制模式；
        /// 
        /// </summary>
        /// <returns></returns>
        public bool PrepareForForcedSim()
        {
            // Captured before any step can change it, so the early reset calls restore the run-app
            // button for the state the form was in on entry.
            bool bCurrInOnlineMntrMode = BGGraph.s_bOnlineMonitorMode;

            //设置有效
            if (m_prjctCnfg.IsValidity)//MainConfigSetting.IsValidity
            {
                DialogResult res_yesNo = MessageBox.Show(Resources.onlineTip4,
                    Resources.onlineTip3,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res_yesNo == DialogResult.No)
                {
                    MessageBox.Show(Resources.onlineTip5,
                    Resources.prompt, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // 退出 强制模式；
                    ResetUIToCanStartForcedSim(bCurrInOnlineMntrMode);

                    return false;
                }

                //判断超级权限；
                if (false == IsSuperLogon())
                {//弹出登录窗口
                    DoUserLogon("super");
                    //管理员用户登录窗口被验证是否为超级管理员
                    if (!IsSuperLogon())
                    {
                        MessageBox.Show(Resources.onlineTip6,
                            Resources.prompt, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // 退出 强制模式；
                        ResetUIToCanStartForcedSim(bCurrInOnlineMntrMode);

                        return false;
                    }
                }


                // If the monitor loop is actively monitoring, it is paused around the validity
                // command and resumed on both success and failure, so monitoring never stays idle.
                if (BGGraph.s_bOnlineMonitorMode && _commandModeOnlineThread == 2)
                {
                    SwitchOnlineThreadToIdle();

                    if (!TellLCValidConfig_cmd5152(false, true))
                    {
                        SwitchOnlineThreadFromIdleToMonitor();
                        ResetUIToCanStartForcedSim(bCurrInOnlineMntrMode);
                        // 退出 强制模式；
                        
                        return false;
                    }
                    SwitchOnlineThreadFromIdleToMonitor();
                    // The local validity flag is only cleared after the controller acknowledged
                    // the command.
                    m_prjctCnfg.IsValidity = false;
                    ChangeconfigIsConfirmed();
                }
                else
                {
                    // Without active monitoring the command is sent directly, with no pause or
                    // resume of the loop.
                    if (!TellLCValidConfig_cmd5152(false, true))
                    {
                        ResetUIToCanStartForcedSim(bCurrInOnlineMntrMode);
                        // 退出 强制模式；
                        return false;
                    }

                    m_prjctCnfg.IsValidity = false;
                    ChangeconfigIsConfirmed();
                }
            }

            // This login check also covers the case where the configuration was not valid; if the
            // branch above already logged in, it passes at once.
            if (false == IsSuperLogon())
            {//弹出登录窗口
                DoUserLogon("super");
                //管理员用户登录窗口被验证是否为超级管理员
                if (!IsSuperLogon())
                {
                    MessageBox.Show(Resources.onlineTip6,
                        Resources.prompt, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // 退出 强制模式；
                    ResetUIToCanStartForcedSim(bCurrInOnlineMntrMode);

                    return false;
                }
            }


            // Forced simulation needs a running application; when not in online monitoring the
            // user is asked to start it through DoRunAPP.
            if (!BGGraph.s_bOnlineMonitorMode)
            {
                //配置无效，运行应用；
                DialogResult res_runAPP = MessageBox.Show(Resources.onlineTip7,
                       Resources.startAPP + "?",
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res_runAPP == DialogResult.No)
                {
                    MessageBox.Show(Resources.onlineTip9,
                        Resources.onlineTip8,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The reset uses false here, so the run-app button shows the start state,
                    // since the application was not started.
                    ResetUIToCanStartForcedSim(false);
                    // 退出 强制模式；
                    return false;
                }

                if (!DoRunAPP(false, false))
                {
                    ResetUIToCanStartForcedSim(false);
                    return false;
                }
            }

            //获取超时时间；
            using (var settingForm = new Dlg_onlineSimSetting())
            {
                if (settingForm.ShowDialog() == DialogResult.OK)
                {
                    _originalSeconds = settingForm.SelectedMinutes * 60;
                    _remainingSeconds = _originalSeconds;

                    if (_remainingSeconds <= 0)
                    {
                        ResetUIToCanStartForcedSim(true);
                        MessageBox.Show(Resources.onlineTip11,
                            Resources.prompt,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // 退出 强制模式；
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(Resources.onlineTip10, 
                        Resources.prompt, 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ResetUIToCanStartForcedSim(true);
                    // 退出 强制模式；
                    return false;
                }
            }

            return true;
        }

        public void EnterForcedSim()
        {
            // The countdown label is shown before the command; the monitor loop is paused only for
            // the enter command and resumed whatever the result.
            UpdateCountdown_forcedSim(_remainingSeconds);
            SwitchOnlineThreadToIdle();
            bool bResult = TellLCToEnterForcedSim(true);
            SwitchOnlineThreadFromIdleToMonitor();
            if (bResult)
            {
                // On success the UI enters forced mode, the user menu is locked, run-app is
                // disabled and the countdown timer starts.
                OnlineModeSwitch_UI(OnlineMode.FORCEDSIM);
                tlsp_compel.Visible = true;
                this.tlspButton_diagnose.Enabled = true;
                //在线且强制，角色不可以切换；
                tlspmenuitem_user.Enabled = false;

                this.tlspButton_runAPP.Enabled = false;

                timer_forcedSim.Start();
            }
            else
            {
                // On failure the UI goes back to the state where forced mode can be started, with
                // the run-app button showing stop.
                ResetUIToCanStartForcedSim(true);
            }
        }

        /// <summary>
        /// 退出强制模式
        /// </summary>
        /// <param name="bTellLC">是否通知LC</param>
        public void QuitForcedSim(bool bTellLC)
        {
            //即将运行应用，停止所有Node的 强制操作
            DoStopAppFromInner(false, bTellLC);

            // The countdown shows 00:00 only when a running timer was stopped here.
            if (timer_forcedSim.Enabled)
            {
                timer_forcedSim.Stop();
                UpdateCountdown_forcedSim(0);
            }

            // false puts the run-app button in the start state after the application was stopped.
            ResetUIToCanStartForcedSim(false);

            //2024-9-24发现可能是 Sim_OnlineMonitor状态 退出时，没有清空 这类公共变量，
            if (DalvaZa.DalvaZa.m_inputNodesParaListForce != null)
            {
                DalvaZa.DalvaZa.m_inputNodesParaListForce.Clear();
            }
            if (DalvaZa.DalvaZa.m_inputNodesParaListClForce != null)
            {
                DalvaZa.DalvaZa.m_inputNodesParaListClForce.Clear();
            }
        }



        #region 命令

        /// <summary>
        /// 告诉LC进出强制模式
        /// </summary>
        /// <param name="bEnterForcedSim"></param>
        /// <returns></returns>
        public bool TellLCToEnterForcedSim(bool bEnterForcedSim)
        {
            m_bEnd_oneTask = false;
            m_nErrorCode_oneTask = 0;
            // 1 requests entering forced mode, 0 leaving it; the byte is written with the
            // forced-mode flag request.
            int direction = bEnterForcedSim ? 1 : 0;

            //同Run/Stop Application 5050
            commandMode = 30; // cmd_forced_mode

            cpuConfig.InitialForcedSimModeFlag();
            cpuConfig.WriteForcedSimModeFlag((Byte)direction);

            //写成什么，读出来也是什么，不影响后面；
            DateTime tDie = DateTime.Now.AddMilliseconds(3000);
            while (System.DateTime.Now < tDie)
            {
                if (m_bEnd_oneTask == true)
                {
                    break;
                }
                Application.DoEvents();
            }

            // Success requires completion and no positive error code; the flags are not cleared on
            // either path here.
            if (m_bEnd_oneTask == false || m_nErrorCode_oneTask > 0)
            {
                MessageBox.Show(Resources.responseErr + ": " + Resources.startForcedSimulation);
                return false;
            }
            else
            {
                //切换状态
                return true;
            }
        }

        /// <summary>
        /// 传入秒，显示倒计时：MM:SS
        /// </summary>
        /// <param name="secsRemained"></param>
        public void UpdateCountdown_forcedSim(int secsRemained)
        {
            // 将秒转换为分钟和秒

            TimeSpan timeSpan = TimeSpan.FromSeconds(secsRemained);

            this.tlspCompelLable_min.Text = timeSpan.Minutes.ToString().PadLeft(2, '0');
            this.tlspCompelLable_scle.Text = timeSpan.Seconds.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// 1、不通讯；
        /// 2、强置状态标签不显示；
        /// 3、停止倒计时更新；
        /// </summary>
        public void ResetUIToCanStartForcedSim(bool bToAPPRunState)
        {
            // Restores the diagnose button to its start state, hides the forced label and unlocks
            // the user menu. bToAPPRunState picks the run-app button: true shows stop (app
            // running), false shows start.
            this.tlspButton_diagnose.Text = Resources.startForcedSimulation;
            this.tlspButton_diagnose.Tag = @"启动强制模式";
            this.tlspButton_diagnose.ToolTipText = Resources.startForcedSimulation;
            this.tlspButton_diagnose.Enabled = true;

            tlsp_compel.Visible = false;

            //强制模式可以切换
            tlspmenuitem_user.Enabled = true;

            if (bToAPPRunState)
            {
                this.tlspButton_runAPP.Text = Resources.stopAppStr;
                this.tlspButton_runAPP.Tag = Resources.stopAppStr;
                this.tlspButton_runAPP.ToolTipText = Resources.stopAppStr;
                this.tlspButton_runAPP.Image = Resources.stopAPP;
                this.tlspButton_runAPP.Enabled = true;

            }
            else
            {
                this.tlspButton_runAPP.Text = Resources.startAPP;
                this.tlspButton_runAPP.Tag = Resources.startAPP;
                this.tlspButton_runAPP.ToolTipText = Resources.startAPP;
                this.tlspButton_runAPP.Image = Resources.runApp;
                this.tlspButton_runAPP.Enabled = true;
            }
        }




        public void DoForcedInputsTransmit()
        {
            // The monitor loop is paused only while the forced inputs are sent; the countdown is
            // restarted whether or not the send succeeded.
            SwitchOnlineThreadToIdle();
            TellLCForcedInputs();
            SwitchOnlineThreadFromIdleToMonitor();
            ResetTimer_forcedSim();
        }

        /// <summary>
        /// 告知单片机，输入的强制数据，传给单片机
        /// </summary>
        public bool TellLCForcedInputs()
        {
            //0080 0000 1b00 0300 0000
            byte[] bytesToRelay = GetForcedInputBytes();

            // A null payload means there is nothing to force, so the controller is not contacted
            // and false is returned.
            if (bytesToRelay == null)
            {
                return false;
            }

            m_bEnd_oneTask = false;
            m_nErrorCode_oneTask = 0;

            //同Run/Stop Application 5050
            commandMode = 31; // cmd_forced_mode

            cpuConfig.InitialForcedInputs();
            cpuConfig.WriteForcedInputs(bytesToRelay);

            DateTime tDie = DateTime.Now.AddMilliseconds(2000);
            while (System.DateTime.Now < tDie)
            {
                if (m_bEnd_oneTask == true)
                {
                    break;
                }
                Application.DoEvents();
            }

            if (m_bEnd_oneTask == false || m_nErrorCode_oneTask > 0)
            {
                MessageBox.Show(Resources.responseErr + ":" + Resources.forcedInput);
                return false;
            }

            return true;
        }





        /// <summary>
        /// 【格式,见”0x5140-强制输入“】
        /// </summary>
        /// <returns></returns>
        public byte[] GetForcedInputBytes()
        {
            //如果输入数据和输出数据为0
            if (DalvaZa.DalvaZa.m_inputNodesParaListForce == null || DalvaZa.DalvaZa.m_inputNodesParaListForce.Count <= 0)
            {
                if (DalvaZa.DalvaZa.m_inputNodesParaListClForce == null || DalvaZa.DalvaZa.m_inputNodesParaListClForce.Count <= 0)
                {
                    return null;
                }
            }

            int nCusNums = 0;
            if (DalvaZa.DalvaZa.m_inputNodesParaListForce != null && DalvaZa.DalvaZa.m_inputNodesParaListForce.Count > 0)
                nCusNums = DalvaZa.DalvaZa.m_inputNodesParaListForce.Count;
            int nClNums = 0;
            if (DalvaZa.DalvaZa.m_inputNodesParaListClForce != null && DalvaZa.DalvaZa.m_inputNodesParaListClForce.Count > 0)
                nClNums = DalvaZa.DalvaZa.m_inputNodesParaListClForce.Count;

            Byte[] bytes = null;

            // Layout: 4 header bytes (two zero bytes, then the count of custom entries, low byte
            // first) followed by 4 bytes per entry: key low/high, then value low/high.
            if(nCusNums > 0)//必须>0; 有才转发，节点转发已设置的强制输入节点
            {
                // Example: 2 custom and 1 clock entry give (2 + 1) * 4 + 4 = 16 bytes, header
                // count 2, entries at offsets 4, 8 and 12.
                bytes = new Byte[(nCusNums + nClNums) * 4 + 2+2];
                bytes[0] = 0;
                bytes[1] = 0;
                // The header count holds nCusNums only, split into two little-endian bytes, so
                // values above 65535 would not fit.
                bytes[2] = (byte)(nCusNums & 0xFF);
                bytes[3] = (byte)((nCusNums >> 8) & 0xFF);

                int nIndex = 0;
                foreach (var item in DalvaZa.DalvaZa.m_inputNodesParaListForce)
                {
                    // nIndex is incremented before use, so the first entry lands at offset 4,
                    // right after the header.
                    nIndex++;
                    //03 05 18 80 20 01 00 00
                    bytes[nIndex * 4 + 0] = (byte)(item.Key & 0xFF);
                    bytes[nIndex * 4 + 1] = (byte)((item.Key >> 8) & 0xFF);

                    // Only the low 16 bits of each value are written; e.g. key 0x1803 becomes
                    // bytes 03 18.
                    bytes[nIndex * 4 + 2] = (byte)(item.Value & 0xFF);
                    bytes[nIndex * 4 + 3] = (byte)((item.Value >> 8) & 0xFF);
                }
                foreach (var item in DalvaZa.DalvaZa.m_inputNodesParaListClForce)
                {
                    nIndex++;
                    //CustomINodeFB,它的  输出是bit，对应设备端的强制模式，继电器状态，1个byte足够，剩余部分写成0即关点，闭点这类强制；
                    //ClockINode,ClockINodePEDG,ClockINodeNEDG,ClockNodeSQUR这些输出节点，见描述，不需要告知设备端；
                    bytes[nIndex * 4 + 0] = (byte)(item.Key & 0xFF);
                    bytes[nIndex * 4 + 1] = (byte)((item.Key >> 8) & 0xFF);

                    bytes[nIndex * 4 + 2] = 0;
                    bytes[nIndex * 4 + 3] = 0;
                }
            }
            else if (nClNums > 0)//全部是内部节点，配置没有使用I casual，IA causal,OA casual此类
            {
                // With only clock entries the payload is a 4-byte header with count 0 and no
                // entries; they are still cleared below.
                bytes = new Byte[4];
                bytes[0] = 0;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
            }

            // Only the clock list is emptied after building; the custom list stays, so a later
            // call sends those forced inputs again.
            if (nClNums > 0)
            {
                DalvaZa.DalvaZa.m_inputNodesParaListClForce.Clear();
            }

            return bytes;
        }

        public void ResetTimer_forcedSim()
        {
            // Only acts once a duration has been chosen; it restores the full time (e.g. 300 s
            // shows 05:00) and starts the timer if it was stopped.
            if (_originalSeconds != 0)
            {
                _remainingSeconds = _originalSeconds;
                UpdateCountdown_forcedSim(_remainingSeconds);

                if (!timer_forcedSim.Enabled)
                {
                    timer_forcedSim.Start();
                }
            }
        }
        #endregion





        #endregion


        #region 在线功能


        /// <summary>
        /// 告知参数是否有效
        /// 强制模式的代码，退出时，7版本的有效设置，强制模式没有代码相关功能
        /// </summary>
        /// <param name="bValid"></param>
        /// <param name="bCmd5152"></param>
        /// <returns></returns>
        private bool TellLCValidConfig_cmd5152(bool bValid,bool bCmd5152 = false)
        {
            // The flags are reset before sending; SendCmd_ValidConfig receives both arguments as
            // given.
            m_bEnd_oneTask = false;
            m_nErrorCode_oneTask = 0;

            //强制模式的代码，退出时，7版本的有效设置，强制模式没有代码相关功能
            SendCmd_ValidConfig(bValid, bCmd5152);


            //等待结果，字节接收完毕后，会设置事件
            DateTime tDie = DateTime.Now.AddMilliseconds(3000);
            while (System.DateTime.Now < tDie)
            {
                if (m_bEnd_oneTask == true)
                {
                    break;
                }

                Application.DoEvents();
            }
            // Success here needs completion with an error code of exactly 0, so a negative code
            // counts as failure; flags are cleared only on the failure path.
            if (m_bEnd_oneTask == true && m_nErrorCode_oneTask == 0)
            {
                //切换状态
                return true;
            }

            m_bEnd_oneTask = false;
            m_nErrorCode_oneTask = 0;

            return false;
        }




        #endregion


        #region thread Online thread

        //设置TcpClient线程待机；
        public void SwitchOnlineThreadToIdle()
        {
            // Only the mode is changed; the worker sees it at its next check. The 100 ms sleep
            // blocks the calling thread to give a round already in flight time to finish.
            if (_commandModeOnlineThread != 1)
            {
                _commandModeOnlineThread = 1;
                System.Threading.Thread.Sleep(100); // 等待线程，发起的不定时发送完成；也可以设置接口，自动化检查是否工作完成；
            }
        }


        //设置TcpClient线程，切入 状态查询状态
        public void SwitchOnlineThreadFromIdleToMonitor()
        {
            // Setting 2 and then the event wakes a worker blocked in mode 1; calling this while
            // already in mode 2 only shows a diagnostic message.
            if (_commandModeOnlineThread != 2)
            {
                _commandModeOnlineThread = 2;
                _productionCompleteEvent.Set();
            }
            else
            {
                MessageBox.Show("SwitchOnlineThreadFromIdleToMonitor:curr--==2");
            }
        }

        //设置TcpClient线程退出
        public void SwitchOnlineThreadFromIdleToStop()
        {
            // The event is set so a worker blocked in mode 1 wakes, sees 0 and returns.
            _commandModeOnlineThread = 0;
            _productionCompleteEvent.Set();
        }
    
        public void SwitchOnlineThreadToIdleForNotOnlineFunc()
        {
            //非在线任务
            if (cpuConfig.ConnectMode != eConnectMode.Online)
            {
                return;
            }

            if (_cts_onlineMonitor != null && !_cts_onlineMonitor.IsCancellationRequested)
            {
                SwitchOnlineThreadToIdle();
            }
        }

        public void SwitchOnlineThreadFromIdleToMonitorForNotOnlineFunc()
        {
            //非在线任务
            if (cpuConfig.ConnectMode != eConnectMode.Online)
            {
                return;
            }

            // Resumes only a running loop that is idle; the 100 ms sleep gives it time to start
            // its round before the caller continues.
            if (_bOnlineThreadRunning && _commandModeOnlineThread == 1) //被执行了 待机命令
            {
                SwitchOnlineThreadFromIdleToMonitor();
                Thread.Sleep(100); // 等待 -》》》》如果操作出结果（一个花一个钟），先到这里，然后执行状态查询，没问题，LC会排队执行；
            }
        }

        /// <summary>
        /// 主模块软件版本是否支持读取功能块信息
        /// </summary>
        /// <returns></returns>
        public bool IsReadFbInfoVersion()
        {
            string strVersion = GetSoftwareVersionOfMainModuleConn();
            PrideTro.ModuleType mainModuleType = GetCurrentMainModuleType();
            if ((mainModuleType == PrideTro.ModuleType.TYPE_MC12 && CommonDef.HigherThanVersionReferenced(strVersion, "1.0.0.9"))
                || (mainModuleType == PrideTro.ModuleType.TYPE_MC20 && CommonDef.HigherThanVersionReferenced(strVersion, "1.0.0.7")))
            {
                return true;
            }
            return false;
        }




        #endregion

        #endregion


        #region StateGP

        /// <summary>
        /// Plain read and write of the interval field; cross-thread writers use
        /// Exchange_stateQueryInterval instead.
        /// </summary>
        public int StateQueryInterval
        {
            get
            {
                return _stateQueryInterval;
            }
            set
            {
                _stateQueryInterval = value;
            }
        }
        //线程安全的方法，修改值：stateQueryInterval
        public int Exchange_stateQueryInterval(int newValue)
        {
            // Writes atomically and returns the previous value.
            return Interlocked.Exchange(ref _stateQueryInterval, newValue);
        }



        /// <summary>
        /// Exposes the queue object itself, so callers enqueue and dequeue on the shared instance.
        /// </summary>
        public ConcurrentQueue<byte[]> StateDataQueue
        {
            get
            {
                return _stateDataSegQueue;
            }
        }
        /// <summary>
        /// The setter is a plain store; the increment and exchange helpers below use Interlocked
        /// for updates from other threads.
        /// </summary>
        public int StateValSegCountGot
        {
            get
            {
                return _stateValSegCountGot;
            }
            set
            {
                _stateValSegCountGot = value;
            }
        }

        public void Increment_StateValSegCountGot()
        {
            Interlocked.Increment(ref _stateValSegCountGot);
        }

        //线程安全的方法，修改值：StateValSegCountGot
        public int Exchange_StateValSegCountGot(int newValue)
        {
            return Interlocked.Exchange(ref _stateValSegCountGot, newValue);
        }


        //这里只开启 Task；
        /// <summary>
        /// 开启线程，每过1秒，读取一段数据，逐渐获取 64段；
        /// 离线时，不能启动；
        /// </summary>
        /// <returns></returns>
        public bool DoRealTimeStateQuery()
        {
            // No state query is started in edit mode. An empty state panel is also refused
            // with a message.
            if (BGGraph.s_mode == GraphMode.MODE_EDIT)
            {
                return false;
            }

            // A live, uncancelled source means a query loop already exists, possibly idle, so true
            // is returned without starting another.
            if (_cts_stateQuery != null && !_cts_stateQuery.IsCancellationRequested)
            {//线程已经执行，只是暂停，会继续睡(sleep)，唤醒runAPP时(或退出强制模式)，会在合适的机遇进行调整
                return true;
            }

            if (flowLP_stateShow == null || flowLP_stateShow.Controls.Count <= 0)
            {
                MessageBox.Show(Resources.statusQuery);
                return false;
            }


            // When monitoring runs, it is paused first; the helper only acts in online connection
            // mode.
            if (_bOnlineThreadRunning)
            {
                SwitchOnlineThreadToIdleForNotOnlineFunc();
            }

            bool bResult = this.RealTimeStateQuery();

            return bResult;
        }

        public bool RealTimeStateQuery()
        {
            try
            {
                // The query task is started without waiting for it; true is returned once it has
                // been launched, and its own handlers log exceptions raised inside it.
                RealTimeStateQueryThread();
            }
            catch (Exception e)
            {
                MessageBox.Show(Resources.onlineTip2 + ": " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 开启状态查询线程
        /// </summary>
        /// <returns></returns>
        public async Task RealTimeStateQueryThread()
        {
            // Module info is read only when physical modules and configuration disagree and the
            // module list exists but is empty.
            bool bConsistentofPhysAndCfg = IsConsistencyPhysWithCfg();
            if (!bConsistentofPhysAndCfg && m_physMdlList != null && m_physMdlList.Count <= 0)
            {//相当于在线读取物理模块列表；
                GetPhysMdlInfo();
            }

            // A fresh source and mode 2 are set before Task.Run, so the worker starts directly in
            // query mode.
            _cts_stateQuery = new CancellationTokenSource();
            _bNeedStopStateQueryThreadFromTcpThread = false;
            _bStateQueryThreadRunning = true;
            _commandModeStateQueryThread = 2;

            try
            {
                await Task.Run(() => ThreadStateQueryWork(_cts_stateQuery.Token, bConsistentofPhysAndCfg));
            }
            catch (OperationCanceledException)
            {
                ErrorLog.Log("StateQueryThread gracefully stopped");
            }
            catch (Exception ex)
            {
                ErrorLog.Log("StateQueryThread Error: " + ex.Message);
                MessageBox.Show("StateQueryThread: " + ex.Message);
            }
            finally
            {
                // Null-conditional, so it has no effect when StopStateQueryThread has already
                // disposed and cleared the source.
                _cts_stateQuery?.Dispose();
                _cts_stateQuery = null;
                _bStateQueryThreadRunning = false;
            }
        }

        /// <summary>
        /// 线程不停的发送 monitoring ；
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        private async Task ThreadStateQueryWork(CancellationToken token, bool bConsistentofPhysAndCfg)
        {
            try
            {
                // The signal is reset before the loop, so a Set left from an earlier session does
                // not wake the first wait.
                _stateQuerySignal.Reset();


                while (!token.IsCancellationRequested)
                {
                    // Same 0/1/2 scheme as the monitor loop; mode 1 blocks on _stateQuerySignal
                    // until SwitchSateQueryThreadFromIdleToMonitor or StopStateQueryThread sets
                    // it.
                    switch (_commandModeStateQueryThread)
                    {
                        case 0: // 0 - 退出线程
                                return;
                        case 1: // 1 - 线程mute状态
                            _stateQuerySignal.WaitOne(); // 等待 恢复工作
                            break;
                        case 2: // 2 发送 monitoring              
                            m_nErrorCode_taskC = 0;
                            _stateValSegCountGot = 0;

                            if (_bNeedStopStateQueryThreadFromTcpThread)
                            {
                                _commandModeStateQueryThread = 0;
                                return;
                            }
                            if (_commandModeStateQueryThread != 2)
                            {
                                break;
                            }

                            //发送一次后，等 commandMode返回0表示 完成，一次；
                            commandMode = 15;
                            while (!_stateQuerySignal.WaitOne(5000)) // 等待 cmd imp返回              
                            { // 每隔 5 秒，检查 是否需要退出线程
                                if (token.IsCancellationRequested || _bNeedStopStateQueryThreadFromTcpThread)
                                {
                                    _commandModeStateQueryThread = 0;
                                    return;
                                }
                            }

                            // Codes 0 and 5019 refresh the state view on the UI thread, passing
                            // the consistency result taken at start; other codes are cleared and
                            // shown.
                            if (m_nErrorCode_taskC == 0 || m_nErrorCode_taskC == 5019)//timeout
                            {
                                this.Invoke(new Action<bool>(UpdateUI_stateQuery), bConsistentofPhysAndCfg);
                            }
                            else
                            {
                                String strErr = GetTransferStatusString(m_nErrorCode_taskC);
                                m_nErrorCode_taskC = 0;

                                MessageBox.Show(strErr);
                            }

                            if (_commandModeStateQueryThread != 2)
                            {
                                break;//转态查询-->不监控状态；
                            }

                            // The pause is StateQueryInterval steps of 100 ms, read once per
                            // round: 10 gives about 1 s, 0 gives none, and a change takes effect
                            // next round.
                            for (int nCheckCount = StateQueryInterval, i = 0; i < nCheckCount; i++)
                            {
                                if (token.IsCancellationRequested || _bNeedStopStateQueryThreadFromTcpThread)
                                {
                                    _commandModeStateQueryThread = 0;
                                    return;
                                }

                                if (_commandModeStateQueryThread != 2)
                                {
                                    break;
                                }
                                try
                                {
                                    await Task.Delay(100, token); // 等待 100ms
                                }
                                catch (TaskCanceledException) { return; }
                            }

                            break;

                    }
                }

            }
            finally
            {
                // commandMode goes back to 2 only if the loop ended without m_bBreak, while
                // commandMode was 15 or 36, and not through a TCP stop request.
                if (!m_bBreak) // 异常中止了也有这个值
                {
                    if (commandMode == 15 || commandMode == 36)
                    {
                        if (false == _bNeedStopStateQueryThreadFromTcpThread)
                        {//任务不是被强制关闭的，任务被强制关闭，是用户操作，
                            commandMode = 2;
                        }
                    }
                }


                // Mode is forced to 0 on every exit so the stop wait below and later starts see
                // the loop as ended.
                _commandModeStateQueryThread = 0;   //0 - 退出线程；1 - 线程暂停；2 - monitoring状态；这里：即使强制退出线程，也要确保恢复到初始值0，避免死锁

                ResetThreadStateQueryVars();
            }
        }

        //设置TcpClient线程退出
        public bool StopStateQueryThread(bool bTellLC = true)
        {
            // 请求取消任务
            _cts_stateQuery?.Cancel();
            // Cancel alone does not wake a worker blocked in mode 1, so the signal is set as well;
            // the source is then cleared so DoRealTimeStateQuery no longer treats a query as
            // running.
            _stateQuerySignal.Set();
            //先cancel，然后Dispose，会抛出异常；可能异常时，不能再set信号，不能发给一个不存在的对象；
            _cts_stateQuery?.Dispose();
            _cts_stateQuery = null;

            // 等待线程安全退出，最长等待0.5秒
            DateTime tmStart = DateTime.Now.AddMilliseconds(500);
            // Waits at most 500 ms, polling every 10 ms, for the worker to reach mode 0 or stop
            // running; returns true whether or not it stopped in time.
            while (System.DateTime.Now < tmStart)
            {
                if ((_commandModeStateQueryThread == 0 || !_bStateQueryThreadRunning))
                {
                    break;
                }

                // 提高每次轮询的频率;
                Thread.Sleep(10);
                // 使用Application.DoEvents方法让环境响应UI消息

                Application.DoEvents();
            }

            return true;
        }

        /// <summary>
        /// 将线程设置为mute状态，只会当 run App后
        /// 进入强制模式后，
        /// 切换工具箱到在线模式后
        /// </summary>
        public void SwitchStateQueryThreadToIdleForOutter()// 设置TcpClient线程待机；
        {
            // Only pauses when a query loop has a live, uncancelled source.
            if (_cts_stateQuery != null && !_cts_stateQuery.IsCancellationRequested)
            {
                SwitchStateQueryThreadToIdle();
            }
        }

        //设置TcpClient线程待机；
        public void SwitchStateQueryThreadToIdle()// 设置TcpClient线程待机；
        {
            // Same as SwitchOnlineThreadToIdle but for the state-query loop, including the 100 ms
            // sleep on the caller.
            if (_commandModeStateQueryThread != 1)
            {
                _commandModeStateQueryThread = 1;
                Thread.Sleep(100); // 等待线程，发起的不定时发送完成；也可以设置接口，自动化检查是否工作完成；
            }
        }

        /// <summary>
        /// 返回true，一定是在线状态
        /// 
        /// </summary>
        /// <returns></returns>
        public bool SwitchStateQueryThreadFromIdleToQueryForOutter()
        {
            // Resumes only a running loop in mode 1; true tells the caller the query was
            // restarted.
            if (_bStateQueryThreadRunning && _commandModeStateQueryThread == 1) //被执行了 待机命令
            {
                //这又是异步，进入idle后，从外部出来100ms后，才能进入这里；不然就是设置了2又被设置为1，
                SwitchSateQueryThreadFromIdleToMonitor();
                Thread.Sleep(100); // 等待 -》》》》如果操作出结果（一个花一个钟），先到这里，然后执行状态查询，没问题，LC会排队执行；
                return true;
            }
            return false;
        }

        //设置TcpClient线程，切入 状态查询状态
        public void SwitchSateQueryThreadFromIdleToMonitor()
        {
            //monitoring线程，当state从0升到2时，不再使用id的 sleep，而是时间事件的 waitone，调用信号 set；
            if (_commandModeStateQueryThread != 2)
            {
                // Mode 2 is set before the signal, so the woken worker reads the new mode.
                _commandModeStateQueryThread = 2;

                // 已经处于工作状态时2，再切换就不满足要求；
                _stateQuerySignal.Set(); // 发送信号，唤醒阻塞的线程，所以，在执行程序的时候，一定是阻塞的；
            }
            else
            {
                //错误
                MessageBox.Show("SwitchSateQueryThreadFromIdleToMonitor:curr--==2");
            }
        }

        /// <summary>
        /// 相关类型加载完成后重置
        /// </summary>
        public void ResetStateQuery()
        {
            // Drains queued segments, then resets each StateShowGP control on the panel; other
            // control types are skipped.
            while (!_stateDataSegQueue.IsEmpty)
            {
                _stateDataSegQueue.TryDequeue(out _);
            }
            //相关控件的重置函数
            if (flowLP_stateShow != null && flowLP_stateShow.Controls.Count > 0)//重置库内部的值；
            {
                foreach (var item in flowLP_stateShow.Controls)
                {
                    if (item is StateShowGP.StateShowGP)
                    {
                        (item as StateShowGP.StateShowGP).ResetStateShowGP();
                    }
                }
            }
        }

        public void ClearUI_stateQuery()
        {
            //状态显示清空图形界面
            if (flowLP_stateShow != null && flowLP_stateShow.Controls.Count > 0)
            {
                // Removes every control from the state panel, so DoRealTimeStateQuery refuses to
                // start until new ones are added.
                flowLP_stateShow.Controls.Clear();
            }
        }

        public void ResetThreadStateQueryVars()
        {
            // Clears the error code, the round flag, the queued segments and the segment counter
            // after the query loop exits.
            m_nErrorCode_taskC = 0;
            _newRoundSttQryValuesRead = false;

            //清空状态
            if (_stateDataSegQueue != null)
            {
                while (!_stateDataSegQueue.IsEmpty)
                {
                    _stateDataSegQueue.TryDequeue(out _);
                }
            }
            //状态查询计数
            Exchange_StateValSegCountGot(0);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="bData"></param>
        public void AddToSegStateQueue(byte[] bData)
        {
            // null segments are ignored, so the queue only ever holds real data.
            if (bData == null)
            {                 
                return;
            }
            if (_stateDataSegQueue != null)
            {
                _stateDataSegQueue.Enqueue(bData);
            }
        }
        #endregion

    }
}
