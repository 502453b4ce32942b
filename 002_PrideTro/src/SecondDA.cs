/*
 * Lets the user view and edit a two-part defense-area record: four switch-direction flags, a
 * safety-element flag and two custom names. SetSecondDA loads the record and the names into the
 * controls. After that, each checkbox or name edit writes straight back into the record and
 * increments change. When the dialog closes with Cancel, a change count that differs from the
 * record's Change value brings up a confirmation prompt. Getcustname returns the names, using a
 * resource default for any empty box, and forbidden characters are blocked when typed and stripped
 * when pasted.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PrideTro.Properties;

namespace PrideTro
{
    public partial class SecondDA : Form
    {
        /// <summary>
        /// Fallback name that Getcustname returns for either name box left empty.
        /// </summary>
        private string customname = HardResource.twoDefense;
        /// <summary>
        /// Counts every checkbox and text change event, including those raised by SetSecondDA and
        /// by the forbidden-character cleanup; FormClosing compares it with the record's Change to
        /// decide whether there are edits to confirm.
        /// </summary>
        public int change = 0;
        public Second_defense_areaAttributes m_currSecond_defense_areaAttributes;

        // 定义禁止输入的特殊字符
        private readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };

        public SecondDA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In run mode the whole panel is disabled, so the dialog becomes view-only; the panel also
        /// holds the OK and Cancel buttons, so they are disabled too.
        /// </summary>
        private void SecondDA_Load(object sender, EventArgs e)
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
        /// Maps the checkbox to 1 or 0 on the record and counts the change; the other flag handlers
        /// and the safety-element handler follow the same pattern.
        /// </summary>
        private void checkBox_ON_OFF1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_ON_OFF1.Checked == true)
            {
                m_currSecond_defense_areaAttributes.On_off1 = 1;
            }
            else
            {
                m_currSecond_defense_areaAttributes.On_off1 = 0;
            }
        }

        private void checkBox_OFF_ON1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON1.Checked == true)
            {
                m_currSecond_defense_areaAttributes.Off_on1 = 1;
            }
            else
            {
                m_currSecond_defense_areaAttributes.Off_on1 = 0;
            }
        }
        private void checkBox_ON_OFF2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_ON_OFF2.Checked == true)
            {
                m_currSecond_defense_areaAttributes.On_off2 = 1;
            }
            else
            {
                m_currSecond_defense_areaAttributes.On_off2 = 0;
            }
        }

        private void checkBox_OFF_ON2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON2.Checked == true)
            {
                m_currSecond_defense_areaAttributes.Off_on2 = 1;
            }
            else
            {
                m_currSecond_defense_areaAttributes.Off_on2 = 0;
            }
        }

        /// <summary>
        /// The record is stored before the controls are set, because each Checked assignment below
        /// raises CheckedChanged when the value differs, and that handler writes to this record and
        /// adds to change. Any value other than 1 shows as unchecked, and rename must hold at least
        /// two entries.
        /// </summary>
        public void SetSecondDA(Second_defense_areaAttributes Sdaattri,string[] rename)
        {
            //设置对应Attributes属性
            m_currSecond_defense_areaAttributes = Sdaattri;

            if (Sdaattri.On_off1 == 1)
            {
                checkBox_ON_OFF1.Checked = true;
            }
            else
            {
                checkBox_ON_OFF1.Checked = false;
            }

            if (Sdaattri.Off_on1 == 1)
            {
                checkBox_OFF_ON1.Checked = true;
            }
            else
            {
                checkBox_OFF_ON1.Checked = false;
            }

            if (Sdaattri.On_off2 == 1)
            {
                checkBox_ON_OFF2.Checked = true;
            }
            else
            {
                checkBox_ON_OFF2.Checked = false;
            }

            if (Sdaattri.Off_on2 == 1)
            {
                checkBox_OFF_ON2.Checked = true;
            }
            else
            {
                checkBox_OFF_ON2.Checked = false;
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

            
            // Assigning Text raises TextChanged when it differs, so loaded names also go through
            // the forbidden-character cleanup and the change count.
            textBox_newname1.Text = rename[0];
            textBox_newname2.Text = rename[1];

        }

        /// <summary>
        /// Only a Cancel close whose change count differs from the record's Change asks for
        /// confirmation, and answering No keeps the dialog open; an OK close is never questioned.
        /// </summary>
        private void SecondDA_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel && change != m_currSecond_defense_areaAttributes.Change)
            {
                if (MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same 1/0 mapping as the flag handlers, applied to the safety-element link.
        /// </summary>
        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_safety_element.Checked == true)
            {
                m_currSecond_defense_areaAttributes.SafetyType = 1;
            }
            else
            {
                m_currSecond_defense_areaAttributes.SafetyType = 0;
            }
        }

        // 处理粘贴内容的逻辑
        private void textBox_newname1_TextChanged(object sender, EventArgs e)
        {
            // Shared by both name boxes. Typed forbidden characters are already stopped in
            // KeyPress, so in practice this cleans pasted text.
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
                // Clamps the caret to the shorter text: for "a.b" with the caret at 3, the cleaned
                // text is "ab" with length 2, so the caret moves to 2. The Text assignment above
                // re-enters this handler once, counting a second change, but the cleaned text has
                // nothing left to strip.
                textBox.SelectionStart = cursorPosition > cleanedText.Length ? cleanedText.Length : cursorPosition;
                textBox.SelectionLength = selectionLength;

                // If stripping left the box empty, the user is warned; Getcustname would then
                // return the default name.
                if (textBox.Text == string.Empty)
                    ShowErrorToolTip("自定义名称不能为空 ", textBox);
                else
                    ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
            }
        }


        /// <summary>
        /// Builds both names, replacing each empty box with customname; for example, an empty
        /// second box yields [first box text, customname].
        /// </summary>
        public string[] Getcustname()
        {
            string[] names = new string[2];
            if (textBox_newname1.Text == "")
            {
                names[0] = this.customname;
            }
            else
            {
                names[0] = textBox_newname1.Text;
            }

            if (textBox_newname2.Text == "")
            {
                names[1] = this.customname;
            }
            else
            {
                names[1] = textBox_newname2.Text;
            }

            return names;
        }

        // 检查字符串是否包含禁止字符
        private bool ContainsForbiddenCharacters(string input)
        {
            // Null or empty text has nothing to strip.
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
            // Creates a new ToolTip on each call and shows it 50 pixels above the control for 1500
            // ms.
            var toolTip = new ToolTip();
            toolTip.ToolTipIcon = ToolTipIcon.Error;
            toolTip.ToolTipTitle = "输入错误";
            toolTip.Show(message, control, 0, -50, 1500);
        }

        // 防止输入非法字符
        private void textBox_newname1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This blocks typed characters only; pasted text does not pass through KeyPress and is
            // cleaned in TextChanged instead.
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true; // 阻止字符输入
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }
    }
}
