/*
 * Runs the serial side of the link to the controller as a polling state machine on a worker
 * thread, and adds helpers that copy device data back into the project's hardware graphic. The
 * loop opens the port and sends a connect flag. On each pass it switches on the shared
 * commandMode: each mode feeds received bytes into cpuConfig until a whole frame is in, hands the
 * frame to the matching cpuConfig handler and resets the receiver. It then records the outcome in
 * end-of-task flags and error-code fields that the code waiting on the task reads. Most finished
 * exchanges return to MODE_HEARTING, where the loop idles until commandMode is changed. UI work is
 * sent to the form thread with Invoke, and an escaping exception closes the port and puts the
 * toolbar, timer and log state back to disconnected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;


using System.Management;

using PrideTro;


namespace GarroLix
{
    public partial class FrmMain : Form
    {
        #region 成员变量
        /// <summary>
        /// Parameterless delegate type held in myDelegateWithoutParameter. Each UI step of the loop
        /// is built as a lambda of this type and run through Invoke, so the worker thread does not
        /// touch controls directly.
        /// </summary>
        public delegate void DelegateWithoutParameter();
        #endregion
        #region bgWorker函数
        /// <summary>
        /// Worker-thread body for a serial connection; stateInfo is not read. m_portname and
        /// m_bandrate must be set before it starts. Apart from MODE_CONNECT, no mode is entered
        /// inside this method: the loop only waits for a reply once commandMode already holds that
        /// mode, and it keeps running until _beingConnecting is cleared or an exception escapes.
        /// </summary>
        private void RecvAndSendThreadFuncSerial(object stateInfo)
        {
            // Port setup and the loop share this try, so a failure to open the port goes through
            // the same catch blocks as a failure in the middle of a session.
            try
            {
                // Opens with 8 data bits, one stop bit and no parity; only the port name and the
                // baud rate vary between connections.
                this.cpuConfig.OpenSerialPort(m_portname, m_bandrate, 8, System.IO.Ports.StopBits.One, System.IO.Ports.Parity.None);
                // Reset runs before the connect flag goes out, matching the Reset that follows
                // each handled frame below, so the connect reply is gathered from the same
                // starting state as every later reply.
                cpuConfig.Reset();

                // Sends the connect request. Its reply is checked in MODE_CONNECT through
                // IsResponseToWConnectFlag, and the same check later confirms a disconnect in
                // MODE_DISCONNECT.
                this.cpuConfig.WriteConnectFlag((Byte)RunModeCfg.WP_RUNMODESET);
                // The mode must be MODE_CONNECT before the loop starts because the connect reply
                // is only examined in that case, and _beingConnecting must be true or the while
                // exits at once.
                commandMode = (int)CommandMode.MODE_CONNECT;
                _beingConnecting = true;
                // Shared out-parameter for every handler below. It is reused across passes and is
                // also captured by the UI lambdas, which read its value at the moment Invoke runs
                // them.
                int nErrorType = 0;
                // Inside this method the loop ends when _beingConnecting is cleared: after a
                // rejected connect, after a teardown caused by changed serial settings, or after a
                // confirmed disconnect. An exception also leaves it, through the catch blocks.
                while (_beingConnecting)
                {
                    // Most cases poll: ReceiveData is called once per pass and nothing happens
                    // until InfoFrameRecvAll reports a complete frame, so a reply split over
                    // several reads is gathered over several passes of the loop.
                    switch (commandMode)
                    {
                        case (int)CommandMode.MODE_CONNECT:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                bDone = cpuConfig.IsResponseToWConnectFlag;
                                cpuConfig.Reset();
                                if (bDone)
                                {
                                    // On a confirmed connect the loop moves to MODE_HEARTING, and
                                    // heartingFlag turns on the 500 ms idle sleep there.
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    // As the TCP connect does: the read and the queries wait while it is 0 (it starts at 1).
                                    m_nErrorCode_oneTask = 0;
                                    // timer3 is started only when it is not already running. It is
                                    // stopped again on disconnect and in both exception paths, so
                                    // it runs only while a session is up.
                                    myDelegateWithoutParameter = () =>
                                    {
                                        InitToolBarButtons(-1);
                                        if (timer3.Enabled == false)
                                        {
                                            timer3.Start();
                                        }
                                        MessageBox.Show(Properties.Resources.connectSucess);
                                    };
                                    // Control.Invoke runs the lambda on the UI thread and blocks
                                    // this thread until the lambda returns, so the toolbar and
                                    // timer are already set before the next pass.
                                    this.Invoke(myDelegateWithoutParameter);
                                    
                                }
                                else
                                {
                                    // On a rejected connect the UI thread sets MODE_NONE and
                                    // closes the port. The loop then ends through
                                    // _beingConnecting, so nothing polls the closed port
                                    // afterwards.
                                    myDelegateWithoutParameter = () =>
                                    {
                                        heartingFlag = false;
                                        commandMode = (int)CommandMode.MODE_NONE;
                                        InitToolBarButtons(-1);
                                        cpuConfig.Close();
                                        MessageBox.Show(Properties.Resources.connectFail);
                                    };
                                    this.Invoke(myDelegateWithoutParameter);
                                    _beingConnecting = false;
                                }
                            }
                            break;
                        // Idle state between requests: each pass sleeps 500 ms while heartingFlag
                        // is true. When heartingFlag is false, as after a state query, the case
                        // returns at once and the loop runs again without sleeping until
                        // commandMode changes.
                        case (Int32)CommandMode.MODE_HEARTING:
                            if (heartingFlag == true) Thread.Sleep(500);
                            break;
                        // Configuration read from the device. While ReadCfgHandle returns false,
                        // the mode stays here and the frame type only moves the progress bar; once
                        // it returns true, nErrorType decides between rebuilding the project and
                        // passing the error on.
                        case (Int32)CommandMode.MODE_DOWNLOAD_CONFIGURATION:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                bDone = cpuConfig.ReadCfgHandle(out nErrorType);
                                cpuConfig.Reset();
                                if (bDone)
                                {
                                    // With nErrorType 0 the project is rebuilt from the received
                                    // stream and the loop goes back to MODE_HEARTING.
                                    if (nErrorType == 0)
                                    {
                                        // Set inside the UI lambda and read after Invoke returns.
                                        // This relies on Invoke being synchronous: the lambda has
                                        // finished before the task error code is chosen from this
                                        // value.
                                        Boolean bRebuildSucc = false;
                                        commandMode = (int)CommandMode.MODE_HEARTING;
                                        heartingFlag = true;
                                        myDelegateWithoutParameter = () =>
                                        {
                                            // Rewound to the start because the decompressor reads
                                            // from the stream's current position.
                                            cpuConfig.CfgStream.Position = 0;
                                            
                                            // The decompressed bytes are collected in memory and
                                            // passed, with m_bConsistencyPhysWithCfg, to the
                                            // project rebuild. Because the GZipStream is created
                                            // without leaveOpen, disposing it at the end of the
                                            // using block also closes CfgStream.
                                            MemoryStream readingCmpStream = new MemoryStream();
                                            using(System.IO.Compression.GZipStream  decompress=new System.IO.Compression.GZipStream(cpuConfig.CfgStream, System.IO.Compression.CompressionMode.Decompress))
                                            {
                                                decompress.CopyTo(readingCmpStream);
                                            }

                                            // This result decides the task code once Invoke
                                            // returns: true gives ErrorCode.NONE and false gives
                                            // LNLGCTBCHK_ERR.
                                            bRebuildSucc = RecoveredProjectFromLowerComputerFile(readingCmpStream,m_bConsistencyPhysWithCfg);

                                            // Node colours are refreshed for the rebuilt project,
                                            // and the graph is forced back to edit mode if it was
                                            // in any other mode.
                                            m_dalvaZaMngr.RefreshLeafNodeTextClrOfAllLgcUnits(true);

                                            if (DORROVAN.BGGraph.s_mode != DORROVAN.GraphMode.MODE_EDIT)
                                            {
                                                ResetSetupToDefault(DORROVAN.GraphMode.MODE_EDIT);
                                            }

                                            
                                            // The checksums come from the device's SysCheck block
                                            // and are stored before UpdateListviewCheckSum runs.
                                            HarSofCheckSum = this.cpuConfig.SysCheck.HarSofCheckSum;
                                            SofCheckSum =this.cpuConfig.SysCheck.SofCheckSum;

                                            RecoverInterfaceCfg();
                                            
                                            // CheckValid_InterfaceParas runs right after
                                            // RecoverInterfaceCfg, on the settings that call has
                                            // just restored into the project.
                                            m_prjctCnfg.CheckValid_InterfaceParas();

                                            UpdateListviewCheckSum();
                                            InitializeStateQueryUI();
                                           
                                            RecoverInformation();
                                            RefreshCurrentNavDataSource();

                                            // The toolbar state follows whether the physical
                                            // modules matched the configuration: 1 when
                                            // m_bConsistencyPhysWithCfg is true, 0 otherwise.
                                            InitToolBarButtons(m_bConsistencyPhysWithCfg?1 : 0);

                                            this.Text = "GarroLix";
                                            // Only this exact marker value in cpuConfig.Validity
                                            // sets IsValidity to true; any other value, 0
                                            // included, sets it to false. Both branches call
                                            // ChangeconfigIsConfirmed, so the UI follows the flag
                                            // either way.
                                            if (cpuConfig.Validity == 0xFA55AA50)
                                            {
                                                m_prjctCnfg.IsValidity = true;
                                                ChangeconfigIsConfirmed();
                                            }
                                            else
                                            {
                                                m_prjctCnfg.IsValidity = false;
                                                ChangeconfigIsConfirmed();
                                            }
                                        };

                                        this.Invoke(myDelegateWithoutParameter);

                                        // Closed only after the UI lambda has finished with the
                                        // stream; the null check covers a stream that was never
                                        // created.
                                        if(cpuConfig.CfgStream!=null)
                                        {
                                            cpuConfig.CfgStream.Close();
                                        }
                                        // m_bEnd_oneTask and m_nErrorCode_oneTask form the result
                                        // pair read by the code waiting on this task. Both
                                        // outcomes set the end flag to true.
                                        m_bEnd_oneTask = true;
                                        if (bRebuildSucc)
                                        {
                                            m_nErrorCode_oneTask = (int)ErrorCode.NONE;
                                        }
                                        else
                                        {
                                            m_nErrorCode_oneTask = (int)ErrorCode.LNLGCTBCHK_ERR;
                                        }
                                    }
                                    else
                                    {
                                        // A handler error still ends the task, with nErrorType
                                        // passed through unchanged. commandMode is not changed on
                                        // this path, so the loop stays in
                                        // MODE_DOWNLOAD_CONFIGURATION.
                                        m_bEnd_oneTask = true;
                                        m_nErrorCode_oneTask = nErrorType;
                                        if (cpuConfig.CfgStream != null)
                                        {
                                            cpuConfig.CfgStream.Close();
                                        }
                                    }
                                }
                                // Runs after every complete frame. When bDone is false, it maps
                                // the current MasterCmdSerialNumber to a percentage; for example,
                                // CFGFRM_C_CFG_1 sets the bar to 50. A frame type not listed
                                // leaves the bar unchanged, and when bDone is true the lambda does
                                // nothing.
                                myDelegateWithoutParameter = () =>
                                {
                                    if (!bDone)
                                    {
                                        switch (cpuConfig.MasterCmdSerialNumber)
                                        {
                                            case (Int32)ConfigurationFrameType.CFGFRM_C_VALID:
                                                bgWorker_config.ReportProgress(20);
                                                break;
                                            case (Int32)ConfigurationFrameType.CFGFRM_C_CFGLEN:
                                                bgWorker_config.ReportProgress(30);
                                                break;
                                            case (Int32)ConfigurationFrameType.CFGFRM_C_CFG_0:
                                                bgWorker_config.ReportProgress(40);
                                                break;
                                            case (Int32)ConfigurationFrameType.CFGFRM_C_CFG_1:
                                                bgWorker_config.ReportProgress(50);
                                                break;
                                            case (Int32)ConfigurationFrameType.CFGFRM_C_SYSINFO_MLNK:
                                                bgWorker_config.ReportProgress(60);
                                                break;
                                            case (Int32)ConfigurationFrameType.CFGFRM_C_SYSINFO_EXM:
                                                bgWorker_config.ReportProgress(70);
                                                break;
                                            case (Int32)ConfigurationFrameType.CFGFRM_C_PREDICT:
                                                bgWorker_config.ReportProgress(85);
                                                break;
                                        }
                                    }
                                };
                                this.Invoke(myDelegateWithoutParameter);
                            }
                            break;
                        // Configuration write to the device. On success the loop goes back to
                        // MODE_HEARTING and InvertedCfgEqualToDownCfg decides
                        // m_bCorrect_ConfigInverted; a positive error ends the task as failed.
                        case (Int32)CommandMode.MODE_UPLOAD_CONFIGURATION:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                bDone = cpuConfig.WriteCfgHandle(out nErrorType);
                                cpuConfig.Reset();

                                if (bDone && (nErrorType == 0))
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    // The comparison runs on this thread before the end flag is
                                    // set, so m_bCorrect_ConfigInverted already holds its value
                                    // when m_bEnd_Task_ConfigInverted turns true.
                                    if (cpuConfig.InvertedCfgEqualToDownCfg())
                                    {
                                        m_bCorrect_ConfigInverted = true;
                                    }
                                    else
                                    {
                                        m_bCorrect_ConfigInverted = false;
                                    }
                                    m_bEnd_Task_ConfigInverted = true;
                                }
                                else if (nErrorType > 0)
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bEnd_Task_ConfigInverted = false;
                                    m_bCorrect_ConfigInverted = false;

                                    // The error is kept in m_nStopForcedType. When bDone is false
                                    // and nErrorType is 0, neither branch runs and the mode stays
                                    // here for the next frame.
                                    m_nStopForcedType = nErrorType;
                                }
                                // While the write is in progress, the bar moves from 77 to 89 in
                                // steps of two, one step per listed frame type; for example,
                                // CFGFRM_C_WRUNMODE gives 87. Frame types not listed leave the bar
                                // as it is.
                                myDelegateWithoutParameter = () =>
                                {
                                    if (!bDone)
                                    {
                                        if (cpuConfig.MasterCmdSerialNumber == (Int32)(ConfigurationFrameType.CFGFRM_C_WCFGLEN))
                                        { bgWorker_config.ReportProgress(77); }
                                        else if (cpuConfig.MasterCmdSerialNumber == (Int32)(ConfigurationFrameType.CFGFRM_C_WCFGLEN1))
                                        { bgWorker_config.ReportProgress(79); }
                                        else if (cpuConfig.MasterCmdSerialNumber == (Int32)(ConfigurationFrameType.CFGFRM_C_WCFG_2))
                                        { bgWorker_config.ReportProgress(81); }
                                        else if (cpuConfig.MasterCmdSerialNumber == (Int32)(ConfigurationFrameType.CFGFRM_C_WBINDINGMDF))
                                        { bgWorker_config.ReportProgress(83); }
                                        else if (cpuConfig.MasterCmdSerialNumber == (Int32)(ConfigurationFrameType.CFGFRM_C_WCOMPATIBILITY_CHK))
                                        { bgWorker_config.ReportProgress(85); }
                                        else if (cpuConfig.MasterCmdSerialNumber == (Int32)(ConfigurationFrameType.CFGFRM_C_WRUNMODE))
                                        { bgWorker_config.ReportProgress(87); }

                                        else if (cpuConfig.MasterCmdSerialNumber == (Int32)(ConfigurationFrameType.CFGFRM_C_CALCHECKSUMRES))
                                        { bgWorker_config.ReportProgress(89); }
                                    }
                                };
                                this.Invoke(myDelegateWithoutParameter);
                            }
                            break;

                        // Reply to a validity write. Success and failure both end the task and
                        // return to MODE_HEARTING, but failure also calls DoDisconnect.
                        case (Int32)CommandMode.MODE_CONFIGVALID:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                cpuConfig.Reset();
                                if (cpuConfig.IsResponseToWValidity == true)
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bEnd_Task_configValid = true;
                                    m_bCorrect_configValid = true;
                                }
                                else
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bEnd_Task_configValid = true;
                                    m_bCorrect_configValid = false;
                                    DoDisconnect();
                                }
                            }
                            break;
                        // Handled exactly like MODE_CONFIGVALID and writes the same pair,
                        // m_bEnd_Task_configValid and m_bCorrect_configValid, so callers of either
                        // mode wait on the same fields.
                        case (Int32)CommandMode.MODE_READVALIDITY:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                cpuConfig.Reset();
                                if (cpuConfig.IsResponseToWValidity == true)
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bEnd_Task_configValid = true;
                                    m_bCorrect_configValid = true;
                                }
                                else
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bEnd_Task_configValid = true;
                                    m_bCorrect_configValid = false;
                                    DoDisconnect();
                                }
                            }
                            break;
                        // Run-mode reply that starts configuration. Every complete frame ends the
                        // task, and m_bCorrect_beginConfig records whether
                        // IsResponseToWRunModeFlag matched.
                        case (Int32)CommandMode.MODE_BEGIN_CONFIG:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                cpuConfig.Reset();
                                if (cpuConfig.IsResponseToWRunModeFlag == true)
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bEnd_Task_beginConfig = true;
                                    m_bCorrect_beginConfig = true;
                                }
                                else
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bCorrect_beginConfig = false;
                                    m_bEnd_Task_beginConfig = true;
                                }
                            }
                            break;
                        // Compatibility check. Success ends the prediction task; a positive error
                        // is stored in m_nErrorCode_prediction but ends the task only when bDone
                        // is also true. When bDone is false and the error is 0, the mode stays
                        // here for more frames.
                        case (Int32)CommandMode.MODE_CHECKCOMPATIBILITY:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                bDone = cpuConfig.CheckCompatibilityHandleSe(out nErrorType);
                                cpuConfig.Reset();
                                if (bDone && (nErrorType == 0))
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bEnd_Task_prediction = true;

                                }
                                else if (nErrorType > 0)
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_nErrorCode_prediction = nErrorType;
                                    if (bDone)
                                    {
                                        m_bEnd_Task_prediction = true;
                                    }
                                }
                            }
                            break;
                        // Interface settings write. However the reply turns out,
                        // sem_bEnd_Task_interfaceCfgOper is set; the code is NONE for an accepted
                        // reply and COMMUNICATEFAIL for any other.
                        case (Int32)CommandMode.MODE_WRITEINTERFACECFG:

                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                if (cpuConfig.IsResponseToWInterfaceConfig)
                                {
                                    
                                    if (this.cpuConfig.InterfaceParas.ModbusAddr == 0x7700) //若修改了modbus地址，判断串口波特率数据位停止位校验位是否修改，如果修改，需要断开连接
                                    {
                                        // When the serial settings differ, the session is torn
                                        // down: heartingFlag is turned off, the port is closed,
                                        // then the timer, mode, toolbar, log status and graph mode
                                        // are reset on the UI thread, and the loop is told to
                                        // exit.
                                        if (!IsSerialParsSame())
                                        {
                                            heartingFlag = false;
                                            cpuConfig.Close();
                                            myDelegateWithoutParameter = () =>
                                            {
                                                if (timer3.Enabled)
                                                {

                                                    timer3.Stop();
                                                }

                                                commandMode = (int)CommandMode.MODE_NONE;

                                                InitToolBarButtons();

                                                if (m_bLogon)
                                                {
                                                    SwitchLogStatus(false);
                                                }

                                                if (DORROVAN.BGGraph.s_mode != DORROVAN.GraphMode.MODE_EDIT)
                                                {
                                                    ResetSetupToDefault(DORROVAN.GraphMode.MODE_EDIT);
                                                }
                                            };
                                            this.Invoke(myDelegateWithoutParameter);
                                            _beingConnecting = false;
                                        }
                                        else
                                        {
                                            commandMode = (int)CommandMode.MODE_HEARTING;
                                            heartingFlag = true;
                                        }
                                        // The result pair is set after the teardown, so when the
                                        // waiting code sees the end flag, the port is already
                                        // closed in the changed-settings case.
                                        sem_bEnd_Task_interfaceCfgOper = true;
                                        sem_nErrCode_interfaceCfgOper = (int)ErrorCode.NONE;

                                    }
                                    else
                                    {
                                        commandMode = (int)CommandMode.MODE_HEARTING;
                                        heartingFlag = true;
                                        sem_bEnd_Task_interfaceCfgOper = true;
                                        sem_nErrCode_interfaceCfgOper = (int)ErrorCode.NONE;
                                    }
                                }
                                else
                                {
                                    if (this.cpuConfig.InterfaceParas.ModbusAddr == 0x7700) //若修改了modbus地址，判断串口波特率数据位停止位校验位是否修改，如果修改，需要断开连接
                                    {
                                        // Same teardown as for an accepted reply, except that log
                                        // status and graph mode are not reset here.
                                        if (!IsSerialParsSame())
                                        {
                                            heartingFlag = false;
                                            cpuConfig.Close();
                                            myDelegateWithoutParameter = () =>
                                            {
                                                if (timer3.Enabled)
                                                {

                                                    timer3.Stop();
                                                }

                                                commandMode = (int)CommandMode.MODE_NONE;
                                                InitToolBarButtons();
                                            };
                                            this.Invoke(myDelegateWithoutParameter);
                                            _beingConnecting = false;
                                        }
                                        else
                                        {
                                            commandMode = (int)CommandMode.MODE_HEARTING;
                                            heartingFlag = true;
                                        }


                                        sem_bEnd_Task_interfaceCfgOper = true;
                                        sem_nErrCode_interfaceCfgOper = (int)ErrorCode.COMMUNICATEFAIL;
                                    }
                                    else
                                    {
                                        commandMode = (int)CommandMode.MODE_HEARTING;
                                        heartingFlag = true;
                                        sem_bEnd_Task_interfaceCfgOper = true;
                                        sem_nErrCode_interfaceCfgOper = (int)ErrorCode.COMMUNICATEFAIL;
                                    }
                                }
                                // Here Reset comes after the response check, whereas in the
                                // validity, run-mode and user-authority cases it comes before.
                                cpuConfig.Reset();
                            }
                            break;
                        // Interface settings read. ParseInterfaceParasConfig runs only on a
                        // matching reply and before the end flag is set, so the parsed values are
                        // in place when the waiting code sees the flag.
                        case (Int32)CommandMode.MODE_READINTERFACECFG:

                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {


                                if (cpuConfig.IsResponseToRInterfaceParasConfig)
                                {
                                    cpuConfig.ParseInterfaceParasConfig();
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    sem_bEnd_Task_interfaceCfgOper = true;
                                    sem_nErrCode_interfaceCfgOper = (int)ErrorCode.NONE;
                                }
                                else
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    sem_bEnd_Task_interfaceCfgOper = true;
                                    sem_nErrCode_interfaceCfgOper = (int)ErrorCode.COMMUNICATEFAIL;
                                }
                                cpuConfig.Reset();
                            }
                            break;

                        // Four user-authority modes, MODE_QUIT among them, share this handler, the
                        // same reply check and the same result pair.
                        case (Int32)CommandMode.MODE_CHECK_WRITEUSRAUTH:
                        case (Int32)CommandMode.MODE_WRITEUSRAUTH:
                        case (Int32)CommandMode.MODE_WRITEUSRAUTH_PWDREWT:
                        case (Int32)CommandMode.MODE_QUIT:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                cpuConfig.Reset();
                                if (cpuConfig.IsResponseToWUserAuth)
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bEnd_Task_usrAuthorities = true;
                                    m_nErrCode_usrAuthorities = (int)ErrorCode.NONE;
                                }
                                else
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bEnd_Task_usrAuthorities = true;
                                    m_nErrCode_usrAuthorities = (int)ErrorCode.COMMUNICATEFAIL;
                                }
                            }
                            break;
                        // Unlike the other cases, this one neither calls ReceiveData nor waits for
                        // InfoFrameRecvAll. It sets the frame type to SQFRM_C_ALLVALUES and calls
                        // StateQueryHandle on every pass; a true result returns to MODE_HEARTING
                        // with heartingFlag off.
                        case (Int32)CommandMode.MODE_STATEQUERY:
                            cpuConfig.MasterCmdSerialNumber = (Int32)(ConfigurationFrameType.SQFRM_C_ALLVALUES);
                            Int32 nErrorType_StateQry = 0;
                            if (cpuConfig.StateQueryHandle(out nErrorType_StateQry))
                            {
                                commandMode = (int)CommandMode.MODE_HEARTING;
                                heartingFlag = false;
                                // The code is stored before _stateQuerySignal.Set, so the thread
                                // woken by the signal reads this round's value.
                                m_nErrorCode_taskC = nErrorType_StateQry;
                                _stateQuerySignal.Set();
                            }
                            else
                            {
                                // On false the mode stays MODE_STATEQUERY and the next pass calls
                                // StateQueryHandle again; heartingFlag is cleared in both
                                // outcomes.
                                _newRoundSttQryValuesRead = true;
                                heartingFlag = false;
                            }
                            
                            break;

                        // Error-code query. Success updates the UI and tells the user; a positive
                        // error also returns to MODE_HEARTING. The cleanup below tests the mode
                        // rather than the result, so it runs after either outcome and is skipped
                        // when bDone is false with error 0.
                        case (Int32)CommandMode.MODE_ERRORQUERY:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                bDone = cpuConfig.ErrorQueryHandle(out nErrorType);
                                cpuConfig.Reset();
                                if (bDone && (nErrorType == 0))
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    myDelegateWithoutParameter = () =>
                                    {
                                        UpdateUI_errorQuery();
                                        MessageBox.Show(Properties.Resources.errorCodeQueryFinsh, Properties.Resources.errorCodeQuery, MessageBoxButtons.OK, MessageBoxIcon.None);
                                    };
                                    this.Invoke(myDelegateWithoutParameter);
                                }

                                if (nErrorType > 0)
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                }

                                // Example: nErrorType 3 with bDone false sets MODE_HEARTING above,
                                // so both streams are closed and the lambda shows the text
                                // returned by GetTransferStatusString(3).
                                if (commandMode == (int)CommandMode.MODE_HEARTING)
                                {
                                    if (cpuConfig.CfgStream != null)
                                    {
                                        cpuConfig.CfgStream.Close();
                                    }
                                    if (cpuConfig.ICfgStream != null)
                                    {
                                        cpuConfig.ICfgStream.Close();
                                    }
                                    myDelegateWithoutParameter = () =>
                                    {
                                        InitToolBarButtons();
                                        if (nErrorType > 0)
                                        {
                                            MessageBox.Show(GetTransferStatusString(nErrorType), Properties.Resources.errorCodeQuery, MessageBoxButtons.OK, MessageBoxIcon.None);
                                        }
                                    };
                                    this.Invoke(myDelegateWithoutParameter);
                                }
                            }
                            break;

                        // Serial-number read. Only bDone is tested, so the handler's error code,
                        // whatever it is, becomes the task result; while bDone is false, the mode
                        // stays here.
                        case (Int32)CommandMode.MODE_READALLSN:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                bDone = cpuConfig.ReadSNInfosHandle(out nErrorType);
                                cpuConfig.Reset();
                                if (bDone)
                                {

                                    m_bEnd_oneTask = true;
                                    m_nErrorCode_oneTask = nErrorType;
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                }
                            }
                            break;
                        // Ends the task on any complete frame. A false result or a nonzero error
                        // is reported as COMMUNICATEFAIL, not as the handler's own code.
                        case (Int32)CommandMode.MODE_READCURRUSR:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                bDone = UsrAuthQueryHandle(UsrOperationType.READADMIN, out nErrorType);
                                cpuConfig.Reset();
                                if (bDone && (nErrorType == 0))
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bEnd_Task_usrAuthorities = true;
                                    m_nErrCode_usrAuthorities = (int)ErrorCode.NONE;
                                }
                                else
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bEnd_Task_usrAuthorities = true;
                                    m_nErrCode_usrAuthorities = (int)ErrorCode.COMMUNICATEFAIL;
                                }
                            }
                            break;
                        // Same shape as MODE_READCURRUSR, but READPWDRESWTCOUNTER is passed to
                        // UsrAuthQueryHandle.
                        case (Int32)CommandMode.MODE_READPWDRESWT:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                bDone = UsrAuthQueryHandle(UsrOperationType.READPWDRESWTCOUNTER, out nErrorType);
                                cpuConfig.Reset();
                                if (bDone && (nErrorType == 0))
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bEnd_Task_usrAuthorities = true;
                                    m_nErrCode_usrAuthorities = (int)ErrorCode.NONE;
                                }
                                else
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    m_bEnd_Task_usrAuthorities = true;
                                    m_nErrCode_usrAuthorities = (int)ErrorCode.COMMUNICATEFAIL;
                                }
                            }
                            break;

                        // Passes READCURRUSR to UsrAuthQueryHandle and ends the task on any
                        // complete frame. Unlike the two reads above, it stores the handler's own
                        // error code, and the return value does not change the outcome.
                        case (Int32)CommandMode.MODE_READCURRERRORREC:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                bool bRslt=UsrAuthQueryHandle(UsrOperationType.READCURRUSR, out nErrorType);
                                cpuConfig.Reset();
                                commandMode = (int)CommandMode.MODE_HEARTING;
                                heartingFlag = true;
                                m_bEnd_Task_usrAuthorities = true;
                                m_nErrCode_usrAuthorities = nErrorType;
                            }
                            break;

                        

                        // Error-log heads. Success ends the one-task pair with code 0. A positive
                        // error returns to MODE_HEARTING but sets m_bEnd_oneTask to false, so the
                        // failure shows only through m_nErrorCode_oneTask.
                        case (Int32)CommandMode.MODE_READERRORLOGHEADS:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                bDone = cpuConfig.ErrorLogHeadQueryHandle2(out nErrorType);
                                cpuConfig.Reset();
                                if (bDone && (nErrorType == 0))
                                {
                                    m_bEnd_oneTask = true;
                                    m_nErrorCode_oneTask = 0;
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                }
                                else if (nErrorType > 0)
                                {
                                    m_bEnd_oneTask = false;
                                    m_nErrorCode_oneTask = nErrorType;
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                }
                            }
                            break;

                        // First step of a chained query. On success the task stays open with
                        // m_bEnd_oneTask false, DoErrorLogQuery(m_isHistory) is called, and
                        // commandMode is not changed here. Any other outcome, including bDone
                        // false with nErrorType 0, ends the task with nErrorType as its code.
                        case (Int32)CommandMode.MODE_READMAINMODULE:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                bDone = cpuConfig.ReadMainModule(out nErrorType);
                                cpuConfig.Reset();
                                if (bDone && (nErrorType == 0))
                                {

                                    m_nErrorCode_oneTask = 0;
                                    m_bEnd_oneTask = false;
                                    DoErrorLogQuery(m_isHistory);
                                }
                                else
                                {
                                    m_nErrorCode_oneTask = nErrorType;
                                    m_bEnd_oneTask = true;
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                }
                            }
                            break;

                        // The network write and read below follow the shape of the
                        // interface-settings cases but use the sem_bEnd_Task_NetCfgOper and
                        // sem_nErrCode_NetCfgOper pair.
                        case (Int32)CommandMode.MODE_WRITEINTERFACENETWORK:

                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                if (cpuConfig.IsResponseToWNetworkPars)
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    sem_bEnd_Task_NetCfgOper = true;
                                    sem_nErrCode_NetCfgOper = (int)ErrorCode.NONE;
                                }
                                else
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    sem_bEnd_Task_NetCfgOper = true;
                                    sem_nErrCode_NetCfgOper = (int)ErrorCode.COMMUNICATEFAIL;
                                }
                                cpuConfig.Reset();
                            }
                            break;
                        case (Int32)CommandMode.MODE_READINTERFACENETWORK:

                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {

                                // ParseNetworkPars runs only on a matching reply and before the
                                // end flag is set, so the values are parsed before the waiting
                                // code sees the flag.
                                if (cpuConfig.IsResponseToRNetworkPars)
                                {
                                    cpuConfig.ParseNetworkPars();
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    sem_bEnd_Task_NetCfgOper = true;
                                    sem_nErrCode_NetCfgOper = (int)ErrorCode.NONE;
                                }
                                else
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    sem_bEnd_Task_NetCfgOper = true;
                                    sem_nErrCode_NetCfgOper = (int)ErrorCode.COMMUNICATEFAIL;
                                }
                                cpuConfig.Reset();
                            }
                            break;
                        // Repeated state refresh. Unlike MODE_STATEQUERY, it waits for a full
                        // frame. Success reports ErrorCode.NONE, and a positive handler error is
                        // reported as the fixed code 5019 in place of the handler's value; both
                        // outcomes leave heartingFlag off.
                        case (Int32)CommandMode.MODE_CONTINUANCE_REFRESH:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                Int32 nErrorType_sttqry1 = 0;
                                Boolean rslt = cpuConfig.StateQueryHandle(out nErrorType_sttqry1);
                                cpuConfig.Reset();
                                if (rslt && (nErrorType_sttqry1 == 0))
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    m_nErrorCode_taskC = (int)ErrorCode.NONE;
                                    heartingFlag = false;
                                    // The error code is written before Set, so the woken thread
                                    // reads the final value for this round.
                                    _stateQuerySignal.Set();
                                }
                                else if (nErrorType_sttqry1 > 0)
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    m_nErrorCode_taskC = 5019;
                                    heartingFlag = false;
                                    _stateQuerySignal.Set();
                                }
                            }
                            break;
                        // Disconnect reply, confirmed by the same connect-flag check used on
                        // connect. If confirmed, the port is closed, the UI returns to its
                        // disconnected state and the loop ends; if rejected, the session stays up
                        // in MODE_HEARTING and the user is told the disconnect failed.
                        case (Int32)CommandMode.MODE_DISCONNECT:
                            cpuConfig.ReceiveData();
                            if (cpuConfig.InfoFrameRecvAll)
                            {
                                if (cpuConfig.IsResponseToWConnectFlag)
                                {

                                    heartingFlag = false;
                                    // The port is closed on this thread before the UI lambda runs.
                                    // _beingConnecting is cleared only after Invoke returns, so
                                    // the UI reset has finished when the loop exits.
                                    cpuConfig.Close();
                                    myDelegateWithoutParameter = () =>
                                    {

                                        commandMode = (int)CommandMode.MODE_NONE;
                                        if(timer3.Enabled)
                                        {
                                            
                                            timer3.Stop();
                                        }
                                        InitToolBarButtons();

                                        if (m_bLogon)
                                        {
                                            SwitchLogStatus(false);
                                        }

                                        if (DORROVAN.BGGraph.s_mode != DORROVAN.GraphMode.MODE_EDIT)
                                        {
                                            ResetSetupToDefault(DORROVAN.GraphMode.MODE_EDIT);
                                        }
                                        RefreshCurrentNavDataSource();
                                        MessageBox.Show(Properties.Resources.connectDown);
                                    };
                                    this.Invoke(myDelegateWithoutParameter);
                                    _beingConnecting = false;
                                }
                                else
                                {
                                    commandMode = (int)CommandMode.MODE_HEARTING;
                                    heartingFlag = true;
                                    myDelegateWithoutParameter = () =>
                                    {
                                        
                                        MessageBox.Show(Properties.Resources.connectDownFail);
                                    };
                                    this.Invoke(myDelegateWithoutParameter);
                                }
                                // This Reset runs whichever way the reply went; on the confirmed
                                // path it comes after the port is closed.
                                cpuConfig.Reset();
                            }
                            break;

                        // MODE_NONE and any other unlisted value land here and do nothing, so in
                        // those modes the loop repeats without sleeping.
                        default:
                            break;
                    }//end switch

                }//end while
            }
            catch (System.Threading.ThreadAbortException ex)//线程接收到强制退出的信号
            {
                // Thread-abort path: a running configuration worker is cancelled first, then the
                // port is closed on this thread, and finally the timer and log status are reset
                // and the message is shown. The runtime raises a ThreadAbortException again at the
                // end of this catch, so nothing after it runs on this thread.
                myDelegateWithoutParameter = () =>
                {
                    if (bgWorker_config != null && bgWorker_config.IsBusy)
                    {
                        bgWorker_config.CancelAsync();
                    }
                };
                this.Invoke(myDelegateWithoutParameter);

                // The null check covers an abort that arrives before cpuConfig exists; otherwise
                // the transaction ID and receive state are reset and the port is closed with
                // heartingFlag off.
                if (cpuConfig != null)
                {
                    cpuConfig.ResetTransactionID();
                    cpuConfig.Reset();
                    heartingFlag = false;
                    cpuConfig.Close();
                }

                myDelegateWithoutParameter = () =>
                {
                    if (timer3.Enabled)
                    {

                        timer3.Stop();
                    }
                    if (m_bLogon)
                    {
                        SwitchLogStatus(false);
                    }

                    MessageBox.Show(ex.Message);
                };
                this.Invoke(myDelegateWithoutParameter);
            }
            catch (System.Exception ex)
            {
                // General failure path, also reached when the port cannot be opened. It cancels
                // the background worker, releases the state query thread, marks any user-authority
                // task as not ended, then closes the port and resets the UI.
                myDelegateWithoutParameter = () =>
                {
                    if (bgWorker_config != null && bgWorker_config.IsBusy)
                    {
                        bgWorker_config.CancelAsync();
                    }
                };
                this.Invoke(myDelegateWithoutParameter);

                // While the state query thread is running, it is woken only if its own mode is
                // MODE_CONNECT or MODE_HEARTING; _bNeedStopStateQueryThreadFromTcpThread is set in
                // either case.
                if (_bStateQueryThreadRunning == true)
                {
                    if (_commandModeStateQueryThread == (Int32)CommandMode.MODE_CONNECT
                        || _commandModeStateQueryThread == (Int32)CommandMode.MODE_HEARTING)
                    {
                        _stateQuerySignal.Set();
                    }
                    _bNeedStopStateQueryThreadFromTcpThread = true;
                }
                // The range test depends on the numeric order of CommandMode: every value from
                // MODE_WRITEUSRAUTH_PWDREWT through MODE_READCURRERRORREC counts as a
                // user-authority mode. Reordering that enum changes which failures clear
                // m_bEnd_Task_usrAuthorities.
                if ((commandMode == (Int32)CommandMode.MODE_CHECK_WRITEUSRAUTH) 
                    || (commandMode == (Int32)CommandMode.MODE_WRITEUSRAUTH) 
                    || ((commandMode >= (Int32)CommandMode.MODE_WRITEUSRAUTH_PWDREWT) && (commandMode <= (Int32)CommandMode.MODE_READCURRERRORREC)))
                {
                    m_bEnd_Task_usrAuthorities = false;
                }

                // The mode is set to MODE_NONE on the worker thread here, while in the normal
                // disconnect it is set by the UI lambda.
                commandMode = (Int32)CommandMode.MODE_NONE;
                if (cpuConfig != null)
                {
                    cpuConfig.ResetTransactionID();
                    cpuConfig.Reset();
                    heartingFlag = false;
                    cpuConfig.Close();
                }

                // Unlike the abort path, this one also resets the toolbar and graph mode, and it
                // calls SwitchLogStatus(false) without checking m_bLogon.
                myDelegateWithoutParameter = () =>
                {
                    InitToolBarButtons();
                    if (DORROVAN.BGGraph.s_mode != DORROVAN.GraphMode.MODE_EDIT)
                    {
                        ResetSetupToDefault(DORROVAN.GraphMode.MODE_EDIT);
                    }
                    SwitchLogStatus(false);
                    if (timer3.Enabled)
                    {

                        timer3.Stop();
                    }

                    MessageBox.Show(ex.Message);
                };
                this.Invoke(myDelegateWithoutParameter);
            }
        }
#endregion
        #region 其他方法

        /// <summary>
        /// Copies model number and software, hardware and product versions into each module of the
        /// hardware graphic. Module 0 takes the system info, and module i (i ≥ 1) takes entry i-1
        /// of the link list. When bConsistentWithCfg is true, the ForQuery lists and the device
        /// serial numbers are used; otherwise the plain lists are used and every serial number is
        /// set to "--".
        /// </summary>
        private void RecoverHardJALRATOModuleInfo(Boolean bConsistentWithCfg)
        {
            HardwareGraphic hardWareGraphic = m_prjctCnfg.HardwareGraphic;
            if (bConsistentWithCfg)
            {
                int graphicModuleCount = hardWareGraphic.ModuleCount;
                int deviceLinkCount = cpuConfig.ModuleLinkInfosForQuery.Count;
                // The counts must line up before any indexing: the graphic holds the main module
                // plus one module per link entry, and it cannot be empty. Example: 3 graphic
                // modules need 2 link entries and 3 serial-number entries; a mismatch is logged
                // and nothing is copied.
                if ((graphicModuleCount != (deviceLinkCount + 1)) || (graphicModuleCount == 0))
                {
                    DORROVAN.ErrorLog.Log("RecoverHardJALRATOModuleInfo:模块数量不一致或数量为0");
                    return;
                }
                // The serial-number list is indexed by i directly, so it needs one entry per
                // graphic module, the main module included.
                int modlSNcaCnt = cpuConfig.ModuleLinkSnInfos.Count;
                if (graphicModuleCount != modlSNcaCnt)
                {
                    DORROVAN.ErrorLog.Log("RecoverHardJALRATOModuleInfo:模块数量不一致或数量为0");
                    return;
                }
                for (int i = 0; i < hardWareGraphic.ModuleCount; i++)
                {
                    if (i == 0)
                    {
                        hardWareGraphic[i].ModelNumber = cpuConfig.SystemInfoForQuery.ModelNumber;
                        hardWareGraphic[i].SoftwareVersion = cpuConfig.SystemInfoForQuery.SoftwareVersion;
                        hardWareGraphic[i].HardwardVersion = cpuConfig.SystemInfoForQuery.HardwareVersion;
                        hardWareGraphic[i].ProductVersion = cpuConfig.SystemInfoForQuery.ProductVersion;
                    }
                    else
                    {
                        hardWareGraphic[i].ModelNumber = cpuConfig.ModuleLinkInfosForQuery[i - 1].ModelNumber;
                        hardWareGraphic[i].SoftwareVersion = cpuConfig.ModuleLinkInfosForQuery[i - 1].SoftwareVersion;
                        hardWareGraphic[i].HardwardVersion = cpuConfig.ModuleLinkInfosForQuery[i - 1].HardwareVersion;
                        hardWareGraphic[i].ProductVersion = cpuConfig.ModuleLinkInfosForQuery[i - 1].ProductVersion;
                    }
                    hardWareGraphic[i].SerialNumber = cpuConfig.ModuleLinkSnInfos[i].SerialNumber;
                }
            }
            else
            {
                int graphicModuleCount = hardWareGraphic.ModuleCount;
                int deviceLinkCount = cpuConfig.ModuleLinkInfos.Count;
                // Same count rules as above, checked against ModuleLinkInfos. The serial-number
                // count is still required to match even though its values are not copied on this
                // path.
                if ((graphicModuleCount != (deviceLinkCount + 1)) || (graphicModuleCount == 0))
                {
                    DORROVAN.ErrorLog.Log("RecoverHardJALRATOModuleInfo:模块数量不一致或数量为0");
                    return;
                }
                int modlSNcaCnt = cpuConfig.ModuleLinkSnInfos.Count;
                if (graphicModuleCount != modlSNcaCnt)
                {
                    DORROVAN.ErrorLog.Log("RecoverHardJALRATOModuleInfo:模块数量不一致或数量为0");
                    return;
                }
                for (int i = 0; i < hardWareGraphic.ModuleCount; i++)
                {
                    if (i == 0)
                    {
                        hardWareGraphic[i].ModelNumber = cpuConfig.SystemInfo.ModelNumber;
                        hardWareGraphic[i].SoftwareVersion = cpuConfig.SystemInfo.SoftwareVersion;
                        hardWareGraphic[i].HardwardVersion = cpuConfig.SystemInfo.HardwareVersion;
                        hardWareGraphic[i].ProductVersion = cpuConfig.SystemInfo.ProductVersion;
                    }
                    else
                    {
                        hardWareGraphic[i].ModelNumber = cpuConfig.ModuleLinkInfos[i - 1].ModelNumber;
                        hardWareGraphic[i].SoftwareVersion = cpuConfig.ModuleLinkInfos[i - 1].SoftwareVersion;
                        hardWareGraphic[i].HardwardVersion = cpuConfig.ModuleLinkInfos[i - 1].HardwareVersion;
                        hardWareGraphic[i].ProductVersion = cpuConfig.ModuleLinkInfos[i - 1].ProductVersion;
                    }
                    hardWareGraphic[i].SerialNumber = "--";
                }
            }

            // Reached only when the counts matched, since each mismatch check returns early; the
            // device's multi-master settings are then stored in the project configuration.
            this.m_prjctCnfg.SysIndpndntConfig.SetMultiMasterCfg(this.cpuConfig.ModuleOtherAttris.BeMultiMstrModeEnable,
                this.cpuConfig.ModuleOtherAttris.MastersCount,
                this.cpuConfig.ModuleOtherAttris.CurrMasterIdx,
                this.cpuConfig.ModuleOtherAttris.BeRs485RaudRtCfgd,
                this.cpuConfig.ModuleOtherAttris.Rs485RaudIdx);

            // Index 0 exists here because the count checks reject an empty graphic. Only this
            // exact model string passes the multi-master settings on to the main module's graphic.
            if(hardWareGraphic[0].ModelNumber=="JALRATO-MC208400E4")
            {
               hardWareGraphic[0].SetMultiMasterParas(this.m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.MultiMasterModeEnable, this.m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.CurrMasterId);

            }
        }

       /// <summary>
       /// Applies each element's configuration bytes from cpuConfig to the hardware graphic, then
       /// redraws the panel. GetCpuElementCfg takes a group and an index within that group. In
       /// module 0, TYPE_NOTDT elements use group 0 and all its other elements use group 1; module
       /// i ≥ 1 uses group i+1, and each group keeps its own running index.
       /// </summary>
       private void RecoverHardElementAttributes()
        {
            try
            {
                HardwareGraphic hardWareGraphic = m_prjctCnfg.HardwareGraphic;
                int cntPrevJALRATOModul = 0;
                int IndMstrStat = -1;
                int as1_i = -1;
                int as2_j = -1;
                byte[] as3;
                for (int i = 0; i < hardWareGraphic.ModuleCount; i++)
                {
                    ModuleType moduleType = hardWareGraphic[i].ModuleType;
                    // The counters restart for every module, so each index counts only the
                    // elements of the current module.
                    as1_i = -1;
                    as2_j = -1;
                    as3 = null;
                    IndMstrStat = -1;
                    // Example: module 0 with elements NOTDT, other, NOTDT asks for (0,0), (1,0)
                    // and (0,1); module 1 with two elements asks for (2,0) and (2,1).
                    for (int j = 0; j < hardWareGraphic[i].ElementCount; j++)
                    {
                        if (i == 0)
                        {
                            if (hardWareGraphic[i][j].DIType == DIType.TYPE_NOTDT)
                            {
                                cntPrevJALRATOModul = 0;
                                as2_j++;
                                as3 = cpuConfig.GetCpuElementCfg(cntPrevJALRATOModul, as2_j);
                            }
                            else
                            {
                                cntPrevJALRATOModul = 1;
                                IndMstrStat++;
                                as3 = cpuConfig.GetCpuElementCfg(cntPrevJALRATOModul, IndMstrStat);
                            }
                        }
                        else
                        {
                            cntPrevJALRATOModul = i + 1;
                            as1_i++;
                            as3 = cpuConfig.GetCpuElementCfg(cntPrevJALRATOModul, as1_i);
                        }

                        hardWareGraphic[i][j].SetCfg(as3, moduleType);
                    }
                }
                // The panel receives the updated graphic and is invalidated, so it repaints with
                // the new element settings.
                pnlhc_hwc_center.SetHardWareGraphic(hardWareGraphic);
                pnlhc_hwc_center.Invalidate();
            }
            catch (Exception ex)
            {
                // An exception from a lookup or from SetCfg skips the remaining elements and the
                // panel refresh, and its message is shown to the user.
                MessageBox.Show(ex.Message);
            }
        }

        private Boolean RecvDataHandleTcp(byte[] recvData)
        {
            return false;
        }

        private void UploadConfigurationTcp()
        {
        
        }

        private void DownloadConfigurationTcp()
        {
        }

        private void RealTimeDiagnoseTCP()
        {
        }
        #endregion
        #region tooStripbuttonEvents
        /// <summary>
        /// Toolbar write button; all of the work is done in DoWriteCfg.
        /// </summary>
        private void tlspButton_write_Click(object sender, EventArgs e)
        {
            DoWriteCfg();
        }
        #endregion
    }
}
