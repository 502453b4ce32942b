namespace PrideTro
{
	partial class DoubleCSCN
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoubleCSCN));
			this.button_cancel = new System.Windows.Forms.Button();
			this.button_ok = new System.Windows.Forms.Button();
			this.label_remark1 = new System.Windows.Forms.Label();
			this.label_unit1 = new System.Windows.Forms.Label();
			this.label_value1 = new System.Windows.Forms.Label();
			this.label_multiply1 = new System.Windows.Forms.Label();
			this.numericUpDown_difference_time = new System.Windows.Forms.NumericUpDown();
			this.label_difference_time = new System.Windows.Forms.Label();
			this.radioButton_IO_module = new System.Windows.Forms.RadioButton();
			this.radioButton_main_module = new System.Windows.Forms.RadioButton();
			this.comboBox_test_output_main2 = new System.Windows.Forms.ComboBox();
			this.comboBox_test_output_main1 = new System.Windows.Forms.ComboBox();
			this.label_test_output2 = new System.Windows.Forms.Label();
			this.label_test_output1 = new System.Windows.Forms.Label();
			this.checkBox_test_output = new System.Windows.Forms.CheckBox();
			this.checkBox_OFF_ON = new System.Windows.Forms.CheckBox();
			this.checkBox_ON_OFF = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.textBox_newname = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time)).BeginInit();
			this.panel1.SuspendLayout();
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
			this.button_ok.Name = "button_ok";
			this.button_ok.UseVisualStyleBackColor = true;
			this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
			// 
			// label_remark1
			// 
			resources.ApplyResources(this.label_remark1, "label_remark1");
			this.label_remark1.ForeColor = System.Drawing.Color.DimGray;
			this.label_remark1.Name = "label_remark1";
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
			// numericUpDown_difference_time
			// 
			resources.ApplyResources(this.numericUpDown_difference_time, "numericUpDown_difference_time");
			this.numericUpDown_difference_time.Maximum = new decimal(new int[] {
			300,
			0,
			0,
			0});
			this.numericUpDown_difference_time.Name = "numericUpDown_difference_time";
			this.numericUpDown_difference_time.ValueChanged += new System.EventHandler(this.numericUpDown_difference_time_ValueChanged);
			this.numericUpDown_difference_time.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_difference_time_KeyUp);
			// 
			// label_difference_time
			// 
			resources.ApplyResources(this.label_difference_time, "label_difference_time");
			this.label_difference_time.Name = "label_difference_time";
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
			// comboBox_test_output_main2
			// 
			resources.ApplyResources(this.comboBox_test_output_main2, "comboBox_test_output_main2");
			this.comboBox_test_output_main2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_test_output_main2.FormattingEnabled = true;
			this.comboBox_test_output_main2.Items.AddRange(new object[] {
			resources.GetString("comboBox_test_output_main2.Items"),
			resources.GetString("comboBox_test_output_main2.Items1"),
			resources.GetString("comboBox_test_output_main2.Items2")});
			this.comboBox_test_output_main2.Name = "comboBox_test_output_main2";
			this.comboBox_test_output_main2.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main2_SelectedIndexChanged);
			// 
			// comboBox_test_output_main1
			// 
			resources.ApplyResources(this.comboBox_test_output_main1, "comboBox_test_output_main1");
			this.comboBox_test_output_main1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_test_output_main1.FormattingEnabled = true;
			this.comboBox_test_output_main1.Items.AddRange(new object[] {
			resources.GetString("comboBox_test_output_main1.Items"),
			resources.GetString("comboBox_test_output_main1.Items1"),
			resources.GetString("comboBox_test_output_main1.Items2"),
			resources.GetString("comboBox_test_output_main1.Items3")});
			this.comboBox_test_output_main1.Name = "comboBox_test_output_main1";
			this.comboBox_test_output_main1.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main1_SelectedIndexChanged);
			// 
			// label_test_output2
			// 
			resources.ApplyResources(this.label_test_output2, "label_test_output2");
			this.label_test_output2.Name = "label_test_output2";
			// 
			// label_test_output1
			// 
			resources.ApplyResources(this.label_test_output1, "label_test_output1");
			this.label_test_output1.Name = "label_test_output1";
			// 
			// checkBox_test_output
			// 
			resources.ApplyResources(this.checkBox_test_output, "checkBox_test_output");
			this.checkBox_test_output.Name = "checkBox_test_output";
			this.checkBox_test_output.UseVisualStyleBackColor = true;
			this.checkBox_test_output.CheckedChanged += new System.EventHandler(this.checkBox_test_output_CheckedChanged);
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
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.textBox_newname);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.checkBox_safety_element);
			this.panel1.Controls.Add(this.label_value1);
			this.panel1.Controls.Add(this.button_cancel);
			this.panel1.Controls.Add(this.checkBox_ON_OFF);
			this.panel1.Controls.Add(this.button_ok);
			this.panel1.Controls.Add(this.checkBox_OFF_ON);
			this.panel1.Controls.Add(this.label_remark1);
			this.panel1.Controls.Add(this.checkBox_test_output);
			this.panel1.Controls.Add(this.label_unit1);
			this.panel1.Controls.Add(this.label_test_output1);
			this.panel1.Controls.Add(this.label_test_output2);
			this.panel1.Controls.Add(this.label_multiply1);
			this.panel1.Controls.Add(this.comboBox_test_output_main1);
			this.panel1.Controls.Add(this.numericUpDown_difference_time);
			this.panel1.Controls.Add(this.comboBox_test_output_main2);
			this.panel1.Controls.Add(this.label_difference_time);
			this.panel1.Controls.Add(this.radioButton_main_module);
			this.panel1.Controls.Add(this.radioButton_IO_module);
			this.panel1.Name = "panel1";
			// 
			// textBox_newname
			// 
			resources.ApplyResources(this.textBox_newname, "textBox_newname");
			this.textBox_newname.Name = "textBox_newname";
			this.textBox_newname.TextChanged += new System.EventHandler(this.textBox_newname_TextChanged);
			this.textBox_newname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname_KeyPress);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// checkBox_safety_element
			// 
			resources.ApplyResources(this.checkBox_safety_element, "checkBox_safety_element");
			this.checkBox_safety_element.Name = "checkBox_safety_element";
			this.checkBox_safety_element.UseVisualStyleBackColor = true;
			this.checkBox_safety_element.CheckedChanged += new System.EventHandler(this.checkBox_safety_element_CheckedChanged);
			// 
			// DoubleCSCN
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_cancel;
			this.Controls.Add(this.panel1);
			this.Name = "DoubleCSCN";
			this.ShowIcon = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.doubleCSCN_Closing);
			this.Load += new System.EventHandler(this.doubleCSCN_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.Button button_ok;
		private System.Windows.Forms.Label label_remark1;
		private System.Windows.Forms.Label label_unit1;
		private System.Windows.Forms.Label label_value1;
		private System.Windows.Forms.Label label_multiply1;
		private System.Windows.Forms.NumericUpDown numericUpDown_difference_time;
		private System.Windows.Forms.Label label_difference_time;
		private System.Windows.Forms.RadioButton radioButton_IO_module;
		private System.Windows.Forms.RadioButton radioButton_main_module;
		private System.Windows.Forms.ComboBox comboBox_test_output_main2;
		private System.Windows.Forms.ComboBox comboBox_test_output_main1;
		private System.Windows.Forms.Label label_test_output2;
		private System.Windows.Forms.Label label_test_output1;
		private System.Windows.Forms.CheckBox checkBox_test_output;
		private System.Windows.Forms.CheckBox checkBox_OFF_ON;
		private System.Windows.Forms.CheckBox checkBox_ON_OFF;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox checkBox_safety_element;
		private System.Windows.Forms.TextBox textBox_newname;
		private System.Windows.Forms.Label label3;
	}
}
