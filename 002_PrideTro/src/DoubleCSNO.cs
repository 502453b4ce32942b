/*
 * Edits one set of DoubleCSNOAttributes through a modal WinForms dialog: the filed delay, module
 * type, ON/OFF and OFF/ON options, two test-output pins, the safety flag and a custom name. The
 * caller passes the attributes, a name array and a list of pin ids to setdoubleCSNO; each control
 * handler then writes its value straight back into that object and increments change. On OK,
 * button_ok_Click checks the test-output pins against the passed pin list before the dialog
 * returns DialogResult.OK. On Cancel, the closing handler compares change with the attributes'
 * Change value to decide whether to ask before discarding edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PrideTro.Properties;

namespace PrideTro
{
    public partial class DoubleCSNO : Form
    {
        /// <summary>
        /// Incremented by every edit handler, including handlers fired while setdoubleCSNO loads
        /// the controls; doubleCSNO_Closing compares it with m_currdoubleCSNOAttributes.Change to
        /// detect edits.
        /// </summary>
        public int change;
        /// <summary>
        /// The attributes object under edit; every handler writes into it directly, so it must be
        /// assigned by setdoubleCSNO before any control value changes.
        /// </summary>
        public DoubleCSNOAttributes m_currdoubleCSNOAttributes;
        /// <summary>
        /// Pin ids the OK check rejects as test outputs; id n is compared as the label "TO" + (n +
        /// 1).
        /// </summary>
        List<int> usedtopinid;
        /// <summary>
        /// Name returned by Getcustname when the name box is empty.
        /// </summary>
        private string customname = HardResource.sw; // 添加此变量用于跟踪自定义名称

        public DoubleCSNO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes the panel read-only in run mode and syncs the computed value label and test-output
        /// visibility with the current control state.
        /// </summary>
        private void doubleCSNO_Load(object sender, EventArgs e)
        {
            if (global::DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }

            if (global::DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }

            // The shown value is ten times the spinner value, e.g. 25 shows 250.
            label_value1.Text = Convert.ToString(numericUpDown_difference_time.Value * 10);
            // Mirrors checkBox_test_output_CheckedChanged so the pin selectors are hidden when
            // test output is off, even if that handler never ran.
            if (this.checkBox_test_output.Checked)
            {
                this.label_test_output1.Visible = true;
                this.label_test_output2.Visible = true;
                this.comboBox_test_output_main1.Visible = true;
                this.comboBox_test_output_main2.Visible = true;
            }
            else
            {
                this.label_test_output1.Visible = false;
                this.label_test_output2.Visible = false;
                this.comboBox_test_output_main1.Visible = false;
                this.comboBox_test_output_main2.Visible = false;
            }
        }

        /// <summary>
        /// Stores the rounded delay and its tenfold integer; e.g. 2.5 rounds away from zero to 3,
        /// giving 30, and the maximum 300 gives 3000.
        /// </summary>
        private void numericUpDown_difference_time_ValueChanged(object sender, EventArgs e)
        {
            this.change++;

            this.m_currdoubleCSNOAttributes.Difference_time = Math.Round(this.numericUpDown_difference_time.Value, MidpointRounding.AwayFromZero);
            m_currdoubleCSNOAttributes.Finaldifference_time = Convert.ToInt32(m_currdoubleCSNOAttributes.Difference_time * 10);
            this.label_value1.Text = Convert.ToString(m_currdoubleCSNOAttributes.Finaldifference_time);
        }

        /// <summary>
        /// Rebuilds both pin lists for the chosen module; clearing first keeps items from piling up
        /// on repeated toggles.
        /// </summary>
        private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            this.comboBox_test_output_main1.Items.Clear();
            this.comboBox_test_output_main2.Items.Clear();
            // Main module offers four pins and leaves the choice to the user.
            if (this.radioButton_main_module.Checked)
            {
                this.m_currdoubleCSNOAttributes.ModuleType = 0;
                this.comboBox_test_output_main1.Items.AddRange(new object[] {
                "TO1",
                "TO2",
                "TO3",
                "TO4"});
                this.comboBox_test_output_main2.Items.AddRange(new object[] {
                "TO1",
                "TO2",
                "TO3",
                "TO4"});
                this.comboBox_test_output_main1.Enabled = true;
                this.comboBox_test_output_main2.Enabled = true;
            }
            else
            {
                // The other module has only two pins, so they are fixed to TO1 (0) and TO2 (1) and
                // the combos are locked.
                this.m_currdoubleCSNOAttributes.ModuleType = 1;
                this.comboBox_test_output_main1.Items.AddRange(new object[] {
                "TO1",
                "TO2"});
                this.comboBox_test_output_main2.Items.AddRange(new object[] {
                "TO1",
                "TO2"});
                this.comboBox_test_output_main1.SelectedIndex = 0;
                this.comboBox_test_output_main2.SelectedIndex = 1;
                this.comboBox_test_output_main1.Enabled = false;
                this.comboBox_test_output_main2.Enabled = false;
                this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = 0;
                this.m_currdoubleCSNOAttributes.ArrTstOutPinId[1] = 1;
            }
        }

        /// <summary>
        /// Counterpart of radioButton_main_module_CheckedChanged; both fire when the radio pair
        /// toggles, and whichever runs last leaves the final item lists.
        /// </summary>
        private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            this.comboBox_test_output_main1.Items.Clear();
            this.comboBox_test_output_main2.Items.Clear();
            if (this.radioButton_IO_module.Checked)
            {
                this.m_currdoubleCSNOAttributes.ModuleType = 1;
                this.comboBox_test_output_main1.Items.AddRange(new object[] {
                "TO1",
                "TO2"});
                this.comboBox_test_output_main2.Items.AddRange(new object[] {
                "TO1",
                "TO2"});
                // Pins are only forced when test output is on; otherwise the combos are left with
                // no selection.
                if (this.checkBox_test_output.Checked)
                {
                    this.comboBox_test_output_main1.SelectedIndex = 0;
                    this.comboBox_test_output_main2.SelectedIndex = 1;
                    this.comboBox_test_output_main1.Enabled = false;
                    this.comboBox_test_output_main2.Enabled = false;
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = 0;
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[1] = 1;
                }
            }
            else
            {
                this.m_currdoubleCSNOAttributes.ModuleType = 0;
                this.comboBox_test_output_main1.Items.AddRange(new object[] {
                "TO1",
                "TO2",
                "TO3",
                "TO4"});
                this.comboBox_test_output_main2.Items.AddRange(new object[] {
                "TO1",
                "TO2",
                "TO3",
                "TO4"});
                this.comboBox_test_output_main1.Enabled = true;
                this.comboBox_test_output_main2.Enabled = true;
            }
        }

        /// <summary>
        /// Stores the ON/OFF option as 1 or 0.
        /// </summary>
        private void checkBox_ON_OFF_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            if (this.checkBox_ON_OFF.Checked)
            {
                this.m_currdoubleCSNOAttributes.On_off = 1;
            }
            else
            {
                this.m_currdoubleCSNOAttributes.On_off = 0;
            }
        }

        /// <summary>
        /// Stores the OFF/ON option as 1 or 0.
        /// </summary>
        private void checkBox_OFF_ON_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            if (this.checkBox_OFF_ON.Checked)
            {
                this.m_currdoubleCSNOAttributes.Off_on = 1;
            }
            else
            {
                this.m_currdoubleCSNOAttributes.Off_on = 0;
            }
        }

        /// <summary>
        /// Shows or hides the pin selectors and sets Test_output to 1 or 0.
        /// </summary>
        private void checkBox_test_output_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            if (this.checkBox_test_output.Checked)
            {
                this.label_test_output1.Visible = true;
                this.label_test_output2.Visible = true;
                this.comboBox_test_output_main1.Visible = true;
                this.comboBox_test_output_main2.Visible = true;
                // With the two-pin module the pins are fixed as in
                // radioButton_IO_module_CheckedChanged.
                if (radioButton_IO_module.Checked)
                {
                    this.comboBox_test_output_main1.SelectedIndex = 0;
                    this.comboBox_test_output_main2.SelectedIndex = 1;
                    this.comboBox_test_output_main1.Enabled = false;
                    this.comboBox_test_output_main2.Enabled = false;
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = 0;
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[1] = 1;
                }
                this.m_currdoubleCSNOAttributes.Test_output = 1;
            }
            else
            {
                this.label_test_output1.Visible = false;
                this.label_test_output2.Visible = false;
                this.comboBox_test_output_main1.Visible = false;
                this.comboBox_test_output_main2.Visible = false;
                // Turning test output off clears both selections and stores -1 for both pins, the
                // value meaning no pin.
                this.comboBox_test_output_main1.SelectedIndex = -1;
                this.comboBox_test_output_main2.SelectedIndex = -1;
                this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = -1;
                this.m_currdoubleCSNOAttributes.ArrTstOutPinId[1] = -1;
                this.m_currdoubleCSNOAttributes.Test_output = 0;
            }
        }

        /// <summary>
        /// Maps the first combo's label to a pin index, TO1 to 0 through TO4 to 3, and -1 for no
        /// selection.
        /// </summary>
        private void comboBox_test_output_main1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.change++;

            // In main-module mode the second list is rebuilt without the first combo's pick, so
            // the two pins cannot be the same; e.g. picking TO2 leaves TO1, TO3, TO4.
            if (this.radioButton_main_module.Checked)
            {
                this.comboBox_test_output_main2.Items.Clear();
                this.comboBox_test_output_main2.Items.AddRange(new object[] {
                "TO1",
                "TO2",
                "TO3",
                "TO4"});
                if (this.comboBox_test_output_main1.SelectedItem != null && this.comboBox_test_output_main2.Items.Contains(this.comboBox_test_output_main1.SelectedItem.ToString()))
                {
                    this.comboBox_test_output_main2.Items.Remove(this.comboBox_test_output_main1.SelectedItem.ToString());
                }
            }
            // SelectedItem as string is null when nothing is selected, which falls to default and
            // stores -1.
            switch (this.comboBox_test_output_main1.SelectedItem as string)
            {
                case "TO1":
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = 0;
                    break;
                case "TO2":
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = 1;
                    break;
                case "TO3":
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = 2;
                    break;
                case "TO4":
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = 3;
                    break;
                default:
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = -1;
                    break;
            }
        }

        /// <summary>
        /// Re-derives both pin indices, the first from combo one and the second from combo two,
        /// using the same TO1=0 to TO4=3 mapping.
        /// </summary>
        private void comboBox_test_output_main2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.change++;
            switch (this.comboBox_test_output_main1.SelectedItem as string)
            {
                case "TO1":
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = 0;
                    break;
                case "TO2":
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = 1;
                    break;
                case "TO3":
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = 2;
                    break;
                case "TO4":
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = 3;
                    break;
                default:
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[0] = -1;
                    break;
            }
            // Each case returns because nothing follows this switch.
            switch (this.comboBox_test_output_main2.SelectedItem as string)
            {
                case "TO1":
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[1] = 0;
                    return;
                case "TO2":
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[1] = 1;
                    return;
                case "TO3":
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[1] = 2;
                    return;
                case "TO4":
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[1] = 3;
                    return;
                default:
                    this.m_currdoubleCSNOAttributes.ArrTstOutPinId[1] = -1;
                    return;
            }
        }

        /// <summary>
        /// Only a Cancel close asks for confirmation, and only when change differs from the
        /// attributes' Change; answering No keeps the dialog open.
        /// </summary>
        private void doubleCSNO_Closing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Cancel && this.change != this.m_currdoubleCSNOAttributes.Change && MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Loads the attributes into the controls; rename[0] becomes the name text and sctopinid is
        /// kept by reference for the OK check.
        /// </summary>
        public void setdoubleCSNO(DoubleCSNOAttributes dCSNOattri, string[] rename, List<int> sctopinid)
        {
            // Assigned first because setting the controls below fires their handlers, which write
            // into m_currdoubleCSNOAttributes.
            this.m_currdoubleCSNOAttributes = dCSNOattri;
            this.usedtopinid = sctopinid;
            this.numericUpDown_difference_time.Value = dCSNOattri.Difference_time;
            // Module type is set before the pin combos so the radio handlers have filled the item
            // lists that the SelectedItem assignments below search.
            if (dCSNOattri.ModuleType == 0)
            {
                this.radioButton_main_module.Checked = true;
                this.radioButton_IO_module.Checked = false;
            }
            else
            {
                this.radioButton_main_module.Checked = false;
                this.radioButton_IO_module.Checked = true;
            }
            if (dCSNOattri.On_off == 1)
            {
                this.checkBox_ON_OFF.Checked = true;
            }
            else
            {
                this.checkBox_ON_OFF.Checked = false;
            }
            if (dCSNOattri.Off_on == 1)
            {
                this.checkBox_OFF_ON.Checked = true;
            }
            else
            {
                this.checkBox_OFF_ON.Checked = false;
            }
            // Set after the module so its handler sees the final module choice when forcing the
            // two-pin defaults.
            if (dCSNOattri.Test_output == 1)
            {
                this.checkBox_test_output.Checked = true;
            }
            else
            {
                this.checkBox_test_output.Checked = false;
            }
            // Stored pin indices 0 to 3 select TO1 to TO4; any other value clears the selection.
            switch (dCSNOattri.ArrTstOutPinId[0])
            {
                case 0:
                    this.comboBox_test_output_main1.SelectedItem = "TO1";
                    break;
                case 1:
                    this.comboBox_test_output_main1.SelectedItem = "TO2";
                    break;
                case 2:
                    this.comboBox_test_output_main1.SelectedItem = "TO3";
                    break;
                case 3:
                    this.comboBox_test_output_main1.SelectedItem = "TO4";
                    break;
                default:
                    this.comboBox_test_output_main1.SelectedIndex = -1;
                    break;
            }
            switch (dCSNOattri.ArrTstOutPinId[1])
            {
                case 0:
                    this.comboBox_test_output_main2.SelectedItem = "TO1";
                    break;
                case 1:
                    this.comboBox_test_output_main2.SelectedItem = "TO2";
                    break;
                case 2:
                    this.comboBox_test_output_main2.SelectedItem = "TO3";
                    break;
                case 3:
                    this.comboBox_test_output_main2.SelectedItem = "TO4";
                    break;
                default:
                    this.comboBox_test_output_main2.SelectedIndex = -1;
                    break;
            }
            // Safety flag 1 checks the box; any other value unchecks it.
            if (dCSNOattri.SafetyType == 1)
            {
                this.checkBox_safety_element.Checked = true;
            }
            else
            {
                this.checkBox_safety_element.Checked = false;
            }

            // Setting the name fires textBox_newname_TextChanged, which filters forbidden
            // characters.
            textBox_newname.Text = rename[0];
        }

        /// <summary>
        /// Closes with OK only when test output is off or both pins are chosen and neither is in
        /// usedtopinid.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (this.checkBox_test_output.Checked)
            {
                // Both pins must be chosen when test output is enabled.
                if (this.comboBox_test_output_main1.SelectedItem == null || this.comboBox_test_output_main2.SelectedItem == null)
                {
                    MessageBox.Show(HardResource.testNoEmpty);
                    return;
                }
                // Turns used ids into labels, e.g. ids 0 and 2 become TO1 and TO3, to compare with
                // the combo text.
                List<string> strings = new List<string>();
                for (int i = 0; i < this.usedtopinid.Count; i++)
                {
                    strings.Add("TO" + (this.usedtopinid[i] + 1).ToString());
                }
                // Either selected pin matching a used label blocks OK and keeps the dialog open.
                if (strings.Contains(this.comboBox_test_output_main1.SelectedItem as string) || strings.Contains(this.comboBox_test_output_main2.SelectedItem as string))
                {
                    MessageBox.Show(HardResource.notestoutpin);
                    return;
                }

            }
            // Setting DialogResult on a modal form closes it, and the closing handler skips the
            // prompt because the result is not Cancel.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Stores the safety flag as 1 or 0.
        /// </summary>
        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            if (this.checkBox_safety_element.Checked)
            {
                this.m_currdoubleCSNOAttributes.SafetyType = 1;
                return;
            }
            this.m_currdoubleCSNOAttributes.SafetyType = 0;
        }

        /// <summary>
        /// Recomputes the delay after each key so typed text counts before the spinner commits it.
        /// </summary>
        private void numericUpDown_difference_time_KeyUp(object sender, KeyEventArgs e)
        {
            // Blank text or a lone minus sign is reset to "0" so Value is read from a number.
            if (this.numericUpDown_difference_time.Text.Trim() == "" || this.numericUpDown_difference_time.Text.Trim() == "-")
            {
                this.numericUpDown_difference_time.Text = "0";
            }

            this.change++;
            // Same rounding and tenfold scaling as numericUpDown_difference_time_ValueChanged.
            this.m_currdoubleCSNOAttributes.Difference_time = Math.Round(this.numericUpDown_difference_time.Value, MidpointRounding.AwayFromZero);
            m_currdoubleCSNOAttributes.Finaldifference_time = Convert.ToInt32(m_currdoubleCSNOAttributes.Difference_time * 10);
            this.label_value1.Text = Convert.ToString(m_currdoubleCSNOAttributes.Finaldifference_time);

        }

        /// <summary>
        /// Strips forbidden characters that reach the text without KeyPress, such as pasted text,
        /// and warns with a tooltip.
        /// </summary>
        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            this.change++;

            TextBox textBox = sender as TextBox;
            if (textBox != null && ContainsForbiddenCharacters(textBox.Text))
            {
                // Caret and selection are saved because replacing Text moves them.
                int selectionStart = textBox.SelectionStart;
                int selectionLength = textBox.SelectionLength;

                // Reassigning Text raises this handler again, but the filtered text has no
                // forbidden characters, so the second pass only increments change.
                string filteredText = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());
                textBox.Text = filteredText;

                // The caret is clamped to the shorter text; e.g. "a.b" with caret 3 becomes "ab"
                // with caret 2.
                textBox.SelectionStart = selectionStart > filteredText.Length ? filteredText.Length : selectionStart;
                textBox.SelectionLength = selectionLength;

                // If only forbidden characters were entered, the text is now empty and the
                // empty-name message is shown instead.
                if (textBox.Text == string.Empty)
                {
                    ShowErrorToolTip("自定义名称不能为空 ", textBox);
                }
                else
                {
                    ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
                }
            }

        }

        /// <summary>
        /// Returns the typed name, or customname when the box is empty.
        /// </summary>
        public string Getcustname()
        {
            if (this.textBox_newname.Text == "")
            {
                return customname;
            }
            else
            {
                return this.textBox_newname.Text;
            }
        }
        // 禁止的符号数组
        private readonly char[] forbiddenChars = new char[] { '.', '[', ']', '?', '$' };

        // 检测输入内容是否包含禁止字符
        private bool ContainsForbiddenCharacters(string input)
        {
            // Null or empty input has nothing to check and counts as clean.
            if (string.IsNullOrEmpty(input))
                return false;

            // Returns on the first forbidden character found.
            foreach (char c in forbiddenChars)
            {
                if (input.Contains(c))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Shows a new error tooltip 50 pixels above the control for 1500 ms.
        /// </summary>
        private void ShowErrorToolTip(string message, Control control)
        {
            var toolTip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            // 显示气泡提示，持续1.5秒
            toolTip.Show(message,control , 0, -50, 1500);
        }
        /// <summary>
        /// Blocks typed forbidden characters before they reach the text box.
        /// </summary>
        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 检测输入的字符是否在禁止列表中
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                // Marking the key handled drops the character so the text is never changed.
                e.Handled = true;

                // 显示提示
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }

        }
    }
}
