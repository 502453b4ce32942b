using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using DalvaZa;
using PrideTro;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.Serialization;
using System.Collections.Concurrent;

namespace GarroLix
{
    /// <summary>
    /// Serialization is custom. GetObjectData and the (SerializationInfo, StreamingContext)
    /// constructor persist only systemInfo, moduleLinkInfos, moduleLinkSnInfos, syschecksum,
    /// elementLibList, funcLibraryArray and equivalentNodePairs. Connection frames, flags, cursors
    /// and the i-prefixed mirrors are not saved, so a deserialized instance carries configuration
    /// data but no transport.
    /// </summary>
    [Serializable]
    public class CpuConfig : ISerializable
    {
        #region StateTransformGraphic
        /// <summary>
        /// Delegates to Initialize. funcLibraryArray is still null when Initialize runs, so
        /// Initialize skips its guarded refill and the array stays null. It is created later by
        /// GenerateCpuFuncLibrary, GenerateFuncLibsFromModuleInfos or deserialization. Until then,
        /// ValidFuncLibCnt and GenerateWSysCheckSum have no array to walk.
        /// </summary>
        public CpuConfig()//无状态初始化参数构造函数
            : base()
        {
            Initialize();
        }

        /// <summary>
        /// The argument is never read; the new instance gets fresh default objects instead. Unlike
        /// Initialize, it creates ModuleInfo, MarkersInfo and EquivalentNodePairs with
        /// parameterless constructors and allocates a four-slot funcLibraryArray without filling
        /// it. It does not assign syschecksum, the four per-interface InterfacePars sets or any
        /// i-prefixed mirror.
        /// </summary>
        public CpuConfig(CpuConfig cpuConfig)
            : base()
        {
            connectFlag = new ConnectFlag();
            connectFlag.Initialize();

            usrAuthorities = new UserAuthorities();
            usrAuthorities.Initialize(0);

            // Query copy of the main-module description. ReadSystemInfo(true), QuerySystemInfo and
            // the compatibility handlers fill it from the device, and BeEqualOfTwoMainMdlInfo
            // compares its ModelNumber with the one in systemInfo. No method here writes it to the
            // device.
            systemInfoForQuery = new ModuleInfo(28672);
            linkCheckModeFlag = new LinkCheckModeFlag();
            linkCheckModeFlag.Initialize();

            moduleLinkInfosForQuery = new ModuleLinkInfos();
            moduleLinkInfosForQuery.Initialize_onlyQuery();

            runModeFlag = new RunModeFlag();
            runModeFlag.Initialize();

            outputModeFlag = new OutputModeFlag();
            outputModeFlag.Initialize();

            configValidity = new ConfigValidity();
            configValidity.Initialize();

            networkPars = new NetWorkPars();
            networkPars.Initialize();

            systemInfo = new ModuleInfo();

            moduleLinkInfos = new ModuleLinkInfos();
            moduleLinkInfos.Initialize();

            moduleLinkSnInfos = new ModuleLinkSnInfos();
            moduleLinkSnInfos.Initialize();

            markersInfo = new MarkersInfo();

            equivalentNodePairs = new EquivalentNodePairs();

            cpuFuncLiabrary = new CpuFuncLiabrary();
            epuFuncLiabrary = new CpuFuncLiabrary();
            funcLibraryArray = new CpuFuncLiabrary[4];

            _segmentState = new SegmentState();
            _segmentState.Initialize(0);

            _interfaceParas = new InterfacePars();
            _interfaceParas.Initialize(0, "");

            moduleOtherAttris.Initialize();

            tcpInfoFrame = new JalratoTcpInfoFrame();
            _errorLogHead = new ErrorLogHead();
            _errorLogHead.Initialize();

            tcpInfoFrame.BSaved = false;
            serialPortInfoFrame = new JalratoSerialPortInfoFrame();
            serialPortInfoFrame.BSaved = true;
        }

        /// <summary>
        /// Reports RecvAll of the active frame: connectMode 0 picks the TCP frame, any other value
        /// picks the serial frame.
        /// </summary>
        public bool InfoFrameRecvAll
        {
            get
            {
                if (connectMode == 0)
                    return tcpInfoFrame.RecvAll;
                else
                    return serialPortInfoFrame.RecvAll;
            }
        }
        #endregion
        //===========状态转变部分=========以下

        #region 常量
        private byte[] rwData = new byte[1000];

        // 反算模式下的输出方式标识值
        private const uint InvertedOutputMode = 4289352960u;
        #endregion

        #region 私有成员
        private ConnectFlag connectFlag;//连接状态
        private UserAuthorities usrAuthorities;//用户操作权限
        /// <summary>
        /// Filled only from device replies on the query paths (bQuery true). The description that
        /// gets downloaded lives in systemInfo.
        /// </summary>
        private ModuleInfo systemInfoForQuery;//连接主模块信息
        private LinkCheckModeFlag linkCheckModeFlag;//启停连接状态
        /// <summary>
        /// Expansion-module list as the device reports it on the query paths.
        /// BeEqualOfTwoExMdlCount and BeEqualOfTwoExMdlInfo compare it with moduleLinkInfos, and
        /// GenerateElmentLiabraysFromModuleInfos uses it instead of moduleLinkInfos when the two
        /// agree.
        /// </summary>
        private ModuleLinkInfos moduleLinkInfosForQuery;//查询拓展模块信息
        private RunModeFlag runModeFlag; // 运行模式
        private OutputModeFlag outputModeFlag;
        private ConfigValidity configValidity;
        private NetWorkPars networkPars;
        /// <summary>
        /// Main-module description that gets downloaded. GenerateSystemInfo fills it and
        /// WriteSystemInfo sends it. Its ModuleType decides between the CAN and RS485 interface
        /// steps in both configuration handlers and in InvertedCfgEqualToDownCfg.
        /// </summary>
        private ModuleInfo systemInfo;
        private ModuleOtherAttributes moduleOtherAttris;

        /// <summary>
        /// Per-interface parameter sets, written and read one at a time by the _allConfig methods.
        /// USB and TCP always take part; the handlers add CAN for a TYPE_MC12 main module and RS485
        /// for any other type.
        /// </summary>
        private InterfacePars _USBInterfaceParas;
        private InterfacePars _RS485InterfaceParas;
        private InterfacePars _CANInterfaceParas;
        private InterfacePars _TCPInterfacePars;

        /// <summary>
        /// Expansion modules as configured, rebuilt by GenerateModuleLinkInfos. Its Count also
        /// chooses branches in ReadCfgHandle steps 3 and 4.
        /// </summary>
        private ModuleLinkInfos moduleLinkInfos;
        private ModuleLinkSnInfos moduleLinkSnInfos;
        private MarkersInfo markersInfo;
        private EquivalentNodePairs equivalentNodePairs;

        private CpuElementLiabrary cpuElementLiabrary;
        private CpuElementLiabrary epuElementLiabrary;
        private List<CpuElementLiabrary> elementLibList;
        /// <summary>
        /// Cursor to the library being read in elementLibList or iElementLibList. The
        /// Generate...FromModuleInfos methods leave it on entry 0, and FinishReadElementLibrary
        /// moves it to the next library.
        /// </summary>
        private CpuElementLiabrary elementLib;

        private CpuFuncLiabrary cpuFuncLiabrary;
        private CpuFuncLiabrary epuFuncLiabrary;
        /// <summary>
        /// Four slots. Slots 0 and 1 hold the main unit's libraries; slots 2 and 3 hold the
        /// libraries of up to two EN expansion modules, in the layout
        /// GenerateFuncLibsFromModuleInfos builds.
        /// </summary>
        private CpuFuncLiabrary[] funcLibraryArray;
        /// <summary>
        /// Cursor to the function library being read in funcLibraryArray or iFuncLibraryArray,
        /// advanced by FinishReadFuncLibrary.
        /// </summary>
        private CpuFuncLiabrary funcLib;

        /// <summary>
        /// Checksum block. GenerateWSysCheckSum computes it from the library CRCs and version
        /// bytes, WriteSysCheckSum sends it, and InvertedCfgEqualToDownCfg compares it with
        /// iSyschecksum after an inverted read-back.
        /// </summary>
        private SysCheckSum syschecksum;

        /// <summary>
        /// Compiled configuration stream. The CfgStream setter records its length in smLenth and
        /// rewinds it. WriteBinaryCfgStream reads from it in chunks, and ParseBinaryCfgStream
        /// outside the inverted mode appends to it.
        /// </summary>
        private Stream cfgStream; // 编译文件输出流

        /// <summary>
        /// Number of valid bytes in rwData for the chunk being sent: 4 header bytes plus payload on
        /// the first chunk, payload only after that.
        /// </summary>
        private int rwDataIndex; // 读写数据索引
        /// <summary>
        /// Main form. Several paths dereference it directly: GenerateCpuFuncLibrary,
        /// ReadFuncLiabrary outside the inverted mode, ReadCfgHandle, the compatibility handlers
        /// and the state-query and online handlers. It must be set through FrameMain before any of
        /// them runs.
        /// </summary>
        private FrmMain m_frmMain;

        /// <summary>
        /// TCP transport frame. Every TCP request is built into this one object and every reply is
        /// checked and parsed from it. Each request therefore overwrites the previous one, and each
        /// IsResponseTo check looks at whatever reply the frame holds last.
        /// </summary>
        private JalratoTcpInfoFrame tcpInfoFrame;
        private JalratoSerialPortInfoFrame serialPortInfoFrame;

        #endregion

        #region 私有属性

        /// <summary>
        /// 上位机与设备连接方式
        /// </summary>
        private int connectMode;

        /// <summary>
        /// 说明：这个成员是用于指明当前读设备的方式为离线读；
        /// 这个成员是设置好的，不是从设备读回来的：即不能从设备中读；
        /// 因而要有一个默认值0, 默认off_line;
        /// 若要构造不同的值，在构造函数CpuConfig()
        ///
        /// 在线读还是离线读，只涉及具体哪一类结构信息，具体
        /// 到+对于搬移值，区分<界面上搬移、需要搬移值>; +对
        /// 于功能块信息，区分<界面上功能块信息和为仿真所需端
        /// 子的固件功能块信息>；<界面上一类功能块信息也分在
        /// 线读/off_line>；均已明确分开指定；
        ///
        /// 另一方面如果是离线读，则不需要往下位机写去Config指
        /// 令和具体的验证码（这点非常重要），但是所有当前界面
        /// 数据都需要被赋值；
        /// </summary>
        private int commandMode;
        /// <summary>
        /// Index of the library currently being written or read. ResetWRLibFlag sets it to 0 and
        /// the Finish... properties advance it.
        /// </summary>
        private int libIndex; // 库文件索引
        /// <summary>
        /// Index of the element or block within the current library. It drops back to 0 whenever
        /// the library index advances.
        /// </summary>
        private int elementIndex; // 器件索引

        /// <summary>
        /// Total byte length of the configuration stream. It comes from the stream when CfgStream
        /// is set, or is decoded from the first reply of a stream read.
        /// </summary>
        private long smLenth; // 编译生成文件大小
        /// <summary>
        /// Counts chunks of the configuration stream. It selects the register address 40960 +
        /// rwIndex, marks chunk 0 as the one carrying the length header, and is incremented by
        /// FinishWriteCfgStream and FinishReadCfgStream.
        /// </summary>
        private int rwIndex; // 读写文件流重试次数
        /// <summary>
        /// Payload bytes sent or received so far; a stream transfer ends once this reaches smLenth.
        /// </summary>
        private long smIndex; // 编译生成文件索引

        #endregion

        #region 私有反算属性
        // 反算信息成员
        private ConnectFlag iConnectFlag;
        /// <summary>
        /// The i-prefixed members mirror the normal ones. They receive the configuration read back
        /// from the device while OutputMode equals InvertedOutputMode, and
        /// InvertedCfgEqualToDownCfg compares each pair.
        /// </summary>
        private RunModeFlag iRunModeFlag;
        private OutputModeFlag iOutputModeFlag;
        private ConfigValidity iConfigValidity;
        private NetWorkPars iNetworkPars;

        private ModuleInfo iSystemInfo;
        private ModuleOtherAttributes iModuleOtherAttris;

        private InterfacePars _iUSBInterfaceParas;
        private InterfacePars _iRS485InterfaceParas;
        private InterfacePars _iCANInterfaceParas;
        private InterfacePars _iTCPInterfacePars;

        private ModuleLinkInfos iModuleLinkInfos;
        private ModuleLinkSnInfos iModuleLinkSnInfos;
        private MarkersInfo iMarkersInfo;
        private EquivalentNodePairs iEquivalentNodePairs;

        private CpuElementLiabrary iCpuElementLiabrary;
        private CpuElementLiabrary iEpuElementLiabrary;
        /// <summary>
        /// Element libraries rebuilt from iModuleLinkInfos by
        /// GenerateIElmentLiabraysFromIModuleInfos, then filled during the inverted read-back.
        /// </summary>
        private List<CpuElementLiabrary> iElementLibList;

        private CpuFuncLiabrary iCpuFuncLiabrary;
        private CpuFuncLiabrary iEpuFuncLiabrary;
        /// <summary>
        /// Function libraries for the inverted read-back, created by
        /// GenerateIFuncLibsFromIModuleInfos.
        /// </summary>
        private CpuFuncLiabrary[] iFuncLibraryArray;

        /// <summary>
        /// Receives the configuration stream during the inverted read-back. It is supplied through
        /// ICfgStream and closed by Close.
        /// </summary>
        private Stream iCfgStream; // 反算编译文件输出流

        private SysCheckSum iSyschecksum;

        /// <summary>
        /// Segment being queried. A SegNum of 0 makes IsResponseToRSegmentState return false. Both
        /// constructors initialise it with 0, so no reply matches until a query sets a real
        /// segment.
        /// </summary>
        private SegmentState _segmentState;
        private SegmentErrorData _segmentErrorData;

        //下载上传参数共用对象
        private InterfacePars _interfaceParas;

        /// <summary>
        /// Error-log state shared by the log methods: current group index, start offset, the
        /// DataHead per-group counts and the DataLog buffer of 135-byte records.
        /// </summary>
        private ErrorLogHead _errorLogHead;
        #endregion

        #region 计数器用于接收消息分拆
        /// <summary>
        /// recvIndex is where the next Receive appends in recvBuffer; ReceivedDataHandle gets it by
        /// reference and may move it. recvCount holds the byte count of the latest Receive only.
        /// </summary>
        private int recvIndex, recvCount;
        /// <summary>
        /// ReceiveData asks for at most 4096 - recvIndex bytes, so a receive never runs past the
        /// end of this buffer.
        /// </summary>
        private byte[] recvBuffer = new byte[4096];
        #endregion

        #region 搬移数据界面与程序交互

        private IOValueSegment _IOValueSegData;
        private FBAddtitionInfo _FBAddtitionInfo;

        private APPRunFlag _AppRunFlag;
        private EnableOnlineDataLoadFlag _enableOnlieDataLoadFlag;

        private ForcedSimModeFlag _forcedSimModeFlag;
        private ForcedInputs _forcedInputs;

        private ConfigValidity5152 _configValidity5152Flag;
        private GeneralPurposeOneByte5152 _genrlPpsOneByte5152;
        #endregion

        #region 搬移数据接口
        /// <summary>
        /// Number of the function-block info segment being read in step 704 of
        /// ReadIOValueOnlineHandle, counted from 1. It is 0 before that step starts.
        /// </summary>
        private int _currentSegFbInfo;
        #endregion

        #region 公共属性
        public SysCheckSum SysCheck
        {
            get { return syschecksum; }
        }

        public ConnectFlag ConnectFlag
        {
            get { return connectFlag; }
        }

        public byte ConnectStatus
        {
            get { return connectFlag.Flag; }
        }

        public UserAuthorities UsrAuth
        {
            get { return usrAuthorities; }
        }

        public ModuleInfo SystemInfoForQuery
        {
            get { return systemInfoForQuery; }
        }

        public byte LinkCheckMode
        {
            get { return linkCheckModeFlag.Flag; }
        }

        public ModuleLinkInfos ModuleLinkInfosForQuery
        {
            get { return moduleLinkInfosForQuery; }
        }

        public LinkCheckModeFlag LinkCheckModeFlag
        {
            get { return linkCheckModeFlag; }
        }

        public byte RunMode
        {
            get { return runModeFlag.Flag; }
        }

        public RunModeFlag RunModeFlag
        {
            get { return runModeFlag; }
        }

        public uint OutputMode
        {
            get { return outputModeFlag.Flag; }
        }

        public OutputModeFlag OutputModeFlag
        {
            get { return outputModeFlag; }
        }

        /// <summary>
        /// The setter only changes the stored value; WriteValidity stores it and also sends it.
        /// </summary>
        public uint Validity
        {
            get { return configValidity.Validity; }
            set { configValidity.Validity = value; }
        }

        public ConfigValidity ConfigValidity
        {
            get { return configValidity; }
        }

        public NetWorkPars NetWorkPars
        {
            get { return networkPars; }
        }

        public ModuleInfo SystemInfo
        {
            get { return systemInfo; }
        }

        public ModuleOtherAttributes ModuleOtherAttri
        {
            get { return moduleOtherAttris; }
        }

        public ModuleLinkInfos ModuleLinkInfos
        {
            get { return moduleLinkInfos; }
        }

        public ModuleLinkSnInfos ModuleLinkSnInfos
        {
            get { return moduleLinkSnInfos; }
        }

        public MarkersInfo MarkersInfo
        {
            get { return markersInfo; }
        }

        /// <summary>
        /// GenerateCpuFuncLibrary replaces this object wholesale, and the logic editor fills it
        /// through a ref parameter.
        /// </summary>
        public EquivalentNodePairs EqlNodePairs
        {
            get { return equivalentNodePairs; }
            set { equivalentNodePairs = value; }
        }

        public CpuElementLiabrary CpuElementLiabrary
        {
            get { return cpuElementLiabrary; }
        }

        public CpuElementLiabrary EpuElementLiabrary
        {
            get { return epuElementLiabrary; }
        }

        public List<CpuElementLiabrary> ElementLibList
        {
            get { return elementLibList; }
        }

        public CpuFuncLiabrary CpuFuncLiabrary
        {
            get { return cpuFuncLiabrary; }
        }

        public CpuFuncLiabrary EpuFuncLiabrary
        {
            get { return epuFuncLiabrary; }
        }

        public CpuFuncLiabrary[] FuncLibraryArray
        {
            get { return funcLibraryArray; }
        }

        /// <summary>
        /// 用于仿真用户程序此属性值返回期物理存在的硬件模块的数量。
        /// </summary>
        public int ValidFuncLibCnt
        {
            // Counts the slots whose IsValid is true. FinishWriteFuncLibrary uses this count as
            // its end index, so the valid libraries are expected to occupy the first slots.
            get
            {
                int nValidFuncLibCnt = 0;
                for (int i = 0; i < funcLibraryArray.Length; i++)
                {
                    if (funcLibraryArray[i].IsValid)
                        nValidFuncLibCnt++;
                }
                return nValidFuncLibCnt;
            }
        }

        public ErrorLogHead ErrorLog
        {
            get { return _errorLogHead; }
        }

        public ModuleOtherAttributes ModuleOtherAttris
        {
            get { return moduleOtherAttris; }
        }

        public FrmMain FrameMain
        {
            get { return m_frmMain; }
            set { m_frmMain = value; }
        }

        /// <summary>
        /// Shares its backing field with the read-only CpuFuncLiabrary property, so setting it
        /// changes what both return.
        /// </summary>
        public CpuFuncLiabrary CpuFuncLib
        {
            get { return cpuFuncLiabrary; }
            set { cpuFuncLiabrary = value; }
        }

        public CpuFuncLiabrary EpuFuncLib
        {
            get { return epuFuncLiabrary; }
            set { epuFuncLiabrary = value; }
        }
        #endregion

        #region 功能方法
        /// <summary>
        /// TS697指令序号
        /// </summary>
        private int masterCmdSerialNumber = -1;
        /// <summary>
        /// Current step of whichever handler is running. It starts at -1. A handler's entry number
        /// (1, 13, 101, 201, 301, 501, 601, 610, 620, 701 or 801) must be set before its first
        /// call, and the handler then advances it as replies are accepted. One number can mean
        /// different steps in different handlers; 601, for example, belongs to both
        /// UsrAuthAdminInfoQueryHandle and ErrorLogHeadQueryHandle2.
        /// </summary>
        public int MasterCmdSerialNumber
        {
            get { return masterCmdSerialNumber; }
            set { masterCmdSerialNumber = value; }
        }

        private int subCmdSerialNumber = -1;
        /// <summary>
        /// Starts at -1 and changes only through ResetSubCmdSerialNumber, which sets it to 0.
        /// </summary>
        public int SubCmdSerialNumber
        {
            get { return subCmdSerialNumber; }
        }

        public int ConnectMode
        {
            get { return connectMode; }
            set { connectMode = value; }
        }

        /// <summary>
        /// Payload of the latest reply on the active transport; connectMode 0 means TCP here.
        /// </summary>
        public byte[] RecvData
        {
            get
            {
                if (connectMode == 0)
                    return tcpInfoFrame.Data;
                else
                    return serialPortInfoFrame.Data;
            }
        }

        /// <summary>
        /// 是否连接
        /// </summary>
        /// <returns></returns>
        public bool IsConnecting()
        {
            // The serial overload of IsConnecting takes the frame itself as its argument; the TCP
            // one takes none.
            if (connectMode == (int)eConnectMode.TcpIpMode)
                return tcpInfoFrame.IsConnecting();
            else
                return serialPortInfoFrame.IsConnecting(serialPortInfoFrame);
        }

        /// <summary>
        /// Uses the TCP socket whatever connectMode is. The send is asynchronous with a count of 0,
        /// so no byte of the one-byte buffer is queued. No callback or state is passed, so the
        /// outcome is not observed here.
        /// </summary>
        public void IsConnectingEx()
        {
            byte[] _data = new byte[] { 0x00 };
            tcpInfoFrame.Socket.BeginSend(_data, 0, 0, SocketFlags.None, null, null);
        }

        public int CommandMode
        {
            get { return commandMode; }
            set { commandMode = value; }
        }

        /// <summary>
        /// Sets the segment that later ReadSegmentState and IsResponseToRSegmentState calls use.
        /// ErrorLogHeadQueryHandle2 calls it with 6 before its error-code read.
        /// </summary>
        public void InitialSegState(int nSegId)
        {
            _segmentState.Initialize(nSegId);
        }

        public void InitialSegError()
        {
            _segmentErrorData.Initialize();
        }

        /// <summary>
        /// IsQueryHistory sets how far ErrorLogHeadQueryHandle2 goes. False stops after the first
        /// group is processed; true keeps reading groups until CurGroupIndex reaches 30.
        /// </summary>
        public void InitialLogError(bool isqueryhistory)
        {
            _errorLogHead.Initialize();

            if (isqueryhistory)
                _errorLogHead.IsQueryHistory = true;
            else
                _errorLogHead.IsQueryHistory = false;
        }

        // 重置TS697指令序号
        public void ResetMasetCmdSerialNumber()
        {
            // Sets 0, not the initial -1. None of the handlers in this class treats 0 as one of
            // its steps.
            masterCmdSerialNumber = 0;
        }

        public void ResetSubCmdSerialNumber()
        {
            subCmdSerialNumber = 0;
        }

        /// <summary>
        /// Builds every sub-object from scratch, including both transport frames, the i-prefixed
        /// mirrors and the four per-interface parameter sets. On a live instance the old frames are
        /// replaced without Close being called, and systemInfo, moduleLinkInfos, moduleLinkSnInfos,
        /// syschecksum, equivalentNodePairs and any existing four function-library slots are
        /// replaced too. elementLibList is not touched.
        /// </summary>
        public void Initialize()
        {
            connectFlag = new ConnectFlag();
            connectFlag.Initialize();

            usrAuthorities = new UserAuthorities();
            usrAuthorities.Initialize(0);

            // Query copies get their own argument and Initialize_onlyQuery, kept apart from the
            // configured objects built below.
            systemInfoForQuery = new ModuleInfo(28672);
            linkCheckModeFlag = new LinkCheckModeFlag();
            linkCheckModeFlag.Initialize();

            moduleLinkInfosForQuery = new ModuleLinkInfos();
            moduleLinkInfosForQuery.Initialize_onlyQuery();

            runModeFlag = new RunModeFlag();
            runModeFlag.Initialize();

            outputModeFlag = new OutputModeFlag();
            outputModeFlag.Initialize();

            configValidity = new ConfigValidity();
            configValidity.Initialize();

            networkPars = new NetWorkPars();
            networkPars.Initialize();

            // The numeric arguments are passed through unchanged. Each mirror further down is
            // built with the same value as its counterpart here, for example 4608 for both
            // systemInfo and iSystemInfo.
            systemInfo = new ModuleInfo(4608);
            moduleLinkInfos = new ModuleLinkInfos(4864);
            moduleLinkSnInfos = new ModuleLinkSnInfos(33322);
            markersInfo = new MarkersInfo(6400);
            equivalentNodePairs = new EquivalentNodePairs(6656);

            cpuFuncLiabrary = new CpuFuncLiabrary(7168);
            epuFuncLiabrary = new CpuFuncLiabrary(7569);

            // Refills the four function-library slots only when the array already exists with
            // exactly four slots. On the first call, from the default constructor, it is null and
            // stays null.
            if (funcLibraryArray != null && funcLibraryArray.Length == 4)
            {
                funcLibraryArray[0] = new CpuFuncLiabrary(7168);
                funcLibraryArray[1] = new CpuFuncLiabrary(7569);
                funcLibraryArray[2] = new CpuFuncLiabrary(19713);
                funcLibraryArray[3] = new CpuFuncLiabrary(19857);
            }

            // syschecksum is created here and by deserialization, not by the copy constructor.
            syschecksum = new SysCheckSum(4108);

            moduleOtherAttris = new ModuleOtherAttributes(45312);

            // New frame objects take the place of the old ones without Close being called on them.
            tcpInfoFrame = new JalratoTcpInfoFrame();
            tcpInfoFrame.BSaved = false;
            Console.WriteLine("-------------Release!");
            serialPortInfoFrame = new JalratoSerialPortInfoFrame();
            serialPortInfoFrame.BSaved = true;

            //反算信息成员
            iConnectFlag = new ConnectFlag();
            iConnectFlag.Initialize();

            iRunModeFlag = new RunModeFlag();
            iRunModeFlag.Initialize();

            iOutputModeFlag = new OutputModeFlag();
            iOutputModeFlag.Initialize();

            iConfigValidity = new ConfigValidity();
            iConfigValidity.Initialize();

            iNetworkPars = new NetWorkPars();
            iNetworkPars.Initialize();

            // Each mirror gets the same constructor argument as its counterpart above. No mirror
            // is created for moduleLinkSnInfos, and the serial-number read methods have no
            // inverted branch that would use one.
            iSystemInfo = new ModuleInfo(4608);
            iModuleLinkInfos = new ModuleLinkInfos(4864);
            iMarkersInfo = new MarkersInfo(6400);
            iEquivalentNodePairs = new EquivalentNodePairs(6656);

            // The element-library mirrors use the same two addresses, 7680 and 7936, that every
            // rebuilt library list starts with.
            iCpuElementLiabrary = new CpuElementLiabrary(7680);
            iEpuElementLiabrary = new CpuElementLiabrary(7936);

            iCpuFuncLiabrary = new CpuFuncLiabrary(7168);
            iEpuFuncLiabrary = new CpuFuncLiabrary(7569);

            iSyschecksum = new SysCheckSum(4108);

            iModuleOtherAttris = new ModuleOtherAttributes(45312);

            // Segment 0 and interface type 0 make the matching IsResponseTo properties return
            // false until a query initialises a real segment or type.
            _segmentState = new SegmentState();
            _segmentState.Initialize(0);

            _interfaceParas = new InterfacePars();
            _interfaceParas.Initialize(0, "");

            // Each per-interface set is tagged with its own interface type. That tag is what keeps
            // its IsResponseTo checks from short-circuiting to false.
            _USBInterfaceParas = new InterfacePars();
            _USBInterfaceParas.Initialize(JALRATOInterfaceType.USB, "");

            _RS485InterfaceParas = new InterfacePars();
            _RS485InterfaceParas.Initialize(JALRATOInterfaceType.RS485, "");

            _CANInterfaceParas = new InterfacePars();
            _CANInterfaceParas.Initialize(JALRATOInterfaceType.CAN, "");

            _TCPInterfacePars = new InterfacePars();
            _TCPInterfacePars.Initialize(JALRATOInterfaceType.TCP, "");

            // Mirror interface sets for the inverted read-back, tagged the same way as the normal
            // sets.
            _iUSBInterfaceParas = new InterfacePars();
            _iUSBInterfaceParas.Initialize(JALRATOInterfaceType.USB, "");

            _iRS485InterfaceParas = new InterfacePars();
            _iRS485InterfaceParas.Initialize(JALRATOInterfaceType.RS485, "");

            _iCANInterfaceParas = new InterfacePars();
            _iCANInterfaceParas.Initialize(JALRATOInterfaceType.CAN, "");

            _iTCPInterfacePars = new InterfacePars();
            _iTCPInterfacePars.Initialize(JALRATOInterfaceType.TCP, "");
        }

