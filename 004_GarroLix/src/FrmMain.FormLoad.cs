/*
 * Builds and wires up the main editor window, then keeps the page tree, the tab pages and the
 * toolbar in step while the user works. The constructor sets the UI culture before the designer
 * controls are created, hooks up the background workers and the hardware panel's callbacks, and
 * stores the project path. The Load handler fills the hardware and logic-editor trees, creates the
 * templates and the first MPU and EPU pages, and then opens the project file if a path was given.
 * The page tree and the tab controls drive each other: picking a node selects its tab, and
 * changing a tab selects its node. Tree drags pass the chosen template to the compound tool
 * through static fields. The page handlers add, delete, rename and annotate pages, and the
 * remaining handlers manage the start-page registry flag, the About box and connecting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Remoting.Contexts;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

using PrideTro;
using DalvaZa;

using UIControls;
using Microsoft.Win32;
using GarroLix.Properties;

using System.Threading;

using Newtonsoft.Json;
using System.Reflection.Emit;
using System.Collections.Concurrent;
using System.IO.Ports;
namespace GarroLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Takes the project path to open, which may be empty for a new project; the file itself is
        /// read later, in FrmMain_Load, not here.
        /// </summary>
        public FrmMain(string sFileFullPathOpened) 
        {
            // CreateSubKey opens the JALRATO key or creates it, so a first run reads null here
            // instead of failing; the value is stored as a string by the Help menu toggle.
            string orgInfo = (string)Registry.CurrentUser.OpenSubKey("SoftWare", true).CreateSubKey("JALRATO").GetValue("StartPage", null);
            // The ini path rests on the working directory, not on the executable's folder, so
            // starting from another directory reads a different config.ini or none.
            m_sConfigIniPath = Environment.CurrentDirectory + "/config.ini";
            // The language is chosen only when the flag is exactly the string "False"; for null or
            // "True" the thread keeps whatever UI culture it already had.
            if (orgInfo == "False")
            {
                if (IniHelper.getString("configuration", "LanguageType", "", m_sConfigIniPath).Contains("CHINESE"))
                {
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
                }
                else
                {
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                }
            }
            // The current field value is passed as the default text, so a missing key leaves the
            // interval unchanged; a value that does not parse makes TryParse write 0 into the
            // field.
            Int32.TryParse(IniHelper.getString("configuration", "TimeIntervalStateQuery", _stateQueryInterval.ToString(), m_sConfigIniPath), out _stateQueryInterval);
            // Runs after the culture is set, because the designer code loads localized resources
            // for the thread's current UI culture.
            InitializeComponent();

            // The title shows only the file name with ".bin" appended; for example
            // "C:\proj\line3.xyz" gives "GarroLix - line3.bin".
            if (sFileFullPathOpened != "")
            { 
                this.Text = "GarroLix - " + Path.GetFileNameWithoutExtension(sFileFullPathOpened) + ".bin";
            }

            // FrmMain_Load reads this path back to decide whether to open a file, so it must be
            // set before the form loads.
            m_prjctFile.FullPath = sFileFullPathOpened;

            //create a thread to check configuration data validity
            bgWorker_config.WorkerReportsProgress = true;
            bgWorker_config.WorkerSupportsCancellation = true;
            // Both workers report progress and can be cancelled; the handlers wired here do the
            // work, so calling RunWorkerAsync before this point would run nothing.
            bgWorker_config.DoWork += new DoWorkEventHandler(worker_DoWork);
            bgWorker_config.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            bgWorker_config.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

            // The second worker gets its own set of three handlers, separate from the
            // configuration checker.
            bgWorker_CS.WorkerReportsProgress = true;
            bgWorker_CS.WorkerSupportsCancellation = true;
            bgWorker_CS.DoWork += new DoWorkEventHandler(bgWorker_CS_DoWork);
            bgWorker_CS.ProgressChanged += new ProgressChangedEventHandler(bgWorker_CS_ProgressChanged);
            bgWorker_CS.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_CS_RunWorkerCompleted);

            // The handler is attached before the first node is selected, so it runs once for node
            // 0; the tree must contain at least one node or Nodes[0] throws.
            treeView_labelCata.ExpandAll();
            treeView_labelCata.AfterSelect += new TreeViewEventHandler(treeView_labelCata_AfterSelect);
            treeView_labelCata.SelectedNode = treeView_labelCata.Nodes[0];

            // These callbacks let the hardware panel ask the form for graph usages and page names,
            // and ask it to jump from a hardware item to a logic page.
            pnlhc_hwc_center.SetGraphUsagesHandler(GetGraphUsagesHandler);
            pnlhc_hwc_center.SetPageNameHandler(GetPageNameHandler);
            pnlhc_hwc_center.SetFromHardToLogicJumpPageHandler(GetFromHardToLogicJumpPageHandler);

            // Online-only toolbar buttons start disabled until a connection is made.
            EnableToolBarButtons_online(false);
        }

        /// <summary>
        /// A new project from the start page takes the main module chosen there: the hardware
        /// starts with MC12, and MC20 replaces it as the main module's Replace menu does.
        /// </summary>
        internal void UseMainModuleForNew(string sMainModule)
        {
            // Any value other than "MC20" leaves the default main module in place.
            if (sMainModule == "MC20")
            {
                pnlhc_hwc_center.GetHardWareGraphic().ReplaceMainModule();
                // The change event is raised by hand with the panel's current source and target
                // modules, so the form reacts just as it does when the user makes the replacement.
                pnlhc_hwc_center_HardChangeEvent(pnlhc_hwc_center, new HardChangeEventArgs { srcModule = pnlhc_hwc_center.SrcModule, hardChangeType = HardChangeType.RplMainModule, tarMoule = pnlhc_hwc_center.TgtModule });
            }
        }
        //事件
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Clearing Parent takes these pages out of their tab control while the page objects
            // live on, so they can be attached again later.
            tbPg_tools.Parent = null;
            tbPg_errorQuery.Parent = null;
            tbPg_runError.Parent = null;
            //load dll lib that meet the compatibility requirements
            LoadCompatibleVersionLib();
            //this method must invoked before method ConfigHelper.InitGB_transLatedBetweenGBandLocale
            LoadLangPack(); 

            //initial diag cross ref dict
            DORROVAN.DAHelper.InitialDiagIODescDict();
            // The New menu item is turned off while the New toolbar button stays on.
            ToolStripMenuItem_new.Enabled = false;
            tlspButton_new.Enabled = true;
            // 1.0 is 100%; treeView_AfterSelect later compares each page's zoom with this stored
            // factor.
            m_fZoomFactorSet_lgcEditor = 1.0f;
            tlspCbox_zoomfactor.SelectedItem = "100%";
            tlspCbox_zoomfactor.Enabled = false;

            // Editing and clipboard actions stay disabled until a logic view is active; simulation
            // starts enabled.
            tlspButton_print.Enabled = false;
            tlspButton_copy.Enabled = false;
            tlspButton_cut.Enabled = false;
            tlspButton_paste.Enabled = false;
            tlspButton_delete.Enabled = false;
            tlspButton_undo.Enabled = false;
            tlspButton_redo.Enabled = false;
            tlspButton_hideDescription.Enabled = false;
            tlspButton_searchFB.Enabled = false;
            tlspButton_simulation.Enabled = true;

            // Logging starts switched off.
            SwitchLogStatus(false);

            //LOAD HARDWARE DATA
            try
            {
                //初始化dictionary
                if (m_treetabtree == null)
                {
                    // Each entry maps a page-tree tag to four strings: [0] is the name of the tab
                    // control holding its pages, [1] a right-hand panel name, and [2] the digit
                    // used to build EPU page keys and tab-control names in
                    // tlspButton_addPage_Click.
                    m_treetabtree = new System.Collections.Generic.Dictionary<string, string[]>();
                    // The map is built only when it is still null, so entries added elsewhere
                    // before Load are kept.
                    m_treetabtree.Add("MPU", new string[] { "tabmpu", "panelRight_MPU","0","0"});
                    m_treetabtree.Add("EPU0", new string[] { "tabepu0", "panelRight_EPU0","0","0"});
                }
                // Source data is loaded before the trees, and templates are created before
                // InitDLLDalvaZa receives the template list.
                InitialSourceDataOfHardware();
                LoadHardwareTree();

                //LOAD LOGIC DATA
                InitialSourceDataOfLogicEdit();
                LoadLogicEditorTrees();
                CreateTemplateForLogicEditor();

                //create the graph mngr to manager all the dalvaza-view
                DalvaZa.DalvaZa.InitDLLDalvaZa(m_templateMngr.TemplateList);

                //create the palcehold graph on both epu and mpu
                dalvaZa_Mpage1.CreateGraphic((int)SRC.LGCEditorCreatedNo,
                                                     m_dalvaZaMngr.GetDynPaperID((int)SRC.LGCEditorCreatedNo),
                                                     tabmpu.Controls[0].Text);
                // The first MPU view is registered with the manager right after its graphic is
                // created; the same is done below for the first EPU view in its own list.
                m_dalvaZaMngr.MPUDalvaZaList.Add(dalvaZa_Mpage1.GetLogicGraphic());

                dalvaZa_Epage1.CreateGraphic((int)SRC.LGCEditorCreatedYes,
                                                    m_dalvaZaMngr.GetDynPaperID((int)SRC.LGCEditorCreatedYes),
                                                    tabepu0.Controls[0].Text);
                // Both placeholder pages take their names from the first control of their tab
                // control, so each tab control must already hold a page.
                m_dalvaZaMngr.FstEPUDalvaZaList.Add(dalvaZa_Epage1.GetLogicGraphic());

                //LOAD BACKGROUND DATA
                treeView_Page.Nodes[0].Expand();
                // Must follow the tree expansion above so that a default node can be selected.
                SetDefaultSelectedForLgcEdit();

                //初始化两个Xpanderpanellist且展开第一个panel
                xPanderPanelList_MPU.Expand(xPanderPanel1);
                xPanderPanelList_EPU.Expand(xPanderPanel5);
                xPanderPanelList_hardwareSlct.Expand(xPanderPanel_hardware_mnModule);

                //initial log module
                m_dalvaZaMngr.MainFrm = this;
                m_prjctFile.MainFrame = this;
                m_prjctCnfg.ActiveLogicGraphicManager = m_dalvaZaMngr;

                m_dsAddrLibHelper.DoInitialization_AddrLib();

                cpuConfig.FrameMain = this;

                // -1 is passed here while no page is active; the buttons set at the start of Load
                // were already adjusted by hand.
                InitToolBarButtons(-1);

                //mark init time, before OpenConfigFile stamps an opened project as saved
                this.pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = DateTime.Now;
                // Three separate edit clocks exist, one each for hardware, logic and system
                // configuration, and all are reset together.
                LogicGraphic.lastEditTime = DateTime.Now;
                SystemIndependentConfig.lastEditTime = DateTime.Now;

                // A file is opened only when a path was given. If opening fails, the title falls
                // back to "GarroLix" and drops the file name set in the constructor.
                if ((null != m_prjctFile) && (m_prjctFile.FullPath != string.Empty))
                {
                    //load configuraion file if existed
                    if (false == OpenConfigFile())
                    {
                        this.Text = "GarroLix";
                    }
                }
                // AutoScroll is turned off so the horizontal range can be set to 0 and is turned
                // back on afterwards; with top-down flow and no wrapping the status items stack in
                // one scrolling column.
                flowLP_stateShow.AutoScroll = false;
                flowLP_stateShow.FlowDirection = FlowDirection.TopDown;
                flowLP_stateShow.WrapContents = false;
                flowLP_stateShow.HorizontalScroll.Maximum = 0;
                flowLP_stateShow.AutoScroll = true;
                // The simulation and forcing tools are set up only after any project file has been
                // opened.
                SimulationTool_Inital();
                CompelToolFont_Inital();

                //load diag error dict
                LoadErrorDict();

            }
            catch (Exception exp)
            {
                // An exception at any step shows its message and skips every later step, so the
                // parts below the failing call stay uninitialised.
                MessageBox.Show(exp.Message);
                return;
            }
        }
        private void OnTreeViewItemDrag(object sender, ItemDragEventArgs e)
        {
            // Drags are refused in run mode and in simulation mode, so no element can be added to
            // a page then.
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
            {
                return;
            }
            if (DORROVAN.BGGraph.s_bSimulationMode)
            {
                return;
            }
            try
            {
                // The node is wrapped in a data object under the format name "Test";
                // OnPanelDragEnter_11 accepts only that format.
                System.Windows.Forms.IDataObject dataObject = new DataObject();
                dataObject.SetData("Test", e.Item);
                TreeNode item = (TreeNode)dataObject.GetData("Test");
                // The source tree's Tag string decides everything below: it must name MPU or EPU,
                // and it also tells apart function-block, input, diagnostic and output trees.
                string nodeData = (string)item.TreeView.Tag;
                if (nodeData.Contains("MPU") || nodeData.Contains("EPU"))
                {
                    // Only leaf nodes can be dragged; group nodes with children are ignored.
                    if (item.Nodes.Count == 0)
                    {
                        string strName = string.Empty;
                        string strAttri = string.Empty;
                        if (nodeData.Contains("FBTree"))
                        {
                            strName = item.Text;
                            if (nodeData.Contains("MPU"))
                            {
                                strAttri = Properties.Resources.MPUFB;
                            }
                            else if (nodeData.Contains("EPU"))
                            {
                                // This function block may be placed only from a tree whose tag
                                // names EPU0; any other EPU tree gets a prompt and the drag does
                                // not start.
                                if (item.Text == Properties.Resources.lidarOutputDetect && !nodeData.Contains("EPU0"))
                                {
                                    MessageBox.Show(Properties.Resources.promptFbEPU, Properties.Resources.prompt, MessageBoxButtons.OK);
                                    return;
                                }
                                strAttri = Properties.Resources.EPUFB;
                            }
                        }
                        else
                        {
                            // Outside the function-block tree, the template name comes from the
                            // node's Tag, not its text, and the attribute is input for input and
                            // MPU diagnostic trees and output for the rest.
                            strName = item.Tag.ToString();
                            if (nodeData.Contains("InputTree") || nodeData.Contains("MPUDiagTree"))
                            {
                                strAttri = Properties.Resources.input;
                            }
                            else
                            {
                                strAttri = Properties.Resources.output;
                            }
                        }
                        // The compound tool reads these static fields when the element is dropped,
                        // so all of them must be set before DoDragDrop starts.
                        PGCompoundTool.s_abstractCompoundTemplate = m_templateMngr.GetTemplateByName(strName, strAttri);

                        // Function blocks use the visible text as the graph name, and I/O nodes
                        // use the node's Name.
                        if (nodeData.Contains("FBTree"))
                        {
                            PGCompoundTool.s_strCompoundGraphName = item.Text;
                        }
                        else
                        {
                            PGCompoundTool.s_strCompoundGraphName = item.Name;
                        }

                        PGCompoundTool.s_strCompoundCustomName = item.Text;

                        // The safety type is set only for non-diagnostic nodes under a main-module
                        // or I/O replacement group; in every other case the static field keeps the
                        // value from an earlier drag.
                        if (item.Parent != null)
                        {
                            if (item.Parent.Text.Contains(DORROVAN.BGCommonDef.s_mc12ReplacementName) ||
                            item.Parent.Text.Contains(DORROVAN.BGCommonDef.s_mc20ReplacementName) ||
                            item.Parent.Text.Contains(DORROVAN.BGCommonDef.s_io0842ReplacementName) ||
                            item.Parent.Text.Contains(DORROVAN.BGCommonDef.s_en0000ReplacementName))
                            {
                                if (!item.Tag.ToString().Contains(Resources.diagnose))
                                {
                                    PGCompoundTool.s_nCompoundGraphSafetyType = GetIOGraphSafetyType(item.Text);
                                }
                            }
                        }
                        // Nodes whose names contain CAN, TCP or RTU always end up with safety type
                        // 0, even after the lookup above.
                        if(item.Name.Contains("CAN") || item.Name.Contains("TCP") || item.Name.Contains("RTU"))
                        {
                            PGCompoundTool.s_nCompoundGraphSafetyType = 0;
                        }

                        // The compound tool is selected on the active view before the drag, so the
                        // drop lands as a compound element.
                        if (null != m_activeGraphicView)
                        {
                            DORROVAN.BGTool.SelectTool(DORROVAN.BGToolType.TOOL_COMPOUND, m_activeGraphicView);
                        }

                        ((TreeView)sender).DoDragDrop(dataObject, DragDropEffects.Copy);
                        // DoDragDrop blocks until the drag ends, so the edit time is stamped after
                        // a drop or a cancelled drag alike.
                        LogicGraphic.lastEditTime = DateTime.Now;
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }
        private void OnPanelDragEnter_11(object sender, DragEventArgs e)
        {
            // Copy matches the only effect the drag source allows.
            if (e.Data.GetDataPresent("Test"))
                e.Effect = DragDropEffects.Copy;
            else
            {
                e.Effect = DragDropEffects.None;
                return;
            }
        }
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
            // Holds the view that was active before this selection, used to detect a switch
            // between MPU and EPU and to compare zoom and logic units.
            DalvaZa.DalvaZa dalvaZa = m_activeGraphicView;
            if(dalvaZa!=null)
            {
                    // ignore the configuration tab
                    bool isMPU = GetLgcGPParentName(dalvaZa).StartsWith("M");
                    // A move from an MPU page to an EPU node leaves simulation mode; in online
                    // monitor or forced mode it shows a tip, reopens the previous page and stops.
                    bool isEPU = e.Node.Name.StartsWith("E");
                    if(isMPU && isEPU)
                    {
                        if (DORROVAN.BGGraph.s_bSimulationMode)
                        {
                            ExitSimulationMode();
                        }
                        if (DORROVAN.BGGraph.s_bOnlineMonitorMode || DORROVAN.BGGraph.s_bForcedSimMode)
                        {
                            MessageBox.Show(Properties.Resources.onlineTip12, Properties.Resources.openProgramGp, MessageBoxButtons.OK);
                            DORROVAN.DORROVANGraphic lastLgcGp = dalvaZa.GetLogicGraphic();
                            OpenLogicGraphic(0, lastLgcGp.GraphicName);
                            return;
                        }
                    }
               

            }
            // Only the tab control named by the node's tag stays visible; a tag missing from
            // m_treetabtree throws and ends up in the message box below.
            foreach (Control p in panelCenter.Controls)
            {
                if (p is TabControl)
                {
                    TabControl tbCtrl = p as TabControl;
                    // m_treetabtree[tag][0] is the tab control name; for example a node tagged
                    // "MPU" shows "tabmpu" and hides every other tab control.
                    bool isShown = (m_treetabtree[e.Node.Tag.ToString()][0] == p.Name);
                    p.Visible = isShown;
                    if (isShown)
                    {
                        for (int i = 0; i < tbCtrl.TabCount; i++)
                        {
                            // A root node selects its first child page and tab 0; setting
                            // SelectedNode raises this handler again for that child.
                            if (null == e.Node.Parent)
                            {
                                e.Node.ExpandAll();
                                treeView_Page.SelectedNode = e.Node.Nodes[0];
                                tbCtrl.SelectedIndex = 0;
                                m_activeGraphicView = GetGraphicViewFromTabPage(tbCtrl.SelectedTab);

                                break;
                            }

                            // Child nodes and tab pages share the same key, such as "Mpage2", and
                            // that is how the tab is found.
                            if (e.Node.Name == tbCtrl.TabPages[i].Name)
                            {
                                tbCtrl.SelectedIndex = i;
                                m_activeGraphicView = GetGraphicViewFromTabPage(tbCtrl.SelectedTab);
                                break;
                            }
                        }
                    }
                }
            }
            // Under Mono, adding a page raises this before AddControl_LogGP binds the page's graphic.
            if (null != m_activeGraphicView && null != m_activeGraphicView.GetLogicGraphic())
            {
                // A page without a background gets its background graph list built the first time
                // it becomes active.
                if (Convert.ToInt32(m_activeGraphicView.GetProperties("IsBackgroundExist")) == 0)
                {
                    m_activeGraphicView.SetProperties("CreateBackgroundGraphList", null, "");
                }
                //if the active view is not the source graph;
                if (dalvaZa == null || 
                    dalvaZa.GetLogicGraphic() == null ||
                    (dalvaZa != null) &&
                    (dalvaZa.GetLogicGraphic() != null) &&
                    (((DORROVAN.DORROVANGraphic)dalvaZa.GetLogicGraphic()).LogicUnitID != ((DORROVAN.DORROVANGraphic)m_activeGraphicView.GetLogicGraphic()).LogicUnitID))
                {
                    // A new logic unit, or no previous view, shows the new view's own zoom: a
                    // scale of 1.25 becomes 125 and the box shows "125%", and 1.25 becomes the
                    // stored factor.
                    float fNewScale = m_activeGraphicView.GetZoomScale();
                    m_fZoomFactorSet_lgcEditor = fNewScale;
                    fNewScale *= 100.0f;
                    int nZoomFacotyInt = Convert.ToInt32(fNewScale);
                    string strPreScale = nZoomFacotyInt.ToString() + "%";
                    tlspCbox_zoomfactor.Text = strPreScale;
                }
                //if the active view is the source graph  but not the seldon tab page
                else if (((DORROVAN.DORROVANGraphic)dalvaZa.GetLogicGraphic()).GraphicID != ((DORROVAN.DORROVANGraphic)m_activeGraphicView.GetLogicGraphic()).GraphicID &&
                    ((DORROVAN.DORROVANGraphic)dalvaZa.GetLogicGraphic()).LogicUnitID == ((DORROVAN.DORROVANGraphic)m_activeGraphicView.GetLogicGraphic()).LogicUnitID &&
                    System.Math.Abs(m_activeGraphicView.GetZoomScale() - m_fZoomFactorSet_lgcEditor) > 0.000001)
                {
                    // Another page of the same logic unit takes the stored factor, so every page
                    // of one unit keeps the same zoom; differences up to 0.000001 count as equal.
                    m_activeGraphicView.SetZoomScale(m_fZoomFactorSet_lgcEditor, true);
                }
                // Simulation, diagnose and run buttons apply only to MPU pages; EPU pages turn all
                // three off.
                if (GetLgcGPParentName(m_activeGraphicView).StartsWith("M"))
                {
                    if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_EDIT)
                    {
                        tlspButton_simulation.Enabled = true;
                        tlspButton_diagnose.Enabled = false;
                        tlspButton_runAPP.Enabled = false;
                    }
                    else if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
                    {
                        // In run mode diagnose is allowed, and running the application is blocked
                        // while forced mode is on.
                        tlspButton_simulation.Enabled = false;
                        tlspButton_diagnose.Enabled = true;
                        if (DORROVAN.BGGraph.s_bForcedSimMode)
                        {
                            tlspButton_runAPP.Enabled = false;
                        }
                        else
                        {
                            tlspButton_runAPP.Enabled = true;
                        }
                    }
                }
                else
                {
                    tlspButton_simulation.Enabled = false;
                    tlspButton_diagnose.Enabled = false;
                    tlspButton_runAPP.Enabled = false;
                }
            }

            // Right-hand panels are matched by Tag, not by name, so only the panel whose Tag
            // equals the node's tag stays visible.
            foreach (Control ctrl in tbPg_logicEditor.Controls)
            {
                if (ctrl is Panel && ctrl.Name.Contains("panelRight"))
                    ctrl.Visible = (ctrl.Tag.ToString() == e.Node.Tag.ToString());
            }
            }
            catch (Exception exExcp)
            {
                // Any failure in the handler, such as a node tag with no map entry, is shown as a
                // message and not thrown.
                MessageBox.Show(exExcp.Message);
            }
            

        }
        //EPU中，对于RD的输入，添加虚拟输入节点
        private void AddRadarInputNodes(TreeNodeCollection parentNodes)
        {
            // Two radar inputs times six channels add twelve nodes, RD1_A1 through RD2_F1, with
            // the same tag and image key.
            string[] RdArray = new string[] { "RD1", "RD2" };
            string[] LetterArray = new string[] { "A1", "B1", "C1", "D1", "E1", "F1" };
            foreach (string Rd in RdArray)
            {
                foreach (string letter in LetterArray)
                {
                    // Nodes are appended without checking for existing ones, so a second call on
                    // the same collection adds all twelve again.
                    TreeNode node = new TreeNode();
                    string name = Rd + '_' + letter;
                    node.Name = name;
                    node.Text = name;
                    node.Tag = Resources.RdVirIn;
                    node.ImageKey = node.Tag.ToString();
                    node.SelectedImageKey = node.Tag.ToString();
                    parentNodes.Add(node);
                }
            }
    }
        /// <summary>
        /// Keeps the page tree in step with the MPU tab control by selecting the node whose key
        /// matches the selected tab.
        /// </summary>
        private void tabCtrl_logicEditor_SelectedIndexChanged(object sender, EventArgs e)
        {
           // Mono raises this when the last page is removed, with no tab selected, and while
           // ClearCurrentProject removes the pages after emptying the page tree.
           if (tabmpu.SelectedTab == null || treeView_Page.Nodes.Count == 0)
           {
               return;
           }
           // Only tabs named Mpage1 to Mpage5 are looked up under root node 0; for other tab names
           // the tree selection stays as it is.
           if((tabmpu.SelectedTab.Name == "Mpage1")|| (tabmpu.SelectedTab.Name == "Mpage2") || (tabmpu.SelectedTab.Name == "Mpage3") || (tabmpu.SelectedTab.Name == "Mpage4") || (tabmpu.SelectedTab.Name == "Mpage5"))
            {
                for (int i = 0; i < treeView_Page.Nodes[0].Nodes.Count; i++)
                {
                    if (tabmpu.SelectedTab.Name == treeView_Page.Nodes[0].Nodes[i].Name)
                    {
                        treeView_Page.SelectedNode = treeView_Page.Nodes[0].Nodes[i];
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Does the same for the EPU tab control, using root node 1 and the names Epage1 to Epage3.
        /// </summary>
        private void tabepu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == null || !(sender is TabControl))
            {
                return;
            }
            if ((sender as TabControl).SelectedTab == null)
            {
                return;
            }
            // The name is read from tabepu0 itself, not from sender, so this handler follows that
            // tab control whichever control raised it.
            if((tabepu0.SelectedTab.Name == "Epage1")|| (tabepu0.SelectedTab.Name == "Epage2") || (tabepu0.SelectedTab.Name == "Epage3"))
            {
                for (int i = 0; i < treeView_Page.Nodes[1].Nodes.Count; i++)
                {
                    if (tabepu0.SelectedTab.Name == treeView_Page.Nodes[1].Nodes[i].Name)
                    {
                        treeView_Page.SelectedNode = treeView_Page.Nodes[1].Nodes[i];
                        break;
                    }
                }
            }
            
        }
         //将所有tabpage的selectedTabChanged合并
        private void tabSelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared handler for any tab control: it scans every root's children for a key equal
            // to the selected tab's name.
            if (sender == null || !(sender is TabControl))
            {
                return;
            }
            TabControl tbCtrl = sender as TabControl;
            if (tbCtrl.SelectedTab == null)
            {
                return;
            }
            // break leaves only the inner loop, so the scan goes on under the other roots and a
            // key repeated under two roots ends on the later one.
            for (int i = 0; i < treeView_Page.Nodes.Count; i++)
            {
                for (int j = 0; j < treeView_Page.Nodes[i].Nodes.Count; j++)
                {
                    if (tbCtrl.SelectedTab.Name == treeView_Page.Nodes[i].Nodes[j].Name)
                    {
                        treeView_Page.SelectedNode = treeView_Page.Nodes[i].Nodes[j];
                        // Setting SelectedNode raises treeView_AfterSelect, which updates the
                        // active view, the zoom box and the toolbar.
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Adds a page to the tab control belonging to the selected node's tag; the limit is 20
        /// pages per tab control.
        /// </summary>
        private void tlspButton_addPage_Click(object sender, EventArgs e)
        {
            bool add_flag = false;
            foreach (Control control in panelCenter.Controls)
            {
                if (control is TabControl && control.Name == this.m_treetabtree[treeView_Page.SelectedNode.Tag.ToString()][0])
                {
                    if (treeView_Page.SelectedNode.Tag.ToString() == "MPU")
                    {
                        // At the limit a prompt is shown and break leaves the search over
                        // panelCenter, so nothing is added.
                        if(((TabControl)control).TabPages.Count >= 20)
                        {
                            MessageBox.Show(Properties.Resources.promptMPUPageLimt);
                            break;
                        }
                        // Keys are tried from 2 to count+1, filling the first gap; with Mpage1,
                        // Mpage2 and Mpage4 present (count 3) it picks Mpage3. As page 1 is never
                        // deleted, one key in this range is always free.
                        for (int j = 2; j <= (control as TabControl).TabPages.Count + 1; j++)
                        {
                            if (!treeView_Page.Nodes[0].Nodes.ContainsKey("Mpage" + j.ToString()))
                            {
                                TreeNode tNode = new TreeNode();
                                tNode.Name = "Mpage" + j.ToString();
                                // The visible name is chosen separately from the key, from the
                                // texts of the sibling nodes.
                                var existingNames = treeView_Page.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                                string uniqueName = GenerateUniquePageName(existingNames);
                                tNode.Text = uniqueName;
                                tNode.Tag = "MPU";
                                treeView_Page.Nodes[0].Nodes.Add(tNode);
                                // The tree node is added before its tab page, and selecting it
                                // afterwards lets treeView_AfterSelect find the new tab.
                                AddControl_TabPge("Mpage" + j.ToString(), uniqueName, "tabmpu", true);
                                treeView_Page.SelectedNode = tNode;
                                add_flag = true;
                                break;
                            }

                        }

                    }
                    else
                    {
                        if(((TabControl)control).TabPages.Count >= 20)
                        {
                            MessageBox.Show(Properties.Resources.promptEPUPageLimt);
                            break;
                        }
                        // EPU keys take their digit from m_treetabtree[type][2]; for tag "EPU0"
                        // that gives "E0page2" and so on, placed in the tab control "tabepu0".
                        string type = treeView_Page.SelectedNode.Tag.ToString();
                        for (int i = 0; i < treeView_Page.Nodes.Count; i++)
                        {
                            if (treeView_Page.Nodes[i].Tag.ToString() == type)  
                            {
                                for (int j = 2; j <= (control as TabControl).TabPages.Count + 1; j++)
                                {
                                    if (!treeView_Page.Nodes[i].Nodes.ContainsKey("E" + m_treetabtree[type][2] + "page" + j.ToString()))
                                    {
                                        TreeNode tNode = new TreeNode();
                                        tNode.Name = "E" + m_treetabtree[type][2] + "page" + j.ToString();
                                        var existingNames = treeView_Page.Nodes[i].Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                                        string uniqueName = GenerateUniquePageName(existingNames);
                                        tNode.Text = uniqueName;
                                        // A new EPU page takes its root node's tag, so later
                                        // lookups map it to the same tab control.
                                        tNode.Tag = treeView_Page.Nodes[i].Tag; //根节点(fieldbus等)的标签
                                        treeView_Page.Nodes[i].Nodes.Add(tNode);
                                        AddControl_TabPge("E" + m_treetabtree[type][2] + "page" + j.ToString(), uniqueName, "tabepu" + m_treetabtree[type][2], true);
                                        treeView_Page.SelectedNode = tNode;
                                        add_flag = true;
                                        break;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            // Only a real addition marks the logic edited and resets a confirmed configuration.
            if (add_flag)
            {
                LogicGraphic.lastEditTime = DateTime.Now;
                //启用“确认”按钮,并弹出对话框
                if (m_prjctCnfg.IsValidity == true)
                {
                    // A configuration that had been confirmed is marked unconfirmed, and the
                    // confirm control is updated through ChangeconfigIsConfirmed.
                    m_prjctCnfg.IsValidity = false;
                    ChangeconfigIsConfirmed();
                }

            }
        }
        /// <summary>
        /// Deletes the selected page, both its tree node and its tab page.
        /// </summary>
        private void tlspButton_delPage_Click(object sender, EventArgs e)
        {
            // The first page of each processor (key ending in "page1") can never be deleted.
            if (treeView_Page.SelectedNode.Name.EndsWith("page1"))
                return;
            // Root nodes, whose names contain MPU or EPU, are also refused.
            if (treeView_Page.SelectedNode.Name.Contains("MPU") || treeView_Page.SelectedNode.Name.Contains("EPU"))
                return;
            string type = treeView_Page.SelectedNode.Tag.ToString();//MPU or EPU
            foreach (Control control in panelCenter.Controls)
            {
                if (control is TabControl && control.Name == this.m_treetabtree[type][0])
                {
                    string delkey = treeView_Page.SelectedNode.Name;
                    // The key is saved before the node is removed, because the tab page is then
                    // found by that key.
                    treeView_Page.SelectedNode.Remove();
                    TabControl tbCtrlLgic = control as TabControl;
                    int index = tbCtrlLgic.TabPages.IndexOfKey(delkey);
                    // The tab page is removed by index through DeleteControl_LogicTabpage, after
                    // its tree node is already gone.
                    DeleteControl_LogicTabpage(tbCtrlLgic, index, true, true, true);
                    break;
                }
            }
        }
        //新建页面时生成唯一名称
        private string GenerateUniquePageName(List<string> existingNames)
        {
            // Starts at count+1 and counts up until the name is free; with names base1 and base3
            // (count 2) it tries base3, finds it taken, and returns base4.
            int index = existingNames.Count + 1;
            string baseName = Properties.Resources.page;
            string newName;

            // The base text is a localized resource, so the generated names follow the UI
            // language.
            do
            {
                newName = String.Format("{0}{1}", baseName, index);
                index++;
            } while (existingNames.Contains(newName));

            return newName;
        }
        //判断重命名的子节点之间是否重合
        private bool IsParentContainsNodeWithText(TreeNode selectedNode, string textToFind)
        {
            // A null node has no siblings to clash with, so it returns false.
            if (selectedNode == null)
            {
                return false; // 当前没有选中的节点，返回 false
            }

            TreeNode parentNode = selectedNode.Parent; // 获取选中节点的父节点

            // The node's own text is compared too; the rename handler calls this only when the new
            // name differs from the current one. A root node has no parent and would throw here.
            for (int i = 0; i < parentNode.Nodes.Count; i++)
            {
                // 检查每个子节点的文本属性是否等于给定的文本信息
                if (parentNode.Nodes[i].Text == textToFind)
                {
                    return true; // 找到包含给定文本信息的节点，返回 true
                }
            }

            return false; // 没有找到匹配的节点，返回 false
        }
        //判断是否为文件名定义的关键词
        private bool IsNameLegal(string pageName)
        {
            // Returns false for names that match the default page-name pattern of either language,
            // as BGCommonDef decides.
            if (DORROVAN.BGCommonDef.IsPageNameDefault_zh(pageName) || DORROVAN.BGCommonDef.IsPageNameDefault_en(pageName))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Renames the selected page in the tree and on its tab, refusing roots and names used by a
        /// sibling.
        /// </summary>
        private void tlsp_reName_Click(object sender, EventArgs e)
        {
            // Root nodes (names containing MPU or EPU) cannot be renamed.
            if (treeView_Page.SelectedNode.Name.Contains("MPU") || treeView_Page.SelectedNode.Name.Contains("EPU"))
            {
                MessageBox.Show(Properties.Resources.nameNoAllowed, Properties.Resources.pageRename, MessageBoxButtons.OK);
                return;
            }
            string pageName = treeView_Page.SelectedNode.Text;
            // The jump-address dialog is reused as a single-line name editor, with the current
            // name filled in.
            DlgAddJumpAddr dlg = new DlgAddJumpAddr();
            dlg.Text = Properties.Resources.pageRename;
            dlg.SetTextboxContent(pageName);
            if (DialogResult.OK == dlg.ShowDialog())
            {
                // An unchanged name, or a cancelled dialog, does nothing.
                if (dlg.JumpAddrNameAdded != pageName)
                {
                    string type = treeView_Page.SelectedNode.Tag.ToString();
                    foreach (Control control in panelCenter.Controls)
                    {
                        if (control is TabControl && control.Name == this.m_treetabtree[type][0])
                        {
                            
                            string renamekey = treeView_Page.SelectedNode.Name;
                            if (treeView_Page.SelectedNode.Tag.ToString() == "MPU")
                            {
                                // Names must be unique among siblings only, so the same name may
                                // exist under another root; the comparison is exact and
                                // case-sensitive.
                                if(IsParentContainsNodeWithText(treeView_Page.SelectedNode, dlg.JumpAddrNameAdded))
                                {
                                    MessageBox.Show(Properties.Resources.RenameUsed, Properties.Resources.pageRename, MessageBoxButtons.OK);
                                }
                                else
                                {
                                    // The tree text changes first, and then modify_LogicTabpage
                                    // gets the tab index with both the old and the new names.
                                    treeView_Page.SelectedNode.Text = dlg.JumpAddrNameAdded;
                                    TabControl tbCtrlLgic = control as TabControl;
                                    int index = tbCtrlLgic.TabPages.IndexOfKey(renamekey);
                                    modify_LogicTabpage(tbCtrlLgic, index, pageName, dlg.JumpAddrNameAdded);
                                }
                                
                            }

                            else
                            {
                                if(IsParentContainsNodeWithText(treeView_Page.SelectedNode, dlg.JumpAddrNameAdded))
                                {
                                    MessageBox.Show(Properties.Resources.RenameUsed, Properties.Resources.pageRename, MessageBoxButtons.OK);
                                }
                                else
                                {
                                    treeView_Page.SelectedNode.Text = dlg.JumpAddrNameAdded;
                                    TabControl tbCtrlLgic = control as TabControl;
                                    int index = tbCtrlLgic.TabPages.IndexOfKey(renamekey);
                                    modify_LogicTabpage(tbCtrlLgic, index, pageName, dlg.JumpAddrNameAdded);
                                }
                                
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Edits the note stored on the selected page's logic graphic.
        /// </summary>
        private void tlsp_record_Click(object sender, EventArgs e)
        {
            if (treeView_Page.SelectedNode.Name.Contains("MPU") || treeView_Page.SelectedNode.Name.Contains("EPU"))
                return;
            string ControlName = m_treetabtree[treeView_Page.SelectedNode.Tag.ToString()][0];
            string name = treeView_Page.SelectedNode.Text.ToString();
            string pagename = treeView_Page.SelectedNode.Name.ToString();
            // The tab control is found by name anywhere in the form's control tree, and then the
            // page by the node's key.
            var parentControl = this.Controls.Find(ControlName, true).FirstOrDefault() as TabControl;
            if (parentControl != null)
            {
                // A missing tab control or page means no dialog is shown.
                var tabPage = parentControl.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Name == pagename);
                if (tabPage != null)
                {
                    // Every logic view on the page gets its own note dialog.
                    for (int j = tabPage.Controls.Count - 1; j >= 0; j--)
                    {
                        Control control = tabPage.Controls[j];
                        if (control is DalvaZa.DalvaZa)
                        {
                            LogicGraphic logicGraphic = ((DalvaZa.DalvaZa)control).GetLogicGraphic();
                            DlgRecord recordDlg = new DlgRecord();
                            // The word order of the title depends on the language: in Chinese the
                            // page name sits between the two labels, in English it comes last.
                            if(DORROVAN.DAHelper.s_languageType == DORROVAN.LangType.CHINESE)
                            {
                                recordDlg.Text = Properties.Resources.edit + name + Properties.Resources.precord;
                            }
                            else
                            {
                                recordDlg.Text = Properties.Resources.edit + Properties.Resources.precord + name;
                            }
                            // The note is written back only when the dialog returns OK.
                            recordDlg.SetContent(logicGraphic.PageNote);
                            if (DialogResult.OK == recordDlg.ShowDialog())
                                logicGraphic.PageNote = recordDlg.Content;
                        }

                    }
                }
            }
        }
        //界面右上方按钮事件
        private void tlspmenuitem_help_DropDownOpened(object sender, EventArgs e)
        {
            // Menu items with bool values are saved as the strings "True" and "False", so only
            // "True" ticks the item; a missing value leaves it unticked.
            if ((string)Registry.CurrentUser.OpenSubKey("SoftWare", true).CreateSubKey("JALRATO").GetValue("StartPage", null) == "True")
                this.ToolStripMenuItem_isShowStartFrame.Checked = true;
            else
                this.ToolStripMenuItem_isShowStartFrame.Checked = false;
        }
        /// <summary>
        /// Flips the start-page flag in the registry and the menu tick together.
        /// </summary>
        private void 启动时显示设备选择对话框ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegistryKey myCurrentUser = Registry.CurrentUser.OpenSubKey("SoftWare", true);
            RegistryKey myKey = myCurrentUser.CreateSubKey("JALRATO");
            if (ToolStripMenuItem_isShowStartFrame.Checked)
            {
                // The constructor reads this value on the next start; when it is "False", the UI
                // language is taken from config.ini.
                myKey.SetValue("StartPage", false);
                ToolStripMenuItem_isShowStartFrame.Checked = false;

            }
            else
            {
                myKey.SetValue("StartPage", true);
                ToolStripMenuItem_isShowStartFrame.Checked = true;
            }
            // Both registry keys are closed only here, so an exception while setting the value
            // would leave them open.
            myCurrentUser.Close();
            myKey.Close();

        }
        /// <summary>
        /// The About box opens modally, centred on this window.
        /// </summary>
        private void ToolStripMenuItem_about_Click(object sender, EventArgs e)
        {
            About dlg = new About();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog();
        }
        /// <summary>
        /// The menu item and the toolbar button both connect through DoConnect.
        /// </summary>
        private void 连接ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoConnect();
        }

        private void tlspButton_connect_Click(object sender, EventArgs e)
        {
            DoConnect();
        }
    }
}
