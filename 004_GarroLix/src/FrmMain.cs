/*
 * Declares the main window's shared state and keeps label-editor data in step with the logic and
 * module views. Many volatile flag and error-code pairs, serial-link settings and window controls
 * are held as fields so worker threads and the UI thread can read them without locks. When a label
 * editor raises a change event, MarkerEditUsrControl_CustomEvent moves the work onto the UI thread
 * and calls ChangeValuesRelaWithData. That method derives a display name from the changed data and
 * passes it to the module view, the logic editor, or both. It then stamps the hardware graphic's
 * edit time and marks a valid project configuration as no longer valid. LoadUserControl creates
 * one label-editor control per tree node key on first use, caches it, refreshes it, and shows it
 * in the right panel, enabled only in edit mode.
 */
using System;
using System.Globalization;
using System.Management;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using PrideTro;
using DalvaZa;
using DORROVAN;
using System.Drawing;
using UIControls;
using GarroLix.Properties;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

using System.IO.Ports;

namespace GarroLix
{
    /// <summary>
    /// 类的描述：主窗体类
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <MetaDataID>{7ce02d8b-a8ed-481c-a32c-4f231bec3cdf}</MetaDataID>
        public volatile bool m_bEnd_Task_ConfigInverted = false;
        /// <MetaDataID>{f1fc8086-9b52-4926-aa69-4d4dafb96260}</MetaDataID>
        public volatile bool m_bCorrect_ConfigInverted = false;
        /// <MetaDataID>{822af3fb-d1b8-4e7d-b024-96ed72f52b1e}</MetaDataID>
        public volatile int m_nStopForcedType;   //0:StoppedForced，1:FilterForced
        /// <MetaDataID>{fb0e1bcb-e73e-4310-b64f-52acf6c11971}</MetaDataID>
        public volatile bool m_bEnd_Task_configValid = false;
        /// <MetaDataID>{37f6f24f-1eea-4e1e-ae09-a4d0b0c43006}</MetaDataID>
        public volatile bool m_bCorrect_configValid = false;
        /// <MetaDataID>{7a7a3640-f720-4d4b-a0b4-8f6886d28f05}</MetaDataID>
        private volatile bool m_bEnd_Task_beginConfig = false;
        /// <MetaDataID>{6fbc921c-3693-4f12-9cf4-8532fb57ffad}</MetaDataID>
        private volatile bool m_bCorrect_beginConfig = false;
        /// <MetaDataID>{153b0f19-f01d-4df9-8fef-57f9c15d0a70}</MetaDataID>
        public volatile bool m_bEnd_Task_prediction = false;
        /// <MetaDataID>{6a649522-b0ad-4fb5-8d46-0ffc3c00966b}</MetaDataID>
        public volatile int m_nErrorCode_prediction;
        // 线程B
        /// <MetaDataID>{69a0e834-bb96-435c-abd0-0545d0f573c4}</MetaDataID>
        private volatile bool m_bEnd_Task_usrAuthorities = false;
        /// <MetaDataID>{3cd97238-a4be-4750-bbde-15371da239b8}</MetaDataID>
        private volatile int m_nErrCode_usrAuthorities = 0;
        /// <MetaDataID>{2b5a90ba-31b3-49e8-b273-8f52b009151e}</MetaDataID>
        private volatile bool m_bEnd_Task_interfaceCfgOper = false;
        /// <MetaDataID>{46990657-4b3c-4850-9894-8c9286b0f95f}</MetaDataID>
        private volatile int m_nErrCode_interfaceCfgOper = 0;
        /// <MetaDataID>{0e1e8c85-773c-4333-8d55-e3d5bebad83b}</MetaDataID>
        private volatile bool m_bEnd_Task_NetCfgOper = false;
        /// <MetaDataID>{a6bc16e4-2cfd-49be-82cf-5fcd2a85f966}</MetaDataID>
        private volatile int m_nErrCode_NetCfgOper = 0;

        /// <MetaDataID>{99bb6595-e78c-49db-a3ec-69ef4e404dda}</MetaDataID>
        public volatile bool m_bEnd_oneTask = false;
        /// <MetaDataID>{107c49d9-93ff-4b26-9a73-13da8598798d}</MetaDataID>
        public volatile int m_nErrorCode_oneTask = 1;
        /// <MetaDataID>{241d1fde-b919-4916-9007-58d7e829108d}</MetaDataID>
        public volatile bool m_bEnd_taskB = false;
        /// <summary>
        /// Declared volatile like the m_ pairs above, so a write on one thread is not cached away
        /// from readers on another; it is paired with the error code on the next line.
        /// </summary>
        private volatile bool sem_bEnd_Task_interfaceCfgOper = false;
        /// <summary>
        /// Has no initializer, so it starts at 0 until a writer sets it.
        /// </summary>
        private volatile int sem_nErrCode_interfaceCfgOper;
        /// <MetaDataID>{459b01fb-3fcc-47b8-8934-c5f8a4bfda4b}</MetaDataID>
        public volatile int m_nErrorCode_taskB = 1;