        public void InitializeLibHeardInfo()
        {
        }

        /// <summary>
        /// 生成系统信息
        /// </summary>
        public void GenerateSystemInfo(HardwareGraphic hardwareGraphic)
        {
            // Uses the hardware graphic's main module, with link id 0.
            systemInfo.InitializeFromModule(hardwareGraphic.MainModule, 0);
        }

        /// <summary>
        /// 生成扩展模块信息
        /// </summary>
        public void GenerateModuleLinkInfos(HardwareGraphic hardwareGraphic)
        {
            // Rebuilds moduleLinkInfos from the modules whose type is TYPE_EX_IO or TYPE_EX_EN;
            // every other module, the main one included, is skipped.
            int nModuleLinkId = 0;
            moduleLinkInfos.Initialize();
            for (int i = 0; i < hardwareGraphic.ModuleCount; i++)
            {
                DevModule module = hardwareGraphic.ModuleList[i];
                // The id passed on is the module's position i in ModuleList, counting skipped
                // modules too. With [main, IO, EN], the IO module gets 1 and the EN module gets 2.
                nModuleLinkId = i;

                if (module.ModuleType == ModuleType.TYPE_EX_IO || module.ModuleType == ModuleType.TYPE_EX_EN)
                {

                    ModuleInfo moduleInfo = new ModuleInfo();
                    moduleInfo.InitializeFromModule(module, nModuleLinkId);
                    moduleLinkInfos.AddModuleInfo(moduleInfo);

                    nModuleLinkId++;
                }
            }
        }

        /// <summary>
        /// 生成扩展模块信息
        /// </summary>
        public void GenerateModuleLinkSnInfos(HardwareGraphic hardwareGraphic)
        {
            // Unlike GenerateModuleLinkInfos, this takes every module, the main module included,
            // and numbers them 0, 1, 2 and so on in list order.
            int nModuleLinkId = 0;
            moduleLinkSnInfos.Initialize();
            for (int i = 0; i < hardwareGraphic.ModuleCount; i++)
            {
                DevModule module = hardwareGraphic.ModuleList[i];

                ModuleSnInfo moduleSnInfo = new ModuleSnInfo();
                moduleSnInfo.InitializeFromModule(module, nModuleLinkId);
                nModuleLinkId++;

                moduleLinkSnInfos.AddModuleSnInfo(moduleSnInfo);
            }
        }

        /// <summary>
        /// 生成CPU器件库
        /// </summary>
        public void GenerateCpuElmentLiabray(HardwareGraphic hardwareGraphic)
        {

        }

        /// <summary>
        /// 生成EPU器件库
        /// </summary>
        public void GenerateEpuElmentLiabray(HardwareGraphic hardwareGraphic)
        {

        }

        /// <summary>
        /// Builds the element libraries straight from the hardware graphic. A TYPE_MC12 or
        /// TYPE_MC20 module yields two libraries, at 7680 and 7936. A TYPE_EX_IO module yields one
        /// library at the IO address for its SubOrderNum. Every other type yields one EPU library
        /// at the EN address for its SubOrderNum.
        /// </summary>
        public void GenerateElementLibs(HardwareGraphic hardwareGraphic)
        {
            elementLibList = new List<CpuElementLiabrary>();

            for (int i = 0; i < hardwareGraphic.ModuleCount; i++)
            {
                if (hardwareGraphic[i].ModuleType == ModuleType.TYPE_MC12
                    || hardwareGraphic[i].ModuleType == ModuleType.TYPE_MC20)
                {
                    CpuElementLiabrary library = new CpuElementLiabrary();
                    library.GenerateCpuElementLibrary(hardwareGraphic[i], 7680);
                    elementLibList.Add(library);

                    library = new CpuElementLiabrary();
                    library.GenerateEpuElementLibrary(hardwareGraphic[i], 7936);
                    elementLibList.Add(library);
                }
                else if (hardwareGraphic[i].ModuleType == ModuleType.TYPE_EX_IO)
                {
                    // Example: SubOrderNum 2 gives 20480 + 128 * 2 = 20736. Numbers outside 0 to
                    // 13 give 0.
                    int lIOModuleBaseAddr = QueryIOModuleElementLibModbusAddr(hardwareGraphic[i].SubOrderNum);
                    CpuElementLiabrary library = new CpuElementLiabrary();
                    library.GenerateCpuElementLibrary(hardwareGraphic[i], lIOModuleBaseAddr);
                    elementLibList.Add(library);
                }
                else
                {
                    // Any type not matched above lands here, so every module that is neither a
                    // main unit nor IO is treated as EN. Its address is 20224 for SubOrderNum 0
                    // and 20352 for any other number.
                    int lEnModuleBaseAddr = QueryEnModuleElementLibModbusAddr(hardwareGraphic[i].SubOrderNum);
                    CpuElementLiabrary library = new CpuElementLiabrary();
                    library.GenerateEpuElementLibrary(hardwareGraphic[i], lEnModuleBaseAddr);
                    elementLibList.Add(library);
                }
            }
        }

        /// <summary>
        /// Rebuilds elementLibList for reading. It always starts with the two main-unit libraries
        /// at 7680 and 7936, then adds one library per expansion module whose ModelNumber contains
        /// "IO" or "EN", numbered separately per kind. A model containing neither string gets no
        /// library; one containing both counts as IO.
        /// </summary>
        public void GenerateElmentLiabraysFromModuleInfos()
        {
            elementLibList = new List<CpuElementLiabrary>();
            elementLib = new CpuElementLiabrary(7680);
            elementLibList.Add(elementLib);
            elementLib = new CpuElementLiabrary(7936); // { 目前索引是连续的。}
            elementLibList.Add(elementLib);

            int nIOModuleCount = -1;
            int nENModuleCount = -1;
            int lModuleBaseAddr = 0;
            // The device-reported list is used only when it matches the configured list in count
            // and in model numbers, position by position; otherwise the configured list decides.
            // Example: modules [IO, EN, IO] give libraries at 7680, 7936, 20480, 20224 and 20608.
            if (BeEqualOfTwoExMdlCount() && BeEqualOfTwoExMdlInfo())
            {
                for (int i = 0; i < moduleLinkInfosForQuery.Count; i++)
                {
                    if (moduleLinkInfosForQuery[i].ModelNumber.Contains("IO"))
                    {
                        nIOModuleCount++;
                        lModuleBaseAddr = QueryIOModuleElementLibModbusAddr(nIOModuleCount);
                        elementLib = new CpuElementLiabrary(lModuleBaseAddr);
                        elementLibList.Add(elementLib);
                    }
                    else if (moduleLinkInfosForQuery[i].ModelNumber.Contains("EN"))
                    {
                        nENModuleCount++;
                        lModuleBaseAddr = QueryEnModuleElementLibModbusAddr(nENModuleCount);
                        elementLib = new CpuElementLiabrary(lModuleBaseAddr);
                        elementLibList.Add(elementLib);
                    }
                }
            }
            else
            {
                for (int i = 0; i < moduleLinkInfos.Count; i++)
                {
                    if (moduleLinkInfos[i].ModelNumber.Contains("IO"))
                    {
                        nIOModuleCount++;
                        lModuleBaseAddr = QueryIOModuleElementLibModbusAddr(nIOModuleCount);
                        elementLib = new CpuElementLiabrary(lModuleBaseAddr);
                        elementLibList.Add(elementLib);
                    }
                    else if (moduleLinkInfos[i].ModelNumber.Contains("EN"))
                    {
                        nENModuleCount++;
                        lModuleBaseAddr = QueryEnModuleElementLibModbusAddr(nENModuleCount);
                        elementLib = new CpuElementLiabrary(lModuleBaseAddr);
                        elementLibList.Add(elementLib);
                    }
                }
            }
            // Leaves elementLib on the first library, which ReadElementLibrary builds its first
            // request from straight after this call.
            elementLib = elementLibList[0];
        }

        /// <summary>
        /// Same layout as GenerateElmentLiabraysFromModuleInfos, but built from iModuleLinkInfos
        /// into iElementLibList; elementLib again ends on entry 0.
        /// </summary>
        public void GenerateIElmentLiabraysFromIModuleInfos()
        {
            iElementLibList = new List<CpuElementLiabrary>();
            elementLib = new CpuElementLiabrary(7680);
            iElementLibList.Add(elementLib);
            elementLib = new CpuElementLiabrary(7936); // { 目前索引是连续的。}
            iElementLibList.Add(elementLib);

            int nIOModuleCount = -1;
            int nENModuleCount = -1;
            int lModuleBaseAddr = 0;
            for (int i = 0; i < iModuleLinkInfos.Count; i++)
            {
                if (iModuleLinkInfos[i].ModelNumber.Contains("IO"))
                {
                    nIOModuleCount++;
                    lModuleBaseAddr = QueryIOModuleElementLibModbusAddr(nIOModuleCount);
                    elementLib = new CpuElementLiabrary(lModuleBaseAddr);
                    iElementLibList.Add(elementLib);
                }
                else if (iModuleLinkInfos[i].ModelNumber.Contains("EN"))
                {
                    nENModuleCount++;
                    lModuleBaseAddr = QueryEnModuleElementLibModbusAddr(nENModuleCount);
                    elementLib = new CpuElementLiabrary(lModuleBaseAddr);
                    iElementLibList.Add(elementLib);
                }
            }
            elementLib = iElementLibList[0];
        }

        /// <summary>
        /// Lays out the four function-library slots for reading: 7168 and 7569 for the main unit,
        /// then one library per EN expansion module at 19713 and 19857. The count check lets
        /// nENModuleCount go only from -1 to 0 to 1, so any EN module after the second is ignored,
        /// and slots for absent EN modules are not assigned.
        /// </summary>
        public void GenerateFuncLibsFromModuleInfos(bool bConsistencyPhysWithCfg)
        {
            funcLibraryArray = new CpuFuncLiabrary[4];

            funcLib = new CpuFuncLiabrary(7168);
            funcLibraryArray[0] = funcLib;
            funcLib = new CpuFuncLiabrary(7569);
            funcLibraryArray[1] = funcLib;

            int nENModuleCount = -1;
            int lModuleBaseAddr = 0;

            // false means the device did not match the configuration, so the configured module
            // list decides; true uses the device-reported list.
            if (!bConsistencyPhysWithCfg)
            {
                for (int i = 0; i < moduleLinkInfos.Count; i++) // 硬件配置与实际有差异
                {
                    if (moduleLinkInfos[i].ModelNumber.Contains("EN") && nENModuleCount < 1)
                    {
                        nENModuleCount++;
                        lModuleBaseAddr = QueryEnModuleFuncLibModbusAddr(nENModuleCount);
                        funcLib = new CpuFuncLiabrary(lModuleBaseAddr);
                        // The first EN module lands in slot 2 + 0 = 2, the second in slot 2 + 1 =
                        // 3.
                        funcLibraryArray[2 + nENModuleCount] = funcLib;
                    }
                }
            }
            else // 硬件配置与实际无差异
            {
                for (int i = 0; i < moduleLinkInfosForQuery.Count; i++)
                {
                    if (moduleLinkInfosForQuery[i].ModelNumber.Contains("EN") && nENModuleCount < 1)
                    {
                        nENModuleCount++;
                        lModuleBaseAddr = QueryEnModuleFuncLibModbusAddr(nENModuleCount);
                        funcLib = new CpuFuncLiabrary(lModuleBaseAddr);
                        funcLibraryArray[2 + nENModuleCount] = funcLib;
                    }
                }
            }
            // funcLib starts on slot 0, which ReadFuncLiabrary's first request uses.
            funcLib = funcLibraryArray[0];
        }

        /// <summary>
        /// Inverted counterpart of GenerateFuncLibsFromModuleInfos, always driven by
        /// iModuleLinkInfos and filling iFuncLibraryArray.
        /// </summary>
        public void GenerateIFuncLibsFromIModuleInfos()
        {
            iFuncLibraryArray = new CpuFuncLiabrary[4];

            funcLib = new CpuFuncLiabrary(7168);
            iFuncLibraryArray[0] = funcLib;
            funcLib = new CpuFuncLiabrary(7569);
            iFuncLibraryArray[1] = funcLib;

            int nENModuleCount = -1;
            int lModuleBaseAddr = 0;

            for (int i = 0; i < iModuleLinkInfos.Count; i++) // 硬件配置与实际有差异
            {
                if (iModuleLinkInfos[i].ModelNumber.Contains("EN") && nENModuleCount < 1)
                {
                    nENModuleCount++;
                    lModuleBaseAddr = QueryEnModuleFuncLibModbusAddr(nENModuleCount);
                    funcLib = new CpuFuncLiabrary(lModuleBaseAddr);
                    iFuncLibraryArray[2 + nENModuleCount] = funcLib;
                }
            }

            funcLib = iFuncLibraryArray[0];
        }
        /// <summary>
        /// TS697指令字之物理模块块对应库索引
        /// </summary>
        /// <param name="moduleSubIndex"></param>
        /// <returns></returns>
        public int QueryIOModuleElementLibModbusAddr(int moduleSubIndex)
        {
            // Element-library address of the n-th IO expansion module: 20480 plus 128 per
            // position, for positions 0 to 13. Example: position 5 gives 20480 + 640 = 21120.
            int nModbusAddr = 0;
            switch (moduleSubIndex)
            {
                case 0:
                    nModbusAddr = 20480; break;
                case 1:
                    nModbusAddr = 20480 + 128; break;
                case 2:
                    nModbusAddr = 20480 + 128 * 2; break;
                case 3:
                    nModbusAddr = 20480 + 128 * 3; break;
                case 4:
                    nModbusAddr = 20480 + 128 * 4; break;
                case 5:
                    nModbusAddr = 20480 + 128 * 5; break;
                case 6:
                    nModbusAddr = 20480 + 128 * 6; break;
                case 7:
                    nModbusAddr = 20480 + 128 * 7; break;
                case 8:
                    nModbusAddr = 20480 + 128 * 8; break;
                case 9:
                    nModbusAddr = 20480 + 128 * 9; break;
                case 10:
                    nModbusAddr = 20480 + 128 * 10; break;
                case 11:
                    nModbusAddr = 20480 + 128 * 11; break;
                case 12:
                    nModbusAddr = 20480 + 128 * 12; break;
                case 13:
                    nModbusAddr = 20480 + 128 * 13; break;
                // Positions below 0 or above 13 keep 0.
                default:
                    break;
            }
            return nModbusAddr;
        }
        /// <summary>
        /// Only two EN positions exist. 0 maps to 20224 and every other value, negative ones
        /// included, maps to 20352. The two addresses sit 128 apart, just below the first IO
        /// address of 20480.
        /// </summary>
        public int QueryEnModuleElementLibModbusAddr(int moduleSubIndex)
        {
            int nModbusAddr = 0;
            if (moduleSubIndex == 0)
                nModbusAddr = 20224;
            else
                nModbusAddr = 20352;
            return nModbusAddr;
        }

        /// <summary>
        /// Function-library address of an EN module: 19713 for position 0, 19857 for any other
        /// value.
        /// </summary>
        public int QueryEnModuleFuncLibModbusAddr(int moduleSubIndex)
        {
            int nModbusAddr = 0;
            if (moduleSubIndex == 0)
                nModbusAddr = 19713;
            else
                nModbusAddr = 19857;
            return nModbusAddr;
        }

        /// <summary>
        /// 根据硬件图形生成CFG
        /// </summary>
        /// <param name="hardwareGraphic"></param>
        public void GenerateCfgFromHardWare(HardwareGraphic hardwareGraphic)
        {
            // Fills systemInfo, moduleLinkInfos and elementLibList from the hardware graphic.
            // funcLibraryArray and moduleLinkSnInfos are not touched here.
            GenerateSystemInfo(hardwareGraphic);
            GenerateModuleLinkInfos(hardwareGraphic);
            GenerateElementLibs(hardwareGraphic);
        }

        /// <summary>
        /// 生成系统信息写消息
        /// </summary>
        public void GenerateWriteSystemInfoTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            systemInfo.GenerateWTcpInfoFrame(jalratoTcpInfoFrame);
        }

