/*
 * Shows and edits one SingleCSNOAttributes record in a modal dialog. SetsingleCSNO loads the
 * record into the controls, and from then on each control's handler writes its value straight back
 * into the same object and bumps the change counter. The test interval and period combos colour
 * themselves against a default pair and turn the best-value button on or off. The OK button checks
 * the chosen test output pin against a list of used pins. On cancel, the closing handler compares
 * the counter with the record's Change value to decide whether to ask before throwing edits away.
 */
namespace PrideTro
{
    using DORROVAN;
    using global::PrideTro.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class SingleCSNO : Form
    {
        /// <summary>
        /// Counts every handler call that edits a value. singleCSNO_Closing compares it with the
        /// record's Change value, so any difference counts as unsaved edits.
        /// </summary>
        public int change;
        private IContainer components;
        /// <summary>
        /// Shared with the caller, not copied: handlers change this object in place while the
        /// dialog is open, including during SetsingleCSNO.
        /// </summary>
        public SingleCSNOAttributes m_currsingleCSNOAttributes;
        /// <summary>
        /// Name returned by Getcustname when the text box is left empty.
        /// </summary>
        private string customname = HardResource.sw;
        /// <summary>
        /// One set of characters serves both the keystroke filter and the paste filter, so changing
        /// it affects both.
        /// </summary>
        private readonly char[] forbiddenChars = new char[] { '.', '[', ']', '?', '$' };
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
        private ComboBox comboBox_test_output_main;
        private CheckBox checkBox_OFF_ON;
        private CheckBox checkBox_ON_OFF;
        private RadioButton radioButton_IO_module;
        private RadioButton radioButton_main_module;
        private Panel panel1;
        private CheckBox checkBox_safety_element;
        private TextBox textBox_newname;
        private Label label5;
        /// <summary>
        /// Test output indexes that OK refuses. The list is set by SetsingleCSNO and stays null
        /// until then.
        /// </summary>
        private List<int> usedtopinid;

        public SingleCSNO()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Interval 0 with period 1 is the pair the colouring code treats as default. Setting the
        /// indexes raises both SelectedIndexChanged handlers, which also store the values and
        /// disable this button again.
        /// </summary>
        private void button_best_value_Click(object sender, EventArgs e)
        {
            if (this.button_best_value.Enabled)
            {
                this.comboBox_current_test_period.SelectedIndex = 1;
                this.comboBox_current_test_period.BackColor = Color.White;
                this.comboBox_current_test_interval.SelectedIndex = 0;
                this.comboBox_current_test_interval.BackColor = Color.White;
                this.label_1.BackColor = Color.White;
                this.label_200.BackColor = Color.White;
            }
        }

        /// <summary>
        /// A modal form closes once DialogResult is set to OK, so each early return keeps the
        /// dialog open. The pin check only runs while a test output is enabled. Example:
        /// usedtopinid = {0, 2} with TO3 (index 2) selected shows the notestoutpin message.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (this.checkBox_test_output.Checked)
            {
                if (this.comboBox_test_output_main.SelectedItem == null)
                {
                    MessageBox.Show(HardResource.testNoEmpty1);
                    return;
                }
                if (this.usedtopinid.Contains(this.comboBox_test_output_main.SelectedIndex))
                {
                    MessageBox.Show(HardResource.notestoutpin);
                    return;
                }
            }
            base.DialogResult = DialogResult.OK;
        }

