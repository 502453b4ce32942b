using System;
using System.Windows.Forms;
using DalvaZa.Properties;
using DORROVAN;

namespace DalvaZa
{
    public partial class BinaryEncoder : Form
    {
        public BinaryEncoder()
        {
            InitializeComponent();
        }

        private void BinaryEncoder_Load(object sender, EventArgs e)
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
        /// Loads the encoder's input count, encode mode and fault monitoring. The editor calls it
        /// again after OK with the same object, which only reloads the values.
        /// </summary>
        public void SetBinaryDecoder(BinaryEncoderAttributes binEncoderAttri)
        {
            this.m_currBinaryEncodeAttributes = binEncoderAttri;

            this.numericUpDown_input_number.Value = binEncoderAttri.InputNumber;
            this.comboBox_encodeMode.SelectedIndex = (int)binEncoderAttri.EncodeMode;
            this.checkBox_fault_monitoring.Checked = (binEncoderAttri.FaultMonitoring == 1);
        }

        /// <summary>
        /// 2 inputs give OUT A, 3-4 add OUT B, 5-8 add OUT C (ChangeNodes_BinEncoder).
        /// </summary>
        private void numericUpDown_input_number_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currBinaryEncodeAttributes.InputNumber = (byte)this.numericUpDown_input_number.Value;
        }

        private void comboBox_encodeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            switch (comboBox_encodeMode.SelectedIndex)
            {
                case 0:
                    m_currBinaryEncodeAttributes.EncodeMode = (byte)encodeMode.isARV;
                    break;
                case 1:
                    m_currBinaryEncodeAttributes.EncodeMode = (byte)encodeMode.isIRV;
                    break;
            }
        }

        /// <summary>
        /// 1 adds the FAULT output to the block, 0 removes it.
        /// </summary>
        private void checkBox_fault_monitoring_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            m_currBinaryEncodeAttributes.FaultMonitoring = (byte)(this.checkBox_fault_monitoring.Checked ? 1 : 0);
        }

        private void BinaryEncoder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
            {
                if (change != m_currBinaryEncodeAttributes.Change)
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
