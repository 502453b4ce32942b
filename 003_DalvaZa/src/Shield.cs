/*
 * Edits one ShieldAttributes object through a WinForms dialog. Setshield stores the object and
 * loads each of its values into a control. From then on, every control's change handler increments
 * the change counter and writes the control's index or value straight back into that same object,
 * so the object is updated while the user edits, not on OK. Some choices enable or swap other
 * controls: mask type chooses which of two overlapping combo pairs is live and whether sequential
 * detection is editable, and the end condition gates the extra shielding time. Loading locks the
 * whole panel in run or simulation mode, and closing with Cancel asks for confirmation when the
 * counter differs from the object's Change value.
 */
using DORROVAN;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
    /// <summary>
    /// 屏蔽功能设置
    /// </summary>
    public class Shield : Form
    {
        /// <summary>
        /// 属性修改的次数
        /// </summary>
        public int change;
        
        /// <summary>
        /// 当前的屏蔽
        /// </summary>
        public ShieldAttributes m_currshieldAttributes;
        #region vs生成的
        private IContainer components;

        private Label label_mask_type;

        private ComboBox comboBox_mask_type;

        /// <summary>
        /// This combo and comboBox_direction_detection2 sit at the same location;
        /// comboBox_mask_type_SelectedIndexChanged keeps exactly one of them visible and enabled,
        /// and the same holds for the two masking start condition combos.
        /// </summary>
        private ComboBox comboBox_direction_detection1;

        private Label label_direction_detection;

        private Label label_masking_start_condition;

        private ComboBox comboBox_masking_start_condition1;

        private ComboBox comboBox_masking_end_condition;

        private Label label_masking_end_condition;

        private ComboBox comboBox_extra_shielding_time;

        private Label label_extra_shielding_time;

        private Label label_synchronized_monitoring;

        private NumericUpDown numericUpDown_synchronized_monitoring;

        private Label label_signal_filtering;

        private NumericUpDown numericUpDown_signal_filtering;

        private Label label_sequential_detection;

        private ComboBox comboBox_sequential_detection;

        private Label label_pulse_time;

        private ComboBox comboBox_pulse_time;

        private Button button_cancel;

        private Button button_ok;

        private Label label_total_shielding_time_unit;

        private Label label_unit2;

        private Label label_value2;

        private Label label_unit1;

        private Label label_value1;

        private Label label_multiply2;

        private Label label_multiply1;

        private Label label_remark1;

        private Label label_remark2;

        private ComboBox comboBox_direction_detection2;

        private ComboBox comboBox_masking_start_condition2;

        private CheckBox checkBox_total_shielding_time_no0;

        private NumericUpDown numericUpDown_total_shielding_time;

        /// <summary>
        /// Fills the form and holds every input and both buttons, so disabling it in shield_Load
        /// locks the entire dialog, OK and Cancel included.
        /// </summary>
        private Panel panel1;
        #endregion
        public Shield()
        {
            InitializeComponent();
        }

        private void shield_Load(object sender, EventArgs e)
        {
            // In run mode or simulation mode the settings are shown read-only by disabling the
            // panel that contains all the controls.
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
            // The millisecond labels are refreshed here because the ValueChanged handlers only
            // fire on a change; a control value of 30 shows "300".
            label_value1.Text = Convert.ToString(numericUpDown_synchronized_monitoring.Value * 10m);
            label_value2.Text = Convert.ToString(numericUpDown_signal_filtering.Value * 10m);
            // Mirrors checkBox_total_shielding_time_no0_CheckedChanged: the seconds box is
            // editable only while the checkbox is ticked.
            if (checkBox_total_shielding_time_no0.Checked)
            {
                numericUpDown_total_shielding_time.Enabled = true;
                return;
            }
            numericUpDown_total_shielding_time.Enabled = false;
        }

        private void comboBox_mask_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;

            // Index 2 is the third mask type item; it uses the single-option combos, while indexes
            // 0 and 1 use the combos with more options. The hidden combo's last value stays in the
            // attributes unchanged.
            if (comboBox_mask_type.SelectedIndex == 2)
            {
                comboBox_direction_detection1.Visible = true;
                comboBox_direction_detection1.Enabled = true;
                comboBox_direction_detection2.Visible = false;
                comboBox_direction_detection2.Enabled = false;
                comboBox_masking_start_condition1.Visible = true;
                comboBox_masking_start_condition1.Enabled = true;
                comboBox_masking_start_condition2.Visible = false;
                comboBox_masking_start_condition2.Enabled = false;
            }
            else
            {
                comboBox_direction_detection1.Visible = false;
                comboBox_direction_detection1.Enabled = false;
                comboBox_direction_detection2.Visible = true;
                comboBox_direction_detection2.Enabled = true;
                comboBox_masking_start_condition1.Visible = false;
                comboBox_masking_start_condition1.Enabled = false;
                comboBox_masking_start_condition2.Visible = true;
                comboBox_masking_start_condition2.Enabled = true;
            }
            // Sequential detection can only be edited for mask type index 1.
            if (comboBox_mask_type.SelectedIndex == 1)
            {
                comboBox_sequential_detection.Enabled = true;
            }
            else
            {
                comboBox_sequential_detection.Enabled = false;
            }
            m_currshieldAttributes.Mask_type = comboBox_mask_type.SelectedIndex;
        }

        private void comboBox_masking_end_condition_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // Index 1, the second end condition, is the only one that enables the extra shielding
            // time choice.
            if (comboBox_masking_end_condition.SelectedIndex == 1)
            {
                comboBox_extra_shielding_time.Enabled = true;
            }
            else
            {
                comboBox_extra_shielding_time.Enabled = false;
            }
            m_currshieldAttributes.Masking_end_condition = comboBox_masking_end_condition.SelectedIndex;
        }

        private void comboBox_extra_shielding_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // Stores the list index, not the time: 0 for 0ms up to 3 for 1000ms.
            m_currshieldAttributes.Extra_shielding_time = comboBox_extra_shielding_time.SelectedIndex;
        }

        /// <summary>
        /// Returns the element of array nearest to targetNum. The array must be sorted ascending
        /// and non-empty; an empty array throws IndexOutOfRangeException. On a tie the lower value
        /// wins. Example: {0, 200, 500, 1000} with 300 narrows to 200 and 500; 300-200=100 is
        /// not above 500-300=200, so 200 is returned.
        /// </summary>
        public static decimal binarysearchKey(decimal[] array, decimal targetNum)
        {
            int low = 0;
            int high = 0;
            // low and high are inclusive bounds on the candidate range; a single-element array
            // skips the loop, since low already equals high.
            high = array.Length - 1;
            while (low != high)
            {
                //找出中间值
                int middle = (high + low) / 2;
                // span is the range width before narrowing. Once it is 1, middle equals low, and
                // low = middle would make no progress, so the break below ends the loop with low
                // and high adjacent.
                int span = high - low;
                decimal middleValue = array[middle];
                //目标比中间值大
                if (targetNum > middleValue)
                {
                    low = middle;
                }
                else
                {
                    //目标不大于中间值
                    high = middle;
                }
                // Trace with {0, 200, 500, 1000} and 300: (0,3) becomes (1,3), then (1,2), then a
                // span of 1 breaks. A target below the first element ends with low = high = 0, so
                // the first element is returned; a target above the last element returns the last.
                if (span <= 1)
                {
                    break;
                }
            }
            //数值最接近
            decimal highValue = array[high];
            decimal lowValue = array[low];
            // targetNum counts as nearer to low when its distance from low is at most its
            // distance from high.
            if (Math.Abs(targetNum - lowValue) <= Math.Abs(highValue - targetNum))
            {
                return lowValue;
            }
            return highValue;
        }

        private void numericUpDown_total_shielding_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // The control's range is 5 to 3600, shown with an "s" unit, so the stored integer is
            // whole seconds.
            m_currshieldAttributes.Total_shielding_time = Convert.ToInt32(Math.Round(numericUpDown_total_shielding_time.Value, MidpointRounding.AwayFromZero));
        }

        private void numericUpDown_synchronized_monitoring_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // The raw control value is stored rounded to a whole number with halves rounded up, so
            // 2.5 becomes 3. The final value is ten times that, matching the (x10ms) label; the
            // control's maximum of 300 gives at most 3000.
            m_currshieldAttributes.Synchronized_monitoring = Math.Round(numericUpDown_synchronized_monitoring.Value, MidpointRounding.AwayFromZero);
            m_currshieldAttributes.Finalsynchronized_monitoring = Convert.ToInt32(m_currshieldAttributes.Synchronized_monitoring * 10m);
            label_value1.Text = Convert.ToString(m_currshieldAttributes.Finalsynchronized_monitoring);
        }

        private void numericUpDown_signal_filtering_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // Same scaling as synchronized monitoring: a value of 7 stores 7 and a final value of
            // 70, shown as 70 ms.
            m_currshieldAttributes.Signal_filtering = Math.Round(numericUpDown_signal_filtering.Value, MidpointRounding.AwayFromZero);
            m_currshieldAttributes.Finalsignal_filtering = Convert.ToInt32(m_currshieldAttributes.Signal_filtering * 10m);
            label_value2.Text = Convert.ToString(m_currshieldAttributes.Finalsignal_filtering);
        }

        private void comboBox_sequential_detection_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currshieldAttributes.Sequential_detection = comboBox_sequential_detection.SelectedIndex;
        }

        private void comboBox_pulse_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currshieldAttributes.Pulse_time = comboBox_pulse_time.SelectedIndex;
        }

        public void Setshield(ShieldAttributes sdattri)
        {
            // Must be assigned before the setters below, because each SelectedIndex, Checked or
            // Value setter that changes a control raises its handler, which writes into this field
            // and increments change.
            m_currshieldAttributes = sdattri;
            // Mask type is set first so the right direction and start condition combos are visible
            // before their indexes are loaded. An index outside a combo's item list, or a numeric
            // value outside its control's Minimum and Maximum, throws ArgumentOutOfRangeException.
            comboBox_mask_type.SelectedIndex = sdattri.Mask_type;
            comboBox_direction_detection1.SelectedIndex = sdattri.Direction_detection1;
            comboBox_direction_detection2.SelectedIndex = sdattri.Direction_detection2;
            comboBox_masking_start_condition1.SelectedIndex = sdattri.Masking_start_condition1;
            comboBox_masking_start_condition2.SelectedIndex = sdattri.Masking_start_condition2;
            comboBox_masking_end_condition.SelectedIndex = sdattri.Masking_end_condition;
            comboBox_extra_shielding_time.SelectedIndex = sdattri.Extra_shielding_time;
            if (sdattri.Total_shielding_time_no0 == 1)
            {
                checkBox_total_shielding_time_no0.Checked = true;
            }
            else
            {
                checkBox_total_shielding_time_no0.Checked = false;
            }
            // A stored total below 5 or above 3600 throws here, whether or not the checkbox is
            // ticked.
            numericUpDown_total_shielding_time.Value = new decimal(sdattri.Total_shielding_time);
            numericUpDown_synchronized_monitoring.Value = sdattri.Synchronized_monitoring;
            numericUpDown_signal_filtering.Value = sdattri.Signal_filtering;
            comboBox_sequential_detection.SelectedIndex = sdattri.Sequential_detection;
            comboBox_pulse_time.SelectedIndex = sdattri.Pulse_time;
        }

        private void shield_Closing(object sender, FormClosingEventArgs e)
        {
            // The message box appears only for a Cancel result and only when the counter differs
            // from the object's Change value. Answering No sets e.Cancel and keeps the dialog
            // open. The handlers have already written any edits into the object; this handler only
            // decides whether the form may close.
            if (DialogResult == DialogResult.Cancel && change != m_currshieldAttributes.Change && MessageBox.Show("是否放弃更改?", "取消", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void checkBox_total_shielding_time_no0_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // The flag is stored as 1 or 0 rather than a bool; Setshield treats only 1 as ticked.
            if (checkBox_total_shielding_time_no0.Checked)
            {
                numericUpDown_total_shielding_time.Enabled = true;
                m_currshieldAttributes.Total_shielding_time_no0 = 1;
                return;
            }
            numericUpDown_total_shielding_time.Enabled = false;
            m_currshieldAttributes.Total_shielding_time_no0 = 0;
        }

        private void comboBox_direction_detection1_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currshieldAttributes.Direction_detection1 = comboBox_direction_detection1.SelectedIndex;
        }

        private void comboBox_direction_detection2_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currshieldAttributes.Direction_detection2 = comboBox_direction_detection2.SelectedIndex;
        }

        private void comboBox_masking_start_condition1_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currshieldAttributes.Masking_start_condition1 = comboBox_masking_start_condition1.SelectedIndex;
        }

        private void comboBox_masking_start_condition2_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currshieldAttributes.Masking_start_condition2 = comboBox_masking_start_condition2.SelectedIndex;
        }
        #region  vs生成的
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo item lists set what each stored index means, and the numeric Minimum and
        /// Maximum set the ranges Setshield must respect. Each starting value is assigned before
        /// its handler is attached, so building the form does not run the change handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_mask_type = new System.Windows.Forms.Label();
            this.comboBox_mask_type = new System.Windows.Forms.ComboBox();
            this.comboBox_direction_detection1 = new System.Windows.Forms.ComboBox();
            this.label_direction_detection = new System.Windows.Forms.Label();
            this.label_masking_start_condition = new System.Windows.Forms.Label();
            this.comboBox_masking_start_condition1 = new System.Windows.Forms.ComboBox();
            this.comboBox_masking_end_condition = new System.Windows.Forms.ComboBox();
            this.label_masking_end_condition = new System.Windows.Forms.Label();
            this.comboBox_extra_shielding_time = new System.Windows.Forms.ComboBox();
            this.label_extra_shielding_time = new System.Windows.Forms.Label();
            this.label_synchronized_monitoring = new System.Windows.Forms.Label();
            this.numericUpDown_synchronized_monitoring = new System.Windows.Forms.NumericUpDown();
            this.label_signal_filtering = new System.Windows.Forms.Label();
            this.numericUpDown_signal_filtering = new System.Windows.Forms.NumericUpDown();
            this.label_sequential_detection = new System.Windows.Forms.Label();
            this.comboBox_sequential_detection = new System.Windows.Forms.ComboBox();
            this.label_pulse_time = new System.Windows.Forms.Label();
            this.comboBox_pulse_time = new System.Windows.Forms.ComboBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label_total_shielding_time_unit = new System.Windows.Forms.Label();
            this.label_unit2 = new System.Windows.Forms.Label();
            this.label_value2 = new System.Windows.Forms.Label();
            this.label_unit1 = new System.Windows.Forms.Label();
            this.label_value1 = new System.Windows.Forms.Label();
            this.label_multiply2 = new System.Windows.Forms.Label();
            this.label_multiply1 = new System.Windows.Forms.Label();
            this.label_remark1 = new System.Windows.Forms.Label();
            this.label_remark2 = new System.Windows.Forms.Label();
            this.comboBox_direction_detection2 = new System.Windows.Forms.ComboBox();
            this.comboBox_masking_start_condition2 = new System.Windows.Forms.ComboBox();
            this.checkBox_total_shielding_time_no0 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_total_shielding_time = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_synchronized_monitoring)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_signal_filtering)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_shielding_time)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.label_mask_type.AutoSize = true;
            this.label_mask_type.Location = new System.Drawing.Point(177, 14);
            this.label_mask_type.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_mask_type.Name = "label_mask_type";
            this.label_mask_type.Size = new System.Drawing.Size(80, 18);
            this.label_mask_type.TabIndex = 0;
            this.label_mask_type.Text = "屏蔽类型";
            this.comboBox_mask_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_mask_type.FormattingEnabled = true;
            this.comboBox_mask_type.Items.AddRange(new object[]
            {
                "平行屏蔽",
                "顺序屏蔽",
                "交叉屏蔽"
            });
            this.comboBox_mask_type.Location = new System.Drawing.Point(261, 10);
            this.comboBox_mask_type.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox_mask_type.Name = "comboBox_mask_type";
            this.comboBox_mask_type.Size = new System.Drawing.Size(180, 26);
            this.comboBox_mask_type.TabIndex = 1;
            this.comboBox_mask_type.SelectedIndexChanged += new System.EventHandler(comboBox_mask_type_SelectedIndexChanged);
            this.comboBox_direction_detection1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_direction_detection1.FormattingEnabled = true;
            this.comboBox_direction_detection1.Items.AddRange(new object[]
            {
                "禁用"
            });
            this.comboBox_direction_detection1.Location = new System.Drawing.Point(261, 49);
            this.comboBox_direction_detection1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox_direction_detection1.Name = "comboBox_direction_detection1";
            this.comboBox_direction_detection1.Size = new System.Drawing.Size(180, 26);
            this.comboBox_direction_detection1.TabIndex = 2;
            this.comboBox_direction_detection1.SelectedIndexChanged += new System.EventHandler(comboBox_direction_detection1_SelectedIndexChanged);
            this.label_direction_detection.AutoSize = true;
            this.label_direction_detection.Location = new System.Drawing.Point(177, 54);
            this.label_direction_detection.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_direction_detection.Name = "label_direction_detection";
            this.label_direction_detection.Size = new System.Drawing.Size(80, 18);
            this.label_direction_detection.TabIndex = 3;
            this.label_direction_detection.Text = "方向检测";
            this.label_masking_start_condition.AutoSize = true;
            this.label_masking_start_condition.Location = new System.Drawing.Point(141, 94);
            this.label_masking_start_condition.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_masking_start_condition.Name = "label_masking_start_condition";
            this.label_masking_start_condition.Size = new System.Drawing.Size(116, 18);
            this.label_masking_start_condition.TabIndex = 4;
            this.label_masking_start_condition.Text = "屏蔽开始条件";
            this.comboBox_masking_start_condition1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_masking_start_condition1.FormattingEnabled = true;
            this.comboBox_masking_start_condition1.Items.AddRange(new object[]
            {
                "所有信号清零"
            });
            this.comboBox_masking_start_condition1.Location = new System.Drawing.Point(261, 89);
            this.comboBox_masking_start_condition1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox_masking_start_condition1.Name = "comboBox_masking_start_condition1";
            this.comboBox_masking_start_condition1.Size = new System.Drawing.Size(298, 26);
            this.comboBox_masking_start_condition1.TabIndex = 5;
            this.comboBox_masking_start_condition1.SelectedIndexChanged += new System.EventHandler(comboBox_masking_start_condition1_SelectedIndexChanged);
            this.comboBox_masking_end_condition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_masking_end_condition.FormattingEnabled = true;
            this.comboBox_masking_end_condition.Items.AddRange(new object[]
            {
                "根据屏蔽传感器",
                "根据ESPE设备"
            });
            this.comboBox_masking_end_condition.Location = new System.Drawing.Point(261, 127);
            this.comboBox_masking_end_condition.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox_masking_end_condition.Name = "comboBox_masking_end_condition";
            this.comboBox_masking_end_condition.Size = new System.Drawing.Size(180, 26);
            this.comboBox_masking_end_condition.TabIndex = 6;
            this.comboBox_masking_end_condition.SelectedIndexChanged += new System.EventHandler(comboBox_masking_end_condition_SelectedIndexChanged);
            this.label_masking_end_condition.AutoSize = true;
            this.label_masking_end_condition.Location = new System.Drawing.Point(141, 133);
            this.label_masking_end_condition.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_masking_end_condition.Name = "label_masking_end_condition";
            this.label_masking_end_condition.Size = new System.Drawing.Size(116, 18);
            this.label_masking_end_condition.TabIndex = 7;
            this.label_masking_end_condition.Text = "屏蔽结束条件";
            this.comboBox_extra_shielding_time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_extra_shielding_time.FormattingEnabled = true;
            this.comboBox_extra_shielding_time.Items.AddRange(new object[]
            {
                "0ms",
                "200ms",
                "500ms",
                "1000ms"
            });
            this.comboBox_extra_shielding_time.Location = new System.Drawing.Point(261, 168);
            this.comboBox_extra_shielding_time.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox_extra_shielding_time.Name = "comboBox_extra_shielding_time";
            this.comboBox_extra_shielding_time.Size = new System.Drawing.Size(180, 26);
            this.comboBox_extra_shielding_time.TabIndex = 8;
            this.comboBox_extra_shielding_time.SelectedIndexChanged += new System.EventHandler(comboBox_extra_shielding_time_SelectedIndexChanged);
            this.label_extra_shielding_time.AutoSize = true;
            this.label_extra_shielding_time.Location = new System.Drawing.Point(33, 173);
            this.label_extra_shielding_time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_extra_shielding_time.Name = "label_extra_shielding_time";
            this.label_extra_shielding_time.Size = new System.Drawing.Size(224, 18);
            this.label_extra_shielding_time.TabIndex = 9;
            this.label_extra_shielding_time.Text = "ESPE安全后的额外屏蔽时间";
            this.label_synchronized_monitoring.AutoSize = true;
            this.label_synchronized_monitoring.Location = new System.Drawing.Point(105, 253);
            this.label_synchronized_monitoring.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_synchronized_monitoring.Name = "label_synchronized_monitoring";
            this.label_synchronized_monitoring.Size = new System.Drawing.Size(152, 18);
            this.label_synchronized_monitoring.TabIndex = 12;
            this.label_synchronized_monitoring.Text = "同步监控(0=无限)";
            this.numericUpDown_synchronized_monitoring.Location = new System.Drawing.Point(261, 250);
            this.numericUpDown_synchronized_monitoring.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDown_synchronized_monitoring.Maximum = new decimal(new int[]
            {
                300,
                0,
                0,
                0
            });
            this.numericUpDown_synchronized_monitoring.Name = "numericUpDown_synchronized_monitoring";
            this.numericUpDown_synchronized_monitoring.Size = new System.Drawing.Size(180, 28);
            this.numericUpDown_synchronized_monitoring.TabIndex = 13;
            this.numericUpDown_synchronized_monitoring.ValueChanged += new System.EventHandler(numericUpDown_synchronized_monitoring_ValueChanged);
            this.label_signal_filtering.AutoSize = true;
            this.label_signal_filtering.Location = new System.Drawing.Point(15, 299);
            this.label_signal_filtering.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_signal_filtering.Name = "label_signal_filtering";
            this.label_signal_filtering.Size = new System.Drawing.Size(242, 18);
            this.label_signal_filtering.TabIndex = 14;
            this.label_signal_filtering.Text = "屏蔽传感器信号滤波(0=无限)";
            this.numericUpDown_signal_filtering.Location = new System.Drawing.Point(261, 290);
            this.numericUpDown_signal_filtering.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDown_signal_filtering.Name = "numericUpDown_signal_filtering";
            this.numericUpDown_signal_filtering.Size = new System.Drawing.Size(180, 28);
            this.numericUpDown_signal_filtering.TabIndex = 15;
            this.numericUpDown_signal_filtering.ValueChanged += new System.EventHandler(numericUpDown_signal_filtering_ValueChanged);
            this.label_sequential_detection.AutoSize = true;
            this.label_sequential_detection.Location = new System.Drawing.Point(172, 337);
            this.label_sequential_detection.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_sequential_detection.Name = "label_sequential_detection";
            this.label_sequential_detection.Size = new System.Drawing.Size(80, 18);
            this.label_sequential_detection.TabIndex = 16;
            this.label_sequential_detection.Text = "顺序检测";
            this.comboBox_sequential_detection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_sequential_detection.FormattingEnabled = true;
            this.comboBox_sequential_detection.Items.AddRange(new object[]
            {
                "方向选择禁用",
                "方向选择向前",
                "方向选择向后"
            });
            this.comboBox_sequential_detection.Location = new System.Drawing.Point(260, 334);
            this.comboBox_sequential_detection.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox_sequential_detection.Name = "comboBox_sequential_detection";
            this.comboBox_sequential_detection.Size = new System.Drawing.Size(180, 26);
            this.comboBox_sequential_detection.TabIndex = 17;
            this.comboBox_sequential_detection.SelectedIndexChanged += new System.EventHandler(comboBox_sequential_detection_SelectedIndexChanged);
            this.label_pulse_time.AutoSize = true;
            this.label_pulse_time.Location = new System.Drawing.Point(100, 378);
            this.label_pulse_time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_pulse_time.Name = "label_pulse_time";
            this.label_pulse_time.Size = new System.Drawing.Size(152, 18);
            this.label_pulse_time.TabIndex = 18;
            this.label_pulse_time.Text = "最短超控脉冲时间";
            this.comboBox_pulse_time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_pulse_time.FormattingEnabled = true;
            this.comboBox_pulse_time.Items.AddRange(new object[]
            {
                "100ms",
                "350ms"
            });
            this.comboBox_pulse_time.Location = new System.Drawing.Point(261, 373);
            this.comboBox_pulse_time.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox_pulse_time.Name = "comboBox_pulse_time";
            this.comboBox_pulse_time.Size = new System.Drawing.Size(180, 26);
            this.comboBox_pulse_time.TabIndex = 19;
            this.comboBox_pulse_time.SelectedIndexChanged += new System.EventHandler(comboBox_pulse_time_SelectedIndexChanged);
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(870, 370);
            this.button_cancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(112, 35);
            this.button_cancel.TabIndex = 23;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(712, 370);
            this.button_ok.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(112, 35);
            this.button_ok.TabIndex = 22;
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = true;
            this.label_total_shielding_time_unit.AutoSize = true;
            this.label_total_shielding_time_unit.Location = new System.Drawing.Point(531, 214);
            this.label_total_shielding_time_unit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_total_shielding_time_unit.Name = "label_total_shielding_time_unit";
            this.label_total_shielding_time_unit.Size = new System.Drawing.Size(17, 18);
            this.label_total_shielding_time_unit.TabIndex = 24;
            this.label_total_shielding_time_unit.Text = "s";
            this.label_unit2.AutoSize = true;
            this.label_unit2.Location = new System.Drawing.Point(618, 300);
            this.label_unit2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_unit2.Name = "label_unit2";
            this.label_unit2.Size = new System.Drawing.Size(26, 18);
            this.label_unit2.TabIndex = 30;
            this.label_unit2.Text = "ms";
            this.label_value2.AutoSize = true;
            this.label_value2.Location = new System.Drawing.Point(548, 300);
            this.label_value2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_value2.Name = "label_value2";
            this.label_value2.Size = new System.Drawing.Size(62, 18);
            this.label_value2.TabIndex = 29;
            this.label_value2.Text = "label1";
            this.label_unit1.AutoSize = true;
            this.label_unit1.Location = new System.Drawing.Point(618, 254);
            this.label_unit1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_unit1.Name = "label_unit1";
            this.label_unit1.Size = new System.Drawing.Size(26, 18);
            this.label_unit1.TabIndex = 28;
            this.label_unit1.Text = "ms";
            this.label_value1.AutoSize = true;
            this.label_value1.Location = new System.Drawing.Point(548, 254);
            this.label_value1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_value1.Name = "label_value1";
            this.label_value1.Size = new System.Drawing.Size(62, 18);
            this.label_value1.TabIndex = 27;
            this.label_value1.Text = "label1";
            this.label_multiply2.AutoSize = true;
            this.label_multiply2.Location = new System.Drawing.Point(450, 299);
            this.label_multiply2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_multiply2.Name = "label_multiply2";
            this.label_multiply2.Size = new System.Drawing.Size(89, 18);
            this.label_multiply2.TabIndex = 26;
            this.label_multiply2.Text = "(x10ms) =\n";
            this.label_multiply1.AutoSize = true;
            this.label_multiply1.Location = new System.Drawing.Point(450, 254);
            this.label_multiply1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_multiply1.Name = "label_multiply1";
            this.label_multiply1.Size = new System.Drawing.Size(89, 18);
            this.label_multiply1.TabIndex = 25;
            this.label_multiply1.Text = "(x10ms) =\n";
            this.label_remark1.AutoSize = true;
            this.label_remark1.Location = new System.Drawing.Point(652, 254);
            this.label_remark1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_remark1.Name = "label_remark1";
            this.label_remark1.Size = new System.Drawing.Size(350, 18);
            this.label_remark1.TabIndex = 31;
            this.label_remark1.Text = "如果该值不为0,则其必须大于逻辑执行时间";
            this.label_remark2.AutoSize = true;
            this.label_remark2.Location = new System.Drawing.Point(652, 300);
            this.label_remark2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_remark2.Name = "label_remark2";
            this.label_remark2.Size = new System.Drawing.Size(350, 18);
            this.label_remark2.TabIndex = 32;
            this.label_remark2.Text = "如果该值不为0,则其必须大于逻辑执行时间";
            this.comboBox_direction_detection2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_direction_detection2.FormattingEnabled = true;
            this.comboBox_direction_detection2.Items.AddRange(new object[]
            {
                "禁用",
                "启用向前监控",
                "启用向后监控"
            });
            this.comboBox_direction_detection2.Location = new System.Drawing.Point(261, 49);
            this.comboBox_direction_detection2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox_direction_detection2.Name = "comboBox_direction_detection2";
            this.comboBox_direction_detection2.Size = new System.Drawing.Size(180, 26);
            this.comboBox_direction_detection2.TabIndex = 33;
            this.comboBox_direction_detection2.SelectedIndexChanged += new System.EventHandler(comboBox_direction_detection2_SelectedIndexChanged);
            this.comboBox_masking_start_condition2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_masking_start_condition2.FormattingEnabled = true;
            this.comboBox_masking_start_condition2.Items.AddRange(new object[]
            {
                "所有信号清零",
                "除最后一个信号不清零其余清零"
            });
            this.comboBox_masking_start_condition2.Location = new System.Drawing.Point(261, 89);
            this.comboBox_masking_start_condition2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox_masking_start_condition2.Name = "comboBox_masking_start_condition2";
            this.comboBox_masking_start_condition2.Size = new System.Drawing.Size(298, 26);
            this.comboBox_masking_start_condition2.TabIndex = 34;
            this.comboBox_masking_start_condition2.SelectedIndexChanged += new System.EventHandler(comboBox_masking_start_condition2_SelectedIndexChanged);
            this.checkBox_total_shielding_time_no0.AutoSize = true;
            this.checkBox_total_shielding_time_no0.Location = new System.Drawing.Point(90, 210);
            this.checkBox_total_shielding_time_no0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBox_total_shielding_time_no0.Name = "checkBox_total_shielding_time_no0";
            this.checkBox_total_shielding_time_no0.Size = new System.Drawing.Size(241, 22);
            this.checkBox_total_shielding_time_no0.TabIndex = 35;
            this.checkBox_total_shielding_time_no0.Text = "屏蔽总时间不为0(0=无限)";
            this.checkBox_total_shielding_time_no0.UseVisualStyleBackColor = true;
            this.checkBox_total_shielding_time_no0.CheckedChanged += new System.EventHandler(checkBox_total_shielding_time_no0_CheckedChanged);
            this.numericUpDown_total_shielding_time.Location = new System.Drawing.Point(342, 206);
            this.numericUpDown_total_shielding_time.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDown_total_shielding_time.Maximum = new decimal(new int[]
            {
                3600,
                0,
                0,
                0
            });
            this.numericUpDown_total_shielding_time.Minimum = new decimal(new int[]
            {
                5,
                0,
                0,
                0
            });
            this.numericUpDown_total_shielding_time.Name = "numericUpDown_total_shielding_time";
            this.numericUpDown_total_shielding_time.Size = new System.Drawing.Size(180, 28);
            this.numericUpDown_total_shielding_time.TabIndex = 36;
            this.numericUpDown_total_shielding_time.Value = new decimal(new int[]
            {
                5,
                0,
                0,
                0
            });
            this.numericUpDown_total_shielding_time.ValueChanged += new System.EventHandler(numericUpDown_total_shielding_time_ValueChanged);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.numericUpDown_total_shielding_time);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.checkBox_total_shielding_time_no0);
            this.panel1.Controls.Add(this.comboBox_mask_type);
            this.panel1.Controls.Add(this.comboBox_masking_start_condition2);
            this.panel1.Controls.Add(this.label_mask_type);
            this.panel1.Controls.Add(this.comboBox_direction_detection2);
            this.panel1.Controls.Add(this.comboBox_direction_detection1);
            this.panel1.Controls.Add(this.label_remark2);
            this.panel1.Controls.Add(this.label_direction_detection);
            this.panel1.Controls.Add(this.label_remark1);
            this.panel1.Controls.Add(this.label_masking_start_condition);
            this.panel1.Controls.Add(this.label_unit2);
            this.panel1.Controls.Add(this.comboBox_masking_start_condition1);
            this.panel1.Controls.Add(this.label_value2);
            this.panel1.Controls.Add(this.comboBox_masking_end_condition);
            this.panel1.Controls.Add(this.label_unit1);
            this.panel1.Controls.Add(this.label_masking_end_condition);
            this.panel1.Controls.Add(this.label_value1);
            this.panel1.Controls.Add(this.comboBox_extra_shielding_time);
            this.panel1.Controls.Add(this.label_multiply2);
            this.panel1.Controls.Add(this.label_extra_shielding_time);
            this.panel1.Controls.Add(this.label_multiply1);
            this.panel1.Controls.Add(this.label_synchronized_monitoring);
            this.panel1.Controls.Add(this.label_total_shielding_time_unit);
            this.panel1.Controls.Add(this.numericUpDown_synchronized_monitoring);
            this.panel1.Controls.Add(this.comboBox_pulse_time);
            this.panel1.Controls.Add(this.label_signal_filtering);
            this.panel1.Controls.Add(this.label_pulse_time);
            this.panel1.Controls.Add(this.numericUpDown_signal_filtering);
            this.panel1.Controls.Add(this.comboBox_sequential_detection);
            this.panel1.Controls.Add(this.label_sequential_detection);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1028, 433);
            this.panel1.TabIndex = 37;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9f, 18f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(1028, 433);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Shield";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "屏蔽";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(shield_Closing);
            this.Load += new System.EventHandler(shield_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_synchronized_monitoring)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_signal_filtering)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_shielding_time)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