        private void checkBox_ON_OFF_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_ON_OFF.Checked)
            {
                this.m_currsingleCSNOAttributes.ON_OFF = 1;
            }
            else
            {
                this.m_currsingleCSNOAttributes.ON_OFF = 0;
            }
        }

        private void checkBox_OFF_ON_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_OFF_ON.Checked)
            {
                this.m_currsingleCSNOAttributes.OFF_ON = 1;
            }
            else
            {
                this.m_currsingleCSNOAttributes.OFF_ON = 0;
            }
        }

        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_safety_element.Checked)
            {
                this.m_currsingleCSNOAttributes.SafetyType = 1;
            }
            else
            {
                this.m_currsingleCSNOAttributes.SafetyType = 0;
            }
        }

        /// <summary>
        /// Unchecking clears the pin to -1 and also clears the combo's selection.
        /// </summary>
        private void checkBox_test_output_CheckedChanged(object sender, EventArgs e)
        {
            // The ArrTstOutPinId[0] = -1 matches SetsingleCSNO, which treats -1 as no selection.
            change++;
            if (this.checkBox_test_output.Checked)
            {
                this.label_test_output.Visible = true;
                this.comboBox_test_output_main.Visible = true;
                this.m_currsingleCSNOAttributes.Test_output = 1;
            }
            else
            {
                this.label_test_output.Visible = false;
                this.comboBox_test_output_main.Visible = false;
                this.comboBox_test_output_main.SelectedIndex = -1;
                this.m_currsingleCSNOAttributes.ArrTstOutPinId[0] = -1;
                this.m_currsingleCSNOAttributes.Test_output = 0;
            }
        }

        /// <summary>
        /// Three separate colour rules. Red when period is index 0 and interval is above 5 (for
        /// example interval 6). Yellow for any other non-zero interval. White for interval 0. The
        /// period combo is only usable when the interval is not 0.
        /// </summary>
        private void comboBox_current_test_interval_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            if (this.comboBox_current_test_interval.SelectedIndex == 0)
            {
                this.comboBox_current_test_period.Enabled = false;
                this.comboBox_current_test_interval.BackColor = Color.White;
                this.label_1.BackColor = Color.White;
            }
            else
            {
                this.comboBox_current_test_period.Enabled = true;
                this.comboBox_current_test_interval.BackColor = Color.Yellow;
                this.label_1.BackColor = Color.Yellow;
            }
            // Best value is only available when the pair differs from interval 0, period 1.
            if ((this.comboBox_current_test_interval.SelectedIndex == 0) && (this.comboBox_current_test_period.SelectedIndex == 1))
            {
                this.button_best_value.Enabled = false;
            }
            else
            {
                this.button_best_value.Enabled = true;
            }
            if ((this.comboBox_current_test_period.SelectedIndex == 0) && (this.comboBox_current_test_interval.SelectedIndex > 5))
            {
                this.comboBox_current_test_interval.BackColor = Color.Red;
                this.label_1.BackColor = Color.Red;
            }
            else if (this.comboBox_current_test_interval.SelectedIndex != 0)
            {
                this.comboBox_current_test_interval.BackColor = Color.Yellow;
                this.label_1.BackColor = Color.Yellow;
            }
            else
            {
                this.comboBox_current_test_interval.BackColor = Color.White;
                this.label_1.BackColor = Color.White;
            }
            this.m_currsingleCSNOAttributes.Current_test_interval = this.comboBox_current_test_interval.SelectedIndex;
        }

        /// <summary>
        /// The period colour is white only at index 1. The interval colour is recomputed here too,
        /// because the red rule depends on both combos.
        /// </summary>
        private void comboBox_current_test_period_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            if ((this.comboBox_current_test_interval.SelectedIndex == 0) && (this.comboBox_current_test_period.SelectedIndex == 1))
            {
                this.button_best_value.Enabled = false;
            }
            else
            {
                this.button_best_value.Enabled = true;
            }
            if (this.comboBox_current_test_period.SelectedIndex != 1)
            {
                this.comboBox_current_test_period.BackColor = Color.Yellow;
                this.label_200.BackColor = Color.Yellow;
            }
            else
            {
                this.comboBox_current_test_period.BackColor = Color.White;
                this.label_200.BackColor = Color.White;
            }
            if ((this.comboBox_current_test_period.SelectedIndex == 0) && (this.comboBox_current_test_interval.SelectedIndex > 5))
            {
                this.comboBox_current_test_interval.BackColor = Color.Red;
                this.label_1.BackColor = Color.Red;
            }
            else if (this.comboBox_current_test_interval.SelectedIndex != 0)
            {
                this.comboBox_current_test_interval.BackColor = Color.Yellow;
                this.label_1.BackColor = Color.Yellow;
            }
            else
            {
                this.comboBox_current_test_interval.BackColor = Color.White;
                this.label_1.BackColor = Color.White;
            }
            this.m_currsingleCSNOAttributes.Current_test_period = this.comboBox_current_test_period.SelectedIndex;
        }

        private void comboBox_test_output_main_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // Stores the raw combo index, which runs from 0 to 1 for an IO module and 0 to 3 for a
            // main module. Clearing the selection stores -1.
            this.m_currsingleCSNOAttributes.ArrTstOutPinId[0] = this.comboBox_test_output_main.SelectedIndex;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// An empty box falls back to customname, so callers always get a name back.
        /// </summary>
        public string Getcustname()
        {
            if (this.textBox_newname.Text == "")
            {
                return this.customname;
            }
            return this.textBox_newname.Text;
        }

        /// <summary>
        /// Wires every event handler, so it must run before SetsingleCSNO. Otherwise setting
        /// control values would not reach the record. The test output list starts with four
        /// entries, and the radio handlers later replace them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleCSNO));
            this.label_unit2 = new Label();
            this.label_unit1 = new Label();
            this.button_cancel = new Button();
            this.button_ok = new Button();
            this.button_best_value = new Button();
            this.label_1 = new Label();
            this.label_optimum_test_interval = new Label();
            this.comboBox_current_test_interval = new ComboBox();
            this.label_current_test_interval = new Label();
            this.label_200 = new Label();
            this.comboBox_current_test_period = new ComboBox();
            this.label_optimum_test_period = new Label();
            this.label_current_test_period = new Label();
            this.checkBox_test_output = new CheckBox();
            this.label_test_output = new Label();
            this.comboBox_test_output_main = new ComboBox();
            this.checkBox_OFF_ON = new CheckBox();
            this.checkBox_ON_OFF = new CheckBox();
            this.radioButton_IO_module = new RadioButton();
            this.radioButton_main_module = new RadioButton();
            this.panel1 = new Panel();
            this.textBox_newname = new TextBox();
            this.label5 = new Label();
            this.checkBox_safety_element = new CheckBox();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.label_unit2, "label_unit2");
            this.label_unit2.Name = "label_unit2";
            resources.ApplyResources(this.label_unit1, "label_unit1");
            this.label_unit1.Name = "label_unit1";
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            resources.ApplyResources(this.button_best_value, "button_best_value");
            this.button_best_value.Name = "button_best_value";
            this.button_best_value.UseVisualStyleBackColor = true;
            this.button_best_value.Click += new EventHandler(this.button_best_value_Click);
            resources.ApplyResources(this.label_1, "label_1");
            this.label_1.Name = "label_1";
            resources.ApplyResources(this.label_optimum_test_interval, "label_optimum_test_interval");
            this.label_optimum_test_interval.Name = "label_optimum_test_interval";
            resources.ApplyResources(this.comboBox_current_test_interval, "comboBox_current_test_interval");
            this.comboBox_current_test_interval.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_current_test_interval.FormattingEnabled = true;
            this.comboBox_current_test_interval.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_interval.Items"),
            resources.GetString("comboBox_current_test_interval.Items1"),
            resources.GetString("comboBox_current_test_interval.Items2"),
            resources.GetString("comboBox_current_test_interval.Items3"),
            resources.GetString("comboBox_current_test_interval.Items4"),
            resources.GetString("comboBox_current_test_interval.Items5"),
            resources.GetString("comboBox_current_test_interval.Items6"),
            resources.GetString("comboBox_current_test_interval.Items7"),
            resources.GetString("comboBox_current_test_interval.Items8"),
            resources.GetString("comboBox_current_test_interval.Items9"),
            resources.GetString("comboBox_current_test_interval.Items10"),
            resources.GetString("comboBox_current_test_interval.Items11"),
            resources.GetString("comboBox_current_test_interval.Items12"),
            resources.GetString("comboBox_current_test_interval.Items13"),
            resources.GetString("comboBox_current_test_interval.Items14"),
            resources.GetString("comboBox_current_test_interval.Items15"),
            resources.GetString("comboBox_current_test_interval.Items16"),
            resources.GetString("comboBox_current_test_interval.Items17"),
            resources.GetString("comboBox_current_test_interval.Items18"),
            resources.GetString("comboBox_current_test_interval.Items19"),
            resources.GetString("comboBox_current_test_interval.Items20"),
            resources.GetString("comboBox_current_test_interval.Items21"),
            resources.GetString("comboBox_current_test_interval.Items22"),
            resources.GetString("comboBox_current_test_interval.Items23"),
            resources.GetString("comboBox_current_test_interval.Items24"),
            resources.GetString("comboBox_current_test_interval.Items25")});
            this.comboBox_current_test_interval.Name = "comboBox_current_test_interval";
            this.comboBox_current_test_interval.SelectedIndexChanged += new EventHandler(this.comboBox_current_test_interval_SelectedIndexChanged);
            resources.ApplyResources(this.label_current_test_interval, "label_current_test_interval");
            this.label_current_test_interval.Name = "label_current_test_interval";
            resources.ApplyResources(this.label_200, "label_200");
            this.label_200.Name = "label_200";
            resources.ApplyResources(this.comboBox_current_test_period, "comboBox_current_test_period");
            this.comboBox_current_test_period.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_current_test_period.FormattingEnabled = true;
            this.comboBox_current_test_period.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_period.Items"),
            resources.GetString("comboBox_current_test_period.Items1"),
            resources.GetString("comboBox_current_test_period.Items2"),
            resources.GetString("comboBox_current_test_period.Items3"),
            resources.GetString("comboBox_current_test_period.Items4"),
            resources.GetString("comboBox_current_test_period.Items5")});
            this.comboBox_current_test_period.Name = "comboBox_current_test_period";
            this.comboBox_current_test_period.SelectedIndexChanged += new EventHandler(this.comboBox_current_test_period_SelectedIndexChanged);
            resources.ApplyResources(this.label_optimum_test_period, "label_optimum_test_period");
            this.label_optimum_test_period.Name = "label_optimum_test_period";
            resources.ApplyResources(this.label_current_test_period, "label_current_test_period");
            this.label_current_test_period.Name = "label_current_test_period";
            resources.ApplyResources(this.checkBox_test_output, "checkBox_test_output");
            this.checkBox_test_output.Name = "checkBox_test_output";
            this.checkBox_test_output.UseVisualStyleBackColor = true;
            this.checkBox_test_output.CheckedChanged += new EventHandler(this.checkBox_test_output_CheckedChanged);
            resources.ApplyResources(this.label_test_output, "label_test_output");
            this.label_test_output.Name = "label_test_output";
            resources.ApplyResources(this.comboBox_test_output_main, "comboBox_test_output_main");
            this.comboBox_test_output_main.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_test_output_main.FormattingEnabled = true;
            this.comboBox_test_output_main.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output_main.Items"),
            resources.GetString("comboBox_test_output_main.Items1"),
            resources.GetString("comboBox_test_output_main.Items2"),
            resources.GetString("comboBox_test_output_main.Items3")});
            this.comboBox_test_output_main.Name = "comboBox_test_output_main";
            this.comboBox_test_output_main.SelectedIndexChanged += new EventHandler(this.comboBox_test_output_main_SelectedIndexChanged);
            resources.ApplyResources(this.checkBox_OFF_ON, "checkBox_OFF_ON");
            this.checkBox_OFF_ON.Name = "checkBox_OFF_ON";
            this.checkBox_OFF_ON.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON.CheckedChanged += new EventHandler(this.checkBox_OFF_ON_CheckedChanged);
            resources.ApplyResources(this.checkBox_ON_OFF, "checkBox_ON_OFF");
            this.checkBox_ON_OFF.Name = "checkBox_ON_OFF";
            this.checkBox_ON_OFF.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF.CheckedChanged += new EventHandler(this.checkBox_ON_OFF_CheckedChanged);
            resources.ApplyResources(this.radioButton_IO_module, "radioButton_IO_module");
            this.radioButton_IO_module.Name = "radioButton_IO_module";
            this.radioButton_IO_module.UseVisualStyleBackColor = true;
            this.radioButton_IO_module.CheckedChanged += new EventHandler(this.radioButton_IO_module_CheckedChanged);
            resources.ApplyResources(this.radioButton_main_module, "radioButton_main_module");
            this.radioButton_main_module.Name = "radioButton_main_module";
            this.radioButton_main_module.UseVisualStyleBackColor = true;
            this.radioButton_main_module.CheckedChanged += new EventHandler(this.radioButton_main_module_CheckedChanged);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.textBox_newname);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.checkBox_safety_element);
            this.panel1.Controls.Add(this.checkBox_ON_OFF);
            this.panel1.Controls.Add(this.radioButton_IO_module);
            this.panel1.Controls.Add(this.checkBox_test_output);
            this.panel1.Controls.Add(this.radioButton_main_module);
            this.panel1.Controls.Add(this.label_current_test_period);
            this.panel1.Controls.Add(this.checkBox_OFF_ON);
            this.panel1.Controls.Add(this.label_optimum_test_period);
            this.panel1.Controls.Add(this.comboBox_current_test_period);
            this.panel1.Controls.Add(this.label_test_output);
            this.panel1.Controls.Add(this.label_200);
            this.panel1.Controls.Add(this.comboBox_test_output_main);
            this.panel1.Controls.Add(this.label_current_test_interval);
            this.panel1.Controls.Add(this.label_unit2);
            this.panel1.Controls.Add(this.comboBox_current_test_interval);
            this.panel1.Controls.Add(this.label_unit1);
            this.panel1.Controls.Add(this.label_optimum_test_interval);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.label_1);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_best_value);
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.textBox_newname, "textBox_newname");
            this.textBox_newname.Name = "textBox_newname";
            this.textBox_newname.TextChanged += new EventHandler(this.textBox_newname_TextChanged);
            this.textBox_newname.KeyPress += new KeyPressEventHandler(this.textBox_newname_KeyPress);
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
            base.Name = "SingleCSNO";
            base.ShowIcon = false;
            base.FormClosing += new FormClosingEventHandler(this.singleCSNO_Closing);
            base.Load += new EventHandler(this.singleCSNO_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Used for text that arrives without a KeyPress, such as pasted text. Null or empty input
        /// counts as clean.
        /// </summary>
        private bool ContainsForbiddenCharacters(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return false;
            }
            foreach (char c in this.forbiddenChars)
            {
                if (input.Contains(c))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clearing the items resets the combo's selection. An IO module offers only indexes 0 and
        /// 1, so a stored pin of 2 or 3 is reset to -1 rather than pointing past the shorter list.
        /// </summary>
        private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            this.comboBox_test_output_main.Items.Clear();
            if (this.radioButton_IO_module.Checked)
            {
                this.m_currsingleCSNOAttributes.ModuleType = 1;
                this.comboBox_test_output_main.Items.AddRange(new object[] { "TO1", "TO2" });
                if (this.m_currsingleCSNOAttributes.ArrTstOutPinId[0] > 1)
                {
                    this.m_currsingleCSNOAttributes.ArrTstOutPinId[0] = -1;
                }
            }
            else
            {
                this.m_currsingleCSNOAttributes.ModuleType = 0;
                this.comboBox_test_output_main.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
            }
        }

        /// <summary>
        /// Mirrors the IO handler from the other radio button's side. Both handlers can fire for
        /// one switch and end in the same state.
        /// </summary>
        private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            this.comboBox_test_output_main.Items.Clear();
            if (this.radioButton_main_module.Checked)
            {
                this.m_currsingleCSNOAttributes.ModuleType = 0;
                this.comboBox_test_output_main.Items.AddRange(new object[] { "TO1", "TO2", "TO3", "TO4" });
            }
            else
            {
                this.m_currsingleCSNOAttributes.ModuleType = 1;
                this.comboBox_test_output_main.Items.AddRange(new object[] { "TO1", "TO2" });
                if (this.m_currsingleCSNOAttributes.ArrTstOutPinId[0] > 1)
                {
                    this.m_currsingleCSNOAttributes.ArrTstOutPinId[0] = -1;
                }
            }
        }

        /// <summary>
        /// Order matters here. The record must be assigned first, because the control assignments
        /// below can raise handlers that write into it. The module radio buttons are set before the
        /// pin index so the combo already holds two or four items when the index is applied. Each
        /// handler that runs also increments change.
        /// </summary>
        public void SetsingleCSNO(SingleCSNOAttributes sCSNOattri, string[] rename, List<int> sctopinid)
        {
            this.m_currsingleCSNOAttributes = sCSNOattri;
            this.usedtopinid = sctopinid;
            if (sCSNOattri.ON_OFF == 1)
            {
                this.checkBox_ON_OFF.Checked = true;
            }
            else
            {
                this.checkBox_ON_OFF.Checked = false;
            }
            if (sCSNOattri.OFF_ON == 1)
            {
                this.checkBox_OFF_ON.Checked = true;
            }
            else
            {
                this.checkBox_OFF_ON.Checked = false;
            }
            if (sCSNOattri.Test_output == 1)
            {
                this.checkBox_test_output.Checked = true;
            }
            else
            {
                this.checkBox_test_output.Checked = false;
            }
            if (sCSNOattri.ModuleType == 0)
            {
                this.radioButton_main_module.Checked = true;
                this.radioButton_IO_module.Checked = false;
            }
            else
            {
                this.radioButton_main_module.Checked = false;
                this.radioButton_IO_module.Checked = true;
            }
            // -1 clears the selection. Any other value must be within the item count just loaded
            // by the radio handlers.
            if (sCSNOattri.ArrTstOutPinId[0] == -1)
            {
                this.comboBox_test_output_main.SelectedIndex = -1;
            }
            else
            {
                this.comboBox_test_output_main.SelectedIndex = sCSNOattri.ArrTstOutPinId[0];
            }
            this.comboBox_current_test_period.SelectedIndex = sCSNOattri.Current_test_period;
            this.comboBox_current_test_interval.SelectedIndex = sCSNOattri.Current_test_interval;
            if (sCSNOattri.SafetyType == 1)
            {
                this.checkBox_safety_element.Checked = true;
            }
            else
            {
                this.checkBox_safety_element.Checked = false;
            }
            // Only the first element of rename is read.
            this.textBox_newname.Text = rename[0];
        }

        private void ShowErrorToolTip(string message, Control control)
        {
            // The tooltip appears 50 pixels above the control's origin for 1500 ms.
            new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            }.Show(message, control, 0, -50, 1500);
        }

        private void singleCSNO_Closing(object sender, FormClosingEventArgs e)
        {
            // Only a cancel with a counter that differs from the record's Change value asks for
            // confirmation. Answering No sets e.Cancel and keeps the dialog open.
            if (((base.DialogResult == DialogResult.Cancel) && (this.change != this.m_currsingleCSNOAttributes.Change)) && (MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No))
            {
                e.Cancel = true;
            }
        }

        private void singleCSNO_Load(object sender, EventArgs e)
        {
            // In run mode the whole panel is disabled, including the OK and cancel buttons inside
            // it.
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                this.panel1.Enabled = false;
            }
            else
            {
                this.panel1.Enabled = true;
            }
            // Visibility is recomputed here as well, because a checkbox set to false in
            // SetsingleCSNO raises no CheckedChanged when it was already unchecked.
            if (this.checkBox_test_output.Checked)
            {
                this.comboBox_test_output_main.Visible = true;
                this.label_test_output.Visible = true;
            }
            else
            {
                this.comboBox_test_output_main.Visible = false;
                this.label_test_output.Visible = false;
            }
            // Interval 0 means the period cannot be chosen.
            if (this.comboBox_current_test_interval.SelectedIndex == 0)
            {
                this.comboBox_current_test_period.Enabled = false;
                this.button_best_value.Enabled = false;
            }
            else
            {
                this.comboBox_current_test_period.Enabled = true;
                this.button_best_value.Enabled = true;
            }
            // This final rule decides the best-value button, matching the rule used by both combo
            // handlers.
            if ((this.comboBox_current_test_interval.SelectedIndex == 0) && (this.comboBox_current_test_period.SelectedIndex == 1))
            {
                this.button_best_value.Enabled = false;
            }
            else
            {
                this.button_best_value.Enabled = true;
            }
        }

        /// <summary>
        /// Blocks forbidden characters as they are typed. Pasted text bypasses KeyPress and is
        /// filtered in TextChanged.
        /// </summary>
        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Array.IndexOf(this.forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true;
                this.ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }

        /// <summary>
        /// Assigning the filtered text raises TextChanged again. That second pass finds nothing
        /// forbidden, so it only increments change once more.
        /// </summary>
        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            change++;
            if (sender is TextBox textBox && this.ContainsForbiddenCharacters(textBox.Text))
            {
                int selectionStart = textBox.SelectionStart;
                int selectionLength = textBox.SelectionLength;
                string filteredText = new string(textBox.Text
                    .Where(c => !forbiddenChars.Contains(c))
                    .ToArray());
                textBox.Text = filteredText;
                // The caret is clamped to the shorter text. Example: "a.b" with the caret at 3
                // becomes "ab", and the caret moves to 2.
                textBox.SelectionStart = (selectionStart > filteredText.Length) ? filteredText.Length : selectionStart;
                textBox.SelectionLength = selectionLength;
                // Different error tooltips are shown depending on whether removing the characters
                // left the box empty.
                if (textBox.Text == string.Empty)
                {
                    this.ShowErrorToolTip("自定义名称不能为空 ", textBox);
                }
                else
                {
                    this.ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
                }
            }
        }
    }
}
