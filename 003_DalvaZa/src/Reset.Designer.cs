namespace DalvaZa
{
    partial class Reset
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Reset));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_pulse_time = new System.Windows.Forms.Label();
            this.numericUpDown_pulse_time = new System.Windows.Forms.NumericUpDown();
            this.label_pulse_time_unit = new System.Windows.Forms.Label();
            this.label_effective_duration = new System.Windows.Forms.Label();
            this.numericUpDown_effective_duration = new System.Windows.Forms.NumericUpDown();
            this.label_effective_duration_unit = new System.Windows.Forms.Label();
            this.checkBox_error = new System.Windows.Forms.CheckBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pulse_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_effective_duration)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_pulse_time
            // 
            resources.ApplyResources(this.label_pulse_time, "label_pulse_time");
            this.label_pulse_time.Name = "label_pulse_time";
            // 
            // numericUpDown_pulse_time
            // 
            resources.ApplyResources(this.numericUpDown_pulse_time, "numericUpDown_pulse_time");
            this.numericUpDown_pulse_time.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_pulse_time.Name = "numericUpDown_pulse_time";
            this.numericUpDown_pulse_time.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_pulse_time.ValueChanged += new System.EventHandler(this.numericUpDown_pulse_time_ValueChanged);
            // 
            // label_pulse_time_unit
            // 
            resources.ApplyResources(this.label_pulse_time_unit, "label_pulse_time_unit");
            this.label_pulse_time_unit.Name = "label_pulse_time_unit";
            // 
            // label_effective_duration
            // 
            resources.ApplyResources(this.label_effective_duration, "label_effective_duration");
            this.label_effective_duration.Name = "label_effective_duration";
            // 
            // numericUpDown_effective_duration
            // 
            resources.ApplyResources(this.numericUpDown_effective_duration, "numericUpDown_effective_duration");
            this.numericUpDown_effective_duration.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_effective_duration.Name = "numericUpDown_effective_duration";
            this.numericUpDown_effective_duration.Value = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.numericUpDown_effective_duration.ValueChanged += new System.EventHandler(this.numericUpDown_effective_duration_ValueChanged);
            // 
            // label_effective_duration_unit
            // 
            resources.ApplyResources(this.label_effective_duration_unit, "label_effective_duration_unit");
            this.label_effective_duration_unit.Name = "label_effective_duration_unit";
            // 
            // checkBox_error
            // 
            resources.ApplyResources(this.checkBox_error, "checkBox_error");
            this.checkBox_error.Name = "checkBox_error";
            this.checkBox_error.UseVisualStyleBackColor = true;
            this.checkBox_error.CheckedChanged += new System.EventHandler(this.checkBox_error_CheckedChanged);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label_pulse_time);
            this.panel1.Controls.Add(this.numericUpDown_pulse_time);
            this.panel1.Controls.Add(this.label_pulse_time_unit);
            this.panel1.Controls.Add(this.label_effective_duration);
            this.panel1.Controls.Add(this.numericUpDown_effective_duration);
            this.panel1.Controls.Add(this.label_effective_duration_unit);
            this.panel1.Controls.Add(this.checkBox_error);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Name = "panel1";
            // 
            // Reset
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "Reset";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Reset_Closing);
            this.Load += new System.EventHandler(this.Reset_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pulse_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_effective_duration)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_pulse_time;
        private System.Windows.Forms.NumericUpDown numericUpDown_pulse_time;
        private System.Windows.Forms.Label label_pulse_time_unit;
        private System.Windows.Forms.Label label_effective_duration;
        private System.Windows.Forms.NumericUpDown numericUpDown_effective_duration;
        private System.Windows.Forms.Label label_effective_duration_unit;
        private System.Windows.Forms.CheckBox checkBox_error;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        public int change;
        public ResetAttributes m_currresetAttributes;
    }
}
