using System;
using System.Windows.Forms;
using DalvaZa.Properties;
using DORROVAN;

namespace DalvaZa
{
    public partial class ChannelAnalysis : Form
    {
        public ChannelAnalysis()
        {
            InitializeComponent();
        }

        private void ChannelAnalysis_Load(object sender, EventArgs e)
        {
            // panel1 also holds OK and Cancel, so in run or simulation mode they are locked with
            // the settings.
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        /// <summary>
        /// Loads input type, the three times, the output count and the FAULT flag. FunctionTest
        /// cannot be set in the logic editor, so it has no control here. The editor calls this
        /// again after OK with the same object, which only reloads the values.
        /// </summary>
        public void SetChannelAnalysis(ChannelAnalysisAttributes chanAnaAttri)
        {
            this.m_currChannelAnalysisAttributes = chanAnaAttri;

            // Input type 0 gives one input, 1-2 two inputs and 3-4 four inputs (GetInputNodeCount).
            this.comboBox_input_type.SelectedIndex = chanAnaAttri.InputType;
            this.numericUpDown_discrepancy_time1.Value = chanAnaAttri.DiscreTime1;
            this.numericUpDown_discrepancy_time2.Value = chanAnaAttri.DiscreTime2;
            this.numericUpDown_synchronization_time.Value = chanAnaAttri.SyncTime;
            // Outputs in order: OUT, pair 1 difference, pair 2 difference, function test
            // required, pair synchronization error, function test error.
            this.numericUpDown_output_number.Value = chanAnaAttri.OutNumber;
            this.checkBox_error.Checked = (chanAnaAttri.Error == 1);
        }

        private void comboBox_input_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // Index -1 (no selection) leaves InputType as it was.
            if (comboBox_input_type.SelectedIndex >= 0)
            {
                m_currChannelAnalysisAttributes.InputType = comboBox_input_type.SelectedIndex;
            }
        }

        /// <summary>
        /// Times are entered in the larger unit and sent ×10, as the attribute's constructor does.
        /// </summary>
        private void numericUpDown_discrepancy_time1_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currChannelAnalysisAttributes.DiscreTime1 = numericUpDown_discrepancy_time1.Value;
            m_currChannelAnalysisAttributes.FinaldiscreTime1 = Convert.ToInt32(numericUpDown_discrepancy_time1.Value * 10);
        }

        private void numericUpDown_discrepancy_time2_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currChannelAnalysisAttributes.DiscreTime2 = numericUpDown_discrepancy_time2.Value;
            m_currChannelAnalysisAttributes.FinaldiscreTime2 = Convert.ToInt32(numericUpDown_discrepancy_time2.Value * 10);
        }

        private void numericUpDown_synchronization_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currChannelAnalysisAttributes.SyncTime = numericUpDown_synchronization_time.Value;
            m_currChannelAnalysisAttributes.FinalsyncTime = Convert.ToInt32(numericUpDown_synchronization_time.Value * 10);
        }

        private void numericUpDown_output_number_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currChannelAnalysisAttributes.OutNumber = Convert.ToInt32(numericUpDown_output_number.Value);
        }

        /// <summary>
        /// 1 adds the FAULT output to the block, 0 removes it.
        /// </summary>
        private void checkBox_error_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            m_currChannelAnalysisAttributes.Error = checkBox_error.Checked ? 1 : 0;
        }

        private void ChannelAnalysis_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
            {
                if (change != m_currChannelAnalysisAttributes.Change)
                {
                    if (MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
    }
}
