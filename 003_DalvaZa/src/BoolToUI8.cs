using System;
using System.Windows.Forms;

namespace DalvaZa
{
    public partial class BoolToUI8 : Form
    {
        public BoolToUI8()
        {
            InitializeComponent();
        }

        private void numericUpDown_input_number_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // The control allows 1 to 8, so Input_number stays in that range. Halves round away
            // from zero.
            m_currBoolToUI8Attributes.Input_number = Convert.ToInt32(Math.Round(numericUpDown_input_number.Value, MidpointRounding.AwayFromZero));
        }

        public void SetBoolToUI8(BoolToUI8Attributes boolattri)
        {
            m_currBoolToUI8Attributes = boolattri;

            // A value equal to the designer default of 3 raises no ValueChanged, so change is not
            // bumped.
            numericUpDown_input_number.Value = m_currBoolToUI8Attributes.Input_number;
        }

        private void BoolToUI8_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel && change != m_currBoolToUI8Attributes.Change)
            {
                if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void BoolToUI8_Load(object sender, EventArgs e)
        {
            // Disabling panel1 also disables OK and Cancel, leaving only the title-bar close.
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || DORROVAN.BGGraph.s_bSimulationMode == true)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }
    }
}
