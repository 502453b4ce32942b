/*
 * Edits the tolerance and output-correction settings of one attributes object in a modal dialog.
 * The caller hands the object to SetAttributes, which fills the controls. From then on each
 * control handler writes its value straight back into that same object and bumps the change
 * counter. On Load the whole panel, including the OK and Cancel buttons, is disabled while the
 * graph runs or simulates. On a Cancel close, the counter is compared with the object's own Change
 * value, and the user is asked before the edits are abandoned.
 */
using System;
using System.Windows.Forms;
using DalvaZa.Properties;
using DORROVAN;

namespace DalvaZa
{
    public partial class AngleReadAndMonitor : Form
    {
        /// <summary>
        /// Counts handler calls, including those raised while SetAttributes fills the controls;
        /// FormClosing compares it with m_currAttributes.Change to decide whether to warn.
        /// </summary>
        public int change=0;
        /// <summary>
        /// Shared object that every handler writes into; it must be assigned through SetAttributes
        /// before any control value changes, since the handlers dereference it.
        /// </summary>
        public AngleReadAndMonitorAttributes m_currAttributes;
        public AngleReadAndMonitor()
        {
            InitializeComponent();
        }

        private void AngleReadAndMonitor_Load(object sender, EventArgs e)
        {
            // Disabling panel1 also disables every child control, OK and Cancel included, so in
            // run or simulation mode nothing here can be edited.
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
        /// からAngleReadメインダイアログボックスの属性値をセットする。
        /// </summary>///
        public void SetAttributes(AngleReadAndMonitorAttributes attributes)
        {
            // Assigned before any control is touched, because each assignment below raises a
            // handler that writes back into m_currAttributes; a Value outside a control's
            // Minimum/Maximum (absolute tolerance tops out at 360) or an index past the four list
            // items throws ArgumentOutOfRangeException.
            m_currAttributes = attributes;
            //編碼器於所允許的誤差選擇誤差大小與單位
            if (attributes.Tolerance_selection == 0)
            {
                // Selection 0 means absolute and any other value means relative; the radio
                // handlers that fire here also enable the matching numeric box.
                radioButton_absolute_tolerance.Checked = true;
                radioButton_relative_tolerance.Checked = false;
            }
            else
            {
                radioButton_absolute_tolerance.Checked = false;
                radioButton_relative_tolerance.Checked = true;
            }
            //誤差為絕對誤差之誤差值大小
            numericUpDown_absolute_tolerance.Value = m_currAttributes.Absolute_tolerance;
            //誤差為相對誤差之誤差值大小
            numericUpDown_relative_tolerance.Value = m_currAttributes.Relative_tolerance;
            //誤差於所允許的時間
            numericUpDown_tolerance_time.Value = m_currAttributes.Tolerance_time;
            //實際輸出校正參數
            comboBox_output_correction_parameter.SelectedIndex = attributes.Output_correction_parameter;
        }
        //============================================================================================
        //誤差實現選項----------編碼器於所允許的誤差
        //誤差為絕對誤差
        private void radioButton_absolute_tolerance_CheckedChanged(object sender, EventArgs e)
        {
            // Checking either radio unchecks the other, so one click runs this handler and the
            // relative one, adding 2 to change; both write the same selection, so the order they
            // run in does not matter.
            change++;
            if (radioButton_absolute_tolerance.Checked == true)
            {
            
                numericUpDown_absolute_tolerance.Enabled = true;
                numericUpDown_relative_tolerance.Enabled = false;
                m_currAttributes.Tolerance_selection = (byte)AngleTolerSelection.isAbsoluteTolerance;
            }
            else
            {
                numericUpDown_absolute_tolerance.Enabled = false;
                numericUpDown_relative_tolerance.Enabled = true;
                // 若為相對誤差，則編碼器於所允許的誤差單位為%
                m_currAttributes.Tolerance_selection = (byte)AngleTolerSelection.isRelativeTolerance;
            }
        }
        //誤差為相對誤差
        private void radioButton_relative_tolerance_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the absolute handler: the two enable states are always opposite, so only
            // the box for the selected kind accepts input.
            change++;
            if (radioButton_relative_tolerance.Checked == true)
            {
                numericUpDown_relative_tolerance.Enabled = true;
                numericUpDown_absolute_tolerance.Enabled = false;
                // 若為相對誤差，則編碼器於所允許的誤差單位為%
                m_currAttributes.Tolerance_selection = (byte)AngleTolerSelection.isRelativeTolerance;
            }
            else
            {
                numericUpDown_relative_tolerance.Enabled = false;
                numericUpDown_absolute_tolerance.Enabled = true;
                m_currAttributes.Tolerance_selection = (byte)AngleTolerSelection.isAbsoluteTolerance;
            }
        }
        //誤差為絕對誤差之誤差值大小
        private void numericUpDown_absolute_tolerance_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // Rounded half away from zero before the int cast, so if the control allows decimals a
            // value of 2.5 is stored as 3, not the default banker's 2.
            m_currAttributes.Absolute_tolerance = (int)Math.Round(numericUpDown_absolute_tolerance.Value, MidpointRounding.AwayFromZero);
        }
        //誤差為相對誤差之誤差值大小
        private void numericUpDown_relative_tolerance_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // Same rounding as the absolute value: 0.5 becomes 1.
            m_currAttributes.Relative_tolerance = (int)Math.Round(numericUpDown_relative_tolerance.Value, MidpointRounding.AwayFromZero);
        }
        //編碼器於所允許的誤差時間
        private void numericUpDown_tolerance_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            decimal orig=0;
            // Table of allowed times: entry i is 4*i, so 15001 entries cover 0 to 60000, matching
            // the control's Increment of 4 and Maximum of 60000.
            decimal[] secondNums = new decimal[15001];
            secondNums[0] = 0;
            for (int i = 1; i < secondNums.Length; ++i)
                secondNums[i] = secondNums[i - 1] + 4;
            // The table is rebuilt on every call; the current value and the table go to
            // PGCommonDef.binarysearchKey, and its result replaces the control value.
            orig = PGCommonDef.binarysearchKey(secondNums, this.numericUpDown_tolerance_time.Value);
            // If this changes the value, ValueChanged fires again and this handler reruns,
            // counting change once more; a rerun that gets back the same value raises no further
            // event.
            numericUpDown_tolerance_time.Value = orig;
            m_currAttributes.Tolerance_time = (int)numericUpDown_tolerance_time.Value;
        }
        //實際輸出校正參數
        private void comboBox_output_correction_parameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // Stores the list position itself, so the order of the four resource items defines the
            // stored values, and SetAttributes reads it back the same way.
            m_currAttributes.Output_correction_parameter = comboBox_output_correction_parameter.SelectedIndex;
        }
        /// <summary>FormClosingイベントハンドラ</summary>
        private void AngleReadAndMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a Cancel result is checked; an OK close keeps the edits already written into
            // m_currAttributes without a prompt.
            if (DialogResult == DialogResult.Cancel)
            {
                // The counter is compared with the attributes' Change value rather than with zero,
                // so the prompt appears whenever the two differ.
                if (change != m_currAttributes.Change)
                {
                    if (System.Windows.Forms.MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel,
                                                             System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning)
                                                             == System.Windows.Forms.DialogResult.No)
                    {
                        // Answering No keeps the dialog open with the edits still in place.
                        e.Cancel = true;
                    }
                }
            }
        }
    }
}
