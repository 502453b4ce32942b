/*
 * Edits two delays, ON to OFF and OFF to ON, each switched on by its own check box and set by a
 * numeric box from 1 to 30000. The check boxes exclude each other, and a delay's numeric box is
 * enabled only while its box is ticked. Each raw value is stored in the attributes object together
 * with a final value ten times larger, which a label also shows. Setdelayer hands in the
 * attributes object that all handlers write into. Every edit raises change, which delayer_Closing
 * compares with the attributes' Change before it lets a cancel go through.
 */
using System;
using System.Windows.Forms;
using DORROVAN;
using System.Drawing.Imaging;



namespace DalvaZa
{
    public partial class Delayer : Form
    {
        public Delayer()
        {
            InitializeComponent();
            
            
        }




        private void delayer_Load(object sender, EventArgs e)
        {
            // While the graph runs or simulates, the whole panel is disabled, including both
            // buttons.
            if ((BGGraph.s_mode == GraphMode.MODE_RUN) || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }

            // Setdelayer only raises CheckedChanged when a tick actually changes, so a flag of 0
            // leaves the designer's enabled state; this syncs it.
            if (checkBox_ON_OFF.Checked)
            {
                numericUpDown_ON_OFF_delay_time.Enabled = true;
            }
            else
            {
                numericUpDown_ON_OFF_delay_time.Enabled = false;
            }

            if (checkBox_OFF_ON.Checked)
            {
                numericUpDown_OFF_ON_delay_time.Enabled = true;
            }
            else
            {
                numericUpDown_OFF_ON_delay_time.Enabled = false;
            }
            // The labels are also filled here because ValueChanged does not fire when the stored
            // delay equals the shown 1; a raw 1 shows 10 and 30000 shows 300000.
            label_ON_OFF.Text = Convert.ToString(Convert.ToInt32(Math.Round(numericUpDown_ON_OFF_delay_time.Value, MidpointRounding.AwayFromZero)) * 10);
            label_OFF_ON.Text = Convert.ToString(Convert.ToInt32(Math.Round(numericUpDown_OFF_ON_delay_time.Value, MidpointRounding.AwayFromZero)) * 10);
        }

        private void numericUpDown_ON_OFF_delay_time_ValueChanged(object sender, EventArgs e)
        {
            change = change + 1;
            m_currdelayerAttributes.ON_OFF_Delay_time = Convert.ToInt32(Math.Round(numericUpDown_ON_OFF_delay_time.Value, MidpointRounding.AwayFromZero));
            // The final value is the raw value times ten, so 25 gives 250.
            m_currdelayerAttributes.finalON_OFF_Delay_time = m_currdelayerAttributes.ON_OFF_Delay_time * 10;
            label_ON_OFF.Text = Convert.ToString(m_currdelayerAttributes.finalON_OFF_Delay_time);
        }

        private void numericUpDown_OFF_ON_delay_time_ValueChanged(object sender, EventArgs e)
        {
            change = change + 1;
            m_currdelayerAttributes.OFF_ON_Delay_time = Convert.ToInt32(Math.Round(numericUpDown_OFF_ON_delay_time.Value, MidpointRounding.AwayFromZero));
            m_currdelayerAttributes.finalOFF_ON_Delay_time = m_currdelayerAttributes.OFF_ON_Delay_time * 10;
            label_OFF_ON.Text = Convert.ToString(m_currdelayerAttributes.finalOFF_ON_Delay_time);
        }
        public void Setdelayer(DelayerAttributes drattri)
        {
            m_currdelayerAttributes = drattri;
            // A changed value raises ValueChanged, which writes back into the attributes just
            // assigned; values outside 1 to 30000 make NumericUpDown throw.
            numericUpDown_ON_OFF_delay_time.Value = drattri.ON_OFF_Delay_time;
            numericUpDown_OFF_ON_delay_time.Value = drattri.OFF_ON_Delay_time;
            // Any flag other than 1 leaves the box unticked. When both flags are 1, ticking OFF_ON
            // runs its handler, which unticks ON_OFF and clears its flag, so only the OFF to ON
            // delay stays on.
            if (drattri.ON_OFF == 1)
                checkBox_ON_OFF.Checked = true;
            else
                checkBox_ON_OFF.Checked = false;
            if (drattri.OFF_ON == 1)
                checkBox_OFF_ON.Checked = true;
            else
                checkBox_OFF_ON.Checked = false;


        }
        private void delayer_Closing(object sender, FormClosingEventArgs e)
        {
            // A Cancel result only prompts when the counter differs from the attributes' Change;
            // answering No keeps the dialog open.
            if (DialogResult == DialogResult.Cancel && change != m_currdelayerAttributes.Change)
            {
                if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    e.Cancel = true;
            }
        }

