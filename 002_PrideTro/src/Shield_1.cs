/*
 * Edits one Shield_1Attributes object in a dialog. SetShield_1 stores the object and a list of
 * test-output pins, then sets each control from it, and the option handlers write every change
 * straight back into that object. Each handler also bumps the change counter, which the closing
 * handler compares with the object's Change value to decide whether to ask before discarding on
 * Cancel. Choosing the main or IO module rebuilds the test-output list with four or two entries.
 * OK is refused while test output is on and no pin, or a pin from the passed list, is chosen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DORROVAN;
using PrideTro.Properties;

namespace PrideTro
{
    /// <summary>
    /// 屏蔽屏障一型
    /// </summary>
    public partial class Shield_1 : Form
    {
        /// <summary>
        /// Counts handler runs, not distinct edits: assignments made in SetShield_1 also raise it,
        /// and switching a box on and then off adds two.
        /// </summary>
        public int change;
        /// <summary>
        /// Characters refused in the custom name, blocked by KeyPress for typed keys and stripped
        /// by TextChanged for text that arrives any other way, such as a paste.
        /// </summary>
        readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };
        /// <summary>
        /// Name that Getcustname returns when the text box is left empty.
        /// </summary>
        private string customname = HardResource.mutingSensor1IO;
        /// <summary>
        /// Set by SetShield_1 and written by every option handler, so SetShield_1 has to run before
        /// any of those handlers fire.
        /// </summary>
        public Shield_1Attributes m_currShield_1Attributes;

        /// <summary>
        /// Test-output pin indices that OK refuses; they are compared with the combo box's
        /// SelectedIndex, so the list holds indices, not item text.
        /// </summary>
        private List<int> usedtopinid;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Shield_1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载窗体，前台只能查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Shield_1_Load(object sender, EventArgs e)
        {
            // In run mode the whole panel, OK and Cancel included, is disabled, so the dialog only
            // displays the values.
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }

            // CheckedChanged only fires when the value actually changes, so if SetShield_1 left
            // the box at its designer state the visibility is set here instead.
            if (checkBox_test_output.Checked)
            {
                label_test_output.Visible = true;
                comboBox_test_output.Visible = true;
            }
            else
            {
                label_test_output.Visible = false;
                comboBox_test_output.Visible = false;
            }
        }

        /// <summary>
        /// 输出ON-OFF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_ON_OFF_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // The checked state maps to 1 or 0 in On_off; the OFF-ON handler below follows the
            // same pattern for Off_on.
            if (checkBox_ON_OFF.Checked)
            {
                m_currShield_1Attributes.On_off = 1;
            }
            else
            {
                m_currShield_1Attributes.On_off = 0;
            }
        }

        /// <summary>
        /// 输出OFF-ON
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_OFF_ON_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON.Checked)
            {
                m_currShield_1Attributes.Off_on = 1;
            }
            else
            {
                m_currShield_1Attributes.Off_on = 0;
            }
        }


        /// <summary>
        /// 监视来自测试输出的反馈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_test_output_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // Turning test output on only shows the pin list; the pin itself is stored by the
            // combo box handler once the user picks one.
            if (checkBox_test_output.Checked)
            {
                label_test_output.Visible = true;
                comboBox_test_output.Visible = true;
                m_currShield_1Attributes.Test_output = 1;
            }
            else
            {
                label_test_output.Visible = false;
                comboBox_test_output.Visible = false;
                // Turning test output off clears both the list's selection and the stored pin
                // to -1.
                comboBox_test_output.SelectedIndex = -1;
                m_currShield_1Attributes.ArrTstOutPinId[0] = -1;
                m_currShield_1Attributes.Test_output = 0;
            }
        }

        /// <summary>
        /// 传入的屏蔽屏障一型属性
        /// </summary>
        /// <param name="S1attri"></param>
        /// <param name="rename"></param>
        /// <param name="sctopinid"></param>
        public void SetShield_1(Shield_1Attributes S1attri, string[] rename,List<int> sctopinid)
        {
            // The attributes and pin list are stored before any control is set, because each
            // assignment to Checked or SelectedIndex can fire a handler that writes into
            // m_currShield_1Attributes and bumps change.
            m_currShield_1Attributes = S1attri;
            usedtopinid = sctopinid;
            if (S1attri.On_off == 1)
            {
                checkBox_ON_OFF.Checked = true;
            }
            else
            {
                checkBox_ON_OFF.Checked = false;
            }

            if (S1attri.Off_on == 1)
            {
                checkBox_OFF_ON.Checked = true;
            }
            else
            {
                checkBox_OFF_ON.Checked = false;
            }

            if (S1attri.Test_output == 1)
            {
                checkBox_test_output.Checked = true;
            }
            else
            {
                checkBox_test_output.Checked = false;
            }

            // The radio handler that fires here rebuilds the test-output list, so this block must
            // come before the SelectedIndex assignment below. For example, with ModuleType 1 and a
            // stored pin of 3, when IO was not already checked, the IO handler loads TO1 and TO2
            // and resets the pin to -1, so the check below sees -1 and leaves nothing selected.
            if (S1attri.ModuleType == 0)
            {
                radioButton_main_module.Checked = true;
                radioButton_IO_module.Checked = false;
            }
            else
            {
                radioButton_main_module.Checked = false;
                radioButton_IO_module.Checked = true;
            }

            if (S1attri.ArrTstOutPinId[0]  == -1)
            {
                comboBox_test_output.SelectedIndex = -1;
            }
            else
            {
                // The stored value is used directly as a list index, so it must be below the item
                // count: 0 to 3 for the main module, 0 to 1 for IO.
                comboBox_test_output.SelectedIndex = S1attri.ArrTstOutPinId[0];
            }

            if (S1attri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }

            // Only the first entry of rename is used.
            textBox_newname.Text = rename[0];
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Shield_1_Closing(object sender, FormClosingEventArgs e)
        {
            // Only a Cancel close whose counter differs from the object's Change value prompts;
            // answering No keeps the dialog open.
            if (DialogResult == DialogResult.Cancel && change != m_currShield_1Attributes.Change)
            {
                if (MessageBox.Show(HardResource.abandonChange,
                    HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
                    == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 自身模块
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
        {
            // One switch between the radio buttons runs both handlers, one for the button being
            // cleared and one for the button being set, so change rises by two and the list is
            // rebuilt twice; the result matches whichever button ends up checked.
            change++;
            comboBox_test_output.Items.Clear();
            if (radioButton_main_module.Checked)
            {
                m_currShield_1Attributes.ModuleType = 0;
                comboBox_test_output.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
            }
            else
            {
                m_currShield_1Attributes.ModuleType = 1;
                comboBox_test_output.Items.AddRange(new object[] { "TO1", "TO2" });
                // The IO list has only TO1 and TO2, indices 0 and 1, so a stored pin of 2 or 3 is
                // cleared to -1.
                if (m_currShield_1Attributes.ArrTstOutPinId[0] > 1)
                {
                    m_currShield_1Attributes.ArrTstOutPinId[0] = -1;
                }
            }
        }

        /// <summary>
        /// IO
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            comboBox_test_output.Items.Clear();
            if (radioButton_IO_module.Checked)
            {
                m_currShield_1Attributes.ModuleType = 1;
                comboBox_test_output.Items.AddRange(new object[] { "TO1", "TO2" });
                // The same clearing of pins 2 and 3 as in the main-module handler, since the IO
                // list has two entries.
                if (m_currShield_1Attributes.ArrTstOutPinId[0] > 1)
                {
                    m_currShield_1Attributes.ArrTstOutPinId[0] = -1;
                }
            }
            else
            {
                m_currShield_1Attributes.ModuleType = 0;
                comboBox_test_output.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
            }
        }


        /// <summary>
        /// 选择输出检测端口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_test_output_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // Stores the list index, not the item text, so TO1 is 0; a cleared selection stores
            // -1.
            m_currShield_1Attributes.ArrTstOutPinId[0] = comboBox_test_output.SelectedIndex;
        }

        /// <summary>
        /// 按下确认键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // The checks run only while test output is on; with it off, OK is accepted even if no
            // pin is stored.
            if (checkBox_test_output.Checked)
            {
                if (comboBox_test_output.SelectedItem == null)
                {
                    MessageBox.Show(HardResource.testNoEmpty1);
                    return;
                }
                else if (usedtopinid.Contains(comboBox_test_output.SelectedIndex))
                {
                    // A pin found in the list passed to SetShield_1 is refused, and the dialog
                    // stays open.
                    MessageBox.Show(HardResource.notestoutpin);
                    return;
                }
            }
            // Setting DialogResult closes the modal dialog; the closing handler does not prompt
            // because the result is not Cancel.
            DialogResult = DialogResult.OK;
            return;
        }

        /// <summary>
        /// 安全元件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_safety_element.Checked)
            {
                m_currShield_1Attributes.SafetyType = 1;
            }
            else
            {
                m_currShield_1Attributes.SafetyType = 0;
            }

        }

        /// <summary>
        /// 文本框修改名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            // Writing the cleaned text back raises this event again, so change goes up twice for
            // one paste; the second pass finds nothing to strip and stops.
            change++;
            TextBox txtInput = sender as TextBox;
            if (txtInput != null && ContainsForbiddenCharacters(txtInput.Text)) {
                int index = txtInput.SelectionStart;
                int length = txtInput.SelectionLength;

                string cleaned = new string(txtInput.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());
                // Assigning Text moves the caret, which is why the position was saved first. For
                // example, "ab.c" with the caret at 4 becomes "abc" of length 3, so the caret is
                // clamped to 3, while a caret at 1 stays at 1.
                txtInput.Text = cleaned;

                // 恢复光标位置
                txtInput.SelectionStart = index > cleaned.Length ? cleaned.Length : index;
                txtInput.SelectionLength = length;
                // Text made only of forbidden characters ends up empty, so the tooltip says the
                // name cannot be empty rather than that characters were removed.
                if (txtInput.Text == string.Empty)
                {
                    ShowErrorToolTip("自定义名称不能为空 ", txtInput);
                }
                else
                {
                    ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", txtInput);
                }
            }
                
            
        }

        /// <summary> 获取自定义端口名（输入） </summary>
        /// <returns></returns>
        public string Getcustname()
        {
            // An empty box falls back to the default customname.
            if (textBox_newname.Text == "")
            {
                return customname;
            }
            else
            {
                return textBox_newname.Text;
            }
        }

        /// <summary>
        /// Returns false for null or empty input, and true at the first forbidden character found.
        /// </summary>
        private bool ContainsForbiddenCharacters(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return false;
            }

            foreach (char c in forbiddenChars)
            {
                if (input.Contains(c))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 弹窗提示
        /// </summary>
        /// <param name="message"></param>
        /// <param name="control"></param>
        private void ShowErrorToolTip(string message, Control control)
        {
            // A new ToolTip is built for each message and shown 50 pixels above the control's
            // top-left corner for 1500 ms.
            var tooltip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };

            // 显示在控件上方（x=0, y=-50）
            tooltip.Show(message, control, 0, -50, 1500);
        }

        /// <summary>
        /// Marking the key handled stops the character from reaching the text box; keys outside
        /// forbiddenChars, Backspace included, pass through.
        /// </summary>
        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 过滤非法字符
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true;
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }
    }
}
