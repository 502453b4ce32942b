/*
 * A modal dialog that edits an EventCounterUpAttributes object in place, with the same reset mode,
 * overflow value and pulse time controls as the down counter. SeteventCounterUp stores the object
 * and loads the controls, and each control handler writes its value straight back and increments
 * change. On a Cancel close, a change count that differs from the object's Change value triggers a
 * confirmation prompt. Run or simulation mode disables the panel and all its inputs.
 */
using DORROVAN;
using System;
using System.Windows.Forms;
using DalvaZa.Properties;

namespace DalvaZa
{
    public partial class eventCounterUp : Form
    {
        #region Variables
        /// <summary>
        /// One radio click counts twice, because the sibling that becomes unchecked raises its own
        /// handler too.
        /// </summary>
        public int change = 0;

        public EventCounterUpAttributes m_currEventCounterUpAttributes;
        #endregion
        /// <summary>
        /// Event Counter(Up)
        /// </summary>
        public eventCounterUp()
        {
            InitializeComponent();
        }

        private void radioButton_automatic_reset_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.radioButton_automatic_reset.Checked)
            {
                // Automatic reset maps to 0 and hand reset to 1, matching the test in
                // SeteventCounterUp.
                m_currEventCounterUpAttributes.Reset_mode = 0;
            }
            else
            {
                m_currEventCounterUpAttributes.Reset_mode = 1;
            }
        }

        private void radioButton_hand_reset_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.radioButton_hand_reset.Checked)
            {
                m_currEventCounterUpAttributes.Reset_mode = 1;
            }
            else
            {
                m_currEventCounterUpAttributes.Reset_mode = 0;
            }
        }

        private void numericUpDown_overflow_value_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // Rounded away from zero before conversion; the spinner's 1..65535 range keeps the
            // result inside int.
            m_currEventCounterUpAttributes.Overflow_value = Convert.ToInt32(Math.Round(this.numericUpDown_overflow_value.Value, MidpointRounding.AwayFromZero));
        }

        private void comboBox_pulse_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            int pulsetime = 0;
            // The list item's text is parsed as an integer, and a failed parse leaves Pulse_time
            // at 0.
            int.TryParse(Convert.ToString (this.comboBox_pulse_time.SelectedItem), out pulsetime);
            m_currEventCounterUpAttributes.Pulse_time = pulsetime;
        }

        public void SeteventCounterUp(EventCounterUpAttributes ecuattri)
        {
            // Must be assigned before the controls change, because their handlers write into it
            // and raise change.
            m_currEventCounterUpAttributes = ecuattri;
            if (ecuattri.Reset_mode == 0)
            {
                radioButton_automatic_reset.Checked = true;
                radioButton_hand_reset.Checked = false;
            }
            else
            {
                radioButton_automatic_reset.Checked = false;
                radioButton_hand_reset.Checked = true;
            }
            // Setting a value outside 1..65535 throws, since that is the spinner's Minimum and
            // Maximum.
            this.numericUpDown_overflow_value.Value = m_currEventCounterUpAttributes.Overflow_value;
            // A Pulse_time of 100 picks the first entry; everything else picks the second, whose
            // parsed text the handler writes back when the index changes.
            if (m_currEventCounterUpAttributes.Pulse_time == 100)
            {
                this.comboBox_pulse_time.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_pulse_time.SelectedIndex = 1;
            }
        }

        private void eventCounterUp_Load(object sender, EventArgs e)
        {
            if (BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                // Disabling panel1 also disables OK and Cancel, which are its children.
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        private void eventCounterUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.Cancel == this.DialogResult)
            {
                if (this.change != m_currEventCounterUpAttributes.Change)
                {
                    if (DialogResult.No == MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

    }
}
