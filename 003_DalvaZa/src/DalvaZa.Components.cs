/*
 * Implements part of the DalvaZa drawing panel: static tool and force-value tables shared by every
 * panel, creation of a source jump-address component, name checks for inputs and outputs,
 * localized context-menu text, and double-click detection that opens the function-block properties
 * dialog. Questions to the host are packed into a delimited string, sent through EventHandlers as
 * a GetPropertiesEventArgs, and the host's reply is read back from m_strValue.
 * CreateSrcJumpAddress checks the new name first against the local graphic and then against the
 * host, and only after both pass does it build, place and add the component.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DORROVAN;
using DalvaZa.Properties;

using System.Drawing.Drawing2D; 

namespace DalvaZa
{
    /// <summary>
    /// 分为 选择工具、复合工具、手动连线工具、拖动工具 等部分
    /// </summary>
    public partial class DalvaZa : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Handler signatures for the property and force events; the args carry a key and a value
        /// string, and Get replies come back in m_strValue.
        /// </summary>
        public delegate void SetPropertiesEventHandler(object sender, SetPropertiesEventArgs e);
        public delegate void GetPropertiesEventHandler(object sender, GetPropertiesEventArgs e);
        public delegate void SetForceEventHandler(object sender, SetForceEventArgs e);

        /// <summary>
        /// the whole template for component selection
        /// </summary>
        public static List<AbstractTemplate> s_templateList = null;
        /// <summary>
        ///  when force value,save the forced values t_pgPara key:loc value:cl_loc
        /// </summary>
        public static Dictionary<ushort, ushort> m_inputNodesParaListForce = new Dictionary<ushort, ushort>(150);
        /// <summary>
        /// Same shape as the dictionary above and likewise static, so it is shared by every panel;
        /// 150 is only an initial capacity, not a limit.
        /// </summary>
        public static Dictionary<ushort, ushort> m_inputNodesParaListClForce = new Dictionary<ushort, ushort>(150);
        /// <summary>
        /// all kinds of tools
        /// </summary>
        public static PGSelectTool s_selectTool = new PGSelectTool();
        /// <summary>
        /// Static, so every panel in the process shares one instance of each tool and whatever
        /// state it holds.
        /// </summary>
        public static PGCompoundTool s_compoundTool = new PGCompoundTool();
        public static PGLinkLineTool s_linkLineTool = new PGLinkLineTool();
        public static PGOffsetTool s_graphOffsetTool = new PGOffsetTool();
        public static PGBoxSelectTool s_boxSelectTool = new PGBoxSelectTool();

        #region 设计器生成的工具条代码


        /// <summary>
        /// Asks for a jump name, rejects names already used here or reported by the host, then adds
        /// a jump component at pt (control coordinates) through an undoable NewAction.
        /// </summary>
        private void CreateSrcJumpAddress(Point pt)
        {
            string strJmpAddr = "";
            bool bCreateJumpSouce = false;
            DlgAddJumpAddr addJmpAddrDlgInst = new DlgAddJumpAddr();
            addJmpAddrDlgInst.Text = ResourceStringDefinition.addJmpSymbol;
            if (DialogResult.OK == addJmpAddrDlgInst.ShowDialog())
            {
                if (m_graphic.IsSrcJmpAddrNameExist(addJmpAddrDlgInst.JumpAddrNameAdded))
                {
                    MessageBox.Show(ResourceStringDefinition.repeatedName, ResourceStringDefinition.createJmpSymbl, MessageBoxButtons.OK);
                    bCreateJumpSouce = false;
                }
                else
                {
                    // The host query has the form unit?graphic?name, e.g. unit 3, graphic 7 and
                    // name A1 give "3?7?A1"; a reply of 0 means the name is free.
                    string strv = m_graphic.LogicUnitID.ToString() + "?" + m_graphic.GraphicID.ToString() + "?" + addJmpAddrDlgInst.JumpAddrNameAdded;
                    GetPropertiesEventArgs e = new GetPropertiesEventArgs("CheckJumpGraphNameExists", strv, "");
                    EventHandlers(EventType.GetProperties, e);
                    if (Convert.ToInt32(e.m_strValue) == 0)
                    {
                        strJmpAddr = addJmpAddrDlgInst.JumpAddrNameAdded;
                        bCreateJumpSouce = true;
                    }
                    else
                    {
                        MessageBox.Show(ResourceStringDefinition.repeatedName, ResourceStringDefinition.createJmpSymbl, MessageBoxButtons.OK);
                        bCreateJumpSouce = false;
                    }
                }                
            }
            else
            {
                bCreateJumpSouce = false;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // on both the accepted and cancelled paths.
            addJmpAddrDlgInst.Dispose();
            addJmpAddrDlgInst = null;

            if (!bCreateJumpSouce)
            {
                return;
            }

            // The component is created by type name, so renaming or moving PGCmpntOutputJumpFrom
            // out of the DalvaZa namespace makes Type.GetType return null and this line throw.
            PGCmpntBase addJmpAddrCmpnt = (PGCmpntBase)Activator.CreateInstance(Type.GetType("DalvaZa.PGCmpntOutputJumpFrom"));
            addJmpAddrCmpnt.m_graphicBelonged = m_graphic;
            addJmpAddrCmpnt.TemplateCompound = GetTemplateByName(ResourceStringDefinition.srcJmpAddress, ResourceStringDefinition.output, 0);
            addJmpAddrCmpnt.GraphName = strJmpAddr;
            addJmpAddrCmpnt.CustomGraphName = strJmpAddr;

            addJmpAddrCmpnt.RecalBound();
            PointF ptC = PointF.Empty;

            // The click point is turned into canvas coordinates, snapped to the grid when the
            // graphic asks for it, and the component is moved there.
            if (m_graphic.IsSnapToGrid)
            {
                ptC = this.SnapToGrid(pt);
            }
            else
            {
                ptC = this.ControlToCanvas(pt);
            }
            addJmpAddrCmpnt.Offset(ptC);

            // 执行新加的操作
            NewAction opNew = new NewAction(m_graphic, addJmpAddrCmpnt);
            // The panel is repainted only when the action succeeds; the rectangle grows by 6
            // pixels on each side.
            if (opNew.Do())
            {
                // 重画区域 含输入 输出文字，所以将矩形扩大一个值
                RectangleF rCanvas = addJmpAddrCmpnt.GetTrueBound();
                Rectangle re = CanvasToControl(rCanvas);
                re.Inflate(6, 6);

                this.Invalidate(re);
                this.Refresh();
            }
            //标记上次编辑时间
            LogicGraphic.lastEditTime = System.DateTime.Now;
           
            // 触发 FW->Do
            string strValue = "1";
            // This notification is sent whether or not the add succeeded.
            SetPropertiesEventArgs e2 = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", strValue, "");
            EventHandlers(EventType.SetProperties, e2);
        }

        

        /// <summary>
        /// Check whether EnvelopeXXXX is in the inShare EPU logicUnit
        /// </summary>
        /// <param name="pgBase"></param>
        /// <param name="sTemplateName"></param>
        /// <returns></returns>
        public bool EncInputIsExistInShareEPU(PGCmpntBase pgBase, string sTemplateName)
        {
            // Returns false at once for logic unit 0, for components that are not inputs, for
            // template names without the encLowcase marker, and for module indexes of 0 or below;
            // only the remaining case asks the host.
            if (m_graphic.LogicUnitID == 0)
            {
                return false;
            }

            if (!(pgBase is PGCmpntInput) && !pgBase.GetType().IsSubclassOf(typeof(PGCmpntInput)))
            {
                return false;
            }

            if (!sTemplateName.Contains(ResourceStringDefinition.encLowcase))
            {
                return false;
            }

            int iModID = PGCommonDef.GetModuleIdxByTriSegTypeGraphName(pgBase.GraphName);
            if (iModID < 0)
            {
                return false;
            }

            if (iModID == 0)
            {
                return false;
            }

            //str= logicUnitID?ModeIdx?GraphName?CustomGraphName
            string strv = m_graphic.LogicUnitID.ToString() + "?" + iModID.ToString() + "?" + pgBase.GraphName + "?" + pgBase.CustomGraphName;
            // The query string is unit?module?graphName?customName; any reply other than "0"
            // counts as existing.
            GetPropertiesEventArgs e = new GetPropertiesEventArgs("EncInputIsExistInShareEPU", strv, "");
            EventHandlers(EventType.GetProperties, e);

            if (e.m_strValue == "0") {
                return false;
            }
            return true;
        }


        /// <summary>
        ///  check whether input's or output's name has repetitions 
        /// </summary>
        /// <param name="pgBase"></param>
        /// <returns></returns>
        public bool CheckIfOutputUsedInItsLogicUnit(PGCmpntBase pgBase)
        {
            // Components that are not outputs never count as used.
            if (!(pgBase is PGCmpntOutput) && !pgBase.GetType().IsSubclassOf(typeof(PGCmpntOutput)))
            {
                return false;
            }

            // 如果本图中，有此输出，则回报无效。
            if (m_graphic.GetFirstOutputByName(pgBase.GraphName) != null)
            {
                return true;
            }

            //如果这在是RD编码功能，需要检查其他逻辑单元是否使用了过去或者现在的RD编码功能;宏函数作用覆盖
            string strv = m_graphic.LogicUnitID.ToString() + "#" + m_graphic.GraphicID.ToString() + "#" + pgBase.GraphName;
            // The "RD" test runs on the whole composed string; when it matches, only
            // CheckIfOutputUsed is skipped and the RD query's answer decides the result. Both
            // queries use '#' as the separator, not '?'.
            if (strv.Contains("RD"))
            {
                GetPropertiesEventArgs ex = new GetPropertiesEventArgs("CheckIfRDOutputUsed", strv, "");
                EventHandlers(EventType.GetProperties, ex);

                //如果返回值为1，则存在
                if (ex.m_strValue == "1")
                {
                    return true;
                }
                return false;
            }

            // 图中没有此输出，询问主窗体中是否有图中没有此输出；
            GetPropertiesEventArgs e = new GetPropertiesEventArgs("CheckIfOutputUsed", strv, "");
            EventHandlers(EventType.GetProperties, e);

            //如果返回值为1，则存在
            if (e.m_strValue == "1")
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Resource texts are applied to each menu first, and the item texts set below then
        /// override them, so these assignments must stay after the four calls.
        /// </summary>
        public void AppLang(System.ComponentModel.ComponentResourceManager resources)
        {           
            AppLang(contextMenuStrip_linkLine, resources);
            AppLang(contextMenuStrip_blank, resources);
            AppLang(contextMenuStrip_graph, resources);
            AppLang(contextMenuStrip_force, resources);
            this.tsmi_del.Text = ResourceStringDefinition.delete;
            this.tsmi_edit.Text = ResourceStringDefinition.edit;
            this.tsmi_rename.Text = ResourceStringDefinition.rename;
            this.tsmi_jump.Text = ResourceStringDefinition.jumpto;
            this.tsmi_addJumpAddrSrc.Text = ResourceStringDefinition.addSrcJmp;
            this.tsmi_addJumpAddrDst.Text = ResourceStringDefinition.createDstJmpFrom;
            this.tsmi_deleteLinkLine.Text = ResourceStringDefinition.delete;
            this.tsmi_force0.Text = ResourceStringDefinition.force0;
            this.tsmi_force1.Text = ResourceStringDefinition.force1;
            this.tsmi_removeforce.Text = ResourceStringDefinition.removeforce;
        }

        public void AppLang(ContextMenuStrip ctxtMenuStrip, System.ComponentModel.ComponentResourceManager resources)
        {
            // The strip takes the resource entry keyed by its Name, then each item takes the entry
            // keyed by its own name.
            resources.ApplyResources(ctxtMenuStrip, ctxtMenuStrip.Name);
            foreach (ToolStripItem cur in ctxtMenuStrip.Items)
            {
                // Separators are skipped.
                if (cur is ToolStripSeparator)
                {
                    continue;
                }
                resources.ApplyResources(cur, cur.Name);
            }
        }


        #endregion


        /// <summary>
        /// Counts roughly elapsed time in 100 ms steps, matching the default Timer interval that
        /// InitializeComponent leaves unchanged; once the system double-click time has passed, e.g.
        /// 500 ms after five ticks, the window closes.
        /// </summary>
        private void fb_timer_Tick(object sender, EventArgs e)
        {
            _milliseconds += 100;
            if (_milliseconds >= SystemInformation.DoubleClickTime)
            {
                fb_timer.Stop();
                // The properties dialog opens only when a double click was recorded and the
                // left-button flag is clear.
                if (_isDoubleClick&&(!m_bLeftMouseKeyFlag))
                {
                    // 双击弹出的 功能块属性对话框
                    EditFBProperties();
                }
               
                // Resets the click state so the next click starts a new detection window.
                _isFirstClick = true;
                _isDoubleClick = false;
                _milliseconds = 0;
            }
        }

        /// <summary>
        /// The container holds the tooltip, the four context menus and the timer that
        /// InitializeComponent created with it, so disposing it releases them before the base panel
        /// is disposed.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalvaZa));
            this.toolTip_info = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip_graph = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_del = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_rename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_jump = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_blank = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_addJumpAddrSrc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_addJumpAddrDst = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_linkLine = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_deleteLinkLine = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_force = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_force0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_force1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_removeforce = new System.Windows.Forms.ToolStripMenuItem();
            this.fb_timer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip_graph.SuspendLayout();
            this.contextMenuStrip_blank.SuspendLayout();
            this.contextMenuStrip_linkLine.SuspendLayout();
            this.contextMenuStrip_force.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip_graph
            // 
            this.contextMenuStrip_graph.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip_graph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_del,
            this.toolStripSeparator1,
            this.tsmi_edit,
            this.toolStripSeparator2,
            this.tsmi_rename,
            this.toolStripSeparator4,
            this.tsmi_jump});
            this.contextMenuStrip_graph.Name = "contextMenuStrip_graph";
            resources.ApplyResources(this.contextMenuStrip_graph, "contextMenuStrip_graph");
            this.contextMenuStrip_graph.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_graph_ItemClicked);
            // 
            // tsmi_del
            // 
            this.tsmi_del.Name = "tsmi_del";
            resources.ApplyResources(this.tsmi_del, "tsmi_del");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsmi_edit
            // 
            this.tsmi_edit.Name = "tsmi_edit";
            resources.ApplyResources(this.tsmi_edit, "tsmi_edit");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsmi_rename
            // 
            this.tsmi_rename.Name = "tsmi_rename";
            resources.ApplyResources(this.tsmi_rename, "tsmi_rename");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsmi_jump
            // 
            this.tsmi_jump.Name = "tsmi_jump";
            resources.ApplyResources(this.tsmi_jump, "tsmi_jump");
            // 
            // contextMenuStrip_blank
            // 
            this.contextMenuStrip_blank.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip_blank.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_addJumpAddrSrc,
            this.toolStripSeparator3,
            this.tsmi_addJumpAddrDst});
            this.contextMenuStrip_blank.Name = "contextMenuStrip_blank";
            resources.ApplyResources(this.contextMenuStrip_blank, "contextMenuStrip_blank");
            this.contextMenuStrip_blank.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_blank_ItemClicked);
            // 
            // tsmi_addJumpAddrSrc
            // 
            this.tsmi_addJumpAddrSrc.Name = "tsmi_addJumpAddrSrc";
            resources.ApplyResources(this.tsmi_addJumpAddrSrc, "tsmi_addJumpAddrSrc");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsmi_addJumpAddrDst
            // 
            this.tsmi_addJumpAddrDst.Name = "tsmi_addJumpAddrDst";
            resources.ApplyResources(this.tsmi_addJumpAddrDst, "tsmi_addJumpAddrDst");
            // 
            // contextMenuStrip_linkLine
            // 
            this.contextMenuStrip_linkLine.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip_linkLine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_deleteLinkLine});
            this.contextMenuStrip_linkLine.Name = "contextMenuStrip_linkLine";
            resources.ApplyResources(this.contextMenuStrip_linkLine, "contextMenuStrip_linkLine");
            this.contextMenuStrip_linkLine.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_linkLine_ItemClicked);
            // 
            // tsmi_deleteLinkLine
            // 
            this.tsmi_deleteLinkLine.Name = "tsmi_deleteLinkLine";
            resources.ApplyResources(this.tsmi_deleteLinkLine, "tsmi_deleteLinkLine");
            // 
            // contextMenuStrip_force
            // 
            this.contextMenuStrip_force.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip_force.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_force0,
            this.toolStripSeparator5,
            this.tsmi_force1,
            this.toolStripSeparator6,
            this.tsmi_removeforce});
            this.contextMenuStrip_force.Name = "contextMenuStrip_graph";
            resources.ApplyResources(this.contextMenuStrip_force, "contextMenuStrip_force");
            this.contextMenuStrip_force.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_force_ItemClicked);
            // 
            // tsmi_force0
            // 
            this.tsmi_force0.Name = "tsmi_force0";
            resources.ApplyResources(this.tsmi_force0, "tsmi_force0");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsmi_force1
            // 
            this.tsmi_force1.Name = "tsmi_force1";
            resources.ApplyResources(this.tsmi_force1, "tsmi_force1");
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsmi_removeforce
            // 
            this.tsmi_removeforce.Name = "tsmi_removeforce";
            resources.ApplyResources(this.tsmi_removeforce, "tsmi_removeforce");
            // 
            // fb_timer
            // 
            this.fb_timer.Tick += new System.EventHandler(this.fb_timer_Tick);
            // 
            // DalvaZa
            //
            resources.ApplyResources(this, "$this");
            this.Resize += new System.EventHandler(this.DalvaZa_Resize);
            this.contextMenuStrip_graph.ResumeLayout(false);
            this.contextMenuStrip_blank.ResumeLayout(false);
            this.contextMenuStrip_linkLine.ResumeLayout(false);
            this.contextMenuStrip_force.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
