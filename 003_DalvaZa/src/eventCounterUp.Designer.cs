namespace DalvaZa
{
    partial class eventCounterUp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eventCounterUp));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.comboBox_pulse_time = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_pulse_time = new System.Windows.Forms.Label();
            this.label_overflow_value = new System.Windows.Forms.Label();
            this.numericUpDown_overflow_value = new System.Windows.Forms.NumericUpDown();
            this.label_reset_mode = new System.Windows.Forms.Label();
            this.radioButton_hand_reset = new System.Windows.Forms.RadioButton();
            this.radioButton_automatic_reset = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_overflow_value)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.comboBox_pulse_time);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label_pulse_time);
            this.panel1.Controls.Add(this.label_overflow_value);
            this.panel1.Controls.Add(this.numericUpDown_overflow_value);
            this.panel1.Controls.Add(this.label_reset_mode);
            this.panel1.Controls.Add(this.radioButton_hand_reset);
            this.panel1.Controls.Add(this.radioButton_automatic_reset);
            this.panel1.Name = "panel1";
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
            // comboBox_pulse_time
            // 
            resources.ApplyResources(this.comboBox_pulse_time, "comboBox_pulse_time");
            this.comboBox_pulse_time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_pulse_time.FormattingEnabled = true;
            this.comboBox_pulse_time.Items.AddRange(new object[] {
            resources.GetString("comboBox_pulse_time.Items"),
            resources.GetString("comboBox_pulse_time.Items1")});
            this.comboBox_pulse_time.Name = "comboBox_pulse_time";
            this.comboBox_pulse_time.SelectedIndexChanged += new System.EventHandler(this.comboBox_pulse_time_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label_pulse_time
            // 
            resources.ApplyResources(this.label_pulse_time, "label_pulse_time");
            this.label_pulse_time.Name = "label_pulse_time";
            // 
            // label_overflow_value
            // 
            resources.ApplyResources(this.label_overflow_value, "label_overflow_value");
            this.label_overflow_value.Name = "label_overflow_value";
            // 
            // numericUpDown_overflow_value
            // 
            resources.ApplyResources(this.numericUpDown_overflow_value, "numericUpDown_overflow_value");
            this.numericUpDown_overflow_value.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_overflow_value.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_overflow_value.Name = "numericUpDown_overflow_value";
            this.numericUpDown_overflow_value.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_overflow_value.ValueChanged += new System.EventHandler(this.numericUpDown_overflow_value_ValueChanged);
            // 
            // label_reset_mode
            // 
            resources.ApplyResources(this.label_reset_mode, "label_reset_mode");
            this.label_reset_mode.Name = "label_reset_mode";
            // 
            // radioButton_hand_reset
            // 
            resources.ApplyResources(this.radioButton_hand_reset, "radioButton_hand_reset");
            this.radioButton_hand_reset.Name = "radioButton_hand_reset";
            this.radioButton_hand_reset.UseVisualStyleBackColor = true;
            this.radioButton_hand_reset.CheckedChanged += new System.EventHandler(this.radioButton_hand_reset_CheckedChanged);
            // 
            // radioButton_automatic_reset
            // 
            resources.ApplyResources(this.radioButton_automatic_reset, "radioButton_automatic_reset");
            this.radioButton_automatic_reset.Name = "radioButton_automatic_reset";
            this.radioButton_automatic_reset.UseVisualStyleBackColor = true;
            this.radioButton_automatic_reset.CheckedChanged += new System.EventHandler(this.radioButton_automatic_reset_CheckedChanged);
            // 
            // eventCounterUp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "eventCounterUp";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.eventCounterUp_FormClosing);
            this.Load += new System.EventHandler(this.eventCounterUp_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_overflow_value)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.ComboBox comboBox_pulse_time;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_pulse_time;
        private System.Windows.Forms.Label label_overflow_value;
        private System.Windows.Forms.NumericUpDown numericUpDown_overflow_value;
        private System.Windows.Forms.Label label_reset_mode;
        private System.Windows.Forms.RadioButton radioButton_hand_reset;
        private System.Windows.Forms.RadioButton radioButton_automatic_reset;
    }
}
