/*
 * A modal Windows Forms dialog that edits one SingleRNOAttributes object in place. SetsingleRNO
 * stores the reference and loads its values into the controls, and the change handlers then write
 * each edit straight back into that same object while counting edits in change. Setting a control
 * from code fires its handler just as a user edit does, so loading also updates the object and the
 * counter. On Cancel, that counter is compared with the object's Change to decide whether to
 * confirm abandoning edits, and OK is refused while a test output is required but not chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DORROVAN;
using PrideTro.Properties;

namespace PrideTro;

public class SingleRNO : Form
{
	private IContainer components;

	private Label label_unit2;

	private Label label_unit1;

	private Button button_cancel;

	private Button button_ok;

	private Button button_best_value;

	private Label label_1;

	private Label label_optimum_test_interval;

	private ComboBox comboBox_current_test_interval;

	private Label label_current_test_interval;

	private Label label_200;

	private ComboBox comboBox_current_test_period;

	private Label label_optimum_test_period;

	private Label label_current_test_period;

	private CheckBox checkBox_test_output;

	private Label label_test_output;

	private CheckBox checkBox_OFF_ON;

	private CheckBox checkBox_ON_OFF;

	private RadioButton radioButton_IO_module;

	private RadioButton radioButton_main_module;

	private Label label_unit;

	private NumericUpDown numericUpDown_effective_duration;

	private Label label_effective_duration;

	private ComboBox comboBox_pulse_time;

	private Label label_pulse_time;

	private ComboBox comboBox_test_output_main;

	private Label label1;

	private Panel panel1;

	/// <summary>
	/// Incremented by every change handler, including those fired when SetsingleRNO or the
	/// best-value button alters a control from code.
	/// </summary>
	public int change;

	/// <summary>
	/// Edits are written here as they happen, not on OK, so it must be set through SetsingleRNO
	/// before any handler runs.
	/// </summary>
	public SingleRNOAttributes m_currsingleRNOAttributes;

	public SingleRNO()
	{
		InitializeComponent();
	}

	private void singleRNO_Load(object sender, EventArgs e)
	{
		// OK and Cancel also sit inside panel1, so in run mode every control on the form is
		// disabled.
		if (BGGraph.s_mode == GraphMode.MODE_RUN)
		{
			panel1.Enabled = false;
		}
		else
		{
			panel1.Enabled = true;
		}
		if (checkBox_test_output.Checked)
		{
			comboBox_test_output_main.Visible = true;
		}
		else
		{
			comboBox_test_output_main.Visible = false;
		}
		if (comboBox_current_test_interval.SelectedIndex == 0)
		{
			comboBox_current_test_period.Enabled = false;
		}
		else
		{
			comboBox_current_test_period.Enabled = true;
		}
		// Disables the best-value button when interval index 0 ("1") and period index 1 ("200")
		// are already selected, which are the values that button would set.
		if (comboBox_current_test_interval.SelectedIndex == 0 && comboBox_current_test_period.SelectedIndex == 1)
		{
			button_best_value.Enabled = false;
		}
		else
		{
			button_best_value.Enabled = true;
		}
	}

	private void checkBox_test_output_CheckedChanged(object sender, EventArgs e)
	{
		change++;
		if (checkBox_test_output.Checked)
		{
			label_test_output.Visible = true;
			comboBox_test_output_main.Visible = true;
			m_currsingleRNOAttributes.Test_output = 1;
		}
		else
		{
			label_test_output.Visible = false;
			comboBox_test_output_main.Visible = false;
			// Clearing the selection leaves no pin chosen, and the next line stores -1 as the "no
			// pin" marker.
			comboBox_test_output_main.SelectedIndex = -1;
			m_currsingleRNOAttributes.ArrTstOutPinId[0] = -1;
			m_currsingleRNOAttributes.Test_output = 0;
		}
	}

	private void comboBox_current_test_period_SelectedIndexChanged(object sender, EventArgs e)
	{
		change++;
		if (comboBox_current_test_interval.SelectedIndex == 0 && comboBox_current_test_period.SelectedIndex == 1)
		{
			button_best_value.Enabled = false;
		}
		else
		{
			button_best_value.Enabled = true;
		}
		// Any period other than index 1 ("200") is highlighted yellow.
		if (comboBox_current_test_period.SelectedIndex != 1)
		{
			comboBox_current_test_period.BackColor = Color.Yellow;
			label_200.BackColor = Color.Yellow;
		}
		else
		{
			comboBox_current_test_period.BackColor = Color.White;
			label_200.BackColor = Color.White;
		}
		// Red wins over yellow for the interval: period index 0 ("40") with an interval above
		// index 5 ("20"), e.g. "24", is flagged red.
		if (comboBox_current_test_period.SelectedIndex == 0 && comboBox_current_test_interval.SelectedIndex > 5)
		{
			comboBox_current_test_interval.BackColor = Color.Red;
			label_1.BackColor = Color.Red;
		}
		else if (comboBox_current_test_interval.SelectedIndex != 0)
		{
			comboBox_current_test_interval.BackColor = Color.Yellow;
			label_1.BackColor = Color.Yellow;
		}
		else
		{
			comboBox_current_test_interval.BackColor = Color.White;
			label_1.BackColor = Color.White;
		}
		m_currsingleRNOAttributes.Current_test_period = comboBox_current_test_period.SelectedIndex;
	}

	private void comboBox_current_test_interval_SelectedIndexChanged(object sender, EventArgs e)
	{
		change++;
		if (comboBox_current_test_interval.SelectedIndex == 0)
		{
			comboBox_current_test_period.Enabled = false;
			comboBox_current_test_interval.BackColor = Color.White;
			label_1.BackColor = Color.White;
		}
		else
		{
			comboBox_current_test_period.Enabled = true;
			comboBox_current_test_interval.BackColor = Color.Yellow;
			label_1.BackColor = Color.Yellow;
		}
		// The colours set above are provisional; the block after this one decides the final
		// interval colour.
		if (comboBox_current_test_interval.SelectedIndex == 0 && comboBox_current_test_period.SelectedIndex == 1)
		{
			button_best_value.Enabled = false;
		}
		else
		{
			button_best_value.Enabled = true;
		}
		if (comboBox_current_test_period.SelectedIndex == 0 && comboBox_current_test_interval.SelectedIndex > 5)
		{
			comboBox_current_test_interval.BackColor = Color.Red;
			label_1.BackColor = Color.Red;
		}
		else if (comboBox_current_test_interval.SelectedIndex != 0)
		{
			comboBox_current_test_interval.BackColor = Color.Yellow;
			label_1.BackColor = Color.Yellow;
		}
		else
		{
			comboBox_current_test_interval.BackColor = Color.White;
			label_1.BackColor = Color.White;
		}
		m_currsingleRNOAttributes.Current_test_interval = comboBox_current_test_interval.SelectedIndex;
	}

	private void button_best_value_Click(object sender, EventArgs e)
	{
		// Setting SelectedIndex fires both combo handlers, which store the values and increment
		// change; the colour lines after them only restore white.
		if (button_best_value.Enabled)
		{
			comboBox_current_test_period.SelectedIndex = 1;
			comboBox_current_test_period.BackColor = Color.White;
			comboBox_current_test_interval.SelectedIndex = 0;
			comboBox_current_test_interval.BackColor = Color.White;
			label_1.BackColor = Color.White;
			label_200.BackColor = Color.White;
		}
	}

	public void SetsingleRNO(SingleRNOAttributes sRNOattri)
	{
		// Assigned first because each control set below fires a handler that writes into this
		// reference.
		m_currsingleRNOAttributes = sRNOattri;
		// Only 100 maps to index 0; any other stored value shows as index 1 ("350").
		if (sRNOattri.Pulse_time == 100)
		{
			comboBox_pulse_time.SelectedIndex = 0;
		}
		else
		{
			comboBox_pulse_time.SelectedIndex = 1;
		}
		// NumericUpDown throws if the value is outside 500..30000; the ValueChanged handler then
		// snaps it to a multiple of 500.
		numericUpDown_effective_duration.Value = sRNOattri.Effective_duration;
		if (sRNOattri.ON_OFF == 1)
		{
			checkBox_ON_OFF.Checked = true;
		}
		else
		{
			checkBox_ON_OFF.Checked = false;
		}
		if (sRNOattri.OFF_ON == 1)
		{
			checkBox_OFF_ON.Checked = true;
		}
		else
		{
			checkBox_OFF_ON.Checked = false;
		}
		if (sRNOattri.Test_output == 1)
		{
			checkBox_test_output.Checked = true;
		}
		else
		{
			checkBox_test_output.Checked = false;
		}
		// Any nonzero ModuleType is treated as the IO module. The radio handlers rebuild the
		// test-output list here, before the pin index is selected below.
		if (sRNOattri.ModuleType == 0)
		{
			radioButton_main_module.Checked = true;
			radioButton_IO_module.Checked = false;
		}
		else
		{
			radioButton_main_module.Checked = false;
			radioButton_IO_module.Checked = true;
		}
		// Reads the same object the IO handler may just have reset to -1, so a pin index above 1
		// is not applied to the two-item IO list.
		if (sRNOattri.ArrTstOutPinId[0] == -1)
		{
			comboBox_test_output_main.SelectedIndex = -1;
		}
		else
		{
			comboBox_test_output_main.SelectedIndex = sRNOattri.ArrTstOutPinId[0];
		}
		comboBox_current_test_period.SelectedIndex = sRNOattri.Current_test_period;
		comboBox_current_test_interval.SelectedIndex = sRNOattri.Current_test_interval;
	}

	private void singleRNO_Closing(object sender, FormClosingEventArgs e)
	{
		// Prompts only when the result is Cancel and the counter differs from the stored Change;
		// answering No keeps the dialog open.
		if (base.DialogResult == DialogResult.Cancel && change != m_currsingleRNOAttributes.Change && MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
		{
			e.Cancel = true;
		}
	}

	private void comboBox_pulse_time_SelectedIndexChanged(object sender, EventArgs e)
	{
		change++;
		// Parses the item text, so "100" gives 100 and "350" gives 350; with no selection the text
		// is empty, parsing fails and 0 is stored.
		int.TryParse(Convert.ToString(comboBox_pulse_time.SelectedItem), out var result);
		m_currsingleRNOAttributes.Pulse_time = result;
	}

	/// <summary>
	/// Returns the element of an ascending array that is closest to targetNum. The loop narrows low
	/// and high until they are adjacent or equal. A tie goes to the lower value, and targets
	/// outside the range clamp to the first or last element. A one-element array returns that
	/// element.
	/// </summary>
	public static decimal binarysearchKey(decimal[] array, decimal targetNum)
	{
		int low = 0;
		int high = 0;
		high = array.Length - 1;
		// Trace for 1200 over 500..30000: high moves 29, 14, 7, 3, 2 while low moves to 1, leaving
		// 1000 and 1500.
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
			if (span <= 1)
			{
				break;
			}
		}
		decimal highValue = array[high];
		decimal lowValue = array[low];
		// Picks high only if it is strictly nearer: for 1200, half the gap is 250, which is not
		// greater than 300, so 1000 is returned.
		if (Math.Abs((highValue - lowValue) / 2) > Math.Abs(highValue - targetNum))
		{
			return highValue;
		}
		return lowValue;
	}

	private void numericUpDown_effective_duration_ValueChanged(object sender, EventArgs e)
	{
		change++;
		// Only the first entry is given; the loop fills 500, 1000 ... 30000, matching the
		// control's Minimum, Maximum and Increment.
		decimal[] array = new decimal[60]
		{
			500.0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m,
			0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m,
			0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m,
			0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m,
			0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m,
			0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m
		};
		for (int i = 1; i < array.Length; i++)
		{
			array[i] = array[i - 1] + 500.0m;
		}
		decimal nearest = binarysearchKey(array, numericUpDown_effective_duration.Value);
		// Assigning the snapped value fires this handler once more; the value is then already on
		// the grid and unchanged, so the snapping stops there. A snap therefore adds two to
		// change.
		numericUpDown_effective_duration.Value = nearest;
		m_currsingleRNOAttributes.Effective_duration = Convert.ToInt32(numericUpDown_effective_duration.Value);
	}

	private void checkBox_ON_OFF_CheckedChanged(object sender, EventArgs e)
	{
		change++;
		if (checkBox_ON_OFF.Checked)
		{
			m_currsingleRNOAttributes.ON_OFF = 1;
		}
		else
		{
			m_currsingleRNOAttributes.ON_OFF = 0;
		}
	}

	private void checkBox_OFF_ON_CheckedChanged(object sender, EventArgs e)
	{
		change++;
		if (checkBox_OFF_ON.Checked)
		{
			m_currsingleRNOAttributes.OFF_ON = 1;
		}
		else
		{
			m_currsingleRNOAttributes.OFF_ON = 0;
		}
	}

	private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
	{
		change++;
		// Switching module fires this handler and the IO handler in turn, and each rebuilds the
		// list from its own Checked state, so they agree on the result. Clearing the items also
		// drops the current selection.
		comboBox_test_output_main.Items.Clear();
		if (radioButton_main_module.Checked)
		{
			m_currsingleRNOAttributes.ModuleType = 0;
			comboBox_test_output_main.Items.AddRange(new object[4] { "TO1", "TO2", "TO3", "TO4" });
			return;
		}
		m_currsingleRNOAttributes.ModuleType = 1;
		comboBox_test_output_main.Items.AddRange(new object[2] { "TO1", "TO2" });
		// The IO list has only TO1 and TO2, so a stored pin index of 2 or 3 becomes -1.
		if (m_currsingleRNOAttributes.ArrTstOutPinId[0] > 1)
		{
			m_currsingleRNOAttributes.ArrTstOutPinId[0] = -1;
		}
	}

	private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
	{
		change++;
		comboBox_test_output_main.Items.Clear();
		if (radioButton_IO_module.Checked)
		{
			m_currsingleRNOAttributes.ModuleType = 1;
			comboBox_test_output_main.Items.AddRange(new object[2] { "TO1", "TO2" });
			if (m_currsingleRNOAttributes.ArrTstOutPinId[0] > 1)
			{
				m_currsingleRNOAttributes.ArrTstOutPinId[0] = -1;
			}
		}
		else
		{
			m_currsingleRNOAttributes.ModuleType = 0;
			comboBox_test_output_main.Items.AddRange(new object[4] { "TO1", "TO2", "TO3", "TO4" });
		}
	}

	private void comboBox_test_output_main_SelectedIndexChanged(object sender, EventArgs e)
	{
		change++;
		// The 0-based position is stored as the pin id, and -1 means none.
		m_currsingleRNOAttributes.ArrTstOutPinId[0] = comboBox_test_output_main.SelectedIndex;
	}

	private void button_ok_Click(object sender, EventArgs e)
	{
		// Setting DialogResult closes the modal form, so the dialog stays open only when a test
		// output is ticked but no pin is selected.
		if (checkBox_test_output.Checked && comboBox_test_output_main.SelectedItem == null)
		{
			MessageBox.Show(HardResource.testNoEmpty1);
		}
		else
		{
			base.DialogResult = DialogResult.OK;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The item order set here defines the index meanings used above: pulse index 0 is "100",
	/// period index 1 is "200", and interval index 0 is "1".
	/// </summary>
	private void InitializeComponent()
	{
		this.label_unit2 = new System.Windows.Forms.Label();
		this.label_unit1 = new System.Windows.Forms.Label();
		this.button_cancel = new System.Windows.Forms.Button();
		this.button_ok = new System.Windows.Forms.Button();
		this.button_best_value = new System.Windows.Forms.Button();
		this.label_1 = new System.Windows.Forms.Label();
		this.label_optimum_test_interval = new System.Windows.Forms.Label();
		this.comboBox_current_test_interval = new System.Windows.Forms.ComboBox();
		this.label_current_test_interval = new System.Windows.Forms.Label();
		this.label_200 = new System.Windows.Forms.Label();
		this.comboBox_current_test_period = new System.Windows.Forms.ComboBox();
		this.label_optimum_test_period = new System.Windows.Forms.Label();
		this.label_current_test_period = new System.Windows.Forms.Label();
		this.checkBox_test_output = new System.Windows.Forms.CheckBox();
		this.label_test_output = new System.Windows.Forms.Label();
		this.checkBox_OFF_ON = new System.Windows.Forms.CheckBox();
		this.checkBox_ON_OFF = new System.Windows.Forms.CheckBox();
		this.radioButton_IO_module = new System.Windows.Forms.RadioButton();
		this.radioButton_main_module = new System.Windows.Forms.RadioButton();
		this.label_unit = new System.Windows.Forms.Label();
		this.numericUpDown_effective_duration = new System.Windows.Forms.NumericUpDown();
		this.label_effective_duration = new System.Windows.Forms.Label();
		this.comboBox_pulse_time = new System.Windows.Forms.ComboBox();
		this.label_pulse_time = new System.Windows.Forms.Label();
		this.comboBox_test_output_main = new System.Windows.Forms.ComboBox();
		this.label1 = new System.Windows.Forms.Label();
		this.panel1 = new System.Windows.Forms.Panel();
		((System.ComponentModel.ISupportInitialize)this.numericUpDown_effective_duration).BeginInit();
		this.panel1.SuspendLayout();
		base.SuspendLayout();
		this.label_unit2.AutoSize = true;
		this.label_unit2.Location = new System.Drawing.Point(370, 446);
		this.label_unit2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label_unit2.Name = "label_unit2";
		this.label_unit2.Size = new System.Drawing.Size(26, 18);
		this.label_unit2.TabIndex = 33;
		this.label_unit2.Text = "ms";
		this.label_unit2.Visible = false;
		this.label_unit1.AutoSize = true;
		this.label_unit1.Location = new System.Drawing.Point(370, 341);
		this.label_unit1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label_unit1.Name = "label_unit1";
		this.label_unit1.Size = new System.Drawing.Size(26, 18);
		this.label_unit1.TabIndex = 32;
		this.label_unit1.Text = "ms";
		this.label_unit1.Visible = false;
		this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.button_cancel.Location = new System.Drawing.Point(429, 677);
		this.button_cancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.button_cancel.Name = "button_cancel";
		this.button_cancel.Size = new System.Drawing.Size(112, 35);
		this.button_cancel.TabIndex = 31;
		this.button_cancel.Text = "取消";
		this.button_cancel.UseVisualStyleBackColor = true;
		this.button_ok.Location = new System.Drawing.Point(272, 677);
		this.button_ok.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.button_ok.Name = "button_ok";
		this.button_ok.Size = new System.Drawing.Size(112, 35);
		this.button_ok.TabIndex = 30;
		this.button_ok.Text = "确定";
		this.button_ok.UseVisualStyleBackColor = true;
		this.button_ok.Click += new System.EventHandler(button_ok_Click);
		this.button_best_value.Location = new System.Drawing.Point(152, 535);
		this.button_best_value.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.button_best_value.Name = "button_best_value";
		this.button_best_value.Size = new System.Drawing.Size(112, 35);
		this.button_best_value.TabIndex = 29;
		this.button_best_value.Text = "设定最佳值\n";
		this.button_best_value.UseVisualStyleBackColor = true;
		this.button_best_value.Visible = false;
		this.button_best_value.Click += new System.EventHandler(button_best_value_Click);
		this.label_1.AutoSize = true;
		this.label_1.Location = new System.Drawing.Point(230, 499);
		this.label_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label_1.Name = "label_1";
		this.label_1.Size = new System.Drawing.Size(35, 18);
		this.label_1.TabIndex = 28;
		this.label_1.Text = "1ms";
		this.label_1.Visible = false;
		this.label_optimum_test_interval.AutoSize = true;
		this.label_optimum_test_interval.Location = new System.Drawing.Point(58, 499);
		this.label_optimum_test_interval.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label_optimum_test_interval.Name = "label_optimum_test_interval";
		this.label_optimum_test_interval.Size = new System.Drawing.Size(125, 18);
		this.label_optimum_test_interval.TabIndex = 27;
		this.label_optimum_test_interval.Text = "最佳测试间隔:\n";
		this.label_optimum_test_interval.Visible = false;
		this.comboBox_current_test_interval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox_current_test_interval.FormattingEnabled = true;
		this.comboBox_current_test_interval.Items.AddRange(new object[26]
		{
			"1", "4", "8", "12", "16", "20", "24", "28", "32", "36",
			"40", "44", "48", "52", "56", "60", "64", "68", "72", "76",
			"80", "84", "88", "92", "96", "100"
		});
		this.comboBox_current_test_interval.Location = new System.Drawing.Point(180, 443);
		this.comboBox_current_test_interval.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.comboBox_current_test_interval.Name = "comboBox_current_test_interval";
		this.comboBox_current_test_interval.Size = new System.Drawing.Size(180, 26);
		this.comboBox_current_test_interval.TabIndex = 26;
		this.comboBox_current_test_interval.Visible = false;
		this.comboBox_current_test_interval.SelectedIndexChanged += new System.EventHandler(comboBox_current_test_interval_SelectedIndexChanged);
		this.label_current_test_interval.AutoSize = true;
		this.label_current_test_interval.Location = new System.Drawing.Point(55, 446);
		this.label_current_test_interval.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label_current_test_interval.Name = "label_current_test_interval";
		this.label_current_test_interval.Size = new System.Drawing.Size(116, 18);
		this.label_current_test_interval.TabIndex = 25;
		this.label_current_test_interval.Text = "当前测试间隔";
		this.label_current_test_interval.Visible = false;
		this.label_200.AutoSize = true;
		this.label_200.Location = new System.Drawing.Point(230, 391);
		this.label_200.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label_200.Name = "label_200";
		this.label_200.Size = new System.Drawing.Size(53, 18);
		this.label_200.TabIndex = 24;
		this.label_200.Text = "200ms";
		this.label_200.Visible = false;
		this.comboBox_current_test_period.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox_current_test_period.FormattingEnabled = true;
		this.comboBox_current_test_period.Items.AddRange(new object[6] { "40", "200", "400", "600", "800", "1000" });
		this.comboBox_current_test_period.Location = new System.Drawing.Point(180, 336);
		this.comboBox_current_test_period.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.comboBox_current_test_period.Name = "comboBox_current_test_period";
		this.comboBox_current_test_period.Size = new System.Drawing.Size(180, 26);
		this.comboBox_current_test_period.TabIndex = 23;
		this.comboBox_current_test_period.Visible = false;
		this.comboBox_current_test_period.SelectedIndexChanged += new System.EventHandler(comboBox_current_test_period_SelectedIndexChanged);
		this.label_optimum_test_period.AutoSize = true;
		this.label_optimum_test_period.Location = new System.Drawing.Point(58, 391);
		this.label_optimum_test_period.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label_optimum_test_period.Name = "label_optimum_test_period";
		this.label_optimum_test_period.Size = new System.Drawing.Size(125, 18);
		this.label_optimum_test_period.TabIndex = 22;
		this.label_optimum_test_period.Text = "最佳测试期间:\n";
		this.label_optimum_test_period.Visible = false;
		this.label_current_test_period.AutoSize = true;
		this.label_current_test_period.Location = new System.Drawing.Point(55, 343);
		this.label_current_test_period.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label_current_test_period.Name = "label_current_test_period";
		this.label_current_test_period.Size = new System.Drawing.Size(116, 18);
		this.label_current_test_period.TabIndex = 21;
		this.label_current_test_period.Text = "当前测试期间\n";
		this.label_current_test_period.Visible = false;
		this.checkBox_test_output.AutoSize = true;
		this.checkBox_test_output.Location = new System.Drawing.Point(62, 198);
		this.checkBox_test_output.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.checkBox_test_output.Name = "checkBox_test_output";
		this.checkBox_test_output.Size = new System.Drawing.Size(214, 22);
		this.checkBox_test_output.TabIndex = 20;
		this.checkBox_test_output.Text = "元素已连接到测试输出";
		this.checkBox_test_output.UseVisualStyleBackColor = true;
		this.checkBox_test_output.CheckedChanged += new System.EventHandler(checkBox_test_output_CheckedChanged);
		this.label_test_output.AutoSize = true;
		this.label_test_output.Location = new System.Drawing.Point(62, 307);
		this.label_test_output.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label_test_output.Name = "label_test_output";
		this.label_test_output.Size = new System.Drawing.Size(80, 18);
		this.label_test_output.TabIndex = 35;
		this.label_test_output.Text = "测试输出";
		this.checkBox_OFF_ON.AutoSize = true;
		this.checkBox_OFF_ON.Location = new System.Drawing.Point(62, 166);
		this.checkBox_OFF_ON.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.checkBox_OFF_ON.Name = "checkBox_OFF_ON";
		this.checkBox_OFF_ON.Size = new System.Drawing.Size(277, 22);
		this.checkBox_OFF_ON.TabIndex = 37;
		this.checkBox_OFF_ON.Text = "OFF-ON过滤器(滤波时间为8ms)";
		this.checkBox_OFF_ON.UseVisualStyleBackColor = true;
		this.checkBox_OFF_ON.CheckedChanged += new System.EventHandler(checkBox_OFF_ON_CheckedChanged);
		this.checkBox_ON_OFF.AutoSize = true;
		this.checkBox_ON_OFF.Location = new System.Drawing.Point(62, 132);
		this.checkBox_ON_OFF.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.checkBox_ON_OFF.Name = "checkBox_ON_OFF";
		this.checkBox_ON_OFF.Size = new System.Drawing.Size(277, 22);
		this.checkBox_ON_OFF.TabIndex = 36;
		this.checkBox_ON_OFF.Text = "ON-OFF过滤器(滤波时间为8ms)";
		this.checkBox_ON_OFF.UseVisualStyleBackColor = true;
		this.checkBox_ON_OFF.CheckedChanged += new System.EventHandler(checkBox_ON_OFF_CheckedChanged);
		this.radioButton_IO_module.AutoSize = true;
		this.radioButton_IO_module.Enabled = false;
		this.radioButton_IO_module.Location = new System.Drawing.Point(62, 264);
		this.radioButton_IO_module.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.radioButton_IO_module.Name = "radioButton_IO_module";
		this.radioButton_IO_module.Size = new System.Drawing.Size(195, 22);
		this.radioButton_IO_module.TabIndex = 39;
		this.radioButton_IO_module.Text = "元素来自IO扩展模块";
		this.radioButton_IO_module.UseVisualStyleBackColor = true;
		this.radioButton_IO_module.Visible = false;
		this.radioButton_IO_module.CheckedChanged += new System.EventHandler(radioButton_IO_module_CheckedChanged);
		this.radioButton_main_module.AutoSize = true;
		this.radioButton_main_module.Enabled = false;
		this.radioButton_main_module.Location = new System.Drawing.Point(62, 230);
		this.radioButton_main_module.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.radioButton_main_module.Name = "radioButton_main_module";
		this.radioButton_main_module.Size = new System.Drawing.Size(159, 22);
		this.radioButton_main_module.TabIndex = 38;
		this.radioButton_main_module.Text = "元素来自主模块";
		this.radioButton_main_module.UseVisualStyleBackColor = true;
		this.radioButton_main_module.Visible = false;
		this.radioButton_main_module.CheckedChanged += new System.EventHandler(radioButton_main_module_CheckedChanged);
		this.label_unit.AutoSize = true;
		this.label_unit.Location = new System.Drawing.Point(405, 90);
		this.label_unit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label_unit.Name = "label_unit";
		this.label_unit.Size = new System.Drawing.Size(26, 18);
		this.label_unit.TabIndex = 44;
		this.label_unit.Text = "ms";
		this.numericUpDown_effective_duration.Increment = new decimal(new int[4] { 500, 0, 0, 0 });
		this.numericUpDown_effective_duration.Location = new System.Drawing.Point(215, 84);
		this.numericUpDown_effective_duration.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.numericUpDown_effective_duration.Maximum = new decimal(new int[4] { 30000, 0, 0, 0 });
		this.numericUpDown_effective_duration.Minimum = new decimal(new int[4] { 500, 0, 0, 0 });
		this.numericUpDown_effective_duration.Name = "numericUpDown_effective_duration";
		this.numericUpDown_effective_duration.Size = new System.Drawing.Size(180, 28);
		this.numericUpDown_effective_duration.TabIndex = 43;
		this.numericUpDown_effective_duration.Value = new decimal(new int[4] { 500, 0, 0, 0 });
		this.numericUpDown_effective_duration.ValueChanged += new System.EventHandler(numericUpDown_effective_duration_ValueChanged);
		this.label_effective_duration.AutoSize = true;
		this.label_effective_duration.Location = new System.Drawing.Point(54, 90);
		this.label_effective_duration.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label_effective_duration.Name = "label_effective_duration";
		this.label_effective_duration.Size = new System.Drawing.Size(152, 18);
		this.label_effective_duration.TabIndex = 42;
		this.label_effective_duration.Text = "最大有效持续时间";
		this.comboBox_pulse_time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox_pulse_time.FormattingEnabled = true;
		this.comboBox_pulse_time.Items.AddRange(new object[2] { "100", "350" });
		this.comboBox_pulse_time.Location = new System.Drawing.Point(215, 34);
		this.comboBox_pulse_time.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.comboBox_pulse_time.Name = "comboBox_pulse_time";
		this.comboBox_pulse_time.Size = new System.Drawing.Size(180, 26);
		this.comboBox_pulse_time.TabIndex = 41;
		this.comboBox_pulse_time.SelectedIndexChanged += new System.EventHandler(comboBox_pulse_time_SelectedIndexChanged);
		this.label_pulse_time.AutoSize = true;
		this.label_pulse_time.Location = new System.Drawing.Point(54, 41);
		this.label_pulse_time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label_pulse_time.Name = "label_pulse_time";
		this.label_pulse_time.Size = new System.Drawing.Size(152, 18);
		this.label_pulse_time.TabIndex = 40;
		this.label_pulse_time.Text = "最小复位脉冲时间\n";
		this.comboBox_test_output_main.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox_test_output_main.FormattingEnabled = true;
		this.comboBox_test_output_main.Items.AddRange(new object[4] { "TO1", "TO2", "TO3", "TO4" });
		this.comboBox_test_output_main.Location = new System.Drawing.Point(181, 295);
		this.comboBox_test_output_main.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.comboBox_test_output_main.Name = "comboBox_test_output_main";
		this.comboBox_test_output_main.Size = new System.Drawing.Size(180, 26);
		this.comboBox_test_output_main.TabIndex = 45;
		this.comboBox_test_output_main.SelectedIndexChanged += new System.EventHandler(comboBox_test_output_main_SelectedIndexChanged);
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(405, 37);
		this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(26, 18);
		this.label1.TabIndex = 47;
		this.label1.Text = "ms";
		this.panel1.Controls.Add(this.comboBox_pulse_time);
		this.panel1.Controls.Add(this.label1);
		this.panel1.Controls.Add(this.checkBox_test_output);
		this.panel1.Controls.Add(this.comboBox_test_output_main);
		this.panel1.Controls.Add(this.label_current_test_period);
		this.panel1.Controls.Add(this.label_unit);
		this.panel1.Controls.Add(this.label_optimum_test_period);
		this.panel1.Controls.Add(this.numericUpDown_effective_duration);
		this.panel1.Controls.Add(this.comboBox_current_test_period);
		this.panel1.Controls.Add(this.label_effective_duration);
		this.panel1.Controls.Add(this.label_200);
		this.panel1.Controls.Add(this.label_current_test_interval);
		this.panel1.Controls.Add(this.label_pulse_time);
		this.panel1.Controls.Add(this.comboBox_current_test_interval);
		this.panel1.Controls.Add(this.radioButton_IO_module);
		this.panel1.Controls.Add(this.label_optimum_test_interval);
		this.panel1.Controls.Add(this.radioButton_main_module);
		this.panel1.Controls.Add(this.label_1);
		this.panel1.Controls.Add(this.checkBox_OFF_ON);
		this.panel1.Controls.Add(this.button_best_value);
		this.panel1.Controls.Add(this.checkBox_ON_OFF);
		this.panel1.Controls.Add(this.button_ok);
		this.panel1.Controls.Add(this.label_test_output);
		this.panel1.Controls.Add(this.button_cancel);
		this.panel1.Controls.Add(this.label_unit2);
		this.panel1.Controls.Add(this.label_unit1);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel1.Location = new System.Drawing.Point(0, 0);
		this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(547, 747);
		this.panel1.TabIndex = 48;
		base.AutoScaleDimensions = new System.Drawing.SizeF(9f, 18f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.CancelButton = this.button_cancel;
		base.ClientSize = new System.Drawing.Size(547, 747);
		base.Controls.Add(this.panel1);
		base.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		base.Name = "SingleRNO";
		base.ShowIcon = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "复位";
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(singleRNO_Closing);
		base.Load += new System.EventHandler(singleRNO_Load);
		((System.ComponentModel.ISupportInitialize)this.numericUpDown_effective_duration).EndInit();
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		base.ResumeLayout(false);
	}
}
