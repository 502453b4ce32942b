/*
 * Presents a dialog for editing a Cross_shieldingAttributes object. SetCross_shielding binds the
 * object and loads its values into the controls. From then on, each control's change handler
 * increments the change counter and writes the new value straight back into that object, so edits
 * land in the caller's object before OK or Cancel is pressed. The panel is editable only outside
 * run mode and simulation mode. Cancelling after the counter has moved away from the object's
 * Change value asks the user to confirm losing the edits.
 */
using DORROVAN;
using DalvaZa.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
	public class Cross_shielding : Form
	{
		/// <summary>
		/// Counts handler invocations rather than distinct edits, so one user action can add more
		/// than one, and SetCross_shielding adds one for each control whose loaded value differs
		/// from its current one.
		/// </summary>
		public int change;

		/// <summary>
		/// Every change handler dereferences this, so SetCross_shielding must run before the user
		/// can touch a control.
		/// </summary>
		public Cross_shieldingAttributes m_currcross_shieldingAttributes;

		private IContainer components;

		private Panel panel1;

		private Label label_extra_shielding_time;

		private ComboBox comboBox_extra_shielding_time;

		private Label label_masking_end_condition;

		private ComboBox comboBox_masking_end_condition;

		private Label label_total_shielding_time_unit;

		private NumericUpDown numericUpDown_total_shielding_time;

		private Button button_cancel;

		private Button button_ok;

		private ComboBox comboBox_pulse_time;

		private Label label_pulse_time;

		private CheckBox checkBox_conveyor_belt_signal;

		private CheckBox checkBox_override_input;

		private CheckBox checkBox_C1input;

		private Label label_remark2;

		private Label label_unit2;

		private Label label_value2;

		private Label label_multiply2;

		private Label label_signal_filtering;

		private NumericUpDown numericUpDown_signal_filtering;

		private Label label_remark1;

		private Label label_unit1;

		private Label label_value1;

		private Label label_multiply1;

		private Label label_synchronized_monitoring;

		private NumericUpDown numericUpDown_synchronized_monitoring;
        private Label label1;

		public Cross_shielding()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Runs when the form is first shown, after SetCross_shielding has normally been called, so
		/// the ×10 labels reflect the loaded values.
		/// </summary>
		private void Cross_shielding_Load(object sender, EventArgs e)
		{
			if (BGGraph.s_mode != GraphMode.MODE_RUN && !BGGraph.s_bSimulationMode)
			{
				this.panel1.Enabled = true;
			}
			else
			{
				this.panel1.Enabled = false;
			}
			// Uses the raw control value without the rounding the handlers apply, so a value of 12
			// shows "120".
			this.label_value1.Text = Convert.ToString(this.numericUpDown_synchronized_monitoring.Value * 10);
			this.label_value2.Text = Convert.ToString(this.numericUpDown_signal_filtering.Value * 10);
		}

		private void comboBox_masking_end_condition_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.change++;
			// Extra shielding time is editable only when the second masking-end option is
			// selected, but its stored index is kept either way.
			if (this.comboBox_masking_end_condition.SelectedIndex == 1)
			{
				this.comboBox_extra_shielding_time.Enabled = true;
			}
			else
			{
				this.comboBox_extra_shielding_time.Enabled = false;
			}
			this.m_currcross_shieldingAttributes.Masking_end_condition = this.comboBox_masking_end_condition.SelectedIndex;
		}

		private void comboBox_extra_shielding_time_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.change++;
			this.m_currcross_shieldingAttributes.Extra_shielding_time = this.comboBox_extra_shielding_time.SelectedIndex;
		}

		/// <summary>
		/// Returns the element of an ascending array nearest to targetNum by narrowing low and high
		/// until they are adjacent or equal. A one-element array returns that element. For {0, 5,
		/// 10} and 8 the loop ends with low 5 and high 10, and 8 is within half the gap (2 &lt;
		/// 2.5) of 10, so 10 is returned; 7 returns 5.
		/// </summary>
		public static decimal binarysearchKey(decimal[] array, decimal targetNum)
		{
			int low = 0;
			int high = 0;
			high = array.Length - 1;
			while (low != high)
			{
				int mid = (high + low) / 2;
				int span = high - low;
				decimal midValue = array[mid];
				if (targetNum > midValue)
				{
					low = mid;
				}
				else
				{
					high = mid;
				}
				// The break is needed because once high and low are adjacent, mid equals low and
				// the bounds would never meet.
				if (span <= 1)
				{
					break;
				}
			}
			decimal highValue = array[high];
			decimal lowValue = array[low];
			// A target exactly halfway, such as 7.5 between 5 and 10, fails the strict comparison
			// and returns the lower value.
			if (Math.Abs((highValue - lowValue) / 2m) > Math.Abs(highValue - targetNum))
			{
				return highValue;
			}
			return lowValue;
		}

		private void numericUpDown_total_shielding_time_ValueChanged(object sender, EventArgs e)
		{
			this.change++;
			// Snaps to the nearest 0.5: 3.3 doubles to 6.6, rounds to 7 and halves to 3.5.
			decimal value = Math.Round(this.numericUpDown_total_shielding_time.Value * 2m, MidpointRounding.AwayFromZero) / 2m;
			// NumericUpDown.Value throws outside Minimum..Maximum, which the designer sets to
			// 1..900, so the snapped value is clamped before it is assigned.
			value = Math.Max(this.numericUpDown_total_shielding_time.Minimum, Math.Min(this.numericUpDown_total_shielding_time.Maximum, value));
			// When snapping changes the value, this assignment raises ValueChanged once more,
			// which bumps change again. That second pass then sets an identical value, which
			// raises no further event.
			this.numericUpDown_total_shielding_time.Value = value;
			this.m_currcross_shieldingAttributes.Total_shielding_time = this.numericUpDown_total_shielding_time.Value;
		}

		private void numericUpDown_synchronized_monitoring_ValueChanged(object sender, EventArgs e)
		{
			this.change++;
			// The stored value is rounded to a whole number and the Final field is ten times it,
			// so 12.5 becomes 13 and 130.
			this.m_currcross_shieldingAttributes.Synchronized_monitoring = Math.Round(this.numericUpDown_synchronized_monitoring.Value, MidpointRounding.AwayFromZero);
			this.m_currcross_shieldingAttributes.Finalsynchronized_monitoring = Convert.ToInt32(this.m_currcross_shieldingAttributes.Synchronized_monitoring * 10m);
			this.label_value1.Text = Convert.ToString(this.m_currcross_shieldingAttributes.Finalsynchronized_monitoring);
		}

		private void numericUpDown_signal_filtering_ValueChanged(object sender, EventArgs e)
		{
			this.change++;
			this.m_currcross_shieldingAttributes.Signal_filtering = Math.Round(this.numericUpDown_signal_filtering.Value, MidpointRounding.AwayFromZero);
			this.m_currcross_shieldingAttributes.Finalsignal_filtering = Convert.ToInt32(this.m_currcross_shieldingAttributes.Signal_filtering * 10m);
			this.label_value2.Text = Convert.ToString(this.m_currcross_shieldingAttributes.Finalsignal_filtering);
		}

		/// <summary>
		/// The three checkbox handlers store 1 for checked and 0 for unchecked, and
		/// SetCross_shielding treats only 1 as checked.
		/// </summary>
		private void checkBox_C1input_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			if (this.checkBox_C1input.Checked)
			{
				this.m_currcross_shieldingAttributes.C1Input = 1;
			}
			else
			{
				this.m_currcross_shieldingAttributes.C1Input = 0;
			}
		}

		private void checkBox_override_input_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			if (this.checkBox_override_input.Checked)
			{
				this.m_currcross_shieldingAttributes.Override_input = 1;
			}
			else
			{
				this.m_currcross_shieldingAttributes.Override_input = 0;
			}
		}

		private void checkBox_conveyor_belt_signal_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			if (this.checkBox_conveyor_belt_signal.Checked)
			{
				this.m_currcross_shieldingAttributes.Conveyor_belt_signal = 1;
			}
			else
			{
				this.m_currcross_shieldingAttributes.Conveyor_belt_signal = 0;
			}
		}

		private void comboBox_pulse_time_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.change++;
			this.m_currcross_shieldingAttributes.Pulse_time = this.comboBox_pulse_time.SelectedIndex;
		}

		public void SetCross_shielding(Cross_shieldingAttributes csdattri)
		{
			this.m_currcross_shieldingAttributes = csdattri;
			// The field is assigned before the controls are set, because setting them fires the
			// change handlers that write into it.
			this.comboBox_masking_end_condition.SelectedIndex = csdattri.Masking_end_condition;
			this.comboBox_extra_shielding_time.SelectedIndex = csdattri.Extra_shielding_time;
			this.numericUpDown_total_shielding_time.Value = csdattri.Total_shielding_time;
			this.numericUpDown_synchronized_monitoring.Value = csdattri.Synchronized_monitoring;
			this.numericUpDown_signal_filtering.Value = csdattri.Signal_filtering;
			if (csdattri.C1Input == 1)
			{
				this.checkBox_C1input.Checked = true;
			}
			else
			{
				this.checkBox_C1input.Checked = false;
			}
			if (csdattri.Override_input == 1)
			{
				this.checkBox_override_input.Checked = true;
			}
			else
			{
				this.checkBox_override_input.Checked = false;
			}
			if (csdattri.Conveyor_belt_signal == 1)
			{
				this.checkBox_conveyor_belt_signal.Checked = true;
			}
			else
			{
				this.checkBox_conveyor_belt_signal.Checked = false;
			}
			this.comboBox_pulse_time.SelectedIndex = csdattri.Pulse_time;
		}

		private void Sequence_shielding_Closing(object sender, FormClosingEventArgs e)
		{
			// DialogResult is Cancel for the Cancel button and also for a window close. The prompt
			// appears only when the counter differs from the object's Change, and answering No
			// keeps the form open.
			if (base.DialogResult == DialogResult.Cancel && this.change != this.m_currcross_shieldingAttributes.Change && MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
			{
				e.Cancel = true;
			}
		}

		private void numericUpDown_synchronized_monitoring_KeyUp(object sender, KeyEventArgs e)
		{
			// An empty or lone "-" text is replaced by "0" before Value is read, so the value
			// parsed is zero.
			if (this.numericUpDown_synchronized_monitoring.Text.Trim() == "" || this.numericUpDown_synchronized_monitoring.Text.Trim() == "-")
			{
				this.numericUpDown_synchronized_monitoring.Text = "0";
			}
			// Repeats the ValueChanged recomputation on each key release, so the ×10 label follows
			// typing before the edit is committed.
			this.change++;
			this.m_currcross_shieldingAttributes.Synchronized_monitoring = Math.Round(this.numericUpDown_synchronized_monitoring.Value, MidpointRounding.AwayFromZero);
			this.m_currcross_shieldingAttributes.Finalsynchronized_monitoring = Convert.ToInt32(this.m_currcross_shieldingAttributes.Synchronized_monitoring * 10m);
			this.label_value1.Text = Convert.ToString(this.m_currcross_shieldingAttributes.Finalsynchronized_monitoring);
		}

		private void numericUpDown_signal_filtering_KeyUp(object sender, KeyEventArgs e)
		{
			// Same handling as the synchronized-monitoring key handler: a blank or lone "-"
			// becomes "0" before the ×10 label is recomputed.
			if (this.numericUpDown_signal_filtering.Text.Trim() == "" || this.numericUpDown_signal_filtering.Text.Trim() == "-")
			{
				this.numericUpDown_signal_filtering.Text = "0";
			}
			this.change++;
			this.m_currcross_shieldingAttributes.Signal_filtering = Math.Round(this.numericUpDown_signal_filtering.Value, MidpointRounding.AwayFromZero);
			this.m_currcross_shieldingAttributes.Finalsignal_filtering = Convert.ToInt32(this.m_currcross_shieldingAttributes.Signal_filtering * 10m);
			this.label_value2.Text = Convert.ToString(this.m_currcross_shieldingAttributes.Finalsignal_filtering);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Cross_shielding));
			this.panel1 = new Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.button_cancel = new Button();
			this.button_ok = new Button();
			this.comboBox_pulse_time = new ComboBox();
			this.label_pulse_time = new Label();
			this.checkBox_conveyor_belt_signal = new CheckBox();
			this.checkBox_override_input = new CheckBox();
			this.checkBox_C1input = new CheckBox();
			this.label_remark2 = new Label();
			this.label_unit2 = new Label();
			this.label_value2 = new Label();
			this.label_multiply2 = new Label();
			this.label_signal_filtering = new Label();
			this.numericUpDown_signal_filtering = new NumericUpDown();
			this.label_remark1 = new Label();
			this.label_unit1 = new Label();
			this.label_value1 = new Label();
			this.label_multiply1 = new Label();
			this.label_synchronized_monitoring = new Label();
			this.numericUpDown_synchronized_monitoring = new NumericUpDown();
			this.numericUpDown_total_shielding_time = new NumericUpDown();
			this.label_total_shielding_time_unit = new Label();
			this.comboBox_extra_shielding_time = new ComboBox();
			this.label_extra_shielding_time = new Label();
			this.comboBox_masking_end_condition = new ComboBox();
			this.label_masking_end_condition = new Label();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.numericUpDown_signal_filtering).BeginInit();
			((ISupportInitialize)this.numericUpDown_synchronized_monitoring).BeginInit();
			((ISupportInitialize)this.numericUpDown_total_shielding_time).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.button_cancel);
			this.panel1.Controls.Add(this.button_ok);
			this.panel1.Controls.Add(this.comboBox_pulse_time);
			this.panel1.Controls.Add(this.label_pulse_time);
			this.panel1.Controls.Add(this.checkBox_conveyor_belt_signal);
			this.panel1.Controls.Add(this.checkBox_override_input);
			this.panel1.Controls.Add(this.checkBox_C1input);
			this.panel1.Controls.Add(this.label_remark2);
			this.panel1.Controls.Add(this.label_unit2);
			this.panel1.Controls.Add(this.label_value2);
			this.panel1.Controls.Add(this.label_multiply2);
			this.panel1.Controls.Add(this.label_signal_filtering);
			this.panel1.Controls.Add(this.numericUpDown_signal_filtering);
			this.panel1.Controls.Add(this.label_remark1);
			this.panel1.Controls.Add(this.label_unit1);
			this.panel1.Controls.Add(this.label_value1);
			this.panel1.Controls.Add(this.label_multiply1);
			this.panel1.Controls.Add(this.label_synchronized_monitoring);
			this.panel1.Controls.Add(this.numericUpDown_synchronized_monitoring);
			this.panel1.Controls.Add(this.numericUpDown_total_shielding_time);
			this.panel1.Controls.Add(this.label_total_shielding_time_unit);
			this.panel1.Controls.Add(this.comboBox_extra_shielding_time);
			this.panel1.Controls.Add(this.label_extra_shielding_time);
			this.panel1.Controls.Add(this.comboBox_masking_end_condition);
			this.panel1.Controls.Add(this.label_masking_end_condition);
			this.panel1.Name = "panel1";
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this.button_cancel, "button_cancel");
			this.button_cancel.DialogResult = DialogResult.Cancel;
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.button_ok, "button_ok");
			this.button_ok.DialogResult = DialogResult.OK;
			this.button_ok.Name = "button_ok";
			this.button_ok.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.comboBox_pulse_time, "comboBox_pulse_time");
			this.comboBox_pulse_time.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_pulse_time.FormattingEnabled = true;
			this.comboBox_pulse_time.Items.AddRange(new object[]
			{
				componentResourceManager.GetString("comboBox_pulse_time.Items"),
				componentResourceManager.GetString("comboBox_pulse_time.Items1")
			});
			this.comboBox_pulse_time.Name = "comboBox_pulse_time";
			this.comboBox_pulse_time.SelectedIndexChanged += new EventHandler(this.comboBox_pulse_time_SelectedIndexChanged);
			componentResourceManager.ApplyResources(this.label_pulse_time, "label_pulse_time");
			this.label_pulse_time.Name = "label_pulse_time";
			componentResourceManager.ApplyResources(this.checkBox_conveyor_belt_signal, "checkBox_conveyor_belt_signal");
			this.checkBox_conveyor_belt_signal.Checked = true;
			this.checkBox_conveyor_belt_signal.CheckState = CheckState.Checked;
			this.checkBox_conveyor_belt_signal.Name = "checkBox_conveyor_belt_signal";
			this.checkBox_conveyor_belt_signal.UseVisualStyleBackColor = true;
			this.checkBox_conveyor_belt_signal.CheckedChanged += new EventHandler(this.checkBox_conveyor_belt_signal_CheckedChanged);
			componentResourceManager.ApplyResources(this.checkBox_override_input, "checkBox_override_input");
			this.checkBox_override_input.Checked = true;
			this.checkBox_override_input.CheckState = CheckState.Checked;
			this.checkBox_override_input.Name = "checkBox_override_input";
			this.checkBox_override_input.UseVisualStyleBackColor = true;
			this.checkBox_override_input.CheckedChanged += new EventHandler(this.checkBox_override_input_CheckedChanged);
			componentResourceManager.ApplyResources(this.checkBox_C1input, "checkBox_C1input");
			this.checkBox_C1input.Checked = true;
			this.checkBox_C1input.CheckState = CheckState.Checked;
			this.checkBox_C1input.Name = "checkBox_C1input";
			this.checkBox_C1input.UseVisualStyleBackColor = true;
			this.checkBox_C1input.CheckedChanged += new EventHandler(this.checkBox_C1input_CheckedChanged);
			componentResourceManager.ApplyResources(this.label_remark2, "label_remark2");
			this.label_remark2.ForeColor = Color.DimGray;
			this.label_remark2.Name = "label_remark2";
			componentResourceManager.ApplyResources(this.label_unit2, "label_unit2");
			this.label_unit2.Name = "label_unit2";
			componentResourceManager.ApplyResources(this.label_value2, "label_value2");
			this.label_value2.Name = "label_value2";
			componentResourceManager.ApplyResources(this.label_multiply2, "label_multiply2");
			this.label_multiply2.Name = "label_multiply2";
			componentResourceManager.ApplyResources(this.label_signal_filtering, "label_signal_filtering");
			this.label_signal_filtering.Name = "label_signal_filtering";
			componentResourceManager.ApplyResources(this.numericUpDown_signal_filtering, "numericUpDown_signal_filtering");
			this.numericUpDown_signal_filtering.Name = "numericUpDown_signal_filtering";
			this.numericUpDown_signal_filtering.ValueChanged += new EventHandler(this.numericUpDown_signal_filtering_ValueChanged);
			this.numericUpDown_signal_filtering.KeyUp += new KeyEventHandler(this.numericUpDown_signal_filtering_KeyUp);
			componentResourceManager.ApplyResources(this.label_remark1, "label_remark1");
			this.label_remark1.ForeColor = Color.DimGray;
			this.label_remark1.Name = "label_remark1";
			componentResourceManager.ApplyResources(this.label_unit1, "label_unit1");
			this.label_unit1.Name = "label_unit1";
			componentResourceManager.ApplyResources(this.label_value1, "label_value1");
			this.label_value1.Name = "label_value1";
			componentResourceManager.ApplyResources(this.label_multiply1, "label_multiply1");
			this.label_multiply1.Name = "label_multiply1";
			componentResourceManager.ApplyResources(this.label_synchronized_monitoring, "label_synchronized_monitoring");
			this.label_synchronized_monitoring.Name = "label_synchronized_monitoring";
			componentResourceManager.ApplyResources(this.numericUpDown_synchronized_monitoring, "numericUpDown_synchronized_monitoring");
			this.numericUpDown_synchronized_monitoring.Maximum = new decimal(new int[]
			{
				300,
				0,
				0,
				0
			});
			this.numericUpDown_synchronized_monitoring.Name = "numericUpDown_synchronized_monitoring";
			this.numericUpDown_synchronized_monitoring.ValueChanged += new EventHandler(this.numericUpDown_synchronized_monitoring_ValueChanged);
			this.numericUpDown_synchronized_monitoring.KeyUp += new KeyEventHandler(this.numericUpDown_synchronized_monitoring_KeyUp);
			componentResourceManager.ApplyResources(this.numericUpDown_total_shielding_time, "numericUpDown_total_shielding_time");
			this.numericUpDown_total_shielding_time.DecimalPlaces = 1;
			this.numericUpDown_total_shielding_time.Increment = new decimal(new int[]
			{
				5,
				0,
				0,
				65536
			});
			this.numericUpDown_total_shielding_time.Maximum = new decimal(new int[]
			{
				900,
				0,
				0,
				0
			});
			this.numericUpDown_total_shielding_time.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numericUpDown_total_shielding_time.Name = "numericUpDown_total_shielding_time";
			this.numericUpDown_total_shielding_time.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numericUpDown_total_shielding_time.ValueChanged += new EventHandler(this.numericUpDown_total_shielding_time_ValueChanged);
			componentResourceManager.ApplyResources(this.label_total_shielding_time_unit, "label_total_shielding_time_unit");
			this.label_total_shielding_time_unit.Name = "label_total_shielding_time_unit";
			componentResourceManager.ApplyResources(this.comboBox_extra_shielding_time, "comboBox_extra_shielding_time");
			this.comboBox_extra_shielding_time.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_extra_shielding_time.FormattingEnabled = true;
			this.comboBox_extra_shielding_time.Items.AddRange(new object[]
			{
				componentResourceManager.GetString("comboBox_extra_shielding_time.Items"),
				componentResourceManager.GetString("comboBox_extra_shielding_time.Items1"),
				componentResourceManager.GetString("comboBox_extra_shielding_time.Items2"),
				componentResourceManager.GetString("comboBox_extra_shielding_time.Items3")
			});
			this.comboBox_extra_shielding_time.Name = "comboBox_extra_shielding_time";
			this.comboBox_extra_shielding_time.SelectedIndexChanged += new EventHandler(this.comboBox_extra_shielding_time_SelectedIndexChanged);
			componentResourceManager.ApplyResources(this.label_extra_shielding_time, "label_extra_shielding_time");
			this.label_extra_shielding_time.Name = "label_extra_shielding_time";
			componentResourceManager.ApplyResources(this.comboBox_masking_end_condition, "comboBox_masking_end_condition");
			this.comboBox_masking_end_condition.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_masking_end_condition.FormattingEnabled = true;
			this.comboBox_masking_end_condition.Items.AddRange(new object[]
			{
				componentResourceManager.GetString("comboBox_masking_end_condition.Items"),
				componentResourceManager.GetString("comboBox_masking_end_condition.Items1")
			});
			this.comboBox_masking_end_condition.Name = "comboBox_masking_end_condition";
			this.comboBox_masking_end_condition.SelectedIndexChanged += new EventHandler(this.comboBox_masking_end_condition_SelectedIndexChanged);
			componentResourceManager.ApplyResources(this.label_masking_end_condition, "label_masking_end_condition");
			this.label_masking_end_condition.Name = "label_masking_end_condition";
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.panel1);
			base.Name = "Cross_shielding";
			this.ShowIcon = false;
			base.FormClosing += new FormClosingEventHandler(this.Sequence_shielding_Closing);
			base.Load += new EventHandler(this.Cross_shielding_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)this.numericUpDown_signal_filtering).EndInit();
			((ISupportInitialize)this.numericUpDown_synchronized_monitoring).EndInit();
			((ISupportInitialize)this.numericUpDown_total_shielding_time).EndInit();
			base.ResumeLayout(false);
		}
	}
}
