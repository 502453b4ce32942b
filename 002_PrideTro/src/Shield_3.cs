/*
 * A dialog that edits a Shield_3Attributes object for three channels. Each channel has an ON-OFF
 * flag, an OFF-ON flag and an optional test output pin, and the object also holds a module type, a
 * safety flag and three custom names. SetShield_3 is meant to run before the form is shown: it
 * stores the object and the list of pins already in use, then pushes the object's values into the
 * controls. Every control handler writes straight back into that same object and bumps the change
 * counter, so the caller's object is the shared state. OK checks the test output choices before
 * closing, and a Cancel close compares change with the object's Change before discarding.
 * Getcustname reads the three names afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PrideTro.Properties;
using DORROVAN;
namespace PrideTro
{
    public class Shield_3 : Form
    {
        /// <summary>
        /// 窗口的内部参数。对外窗口参数使用m_currShield_3Attributes变量
        /// </summary>
        string customname1 = global::PrideTro.Properties.HardResource.mutingSensor1IO;
        string customname2 = global::PrideTro.Properties.HardResource.mutingSensor2IO;
        string customname3 = global::PrideTro.Properties.HardResource.mutingSensor3IO;
        /// <summary>
        /// Incremented by every handler, including those raised while SetShield_3 fills the
        /// controls. Shield_3_Closing compares it with m_currShield_3Attributes.Change to decide
        /// whether edits exist. It counts events, not net differences, so checking and then
        /// unchecking a box counts as two changes.
        /// </summary>
        public int change = 0;
        /// <summary>
        /// Object passed to SetShield_3. Handlers write into it directly, so it must be set before
        /// any control event fires.
        /// </summary>
        public Shield_3Attributes m_currShield_3Attributes;
        /// <summary>
        /// Test output pin indexes treated as taken; button_ok rejects a chosen combo index that
        /// appears in this list. Only SetShield_3 assigns it.
        /// </summary>
        List<int> usedtopinid;
        /// <summary>
        /// Characters that the name boxes' KeyPress handler blocks and their TextChanged handler
        /// strips out.
        /// </summary>
        private readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };
        #region 构造函数
        public Shield_3()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs when the form is first shown, normally after SetShield_3 has filled the controls.
        /// It makes the visibility of each test output label and combo match its checkbox,
        /// whichever CheckedChanged events did or did not fire before the form was shown.
        /// </summary>
        private void Shield_3_Load(object sender, EventArgs e)
        {
            // In run mode the whole panel is disabled. Because panel1 also holds the OK and Cancel
            // buttons, those are disabled too, and the dialog becomes read-only.
            if (global::DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
            {
                this.panel1.Enabled = false;
            }
            else
            {
                this.panel1.Enabled = true;
            }

            if (this.checkBox_test_output1.Checked == true)
            {
                this.label_test_output1.Visible = true;
                this.comboBox_test_output1.Visible = true;
            }
            else
            {
                this.label_test_output1.Visible = false;
                this.comboBox_test_output1.Visible = false;
            }


            if (this.checkBox_test_output2.Checked == true)
            {
                this.label_test_output2.Visible = true;
                this.comboBox_test_output2.Visible = true;
            }
            else
            {
                this.label_test_output2.Visible = false;
                this.comboBox_test_output2.Visible = false;
            }


            if (this.checkBox_test_output3.Checked == true)
            {
                this.label_test_output3.Visible = true;
                this.comboBox_test_output3.Visible = true;
            }
            else
            {
                this.label_test_output3.Visible = false;
                this.comboBox_test_output3.Visible = false;
            }



        }
        #endregion

        #region 界面变化函数
        /// <summary>
        /// Each CheckedChanged handler maps its box state to the enable or disable value of one
        /// field and counts one change. SetShield_3 raises these handlers too, whenever it actually
        /// flips a box.
        /// </summary>
        private void checkBox_ON_OFF1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_ON_OFF1.Checked == true)
            {

                this.m_currShield_3Attributes.On_off1 = (int)Shield_3Attributes.ON_OFF.eEable;
            }
            else
            {

                this.m_currShield_3Attributes.On_off1 = (int)Shield_3Attributes.ON_OFF.eDisable;
            }
        }

        private void checkBox_OFF_ON1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_OFF_ON1.Checked == true)
            {

                this.m_currShield_3Attributes.Off_on1 = (int)Shield_3Attributes.OFF_ON.eEable;
            }
            else
            {

                this.m_currShield_3Attributes.Off_on1 = (int)Shield_3Attributes.OFF_ON.eDisable;
            }
        }

        /// <summary>
        /// Unchecking clears both the combo selection and ArrTstOutPinId[0] to -1, so a disabled
        /// test output keeps no pin. If a pin was selected, setting SelectedIndex to -1 also raises
        /// the combo handler, which writes -1 again and adds one more change.
        /// </summary>
        private void checkBox_test_output1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_test_output1.Checked == true)
            {
                this.label_test_output1.Visible = true;
                this.comboBox_test_output1.Visible = true;
                this.m_currShield_3Attributes.Test_output1 = (int)Shield_3Attributes.TEST.eEable;
            }
            else
            {
                this.label_test_output1.Visible = false;
                this.comboBox_test_output1.Visible = false;
                this.comboBox_test_output1.SelectedIndex = -1;
                this.m_currShield_3Attributes.ArrTstOutPinId[0] = -1;
                this.m_currShield_3Attributes.Test_output1 = (int)Shield_3Attributes.TEST.eDisable;
            }
        }

        private void checkBox_ON_OFF2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_ON_OFF2.Checked == true)
            {
                this.m_currShield_3Attributes.On_off2 = (int)Shield_3Attributes.ON_OFF.eEable;
            }
            else
            {
                this.m_currShield_3Attributes.On_off2 = (int)Shield_3Attributes.ON_OFF.eDisable;
            }
        }

        private void checkBox_OFF_ON2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_OFF_ON2.Checked == true)
            {
                this.m_currShield_3Attributes.Off_on2 = (int)Shield_3Attributes.OFF_ON.eEable;
            }
            else
            {
                this.m_currShield_3Attributes.Off_on2 = (int)Shield_3Attributes.OFF_ON.eDisable;
            }
        }

        /// <summary>
        /// Same pattern as channel 1, using index 1 of ArrTstOutPinId.
        /// </summary>
        private void checkBox_test_output2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_test_output2.Checked == true)
            {
                this.label_test_output2.Visible = true;
                this.comboBox_test_output2.Visible = true;
                this.m_currShield_3Attributes.Test_output2 = (int)Shield_3Attributes.TEST.eEable;
            }
            else
            {
                this.label_test_output2.Visible = false;
                this.comboBox_test_output2.Visible = false;
                this.comboBox_test_output2.SelectedIndex = -1;
                this.m_currShield_3Attributes.ArrTstOutPinId[1] = -1;
                this.m_currShield_3Attributes.Test_output2 = (int)Shield_3Attributes.TEST.eDisable;
            }
        }

        private void checkBox_ON_OFF3_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_ON_OFF3.Checked == true)
            {
                this.m_currShield_3Attributes.On_off3 = (int)Shield_3Attributes.ON_OFF.eEable;
            }
            else
            {
                this.m_currShield_3Attributes.On_off3 = (int)Shield_3Attributes.ON_OFF.eDisable;
            }
        }

        private void checkBox_OFF_ON3_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_OFF_ON3.Checked == true)
            {
                this.m_currShield_3Attributes.Off_on3 = (int)Shield_3Attributes.OFF_ON.eEable;
            }
            else
            {
                this.m_currShield_3Attributes.Off_on3 = (int)Shield_3Attributes.OFF_ON.eDisable;
            }
        }

        /// <summary>
        /// Same pattern as channel 1, using index 2 of ArrTstOutPinId.
        /// </summary>
        private void checkBox_test_output3_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_test_output3.Checked == true)
            {
                this.label_test_output3.Visible = true;
                this.comboBox_test_output3.Visible = true;
                this.m_currShield_3Attributes.Test_output3 = (int)Shield_3Attributes.TEST.eEable;
            }
            else
            {
                this.label_test_output3.Visible = false;
                this.comboBox_test_output3.Visible = false;
                this.comboBox_test_output3.SelectedIndex = -1;
                this.m_currShield_3Attributes.ArrTstOutPinId[2] = -1;
                this.m_currShield_3Attributes.Test_output3 = (int)Shield_3Attributes.TEST.eDisable;
            }
        }
        #endregion

        #region 函数接口
        /// <param name="S3attri">引用对象</param>
        public void SetShield_3(Shield_3Attributes S3attri, string[] rename,List<int>sctopinid)
        {
            // rename needs at least three entries, and sctopinid is kept as the same list object.
            // The attributes object is stored first because each Checked, SelectedIndex or Text
            // assignment below can raise a handler that writes into m_currShield_3Attributes.
            this.m_currShield_3Attributes = S3attri;
            this.usedtopinid = sctopinid;
            if (S3attri.On_off1 == (int)Shield_3Attributes.ON_OFF.eEable)
            {
                checkBox_ON_OFF1.Checked = true;
            }
            else
            {
                checkBox_ON_OFF1.Checked = false;
            }
            if (S3attri.Off_on1 == (int)Shield_3Attributes.OFF_ON.eEable)
            {
                checkBox_OFF_ON1.Checked = true;
            }
            else
            {
                checkBox_OFF_ON1.Checked = false;
            }
            if (S3attri.Test_output1 == (int)Shield_3Attributes.TEST.eEable)
            {
                checkBox_test_output1.Checked = true;
            }
            else
            {
                checkBox_test_output1.Checked = false;
            }

            // Module type is applied before the combo indexes because the radio handlers rebuild
            // the combo item lists: four pins for the root module, two otherwise. For example, a
            // non-root object with ArrTstOutPinId[0] = 3 gets that id reset to -1 by the IO
            // handler before it is read below, so the combo ends up with no selection rather than
            // an index past its two items.
            if (S3attri.ModuleType == (int)Shield_3Attributes.MODULE.eRoot)
            {
                //主模块或者非主模块
                this.radioButton_main_module.Checked = true;
                this.radioButton_IO_module.Checked = false;
            }
            else
            {
                this.radioButton_main_module.Checked = false;
                this.radioButton_IO_module.Checked = true;
            }

            // The stored pin id is the combo index itself: 0 to 3 for the root module, 0 to 1
            // otherwise, and -1 for none.
            if (S3attri.ArrTstOutPinId[0] == -1)
            {
                comboBox_test_output1.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output1.SelectedIndex = S3attri.ArrTstOutPinId[0];
            }
            if (S3attri.On_off2 == (int)Shield_3Attributes.ON_OFF.eEable)
            {
                checkBox_ON_OFF2.Checked = true;
            }
            else
            {
                checkBox_ON_OFF2.Checked = false;
            }
            if (S3attri.Off_on2 == (int)Shield_3Attributes.OFF_ON.eEable)
            {
                checkBox_OFF_ON2.Checked = true;
            }
            else
            {
                checkBox_OFF_ON2.Checked = false;
            }
            if (S3attri.Test_output2 == (int)Shield_3Attributes.TEST.eEable)
            {
                checkBox_test_output2.Checked = true;
            }
            else
            {
                checkBox_test_output2.Checked = false;
            }

            if (S3attri.ArrTstOutPinId[1] == -1)
            {
                comboBox_test_output2.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output2.SelectedIndex = S3attri.ArrTstOutPinId[1];
            }
            if (S3attri.On_off3 == (int)Shield_3Attributes.ON_OFF.eEable)
            {
                checkBox_ON_OFF3.Checked = true;
            }
            else
            {
                checkBox_ON_OFF3.Checked = false;
            }
            if (S3attri.Off_on3 == (int)Shield_3Attributes.OFF_ON.eEable)
            {
                checkBox_OFF_ON3.Checked = true;
            }
            else
            {
                checkBox_OFF_ON3.Checked = false;
            }
            if (S3attri.Test_output3 == (int)Shield_3Attributes.TEST.eEable)
            {
                checkBox_test_output3.Checked = true;
            }
            else
            {
                checkBox_test_output3.Checked = false;
            }

            if (S3attri.ArrTstOutPinId[2] == -1)
            {
                comboBox_test_output3.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output3.SelectedIndex = S3attri.ArrTstOutPinId[2];
            }

            if (S3attri.SafetyType == (int)Shield_3Attributes.SAFETY.eEable)
            {
                //安全设备
                this.checkBox_safety_element.Checked = true;
            }
            else
            {
                this.checkBox_safety_element.Checked = false;
            }
            
            // These assignments go through the shared TextChanged handler, so any forbidden
            // characters in the passed names are removed here as well.
            textBox_newname1.Text = rename[0];
            textBox_newname2.Text = rename[1];
            textBox_newname3.Text = rename[2];
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// Only a Cancel result is examined, so an OK result closes without a prompt. If change
        /// differs from the object's Change, answering No cancels the close and keeps the dialog
        /// open.
        /// </summary>
        private void Shield_3_Closing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Cancel)
            {
                if (this.change != m_currShield_3Attributes.Change)
                {
                    if (System.Windows.Forms.MessageBox.Show(global::PrideTro.Properties.HardResource.abandonChange, global::PrideTro.Properties.HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Switching modules raises both radio handlers, one for the button losing its check and
        /// one for the button gaining it. Each handler clears and refills all three combos, so the
        /// two must agree on which item list goes with which module type. Clearing removes every
        /// item, so the visible selection is lost.
        /// </summary>
        private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            this.comboBox_test_output1.Items.Clear();
            this.comboBox_test_output2.Items.Clear();
            this.comboBox_test_output3.Items.Clear();
            if (this.radioButton_main_module.Checked == true)
            {
                //主模块
                this.m_currShield_3Attributes.ModuleType = (int)Shield_3Attributes.MODULE.eRoot;
                this.comboBox_test_output1.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                this.comboBox_test_output2.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                this.comboBox_test_output3.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
            }
            else
            {
                //非主模块
                this.m_currShield_3Attributes.ModuleType = (int)Shield_3Attributes.MODULE.eNonRoot;
                this.comboBox_test_output1.Items.AddRange(new object[] { "TO1", "TO2" });
                this.comboBox_test_output2.Items.AddRange(new object[] { "TO1", "TO2" });
                this.comboBox_test_output3.Items.AddRange(new object[] { "TO1", "TO2" });

                // Indexes 2 and 3 (TO3 and TO4) do not exist in the two-pin list, so any such id
                // is set to -1. Ids 0 and 1 are left unchanged here.
                if (this.m_currShield_3Attributes.ArrTstOutPinId[0] > 1)
                {
                    this.m_currShield_3Attributes.ArrTstOutPinId[0] = -1;
                }
                if (this.m_currShield_3Attributes.ArrTstOutPinId[1] > 1)
                {
                    this.m_currShield_3Attributes.ArrTstOutPinId[1] = -1;
                }
                if (this.m_currShield_3Attributes.ArrTstOutPinId[2] > 1)
                {
                    this.m_currShield_3Attributes.ArrTstOutPinId[2] = -1;
                }

                
              
            }
        }

        /// <summary>
        /// Mirror of the main module handler, keyed on the other button. Its non-root branch
        /// applies the same two-pin limit to the stored ids.
        /// </summary>
        private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            this.comboBox_test_output1.Items.Clear();
            this.comboBox_test_output2.Items.Clear();
            this.comboBox_test_output3.Items.Clear();
            if (this.radioButton_IO_module.Checked == true)
            {
                //非主模块
                this.m_currShield_3Attributes.ModuleType = (int)Shield_3Attributes.MODULE.eNonRoot;
                this.comboBox_test_output1.Items.AddRange(new object[] { "TO1", "TO2" });
                this.comboBox_test_output2.Items.AddRange(new object[] { "TO1", "TO2" });
                this.comboBox_test_output3.Items.AddRange(new object[] { "TO1", "TO2" });
                if (this.m_currShield_3Attributes.ArrTstOutPinId[0] > 1)
                {
                    this.m_currShield_3Attributes.ArrTstOutPinId[0] = -1;
                }
                if (this.m_currShield_3Attributes.ArrTstOutPinId[1] > 1)
                {
                    this.m_currShield_3Attributes.ArrTstOutPinId[1] = -1;
                }
                if (this.m_currShield_3Attributes.ArrTstOutPinId[2] > 1)
                {
                    this.m_currShield_3Attributes.ArrTstOutPinId[2] = -1;
                }
            }
            else
            {
                //主模块
                this.m_currShield_3Attributes.ModuleType = (int)Shield_3Attributes.MODULE.eRoot;
                this.comboBox_test_output1.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                this.comboBox_test_output2.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                this.comboBox_test_output3.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
            }
        }

        /// <summary>
        /// The combo index is stored as the pin id, so an empty selection stores -1.
        /// </summary>
        private void comboBox_test_output1_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currShield_3Attributes.ArrTstOutPinId[0] = this.comboBox_test_output1.SelectedIndex;
        }

        private void comboBox_test_output2_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currShield_3Attributes.ArrTstOutPinId[1] = this.comboBox_test_output2.SelectedIndex;
        }

        private void comboBox_test_output3_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            this.m_currShield_3Attributes.ArrTstOutPinId[2] = this.comboBox_test_output3.SelectedIndex;
        }
        /// <summary>
        /// Checks the three channels in order and returns at the first problem, leaving the dialog
        /// open. An enabled test output needs a selected pin whose index is not in usedtopinid.
        /// Channels whose test output is unchecked are skipped. Only when every check passes does
        /// setting DialogResult to OK close the modal dialog.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            //添加逻辑，测试输出勾选选框时，输出类型值不能为空
            //测试输出这里需要设置不能用同一个输出
            if (checkBox_test_output1.Checked == true)
            {
                if (comboBox_test_output1.SelectedItem == null)
                {
                    MessageBox.Show(global::PrideTro.Properties.HardResource.testNoEmpty1);
                    return;
                }
                // Example: usedtopinid holds 1 and TO2, at index 1, is chosen here. The
                // notestoutpin message is shown and the dialog stays open.
                if (usedtopinid.Contains(comboBox_test_output1.SelectedIndex))
                {
                    MessageBox.Show(global::PrideTro.Properties.HardResource.notestoutpin);
                    return;
                }
            }
            if (checkBox_test_output2.Checked == true)
            {
                if (comboBox_test_output2.SelectedItem == null)
                {
                    MessageBox.Show(global::PrideTro.Properties.HardResource.testNoEmpty1);
                    return;
                }
                if (usedtopinid.Contains(comboBox_test_output2.SelectedIndex))
                {
                    MessageBox.Show(global::PrideTro.Properties.HardResource.notestoutpin);
                    return;
                }
            }
            if (checkBox_test_output3.Checked == true)
            {
                if (comboBox_test_output3.SelectedItem == null)
                {
                    MessageBox.Show(global::PrideTro.Properties.HardResource.testNoEmpty1);
                    return;
                }
                if (usedtopinid.Contains(comboBox_test_output3.SelectedIndex))
                {
                    MessageBox.Show(global::PrideTro.Properties.HardResource.notestoutpin);
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_safety_element.Checked == true)
            {
                this.m_currShield_3Attributes.SafetyType = (int)Shield_3Attributes.SAFETY.eEable;
            }
            else
            {
                this.m_currShield_3Attributes.SafetyType = (int)Shield_3Attributes.SAFETY.eDisable;
            }
        }
        #endregion

        /// <summary>
        /// One TextChanged handler serves all three name boxes, as wired in InitializeComponent, so
        /// sender decides which box is cleaned. KeyPress already blocks typed forbidden characters,
        /// so this handler mainly catches pasted text or text assigned in code.
        /// </summary>
        private void textBox_newname1_TextChanged(object sender, EventArgs e)
        {
            change++;
            var textbx = sender as TextBox;

            if (textbx != null && ContainsForbiddenCharacters(textbx.Text))
            {
                // 保存光标和选择状态

                int savedStart = textbx.SelectionStart;
                int savedLength = textbx.SelectionLength;

                // 新建字符串过滤禁止字符

                string cleaned = new string(textbx.Text
                    .Where(c => !forbiddenChars.Contains(c))
                    .ToArray());

                // 更新文本并恢复光标

                textbx.Text = cleaned;
                // Assigning Text above raises TextChanged again. The cleaned text has no forbidden
                // characters, so that nested call only adds a change. Example: "ab.c" with the
                // caret at 4 becomes "abc", and the caret is clamped to 3, the new length.
                textbx.SelectionStart = savedStart > cleaned.Length ?

                        cleaned.Length : savedStart;
                textbx.SelectionLength = savedLength;
                // If the text held nothing but forbidden characters, such as a pasted "..", the
                // box is now empty, and the empty-name message is shown instead of the removal
                // notice.
                if (textbx.Text == string.Empty)
                {

                    ShowErrorToolTip("自定义名称不能为空 ", textbx);
                }
                else
                {

                    ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textbx);
                }
            }
        }
        /// <summary>
        /// Builds the three names from the boxes and substitutes the resource default for any box
        /// that is empty. Whitespace-only text counts as a name and is returned unchanged.
        /// </summary>
        public string[] Getcustname( )
        {
          string[]  arrname =new string[3];

            if (textBox_newname1.Text == "")

            {
                arrname[0] = customname1;

            }
            else
            {
                arrname[0] = textBox_newname1.Text;

            }
          
            if (textBox_newname2.Text == "")

            {
                arrname[1] = customname2;

            }
            else
            {
                arrname[1] = textBox_newname2.Text;
            }
          
            if (textBox_newname3.Text == "")
            {
                arrname[2] = customname3;

            }
            else
            {
                arrname[2] = textBox_newname3.Text;
            }
            return arrname;
        }



        /// <summary>
        /// Null or empty input counts as having no forbidden characters. Otherwise the method
        /// returns true at the first forbidden character it finds.
        /// </summary>
        private bool ContainsForbiddenCharacters(string input)
        {
            if (string.IsNullOrEmpty(input)) return false;

            foreach (char ch in forbiddenChars)

            {
                if (input.Contains(ch)) return true;
            }

            return false;

        }
        /// <summary>
        /// 显示带错误样式的 ToolTip

        /// </summary>

        private void ShowErrorToolTip(string message, Control control)

        {
            // A new ToolTip is created on every call. Show places it 50 pixels above the control's
            // top-left corner and hides it after 1500 ms.
            var tooltip = new ToolTip()

            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"

            };
            tooltip.Show(message, control, 0, -50, 1500);


        }
        /// <summary>
        /// Shared KeyPress handler for the three name boxes. Marking the key as handled drops a
        /// forbidden character before it reaches the text. Control keys such as Backspace are not
        /// in the list, so they pass through.
        /// </summary>
        private void textBox_newname1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)

            {
                e.Handled = true; // 阻止输入字符
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose(true), then lets the base
        /// Form release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. Each combo starts with four resource items, which the radio handlers
        /// later replace. OK has no DialogResult and closes only through button_ok_Click, while
        /// Cancel carries DialogResult.Cancel and closes directly. All three name boxes share the
        /// newname1 TextChanged and KeyPress handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Shield_3));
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_newname3 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_newname1 = new System.Windows.Forms.TextBox();
            this.textBox_newname2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
            this.label_test_output3 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_test_output3 = new System.Windows.Forms.ComboBox();
            this.checkBox_ON_OFF3 = new System.Windows.Forms.CheckBox();
            this.checkBox_OFF_ON3 = new System.Windows.Forms.CheckBox();
            this.checkBox_test_output3 = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.textBox_newname3);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.textBox_newname1);
            this.panel1.Controls.Add(this.textBox_newname2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.checkBox_safety_element);
            this.panel1.Controls.Add(this.label_test_output3);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.comboBox_test_output3);
            this.panel1.Controls.Add(this.checkBox_ON_OFF3);
            this.panel1.Controls.Add(this.checkBox_OFF_ON3);
            this.panel1.Controls.Add(this.checkBox_test_output3);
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
            // textBox_newname3
            // 
            resources.ApplyResources(this.textBox_newname3, "textBox_newname3");
            this.textBox_newname3.Name = "textBox_newname3";
            this.textBox_newname3.TextChanged += new System.EventHandler(this.textBox_newname1_TextChanged);
            this.textBox_newname3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname1_KeyPress);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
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
            // label_test_output3
            // 
            resources.ApplyResources(this.label_test_output3, "label_test_output3");
            this.label_test_output3.Name = "label_test_output3";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBox_test_output3
            // 
            resources.ApplyResources(this.comboBox_test_output3, "comboBox_test_output3");
            this.comboBox_test_output3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_test_output3.FormattingEnabled = true;
            this.comboBox_test_output3.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output3.Items"),
            resources.GetString("comboBox_test_output3.Items1"),
            resources.GetString("comboBox_test_output3.Items2"),
            resources.GetString("comboBox_test_output3.Items3")});
            this.comboBox_test_output3.Name = "comboBox_test_output3";
            this.comboBox_test_output3.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output3_SelectedIndexChanged);
            // 
            // checkBox_ON_OFF3
            // 
            resources.ApplyResources(this.checkBox_ON_OFF3, "checkBox_ON_OFF3");
            this.checkBox_ON_OFF3.Name = "checkBox_ON_OFF3";
            this.checkBox_ON_OFF3.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF3.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF3_CheckedChanged);
            // 
            // checkBox_OFF_ON3
            // 
            resources.ApplyResources(this.checkBox_OFF_ON3, "checkBox_OFF_ON3");
            this.checkBox_OFF_ON3.Name = "checkBox_OFF_ON3";
            this.checkBox_OFF_ON3.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON3.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON3_CheckedChanged);
            // 
            // checkBox_test_output3
            // 
            resources.ApplyResources(this.checkBox_test_output3, "checkBox_test_output3");
            this.checkBox_test_output3.Name = "checkBox_test_output3";
            this.checkBox_test_output3.UseVisualStyleBackColor = true;
            this.checkBox_test_output3.CheckedChanged += new System.EventHandler(this.checkBox_test_output3_CheckedChanged);
            // 
            // Shield_3
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Shield_3";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Shield_3_Closing);
            this.Load += new System.EventHandler(this.Shield_3_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_test_output2;
        private System.Windows.Forms.Label label_test_output1;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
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
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_test_output3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_test_output3;
        private System.Windows.Forms.CheckBox checkBox_ON_OFF3;
        private System.Windows.Forms.CheckBox checkBox_OFF_ON3;
        private System.Windows.Forms.CheckBox checkBox_test_output3;
        private System.Windows.Forms.CheckBox checkBox_safety_element;
        private System.Windows.Forms.TextBox textBox_newname3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_newname1;
        private System.Windows.Forms.TextBox textBox_newname2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        #endregion
    }
}
