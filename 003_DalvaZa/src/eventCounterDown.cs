/*
 * A modal dialog that edits an EventCounterDownAttributes object in place: the reset mode through
 * two radio buttons, the overflow value through a spinner, and the pulse time through a two-item
 * list. SeteventCounterDown stores the object and loads the controls, and each handler writes its
 * value back and increments change. Cancelling asks before discarding when change differs from the
 * object's Change value. In run or simulation mode the whole panel is disabled.
 */
using DORROVAN;
using System;
using System.Windows.Forms;
using DalvaZa.Properties;

namespace DalvaZa
{
    public partial class eventCounterDown : Form
    {
        #region Variables
        /// <summary>
        /// Both radio buttons share panel1, so a single click fires both CheckedChanged handlers
        /// and adds two.
        /// </summary>
        public int change = 0;

        public EventCounterDownAttributes m_currEventCounterDownAttributes;
        #endregion
        /// <summary>
        /// Event Counter(Down)
        /// </summary>
        public eventCounterDown()
        {
            InitializeComponent();
        }

        private void radioButton_automatic_reset_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.radioButton_automatic_reset.Checked)
            {
                // Reset_mode 0 means automatic reset and 1 means hand reset. Both handlers agree
                // on this, so whichever fires last leaves the same value.
                m_currEventCounterDownAttributes.Reset_mode = 0;
            }
            else
            {
                m_currEventCounterDownAttributes.Reset_mode = 1;
            }
        }

        private void radioButton_hand_reset_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.radioButton_hand_reset.Checked)
            {
                m_currEventCounterDownAttributes.Reset_mode = 1;
            }
            else
            {
                m_currEventCounterDownAttributes.Reset_mode = 0;
            }
        }

        private void numericUpDown_overflow_value_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // The spinner is limited to 1..65535, so the rounded value always fits an int.
            m_currEventCounterDownAttributes.Overflow_value = Convert.ToInt32(Math.Round(this.numericUpDown_overflow_value.Value, MidpointRounding.AwayFromZero));
        }

        private void comboBox_pulse_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            int pulsetime = 0;
            // Parses the chosen item's text; if that text is not a whole number, Pulse_time
            // becomes 0.
            int.TryParse(Convert.ToString(this.comboBox_pulse_time.SelectedItem), out pulsetime);
            m_currEventCounterDownAttributes.Pulse_time = pulsetime;
        }

        private void eventCounterDown_Load(object sender, EventArgs e)
        {
            if (BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        private void eventCounterDown_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.Cancel == this.DialogResult)
            {
                if (this.change != m_currEventCounterDownAttributes.Change)
                {
                    if (DialogResult.No == MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        public void SeteventCounterDown(EventCounterDownAttributes ecdattri)
        {
            // Stored before the controls are set, since their handlers write into this object and
            // increment change.
            m_currEventCounterDownAttributes = ecdattri;
            if (ecdattri.Reset_mode == 0)
            {
                radioButton_automatic_reset.Checked = true;
                radioButton_hand_reset.Checked = false;
            }
            else
            {
                radioButton_automatic_reset.Checked = false;
                radioButton_hand_reset.Checked = true;
            }
            // Throws if Overflow_value lies outside the spinner's range of 1..65535.
            this.numericUpDown_overflow_value.Value = m_currEventCounterDownAttributes.Overflow_value;
            // Only 100 selects the first item; any other value, 0 included, selects the second.
            // When the index changes, the handler then stores that item's parsed number in
            // Pulse_time.
            if (m_currEventCounterDownAttributes.Pulse_time == 100)
            {
                this.comboBox_pulse_time.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_pulse_time.SelectedIndex = 1;
            }
        }
    }
}
