/*
 * Edits a ClockGeneratorAttributes object in place through a dialog. SetValues keeps the object
 * and loads its stop condition, clock period and pulse length into the controls. Each control's
 * change handler then writes its value straight back into that object and adds one to change. On
 * Cancel, FormClosing compares change with the object's Change and asks before closing.
 */
using System;
using System.Windows.Forms;
using DORROVAN;

namespace DalvaZa
{
    public partial class ClockGenerator : Form
    {
        public ClockGenerator()
        {
            InitializeComponent();
        }

        private void ClockGenerator_Load(object sender, EventArgs e)
        {
            // panel1 also holds OK and Cancel, so in run or simulation mode they are locked with
            // the settings.
            if ((BGGraph.s_mode == GraphMode.MODE_RUN) || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        /// <summary>
        /// Loads the stop condition, the clock period and the pulse length.
        /// </summary>
        public void SetValues(ClockGeneratorAttributes clockattri)
        {
            // Assigned before the controls are set, because setting them fires the handlers, which
            // write into m_currAttributes and bump change.
            m_currAttributes = clockattri;

            comboBox_stop_condition.SelectedIndex = clockattri.ClockStopCondition;
            // Values outside the designer range of 1 to 65535 throw ArgumentOutOfRangeException; a
            // ClockPeriod of 0, for example, fails here.
            numericUpDown_clock_period.Value = clockattri.ClockPeriod;
            numericUpDown_pulse_length.Value = clockattri.PulseLength;
        }

        private void comboBox_stop_condition_SelectedIndexChanged(object sender, EventArgs e)
        {
            change = change + 1;
            // Index -1 (no selection) leaves the stop condition as it was.
            if (comboBox_stop_condition.SelectedIndex >= 0)
            {
                m_currAttributes.ClockStopCondition = comboBox_stop_condition.SelectedIndex;
            }
        }

        private void numericUpDown_clock_period_ValueChanged(object sender, EventArgs e)
        {
            change = change + 1;
            m_currAttributes.ClockPeriod = Convert.ToInt32(numericUpDown_clock_period.Value);
        }

        private void numericUpDown_pulse_length_ValueChanged(object sender, EventArgs e)
        {
            change = change + 1;
            m_currAttributes.PulseLength = Convert.ToInt32(numericUpDown_pulse_length.Value);
        }

        private void ClockGenerator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No sets e.Cancel, so the dialog stays open with the edits still applied to
            // m_currAttributes.
            if (DialogResult == DialogResult.Cancel && change != m_currAttributes.Change)
            {
                if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    e.Cancel = true;
            }
        }
    }
}