        /// <summary>
        /// 生成扩展模块信息写消息
        /// </summary>
        public void GenerateWriteModuleLinkInfoTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            moduleLinkInfos.GenerateWTcpInfoFrame(jalratoTcpInfoFrame);
        }

        /// <summary>
        /// 生成扩展模块序列号信息写消息
        /// </summary>
        public void GenerateWriteModuleLinkSnInfoTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            moduleLinkSnInfos.GenerateWTcpInfoFrame(jalratoTcpInfoFrame);
        }

        /// <summary>
        /// 生成硬件图形
        /// </summary>
        /// <param name="hardwareGraphic"></param>
        public void GenerateHardwareGraphic(HardwareGraphic hardwareGraphic)
        {
        }

        /// <summary>
        /// 生成硬件模块
        /// </summary>
        /// <param name="hardwareGraphic"></param>
        public void GenerateHardwareModules(HardwareGraphic hardwareGraphic)
        {
        }

        /// <summary>
        /// 通过用户在程序界面上的编辑生成功能库
        /// </summary>
        /// <returns></returns>
        public int GenerateCpuFuncLibrary(bool bOnlyMPU)
        {
            // Fills funcLibraryArray with four empty libraries and equivalentNodePairs with an
            // empty pair set. It then has the form's logic-editor manager fill both through ref
            // parameters, so either reference may be replaced by the callee.
            if (funcLibraryArray != null && funcLibraryArray.Length != 0)
                Array.Clear(funcLibraryArray, 0, funcLibraryArray.Length);

            // A missing array is created with four slots; an existing array keeps whatever length
            // it has.
            if (funcLibraryArray == null)
                funcLibraryArray = new CpuFuncLiabrary[4];

            for (int i = 0; i < funcLibraryArray.Length; i++)
            {
                funcLibraryArray[i] = new CpuFuncLiabrary(new CpuFuncLiabraryHeader(), new List<CpuFuncBlock>());
            }
            // Two 2-byte zero arrays and an empty address list make a pair set with no pairs in
            // it.
            equivalentNodePairs = new EquivalentNodePairs(
                    new Byte[2] { 0x00, 0x00 }, new Byte[2] { 0x00, 0x00 }, new List<Byte[]>());

            // Needs FrameMain set. The editor's return value is passed straight back.
            return m_frmMain.LgcEditGraphicMngr.GenerateLogicEditorConfig(ref funcLibraryArray, ref equivalentNodePairs, bOnlyMPU);
        }

        /// <summary>
        /// 连接验证
        /// </summary>
        public bool ConnectHandle(out int nErrType)
        {
            // Two-step connection handshake. Step 801 waits for the connect-flag write to be
            // acknowledged, then writes output mode 0. Step 802 ends the handshake once that write
            // has been answered. Any other step returns false with 5010.
            nErrType = 0;
            // This step only checks the acknowledgement; the connect-flag write itself is sent
            // outside this method.
            if (MasterCmdSerialNumber == 801)
            {
                if (IsResponseToWConnectFlag)
                {
                    // Output mode 0 is written as the second half of the handshake, and step 802
                    // checks its acknowledgement.
                    MasterCmdSerialNumber = 802;
                    WriteOutputModeFlag(0);
                    return false;
                }
                else
                {
                    nErrType = 5009;
                    return true;
                }
            }
            else if (MasterCmdSerialNumber == 802)
            {
                // Step 802 ends the handshake either way: true with 0 on acknowledgement, true
                // with 5009 otherwise.
                if (IsResponseToWOutputModeFlag)
                    return true;
                else
                {
                    nErrType = 5009;
                    return true;
                }
            }
            else
            {
                // Returns false here, so a caller that looks only at the return value keeps
                // polling; 5010 in nErrType is the only signal.
                nErrType = 5010;
                return false;
            }
        }

        /// <summary>
        /// Stores the flag locally first, then builds the write from it and sends it on the active
        /// transport.
        /// </summary>
        public void WriteConnectFlag(Byte flag)
        {
            connectFlag.Flag = flag;
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                connectFlag.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                connectFlag.GenerateWSerialInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Always uses the serial frame, whatever connectMode says.
        /// </summary>
        public void WriteIsSerialConnecting()
        {
            serialPortInfoFrame.GenerateRSerialConnect(serialPortInfoFrame);
            serialPortInfoFrame.SendData();
        }

        /// <summary>
        /// 更换模块状态切换之后：
        /// 一次初始正常连接所得的连接标识和一次任意状态切换所
        /// 置连接标识是两个量，为啥要分离，进行更新，因为连接
        /// 标识实际上只指示一次断电连接，但状态切换指示连接各
        /// 种状态；
        ///
        /// 因而还是需要区分的；
        ///
        /// 而恰恰是状态切换之后的回读，所以要在回读里区分，但
        /// 因为这种读回值的回来形式只有在线连接方式，故而只对
        /// 在线方式做处理就可以；
        /// </summary>
        public void UpdateConnectFlag()
        {
            // Only the TCP frame is read; on serial the stored flag is left as it was. Data[0] is
            // the first byte of the latest reply.
            if (connectMode == (int)eConnectMode.TcpIpMode)
                connectFlag.Flag = tcpInfoFrame.Data[0];
        }

        /// <summary>
        /// Stores the flag and sends it. WriteCfgHandle writes 0x02 here once the stream download
        /// is acknowledged.
        /// </summary>
        public void WriteRunModeFlag(Byte flag)
        {
            runModeFlag.Flag = flag;
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                runModeFlag.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                runModeFlag.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToWRunModeFlag
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWRunModeFlag();
                else
                    return serialPortInfoFrame.IsResponseToWRunModeFlag();
            }
        }

        /// <summary>
        /// The stored Validity is what gets encoded into the frame, so it is assigned before the
        /// Generate call.
        /// </summary>
        public void WriteValidity(uint flag)
        {
            configValidity.Validity = flag;
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                configValidity.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                configValidity.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToWValidity
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWValidity();
                else
                    return serialPortInfoFrame.IsResponseToWValidity();
            }
        }

        /// <summary>
        /// Sends the request only; IsResponseToRValidity and ParseValidity complete the read.
        /// </summary>
        public void ReadValidity()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                configValidity.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                configValidity.GenerateRSerialInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToRValidity
        {
            get
            {
                if (connectMode == 0)
                {
                    return tcpInfoFrame.IsResponseToRValidity();
                }
                else
                {
                    return serialPortInfoFrame.IsResponseToRValidity();
                }
            }
        }

        /// <summary>
        /// Has no inverted branch: validity is always parsed into configValidity.
        /// </summary>
        public void ParseValidity()
        {
            if (connectMode == 0)
            {
                configValidity.ParseFromTcpInfoFrame(tcpInfoFrame);
            }
            else
            {
                configValidity.ParseFromSeInfoFrame(serialPortInfoFrame);
            }
        }

        public void ReadRunModeFlag()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                runModeFlag.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                runModeFlag.GenerateRSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToRRunModeFlag
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRRunModeFlag();
                else
                    return serialPortInfoFrame.IsResponseToRRunModeFlag();
            }
        }

        /// <summary>
        /// In the inverted mode the reply is passed through InvertDataByBit and parsed into
        /// iRunModeFlag, leaving runModeFlag untouched. WriteCfgHandle step 9 reads
        /// runModeFlag.Flag after calling this, so that step relies on OutputMode not holding the
        /// inverted value yet.
        /// </summary>
        public void ParseRunMode()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    tcpInfoFrame.InvertDataByBit();
                    iRunModeFlag.ParseFromTcpInfoFrame(tcpInfoFrame);
                }
                else
                {
                    runModeFlag.ParseFromTcpInfoFrame(tcpInfoFrame);
                }
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                {
                    serialPortInfoFrame.InvertDataByBit();
                    iRunModeFlag.ParseFromSeInfoFrame(serialPortInfoFrame);
                }
                else
                {
                    runModeFlag.ParseFromSeInfoFrame(serialPortInfoFrame);
                }
            }
        }

        /// <summary>
        /// TCP only: copies Data[0] of the latest reply.
        /// </summary>
        public void UpdateRunModeFlag()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
                runModeFlag.Flag = tcpInfoFrame.Data[0];
        }

        /// <summary>
        /// 更换模块状态切换之后：
        /// 一次初始正常连接所得的输出方式标识和一次任意状态切换所
        /// 置连接输出方式标识是两个量，为啥要分离，进行更新，因为
        /// 输出方式标识实际上只指示一次断电或是初始正常连接，但状
        /// 态切换指示连接各种状态；
        ///
        /// 因而还是需要区分的；
        ///
        /// 而恰恰是状态切换之后的回读，所以要在回读里区分，但
        /// 因为这种读回值的回来形式只有在线连接方式，故而只对
        /// 在线方式做处理就可以；
        /// </summary>
        /// <param name="flag"></param>
        public void WriteOutputModeFlag(UInt32 flag)
        {
            // SetFlag stores the value before the frame is built from it. WriteCfgHandle uses this
            // method to switch into InvertedOutputMode at step 9 and back to 0 at step 20.
            outputModeFlag.SetFlag(flag);
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                outputModeFlag.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                outputModeFlag.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToWOutputModeFlag
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWOutputModeFlag();
                else
                    return serialPortInfoFrame.IsResponseToWOutputModeFlag();
            }
        }

        /// <summary>
        /// TCP only. The first four reply bytes are joined big-endian, so 0x00 0x00 0x01 0x02 gives
        /// 258.
        /// </summary>
        public void UpdateOutputModeFlag()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                // Byte 0 is shifted furthest, the opposite of the little-endian length decoded in
                // ParseBinaryCfgStream.
                UInt32 uVal = ((UInt32)(tcpInfoFrame.Data[0]) << 24) +
                        ((UInt32)(tcpInfoFrame.Data[1]) << 16) +
                        ((UInt32)(tcpInfoFrame.Data[2]) << 8) +
                        tcpInfoFrame.Data[3];

                outputModeFlag.Flag = uVal;
            }
        }

        /// <summary>
        /// Sends systemInfo as GenerateSystemInfo left it; WriteCfgHandle step 1 waits for this
        /// acknowledgement.
        /// </summary>
        public void WriteSystemInfo()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                systemInfo.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                systemInfo.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToWSystemInfo
        {
            get
            {
                if (connectMode == 0)
                    return tcpInfoFrame.IsResponseToWSystemInfo();
                else
                    return serialPortInfoFrame.IsResponseToWSystemInfo();
            }
        }

        /// <summary>
        /// Picks the target in a fixed priority: the inverted mirror when OutputMode holds the
        /// inverted value, else the query copy when bQuery is true, else systemInfo.
        /// ParseSystemInfo uses the same order, so both need the same bQuery and an unchanged
        /// OutputMode between them.
        /// </summary>
        public void ReadSystemInfo(bool bQuery)
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                    iSystemInfo.GenerateRTcpInfoFrame(tcpInfoFrame);
                else if (bQuery == true)
                    systemInfoForQuery.GenerateRTcpInfoFrame(tcpInfoFrame);
                else
                    systemInfo.GenerateRTcpInfoFrame(tcpInfoFrame);

                tcpInfoFrame.SendData();
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                    iSystemInfo.GenerateRSeInfoFrame(serialPortInfoFrame);
                else if (bQuery == true)
                    systemInfoForQuery.GenerateRSeInfoFrame(serialPortInfoFrame);
                else
                    systemInfo.GenerateRSeInfoFrame(serialPortInfoFrame);

                serialPortInfoFrame.SendData();
            }

        }

        /// <summary>
        /// TCP only; on serial nothing is sent.
        /// </summary>
        public void ReadISystemInfo()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                iSystemInfo.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
        }

        public bool IsResponseToRSystemInfo
        {
            get
            {
                if (connectMode == 0)
                {
                    return tcpInfoFrame.IsResponseToRSystemInfo();
                }
                else
                {
                    return serialPortInfoFrame.IsResponseToRSystemInfo();
                }
            }
        }

        /// <summary>
        /// Only the mirror branch passes the reply through InvertDataByBit; the other two targets
        /// parse it as received.
        /// </summary>
        public void ParseSystemInfo(bool bQuery)
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    tcpInfoFrame.InvertDataByBit();
                    iSystemInfo.ParseFromTcpInfoFrame(tcpInfoFrame);
                }
                else if (bQuery == true)
                    systemInfoForQuery.ParseFromTcpInfoFrame(tcpInfoFrame);
                else
                    systemInfo.ParseFromTcpInfoFrame(tcpInfoFrame);
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                {
                    serialPortInfoFrame.InvertDataByBit();
                    iSystemInfo.ParseFromSeInfoFrame(serialPortInfoFrame);
                }
                else if (bQuery == true)
                    systemInfoForQuery.ParseFromSeInfoFrame(serialPortInfoFrame);
                else
                    systemInfo.ParseFromSeInfoFrame(serialPortInfoFrame);
            }
        }

        /// <summary>
        /// No inverted or query variant: the configured list is always what gets written.
        /// </summary>
        public void WriteModuleLinkInfos()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                moduleLinkInfos.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                moduleLinkInfos.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToWModuleLinkInfos
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWModuleLinkInfos();
                else
                    return serialPortInfoFrame.IsResponseToWModuleLinkInfos();
            }
        }

        /// <summary>
        /// 使用反算读取模块连接信息的数量
        /// </summary>
        public void ReadModuleLinkInfoCount(bool bQuery)
        {
            // Same three-way target choice as ReadSystemInfo. The parsed count then decides
            // whether a handler reads the list itself.
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                    iModuleLinkInfos.GenerateRCountTcpInfoFrame(tcpInfoFrame);
                else if (bQuery == true)
                    moduleLinkInfosForQuery.GenerateRCountTcpInfoFrame(tcpInfoFrame);
                else
                    moduleLinkInfos.GenerateRCountTcpInfoFrame(tcpInfoFrame);

                tcpInfoFrame.SendData();
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                    iModuleLinkInfos.GenerateRCountSeInfoFrame(serialPortInfoFrame);
                else if (bQuery == true)
                    moduleLinkInfosForQuery.GenerateRCountSeInfoFrame(serialPortInfoFrame);
                else
                    moduleLinkInfos.GenerateRCountSeInfoFrame(serialPortInfoFrame);

                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToRModuleLinkInfoCount
        {
            get
            {
                if (connectMode == 0)
                {
                    return tcpInfoFrame.IsResponseToRModuleLinkInfoCount();
                }
                else
                {
                    return serialPortInfoFrame.IsResponseToRModuleLinkInfoCount();
                }
            }
        }

        /// <summary>
        /// After this, the handlers check the count of the object parsed into: iModuleLinkInfos in
        /// WriteCfgHandle, moduleLinkInfos or moduleLinkInfosForQuery in ReadCfgHandle and the
        /// compatibility handlers.
        /// </summary>
        public void ParseModuleLinkInfoCount(bool bQuery)
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    tcpInfoFrame.InvertDataByBit();
                    iModuleLinkInfos.ParseCountFromTcpInfoFrame(tcpInfoFrame);
                }
                else if (bQuery == true)
                    moduleLinkInfosForQuery.ParseCountFromTcpInfoFrame(tcpInfoFrame);
                else
                    moduleLinkInfos.ParseCountFromTcpInfoFrame(tcpInfoFrame);
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                {
                    serialPortInfoFrame.InvertDataByBit();
                    iModuleLinkInfos.ParseCountFromSeInfoFrame(serialPortInfoFrame);
                }
                else if (bQuery == true)
                    moduleLinkInfosForQuery.ParseCountFromSeInfoFrame(serialPortInfoFrame);
                else
                    moduleLinkInfos.ParseCountFromSeInfoFrame(serialPortInfoFrame);
            }
        }

        /// <summary>
        /// 使用反向计算信息ModuleLinkInfos实例中Count作为ModuleLinkInfoCount
        /// 读取模块连接信息消息。
        /// </summary>
        /// <param name="bQuery"></param>
        public void ReadModuleLinkInfos(bool bQuery)
        {
            // Relies on the count parsed before, so ReadModuleLinkInfoCount and
            // ParseModuleLinkInfoCount must first have run against the same target.
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                    iModuleLinkInfos.GenerateRTcpInfoFrame(tcpInfoFrame);
                else if (bQuery == true)
                    moduleLinkInfosForQuery.GenerateRTcpInfoFrame(tcpInfoFrame);
                else
                    moduleLinkInfos.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                    iModuleLinkInfos.GenerateRSeInfoFrame(serialPortInfoFrame);
                else if (bQuery == true)
                    moduleLinkInfosForQuery.GenerateRSeInfoFrame(serialPortInfoFrame);
                else
                    moduleLinkInfos.GenerateRSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToRModuleLinkInfos
        {
            get
            {
                if (connectMode == 0)
                {
                    return tcpInfoFrame.IsResponseToRModuleLinkInfos();
                }
                else
                {
                    return serialPortInfoFrame.IsResponseToRModuleLinkInfos();
                }
            }
        }

        public void ParseModuleLinkInfos(bool bQuery)
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    tcpInfoFrame.InvertDataByBit();
                    iModuleLinkInfos.ParseFromTcpInfoFrame(tcpInfoFrame);
                }
                else if (bQuery == true)
                    moduleLinkInfosForQuery.ParseFromTcpInfoFrame(tcpInfoFrame);
                else
                    moduleLinkInfos.ParseFromTcpInfoFrame(tcpInfoFrame);
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                {
                    serialPortInfoFrame.InvertDataByBit();
                    iModuleLinkInfos.ParseFromSeInfoFrame(serialPortInfoFrame);
                }
                else if (bQuery == true)
                    moduleLinkInfosForQuery.ParseFromSeInfoFrame(serialPortInfoFrame);
                else
                    moduleLinkInfos.ParseFromSeInfoFrame(serialPortInfoFrame);
            }
        }

        /// <summary>
        /// TCP only: on serial nothing is sent, and IsResponseToWModuleLinkSnInfos stays false.
        /// </summary>
        public void WriteModuleLinkSnInfos()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                moduleLinkSnInfos.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Serial mode always answers false here.
        /// </summary>
        public bool IsResponseToWModuleLinkSnInfos
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWModuleSnInfos();
                else
                    return false;
            }
        }

        /// <summary>
        /// sys check相应标识
        /// </summary>
        public bool IsResponseToWSysCheckSum
        {
            // Tests connectMode against 0 to pick the TCP check.
            get
            {
                if (connectMode == 0)
                {
                    return tcpInfoFrame.IsResponseToWsyscheck();
                }
                else
                {
                    return serialPortInfoFrame.IsResponseToWsyscheck();
                }
            }
        }

        /// <summary>
        /// Serial-number reads have no inverted mirror. The request is built only when OutputMode
        /// is not the inverted value, while SendData runs in either case.
        /// </summary>
        public void ReadModuleLinkSnInfoCount()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode != InvertedOutputMode)
                    moduleLinkSnInfos.GenerateRCountTcpInfoFrame(tcpInfoFrame);

                tcpInfoFrame.SendData();
            }
            else
            {
                if (OutputMode != InvertedOutputMode)
                    moduleLinkSnInfos.GenerateRCountSeInfoFrame(serialPortInfoFrame);

                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToRModuleLinkSnInfoCount
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRModuleSnInfoCount();
                else
                    return serialPortInfoFrame.IsResponseToRModuleSnInfoCount();
            }
        }

        /// <summary>
        /// Same guard as the request: in the inverted mode the reply is neither inverted nor
        /// parsed.
        /// </summary>
        public void ParseModuleLinkSnInfoCount()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode != InvertedOutputMode)
                    moduleLinkSnInfos.ParseCountFromTcpInfoFrame(tcpInfoFrame);
            }
            else
            {
                if (OutputMode != InvertedOutputMode)
                    moduleLinkSnInfos.ParseCountFromSeInfoFrame(serialPortInfoFrame);
            }
        }

        public void ReadModuleLinkSnInfos()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode != InvertedOutputMode)
                    moduleLinkSnInfos.GenerateRTcpInfoFrame(tcpInfoFrame);

                tcpInfoFrame.SendData();
            }
            else
            {
                if (OutputMode != InvertedOutputMode)
                    moduleLinkSnInfos.GenerateRSeInfoFrame(serialPortInfoFrame);

                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToRModuleLinkSnInfos
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRModuleSnInfos();
                else
                    return serialPortInfoFrame.IsResponseToRModuleSnInfos();
            }
        }

        /// <summary>
        /// sys check相应标识
        /// </summary>
        public bool IsResponseToRSysCheckSum
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRsyscheck();
                else
                    return serialPortInfoFrame.IsResponseToRsyscheck();
            }
        }

        public void ParseModuleLinkSnInfos()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode != InvertedOutputMode)
                    moduleLinkSnInfos.ParseFromTcpInfoFrame(tcpInfoFrame);
            }
            else
            {
                if (OutputMode != InvertedOutputMode)
                    moduleLinkSnInfos.ParseFromSeInfoFrame(serialPortInfoFrame);
            }
        }

        /// <summary>
        /// Inverted replies go through InvertDataByBit into iSyschecksum. Other replies go into
        /// syschecksum, replacing any value GenerateWSysCheckSum had left there.
        /// </summary>
        public void ParseSysCheckSum()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    tcpInfoFrame.InvertDataByBit();
                    iSyschecksum.ParseSysCheck(tcpInfoFrame);
                }
                else
                {
                    syschecksum.ParseSysCheck(tcpInfoFrame);
                }
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                {
                    serialPortInfoFrame.InvertDataByBit();
                    iSyschecksum.ParseSysCheck(serialPortInfoFrame);
                }
                else
                {
                    syschecksum.ParseSysCheck(serialPortInfoFrame);
                }
            }
        }

        /// <summary>
        /// Writes whatever GenerateCpuFuncLibrary, the EqlNodePairs setter or deserialization left
        /// in equivalentNodePairs.
        /// </summary>
        public void WriteEquivalentNodePairs()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                equivalentNodePairs.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                equivalentNodePairs.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToWEquivalentNodePairs
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWEquivalentNodePairs();
                else
                    return serialPortInfoFrame.IsResponseToWEquivalentNodePairs();
            }
        }

        /// <summary>
        /// Requests the pair count first. The handlers request the pairs themselves only when
        /// PairsCount is above 0, and skip to the libraries for an empty set.
        /// </summary>
        public void ReadEquivalentNodePairsCount()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                    iEquivalentNodePairs.GenerateRCountTcpInfoFrame(tcpInfoFrame);
                else
                    equivalentNodePairs.GenerateRCountTcpInfoFrame(tcpInfoFrame);

                tcpInfoFrame.SendData();
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                    iEquivalentNodePairs.GenerateRCountSeInfoFrame(serialPortInfoFrame);
                else
                    equivalentNodePairs.GenerateRCountSeInfoFrame(serialPortInfoFrame);

                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Requests the checksum from the mirror or the normal object, making the same choice as
        /// ParseSysCheckSum.
        /// </summary>
        public void ReadSysCheckSum()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                    iSyschecksum.GenerateRTcpInfoFrame(tcpInfoFrame);
                else
                    syschecksum.GenerateRTcpInfoFrame(tcpInfoFrame);

                tcpInfoFrame.SendData();
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                    iSyschecksum.GenerateRSeInfoFrame(serialPortInfoFrame);
                else
                    syschecksum.GenerateRSeInfoFrame(serialPortInfoFrame);

                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToREquivalentNodePairsCount
        {
            get
            {
                if (connectMode == 0)
                {
                    return tcpInfoFrame.IsResponseToREquivalentNodePairsCount();
                }
                else
                {
                    return serialPortInfoFrame.IsResponseToREquivalentNodePairsCount();
                }
            }
        }

        public void ParseEquivalentNodePairsCount()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    tcpInfoFrame.InvertDataByBit();
                    iEquivalentNodePairs.ParseCountFromTcpInfoFrame(tcpInfoFrame);
                }
                else
                    equivalentNodePairs.ParseCountFromTcpInfoFrame(tcpInfoFrame);
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                {
                    serialPortInfoFrame.InvertDataByBit();
                    iEquivalentNodePairs.ParseCountFromSeInfoFrame(serialPortInfoFrame);
                }
                else
                    equivalentNodePairs.ParseCountFromSeInfoFrame(serialPortInfoFrame);
            }
        }

        public void ReadEquivalentNodePairs()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                    iEquivalentNodePairs.GenerateRTcpInfoFrame(tcpInfoFrame);
                else
                    equivalentNodePairs.GenerateRTcpInfoFrame(tcpInfoFrame);

                tcpInfoFrame.SendData();
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                    iEquivalentNodePairs.GenerateRSeInfoFrame(serialPortInfoFrame);
                else
                    equivalentNodePairs.GenerateRSeInfoFrame(serialPortInfoFrame);

                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToREquivalentNodePairs
        {
            get
            {
                if (connectMode == 0)
                {
                    return tcpInfoFrame.IsResponseToREquivalentNodePairs();
                }
                else
                {
                    return serialPortInfoFrame.IsResponseToREquivalentNodePairs();
                }
            }
        }

        public void ParseEquivalentNodePairs()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    tcpInfoFrame.InvertDataByBit();
                    iEquivalentNodePairs.ParseFromTcpInfoFrame(tcpInfoFrame);
                }
                else
                    equivalentNodePairs.ParseFromTcpInfoFrame(tcpInfoFrame);
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                {
                    serialPortInfoFrame.InvertDataByBit();
                    iEquivalentNodePairs.ParseFromSeInfoFrame(serialPortInfoFrame);
                }
                else
                    equivalentNodePairs.ParseFromSeInfoFrame(serialPortInfoFrame);
            }
        }

        /// <summary>
        /// Must run before each library pass. The read paths rebuild their library lists, and the
        /// write paths start at the first library, only when both indices are 0.
        /// </summary>
        public void ResetWRLibFlag()
        {
            libIndex = 0;
            elementIndex = 0;
        }

        /// <summary>
        /// Sends element elementIndex of library libIndex. Only FinishWriteElementLibrary moves the
        /// cursors.
        /// </summary>
        public void WriteElementLibrary()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                elementLibList[libIndex].GenerateWTcpInfoFrame(tcpInfoFrame, elementIndex);
                tcpInfoFrame.SendData();
            }
            else
            {
                elementLibList[libIndex].GenerateWSeInfoFrame(serialPortInfoFrame, elementIndex);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Recomputes the software checksum. After ResetSofwareVersion it adds, in this order:
        /// every element library's TotalElementsCrc, every valid function library's
        /// TotalElementsCrc, every element library's Header.Crc, and every valid function library's
        /// MsgSgmntCrc. The hardware part is a CRC over systemInfo's hardware and software version
        /// bytes. elementLibList and funcLibraryArray must both be built first.
        /// </summary>
        public void GenerateWSysCheckSum()
        {
            //ELE_CRC
            syschecksum.ResetSofwareVersion();
            for (int i = 0; i < elementLibList.Count; i++)
                syschecksum.SofCheckSum += elementLibList[i].Header.TotalElementsCrc;

            // Libraries that are not valid add nothing, but each slot still needs an object for
            // the IsValid call.
            for (int i = 0; i < funcLibraryArray.Length; i++)
            {
                if (funcLibraryArray[i].IsValid)
                    syschecksum.SofCheckSum += funcLibraryArray[i].Header.TotalElementsCrc;
            }

            //LIB CRC
            for (int i = 0; i < elementLibList.Count; i++)
                syschecksum.SofCheckSum += elementLibList[i].Header.Crc;

            for (int i = 0; i < funcLibraryArray.Length; i++)
            {
                if (funcLibraryArray[i].IsValid)
                    syschecksum.SofCheckSum += funcLibraryArray[i].Header.MsgSgmntCrc;
            }

            //HAR CRC
            syschecksum.HarSofCheckSum = syschecksum.CalcCrc(
                systemInfo.GetByteArrayOfHardwareVersion(systemInfo.HardwareVersion),
                systemInfo.GetByteArrayOfSoftwareVersion(systemInfo.SoftwareVersion));
        }

        /// <summary>
        /// Sends what GenerateWSysCheckSum left in syschecksum; WriteCfgHandle always calls the two
        /// together.
        /// </summary>
        public void WriteSysCheckSum()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                syschecksum.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                syschecksum.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Checks the reply against the library and element the cursors point at, so it must be
        /// read before FinishWriteElementLibrary moves them.
        /// </summary>
        public bool IsResponseToWElementLibrary
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWElementLibrary(
                        elementLibList[libIndex], elementIndex);
                else
                    return serialPortInfoFrame.IsResponseToWElementLibrary(
                        elementLibList[libIndex], elementIndex);
            }
        }

        /// <summary>
        /// Reading this property advances the cursor. elementIndex goes up by one, and when the
        /// library reports FinishWrite for that index, the next library starts at element 0. It
        /// returns true once libIndex passes the last library, so it is read exactly once per
        /// acknowledged element.
        /// </summary>
        public bool FinishWriteElementLibrary
        {
            get
            {
                elementIndex++;
                if (elementLibList[libIndex].FinishWrite(elementIndex))
                {
                    libIndex++;
                    elementIndex = 0;
                }
                if (libIndex >= elementLibList.Count)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// 初始化读库文件头信息
        /// </summary>
        public void InitializeLibHeaderInfosBeforeRead()
        {
            // Clears HeaderParsedSucceed on the fixed library objects before a read. Libraries
            // created later by the Generate... methods start from their own constructors.
            cpuFuncLiabrary.HeaderParsedSucceed = false;
            epuFuncLiabrary.HeaderParsedSucceed = false;
            iCpuElementLiabrary.HeaderParsedSucceed = false;
            iEpuElementLiabrary.HeaderParsedSucceed = false;
            iCpuFuncLiabrary.HeaderParsedSucceed = false;
            iEpuFuncLiabrary.HeaderParsedSucceed = false;
        }

        /// <summary>
        /// At the start of a pass (both cursors 0) the library list is rebuilt from module info,
        /// which also points elementLib at library 0. Later calls reuse elementLib as
        /// FinishReadElementLibrary moves it along.
        /// </summary>
        public void ReadElementLibrary()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    if (libIndex == 0 && elementIndex == 0)
                        GenerateIElmentLiabraysFromIModuleInfos();
                }
                else
                {
                    if (libIndex == 0 && elementIndex == 0)
                        GenerateElmentLiabraysFromModuleInfos();
                }


                // Requests element elementIndex of whichever library elementLib currently holds.
                elementLib.GenerateRTcpInfoFrame(tcpInfoFrame, elementIndex);
                tcpInfoFrame.SendData();
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                {
                    if (libIndex == 0 && elementIndex == 0)
                        GenerateIElmentLiabraysFromIModuleInfos();
                }
                else
                {
                    if (libIndex == 0 && elementIndex == 0)
                        GenerateElmentLiabraysFromModuleInfos();
                }


                elementLib.GenerateRSeInfoFrame(serialPortInfoFrame, elementIndex);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToRElementLibrary
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRElementLibrary(elementLib, elementIndex);
                else
                    return serialPortInfoFrame.IsResponseToRElementLibrary(elementLib, elementIndex);
            }
        }

        /// <summary>
        /// Returns the library's parse result. WriteCfgHandle stops advancing when it is non-zero;
        /// ReadCfgHandle ignores it.
        /// </summary>
        public int ParseElementLibrary()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                    tcpInfoFrame.InvertDataByBit();

                return elementLib.ParseFromTcpInfoFrame(tcpInfoFrame, elementIndex);
            }

            if (OutputMode == InvertedOutputMode)
                serialPortInfoFrame.InvertDataByBit();

            return elementLib.ParseFromSeInfoFrame(serialPortInfoFrame, elementIndex);
        }
        /// <summary>
        /// Advances like FinishWriteElementLibrary. When a library finishes, elementLib is stored
        /// back into its slot and the next library is loaded. Which list it walks depends on
        /// OutputMode, so OutputMode must not change during a pass.
        /// </summary>
        public bool FinishReadElementLibrary
        {
            get
            {
                elementIndex++;
                if (OutputMode == InvertedOutputMode)
                {

                    // FinishRead decides, per library, when its last element has arrived.
                    if (elementLib.FinishRead(elementIndex))
                    {
                        iElementLibList[libIndex] = elementLib;
                        libIndex++;
                        elementIndex = 0;

                        // On the last library elementLib keeps pointing at it, since there is no
                        // next one to load.
                        if (libIndex < iElementLibList.Count)
                            elementLib = iElementLibList[libIndex];
                    }

                    if (libIndex >= iElementLibList.Count)
                        return true;
                    else
                        return false;
                }
                else
                {
                    if (elementLib.FinishRead(elementIndex))
                    {
                        elementLibList[libIndex] = elementLib;
                        libIndex++;
                        elementIndex = 0;

                        if (libIndex < elementLibList.Count)
                            elementLib = elementLibList[libIndex];
                    }

                    if (libIndex >= elementLibList.Count)
                        return true;
                    else
                        return false;
                }
            }
        }

        /// <summary>
        /// 写功能步写消息
        /// </summary>
        public void WriteFuncLiabrary()
        {
            // Uses the same libIndex and elementIndex cursors as the element-library write, so
            // WriteCfgHandle resets them between the two passes.
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                funcLibraryArray[libIndex].GenerateWTcpInfoFrame(tcpInfoFrame, elementIndex);
                tcpInfoFrame.SendData();
            }
            else
            {
                funcLibraryArray[libIndex].GenerateWSeInfoFrame(serialPortInfoFrame, elementIndex);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToWFuncLibrary
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWFuncLibrary(
                        funcLibraryArray[libIndex], elementIndex);
                else
                    return serialPortInfoFrame.IsResponseToWFuncLibrary(
                        funcLibraryArray[libIndex], elementIndex);
            }
        }

        /// <summary>
        /// Ends after ValidFuncLibCnt libraries rather than at the array length. With valid
        /// libraries only in slots 0 and 1, the pass ends when libIndex reaches 2.
        /// </summary>
        public bool FinishWriteFuncLibrary
        {
            get
            {
                elementIndex++;
                if (funcLibraryArray[libIndex].FinishWrite(elementIndex))
                {
                    libIndex++;
                    elementIndex = 0;
                }
                if (libIndex >= ValidFuncLibCnt)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// 读功能步读消息
        /// </summary>
        public void ReadFuncLiabrary()
        {
            // On the first call of a pass it builds the libraries to read into. The inverted mode
            // uses the mirror set built from iModuleLinkInfos; otherwise the normal set is chosen
            // by m_frmMain.BeConsistencyPhysWithCfg, which ReadCfgHandle sets while comparing
            // modules.
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    if (libIndex == 0 && elementIndex == 0)
                        GenerateIFuncLibsFromIModuleInfos();
                }
                else
                {
                    // Reads the form's consistency flag, so FrameMain must be set here.
                    if (libIndex == 0 && elementIndex == 0)
                        GenerateFuncLibsFromModuleInfos(m_frmMain.BeConsistencyPhysWithCfg);
                }


                // Requests block elementIndex of whichever library funcLib currently holds.
                funcLib.GenerateRTcpInfoFrame(tcpInfoFrame, elementIndex);
                tcpInfoFrame.SendData();
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                {
                    if (libIndex == 0 && elementIndex == 0)
                        GenerateIFuncLibsFromIModuleInfos();
                }
                else
                {
                    if (libIndex == 0 && elementIndex == 0)
                        GenerateFuncLibsFromModuleInfos(m_frmMain.BeConsistencyPhysWithCfg);
                }


                funcLib.GenerateRSeInfoFrame(serialPortInfoFrame, elementIndex);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToRFuncLibrary
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRFuncLibrary(funcLib, elementIndex);
                else
                    return serialPortInfoFrame.IsResponseToRFuncLibrary(funcLib, elementIndex);
            }
        }

        /// <summary>
        /// Passes the reply through InvertDataByBit in the inverted mode, then parses it into
        /// funcLib.
        /// </summary>
        public int ParseFuncLibrary()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                    tcpInfoFrame.InvertDataByBit();
                try
                {
                    return funcLib.ParseFromTcpInfoFrame(tcpInfoFrame, elementIndex);
                }
                catch (Exception)
                {
                    // Any exception from parsing is dropped, and the method falls through to
                    // return 0, the value both configuration handlers treat as success.
                    ;
                }
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                    serialPortInfoFrame.InvertDataByBit();

                try
                {
                    return funcLib.ParseFromSeInfoFrame(serialPortInfoFrame, elementIndex);
                }
                catch (Exception)
                {
                    ;
                }
            }
            // Reached only after an exception was dropped.
            return 0;
        }

        /// <summary>
        /// Ends when every slot is done or the next slot's library is not valid; a missing EN
        /// firmware library therefore ends the pass early.
        /// </summary>
        public bool FinishReadFuncLibrary
        {
            get
            {
                elementIndex++;
                if (OutputMode == InvertedOutputMode)
                {
                    if (funcLib.FinishRead(elementIndex))
                    {
                        iFuncLibraryArray[libIndex] = funcLib;
                        libIndex++;
                        elementIndex = 0;

                        if (libIndex < iFuncLibraryArray.Length)
                            funcLib = iFuncLibraryArray[libIndex];
                    }

                    if (libIndex >= iFuncLibraryArray.Length || iFuncLibraryArray[libIndex].IsValid == false) // { 不存在拓展模块对应的固件，则IsValid为False }
                        return true;
                    else
                        return false;
                }
                else
                {
                    if (funcLib.FinishRead(elementIndex))
                    {
                        funcLibraryArray[libIndex] = funcLib;
                        libIndex++;
                        elementIndex = 0;

                        if (libIndex < funcLibraryArray.Length)
                            funcLib = funcLibraryArray[libIndex];
                    }

                    if (libIndex >= funcLibraryArray.Length || funcLibraryArray[libIndex].IsValid == false)
                        return true;
                    else
                        return false;
                }
            }
        }

        /// <summary>
        /// Sends the TCP frame as it currently stands, with nothing generated into it first. Serial
        /// mode sends nothing.
        /// </summary>
        public void WriteCpuElementLiabrary()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                tcpInfoFrame.SendData();
            }
        }

        /// <summary>
        /// TCP only.
        /// </summary>
        public void WriteCpuFuncLiabrary()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                cpuFuncLiabrary.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
        }

        public void WriteEpuFuncLiabrary()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                epuFuncLiabrary.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
        }

        public void OpenTcp(String hostname, int port)
        {
            tcpInfoFrame.Open(hostname, port);
        }

        /// <summary>
        /// Sends the next chunk of cfgStream to address 40960 + rwIndex. The first chunk starts
        /// with smLenth as four little-endian bytes and carries at most 996 stream bytes; later
        /// chunks carry up to 1000. Example for smLenth 2500: 4 + 996, then 1000, then 504 bytes,
        /// at 40960, 40961 and 40962.
        /// </summary>
        public void WriteBinaryCfgStream()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                // Each TCP chunk gets a new transaction id; the serial branch sets none.
                tcpInfoFrame.IncrementTransactionID();
                tcpInfoFrame.ProtocolID = 0;
                tcpInfoFrame.UnitID = 2;
                tcpInfoFrame.FuncCode = 70;//编码文件头是一体化搬移到文件的所谓+4(搬移编码后的文件大小)
                // Example: the third chunk (rwIndex 2) goes to 40962.
                tcpInfoFrame.StartAddr = 40960 + 1 * rwIndex;

                rwDataIndex = 0;
                // Only the first chunk carries the length header, so rwDataIndex starts at 4 there
                // and at 0 after that.
                if (rwIndex == 0)
                {
                    // Low byte first: smLenth 2500 is written as 0xC4 0x09 0x00 0x00.
                    rwData[0] = (byte)smLenth;
                    rwData[1] = (byte)(smLenth >> 8);
                    rwData[2] = (byte)(smLenth >> 16);
                    rwData[3] = (byte)(smLenth >> 24);

                    rwDataIndex = 4;
                }
                // Stream.Read may return fewer bytes than asked. smIndex counts what was actually
                // read, and FinishWriteCfgStream compares that with smLenth.
                int nReadLen = cfgStream.Read(rwData, rwDataIndex, 1000 - rwDataIndex);

                rwDataIndex += nReadLen;
                smIndex += nReadLen;

                // Only the first rwDataIndex bytes of the shared buffer go into the frame, so
                // stale bytes from a longer earlier chunk are not sent.
                tcpInfoFrame.SetData(rwData, rwDataIndex);
                tcpInfoFrame.RegisterNumber = rwDataIndex;
                // The length field is 6 plus the data bytes; the serial branch sets DataLenth to
                // the data bytes alone.
                tcpInfoFrame.Lenth = 6 + rwDataIndex;//将来要检查的长度

                tcpInfoFrame.GenerateOutputByteStream();
                tcpInfoFrame.SendData();
            }
            else
            {
                // The serial branch sets no protocol id, transaction id or Lenth, only the unit,
                // function code, address and DataLenth.
                serialPortInfoFrame.UnitID = 2;
                serialPortInfoFrame.FuncCode = 70;//编码文件头是一体化搬移到文件的所谓+2(搬移编码后的文件大小)
                serialPortInfoFrame.StartAddr = 40960 + 1 * rwIndex;

                rwDataIndex = 0;
                if (rwIndex == 0)
                {
                    rwData[0] = (byte)smLenth;
                    rwData[1] = (byte)(smLenth >> 8);
                    rwData[2] = (byte)(smLenth >> 16);
                    rwData[3] = (byte)(smLenth >> 24);

                    rwDataIndex = 4;
                }
                int nLen = cfgStream.Read(rwData, rwDataIndex, 1000 - rwDataIndex);

                rwDataIndex += nLen;
                smIndex += nLen;

                serialPortInfoFrame.SetData(rwData, rwDataIndex);
                serialPortInfoFrame.RegisterNumber = rwDataIndex;
                serialPortInfoFrame.DataLenth = rwDataIndex;

                serialPortInfoFrame.GenerateOutputByteStream();
                serialPortInfoFrame.SendData();
            }
        }



        /// <summary>
        /// Matches the reply's function code 70 and start address against the current rwIndex, so
        /// it must be checked before FinishWriteCfgStream increments rwIndex.
        /// </summary>
        public bool IsResponseToWBinaryCfgStream
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return (tcpInfoFrame.FuncCode == 70 &&
                            tcpInfoFrame.StartAddr == 40960 + 1 * rwIndex);
                else
                    return (serialPortInfoFrame.FuncCode == 70 &&
                            serialPortInfoFrame.StartAddr == 40960 + 1 * rwIndex);

            }
        }
        /// <summary>
        /// Increments rwIndex every time it is read, then reports whether all smLenth bytes have
        /// been sent.
        /// </summary>
        public bool FinishWriteCfgStream
        {
            get
            {
                rwIndex++;
                return (smIndex >= smLenth);
            }
        }

        /// <summary>
        /// Clears the chunk counter and byte count. smLenth is kept, since it comes from the stream
        /// or from the first read reply.
        /// </summary>
        public void ResetRWCfgStreamFlag()
        {
            rwIndex = 0;
            smIndex = 0;
        }

        /// <summary>
        /// Requests one chunk of the stored stream. Chunk 0 reads the 4 length bytes at 40960.
        /// Chunk 1 reads 40960 again, this time the header plus up to 996 data bytes. Chunk n &gt;
        /// 1 reads address 40960 + n - 1 for the remaining bytes, up to 1000. Example for smLenth
        /// 2500: 4 bytes, then 1000 at 40960, 1000 at 40961 and 504 at 40962, mirroring the write
        /// layout.
        /// </summary>
        public void ReadBinaryCfgStream()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                tcpInfoFrame.IncrementTransactionID();
                tcpInfoFrame.ProtocolID = 0;
                // A read request's length field is fixed at 6.
                tcpInfoFrame.Lenth = 6;
                tcpInfoFrame.UnitID = 2;
                tcpInfoFrame.FuncCode = 69;//编码文件头是一体化搬移到文件的所谓+4(搬移编码后的文件大小)
                if (rwIndex == 0)
                {
                    tcpInfoFrame.StartAddr = 40960 + 1 * rwIndex;
                    tcpInfoFrame.RegisterNumber = 4;
                }
                else
                {
                    // For rwIndex 1 this is 40960 again: the header chunk is re-read together with
                    // the first data.
                    tcpInfoFrame.StartAddr = 40960 + 1 * rwIndex - 1;
                    if (rwIndex == 1)
                    {
                        // With smLenth 300, the second request asks for 304 bytes, the whole
                        // stream plus its header.
                        if (4 + smLenth <= 1000)
                            tcpInfoFrame.RegisterNumber = (Int32)(4 + smLenth);
                        else
                            tcpInfoFrame.RegisterNumber = 1000;
                    }
                    else
                    {
                        // Later chunks ask for whatever remains, capped at 1000.
                        if (smLenth - smIndex <= 1000)
                            tcpInfoFrame.RegisterNumber = (Int32)(smLenth - smIndex);
                        else
                            tcpInfoFrame.RegisterNumber = 1000;
                    }
                }
                tcpInfoFrame.GenerateOutputByteStream();
                tcpInfoFrame.SendData();
            }
            else
            {
                // The serial branch computes the same addresses and counts, without the
                // transaction and length fields.
                serialPortInfoFrame.UnitID = 2;
                serialPortInfoFrame.FuncCode = 69;//编码文件头是一体化搬移到文件的所谓+2(搬移编码后的文件大小)
                if (rwIndex == 0)
                {
                    serialPortInfoFrame.StartAddr = 40960 + 1 * rwIndex;
                    serialPortInfoFrame.RegisterNumber = 4;
                }
                else
                {
                    serialPortInfoFrame.StartAddr = 40960 + 1 * rwIndex - 1;


                    if (rwIndex == 1)
                    {
                        if (4 + smLenth <= 1000)
                        {
                            serialPortInfoFrame.RegisterNumber = (Int32)(4 + smLenth);

                        }
                        else
                        {
                            serialPortInfoFrame.RegisterNumber = 1000;
                        }
                    }
                    else
                    {
                        if (smLenth - smIndex <= 1000)
                        {
                            serialPortInfoFrame.RegisterNumber = (Int32)(smLenth - smIndex);
                        }
                        else
                        {
                            serialPortInfoFrame.RegisterNumber = 1000;
                        }
                    }
                }
                serialPortInfoFrame.GenerateOutputByteStream();
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Expects function code 69 and the address the request used: 40960 for chunks 0 and 1,
        /// 40960 + rwIndex - 1 after that.
        /// </summary>
        public bool IsResponseToRBinaryCfgStream
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    int nStartAddr = 40960;
                    if (rwIndex > 1)
                        nStartAddr += rwIndex - 1;

                    return (tcpInfoFrame.FuncCode == 69 && tcpInfoFrame.StartAddr == nStartAddr);
                }
                else
                {
                    int nStartAddr = 40960;
                    if (rwIndex > 1)
                        nStartAddr += rwIndex - 1;
                    return (serialPortInfoFrame.FuncCode == 69 && serialPortInfoFrame.StartAddr == nStartAddr);
                }
            }
        }

        /// <summary>
        /// Chunk 0 decodes smLenth little-endian from the first four bytes. Chunk 1 skips those
        /// four bytes and writes the rest. Later chunks write all their data. In the inverted mode
        /// the data goes through InvertDataByBit and into iCfgStream, otherwise straight into
        /// cfgStream.
        /// </summary>
        public void ParseBinaryCfgStream()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    tcpInfoFrame.InvertDataByBit();
                    if (rwIndex == 0)
                    {
                        // Example: bytes 0x2C 0x01 0x00 0x00 give 300.
                        smLenth = (tcpInfoFrame.Data[0] +
                                (tcpInfoFrame.Data[1] << 8) +
                                (tcpInfoFrame.Data[2] << 16) +
                                (tcpInfoFrame.Data[3] << 24));
                    }
                    else if (rwIndex == 1)
                    {
                        // smIndex grows by the bytes written, so FinishReadCfgStream counts stream
                        // payload only, not the header.
                        iCfgStream.Write(tcpInfoFrame.Data, 4, tcpInfoFrame.DataLenth - 4);
                        smIndex += (tcpInfoFrame.DataLenth - 4);
                    }
                    else
                    {
                        iCfgStream.Write(tcpInfoFrame.Data, 0, tcpInfoFrame.DataLenth);
                        smIndex += (tcpInfoFrame.DataLenth);
                    }
                }
                else
                {
                    // Same layout outside the inverted mode, written into cfgStream without
                    // inversion.
                    if (rwIndex == 0)
                    {
                        smLenth = (tcpInfoFrame.Data[0] +
                                (tcpInfoFrame.Data[1] << 8) +
                                (tcpInfoFrame.Data[2] << 16) +
                                (tcpInfoFrame.Data[3] << 24));
                    }
                    else if (rwIndex == 1)
                    {
                        cfgStream.Write(tcpInfoFrame.Data, 4, tcpInfoFrame.DataLenth - 4);
                        smIndex += (tcpInfoFrame.DataLenth - 4);
                    }
                    else
                    {
                        cfgStream.Write(tcpInfoFrame.Data, 0, tcpInfoFrame.DataLenth);
                        smIndex += (tcpInfoFrame.DataLenth);
                    }
                }

            }
            else
            {
                // The serial branch repeats both layouts on the serial frame.
                if (OutputMode == InvertedOutputMode)
                {
                    serialPortInfoFrame.InvertDataByBit();
                    if (rwIndex == 0)
                    {
                        smLenth = (serialPortInfoFrame.Data[0] +
                                (serialPortInfoFrame.Data[1] << 8) +
                                (serialPortInfoFrame.Data[2] << 16) +
                                (serialPortInfoFrame.Data[3] << 24));
                    }
                    else if (rwIndex == 1)
                    {
                        iCfgStream.Write(serialPortInfoFrame.Data, 4, serialPortInfoFrame.DataLenth - 4);
                        smIndex += (serialPortInfoFrame.DataLenth - 4);
                    }
                    else
                    {
                        iCfgStream.Write(serialPortInfoFrame.Data, 0, serialPortInfoFrame.DataLenth);
                        smIndex += (serialPortInfoFrame.DataLenth);
                    }
                }
                else
                {
                    if (rwIndex == 0)
                    {
                        smLenth = (serialPortInfoFrame.Data[0] +
                                (serialPortInfoFrame.Data[1] << 8) +
                                (serialPortInfoFrame.Data[2] << 16) +
                                (serialPortInfoFrame.Data[3] << 24));
                    }
                    else if (rwIndex == 1)
                    {
                        cfgStream.Write(serialPortInfoFrame.Data, 4, serialPortInfoFrame.DataLenth - 4);
                        smIndex += (serialPortInfoFrame.DataLenth - 4);
                    }
                    else
                    {
                        cfgStream.Write(serialPortInfoFrame.Data, 0, serialPortInfoFrame.DataLenth);
                        smIndex += (serialPortInfoFrame.DataLenth);
                    }
                }
            }
        }

        /// <summary>
        /// Same shape as FinishWriteCfgStream. After the length reply (rwIndex 0 to 1) it already
        /// returns true when smLenth is 0.
        /// </summary>
        public bool FinishReadCfgStream
        {
            get
            {
                rwIndex++;
                return (smIndex >= smLenth);
            }
        }


        public void OpenTcp(System.Net.IPAddress address, int port)
        {
            tcpInfoFrame.Open(address, port);
        }

        public void OpenSerialPort(String portName, int baudRate)
        {
            serialPortInfoFrame.Open(portName, baudRate);
        }

        public void OpenSerialPort(String portName)
        {
            serialPortInfoFrame.Open(portName);
        }

        /// <summary>
        /// TCP only: resends the frame exactly as last built.
        /// </summary>
        public void ReSendData()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                tcpInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Closes the active transport and both configuration streams, then zeroes four stored
        /// flags. With outputModeFlag back at 0, the read and parse methods stop taking their
        /// inverted branches.
        /// </summary>
        public void Close()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (tcpInfoFrame != null)
                {
                    tcpInfoFrame.Close();
                }
            }
            else
            {
                serialPortInfoFrame.Close();
            }

            // The streams are closed whatever the connection mode.
            if (iCfgStream != null)
            {
                iCfgStream.Close();
            }
            if (cfgStream != null)
            {
                cfgStream.Close();
            }
            outputModeFlag.Flag = 0;
            runModeFlag.Flag = 0;
            connectFlag.Flag = 0;
            configValidity.Validity = 0;
        }

        public bool Opened
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.Opened;
                else
                    return serialPortInfoFrame.Opened;
            }
        }

        /// <summary>
        /// Appends incoming data to recvBuffer at recvIndex and hands the buffer to the frame's
        /// handler with recvIndex by reference; whatever index the handler leaves is where the next
        /// receive continues. Returns the byte count of this receive only.
        /// </summary>
        public int ReceiveData()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                // The requested size 4096 - recvIndex keeps the receive inside the buffer.
                recvCount = tcpInfoFrame.Receive(recvBuffer, recvIndex, 4096 - recvIndex, SocketFlags.None);
                recvIndex += recvCount;
                tcpInfoFrame.ReceivedDataHandle(recvBuffer, ref recvIndex);
                return recvCount;
            }
            else
            {
                // The serial receive follows the same buffer rules.
                recvCount = serialPortInfoFrame.Receive(recvBuffer, recvIndex, 4096 - recvIndex);
                recvIndex += recvCount;
                serialPortInfoFrame.ReceivedDataHandle(recvBuffer, ref recvIndex);
                return recvCount;
            }
        }

        /// <summary>
        /// 下载配置
        /// </summary>
        /// <returns></returns>

        public bool WriteCfgHandle(out int nErrType)
        {
            // Download handler. Write steps, in order: 1 system info acknowledged, 2 module list,
            // 3 other attributes, 22 checksum, 24 USB, 25 TCP, 26 CAN or 27 RS485, 28 network
            // parameters, 4 node pairs, 5 element libraries, 6 function libraries, 7 stream
            // chunks, 8 run mode 0x02, 9 run-mode poll. Steps 10 to 20 then read everything back
            // in the inverted mode, and step 21 writes output mode 0. It returns true only after
            // step 21 is acknowledged; every error goes out through nErrType with a false return.
            nErrType = 0;
            // This step only checks the acknowledgement; the system-info write itself is sent
            // before this method is first called.
            if (MasterCmdSerialNumber == 1)
            {
                //检查系统信息写
                if (IsResponseToWSystemInfo)
                {
                    MasterCmdSerialNumber = 2;
                    WriteModuleLinkInfos();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 2)
            {
                //检查系统信息写
                if (IsResponseToWModuleLinkInfos)
                {
                    MasterCmdSerialNumber = 3;
                    WriteModuleOtherAttris();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 3)
            {
                // Other attributes are checked strictly: a missing acknowledgement reports 5009,
                // unlike the neighbouring steps.
                if (IsResponseToWModuleOtherAttris)
                {
                    MasterCmdSerialNumber = 22;
                    // The checksum is computed only now, after the libraries have been built, and
                    // written at once.
                    GenerateWSysCheckSum();
                    WriteSysCheckSum();
                    return false;
                }
                else
                {
                    // The error is reported, but the step stays at 3 and the method still returns
                    // false.
                    nErrType = 5009;
                }
            }
            else if (MasterCmdSerialNumber == 22)
            {
                // Unacknowledged replies in this and most later steps leave the step unchanged
                // without setting an error, so the same check repeats on the next call.
                if (this.IsResponseToWSysCheckSum)
                {
                    MasterCmdSerialNumber = 24;
                    WriteInterfaceConfig_allConfig(JALRATOInterfaceType.USB);
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 24)
            {
                if (IsResponseToWUSBInterfaceConfig)
                {
                    MasterCmdSerialNumber = 25;
                    WriteInterfaceConfig_allConfig(JALRATOInterfaceType.TCP);
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 25)
            {
                if (IsResponseToWTCPInterfaceConfig)
                {
                    // A TYPE_MC12 main module takes the CAN branch; every other type takes RS485.
                    // The read-back at step 30 branches the same way.
                    if (systemInfo.ModuleType == ModuleType.TYPE_MC12)
                    {
                        masterCmdSerialNumber = 26;
                        WriteInterfaceConfig_allConfig(JALRATOInterfaceType.CAN);
                    }
                    else
                    {
                        masterCmdSerialNumber = 27;
                        WriteInterfaceConfig_allConfig(JALRATOInterfaceType.RS485);
                    }

                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 26)
            {
                if (IsResponseToWCANInterfaceConfig)
                {
                    MasterCmdSerialNumber = 28;
                    WriteNetworkParsConfig();
                    return false;
                }
            }

            else if (MasterCmdSerialNumber == 27)
            {
                if (IsResponseToWRS485InterfaceConfig)
                {
                    MasterCmdSerialNumber = 28;
                    WriteNetworkParsConfig();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 28)
            {
                // Network parameters are the last configuration block before the libraries.
                if (IsResponseToWNetworkPars)
                {
                    MasterCmdSerialNumber = 4;
                    WriteEquivalentNodePairs();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 4)
            {
                if (IsResponseToWEquivalentNodePairs)
                {
                    MasterCmdSerialNumber = 5;
                    // The cursors are reset so the element pass starts at library 0, element 0.
                    ResetWRLibFlag();
                    WriteElementLibrary();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 5)
            {
                if (IsResponseToWElementLibrary)
                {
                    // FinishWriteElementLibrary advances the cursors as a side effect, so it is
                    // read exactly once per acknowledged element.
                    if (FinishWriteElementLibrary == false)
                        WriteElementLibrary();
                    else
                    {
                        ResetWRLibFlag();
                        MasterCmdSerialNumber = 6;
                        WriteFuncLiabrary();
                    }
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 6)
            {
                if (IsResponseToWFuncLibrary)
                {
                    // Same pattern for the function libraries, ending after ValidFuncLibCnt
                    // libraries.
                    if (FinishWriteFuncLibrary == false)
                        WriteFuncLiabrary();
                    else
                    {
                        MasterCmdSerialNumber = 7;
                        ResetRWCfgStreamFlag();
                        // The stream counters are reset so the first chunk carries the length
                        // header.
                        WriteBinaryCfgStream();
                    }
                }
            }
            else if (MasterCmdSerialNumber == 7)
            {
                if (IsResponseToWBinaryCfgStream)
                {
                    // FinishWriteCfgStream increments rwIndex, so IsResponseToWBinaryCfgStream has
                    // to be checked first, as it is here.
                    if (FinishWriteCfgStream == false)
                        WriteBinaryCfgStream();
                    else
                    {
                        MasterCmdSerialNumber = 8;
                        // 0x02 is written only after the last stream chunk has been acknowledged.
                        WriteRunModeFlag(0x02);
                    }
                }
            }
            else if (MasterCmdSerialNumber == 8)
            {
                if (IsResponseToWRunModeFlag)
                {
                    MasterCmdSerialNumber = 9;
                    ReadRunModeFlag();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 9)
            {
                if (IsResponseToRRunModeFlag)
                {
                    // ParseRunMode fills runModeFlag only outside the inverted mode; the switch to
                    // the inverted value happens only at step 9, after this check.
                    ParseRunMode();

                    // Flag 7 moves on to the read-back by writing InvertedOutputMode. Flags 6 or 0
                    // report 5001 and flag 10 reports 5013. Any other value blocks the calling
                    // thread for 2 s and polls again from step 9.
                    if (runModeFlag.Flag == 7)
                    {
                        MasterCmdSerialNumber = 10;
                        WriteOutputModeFlag(InvertedOutputMode);
                    }
                    else if (runModeFlag.Flag == 6
                            || runModeFlag.Flag == 0)
                    {
                        // On these errors the step stays at 9 and the method returns false, so
                        // nErrType is the only sign of the failure.
                        nErrType = 5001;
                    }
                    else if (runModeFlag.Flag == 10)
                        nErrType = 5013;
                    else
                    {
                        Thread.Sleep(2000);
                        ReadRunModeFlag();
                    }

                    return false;
                }
            }
            //cpu消息序列8
            else if (MasterCmdSerialNumber == 10)
            {
                // Steps 11 to 20 use read and parse methods that branch on OutputMode. With the
                // inverted value stored at step 9, they fill the i-prefixed mirrors, and steps 12
                // and 16 check the mirrors' counts accordingly.
                if (IsResponseToWOutputModeFlag)
                {
                    MasterCmdSerialNumber = 11;
                    ReadSystemInfo(false);
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 11)
            {
                //检查系统信息读
                if (IsResponseToRSystemInfo)
                {
                    ParseSystemInfo(false);
                    MasterCmdSerialNumber = 12;
                    ReadModuleLinkInfoCount(false);
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 12)
            {
                //检查模块计数读
                if (IsResponseToRModuleLinkInfoCount)
                {
                    ParseModuleLinkInfoCount(false);
                    // In the inverted mode the count lands in iModuleLinkInfos, so that is what
                    // decides whether step 13 runs.
                    if (iModuleLinkInfos.Count > 0)
                    {
                        MasterCmdSerialNumber = 13;
                        ReadModuleLinkInfos(false);
                    }
                    else
                    {
                        MasterCmdSerialNumber = 14;
                        ReadModuleOtherAttris();
                    }
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 13)
            {
                //检查模块信息读
                if (IsResponseToRModuleLinkInfos)
                {
                    ParseModuleLinkInfos(false);
                    MasterCmdSerialNumber = 14;
                    ReadModuleOtherAttris();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 14)
            {
                if (IsResponseToRModuleOtherAttris)
                {
                    ParseModuleOtherAttris();
                    // The checksum read follows the attributes here, the reverse of the write
                    // order.
                    MasterCmdSerialNumber = 23;
                    ReadSysCheckSum();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 23)
            {
                if (IsResponseToRSysCheckSum)
                {
                    ParseSysCheckSum();
                    MasterCmdSerialNumber = 29;
                    ReadInterfaceParasConfig_allConfig(JALRATOInterfaceType.USB);
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 29)
            {
                if (IsResponseToRUSBInterfaceParasConfig)
                {
                    ParseInterfaceParasConfig_allConfig(JALRATOInterfaceType.USB);
                    MasterCmdSerialNumber = 30;
                    ReadInterfaceParasConfig_allConfig(JALRATOInterfaceType.TCP);
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 30)
            {
                if (IsResponseToRTCPInterfaceParasConfig)
                {
                    ParseInterfaceParasConfig_allConfig(JALRATOInterfaceType.TCP);
                    // Same TYPE_MC12 split as the write at step 25.
                    if (systemInfo.ModuleType == ModuleType.TYPE_MC12)
                    {
                        MasterCmdSerialNumber = 31;

                        ReadInterfaceParasConfig_allConfig(JALRATOInterfaceType.CAN);
                        return false;
                    }
                    else
                    {
                        MasterCmdSerialNumber = 32;

                        ReadInterfaceParasConfig_allConfig(JALRATOInterfaceType.RS485);
                        return false;
                    }
                }
            }
            else if (MasterCmdSerialNumber == 31)
            {
                if (IsResponseToRCANInterfaceParasConfig)
                {
                    ParseInterfaceParasConfig_allConfig(JALRATOInterfaceType.CAN);
                    MasterCmdSerialNumber = 33;
                    ReadNetworkPars();

                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 32)
            {
                if (IsResponseToRRS485InterfaceParasConfig)
                {
                    ParseInterfaceParasConfig_allConfig(JALRATOInterfaceType.RS485);
                    MasterCmdSerialNumber = 33;
                    ReadNetworkPars();

                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 33)
            {
                if (IsResponseToRNetworkPars)
                {
                    ParseNetworkPars();

                    // Network parameters lead into the node-pair read, as in the write order.
                    MasterCmdSerialNumber = 16;
                    ReadEquivalentNodePairsCount();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 16)
            {
                //检查电路月计数读
                if (IsResponseToREquivalentNodePairsCount)
                {
                    ParseEquivalentNodePairsCount();
                    // The mirror's count decides whether the pair list is read or skipped.
                    if (iEquivalentNodePairs.PairsCount > 0)
                    {
                        MasterCmdSerialNumber = 17;
                        ReadEquivalentNodePairs();
                    }
                    else
                    {
                        MasterCmdSerialNumber = 18;
                        ResetWRLibFlag();
                        ReadElementLibrary();
                    }
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 17)
            {
                //检查编译库读
                if (IsResponseToREquivalentNodePairs)
                {
                    ParseEquivalentNodePairs();
                    MasterCmdSerialNumber = 18;
                    ResetWRLibFlag();
                    ReadElementLibrary();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 18)
            {
                if (IsResponseToRElementLibrary)
                {
                    // A non-zero parse result stops the pass without advancing: the step stays at
                    // 18 and the code comes back through nErrType.
                    nErrType = ParseElementLibrary();
                    if (nErrType == 0)
                    {
                        // FinishReadElementLibrary advances the cursors and may switch elementLib
                        // to the next library.
                        if (FinishReadElementLibrary == false)
                            ReadElementLibrary();
                        else
                        {
                            ResetWRLibFlag();
                            MasterCmdSerialNumber = 19;
                            ReadFuncLiabrary();
                        }
                    }
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 19)
            {
                if (IsResponseToRFuncLibrary)
                {
                    // ParseFunctionLibrary returns 0 after dropping a parse exception, so such a
                    // reply counts as success here.
                    nErrType = ParseFuncLibrary();
                    if (nErrType == 0)
                    {
                        if (FinishReadFuncLibrary == false)
                            ReadFuncLiabrary();
                        else
                        {
                            ResetRWCfgStreamFlag();
                            MasterCmdSerialNumber = 20;
                            ReadBinaryCfgStream();
                        }
                    }
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 20)
            {
                if (IsResponseToRBinaryCfgStream)
                {
                    // Parsing uses rwIndex before FinishReadCfgStream increments it, which keeps
                    // chunks 0 and 1 apart from the data chunks.
                    ParseBinaryCfgStream();
                    if (FinishReadCfgStream == false)
                        ReadBinaryCfgStream();
                    else
                    {
                        MasterCmdSerialNumber = 21;
                        // Switches the device back out of the inverted mode. Step 21 resends this
                        // write until it is acknowledged.
                        WriteOutputModeFlag(0);
                    }
                }
            }
            else if (MasterCmdSerialNumber == 21)
            {
                // The only path on which this handler returns true.
                if (IsResponseToWOutputModeFlag)
                    return true;
                else
                    WriteOutputModeFlag(0);
            }
            return false;
        }

        /// <summary>
        /// 下载读回配置
        /// </summary>
        /// <returns></returns>
        public bool ReadCfgHandle(out int nErrType)
        {
            // Read-back without the inverted mode, with two entry points. Step 13 queries the
            // device's own module description into the query copies, then steps 14, 15 and 12 read
            // the module list and validity and write output mode 0. Step 1 onward compares the
            // device's modules with the configuration and, if they match, reads serial numbers,
            // checksum, attributes, interfaces, network parameters, node pairs, libraries and the
            // stream into the normal objects. Returns true when finished or on a module mismatch
            // (5004, 5005, 5006).
            nErrType = 0;
            // Step 1 waits for the output-mode write acknowledgement, whether it was sent at step
            // 12 or before this handler started.
            if (MasterCmdSerialNumber == 1)
            {
                if (IsResponseToWOutputModeFlag)
                {
                    MasterCmdSerialNumber = 2;
                    ReadSystemInfo(false);//检查设备信息存储模式
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 2)
            {
                //检查设备信息存储模式
                if (IsResponseToRSystemInfo)
                {
                    ParseSystemInfo(false);
                    // A differing main-module model ends the read with 5004 and marks the
                    // configuration as inconsistent on the form.
                    if (BeEqualOfTwoMainMdlInfo()) //所知:检查主模块信息是否与编辑视图中主模块信息内容相同；
                    {
                        m_frmMain.BeConsistencyPhysWithCfg = true;
                        MasterCmdSerialNumber = 3;
                        ReadModuleLinkInfoCount(false);//检查拓展模块数量
                        return false;
                    }
                    else
                    {
                        nErrType = 5004;
                        m_frmMain.BeConsistencyPhysWithCfg = false;
                        // Returns true at once, so nothing past the main module is read.
                        return true;
                    }
                }
            }
            else if (MasterCmdSerialNumber == 3)
            {
                //检查拓展模块数量
                if (IsResponseToRModuleLinkInfoCount)
                {
                    ParseModuleLinkInfoCount(false);

                    // Continues when the two expansion counts agree or when the configuration has
                    // any expansion modules at all. Only a configured count of 0 with a differing
                    // device count ends with 5005. A configured count above 0 always goes on to
                    // step 4, where the counts are compared again.
                    if (BeEqualOfTwoExMdlCount() || moduleLinkInfos.Count > 0)
                    {
                        m_frmMain.BeConsistencyPhysWithCfg = true;
                        if (moduleLinkInfos.Count > 0)
                        {
                            MasterCmdSerialNumber = 4;
                            ReadModuleLinkInfos(false);//检查拓展模块信息
                        }
                        else
                        {
                            MasterCmdSerialNumber = 5;
                            ReadModuleLinkSnInfoCount();//检查拓展模块序列号数量
                        }
                        return false;
                    }
                    else
                    {
                        m_frmMain.BeConsistencyPhysWithCfg = false;
                        nErrType = 5005;
                        return true;
                    }
                }
            }
            else if (MasterCmdSerialNumber == 4)
            {
                if (IsResponseToRModuleLinkInfos)
                {
                    ParseModuleLinkInfos(false);
                    // Here the counts must agree and every model number must match position by
                    // position; otherwise the read ends with 5006.
                    if (BeEqualOfTwoExMdlCount() == false)
                    {
                        m_frmMain.BeConsistencyPhysWithCfg = false;
                        nErrType = 5006;
                        return true;
                    }
                    else if (BeEqualOfTwoExMdlInfo())
                    {
                        m_frmMain.BeConsistencyPhysWithCfg = true;
                        MasterCmdSerialNumber = 5;
                        ReadModuleLinkSnInfoCount();//检查拓展模块序列号数量
                        return false;
                    }
                    else
                    {
                        m_frmMain.BeConsistencyPhysWithCfg = false;
                        nErrType = 5006;
                        return true;
                    }
                }
            }
            else if (MasterCmdSerialNumber == 5)
            {
                if (IsResponseToRModuleLinkSnInfoCount)
                {
                    ParseModuleLinkSnInfoCount();
                    // Serial numbers are optional: a count of 0 goes straight to the checksum at
                    // step 22.
                    if (moduleLinkSnInfos.Count > 0)
                    {
                        MasterCmdSerialNumber = 6;
                        ReadModuleLinkSnInfos();
                    }
                    else
                    {
                        MasterCmdSerialNumber = 22;
                        ReadSysCheckSum();
                    }
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 6)
            {
                if (IsResponseToRModuleLinkSnInfos)
                {
                    ParseModuleLinkSnInfos();
                    MasterCmdSerialNumber = 22;
                    ReadSysCheckSum();

                    return false;
                }
            }

            else if (MasterCmdSerialNumber == 22)
            {
                if (IsResponseToRSysCheckSum)
                {
                    // Replaces syschecksum with the device's values.
                    ParseSysCheckSum();
                    MasterCmdSerialNumber = 23;
                    ReadModuleOtherAttris();


                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 23)
            {
                if (IsResponseToRModuleOtherAttris)
                {
                    ParseModuleOtherAttris();
                    MasterCmdSerialNumber = 24;
                    ReadInterfaceParasConfig_allConfig(JALRATOInterfaceType.USB);



                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 24)
            {
                if (IsResponseToRUSBInterfaceParasConfig)
                {
                    ParseInterfaceParasConfig_allConfig(JALRATOInterfaceType.USB);
                    MasterCmdSerialNumber = 25;
                    ReadInterfaceParasConfig_allConfig(JALRATOInterfaceType.TCP);


                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 25)
            {
                if (IsResponseToRTCPInterfaceParasConfig)
                {
                    ParseInterfaceParasConfig_allConfig(JALRATOInterfaceType.TCP);
                    // Same TYPE_MC12 split between CAN and RS485 as in the download.
                    if (systemInfo.ModuleType == ModuleType.TYPE_MC12)
                    {
                        MasterCmdSerialNumber = 26;
                        ReadInterfaceParasConfig_allConfig(JALRATOInterfaceType.CAN);

                        return false;
                    }
                    else
                    {
                        MasterCmdSerialNumber = 27;
                        ReadInterfaceParasConfig_allConfig(JALRATOInterfaceType.RS485);

                        return false;
                    }
                }
            }
            else if (MasterCmdSerialNumber == 26)
            {
                if (IsResponseToRCANInterfaceParasConfig)
                {
                    ParseInterfaceParasConfig_allConfig(JALRATOInterfaceType.CAN);
                    MasterCmdSerialNumber = 28;
                    ReadNetworkPars();

                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 27)
            {
                if (IsResponseToRRS485InterfaceParasConfig)
                {
                    ParseInterfaceParasConfig_allConfig(JALRATOInterfaceType.RS485);
                    MasterCmdSerialNumber = 28;
                    ReadNetworkPars();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 28)
            {
                if (IsResponseToRNetworkPars)
                {
                    ParseNetworkPars();
                    // Network parameters lead into the node pairs, as in the download.
                    MasterCmdSerialNumber = 7;
                    ReadEquivalentNodePairsCount();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 7)
            {
                //检查电路月计数读
                if (IsResponseToREquivalentNodePairsCount)
                {
                    ParseEquivalentNodePairsCount();
                    // Outside the inverted mode the count parses into equivalentNodePairs, so the
                    // configured pair set's count decides here.
                    if (equivalentNodePairs.PairsCount > 0)
                    {
                        MasterCmdSerialNumber = 8;
                        ReadEquivalentNodePairs();
                    }
                    else
                    {
                        MasterCmdSerialNumber = 9;
                        ResetWRLibFlag();
                        ReadElementLibrary();
                    }
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 8)
            {
                //检查编译库读
                if (IsResponseToREquivalentNodePairs)
                {
                    ParseEquivalentNodePairs();
                    MasterCmdSerialNumber = 9;
                    ResetWRLibFlag();
                    ReadElementLibrary();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 9)
            {
                if (IsResponseToRElementLibrary)
                {
                    // Unlike WriteCfgHandle, this step does not check the element parse result.
                    ParseElementLibrary();
                    if (FinishReadElementLibrary == false)
                        ReadElementLibrary();
                    else
                    {
                        ResetWRLibFlag();
                        MasterCmdSerialNumber = 10;
                        ReadFuncLiabrary();
                    }
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 10)
            {
                if (IsResponseToRFuncLibrary)
                {
                    // Function-library parse results are checked, and a non-zero one holds the
                    // step at 10.
                    nErrType = ParseFuncLibrary();
                    if (nErrType == 0)
                    {
                        if (FinishReadFuncLibrary == false)
                            ReadFuncLiabrary();
                        else
                        {
                            MasterCmdSerialNumber = 11;

                            ResetRWCfgStreamFlag();
                            ReadBinaryCfgStream();
                        }
                    }

                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 11)
            {
                //检查搬移
                if (IsResponseToRBinaryCfgStream)
                {
                    // Ends with true as soon as the last chunk has been stored; no output-mode
                    // write follows in this handler.
                    ParseBinaryCfgStream();
                    if (FinishReadCfgStream == false)
                        ReadBinaryCfgStream();
                    else
                        return true;
                }
            }
            else if (MasterCmdSerialNumber == 12)
            {
                // End of the query path. After reading validity it writes output mode 0 and
                // re-enters at step 1, which starts the full comparison.
                if (IsResponseToRValidity)
                {
                    ParseValidity();
                    MasterCmdSerialNumber = 1;
                    WriteOutputModeFlag(0);
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 13)
            {
                // Entry point of the query path; the system-info query request has been sent
                // before this step is reached.
                if (IsResponseToRSystemInfo_query)
                {
                    ParseSystemInfo(true);
                    MasterCmdSerialNumber = 14;
                    ReadModuleLinkInfoCount(true);
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 14)
            {
                if (IsResponseToRModuleLinkInfoCount_query)
                {
                    ParseModuleLinkInfoCount(true);
                    // If the device reports no expansion modules, the read goes straight to
                    // validity.
                    if (moduleLinkInfosForQuery.Count > 0)
                    {
                        MasterCmdSerialNumber = 15;
                        ReadModuleLinkInfos(true);
                    }
                    else
                    {
                        MasterCmdSerialNumber = 12;
                        ReadValidity();
                    }
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 15)
            {
                if (IsResponseToRModuleLinkInfos_query)
                {
                    ParseModuleLinkInfos(true);
                    MasterCmdSerialNumber = 12;
                    ReadValidity();
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Single-step check for MasterCmdSerialNumber 2. On a matching reply it parses into
        /// systemInfoForQuery and returns true; otherwise it returns false. nErrType is always 0.
        /// </summary>
        public bool ReadMainModule(out int nErrType)
        {
            nErrType = 0;
            if (MasterCmdSerialNumber == 2 && IsResponseToRSystemInfo_query)
            {
                ParseSystemInfo(true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Single-step counterpart for validity at step 1; nErrType is always 0 here as well.
        /// </summary>
        public bool ReadValidity(out int nErrType)
        {
            nErrType = 0;
            if (MasterCmdSerialNumber == 1 && IsResponseToRValidity)
            {
                ParseValidity();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checked by ConnectHandle at step 801.
        /// </summary>
        public bool IsResponseToWConnectFlag
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWConnectFlag();
                else
                    return serialPortInfoFrame.IsResponseToWConnectFlag();
            }
        }

        /// <summary>
        /// Public setters let callers place the library cursors directly. Otherwise they change
        /// only through ResetWRLibFlag and the Finish... properties.
        /// </summary>
        public int LibIndex
        {
            get { return libIndex; }
            set { libIndex = value; }
        }

        public int ElementIndex
        {
            get { return elementIndex; }
            set { elementIndex = value; }
        }

        /// <summary>
        /// The four StreamWriter properties pass straight through to the frames' logging writers,
        /// whatever connectMode is.
        /// </summary>
        public StreamWriter StreamWriter
        {
            get { return tcpInfoFrame.StreamWriter; }
            set { tcpInfoFrame.StreamWriter = value; }
        }

        public StreamWriter StreamWriterse
        {
            get { return serialPortInfoFrame.StreamWriter; }
            set { serialPortInfoFrame.StreamWriter = value; }
        }

        public StreamWriter StreamWriterRecv
        {
            get { return tcpInfoFrame.StreamWriter_recv; }
            set { tcpInfoFrame.StreamWriter_recv = value; }
        }

        public StreamWriter StreamWriterRecvse
        {
            get { return serialPortInfoFrame.StreamWriter_recv; }
            set { serialPortInfoFrame.StreamWriter_recv = value; }
        }

        /// <summary>
        /// Setting the stream records its Length as smLenth and rewinds it, so it must be seekable
        /// and hold the complete compiled output before a download starts.
        /// </summary>
        public Stream CfgStream
        {
            get { return cfgStream; }
            set
            {
                cfgStream = value;
                smLenth = cfgStream.Length;
                cfgStream.Position = 0;
            }
        }

        /// <summary>
        /// Unlike CfgStream, this setter neither reads the length nor rewinds;
        /// InvertedCfgEqualToDownCfg rewinds it before comparing.
        /// </summary>
        public Stream ICfgStream
        {
            get { return iCfgStream; }
            set { iCfgStream = value; }
        }

        /// <summary>
        /// Resets the active frame; Resetse below always resets the serial frame.
        /// </summary>
        public void Reset()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
                tcpInfoFrame.Reset();
            else
                serialPortInfoFrame.Reset();
        }

        public void Resetse()
        {
            serialPortInfoFrame.Reset();
        }

        public void ResetTransactionID()
        {
            tcpInfoFrame.TransactionID = -1;
        }

        /// <summary>
        /// 比较反算读回的配置与下载的配置是否一致
        /// </summary>
        public bool InvertedCfgEqualToDownCfg()
        {
            // Compares the downloaded configuration with the inverted read-back piece by piece and
            // returns false at the first difference. It needs a completed read-back, since
            // iElementLibList, iFuncLibraryArray and iCfgStream are dereferenced directly.
            if (!systemInfo.EqualsTo(iSystemInfo))
                return false;
            if (!moduleLinkInfos.EqualsTo(iModuleLinkInfos))
                return false;
            if (!equivalentNodePairs.EqualsTo(iEquivalentNodePairs))
                return false;

            // The two library lists must have the same length before their entries are compared by
            // position.
            if (elementLibList.Count != iElementLibList.Count)
                return false;
            for (int i = 0; i < elementLibList.Count; i++)
            {
                if (!elementLibList[i].EqualsTo(iElementLibList[i]))
                    return false;
            }

            // Function-library arrays must have the same length as well.
            if (funcLibraryArray.Length != iFuncLibraryArray.Length)
                return false;
            for (int i = 0; i < funcLibraryArray.Length; i++)
            {
                // Slots whose header address is 0 are skipped, so an unused slot does not fail the
                // comparison.
                if (funcLibraryArray[i].Header.ModbusAddr != 0 && !funcLibraryArray[i].EqualsTo(iFuncLibraryArray[i]))
                    return false;
            }

            // The checksum, attributes and USB and TCP parameters are always compared.
            if (!syschecksum.EqualsTo(iSyschecksum))
                return false;
            if (!moduleOtherAttris.EqualsTo(iModuleOtherAttris))
                return false;
            if (!_USBInterfaceParas.EqualsTo(_iUSBInterfaceParas))
                return false;
            if (!_TCPInterfacePars.EqualsTo(_iTCPInterfacePars))
                return false;

            // CAN parameters are compared only for a TYPE_MC12 main module and RS485 only for
            // TYPE_MC20; any other type compares neither.
            if (systemInfo.ModuleType == ModuleType.TYPE_MC12)
            {
                if (!_CANInterfaceParas.EqualsTo(_iCANInterfaceParas))
                    return false;
            }
            else if (systemInfo.ModuleType == ModuleType.TYPE_MC20 && !_RS485InterfaceParas.EqualsTo(_iRS485InterfaceParas))
            {
                return false;
            }

            if (!networkPars.EqualsTo(iNetworkPars))
                return false;

            // Both streams are rewound and compared byte by byte. Afterwards they are left at the
            // end or just past the first differing byte, not rewound.
            cfgStream.Position = 0;
            iCfgStream.Position = 0;
            if (cfgStream.Length != iCfgStream.Length)
                return false;

            while (cfgStream.Position < cfgStream.Length)
            {
                if (cfgStream.ReadByte() != iCfgStream.ReadByte())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the configuration bytes of one element from the downloaded element libraries;
        /// the first index selects the library in elementLibList.
        /// </summary>
        public byte[] GetCpuElementCfg(int libIndex, int elementIndexInLib)
        {
            return elementLibList[libIndex].GetCpuElementCfg(elementIndexInLib);
        }

        /// <summary>
        /// Same request as ReadSystemInfo(true) outside the inverted mode, but it ignores
        /// OutputMode.
        /// </summary>
        public void QuerySystemInfo()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                systemInfoForQuery.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                systemInfoForQuery.GenerateRSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Used by the query steps of ReadCfgHandle, by ReadMainModule and by the compatibility
        /// handlers.
        /// </summary>
        public bool IsResponseToRSystemInfo_query
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRSystemInfo_query();
                else
                    return serialPortInfoFrame.IsResponseToRSystemInfo_query();
            }
        }

        public bool IsResponseToWLinkCheckModeFlag
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWLinkCheckModeFlag();
                else
                    return serialPortInfoFrame.IsResponseToWLinkCheckModeFlag();
            }
        }

        public bool IsResponseToRLinkCheckModeFlag
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRLinkCheckModeFlag();
                else
                    return serialPortInfoFrame.IsResponseToRLinkCheckModeFlag();
            }
        }

        /// <summary>
        /// Requests the link-check mode; CheckCompatibilityHandle polls it at step 103.
        /// </summary>
        public void ReadLinkCheckModeFlag()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                linkCheckModeFlag.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                linkCheckModeFlag.GenerateRSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Stores the flag and sends it. The compatibility handlers write 0x01 here and then poll
        /// with ReadLinkCheckModeFlag.
        /// </summary>
        public void WriteLinkCheckModeFlag(Byte flag)
        {
            linkCheckModeFlag.Flag = flag;
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                linkCheckModeFlag.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                linkCheckModeFlag.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// No inverted branch: the reply always parses into linkCheckModeFlag.
        /// </summary>
        public void ParseLinkCheckModeFlag()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
                linkCheckModeFlag.ParseFromTcpInfoFrame(tcpInfoFrame);
            else
                linkCheckModeFlag.ParseFromSeInfoFrame(serialPortInfoFrame);
        }

        public bool IsResponseToRModuleLinkInfos_query
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRModuleLinkInfos_query();
                else
                    return serialPortInfoFrame.IsResponseToRModuleLinkInfos_query();
            }
        }

        public bool IsResponseToRModuleLinkInfoCount_query
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRModuleLinkInfoCount_query();
                else
                    return serialPortInfoFrame.IsResponseToRModuleLinkInfoCount_query();
            }
        }

        /// <summary>
        /// 检查设备与编辑视图中模块的兼容性
        /// </summary>
        /// <returns></returns>
        public bool CheckCompatibilityHandle(out int nErrType)
        {
            // Compatibility check. Step 101 compares the device's main-module model with the
            // editor's, 102 waits for link-check mode 0x01 to be acknowledged, 103 polls the mode,
            // 104 compares the expansion counts and 105 compares the expansion models. Returns
            // true when done or on a mismatch (5004, 5005, 5006, 5007); unmatched replies keep the
            // step and return false.
            nErrType = 0;
            if (MasterCmdSerialNumber == 101)
            {
                if (IsResponseToRSystemInfo_query)
                {
                    ParseSystemInfo(true);

                    // The editor string is cut at the first '#', so "NAME#2" compares as "NAME";
                    // the device value is compared whole.
                    if (m_frmMain.GetCurrentMainModuleInfo().Split('#')[0] == systemInfoForQuery.ModelNumber)
                    {
                        MasterCmdSerialNumber = 102;
                        WriteLinkCheckModeFlag(0x01);
                    }
                    else
                    {
                        nErrType = 5004;
                        return true;
                    }
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 102)
            {
                if (IsResponseToWLinkCheckModeFlag)
                {
                    MasterCmdSerialNumber = 103;
                    ReadLinkCheckModeFlag();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 103)
            {
                if (IsResponseToRLinkCheckModeFlag)
                {
                    ParseLinkCheckModeFlag();
                    // Mode 0x02 proceeds, 0x03 blocks the calling thread for 2 s and polls again,
                    // and anything else ends with 5007.
                    if (linkCheckModeFlag.Flag == 0x02)
                    {
                        MasterCmdSerialNumber = 104;
                        ReadModuleLinkInfoCount(true);
                    }
                    else if (linkCheckModeFlag.Flag == 0x03)
                    {
                        Thread.Sleep(2000);
                        ReadLinkCheckModeFlag();
                    }
                    else
                    {
                        nErrType = 5007;

                        return true;
                    }
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 104)
            {
                if (IsResponseToRModuleLinkInfoCount_query)
                {
                    ParseModuleLinkInfoCount(true);

                    // The counts must match exactly; a match with zero modules ends successfully
                    // without reading any module info.
                    int nExCount = m_frmMain.GetCurrExModulesCount();
                    bool bExit = false;
                    if (nExCount == moduleLinkInfosForQuery.Count)
                    {
                        if (moduleLinkInfosForQuery.Count > 0)
                        {
                            bExit = false;
                            MasterCmdSerialNumber = 105;
                            ReadModuleLinkInfos(true);
                        }
                        else
                        {
                            bExit = true;
                        }
                    }
                    else
                    {
                        // A count mismatch ends with 5005 before any module info is read.
                        nErrType = 5005;
                        bExit = true;
                    }

                    if (bExit)
                        return true;
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 105)
            {
                if (IsResponseToRModuleLinkInfos_query)
                {
                    ParseModuleLinkInfos(true);

                    // Compares by position up to the length of the editor list, so the device list
                    // needs at least that many entries. An empty model on either side counts as a
                    // mismatch. The method returns true either way, with 5006 on the first
                    // mismatch.
                    List<String> currExModules = m_frmMain.GetCurrExModulesInfo();
                    for (int i = 0; i < currExModules.Count; i++)
                    {
                        String[] strArray = currExModules[i].Split('#');
                        String strFromReal = moduleLinkInfosForQuery[i].ModelNumber;
                        if (strArray[0] != String.Empty && strFromReal != String.Empty
                            && strArray[0] == strFromReal)
                        {

                        }
                        else
                        {
                            nErrType = 5006;
                            break;
                        }
                    }

                    // Reached whether or not a mismatch was found; nErrType carries the result.
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Same steps, checks and error codes as CheckCompatibilityHandle.
        /// </summary>
        public bool CheckCompatibilityHandleSe(out int nErrType)
        {
            nErrType = 0;
            if (MasterCmdSerialNumber == 101)
            {
                if (IsResponseToRSystemInfo_query)
                {
                    ParseSystemInfo(true);
                    if (m_frmMain.GetCurrentMainModuleInfo().Split('#')[0] == systemInfoForQuery.ModelNumber)
                    {
                        MasterCmdSerialNumber = 102;
                        WriteLinkCheckModeFlag(0x01);
                    }
                    else
                    {
                        nErrType = 5004;
                        return true;
                    }
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 102)
            {
                if (IsResponseToWLinkCheckModeFlag)
                {
                    MasterCmdSerialNumber = 103;
                    ReadLinkCheckModeFlag();
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 103)
            {
                if (IsResponseToRLinkCheckModeFlag)
                {
                    ParseLinkCheckModeFlag();
                    if (linkCheckModeFlag.Flag == 0x02)
                    {
                        MasterCmdSerialNumber = 104;
                        ReadModuleLinkInfoCount(true);
                    }
                    else if (linkCheckModeFlag.Flag == 0x03)
                    {
                        Thread.Sleep(2000);
                        ReadLinkCheckModeFlag();
                    }
                    else
                    {
                        nErrType = 5007;

                        return true;
                    }
                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 104)
            {
                if (IsResponseToRModuleLinkInfoCount_query)
                {
                    ParseModuleLinkInfoCount(true);

                    int nExCount = m_frmMain.GetCurrExModulesCount();
                    bool bExit = false;
                    if (nExCount == moduleLinkInfosForQuery.Count)
                    {
                        if (moduleLinkInfosForQuery.Count > 0)
                        {
                            bExit = false;
                            MasterCmdSerialNumber = 105;
                            ReadModuleLinkInfos(true);
                        }
                        else
                        {
                            bExit = true;
                        }
                    }
                    else
                    {
                        nErrType = 5005;
                        bExit = true;
                    }

                    if (bExit)
                        return true;

                    return false;
                }
            }
            else if (MasterCmdSerialNumber == 105)
            {
                if (IsResponseToRModuleLinkInfos_query)
                {
                    ParseModuleLinkInfos(true);
                    List<String> currExModules = m_frmMain.GetCurrExModulesInfo();
                    for (int i = 0; i < currExModules.Count; i++)
                    {
                        String[] strArray = currExModules[i].Split('#');
                        String strFromReal = moduleLinkInfosForQuery[i].ModelNumber;
                        if (strArray[0] != String.Empty && strFromReal != String.Empty && strArray[0] == strFromReal)
                        {

                        }
                        else
                        {
                            nErrType = 5006;
                            break;
                        }
                    }

                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// 当期模块类型（A 或是 E）
        /// </summary>
        /// <param name="upperModuleName">实时反算自设备的类型</param>
        /// <param name="lowerModuleName">编辑视图中选中的类型</param>
        /// <returns>True 兼容；Flase 不兼容。</returns>
        private bool IsMatchedWithOldModuleName(string upperModuleName, string lowerModuleName)
        {
            // Accepts exactly three fixed pairs of a device-reported name and an editor name, each
            // pair differing in a few characters. Identical names and every other combination
            // return false.
            if (upperModuleName == "JALRATO-MC1284ALEC")
            {
                if (lowerModuleName == "JALRATO-MC1244ALEC")
                    return true;

            }
            else if (upperModuleName == "JALRATO-MC208400E4")
            {
                if (lowerModuleName == "JALRATO-MC204400E4")
                    return true;
            }
            else if (upperModuleName == "JALRATO-IO08420000")
            {
                if (lowerModuleName == "JALRATO-IO08400000")
                    return true;
            }
            return false;
        }
        #endregion
        //===========状态转变部分=========以上

        #region 用户操作权限部分
        public bool IsResponseToWUserAuth
        {
            // An OperationType of 0 means nothing was prepared, so no reply is accepted. Otherwise
            // the reply is checked against the authority object's ModbusAddr.
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    if (usrAuthorities.OperationType == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToWUserAuthorities((int)usrAuthorities.ModbusAddr);
                }
                else
                {
                    if (usrAuthorities.OperationType == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToWUserAuthorities(
                            (int)usrAuthorities.ModbusAddr);
                }
            }
        }

        /// <summary>
        /// Resets and re-initialises the authority object for the operation type before filling it.
        /// Types 1 and 3 to 6 carry account and password, type 2 carries a command value, and any
        /// other type is sent with only what Initialize set.
        /// </summary>
        public void WriteUserAuth(int nOperType, String usrName, String pwd, UInt32 uintCmd)
        {
            usrAuthorities.Reset();
            usrAuthorities.Initialize(nOperType);
            switch (nOperType)
            {
                case 1:
                case 3:
                case 4:
                case 5:
                case 6:
                    usrAuthorities.Account = usrName;
                    usrAuthorities.UsrPassword = pwd;
                    break;
                case 2:
                    usrAuthorities.CommandValue = uintCmd; //必须写回实时通信指令
                    break;
                default:
                    break;
            }

            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                usrAuthorities.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                usrAuthorities.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Same reset and re-initialisation as WriteUserAuth, without account or command data.
        /// </summary>
        public void ReadUsrAuthoritiesConfig(int nOperType)
        {
            usrAuthorities.Reset();
            usrAuthorities.Initialize(nOperType);
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                usrAuthorities.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                usrAuthorities.GenerateRSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Checks the reply against the operation type; type 0 never matches.
        /// </summary>
        public bool IsResponseToRUsrAuthorities
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    if (usrAuthorities.OperationType == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToRUserAuthorities(
                            (int)usrAuthorities.OperationType);
                }
                else
                {
                    if (usrAuthorities.OperationType == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToRUserAuthorities(
                            (int)usrAuthorities.OperationType);
                }
            }
        }

        /// <summary>
        /// Single step 601: always returns true, with 5009 when the reply is missing or fails to
        /// parse. Any other step gives 5010.
        /// </summary>
        public bool UsrAuthAdminInfoQueryHandle(out int nErrType)
        {
            nErrType = 0;
            switch (this.MasterCmdSerialNumber)
            {
                case 601:
                    {
                        if (IsResponseToRUsrAuthorities)
                        {
                            if (ParseUsrAuth_queryInfo() == false)
                                nErrType = 5009;
                        }
                        else
                            nErrType = 5009;
                        return true;
                    }
                default:
                    {
                        nErrType = 5010;
                        return true;
                    }
            }
        }

        /// <summary>
        /// Same pattern as UsrAuthAdminInfoQueryHandle, for step 610.
        /// </summary>
        public bool UsrAuthPwdResetCounterQueryHandle(out int nErrType)
        {
            nErrType = 0;
            switch (this.MasterCmdSerialNumber)
            {
                case 610:
                    {
                        if (IsResponseToRUsrAuthorities)
                        {
                            if (ParseUsrAuth_queryInfo() == false)
                                nErrType = 5009;
                        }
                        else
                            nErrType = 5009;
                        return true;
                    }
                default:
                    {
                        nErrType = 5010;
                        return true;
                    }
            }
        }
        //更改操作员序列值
        public bool CurrentUserQueryHandle(out int nErrType)
        {
            // Same pattern again, for step 620.
            nErrType = 0;

            if (this.MasterCmdSerialNumber == 620)
            {
                if (IsResponseToRUsrAuthorities)
                {
                    if (ParseUsrAuth_queryInfo() == false)
                        nErrType = 5009;
                }
                else
                    nErrType = 5009;
                return true;
            }
            else
            {
                nErrType = 5010;
                return true;
            }
        }

        /// <summary>
        /// Parses the reply into usrAuthorities; GetCountPasswordReset later reads CounterPwdReset
        /// from it.
        /// </summary>
        public bool ParseUsrAuth_queryInfo()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
                return usrAuthorities.ParseFromTcpInfoFrame(tcpInfoFrame);
            else
                return usrAuthorities.ParseFromSeInfoFrame(serialPortInfoFrame);
        }
        #endregion

        #region 查询部分程序设计
        /// <summary>
        /// Builds the request for whichever segment InitialSegState or the state handlers last set.
        /// </summary>
        public void ReadSegmentState()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                _segmentState.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _segmentState.GenerateRSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// A SegNum of 0 means no segment has been requested, so no reply is accepted.
        /// </summary>
        public bool IsResponseToRSegmentState
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    if (_segmentState.SegNum == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToRSegmentState(_segmentState.ModbusAddr);
                }
                else
                {
                    if (_segmentState.SegNum == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToRSegmentState(_segmentState.ModbusAddr);
                }
            }
        }

        /// <summary>
        /// Same check as IsResponseToRSegmentState.
        /// </summary>
        public bool IsResponseToRCurErrorCode
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    if (_segmentState.SegNum == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToRSegmentState(_segmentState.ModbusAddr);
                }
                else
                {
                    if (_segmentState.SegNum == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToRSegmentState(_segmentState.ModbusAddr);
                }

            }
        }

        /// <summary>
        /// Returns false for a reply that fails to parse; the handlers turn that into 5009.
        /// </summary>
        public bool ParseSegmentState()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
                return _segmentState.ParseFromTcpInfoFrame(tcpInfoFrame);
            else
                return _segmentState.ParseFromSeInfoFrame(serialPortInfoFrame);
        }

        /// <summary>
        /// 状态查询
        /// 第一种模式：所有1023状态一直读取，系统不暂停或恢复
        /// 第二种模式：所有1008状态一直读取，系统不暂停或恢复
        /// 第三种模式：所有前483+X状态一直读取，系统不暂停或恢复
        /// </summary>
        /// <returns></returns>
        public bool StateQueryHandle(out int nErrType)
        {
            // State query over five segments. Step 201 requests segment 1. Steps 202 to 205 each
            // accept segment n = step - 201, push it to the form's queue and request segment n +
            // 1. Step 206 accepts segment 5 and ends. The form's thread flag must be 2 on entry
            // (else 5019 and true), and steps outside 201 to 206 give 5010.
            if (m_frmMain._commandModeStateQueryThread != 2)
            {
                nErrType = 5019;
                return true;
            }
            nErrType = 0;
            int val = MasterCmdSerialNumber;

            if (201 > val || val > 206)
            {
                nErrType = 5010;
                return true;
            }

            if (val == 201)
            {
                // Sets the form's command mode to 36 before the first request.
                m_frmMain.commandMode = 36;
                MasterCmdSerialNumber = 202;
                _segmentState.Reset();
                _segmentState.Initialize(1);//1表示query第一组状态值
                ReadSegmentState();
                return false;
            }

            else if (202 <= val && val <= 205)
            {
                if (val == 202)
                {
                    // On step 202 of a new round, the form's queue is drained of everything left
                    // from earlier rounds and the round flag is cleared.
                    if (m_frmMain._newRoundSttQryValuesRead == true)
                    {
                        while (!m_frmMain.StateDataQueue.IsEmpty)
                        {
                            byte[] data = new byte[4];
                            m_frmMain.StateDataQueue.TryDequeue(out data);
                        }

                        m_frmMain._newRoundSttQryValuesRead = false;
                    }
                }

                // Example: step 203 handles segment 2 and requests segment 3 under step 204.
                return OneSegStateQueryHandle(out nErrType, val, val - 201);
            }
            else if (MasterCmdSerialNumber == 206)
            {
                if (IsResponseToRSegmentState)
                {
                    if (ParseSegmentState() == false)
                        nErrType = 5009;
                    else
                    {
                        // Segment 5 is pushed to the form's queue, so the form and its queue must
                        // both exist; otherwise 5012.
                        if (m_frmMain == null || m_frmMain.StateDataQueue == null)
                        {
                            nErrType = 5012;
                            return true;
                        }

                        // Segment 5 layout: the first 48 bytes are twelve 4-byte values, each
                        // reversed (a b c d becomes d c b a). Bytes 48 to 51 are copied as they
                        // are, and any bytes from 52 on stay 0.
                        byte[] data = new byte[_segmentState.SegData.Length];

                        byte[] newByte = new byte[4];
                        for (int i = 0; i < 48; i += 4)
                        {
                            Array.Copy(_segmentState.SegData, i, newByte, 0, 4);

                            Array.Reverse(newByte);
                            Array.Copy(newByte, 0, data, i, 4);
                        }
                        Array.Copy(_segmentState.SegData, 48, data, 48, 4);

                        m_frmMain.AddToSegStateQueue(data);
                    }
                }
                else
                    nErrType = 5009;

                // Segment 5 ends the round; true is returned whether parsing succeeded or not,
                // with 5009 on failure.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 一组状态的查询
        /// </summary>
        public bool OneSegStateQueryHandle(out int nErrType, int nCmdId, int nSegNum)
        {
            // Accepts one segment reply, rearranges its bytes according to the step, queues the
            // result on the form, then requests the next segment and moves to step nCmdId + 1.
            // Missing or unparsable replies give 5009 and true; a missing form or queue gives
            // 5012.
            nErrType = 0;
            if (IsResponseToRSegmentState)
            {
                if (ParseSegmentState() == false)
                {
                    nErrType = 5009;
                    return true;
                }
                if (m_frmMain == null || m_frmMain.StateDataQueue == null)
                {
                    nErrType = 5012;
                    return true;
                }

                byte[] data = new byte[_segmentState.SegData.Length];

                // Step 202 ends up the same as steps 203 and 204: every byte pair is swapped, so a
                // b c d becomes b a d c. The loop relies on SegData having an even length.
                if (nCmdId == 202)
                {
                    data[0] = _segmentState.SegData[1];
                    data[1] = _segmentState.SegData[0];
                    data[2] = _segmentState.SegData[3];
                    data[3] = _segmentState.SegData[2];

                    for (int i = 4; i < _segmentState.SegData.Length; i++)
                    {
                        if (i % 2 == 0)
                        {
                            data[i + 1] = _segmentState.SegData[i];
                        }
                        else
                        {
                            data[i - 1] = _segmentState.SegData[i];
                        }
                    }
                }
                else if (nCmdId == 203
                        || nCmdId == 204)
                {
                    for (int i = 0; i < _segmentState.SegData.Length; i++)
                    {
                        if (i % 2 == 0)
                        {
                            data[i + 1] = _segmentState.SegData[i];
                        }
                        else
                        {
                            data[i - 1] = _segmentState.SegData[i];
                        }
                    }
                }
                else if (nCmdId == 205)
                {
                    // Step 205 reverses the first two 4-byte values (a b c d becomes d c b a) and
                    // swaps the byte pairs after them.
                    data[0] = _segmentState.SegData[3];
                    data[1] = _segmentState.SegData[2];
                    data[2] = _segmentState.SegData[1];
                    data[3] = _segmentState.SegData[0];

                    data[4] = _segmentState.SegData[7];
                    data[5] = _segmentState.SegData[6];
                    data[6] = _segmentState.SegData[5];
                    data[7] = _segmentState.SegData[4];

                    for (int i = 8; i < _segmentState.SegData.Length; i++)
                    {
                        if (i % 2 == 0)
                        {
                            data[i + 1] = _segmentState.SegData[i];
                        }
                        else
                        {
                            data[i - 1] = _segmentState.SegData[i];
                        }
                    }
                }

                if (m_frmMain.StateDataQueue != null)
                {
                    m_frmMain.AddToSegStateQueue(data);
                }
                // The thread flag is checked again after queueing, so a cancellation is noticed
                // between segments.
                if (m_frmMain._commandModeStateQueryThread != 2)
                {
                    nErrType = 5019;
                    return true;
                }
                // Step and segment both move up by one: step 204 with segment 3 becomes step 205
                // requesting segment 4.
                MasterCmdSerialNumber = nCmdId + 1;
                _segmentState.Reset();
                _segmentState.Initialize(nSegNum + 1);
                ReadSegmentState();
                return false;
            }
            else
            {
                nErrType = 5009;
                return true;
            }
        }

        /// <summary>
        /// Variant for callers that pick the next step themselves. The byte layout is chosen by
        /// nCmdId - 1, so nCmdId 202 to 205 get the layouts of steps 202 to 205 above. The data
        /// goes to the form's list rather than its queue, and the next request uses nCmdId and
        /// nSegNum exactly as given.
        /// </summary>
        public bool OneSegStateQueryHandleEx(out int nErrType, int nCmdId, int nSegNum)
        {
            nErrType = 0;
            if (IsResponseToRSegmentState)
            {
                if (ParseSegmentState() == false)
                {
                    nErrType = 5009;
                    return true;
                }
                // A missing form or list only skips storing; the next request is still sent.
                if (m_frmMain != null && m_frmMain.GetSegStateDataList() != null)
                {
                    byte[] data = new byte[_segmentState.SegData.Length];

                    if (nCmdId - 1 == 201)
                    {
                        data[0] = _segmentState.SegData[1];
                        data[1] = _segmentState.SegData[0];
                        data[2] = _segmentState.SegData[3];
                        data[3] = _segmentState.SegData[2];

                        for (int i = 4; i < _segmentState.SegData.Length; i++)
                        {
                            if (i % 2 == 0)
                            {
                                data[i + 1] = _segmentState.SegData[i];
                            }
                            else
                            {
                                data[i - 1] = _segmentState.SegData[i];
                            }
                        }
                    }
                    else if (nCmdId - 1 == 202
                            || nCmdId - 1 == 203)
                    {
                        for (int i = 0; i < _segmentState.SegData.Length; i++)
                        {
                            if (i % 2 == 0)
                            {
                                data[i + 1] = _segmentState.SegData[i];
                            }
                            else
                            {
                                data[i - 1] = _segmentState.SegData[i];
                            }
                        }
                    }
                    else if (nCmdId - 1 == 204)
                    {
                        data[0] = _segmentState.SegData[3];
                        data[1] = _segmentState.SegData[2];
                        data[2] = _segmentState.SegData[1];
                        data[3] = _segmentState.SegData[0];

                        data[4] = _segmentState.SegData[7];
                        data[5] = _segmentState.SegData[6];
                        data[6] = _segmentState.SegData[5];
                        data[7] = _segmentState.SegData[4];

                        for (int i = 8; i < _segmentState.SegData.Length; i++)
                        {
                            if (i % 2 == 0)
                            {
                                data[i + 1] = _segmentState.SegData[i];
                            }
                            else
                            {
                                data[i - 1] = _segmentState.SegData[i];
                            }
                        }
                    }
                    if (m_frmMain.GetSegStateDataList() != null)
                        m_frmMain.AddToSegStateDataList(data);
                }
                MasterCmdSerialNumber = nCmdId;
                _segmentState.Reset();
                _segmentState.Initialize(nSegNum);
                ReadSegmentState();
                return false;
            }
            else
            {
                nErrType = 5009;
                return true;
            }
        }

        /// <summary>
        /// Requests the error data segment; ErrorQueryHandle handles the reply.
        /// </summary>
        public void ReadSegmentError()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                _segmentErrorData.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _segmentErrorData.GenerateRSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Single step 301. On a valid reply the segment bytes are copied into the form's error
        /// array, which must be at least as long. Always returns true; other steps give 5010.
        /// </summary>
        public bool ErrorQueryHandle(out int nErrType)
        {
            nErrType = 0;
            switch (this.MasterCmdSerialNumber)
            {
                case 301:
                    {
                        if (IsResponseToRSegmentError)
                        {
                            if (ParseSegmentError() == false)
                                nErrType = 5009;
                            else
                            {
                                if (m_frmMain != null && m_frmMain.GetErrorData() != null)
                                {
                                    for (int i = 0; i < _segmentErrorData.SegData.Length; i++)
                                        m_frmMain.GetErrorData()[i] = _segmentErrorData.SegData[i];
                                }
                            }
                        }
                        else
                        {
                            nErrType = 5009;
                        }
                        return true;
                    }
                default:
                    {
                        nErrType = 5010;
                        return true;
                    }
            }
        }

        public bool IsResponseToRSegmentError
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRSegmentError(_segmentErrorData.ModbusAddr);
                else
                    return serialPortInfoFrame.IsResponseToRSegmentError(_segmentErrorData.ModbusAddr);
            }
        }

        public bool ParseSegmentError()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
                return _segmentErrorData.ParseFromTcpInfoFrame(tcpInfoFrame);
            else
                return _segmentErrorData.ParseFromSeInfoFrame(serialPortInfoFrame);
        }
        #endregion

        #region 上传设备配置参数
        public InterfacePars InterfaceParas
        {
            get { return _interfaceParas; }
        }

        /// <summary>
        /// Copies the project settings into the shared _interfaceParas, which WriteInterfaceConfig
        /// then sends.
        /// </summary>
        public void GenerateInterfaceInfo(SystemIndependentConfig sysIndpntCfg)
        {
            _interfaceParas.SetWValue(sysIndpntCfg);
        }

        /// <summary>
        /// 写接口参数
        /// </summary>
        public void WriteInterfaceConfig()
        {
            // Sends the shared object, not one of the per-interface sets.
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                _interfaceParas.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _interfaceParas.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Type 0 never matches; ResetInterfaceParas sets a type before an exchange with the shared
        /// object.
        /// </summary>
        public bool IsResponseToWInterfaceConfig
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    if (_interfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToWInterfaceParasConfig(_interfaceParas.ModbusAddr);
                }
                else
                {
                    if (_interfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToWInterfaceParasConfig(_interfaceParas.ModbusAddr);
                }
            }
        }

        public void ReadInterfaceParasConfig()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                _interfaceParas.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _interfaceParas.GenerateRSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToRInterfaceParasConfig
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    if (_interfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToRInterfaceParasConfig(_interfaceParas.ModbusAddr);
                }
                else
                {
                    if (_interfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToRInterfaceParasConfig(_interfaceParas.ModbusAddr);
                }
            }
        }

        /// <summary>
        /// Parses into the shared object; the per-interface sets are untouched.
        /// </summary>
        public bool ParseInterfaceParasConfig()
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
                return _interfaceParas.ParseFromTcpInfoFrame(tcpInfoFrame);
            else
                return _interfaceParas.ParseFromSeInfoFrame(serialPortInfoFrame);
        }

        /// <summary>
        /// Resets and re-initialises with the given type; its number is cast to the interface enum
        /// unchecked.
        /// </summary>
        public void ResetInterfaceParas(int nInterfaceType, string sVersion = "")
        {
            _interfaceParas.Reset();
            _interfaceParas.Initialize((JALRATOInterfaceType)nInterfaceType, sVersion);
        }

        public void InitializeNetworkParas()
        {
            networkPars.Initialize();
        }

        /// <summary>
        /// Opens the serial port with explicit framing settings; the two shorter overloads leave
        /// those to the frame.
        /// </summary>
        public void OpenSerialPort(String portName, int baudRate, int DataBits, StopBits StopBits, Parity parity)
        {
            serialPortInfoFrame.Open(portName, baudRate, DataBits, StopBits, parity);
        }
        public void SerialPortInit()
        {
            serialPortInfoFrame.SerialPortInit();
        }
        #endregion

        #region 所有串口接口 OPEN

        public InterfacePars USBInterfaceParas
        {
            get { return _USBInterfaceParas; }
        }

        public InterfacePars RS485InterfaceParas
        {
            get { return _RS485InterfaceParas; }
        }

        public InterfacePars TCPInterfacePars
        {
            get { return _TCPInterfacePars; }
        }

        public InterfacePars CANInterfaceParas
        {
            get { return _CANInterfaceParas; }
        }

        /// <summary>
        /// 为了在主工程使用外置Config构造一个对象，可包含各种接口的参数
        /// </summary>
        /// <param name="sysIndpntCfg"></param>
        public void GenerateInterfaceInfo_allConfig(SystemIndependentConfig sysIndpntCfg, int mainMdlType)
        {
            // USB and TCP always take the settings. mainMdlType 0 selects CAN and any other value
            // RS485, while the download handlers choose by systemInfo.ModuleType.
            _USBInterfaceParas.SetWValue(sysIndpntCfg);
            _TCPInterfacePars.SetWValue(sysIndpntCfg);
            if (mainMdlType == 0)
            {
                _CANInterfaceParas.SetWValue(sysIndpntCfg);
            }
            else
            {
                _RS485InterfaceParas.SetWValue(sysIndpntCfg);
            }
        }

        /// <summary>
        /// Any type other than USB, RS485 or CAN falls through to the TCP parameters.
        /// </summary>
        public void WriteInterfaceConfig_allConfig(JALRATOInterfaceType interfaceType)
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (interfaceType == JALRATOInterfaceType.USB)
                {
                    _USBInterfaceParas.GenerateWTcpInfoFrame(tcpInfoFrame);
                }
                else if (interfaceType == JALRATOInterfaceType.RS485)
                {
                    _RS485InterfaceParas.GenerateWTcpInfoFrame(tcpInfoFrame);
                }
                else if (interfaceType == JALRATOInterfaceType.CAN)
                {
                    _CANInterfaceParas.GenerateWTcpInfoFrame(tcpInfoFrame);
                }
                else
                {
                    _TCPInterfacePars.GenerateWTcpInfoFrame(tcpInfoFrame);
                }
                tcpInfoFrame.SendData();
            }
            else
            {
                if (interfaceType == JALRATOInterfaceType.USB)
                {
                    _USBInterfaceParas.GenerateWSeInfoFrame(serialPortInfoFrame);
                }
                else if (interfaceType == JALRATOInterfaceType.RS485)
                {
                    _RS485InterfaceParas.GenerateWSeInfoFrame(serialPortInfoFrame);
                }
                else if (interfaceType == JALRATOInterfaceType.CAN)
                {
                    _CANInterfaceParas.GenerateWSeInfoFrame(serialPortInfoFrame);
                }
                else
                {
                    _TCPInterfacePars.GenerateWSeInfoFrame(serialPortInfoFrame);
                }
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToWUSBInterfaceConfig
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    // Type 0 never matches; each per-interface set otherwise matches the reply
                    // against its own ModbusAddr.
                    if (_USBInterfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToWInterfaceParasConfig(_USBInterfaceParas.ModbusAddr);
                }
                else
                {
                    if (_USBInterfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToWInterfaceParasConfig(_USBInterfaceParas.ModbusAddr);
                }
            }
        }

        public bool IsResponseToWRS485InterfaceConfig
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    if (_RS485InterfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToWInterfaceParasConfig(_RS485InterfaceParas.ModbusAddr);
                }
                else
                {
                    if (_RS485InterfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToWInterfaceParasConfig(_RS485InterfaceParas.ModbusAddr);
                }
            }
        }

        public bool IsResponseToWCANInterfaceConfig
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    if (_CANInterfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToWInterfaceParasConfig(_CANInterfaceParas.ModbusAddr);
                }
                else
                {
                    if (_CANInterfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToWInterfaceParasConfig(_CANInterfaceParas.ModbusAddr);
                }
            }
        }

        public bool IsResponseToWTCPInterfaceConfig
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    if (_TCPInterfacePars.InterfaceType == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToWInterfaceParasConfig(_TCPInterfacePars.ModbusAddr);
                }
                else
                {
                    if (_TCPInterfacePars.InterfaceType == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToWInterfaceParasConfig(_TCPInterfacePars.ModbusAddr);
                }
            }
        }

        /// <summary>
        /// The mirror sets supply the request in the inverted mode. The IsResponseTo properties
        /// below always check against the normal set's ModbusAddr, even when the request came from
        /// a mirror.
        /// </summary>
        public void ReadInterfaceParasConfig_allConfig(JALRATOInterfaceType interfaceType)
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    if (interfaceType == JALRATOInterfaceType.USB)
                    {
                        _iUSBInterfaceParas.GenerateRTcpInfoFrame(tcpInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.RS485)
                    {
                        _iRS485InterfaceParas.GenerateRTcpInfoFrame(tcpInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.CAN)
                    {
                        _iCANInterfaceParas.GenerateRTcpInfoFrame(tcpInfoFrame);
                    }
                    else
                    {
                        _iTCPInterfacePars.GenerateRTcpInfoFrame(tcpInfoFrame);
                    }
                }
                else
                {
                    if (interfaceType == JALRATOInterfaceType.USB)
                    {
                        _USBInterfaceParas.GenerateRTcpInfoFrame(tcpInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.RS485)
                    {
                        _RS485InterfaceParas.GenerateRTcpInfoFrame(tcpInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.CAN)
                    {
                        _CANInterfaceParas.GenerateRTcpInfoFrame(tcpInfoFrame);
                    }
                    else
                    {
                        _TCPInterfacePars.GenerateRTcpInfoFrame(tcpInfoFrame);
                    }
                }

                tcpInfoFrame.SendData();
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                {
                    if (interfaceType == JALRATOInterfaceType.USB)
                    {
                        _iUSBInterfaceParas.GenerateRSeInfoFrame(serialPortInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.RS485)
                    {
                        _iRS485InterfaceParas.GenerateRSeInfoFrame(serialPortInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.CAN)
                    {
                        _iCANInterfaceParas.GenerateRSeInfoFrame(serialPortInfoFrame);
                    }
                    else
                    {
                        _iTCPInterfacePars.GenerateRSeInfoFrame(serialPortInfoFrame);
                    }
                }
                else
                {
                    if (interfaceType == JALRATOInterfaceType.USB)
                    {
                        _USBInterfaceParas.GenerateRSeInfoFrame(serialPortInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.RS485)
                    {
                        _RS485InterfaceParas.GenerateRSeInfoFrame(serialPortInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.CAN)
                    {
                        _CANInterfaceParas.GenerateRSeInfoFrame(serialPortInfoFrame);
                    }
                    else
                    {
                        _TCPInterfacePars.GenerateRSeInfoFrame(serialPortInfoFrame);
                    }
                }

                serialPortInfoFrame.SendData();
            }
        }
        /// <summary>
        /// As with the write checks, type 0 never matches.
        /// </summary>
        public bool IsResponseToRUSBInterfaceParasConfig
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    if (_USBInterfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToRInterfaceParasConfig(_USBInterfaceParas.ModbusAddr);
                }
                else
                {
                    if (_USBInterfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToRInterfaceParasConfig(_USBInterfaceParas.ModbusAddr);
                }
            }
        }

        public bool IsResponseToRRS485InterfaceParasConfig
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    if (_RS485InterfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToRInterfaceParasConfig(_RS485InterfaceParas.ModbusAddr);
                }
                else
                {
                    if (_RS485InterfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToRInterfaceParasConfig(_RS485InterfaceParas.ModbusAddr);
                }
            }
        }

        public bool IsResponseToRCANInterfaceParasConfig
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    if (_CANInterfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToRInterfaceParasConfig(_CANInterfaceParas.ModbusAddr);
                }
                else
                {
                    if (_CANInterfaceParas.InterfaceType == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToRInterfaceParasConfig(_CANInterfaceParas.ModbusAddr);
                }
            }
        }

        public bool IsResponseToRTCPInterfaceParasConfig
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                {
                    if (_TCPInterfacePars.InterfaceType == 0)
                        return false;
                    else
                        return tcpInfoFrame.IsResponseToRInterfaceParasConfig(_TCPInterfacePars.ModbusAddr);
                }
                else
                {
                    if (_TCPInterfacePars.InterfaceType == 0)
                        return false;
                    else
                        return serialPortInfoFrame.IsResponseToRInterfaceParasConfig(_TCPInterfacePars.ModbusAddr);
                }
            }
        }

        /// <summary>
        /// Returns the chosen set's parse result; the handlers call it without checking that
        /// result.
        /// </summary>
        public bool ParseInterfaceParasConfig_allConfig(JALRATOInterfaceType interfaceType)
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    // The reply goes through InvertDataByBit before the mirror set parses it.
                    tcpInfoFrame.InvertDataByBit();
                    if (interfaceType == JALRATOInterfaceType.USB)
                    {
                        return _iUSBInterfaceParas.ParseFromTcpInfoFrame(tcpInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.RS485)
                    {
                        return _iRS485InterfaceParas.ParseFromTcpInfoFrame(tcpInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.CAN)
                    {
                        return _iCANInterfaceParas.ParseFromTcpInfoFrame(tcpInfoFrame);
                    }
                    else
                    {
                        return _iTCPInterfacePars.ParseFromTcpInfoFrame(tcpInfoFrame);
                    }
                }
                else
                {
                    if (interfaceType == JALRATOInterfaceType.USB)
                    {
                        return _USBInterfaceParas.ParseFromTcpInfoFrame(tcpInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.RS485)
                    {
                        return _RS485InterfaceParas.ParseFromTcpInfoFrame(tcpInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.CAN)
                    {
                        return _CANInterfaceParas.ParseFromTcpInfoFrame(tcpInfoFrame);
                    }
                    else
                    {
                        return _TCPInterfacePars.ParseFromTcpInfoFrame(tcpInfoFrame);
                    }
                }
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                {
                    serialPortInfoFrame.InvertDataByBit();
                    if (interfaceType == JALRATOInterfaceType.USB)
                    {
                        return _iUSBInterfaceParas.ParseFromSeInfoFrame(serialPortInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.RS485)
                    {
                        return _iRS485InterfaceParas.ParseFromSeInfoFrame(serialPortInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.CAN)
                    {
                        return _iCANInterfaceParas.ParseFromSeInfoFrame(serialPortInfoFrame);
                    }
                    else
                    {
                        return _iTCPInterfacePars.ParseFromSeInfoFrame(serialPortInfoFrame);
                    }
                }
                else
                {
                    if (interfaceType == JALRATOInterfaceType.USB)
                    {
                        return _USBInterfaceParas.ParseFromSeInfoFrame(serialPortInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.RS485)
                    {
                        return _RS485InterfaceParas.ParseFromSeInfoFrame(serialPortInfoFrame);
                    }
                    else if (interfaceType == JALRATOInterfaceType.CAN)
                    {
                        return _CANInterfaceParas.ParseFromSeInfoFrame(serialPortInfoFrame);
                    }
                    else
                    {
                        return _TCPInterfacePars.ParseFromSeInfoFrame(serialPortInfoFrame);
                    }
                }
            }
        }
        #endregion

        #region SN查询处理
        /// <summary>
        /// SN序列号查询
        /// </summary>
        /// <param name="nErrType"></param>
        /// <returns></returns>
        public bool ReadSNInfosHandle(out int nErrType)
        {
            // Serial-number query. Step 501 reads the count and, if it is above 0, requests the
            // list under step 502; step 502 parses the list and ends. A count of 0 ends with 5011
            // and a missing reply with 5009; any other step returns false with no error.
            nErrType = 0;
            if (MasterCmdSerialNumber == 501)
            {
                if (IsResponseToRModuleLinkSnInfoCount)
                {
                    ParseModuleLinkSnInfoCount();
                    if (moduleLinkSnInfos.Count > 0)
                    {
                        MasterCmdSerialNumber = 502;
                        ReadModuleLinkSnInfos();
                    }
                    else
                    {
                        nErrType = 5011;
                        return true;
                    }
                    return false;
                }
                else
                {
                    nErrType = 5009;
                    return true;
                }
            }

            else if (MasterCmdSerialNumber == 502)
            {
                if (IsResponseToRModuleLinkSnInfos)
                {
                    ParseModuleLinkSnInfos();
                }
                else
                {
                    nErrType = 5009;
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the serial number of entry 0, or an empty string when no entries were read.
        /// </summary>
        public string GetMainModuleSNFromLC()
        {
            if (moduleLinkSnInfos.Count > 0)
            {
                return moduleLinkSnInfos[0].SerialNumber;
            }
            return "";
        }
        #endregion

        #region 重置密码调用：
        /// <summary>
        /// 账户重置次数(获取重置密码次数资格用)
        /// </summary>
        /// <returns></returns>
        public int GetCountPasswordReset()
        {
            // Meaningful after a successful authority read through ParseUsrAuth_queryInfo.
            return usrAuthorities.CounterPwdReset;
        }
        #endregion

        #region GetConditionParas
        /// <summary>
        ///     返回设备端固件功能块个数
        /// </summary>
        /// <returns></returns>
        public int GetAllFbCountForSimulation()
        {
            // Returns the block count of the first slot only, since the loop returns on its first
            // pass; -1 is returned only for an empty array.
            foreach (CpuFuncLiabrary item in funcLibraryArray)
            {
                return item.CpuFuncBlocks.Count;
            }
            return -1;
        }

        /// <summary>
        ///     SETFB个数和所有功能块内存映像组合成的总长度；
        /// </summary>
        /// <param name="fbSizeArray"></param>
        /// <returns></returns>
        public bool GetConditionParasForSimulation_fbSizeArray(ref short[] fbSizeArray, out int nTotalBytesLen)
        {
            // Only the first library is walked, since the loop breaks after one pass. fbSizeArray
            // gets each block's size as a short and nTotalBytesLen their sum; sizes 12, 20 and 8
            // give 40. An array too short for the block count raises an exception, which is shown
            // in a message box, and false is returned.
            nTotalBytesLen = 0;
            int tmp = 0;

            try
            {
                foreach (CpuFuncLiabrary item in funcLibraryArray)
                {
                    for (int i = 0; i < item.CpuFuncBlocks.Count; i++)
                    {
                        tmp = item.CpuFuncBlocks[i].ConfigBytesLenth;

                        nTotalBytesLen = nTotalBytesLen + tmp;
                        fbSizeArray[i] = (short)tmp;
                    }
                    break;
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }
        }

        /// <summary>
        /// 使用卫星固件编译生成的所有内存映像
        /// </summary>
        /// <param name="fbArray"></param>
        /// <returns></returns>
        public bool GetConditionParasForSimulation_fbArray(ref Byte[] fbArray)
        {
            // Copies each block's ToConfigBytes from the first library back to back into fbArray,
            // in the same order and sizes GetConditionParasForSimulation_fbSizeArray reports, so
            // fbArray must hold nTotalBytesLen bytes.
            int startAddr = 0;
            int fbByteLen = 0;

            try
            {
                foreach (CpuFuncLiabrary item in funcLibraryArray)
                {
                    for (int i = 0; i < item.CpuFuncBlocks.Count; i++)
                    {
                        fbByteLen = item.CpuFuncBlocks[i].ConfigBytesLenth;
                        // startAddr advances by each block's ConfigBytesLenth, so ToConfigBytes
                        // must return at least that many bytes.
                        System.Array.Copy(item.CpuFuncBlocks[i].ToConfigBytes(), 0, fbArray, startAddr, fbByteLen);
                        startAddr = startAddr + fbByteLen;
                    }
                    break;
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        public int GetEqlNodePairsCountForSimulation()
        {
            return equivalentNodePairs.PairsCount;
        }

        /// <summary>
        /// Concatenates the node-address arrays in list order; eqlNPArr must be large enough for
        /// all of them.
        /// </summary>
        public bool GetConditionParasForSimulation_EqlNPBytesArr(ref Byte[] eqlNPArr)
        {
            int startAddr = 0;

            try
            {
                foreach (Byte[] item in this.equivalentNodePairs.NodeAddrs)
                {
                    System.Array.Copy(item, 0, eqlNPArr, startAddr, item.Length);
                    startAddr = startAddr + item.Length;
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        #endregion

        #region 读取错误日志
        /// <summary>
        /// Requests the log header; ParseErrorLogHead handles the reply.
        /// </summary>
        public void ReadErrorLogHead()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                _errorLogHead.GenerateRErrorLogHeadTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _errorLogHead.GenerateRErrorLogHeadSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Error-log reader. Step 601 parses the header and starts group 0 with records 0 to 19.
        /// Step 602 reads a group in blocks (20 records, then 12, so at most 32 per group), passes
        /// its records to the form and moves to the next group. Steps 603 and 604 read the system
        /// state and then the error code. Parse failures give 6001, a missing header reply 6003.
        /// </summary>
        public bool ErrorLogHeadQueryHandle2(out int nErrType)
        {
            nErrType = 0;
            if (this.MasterCmdSerialNumber == 601)
            {
                if (IsResponseToRErrorLog)
                {
                    if (ParseErrorLogHead() == false)
                    {
                        nErrType = 6001;
                        return true;
                    }
                    // Group 0 is read from record 0. CurStart is advanced only after the request
                    // has been built, so Initialize sees the old start.
                    _errorLogHead.CurGroupIndex = 0;
                    ushort nGroupId = _errorLogHead.CurGroupIndex;
                    _errorLogHead.CurStart = 0;

                    MasterCmdSerialNumber = 602;
                    // Initialize takes group, start record and record count: here group 0, records
                    // 0 to 19.
                    _errorLogHead.Initialize((int)nGroupId, _errorLogHead.CurStart, 20);
                    ReadErrorLogGroup();
                    _errorLogHead.CurStart += 20;
                }
                else
                {
                    // 6003: the header reply did not arrive.
                    nErrType = 6003;
                    return true;
                }
                return false;
            }
            else if (MasterCmdSerialNumber == 602)
            {
                if (IsResponseToRErrorLogData)
                {
                    if (ParseErrorLogHead() == false)
                    {
                        nErrType = 6001;
                        return true;
                    }

                    // Records are 135 bytes, and the byte at offset 4 of the last record fetched
                    // decides whether to keep reading. Example: Start 0 and Count 20 look at (0 +
                    // 20 - 1) * 135 + 4 = 2569. A value of 1 continues unless CurStart is already
                    // 32.
                    if (_errorLogHead.DataLog[(_errorLogHead.Start + _errorLogHead.Count - 1) * 135 + 4] == 1
                            && _errorLogHead.CurStart != 32)// 数据采满160，
                    {
                        if (_errorLogHead.CurStart < 20)
                        {
                            MasterCmdSerialNumber = 602;
                            _errorLogHead.Initialize((int)_errorLogHead.CurGroupIndex, _errorLogHead.CurStart, 20);
                            ReadErrorLogGroup();
                            _errorLogHead.CurStart += 20;
                        }
                        else if (_errorLogHead.CurStart == 20)
                        {
                            // Second block: 12 records from offset 20, bringing CurStart to 32,
                            // the limit checked above.
                            MasterCmdSerialNumber = 602;
                            _errorLogHead.Initialize((int)_errorLogHead.CurGroupIndex, _errorLogHead.CurStart, 12);
                            ReadErrorLogGroup();
                            _errorLogHead.CurStart += 12;
                        }
                    }
                    else  // 数据采到错误组中第一帧
                    {
                        // Records are collected only when the form and its dictionary exist, and
                        // the group index advances only in that case as well.
                        if (m_frmMain != null && m_frmMain.GetErrorLogDict() != null)
                        {
                            int nCount = 0;
                            // Record 0 is kept when its byte 4 is non-zero. Records 1 to CurStart
                            // - 1 are kept when that byte is 1 and skipped when it is 0, and the
                            // scan stops at any other value.
                            if (_errorLogHead.DataLog[4] != 0) //说明当前组中有错误数据帧
                            {
                                nCount++;
                                Byte[] byteArray = new Byte[135];
                                System.Array.Copy(_errorLogHead.DataLog, 0, byteArray, 0, byteArray.Length);

                                m_frmMain.AddOneErrorLog(_errorLogHead.CurGroupIndex, byteArray);
                                for (int i = 1; i < _errorLogHead.CurStart; i++)
                                {
                                    if (_errorLogHead.DataLog[i * 135 + 4] == 1)
                                    {
                                        nCount++;
                                        Byte[] byteArrayEx = new Byte[135];
                                        System.Array.Copy(_errorLogHead.DataLog, i * 135, byteArrayEx, 0, byteArrayEx.Length);
                                        m_frmMain.AddOneErrorLog(_errorLogHead.CurGroupIndex, byteArrayEx);
                                    }
                                    else if (_errorLogHead.DataLog[i * 135 + 4] != 0)
                                    {
                                        break;
                                    }
                                }
                            }
                            // A group is registered on the form only if at least one record was
                            // kept.
                            if (nCount > 0)
                            {
                                m_frmMain.AddToErrorGroupindex(_errorLogHead.CurGroupIndex);
                            }
                            _errorLogHead.CurGroupIndex++;
                        }

                        // A single-group query ends here; a history query continues until
                        // CurGroupIndex reaches 30.
                        if (_errorLogHead.IsQueryHistory == false || _errorLogHead.IsQueryHistory && _errorLogHead.CurGroupIndex == 30)
                        {
                            return true;
                        }
                        else
                        {
                            // The next group restarts at record 0 with a block of 20.
                            _errorLogHead.CurStart = 0;
                            MasterCmdSerialNumber = 602;
                            _errorLogHead.Initialize((int)_errorLogHead.CurGroupIndex, _errorLogHead.CurStart, 20);
                            ReadErrorLogGroup();
                            _errorLogHead.CurStart += 20;
                        }
                    }
                }
            }
            else if (MasterCmdSerialNumber == 603)
            {
                if (IsResponseToRSegmentState)
                {
                    // System state 1 leads to the error-code read of segment 6; any other state
                    // ends successfully. A failed parse leaves the step at 603 and returns false.
                    if (ParseErrorSysState())
                    {
                        if (_errorLogHead.CurSysState == 1)
                        {
                            InitialSegState(6);
                            ReadSegmentState();
                            MasterCmdSerialNumber = 604;
                        }
                        else
                            return true;
                    }
                }
                else
                {
                    nErrType = 5009;
                    return true;
                }
            }
            else if (MasterCmdSerialNumber == 604)
            {
                if (IsResponseToRSegmentState)
                {
                    // A failed parse leaves the step at 604 and returns false.
                    if (ParseErrorCode())
                    {
                        _segmentState.Reset();
                        return true;
                    }
                }
                else
                {
                    nErrType = 5009;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 此函数适应用户的操作模式：队列查询LOG模式.
        /// </summary>
        /// <param name="nGroupId">传入组索引用于查询数据量总数不相同的各组数据</param>
        /// <param name="start">起始查询数量</param>
        /// <returns></returns>
        public bool ManageThisGroup(int nGroupId, int start)
        {
            // Starts reading one group's log, 20 records at a time. lenth is the group's record
            // count: the step becomes 602 while more than 20 records remain beyond start, and 603
            // for the final block. Example with 45 records: starts 0 and 20 read 20 each under
            // 602, and start 40 reads 45 % 20 = 5 under 603.
            bool readStarted = true;
            // nGroupId picks the count, but requests are built for CurGroupIndex, so callers keep
            // the two equal; the recursion below does so by setting CurGroupIndex first.
            int lenth = _errorLogHead.DataHead[nGroupId];
            if (lenth > 20 && lenth > start + 20)
            {
                MasterCmdSerialNumber = 602;
                _errorLogHead.Initialize((int)_errorLogHead.CurGroupIndex, start, 20);
                ReadErrorLogGroup();
                _errorLogHead.CurStart += 20;
            }
            else if (lenth == 20 || lenth == (start + 20))
            {
                // An exact fit, such as 40 records from start 20, reads the last 20 under 603.
                MasterCmdSerialNumber = 603;
                _errorLogHead.Initialize((int)_errorLogHead.CurGroupIndex, start, 20);
                ReadErrorLogGroup();
                _errorLogHead.CurStart += 20;
            }
            else if (lenth == 0)
            {
                // An empty group moves to the next one by recursion, up to group 9. Past that it
                // returns false, meaning no read was started.
                int next = _errorLogHead.CurGroupIndex + 1;
                if (next < 10)
                {
                    _errorLogHead.CurGroupIndex = (byte)(next);
                    readStarted = ManageThisGroup(next, 0);
                }
                else
                {
                    readStarted = false;
                }
            }
            else
            {
                // The last partial block starts at CurStart rather than the start argument, and
                // CurStart then grows by the same remainder.
                MasterCmdSerialNumber = 603;
                _errorLogHead.Initialize((int)_errorLogHead.CurGroupIndex, _errorLogHead.CurStart, lenth % 20);
                ReadErrorLogGroup();
                _errorLogHead.CurStart += _errorLogHead.DataHead[_errorLogHead.CurGroupIndex] % 20;
            }
            return readStarted;
        }

        //用户查询错误日志时调用此函数
        public void QueryErrorLog()
        {
            // Continues a log query on request. It finds the first group from CurGroupIndex up to
            // 9 with a non-zero count, then requests that group's next block from the start
            // captured on entry. If every remaining group is empty, the group index stays as it
            // was and a block of 0 % 20 = 0 records is requested under 603.
            int group = _errorLogHead.CurGroupIndex;
            int lenth = _errorLogHead.DataHead[group];
            // start is taken from CurStart before the group search, so a switch to another group
            // still uses the old start.
            int start = _errorLogHead.CurStart;
            for (int i = _errorLogHead.CurGroupIndex; i < 10; i++)
            {
                if (_errorLogHead.DataHead[i] != 0)
                {
                    _errorLogHead.CurGroupIndex = (byte)(i);
                    MasterCmdSerialNumber = 602;
                    break;
                }
            }

            lenth = _errorLogHead.DataHead[_errorLogHead.CurGroupIndex];
            MasterCmdSerialNumber = 602;
            if (lenth > 20 && lenth > start + 20)
            {
                MasterCmdSerialNumber = 602;
                _errorLogHead.Initialize((int)_errorLogHead.CurGroupIndex, start, 20);
                ReadErrorLogGroup();
                _errorLogHead.CurStart += 20;
            }
            else if (lenth == 20 || lenth == start + 20)
            {
                MasterCmdSerialNumber = 603;
                _errorLogHead.Initialize((int)_errorLogHead.CurGroupIndex, start, 20);
                ReadErrorLogGroup();
                _errorLogHead.CurStart += 20;
            }
            else
            {
                MasterCmdSerialNumber = 603;
                _errorLogHead.Initialize((int)_errorLogHead.CurGroupIndex, _errorLogHead.CurStart, _errorLogHead.DataHead[_errorLogHead.CurGroupIndex] % 20);
                ReadErrorLogGroup();
                _errorLogHead.CurStart += _errorLogHead.DataHead[_errorLogHead.CurGroupIndex] % 20;
            }
        }

        public bool IsResponseToRErrorLog
        {
            get
            {
                if (this.connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRErrorLog();
                else
                    return serialPortInfoFrame.IsResponseToRErrorLog();
            }
        }

        public bool IsResponseToRErrorLogData
        {
            get
            {
                if (this.connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRErrorLogData(_errorLogHead.ModbusAddr);
                else
                    return serialPortInfoFrame.IsResponseToRErrorLogData(_errorLogHead.ModbusAddr);
            }
        }

        /// <summary>
        /// Header replies and log-data replies share this parse.
        /// </summary>
        public bool ParseErrorLogHead()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
                return _errorLogHead.ParseErrorLogFromTcpInfoFrame(tcpInfoFrame);
            else
                return _errorLogHead.ParseErrorLogFromSeInfoFrame(serialPortInfoFrame);
        }

        public bool ParseErrorSysState()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
                return _errorLogHead.ParseErrorSysStateFromTcpInfoFrame(tcpInfoFrame);
            else
                return _errorLogHead.ParseErrorSysStateFromSeInfoFrame(serialPortInfoFrame);
        }

        public bool ParseErrorCode()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                return _errorLogHead.ParseErrorCodeFromTcpInfoFrame(tcpInfoFrame);
            }
            else
            {
                return _errorLogHead.ParseErrorCodeFromSeInfoFrame(serialPortInfoFrame);
            }
        }

        /// <summary>
        /// The request is built from the group, start and count last passed to
        /// _errorLogHead.Initialize.
        /// </summary>
        public void ReadErrorLogGroup()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                _errorLogHead.GenerateRErrorLogTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _errorLogHead.GenerateRErrorLogSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }
        #endregion

        #region 实时反算
        /// <summary>
        /// Compares the device-reported and configured expansion counts after truncating both to a
        /// byte.
        /// </summary>
        public bool BeEqualOfTwoExMdlCount()
        {
            byte exdMdlCount = (byte)moduleLinkInfosForQuery.Count;
            byte exdMdlCount2 = (byte)moduleLinkInfos.Count;

            if (exdMdlCount == exdMdlCount2)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True when both lists have the same count and the same non-empty model number at every
        /// position; two empty lists compare equal.
        /// </summary>
        public bool BeEqualOfTwoExMdlInfo()
        {
            byte exdMdlCount = (byte)moduleLinkInfosForQuery.Count;
            byte exdMdlCount2 = (byte)moduleLinkInfos.Count;

            if (exdMdlCount != exdMdlCount2)
                return false;
            // Positions are compared in order, so the same modules in a different order count as
            // different.
            for (int i = 0; i < moduleLinkInfos.Count; i++)
            {
                String strFromReal = moduleLinkInfosForQuery[i].ModelNumber;

                String strHMI = moduleLinkInfos[i].ModelNumber;
                if (strHMI != String.Empty && strFromReal != String.Empty
                     && strHMI == strFromReal)
                {
                    ;
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Both main-module model numbers must be non-empty and equal.
        /// </summary>
        public bool BeEqualOfTwoMainMdlInfo()
        {
            String strFromHMI = this.systemInfo.ModelNumber;
            String strFromReal = systemInfoForQuery.ModelNumber;

            if (strFromHMI != String.Empty && strFromReal != String.Empty
            && strFromHMI == strFromReal)
            {
                return true;
            }
            else
                return false;
        }
        #endregion

        #region  模块单元配置（Other Attributes of Modules） 2016-03-16  补充后处理工作。

        /// <summary>
        /// Maps the project's multi-master settings onto the attribute object. Booleans become 0x01
        /// or 0x00 and counts and indices are copied; a TYPE_MC20 main module is stored as 0x01,
        /// anything else as 0x02.
        /// </summary>
        public void SetModuleOtherAttributes(SystemIndependentConfig sysIndpntCfg, ModuleType eMainModuleType)
        {
            if (sysIndpntCfg.MultiMasterCfg.MultiMasterModeEnable)
                moduleOtherAttris.BeMultiMstrModeEnable = 0x01;
            else
                moduleOtherAttris.BeMultiMstrModeEnable = 0x00;

            moduleOtherAttris.MastersCount = sysIndpntCfg.MultiMasterCfg.MasterCount;
            moduleOtherAttris.CurrMasterIdx = sysIndpntCfg.MultiMasterCfg.CurrMasterId;

            if (sysIndpntCfg.MultiMasterCfg.IsRs485BRateCfgd)
                moduleOtherAttris.BeRs485RaudRtCfgd = 0x01;
            else
                moduleOtherAttris.BeRs485RaudRtCfgd = 0x00;

            moduleOtherAttris.Rs485RaudIdx = sysIndpntCfg.MultiMasterCfg.Rs485BRateCfgd;

            if (eMainModuleType == ModuleType.TYPE_MC20)
                moduleOtherAttris.MainModuleType = 0x01;
            else
                moduleOtherAttris.MainModuleType = 0x02;
        }

        /// <summary>
        /// Sent at step 3 of WriteCfgHandle.
        /// </summary>
        public void WriteModuleOtherAttris()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                moduleOtherAttris.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                moduleOtherAttris.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public bool IsResponseToWModuleOtherAttris
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWModuleOtherAttris();
                else
                    return serialPortInfoFrame.IsResponseToWModuleOtherAttris();
            }
        }


        public bool IsResponseToRModuleOtherAttris
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRModuleOtherAttris();
                else
                    return serialPortInfoFrame.IsResponseToRModuleOtherAttris();
            }
        }

        /// <summary>
        /// The request comes from the mirror in the inverted mode and from the attribute object
        /// otherwise; ParseModuleOtherAttris makes the same choice.
        /// </summary>
        public void ReadModuleOtherAttris()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                    iModuleOtherAttris.GenerateRTcpInfoFrame(tcpInfoFrame);
                else
                    moduleOtherAttris.GenerateRTcpInfoFrame(tcpInfoFrame);

                tcpInfoFrame.SendData();
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                    iModuleOtherAttris.GenerateRSeInfoFrame(serialPortInfoFrame);
                else
                    moduleOtherAttris.GenerateRSeInfoFrame(serialPortInfoFrame);


                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Passes the reply through InvertDataByBit first in the inverted mode, as the other
        /// mirrored reads do.
        /// </summary>
        public void ParseModuleOtherAttris()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    tcpInfoFrame.InvertDataByBit();
                    iModuleOtherAttris.ParseFromTcpInfoFrame(tcpInfoFrame);
                }
                else
                    moduleOtherAttris.ParseFromTcpInfoFrame(tcpInfoFrame);
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                {
                    serialPortInfoFrame.InvertDataByBit();
                    iModuleOtherAttris.ParseFromSeInfoFrame(serialPortInfoFrame);
                }
                else
                    moduleOtherAttris.ParseFromSeInfoFrame(serialPortInfoFrame);
            }
        }
        #endregion

        #region "通讯接口配置参数"（网络参数） 2016/04/07

        /// <summary>
        /// Fills networkPars from the project settings; WriteCfgHandle sends it at step 28.
        /// </summary>
        public void GenerateNetworkParsInfo(SystemIndependentConfig sysIndCfg)
        {
            networkPars.InitializeFromPrjCfg(sysIndCfg);
        }
        /// <summary>
        /// No inverted variant: the configured parameters are always what gets written.
        /// </summary>
        public void WriteNetworkParsConfig()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                networkPars.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                networkPars.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Same mirror-or-normal choice as the other read methods; ParseNetworkPars matches it.
        /// </summary>
        public void ReadNetworkPars()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                    iNetworkPars.GenerateRTcpInfoFrame(tcpInfoFrame);
                else
                    networkPars.GenerateRTcpInfoFrame(tcpInfoFrame);

                tcpInfoFrame.SendData();
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                    iNetworkPars.GenerateRSeInfoFrame(serialPortInfoFrame);
                else
                    networkPars.GenerateRSeInfoFrame(serialPortInfoFrame);

                serialPortInfoFrame.SendData();
            }
        }

        public void ParseNetworkPars()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                if (OutputMode == InvertedOutputMode)
                {
                    tcpInfoFrame.InvertDataByBit();
                    iNetworkPars.ParseFromTcpInfoFrame(tcpInfoFrame);
                }
                else
                    networkPars.ParseFromTcpInfoFrame(tcpInfoFrame);
            }
            else
            {
                if (OutputMode == InvertedOutputMode)
                {
                    serialPortInfoFrame.InvertDataByBit();
                    iNetworkPars.ParseFromSeInfoFrame(serialPortInfoFrame);
                }
                else
                    networkPars.ParseFromSeInfoFrame(serialPortInfoFrame);
            }
        }


        public bool IsResponseToWNetworkPars
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWNetworkPars();
                else
                    return serialPortInfoFrame.IsResponseToWNetworkPars();
            }
        }

        public bool IsResponseToRNetworkPars
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRNetworkPars();
                else
                    return serialPortInfoFrame.IsResponseToRNetworkPars();
            }
        }

        #endregion

        #region CfgV3.2版本的清理行为、
        /// <summary>
        /// Restores only the seven values GetObjectData stores, under the same keys. Every other
        /// field, the frames included, keeps its default. Calling Initialize afterwards would
        /// replace six of the restored values with fresh objects, but not elementLibList.
        /// </summary>
        public CpuConfig(SerializationInfo info, StreamingContext context)
            : base()
        {
            //理论上应该有更简洁的方法来使用SerializationInfo Stream以获得可持久化数据订单，
            //但由于C#中对枚举值类型不支持Serialize和Deserialize,因而本部分采取繁琐方式。

            systemInfo = (ModuleInfo)info.GetValue("systemInfo", typeof(ModuleInfo));
            moduleLinkInfos = (ModuleLinkInfos)info.GetValue("moduleLinkInfos", typeof(ModuleLinkInfos));
            moduleLinkSnInfos = (ModuleLinkSnInfos)info.GetValue("moduleLinkSnInfos", typeof(ModuleLinkSnInfos));
            syschecksum = (SysCheckSum)info.GetValue("syschecksum", typeof(SysCheckSum));
            elementLibList = (List<CpuElementLiabrary>)info.GetValue("elementLibList", typeof(List<CpuElementLiabrary>));
            funcLibraryArray = (CpuFuncLiabrary[])info.GetValue("funcLibraryArray", typeof(CpuFuncLiabrary[]));
            equivalentNodePairs = (EquivalentNodePairs)info.GetValue("equivalentNodePairs", typeof(EquivalentNodePairs));
        }

        //CfgV3.2版本的清理行为、应该有更简洁的方法来使用SerializationInfo Stream以获得可持久化数据订单，
        //但由于C#中对枚举值类型不支持Serialize和Deserialize，因而本部分采取繁琐方式。
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //将序列化数据放到SerializationInfo的队列
            info.AddValue("systemInfo", systemInfo, typeof(ModuleInfo));
            // The key strings here must stay identical to those read by the deserialization
            // constructor.
            info.AddValue("moduleLinkInfos", moduleLinkInfos, typeof(ModuleLinkInfos));
            info.AddValue("moduleLinkSnInfos", moduleLinkSnInfos, typeof(ModuleLinkSnInfos));
            info.AddValue("syschecksum", syschecksum, typeof(SysCheckSum));
            info.AddValue("elementLibList", elementLibList, typeof(List<CpuElementLiabrary>));
            info.AddValue("funcLibraryArray", funcLibraryArray, typeof(CpuFuncLiabrary[]));
            info.AddValue("equivalentNodePairs", equivalentNodePairs, typeof(EquivalentNodePairs));
        }
        #endregion
        #region 下载暂停、恢复运行（写RunMd）

        //1、写操作
        public APPRunFlag AppRunFlag
        {
            get { return _AppRunFlag; }
            set { this._AppRunFlag = value; }
        }

        public void InitialAPPRunFlag()
        {
            _AppRunFlag.Initialize();
        }

        public bool IsResponseToWAPPRunFlag
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWAPPRunFlag();
                else
                    return serialPortInfoFrame.IsResponseToWAPPRunFlag();
            }
        }
        public bool IsResponseToRAPPRunFlag
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRAPPRunFlag();
                else
                    return serialPortInfoFrame.IsResponseToRAPPRunFlag();
            }
        }

        /// <summary>
        /// Sets a length of 2 before building the read request. WriteAPPRunFlag sets 1, so each
        /// method sets its own length every time it runs.
        /// </summary>
        public void ReadAPPRunFlag()
        {
            _AppRunFlag.ConfigBytesLenth = 2;
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                _AppRunFlag.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _AppRunFlag.GenerateRSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public void WriteAPPRunFlag(byte flag)
        {
            // The write length must be set before the frame is generated from the object.
            _AppRunFlag.ConfigBytesLenth = 1;//只写1个字节 modbus

            _AppRunFlag.Flag = flag;
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                _AppRunFlag.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _AppRunFlag.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public void ParseAPPRunFlag()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
                _AppRunFlag.ParseFromTcpInfoFrame(tcpInfoFrame);
            else
                _AppRunFlag.ParseFromSeInfoFrame(serialPortInfoFrame);
        }

        #endregion

        #region 程序在线仿真模式
        //Check  -   download

        public void InitialEnableOnlineDataLoadFlag()
        {
            _enableOnlieDataLoadFlag.Initialize();
        }

        public bool IsResponseToWEnableOnlineDataLoadFlag
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWEnableOnlineDataLoadFlag();
                else
                    return serialPortInfoFrame.IsResponseToWEnableOnlineDataLoadFlag();
            }
        }

        public bool IsResponseToREnableOnlineDataLoadFlag
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToREnableOnlineDataLoadFlag();
                else
                    return serialPortInfoFrame.IsResponseToREnableOnlineDataLoadFlag();
            }
        }

        /// <summary>
        /// Stores and sends; ReadIOValueOnlineHandle writes 1 here to start each round.
        /// </summary>
        public void WriteEnableOnlineDataLoadFlag(byte flag)
        {
            _enableOnlieDataLoadFlag.Flag = flag;
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                _enableOnlieDataLoadFlag.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _enableOnlieDataLoadFlag.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public void InitialIOValueSegment()
        {
            _IOValueSegData.Initialize();
        }

        /// <summary>
        /// Matches the reply against the IO segment's address.
        /// </summary>
        public bool IsResponseToRIOValueSegment
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRIOValueSegment(_IOValueSegData.ModbusAddr);
                else
                    return serialPortInfoFrame.IsResponseToRIOValueSegment(_IOValueSegData.ModbusAddr);
            }
        }

        public void ReadIOValueSegment()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                _IOValueSegData.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _IOValueSegData.GenerateRSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Returns false on a parse failure, which the online handler reports as 5009.
        /// </summary>
        public bool ParseIOValueSegment()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
                return _IOValueSegData.ParseFromTcpInfoFrame(tcpInfoFrame);
            else
                return _IOValueSegData.ParseFromSeInfoFrame(serialPortInfoFrame);
        }


        /// <summary>
        ///     上下文线程模式处理方法。
        /// </summary>
        /// <param name="nErrType"></param>
        /// <returns></returns>
        public bool ReadIOValueOnlineHandle(out int nErrType)
        {
            // Online value reading. Step 701 enables online data loading, 702 waits for that write
            // and requests an IO value segment, and 703 parses the segment, repeating from 701
            // until the form has counted totalSegs segments. Step 704 then reads the
            // function-block info segments one by one. Every call first requires the form's online
            // thread flag to be 2 (else 5019); the inline comments give the meaning of 5009, 5010,
            // 5018 and 5019.
            if (m_frmMain._commandModeOnlineThread != 2)
            {
                nErrType = 5019;
                return true;
            }
            nErrType = 0;
            int val = MasterCmdSerialNumber;
            if (val == 701)
            {
                // Command mode 28 on the form marks the enable phase; 29 is set when the value
                // reads start.
                m_frmMain.commandMode = 28;
                MasterCmdSerialNumber = 702;
                InitialEnableOnlineDataLoadFlag();
                WriteEnableOnlineDataLoadFlag(1);

                // The block-info segment counter restarts with each enable write.
                _currentSegFbInfo = 0;

                return false;
            }
            else if (val == 702)
            {
                if (IsResponseToWEnableOnlineDataLoadFlag)
                {
                    m_frmMain.commandMode = 29;
                    MasterCmdSerialNumber = 703;
                    InitialIOValueSegment();
                    ReadIOValueSegment();
                    return false;
                }
                else
                {
                    nErrType = 5018;  //功能操作失败
                    return true;
                }
            }

            // progress {变值查询动态加载库并接收数据报文操作}
            else if (val == 703)
            {
                if (IsResponseToRIOValueSegment)
                {
                    if (ParseIOValueSegment() == false)
                    {
                        nErrType = 5009; //接收处理错误
                        return true;
                    }

                    int totalSegs = 0;
                    int currSegSeqNum = 0;
                    DeconstructionIOValueSegment(_IOValueSegData.SegData, out totalSegs, out currSegSeqNum);

                    // IOValueCountGot is incremented once per parsed segment in
                    // DeconstructionIOValueSegment, so this compares the segments received with
                    // the total the device announced. Example: with totalSegs 3 the handler loops
                    // through 701 twice more before moving on.
                    if (m_frmMain.IOValueCountGot < totalSegs)
                    {
                        if (m_frmMain._commandModeOnlineThread != 2)
                        {
                            nErrType = 5019; //线程操作取消
                            return true;
                        }
                        else
                        {
                            // Re-enters at 701, which re-sends the enable flag and returns false.
                            // The nested call can return true only from its thread check, hence
                            // 5019.
                            MasterCmdSerialNumber = 701;
                            if (ReadIOValueOnlineHandle(out nErrType)) //迭代处理
                            {
                                nErrType = 5019; //线程操作取消
                                return true;
                            }
                            return false;
                        }
                    }
                    else
                    {
                        // The segment counter goes back to 0 for the next round; with no
                        // block-info segments configured, the read ends here.
                        m_frmMain.Exchange_IOValueCountGot(0);
                        if (m_frmMain.Get_SegCountFbInfo() == 0)
                            return true;

                        MasterCmdSerialNumber = 704;
                        _currentSegFbInfo = 1;

                        InitialFBAddtitionInfo(_currentSegFbInfo);
                        ReadFBAddtitionSegment();
                        return false;
                    }
                }
                else
                {
                    nErrType = 5009; //接收处理错误
                    return true;
                }
            }
            else if (val == 704)
            {
                if (IsResponseToRFBInfo)
                {
                    if (ParseFBAddtitionInfo() == false)
                    {
                        nErrType = 5009; //接收处理错误
                        return true;
                    }

                    // Each block-info segment holds up to 100 values, and the total comes from the
                    // block count of slot 0 of funcLibraryArray.
                    int maxSegFbInfo = m_frmMain.Get_SegCountFbInfo();
                    int totalSequenceFbCount = GetFbCountByLgcUnitIdx(0);

                    DeconstructionFBAdditionInfo(_FBAddtitionInfo.SegData, _currentSegFbInfo, maxSegFbInfo, totalSequenceFbCount);

                    _currentSegFbInfo++;
                    // Segments are numbered 1 to maxSegFbInfo; the read ends after the last one.
                    if (_currentSegFbInfo > maxSegFbInfo)
                    {
                        return true;
                    }
                    else
                    {
                        InitialFBAddtitionInfo(_currentSegFbInfo);
                        ReadFBAddtitionSegment();
                        return false;
                    }
                }
                else
                {
                    nErrType = 5009; //接收处理错误
                    return true;
                }
            }
            else
            {
                nErrType = 5010; //指令字设置错误
                return true;
            }
        }

        /// <summary>
        /// Decodes one IO value reply. The first 12 bytes are six little-endian 16-bit fields:
        /// identifier, transaction id, protocol id, total segments, segment number and pair count.
        /// Each following 4 bytes hold an address and a value, both little-endian 16-bit.
        /// Transaction id 0 puts the pairs into the form's output dictionary; anything else puts
        /// them into the input dictionary.
        /// </summary>
        public void DeconstructionIOValueSegment(byte[] ioValuePairs, out int totalSegs, out int currSegSeqNum)
        {
            totalSegs = 0;
            currSegSeqNum = 0;

            // At the start of a new round both dictionaries are cleared once and the round flag is
            // reset.
            if (m_frmMain._newRoundOnlineValuesRead == true)
            {
                m_frmMain.OnlineOutAddrToValDict.Clear();
                m_frmMain.OnlineInAddrToValDict.Clear();

                m_frmMain._newRoundOnlineValuesRead = false;
            }

            // Replies shorter than the 12-byte header are ignored and not counted as a segment.
            if (ioValuePairs == null || ioValuePairs.Length < 12)
                return;

            int identifier = ioValuePairs[1] << 8 | ioValuePairs[0];
            int transactionId = ioValuePairs[3] << 8 | ioValuePairs[2];
            int protocolId = ioValuePairs[5] << 8 | ioValuePairs[4];
            // Example: bytes 0x03 0x00 give totalSegs 3.
            totalSegs = ioValuePairs[7] << 8 | ioValuePairs[6];
            currSegSeqNum = ioValuePairs[9] << 8 | ioValuePairs[8];

            // Counted as received even when totalSegs is 0.
            m_frmMain.Increment_IOValueCountGot();

            // With totalSegs 0 the pairs are not read.
            if (totalSegs == 0)
                return;

            int readCount = ioValuePairs[11] << 8 | ioValuePairs[10];
            // The pair count is capped by the bytes present: a 52-byte reply holds at most (52 -
            // 12) / 4 = 10 pairs.
            readCount = Math.Min(readCount, (ioValuePairs.Length - 12) / 4);

            if (transactionId == 0)
            {
                for (int i = 0; i < readCount; i++)
                {
                    int outAddr = ioValuePairs[12 + i * 4 + 1] << 8 | ioValuePairs[12 + i * 4];
                    int outVal = ioValuePairs[12 + i * 4 + 3] << 8 | ioValuePairs[12 + i * 4 + 2];

                    int value_tmp = 0;
                    // The first value wins: an address already in the dictionary keeps its earlier
                    // value for the rest of the round.
                    if (m_frmMain.OnlineOutAddrToValDict.TryGetValue(outAddr, out value_tmp) == false)
                    {
                        m_frmMain.OnlineOutAddrToValDict.TryAdd(outAddr, outVal);
                    }
                }
            }
            else
            {
                for (int i = 0; i < readCount; i++)
                {
                    int InAddr = ioValuePairs[12 + i * 4 + 1] << 8 | ioValuePairs[12 + i * 4];
                    int inVal = ioValuePairs[12 + i * 4 + 3] << 8 | ioValuePairs[12 + i * 4 + 2];

                    int value_tmp = 0;
                    if (m_frmMain.OnlineInAddrToValDict.TryGetValue(InAddr, out value_tmp) == false)
                    {
                        m_frmMain.OnlineInAddrToValDict.TryAdd(InAddr, inVal);
                    }
                }
            }
        }

        public int CurrentSegFbInfo
        {
            get { return _currentSegFbInfo; }
            set { this._currentSegFbInfo = value; }
        }

        /// <summary>
        /// Initialises the block-info object with the segment number to read, starting at 1.
        /// </summary>
        public void InitialFBAddtitionInfo(int ReadCount)
        {
            _FBAddtitionInfo.Initialize(ReadCount);
        }

        public void ReadFBAddtitionSegment()
        {
            // commandMode 0 builds the extended request on the TCP frame; any other commandMode
            // builds the serial request.
            if (this.commandMode == 0)
            {
                _FBAddtitionInfo.GenerateRExtendInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _FBAddtitionInfo.GenerateRSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Returns false on a parse failure, which step 704 reports as 5009.
        /// </summary>
        public bool ParseFBAddtitionInfo()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
                return _FBAddtitionInfo.ParseFromTcpInfoFrame(tcpInfoFrame);
            else
                return _FBAddtitionInfo.ParseFromSeInfoFrame(serialPortInfoFrame);
        }

        public bool IsResponseToRFBInfo
        {
            get
            {
                if (this.connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRFBInfo(_FBAddtitionInfo.ModbusAddr);
                else
                    return serialPortInfoFrame.IsResponseToRFBInfo(_FBAddtitionInfo.ModbusAddr);
            }
        }

        /// <summary>
        /// Stores one block-info segment: up to 100 little-endian 32-bit values, keyed by block
        /// index (segment - 1) * 100 + i. The last segment holds totalFBCount % 100 values when
        /// that is non-zero. Example: 250 blocks in 3 segments give keys 0-99, 100-199 and 200-249.
        /// </summary>
        public void DeconstructionFBAdditionInfo(byte[] fbValuePairs, int segMent, int maxSeg, int totalFBCount)
        {
            // The dictionary is cleared once at the start of each round.
            if (m_frmMain._newRoundOnlineFBInfoRead == true)
            {
                m_frmMain.OnlineFbInfoToValDict.Clear();

                m_frmMain._newRoundOnlineFBInfoRead = false;
            }

            if (fbValuePairs == null || fbValuePairs.Length == 0)
                return;

            int remain = totalFBCount % 100;

            int readCount = 0;
            if (remain != 0 && segMent == maxSeg)
            {
                readCount = remain;
            }
            else
            {
                readCount = 100;
            }

            // Never reads past the reply: a 120-byte segment yields at most 30 values.
            readCount = Math.Min(readCount, fbValuePairs.Length / 4);

            int indexEx = 0;
            int baseStartIndex = (segMent - 1) * 100;
            for (int i = 0; i < readCount; i++)
            {
                indexEx = baseStartIndex + i;

                // Example: bytes 0x10 0x00 0x00 0x00 give 16.
                int val = (fbValuePairs[i * 4 + 3]) << 24 |
                          fbValuePairs[i * 4 + 2] << 16 |
                          (fbValuePairs[i * 4 + 1]) << 8 |
                          fbValuePairs[i * 4];

                long val_tmp = 0;
                // As with the IO values, an index already present keeps its first value until the
                // next round clears the dictionary.
                if (m_frmMain.OnlineFbInfoToValDict.TryGetValue(indexEx, out val_tmp) == false)
                {
                    m_frmMain.OnlineFbInfoToValDict.TryAdd(indexEx, val);
                }
            }
        }

        #region 强制输入
        public void InitialForcedSimModeFlag()
        {
            _forcedSimModeFlag.Initialize();
        }


        public bool IsResponseToWForcedSimModeFlag
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWForcedSimModeFlag();
                else
                    return serialPortInfoFrame.IsResponseToWForcedSimModeFlag();
            }
        }

        public bool IsResponseToRForcedSimModeFlag
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRForcedSimModeFlag();
                else
                    return serialPortInfoFrame.IsResponseToRForcedSimModeFlag();
            }
        }

        public void ReadForcedSimModeFlag()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                _forcedSimModeFlag.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _forcedSimModeFlag.GenerateRSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Stores the flag first, then builds the frame from it and sends it on the active
        /// transport.
        /// </summary>
        public void WriteForcedSimModeFlag(byte flag)
        {
            _forcedSimModeFlag.Flag = flag;
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                _forcedSimModeFlag.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _forcedSimModeFlag.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public void ParseForcedSimModeFlag()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
                _forcedSimModeFlag.ParseFromTcpInfoFrame(tcpInfoFrame);
            else
                _forcedSimModeFlag.ParseFromSeInfoFrame(serialPortInfoFrame);
        }
        //--------------------------------------
        public void InitialForcedInputs()
        {
            _forcedInputs.Initialize();
        }

        public bool IsResponseToWForcedInputs
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWForcedInputs();
                else
                    return serialPortInfoFrame.IsResponseToWForcedInputs();
            }
        }

        public bool IsResponseToRForcedInputs
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRForcedInputs();
                else
                    return serialPortInfoFrame.IsResponseToRForcedInputs();
            }
        }

        /// <summary>
        /// SetWValue takes the raw input bytes before the frame is built from them.
        /// </summary>
        public void WriteForcedInputs(byte[] dataToWrite)
        {
            _forcedInputs.SetWValue(dataToWrite);
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                _forcedInputs.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _forcedInputs.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }
        #endregion

        #region 针对版本5.1(SMT和MMT)功能提升：分离断点运行逻辑启停标识功能、启动停止物理逻辑模块数据通信功能
        //启动/停止运行模块数据通信部分
        public void InitialConfigValidity5152()
        {
            _configValidity5152Flag.Initialize();
        }

        public bool IsResponseToWConfigValidity5152
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToWConfigValidity5152();
                else
                    return serialPortInfoFrame.IsResponseToWConfigValidity5152();
            }
        }

        public bool IsResponseToRConfigValidity5152
        {
            get
            {
                if (connectMode == (int)eConnectMode.TcpIpMode)
                    return tcpInfoFrame.IsResponseToRConfigValidity5152();
                else
                    return serialPortInfoFrame.IsResponseToRConfigValidity5152();
            }
        }

        /// <summary>
        /// TCP only: on serial no request is sent, while the write and parse methods below support
        /// both transports.
        /// </summary>
        public void ReadConfigValidity5152()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                _configValidity5152Flag.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
        }

        /// <summary>
        /// Stores and sends on either transport.
        /// </summary>
        public void WriteConfigValidity5152(UInt32 flag)
        {
            _configValidity5152Flag.Validity = flag;
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                _configValidity5152Flag.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _configValidity5152Flag.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public void ParseConfigValidity5152()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
                _configValidity5152Flag.ParseFromTcpInfoFrame(tcpInfoFrame);
            else
                _configValidity5152Flag.ParseFromSeInfoFrame(serialPortInfoFrame);
        }

        /*----------------------------------*/
        public GeneralPurposeOneByte5152 GenrlPpsOneByte5152
        {
            get { return _genrlPpsOneByte5152; }
            set { this._genrlPpsOneByte5152 = value; }
        }

        public void InitialGeneralPurposeOneByte5152(int addr)
        {
            _genrlPpsOneByte5152.Initialize(addr);
        }

        //仅需使用一位编写逻辑:只提供一个资源地址即可(全功能性api)
        public bool IsResponseToWGeneralPurposeOneByte5152(int addr)
        {
            // Checks the reply against the address passed in, not against the address the object
            // was initialised with.
            if (connectMode == (int)eConnectMode.TcpIpMode)
                return tcpInfoFrame.IsResponseToWGeneralPurposeOneByte5152(addr);
            else
                return serialPortInfoFrame.IsResponseToWGeneralPurposeOneByte5152(addr);
        }

        public bool IsResponseToRGeneralPurposeOneByte5152(int addr)
        {
            if (connectMode == (int)eConnectMode.TcpIpMode)
            {
                return tcpInfoFrame.IsResponseToRGeneralPurposeOneByte5152(addr);
            }
            else
            {
                return serialPortInfoFrame.IsResponseToRGeneralPurposeOneByte5152(addr);
            }
        }

        public void ReadGeneralPurposeOneByte5152()//仅需使用一位编写逻辑:只提供一个资源地址即可(全功能性api)
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                _genrlPpsOneByte5152.GenerateRTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _genrlPpsOneByte5152.GenerateRSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public void WriteGeneralPurposeOneByte5152(byte flag)//仅需使用一位编写逻辑:只提供一个资源地址即可(全功能性api)
        {
            _genrlPpsOneByte5152.Flag = flag;
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
            {
                _genrlPpsOneByte5152.GenerateWTcpInfoFrame(tcpInfoFrame);
                tcpInfoFrame.SendData();
            }
            else
            {
                _genrlPpsOneByte5152.GenerateWSeInfoFrame(serialPortInfoFrame);
                serialPortInfoFrame.SendData();
            }
        }

        public void ParseGeneralPurposeOneByte5152()
        {
            if (this.connectMode == (int)eConnectMode.TcpIpMode)
                _genrlPpsOneByte5152.ParseFromTcpInfoFrame(tcpInfoFrame);
            else
                _genrlPpsOneByte5152.ParseFromSeInfoFrame(serialPortInfoFrame);
        }
        #endregion

        #region 计算指定物理硬件单元逻辑数
        /// <summary>
        ///     此时，funcLibraryArray.Length = 4
        /// </summary>
        /// <param name="lgcUnitIdx">与funcLibraryArray的索引一致</param>
        /// <returns></returns>
        public int GetFbCountByLgcUnitIdx(int lgcUnitIdx)
        {
            // Returns 0 when the array is missing or has fewer than four slots. Otherwise it
            // returns the block count of the given slot, which must be 0 to 3 and hold a library.
            if (funcLibraryArray == null || funcLibraryArray.Length < 4)
                return 0;
            else
                return funcLibraryArray[lgcUnitIdx].CpuFuncCnt;
        }

        #endregion
        #endregion
    }
}
