/*
 * Edits the settings of three modes held in one attributes object: module type, ON/OFF and OFF/ON
 * flags, a test-output pin shared by all modes, a test period and interval per mode, a safety
 * flag, and three custom names. The caller passes the attributes, the current names and a list of
 * pin indices already in use to SetMode_Select__3, then shows the form, and Load brings visibility
 * and enabled states in line with the loaded values. Each change handler writes straight into
 * m_currmode_select_3Attributes and increments the change counter. The three test-output combo
 * boxes copy their selection to one another, and mode 1's test-output check box drives the other
 * two. OK only validates the pin choices before closing, Cancel asks for confirmation when the
 * counter differs from the attributes' Change value, and Getcustname returns the names afterwards.
 */
using DORROVAN;
using PrideTro.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PrideTro
{
	/// <summary>
	/// Modal dialog whose controls are all placed on panel1, so Load can make the whole form
	/// read-only by disabling that one panel.
	/// </summary>
	public class Mode_Select__3 : Form
	{
		/// <summary>
		/// Fallback names that Getcustname returns for any name box left empty; each one is the
		/// HardResource.modeUppercase text followed by 01, 02 or 03.
		/// </summary>
		private string customname1 = HardResource.modeUppercase + "01";
		private string customname2 = HardResource.modeUppercase + "02";
		private string customname3 = HardResource.modeUppercase + "03";
		/// <summary>
		/// Characters refused in custom names. KeyPress blocks them when they are typed, and
		/// TextChanged strips them from pasted or assigned text.
		/// </summary>
		private readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };
		/// <summary>
		/// Counts every change event this form handles, including events raised while
		/// SetMode_Select__3 fills the controls. The closing handler compares it with the
		/// attributes' Change value to decide whether to ask before discarding.
		/// </summary>
		public int change;
		/// <summary>
		/// Stays null until SetMode_Select__3 stores it, and every change handler dereferences it.
		/// OK performs no separate commit step because handlers write each edit here as it happens.
		/// </summary>
		public Mode_select_3Attributes m_currmode_select_3Attributes;
		/// <summary>
		/// Pin indices that OK rejects for any mode whose test output is checked; supplied through
		/// SetMode_Select__3.
		/// </summary>
		private List<int> usedtopinid;
		private IContainer components;
		private Label label_mode2;
		private Label label_mode1;
		private Label label_mode3;
		private Button button_cancel;
		private Button button_ok;
		private RadioButton radioButton_main_module;
		private RadioButton radioButton_IO_module;
		private ComboBox comboBox_test_output_main_mode1;
		private Label label_test_output_mode1;
		private Label label_unit2_mode1;
		private Label label_unit1_mode1;
		private Button button_best_value_mode1;
		private Label label_1_mode1;
		private Label label_optimum_test_interval_mode1;
		private ComboBox comboBox_current_test_interval_mode1;
		private Label label_current_test_interval_mode1;
		private Label label_200_mode1;
		private ComboBox comboBox_current_test_period_mode1;
		private Label label_optimum_test_period_mode1;
		private Label label_current_test_period_mode1;
		private CheckBox checkBox_test_output_mode1;
		private CheckBox checkBox_OFF_ON_mode1;
		private CheckBox checkBox_ON_OFF_mode1;
		private ComboBox comboBox_test_output_main_mode2;
		private Label label_test_output_mode2;
		private Label label_unit2_mode2;
		private Label label_unit1_mode2;
		private Button button_best_value_mode2;
		private Label label_1_mode2;
		private Label label_optimum_test_interval_mode2;
		private ComboBox comboBox_current_test_interval_mode2;
		private Label label_current_test_interval_mode2;
		private Label label_200_mode2;
		private ComboBox comboBox_current_test_period_mode2;
		private Label label_optimum_test_period_mode2;
		private Label label_current_test_period_mode2;
		private CheckBox checkBox_test_output_mode2;
		private CheckBox checkBox_OFF_ON_mode2;
		private CheckBox checkBox_ON_OFF_mode2;
		private CheckBox checkBox_OFF_ON_mode3;
		private CheckBox checkBox_ON_OFF_mode3;
		private CheckBox checkBox_test_output_mode3;
		private ComboBox comboBox_test_output_main_mode3;
		private Label label_test_output_mode3;
		private Label label_unit2_mode3;
		private Label label_unit1_mode3;
		private Button button_best_value_mode3;
		private Label label_1_mode3;
		private Label label_optimum_test_interval_mode3;
		private ComboBox comboBox_current_test_interval_mode3;
		private Label label_current_test_interval_mode3;
		private Label label_200_mode3;
		private ComboBox comboBox_current_test_period_mode3;
		private Label label_optimum_test_period_mode3;
		private Label label_current_test_period_mode3;
		private Panel panel1;
		private CheckBox checkBox_safety_element;
		private TextBox textBox_newname3;
		private Label label1;
		private TextBox textBox_newname1;
		private TextBox textBox_newname2;
		private Label label4;
		private Label label5;
		/// <summary>
		/// Builds the controls only; nothing is loaded until SetMode_Select__3 is called.
		/// </summary>
		public Mode_Select__3()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Loads the attributes into the controls. Each assignment that actually changes a control
		/// fires that control's handler, so the handlers run their side effects and increment
		/// change during loading. Preconditions: ArrTstOutPinId needs at least three entries and
		/// rename at least three strings.
		/// </summary>
		public void SetMode_Select__3(Mode_select_3Attributes ms3attri, string[] rename, List<int> sctopinid)
		{
			m_currmode_select_3Attributes = ms3attri;
			usedtopinid = sctopinid;
			// The module type is set first because the radio handlers rebuild the test-output item
			// lists and reset any pin above 1 to -1 for an IO module. That reset must happen
			// before ArrTstOutPinId is read below. For example, a stored pin of 3 with ModuleType
			// 1 becomes -1, so no index past the two-item list is assigned.
			if (ms3attri.ModuleType == 0)
			{
				radioButton_main_module.Checked = true;
				radioButton_IO_module.Checked = false;
			}
			else
			{
				radioButton_main_module.Checked = false;
				radioButton_IO_module.Checked = true;
			}
			// A flag of 1 checks the box, and any other value unchecks it. The check box handlers
			// then write back only 0 or 1.
			if (ms3attri.ON_OFF_Mode1 == 1)
				checkBox_ON_OFF_mode1.Checked = true;
			else
				checkBox_ON_OFF_mode1.Checked = false;
			if (ms3attri.OFF_ON_Mode1 == 1)
				checkBox_OFF_ON_mode1.Checked = true;
			else
				checkBox_OFF_ON_mode1.Checked = false;
			// Setting mode 1's test-output box also sets mode 2 and 3 to the same state through
			// its handler. Unchecking it also clears ArrTstOutPinId[0] before that entry is read
			// below.
			if (ms3attri.Test_output_mode1 == 1)
				checkBox_test_output_mode1.Checked = true;
			else
				checkBox_test_output_mode1.Checked = false;
			// The index must be -1 or within the rebuilt item list, which has four items for a
			// main module and two for an IO module. Otherwise ComboBox throws
			// ArgumentOutOfRangeException.
			if (ms3attri.ArrTstOutPinId[0] == -1)
				comboBox_test_output_main_mode1.SelectedIndex = -1;
			else
				comboBox_test_output_main_mode1.SelectedIndex = ms3attri.ArrTstOutPinId[0];
			// Period indices must fall in 0–5 and interval indices in 0–25, the sizes of the lists
			// built in InitializeComponent, or the assignment throws.
			comboBox_current_test_period_mode1.SelectedIndex = ms3attri.Current_test_period_mode1;
			comboBox_current_test_interval_mode1.SelectedIndex = ms3attri.Current_test_interval_mode1;
			if (ms3attri.ON_OFF_Mode2 == 1)
				checkBox_ON_OFF_mode2.Checked = true;
			else
				checkBox_ON_OFF_mode2.Checked = false;
			if (ms3attri.OFF_ON_Mode2 == 1)
				checkBox_OFF_ON_mode2.Checked = true;
			else
				checkBox_OFF_ON_mode2.Checked = false;
			if (ms3attri.Test_output_mode2 == 1)
				checkBox_test_output_mode2.Checked = true;
			else
				checkBox_test_output_mode2.Checked = false;
			// When the mode 1 assignment above changed that combo, its handler has already copied
			// the index into combos 2 and 3 and into all three array entries. In that case these
			// reads see the synchronised value.
			if (ms3attri.ArrTstOutPinId[1] == -1)
				comboBox_test_output_main_mode2.SelectedIndex = -1;
			else
				comboBox_test_output_main_mode2.SelectedIndex = ms3attri.ArrTstOutPinId[1];
			comboBox_current_test_period_mode2.SelectedIndex = ms3attri.Current_test_period_mode2;
			comboBox_current_test_interval_mode2.SelectedIndex = ms3attri.Current_test_interval_mode2;
			if (ms3attri.ON_OFF_Mode3 == 1)
				checkBox_ON_OFF_mode3.Checked = true;
			else
				checkBox_ON_OFF_mode3.Checked = false;
			if (ms3attri.OFF_ON_Mode3 == 1)
				checkBox_OFF_ON_mode3.Checked = true;
			else
				checkBox_OFF_ON_mode3.Checked = false;
			if (ms3attri.Test_output_mode3 == 1)
				checkBox_test_output_mode3.Checked = true;
			else
				checkBox_test_output_mode3.Checked = false;
			if (ms3attri.ArrTstOutPinId[2] == -1)
				comboBox_test_output_main_mode3.SelectedIndex = -1;
			else
				comboBox_test_output_main_mode3.SelectedIndex = ms3attri.ArrTstOutPinId[2];
			comboBox_current_test_period_mode3.SelectedIndex = ms3attri.Current_test_period_mode3;
			comboBox_current_test_interval_mode3.SelectedIndex = ms3attri.Current_test_interval_mode3;
			// SafetyType 1 checks the safety box, and any other value unchecks it.
			if (ms3attri.SafetyType == 1)
				checkBox_safety_element.Checked = true;
			else
				checkBox_safety_element.Checked = false;
			// Assigning the names raises TextChanged, so any forbidden characters in a loaded name
			// are stripped and an error tooltip appears.
			textBox_newname1.Text = rename[0];
			textBox_newname2.Text = rename[1];
			textBox_newname3.Text = rename[2];

		}
		/// <summary>
		/// On Cancel, asks only when change differs from the attributes' Change value. Answering No
		/// sets e.Cancel, which keeps the dialog open; Yes lets it close.
		/// </summary>
		private void Mode_Select__3_Closing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.Cancel && change != m_currmode_select_3Attributes.Change)
				if (MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					e.Cancel = true;
		}
		/// <summary>
		/// Switching module type unchecks the other radio button on the same panel, so both radio
		/// handlers run for one click and change rises by two. Whichever handler runs last, the
		/// lists and ModuleType end up the same.
		/// </summary>
		private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
		{
			change++;

			// Clearing the lists drops the current test-output selection; the main-module branch
			// below does not restore it.
			this.comboBox_test_output_main_mode1.Items.Clear();
			this.comboBox_test_output_main_mode2.Items.Clear();
			this.comboBox_test_output_main_mode3.Items.Clear();
			if (radioButton_main_module.Checked)
			{
				this.m_currmode_select_3Attributes.ModuleType = 0;
				comboBox_test_output_main_mode1.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
				comboBox_test_output_main_mode2.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
				comboBox_test_output_main_mode3.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
			}
			else
			{
				this.m_currmode_select_3Attributes.ModuleType = 1;
				comboBox_test_output_main_mode1.Items.AddRange(new object[] { "TO1", "TO2" });
				comboBox_test_output_main_mode2.Items.AddRange(new object[] { "TO1", "TO2" });
				comboBox_test_output_main_mode3.Items.AddRange(new object[] { "TO1", "TO2" });
				// An IO module offers only indices 0 and 1, so any stored pin above 1 would have
				// no matching item and is reset to -1.
				if (this.m_currmode_select_3Attributes.ArrTstOutPinId[0] > 1)
				{
					this.m_currmode_select_3Attributes.ArrTstOutPinId[0] = -1;
				}
				if (this.m_currmode_select_3Attributes.ArrTstOutPinId[1] > 1)
				{
					this.m_currmode_select_3Attributes.ArrTstOutPinId[1] = -1;
				}
				if (this.m_currmode_select_3Attributes.ArrTstOutPinId[2] > 1)
				{
					this.m_currmode_select_3Attributes.ArrTstOutPinId[2] = -1;
				}
			}
		}

		/// <summary>
		/// Same work as the main-module handler with the condition inverted, so each handler leaves
		/// the state that matches whichever button is now checked.
		/// </summary>
		private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
		{
			change++;

			comboBox_test_output_main_mode1.Items.Clear();
			comboBox_test_output_main_mode2.Items.Clear();
			comboBox_test_output_main_mode3.Items.Clear();
			if (radioButton_IO_module.Checked)
			{
				this.m_currmode_select_3Attributes.ModuleType = 1;
				comboBox_test_output_main_mode1.Items.AddRange(new object[] { "TO1", "TO2" });
				comboBox_test_output_main_mode2.Items.AddRange(new object[] { "TO1", "TO2" });
				comboBox_test_output_main_mode3.Items.AddRange(new object[] { "TO1", "TO2" });
				if (this.m_currmode_select_3Attributes.ArrTstOutPinId[0] > 1)
				{
					this.m_currmode_select_3Attributes.ArrTstOutPinId[0] = -1;
				}
				if (this.m_currmode_select_3Attributes.ArrTstOutPinId[1] > 1)
				{
					this.m_currmode_select_3Attributes.ArrTstOutPinId[1] = -1;
				}
				if (this.m_currmode_select_3Attributes.ArrTstOutPinId[2] > 1)
				{
					this.m_currmode_select_3Attributes.ArrTstOutPinId[2] = -1;
				}
			}
			else
			{
				this.m_currmode_select_3Attributes.ModuleType = 0;
				comboBox_test_output_main_mode1.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
				comboBox_test_output_main_mode2.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
				comboBox_test_output_main_mode3.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
			}
		}

		/// <summary>
		/// Stores 1 for checked and 0 for unchecked; the other flag handlers below follow the same
		/// pattern.
		/// </summary>
		private void checkBox_ON_OFF_mode1_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (this.checkBox_ON_OFF_mode1.Checked)	this.m_currmode_select_3Attributes.ON_OFF_Mode1 = 1;			
			else	this.m_currmode_select_3Attributes.ON_OFF_Mode1 = 0;
		}

		private void checkBox_OFF_ON_mode1_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (this.checkBox_OFF_ON_mode1.Checked)	this.m_currmode_select_3Attributes.OFF_ON_Mode1 = 1;			
			else	this.m_currmode_select_3Attributes.OFF_ON_Mode1 = 0;
		}

		/// <summary>
		/// Mode 1's test-output box is the master: it forces the mode 2 and 3 boxes to its state,
		/// which runs their handlers as well.
		/// </summary>
		private void checkBox_test_output_mode1_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (this.checkBox_test_output_mode1.Checked)
			{
				this.checkBox_test_output_mode2.Checked = true;
				this.checkBox_test_output_mode3.Checked = true;

				this.label_test_output_mode1.Visible = true;
				this.comboBox_test_output_main_mode1.Visible = true;
				this.m_currmode_select_3Attributes.Test_output_mode1 = 1;
			}
			else
			{
				this.checkBox_test_output_mode2.Checked = false;
				this.checkBox_test_output_mode3.Checked = false;

				this.label_test_output_mode1.Visible = false;
				this.comboBox_test_output_main_mode1.Visible = false;
				// Clearing the selection runs the combo handler, which sets combos 2 and 3 and all
				// three ArrTstOutPinId entries to -1. The line below then sets entry 0 again to
				// the same value.
				this.comboBox_test_output_main_mode1.SelectedIndex = -1;
				this.m_currmode_select_3Attributes.ArrTstOutPinId[0] = -1;
				this.m_currmode_select_3Attributes.Test_output_mode1 = 0;
			}
		}

		/// <summary>
		/// Copies the selection to the other two combos. Their handlers copy back, but ComboBox
		/// raises SelectedIndexChanged only when the index actually changes, so the chain stops
		/// once all three agree. For example, picking index 2 here ends with all three combos on 2
		/// and ArrTstOutPinId = {2, 2, 2}, with change incremented once per combo that moved.
		/// </summary>
		private void comboBox_test_output_main_mode1_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			this.comboBox_test_output_main_mode2.SelectedIndex = this.comboBox_test_output_main_mode1.SelectedIndex;
			this.comboBox_test_output_main_mode3.SelectedIndex = this.comboBox_test_output_main_mode1.SelectedIndex;
			this.m_currmode_select_3Attributes.ArrTstOutPinId[0] = this.comboBox_test_output_main_mode1.SelectedIndex;
			this.m_currmode_select_3Attributes.ArrTstOutPinId[1] = this.comboBox_test_output_main_mode2.SelectedIndex;
			this.m_currmode_select_3Attributes.ArrTstOutPinId[2] = this.comboBox_test_output_main_mode3.SelectedIndex;
		}

		/// <summary>
		/// Re-evaluates the best-value button and the highlight colours of both mode 1 combos, then
		/// records the period index.
		/// </summary>
		private void comboBox_current_test_period_mode1_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			// The button is disabled only for interval index 0 together with period index 1, which
			// is exactly the pair the button itself sets.
			if (this.comboBox_current_test_interval_mode1.SelectedIndex == 0 && this.comboBox_current_test_period_mode1.SelectedIndex == 1)
				this.button_best_value_mode1.Enabled = false;
			else
				this.button_best_value_mode1.Enabled = true;

			// Any period other than index 1 is highlighted yellow.
			if (this.comboBox_current_test_period_mode1.SelectedIndex != 1)
			{
				this.comboBox_current_test_period_mode1.BackColor = Color.Yellow;
				this.label_200_mode1.BackColor = Color.Yellow;
			}
			else
			{
				this.comboBox_current_test_period_mode1.BackColor = Color.White;
				this.label_200_mode1.BackColor = Color.White;
			}
			// The interval turns red only for period 0 with an interval index above 5, yellow for
			// any other nonzero interval, and white for 0. For example, period 0 with interval 6
			// gives red, and period 2 with interval 6 gives yellow.
			if (this.comboBox_current_test_period_mode1.SelectedIndex == 0 && this.comboBox_current_test_interval_mode1.SelectedIndex > 5)
			{
				this.comboBox_current_test_interval_mode1.BackColor = Color.Red;
				this.label_1_mode1.BackColor = Color.Red;
			}
			else if (this.comboBox_current_test_interval_mode1.SelectedIndex != 0)
			{
				this.comboBox_current_test_interval_mode1.BackColor = Color.Yellow;
				this.label_1_mode1.BackColor = Color.Yellow;
			}
			else
			{
				this.comboBox_current_test_interval_mode1.BackColor = Color.White;
				this.label_1_mode1.BackColor = Color.White;
			}
			this.m_currmode_select_3Attributes.Current_test_period_mode1 = this.comboBox_current_test_period_mode1.SelectedIndex;
		}

		/// <summary>
		/// Records mode 1's interval. Interval index 0 also disables the period combo, so the
		/// period cannot be changed until a nonzero interval is chosen.
		/// </summary>
		private void comboBox_current_test_interval_mode1_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			if (this.comboBox_current_test_interval_mode1.SelectedIndex == 0)
			{
				this.comboBox_current_test_period_mode1.Enabled = false;
				this.comboBox_current_test_interval_mode1.BackColor = Color.White;
				this.label_1_mode1.BackColor = Color.White;
			}
			else
			{
				this.comboBox_current_test_period_mode1.Enabled = true;
				this.comboBox_current_test_interval_mode1.BackColor = Color.Yellow;
				this.label_1_mode1.BackColor = Color.Yellow;
			}
			if (this.comboBox_current_test_interval_mode1.SelectedIndex == 0 && this.comboBox_current_test_period_mode1.SelectedIndex == 1)
				this.button_best_value_mode1.Enabled = false;
			else
				this.button_best_value_mode1.Enabled = true;
			// This block overrides the colour set a few lines above, so the red, yellow or white
			// rule shared with the period handler decides the final colour.
			if (this.comboBox_current_test_period_mode1.SelectedIndex == 0 && this.comboBox_current_test_interval_mode1.SelectedIndex > 5)
			{
				this.comboBox_current_test_interval_mode1.BackColor = Color.Red;
				this.label_1_mode1.BackColor = Color.Red;
			}
			else if (this.comboBox_current_test_interval_mode1.SelectedIndex != 0)
			{
				this.comboBox_current_test_interval_mode1.BackColor = Color.Yellow;
				this.label_1_mode1.BackColor = Color.Yellow;
			}
			else
			{
				this.comboBox_current_test_interval_mode1.BackColor = Color.White;
				this.label_1_mode1.BackColor = Color.White;
			}
			this.m_currmode_select_3Attributes.Current_test_interval_mode1 = this.comboBox_current_test_interval_mode1.SelectedIndex;
		}

		/// <summary>
		/// Acts only while the button is enabled.
		/// </summary>
		private void button_best_value_mode1_Click(object sender, EventArgs e)
		{
			if (this.button_best_value_mode1.Enabled)
			{
				// Setting the period first and the interval second runs both handlers. They record
				// the values in the attributes, disable the period combo and leave the button
				// disabled, because the pair is now period 1 with interval 0.
				this.comboBox_current_test_period_mode1.SelectedIndex = 1;
				this.comboBox_current_test_period_mode1.BackColor = Color.White;
				this.comboBox_current_test_interval_mode1.SelectedIndex = 0;
				this.comboBox_current_test_interval_mode1.BackColor = Color.White;
				this.label_1_mode1.BackColor = Color.White;
				this.label_200_mode1.BackColor = Color.White;
			}
		}

		private void checkBox_ON_OFF_mode2_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (this.checkBox_ON_OFF_mode2.Checked)		this.m_currmode_select_3Attributes.ON_OFF_Mode2 = 1;			
			else		this.m_currmode_select_3Attributes.ON_OFF_Mode2 = 0;
		}

		private void checkBox_OFF_ON_mode2_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (this.checkBox_OFF_ON_mode2.Checked)	this.m_currmode_select_3Attributes.OFF_ON_Mode2 = 1;	
			else	this.m_currmode_select_3Attributes.OFF_ON_Mode2 = 0;
		}

		/// <summary>
		/// Unlike mode 1, this box does not drive the other modes; it only shows or hides mode 2's
		/// pin selector and records the flag.
		/// </summary>
		private void checkBox_test_output_mode2_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (this.checkBox_test_output_mode2.Checked)
			{
				this.label_test_output_mode2.Visible = true;
				this.comboBox_test_output_main_mode2.Visible = true;
				// The pin is copied only when the combo has a selection; otherwise the stored
				// entry is left as it was.
				if (this.comboBox_test_output_main_mode2.SelectedIndex != -1)
				{
					this.m_currmode_select_3Attributes.ArrTstOutPinId[1] = this.comboBox_test_output_main_mode2.SelectedIndex;
				}
				this.m_currmode_select_3Attributes.Test_output_mode2 = 1;
			}
			else
			{
				this.label_test_output_mode2.Visible = false;
				this.comboBox_test_output_main_mode2.Visible = false;
				// Unchecking clears the stored pin but leaves the combo's selection unchanged, so
				// checking the box again restores it from the combo.
				this.m_currmode_select_3Attributes.ArrTstOutPinId[1] = -1;
				this.m_currmode_select_3Attributes.Test_output_mode2 = 0;
			}
		}

		/// <summary>
		/// Mirrors the selection to combos 1 and 3 and refreshes all three array entries, as the
		/// mode 1 handler does.
		/// </summary>
		private void comboBox_test_output_main_mode2_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			this.comboBox_test_output_main_mode1.SelectedIndex = this.comboBox_test_output_main_mode2.SelectedIndex;
			this.comboBox_test_output_main_mode3.SelectedIndex = this.comboBox_test_output_main_mode2.SelectedIndex;
			this.m_currmode_select_3Attributes.ArrTstOutPinId[0] = this.comboBox_test_output_main_mode1.SelectedIndex;
			this.m_currmode_select_3Attributes.ArrTstOutPinId[1] = this.comboBox_test_output_main_mode2.SelectedIndex;
			this.m_currmode_select_3Attributes.ArrTstOutPinId[2] = this.comboBox_test_output_main_mode3.SelectedIndex;
		}

		/// <summary>
		/// Applies the mode 1 period rules to mode 2: the button is disabled only for interval 0
		/// with period 1, and the colours follow the same yellow and red thresholds.
		/// </summary>
		private void comboBox_current_test_period_mode2_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			if (this.comboBox_current_test_interval_mode2.SelectedIndex == 0 && this.comboBox_current_test_period_mode2.SelectedIndex == 1)
				this.button_best_value_mode2.Enabled = false;
			else
				this.button_best_value_mode2.Enabled = true;
			if (this.comboBox_current_test_period_mode2.SelectedIndex != 1)
			{
				this.comboBox_current_test_period_mode2.BackColor = Color.Yellow;
				this.label_200_mode2.BackColor = Color.Yellow;
			}
			else
			{
				this.comboBox_current_test_period_mode2.BackColor = Color.White;
				this.label_200_mode2.BackColor = Color.White;
			}
			if (this.comboBox_current_test_period_mode2.SelectedIndex == 0 && this.comboBox_current_test_interval_mode2.SelectedIndex > 5)
			{
				this.comboBox_current_test_interval_mode2.BackColor = Color.Red;
				this.label_1_mode2.BackColor = Color.Red;
			}
			else if (this.comboBox_current_test_interval_mode2.SelectedIndex != 0)
			{
				this.comboBox_current_test_interval_mode2.BackColor = Color.Yellow;
				this.label_1_mode2.BackColor = Color.Yellow;
			}
			else
			{
				this.comboBox_current_test_interval_mode2.BackColor = Color.White;
				this.label_1_mode2.BackColor = Color.White;
			}
			this.m_currmode_select_3Attributes.Current_test_period_mode2 = this.comboBox_current_test_period_mode2.SelectedIndex;
		}

		/// <summary>
		/// Applies the mode 1 interval rules to mode 2. Index 0 disables mode 2's period combo, and
		/// the second colour block decides the final highlight.
		/// </summary>
		private void comboBox_current_test_interval_mode2_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			if (this.comboBox_current_test_interval_mode2.SelectedIndex == 0)
			{
				this.comboBox_current_test_period_mode2.Enabled = false;
				this.comboBox_current_test_interval_mode2.BackColor = Color.White;
				this.label_1_mode2.BackColor = Color.White;
			}
			else
			{
				this.comboBox_current_test_period_mode2.Enabled = true;
				this.comboBox_current_test_interval_mode2.BackColor = Color.Yellow;
				this.label_1_mode2.BackColor = Color.Yellow;
			}
			if (this.comboBox_current_test_interval_mode2.SelectedIndex == 0 && this.comboBox_current_test_period_mode2.SelectedIndex == 1)
				this.button_best_value_mode2.Enabled = false;
			else
				this.button_best_value_mode2.Enabled = true;
			if (this.comboBox_current_test_period_mode2.SelectedIndex == 0 && this.comboBox_current_test_interval_mode2.SelectedIndex > 5)
			{
				this.comboBox_current_test_interval_mode2.BackColor = Color.Red;
				this.label_1_mode2.BackColor = Color.Red;
			}
			else if (this.comboBox_current_test_interval_mode2.SelectedIndex != 0)
			{
				this.comboBox_current_test_interval_mode2.BackColor = Color.Yellow;
				this.label_1_mode2.BackColor = Color.Yellow;
			}
			else
			{
				this.comboBox_current_test_interval_mode2.BackColor = Color.White;
				this.label_1_mode2.BackColor = Color.White;
			}
			this.m_currmode_select_3Attributes.Current_test_interval_mode2 = this.comboBox_current_test_interval_mode2.SelectedIndex;
		}

		/// <summary>
		/// Sets mode 2 to period index 1 and interval index 0; the handlers this triggers record
		/// both values and disable the button.
		/// </summary>
		private void button_best_value_mode2_Click(object sender, EventArgs e)
		{
			if (this.button_best_value_mode2.Enabled)
			{
				this.comboBox_current_test_period_mode2.SelectedIndex = 1;
				this.comboBox_current_test_period_mode2.BackColor = Color.White;
				this.comboBox_current_test_interval_mode2.SelectedIndex = 0;
				this.comboBox_current_test_interval_mode2.BackColor = Color.White;
				this.label_1_mode2.BackColor = Color.White;
				this.label_200_mode2.BackColor = Color.White;
			}
		}

		private void checkBox_ON_OFF_mode3_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (this.checkBox_ON_OFF_mode3.Checked)	this.m_currmode_select_3Attributes.ON_OFF_Mode3 = 1;			
			else	this.m_currmode_select_3Attributes.ON_OFF_Mode3 = 0;
		}

		private void checkBox_OFF_ON_mode3_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (this.checkBox_OFF_ON_mode3.Checked)	this.m_currmode_select_3Attributes.OFF_ON_Mode3 = 1;			
			else	this.m_currmode_select_3Attributes.OFF_ON_Mode3 = 0;
		}

		/// <summary>
		/// Mode 3 counterpart of the mode 2 test-output handler: it clears the stored pin when
		/// unchecked and copies the combo index, if any, when checked.
		/// </summary>
		private void checkBox_test_output_mode3_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (this.checkBox_test_output_mode3.Checked)
			{
				this.label_test_output_mode3.Visible = true;
				this.comboBox_test_output_main_mode3.Visible = true;
				if (this.comboBox_test_output_main_mode3.SelectedIndex != -1)
				{
					this.m_currmode_select_3Attributes.ArrTstOutPinId[2] = this.comboBox_test_output_main_mode3.SelectedIndex;
				}
				this.m_currmode_select_3Attributes.Test_output_mode3 = 1;
			}
			else
			{
				this.label_test_output_mode3.Visible = false;
				this.comboBox_test_output_main_mode3.Visible = false;
				this.m_currmode_select_3Attributes.ArrTstOutPinId[2] = -1;
				this.m_currmode_select_3Attributes.Test_output_mode3 = 0;
			}
		}

		/// <summary>
		/// Mirrors mode 3's selection to combos 1 and 2. The chain stops once all three hold the
		/// same index, because unchanged indices raise no event.
		/// </summary>
		private void comboBox_test_output_main_mode3_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			this.comboBox_test_output_main_mode1.SelectedIndex = this.comboBox_test_output_main_mode3.SelectedIndex;
			this.comboBox_test_output_main_mode2.SelectedIndex = this.comboBox_test_output_main_mode3.SelectedIndex;
			this.m_currmode_select_3Attributes.ArrTstOutPinId[0] = this.comboBox_test_output_main_mode1.SelectedIndex;
			this.m_currmode_select_3Attributes.ArrTstOutPinId[1] = this.comboBox_test_output_main_mode2.SelectedIndex;
			this.m_currmode_select_3Attributes.ArrTstOutPinId[2] = this.comboBox_test_output_main_mode3.SelectedIndex;
		}

		/// <summary>
		/// Applies the mode 1 period rules to mode 3's controls.
		/// </summary>
		private void comboBox_current_test_period_mode3_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			if (this.comboBox_current_test_interval_mode3.SelectedIndex == 0 && this.comboBox_current_test_period_mode3.SelectedIndex == 1)
				this.button_best_value_mode3.Enabled = false;
			else
				this.button_best_value_mode3.Enabled = true;
			if (this.comboBox_current_test_period_mode3.SelectedIndex != 1)
			{
				this.comboBox_current_test_period_mode3.BackColor = Color.Yellow;
				this.label_200_mode3.BackColor = Color.Yellow;
			}
			else
			{
				this.comboBox_current_test_period_mode3.BackColor = Color.White;
				this.label_200_mode3.BackColor = Color.White;
			}
			if (this.comboBox_current_test_period_mode3.SelectedIndex == 0 && this.comboBox_current_test_interval_mode3.SelectedIndex > 5)
			{
				this.comboBox_current_test_interval_mode3.BackColor = Color.Red;
				this.label_1_mode3.BackColor = Color.Red;
			}
			else if (this.comboBox_current_test_interval_mode3.SelectedIndex != 0)
			{
				this.comboBox_current_test_interval_mode3.BackColor = Color.Yellow;
				this.label_1_mode3.BackColor = Color.Yellow;
			}
			else
			{
				this.comboBox_current_test_interval_mode3.BackColor = Color.White;
				this.label_1_mode3.BackColor = Color.White;
			}
			this.m_currmode_select_3Attributes.Current_test_period_mode3 = this.comboBox_current_test_period_mode3.SelectedIndex;
		}

		/// <summary>
		/// Applies the mode 1 interval rules to mode 3's controls.
		/// </summary>
		private void comboBox_current_test_interval_mode3_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			if (this.comboBox_current_test_interval_mode3.SelectedIndex == 0)
			{
				this.comboBox_current_test_period_mode3.Enabled = false;
				this.comboBox_current_test_interval_mode3.BackColor = Color.White;
				this.label_1_mode3.BackColor = Color.White;
			}
			else
			{
				this.comboBox_current_test_period_mode3.Enabled = true;
				this.comboBox_current_test_interval_mode3.BackColor = Color.Yellow;
				this.label_1_mode3.BackColor = Color.Yellow;
			}
			if (this.comboBox_current_test_interval_mode3.SelectedIndex == 0 && this.comboBox_current_test_period_mode3.SelectedIndex == 1)
				this.button_best_value_mode3.Enabled = false;
			else
				this.button_best_value_mode3.Enabled = true;
			if (this.comboBox_current_test_period_mode3.SelectedIndex == 0 && this.comboBox_current_test_interval_mode3.SelectedIndex > 5)
			{
				this.comboBox_current_test_interval_mode3.BackColor = Color.Red;
				this.label_1_mode3.BackColor = Color.Red;
			}
			else if (this.comboBox_current_test_interval_mode3.SelectedIndex != 0)
			{
				this.comboBox_current_test_interval_mode3.BackColor = Color.Yellow;
				this.label_1_mode3.BackColor = Color.Yellow;
			}
			else
			{
				this.comboBox_current_test_interval_mode3.BackColor = Color.White;
				this.label_1_mode3.BackColor = Color.White;
			}
			this.m_currmode_select_3Attributes.Current_test_interval_mode3 = this.comboBox_current_test_interval_mode3.SelectedIndex;
		}

		/// <summary>
		/// Sets mode 3 to period index 1 and interval index 0; the handlers this triggers record
		/// both values and disable the button.
		/// </summary>
		private void button_best_value_mode3_Click(object sender, EventArgs e)
		{
			if (this.button_best_value_mode3.Enabled)
			{
				this.comboBox_current_test_period_mode3.SelectedIndex = 1;
				this.comboBox_current_test_period_mode3.BackColor = Color.White;
				this.comboBox_current_test_interval_mode3.SelectedIndex = 0;
				this.comboBox_current_test_interval_mode3.BackColor = Color.White;
				this.label_1_mode3.BackColor = Color.White;
				this.label_200_mode3.BackColor = Color.White;
			}
		}

		/// <summary>
		/// Runs after SetMode_Select__3 when the form is shown. Change handlers fire only when a
		/// value actually changes, so a loaded value equal to a control's initial state would leave
		/// visibility and enabled flags unset; this handler applies them from the current control
		/// values.
		/// </summary>
		private void Mode_Select__3_Load(object sender, EventArgs e)
		{
			// In run mode the whole panel, including OK, Cancel and the name boxes, is disabled,
			// making the dialog view-only.
			if (BGGraph.s_mode == GraphMode.MODE_RUN)
				this.panel1.Enabled = false;
			else
				this.panel1.Enabled = true;

			// Mode 2 and 3 boxes follow mode 1, keeping the same rule as mode 1's handler.
			if (this.checkBox_test_output_mode1.Checked == true)
			{
				this.checkBox_test_output_mode2.Checked = true;
				this.checkBox_test_output_mode3.Checked = true;
				this.label_test_output_mode1.Visible = true;
				this.comboBox_test_output_main_mode1.Visible = true;
			}
			else
			{
				this.checkBox_test_output_mode2.Checked = false;
				this.checkBox_test_output_mode3.Checked = false;
				this.label_test_output_mode1.Visible = false;
				this.comboBox_test_output_main_mode1.Visible = false;
			}
			// Mirrors the interval handler: interval index 0 disables the period combo, and the
			// best-value button is disabled only for interval 0 with period 1.
			if (this.comboBox_current_test_interval_mode1.SelectedIndex == 0)
				this.comboBox_current_test_period_mode1.Enabled = false;
			else
				this.comboBox_current_test_period_mode1.Enabled = true;
			if (this.comboBox_current_test_interval_mode1.SelectedIndex == 0 && this.comboBox_current_test_period_mode1.SelectedIndex == 1)
				this.button_best_value_mode1.Enabled = false;
			else
				this.button_best_value_mode1.Enabled = true;

			if (this.checkBox_test_output_mode2.Checked == true)
			{
				this.label_test_output_mode2.Visible = true;
				this.comboBox_test_output_main_mode2.Visible = true;
			}
			else
			{
				this.label_test_output_mode2.Visible = false;
				this.comboBox_test_output_main_mode2.Visible = false;
			}
			if (this.comboBox_current_test_interval_mode2.SelectedIndex == 0)
				this.comboBox_current_test_period_mode2.Enabled = false;
			else
				this.comboBox_current_test_period_mode2.Enabled = true;
			if (this.comboBox_current_test_interval_mode2.SelectedIndex == 0 && this.comboBox_current_test_period_mode2.SelectedIndex == 1)
				this.button_best_value_mode2.Enabled = false;
			else
				this.button_best_value_mode2.Enabled = true;

			if (this.checkBox_test_output_mode3.Checked == true)
			{
				this.label_test_output_mode3.Visible = true;
				this.comboBox_test_output_main_mode3.Visible = true;
			}
			else
			{
				this.label_test_output_mode3.Visible = false;
				this.comboBox_test_output_main_mode3.Visible = false;
			}
			if (this.comboBox_current_test_interval_mode3.SelectedIndex == 0)
				this.comboBox_current_test_period_mode3.Enabled = false;
			else
				this.comboBox_current_test_period_mode3.Enabled = true;
			if (this.comboBox_current_test_interval_mode3.SelectedIndex == 0 && this.comboBox_current_test_period_mode3.SelectedIndex == 1)
				this.button_best_value_mode3.Enabled = false;
			else
				this.button_best_value_mode3.Enabled = true;
		}

		/// <summary>
		/// Validates the checked modes in order 1, 2, 3 and stops at the first failure, showing a
		/// message and leaving the dialog open. A mode fails when it has no pin selected or when
		/// its index appears in usedtopinid.
		/// </summary>
		private void button_ok_Click(object sender, EventArgs e)
		{
			if (this.checkBox_test_output_mode1.Checked == true)
			{
				if (comboBox_test_output_main_mode1.SelectedItem == null)
				{
					MessageBox.Show(HardResource.testNoEmpty1);						
					return;
				}
				else if (usedtopinid.Contains(comboBox_test_output_main_mode1.SelectedIndex))
				{
					MessageBox.Show(HardResource.notestoutpin);
					return;
				}
			}
			if (this.checkBox_test_output_mode2.Checked == true)
			{
				if (comboBox_test_output_main_mode2.SelectedItem == null)
				{
					MessageBox.Show(HardResource.testNoEmpty1);
					return;
				}
				else if (usedtopinid.Contains(comboBox_test_output_main_mode2.SelectedIndex))
				{
					MessageBox.Show(HardResource.notestoutpin);
					return;
				}
			}
			if (this.checkBox_test_output_mode3.Checked == true)
			{
				if (comboBox_test_output_main_mode3.SelectedItem == null)
				{
					MessageBox.Show(HardResource.testNoEmpty1);
					return;
				}else if (usedtopinid.Contains(comboBox_test_output_main_mode3.SelectedIndex))
				{
					MessageBox.Show(HardResource.notestoutpin);
					return;
				}
			}
			// Setting DialogResult closes the modal form. Because the result is not Cancel, the
			// closing handler does not ask for confirmation.
			DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// Stores 1 for checked and 0 for unchecked in SafetyType.
		/// </summary>
		private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (this.checkBox_safety_element.Checked)	this.m_currmode_select_3Attributes.SafetyType = 1;
			else this.m_currmode_select_3Attributes.SafetyType = 0;
		}
		/// <summary>
		/// Shared TextChanged handler for all three name boxes. It catches forbidden characters
		/// that arrive without a KeyPress, such as pasted text or names assigned by
		/// SetMode_Select__3.
		/// </summary>
		private void textBox_newname1_TextChanged(object sender, EventArgs e)
		{
			change++;

			TextBox textBox = sender as TextBox;
			if (textBox != null && ContainsForbiddenCharacters(textBox.Text))
			{
				// Saves the caret so it can be restored after the text is replaced, which would
				// otherwise move it.
				int cursorPosition = textBox.SelectionStart;
				int selectionLength = textBox.SelectionLength;
				// For example, "A.B" with the caret at 3 becomes "AB", and the caret is clamped to
				// the new length of 2.
				string cleanedText = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());

				// Reassigning Text raises this handler again, but the cleaned text has no
				// forbidden characters, so the second pass only increments change.
				textBox.Text = cleanedText;
				textBox.SelectionStart = cursorPosition > cleanedText.Length ? cleanedText.Length : cursorPosition;
				textBox.SelectionLength = selectionLength;

				// Shows one message when stripping left the box empty and a different one when
				// text remains.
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
		/// Returns the three names in mode order. A box that is exactly empty yields its fallback
		/// name from customname1–3, while whitespace-only text is returned as typed.
		/// </summary>
		public string[] Getcustname()
		{
			string[] arr = new string[3];
			if (this.textBox_newname1.Text == "")
			{
				arr[0] = customname1;
			}
			else
			{
				arr[0] = this.textBox_newname1.Text;
			}
			if (this.textBox_newname2.Text == "")
			{
				arr[1] = customname2;
			}
			else
			{
				arr[1] = this.textBox_newname2.Text;
			}
			if (this.textBox_newname3.Text == "")
			{
				arr[2] = customname3;
			}
			else
			{
				arr[2] = this.textBox_newname3.Text;
			}
			return arr;
		}
		/// <summary>
		/// Null or empty input counts as clean. Otherwise it returns true as soon as any forbidden
		/// character is found.
		/// </summary>
		private bool ContainsForbiddenCharacters(string input)
		{
			if (string.IsNullOrEmpty(input)) return false;

			foreach (char ch in forbiddenChars)
			{
				if (input.Contains(ch))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Creates a new ToolTip with an error icon on every call and shows the message beside the
		/// given control.
		/// </summary>
		private void ShowErrorToolTip(string message, Control control)
		{
			ToolTip toolTip = new ToolTip
			{
				ToolTipIcon = ToolTipIcon.Error,
				ToolTipTitle = "输入错误"
			};

			// Positions the tip 50 pixels above the control's top-left corner and hides it after
			// 1500 milliseconds.
			toolTip.Show(message, control, 0, -50, 1500);
		}

		/// <summary>
		/// Shared KeyPress handler for all three name boxes; it rejects a forbidden character
		/// before it reaches the text.
		/// </summary>
		private void textBox_newname1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
			{
				// Marking the key handled suppresses the character. Pasted text does not pass
				// through here, which is why TextChanged also filters.
				e.Handled = true;
				ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
			}
		}

		/// <summary>
		/// Disposes the components container when it exists, then lets the base form release its
		/// controls.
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
		/// Creates the controls and applies their localized resources. It fills the lists with four
		/// test-output entries, six period entries and twenty-six interval entries. It wires every
		/// handler, with all three name boxes sharing textBox_newname1's TextChanged and KeyPress
		/// handlers, and makes button_cancel the form's CancelButton with a Cancel result.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Mode_Select__3));
			this.label_mode2 = new Label();
			this.label_mode1 = new Label();
			this.label_mode3 = new Label();
			this.button_cancel = new Button();
			this.button_ok = new Button();
			this.radioButton_main_module = new RadioButton();
			this.radioButton_IO_module = new RadioButton();
			this.comboBox_test_output_main_mode1 = new ComboBox();
			this.label_test_output_mode1 = new Label();
			this.label_unit2_mode1 = new Label();
			this.label_unit1_mode1 = new Label();
			this.button_best_value_mode1 = new Button();
			this.label_1_mode1 = new Label();
			this.label_optimum_test_interval_mode1 = new Label();
			this.comboBox_current_test_interval_mode1 = new ComboBox();
			this.label_current_test_interval_mode1 = new Label();
			this.label_200_mode1 = new Label();
			this.comboBox_current_test_period_mode1 = new ComboBox();
			this.label_optimum_test_period_mode1 = new Label();
			this.label_current_test_period_mode1 = new Label();
			this.checkBox_test_output_mode1 = new CheckBox();
			this.checkBox_OFF_ON_mode1 = new CheckBox();
			this.checkBox_ON_OFF_mode1 = new CheckBox();
			this.comboBox_test_output_main_mode2 = new ComboBox();
			this.label_test_output_mode2 = new Label();
			this.label_unit2_mode2 = new Label();
			this.label_unit1_mode2 = new Label();
			this.button_best_value_mode2 = new Button();
			this.label_1_mode2 = new Label();
			this.label_optimum_test_interval_mode2 = new Label();
			this.comboBox_current_test_interval_mode2 = new ComboBox();
			this.label_current_test_interval_mode2 = new Label();
			this.label_200_mode2 = new Label();
			this.comboBox_current_test_period_mode2 = new ComboBox();
			this.label_optimum_test_period_mode2 = new Label();
			this.label_current_test_period_mode2 = new Label();
			this.checkBox_test_output_mode2 = new CheckBox();
			this.checkBox_OFF_ON_mode2 = new CheckBox();
			this.checkBox_ON_OFF_mode2 = new CheckBox();
			this.checkBox_OFF_ON_mode3 = new CheckBox();
			this.checkBox_ON_OFF_mode3 = new CheckBox();
			this.checkBox_test_output_mode3 = new CheckBox();
			this.comboBox_test_output_main_mode3 = new ComboBox();
			this.label_test_output_mode3 = new Label();
			this.label_unit2_mode3 = new Label();
			this.label_unit1_mode3 = new Label();
			this.button_best_value_mode3 = new Button();
			this.label_1_mode3 = new Label();
			this.label_optimum_test_interval_mode3 = new Label();
			this.comboBox_current_test_interval_mode3 = new ComboBox();
			this.label_current_test_interval_mode3 = new Label();
			this.label_200_mode3 = new Label();
			this.comboBox_current_test_period_mode3 = new ComboBox();
			this.label_optimum_test_period_mode3 = new Label();
			this.label_current_test_period_mode3 = new Label();
			this.panel1 = new Panel();
			this.textBox_newname3 = new TextBox();
			this.label1 = new Label();
			this.textBox_newname1 = new TextBox();
			this.textBox_newname2 = new TextBox();
			this.label4 = new Label();
			this.label5 = new Label();
			this.checkBox_safety_element = new CheckBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.label_mode2, "label_mode2");
			this.label_mode2.Name = "label_mode2";
			resources.ApplyResources(this.label_mode1, "label_mode1");
			this.label_mode1.Name = "label_mode1";
			resources.ApplyResources(this.label_mode3, "label_mode3");
			this.label_mode3.Name = "label_mode3";
			resources.ApplyResources(this.button_cancel, "button_cancel");
			this.button_cancel.DialogResult = DialogResult.Cancel;
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.button_ok, "button_ok");
			this.button_ok.Name = "button_ok";
			this.button_ok.UseVisualStyleBackColor = true;
			this.button_ok.Click += new EventHandler(this.button_ok_Click);
			resources.ApplyResources(this.radioButton_main_module, "radioButton_main_module");
			this.radioButton_main_module.Name = "radioButton_main_module";
			this.radioButton_main_module.UseVisualStyleBackColor = true;
			this.radioButton_main_module.CheckedChanged += new EventHandler(this.radioButton_main_module_CheckedChanged);
			resources.ApplyResources(this.radioButton_IO_module, "radioButton_IO_module");
			this.radioButton_IO_module.Name = "radioButton_IO_module";
			this.radioButton_IO_module.UseVisualStyleBackColor = true;
			this.radioButton_IO_module.CheckedChanged += new EventHandler(this.radioButton_IO_module_CheckedChanged);
			resources.ApplyResources(this.comboBox_test_output_main_mode1, "comboBox_test_output_main_mode1");
			this.comboBox_test_output_main_mode1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_test_output_main_mode1.FormattingEnabled = true;
			this.comboBox_test_output_main_mode1.Items.AddRange(new object[] { resources.GetString("comboBox_test_output_main_mode1.Items"), resources.GetString("comboBox_test_output_main_mode1.Items1"), resources.GetString("comboBox_test_output_main_mode1.Items2"), resources.GetString("comboBox_test_output_main_mode1.Items3") });
			this.comboBox_test_output_main_mode1.Name = "comboBox_test_output_main_mode1";
			this.comboBox_test_output_main_mode1.SelectedIndexChanged += new EventHandler(this.comboBox_test_output_main_mode1_SelectedIndexChanged);
			resources.ApplyResources(this.label_test_output_mode1, "label_test_output_mode1");
			this.label_test_output_mode1.Name = "label_test_output_mode1";
			resources.ApplyResources(this.label_unit2_mode1, "label_unit2_mode1");
			this.label_unit2_mode1.Name = "label_unit2_mode1";
			resources.ApplyResources(this.label_unit1_mode1, "label_unit1_mode1");
			this.label_unit1_mode1.Name = "label_unit1_mode1";
			resources.ApplyResources(this.button_best_value_mode1, "button_best_value_mode1");
			this.button_best_value_mode1.Name = "button_best_value_mode1";
			this.button_best_value_mode1.UseVisualStyleBackColor = true;
			this.button_best_value_mode1.Click += new EventHandler(this.button_best_value_mode1_Click);
			resources.ApplyResources(this.label_1_mode1, "label_1_mode1");
			this.label_1_mode1.Name = "label_1_mode1";
			resources.ApplyResources(this.label_optimum_test_interval_mode1, "label_optimum_test_interval_mode1");
			this.label_optimum_test_interval_mode1.Name = "label_optimum_test_interval_mode1";
			resources.ApplyResources(this.comboBox_current_test_interval_mode1, "comboBox_current_test_interval_mode1");
			this.comboBox_current_test_interval_mode1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_current_test_interval_mode1.FormattingEnabled = true;
			this.comboBox_current_test_interval_mode1.Items.AddRange(new object[] { resources.GetString("comboBox_current_test_interval_mode1.Items"), resources.GetString("comboBox_current_test_interval_mode1.Items1"), resources.GetString("comboBox_current_test_interval_mode1.Items2"), resources.GetString("comboBox_current_test_interval_mode1.Items3"), resources.GetString("comboBox_current_test_interval_mode1.Items4"), resources.GetString("comboBox_current_test_interval_mode1.Items5"), resources.GetString("comboBox_current_test_interval_mode1.Items6"), resources.GetString("comboBox_current_test_interval_mode1.Items7"), resources.GetString("comboBox_current_test_interval_mode1.Items8"), resources.GetString("comboBox_current_test_interval_mode1.Items9"), resources.GetString("comboBox_current_test_interval_mode1.Items10"), resources.GetString("comboBox_current_test_interval_mode1.Items11"), resources.GetString("comboBox_current_test_interval_mode1.Items12"), resources.GetString("comboBox_current_test_interval_mode1.Items13"), resources.GetString("comboBox_current_test_interval_mode1.Items14"), resources.GetString("comboBox_current_test_interval_mode1.Items15"), resources.GetString("comboBox_current_test_interval_mode1.Items16"), resources.GetString("comboBox_current_test_interval_mode1.Items17"), resources.GetString("comboBox_current_test_interval_mode1.Items18"), resources.GetString("comboBox_current_test_interval_mode1.Items19"), resources.GetString("comboBox_current_test_interval_mode1.Items20"), resources.GetString("comboBox_current_test_interval_mode1.Items21"), resources.GetString("comboBox_current_test_interval_mode1.Items22"), resources.GetString("comboBox_current_test_interval_mode1.Items23"), resources.GetString("comboBox_current_test_interval_mode1.Items24"), resources.GetString("comboBox_current_test_interval_mode1.Items25") });
			this.comboBox_current_test_interval_mode1.Name = "comboBox_current_test_interval_mode1";
			this.comboBox_current_test_interval_mode1.SelectedIndexChanged += new EventHandler(this.comboBox_current_test_interval_mode1_SelectedIndexChanged);
			resources.ApplyResources(this.label_current_test_interval_mode1, "label_current_test_interval_mode1");
			this.label_current_test_interval_mode1.Name = "label_current_test_interval_mode1";
			resources.ApplyResources(this.label_200_mode1, "label_200_mode1");
			this.label_200_mode1.Name = "label_200_mode1";
			resources.ApplyResources(this.comboBox_current_test_period_mode1, "comboBox_current_test_period_mode1");
			this.comboBox_current_test_period_mode1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_current_test_period_mode1.FormattingEnabled = true;
			this.comboBox_current_test_period_mode1.Items.AddRange(new object[] { resources.GetString("comboBox_current_test_period_mode1.Items"), resources.GetString("comboBox_current_test_period_mode1.Items1"), resources.GetString("comboBox_current_test_period_mode1.Items2"), resources.GetString("comboBox_current_test_period_mode1.Items3"), resources.GetString("comboBox_current_test_period_mode1.Items4"), resources.GetString("comboBox_current_test_period_mode1.Items5") });
			this.comboBox_current_test_period_mode1.Name = "comboBox_current_test_period_mode1";
			this.comboBox_current_test_period_mode1.SelectedIndexChanged += new EventHandler(this.comboBox_current_test_period_mode1_SelectedIndexChanged);
			resources.ApplyResources(this.label_optimum_test_period_mode1, "label_optimum_test_period_mode1");
			this.label_optimum_test_period_mode1.Name = "label_optimum_test_period_mode1";
			resources.ApplyResources(this.label_current_test_period_mode1, "label_current_test_period_mode1");
			this.label_current_test_period_mode1.Name = "label_current_test_period_mode1";
			resources.ApplyResources(this.checkBox_test_output_mode1, "checkBox_test_output_mode1");
			this.checkBox_test_output_mode1.Name = "checkBox_test_output_mode1";
			this.checkBox_test_output_mode1.UseVisualStyleBackColor = true;
			this.checkBox_test_output_mode1.CheckedChanged += new EventHandler(this.checkBox_test_output_mode1_CheckedChanged);
			resources.ApplyResources(this.checkBox_OFF_ON_mode1, "checkBox_OFF_ON_mode1");
			this.checkBox_OFF_ON_mode1.Name = "checkBox_OFF_ON_mode1";
			this.checkBox_OFF_ON_mode1.UseVisualStyleBackColor = true;
			this.checkBox_OFF_ON_mode1.CheckedChanged += new EventHandler(this.checkBox_OFF_ON_mode1_CheckedChanged);
			resources.ApplyResources(this.checkBox_ON_OFF_mode1, "checkBox_ON_OFF_mode1");
			this.checkBox_ON_OFF_mode1.Name = "checkBox_ON_OFF_mode1";
			this.checkBox_ON_OFF_mode1.UseVisualStyleBackColor = true;
			this.checkBox_ON_OFF_mode1.CheckedChanged += new EventHandler(this.checkBox_ON_OFF_mode1_CheckedChanged);
			resources.ApplyResources(this.comboBox_test_output_main_mode2, "comboBox_test_output_main_mode2");
			this.comboBox_test_output_main_mode2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_test_output_main_mode2.FormattingEnabled = true;
			this.comboBox_test_output_main_mode2.Items.AddRange(new object[] { resources.GetString("comboBox_test_output_main_mode2.Items"), resources.GetString("comboBox_test_output_main_mode2.Items1"), resources.GetString("comboBox_test_output_main_mode2.Items2"), resources.GetString("comboBox_test_output_main_mode2.Items3") });
			this.comboBox_test_output_main_mode2.Name = "comboBox_test_output_main_mode2";
			this.comboBox_test_output_main_mode2.SelectedIndexChanged += new EventHandler(this.comboBox_test_output_main_mode2_SelectedIndexChanged);
			resources.ApplyResources(this.label_test_output_mode2, "label_test_output_mode2");
			this.label_test_output_mode2.Name = "label_test_output_mode2";
			resources.ApplyResources(this.label_unit2_mode2, "label_unit2_mode2");
			this.label_unit2_mode2.Name = "label_unit2_mode2";
			resources.ApplyResources(this.label_unit1_mode2, "label_unit1_mode2");
			this.label_unit1_mode2.Name = "label_unit1_mode2";
			resources.ApplyResources(this.button_best_value_mode2, "button_best_value_mode2");
			this.button_best_value_mode2.Name = "button_best_value_mode2";
			this.button_best_value_mode2.UseVisualStyleBackColor = true;
			this.button_best_value_mode2.Click += new EventHandler(this.button_best_value_mode2_Click);
			resources.ApplyResources(this.label_1_mode2, "label_1_mode2");
			this.label_1_mode2.Name = "label_1_mode2";
			resources.ApplyResources(this.label_optimum_test_interval_mode2, "label_optimum_test_interval_mode2");
			this.label_optimum_test_interval_mode2.Name = "label_optimum_test_interval_mode2";
			resources.ApplyResources(this.comboBox_current_test_interval_mode2, "comboBox_current_test_interval_mode2");
			this.comboBox_current_test_interval_mode2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_current_test_interval_mode2.FormattingEnabled = true;
			this.comboBox_current_test_interval_mode2.Items.AddRange(new object[] { resources.GetString("comboBox_current_test_interval_mode2.Items"), resources.GetString("comboBox_current_test_interval_mode2.Items1"), resources.GetString("comboBox_current_test_interval_mode2.Items2"), resources.GetString("comboBox_current_test_interval_mode2.Items3"), resources.GetString("comboBox_current_test_interval_mode2.Items4"), resources.GetString("comboBox_current_test_interval_mode2.Items5"), resources.GetString("comboBox_current_test_interval_mode2.Items6"), resources.GetString("comboBox_current_test_interval_mode2.Items7"), resources.GetString("comboBox_current_test_interval_mode2.Items8"), resources.GetString("comboBox_current_test_interval_mode2.Items9"), resources.GetString("comboBox_current_test_interval_mode2.Items10"), resources.GetString("comboBox_current_test_interval_mode2.Items11"), resources.GetString("comboBox_current_test_interval_mode2.Items12"), resources.GetString("comboBox_current_test_interval_mode2.Items13"), resources.GetString("comboBox_current_test_interval_mode2.Items14"), resources.GetString("comboBox_current_test_interval_mode2.Items15"), resources.GetString("comboBox_current_test_interval_mode2.Items16"), resources.GetString("comboBox_current_test_interval_mode2.Items17"), resources.GetString("comboBox_current_test_interval_mode2.Items18"), resources.GetString("comboBox_current_test_interval_mode2.Items19"), resources.GetString("comboBox_current_test_interval_mode2.Items20"), resources.GetString("comboBox_current_test_interval_mode2.Items21"), resources.GetString("comboBox_current_test_interval_mode2.Items22"), resources.GetString("comboBox_current_test_interval_mode2.Items23"), resources.GetString("comboBox_current_test_interval_mode2.Items24"), resources.GetString("comboBox_current_test_interval_mode2.Items25") });
			this.comboBox_current_test_interval_mode2.Name = "comboBox_current_test_interval_mode2";
			this.comboBox_current_test_interval_mode2.SelectedIndexChanged += new EventHandler(this.comboBox_current_test_interval_mode2_SelectedIndexChanged);
			resources.ApplyResources(this.label_current_test_interval_mode2, "label_current_test_interval_mode2");
			this.label_current_test_interval_mode2.Name = "label_current_test_interval_mode2";
			resources.ApplyResources(this.label_200_mode2, "label_200_mode2");
			this.label_200_mode2.Name = "label_200_mode2";
			resources.ApplyResources(this.comboBox_current_test_period_mode2, "comboBox_current_test_period_mode2");
			this.comboBox_current_test_period_mode2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_current_test_period_mode2.FormattingEnabled = true;
			this.comboBox_current_test_period_mode2.Items.AddRange(new object[] { resources.GetString("comboBox_current_test_period_mode2.Items"), resources.GetString("comboBox_current_test_period_mode2.Items1"), resources.GetString("comboBox_current_test_period_mode2.Items2"), resources.GetString("comboBox_current_test_period_mode2.Items3"), resources.GetString("comboBox_current_test_period_mode2.Items4"), resources.GetString("comboBox_current_test_period_mode2.Items5") });
			this.comboBox_current_test_period_mode2.Name = "comboBox_current_test_period_mode2";
			this.comboBox_current_test_period_mode2.SelectedIndexChanged += new EventHandler(this.comboBox_current_test_period_mode2_SelectedIndexChanged);
			resources.ApplyResources(this.label_optimum_test_period_mode2, "label_optimum_test_period_mode2");
			this.label_optimum_test_period_mode2.Name = "label_optimum_test_period_mode2";
			resources.ApplyResources(this.label_current_test_period_mode2, "label_current_test_period_mode2");
			this.label_current_test_period_mode2.Name = "label_current_test_period_mode2";
			resources.ApplyResources(this.checkBox_test_output_mode2, "checkBox_test_output_mode2");
			this.checkBox_test_output_mode2.Name = "checkBox_test_output_mode2";
			this.checkBox_test_output_mode2.UseVisualStyleBackColor = true;
			this.checkBox_test_output_mode2.CheckedChanged += new EventHandler(this.checkBox_test_output_mode2_CheckedChanged);
			resources.ApplyResources(this.checkBox_OFF_ON_mode2, "checkBox_OFF_ON_mode2");
			this.checkBox_OFF_ON_mode2.Name = "checkBox_OFF_ON_mode2";
			this.checkBox_OFF_ON_mode2.UseVisualStyleBackColor = true;
			this.checkBox_OFF_ON_mode2.CheckedChanged += new EventHandler(this.checkBox_OFF_ON_mode2_CheckedChanged);
			resources.ApplyResources(this.checkBox_ON_OFF_mode2, "checkBox_ON_OFF_mode2");
			this.checkBox_ON_OFF_mode2.Name = "checkBox_ON_OFF_mode2";
			this.checkBox_ON_OFF_mode2.UseVisualStyleBackColor = true;
			this.checkBox_ON_OFF_mode2.CheckedChanged += new EventHandler(this.checkBox_ON_OFF_mode2_CheckedChanged);
			resources.ApplyResources(this.checkBox_OFF_ON_mode3, "checkBox_OFF_ON_mode3");
			this.checkBox_OFF_ON_mode3.Name = "checkBox_OFF_ON_mode3";
			this.checkBox_OFF_ON_mode3.UseVisualStyleBackColor = true;
			this.checkBox_OFF_ON_mode3.CheckedChanged += new EventHandler(this.checkBox_OFF_ON_mode3_CheckedChanged);
			resources.ApplyResources(this.checkBox_ON_OFF_mode3, "checkBox_ON_OFF_mode3");
			this.checkBox_ON_OFF_mode3.Name = "checkBox_ON_OFF_mode3";
			this.checkBox_ON_OFF_mode3.UseVisualStyleBackColor = true;
			this.checkBox_ON_OFF_mode3.CheckedChanged += new EventHandler(this.checkBox_ON_OFF_mode3_CheckedChanged);
			resources.ApplyResources(this.checkBox_test_output_mode3, "checkBox_test_output_mode3");
			this.checkBox_test_output_mode3.Name = "checkBox_test_output_mode3";
			this.checkBox_test_output_mode3.UseVisualStyleBackColor = true;
			this.checkBox_test_output_mode3.CheckedChanged += new EventHandler(this.checkBox_test_output_mode3_CheckedChanged);
			resources.ApplyResources(this.comboBox_test_output_main_mode3, "comboBox_test_output_main_mode3");
			this.comboBox_test_output_main_mode3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_test_output_main_mode3.FormattingEnabled = true;
			this.comboBox_test_output_main_mode3.Items.AddRange(new object[] { resources.GetString("comboBox_test_output_main_mode3.Items"), resources.GetString("comboBox_test_output_main_mode3.Items1"), resources.GetString("comboBox_test_output_main_mode3.Items2"), resources.GetString("comboBox_test_output_main_mode3.Items3") });
			this.comboBox_test_output_main_mode3.Name = "comboBox_test_output_main_mode3";
			this.comboBox_test_output_main_mode3.SelectedIndexChanged += new EventHandler(this.comboBox_test_output_main_mode3_SelectedIndexChanged);
			resources.ApplyResources(this.label_test_output_mode3, "label_test_output_mode3");
			this.label_test_output_mode3.Name = "label_test_output_mode3";
			resources.ApplyResources(this.label_unit2_mode3, "label_unit2_mode3");
			this.label_unit2_mode3.Name = "label_unit2_mode3";
			resources.ApplyResources(this.label_unit1_mode3, "label_unit1_mode3");
			this.label_unit1_mode3.Name = "label_unit1_mode3";
			resources.ApplyResources(this.button_best_value_mode3, "button_best_value_mode3");
			this.button_best_value_mode3.Name = "button_best_value_mode3";
			this.button_best_value_mode3.UseVisualStyleBackColor = true;
			this.button_best_value_mode3.Click += new EventHandler(this.button_best_value_mode3_Click);
			resources.ApplyResources(this.label_1_mode3, "label_1_mode3");
			this.label_1_mode3.Name = "label_1_mode3";
			resources.ApplyResources(this.label_optimum_test_interval_mode3, "label_optimum_test_interval_mode3");
			this.label_optimum_test_interval_mode3.Name = "label_optimum_test_interval_mode3";
			resources.ApplyResources(this.comboBox_current_test_interval_mode3, "comboBox_current_test_interval_mode3");
			this.comboBox_current_test_interval_mode3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_current_test_interval_mode3.FormattingEnabled = true;
			this.comboBox_current_test_interval_mode3.Items.AddRange(new object[] { resources.GetString("comboBox_current_test_interval_mode3.Items"), resources.GetString("comboBox_current_test_interval_mode3.Items1"), resources.GetString("comboBox_current_test_interval_mode3.Items2"), resources.GetString("comboBox_current_test_interval_mode3.Items3"), resources.GetString("comboBox_current_test_interval_mode3.Items4"), resources.GetString("comboBox_current_test_interval_mode3.Items5"), resources.GetString("comboBox_current_test_interval_mode3.Items6"), resources.GetString("comboBox_current_test_interval_mode3.Items7"), resources.GetString("comboBox_current_test_interval_mode3.Items8"), resources.GetString("comboBox_current_test_interval_mode3.Items9"), resources.GetString("comboBox_current_test_interval_mode3.Items10"), resources.GetString("comboBox_current_test_interval_mode3.Items11"), resources.GetString("comboBox_current_test_interval_mode3.Items12"), resources.GetString("comboBox_current_test_interval_mode3.Items13"), resources.GetString("comboBox_current_test_interval_mode3.Items14"), resources.GetString("comboBox_current_test_interval_mode3.Items15"), resources.GetString("comboBox_current_test_interval_mode3.Items16"), resources.GetString("comboBox_current_test_interval_mode3.Items17"), resources.GetString("comboBox_current_test_interval_mode3.Items18"), resources.GetString("comboBox_current_test_interval_mode3.Items19"), resources.GetString("comboBox_current_test_interval_mode3.Items20"), resources.GetString("comboBox_current_test_interval_mode3.Items21"), resources.GetString("comboBox_current_test_interval_mode3.Items22"), resources.GetString("comboBox_current_test_interval_mode3.Items23"), resources.GetString("comboBox_current_test_interval_mode3.Items24"), resources.GetString("comboBox_current_test_interval_mode3.Items25") }); this.comboBox_current_test_interval_mode3.Name = "comboBox_current_test_interval_mode3";
			this.comboBox_current_test_interval_mode3.SelectedIndexChanged += new EventHandler(this.comboBox_current_test_interval_mode3_SelectedIndexChanged);
			resources.ApplyResources(this.label_current_test_interval_mode3, "label_current_test_interval_mode3");
			this.label_current_test_interval_mode3.Name = "label_current_test_interval_mode3";
			resources.ApplyResources(this.label_200_mode3, "label_200_mode3");
			this.label_200_mode3.Name = "label_200_mode3";
			resources.ApplyResources(this.comboBox_current_test_period_mode3, "comboBox_current_test_period_mode3");
			this.comboBox_current_test_period_mode3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_current_test_period_mode3.FormattingEnabled = true;
			this.comboBox_current_test_period_mode3.Items.AddRange(new object[] { resources.GetString("comboBox_current_test_period_mode3.Items"), resources.GetString("comboBox_current_test_period_mode3.Items1"), resources.GetString("comboBox_current_test_period_mode3.Items2"), resources.GetString("comboBox_current_test_period_mode3.Items3"), resources.GetString("comboBox_current_test_period_mode3.Items4"), resources.GetString("comboBox_current_test_period_mode3.Items5") });
			this.comboBox_current_test_period_mode3.Name = "comboBox_current_test_period_mode3";
			this.comboBox_current_test_period_mode3.SelectedIndexChanged += new EventHandler(this.comboBox_current_test_period_mode3_SelectedIndexChanged);
			resources.ApplyResources(this.label_optimum_test_period_mode3, "label_optimum_test_period_mode3");
			this.label_optimum_test_period_mode3.Name = "label_optimum_test_period_mode3";
			resources.ApplyResources(this.label_current_test_period_mode3, "label_current_test_period_mode3");
			this.label_current_test_period_mode3.Name = "label_current_test_period_mode3";
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.textBox_newname3);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.textBox_newname1);
			this.panel1.Controls.Add(this.textBox_newname2);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.checkBox_safety_element);
			this.panel1.Controls.Add(this.radioButton_main_module);
			this.panel1.Controls.Add(this.comboBox_test_output_main_mode3);
			this.panel1.Controls.Add(this.label_mode1);
			this.panel1.Controls.Add(this.label_test_output_mode3);
			this.panel1.Controls.Add(this.radioButton_IO_module);
			this.panel1.Controls.Add(this.label_unit2_mode3);
			this.panel1.Controls.Add(this.checkBox_ON_OFF_mode1);
			this.panel1.Controls.Add(this.label_unit1_mode3);
			this.panel1.Controls.Add(this.checkBox_OFF_ON_mode1);
			this.panel1.Controls.Add(this.button_best_value_mode3);
			this.panel1.Controls.Add(this.checkBox_test_output_mode1);
			this.panel1.Controls.Add(this.label_1_mode3);
			this.panel1.Controls.Add(this.label_current_test_period_mode1);
			this.panel1.Controls.Add(this.label_optimum_test_interval_mode3);
			this.panel1.Controls.Add(this.label_optimum_test_period_mode1);
			this.panel1.Controls.Add(this.comboBox_current_test_interval_mode3);
			this.panel1.Controls.Add(this.comboBox_current_test_period_mode1);
			this.panel1.Controls.Add(this.label_current_test_interval_mode3);
			this.panel1.Controls.Add(this.label_200_mode1);
			this.panel1.Controls.Add(this.label_200_mode3);
			this.panel1.Controls.Add(this.label_current_test_interval_mode1);
			this.panel1.Controls.Add(this.comboBox_current_test_period_mode3);
			this.panel1.Controls.Add(this.comboBox_current_test_interval_mode1);
			this.panel1.Controls.Add(this.label_optimum_test_period_mode3);
			this.panel1.Controls.Add(this.label_optimum_test_interval_mode1);
			this.panel1.Controls.Add(this.label_current_test_period_mode3);
			this.panel1.Controls.Add(this.label_1_mode1);
			this.panel1.Controls.Add(this.checkBox_test_output_mode3);
			this.panel1.Controls.Add(this.button_best_value_mode1);
			this.panel1.Controls.Add(this.checkBox_OFF_ON_mode3);
			this.panel1.Controls.Add(this.label_unit1_mode1);
			this.panel1.Controls.Add(this.checkBox_ON_OFF_mode3);
			this.panel1.Controls.Add(this.label_unit2_mode1);
			this.panel1.Controls.Add(this.label_mode3);
			this.panel1.Controls.Add(this.comboBox_test_output_main_mode2);
			this.panel1.Controls.Add(this.label_test_output_mode1);
			this.panel1.Controls.Add(this.label_test_output_mode2);
			this.panel1.Controls.Add(this.comboBox_test_output_main_mode1);
			this.panel1.Controls.Add(this.label_unit2_mode2);
			this.panel1.Controls.Add(this.label_mode2);
			this.panel1.Controls.Add(this.label_unit1_mode2);
			this.panel1.Controls.Add(this.button_ok);
			this.panel1.Controls.Add(this.button_best_value_mode2);
			this.panel1.Controls.Add(this.button_cancel);
			this.panel1.Controls.Add(this.label_1_mode2);
			this.panel1.Controls.Add(this.checkBox_ON_OFF_mode2);
			this.panel1.Controls.Add(this.label_optimum_test_interval_mode2);
			this.panel1.Controls.Add(this.checkBox_OFF_ON_mode2);
			this.panel1.Controls.Add(this.comboBox_current_test_interval_mode2);
			this.panel1.Controls.Add(this.checkBox_test_output_mode2);
			this.panel1.Controls.Add(this.label_current_test_interval_mode2);
			this.panel1.Controls.Add(this.label_current_test_period_mode2);
			this.panel1.Controls.Add(this.label_200_mode2);
			this.panel1.Controls.Add(this.label_optimum_test_period_mode2);
			this.panel1.Controls.Add(this.comboBox_current_test_period_mode2);
			this.panel1.Name = "panel1";
			resources.ApplyResources(this.textBox_newname3, "textBox_newname3");
			this.textBox_newname3.Name = "textBox_newname3";
			this.textBox_newname3.TextChanged += new EventHandler(this.textBox_newname1_TextChanged);
			this.textBox_newname3.KeyPress += new KeyPressEventHandler(this.textBox_newname1_KeyPress);
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			resources.ApplyResources(this.textBox_newname1, "textBox_newname1");
			this.textBox_newname1.Name = "textBox_newname1";
			this.textBox_newname1.TextChanged += new EventHandler(this.textBox_newname1_TextChanged);
			this.textBox_newname1.KeyPress += new KeyPressEventHandler(this.textBox_newname1_KeyPress);
			resources.ApplyResources(this.textBox_newname2, "textBox_newname2");
			this.textBox_newname2.Name = "textBox_newname2";
			this.textBox_newname2.TextChanged += new EventHandler(this.textBox_newname1_TextChanged);
			this.textBox_newname2.KeyPress += new KeyPressEventHandler(this.textBox_newname1_KeyPress);
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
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
			this.Name = "Mode_Select__3";
			this.ShowIcon = false;
			this.FormClosing += new FormClosingEventHandler(this.Mode_Select__3_Closing);
			this.Load += new EventHandler(this.Mode_Select__3_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
