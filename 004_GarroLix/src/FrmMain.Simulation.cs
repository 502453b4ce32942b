/*
 * Drives the form's hardware tree icons, a set of lookups that pass through to the hardware
 * graphic of the centre panel, and the logic simulation session. Entering simulation runs
 * DoSimulationInitial, which assigns addresses and function codes, generates the CPU function
 * library, copies function-block program bytes, section lengths and connected node pairs into
 * unmanaged buffers for the native InitSimulate call, then frees them. Each step goes through
 * DoSingleGo: it advances m_simulation_time, RunSimulationOnce packs the editor's input node
 * values into 4-byte address/value records and gets the changed outputs back, and the
 * ChangeGraphicAndUpdateView overloads push those values into the editor graphs. Continuous
 * running uses the bgWorker_CS background worker, which DoStartCS starts and DoPauseCS and
 * ExitSimulationMode cancel, with m_bInCS as the shared run flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DORROVAN;
using PrideTro;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using DalvaZa;
using Newtonsoft.Json;

namespace GarroLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Returns the parent's Name, or an empty string when either the argument or its Parent is
        /// null.
        /// </summary>
        public string GetLgcGPParentName(DalvaZa.DalvaZa lgcGP)
        {
            if (lgcGP == null) return "";
            if (lgcGP.Parent != null)
                return lgcGP.Parent.Name;
            return "";
        }

        /// <summary>
        /// Clears the grid info only when the fault log grid exists and holds no rows; a grid that
        /// has rows is left as it is.
        /// </summary>
        public void ResetFaultValues()
        {
            if (this.dgv_showFltLogInFLQ != null)
            {
                if (this.dgv_showFltLogInFLQ.Rows.Count <= 0)
                {
                    this.CleardgvInfo();
                }
            }
        }

        // 硬件设置
        public void LoadHardwareTree()
        {
            // Both module trees must have at least two top-level nodes; they get fixed images 0
            // and 1.
            treeView_mnModule.Nodes[0].ImageIndex = 0;
            treeView_mnModule.Nodes[0].SelectedImageIndex = 0;
            treeView_mnModule.Nodes[1].ImageIndex = 1;
            treeView_mnModule.Nodes[1].SelectedImageIndex = 1;

            treeView_exModule.Nodes[0].ImageIndex = 0;
            treeView_exModule.Nodes[0].SelectedImageIndex = 0;
            treeView_exModule.Nodes[1].ImageIndex = 1;
            treeView_exModule.Nodes[1].SelectedImageIndex = 1;

            // 遍历树
            int i = 0;
            // i is one running image index shared by every level in depth-first order, and j
            // counts second-level nodes. Example: one top node with two children that have 3 and 2
            // leaves gives the top node image 0, the first child 1, its leaves 2–4, the second
            // child 5 and its leaves 6–7, with j choosing lists 0 and then 1.
            int j = 0;
            // 1. 遍历第一层树
            for (int k = 0; k < treeView_element.Nodes.Count; k++)
            {
                treeView_element.Nodes[k].ImageIndex = i;
                treeView_element.Nodes[k].SelectedImageIndex = i;

                i++; // 晋级到下一图片目录
                //  2.遍历第二层树
                for (int l = 0; l < treeView_element.Nodes[k].Nodes.Count; l++)
                {
                    treeView_element.Nodes[k].Nodes[l].ImageIndex = i;
                    treeView_element.Nodes[k].Nodes[l].SelectedImageIndex = i;

                    i++; // 晋级到下一图片目录

                    // m_lstlstElementInfo needs one list per second-level node in traversal order,
                    // and each list needs at least as many entries as that node has children, or
                    // the indexing throws.
                    List<ElementInfo> lstElementInfo = m_lstlstElementInfo[j];
                    j++;

                    // 3&4.遍历第三&四层树
                    for (int m = 0; m < treeView_element.Nodes[k].Nodes[l].Nodes.Count; m++)
                    {
                        treeView_element.Nodes[k].Nodes[l].Nodes[m].ImageIndex = i;
                        treeView_element.Nodes[k].Nodes[l].Nodes[m].SelectedImageIndex = i;

                        i++; // 晋级到下一图片目录

                        // A leaf's text is the module name, with the channel type appended after a
                        // space when the channel type is not empty.
                        if (lstElementInfo[m]._sChannelType != "")
                        {
                            treeView_element.Nodes[k].Nodes[l].Nodes[m].Text = lstElementInfo[m]._sModuleName + " " + lstElementInfo[m]._sChannelType;
                        }
                        else
                        {
                            treeView_element.Nodes[k].Nodes[l].Nodes[m].Text = lstElementInfo[m]._sModuleName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This and the getters below pass straight through to the hardware graphic of the centre
        /// panel and add no logic of their own.
        /// </summary>
        public int[] GetModulePinAddress(string sModuleName, int nModuleId, string[] pinArray)
        {
            return pnlhc_hwc_center.GetHardWareGraphic().GetModulePinAddress(sModuleName, nModuleId, pinArray);
        }

        public PrideTro.ModuleType GetCurrentMainModuleType()
        {
            return pnlhc_hwc_center.GetHardWareGraphic().MainModule.ModuleType;
        }

        public int GetCurrEnModuleCount()
        {
            return pnlhc_hwc_center.GetHardWareGraphic().ENModuleCount;
        }

        public List<int> GetAllEnModuleTotalId()
        {
            return pnlhc_hwc_center.GetHardWareGraphic().GetAllExENModuleTotalId();
        }

        public string GetPinNamesByAddress(byte[] addr)
        {
            // IsValidTOAddress is false only when every byte is zero, so an all-zero address gets
            // "" without a search.
            if (!IsValidTOAddress(addr)) return ""; //全0地址直接返回
            return pnlhc_hwc_center.GetHardWareGraphic().SearchPinNamesByAddrs(addr);
        }

        public string GetTestPinNamesByAddress(byte[] addr)
        {
            // Returns an empty string for every address.
            return "";
        }

        // 返回别名：重命名后的别名应以“本地化代号 + 3位数字”的格式排序。即：	GM001 ，DM001
        public string[] GetRenameByPinName(int mdlIdx, string PinName)
        {
            // 获取管脚别名时，是获取管脚模块中相关管脚

            string pattern = @"[A-Za-z]+\d+"; // 个别通道名可能为数字或为“中文字符+数字”
            // sPinName 为管脚编号，如SPC-EL004400A0，检出内容为字母+4位数字，用管脚来查找别名
            MatchCollection matches = Regex.Matches(PinName, pattern);
            // Only the first run of letters followed by digits is used; for "AB12-C3" that is
            // "AB12". When no such run exists, an empty array is returned, not null, so callers
            // can iterate the result without a null check.
            if (matches.Count == 0)
            {
                string[] rstnull = new string[0];

                return rstnull;
            }
            // mdlIdx indexes ModuleList directly and must be in range for the panel's current
            // module list.
            PrideTro.DevElement currElement = this.pnlhc_hwc_center.GetHardWareGraphic().ModuleList[mdlIdx].FindElementByPinName(matches[0].Value);
            if (currElement != null) return currElement.ReName;
            else
            {
                string[] rstnull = new string[0];

                return rstnull;
            }
        }

        public string GetCurrentMainModuleSNShown()
        {
            return pnlhc_hwc_center.GetHardWareGraphic().MainModule.SerialNumber;
        }
        public string GetCurrentMainModuleInfo()
        {
            return pnlhc_hwc_center.GetHardWareGraphic().GetMainModuleInfo();
        }

        public List<string> GetCurrExModulesInfo()
        {
            return pnlhc_hwc_center.GetHardWareGraphic().GetExModulesInfo();
        }

        public int GetCurrExModulesCount()
        {
            return pnlhc_hwc_center.GetHardWareGraphic().ExModuleCount;
        }

        // Work Item for bad compatibility for MDL-mode as MainCPU
        private void DoCompatibilityForModuleType()
        {
            // Check main module model number
            HardwareGraphic hw = m_prjctCnfg.HardwareGraphic;
            // Walks every module of the project configuration's HardwareGraphic, not the panel's.
            // It rewrites ModelNumber only when both the module type and the exact old model
            // string match one of the three pairs; all other modules keep their values.
            for (int mn = 0; mn < hw.ModuleCount; mn++)
            {
                ModuleType mt = hw[mn].ModuleType;
                if (mt == ModuleType.TYPE_MC12 && hw[mn].ModelNumber == "JALRATO-MC1244ALEC")
                {
                    hw[mn].ModelNumber = "JALRATO-MC1284ALEC";
                }
                else if (mt == ModuleType.TYPE_MC20 && hw[mn].ModelNumber == "JALRATO-MC204400E4")
                { 
                    hw[mn].ModelNumber = "JALRATO-MC208400E4"; 
                }
                else if (mt == ModuleType.TYPE_EX_IO && hw[mn].ModelNumber == "JALRATO-IO08400000")
                { 
                    hw[mn].ModelNumber = "JALRATO-IO08420000"; 
                }
            }
        }

        public bool IsValidTOAddress(byte[] addr)
        {
            // Returns true at the first nonzero byte, so {0,0,5} is valid at index 2. An empty or
            // all-zero array gives false, and a null array throws.
            for (int i = 0; i < addr.Length; i++)
            {
                if (addr[i] != 0x00)
                {
                    return true;
                }
            }
            return false;
        }

        public int GetMdlIdxInSameTypeMdlsByTotalIdx(int nIdxInTotalMdl)
        {
            // 生成地址库的时候，通过不同类型模块的相对索引值转为绝对索引
            return pnlhc_hwc_center.GetHardWareGraphic().GetMdlIdxInSameMdlsByTotalIdx(nIdxInTotalMdl);

        }

        public string GetSoftwareVersionOfMainModuleConn()
        {
            string stringSN = "";
            // ConnectMode 0 reads the version bytes from the selected network device; any other
            // mode reads them from the selected serial device.
            if (cpuConfig.ConnectMode == 0)
            {
                stringSN = CommonDef.BytesToChars(m_netInfoSelectedDev.SfwrVersion);
            }
            else
            {
                stringSN = CommonDef.BytesToChars(m_serialInfoSelectedDev.SfwrVersion);
            }
            return stringSN;
        }

        public void ChangeImageListLan()
        {
            foreach (string s in imageList_element.Images.Keys)
            {
            }
        }


        #region 仿真

        private void SimulationTool_Inital()
        {
            // The step box works in milliseconds: the minimum and the increment are one 4 ms
            // cycle, and the maximum is 86,400,000 ms (24 h), the same cap IsExceedUpperSimTime
            // enforces.
            this.NumUpDown.Minimum = 4;
            this.NumUpDown.Maximum = 24 * 60 * 60 * 1000;
            this.NumUpDown.Increment = 4;
            this.NumUpDown.Size = new Size(100, 24);
            // Mono's tool strip lays every item out at its preferred width, AutoSize or not, and a
            // NumericUpDown there prefers only its arrows' width; the minimum keeps the 100 px.
            this.NumUpDown.MinimumSize = this.NumUpDown.Size;
            // The typed value is committed when the box loses focus, through NumUpDown_Setvalue.
            this.NumUpDown.LostFocus += new EventHandler(NumUpDown_Setvalue);

            ToolStripControlHost host = new ToolStripControlHost(this.NumUpDown);
            // With AutoSize off, the host keeps the size set above. Inserting at index 7 requires
            // tlsp_simulation to already have at least seven items.
            host.AutoSize = false;
            this.tlsp_simulation.Items.Insert(7, host);

            // The font file path is relative to the working directory; GetPrivateFont then looks
            // up the "DS-Digital" family inside this collection.
            priFontCollction.AddFontFile("Resources//DS-DIGII.TTF");

            Font font = GetPrivateFont("DS-Digital", 20);
            tlspLabel_hour.Font = font;
            tlspLabel_min.Font = font;
            tlspLabel_scle.Font = font;
            tlspLabel_ms.Font = font;

            // The labels get fixed widths: 30 px for the two-digit hour, minute and second fields
            // and 40 px for the three-digit milliseconds.
            tlspLabel_hour.AutoSize = false;
            tlspLabel_hour.Size = new Size(30, 24);
            tlspLabel_min.AutoSize = false;
            tlspLabel_min.Size = new Size(30, 24);
            tlspLabel_scle.AutoSize = false;
            tlspLabel_scle.Size = new Size(30, 24);
            tlspLabel_ms.AutoSize = false;
            tlspLabel_ms.Size = new Size(40, 24);

        }

        private Font GetPrivateFont(string p_FontName, float p_size)
        {
            Font ft = null;
            // Takes the first family whose name matches exactly. If none matches, it falls back to
            // a 9 pt system font picked by UI language and ignores p_size.
            foreach (FontFamily ff in priFontCollction.Families)
            {
                if (ff.Name == p_FontName)
                {
                    ft = new Font(ff, p_size);
                    return ft;
                }
            }
            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                ft = new Font("宋体", 9);
            }
            else
            {
                ft = new Font("Arial", 9);
            }
            return ft;
        }

        public bool EnterSimulationMode()
        {
            // 通道级的版本号、地址库版本号均已在创建cpu时判断
            this._allowAddInfo = m_simulationHlpr != null && CommonDef.HigherThanVersionReferenced(m_simulationHlpr.GetVersion_SimulateFuncPck(), "1.0.0.0");

            bool bSimulationInital = this.DoSimulationInitial();
            // If initialisation fails, the UI stays in edit mode and false is returned; the error
            // message has already been shown.
            if (bSimulationInital)
            {
                EnableMainFrameControl(false);
                Simulation_Tool_state_Display(true);
                this.m_dalvaZaMngr.SimulationModeSwitch_logicEditor(true);
                // The editor switches into simulation mode before the graph colours of logic unit
                // 0 are recorded.
                m_dalvaZaMngr.RecordCurrIOGraphClrOfEditing(0);

                this.tlspButton_simulation.Text = Properties.Resources.lgcSimulationStop;
                this.tlspButton_simulation.ToolTipText = Properties.Resources.lgcSimulationStop;
            }

            return bSimulationInital;
        }

        public void ExitSimulationMode()
        {
            // The continuous run is stopped first by clearing m_bInCS and cancelling the worker.
            // The 20 ms sleep only gives the worker time to notice; it does not wait for it to
            // finish.
            if (this.m_bInCS)
            {
                this.m_bInCS = false;
                if (this.bgWorker_CS != null && this.bgWorker_CS.IsBusy)
                {
                    this.bgWorker_CS.CancelAsync();
                    System.Threading.Thread.Sleep(20);
                }
            }

            // Node simulation values and dynamic strings of the MPU unit are reset before the
            // graphs are repainted, so the editor shows cleared values after leaving simulation
            // mode.
            this.m_dalvaZaMngr.ResetAllNodesSimValues(LogicUnitType.MPU, 0);
            this.m_dalvaZaMngr.ResetAllFbDynamicStrings(LogicUnitType.MPU);
            EnableMainFrameControl(true);
            Simulation_Tool_state_Display(false);

            this.m_dalvaZaMngr.UpdateAllGraphsPatternInSim(0, -1);
            this.m_dalvaZaMngr.SimulationModeSwitch_logicEditor(false);

            this.tlspButton_simulation.Text = Properties.Resources.lgcSimulationStart;
            this.tlspButton_simulation.ToolTipText = Properties.Resources.lgcSimulationStart;

            System.Threading.Thread.Sleep(20);
            // m_simulationHlpr is used without a null check here; a successful entry has already
            // checked it in DoSimulationInitial.
            if (m_simulationHlpr.ResetSimulate() != 0)
            {
                MessageBox.Show(Properties.Resources.lgcSimulationErr0, Properties.Resources.prompt);
            }
        }

        public bool DoSimulationInitial()
        {
            PrideTro.HardwareGraphic hwGph = this.pnlhc_hwc_center.GetHardWareGraphic();

            this.m_dalvaZaMngr.MnMdlModeWhenDnLoading = (int)GetCurrentMainModuleType();

            // The address library and the element addresses are applied to the panel's hardware
            // graphic before the function codes, and all of this happens before the CPU function
            // library is generated.
            HardGraphicAddressManager.SetGraphicAddress(hwGph, this.m_dsAddrLibHelper);
            hwGph.CalcElementAddress();
            HardGraphicAddressManager.SetGraphicFuncCode(hwGph, this.m_dsAddrLibHelper);

            //  Generate function program
            int iRet = this.cpuConfig.GenerateCpuFuncLibrary(true);

            if (iRet != 0)
            {
                // Only return codes 1 and 2 get a specific message; any other nonzero code returns
                // false without a prompt.
                if (iRet == 1)
                {
                    MessageBox.Show(Properties.Resources.lgcSimulationErr1, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (iRet == 2)
                {
                    MessageBox.Show(Properties.Resources.lgcSimulationErr2, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return false;
            }

            // The helper is checked only after the library has been generated, so generation runs
            // even when no helper exists.
            if (m_simulationHlpr == null)
            {
                MessageBox.Show(Properties.Resources.lgcSimulationErr3, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            this._nFbCount = cpuConfig.GetAllFbCountForSimulation();
            // A negative function-block count means the count failed, and zero means there is
            // nothing to simulate; both abort. The count also sizes the section-length arrays
            // below.
            if (this._nFbCount < 0)
            {
                MessageBox.Show(Properties.Resources.lgcSimulationErr3, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (this._nFbCount == 0)
            {
                MessageBox.Show(Properties.Resources.lgcSimulationErr4, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // The constant-1 node is set to 1 before native initialisation; DoResetSim sets it
            // again after a reset.
            m_dalvaZaMngr.SetConstant1NodeValue(LogicUnitType.MPU, 1);

            // 初始化仿真参数
            SimulateInit_s st_simuinit = new SimulateInit_s();

            // 功能块参数
            int nFBFuncLen = 0;
            // The size call fills one short per function block and returns the total program byte
            // length, which sizes the program byte array and its unmanaged buffer; the section
            // lengths take _nFbCount × 2 bytes.
            short[] arrFbLenth = new short[this._nFbCount];
            st_simuinit.ProSectionLens = Marshal.AllocHGlobal(this._nFbCount * sizeof(short));
            cpuConfig.GetConditionParasForSimulation_fbSizeArray(ref arrFbLenth, out nFBFuncLen);
            Marshal.Copy(arrFbLenth, 0, st_simuinit.ProSectionLens, this._nFbCount);

            byte[] outFbBytes = new byte[nFBFuncLen];
            st_simuinit.Pro = Marshal.AllocHGlobal(nFBFuncLen);
            cpuConfig.GetConditionParasForSimulation_fbArray(ref outFbBytes);
            Marshal.Copy(outFbBytes, 0, st_simuinit.Pro, nFBFuncLen);

            // 连接节点参数
            int nEqlNodePairsLen = cpuConfig.GetEqlNodePairsCountForSimulation();
            st_simuinit.KeyValuePairs = IntPtr.Zero;
            // Each connected pair is two UInt16 values, 4 bytes, so 5 pairs give 20 bytes
            // allocated and copied. With no pairs the pointer stays IntPtr.Zero, and freeing it
            // below does nothing.
            if (nEqlNodePairsLen > 0) // 部分工程的连接节点个数可能等于0
            {
                byte[] outEqlNodePairsBytes = new byte[nEqlNodePairsLen * 4];
                cpuConfig.GetConditionParasForSimulation_EqlNPBytesArr(ref outEqlNodePairsBytes);

                st_simuinit.KeyValuePairs = Marshal.AllocHGlobal(nEqlNodePairsLen * sizeof(UInt16) * 2);
                Marshal.Copy(outEqlNodePairsBytes, 0, st_simuinit.KeyValuePairs, nEqlNodePairsLen * 2 * 2);
            }

            // ProNum and KeyValuePairsNum are truncated to ushort, and Crc is passed as 0.
            st_simuinit.ProNum = (ushort)_nFbCount;
            st_simuinit.ProLen = (uint)nFBFuncLen;
            st_simuinit.Crc = 0;
            st_simuinit.KeyValuePairsNum = (ushort)nEqlNodePairsLen;

            iRet = this.m_simulationHlpr.InitSimulate(ref st_simuinit);
            // All three unmanaged buffers are freed right after InitSimulate, whatever it
            // returned, so they are valid only for the duration of that call.
            Marshal.FreeHGlobal(st_simuinit.ProSectionLens);
            st_simuinit.ProSectionLens = IntPtr.Zero;
            Marshal.FreeHGlobal(st_simuinit.Pro);
            st_simuinit.Pro = IntPtr.Zero;
            Marshal.FreeHGlobal(st_simuinit.KeyValuePairs);
            st_simuinit.KeyValuePairs = IntPtr.Zero;

            if (iRet != 0)
            {
                MessageBox.Show(Properties.Resources.lgcSimulationErr5, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        private void ResetSimulaionValues()
        {
            // Stops the continuous-run flag, re-enables every step control, zeroes the elapsed
            // time and its display, and puts the step box back at 4 ms.
            this.m_bInCS = false;
            this.tlspButton_start.Image = Properties.Resources.simulation_start;
            this.tlspButton_TMs4.Enabled = true;
            this.tlspButton_TMs20.Enabled = true;
            this.tlspButton_TMs40.Enabled = true;
            this.tlspButton_TMs200.Enabled = true;
            this.tlspButton_TMs400.Enabled = true;
            this.NumUpDown.Enabled = true;
            this.tlspButton_singleGo.Enabled = true;
            this.tlspButton_rest.Enabled = true;

            this.m_simulation_time = 0;
            tlspLabel_hour.Text = "00";
            tlspLabel_min.Text = "00";
            tlspLabel_scle.Text = "00";
            tlspLabel_ms.Text = "000";
            this.NumUpDown.Value = 4;

            this.tlspButton_start.Text = Properties.Resources.runUppercase;
        }

        private void Simulation_Tool_state_Display(bool bShow)
        {
            // Showing the toolbar always resets it first; hiding it only clears m_bInCS and leaves
            // the time and controls as they are.
            if (bShow)
            {
                ResetSimulaionValues();
                this.tlsp_simulation.Visible = true;
            }
            else
            {
                this.m_bInCS = false;
                this.tlsp_simulation.Visible = false;
            }
        }

        private void EnableMainFrameControl(bool bEnable)
        {
            // Turns the same five editing controls on or off together, so page and rename edits
            // are locked during simulation.
            if (bEnable)
            {
                tlspButton_addPage.Enabled = true;
                tlspButton_delPage.Enabled = true;
                tlsp_reName.Enabled = true;
                tlsp_record.Enabled = true;
                tlspButton_errorCheck.Enabled = true;
            }
            else
            {
                tlspButton_addPage.Enabled = false;
                tlspButton_delPage.Enabled = false;
                tlsp_reName.Enabled = false;
                tlsp_record.Enabled = false;
                tlspButton_errorCheck.Enabled = false;
            }
        }

        public void DoStartCS()
        {
            // The check adds 4 ms, one minimum cycle, to the current time; if even that would pass
            // 24 h, the run never starts.
            if (this.IsExceedUpperSimTime(this.m_simulation_time + 4))
            {
                MessageBox.Show(Properties.Resources.lgcSimulationErr6, Properties.Resources.prompt);
                return;
            }

            this.tlspButton_TMs4.Enabled = false;
            this.tlspButton_TMs20.Enabled = false;
            this.tlspButton_TMs40.Enabled = false;
            this.tlspButton_TMs200.Enabled = false;
            this.tlspButton_TMs400.Enabled = false;
            this.NumUpDown.Enabled = false;
            this.tlspButton_singleGo.Enabled = false;
            this.tlspButton_rest.Enabled = false;

            // m_bInCS is set before the worker starts. If the worker is already busy it is not
            // started again, and only the flag and the controls change.
            this.m_bInCS = true;
            this.tlspButton_start.Image = Properties.Resources.simulation_stop;
            this.tlspButton_start.Text = Properties.Resources.stopUppercase;
            if (!bgWorker_CS.IsBusy)
            {
                this.bgWorker_CS.RunWorkerAsync();
            }
        }

        public void DoPauseCS(bool bWait)
        {
            if (this.m_bInCS) this.m_bInCS = false;

            // bWait is forced to true whenever a busy worker is cancelled, so the caller's false
            // skips the 20 ms sleep only when nothing was running.
            if (this.bgWorker_CS != null && this.bgWorker_CS.IsBusy)
            {
                this.bgWorker_CS.CancelAsync();
                bWait = true;
            }

            if (bWait)
            {
                System.Threading.Thread.Sleep(20);
            }

            this.tlspButton_TMs4.Enabled = true;
            this.tlspButton_TMs20.Enabled = true;
            this.tlspButton_TMs40.Enabled = true;
            this.tlspButton_TMs200.Enabled = true;
            this.tlspButton_TMs400.Enabled = true;
            this.NumUpDown.Enabled = true;
            this.tlspButton_singleGo.Enabled = true;
            this.tlspButton_rest.Enabled = true;
            this.tlspButton_start.Image = Properties.Resources.simulation_start;
            this.tlspButton_start.Text = Properties.Resources.runUppercase;
        }

        public void StopSS()
        {
            // Resets the native simulation and restores the step controls, but unlike DoResetSim
            // it keeps m_bInCS, the elapsed time and the node values.
            m_simulationHlpr.ResetSimulate();
            this.tlspButton_TMs4.Enabled = true;
            this.tlspButton_TMs20.Enabled = true;
            this.tlspButton_TMs40.Enabled = true;
            this.tlspButton_TMs200.Enabled = true;
            this.tlspButton_TMs400.Enabled = true;
            this.NumUpDown.Enabled = true;
            this.tlspButton_singleGo.Enabled = true;
            this.tlspButton_rest.Enabled = true;
            this.tlspButton_start.Image = Properties.Resources.simulation_start;
            this.tlspButton_start.Text = Properties.Resources.runUppercase;
        }

        public void DoResetSim()
        {
            // Clears MPU node values and dynamic strings, repaints, deselects graph items and
            // refreshes unit 0 before the constant-1 node is set back to 1, so the redraw does not
            // show that node at its restored value.
            m_dalvaZaMngr.ResetAllNodesValue(LogicUnitType.MPU, 0);
            m_dalvaZaMngr.ResetAllFbDynamicStrings(LogicUnitType.MPU);
            m_dalvaZaMngr.UpdateAllGraphsPatternInSim(0, -1);

            m_dalvaZaMngr.UnSelectAllGraphItemInOneLgcUnitInSimMode(LogicUnitType.MPU);
            m_dalvaZaMngr.RefreshGraphicViewOfOneLgcUnit(0);

            this.m_dalvaZaMngr.SetConstant1NodeValue(LogicUnitType.MPU, 1);

            ResetSimulaionValues();
            // The native reset runs last; a nonzero result only shows a prompt, and the UI stays
            // reset.
            if (m_simulationHlpr.ResetSimulate() != 0)
            {
                MessageBox.Show(Properties.Resources.lgcSimulationErr0, Properties.Resources.prompt);
            }
        }


        /// <param name="outputAddrToValDict">Store the changed simulation data which returned from dll, given input value is always necessary.</param>
        public int RunSimulationOnce(int nTotalSimTime, out Dictionary<int,int> outputAddrToValDict, out string sInputParas, out string sOutputParas)
        {
            // The outputs are set first, so every early return leaves a null dictionary and empty
            // strings; -1 means there were no input nodes to send.
            outputAddrToValDict = null;
            sInputParas = "";
            sOutputParas = "";

            DicOfAddressAndValue[] inputAddrToValDictInitial = m_dalvaZaMngr.GetInputNodeParasToSim(0);
            if (inputAddrToValDictInitial == null || inputAddrToValDictInitial.Length == 0) return -1;

            // Each input goes out as a 4-byte record at offset 4·i. sInputParas lists
            // "address#value#" pairs, so inputs (10,1) and (12,0) give "10#1#12#0#".
            ushort wLength = (ushort)inputAddrToValDictInitial.Length;
            SimulateParas_s inputData = new SimulateParas_s();
            inputData.NumOfDic = wLength;
            inputData.Dic = Marshal.AllocHGlobal(4 * (int)wLength);
            byte[] szInputParasData = new byte[4 * wLength];
            for (int i = 0; i < wLength; i++)
            {
                Array.Copy(SimulationHelper.StructToBytes(inputAddrToValDictInitial[i]), 0, szInputParasData, i * 4, 4);
                sInputParas += inputAddrToValDictInitial[i].Address.ToString() + "#" + inputAddrToValDictInitial[i].Value.ToString() + "#";
            }
            Marshal.Copy(szInputParasData, 0, inputData.Dic, 4 * wLength);

            SimulateParas_s abDataOutput = new SimulateParas_s();
            // The output buffer has a fixed size of 16 × 500 = 8000 bytes, which holds 2000
            // records at the 4-byte stride read below; the native call sets NumOfDic.
            abDataOutput.Dic = Marshal.AllocHGlobal(16 * 500);

            // nTotalSimTime is the cumulative time since reset, not the step length; DoSingleGo
            // passes m_simulation_time.
            int iRet = this.m_simulationHlpr.RunSimulate(inputData, ref abDataOutput, (uint)nTotalSimTime);
            Marshal.FreeHGlobal(inputData.Dic);
            // A nonzero native code is returned unchanged; GetSimRunCodeString maps 1–4 to
            // specific messages.
            if (iRet != 0)
            {
                Marshal.FreeHGlobal(abDataOutput.Dic);
                return iRet;
            }
            if (abDataOutput.NumOfDic <= 0)
            {
                Marshal.FreeHGlobal(abDataOutput.Dic);
                return 7001;  // 无法接收dll仿真输出结果
            }

            // The extra function-block values are fetched into _lgcSimulationFbInfoToValDict only
            // when _allowAddInfo is true; the parameterless ChangeGraphicAndUpdateView later
            // applies them.
            if (_allowAddInfo)
            {
                m_simulationHlpr.GetAddInforSimulate(this._nFbCount, this._lgcSimulationFbInfoToValDict);
            }

            outputAddrToValDict = new Dictionary<int, int>(abDataOutput.NumOfDic);
            for (int j = 0; j < abDataOutput.NumOfDic; j++)
            {
                DicOfAddressAndValue abData_temp = new DicOfAddressAndValue();
                // Record j holds its address at byte 4j and its value at 4j+2, so j=3 reads bytes
                // 12–13 and 14–15. Each signed 16-bit read is cast to ushort, so 0xFFFF becomes
                // 65535.
                abData_temp.Address = (ushort)Marshal.ReadInt16(abDataOutput.Dic, 4 * j);
                abData_temp.Value = (ushort)Marshal.ReadInt16(abDataOutput.Dic, 4 * j + 2);

                // Dictionary.Add throws ArgumentException if the native output repeats an address.
                outputAddrToValDict.Add(abData_temp.Address, abData_temp.Value);
                sOutputParas += abData_temp.Address.ToString() + "#" + abData_temp.Value.ToString() + "#";
            }
            Marshal.FreeHGlobal(abDataOutput.Dic);

            if (outputAddrToValDict.Count <= 0)
            {
                // 7001 and 7002 both map to the same user message in GetSimRunCodeString.
                return 7002;// 仿真输出结果不正确
            }

            return 0;
        }

        public void ChangeGraphicAndUpdateView(Dictionary<int, int> outputAddrToValDict,
                    bool bInputChanged, bool bOutputChanged)
        {
            if (outputAddrToValDict == null || outputAddrToValDict.Count <= 0) return;

            // The non-short-circuit | evaluates both flags, and the update runs when either is
            // true. A null or empty dictionary returns earlier without touching the graphs.
            if (bInputChanged | bOutputChanged)
            {
                m_dalvaZaMngr.UpdateAllNodesValParaReturnedInSim(0, outputAddrToValDict, bInputChanged, bOutputChanged);
                m_dalvaZaMngr.UpdateAllGraphsPatternInSim(0, -1);
            }
        }

        public void ChangeGraphicAndUpdateView( )
        {
            // Applies the stored function-block values and does nothing when that dictionary is
            // null or empty.
            if (this._lgcSimulationFbInfoToValDict == null || this._lgcSimulationFbInfoToValDict.Count <= 0) return;
      
            m_dalvaZaMngr.UpdateAllFbDynamicDataReturnedInOnline(0, this._lgcSimulationFbInfoToValDict);
            m_dalvaZaMngr.UpdateAllGraphsPatternInSim(0, -1);
        }


        #region 仿真时间条的功能实现
        public bool IsExceedUpperSimTime(long simTime)
        {
            // The comparison is strictly greater, so exactly 86,400,000 ms is still allowed.
            if (simTime > 24 * 60 * 60 * 1000) return true; // 时间超过了24小时，需要发出提示，并不再执行后续动作

            return false;
        }

        public void DoSingleGo(int nTimeSpans)
        {
            int temp_time = m_simulation_time + nTimeSpans;
            // The check happens before the time advances, so a rejected step leaves
            // m_simulation_time unchanged. Example: 86,399,996 + 4 passes, and 86,399,996 + 8 is
            // refused.
            if (IsExceedUpperSimTime(temp_time))
            {
                MessageBox.Show(Properties.Resources.lgcSimulationErr6, Properties.Resources.prompt);
                return;
            }

            m_simulation_time += nTimeSpans;
            Dictionary<int,int> outputAddrToValDict = null;
            string sInputParas, sOutputParas;
            int iRet = RunSimulationOnce(m_simulation_time, out outputAddrToValDict, out sInputParas, out sOutputParas);
            // After a native error the advanced time stays as it is and the view updates still
            // run; with a null dictionary the first overload returns at once.
            if (iRet != 0)  // 仿真结果异常
            {
                MessageBox.Show(GetSimRunCodeString(iRet));
            }
            ChangeGraphicAndUpdateView(outputAddrToValDict, true, true);
            ChangeGraphicAndUpdateView();
            
            // Example: 3,725,004 ms splits into 1 h, 2 min, 5 s and 4 ms and shows as 01 02 05
            // 004. At exactly the 24 h cap, Hours reads 0 because whole days move into Days.
            TimeSpan ts2 = TimeSpan.FromMilliseconds(m_simulation_time);
            tlspTime_Set(ts2.Hours, ts2.Minutes, ts2.Seconds, ts2.Milliseconds);
        }

        private void tlspTime_Set(long simulation_time1)
        {
        }
        private void tlspTime_Set(int simulation_time_hour,int simulation_time_min,int simulation_time_scle,int simulation_time_ms)
        {
            // Hours, minutes and seconds are padded to two digits and milliseconds to three,
            // matching the label widths set in SimulationTool_Inital.
            tlspLabel_hour.Text = simulation_time_hour.ToString().PadLeft(2, '0');
            tlspLabel_min.Text = simulation_time_min.ToString().PadLeft(2, '0');
            tlspLabel_scle.Text = simulation_time_scle.ToString().PadLeft(2, '0');
            tlspLabel_ms.Text = simulation_time_ms.ToString().PadLeft(3, '0');
        }
        #endregion

        private string GetSimRunCodeString(int nStatus)
        {
            string sMsg;
            // Codes 1–4 map to their own messages, 7001 and 7002 share one message, and every
            // other code falls back to a general message.
            switch (nStatus)
            {
                case 1:
                    sMsg = Properties.Resources.lgcSimulationErr7;
                    break;
                case 2:
                    sMsg = Properties.Resources.lgcSimulationErr8;
                    break;
                case 3:
                    sMsg = Properties.Resources.lgcSimulationErr9;
                    break;
                case 4:
                    sMsg = Properties.Resources.lgcSimulationErr10;
                    break;
                case 7001:
                case 7002:
                    sMsg = Properties.Resources.lgcSimulationErr11;
                    break;
                default:
                    sMsg = Properties.Resources.lgcSimulationErr12;
                    break;
            }
            return sMsg;
        }

        #endregion

        public bool IsActiveWindow()
        {
            // user32 exists on Windows only; elsewhere the active form stands for the foreground window.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return Form.ActiveForm == this;
            IntPtr hWnd = GetForegroundWindow();
            StringBuilder sbTitle = new StringBuilder(256);
            GetWindowText(hWnd, sbTitle, 256);
            if (sbTitle.Length > 0 && sbTitle.ToString().Equals(this.Text.ToString()))
            {
                return true;
            }
            return false;
        }

        public long MaxPaperID_MPU
        {
            get { return m_lMaxPaperID_MPU; }
            set { m_lMaxPaperID_MPU = value; }
        }

        public long MaxPaperID_EPU
        {
            get { return m_lMaxPaperID_EPU; }
            set { m_lMaxPaperID_EPU = value; }
        }

        public void InitialSourceDataOfLogicEdit()
        {
            // Loads the MPU sources first (built-in inputs, the unit itself, built-in outputs,
            // diagnose inputs), then the same four groups for the EPU, and finally sets up the
            // error list.
            InitialSourceDataOfLogicEdit_InputBuildin_MPU();
            InitialSourceDataOfLogicEdit_MPU();
            InitialSourceDataOfLogicEdit_OutputBuildin_MPU();
            InitialSourceDataOfLogicEdit_DiagnoseInputBuildin_MPU();
            InitialSourceDataOfLogicEdit_InputBuildin_EPU();
            InitialSourceDataOfLogicEdit_EPU();
            InitialSourceDataOfLogicEdit_OutputBuildin_EPU();
            InitialSourceDataOfLogicEdit_DiagnoseOnputBuildin_EPU();
            InitErrorListView();
        }

        public void InitErrorListView()
        {
            // The last column is widened to the full list width, and 16×16 error symbol images are
            // attached as the list's small images.
            listView_error_logicEditor.Columns[listView_error_logicEditor.Columns.Count - 1].Width = listView_error_logicEditor.Size.Width;
            imageList_errorSymbols.ImageSize = new Size(16, 16);
            imageList_errorSymbols.Images.Add(Properties.Resources.errorsymbol);
            listView_error_logicEditor.SmallImageList = imageList_errorSymbols;
        }
    }
}
