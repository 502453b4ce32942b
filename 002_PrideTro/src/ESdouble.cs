/*
 * A Windows Forms dialog that edits one ESdoubleAttributes object in place. SetESdouble keeps a
 * reference to the object and copies its values into the controls. From then on, each control's
 * event handler writes its change straight back to that object and increments the change counter,
 * so values are stored as they are edited, not when OK is pressed. Test-output pins are shown as
 * "TO1".."TO4" and stored in ArrTstOutPinId as 0..3, with -1 meaning none; the IO-module choice
 * narrows both lists to "TO1"/"TO2". OK checks the pin choice against the pins already in use, and
 * closing with Cancel asks for confirmation when the counter differs from the object's Change
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PrideTro
{
    public class ESdouble : Form
    {
        /// <summary>
        /// Incremented by every handler, including the ones fired when SetESdouble sets controls in
        /// code. The closing handler compares it with m_currESdoubleAttributes.Change to decide
        /// whether to warn.
        /// </summary>
        public int change = 0;

        /// <summary>
        /// The object being edited. Almost every handler dereferences it, so SetESdouble must run
        /// before any control changes after construction.
        /// </summary>
        public ESdoubleAttributes m_currESdoubleAttributes;
        /// <summary>
        /// Fallback name from resources. Getcustname returns it when the rename box is empty.
        /// </summary>
        string customname = Properties.HardResource.e_stop;
        /// <summary>
        /// Zero-based test-output pin numbers already taken elsewhere. button_ok_Click turns them
        /// into "TO" names, so id 2 becomes "TO3".
        /// </summary>
        private List<int> usedtopinid;
        private System.ComponentModel.IContainer components;

        private CheckBox checkBox_OFF_ON;
        private CheckBox checkBox_ON_OFF;
        private CheckBox checkBox_test_output;
        private ComboBox comboBox_test_output_main2;
        private ComboBox comboBox_test_output_main1;
        private System.Windows.Forms.Label label_test_output2;
        private System.Windows.Forms.Label label_test_output1;
        private RadioButton radioButton_IO_module;
        private RadioButton radioButton_main_module;
        private System.Windows.Forms.Label label_remark1;
        private System.Windows.Forms.Label label_unit1;
        private System.Windows.Forms.Label label_value1;
        private System.Windows.Forms.Label label_multiply1;
        private System.Windows.Forms.NumericUpDown numericUpDown_difference_time;
        private System.Windows.Forms.Label label_difference_time;
        private Button button_cancel;
        private Button button_ok;
        private Panel panel1;
        private CheckBox checkBox_safety_element;
        private TextBox textBox_newname;
        private Label label3;

        #region 架构函数
        public ESdouble()
        {
            InitializeComponent();
        }

        #endregion
        /// <summary>
        /// Needs rename to hold at least one element and ArrTstOutPinId at least two. The order
        /// matters: setting the radio buttons first fires their handlers, which refill the combo
        /// items. Only after that can the pin switches select "TO1".."TO4" by SelectedItem.
        /// </summary>
        public void SetESdouble(ESdoubleAttributes ESdattri, string[] rename, List<int> sctopinid)
        {
            m_currESdoubleAttributes = ESdattri;
            usedtopinid = sctopinid;

            //显示各类属性  
            numericUpDown_difference_time.Value = ESdattri.Difference_time;

            // Setting one radio button checked unchecks its sibling in the same panel. So one
            // module change can run both radio handlers, one for the check and one for the
            // uncheck.
            if (ESdattri.ModuleType == 0)
            {
                radioButton_main_module.Checked = true;
                radioButton_IO_module.Checked = false;
            }
            else
            {
                radioButton_main_module.Checked = false;
                radioButton_IO_module.Checked = true;
            }
            if (ESdattri.On_off == 1)
            {
                checkBox_ON_OFF.Checked = true;
            }
            else
            {
                checkBox_ON_OFF.Checked = false;
            }
            if (ESdattri.Off_on == 1)
            {
                checkBox_OFF_ON.Checked = true;
            }
            else
            {
                checkBox_OFF_ON.Checked = false;
            }
            // When this box becomes checked in IO mode, its handler forces the pins to 0 and 1
            // before the switches below read ArrTstOutPinId.
            if (ESdattri.Test_output == 1)
            {
                checkBox_test_output.Checked = true;
            }
            else
            {
                checkBox_test_output.Checked = false;
            }
            // Maps stored pin 0..3 to "TO1".."TO4"; any other value, such as -1, clears the
            // selection. In main-module mode this selection also fires main1's handler, which
            // removes the chosen pin from main2's list before main2 is set.
            switch (ESdattri.ArrTstOutPinId[0])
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
            switch (ESdattri.ArrTstOutPinId[1])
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
            if (ESdattri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }
            // Only the first element of rename is used.
            textBox_newname.Text =rename[0];
        }
        #region 属性设定
        /// <summary>
        /// Fires on both check and uncheck. The unchecked branch always fixes the pins at 0 and 1
        /// and locks both lists, whether or not test output is on.
        /// </summary>
        private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // Clearing the lists drops their current selections, so each branch must repopulate
            // them and, where required, reselect.
            comboBox_test_output_main1.Items.Clear();
            comboBox_test_output_main2.Items.Clear();

            if (radioButton_main_module.Checked)
            {
                m_currESdoubleAttributes.ModuleType = 0;
                comboBox_test_output_main1.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main2.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main1.Enabled = true;
                comboBox_test_output_main2.Enabled = true;
            } //  end if
            else
            {
                m_currESdoubleAttributes.ModuleType = 1;
                comboBox_test_output_main1.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output_main2.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output_main1.SelectedIndex = 0;
                comboBox_test_output_main2.SelectedIndex = 1;
                comboBox_test_output_main1.Enabled = false;
                comboBox_test_output_main2.Enabled = false;
                m_currESdoubleAttributes.ArrTstOutPinId[0] = 0;
                m_currESdoubleAttributes.ArrTstOutPinId[1] = 1;
            } //  end else

        }

        /// <summary>
        /// In run mode the whole panel is disabled, including the OK and Cancel buttons, since both
        /// sit inside panel1.
        /// </summary>
        private void ESdouble_Load(object sender, EventArgs e)
        {
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }

            //时间差的后缀 
            label_value1.Text = Convert.ToString(numericUpDown_difference_time.Value * 10);
            // Repeats the visibility rule of checkBox_test_output_CheckedChanged. That handler
            // runs only when Checked actually changes, so an unchanged box would otherwise leave
            // the controls in their designer state.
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

        /// <summary>
        /// Rounds the value half away from zero and stores ten times it. If the control holds 2.5,
        /// Difference_time becomes 3 and Finaldifference_time and the label become 30. The designer
        /// maximum of 300 gives at most 3000.
        /// </summary>
        private void numericUpDown_difference_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currESdoubleAttributes.Difference_time = Math.Round(numericUpDown_difference_time.Value, MidpointRounding.AwayFromZero);
            m_currESdoubleAttributes.Finaldifference_time = Convert.ToInt32(m_currESdoubleAttributes.Difference_time * 10);
            label_value1.Text = Convert.ToString(m_currESdoubleAttributes.Finaldifference_time);

        }

        /// <summary>
        /// Unlike the main-module handler, this one fixes pins 0 and 1 only when test output is
        /// enabled. Otherwise the lists are refilled but left unselected.
        /// </summary>
        private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            comboBox_test_output_main1.Items.Clear();
            comboBox_test_output_main2.Items.Clear();

            if (radioButton_IO_module.Checked)
            {
                m_currESdoubleAttributes.ModuleType = 1;
                comboBox_test_output_main1.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output_main2.Items.AddRange(new object[] { "TO1", "TO2" });
                if (checkBox_test_output.Checked)
                {
                    comboBox_test_output_main1.SelectedIndex = 0;
                    comboBox_test_output_main2.SelectedIndex = 1;
                    comboBox_test_output_main1.Enabled = false;
                    comboBox_test_output_main2.Enabled = false;
                    m_currESdoubleAttributes.ArrTstOutPinId[0] = 0;
                    m_currESdoubleAttributes.ArrTstOutPinId[1] = 1;
                }
            } //  end if
            else
            {
                m_currESdoubleAttributes.ModuleType = 0;
                comboBox_test_output_main1.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main2.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main1.Enabled = true;
                comboBox_test_output_main2.Enabled = true;
            } //  end else

        }

        private void checkBox_ON_OFF_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            //ON-OFF
            if (checkBox_ON_OFF.Checked)
            {
                m_currESdoubleAttributes.On_off = 1;
            }//  end if
            else
            {
                m_currESdoubleAttributes.On_off = 0;
            }//  end else
        }

        private void checkBox_OFF_ON_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            //OFF-ON
            if (checkBox_OFF_ON.Checked)
            {
                m_currESdoubleAttributes.Off_on = 1;
            }//  end if
            else
            {
                m_currESdoubleAttributes.Off_on = 0;
            }//  end else
        }

        /// <summary>
        /// Turning test output off sets both stored pins to -1. Clearing SelectedIndex also lets
        /// the combo handlers map the now-null selection to -1.
        /// </summary>
        private void checkBox_test_output_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_test_output.Checked)
            {
                label_test_output1.Visible = true;
                label_test_output2.Visible = true;
                comboBox_test_output_main1.Visible = true;
                comboBox_test_output_main2.Visible = true;
                // IO mode offers only "TO1" and "TO2", so the pins are fixed at 0 and 1 and the
                // lists locked.
                if (radioButton_IO_module.Checked)
                {
                    comboBox_test_output_main1.SelectedIndex = 0;
                    comboBox_test_output_main2.SelectedIndex = 1;
                    comboBox_test_output_main1.Enabled = false;
                    comboBox_test_output_main2.Enabled = false;
                    m_currESdoubleAttributes.ArrTstOutPinId[0] = 0;
                    m_currESdoubleAttributes.ArrTstOutPinId[1] = 1;
                }

                m_currESdoubleAttributes.Test_output = 1;

            }//  end if
            else
            {
                label_test_output1.Visible = false;
                label_test_output2.Visible = false;
                comboBox_test_output_main1.Visible = false;
                comboBox_test_output_main2.Visible = false;
                comboBox_test_output_main1.SelectedIndex = -1;
                comboBox_test_output_main2.SelectedIndex = -1;
                m_currESdoubleAttributes.ArrTstOutPinId[0] = -1;
                m_currESdoubleAttributes.ArrTstOutPinId[1] = -1;
                m_currESdoubleAttributes.Test_output = 0;

            }//  end else
        }

        /// <summary>
        /// In main-module mode, main2's list is rebuilt without main1's current pick, so the two
        /// cannot match. Rebuilding also discards main2's previous selection.
        /// </summary>
        private void comboBox_test_output_main1_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            //当主模块时
            if (radioButton_main_module.Checked)
            {
                comboBox_test_output_main2.Items.Clear();
                comboBox_test_output_main2.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                if (comboBox_test_output_main1.SelectedItem != null && comboBox_test_output_main2.Items.Contains(comboBox_test_output_main1.SelectedItem.ToString()))
                {
                    comboBox_test_output_main2.Items.Remove(comboBox_test_output_main1.SelectedItem.ToString());
                }
            }
            //将输出引脚值赋能输出引脚属性数组
            switch (comboBox_test_output_main1.SelectedItem as string)
            {
                case "TO1":
                    m_currESdoubleAttributes.ArrTstOutPinId[0] = 0;
                    break;
                case "TO2":
                    m_currESdoubleAttributes.ArrTstOutPinId[0] = 1;
                    break;
                case "TO3":
                    m_currESdoubleAttributes.ArrTstOutPinId[0] = 2;
                    break;
                case "TO4":
                    m_currESdoubleAttributes.ArrTstOutPinId[0] = 3;
                    break;
                default:
                    m_currESdoubleAttributes.ArrTstOutPinId[0] = -1;
                    break;
            }
        }

        /// <summary>
        /// Re-derives slot 0 from main1 as well, so both array slots follow the current controls
        /// whichever combo changed.
        /// </summary>
        private void comboBox_test_output_main2_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            //将输出引脚值赋能输出引脚属性数组
            switch (comboBox_test_output_main1.SelectedItem as string)
            {
                case "TO1":
                    m_currESdoubleAttributes.ArrTstOutPinId[0] = 0;
                    break;
                case "TO2":
                    m_currESdoubleAttributes.ArrTstOutPinId[0] = 1;
                    break;
                case "TO3":
                    m_currESdoubleAttributes.ArrTstOutPinId[0] = 2;
                    break;
                case "TO4":
                    m_currESdoubleAttributes.ArrTstOutPinId[0] = 3;
                    break;
                default:
                    m_currESdoubleAttributes.ArrTstOutPinId[0] = -1;
                    break;
            }

            // Each match returns at once; only a null or unrecognised item falls through to store
            // -1.
            switch (comboBox_test_output_main2.SelectedItem as string)
            {
                case "TO1":
                    m_currESdoubleAttributes.ArrTstOutPinId[1] = 0;
                    return;
                case "TO2":
                    m_currESdoubleAttributes.ArrTstOutPinId[1] = 1;
                    return;
                case "TO3":
                    m_currESdoubleAttributes.ArrTstOutPinId[1] = 2;
                    return;
                case "TO4":
                    m_currESdoubleAttributes.ArrTstOutPinId[1] = 3;
                    return;
            }
            m_currESdoubleAttributes.ArrTstOutPinId[1] = -1;
        }

        /// <summary>
        /// DialogResult is Cancel for the Cancel button, the Escape key (via CancelButton), or a
        /// close with no result set. Answering No to the prompt keeps the form open.
        /// </summary>
        private void ESdouble_Closing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
            {
                if (change != m_currESdoubleAttributes.Change)
                {
                    if (MessageBox.Show(Properties.HardResource.abandonChange, Properties.HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                } //  end if
            } //  end if
        }

        /// <summary>
        /// Validation runs only when test output is enabled: both pins must be chosen, and neither
        /// may appear in usedtopinid. With an empty used list, any pair passes.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (checkBox_test_output.Checked)
            {
                if (comboBox_test_output_main1.SelectedItem == null || comboBox_test_output_main2.SelectedItem == null)
                {
                    MessageBox.Show(Properties.HardResource.testNoEmpty);
                    return;
                }


                var pinList = new List<string>();
                for (var i = 0; i < usedtopinid.Count; i++)
                {
                    // Converts zero-based ids to display names, so id 0 becomes "TO1", to compare
                    // with the combo items.
                    pinList.Add("TO" + (usedtopinid[i] + 1));
                }

                // Items are strings, so the object comparison matches on equal text.
                if (pinList.Contains<object>(comboBox_test_output_main1.SelectedItem) ||
                    pinList.Contains<object>(comboBox_test_output_main2.SelectedItem))
                {
                    MessageBox.Show(Properties.HardResource.notestoutpin);
                    return;
                }
            }

            // Setting DialogResult closes the modal form. The closing handler then skips its
            // prompt because the result is not Cancel.
            DialogResult = DialogResult.OK;
        }

        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_safety_element.Checked)
            {
                m_currESdoubleAttributes.SafetyType = 1;
            }//  end if
            else
            {
                m_currESdoubleAttributes.SafetyType = 0;
            }//  end else
        }

        /// <summary>
        /// A blank or lone "-" is reset to "0" so the recalculation below has a number. It repeats
        /// the ValueChanged arithmetic so the label follows typed input.
        /// </summary>
        private void numericUpDown_difference_time_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_difference_time.Text.Trim() == "" ||
                numericUpDown_difference_time.Text.Trim() == "-")
            {
                numericUpDown_difference_time.Text = @"0";
            }
            change++;
            m_currESdoubleAttributes.Difference_time = Math.Round(numericUpDown_difference_time.Value, MidpointRounding.AwayFromZero);
            m_currESdoubleAttributes.Finaldifference_time = Convert.ToInt32(m_currESdoubleAttributes.Difference_time * 10);
            label_value1.Text = Convert.ToString(m_currESdoubleAttributes.Finaldifference_time);

        }
        /// <summary>
        /// KeyPress blocks typed forbidden characters; this handler catches those that arrive by
        /// paste. Assigning Text re-enters the handler, and that second pass finds nothing to strip
        /// but still increments change.
        /// </summary>
        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            change++;
            if (sender is TextBox textBox && ContainsForbiddenCharacters(textBox.Text))
            {
                int originalSelectionStart = textBox.SelectionStart;
                int originalSelectionLength = textBox.SelectionLength;

                string newText = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());

                textBox.Text = newText;
                // Clamps the caret to the shorter text. For example, "a.b" with the caret at 3
                // becomes "ab" with the caret at 2.
                textBox.SelectionStart = originalSelectionStart > newText.Length ? newText.Length : originalSelectionStart;
                textBox.SelectionLength = originalSelectionLength;

                // If stripping leaves nothing, the tooltip says the name cannot be empty;
                // otherwise it lists the removed characters.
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
        #endregion
        /// <summary>
        /// An empty box yields the resource default name rather than an empty string.
        /// </summary>
        public string Getcustname()
        {
            return textBox_newname.Text == "" ? customname : textBox_newname.Text; // 使用条件运算符简化代码
        }

        #region 模块部分
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetFocus")]
        private static extern IntPtr SetFocus(IntPtr hWnd);

        // 定义禁止的字符
        private readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };

        // 检查字符
        private bool ContainsForbiddenCharacters(string input)
        {
            // Null or empty input counts as clean.
            if (string.IsNullOrEmpty(input))
                return false;

            // Stops at the first forbidden character found.
            foreach (char forbiddenChar in forbiddenChars)
            {
                if (input.Contains(forbiddenChar))
                {
                    return true;
                }
            }
            return false;
        }
        // 显示错误提示
        private void ShowErrorToolTip(string message, Control control)
        {
            // A new ToolTip is created on each call. It appears 50 pixels above the control's
            // top-left corner and disappears after 1500 ms.
            var errorToolTip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            errorToolTip.Show(message, control, 0, -50, 1500);
        }

        // KeyPress 事件用于禁止键盘输入字符
        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the keystroke before it reaches the text box.
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true;
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }

        /// <summary>
        /// Releases the designer's component container when disposing managed resources, then
        /// defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Creates and lays out the controls and wires every handler listed above. The designer's
        /// initial combo items are replaced once a radio handler runs. Cancel is both the button's
        /// DialogResult and the form's CancelButton, so Escape leads to the Cancel prompt in
        /// ESdouble_Closing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ESdouble));
            this.checkBox_OFF_ON = new System.Windows.Forms.CheckBox();
            this.checkBox_ON_OFF = new System.Windows.Forms.CheckBox();
            this.checkBox_test_output = new System.Windows.Forms.CheckBox();
            this.comboBox_test_output_main2 = new System.Windows.Forms.ComboBox();
            this.comboBox_test_output_main1 = new System.Windows.Forms.ComboBox();
            this.label_test_output2 = new System.Windows.Forms.Label();
            this.label_test_output1 = new System.Windows.Forms.Label();
            this.radioButton_IO_module = new System.Windows.Forms.RadioButton();
            this.radioButton_main_module = new System.Windows.Forms.RadioButton();
            this.label_remark1 = new System.Windows.Forms.Label();
            this.label_unit1 = new System.Windows.Forms.Label();
            this.label_value1 = new System.Windows.Forms.Label();
            this.label_multiply1 = new System.Windows.Forms.Label();
            this.numericUpDown_difference_time = new System.Windows.Forms.NumericUpDown();
            this.label_difference_time = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_newname = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_OFF_ON
            // 
            resources.ApplyResources(this.checkBox_OFF_ON, "checkBox_OFF_ON");
            this.checkBox_OFF_ON.Name = "checkBox_OFF_ON";
            this.checkBox_OFF_ON.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_CheckedChanged);
            // 
            // checkBox_ON_OFF
            // 
            resources.ApplyResources(this.checkBox_ON_OFF, "checkBox_ON_OFF");
            this.checkBox_ON_OFF.Name = "checkBox_ON_OFF";
            this.checkBox_ON_OFF.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_CheckedChanged);
            // 
            // checkBox_test_output
            // 
            resources.ApplyResources(this.checkBox_test_output, "checkBox_test_output");
            this.checkBox_test_output.Name = "checkBox_test_output";
            this.checkBox_test_output.UseVisualStyleBackColor = true;
            this.checkBox_test_output.CheckedChanged += new System.EventHandler(this.checkBox_test_output_CheckedChanged);
            // 
            // comboBox_test_output_main2
            // 
            resources.ApplyResources(this.comboBox_test_output_main2, "comboBox_test_output_main2");
            this.comboBox_test_output_main2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_test_output_main2.FormattingEnabled = true;
            this.comboBox_test_output_main2.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output_main2.Items"),
            resources.GetString("comboBox_test_output_main2.Items1"),
            resources.GetString("comboBox_test_output_main2.Items2")});
            this.comboBox_test_output_main2.Name = "comboBox_test_output_main2";
            this.comboBox_test_output_main2.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main2_SelectedIndexChanged);
            // 
            // comboBox_test_output_main1
            // 
            resources.ApplyResources(this.comboBox_test_output_main1, "comboBox_test_output_main1");
            this.comboBox_test_output_main1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_test_output_main1.FormattingEnabled = true;
            this.comboBox_test_output_main1.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output_main1.Items"),
            resources.GetString("comboBox_test_output_main1.Items1"),
            resources.GetString("comboBox_test_output_main1.Items2"),
            resources.GetString("comboBox_test_output_main1.Items3")});
            this.comboBox_test_output_main1.Name = "comboBox_test_output_main1";
            this.comboBox_test_output_main1.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main1_SelectedIndexChanged);
            // 
            // label_test_output2
            // 
            resources.ApplyResources(this.label_test_output2, "label_test_output2");
            this.label_test_output2.Name = "label_test_output2";
            // 
            // label_test_output1
            // 
            resources.ApplyResources(this.label_test_output1, "label_test_output1");
            this.label_test_output1.Name = "label_test_output1";
            // 
            // radioButton_IO_module
            // 
            resources.ApplyResources(this.radioButton_IO_module, "radioButton_IO_module");
            this.radioButton_IO_module.Name = "radioButton_IO_module";
            this.radioButton_IO_module.UseVisualStyleBackColor = true;
            this.radioButton_IO_module.CheckedChanged += new System.EventHandler(this.radioButton_IO_module_CheckedChanged);
            // 
            // radioButton_main_module
            // 
            resources.ApplyResources(this.radioButton_main_module, "radioButton_main_module");
            this.radioButton_main_module.Name = "radioButton_main_module";
            this.radioButton_main_module.UseVisualStyleBackColor = true;
            this.radioButton_main_module.CheckedChanged += new System.EventHandler(this.radioButton_main_module_CheckedChanged);
            // 
            // label_remark1
            // 
            resources.ApplyResources(this.label_remark1, "label_remark1");
            this.label_remark1.ForeColor = System.Drawing.Color.DimGray;
            this.label_remark1.Name = "label_remark1";
            // 
            // label_unit1
            // 
            resources.ApplyResources(this.label_unit1, "label_unit1");
            this.label_unit1.Name = "label_unit1";
            // 
            // label_value1
            // 
            resources.ApplyResources(this.label_value1, "label_value1");
            this.label_value1.Name = "label_value1";
            // 
            // label_multiply1
            // 
            resources.ApplyResources(this.label_multiply1, "label_multiply1");
            this.label_multiply1.Name = "label_multiply1";
            // 
            // numericUpDown_difference_time
            // 
            resources.ApplyResources(this.numericUpDown_difference_time, "numericUpDown_difference_time");
            this.numericUpDown_difference_time.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_difference_time.Name = "numericUpDown_difference_time";
            this.numericUpDown_difference_time.ValueChanged += new System.EventHandler(this.numericUpDown_difference_time_ValueChanged);
            this.numericUpDown_difference_time.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_difference_time_KeyUp);
            // 
            // label_difference_time
            // 
            resources.ApplyResources(this.label_difference_time, "label_difference_time");
            this.label_difference_time.Name = "label_difference_time";
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.textBox_newname);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.checkBox_safety_element);
            this.panel1.Controls.Add(this.numericUpDown_difference_time);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.checkBox_ON_OFF);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.checkBox_OFF_ON);
            this.panel1.Controls.Add(this.label_remark1);
            this.panel1.Controls.Add(this.checkBox_test_output);
            this.panel1.Controls.Add(this.label_unit1);
            this.panel1.Controls.Add(this.label_test_output1);
            this.panel1.Controls.Add(this.label_value1);
            this.panel1.Controls.Add(this.label_test_output2);
            this.panel1.Controls.Add(this.label_multiply1);
            this.panel1.Controls.Add(this.comboBox_test_output_main1);
            this.panel1.Controls.Add(this.comboBox_test_output_main2);
            this.panel1.Controls.Add(this.label_difference_time);
            this.panel1.Controls.Add(this.radioButton_main_module);
            this.panel1.Controls.Add(this.radioButton_IO_module);
            this.panel1.Name = "panel1";
            // 
            // textBox_newname
            // 
            resources.ApplyResources(this.textBox_newname, "textBox_newname");
            this.textBox_newname.Name = "textBox_newname";
            this.textBox_newname.TextChanged += new System.EventHandler(this.textBox_newname_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // checkBox_safety_element
            // 
            resources.ApplyResources(this.checkBox_safety_element, "checkBox_safety_element");
            this.checkBox_safety_element.Name = "checkBox_safety_element";
            this.checkBox_safety_element.UseVisualStyleBackColor = true;
            this.checkBox_safety_element.CheckedChanged += new System.EventHandler(this.checkBox_safety_element_CheckedChanged);
            // 
            // ESdouble
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "ESdouble";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ESdouble_Closing);
            this.Load += new System.EventHandler(this.ESdouble_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

            #endregion


        #endregion
        }
    }
}
