using System;
using System.Windows.Forms;
using DORROVAN;

namespace DalvaZa
{
    public partial class Reset : Form
    {
        public Reset()
        {
            InitializeComponent();
        }

        private void Reset_Load(object sender, EventArgs e)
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
        /// Loads pulse time, effective duration and the FAULT output flag. A value equal to the
        /// control's current one raises no event, so change is not bumped for it.
        /// </summary>
        public void Setreset(ResetAttributes resetattri)
        {
            m_currresetAttributes = resetattri;

            numericUpDown_pulse_time.Value = resetattri.Pulse_time;
            numericUpDown_effective_duration.Value = resetattri.Effective_duration;
            checkBox_error.Checked = (resetattri.Error == 1);
        }

        private void numericUpDown_pulse_time_ValueChanged(object sender, EventArgs e)
        {
            change = change + 1;
            m_currresetAttributes.Pulse_time = Convert.ToInt32(numericUpDown_pulse_time.Value);
        }

        private void numericUpDown_effective_duration_ValueChanged(object sender, EventArgs e)
        {
            change = change + 1;
            m_currresetAttributes.Effective_duration = Convert.ToInt32(numericUpDown_effective_duration.Value);
        }

        /// <summary>
        /// Error 1 adds the FAULT output to the block (ChangNodes_Reset), 0 removes it.
        /// </summary>
        private void checkBox_error_CheckedChanged(object sender, EventArgs e)
        {
            change = change + 1;
            m_currresetAttributes.Error = checkBox_error.Checked ? 1 : 0;
        }

        private void Reset_Closing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel && change != m_currresetAttributes.Change)
            {
                if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    e.Cancel = true;
            }
        }
    }
}
