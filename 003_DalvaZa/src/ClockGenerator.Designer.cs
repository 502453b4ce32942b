namespace DalvaZa
{
    partial class ClockGenerator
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClockGenerator));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_stop_condition = new System.Windows.Forms.Label();
            this.comboBox_stop_condition = new System.Windows.Forms.ComboBox();
            this.label_clock_period = new System.Windows.Forms.Label();
            this.numericUpDown_clock_period = new System.Windows.Forms.NumericUpDown();
            this.label_pulse_length = new System.Windows.Forms.Label();
            this.numericUpDown_pulse_length = new System.Windows.Forms.NumericUpDown();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_clock_period)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pulse_length)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_stop_condition
            // 
            resources.ApplyResources(this.label_stop_condition, "label_stop_condition");
            this.label_stop_condition.Name = "label_stop_condition";
            // 
            // comboBox_stop_condition
            // 
            resources.ApplyResources(this.comboBox_stop_condition, "comboBox_stop_condition");
            this.comboBox_stop_condition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_stop_condition.FormattingEnabled = true;
            this.comboBox_stop_condition.Items.AddRange(new object[] {
            resources.GetString("comboBox_stop_condition.Items"),
            resources.GetString("comboBox_stop_condition.Items1")});
            this.comboBox_stop_condition.Name = "comboBox_stop_condition";
            this.comboBox_stop_condition.SelectedIndexChanged += new System.EventHandler(this.comboBox_stop_condition_SelectedIndexChanged);
            // 
            // label_clock_period
            // 
            resources.ApplyResources(this.label_clock_period, "label_clock_period");
            this.label_clock_period.Name = "label_clock_period";
            // 
            // numericUpDown_clock_period
            // 
            resources.ApplyResources(this.numericUpDown_clock_period, "numericUpDown_clock_period");
            this.numericUpDown_clock_period.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_clock_period.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_clock_period.Name = "numericUpDown_clock_period";
            this.numericUpDown_clock_period.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_clock_period.ValueChanged += new System.EventHandler(this.numericUpDown_clock_period_ValueChanged);
            // 
            // label_pulse_length
            // 
            resources.ApplyResources(this.label_pulse_length, "label_pulse_length");
            this.label_pulse_length.Name = "label_pulse_length";
            // 
            // numericUpDown_pulse_length
            // 
            resources.ApplyResources(this.numericUpDown_pulse_length, "numericUpDown_pulse_length");
            this.numericUpDown_pulse_length.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_pulse_length.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pulse_length.Name = "numericUpDown_pulse_length";
            this.numericUpDown_pulse_length.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pulse_length.ValueChanged += new System.EventHandler(this.numericUpDown_pulse_length_ValueChanged);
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
            this.panel1.Controls.Add(this.label_stop_condition);
            this.panel1.Controls.Add(this.comboBox_stop_condition);
            this.panel1.Controls.Add(this.label_clock_period);
            this.panel1.Controls.Add(this.numericUpDown_clock_period);
            this.panel1.Controls.Add(this.label_pulse_length);
            this.panel1.Controls.Add(this.numericUpDown_pulse_length);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Name = "panel1";
            // 
            // ClockGenerator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "ClockGenerator";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClockGenerator_FormClosing);
            this.Load += new System.EventHandler(this.ClockGenerator_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_clock_period)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pulse_length)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_stop_condition;
        private System.Windows.Forms.ComboBox comboBox_stop_condition;
        private System.Windows.Forms.Label label_clock_period;
        private System.Windows.Forms.NumericUpDown numericUpDown_clock_period;
        private System.Windows.Forms.Label label_pulse_length;
        private System.Windows.Forms.NumericUpDown numericUpDown_pulse_length;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        public int change;
        public ClockGeneratorAttributes m_currAttributes;
    }
}
