namespace PrideTro
{
    partial class Shield_1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Shield_1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_newname = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.radioButton_main_module = new System.Windows.Forms.RadioButton();
            this.radioButton_IO_module = new System.Windows.Forms.RadioButton();
            this.button_ok = new System.Windows.Forms.Button();
            this.comboBox_test_output = new System.Windows.Forms.ComboBox();
            this.checkBox_ON_OFF = new System.Windows.Forms.CheckBox();
            this.checkBox_OFF_ON = new System.Windows.Forms.CheckBox();
            this.label_test_output = new System.Windows.Forms.Label();
            this.checkBox_test_output = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.textBox_newname);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.checkBox_safety_element);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.radioButton_main_module);
            this.panel1.Controls.Add(this.radioButton_IO_module);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.comboBox_test_output);
            this.panel1.Controls.Add(this.checkBox_ON_OFF);
            this.panel1.Controls.Add(this.checkBox_OFF_ON);
            this.panel1.Controls.Add(this.label_test_output);
            this.panel1.Controls.Add(this.checkBox_test_output);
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
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // radioButton_main_module
            // 
            resources.ApplyResources(this.radioButton_main_module, "radioButton_main_module");
            this.radioButton_main_module.Name = "radioButton_main_module";
            this.radioButton_main_module.UseVisualStyleBackColor = true;
            this.radioButton_main_module.CheckedChanged += new System.EventHandler(this.radioButton_main_module_CheckedChanged);
            // 
            // radioButton_IO_module
            // 
            resources.ApplyResources(this.radioButton_IO_module, "radioButton_IO_module");
            this.radioButton_IO_module.Name = "radioButton_IO_module";
            this.radioButton_IO_module.UseVisualStyleBackColor = true;
            this.radioButton_IO_module.CheckedChanged += new System.EventHandler(this.radioButton_IO_module_CheckedChanged);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // comboBox_test_output
            // 
            resources.ApplyResources(this.comboBox_test_output, "comboBox_test_output");
            this.comboBox_test_output.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_test_output.FormattingEnabled = true;
            this.comboBox_test_output.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output.Items"),
            resources.GetString("comboBox_test_output.Items1"),
            resources.GetString("comboBox_test_output.Items2"),
            resources.GetString("comboBox_test_output.Items3")});
            this.comboBox_test_output.Name = "comboBox_test_output";
            this.comboBox_test_output.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_SelectedIndexChanged);
            // 
            // checkBox_ON_OFF
            // 
            resources.ApplyResources(this.checkBox_ON_OFF, "checkBox_ON_OFF");
            this.checkBox_ON_OFF.Name = "checkBox_ON_OFF";
            this.checkBox_ON_OFF.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_CheckedChanged);
            // 
            // checkBox_OFF_ON
            // 
            resources.ApplyResources(this.checkBox_OFF_ON, "checkBox_OFF_ON");
            this.checkBox_OFF_ON.Name = "checkBox_OFF_ON";
            this.checkBox_OFF_ON.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_CheckedChanged);
            // 
            // label_test_output
            // 
            resources.ApplyResources(this.label_test_output, "label_test_output");
            this.label_test_output.Name = "label_test_output";
            // 
            // checkBox_test_output
            // 
            resources.ApplyResources(this.checkBox_test_output, "checkBox_test_output");
            this.checkBox_test_output.Name = "checkBox_test_output";
            this.checkBox_test_output.UseVisualStyleBackColor = true;
            this.checkBox_test_output.CheckedChanged += new System.EventHandler(this.checkBox_test_output_CheckedChanged);
            // 
            // Shield_1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Shield_1";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Shield_1_Closing);
            this.Load += new System.EventHandler(this.Shield_1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_main_module;
        private System.Windows.Forms.RadioButton radioButton_IO_module;
        private System.Windows.Forms.ComboBox comboBox_test_output;
        private System.Windows.Forms.CheckBox checkBox_ON_OFF;
        private System.Windows.Forms.CheckBox checkBox_OFF_ON;
        private System.Windows.Forms.Label label_test_output;
        private System.Windows.Forms.CheckBox checkBox_test_output;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.CheckBox checkBox_safety_element;
        private System.Windows.Forms.TextBox textBox_newname;
        private System.Windows.Forms.Label label5;
    }
}
