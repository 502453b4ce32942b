/*
 * Edits the settings of a tolerant dual-channel element through combo boxes, spinners and check
 * boxes. SetTolerantDualChannel stores an attributes object and pushes each of its values into the
 * controls. From then on, every control event handler writes its control's value back into that
 * stored object and increments the change counter. The three spinner values are rounded to
 * integers, and the delta and off-delay times are also stored and shown multiplied by 10. On Load
 * the whole panel is disabled in run or simulation mode, and closing with Cancel while the counter
 * differs from the attributes' Change value asks the user before the dialog may close.
 */
#region

using System;
using System.Windows.Forms;
using DORROVAN;
using DalvaZa.Properties;

#endregion

namespace DalvaZa
{
    /// <summary>
    ///   容错双通道属性对话框
    /// </summary>
    public class TolerantDualChannel : Form
    {
        /// <summary>
        /// Counts every handler call that wrote an attribute, including those raised while
        /// SetTolerantDualChannel fills the controls; FormClosing compares it with the attributes'
        /// Change value.
        /// </summary>
        public int change;

        /// <summary>
        ///   容错双通道属性对象
        /// </summary>
        public TolerantDualChannelAttributes m_tolerantDualChannelAttributes;

        /// <summary>
        ///   Component designer variable
        /// </summary>
        private System.ComponentModel.IContainer components;

        private CheckBox cb_error;
        private Label label6;
        private Label lb_offTime;
        private Label label13;
        private NumericUpDown numUpDown_offDelayTime;
        private Label label9;
        private Label lb_deltaTime;
        private Label label11;
        private NumericUpDown numUpDown_deltaTime;
        private Label label8;
        private Label lb_andTime;
        private NumericUpDown numUpDown_andTime;
        private ComboBox comboBox_andEvaluationMode;
        private ComboBox comBox_inputMode;
        private CheckBox cb_ABout;
        private Label label5;
        private CheckBox cb_offDelay;
        private Label label4;
        private CheckBox cb_stopDeltaTime;
        private CheckBox cb_openDeltaTime;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button button_cancel;
        private Button button_ok;
        /// <summary>
        /// Holds every input and both buttons, so disabling it in Load locks the whole dialog.
        /// </summary>
        private Panel panel1;

        /// <summary>
        /// The attributes field stays unset here; SetTolerantDualChannel must run before any
        /// control handler, since every handler writes into that field.
        /// </summary>
        public TolerantDualChannel()
        {
            InitializeComponent();
        }

        //process load event
        private void TolerantDualChannel_Load(object sender, EventArgs e)
        {
            // Both run mode and simulation mode lock editing; because the OK and Cancel buttons
            // also sit in panel1, they are disabled too.
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
            // Labels are refreshed straight from the spinners, since the ValueChanged handlers
            // only run when a value actually changes. The delta and off-delay labels show the
            // rounded value times 10: a delta spinner at 300 shows 3000, and 12.5 rounds away from
            // zero to 13, showing 130.
            lb_andTime.Text = Convert.ToString(Math.Round(numUpDown_andTime.Value, MidpointRounding.AwayFromZero));
            lb_deltaTime.Text =
                Convert.ToString(Math.Round(numUpDown_deltaTime.Value, MidpointRounding.AwayFromZero) * 10m);
            lb_offTime.Text =
                Convert.ToString(Math.Round(numUpDown_offDelayTime.Value, MidpointRounding.AwayFromZero) * 10m);
        }

        //选择输入模式
        private void comBox_inputMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // SelectedIndex is -1 when nothing is selected; storing 0 then keeps the byte cast
            // below from receiving a negative index.
            if (comBox_inputMode.SelectedIndex == -1)
            {
                m_tolerantDualChannelAttributes.InputMode = 0;
                return;
            }
            m_tolerantDualChannelAttributes.InputMode = (byte)comBox_inputMode.SelectedIndex;
        }

