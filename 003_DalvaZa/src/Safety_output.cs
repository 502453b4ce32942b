/*
 * Edits the Time_difference of a safety_outputAttributes object through one numeric field, writing
 * each change straight into that object and counting edits in change; a Cancel close prompts when
 * that count differs from the object's Change.
 */
using System;
using System.Windows.Forms;
using DORROVAN;

namespace DalvaZa
{
    public partial class Safety_output : Form
    {
        public Safety_output()
        {
            InitializeComponent();
        }

        private void Safety_output_Load(object sender, EventArgs e)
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

        public void Setsafety_output(safety_outputAttributes soattri)
        {
            // Stored before setting Value, because that assignment raises ValueChanged, whose
            // handler writes into this object; values outside 0..65535 make it throw.
            m_currsafety_outputAttributes = soattri;

            numericUpDown_time_difference.Value = soattri.Time_difference;
        }

        private void numericUpDown_time_difference_ValueChanged(object sender, EventArgs e)
        {
            // Also counts the edit raised by loading a value other than the default 1.
            change = change + 1;
            m_currsafety_outputAttributes.Time_difference = numericUpDown_time_difference.Value;
        }

        private void Safety_output_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No keeps the form open.
            if (DialogResult == DialogResult.Cancel && change != m_currsafety_outputAttributes.Change)
            {
                if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    e.Cancel = true;
            }
        }
    }
}
