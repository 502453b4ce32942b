/*
 * Edits the safety settings and custom name of one element, and keeps the form's checkboxes and
 * the attributes object in step. SetsingleMC copies the attributes into the controls, then Load
 * applies the run-mode lock and makes both detection boxes follow the safety box. Every edit
 * handler writes its new value into m_currsingleMCAttributes and bumps change. On closing, change
 * is compared with the attributes' Change value to decide whether to ask before discarding. The
 * name box strips forbidden characters in two ways: KeyPress blocks typed ones and TextChanged
 * cleans pasted text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DORROVAN;
using PrideTro.Properties;

namespace PrideTro
{
    public partial class SingleMC : Form
    {
        /// <summary>
        /// Counts handler runs, including changes made by code, so a single click on the safety box
        /// can add up to three.
        /// </summary>
        public  int change;
        public  SingleMCAttributes m_currsingleMCAttributes;
        private string  customname = HardResource.mc;
        /// <summary>
        /// Shared by the KeyPress block and the TextChanged cleanup, so both reject the same set.
        /// </summary>
        private readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };

        public SingleMC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// rename must hold at least one element; only rename[0] is read.
        /// </summary>
        public void SetsingleMC(SingleMCAttributes sMCattri, string[] rename)
        {
            m_currsingleMCAttributes = sMCattri;

            // Order matters: setting the safety box first lets its handler force both detection
            // boxes, and the two blocks below then set them to the stored values.
            if (sMCattri.SafetyType == 1)
                checkBox_safety_element.Checked = true;
            else
                checkBox_safety_element.Checked = false;

            if (sMCattri.Static_detection == 1)
                checkBox_static_detection.Checked = true;
            else
                checkBox_static_detection.Checked = false;

            if (sMCattri.Dynamic_detection == 1)
                checkBox_dynamic_detection.Checked = true;
            else
                checkBox_dynamic_detection.Checked = false;

            // Items are matched by their string form, so the number must match one of the list
            // entries exactly, such as 5 matching "5".
            cb_dynamic_detection_pulse_time.SelectedItem =
                m_currsingleMCAttributes.Dynamic_detection_pulse_time.ToString();

            textBox_newname.Text = rename[0];
        }


        /// <summary>
        /// Only a Cancel close with a change count different from the attributes' Change value asks
        /// the user; answering No keeps the form open.
        /// </summary>
        private void singleMC_Closing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel && change != m_currsingleMCAttributes.Change)
            {
                string title   = HardResource.cancel;
                string message = HardResource.abandonChange;
                var dialogResult = MessageBox.Show(message, title, 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.No)
                    e.Cancel = true;
            }
        }


        /// <summary>
        /// In run mode the whole panel is disabled, so every control is read-only.
        /// </summary>
        private void SingleMC_Load(object sender, EventArgs e)
        {
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
                panel1.Enabled = false;
            else
                panel1.Enabled = true;

            // This runs after SetsingleMC when that is called before the form is shown, so here
            // both detection boxes end up equal to the safety box whatever was stored.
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


        private void checkBox_static_detection_CheckedChanged(object sender, EventArgs e)
        {
            change = change + 1;
            if (checkBox_static_detection.Checked)
                m_currsingleMCAttributes.Static_detection = 1;
            else
                m_currsingleMCAttributes.Static_detection = 0;
        }


        /// <summary>
        /// The pulse time label, combo box and unit label are shown only while dynamic detection is
        /// on.
        /// </summary>
        private void checkBox_dynamic_detection_CheckedChanged(object sender, EventArgs e)
        {
            change = change + 1;
            if (checkBox_dynamic_detection.Checked)
            {
                label_dynamic_detection_pulse_time.Visible = true;
                cb_dynamic_detection_pulse_time.Visible = true;
                label_unit.Visible = true;
                m_currsingleMCAttributes.Dynamic_detection = 1;
            }
            else
            {
                label_dynamic_detection_pulse_time.Visible = false;
                cb_dynamic_detection_pulse_time.Visible = false;
                label_unit.Visible = false;
                m_currsingleMCAttributes.Dynamic_detection = 0;
            }
        }


        private void numericUpDown_dynamic_detection_pulse_time_ValueChanged(object sender, EventArgs e)
        {
            change = change + 1;
            // Rounds half away from zero, so 2.5 becomes 3 and -2.5 becomes -3; the control allows
            // values up to 600.
            m_currsingleMCAttributes.Dynamic_detection_pulse_time =
                Convert.ToInt32(Math.Round(numericUpDown_dynamic_detection_pulse_time.Value, MidpointRounding.AwayFromZero));
        }


        /// <summary>
        /// Setting the detection boxes here runs their own handlers, which update Static_detection
        /// and Dynamic_detection as well.
        /// </summary>
        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change = change + 1;
            if (checkBox_safety_element.Checked)
            {
                m_currsingleMCAttributes.SafetyType = 1;
                checkBox_static_detection.Checked = true;
                checkBox_dynamic_detection.Checked = true;
            }
            else
            {
                m_currsingleMCAttributes.SafetyType = 0;
                checkBox_static_detection.Checked = false;
                checkBox_dynamic_detection.Checked = false;
            }
        }


        private void cb_dynamic_detection_pulse_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            change = change + 1;
            // If the item is not a number, TryParse fails and 0 is stored.
            Int32.TryParse(Convert.ToString(cb_dynamic_detection_pulse_time.SelectedItem), out var temp);
            m_currsingleMCAttributes.Dynamic_detection_pulse_time = temp;
        }


        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            change++;
            
            var currentTextBox = sender as TextBox;
            // KeyPress cannot see pasted text, so characters pasted in are caught here.
            if (currentTextBox != null && ContainsForbiddenCharacters(currentTextBox.Text))
            {
                // 安全处理粘贴操作
                int cursorPos = currentTextBox.SelectionStart;
                int selectionLength = currentTextBox.SelectionLength;
                
                // 移除禁止字符
                string cleanedText = new string(currentTextBox.Text
                    .Where(c => !forbiddenChars.Contains(c))
                    .ToArray());
                
                // Assigning Text runs this handler again; the text is now clean, so the second
                // pass only adds one more to change.
                currentTextBox.Text = cleanedText;
                    
                // 恢复光标和选择范围
                currentTextBox.SelectionStart = (cursorPos > cleanedText.Length) ? cleanedText.Length : cursorPos;
                // The caret is clamped to the new length: "ab.c" with the caret at 4 becomes "abc"
                // with the caret at 3.
                currentTextBox.SelectionLength = selectionLength;

                // 显示提示
                if (currentTextBox.Text == string.Empty)
                    ShowErrorToolTip("自定义名称不能为空 ", currentTextBox);
                else
                    ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", currentTextBox);
            }
            
        }

        /// <summary>
        /// An empty box falls back to the default name from resources.
        /// </summary>
        public string Getcustname()
        {
            if (textBox_newname.Text == "")
                return customname;
            else
                return textBox_newname.Text;
        }
        
        
        /// <summary>
        /// Null or empty input has no forbidden characters and returns false.
        /// </summary>
        private bool ContainsForbiddenCharacters(string input)
        {
            if (string.IsNullOrEmpty(input)) return false;
            
            // 检查输入是否包含禁止字符
            foreach (char c in forbiddenChars)
            {
                if (input.Contains(c))
                    return true;
            }
            return false;
        }
        
        /// <summary>
        /// A new ToolTip is made on each call and shown 50 pixels above the control for 1.5
        /// seconds.
        /// </summary>
        private void ShowErrorToolTip(string message, Control control)
        {
            ToolTip tt = new ToolTip();
            tt.ToolTipIcon = ToolTipIcon.Error;
            tt.ToolTipTitle = "输入错误";
            tt.Show(message, control, 0, -50, 1500); // 定位在控件上方
        }
        
        /// <summary>
        /// Marking the key as handled stops a forbidden character from ever reaching the text.
        /// </summary>
        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 检查用户输入的字符
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true; // 阻止字符输入
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }
    }
}