        //选择AND模式评估时间选项
        private void comboBox_andEvaluationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            if (comboBox_andEvaluationMode.SelectedIndex == -1)
            {
                m_tolerantDualChannelAttributes.InputMode = 0;
                return;
            }
            // Both lists hold two items, so the stored byte is 0 or 1.
            m_tolerantDualChannelAttributes.EvaluationMode = (byte)comboBox_andEvaluationMode.SelectedIndex;
        }

        //改变AND模式评估时间百分比
        private void numUpDown_andTime_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // AwayFromZero turns 2.5 into 3 rather than the banker's 2; the label shows the stored
            // integer, not the raw spinner value.
            m_tolerantDualChannelAttributes.AndModeTime = (int)Math.Round(numUpDown_andTime.Value, MidpointRounding.AwayFromZero);
            lb_andTime.Text = Convert.ToString(m_tolerantDualChannelAttributes.AndModeTime);
        }

        //选择开差异时间监控选项
        private void cb_openDeltaTime_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (cb_openDeltaTime.Checked)
            {
                m_tolerantDualChannelAttributes.OnDiscrepancyMonit = 1;
            }
            else
            {
                m_tolerantDualChannelAttributes.OnDiscrepancyMonit = 0;
            }
            // The delta-time spinner stays enabled while at least one of the two discrepancy
            // checks is ticked.
            if (CheckOnOrOffDeltaTimeMonitControl())
            {
                numUpDown_deltaTime.Enabled = false;
            }
            else
            {
                numUpDown_deltaTime.Enabled = true;
            }
        }

        //选择关差异时间监控选项
        private void cb_stopDeltaTime_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (cb_stopDeltaTime.Checked)
            {
                m_tolerantDualChannelAttributes.OffDiscrepancyMonit = 1;
            }
            else
            {
                m_tolerantDualChannelAttributes.OffDiscrepancyMonit = 0;
            }
            // Same enable rule as the open handler, since either box can be the last one cleared.
            if (CheckOnOrOffDeltaTimeMonitControl())
            {
                numUpDown_deltaTime.Enabled = false;
            }
            else
            {
                numUpDown_deltaTime.Enabled = true;
            }
        }

        /// <summary>
        /// Returns true only when neither discrepancy check box is ticked, which is the case in
        /// which callers disable the delta-time spinner.
        /// </summary>
        private bool CheckOnOrOffDeltaTimeMonitControl()
        {
            bool returnState;
            if (!cb_openDeltaTime.Checked && !cb_stopDeltaTime.Checked)
            {
                returnState = true;
            }
            else
            {
                returnState = false;
            }
            return returnState;
        }

        //改变差分评价时间
        private void numUpDown_deltaTime_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_tolerantDualChannelAttributes.DeltaMonitTime =(int) Math.Round(numUpDown_deltaTime.Value, MidpointRounding.AwayFromZero);
            // The final value is the rounded spinner value times 10, so 25 gives 250; with the
            // spinner's Maximum of 6000 the largest result is 60000.
            m_tolerantDualChannelAttributes.FinalDeltaMonitTime =
                Convert.ToInt32(m_tolerantDualChannelAttributes.DeltaMonitTime * 10);
            lb_deltaTime.Text = Convert.ToString(m_tolerantDualChannelAttributes.FinalDeltaMonitTime);
        }

        //Off延时开关
        private void cb_offDelay_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // Ticking the box also enables the off-delay spinner, so the time can only be edited
            // while the delay is on; OffDelayTime itself is left unchanged when unticked.
            if (cb_offDelay.Checked)
            {
                m_tolerantDualChannelAttributes.InputOffDelay = 1;
                numUpDown_offDelayTime.Enabled = true;
            }
            else
            {
                m_tolerantDualChannelAttributes.InputOffDelay = 0;
                numUpDown_offDelayTime.Enabled = false;
            }
        }

        //改变Off延时时间
        private void numUpDown_offDelayTime_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_tolerantDualChannelAttributes.OffDelayTime =(int) Math.Round(numUpDown_offDelayTime.Value, MidpointRounding.AwayFromZero);
            // As with the delta time, 100 in the spinner is stored and shown as 1000; the Maximum
            // of 1000 caps the result at 10000.
            m_tolerantDualChannelAttributes.FinalOffDelayTime =
                Convert.ToInt32(m_tolerantDualChannelAttributes.OffDelayTime * 10);
            lb_offTime.Text = Convert.ToString(m_tolerantDualChannelAttributes.FinalOffDelayTime);
        }

        //选择激活标识映射选项
        private void cb_ABout_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (cb_ABout.Checked)
            {
                m_tolerantDualChannelAttributes.IoMap = 1;
            }
            else
            {
                m_tolerantDualChannelAttributes.IoMap = 0;
            }
        }

        //选择错误节点选项
        private void cb_error_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (cb_error.Checked)
            {
                m_tolerantDualChannelAttributes.EnableErr = 1;
            }
            else
            {
                m_tolerantDualChannelAttributes.EnableErr = 0;
            }
        }

        //set properties to dialog box
        public void SetTolerantDualChannel(TolerantDualChannelAttributes tolerantDualChanelAttri)
        {
            // Must be stored first, because each assignment below that changes a control's state
            // raises that control's handler. The handler writes the same value back and increments
            // change, so this call alone can raise the counter.
            m_tolerantDualChannelAttributes = tolerantDualChanelAttri;
            //输入模式
            if (tolerantDualChanelAttri.InputMode == 0)
            {
                comBox_inputMode.SelectedIndex = 0;
            }
            else
            {
                comBox_inputMode.SelectedIndex = 1;
            }
            //评估模式
            if (tolerantDualChanelAttri.EvaluationMode == 0)
            {
                comboBox_andEvaluationMode.SelectedIndex = 0;
            }
            else
            {
                comboBox_andEvaluationMode.SelectedIndex = 1;
            }
            //评价时间
            numUpDown_andTime.Value = tolerantDualChanelAttri.AndModeTime;

            //差异时间开关
            if (tolerantDualChanelAttri.OnDiscrepancyMonit == 0)
            {
                cb_openDeltaTime.Checked = false;
            }
            else
            {
                cb_openDeltaTime.Checked = true;
            }
            if (tolerantDualChanelAttri.OffDiscrepancyMonit == 0)
            {
                cb_stopDeltaTime.Checked = false;
            }
            else
            {
                cb_stopDeltaTime.Checked = true;
            }
            //差异时间
            numUpDown_deltaTime.Value = tolerantDualChanelAttri.DeltaMonitTime;
            //延时时间开关
            if (tolerantDualChanelAttri.InputOffDelay == 0)
            {
                cb_offDelay.Checked = false;
            }
            else
            {
                cb_offDelay.Checked = true;
            }
            //延时时间
            numUpDown_offDelayTime.Value = tolerantDualChanelAttri.OffDelayTime;
            //激活标识映射
            if (tolerantDualChanelAttri.IoMap == 0)
            {
                cb_ABout.Checked = false;
            }
            else
            {
                cb_ABout.Checked = true;
            }
            //错误节点
            if (tolerantDualChanelAttri.EnableErr == 0)
            {
                cb_error.Checked = false;
            }
            else
            {
                cb_error.Checked = true;
            }
            // Enabled states are recomputed here because a check box already in the requested
            // state raises no CheckedChanged, so its handler would not have adjusted the spinners.
            if (CheckOnOrOffDeltaTimeMonitControl())
            {
                numUpDown_deltaTime.Enabled = false;
            }
            else
            {
                numUpDown_deltaTime.Enabled = true;
            }
            if (cb_offDelay.Checked)
            {
                numUpDown_offDelayTime.Enabled = true;
            }
            else
            {
                numUpDown_offDelayTime.Enabled = false;
            }
        }

        private void TolerantDualChannel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing a dialog through its close box also yields DialogResult.Cancel; OK always
            // closes without a prompt.
            if (DialogResult == DialogResult.Cancel && change != m_tolerantDualChannelAttributes.Change)
            {
                if (MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    // Answering No keeps the dialog open with the edits still in place.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on managed disposal; the base call disposes
            // the form's child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(TolerantDualChannel));
            this.cb_error = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lb_offTime = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.numUpDown_offDelayTime = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.lb_deltaTime = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.numUpDown_deltaTime = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.lb_andTime = new System.Windows.Forms.Label();
            this.numUpDown_andTime = new System.Windows.Forms.NumericUpDown();
            this.comboBox_andEvaluationMode = new System.Windows.Forms.ComboBox();
            this.comBox_inputMode = new System.Windows.Forms.ComboBox();
            this.cb_ABout = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_offDelay = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_stopDeltaTime = new System.Windows.Forms.CheckBox();
            this.cb_openDeltaTime = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_offDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_deltaTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_andTime)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_error
            // 
            resources.ApplyResources(this.cb_error, "cb_error");
            this.cb_error.Name = "cb_error";
            this.cb_error.UseVisualStyleBackColor = true;
            this.cb_error.CheckedChanged += new System.EventHandler(this.cb_error_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lb_offTime
            // 
            resources.ApplyResources(this.lb_offTime, "lb_offTime");
            this.lb_offTime.Name = "lb_offTime";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // numUpDown_offDelayTime
            // 
            resources.ApplyResources(this.numUpDown_offDelayTime, "numUpDown_offDelayTime");
            this.numUpDown_offDelayTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numUpDown_offDelayTime.Name = "numUpDown_offDelayTime";
            this.numUpDown_offDelayTime.ValueChanged += new System.EventHandler(this.numUpDown_offDelayTime_ValueChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // lb_deltaTime
            // 
            resources.ApplyResources(this.lb_deltaTime, "lb_deltaTime");
            this.lb_deltaTime.Name = "lb_deltaTime";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // numUpDown_deltaTime
            // 
            resources.ApplyResources(this.numUpDown_deltaTime, "numUpDown_deltaTime");
            this.numUpDown_deltaTime.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numUpDown_deltaTime.Name = "numUpDown_deltaTime";
            this.numUpDown_deltaTime.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numUpDown_deltaTime.ValueChanged += new System.EventHandler(this.numUpDown_deltaTime_ValueChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // lb_andTime
            // 
            resources.ApplyResources(this.lb_andTime, "lb_andTime");
            this.lb_andTime.Name = "lb_andTime";
            // 
            // numUpDown_andTime
            // 
            resources.ApplyResources(this.numUpDown_andTime, "numUpDown_andTime");
            this.numUpDown_andTime.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numUpDown_andTime.Name = "numUpDown_andTime";
            this.numUpDown_andTime.Value = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numUpDown_andTime.ValueChanged += new System.EventHandler(this.numUpDown_andTime_ValueChanged);
            // 
            // comboBox_andEvaluationMode
            // 
            resources.ApplyResources(this.comboBox_andEvaluationMode, "comboBox_andEvaluationMode");
            this.comboBox_andEvaluationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_andEvaluationMode.FormattingEnabled = true;
            this.comboBox_andEvaluationMode.Items.AddRange(new object[] {
            resources.GetString("comboBox_andEvaluationMode.Items"),
            resources.GetString("comboBox_andEvaluationMode.Items1")});
            this.comboBox_andEvaluationMode.Name = "comboBox_andEvaluationMode";
            this.comboBox_andEvaluationMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_andEvaluationMode_SelectedIndexChanged);
            // 
            // comBox_inputMode
            // 
            resources.ApplyResources(this.comBox_inputMode, "comBox_inputMode");
            this.comBox_inputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBox_inputMode.FormattingEnabled = true;
            this.comBox_inputMode.Items.AddRange(new object[] {
            resources.GetString("comBox_inputMode.Items"),
            resources.GetString("comBox_inputMode.Items1")});
            this.comBox_inputMode.Name = "comBox_inputMode";
            this.comBox_inputMode.SelectedIndexChanged += new System.EventHandler(this.comBox_inputMode_SelectedIndexChanged);
            // 
            // cb_ABout
            // 
            resources.ApplyResources(this.cb_ABout, "cb_ABout");
            this.cb_ABout.Name = "cb_ABout";
            this.cb_ABout.UseVisualStyleBackColor = true;
            this.cb_ABout.CheckedChanged += new System.EventHandler(this.cb_ABout_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cb_offDelay
            // 
            resources.ApplyResources(this.cb_offDelay, "cb_offDelay");
            this.cb_offDelay.Name = "cb_offDelay";
            this.cb_offDelay.UseVisualStyleBackColor = true;
            this.cb_offDelay.CheckedChanged += new System.EventHandler(this.cb_offDelay_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cb_stopDeltaTime
            // 
            resources.ApplyResources(this.cb_stopDeltaTime, "cb_stopDeltaTime");
            this.cb_stopDeltaTime.Name = "cb_stopDeltaTime";
            this.cb_stopDeltaTime.UseVisualStyleBackColor = true;
            this.cb_stopDeltaTime.CheckedChanged += new System.EventHandler(this.cb_stopDeltaTime_CheckedChanged);
            // 
            // cb_openDeltaTime
            // 
            resources.ApplyResources(this.cb_openDeltaTime, "cb_openDeltaTime");
            this.cb_openDeltaTime.Name = "cb_openDeltaTime";
            this.cb_openDeltaTime.UseVisualStyleBackColor = true;
            this.cb_openDeltaTime.CheckedChanged += new System.EventHandler(this.cb_openDeltaTime_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.cb_error);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lb_offTime);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.numUpDown_offDelayTime);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lb_deltaTime);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.numUpDown_deltaTime);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lb_andTime);
            this.panel1.Controls.Add(this.numUpDown_andTime);
            this.panel1.Controls.Add(this.comboBox_andEvaluationMode);
            this.panel1.Controls.Add(this.comBox_inputMode);
            this.panel1.Controls.Add(this.cb_ABout);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cb_offDelay);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cb_stopDeltaTime);
            this.panel1.Controls.Add(this.cb_openDeltaTime);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Name = "panel1";
            // 
            // TolerantDualChannel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "TolerantDualChannel";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TolerantDualChannel_FormClosing);
            this.Load += new System.EventHandler(this.TolerantDualChannel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_offDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_deltaTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_andTime)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
