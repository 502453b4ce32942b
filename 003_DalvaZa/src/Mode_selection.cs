/*
 * Edits a mode-selection attributes object in a modal dialog: a differential time, a count of
 * input signals and two flags. Setmode_selection copies the object into the controls. Each
 * control's handler then writes its value straight back into m_currmode_selectionAttributes and
 * increments the change counter. On Cancel, that counter is checked against the object's Change
 * field before the dialog may close.
 */
using DalvaZa.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
    public class Mode_selection : Form
    {
        /// <summary>
        /// Increments on every edit event, and key releases count too, so it can drift from the
        /// stored Change value without any real change.
        /// </summary>
        public int change;

        /// <summary>
        /// Must be set through Setmode_selection before the controls raise events, since every
        /// handler writes into it.
        /// </summary>
        public Mode_selectionAttributes m_currmode_selectionAttributes;

        private IContainer components;

        private Label label_input_signal_number;

        private NumericUpDown numericUpDown_differential_time;

        private Label label_differential_time;

        private Label label_unit;

        private Label label_value;

        private Label label_multiply;

        private Button button_cancel;

        private Button button_ok;

        private NumericUpDown numericUpDown_input_signal_number1;

        private CheckBox checkBox_reset;

        private CheckBox checkBox_error;

        private Panel panel1;

        public Mode_selection()
        {
            InitializeComponent();
        }

        private void mode_selection_Load(object sender, EventArgs e)
        {
            // In run or simulation mode the panel is disabled, and with it the OK and Cancel
            // buttons that sit inside it.
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || DORROVAN.BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
            // Fills the label when no ValueChanged has run, for example when the loaded value
            // equals the control's starting value. Rounded first, as the handlers do, so the
            // default 200.0 shows 2000, not 2000.0.
            label_value.Text = Convert.ToString(Math.Round(numericUpDown_differential_time.Value, MidpointRounding.AwayFromZero) * 10m);
        }

        /// <summary>
        /// The value is rounded half away from zero and then multiplied by ten. For example, 7.5
        /// becomes 8 and is stored as 80. The Maximum of 1000 limits the stored result to 10000.
        /// </summary>
        private void numericUpDown_differential_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currmode_selectionAttributes.Differential_time = Math.Round(numericUpDown_differential_time.Value, MidpointRounding.AwayFromZero);
            m_currmode_selectionAttributes.Finaldifferential_time = Convert.ToInt32(m_currmode_selectionAttributes.Differential_time * 10m);
            label_value.Text = Convert.ToString(m_currmode_selectionAttributes.Finaldifferential_time);
        }

        /// <summary>
        /// Order matters: the field is assigned before the controls are set, because setting them
        /// may raise the handlers that write into it.
        /// </summary>
        public void Setmode_selection(Mode_selectionAttributes msattri)
        {
            m_currmode_selectionAttributes = msattri;
            numericUpDown_differential_time.Value = msattri.Differential_time;
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its range, so
            // Input_signal_number1 must lie between 2 and 4.
            numericUpDown_input_signal_number1.Value = msattri.Input_signal_number1;
            if (msattri.Reset == 1)
            {
                checkBox_reset.Checked = true;
            }
            else
            {
                checkBox_reset.Checked = false;
            }
            if (msattri.Error == 1)
            {
                checkBox_error.Checked = true;
            }
            else
            {
                checkBox_error.Checked = false;
            }
        }

        /// <summary>
        /// A Cancel close asks for confirmation only when the counter differs from Change.
        /// Answering No cancels the close.
        /// </summary>
        private void mode_selection_Closing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel && change != m_currmode_selectionAttributes.Change && MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void numericUpDown_input_signal_number1_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // The value is rounded before the conversion to int, so a fractional entry such as 2.5
            // is stored as 3.
            m_currmode_selectionAttributes.Input_signal_number1 = Convert.ToInt32(Math.Round(numericUpDown_input_signal_number1.Value, MidpointRounding.AwayFromZero));
        }

        private void checkBox_reset_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_reset.Checked)
            {
                m_currmode_selectionAttributes.Reset = 1;
            }
            else
            {
                m_currmode_selectionAttributes.Reset = 0;
            }
        }

        private void checkBox_error_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_error.Checked)
            {
                m_currmode_selectionAttributes.Error = 1;
            }
            else
            {
                m_currmode_selectionAttributes.Error = 0;
            }
        }

        /// <summary>
        /// Blank or "-" text is replaced by "0" so Value reads a number. The value is then stored
        /// and shown as in the ValueChanged handler.
        /// </summary>
        private void numericUpDown_differential_time_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_differential_time.Text.Trim() == "" || numericUpDown_differential_time.Text.Trim() == "-")
            {
                numericUpDown_differential_time.Text = "0";
            }
            change++;
            m_currmode_selectionAttributes.Differential_time = Math.Round(numericUpDown_differential_time.Value, MidpointRounding.AwayFromZero);
            m_currmode_selectionAttributes.Finaldifferential_time = Convert.ToInt32(m_currmode_selectionAttributes.Differential_time * 10m);
            label_value.Text = Convert.ToString(m_currmode_selectionAttributes.Finaldifferential_time);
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
        /// Sets the input-signal box to the range 2 to 4 with a starting value of 2, and the
        /// differential time box to a maximum of 1000. Each control's event is bound to its
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Mode_selection));
            this.label_input_signal_number = new Label();
            this.numericUpDown_differential_time = new NumericUpDown();
            this.label_differential_time = new Label();
            this.label_unit = new Label();
            this.label_value = new Label();
            this.label_multiply = new Label();
            this.button_cancel = new Button();
            this.button_ok = new Button();
            this.numericUpDown_input_signal_number1 = new NumericUpDown();
            this.checkBox_reset = new CheckBox();
            this.checkBox_error = new CheckBox();
            this.panel1 = new Panel();
            this.numericUpDown_differential_time.BeginInit();
            this.numericUpDown_input_signal_number1.BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.label_input_signal_number, "label_input_signal_number");
            this.label_input_signal_number.Name = "label_input_signal_number";
            resources.ApplyResources(this.numericUpDown_differential_time, "numericUpDown_differential_time");
            this.numericUpDown_differential_time.Maximum = new decimal(new int[]
            {
                1000,
                0,
                0,
                0
            });
            this.numericUpDown_differential_time.Name = "numericUpDown_differential_time";
            this.numericUpDown_differential_time.ValueChanged += new EventHandler(this.numericUpDown_differential_time_ValueChanged);
            this.numericUpDown_differential_time.KeyUp += new KeyEventHandler(this.numericUpDown_differential_time_KeyUp);
            resources.ApplyResources(this.label_differential_time, "label_differential_time");
            this.label_differential_time.Name = "label_differential_time";
            resources.ApplyResources(this.label_unit, "label_unit");
            this.label_unit.Name = "label_unit";
            resources.ApplyResources(this.label_value, "label_value");
            this.label_value.Name = "label_value";
            resources.ApplyResources(this.label_multiply, "label_multiply");
            this.label_multiply.Name = "label_multiply";
            this.button_cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_ok.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.numericUpDown_input_signal_number1, "numericUpDown_input_signal_number1");
            this.numericUpDown_input_signal_number1.Maximum = new decimal(new int[]
            {
                4,
                0,
                0,
                0
            });
            this.numericUpDown_input_signal_number1.Minimum = new decimal(new int[]
            {
                2,
                0,
                0,
                0
            });
            this.numericUpDown_input_signal_number1.Name = "numericUpDown_input_signal_number1";
            this.numericUpDown_input_signal_number1.Value = new decimal(new int[]
            {
                2,
                0,
                0,
                0
            });
            this.numericUpDown_input_signal_number1.ValueChanged += new EventHandler(this.numericUpDown_input_signal_number1_ValueChanged);
            resources.ApplyResources(this.checkBox_reset, "checkBox_reset");
            this.checkBox_reset.Name = "checkBox_reset";
            this.checkBox_reset.UseVisualStyleBackColor = true;
            this.checkBox_reset.CheckedChanged += new EventHandler(this.checkBox_reset_CheckedChanged);
            resources.ApplyResources(this.checkBox_error, "checkBox_error");
            this.checkBox_error.Name = "checkBox_error";
            this.checkBox_error.UseVisualStyleBackColor = true;
            this.checkBox_error.CheckedChanged += new EventHandler(this.checkBox_error_CheckedChanged);
            this.panel1.Controls.Add(this.numericUpDown_input_signal_number1);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.checkBox_error);
            this.panel1.Controls.Add(this.label_input_signal_number);
            this.panel1.Controls.Add(this.checkBox_reset);
            this.panel1.Controls.Add(this.numericUpDown_differential_time);
            this.panel1.Controls.Add(this.label_differential_time);
            this.panel1.Controls.Add(this.label_multiply);
            this.panel1.Controls.Add(this.label_value);
            this.panel1.Controls.Add(this.label_unit);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.button_cancel;
            base.Controls.Add(this.panel1);
            base.Name = "Mode_selection";
            base.ShowIcon = false;
            base.FormClosing += new FormClosingEventHandler(this.mode_selection_Closing);
            base.Load += new EventHandler(this.mode_selection_Load);
            this.numericUpDown_differential_time.EndInit();
            this.numericUpDown_input_signal_number1.EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
