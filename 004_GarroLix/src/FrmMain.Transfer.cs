/*
 * Moves a project between the editor and the device, and drives the configuration write that sends
 * it. A static file-purpose flag is set before serializing or deserializing and reset afterwards;
 * the hardware and logic rebuild steps read that flag. RecoveredProjectFromLowerComputerFile turns
 * a device memory stream into a ProjectConfig, replaces the current project and rebuilds the UI
 * and data in a fixed order. DoWriteCfg stops polling, then writes through a BackgroundWorker
 * shown behind a modal progress form, and refreshes the UI if the device state was synced. The
 * rest maps toolbar state to the connection mode, keeps the hardware panel's scroll bar matched to
 * its graphic width, and turns device status codes into messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GarroLix.Properties;
using PrideTro;
using DalvaZa;
using DORROVAN;
using StateShowGP;
using System.Text.RegularExpressions;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Threading;
using System.Linq;

namespace GarroLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 重新创建从硬件图整体 硬件图中可以指定具体硬件；
        /// 重新创建后寻址逻辑图的硬件元件
        /// 保证了硬件元件完全被工程管理
        /// </summary>
        public void RebulitHardGraphicData()
        {
            // Runs only while loading a project file. Any other file purpose returns
            // without touching the hardware graphic.
            if (DORROVAN.BGCommonDef.s_filePurpose != DORROVAN.FilePurpose.Project)
                return;

            // The hardware graphic comes from the centre panel. A null result means there is no
            // graphic to adjust, so the method ends.
            HardwareGraphic hardGraphic = pnlhc_hwc_center.GetHardWareGraphic();
            if (hardGraphic == null)
                return;

            // Only the first element of the hardware graphic is checked, and only an exact match
            // on this model string gets the multi-master enable flag and current master id from
            // the project's system config.
            if (hardGraphic[0].ModelNumber == "JALRATO-MC208400E4")
            {
                hardGraphic[0].SetMultiMasterParas(m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.MultiMasterModeEnable, m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.CurrMasterId);
            }
        }

        /// <summary>
        /// 根据硬件图中这些信息 重新创建逻辑图 重新创建后的逻辑图 和硬件图是同步的
        /// 即逻辑图的元件能直接找到对应的硬件元件 而不是保存自己内部的对象
        /// 保证了硬件元件完全被工程管理
        /// </summary>
        public void RebuildData()
        {
            // Passes this form to the logic editor manager so the logic graph can be rebuilt
            // against the hardware graphic that CreateNewUI has just built.
            m_dalvaZaMngr.RebulidData_logicEditor(this);
        }

        /// <summary>
        /// The flag is static, so every graph being deserialized sees it. Each call must be
        /// followed by EndDeserialize, or the purpose stays set for later loads and for checks such
        /// as the Project test in RebulitHardGraphicData.
        /// </summary>
        public void PrepareForDeserialize(DORROVAN.FilePurpose eFilePurpose)
        {
            // 设置成该属性后，在GraphBase在反序列化的时候不会重新分配控件ID，
            // 从而保证了控件ID不发生变化
            DORROVAN.BGCommonDef.s_filePurpose = eFilePurpose;
        }

        /// <summary>
        /// Resets both the file purpose and the stored project config version to their defaults.
        /// This closes the phase that PrepareForDeserialize opened.
        /// </summary>
        public void EndDeserialize()
        {
            DORROVAN.BGCommonDef.s_filePurpose = DORROVAN.FilePurpose.None;
            DORROVAN.BGCommonDef.s_projectConfigVersion = 0;
        }

        /// <summary>
        /// 产生下位机文件，返回该文件对应的内存流
        /// </summary>
        /// <param name="mmStream"></param>
        public void GenerateLowerComputerFileFromProConfig(ref MemoryStream mmStream)
        {
            // With a null stream nothing is serialized and no file purpose is set, so no
            // EndSerialize call is needed.
            if (mmStream == null)
                return;

            //设置该字段为真,在序列化各个Model对象的时候，
            //MPUModelDataGp，EPUModelDataGp将把相关参数也序列化到内存流中
            //当其为假的时候，在序列化各个Model对象的时候，将只保存用户选择的逻辑单元信息
            PrepareForSerialize(DORROVAN.FilePurpose.LowerComputer);

            //利用序列化手段获取需要的数据
            m_prjctFile.SerializeToMemoryStream(ref mmStream);

            // Runs after serialization so the LowerComputer purpose set above does not stay in
            // force for later saves.
            EndSerialize();
        }

        /// <summary>
        /// 用于和硬件交互的文件格式转换为工程格式用于编辑
        /// </summary>
        /// <param name="mmStream">和硬件交互的输入文件内存流</param>
        /// <returns></returns>
        public ProjectConfig GetProjectConfigFromLowerComputerFile(MemoryStream mmStream)
        {
            // A null or empty stream returns before any file purpose is set, so the caller has
            // nothing to reset in that case.
            if (mmStream == null || mmStream.Length <= 0)
                return null;

            // Rewinds the stream because the caller may have just written to it, which leaves the
            // position at the end.
            mmStream.Position = 0;

            // A separate ProjectFile is used only to read the stream; the open project's
            // m_prjctFile is not touched here.
            ProjectFile lowComputerFile = new ProjectFile();
            // The LowerComputer purpose stays set when this method returns, whether it succeeds or
            // fails. The caller must call EndDeserialize, as RecoveredProjectFromLowerComputerFile
            // does on both of its paths.
            PrepareForDeserialize(DORROVAN.FilePurpose.LowerComputer);

            ProjectConfig ret = null;
            //DeserializeFromMemoryStream方法将把相关参数转换为ProjectConfig 
            if (!lowComputerFile.DeserializeFromMemoryStream(ref ret, mmStream))
                return null;

            // On success the caller receives the new config; the current project is not touched
            // yet.
            return ret;
        }

        /// <summary>
        /// 从下位机文件格式转换为工程格式
        /// </summary>
        /// <param name="mmStream">输入的下位机文件对应内存流</param>
        /// <param name="bConsistentWithCfg">下位机文件是否一致性</param>
        public bool RecoveredProjectFromLowerComputerFile(MemoryStream mmStream, bool bConsistentWithCfg)
        {
            // Returns false before anything is read, so the open project stays as it was.
            if (mmStream == null || mmStream.Length <= 0)
                return false;

            //读取内存流中的内容，生成新的数据结构到ret中
            ProjectConfig ret = GetProjectConfigFromLowerComputerFile(mmStream);

            // A null result also comes from a failed deserialization, which leaves the
            // LowerComputer purpose set. Resetting it here keeps later loads from seeing it.
            // ClearCurrentProject has not run yet, so the old project is still intact.
            if (ret == null)
            {
                //有false返回 则还原下 文件是不是读取状况
                EndDeserialize();
                return false;
            }
            // Order matters: the old project is cleared first, then the new config is installed
            // and bound, then the hardware UI is built, and only after that is the logic data
            // rebuilt against it.
            ClearCurrentProject();
            m_prjctCnfg = ret;
            BindData();

            //初始化硬件图
            CreateNewUI();

            // When the project was saved in a language other than the current one, the templates
            // switch to the project's language before the logic data is rebuilt.
            if (m_prjctCnfg.LangType != (int)DORROVAN.DAHelper.s_languageType)
                m_templateMngr.ChangeTemplatesLang((DORROVAN.LangType)m_prjctCnfg.LangType);

            RebuildData();

            // These steps restore module info, element attributes and function-block attributes on
            // top of the rebuilt graphs, then apply compatibility changes to the logic graphics.
            // bConsistentWithCfg is passed only to the module restore.
            RecoverHardJALRATOModuleInfo(bConsistentWithCfg);
            RecoverHardElementAttributes();
            m_dalvaZaMngr.RecoverFunctionBlockAttributes();
            DoCompatibleForLogicGraphics();

            // The same language comparison is made again after the restore steps, and
            // ChangeLang(1) runs only if the two still differ.
            if (m_prjctCnfg.LangType != (int)DORROVAN.DAHelper.s_languageType)
            {
                ChangeLang(1);
            }
            // On success the flag is reset only here, so every rebuild and restore step above runs
            // with the LowerComputer purpose in force.
            EndDeserialize();
            return true;
        }

        /// <summary>
        /// Each image list is handled the same way: its images are disposed one by one, then the
        /// list is cleared.
        /// </summary>
        public void ReleaseResources()
        {
            for (int i = 0; i < imageList_element.Images.Count; i++)
            {
                imageList_element.Images[i].Dispose();
            }
            imageList_element.Images.Clear();

            for (int i = 0; i < imageList_EPU_function.Images.Count; i++)
            {
                imageList_EPU_function.Images[i].Dispose();
            }
            imageList_EPU_function.Images.Clear();

            for (int i = 0; i < imageList_epu_input.Images.Count; i++)
            {
                imageList_epu_input.Images[i].Dispose();
            }
            imageList_epu_input.Images.Clear();

            for (int i = 0; i < imageList_epu_output.Images.Count; i++)
            {
                imageList_epu_output.Images[i].Dispose();
            }
            imageList_epu_output.Images.Clear();

            for (int i = 0; i < imageList_exModule.Images.Count; i++)
            {
                imageList_exModule.Images[i].Dispose();
            }
            imageList_exModule.Images.Clear();

            for (int i = 0; i < imageList_mnModule.Images.Count; i++)
            {
                imageList_mnModule.Images[i].Dispose();
            }
            imageList_mnModule.Images.Clear();

            for (int i = 0; i < imageList_MPU_function.Images.Count; i++)
            {
                imageList_MPU_function.Images[i].Dispose();
            }
            imageList_MPU_function.Images.Clear();

            for (int i = 0; i < imageList_mpu_input.Images.Count; i++)
            {
                imageList_mpu_input.Images[i].Dispose();
            }
            imageList_mpu_input.Images.Clear();

            for (int i = 0; i < imageList_mpu_output.Images.Count; i++)
            {
                imageList_mpu_output.Images[i].Dispose();
            }
            imageList_mpu_output.Images.Clear();

            for (int i = 0; i < imageList_errorSymbols.Images.Count; i++)
            {
                imageList_errorSymbols.Images[i].Dispose();
            }
            imageList_errorSymbols.Images.Clear();        

            // Each marker edit control gets Destory and then Dispose before the dictionary is
            // emptied.
            foreach (var item in _markerEditUserControls.Values)
            {
                item.Destory();
                item.Dispose();
            }
            _markerEditUserControls.Clear();

            // The private font collection is disposed only if one was created.
            if (priFontCollction != null)
                priFontCollction.Dispose();
        }

        private void tlspButton_read_Click(object sender, EventArgs e)
        {
            // The read button only hands off to DoReadCfg.
            DoReadCfg();
        }

        private void tlspButton_showGrid_Click(object sender, EventArgs e)
        {
            // Acts only on a click on the button (Mono deselects it before Click; it is still
            // pressed then). The button text carries the state: hideGrids means the grid is
            // currently shown. Showing and snapping always change together.
            if (tlspButton_showGrid.Selected || tlspButton_showGrid.Pressed)
            {
                if (tlspButton_showGrid.Text == Resources.hideGrids)
                {
                    tlspButton_showGrid.Text = Resources.displayGrid;
                    DORROVANGraphic.s_bShowGrid = false;
                    DORROVANGraphic.s_bSnapToGrid = false;
                }
                else
                {
                    tlspButton_showGrid.Text = Resources.hideGrids; 
                    DORROVANGraphic.s_bShowGrid = true;
                    DORROVANGraphic.s_bSnapToGrid = true;
                }
                // Applies the new show and snap pair to the logic editor, so both settings always
                // change together.
                m_dalvaZaMngr.ShowGrid(DORROVANGraphic.s_bShowGrid, DORROVANGraphic.s_bSnapToGrid);
            }
        }

        private void tlspButton_errorCheck_Click(object sender, EventArgs e)
        {
            // With no active graphic view there is nothing to check, and the error list stays as
            // it is.
            if (m_activeGraphicView == null)
                return;

            // The view returns its program error info as a string looked up by property name. The
            // string is then passed to the error list refresh.
            string getinfo = m_activeGraphicView.GetProperties("GetProgramErrorInfo");
            RefreshErrorListView(true, getinfo);
        }

        private void tsmi_PageToJmp_MemuItem_Clicked(object sender, EventArgs e)
        {
            // The menu item's Tag holds '?'-separated fields. Splitting into at most 4 keeps any
            // further '?' in the last field; for example, "3?img?42?a?b" gives "3", "img", "42"
            // and "a?b". Tags with fewer than four fields are ignored.
            if (((ToolStripMenuItem)sender).Tag == null)
                return;

            string[] strInfos = ((ToolStripMenuItem)sender).Tag.ToString().Split(new char[] { '?' }, 4);//0 page   1 imagekey   2 id

            if (strInfos.Length != 4)
                return;
            // Convert.ToInt32 and long.Parse throw on non-numeric page or id text; nothing here
            // catches that.
            int page = Convert.ToInt32(strInfos[0]);
            long id = long.Parse(strInfos[2]);

            // The jump target's colour is changed first. If the manager reports failure, the page
            // is not opened.
            if (!m_dalvaZaMngr.ChangeJmpGraphClr(page, id, strInfos[3]))
                return;

            // Opens the target page using the image key from the second field.
            OpenLogicGraphic(page, strInfos[1]);
        }

        /// <summary>
        /// Only a right click is handled. HitTest picks the node under the cursor rather than the
        /// currently selected one.
        /// </summary>
        private void treeView_lgcUnit_IOD_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeView tv = (TreeView)sender;
                TreeNode node = tv.HitTest(e.X, e.Y).Node;

                if (node == null)
                    return;

                // The context menu is offered only for IO nodes that are in use; clicks on unused
                // nodes do nothing.
                if (IsLogicIOTreeNodeUsing(node))
                {
                    tv.SelectedNode = node;

                    // The tree's Tag names its processor. An MPU tree maps to index "0", and
                    // "EPUn" maps to n+1, so "EPU2" gives "3". A tag matching neither is logged
                    // and the click is ignored.
                    string tag = tv.Tag.ToString();
                    string epuIndex = "";

                    if (tag.Contains("MPU"))
                        epuIndex = "0";
                    else
                    {
                        Match match = Regex.Match(tag, @"EPU(\d+)");
                        if (match.Success)
                        {
                            epuIndex = (Convert.ToInt32(match.Groups[1].Value) + 1).ToString();
                        }
                        else
                        {
                            ErrorLog.Log("格式错误：" + tag);
                            return;
                        }
                    }

                    // Clears the jump submenu before it is rebuilt, so entries from an earlier
                    // click do not remain.
                    this.toolStripMenuItem_jmpTo.DropDownItems.Clear();

                    int epu = Convert.ToInt32(epuIndex);
                    // ioType is 1 for output trees and 0 for input trees. For diagnostic trees it
                    // is 0 on the MPU (epu 0) and 1 on any EPU. A tree matching none of these
                    // keeps 0.
                    int ioType = 0;
                    if (tag.Contains("OutputTree"))
                        ioType = 1;
                    else if (tag.Contains("InputTree"))
                        ioType = 0;
                    else if (tag.Contains("DiagTree"))//AIM是输入 AOM是输出
                    {
                        if (epu == 0)
                            ioType = 0;
                        else
                            ioType = 1;
                    }

                    // An empty string means the node is used by no graph, so no menu is shown.
                    string result = m_dalvaZaMngr.GetGraphUsagesByGraphName(epu, node.Name, ioType);

                    if (result != "")
                    {
                        AppendLocationSubMenu_ioGraph(epu, result);
                        this.contextMenuStrip_lgcIOTreeNode.Show((Control)tv, e.Location);
                        // The jump item's Tag is set to the processor index, then '#', then the
                        // node name; for example, an EPU0 node gives "1#" followed by its name.
                        toolStripMenuItem_jmpTo.Tag = epuIndex + "#" + node.Name;
                    }
                }
            }
        }

        /// <summary>
        /// The scroll value maps to a negative X offset of the panel centre; a value of 120 gives
        /// CenterPos.X = -120. Y is left unchanged.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            PointF point = pnlhc_hwc_center.CenterPos;
            point.X = -e.NewValue;
            pnlhc_hwc_center.CenterPos = point;
            // 重绘
            pnlhc_hwc_center.Invalidate();
        }
        /// <summary>
        /// 读取设备的硬件信息
        /// </summary>
        public void GetPhysMdlInfo()
        {
            // The list is created on first use and cleared on later calls, so each call rebuilds
            // it from the current cpuConfig.
            if (m_physMdlList == null)
            {
                m_physMdlList = new List<JALRATOMdlInfo>();
            }
            else
            {
                m_physMdlList.Clear();
            }

            // The main module takes its info from SystemInfoForQuery and its serial from
            // ModuleLinkSnInfos[0]. Expansion module i uses serial i+1, so ModuleLinkSnInfos needs
            // at least Count+1 entries; with two expansion modules, serials 1 and 2 are read.
            JALRATOMdlInfo jalratoMdlInfo = new JALRATOMdlInfo();

            //主模块硬件信息
            jalratoMdlInfo.SetMdlInfo(cpuConfig.SystemInfoForQuery.ModelNumber, cpuConfig.SystemInfoForQuery.HardwareVersion,
                cpuConfig.SystemInfoForQuery.SoftwareVersion, cpuConfig.SystemInfoForQuery.ProductVersion, cpuConfig.ModuleLinkSnInfos[0].SerialNumber);//硬件版本
            m_physMdlList.Add(jalratoMdlInfo);

            //各副模块硬件信息
            for (int i = 0; i < cpuConfig.ModuleLinkInfosForQuery.Count; i++)
            {
                jalratoMdlInfo.SetMdlInfo(cpuConfig.ModuleLinkInfosForQuery[i].ModelNumber, cpuConfig.ModuleLinkInfosForQuery[i].HardwareVersion,
                    cpuConfig.ModuleLinkInfosForQuery[i].SoftwareVersion, cpuConfig.ModuleLinkInfosForQuery[i].ProductVersion, cpuConfig.ModuleLinkSnInfos[i + 1].SerialNumber);//硬件版本
                m_physMdlList.Add(jalratoMdlInfo);
            }
        }

        public bool IsConsistencyPhysWithCfg()
        {
            // The checks run in order: main module info, then expansion module count, then
            // expansion module info. The first one that fails returns false, and later checks are
            // not evaluated. True means all three matched.
            if (!cpuConfig.BeEqualOfTwoMainMdlInfo())
            {
                return false;
            }
            else
            {
                if (!cpuConfig.BeEqualOfTwoExMdlCount())
                {
                    return false;
                }
                else
                {
                    if (!cpuConfig.BeEqualOfTwoExMdlInfo())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public void InitToolBarButtons(int nConsistentType = -1)
        {
            // commandMode below 2 is the disconnected layout: only connect, the port combo box and
            // baud are enabled, and the consistency item is hidden.
            if (commandMode < 2)
            {
                this.tlspButton_connect.Enabled = true;
                this.tlspButton_disconnect.Enabled = false;
                this.tlspButton_read.Enabled = false;
                tlspButton_write.Enabled = false;
                tlspButton_stateQuery.Enabled = false;
                this.toolStripComboBox1.Enabled = true;

                ToolStripMenuItem_connect.Enabled = true;
                ToolStripMenuItem_disconnect.Enabled = false;
                ToolStripMenuItem_read.Enabled = false;
                ToolStripMenuItem_write.Enabled = false;
                tlspmenuitem_user.Enabled = false;

                this.tlspButton_errorQuery.Enabled = false;
                this.tlspButton_baud.Enabled = true;

                tlspbtn_queryCurr.Enabled = false;
                tlspbtn_queryHisty.Enabled = false;

                this.tlspmenuitem_cfgIsConsistentPhys.Visible = false;

                EnableToolBarButtons_online(false);
            }
            else if (commandMode == 2)
            {
                // Mode 2 is the connected layout. Connect and the port combo box are disabled, and
                // read, write, state query, error query and both fault-log queries are enabled.
                tlspButton_connect.Enabled = false;
                tlspButton_disconnect.Enabled = true;
                tlspButton_read.Enabled = true;
                toolStripComboBox1.Enabled = false;
                tlspButton_write.Enabled = true;
                ToolStripMenuItem_write.Enabled = true;
                this.tlspButton_baud.Enabled = true;//读取成功后允许修改波特率
                tlspButton_stateQuery.Enabled = true;
                ToolStripMenuItem_connect.Enabled = false;
                ToolStripMenuItem_disconnect.Enabled = true;
                ToolStripMenuItem_read.Enabled = true;
                tlspmenuitem_user.Enabled = true;
                this.tlspButton_errorQuery.Enabled = true;
                this.tlspbtn_queryCurr.Enabled = true;
                this.tlspbtn_queryHisty.Enabled = true;

                // nConsistentType matters only in mode 2. -1 leaves the consistency item
                // unchanged, 0 shows it as not consistent, and any other value shows it as
                // consistent.
                if (nConsistentType != -1)
                {
                    this.tlspmenuitem_cfgIsConsistentPhys.Visible = true;
                    if (nConsistentType == 0)
                    {
                        this.tlspmenuitem_cfgIsConsistentPhys.Text = Resources.configNoActual;
                        this.tlspmenuitem_cfgIsConsistentPhys.Image = Resources.cfgNotConsistent;
                    }
                    else
                    {
                        this.tlspmenuitem_cfgIsConsistentPhys.Text = Resources.configActual;
                        this.tlspmenuitem_cfgIsConsistentPhys.Image = Resources.cfgConsistent;
                    }
                }

                // Online-only buttons are enabled only while the graph is in run mode.
                if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
                    EnableToolBarButtons_online(true);
                else
                    EnableToolBarButtons_online(false);
            }
            else if (commandMode == 4)
            {
                // Modes 4 and 5 disable every command. Mode 4 also disables both fault-log query
                // buttons; mode 5 leaves them as they were.
                tlspButton_connect.Enabled = false;
                this.tlspButton_disconnect.Enabled = false;
                this.tlspButton_read.Enabled = false;
                tlspButton_write.Enabled = false;
                tlspButton_stateQuery.Enabled = false;
                ToolStripMenuItem_connect.Enabled = false;
                ToolStripMenuItem_disconnect.Enabled = false;
                ToolStripMenuItem_read.Enabled = false;
                ToolStripMenuItem_write.Enabled = false;
                tlspmenuitem_user.Enabled = false;
                this.tlspButton_errorQuery.Enabled = false;

                this.tlspbtn_queryCurr.Enabled = false;
                this.tlspbtn_queryHisty.Enabled = false;
                this.tlspButton_baud.Enabled = false;
            }
            else if (commandMode == 5)
            {
                tlspButton_connect.Enabled = false;
                this.tlspButton_disconnect.Enabled = false;
                this.tlspButton_read.Enabled = false;
                tlspButton_write.Enabled = false;
                tlspButton_stateQuery.Enabled = false;
                ToolStripMenuItem_connect.Enabled = false;
                ToolStripMenuItem_disconnect.Enabled = false;
                ToolStripMenuItem_read.Enabled = false;
                ToolStripMenuItem_write.Enabled = false;
                tlspmenuitem_user.Enabled = false;
                this.tlspButton_errorQuery.Enabled = false;

                this.tlspButton_baud.Enabled = false;
            }
            else
            {
                // Any other mode value disables every command and also hides the consistency item.
                tlspButton_connect.Enabled = false;
                this.tlspButton_disconnect.Enabled = false;
                this.tlspButton_read.Enabled = false;
                tlspButton_write.Enabled = false;
                tlspButton_stateQuery.Enabled = false;
                ToolStripMenuItem_connect.Enabled = false;
                ToolStripMenuItem_disconnect.Enabled = false;
                ToolStripMenuItem_read.Enabled = false;
                ToolStripMenuItem_write.Enabled = false;
                tlspmenuitem_user.Enabled = false;
                this.tlspButton_errorQuery.Enabled = false;

                this.tlspButton_baud.Enabled = false;
                this.tlspmenuitem_cfgIsConsistentPhys.Visible = false;
            }
            // 不是在线指令的时候 清空相关UI
            // (the disconnect button is enabled only in mode 2; its Enabled reads false under Mono while a modal dialog disables this form)
            if (commandMode != 2)
            {
                // For any mode other than 2, the state query UI, the error query list, the
                // fault-log grid and the info grid are cleared.
                ClearUI_stateQuery();

                this.listView_errorquery.Items.Clear();
                this.dgv_showFltLogInFLQ.Rows.Clear();
                CleardgvInfo();
            }
        }

        private void pnlhc_hwc_center_GraphicsSizeChangedEvent(object sender, GraphicSizeChangedEventArgs e)
        {
            // In mode 0 the bar is shown with Maximum = graphicSize - clientSize. If the element's
            // right edge plus a 20-pixel margin runs past the client area, the centre shifts left.
            // For example, clientSize 800, left 700, width 100 and X 0 give 820 > 800, so X
            // becomes -20 and the scroll value 20.
            if (e.mode == 0)
            {
                this.hScrollBar1.Visible = true;
                this.hScrollBar1Visible = true;
                this.hScrollBar1.Maximum = e.graphicSize - e.clientSize;

                PointF centerPos = this.pnlhc_hwc_center.CenterPos;
                if (e.left + e.width + 20 + centerPos.X > e.clientSize)
                {
                    centerPos.X = e.clientSize - e.left - e.width - 20;
                    this.pnlhc_hwc_center.CenterPos = centerPos;
                    this.hScrollBar1.Value = -(int)(centerPos.X);

                    // 重绘
                    this.pnlhc_hwc_center.Invalidate();
                }
                return;
            }

            // Other modes subtract the element width from the scroll range. A Maximum of zero or
            // less means the graphic fits, so the view resets to the origin and the bar is hidden.
            hScrollBar1.Maximum = e.graphicSize - e.width - e.clientSize;
            if (hScrollBar1.Maximum <= 0)
            {
                this.pnlhc_hwc_center.CenterPos = new PointF(0.0f, 0.0f);

                // 重绘
                this.pnlhc_hwc_center.Invalidate();
                this.hScrollBar1.Visible = false;
                this.hScrollBar1Visible = false;
                return;
            }

            PointF point = this.pnlhc_hwc_center.CenterPos;

            // The view shifts right by the width, but not past X = 0. With X = -50 and width 100,
            // the sum is 50 > 0, so the offset is 50 and X becomes 0. With X = -300, the offset is
            // 100 and X becomes -200.
            int offset = 0;
            if (point.X + e.width > 0)
            {
                offset = (int)-point.X;
            }
            else
            {
                offset = e.width;
            }

            point.X += offset;
            // Clamps X so the view is never shifted right of the graphic's left edge.
            if (point.X > 0)
            {
                point.X = 0;
            }
            // The scroll value moves back by the same offset unless it already sits at Maximum.
            if (hScrollBar1.Value != hScrollBar1.Maximum)
            {
                hScrollBar1.Value -= offset;
            }
            this.pnlhc_hwc_center.CenterPos = point;

            // 重绘
            this.pnlhc_hwc_center.Invalidate();
        }

        /// <summary>
        /// 统计发生移动的异模块数量
        /// </summary>
        /// <param name="orderNumChangedModuleList">发生移动的模块列表</param>
        /// <returns>发生移动的异模块数量</returns>
        private int GetCountOfENModulesChanged(List<DevModule> orderNumChangedModuleList)
        {
            // Counts only modules of type TYPE_EX_EN; IO and other types are not counted. An empty
            // list gives 0.
            int count = 0;
            for (int i = 0; i < orderNumChangedModuleList.Count; i++)
            {
                if (orderNumChangedModuleList[i].ModuleType == ModuleType.TYPE_EX_EN)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 获取发生移动的第一个异模块的索引
        /// </summary>
        /// <param name="orderNumChangedModuleList">发生移动的模块列表</param>
        /// <returns>发生移动的第一个异模块的索引</returns>
        private int GetIdxOfFirstENModulesChanged(List<DevModule> orderNumChangedModuleList)
        {
            for (int i = 0; i < orderNumChangedModuleList.Count; i++)
            {
                if (orderNumChangedModuleList[i].ModuleType == ModuleType.TYPE_EX_EN)
                {
                    return i;
                }
            }

            // Returns -1 when the list is empty or holds no TYPE_EX_EN module.
            return -1;
        }


        /// <summary>
        /// 获取发生移动的最后一个异模块的索引
        /// </summary>
        /// <param name="orderNumChangedModuleList">发生移动的模块列表</param>
        /// <returns>发生移动的最后一个异模块的索引</returns>
        private int GetIdxOfLastENModulesChanged(List<DevModule> orderNumChangedModuleList)
        {
            // Scans from the end, so the first match found is the last TYPE_EX_EN module; returns
            // -1 if there is none.
            for (int i = orderNumChangedModuleList.Count - 1; i >= 0; i--)
            {
                if (orderNumChangedModuleList[i].ModuleType == ModuleType.TYPE_EX_EN)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 获取发生移动的第一个IO模块的索引
        /// </summary>
        /// <param name="orderNumChangedModuleList">发生移动的模块列表</param>
        /// <returns>发生移动的第一个IO模块的索引</returns>
        private int GetIdxOfFirstIOModulesChanged(List<DevModule> orderNumChangedModuleList)
        {
            // Same forward search as the EN variant, but for TYPE_EX_IO modules; returns -1 if
            // there is none.
            for (int i = 0; i < orderNumChangedModuleList.Count; i++)
            {
                if (orderNumChangedModuleList[i].ModuleType == ModuleType.TYPE_EX_IO)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 获取发生移动的最后一个IO模块的索引
        /// </summary>
        /// <param name="orderNumChangedModuleList">发生移动的模块列表</param>
        /// <returns>发生移动的最后一个IO模块的索引</returns>
        private int GetIdxOfLastIOModulesChanged(List<DevModule> orderNumChangedModuleList)
        {
            // Backward search for the last TYPE_EX_IO module; returns -1 if there is none.
            for (int i = orderNumChangedModuleList.Count - 1; i >= 0; i--)
            {
                if (orderNumChangedModuleList[i].ModuleType == ModuleType.TYPE_EX_IO)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 获得写入程序应答结果状态转换为文本信息
        /// </summary>
        /// <param name="nStatus">错误代码</param>
        /// <returns></returns>
        private string GetTransferStatusString(int nStatus)
        {
            // Codes not listed, including 0 and 1, fall through to the generic exceptionCode text.
            // 5019 yields an empty string. 5018, 5020 and 5021 yield the code followed by the
            // response-error text; for example, 5020 gives "5020" plus responseErr.
            string strStatus = "";

            if (nStatus == 2) // 恢复数据错误
            {
                strStatus = Resources.dataRestorationFail;
            }
            else if (nStatus == 3) // CRC校验错误
            {
                strStatus = Resources.configNoHadErrect;
            }
            else if (nStatus == 4) // 程序验证错误
            {
                strStatus = Resources.dataVaildationFail;
            }
            else if (nStatus == 5001) // 异常代码
            {
                strStatus = Resources.deviceError;                 //设备错误
            }
            else if (nStatus == 6) // 通讯过程错误
            {
                strStatus = Resources.configCommunicatError;       //通讯过程错误!
            }
            else if (nStatus == 7) // 内部错误
            {
                strStatus = Resources.intrnalDeviceError;          //设备内部错误!
            }
            else if (nStatus == 5002) // 异常代码
            {
                strStatus = Resources.exceptionCode5002;           //变量类型不匹配
            }
            else if (nStatus == 5003) // 异常代码
            {
                strStatus = Resources.exceptionCode5003;   //数据类型错误
            }
            else if (nStatus == 5004) // 异常代码
            {
                strStatus = Resources.exceptionCode5004;   //主模块与工程不一致
            }
            else if (nStatus == 5005) // 异常代码
            {
                strStatus = Resources.exceptionCode5005;   //扩展模块数量与工程不一致
            }
            else if (nStatus == 5006) // 异常代码
            {
                strStatus = Resources.exceptionCode5006;   //扩展模块与工程不一致
            }
            else if (nStatus == 5007) // 异常代码
            {
                strStatus = Resources.exceptionCode5007;    //写入被保护
            }
            else if (nStatus == 5008) // 异常代码
            {
                strStatus = Resources.exceptionCode5008;    //帧大小无效
            }
            else if (nStatus == 5009) // 异常代码
            {
                strStatus = Resources.exceptionCode5009;    //命令无效
            }
            else if (nStatus == 5010) // 异常代码
            {
                strStatus = Resources.exceptionCode5010;    //功能代码无效
            }
            else if (nStatus == 5011) // 异常代码
            {
                strStatus = Resources.exceptionCode5011;    //数据无效
            }
            else if (nStatus == 5012) // 异常代码
            {
                strStatus = Resources.exceptionCode5012;    //存储器错误
            }
            else if (nStatus == 5013) // 异常代码
            {
                strStatus = Resources.exceptionCode5013;      //运行中无效
            }
            else if (nStatus == 5014) // 异常代码
            {
                strStatus = Resources.exceptionCode5014;    //运行中禁止修改参数
            }
            else if (nStatus == 6003) // 异常代码
            {
                strStatus = Resources.exceptionCode6003; //通用下位机错误响应
            }
            else if (nStatus == 5015) // 异常代码
            {
                strStatus = Resources.exceptionCode5015;      //多主站模式下RS485波特率不满足要求
            }
            else if (nStatus == 5016) // 异常代码
            {
                strStatus = Resources.exceptionCode5016;    //配置超时
            }
            else if (nStatus == 5017) // 异常代码
            {
                strStatus = Resources.exceptionCode5017;    //设备没有应答
            }
            else if (nStatus == 5018) // 票据
            {
                strStatus = nStatus.ToString() + Resources.responseErr;
            }
            else if (nStatus == 5019) // 应答 在构造应答信息时应使用该应答
            {
                strStatus = "";
            }
            else if (nStatus == 5020) // 票据
            {
                strStatus = nStatus.ToString() + Resources.responseErr;
            }
            else if (nStatus == 5021) // 票据
            {
                strStatus = nStatus.ToString() + Resources.responseErr;
            }
            else
            {
                strStatus = Resources.exceptionCode;
            }

            return strStatus;
        }

        public void UptBackgroundWorker(int nProgressStatus)
        {
            // The progress form reports status through this callback, and only status 2 requests
            // cancellation. CancelAsync only raises CancellationPending; the running work has to
            // check it.
            if (nProgressStatus == 2)
            {
                // Cancel the asynchronous operation.
                bgWorker_config.CancelAsync();
            }
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Resets the operation type so a later DoWork run dispatches nothing until the next
            // operation sets it again.
            if (m_currOperationType != -1)
                m_currOperationType = -1;

            // The progress form is closed in all three outcomes, and only an error shows a
            // message box. Closed, not disposed: Mono's ShowDialog enables the forms it disabled
            // again only when the dialog closes, so a disposed one left the main window disabled.
            if ((e.Error != null))
            {
                if (m_frmProgress != null)
                {
                    m_frmProgress.Close();
                    m_frmProgress = null;
                }
                //传送中断
                MessageBox.Show(e.Error.ToString());
            }
            else if (e.Cancelled == true)
            {
                if (m_frmProgress != null)
                {
                    m_frmProgress.Close();
                    m_frmProgress = null;
                }
            }
            else
            {
                if (m_frmProgress != null)
                {
                    m_frmProgress.Close();
                    m_frmProgress = null;
                }
            }
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Copies the worker's reported percentage into the progress form.
            this.m_frmProgress.ProgressValue = e.ProgressPercentage;
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // CancellationPending is checked only once, before the operation starts. After that,
            // stopping is up to DoConfigWrite or DoReadFromDev, which receive the same event args.
            if (bgWorker_config.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                // Operation 0 writes the configuration and 1 reads from the device; any other
                // value does nothing.
                if (this.m_currOperationType == 0)
                {
                    DoConfigWrite(e);
                }
                else if (this.m_currOperationType == 1)
                {
                    DoReadFromDev(e);
                }
            }
        }

        public void DoWriteCfg()
        {
            // Writing is allowed over USB at any baud rate, or over CU only at 230400 or above. CU
            // at 115200 reaches the message branch below. Other connection types match neither
            // branch, so nothing happens.
            if ((m_bandrate >= 230400 && cpuConfig.ConnectMode == ComType.CU)
                || cpuConfig.ConnectMode == ComType.USB)
            {
                if (cpuConfig.ConnectMode == ComType.USB)
                {
                    // Over USB, an active online monitor is stopped before writing. In
                    // forced-variable simulation it exits through QuitForcedSim, otherwise the app
                    // is stopped. The UI thread then sleeps 500 ms to let the command end.
                    if (_cts_onlineMonitor != null && !_cts_onlineMonitor.IsCancellationRequested)
                    {
                        //如果是强制变量仿真状态下，则使用强制变量仿真模式的接口
                        if (DORROVAN.BGGraph.s_bOnlineMonitorMode == true)
                            QuitForcedSim(false);
                        else
                            DoStopAppFromInner(false, false);

                        System.Threading.Thread.Sleep(500);//等待指令终止 
                    }

                    if (_cts_stateQuery != null && !_cts_stateQuery.IsCancellationRequested)
                    {
                        // The state-query thread is stopped over either link type, so it does not
                        // poll while the write is in progress.
                        StopStateQueryThread(true);
                    }
                }
                else if (cpuConfig.ConnectMode == ComType.CU)
                {
                    if (_cts_stateQuery != null && !_cts_stateQuery.IsCancellationRequested)
                    {
                        StopStateQueryThread(true);
                    }
                }

                // The flag is cleared before the write and read only after DoWriteCfgProcess
                // returns. It gates the whole post-write refresh; a write that never sets it
                // only gets the toolbar back for the link's current mode, and the consistency item
                // only when this write's module check answered.
                _bSyncAPPState = false;
                // m_bConsistencyChecked is cleared here so that the failure branch below shows the
                // consistency item only if this write's module check answered.
                m_bConsistencyChecked = false;
                DoWriteCfgProcess();//写入完毕后，才转入运行逻辑


                if (_bSyncAPPState)
                {
                    // After a synced write, the whole UI is rebuilt from the device's reply in
                    // this order: leaf-node colours, run mode, checksums, interface config,
                    // state-query UI, other info, and finally the navigation data source.
                    m_dalvaZaMngr.RefreshLeafNodeTextClrOfAllLgcUnits(true);
                    if (DORROVAN.BGGraph.s_mode != DORROVAN.GraphMode.MODE_RUN)
                    {
                        ResetSetupToDefault(DORROVAN.GraphMode.MODE_RUN);
                    }
                    this.HarSofCheckSum = cpuConfig.SysCheck.HarSofCheckSum;
                    this.SofCheckSum = cpuConfig.SysCheck.SofCheckSum;
                    //恢复硬件接口配置界面
                    RecoverInterfaceCfg();
                    UpdateListviewCheckSum();
                    InitializeStateQueryUI();

                    //恢复其他信息
                    RecoverInformation();

                    //重载数据源
                    RefreshCurrentNavDataSource("", true);

                    // After a sync the consistency item is always shown: 1 when the physical
                    // modules matched the config, else 0.
                    InitToolBarButtons(m_bConsistencyPhysWithCfg ? 1 : 0);

                    this.Text = "GarroLix";

                    // The device's Validity word is compared with this fixed constant. Both
                    // branches store the result in IsValidity and refresh the confirmed state.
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

                    // Over CU, the device is not told to run; only the heartbeat flag is raised,
                    // and not while the mode is edit. Over USB, an EPU page selection moves back
                    // to the first node, then the app is started.
                    if (cpuConfig.ConnectMode == DORROVAN.ComType.CU)
                    {
                        if (this.tbCtrl_Main.SelectedTab == this.tbCtrl_Main.TabPages["tbPg_stateQuery"])
                        {
                            DoRealTimeStateQuery();
                            System.Threading.Thread.Sleep(100);
                        }
                        else
                        {
                            if (DORROVAN.BGGraph.s_mode != DORROVAN.GraphMode.MODE_EDIT)
                            {
                                if (!heartingFlag)
                                {
                                    heartingFlag = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The page selection returns to the first root node only when the selected
                        // node sits under a parent whose name contains "EPU".
                        if (treeView_Page.Nodes.Count > 0 && treeView_Page.SelectedNode != null && treeView_Page.SelectedNode.Parent != null
                            && treeView_Page.SelectedNode.Parent.Name.Contains("EPU"))
                        {
                            treeView_Page.SelectedNode = treeView_Page.Nodes[0];
                        }
                        //写入成功后，直接转入运行程序
                        DoRunAPP(true, false);
                        if (this.tbCtrl_Main.SelectedTab == this.tbCtrl_Main.TabPages["tbPg_stateQuery"])
                        {
                            DoRealTimeStateQuery();
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                }
                else
                {
                    // Without a sync, the consistency item is shown only if this write's check
                    // ran; otherwise -1 leaves it unchanged.
                    InitToolBarButtons(m_bConsistencyChecked ? (m_bConsistencyPhysWithCfg ? 1 : 0) : -1);
                    // In run mode the state-query UI is reinitialised and polled if its tab is
                    // open. Otherwise, and in any other mode, only CU raises the heartbeat flag.
                    if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
                    {
                        InitializeStateQueryUI();
                        if (this.tbCtrl_Main.SelectedTab == this.tbCtrl_Main.TabPages["tbPg_stateQuery"])
                        {
                            DoRealTimeStateQuery();
                            System.Threading.Thread.Sleep(100);
                        }
                        else
                        {
                            if (cpuConfig.ConnectMode == DORROVAN.ComType.CU)
                            {
                                if (!heartingFlag)
                                {
                                    heartingFlag = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (cpuConfig.ConnectMode == DORROVAN.ComType.CU)
                        {
                            if (!heartingFlag)
                            {
                                heartingFlag = true;
                            }
                        }
                    }
                }
            }
            else if (m_bandrate < 230400 && cpuConfig.ConnectMode == ComType.CU)//CU 且波特率小于230400则不允许写入
            {
                // Tells the user the current CU baud rate is too low to write; nothing is sent.
                MessageBox.Show(Resources.cuBaudRate + m_bandrate.ToString() + Resources.cuBandLessWrite);
            }
        }

        /// <summary>
        /// Ends in a modal ShowDialog, so it returns only after the progress form closes.
        /// worker_RunWorkerCompleted closes that form in every outcome, so _bSyncAPPState is read
        /// after the background write has finished.
        /// </summary>
        private void DoWriteCfgProcess()
        {
            // Without a logon, the method returns before the worker starts, so the caller sees
            // _bSyncAPPState still false.
            if (!m_bLogon)
            {
                MessageBox.Show(Resources.logFirst);
                return;
            }

            // 如果是模拟模式，要退出模拟模式
            if (DORROVAN.BGGraph.s_bSimulationMode == true)
            {
                // Simulation mode is exited before the write starts.
                ExitSimulationMode();
            }

            // The operation type must be set before RunWorkerAsync so that DoWork dispatches to
            // DoConfigWrite.
            this.m_currOperationType = 0;
            bgWorker_config.RunWorkerAsync();
            //显示进度条
            if (m_frmProgress == null)
            {
                this.m_frmProgress = new FrmProgress();
                this.m_frmProgress.statusNotify += new FrmProgress.StatusNotifyDelegate(UptBackgroundWorker);
            }

            // Passes the operation type and this form's location and size to the progress form
            // before it is shown.
            this.m_frmProgress.SetVariables(this.m_currOperationType, this.Location, this.Width, this.Height);

            this.m_frmProgress.ShowDialog();
        }
    }
}
