/*
 * Edits one IIICAttributes object through a WinForms dialog. The dialog has four channels: left1,
 * left2, right1 and right2. Each channel has two flags, a test output pin and a period/interval
 * pair; there is also a difference time per side, a safety flag and four custom names. SetIIIC
 * must run first. It stores the object and the used-pin list, then pushes every stored value into
 * the controls. Each assignment fires the matching handler, which writes the value straight back
 * and increments change. On close, change is compared with the object's Change to decide whether
 * Cancel needs confirming, and OK checks that every ticked test output has a free pin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using PrideTro.Properties;

namespace PrideTro
{
	/// <summary>
	/// Settings dialog of the IIIC lidar: two channels per side (left1, left2, right1, right2),
	/// each with ON_OFF, OFF_ON, test output and test period/interval, and a difference time per
	/// side. Handlers write into m_currIIICAttributes and bump change; the caller rolls back on
	/// Cancel.
	/// </summary>
	public partial class IIIC : System.Windows.Forms.Form
	{
		/// <summary>
		/// Counts every handler run, including those fired while SetIIIC fills the controls;
		/// IIIC_Closing treats the dialog as edited only when this differs from
		/// m_currIIICAttributes.Change.
		/// </summary>
		public int change = 0;
        /// <summary>
        /// Holds the attributes passed to SetIIIC; every handler writes its control's value here.
        /// </summary>
        public IIICAttributes m_currIIICAttributes;
        /// <summary>
        /// Pin indexes that the OK check rejects for any ticked test output; set only by SetIIIC,
        /// so button_ok_Click needs SetIIIC to have run.
        /// </summary>
        private List<int> usedtopinid;

        /// <summary>
        /// Defaults that Getcustname returns, in channel order, when a name box is left empty.
        /// </summary>
        string customnameleft1 = HardResource.IIICLNO;
        string customnameleft2 = HardResource.IIICLNC;
        string customnameright1 = HardResource.IIICRNO;
        string customnameright2 = HardResource.IIICRNC;
        /// <summary>
        /// Characters kept out of the name boxes, shared by the KeyPress filter and the paste
        /// cleanup in TextChanged.
        /// </summary>
        readonly char[] forbiddenChars = new char[] { '.', '[', ']', '?', '$' };

        public IIIC()
		{
			InitializeComponent();
		}

		void IIIC_Load(object sender, EventArgs e)
		{
            // The rules below repeat those of the handlers, so the form opens consistent even
            // where assigning a stored value raised no event, for example when a combo already
            // held that index.
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
            {
                // panel1 holds every control, including OK and Cancel.
                this.panel1.Enabled = false;
            }
            else
            {
                this.panel1.Enabled = true;
            }
            // The pin label and combo show only while the channel's test output is ticked.
            label_test_output_left1.Visible = checkBox_test_output_left1.Checked;
            comboBox_test_output_main_left1.Visible = checkBox_test_output_left1.Checked;
            // The period is editable only with a non-zero interval.
            comboBox_current_test_period_left1.Enabled = comboBox_current_test_interval_left1.SelectedIndex != 0;
            // The best-value button is disabled once the pair already equals what it would set,
            // period 1 with interval 0; e.g. interval 0 with period 2 leaves it enabled.
            button_best_value_left1.Enabled = !((comboBox_current_test_interval_left1.SelectedIndex == 0) && (comboBox_current_test_period_left1.SelectedIndex == 1));
            // The same three rules follow for left2, right1 and right2.
            label_test_output_left2.Visible = checkBox_test_output_left2.Checked;
            comboBox_test_output_main_left2.Visible = checkBox_test_output_left2.Checked;
            comboBox_current_test_period_left2.Enabled = comboBox_current_test_interval_left2.SelectedIndex != 0;
            button_best_value_left2.Enabled = !((comboBox_current_test_interval_left2.SelectedIndex == 0) && (comboBox_current_test_period_left2.SelectedIndex == 1));
            label_test_output_right1.Visible = checkBox_test_output_right1.Checked;
            comboBox_test_output_main_right1.Visible = checkBox_test_output_right1.Checked;
            comboBox_current_test_period_right1.Enabled = comboBox_current_test_interval_right1.SelectedIndex != 0;
            button_best_value_right1.Enabled = !((comboBox_current_test_interval_right1.SelectedIndex == 0) && (comboBox_current_test_period_right1.SelectedIndex == 1));
            label_test_output_right2.Visible = checkBox_test_output_right2.Checked;
            comboBox_test_output_main_right2.Visible = checkBox_test_output_right2.Checked;
            comboBox_current_test_period_right2.Enabled = comboBox_current_test_interval_right2.SelectedIndex != 0;
            button_best_value_right2.Enabled = !((comboBox_current_test_interval_right2.SelectedIndex == 0) && (comboBox_current_test_period_right2.SelectedIndex == 1));
        }

		/// <summary>
		/// ON_OFF and OFF_ON flags are stored as 1 when ticked and 0 otherwise; every channel below
		/// repeats this pattern.
		/// </summary>
		void checkBox_ON_OFF_left1_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_ON_OFF_left1.Checked == true)
			{
				m_currIIICAttributes.ON_OFF_Left1 = 1;
			}
			else
			{
				m_currIIICAttributes.ON_OFF_Left1 = 0;
			}
		}

		void checkBox_OFF_ON_left1_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_OFF_ON_left1.Checked == true)
			{
				m_currIIICAttributes.OFF_ON_Left1 = 1;
			}
			else
			{
				m_currIIICAttributes.OFF_ON_Left1 = 0;
			}
		}

		void checkBox_test_output_left1_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_test_output_left1.Checked == true)
			{
				label_test_output_left1.Visible = true;
				comboBox_test_output_main_left1.Visible = true;
				// Ticking alone leaves ArrTstOutPinId unchanged; a pin is stored only when the
				// combo selection changes, and button_ok_Click refuses a ticked channel with no
				// selection.
				m_currIIICAttributes.Test_output_left1 = 1;
			}
			else
			{
				label_test_output_left1.Visible = false;
				comboBox_test_output_main_left1.Visible = false;
				// Unticking discards the chosen pin.
				comboBox_test_output_main_left1.SelectedIndex = -1;
				// The -1 written here is the same no-pin value that SetIIIC turns back into an
				// empty selection.
				m_currIIICAttributes.ArrTstOutPinId[0] = -1;
				m_currIIICAttributes.Test_output_left1 = 0;
			}
		}

		void comboBox_current_test_period_left1_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			// Button state is recomputed here too because it depends on both combos: interval 0
			// with period 1 disables it, interval 0 with period 2 enables it.
			button_best_value_left1.Enabled = !((comboBox_current_test_interval_left1.SelectedIndex == 0) && (comboBox_current_test_period_left1.SelectedIndex == 1));
			// Any period other than index 1 is flagged yellow.
			comboBox_current_test_period_left1.BackColor = comboBox_current_test_period_left1.SelectedIndex != 1 ? System.Drawing.Color.Yellow : System.Drawing.Color.White;
			m_currIIICAttributes.Current_test_period_left1 = comboBox_current_test_period_left1.SelectedIndex;
		}

		void comboBox_current_test_interval_left1_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			// Interval index 0 disables the period combo, but the stored period is kept.
			comboBox_current_test_period_left1.Enabled = comboBox_current_test_interval_left1.SelectedIndex != 0;
			button_best_value_left1.Enabled = !((comboBox_current_test_interval_left1.SelectedIndex == 0) && (comboBox_current_test_period_left1.SelectedIndex == 1));
			// Period index 0 with an interval index above 5 is flagged red, any other non-zero
			// interval yellow.
			if ((comboBox_current_test_period_left1.SelectedIndex == 0) && (comboBox_current_test_interval_left1.SelectedIndex > 5))
			{
				// Example: period 0 with interval 6 gives red; period 0 with interval 3, or period
				// 1 with interval 6, gives yellow; interval 0 gives white whatever the period.
				comboBox_current_test_interval_left1.BackColor = System.Drawing.Color.Red;
			}
			else if (comboBox_current_test_interval_left1.SelectedIndex != 0)
			{
				comboBox_current_test_interval_left1.BackColor = System.Drawing.Color.Yellow;
			}
			else
			{
				comboBox_current_test_interval_left1.BackColor = System.Drawing.Color.White;
			}
			// The interval is stored as a combo index, like the period; the colors and enable
			// states are display only and are not saved.
			m_currIIICAttributes.Current_test_interval_left1 = comboBox_current_test_interval_left1.SelectedIndex;
		}

		void button_best_value_left1_Click(object sender, EventArgs e)
		{
			if (button_best_value_left1.Enabled == true)
			{
				// The period is set first, so its handler still sees the old interval. The
				// interval assignment then runs its own handler, which disables the period combo
				// and this button and turns the interval white. Example: from period 0, interval 6
				// (both flagged), the click ends at period 1, interval 0, both white. A combo
				// already at its target index raises no event.
				comboBox_current_test_period_left1.SelectedIndex = 1;
				comboBox_current_test_interval_left1.SelectedIndex = 0;
			}
		}

		void comboBox_test_output_main_left1_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			// SelectedIndex is stored directly as the pin id, 0 for TO1 up to 3 for TO4; clearing
			// the selection stores -1.
			m_currIIICAttributes.ArrTstOutPinId[0] = comboBox_test_output_main_left1.SelectedIndex;
		}

		/// <summary>
		/// The handlers for left2, right1 and right2 repeat left1's, writing slots 1, 2 and 3 of
		/// ArrTstOutPinId.
		/// </summary>
		void checkBox_ON_OFF_left2_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_ON_OFF_left2.Checked == true)
			{
				m_currIIICAttributes.ON_OFF_Left2 = 1;
			}
			else
			{
				m_currIIICAttributes.ON_OFF_Left2 = 0;
			}
		}

		void checkBox_OFF_ON_left2_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_OFF_ON_left2.Checked == true)
			{
				m_currIIICAttributes.OFF_ON_Left2 = 1;
			}
			else
			{
				m_currIIICAttributes.OFF_ON_Left2 = 0;
			}
		}

		void checkBox_test_output_left2_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_test_output_left2.Checked == true)
			{
				label_test_output_left2.Visible = true;
				comboBox_test_output_main_left2.Visible = true;
				m_currIIICAttributes.Test_output_left2 = 1;
			}
			else
			{
				label_test_output_left2.Visible = false;
				comboBox_test_output_main_left2.Visible = false;
				// Unticking discards the chosen pin.
				comboBox_test_output_main_left2.SelectedIndex = -1;
				// Slot 1 belongs to left2, matching index 1 of the control arrays in
				// FillTestOutputLists and button_ok_Click.
				m_currIIICAttributes.ArrTstOutPinId[1] = -1;
				m_currIIICAttributes.Test_output_left2 = 0;
			}
		}

		void comboBox_current_test_period_left2_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			button_best_value_left2.Enabled = !((comboBox_current_test_interval_left2.SelectedIndex == 0) && (comboBox_current_test_period_left2.SelectedIndex == 1));
			// Any period other than index 1 is flagged yellow.
			comboBox_current_test_period_left2.BackColor = comboBox_current_test_period_left2.SelectedIndex != 1 ? System.Drawing.Color.Yellow : System.Drawing.Color.White;
			m_currIIICAttributes.Current_test_period_left2 = comboBox_current_test_period_left2.SelectedIndex;
		}

		void comboBox_current_test_interval_left2_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			// Interval index 0 disables the period combo, but the stored period is kept.
			comboBox_current_test_period_left2.Enabled = comboBox_current_test_interval_left2.SelectedIndex != 0;
			button_best_value_left2.Enabled = !((comboBox_current_test_interval_left2.SelectedIndex == 0) && (comboBox_current_test_period_left2.SelectedIndex == 1));
			// Period index 0 with an interval index above 5 is flagged red, any other non-zero
			// interval yellow.
			if ((comboBox_current_test_period_left2.SelectedIndex == 0) && (comboBox_current_test_interval_left2.SelectedIndex > 5))
			{
				comboBox_current_test_interval_left2.BackColor = System.Drawing.Color.Red;
			}
			else if (comboBox_current_test_interval_left2.SelectedIndex != 0)
			{
				comboBox_current_test_interval_left2.BackColor = System.Drawing.Color.Yellow;
			}
			else
			{
				comboBox_current_test_interval_left2.BackColor = System.Drawing.Color.White;
			}
			m_currIIICAttributes.Current_test_interval_left2 = comboBox_current_test_interval_left2.SelectedIndex;
		}

		void button_best_value_left2_Click(object sender, EventArgs e)
		{
			if (button_best_value_left2.Enabled == true)
			{
				comboBox_current_test_period_left2.SelectedIndex = 1;
				comboBox_current_test_interval_left2.SelectedIndex = 0;
			}
		}

		void comboBox_test_output_main_left2_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			m_currIIICAttributes.ArrTstOutPinId[1] = comboBox_test_output_main_left2.SelectedIndex;
		}

		void checkBox_ON_OFF_right1_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_ON_OFF_right1.Checked == true)
			{
				m_currIIICAttributes.ON_OFF_Right1 = 1;
			}
			else
			{
				m_currIIICAttributes.ON_OFF_Right1 = 0;
			}
		}

		void checkBox_OFF_ON_right1_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_OFF_ON_right1.Checked == true)
			{
				m_currIIICAttributes.OFF_ON_Right1 = 1;
			}
			else
			{
				m_currIIICAttributes.OFF_ON_Right1 = 0;
			}
		}

		void checkBox_test_output_right1_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_test_output_right1.Checked == true)
			{
				label_test_output_right1.Visible = true;
				comboBox_test_output_main_right1.Visible = true;
				m_currIIICAttributes.Test_output_right1 = 1;
			}
			else
			{
				label_test_output_right1.Visible = false;
				comboBox_test_output_main_right1.Visible = false;
				// Unticking discards the chosen pin.
				comboBox_test_output_main_right1.SelectedIndex = -1;
				m_currIIICAttributes.ArrTstOutPinId[2] = -1;
				m_currIIICAttributes.Test_output_right1 = 0;
			}
		}

		void comboBox_current_test_period_right1_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			button_best_value_right1.Enabled = !((comboBox_current_test_interval_right1.SelectedIndex == 0) && (comboBox_current_test_period_right1.SelectedIndex == 1));
			// Any period other than index 1 is flagged yellow.
			comboBox_current_test_period_right1.BackColor = comboBox_current_test_period_right1.SelectedIndex != 1 ? System.Drawing.Color.Yellow : System.Drawing.Color.White;
			m_currIIICAttributes.Current_test_period_right1 = comboBox_current_test_period_right1.SelectedIndex;
		}

		void comboBox_current_test_interval_right1_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			// Interval index 0 disables the period combo, but the stored period is kept.
			comboBox_current_test_period_right1.Enabled = comboBox_current_test_interval_right1.SelectedIndex != 0;
			button_best_value_right1.Enabled = !((comboBox_current_test_interval_right1.SelectedIndex == 0) && (comboBox_current_test_period_right1.SelectedIndex == 1));
			// Period index 0 with an interval index above 5 is flagged red, any other non-zero
			// interval yellow.
			if ((comboBox_current_test_period_right1.SelectedIndex == 0) && (comboBox_current_test_interval_right1.SelectedIndex > 5))
			{
				comboBox_current_test_interval_right1.BackColor = System.Drawing.Color.Red;
			}
			else if (comboBox_current_test_interval_right1.SelectedIndex != 0)
			{
				comboBox_current_test_interval_right1.BackColor = System.Drawing.Color.Yellow;
			}
			else
			{
				comboBox_current_test_interval_right1.BackColor = System.Drawing.Color.White;
			}
			m_currIIICAttributes.Current_test_interval_right1 = comboBox_current_test_interval_right1.SelectedIndex;
		}

		void button_best_value_right1_Click(object sender, EventArgs e)
		{
			if (button_best_value_right1.Enabled == true)
			{
				comboBox_current_test_period_right1.SelectedIndex = 1;
				comboBox_current_test_interval_right1.SelectedIndex = 0;
			}
		}

		void comboBox_test_output_main_right1_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			// Right1 writes slot 2, the index that FillTestOutputLists and button_ok_Click use for
			// this combo.
			m_currIIICAttributes.ArrTstOutPinId[2] = comboBox_test_output_main_right1.SelectedIndex;
		}

		void checkBox_ON_OFF_right2_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_ON_OFF_right2.Checked == true)
			{
				m_currIIICAttributes.ON_OFF_Right2 = 1;
			}
			else
			{
				m_currIIICAttributes.ON_OFF_Right2 = 0;
			}
		}

		void checkBox_OFF_ON_right2_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_OFF_ON_right2.Checked == true)
			{
				m_currIIICAttributes.OFF_ON_Right2 = 1;
			}
			else
			{
				m_currIIICAttributes.OFF_ON_Right2 = 0;
			}
		}

		void checkBox_test_output_right2_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_test_output_right2.Checked == true)
			{
				label_test_output_right2.Visible = true;
				comboBox_test_output_main_right2.Visible = true;
				m_currIIICAttributes.Test_output_right2 = 1;
			}
			else
			{
				label_test_output_right2.Visible = false;
				comboBox_test_output_main_right2.Visible = false;
				// Unticking discards the chosen pin.
				comboBox_test_output_main_right2.SelectedIndex = -1;
				m_currIIICAttributes.ArrTstOutPinId[3] = -1;
				m_currIIICAttributes.Test_output_right2 = 0;
			}
		}

		void comboBox_current_test_period_right2_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			button_best_value_right2.Enabled = !((comboBox_current_test_interval_right2.SelectedIndex == 0) && (comboBox_current_test_period_right2.SelectedIndex == 1));
			// Any period other than index 1 is flagged yellow.
			comboBox_current_test_period_right2.BackColor = comboBox_current_test_period_right2.SelectedIndex != 1 ? System.Drawing.Color.Yellow : System.Drawing.Color.White;
			m_currIIICAttributes.Current_test_period_right2 = comboBox_current_test_period_right2.SelectedIndex;
		}

		void comboBox_current_test_interval_right2_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			// Interval index 0 disables the period combo, but the stored period is kept.
			comboBox_current_test_period_right2.Enabled = comboBox_current_test_interval_right2.SelectedIndex != 0;
			button_best_value_right2.Enabled = !((comboBox_current_test_interval_right2.SelectedIndex == 0) && (comboBox_current_test_period_right2.SelectedIndex == 1));
			// Period index 0 with an interval index above 5 is flagged red, any other non-zero
			// interval yellow.
			if ((comboBox_current_test_period_right2.SelectedIndex == 0) && (comboBox_current_test_interval_right2.SelectedIndex > 5))
			{
				comboBox_current_test_interval_right2.BackColor = System.Drawing.Color.Red;
			}
			else if (comboBox_current_test_interval_right2.SelectedIndex != 0)
			{
				comboBox_current_test_interval_right2.BackColor = System.Drawing.Color.Yellow;
			}
			else
			{
				comboBox_current_test_interval_right2.BackColor = System.Drawing.Color.White;
			}
			m_currIIICAttributes.Current_test_interval_right2 = comboBox_current_test_interval_right2.SelectedIndex;
		}

		void button_best_value_right2_Click(object sender, EventArgs e)
		{
			if (button_best_value_right2.Enabled == true)
			{
				comboBox_current_test_period_right2.SelectedIndex = 1;
				comboBox_current_test_interval_right2.SelectedIndex = 0;
			}
		}

		void comboBox_test_output_main_right2_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			// Right2 writes slot 3, the last of the four pin slots.
			m_currIIICAttributes.ArrTstOutPinId[3] = comboBox_test_output_main_right2.SelectedIndex;
		}

        private void numericUpDown_difference_time_left_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // The decimal and its count scaled by 10 are kept together.
            m_currIIICAttributes.Difference_time_left = Math.Round(numericUpDown_difference_time_left.Value, MidpointRounding.AwayFromZero);
            // Example: 2.5 rounds away from zero to 3, giving 30; 2.4 gives 2 and 20. The control
            // keeps showing the unrounded value; only the stored copy is rounded.
            m_currIIICAttributes.Finaldifference_time_left = Convert.ToInt32(m_currIIICAttributes.Difference_time_left * 10);
        }

        private void numericUpDown_difference_time_right_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // The decimal and its count scaled by 10 are kept together.
            m_currIIICAttributes.Difference_time_right = Math.Round(numericUpDown_difference_time_right.Value, MidpointRounding.AwayFromZero);
            // The right side rounds the same way; e.g. 1.5 becomes 2 and is stored scaled as 20.
            m_currIIICAttributes.Finaldifference_time_right = Convert.ToInt32(m_currIIICAttributes.Difference_time_right * 10);
        }

		/// <summary>
		/// Must run before the dialog is used. rename needs four entries and
		/// IIICattri.ArrTstOutPinId four pin ids (left1, left2, right1, right2).
		/// </summary>
		public void SetIIIC(IIICAttributes IIICattri, string[] rename, List<int> sctopinid)
		{
			// Assigned before any control is touched: each assignment below raises its handler.
			m_currIIICAttributes = IIICattri;
            // Kept for button_ok_Click, which reads it on every OK.
            usedtopinid = sctopinid;

			// Module type first: the radio handlers refill the pin lists.
			if (IIICattri.ModuleType == 0)
			{
				// Both radio handlers derive the same module flag, so the pin lists end up
				// matching ModuleType whichever of them fires.
				radioButton_main_module.Checked = true;
				radioButton_IO_module.Checked = false;
			}
			else
			{
				radioButton_main_module.Checked = false;
				radioButton_IO_module.Checked = true;
			}

			// ArrTstOutPinId is the same array here and in m_currIIICAttributes, so the handlers
			// fired by these assignments change the pin values read below. When an assignment
			// unticks a test output, its handler sets the pin to -1, and FillTestOutputLists has
			// already dropped I/O-module pins above 1. Example: a stored pin 3 on the I/O module
			// reaches the combo as -1, an empty selection.
			checkBox_ON_OFF_left1.Checked = IIICattri.ON_OFF_Left1 == 1;
			checkBox_OFF_ON_left1.Checked = IIICattri.OFF_ON_Left1 == 1;
			checkBox_test_output_left1.Checked = IIICattri.Test_output_left1 == 1;
			if (IIICattri.ArrTstOutPinId[0] == -1)
			{
				comboBox_test_output_main_left1.SelectedIndex = -1;
			}
			else
			{
				// The pin id doubles as the combo index, so it must be below the item count (4 for
				// the main module, 2 for the I/O module), or the assignment throws.
				comboBox_test_output_main_left1.SelectedIndex = IIICattri.ArrTstOutPinId[0];
			}
			// Setting the period before the interval lets the interval handler, which runs second,
			// pick its color using the restored period.
			comboBox_current_test_period_left1.SelectedIndex = IIICattri.Current_test_period_left1;
			comboBox_current_test_interval_left1.SelectedIndex = IIICattri.Current_test_interval_left1;

			checkBox_ON_OFF_left2.Checked = IIICattri.ON_OFF_Left2 == 1;
			checkBox_OFF_ON_left2.Checked = IIICattri.OFF_ON_Left2 == 1;
			checkBox_test_output_left2.Checked = IIICattri.Test_output_left2 == 1;
			if (IIICattri.ArrTstOutPinId[1] == -1)
			{
				comboBox_test_output_main_left2.SelectedIndex = -1;
			}
			else
			{
				comboBox_test_output_main_left2.SelectedIndex = IIICattri.ArrTstOutPinId[1];
			}
			comboBox_current_test_period_left2.SelectedIndex = IIICattri.Current_test_period_left2;
			comboBox_current_test_interval_left2.SelectedIndex = IIICattri.Current_test_interval_left2;

			checkBox_ON_OFF_right1.Checked = IIICattri.ON_OFF_Right1 == 1;
			checkBox_OFF_ON_right1.Checked = IIICattri.OFF_ON_Right1 == 1;
			checkBox_test_output_right1.Checked = IIICattri.Test_output_right1 == 1;
			if (IIICattri.ArrTstOutPinId[2] == -1)
			{
				comboBox_test_output_main_right1.SelectedIndex = -1;
			}
			else
			{
				comboBox_test_output_main_right1.SelectedIndex = IIICattri.ArrTstOutPinId[2];
			}
			comboBox_current_test_period_right1.SelectedIndex = IIICattri.Current_test_period_right1;
			comboBox_current_test_interval_right1.SelectedIndex = IIICattri.Current_test_interval_right1;

			checkBox_ON_OFF_right2.Checked = IIICattri.ON_OFF_Right2 == 1;
			checkBox_OFF_ON_right2.Checked = IIICattri.OFF_ON_Right2 == 1;
			checkBox_test_output_right2.Checked = IIICattri.Test_output_right2 == 1;
			if (IIICattri.ArrTstOutPinId[3] == -1)
			{
				comboBox_test_output_main_right2.SelectedIndex = -1;
			}
			else
			{
				comboBox_test_output_main_right2.SelectedIndex = IIICattri.ArrTstOutPinId[3];
			}
			comboBox_current_test_period_right2.SelectedIndex = IIICattri.Current_test_period_right2;
			comboBox_current_test_interval_right2.SelectedIndex = IIICattri.Current_test_interval_right2;

			// NumericUpDown throws for values outside its Minimum and Maximum, so stored
			// difference times must lie in the control's range.
			numericUpDown_difference_time_left.Value = IIICattri.Difference_time_left;
			numericUpDown_difference_time_right.Value = IIICattri.Difference_time_right;
			checkBox_safety_element.Checked = IIICattri.SafetyType == 1;

            // Names are shown as given; an empty entry leaves the box empty, and Getcustname later
            // substitutes the default.
            this.textBox_newname1.Text = rename[0];
            this.textBox_newname2.Text = rename[1];
            this.textBox_newname3.Text = rename[2];
            this.textBox_newname4.Text = rename[3];
		}

		/// <summary>
		/// Closing with the title-bar button also leaves DialogResult as Cancel, so it gets the
		/// same prompt; OK never prompts.
		/// </summary>
		void IIIC_Closing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == System.Windows.Forms.DialogResult.Cancel)
			{
				// Counts are compared, not values, so editing a field and setting it back still
				// differs and still prompts.
				if (change != m_currIIICAttributes.Change)
				{
					if (MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.No)
					{
						// Answering No keeps the dialog open with the edits in place.
						e.Cancel = true;
                    }
				}
			}
		}

		/// <summary>
		/// A module switch runs both radio handlers, one for the button being checked and one for
		/// the button being cleared, so change grows by two.
		/// </summary>
		void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			FillTestOutputLists(radioButton_main_module.Checked);
		}

		void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			// Inverted because this button being checked means the I/O module, which is mainModule
			// false.
			FillTestOutputLists(!radioButton_IO_module.Checked);
		}

		/// <summary>
		/// The main module offers TO1 to TO4, the I/O module only TO1 and TO2; stored pins above 1
		/// are reset to -1 for the I/O module.
		/// </summary>
		void FillTestOutputLists(bool mainModule)
		{
			// Index i here matches slot i of ArrTstOutPinId.
			ComboBox[] lists = { comboBox_test_output_main_left1, comboBox_test_output_main_left2, comboBox_test_output_main_right1, comboBox_test_output_main_right2 };
			m_currIIICAttributes.ModuleType = mainModule ? 0 : 1;
			for (int i = 0; i < lists.Length; i++)
			{
				// Clearing leaves every combo without a selection until a pin is chosen again or
				// SetIIIC reselects the stored one.
				lists[i].Items.Clear();
				if (mainModule)
				{
					lists[i].Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
				}
				else
				{
					lists[i].Items.AddRange(new object[] { "TO1", "TO2" });
					// Example: pins 0 and 1 (TO1, TO2) survive a switch to the I/O module, while 2
					// or 3 become -1, so no out-of-range index is assigned later.
					if (m_currIIICAttributes.ArrTstOutPinId[i] > 1)
					{
						m_currIIICAttributes.ArrTstOutPinId[i] = -1;
					}
				}
			}
		}

		void button_ok_Click(object sender, EventArgs e)
		{
			// Both arrays use the order left1, left2, right1, right2, so used[i] and lists[i]
			// belong to one channel.
			CheckBox[] used = { checkBox_test_output_left1, checkBox_test_output_left2, checkBox_test_output_right1, checkBox_test_output_right2 };
			ComboBox[] lists = { comboBox_test_output_main_left1, comboBox_test_output_main_left2, comboBox_test_output_main_right1, comboBox_test_output_main_right2 };
			for (int i = 0; i < used.Length; i++)
			{
				// Unticked channels are not checked at all, whatever their combos hold.
				if (!used[i].Checked)
					continue;
				// OK closes only when each enabled test output has a pin that usedtopinid does not
				// contain.
				if (lists[i].SelectedItem == null)
				{
					MessageBox.Show(HardResource.testNoEmpty1);
					return;
				}
				// SelectedIndex is compared with the used ids, so an entry of 1 blocks TO2 on
				// every channel; e.g. usedtopinid {1} with left2 on TO2 shows the message and the
				// dialog stays open.
				if (usedtopinid.Contains(lists[i].SelectedIndex))
				{
					MessageBox.Show(HardResource.notestoutpin);
					return;
				}
			}
            // Setting DialogResult closes the modal dialog, and IIIC_Closing then skips its
            // prompt.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            // Stored as 1 when ticked and 0 otherwise, the same encoding SetIIIC reads back.
            m_currIIICAttributes.SafetyType = checkBox_safety_element.Checked ? 1 : 0;
        }

        /// <summary>
        /// Shared by the four name boxes. KeyPress blocks typed forbidden characters, and this
        /// handler removes pasted ones.
        /// </summary>
        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            // Counts every text change, including the second one raised when the cleanup below
            // rewrites Text, so a paste with forbidden characters adds two.
            change++;
            if (sender is TextBox textBox && ContainsForbiddenCharacters(textBox.Text))
            {
                // The selection is saved before rewriting Text and clamped to the shorter text
                // afterwards; e.g. pasting into 'ab.c' with the caret at 4 leaves 'abc' with the
                // caret at 3.
                int selectionStart = textBox.SelectionStart;
                int selectionLength = textBox.SelectionLength;
                var cleanString = new string(textBox.Text
                    .Where(c => !forbiddenChars.Contains(c))
                    .ToArray());
                textBox.Text = cleanString;
                textBox.SelectionStart = selectionStart > cleanString.Length ? cleanString.Length : selectionStart;
                textBox.SelectionLength = selectionLength;
                // Text made only of forbidden characters ends up empty and gets its own message;
                // Getcustname would then fall back to the default name.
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

        public string[] Getcustname()
        {
            // An empty box falls back to the default channel name.
            string[] customNameList = new string[4];
            // Only an exactly empty box falls back; a name made of spaces is returned as typed.
            customNameList[0] = this.textBox_newname1.Text == "" ? this.customnameleft1 : this.textBox_newname1.Text;
            customNameList[1] = this.textBox_newname2.Text == "" ? this.customnameleft2 : this.textBox_newname2.Text;
            customNameList[2] = this.textBox_newname3.Text == "" ? this.customnameright1 : this.textBox_newname3.Text;
            customNameList[3] = this.textBox_newname4.Text == "" ? this.customnameright2 : this.textBox_newname4.Text;
            return customNameList;
        }

        private bool ContainsForbiddenCharacters(string input)
        {
            // Null or empty input has nothing to remove, so it passes.
            if (string.IsNullOrEmpty(input)) return false;
            foreach (char c in forbiddenChars)
                if (input.Contains(c)) return true;
            return false;
        }

        private void ShowErrorToolTip(string message, Control control)
        {
            // A new ToolTip is created for each message and shown 50 pixels above the control's
            // top-left corner for 1.5 seconds.
            ToolTip tooltip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            tooltip.Show(message, control, 0, -50, 1500);
        }

        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the key before it reaches the box, so TextChanged never sees
            // typed forbidden characters.
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true;
                ShowErrorToolTip(
                    "不允许输入字符 '.'、'['、']'、'?'、'$'",
                    sender as Control
                );
            }
        }
    }
}