        /// <summary>
        /// Serial-link parameters typed with System.IO.Ports enums; the integer fields start at 0
        /// and the enums at their zero value until assigned.
        /// </summary>
        private int modbusAddr_generalPurpose;
        /// <summary>
        /// Starts as an empty string rather than null, so string operations on it cannot throw
        /// before a port is chosen.
        /// </summary>
        private string m_portname = "";
        private Int32 m_databits;
        private StopBits m_stopbits;
        private Parity m_parity;

        /// <summary>
        /// Plain bool without volatile, unlike the thread flags, so cross-thread reads of it get no
        /// visibility guarantee from the declaration.
        /// </summary>
        private bool _beingConnecting;
        /// <summary>
        /// Volatile flag and error-code pair in the same form as the interface-configuration pair
        /// above.
        /// </summary>
        private volatile bool sem_bEnd_Task_NetCfgOper;
        private volatile int sem_nErrCode_NetCfgOper;

        /// <summary>
        /// Starts false, so the form begins in the logged-out state.
        /// </summary>
        bool m_bLogon = false;

        /// <summary>
        /// Starts true, so any code that reads it treats the configuration read as successful until
        /// something clears it.
        /// </summary>
        private bool _bCfgReadSucc = true;//20160122,解决开启软件时设备下电发生程序错误

        bool m_modeState = true;
        /// <summary>
        /// Starts null; it must be assigned before any lookup or the access throws
        /// NullReferenceException.
        /// </summary>
        private Dictionary<string, string[]> m_treetabtree = null;
        /// <summary>
        /// Both selected-device holders start null, meaning no device is selected yet.
        /// </summary>
        private DeviceNetworkInfo m_netInfoSelectedDev = null;
        private DeviceSerialInfo m_serialInfoSelectedDev = null;
        private List<JALRATOMdlInfo> m_physMdlList;       // 扫描到的物理(外扩)模块list，20160424
        private bool _bSyncAPPState = false;        // 需要和物理app运行状态同步，20160426

        /// <summary>
        /// Rectangles and a millisecond count kept between mouse events; none has an initializer,
        /// so each starts empty or zero.
        /// </summary>
        private Rectangle m_deleteBound;
        private bool isDoubleClick;
        private int milliseconds;
        private Rectangle hitTestRectangle;
        private Rectangle doubleClickRectangle;
        /// <summary>
        /// Groups raw byte records under an integer key; each key can hold several records.
        /// </summary>
        private Dictionary<int, List<byte[]>> _errorLogDict;
        private List<int> m_errorGroupindex;
        private bool m_isHistory;
        /// <summary>
        /// Maps an integer key to an array of strings and starts null until assigned.
        /// </summary>
        private Dictionary<int, string[]> m_errorDict;
        private int m_tcpPort;
        /// <summary>
        /// Two thread handles, one for a TCP link and one for a serial link; both start null until
        /// a thread is created.
        /// </summary>
        private System.Threading.Thread tcpThread;
        private System.Threading.Thread serialTherad;
        private bool bDone;
        /// <summary>
        /// Public writer field, so code outside the form can reach it; it starts null.
        /// </summary>
        public StreamWriter streamWriter;
        public int SaveModeType;
        private bool _bContinueAutoWrt;
        private bool _bInAutoWriting;
        /// <summary>
        /// Its type is nested inside FrmMain, so the state values are declared on this form class
        /// itself.
        /// </summary>
        private FrmMain.CSBgWorkerState m_bgworkerCS_sate;
        private CultureInfo curCulture;
        private ProtocolConfig m_protocolConfigToWrite;

        /// <summary>
        /// Fixed record length of 135 bytes; the two offsets below index into such a record, so a
        /// value read at offset 21 stays inside the record only while it is at most 114 bytes long.
        /// </summary>
        private const int LOG_LENGTH = 135;
        /// <summary>
        /// Byte offset 5 inside a LOG_LENGTH record.
        /// </summary>
        private const int ERROR_STATE_OFFSET = 5;
        /// <summary>
        /// Byte offset 21 inside a LOG_LENGTH record.
        /// </summary>
        private const int ERROR_CODE_OFFSET = 21;

