/*
 * Runs a background TCP conversation with a controller through the shared cpuConfig object, and
 * supplies a few string and byte helpers. The loop is a state machine keyed by commandMode. On
 * each pass the current mode polls cpuConfig.ReceiveData, waits until InfoFrameRecvAll reports a
 * whole frame, and passes that frame to a handler for the mode. It then usually drops back to
 * heartbeat mode 2 and publishes the result through end flags, error-code fields or wait handles
 * that other threads read. All UI work goes through the synchronous Invoke, and exceptions close
 * the link, release waiting threads and put the UI back in edit mode.
 */
using DORROVAN;
using DalvaZa;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using UIControls;

namespace GarroLix
{
  public partial class FrmMain :
    Form
  {
    /// <summary>
    /// Returns the text between the first startstr and the first endstr that follows it, or an
    /// empty string if either marker is missing. For example, sourse "a[bc]d" with "[" and "]"
    /// gives startIndex 1, rest "bc]d", endIndex 2 and the result "bc".
    /// </summary>
    public static string MidStrEx(string sourse, string startstr, string endstr)
    {
      string result = string.Empty;
      try
      {
        int startIndex = sourse.IndexOf(startstr);
        if (startIndex == -1)
        {
          return result;
        }
        // The end marker is searched for only after the start marker, so a shared character such
        // as "|" used as both markers is not matched against itself.
        string rest = sourse.Substring(startIndex + startstr.Length);
        int endIndex = rest.IndexOf(endstr);
        if (endIndex == -1)
        {
          return result;
        }
        // Remove(endIndex) keeps only the characters before the end marker.
        result = rest.Remove(endIndex);
      }
      catch (Exception ex)
      {
        // Any exception, for example from a null argument, is shown in a modal box and the empty
        // default is returned, so callers cannot tell a failure from "not found".
        MessageBox.Show("MidStrEx Err:" + ex.Message);
      }
      return result;
    }

    /// <summary>
    /// Maps a node label to a fixed identifier. Several keys accept both the local-language label
    /// and an English label, such as the KLM and sin/cos encoder entries, so either language yields
    /// one identifier. Unlisted labels only lose their spaces, so "Foo Bar" becomes "FooBar".
    /// </summary>
    public string NormalizeNameAsEnglish(string sNodeString)
    {
      string strName = "";
      switch (sNodeString)
      {
        case "急停":
          strName = "EmergencyStop";
          break;
        case "4线制":
          strName = "4 wire";
          break;
        case "开关":
          strName = "Switch";
          break;
        case "复位":
          strName = "Reset";
          break;
        case "安全型KLM":
        case "Safety KLM":
          strName = "sftKLM";
          break;
        case "安全型KLMs":
        case "Safety KLMs":
          strName = "sftKLMs";
          break;
        case "光幕":
          strName = "LightCurtain";
          break;
        // These entries map to themselves. They contain no spaces, so the default branch would
        // return the same text.
        case "IIIA":
          strName = "IIIA";
          break;
        case "IIIC":
          strName = "IIIC";
          break;
        case "SMT":
          strName = "SMT";
          break;
        case "KS06":
          strName = "KS06";
          break;
        case "模式0":
          strName = "Mode0";
          break;
        case "屏蔽":
          strName = "Shield";
          break;
        case "固定监控雷达":
          strName = "FixedMonitoringRadar";
          break;
        case "电机接触器":
          strName = "MotorContactor";
          break;
        case "制动接触器":
          strName = "BrakeContactor";
          break;
        case "PNP输出":
          strName = "PNPOutput";
          break;
        case "安全增量编码器":
          strName = "SafetyIncrementalEncoder";
          break;
        case "安全正余弦编码器":
        case "Safety sin/cos enc":
          strName = "SafetySinCosEncoder";
          break;
        case "安全SSI编码器":
          strName = "SafetySSIEncoder";
          break;
        case "非安全增量编码器":
          strName = "UnsafetyIncrementalEncoder";
          break;
        case "非安全正余弦编码器":
        case "Non-safety sin/cos enc":
          strName = "UnsafetySinCosEncoder";
          break;
        case "非安全SSI编码器":
          strName = "UnsafetySSIEncoder";
          break;
        // The fallback strips only the space character. Tabs and other whitespace are kept.
        default:
          strName = sNodeString.Replace(" ", "");
          break;
      }
      return strName;
    }

    /// <summary>
    /// Parses pairs of hex digits into bytes, most significant pair first. An odd-length string
    /// gets a leading "0", so "ABC" becomes "0ABC" and then {0x0A, 0xBC}. An empty string gives an
    /// empty array, and a non-hex character makes Convert.ToByte throw a FormatException.
    /// </summary>
    public static byte[] strToHexByte(string hexString)
    {
      if (hexString.Length % 2 != 0)
      {
        hexString = hexString.Insert(0, "0");
      }
      byte[] returnBytes = new byte[hexString.Length / 2];
      for (int i = 0; i < returnBytes.Length; i++)
      {
        returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
      }
      return returnBytes;
    }

    /// <summary>
    /// BinaryWriter.Write(decimal) emits the 16-byte binary form of the decimal, so the result is
    /// always 16 bytes long.
    /// </summary>
    public static byte[] DecimalToByteArray(decimal src)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        using (BinaryWriter writer = new BinaryWriter(stream))
        {
          writer.Write(src);
          // The array is taken while both streams are still open. MemoryStream.ToArray copies the
          // bytes written so far.
          return stream.ToArray();
        }
      }
    }

    /// <summary>
    /// Gives other code the cpuConfig field that the TCP loop below reads and writes.
    /// </summary>
    public CpuConfig GetCurrCpuConfig()
    {
      return cpuConfig;
    }

    #region <<PrivateMethod>>

    /// <summary>
    /// Thread body for the controller link. It opens the socket, clears the transaction and receive
    /// state, sends the connect flag and starts in mode 1 to await the reply. Afterwards the loop
    /// re-reads commandMode on every pass, so assigning a new mode redirects which reply the loop
    /// waits for and which handler consumes it. The loop ends only when m_bBreak becomes true or an
    /// exception escapes.
    /// </summary>
    private void RecvAndSendThreadFuncTCP()
    {
      try
      {
        // With no destination configured, a built-in default address and port are used.
        if (m_strDstIP == string.Empty)
        {
          m_strDstIP = "192.168.0.5";
          m_tcpPort = 7680;
        }
        // 连接
        cpuConfig.OpenTcp(m_strDstIP, m_tcpPort);
        // Clearing the transaction ID and the receive buffer before the first request keeps old
        // frame state from a previous session from mixing into the connect reply.
        cpuConfig.ResetTransactionID();  // 重置事务ID
        cpuConfig.Reset();
        //指令序号
        cpuConfig.MasterCmdSerialNumber = 801;

        //通知进程上线前先在从站生成版本文件
        cpuConfig.WriteConnectFlag(1);

        commandMode = 1;
        m_bBreak = false;
        int nErrorType = 0;
        // Only mode 2 sleeps. The receiving modes call ReceiveData again on the very next pass.
        while (!m_bBreak)
        {
          switch (commandMode)
          {
            // Mode 0 does nothing. It is set together with m_bBreak on fatal paths, so the loop
            // exits on its next check.
            case 0:
              break;
            case 1:
              cpuConfig.ReceiveData();	//接收数据
              // Until a complete frame has arrived nothing changes, and the next pass keeps
              // receiving. Every handler is followed by cpuConfig.Reset so the next frame starts
              // from a clean buffer.
              if (cpuConfig.InfoFrameRecvAll == true)
              {
                //处理接收数据
                bDone = cpuConfig.ConnectHandle(out nErrorType);
                cpuConfig.Reset();
                if (bDone && 0 == nErrorType)
                {
                  commandMode = 2;	//启动后，需要发送完一个包，才能进入心跳状态，因为监控界面复位指示灯是一个按钮事件
                  myDelegateWithoutParameter = delegate ()
                  {
                    InitToolBarButtons();
                    MessageBox.Show(Properties.Resources.connectSucess);
                    return;
                  };
                  // Invoke is synchronous, so the end flag and error code below are set only after
                  // the toolbar update and the success box have been dismissed.
                  Invoke(myDelegateWithoutParameter);
                  m_bEnd_oneTask = true;
                  m_nErrorCode_oneTask = 0;
                }
                else if (nErrorType > 0)
                {//上线存在错误
                  commandMode = 0;
                  m_bBreak = true;
                  cpuConfig.Close();
                  myDelegateWithoutParameter = delegate ()
                  {
                    InitToolBarButtons();
                    MessageBox.Show(Properties.Resources.connectFail);
                  };
                  Invoke(myDelegateWithoutParameter);
                  m_nErrorCode_oneTask = nErrorType;
                  // The end flag is raised only when the handler also reported done. An error with
                  // bDone false stores the code but leaves m_bEnd_oneTask unchanged.
                  if (bDone)
                  {
                    m_bEnd_oneTask = true;
                  }
                }
              }
              break;
            case 2:
              // Heartbeat mode checks IsConnecting every 500 ms. Once it reports false, the loop
              // switches to mode 100 to wait for the reply to the offline request.
              Thread.Sleep(500);
              if (cpuConfig.IsConnecting() == false)
              {
                // 传送下线帧
                commandMode = 100;
              }
              break;
            case 3:
              break;
            // #region 读取组态信息
            case 4:
              cpuConfig.ReceiveData();	//接收数据
              if (cpuConfig.InfoFrameRecvAll == true)
              {
                //处理接收数据
                bDone = cpuConfig.ReadCfgHandle(out nErrorType);
                cpuConfig.Reset();
                if (bDone)
                {
                  if (0 == nErrorType)
                  {
                    // bRebuildSucc is captured by the delegate. Because Invoke waits for the
                    // delegate to finish, its value is final before it is tested after the call.
                    bool bRebuildSucc = false;
                    commandMode = 2;
                    myDelegateWithoutParameter = delegate ()
                    {
                      // CfgStream is rewound before decompression so GZipStream reads from the
                      // first received byte. Disposing the GZipStream also closes CfgStream
                      // because no leaveOpen argument is given.
                      cpuConfig.CfgStream.Position = 0;
                      MemoryStream originStream = new MemoryStream();
                      using (GZipStream decompressedStream = new GZipStream(cpuConfig.CfgStream, CompressionMode.Decompress))
                      {
                        decompressedStream.CopyTo(originStream);
                      }

                      //重构对象
                      bRebuildSucc = RecoveredProjectFromLowerComputerFile(originStream, m_bConsistencyPhysWithCfg);
                      m_dalvaZaMngr.RefreshLeafNodeTextClrOfAllLgcUnits(true);


                      // Reading a configuration switches the graph UI to run mode if it is not
                      // already there.
                      if (GraphMode.MODE_RUN != BGGraph.s_mode)
                      {
                        ResetSetupToDefault(GraphMode.MODE_RUN);		//——>这个情况下要确保界面一致
                      }

                      // 校验
                      HarSofCheckSum = cpuConfig.SysCheck.HarSofCheckSum;
                      SofCheckSum = cpuConfig.SysCheck.SofCheckSum;

                      // 读取接口配置
                      RecoverInterfaceCfg();
                      m_prjctCnfg.CheckValid_InterfaceParas();

                      UpdateListviewCheckSum();
                      //界面中有状态查询了
                      InitializeStateQueryUI();



                      RecoverInformation();
                      RefreshCurrentNavDataSource("", true);
                      InitToolBarButtons(m_bConsistencyPhysWithCfg ? 1 : 0);
                      this.Text = "GarroLix";
                      // The validity word is compared with one fixed marker value.
                      // ChangeconfigIsConfirmed runs in both branches, only after IsValidity has
                      // been set.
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
                    Invoke(myDelegateWithoutParameter);
                    if (cpuConfig.CfgStream != null)
                    {
                      cpuConfig.CfgStream.Close();
                    }

                    m_bEnd_oneTask = true;
                    // A successful rebuild reports 0. A failed rebuild reports 2, even though the
                    // transfer itself succeeded.
                    if (bRebuildSucc)
                    {
                      m_nErrorCode_oneTask = 0;
                    }
                    else
                    {
                      m_nErrorCode_oneTask = 2;	//受控类型已经超出工具可显示的类型
                    }
                  }
                  else
                  {
                    // A finished read with a handler error also returns to heartbeat mode. It sets
                    // heartingFlag and passes the handler's error code through unchanged.
                    commandMode = 2;
                    heartingFlag = true;
                    m_bEnd_oneTask = true;
                    m_nErrorCode_oneTask = nErrorType;
                    if (cpuConfig.CfgStream != null)
                    {
                      cpuConfig.CfgStream.Close();
                    }
                  }
                }

                // This delegate runs after every complete frame in mode 4 but reports only while
                // the transfer is unfinished. It maps the current serial number to a percentage;
                // for example, serial 4 reports 30 and serial 8 reports 85. Serial numbers not
                // listed report nothing.
                myDelegateWithoutParameter = delegate ()
                {
                  if (!bDone)
                  {
                    if (cpuConfig.MasterCmdSerialNumber == 2)
                    {
                      bgWorker_config.ReportProgress(20);
                    }
                    else if (cpuConfig.MasterCmdSerialNumber == 4)
                    {
                      bgWorker_config.ReportProgress(30);
                    }
                    else if (cpuConfig.MasterCmdSerialNumber == 5)
                    {
                      bgWorker_config.ReportProgress(40);
                    }
                    else if (cpuConfig.MasterCmdSerialNumber == 6)
                    {
                      bgWorker_config.ReportProgress(50);
                    }
                    else if (cpuConfig.MasterCmdSerialNumber == 22) //读网络配置
                    {
                      bgWorker_config.ReportProgress(60);
                    }
                    else if (cpuConfig.MasterCmdSerialNumber == 7)
                    {
                      bgWorker_config.ReportProgress(70);
                    }
                    else if (cpuConfig.MasterCmdSerialNumber == 8)
                    {   //读取安全站配置最后一阶段接收
                      bgWorker_config.ReportProgress(85);
                    }
                  }
                };
                Invoke(myDelegateWithoutParameter);
              }
              break;
            // #endregion

            // #region 写入组态信息
            case 5:
              {
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  //处理接收数据
                  bDone = cpuConfig.WriteCfgHandle(out nErrorType);
                  cpuConfig.Reset();
                  if (bDone && 0 == nErrorType)
                  {
                    commandMode = 2;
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
                    // On a write error the end flag stays false and the error code goes to
                    // m_nStopForcedType rather than to a task error field.
                    commandMode = 2;
                    m_bEnd_Task_ConfigInverted = false;
                    m_bCorrect_ConfigInverted = false;
                    m_nStopForcedType = nErrorType;
                  }

                  // Progress for the write runs from 77 to 89 and is keyed by serial number. For
                  // example, serial 23 reports 85.
                  myDelegateWithoutParameter = delegate ()
                  {
                    if (!bDone)
                    {
                      if (cpuConfig.MasterCmdSerialNumber == 2)
                      {
                        bgWorker_config.ReportProgress(77);
                      }
                      else if (cpuConfig.MasterCmdSerialNumber == 4)
                      {
                        bgWorker_config.ReportProgress(79);
                      }
                      else if (cpuConfig.MasterCmdSerialNumber == 8)
                      {
                        bgWorker_config.ReportProgress(81);
                      }
                      else if (cpuConfig.MasterCmdSerialNumber == 12)
                      {
                        bgWorker_config.ReportProgress(83);
                      }

                      else if (cpuConfig.MasterCmdSerialNumber == 23)
                      {
                        bgWorker_config.ReportProgress(85);
                      }
                      else if (cpuConfig.MasterCmdSerialNumber == 16)
                      {
                        bgWorker_config.ReportProgress(87);
                      }
                      else if (cpuConfig.MasterCmdSerialNumber == 21)
                      {
                        bgWorker_config.ReportProgress(89);
                      }
                    }
                  };
                  Invoke(myDelegateWithoutParameter);
                }
              }
              break;
            // #endregion
            // #region 配置有效性复位
            case 6:
              {
                // Modes 6 and 7 share the same logic. Both end the task on any complete frame, and
                // a reply that does not acknowledge the validity write also triggers DoDisconnect
                // from this thread.
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  cpuConfig.Reset();
                  if (cpuConfig.IsResponseToWValidity)
                  {
                    commandMode = 2;
                    m_bEnd_Task_configValid = true;
                    m_bCorrect_configValid = true;
                  }
                  else
                  {
                    //处理接收数据
                    commandMode = 2;
                    m_bEnd_Task_configValid = true;
                    m_bCorrect_configValid = false;
                    DoDisconnect();
                  }
                }
                break;
              }
            // #endregion

            // #region 有效性复位为失败
            case 7:
              {
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  cpuConfig.Reset();
                  if (cpuConfig.IsResponseToWValidity)
                  {
                    commandMode = 2;
                    m_bEnd_Task_configValid = true;
                    m_bCorrect_configValid = true;
                  }
                  else
                  {
                    //处理接收数据
                    commandMode = 2;
                    m_bEnd_Task_configValid = true;
                    m_bCorrect_configValid = false;
                    DoDisconnect();
                  }
                }
                break;
              }
            // #endregion

            // #region 启动用户程序
            case 8:
              {
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  cpuConfig.Reset();
                  // Both branches end the task. Only m_bCorrect_beginConfig tells the waiter
                  // whether the run-mode write was acknowledged.
                  if (cpuConfig.IsResponseToWRunModeFlag)
                  {
                    commandMode = 2;
                    m_bEnd_Task_beginConfig = true;
                    m_bCorrect_beginConfig = true;
                  }
                  else
                  {
                    //处理接收数据
                    commandMode = 2;
                    m_bCorrect_beginConfig = false;
                    m_bEnd_Task_beginConfig = true;
                  }
                }

                break;
              }
            // #endregion
            // #region 启动前置检查
            case 9:
              cpuConfig.ReceiveData();	//接收数据
              if (cpuConfig.InfoFrameRecvAll == true)
              {
                //处理接收数据
                bDone = cpuConfig.CheckCompatibilityHandle(out nErrorType);
                cpuConfig.Reset();
                if (bDone && 0 == nErrorType)
                {
                  commandMode = 2;
                  m_bEnd_Task_prediction = true;
                }
                else if (nErrorType > 0)
                {
                  commandMode = 2;
                  m_nErrorCode_prediction = nErrorType;
                  if (bDone)
                  {
                    m_bEnd_Task_prediction = true;
                  }
                }
              }
              break;
            // #endregion
            // #region 接口配置写
            case 10:
              {
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  //处理接收数据
                  if (cpuConfig.IsResponseToWInterfaceConfig)
                  {
                    commandMode = 2;
                    m_bEnd_Task_interfaceCfgOper = true;
                    m_nErrCode_interfaceCfgOper = 0;
                  }
                  else
                  {
                    commandMode = 2;
                    m_bEnd_Task_interfaceCfgOper = true;
                    m_nErrCode_interfaceCfgOper = 5009;
                  }
                  cpuConfig.Reset();
                }
              }
              break;
            // #endregion
            case 11:
              {
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  //处理接收数据
                  if (cpuConfig.IsResponseToRInterfaceParasConfig)
                  {
                    // The interface parameters are parsed out of the current frame before Reset
                    // clears it.
                    cpuConfig.ParseInterfaceParasConfig();
                    commandMode = 2;
                    m_bEnd_Task_interfaceCfgOper = true;
                    m_nErrCode_interfaceCfgOper = 0;
                  }
                  else
                  {
                    commandMode = 2;
                    m_bEnd_Task_interfaceCfgOper = true;
                    m_nErrCode_interfaceCfgOper = 5009;
                  }
                  cpuConfig.Reset();
                }

                break;
              }
            // Modes 12, 13, 18 and 19 all expect an acknowledgement of a user-authority write and
            // report into the same end flag and error-code pair.
            case 12:
            case 13:
            case 18:
            case 19:
              {
                //处理接收数据
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  cpuConfig.Reset();
                  if (cpuConfig.IsResponseToWUserAuth)
                  {
                    commandMode = 2;
                    m_bEnd_Task_usrAuthorities = true;
                    m_nErrCode_usrAuthorities = 0;
                  }
                  else
                  {
                    commandMode = 2;
                    m_bEnd_Task_usrAuthorities = true;
                    m_nErrCode_usrAuthorities = 5009;
                  }
                }
                break;
              }
            case 25:

              {
                //处理接收数据
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {

                  //处理接收数据
                  if (cpuConfig.IsResponseToWNetworkPars)
                  {

                    // After the network parameters are acknowledged, IsNetworkParsSame decides the
                    // outcome. If they differ, StopCommunicationThread(0) is called, commandMode
                    // is left unchanged and no NetCfg end flag is raised.
                    if (!IsNetworkParsSame())
                    {
                      StopCommunicationThread(0);
                    }
                    else
                    {
                      commandMode = 2;
                      m_bEnd_Task_NetCfgOper = true;
                      m_nErrCode_NetCfgOper = 0;
                    }
                  }
                  else
                  {
                    commandMode = 2;
                    m_bEnd_Task_NetCfgOper = true;
                    m_nErrCode_NetCfgOper = 5009;
                  }
                  cpuConfig.Reset();
                }
              }
              break;

            case 26:

              {
                //处理接收数据
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {

                  //处理接收数据
                  if (cpuConfig.IsResponseToRNetworkPars)
                  {
                    // The network parameters are parsed from the frame before Reset.
                    cpuConfig.ParseNetworkPars();
                    commandMode = 2;
                    m_bEnd_Task_NetCfgOper = true;
                    m_nErrCode_NetCfgOper = 0;
                  }
                  else
                  {
                    commandMode = 2;
                    m_bEnd_Task_NetCfgOper = true;
                    m_nErrCode_NetCfgOper = 5009;
                  }
                  cpuConfig.Reset();
                }
              }
              break;
            #region 状态查询

            case 27:
              {
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  cpuConfig.Reset();
                  // An acknowledged run-flag write reports 0 and anything else reports 5016. Modes
                  // 30 to 32 follow the same pattern with 5020 or 5021.
                  if (cpuConfig.IsResponseToWAPPRunFlag)
                  {
                    commandMode = 2;
                    m_bEnd_oneTask = true;
                    m_nErrorCode_oneTask = 0;
                  }
                  else
                  {
                    commandMode = 2;
                    m_bEnd_oneTask = true;
                    m_nErrorCode_oneTask = 5016;
                  }
                }
                break;
              }
            case 28:
              {
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  // Mode 28 leaves the mode only when the handler is done and reports an error. It
                  // then stores the code in m_nErrorCode_taskB and sets _productionCompleteEvent
                  // to release the waiting thread. Otherwise it keeps receiving in mode 28.
                  bDone = cpuConfig.ReadIOValueOnlineHandle(out nErrorType);
                  cpuConfig.Reset();
                  if (bDone && nErrorType > 0)
                  {
                    commandMode = 2;
                    m_nErrorCode_taskB = nErrorType;
                    _productionCompleteEvent.Set();
                  }
                }

                break;
              }
            case 29:
              {
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  // Unlike mode 28, mode 29 finishes on any completed handler run, including an
                  // error code of 0.
                  bDone = cpuConfig.ReadIOValueOnlineHandle(out nErrorType);
                  cpuConfig.Reset();
                  // 只要给出响应就认为在线Fb读取处理过程完成，后续由单独线程独立开始轮询
                  if (bDone)
                  {
                    commandMode = 2;
                    m_nErrorCode_taskB = nErrorType;
                    _productionCompleteEvent.Set();
                  }
                }

                break;
              }
            case 30:
              {
                //处理接收数据
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  cpuConfig.Reset();
                  if (cpuConfig.IsResponseToWForcedSimModeFlag)
                  {
                    commandMode = 2;
                    m_bEnd_oneTask = true;
                    m_nErrorCode_oneTask = 0;
                  }
                  else
                  {
                    commandMode = 2;
                    m_bEnd_oneTask = true;
                    m_nErrorCode_oneTask = 5020;
                  }
                }
              }
              break;
            case 31:
              {
                //处理接收数据
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  cpuConfig.Reset();
                  if (cpuConfig.IsResponseToWForcedInputs)
                  {
                    commandMode = 2;
                    m_bEnd_oneTask = true;
                    m_nErrorCode_oneTask = 0;
                  }
                  else
                  {
                    commandMode = 2;
                    m_bEnd_oneTask = true;
                    m_nErrorCode_oneTask = 5021;
                  }
                }
              }
              break;
            case 32:
              {
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  cpuConfig.Reset();
                  if (cpuConfig.IsResponseToWConfigValidity5152)
                  {
                    commandMode = 2;
                    m_bEnd_oneTask = true;
                    m_nErrorCode_oneTask = 0;
                  }
                  else
                  {
                    //处理接收数据
                    commandMode = 2;
                    m_bEnd_oneTask = true;
                    m_nErrorCode_oneTask = 5021;
                  }
                }
              }
              break;
            case 33:
              {
                // Mode 33 receives nothing itself. It sets serial number 701 and calls
                // ReadIOValueOnlineHandle on every pass. A true result ends with error 5019 and
                // releases the waiting thread. A false result sets both new-round flags and stays
                // in mode 33.
                cpuConfig.MasterCmdSerialNumber = 701;
                int nRtnCode;
                if (cpuConfig.ReadIOValueOnlineHandle(out nRtnCode))
                {
                  commandMode = 2;
                  m_nErrorCode_taskB = 5019;
                  _productionCompleteEvent.Set();
                }
                else
                {
                  _newRoundOnlineFBInfoRead = true;//相当于开启下一轮新的读取
                  _newRoundOnlineValuesRead = true;
                }

              }
              break;

            case 34:
              {
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  if (cpuConfig.IsResponseToRAPPRunFlag)
                  {
                    cpuConfig.ParseAPPRunFlag();
                    commandMode = 2;
                    m_bEnd_oneTask = true;
                    m_nErrorCode_oneTask = 0;//返回查询结果
                  }
                  else
                  {
                    commandMode = 2;
                    m_bEnd_oneTask = true;
                    m_nErrorCode_oneTask = 5016;
                  }
                  cpuConfig.Reset();
                }
              }
              break;

            case 35:
              {
                cpuConfig.ReceiveData();	//接收数据
                if (cpuConfig.InfoFrameRecvAll == true)
                {
                  // The reply is checked against modbusAddr_generalPurpose, so that field must
                  // hold the address that was requested before entering mode 35.
                  if (cpuConfig.IsResponseToRGeneralPurposeOneByte5152(modbusAddr_generalPurpose))
                  {
                    cpuConfig.ParseGeneralPurposeOneByte5152();
                    commandMode = 2;
                    m_bEnd_oneTask = true;
                    m_nErrorCode_oneTask = 0;//返回查询结果
                  }
                  else
                  {
                    commandMode = 2;
                    m_bEnd_oneTask = true;
                    m_nErrorCode_oneTask = 5016;
                  }
                  cpuConfig.Reset();
                }
              }
              break;
            case 36:
              cpuConfig.ReceiveData();	//接收数据
              if (cpuConfig.InfoFrameRecvAll == true)
              {
                //处理接收数据
                bool bQueryDone = cpuConfig.StateQueryHandle(out nErrorType);
                cpuConfig.Reset();

                if (bQueryDone && 0 == nErrorType)
                {
                  commandMode = 2;
                  m_nErrorCode_taskC = 0;
                  _stateQuerySignal.Set();//TaskC和轮询线程 解除阻塞
                }
                else if (nErrorType > 0)
                {
                  commandMode = 2;
                  m_nErrorCode_taskC = 5019;
                  _stateQuerySignal.Set();
                }
              }
              break;
            // #region 错误查询
            case 16:	//错误查询

              cpuConfig.ReceiveData();	//接收数据
              if (cpuConfig.InfoFrameRecvAll == true)
              {
                //处理接收数据
                bDone = cpuConfig.ErrorQueryHandle(out nErrorType);
                cpuConfig.Reset();
                // A finished error query updates the UI and shows a completion box before the
                // common cleanup below runs.
                if (bDone && 0 == nErrorType)
                {
                  // 错误查询结果
                  myDelegateWithoutParameter = delegate ()
                  {
                    UpdateUI_errorQuery();
                    MessageBox.Show(Properties.Resources.errorCodeQueryFinsh, Properties.Resources.errorCodeQuery, MessageBoxButtons.OK, MessageBoxIcon.None);
                  };
                  Invoke(myDelegateWithoutParameter);
                }
                if (bDone || nErrorType > 0)
                {
                  commandMode = 2;
                }
                // This block runs only when the checks above have just switched back to mode 2. It
                // closes both configuration streams if present, refreshes the toolbar and shows a
                // status text for any error code.
                if (2 == commandMode)
                {
                  if (cpuConfig.CfgStream != null)
                  {
                    cpuConfig.CfgStream.Close();
                  }
                  if (cpuConfig.ICfgStream != null)
                  {
                    cpuConfig.ICfgStream.Close();
                  }
                  myDelegateWithoutParameter = delegate ()
                  {
                    InitToolBarButtons();
                    if (nErrorType > 0)
                    {
                      MessageBox.Show(GetTransferStatusString(nErrorType), Properties.Resources.errorCodeQuery, MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                  };
                  Invoke(myDelegateWithoutParameter);
                }
              }
              break;
            // #endregion
            case 17:
              cpuConfig.ReceiveData();	//接收数据
              if (cpuConfig.InfoFrameRecvAll == true)
              {
                //处理接收数据
                bDone = cpuConfig.ReadSNInfosHandle(out nErrorType);
                cpuConfig.Reset();
                if (bDone)
                {
                  m_bEnd_oneTask = true;
                  m_nErrorCode_oneTask = nErrorType;
                  commandMode = 2;
                }
              }
              break;
            #endregion
            #region 用户权限
            case 20:
              cpuConfig.ReceiveData();	//接收数据
              if (cpuConfig.InfoFrameRecvAll == true)
              {
                // For modes 20 and 21 the else branch also catches an unfinished handler, so any
                // complete frame ends the task. A frame that is not both done and error-free
                // reports 5009.
                bDone = UsrAuthQueryHandle(UsrOperationType.READADMIN, out nErrorType);
                cpuConfig.Reset();
                if (bDone && 0 == nErrorType)
                {
                  commandMode = 2;
                  m_bEnd_Task_usrAuthorities = true;
                  m_nErrCode_usrAuthorities = 0;
                }
                else
                {
                  //处理接收数据
                  commandMode = 2;
                  m_bEnd_Task_usrAuthorities = true;
                  m_nErrCode_usrAuthorities = 5009;
                }
              }
              break;
            case 21:
              cpuConfig.ReceiveData();	//接收数据
              if (cpuConfig.InfoFrameRecvAll == true)
              {
                bDone = UsrAuthQueryHandle(UsrOperationType.READPWDRESWTCOUNTER, out nErrorType);
                cpuConfig.Reset();
                if (bDone && 0 == nErrorType)
                {
                  commandMode = 2;
                  m_bEnd_Task_usrAuthorities = true;
                  m_nErrCode_usrAuthorities = 0;//返回密码错误计数
                }
                else
                {
                  //处理接收数据
                  commandMode = 2;
                  m_bEnd_Task_usrAuthorities = true;
                  m_nErrCode_usrAuthorities = 5009;
                }
              }
              break;
            case 22:
              cpuConfig.ReceiveData();	//接收数据
              if (cpuConfig.InfoFrameRecvAll == true)
              {
                // Mode 22 ignores the handler's boolean and always ends the task, publishing the
                // handler's error code directly.
                UsrAuthQueryHandle(UsrOperationType.READCURRUSR, out nErrorType);
                cpuConfig.Reset();
                commandMode = 2;
                m_bEnd_Task_usrAuthorities = true;
                m_nErrCode_usrAuthorities = nErrorType;
              }
              break;
            #endregion
            case 23:
              cpuConfig.ReceiveData();
              if (cpuConfig.InfoFrameRecvAll == true)
              {
                bDone = cpuConfig.ErrorLogHeadQueryHandle2(out nErrorType);

                cpuConfig.Reset();
                if (bDone && 0 == nErrorType)
                {
                  m_bEnd_oneTask = true;
                  m_nErrorCode_oneTask = 0;

                  commandMode = 2;
                }
                else if (nErrorType > 0)
                {
                  // An error in the log-head query returns to heartbeat mode with m_bEnd_oneTask
                  // set to false and the error code stored.
                  m_bEnd_oneTask = false;
                  m_nErrorCode_oneTask = nErrorType;

                  commandMode = 2;
                }
              }
              break;
            case 24:
              cpuConfig.ReceiveData();
              if (cpuConfig.InfoFrameRecvAll == true)
              {
                // A successful main-module read does not end the task. It clears the end flag and
                // calls DoErrorLogQuery(m_isHistory) while commandMode stays 24. Any other
                // complete result ends the task with the handler's code.
                bDone = cpuConfig.ReadMainModule(out nErrorType);
                cpuConfig.Reset();
                if (bDone && 0 == nErrorType)
                {
                  m_nErrorCode_oneTask = 0;
                  m_bEnd_oneTask = false;
                  DoErrorLogQuery(m_isHistory);
                }
                else
                {
                  m_nErrorCode_oneTask = nErrorType;
                  m_bEnd_oneTask = true;
                  commandMode = 2;///以为着查看完毕（查看最顶层节点error：0&&1或有错停止查询！）
                }
              }

              break;
            #region 配置值准备下发
            case 14:
              break;
            #endregion
            #region 配置值状态查询
            // Mode 15, like mode 33, polls without receiving. It sets serial 201, and when
            // StateQueryHandle returns true it publishes the code and sets _stateQuerySignal;
            // otherwise it flags a new state-query round.
            case 15:
              cpuConfig.MasterCmdSerialNumber = 201;
              if (cpuConfig.StateQueryHandle(out int rtn1))
              {
                commandMode = 2;
                m_nErrorCode_taskC = rtn1;
                _stateQuerySignal.Set();
              }
              else
              {
                _newRoundSttQryValuesRead = true;
              }
              break;
            #endregion

            case 100:
              cpuConfig.ReceiveData();//接收数据
              if (cpuConfig.InfoFrameRecvAll == true)
              {
                // An acknowledged offline request closes the connection, then returns the UI to
                // edit mode and logs out on the UI thread. m_bBreak is set only after the dialog
                // closes, so the loop ends then.
                if (cpuConfig.IsResponseToWConnectFlag)
                {
                  commandMode = 0;
                  cpuConfig.Close();//这里才关闭线程
                  myDelegateWithoutParameter = delegate ()
                  {
                    InitToolBarButtons();
                    if (m_bLogon)
                    {
                      SwitchLogStatus(false);
                    }
                    if (GraphMode.MODE_EDIT != BGGraph.s_mode)
                    {
                      ResetSetupToDefault(GraphMode.MODE_EDIT);		//——>这个情况下要确保界面一致
                    }

                    RefreshCurrentNavDataSource("", true);
                    MessageBox.Show(Properties.Resources.connectDown);
                    return;
                  };

                  Invoke(myDelegateWithoutParameter);
                  m_bBreak = true;
                }
                else
                {
                  // A rejected offline request returns to heartbeat mode. IsConnecting is still
                  // false there, so the next heartbeat check moves back to mode 100.
                  commandMode = 2;
                  myDelegateWithoutParameter = delegate ()
                  {
                    MessageBox.Show(Properties.Resources.connectDownFail);
                    return;
                  };
                  Invoke(myDelegateWithoutParameter);
                }
                cpuConfig.Reset();
              }
              break;
            default:
              break;
          }
        }

      }
      catch (ThreadAbortException ex)
      {
        // On thread abort the background worker is cancelled on the UI thread, then the link is
        // reset and closed before the message is shown.
        myDelegateWithoutParameter = delegate ()
        {
          if (bgWorker_config != null && bgWorker_config.IsBusy)
          {
            bgWorker_config.CancelAsync();//取消线程         
          }
        };
        Invoke(myDelegateWithoutParameter);
        if (cpuConfig != null)
        {
          cpuConfig.ResetTransactionID();  // 重置事务ID
          cpuConfig.Reset();
          cpuConfig.Close();
        }
        myDelegateWithoutParameter = delegate ()
        {
          MessageBox.Show(ex.Message);
        };
        Invoke(myDelegateWithoutParameter);
        return;
      }
      catch (Exception ex)
      {
        // 报错代码
        int nErrCode = 0;
        // SocketException derives from Win32Exception, so socket failures found directly or as the
        // inner exception supply their error code. Any other exception leaves nErrCode at 0.
        if (ex is System.ComponentModel.Win32Exception innerEx1)
        {
          nErrCode = innerEx1.ErrorCode;
        }
        else if (ex.InnerException is System.ComponentModel.Win32Exception innerEx2)
        {
          nErrCode = innerEx2.ErrorCode;
        }
        {
          // Modes 28 to 31 leave bgWorker_config running. Every other mode cancels it if it is
          // busy.
          if (commandMode < 28 || commandMode > 31)
          {
            myDelegateWithoutParameter = delegate ()
            {
              if (bgWorker_config != null && bgWorker_config.IsBusy)
              {
                bgWorker_config.CancelAsync();//取消线程         
              }
            };
            Invoke(myDelegateWithoutParameter);
          }
        }

        // If the online-read or state-query thread is running and its own mode is 1 or 2, its wait
        // handle is set so it does not stay blocked. In any running case it is flagged to stop.
        if (true == _bOnlineThreadRunning)
        {
          if (1 == _commandModeOnlineThread || 2 == _commandModeOnlineThread)
          {
            _productionCompleteEvent.Set();
          }
          _bNeedStopOnlineThreadFromTcpThread = true;
        }
        if (true == _bStateQueryThreadRunning)
        {
          if (1 == _commandModeStateQueryThread || 2 == _commandModeStateQueryThread)
          {
            _stateQuerySignal.Set();
          }
          _bNeedStopStateQueryThreadFromTcpThread = true;
        }
        // Modes 12, 13 and 18 to 22 all report the failure as a user-authority result, with the
        // end flag false and the Win32 code (or 0) as the error.
        if (commandMode == 12 || commandMode == 13
          || (commandMode >= 18 && commandMode <= 22)
          )
        {
          m_bEnd_Task_usrAuthorities = false;
          m_nErrCode_usrAuthorities = nErrCode;
        }
        // Mode 0 with no m_bBreak change does not matter here, because the method returns right
        // after the cleanup.
        commandMode = 0;
        if (cpuConfig != null)
        {
          cpuConfig.ResetTransactionID();  // 重置事务ID
          cpuConfig.Reset();
          cpuConfig.Close();
        }
        myDelegateWithoutParameter = delegate ()
        {
          InitToolBarButtons();
          // 尝试恢复默认
          if (GraphMode.MODE_EDIT != BGGraph.s_mode)
          {
            ResetSetupToDefault(GraphMode.MODE_EDIT);		//——>这个情况下要确保界面一致
          }
          // SwitchLogStatus(false) runs unconditionally here, while the offline path calls it only
          // when m_bLogon is set.
          SwitchLogStatus(false);//因为有可能还正登录，错误引起线程安全结束就需要恢复退出登录状态
          MessageBox.Show(ex.Message);
        };
        Invoke(myDelegateWithoutParameter);
        return;
      }

    }


    #endregion

  }
}
