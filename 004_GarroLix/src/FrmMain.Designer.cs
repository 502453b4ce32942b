namespace GarroLix
{
    partial class FrmMain
    {
        /// <summary>
        /// Creates the main window's controls, lays them out and wires the handlers the partial
        /// files hold. Texts come from FrmMain.resx (FrmMain.en.resx in English), so the language
        /// switch can apply them again through MultiLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.components = new System.ComponentModel.Container();
            this.menuStrip_main = new System.Windows.Forms.MenuStrip();
            this.tlspmenuitem_project = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_new = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_open = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_save = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_saveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_quit = new System.Windows.Forms.ToolStripMenuItem();
            this.tlspmenuitem_device = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_connect = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_disconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_read = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_write = new System.Windows.Forms.ToolStripMenuItem();
            this.tlspmenuitem_user = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_logon = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_modifyPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_resetPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_logout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_manage = new System.Windows.Forms.ToolStripMenuItem();
            this.tlspmenuitem_help = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_chinese = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_english = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_isShowStartFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_instruction = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_instruction_hardware = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_instruction_software = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_about = new System.Windows.Forms.ToolStripMenuItem();
            this.tlspmenuitem_configIsConfirmed = new System.Windows.Forms.ToolStripMenuItem();
            this.tlspmenuitem_cfgIsConsistentPhys = new System.Windows.Forms.ToolStripMenuItem();
            this.tlspmenuitem_onlineStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsp_main = new System.Windows.Forms.ToolStrip();
            this.tlspButton_new = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_open = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_save = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.tlspButton_connect = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_disconnect = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_read = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_write = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_confirmCfg = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_baud = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_report = new System.Windows.Forms.ToolStripButton();
            this.tbCtrl_Main = new System.Windows.Forms.TabControl();
            this.tbPg_hardwareConfig = new System.Windows.Forms.TabPage();
            this.pnlhc_hwc_center = new PrideTro.PrideTro();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.panel_hwc_right = new System.Windows.Forms.Panel();
            this.xPanderPanelList_hardwareSlct = new UIControls.XPanderPanelList();
            this.xPanderPanel_hardware_mnModule = new UIControls.XPanderPanel();
            this.xPanderPanel_hardware_exModule = new UIControls.XPanderPanel();
            this.xPanderPanel_hardware_element = new UIControls.XPanderPanel();
            this.treeView_mnModule = new System.Windows.Forms.TreeView();
            this.treeView_exModule = new System.Windows.Forms.TreeView();
            this.treeView_element = new System.Windows.Forms.TreeView();
            this.imageList_mnModule = new System.Windows.Forms.ImageList(this.components);
            this.imageList_exModule = new System.Windows.Forms.ImageList(this.components);
            this.imageList_element = new System.Windows.Forms.ImageList(this.components);
            this.tbPg_logicEditor = new System.Windows.Forms.TabPage();
            this.tlsp_logicEditor = new System.Windows.Forms.ToolStrip();
            this.tlspButton_addPage = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_delPage = new System.Windows.Forms.ToolStripButton();
            this.tlsp_reName = new System.Windows.Forms.ToolStripButton();
            this.tlsp_record = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_print = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_copy = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_cut = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_paste = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_delete = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_undo = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_redo = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_showGrid = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_hideDescription = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_searchFB = new System.Windows.Forms.ToolStripButton();
            this.tlspCbox_zoomfactor = new System.Windows.Forms.ToolStripComboBox();
            this.tlspButton_errorCheck = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_simulation = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_diagnose = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_runAPP = new System.Windows.Forms.ToolStripButton();
            this.tlsp_simulation = new System.Windows.Forms.ToolStrip();
            this.tlspButton_start = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_TMs4 = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_TMs20 = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_TMs40 = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_TMs200 = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_TMs400 = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_singleGo = new System.Windows.Forms.ToolStripButton();
            this.tlspLabel_hour = new System.Windows.Forms.ToolStripLabel();
            this.tlspLabel_min = new System.Windows.Forms.ToolStripLabel();
            this.tlspLabel_scle = new System.Windows.Forms.ToolStripLabel();
            this.tlspLabel_ms = new System.Windows.Forms.ToolStripLabel();
            this.tlspButton_rest = new System.Windows.Forms.ToolStripButton();
            this.tlsp_compel = new System.Windows.Forms.ToolStrip();
            this.tlspButton_trigger = new System.Windows.Forms.ToolStripButton();
            this.tlspCompelLable_min = new System.Windows.Forms.ToolStripLabel();
            this.tlspCompelLable_scle = new System.Windows.Forms.ToolStripLabel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.treeView_Page = new System.Windows.Forms.TreeView();
            this.lb_sysscancy1 = new System.Windows.Forms.Label();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.tabmpu = new System.Windows.Forms.TabControl();
            this.Mpage1 = new System.Windows.Forms.TabPage();
            this.dalvaZa_Mpage1 = new DalvaZa.DalvaZa();
            this.tabepu0 = new System.Windows.Forms.TabControl();
            this.E0page1 = new System.Windows.Forms.TabPage();
            this.dalvaZa_Epage1 = new DalvaZa.DalvaZa();
            this.pnl_error_logicEditor = new System.Windows.Forms.Panel();
            this.listView_error_logicEditor = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.imageList_errorSymbols = new System.Windows.Forms.ImageList(this.components);
            this.panelRight_MPU = new System.Windows.Forms.Panel();
            this.xPanderPanelList_MPU = new UIControls.XPanderPanelList();
            this.xPanderPanel1 = new UIControls.XPanderPanel();
            this.xPanderPanel2 = new UIControls.XPanderPanel();
            this.xPanderPanel3 = new UIControls.XPanderPanel();
            this.xPanderPaneldiagmpu = new UIControls.XPanderPanel();
            this.treeView_MPU_input = new System.Windows.Forms.TreeView();
            this.treeView_MPU_function = new System.Windows.Forms.TreeView();
            this.tv_MPU_output = new System.Windows.Forms.TreeView();
            this.treeViewdiagmpu = new System.Windows.Forms.TreeView();
            this.panelRight_EPU0 = new System.Windows.Forms.Panel();
            this.xPanderPanelList_EPU = new UIControls.XPanderPanelList();
            this.xPanderPanel5 = new UIControls.XPanderPanel();
            this.xPanderPanel6 = new UIControls.XPanderPanel();
            this.xPanderPanel7 = new UIControls.XPanderPanel();
            this.xPanderPaneldiagepu0 = new UIControls.XPanderPanel();
            this.treeView_EPU0_input = new System.Windows.Forms.TreeView();
            this.treeView_EPU0_function = new System.Windows.Forms.TreeView();
            this.tv_EPU0_output = new System.Windows.Forms.TreeView();
            this.treeViewdiagepu0 = new System.Windows.Forms.TreeView();
            this.imageList_MPU_function = new System.Windows.Forms.ImageList(this.components);
            this.imageList_EPU_function = new System.Windows.Forms.ImageList(this.components);
            this.imageList_mpu_input = new System.Windows.Forms.ImageList(this.components);
            this.imageList_mpu_output = new System.Windows.Forms.ImageList(this.components);
            this.imageList_epu_input = new System.Windows.Forms.ImageList(this.components);
            this.imageList_epu_output = new System.Windows.Forms.ImageList(this.components);
            this.imageList_mpu_diaginput = new System.Windows.Forms.ImageList(this.components);
            this.imageList_epu_diagoutput = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip_lgcIOTreeNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_jmpTo = new System.Windows.Forms.ToolStripMenuItem();
            this.tbPg_labelEditor = new System.Windows.Forms.TabPage();
            this.treeView_labelCata = new System.Windows.Forms.TreeView();
            this.panel_right_labelEditor = new System.Windows.Forms.Panel();
            this.tbPg_stateQuery = new System.Windows.Forms.TabPage();
            this.tlsp_statequery = new System.Windows.Forms.ToolStrip();
            this.tlspButton_stateQuery = new System.Windows.Forms.ToolStripButton();
            this.tlspButton_setQueryInterval = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.flowLP_stateShow = new System.Windows.Forms.FlowLayoutPanel();
            this.tbPg_faultLogQuery = new System.Windows.Forms.TabPage();
            this.tlsp_faultLogQuery = new System.Windows.Forms.ToolStrip();
            this.tlspbtn_queryCurr = new System.Windows.Forms.ToolStripButton();
            this.tlspbtn_queryHisty = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel_currGroupVal = new System.Windows.Forms.ToolStripLabel();
            this.dgv_showFltLogInFLQ = new System.Windows.Forms.DataGridView();
            this.col_faultType = new System.Windows.Forms.DataGridViewImageColumn();
            this.col_logType = new System.Windows.Forms.DataGridViewImageColumn();
            this.col_timestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_localTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_srcModule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_faultCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_descptn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_timestamp_fld_val = new System.Windows.Forms.Label();
            this.lbl_localTime_fld_val = new System.Windows.Forms.Label();
            this.lbl_faultType_fld_val = new System.Windows.Forms.Label();
            this.lbl_srcMdl_fld_val = new System.Windows.Forms.Label();
            this.lbl_workHours_fld_val = new System.Windows.Forms.Label();
            this.lbl_group_fld_val = new System.Windows.Forms.Label();
            this.lbl_code_fld_val = new System.Windows.Forms.Label();
            this.lbl_descptn_fld_val = new System.Windows.Forms.Label();
            this.tabPage_Internalquery = new System.Windows.Forms.TabPage();
            this.listView_innerquery = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.tbPg_errorQuery = new System.Windows.Forms.TabPage();
            this.tlsp_errorquery = new System.Windows.Forms.ToolStrip();
            this.tlspButton_errorQuery = new System.Windows.Forms.ToolStripButton();
            this.listView_errorquery = new System.Windows.Forms.ListView();
            this.soec = new System.Windows.Forms.ColumnHeader();
            this.fmsn = new System.Windows.Forms.ColumnHeader();
            this.tbPg_runError = new System.Windows.Forms.TabPage();
            this.tbPg_tools = new System.Windows.Forms.TabPage();
            this.btn_makeCheckCfgFiles = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_wrtCount = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_interval = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_autoWrtCfg = new System.Windows.Forms.Button();
            this.btn_stopAutoWrt = new System.Windows.Forms.Button();
            this.label_autoNumber = new System.Windows.Forms.Label();
            this.bgWorker_config = new System.ComponentModel.BackgroundWorker();
            this.bgWorker_CS = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer_forcedSim = new System.Windows.Forms.Timer(this.components);
            this.menuStrip_main.SuspendLayout();
            this.tlsp_main.SuspendLayout();
            this.tbCtrl_Main.SuspendLayout();
            this.tbPg_hardwareConfig.SuspendLayout();
            this.panel_hwc_right.SuspendLayout();
            this.xPanderPanelList_hardwareSlct.SuspendLayout();
            this.xPanderPanel_hardware_mnModule.SuspendLayout();
            this.xPanderPanel_hardware_exModule.SuspendLayout();
            this.xPanderPanel_hardware_element.SuspendLayout();
            this.tbPg_logicEditor.SuspendLayout();
            this.tlsp_logicEditor.SuspendLayout();
            this.tlsp_simulation.SuspendLayout();
            this.tlsp_compel.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.tabmpu.SuspendLayout();
            this.Mpage1.SuspendLayout();
            this.tabepu0.SuspendLayout();
            this.E0page1.SuspendLayout();
            this.pnl_error_logicEditor.SuspendLayout();
            this.panelRight_MPU.SuspendLayout();
            this.xPanderPanelList_MPU.SuspendLayout();
            this.xPanderPanel1.SuspendLayout();
            this.xPanderPanel2.SuspendLayout();
            this.xPanderPanel3.SuspendLayout();
            this.xPanderPaneldiagmpu.SuspendLayout();
            this.panelRight_EPU0.SuspendLayout();
            this.xPanderPanelList_EPU.SuspendLayout();
            this.xPanderPanel5.SuspendLayout();
            this.xPanderPanel6.SuspendLayout();
            this.xPanderPanel7.SuspendLayout();
            this.xPanderPaneldiagepu0.SuspendLayout();
            this.contextMenuStrip_lgcIOTreeNode.SuspendLayout();
            this.tbPg_labelEditor.SuspendLayout();
            this.panel_right_labelEditor.SuspendLayout();
            this.tbPg_stateQuery.SuspendLayout();
            this.tlsp_statequery.SuspendLayout();
            this.flowLP_stateShow.SuspendLayout();
            this.tbPg_faultLogQuery.SuspendLayout();
            this.tlsp_faultLogQuery.SuspendLayout();
            this.tabPage_Internalquery.SuspendLayout();
            this.tbPg_errorQuery.SuspendLayout();
            this.tlsp_errorquery.SuspendLayout();
            this.tbPg_runError.SuspendLayout();
            this.tbPg_tools.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_showFltLogInFLQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_wrtCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_interval)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip_main
            // 
            this.menuStrip_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tlspmenuitem_project, this.tlspmenuitem_device, this.tlspmenuitem_user, this.tlspmenuitem_help, this.tlspmenuitem_onlineStatus, this.tlspmenuitem_cfgIsConsistentPhys, this.tlspmenuitem_configIsConfirmed });
            this.menuStrip_main.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_main.Name = "menuStrip_main";
            this.menuStrip_main.Size = new System.Drawing.Size(1280, 25);
            // 
            // tlspmenuitem_project
            // 
            this.tlspmenuitem_project.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_new, this.ToolStripMenuItem_open, this.ToolStripMenuItem_save, this.ToolStripMenuItem_saveAs, this.ToolStripMenuItem_quit });
            this.tlspmenuitem_project.Name = "tlspmenuitem_project";
            resources.ApplyResources(this.tlspmenuitem_project, "tlspmenuitem_project");
            // 
            // ToolStripMenuItem_new
            // 
            this.ToolStripMenuItem_new.Name = "ToolStripMenuItem_new";
            resources.ApplyResources(this.ToolStripMenuItem_new, "ToolStripMenuItem_new");
            this.ToolStripMenuItem_new.Click += new System.EventHandler(this.ToolStripMenuItem_new_Click);
            // 
            // ToolStripMenuItem_open
            // 
            this.ToolStripMenuItem_open.Name = "ToolStripMenuItem_open";
            resources.ApplyResources(this.ToolStripMenuItem_open, "ToolStripMenuItem_open");
            this.ToolStripMenuItem_open.Click += new System.EventHandler(this.ToolStripMenuItem_open_Click);
            // 
            // ToolStripMenuItem_save
            // 
            this.ToolStripMenuItem_save.Name = "ToolStripMenuItem_save";
            resources.ApplyResources(this.ToolStripMenuItem_save, "ToolStripMenuItem_save");
            this.ToolStripMenuItem_save.Click += new System.EventHandler(this.ToolStripMenuItem_save_Click);
            // 
            // ToolStripMenuItem_saveAs
            // 
            this.ToolStripMenuItem_saveAs.Name = "ToolStripMenuItem_saveAs";
            resources.ApplyResources(this.ToolStripMenuItem_saveAs, "ToolStripMenuItem_saveAs");
            this.ToolStripMenuItem_saveAs.Click += new System.EventHandler(this.ToolStripMenuItem_saveAs_Click);
            // 
            // ToolStripMenuItem_quit
            // 
            this.ToolStripMenuItem_quit.Name = "ToolStripMenuItem_quit";
            resources.ApplyResources(this.ToolStripMenuItem_quit, "ToolStripMenuItem_quit");
            this.ToolStripMenuItem_quit.Click += new System.EventHandler(this.ToolStripMenuItem_quit_Click);
            // 
            // tlspmenuitem_device
            // 
            this.tlspmenuitem_device.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_connect, this.ToolStripMenuItem_disconnect, this.ToolStripMenuItem_read, this.ToolStripMenuItem_write });
            this.tlspmenuitem_device.Name = "tlspmenuitem_device";
            resources.ApplyResources(this.tlspmenuitem_device, "tlspmenuitem_device");
            // 
            // ToolStripMenuItem_connect
            // 
            this.ToolStripMenuItem_connect.Name = "ToolStripMenuItem_connect";
            resources.ApplyResources(this.ToolStripMenuItem_connect, "ToolStripMenuItem_connect");
            this.ToolStripMenuItem_connect.Click += new System.EventHandler(this.连接ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_disconnect
            // 
            this.ToolStripMenuItem_disconnect.Name = "ToolStripMenuItem_disconnect";
            resources.ApplyResources(this.ToolStripMenuItem_disconnect, "ToolStripMenuItem_disconnect");
            this.ToolStripMenuItem_disconnect.Click += new System.EventHandler(this.ToolStripMenuItem_disconnect_Click);
            // 
            // ToolStripMenuItem_read
            // 
            this.ToolStripMenuItem_read.Name = "ToolStripMenuItem_read";
            resources.ApplyResources(this.ToolStripMenuItem_read, "ToolStripMenuItem_read");
            this.ToolStripMenuItem_read.Click += new System.EventHandler(this.ToolStripMenuItem_read_Click);
            // 
            // ToolStripMenuItem_write
            // 
            this.ToolStripMenuItem_write.Name = "ToolStripMenuItem_write";
            resources.ApplyResources(this.ToolStripMenuItem_write, "ToolStripMenuItem_write");
            this.ToolStripMenuItem_write.Click += new System.EventHandler(this.ToolStripMenuItem_write_Click);
            // 
            // tlspmenuitem_user
            // 
            this.tlspmenuitem_user.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmi_logon, this.tsmi_modifyPwd, this.tsmi_resetPwd, this.tsmi_logout, this.tsmi_manage });
            this.tlspmenuitem_user.Name = "tlspmenuitem_user";
            resources.ApplyResources(this.tlspmenuitem_user, "tlspmenuitem_user");
            // 
            // tsmi_logon
            // 
            this.tsmi_logon.Name = "tsmi_logon";
            resources.ApplyResources(this.tsmi_logon, "tsmi_logon");
            this.tsmi_logon.Click += new System.EventHandler(this.tsmi_logon_Click);
            // 
            // tsmi_modifyPwd
            // 
            this.tsmi_modifyPwd.Name = "tsmi_modifyPwd";
            resources.ApplyResources(this.tsmi_modifyPwd, "tsmi_modifyPwd");
            this.tsmi_modifyPwd.Click += new System.EventHandler(this.tsmi_modifyPwd_Click);
            // 
            // tsmi_resetPwd
            // 
            this.tsmi_resetPwd.Name = "tsmi_resetPwd";
            resources.ApplyResources(this.tsmi_resetPwd, "tsmi_resetPwd");
            this.tsmi_resetPwd.Click += new System.EventHandler(this.tsmi_resetPwd_Click);
            // 
            // tsmi_logout
            // 
            this.tsmi_logout.Name = "tsmi_logout";
            resources.ApplyResources(this.tsmi_logout, "tsmi_logout");
            this.tsmi_logout.Click += new System.EventHandler(this.tsmi_logout_Click);
            // 
            // tsmi_manage
            // 
            this.tsmi_manage.Name = "tsmi_manage";
            resources.ApplyResources(this.tsmi_manage, "tsmi_manage");
            this.tsmi_manage.Click += new System.EventHandler(this.tsmi_manage_Click);
            // 
            // tlspmenuitem_help
            // 
            this.tlspmenuitem_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_chinese, this.ToolStripMenuItem_english, this.ToolStripMenuItem_isShowStartFrame, this.ToolStripMenuItem_instruction, this.ToolStripMenuItem_about });
            this.tlspmenuitem_help.Name = "tlspmenuitem_help";
            this.tlspmenuitem_help.DropDownOpened += new System.EventHandler(this.tlspmenuitem_help_DropDownOpened);
            resources.ApplyResources(this.tlspmenuitem_help, "tlspmenuitem_help");
            // 
            // ToolStripMenuItem_chinese
            // 
            this.ToolStripMenuItem_chinese.Name = "ToolStripMenuItem_chinese";
            this.ToolStripMenuItem_chinese.Checked = true;
            this.ToolStripMenuItem_chinese.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ToolStripMenuItem_chinese, "ToolStripMenuItem_chinese");
            this.ToolStripMenuItem_chinese.Click += new System.EventHandler(this.ToolStripMenuItem_chinese_Click);
            // 
            // ToolStripMenuItem_english
            // 
            this.ToolStripMenuItem_english.Name = "ToolStripMenuItem_english";
            resources.ApplyResources(this.ToolStripMenuItem_english, "ToolStripMenuItem_english");
            this.ToolStripMenuItem_english.Click += new System.EventHandler(this.ToolStripMenuItem_english_Click);
            // 
            // ToolStripMenuItem_isShowStartFrame
            // 
            this.ToolStripMenuItem_isShowStartFrame.Name = "ToolStripMenuItem_isShowStartFrame";
            resources.ApplyResources(this.ToolStripMenuItem_isShowStartFrame, "ToolStripMenuItem_isShowStartFrame");
            this.ToolStripMenuItem_isShowStartFrame.Click += new System.EventHandler(this.启动时显示设备选择对话框ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_instruction
            // 
            this.ToolStripMenuItem_instruction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem_instruction_hardware, this.ToolStripMenuItem_instruction_software });
            this.ToolStripMenuItem_instruction.Name = "ToolStripMenuItem_instruction";
            resources.ApplyResources(this.ToolStripMenuItem_instruction, "ToolStripMenuItem_instruction");
            // 
            // ToolStripMenuItem_instruction_hardware
            // 
            this.ToolStripMenuItem_instruction_hardware.Name = "ToolStripMenuItem_instruction_hardware";
            resources.ApplyResources(this.ToolStripMenuItem_instruction_hardware, "ToolStripMenuItem_instruction_hardware");
            this.ToolStripMenuItem_instruction_hardware.Click += new System.EventHandler(this.ToolStripMenuItem_instruction_hardware_Click);
            // 
            // ToolStripMenuItem_instruction_software
            // 
            this.ToolStripMenuItem_instruction_software.Name = "ToolStripMenuItem_instruction_software";
            resources.ApplyResources(this.ToolStripMenuItem_instruction_software, "ToolStripMenuItem_instruction_software");
            this.ToolStripMenuItem_instruction_software.Click += new System.EventHandler(this.ToolStripMenuItem_instruction_software_Click);
            // 
            // ToolStripMenuItem_about
            // 
            this.ToolStripMenuItem_about.Name = "ToolStripMenuItem_about";
            resources.ApplyResources(this.ToolStripMenuItem_about, "ToolStripMenuItem_about");
            this.ToolStripMenuItem_about.Click += new System.EventHandler(this.ToolStripMenuItem_about_Click);
            // 
            // tlspmenuitem_onlineStatus
            // 
            this.tlspmenuitem_onlineStatus.Name = "tlspmenuitem_onlineStatus";
            this.tlspmenuitem_onlineStatus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tlspmenuitem_onlineStatus, "tlspmenuitem_onlineStatus");
            // 
            // tlspmenuitem_cfgIsConsistentPhys
            // 
            this.tlspmenuitem_cfgIsConsistentPhys.Name = "tlspmenuitem_cfgIsConsistentPhys";
            this.tlspmenuitem_cfgIsConsistentPhys.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlspmenuitem_cfgIsConsistentPhys.Visible = false;
            resources.ApplyResources(this.tlspmenuitem_cfgIsConsistentPhys, "tlspmenuitem_cfgIsConsistentPhys");
            // 
            // tlspmenuitem_configIsConfirmed
            // 
            this.tlspmenuitem_configIsConfirmed.Name = "tlspmenuitem_configIsConfirmed";
            this.tlspmenuitem_configIsConfirmed.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tlspmenuitem_configIsConfirmed, "tlspmenuitem_configIsConfirmed");
            // 
            // tlsp_main
            // 
            this.tlsp_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tlspButton_new, this.tlspButton_open, this.tlspButton_save, this.toolStripLabel1, this.toolStripComboBox1, this.tlspButton_connect, this.tlspButton_disconnect, this.tlspButton_read, this.tlspButton_write, this.tlspButton_confirmCfg, this.tlspButton_baud, this.tlspButton_report });
            this.tlsp_main.Name = "tlsp_main";
            this.tlsp_main.Location = new System.Drawing.Point(0, 25);
            this.tlsp_main.Size = new System.Drawing.Size(1280, 25);
            this.tlsp_main.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tlsp_main_ItemClicked);
            // 
            // tlspButton_new
            // 
            this.tlspButton_new.Name = "tlspButton_new";
            this.tlspButton_new.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_new, "tlspButton_new");
            this.tlspButton_new.Click += new System.EventHandler(this.tlspButton_new_Click);
            // 
            // tlspButton_open
            // 
            this.tlspButton_open.Name = "tlspButton_open";
            this.tlspButton_open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_open, "tlspButton_open");
            this.tlspButton_open.Click += new System.EventHandler(this.tlspButton_open_Click);
            // 
            // tlspButton_save
            // 
            this.tlspButton_save.Name = "tlspButton_save";
            this.tlspButton_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_save, "tlspButton_save");
            this.tlspButton_save.Click += new System.EventHandler(this.tlspButton_save_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox1.Items.AddRange(new object[] { resources.GetString("toolStripComboBox1.Items"), resources.GetString("toolStripComboBox1.Items1") });
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(100, 25);
            this.toolStripComboBox1.Click += new System.EventHandler(this.toolStripComboBox1_Click);
            this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
            // 
            // tlspButton_connect
            // 
            this.tlspButton_connect.Name = "tlspButton_connect";
            this.tlspButton_connect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_connect, "tlspButton_connect");
            this.tlspButton_connect.Click += new System.EventHandler(this.tlspButton_connect_Click);
            // 
            // tlspButton_disconnect
            // 
            this.tlspButton_disconnect.Name = "tlspButton_disconnect";
            this.tlspButton_disconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_disconnect, "tlspButton_disconnect");
            this.tlspButton_disconnect.Click += new System.EventHandler(this.tlspButton_disconnect_Click);
            // 
            // tlspButton_read
            // 
            this.tlspButton_read.Name = "tlspButton_read";
            this.tlspButton_read.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_read, "tlspButton_read");
            this.tlspButton_read.Click += new System.EventHandler(this.tlspButton_read_Click);
            // 
            // tlspButton_write
            // 
            this.tlspButton_write.Name = "tlspButton_write";
            this.tlspButton_write.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_write, "tlspButton_write");
            this.tlspButton_write.Click += new System.EventHandler(this.tlspButton_write_Click);
            // 
            // tlspButton_confirmCfg
            // 
            this.tlspButton_confirmCfg.Name = "tlspButton_confirmCfg";
            this.tlspButton_confirmCfg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_confirmCfg, "tlspButton_confirmCfg");
            // 
            // tlspButton_baud
            // 
            this.tlspButton_baud.Name = "tlspButton_baud";
            this.tlspButton_baud.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_baud, "tlspButton_baud");
            this.tlspButton_baud.Click += new System.EventHandler(this.tlspButton_baud_Click);
            // 
            // tlspButton_report
            // 
            this.tlspButton_report.Name = "tlspButton_report";
            this.tlspButton_report.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_report, "tlspButton_report");
            this.tlspButton_report.Click += new System.EventHandler(this.tlspButton_report_Click);
            // 
            // tbCtrl_Main
            // 
            this.tbCtrl_Main.Controls.Add(this.tbPg_hardwareConfig);
            this.tbCtrl_Main.Controls.Add(this.tbPg_logicEditor);
            this.tbCtrl_Main.Controls.Add(this.tbPg_labelEditor);
            this.tbCtrl_Main.Controls.Add(this.tbPg_stateQuery);
            this.tbCtrl_Main.Controls.Add(this.tbPg_faultLogQuery);
            this.tbCtrl_Main.Controls.Add(this.tabPage_Internalquery);
            this.tbCtrl_Main.Controls.Add(this.tbPg_errorQuery);
            this.tbCtrl_Main.Controls.Add(this.tbPg_runError);
            this.tbCtrl_Main.Controls.Add(this.tbPg_tools);
            this.tbCtrl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrl_Main.Location = new System.Drawing.Point(0, 50);
            this.tbCtrl_Main.Name = "tbCtrl_Main";
            this.tbCtrl_Main.Size = new System.Drawing.Size(1280, 710);
            this.tbCtrl_Main.SelectedIndex = 0;
            this.tbCtrl_Main.SelectedIndexChanged += new System.EventHandler(this.tbCtrl_Main_SelectedIndexChanged);
            // 
            // tbPg_hardwareConfig
            // 
            this.tbPg_hardwareConfig.Controls.Add(this.pnlhc_hwc_center);
            this.tbPg_hardwareConfig.Controls.Add(this.hScrollBar1);
            this.tbPg_hardwareConfig.Controls.Add(this.panel_hwc_right);
            this.tbPg_hardwareConfig.Controls.Add(this.xPanderPanelList_hardwareSlct);
            this.tbPg_hardwareConfig.Location = new System.Drawing.Point(4, 22);
            this.tbPg_hardwareConfig.Name = "tbPg_hardwareConfig";
            this.tbPg_hardwareConfig.Size = new System.Drawing.Size(1272, 684);
            this.tbPg_hardwareConfig.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tbPg_hardwareConfig, "tbPg_hardwareConfig");
            // 
            // pnlhc_hwc_center
            // 
            this.pnlhc_hwc_center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlhc_hwc_center.Location = new System.Drawing.Point(220, 0);
            this.pnlhc_hwc_center.Name = "pnlhc_hwc_center";
            this.pnlhc_hwc_center.Size = new System.Drawing.Size(1012, 667);
            this.pnlhc_hwc_center.AllowDrop = true;
            this.pnlhc_hwc_center.BackColor = System.Drawing.Color.White;
            this.pnlhc_hwc_center.HardChangeEvent += new PrideTro.PrideTro.HardChangeEventHandler(this.pnlhc_hwc_center_HardChangeEvent);
            this.pnlhc_hwc_center.GraphicsSizeChangedEvent += new PrideTro.PrideTro.GraphicsSizeChangedEventHandler(this.pnlhc_hwc_center_GraphicsSizeChangedEvent);
            this.pnlhc_hwc_center.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlhc_hwc_center_MouseDown);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.Location = new System.Drawing.Point(220, 667);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(1012, 17);
            this.hScrollBar1.Visible = false;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // panel_hwc_right
            // 
            this.panel_hwc_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_hwc_right.Location = new System.Drawing.Point(1232, 0);
            this.panel_hwc_right.Name = "panel_hwc_right";
            this.panel_hwc_right.Size = new System.Drawing.Size(40, 684);
            this.panel_hwc_right.AllowDrop = true;
            this.panel_hwc_right.BackColor = System.Drawing.Color.White;
            this.panel_hwc_right.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel_hwc_right_DragDrop);
            this.panel_hwc_right.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel_hwc_right_DragEnter);
            this.panel_hwc_right.DragOver += new System.Windows.Forms.DragEventHandler(this.panel_hwc_right_DragOver);
            this.panel_hwc_right.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_hwc_right_Paint);
            // 
            // xPanderPanelList_hardwareSlct
            // 
            this.xPanderPanelList_hardwareSlct.CaptionStyle = UIControls.CaptionStyle.None;
            this.xPanderPanelList_hardwareSlct.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPanelList_hardwareSlct.Controls.Add(this.xPanderPanel_hardware_mnModule);
            this.xPanderPanelList_hardwareSlct.Controls.Add(this.xPanderPanel_hardware_exModule);
            this.xPanderPanelList_hardwareSlct.Controls.Add(this.xPanderPanel_hardware_element);
            this.xPanderPanelList_hardwareSlct.Dock = System.Windows.Forms.DockStyle.Left;
            this.xPanderPanelList_hardwareSlct.Name = "xPanderPanelList_hardwareSlct";
            this.xPanderPanelList_hardwareSlct.ShowExpandIcon = true;
            this.xPanderPanelList_hardwareSlct.Size = new System.Drawing.Size(220, 684);
            this.xPanderPanelList_hardwareSlct.Text = "xPanderPanelList_hardwareSlct";
            // 
            // xPanderPanel_hardware_mnModule
            // 
            this.xPanderPanel_hardware_mnModule.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            this.xPanderPanel_hardware_mnModule.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPanel_hardware_mnModule.Controls.Add(this.treeView_mnModule);
            this.xPanderPanel_hardware_mnModule.Expand = true;
            this.xPanderPanel_hardware_mnModule.Name = "xPanderPanel_hardware_mnModule";
            this.xPanderPanel_hardware_mnModule.Size = new System.Drawing.Size(200, 25);
            this.xPanderPanel_hardware_mnModule.TabIndex = 0;
            resources.ApplyResources(this.xPanderPanel_hardware_mnModule, "xPanderPanel_hardware_mnModule");
            // 
            // xPanderPanel_hardware_exModule
            // 
            this.xPanderPanel_hardware_exModule.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            this.xPanderPanel_hardware_exModule.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPanel_hardware_exModule.Controls.Add(this.treeView_exModule);
            this.xPanderPanel_hardware_exModule.Name = "xPanderPanel_hardware_exModule";
            this.xPanderPanel_hardware_exModule.Size = new System.Drawing.Size(200, 25);
            this.xPanderPanel_hardware_exModule.TabIndex = 1;
            resources.ApplyResources(this.xPanderPanel_hardware_exModule, "xPanderPanel_hardware_exModule");
            // 
            // xPanderPanel_hardware_element
            // 
            this.xPanderPanel_hardware_element.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            this.xPanderPanel_hardware_element.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPanel_hardware_element.Controls.Add(this.treeView_element);
            this.xPanderPanel_hardware_element.Name = "xPanderPanel_hardware_element";
            this.xPanderPanel_hardware_element.Size = new System.Drawing.Size(200, 25);
            this.xPanderPanel_hardware_element.TabIndex = 2;
            resources.ApplyResources(this.xPanderPanel_hardware_element, "xPanderPanel_hardware_element");
            // 
            // treeView_mnModule nodes
            // 
            System.Windows.Forms.TreeNode tn_mnModule0 = new System.Windows.Forms.TreeNode(DORROVAN.BGCommonDef.s_mc12ReplacementName);
            tn_mnModule0.Name = DORROVAN.BGCommonDef.s_mc12ReplacementName;
            System.Windows.Forms.TreeNode tn_mnModule1 = new System.Windows.Forms.TreeNode(DORROVAN.BGCommonDef.s_mc20ReplacementName);
            tn_mnModule1.Name = DORROVAN.BGCommonDef.s_mc20ReplacementName;
            System.Windows.Forms.TreeNode tn_exModule0 = new System.Windows.Forms.TreeNode(DORROVAN.BGCommonDef.s_en0000ReplacementName);
            tn_exModule0.Name = DORROVAN.BGCommonDef.s_en0000ReplacementName;
            System.Windows.Forms.TreeNode tn_exModule1 = new System.Windows.Forms.TreeNode(DORROVAN.BGCommonDef.s_io0842ReplacementName);
            tn_exModule1.Name = DORROVAN.BGCommonDef.s_io0842ReplacementName;
            // 
            // treeView_mnModule
            // 
            this.treeView_mnModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_mnModule.Location = new System.Drawing.Point(0, 0);
            this.treeView_mnModule.Name = "treeView_mnModule";
            this.treeView_mnModule.Size = new System.Drawing.Size(200, 300);
            this.treeView_mnModule.HideSelection = false;
            this.treeView_mnModule.ImageList = this.imageList_mnModule;
            this.treeView_mnModule.Tag = "MMTree";
            this.treeView_mnModule.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { tn_mnModule0, tn_mnModule1 });
            this.treeView_mnModule.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_mnModule_exModule_element_ItemDrag);
            // 
            // treeView_exModule
            // 
            this.treeView_exModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_exModule.Location = new System.Drawing.Point(0, 0);
            this.treeView_exModule.Name = "treeView_exModule";
            this.treeView_exModule.Size = new System.Drawing.Size(200, 300);
            this.treeView_exModule.HideSelection = false;
            this.treeView_exModule.ImageList = this.imageList_exModule;
            this.treeView_exModule.Tag = "EMTree";
            this.treeView_exModule.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { tn_exModule0, tn_exModule1 });
            this.treeView_exModule.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_mnModule_exModule_element_ItemDrag);
            // 
            // treeView_element nodes: one level-2 node per ElementInfo list that InitialSourceDataOfHardware fills, one leaf per element in it;
            // a top node's Name is the element kind ("input", "output", "encoder") that FstLabelName is compared with
            // 
            System.Windows.Forms.TreeNode tn_element0_0_0 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_0_1 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.ctrlEquip, new System.Windows.Forms.TreeNode[] { tn_element0_0_0, tn_element0_0_1 });
            tn_element0_0.Name = GarroLix.Properties.Resources.ctrlEquip;
            System.Windows.Forms.TreeNode tn_element0_1_0 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_1_1 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_1_2 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_1_3 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_1_4 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.safeSwitch, new System.Windows.Forms.TreeNode[] { tn_element0_1_0, tn_element0_1_1, tn_element0_1_2, tn_element0_1_3, tn_element0_1_4 });
            tn_element0_1.Name = GarroLix.Properties.Resources.safeSwitch;
            System.Windows.Forms.TreeNode tn_element0_2_0 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_2_1 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_2 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.twoHand, new System.Windows.Forms.TreeNode[] { tn_element0_2_0, tn_element0_2_1 });
            tn_element0_2.Name = GarroLix.Properties.Resources.twoHand;
            System.Windows.Forms.TreeNode tn_element0_3_0 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_3_1 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_3_2 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_3 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.modeSelect, new System.Windows.Forms.TreeNode[] { tn_element0_3_0, tn_element0_3_1, tn_element0_3_2 });
            tn_element0_3.Name = GarroLix.Properties.Resources.modeSelect;
            System.Windows.Forms.TreeNode tn_element0_4_0 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_4_1 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_4_2 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_4_3 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_4 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.mutingSensor, new System.Windows.Forms.TreeNode[] { tn_element0_4_0, tn_element0_4_1, tn_element0_4_2, tn_element0_4_3 });
            tn_element0_4.Name = GarroLix.Properties.Resources.mutingSensor;
            System.Windows.Forms.TreeNode tn_element0_5_0 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_5_1 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_5 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.lightCurtain, new System.Windows.Forms.TreeNode[] { tn_element0_5_0, tn_element0_5_1 });
            tn_element0_5.Name = GarroLix.Properties.Resources.lightCurtain;
            System.Windows.Forms.TreeNode tn_element0_6_0 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_6_1 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_6_2 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_6 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.fixedMonitoringRadar, new System.Windows.Forms.TreeNode[] { tn_element0_6_0, tn_element0_6_1, tn_element0_6_2 });
            tn_element0_6.Name = GarroLix.Properties.Resources.fixedMonitoringRadar;
            System.Windows.Forms.TreeNode tn_element0_7_0 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element0_7 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.safetymat, new System.Windows.Forms.TreeNode[] { tn_element0_7_0 });
            tn_element0_7.Name = GarroLix.Properties.Resources.safetymat;
            System.Windows.Forms.TreeNode tn_element0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.input, new System.Windows.Forms.TreeNode[] { tn_element0_0, tn_element0_1, tn_element0_2, tn_element0_3, tn_element0_4, tn_element0_5, tn_element0_6, tn_element0_7 });
            tn_element0.Name = "input";
            System.Windows.Forms.TreeNode tn_element1_0_0 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element1_0_1 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element1_0_2 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element1_0_3 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element1_0_4 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element1_0_5 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element1_0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.eleSymobol, new System.Windows.Forms.TreeNode[] { tn_element1_0_0, tn_element1_0_1, tn_element1_0_2, tn_element1_0_3, tn_element1_0_4, tn_element1_0_5 });
            tn_element1_0.Name = GarroLix.Properties.Resources.eleSymobol;
            System.Windows.Forms.TreeNode tn_element1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.output, new System.Windows.Forms.TreeNode[] { tn_element1_0 });
            tn_element1.Name = "output";
            System.Windows.Forms.TreeNode tn_element2_0_0 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element2_0_1 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element2_0_2 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element2_0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.securityEncoder, new System.Windows.Forms.TreeNode[] { tn_element2_0_0, tn_element2_0_1, tn_element2_0_2 });
            tn_element2_0.Name = GarroLix.Properties.Resources.securityEncoder;
            System.Windows.Forms.TreeNode tn_element2_1_0 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element2_1_1 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element2_1_2 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element2_1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.unsecuredEncoder, new System.Windows.Forms.TreeNode[] { tn_element2_1_0, tn_element2_1_1, tn_element2_1_2 });
            tn_element2_1.Name = GarroLix.Properties.Resources.unsecuredEncoder;
            System.Windows.Forms.TreeNode tn_element2 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.encoder, new System.Windows.Forms.TreeNode[] { tn_element2_0, tn_element2_1 });
            tn_element2.Name = "encoder";
            System.Windows.Forms.TreeNode tn_element3_0_0 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element3_0_1 = new System.Windows.Forms.TreeNode();
            System.Windows.Forms.TreeNode tn_element3_0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.securityLidar, new System.Windows.Forms.TreeNode[] { tn_element3_0_0, tn_element3_0_1 });
            tn_element3_0.Name = GarroLix.Properties.Resources.securityLidar;
            System.Windows.Forms.TreeNode tn_element3 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.zsLlidar, new System.Windows.Forms.TreeNode[] { tn_element3_0 });
            tn_element3.Name = GarroLix.Properties.Resources.zsLlidar;
            // 
            // treeView_element
            // 
            this.treeView_element.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_element.Location = new System.Drawing.Point(0, 0);
            this.treeView_element.Name = "treeView_element";
            this.treeView_element.Size = new System.Drawing.Size(200, 300);
            this.treeView_element.HideSelection = false;
            this.treeView_element.ImageList = this.imageList_element;
            this.treeView_element.Tag = "ElementTree";
            this.treeView_element.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { tn_element0, tn_element1, tn_element2, tn_element3 });
            this.treeView_element.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_mnModule_exModule_element_ItemDrag);
            // 
            // imageList_mnModule
            // 
            this.imageList_mnModule.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_mnModule.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_mnModule.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_exModule
            // 
            this.imageList_exModule.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_exModule.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_exModule.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_element
            // 
            this.imageList_element.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_element.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_element.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_MPU_function
            // 
            this.imageList_MPU_function.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_MPU_function.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_MPU_function.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_EPU_function
            // 
            this.imageList_EPU_function.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_EPU_function.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_EPU_function.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_mpu_input
            // 
            this.imageList_mpu_input.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_mpu_input.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_mpu_input.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_mpu_output
            // 
            this.imageList_mpu_output.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_mpu_output.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_mpu_output.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_epu_input
            // 
            this.imageList_epu_input.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_epu_input.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_epu_input.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_epu_output
            // 
            this.imageList_epu_output.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_epu_output.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_epu_output.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_mpu_diaginput
            // 
            this.imageList_mpu_diaginput.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_mpu_diaginput.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_mpu_diaginput.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_epu_diagoutput
            // 
            this.imageList_epu_diagoutput.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_epu_diagoutput.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_epu_diagoutput.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_errorSymbols
            // 
            this.imageList_errorSymbols.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_errorSymbols.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_errorSymbols.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tbPg_logicEditor
            // 
            this.tbPg_logicEditor.Controls.Add(this.panelCenter);
            this.tbPg_logicEditor.Controls.Add(this.pnl_error_logicEditor);
            this.tbPg_logicEditor.Controls.Add(this.panelRight_EPU0);
            this.tbPg_logicEditor.Controls.Add(this.panelRight_MPU);
            this.tbPg_logicEditor.Controls.Add(this.panelLeft);
            this.tbPg_logicEditor.Controls.Add(this.tlsp_compel);
            this.tbPg_logicEditor.Controls.Add(this.tlsp_simulation);
            this.tbPg_logicEditor.Controls.Add(this.tlsp_logicEditor);
            this.tbPg_logicEditor.Location = new System.Drawing.Point(4, 22);
            this.tbPg_logicEditor.Name = "tbPg_logicEditor";
            this.tbPg_logicEditor.Size = new System.Drawing.Size(1272, 684);
            this.tbPg_logicEditor.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tbPg_logicEditor, "tbPg_logicEditor");
            // 
            // tlsp_logicEditor
            // 
            this.tlsp_logicEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tlspButton_addPage, this.tlspButton_delPage, this.tlsp_reName, this.tlsp_record, this.tlspButton_print, this.tlspButton_copy, this.tlspButton_cut, this.tlspButton_paste, this.tlspButton_delete, this.tlspButton_undo, this.tlspButton_redo, this.tlspButton_showGrid, this.tlspButton_hideDescription, this.tlspButton_searchFB, this.tlspCbox_zoomfactor, this.tlspButton_errorCheck, this.tlspButton_simulation, this.tlspButton_diagnose, this.tlspButton_runAPP });
            this.tlsp_logicEditor.Name = "tlsp_logicEditor";
            this.tlsp_logicEditor.Location = new System.Drawing.Point(0, 0);
            this.tlsp_logicEditor.Size = new System.Drawing.Size(1272, 25);
            this.tlsp_logicEditor.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            // 
            // tlspButton_addPage
            // 
            this.tlspButton_addPage.Name = "tlspButton_addPage";
            this.tlspButton_addPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_addPage, "tlspButton_addPage");
            this.tlspButton_addPage.Click += new System.EventHandler(this.tlspButton_addPage_Click);
            // 
            // tlspButton_delPage
            // 
            this.tlspButton_delPage.Name = "tlspButton_delPage";
            this.tlspButton_delPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_delPage, "tlspButton_delPage");
            this.tlspButton_delPage.Click += new System.EventHandler(this.tlspButton_delPage_Click);
            // 
            // tlsp_reName
            // 
            this.tlsp_reName.Name = "tlsp_reName";
            this.tlsp_reName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlsp_reName, "tlsp_reName");
            this.tlsp_reName.Click += new System.EventHandler(this.tlsp_reName_Click);
            // 
            // tlsp_record
            // 
            this.tlsp_record.Name = "tlsp_record";
            this.tlsp_record.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlsp_record, "tlsp_record");
            this.tlsp_record.Click += new System.EventHandler(this.tlsp_record_Click);
            // 
            // tlspButton_print
            // 
            this.tlspButton_print.Name = "tlspButton_print";
            this.tlspButton_print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_print, "tlspButton_print");
            // 
            // tlspButton_copy
            // 
            this.tlspButton_copy.Name = "tlspButton_copy";
            this.tlspButton_copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_copy, "tlspButton_copy");
            // 
            // tlspButton_cut
            // 
            this.tlspButton_cut.Name = "tlspButton_cut";
            this.tlspButton_cut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_cut, "tlspButton_cut");
            // 
            // tlspButton_paste
            // 
            this.tlspButton_paste.Name = "tlspButton_paste";
            this.tlspButton_paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_paste, "tlspButton_paste");
            // 
            // tlspButton_delete
            // 
            this.tlspButton_delete.Name = "tlspButton_delete";
            this.tlspButton_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_delete, "tlspButton_delete");
            // 
            // tlspButton_undo
            // 
            this.tlspButton_undo.Name = "tlspButton_undo";
            this.tlspButton_undo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_undo, "tlspButton_undo");
            // 
            // tlspButton_redo
            // 
            this.tlspButton_redo.Name = "tlspButton_redo";
            this.tlspButton_redo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_redo, "tlspButton_redo");
            // 
            // tlspButton_showGrid
            // 
            this.tlspButton_showGrid.Name = "tlspButton_showGrid";
            this.tlspButton_showGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_showGrid, "tlspButton_showGrid");
            this.tlspButton_showGrid.Click += new System.EventHandler(this.tlspButton_showGrid_Click);
            // 
            // tlspButton_hideDescription
            // 
            this.tlspButton_hideDescription.Name = "tlspButton_hideDescription";
            this.tlspButton_hideDescription.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_hideDescription, "tlspButton_hideDescription");
            // 
            // tlspButton_searchFB
            // 
            this.tlspButton_searchFB.Name = "tlspButton_searchFB";
            this.tlspButton_searchFB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_searchFB, "tlspButton_searchFB");
            // 
            // tlspCbox_zoomfactor
            // 
            this.tlspCbox_zoomfactor.Items.AddRange(new object[] { "50%", "75%", "100%", "125%", "150%", "200%" });
            this.tlspCbox_zoomfactor.Name = "tlspCbox_zoomfactor";
            this.tlspCbox_zoomfactor.Size = new System.Drawing.Size(75, 25);
            // 
            // tlspButton_errorCheck
            // 
            this.tlspButton_errorCheck.Name = "tlspButton_errorCheck";
            this.tlspButton_errorCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_errorCheck, "tlspButton_errorCheck");
            this.tlspButton_errorCheck.Click += new System.EventHandler(this.tlspButton_errorCheck_Click);
            // 
            // tlspButton_simulation
            // 
            this.tlspButton_simulation.Name = "tlspButton_simulation";
            this.tlspButton_simulation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_simulation, "tlspButton_simulation");
            this.tlspButton_simulation.Click += new System.EventHandler(this.tlspButton_simulation_Click);
            // 
            // tlspButton_diagnose
            // 
            this.tlspButton_diagnose.Name = "tlspButton_diagnose";
            this.tlspButton_diagnose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_diagnose, "tlspButton_diagnose");
            this.tlspButton_diagnose.Tag = "启动强制模式";
            this.tlspButton_diagnose.Click += new System.EventHandler(this.tlspButton_diagnose_Click);
            // 
            // tlspButton_runAPP
            // 
            this.tlspButton_runAPP.Name = "tlspButton_runAPP";
            this.tlspButton_runAPP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_runAPP, "tlspButton_runAPP");
            this.tlspButton_runAPP.Click += new System.EventHandler(this.tlspButton_runAPP_Click);
            // 
            // tlsp_simulation
            // 
            this.tlsp_simulation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tlspButton_start, this.tlspButton_TMs4, this.tlspButton_TMs20, this.tlspButton_TMs40, this.tlspButton_TMs200, this.tlspButton_TMs400, this.tlspButton_singleGo, this.tlspLabel_hour, this.tlspLabel_min, this.tlspLabel_scle, this.tlspLabel_ms, this.tlspButton_rest });
            this.tlsp_simulation.Name = "tlsp_simulation";
            this.tlsp_simulation.Location = new System.Drawing.Point(0, 25);
            this.tlsp_simulation.Size = new System.Drawing.Size(1272, 25);
            this.tlsp_simulation.Visible = false;
            // 
            // tlspButton_start
            // 
            this.tlspButton_start.Name = "tlspButton_start";
            this.tlspButton_start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_start, "tlspButton_start");
            this.tlspButton_start.Click += new System.EventHandler(this.tlspButton_start_Click);
            // 
            // tlspButton_TMs4
            // 
            this.tlspButton_TMs4.Name = "tlspButton_TMs4";
            this.tlspButton_TMs4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_TMs4, "tlspButton_TMs4");
            this.tlspButton_TMs4.Click += new System.EventHandler(this.tlspButton_TMs4_Click);
            // 
            // tlspButton_TMs20
            // 
            this.tlspButton_TMs20.Name = "tlspButton_TMs20";
            this.tlspButton_TMs20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_TMs20, "tlspButton_TMs20");
            this.tlspButton_TMs20.Click += new System.EventHandler(this.tlspButton_TMs20_Click);
            // 
            // tlspButton_TMs40
            // 
            this.tlspButton_TMs40.Name = "tlspButton_TMs40";
            this.tlspButton_TMs40.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_TMs40, "tlspButton_TMs40");
            this.tlspButton_TMs40.Click += new System.EventHandler(this.tlspButton_TMs40_Click);
            // 
            // tlspButton_TMs200
            // 
            this.tlspButton_TMs200.Name = "tlspButton_TMs200";
            this.tlspButton_TMs200.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_TMs200, "tlspButton_TMs200");
            this.tlspButton_TMs200.Click += new System.EventHandler(this.tlspButton_TMs200_Click);
            // 
            // tlspButton_TMs400
            // 
            this.tlspButton_TMs400.Name = "tlspButton_TMs400";
            this.tlspButton_TMs400.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_TMs400, "tlspButton_TMs400");
            this.tlspButton_TMs400.Click += new System.EventHandler(this.tlspButton_TMs400_Click);
            // 
            // tlspButton_singleGo
            // 
            this.tlspButton_singleGo.Name = "tlspButton_singleGo";
            this.tlspButton_singleGo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_singleGo, "tlspButton_singleGo");
            this.tlspButton_singleGo.Click += new System.EventHandler(this.tlspButton_singleGo_Click);
            // 
            // tlspLabel_hour
            // 
            this.tlspLabel_hour.Name = "tlspLabel_hour";
            resources.ApplyResources(this.tlspLabel_hour, "tlspLabel_hour");
            // 
            // tlspLabel_min
            // 
            this.tlspLabel_min.Name = "tlspLabel_min";
            resources.ApplyResources(this.tlspLabel_min, "tlspLabel_min");
            // 
            // tlspLabel_scle
            // 
            this.tlspLabel_scle.Name = "tlspLabel_scle";
            resources.ApplyResources(this.tlspLabel_scle, "tlspLabel_scle");
            // 
            // tlspLabel_ms
            // 
            this.tlspLabel_ms.Name = "tlspLabel_ms";
            resources.ApplyResources(this.tlspLabel_ms, "tlspLabel_ms");
            // 
            // tlspButton_rest
            // 
            this.tlspButton_rest.Name = "tlspButton_rest";
            this.tlspButton_rest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_rest, "tlspButton_rest");
            this.tlspButton_rest.Click += new System.EventHandler(this.tlspButton_rest_Click);
            // 
            // tlsp_compel
            // 
            this.tlsp_compel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tlspButton_trigger, this.tlspCompelLable_min, this.tlspCompelLable_scle });
            this.tlsp_compel.Name = "tlsp_compel";
            this.tlsp_compel.Location = new System.Drawing.Point(0, 50);
            this.tlsp_compel.Size = new System.Drawing.Size(1272, 25);
            this.tlsp_compel.Visible = false;
            // 
            // tlspButton_trigger
            // 
            this.tlspButton_trigger.Name = "tlspButton_trigger";
            this.tlspButton_trigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_trigger, "tlspButton_trigger");
            this.tlspButton_trigger.Click += new System.EventHandler(this.tlspButton_trigger_Click);
            // 
            // tlspCompelLable_min
            // 
            this.tlspCompelLable_min.Name = "tlspCompelLable_min";
            resources.ApplyResources(this.tlspCompelLable_min, "tlspCompelLable_min");
            // 
            // tlspCompelLable_scle
            // 
            this.tlspCompelLable_scle.Name = "tlspCompelLable_scle";
            resources.ApplyResources(this.tlspCompelLable_scle, "tlspCompelLable_scle");
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.treeView_Page);
            this.panelLeft.Controls.Add(this.lb_sysscancy1);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 25);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(180, 659);
            // 
            // treeView_Page nodes
            // 
            System.Windows.Forms.TreeNode tn_page_Mpage1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.logicPage + "1");
            tn_page_Mpage1.Name = "Mpage1";
            tn_page_Mpage1.Tag = "MPU";
            System.Windows.Forms.TreeNode tn_page_MPU = new System.Windows.Forms.TreeNode("MPU", new System.Windows.Forms.TreeNode[] { tn_page_Mpage1 });
            tn_page_MPU.Name = "MPU";
            tn_page_MPU.Tag = "MPU";
            System.Windows.Forms.TreeNode tn_page_E0page1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.logicPage + "1");
            tn_page_E0page1.Name = "E0page1";
            tn_page_E0page1.Tag = "EPU0";
            System.Windows.Forms.TreeNode tn_page_EPU0 = new System.Windows.Forms.TreeNode("EPU[0]", new System.Windows.Forms.TreeNode[] { tn_page_E0page1 });
            tn_page_EPU0.Name = "EPU0";
            tn_page_EPU0.Tag = "EPU0";
            // 
            // treeView_Page
            // 
            this.treeView_Page.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_Page.Location = new System.Drawing.Point(0, 0);
            this.treeView_Page.Name = "treeView_Page";
            this.treeView_Page.Size = new System.Drawing.Size(200, 300);
            this.treeView_Page.HideSelection = false;
            this.treeView_Page.Tag = "PageTree";
            this.treeView_Page.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { tn_page_MPU, tn_page_EPU0 });
            this.treeView_Page.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // lb_sysscancy1
            // 
            this.lb_sysscancy1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lb_sysscancy1.Location = new System.Drawing.Point(0, 639);
            this.lb_sysscancy1.Name = "lb_sysscancy1";
            this.lb_sysscancy1.Size = new System.Drawing.Size(180, 20);
            this.lb_sysscancy1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            resources.ApplyResources(this.lb_sysscancy1, "lb_sysscancy1");
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.tabepu0);
            this.panelCenter.Controls.Add(this.tabmpu);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(180, 25);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(892, 509);
            // 
            // tabmpu
            // 
            this.tabmpu.Controls.Add(this.Mpage1);
            this.tabmpu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabmpu.Location = new System.Drawing.Point(0, 0);
            this.tabmpu.Name = "tabmpu";
            this.tabmpu.Size = new System.Drawing.Size(892, 509);
            this.tabmpu.SelectedIndex = 0;
            this.tabmpu.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_logicEditor_SelectedIndexChanged);
            // 
            // tabepu0
            // 
            this.tabepu0.Controls.Add(this.E0page1);
            this.tabepu0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabepu0.Location = new System.Drawing.Point(0, 0);
            this.tabepu0.Name = "tabepu0";
            this.tabepu0.Size = new System.Drawing.Size(892, 509);
            this.tabepu0.SelectedIndex = 0;
            this.tabepu0.Visible = false;
            this.tabepu0.SelectedIndexChanged += new System.EventHandler(this.tabepu_SelectedIndexChanged);
            // 
            // Mpage1
            // 
            this.Mpage1.Controls.Add(this.dalvaZa_Mpage1);
            this.Mpage1.Location = new System.Drawing.Point(4, 22);
            this.Mpage1.Name = "Mpage1";
            this.Mpage1.Size = new System.Drawing.Size(884, 483);
            this.Mpage1.Text = GarroLix.Properties.Resources.logicPage + "1";
            this.Mpage1.UseVisualStyleBackColor = true;
            // 
            // dalvaZa_Mpage1
            // 
            this.dalvaZa_Mpage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dalvaZa_Mpage1.Location = new System.Drawing.Point(3, 3);
            this.dalvaZa_Mpage1.Name = "dalvaZa_Mpage1";
            this.dalvaZa_Mpage1.Size = new System.Drawing.Size(878, 477);
            this.dalvaZa_Mpage1.AllowDrop = true;
            this.dalvaZa_Mpage1.BackColor = System.Drawing.Color.AliceBlue;
            this.dalvaZa_Mpage1.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnPanelDragEnter_11);
            this.dalvaZa_Mpage1.GetPropertiesEvent += new DalvaZa.DalvaZa.GetPropertiesEventHandler(this.dalvaZa_page_GetPropertiesEvent);
            this.dalvaZa_Mpage1.SetPropertiesEvent += new DalvaZa.DalvaZa.SetPropertiesEventHandler(this.dalvaZa_page_SetPropertiesEvent);
            this.dalvaZa_Mpage1.SetForceEvent += new DalvaZa.DalvaZa.SetForceEventHandler(this.dalvaZa_page_SetForceEvent);
            // 
            // E0page1
            // 
            this.E0page1.Controls.Add(this.dalvaZa_Epage1);
            this.E0page1.Location = new System.Drawing.Point(4, 22);
            this.E0page1.Name = "E0page1";
            this.E0page1.Size = new System.Drawing.Size(884, 483);
            this.E0page1.Text = GarroLix.Properties.Resources.logicPage + "1";
            this.E0page1.UseVisualStyleBackColor = true;
            // 
            // dalvaZa_Epage1
            // 
            this.dalvaZa_Epage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dalvaZa_Epage1.Location = new System.Drawing.Point(3, 3);
            this.dalvaZa_Epage1.Name = "dalvaZa_Epage1";
            this.dalvaZa_Epage1.Size = new System.Drawing.Size(878, 477);
            this.dalvaZa_Epage1.AllowDrop = true;
            this.dalvaZa_Epage1.BackColor = System.Drawing.Color.AliceBlue;
            this.dalvaZa_Epage1.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnPanelDragEnter_11);
            this.dalvaZa_Epage1.GetPropertiesEvent += new DalvaZa.DalvaZa.GetPropertiesEventHandler(this.dalvaZa_page_GetPropertiesEvent);
            this.dalvaZa_Epage1.SetPropertiesEvent += new DalvaZa.DalvaZa.SetPropertiesEventHandler(this.dalvaZa_page_SetPropertiesEvent);
            this.dalvaZa_Epage1.SetForceEvent += new DalvaZa.DalvaZa.SetForceEventHandler(this.dalvaZa_page_SetForceEvent);
            // 
            // pnl_error_logicEditor
            // 
            this.pnl_error_logicEditor.Controls.Add(this.listView_error_logicEditor);
            this.pnl_error_logicEditor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_error_logicEditor.Location = new System.Drawing.Point(180, 534);
            this.pnl_error_logicEditor.Name = "pnl_error_logicEditor";
            this.pnl_error_logicEditor.Size = new System.Drawing.Size(892, 150);
            // 
            // listView_error_logicEditor
            // 
            this.listView_error_logicEditor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader7, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6 });
            this.listView_error_logicEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_error_logicEditor.FullRowSelect = true;
            this.listView_error_logicEditor.Name = "listView_error_logicEditor";
            this.listView_error_logicEditor.Size = new System.Drawing.Size(892, 150);
            this.listView_error_logicEditor.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            this.columnHeader3.Width = 140;
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            this.columnHeader4.Width = 70;
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            this.columnHeader6.Width = 70;
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            this.columnHeader7.Width = 300;
            // 
            // panelRight_MPU
            // 
            this.panelRight_MPU.Controls.Add(this.xPanderPanelList_MPU);
            this.panelRight_MPU.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight_MPU.Location = new System.Drawing.Point(1072, 25);
            this.panelRight_MPU.Name = "panelRight_MPU";
            this.panelRight_MPU.Size = new System.Drawing.Size(200, 659);
            this.panelRight_MPU.BackColor = System.Drawing.Color.White;
            this.panelRight_MPU.Tag = "MPU";
            // 
            // xPanderPanelList_MPU
            // 
            this.xPanderPanelList_MPU.CaptionStyle = UIControls.CaptionStyle.None;
            this.xPanderPanelList_MPU.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPanelList_MPU.Controls.Add(this.xPanderPanel1);
            this.xPanderPanelList_MPU.Controls.Add(this.xPanderPanel2);
            this.xPanderPanelList_MPU.Controls.Add(this.xPanderPanel3);
            this.xPanderPanelList_MPU.Controls.Add(this.xPanderPaneldiagmpu);
            this.xPanderPanelList_MPU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xPanderPanelList_MPU.Name = "xPanderPanelList_MPU";
            this.xPanderPanelList_MPU.ShowExpandIcon = true;
            this.xPanderPanelList_MPU.Size = new System.Drawing.Size(200, 659);
            this.xPanderPanelList_MPU.Text = "xPanderPanelList_MPU";
            // 
            // xPanderPanel1
            // 
            this.xPanderPanel1.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            this.xPanderPanel1.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPanel1.Controls.Add(this.treeView_MPU_input);
            this.xPanderPanel1.Expand = true;
            this.xPanderPanel1.Name = "xPanderPanel1";
            this.xPanderPanel1.Size = new System.Drawing.Size(200, 25);
            this.xPanderPanel1.TabIndex = 0;
            resources.ApplyResources(this.xPanderPanel1, "xPanderPanel1");
            // 
            // xPanderPanel2
            // 
            this.xPanderPanel2.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            this.xPanderPanel2.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPanel2.Controls.Add(this.treeView_MPU_function);
            this.xPanderPanel2.Name = "xPanderPanel2";
            this.xPanderPanel2.Size = new System.Drawing.Size(200, 25);
            this.xPanderPanel2.TabIndex = 1;
            resources.ApplyResources(this.xPanderPanel2, "xPanderPanel2");
            // 
            // xPanderPanel3
            // 
            this.xPanderPanel3.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            this.xPanderPanel3.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPanel3.Controls.Add(this.tv_MPU_output);
            this.xPanderPanel3.Name = "xPanderPanel3";
            this.xPanderPanel3.Size = new System.Drawing.Size(200, 25);
            this.xPanderPanel3.TabIndex = 2;
            resources.ApplyResources(this.xPanderPanel3, "xPanderPanel3");
            // 
            // xPanderPaneldiagmpu
            // 
            this.xPanderPaneldiagmpu.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            this.xPanderPaneldiagmpu.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPaneldiagmpu.Controls.Add(this.treeViewdiagmpu);
            this.xPanderPaneldiagmpu.Name = "xPanderPaneldiagmpu";
            this.xPanderPaneldiagmpu.Size = new System.Drawing.Size(200, 25);
            this.xPanderPaneldiagmpu.TabIndex = 3;
            resources.ApplyResources(this.xPanderPaneldiagmpu, "xPanderPaneldiagmpu");
            // 
            // panelRight_EPU0
            // 
            this.panelRight_EPU0.Controls.Add(this.xPanderPanelList_EPU);
            this.panelRight_EPU0.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight_EPU0.Location = new System.Drawing.Point(1072, 25);
            this.panelRight_EPU0.Name = "panelRight_EPU0";
            this.panelRight_EPU0.Size = new System.Drawing.Size(200, 659);
            this.panelRight_EPU0.BackColor = System.Drawing.Color.White;
            this.panelRight_EPU0.Tag = "EPU0";
            this.panelRight_EPU0.Visible = false;
            // 
            // xPanderPanelList_EPU
            // 
            this.xPanderPanelList_EPU.CaptionStyle = UIControls.CaptionStyle.None;
            this.xPanderPanelList_EPU.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPanelList_EPU.Controls.Add(this.xPanderPanel5);
            this.xPanderPanelList_EPU.Controls.Add(this.xPanderPanel6);
            this.xPanderPanelList_EPU.Controls.Add(this.xPanderPanel7);
            this.xPanderPanelList_EPU.Controls.Add(this.xPanderPaneldiagepu0);
            this.xPanderPanelList_EPU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xPanderPanelList_EPU.Name = "xPanderPanelList_EPU";
            this.xPanderPanelList_EPU.ShowExpandIcon = true;
            this.xPanderPanelList_EPU.Size = new System.Drawing.Size(200, 659);
            this.xPanderPanelList_EPU.Text = "xPanderPanelList_EPU";
            // 
            // xPanderPanel5
            // 
            this.xPanderPanel5.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            this.xPanderPanel5.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPanel5.Controls.Add(this.treeView_EPU0_input);
            this.xPanderPanel5.Expand = true;
            this.xPanderPanel5.Name = "xPanderPanel5";
            this.xPanderPanel5.Size = new System.Drawing.Size(200, 25);
            this.xPanderPanel5.TabIndex = 0;
            resources.ApplyResources(this.xPanderPanel5, "xPanderPanel5");
            // 
            // xPanderPanel6
            // 
            this.xPanderPanel6.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            this.xPanderPanel6.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPanel6.Controls.Add(this.treeView_EPU0_function);
            this.xPanderPanel6.Name = "xPanderPanel6";
            this.xPanderPanel6.Size = new System.Drawing.Size(200, 25);
            this.xPanderPanel6.TabIndex = 1;
            resources.ApplyResources(this.xPanderPanel6, "xPanderPanel6");
            // 
            // xPanderPanel7
            // 
            this.xPanderPanel7.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            this.xPanderPanel7.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPanel7.Controls.Add(this.tv_EPU0_output);
            this.xPanderPanel7.Name = "xPanderPanel7";
            this.xPanderPanel7.Size = new System.Drawing.Size(200, 25);
            this.xPanderPanel7.TabIndex = 2;
            resources.ApplyResources(this.xPanderPanel7, "xPanderPanel7");
            // 
            // xPanderPaneldiagepu0
            // 
            this.xPanderPaneldiagepu0.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
            this.xPanderPaneldiagepu0.ColorScheme = UIControls.ColorScheme.Blue;
            this.xPanderPaneldiagepu0.Controls.Add(this.treeViewdiagepu0);
            this.xPanderPaneldiagepu0.Name = "xPanderPaneldiagepu0";
            this.xPanderPaneldiagepu0.Size = new System.Drawing.Size(200, 25);
            this.xPanderPaneldiagepu0.TabIndex = 3;
            resources.ApplyResources(this.xPanderPaneldiagepu0, "xPanderPaneldiagepu0");
            // 
            // logic IO trees: the roots DoNewEx gives a new project
            // 
            System.Windows.Forms.TreeNode tn_treeView_MPU_input0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.from_system);
            tn_treeView_MPU_input0.Name = "FromSystem";
            tn_treeView_MPU_input0.Tag = "TYPE_MC12";
            System.Windows.Forms.TreeNode tn_treeView_MPU_input1 = new System.Windows.Forms.TreeNode("From Radar");
            tn_treeView_MPU_input1.Name = "From Radar";
            tn_treeView_MPU_input1.Tag = "TYPE_MC12";
            System.Windows.Forms.TreeNode tn_treeView_MPU_input2 = new System.Windows.Forms.TreeNode("CANopen inputs");
            tn_treeView_MPU_input2.Name = "CANopeninputs";
            tn_treeView_MPU_input2.Tag = "TYPE_MC12";
            System.Windows.Forms.TreeNode tn_treeView_MPU_input3 = new System.Windows.Forms.TreeNode("Modbus TCP inputs");
            tn_treeView_MPU_input3.Name = "ModbusTCPinputs";
            tn_treeView_MPU_input3.Tag = "TYPE_MC12";
            System.Windows.Forms.TreeNode tn_treeView_MPU_input4 = new System.Windows.Forms.TreeNode("From EPU[0]");
            tn_treeView_MPU_input4.Name = "FromEPU";
            tn_treeView_MPU_input4.Tag = "TYPE_MC12";
            System.Windows.Forms.TreeNode tn_tv_MPU_output0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.result_value);
            tn_tv_MPU_output0.Name = "RunningResult";
            tn_tv_MPU_output0.Tag = "TYPE_MC12";
            System.Windows.Forms.TreeNode tn_tv_MPU_output1 = new System.Windows.Forms.TreeNode("To EPU[0]");
            tn_tv_MPU_output1.Name = "ToEPU";
            tn_tv_MPU_output1.Tag = "TYPE_MC12";
            System.Windows.Forms.TreeNode tn_treeViewdiagmpu0 = new System.Windows.Forms.TreeNode(DORROVAN.BGCommonDef.s_mc12ReplacementName + "[0]");
            tn_treeViewdiagmpu0.Name = DORROVAN.BGCommonDef.s_mc12ReplacementName + "[0]";
            tn_treeViewdiagmpu0.Tag = "TYPE_MC12";
            System.Windows.Forms.TreeNode tn_treeView_EPU0_input0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.from_system);
            tn_treeView_EPU0_input0.Name = "FromSystem";
            tn_treeView_EPU0_input0.Tag = "TYPE_MC12";
            System.Windows.Forms.TreeNode tn_treeView_EPU0_input1 = new System.Windows.Forms.TreeNode("From MPU");
            tn_treeView_EPU0_input1.Name = "FromMPU";
            tn_treeView_EPU0_input1.Tag = "TYPE_MC12";
            System.Windows.Forms.TreeNode tn_tv_EPU0_output0 = new System.Windows.Forms.TreeNode("To MPU");
            tn_tv_EPU0_output0.Name = "ToMPU";
            tn_tv_EPU0_output0.Tag = "TYPE_MC12";
            System.Windows.Forms.TreeNode tn_treeViewdiagepu00 = new System.Windows.Forms.TreeNode(DORROVAN.BGCommonDef.s_mc12ReplacementName + "[0]");
            tn_treeViewdiagepu00.Name = DORROVAN.BGCommonDef.s_mc12ReplacementName + "[0]";
            tn_treeViewdiagepu00.Tag = "TYPE_MC12";
            // 
            // treeView_MPU_input
            // 
            this.treeView_MPU_input.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_MPU_input.Location = new System.Drawing.Point(0, 0);
            this.treeView_MPU_input.Name = "treeView_MPU_input";
            this.treeView_MPU_input.Size = new System.Drawing.Size(200, 300);
            this.treeView_MPU_input.HideSelection = false;
            this.treeView_MPU_input.ImageList = this.imageList_element;
            this.treeView_MPU_input.Tag = "MPUInputTree";
            this.treeView_MPU_input.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { tn_treeView_MPU_input0, tn_treeView_MPU_input1, tn_treeView_MPU_input2, tn_treeView_MPU_input3, tn_treeView_MPU_input4 });
            this.treeView_MPU_input.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnTreeViewItemDrag);
            this.treeView_MPU_input.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_MPU_input_QueryContinueDrag);
            this.treeView_MPU_input.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_lgcUnit_IOD_MouseDown);
            // 
            // tv_MPU_output
            // 
            this.tv_MPU_output.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_MPU_output.Location = new System.Drawing.Point(0, 0);
            this.tv_MPU_output.Name = "tv_MPU_output";
            this.tv_MPU_output.Size = new System.Drawing.Size(200, 300);
            this.tv_MPU_output.HideSelection = false;
            this.tv_MPU_output.ImageList = this.imageList_element;
            this.tv_MPU_output.Tag = "MPUOutputTree";
            this.tv_MPU_output.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { tn_tv_MPU_output0, tn_tv_MPU_output1 });
            this.tv_MPU_output.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnTreeViewItemDrag);
            this.tv_MPU_output.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_MPU_input_QueryContinueDrag);
            this.tv_MPU_output.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_lgcUnit_IOD_MouseDown);
            // 
            // treeViewdiagmpu
            // 
            this.treeViewdiagmpu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewdiagmpu.Location = new System.Drawing.Point(0, 0);
            this.treeViewdiagmpu.Name = "treeViewdiagmpu";
            this.treeViewdiagmpu.Size = new System.Drawing.Size(200, 300);
            this.treeViewdiagmpu.HideSelection = false;
            this.treeViewdiagmpu.ImageList = this.imageList_element;
            this.treeViewdiagmpu.Tag = "MPUDiagTree";
            this.treeViewdiagmpu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { tn_treeViewdiagmpu0 });
            this.treeViewdiagmpu.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnTreeViewItemDrag);
            this.treeViewdiagmpu.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_MPU_input_QueryContinueDrag);
            this.treeViewdiagmpu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_lgcUnit_IOD_MouseDown);
            // 
            // treeView_EPU0_input
            // 
            this.treeView_EPU0_input.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_EPU0_input.Location = new System.Drawing.Point(0, 0);
            this.treeView_EPU0_input.Name = "treeView_EPU0_input";
            this.treeView_EPU0_input.Size = new System.Drawing.Size(200, 300);
            this.treeView_EPU0_input.HideSelection = false;
            this.treeView_EPU0_input.ImageList = this.imageList_element;
            this.treeView_EPU0_input.Tag = "EPU0InputTree";
            this.treeView_EPU0_input.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { tn_treeView_EPU0_input0, tn_treeView_EPU0_input1 });
            this.treeView_EPU0_input.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnTreeViewItemDrag);
            this.treeView_EPU0_input.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_MPU_input_QueryContinueDrag);
            this.treeView_EPU0_input.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_lgcUnit_IOD_MouseDown);
            // 
            // tv_EPU0_output
            // 
            this.tv_EPU0_output.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_EPU0_output.Location = new System.Drawing.Point(0, 0);
            this.tv_EPU0_output.Name = "tv_EPU0_output";
            this.tv_EPU0_output.Size = new System.Drawing.Size(200, 300);
            this.tv_EPU0_output.HideSelection = false;
            this.tv_EPU0_output.ImageList = this.imageList_element;
            this.tv_EPU0_output.Tag = "EPU0OutputTree";
            this.tv_EPU0_output.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { tn_tv_EPU0_output0 });
            this.tv_EPU0_output.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnTreeViewItemDrag);
            this.tv_EPU0_output.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_MPU_input_QueryContinueDrag);
            this.tv_EPU0_output.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_lgcUnit_IOD_MouseDown);
            // 
            // treeViewdiagepu0
            // 
            this.treeViewdiagepu0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewdiagepu0.Location = new System.Drawing.Point(0, 0);
            this.treeViewdiagepu0.Name = "treeViewdiagepu0";
            this.treeViewdiagepu0.Size = new System.Drawing.Size(200, 300);
            this.treeViewdiagepu0.HideSelection = false;
            this.treeViewdiagepu0.ImageList = this.imageList_element;
            this.treeViewdiagepu0.Tag = "EPU0DiagTree";
            this.treeViewdiagepu0.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { tn_treeViewdiagepu00 });
            this.treeViewdiagepu0.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnTreeViewItemDrag);
            this.treeViewdiagepu0.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_MPU_input_QueryContinueDrag);
            this.treeViewdiagepu0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_lgcUnit_IOD_MouseDown);
            // 
            // treeView_MPU_function nodes: the categories and blocks of InitialSourceDataOfLogicEdit_MPU
            // 
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.and);
            tn_treeView_MPU_function0_0.Name = GarroLix.Properties.Resources.and;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.or);
            tn_treeView_MPU_function0_1.Name = GarroLix.Properties.Resources.or;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_2 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.not);
            tn_treeView_MPU_function0_2.Name = GarroLix.Properties.Resources.not;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_3 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.xor);
            tn_treeView_MPU_function0_3.Name = GarroLix.Properties.Resources.xor;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_4 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.xnor);
            tn_treeView_MPU_function0_4.Name = GarroLix.Properties.Resources.xnor;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_5 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.rstrigger);
            tn_treeView_MPU_function0_5.Name = GarroLix.Properties.Resources.rstrigger;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_6 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.delayer);
            tn_treeView_MPU_function0_6.Name = GarroLix.Properties.Resources.delayer;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_7 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.single_route);
            tn_treeView_MPU_function0_7.Name = GarroLix.Properties.Resources.single_route;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_8 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.more_route);
            tn_treeView_MPU_function0_8.Name = GarroLix.Properties.Resources.more_route;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_9 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.multiple_release);
            tn_treeView_MPU_function0_9.Name = GarroLix.Properties.Resources.multiple_release;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_10 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.multiple_memory);
            tn_treeView_MPU_function0_10.Name = GarroLix.Properties.Resources.multiple_memory;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_11 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.singlePulse_generator);
            tn_treeView_MPU_function0_11.Name = GarroLix.Properties.Resources.singlePulse_generator;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_12 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.binEncoder);
            tn_treeView_MPU_function0_12.Name = GarroLix.Properties.Resources.binEncoder;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_13 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.binDecoder);
            tn_treeView_MPU_function0_13.Name = GarroLix.Properties.Resources.binDecoder;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_14 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.switchSync);
            tn_treeView_MPU_function0_14.Name = GarroLix.Properties.Resources.switchSync;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0_15 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.errOutComb);
            tn_treeView_MPU_function0_15.Name = GarroLix.Properties.Resources.errOutComb;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.basicLogic, new System.Windows.Forms.TreeNode[] { tn_treeView_MPU_function0_0, tn_treeView_MPU_function0_1, tn_treeView_MPU_function0_2, tn_treeView_MPU_function0_3, tn_treeView_MPU_function0_4, tn_treeView_MPU_function0_5, tn_treeView_MPU_function0_6, tn_treeView_MPU_function0_7, tn_treeView_MPU_function0_8, tn_treeView_MPU_function0_9, tn_treeView_MPU_function0_10, tn_treeView_MPU_function0_11, tn_treeView_MPU_function0_12, tn_treeView_MPU_function0_13, tn_treeView_MPU_function0_14, tn_treeView_MPU_function0_15 });
            tn_treeView_MPU_function0.Name = "fbNode0";
            System.Windows.Forms.TreeNode tn_treeView_MPU_function1_0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.eStop);
            tn_treeView_MPU_function1_0.Name = GarroLix.Properties.Resources.eStop;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function1_1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.reset);
            tn_treeView_MPU_function1_1.Name = GarroLix.Properties.Resources.reset;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function1_2 = new System.Windows.Forms.TreeNode("EDM");
            tn_treeView_MPU_function1_2.Name = "EDM";
            System.Windows.Forms.TreeNode tn_treeView_MPU_function1_3 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.lcMonit);
            tn_treeView_MPU_function1_3.Name = GarroLix.Properties.Resources.lcMonit;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function1_4 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.IIIAMonit);
            tn_treeView_MPU_function1_4.Name = GarroLix.Properties.Resources.IIIAMonit;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function1_5 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.IIICMonit);
            tn_treeView_MPU_function1_5.Name = GarroLix.Properties.Resources.IIICMonit;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function1_6 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.modeSelect);
            tn_treeView_MPU_function1_6.Name = GarroLix.Properties.Resources.modeSelect;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function1_7 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.chanAna);
            tn_treeView_MPU_function1_7.Name = GarroLix.Properties.Resources.chanAna;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function1_8 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.TolerantDualChannel);
            tn_treeView_MPU_function1_8.Name = GarroLix.Properties.Resources.TolerantDualChannel;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.commApps, new System.Windows.Forms.TreeNode[] { tn_treeView_MPU_function1_0, tn_treeView_MPU_function1_1, tn_treeView_MPU_function1_2, tn_treeView_MPU_function1_3, tn_treeView_MPU_function1_4, tn_treeView_MPU_function1_5, tn_treeView_MPU_function1_6, tn_treeView_MPU_function1_7, tn_treeView_MPU_function1_8 });
            tn_treeView_MPU_function1.Name = "fbNode1";
            System.Windows.Forms.TreeNode tn_treeView_MPU_function2_0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.parallelMonitring);
            tn_treeView_MPU_function2_0.Name = GarroLix.Properties.Resources.parallelMonitring;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function2_1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.sequentMonitring);
            tn_treeView_MPU_function2_1.Name = GarroLix.Properties.Resources.sequentMonitring;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function2_2 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.crossMonitring);
            tn_treeView_MPU_function2_2.Name = GarroLix.Properties.Resources.crossMonitring;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function2_3 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.LMonitring);
            tn_treeView_MPU_function2_3.Name = GarroLix.Properties.Resources.LMonitring;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function2_4 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.PositionMonitring);
            tn_treeView_MPU_function2_4.Name = GarroLix.Properties.Resources.PositionMonitring;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function2 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.mutingLogic, new System.Windows.Forms.TreeNode[] { tn_treeView_MPU_function2_0, tn_treeView_MPU_function2_1, tn_treeView_MPU_function2_2, tn_treeView_MPU_function2_3, tn_treeView_MPU_function2_4 });
            tn_treeView_MPU_function2.Name = "fbNode2";
            System.Windows.Forms.TreeNode tn_treeView_MPU_function3_0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.edgeCheck);
            tn_treeView_MPU_function3_0.Name = GarroLix.Properties.Resources.edgeCheck;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function3 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.edgeLogic, new System.Windows.Forms.TreeNode[] { tn_treeView_MPU_function3_0 });
            tn_treeView_MPU_function3.Name = "fbNode3";
            System.Windows.Forms.TreeNode tn_treeView_MPU_function4_0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.eventCounterUp);
            tn_treeView_MPU_function4_0.Name = GarroLix.Properties.Resources.eventCounterUp;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function4_1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.eventCounterDown);
            tn_treeView_MPU_function4_1.Name = GarroLix.Properties.Resources.eventCounterDown;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function4_2 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.eventCounterUpDown);
            tn_treeView_MPU_function4_2.Name = GarroLix.Properties.Resources.eventCounterUpDown;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function4_3 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.clockGenetor);
            tn_treeView_MPU_function4_3.Name = GarroLix.Properties.Resources.clockGenetor;
            System.Windows.Forms.TreeNode tn_treeView_MPU_function4 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.eventCounter, new System.Windows.Forms.TreeNode[] { tn_treeView_MPU_function4_0, tn_treeView_MPU_function4_1, tn_treeView_MPU_function4_2, tn_treeView_MPU_function4_3 });
            tn_treeView_MPU_function4.Name = "fbNode4";
            // 
            // treeView_MPU_function
            // 
            this.treeView_MPU_function.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_MPU_function.Location = new System.Drawing.Point(0, 0);
            this.treeView_MPU_function.Name = "treeView_MPU_function";
            this.treeView_MPU_function.Size = new System.Drawing.Size(200, 300);
            this.treeView_MPU_function.HideSelection = false;
            this.treeView_MPU_function.ImageList = this.imageList_MPU_function;
            this.treeView_MPU_function.Tag = "MPUFBTree";
            this.treeView_MPU_function.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { tn_treeView_MPU_function0, tn_treeView_MPU_function1, tn_treeView_MPU_function2, tn_treeView_MPU_function3, tn_treeView_MPU_function4 });
            this.treeView_MPU_function.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnTreeViewItemDrag);
            this.treeView_MPU_function.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_MPU_input_QueryContinueDrag);
            // 
            // treeView_EPU0_function nodes: the categories and blocks of InitialSourceDataOfLogicEdit_EPU
            // 
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function0_0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.and);
            tn_treeView_EPU0_function0_0.Name = GarroLix.Properties.Resources.and;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function0_1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.or);
            tn_treeView_EPU0_function0_1.Name = GarroLix.Properties.Resources.or;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function0_2 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.not);
            tn_treeView_EPU0_function0_2.Name = GarroLix.Properties.Resources.not;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.basicLogic, new System.Windows.Forms.TreeNode[] { tn_treeView_EPU0_function0_0, tn_treeView_EPU0_function0_1, tn_treeView_EPU0_function0_2 });
            tn_treeView_EPU0_function0.Name = "fbNode0";
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function1_0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.speedAcquire1);
            tn_treeView_EPU0_function1_0.Name = GarroLix.Properties.Resources.speedAcquire1;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function1_1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.speedAcquire2);
            tn_treeView_EPU0_function1_1.Name = GarroLix.Properties.Resources.speedAcquire2;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function1_2 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.directionMeasure);
            tn_treeView_EPU0_function1_2.Name = GarroLix.Properties.Resources.directionMeasure;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function1_3 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.directionMeasure2);
            tn_treeView_EPU0_function1_3.Name = GarroLix.Properties.Resources.directionMeasure2;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function1_4 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.speedMonitor);
            tn_treeView_EPU0_function1_4.Name = GarroLix.Properties.Resources.speedMonitor;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function1_5 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.angleAcquire);
            tn_treeView_EPU0_function1_5.Name = GarroLix.Properties.Resources.angleAcquire;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function1_6 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.helmSteeringMonitor);
            tn_treeView_EPU0_function1_6.Name = GarroLix.Properties.Resources.helmSteeringMonitor;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function1_7 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.safeStop);
            tn_treeView_EPU0_function1_7.Name = GarroLix.Properties.Resources.safeStop;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function1_8 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.speed_compare);
            tn_treeView_EPU0_function1_8.Name = GarroLix.Properties.Resources.speed_compare;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.motionLogic, new System.Windows.Forms.TreeNode[] { tn_treeView_EPU0_function1_0, tn_treeView_EPU0_function1_1, tn_treeView_EPU0_function1_2, tn_treeView_EPU0_function1_3, tn_treeView_EPU0_function1_4, tn_treeView_EPU0_function1_5, tn_treeView_EPU0_function1_6, tn_treeView_EPU0_function1_7, tn_treeView_EPU0_function1_8 });
            tn_treeView_EPU0_function1.Name = "fbNode1";
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function2_0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.lidarOutputDetect);
            tn_treeView_EPU0_function2_0.Name = GarroLix.Properties.Resources.lidarOutputDetect;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function2_1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.lidarZoneSwitch);
            tn_treeView_EPU0_function2_1.Name = GarroLix.Properties.Resources.lidarZoneSwitch;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function2_2 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.lidarZoneSwitch2);
            tn_treeView_EPU0_function2_2.Name = GarroLix.Properties.Resources.lidarZoneSwitch2;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function2 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.lidarLogic, new System.Windows.Forms.TreeNode[] { tn_treeView_EPU0_function2_0, tn_treeView_EPU0_function2_1, tn_treeView_EPU0_function2_2 });
            tn_treeView_EPU0_function2.Name = "fbNode2";
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function3_0 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.uint_bool);
            tn_treeView_EPU0_function3_0.Name = GarroLix.Properties.Resources.uint_bool;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function3_1 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.bool_uint);
            tn_treeView_EPU0_function3_1.Name = GarroLix.Properties.Resources.bool_uint;
            System.Windows.Forms.TreeNode tn_treeView_EPU0_function3 = new System.Windows.Forms.TreeNode(GarroLix.Properties.Resources.converter, new System.Windows.Forms.TreeNode[] { tn_treeView_EPU0_function3_0, tn_treeView_EPU0_function3_1 });
            tn_treeView_EPU0_function3.Name = "fbNode3";
            // 
            // treeView_EPU0_function
            // 
            this.treeView_EPU0_function.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_EPU0_function.Location = new System.Drawing.Point(0, 0);
            this.treeView_EPU0_function.Name = "treeView_EPU0_function";
            this.treeView_EPU0_function.Size = new System.Drawing.Size(200, 300);
            this.treeView_EPU0_function.HideSelection = false;
            this.treeView_EPU0_function.ImageList = this.imageList_EPU_function;
            this.treeView_EPU0_function.Tag = "EPU0FBTree";
            this.treeView_EPU0_function.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { tn_treeView_EPU0_function0, tn_treeView_EPU0_function1, tn_treeView_EPU0_function2, tn_treeView_EPU0_function3 });
            this.treeView_EPU0_function.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnTreeViewItemDrag);
            this.treeView_EPU0_function.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_MPU_input_QueryContinueDrag);
            // 
            // contextMenuStrip_lgcIOTreeNode
            // 
            this.contextMenuStrip_lgcIOTreeNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem_jmpTo });
            this.contextMenuStrip_lgcIOTreeNode.Name = "contextMenuStrip_lgcIOTreeNode";
            this.contextMenuStrip_lgcIOTreeNode.Size = new System.Drawing.Size(140, 26);
            // 
            // toolStripMenuItem_jmpTo
            // 
            this.toolStripMenuItem_jmpTo.Name = "toolStripMenuItem_jmpTo";
            resources.ApplyResources(this.toolStripMenuItem_jmpTo, "toolStripMenuItem_jmpTo");
            // 
            // tbPg_labelEditor
            // 
            this.tbPg_labelEditor.Controls.Add(this.panel_right_labelEditor);
            this.tbPg_labelEditor.Controls.Add(this.treeView_labelCata);
            this.tbPg_labelEditor.Location = new System.Drawing.Point(4, 22);
            this.tbPg_labelEditor.Name = "tbPg_labelEditor";
            this.tbPg_labelEditor.Size = new System.Drawing.Size(1272, 684);
            this.tbPg_labelEditor.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tbPg_labelEditor, "tbPg_labelEditor");
            // 
            // treeView_labelCata nodes
            // 
            System.Windows.Forms.TreeNode tn_navRunResult = new System.Windows.Forms.TreeNode(resources.GetString("treeView_labelCata.Nodes0"));
            tn_navRunResult.Name = "navRunResult";
            System.Windows.Forms.TreeNode tn_navModuleIO = new System.Windows.Forms.TreeNode(resources.GetString("treeView_labelCata.Nodes1"));
            tn_navModuleIO.Name = "navModuleIO";
            System.Windows.Forms.TreeNode tn_navExchangeData = new System.Windows.Forms.TreeNode(resources.GetString("treeView_labelCata.Nodes2"));
            tn_navExchangeData.Name = "navExchangeData";
            System.Windows.Forms.TreeNode tn_navDiagnoseData = new System.Windows.Forms.TreeNode(resources.GetString("treeView_labelCata.Nodes3"));
            tn_navDiagnoseData.Name = "navDiagnoseData";
            System.Windows.Forms.TreeNode tn_navModbusTCP = new System.Windows.Forms.TreeNode(resources.GetString("treeView_labelCata.Nodes4"));
            tn_navModbusTCP.Name = "navModbusTCP";
            System.Windows.Forms.TreeNode tn_navModbusRTU = new System.Windows.Forms.TreeNode(resources.GetString("treeView_labelCata.Nodes5"));
            tn_navModbusRTU.Name = "navModbusRTU";
            System.Windows.Forms.TreeNode tn_navCANOpen = new System.Windows.Forms.TreeNode(resources.GetString("treeView_labelCata.Nodes6"));
            tn_navCANOpen.Name = "navCANOpen";
            // 
            // treeView_labelCata
            // 
            this.treeView_labelCata.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView_labelCata.Location = new System.Drawing.Point(0, 0);
            this.treeView_labelCata.Name = "treeView_labelCata";
            this.treeView_labelCata.Size = new System.Drawing.Size(200, 300);
            this.treeView_labelCata.HideSelection = false;
            this.treeView_labelCata.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { tn_navRunResult, tn_navModuleIO, tn_navExchangeData, tn_navDiagnoseData, tn_navModbusTCP, tn_navModbusRTU, tn_navCANOpen });
            // 
            // panel_right_labelEditor
            // 
            this.panel_right_labelEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_right_labelEditor.Location = new System.Drawing.Point(200, 0);
            this.panel_right_labelEditor.Name = "panel_right_labelEditor";
            this.panel_right_labelEditor.Size = new System.Drawing.Size(1072, 684);
            // 
            // tbPg_stateQuery
            // 
            this.tbPg_stateQuery.Controls.Add(this.flowLP_stateShow);
            this.tbPg_stateQuery.Controls.Add(this.tlsp_statequery);
            this.tbPg_stateQuery.Location = new System.Drawing.Point(4, 22);
            this.tbPg_stateQuery.Name = "tbPg_stateQuery";
            this.tbPg_stateQuery.Size = new System.Drawing.Size(1272, 684);
            this.tbPg_stateQuery.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tbPg_stateQuery, "tbPg_stateQuery");
            // 
            // tlsp_statequery
            // 
            this.tlsp_statequery.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tlspButton_stateQuery, this.tlspButton_setQueryInterval, this.toolStripButton1 });
            this.tlsp_statequery.Name = "tlsp_statequery";
            this.tlsp_statequery.Location = new System.Drawing.Point(0, 0);
            this.tlsp_statequery.Size = new System.Drawing.Size(1272, 25);
            // 
            // tlspButton_stateQuery
            // 
            this.tlspButton_stateQuery.Name = "tlspButton_stateQuery";
            this.tlspButton_stateQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_stateQuery, "tlspButton_stateQuery");
            this.tlspButton_stateQuery.Click += new System.EventHandler(this.tlspButton_stateQuery_Click);
            // 
            // tlspButton_setQueryInterval
            // 
            this.tlspButton_setQueryInterval.Name = "tlspButton_setQueryInterval";
            this.tlspButton_setQueryInterval.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_setQueryInterval, "tlspButton_setQueryInterval");
            this.tlspButton_setQueryInterval.Click += new System.EventHandler(this.tlspButton_setQueryInterval_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // flowLP_stateShow
            // 
            this.flowLP_stateShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLP_stateShow.Location = new System.Drawing.Point(0, 25);
            this.flowLP_stateShow.Name = "flowLP_stateShow";
            this.flowLP_stateShow.Size = new System.Drawing.Size(1272, 659);
            this.flowLP_stateShow.AutoScroll = true;
            this.flowLP_stateShow.BackColor = System.Drawing.Color.White;
            // 
            // tbPg_faultLogQuery
            // 
            this.tbPg_faultLogQuery.Controls.Add(this.dgv_showFltLogInFLQ);
            this.tbPg_faultLogQuery.Controls.Add(this.tlsp_faultLogQuery);
            this.tbPg_faultLogQuery.Controls.Add(this.lbl_descptn_fld_val);
            this.tbPg_faultLogQuery.Controls.Add(this.lbl_code_fld_val);
            this.tbPg_faultLogQuery.Controls.Add(this.lbl_group_fld_val);
            this.tbPg_faultLogQuery.Controls.Add(this.lbl_workHours_fld_val);
            this.tbPg_faultLogQuery.Controls.Add(this.lbl_srcMdl_fld_val);
            this.tbPg_faultLogQuery.Controls.Add(this.lbl_faultType_fld_val);
            this.tbPg_faultLogQuery.Controls.Add(this.lbl_localTime_fld_val);
            this.tbPg_faultLogQuery.Controls.Add(this.lbl_timestamp_fld_val);
            this.tbPg_faultLogQuery.Location = new System.Drawing.Point(4, 22);
            this.tbPg_faultLogQuery.Name = "tbPg_faultLogQuery";
            this.tbPg_faultLogQuery.Size = new System.Drawing.Size(1272, 684);
            this.tbPg_faultLogQuery.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tbPg_faultLogQuery, "tbPg_faultLogQuery");
            // 
            // tlsp_faultLogQuery
            // 
            this.tlsp_faultLogQuery.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tlspbtn_queryCurr, this.tlspbtn_queryHisty, this.toolStripLabel_currGroupVal });
            this.tlsp_faultLogQuery.Name = "tlsp_faultLogQuery";
            this.tlsp_faultLogQuery.Location = new System.Drawing.Point(0, 0);
            this.tlsp_faultLogQuery.Size = new System.Drawing.Size(1272, 25);
            // 
            // tlspbtn_queryCurr
            // 
            this.tlspbtn_queryCurr.Name = "tlspbtn_queryCurr";
            this.tlspbtn_queryCurr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspbtn_queryCurr, "tlspbtn_queryCurr");
            this.tlspbtn_queryCurr.Click += new System.EventHandler(this.tlspbtn_queryCurr_Click);
            // 
            // tlspbtn_queryHisty
            // 
            this.tlspbtn_queryHisty.Name = "tlspbtn_queryHisty";
            this.tlspbtn_queryHisty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspbtn_queryHisty, "tlspbtn_queryHisty");
            this.tlspbtn_queryHisty.Click += new System.EventHandler(this.tlspbtn_queryHisty_Click);
            // 
            // toolStripLabel_currGroupVal
            // 
            this.toolStripLabel_currGroupVal.Name = "toolStripLabel_currGroupVal";
            resources.ApplyResources(this.toolStripLabel_currGroupVal, "toolStripLabel_currGroupVal");
            // 
            // dgv_showFltLogInFLQ
            // 
            this.dgv_showFltLogInFLQ.AllowUserToAddRows = false;
            this.dgv_showFltLogInFLQ.AllowUserToDeleteRows = false;
            this.dgv_showFltLogInFLQ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_showFltLogInFLQ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_faultType, this.col_logType, this.col_timestamp, this.col_localTime, this.col_srcModule, this.col_faultCode, this.col_descptn, this.col_group, this.col_code });
            this.dgv_showFltLogInFLQ.Location = new System.Drawing.Point(0, 28);
            this.dgv_showFltLogInFLQ.MultiSelect = false;
            this.dgv_showFltLogInFLQ.Name = "dgv_showFltLogInFLQ";
            this.dgv_showFltLogInFLQ.ReadOnly = true;
            this.dgv_showFltLogInFLQ.RowHeadersVisible = false;
            this.dgv_showFltLogInFLQ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_showFltLogInFLQ.Size = new System.Drawing.Size(1272, 480);
            this.dgv_showFltLogInFLQ.SelectionChanged += new System.EventHandler(this.dgv_showFltLogInFLQ_SelectionChanged);
            // 
            // col_faultType
            // 
            this.col_faultType.Name = "col_faultType";
            this.col_faultType.ReadOnly = true;
            this.col_faultType.Width = 70;
            this.col_faultType.HeaderText = resources.GetString("col_faultType.HeaderText");
            // 
            // col_logType
            // 
            this.col_logType.Name = "col_logType";
            this.col_logType.ReadOnly = true;
            this.col_logType.Width = 70;
            this.col_logType.HeaderText = resources.GetString("col_logType.HeaderText");
            // 
            // col_timestamp
            // 
            this.col_timestamp.Name = "col_timestamp";
            this.col_timestamp.ReadOnly = true;
            this.col_timestamp.Width = 110;
            this.col_timestamp.HeaderText = resources.GetString("col_timestamp.HeaderText");
            // 
            // col_localTime
            // 
            this.col_localTime.Name = "col_localTime";
            this.col_localTime.ReadOnly = true;
            this.col_localTime.Width = 150;
            this.col_localTime.HeaderText = resources.GetString("col_localTime.HeaderText");
            // 
            // col_srcModule
            // 
            this.col_srcModule.Name = "col_srcModule";
            this.col_srcModule.ReadOnly = true;
            this.col_srcModule.Width = 110;
            this.col_srcModule.HeaderText = resources.GetString("col_srcModule.HeaderText");
            // 
            // col_faultCode
            // 
            this.col_faultCode.Name = "col_faultCode";
            this.col_faultCode.ReadOnly = true;
            this.col_faultCode.Width = 90;
            this.col_faultCode.HeaderText = resources.GetString("col_faultCode.HeaderText");
            // 
            // col_descptn
            // 
            this.col_descptn.Name = "col_descptn";
            this.col_descptn.ReadOnly = true;
            this.col_descptn.Width = 400;
            this.col_descptn.HeaderText = resources.GetString("col_descptn.HeaderText");
            // 
            // col_group
            // 
            this.col_group.Name = "col_group";
            this.col_group.ReadOnly = true;
            this.col_group.Width = 60;
            this.col_group.HeaderText = resources.GetString("col_group.HeaderText");
            // 
            // col_code
            // 
            this.col_code.Name = "col_code";
            this.col_code.ReadOnly = true;
            this.col_code.Width = 80;
            this.col_code.HeaderText = resources.GetString("col_code.HeaderText");
            // 
            // lbl_timestamp_fld_val
            // 
            this.lbl_timestamp_fld_val.Location = new System.Drawing.Point(12, 520);
            this.lbl_timestamp_fld_val.Name = "lbl_timestamp_fld_val";
            this.lbl_timestamp_fld_val.Size = new System.Drawing.Size(290, 22);
            this.lbl_timestamp_fld_val.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // lbl_localTime_fld_val
            // 
            this.lbl_localTime_fld_val.Location = new System.Drawing.Point(312, 520);
            this.lbl_localTime_fld_val.Name = "lbl_localTime_fld_val";
            this.lbl_localTime_fld_val.Size = new System.Drawing.Size(290, 22);
            this.lbl_localTime_fld_val.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // lbl_faultType_fld_val
            // 
            this.lbl_faultType_fld_val.Location = new System.Drawing.Point(612, 520);
            this.lbl_faultType_fld_val.Name = "lbl_faultType_fld_val";
            this.lbl_faultType_fld_val.Size = new System.Drawing.Size(290, 22);
            this.lbl_faultType_fld_val.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // lbl_srcMdl_fld_val
            // 
            this.lbl_srcMdl_fld_val.Location = new System.Drawing.Point(912, 520);
            this.lbl_srcMdl_fld_val.Name = "lbl_srcMdl_fld_val";
            this.lbl_srcMdl_fld_val.Size = new System.Drawing.Size(290, 22);
            this.lbl_srcMdl_fld_val.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // lbl_workHours_fld_val
            // 
            this.lbl_workHours_fld_val.Location = new System.Drawing.Point(12, 548);
            this.lbl_workHours_fld_val.Name = "lbl_workHours_fld_val";
            this.lbl_workHours_fld_val.Size = new System.Drawing.Size(290, 22);
            this.lbl_workHours_fld_val.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // lbl_group_fld_val
            // 
            this.lbl_group_fld_val.Location = new System.Drawing.Point(312, 548);
            this.lbl_group_fld_val.Name = "lbl_group_fld_val";
            this.lbl_group_fld_val.Size = new System.Drawing.Size(290, 22);
            this.lbl_group_fld_val.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // lbl_code_fld_val
            // 
            this.lbl_code_fld_val.Location = new System.Drawing.Point(612, 548);
            this.lbl_code_fld_val.Name = "lbl_code_fld_val";
            this.lbl_code_fld_val.Size = new System.Drawing.Size(290, 22);
            this.lbl_code_fld_val.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // lbl_descptn_fld_val
            // 
            this.lbl_descptn_fld_val.Location = new System.Drawing.Point(12, 576);
            this.lbl_descptn_fld_val.Name = "lbl_descptn_fld_val";
            this.lbl_descptn_fld_val.Size = new System.Drawing.Size(1248, 90);
            this.lbl_descptn_fld_val.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // tabPage_Internalquery
            // 
            this.tabPage_Internalquery.Controls.Add(this.listView_innerquery);
            this.tabPage_Internalquery.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Internalquery.Name = "tabPage_Internalquery";
            this.tabPage_Internalquery.Size = new System.Drawing.Size(1272, 684);
            this.tabPage_Internalquery.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tabPage_Internalquery, "tabPage_Internalquery");
            // 
            // listView_innerquery
            // 
            System.Windows.Forms.ListViewItem lvi_innerquery0 = ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_innerquery.Items")));
            System.Windows.Forms.ListViewItem lvi_innerquery1 = ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_innerquery.Items1")));
            this.listView_innerquery.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader8, this.columnHeader9 });
            this.listView_innerquery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_innerquery.Items.AddRange(new System.Windows.Forms.ListViewItem[] { lvi_innerquery0, lvi_innerquery1 });
            this.listView_innerquery.Name = "listView_innerquery";
            this.listView_innerquery.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            this.columnHeader8.Width = 240;
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            this.columnHeader9.Width = 200;
            // 
            // soec
            // 
            resources.ApplyResources(this.soec, "soec");
            this.soec.Width = 150;
            // 
            // fmsn
            // 
            resources.ApplyResources(this.fmsn, "fmsn");
            this.fmsn.Width = 150;
            // 
            // tbPg_errorQuery
            // 
            this.tbPg_errorQuery.Controls.Add(this.listView_errorquery);
            this.tbPg_errorQuery.Controls.Add(this.tlsp_errorquery);
            this.tbPg_errorQuery.Location = new System.Drawing.Point(4, 22);
            this.tbPg_errorQuery.Name = "tbPg_errorQuery";
            this.tbPg_errorQuery.Size = new System.Drawing.Size(1272, 684);
            this.tbPg_errorQuery.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tbPg_errorQuery, "tbPg_errorQuery");
            // 
            // tlsp_errorquery
            // 
            this.tlsp_errorquery.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tlspButton_errorQuery });
            this.tlsp_errorquery.Name = "tlsp_errorquery";
            this.tlsp_errorquery.Location = new System.Drawing.Point(0, 0);
            this.tlsp_errorquery.Size = new System.Drawing.Size(1272, 25);
            // 
            // tlspButton_errorQuery
            // 
            this.tlspButton_errorQuery.Name = "tlspButton_errorQuery";
            this.tlspButton_errorQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            resources.ApplyResources(this.tlspButton_errorQuery, "tlspButton_errorQuery");
            this.tlspButton_errorQuery.Click += new System.EventHandler(this.tlspButton_errorQuery_Click);
            // 
            // listView_errorquery
            // 
            this.listView_errorquery.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.soec, this.fmsn });
            this.listView_errorquery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_errorquery.Name = "listView_errorquery";
            this.listView_errorquery.View = System.Windows.Forms.View.Details;
            // 
            // tbPg_runError
            // 
            this.tbPg_runError.Location = new System.Drawing.Point(4, 22);
            this.tbPg_runError.Name = "tbPg_runError";
            this.tbPg_runError.Size = new System.Drawing.Size(1272, 684);
            this.tbPg_runError.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tbPg_runError, "tbPg_runError");
            // 
            // tbPg_tools
            // 
            this.tbPg_tools.Controls.Add(this.btn_makeCheckCfgFiles);
            this.tbPg_tools.Controls.Add(this.groupBox1);
            this.tbPg_tools.Location = new System.Drawing.Point(4, 22);
            this.tbPg_tools.Name = "tbPg_tools";
            this.tbPg_tools.Size = new System.Drawing.Size(1272, 684);
            this.tbPg_tools.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tbPg_tools, "tbPg_tools");
            // 
            // btn_makeCheckCfgFiles
            // 
            this.btn_makeCheckCfgFiles.Location = new System.Drawing.Point(20, 20);
            this.btn_makeCheckCfgFiles.Name = "btn_makeCheckCfgFiles";
            this.btn_makeCheckCfgFiles.Size = new System.Drawing.Size(220, 30);
            this.btn_makeCheckCfgFiles.UseVisualStyleBackColor = true;
            this.btn_makeCheckCfgFiles.Click += new System.EventHandler(this.btn_makeCheckCfgFiles_Click);
            resources.ApplyResources(this.btn_makeCheckCfgFiles, "btn_makeCheckCfgFiles");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numericUpDown_wrtCount);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numericUpDown_interval);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btn_autoWrtCfg);
            this.groupBox1.Controls.Add(this.btn_stopAutoWrt);
            this.groupBox1.Controls.Add(this.label_autoNumber);
            this.groupBox1.Location = new System.Drawing.Point(20, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(520, 170);
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 22);
            resources.ApplyResources(this.label2, "label2");
            // 
            // numericUpDown_wrtCount
            // 
            this.numericUpDown_wrtCount.Location = new System.Drawing.Point(120, 28);
            this.numericUpDown_wrtCount.Name = "numericUpDown_wrtCount";
            this.numericUpDown_wrtCount.Size = new System.Drawing.Size(100, 23);
            this.numericUpDown_wrtCount.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDown_wrtCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(226, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 22);
            resources.ApplyResources(this.label3, "label3");
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 22);
            resources.ApplyResources(this.label4, "label4");
            // 
            // numericUpDown_interval
            // 
            this.numericUpDown_interval.Location = new System.Drawing.Point(120, 62);
            this.numericUpDown_interval.Name = "numericUpDown_interval";
            this.numericUpDown_interval.Size = new System.Drawing.Size(100, 23);
            this.numericUpDown_interval.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numericUpDown_interval.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(226, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 22);
            resources.ApplyResources(this.label5, "label5");
            // 
            // btn_autoWrtCfg
            // 
            this.btn_autoWrtCfg.Location = new System.Drawing.Point(300, 26);
            this.btn_autoWrtCfg.Name = "btn_autoWrtCfg";
            this.btn_autoWrtCfg.Size = new System.Drawing.Size(100, 30);
            this.btn_autoWrtCfg.UseVisualStyleBackColor = true;
            this.btn_autoWrtCfg.Click += new System.EventHandler(this.btn_autoWrtCfg_Click);
            resources.ApplyResources(this.btn_autoWrtCfg, "btn_autoWrtCfg");
            // 
            // btn_stopAutoWrt
            // 
            this.btn_stopAutoWrt.Location = new System.Drawing.Point(300, 62);
            this.btn_stopAutoWrt.Name = "btn_stopAutoWrt";
            this.btn_stopAutoWrt.Size = new System.Drawing.Size(100, 30);
            this.btn_stopAutoWrt.UseVisualStyleBackColor = true;
            this.btn_stopAutoWrt.Click += new System.EventHandler(this.btn_stopAutoWrt_Click);
            resources.ApplyResources(this.btn_stopAutoWrt, "btn_stopAutoWrt");
            // 
            // label_autoNumber
            // 
            this.label_autoNumber.Location = new System.Drawing.Point(16, 110);
            this.label_autoNumber.Name = "label_autoNumber";
            this.label_autoNumber.Size = new System.Drawing.Size(480, 40);
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer_forcedSim
            // 
            this.timer_forcedSim.Interval = 1000;
            this.timer_forcedSim.Tick += new System.EventHandler(this.timer_forcedSim_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.tbCtrl_Main);
            this.Controls.Add(this.tlsp_main);
            this.Controls.Add(this.menuStrip_main);
            this.MainMenuStrip = this.menuStrip_main;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            resources.ApplyResources(this, "$this");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_showFltLogInFLQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_wrtCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_interval)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tbPg_tools.ResumeLayout(false);
            this.tbPg_tools.PerformLayout();
            this.tbPg_runError.ResumeLayout(false);
            this.tbPg_runError.PerformLayout();
            this.tlsp_errorquery.ResumeLayout(false);
            this.tlsp_errorquery.PerformLayout();
            this.tbPg_errorQuery.ResumeLayout(false);
            this.tbPg_errorQuery.PerformLayout();
            this.tabPage_Internalquery.ResumeLayout(false);
            this.tabPage_Internalquery.PerformLayout();
            this.tlsp_faultLogQuery.ResumeLayout(false);
            this.tlsp_faultLogQuery.PerformLayout();
            this.tbPg_faultLogQuery.ResumeLayout(false);
            this.tbPg_faultLogQuery.PerformLayout();
            this.flowLP_stateShow.ResumeLayout(false);
            this.tlsp_statequery.ResumeLayout(false);
            this.tlsp_statequery.PerformLayout();
            this.tbPg_stateQuery.ResumeLayout(false);
            this.tbPg_stateQuery.PerformLayout();
            this.panel_right_labelEditor.ResumeLayout(false);
            this.tbPg_labelEditor.ResumeLayout(false);
            this.tbPg_labelEditor.PerformLayout();
            this.contextMenuStrip_lgcIOTreeNode.ResumeLayout(false);
            this.contextMenuStrip_lgcIOTreeNode.PerformLayout();
            this.xPanderPaneldiagepu0.ResumeLayout(false);
            this.xPanderPanel7.ResumeLayout(false);
            this.xPanderPanel6.ResumeLayout(false);
            this.xPanderPanel5.ResumeLayout(false);
            this.xPanderPanelList_EPU.ResumeLayout(false);
            this.panelRight_EPU0.ResumeLayout(false);
            this.xPanderPaneldiagmpu.ResumeLayout(false);
            this.xPanderPanel3.ResumeLayout(false);
            this.xPanderPanel2.ResumeLayout(false);
            this.xPanderPanel1.ResumeLayout(false);
            this.xPanderPanelList_MPU.ResumeLayout(false);
            this.panelRight_MPU.ResumeLayout(false);
            this.pnl_error_logicEditor.ResumeLayout(false);
            this.E0page1.ResumeLayout(false);
            this.E0page1.PerformLayout();
            this.tabepu0.ResumeLayout(false);
            this.Mpage1.ResumeLayout(false);
            this.Mpage1.PerformLayout();
            this.tabmpu.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.tlsp_compel.ResumeLayout(false);
            this.tlsp_compel.PerformLayout();
            this.tlsp_simulation.ResumeLayout(false);
            this.tlsp_simulation.PerformLayout();
            this.tlsp_logicEditor.ResumeLayout(false);
            this.tlsp_logicEditor.PerformLayout();
            this.tbPg_logicEditor.ResumeLayout(false);
            this.tbPg_logicEditor.PerformLayout();
            this.xPanderPanel_hardware_element.ResumeLayout(false);
            this.xPanderPanel_hardware_exModule.ResumeLayout(false);
            this.xPanderPanel_hardware_mnModule.ResumeLayout(false);
            this.xPanderPanelList_hardwareSlct.ResumeLayout(false);
            this.panel_hwc_right.ResumeLayout(false);
            this.tbPg_hardwareConfig.ResumeLayout(false);
            this.tbPg_hardwareConfig.PerformLayout();
            this.tbCtrl_Main.ResumeLayout(false);
            this.tlsp_main.ResumeLayout(false);
            this.tlsp_main.PerformLayout();
            this.menuStrip_main.ResumeLayout(false);
            this.menuStrip_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
