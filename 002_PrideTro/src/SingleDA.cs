/*
 * Edits a single defense-area record: two switch-direction flags, a safety-element flag and one
 * custom name. SetSingleDA loads the record into the controls, and from then on each checkbox or
 * name edit writes back into that record and increments change. When the dialog closes with Cancel
 * and change differs from the record's Change, the user is asked before the edits are discarded.
 * Getcustname falls back to a resource default for an empty name, and forbidden characters are
 * blocked when typed and stripped when pasted.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PrideTro.Properties;

namespace PrideTro
{
    public partial class SingleDA : Form
    {
        /// <summary>
        /// Default returned by Getcustname when the name box is empty.
        /// </summary>
        private string customname = HardResource.singleDefense;

        /// <summary>
        /// Incremented by every checkbox and text change event, including the ones SetSingleDA
        /// triggers; FormClosing compares it with the record's Change.
        /// </summary>
        public int change = 0;
        public Single_defense_areaAttributes m_currSingle_defense_areaAttributes;

        // 定义禁止输入的特殊字符
        private readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };

        public SingleDA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disabling the panel in run mode also disables the OK and Cancel buttons inside it.
        /// </summary>
        private void SingleDA_Load(object sender, EventArgs e)
        {
            // 只能查看
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        /// <summary>
        /// Writes 1 or 0 to the record to match the checkbox and counts the change; the other
        /// checkbox handlers work the same way.
        /// </summary>
        private void checkBox_ON_OFF_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_ON_OFF.Checked == true)
            {
                m_currSingle_defense_areaAttributes.On_off = 1;
            }
            else
            {
                m_currSingle_defense_areaAttributes.On_off = 0;
            }
        }

        private void checkBox_OFF_ON_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON.Checked == true)
            {
                m_currSingle_defense_areaAttributes.Off_on = 1;
            }
            else
            {
                m_currSingle_defense_areaAttributes.Off_on = 0;
            }
        }

        /// <summary>
        /// The record is assigned first, so CheckedChanged events raised by the assignments below
        /// update this record; any stored value other than 1 shows as unchecked. rename must have
        /// at least one entry.
        /// </summary>
        public void SetSingleDA(Single_defense_areaAttributes Sdaattri,string[] rename)
        {
            //设置对应Attributes属性
            m_currSingle_defense_areaAttributes = Sdaattri;

            if (Sdaattri.On_off == 1)
            {
                checkBox_ON_OFF.Checked = true;
            }
            else
            {
                checkBox_ON_OFF.Checked = false;
            }

            if (Sdaattri.Off_on == 1)
            {
                checkBox_OFF_ON.Checked = true;
            }
            else
            {
                checkBox_OFF_ON.Checked = false;
            }

            //是否关联安全元件
            if (Sdaattri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }

            // A differing name raises TextChanged, so it is cleaned and counted like user input.
            textBox_newname.Text = rename[0];
        }

        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_safety_element.Checked == true)
            {
                m_currSingle_defense_areaAttributes.SafetyType = 1;
            }
            else
            {
                m_currSingle_defense_areaAttributes.SafetyType = 0;
            }
        }

        /// <summary>
        /// A Cancel close asks for confirmation only if change differs from the record's Change;
        /// answering No cancels the close.
        /// </summary>
        private void SingleDA_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel && change != m_currSingle_defense_areaAttributes.Change)
            {
                if (MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        // 写文本框触发的函数
        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            // Since KeyPress blocks typed forbidden characters, this branch mainly handles pasted
            // text.
            change++;
            var textBox = sender as TextBox;

            if (textBox != null && ContainsForbiddenCharacters(textBox.Text))
            {
                int cursorPosition = textBox.SelectionStart;
                int selectionLength = textBox.SelectionLength;

                // 移除禁止字符
                string cleanedText = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());

                // 更新文本框内容
                textBox.Text = cleanedText;
                // Keeps the caret within the cleaned text: "$ab" with the caret at 3 becomes "ab",
                // so the caret moves to 2. The Text assignment above re-raises this handler once,
                // adding another change.
                textBox.SelectionStart = cursorPosition > cleanedText.Length ? cleanedText.Length : cursorPosition;
                textBox.SelectionLength = selectionLength;

                if (textBox.Text == string.Empty)
                    ShowErrorToolTip("自定义名称不能为空 ", textBox);
                else
                    ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
            }
        }

        /// <summary>
        /// An empty box yields customname rather than an empty string.
        /// </summary>
        public string Getcustname()
        {
            if (textBox_newname.Text == "")
            {
                return this.customname;
            }
            else
            {
                return textBox_newname.Text;
            }
        }

        // 检查字符串是否包含禁止字符
        private bool ContainsForbiddenCharacters(string input)
        {
            if (string.IsNullOrEmpty(input)) return false;

            foreach (var c in forbiddenChars)
            {
                if (input.Contains(c))
                    return true;
            }
            return false;
        }

        // 显示错误提示
        private void ShowErrorToolTip(string message, Control control)
        {
            // Each call creates a new ToolTip, shown 50 pixels above the control for 1500 ms.
            var toolTip = new ToolTip();
            toolTip.ToolTipIcon = ToolTipIcon.Error;
            toolTip.ToolTipTitle = "输入错误";
            toolTip.Show(message, control, 0, -50, 1500);
        }

        // 防止输入非法字符
        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Catches typed characters only; pasted characters are removed in TextChanged.
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true; // 阻止字符输入
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }
    }
}
