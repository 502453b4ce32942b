namespace DalvaZa
{
    partial class Es_monitoring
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Es_monitoring));
            this.label_input = new System.Windows.Forms.Label();
            this.comboBox_input = new System.Windows.Forms.ComboBox();
            this.label_difference_time = new System.Windows.Forms.Label();
            this.numericUpDown_difference_time = new System.Windows.Forms.NumericUpDown();
            this.label_multiply = new System.Windows.Forms.Label();
            this.label_value = new System.Windows.Forms.Label();
            this.label_unit = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.checkBox_error = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_fault_output = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_input
            // 
            resources.ApplyResources(this.label_input, "label_input");
            this.label_input.Name = "label_input";
            // 
            // comboBox_input
            // 
            resources.ApplyResources(this.comboBox_input, "comboBox_input");
            this.comboBox_input.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_input.FormattingEnabled = true;
            this.comboBox_input.Items.AddRange(new object[] {
            resources.GetString("comboBox_input.Items"),
            resources.GetString("comboBox_input.Items1"),
            resources.GetString("comboBox_input.Items2")});
            this.comboBox_input.Name = "comboBox_input";
            this.comboBox_input.SelectedIndexChanged += new System.EventHandler(this.comboBox_input_SelectedIndexChanged);
            // 
            // label_difference_time
            // 
            resources.ApplyResources(this.label_difference_time, "label_difference_time");
            this.label_difference_time.Name = "label_difference_time";
            // 
            // numericUpDown_difference_time
            // 
            resources.ApplyResources(this.numericUpDown_difference_time, "numericUpDown_difference_time");
            this.numericUpDown_difference_time.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDown_difference_time.Name = "numericUpDown_difference_time";
            this.numericUpDown_difference_time.ValueChanged += new System.EventHandler(this.numericUpDown_difference_time_ValueChanged);
            this.numericUpDown_difference_time.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_difference_time_KeyUp);
            // 
            // label_multiply
            // 
            resources.ApplyResources(this.label_multiply, "label_multiply");
            this.label_multiply.Name = "label_multiply";
            // 
            // label_value
            // 
            resources.ApplyResources(this.label_value, "label_value");
            this.label_value.Name = "label_value";
            // 
            // label_unit
            // 
            resources.ApplyResources(this.label_unit, "label_unit");
            this.label_unit.Name = "label_unit";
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
            // checkBox_error
            // 
            resources.ApplyResources(this.checkBox_error, "checkBox_error");
            this.checkBox_error.Name = "checkBox_error";
            this.checkBox_error.UseVisualStyleBackColor = true;
            this.checkBox_error.CheckedChanged += new System.EventHandler(this.checkBox_error_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.checkBox_fault_output);
            this.panel1.Controls.Add(this.comboBox_input);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.checkBox_error);
            this.panel1.Controls.Add(this.label_input);
            this.panel1.Controls.Add(this.label_difference_time);
            this.panel1.Controls.Add(this.numericUpDown_difference_time);
            this.panel1.Controls.Add(this.label_unit);
            this.panel1.Controls.Add(this.label_multiply);
            this.panel1.Controls.Add(this.label_value);
            this.panel1.Name = "panel1";
            // 
            // checkBox_fault_output
            // 
            resources.ApplyResources(this.checkBox_fault_output, "checkBox_fault_output");
            this.checkBox_fault_output.Name = "checkBox_fault_output";
            this.checkBox_fault_output.UseVisualStyleBackColor = true;
            this.checkBox_fault_output.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // Es_monitoring
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "Es_monitoring";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.es_monitoring_Closing);
            this.Load += new System.EventHandler(this.es_monitoring_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_input;
        private System.Windows.Forms.ComboBox comboBox_input;
        private System.Windows.Forms.Label label_difference_time;
        private System.Windows.Forms.NumericUpDown numericUpDown_difference_time;
        private System.Windows.Forms.Label label_multiply;
        private System.Windows.Forms.Label label_value;
        private System.Windows.Forms.Label label_unit;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.CheckBox checkBox_error;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox_fault_output;
    }
}