        bool m_bInCS = false;//保存组件的状态，true未保存，false已保存
        /// <summary>
        /// Starts at 1000 and is a plain int, not volatile.
        /// </summary>
        int m_simulation_time = 1000;

        //  查询显示报警记录
        // 运行错误页面中中label控件显示
        int _nFbCount = 0;

        /// <summary>
        /// Starts true, so adding information is allowed until something clears this flag.
        /// </summary>
        bool _allowAddInfo = true;
        
        /// <MetaDataID>{1e9da41b-ce35-4dfd-ba6a-66ac87cf0332}</MetaDataID>
        public volatile int m_nErrorCode_taskC;
        /// <summary>
        /// Paired with m_nErrorCode_taskC; with no initializer it starts false, and the error code
        /// starts at 0.
        /// </summary>
        public volatile bool m_bEnd_taskC;

        /// <MetaDataID>{94f4cd12-65c4-403f-abc3-16d095047820}</MetaDataID>
        public volatile int _commandModeOnlineThread = AutoExchCmdMode.EXITCOMMUNI_CMDMODE;//通讯线程工作模式:0为工控机，1为设备，2为BOOT ;会存在一定的延迟;变化会延迟,临界资源必须使用锁

        //20160624
        /// <MetaDataID>{300ae22d-ff2c-4093-91c3-6e9e5d1b50a8}</MetaDataID>
        public volatile bool _newRoundOnlineValuesRead = false;
        /// <MetaDataID>{e2d00de0-f5c3-4e2d-99e1-d263d19adf9a}</MetaDataID>
        public volatile bool _newRoundOnlineFBInfoRead = false;

        /********************************************************************************
        // V1.0.6
        // 声明变量，交替读取8组RAM数据
        // 20170817
        *********************************************************************************/
        /// <MetaDataID>{0f15c390-2fb7-4b6a-a614-cb4747a7efda}</MetaDataID>
        List<byte[]> m_segStateDataList = null;
        /// <MetaDataID>{46bbba69-e4b8-4121-a3b5-429d0414d8b1}</MetaDataID>
        byte[] m_ErrorData = null;
        /// <MetaDataID>{e9163c42-056c-4bfc-a30b-bc4817400de3}</MetaDataID>
        private int _IOValueCountGot = 0;

        /********************************************************************************
        // V1.1.0
        // 设置查询周期的变量，两次执行CS指令的时间间隔
        // 20180815
        *********************************************************************************/
        /// <MetaDataID>{cac0daba-30e3-4eae-8c7f-73f5c7d9a295}</MetaDataID>
        private volatile bool _bNeedStopOnlineThreadFromTcpThread;
        /// <MetaDataID>{18d83fad-0155-4d23-8d64-7496bf6baa7d}</MetaDataID>
        private volatile bool _bOnlineThreadRunning;
        /// <MetaDataID>{66910ce2-31a2-4dd3-bd15-d5eaff8fd114}</MetaDataID>
        private int _remainingSeconds;
        /// <MetaDataID>{6bfd8a4b-9aa1-4542-a5ab-eba408cb82da}</MetaDataID>
        private int _originalSeconds;

        /********************************************************************************
        // V1.1.0
        // 新增状态查询，使用新线程不断和
        // 20180820
        *********************************************************************************/
        // 用于“状态查询”的线程
        /// <MetaDataID>{956da253-31bb-4c10-8c71-75eb82173fd9}</MetaDataID>
        private int _segCountFbInfo;
        /// <MetaDataID>{77440a69-3de6-4894-8bfb-1504dad065bb}</MetaDataID>
        private volatile bool _bNeedStopStateQueryThreadFromTcpThread;
        /// <MetaDataID>{ef7fb0ae-88aa-4cef-8fcb-39d583012b71}</MetaDataID>
        private volatile bool _bStateQueryThreadRunning;
        /// <MetaDataID>{dbf0f27d-f508-476c-8752-b80b25ee2d05}</MetaDataID>
        public volatile int _commandModeStateQueryThread = AutoExchCmdMode.EXITCOMMUNI_CMDMODE;

        /// <MetaDataID>{2b32f056-b2d7-47a7-adc7-e37f96af7bfb}</MetaDataID>
        private int _stateValSegCountGot = 0;
        /// <MetaDataID>{27c7a499-46d8-43e7-9508-528da8249ae1}</MetaDataID>
        public volatile bool _newRoundSttQryValuesRead = false;

