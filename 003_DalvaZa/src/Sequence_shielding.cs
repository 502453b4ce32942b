/*
 * A dialog that edits a Sequence_shieldingAttributes object in place. The caller passes the object
 * to SetSequence_shielding, which keeps the reference and copies each value into a control. Those
 * assignments fire the change handlers, which write the values back into the same object and bump
 * the change counter. Load locks the panel in run or simulation mode and fills the ×10 labels.
 * When the dialog closes with Cancel, the counter is compared with the object's Change field and
 * the user is asked whether to abandon the edits. Handler writes are never rolled back, so values
 * already written stay in the caller's object after Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Text;

using DORROVAN;

namespace DalvaZa
{
    /// <summary>
    /// Sequence shielding dialog.
    /// </summary>
    public class Sequence_shielding : Form
    {
        #region Attributes

        /// <summary>
        /// Change count
        /// </summary>
        public int change;

        /// <summary>
        /// Current sequence shielding attributes
        /// </summary>
        public Sequence_shieldingAttributes m_currsequence_shieldingAttributes;
        #endregion

        /// <summary>
        /// Necessary config variable for designer
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds every input control and both buttons, so disabling it in Load locks the OK and
        /// Cancel buttons as well as the settings.
        /// </summary>
        private Panel panel1;
        private Button button_cancel;
        private Button button_ok;
        private ComboBox comboBox_pulse_time;
        private Label label_pulse_time;
        private CheckBox checkBox_conveyor_belt_signal;
        private CheckBox checkBox_override_input;
        private CheckBox checkBox_C1input;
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
        /// <summary>
        /// Allows 1 to 900 with one decimal place; its ValueChanged handler snaps each entry onto a
        /// 0.5 grid inside that range.
        /// </summary>
        private NumericUpDown numericUpDown_total_shielding_time;
        private Label label_total_shielding_time_unit;
        private ComboBox comboBox_extra_shielding_time;
        private Label label_extra_shielding_time;
        private ComboBox comboBox_masking_end_condition;
        private Label label_masking_end_condition;
        private ComboBox comboBox_masking_start_condition;
        private Label label_masking_start_condition;
        private ComboBox comboBox_direction_detection;
        private Label label_direction_detection;
        private Label label1;

        #region Constructor

        public Sequence_shielding()
        {
            // Every handler writes through m_currsequence_shieldingAttributes, which stays null
            // until SetSequence_shielding runs, so that call must come before the user can edit
            // anything.
            InitializeComponent();
        }

        #endregion

        #region Event handler

        /// <summary>
        /// Load
        /// </summary>
        private void Sequence_shielding_Load(object sender, EventArgs e)
        {
            // In run mode or simulation the settings are read-only, so the whole panel is disabled
            // instead of each control.
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                this.panel1.Enabled = false;
            }
            else
            {
                this.panel1.Enabled = true;
            }
            // Shows the spinner values times ten before any ValueChanged fires. For example, a
            // value of 12 shows "120". Unlike the handlers, this does not round first.
            this.label_value1.Text = Convert.ToString(numericUpDown_synchronized_monitoring.Value * 10);
            this.label_value2.Text = Convert.ToString(numericUpDown_signal_filtering.Value * 10);
        }

        /// <summary>
        /// Change detection direction
        /// </summary>
        private void comboBox_direction_detection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every edit handler increments this counter, and Sequence_shielding_Closing compares
            // it with the stored Change value to decide whether to warn on Cancel.
            this.change += 1;
            //detection direction
            m_currsequence_shieldingAttributes.Direction_detection = comboBox_direction_detection.SelectedIndex;
        }

        /// <summary>
        /// Mask release conditions ON
        /// </summary>
        private void comboBox_masking_start_condition_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.change += 1;

            m_currsequence_shieldingAttributes.Masking_start_condition = comboBox_masking_start_condition.SelectedIndex;
        }

        /// <summary>
        /// Mask release conditions OFF
        /// </summary>
        private void comboBox_masking_end_condition_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.change += 1;
            // The extra shielding time list can only be chosen when end condition index 1 is
            // selected. Disabling it keeps its stored index unchanged.
            if (comboBox_masking_end_condition.SelectedIndex == 1)
            {
                comboBox_extra_shielding_time.Enabled = true;
            }
            else
            {
                comboBox_extra_shielding_time.Enabled = false;
            }
            m_currsequence_shieldingAttributes.Masking_end_condition = comboBox_masking_end_condition.SelectedIndex;
        }

        /// <summary>
        /// Extra mask time circuit OFF
        /// </summary>
        private void comboBox_extra_shielding_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.change += 1;
            m_currsequence_shieldingAttributes.Extra_shielding_time = comboBox_extra_shielding_time.SelectedIndex;
        }

        /// <summary>
        /// Binary lookup
        /// </summary>
        public static decimal binarysearchKey(decimal[] array, decimal targetNum)
        {
            // Expects array sorted ascending and returns the element nearest targetNum. The loop
            // narrows begin and TheEnd to two adjacent indices around the target. Tracing {0.5,
            // 1.0, 1.5, 2.0} with target 1.2 ends at begin=1 and TheEnd=2, and returns 1.0 because
            // 0.2 < 0.3. A one-element array skips the loop. For an empty array TheEnd is -1,
            // midptr becomes 0, and array[0] throws IndexOutOfRangeException.
            int begin = 0;
            int TheEnd = 0;
            TheEnd = array.Length - 1;
            while (begin != TheEnd)
            {
                int midptr = (TheEnd + begin) / 2;
                int count = TheEnd - begin;
                decimal current = array[midptr];
                if (targetNum > current)
                {
                    begin = midptr;
                }
                else
                {
                    TheEnd = midptr;
                }
                if (count <= 1)
                {
                    break;
                }
            }
            decimal value1 = array[TheEnd];
            decimal value2 = array[begin];
            // TheEnd wins only when it is strictly closer to the target than begin, so an exact
            // midpoint returns begin's value.
            if (Math.Abs(value2 - targetNum) > Math.Abs(value1 - targetNum))
            {
                return value1;
            }
            else
            {
                return value2;
            }

        }

        /// <summary>
        /// Switch Total shielding time
        /// </summary>
        private void numericUpDown_total_shielding_time_ValueChanged(object sender, EventArgs e)
        {
            this.change += 1;

            // Rounds to the nearest half by doubling, rounding and halving. For example, 3.3 gives
            // 6.6, then 7, then 3.5. A value of 3.25 gives 6.5, which rounds away from zero to 7,
            // so also 3.5.
            decimal judged = Math.Round((numericUpDown_total_shielding_time.Value) * 2, MidpointRounding.AwayFromZero) / 2;

            judged = Math.Max(numericUpDown_total_shielding_time.Minimum, Math.Min(numericUpDown_total_shielding_time.Maximum, judged));
            // When snapping changes the value, this assignment raises ValueChanged again and
            // re-enters the method. The second pass finds the value already on the grid, so
            // recursion stops, but change is incremented twice.
            numericUpDown_total_shielding_time.Value = judged;

            //determination of shielding time
            m_currsequence_shieldingAttributes.Total_shielding_time = numericUpDown_total_shielding_time.Value;

        }

        private void numericUpDown_synchronized_monitoring_ValueChanged(object sender, EventArgs e)
        {
            this.change += 1;
            //setting of synchronized monitoring
            m_currsequence_shieldingAttributes.Synchronized_monitoring =
                Math.Round(numericUpDown_synchronized_monitoring.Value, MidpointRounding.AwayFromZero);
            // The stored value is first rounded to a whole number, then multiplied by ten for the
            // final field and label. For example, 2.5 becomes 3 and then 30; the designer maximum
            // of 300 gives 3000.
            m_currsequence_shieldingAttributes.Finalsynchronized_monitoring =
                Convert.ToInt32(m_currsequence_shieldingAttributes.Synchronized_monitoring * 10);
            this.label_value1.Text = Convert.ToString(m_currsequence_shieldingAttributes.Finalsynchronized_monitoring);
        }

        private void numericUpDown_signal_filtering_ValueChanged(object sender, EventArgs e)
        {
            this.change += 1;
            //setting of signal filtering
            m_currsequence_shieldingAttributes.Signal_filtering =
                Math.Round(numericUpDown_signal_filtering.Value, MidpointRounding.AwayFromZero);
            // Same scheme as synchronized monitoring: round to a whole number, then store and
            // display ten times that.
            m_currsequence_shieldingAttributes.Finalsignal_filtering =
                Convert.ToInt32(m_currsequence_shieldingAttributes.Signal_filtering * 10);

            this.label_value2.Text = Convert.ToString(m_currsequence_shieldingAttributes.Finalsignal_filtering);
        }

        //checkBox_C1input
        private void checkBox_C1input_CheckedChanged(object sender, EventArgs e)
        {
            this.change += 1;
            // The checkbox maps to the integer flag 1 when checked and 0 when unchecked.
            if (this.checkBox_C1input.Checked)
            {
                //第一输入口+无感无触点  设置C1标识为1  否则为0
                m_currsequence_shieldingAttributes.C1Input = 1;
            }
            else
            {
                m_currsequence_shieldingAttributes.C1Input = 0;
            }
        }

        //checkBox_override_input
        private void checkBox_override_input_CheckedChanged(object sender, EventArgs e)
        {
            this.change += 1;

            if (this.checkBox_override_input.Checked)
            {
                m_currsequence_shieldingAttributes.Override_input = 1;
            }
            else
            {
                m_currsequence_shieldingAttributes.Override_input = 0;
            }
        }

        //checkBox_conveyor_belt_signal
        private void checkBox_conveyor_belt_signal_CheckedChanged(object sender, EventArgs e)
        {
            this.change += 1;

            if (this.checkBox_conveyor_belt_signal.Checked)
            {
                m_currsequence_shieldingAttributes.Conveyor_belt_signal = 1;
            }
            else
            {
                m_currsequence_shieldingAttributes.Conveyor_belt_signal = 0;
            }
        }

        //pulse time
        private void comboBox_pulse_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.change += 1;

            m_currsequence_shieldingAttributes.Pulse_time = comboBox_pulse_time.SelectedIndex;
        }

        /// <summary>
        /// Initialization
        /// </summary>
        public void SetSequence_shielding(Sequence_shieldingAttributes ssdattri)
        {

            // Keeps the caller's object itself, so every later handler edits that object directly.
            // Each assignment below raises its change event only when the value differs from the
            // control's current state, which adds to change and writes the same value back. An
            // index or value outside a control's range throws ArgumentOutOfRangeException; for
            // total shielding time that range is 1 to 900. End condition is set before extra time
            // so that the extra time list's enabled state is already correct.
            m_currsequence_shieldingAttributes = ssdattri;

            //这里第一次地方预置值
            //direction detection
            comboBox_direction_detection.SelectedIndex =
                ssdattri.Direction_detection;
            //mask start condition
            comboBox_masking_start_condition.SelectedIndex =
                ssdattri.Masking_start_condition;
            //mask relese condition
            comboBox_masking_end_condition.SelectedIndex =
                ssdattri.Masking_end_condition;
            //extra shielding time
            comboBox_extra_shielding_time.SelectedIndex =
                ssdattri.Extra_shielding_time;
            //Total shielding time
            numericUpDown_total_shielding_time.Value  =
                ssdattri.Total_shielding_time;
            //synchronous monitoring
            numericUpDown_synchronized_monitoring.Value  =
                ssdattri.Synchronized_monitoring;
            //Signal filtering
            numericUpDown_signal_filtering.Value  =
                ssdattri.Signal_filtering;
            //C1Input
            if (ssdattri.C1Input == 1)
            {
                // Only 1 counts as checked. The designer starts the box checked, so any other
                // stored value unchecks it, and CheckedChanged then writes 0 back. A stored 2, for
                // example, becomes 0.
                this.checkBox_C1input.Checked = true;
            }
            else
            {
                this.checkBox_C1input.Checked = false;
            }
            //Override_input
            if (ssdattri.Override_input == 1)
            {
                this.checkBox_override_input.Checked = true;
            }
            else
            {
                this.checkBox_override_input.Checked = false;
            }
            //Conveyor_belt_signal
            if (ssdattri.Conveyor_belt_signal == 1)
            {
                this.checkBox_conveyor_belt_signal.Checked = true;
            }
            else
            {
                this.checkBox_conveyor_belt_signal.Checked = false;
            }
            //Pulse_time
            comboBox_pulse_time.SelectedIndex =
                ssdattri.Pulse_time;

        }

        /// <summary>
        /// Closing
        /// </summary>
        private void Sequence_shielding_Closing(object sender, FormClosingEventArgs e)
        {
            // Only closes with a Cancel result are checked; with an OK result the form closes
            // without a prompt.
            if (DialogResult == DialogResult.Cancel)
            {

                // The counter is not reset by this form, so this comparison depends on the Change
                // value that the attributes object carries in.
                if (this.change != m_currsequence_shieldingAttributes.Change)
                {
                    if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange,
                            Properties.ResourceStringDefinition.cancel,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        // Setting Cancel on the event keeps the dialog open with its current edits
                        // when the user declines to abandon them.
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Signal_filtering input via keyboard.
        /// </summary>
        private void numericUpDown_signal_filtering_KeyUp(object sender, KeyEventArgs e)
        {
            //Set to 0 if the numerical value is empty
            if (this.numericUpDown_signal_filtering.Text.Trim() == "" || this.numericUpDown_signal_filtering.Text.Trim() == "-")
            {
                // A cleared field or a lone minus sign is replaced with "0" before Value is read
                // below. Because this runs on every key release, change also grows for keys that
                // alter nothing.
                this.numericUpDown_signal_filtering.Text = "0";
            }

            this.change += 1;

            //setting of signal filtering
            m_currsequence_shieldingAttributes.Signal_filtering =
                Math.Round(numericUpDown_signal_filtering.Value, MidpointRounding.AwayFromZero);
            // Repeats the ValueChanged computation so the stored fields and the label follow typed
            // input without waiting for the spinner to commit it.
            m_currsequence_shieldingAttributes.Finalsignal_filtering =
                Convert.ToInt32(m_currsequence_shieldingAttributes.Signal_filtering * 10);

            this.label_value2.Text = Convert.ToString(m_currsequence_shieldingAttributes.Finalsignal_filtering);
        }

        #endregion

        #region Windows generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the designer's component container together with the form.
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resources supply the texts, list items and layout. Each handler is attached only after
        /// its control's initial Checked or Value is set, so building the form fires none of them
        /// while the attributes reference is still null.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sequence_shielding));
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
            // Sequence_shielding
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Sequence_shielding";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Sequence_shielding_Closing);
            this.Load += new System.EventHandler(this.Sequence_shielding_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_signal_filtering)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_synchronized_monitoring)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_shielding_time)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
