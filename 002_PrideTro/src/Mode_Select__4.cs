/*
 * Shows a Mode_select_4Attributes record for four modes, plus four custom mode names, in a dialog
 * and edits that record in place. SetMode_Select__4 stores the record and the list of test output
 * indexes already in use, then sets every control. Each assignment that changes a control runs its
 * handler, and the handler writes the value straight back into the same record, so OK copies
 * nothing. Load then sets the visibility and enabled states that unchanged assignments never
 * trigger. OK checks the test output choices against the used list before closing, a Cancel result
 * can ask before closing, and the caller reads the names through Getcustname.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DORROVAN;
using System.Diagnostics.SymbolStore;
using System.Resources;

using PrideTro.Properties;

namespace PrideTro
{
    public partial class Mode_Select__4 : Form
    {
        /// <summary>
        /// Counts handler runs, not real edits. Every control handler adds one, including those
        /// fired while SetMode_Select__4 and Load set controls and the second TextChanged pass
        /// after a name is cleaned. The closing check only tests it for inequality with the
        /// record's Change value.
        /// </summary>
        public int change;
        /// <summary>
        /// The record being edited. Handlers write into it directly, so SetMode_Select__4 must set
        /// it before any control value changes; a handler that fired earlier would dereference
        /// null.
        /// </summary>
        public Mode_select_4Attributes m_currmode_select_4Attributes;
        
        /// <summary>
        /// Fallback names that Getcustname returns for a name box left empty: the resource prefix
        /// followed by a two-digit number from 01 to 04.
        /// </summary>
        private string customname1 = HardResource.modeUppercase + "01";
        private string customname2 = HardResource.modeUppercase + "02";
        private string customname3 = HardResource.modeUppercase + "03";
        private string customname4 = HardResource.modeUppercase + "04";

        /// <summary>
        /// Test output list indexes already taken, as passed to SetMode_Select__4. OK refuses a
        /// checked mode whose chosen index is in this list. It is null until SetMode_Select__4
        /// runs, so OK needs that call first.
        /// </summary>
        private List<int> usedtopinid;
        /// <summary>
        /// Characters refused in custom names. KeyPress blocks them when typed, TextChanged strips
        /// them from pasted or assigned text, and ContainsForbiddenCharacters tests for them.
        /// </summary>
        private readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };
        /// <summary>
        /// Only builds the controls; the form is usable once SetMode_Select__4 has supplied the
        /// record, the used index list and the names.
        /// </summary>
        public Mode_Select__4()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Loads a record, four names and the used index list into the controls. rename needs at
        /// least four entries and ArrTstOutPinId four slots. Period indexes must fall within 0 to 5
        /// and interval indexes within 0 to 25, because ComboBox.SelectedIndex throws
        /// ArgumentOutOfRangeException outside -1 to Count-1. Each assignment that actually changes
        /// a control runs its handler, which increments change and writes back into this same
        /// record.
        /// </summary>
        public void SetMode_Select__4(Mode_select_4Attributes ms4attri,string[] rename,List<int> sctopinid)
        {
            // Both fields are set before any control is touched, because the handlers fired below
            // read and write them.
            this.m_currmode_select_4Attributes = ms4attri;
            usedtopinid = sctopinid;
            // The module radio buttons go first. Their handlers rebuild the four test output
            // lists, with four items for the main module and two for the IO module, and for the IO
            // module they reset any stored pin index above 1 to -1. Example: ModuleType 1 with
            // ArrTstOutPinId[0] = 3 resets the slot to -1 here, so the list receives -1 further
            // down instead of 3, which a two-item list would reject. A handler runs only when the
            // assignment changes the button's state.
            if (ms4attri.ModuleType == 0)
            {
                radioButton_main_module.Checked = true;
                radioButton_IO_module.Checked = false;
            }
            else
            {
                radioButton_main_module.Checked = false;
                radioButton_IO_module.Checked = true;
            }
            #region mode1
            // A flag value of 1 checks the box; any other value clears it.
            if (ms4attri.ON_OFF_Mode1 == 1)
            {
                checkBox_ON_OFF_mode1.Checked = true;
            }
            else
            {
                checkBox_ON_OFF_mode1.Checked = false;
            }
            if (ms4attri.OFF_ON_Mode1 == 1)
            {
                checkBox_OFF_ON_mode1.Checked = true;
            }
            else
            {
                checkBox_OFF_ON_mode1.Checked = false;
            }
            // Checking the mode1 test output box also checks the mode2 to mode4 boxes through its
            // handler. The mode2 to mode4 assignments further down then set those boxes again from
            // their own flags.
            if (ms4attri.Test_output_mode1 == 1)
            {
                checkBox_test_output_mode1.Checked = true;
            }
            else
            {
                checkBox_test_output_mode1.Checked = false;
            }
            
            // -1 means no test output pin and leaves the list without a selection.
            if (ms4attri.ArrTstOutPinId[0] == -1)
            {
                comboBox_test_output_main_mode1.SelectedIndex = -1;
            }
            else
            {
                // Setting a real index runs the mode1 list handler. That handler copies the same
                // index into the other three lists and into all four ArrTstOutPinId slots.
                comboBox_test_output_main_mode1.SelectedIndex = ms4attri.ArrTstOutPinId[0];
            }
            // The period is assigned before the interval, so the period handler colours with the
            // interval's previous selection. The interval handler then recomputes the interval
            // colour and enables or disables the period list.
            comboBox_current_test_period_mode1.SelectedIndex = ms4attri.Current_test_period_mode1;
            comboBox_current_test_interval_mode1.SelectedIndex = ms4attri.Current_test_interval_mode1;
            #endregion

            #region mode2
            if (ms4attri.ON_OFF_Mode2 == 1)
            {
                checkBox_ON_OFF_mode2.Checked = true;
            }
            else
            {
                checkBox_ON_OFF_mode2.Checked = false;
            }
            if (ms4attri.OFF_ON_Mode2 == 1)
            {
                checkBox_OFF_ON_mode2.Checked = true;
            }
            else
            {
                checkBox_OFF_ON_mode2.Checked = false;
            }
            if (ms4attri.Test_output_mode2 == 1)
            {
                checkBox_test_output_mode2.Checked = true;
            }
            else
            {
                checkBox_test_output_mode2.Checked = false;
            }
            

            // Slot 1 is read after the mode1 list handler may already have overwritten it with the
            // mode1 index. When that handler ran, this assignment repeats the value the list
            // already holds and raises no event.
            if (ms4attri.ArrTstOutPinId[1] == -1)
            {
                comboBox_test_output_main_mode2.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output_main_mode2.SelectedIndex = ms4attri.ArrTstOutPinId[1];
            }
            // Same ordering as mode1: the period first, then the interval, whose handler settles
            // the final interval colour and the period list's enabled state.
            comboBox_current_test_period_mode2.SelectedIndex = ms4attri.Current_test_period_mode2;
            comboBox_current_test_interval_mode2.SelectedIndex = ms4attri.Current_test_interval_mode2;
            #endregion

            #region mode3
            if (ms4attri.ON_OFF_Mode3 == 1)
            {
                checkBox_ON_OFF_mode3.Checked = true;
            }
            else
            {
                checkBox_ON_OFF_mode3.Checked = false;
            }
            if (ms4attri.OFF_ON_Mode3 == 1)
            {
                checkBox_OFF_ON_mode3.Checked = true;
            }
            else
            {
                checkBox_OFF_ON_mode3.Checked = false;
            }
            if (ms4attri.Test_output_mode3 == 1)
            {
                checkBox_test_output_mode3.Checked = true;
            }
            else
            {
                checkBox_test_output_mode3.Checked = false;
            }
            

            // Same as mode2: slot 2 may already carry the index that the mode1 list handler copied
            // in.
            if (ms4attri.ArrTstOutPinId[2] == -1)
            {
                comboBox_test_output_main_mode3.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output_main_mode3.SelectedIndex = ms4attri.ArrTstOutPinId[2];
            }
            // Mode3 timing values, assigned in the same period-then-interval order.
            comboBox_current_test_period_mode3.SelectedIndex = ms4attri.Current_test_period_mode3;
            comboBox_current_test_interval_mode3.SelectedIndex = ms4attri.Current_test_interval_mode3;
            #endregion

            #region mode4
            if (ms4attri.ON_OFF_Mode4 == 1)
            {
                checkBox_ON_OFF_mode4.Checked = true;
            }
            else
            {
                checkBox_ON_OFF_mode4.Checked = false;
            }
            if (ms4attri.OFF_ON_Mode4 == 1)
            {
                checkBox_OFF_ON_mode4.Checked = true;
            }
            else
            {
                checkBox_OFF_ON_mode4.Checked = false;
            }
            if (ms4attri.Test_output_mode4 == 1)
            {
                checkBox_test_output_mode4.Checked = true;
            }
            else
            {
                checkBox_test_output_mode4.Checked = false;
            }
            

            // Slot 3 follows the same rule as slots 1 and 2.
            if (ms4attri.ArrTstOutPinId[3] == -1)
            {
                comboBox_test_output_main_mode4.SelectedIndex = -1;
            }
            else
            {
                comboBox_test_output_main_mode4.SelectedIndex = ms4attri.ArrTstOutPinId[3];
            }
            // Mode4 timing values; out-of-range indexes throw here just as for the other modes.
            comboBox_current_test_period_mode4.SelectedIndex = ms4attri.Current_test_period_mode4;
            comboBox_current_test_interval_mode4.SelectedIndex = ms4attri.Current_test_interval_mode4;
            #endregion

            // A SafetyType of 1 checks the safety element box; other values leave it clear.
            if (ms4attri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }
            // Names are shown as passed. An empty entry stays empty here, and Getcustname later
            // swaps in the default name. Setting the text runs the shared TextChanged handler,
            // which strips forbidden characters.
            textBox_newname1.Text = rename[0];
            textBox_newname2.Text = rename[1];
            textBox_newname3.Text = rename[2];
            textBox_newname4.Text = rename[3];
        }
        /// <summary>
        /// Runs for every close. A Cancel result comes from the Cancel button, or from the window's
        /// close box on a modal dialog. The form then prompts only when change differs from the
        /// record's Change value, and answering No keeps it open. An OK result set by button_ok
        /// skips the prompt.
        /// </summary>
        private void Mode_Select__4_Closing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Cancel && this.change != m_currmode_select_4Attributes.Change)
            {
                if (MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Both radio handlers run when the module type toggles: one for the button being checked
        /// and one for the button being cleared. Each reads only its own button, and the two reach
        /// the same state in either order. Every run clears and refills the four test output lists,
        /// which leaves them with no selection. If a test output box is checked, OK then asks for a
        /// new choice.
        /// </summary>
        private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            comboBox_test_output_main_mode1.Items.Clear();
            comboBox_test_output_main_mode2.Items.Clear();
            comboBox_test_output_main_mode3.Items.Clear();
            comboBox_test_output_main_mode4.Items.Clear();
            if (radioButton_main_module.Checked == true)
            {
                // Main module: four outputs, TO1 to TO4, so no stored index needs resetting.
                m_currmode_select_4Attributes.ModuleType = 0;
                comboBox_test_output_main_mode1.Items.AddRange(new object[]{"TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main_mode2.Items.AddRange(new object[]{"TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main_mode3.Items.AddRange(new object[]{"TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main_mode4.Items.AddRange(new object[]{"TO1", "TO2", "TO3", "TO4" });
            }
            else
            {
                // IO module: only two outputs exist, so stored indexes 2 and 3 (TO3 and TO4) are
                // reset to -1, meaning no pin; indexes 0 and 1 are kept.
                m_currmode_select_4Attributes.ModuleType = 1;
                comboBox_test_output_main_mode1.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output_main_mode2.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output_main_mode3.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output_main_mode4.Items.AddRange(new object[] { "TO1", "TO2" });
                if (m_currmode_select_4Attributes.ArrTstOutPinId[0] > 1)
                {
                    m_currmode_select_4Attributes.ArrTstOutPinId[0] = -1;
                }
                if (m_currmode_select_4Attributes.ArrTstOutPinId[1] > 1)
                {
                    m_currmode_select_4Attributes.ArrTstOutPinId[1] = -1;
                }
                if (m_currmode_select_4Attributes.ArrTstOutPinId[2] > 1)
                {
                    m_currmode_select_4Attributes.ArrTstOutPinId[2] = -1;
                }
                if (m_currmode_select_4Attributes.ArrTstOutPinId[3] > 1)
                {
                    m_currmode_select_4Attributes.ArrTstOutPinId[3] = -1;
                }

            }
        }

        /// <summary>
        /// The same logic as the main module handler, seen from the IO button, so the IO branch
        /// comes first.
        /// </summary>
        private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            comboBox_test_output_main_mode1.Items.Clear();
            comboBox_test_output_main_mode2.Items.Clear();
            comboBox_test_output_main_mode3.Items.Clear();
            comboBox_test_output_main_mode4.Items.Clear();
            if (radioButton_IO_module.Checked == true)
            {
                // Same reset as in the main module handler's else branch. Example: a slot holding
                // 2 becomes -1, and a slot holding 1 stays 1.
                m_currmode_select_4Attributes.ModuleType = 1;
                comboBox_test_output_main_mode1.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output_main_mode2.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output_main_mode3.Items.AddRange(new object[] { "TO1", "TO2" });
                comboBox_test_output_main_mode4.Items.AddRange(new object[] { "TO1", "TO2" });
                if (m_currmode_select_4Attributes.ArrTstOutPinId[0] > 1)
                {
                    m_currmode_select_4Attributes.ArrTstOutPinId[0] = -1;
                }
                if (m_currmode_select_4Attributes.ArrTstOutPinId[1] > 1)
                {
                    m_currmode_select_4Attributes.ArrTstOutPinId[1] = -1;
                }
                if (m_currmode_select_4Attributes.ArrTstOutPinId[2] > 1)
                {
                    m_currmode_select_4Attributes.ArrTstOutPinId[2] = -1;
                }
                if (m_currmode_select_4Attributes.ArrTstOutPinId[3] > 1)
                {
                    m_currmode_select_4Attributes.ArrTstOutPinId[3] = -1;
                }
            }
            else
            {
                
                // Cleared IO button means the main module: four items and no reset.
                m_currmode_select_4Attributes.ModuleType = 0;
                comboBox_test_output_main_mode1.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main_mode2.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main_mode3.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
                comboBox_test_output_main_mode4.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
            }
        }

        #region mode1
        /// <summary>
        /// Each mode's ON_OFF and OFF_ON flags are stored as 1 or 0 on every toggle, with no other
        /// effect.
        /// </summary>
        private void checkBox_ON_OFF_mode1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_ON_OFF_mode1.Checked == true)
            {
                m_currmode_select_4Attributes.ON_OFF_Mode1 = 1;
            }
            else
            {
                m_currmode_select_4Attributes.ON_OFF_Mode1 = 0;
            }
        }

        private void checkBox_OFF_ON_mode1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON_mode1.Checked == true)
            {
                m_currmode_select_4Attributes.OFF_ON_Mode1 = 1;
            }
            else
            {
                m_currmode_select_4Attributes.OFF_ON_Mode1 = 0;
            }
        }

        /// <summary>
        /// The mode1 test output box drives the other three. Checking or clearing it sets the mode2
        /// to mode4 boxes the same way, and their own handlers then show or hide their lists and
        /// set their slots. Clearing it therefore sets all four ArrTstOutPinId slots to -1.
        /// </summary>
        private void checkBox_test_output_mode1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_test_output_mode1.Checked == true)
            {
                checkBox_test_output_mode2.Checked = true;
                checkBox_test_output_mode3.Checked = true;
                checkBox_test_output_mode4.Checked = true;
                label_test_output_mode1.Visible = true;
                comboBox_test_output_main_mode1.Visible = true;
                // With no selection the slot keeps whatever it held, which may be -1 from an
                // earlier clear.
                if (comboBox_test_output_main_mode1.SelectedIndex != -1)
                {
                    m_currmode_select_4Attributes.ArrTstOutPinId[0] = comboBox_test_output_main_mode1.SelectedIndex;
                }
                m_currmode_select_4Attributes.Test_output_mode1 = 1;
            }
            else
            {
                checkBox_test_output_mode2.Checked = false;
                checkBox_test_output_mode3.Checked = false;
                checkBox_test_output_mode4.Checked = false;
                label_test_output_mode1.Visible = false;
                comboBox_test_output_main_mode1.Visible = false;
                // Unchecking stores -1 (no pin) while leaving the list's selection as it was. OK
                // only validates lists whose checkbox is checked, so the stale selection is
                // ignored until checking again takes it back.
                m_currmode_select_4Attributes.ArrTstOutPinId[0] = -1;
                m_currmode_select_4Attributes.Test_output_mode1 = 0;
            }
        }

        /// <summary>
        /// Keeps all four lists on one choice. Setting the other lists runs their handlers, which
        /// set the lists back to this same index. Those assignments change nothing and raise no
        /// event, so the chain stops after one round. Example: picking TO2 (index 1) here makes all
        /// four lists and ArrTstOutPinId[0] to [3] equal 1, and change rises by four.
        /// </summary>
        private void comboBox_test_output_main_mode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            comboBox_test_output_main_mode2.SelectedIndex = comboBox_test_output_main_mode1.SelectedIndex;
            comboBox_test_output_main_mode3.SelectedIndex = comboBox_test_output_main_mode1.SelectedIndex;
            comboBox_test_output_main_mode4.SelectedIndex = comboBox_test_output_main_mode1.SelectedIndex;
            // All four slots are written after the sync, so they match the lists even when a
            // nested handler already wrote them.
            m_currmode_select_4Attributes.ArrTstOutPinId[0] = comboBox_test_output_main_mode1.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[1] = comboBox_test_output_main_mode2.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[2] = comboBox_test_output_main_mode3.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[3] = comboBox_test_output_main_mode4.SelectedIndex;
        }

        /// <summary>
        /// Recolours one mode's timing pair against the best value, which is period index 1 with
        /// interval index 0. The period list turns yellow unless it is at index 1. The interval
        /// list turns red when the period is index 0 and the interval index is above 5, yellow when
        /// the interval is at any other non-zero index, and white at index 0. Example: period 0
        /// with interval 7 gives a yellow period and a red interval.
        /// </summary>
        private void comboBox_current_test_period_mode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // The best value button is disabled only when both lists already hold the best value,
            // for example period 1 with interval 0.
            if (comboBox_current_test_interval_mode1.SelectedIndex == 0 && comboBox_current_test_period_mode1.SelectedIndex == 1)
            {
                button_best_value_mode1.Enabled = false;
            }
            else
            {
                button_best_value_mode1.Enabled = true;
            }
            if (comboBox_current_test_period_mode1.SelectedIndex != 1)
            {
                comboBox_current_test_period_mode1.BackColor = Color.Yellow;
                label_200_mode1.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_period_mode1.BackColor = Color.White;
                label_200_mode1.BackColor = Color.White;
            }
            // The interval colour is recomputed here too, because its red case depends on the
            // period.
            if (comboBox_current_test_period_mode1.SelectedIndex == 0 && comboBox_current_test_interval_mode1.SelectedIndex > 5)
            {
                comboBox_current_test_interval_mode1.BackColor = Color.Red;
                label_1_mode1.BackColor = Color.Red;
            }
            else if (comboBox_current_test_interval_mode1.SelectedIndex != 0)
            {
                comboBox_current_test_interval_mode1.BackColor = Color.Yellow;
                label_1_mode1.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_interval_mode1.BackColor = Color.White;
                label_1_mode1.BackColor = Color.White;
            }
            // Stored after the colours are set; only the period is written here.
            m_currmode_select_4Attributes.Current_test_period_mode1 = comboBox_current_test_period_mode1.SelectedIndex;
        }

        /// <summary>
        /// Interval index 0 disables the period list, so the period can be edited only while the
        /// interval is non-zero. The colour set in this first block is then recomputed by the
        /// three-way check further down, which decides the final colour.
        /// </summary>
        private void comboBox_current_test_interval_mode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            if (comboBox_current_test_interval_mode1.SelectedIndex == 0)
            {
                comboBox_current_test_period_mode1.Enabled = false;
                comboBox_current_test_interval_mode1.BackColor = Color.White;
                label_1_mode1.BackColor = Color.White;
            }
            else
            {
                comboBox_current_test_period_mode1.Enabled = true;
                comboBox_current_test_interval_mode1.BackColor = Color.Yellow;
                label_1_mode1.BackColor = Color.Yellow;
            }
            // Same best value test as in the period handler, because either list can complete or
            // break the best pair.
            if (comboBox_current_test_interval_mode1.SelectedIndex == 0 && comboBox_current_test_period_mode1.SelectedIndex == 1)
            {
                button_best_value_mode1.Enabled = false;
            }
            else
            {
                button_best_value_mode1.Enabled = true;
            }
            // Red needs period index 0 together with an interval index above 5. Example: interval
            // 6 with period 0 is red, and interval 6 with period 2 is yellow.
            if (comboBox_current_test_period_mode1.SelectedIndex == 0 && comboBox_current_test_interval_mode1.SelectedIndex > 5)
            {
                comboBox_current_test_interval_mode1.BackColor = Color.Red;
                label_1_mode1.BackColor = Color.Red;
            }
            else if (comboBox_current_test_interval_mode1.SelectedIndex != 0)
            {
                comboBox_current_test_interval_mode1.BackColor = Color.Yellow;
                label_1_mode1.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_interval_mode1.BackColor = Color.White;
                label_1_mode1.BackColor = Color.White;
            }

            // Only the interval is stored here; the period keeps its own stored value.
            m_currmode_select_4Attributes.Current_test_interval_mode1 = comboBox_current_test_interval_mode1.SelectedIndex;
        }

        /// <summary>
        /// Applies the best value: period index 1, then interval index 0. Each assignment that
        /// changes a list runs that list's handler. The handler stores the value, recolours, and
        /// disables this button once both lists match, and the interval handler also disables the
        /// period list. A list that already holds its target raises no event.
        /// </summary>
        private void button_best_value_mode1_Click(object sender, EventArgs e)
        {
            if (button_best_value_mode1.Enabled == true)
            {
                // The colours set after each assignment leave both lists and both labels white,
                // the state the handlers give the best pair.
                comboBox_current_test_period_mode1.SelectedIndex = 1;
                comboBox_current_test_period_mode1.BackColor = Color.White;
                comboBox_current_test_interval_mode1.SelectedIndex = 0;
                comboBox_current_test_interval_mode1.BackColor = Color.White;
                label_1_mode1.BackColor = Color.White;
                label_200_mode1.BackColor = Color.White;
            }
        }
        #endregion

        #region mode2
        /// <summary>
        /// The mode2 to mode4 blocks follow the mode1 pattern, except that their test output boxes
        /// affect only their own label, list and slot.
        /// </summary>
        private void checkBox_ON_OFF_mode2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_ON_OFF_mode2.Checked == true)
            {
                m_currmode_select_4Attributes.ON_OFF_Mode2 = 1;
            }
            else
            {
                m_currmode_select_4Attributes.ON_OFF_Mode2 = 0;
            }
        }

        private void checkBox_OFF_ON_mode2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON_mode2.Checked == true)
            {
                m_currmode_select_4Attributes.OFF_ON_Mode2 = 1;
            }
            else
            {
                m_currmode_select_4Attributes.OFF_ON_Mode2 = 0;
            }
        }

        /// <summary>
        /// Unlike the mode1 box, this box leaves the other modes alone. The mode1 box's handler
        /// also sets it.
        /// </summary>
        private void checkBox_test_output_mode2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_test_output_mode2.Checked == true)
            {
                label_test_output_mode2.Visible = true;
                comboBox_test_output_main_mode2.Visible = true;
                if (comboBox_test_output_main_mode2.SelectedIndex != -1)
                {
                    // Without a selection, slot 1 keeps its earlier value.
                    m_currmode_select_4Attributes.ArrTstOutPinId[1] = comboBox_test_output_main_mode2.SelectedIndex;
                }
                m_currmode_select_4Attributes.Test_output_mode2 = 1;
            }
            else
            {
                label_test_output_mode2.Visible = false;
                comboBox_test_output_main_mode2.Visible = false;
                // Clearing the box marks slot 1 as no pin; the list keeps its selection and is
                // only hidden.
                m_currmode_select_4Attributes.ArrTstOutPinId[1] = -1;
                m_currmode_select_4Attributes.Test_output_mode2 = 0;
            }
        }

        /// <summary>
        /// Any of the four lists can start the sync; this one pushes its index to lists 1, 3 and 4,
        /// and the nested handlers stop once the values match.
        /// </summary>
        private void comboBox_test_output_main_mode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            comboBox_test_output_main_mode1.SelectedIndex = comboBox_test_output_main_mode2.SelectedIndex;
            comboBox_test_output_main_mode3.SelectedIndex = comboBox_test_output_main_mode2.SelectedIndex;
            comboBox_test_output_main_mode4.SelectedIndex = comboBox_test_output_main_mode2.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[0] = comboBox_test_output_main_mode1.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[1] = comboBox_test_output_main_mode2.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[2] = comboBox_test_output_main_mode3.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[3] = comboBox_test_output_main_mode4.SelectedIndex;
        }

        /// <summary>
        /// Same colour and best value rules as mode1, applied to the mode2 controls and stored in
        /// Current_test_period_mode2.
        /// </summary>
        private void comboBox_current_test_period_mode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            if (comboBox_current_test_interval_mode2.SelectedIndex == 0 && comboBox_current_test_period_mode2.SelectedIndex == 1)
            {
                button_best_value_mode2.Enabled = false;
            }
            else
            {
                button_best_value_mode2.Enabled = true;
            }
            if (comboBox_current_test_period_mode2.SelectedIndex != 1)
            {
                comboBox_current_test_period_mode2.BackColor = Color.Yellow;
                label_200_mode2.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_period_mode2.BackColor = Color.White;
                label_200_mode2.BackColor = Color.White;
            }
            if (comboBox_current_test_period_mode2.SelectedIndex == 0 && comboBox_current_test_interval_mode2.SelectedIndex > 5)
            {
                comboBox_current_test_interval_mode2.BackColor = Color.Red;
                label_1_mode2.BackColor = Color.Red;
            }
            else if (comboBox_current_test_interval_mode2.SelectedIndex != 0)
            {
                comboBox_current_test_interval_mode2.BackColor = Color.Yellow;
                label_1_mode2.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_interval_mode2.BackColor = Color.White;
                label_1_mode2.BackColor = Color.White;
            }
            m_currmode_select_4Attributes.Current_test_period_mode2 = comboBox_current_test_period_mode2.SelectedIndex;
        }

        /// <summary>
        /// Mode2 interval handler: index 0 disables the mode2 period list, and the colour rule
        /// matches mode1.
        /// </summary>
        private void comboBox_current_test_interval_mode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            if (comboBox_current_test_interval_mode2.SelectedIndex == 0)
            {
                comboBox_current_test_period_mode2.Enabled = false;
                comboBox_current_test_interval_mode2.BackColor = Color.White;
                label_1_mode2.BackColor = Color.White;
            }
            else
            {
                comboBox_current_test_period_mode2.Enabled = true;
                comboBox_current_test_interval_mode2.BackColor = Color.Yellow;
                label_1_mode2.BackColor = Color.Yellow;
            }
            if (comboBox_current_test_interval_mode2.SelectedIndex == 0 && comboBox_current_test_period_mode2.SelectedIndex == 1)
            {
                button_best_value_mode2.Enabled = false;
            }
            else
            {
                button_best_value_mode2.Enabled = true;
            }
            if (comboBox_current_test_period_mode2.SelectedIndex == 0 && comboBox_current_test_interval_mode2.SelectedIndex > 5)
            {
                comboBox_current_test_interval_mode2.BackColor = Color.Red;
                label_1_mode2.BackColor = Color.Red;
            }
            else if (comboBox_current_test_interval_mode2.SelectedIndex != 0)
            {
                comboBox_current_test_interval_mode2.BackColor = Color.Yellow;
                label_1_mode2.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_interval_mode2.BackColor = Color.White;
                label_1_mode2.BackColor = Color.White;
            }
            m_currmode_select_4Attributes.Current_test_interval_mode2 = comboBox_current_test_interval_mode2.SelectedIndex;
        }

        /// <summary>
        /// Mode2 best value: period index 1 and interval index 0, with the handlers storing both
        /// values.
        /// </summary>
        private void button_best_value_mode2_Click(object sender, EventArgs e)
        {
            if (button_best_value_mode2.Enabled == true)
            {
                comboBox_current_test_period_mode2.SelectedIndex = 1;
                comboBox_current_test_period_mode2.BackColor = Color.White;
                comboBox_current_test_interval_mode2.SelectedIndex = 0;
                comboBox_current_test_interval_mode2.BackColor = Color.White;
                label_1_mode2.BackColor = Color.White;
                label_200_mode2.BackColor = Color.White;
            }
        }
        #endregion

        #region mode3
        /// <summary>
        /// Mode3 flags are stored as 1 or 0, as for mode1.
        /// </summary>
        private void checkBox_ON_OFF_mode3_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_ON_OFF_mode3.Checked == true)
            {
                m_currmode_select_4Attributes.ON_OFF_Mode3 = 1;
            }
            else
            {
                m_currmode_select_4Attributes.ON_OFF_Mode3 = 0;
            }
        }

        private void checkBox_OFF_ON_mode3_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON_mode3.Checked == true)
            {
                m_currmode_select_4Attributes.OFF_ON_Mode3 = 1;
            }
            else
            {
                m_currmode_select_4Attributes.OFF_ON_Mode3 = 0;
            }
        }

        /// <summary>
        /// Shows or hides the mode3 list and sets slot 2; the mode1 box's handler can also set this
        /// box.
        /// </summary>
        private void checkBox_test_output_mode3_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_test_output_mode3.Checked == true)
            {
                label_test_output_mode3.Visible = true;
                comboBox_test_output_main_mode3.Visible = true;
                if (comboBox_test_output_main_mode3.SelectedIndex != -1)
                {
                    m_currmode_select_4Attributes.ArrTstOutPinId[2] = comboBox_test_output_main_mode3.SelectedIndex;
                }
                m_currmode_select_4Attributes.Test_output_mode3 = 1;
            }
            else
            {
                label_test_output_mode3.Visible = false;
                comboBox_test_output_main_mode3.Visible = false;
                m_currmode_select_4Attributes.ArrTstOutPinId[2] = -1;
                m_currmode_select_4Attributes.Test_output_mode3 = 0;
            }
        }

        /// <summary>
        /// This list's index is copied to lists 1, 2 and 4, and all four slots are written from the
        /// lists.
        /// </summary>
        private void comboBox_test_output_main_mode3_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            comboBox_test_output_main_mode1.SelectedIndex = comboBox_test_output_main_mode3.SelectedIndex;
            comboBox_test_output_main_mode2.SelectedIndex = comboBox_test_output_main_mode3.SelectedIndex;
            comboBox_test_output_main_mode4.SelectedIndex = comboBox_test_output_main_mode3.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[0] = comboBox_test_output_main_mode1.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[1] = comboBox_test_output_main_mode2.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[2] = comboBox_test_output_main_mode3.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[3] = comboBox_test_output_main_mode4.SelectedIndex;
        }

        /// <summary>
        /// Mode3 period handler with the same colour rules; red needs period 0 with an interval
        /// index above 5.
        /// </summary>
        private void comboBox_current_test_period_mode3_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            if (comboBox_current_test_interval_mode3.SelectedIndex == 0 && comboBox_current_test_period_mode3.SelectedIndex == 1)
            {
                button_best_value_mode3.Enabled = false;
            }
            else
            {
                button_best_value_mode3.Enabled = true;
            }
            if (comboBox_current_test_period_mode3.SelectedIndex != 1)
            {
                comboBox_current_test_period_mode3.BackColor = Color.Yellow;
                label_200_mode3.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_period_mode3.BackColor = Color.White;
                label_200_mode3.BackColor = Color.White;
            }
            if (comboBox_current_test_period_mode3.SelectedIndex == 0 && comboBox_current_test_interval_mode3.SelectedIndex > 5)
            {
                comboBox_current_test_interval_mode3.BackColor = Color.Red;
                label_1_mode3.BackColor = Color.Red;
            }
            else if (comboBox_current_test_interval_mode3.SelectedIndex != 0)
            {
                comboBox_current_test_interval_mode3.BackColor = Color.Yellow;
                label_1_mode3.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_interval_mode3.BackColor = Color.White;
                label_1_mode3.BackColor = Color.White;
            }
            m_currmode_select_4Attributes.Current_test_period_mode3 = comboBox_current_test_period_mode3.SelectedIndex;
        }

        /// <summary>
        /// Mode3 interval handler: index 0 disables the mode3 period list and the interval shows
        /// white.
        /// </summary>
        private void comboBox_current_test_interval_mode3_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            if (comboBox_current_test_interval_mode3.SelectedIndex == 0)
            {
                comboBox_current_test_period_mode3.Enabled = false;
                comboBox_current_test_interval_mode3.BackColor = Color.White;
                label_1_mode3.BackColor = Color.White;
            }
            else
            {
                comboBox_current_test_period_mode3.Enabled = true;
                comboBox_current_test_interval_mode3.BackColor = Color.Yellow;
                label_1_mode3.BackColor = Color.Yellow;
            }
            if (comboBox_current_test_interval_mode3.SelectedIndex == 0 && comboBox_current_test_period_mode3.SelectedIndex == 1)
            {
                button_best_value_mode3.Enabled = false;
            }
            else
            {
                button_best_value_mode3.Enabled = true;
            }
            if (comboBox_current_test_period_mode3.SelectedIndex == 0 && comboBox_current_test_interval_mode3.SelectedIndex > 5)
            {
                comboBox_current_test_interval_mode3.BackColor = Color.Red;
                label_1_mode3.BackColor = Color.Red;
            }
            else if (comboBox_current_test_interval_mode3.SelectedIndex != 0)
            {
                comboBox_current_test_interval_mode3.BackColor = Color.Yellow;
                label_1_mode3.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_interval_mode3.BackColor = Color.White;
                label_1_mode3.BackColor = Color.White;
            }
            m_currmode_select_4Attributes.Current_test_interval_mode3 = comboBox_current_test_interval_mode3.SelectedIndex;
        }

        /// <summary>
        /// Mode3 best value, applied through the list handlers as in mode1.
        /// </summary>
        private void button_best_value_mode3_Click(object sender, EventArgs e)
        {
            if (button_best_value_mode3.Enabled == true)
            {
                comboBox_current_test_period_mode3.SelectedIndex = 1;
                comboBox_current_test_period_mode3.BackColor = Color.White;
                comboBox_current_test_interval_mode3.SelectedIndex = 0;
                comboBox_current_test_interval_mode3.BackColor = Color.White;
                label_1_mode3.BackColor = Color.White;
                label_200_mode3.BackColor = Color.White;
            }
        }
        #endregion

        #region mode4
        /// <summary>
        /// Mode4 flags are stored as 1 or 0, as for the other modes.
        /// </summary>
        private void checkBox_ON_OFF_mode4_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_ON_OFF_mode4.Checked == true)
            {
                m_currmode_select_4Attributes.ON_OFF_Mode4 = 1;
            }
            else
            {
                m_currmode_select_4Attributes.ON_OFF_Mode4 = 0;
            }
        }

        private void checkBox_OFF_ON_mode4_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_OFF_ON_mode4.Checked == true)
            {
                m_currmode_select_4Attributes.OFF_ON_Mode4 = 1;
            }
            else
            {
                m_currmode_select_4Attributes.OFF_ON_Mode4 = 0;
            }
        }

        /// <summary>
        /// Shows or hides the mode4 list and sets slot 3; clearing it writes -1.
        /// </summary>
        private void checkBox_test_output_mode4_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_test_output_mode4.Checked == true)
            {
                label_test_output_mode4.Visible = true;
                comboBox_test_output_main_mode4.Visible = true;
                if (comboBox_test_output_main_mode4.SelectedIndex != -1)
                {
                    m_currmode_select_4Attributes.ArrTstOutPinId[3] = comboBox_test_output_main_mode4.SelectedIndex;
                }
                m_currmode_select_4Attributes.Test_output_mode4 = 1;
            }
            else
            {
                label_test_output_mode4.Visible = false;
                comboBox_test_output_main_mode4.Visible = false;
                m_currmode_select_4Attributes.ArrTstOutPinId[3] = -1;
                m_currmode_select_4Attributes.Test_output_mode4 = 0;
            }
        }

        /// <summary>
        /// This list's index is copied to lists 1 to 3, so all four slots end up with the same
        /// index.
        /// </summary>
        private void comboBox_test_output_main_mode4_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            comboBox_test_output_main_mode1.SelectedIndex = comboBox_test_output_main_mode4.SelectedIndex;
            comboBox_test_output_main_mode2.SelectedIndex = comboBox_test_output_main_mode4.SelectedIndex;
            comboBox_test_output_main_mode3.SelectedIndex = comboBox_test_output_main_mode4.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[0] = comboBox_test_output_main_mode1.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[1] = comboBox_test_output_main_mode2.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[2] = comboBox_test_output_main_mode3.SelectedIndex;
            m_currmode_select_4Attributes.ArrTstOutPinId[3] = comboBox_test_output_main_mode4.SelectedIndex;
        }

        /// <summary>
        /// Mode4 period handler; yellow marks a period other than index 1.
        /// </summary>
        private void comboBox_current_test_period_mode4_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            if (comboBox_current_test_interval_mode4.SelectedIndex == 0 && comboBox_current_test_period_mode4.SelectedIndex == 1)
            {
                button_best_value_mode4.Enabled = false;
            }
            else
            {
                button_best_value_mode4.Enabled = true;
            }
            if (comboBox_current_test_period_mode4.SelectedIndex != 1)
            {
                comboBox_current_test_period_mode4.BackColor = Color.Yellow;
                label_200_mode4.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_period_mode4.BackColor = Color.White;
                label_200_mode4.BackColor = Color.White;
            }
            if (comboBox_current_test_period_mode4.SelectedIndex == 0 && comboBox_current_test_interval_mode4.SelectedIndex > 5)
            {
                comboBox_current_test_interval_mode4.BackColor = Color.Red;
                label_1_mode4.BackColor = Color.Red;
            }
            else if (comboBox_current_test_interval_mode4.SelectedIndex != 0)
            {
                comboBox_current_test_interval_mode4.BackColor = Color.Yellow;
                label_1_mode4.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_interval_mode4.BackColor = Color.White;
                label_1_mode4.BackColor = Color.White;
            }
            m_currmode_select_4Attributes.Current_test_period_mode4 = comboBox_current_test_period_mode4.SelectedIndex;
        }

        /// <summary>
        /// Mode4 interval handler; the final colour comes from the three-way check after the enable
        /// logic.
        /// </summary>
        private void comboBox_current_test_interval_mode4_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            if (comboBox_current_test_interval_mode4.SelectedIndex == 0)
            {
                comboBox_current_test_period_mode4.Enabled = false;
                comboBox_current_test_interval_mode4.BackColor = Color.White;
                label_1_mode4.BackColor = Color.White;
            }
            else
            {
                comboBox_current_test_period_mode4.Enabled = true;
                comboBox_current_test_interval_mode4.BackColor = Color.Yellow;
                label_1_mode4.BackColor = Color.Yellow;
            }
            if (comboBox_current_test_interval_mode4.SelectedIndex == 0 && comboBox_current_test_period_mode4.SelectedIndex == 1)
            {
                button_best_value_mode4.Enabled = false;
            }
            else
            {
                button_best_value_mode4.Enabled = true;
            }
            if (comboBox_current_test_period_mode4.SelectedIndex == 0 && comboBox_current_test_interval_mode4.SelectedIndex > 5)
            {
                comboBox_current_test_interval_mode4.BackColor = Color.Red;
                label_1_mode4.BackColor = Color.Red;
            }
            else if (comboBox_current_test_interval_mode4.SelectedIndex != 0)
            {
                comboBox_current_test_interval_mode4.BackColor = Color.Yellow;
                label_1_mode4.BackColor = Color.Yellow;
            }
            else
            {
                comboBox_current_test_interval_mode4.BackColor = Color.White;
                label_1_mode4.BackColor = Color.White;
            }
            m_currmode_select_4Attributes.Current_test_interval_mode4 = comboBox_current_test_interval_mode4.SelectedIndex;
        }

        /// <summary>
        /// Mode4 best value: period index 1, interval index 0.
        /// </summary>
        private void button_best_value_mode4_Click(object sender, EventArgs e)
        {
            if (button_best_value_mode4.Enabled == true)
            {
                comboBox_current_test_period_mode4.SelectedIndex = 1;
                comboBox_current_test_period_mode4.BackColor = Color.White;
                comboBox_current_test_interval_mode4.SelectedIndex = 0;
                comboBox_current_test_interval_mode4.BackColor = Color.White;
                label_1_mode4.BackColor = Color.White;
                label_200_mode4.BackColor = Color.White;
            }
        }
        #endregion

        /// <summary>
        /// Runs once when the form is first shown, after SetMode_Select__4 when that call comes
        /// before showing. It fills in what the handlers did not: an assignment that leaves a value
        /// unchanged raises no event. For example, a test output box that stays clear never hides
        /// its list, which the designer leaves visible.
        /// </summary>
        private void Mode_Select__4_Load(object sender, EventArgs e)
        {
            // In MODE_RUN the whole panel is disabled. Both OK and Cancel sit inside it, so the
            // form can then be closed only from the window's close box.
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }

            #region mode1
            // Mode1 again sets the mode2 to mode4 boxes to match itself, overriding the flags
            // SetMode_Select__4 loaded for them. Any box that actually changes runs its handler
            // and updates the record.
            if (checkBox_test_output_mode1.Checked == true)
            {
                checkBox_test_output_mode2.Checked = true;
                checkBox_test_output_mode3.Checked = true;
                checkBox_test_output_mode4.Checked = true;
                label_test_output_mode1.Visible = true;
                comboBox_test_output_main_mode1.Visible = true;
            }
            else
            {
                checkBox_test_output_mode2.Checked = false;
                checkBox_test_output_mode3.Checked = false;
                checkBox_test_output_mode4.Checked = false;
                label_test_output_mode1.Visible = false;
                comboBox_test_output_main_mode1.Visible = false;
            }
            // As in the interval handler, index 0 disables the period list. Colours are not
            // recomputed here; they come from the handlers that ran during SetMode_Select__4.
            if (comboBox_current_test_interval_mode1.SelectedIndex == 0)
            {
                comboBox_current_test_period_mode1.Enabled = false;
            }
            else
            {
                comboBox_current_test_period_mode1.Enabled = true;
            }
            // The best value button is disabled only when the pair already equals period 1 with
            // interval 0.
            if (comboBox_current_test_interval_mode1.SelectedIndex == 0 && comboBox_current_test_period_mode1.SelectedIndex == 1)
            {
                button_best_value_mode1.Enabled = false;
            }
            else
            {
                button_best_value_mode1.Enabled = true;
            }
            #endregion

            #region mode2
            // For mode2 to mode4, only the visibility of the label and list is synced with the
            // box.
            if (checkBox_test_output_mode2.Checked == true)
            {
                label_test_output_mode2.Visible = true;
                comboBox_test_output_main_mode2.Visible = true;
            }
            else
            {
                label_test_output_mode2.Visible = false;
                comboBox_test_output_main_mode2.Visible = false;
            }
            if (comboBox_current_test_interval_mode2.SelectedIndex == 0)
            {
                comboBox_current_test_period_mode2.Enabled = false;
            }
            else
            {
                comboBox_current_test_period_mode2.Enabled = true;
            }
            if (comboBox_current_test_interval_mode2.SelectedIndex == 0 && comboBox_current_test_period_mode2.SelectedIndex == 1)
            {
                button_best_value_mode2.Enabled = false;
            }
            else
            {
                button_best_value_mode2.Enabled = true;
            }
            #endregion

            #region mode3
            // Mode3 visibility and timing states, set by the same rules as mode2.
            if (checkBox_test_output_mode3.Checked == true)
            {
                label_test_output_mode3.Visible = true;
                comboBox_test_output_main_mode3.Visible = true;
            }
            else
            {
                label_test_output_mode3.Visible = false;
                comboBox_test_output_main_mode3.Visible = false;
            }
            if (comboBox_current_test_interval_mode3.SelectedIndex == 0)
            {
                comboBox_current_test_period_mode3.Enabled = false;
            }
            else
            {
                comboBox_current_test_period_mode3.Enabled = true;
            }
            if (comboBox_current_test_interval_mode3.SelectedIndex == 0 && comboBox_current_test_period_mode3.SelectedIndex == 1)
            {
                button_best_value_mode3.Enabled = false;
            }
            else
            {
                button_best_value_mode3.Enabled = true;
            }
            #endregion

            #region mode4
            // Mode4 visibility and timing states, set by the same rules as mode2.
            if (checkBox_test_output_mode4.Checked == true)
            {
                label_test_output_mode4.Visible = true;
                comboBox_test_output_main_mode4.Visible = true;
            }
            else
            {
                label_test_output_mode4.Visible = false;
                comboBox_test_output_main_mode4.Visible = false;
            }
            if (comboBox_current_test_interval_mode4.SelectedIndex == 0)
            {
                comboBox_current_test_period_mode4.Enabled = false;
            }
            else
            {
                comboBox_current_test_period_mode4.Enabled = true;
            }
            // Mode4 best value button, enabled unless the best pair is already selected.
            if (comboBox_current_test_interval_mode4.SelectedIndex == 0 && comboBox_current_test_period_mode4.SelectedIndex == 1)
            {
                button_best_value_mode4.Enabled = false;
            }
            else
            {
                button_best_value_mode4.Enabled = true;
            }
            #endregion
        }

        /// <summary>
        /// Validates each mode whose test output box is checked and stops at the first problem with
        /// a message. The list must have a selection, and its index must not be in the used list.
        /// Example: if usedtopinid contains 1, choosing TO2 (index 1) for a checked mode is
        /// refused. Only when every check passes is DialogResult set to OK, which closes the modal
        /// dialog without the Cancel prompt.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (checkBox_test_output_mode1.Checked)
            {
                if (comboBox_test_output_main_mode1.SelectedItem==null)
                {
                    MessageBox.Show(Properties.HardResource.testNoEmpty1);
                    return;
                }
                // The test compares list positions, so the used list must hold 0-based indexes in
                // the TO1, TO2, ... order.
                if (usedtopinid.Contains(comboBox_test_output_main_mode1.SelectedIndex))
                {
                    MessageBox.Show(Properties.HardResource.notestoutpin);
                    return;
                }
            }
            // Mode2 goes through the same two checks; because the lists are kept in sync, it
            // usually holds the same index as mode1.
            if (checkBox_test_output_mode2.Checked)
            {
                if (comboBox_test_output_main_mode2.SelectedItem == null)
                {
                    MessageBox.Show(Properties.HardResource.testNoEmpty1);
                    return;
                }
                if (usedtopinid.Contains(comboBox_test_output_main_mode2.SelectedIndex))
                {
                    MessageBox.Show(Properties.HardResource.notestoutpin);
                    return;
                }
            }
            if (checkBox_test_output_mode3.Checked)
            {
                if (comboBox_test_output_main_mode3.SelectedItem == null)
                {
                    MessageBox.Show(Properties.HardResource.testNoEmpty1);
                    return;
                }
                if (usedtopinid.Contains(comboBox_test_output_main_mode3.SelectedIndex))
                {
                    MessageBox.Show(Properties.HardResource.notestoutpin);
                    return;
                }
            }
            // Mode4 is checked last; modes whose box is clear are skipped whatever their list
            // shows.
            if (checkBox_test_output_mode4.Checked)
            {
                if (comboBox_test_output_main_mode4.SelectedItem == null)
                {
                    MessageBox.Show(Properties.HardResource.testNoEmpty1);
                    return;
                }
                if (usedtopinid.Contains(comboBox_test_output_main_mode4.SelectedIndex))
                {
                    MessageBox.Show(Properties.HardResource.notestoutpin);
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Stores 1 or 0 for the safety element box.
        /// </summary>
        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_safety_element.Checked == true)
            {
                m_currmode_select_4Attributes.SafetyType = 1;
            }
            else
            {
                m_currmode_select_4Attributes.SafetyType = 0;
            }
        }

        /// <summary>
        /// Shared by all four name boxes. KeyPress stops typed forbidden characters, so this
        /// handler catches the rest, such as pasted text or text set by SetMode_Select__4.
        /// Assigning the cleaned text raises TextChanged again; that second pass finds nothing to
        /// remove and only increments change.
        /// </summary>
        private void textBox_newname1_TextChanged(object sender, EventArgs e)
        {
            change++;
            if (sender is TextBox textBox )
            {
                if (ContainsForbiddenCharacters(textBox.Text))
                {
                    // The caret is restored after the text is replaced and clamped to the new
                    // length. Example: "ab.c" with the caret at 4 becomes "abc", and the caret
                    // moves to 3. SelectionLength is reapplied as it was.
                    int cursorPosition = textBox.SelectionStart;
                    int selectionLength = textBox.SelectionLength;
                    string cleanedText = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());
                    textBox.Text = cleanedText;
                    textBox.SelectionStart = cursorPosition > cleanedText.Length ? cleanedText.Length : cursorPosition;
                    textBox.SelectionLength = selectionLength;
                    // If only forbidden characters were pasted, the box ends up empty and the
                    // tooltip reports an empty name instead of removed characters. The empty box
                    // is still accepted, and Getcustname later replaces it with the default.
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
        }

        /// <summary>
        /// Returns the four names in box order and replaces any empty box with its default name.
        /// Only an exactly empty string counts, so a name of spaces is returned as typed.
        /// </summary>
        public string[] Getcustname()
        {
            string[] customNames = new string[4];
            if (textBox_newname1.Text == "")
            {
                customNames[0] = customname1;
            }
            else
            {
                customNames[0] = textBox_newname1.Text;
            }
            if (textBox_newname2.Text == "")
            {
                customNames[1] = customname2;
            }
            else
            {
                customNames[1] = textBox_newname2.Text;
            }
            if (textBox_newname3.Text == "")
            {
                customNames[2] = customname3;
            }
            else
            {
                customNames[2] = textBox_newname3.Text;
            }
            if (textBox_newname4.Text == "")
            {
                customNames[3] = customname4;
            }
            else
            {
                customNames[3] = textBox_newname4.Text;
            }
            return customNames;
        }

        /// <summary>
        /// Null or empty input counts as free of forbidden characters; otherwise the method returns
        /// true at the first forbidden character it finds.
        /// </summary>
        private bool ContainsForbiddenCharacters(string input)
        {
            if (string.IsNullOrEmpty(input))
                return false;

            foreach (char forbiddenChar in forbiddenChars)
            {
                if (input.Contains(forbiddenChar))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Creates a new ToolTip for each message, with an error icon and title, shown 50 pixels
        /// above the control's top-left corner for 1500 milliseconds.
        /// </summary>
        private void ShowErrorToolTip(string message, Control control)
        {
            var toolTip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            toolTip.Show(message, control, 0, -50, 1500);
        }

        /// <summary>
        /// Setting Handled drops the keystroke before it reaches the text, so a typed forbidden
        /// character never reaches the TextChanged cleanup. Pasted characters do not arrive through
        /// KeyPress, which is why TextChanged also strips them.
        /// </summary>
        private void textBox_newname1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true; // 阻止输入
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }
    }
}
