/*
 * A settings dialog for speed reading and direction judgment that edits a
 * USESpeedDirectionAcquisitionAttributes object in place.
 * Setspeed_reading_and_direction_judgment_2 stores the object and copies its values into the
 * controls. From then on, each control's event handler writes its new value straight back into
 * that same object and increments the change counter. The two millisecond-style fields are snapped
 * to multiples of 4 by a nearest-value binary search. On Cancel, the counter is compared with the
 * object's Change value to decide whether to ask before discarding edits.
 */
using DalvaZa.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
	public partial class Speed_reading_and_direction_judgment_2 : Form
	{
		/// <summary>
		/// Counts handled control events, including those raised while the dialog is being filled.
		/// The closing handler compares it with the attributes' Change value to detect edits.
		/// </summary>
		public int change = 0;
		/// <summary>
		/// The object being edited. Handlers write into it directly, so it must be set through
		/// Setspeed_reading_and_direction_judgment_2 before any handler that touches it runs.
		/// </summary>
		public USESpeedDirectionAcquisitionAttributes m_currUSESpeedDirectionAcquisitionAttributes;

		public Speed_reading_and_direction_judgment_2()
		{
			InitializeComponent();
		}

		private void speed_reading_and_direction_judgment_2_Load(object sender, EventArgs e)
		{
			// When the graph is in run mode or simulation mode, panel1 is disabled so its controls
			// can be viewed but not changed.
			if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || DORROVAN.BGGraph.s_bSimulationMode)
			{
				panel1.Enabled = false;
				return;
			}

			panel1.Enabled = true;
		}

		/// <summary>
		/// Returns the array element nearest to targetNum. The array must be non-empty and sorted
		/// ascending, and the result is nearest only for targets between the first and last
		/// elements. A one-element array returns that element.
		/// </summary>
		public static decimal binarysearchKey(decimal[] array, decimal targetNum)
		{
			var left_index = 0;
			var right_index = 0;

			right_index = array.Length - 1;
			var index_difference = 0;
			int middle_index;
			decimal point_rigth_keyValue;
			decimal point_left_keyValue;

			// Narrows left and right until they are adjacent, keeping array[left] below targetNum
			// and array[right] at or above it. For example, with [0,4,8,12] and target 6, the
			// search ends with left at 4 and right at 8.
			while (left_index != right_index)
			{
				middle_index = (right_index + left_index) / 2;

				index_difference = right_index - left_index;

				var currKeyValue = array[middle_index];

				if (targetNum > currKeyValue)
					left_index = middle_index;
				else
					right_index = middle_index;

				// The width is measured before the move, so the loop stops on the pass that starts
				// with two adjacent indices.
				if (index_difference <= 1)
					break;
			}

			point_rigth_keyValue = array[right_index];
			point_left_keyValue = array[left_index];

			// Picks right only when it is strictly closer than half the gap. A tie goes to the
			// lower value: 6 between 4 and 8 gives 4, while 7 gives 8.
			if (Math.Abs((point_rigth_keyValue - point_left_keyValue) / 2) > Math.Abs(point_rigth_keyValue - targetNum))
				return point_rigth_keyValue;
			else
				return point_left_keyValue;

		}
		/// <summary>
		/// Same search as the decimal overload, for double arrays, with the same tie rule that
		/// favours the lower value.
		/// </summary>
		public static double binarysearchKey(double[] array, double targetNum)
		{
			var left_index = 0;
			var right_index = 0;

			right_index = array.Length - 1;
			var index_difference = 0;
			int middle_index;
			double point_rigth_keyValue;
			double point_left_keyValue;

			while (left_index != right_index)
			{
				middle_index = (right_index + left_index) / 2;

				index_difference = right_index - left_index;

				var currKeyValue = array[middle_index];

				if (targetNum > currKeyValue)
					left_index = middle_index;
				else
					right_index = middle_index;

				if (index_difference <= 1)
					break;
			}

			point_rigth_keyValue = array[right_index];
			point_left_keyValue = array[left_index];

			if (Math.Abs((point_rigth_keyValue - point_left_keyValue) / 2D) > Math.Abs(point_rigth_keyValue - targetNum))
				return point_rigth_keyValue;
			else
				return point_left_keyValue;

		}

		private void numericUpDown_tolerance_time_ValueChanged(object sender, EventArgs e)
		{
			change++;
			decimal realValue;
			realValue = 0;
			// Builds the allowed values 0, 4, 8, up to 60000, which is 15001 entries.
			decimal[] arrValue = new decimal[60000 / 4 + 1];
			arrValue[0] = 0;
			for (int i = 1; i < arrValue.Length; i++)
			{
				arrValue[i] = arrValue[i - 1] + 4;
			}
			realValue = binarysearchKey(arrValue, numericUpDown_tolerance_time.Value);
			// Writing the snapped value back raises ValueChanged again when it differs. That
			// second pass finds a multiple of 4, so it stores the same value and stops, though
			// change is incremented twice.
			numericUpDown_tolerance_time.Value = realValue;
			m_currUSESpeedDirectionAcquisitionAttributes.Tolerance_time = Convert.ToInt32(numericUpDown_tolerance_time.Value);
		}

		/// <summary>
		/// Snaps the compensating delay to the nearest multiple of 4 in 0 to 60000, the same way as
		/// the tolerance time, but keeps it as a decimal instead of converting to int.
		/// </summary>
		private void numericUpDown__compensating_delay_ValueChanged(object sender, EventArgs e)
		{
			change++;
			decimal realValue;
			realValue = 0;
			decimal[] arrValue = new decimal[60000 / 4 + 1];
			arrValue[0] = 0;
			for (int i = 1; i < arrValue.Length; i++)
			{
				arrValue[i] = arrValue[i - 1] + 4;
			}
			realValue = binarysearchKey(arrValue, numericUpDown_compensating_delay.Value);
			numericUpDown_compensating_delay.Value = realValue;
			m_currUSESpeedDirectionAcquisitionAttributes.Compensating_delay = (decimal)numericUpDown_compensating_delay.Value;
		}

		/// <summary>
		/// Fills the whole drawing surface of the painted control with the form's BackColor.
		/// </summary>
		private void groupBox_paint(object sender, PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
		}

		/// <summary>
		/// Recursively resets every control under parContainer and logs each control's type and
		/// name to the console. Matching uses the exact runtime type name, so derived control types
		/// fall through to default.
		/// </summary>
		public void ClearControlValue(Control parContainer)
		{
			for (int i = 0; i < parContainer.Controls.Count; i++)
			{
				Console.WriteLine(parContainer.Controls[i].GetType().Name + " : " + parContainer.Controls[i].Name);
				switch (parContainer.Controls[i].GetType().Name)
				{
					case "NumericUpDown":
						(parContainer.Controls[i] as NumericUpDown).Value = (parContainer.Controls[i] as NumericUpDown).Minimum;
						break;
					case "RadioButton":
						(parContainer.Controls[i] as RadioButton).Checked = false;
						break;
					case "CheckBox":
						(parContainer.Controls[i] as CheckBox).Checked = false;
						break;
					case "ComboBox":
						(parContainer.Controls[i] as ComboBox).Text = "";
						(parContainer.Controls[i] as ComboBox).SelectedIndex = 0;
						break;
					default:
						break;
				}

				// Recurses into nested containers such as panels and group boxes after handling
				// the control itself.
				if (parContainer.Controls[i].HasChildren)
					ClearControlValue(parContainer.Controls[i]);
			}
		}

		/// <summary>
		/// Rotational motion maps to shaft connection type 0 and shows unit list 1; linear maps to
		/// 1 and shows unit list 2.
		/// </summary>
		private void radioButton_rotational_motion_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_rotational_motion.Checked)
			{
				// The unit is reset to index 0 only after at least one event has been counted.
				// That reset fires the combo's own SelectedIndexChanged, which overwrites
				// Velocity_resolution_unit.
				if (change != 0)
					comboBox_velocity_resolution_unit1.SelectedIndex = 0;

				m_currUSESpeedDirectionAcquisitionAttributes.Type_of_shaft_connection = 0;
				comboBox_velocity_resolution_unit1.Visible = true;
				comboBox_velocity_resolution_unit2.Visible = false;
			}
			else
			{
				if (change != 0)
					comboBox_velocity_resolution_unit2.SelectedIndex = 0;

				m_currUSESpeedDirectionAcquisitionAttributes.Type_of_shaft_connection = 1;
				comboBox_velocity_resolution_unit1.Visible = false;
				comboBox_velocity_resolution_unit2.Visible = true;
			}
			change++;
		}

		/// <summary>
		/// Mirror of the rotational handler. Toggling the pair raises both handlers, and both write
		/// the same type value.
		/// </summary>
		private void radioButton_linear_motion_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_linear_motion.Checked)
			{
				if (change != 0)
					comboBox_velocity_resolution_unit2.SelectedIndex = 0;
				m_currUSESpeedDirectionAcquisitionAttributes.Type_of_shaft_connection = 1;
				comboBox_velocity_resolution_unit1.Visible = false;
				comboBox_velocity_resolution_unit2.Visible = true;
			}
			else
			{
				if (change != 0)
					comboBox_velocity_resolution_unit1.SelectedIndex = 0;
				m_currUSESpeedDirectionAcquisitionAttributes.Type_of_shaft_connection = 0;
				comboBox_velocity_resolution_unit1.Visible = true;
				comboBox_velocity_resolution_unit2.Visible = false;

			}
			change++;
		}

		private void numericUpDown_velocity_resolution_ValueChanged(object sender, EventArgs e)
		{
			change++;
			// Rounds half away from zero before storing as int, so 2.5 becomes 3 and -2.5 becomes
			// -3.
			m_currUSESpeedDirectionAcquisitionAttributes.Velocity_resolution = Convert.ToInt32(Math.Round(numericUpDown_velocity_resolution.Value, MidpointRounding.AwayFromZero));
		}

		private void comboBox_velocity_resolution_unit_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			m_currUSESpeedDirectionAcquisitionAttributes.Velocity_resolution_unit = comboBox_velocity_resolution_unit1.SelectedIndex;
		}

		private void radioButton_normal_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (radioButton_normal.Checked)
				m_currUSESpeedDirectionAcquisitionAttributes.Count_direction = 0;
			else
				m_currUSESpeedDirectionAcquisitionAttributes.Count_direction = 1;
		}

		private void radioButton_reverse_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (radioButton_reverse.Checked)
				m_currUSESpeedDirectionAcquisitionAttributes.Count_direction = 1;
			else
				m_currUSESpeedDirectionAcquisitionAttributes.Count_direction = 0;
		}

		/// <summary>
		/// The stored flag is inverted: checked stores 0, unchecked stores 1. The encoder
		/// monitoring handler below uses the same mapping.
		/// </summary>
		private void checkBox_enable_forward_and_backward_monitoring_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_enable_forward_and_backward_monitoring.Checked)
				m_currUSESpeedDirectionAcquisitionAttributes.Forward_and_backward_monitoring = 0;
			else
				m_currUSESpeedDirectionAcquisitionAttributes.Forward_and_backward_monitoring = 1;
		}

		private void checkBox_enable_encoder_status_monitoring_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_enable_encoder_status_monitoring.Checked)
				m_currUSESpeedDirectionAcquisitionAttributes.Encoder_status_monitoring = 0;
			else
				m_currUSESpeedDirectionAcquisitionAttributes.Encoder_status_monitoring = 1;
		}

		private void numericUpDown_absolute_tolerance_ValueChanged(object sender, EventArgs e)
		{
			change++;
			m_currUSESpeedDirectionAcquisitionAttributes.Absolute_tolerance = Convert.ToInt32(Math.Round(numericUpDown_absolute_tolerance.Value, MidpointRounding.AwayFromZero));
		}

		private void numericUpDown_relative_tolerance_ValueChanged(object sender, EventArgs e)
		{
			change++;
			m_currUSESpeedDirectionAcquisitionAttributes.Relative_tolerance = Convert.ToInt32(Math.Round(numericUpDown_relative_tolerance.Value, MidpointRounding.AwayFromZero));
		}

		/// <summary>
		/// Signed comparison stores 1 and unsigned stores 0. Both radio handlers keep this mapping.
		/// </summary>
		private void radioButton_signed_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (radioButton_signed.Checked)
				m_currUSESpeedDirectionAcquisitionAttributes.Mode_of_comparison = 1;
			else
				m_currUSESpeedDirectionAcquisitionAttributes.Mode_of_comparison = 0;
		}

		private void radioButton_unsigned_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (radioButton_unsigned.Checked)
				m_currUSESpeedDirectionAcquisitionAttributes.Mode_of_comparison = 0;
			else
				m_currUSESpeedDirectionAcquisitionAttributes.Mode_of_comparison = 1;
		}

		private void comboBox_output_correction_parameter_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			m_currUSESpeedDirectionAcquisitionAttributes.Output_correction_parameter = comboBox_output_correction_parameter.SelectedIndex;
		}

		/// <summary>
		/// Loads the dialog from usesdaattri. Each programmatic control update raises its handler,
		/// which writes back into the object and increments change.
		/// </summary>
		public void Setspeed_reading_and_direction_judgment_2(USESpeedDirectionAcquisitionAttributes usesdaattri)
		{
			// Assigned first so that handlers raised by the control updates below have an object
			// to write into.
			m_currUSESpeedDirectionAcquisitionAttributes = usesdaattri;
			if (usesdaattri.Type_of_shaft_connection == 0)
			{
				// Checking this radio button also raises the rotational handler, which may reset
				// the unit combo before the next lines set visibility and the stored unit.
				radioButton_rotational_motion.Checked = true;
				comboBox_velocity_resolution_unit1.Visible = true;
				comboBox_velocity_resolution_unit2.Visible = false;
				comboBox_velocity_resolution_unit1.SelectedIndex = m_currUSESpeedDirectionAcquisitionAttributes.Velocity_resolution_unit;
			}
			else
			{
				radioButton_linear_motion.Checked = true;
				comboBox_velocity_resolution_unit1.Visible = false;
				comboBox_velocity_resolution_unit2.Visible = true;
				comboBox_velocity_resolution_unit2.SelectedIndex = m_currUSESpeedDirectionAcquisitionAttributes.Velocity_resolution_unit;
			}

			numericUpDown_velocity_resolution.Value = m_currUSESpeedDirectionAcquisitionAttributes.Velocity_resolution;

			if (usesdaattri.Count_direction == 0)
			{
				radioButton_normal.Checked = true;
				radioButton_reverse.Checked = false;
			}
			else
			{
				radioButton_normal.Checked = false;
				radioButton_reverse.Checked = true;
			}

			if (usesdaattri.Forward_and_backward_monitoring == 0)
				checkBox_enable_forward_and_backward_monitoring.Checked = true;
			else
				checkBox_enable_forward_and_backward_monitoring.Checked = false;

			if (usesdaattri.Encoder_status_monitoring == 0)
				checkBox_enable_encoder_status_monitoring.Checked = true;
			else
				checkBox_enable_encoder_status_monitoring.Checked = false;

			if (usesdaattri.Tolerance_selection == 0)
			{
				radioButton_absolute_tolerance.Checked = true;
				radioButton_relative_tolerance.Checked = false;
			}
			else
			{
				radioButton_absolute_tolerance.Checked = false;
				radioButton_relative_tolerance.Checked = true;
			}

			numericUpDown_absolute_tolerance.Value = m_currUSESpeedDirectionAcquisitionAttributes.Absolute_tolerance;
			numericUpDown_relative_tolerance.Value = m_currUSESpeedDirectionAcquisitionAttributes.Relative_tolerance;
			// Assigning the tolerance time goes through its ValueChanged handler, which snaps it
			// to a multiple of 4 and stores the snapped value.
			numericUpDown_tolerance_time.Value = m_currUSESpeedDirectionAcquisitionAttributes.Tolerance_time;

			if (usesdaattri.Mode_of_comparison == 0)
			{
				radioButton_signed.Checked = false;
				radioButton_unsigned.Checked = true;
			}
			else
			{
				radioButton_signed.Checked = true;
				radioButton_unsigned.Checked = false;
			}

			numericUpDown_compensating_delay.Value = m_currUSESpeedDirectionAcquisitionAttributes.Compensating_delay;
			comboBox_output_correction_parameter.SelectedIndex = m_currUSESpeedDirectionAcquisitionAttributes.Output_correction_parameter;
		}

		/// <summary>
		/// Only a Cancel close is checked. OK closes without a prompt.
		/// </summary>
		private void speed_reading_and_direction_judgment_2_Closing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.Cancel)
			{
				// A mismatch between the counter and the object's Change is treated as unsaved
				// edits. Answering No to the prompt keeps the form open.
				if (change != m_currUSESpeedDirectionAcquisitionAttributes.Change)
				{
					if (MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
					{
						e.Cancel = true;
					}
				}
			}
		}

		/// <summary>
		/// Absolute tolerance is selection 0 and enables only the absolute input; relative is 1 and
		/// enables only the relative input. The relative handler mirrors this.
		/// </summary>
		private void radioButton_absolute_tolerance_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (radioButton_absolute_tolerance.Checked == true)
			{
				numericUpDown_absolute_tolerance.Enabled = true;
				numericUpDown_relative_tolerance.Enabled = false;
				m_currUSESpeedDirectionAcquisitionAttributes.Tolerance_selection = 0;
			}
			else
			{
				numericUpDown_absolute_tolerance.Enabled = false;
				numericUpDown_relative_tolerance.Enabled = true;
				m_currUSESpeedDirectionAcquisitionAttributes.Tolerance_selection = 1;
			}
		}

		private void radioButton_relative_tolerance_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (radioButton_relative_tolerance.Checked == true)
			{
				numericUpDown_relative_tolerance.Enabled = true;
				numericUpDown_absolute_tolerance.Enabled = false;
				m_currUSESpeedDirectionAcquisitionAttributes.Tolerance_selection = 1;
			}
			else
			{
				numericUpDown_relative_tolerance.Enabled = false;
				numericUpDown_absolute_tolerance.Enabled = true;
				m_currUSESpeedDirectionAcquisitionAttributes.Tolerance_selection = 0;
			}
		}

		private void comboBox_velocity_resolution_unit2_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			m_currUSESpeedDirectionAcquisitionAttributes.Velocity_resolution_unit = comboBox_velocity_resolution_unit2.SelectedIndex;
		}

		/// <summary>
		/// Accepts only when the unit combo for the selected motion type has an item chosen;
		/// otherwise it shows a message and leaves the form open.
		/// </summary>
		private void button_ok_Click(object sender, EventArgs e)
		{
			if ((radioButton_rotational_motion.Checked == true && comboBox_velocity_resolution_unit1.SelectedItem == null) || (radioButton_linear_motion.Checked == true && comboBox_velocity_resolution_unit2.SelectedItem == null))
			{
				MessageBox.Show(ResourceStringDefinition.unitNoEmpty);
				return;
			}
			// Setting DialogResult closes a dialog shown with ShowDialog and lets the closing
			// handler skip its prompt.
			DialogResult = DialogResult.OK;
		}
	}
}
