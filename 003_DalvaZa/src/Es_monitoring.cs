/*
 * Dialog for editing one Es_monitoringAttributes record: Setes_monitoring loads the record into
 * the controls, and each control handler writes its new value straight back into
 * m_curres_monitoringAttributes. Each edit also increments change. When the dialog is cancelled,
 * the closing handler compares change with the record's Change to decide whether to ask before
 * discarding edits. Editing is locked while the graph is running or in simulation mode.
 */
using DORROVAN;
using DalvaZa.Properties;
using System;
using System.Windows.Forms;

namespace DalvaZa
{
    public partial class Es_monitoring : Form
    {
        /// <summary>
        /// Edit counter raised by every handler, including the ones fired when Setes_monitoring
        /// assigns control values; it is never reset here.
        /// </summary>
        public int change;

        /// <summary>
        /// Record being edited; it must be set through Setes_monitoring before any handler runs,
        /// since every handler dereferences it.
        /// </summary>
        public Es_monitoringAttributes m_curres_monitoringAttributes;
        public Es_monitoring()
        {
            InitializeComponent();
        }

        private void es_monitoring_Load(object sender, EventArgs e)
        {
            // Only the panel is disabled, so the buttons inside it go too; closing via the form's
            // CancelButton (Esc) still works.
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
            // Shows the rounded value times ten, e.g. 12.5 rounds away from zero to 13 and shows
            // 130.
            label_value.Text = (Convert.ToString(Math.Round(numericUpDown_difference_time.Value, MidpointRounding.AwayFromZero) * 10));
            if (comboBox_input.SelectedIndex == 0)
            {
                numericUpDown_difference_time.Enabled = false;
            }
            else
            {
                numericUpDown_difference_time.Enabled = true;
            }
        }

        private void comboBox_input_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;

            // Input index 0 turns off the time setting and the fault output, and clears
            // Fault_monitoring so no fault output stays stored for it.
            if (comboBox_input.SelectedIndex == 0)
            {
                numericUpDown_difference_time.Enabled = false;
                checkBox_fault_output.Enabled = false;
                checkBox_fault_output.Checked = false;
                m_curres_monitoringAttributes.Fault_monitoring = 0;
            }
            else
            {
                numericUpDown_difference_time.Enabled = true;
                checkBox_fault_output.Enabled = true;
            }

            m_curres_monitoringAttributes.Input = comboBox_input.SelectedIndex;
        }

        private void numericUpDown_difference_time_ValueChanged(object sender, EventArgs e)
        {
            change++;

            // Difference_time keeps the rounded whole value, and Finaldifference_time holds ten
            // times it. The control's maximum of 3000 gives at most 30000.
            m_curres_monitoringAttributes.Difference_time = Math.Round(numericUpDown_difference_time.Value, MidpointRounding.AwayFromZero);
            m_curres_monitoringAttributes.Finaldifference_time = Convert.ToInt32(m_curres_monitoringAttributes.Difference_time * 10);

            label_value.Text = Convert.ToString(m_curres_monitoringAttributes.Finaldifference_time);
        }

        public void Setes_monitoring(Es_monitoringAttributes esmattri)
        {
            m_curres_monitoringAttributes = esmattri;

            // Assigning these controls raises their changed events when the value differs, so the
            // handlers rewrite the record and increment change.
            numericUpDown_difference_time.Value = esmattri.Difference_time;
            comboBox_input.SelectedIndex = esmattri.Input;
            if (esmattri.Fault_monitoring == 1)
            {
                checkBox_fault_output.Checked = true;
            }
            else
            {
                checkBox_fault_output.Checked = false;
            }
            if (esmattri.Error == 1)
            {
                checkBox_error.Checked = true;
            }
            else
            {
                checkBox_error.Checked = false;
            }
        }

        /// <summary>
        /// Cancelling with unsaved edits asks for confirmation, and answering No keeps the dialog
        /// open. Closing with OK is never checked.
        /// </summary>
        private void es_monitoring_Closing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)  // 当点击Cancel按钮
            {
                // Edits are detected only by comparing the counter with the record's Change value.
                if (change != m_curres_monitoringAttributes.Change)
                {
                    if (MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void checkBox_error_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (checkBox_error.Checked == true)
            {
                m_curres_monitoringAttributes.Error = 1;
            }
            else
            {
                m_curres_monitoringAttributes.Error = 0;
            }
        }

        private void numericUpDown_difference_time_KeyUp(object sender, KeyEventArgs e)
        {
            // An empty or lone minus-sign entry is replaced with "0" before Value is read, so the
            // stored time follows the text shown.
            if (numericUpDown_difference_time.Text.Trim() == "" || numericUpDown_difference_time.Text.Trim() == "-")
            {
                numericUpDown_difference_time.Text = "0";
            }
            change++;

            m_curres_monitoringAttributes.Difference_time = Math.Round(numericUpDown_difference_time.Value, MidpointRounding.AwayFromZero);
            m_curres_monitoringAttributes.Finaldifference_time = Convert.ToInt32(m_curres_monitoringAttributes.Difference_time * 10);

            label_value.Text = Convert.ToString(m_curres_monitoringAttributes.Finaldifference_time);
        }

        /// <summary>
        /// Handler for checkBox_fault_output, despite its name; stores 1 for checked and 0 for
        /// unchecked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (checkBox_fault_output.Checked == true)
            {
                m_curres_monitoringAttributes.Fault_monitoring = 1;
            }
            else
            {
                m_curres_monitoringAttributes.Fault_monitoring = 0;
            }
        }

    }
}