        private void checkBox_ON_OFF_CheckedChanged(object sender, EventArgs e)
        {
            change = change + 1;
            if (checkBox_ON_OFF.Checked)
            {
             
                numericUpDown_ON_OFF_delay_time.Enabled = true;
                // Unticking the other box raises its handler, which disables its numeric box and
                // sets its flag to 0, so one switch adds two to change; both boxes may be off at
                // once.
                checkBox_OFF_ON.Checked = false;
                m_currdelayerAttributes.ON_OFF = 1;
            }
            else
            {
                numericUpDown_ON_OFF_delay_time.Enabled = false;
                
                m_currdelayerAttributes.ON_OFF = 0;
            }
        }

        private void checkBox_OFF_ON_CheckedChanged(object sender, EventArgs e)
        {
            change = change + 1;
            if (checkBox_OFF_ON.Checked)
            {

                numericUpDown_OFF_ON_delay_time.Enabled = true;
                checkBox_ON_OFF.Checked = false;
                m_currdelayerAttributes.OFF_ON = 1;
            }
            else
            {
                numericUpDown_OFF_ON_delay_time.Enabled = false;
                
                m_currdelayerAttributes.OFF_ON = 0;
            }
        }





        private void numericUpDown_ON_OFF_delay_time_KeyUp(object sender, KeyEventArgs e)
        {
            // An empty text or a lone minus becomes 1, the minimum, before Value parses the typed
            // text. This runs on every key release, so each key adds to change.
            if (numericUpDown_ON_OFF_delay_time.Text.Trim() == "" || numericUpDown_ON_OFF_delay_time.Text.Trim() == "-")
            {
                numericUpDown_ON_OFF_delay_time.Text = Convert.ToString(1);

            }
            change = change + 1;
            m_currdelayerAttributes.ON_OFF_Delay_time = Convert.ToInt32(Math.Round(numericUpDown_ON_OFF_delay_time.Value, MidpointRounding.AwayFromZero));
            m_currdelayerAttributes.finalON_OFF_Delay_time = m_currdelayerAttributes.ON_OFF_Delay_time * 10;
            label_ON_OFF.Text = Convert.ToString(m_currdelayerAttributes.finalON_OFF_Delay_time);
        }

        private void numericUpDown_OFF_ON_delay_time_KeyUp(object sender, KeyEventArgs e)
        {
            // This mirrors the ON to OFF key handler for the OFF to ON delay and its label.
            if (numericUpDown_OFF_ON_delay_time.Text.Trim() == "" || numericUpDown_OFF_ON_delay_time.Text.Trim() == "-")
            {
                numericUpDown_OFF_ON_delay_time.Text = Convert.ToString(1);

            }
            change = change + 1;
            m_currdelayerAttributes.OFF_ON_Delay_time = Convert.ToInt32(Math.Round(numericUpDown_OFF_ON_delay_time.Value, MidpointRounding.AwayFromZero));
            m_currdelayerAttributes.finalOFF_ON_Delay_time = m_currdelayerAttributes.OFF_ON_Delay_time * 10;
            label_OFF_ON.Text = Convert.ToString(m_currdelayerAttributes.finalOFF_ON_Delay_time);
        }
    }
}
