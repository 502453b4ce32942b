/*
 * Part of the main form that runs the logic editor. It sets tree node icons from node tags and
 * builds tab pages, each holding a DalvaZa view whose graphic is either created in m_dalvaZaMngr
 * or bound to one the manager already has. It deletes pages and whole unit tab controls, and
 * copies the page tree and each unit's input, output and diag trees into
 * m_prjctCnfg.LgcUnitUIInfoList. It also switches between edit and run setups, fills the error
 * list from a JSON array, and forwards I/O renames and logic unit moves to m_dalvaZaMngr. The
 * methods share m_activeGraphicView, m_fZoomFactorSet_lgcEditor, m_dalvaZaMngr and m_prjctCnfg.
 * AddControl_TabPge always goes through AddControl_LogGP, and when a load is running the named
 * graphic must already be held by the manager before a page is built for it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DORROVAN;
using DalvaZa;

using Newtonsoft.Json.Linq;

using BGC = DORROVAN.BGCommonDef;
using CDef = GarroLix.CommonDef;

namespace GarroLix
{   
    public partial class FrmMain : Form
    {
        /// <summary>
        /// The view that currently receives the editor zoom. AddControl_LogGP sets it when asked to
        /// make a view active, and SetDefaultSelectedForLgcEdit sets it from the selected tabmpu
        /// page. It stays null until one of those runs.
        /// </summary>
        private DalvaZa.DalvaZa m_activeGraphicView;
        
        #region //the controls declared in designer
        #endregion
        
        #region //these text nodes, need be added to left tree
        #endregion
        
        /// <summary>
        /// The zoom applied through SetZoomScaleOrigin when a view becomes active.
        /// ResetSetupToDefault_logicEditor puts it back to 1 and shows "100%" in the zoom box, so
        /// the two stay in step.
        /// </summary>
        private float m_fZoomFactorSet_lgcEditor = 1f;

        
        #region //functions relate to tree tab

        /// <summary>
        /// Walks three levels of tv_MPU_output. Roots get the fixed key "TYPE_MC12", and children
        /// and grandchildren use their own Tag text as both image keys. So every node below a root
        /// needs a non-null Tag, or ToString throws NullReferenceException. Deeper nodes are left
        /// as they are. Unlike the other loaders, this one neither selects nor expands anything.
        /// </summary>
        public void LoadOutputTree_mpu()
        {		
            for (int n = 0; n < tv_MPU_output.Nodes.Count; n++)
            {
                tv_MPU_output.Nodes[n].ImageKey = "TYPE_MC12";
                tv_MPU_output.Nodes[n].SelectedImageKey = "TYPE_MC12";
                if (tv_MPU_output.Nodes[n].Nodes != null)
                {
                    for (int i = 0; i < tv_MPU_output.Nodes[n].Nodes.Count; i++)
                    {
                        tv_MPU_output.Nodes[n].Nodes[i].ImageKey = tv_MPU_output.Nodes[n].Nodes[i].Tag.ToString();
                        tv_MPU_output.Nodes[n].Nodes[i].SelectedImageKey = tv_MPU_output.Nodes[n].Nodes[i].Tag.ToString();
                        if (tv_MPU_output.Nodes[n].Nodes[i].Nodes != null)
                        {
                            for (int j = 0; j < tv_MPU_output.Nodes[n].Nodes[i].Nodes.Count; j++)
                            {
                                tv_MPU_output.Nodes[n].Nodes[i].Nodes[j].ImageKey = tv_MPU_output.Nodes[n].Nodes[i].Nodes[j].Tag.ToString();
                                tv_MPU_output.Nodes[n].Nodes[i].Nodes[j].SelectedImageKey = tv_MPU_output.Nodes[n].Nodes[i].Nodes[j].Tag.ToString();
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Same three-level icon pass as the MPU output tree, run on treeViewdiagmpu, followed by
        /// selecting and expanding the first root.
        /// </summary>
        public void LoadDiagTree_mpu()
        {
            for (int n = 0; n < treeViewdiagmpu.Nodes.Count; n++)
            {
                treeViewdiagmpu.Nodes[n].ImageKey = "TYPE_MC12";
                treeViewdiagmpu.Nodes[n].SelectedImageKey = "TYPE_MC12";
                if (treeViewdiagmpu.Nodes[n].Nodes != null)
                {
                    for (int i = 0; i < treeViewdiagmpu.Nodes[n].Nodes.Count; i++)
                    {
                        treeViewdiagmpu.Nodes[n].Nodes[i].ImageKey = treeViewdiagmpu.Nodes[n].Nodes[i].Tag.ToString();
                        treeViewdiagmpu.Nodes[n].Nodes[i].SelectedImageKey = treeViewdiagmpu.Nodes[n].Nodes[i].Tag.ToString();
                        if (treeViewdiagmpu.Nodes[n].Nodes[i].Nodes != null)
                        {
                            for (int j = 0; j < treeViewdiagmpu.Nodes[n].Nodes[i].Nodes.Count; j++)
                            {
                                treeViewdiagmpu.Nodes[n].Nodes[i].Nodes[j].ImageKey = treeViewdiagmpu.Nodes[n].Nodes[i].Nodes[j].Tag.ToString();
                                treeViewdiagmpu.Nodes[n].Nodes[i].Nodes[j].SelectedImageKey = treeViewdiagmpu.Nodes[n].Nodes[i].Nodes[j].Tag.ToString();
                            }
                        }
                    }
                }
            }

            // Nodes[0] needs at least one root. On an empty tree the indexer throws
            // ArgumentOutOfRangeException after the loop has done nothing.
            this.treeViewdiagmpu.SelectedNode = this.treeViewdiagmpu.Nodes[0];
            this.treeViewdiagmpu.SelectedNode.ExpandAll();
        }


        /// <summary>
        /// Covers only two levels: roots get "TYPE_MC12" and children get their Tag text. Any
        /// grandchildren keep whatever image key they already have. The tree must have a root for
        /// the selection that follows.
        /// </summary>
        public void LoadInputTree_epu()
        {
            for (int n = 0; n < treeView_EPU0_input.Nodes.Count; n++)
            {
                treeView_EPU0_input.Nodes[n].ImageKey = "TYPE_MC12";
                treeView_EPU0_input.Nodes[n].SelectedImageKey = "TYPE_MC12";
                if (treeView_EPU0_input.Nodes[n].Nodes != null)
                {
                    for (int i = 0; i < treeView_EPU0_input.Nodes[n].Nodes.Count; i++)
                    {
                        treeView_EPU0_input.Nodes[n].Nodes[i].ImageKey = treeView_EPU0_input.Nodes[n].Nodes[i].Tag.ToString();
                        treeView_EPU0_input.Nodes[n].Nodes[i].SelectedImageKey = treeView_EPU0_input.Nodes[n].Nodes[i].Tag.ToString();
                    }
                }
            }
            this.treeView_EPU0_input.SelectedNode = this.treeView_EPU0_input.Nodes[0];
            this.treeView_EPU0_input.SelectedNode.ExpandAll();
        }
        /// <summary>
        /// Two-level icon pass over tv_EPU0_output, with the same rules as the EPU input tree:
        /// children need a Tag and the tree needs a first root.
        /// </summary>
        public void LoadOutputTree_epu()
        {
            for (int n = 0; n < tv_EPU0_output.Nodes.Count; n++)
            {
                tv_EPU0_output.Nodes[n].ImageKey = "TYPE_MC12";
                tv_EPU0_output.Nodes[n].SelectedImageKey = "TYPE_MC12";
                if (tv_EPU0_output.Nodes[n].Nodes != null)
                {
                    for (int i = 0; i < tv_EPU0_output.Nodes[n].Nodes.Count; i++)
                    {
                        tv_EPU0_output.Nodes[n].Nodes[i].ImageKey = tv_EPU0_output.Nodes[n].Nodes[i].Tag.ToString();
                        tv_EPU0_output.Nodes[n].Nodes[i].SelectedImageKey = tv_EPU0_output.Nodes[n].Nodes[i].Tag.ToString();
                    }
                }
            }
            this.tv_EPU0_output.SelectedNode = this.tv_EPU0_output.Nodes[0];
            this.tv_EPU0_output.SelectedNode.ExpandAll();
        }
        /// <summary>
        /// Three-level icon pass over treeViewdiagepu0, like the MPU diag tree. Grandchildren take
        /// their Tag text too, and the first root is selected and expanded at the end.
        /// </summary>
        public void LoadDiagTree_epu()
        {
            for (int n = 0; n < treeViewdiagepu0.Nodes.Count; n++)
            {
                treeViewdiagepu0.Nodes[n].ImageKey = "TYPE_MC12";
                treeViewdiagepu0.Nodes[n].SelectedImageKey = "TYPE_MC12";
                if (treeViewdiagepu0.Nodes[n].Nodes != null)
                {
                    for (int i = 0; i < treeViewdiagepu0.Nodes[n].Nodes.Count; i++)
                    {
                        treeViewdiagepu0.Nodes[n].Nodes[i].ImageKey = treeViewdiagepu0.Nodes[n].Nodes[i].Tag.ToString();
                        treeViewdiagepu0.Nodes[n].Nodes[i].SelectedImageKey = treeViewdiagepu0.Nodes[n].Nodes[i].Tag.ToString();
                        if (treeViewdiagepu0.Nodes[n].Nodes[i].Nodes != null)
                        {
                            for (int j = 0; j < treeViewdiagepu0.Nodes[n].Nodes[i].Nodes.Count; j++)
                            {
                                treeViewdiagepu0.Nodes[n].Nodes[i].Nodes[j].ImageKey = treeViewdiagepu0.Nodes[n].Nodes[i].Nodes[j].Tag.ToString();
                                treeViewdiagepu0.Nodes[n].Nodes[i].Nodes[j].SelectedImageKey = treeViewdiagepu0.Nodes[n].Nodes[i].Nodes[j].Tag.ToString();
                            }
                        }
                    }

                }
            }
            this.treeViewdiagepu0.SelectedNode = this.treeViewdiagepu0.Nodes[0];
            this.treeViewdiagepu0.SelectedNode.ExpandAll();
        }
        #endregion
        
        #region //functions relate to logic editor
        
        public void CreateTemplateForLogicEditor()
        {
            // The seven lists go to the template manager by position in a single call, so their
            // order here must match the parameter order of CreateTemplates.
            m_templateMngr.CreateTemplates(m_lstlstElementInfo,
                                            m_lstlstMPUFBInfo,
                                            m_lstlstEPUFBInfo,
                                            m_lstlstMPUInputInfo,
                                            m_lstlstMPUOutputInfo,
                                            m_lstlstMPUDiagInputInfo,
                                            m_lstlstEPUDiagOutputInfo);
        }
        
        /// <summary>
        /// Builds a page and a new DalvaZa and names the control "dalvaZa_" plus sPageName, so
        /// "E1page1" gives "dalvaZa_E1page1". The page's Text, not its Name, becomes the paper name
        /// passed on. tabName picks both the host TabControl inside panelCenter and the logic unit
        /// type.
        /// </summary>
        public void AddControl_TabPge(string sPageName, string sPageText, string tabName, bool bToActiveGrpahic)
        {
            TabPage newPage = new TabPage();
            string controlName = "dalvaZa_" + sPageName;
            DalvaZa.DalvaZa newDalvaZa = new DalvaZa.DalvaZa();
            
            // 
            // page
            // 
            newPage.Name = sPageName;
            newPage.Text = sPageText;
            newPage.AllowDrop = true;
            newPage.AutoScroll = true;
            newPage.Controls.Add(newDalvaZa);
            newPage.Location = new System.Drawing.Point(4, 29);
            newPage.Padding = new System.Windows.Forms.Padding(3);
            newPage.Size = new System.Drawing.Size(810, 468);
            newPage.TabIndex = 1;
            newPage.UseVisualStyleBackColor = true;

            // Looked up by control Name among panelCenter's direct children. If nothing matches,
            // or the match is not a TabControl, the page is not attached anywhere, yet
            // AddControl_LogGP below still creates or binds its graphic.
            Control tabctrl = panelCenter.Controls[tabName];
            if (tabctrl != null && tabctrl is TabControl)
            {
                tabctrl.Controls.Add(newPage);
                tabctrl.BringToFront();
            }
            
            // tabmpu maps to MPU, tabepu0 to FSTEPU, tabepu1 to SNDEPU and tabepu2 to THRDEPU. Any
            // other name keeps the MPU default, so a fourth EPU tab name would silently land on
            // MPU.
            LogicUnitType tgtLogicUnitType = LogicUnitType.MPU;
            if (tabName == "tabmpu")
                tgtLogicUnitType = LogicUnitType.MPU;
            else if (tabName == "tabepu0")
                tgtLogicUnitType = LogicUnitType.FSTEPU;
            else if (tabName == "tabepu1")
                tgtLogicUnitType = LogicUnitType.SNDEPU;
            else if (tabName == "tabepu2")
                tgtLogicUnitType = LogicUnitType.THRDEPU;
            
            // 
            // dalvaZa
            // 
            AddControl_LogGP(newDalvaZa, controlName, newPage,  tgtLogicUnitType, newPage.Text, bToActiveGrpahic);
        }
        
        /// <summary>
        /// Hooks a DalvaZa view to its page and to the graphic manager. A null view returns before
        /// anything changes, but page must not be null because page.Controls is used at once. After
        /// the graphic is created or bound, the view is styled to fill the page and its three
        /// events are routed to the form's property and force handlers.
        /// </summary>
        public void AddControl_LogGP(DalvaZa.DalvaZa dalvaza, 
                                        string sControlName, 
                                        TabPage page, 
                                        LogicUnitType logicUnitType, 
                                        string sPaperName, 
                                        bool bToActiveGraphic)
        {
            if (dalvaza == null)
            {
                return;
            }

            page.Controls.Add(dalvaza);
            // For None (no load running) a new graphic is created with a paper ID from the manager and
            // registered under its unit. Otherwise an existing graphic is bound by unit type and
            // paper name, so sPaperName must equal the name of a graphic the manager already
            // holds.
            if (BGC.s_filePurpose == FilePurpose.None)
            {
                // The enum value is used both as the unit ID passed to GetDynPaperID and as the
                // index into LogicUnitArray. So each LogicUnitType value must be a valid index
                // there, for example MPU cast to int picks the MPU slot.
                int logicUnitID = (int)logicUnitType;
                dalvaza.CreateGraphic(logicUnitID, 
                                        m_dalvaZaMngr.GetDynPaperID(logicUnitID), 
                                        sPaperName);
                m_dalvaZaMngr.LogicUnitArray[logicUnitID].Add(dalvaza.GetLogicGraphic());
            }
            else
            {
                dalvaza.BindGraphic(m_dalvaZaMngr.GetLogicGraphicByName(logicUnitType, sPaperName));
            }
            

            dalvaza.AllowDrop = true;
            dalvaza.BackColor = System.Drawing.Color.AliceBlue;
            dalvaza.Cursor = System.Windows.Forms.Cursors.Default;
            dalvaza.Dock = System.Windows.Forms.DockStyle.Fill;
            dalvaza.IsToShowGrid = true;
            dalvaza.IsToShowTextDescption = true;
            dalvaza.Location = new System.Drawing.Point(3, 3);
            dalvaza.Name = sControlName;
            dalvaza.Size = new System.Drawing.Size(804, 467);
            dalvaza.TabIndex = 0;
            // Handlers are added each time this runs. Passing the same view in twice would make
            // each event call its handler twice.
            dalvaza.GetPropertiesEvent += new DalvaZa.DalvaZa.GetPropertiesEventHandler(dalvaZa_page_GetPropertiesEvent);
            dalvaza.SetPropertiesEvent += new DalvaZa.DalvaZa.SetPropertiesEventHandler(dalvaZa_page_SetPropertiesEvent);
            dalvaza.SetForceEvent += new DalvaZa.DalvaZa.SetForceEventHandler(dalvaZa_page_SetForceEvent);

            // Only the view marked active gets the stored zoom now. Views created with false keep
            // their own initial scale until they become active some other way.
            if (bToActiveGraphic)
            {
                m_activeGraphicView = dalvaza;
                m_activeGraphicView.SetZoomScaleOrigin(m_fZoomFactorSet_lgcEditor, true);
            }
        }

        /// <summary>
        /// Renames the page at nPageIndex. An index past the end returns with no change, while a
        /// negative index throws from the TabPages indexer. Every DalvaZa on the page gets
        /// GraphicName set through a cast to DORROVANGraphic, which throws InvalidCastException if
        /// its graphic is another type. The tab text follows, then the edit time is stamped.
        /// </summary>
        public void modify_LogicTabpage(TabControl logicTabControl, int nPageIndex, string oldPageName, string newPageName)
        {
            if (nPageIndex >= logicTabControl.TabPages.Count)
            {
                return;
            }
            TabPage tabPg = logicTabControl.TabPages[nPageIndex];
            for (int i = tabPg.Controls.Count - 1; i >= 0; i--)
            {
                Control ctrl = tabPg.Controls[i];
                if (ctrl is DalvaZa.DalvaZa)
                {
                    ((DORROVANGraphic)(ctrl as DalvaZa.DalvaZa).GetLogicGraphic()).GraphicName = newPageName;
                }
            }
            tabPg.Text = newPageName;

            // Static stamp shared by all graphics. Both renaming and deleting a page update it.
            LogicGraphic.lastEditTime = DateTime.Now;

            // Only a configuration that was valid is marked invalid and reported through
            // ChangeconfigIsConfirmed. If it is already invalid, the call is skipped, so repeated
            // renames report the change only once.
            if (m_prjctCnfg.IsValidity)
            {
                m_prjctCnfg.IsValidity = false;
                ChangeconfigIsConfirmed();
            }
        }
        /// <summary>
        /// Empties the page at nPageIndex and optionally removes it. An index past the end returns
        /// before the edit time is stamped. bUpdateFbOrder and bDelRelaJmp go unchanged to each
        /// view's ClearItself. With bDeletePage false the empty page stays in the tab control,
        /// which is how page 0 of tabmpu is kept.
        /// </summary>
        public void DeleteControl_LogicTabpage(TabControl logicTabControl, int nPageIndex, bool bDeletePage, bool bUpdateFbOrder, bool bDelRelaJmp)
        {
            if (nPageIndex >= logicTabControl.TabPages.Count)
            {
                return;
            }
            TabPage tabPg = logicTabControl.TabPages[nPageIndex];

            // Runs from the last control down to the first because Remove shifts later items down.
            // A forward loop would skip every control that slides into the index just removed.
            for (int i = tabPg.Controls.Count - 1; i >= 0; i--)
            {
                Control ctrl = tabPg.Controls[i];
                if (ctrl is DalvaZa.DalvaZa)
                {
                    DalvaZa.DalvaZa lgp = ctrl as DalvaZa.DalvaZa;
                    // The graphic is taken out of the manager before the control clears itself and
                    // is disposed. Every child of the page is removed and disposed, not only
                    // DalvaZa controls.
                    m_dalvaZaMngr.DeleteLogicGraphic(lgp.GetLogicGraphic());
                    lgp.ClearItself(bUpdateFbOrder, bDelRelaJmp);
                }
                tabPg.Controls.Remove(ctrl);
                ctrl.Dispose();
            }

            if (bDeletePage)
            {
                logicTabControl.TabPages.Remove(tabPg);
                tabPg.Dispose();
            }
            LogicGraphic.lastEditTime = DateTime.Now;
        }
        /// <summary>
        /// Clears a unit's tab control. An empty control returns at once. For tabmpu, pages from
        /// the last down to index 1 are deleted and page 0 is only emptied, then refilled. For any
        /// other tab control, every page is deleted and the control itself is removed from
        /// panelCenter and disposed, so it must not be used afterwards.
        /// </summary>
        public void DeleteControl_LogicUnitTabControl(TabControl logicTabControl)
        {
            if (logicTabControl.TabPages.Count <= 0)
            {
                return;
            }
            int nTabpageCount = logicTabControl.TabPages.Count;
            if (logicTabControl.Name == "tabmpu")
            {
                for (int i = nTabpageCount - 1; i >= 0; i--)
                {
                    // Example with three tabmpu pages: i = 2 and i = 1 delete their pages, and i =
                    // 0 only clears its controls, which leaves exactly one page for the refill
                    // below.
                    if (i == 0)
                    {
                        this.DeleteControl_LogicTabpage(logicTabControl, i, false, false, false);
                    }
                    else
                    {
                        this.DeleteControl_LogicTabpage(logicTabControl, i, true, false, false);
                    }
                }

                // Page 0 gets a fresh DalvaZa titled logicPage + "1", and that DalvaZa becomes the
                // active view. The page's Name is left unchanged; only its Text is reset.
                if (logicTabControl.TabPages.Count == 1)
                {
                    DalvaZa.DalvaZa lgcGP = new DalvaZa.DalvaZa();
                    logicTabControl.TabPages[0].Text = Properties.Resources.logicPage + "1";
                    TabPage pg = logicTabControl.TabPages[0];
                    // Control name and paper name both come from the reset Text. Whether
                    // AddControl_LogGP creates a graphic or binds one still depends on
                    // s_filePurpose. When binding, the manager must already hold an MPU graphic
                    // whose name equals this text.
                    string controlName = "dalvaZa_" + pg.Text;
                    AddControl_LogGP(lgcGP, controlName, pg, LogicUnitType.MPU, pg.Text, true);
                }
            }
            else
            {
                for (int i = nTabpageCount - 1; i >= 0; i--)
                {
                    this.DeleteControl_LogicTabpage(logicTabControl, i, true, false, false);
                }
                // Removing the control from panelCenter means later name lookups there, such as
                // the one in AddControl_TabPge, no longer find it.
                panelCenter.Controls.Remove(logicTabControl);
                logicTabControl.Dispose();
            }
        }


        public bool UpdateControl_MPUUnitTabCtrl()
        {
            return true;
        }
        /// <summary>
        /// Creates a hidden tab control named "tabepu" plus moduleSN, so moduleSN 1 gives
        /// "tabepu1", which AddControl_TabPge maps to SNDEPU. A moduleSN outside 0 to 2 gives a
        /// name that falls back to MPU. The control must be in panelCenter before AddControl_TabPge
        /// runs, because that method finds it there by name.
        /// </summary>
        public void AddControl_EPUUnitTabCtrl(int moduleSN)
        {
            TabControl epuTabControl = new TabControl();
            epuTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            epuTabControl.Location = new System.Drawing.Point(0, 31);
            epuTabControl.Name = "tabepu" + moduleSN.ToString();
            epuTabControl.SelectedIndex = 0;
            epuTabControl.Size = new System.Drawing.Size(818, 506);
            epuTabControl.TabIndex = 3;
            // Page switches on this new control go to the same tabSelectedIndexChanged handler.
            epuTabControl.SelectedIndexChanged += new System.EventHandler(this.tabSelectedIndexChanged);

            epuTabControl.Visible = false;
            panelCenter.Controls.Add(epuTabControl);
            string epuPageName = "E" + moduleSN.ToString() + "page1";
            // The first page's name is "E" plus moduleSN plus "page1", for example "E2page1", and
            // its text is the logicPage resource followed by "1". It is not made the active view.
            AddControl_TabPge(epuPageName, Properties.Resources.logicPage + "1", epuTabControl.Name, false);
        }

        #region //functions relate to configure serialize
        /// <summary>
        /// Rebuilds m_prjctCnfg.LgcUnitUIInfoList with one entry for each root of treeView_Page.
        /// Each entry holds the root, its direct children with empty image keys, and three-level
        /// copies of the unit's input, output and diag trees with their image keys kept. Those
        /// trees are found by the root's Tag text plus "InputTree", "OutputTree" or "DiagTree", so
        /// a root tagged X needs TreeViews tagged "XInputTree", "XOutputTree" and "XDiagTree".
        /// </summary>
        public void PrepareForSerialize_logicEditor()
        {
            // clear saved data
            foreach (LogicUnitUIInfo uiInfo in m_prjctCnfg.LgcUnitUIInfoList)
            {
                // The inner lists are cleared in place before the outer list is emptied, so any
                // other holder of these same list objects also sees them empty.
                uiInfo._tvleft._childNodeList.Clear();
                uiInfo._tv1Info.Clear();
                uiInfo._tv3Info.Clear();
                uiInfo._tv4Info.Clear();
            }
            m_prjctCnfg.LgcUnitUIInfoList.Clear(); // to reset buffer
            
            // A null or empty LgcTree is set to the m_treetabtree object itself, not a copy, so
            // later changes to m_treetabtree show up in the configuration.
            if (m_prjctCnfg.LgcTree == null || m_prjctCnfg.LgcTree.Count <= 0)
            {
                m_prjctCnfg.LgcTree = m_treetabtree;
            }
            // do serialize
            for (int n = 0; n < treeView_Page.Nodes.Count; n++)
            {
                LogicUnitUIInfo lgcUnitNode = new LogicUnitUIInfo();
                #region //BASE NODE INFO
                lgcUnitNode._tvleft = new Lvl1Node();
                lgcUnitNode._tvleft._baseNodeInfo._nodeName = treeView_Page.Nodes[n].Name;
                lgcUnitNode._tvleft._baseNodeInfo._nodeText = treeView_Page.Nodes[n].Text;
                // Tag.ToString is called at every level copied here and below, so each of those
                // nodes needs a non-null Tag.
                lgcUnitNode._tvleft._baseNodeInfo._nodeTag = treeView_Page.Nodes[n].Tag.ToString();
                lgcUnitNode._tvleft._baseNodeInfo._nodeImgKey = "";
                #endregion
                lgcUnitNode._tvleft._childNodeList = new List<LeafNode>();
                for (int i = 0; i < treeView_Page.Nodes[n].Nodes.Count; i++)
                {
                    LeafNode leafNode = new LeafNode();
                    leafNode._nodeName = treeView_Page.Nodes[n].Nodes[i].Name;
                    leafNode._nodeText = treeView_Page.Nodes[n].Nodes[i].Text;
                    leafNode._nodeTag = treeView_Page.Nodes[n].Nodes[i].Tag.ToString();
                    leafNode._nodeImgKey = "";
                    lgcUnitNode._tvleft._childNodeList.Add(leafNode);
                }
                // The unit name is the first element stored under the root's Tag in m_treetabtree.
                // A tag with no key there throws from the indexer.
                lgcUnitNode._logicUnitName = m_treetabtree[treeView_Page.Nodes[n].Tag.ToString()][0];
                lgcUnitNode._tv1Info = new List<Lvl11Node>();
                lgcUnitNode._tv3Info = new List<Lvl11Node>();
                lgcUnitNode._tv4Info = new List<Lvl11Node>();

                #region read data from first layer
                // If no TreeView carries the tag, the search returns null, the as-cast stays null,
                // and the Nodes access throws. Each root's input tree must therefore exist. Only
                // three levels are copied, and deeper nodes are dropped.
                TreeView fstLayerTree = getControlFromTag(this.tbPg_logicEditor, treeView_Page.Nodes[n].Tag.ToString() + "InputTree") as TreeView;
                for (int i = 0; i < fstLayerTree.Nodes.Count; i++)
                {
                    Lvl11Node thrLayerNode = new Lvl11Node();
                    thrLayerNode._pchildNodeList = new List<Lvl1Node>();
                    #region //BASE NODE INFO
                    thrLayerNode._pbaseNodeInfo._nodeName = fstLayerTree.Nodes[i].Name;
                    thrLayerNode._pbaseNodeInfo._nodeText = fstLayerTree.Nodes[i].Text;
                    thrLayerNode._pbaseNodeInfo._nodeTag = fstLayerTree.Nodes[i].Tag.ToString();
                    thrLayerNode._pbaseNodeInfo._nodeImgKey = fstLayerTree.Nodes[i].ImageKey;
                    #endregion
                    lgcUnitNode._tv1Info.Add(thrLayerNode);
                    if (fstLayerTree.Nodes[i].Nodes != null)
                    {
                        // get scd text under level 2
                        for (int j = 0; j < fstLayerTree.Nodes[i].Nodes.Count; j++)
                        {
                            Lvl1Node level2node = new Lvl1Node();
                            level2node._childNodeList = new List<LeafNode>();
                            #region //BASE NODE INFO
                            level2node._baseNodeInfo._nodeName = fstLayerTree.Nodes[i].Nodes[j].Name;
                            level2node._baseNodeInfo._nodeText = fstLayerTree.Nodes[i].Nodes[j].Text;
                            level2node._baseNodeInfo._nodeTag = fstLayerTree.Nodes[i].Nodes[j].Tag.ToString();
                            level2node._baseNodeInfo._nodeImgKey = fstLayerTree.Nodes[i].Nodes[j].ImageKey;
                            #endregion
                            thrLayerNode._pchildNodeList.Add(level2node);
                            if (fstLayerTree.Nodes[i].Nodes[j].Nodes != null)
                            {
                                // get para text under level 3
                                for (int k = 0; k < fstLayerTree.Nodes[i].Nodes[j].Nodes.Count; k++)
                                {
                                    LeafNode level3node = new LeafNode();
                                    #region //BASE NODE INFO
                                    level3node._nodeName = fstLayerTree.Nodes[i].Nodes[j].Nodes[k].Name;
                                    level3node._nodeText = fstLayerTree.Nodes[i].Nodes[j].Nodes[k].Text;
                                    level3node._nodeTag = fstLayerTree.Nodes[i].Nodes[j].Nodes[k].Tag.ToString();
                                    level3node._nodeImgKey = fstLayerTree.Nodes[i].Nodes[j].Nodes[k].ImageKey;
                                    #endregion
                                    level2node._childNodeList.Add(level3node);
                                } // for k
                            } // if Nodes
                        } // for j
                    } // if Nodes
                } // for i
                #endregion
                
                #region read data from third layer
                // Same three-level copy as the input tree, stored in _tv3Info. The variable name
                // thrLayerNode is reused from the input block but refers to a fresh node here.
                TreeView thrLayerTree = getControlFromTag(this.tbPg_logicEditor, treeView_Page.Nodes[n].Tag.ToString() + "OutputTree") as TreeView;
                for (int i = 0; i < thrLayerTree.Nodes.Count; i++)
                {
                    Lvl11Node thrLayerNode = new Lvl11Node();
                    thrLayerNode._pchildNodeList = new List<Lvl1Node>();
                    #region //BASE NODE INFO
                    thrLayerNode._pbaseNodeInfo._nodeName = thrLayerTree.Nodes[i].Name;
                    thrLayerNode._pbaseNodeInfo._nodeText = thrLayerTree.Nodes[i].Text;
                    thrLayerNode._pbaseNodeInfo._nodeTag = thrLayerTree.Nodes[i].Tag.ToString();
                    thrLayerNode._pbaseNodeInfo._nodeImgKey = thrLayerTree.Nodes[i].ImageKey;
                    #endregion
                    lgcUnitNode._tv3Info.Add(thrLayerNode);
                    if (thrLayerTree.Nodes[i].Nodes != null)
                    {
                        // get scd text under level2
                        for (int j = 0; j < thrLayerTree.Nodes[i].Nodes.Count; j++)
                        {
                            Lvl1Node level2node = new Lvl1Node();
                            level2node._childNodeList = new List<LeafNode>();
                            #region //BASE NODE INFO
                            level2node._baseNodeInfo._nodeName = thrLayerTree.Nodes[i].Nodes[j].Name;
                            level2node._baseNodeInfo._nodeText = thrLayerTree.Nodes[i].Nodes[j].Text;
                            level2node._baseNodeInfo._nodeTag = thrLayerTree.Nodes[i].Nodes[j].Tag.ToString();
                            level2node._baseNodeInfo._nodeImgKey = thrLayerTree.Nodes[i].Nodes[j].ImageKey;
                            #endregion
                            thrLayerNode._pchildNodeList.Add(level2node);
                            if (thrLayerTree.Nodes[i].Nodes[j].Nodes != null)
                            {
                                // get scd text under level 2
                                for (int k = 0; k < thrLayerTree.Nodes[i].Nodes[j].Nodes.Count; k++)
                                {
                                    LeafNode level3node = new LeafNode();
                                    #region //BASE NODE INFO
                                    level3node._nodeName = thrLayerTree.Nodes[i].Nodes[j].Nodes[k].Name;
                                    level3node._nodeText = thrLayerTree.Nodes[i].Nodes[j].Nodes[k].Text;
                                    level3node._nodeTag = thrLayerTree.Nodes[i].Nodes[j].Nodes[k].Tag.ToString();
                                    level3node._nodeImgKey = thrLayerTree.Nodes[i].Nodes[j].Nodes[k].ImageKey;
                                    #endregion
                                    level2node._childNodeList.Add(level3node);
                                } // for k
                            } // if Nodes
                        } // for j
                    } // if Nodes
                } // for i
                #endregion
                
                #region read data from forth layer
                // Diag tree copy, stored in _tv4Info with the same shape and Tag rules as the two
                // blocks above.
                TreeView forthLayerTree = getControlFromTag(this.tbPg_logicEditor, treeView_Page.Nodes[n].Tag.ToString() + "DiagTree") as TreeView;
                for (int i = 0; i < forthLayerTree.Nodes.Count; i++)
                {
                    Lvl11Node forthLayerNode = new Lvl11Node();
                    forthLayerNode._pchildNodeList = new List<Lvl1Node>();
                    #region //BASE NODE INFO
                    forthLayerNode._pbaseNodeInfo._nodeName = forthLayerTree.Nodes[i].Name;
                    forthLayerNode._pbaseNodeInfo._nodeText = forthLayerTree.Nodes[i].Text;
                    forthLayerNode._pbaseNodeInfo._nodeTag = forthLayerTree.Nodes[i].Tag.ToString();
                    forthLayerNode._pbaseNodeInfo._nodeImgKey = forthLayerTree.Nodes[i].ImageKey;
                    #endregion
                    lgcUnitNode._tv4Info.Add(forthLayerNode);
                    if (forthLayerTree.Nodes[i].Nodes != null)
                    {
                        // get scd text under level 2
                        for (int j = 0; j < forthLayerTree.Nodes[i].Nodes.Count; j++)
                        {
                            Lvl1Node level2node = new Lvl1Node();
                            level2node._childNodeList = new List<LeafNode>();
                            #region //BASE NODE INFO
                            level2node._baseNodeInfo._nodeName = forthLayerTree.Nodes[i].Nodes[j].Name;
                            level2node._baseNodeInfo._nodeText = forthLayerTree.Nodes[i].Nodes[j].Text;
                            level2node._baseNodeInfo._nodeTag = forthLayerTree.Nodes[i].Nodes[j].Tag.ToString();
                            level2node._baseNodeInfo._nodeImgKey = forthLayerTree.Nodes[i].Nodes[j].ImageKey;
                            #endregion
                            forthLayerNode._pchildNodeList.Add(level2node);
                            if (forthLayerTree.Nodes[i].Nodes[j].Nodes != null)
                            {
                                // get scd text under level 2
                                for (int k = 0; k < forthLayerTree.Nodes[i].Nodes[j].Nodes.Count; k++)
                                {
                                    LeafNode level3node = new LeafNode();
                                    #region //BASE NODE INFO
                                    level3node._nodeName = forthLayerTree.Nodes[i].Nodes[j].Nodes[k].Name;
                                    level3node._nodeText = forthLayerTree.Nodes[i].Nodes[j].Nodes[k].Text;
                                    level3node._nodeTag = forthLayerTree.Nodes[i].Nodes[j].Nodes[k].Tag.ToString();
                                    level3node._nodeImgKey = forthLayerTree.Nodes[i].Nodes[j].Nodes[k].ImageKey;
                                    #endregion
                                    level2node._childNodeList.Add(level3node);
                                } // for k
                            } // if Nodes
                        } // for j
                    } // if Nodes
                } // for i
                #endregion

                // The entry is added only after all three trees are copied. If any step throws,
                // the list, already cleared above, keeps only the units finished before the
                // failing one.
                this.m_prjctCnfg.LgcUnitUIInfoList.Add(lgcUnitNode);
            } // for n
        }
        
        /// <summary>
        /// Depth-first search in Controls order that returns the first TreeView whose Tag text
        /// equals controlTag, or null if there is none. Because of the &amp;&amp; short-circuit,
        /// only TreeViews have their Tag read, and such a TreeView with a null Tag throws. Other
        /// controls are never matched but are still searched inside.
        /// </summary>
        public Control getControlFromTag(Control container, string controlTag)
        {
            foreach (Control ctrl in container.Controls)
            {
                if (ctrl is TreeView && ctrl.Tag.ToString() == controlTag)
                {
                    return ctrl;
                }
                if (ctrl.HasChildren)
                {
                    Control ctrlGet = getControlFromTag(ctrl, controlTag);
                    if (ctrlGet != null)
                    {
                        return ctrlGet;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Depth-first search in Controls order that returns the first control of any type whose
        /// Name equals controlName, or null. Duplicate names resolve to whichever comes first in
        /// that walk.
        /// </summary>
        public Control getControlFromName(Control container, string controlName)
        {
            foreach (Control ctrl in container.Controls)
            {
                if (ctrl.Name.ToString() == controlName)
                {
                    return ctrl;
                }
                if (ctrl.HasChildren)
                {
                    Control ctrlGet = getControlFromName(ctrl, controlName);
                    if (ctrlGet != null)
                    {
                        return ctrlGet;
                    }
                }
            }
            return null;
        }
        #endregion
        
        #region //Reset functionhba configuration
        /// <summary>
        /// Zoom is reset before the mode check, so even an unhandled mode leaves zoom at 1 and the
        /// box at "100%". Edit mode shows the grid, uses the AliceBlue background and enables the
        /// editing buttons. Run mode hides the grid, uses the ARGB(255, 255, 255, 224) background
        /// and disables them. Both modes then tell the manager with
        /// ChangeGraphicForStatusTransition(true, -1).
        /// </summary>
        public void ResetSetupToDefault_logicEditor(GraphMode eMode)
        {
            m_fZoomFactorSet_lgcEditor = 1;
            this.tlspCbox_zoomfactor.Text = "100%";
            if (eMode == GraphMode.MODE_EDIT)
            {
                BGGraph.s_mode = GraphMode.MODE_EDIT;
                DORROVANGraphic.s_bShowGrid = true;
                DORROVANGraphic.s_clrPaperBackground = Color.AliceBlue;
                
                tlspButton_addPage.Enabled = true;
                tlspButton_delPage.Enabled = true;
                tlspButton_showGrid.Enabled = true;
                tlspButton_showGrid.Text = Properties.Resources.hideGrids;
                tlspButton_errorCheck.Enabled = true;
                tlspButton_simulation.Enabled = true;
                tlspButton_delPage.Enabled = true;
                tlsp_reName.Enabled = true;
                tlsp_record.Enabled = true;
                this.m_dalvaZaMngr.ChangeGraphicForStatusTransition(true, -1);
            }
            else if (eMode == GraphMode.MODE_RUN)
            {
                BGGraph.s_mode = GraphMode.MODE_RUN;
                DORROVANGraphic.s_bShowGrid = false;
                DORROVANGraphic.s_clrPaperBackground = Color.FromArgb(255, 255, 255, 224);
                
                tlspButton_addPage.Enabled = false;
                tlspButton_delPage.Enabled = false;
                tlspButton_showGrid.Enabled = false;
                tlspButton_delPage.Enabled = false;
                tlsp_reName.Enabled = false;
                tlsp_record.Enabled = false;
                tlspButton_showGrid.Text = Properties.Resources.hideGrids;
                tlspButton_errorCheck.Enabled = false;
                tlspButton_simulation.Enabled = false;
                this.m_dalvaZaMngr.ChangeGraphicForStatusTransition(true, -1);
            }
            else
            {
                // Modes other than edit and run leave the static mode, grid, background and
                // buttons unchanged, and keep the undo history.
                return;
            }

            // 清除操作记录
            foreach (ActionManager actMgr in DORROVANGraphic.s_actionManagerArray)
            {
                // Undo history is cleared for every entry in s_actionManagerArray after a mode
                // switch.
                actMgr.ClearUndo();
            }
        }

        // show error info under logic editor
        private void RefreshErrorListView(bool bRebuilt, string strInfo)
        {
            // An empty strInfo only clears the list, whatever bRebuilt is. A non-empty strInfo
            // with bRebuilt false changes nothing.
            if (strInfo == "")
            {
                if (listView_error_logicEditor.Items.Count > 0)
                {
                    listView_error_logicEditor.Items.Clear();
                }
                return;
            }
            // The unit column comes from the selected page node. A selected child gives its
            // parent's text and a selected root gives its own. With no selection the method
            // returns and the old items stay.
            if (bRebuilt)
            {
                string sUnitName = string.Empty;
                TreeNode pltNode = this.treeView_Page.SelectedNode;
                if (pltNode != null && pltNode.Parent != null)
                {
                    sUnitName = pltNode.Parent.Text;
                }
                else if (pltNode != null && pltNode.Parent == null)
                {
                    sUnitName = pltNode.Text;
                }
                else
                {
                    return;
                }

                listView_error_logicEditor.BeginUpdate();
                if (listView_error_logicEditor.Items.Count > 0)
                {
                    listView_error_logicEditor.Items.Clear();
                }

                // strInfo must be a JSON array of objects with graphType, graphName, fbId,
                // pageName and errorInfo. fbId must convert to int. Each row has an empty first
                // cell with image 0, then the sub-items in that order, with the unit name placed
                // before errorInfo.
                JArray array = JArray.Parse(strInfo);
                foreach (var arr in array)
                {
                    JObject item = (JObject)arr;
                    ListViewItem lItem = new ListViewItem();
                    lItem.ImageIndex = 0;
                    lItem.SubItems.Add((string)item["graphType"]);
                    lItem.SubItems.Add((string)item["graphName"]);
                    int fbId = (int)item["fbId"];
                    // An fbId of 0 shows as a blank cell, and any other value is shown as a
                    // number, so 12 appears as "12".
                    if (fbId == 0)
                    {
                        lItem.SubItems.Add("");
                    }
                    else
                    {
                        lItem.SubItems.Add(fbId.ToString());
                    }
                    lItem.SubItems.Add((string)item["pageName"]);
                    lItem.SubItems.Add(sUnitName);
                    lItem.SubItems.Add((string)item["errorInfo"]);
                    this.listView_error_logicEditor.Items.Add(lItem);
                }
                listView_error_logicEditor.EndUpdate();
            }
        }
        
        
        /// <summary>
        /// Needs a first root in treeView_Page that has at least one child, or the indexers throw.
        /// If tabmpu has no pages, m_activeGraphicView keeps its previous value.
        /// </summary>
        public void SetDefaultSelectedForLgcEdit()
        {
            this.treeView_Page.SelectedNode = this.treeView_Page.Nodes[0].Nodes[0];
            if (this.tabmpu.TabPages.Count > 0)
            {
                this.tabmpu.SelectedIndex = 0;
                m_activeGraphicView = GetGraphicViewFromTabPage(this.tabmpu.SelectedTab);
            }
        }


        /// <summary>
        /// Works out which logic unit and I/O id a rename belongs to, then passes both to the
        /// manager. Radar elements skip the switch and stay at (MPU, -1), and so does any unknown
        /// sFstLblName. "input" gives (MPU, 0) and "output" gives (MPU, 1). An encoder on
        /// TYPE_EX_EN with sub order 1, traced through the branch, gives (THRDEPU, 0).
        /// </summary>
        public void ChangeNameOfInOutOnLgcGraphic(string sElementName,
                                                    string sFstLblName,
                                                    PrideTro.ModuleType tarModuleType,
                                                    int nTarMouleSubOrderNum,
                                                    string oldName,
                                                    string newName)
        {
            int nLogicId = -1;
            
            LogicUnitType lgcUnitType = LogicUnitType.MPU;
            if (!CDef.IsDZSRadarElement(sElementName))
            {
                switch (sFstLblName)
                {
                    case "input":
                        nLogicId = 0;
                        lgcUnitType = LogicUnitType.MPU;
                        break;
                    case "output":
                        nLogicId = 1;
                        lgcUnitType = LogicUnitType.MPU;
                        break;
                    // An encoder on the MC12 maps to FSTEPU. On an EN module, sub order 0 maps to
                    // SNDEPU and 1 maps to THRDEPU. Any other type or sub order stays on MPU with
                    // id 0.
                    case "encoder":
                        nLogicId = 0;
                        if (tarModuleType == PrideTro.ModuleType.TYPE_MC12)
                        {
                            lgcUnitType = LogicUnitType.FSTEPU;
                        }
                        else if (tarModuleType == PrideTro.ModuleType.TYPE_EX_EN)
                        {
                            if (nTarMouleSubOrderNum == 0)
                            {
                                lgcUnitType = LogicUnitType.SNDEPU;
                            }
                            else if (nTarMouleSubOrderNum == 1)
                            {
                                lgcUnitType = LogicUnitType.THRDEPU;
                            }
                        }
                        break;
                }
            }

            this.m_dalvaZaMngr.ChangeNameOfInOutFromLgcGraphic(lgcUnitType, nLogicId, oldName, newName);
        }

        /// <summary>
        /// Uses the same mapping as ChangeNameOfInOutOnLgcGraphic, so a change to one switch must
        /// be made in both. It also passes the element name and graphname so the manager's rename
        /// can use them.
        /// </summary>
        public void ReNameOfInOutOnLgcGraphic(string sElementName,
                                                    string sFstLblName,
                                                    PrideTro.ModuleType tarModuleType,
                                                    int nTarMouleSubOrderNum,
                                                    string oldName,
                                                    string newName,
                                                    string graphname)
        {
            int nLogicId = -1;
            
            LogicUnitType lgcUnitType = LogicUnitType.MPU;
            if (!CDef.IsDZSRadarElement(sElementName))
            {
                switch (sFstLblName)
                {
                    case "input":
                        nLogicId = 0;
                        lgcUnitType = LogicUnitType.MPU;
                        break;
                    case "output":
                        nLogicId = 1;
                        lgcUnitType = LogicUnitType.MPU;
                        break;
                    case "encoder":
                        nLogicId = 0;
                        if (tarModuleType == PrideTro.ModuleType.TYPE_MC12)
                        {
                            lgcUnitType = LogicUnitType.FSTEPU;
                        }
                        else if (tarModuleType == PrideTro.ModuleType.TYPE_EX_EN)
                        {
                            if (nTarMouleSubOrderNum == 0)
                            {
                                lgcUnitType = LogicUnitType.SNDEPU;
                            }
                            else if (nTarMouleSubOrderNum == 1)
                            {
                                lgcUnitType = LogicUnitType.THRDEPU;
                            }
                        }
                        break;
                }
            }

            this.m_dalvaZaMngr.RenameNameOfInOutFromLgcGraphic(lgcUnitType, nLogicId, sElementName, oldName, newName,graphname);
        }

        /// <summary>
        /// With bExChange false nothing happens. Otherwise the old and new total IDs of the second
        /// and third EPU are passed to the manager in that order.
        /// </summary>
        public void ExchangeLogicUnit(bool bExChange, int nSndEPUOldTotalId, int nSndEPUNewTotalId, int nThrdEPUOldTotalId, int nThrdEPUNewTotalId)
        {
            if (!bExChange)
            {
                return;
            }

            this.m_dalvaZaMngr.ExchangeLogicUnit(nSndEPUOldTotalId, nSndEPUNewTotalId, nThrdEPUOldTotalId, nThrdEPUNewTotalId);
        }

        /// <summary>
        /// Differs from MoveBackOneStep_logicUnit_2To3 only in the constant first argument, 2 here
        /// and 3 there. The old and new total IDs pass through unchanged.
        /// </summary>
        public void MoveForwardOneStep_logicUnit_3To2(int nEPUOldTotalId, int nEPUNewTotalId)
        {
            this.m_dalvaZaMngr.MoveOneLogicUnitSimple(2,
                                                nEPUOldTotalId,
                                                nEPUNewTotalId);
        }

        public void MoveBackOneStep_logicUnit_2To3(int nEPUOldTotalId, int nEPUNewTotalId)
        {
            this.m_dalvaZaMngr.MoveOneLogicUnitSimple(3,
                                                nEPUOldTotalId,
                                                nEPUNewTotalId);
        }

        #endregion
        #endregion
    }
}
