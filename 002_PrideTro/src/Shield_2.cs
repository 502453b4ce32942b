/*
 * A modal WinForms dialog edits one Shield_2Attributes object in place. SetShield_2 stores the
 * object, the list of test-output indexes already taken and two names, then pushes each attribute
 * into its checkbox, radio button, combo box or text box. Every control handler writes its new
 * state straight back into that same object and bumps the change counter, so the caller's object
 * holds edits before OK is pressed. button_ok_Click sets DialogResult.OK only after checking the
 * chosen test outputs against the taken list, and the closing handler asks before a Cancel
 * discards edits. Getcustname is read afterwards to get the two display names, falling back to
 * built-in names for empty boxes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DORROVAN;
using System;
using System.Drawing;
using PrideTro.Properties;

namespace PrideTro
{
    /// <summary>
    /// The handlers dereference m_currShield_2Attributes, so SetShield_2 must run before any
    /// control changes state. The form writes through that reference and keeps no copy, so edits
    /// reach the caller's object as they are made.
    /// </summary>
    public class Shield_2 : Form
    {
        /// <summary>
        /// 待设置Shield_2属性是否发生改变
        /// </summary>
        public int change = 0;

        /// <summary>
        /// 待设置的Shield_2属性
        /// </summary>
        public Shield_2Attributes m_currShield_2Attributes = null;

        /// <summary>
        /// Shield_2的高级模式专用 ，用于判断可用的测试端口
        /// </summary>
        List<int> usedtopinid;

        public Shield_2()
        {
            // Builds the controls and attaches every handler. No handler fires here, because the
            // designer code sets no Checked or SelectedIndex value, and m_currShield_2Attributes
            // is still null at this point.
            InitializeComponent();
        }

        /// <summary>
        /// Fallback display names read from resources when the form is built; Getcustname returns
        /// them for any name box left empty.
        /// </summary>
        string customname1 = HardResource.mutingSensor1IO;
        string customname2 = HardResource.mutingSensor2IO;

        /// <summary>
        /// Shield2的UI加载函数，根据当前待设置S2对象的用户属性，配置函数面板；并禁用按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Shield_2_Load(object sender, EventArgs e)
        {
            // In run mode the whole panel is disabled, OK and Cancel buttons included, so the
            // settings can be viewed but not edited or confirmed.
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }


            // Setting a checkbox to the state it already has raises no CheckedChanged, so a box
            // left unticked by SetShield_2 never ran its handler; these two blocks bring label and
            // combo visibility in line with the box.
            if (checkBox_test_output1.Checked)
            {
                label_test_output1.Visible = true;
                comboBox_test_output1.Visible = true;
            }
            else
            {
                label_test_output1.Visible = false;
                comboBox_test_output1.Visible = false;
            }
            if (checkBox_test_output2.Checked)
            {
                label_test_output2.Visible = true;
                comboBox_test_output2.Visible = true;
            }
            else
            {
                label_test_output2.Visible = false;
                comboBox_test_output2.Visible = false;
            }
        }

        /// <summary>
        /// The checkBox_ON_OFF1 control's change delegate, sets the On_off1 attribute value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_ON_OFF1_CheckedChanged(object sender, EventArgs e)
        {
            // Every handler bumps this counter once per raised event, including events raised
            // while SetShield_2 loads values. It counts events, not net edits: ticking then
            // unticking a box adds 2. Shield_2_Closing compares it with the attributes' Change
            // value.
            change++;
            if (checkBox_ON_OFF1.Checked == true)
            {
                m_currShield_2Attributes.On_off1 = 1;
            }
            else
            {
                m_currShield_2Attributes.On_off1 = 0;
            }
        }
        /// <summary>
        /// The checkBox_OFF_ON1 control's change delegate, changes the value of the Off_on1 attribute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_OFF_ON1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON1.Checked == true)
            {
                m_currShield_2Attributes.Off_on1 = 1;
            }
            else
            {
                m_currShield_2Attributes.Off_on1 = 0;
            }
        }
        /// <summary>
        /// The checkBox_test_output1 control's change delegate, changes the value of the Test_output1 attribute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_test_output1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_test_output1.Checked == true)
            {
                label_test_output1.Visible = true;
                comboBox_test_output1.Visible = true;
                m_currShield_2Attributes.Test_output1 = 1;
            }
            else
            {
                // Unticking also drops the pin choice. Setting index -1 raises the combo handler,
                // which writes -1 if the index changed, and the explicit write below covers the
                // case where no event fired. A hidden output therefore keeps no stale pin in the
                // attributes.
                label_test_output1.Visible = false;
                comboBox_test_output1.Visible = false;
                comboBox_test_output1.SelectedIndex = -1;
                m_currShield_2Attributes.ArrTstOutPinId[0] = -1;
                m_currShield_2Attributes.Test_output1 = 0;
            }
        }
        /// <summary>
        /// The checkBox_ON_OFF2 control's change delegate, changes the value of the On_off2 attribute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_ON_OFF2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_ON_OFF2.Checked == true)
            {
                m_currShield_2Attributes.On_off2 = 1;
            }
            else
            {
                m_currShield_2Attributes.On_off2 = 0;
            }
        }
        /// <summary>
        /// The checkBox_OFF_ON2 control's change delegate, changes the value of the Off_on2 attribute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_OFF_ON2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON2.Checked == true)
            {
                m_currShield_2Attributes.Off_on2 = 1;
            }
            else
            {
                m_currShield_2Attributes.Off_on2 = 0;
            }
        }
        /// <summary>
        /// The checkBox_test_output2 control's change delegate, changes the value of the Test_output2 attribute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_test_output2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_test_output2.Checked == true)
            {
                label_test_output2.Visible = true;
                comboBox_test_output2.Visible = true;
                m_currShield_2Attributes.Test_output2 = 1;
            }
            else
            {
                label_test_output2.Visible = false;
                comboBox_test_output2.Visible = false;
                // Same reset as for output 1, applied to slot 1 of ArrTstOutPinId.
                comboBox_test_output2.SelectedIndex = -1;
                m_currShield_2Attributes.ArrTstOutPinId[1] = -1;
                m_currShield_2Attributes.Test_output2 = 0;
            }
        }
        /// <summary>
        /// This function sets the properties to be set for the Shield_2 object
        /// </summary>
        /// <param name="S2attri"></param>
        public void SetShield_2(Shield_2Attributes S2attri, String[] rename,List<int> sctopinid)
        {
            // Assigned first because each Checked or SelectedIndex set below may raise a handler
            // that writes into this object.
            m_currShield_2Attributes = S2attri;
            usedtopinid = sctopinid;
            // Attribute flags map as 1 = ticked; any other value leaves the box unticked.
            if (S2attri.On_off1 == 1)
            {
                checkBox_ON_OFF1.Checked = true;
            }
            else
            {
                checkBox_ON_OFF1.Checked = false;
            }
            if (S2attri.Off_on1 == 1)
            {
                checkBox_OFF_ON1.Checked = true;
            }
            else
            {
                checkBox_OFF_ON1.Checked = false;
            }

            if (S2attri.Test_output1 == 1)
            {
                checkBox_test_output1.Checked = true;
            }
            else
            {
                checkBox_test_output1.Checked = false;
            }

            // ModuleType 0 selects the main module and any other value selects the IO module. The
            // radio handlers then refill both combo boxes with four entries or two, so this has to
            // run before the combo indexes below are applied.
            if (S2attri.ModuleType == 0)
            {
                radioButton_main_module.Checked = true;
                radioButton_IO_module.Checked = false;
            }
            else
            {
                radioButton_main_module.Checked = false;
                radioButton_IO_module.Checked = true;
            }

            // Stored indexes map straight to combo positions, from 0 for TO1 up to 3 for TO4; -1
            // means no pin is chosen.
            if (S2attri.ArrTstOutPinId[0] == -1)
            {
                comboBox_test_output1.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output1.SelectedIndex = S2attri.ArrTstOutPinId[0];
            }

            if (S2attri.On_off2 == 1)
            {
                checkBox_ON_OFF2.Checked = true;
            }
            else
            {
                checkBox_ON_OFF2.Checked = false;
            }
            if (S2attri.Off_on2 == 1)
            {
                checkBox_OFF_ON2.Checked = true;
            }
            else
            {
                checkBox_OFF_ON2.Checked = false;
            }

            if (S2attri.Test_output2 == 1)
            {
                checkBox_test_output2.Checked = true;
            }
            else
            {
                checkBox_test_output2.Checked = false;
            }

            if (S2attri.ArrTstOutPinId[1] == -1)
            {
                comboBox_test_output2.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output2.SelectedIndex = S2attri.ArrTstOutPinId[1];
            }

            // SafetyType 1 ticks the safety-element box; anything else leaves it clear.
            if (S2attri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }
            // rename needs at least two entries. Each assignment raises the shared TextChanged
            // filter, which strips any forbidden characters from the loaded names.
            textBox_newname1.Text = rename[0];
            textBox_newname2.Text = rename[1];
        }

        /// <summary>
        /// Close the window and determine whether the configuration information has changed. Used to determine whether to exit or not.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Shield_2_Closing(object sender, FormClosingEventArgs e)
        {
            // Only a Cancel result is checked here, for example from the Cancel button, which
            // carries DialogResult.Cancel; an OK result closes without a prompt.
            if (DialogResult == DialogResult.Cancel)
            {
                // Edits are assumed when the counter differs from the Change value stored in the
                // attributes. A No answer sets e.Cancel, which keeps the dialog open.
                if (change != m_currShield_2Attributes.Change)
                {
                    DialogResult dr = MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// The radioButton_main_module control's change delegate, sets the ModuleType attribute and the available test outputs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons share panel1, so checking one unchecks the other and both
            // handlers run on a single switch. Each handler rebuilds both lists to match the same
            // final state, and change rises by two.
            change++;
            comboBox_test_output1.Items.Clear();
            comboBox_test_output2.Items.Clear();
            if (radioButton_main_module.Checked == true)
            {
                m_currShield_2Attributes.ModuleType = 0;
                comboBox_test_output1.Items.AddRange(new object[] {
                    "TO1",
                    "TO2",
                    "TO3",
                    "TO4"});
                comboBox_test_output2.Items.AddRange(new object[] {
                    "TO1",
                    "TO2",
                    "TO3",
                    "TO4"});

            }
            else
            {
                m_currShield_2Attributes.ModuleType = 1;
                comboBox_test_output1.Items.AddRange(new object[] {
                    "TO1",
                    "TO2"});
                comboBox_test_output2.Items.AddRange(new object[] {
                    "TO1",
                    "TO2"});
                // The IO list has only TO1 and TO2, which are indexes 0 and 1, so any stored index
                // above 1 is reset. For example, TO4 stored as 3 becomes -1, and the user has to
                // pick again. Main mode needs no reset because all indexes 0 to 3 fit its list.
                if(m_currShield_2Attributes.ArrTstOutPinId[0]> 1)
                {
                    m_currShield_2Attributes.ArrTstOutPinId[0] = -1;
                }
                if (m_currShield_2Attributes.ArrTstOutPinId[1] > 1)
                {
                    m_currShield_2Attributes.ArrTstOutPinId[1] = -1;
                }
            }
        }
        /// <summary>
        /// The radioButton_IO_module control's change delegate, sets the ModuleType attribute and the available test outputs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of radioButton_main_module_CheckedChanged seen from the other button, with
            // the same outcome for each final state: ModuleType 1 with two entries, or ModuleType
            // 0 with four.
            change++;
            comboBox_test_output1.Items.Clear();
            comboBox_test_output2.Items.Clear();
            if (radioButton_IO_module.Checked == true)
            {
                m_currShield_2Attributes.ModuleType = 1;
                comboBox_test_output1.Items.AddRange(new object[] {
                    "TO1",
                    "TO2"});
                comboBox_test_output2.Items.AddRange(new object[] {
                    "TO1",
                    "TO2"});
                if (m_currShield_2Attributes.ArrTstOutPinId[0] > 1)
                {
                    m_currShield_2Attributes.ArrTstOutPinId[0] = -1;
                }
                if (m_currShield_2Attributes.ArrTstOutPinId[1] > 1)
                {
                    m_currShield_2Attributes.ArrTstOutPinId[1] = -1;
                }
            }
            else
            {
                m_currShield_2Attributes.ModuleType = 0;
                comboBox_test_output1.Items.AddRange(new object[] {
                    "TO1",
                    "TO2",
                    "TO3",
                    "TO4"});
                comboBox_test_output2.Items.AddRange(new object[] {
                    "TO1",
                    "TO2",
                    "TO3",
                    "TO4"});
            }
        }
        /// <summary>
        /// The comboBox_test_output1 control's change delegate, sets the first test output pin.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_test_output1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is stored as is: 0 to 3 in main mode, 0 to 1 in IO mode, and -1 when
            // nothing is selected.
            change++;
            m_currShield_2Attributes.ArrTstOutPinId[0] = comboBox_test_output1.SelectedIndex;
        }

        /// <summary>
        /// The comboBox_test_output2 control's change delegate, sets the second test output pin.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_test_output2_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currShield_2Attributes.ArrTstOutPinId[1] = comboBox_test_output2.SelectedIndex;
        }

        /// <summary>
        /// Confirms the settings after checking for empty and already used test output pins.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Only ticked outputs are validated; an unticked output passes, and its pin was
            // already reset to -1 by its checkbox handler.
            if (checkBox_test_output1.Checked)
            {
                if (comboBox_test_output1.SelectedItem == null)
                {
                    MessageBox.Show(HardResource.testNoEmpty1);
                    return;
                }
                else
                {
                    // usedtopinid holds combo indexes taken elsewhere and is compared with this
                    // selection. For example, if it holds 2, choosing TO3 here is refused with the
                    // notestoutpin message.
                    if (usedtopinid.Contains(comboBox_test_output1.SelectedIndex))
                    {
                        MessageBox.Show(HardResource.notestoutpin);
                        return;
                    }
                }
            }
            if (checkBox_test_output2.Checked)
            {
                if (comboBox_test_output2.SelectedItem == null)
                {
                    MessageBox.Show(HardResource.testNoEmpty1);
                    return;
                }
                else
                {
                    if (usedtopinid.Contains(comboBox_test_output2.SelectedIndex))
                    {
                        MessageBox.Show(HardResource.notestoutpin);
                        return;
                    }
                }
            }
            // Setting DialogResult closes the modal dialog with OK. Each early return above leaves
            // the dialog open with its message shown.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Mirrors the safety-element box into SafetyType: 1 when ticked, 0 otherwise.
        /// </summary>
        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_safety_element.Checked)
            {
                m_currShield_2Attributes.SafetyType = 1;
            }
            else
            {
                m_currShield_2Attributes.SafetyType = 0;
            }
        }

        /// <summary>
        /// Both name boxes are wired to this handler, so sender selects the box. Pasted text and
        /// text set by SetShield_2 can still carry characters that KeyPress blocks only when they
        /// are typed.
        /// </summary>
        private void textBox_newname1_TextChanged(object sender, EventArgs e)
        {
            change++;

            if (sender is TextBox textBox)
            {
                if (ContainsForbiddenCharacters(textBox.Text))
                {
                    int originalSelectionStart = textBox.SelectionStart;
                    int originalSelectionLength = textBox.SelectionLength;
                    // Assigning the filtered text raises this handler again; that second pass
                    // finds nothing to remove and only bumps change.
                    string filteredText = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());
                    textBox.Text = filteredText;
                    // The caret is clamped to the shorter text. With "ab.c" and the caret at 4,
                    // the result "abc" has length 3, so the caret moves to 3.
                    textBox.SelectionStart = originalSelectionStart > filteredText.Length ? filteredText.Length : originalSelectionStart;
                    textBox.SelectionLength = originalSelectionLength;
                    // A result emptied by filtering gets a different tip from one where some text
                    // remains.
                    if(textBox.Text == string.Empty)
                    {
                        ShowErrorToolTip("自定义名称不能为空 ", textBox);
                    }
                    else
                    {
                        ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the two names in box order. An empty box yields its fallback from customname1 or
        /// customname2 instead of an empty string.
        /// </summary>
        public String[] Getcustname()
        {
            String[] newname = new String[2];

            if (textBox_newname1.Text == "")
            {
                newname[0] = customname1;
            }
            else
            {
                newname[0] = textBox_newname1.Text;
            }

            if (textBox_newname2.Text == "")
            {
                newname[1] = customname2;
            }
            else
            {
                newname[1] = textBox_newname2.Text;
            }
            return newname;
        }

        // 辅助方法：检查字符串是否包含禁止字符
        private bool ContainsForbiddenCharacters(string input)
        {
            // Null or empty input has nothing to filter.
            if (string.IsNullOrEmpty(input))
            {
                return false;
            }

            // Returns true on the first forbidden character found.
            foreach (char forbiddenChar in forbiddenChars)
            {
                if (input.Contains(forbiddenChar))
                {
                    return true;
                }
            }

            return false;
        }

        private void ShowErrorToolTip(string message, Control control)
        {
            // A new ToolTip is created on every call. Show places it 50 pixels above the control's
            // top-left corner and hides it after 1500 ms.
            var toolTip = new ToolTip();
            toolTip.ToolTipIcon = ToolTipIcon.Error;
            toolTip.ToolTipTitle = "输入错误";
            toolTip.Show(message, control, 0, -50, 1500);
        }

        /// <summary>
        /// Both name boxes use this handler too. Setting e.Handled drops a typed forbidden
        /// character before it reaches the text, so the TextChanged filter is left to catch pasted
        /// or programmatic text.
        /// </summary>
        private void textBox_newname1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true; // 阻止字符输入
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }
                /// <summary>
                /// Clean up any resources being used.
                /// </summary>
                /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
                protected override void Dispose(bool disposing)
                {
                    // components is disposed only on an explicit Dispose call, when disposing is
                    // true, and only if it has been created.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Shield_2));
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_newname1 = new System.Windows.Forms.TextBox();
            this.textBox_newname2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
            this.label_test_output2 = new System.Windows.Forms.Label();
            this.label_test_output1 = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_test_output2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_test_output1 = new System.Windows.Forms.ComboBox();
            this.checkBox_ON_OFF1 = new System.Windows.Forms.CheckBox();
            this.checkBox_OFF_ON1 = new System.Windows.Forms.CheckBox();
            this.checkBox_ON_OFF2 = new System.Windows.Forms.CheckBox();
            this.checkBox_OFF_ON2 = new System.Windows.Forms.CheckBox();
            this.checkBox_test_output1 = new System.Windows.Forms.CheckBox();
            this.checkBox_test_output2 = new System.Windows.Forms.CheckBox();
            this.radioButton_main_module = new System.Windows.Forms.RadioButton();
            this.radioButton_IO_module = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.textBox_newname1);
            this.panel1.Controls.Add(this.textBox_newname2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.checkBox_safety_element);
            this.panel1.Controls.Add(this.label_test_output2);
            this.panel1.Controls.Add(this.label_test_output1);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBox_test_output2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.comboBox_test_output1);
            this.panel1.Controls.Add(this.checkBox_ON_OFF1);
            this.panel1.Controls.Add(this.checkBox_OFF_ON1);
            this.panel1.Controls.Add(this.checkBox_ON_OFF2);
            this.panel1.Controls.Add(this.checkBox_OFF_ON2);
            this.panel1.Controls.Add(this.checkBox_test_output1);
            this.panel1.Controls.Add(this.checkBox_test_output2);
            this.panel1.Controls.Add(this.radioButton_main_module);
            this.panel1.Controls.Add(this.radioButton_IO_module);
            this.panel1.Name = "panel1";
            // 
            // textBox_newname1
            // 
            resources.ApplyResources(this.textBox_newname1, "textBox_newname1");
            this.textBox_newname1.Name = "textBox_newname1";
            this.textBox_newname1.TextChanged += new System.EventHandler(this.textBox_newname1_TextChanged);
            this.textBox_newname1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname1_KeyPress);
            // 
            // textBox_newname2
            // 
            resources.ApplyResources(this.textBox_newname2, "textBox_newname2");
            this.textBox_newname2.Name = "textBox_newname2";
            this.textBox_newname2.TextChanged += new System.EventHandler(this.textBox_newname1_TextChanged);
            this.textBox_newname2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname1_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // checkBox_safety_element
            // 
            resources.ApplyResources(this.checkBox_safety_element, "checkBox_safety_element");
            this.checkBox_safety_element.Name = "checkBox_safety_element";
            this.checkBox_safety_element.UseVisualStyleBackColor = true;
            this.checkBox_safety_element.CheckedChanged += new System.EventHandler(this.checkBox_safety_element_CheckedChanged);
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBox_test_output2
            // 
            resources.ApplyResources(this.comboBox_test_output2, "comboBox_test_output2");
            this.comboBox_test_output2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_test_output2.FormattingEnabled = true;
            this.comboBox_test_output2.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output2.Items"),
            resources.GetString("comboBox_test_output2.Items1"),
            resources.GetString("comboBox_test_output2.Items2"),
            resources.GetString("comboBox_test_output2.Items3")});
            this.comboBox_test_output2.Name = "comboBox_test_output2";
            this.comboBox_test_output2.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output2_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBox_test_output1
            // 
            resources.ApplyResources(this.comboBox_test_output1, "comboBox_test_output1");
            this.comboBox_test_output1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_test_output1.FormattingEnabled = true;
            this.comboBox_test_output1.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output1.Items"),
            resources.GetString("comboBox_test_output1.Items1"),
            resources.GetString("comboBox_test_output1.Items2"),
            resources.GetString("comboBox_test_output1.Items3")});
            this.comboBox_test_output1.Name = "comboBox_test_output1";
            this.comboBox_test_output1.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output1_SelectedIndexChanged);
            // 
            // checkBox_ON_OFF1
            // 
            resources.ApplyResources(this.checkBox_ON_OFF1, "checkBox_ON_OFF1");
            this.checkBox_ON_OFF1.Name = "checkBox_ON_OFF1";
            this.checkBox_ON_OFF1.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF1.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF1_CheckedChanged);
            // 
            // checkBox_OFF_ON1
            // 
            resources.ApplyResources(this.checkBox_OFF_ON1, "checkBox_OFF_ON1");
            this.checkBox_OFF_ON1.Name = "checkBox_OFF_ON1";
            this.checkBox_OFF_ON1.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON1.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON1_CheckedChanged);
            // 
            // checkBox_ON_OFF2
            // 
            resources.ApplyResources(this.checkBox_ON_OFF2, "checkBox_ON_OFF2");
            this.checkBox_ON_OFF2.Name = "checkBox_ON_OFF2";
            this.checkBox_ON_OFF2.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF2.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF2_CheckedChanged);
            // 
            // checkBox_OFF_ON2
            // 
            resources.ApplyResources(this.checkBox_OFF_ON2, "checkBox_OFF_ON2");
            this.checkBox_OFF_ON2.Name = "checkBox_OFF_ON2";
            this.checkBox_OFF_ON2.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON2.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON2_CheckedChanged);
            // 
            // checkBox_test_output1
            // 
            resources.ApplyResources(this.checkBox_test_output1, "checkBox_test_output1");
            this.checkBox_test_output1.Name = "checkBox_test_output1";
            this.checkBox_test_output1.UseVisualStyleBackColor = true;
            this.checkBox_test_output1.CheckedChanged += new System.EventHandler(this.checkBox_test_output1_CheckedChanged);
            // 
            // checkBox_test_output2
            // 
            resources.ApplyResources(this.checkBox_test_output2, "checkBox_test_output2");
            this.checkBox_test_output2.Name = "checkBox_test_output2";
            this.checkBox_test_output2.UseVisualStyleBackColor = true;
            this.checkBox_test_output2.CheckedChanged += new System.EventHandler(this.checkBox_test_output2_CheckedChanged);
            // 
            // radioButton_main_module
            // 
            resources.ApplyResources(this.radioButton_main_module, "radioButton_main_module");
            this.radioButton_main_module.Name = "radioButton_main_module";
            this.radioButton_main_module.UseVisualStyleBackColor = true;
            this.radioButton_main_module.CheckedChanged += new System.EventHandler(this.radioButton_main_module_CheckedChanged);
            // 
            // radioButton_IO_module
            // 
            resources.ApplyResources(this.radioButton_IO_module, "radioButton_IO_module");
            this.radioButton_IO_module.Name = "radioButton_IO_module";
            this.radioButton_IO_module.UseVisualStyleBackColor = true;
            this.radioButton_IO_module.CheckedChanged += new System.EventHandler(this.radioButton_IO_module_CheckedChanged);
            // 
            // Shield_2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Shield_2";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Shield_2_Closing);
            this.Load += new System.EventHandler(this.Shield_2_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_test_output2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_test_output1;
        private System.Windows.Forms.CheckBox checkBox_ON_OFF1;
        private System.Windows.Forms.CheckBox checkBox_OFF_ON1;
        private System.Windows.Forms.CheckBox checkBox_ON_OFF2;
        private System.Windows.Forms.CheckBox checkBox_OFF_ON2;
        private System.Windows.Forms.CheckBox checkBox_test_output1;
        private System.Windows.Forms.CheckBox checkBox_test_output2;
        private System.Windows.Forms.RadioButton radioButton_main_module;
        private System.Windows.Forms.RadioButton radioButton_IO_module;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label_test_output2;
        private System.Windows.Forms.Label label_test_output1;
        private System.Windows.Forms.CheckBox checkBox_safety_element;
        private System.Windows.Forms.TextBox textBox_newname1;
        private System.Windows.Forms.TextBox textBox_newname2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// The KeyPress blocker, the TextChanged filter and ContainsForbiddenCharacters all read
        /// this one array. The tooltip texts spell the characters out separately and do not follow
        /// changes made here.
        /// </summary>
        private readonly char[] forbiddenChars = new char[] { '.', '[', ']', '?', '$' }; // 不允许的符号
    }
}
