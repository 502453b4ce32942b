/*
 * A settings dialog edits one SingleESAttributes object and a custom display name. SetsingleES
 * loads the attributes into the controls, and every control handler then writes its new value
 * straight back into m_currsingleESAttributes and bumps the change counter. The Load handler and
 * the two test-timing combo handlers keep enabling and highlight colours consistent with the
 * selected indices. OK validates the test-output pin against the pins already in use before
 * closing. Closing with Cancel asks for confirmation when the counter differs from the attributes'
 * Change value. The name box filters forbidden characters both while typing and after a paste.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PrideTro
{
    public partial class SingleES : Form
    {
        /// <summary>
        /// Incremented by every edit handler, including the ones fired while SetsingleES fills the
        /// controls; singleES_Closing compares it with m_currsingleESAttributes.Change to decide
        /// whether to warn.
        /// </summary>
        public int change;
        /// <summary>
        /// Target of all handler writes, so it must be assigned before any control value changes,
        /// or the handlers dereference null.
        /// </summary>
        public SingleESAttributes m_currsingleESAttributes;
        //组态文件中模块输出测试引脚使用情况
        List<int> usedtopinid;
        /// <summary>
        /// Fallback name returned by Getcustname when the name box is empty.
        /// </summary>
        string customname = Properties.HardResource.e_stop;
        public SingleES()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Re-derives panel, visibility and button states from whatever control values are present
        /// when the form loads, since the change handlers may not have run for every control.
        /// </summary>
        private void singleES_Load(object sender, EventArgs e)
        {
            if(DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
            if (checkBox_test_output.Checked)
            {
                label_test_output.Visible = true;
                comboBox_test_output_main.Visible = true;
            }
            else
            {
                label_test_output.Visible = false;
                comboBox_test_output_main.Visible = false;
            }
            if (comboBox_current_test_interval.SelectedIndex == 0)
            {
                comboBox_current_test_period.Enabled = false;
            }
            else
            {
                comboBox_current_test_period.Enabled = true;
            }
            // Interval index 0 with period index 1 are exactly the values button_best_value sets,
            // so the button is disabled when nothing would change.
            if (comboBox_current_test_interval.SelectedIndex == 0 && comboBox_current_test_period.SelectedIndex == 1)
            {
                button_best_value.Enabled = false;
            }
            else
            {
                button_best_value.Enabled = true;
            }
        }

        //模块输出测试引脚复选框变化时的响应函数
        private void checkBox_test_output_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_test_output.Checked)
            {
                label_test_output.Visible = true;
                comboBox_test_output_main.Visible = true;
                
                // Unchecking also hides the pin selector and clears the pin, so OK does not
                // validate a pin that is not in use.
                this.m_currsingleESAttributes.Test_output = 1;
            }
            else
            {
                label_test_output.Visible = false;
                comboBox_test_output_main.Visible = false;
                comboBox_test_output_main.SelectedIndex = -1;
                // Written directly as well, because assigning SelectedIndex = -1 raises no change
                // event when the index is already -1.
                this.m_currsingleESAttributes.ArrTstOutPinId[0] = -1;
      
                this.m_currsingleESAttributes.Test_output = 0;
            }
           
        }

        /// <summary>
        /// Tracks the period choice and recolours both combos: a period other than index 1 is
        /// marked yellow, and the interval colour depends on the new period.
        /// </summary>
        private void comboBox_current_test_period_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            if (comboBox_current_test_interval.SelectedIndex == 0 && comboBox_current_test_period.SelectedIndex == 1)
            {
                button_best_value.Enabled = false;
            }
            else
            {
                button_best_value.Enabled = true;
            }
            if (comboBox_current_test_period.SelectedIndex != 1)
            {
                comboBox_current_test_period.BackColor = Color.Yellow;
                label_200.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_period.BackColor = Color.White;
                label_200.BackColor = Color.White;
            }
            // The final interval colour comes from this chain. For example, period 0 with interval
            // 7 gives red, period 2 with interval 7 gives yellow, and interval 0 gives white.
            if (comboBox_current_test_period.SelectedIndex == 0 && comboBox_current_test_interval.SelectedIndex > 5)
            {   //当前试验间隔选项对应用户设置无效时，设置为红色
                comboBox_current_test_interval.BackColor = Color.Red;
                label_1.BackColor = Color.Red;
            }
            else if (comboBox_current_test_interval.SelectedIndex != 0)//当前试验间隔选项对应用户设置有效时，设置为黄色
            {
                comboBox_current_test_interval.BackColor = Color.Yellow;
                label_1.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_interval.BackColor = Color.White;
                label_1.BackColor = Color.White;
            }
            m_currsingleESAttributes.Current_test_period = this.comboBox_current_test_period.SelectedIndex;
        }

        /// <summary>
        /// The first block sets the period enablement and a provisional colour; the chain after it
        /// decides the final interval colour using the same rule as the period handler.
        /// </summary>
        private void comboBox_current_test_interval_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            if (comboBox_current_test_interval.SelectedIndex == 0)
            {
                // Interval index 0 locks the period combo, so the period can only change while an
                // interval is chosen.
                comboBox_current_test_period.Enabled = false;
                comboBox_current_test_interval.BackColor = Color.White;
                label_1.BackColor = Color.White;
            }
            else
            {
                comboBox_current_test_period.Enabled = true;
                comboBox_current_test_interval.BackColor = Color.Yellow;
                label_1.BackColor = Color.Yellow;
            }
            if (comboBox_current_test_interval.SelectedIndex == 0 && comboBox_current_test_period.SelectedIndex == 1)
            {
                button_best_value.Enabled = false;
            }
            else
            {
                button_best_value.Enabled = true;
            }
            if (comboBox_current_test_period.SelectedIndex == 0 && comboBox_current_test_interval.SelectedIndex > 5)
            {   //当前试验间隔选项对应用户设置无效时，设置为红色
                comboBox_current_test_interval.BackColor = Color.Red;
                label_1.BackColor = Color.Red;
            }
            else if (comboBox_current_test_interval.SelectedIndex != 0)//当前试验间隔选项对应用户设置有效时，设置为黄色
            {
                comboBox_current_test_interval.BackColor = Color.Yellow;
                label_1.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_interval.BackColor = Color.White;
                label_1.BackColor = Color.White;
            }
            m_currsingleESAttributes.Current_test_interval = this.comboBox_current_test_interval.SelectedIndex;
        }

        /// <summary>
        /// Setting period first and interval second runs both SelectedIndexChanged handlers. They
        /// store the values and increment change, and the interval handler ends with the button
        /// disabled because the pair is now 0 and 1. The colours are then forced to white.
        /// </summary>
        private void button_best_value_Click(object sender, EventArgs e)
        {
            if (button_best_value.Enabled == true)
            {   //当有值可以配置为最优值时，button_best_value方可使能
                comboBox_current_test_period.SelectedIndex = 1;
                comboBox_current_test_period.BackColor = Color.White;
                comboBox_current_test_interval.SelectedIndex = 0;
                comboBox_current_test_interval.BackColor = Color.White;
                label_1.BackColor = Color.White;
                label_200.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Fills the controls from sESattri. Each assignment that changes a control fires its
        /// handler, which writes the same value back into the attributes and increments change.
        /// rename must hold at least one element, and sctopinid is kept for the pin check in
        /// button_ok_Click.
        /// </summary>
        public void SetsingleES(SingleESAttributes sESattri,string[] rename, List<int> sctopinid)
        {
            m_currsingleESAttributes = sESattri;
            this.usedtopinid = sctopinid;
            if (sESattri.ON_OFF == 1)
            {
                checkBox_ON_OFF.Checked = true;
            }
            else
            {
                checkBox_ON_OFF.Checked = false;
            }

            if (sESattri.OFF_ON == 1)
            {
                checkBox_OFF_ON.Checked = true;
            }
            else
            {
                checkBox_OFF_ON.Checked = false;
            }
            if (sESattri.Test_output == 1)
            {
                checkBox_test_output.Checked = true;
            }
            else
            {
                checkBox_test_output.Checked = false;
            }
            // The module radios are set before the pin combo, because their handlers clear and
            // refill its items (four for the main module, two for the IO module); a pin index set
            // earlier would be lost.
            if (sESattri.ModuleType == 0)
            {
                radioButton_main_module.Checked = true;
                radioButton_IO_module.Checked = false;
            }
            else
            {
                radioButton_main_module.Checked = false;
                radioButton_IO_module.Checked = true;
            }
            if (sESattri.ArrTstOutPinId[0] == -1)
            {
                comboBox_test_output_main.SelectedIndex = -1;
            }
            else
            {
                // After the refill the stored index must fit the item list. The IO-module handler
                // has already reset any pin above 1 to -1.
                comboBox_test_output_main.SelectedIndex = sESattri.ArrTstOutPinId[0];
            }
            if(sESattri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }
            comboBox_current_test_period.SelectedIndex = sESattri.Current_test_period;
            comboBox_current_test_interval.SelectedIndex = sESattri.Current_test_interval;
            textBox_newname.Text = rename[0];
        }

        /// <summary>
        /// Runs only when DialogResult is Cancel. Answering No sets e.Cancel and keeps the dialog
        /// open; answering Yes lets it close with the attribute edits already written.
        /// </summary>
        private void singleES_Closing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Cancel && change != m_currsingleESAttributes.Change)
            {
                if (MessageBox.Show(Properties.HardResource.abandonChange, Properties.HardResource.cancel,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void comboBox_test_output_main_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // Stores the combo position, so pin ids are zero-based item positions, with -1 for
            // none.
            this.m_currsingleESAttributes.ArrTstOutPinId[0] = comboBox_test_output_main.SelectedIndex;
        }

        private void comboBox_test_output_IO_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
        }

        private void checkBox_ON_OFF_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_ON_OFF.Checked)
            {
                this.m_currsingleESAttributes.ON_OFF = 1;
            }
            else
            {
                this.m_currsingleESAttributes.ON_OFF = 0;
            }
        }

        private void checkBox_OFF_ON_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON.Checked)
            {
                this.m_currsingleESAttributes.OFF_ON = 1;
            }
            else
            {
                this.m_currsingleESAttributes.OFF_ON = 0;
            }
        }

        /// <summary>
        /// Both radio handlers run on a switch, one for the radio being checked and one for the
        /// radio being unchecked. Each writes the same ModuleType and item list for the new state,
        /// so the outcome does not depend on which fires first.
        /// </summary>
        private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            comboBox_test_output_main.Items.Clear();
            if (radioButton_main_module.Checked == true)
            {
                this.m_currsingleESAttributes.ModuleType = 0;
                comboBox_test_output_main.Items.AddRange(new object[] {
                            "TO1",
                            "TO2",
                            "TO3",
                            "TO4"});
            }
            else
            {
                this.m_currsingleESAttributes.ModuleType = 1;
                comboBox_test_output_main.Items.AddRange(new object[] {
                            "TO1",
                            "TO2"});
                // The IO module offers only TO1 and TO2. A stored pin of 2 or 3, for example,
                // becomes -1, so it cannot point past the shortened list.
                if (m_currsingleESAttributes.ArrTstOutPinId[0] > 1)
                {
                    this.m_currsingleESAttributes.ArrTstOutPinId[0] = -1;
                }
            }
            
        }

        private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            comboBox_test_output_main.Items.Clear();
            if (radioButton_IO_module.Checked == true)
            {
                this.m_currsingleESAttributes.ModuleType = 1;
                comboBox_test_output_main.Items.AddRange(new object[] {
                            "TO1",
                            "TO2"});
                if (m_currsingleESAttributes.ArrTstOutPinId[0] > 1)
                {
                    this.m_currsingleESAttributes.ArrTstOutPinId[0] = -1;
                }
            }
            else
            {
                this.m_currsingleESAttributes.ModuleType = 0;
                comboBox_test_output_main.Items.AddRange(new object[] {
                            "TO1",
                            "TO2",
                            "TO3",
                            "TO4"});
            }
            
        }

        /// <summary>
        /// If test output is on, a pin must be selected and its index must not be in usedtopinid.
        /// For example, if usedtopinid holds 0 and 2 and TO3 (index 2) is picked, a message is
        /// shown and the dialog stays open. Otherwise, setting DialogResult closes the modal form.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (checkBox_test_output.Checked == true)
            {
                if(this.comboBox_test_output_main.SelectedItem == null)
                {
                    MessageBox.Show(Properties.HardResource.testNoEmpty1);
                    return ;
                }
                if (usedtopinid.Contains(this.comboBox_test_output_main.SelectedIndex))
                {
                    MessageBox.Show(Properties.HardResource.notestoutpin);
                    return ;
                }
            }
            this.DialogResult = DialogResult.OK;
            
        }

        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_safety_element.Checked)
            {
                this.m_currsingleESAttributes.SafetyType = 1;
            }
            else
            {
                this.m_currsingleESAttributes.SafetyType = 0;
            }
        }

        /// <summary>
        /// KeyPress cannot catch pasted text, so forbidden characters are stripped here. Assigning
        /// textBox.Text re-enters this handler once; that second pass finds nothing to remove and
        /// only increments change again.
        /// </summary>
        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            change++;
            // 移除已经粘贴的非法内容
            if (sender is TextBox textBox && ContainsForbiddenCharacters(textBox.Text))
            {
                // 保存光标位置
                int caretPosition = textBox.SelectionStart;
                int selectionLength = textBox.SelectionLength;
                string sanitizedText = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());
                textBox.Text = sanitizedText;
                // The caret is clamped to the shorter text. For example, caret 4 in "ab.c" becomes
                // "abc" with caret 3.
                textBox.SelectionStart = caretPosition > sanitizedText.Length ? sanitizedText.Length : caretPosition;
                textBox.SelectionLength = selectionLength;

                // If the paste consisted only of forbidden characters, the box is now empty, so
                // the empty-name message is shown instead of the removal message.
                if(textBox.Text == string.Empty)
                {
                    ShowErrorToolTip("自定义名称不能为空 ", textBox);
                    return;
                }
                ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'"
                , textBox);
            }
        }

        /// <summary>
        /// An empty box yields the resource default, so callers always get a non-empty name.
        /// </summary>
        public string Getcustname()
        {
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
        /// Shared by the KeyPress filter, the paste sanitizer and ContainsForbiddenCharacters, so a
        /// change to this set applies to all three.
        /// </summary>
        private readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };

        /// <summary>
        /// Returns true as soon as one forbidden character is found; null or empty input counts as
        /// clean.
        /// </summary>
        private bool ContainsForbiddenCharacters(string input)
        {
            if (string.IsNullOrEmpty(input))
                return false;

            foreach (var ch in forbiddenChars)
            {
                if (input.Contains(ch))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A new ToolTip is created on each call and shown 50 pixels above the control's top-left
        /// corner for 1500 ms.
        /// </summary>
        private void ShowErrorToolTip(string message, Control control)
        {
            ToolTip toolTip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            toolTip.Show(message, control, 0, -50, 1500);
        }

        /// <summary>
        /// Rejects a forbidden typed character before it reaches the text, so TextChanged never
        /// sees it; pasted text is handled by textBox_newname_TextChanged.
        /// </summary>
        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true; // 阻止字符输入
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'"
                , sender as Control);
            }
        }

    }

}
