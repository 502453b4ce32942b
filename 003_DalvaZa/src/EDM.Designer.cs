namespace DalvaZa
{
    partial class EDM
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EDM));
            this.label_unit = new System.Windows.Forms.Label();
            this.label_value = new System.Windows.Forms.Label();
            this.label_multiply2 = new System.Windows.Forms.Label();
            this.numericUpDown_feedback_delay = new System.Windows.Forms.NumericUpDown();
            this.label_feedback_delay = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_falut_monitoring = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_feedback_delay)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_unit
            // 
            resources.ApplyResources(this.label_unit, "label_unit");
            this.label_unit.Name = "label_unit";
            // 
            // label_value
            // 
            resources.ApplyResources(this.label_value, "label_value");
            this.label_value.Name = "label_value";
            // 
            // label_multiply2
            // 
            resources.ApplyResources(this.label_multiply2, "label_multiply2");
            this.label_multiply2.Name = "label_multiply2";
            // 
            // numericUpDown_feedback_delay
            // 
            resources.ApplyResources(this.numericUpDown_feedback_delay, "numericUpDown_feedback_delay");
            this.numericUpDown_feedback_delay.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numericUpDown_feedback_delay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_feedback_delay.Name = "numericUpDown_feedback_delay";
            this.numericUpDown_feedback_delay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_feedback_delay.ValueChanged += new System.EventHandler(this.numericUpDown_feedback_delay_ValueChanged);
            this.numericUpDown_feedback_delay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_feedback_delay_KeyUp);
            // 
            // label_feedback_delay
            // 
            resources.ApplyResources(this.label_feedback_delay, "label_feedback_delay");
            this.label_feedback_delay.Name = "label_feedback_delay";
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.checkBox_falut_monitoring);
            this.panel1.Controls.Add(this.label_unit);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.label_feedback_delay);
            this.panel1.Controls.Add(this.numericUpDown_feedback_delay);
            this.panel1.Controls.Add(this.label_multiply2);
            this.panel1.Controls.Add(this.label_value);
            this.panel1.Name = "panel1";
            // 
            // checkBox_falut_monitoring
            // 
            resources.ApplyResources(this.checkBox_falut_monitoring, "checkBox_falut_monitoring");
            this.checkBox_falut_monitoring.Name = "checkBox_falut_monitoring";
            this.checkBox_falut_monitoring.UseVisualStyleBackColor = true;
            this.checkBox_falut_monitoring.CheckedChanged += new System.EventHandler(this.checkBox_falut_monitoring_CheckedChanged);
            // 
            // EDM
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "EDM";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EDM_Closing);
            this.Load += new System.EventHandler(this.EDM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_feedback_delay)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_unit;
        private System.Windows.Forms.Label label_value;
        private System.Windows.Forms.Label label_multiply2;
        private System.Windows.Forms.NumericUpDown numericUpDown_feedback_delay;
        private System.Windows.Forms.Label label_feedback_delay;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox_falut_monitoring;
    }
}
