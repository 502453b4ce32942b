/*
 * Edits the two zone difference times of a radar output detection attributes object.
 * SetRadar_output_detection keeps the object and fills the spinners. Each spinner edit writes its
 * value straight into that object and adds one to change. On closing with Cancel, change is
 * compared with the object's Change to decide whether to ask before discarding.
 */
using System;
using System.Windows.Forms;
using DORROVAN;

namespace DalvaZa
{
    public partial class Radar_output_detection : Form
    {
        public Radar_output_detection()
        {
            InitializeComponent();
        }

        private void Radar_output_detection_Load(object sender, EventArgs e)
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
        /// Loads the two zone difference times. Zone 2's time is only sent in switch mode 4
        /// (GetFbAttribute), so its box is editable only then.
        /// </summary>
        public void SetRadar_output_detection(Radar_output_detectionAttributes rodattri)
        {
            // This is stored before the spinners are set, because setting a spinner to a new value
            // raises its ValueChanged handler, which writes to this field.
            m_currradar_output_detectionAttributes = rodattri;

            // Assigning a value equal to the spinner's current one raises no event, so change is
            // not bumped. A value outside the spinner's range throws.
            numericUpDown_zone1_difference_time.Value = rodattri.Zone1_Difference_time;
            numericUpDown_zone2_difference_time.Value = rodattri.Zone2_Difference_time;
            numericUpDown_zone2_difference_time.Enabled = (rodattri.M_dfcZoneSwtchConfigWay == 4);
        }

        private void numericUpDown_zone1_difference_time_ValueChanged(object sender, EventArgs e)
        {
            change = change + 1;
            // Convert.ToInt32 rounds a fractional spinner value to the nearest integer, with
            // halves going to even.
            m_currradar_output_detectionAttributes.Zone1_Difference_time = Convert.ToInt32(numericUpDown_zone1_difference_time.Value);
        }

        private void numericUpDown_zone2_difference_time_ValueChanged(object sender, EventArgs e)
        {
            change = change + 1;
            m_currradar_output_detectionAttributes.Zone2_Difference_time = Convert.ToInt32(numericUpDown_zone2_difference_time.Value);
        }

        private void Radar_output_detection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing with an OK result never asks. Closing with Cancel asks only when change
            // differs from the Change value stored with the attributes.
            if (DialogResult == DialogResult.Cancel && change != m_currradar_output_detectionAttributes.Change)
            {
                if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    e.Cancel = true;
            }
        }
    }
}
