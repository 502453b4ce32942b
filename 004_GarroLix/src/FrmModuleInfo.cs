/*
 * Shows a device module's identification values on one tab and, for one specific model number, a
 * second tab that edits a multi-master configuration object in place. Callers must pass the
 * configurations through SetMultiMstrCfg before the form loads, because Load calls UpdateCfgUI,
 * which pushes the stored values into the checkbox and combo boxes. From then on the control
 * handlers write every change straight back into that same object and count it in _nChange.
 * Closing with OK validates the edited values against the previous snapshot, the
 * system-independent RS485 baud rate and the logic editor's use of master results, and any failed
 * check keeps the form open. Closing with Cancel asks before pending changes are dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrideTro;

namespace GarroLix
{
    public class FrmModuleInfo : Form
    {
        /// <summary>
        /// The configuration being edited; handlers mutate it directly, so the object a caller gets
        /// from GetMultiMasterCfg already holds the user's changes, even after Cancel.
        /// </summary>
        MultiMasterModeConfig m_multiMstrCfg;
        /// <summary>
        /// Counts change events, including those raised when the code itself sets control values;
        /// Load resets it after the initial fill so only later edits make Cancel ask for
        /// confirmation.
        /// </summary>
        int _nChange = 0;
        /// <summary>
        /// Left null by the parameterless constructor, in which case the closing check on master
        /// results is skipped.
        /// </summary>
        LogicEditGraphicManager m_lgcEditMngr = null;
        /// <summary>
        /// Replaced by the instance passed to SetMultiMstrCfg; only its RS485BaudRate is read, on
        /// closing with OK.
        /// </summary>
        SystemIndependentConfig m_systemIndependentConfig = new SystemIndependentConfig();
        /// <summary>
        /// Snapshot compared against m_multiMstrCfg on closing; it must be set through
        /// SetMultiMstrCfg before the user confirms with OK.
        /// </summary>
        MultiMasterModeConfig m_oldMultiMstrCfg = null;

        public FrmModuleInfo()
        {
            InitializeComponent();            
        }

        public FrmModuleInfo(DevModule devModule, LogicEditGraphicManager lgcEditMngr)
        {
            InitializeComponent();
            
            this.lbModelNumber.Text = devModule.ModelNumber;
            this.lbSoftwareVersion.Text = devModule.SoftwareVersion;
            this.lbHardwareVersion.Text = devModule.HardwardVersion;
            this.lbSN.Text = devModule.SerialNumber;
            this.lbProductVersion.Text = devModule.ProductVersion;

            // Only an exactly empty version string gets the fixed fallback text.
            if(devModule.UpperComputerVersion == "")
            {
                this.lbUpperComputerVersion.Text = "1.0.26";
            }
            else
            {
                this.lbUpperComputerVersion.Text = devModule.UpperComputerVersion;
            }

            m_lgcEditMngr = lgcEditMngr;

            // Setting a TabPage's Parent to null removes it from the tab control, so only this one
            // model number sees the multi-master tab and every other module gets just the
            // information page.
            if (devModule.ModelNumber == "JALRATO-MC208400E4")
            {
                this.tabPage2.Parent = (TabControl)tabControl1;
            }
            else
            {
                this.tabPage2.Parent = null;
            }
        }

        public MultiMasterModeConfig GetMultiMasterCfg()
        {
            return m_multiMstrCfg;
        }

        /// <summary>
        /// If oldMultiMstrCfg is the same object as multiMstrCfg, the change check on closing can
        /// never find a difference.
        /// </summary>
        public void SetMultiMstrCfg(MultiMasterModeConfig multiMstrCfg, MultiMasterModeConfig oldMultiMstrCfg, SystemIndependentConfig sysIndpndntCfg)
        {
            m_multiMstrCfg = multiMstrCfg;
            m_oldMultiMstrCfg = oldMultiMstrCfg;
            m_systemIndependentConfig = sysIndpndntCfg;
        }

        private void FrmModuleInfo_Load(object sender, EventArgs e)
        {
            this.ShowIcon = false;

            UpdateCfgUI();

            // UpdateCfgUI sets checkbox and combo values, which raises the change handlers and
            // increments _nChange; resetting it here keeps that initial fill from counting as a
            // user edit.
            _nChange = 0;
        }

        /// <summary>
        /// When enabled, UpdateUI_enableMultiMstrMode also reselects the stored rate, count and id,
        /// which raises further handlers.
        /// </summary>
        private void chckBx_multiMainMdl_CheckedChanged(object sender, EventArgs e)
        {
            _nChange++;

            if (chckBx_multiMainMdl.Checked == true)
            {
                m_multiMstrCfg.MultiMasterModeEnable = true;
                UpdateUI_enableMultiMstrMode(true);
            }
            else
            {
                m_multiMstrCfg.MultiMasterModeEnable = false;
                UpdateUI_enableMultiMstrMode(false);
            }
        }

        /// <summary>
        /// Turning the rate off leaves Rs485BRateCfgd unchanged, and turning it back on reselects
        /// that stored rate through UpdateUI_EnableRs485.
        /// </summary>
        private void chckBx_485Raud_CheckedChanged(object sender, EventArgs e)
        {
            _nChange++;

            bool bEnable = chckBx_485Raud.Checked;
            comb_rs485.Enabled = bEnable;
            m_multiMstrCfg.IsRs485BRateCfgd = bEnable;            
            
            UpdateUI_EnableRs485(bEnable);
        }

        /// <summary>
        /// The index maps through GetBaudRValue; a cleared selection (-1) stores 0.
        /// </summary>
        private void comb_rs485_SelectedIndexChanged(object sender, EventArgs e)
        {
            _nChange++;

            int nIdx = comb_rs485.SelectedIndex;

            if (nIdx > -1)
            {
                m_multiMstrCfg.Rs485BRateCfgd = GetBaudRValue(nIdx);
            }
            else
            {
                m_multiMstrCfg.Rs485BRateCfgd = 0;
            }
        }

        /// <summary>
        /// Index n stands for n + 2 masters, so index 0 means 2 and the last index, 14, means 16.
        /// The current id is then rechecked so the error tip follows the range 0 to MasterCount -
        /// 1; for example, count 3 with id 3 shows the tip.
        /// </summary>
        private void comb_masterCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            _nChange++;

            int nIdx = comb_masterCount.SelectedIndex;

            if (nIdx > -1)
            {
                m_multiMstrCfg.MasterCount = nIdx + 2;

                if (m_multiMstrCfg.CurrMasterId < 0 || m_multiMstrCfg.CurrMasterId >= m_multiMstrCfg.MasterCount)
                {
                    label_errTip.Text = GarroLix.Properties.Resources.masterOutRange;
                    label_errTip.BackColor = Color.Red;
                    label_errTip.Visible = true;
                }
                else
                {
                    label_errTip.Visible = false;
                }
            }
            else
            {
                // With no selection the count becomes 0, so any id of zero or above is out of
                // range and only an unset id (-1) hides the tip.
                m_multiMstrCfg.MasterCount = 0;

                if (m_multiMstrCfg.CurrMasterId >= 0)
                {
                    label_errTip.Text = GarroLix.Properties.Resources.masterOutRange;
                    label_errTip.BackColor = Color.Red;
                    label_errTip.Visible = true;
                }
                else
                {
                    label_errTip.Visible = false;
                }
            }
        }

        /// <summary>
        /// The index equals the master id (0 to 15), and no selection stores -1, which is always
        /// out of range. This is the same test as HaveError, so the tip shows exactly when OK would
        /// be refused by that check.
        /// </summary>
        private void comb_currMasterNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            _nChange++;

            int nIdx = comb_currMasterNo.SelectedIndex;

            if (nIdx > -1)
            {
                m_multiMstrCfg.CurrMasterId = nIdx;
            }
            else
            {
                m_multiMstrCfg.CurrMasterId = -1;
            }
            
            if (m_multiMstrCfg.CurrMasterId >= m_multiMstrCfg.MasterCount || m_multiMstrCfg.CurrMasterId < 0)
            {
                label_errTip.Text = GarroLix.Properties.Resources.masterOutRange;
                label_errTip.BackColor = Color.Red;
                label_errTip.Visible = true;
            }
            else
            {
                label_errTip.Visible = false;
            }
        }

        /// <summary>
        /// The configuration panel is disabled while DORROVAN.BGGraph.s_mode is MODE_RUN, so
        /// nothing can be edited then.
        /// </summary>
        public void UpdateCfgUI()
        {
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
            {
                pnl_page2.Enabled = false;
            }
            else
            {
                pnl_page2.Enabled = true;
            }

            chckBx_multiMainMdl.Checked = m_multiMstrCfg.MultiMasterModeEnable;

            // Setting Checked raises CheckedChanged only when the value differs, so this call
            // covers the case where the checkbox already matched and no handler ran.
            UpdateUI_enableMultiMstrMode(chckBx_multiMainMdl.Checked);
        }

        /// <summary>
        /// When enabled, copies the stored RS485 flag, master count and current id into the
        /// controls; each assignment that changes a control raises its handler, which writes the
        /// same value back and updates the error tip. When disabled, only the count and id controls
        /// and their labels are hidden, and the stored values and RS485 controls stay as they are.
        /// </summary>
        public void UpdateUI_enableMultiMstrMode(bool bEnable)
        {
            if (bEnable == true)
            {
                chckBx_485Raud.Checked = m_multiMstrCfg.IsRs485BRateCfgd;
                UpdateUI_EnableRs485(m_multiMstrCfg.IsRs485BRateCfgd);

                // The count is selected before the id, so the id handler's range check runs
                // against the restored count. A stored count outside 2..16 maps to -1 and clears
                // the selection; the handler then stores 0, but only if the index actually
                // changed.
                comb_masterCount.SelectedIndex = GetMasterCountIdx(m_multiMstrCfg.MasterCount);
                comb_currMasterNo.SelectedIndex = GetCurrMasterIdx(m_multiMstrCfg.CurrMasterId);

                comb_masterCount.Visible = true;
                comb_currMasterNo.Visible = true;
                label7.Visible = true;
                label8.Visible = true;
                lbl_infoTip.Visible = true;
            }
            else
            {      
                comb_masterCount.Visible = false;
                comb_currMasterNo.Visible = false;
                label7.Visible = false;
                label8.Visible = false;
                lbl_infoTip.Visible = false;
            }
        }

        /// <summary>
        /// This also increments _nChange, so restoring the rate during the initial fill counts
        /// until Load resets it. When disabled, the combo keeps its last selection and is only
        /// greyed out.
        /// </summary>
        private void UpdateUI_EnableRs485(bool bEnable)
        {
            _nChange++;

            if (bEnable == true)
            {
                comb_rs485.SelectedIndex = GetBaudRIdx(m_multiMstrCfg.Rs485BRateCfgd);
                comb_rs485.Enabled = true;
            }
            else
            {
                comb_rs485.Enabled = false;
            }
        }

        /// <summary>
        /// This is the inverse of GetBaudRValue: BaudRate_9600 gives 0, BaudRate_19200 gives 1 and
        /// BaudRate_38400 gives 2. Any other value, including the 0 stored for an unconfigured
        /// rate, gives -1, which clears the combo.
        /// </summary>
        private int GetBaudRIdx(int nBaudRValue)
        {
            if (nBaudRValue == (int)HardwardVersionCompatibility.MasterCfgRS485BRate.BaudRate_9600)
            {
                return 0;
            }
            else if (nBaudRValue == (int)HardwardVersionCompatibility.MasterCfgRS485BRate.BaudRate_19200)
            {
                return 1;
            }
            else if (nBaudRValue == (int)HardwardVersionCompatibility.MasterCfgRS485BRate.BaudRate_38400)
            {
                return 2;
            }
            else
            {
                return -1;
            }
        }

        private int GetBaudRValue(int nBaudRIdx)
        {
            if (nBaudRIdx == 0)
            {
                return (int)HardwardVersionCompatibility.MasterCfgRS485BRate.BaudRate_9600;
            }
            else if (nBaudRIdx == 1)
            {
                return (int)HardwardVersionCompatibility.MasterCfgRS485BRate.BaudRate_19200;
            }
            else if (nBaudRIdx == 2)
            {
                return (int)HardwardVersionCompatibility.MasterCfgRS485BRate.BaudRate_38400;
            }
            else
            {
                return 0; //未配置
            }
        }

        /// <summary>
        /// Counts 2 to 16 map to indexes 0 to 14 (for example, 5 gives 3); anything else gives -1,
        /// which clears the combo.
        /// </summary>
        private int GetMasterCountIdx(int nCount)
        {
            if (nCount > 1 && nCount <= 16)
            {
                return (nCount - 2);
            }
            else   //0 ~ 1, > 16
            {
                return -1;
            }
        }

        /// <summary>
        /// Ids 0 to 15 map to the same index, matching the 16 items of comb_currMasterNo; others
        /// give -1.
        /// </summary>
        private int GetCurrMasterIdx(int nCurrMasterIdx)
        {
            if (nCurrMasterIdx >= 0 && nCurrMasterIdx <= 15)
            {
                return (nCurrMasterIdx);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// True when CurrMasterId lies outside 0 to MasterCount - 1, e.g. MasterCount 4 with id 4,
        /// or any id while MasterCount is 0.
        /// </summary>
        public bool HaveError()
        {
            if (m_multiMstrCfg.CurrMasterId < 0 || (m_multiMstrCfg.CurrMasterId >= m_multiMstrCfg.MasterCount))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// On OK each check runs independently, so several warnings can appear in turn, and any one
        /// of them sets e.Cancel and keeps the form open. On Cancel, confirmation is asked only
        /// when _nChange is above zero, and answering No keeps the form open with the edits still
        /// in m_multiMstrCfg.
        /// </summary>
        private void FrmModuleInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if (chckBx_multiMainMdl.Checked == true)
                {
                    // Multi-master mode requires the system-independent RS485 baud rate to be at
                    // least the BaudRate_9600 value; anything smaller blocks closing.
                    if (m_systemIndependentConfig.RS485BaudRate < (int)HardwardVersionCompatibility.MasterCfgRS485BRate.BaudRate_9600)
                    {
                        MessageBox.Show(GarroLix.Properties.Resources.exceptionCode5015, GarroLix.Properties.Resources.tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                    }
                }

                if (HaveError() == true)
                {
                    MessageBox.Show(GarroLix.Properties.Resources.modifyError, GarroLix.Properties.Resources.tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                }

                bool bMstrRsltChng = false;
                //判断master相关配置中的模链功能是否改变
                if (m_oldMultiMstrCfg.MultiMasterModeEnable == true)
                {
                    if (m_multiMstrCfg.MultiMasterModeEnable == false)
                    {
                        bMstrRsltChng = true;
                    }
                    else
                    {
                        if (m_oldMultiMstrCfg.MasterCount != m_multiMstrCfg.MasterCount || m_oldMultiMstrCfg.CurrMasterId != m_multiMstrCfg.CurrMasterId)
                        {
                            bMstrRsltChng = true;
                        }
                    }
                }

                //判断是否调整了分机中master result数目或分机Id。若调整了，需要判断是否还在使用MPU区master结果，若是则弹出错误框
                if (bMstrRsltChng == true && m_lgcEditMngr != null)
                {
                    if (m_lgcEditMngr.HaveMPUContainedMstrRlstIO() == true)
                    {
                        MessageBox.Show(GarroLix.Properties.Resources.masterResultUsed, GarroLix.Properties.Resources.tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        
                        e.Cancel = true;
                    }
                }
            }
            else if (this.DialogResult == DialogResult.Cancel)
            {
                if (_nChange > 0)
                {
                    DialogResult dlt = (DialogResult)MessageBox.Show(GarroLix.Properties.Resources.abandonChange, GarroLix.Properties.Resources.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    
                    if (dlt == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel pnl_pageInfo;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnl_page2;
        private System.Windows.Forms.CheckBox chckBx_multiMainMdl;
        private System.Windows.Forms.CheckBox chckBx_485Raud;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comb_rs485;
        private System.Windows.Forms.ComboBox comb_masterCount;
        private System.Windows.Forms.ComboBox comb_currMasterNo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label_errTip;
        private System.Windows.Forms.Label lbl_infoTip;
        private System.Windows.Forms.Label lbUpperComputerVersion;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbModelNumber;
        private System.Windows.Forms.Label lbProductVersion;
        private System.Windows.Forms.Label lbSoftwareVersion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbHardwareVersion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbSN;
        private System.Windows.Forms.Label label2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control texts, positions and combo items come from the form's resource file; the item
        /// counts (3 baud rates, 15 master counts, 16 master ids) are what the index mappings above
        /// rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModuleInfo));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnl_pageInfo = new System.Windows.Forms.Panel();
            this.lbUpperComputerVersion = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbModelNumber = new System.Windows.Forms.Label();
            this.lbProductVersion = new System.Windows.Forms.Label();
            this.lbSoftwareVersion = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbHardwareVersion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbSN = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnl_page2 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_infoTip = new System.Windows.Forms.Label();
            this.label_errTip = new System.Windows.Forms.Label();
            this.comb_masterCount = new System.Windows.Forms.ComboBox();
            this.comb_currMasterNo = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chckBx_multiMainMdl = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chckBx_485Raud = new System.Windows.Forms.CheckBox();
            this.comb_rs485 = new System.Windows.Forms.ComboBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnl_pageInfo.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnl_page2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.pnl_pageInfo);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnl_pageInfo
            // 
            resources.ApplyResources(this.pnl_pageInfo, "pnl_pageInfo");
            this.pnl_pageInfo.Controls.Add(this.lbUpperComputerVersion);
            this.pnl_pageInfo.Controls.Add(this.label10);
            this.pnl_pageInfo.Controls.Add(this.label1);
            this.pnl_pageInfo.Controls.Add(this.label5);
            this.pnl_pageInfo.Controls.Add(this.lbModelNumber);
            this.pnl_pageInfo.Controls.Add(this.lbProductVersion);
            this.pnl_pageInfo.Controls.Add(this.lbSoftwareVersion);
            this.pnl_pageInfo.Controls.Add(this.label4);
            this.pnl_pageInfo.Controls.Add(this.lbHardwareVersion);
            this.pnl_pageInfo.Controls.Add(this.label3);
            this.pnl_pageInfo.Controls.Add(this.lbSN);
            this.pnl_pageInfo.Controls.Add(this.label2);
            this.pnl_pageInfo.Name = "pnl_pageInfo";
            // 
            // lbUpperComputerVersion
            // 
            resources.ApplyResources(this.lbUpperComputerVersion, "lbUpperComputerVersion");
            this.lbUpperComputerVersion.Name = "lbUpperComputerVersion";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lbModelNumber
            // 
            resources.ApplyResources(this.lbModelNumber, "lbModelNumber");
            this.lbModelNumber.Name = "lbModelNumber";
            // 
            // lbProductVersion
            // 
            resources.ApplyResources(this.lbProductVersion, "lbProductVersion");
            this.lbProductVersion.Name = "lbProductVersion";
            // 
            // lbSoftwareVersion
            // 
            resources.ApplyResources(this.lbSoftwareVersion, "lbSoftwareVersion");
            this.lbSoftwareVersion.Name = "lbSoftwareVersion";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lbHardwareVersion
            // 
            resources.ApplyResources(this.lbHardwareVersion, "lbHardwareVersion");
            this.lbHardwareVersion.Name = "lbHardwareVersion";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lbSN
            // 
            resources.ApplyResources(this.lbSN, "lbSN");
            this.lbSN.Name = "lbSN";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.pnl_page2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnl_page2
            // 
            resources.ApplyResources(this.pnl_page2, "pnl_page2");
            this.pnl_page2.Controls.Add(this.button_cancel);
            this.pnl_page2.Controls.Add(this.button_ok);
            this.pnl_page2.Controls.Add(this.groupBox1);
            this.pnl_page2.Name = "pnl_page2";
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lbl_infoTip);
            this.groupBox1.Controls.Add(this.label_errTip);
            this.groupBox1.Controls.Add(this.comb_masterCount);
            this.groupBox1.Controls.Add(this.comb_currMasterNo);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.chckBx_multiMainMdl);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.chckBx_485Raud);
            this.groupBox1.Controls.Add(this.comb_rs485);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lbl_infoTip
            // 
            resources.ApplyResources(this.lbl_infoTip, "lbl_infoTip");
            this.lbl_infoTip.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbl_infoTip.Name = "lbl_infoTip";
            // 
            // label_errTip
            // 
            resources.ApplyResources(this.label_errTip, "label_errTip");
            this.label_errTip.Name = "label_errTip";
            // 
            // comb_masterCount
            // 
            resources.ApplyResources(this.comb_masterCount, "comb_masterCount");
            this.comb_masterCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_masterCount.FormattingEnabled = true;
            this.comb_masterCount.Items.AddRange(new object[] {
            resources.GetString("comb_masterCount.Items"),
            resources.GetString("comb_masterCount.Items1"),
            resources.GetString("comb_masterCount.Items2"),
            resources.GetString("comb_masterCount.Items3"),
            resources.GetString("comb_masterCount.Items4"),
            resources.GetString("comb_masterCount.Items5"),
            resources.GetString("comb_masterCount.Items6"),
            resources.GetString("comb_masterCount.Items7"),
            resources.GetString("comb_masterCount.Items8"),
            resources.GetString("comb_masterCount.Items9"),
            resources.GetString("comb_masterCount.Items10"),
            resources.GetString("comb_masterCount.Items11"),
            resources.GetString("comb_masterCount.Items12"),
            resources.GetString("comb_masterCount.Items13"),
            resources.GetString("comb_masterCount.Items14")});
            this.comb_masterCount.Name = "comb_masterCount";
            this.comb_masterCount.SelectedIndexChanged += new System.EventHandler(this.comb_masterCount_SelectedIndexChanged);
            // 
            // comb_currMasterNo
            // 
            resources.ApplyResources(this.comb_currMasterNo, "comb_currMasterNo");
            this.comb_currMasterNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_currMasterNo.FormattingEnabled = true;
            this.comb_currMasterNo.Items.AddRange(new object[] {
            resources.GetString("comb_currMasterNo.Items"),
            resources.GetString("comb_currMasterNo.Items1"),
            resources.GetString("comb_currMasterNo.Items2"),
            resources.GetString("comb_currMasterNo.Items3"),
            resources.GetString("comb_currMasterNo.Items4"),
            resources.GetString("comb_currMasterNo.Items5"),
            resources.GetString("comb_currMasterNo.Items6"),
            resources.GetString("comb_currMasterNo.Items7"),
            resources.GetString("comb_currMasterNo.Items8"),
            resources.GetString("comb_currMasterNo.Items9"),
            resources.GetString("comb_currMasterNo.Items10"),
            resources.GetString("comb_currMasterNo.Items11"),
            resources.GetString("comb_currMasterNo.Items12"),
            resources.GetString("comb_currMasterNo.Items13"),
            resources.GetString("comb_currMasterNo.Items14"),
            resources.GetString("comb_currMasterNo.Items15")});
            this.comb_currMasterNo.Name = "comb_currMasterNo";
            this.comb_currMasterNo.SelectedIndexChanged += new System.EventHandler(this.comb_currMasterNo_SelectedIndexChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // chckBx_multiMainMdl
            // 
            resources.ApplyResources(this.chckBx_multiMainMdl, "chckBx_multiMainMdl");
            this.chckBx_multiMainMdl.Name = "chckBx_multiMainMdl";
            this.chckBx_multiMainMdl.UseVisualStyleBackColor = true;
            this.chckBx_multiMainMdl.CheckedChanged += new System.EventHandler(this.chckBx_multiMainMdl_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // chckBx_485Raud
            // 
            resources.ApplyResources(this.chckBx_485Raud, "chckBx_485Raud");
            this.chckBx_485Raud.Checked = true;
            this.chckBx_485Raud.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chckBx_485Raud.Name = "chckBx_485Raud";
            this.chckBx_485Raud.UseVisualStyleBackColor = true;
            this.chckBx_485Raud.CheckedChanged += new System.EventHandler(this.chckBx_485Raud_CheckedChanged);
            // 
            // comb_rs485
            // 
            resources.ApplyResources(this.comb_rs485, "comb_rs485");
            this.comb_rs485.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_rs485.FormattingEnabled = true;
            this.comb_rs485.Items.AddRange(new object[] {
            resources.GetString("comb_rs485.Items"),
            resources.GetString("comb_rs485.Items1"),
            resources.GetString("comb_rs485.Items2")});
            this.comb_rs485.Name = "comb_rs485";
            this.comb_rs485.SelectedIndexChanged += new System.EventHandler(this.comb_rs485_SelectedIndexChanged);
            // 
            // FrmModuleInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmModuleInfo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmModuleInfo_FormClosing);
            this.Load += new System.EventHandler(this.FrmModuleInfo_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnl_pageInfo.ResumeLayout(false);
            this.pnl_pageInfo.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.pnl_page2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
