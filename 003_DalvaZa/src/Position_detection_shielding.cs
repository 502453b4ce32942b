/*
 * Edits a Position_detection_shieldingAttributes value in a dialog.
 * SetPosition_detection_shielding stores the attributes and pushes each of them into a control.
 * Every control's change handler then writes its value straight back into
 * m_currposition_detection_shieldingAttributes and increments change. Load locks the panel in run
 * or simulation mode, fills the computed labels and enables the dependent controls. FormClosing
 * compares change with the attributes' Change field to decide whether to ask before a cancelled
 * close discards edits.
 */
using System;
using System.Windows.Forms;
using DORROVAN;
using DalvaZa.Properties;

namespace DalvaZa
{
    public partial class Position_detection_shielding : Form	
    {
        /// <summary>
        /// Counts every handler invocation, including those raised while
        /// SetPosition_detection_shielding fills the controls and the cascaded ones raised when a
        /// parent checkbox clears its children. FormClosing compares it with the attributes' Change
        /// field.
        /// </summary>
        public int change;
        /// <summary>
        /// Set by SetPosition_detection_shielding. Every handler below reads or writes it, so that
        /// method must run before any control raises an event.
        /// </summary>
        public Position_detection_shieldingAttributes m_currposition_detection_shieldingAttributes;

        public Position_detection_shielding()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Runs after SetPosition_detection_shielding when the form is first shown, so the labels
        /// and enabled states reflect the loaded values.
        /// </summary>
        private void Position_detection_shielding_Load(object sender, System.EventArgs e)
        {
            // Both buttons sit inside panel1, so in run or simulation mode OK and Cancel are
            // disabled along with every editing control.
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode == true)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }

            // Shows the scaled value beside each spinner with the same factors the handlers use
            // (×10, ×100, ×100, ×10), but without the rounding they apply. For example, the
            // designer default of 300 for synchronization time displays 3000.
            label_value1.Text = Convert.ToString(numericUpDown_synchronization_time.Value * 10M);
            label_value2.Text = Convert.ToString(numericUpDown_total_shielding_time.Value * 100M);
            label_value3.Text = Convert.ToString(numericUpDown_total_override_time.Value * 100M);
            label_value4.Text = Convert.ToString(numericUpDown_signal_filtering.Value * 10M);


            // The two no-limit checkboxes are usable only while shielding enable input is checked.
            // This mirrors cb_shielding_enable_input_CheckedChanged, but Load does not clear their
            // Checked state.
            if (cb_shielding_enable_input.Checked == true)
            {
                cb_synchronization_time_no_limit.Enabled = true;
                cb_total_time_no_limit.Enabled = true;
            }
            else
            {
                cb_synchronization_time_no_limit.Enabled = false;
                cb_total_time_no_limit.Enabled = false;
            }

