/*
 * Edits the switching options, safety flag and three custom names of a three-defense-area element
 * in a dialog. SetThreeDA loads an attributes value and three names into the controls, and each
 * checkbox handler then writes its state back into that stored value as 1 or 0. Every checkbox or
 * text edit increments the change counter, which the closing handler compares with the attributes'
 * own Change value to decide whether to ask before discarding. Name inputs are kept free of five
 * forbidden characters: KeyPress blocks typed ones and TextChanged strips pasted ones. Callers
 * read the final names through Getcustname.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PrideTro.Properties;
using DORROVAN;
namespace PrideTro
{
    public partial class ThreeDA : Form
    {
        /// <summary>
        /// Set by SetThreeDA; every checkbox handler writes into it, so SetThreeDA must run before
        /// the controls can raise events.
        /// </summary>
        public Three_defense_areaAttributes m_currThree_defense_areaAttributes;
        /// <summary>
        /// Counts checkbox and text events, including those raised while SetThreeDA fills the
        /// controls and the extra TextChanged caused by stripping forbidden characters.
        /// </summary>
        public int change = 0;
        /// <summary>
        /// Fallback name that Getcustname returns for any name box left empty.
        /// </summary>
        string customname = HardResource.threeDefense;//自定义名称
        private readonly char[] forbiddenChars = new char[] { '.', '[', ']', '?', '$' }; // 禁止的字符列表
        public ThreeDA()
        {
            InitializeComponent();
        }

        private void ThreeDA_Load(object sender, EventArgs e)
        {
            // In run mode the whole panel is disabled, which also disables the OK and Cancel
            // buttons that sit inside it.
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }



        }

        private void checkBox_ON_OFF1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // The other five checkbox handlers follow this same pattern: increment change, then
            // store 1 when checked and 0 when not.
            if (checkBox_ON_OFF1.Checked)
            {
                m_currThree_defense_areaAttributes.On_off1 = 1;
            }
            else
            {
                m_currThree_defense_areaAttributes.On_off1 = 0;
            }
        }

        private void checkBox_OFF_ON1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON1.Checked)
            {
                m_currThree_defense_areaAttributes.Off_on1 = 1;
            }
            else
            {
                m_currThree_defense_areaAttributes.Off_on1 = 0;
            }
        }

        private void checkBox_ON_OFF2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_ON_OFF2.Checked)
            {
                m_currThree_defense_areaAttributes.On_off2 = 1;
            }
            else
            {
                m_currThree_defense_areaAttributes.On_off2 = 0;
            }
        }

        private void checkBox_OFF_ON2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON2.Checked)
            {
                m_currThree_defense_areaAttributes.Off_on2 = 1;
            }
            else
            {
                m_currThree_defense_areaAttributes.Off_on2 = 0;
            }
        }

        private void checkBox_ON_OFF3_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_ON_OFF3.Checked)
            {
                m_currThree_defense_areaAttributes.On_off3 = 1;
            }
            else
            {
                m_currThree_defense_areaAttributes.On_off3 = 0;
            }
        }

        private void checkBox_OFF_ON3_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON3.Checked)
            {
                m_currThree_defense_areaAttributes.Off_on3 = 1;
            }
            else
            {
                m_currThree_defense_areaAttributes.Off_on3 = 0;
            }
        }

        public void SetThreeDA(Three_defense_areaAttributes Tdattri,string[] rename)
        {
            // WinForms raises CheckedChanged and TextChanged only when a value actually differs,
            // so how far change grows here depends on what the controls already showed.
            m_currThree_defense_areaAttributes = Tdattri;
            if (Tdattri.On_off1 == 1)
            {
                checkBox_ON_OFF1.Checked = true;
            }
            else
            {
                checkBox_ON_OFF1.Checked = false;
            }

            if (Tdattri.Off_on1 == 1)
            {
                checkBox_OFF_ON1.Checked = true;
            }
            else
            {
                checkBox_OFF_ON1.Checked = false;
            }

            if (Tdattri.On_off2 == 1)
            {
                checkBox_ON_OFF2.Checked = true;
            }
            else
            {
                checkBox_ON_OFF2.Checked = false;
            }

            if (Tdattri.Off_on2 == 1)
            {
                checkBox_OFF_ON2.Checked = true;
            }
            else
            {
                checkBox_OFF_ON2.Checked = false;
            }

            if (Tdattri.On_off3 == 1)
            {
                checkBox_ON_OFF3.Checked = true;
            }
            else
            {
                checkBox_ON_OFF3.Checked = false;
            }

            if (Tdattri.Off_on3 == 1)
            {
                checkBox_OFF_ON3.Checked = true;
            }
            else
            {
                checkBox_OFF_ON3.Checked = false;
            }

            // Only a SafetyType of exactly 1 checks the box; any other value leaves it unchecked,
            // and unchecking later writes 0.
            if (Tdattri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }

            // rename must hold at least three entries; indexes 0 to 2 fill the three name boxes in
            // order.
            textBox_newname1.Text = rename[0];
            textBox_newname2.Text = rename[1];
            textBox_newname3.Text = rename[2];

        }

        private void ThreeDA_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a cancel-type close with a change count different from the attributes' Change
            // value asks for confirmation; answering No keeps the dialog open.
            if (DialogResult.Cancel == DialogResult && change != m_currThree_defense_areaAttributes.Change)
            {
                if (MessageBox.Show(HardResource.abandonChange,
                                HardResource.cancel,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;

                }
            }
        }

        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_safety_element.Checked)
            {
                m_currThree_defense_areaAttributes.SafetyType = 1;
            }
            else
            {
                m_currThree_defense_areaAttributes.SafetyType = 0;
            }
        }
        private void textBox_newname1_TextChanged(object sender, EventArgs e)
        {
            // All three name boxes share this handler, so sender identifies which box changed.
            change++;
            // 获取文本框控件
            TextBox textBox = sender as TextBox;
            if (textBox != null && ContainsForbiddenCharacters(textBox.Text))
            {
                    int cursorPosition = textBox.SelectionStart;
                    int selectionLength = textBox.SelectionLength;

                    // For example, with "a.b" and the cursor at 3, the filtered text is "ab" and
                    // the cursor is clamped to 2. Assigning Text fires this handler again, but the
                    // second pass finds nothing forbidden and stops.
                    string filteredText = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());
                    textBox.Text = filteredText;

                    // 恢复光标位置和选区
                    textBox.SelectionStart = cursorPosition > filteredText.Length ? filteredText.Length : cursorPosition;
                    // The old selection length is reapplied unchanged even when characters before
                    // it were removed.
                    textBox.SelectionLength = selectionLength;

                    // 添加错误提示
                    if (textBox.Text == string.Empty)
                    {
                        // Removing the forbidden characters emptied the box, so the message warns
                        // that the name cannot be empty.
                        ShowErrorToolTip("自定义名称不能为空 ", textBox);
                    }
                    else
                    {
                        ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
                    }
            }
        }

        public string[] Getcustname()
        {
            // 从三个文本框中获取用户输入内容并赋给字符串数组（若内容为空，则赋默认值customname）。先创建长度为3的字符串数组，然后根据文本框1、2、3可以是否为空确定给数组赋customname值还是文本框值。
            string[] result = new string[3];

            // Only an exactly empty box falls back to customname; whitespace-only text is returned
            // as it is.
            if (textBox_newname1.Text == "")
            {
                result[0] = customname;
            }
            else
            {
                result[0] = textBox_newname1.Text;
            }

            if (textBox_newname2.Text == "")
            {
                result[1] = customname;
            }
            else
            {
                result[1] = textBox_newname2.Text;
            }

            if (textBox_newname3.Text == "")
            {
                result[2] = customname;
            }
            else
            {
                result[2] = textBox_newname3.Text;
            }

            return result;
        }

        private bool ContainsForbiddenCharacters(string input)
        {
            // Null and empty input count as clean, so the text handler does nothing for a cleared
            // box.
            if (string.IsNullOrEmpty(input)) return false;

            foreach (char c in forbiddenChars)
            {
                if (input.Contains(c))
                {
                    return true;
                }
            }
            return false;
        }

        // 辅助方法：显示错误提示
        private void ShowErrorToolTip(string message, Control control)
        {
            // A new ToolTip is created on every call.
            var toolTip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            // Shown 50 pixels above the control's top-left corner for 1500 milliseconds.
            toolTip.Show(message, control, 0, -50, 1500);
        }

        // 辅助方法：忽略键盘输入的special characters
        private void textBox_newname1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks only typed characters; pasted text bypasses KeyPress and is filtered in the
            // TextChanged handler instead.
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true;
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }

    }
}
