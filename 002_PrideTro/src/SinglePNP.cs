/*
 * Edits one SinglePNPAttributes object in a dialog. SetsinglePNP stores the object and sets the
 * safety, static and dynamic detection boxes and the pulse-time list from it, and the handlers
 * write each change back into it while counting handler runs in change. The safety box drives both
 * detection boxes, turning them on or off together, and the dynamic box shows or hides the
 * pulse-time controls. On a Cancel close the counter is compared with the object's Change value to
 * decide whether to ask first. OK closes without checks, and the name box strips a fixed set of
 * characters whether typed or pasted.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DORROVAN;
using PrideTro.Properties;

namespace PrideTro
{
    /// <summary>
    /// 单传感器窗体
    /// </summary>
    public partial class SinglePNP : Form
    {
        /// <summary>
        /// Name that Getcustname returns when the text box is empty.
        /// </summary>
        private string customname = HardResource.pnp_out;
        /// <summary>
        /// Raised by every handler run, including runs triggered by SetsinglePNP and by the safety
        /// box cascading into the detection boxes.
        /// </summary>
        public int change;

        /// <summary>
        /// Characters blocked by KeyPress and stripped by TextChanged from the custom name.
        /// </summary>
        readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };
        /// <summary>
        /// Assigned in SetsinglePNP; the handlers write into it, so that call has to come before
        /// any of them fire.
        /// </summary>
        public SinglePNPAttributes m_currsinglePNPAttributes;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SinglePNP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置单传感器属性
        /// </summary>
        /// <param name="sPNPattri">传入的单传感器属性</param>
        /// <param name="rename"></param>
        public void SetsinglePNP(SinglePNPAttributes sPNPattri, string[] rename)
        {
            m_currsinglePNPAttributes = sPNPattri;
            // The designer starts all three boxes checked, so each assignment fires its handler
            // only when the stored value is 0; a stored 1 leaves the box and its handler
            // untouched.
            if (sPNPattri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }

            if (sPNPattri.Static_detection == 1)
            {
                checkBox_static_detection.Checked = true;
            }
            else
            {
                checkBox_static_detection.Checked = false;
            }

            if (sPNPattri.Dynamic_detection == 1)
            {
                checkBox_dynamic_detection.Checked = true;
            }
            else
            {
                checkBox_dynamic_detection.Checked = false;
            }

            // Selects the list entry whose text equals the stored number; when the selection
            // changes, the list handler parses that text back and stores it.
            cb_dynamic_detection_pulse_time.SelectedItem =
                sPNPattri.Dynamic_detection_pulse_time.ToString();

            // Only rename[0] is used.
            textBox_newname.Text = rename[0];
        }

        private void singlePNP_Closing(object sender, FormClosingEventArgs e)
        {
            // Prompts only on a Cancel close whose counter differs from the object's Change value;
            // answering No keeps the dialog open.
            if (DialogResult == DialogResult.Cancel && change != m_currsinglePNPAttributes.Change)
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
        /// 载入窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SinglePNP_Load(object sender, EventArgs e)
        {
            // Run mode disables the whole panel, OK and Cancel included, so the values can only be
            // viewed.
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }


            // Load forces both detection boxes to follow the safety box, overriding what
            // SetsinglePNP set for them; any handler runs this triggers write the matching 1 or 0
            // back into the attributes.
            if (checkBox_safety_element.Checked)
            {
                checkBox_static_detection.Checked = true;
                checkBox_dynamic_detection.Checked = true;
            }
            else
            {
                checkBox_static_detection.Checked = false;
                checkBox_dynamic_detection.Checked = false;
            }

            // Visibility is set here as well because the dynamic box's handler only runs when its
            // state changes.
            if (checkBox_dynamic_detection.Checked)
            {
                label_dynamic_detection_pulse_time.Visible = true;
                cb_dynamic_detection_pulse_time.Visible = true;
                label_unit.Visible = true;
            }
            else
            {
                label_dynamic_detection_pulse_time.Visible = false;
                cb_dynamic_detection_pulse_time.Visible = false;
                label_unit.Visible = false;
            }
        }

        /// <summary>
        /// 静态检测复选框改变状态，静态检测开启或关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_static_detection_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // Stores 1 or 0 in Static_detection to match the box; no other control depends on it.
            if (checkBox_static_detection.Checked)
            {
                m_currsinglePNPAttributes.Static_detection = 1;
            }
            else
            {
                m_currsinglePNPAttributes.Static_detection = 0;
            }
        }

        /// <summary>
        /// 动态检测复选框改变状态，开启或关闭的动态检测脉冲时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_dynamic_detection_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // Hiding the pulse-time controls leaves Dynamic_detection_pulse_time unchanged.
            if (checkBox_dynamic_detection.Checked)
            {
                // 动态检测
                label_dynamic_detection_pulse_time.Visible = true;
                cb_dynamic_detection_pulse_time.Visible = true;
                label_unit.Visible = true;

                m_currsinglePNPAttributes.Dynamic_detection = 1;
            }
            else
            {
                label_dynamic_detection_pulse_time.Visible = false;
                cb_dynamic_detection_pulse_time.Visible = false;
                label_unit.Visible = false;

                m_currsinglePNPAttributes.Dynamic_detection = 0;
            }
        }

        /// <summary>
        /// 改变默认动态脉冲测试时间（X.5浮点数转为整数）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_dynamic_detection_pulse_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currsinglePNPAttributes.Dynamic_detection_pulse_time = Convert.ToInt32(
                Math.Round(numericUpDown_dynamic_detection_pulse_time.Value, MidpointRounding.AwayFromZero));
        }


        /// <summary>
        /// 选择安全元件复选框（静态检测和动态检测一同开启）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // Setting the two detection boxes here runs their own handlers, which store
            // Static_detection and Dynamic_detection and toggle the pulse-time controls, so one
            // click on this box can raise change by up to three.
            if (checkBox_safety_element.Checked)
            {
                m_currsinglePNPAttributes.SafetyType = 1;

                checkBox_static_detection.Checked = true;
                checkBox_dynamic_detection.Checked = true;
            }
            else
            {
                m_currsinglePNPAttributes.SafetyType = 0;

                checkBox_static_detection.Checked = false;
                checkBox_dynamic_detection.Checked = false;
            }
        }

        /// <summary>
        /// 选择需要更改脉冲时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_dynamic_detection_pulse_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // TryParse leaves pulsetime at 0 when nothing is selected or the text is not a whole
            // number, so a cleared selection stores 0.
            int.TryParse(Convert.ToString(cb_dynamic_detection_pulse_time.SelectedItem),
                out int pulsetime);
            m_currsinglePNPAttributes.Dynamic_detection_pulse_time = pulsetime;
        }

        /// <summary>
        /// 文本框改名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            // Assigning the cleaned text below raises this event a second time, so one paste adds
            // two to change; that second pass finds nothing to strip.
            change++;
            TextBox txtInput = sender as TextBox;
            if (txtInput != null && ContainsForbiddenCharacters(txtInput.Text))
            {
                int index = txtInput.SelectionStart;
                int length = txtInput.SelectionLength;

                string cleaned = new string(txtInput.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());
                // Assigning Text moves the caret, so the saved position is restored and clamped;
                // for example, "ab.c" with the caret at 4 becomes "abc" with the caret at 3.
                txtInput.Text = cleaned;

                // 恢复光标位置
                txtInput.SelectionStart = index > cleaned.Length ? cleaned.Length : index;
                txtInput.SelectionLength = length;
                // Input made only of forbidden characters ends up empty and gets the empty-name
                // warning instead.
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
            // A new ToolTip is built per message and shown 50 pixels above the control for 1500
            // ms.
            var tooltip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };

            // 显示在控件上方（x=0, y=-50）
            tooltip.Show(message, control, 0, -50, 1500);
        }

        /// <summary>
        /// Marking the key handled keeps a forbidden character out of the box; every other key
        /// passes through.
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