        /********************************************************************************
        // V2.9.7
        // 获取无线WIFI网卡的MAC地址
        // 20191231
        *********************************************************************************/
        /// <MetaDataID>{20865151-ad1e-4cee-a0a7-328deaa3e553}</MetaDataID>
        [DllImport("Iphlpapi.dll")]
        static extern int SendARP(int dest, int host, ref long mac, ref int length); // 获取MAC地址
        /// <MetaDataID>{0d680abd-6701-4a72-bbd9-48bfb72b5db6}</MetaDataID>
        [DllImport("Ws2_32.dll")]
        static extern int inet_addr(string ip);

        /********************************************************************************
        // V2.9.7
        // 获取窗口截图的功能
        // 20200217
        *********************************************************************************/
        /// <MetaDataID>{5d10e1c3-ca80-41fc-9c02-1b1c7ef5755a}</MetaDataID>
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();
        /// <MetaDataID>{2ef6ef53-b822-4f8f-982d-8cb254ce60dc}</MetaDataID>
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowText(IntPtr hWnd, StringBuilder text, int count);

        // 界面控件
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Window control fields; none has an initializer, so each is null until the form's setup
        /// code creates it, and any use before then throws.
        /// </summary>
        private SplitContainer splitContainer1;
        private TabControl tabControl_information;
        private TabPage tabPage_configErrorInfo;
        private TabPage tabPage_notes;
        private MenuStrip menuStrip_main;
        private ToolStripMenuItem tlspmenuitem_project;
        private ToolStripMenuItem ToolStripMenuItem_new;
        private ToolStripMenuItem ToolStripMenuItem_open;
        private ToolStripMenuItem ToolStripMenuItem_save;
        private ToolStripMenuItem ToolStripMenuItem_saveAs;
        private ToolStripMenuItem ToolStripMenuItem_quit;
        private ToolStripMenuItem tlspmenuitem_device;
        private ToolStripMenuItem ToolStripMenuItem_connect;
        private ToolStripMenuItem ToolStripMenuItem_disconnect;
        private ToolStripMenuItem ToolStripMenuItem_read;
        private ToolStripMenuItem ToolStripMenuItem_write;
        private ToolStripMenuItem tlspmenuitem_help;
        private ToolStripMenuItem ToolStripMenuItem_chinese;
        private ToolStripMenuItem ToolStripMenuItem_english;
        private ToolStripMenuItem ToolStripMenuItem_about;
        private ToolStrip tlsp_main;
        private ToolStripButton tlspButton_new;
        private ToolStripButton tlspButton_open;
        private ToolStripButton tlspButton_save;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripButton tlspButton_connect;
        private ToolStripButton tlspButton_disconnect;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tlspButton_read;
        private ToolStripButton tlspButton_write;
        private TabControl tbCtrl_Main;
        private TabPage tbPg_logicEditor;
        private TabPage tbPg_hardwareConfig;
        private Panel panelCenter;
        private Splitter splitterRight;
        private Splitter splitterLeft;
        private Panel panelRight_MPU;
        private Panel panelRight_EPU0;
        private Panel panelLeft;
        private Panel panel_cntr_hardwareConfig;
        private Splitter splttr_right_hardwareConfig;
        private Panel pnl_right_hardwareConfig;
        private TabPage tbPg_runError;
        private ToolStripMenuItem ToolStripMenuItem_isShowStartFrame;
        private ToolStrip tlsp_logicEditor;
        private ToolStripButton tlspButton_addPage;
        private ToolStripButton tlspButton_delPage;
        private ToolStripButton tlspButton_print;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tlspButton_copy;
        private ToolStripButton tlspButton_cut;
        private ToolStripButton tlspButton_paste;
        private ToolStripButton tlspButton_delete;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tlspButton_undo;
        private ToolStripButton tlspButton_redo;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tlspButton_showGrid;
        private ToolStripButton tlspButton_hideDescription;
        private ToolStripButton tlspButton_searchFB;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel tlspLabel_zoom;
        private ToolStripComboBox tlspCbox_zoomfactor;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tlspButton_errorCheck;
        private ToolStripButton tlspButton_simulation;
        private TabControl tabepu0;
        private TabPage E0page1;
        private TabControl tabmpu;
        private TabPage Mpage1;
        private XPanderPanelList xPanderPanelList_hardwareSlct;
        private XPanderPanel xPanderPanel_hardware_mnModule;
        private XPanderPanel xPanderPanel_hardware_exModule;
        private Panel panel_background_input;
        private ColumnHeader columnHeader1_descrbtn;
        private ColumnHeader columnHeader2_other;
        private XPanderPanel xPanderPanel_hardware_element;
        /// <summary>
        /// ChangeValuesRelaWithData stamps the edit time on the graphic this control returns after
        /// every label change.
        /// </summary>
        private PrideTro.PrideTro pnlhc_hwc_center;
        private Panel panel_hwc_right;
        private Panel panel_hwc_bottom;
        private Panel panel_hwc_left;
        private Panel panel_hwc_top;
        private ToolStripButton tlspButton_diagnose;
        private XPanderPanelList xPanderPanelList_MPU;
        private XPanderPanel xPanderPanel1;
        private XPanderPanel xPanderPanel2;
        private XPanderPanel xPanderPanel3;
        private XPanderPanel xPanderPanel4;
        private XPanderPanel xPanderPaneldiagmpu;
        private XPanderPanelList xPanderPanelList_EPU;
        private XPanderPanel xPanderPanel5;
        private XPanderPanel xPanderPanel6;
        private XPanderPanel xPanderPanel7;
        private XPanderPanel xPanderPaneldiagepu0;
        private ImageList imageList_mnModule;
        private ImageList imageList_exModule;
        private ImageList imageList_MPU_function;
        private ImageList imageList_EPU_function;
        private ImageList imageList_element;
        private Panel panel_mnModule;
        private TreeView treeView_mnModule;
        private Panel panel_exModule;
        private TreeView treeView_exModule;
        private Panel panel_element;
        private TreeView treeView_element;
        private Panel panel_MPU_function;
        private TreeView treeView_MPU_function;
        private Panel panel_EPU_function;
        private TreeView treeView_EPU0_function;
        private TreeView treeView_Page;
        private Panel panel_MPU_input;
        private TreeView treeView_MPU_input;
        private Panel panel_EPU_input;
        private TreeView treeView_EPU0_input;
        /// <summary>
        /// The two DalvaZa controls are hosted on the logic editor pages.
        /// </summary>
        private DalvaZa.DalvaZa dalvaZa_Epage1;
        private DalvaZa.DalvaZa dalvaZa_Mpage1;
        private TreeView tv_MPU_output;
        private ImageList imageList_mpu_input;
        private ImageList imageList_mpu_output;
        private TreeView tv_EPU0_output;
        private ImageList imageList_epu_input;
        private ImageList imageList_epu_output;
        private Panel pnl_error_logicEditor;
        private ListView listView_error_logicEditor;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ImageList imageList_errorSymbols;
        private ColumnHeader columnHeader7;
        private HScrollBar hScrollBar1;
        /// <summary>
        /// BackgroundWorker runs its DoWork handler on a thread-pool thread and raises its progress
        /// and completion events back on the thread that started it when that thread is the UI
        /// thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgWorker_config;
        private ToolStripMenuItem tlspmenuitem_user;
        private TabPage tbPg_stateQuery;
        private ToolStrip tlsp_statequery;
        private Panel pnl_center_pgStateQuery;
        private Panel pnl_right_pgStateQuery;
        private Panel pnl_left_pgStateQuery;
        private Panel pnl_top_pgStateQuery;
        private ToolStripButton tlspButton_stateQuery;
        private FlowLayoutPanel flowLP_stateShow;
        private ToolStripButton toolStripButton1;
        private ToolStripButton tlspButton_baud;
        private TabPage tbPg_errorQuery;
        private FlowLayoutPanel flowLayoutPanel1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private SplitContainer splitContainer2;
        private HScrollBar hScrollBar2;
        private ToolStrip toolStrip2;
        private ToolStrip tlsp_errorquery;
        private ToolStripButton tlspButton_errorQuery;
        private Panel pnl_center_pgErrorQuery;
        private Panel pnl_right_pgErrorQuery;
        private Panel pnl_left_pgErrorQuery;
        private Panel pnl_top_pgErrorQuery;
        private ListView listView_errorquery;
        private ColumnHeader soec;
        private ColumnHeader fmsn;
        /// <summary>
        /// Written with the full namespace because System.Timers is also imported and also defines
        /// a Timer type; a WinForms timer raises Tick on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private ToolStripMenuItem ToolStripMenuItem_instruction;
        private ToolStripMenuItem ToolStripMenuItem_instruction_hardware;
        private ToolStripMenuItem ToolStripMenuItem_instruction_software;
        private TabPage tabPage_Internalquery;
        private ListView listView_innerquery;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private TabPage tbPg_tools;
        private Button btn_makeCheckCfgFiles;
        private Label lbl_createCheckFileTips;
        private ToolStripMenuItem tsmi_logon;
        private ToolStripMenuItem tsmi_modifyPwd;
        private ToolStripMenuItem tsmi_resetPwd;
        private ToolStripMenuItem tsmi_logout;
        private ToolStripMenuItem tsmi_manage;
        private ToolStripMenuItem tlspmenuitem_configIsConfirmed;
        private ToolStrip tlsp_simulation;
        private ToolStripButton tlspButton_start;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton tlspButton_TMs4;
        private ToolStripButton tlspButton_TMs20;
        private ToolStripButton tlspButton_TMs40;
        private ToolStripButton tlspButton_TMs200;
        private ToolStripButton tlspButton_TMs400;
        private ToolStripButton tlspButton_singleGo;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripLabel tlspLabel_hour;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel tlspLabel_min;
        private ToolStripLabel toolStripLabel5;
        private ToolStripLabel tlspLabel_scle;
        private ToolStripLabel toolStripLabel7;
        private ToolStripLabel tlspLabel_ms;
        private ToolStripLabel toolStripLabel9;
        private ToolStripButton tlspButton_rest;
        /// <summary>
        /// Also a WinForms timer, so its Tick handler may touch controls directly without Invoke.
        /// </summary>
        private System.Windows.Forms.Timer timer3;
        private TabPage tbPg_faultLogQuery;
        private SplitContainer splitContainer3;
        private DataGridView dgv_showFltLogInFLQ;
        private Label lbl_descptn_fld_val;
        private Label lbl_code_fld_val;
        private Label lbl_workHours_fld;
        private Label lbl_srcMdl_fld;
        private Label lbl_faultType_fld;
        private Label lbl_localTime_fld;
        private Label lbl_timestamp_fld;
        private Label lbl_descptn_fld;
        private Label lbl_code_fld;
        private ToolStrip tlsp_faultLogQuery;
        private ToolStripButton tlspbtn_queryCurr;
        private ToolStripButton tlspbtn_queryHisty;
        private Label lbl_timestamp_fld_val;
        private Label lbl_localTime_fld_val;
        private Label lbl_faultType_fld_val;
        private Label lbl_workHours_fld_val;
        private Label lbl_srcMdl_fld_val;
        /// <summary>
        /// Second background worker; it runs separately from bgWorker_config, so their handlers can
        /// overlap in time.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgWorker_CS;
        private ToolStripMenuItem tlspmenuitem_cfgIsConsistentPhys;
        private ToolStripMenuItem tlspmenuitem_onlineStatus;
        private Label lbl_group_fld_val;
        private Label lbl_group_fld;
        private Label lb_Logicalexecutiontime;
        private Label lb_sysscancy;
        private Label lb_sysscancy1;
        private Label lb_Logicalexecutiontime1;
        private TreeView treeViewdiagmpu;
        private TreeView treeViewdiagepu0;
        private ImageList imageList_mpu_diaginput;
        private ImageList imageList_epu_diagoutput;
        private Button btn_autoWrtCfg;
        private GroupBox groupBox1;
        private NumericUpDown numericUpDown_wrtCount;
        private NumericUpDown numericUpDown_interval;
        private Label label2;
        private Button btn_stopAutoWrt;
        private Label label_autoNumber;
        private Label label3;
        private Label label5;
        private Label label4;
        private ContextMenuStrip contextMenuStrip1;
        private ContextMenuStrip contextMenuStrip_lgcIOTreeNode;
        private ToolStripMenuItem toolStripMenuItem_jmpTo;
        private ToolStripButton tlsp_reName;
        private TabPage tbPg_labelEditor;
        private SplitContainer splitContainer_labelEditor;
        private ToolStrip tlsp_labelEditor;
        private Panel panel_left_labelEditor;
        /// <summary>
        /// LoadUserControl clears this panel and then hosts a single cached label-editor control
        /// filling it.
        /// </summary>
        private Panel panel_right_labelEditor;
        private TreeView treeView_labelCata;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton tlspButton_runAPP;
        private ToolStripButton tlspButton_confirmCfg;
        private ToolStrip tlsp_compel;
        private ToolStripButton tlspButton_trigger;
        private ToolStripLabel tlspCompelLable_min;
        private ToolStripLabel toolStripLabel4;
        private ToolStripLabel tlspCompelLable_scle;
        private ToolStripLabel toolStripLabel8;
        /// <summary>
        /// WinForms timer like timer1 and timer3, fully qualified for the same reason.
        /// </summary>
        private System.Windows.Forms.Timer timer_forcedSim;
        private ToolStripButton tlsp_record;
        private DataGridViewImageColumn col_faultType;
        private DataGridViewImageColumn col_logType;
        private DataGridViewTextBoxColumn col_timestamp;
        private DataGridViewTextBoxColumn col_localTime;
        private DataGridViewTextBoxColumn col_srcModule;
        private DataGridViewTextBoxColumn col_faultCode;
        private DataGridViewTextBoxColumn col_descptn;
        private DataGridViewTextBoxColumn col_group;
        private DataGridViewTextBoxColumn col_code;
        private ToolStripLabel toolStripLabel_currGroupVal;
        private ToolStripLabel toolStripLabel_currGroupLbl;
        private ToolStripButton tlspButton_setQueryInterval;
        private ToolStripButton tlspButton_report;
        private ToolStripSeparator toolStripSeparator11;

