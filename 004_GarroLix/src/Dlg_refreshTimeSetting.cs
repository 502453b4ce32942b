/*
 * A dialog that sets a refresh interval in units of 100 ms, with a range of 5 to 200 units. The
 * NumericUpDown's ValueChanged keeps _timeSetting and the millisecond label up to date. GetTimeSet
 * returns the unit count, not milliseconds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarroLix
{
    public class Dlg_refreshTimeSetting : Form
    {
        int _timeSetting;
        private IContainer components = null;
        private NumericUpDown nudQueryInterval;
        private Label label1;
        private Button btn_cancel;
        private Button btn_ok;
        private Label label_unit1;
        private Label label_value1;
        private Label label_multiply1;

        public Dlg_refreshTimeSetting(int timeSpan = 5)
        {
            InitializeComponent();

            // Values below 5 are raised to 5. Values above 200 are not lowered here, and
            // NumericUpDown throws ArgumentOutOfRangeException for any value above its Maximum.
            if (timeSpan < 5) timeSpan = 5;

            _timeSetting = timeSpan;
            nudQueryInterval.Value = timeSpan;

            // The label shows milliseconds, so 5 units displays "500".
            label_value1.Text = Convert.ToString(timeSpan * 100);
        }

        private void Dlg_refreshTimeSetting_Load(object sender, EventArgs e)
        {

        }

        public int GetTimeSet()
        {
            return _timeSetting;
        }

        private void nudQueryInterval_ValueChanged(object sender, EventArgs e)
        {
            // The cast is exact because the control is left with whole-number steps.
            _timeSetting = (int)nudQueryInterval.Value;
            label_value1.Text = Convert.ToString(_timeSetting * 100);               //这个也是毫秒

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Dlg_refreshTimeSetting));
            this.nudQueryInterval = new NumericUpDown();
            this.label1 = new Label();
            this.btn_cancel = new Button();
            this.btn_ok = new Button();
            this.label_unit1 = new Label();
            this.label_value1 = new Label();
            this.label_multiply1 = new Label();
            ((ISupportInitialize)(this.nudQueryInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // nudQueryInterval
            // 
            resources.ApplyResources(this.nudQueryInterval, "nudQueryInterval");
            this.nudQueryInterval.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudQueryInterval.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudQueryInterval.Name = "nudQueryInterval";
            this.nudQueryInterval.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudQueryInterval.ValueChanged += new EventHandler(this.nudQueryInterval_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // label_unit1
            // 
            resources.ApplyResources(this.label_unit1, "label_unit1");
            this.label_unit1.Name = "label_unit1";
            // 
            // label_value1
            // 
            resources.ApplyResources(this.label_value1, "label_value1");
            this.label_value1.Name = "label_value1";
            // 
            // label_multiply1
            // 
            resources.ApplyResources(this.label_multiply1, "label_multiply1");
            this.label_multiply1.Name = "label_multiply1";
            // 
            // Dlg_refreshTimeSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label_unit1);
            this.Controls.Add(this.label_value1);
            this.Controls.Add(this.label_multiply1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudQueryInterval);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Dlg_refreshTimeSetting";
            this.Load += new EventHandler(this.Dlg_refreshTimeSetting_Load);
            ((ISupportInitialize)(this.nudQueryInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
