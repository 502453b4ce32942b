namespace GarroLix
{
    /// <summary>
    /// 连接方式：CpuConfig.ConnectMode 为 0 时走以太网(TCP)，为 1 时走串口(USB)。
    /// 在线监控线程只在以太网连接下运行，所以 Online 与 TcpIpMode 同为 0。
    /// ConnectMode 是 int，因此这里是常量而不是枚举。
    /// </summary>
    public static class eConnectMode
    {
        public const int TcpIpMode = 0;
        public const int Online = 0;
    }

    /// <summary>
    /// 串口连接方式
    /// </summary>
    public enum ConnectMode
    {
        Serial = 1
    }

    /// <summary>
    /// 通讯线程的命令模式，数值与 FrmMain.TcpThread.cs 中 commandMode 的 case 标号一致。
    /// </summary>
    public enum CommandMode
    {
        MODE_NONE = 0,
        MODE_CONNECT = 1,
        MODE_HEARTING = 2,
        /// <summary>读取组态信息(ReadCfgHandle)</summary>
        MODE_DOWNLOAD_CONFIGURATION = 4,
        /// <summary>写入组态信息(WriteCfgHandle)</summary>
        MODE_UPLOAD_CONFIGURATION = 5,
        MODE_CONFIGVALID = 6,
        MODE_READVALIDITY = 7,
        MODE_BEGIN_CONFIG = 8,
        MODE_CHECKCOMPATIBILITY = 9,
        MODE_WRITEINTERFACECFG = 10,
        MODE_READINTERFACECFG = 11,
        MODE_CHECK_WRITEUSRAUTH = 12,
        MODE_WRITEUSRAUTH = 13,
        MODE_STATEQUERY = 15,
        MODE_ERRORQUERY = 16,
        MODE_READALLSN = 17,
        MODE_WRITEUSRAUTH_PWDREWT = 18,
        MODE_QUIT = 19,
        MODE_READCURRUSR = 20,
        MODE_READPWDRESWT = 21,
        MODE_READCURRERRORREC = 22,
        MODE_READERRORLOGHEADS = 23,
        MODE_READMAINMODULE = 24,
        MODE_WRITEINTERFACENETWORK = 25,
        MODE_READINTERFACENETWORK = 26,
        MODE_CONTINUANCE_REFRESH = 36,
        MODE_DISCONNECT = 100
    }

    /// <summary>
    /// 下载过程中的请求，写入 commandMode 后由通讯线程按同一组 case 标号处理；
    /// CMD_SERIAL_EXCHANGEINVERSE 是写配置序列的第一个帧序号(MasterCmdSerialNumber)。
    /// </summary>
    public enum TransferCommand
    {
        CMD_SERIAL_EXCHANGEINVERSE = 1,
        CMD_DOWNLOAD_REQ = 5,
        CMD_EXCHANGEINVERSE_REQ = 5,
        CMD_SETINGEFFECTIVE_REQ = 6,
        CMD_SETINGEFFECTIVE__NIDIS_REQ = 7,
        CMD_BEGIN_CONFIG_REQ = 8,
        CMD_REALNUM_ONE_REQ = 9,
        CMD_ERROR_QUERY_REQ = 16,
        CMD_REQUEST_SNINFO_COUNT = 17,
        CMD_SETINGEFFECTIVE_REQ_5152 = 32
    }

    /// <summary>
    /// 配置读写序列中的帧序号(MasterCmdSerialNumber)。读序列与写序列各自编号，数值可以重复。
    /// </summary>
    public enum ConfigurationFrameType
    {
        CFGFRM_C_VALID = 2,
        CFGFRM_C_CFGLEN = 4,
        CFGFRM_C_CFG_0 = 5,
        CFGFRM_C_CFG_1 = 6,
        CFGFRM_C_SYSINFO_EXM = 7,
        CFGFRM_C_PREDICT = 8,
        CFGFRM_C_SYSINFO_MLNK = 22,

        CFGFRM_C_WCFGLEN = 2,
        CFGFRM_C_WCFGLEN1 = 4,
        CFGFRM_C_WCFG_2 = 8,
        CFGFRM_C_WBINDINGMDF = 12,
        CFGFRM_C_WRUNMODE = 16,
        CFGFRM_C_CALCHECKSUMRES = 21,
        CFGFRM_C_WCOMPATIBILITY_CHK = 23,

        /// <summary>状态查询的第一帧</summary>
        SQFRM_C_ALLVALUES = 201
    }

    /// <summary>
    /// 状态查询各段在 m_segStateDataList 中的位置(按查询顺序加入)
    /// </summary>
    public enum StateSegId
    {
        IOVALUESSEG = 0,
        LOGICVALUESSEG = 1,
        STATUSSEG = 2,
        SYSSEG = 3,
        MPUINFOSEG = 4
    }

    public enum EnumModbusFunctionCode
    {
        ReadRegister = 0x45,
        WriteRegister = 0x46
    }

    public enum EnumProtocolID
    {
        ProtocolCode = 0
    }

    public enum EnumDeviceID
    {
        DevAddr = 2
    }

    public enum ErrorCode
    {
        NONE = 0,
        /// <summary>回读的配置不能重构为工程</summary>
        LNLGCTBCHK_ERR = 2,
        COMMUNICATEFAIL = 5009
    }

    /// <summary>
    /// GenerateLogicEditorConfig 的返回值
    /// </summary>
    public enum GenerateStatus
    {
        GENERATESTATUS_NORMAL = 0,
        GENERATESTATUS_LIBERROR = 1,
        GENERATESTATUS_NODEERROR = 2
    }

    /// <summary>
    /// 读用户权限的操作类型(与 UsrOperationType 的读操作同值)
    /// </summary>
    public enum GstruParaType
    {
        PARA_TYPE_C7 = 7,
        PARA_TYPE_C8 = 8,
        PARA_TYPE_C9 = 9
    }

    /// <summary>
    /// UserAuthorities 的操作类型，数值与 UsrOperationType 一一对应(0 为无操作)
    /// </summary>
    public enum EnumUserOperation
    {
        None = 0,
        LoginSConfigUser,
        LoginSRmtUser,
        LogoutUser,
        ChngUsrPwd,
        ChngRmtPwd,
        ChngSptPwd,
        AddNewUsr,
        PwdResetCounter,
        CurrUsertype
    }

    /// <summary>
    /// 协议内的修改密码子类型(0 表示不是修改密码)
    /// </summary>
    public enum EnumUserOperation_s
    {
        NormalPwd = 1,
        RmtPwd = 2,
        SptPwd = 3
    }

    public enum RunModeCfg
    {
        WP_RUNMODESET = 1
    }

    /// <summary>
    /// 设备返回的当前用户类型：0 操作员，1 管理员(admin1)，2 超级管理员(super)
    /// </summary>
    public enum UsrAuthType
    {
        SYSINTEGRATOR = 1
    }

    public enum LowCpuRunMode
    {
        GENERAL_MODE = 1
    }

    /// <summary>
    /// 通讯线程工作模式，赋给 int 字段，因此是常量
    /// </summary>
    public static class AutoExchCmdMode
    {
        public const int EXITCOMMUNI_CMDMODE = 0;
    }

    /// <summary>
    /// 逻辑页的来源：MPU 页为 No，EPU 页为 Yes
    /// </summary>
    public enum SRC
    {
        LGCEditorCreatedNo = 0,
        LGCEditorCreatedYes = 1
    }

    public static class HardwardVersionCompatibility
    {
        /// <summary>
        /// 主模块 RS485 波特率的配置值，0 表示未配置
        /// </summary>
        public enum MasterCfgRS485BRate
        {
            BaudRate_9600 = 1,
            BaudRate_19200 = 2,
            BaudRate_38400 = 3
        }
    }

    public enum APIConstDefinition
    {
        ECM_OK = 0,
        READ_OFF = 0,
        READ_ON = 1,
        ReadConfig = 1,
        WriteConfig = 2,
        ReadNetPara = 3,
        WriteNetPara = 4,
        TcpInterface = 0,
        UsbInterface = 1,
        PrivilegedUser = 1,
        InterfaceTypeUSB = 1,
        InterfaceTypeRS485 = 2,
        InterfaceTypeCAN = 3,
        InterfaceTypeTCP = 4
    }

    public enum ENCommand
    {
        CMD_Template = 0,
        CMD_Camera = 1,
        CMD_PollImage = 2
    }
}
