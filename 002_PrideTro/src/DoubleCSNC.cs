/*
 * Provides a dialog for editing one element's settings: a time value, main or I/O module, the
 * ON-OFF and OFF-ON flags, two test outputs, a safety flag and a custom name. The caller passes an
 * attributes object to setdoubleCSNC, which keeps it and loads its values into the controls. From
 * then on the control handlers write straight back into that same object, and each of them also
 * bumps the change counter. button_ok_Click only validates the input and sets DialogResult.OK.
 * doubleCSNC_Closing compares the counter with the object's Change value so it can ask before a
 * cancel discards edits, and Getcustname reads the name afterwards.
 */
using DORROVAN;
using PrideTro.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PrideTro
{
    public partial class DoubleCSNC : Form
    {
        /// <summary>
        /// Counts edit events. Each change handler increments it, including the ones raised while
        /// setdoubleCSNC loads values. doubleCSNC_Closing compares it with
        /// m_currdoubleCSNCAttributes.Change to decide whether to warn.
        /// </summary>
        public int change = 0;
        /// <summary>
        /// This is the name Getcustname returns when the name text box is left empty.
        /// </summary>
        private string customname = HardResource.sw;

        /// <summary>
        /// Holds zero-based test-output pin indices supplied by the caller. button_ok_Click turns
        /// them into "TO" names and refuses any selection that matches one of them.
        /// </summary>
        private List<int> usedtopinid;

        /// <summary>
        /// Lists the characters that are not allowed in the custom name.
        /// textBox_newname_TextChanged, ContainsForbiddenCharacters and textBox_newname_KeyPress
        /// all use this one list.
        /// </summary>
        private readonly char[] forbiddenChars = new[] { '.', '[', ']', '?', '$' };

        /// <summary>
        /// Holds the attributes object being edited in place. setdoubleCSNC must assign it before
        /// any handler runs, because the handlers write into it directly.
        /// </summary>
        public DoubleCSNCAttributes m_currdoubleCSNCAttributes;
        public DoubleCSNC()
        {
            InitializeComponent();
        }

        private void doubleCSNC_Load(object sender, EventArgs e)
        {

            // In run mode the whole panel is disabled, including OK and Cancel, so the settings
            // can only be viewed.
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }

            // The label shows ten times the spinner value, so a value of 25 displays as 250.
            label_value1.Text = Convert.ToString(numericUpDown_difference_time.Value * 10);
            // This syncs the visibility of the test-output controls with the checkbox. If
            // setdoubleCSNC left the checkbox in its designer state, no CheckedChanged event
            // fired, and the controls would otherwise keep their designer visibility.
            if (checkBox_test_output.Checked)
            {
                label_test_output1.Visible = true;
                label_test_output2.Visible = true;
                comboBox_test_output_main1.Visible = true;
                comboBox_test_output_main2.Visible = true;
            }
            else
            {
                label_test_output1.Visible = false;
                label_test_output2.Visible = false;
                comboBox_test_output_main1.Visible = false;
                comboBox_test_output_main2.Visible = false;
            }
            
        }
        private void numericUpDown_difference_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // The value is rounded half away from zero and then scaled by ten, so 2.5 becomes 3
            // and the displayed result is 30. With the Maximum of 300, the largest result is 3000.
            m_currdoubleCSNCAttributes.Difference_time = Math.Round(numericUpDown_difference_time.Value, 0, MidpointRounding.AwayFromZero);
            m_currdoubleCSNCAttributes.Finaldifference_time = Convert.ToInt32(m_currdoubleCSNCAttributes.Difference_time * 10);
            label_value1.Text = Convert.ToString(m_currdoubleCSNCAttributes.Finaldifference_time);

        }

        private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // Clearing both lists drops any current selection. The lists are refilled below to
            // match the module type: four outputs for the main module and two for the I/O module.
            comboBox_test_output_main1.Items.Clear();
            comboBox_test_output_main2.Items.Clear();
            if (radioButton_main_module.Checked)
            {
                m_currdoubleCSNCAttributes.ModuleType = 0;
                comboBox_test_output_main1.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main2.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main1.Enabled = true;
                comboBox_test_output_main2.Enabled = true;
            }
            else
            {
                m_currdoubleCSNCAttributes.ModuleType = 1;
                comboBox_test_output_main1.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output_main2.Items.AddRange(new object[] { "TO1", "TO2" });
                // When the main module is unchecked, the outputs are fixed to TO1 and TO2 and
                // locked, whether or not test output is on. Setting SelectedIndex raises the combo
                // handlers, which map these to pins 0 and 1 again.
                comboBox_test_output_main1.SelectedIndex = 0;
                comboBox_test_output_main2.SelectedIndex = 1;
                comboBox_test_output_main1.Enabled = false;
                comboBox_test_output_main2.Enabled = false;
                m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = 0;
                m_currdoubleCSNCAttributes.ArrTstOutPinId[1] = 1;
            }
            
        }

        private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            comboBox_test_output_main1.Items.Clear();
            comboBox_test_output_main2.Items.Clear();
            if (radioButton_IO_module.Checked)
            {
                m_currdoubleCSNCAttributes.ModuleType = 1;
                comboBox_test_output_main1.Items.AddRange(new object[] { "TO1", "TO2"});
                comboBox_test_output_main2.Items.AddRange(new object[] { "TO1", "TO2"});
                // For the I/O module the outputs are only fixed and locked while test output is
                // enabled. Otherwise the lists stay empty of selections.
                if (checkBox_test_output.Checked)
                {
                    comboBox_test_output_main1.SelectedIndex = 0;
                    comboBox_test_output_main2.SelectedIndex = 1;
                    comboBox_test_output_main1.Enabled = false;
                    comboBox_test_output_main2.Enabled = false;
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = 0;
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[1] = 1;
                }
            }
            else
            {
                m_currdoubleCSNCAttributes.ModuleType = 0;
                comboBox_test_output_main1.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main2.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main1.Enabled = true;
                comboBox_test_output_main2.Enabled = true;
            }
        }

        /// <summary>
        /// Stores the checkbox state as 1 or 0 in On_off. Off_on, Test_output and SafetyType below
        /// follow the same 1/0 pattern.
        /// </summary>
        private void checkBox_ON_OFF_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_ON_OFF.Checked)
            {
                m_currdoubleCSNCAttributes.On_off = 1;
            }
            else
            {
                m_currdoubleCSNCAttributes.On_off = 0;
            }
        }

        private void checkBox_OFF_ON_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON.Checked)
            {
                m_currdoubleCSNCAttributes.Off_on = 1;
            }
            else
            {
                m_currdoubleCSNCAttributes.Off_on = 0;
            }
        }

        private void checkBox_test_output_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_test_output.Checked)
            {
                label_test_output1.Visible = true;
                label_test_output2.Visible = true;
                comboBox_test_output_main1.Visible = true;
                comboBox_test_output_main2.Visible = true;
                // The I/O module has only two outputs, so enabling test output there always
                // selects TO1 and TO2 and locks both lists.
                if (radioButton_IO_module.Checked)
                {        
                    comboBox_test_output_main1.SelectedIndex = 0;
                    comboBox_test_output_main2.SelectedIndex = 1;
                    comboBox_test_output_main1.Enabled = false;
                    comboBox_test_output_main2.Enabled = false;
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = 0;
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[1] = 1;
                }
                m_currdoubleCSNCAttributes.Test_output = 1;
            }
            else
            {
                label_test_output1.Visible = false;
                label_test_output2.Visible = false;
                comboBox_test_output_main1.Visible = false;
                comboBox_test_output_main2.Visible = false;
                // Turning test output off clears both selections and sets both pin slots to -1.
                // Setting SelectedIndex to -1 also raises the combo handlers, and their default
                // branches write -1 as well.
                comboBox_test_output_main1.SelectedIndex = -1;
                comboBox_test_output_main2.SelectedIndex = -1;
                m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = -1;
                m_currdoubleCSNCAttributes.ArrTstOutPinId[1] = -1;
                m_currdoubleCSNCAttributes.Test_output = 0;
            }
        }

        private void comboBox_test_output_main1_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // For the main module, the second list is rebuilt without the output picked in the
            // first, so the same output cannot be chosen twice. Rebuilding also drops whatever the
            // second list had selected.
            if (radioButton_main_module.Checked)
            {
                comboBox_test_output_main2.Items.Clear();
                comboBox_test_output_main2.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                if (comboBox_test_output_main1.SelectedItem != null && comboBox_test_output_main2.Items.Contains(comboBox_test_output_main1.SelectedItem.ToString()))
                {
                    comboBox_test_output_main2.Items.Remove(comboBox_test_output_main1.SelectedItem.ToString());
                }
            }
            // Maps the chosen output name to a zero-based pin, from TO1→0 through TO4→3. Anything
            // else, including no selection, is stored as -1.
            switch (comboBox_test_output_main1.SelectedItem as string)
            {
                case "TO1":
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = 0;
                    break;
                case "TO2":
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = 1;
                    break;
                case "TO3":
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = 2;
                    break;
                case "TO4":
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = 3;
                    break;
                default:
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = -1;
                    break;
            }

        }

        private void comboBox_test_output_main2_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // Slot 0 is recomputed from the first list here too, so both slots reflect the current
            // state of both lists after any change to the second one.
            switch (comboBox_test_output_main1.SelectedItem as string)
            {
                case "TO1":
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = 0;
                    break;
                case "TO2":
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = 1;
                    break;
                case "TO3":
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = 2;
                    break;
                case "TO4":
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = 3;
                    break;
                default:
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[0] = -1;
                    break;
            }
            switch (comboBox_test_output_main2.SelectedItem as string)
            {
                case "TO1":
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[1] = 0;
                    break;
                case "TO2":
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[1] = 1;
                    break;
                case "TO3":
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[1] = 2;
                    break;
                case "TO4":
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[1] = 3;
                    break;
                default:
                    m_currdoubleCSNCAttributes.ArrTstOutPinId[1] = -1;
                    break;
            }

        }

        private void doubleCSNC_Closing(object sender, FormClosingEventArgs e)
        {
            // The warning appears only when the dialog is closing as Cancel and the edit counter
            // differs from the object's Change value. Answering No keeps the dialog open. Because
            // the handlers have already written into the shared object, closing does not undo any
            // edits.
            if(DialogResult == DialogResult.Cancel && (change != m_currdoubleCSNCAttributes.Change))
            {
                        if (MessageBox.Show(
                                HardResource.abandonChange,
                                HardResource.cancel,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            e.Cancel = true;
                        }
            }            
        }

        public void setdoubleCSNC(DoubleCSNCAttributes dCSNCattri,string[] rename, List<int> sctopinid)
        {
            // The object and pin list are stored before any control is touched. Setting each
            // control below raises its change handler, which writes into
            // m_currdoubleCSNCAttributes and increments change.
            this.m_currdoubleCSNCAttributes = dCSNCattri;
            this.usedtopinid = sctopinid;
            numericUpDown_difference_time.Value = dCSNCattri.Difference_time;
            // The module radio buttons are set before the test-output checkbox. That way, when
            // test output is checked for the I/O module, its handler sees the two-output lists and
            // locks them to TO1/TO2.
            if(dCSNCattri.ModuleType == 0)
            {
                radioButton_main_module.Checked = true;
                radioButton_IO_module.Checked = false;
            }
            else
            {
                radioButton_main_module.Checked = false;
                radioButton_IO_module.Checked = true;
            }
            if (dCSNCattri.On_off == 1)
            {
                checkBox_ON_OFF.Checked = true;
            }
            else
            {
                checkBox_ON_OFF.Checked = false;
            }
            if(dCSNCattri.Off_on == 1)
            {
                checkBox_OFF_ON.Checked = true;
            }
            else
            {
                checkBox_OFF_ON.Checked = false;
            }
            if(dCSNCattri.Test_output == 1)
            {
                checkBox_test_output.Checked = true;
            }
            else
            {
                checkBox_test_output.Checked = false;
            }
            // Pin ids 0–3 select TO1–TO4, and any other id clears the selection. Selecting in the
            // first list raises its handler, which for the main module removes that output from
            // the second list before the second list is set.
            switch (dCSNCattri.ArrTstOutPinId[0])
            {
                case 0:
                    comboBox_test_output_main1.SelectedItem = "TO1";
                    break;
                case 1:
                    comboBox_test_output_main1.SelectedItem = "TO2";
                    break;
                case 2:
                    comboBox_test_output_main1.SelectedItem = "TO3";
                    break;
                case 3:
                    comboBox_test_output_main1.SelectedItem = "TO4";
                    break;
                default:
                    comboBox_test_output_main1.SelectedIndex = -1;
                    break;
            }
            switch (dCSNCattri.ArrTstOutPinId[1])
            {
                case 0:
                    comboBox_test_output_main2.SelectedItem = "TO1";
                    break;
                case 1:
                    comboBox_test_output_main2.SelectedItem = "TO2";
                    break;
                case 2:
                    comboBox_test_output_main2.SelectedItem = "TO3";
                    break;
                case 3:
                    comboBox_test_output_main2.SelectedItem = "TO4";
                    break;
                default:
                    comboBox_test_output_main2.SelectedIndex = -1;
                    break;
            }
            if (dCSNCattri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }
            // Only the first element of rename is used, and it becomes the initial custom name.
            textBox_newname.Text = rename[0];
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The selections are checked only when test output is on. Both lists must have a
            // choice, and neither may match a pin the caller reported as used. Returning early
            // leaves DialogResult unset, so the dialog stays open.
            if (checkBox_test_output.Checked)
            {
                if (comboBox_test_output_main1.SelectedItem == null || comboBox_test_output_main2.SelectedItem == null)
                {
                    MessageBox.Show(HardResource.testNoEmpty);
                    return;
                }
                List<string> topinlist = new List<string>();
                for (int i = 0; i < usedtopinid.Count; i++)
                {
                    // Converts zero-based ids to names, so used ids {0, 2} become "TO1" and "TO3".
                    // A selection of TO3 would then be rejected.
                    topinlist.Add("TO" + (usedtopinid[i] + 1));
                }
                if (topinlist.Contains(comboBox_test_output_main1.SelectedItem as string) || topinlist.Contains(comboBox_test_output_main2.SelectedItem as string))
                {
                    MessageBox.Show(HardResource.notestoutpin);
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_safety_element.Checked)
            {
                m_currdoubleCSNCAttributes.SafetyType = 1;
            }
            else
            {
                m_currdoubleCSNCAttributes.SafetyType = 0;
            }
        }

        private void numericUpDown_difference_time_KeyUp(object sender, KeyEventArgs e)
        {
            // A blank entry or a lone minus sign is replaced with "0" before Value is read. The
            // value is recomputed here on each key release, so the label follows what is being
            // typed.
            if (numericUpDown_difference_time.Text.Trim() == "" || numericUpDown_difference_time.Text.Trim() == "-")
            {
                numericUpDown_difference_time.Text = "0";
            }
            change++;
            m_currdoubleCSNCAttributes.Difference_time = Math.Round(numericUpDown_difference_time.Value, 0, MidpointRounding.AwayFromZero);
            m_currdoubleCSNCAttributes.Finaldifference_time = Convert.ToInt32(m_currdoubleCSNCAttributes.Difference_time * 10);
            label_value1.Text = Convert.ToString(m_currdoubleCSNCAttributes.Finaldifference_time);
        }

        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            change++;
            // When forbidden characters are present, they are stripped and the text is reassigned.
            // For example, pasting "a.b$" leaves "ab". The reassignment raises this handler again,
            // but it finds nothing to strip, so it stops after the second pass and change is
            // incremented twice.
            if (sender is TextBox textBox)
            {
                if (ContainsForbiddenCharacters(textBox.Text))
                {
                    // 记录当前光标位置
                    int selectionStart = textBox.SelectionStart;
                    int selectionLength = textBox.SelectionLength;

                    // 清除禁止字符
                    string cleanedText = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());

                    // 动态更新内容和光标位置
                    textBox.Text = cleanedText;
                    // The caret is clamped to the new length. For example, a caret at 4 in text
                    // cleaned down to 2 characters moves to 2.
                    textBox.SelectionStart = selectionStart > cleanedText.Length ? cleanedText.Length : selectionStart;
                    textBox.SelectionLength = selectionLength;
                    // If stripping removed everything, the tooltip reports that the name cannot be
                    // empty. Otherwise it reports which characters were removed.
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
        }
        public string Getcustname()
        {
            // An empty name box falls back to customname, so the result is never the empty string.
            if (this.textBox_newname.Text == "")
            {
                return this.customname;
            }
            return this.textBox_newname.Text;
        }

        private bool ContainsForbiddenCharacters(string input)
        {
            // Null or empty input counts as clean. The loop returns true at the first forbidden
            // character it finds.
            if (string.IsNullOrEmpty(input))
                return false;

            foreach (char c in forbiddenChars)
            {
                if (input.Contains(c))
                    return true;
            }
            return false;
        }

        private void ShowErrorToolTip(string message, Control control)
        {
            // Each call creates a new ToolTip with an error icon. It is shown 50 pixels above the
            // control's top-left corner and hides after 1500 ms.
            var toolTip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            toolTip.Show(message, control, 0, -50, 1500);
        }

        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key as handled stops the forbidden character from reaching the text box.
            // The tooltip then tells the user which characters are not allowed.
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true; // 阻止输入
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }
    }
}
