using DORROVAN;
using DalvaZa.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DalvaZa
{
    public class L_shielding : Form
    {
        IContainer components = null;

        public int change;   //计算改动次数
        public L_shieldingAttributes m_currL_shieldingAttributes;   //选中的对象属性，用于赋值修改并返回

        private Button button_cancel;
        private Button button_ok;
        private ComboBox comboBox_pulse_time;
        private Label label_pulse_time;
        private CheckBox checkBox_conveyor_belt_signal;
        private CheckBox checkBox_override_input;
        private Label label_remark2;
        private Label label_unit2;
        private Label label_value2;
        private Label label_multiply2;
        private Label label_signal_filtering;
        private NumericUpDown numericUpDown_signal_filtering;
        private Label label_remark1;
        private Label label_unit1;
        private Label label_value1;
        private Label label_multiply1;
        private Label label_synchronized_monitoring;
        private NumericUpDown numericUpDown_synchronized_monitoring;
        private NumericUpDown numericUpDown_total_shielding_time;
        private Label label_total_shielding_time_unit;
        private ComboBox comboBox_extra_shielding_time;
        private Label label_extra_shielding_time;
        private Panel panel1;
        private Label label2;

        //构造函数
        public L_shielding()
        {
            InitializeComponent();
        }


        //加载函数
        private void L_shielding_Load(object sender, EventArgs e)
        {
            //判断是否在运行状态
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }

            label_value1.Text = Convert.ToString(numericUpDown_synchronized_monitoring.Value * 10);
            label_value2.Text = Convert.ToString(numericUpDown_signal_filtering.Value * 10);
        }

        private void comboBox_extra_shielding_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currL_shieldingAttributes.Extra_shielding_time = this.comboBox_extra_shielding_time.SelectedIndex;
        }


        public static decimal binarysearchKey(decimal[] array, decimal targetNum)
        {
            int left = 0;//左节点
            int right = 0;//右节点
            right = array.Length - 1;
            decimal leftN, rightN;
            while (left != right)
            {
                int mid = (right + left) / 2;
                int count = right - left;
                decimal num = array[mid];
                if (targetNum > num)
                {
                    left = mid;
                }
                else
                {
                    right = mid;
                }

                if (count <= 1)
                {
                    break;
                }
            }

            rightN = array[right];
            leftN = array[left];

            if (Math.Abs((rightN - leftN) / 2) > Math.Abs(rightN - targetNum))
            {
                return rightN;
            }
            else
            {
                return leftN;
            }

        }

        private void numericUpDown_total_shielding_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            decimal total_shielding_time = Math.Round(numericUpDown_total_shielding_time.Value * 2, MidpointRounding.AwayFromZero)/2;
            total_shielding_time = Math.Max(numericUpDown_total_shielding_time.Minimum, Math.Min(numericUpDown_total_shielding_time.Maximum, total_shielding_time));

            numericUpDown_total_shielding_time.Value = total_shielding_time;
            m_currL_shieldingAttributes.Total_shielding_time = numericUpDown_total_shielding_time.Value;
        }

        private void numericUpDown_synchronized_monitoring_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currL_shieldingAttributes.Synchronized_monitoring = Math.Round(numericUpDown_synchronized_monitoring.Value, MidpointRounding.AwayFromZero);
            m_currL_shieldingAttributes.Finalsynchronized_monitoring =Convert.ToInt32(m_currL_shieldingAttributes.Synchronized_monitoring * 10);
            label_value1.Text = Convert.ToString(m_currL_shieldingAttributes.Finalsynchronized_monitoring);
        }

        private void numericUpDown_signal_filtering_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currL_shieldingAttributes.Signal_filtering = Math.Round(numericUpDown_signal_filtering.Value, MidpointRounding.AwayFromZero);
            m_currL_shieldingAttributes.Finalsignal_filtering = Convert.ToInt32(m_currL_shieldingAttributes.Signal_filtering * 10);
            label_value2.Text = Convert.ToString(m_currL_shieldingAttributes.Finalsignal_filtering);

        }

        private void checkBox_override_input_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_override_input.Checked)
            {
                m_currL_shieldingAttributes.Override_input = 1;
            }
            else
            {
                m_currL_shieldingAttributes.Override_input = 0;
            }
        }

        private void checkBox_conveyor_belt_signal_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_conveyor_belt_signal.Checked)
            {
                m_currL_shieldingAttributes.Conveyor_belt_signal = 1;
            }
            else
            {
                m_currL_shieldingAttributes.Conveyor_belt_signal = 0;
            }

        }

        private void comboBox_pulse_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currL_shieldingAttributes.Pulse_time=comboBox_pulse_time.SelectedIndex;
        }


        //外部对象获取屏蔽器属性
        public void SetL_shielding(L_shieldingAttributes lsdattri)
        {
            m_currL_shieldingAttributes = lsdattri;

            //赋值初始配置
            comboBox_extra_shielding_time.SelectedIndex = lsdattri.Extra_shielding_time;
            numericUpDown_total_shielding_time.Value = lsdattri.Total_shielding_time;
            numericUpDown_synchronized_monitoring.Value = lsdattri.Synchronized_monitoring;
            numericUpDown_signal_filtering.Value = lsdattri.Signal_filtering;

            if (lsdattri.Override_input == 1)
            {
                checkBox_override_input.Checked = true;
            }
            else
            {
                checkBox_override_input.Checked = false;
            }

            if (lsdattri.Conveyor_belt_signal == 1)
            {
                checkBox_conveyor_belt_signal.Checked = true;
            }
            else
            {
                checkBox_conveyor_belt_signal.Checked = false;
            }

            comboBox_pulse_time.SelectedIndex = lsdattri.Pulse_time;
        }

        private void L_shielding_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel && change != m_currL_shieldingAttributes.Change)
            {
                if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void numericUpDown_synchronized_monitoring_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_synchronized_monitoring.Text.Trim() == "" || numericUpDown_synchronized_monitoring.Text.Trim() == "-")
            {
                numericUpDown_synchronized_monitoring.Text = "0";
            }
            change++;
            m_currL_shieldingAttributes.Synchronized_monitoring = Math.Round(numericUpDown_synchronized_monitoring.Value, MidpointRounding.AwayFromZero);
            m_currL_shieldingAttributes.Finalsynchronized_monitoring = Convert.ToInt32(m_currL_shieldingAttributes.Synchronized_monitoring * 10);
            label_value1.Text = Convert.ToString(m_currL_shieldingAttributes.Finalsynchronized_monitoring);
        }

        private void numericUpDown_signal_filtering_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_signal_filtering.Text.Trim() == "" || numericUpDown_signal_filtering.Text.Trim() == "-")
            {
                numericUpDown_signal_filtering.Text = "0";
            }
            change++;
            m_currL_shieldingAttributes.Signal_filtering = Math.Round(numericUpDown_signal_filtering.Value, MidpointRounding.AwayFromZero);
            m_currL_shieldingAttributes.Finalsignal_filtering = Convert.ToInt32(m_currL_shieldingAttributes.Signal_filtering * 10);
            label_value2.Text = Convert.ToString(m_currL_shieldingAttributes.Finalsignal_filtering);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(L_shielding));
            this.button_cancel = new Button();
            this.button_ok = new Button();
            this.comboBox_pulse_time = new ComboBox();
            this.label_pulse_time = new Label();
            this.checkBox_conveyor_belt_signal = new CheckBox();
            this.checkBox_override_input = new CheckBox();
            this.label_remark2 = new Label();
            this.label_unit2 = new Label();
            this.label_value2 = new Label();
            this.label_multiply2 = new Label();
            this.label_signal_filtering = new Label();
            this.numericUpDown_signal_filtering = new NumericUpDown();
            this.label_remark1 = new Label();
            this.label_unit1 = new Label();
            this.label_value1 = new Label();
            this.label_multiply1 = new Label();
            this.label_synchronized_monitoring = new Label();
            this.numericUpDown_synchronized_monitoring = new NumericUpDown();
            this.numericUpDown_total_shielding_time = new NumericUpDown();
            this.label_total_shielding_time_unit = new Label();
            this.comboBox_extra_shielding_time = new ComboBox();
            this.label_extra_shielding_time = new Label();
            this.panel1 = new Panel();
            this.label2 = new Label();
            ((ISupportInitialize)(this.numericUpDown_signal_filtering)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_synchronized_monitoring)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_total_shielding_time)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // comboBox_pulse_time
            // 
            this.comboBox_pulse_time.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_pulse_time.FormattingEnabled = true;
            this.comboBox_pulse_time.Items.AddRange(new object[] {
            resources.GetString("comboBox_pulse_time.Items"),
            resources.GetString("comboBox_pulse_time.Items1")});
            resources.ApplyResources(this.comboBox_pulse_time, "comboBox_pulse_time");
            this.comboBox_pulse_time.Name = "comboBox_pulse_time";
            this.comboBox_pulse_time.SelectedIndexChanged += new EventHandler(this.comboBox_pulse_time_SelectedIndexChanged);
            // 
            // label_pulse_time
            // 
            resources.ApplyResources(this.label_pulse_time, "label_pulse_time");
            this.label_pulse_time.Name = "label_pulse_time";
            // 
            // checkBox_conveyor_belt_signal
            // 
            resources.ApplyResources(this.checkBox_conveyor_belt_signal, "checkBox_conveyor_belt_signal");
            this.checkBox_conveyor_belt_signal.Checked = true;
            this.checkBox_conveyor_belt_signal.CheckState = CheckState.Checked;
            this.checkBox_conveyor_belt_signal.Name = "checkBox_conveyor_belt_signal";
            this.checkBox_conveyor_belt_signal.UseVisualStyleBackColor = true;
            this.checkBox_conveyor_belt_signal.CheckedChanged += new EventHandler(this.checkBox_conveyor_belt_signal_CheckedChanged);
            // 
            // checkBox_override_input
            // 
            resources.ApplyResources(this.checkBox_override_input, "checkBox_override_input");
            this.checkBox_override_input.Checked = true;
            this.checkBox_override_input.CheckState = CheckState.Checked;
            this.checkBox_override_input.Name = "checkBox_override_input";
            this.checkBox_override_input.UseVisualStyleBackColor = true;
            this.checkBox_override_input.CheckedChanged += new EventHandler(this.checkBox_override_input_CheckedChanged);
            // 
            // label_remark2
            // 
            resources.ApplyResources(this.label_remark2, "label_remark2");
            this.label_remark2.ForeColor = Color.DimGray;
            this.label_remark2.Name = "label_remark2";
            // 
            // label_unit2
            // 
            resources.ApplyResources(this.label_unit2, "label_unit2");
            this.label_unit2.Name = "label_unit2";
            // 
            // label_value2
            // 
            resources.ApplyResources(this.label_value2, "label_value2");
            this.label_value2.Name = "label_value2";
            // 
            // label_multiply2
            // 
            resources.ApplyResources(this.label_multiply2, "label_multiply2");
            this.label_multiply2.Name = "label_multiply2";
            // 
            // label_signal_filtering
            // 
            resources.ApplyResources(this.label_signal_filtering, "label_signal_filtering");
            this.label_signal_filtering.Name = "label_signal_filtering";
            // 
            // numericUpDown_signal_filtering
            // 
            resources.ApplyResources(this.numericUpDown_signal_filtering, "numericUpDown_signal_filtering");
            this.numericUpDown_signal_filtering.Name = "numericUpDown_signal_filtering";
            this.numericUpDown_signal_filtering.ValueChanged += new EventHandler(this.numericUpDown_signal_filtering_ValueChanged);
            this.numericUpDown_signal_filtering.KeyUp += new KeyEventHandler(this.numericUpDown_signal_filtering_KeyUp);
            // 
            // label_remark1
            // 
            resources.ApplyResources(this.label_remark1, "label_remark1");
            this.label_remark1.ForeColor = Color.DimGray;
            this.label_remark1.Name = "label_remark1";
            // 
            // label_unit1
            // 
            resources.ApplyResources(this.label_unit1, "label_unit1");
            this.label_unit1.Name = "label_unit1";
            // 
            // label_value1
            // 
            resources.ApplyResources(this.label_value1, "label_value1");
            this.label_value1.Name = "label_value1";
            // 
            // label_multiply1
            // 
            resources.ApplyResources(this.label_multiply1, "label_multiply1");
            this.label_multiply1.Name = "label_multiply1";
            // 
            // label_synchronized_monitoring
            // 
            resources.ApplyResources(this.label_synchronized_monitoring, "label_synchronized_monitoring");
            this.label_synchronized_monitoring.Name = "label_synchronized_monitoring";
            // 
            // numericUpDown_synchronized_monitoring
            // 
            resources.ApplyResources(this.numericUpDown_synchronized_monitoring, "numericUpDown_synchronized_monitoring");
            this.numericUpDown_synchronized_monitoring.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_synchronized_monitoring.Name = "numericUpDown_synchronized_monitoring";
            this.numericUpDown_synchronized_monitoring.ValueChanged += new EventHandler(this.numericUpDown_synchronized_monitoring_ValueChanged);
            this.numericUpDown_synchronized_monitoring.KeyUp += new KeyEventHandler(this.numericUpDown_synchronized_monitoring_KeyUp);
            // 
            // numericUpDown_total_shielding_time
            // 
            this.numericUpDown_total_shielding_time.DecimalPlaces = 1;
            this.numericUpDown_total_shielding_time.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_total_shielding_time, "numericUpDown_total_shielding_time");
            this.numericUpDown_total_shielding_time.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numericUpDown_total_shielding_time.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_total_shielding_time.Name = "numericUpDown_total_shielding_time";
            this.numericUpDown_total_shielding_time.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_total_shielding_time.ValueChanged += new EventHandler(this.numericUpDown_total_shielding_time_ValueChanged);
            // 
            // label_total_shielding_time_unit
            // 
            resources.ApplyResources(this.label_total_shielding_time_unit, "label_total_shielding_time_unit");
            this.label_total_shielding_time_unit.Name = "label_total_shielding_time_unit";
            // 
            // comboBox_extra_shielding_time
            // 
            this.comboBox_extra_shielding_time.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_extra_shielding_time.FormattingEnabled = true;
            this.comboBox_extra_shielding_time.Items.AddRange(new object[] {
            resources.GetString("comboBox_extra_shielding_time.Items"),
            resources.GetString("comboBox_extra_shielding_time.Items1"),
            resources.GetString("comboBox_extra_shielding_time.Items2"),
            resources.GetString("comboBox_extra_shielding_time.Items3")});
            resources.ApplyResources(this.comboBox_extra_shielding_time, "comboBox_extra_shielding_time");
            this.comboBox_extra_shielding_time.Name = "comboBox_extra_shielding_time";
            this.comboBox_extra_shielding_time.SelectedIndexChanged += new EventHandler(this.comboBox_extra_shielding_time_SelectedIndexChanged);
            // 
            // label_extra_shielding_time
            // 
            resources.ApplyResources(this.label_extra_shielding_time, "label_extra_shielding_time");
            this.label_extra_shielding_time.Name = "label_extra_shielding_time";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.comboBox_pulse_time);
            this.panel1.Controls.Add(this.label_pulse_time);
            this.panel1.Controls.Add(this.checkBox_conveyor_belt_signal);
            this.panel1.Controls.Add(this.checkBox_override_input);
            this.panel1.Controls.Add(this.label_remark2);
            this.panel1.Controls.Add(this.label_unit2);
            this.panel1.Controls.Add(this.label_value2);
            this.panel1.Controls.Add(this.label_multiply2);
            this.panel1.Controls.Add(this.label_signal_filtering);
            this.panel1.Controls.Add(this.numericUpDown_signal_filtering);
            this.panel1.Controls.Add(this.label_remark1);
            this.panel1.Controls.Add(this.label_unit1);
            this.panel1.Controls.Add(this.label_value1);
            this.panel1.Controls.Add(this.label_multiply1);
            this.panel1.Controls.Add(this.label_synchronized_monitoring);
            this.panel1.Controls.Add(this.numericUpDown_synchronized_monitoring);
            this.panel1.Controls.Add(this.numericUpDown_total_shielding_time);
            this.panel1.Controls.Add(this.label_total_shielding_time_unit);
            this.panel1.Controls.Add(this.comboBox_extra_shielding_time);
            this.panel1.Controls.Add(this.label_extra_shielding_time);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // L_shielding
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "L_shielding";
            this.ShowIcon = false;
            this.FormClosing += new FormClosingEventHandler(this.L_shielding_FormClosing);
            this.Load += new EventHandler(this.L_shielding_Load);
            ((ISupportInitialize)(this.numericUpDown_signal_filtering)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_synchronized_monitoring)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_total_shielding_time)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
