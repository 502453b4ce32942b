namespace PrideTro {
    partial class DoubleES {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoubleES));
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_best_value = new System.Windows.Forms.Button();
            this.label_1ms = new System.Windows.Forms.Label();
            this.label_optimum_test_interval = new System.Windows.Forms.Label();
            this.comboBox_current_test_interval = new System.Windows.Forms.ComboBox();
            this.label_current_test_interval = new System.Windows.Forms.Label();
            this.label_200ms = new System.Windows.Forms.Label();
            this.comboBox_current_test_period = new System.Windows.Forms.ComboBox();
            this.label_optimum_test_period = new System.Windows.Forms.Label();
            this.label_current_test_period = new System.Windows.Forms.Label();
            this.checkBox_test_output = new System.Windows.Forms.CheckBox();
            this.comboBox_current_test_interval1 = new System.Windows.Forms.ComboBox();
            this.comboBox_current_test_period1 = new System.Windows.Forms.ComboBox();
            this.label_1 = new System.Windows.Forms.Label();
            this.label_200 = new System.Windows.Forms.Label();
            this.label_unit2 = new System.Windows.Forms.Label();
            this.label_unit1 = new System.Windows.Forms.Label();
            this.label_test_output = new System.Windows.Forms.Label();
            this.comboBox_test_output = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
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
            // button_best_value
            // 
            resources.ApplyResources(this.button_best_value, "button_best_value");
            this.button_best_value.Name = "button_best_value";
            this.button_best_value.UseVisualStyleBackColor = true;
            this.button_best_value.Click += new System.EventHandler(this.button_best_value_Click);
            // 
            // label_1ms
            // 
            resources.ApplyResources(this.label_1ms, "label_1ms");
            this.label_1ms.Name = "label_1ms";
            // 
            // label_optimum_test_interval
            // 
            resources.ApplyResources(this.label_optimum_test_interval, "label_optimum_test_interval");
            this.label_optimum_test_interval.Name = "label_optimum_test_interval";
            // 
            // comboBox_current_test_interval
            // 
            resources.ApplyResources(this.comboBox_current_test_interval, "comboBox_current_test_interval");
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
            this.comboBox_current_test_interval.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_interval_SelectedIndexChanged);
            // 
            // label_current_test_interval
            // 
            resources.ApplyResources(this.label_current_test_interval, "label_current_test_interval");
            this.label_current_test_interval.Name = "label_current_test_interval";
            // 
            // label_200ms
            // 
            resources.ApplyResources(this.label_200ms, "label_200ms");
            this.label_200ms.Name = "label_200ms";
            // 
            // comboBox_current_test_period
            // 
            resources.ApplyResources(this.comboBox_current_test_period, "comboBox_current_test_period");
            this.comboBox_current_test_period.FormattingEnabled = true;
            this.comboBox_current_test_period.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_period.Items"),
            resources.GetString("comboBox_current_test_period.Items1"),
            resources.GetString("comboBox_current_test_period.Items2"),
            resources.GetString("comboBox_current_test_period.Items3"),
            resources.GetString("comboBox_current_test_period.Items4"),
            resources.GetString("comboBox_current_test_period.Items5")});
            this.comboBox_current_test_period.Name = "comboBox_current_test_period";
            this.comboBox_current_test_period.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_period_SelectedIndexChanged);
            // 
            // label_optimum_test_period
            // 
            resources.ApplyResources(this.label_optimum_test_period, "label_optimum_test_period");
            this.label_optimum_test_period.Name = "label_optimum_test_period";
            // 
            // label_current_test_period
            // 
            resources.ApplyResources(this.label_current_test_period, "label_current_test_period");
            this.label_current_test_period.Name = "label_current_test_period";
            // 
            // checkBox_test_output
            // 
            resources.ApplyResources(this.checkBox_test_output, "checkBox_test_output");
            this.checkBox_test_output.Checked = true;
            this.checkBox_test_output.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_test_output.Name = "checkBox_test_output";
            this.checkBox_test_output.UseVisualStyleBackColor = true;
            this.checkBox_test_output.CheckedChanged += new System.EventHandler(this.checkBox_test_output_CheckedChanged);
            // 
            // comboBox_current_test_interval1
            // 
            resources.ApplyResources(this.comboBox_current_test_interval1, "comboBox_current_test_interval1");
            this.comboBox_current_test_interval1.FormattingEnabled = true;
            this.comboBox_current_test_interval1.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_interval1.Items"),
            resources.GetString("comboBox_current_test_interval1.Items1"),
            resources.GetString("comboBox_current_test_interval1.Items2"),
            resources.GetString("comboBox_current_test_interval1.Items3"),
            resources.GetString("comboBox_current_test_interval1.Items4"),
            resources.GetString("comboBox_current_test_interval1.Items5"),
            resources.GetString("comboBox_current_test_interval1.Items6"),
            resources.GetString("comboBox_current_test_interval1.Items7"),
            resources.GetString("comboBox_current_test_interval1.Items8"),
            resources.GetString("comboBox_current_test_interval1.Items9"),
            resources.GetString("comboBox_current_test_interval1.Items10"),
            resources.GetString("comboBox_current_test_interval1.Items11"),
            resources.GetString("comboBox_current_test_interval1.Items12"),
            resources.GetString("comboBox_current_test_interval1.Items13"),
            resources.GetString("comboBox_current_test_interval1.Items14"),
            resources.GetString("comboBox_current_test_interval1.Items15"),
            resources.GetString("comboBox_current_test_interval1.Items16"),
            resources.GetString("comboBox_current_test_interval1.Items17"),
            resources.GetString("comboBox_current_test_interval1.Items18"),
            resources.GetString("comboBox_current_test_interval1.Items19"),
            resources.GetString("comboBox_current_test_interval1.Items20"),
            resources.GetString("comboBox_current_test_interval1.Items21"),
            resources.GetString("comboBox_current_test_interval1.Items22"),
            resources.GetString("comboBox_current_test_interval1.Items23"),
            resources.GetString("comboBox_current_test_interval1.Items24"),
            resources.GetString("comboBox_current_test_interval1.Items25")});
            this.comboBox_current_test_interval1.Name = "comboBox_current_test_interval1";
            this.comboBox_current_test_interval1.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_interval1_SelectedIndexChanged);
            // 
            // comboBox_current_test_period1
            // 
            resources.ApplyResources(this.comboBox_current_test_period1, "comboBox_current_test_period1");
            this.comboBox_current_test_period1.FormattingEnabled = true;
            this.comboBox_current_test_period1.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_period1.Items"),
            resources.GetString("comboBox_current_test_period1.Items1"),
            resources.GetString("comboBox_current_test_period1.Items2"),
            resources.GetString("comboBox_current_test_period1.Items3"),
            resources.GetString("comboBox_current_test_period1.Items4"),
            resources.GetString("comboBox_current_test_period1.Items5")});
            this.comboBox_current_test_period1.Name = "comboBox_current_test_period1";
            this.comboBox_current_test_period1.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_period1_SelectedIndexChanged);
            // 
            // label_1
            // 
            resources.ApplyResources(this.label_1, "label_1");
            this.label_1.Name = "label_1";
            // 
            // label_200
            // 
            resources.ApplyResources(this.label_200, "label_200");
            this.label_200.Name = "label_200";
            // 
            // label_unit2
            // 
            resources.ApplyResources(this.label_unit2, "label_unit2");
            this.label_unit2.Name = "label_unit2";
            // 
            // label_unit1
            // 
            resources.ApplyResources(this.label_unit1, "label_unit1");
            this.label_unit1.Name = "label_unit1";
            // 
            // label_test_output
            // 
            resources.ApplyResources(this.label_test_output, "label_test_output");
            this.label_test_output.Name = "label_test_output";
            // 
            // comboBox_test_output
            // 
            resources.ApplyResources(this.comboBox_test_output, "comboBox_test_output");
            this.comboBox_test_output.FormattingEnabled = true;
            this.comboBox_test_output.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output.Items"),
            resources.GetString("comboBox_test_output.Items1")});
            this.comboBox_test_output.Name = "comboBox_test_output";
            this.comboBox_test_output.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_SelectedIndexChanged);
            // 
            // DoubleES
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.label_test_output);
            this.Controls.Add(this.comboBox_test_output);
            this.Controls.Add(this.label_unit2);
            this.Controls.Add(this.label_unit1);
            this.Controls.Add(this.label_1);
            this.Controls.Add(this.label_200);
            this.Controls.Add(this.comboBox_current_test_interval1);
            this.Controls.Add(this.comboBox_current_test_period1);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_best_value);
            this.Controls.Add(this.label_1ms);
            this.Controls.Add(this.label_optimum_test_interval);
            this.Controls.Add(this.comboBox_current_test_interval);
            this.Controls.Add(this.label_current_test_interval);
            this.Controls.Add(this.label_200ms);
            this.Controls.Add(this.comboBox_current_test_period);
            this.Controls.Add(this.label_optimum_test_period);
            this.Controls.Add(this.label_current_test_period);
            this.Controls.Add(this.checkBox_test_output);
            this.Name = "DoubleES";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.doubleES_Closing);
            this.Load += new System.EventHandler(this.doubleES_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_best_value;
        private System.Windows.Forms.Label label_1ms;
        private System.Windows.Forms.Label label_optimum_test_interval;
        private System.Windows.Forms.ComboBox comboBox_current_test_interval;
        private System.Windows.Forms.Label label_current_test_interval;
        private System.Windows.Forms.Label label_200ms;
        private System.Windows.Forms.ComboBox comboBox_current_test_period;
        private System.Windows.Forms.Label label_optimum_test_period;
        private System.Windows.Forms.Label label_current_test_period;
        private System.Windows.Forms.CheckBox checkBox_test_output;
        private System.Windows.Forms.ComboBox comboBox_current_test_interval1;
        private System.Windows.Forms.ComboBox comboBox_current_test_period1;
        private System.Windows.Forms.Label label_1;
        private System.Windows.Forms.Label label_200;
        private System.Windows.Forms.Label label_unit2;
        private System.Windows.Forms.Label label_unit1;
        private System.Windows.Forms.Label label_test_output;
        private System.Windows.Forms.ComboBox comboBox_test_output;
    }
}
