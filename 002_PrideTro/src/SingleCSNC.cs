/*
 * Edits one SingleCSNCAttributes object in a dialog, writing each control change back into the
 * attributes field as it happens. SetsingleCSNC must run first: it stores the object and the list
 * of pins already in use, then pushes every attribute into the controls, which fires the same
 * change handlers. Each handler bumps the change counter, and the closing handler compares that
 * counter with the object's Change value to decide whether cancelling needs confirmation. OK
 * checks the chosen test-output pin before closing. The name box strips forbidden characters as
 * they are typed or pasted, and Getcustname returns that name or a fallback.
 */
using PrideTro.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PrideTro
{
    public class SingleCSNC : Form
    {
        /// <summary>
        /// Counts every handled control change, including those fired while SetsingleCSNC loads
        /// values; singleCSNC_Closing compares it with the attributes' Change value.
        /// </summary>
        public int change = 0;
        /// <summary>
        /// Must be set by SetsingleCSNC before any change handler fires, since those handlers write
        /// through it.
        /// </summary>
        public SingleCSNCAttributes m_currsingleCSNCAttributes = null;
        /// <summary>
        /// Fallback name that Getcustname returns when the name box is empty.
        /// </summary>
        private string customname = HardResource.sw;

        public SingleCSNC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Re-derives enabled and visible states from whatever the controls hold when the form
        /// loads. In MODE_RUN the whole panel is disabled, including OK and Cancel.
        /// </summary>
        private void singleCSNC_Load(object sender, EventArgs e)
        {
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }

            if (checkBox_test_output.Checked)
            {
                comboBox_test_output_main.Visible = true;
                label_test_output.Visible = true;
            }
            else
            {
                comboBox_test_output_main.Visible = false;
                label_test_output.Visible = false;
            }

            if (comboBox_current_test_interval.SelectedIndex == 0)
            {
                comboBox_current_test_period.Enabled = false;
            }
            else
            {
                comboBox_current_test_period.Enabled = true;
            }

            // Best value stays enabled unless interval index is 0 and period index is 1, the exact
            // pair that button_best_value_Click sets.
            if (comboBox_current_test_interval.SelectedIndex == 0 && comboBox_current_test_period.SelectedIndex == 1)
            {
                button_best_value.Enabled = false;
            }
            else
            {
                button_best_value.Enabled = true;
            }
        }

        /// <summary>
        /// Unchecking clears the pin both in the attributes (-1) and in the combo box. If a pin was
        /// selected, setting SelectedIndex to -1 fires the combo handler, which writes -1 again and
        /// bumps change once more.
        /// </summary>
        private void checkBox_test_output_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_test_output.Checked)
            {
                label_test_output.Visible = true;
                comboBox_test_output_main.Visible = true;

                label_test_output.Visible = true;
                m_currsingleCSNCAttributes.Test_output = 1;
            }
            else
            {
                label_test_output.Visible = false;
                comboBox_test_output_main.Visible = false;

                label_test_output.Visible = false;
                m_currsingleCSNCAttributes.ArrTstOutPinId[0] = -1;  //测试输出引脚设为-1
                comboBox_test_output_main.SelectedIndex = -1;
                m_currsingleCSNCAttributes.Test_output = 0;
            }
        }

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

            // Period is yellow for any index but 1. Interval is red when period index is 0 and
            // interval index exceeds 5, yellow for any other non-zero index, and white at 0.
            // Example: period 0 with interval 7 gives red; period 2 with interval 3 gives yellow
            // on both.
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

            if (comboBox_current_test_period.SelectedIndex == 0 && comboBox_current_test_interval.SelectedIndex > 5)
            {
                comboBox_current_test_interval.BackColor = Color.Red;
                label_1.BackColor = Color.Red;
            }
            else if (comboBox_current_test_interval.SelectedIndex != 0)
            {
                comboBox_current_test_interval.BackColor = Color.Yellow;
                label_1.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_interval.BackColor = Color.White;
                label_1.BackColor = Color.White;
            }
            // Stored only after recolouring, so the attribute always holds the index just shown.
            m_currsingleCSNCAttributes.Current_test_period = comboBox_current_test_period.SelectedIndex;
        }

        /// <summary>
        /// Interval index 0 disables the period box. The colours from the first block are then
        /// overwritten by the same red/yellow/white rule the period handler applies, so both
        /// handlers leave identical colours for the same pair.
        /// </summary>
        private void comboBox_current_test_interval_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            if (comboBox_current_test_interval.SelectedIndex == 0)
            {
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
            {
                comboBox_current_test_interval.BackColor = Color.Red;
                label_1.BackColor = Color.Red;
            }
            else if (comboBox_current_test_interval.SelectedIndex != 0)
            {
                comboBox_current_test_interval.BackColor = Color.Yellow;
                label_1.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_interval.BackColor = Color.White;
                label_1.BackColor = Color.White;
            }
            m_currsingleCSNCAttributes.Current_test_interval = comboBox_current_test_interval.SelectedIndex;
        }

        /// <summary>
        /// Each SelectedIndex assignment fires its handler, which stores the value, bumps change
        /// and recolours. Period is set before interval, so the interval handler sees period 1 and
        /// interval 0 and disables both the period box and this button.
        /// </summary>
        private void button_best_value_Click(object sender, EventArgs e)
        {
            if (button_best_value.Enabled)
            {
                comboBox_current_test_period.SelectedIndex = 1;
                comboBox_current_test_period.BackColor = Color.White;
                comboBox_current_test_interval.SelectedIndex = 0;
                comboBox_current_test_interval.BackColor = Color.White;
                label_1.BackColor = Color.White;
                label_200.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Pin indexes that button_ok_Click rejects for the test output; this holds the caller's
        /// list itself.
        /// </summary>
        private List<int> usedtopinid;
        /// <summary>
        /// A flag equal to 1 checks its box and any other value unchecks it. Every assignment that
        /// changes a control fires that control's handler, which writes back into sCSNCattri and
        /// bumps change.
        /// </summary>
        public void SetsingleCSNC(SingleCSNCAttributes sCSNCattri, string[] rename, List<int> sctopinid)
        {
            m_currsingleCSNCAttributes = sCSNCattri;
            usedtopinid = sctopinid;
            if (sCSNCattri.ON_OFF == 1)
            {
                checkBox_ON_OFF.Checked = true;
            }
            else
            {
                checkBox_ON_OFF.Checked = false;
            }

            if (sCSNCattri.OFF_ON == 1)
            {
                checkBox_OFF_ON.Checked = true;
            }
            else
            {
                checkBox_OFF_ON.Checked = false;
            }

            if (sCSNCattri.Test_output == 1)
            {
                checkBox_test_output.Checked = true;
            }
            else
            {
                checkBox_test_output.Checked = false;
            }

            // ModuleType 0 selects the main module and anything else selects IO. When the
            // selection changes, both radio handlers run, and each rebuilds the pin list (four
            // entries for main, two for IO) before the pin index below is applied.
            if (sCSNCattri.ModuleType == 0)
            {
                radioButton_main_module.Checked = true;
                radioButton_IO_module.Checked = false;
            }
            else
            {
                radioButton_main_module.Checked = false;
                radioButton_IO_module.Checked = true;
            }

            // -1 means no test-output pin; any other value selects that position in the list
            // currently in the box.
            if (sCSNCattri.ArrTstOutPinId[0] == -1)
            {
                comboBox_test_output_main.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output_main.SelectedIndex = sCSNCattri.ArrTstOutPinId[0];
            }

            comboBox_current_test_period.SelectedIndex = sCSNCattri.Current_test_period;
            comboBox_current_test_interval.SelectedIndex = sCSNCattri.Current_test_interval;

            if (sCSNCattri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }

            // Only rename[0] is read, so the array needs at least one element; the TextChanged
            // handler strips forbidden characters from it.
            textBox_newname.Text = rename[0];
        }
        /// <summary>
        /// Only a cancelled close is checked, so OK closes without a prompt. Answering No to the
        /// abandon-changes prompt keeps the form open.
        /// </summary>
        private void singleCSNC_Closing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel && change != m_currsingleCSNCAttributes.Change)
            {
                if (MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;  //取消了关闭窗口事件
                }
            }
        }

        /// <summary>
        /// Stores the raw index, so clearing the selection writes -1; indexes follow list order,
        /// TO1 first.
        /// </summary>
        private void comboBox_test_output_main_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currsingleCSNCAttributes.ArrTstOutPinId[0] = comboBox_test_output_main.SelectedIndex;
        }

        /// <summary>
        /// Checked maps to 1 and unchecked to 0, the encoding SetsingleCSNC reads back.
        /// </summary>
        private void checkBox_ON_OFF_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_ON_OFF.Checked)
            {
                m_currsingleCSNCAttributes.ON_OFF = 1;
            }
            else
            {
                m_currsingleCSNCAttributes.ON_OFF = 0;
            }
        }

        private void checkBox_OFF_ON_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON.Checked)
            {
                m_currsingleCSNCAttributes.OFF_ON = 1;
            }
            else
            {
                m_currsingleCSNCAttributes.OFF_ON = 0;
            }
        }

        /// <summary>
        /// Runs on both check and uncheck, so switching modules fires this handler and the IO
        /// handler, and both build the same list. After the rebuild the box shows no selection.
        /// Switching to IO resets a stored pin above 1 to -1, since the two-entry list has no third
        /// or fourth entry; with test output on, OK then needs a new pick.
        /// </summary>
        private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            comboBox_test_output_main.Items.Clear();
            if (radioButton_main_module.Checked)
            {
                m_currsingleCSNCAttributes.ModuleType = 0;
                comboBox_test_output_main.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
            }
            else
            {
                m_currsingleCSNCAttributes.ModuleType = 1;
                comboBox_test_output_main.Items.AddRange(new object[] { "TO1", "TO2" });
                if (m_currsingleCSNCAttributes.ArrTstOutPinId[0] > 1)
                {
                    m_currsingleCSNCAttributes.ArrTstOutPinId[0] = -1;
                }
            }
        }

        /// <summary>
        /// Same work as the main-module handler with the branches swapped.
        /// </summary>
        private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            comboBox_test_output_main.Items.Clear();
            if (radioButton_IO_module.Checked)
            {
                m_currsingleCSNCAttributes.ModuleType = 1;
                comboBox_test_output_main.Items.AddRange(new object[] { "TO1", "TO2" });
                if (m_currsingleCSNCAttributes.ArrTstOutPinId[0] > 1)
                {
                    m_currsingleCSNCAttributes.ArrTstOutPinId[0] = -1;
                }
            }
            else
            {
                m_currsingleCSNCAttributes.ModuleType = 0;
                comboBox_test_output_main.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
            }
        }

        /// <summary>
        /// With test output on, a pin must be chosen and must not appear in usedtopinid. Either
        /// failure shows a message and returns without setting DialogResult, so the dialog stays
        /// open. Example: with usedtopinid {0,2}, index 2 (TO3) is rejected and index 1 (TO2) is
        /// accepted.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (checkBox_test_output.Checked)
            {
                if (comboBox_test_output_main.SelectedItem == null)
                {
                    MessageBox.Show(HardResource.testNoEmpty1);
                    return;
                }
                else
                {
                    if (usedtopinid.Contains(comboBox_test_output_main.SelectedIndex))
                    {
                        MessageBox.Show(HardResource.notestoutpin);
                        return;
                    }
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// SafetyType uses the same 1/0 encoding as the other flags.
        /// </summary>
        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_safety_element.Checked)
            {
                m_currsingleCSNCAttributes.SafetyType = 1;
            }
            else
            {
                m_currsingleCSNCAttributes.SafetyType = 0;
            }
        }
        /// <summary>
        /// Refused both by KeyPress, for typed input, and by TextChanged, for pasted or assigned
        /// text.
        /// </summary>
        private readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };

        /// <summary>
        /// Assigning the filtered text raises TextChanged again. That pass finds nothing to remove
        /// and stops, so change rises by two. The caret is restored and clamped to the new length:
        /// "ab.c" with the caret at 4 becomes "abc" with the caret at 3. Text that filters down to
        /// empty shows the empty-name tip instead of the removal tip.
        /// </summary>
        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            change++;
            if (sender is TextBox textBox)
            {
                // 替换所有禁止字符为空
                if (ContainsForbiddenCharacters(textBox.Text))
                {
                    int cursorPosition = textBox.SelectionStart;
                    int selectionLength = textBox.SelectionLength;

                    // 仅保留合法字符
                    string sanitizedText = new string(
                        textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray()
                    );

                    textBox.Text = sanitizedText;
                    textBox.SelectionStart = (cursorPosition > sanitizedText.Length)
                        ? sanitizedText.Length
                        : cursorPosition;
                    textBox.SelectionLength = selectionLength;
                    if (textBox.Text == string.Empty)
                    {
                        // 可选：显示提示信息
                        ShowErrorToolTip("自定义名称不能为空" + " ", textBox);
                    }
                    else
                    {
                        // 可选：显示提示信息
                        ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
                    }

                }
            }
        }

        /// <summary>
        /// Only an exactly empty box falls back to customname; text of spaces alone is returned as
        /// typed.
        /// </summary>
        public string Getcustname()
        {
            if(textBox_newname.Text == "")
            {
                return customname;
            }
            else
            {
                return textBox_newname.Text;
            }
        }

        /// <summary>
        /// Null or empty input has nothing to reject.
        /// </summary>
        private bool ContainsForbiddenCharacters(string input)
        {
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

        /// <summary>
        /// Creates a new ToolTip on each call and shows it 50 pixels above the control's top-left
        /// corner for 1500 ms.
        /// </summary>
        private void ShowErrorToolTip(string message, Control control)
        {
            var toolTip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };

            toolTip.Show(message, control, 0, -50, 1500); // 提示框持续1.5秒
        }

        /// <summary>
        /// Marking the key handled keeps a typed forbidden character out of the box. Pasting
        /// bypasses KeyPress, so TextChanged filters as well.
        /// </summary>
        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true; // 阻止输入

                // 可选：显示错误提示
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when present, then lets the base class dispose the
            // form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SingleCSNC));
            this.label_unit2 = new Label();
            this.label_unit1 = new Label();
            this.button_cancel = new Button();
            this.button_ok = new Button();
            this.button_best_value = new Button();
            this.label_1 = new Label();
            this.label_optimum_test_interval = new Label();
            this.comboBox_current_test_interval = new ComboBox();
            this.label_current_test_interval = new Label();
            this.label_200 = new Label();
            this.comboBox_current_test_period = new ComboBox();
            this.label_optimum_test_period = new Label();
            this.label_current_test_period = new Label();
            this.checkBox_test_output = new CheckBox();
            this.label_test_output = new Label();
            this.comboBox_test_output_main = new ComboBox();
            this.checkBox_OFF_ON = new CheckBox();
            this.checkBox_ON_OFF = new CheckBox();
            this.radioButton_IO_module = new RadioButton();
            this.radioButton_main_module = new RadioButton();
            this.panel1 = new Panel();
            this.textBox_newname = new TextBox();
            this.label5 = new Label();
            this.checkBox_safety_element = new CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.label_unit2, "label_unit2");
            this.label_unit2.Name = "label_unit2";
            resources.ApplyResources(this.label_unit1, "label_unit1");
            this.label_unit1.Name = "label_unit1";
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            resources.ApplyResources(this.button_best_value, "button_best_value");
            this.button_best_value.Name = "button_best_value";
            this.button_best_value.UseVisualStyleBackColor = true;
            this.button_best_value.Click += new EventHandler(this.button_best_value_Click);
            resources.ApplyResources(this.label_1, "label_1");
            this.label_1.Name = "label_1";
            resources.ApplyResources(this.label_optimum_test_interval, "label_optimum_test_interval");
            this.label_optimum_test_interval.Name = "label_optimum_test_interval";
            resources.ApplyResources(this.comboBox_current_test_interval, "comboBox_current_test_interval");
            this.comboBox_current_test_interval.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_current_test_interval.FormattingEnabled = true;
            this.comboBox_current_test_interval.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_interval.Items"),
            resources.GetString("comboBox_current_test_interval.Items1"),
            resources.GetString("comboBox_current_test_interval.Items2"),
            resources.GetString("comboBox_current_test_interval.Items3"),
            resources.GetString("comboBox_current_test_interval.Items4"),
            resources.GetString("comboBox_current_test_interval.Items5"),
            resources.GetString("comboBox_current_test_interval.Items6"),
            resources.GetString("comboBox_current_test_interval.Items7"),
            resources.GetString("comboBox_current_test_interval.Items8"),
            resources.GetString("comboBox_current_test_interval.Items9"),
            resources.GetString("comboBox_current_test_interval.Items10"),
            resources.GetString("comboBox_current_test_interval.Items11"),
            resources.GetString("comboBox_current_test_interval.Items12"),
            resources.GetString("comboBox_current_test_interval.Items13"),
            resources.GetString("comboBox_current_test_interval.Items14"),
            resources.GetString("comboBox_current_test_interval.Items15"),
            resources.GetString("comboBox_current_test_interval.Items16"),
            resources.GetString("comboBox_current_test_interval.Items17"),
            resources.GetString("comboBox_current_test_interval.Items18"),
            resources.GetString("comboBox_current_test_interval.Items19"),
            resources.GetString("comboBox_current_test_interval.Items20"),
            resources.GetString("comboBox_current_test_interval.Items21"),
            resources.GetString("comboBox_current_test_interval.Items22"),
            resources.GetString("comboBox_current_test_interval.Items23"),
            resources.GetString("comboBox_current_test_interval.Items24"),
            resources.GetString("comboBox_current_test_interval.Items25")});
            this.comboBox_current_test_interval.Name = "comboBox_current_test_interval";
            this.comboBox_current_test_interval.SelectedIndexChanged += new EventHandler(this.comboBox_current_test_interval_SelectedIndexChanged);
            resources.ApplyResources(this.label_current_test_interval, "label_current_test_interval");
            this.label_current_test_interval.Name = "label_current_test_interval";
            resources.ApplyResources(this.label_200, "label_200");
            this.label_200.Name = "label_200";
            resources.ApplyResources(this.comboBox_current_test_period, "comboBox_current_test_period");
            this.comboBox_current_test_period.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_current_test_period.FormattingEnabled = true;
            this.comboBox_current_test_period.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_period.Items"),
            resources.GetString("comboBox_current_test_period.Items1"),
            resources.GetString("comboBox_current_test_period.Items2"),
            resources.GetString("comboBox_current_test_period.Items3"),
            resources.GetString("comboBox_current_test_period.Items4"),
            resources.GetString("comboBox_current_test_period.Items5")});
            this.comboBox_current_test_period.Name = "comboBox_current_test_period";
            this.comboBox_current_test_period.SelectedIndexChanged += new EventHandler(this.comboBox_current_test_period_SelectedIndexChanged);
            resources.ApplyResources(this.label_optimum_test_period, "label_optimum_test_period");
            this.label_optimum_test_period.Name = "label_optimum_test_period";
            resources.ApplyResources(this.label_current_test_period, "label_current_test_period");
            this.label_current_test_period.Name = "label_current_test_period";
            resources.ApplyResources(this.checkBox_test_output, "checkBox_test_output");
            this.checkBox_test_output.Name = "checkBox_test_output";
            this.checkBox_test_output.UseVisualStyleBackColor = true;
            this.checkBox_test_output.CheckedChanged += new EventHandler(this.checkBox_test_output_CheckedChanged);
            resources.ApplyResources(this.label_test_output, "label_test_output");
            this.label_test_output.Name = "label_test_output";
            resources.ApplyResources(this.comboBox_test_output_main, "comboBox_test_output_main");
            this.comboBox_test_output_main.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_test_output_main.FormattingEnabled = true;
            this.comboBox_test_output_main.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output_main.Items"),
            resources.GetString("comboBox_test_output_main.Items1"),
            resources.GetString("comboBox_test_output_main.Items2"),
            resources.GetString("comboBox_test_output_main.Items3")});
            this.comboBox_test_output_main.Name = "comboBox_test_output_main";
            this.comboBox_test_output_main.SelectedIndexChanged += new EventHandler(this.comboBox_test_output_main_SelectedIndexChanged);
            resources.ApplyResources(this.checkBox_OFF_ON, "checkBox_OFF_ON");
            this.checkBox_OFF_ON.Name = "checkBox_OFF_ON";
            this.checkBox_OFF_ON.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON.CheckedChanged += new EventHandler(this.checkBox_OFF_ON_CheckedChanged);
            resources.ApplyResources(this.checkBox_ON_OFF, "checkBox_ON_OFF");
            this.checkBox_ON_OFF.Name = "checkBox_ON_OFF";
            this.checkBox_ON_OFF.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF.CheckedChanged += new EventHandler(this.checkBox_ON_OFF_CheckedChanged);
            resources.ApplyResources(this.radioButton_IO_module, "radioButton_IO_module");
            this.radioButton_IO_module.Name = "radioButton_IO_module";
            this.radioButton_IO_module.UseVisualStyleBackColor = true;
            this.radioButton_IO_module.CheckedChanged += new EventHandler(this.radioButton_IO_module_CheckedChanged);
            resources.ApplyResources(this.radioButton_main_module, "radioButton_main_module");
            this.radioButton_main_module.Name = "radioButton_main_module";
            this.radioButton_main_module.UseVisualStyleBackColor = true;
            this.radioButton_main_module.CheckedChanged += new EventHandler(this.radioButton_main_module_CheckedChanged);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.textBox_newname);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.checkBox_safety_element);
            this.panel1.Controls.Add(this.checkBox_ON_OFF);
            this.panel1.Controls.Add(this.radioButton_IO_module);
            this.panel1.Controls.Add(this.checkBox_test_output);
            this.panel1.Controls.Add(this.radioButton_main_module);
            this.panel1.Controls.Add(this.label_current_test_period);
            this.panel1.Controls.Add(this.checkBox_OFF_ON);
            this.panel1.Controls.Add(this.label_optimum_test_period);
            this.panel1.Controls.Add(this.comboBox_current_test_period);
            this.panel1.Controls.Add(this.label_test_output);
            this.panel1.Controls.Add(this.label_200);
            this.panel1.Controls.Add(this.comboBox_test_output_main);
            this.panel1.Controls.Add(this.label_current_test_interval);
            this.panel1.Controls.Add(this.label_unit2);
            this.panel1.Controls.Add(this.comboBox_current_test_interval);
            this.panel1.Controls.Add(this.label_unit1);
            this.panel1.Controls.Add(this.label_optimum_test_interval);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.label_1);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_best_value);
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.textBox_newname, "textBox_newname");
            this.textBox_newname.Name = "textBox_newname";
            this.textBox_newname.TextChanged += new EventHandler(this.textBox_newname_TextChanged);
            this.textBox_newname.KeyPress += new KeyPressEventHandler(this.textBox_newname_KeyPress);
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            resources.ApplyResources(this.checkBox_safety_element, "checkBox_safety_element");
            this.checkBox_safety_element.Name = "checkBox_safety_element";
            this.checkBox_safety_element.UseVisualStyleBackColor = true;
            this.checkBox_safety_element.CheckedChanged += new EventHandler(this.checkBox_safety_element_CheckedChanged);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "SingleCSNC";
            this.ShowIcon = false;
            this.FormClosing += new FormClosingEventHandler(this.singleCSNC_Closing);
            this.Load += new EventHandler(this.singleCSNC_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private IContainer components = null;
        private Label label_unit2;
        private Label label_unit1;
        private Button button_cancel;
        private Button button_ok;
        private Button button_best_value;
        private Label label_1;
        private Label label_optimum_test_interval;
        /// <summary>
        /// DropDownList with 26 resource entries, so SelectedIndex ranges from -1 to 25. Index 0 is
        /// drawn white and disables the period box.
        /// </summary>
        private ComboBox comboBox_current_test_interval;
        private Label label_current_test_interval;
        private Label label_200;
        /// <summary>
        /// Six resource entries in DropDownList style; index 1 is the value the best-value button
        /// restores.
        /// </summary>
        private ComboBox comboBox_current_test_period;
        private Label label_optimum_test_period;
        private Label label_current_test_period;
        private CheckBox checkBox_test_output;
        private Label label_test_output;
        /// <summary>
        /// Starts with four resource entries, which the module radio handlers replace with a four-
        /// or two-entry TO list; its index is stored in ArrTstOutPinId[0].
        /// </summary>
        private ComboBox comboBox_test_output_main;
        private CheckBox checkBox_OFF_ON;
        private CheckBox checkBox_ON_OFF;
        private RadioButton radioButton_IO_module;
        private RadioButton radioButton_main_module;
        /// <summary>
        /// Holds every editing control plus OK and Cancel, so disabling it in run mode locks the
        /// whole form.
        /// </summary>
        private Panel panel1;
        private CheckBox checkBox_safety_element;
        private TextBox textBox_newname;
        private Label label5;
    }
}
