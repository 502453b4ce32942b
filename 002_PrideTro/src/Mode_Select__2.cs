/*
 * Runs a modal Windows Forms dialog that edits one mode-selection attribute object with two
 * parallel modes. It also edits a safety flag, the module type and two custom names.
 * SetMode_Select__2 stores the caller's object and pushes its values into the controls; from then
 * on every change handler writes straight back into that same object and bumps the change counter.
 * Mode 1's test-output checkbox and both test-output pin combos are cross-linked, so mode 2
 * follows mode 1. The OK button validates the pin choices before closing, Closing asks for
 * confirmation on Cancel, and Getcustname supplies default names for empty name boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using DORROVAN;
using PrideTro.Properties;

namespace PrideTro
{
	public class Mode_Select__2 : Form
	{
		/// <summary>
		/// Shared with the caller by reference: handlers mutate this object in place, so
		/// SetMode_Select__2 must run before any control raises an event, or the handlers
		/// dereference null.
		/// </summary>
		public Mode_select_2Attributes m_currmode_select_2Attributes;
		/// <summary>
		/// Incremented by every change handler, including the ones fired while SetMode_Select__2
		/// fills the controls; Mode_Select__2_Closing compares it with the attribute object's
		/// Change value.
		/// </summary>
		public int change = 0;
		/// <summary>
		/// Test-output pin indexes supplied by the caller; button_ok_Click refuses any selected pin
		/// index found in this list.
		/// </summary>
		List<int> usedtopinid;

		/// <summary>
		/// Fallback names returned by Getcustname when a name box is left empty.
		/// </summary>
		string customname1 = HardResource.modeUppercase + "01";
		string customname2 = HardResource.modeUppercase + "02";
		/// <summary>
		/// Shared by the KeyPress filter, which blocks typed characters, and the TextChanged
		/// filter, which strips pasted ones.
		/// </summary>
		private readonly char[] forbiddenChars = new[] { '.', '[', ']', '?', '$' };
		public Mode_Select__2()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// 工站传来的数值
		/// </summary>
		public void SetMode_Select__2(Mode_select_2Attributes ms2attri, string[] rename, List<int> sctopinid)
		{
			// Only the reference is kept, so the dialog edits the caller's object directly and a
			// cancelled dialog still leaves those edits in it.
			this.m_currmode_select_2Attributes = ms2attri;
			this.usedtopinid = sctopinid;
			// The radio buttons are set before the pin combos because their CheckedChanged
			// handlers rebuild the combo item lists (four items for the main module, two for the
			// IO module). Setting a pin index first could point past a list that is then rebuilt.
			if (ms2attri.ModuleType == 0)//主机模块和Ⅳ模块
			{
				this.radioButton_main_module.Checked = true;//是的话勾选主模块
				this.radioButton_IO_module.Checked = false;
			}
			else
			{
				this.radioButton_main_module.Checked = false;
				this.radioButton_IO_module.Checked = true;
			}
			//模式1
			if (ms2attri.ON_OFF_Mode1 == 1)
			{
				this.checkBox_ON_OFF_mode1.Checked = true;
			}
			else
			{
				this.checkBox_ON_OFF_mode1.Checked = false;
			}
			if (ms2attri.OFF_ON_Mode1 == 1)
			{
				this.checkBox_OFF_ON_mode1.Checked = true;
			}
			else
			{
				this.checkBox_OFF_ON_mode1.Checked = false;
			}
			if (ms2attri.Test_output_mode1 == 1)
			{
				this.checkBox_test_output_mode1.Checked = true;
			}
			else
			{
				this.checkBox_test_output_mode1.Checked = false;
			}
			// A stored pin id of -1 means no selection. Setting the index fires the combo handler,
			// which mirrors the value into the mode 2 combo and rewrites both ArrTstOutPinId
			// entries.
			if (ms2attri.ArrTstOutPinId[0] == -1)
			{
				this.comboBox_test_output_main_mode1.SelectedIndex = -1;
			}
			else
			{
				this.comboBox_test_output_main_mode1.SelectedIndex = ms2attri.ArrTstOutPinId[0];
			}
			// The stored indexes must fit the item lists built in InitializeComponent (0 to 5 for
			// period, 0 to 25 for interval), otherwise the ComboBox throws.
			this.comboBox_current_test_period_mode1.SelectedIndex = ms2attri.Current_test_period_mode1;
			this.comboBox_current_test_interval_mode1.SelectedIndex = ms2attri.Current_test_interval_mode1;
			//模式2
			if (ms2attri.ON_OFF_Mode2 == 1)
			{
				this.checkBox_ON_OFF_mode2.Checked = true;
			}
			else
			{
				this.checkBox_ON_OFF_mode2.Checked = false;
			}
			if (ms2attri.OFF_ON_Mode2 == 1)
			{
				this.checkBox_OFF_ON_mode2.Checked = true;
			}
			else
			{
				this.checkBox_OFF_ON_mode2.Checked = false;
			}
			if (ms2attri.Test_output_mode2 == 1)
			{
				this.checkBox_test_output_mode2.Checked = true;
			}
			else
			{
				this.checkBox_test_output_mode2.Checked = false;
			}
			if (ms2attri.ArrTstOutPinId[1] == -1)
			{
				this.comboBox_test_output_main_mode2.SelectedIndex = -1;
			}
			else
			{
				this.comboBox_test_output_main_mode2.SelectedIndex = ms2attri.ArrTstOutPinId[1];
			}
			this.comboBox_current_test_period_mode2.SelectedIndex = ms2attri.Current_test_period_mode2;
			this.comboBox_current_test_interval_mode2.SelectedIndex = ms2attri.Current_test_interval_mode2;
			//安全元件
			if (ms2attri.SafetyType == 1)
			{
				this.checkBox_safety_element.Checked = true;
			}
			else
			{
				this.checkBox_safety_element.Checked = false;
			}
			//重命名
			this.textBox_newname1.Text = rename[0];
			this.textBox_newname2.Text = rename[1];
		}

		private void Mode_Select__2_Closing(object sender, FormClosingEventArgs e)
		{
			// The prompt appears only for a Cancel close when change differs from the object's
			// Change value; answering No keeps the dialog open.
			if (this.DialogResult == DialogResult.Cancel && this.change != this.m_currmode_select_2Attributes.Change && MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
			{
				e.Cancel = true;
			}
		}

		private void checkBox_ON_OFF_mode1_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			if (this.checkBox_ON_OFF_mode1.Checked)
			{
				this.m_currmode_select_2Attributes.ON_OFF_Mode1 = 1;
				return;
			}
			this.m_currmode_select_2Attributes.ON_OFF_Mode1 = 0;
		}

		private void checkBox_OFF_ON_mode1_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			if (this.checkBox_OFF_ON_mode1.Checked)
			{
				this.m_currmode_select_2Attributes.OFF_ON_Mode1 = 1;
				return;
			}
			this.m_currmode_select_2Attributes.OFF_ON_Mode1 = 0;
		}

		private void checkBox_test_output_mode1_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			// Mode 2's test-output checkbox is forced to match mode 1. That assignment fires
			// checkBox_test_output_mode2_CheckedChanged, which shows or hides mode 2's pin combo
			// and updates Test_output_mode2.
			if (this.checkBox_test_output_mode1.Checked)
			{
				this.checkBox_test_output_mode2.Checked = true;

				this.label_test_output_mode1.Visible = true;
				this.comboBox_test_output_main_mode1.Visible = true;
				this.m_currmode_select_2Attributes.Test_output_mode1 = 1;
				return;
			}
			this.checkBox_test_output_mode2.Checked = false;



			this.label_test_output_mode1.Visible = false;
			this.comboBox_test_output_main_mode1.Visible = false;
			// Clearing the index fires the pin combo handler, which mirrors -1 into the mode 2
			// combo as well.
			this.comboBox_test_output_main_mode1.SelectedIndex = -1;
			this.m_currmode_select_2Attributes.ArrTstOutPinId[0] = -1;
			this.m_currmode_select_2Attributes.Test_output_mode1 = 0;
		}

		private void comboBox_test_output_main_mode1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.change++;
			// Both pin combos always hold the same index. Setting mode 2 fires its handler, which
			// writes back into mode 1; the echo stops there because assigning an unchanged index
			// raises no event.
			this.comboBox_test_output_main_mode2.SelectedIndex = this.comboBox_test_output_main_mode1.SelectedIndex;
			this.m_currmode_select_2Attributes.ArrTstOutPinId[0] = this.comboBox_test_output_main_mode1.SelectedIndex;
			// Read after the mirroring above, so both array entries end up equal.
			this.m_currmode_select_2Attributes.ArrTstOutPinId[1] = this.comboBox_test_output_main_mode2.SelectedIndex;
		}

		private void comboBox_current_test_period_mode1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.change++;
			// The best-value button is disabled exactly when period index 1 and interval index 0
			// are selected, which are the values it would set.
			if (this.comboBox_current_test_interval_mode1.SelectedIndex == 0 && this.comboBox_current_test_period_mode1.SelectedIndex == 1)
			{
				this.button_best_value_mode1.Enabled = false;
			}
			else
			{
				this.button_best_value_mode1.Enabled = true;
			}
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
			// The interval is coloured red for period 0 with interval above 5, yellow for any
			// other non-zero interval, and white for interval 0. For example, period 0 with
			// interval 7 gives red, and period 2 with interval 7 gives yellow.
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
			this.m_currmode_select_2Attributes.Current_test_period_mode1 = this.comboBox_current_test_period_mode1.SelectedIndex;
		}

		private void comboBox_current_test_interval_mode1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.change++;
			// Interval index 0 locks the period combo, so the period can only be changed once a
			// non-zero interval is chosen.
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
			{
				this.button_best_value_mode1.Enabled = false;
			}
			else
			{
				this.button_best_value_mode1.Enabled = true;
			}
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
			this.m_currmode_select_2Attributes.Current_test_interval_mode1 = this.comboBox_current_test_interval_mode1.SelectedIndex;
		}

		private void checkBox_ON_OFF_mode2_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			if (this.checkBox_ON_OFF_mode2.Checked)
			{
				this.m_currmode_select_2Attributes.ON_OFF_Mode2 = 1;
				return;
			}
			this.m_currmode_select_2Attributes.ON_OFF_Mode2 = 0;
		}

		private void checkBox_OFF_ON_mode2_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			if (this.checkBox_OFF_ON_mode2.Checked)
			{
				this.m_currmode_select_2Attributes.OFF_ON_Mode2 = 1;
				return;
			}
			this.m_currmode_select_2Attributes.OFF_ON_Mode2 = 0;
		}

		private void checkBox_test_output_mode2_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			if (this.checkBox_test_output_mode2.Checked)
			{
				this.label_test_output_mode2.Visible = true;
				this.comboBox_test_output_main_mode2.Visible = true;
				// With nothing selected, the stored pin id is left as it was rather than
				// overwritten with -1.
				if (this.comboBox_test_output_main_mode2.SelectedIndex != -1)
				{
					this.m_currmode_select_2Attributes.ArrTstOutPinId[1] = this.comboBox_test_output_main_mode2.SelectedIndex;
				}
				this.m_currmode_select_2Attributes.Test_output_mode2 = 1;
				return;
			}
			this.label_test_output_mode2.Visible = false;
			this.comboBox_test_output_main_mode2.Visible = false;
			// Unlike the mode 1 handler, this does not clear the combo's selection, only the
			// stored id.
			this.m_currmode_select_2Attributes.ArrTstOutPinId[1] = -1;
			this.m_currmode_select_2Attributes.Test_output_mode2 = 0;
		}

		private void comboBox_test_output_main_mode2_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.change++;
			this.comboBox_test_output_main_mode1.SelectedIndex = this.comboBox_test_output_main_mode2.SelectedIndex;
			this.m_currmode_select_2Attributes.ArrTstOutPinId[0] = this.comboBox_test_output_main_mode1.SelectedIndex;
			this.m_currmode_select_2Attributes.ArrTstOutPinId[1] = this.comboBox_test_output_main_mode2.SelectedIndex;
		}

		private void comboBox_current_test_period_mode2_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.change++;
			if (this.comboBox_current_test_interval_mode2.SelectedIndex == 0 && this.comboBox_current_test_period_mode2.SelectedIndex == 1)
			{
				this.button_best_value_mode2.Enabled = false;
			}
			else
			{
				this.button_best_value_mode2.Enabled = true;
			}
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
			this.m_currmode_select_2Attributes.Current_test_period_mode2 = this.comboBox_current_test_period_mode2.SelectedIndex;
		}

		private void comboBox_current_test_interval_mode2_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.change++;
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
			{
				this.button_best_value_mode2.Enabled = false;
			}
			else
			{
				this.button_best_value_mode2.Enabled = true;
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
			this.m_currmode_select_2Attributes.Current_test_interval_mode2 = this.comboBox_current_test_interval_mode2.SelectedIndex;
		}

		private void button_best_value_mode1_Click(object sender, EventArgs e)
		{
			if (this.button_best_value_mode1.Enabled)
			{
				// Period is set first, while the period combo may still be enabled. Then interval
				// 0 fires its handler, which disables the period combo and the button. The
				// explicit white colours override whatever the handlers set in between.
				this.comboBox_current_test_period_mode1.SelectedIndex = 1;
				this.comboBox_current_test_period_mode1.BackColor = Color.White;
				this.comboBox_current_test_interval_mode1.SelectedIndex = 0;
				this.comboBox_current_test_interval_mode1.BackColor = Color.White;
				this.label_1_mode1.BackColor = Color.White;
				this.label_200_mode1.BackColor = Color.White;
			}
		}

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

		/// <summary>
		/// Recomputes visibility and enabled state because the change handlers run during
		/// SetMode_Select__2 only when a value actually changed. A checkbox left unchecked at its
		/// default never hides its combo through the handler.
		/// </summary>
		private void Mode_Select__2_Load(object sender, EventArgs e)
		{
			// Every control, including OK and Cancel, sits inside panel1, so in run mode the whole
			// dialog is read-only.
			if (BGGraph.s_mode == GraphMode.MODE_RUN)
			{
				this.panel1.Enabled = false;
			}
			else
			{
				this.panel1.Enabled = true;
			}
			if (this.checkBox_test_output_mode1.Checked)
			{
				this.checkBox_test_output_mode2.Checked = true;

				this.label_test_output_mode1.Visible = true;
				this.comboBox_test_output_main_mode1.Visible = true;
			}
			else
			{
				this.checkBox_test_output_mode2.Checked = false;

				this.label_test_output_mode1.Visible = false;
				this.comboBox_test_output_main_mode1.Visible = false;
			}
			if (this.comboBox_current_test_interval_mode1.SelectedIndex == 0)
			{
				this.comboBox_current_test_period_mode1.Enabled = false;
			}
			else
			{
				this.comboBox_current_test_period_mode1.Enabled = true;
			}
			if (this.comboBox_current_test_interval_mode1.SelectedIndex == 0 && this.comboBox_current_test_period_mode1.SelectedIndex == 1)
			{
				this.button_best_value_mode1.Enabled = false;
			}
			else
			{
				this.button_best_value_mode1.Enabled = true;
			}
			if (this.checkBox_test_output_mode2.Checked)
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
			{
				this.comboBox_current_test_period_mode2.Enabled = false;
			}
			else
			{
				this.comboBox_current_test_period_mode2.Enabled = true;
			}
			if (this.comboBox_current_test_interval_mode2.SelectedIndex == 0 && this.comboBox_current_test_period_mode2.SelectedIndex == 1)
			{
				this.button_best_value_mode2.Enabled = false;
				return;
			}
			this.button_best_value_mode2.Enabled = true;
		}

		/// <summary>
		/// Both radio handlers fire when the selection switches, one for the button losing its
		/// check and one for the button gaining it. Each clears and refills the pin lists, so the
		/// last one to run decides the final list.
		/// </summary>
		private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			this.comboBox_test_output_main_mode1.Items.Clear();
			this.comboBox_test_output_main_mode2.Items.Clear();
			if (this.radioButton_main_module.Checked)
			{
				this.m_currmode_select_2Attributes.ModuleType = 0;
				this.comboBox_test_output_main_mode1.Items.AddRange(new object[]{
					"TO1",
					"TO2",
					"TO3",
					"TO4"});
				this.comboBox_test_output_main_mode2.Items.AddRange(new object[]{
					"TO1",
					"TO2",
					"TO3",
					"TO4"});
				return;
			}
			this.m_currmode_select_2Attributes.ModuleType = 1;
			this.comboBox_test_output_main_mode1.Items.AddRange(new object[]{
				"TO1",
				"TO2"});
			this.comboBox_test_output_main_mode2.Items.AddRange(new object[]{
				"TO1",
				"TO2"});
			// The IO module offers only indexes 0 and 1, so a stored pin of 2 or 3 becomes -1. For
			// example, a stored TO4 (index 3) is reset and no pin is selected.
			if (this.m_currmode_select_2Attributes.ArrTstOutPinId[0] > 1)
			{
				this.m_currmode_select_2Attributes.ArrTstOutPinId[0] = -1;
			}
			if (this.m_currmode_select_2Attributes.ArrTstOutPinId[1] > 1)
			{
				this.m_currmode_select_2Attributes.ArrTstOutPinId[1] = -1;
			}
		}

		private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			this.comboBox_test_output_main_mode1.Items.Clear();
			this.comboBox_test_output_main_mode2.Items.Clear();
			if (this.radioButton_IO_module.Checked)
			{
				this.comboBox_test_output_main_mode1.Items.AddRange(new object[]{
				"TO1",
				"TO2"});
				this.comboBox_test_output_main_mode2.Items.AddRange(new object[]{
				"TO1",
				"TO2"});
				if (this.m_currmode_select_2Attributes.ArrTstOutPinId[0] > 1)
				{
					this.m_currmode_select_2Attributes.ArrTstOutPinId[0] = -1;
				}
				if (this.m_currmode_select_2Attributes.ArrTstOutPinId[1] > 1)
				{
					this.m_currmode_select_2Attributes.ArrTstOutPinId[1] = -1;
				}
				m_currmode_select_2Attributes.ModuleType = 1;
				return;
			}
			this.comboBox_test_output_main_mode1.Items.AddRange(new object[]{
				"TO1",
				"TO2",
				"TO3",
				"TO4"});
			this.comboBox_test_output_main_mode2.Items.AddRange(new object[]{
				"TO1",
				"TO2",
				"TO3",
				"TO4"});
			this.m_currmode_select_2Attributes.ModuleType = 0;
		}

		/// <summary>
		/// Each enabled mode needs a selected pin that is not in usedtopinid; the first failing
		/// check shows a message and keeps the dialog open. Because the pin combos mirror each
		/// other, both modes test the same index.
		/// </summary>
		private void button_ok_Click(object sender, EventArgs e)
		{
			if (this.checkBox_test_output_mode1.Checked)
			{
				if (this.comboBox_test_output_main_mode1.SelectedItem == null)
				{
					MessageBox.Show(HardResource.testNoEmpty1);
					return;
				}
				if (this.usedtopinid.Contains(this.comboBox_test_output_main_mode1.SelectedIndex))
				{
					MessageBox.Show(HardResource.notestoutpin);
					return;
				}
			}
			if (this.checkBox_test_output_mode2.Checked)
			{
				if (this.comboBox_test_output_main_mode2.SelectedItem == null)
				{
					MessageBox.Show(HardResource.testNoEmpty1);
					return;
				}
				if (this.usedtopinid.Contains(this.comboBox_test_output_main_mode2.SelectedIndex))
				{
					MessageBox.Show(HardResource.notestoutpin);
					return;
				}
			}
			// Assigning DialogResult on a modal form closes it; Closing skips the discard prompt
			// because the result is not Cancel.
			this.DialogResult = DialogResult.OK;
		}

		private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			if (this.checkBox_safety_element.Checked)
			{
				this.m_currmode_select_2Attributes.SafetyType = 1;
				return;
			}
			this.m_currmode_select_2Attributes.SafetyType = 0;
		}

		/// <summary>
		/// Wired to both name boxes. KeyPress blocks typed forbidden characters, so this pass
		/// catches pasted text.
		/// </summary>
		private void textBox_newname1_TextChanged(object sender, EventArgs e)
		{
			this.change++;
			if (!(sender is TextBox textBox)) return;

			if (this.ContainsForbiddenCharacters(textBox.Text))
			{
				// The caret is saved before Text is replaced, because replacing Text moves it.
				int cursorPos = textBox.SelectionStart;
				int cursorLen = textBox.SelectionLength;
				string filteredText = new string(textBox.Text
					.Where(c => !this.forbiddenChars.Contains(c))
					.ToArray());

				// Assigning Text raises TextChanged again. The filtered text has no forbidden
				// characters, so the second pass only increments change, and one paste counts
				// twice.
				textBox.Text = filteredText;
				// The caret is clamped to the new length. For example, pasting "a.b" with the
				// caret at 3 leaves "ab" with the caret at 2.
				textBox.SelectionStart = cursorPos > filteredText.Length ? filteredText.Length : cursorPos;
				textBox.SelectionLength = cursorLen;

				// If every character was forbidden, the box is now empty and the user is told a
				// name is required; Getcustname would fall back to the default name.
				if (textBox.Text == string.Empty)
				{
					ShowErrorToolTip("自定义名称不能为空 ", textBox);
				}
				else
				{
					ShowErrorToolTip($"已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
				}

			}
		}
		public string[] Getcustname()
		{
			// Always returns two names, index 0 from the first box and index 1 from the second,
			// with empty boxes replaced by the defaults formed from the resource prefix.
			string[] s = new string[2];
			if (this.textBox_newname1.Text == "")
			{
				s[0] = this.customname1;
			}
			else
			{
				s[0] = this.textBox_newname1.Text;
			}

			if (this.textBox_newname2.Text == "")
			{
				s[1] = this.customname2;
			}
			else
			{
				s[1] = this.textBox_newname2.Text;
			}
			return s;
		}
		private bool ContainsForbiddenCharacters(string input)
		{
			// Null or empty input has nothing to filter, so the method reports false.
			if (string.IsNullOrEmpty(input)) return false;

			foreach (char c in forbiddenChars)
			{
				if (input.Contains(c))
					return true;
			}
			return false;
		}
		/// <summary>
		/// A new ToolTip is created on each call and shown 50 pixels above the control's top-left
		/// corner.
		/// </summary>
		private void ShowErrorToolTip(string message, Control control)
		{
			ToolTip tip = new ToolTip
			{
				ToolTipIcon = ToolTipIcon.Error,
				ToolTipTitle = "输入错误"
			};
			tip.Show(message, control, 0, -50, 1500); // 显示1.5秒
		}
		private void textBox_newname1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 拦截输入时的禁止字符
			if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
			{
				// Marking the key as handled keeps the character out of the box, so TextChanged
				// never sees it.
				e.Handled = true; // 阻止输入
				ShowErrorToolTip($"不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
			}
		}

		/// <summary>
		/// Disposes the component container when disposing and then lets the Form base class
		/// release the window and its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components = null;

		private Label label_mode1;

		private Label label_mode2;

		private Button button_cancel;

		private Button button_ok;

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

		private RadioButton radioButton_main_module;

		private RadioButton radioButton_IO_module;

		private CheckBox checkBox_test_output_mode2;

		private CheckBox checkBox_OFF_ON_mode2;

		private CheckBox checkBox_ON_OFF_mode2;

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

		private Panel panel1;

		private CheckBox checkBox_safety_element;

		private TextBox textBox_newname1;

		private TextBox textBox_newname2;

		private Label label4;

		private Label label5;

		/// <summary>
		/// Builds the controls from localized resources. The test-output combos start with four
		/// items, the period combos with six and the interval combos with twenty-six. The
		/// DropDownList style allows only list entries, so SelectedIndex is the only value the
		/// handlers read. The second name box shares the first box's TextChanged and KeyPress
		/// handlers. button_cancel is the form's CancelButton with result Cancel, so Escape also
		/// goes through the Closing prompt.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Mode_Select__2));
			this.label_mode1 = new Label();
			this.label_mode2 = new Label();
			this.button_cancel = new Button();
			this.button_ok = new Button();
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
			this.radioButton_main_module = new RadioButton();
			this.radioButton_IO_module = new RadioButton();
			this.checkBox_test_output_mode2 = new CheckBox();
			this.checkBox_OFF_ON_mode2 = new CheckBox();
			this.checkBox_ON_OFF_mode2 = new CheckBox();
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
			this.panel1 = new Panel();
			this.textBox_newname1 = new TextBox();
			this.textBox_newname2 = new TextBox();
			this.label4 = new Label();
			this.label5 = new Label();
			this.checkBox_safety_element = new CheckBox();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			resources.ApplyResources(this.label_mode1, "label_mode1");
			this.label_mode1.Name = "label_mode1";
			resources.ApplyResources(this.label_mode2, "label_mode2");
			this.label_mode2.Name = "label_mode2";
			resources.ApplyResources(this.button_cancel, "button_cancel");
			this.button_cancel.DialogResult = DialogResult.Cancel;
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.button_ok, "button_ok");
			this.button_ok.Name = "button_ok";
			this.button_ok.UseVisualStyleBackColor = true;
			this.button_ok.Click += new EventHandler(this.button_ok_Click);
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
			resources.ApplyResources(this.radioButton_main_module, "radioButton_main_module");
			this.radioButton_main_module.Name = "radioButton_main_module";
			this.radioButton_main_module.UseVisualStyleBackColor = true;
			this.radioButton_main_module.CheckedChanged += new EventHandler(this.radioButton_main_module_CheckedChanged);
			resources.ApplyResources(this.radioButton_IO_module, "radioButton_IO_module");
			this.radioButton_IO_module.Name = "radioButton_IO_module";
			this.radioButton_IO_module.UseVisualStyleBackColor = true;
			this.radioButton_IO_module.CheckedChanged += new EventHandler(this.radioButton_IO_module_CheckedChanged);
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
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.textBox_newname1);
			this.panel1.Controls.Add(this.textBox_newname2);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.checkBox_safety_element);
			this.panel1.Controls.Add(this.radioButton_main_module);
			this.panel1.Controls.Add(this.comboBox_test_output_main_mode2);
			this.panel1.Controls.Add(this.label_mode1);
			this.panel1.Controls.Add(this.label_test_output_mode2);
			this.panel1.Controls.Add(this.label_mode2);
			this.panel1.Controls.Add(this.label_unit2_mode2);
			this.panel1.Controls.Add(this.button_ok);
			this.panel1.Controls.Add(this.label_unit1_mode2);
			this.panel1.Controls.Add(this.button_cancel);
			this.panel1.Controls.Add(this.button_best_value_mode2);
			this.panel1.Controls.Add(this.checkBox_ON_OFF_mode1);
			this.panel1.Controls.Add(this.label_1_mode2);
			this.panel1.Controls.Add(this.checkBox_OFF_ON_mode1);
			this.panel1.Controls.Add(this.label_optimum_test_interval_mode2);
			this.panel1.Controls.Add(this.checkBox_test_output_mode1);
			this.panel1.Controls.Add(this.comboBox_current_test_interval_mode2);
			this.panel1.Controls.Add(this.label_current_test_period_mode1);
			this.panel1.Controls.Add(this.label_current_test_interval_mode2);
			this.panel1.Controls.Add(this.label_optimum_test_period_mode1);
			this.panel1.Controls.Add(this.label_200_mode2);
			this.panel1.Controls.Add(this.comboBox_current_test_period_mode1);
			this.panel1.Controls.Add(this.comboBox_current_test_period_mode2);
			this.panel1.Controls.Add(this.label_200_mode1);
			this.panel1.Controls.Add(this.label_optimum_test_period_mode2);
			this.panel1.Controls.Add(this.label_current_test_interval_mode1);
			this.panel1.Controls.Add(this.label_current_test_period_mode2);
			this.panel1.Controls.Add(this.comboBox_current_test_interval_mode1);
			this.panel1.Controls.Add(this.checkBox_test_output_mode2);
			this.panel1.Controls.Add(this.label_optimum_test_interval_mode1);
			this.panel1.Controls.Add(this.checkBox_OFF_ON_mode2);
			this.panel1.Controls.Add(this.label_1_mode1);
			this.panel1.Controls.Add(this.checkBox_ON_OFF_mode2);
			this.panel1.Controls.Add(this.button_best_value_mode1);
			this.panel1.Controls.Add(this.label_unit1_mode1);
			this.panel1.Controls.Add(this.radioButton_IO_module);
			this.panel1.Controls.Add(this.label_unit2_mode1);
			this.panel1.Controls.Add(this.comboBox_test_output_main_mode1);
			this.panel1.Controls.Add(this.label_test_output_mode1);
			this.panel1.Name = "panel1";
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
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.button_cancel;
			base.Controls.Add(this.panel1);
			base.Name = "Mode_Select__2";
			base.ShowIcon = false;
			base.FormClosing += new FormClosingEventHandler(this.Mode_Select__2_Closing);
			base.Load += new EventHandler(this.Mode_Select__2_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
