namespace PrideTro
{
    partial class SingleES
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleES));
            this.checkBox_test_output = new System.Windows.Forms.CheckBox();
            this.label_current_test_period = new System.Windows.Forms.Label();
            this.label_optimum_test_period = new System.Windows.Forms.Label();
            this.comboBox_current_test_period = new System.Windows.Forms.ComboBox();
            this.label_200 = new System.Windows.Forms.Label();
            this.label_current_test_interval = new System.Windows.Forms.Label();
            this.comboBox_current_test_interval = new System.Windows.Forms.ComboBox();
            this.label_optimum_test_interval = new System.Windows.Forms.Label();
            this.label_1 = new System.Windows.Forms.Label();
            this.button_best_value = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label_unit1 = new System.Windows.Forms.Label();
            this.label_unit2 = new System.Windows.Forms.Label();
            this.comboBox_test_output_main = new System.Windows.Forms.ComboBox();
            this.label_test_output = new System.Windows.Forms.Label();
            this.checkBox_OFF_ON = new System.Windows.Forms.CheckBox();
            this.checkBox_ON_OFF = new System.Windows.Forms.CheckBox();
            this.radioButton_IO_module = new System.Windows.Forms.RadioButton();
            this.radioButton_main_module = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_newname = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_test_output
            // 
            resources.ApplyResources(this.checkBox_test_output, "checkBox_test_output");
            this.checkBox_test_output.Name = "checkBox_test_output";
            this.checkBox_test_output.UseVisualStyleBackColor = true;
            this.checkBox_test_output.CheckedChanged += new System.EventHandler(this.checkBox_test_output_CheckedChanged);
            // 
            // label_current_test_period
            // 
            resources.ApplyResources(this.label_current_test_period, "label_current_test_period");
            this.label_current_test_period.Name = "label_current_test_period";
            // 
            // label_optimum_test_period
            // 
            resources.ApplyResources(this.label_optimum_test_period, "label_optimum_test_period");
            this.label_optimum_test_period.Name = "label_optimum_test_period";
            // 
            // comboBox_current_test_period
            // 
            this.comboBox_current_test_period.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_current_test_period.FormattingEnabled = true;
            this.comboBox_current_test_period.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_period.Items"),
            resources.GetString("comboBox_current_test_period.Items1"),
            resources.GetString("comboBox_current_test_period.Items2"),
            resources.GetString("comboBox_current_test_period.Items3"),
            resources.GetString("comboBox_current_test_period.Items4"),
            resources.GetString("comboBox_current_test_period.Items5")});
            resources.ApplyResources(this.comboBox_current_test_period, "comboBox_current_test_period");
            this.comboBox_current_test_period.Name = "comboBox_current_test_period";
            this.comboBox_current_test_period.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_period_SelectedIndexChanged);
            // 
            // label_200
            // 
            resources.ApplyResources(this.label_200, "label_200");
            this.label_200.Name = "label_200";
            // 
            // label_current_test_interval
            // 
            resources.ApplyResources(this.label_current_test_interval, "label_current_test_interval");
            this.label_current_test_interval.Name = "label_current_test_interval";
            // 
            // comboBox_current_test_interval
            // 
            this.comboBox_current_test_interval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            resources.ApplyResources(this.comboBox_current_test_interval, "comboBox_current_test_interval");
            this.comboBox_current_test_interval.Name = "comboBox_current_test_interval";
            this.comboBox_current_test_interval.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_interval_SelectedIndexChanged);
            // 
            // label_optimum_test_interval
            // 
            resources.ApplyResources(this.label_optimum_test_interval, "label_optimum_test_interval");
            this.label_optimum_test_interval.Name = "label_optimum_test_interval";
            // 
            // label_1
            // 
            resources.ApplyResources(this.label_1, "label_1");
            this.label_1.Name = "label_1";
            // 
            // button_best_value
            // 
            resources.ApplyResources(this.button_best_value, "button_best_value");
            this.button_best_value.Name = "button_best_value";
            this.button_best_value.UseVisualStyleBackColor = true;
            this.button_best_value.Click += new System.EventHandler(this.button_best_value_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // label_unit1
            // 
            resources.ApplyResources(this.label_unit1, "label_unit1");
            this.label_unit1.Name = "label_unit1";
            // 
            // label_unit2
            // 
            resources.ApplyResources(this.label_unit2, "label_unit2");
            this.label_unit2.Name = "label_unit2";
            // 
            // comboBox_test_output_main
            // 
            this.comboBox_test_output_main.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_test_output_main.FormattingEnabled = true;
            this.comboBox_test_output_main.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output_main.Items"),
            resources.GetString("comboBox_test_output_main.Items1"),
            resources.GetString("comboBox_test_output_main.Items2"),
            resources.GetString("comboBox_test_output_main.Items3")});
            resources.ApplyResources(this.comboBox_test_output_main, "comboBox_test_output_main");
            this.comboBox_test_output_main.Name = "comboBox_test_output_main";
            this.comboBox_test_output_main.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main_SelectedIndexChanged);
            // 
            // label_test_output
            // 
            resources.ApplyResources(this.label_test_output, "label_test_output");
            this.label_test_output.Name = "label_test_output";
            // 
            // checkBox_OFF_ON
            // 
            resources.ApplyResources(this.checkBox_OFF_ON, "checkBox_OFF_ON");
            this.checkBox_OFF_ON.Name = "checkBox_OFF_ON";
            this.checkBox_OFF_ON.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_CheckedChanged);
            // 
            // checkBox_ON_OFF
            // 
            resources.ApplyResources(this.checkBox_ON_OFF, "checkBox_ON_OFF");
            this.checkBox_ON_OFF.Name = "checkBox_ON_OFF";
            this.checkBox_ON_OFF.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_CheckedChanged);
            // 
            // radioButton_IO_module
            // 
            resources.ApplyResources(this.radioButton_IO_module, "radioButton_IO_module");
            this.radioButton_IO_module.Name = "radioButton_IO_module";
            this.radioButton_IO_module.UseVisualStyleBackColor = true;
            this.radioButton_IO_module.CheckedChanged += new System.EventHandler(this.radioButton_IO_module_CheckedChanged);
            // 
            // radioButton_main_module
            // 
            resources.ApplyResources(this.radioButton_main_module, "radioButton_main_module");
            this.radioButton_main_module.Name = "radioButton_main_module";
            this.radioButton_main_module.UseVisualStyleBackColor = true;
            this.radioButton_main_module.CheckedChanged += new System.EventHandler(this.radioButton_main_module_CheckedChanged);
            // 
            // panel1
            // 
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
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // textBox_newname
            // 
            resources.ApplyResources(this.textBox_newname, "textBox_newname");
            this.textBox_newname.Name = "textBox_newname";
            this.textBox_newname.TextChanged += new System.EventHandler(this.textBox_newname_TextChanged);
            this.textBox_newname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname_KeyPress);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // checkBox_safety_element
            // 
            resources.ApplyResources(this.checkBox_safety_element, "checkBox_safety_element");
            this.checkBox_safety_element.Name = "checkBox_safety_element";
            this.checkBox_safety_element.UseVisualStyleBackColor = true;
            this.checkBox_safety_element.CheckedChanged += new System.EventHandler(this.checkBox_safety_element_CheckedChanged);
            // 
            // SingleES
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "SingleES";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.singleES_Closing);
            this.Load += new System.EventHandler(this.singleES_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox checkBox_test_output;
        private System.Windows.Forms.Label label_current_test_period;
        private System.Windows.Forms.Label label_optimum_test_period;
        private System.Windows.Forms.ComboBox comboBox_current_test_period;
        private System.Windows.Forms.Label label_200;
        private System.Windows.Forms.Label label_current_test_interval;
        private System.Windows.Forms.ComboBox comboBox_current_test_interval;
        private System.Windows.Forms.Label label_optimum_test_interval;
        private System.Windows.Forms.Label label_1;
        private System.Windows.Forms.Button button_best_value;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label_unit1;
        private System.Windows.Forms.Label label_unit2;
        private System.Windows.Forms.ComboBox comboBox_test_output_main;
        private System.Windows.Forms.Label label_test_output;
        private System.Windows.Forms.CheckBox checkBox_OFF_ON;
        private System.Windows.Forms.CheckBox checkBox_ON_OFF;
        private System.Windows.Forms.RadioButton radioButton_IO_module;
        private System.Windows.Forms.RadioButton radioButton_main_module;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox_safety_element;
        private System.Windows.Forms.TextBox textBox_newname;
        private System.Windows.Forms.Label label5;
    }
}
