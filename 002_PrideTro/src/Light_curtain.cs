/*
 * Edits a light-curtain attributes object in a dialog: Setlight_curtain loads the values into the
 * controls, and each control's change handler writes the new value straight back into that same
 * object and bumps a change counter. The closing handler compares that counter with the object's
 * Change field to decide whether to ask before discarding edits on cancel. The two custom-name
 * boxes share one filtering path, with KeyPress blocking typed forbidden characters and
 * TextChanged stripping pasted ones. Getcustname reads the names back, falling back to defaults
 * picked by the form caption.
 */
using System;
using System.Windows.Forms;
using DORROVAN;
using System.Linq;

namespace PrideTro
{
    public partial class Light_curtain : Form
    {

        /// <summary>
        /// Incremented by every edit handler, including the ones fired while Setlight_curtain fills
        /// the controls, so it only ever grows.
        /// </summary>
        public int change;
        public Light_curtainAttributes m_currlight_curtainAttributes;
        string customnamesmt1 = "SMT OSSD1";
        string customnamesmt2 = "SMT OSSD2";

        string customnameks061 = "KS06 OSSD1";
        string customnameks062 = "KS06 OSSD2";
        /// <summary>
        /// Shared by the KeyPress block and the TextChanged cleanup, so adding a character here
        /// covers both typing and pasting.
        /// </summary>
        private readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };

        public Light_curtain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns the array element nearest to targetNum, assuming the array is ascending; e.g.
        /// {0,10,20,30} with 12 narrows to left=1, right=2, then since half the gap (5) is at most
        /// 20-12 (8), it returns 10.
        /// </summary>
        public static decimal binarysearchKey(decimal[] array, decimal targetNum)
        {
            // 初始化数组的首位
            int left = 0;
            // 初始化数组的末尾
            int right = 0;
            // 给数组的末尾赋值
            right = array.Length - 1;
            // left and right are both moved to mid rather than past it, so the loop ends through
            // the halfLegth check once they are adjacent.
            while (left != right)
            {
                // 找到数组的中间
                int mid = (right + left) / 2;
                int halfLegth = right - left;
                decimal midNum = array[mid];
                if (targetNum > midNum)
                {
                    // 修改前半部分
                    left = mid;
                }
                else
                {
                    // 修改后面部分
                    right = mid;
                }
                // 没有找到目标值
                if (halfLegth <= 1)
                {
                    break;
                }
            }
            decimal midNum1 = array[right];
            decimal midNum2 = array[left];

            // Picks the lower neighbour when the target lies at or below the midpoint between the
            // two candidates, so an exact tie goes to the lower value.
            if ((Math.Abs((midNum1 - midNum2) / 2) <= Math.Abs(midNum1 - targetNum)))
            {
                return midNum2;
            }
            else
            {
                return midNum1;
            }
        }

        private void light_curtain_Load(object sender, EventArgs e)
        {
            // In run mode the whole panel is disabled, so the dialog is view-only.
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
            // The labels show the spinner value times ten, matching the Final fields written by
            // the change handlers.
            label_value1.Text = Convert.ToString(numericUpDown_difference_time.Value * 10);
            label_value2.Text = Convert.ToString(numericUpDown_off_time.Value * 10);
        }

        /// <summary>
        /// Assigning Value and Checked here raises the change handlers when the value differs, so
        /// the attributes are rewritten and change grows; rename needs at least two entries, and a
        /// value outside a spinner's range throws.
        /// </summary>
        public void Setlight_curtain(Light_curtainAttributes lcattri, string[] rename)
        {

            m_currlight_curtainAttributes = lcattri;
            numericUpDown_difference_time.Value = lcattri.Difference_time;
            numericUpDown_off_time.Value = lcattri.Off_time;
            if (lcattri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }
            textBox_newname1.Text = rename[0];
            textBox_newname2.Text = rename[1];
        }

