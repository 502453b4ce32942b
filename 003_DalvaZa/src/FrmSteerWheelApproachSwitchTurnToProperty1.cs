using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
    /// <summary>
    /// Properties of the second helm steering monitor variant: the straight band, three left and
    /// three right bands (min and max angle each), the two durations and the input selection.
    /// </summary>
    public partial class FrmSteerWheelApproachSwitchTurnToProperty1 : System.Windows.Forms.Form
    {
        public FrmSteerWheelApproachSwitchTurnToProperty1()
        {
            InitializeComponent();
        }

        private void FrmSteerWheelApproachSwitchTurnToProperty1_Load(object sender, EventArgs e)
        {
            // panel1 also holds OK and Cancel, so in run or simulation mode they are locked with
            // the settings.
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || DORROVAN.BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        public void SetFrmSteerWheelApproachSwitchTurnToProperty1(HelmSteeringMonitorAttributes1 hsmattri)
        {
            // Assign the attributes first, because each Value set below fires a handler that
            // writes back into this object.
            m_currHelmSteeringMonitorAttributes1 = hsmattri;

            comboBox_input_selection.SelectedIndex = hsmattri.Inputselection;
            numericUpDown_straight_min.Value = hsmattri.Straightmin;
            numericUpDown_straight_max.Value = hsmattri.Straightmax;
            numericUpDown_straight_duration.Value = hsmattri.Straightduration;
            numericUpDown_left1_min.Value = hsmattri.Left1min;
            numericUpDown_left1_max.Value = hsmattri.Left1max;
            numericUpDown_left2_min.Value = hsmattri.Left2min;
            numericUpDown_left2_max.Value = hsmattri.Left2max;
            numericUpDown_left3_min.Value = hsmattri.Left3min;
            numericUpDown_left3_max.Value = hsmattri.Left3max;
            numericUpDown_right1_min.Value = hsmattri.Right1min;
            numericUpDown_right1_max.Value = hsmattri.Right1max;
            numericUpDown_right2_min.Value = hsmattri.Right2min;
            numericUpDown_right2_max.Value = hsmattri.Right2max;
            numericUpDown_right3_min.Value = hsmattri.Right3min;
            numericUpDown_right3_max.Value = hsmattri.Right3max;
            numericUpDown_turning_duration.Value = hsmattri.Turningduration;
        }

        /// <summary>
        /// 0: proximity switch inputs (PS In 1, PS In 2); 1: angle encoder input (AE In), which
        /// also adds the OOT St output (ChangNodes_helmSteeringMonitor).
        /// </summary>
        private void comboBox_input_selection_SelectedIndexChanged(object sender, EventArgs e)
        {
            change += 1;
            if (comboBox_input_selection.SelectedIndex >= 0)
            {
                m_currHelmSteeringMonitorAttributes1.Inputselection = comboBox_input_selection.SelectedIndex;
            }
        }

        /// <summary>
        /// Stores the angle of the box that changed, then marks the band red while its max is
        /// below its min.
        /// </summary>
        private void numericUpDown_angle_ValueChanged(object sender, EventArgs e)
        {
            change += 1;
            HelmSteeringMonitorAttributes1 a = m_currHelmSteeringMonitorAttributes1;
            int val = Convert.ToInt32(((NumericUpDown)sender).Value);
            if (sender == numericUpDown_straight_min) a.Straightmin = val;
            else if (sender == numericUpDown_straight_max) a.Straightmax = val;
            else if (sender == numericUpDown_left1_min) a.Left1min = val;
            else if (sender == numericUpDown_left1_max) a.Left1max = val;
            else if (sender == numericUpDown_left2_min) a.Left2min = val;
            else if (sender == numericUpDown_left2_max) a.Left2max = val;
            else if (sender == numericUpDown_left3_min) a.Left3min = val;
            else if (sender == numericUpDown_left3_max) a.Left3max = val;
            else if (sender == numericUpDown_right1_min) a.Right1min = val;
            else if (sender == numericUpDown_right1_max) a.Right1max = val;
            else if (sender == numericUpDown_right2_min) a.Right2min = val;
            else if (sender == numericUpDown_right2_max) a.Right2max = val;
            else if (sender == numericUpDown_right3_min) a.Right3min = val;
            else if (sender == numericUpDown_right3_max) a.Right3max = val;

            CheckBand(numericUpDown_straight_min, numericUpDown_straight_max);
            CheckBand(numericUpDown_left1_min, numericUpDown_left1_max);
            CheckBand(numericUpDown_left2_min, numericUpDown_left2_max);
            CheckBand(numericUpDown_left3_min, numericUpDown_left3_max);
            CheckBand(numericUpDown_right1_min, numericUpDown_right1_max);
            CheckBand(numericUpDown_right2_min, numericUpDown_right2_max);
            CheckBand(numericUpDown_right3_min, numericUpDown_right3_max);
        }

        private bool CheckBand(NumericUpDown min, NumericUpDown max)
        {
            bool ok = max.Value >= min.Value;
            max.BackColor = ok ? Color.White : Color.Red;
            return ok;
        }

        /// <summary>
        /// Snaps a duration to the 4 ms grid from 0 to 60000, as the first variant's time boxes
        /// do; 1002 becomes 1004 and a value already on the grid stays.
        /// </summary>
        private decimal SnapTime(decimal value)
        {
            return Math.Round(value / 4, MidpointRounding.AwayFromZero) * 4;
        }

        private void numericUpDown_straight_duration_ValueChanged(object sender, EventArgs e)
        {
            change += 1;
            numericUpDown_straight_duration.Value = SnapTime(numericUpDown_straight_duration.Value);
            m_currHelmSteeringMonitorAttributes1.Straightduration = Convert.ToInt32(numericUpDown_straight_duration.Value);
        }

        private void numericUpDown_turning_duration_ValueChanged(object sender, EventArgs e)
        {
            change += 1;
            numericUpDown_turning_duration.Value = SnapTime(numericUpDown_turning_duration.Value);
            m_currHelmSteeringMonitorAttributes1.Turningduration = Convert.ToInt32(numericUpDown_turning_duration.Value);
        }

        private void FrmSteerWheelApproachSwitchTurnToProperty1_Closing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close and keeps the edits.
            if (DialogResult == DialogResult.Cancel && change != m_currHelmSteeringMonitorAttributes1.Change)
            {
                DialogResult dr = MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // A band whose max is below its min marks the settings invalid; OK still closes.
            bool valid = true;
            valid &= CheckBand(numericUpDown_straight_min, numericUpDown_straight_max);
            valid &= CheckBand(numericUpDown_left1_min, numericUpDown_left1_max);
            valid &= CheckBand(numericUpDown_left2_min, numericUpDown_left2_max);
            valid &= CheckBand(numericUpDown_left3_min, numericUpDown_left3_max);
            valid &= CheckBand(numericUpDown_right1_min, numericUpDown_right1_max);
            valid &= CheckBand(numericUpDown_right2_min, numericUpDown_right2_max);
            valid &= CheckBand(numericUpDown_right3_min, numericUpDown_right3_max);
            m_currHelmSteeringMonitorAttributes1.Validity = valid;

            DialogResult = DialogResult.OK;
        }
    }
}
