/*
 * Drives the download of a project configuration to the lower device from a background worker, and
 * supports the query pages that read state and errors back. DoConfigWrite checks the project and
 * builds the device data into cpuConfig. It then compresses the project file into
 * cpuConfig.CfgStream and runs a fixed chain of requests: user authority, consistency prediction,
 * begin config and exchange-inverse. Each request is started by setting commandMode and calling a
 * cpuConfig write method, and each is awaited by polling m_bEnd_Task_* and error fields that these
 * methods only clear and read. After the exchange it moves onto the UI thread to confirm the
 * result and send the valid or invalid marker through ValidConfig. The remaining methods build the
 * state-query panels, compute the scan cycle, force the AB and Sin encoder resolution to 2, and
 * send and show the segment error query.
 */
using DORROVAN;
using PrideTro;
using Newtonsoft.Json;
using GarroLix.Properties;
using StateShowGP;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
namespace GarroLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 从下位机获取配置后对比写入下位的配置数据
        /// </summary>
        /// <param name="e"></param>
        private void DoConfigWrite(DoWorkEventArgs e)
        {
            // Checked before any work, so a cancel that arrives before the worker starts leaves
            // the project and cpuConfig untouched.
            if (bgWorker_config.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            //组织下载数据
            {
                bgWorker_config.ReportProgress(5);

                // Setting e.Cancel tells the worker's completion handler that the download did not
                // finish; every early exit below follows the same pattern.
                if (m_prjctCnfg.HasInterfaceCfgErrors())//存在输入输出址错误
                {
                    e.Cancel = true;
                    MessageBox.Show(Resources.exceptionCode5015, Resources.deliveLogicTip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Unlike the other checks, this failure cancels without a message box of its own
                // here.
                if (m_prjctCnfg.CheckValid_InterfaceParas() == false)
                {
                    e.Cancel = true;
                    return;
                }

                //对逻辑进行编译并返回逻辑函数树的转换状态
                if (m_dalvaZaMngr.CheckProgramCorrectness(false) == false)
                {
                    e.Cancel = true;
                    MessageBox.Show(Resources.LogicProgramError, Resources.deliveLogicTip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Becomes true only after the consistency check passes; the finally block uses it
                // to decide whether to clear the begin-config, exchange and valid-config handshake
                // flags.
                bool cfgStreamInited = false;

                // Holds the transfer status code that GetTransferStatusString turns into text; it
                // is 0 until a step fails, and the UI-thread delegates below capture and change
                // it.
                int nCfgTransferStatus = 0;
                try
                {
                    bgWorker_config.ReportProgress(15);
                    // The same hardware graphic is read again for SetGraphicAddress; the address
                    // steps must run in this order: set graphic addresses, compute element
                    // addresses, then assign function codes.
                    HardwareGraphic hwg = pnlhc_hwc_center.GetHardWareGraphic();

                    //在写逻辑程序之前，先确定“主控模块模式”
                    m_dalvaZaMngr.MnMdlModeWhenDnLoading = (int)this.GetCurrentMainModuleType();

                    HardGraphicAddressManager.SetGraphicAddress(pnlhc_hwc_center.GetHardWareGraphic(), m_dsAddrLibHelper);

                    hwg.CalcElementAddress();

                    HardGraphicAddressManager.SetGraphicFuncCode(hwg, m_dsAddrLibHelper);

                    //逻辑

                    int nLogicLibCode = cpuConfig.GenerateCpuFuncLibrary(false);
                    // Any status other than normal cancels the download, but only the library and
                    // node errors get a message; any other code cancels silently.
                    if (nLogicLibCode != (int)GenerateStatus.GENERATESTATUS_NORMAL)
                    {
                        e.Cancel = true;

                        if (nLogicLibCode == (int)GenerateStatus.GENERATESTATUS_LIBERROR)
                        {
                            MessageBox.Show(Resources.LogicLibraryError, Resources.deliveLogicTip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (nLogicLibCode == (int)GenerateStatus.GENERATESTATUS_NODEERROR)
                        {
                            MessageBox.Show(Resources.LogicNodeError, Resources.deliveLogicTip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        return;
                    }
                    //产生数字量和模拟量各子模块的设备名库数据
                    cpuConfig.GenerateCfgFromHardWare(hwg);

                    // The main module type is passed as an enum to SetModuleOtherAttributes and as
                    // an int to GenerateInterfaceInfo_allConfig.
                    ModuleType currMainModuleType = this.GetCurrentMainModuleType();
                    //产生其他配置数据
                    cpuConfig.SetModuleOtherAttributes(m_prjctCnfg.SysIndpndntConfig, currMainModuleType);//设置总线上各个模块上接口的类型（锁存读/周期读）
                    cpuConfig.GenerateInterfaceInfo_allConfig(m_prjctCnfg.SysIndpndntConfig, (int)currMainModuleType);//上下各个模块的接口配置信息(包含了编码器)和设备上配置所有信息
                    cpuConfig.GenerateNetworkParsInfo(m_prjctCnfg.SysIndpndntConfig);//产生网络参数信息

                    // Progress values 5, 15, 30, 40, 70, 75, 90 and 100 mark the stages in order.
                    bgWorker_config.ReportProgress(30);
                    // Called without an argument, so it rebuilds the compressed project stream on
                    // the form's cpuConfig and resets its ICfgStream and send/receive writer
                    // streams before any request goes out.
                    GenerateFileDataToWrite();
                    bgWorker_config.ReportProgress(40);

                    //读取下位机配置权限
                    m_bEnd_Task_usrAuthorities = false;
                    // Both fields are cleared before the request is sent, so the wait below only
                    // ends on this request's own reply, a non-zero error, the 10 second timeout or
                    // a cancel.
                    m_nErrCode_usrAuthorities = 0;
                    SendCmd_userAuthorization(UsrOperationType.READCURRUSR, "", "");
                    // Deadline of 10 000 ms from now; DateTime.Now is rechecked on each 1 ms pass
                    // of the loop.
                    DateTime dtOver = DateTime.Now.AddMilliseconds(10000);
                    while (DateTime.Now < dtOver && m_bEnd_Task_usrAuthorities == false && m_nErrCode_usrAuthorities == 0)
                    {
                        if (bgWorker_config.CancellationPending)
                        {
                            e.Cancel = true;
                            m_bEnd_Task_usrAuthorities = false;
                            m_nErrCode_usrAuthorities = 0;
                            return;
                        }
                        System.Threading.Thread.Sleep(1);   // worker thread: under Mono DoEvents here takes X events the UI thread waits for
                    }

                    // Local permission checks run only on a clean reply: 5013 when the current
                    // user may not write configuration, 5014 when a system integrator writes a
                    // project that is not validated (5014 overwrites 5013 if both apply), and
                    // cpuConfig.Validity is set to 1 for a validated project.
                    if (m_bEnd_Task_usrAuthorities && m_nErrCode_usrAuthorities == 0)
                    {
                        if (this.HaveAuth_configWrite(cpuConfig.UsrAuth.CurrUserType, m_currUserName) == false)
                        {
                            m_nErrCode_usrAuthorities = 5013;
                        }
                        if (cpuConfig.UsrAuth.CurrUserType == (ushort)UsrAuthType.SYSINTEGRATOR)
                        {
                            if (m_prjctCnfg.IsValidity == false)
                            {
                                m_nErrCode_usrAuthorities = 5014;
                            }
                        }
                        if (m_prjctCnfg.IsValidity)
                        {
                            cpuConfig.Validity = 1;
                        }
                    }

                    // A timeout leaves the error code at 0, so status 0 is what
                    // GetTransferStatusString gets; both fields are reset so the next download
                    // starts clean.
                    if (m_bEnd_Task_usrAuthorities == false || m_nErrCode_usrAuthorities > 0)
                    {
                        nCfgTransferStatus = m_nErrCode_usrAuthorities;
                        m_nErrCode_usrAuthorities = 0;
                        m_bEnd_Task_usrAuthorities = false;
                        e.Cancel = true;

                        string strMsg = this.GetTransferStatusString(nCfgTransferStatus);
                        MessageBox.Show(Resources.configDownCancel + "\r\n" + strMsg, Resources.toDevice, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    //上下位机下载工程结构一致性检查
                    m_bConsistencyPhysWithCfg = false;
                    // The prediction request gets a longer 60 000 ms window than the other
                    // requests.
                    this.PredictionBeforeTransferConfig();
                    dtOver = DateTime.Now.AddMilliseconds(60000);
                    while (DateTime.Now < dtOver && m_bEnd_Task_prediction == false && m_nErrorCode_prediction == 0)
                    {
                        if (bgWorker_config.CancellationPending)
                        {
                            e.Cancel = true;
                            m_bEnd_Task_prediction = false;
                            m_nErrorCode_prediction = 0;
                            return;
                        }
                        System.Threading.Thread.Sleep(1);   // worker thread: under Mono DoEvents here takes X events the UI thread waits for
                    }
                    // m_bConsistencyChecked is false only after a timeout; a reply or an error
                    // code both count as checked.
                    m_bConsistencyChecked = m_bEnd_Task_prediction || m_nErrorCode_prediction > 0;
                    // Timeout or any non-zero error code aborts; the error code itself becomes the
                    // status shown to the user.
                    if (m_bEnd_Task_prediction == false || m_nErrorCode_prediction > 0)//超时未返回，马上返回主界面
                    {
                        nCfgTransferStatus = m_nErrorCode_prediction;
                        m_nErrorCode_prediction = 0;
                        m_bEnd_Task_prediction = false;
                        e.Cancel = true;

                        // For status 5007 the cpuConfig state is reset; on Ethernet the
                        // transaction ID is reset first, while the serial path only calls Reset.
                        if (nCfgTransferStatus == 5007)
                        {
                            // The link is chosen by comparing the toolbar combo text with the
                            // localized Ethernet label, the same test used again for the parameter
                            // comparison after a valid config.
                            if (toolStripComboBox1.Text == Resources.ethernet)
                            {
                                cpuConfig.ResetTransactionID();
                                cpuConfig.Reset();
                            }
                            else
                            {
                                cpuConfig.Reset();
                            }
                        }

                        MessageBox.Show(this.GetTransferStatusString(nCfgTransferStatus), Resources.toDevice, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Set only on this success path; it stays false after any earlier exit in this
                    // method.
                    m_bConsistencyPhysWithCfg = true;
                    bgWorker_config.ReportProgress(70);

                    // From here on every exit, including exceptions, goes through the finally
                    // block that clears the handshake flags.
                    cfgStreamInited = true;

                    //通知设备开始配置
                    TellLCToBeginConfig();
                    // The begin-config wait has no error-code exit; it ends only on a reply, the
                    // 10 second timeout or a cancel.
                    dtOver = DateTime.Now.AddMilliseconds(10000);
                    while (DateTime.Now < dtOver && m_bEnd_Task_beginConfig == false)
                    {
                        if (bgWorker_config.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        System.Threading.Thread.Sleep(1);   // worker thread: under Mono DoEvents here takes X events the UI thread waits for
                    }
                    // Timeout or a negative reply both give status 7, and InvalidConfig sends the
                    // invalid marker to the device before showing the message.
                    if (m_bEnd_Task_beginConfig == false || m_bCorrect_beginConfig == false)
                    {
                        nCfgTransferStatus = 7;
                        e.Cancel = true;

                        // 配置无效
                        InvalidConfig(nCfgTransferStatus);
                        return;
                    }

                    // Cleared before the exchange-inverse request, as each request helper here
                    // also does before sending.
                    heartingFlag = false;
                    //进度条...........
                    bgWorker_config.ReportProgress(75);
                    // The serial number is set before WriteSystemInfo issues the request;
                    // commandMode is then switched to exchange-inverse handling.
                    cpuConfig.MasterCmdSerialNumber = (int)TransferCommand.CMD_SERIAL_EXCHANGEINVERSE;//===========EXCHANGEINVERSE将在初始化中使用
                    cpuConfig.WriteSystemInfo();
                    commandMode = (int)TransferCommand.CMD_EXCHANGEINVERSE_REQ;
                    // Toolbar state is reset through Invoke because the worker thread may not
                    // touch controls; Invoke blocks until the UI thread has run it.
                    this.myDelegateWithoutParameter = delegate
                    {
                        this.InitToolBarButtons(-1);
                    };
                    this.Invoke(this.myDelegateWithoutParameter);
                    // The exchange has the longest window, 300 000 ms, and also ends early when
                    // m_nStopForcedType becomes non-zero.
                    dtOver = DateTime.Now.AddMilliseconds(300000);
                    while (DateTime.Now < dtOver && m_bEnd_Task_ConfigInverted == false && m_nStopForcedType == 0)
                    {
                        if (bgWorker_config.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        System.Threading.Thread.Sleep(1);   // worker thread: under Mono DoEvents here takes X events the UI thread waits for
                    }

                    // Status is chosen by cause: no reply with a forced stop uses the stop type
                    // (which is then cleared), no reply otherwise gives 6, and a reply that
                    // reports failure gives 4.
                    if (m_bEnd_Task_ConfigInverted == false || m_bCorrect_ConfigInverted == false)
                    {
                        //设备下载：未成功
                        if (!m_bEnd_Task_ConfigInverted)
                        {
                            if (m_nStopForcedType > 0)
                            {
                                nCfgTransferStatus = m_nStopForcedType;
                                m_nStopForcedType = 0;
                            }
                            else
                            {
                                nCfgTransferStatus = 6;
                            }
                        }
                        else
                        {
                            //转换失败
                            nCfgTransferStatus = 4;
                        }
                        m_bEnd_Task_ConfigInverted = false;
                        m_bCorrect_ConfigInverted = false;
                        e.Cancel = true;

                        // 配置无效
                        InvalidConfig(nCfgTransferStatus);
                        return;
                    }
                    //进度条达到90%
                    bgWorker_config.ReportProgress(90);

                    //设备下载：成功
                    m_bEnd_Task_ConfigInverted = false;
                    m_bCorrect_ConfigInverted = false;
                    // Manual writes show a success message and a confirmation dialog; automatic
                    // writes skip both and mark the configuration valid at once.
                    if (!_bInAutoWriting)
                    {
                        // The success message is shown with the form as owner, so it must run on
                        // the UI thread.
                        this.myDelegateWithoutParameter = delegate
                        {
                            MessageBox.Show(this, Resources.configDataVerifySucess);
                        };
                        this.Invoke(this.myDelegateWithoutParameter);
                    }

                    if (!_bInAutoWriting)
                    {
                        // The whole confirmation runs inside one Invoke, so the worker thread
                        // blocks until the dialog closes and the valid or invalid marker has been
                        // answered.
                        this.myDelegateWithoutParameter = delegate
                        {
                            Form1 frmWriteResult = new Form1();

                            // CfgStream is rewound before reading; disposing the GZipStream also
                            // closes CfgStream because leaveOpen is not set here, and the later
                            // Close in the finally block then has no further effect.
                            cpuConfig.CfgStream.Position = 0;
                            MemoryStream myMemStreamZipOrigin = new MemoryStream();//BaseStream
                            using (GZipStream gzipStream = new GZipStream(cpuConfig.CfgStream, CompressionMode.Decompress))
                            {
                                gzipStream.CopyTo(myMemStreamZipOrigin);
                            }

                            //解析接收到的文件流
                            ProjectConfig devPjtConfig = GetProjectConfigFromLowerComputerFile(myMemStreamZipOrigin);
                            // EndDeserialize runs whether or not parsing produced a result.
                            this.EndDeserialize();
                            // A null parse result gives status 2 and sends the invalid marker; the
                            // return leaves only the delegate, so progress never reaches 100 on
                            // this path.
                            if (devPjtConfig == null)
                            {
                                nCfgTransferStatus = 2;
                                this.InvalidConfig(nCfgTransferStatus);
                                return;
                            }
                            // The dialog receives the parsed project, the live cpuConfig, the
                            // selected device's network and serial details, and both checksums
                            // read from the device.
                            frmWriteResult.ProConfigToConfirm = devPjtConfig;
                            frmWriteResult.CpuConfigToConfirm = cpuConfig;
                            frmWriteResult.DevNetInfo = this.m_netInfoSelectedDev;
                            frmWriteResult.DevSerialInfo = this.m_serialInfoSelectedDev;
                            frmWriteResult.HarSofCheckSum = cpuConfig.SysCheck.HarSofCheckSum;
                            frmWriteResult.SofCheckSum = cpuConfig.SysCheck.SofCheckSum;

                            frmWriteResult.ShowDialog();

                            // OK means the user confirmed the match: status 1 and a validated
                            // project; any other result gives status 3 and clears validity, and
                            // both paths refresh the confirmation state.
                            if (frmWriteResult.DialogResult == DialogResult.OK)
                            {
                                //确认即表示配置比对成功
                                nCfgTransferStatus = 1;
                                this.m_prjctCnfg.IsValidity = true;
                                this.ChangeconfigIsConfirmed();
                            }
                            else
                            {
                                nCfgTransferStatus = 3;
                                this.m_prjctCnfg.IsValidity = false;
                                this.ChangeconfigIsConfirmed();
                            }

                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is disposed here.
                            frmWriteResult.Dispose();
                            frmWriteResult = null;

                            //进度条达到100%
                            bgWorker_config.ReportProgress(100);

                            // Only set when the valid marker was sent and answered within
                            // ValidConfig's two second window.
                            bool bValueReceived = false;
                            //发送配置有效并读取返回值

                            if (1 == nCfgTransferStatus) //Confirm配置充确认正常
                            {
                                // 配置有效
                                bValueReceived = ValidConfig(true);
                                if (!_bInAutoWriting)
                                {
                                    if (bValueReceived)
                                    {
                                        // If the device's link parameters already match, the
                                        // connection stays up, _bSyncAPPState is set and the
                                        // method returns; otherwise the communication thread is
                                        // stopped (0 for Ethernet, 1 for serial) and
                                        // configHasEffect2 is shown.
                                        if (toolStripComboBox1.Text == Resources.ethernet)
                                        {
                                            if (IsNetworkParsSame())
                                            {
                                                _bSyncAPPState = true;
                                                MessageBox.Show(Resources.configHasEffect
                                                        , Resources.toDevice
                                                        , MessageBoxButtons.OK
                                                        , MessageBoxIcon.None);

                                                return;
                                            }
                                            else
                                            {
                                                StopCommunicationThread(0);
                                            }
                                        }
                                        else
                                        {
                                            if (IsSerialParsSame())
                                            {
                                                _bSyncAPPState = true;
                                                MessageBox.Show(Resources.configHasEffect
                                                        , Resources.toDevice
                                                        , MessageBoxButtons.OK
                                                        , MessageBoxIcon.None);

                                                return;
                                            }
                                            else
                                            {
                                                StopCommunicationThread(1);
                                            }
                                        }

                                        MessageBox.Show(Resources.configHasEffect2
                                                , Resources.toDevice
                                                , MessageBoxButtons.OK
                                                , MessageBoxIcon.None);
                                    }
                                    else
                                    {
                                        // Shown when the valid-marker request got no correct reply
                                        // in time.
                                        MessageBox.Show(Resources.commandAnswerError
                                                , Resources.toDevice
                                                , MessageBoxButtons.OK
                                                , MessageBoxIcon.None);
                                    }
                                }
                            }
                            else
                            {
                                //配置无效
                                this.InvalidConfig(nCfgTransferStatus);
                            }
                        };
                        // Invoke blocks the worker until the whole confirmation sequence has
                        // finished.
                        this.Invoke(this.myDelegateWithoutParameter);
                    }
                    else
                    {
                        // Automatic writing takes the confirmed path directly: status 1, a
                        // validated project, progress 100 and the valid marker, with no dialog.
                        this.myDelegateWithoutParameter = delegate //立即有效
                        {
                            nCfgTransferStatus = 1;
                            //确认即表示配置比对成功
                            this.m_prjctCnfg.IsValidity = true;
                            this.ChangeconfigIsConfirmed();
                            bgWorker_config.ReportProgress(100);
                            bool bSendSuccess = false;
                            bSendSuccess = this.ValidConfig(true);
                            // The failure message is only shown outside automatic writing.
                            if (!_bInAutoWriting && bSendSuccess == false)
                            {
                                MessageBox.Show(Resources.commandAnswerError, Resources.toDevice, MessageBoxButtons.OK
                                    , MessageBoxIcon.None);
                            }
                        };
                        this.Invoke(this.myDelegateWithoutParameter);
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged; the download is marked cancelled and a
                    // generic parsing message is shown, and the finally block still runs.
                    ErrorLog.Log(ex.Message);

                    e.Cancel = true;
                    MessageBox.Show(Resources.parsingException);
                }
                finally
                {
                    // The handshake flags are reset only once the transfer has gone past the
                    // consistency check; m_nStopForcedType is cleared whenever it is positive.
                    if (cfgStreamInited == true)
                    {
                        m_nErrorCode_prediction = 0;
                        m_bEnd_Task_prediction = false;
                        m_bEnd_Task_configValid = false;
                        m_bCorrect_configValid = false;
                        m_bEnd_Task_ConfigInverted = false;
                        m_bCorrect_ConfigInverted = false;
                        if (m_nStopForcedType > 0)
                        {
                            m_nStopForcedType = 0;
                        }
                        m_bCorrect_beginConfig = false;
                        m_bEnd_Task_beginConfig = false;
                    }
                    // Streams are closed and the toolbar reset only when commandMode equals the
                    // download request at this point; ValidConfig and the request helpers set
                    // other modes.
                    if (commandMode == (int)TransferCommand.CMD_DOWNLOAD_REQ)
                    {
                        if (cpuConfig.CfgStream != null)
                        {
                            cpuConfig.CfgStream.Close();
                        }
                        if (cpuConfig.ICfgStream != null)
                        {
                            cpuConfig.ICfgStream.Close();
                        }
                        this.myDelegateWithoutParameter = delegate
                        {
                            this.InitToolBarButtons(-1);
                        };
                        this.Invoke(this.myDelegateWithoutParameter);
                    }
                }
            }
        }

        /// <summary>
        ///  获取软件工程文件数据文件  
        /// </summary>
        /// <param name="targetCpuConfig"></param>
        private void GenerateFileDataToWrite(CpuConfig targetCpuConfig = null)
        {
            // A null argument means the form's own cpuConfig is the target.
            CpuConfig theCpuConfig = (targetCpuConfig ?? cpuConfig);
            MemoryStream myUnCompressedMemStreamPRJ = new MemoryStream();//BaseStream
            // The stream is passed by ref, so the generator may replace the instance that is then
            // rewound and compressed.
            this.GenerateLowerComputerFileFromProConfig(ref myUnCompressedMemStreamPRJ);
            // Rewound so CopyTo reads the project file from its first byte.
            myUnCompressedMemStreamPRJ.Position = 0;
            //数据压缩
            MemoryStream myCompressedMemStream = new MemoryStream();
            // leaveOpen is true so the compressed MemoryStream stays usable after the GZipStream
            // is disposed, and the compressed data is only complete once this using block ends;
            // the stream is left positioned at its end, which is why readers rewind it first.
            using (GZipStream gzipStream = new GZipStream(myCompressedMemStream, CompressionMode.Compress, true))
            {
                myUnCompressedMemStreamPRJ.CopyTo(gzipStream);
            }
            theCpuConfig.CfgStream = myCompressedMemStream;
            // A fresh ICfgStream replaces the previous one.
            theCpuConfig.ICfgStream = new MemoryStream();//重置ICfgStream
            // Only the writer pair for the active connect mode is truncated to zero length; the
            // other pair is left as it is.
            if (theCpuConfig.ConnectMode == (int)ConnectMode.Serial)
            {
                if (theCpuConfig.StreamWriter != null)
                {
                    theCpuConfig.StreamWriter.BaseStream.SetLength(0);
                }
                if (theCpuConfig.StreamWriterRecv != null)
                {
                    theCpuConfig.StreamWriterRecv.BaseStream.SetLength(0);
                }
            }
            else
            {
                if (theCpuConfig.StreamWriterse != null)
                {
                    theCpuConfig.StreamWriterse.BaseStream.SetLength(0);
                }
                if (theCpuConfig.StreamWriterRecvse != null)
                {
                    theCpuConfig.StreamWriterRecvse.BaseStream.SetLength(0);
                }
            }
        }

        /// <summary>
        /// 配置无效
        /// </summary>
        /// <param name="nErrCode"></param>
        private void InvalidConfig(int nErrCode)
        {
            // Sends the invalid marker and waits for the device's answer before building the
            // message; with no correct answer, commandAnswerError is appended and the icon is
            // dropped.
            bool bSendSuccess = this.ValidConfig(false);
            string strMsg = this.GetTransferStatusString(nErrCode);
            if (bSendSuccess)
            {
                MessageBox.Show(strMsg, Resources.toDevice, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                strMsg += Resources.commandAnswerError;
                MessageBox.Show(strMsg, Resources.toDevice, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        /// <summary>
        /// 配置有效~~~~~~
        /// 有返回值返回是否成功
        /// </summary>
        /// <param name="bValid"></param>
        /// <param name="bCmd5152"></param>
        /// <returns></returns>
        private bool ValidConfig(bool bValid, bool bCmd5152 = false)
        {
            // Sends the request and then pumps UI messages with DoEvents for up to 2000 ms until
            // m_bEnd_Task_configValid is set; the result is true only when the reply arrived and
            // was correct. The flags are not cleared here; DoConfigWrite's finally block clears
            // them.
            this.SendCmd_ValidConfig(bValid, bCmd5152);
            DateTime dtOver = DateTime.Now.AddMilliseconds(2000);
            while (DateTime.Now < dtOver && m_bEnd_Task_configValid == false)
            {
                Application.DoEvents();
            }

            if ((m_bEnd_Task_configValid) && (m_bCorrect_configValid))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 配置有效~~~~
        /// 5132 立即有效等
        /// </summary>
        /// <param name="bValid"></param>
        /// <param name="bCmd5152"></param>
        private void SendCmd_ValidConfig(bool bValid, bool bCmd5152 = false)
        {
            // A valid request writes the fixed non-zero marker and an invalid one writes 0; the
            // 5152 variant initializes its own validity data first and uses its own command mode
            // in both cases.
            if (bValid)
            {
                heartingFlag = false;
                // Overwritten by both branches below; the non-5152 valid path ends with
                // CMD_SETINGEFFECTIVE_REQ.
                commandMode = (int)TransferCommand.CMD_SETINGEFFECTIVE_REQ;

                if (bCmd5152)
                {
                    cpuConfig.InitialConfigValidity5152();
                    commandMode = (int)TransferCommand.CMD_SETINGEFFECTIVE_REQ_5152;
                    cpuConfig.WriteConfigValidity5152(0xFA55AA50u);
                }
                else
                {
                    commandMode = (int)TransferCommand.CMD_SETINGEFFECTIVE_REQ;
                    cpuConfig.WriteValidity(0xFA55AA50u);
                }

                return;
            }
            heartingFlag = false;

            if (bCmd5152)
            {
                cpuConfig.InitialConfigValidity5152();
                commandMode = (int)TransferCommand.CMD_SETINGEFFECTIVE_REQ_5152;
                cpuConfig.WriteConfigValidity5152(0u);
            }
            else
            {
                // The non-5152 invalid path uses CMD_SETINGEFFECTIVE__NIDIS_REQ rather than the
                // effective-request mode.
                commandMode = (int)TransferCommand.CMD_SETINGEFFECTIVE__NIDIS_REQ;
                cpuConfig.WriteValidity(0u);
            }
        }

        /// <summary>
        /// 发4097命令 上下位机一致性判断
        /// </summary>
        private void PredictionBeforeTransferConfig()
        {
            // Like the other request helpers, it clears heartingFlag and sets commandMode before
            // issuing the write, so commandMode already names this request when the write goes
            // out; serial number 101 marks the request.
            heartingFlag = false;
            commandMode = (int)TransferCommand.CMD_REALNUM_ONE_REQ;
            cpuConfig.MasterCmdSerialNumber = 101;
            cpuConfig.QuerySystemInfo();
        }
        /// <summary>
        /// 通知设备开始配置
        /// </summary>
        private void TellLCToBeginConfig()
        {
            // Same order as the other helpers: heartingFlag cleared, mode set, then the run-mode
            // flag written with general mode.
            heartingFlag = false;
            commandMode = (int)TransferCommand.CMD_BEGIN_CONFIG_REQ;
            cpuConfig.WriteRunModeFlag((int)LowCpuRunMode.GENERAL_MODE);//此为以前的离线模式
        }

        /// <summary>
        /// 读取下位机配置流(为了获取下位机端口名的SN信息)
        /// </summary>
        private void ReadSNInfoFromLC()
        {
            // m_bEnd_oneTask is cleared first so a later wait on it only ends on this request's
            // reply; serial number 501 marks the request.
            heartingFlag = false;
            m_bEnd_oneTask = false;
            commandMode = (int)TransferCommand.CMD_REQUEST_SNINFO_COUNT;
            cpuConfig.MasterCmdSerialNumber = 501;
            cpuConfig.ReadModuleLinkSnInfoCount();
        }
        #region QueryPage
        /// <summary>
        /// 状态查询讯息接收处理
        /// </summary>
        private void UpdateListviewCheckSum()
        {
            // Both checksums must be exactly 4 bytes; e.g. {0x12,0x34,0x56,0x78} is shown as "0x12
            // 34 56 78" because ToHexStrFromByte separates bytes with spaces. Each call appends
            // another subitem to rows 0 and 1, which must already exist.
            if (sofchecksum == null || sofchecksum.Length != 4 || harsofchecksum == null || harsofchecksum.Length != 4)
            {
                return;
            }
            listView_innerquery.Items[0].SubItems.Add("0x" + ToHexStrFromByte(harsofchecksum));
            listView_innerquery.Items[1].SubItems.Add("0x" + ToHexStrFromByte(sofchecksum));
        }

        /// <summary>
        /// 状态查询页面显示的初始化
        /// </summary>
        public void InitializeStateQueryUI()
        {
            // All old panels are removed before the two fixed marker panels and one panel per
            // module are added again.
            if (flowLP_stateShow.Controls != null && flowLP_stateShow.Controls.Count > 0)//清空物理模块信息
            {
                flowLP_stateShow.Controls.Clear();
            }

            StateShowGP.StateShowGP exModule1 = new StateShowGP.StateShowGP();
            exModule1.Size = new System.Drawing.Size(flowLP_stateShow.ClientSize.Width, 120);
            exModule1.InitialGraphic(200, 200, null, null);//200===-1，200是扩展点的标志
            flowLP_stateShow.Controls.Add(exModule1);
            flowLP_stateShow.SetFlowBreak(exModule1, true);

            StateShowGP.StateShowGP exModule2 = new StateShowGP.StateShowGP();
            exModule2.Size = new System.Drawing.Size(flowLP_stateShow.ClientSize.Width, 120);
            exModule2.InitialGraphic(100, 100, null, null);//100===-1，100是末尾的标志
            flowLP_stateShow.Controls.Add(exModule2);
            flowLP_stateShow.SetFlowBreak(exModule2, true);

            // With a consistent configuration the panels come from the configured hardware
            // graphic, using its pins; otherwise they come from the physical module list read from
            // the device, where pin use is unknown.
            if (IsConsistencyPhysWithCfg())
            {
                List<DevModule> moduleList = this.pnlhc_hwc_center.GetHardWareGraphic().ModuleList;
                string stateOnString = "";

                //向状态集合中添加实时数据
                string strAdditionalInfo_T1 = "";

                // stateOnString carries one flag per EN1..EN4 pin joined by '#', and
                // strAdditionalInfo_T1 one flag per RD1..RD2 pin; e.g. only EN1 and EN3 present
                // gives "1#0#1#0".
                for (int i = 0; i < moduleList.Count; i++)
                {
                    DevModule mdl = moduleList[i];
                    StateShowGP.StateShowGP stateShowModule = new StateShowGP.StateShowGP();

                    if (mdl.ModuleType == ModuleType.TYPE_MC12) //数字量：未指定具体子类型
                    {
                        int DOCounter;
                        bool EnUsed = false;
                        for (int j = 0; j < 4; j++)
                        {
                            if (mdl.FindElementByPinName("EN" + (j + 1)) != null)
                            {
                                stateOnString += "1";
                                EnUsed = true;
                            }
                            else
                            {
                                stateOnString += "0";
                            }

                            if (j != 3)
                            {
                                stateOnString += "#";
                            }
                        }
                        // Counts the RD pins in use, which together with EnUsed picks the panel
                        // height.
                        DOCounter = 0;
                        for (int j = 0; j < 2; j++)
                        {
                            if (mdl.FindElementByPinName("RD" + (j + 1)) != null)
                            {
                                strAdditionalInfo_T1 += "1";
                                DOCounter += 1;
                            }
                            else
                            {
                                strAdditionalInfo_T1 += "0";
                            }

                            if (j != 1)
                            {
                                strAdditionalInfo_T1 += "#";
                            }
                        }

                        // Heights: with any EN pin, 275, 255 or 155 for 2, 1 or 0 RD pins; with
                        // none, 255, 200 or 122.
                        if (EnUsed)
                        {
                            if (DOCounter == 2)
                            {
                                stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 275);
                            }
                            else if (DOCounter == 1)
                            {
                                stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 255);
                            }
                            else
                            {
                                stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 155);
                            }
                        }
                        else
                        {
                            if (DOCounter == 2)
                            {
                                stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 255);
                            }
                            else if (DOCounter == 1)
                            {
                                stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 200);
                            }
                            else
                            {
                                stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 122);
                            }
                        }
                    }
                    else if (mdl.ModuleType == ModuleType.TYPE_EX_EN)
                    {
                        // Modules of type TYPE_EX_EN only report their four EN flags, with no
                        // additional string and a fixed height of 68.
                        for (int j = 0; j < 4; j++)
                        {
                            if (mdl.FindElementByPinName("EN" + (j + 1)) != null)
                            {
                                stateOnString += "1";
                            }
                            else
                            {
                                stateOnString += "0";
                            }

                            if (j != 3)
                            {
                                stateOnString += "#";
                            }
                        }

                        strAdditionalInfo_T1 = "";
                        stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 68);
                    }
                    else
                    {
                        // Other module types get empty strings and a height of 122.
                        stateOnString = "";
                        strAdditionalInfo_T1 = "";
                        stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 122);
                    }

                    stateShowModule.InitialGraphic((int)mdl.ModuleType, i, stateOnString, strAdditionalInfo_T1);
                    flowLP_stateShow.Controls.Add(stateShowModule);
                    flowLP_stateShow.SetFlowBreak(stateShowModule, true);
                    // Both strings are cleared after each module so flags never carry over to the
                    // next panel.
                    stateOnString = "";
                    strAdditionalInfo_T1 = "";
                }
            }
            else
            {
                // GetPhysMdlInfo fills m_physMdlList before the loop reads it.
                GetPhysMdlInfo();
                string stateOnString_T1 = "";
                string stateOnString_T2 = "";

                for (int i = 0; i < m_physMdlList.Count; i++)
                {
                    // The module type comes from the device's type name through
                    // GetMdlTypeByJALRATOName.
                    ModuleType currMdlType = this.GetMdlTypeByJALRATOName(m_physMdlList[i]._sModuleType);

                    StateShowGP.StateShowGP stateShowModule = new StateShowGP.StateShowGP();

                    if (currMdlType == ModuleType.TYPE_MC12)
                    {
                        bool EnUsed = false;
                        for (int j = 0; j < 4; j++)
                        {
                            // Without pin data every flag is set to "1", so an MC12 panel always
                            // gets "1#1#1#1" and "1#1" and the 275 height.
                            stateOnString_T1 += "1";
                            EnUsed = true;
                            if (j != 3)
                            {
                                stateOnString_T1 += "#";
                            }
                        }
                        int DOCounter = 0;
                        for (int j = 0; j < 2; j++)
                        {
                            stateOnString_T2 += "1";
                            DOCounter += 1;
                            if (j != 1)
                            {
                                stateOnString_T2 += "#";
                            }
                        }

                        if (EnUsed)
                        {
                            if (DOCounter == 2)
                            {
                                stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 275);
                            }
                            else if (DOCounter == 1)
                            {
                                stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 255);
                            }
                            else
                            {
                                stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 155);
                            }
                        }
                        else
                        {
                            if (DOCounter == 2)
                            {
                                stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 255);
                            }
                            else if (DOCounter == 1)
                            {
                                stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 200);
                            }
                            else
                            {
                                stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 122);
                            }
                        }
                    }
                    else if (currMdlType == ModuleType.TYPE_EX_EN)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            stateOnString_T1 += "1";
                            if (j != 3)
                            {
                                stateOnString_T1 += "#";
                            }
                        }

                        stateOnString_T2 = "";
                        stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 68);
                    }
                    else
                    {
                        stateOnString_T1 = "";
                        stateOnString_T2 = "";
                        stateShowModule.Size = new Size(flowLP_stateShow.ClientSize.Width, 122);
                    }

                    stateShowModule.InitialGraphic((int)currMdlType, i, stateOnString_T1, stateOnString_T2);
                    flowLP_stateShow.Controls.Add(stateShowModule);
                    flowLP_stateShow.SetFlowBreak(stateShowModule, true);
                    stateOnString_T2 = "";
                    stateOnString_T1 = "";
                }
            }
            // Redraws the panel after all controls have been added.
            this.flowLP_stateShow.Refresh();

            return;
        }
        #endregion QueryPage

        /// <summary>
        /// 恢复和扫描周期相关信息
        /// </summary>
        public void RecoverInformation()
        {
            //算出主控扫描周期
            if (this.pnlhc_hwc_center.GetHardWareGraphic().MainModule.ModuleType == ModuleType.TYPE_MC12)
            {
                // MC12 starts at 5 ms and MC20 at 4 ms; any other main module type keeps the
                // previous m_sysScanCycle as its base.
                this.m_sysScanCycle = 5;
            }
            else if (this.pnlhc_hwc_center.GetHardWareGraphic().MainModule.ModuleType == ModuleType.TYPE_MC20)
            {
                this.m_sysScanCycle = 4;
            }

            // Adds 1 ms per module beyond the first and 1 ms per SSI encoder element on the EN
            // modules; e.g. MC12 with 3 modules and 2 SSI encoders gives 5 + 3 - 1 + 2 = 9, shown
            // as "9ms".
            this.m_sysScanCycle = this.m_sysScanCycle + this.pnlhc_hwc_center.GetHardWareGraphic().ModuleCount - 1;
            for (int i = 0; i < this.pnlhc_hwc_center.GetHardWareGraphic().ENModuleCount; i++)
            {
                for (int j = 0; j < this.pnlhc_hwc_center.GetHardWareGraphic().GetENModule(i).ElementCount; j++)
                {
                    if (this.pnlhc_hwc_center.GetHardWareGraphic().GetENModule(i).DevElements[j].Name == Resources.securityEncoderSsi || this.pnlhc_hwc_center.GetHardWareGraphic().GetENModule(i).DevElements[j].Name == Resources.unsecuredEncoderSsi)
                    {
                        this.m_sysScanCycle = this.m_sysScanCycle + 1;
                    }
                }
            }

            this.lb_sysscancy1.Text = m_sysScanCycle.ToString() + "ms";
        }

        /// <summary>
        /// 本函数用于对ABI和SC编码器的分辨率进行过渡。
        /// 若工程文件中未对ABI和SC经进行分辨率设置，则自动将分
        /// 辨率设置为2ns，提供用户查看。
        /// </summary>
        public void DoCompatibleForABISCEncdr()
        {
            // Nothing is done when there is no hardware graphic.
            HardwareGraphic hwgr = pnlhc_hwc_center.GetHardWareGraphic();

            if (hwgr == null)
            {
                return;
            }

            StringBuilder _sb = new StringBuilder();

            // bFirstOccurred makes the leading tip appear once, and current_moduleIndex makes each
            // module header appear once.
            bool bFirstOccurred = false;
            int current_moduleIndex = -1;

            for (int moduleIndex = 0; moduleIndex < hwgr.ModuleCount; moduleIndex++)
            {
                DevModule mdl = hwgr.ModuleList[moduleIndex];

                if (mdl != null)
                {
                    // Only MC12 and EX_EN modules are scanned for AB and Sin encoder elements.
                    if (mdl.ModuleType == ModuleType.TYPE_MC12
                        || mdl.ModuleType == ModuleType.TYPE_EX_EN)
                    {
                        for (int devElementIndex = 0; devElementIndex < mdl.ElementCount; devElementIndex++)
                        {
                            DevElement element = mdl.DevElements[devElementIndex];

                            if (element != null)
                            {
                                string strName = element.Name;
                                string sInterface = element.PinInfo;

                                HardwareAttributes HTAttribute = element.HardwareAttributes;

                                bool bResolutionIsAtDefault = false;
                                // The do/while(false) block only exists so that break can leave
                                // the name checks early; it runs once per element.
                                do
                                {
                                    if (strName == Resources.securityEncoderAB
                                        || strName == Resources.unsecuredEncoderAB)
                                    {
                                        // When the attributes are not of the expected encoder
                                        // type, the element is left unchanged and not reported.
                                        ABIEncdrAttributes abiEncdrAttribute = HTAttribute as ABIEncdrAttributes;
                                        if (abiEncdrAttribute != null)
                                        {
                                            if (abiEncdrAttribute.Resolution_extension != 2)
                                            {
                                                // Despite its name, the flag is set when the
                                                // resolution was changed to 2; elements already at 2
                                                // are not reported.
                                                bResolutionIsAtDefault = true;
                                                abiEncdrAttribute.Resolution_extension = 2;
                                                break;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }

                                    if (strName == Resources.securityEncoderSin
                                        || strName == Resources.unsecuredEncoderSin)
                                    {
                                        SCEncdrAttributes scEncdrAttribute = HTAttribute as SCEncdrAttributes;
                                        if (scEncdrAttribute != null)
                                        {
                                            if (scEncdrAttribute.Resolution_extension != 2)
                                            {
                                                bResolutionIsAtDefault = true;
                                                scEncdrAttribute.Resolution_extension = 2;
                                                break;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                while (false);

                                if (bResolutionIsAtDefault)
                                {
                                    if (bFirstOccurred == false)
                                    {
                                        _sb.AppendLine(Resources.resolutiontips2);
                                        bFirstOccurred = true;
                                    }

                                    // Modules are visited in index order, so a header is written
                                    // the first time a changed element is found in each module.
                                    if (current_moduleIndex != moduleIndex)
                                    {
                                        _sb.AppendLine();
                                        _sb.AppendLine(Resources.module + string.Format(" {0}:", moduleIndex));
                                        current_moduleIndex = moduleIndex;
                                    }
                                    _sb.AppendLine("  - " + Resources._interface + " " + sInterface);
                                }
                            }
                        }
                    }
                }
            }

            // The message box appears only when at least one element was changed, with
            // resolutiontips1 appended last.
            if (_sb.Length > 0)
            {
                _sb.AppendLine();
                _sb.Append(Resources.resolutiontips1);

                MessageBox.Show(_sb.ToString());
            }
        }
        public void DoErrorQuery()
        {
            // The list is cleared and the reply buffer zeroed before the request, so an old result
            // cannot be shown for this query.
            this.listView_errorquery.Items.Clear();
            if (m_ErrorData == null)
            {
                // A missing buffer is created with 20 bytes, the only length UpdateUI_errorQuery
                // accepts; an existing buffer keeps its length.
                m_ErrorData = new byte[20];
            }
            if (m_ErrorData.Length != 0)
            {
                Array.Clear(m_ErrorData, 0, m_ErrorData.Length);
            }
            // Serial number 301 marks the error query; the segment-error data is initialized
            // before it is read.
            heartingFlag = false;
            commandMode = (int)TransferCommand.CMD_ERROR_QUERY_REQ;
            cpuConfig.MasterCmdSerialNumber = 301;
            cpuConfig.InitialSegError();
            cpuConfig.ReadSegmentError();

            return;
        }
        public void UpdateUI_errorQuery()
        {
            // Only a 20-byte buffer is shown; bytes 0-1 and 2-3 are read as little-endian 16-bit
            // values, e.g. 0x34,0x12 gives 0x1234 = 4660, and the other 16 bytes are not used
            // here.
            if (m_ErrorData != null && m_ErrorData.Length == 20)
            {
                string[][] listStr = new[]{
                    new[] {
                        (((m_ErrorData[1] & 0xFF) << 8) | (m_ErrorData[0] & 0xFF)).ToString(),
                        (((m_ErrorData[3] & 0xFF) << 8) | (m_ErrorData[2] & 0xFF)).ToString()
                    }
                };

                // Each call adds one row; DoErrorQuery clears the list before the next request.
                ListViewItem lvItem = new ListViewItem(listStr[0]);
                this.listView_errorquery.Items.Add(lvItem);
                this.listView_errorquery.EndUpdate();
            }

            return;
        }
        public static string ToHexStrFromByte(byte[] byteDatas)
        {
            // Each byte becomes two upper-case hex digits followed by a space and the trailing
            // space is trimmed, e.g. {0x0A,0xFF} gives "0A FF"; an empty array gives an empty
            // string and a null array throws on Length.
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < byteDatas.Length; i++)
            {
                builder.Append(string.Format("{0:X2} ", byteDatas[i]));
            }
            return builder.ToString().Trim();
        }

        /// <summary>
        /// (C)触发状态查询按键
        /// </summary>
        private void tlspButton_stateQuery_Click(object sender, EventArgs e)
        {
            return;
        }

        /// <summary>
        /// (C)触发错误查询按键
        /// </summary>
        private void tlspButton_errorQuery_Click(object sender, EventArgs e)
        {
            // Only sends the request and clears the list; filling the list is left to
            // UpdateUI_errorQuery.
            DoErrorQuery();
            return;
        }
        //设置状态查询刷新间隔
        private void tlspButton_setQueryInterval_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current interval; on OK the new value is saved to the ini
            // key TimeIntervalStateQuery under "configuration" and then applied through
            // Exchange_stateQueryInterval.
            using (Dlg_refreshTimeSetting dlg = new Dlg_refreshTimeSetting(this.StateQueryInterval))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    int time = dlg.GetTimeSet();
                    //写入配置文件
                    IniHelper.writeString("configuration", "TimeIntervalStateQuery", time.ToString(), m_sConfigIniPath);
                    Exchange_stateQueryInterval(time);
                }
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }
    }
}
