/*
 * Edits the settings of one four-channel element in a modal Windows Forms dialog. Each channel has
 * an ON-OFF flag, an OFF-ON flag and an optional test output with its pin, and the element also
 * has a module type, a safety flag and four custom names. SetShield_4 stores the attributes object
 * and pushes its values into the controls. From then on, each control handler writes straight into
 * that stored object and increments the change counter, so edits land as they happen rather than
 * on OK. Load hides unused pin selectors and locks the panel in run mode; OK checks the chosen
 * pins against the pins already in use, and Getcustname returns the names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrideTro.Properties;
using BGGraph = DORROVAN.BGGraph;
using GraphMode = DORROVAN.GraphMode;
using System.Linq;
using PrideTro;

namespace PrideTro
{
    public class Shield_4 : Form
    {
        /// <summary>
        /// Counts every edit made through a handler, including those fired while SetShield_4 fills
        /// the controls. Shield_4_Closing compares it with the Change value on the attributes
        /// object to decide whether to ask before discarding.
        /// </summary>
        public int change;
        /// <summary>
        /// The attributes being edited. It must be assigned, through SetShield_4, before any
        /// control handler runs, because every handler writes into it without a null check.
        /// </summary>
        public Shield_4Attributes m_currShield_4Attributes;
        /// <summary>
        /// Combo indices of test-output pins that are already taken, as supplied by the caller of
        /// SetShield_4. button_ok_Click rejects any enabled test output whose index is in this
        /// list.
        /// </summary>
        private List<int> usedtopinid;

        private IContainer components = null;
        private Label label_test_output3;
        private Label label3;
        private ComboBox comboBox_test_output3;
        private CheckBox checkBox_ON_OFF3;
        private CheckBox checkBox_OFF_ON3;
        private CheckBox checkBox_test_output3;
        private Label label_test_output2;
        private Label label_test_output1;
        private Button button_cancel;
        private Button button_ok;
        private Label label1;
        private ComboBox comboBox_test_output2;
        private Label label2;
        private ComboBox comboBox_test_output1;
        private CheckBox checkBox_ON_OFF1;
        private CheckBox checkBox_OFF_ON1;
        private CheckBox checkBox_ON_OFF2;
        private CheckBox checkBox_OFF_ON2;
        private CheckBox checkBox_test_output1;
        private CheckBox checkBox_test_output2;
        private RadioButton radioButton_main_module;
        private RadioButton radioButton_IO_module;
        private Panel panel1;
        private Label label_test_output4;
        private ComboBox comboBox_test_output4;
        private Label label4;
        private CheckBox checkBox_ON_OFF4;
        private CheckBox checkBox_OFF_ON4;
        private CheckBox checkBox_test_output4;
        private CheckBox checkBox_safety_element;
        private TextBox textBox_newname3;
        private TextBox textBox_newname4;
        private Label label7;
        private Label label8;
        private TextBox textBox_newname1;
        private TextBox textBox_newname2;
        private Label label5;
        private Label label6;
       
        /// <summary>
        /// Fallback names that Getcustname returns for any name box left empty.
        /// </summary>
        private string customname1 = HardResource.mutingSensor1IO;
        private string customname2 = HardResource.mutingSensor2IO;
        private string customname3 = HardResource.mutingSensor3IO;
        private string customname4 = HardResource.mutingSensor4IO;

        public Shield_4()
        {
            InitializeComponent();
        }

        private void Shield_4_Load(object sender, EventArgs e)
        {
            // In MODE_RUN the whole panel is disabled. Because button_ok and button_cancel are
            // children of panel1, they are disabled as well.
            bool flag = BGGraph.s_mode == GraphMode.MODE_RUN;
            if (flag)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
            
            // Visibility is synced here because the test-output handlers only run when a checkbox
            // actually changes. A checkbox that SetShield_4 left at its designer value would
            // otherwise keep its pin label and combo in the wrong visibility state.
            bool flag2 = checkBox_test_output1.Checked;
            if (flag2)
            {
                label_test_output1.Visible = true;
                comboBox_test_output1.Visible = true;
            }
            else
            {
                label_test_output1.Visible = false;
                comboBox_test_output1.Visible = false;
            }
            bool flag3 = checkBox_test_output2.Checked;
            if (flag3)
            {
                label_test_output2.Visible = true;
                comboBox_test_output2.Visible = true;
            }
            else
            {
                label_test_output2.Visible = false;
                comboBox_test_output2.Visible = false;
            }
            bool flag4 = checkBox_test_output3.Checked;
            if (flag4)
            {
                label_test_output3.Visible = true;
                comboBox_test_output3.Visible = true;
            }
            else
            {
                label_test_output3.Visible = false;
                comboBox_test_output3.Visible = false;
            }
            bool flag5 = checkBox_test_output4.Checked;
            if (flag5)
            {
                label_test_output4.Visible = true;
                comboBox_test_output4.Visible = true;
            }
            else
            {
                label_test_output4.Visible = false;
                comboBox_test_output4.Visible = false;
            }
        }

        /// <summary>
        /// The ON-OFF and OFF-ON handlers all follow one pattern: the checkbox state maps to 1 when
        /// checked and 0 when not, written to the matching field for that channel. They run on user
        /// clicks and also when SetShield_4 changes a checkbox.
        /// </summary>
        private void checkBox_ON_OFF1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            bool @checked = checkBox_ON_OFF1.Checked;
            if(@checked)
            {
                m_currShield_4Attributes.On_off1 = 1;
            }
            else
            {
                m_currShield_4Attributes.On_off1 = 0;
            }
        }

        /// <summary>
        /// Same 1/0 mapping as the ON-OFF handler, stored in the channel 1 OFF-ON field.
        /// </summary>
        private void checkBox_OFF_ON1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            bool @checked = checkBox_OFF_ON1.Checked;
            if (@checked)
            {
                m_currShield_4Attributes.Off_on1 = 1;
            }
            else
            {
                m_currShield_4Attributes.Off_on1 = 0;
            }
        }
        /// <summary>
        /// Checking shows the pin selector and sets the flag. Unchecking hides it and clears the
        /// selection and slot 0 of ArrTstOutPinId to -1, so a hidden channel never keeps a stale
        /// pin that the OK validation would skip.
        /// </summary>
        private void checkBox_test_output1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            bool @checked = checkBox_test_output1.Checked;
            if (@checked)
            {
                label_test_output1.Visible = true;
                comboBox_test_output1.Visible = true;
                m_currShield_4Attributes.Test_output1 = 1;
            }
            else
            {
                label_test_output1.Visible = false;
                comboBox_test_output1.Visible = false;
                // Setting -1 also fires the combo's SelectedIndexChanged when the index was set,
                // which writes -1 to the same slot. The explicit write on the next line also
                // covers the case where the combo was already at -1.
                comboBox_test_output1.SelectedIndex = -1;
                m_currShield_4Attributes.ArrTstOutPinId[0] = -1;
                
                m_currShield_4Attributes.Test_output1 = 0;
            }
        }

        /// <summary>
        /// Channel 2 ON-OFF flag, using the same 1/0 mapping as channel 1.
        /// </summary>
        private void checkBox_ON_OFF2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            bool @checked = checkBox_ON_OFF2.Checked;
            if (@checked)
            {
                m_currShield_4Attributes.On_off2 = 1;
            }
            else
            {
                m_currShield_4Attributes.On_off2 = 0;
            }
        }

        private void checkBox_OFF_ON2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            bool @checked = checkBox_OFF_ON2.Checked;
            if (@checked)
            {
                m_currShield_4Attributes.Off_on2 = 1;
            }
            else
            {
                m_currShield_4Attributes.Off_on2 = 0;
            }
        }
        /// <summary>
        /// Channel 2 version of the test-output toggle. Unchecking resets slot 1 of ArrTstOutPinId
        /// to -1 and hides the selector.
        /// </summary>
        private void checkBox_test_output2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            bool @checked = checkBox_test_output2.Checked;
            if (@checked)
            {
                label_test_output2.Visible = true;
                comboBox_test_output2.Visible = true;
                m_currShield_4Attributes.Test_output2 = 1;
            }
            else
            {
                label_test_output2.Visible = false;
                comboBox_test_output2.Visible = false;
                comboBox_test_output2.SelectedIndex = -1;
                m_currShield_4Attributes.ArrTstOutPinId[1] = -1;
               
                m_currShield_4Attributes.Test_output2 = 0;
            }
        }

        /// <summary>
        /// Channel 3 ON-OFF flag, 1 when checked and 0 otherwise.
        /// </summary>
        private void checkBox_ON_OFF3_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            bool @checked = checkBox_ON_OFF3.Checked;
            if (@checked)
            {
                m_currShield_4Attributes.On_off3 = 1;
            }
            else
            {
                m_currShield_4Attributes.On_off3 = 0;
            }
        }

        private void checkBox_OFF_ON3_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            bool @checked = checkBox_OFF_ON3.Checked;
            if (@checked)
            {
                m_currShield_4Attributes.Off_on3 = 1;
            }
            else
            {
                m_currShield_4Attributes.Off_on3 = 0;
            }
        }
        /// <summary>
        /// Channel 3 test-output toggle. Unchecking clears slot 2, the same way channels 1 and 2
        /// clear slots 0 and 1.
        /// </summary>
        private void checkBox_test_output3_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            bool @checked = checkBox_test_output3.Checked;
            if (@checked)
            {
                label_test_output3.Visible = true;
                comboBox_test_output3.Visible = true;
                m_currShield_4Attributes.Test_output3 = 1;
            }
            else
            {
                label_test_output3.Visible = false;
                comboBox_test_output3.Visible = false;
                comboBox_test_output3.SelectedIndex = -1;
                m_currShield_4Attributes.ArrTstOutPinId[2] = -1;
               
                m_currShield_4Attributes.Test_output3 = 0;
            }
        }

        /// <summary>
        /// Channel 4 ON-OFF flag, 1 when checked and 0 otherwise.
        /// </summary>
        private void checkBox_ON_OFF4_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            bool @checked = checkBox_ON_OFF4.Checked;
            if (@checked)
            {
                m_currShield_4Attributes.On_off4 = 1;
            }
            else
            {
                m_currShield_4Attributes.On_off4 = 0;
            }
        }

        private void checkBox_OFF_ON4_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            bool @checked = checkBox_OFF_ON4.Checked;
            if (@checked)
            {
                m_currShield_4Attributes.Off_on4 = 1;
            }
            else
            {
                m_currShield_4Attributes.Off_on4 = 0;
            }
        }
        /// <summary>
        /// Channel 4 test-output toggle. Unchecking resets slot 3 of ArrTstOutPinId to -1.
        /// </summary>
        private void checkBox_test_output4_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            bool @checked = checkBox_test_output4.Checked;
            if (@checked)
            {
                label_test_output4.Visible = true;
                comboBox_test_output4.Visible = true;
                m_currShield_4Attributes.Test_output4 = 1;
            }
            else
            {
                label_test_output4.Visible = false;
                comboBox_test_output4.Visible = false;
                comboBox_test_output4.SelectedIndex = -1;
                m_currShield_4Attributes.ArrTstOutPinId[3] = -1;
                
                m_currShield_4Attributes.Test_output4 = 0;
            }
        }
        /// <summary>
        /// Loads an attributes object, the in-use pin list and four names (rename must hold at
        /// least four entries) into the controls. Setting Checked or SelectedIndex fires the
        /// matching handler whenever the value actually changes, so the handlers write the same
        /// values back and increment change.
        /// </summary>
        public void SetShield_4(Shield_4Attributes S4attri, string[] rename, List<int> sctopinid)
        {
            // This must be assigned first. The control assignments below trigger handlers that
            // write into m_currShield_4Attributes, and those writes must go to the new object.
            this.m_currShield_4Attributes = S4attri;
            this.usedtopinid = sctopinid;
            bool flag = S4attri.On_off1 == 1;
            if (flag)
            {
                checkBox_ON_OFF1.Checked = true;
            }
            else
            {
                checkBox_ON_OFF1.Checked = false;
            }
            bool flag2 = S4attri.Off_on1 == 1;
            if (flag2)
            {
                checkBox_OFF_ON1.Checked = true;
            }
            else
            {
                checkBox_OFF_ON1.Checked = false;
            }
            bool flag3 = S4attri.Test_output1 == 1;
            if (flag3)
            {
                checkBox_test_output1.Checked = true;
            }
            else
            {
                checkBox_test_output1.Checked = false;
            }
            // The module radios are set before the pin combos for channels 1 to 4 get their
            // indices. Any refill of the item lists by the radio handlers therefore happens first,
            // including the reset of slots above 1 for the IO module. Both radios live in panel1,
            // so checking one unchecks the other, and both handlers then fire.
            if (S4attri.ModuleType == 0)
            {
                this.radioButton_main_module.Checked = true;
                this.radioButton_IO_module.Checked = false;
            }
            else
            {
                this.radioButton_main_module.Checked = false;
                this.radioButton_IO_module.Checked = true;
            }
            // ArrTstOutPinId holds combo indices, where 0 is TO1 and 3 is TO4, and -1 means no
            // pin.
            if(S4attri.ArrTstOutPinId[0] == -1)
            {
                comboBox_test_output1.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output1.SelectedIndex = S4attri.ArrTstOutPinId[0];
              
            }
            bool flag4 = S4attri.On_off2 == 1;
            if (flag4)
            {
                checkBox_ON_OFF2.Checked = true;
            }
            else
            {
                checkBox_ON_OFF2.Checked = false;
            }
            bool flag5 = S4attri.Off_on2 == 1;
            if (flag5)
            {
                checkBox_OFF_ON2.Checked = true;
            }
            else
            {
                checkBox_OFF_ON2.Checked = false;
            }
            bool flag6 = S4attri.Test_output2 == 1;
            if (flag6)
            {
                checkBox_test_output2.Checked = true;
            }
            else
            {
                checkBox_test_output2.Checked = false;
            }
            if (S4attri.ArrTstOutPinId[1] == -1)
            {
                comboBox_test_output2.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output2.SelectedIndex = S4attri.ArrTstOutPinId[1];

            }
            bool flag7 = S4attri.On_off3 == 1;
            if (flag7)
            {
                checkBox_ON_OFF3.Checked = true;
            }
            else
            {
                checkBox_ON_OFF3.Checked = false;
            }
            bool flag8 = S4attri.Off_on3 == 1;
            if (flag8)
            {
                checkBox_OFF_ON3.Checked = true;
            }
            else
            {
                checkBox_OFF_ON3.Checked = false;
            }
            bool flag9 = S4attri.Test_output3 == 1;
            if (flag9)
            {
                checkBox_test_output3.Checked = true;
            }
            else
            {
                checkBox_test_output3.Checked = false;
            }
            if (S4attri.ArrTstOutPinId[2] == -1)
            {
                comboBox_test_output3.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output3.SelectedIndex = S4attri.ArrTstOutPinId[2];

            }
            bool flag10 = S4attri.On_off4 == 1;
            if (flag10)
            {
                checkBox_ON_OFF4.Checked = true;
            }
            else
            {
                checkBox_ON_OFF4.Checked = false;
            }
            bool flag11 = S4attri.Off_on4 == 1;
            if (flag11)
            {
                checkBox_OFF_ON4.Checked = true;
            }
            else
            {
                checkBox_OFF_ON4.Checked = false;
            }
            bool flag12 = S4attri.Test_output4 == 1;
            if (flag12)
            {
                checkBox_test_output4.Checked = true;
            }
            else
            {
                checkBox_test_output4.Checked = false;
            }
            if (S4attri.ArrTstOutPinId[3] == -1)
            {
                comboBox_test_output4.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output4.SelectedIndex = S4attri.ArrTstOutPinId[3];

            }
            // Only a SafetyType of exactly 1 checks the box; any other value leaves it unchecked.
            if(S4attri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }
            // Setting Text fires the shared TextChanged handler, which removes forbidden
            // characters from the incoming name and increments change.
            this.textBox_newname1.Text = rename[0];
            this.textBox_newname2.Text = rename[1];
            this.textBox_newname3.Text = rename[2];
            this.textBox_newname4.Text = rename[3];
        }

        /// <summary>
        /// Only a Cancel close with a change count that differs from the object's Change value
        /// prompts. Answering No sets e.Cancel and keeps the dialog open; a close through OK is
        /// never questioned.
        /// </summary>
        private void Shield_4_Closing(object sender, FormClosingEventArgs e)
        {
            bool flag = base.DialogResult == DialogResult.Cancel && this.change != this.m_currShield_4Attributes.Change;
            bool flag2 = flag && MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No;
            if (flag2)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Rebuilds all four pin lists for the current module type. The main module offers TO1 to
        /// TO4 (indices 0 to 3), and the IO module offers TO1 and TO2 only.
        /// </summary>
        private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            comboBox_test_output1.Items.Clear();
            comboBox_test_output2.Items.Clear();
            comboBox_test_output3.Items.Clear();
            comboBox_test_output4.Items.Clear();
            if (radioButton_main_module.Checked)
            {
                m_currShield_4Attributes.ModuleType = 0;
                comboBox_test_output1.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output2.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output3.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output4.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
            }
            else
            {
                m_currShield_4Attributes.ModuleType = 1;
                comboBox_test_output1.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output2.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output3.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output4.Items.AddRange(new object[] { "TO1", "TO2" });
                // Indices 2 and 3 (TO3 and TO4) do not exist in the two-item IO list, so those
                // slots are reset to -1. For example, slot 2 holding 3 becomes -1, while a slot
                // holding 1 (TO2) is kept.
                if (m_currShield_4Attributes.ArrTstOutPinId[0] > 1)
                {
                    m_currShield_4Attributes.ArrTstOutPinId[0] = -1;
                }
                if (m_currShield_4Attributes.ArrTstOutPinId[1] > 1)
                {
                    m_currShield_4Attributes.ArrTstOutPinId[1] = -1;
                }
                if (m_currShield_4Attributes.ArrTstOutPinId[2] > 1)
                {
                    m_currShield_4Attributes.ArrTstOutPinId[2] = -1;
                }
                if (m_currShield_4Attributes.ArrTstOutPinId[3] > 1)
                {
                    m_currShield_4Attributes.ArrTstOutPinId[3] = -1;
                }
            }
        }

        /// <summary>
        /// Mirrors radioButton_main_module_CheckedChanged with the condition inverted. Whichever of
        /// the two handlers fires, checked IO gives ModuleType 1 with two items, and checked main
        /// gives ModuleType 0 with four items.
        /// </summary>
        private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            comboBox_test_output1.Items.Clear();
            comboBox_test_output2.Items.Clear();
            comboBox_test_output3.Items.Clear();
            comboBox_test_output4.Items.Clear();
            if (radioButton_IO_module.Checked)
            {
                m_currShield_4Attributes.ModuleType = 1;
                comboBox_test_output1.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output2.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output3.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output4.Items.AddRange(new object[] { "TO1", "TO2" });
                if (m_currShield_4Attributes.ArrTstOutPinId[0] > 1)
                {
                    m_currShield_4Attributes.ArrTstOutPinId[0] = -1;

                }
                if (m_currShield_4Attributes.ArrTstOutPinId[1] > 1)
                {
                    m_currShield_4Attributes.ArrTstOutPinId[1] = -1;
                    

                }
                if (m_currShield_4Attributes.ArrTstOutPinId[2] > 1)
                {
                    m_currShield_4Attributes.ArrTstOutPinId[2] = -1;


                }
                if (m_currShield_4Attributes.ArrTstOutPinId[3] > 1)
                {
                    m_currShield_4Attributes.ArrTstOutPinId[3] = -1;


                }
            }
            else
            {
                m_currShield_4Attributes.ModuleType = 0;
                comboBox_test_output1.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output2.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output3.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output4.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
            }
        }

        /// <summary>
        /// Stores the raw combo index, or -1 when the selection is cleared, in slot 0. This index
        /// is the value that SetShield_4 later feeds back into SelectedIndex.
        /// </summary>
        private void comboBox_test_output1_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currShield_4Attributes.ArrTstOutPinId[0] = comboBox_test_output1.SelectedIndex;
            

        }

        /// <summary>
        /// Stores the channel 2 pin index in slot 1.
        /// </summary>
        private void comboBox_test_output2_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currShield_4Attributes.ArrTstOutPinId[1] = comboBox_test_output2.SelectedIndex;
            
        }

        /// <summary>
        /// Stores the channel 3 pin index in slot 2.
        /// </summary>
        private void comboBox_test_output3_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currShield_4Attributes.ArrTstOutPinId[2] = comboBox_test_output3.SelectedIndex;
           

        }

        /// <summary>
        /// Stores the channel 4 pin index in slot 3.
        /// </summary>
        private void comboBox_test_output4_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currShield_4Attributes.ArrTstOutPinId[3] = comboBox_test_output4.SelectedIndex;
           

        }

        /// <summary>
        /// Checks channels 1 to 4 in order and stops at the first problem, leaving the dialog open.
        /// An enabled test output with no selection reports testNoEmpty1, and a selected index
        /// already in usedtopinid reports notestoutpin.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            bool flag = checkBox_test_output1.Checked;
            if (flag)
            {
                bool flag2 = comboBox_test_output1.SelectedItem == null;
                if (flag2)
                {
                    MessageBox.Show(HardResource.testNoEmpty1);
                    return;
                }
                // The check compares combo indices. For example, if usedtopinid holds 1, choosing
                // TO2 (index 1) on any enabled channel is refused.
                bool flag3 = this.usedtopinid.Contains(comboBox_test_output1.SelectedIndex);
                if (flag3)
                {
                    MessageBox.Show(HardResource.notestoutpin);
                    return;
                }
            }
            bool flag4 = checkBox_test_output2.Checked;
            if (flag4)
            {
                bool flag5 = comboBox_test_output2.SelectedItem == null;
                if (flag5)
                {
                    MessageBox.Show(HardResource.testNoEmpty1);
                    return;
                }
                bool flag6 = this.usedtopinid.Contains(comboBox_test_output2.SelectedIndex);
                if (flag6)
                {
                    MessageBox.Show(HardResource.notestoutpin);
                    return;
                }
            }
            bool flag7 = checkBox_test_output3.Checked;
            if (flag7)
            {
                bool flag8 = comboBox_test_output3.SelectedItem == null;
                if (flag8)
                {
                    MessageBox.Show(HardResource.testNoEmpty1);
                    return;
                }
                bool flag9 = this.usedtopinid.Contains(comboBox_test_output3.SelectedIndex);
                if (flag9)
                {
                    MessageBox.Show(HardResource.notestoutpin);
                    return;
                }
            }
            bool flag10 = checkBox_test_output4.Checked;
            if (flag10)
            {
                bool flag11 = comboBox_test_output4.SelectedItem == null;
                if (flag11)
                {
                    MessageBox.Show(HardResource.testNoEmpty1);
                    return;
                }
                bool flag12 = this.usedtopinid.Contains(comboBox_test_output4.SelectedIndex);
                if (flag12)
                {
                    MessageBox.Show(HardResource.notestoutpin);
                    return;
                }
            }
            // Setting DialogResult closes the modal form with OK. Shield_4_Closing does not prompt
            // in this case, because it only prompts for Cancel.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The safety element flag is stored as 1 when checked and 0 otherwise, matching how
        /// SetShield_4 reads it.
        /// </summary>
        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            bool @checked = checkBox_safety_element.Checked;
            if (@checked)
            {
                m_currShield_4Attributes.SafetyType = 1;
            }
            else
            {
                m_currShield_4Attributes.SafetyType = 0;
            }
        }

        /// <summary>
        /// All four name boxes share this handler. It catches forbidden characters that arrive by
        /// paste or by SetShield_4, which the KeyPress filter cannot block.
        /// </summary>
        private void textBox_newname1_TextChanged(object sender, EventArgs e)
        {
            change++;
            var textBox = sender as TextBox;
            if (textBox != null && ContainsForbiddenCharacters(textBox.Text))
            {
                // 核心逻辑:移除禁止字符并保留光标位置
                int cursorPos = textBox.SelectionStart;
                // Assigning Text below fires this handler again. The second pass finds no
                // forbidden characters and only increments change.
                int selectionLength = textBox.SelectionLength;
                // Removes every occurrence of each forbidden character. For example, "a.b[c]"
                // becomes "abc".
                string cleanedText = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());

                // 更新文本框内容
                textBox.Text = cleanedText;

                // 调整光标位置到安全范围内
                textBox.SelectionStart = (cursorPos > cleanedText.Length) ? cleanedText.Length : cursorPos;
                // The start position is clamped to the shorter text. For example, a cursor at 6 in
                // "a.b[c]" becomes 3 in "abc".
                textBox.SelectionLength = selectionLength;

                // If the pasted text was made only of forbidden characters, the box ends up empty
                // and an error tooltip is shown. Otherwise a tooltip reports that characters were
                // removed.
                if (textBox.Text == string.Empty)
                {
                    ShowErrorToolTip("自定义名称不能为空 " , textBox);
                }
                else
                {
                    // 显示操作提示
                    ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'" , textBox);
                }

            }
        }
        /// <summary>
        /// Returns the four names in channel order. An empty box falls back to the matching
        /// HardResource default; any other text, including whitespace, is returned as typed.
        /// </summary>
        public string[] Getcustname()
        {
            string[] customname = new string[4];
            if(textBox_newname1.Text==""){
                customname[0] = customname1;
            }
            else
            {
                customname[0] = textBox_newname1.Text;
            }
            if (textBox_newname2.Text == "")
            {
                customname[1] = customname2;
            }
            else
            {
                customname[1] = textBox_newname2.Text;
            }
            if (textBox_newname3.Text == "")
            {
                customname[2] = customname3;
            }
            else
            {
                customname[2] = textBox_newname3.Text;
            }
            if (textBox_newname4.Text == "")
            {
                customname[3] = customname4;
            }
            else
            {
                customname[3] = textBox_newname4.Text;
            }
            return customname;
        }
        /// <summary>
        /// 检查是否包含禁止字符
        /// </summary>
        private bool ContainsForbiddenCharacters(string input)
        {
            // Null or empty input counts as clean, so an emptied box does not re-trigger the
            // cleanup in the TextChanged handler.
            if (string.IsNullOrEmpty(input)) return false;

            // Returns true on the first forbidden character found.
            foreach (char forbiddenChar in forbiddenChars)
            {
                if (input.Contains(forbiddenChar))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 显示错误工具提示
        /// </summary>
        private void ShowErrorToolTip(string message, Control control)
        {
            // A new ToolTip is created on each call. Show places the message 50 pixels above the
            // control's top-left corner for 1500 milliseconds.
            ToolTip toolTip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            toolTip.Show(message, control, 0, -50, 1500);
        }

        /// <summary>
        /// Field initializers run before the constructor, so this array is ready before any handler
        /// runs. Both the KeyPress filter and the paste cleanup read from it.
        /// </summary>
        private readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };
        /// <summary>
        /// Shared by all four name boxes. Marking the key as handled drops a typed forbidden
        /// character before it reaches the text.
        /// </summary>
        private void textBox_newname1_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true; // 阻止输入
                            //错误提示
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }

        /// <summary>
        /// Disposes the designer component container when the form is disposed, then lets the base
        /// Form release the controls.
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
        /// Builds the controls from the form's resources and wires each control to its handler.
        /// Each pin combo starts with four resource items until a radio handler rebuilds the list.
        /// Name boxes 2 to 4 reuse the TextChanged and KeyPress handlers named for box 1.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Shield_4));
            this.label_test_output3 = new Label();
            this.label3 = new Label();
            this.comboBox_test_output3 = new ComboBox();
            this.checkBox_ON_OFF3 = new CheckBox();
            this.checkBox_OFF_ON3 = new CheckBox();
            this.checkBox_test_output3 = new CheckBox();
            this.label_test_output2 = new Label();
            this.label_test_output1 = new Label();
            this.button_cancel = new Button();
            this.button_ok = new Button();
            this.label1 = new Label();
            this.comboBox_test_output2 = new ComboBox();
            this.label2 = new Label();
            this.comboBox_test_output1 = new ComboBox();
            this.checkBox_ON_OFF1 = new CheckBox();
            this.checkBox_OFF_ON1 = new CheckBox();
            this.checkBox_ON_OFF2 = new CheckBox();
            this.checkBox_OFF_ON2 = new CheckBox();
            this.checkBox_test_output1 = new CheckBox();
            this.checkBox_test_output2 = new CheckBox();
            this.radioButton_main_module = new RadioButton();
            this.radioButton_IO_module = new RadioButton();
            this.panel1 = new Panel();
            this.textBox_newname3 = new TextBox();
            this.textBox_newname4 = new TextBox();
            this.label7 = new Label();
            this.label8 = new Label();
            this.textBox_newname1 = new TextBox();
            this.textBox_newname2 = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.checkBox_safety_element = new CheckBox();
            this.label_test_output4 = new Label();
            this.comboBox_test_output4 = new ComboBox();
            this.label4 = new Label();
            this.checkBox_ON_OFF4 = new CheckBox();
            this.checkBox_OFF_ON4 = new CheckBox();
            this.checkBox_test_output4 = new CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            this.comboBox_test_output3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_test_output3.FormattingEnabled = true;
            this.comboBox_test_output3.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output3.Items"),
            resources.GetString("comboBox_test_output3.Items1"),
            resources.GetString("comboBox_test_output3.Items2"),
            resources.GetString("comboBox_test_output3.Items3")});
            resources.ApplyResources(this.comboBox_test_output3, "comboBox_test_output3");
            this.comboBox_test_output3.Name = "comboBox_test_output3";
            this.comboBox_test_output3.SelectedIndexChanged += new EventHandler(this.comboBox_test_output3_SelectedIndexChanged);
            // 
            // checkBox_ON_OFF3
            // 
            resources.ApplyResources(this.checkBox_ON_OFF3, "checkBox_ON_OFF3");
            this.checkBox_ON_OFF3.Name = "checkBox_ON_OFF3";
            this.checkBox_ON_OFF3.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF3.CheckedChanged += new EventHandler(this.checkBox_ON_OFF3_CheckedChanged);
            // 
            // checkBox_OFF_ON3
            // 
            resources.ApplyResources(this.checkBox_OFF_ON3, "checkBox_OFF_ON3");
            this.checkBox_OFF_ON3.Name = "checkBox_OFF_ON3";
            this.checkBox_OFF_ON3.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON3.CheckedChanged += new EventHandler(this.checkBox_OFF_ON3_CheckedChanged);
            // 
            // checkBox_test_output3
            // 
            resources.ApplyResources(this.checkBox_test_output3, "checkBox_test_output3");
            this.checkBox_test_output3.Name = "checkBox_test_output3";
            this.checkBox_test_output3.UseVisualStyleBackColor = true;
            this.checkBox_test_output3.CheckedChanged += new EventHandler(this.checkBox_test_output3_CheckedChanged);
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
            this.button_cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBox_test_output2
            // 
            this.comboBox_test_output2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_test_output2.FormattingEnabled = true;
            this.comboBox_test_output2.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output2.Items"),
            resources.GetString("comboBox_test_output2.Items1"),
            resources.GetString("comboBox_test_output2.Items2"),
            resources.GetString("comboBox_test_output2.Items3")});
            resources.ApplyResources(this.comboBox_test_output2, "comboBox_test_output2");
            this.comboBox_test_output2.Name = "comboBox_test_output2";
            this.comboBox_test_output2.SelectedIndexChanged += new EventHandler(this.comboBox_test_output2_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBox_test_output1
            // 
            this.comboBox_test_output1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_test_output1.FormattingEnabled = true;
            this.comboBox_test_output1.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output1.Items"),
            resources.GetString("comboBox_test_output1.Items1"),
            resources.GetString("comboBox_test_output1.Items2"),
            resources.GetString("comboBox_test_output1.Items3")});
            resources.ApplyResources(this.comboBox_test_output1, "comboBox_test_output1");
            this.comboBox_test_output1.Name = "comboBox_test_output1";
            this.comboBox_test_output1.SelectedIndexChanged += new EventHandler(this.comboBox_test_output1_SelectedIndexChanged);
            // 
            // checkBox_ON_OFF1
            // 
            resources.ApplyResources(this.checkBox_ON_OFF1, "checkBox_ON_OFF1");
            this.checkBox_ON_OFF1.Name = "checkBox_ON_OFF1";
            this.checkBox_ON_OFF1.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF1.CheckedChanged += new EventHandler(this.checkBox_ON_OFF1_CheckedChanged);
            // 
            // checkBox_OFF_ON1
            // 
            resources.ApplyResources(this.checkBox_OFF_ON1, "checkBox_OFF_ON1");
            this.checkBox_OFF_ON1.Name = "checkBox_OFF_ON1";
            this.checkBox_OFF_ON1.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON1.CheckedChanged += new EventHandler(this.checkBox_OFF_ON1_CheckedChanged);
            // 
            // checkBox_ON_OFF2
            // 
            resources.ApplyResources(this.checkBox_ON_OFF2, "checkBox_ON_OFF2");
            this.checkBox_ON_OFF2.Name = "checkBox_ON_OFF2";
            this.checkBox_ON_OFF2.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF2.CheckedChanged += new EventHandler(this.checkBox_ON_OFF2_CheckedChanged);
            // 
            // checkBox_OFF_ON2
            // 
            resources.ApplyResources(this.checkBox_OFF_ON2, "checkBox_OFF_ON2");
            this.checkBox_OFF_ON2.Name = "checkBox_OFF_ON2";
            this.checkBox_OFF_ON2.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON2.CheckedChanged += new EventHandler(this.checkBox_OFF_ON2_CheckedChanged);
            // 
            // checkBox_test_output1
            // 
            resources.ApplyResources(this.checkBox_test_output1, "checkBox_test_output1");
            this.checkBox_test_output1.Name = "checkBox_test_output1";
            this.checkBox_test_output1.UseVisualStyleBackColor = true;
            this.checkBox_test_output1.CheckedChanged += new EventHandler(this.checkBox_test_output1_CheckedChanged);
            // 
            // checkBox_test_output2
            // 
            resources.ApplyResources(this.checkBox_test_output2, "checkBox_test_output2");
            this.checkBox_test_output2.Name = "checkBox_test_output2";
            this.checkBox_test_output2.UseVisualStyleBackColor = true;
            this.checkBox_test_output2.CheckedChanged += new EventHandler(this.checkBox_test_output2_CheckedChanged);
            // 
            // radioButton_main_module
            // 
            resources.ApplyResources(this.radioButton_main_module, "radioButton_main_module");
            this.radioButton_main_module.Name = "radioButton_main_module";
            this.radioButton_main_module.UseVisualStyleBackColor = true;
            this.radioButton_main_module.CheckedChanged += new EventHandler(this.radioButton_main_module_CheckedChanged);
            // 
            // radioButton_IO_module
            // 
            resources.ApplyResources(this.radioButton_IO_module, "radioButton_IO_module");
            this.radioButton_IO_module.Name = "radioButton_IO_module";
            this.radioButton_IO_module.UseVisualStyleBackColor = true;
            this.radioButton_IO_module.CheckedChanged += new EventHandler(this.radioButton_IO_module_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox_newname3);
            this.panel1.Controls.Add(this.textBox_newname4);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.textBox_newname1);
            this.panel1.Controls.Add(this.textBox_newname2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.checkBox_safety_element);
            this.panel1.Controls.Add(this.label_test_output4);
            this.panel1.Controls.Add(this.comboBox_test_output4);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.checkBox_ON_OFF4);
            this.panel1.Controls.Add(this.checkBox_OFF_ON4);
            this.panel1.Controls.Add(this.checkBox_test_output4);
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
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // textBox_newname3
            // 
            resources.ApplyResources(this.textBox_newname3, "textBox_newname3");
            this.textBox_newname3.Name = "textBox_newname3";
            this.textBox_newname3.TextChanged += new EventHandler(this.textBox_newname1_TextChanged);
            this.textBox_newname3.KeyPress += new KeyPressEventHandler(this.textBox_newname1_KeyPress);
            // 
            // textBox_newname4
            // 
            resources.ApplyResources(this.textBox_newname4, "textBox_newname4");
            this.textBox_newname4.Name = "textBox_newname4";
            this.textBox_newname4.TextChanged += new EventHandler(this.textBox_newname1_TextChanged);
            this.textBox_newname4.KeyPress += new KeyPressEventHandler(this.textBox_newname1_KeyPress);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBox_newname1
            // 
            resources.ApplyResources(this.textBox_newname1, "textBox_newname1");
            this.textBox_newname1.Name = "textBox_newname1";
            this.textBox_newname1.TextChanged += new EventHandler(this.textBox_newname1_TextChanged);
            this.textBox_newname1.KeyPress += new KeyPressEventHandler(this.textBox_newname1_KeyPress);
            // 
            // textBox_newname2
            // 
            resources.ApplyResources(this.textBox_newname2, "textBox_newname2");
            this.textBox_newname2.Name = "textBox_newname2";
            this.textBox_newname2.TextChanged += new EventHandler(this.textBox_newname1_TextChanged);
            this.textBox_newname2.KeyPress += new KeyPressEventHandler(this.textBox_newname1_KeyPress);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // checkBox_safety_element
            // 
            resources.ApplyResources(this.checkBox_safety_element, "checkBox_safety_element");
            this.checkBox_safety_element.Name = "checkBox_safety_element";
            this.checkBox_safety_element.UseVisualStyleBackColor = true;
            this.checkBox_safety_element.CheckedChanged += new EventHandler(this.checkBox_safety_element_CheckedChanged);
            // 
            // label_test_output4
            // 
            resources.ApplyResources(this.label_test_output4, "label_test_output4");
            this.label_test_output4.Name = "label_test_output4";
            // 
            // comboBox_test_output4
            // 
            this.comboBox_test_output4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_test_output4.FormattingEnabled = true;
            this.comboBox_test_output4.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output4.Items"),
            resources.GetString("comboBox_test_output4.Items1"),
            resources.GetString("comboBox_test_output4.Items2"),
            resources.GetString("comboBox_test_output4.Items3")});
            resources.ApplyResources(this.comboBox_test_output4, "comboBox_test_output4");
            this.comboBox_test_output4.Name = "comboBox_test_output4";
            this.comboBox_test_output4.SelectedIndexChanged += new EventHandler(this.comboBox_test_output4_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // checkBox_ON_OFF4
            // 
            resources.ApplyResources(this.checkBox_ON_OFF4, "checkBox_ON_OFF4");
            this.checkBox_ON_OFF4.Name = "checkBox_ON_OFF4";
            this.checkBox_ON_OFF4.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF4.CheckedChanged += new EventHandler(this.checkBox_ON_OFF4_CheckedChanged);
            // 
            // checkBox_OFF_ON4
            // 
            resources.ApplyResources(this.checkBox_OFF_ON4, "checkBox_OFF_ON4");
            this.checkBox_OFF_ON4.Name = "checkBox_OFF_ON4";
            this.checkBox_OFF_ON4.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON4.CheckedChanged += new EventHandler(this.checkBox_OFF_ON4_CheckedChanged);
            // 
            // checkBox_test_output4
            // 
            resources.ApplyResources(this.checkBox_test_output4, "checkBox_test_output4");
            this.checkBox_test_output4.Name = "checkBox_test_output4";
            this.checkBox_test_output4.UseVisualStyleBackColor = true;
            this.checkBox_test_output4.CheckedChanged += new EventHandler(this.checkBox_test_output4_CheckedChanged);
            // 
            // Shield_4
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Shield_4";
            this.ShowIcon = false;
            this.FormClosing += new FormClosingEventHandler(this.Shield_4_Closing);
            this.Load += new EventHandler(this.Shield_4_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