        // 委托，标号数据发生变化，通知标号视图
        /// <MetaDataID>{a7d747ef-ae57-45df-8530-0c73b3d25cb2}</MetaDataID>
        void MarkerEditUsrControl_CustomEvent(object sender, CustomPropertyChangedEventArgs e)
        {
            // The change event can be raised off the UI thread; Control.Invoke runs the update on
            // the UI thread and blocks the raising thread until it finishes, so the data is
            // applied before the event source continues.
            if (this.InvokeRequired)
            {
                // 切换到UI线程执行更新UI的逻辑
                this.Invoke(new Action(() => { ChangeValuesRelaWithData(e.DataChanged); }));
            }
            else
            {
                // 已经在UI线程上，直接更新UI
                ChangeValuesRelaWithData(e.DataChanged);
            }
        }

        // 用户修改标号数据时，界面联动变化
        /// <MetaDataID>{2f35774e-a885-4b73-818a-f5212b8178ed}</MetaDataID>
        public void ChangeValuesRelaWithData(MarkerEdtBindData data)
        {
            // SourceType 1 marks data offered to outside modules; only this branch can rename an
            // element in the module view, and only when Level is not 1.
            if (data.SourceType == 1)
            {
                // 供外部模块使用的数据，发生变化

                // 在模块视图变更
                if (data.Level != 1)
                {
                    // SourceOwner must contain '[' and a later ']'; for "DI[3]" IndexOf('[') is 2,
                    // giving moduleName "DI". Without '[' IndexOf returns -1 and Substring(0, -1)
                    // throws ArgumentOutOfRangeException.
                    string moduleName = data.SourceOwner.Substring(0, data.SourceOwner.IndexOf('['));
                    // Start is one past '[' and length is the gap between the brackets: for
                    // "DI[3]" that is Substring(3, 4 - 2 - 1 = 1), giving "3".
                    string moduleIdx = data.SourceOwner.Substring(data.SourceOwner.IndexOf('[') + 1, (data.SourceOwner.IndexOf(']') - data.SourceOwner.IndexOf('[') - 1));

                    // Only the part of Location before the first '/' reaches the module view; for
                    // "I0/10" that is "I0".
                    string locationSecondPart = "";
                    if (data.Location.Contains("/"))
                    {
                        locationSecondPart = data.Location.Substring(0, data.Location.IndexOf('/'));
                    }
                    else
                    {
                        // A Location with no '/' is passed through whole.
                        locationSecondPart = data.Location;
                    }
                    // int.Parse throws FormatException when the bracketed text is not a whole
                    // number, so the owner text must carry a numeric index.
                    ChangeDevElementCustomNameByIdx(moduleName, int.Parse(moduleIdx), locationSecondPart, data.CustomName, data.NewNameIdx);
                }

                // 复合键“Local. I0. 10”第一个点号之后的部分，即“I0. 10”
                int keyTagIdx = data.KeyName.IndexOf('.');
                // For KeyName "Local.I0.10" and CustomName "Pump", keyTagIdx is 5 and the result
                // is "Pump.I0.10". A key without '.' gives IndexOf -1, so Substring(0) appends the
                // whole key.
                string deviceCustomName = data.CustomName + "." + data.KeyName.Substring(keyTagIdx + 1);
                // The first argument is true only on this branch; every other branch passes false,
                // and all pass an empty string as the third argument.
                ChangeMarkerCustomNameInLogicEdit(true, data.LgcTreeViewTag, "", data.KeyName, deviceCustomName);
            }
            else if (data.KeyName.StartsWith(Resources.result))
            {
                // Branches are tried in order and the first match wins, so a key starting with
                // Resources.result takes its custom name unchanged even if it also contains "MPU"
                // and "EPU".
                ChangeMarkerCustomNameInLogicEdit(false, data.LgcTreeViewTag, "", data.KeyName, data.CustomName);
            }
            else if (data.KeyName.Contains("MPU") && data.KeyName.Contains("EPU") || data.KeyName.StartsWith("Usr def"))
            {
                // "MPU-EPU0 Light switch(Terminal0./1.)"  或 "Usr def[0] 1"
                // 复合键“MPU-EPU0 Flicking Lamp(zsq. 0.0)”第一个点号之后的部分，即“0.0)”
                int keyTagIdx = data.KeyName.IndexOf('.');
                // The branch condition reads as (contains "MPU" and contains "EPU") or starts with
                // "Usr def", because && binds tighter than ||. For "Usr def[0] 1", which has no
                // '.', Substring(0) keeps the whole key, giving CustomName + ".Usr def[0] 1".
                string linkDeviceName = data.CustomName + "." + data.KeyName.Substring(keyTagIdx + 1);
                ChangeMarkerCustomNameInLogicEdit(false, data.LgcTreeViewTag, "", data.KeyName, linkDeviceName);
            }
            else if (data.KeyName.Contains("Input") && data.KeyName.Contains("set"))
            {
                // "Input set1 shutdown high effective"
                ChangeMarkerCustomNameInLogicEdit(false, data.LgcTreeViewTag, "", data.KeyName, data.CustomName);
            }

            // Runs for every change, including keys that match no branch above and rename nothing.
            this.pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = DateTime.Now;

            // The check makes ChangeconfigIsConfirmed run once when the configuration goes from
            // valid to invalid; later edits while it is already invalid skip the notification.
            if (m_prjctCnfg.IsValidity)
            {
                // The flag is cleared before the notification, so ChangeconfigIsConfirmed sees the
                // configuration as invalid.
                m_prjctCnfg.IsValidity = false;
                // 标记“配置不再有效”
                ChangeconfigIsConfirmed();
            }
        }