            // The override time and the two override-related checkboxes depend on
            // cb_override_input, matching cb_override_input_CheckedChanged.
            if (cb_override_input.Checked == true)
            {
                numericUpDown_total_override_time.Enabled = true;    
                cb_supervisory_control_state.Enabled = true;
                cb_override_request.Enabled = true;
            }
            else
            {
                numericUpDown_total_override_time.Enabled = false;
                cb_supervisory_control_state.Enabled = false;
                cb_override_request.Enabled = false;
            }


        }

        /// <summary>
        /// The spinner accepts 1 to 3000. The value is rounded half away from zero (2.5 becomes 3),
        /// then multiplied by 10, so the final value ranges from 10 to 30000, e.g. 300 gives 3000.
        /// </summary>
        private void numericUpDown_synchronization_time_ValueChanged(object sender, EventArgs e)
        {
            change++;

            m_currposition_detection_shieldingAttributes.Synchronization_time = Math.Round(numericUpDown_synchronization_time.Value, MidpointRounding.AwayFromZero);
            m_currposition_detection_shieldingAttributes.Finalsynchronization_time = Convert.ToInt32(m_currposition_detection_shieldingAttributes.Synchronization_time * 10M);
            label_value1.Text = Convert.ToString(m_currposition_detection_shieldingAttributes.Finalsynchronization_time);
        }

        /// <summary>
        /// Each checkbox handler in this class maps Checked to 1 and unchecked to 0 in the matching
        /// attribute field.
        /// </summary>
        private void cb_synchronization_time_no_limit_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (cb_synchronization_time_no_limit.Checked == true)
            {
                m_currposition_detection_shieldingAttributes.Synchronization_time_no_limit = 1;
            }
            else
            {
                m_currposition_detection_shieldingAttributes.Synchronization_time_no_limit = 0;
            }
        }

        /// <summary>
        /// Unchecking disables both no-limit boxes and clears them. Clearing raises their own
        /// CheckedChanged handlers, which set their fields to 0 and increment change again, so one
        /// uncheck can add up to three to the counter.
        /// </summary>
        private void cb_shielding_enable_input_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (cb_shielding_enable_input.Checked == true)
            {
                m_currposition_detection_shieldingAttributes.Shielding_enable_input = 1;
                cb_synchronization_time_no_limit.Enabled = true;
                cb_total_time_no_limit.Enabled = true;
            }
            else
            {
                m_currposition_detection_shieldingAttributes.Shielding_enable_input = 0;
                cb_synchronization_time_no_limit.Enabled = false;
                cb_total_time_no_limit.Enabled = false;
                // Without these two lines the fields of disabled boxes could keep the value 1.
                cb_synchronization_time_no_limit.Checked = false;
                cb_total_time_no_limit.Checked = false; 
            }
        }

        private void cb_shield_sensor_input_on_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (cb_shield_sensor_input_on.Checked == true)
            {
                m_currposition_detection_shieldingAttributes.Shield_sensor_input_on = 1;
            }
            else
            {
                m_currposition_detection_shieldingAttributes.Shield_sensor_input_on = 0;
            }
        }

        /// <summary>
        /// Same 1/0 mapping as the other checkboxes, with no dependent controls.
        /// </summary>
        private void cb_allow_shielding_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (cb_allow_shielding.Checked == true)
            {
                m_currposition_detection_shieldingAttributes.Allow_shielding = 1;
            }
            else
            {
                m_currposition_detection_shieldingAttributes.Allow_shielding = 0;
            }
        }

        /// <summary>
        /// Range 10 to 36000, scaled by 100, so the final value lies between 1000 and 3600000, well
        /// inside Int32. The default of 3000 gives 300000.
        /// </summary>
        private void numericUpDown_total_shielding_time_ValueChanged(object sender, EventArgs e)
        {
            change++;

            m_currposition_detection_shieldingAttributes.Total_shielding_time = Math.Round(numericUpDown_total_shielding_time.Value, MidpointRounding.AwayFromZero);
            m_currposition_detection_shieldingAttributes.Finaltotal_shielding_time = Convert.ToInt32(m_currposition_detection_shieldingAttributes.Total_shielding_time * 100M);
            label_value2.Text = Convert.ToString(m_currposition_detection_shieldingAttributes.Finaltotal_shielding_time);
        }

        /// <summary>
        /// Only reachable while shielding enable input is checked, since the enable handler
        /// disables this box otherwise.
        /// </summary>
        private void cb_total_time_no_limit_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (cb_total_time_no_limit.Checked == true)
            {
                m_currposition_detection_shieldingAttributes.Total_time_no_limit = 1;
            }
            else
            {
                m_currposition_detection_shieldingAttributes.Total_time_no_limit = 0;
            }
        }

        /// <summary>
        /// Controls the override group. Unchecking also clears supervisory control state and
        /// override request, whose handlers then write 0 and increment change. The override time
        /// spinner is only disabled, so its value is kept.
        /// </summary>
        private void cb_override_input_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (cb_override_input.Checked == true)
            {
                m_currposition_detection_shieldingAttributes.Override_input = 1;
                numericUpDown_total_override_time.Enabled = true;
                cb_supervisory_control_state.Enabled = true;
                cb_override_request.Enabled = true;
            }
            else
            {
                m_currposition_detection_shieldingAttributes.Override_input = 0;
                numericUpDown_total_override_time.Enabled = false;
                cb_supervisory_control_state.Enabled = false;
                cb_override_request.Enabled = false;
                cb_supervisory_control_state.Checked = false;
                cb_override_request.Checked = false;
            }
        }

        /// <summary>
        /// Range 10 to 36000 scaled by 100, as for total shielding time. The default 600 gives
        /// 60000.
        /// </summary>
        private void numericUpDown_total_override_time_ValueChanged(object sender, EventArgs e)
        {
            change++;

            m_currposition_detection_shieldingAttributes.Total_override_time = Math.Round(numericUpDown_total_override_time.Value, MidpointRounding.AwayFromZero);
            m_currposition_detection_shieldingAttributes.Finaltotal_override_time = Convert.ToInt32(m_currposition_detection_shieldingAttributes.Total_override_time * 100M);
            label_value3.Text = Convert.ToString(m_currposition_detection_shieldingAttributes.Finaltotal_override_time);
        }

        /// <summary>
        /// The designer sets no range here, so the limits come from the resource file or the
        /// control defaults. The value is rounded half away from zero, then scaled by 10, e.g. 5
        /// gives 50.
        /// </summary>
        private void numericUpDown_signal_filtering_ValueChanged(object sender, EventArgs e)
        {
            change++;

            m_currposition_detection_shieldingAttributes.Signal_filtering = Math.Round(numericUpDown_signal_filtering.Value, MidpointRounding.AwayFromZero);
            m_currposition_detection_shieldingAttributes.Finalsignal_filtering = Convert.ToInt32(m_currposition_detection_shieldingAttributes.Signal_filtering * 10M);
            label_value4.Text = Convert.ToString(m_currposition_detection_shieldingAttributes.Finalsignal_filtering);
        }

        private void cb_activation_status_of_shielding_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (cb_activation_status_of_shielding.Checked == true)
            {
                m_currposition_detection_shieldingAttributes.Activation_status_of_shielding = 1;
            }
            else
            {
                m_currposition_detection_shieldingAttributes.Activation_status_of_shielding = 0;
            }
        }

        private void cb_Isolate_fault_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (cb_Isolate_fault.Checked == true)
            {
                m_currposition_detection_shieldingAttributes.Isolate_fault = 1;
            }
            else
            {
                m_currposition_detection_shieldingAttributes.Isolate_fault = 0;
            }
        }

        /// <summary>
        /// Only editable while override input is checked.
        /// </summary>
        private void cb_supervisory_control_state_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (cb_supervisory_control_state.Checked == true)
            {
                m_currposition_detection_shieldingAttributes.Supervisory_control_state = 1;
            }
            else
            {
                m_currposition_detection_shieldingAttributes.Supervisory_control_state = 0;
            }
        }

        private void cb_override_request_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (cb_override_request.Checked == true)
            {
                m_currposition_detection_shieldingAttributes.Override_request = 1;
            }
            else
            {
                m_currposition_detection_shieldingAttributes.Override_request = 0;
            }
        }

        /// <summary>
        /// Plain 1/0 flag with no dependent controls.
        /// </summary>
        private void cb_timeout_mode_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            

            if (cb_timeout_mode.Checked == true)
            {
                m_currposition_detection_shieldingAttributes.Timeout_mode = 1;
            }
            else
            {
                m_currposition_detection_shieldingAttributes.Timeout_mode = 0;
            }
        }

        /// <summary>
        /// Only a Cancel result is checked, so OK closes without a prompt. On Cancel, a counter
        /// that differs from the attributes' Change value triggers a Yes/No warning. Answering No
        /// sets e.Cancel and keeps the dialog open.
        /// </summary>
        private void Position_detection_shielding_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Cancel)
            {
                if (change != m_currposition_detection_shieldingAttributes.Change)
                {
                    if (MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the attributes before touching any control, because assigning Value or Checked
        /// raises the handlers, and they write into m_currposition_detection_shieldingAttributes.
        /// An assignment equal to the control's current state raises no event.
        /// </summary>
        public void SetPosition_detection_shielding(Position_detection_shieldingAttributes pdsdattri)
        {
            m_currposition_detection_shieldingAttributes = pdsdattri;  


            // NumericUpDown throws ArgumentOutOfRangeException for a value outside Minimum and
            // Maximum, so Synchronization_time must lie within 1 to 3000. The same applies to the
            // other three spinners with their own ranges.
            numericUpDown_synchronization_time.Value = pdsdattri.Synchronization_time;
            // Any value other than 1 is treated as unchecked.
            if (pdsdattri.Synchronization_time_no_limit == 1)
            {
                cb_synchronization_time_no_limit.Checked = true;
            }
            else
            {
                cb_synchronization_time_no_limit.Checked = false;
            }

            // This is set after the synchronization no-limit box. On a fresh form the enable box
            // starts unchecked, so assigning false raises no event and does not clear the no-limit
            // boxes; a loaded no-limit value of 1 is only disabled later by Load.
            if (pdsdattri.Shielding_enable_input == 1)
            {
                cb_shielding_enable_input.Checked = true;
            }
            else
            {
                cb_shielding_enable_input.Checked = false;
            }

            if (pdsdattri.Shield_sensor_input_on == 1)
            {
                cb_shield_sensor_input_on.Checked = true;
            }
            else
            {
                cb_shield_sensor_input_on.Checked = false;
            }

            if (pdsdattri.Allow_shielding == 1)
            {
                cb_allow_shielding.Checked = true;
            }
            else
            {
                cb_allow_shielding.Checked = false;
            }

            numericUpDown_total_shielding_time.Value = pdsdattri.Total_shielding_time;

            if (pdsdattri.Total_time_no_limit == 1)
            {
                cb_total_time_no_limit.Checked = true;
            }
            else
            {
                cb_total_time_no_limit.Checked = false;
            }

            // The same ordering applies here. The dependent override checkboxes are assigned
            // afterwards, so their loaded values stand regardless of this flag until the user
            // toggles it.
            if (pdsdattri.Override_input == 1)
            {
                cb_override_input.Checked = true;
            }
            else
            {
                cb_override_input.Checked = false;
            }

            // Total override time must lie within 10 to 36000 or the assignment throws.
            numericUpDown_total_override_time.Value = pdsdattri.Total_override_time;
            numericUpDown_signal_filtering.Value = pdsdattri.Signal_filtering;

            if (pdsdattri.Activation_status_of_shielding == 1)
            {
                cb_activation_status_of_shielding.Checked = true;
            }
            else
            {
                cb_activation_status_of_shielding.Checked = false;
            }

            if (pdsdattri.Isolate_fault == 1)
            {
                cb_Isolate_fault.Checked = true;
            }
            else
            {
                cb_Isolate_fault.Checked = false;
            }

            

            // The supervisory control, override request and timeout mode boxes are filled last.
            // Their handlers store the values back unchanged, so only the change counter moves.
            if (pdsdattri.Supervisory_control_state == 1)
            {
                cb_supervisory_control_state.Checked = true;
            }
            else
            {
                cb_supervisory_control_state.Checked = false;
            }

            if (pdsdattri.Override_request == 1)
            {
                cb_override_request.Checked = true;
            }
            else
            {
                cb_override_request.Checked = false;
            }

            if (pdsdattri.Timeout_mode == 1)
            {
                cb_timeout_mode.Checked = true;
            }
            else
            {
                cb_timeout_mode.Checked = false;
            }

        }
    }
}
