using System;
using System.Windows.Forms;
using DORROVAN;

namespace DalvaZa
{
    public partial class RStrigger : Form
    {
        public RStrigger()
        {
            InitializeComponent();
        }

        private void RStrigger_Load(object sender, EventArgs e)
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
        /// Loads the S and R inversion flags. Only 1 ticks a box; ticking fires the handlers,
        /// which bump change.
        /// </summary>
        public void SetRStrigger(RStriggerAttributes rsattri)
        {
            m_currRStriggerAttributes = rsattri;

            checkBox_S_inverse.Checked = (rsattri.S_Inverse == 1);
            checkBox_R_inverse.Checked = (rsattri.R_Inverse == 1);
        }

        private void checkBox_S_inverse_CheckedChanged(object sender, EventArgs e)
        {
            change = change + 1;
            m_currRStriggerAttributes.S_Inverse = checkBox_S_inverse.Checked ? 1 : 0;
        }

        private void checkBox_R_inverse_CheckedChanged(object sender, EventArgs e)
        {
            change = change + 1;
            m_currRStriggerAttributes.R_Inverse = checkBox_R_inverse.Checked ? 1 : 0;
        }

        /// <summary>
        /// Asks only when closing with a Cancel result after edits; answering No keeps the dialog
        /// open.
        /// </summary>
        private void RStrigger_Closing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel && change != m_currRStriggerAttributes.Change)
            {
                if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    e.Cancel = true;
            }
        }
    }
}