        /****************************************************************************
        功能：装入模块
        *****************************************************************************/
        /// <MetaDataID>{bf5276a4-af95-40da-8691-3f07e06a22a3}</MetaDataID>
        private void LoadUserControl(string nodeKey)
        {
            // This static flag stays true for the whole load so other code can tell that name data
            // is being loaded. The finally block resets it even if creating or refreshing the
            // control throws.
            CommonDef.s_bUpdatingNameData = true;
            try
            {
                // One control is kept per node key: it is created on the first visit and reused on
                // later visits, so edits made in it stay in memory between selections.
                if (!this._markerEditUserControls.ContainsKey(nodeKey))
                {
                    // 如果还没有创建此模块
                    ModuleIOUC usrCntrlForMrkrEdit = new ModuleIOUC();
                    // The handler is attached only when the control is created, so reusing a
                    // cached control never subscribes the handler twice and fires it once per
                    // change.
                    usrCntrlForMrkrEdit.CustomPropertyChangEvent += MarkerEditUsrControl_CustomEvent;
                    // The control is stored before RefreshData, so the refresh and anything it
                    // calls can already find it in the dictionary by key.
                    this._markerEditUserControls[nodeKey] = usrCntrlForMrkrEdit;

                    // The last argument is true only on the first, creating visit and false on
                    // every reuse.
                    RefreshData(this._markerEditUserControls[nodeKey], nodeKey, true);
                }
                else
                {
                    RefreshData(this._markerEditUserControls[nodeKey], nodeKey, false);
                }

                // Controls.Clear removes the previously shown control from the panel without
                // disposing it; it stays in the dictionary for reuse.
                this.panel_right_labelEditor.Controls.Clear();
                this._markerEditUserControls[nodeKey].Dock = DockStyle.Fill;
                // The edit mode is checked on every load, so a mode change takes effect the next
                // time a node's control is shown.
                if (BGGraph.s_mode == GraphMode.MODE_EDIT)
                {
                    this._markerEditUserControls[nodeKey].Enabled = true;
                }
                else
                {
                    this._markerEditUserControls[nodeKey].Enabled = false;
                }
                // Added after Dock and Enabled are set, so the control appears already filling the
                // panel in the right state.
                this.panel_right_labelEditor.Controls.Add(this._markerEditUserControls[nodeKey]);
            }
            finally
            {
                // Always runs, so the static flag cannot stay set after a failed load.
                CommonDef.s_bUpdatingNameData = false;
            }
        }
    }
}