        private void light_curtain_Closing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
            {
                // A cancel with unchanged counters closes silently; otherwise answering No keeps
                // the form open.
                if (change != m_currlight_curtainAttributes.Change)
                {
                    if (MessageBox.Show(Properties.HardResource.abandonChange, Properties.HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void numericUpDown_difference_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currlight_curtainAttributes.Difference_time = numericUpDown_difference_time.Value;
            // The Final field holds the value scaled by ten as an integer; e.g. 2.5 becomes 25.
            m_currlight_curtainAttributes.Finaldifference_time = Convert.ToInt32(numericUpDown_difference_time.Value * 10);
            label_value1.Text = Convert.ToString(numericUpDown_difference_time.Value * 10);
        }

        private void numericUpDown_off_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currlight_curtainAttributes.Off_time = numericUpDown_off_time.Value;
            m_currlight_curtainAttributes.Finaloff_time = Convert.ToInt32(numericUpDown_off_time.Value * 10);
            label_value2.Text = Convert.ToString(numericUpDown_off_time.Value * 10);
        }

        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_safety_element.Checked == true)
            {
                m_currlight_curtainAttributes.SafetyType = 1;
            }
            else
            {
                m_currlight_curtainAttributes.SafetyType = 0;
            }
        }

        private void numericUpDown_difference_time_KeyUp(object sender, KeyEventArgs e)
        {
            // An empty or lone minus entry is reset to 0 before reading Value; the handler runs on
            // every key release, not only on real changes.
            if (numericUpDown_difference_time.Text.Trim() == "" || numericUpDown_difference_time.Text.Trim() == "-")
            {
                numericUpDown_difference_time.Text = "0";
            }
            change++;
            m_currlight_curtainAttributes.Difference_time = numericUpDown_difference_time.Value;
            m_currlight_curtainAttributes.Finaldifference_time = Convert.ToInt32(numericUpDown_difference_time.Value * 10);
            label_value1.Text = Convert.ToString(numericUpDown_difference_time.Value * 10);

        }

        private void textBox_newname1_TextChanged(object sender, EventArgs e) //限制输入所有禁止字符
        {

            // Setting Text below raises this handler again; that nested pass finds nothing to
            // strip and only adds to change.
            change++;
            // 检测输入
            if (sender is TextBox textBox && ContainsForbiddenCharacters(textBox.Text))
            {
                // 移除所有禁止字符并保留光标位置
                int cursorPosition = textBox.SelectionStart;
                int selectionLength = textBox.SelectionLength;
                string cleanedText = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());

                textBox.Text = cleanedText;

                // The caret is clamped to the shorter text; e.g. "ab.c" with caret at 4 becomes
                // "abc" with caret at 3.
                textBox.SelectionStart = (cursorPosition > cleanedText.Length) ? cleanedText.Length : cursorPosition;
                textBox.SelectionLength = selectionLength;

                // 判断字符串是否为空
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
        /// An empty box yields a default name, chosen by whether the form caption is exactly "SMT";
        /// any other caption gives the KS06 names.
        /// </summary>
        public string[] Getcustname()
        {
            string[] custnamelist = new string[2];

            // 检查第一个 TextBox 的内容
            if (textBox_newname1.Text == "")
            {
                if (this.Text == "SMT")
                {
                    custnamelist[0] = customnamesmt1;
                }
                else
                {
                    custnamelist[0] = customnameks061;
                }
            }
            else
            {
                custnamelist[0] = textBox_newname1.Text;
            }

            // 检查第二个 TextBox 的内容
            if (textBox_newname2.Text == "")
            {
                if (this.Text == "SMT")
                {
                    custnamelist[1] = customnamesmt2;
                }
                else
                {
                    custnamelist[1] = customnameks062;
                }
            }
            else
            {
                custnamelist[1] = textBox_newname2.Text;
            }

            return custnamelist;
        }

        private bool ContainsForbiddenCharacters(string input)
        {
            // Null or empty text has nothing to strip, so it counts as clean.
            if (string.IsNullOrEmpty(input))
                return false;

            foreach (char forbiddenChar in forbiddenChars)
            {
                if (input.Contains(forbiddenChar))
                    return true;
            }

            return false;
        }

        private void ShowErrorToolTip(string message, Control control)
        {
            // A new ToolTip is made on each call and shown 50 pixels above the control for 1.5
            // seconds.
            var tooltip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            tooltip.Show(message, control, 0, -50, 1500);
        }

        private void textBox_newname1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 检查按键是否是禁止字符
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                // Handled drops only typed keys, which is why pasted text still needs the
                // TextChanged cleanup.
                e.Handled = true; // 阻止按键输入
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }
    }
}
