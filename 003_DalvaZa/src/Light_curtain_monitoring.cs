/*
 * Edits two time settings and two on/off flags of a light-curtain monitoring attributes object in
 * a modal dialog. Setlight_curtain_monitoring loads the object into the controls. After that, each
 * ValueChanged, KeyUp and CheckedChanged handler writes straight back into
 * m_currlight_curtain_monitoring and increments the change counter. For the two times, the handler
 * also shows the rounded value times ten in a label. When the dialog closes with Cancel, the
 * counter is compared with the object's Change field to decide whether to ask before leaving.
 */
using DalvaZa.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
    public class Light_curtain_monitoring : Form
    {
        /// <summary>
        /// Edit counter: every handler adds one per event, including KeyUp on keys that leave the
        /// value unchanged, so it counts events rather than distinct changes.
        /// </summary>
        public int change;

        /// <summary>
        /// Target of every edit handler; it must be assigned before any control event fires, or the
        /// handlers dereference a null field.
        /// </summary>
        public light_curtain_monitoringAttributes m_currlight_curtain_monitoring;

        private IContainer components;

        private Label label_difference_time;

        private NumericUpDown numericUpDown_difference_time;

        private Label label_unit1;

        private Label label_value1;

        private Label label_multiply1;

        private Label label_remark1;

        private Label label_off_time;

        private NumericUpDown numericUpDown_off_time;

        private Label label_multiply2;

        private Label label_value2;

        private Label label_unit2;

        private Label label_remark2;

        private Button button_cancel;

        private Button button_ok;

        private CheckBox checkBox_error;

        /// <summary>
        /// Holds every control, OK and Cancel included, so disabling it locks the whole dialog.
        /// </summary>
        private Panel panel1;

        private CheckBox checkBox_fault_output;

        public Light_curtain_monitoring()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Editing is blocked while the graph is in run mode or simulation mode. The two labels are
        /// then filled in case no ValueChanged has run yet.
        /// </summary>
        private void light_curtain_monitoring_Load(object sender, EventArgs e)
        {
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || DORROVAN.BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
            label_value1.Text = Convert.ToString(Math.Round(numericUpDown_difference_time.Value, MidpointRounding.AwayFromZero) * 10m);
            label_value2.Text = Convert.ToString(Math.Round(numericUpDown_off_time.Value, MidpointRounding.AwayFromZero) * 10m);
        }

        /// <summary>
        /// Rounds half away from zero, then scales by ten. For example, 12.5 becomes 13 and is
        /// stored and shown as 130. The Maximum of 300 caps the stored result at 3000.
        /// </summary>
        private void numericUpDown_off_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currlight_curtain_monitoring.Off_time = Math.Round(numericUpDown_off_time.Value, MidpointRounding.AwayFromZero);
            m_currlight_curtain_monitoring.Finaloff_time = Convert.ToInt32(m_currlight_curtain_monitoring.Off_time * 10m);
            label_value2.Text = Convert.ToString(m_currlight_curtain_monitoring.Finaloff_time);
        }

        private void numericUpDown_difference_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currlight_curtain_monitoring.Difference_time = Math.Round(numericUpDown_difference_time.Value, MidpointRounding.AwayFromZero);
            m_currlight_curtain_monitoring.Finaldifference_time = Convert.ToInt32(m_currlight_curtain_monitoring.Difference_time * 10m);
            label_value1.Text = Convert.ToString(m_currlight_curtain_monitoring.Finaldifference_time);
        }

        /// <summary>
        /// The object is stored first because setting the controls below can raise ValueChanged or
        /// CheckedChanged, which write into it and increment change.
        /// </summary>
        public void Setlight_curtain_monitoring(light_curtain_monitoringAttributes lcmattri)
        {
            m_currlight_curtain_monitoring = lcmattri;
            numericUpDown_difference_time.Value = lcmattri.Difference_time;
            numericUpDown_off_time.Value = lcmattri.Off_time;
            // Only the value 1 checks the box; any other value leaves it unchecked.
            if (lcmattri.Error == 1)
            {
                checkBox_error.Checked = true;
            }
            else
            {
                checkBox_error.Checked = false;
            }
            // Only 0 clears the box, so any nonzero value shows as checked, unlike the Error
            // mapping above.
            if (lcmattri.Fault_monitoring == 0)
            {
                checkBox_fault_output.Checked = false;
            }
            else
            {
                checkBox_fault_output.Checked = true;
            }
        }

        /// <summary>
        /// The confirmation runs only for a Cancel result and only when the counter differs from
        /// the stored Change value. Answering No sets e.Cancel, which keeps the dialog open.
        /// </summary>
        private void light_curtain_monitoring_Closing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel && change != m_currlight_curtain_monitoring.Change && MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void checkBox_error_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_error.Checked)
            {
                m_currlight_curtain_monitoring.Error = 1;
            }
            else
            {
                m_currlight_curtain_monitoring.Error = 0;
            }
        }

        /// <summary>
        /// An empty or lone "-" entry is reset to "0" before Value is read. The value is then
        /// recomputed exactly as in the ValueChanged handler.
        /// </summary>
        private void numericUpDown_difference_time_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_difference_time.Text.Trim() == "" || numericUpDown_difference_time.Text.Trim() == "-")
            {
                numericUpDown_difference_time.Text = "0";
            }
            change++;
            m_currlight_curtain_monitoring.Difference_time = Math.Round(numericUpDown_difference_time.Value, MidpointRounding.AwayFromZero);
            m_currlight_curtain_monitoring.Finaldifference_time = Convert.ToInt32(m_currlight_curtain_monitoring.Difference_time * 10m);
            label_value1.Text = Convert.ToString(m_currlight_curtain_monitoring.Finaldifference_time);
        }

        private void numericUpDown_off_time_KeyUp(object sender, KeyEventArgs e)
        {
            if (numericUpDown_off_time.Text.Trim() == "" || numericUpDown_off_time.Text.Trim() == "-")
            {
                numericUpDown_off_time.Text = "0";
            }
            change++;
            m_currlight_curtain_monitoring.Off_time = Math.Round(numericUpDown_off_time.Value, MidpointRounding.AwayFromZero);
            m_currlight_curtain_monitoring.Finaloff_time = Convert.ToInt32(m_currlight_curtain_monitoring.Off_time * 10m);
            label_value2.Text = Convert.ToString(m_currlight_curtain_monitoring.Finaloff_time);
        }

        private void checkBox_fault_output_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_fault_output.Checked)
            {
                m_currlight_curtain_monitoring.Fault_monitoring = 1;
            }
            else
            {
                m_currlight_curtain_monitoring.Fault_monitoring = 0;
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
        /// Both time boxes get a Maximum of 300 and keep the default Minimum. The handlers are
        /// wired here, so each edit event reaches the methods above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Light_curtain_monitoring));
            this.label_difference_time = new Label();
            this.numericUpDown_difference_time = new NumericUpDown();
            this.label_unit1 = new Label();
            this.label_value1 = new Label();
            this.label_multiply1 = new Label();
            this.label_remark1 = new Label();
            this.label_off_time = new Label();
            this.numericUpDown_off_time = new NumericUpDown();
            this.label_multiply2 = new Label();
            this.label_value2 = new Label();
            this.label_unit2 = new Label();
            this.label_remark2 = new Label();
            this.button_cancel = new Button();
            this.button_ok = new Button();
            this.checkBox_error = new CheckBox();
            this.panel1 = new Panel();
            this.checkBox_fault_output = new CheckBox();
            this.numericUpDown_difference_time.BeginInit();
            this.numericUpDown_off_time.BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.label_difference_time, "label_difference_time");
            this.label_difference_time.Name = "label_difference_time";
            resources.ApplyResources(this.numericUpDown_difference_time, "numericUpDown_difference_time");
            this.numericUpDown_difference_time.Maximum = new decimal(new int[]
            {
                300,
                0,
                0,
                0
            });
            this.numericUpDown_difference_time.Name = "numericUpDown_difference_time";
            this.numericUpDown_difference_time.ValueChanged += new EventHandler(this.numericUpDown_difference_time_ValueChanged);
            this.numericUpDown_difference_time.KeyUp += new KeyEventHandler(this.numericUpDown_difference_time_KeyUp);
            resources.ApplyResources(this.label_unit1, "label_unit1");
            this.label_unit1.Name = "label_unit1";
            resources.ApplyResources(this.label_value1, "label_value1");
            this.label_value1.Name = "label_value1";
            resources.ApplyResources(this.label_multiply1, "label_multiply1");
            this.label_multiply1.Name = "label_multiply1";
            resources.ApplyResources(this.label_remark1, "label_remark1");
            this.label_remark1.ForeColor = Color.DimGray;
            this.label_remark1.Name = "label_remark1";
            resources.ApplyResources(this.label_off_time, "label_off_time");
            this.label_off_time.Name = "label_off_time";
            resources.ApplyResources(this.numericUpDown_off_time, "numericUpDown_off_time");
            this.numericUpDown_off_time.Maximum = new decimal(new int[]
            {
                300,
                0,
                0,
                0
            });
            this.numericUpDown_off_time.Name = "numericUpDown_off_time";
            this.numericUpDown_off_time.ValueChanged += new EventHandler(this.numericUpDown_off_time_ValueChanged);
            this.numericUpDown_off_time.KeyUp += new KeyEventHandler(this.numericUpDown_off_time_KeyUp);
            resources.ApplyResources(this.label_multiply2, "label_multiply2");
            this.label_multiply2.Name = "label_multiply2";
            resources.ApplyResources(this.label_value2, "label_value2");
            this.label_value2.Name = "label_value2";
            resources.ApplyResources(this.label_unit2, "label_unit2");
            this.label_unit2.Name = "label_unit2";
            resources.ApplyResources(this.label_remark2, "label_remark2");
            this.label_remark2.ForeColor = Color.DimGray;
            this.label_remark2.Name = "label_remark2";
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.DialogResult = DialogResult.OK;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.checkBox_error, "checkBox_error");
            this.checkBox_error.Name = "checkBox_error";
            this.checkBox_error.UseVisualStyleBackColor = true;
            this.checkBox_error.CheckedChanged += new EventHandler(this.checkBox_error_CheckedChanged);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.checkBox_fault_output);
            this.panel1.Controls.Add(this.numericUpDown_difference_time);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.checkBox_error);
            this.panel1.Controls.Add(this.label_difference_time);
            this.panel1.Controls.Add(this.label_multiply1);
            this.panel1.Controls.Add(this.label_value1);
            this.panel1.Controls.Add(this.label_remark2);
            this.panel1.Controls.Add(this.label_unit1);
            this.panel1.Controls.Add(this.label_unit2);
            this.panel1.Controls.Add(this.label_remark1);
            this.panel1.Controls.Add(this.label_value2);
            this.panel1.Controls.Add(this.label_off_time);
            this.panel1.Controls.Add(this.label_multiply2);
            this.panel1.Controls.Add(this.numericUpDown_off_time);
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.checkBox_fault_output, "checkBox_fault_output");
            this.checkBox_fault_output.Name = "checkBox_fault_output";
            this.checkBox_fault_output.UseVisualStyleBackColor = true;
            this.checkBox_fault_output.CheckedChanged += new EventHandler(this.checkBox_fault_output_CheckedChanged);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.button_cancel;
            base.Controls.Add(this.panel1);
            base.Name = "Light_curtain_monitoring";
            base.ShowIcon = false;
            base.FormClosing += new FormClosingEventHandler(this.light_curtain_monitoring_Closing);
            base.Load += new EventHandler(this.light_curtain_monitoring_Load);
            this.numericUpDown_difference_time.EndInit();
            this.numericUpDown_off_time.EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
