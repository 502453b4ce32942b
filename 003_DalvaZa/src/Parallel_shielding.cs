/*
 * Edits one parallel-shielding attribute object through a dialog. SetParallel_shielding stores the
 * caller's object by reference and pushes its values into the controls. From then on, every
 * control event handler bumps the change counter and writes its value straight back into that same
 * object, so edits land as they happen. Load locks the whole panel in run or simulation mode. On a
 * Cancel close, the counter is compared with the object's own Change value and the user is asked
 * to confirm. binarysearchKey is a standalone static helper that snaps a value to a nearby entry
 * of a sorted array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DORROVAN;
using DalvaZa.Properties;

namespace DalvaZa
{
    public class Parallel_shielding : Form
    {
        /// <summary>
        /// Incremented once per handler call, including calls raised while SetParallel_shielding
        /// fills the controls and every key release in the two numeric boxes, so it counts events
        /// rather than distinct edits; Closing compares it with the attribute object's Change.
        /// </summary>
        public int change = 0;                                                 //工程是否改变 、Whether the project has changed
        /// <summary>
        /// Shared with the caller, not copied: handlers write into it directly. It stays null until
        /// SetParallel_shielding runs, so every handler below needs that call to have happened
        /// first.
        /// </summary>
        public Parallel_shieldingAttributes m_currparallel_shieldingAttributes;
        /// <summary>
        /// 并联屏蔽构造函数 、Parallel shielding constructor
        /// </summary>
        public Parallel_shielding()
        {
            // Handlers are wired inside this call only after designer defaults such as the checked
            // boxes and the total time of 1 are set, so construction does not raise them while the
            // attribute field is still null.
            InitializeComponent();
        }
        /// <summary>
        /// 窗口加载时 、When window loads
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Parallel_shielding_Load(object sender, EventArgs e)
        {
            //设置窗口组件的可用或不可用 、Set window components available or unavailable
            if (BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                // panel1 holds every control, OK and Cancel included, so disabling it makes the
                // whole dialog inert in run or simulation mode.
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
            // Shows the raw control value times ten, without the rounding the change handlers
            // apply; a value of 25 shows 250.
            label_value1.Text = Convert.ToString(numericUpDown_synchronized_monitoring.Value * 10);
            label_value2.Text = Convert.ToString(numericUpDown_signal_filtering.Value * 10);
        }
        /// <summary>
        /// 选中方向检测的下拉框对应的索引 、Check the index of the dropdown box corresponding to the direction detection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_direction_detection_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;   //属性发生改变 、Property changed
            // The index is written without range checks; the designer gives this box three items,
            // so 0 to 2.
            m_currparallel_shieldingAttributes.Direction_detection = comboBox_direction_detection.SelectedIndex;
        }
        /// <summary>
        /// 选中屏蔽结束条件的下拉框对应的索引 、Check the index corresponding to the drop-down box of the shielding end condition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_masking_end_condition_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // Index 1 is the only end condition that enables the extra-time choice; index 0 or -1
            // disables it, though the stored Extra_shielding_time keeps whatever it held.
            if (comboBox_masking_end_condition.SelectedIndex == 1)
            {
                comboBox_extra_shielding_time.Enabled = true;
            }
            else
            {
                comboBox_extra_shielding_time.Enabled = false;
            }
            m_currparallel_shieldingAttributes.Masking_end_condition = comboBox_masking_end_condition.SelectedIndex;
        }
        /// <summary>
        /// 选中屏蔽开始条件的下拉框对应的索引 、Check the index corresponding to the shield start condition drop-down box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_masking_start_condition_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currparallel_shieldingAttributes.Masking_start_condition = comboBox_masking_start_condition.SelectedIndex;
        }
        /// <summary>
        /// 选中额外屏蔽时间的下拉框对应的索引 、Check the index of the drop-down box corresponding to the extra shield time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_extra_shielding_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currparallel_shieldingAttributes.Extra_shielding_time = comboBox_extra_shielding_time.SelectedIndex;
        }

        /// <summary>
        /// 二分查找 、Binary search
        /// </summary>
        /// <param name="array">要查找的数组 、Array to find</param>
        /// <param name="targetNum">要找的数 、Number to find</param>
        /// <returns></returns>
        public static decimal binarysearchKey(decimal[] array, decimal targetNum)
        {
            // Expects the array sorted ascending. The bounds narrow until they are adjacent or
            // equal, then one of the two ends is picked. A one-element array skips the loop and
            // returns that element; an empty array gives right = -1, enters the loop, computes
            // middle 0 and throws on array[0].
            int left = 0;
            int right = 0;
            right = array.Length - 1;
            while (left != right)
            {
                // i is the span before this step; middle always lies in [left, right].
                int middle = (right + left) / 2;
                int i = right - left;
                decimal midNum = array[middle];
                if (targetNum > midNum)
                {
                    left = middle;
                }
                else
                {
                    right = middle;
                }
                // Required: once right - left is 1, middle equals left, and a target above
                // array[left] leaves both bounds unchanged, so without this break the loop would
                // never end.
                if (i <= 1)
                {
                    break;
                }
            }
            //最接近中间的俩个 、The two closest to the middle
            decimal rightnum = array[right];
            decimal leftnum = array[left];

            // Picks right when the target lies past the midpoint of the two ends. With [1,2,3,4,5]
            // and target 3.4 the loop ends at left=2, right=3; half gap 0.5 is not greater than
            // |4-3.4|=0.6, so 3 is returned. Target 3.6 gives 0.5 > 0.4 and returns 4. An exact
            // midpoint such as 3.5 goes to the left value.
            if (Math.Abs((rightnum - leftnum) / 2) > Math.Abs(rightnum - targetNum))
            {
                return rightnum;
            }
            else
            {
                return leftnum;
            }
        }

        /// <summary>
        /// 总屏蔽时间改变 、Total shielding time changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_total_shielding_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // Snaps to the nearest 0.5: 2.3 doubles to 4.6, rounds to 5 and halves to 2.5; 2.25
            // doubles to 4.5 and, rounding away from zero, also gives 2.5.
            decimal value = Math.Round((decimal)numericUpDown_total_shielding_time.Value * 2, MidpointRounding.AwayFromZero) / 2;

            // Clamped to the control's own range, 1 to 900 from the designer, since assigning
            // Value outside Minimum..Maximum throws. Writing back a changed value raises this
            // handler again; that pass finds the value already snapped and settles, but adds a
            // second count to change.
            value = Math.Max(numericUpDown_total_shielding_time.Minimum, Math.Min(numericUpDown_total_shielding_time.Maximum, value));
            numericUpDown_total_shielding_time.Value = value;

            m_currparallel_shieldingAttributes.Total_shielding_time = numericUpDown_total_shielding_time.Value;
        }
        /// <summary>
        /// 同步监控值改变 、Synchronous monitoring value changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_synchronized_monitoring_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // Only the stored attribute is rounded to a whole number; the control may keep a
            // fraction. Final is that whole value times ten: 12.5 rounds away from zero to 13 and
            // stores 130; the designer maximum of 300 gives at most 3000.
            m_currparallel_shieldingAttributes.Synchronized_monitoring = Math.Round(numericUpDown_synchronized_monitoring.Value, MidpointRounding.AwayFromZero);//四舍五入，且整数，0.9返回1
            m_currparallel_shieldingAttributes.Finalsynchronized_monitoring = Convert.ToInt32(m_currparallel_shieldingAttributes.Synchronized_monitoring * 10);
            label_value1.Text = Convert.ToString(m_currparallel_shieldingAttributes.Finalsynchronized_monitoring);
        }
        /// <summary>
        /// 信号滤波值改变 、Signal filter value changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_signal_filtering_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // Same rounding and times-ten scaling as synchronized monitoring: 7 stores 70 and
            // shows 70 in label_value2.
            m_currparallel_shieldingAttributes.Signal_filtering = Math.Round(numericUpDown_signal_filtering.Value, MidpointRounding.AwayFromZero);//四舍五入，且整数，0.9返回1
            m_currparallel_shieldingAttributes.Finalsignal_filtering = Convert.ToInt32(m_currparallel_shieldingAttributes.Signal_filtering * 10);
            label_value2.Text = Convert.ToString(m_currparallel_shieldingAttributes.Finalsignal_filtering);
        }
        /// <summary>
        /// 选中C1输入框 、Check the C1 input box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_C1input_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // Stored as 1 or 0; SetParallel_shielding treats any stored value other than 1 as
            // unchecked.
            if (checkBox_C1input.Checked)
            {
                m_currparallel_shieldingAttributes.C1Input = 1;
            }
            else
            {
                m_currparallel_shieldingAttributes.C1Input = 0;
            }
        }
        /// <summary>
        /// 选中覆盖输入的框 、Check the box for overria input
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_override_input_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_override_input.Checked)
            {
                m_currparallel_shieldingAttributes.Override_input = 1;
            }
            else
            {
                m_currparallel_shieldingAttributes.Override_input = 0;
            }
        }
        /// <summary>
        /// 选中使用传送带信号的框 、Check the box labeled Use conveyor signal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_conveyor_belt_signal_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_conveyor_belt_signal.Checked)
            {
                m_currparallel_shieldingAttributes.Conveyor_belt_signal = 1;
            }
            else
            {
                m_currparallel_shieldingAttributes.Conveyor_belt_signal = 0;
            }
        }
        /// <summary>
        /// 选中脉冲时间的下拉框对应的索引 、Check the index corresponding to the drop-down box of the pulse time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_pulse_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // Two designer items, so valid indexes are 0 and 1.
            m_currparallel_shieldingAttributes.Pulse_time = comboBox_pulse_time.SelectedIndex;
        }

        /// <summary>
        /// Assigns the field first because each control assignment below raises its handler when
        /// the new value differs, and those handlers write into the field. Combo indexes must fit
        /// their item counts (direction 0..2, start and end 0..1, extra time 0..3, pulse 0..1) and
        /// numeric values their control ranges, or the setters throw ArgumentOutOfRangeException.
        /// The end condition is set before extra time so that box is already enabled or disabled.
        /// </summary>
        public void SetParallel_shielding(Parallel_shieldingAttributes psdattri)
        {
            m_currparallel_shieldingAttributes = psdattri;
            comboBox_direction_detection.SelectedIndex = psdattri.Direction_detection;
            comboBox_masking_start_condition.SelectedIndex = psdattri.Masking_start_condition;
            comboBox_masking_end_condition.SelectedIndex = psdattri.Masking_end_condition;
            comboBox_extra_shielding_time.SelectedIndex = psdattri.Extra_shielding_time;
            // When this differs from the control's current value, the total-time handler snaps it
            // to a 0.5 step and writes the snapped value back into psdattri, so a stored 2.3
            // becomes 2.5.
            numericUpDown_total_shielding_time.Value = psdattri.Total_shielding_time;
            numericUpDown_synchronized_monitoring.Value = psdattri.Synchronized_monitoring;
            numericUpDown_signal_filtering.Value = psdattri.Signal_filtering;
            if (psdattri.C1Input == 1)
            {
                checkBox_C1input.Checked = true;
            }
            else
            {
                checkBox_C1input.Checked = false;
            }
            if (psdattri.Override_input == 1)
            {
                checkBox_override_input.Checked = true;
            }
            else
            {
                checkBox_override_input.Checked = false;
            }
            if (psdattri.Conveyor_belt_signal == 1)
            {
                checkBox_conveyor_belt_signal.Checked = true;
            }
            else
            {
                checkBox_conveyor_belt_signal.Checked = false;
            }
            comboBox_pulse_time.SelectedIndex = psdattri.Pulse_time;
        }

        /// <summary>
        /// 窗口关闭前 、Before window closes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Parallel_shielding_Closing(object sender, FormClosingEventArgs e)
        {
            //如果点击了取消按钮且数值发生了改变则提示 、If the cancel button is clicked and the value has changed, a prompt is given
            if (DialogResult == DialogResult.Cancel)
            {
                // Compared with the object's Change rather than zero, because handler runs raised
                // by SetParallel_shielding already advance the counter. Edits already sit in the
                // attribute object: Yes closes without restoring them, No sets e.Cancel and keeps
                // the dialog open.
                if (change != m_currparallel_shieldingAttributes.Change)
                {
                    if (MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        /// <summary>
        /// 同步监控文本框确定并处理空或为负的情况 、Synchronize the monitoring text box to determine and deal with the situation of emptiness or negative
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_synchronized_monitoring_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs on every key release, navigation keys included, so each one bumps change. A
            // blank box or a lone minus becomes 0 before Value is read, then the same rounding and
            // times-ten scaling as the ValueChanged handler follows.
            if (numericUpDown_synchronized_monitoring.Text.Trim() == "" || numericUpDown_synchronized_monitoring.Text.Trim() == "-")
            {
                numericUpDown_synchronized_monitoring.Text = "0";
            }
            change++;
            m_currparallel_shieldingAttributes.Synchronized_monitoring = Math.Round(numericUpDown_synchronized_monitoring.Value, MidpointRounding.AwayFromZero);//四舍五入，且整数，0.9返回1
            m_currparallel_shieldingAttributes.Finalsynchronized_monitoring = Convert.ToInt32(m_currparallel_shieldingAttributes.Synchronized_monitoring * 10);
            label_value1.Text = Convert.ToString(m_currparallel_shieldingAttributes.Finalsynchronized_monitoring);
        }
        /// <summary>
        /// 信号滤波文本框确定并处理空或为负的情况 、The signal filter text box determines and handles cases where it is empty or negative
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_signal_filtering_KeyUp(object sender, KeyEventArgs e)
        {
            // Mirror of the synchronized-monitoring key handler, for the filtering box and
            // label_value2.
            if (numericUpDown_signal_filtering.Text.Trim() == "" || numericUpDown_signal_filtering.Text.Trim() == "-")
            {
                numericUpDown_signal_filtering.Text = "0";
            }
            change++;
            m_currparallel_shieldingAttributes.Signal_filtering = Math.Round(numericUpDown_signal_filtering.Value, MidpointRounding.AwayFromZero);//四舍五入，且整数，0.9返回1
            m_currparallel_shieldingAttributes.Finalsignal_filtering = Convert.ToInt32(m_currparallel_shieldingAttributes.Signal_filtering * 10);
            label_value2.Text = Convert.ToString(m_currparallel_shieldingAttributes.Finalsignal_filtering);
        }

        #region 标准代码块 、Standard code block

    	/// <summary>
    	/// 释放所有正在使用的资源。 、Releases all resources that are in use.
    	/// </summary>
    	/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。 、otrue if managed resources should be disposed; otherwise, false.</param>
    	protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, when disposing is true, and
            // can be null if the designer created none; the base class is disposed in every case.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    
    	#region Windows 窗体设计器生成的代码 、Windows Form Designer generated code
    
    	/// <summary>
    	/// 设计器支持所需的方法 - 不要
    	/// 使用代码编辑器修改此方法的内容。
    	/// 、Designer supports required methods - don't
    	/// Use the code editor to modify the contents of this method.
    	/// </summary>
    	private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Parallel_shielding));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.comboBox_pulse_time = new System.Windows.Forms.ComboBox();
            this.label_pulse_time = new System.Windows.Forms.Label();
            this.checkBox_conveyor_belt_signal = new System.Windows.Forms.CheckBox();
            this.checkBox_override_input = new System.Windows.Forms.CheckBox();
            this.checkBox_C1input = new System.Windows.Forms.CheckBox();
            this.label_remark2 = new System.Windows.Forms.Label();
            this.label_unit2 = new System.Windows.Forms.Label();
            this.label_value2 = new System.Windows.Forms.Label();
            this.label_multiply2 = new System.Windows.Forms.Label();
            this.label_signal_filtering = new System.Windows.Forms.Label();
            this.numericUpDown_signal_filtering = new System.Windows.Forms.NumericUpDown();
            this.label_remark1 = new System.Windows.Forms.Label();
            this.label_unit1 = new System.Windows.Forms.Label();
            this.label_value1 = new System.Windows.Forms.Label();
            this.label_multiply1 = new System.Windows.Forms.Label();
            this.label_synchronized_monitoring = new System.Windows.Forms.Label();
            this.numericUpDown_synchronized_monitoring = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_total_shielding_time = new System.Windows.Forms.NumericUpDown();
            this.label_total_shielding_time_unit = new System.Windows.Forms.Label();
            this.comboBox_extra_shielding_time = new System.Windows.Forms.ComboBox();
            this.label_extra_shielding_time = new System.Windows.Forms.Label();
            this.comboBox_masking_end_condition = new System.Windows.Forms.ComboBox();
            this.label_masking_end_condition = new System.Windows.Forms.Label();
            this.comboBox_masking_start_condition = new System.Windows.Forms.ComboBox();
            this.label_masking_start_condition = new System.Windows.Forms.Label();
            this.comboBox_direction_detection = new System.Windows.Forms.ComboBox();
            this.label_direction_detection = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_signal_filtering)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_synchronized_monitoring)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_shielding_time)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.comboBox_pulse_time);
            this.panel1.Controls.Add(this.label_pulse_time);
            this.panel1.Controls.Add(this.checkBox_conveyor_belt_signal);
            this.panel1.Controls.Add(this.checkBox_override_input);
            this.panel1.Controls.Add(this.checkBox_C1input);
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
            this.panel1.Controls.Add(this.comboBox_masking_end_condition);
            this.panel1.Controls.Add(this.label_masking_end_condition);
            this.panel1.Controls.Add(this.comboBox_masking_start_condition);
            this.panel1.Controls.Add(this.label_masking_start_condition);
            this.panel1.Controls.Add(this.comboBox_direction_detection);
            this.panel1.Controls.Add(this.label_direction_detection);
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // comboBox_pulse_time
            // 
            resources.ApplyResources(this.comboBox_pulse_time, "comboBox_pulse_time");
            this.comboBox_pulse_time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_pulse_time.FormattingEnabled = true;
            this.comboBox_pulse_time.Items.AddRange(new object[] {
            resources.GetString("comboBox_pulse_time.Items"),
            resources.GetString("comboBox_pulse_time.Items1")});
            this.comboBox_pulse_time.Name = "comboBox_pulse_time";
            this.comboBox_pulse_time.SelectedIndexChanged += new System.EventHandler(this.comboBox_pulse_time_SelectedIndexChanged);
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
            this.checkBox_conveyor_belt_signal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_conveyor_belt_signal.Name = "checkBox_conveyor_belt_signal";
            this.checkBox_conveyor_belt_signal.UseVisualStyleBackColor = true;
            this.checkBox_conveyor_belt_signal.CheckedChanged += new System.EventHandler(this.checkBox_conveyor_belt_signal_CheckedChanged);
            // 
            // checkBox_override_input
            // 
            resources.ApplyResources(this.checkBox_override_input, "checkBox_override_input");
            this.checkBox_override_input.Checked = true;
            this.checkBox_override_input.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_override_input.Name = "checkBox_override_input";
            this.checkBox_override_input.UseVisualStyleBackColor = true;
            this.checkBox_override_input.CheckedChanged += new System.EventHandler(this.checkBox_override_input_CheckedChanged);
            // 
            // checkBox_C1input
            // 
            resources.ApplyResources(this.checkBox_C1input, "checkBox_C1input");
            this.checkBox_C1input.Checked = true;
            this.checkBox_C1input.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_C1input.Name = "checkBox_C1input";
            this.checkBox_C1input.UseVisualStyleBackColor = true;
            this.checkBox_C1input.CheckedChanged += new System.EventHandler(this.checkBox_C1input_CheckedChanged);
            // 
            // label_remark2
            // 
            resources.ApplyResources(this.label_remark2, "label_remark2");
            this.label_remark2.ForeColor = System.Drawing.Color.DimGray;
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
            this.numericUpDown_signal_filtering.ValueChanged += new System.EventHandler(this.numericUpDown_signal_filtering_ValueChanged);
            this.numericUpDown_signal_filtering.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_signal_filtering_KeyUp);
            // 
            // label_remark1
            // 
            resources.ApplyResources(this.label_remark1, "label_remark1");
            this.label_remark1.ForeColor = System.Drawing.Color.DimGray;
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
            this.numericUpDown_synchronized_monitoring.ValueChanged += new System.EventHandler(this.numericUpDown_synchronized_monitoring_ValueChanged);
            this.numericUpDown_synchronized_monitoring.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_synchronized_monitoring_KeyUp);
            // 
            // numericUpDown_total_shielding_time
            // 
            resources.ApplyResources(this.numericUpDown_total_shielding_time, "numericUpDown_total_shielding_time");
            this.numericUpDown_total_shielding_time.DecimalPlaces = 1;
            this.numericUpDown_total_shielding_time.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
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
            this.numericUpDown_total_shielding_time.ValueChanged += new System.EventHandler(this.numericUpDown_total_shielding_time_ValueChanged);
            // 
            // label_total_shielding_time_unit
            // 
            resources.ApplyResources(this.label_total_shielding_time_unit, "label_total_shielding_time_unit");
            this.label_total_shielding_time_unit.Name = "label_total_shielding_time_unit";
            // 
            // comboBox_extra_shielding_time
            // 
            resources.ApplyResources(this.comboBox_extra_shielding_time, "comboBox_extra_shielding_time");
            this.comboBox_extra_shielding_time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_extra_shielding_time.FormattingEnabled = true;
            this.comboBox_extra_shielding_time.Items.AddRange(new object[] {
            resources.GetString("comboBox_extra_shielding_time.Items"),
            resources.GetString("comboBox_extra_shielding_time.Items1"),
            resources.GetString("comboBox_extra_shielding_time.Items2"),
            resources.GetString("comboBox_extra_shielding_time.Items3")});
            this.comboBox_extra_shielding_time.Name = "comboBox_extra_shielding_time";
            this.comboBox_extra_shielding_time.SelectedIndexChanged += new System.EventHandler(this.comboBox_extra_shielding_time_SelectedIndexChanged);
            // 
            // label_extra_shielding_time
            // 
            resources.ApplyResources(this.label_extra_shielding_time, "label_extra_shielding_time");
            this.label_extra_shielding_time.Name = "label_extra_shielding_time";
            // 
            // comboBox_masking_end_condition
            // 
            resources.ApplyResources(this.comboBox_masking_end_condition, "comboBox_masking_end_condition");
            this.comboBox_masking_end_condition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_masking_end_condition.FormattingEnabled = true;
            this.comboBox_masking_end_condition.Items.AddRange(new object[] {
            resources.GetString("comboBox_masking_end_condition.Items"),
            resources.GetString("comboBox_masking_end_condition.Items1")});
            this.comboBox_masking_end_condition.Name = "comboBox_masking_end_condition";
            this.comboBox_masking_end_condition.SelectedIndexChanged += new System.EventHandler(this.comboBox_masking_end_condition_SelectedIndexChanged);
            // 
            // label_masking_end_condition
            // 
            resources.ApplyResources(this.label_masking_end_condition, "label_masking_end_condition");
            this.label_masking_end_condition.Name = "label_masking_end_condition";
            // 
            // comboBox_masking_start_condition
            // 
            resources.ApplyResources(this.comboBox_masking_start_condition, "comboBox_masking_start_condition");
            this.comboBox_masking_start_condition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_masking_start_condition.FormattingEnabled = true;
            this.comboBox_masking_start_condition.Items.AddRange(new object[] {
            resources.GetString("comboBox_masking_start_condition.Items"),
            resources.GetString("comboBox_masking_start_condition.Items1")});
            this.comboBox_masking_start_condition.Name = "comboBox_masking_start_condition";
            this.comboBox_masking_start_condition.SelectedIndexChanged += new System.EventHandler(this.comboBox_masking_start_condition_SelectedIndexChanged);
            // 
            // label_masking_start_condition
            // 
            resources.ApplyResources(this.label_masking_start_condition, "label_masking_start_condition");
            this.label_masking_start_condition.Name = "label_masking_start_condition";
            // 
            // comboBox_direction_detection
            // 
            resources.ApplyResources(this.comboBox_direction_detection, "comboBox_direction_detection");
            this.comboBox_direction_detection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_direction_detection.FormattingEnabled = true;
            this.comboBox_direction_detection.Items.AddRange(new object[] {
            resources.GetString("comboBox_direction_detection.Items"),
            resources.GetString("comboBox_direction_detection.Items1"),
            resources.GetString("comboBox_direction_detection.Items2")});
            this.comboBox_direction_detection.Name = "comboBox_direction_detection";
            this.comboBox_direction_detection.SelectedIndexChanged += new System.EventHandler(this.comboBox_direction_detection_SelectedIndexChanged);
            // 
            // label_direction_detection
            // 
            resources.ApplyResources(this.label_direction_detection, "label_direction_detection");
            this.label_direction_detection.Name = "label_direction_detection";
            // 
            // Parallel_shielding
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Parallel_shielding";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Parallel_shielding_Closing);
            this.Load += new System.EventHandler(this.Parallel_shielding_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_signal_filtering)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_synchronized_monitoring)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_shielding_time)).EndInit();
            this.ResumeLayout(false);

        }
    
        #endregion
    
        /// <summary> 
        /// 必需的设计器变量。 、Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    	/// <summary>
    	/// Every other control declared below is added as a child of panel1 in InitializeComponent.
    	/// </summary>
    	private System.Windows.Forms.Panel panel1;
    	private System.Windows.Forms.Button button_cancel;
    	private System.Windows.Forms.Button button_ok;
    	private System.Windows.Forms.ComboBox comboBox_pulse_time;
    	private System.Windows.Forms.Label label_pulse_time;
    	private System.Windows.Forms.CheckBox checkBox_conveyor_belt_signal;
    	private System.Windows.Forms.CheckBox checkBox_override_input;
    	private System.Windows.Forms.CheckBox checkBox_C1input;
    	private System.Windows.Forms.Label label_remark2;
    	private System.Windows.Forms.Label label_unit2;
    	private System.Windows.Forms.Label label_value2;
    	private System.Windows.Forms.Label label_multiply2;
    	private System.Windows.Forms.Label label_signal_filtering;
    	private System.Windows.Forms.NumericUpDown numericUpDown_signal_filtering;
    	private System.Windows.Forms.Label label_remark1;
    	private System.Windows.Forms.Label label_unit1;
    	private System.Windows.Forms.Label label_value1;
    	private System.Windows.Forms.Label label_multiply1;
    	private System.Windows.Forms.Label label_synchronized_monitoring;
    	private System.Windows.Forms.NumericUpDown numericUpDown_synchronized_monitoring;
    	private System.Windows.Forms.NumericUpDown numericUpDown_total_shielding_time;
    	private System.Windows.Forms.Label label_total_shielding_time_unit;
    	private System.Windows.Forms.ComboBox comboBox_extra_shielding_time;
    	private System.Windows.Forms.Label label_extra_shielding_time;
    	private System.Windows.Forms.ComboBox comboBox_masking_end_condition;
    	private System.Windows.Forms.Label label_masking_end_condition;
    	private System.Windows.Forms.ComboBox comboBox_masking_start_condition;
    	private System.Windows.Forms.Label label_masking_start_condition;
    	private System.Windows.Forms.ComboBox comboBox_direction_detection;
    	private System.Windows.Forms.Label label_direction_detection;
        private Label label1;
        #endregion
    }
}
