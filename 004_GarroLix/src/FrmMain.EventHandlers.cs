/*
 * Event handlers and helpers for the main form: renaming hardware elements in the hardware
 * graphic, rebuilding the master nodes of the MPU input and output trees, opening the PDF manuals,
 * repeated configuration writes, and account dialogs. A BackgroundWorker steps the virtual
 * simulation in 4 ms increments. Each step posts a LgcViewUpdateParas to the UI through progress
 * reports, and its outcome is recorded in m_bgworkerCS_sate for the completion handler. Other
 * handlers delete hardware by dragging it onto a painted delete box, watch the heartbeat with a
 * timer, show fault-log rows, and switch the UI language to English. Most waits poll shared flags
 * with Application.DoEvents so the UI stays responsive.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using DalvaZa;
using PrideTro;
using UIControls;

using DORROVAN;
using System.Linq.Expressions;
using static GarroLix.FrmMain;
using System.Management;
using System.Security.Cryptography;
using Newtonsoft.Json;
 
 

namespace GarroLix
{
    public partial class FrmMain : Form
    {
        #region GUI Interface
        /// <summary>
        /// Looks up the module by position in the current graphic's ModuleList, finds its element
        /// by pin name, and overwrites slot NewNameId of that element's ReName array. sMdlNm plays
        /// no part in the lookup. An index outside ModuleList throws.
        /// </summary>
        private void ChangeDevElementCustomNameByIdx(string sMdlNm, int mdlIdx, string pinName, string NewName, int NewNameId)
        {
            HardwareGraphic hardgraph = this.pnlhc_hwc_center.GetHardWareGraphic();
            hardgraph.ModuleList[mdlIdx].FindElementByPinName(pinName).ReName[NewNameId] = NewName;
        }
        /// <summary>
        /// graphName is read as three dot-separated parts whose middle part is "name[index]" and
        /// whose last part holds a pin token. For example "X.MC12[0].I3" gives module "MC12", index
        /// 0 and pin "I3". The element is then fetched from the hardware graphic, and the text of
        /// NewName before its first '.' is written into one or more ReName slots.
        /// </summary>
        private void ChangeDevElementCustomNameByLgc(string graphName, string NewName)
        {
            #region 拥有基本属性
 
            // Any name that does not split into exactly three parts is ignored without a message.
            string[] strTemp = graphName.Split('.');
            if (strTemp.Length != 3)
                return;

            string strPinName = "";

            // A pin token is letters followed by digits. Only the first match is used as the pin
            // name, and a last part with no such token ends the method.
            MatchCollection strPin = Regex.Matches(strTemp[2], @"([A-Za-z]+\d+)");
            if (strPin.Count == 0)
                return;
            else
                strPinName = strPin[0].Value;

            // The middle part must contain '[' and ']'. If '[' is missing, IndexOf returns -1 and
            // Substring throws ArgumentOutOfRangeException.
            string mdlNm = strTemp[1].Substring(0, strTemp[1].IndexOf('['));
            string mdlIdx = strTemp[1].Substring(strTemp[1].IndexOf('[') + 1, strTemp[1].IndexOf(']') - strTemp[1].IndexOf('[') - 1);

            // int.Parse throws FormatException if the text between the brackets is not an integer.
            DevElement destElement = pnlhc_hwc_center.GetHardWareGraphic().GetElementByCondition(mdlNm, int.Parse(mdlIdx), strPinName);

            // A pin name containing "RD" or "EN" always writes slot 0. For NewName "Pump.Run" the
            // stored text is "Pump". A NewName with no '.' makes Substring(0, -1) throw.
            if (strPinName.Contains("RD") || strPinName.Contains("EN"))
            {
                destElement.ReName[0] = NewName.Substring(0, NewName.IndexOf('.'));
                return;
            }
                

            // Counts the pin tokens in the element's PinInfo. This pattern allows only one letter
            // before the digits, unlike the pattern used for graphName.
            MatchCollection strPinOfDevele = Regex.Matches(destElement.PinInfo, @"[A-Za-z]\d+");


            // Slot 0 is used when the element has a single pin, or when the last part of graphName
            // held two pin tokens.
            if (strPinOfDevele.Count == 1 || strPin.Count == 2)
            {
                destElement.ReName[0] = NewName.Substring(0, NewName.IndexOf('.'));
            }
            else
            {
                // Otherwise every PinInfo token found inside the pin name writes the slot with the
                // same position. For PinInfo tokens "I0" and "I1" and pin "I1", ReName[1] is set.
                for (int i = 0; i < strPinOfDevele.Count; i++)
                {
                    if (strPinName.Contains(strPinOfDevele[i].Value))
                    {
                        destElement.ReName[i] = NewName.Substring(0, NewName.IndexOf('.'));
                    }
                }
            }


            #endregion           
        }

        #region 补充更改MC20右侧树 增加GarroLix_Proper
        /// <summary>
        /// Removes every top-level node whose text contains the masterUppercase resource string
        /// from both MPU trees, which covers the nodes addMultiMasterData inserts, then selects and
        /// expands the first input node.
        /// </summary>
        private void setdefaultMC20righttree()
        {

     
            // Walks backwards so that removing a node does not shift the indexes still to be
            // visited.
            for (int i = treeView_MPU_input.Nodes.Count - 1; i >= 0; i--)
            {

                if (!treeView_MPU_input.Nodes[i].Text.Contains(Properties.Resources.masterUppercase))
                {
                    continue;
                }

                treeView_MPU_input.Nodes[i].Remove();
            }

    

            for (int i = tv_MPU_output.Nodes.Count - 1; i >= 0; i--)
            {

                if (!tv_MPU_output.Nodes[i].Text.Contains(Properties.Resources.masterUppercase))
                {
                    continue;
                 }

                 tv_MPU_output.Nodes[i].Remove();
             }


            // Needs at least one node left in the input tree; an empty tree makes Nodes[0] throw.
            treeView_MPU_input.SelectedNode = treeView_MPU_input.Nodes[0];

            treeView_MPU_input.SelectedNode.ExpandAll();
        }
    
        #endregion


        #region 增加MC20右侧主波源结果
/// <summary>
/// 增加多MASTER的树干结果
 /// </summary>
        private void addMultiMasterData()
        {
            // For each master index from 0 to MasterCount-1, the current master goes into the
            // output tree and every other master into the input tree. The input nodes are inserted
            // from position 1 upward so they keep ascending order. For MasterCount 3 and
            // CurrMasterId 1, Master0 and Master2 go to input positions 1 and 2, and Master1 goes
            // to output position 1. Each master node gets eight children, "m0.Master i" through
            // "m7.Master i", each followed by "." and s_mc20ReplacementName.
            string datatype1 = "." + BGCommonDef.s_mc20ReplacementName;
            int n = 1;//从第一个位置插入，如果存在业务，继续增加 
            int m = 1;
            for (int i = 0; i < m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.MasterCount; i++)
            {
                if (m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.CurrMasterId == i)
                {//输出存在
                    TreeNode tn = new TreeNode();
                    tn.Name = "Master" + i.ToString();
                    tn.Text = Properties.Resources.masterUppercase + i.ToString();
                    // The Tag text doubles as the image key, so the tree's image list needs an
                    // entry keyed by the same resource string.
                    tn.Tag = Properties.Resources.masterUppercase;
                    tn.ImageKey = tn.Tag.ToString();
                    tn.SelectedImageKey = tn.Tag.ToString();
                    tv_MPU_output.Nodes.Insert(m, tn);

                    // The child count is fixed at eight and does not depend on any configuration
                    // value.
                    for (int j = 0; j < 8; j++)
                    {
                        TreeNode tn1 = new TreeNode();
                        tn1.Name = "m" + Convert.ToString(j) + ".Master " + i + datatype1;
                        tn1.Text = "m" + Convert.ToString(j) + ".Master " + i + datatype1;
                        // Children are tagged with masterResult, so their icon differs from the
                        // parent master node's.
                        tn1.Tag = Properties.Resources.masterResult;
                        tn1.ImageKey = tn1.Tag.ToString();
                        tn1.SelectedImageKey = tn1.Tag.ToString();
                        tn.Nodes.Add(tn1);
                    }
               }
                else
                {
                    TreeNode tn = new TreeNode();
                    tn.Name = "Master" + i.ToString();
                    tn.Text = Properties.Resources.masterUppercase + i.ToString();
                    tn.Tag = Properties.Resources.masterUppercase;
                    tn.ImageKey = tn.Tag.ToString();
                    tn.SelectedImageKey = tn.Tag.ToString();
                    treeView_MPU_input.Nodes.Insert(n, tn);
                    n++;
                    for (int j = 0; j < 8; j++)
                    {
                        TreeNode tn1 = new TreeNode();
                        tn1.Name = "m" + Convert.ToString(j) + ".Master " + i + datatype1;
                        tn1.Text = "m" + Convert.ToString(j) + ".Master " + i + datatype1;
                        tn1.Tag = Properties.Resources.masterResult;
                        tn1.ImageKey = tn1.Tag.ToString();
                        tn1.SelectedImageKey = tn1.Tag.ToString();
                        tn.Nodes.Add(tn1);
                    }
               }
            }
        }

        #endregion
        /// <summary>
        /// 打开帮助文档——硬件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_instruction_hardware_Click(object sender, EventArgs e)
        {
            // Chooses the Chinese manual when the UI culture name contains "zh" and the English
            // one otherwise. It opens the first file in the instruction folder beside the
            // executable whose name contains that base name and whose extension is exactly ".pdf".
            // The comparison is case-sensitive, so ".PDF" is not matched. If nothing matches,
            // nothing happens. A missing folder or a failed launch is shown in a message box.
            try
            {
                string path = string.Empty;
                if (Thread.CurrentThread.CurrentUICulture.Name.Contains("zh"))//中文
                {
                    path = "dratavex_jalrato_hardware_user_manual_cn";
                }
                else
                {
                    path = "dratavex_jalrato_hardware_user_manual_en";
                }
                string[] fileNames = Directory.GetFiles(Application.StartupPath + "/instruction");
                foreach (string s in fileNames)
                {
                    string filenamewithout = Path.GetFileNameWithoutExtension(s);
                    string filextension = Path.GetExtension(s);
                    if (filenamewithout.Contains(path) && filextension == ".pdf")
                    {
                        // The shell verb "Open" lets the system's default PDF viewer open the
                        // file.
                        Process Proc = new Process();
                        Proc.StartInfo.FileName = s;
                        Proc.StartInfo.Verb = "Open";
                        Proc.StartInfo.CreateNoWindow = true;
                        Proc.Start();
                        // Close only releases this Process object's resources; the viewer that was
                        // started keeps running.
                        Proc.Close();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }
        /// <summary>
        /// 打开帮助文档——软件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_instruction_software_Click(object sender, EventArgs e)
        {
            // Same lookup and launch as the hardware manual handler, but with the software-manual
            // base names.
            try
            {
                string path = string.Empty;
                if (Thread.CurrentThread.CurrentUICulture.Name.Contains("zh"))//中文
                {
                    path = "dratavex_jalrato_configure_software_manual_cn";
                }
                else
                {
                    path = "dratavex_jalrato_configure_software_manual_en";
                }
                string[] fileNames = Directory.GetFiles(Application.StartupPath + "/instruction");
                foreach (string s in fileNames)
                {
                    string filenamewithout = Path.GetFileNameWithoutExtension(s);
                    string filextension = Path.GetExtension(s);
                    if (filenamewithout.Contains(path) && filextension == ".pdf")
                    {
                        Process Proc = new Process();
                        Proc.StartInfo.FileName = s;
                        Proc.StartInfo.Verb = "Open";
                        Proc.StartInfo.CreateNoWindow = true;
                        Proc.Start();
                        Proc.Close();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }
        private void btn_makeCheckCfgFiles_Click(object sender, EventArgs e)
        {
            DoMakeCheckCfgFiles();

        }
        private void btn_autoWrtCfg_Click(object sender, EventArgs e)
        {
            // Only the account named literally "super" may start automatic writes; any other user
            // gets a login prompt.
            if (m_currUserName != "super")
            {
                MessageBox.Show("请先登录", "提示", MessageBoxButtons.OK);
                return;
            }

            // Runs the write handler numericUpDown_wrtCount times, waiting numericUpDown_interval
            // seconds after each write, the last one included. With a count of 3 and an interval
            // of 2, there are three writes, each followed by a 2000 ms wait. Everything runs on
            // the UI thread, and btn_stopAutoWrt_Click stops the loop by clearing
            // _bContinueAutoWrt.
            _bContinueAutoWrt = true;
            int nAutoWrtCount = (int)this.numericUpDown_wrtCount.Value;
            int nAutoWrtIntvl = (int)this.numericUpDown_interval.Value * 1000;

            int nCounter = 0;

            while (nAutoWrtCount > 0 && _bContinueAutoWrt)
            {
                nAutoWrtCount--;
                nCounter++;

                // _bInAutoWriting is true only while the synchronous write call runs, so code
                // reached from that call can tell an automatic write from a manual one.
                _bInAutoWriting = true;
                label_autoNumber.Text = "自动下载进度：当前进行第" + nCounter.ToString() + "次";
                tlspButton_write_Click(null, null);    //执行下载程序
                _bInAutoWriting = false;

                label_autoNumber.Text = "自动下载进度：第" + nCounter.ToString() + "次完成";

                // If a stop was requested during the write, the configuration worker is asked to
                // cancel before leaving the loop.
                if (!_bContinueAutoWrt)
                {
                    myDelegateWithoutParameter = delegate
                    {

                        bgWorker_config.CancelAsync();
                    };
                    Invoke(myDelegateWithoutParameter);
                    break;
                }

                DateTime dtStarttime = DateTime.Now.AddMilliseconds(nAutoWrtIntvl);
                // A busy wait that keeps pumping messages with DoEvents, so the stop button and
                // other UI events are handled during the interval.
                while (DateTime.Now < dtStarttime && _bContinueAutoWrt)
                {
                    if (!_bContinueAutoWrt) break;
                    Application.DoEvents();
                }
            }

            // Both flags are cleared on every way out of the loop, so a later run starts from a
            // known state.
            _bContinueAutoWrt = false;
            _bInAutoWriting = false;
        }
        private void btn_stopAutoWrt_Click(object sender, EventArgs e)
        {
            // The loop checks this flag only between steps, so a write already in progress runs to
            // its end.
            _bContinueAutoWrt = false;
        }
        private void tsmi_logon_Click(object sender, EventArgs e)
        {
            DoUserLogon("");
        }
        private void tsmi_modifyPwd_Click(object sender, EventArgs e)
        {
            // The dialog reports its user-log operations back through DealUserLog. It is shown
            // modally and disposed as soon as it closes.
            FrmAccountChngPwd fAcctCP = new FrmAccountChngPwd();
            fAcctCP.requestForUsrLog += new FrmAccountChngPwd.RequestForUserLog(DealUserLog);
            fAcctCP.SetParas(m_bLogon, m_currUserName, m_currPassword, IsSubUsrExists());
            fAcctCP.ShowDialog();
            fAcctCP.Dispose();
        }
        private void tsmi_resetPwd_Click(object sender, EventArgs e)
        {

        

            string strCheckSNMouldle = "";
            int resetCount = 0;

            {
               // Requests the main module's serial number, clears the shared completion flags, and
               // polls them for up to 60 seconds while pumping messages. Another handler sets
               // m_bEnd_oneTask or m_nErrorCode_oneTask when the reply arrives.
               ReadSNInfoFromLC();

                #region 等待查询SN返回结果
                m_bEnd_oneTask = false;
                m_nErrorCode_oneTask = 0;
                DateTime dtStarttime = DateTime.Now.AddMilliseconds(60000);
                while (DateTime.Now < dtStarttime)
                {
                    if (m_bEnd_oneTask)
                        break;
                    if (m_nErrorCode_oneTask > 0)
                        break;
                    Application.DoEvents();
                }
                // Only a finished task with error code 0 counts as success. A timeout leaves the
                // code at 0 and still goes to the error message, which shows that code's status
                // text.
                if (m_bEnd_oneTask && m_nErrorCode_oneTask == 0)
                {
                    strCheckSNMouldle = cpuConfig.GetMainModuleSNFromLC();             
                }
                else
                {
                    MessageBox.Show(Properties.Resources.QuerySN + GetTransferStatusString(m_nErrorCode_oneTask));
                    return;
                } 
                #endregion
            }


            {
                // The reset counter is read only when DealUserLog returns 1; otherwise resetCount
                // stays 0.
                if (DealUserLog(UsrOperationType.READPWDRESWTCOUNTER, "") == 1)
                    resetCount = cpuConfig.GetCountPasswordReset();
            }


            // The reset dialog receives the serial number and the reset count as the conditions
            // for allowing a reset.
            FrmAccountReset fAcctRst = new FrmAccountReset();
            fAcctRst.requestForUsrLog += new FrmAccountReset.RequestForUserLog(DealUserLog);
            fAcctRst.SetResetPwdCondition(strCheckSNMouldle, resetCount);
            fAcctRst.ShowDialog();
            fAcctRst.Dispose();
        }
        private void tsmi_logout_Click(object sender, EventArgs e)
        {
            // Does nothing when nobody is logged on.
            if (!m_bLogon)
                return;

            DealUserLog(UsrOperationType.LOGOUT, "");
        }
        private void tsmi_manage_Click(object sender, EventArgs e)
        {
            // Account management is open only to a logged-on user named "super".
            if (!m_bLogon)
                return;

            if (m_currUserName != "super")
                return;

            FrmAccountMngr fAcctMngr = new FrmAccountMngr();
            fAcctMngr.requestForUsrLog += new FrmAccountMngr.RequestForUserLog(DealUserLog);

            // Only the first sub-user in m_lstSubUsrs is passed to the dialog, and only when the
            // list has one.
            if (m_lstSubUsrs.Count > 0)
                fAcctMngr.SetSubUserInfo(m_lstSubUsrs.First().UsrName, m_lstSubUsrs.First().UsrPwd);

            fAcctMngr.SetCurrUserInfo(m_currUserName, m_currPassword);
            fAcctMngr.ShowDialog();
            fAcctMngr.Dispose();
            fAcctMngr = null;
        }

        #endregion GUI Interface

        #region CS Related

        #region Commonly Used


        /// <summary>
        /// Walks the control tree depth-first and appends every TreeView to the shared List_tv,
        /// including TreeViews nested inside other controls. It never clears the list, so callers
        /// clear it first.
        /// </summary>
        public void FindAllTreeViews(Control control)
        {
            foreach (Control ctrl in control.Controls)
            {
                if (ctrl is TreeView)
                {
                    TreeView treeView = (TreeView)ctrl;
                    List_tv.Add(treeView);
                }

                FindAllTreeViews(ctrl);//递归
            }
        }

        /// <summary>
        /// Returns the shared List_tv itself, not a copy. The next call to either overload clears
        /// and refills the same list, so an earlier caller's reference changes as well.
        /// </summary>
        public List<TreeView> GetTreeViewList() //获得treeView列表
        {
            List_tv.Clear();
            FindAllTreeViews(this);//窗体对象的某属性
            return List_tv;
        }

        public List<TreeView> GetTreeViewListInLogicEditor() //获得逻辑编辑页上的treeView列表
        {
            return GetTreeViewList(tbPg_logicEditor);
        }

        public List<TreeView> GetTreeViewList(Control ctrl) //获得ctrl控件上的treeView列表
        {
            List_tv.Clear();
            FindAllTreeViews(ctrl);//窗体对象的某属性
            return List_tv;
        }

        /// <summary>
        /// Returns the first TreeView on the logic-editor page whose Tag text equals sTag.
        /// TreeViews without a Tag are skipped, and null is returned when none matches.
        /// </summary>
        public TreeView GetTreeViewByTagInLgcEditor(string sTag)
        {
            List<TreeView> llistTreeView = GetTreeViewListInLogicEditor();
            foreach (TreeView tv in llistTreeView)
            {
                if ((tv.Tag != null) && (tv.Tag.ToString() == sTag))
                    return tv;
            }
            return null;
        }

        public ToolStripMenuItem GetConfigIsConfirmed()
        {
            return tlspmenuitem_configIsConfirmed;
        }
        #endregion




        #region running configChange test  
        public void ChangeconfigIsConfirmed()
        {
            // The menu item's text and icon follow the project configuration's IsValidity flag:
            // one pair for a confirmed configuration and another pair for an unconfirmed one.
            if (!m_prjctCnfg.IsValidity)
            {
                tlspmenuitem_configIsConfirmed.Text = Properties.Resources.configNo;
                tlspmenuitem_configIsConfirmed.Image = Properties.Resources.cfgCfm;
            }
            else
            {
                tlspmenuitem_configIsConfirmed.Text = Properties.Resources.configYes;
                tlspmenuitem_configIsConfirmed.Image = Properties.Resources.cfgCfm1;
            }
        }
        #endregion



        #region 时间步幅设置 

        private void NumUpDown_Setvalue(object sender, EventArgs e)
        {
            // 对控件值进行处理
            try
            {
                // Rounds the step value to the nearest multiple of 4, with a remainder of 2
                // rounding up. For example 5 becomes 4, 6 becomes 8, and 7 becomes 8. A rounded
                // value above the control's Maximum makes the assignment throw, and the catch
                // shows the noAutoModifyNum message.
                int m = 0;
                m = (int)NumUpDown.Value;
                if (m % 4 >= 2)
                {
                    m = (m / 4) * 4 + 4;
                    NumUpDown.Value = m;
                }
                else
                {
                    m = (m / 4) * 4;
                    NumUpDown.Value = m;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.noAutoModifyNum);
            }
        }
        #endregion

        #region TMs 单步按钮

        private void tlspButton_start_Click(object sender, EventArgs e)
        {
            // The same button starts the continuous simulation, or pauses it when one is running.
            if (m_bInCS)
                DoPauseCS(true);
            else
                DoStartCS();
        }
        private void tlspButton_TMs4_Click(object sender, EventArgs e)
        {
            // The fixed step buttons pass their step size directly to DoSingleGo. The sizes match
            // the 4 ms simulation step and its multiples.
            DoSingleGo(4);
        }
        private void tlspButton_TMs20_Click(object sender, EventArgs e)
        {
            DoSingleGo(20);
        }
        private void tlspButton_TMs40_Click(object sender, EventArgs e)
        {
            DoSingleGo(40);
        }
        private void tlspButton_TMs200_Click(object sender, EventArgs e)
        {
            DoSingleGo(200);
        }
        private void tlspButton_TMs400_Click(object sender, EventArgs e) 
        {
            DoSingleGo(400);
        }
        private void tlspButton_singleGo_Click(object sender, EventArgs e)
        {
            int nStepSize = 0;
            // Uses NumUpDown's value as it stands, the same control whose value the rounding
            // handler adjusts.
            nStepSize = (int)NumUpDown.Value;
            DoSingleGo(nStepSize);
        }
        private void tlspButton_rest_Click(object sender, EventArgs e)
        {
            DoResetSim();
        }
        #endregion


        #region 虚拟仿真后台作业

        #region 虚拟仿真后台作业报告进度方法
        private void bgWorker_CS_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            //动态库返回值处理
            FrmMain.LgcViewUpdateParas node = (FrmMain.LgcViewUpdateParas)(e.UserState);
            // Runs on the UI thread with the parameters built by bgWorker_CS_DoWork. The
            // simulation time in milliseconds is shown as hours, minutes, seconds and
            // milliseconds.
            TimeSpan ts = TimeSpan.FromMilliseconds(node._lCurrSimTime);
            // Applies the step's output values and change flags to the logic view, then calls the
            // overload without parameters.
            ChangeGraphicAndUpdateView(node.outputAddrToValDict, node._bInChngd, node._bOutChngd);  //根据返回值改变逻辑图     

            ChangeGraphicAndUpdateView();
            // TimeSpan.Hours wraps at a full day, so 86,400,000 ms would read as 0 hours. That
            // exact value is shown as 24:00:00:000 instead.
            if (node._lCurrSimTime == 24 * 3600 * 1000)
            {
                tlspTime_Set(24, 0, 0, 0);
            }
            else
            {
                tlspTime_Set(ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
            }
            Application.DoEvents();
        }
        #endregion 虚拟仿真后台作业报告进度方法

        #region 虚拟仿真后台作业进行中执行方法
        private void bgWorker_CS_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int counter;//第几次循环
            // Steps the simulation 4 ms at a time, starting from the current time held in
            // m_simulation_time. nTempTime counts steps (start time / 4), and the loop stops after
            // 21,600,000 steps, which is 86,400,000 ms, the 24 h value tested in the progress and
            // completion handlers. Starting at 1000 ms, nTempTime starts at 250.
            int nCurrSimTime = m_simulation_time;
            int nMaxSimTime = 6 * 3600 * 1000; 
            int nTempTime = nCurrSimTime / 4;

            try
            {
                // A cancellation already pending before the first step ends the work without
                // recording any state.
                if (bgWorker_CS.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    string strInputStateOld = "";
                    string strOutputStateOld = "";
                    counter = 0;
                    while (nTempTime < nMaxSimTime)
                    {

                        // Checks for cancellation before every step. A result code of -1 marks a
                        // manual stop, and the completion handler answers it with DoPauseCS(true).
                        if (bgWorker_CS.CancellationPending)
                        {
                            m_bgworkerCS_sate = new CSBgWorkerState
                            {
                                _nResult = -1,
                                _currTotalSimTime = nCurrSimTime,
                                _exceptionString = ""
                            };
                            e.Cancel = true;

                            return;
                        }
                        nCurrSimTime += 4;
                        counter++;
                        nTempTime++;

                        Dictionary<int, int> dictTemp = null;
                        string strInputStateNew = "", strOutputStateNew = "";
                        int nRt = 0;
                        // RunSimulationOnce returns 0 on success and fills the output
                        // address-to-value map and the input and output state strings for this
                        // time.
                        nRt = RunSimulationOnce(nCurrSimTime, out dictTemp, out strInputStateNew, out strOutputStateNew);
                        if (nRt == 0)
                        {
                            //报告后台任务完成进度
                            LgcViewUpdateParas currLEUpdateParas = new LgcViewUpdateParas();
                            currLEUpdateParas._lCurrSimTime = nCurrSimTime;
                            // The change flags compare this step's state strings with the previous
                            // step's. On the first step the previous value is "", so any non-empty
                            // state counts as changed.
                            currLEUpdateParas._bInChngd = !strInputStateNew.Equals(strInputStateOld);
                            currLEUpdateParas._bOutChngd = !strOutputStateNew.Equals(strOutputStateOld);
                            currLEUpdateParas.outputAddrToValDict = dictTemp;
                            //动态库返回值处理==>  
                            bgWorker_CS.ReportProgress(nTempTime / nMaxSimTime * 100, currLEUpdateParas);
                            if (currLEUpdateParas._bInChngd || currLEUpdateParas._bOutChngd)
                                Thread.Sleep(20);
                            // Invoke runs this delegate synchronously on the UI thread while the
                            // worker waits. When the window is active, every 25th step adds a 10
                            // ms pause; when it is not, each step adds 1 ms. The counter is
                            // captured by the closure, so resetting it here also resets the loop's
                            // count.
                            myDelegateWithoutParameter = delegate
                            {
                                if(IsActiveWindow())
                                {
                                    Application.DoEvents();
                                    if (counter == 25)
                                    {
                                        Thread.Sleep(10);
                                        counter = 0;
                                    }
                                }
                                else
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(1);
                                }
                                
                            };
                            Invoke(myDelegateWithoutParameter);
                            //更新状态                                
                            strInputStateOld = strInputStateNew;
                            strOutputStateOld = strOutputStateNew;
                        }
                        else
                        {
                            m_bgworkerCS_sate = new CSBgWorkerState
                            {
                                _nResult = nRt,
                                _currTotalSimTime = nCurrSimTime,
                                _exceptionString = ""
                            };
                            // A non-zero result records its code, requests cancellation and
                            // leaves at once, so the recorded code is kept for completion.
                            bgWorker_CS.CancelAsync();
                            e.Cancel = true;
                            return;
                        }
                    }

                    // Reaching the step limit records -1 with the final time, and the work ends
                    // without cancellation, so the completion handler checks for the 24 h time.
                    if (nTempTime >= nMaxSimTime)
                    {
                        m_bgworkerCS_sate = new CSBgWorkerState
                        {
                            _nResult = -1,
                            _currTotalSimTime = nCurrSimTime,
                            _exceptionString = ""
                        };
                    }
                }
            }
            catch (Exception ex) //一般是因为在运行期间配置界面被修改了，导致前台item跨线程访问错误
            {
                // Any exception, including one thrown inside an invoked delegate, is kept as a
                // message, and the method returns normally. The completion handler therefore sees
                // neither Cancelled nor Error and shows the message.
                m_bgworkerCS_sate = new CSBgWorkerState
                {
                    _nResult = -1,
                    _currTotalSimTime = nCurrSimTime,
                    _exceptionString = ex.Message
                };
                return;
            }
        }
        #endregion 虚拟仿真后台作业进行中执行方法

        #region 虚拟仿真后台作业完成方法
        private void bgWorker_CS_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A cancelled run restores the reached time into m_simulation_time. Result codes -1
            // and 0 stand for a normal stop and pause with DoPauseCS(true). Any other code came
            // from RunSimulationOnce, and pauses with DoPauseCS(false) plus a message built from
            // GetSimRunCodeString.
            if (e.Cancelled)  //是手动取消还是方法返回错误值后取消
            {
                m_simulation_time = m_bgworkerCS_sate._currTotalSimTime;
                bool bInterfaceErr = false;
                if (m_bgworkerCS_sate._nResult != -1 && m_bgworkerCS_sate._nResult != 0)
                {   //这种情况在取消前已经调用DoPauseCS(),外部依然关联到线程的对象操作会引发异常
                    bInterfaceErr = true;
                }
                myDelegateWithoutParameter = delegate
                {
                    if (bInterfaceErr)
                    {
                        DoPauseCS(false);
                    }
                    else
                    {
                        DoPauseCS(true);
                    }
                };
                Invoke(myDelegateWithoutParameter);
                if (bInterfaceErr)
                {
                    MessageBox.Show(GetSimRunCodeString(m_bgworkerCS_sate._nResult) + "，" + Properties.Resources.simStop + "。", Properties.Resources.prompt);
                }
                return;
            }

            // An exception that escaped DoWork pauses the simulation and is shown to the user.
            if (e.Error != null) //有错误发生
            {

                m_simulation_time = m_bgworkerCS_sate._currTotalSimTime;
                DoPauseCS(true);
                MessageBox.Show("Error: " + e.Error.Message, Properties.Resources.tip);
                return;
            }

            // For a run that ended without cancellation, a recorded exception message pauses the
            // simulation and is shown. Otherwise only a run that reached exactly 24 h updates the
            // time and reports that the maximum simulation time was reached.
            if (m_bgworkerCS_sate._exceptionString == "")
            {
                if (m_bgworkerCS_sate._currTotalSimTime == 24 * 3600 * 1000)
                {
                    m_simulation_time = m_bgworkerCS_sate._currTotalSimTime;
                    DoPauseCS(false);
                    MessageBox.Show(Properties.Resources.simMaxTime, Properties.Resources.tip);
                }
            }
            else
            {
                m_simulation_time = m_bgworkerCS_sate._currTotalSimTime;
                DoPauseCS(false);
                MessageBox.Show(m_bgworkerCS_sate._exceptionString, "提示");
            }
        }
        #endregion 虚拟仿真后台作业完成方法

        #endregion 虚拟仿真后台作业

        #region Drag & Drop
        private void panel_hwc_right_DragDrop(object sender, DragEventArgs e)
        {
            // Only a drop that lands inside the delete box drawn by the Paint handler changes
            // anything. The selected element takes priority over the selected module. The panel is
            // redrawn after every drop.
            HardwareGraphic hardGraphic = this.pnlhc_hwc_center.GetHardWareGraphic();

            DataObject hwDataObj = (DataObject)e.Data;
            Point dropScreenPoint = new Point(e.X, e.Y);
            Point dropPanelPoint = panel_hwc_right.PointToClient(dropScreenPoint);//转化为该容器的坐标

            if (m_deleteBound.Contains(dropPanelPoint)) //圖片垃圾桶範圍內
            {
                if (hardGraphic.SrcElement != null) //删除元件
                {
                    // The event arguments take their values from the element before RemoveElement
                    // is called. Array.Copy gives the event its own array of pin ids instead of
                    // sharing the element's array.
                    HardChangeEventArgs eventArgs = new HardChangeEventArgs();
                    eventArgs.srcModule = hardGraphic.SrcModule;
                    eventArgs.element = hardGraphic.SrcElement;
                    eventArgs.srcModulePinIDs = new int[hardGraphic.SrcElement.ArrPinId.Length];
                    eventArgs.srcModulePins = hardGraphic.SrcModule.GetRelatedPins(hardGraphic.SrcElement.ArrPinId);
                    Array.Copy(hardGraphic.SrcElement.ArrPinId, eventArgs.srcModulePinIDs, hardGraphic.SrcElement.ArrPinId.Length);
                    eventArgs.hardChangeType = HardChangeType.DelElement;
                    hardGraphic.RemoveElement();

                    pnlhc_hwc_center_HardChangeEvent(this, eventArgs);
                }
                else if (hardGraphic.SrcModule != null) //删除模块
                {
                    // The module's index and reference are kept before RemoveModule. The modules
                    // whose order numbers come after the removed one's TotalOrderNum are looked up
                    // after the removal and sent with the DelModule event.
                    int nPreDevIdx = hardGraphic.ModuleSrcIndex;
                    DevModule removeModule = hardGraphic.SrcModule;
                    hardGraphic.RemoveModule();

                    HardChangeEventArgs eventArgs = new HardChangeEventArgs();
                    eventArgs.srcModule = removeModule;
                    eventArgs.hardChangeType = HardChangeType.DelModule;
                    eventArgs.OrderNumChangedModules = hardGraphic.GetModulesAfter(removeModule.TotalOrderNum);
                    pnlhc_hwc_center_HardChangeEvent(this, eventArgs);

                    //以下调整硬件界面绘制的宽度，控制在允许的范围内
                    float fTotalWidth = (int)pnlhc_hwc_center.PhysicsDistanceToScreenDistance(hardGraphic.TotalWidth + removeModule.Width);
                    fTotalWidth += 20 + pnlhc_hwc_center.GetModuleInterval();
                    if (fTotalWidth > this.ClientSize.Width)
                    {
                        float fLeft = pnlhc_hwc_center.PhysicsDistanceToScreenDistance(removeModule.Left) - pnlhc_hwc_center.GetModuleInterval();
                        float fWidth = pnlhc_hwc_center.PhysicsDistanceToScreenDistance(removeModule.Width) + pnlhc_hwc_center.GetModuleInterval();

                        GraphicSizeChangedEventArgs graphSizeChgEventArgs = new GraphicSizeChangedEventArgs();
                        graphSizeChgEventArgs.mode = 1;
                        graphSizeChgEventArgs.graphicSize = (int)fTotalWidth;
                        graphSizeChgEventArgs.clientSize = pnlhc_hwc_center.ClientSize.Width;
                        graphSizeChgEventArgs.left = (int)fLeft;
                        graphSizeChgEventArgs.width = (int)fWidth;
                        pnlhc_hwc_center_GraphicsSizeChangedEvent(this, graphSizeChgEventArgs);
                    }
                }

            }
            pnlhc_hwc_center.Invalidate();//重绘
        }
        private void panel_hwc_right_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts a drag only when the data carries one of the five formats "MC12", "MC20",
            // "EN0000", "IO0842" or "Element"; anything else gets no drop effect.
            if (e.Data.GetDataPresent("MC12") || e.Data.GetDataPresent("MC20") || e.Data.GetDataPresent("EN0000")
                || e.Data.GetDataPresent("IO0842") || e.Data.GetDataPresent("Element"))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        private void panel_hwc_right_DragOver(object sender, DragEventArgs e)
        {
            Point clientPoint = this.PointToClient(new Point(e.X, e.Y));
            // While the drag moves over the panel, every effect is allowed without checking the
            // data.
            e.Effect = DragDropEffects.All;
        }

        private void panel_hwc_right_Paint(object sender, PaintEventArgs e)
        {
            Graphics graph = e.Graphics; //基于该容器的能绘画对象
            // The delete box is recomputed on each paint as a 30×30 square touching the right
            // edge, with its bottom 25 pixels above the panel's bottom. The drop test uses the box
            // from the most recent paint.
            m_deleteBound = new Rectangle( panel_hwc_right.Width - 30, panel_hwc_right.Height - 55, 30, 30);
            graph.DrawRectangle(Pens.White, m_deleteBound);
            graph.DrawImage(Properties.Resources.delete, m_deleteBound);
        }
        #endregion Drag & Drop
        #endregion CS Related


        #region HeartThread


        /// <summary>
        /// 心跳断开后的重现连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer3_Tick(object sender, EventArgs e)
        {
            // While heartingFlag is set, each tick returns as long as cpuConfig still reports a
            // connection attempt. After that it clears the flag, writes connect flag 0 and sets
            // commandMode to 100.
            try
            {
                if (heartingFlag)
                {

                    if (cpuConfig.IsConnecting()) return;
                    heartingFlag = false;
                    cpuConfig.WriteConnectFlag(0);
                    commandMode = 100;
                }
            }
            catch (Exception ex)
            {
                // Any exception tears the connection down. It stops the state query thread,
                // cancels the configuration worker, and resets and closes cpuConfig. On the UI
                // thread it then resets the toolbar, returns to edit mode, logs the user out,
                // stops the timer and shows the error.
                heartingFlag = false;
                commandMode = 0;
                StopStateQueryThread(true);
                myDelegateWithoutParameter = delegate
                {
                    if (bgWorker_config != null && bgWorker_config.IsBusy)
                    {
                        bgWorker_config.CancelAsync();
                    }
                };
                Invoke(myDelegateWithoutParameter);

                if (commandMode == 12 || commandMode == 13 ||
                    (commandMode >= 18 && commandMode <= 22))
                    m_bEnd_Task_usrAuthorities = false;

                if (cpuConfig != null)
                {
                    cpuConfig.ResetTransactionID();
                    cpuConfig.Reset();
                    cpuConfig.Close();
                }

                myDelegateWithoutParameter = delegate
                {

                    InitToolBarButtons(-1);
                    if (BGGraph.s_mode != GraphMode.MODE_EDIT)
                    {
                        ResetSetupToDefault(GraphMode.MODE_EDIT);
                    }

                    //更新右侧 用户部分             
                    if (m_bLogon)
                    {
                        SwitchLogStatus(false);
                    }

                    if (timer3.Enabled)
                    {
                        timer3.Stop();
                    }
                    MessageBox.Show(ex.Message);
                };
                Invoke(myDelegateWithoutParameter);
                // Cleared last, after the teardown and the message have run.
                _beingConnecting = false;
            }
        }
        #endregion
    
        #region 读取DTC

        private void tlspbtn_queryHisty_Click(object sender, EventArgs e)
        {
            // A history query runs in connect mode 0, or in connect mode 1 when the baud rate is
            // at least 230400. In mode 1 at 115200 only a baud-rate message is shown, and any
            // other mode does nothing.
            if ((m_bandrate >= 230400 && cpuConfig.ConnectMode == 1)
                || cpuConfig.ConnectMode == 0)
                DoErrorLogQueryTask(true);
            else if (m_bandrate < 230400 && cpuConfig.ConnectMode == 1)
                MessageBox.Show(Properties.Resources.cuBaudRate + m_bandrate.ToString() + Properties.Resources.cuBandLess);
        }
        private void tlspbtn_queryCurr_Click(object sender, EventArgs e)
        {
            // Same baud-rate and connect-mode rule as the history query, but it asks for the
            // current fault log.
            if ((m_bandrate >= 230400 && cpuConfig.ConnectMode == 1)
                || cpuConfig.ConnectMode == 0)
                DoErrorLogQueryTask(false);
            else if (m_bandrate < 230400 && cpuConfig.ConnectMode == 1)
                MessageBox.Show(Properties.Resources.cuBaudRate + m_bandrate.ToString() + Properties.Resources.cuBandLess);
        }
        /// <summary>
        /// 当前项变化后触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_showFltLogInFLQ_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Fills the detail labels from fixed grid columns: 2 timestamp, 3 local time, 4
                // source module, 6 description, 7 group and 8 code. Rows with an empty column 2
                // are skipped. A null CurrentRow, for example after the grid is cleared, throws,
                // and the catch shows the full exception.
                int nIdx = dgv_showFltLogInFLQ.CurrentRow.Index;

                if (dgv_showFltLogInFLQ.Rows[nIdx].Cells[2].Value != null)
                {
                    lbl_descptn_fld_val.Text = dgv_showFltLogInFLQ.Rows[nIdx].Cells[6].Value.ToString();
                    lbl_code_fld_val.Text = dgv_showFltLogInFLQ.Rows[nIdx].Cells[8].Value.ToString();


                    // The code in column 8 is parsed as an integer and looked up in m_errorDict,
                    // whose entry's second item gives the fault type. Codes that are not in the
                    // dictionary are shown as recoverable.
                    if (m_errorDict.ContainsKey(Int32.Parse(dgv_showFltLogInFLQ.Rows[nIdx].Cells[8].Value.ToString())))
                        lbl_faultType_fld_val.Text = m_errorDict[Int32.Parse(dgv_showFltLogInFLQ.Rows[nIdx].Cells[8].Value.ToString())][1].ToString();
                    else
                        lbl_faultType_fld_val.Text = Properties.Resources.recoverable;
                    lbl_timestamp_fld_val.Text = dgv_showFltLogInFLQ.Rows[nIdx].Cells[2].Value.ToString();
                    lbl_localTime_fld_val.Text = dgv_showFltLogInFLQ.Rows[nIdx].Cells[3].Value.ToString();
                    lbl_srcMdl_fld_val.Text = dgv_showFltLogInFLQ.Rows[nIdx].Cells[4].Value.ToString();

                    // Working time is shown only for history queries, as column 2 divided by 1000
                    // in seconds: 12345 becomes "12.345s", using the current culture's decimal
                    // separator. Current queries show "-".
                    if (!cpuConfig.ErrorLog.IsQueryHistory)
                    {
                        lbl_workHours_fld_val.Text = "-";
                    }
                    else
                    { 
                        double d = Int32.Parse(dgv_showFltLogInFLQ.Rows[nIdx].Cells[2].Value.ToString()) / 1000.0;
                        lbl_workHours_fld_val.Text = d.ToString() + "s";
                    }

                    lbl_group_fld_val.Text = dgv_showFltLogInFLQ.Rows[nIdx].Cells[7].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
               
 
            }
        }

        private void treeView_labelCata_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The selected node's Name chooses which user control is loaded.
            LoadUserControl(e.Node.Name);
        }
        #endregion
        #region
        public ModuleType GetMdlTypeByJALRATOName(string sName)
        {
            // Maps four exact product names to module types. Any other name, including null, falls
            // back to TYPE_MC12.
            if (sName == "JALRATO-MC1284ALEC")
                return ModuleType.TYPE_MC12;
            else if (sName == "JALRATO-MC208400E4")
                return ModuleType.TYPE_MC20;
            else if (sName == "JALRATO-IO08420000")
                return ModuleType.TYPE_EX_IO;
            else if (sName == "JALRATO-EN0000S000")
                return ModuleType.TYPE_EX_EN;
            return ModuleType.TYPE_MC12;
        }
        #endregion






        /// <summary>
        /// Switches the UI to English only when it is not already English and the menu item is not
        /// already checked. It refuses, with a different message for each case, while forced
        /// simulation or online monitoring is active, while simulation mode is on, and while the
        /// connect button is disabled. The checks run in that order, so only the first blocking
        /// reason is reported.
        /// </summary>
        private void ToolStripMenuItem_english_Click(object sender, EventArgs e)

        {

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Contains("en"))
            {

                return;

            }

            if (ToolStripMenuItem_english.Checked)
            {

                return;

            }
            if (DORROVAN.BGGraph.s_bForcedSimMode || DORROVAN.BGGraph.s_bOnlineMonitorMode)
            {
                System.Windows.Forms.MessageBox.Show(GarroLix.Properties.Resources.switchLangMessBxOnline);
                return;
            } 
            if (BGGraph.s_bSimulationMode)
            {
                System.Windows.Forms.MessageBox.Show(GarroLix.Properties.Resources.switchLangMessBx);
                return;
            }
            if (!tlspButton_connect.Enabled)
            {
                System.Windows.Forms.MessageBox.Show(GarroLix.Properties.Resources.switchAfterDisconnect);
                return;
            }

            // The two language items are kept mutually exclusive before the shared language
            // setting is changed and the UI is rebuilt through ChangeLang(0).
            ToolStripMenuItem_english.Checked = true;

            ToolStripMenuItem_chinese.Checked = false;

  
            DORROVAN.DAHelper.s_languageType = DORROVAN.LangType.ENGLISH;

            ChangeLang(0);




        }

    }
}
