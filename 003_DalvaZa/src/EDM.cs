/*
 * A modal dialog that edits an EDMAttributes object in place. SetEDM stores the object and loads
 * its feedback delay and fault-monitoring flag into the controls. Each control handler then writes
 * the edited value back into the object and increments change. When the dialog is cancelled,
 * change is compared with the object's Change value to decide whether to ask before discarding.
 * SetEDM must run before any handler fires, because every handler dereferences
 * m_currEDMAttributes.
 */
using DORROVAN;
using System;
using System.Windows.Forms;
using DalvaZa.Properties;


namespace DalvaZa
{
    public partial class EDM : Form
    {
        #region Variables
        /// <summary>
        /// Counts handler calls rather than distinct edits; EDM_Closing compares it with
        /// m_currEDMAttributes.Change.
        /// </summary>
        public int change = 0;

        public EDMAttributes m_currEDMAttributes;
        #endregion
        /// <summary>
        ///  EDM properties.
        /// </summary>
        public EDM()
        {
            InitializeComponent();
        }

        private void EDM_Load(object sender, EventArgs e)
        {
            if (BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                // The OK and Cancel buttons sit inside panel1, so they are disabled along with the
                // inputs.
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }

            // Shows the scaled value, so a spinner value of 25 displays 250, the same figure
            // Finalfeedback_delay gets.
            label_value.Text = Convert.ToString  (Math.Round(this.numericUpDown_feedback_delay.Value, MidpointRounding.AwayFromZero) * 10);
        }

        private void numericUpDown_feedback_delay_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currEDMAttributes.Feedback_delay = Math.Round(this.numericUpDown_feedback_delay.Value, MidpointRounding.AwayFromZero);
            // The delay is rounded to a whole number and then multiplied by ten, so the spinner
            // range 1..6000 becomes 10..60000.
            m_currEDMAttributes.Finalfeedback_delay = Convert.ToInt32(m_currEDMAttributes.Feedback_delay * 10);
            label_value.Text = Convert.ToString(m_currEDMAttributes.Finalfeedback_delay);
        }

        public void SetEDM(EDMAttributes edmattri)
        {
            // Stored first because setting the controls below raises their handlers, which write
            // into this object and increment change whenever the new value differs from the
            // control's current one.
            m_currEDMAttributes = edmattri;
            this.numericUpDown_feedback_delay.Value = m_currEDMAttributes.Feedback_delay;
            if (edmattri.Fault_monitoring == 0)
            {
                this.checkBox_falut_monitoring.Checked = false;
            }
            else
            {
                this.checkBox_falut_monitoring.Checked = true;
            }
        }

        private void EDM_Closing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.Cancel == this.DialogResult)
            {
                if (this.change != m_currEDMAttributes.Change)
                {
                    if (DialogResult.No == MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void numericUpDown_feedback_delay_KeyUp(object sender, KeyEventArgs e)
        {
            // Empty text or a lone minus sign is replaced so that the Value read below has a
            // number to parse.
            if (numericUpDown_feedback_delay.Text.Trim() == "" || numericUpDown_feedback_delay.Text.Trim() == "-")
            {
                this.numericUpDown_feedback_delay.Text = "0";
            }
            // Runs on every key release, including keys that change nothing, so change can grow
            // without a real edit.
            change++;
            m_currEDMAttributes.Feedback_delay = Math.Round(this.numericUpDown_feedback_delay.Value, MidpointRounding.AwayFromZero);
            m_currEDMAttributes.Finalfeedback_delay = Convert.ToInt32(m_currEDMAttributes.Feedback_delay * 10);
            label_value.Text = Convert.ToString(m_currEDMAttributes.Finalfeedback_delay);
        }

        private void checkBox_falut_monitoring_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_falut_monitoring.Checked)
            {
                m_currEDMAttributes.Fault_monitoring = 1;
            }
            else
            {
                m_currEDMAttributes.Fault_monitoring = 0;
            }
        }
    }
}
