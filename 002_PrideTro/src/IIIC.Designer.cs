namespace PrideTro
{
	partial class IIIC
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label_THC_left1;
		private System.Windows.Forms.CheckBox checkBox_ON_OFF_left1;
		private System.Windows.Forms.CheckBox checkBox_OFF_ON_left1;
		private System.Windows.Forms.CheckBox checkBox_test_output_left1;
		private System.Windows.Forms.Label label_test_output_left1;
		private System.Windows.Forms.ComboBox comboBox_test_output_main_left1;
		private System.Windows.Forms.Label label_current_test_period_left1;
		private System.Windows.Forms.ComboBox comboBox_current_test_period_left1;
		private System.Windows.Forms.Label label_current_test_interval_left1;
		private System.Windows.Forms.ComboBox comboBox_current_test_interval_left1;
		private System.Windows.Forms.Button button_best_value_left1;
		private System.Windows.Forms.Label label_THC_left2;
		private System.Windows.Forms.CheckBox checkBox_ON_OFF_left2;
		private System.Windows.Forms.CheckBox checkBox_OFF_ON_left2;
		private System.Windows.Forms.CheckBox checkBox_test_output_left2;
		private System.Windows.Forms.Label label_test_output_left2;
		private System.Windows.Forms.ComboBox comboBox_test_output_main_left2;
		private System.Windows.Forms.Label label_current_test_period_left2;
		private System.Windows.Forms.ComboBox comboBox_current_test_period_left2;
		private System.Windows.Forms.Label label_current_test_interval_left2;
		private System.Windows.Forms.ComboBox comboBox_current_test_interval_left2;
		private System.Windows.Forms.Button button_best_value_left2;
		private System.Windows.Forms.Label label_THC_right1;
		private System.Windows.Forms.CheckBox checkBox_ON_OFF_right1;
		private System.Windows.Forms.CheckBox checkBox_OFF_ON_right1;
		private System.Windows.Forms.CheckBox checkBox_test_output_right1;
		private System.Windows.Forms.Label label_test_output_right1;
		private System.Windows.Forms.ComboBox comboBox_test_output_main_right1;
		private System.Windows.Forms.Label label_current_test_period_right1;
		private System.Windows.Forms.ComboBox comboBox_current_test_period_right1;
		private System.Windows.Forms.Label label_current_test_interval_right1;
		private System.Windows.Forms.ComboBox comboBox_current_test_interval_right1;
		private System.Windows.Forms.Button button_best_value_right1;
		private System.Windows.Forms.Label label_THC_right2;
		private System.Windows.Forms.CheckBox checkBox_ON_OFF_right2;
		private System.Windows.Forms.CheckBox checkBox_OFF_ON_right2;
		private System.Windows.Forms.CheckBox checkBox_test_output_right2;
		private System.Windows.Forms.Label label_test_output_right2;
		private System.Windows.Forms.ComboBox comboBox_test_output_main_right2;
		private System.Windows.Forms.Label label_current_test_period_right2;
		private System.Windows.Forms.ComboBox comboBox_current_test_period_right2;
		private System.Windows.Forms.Label label_current_test_interval_right2;
		private System.Windows.Forms.ComboBox comboBox_current_test_interval_right2;
		private System.Windows.Forms.Button button_best_value_right2;
		private System.Windows.Forms.Label label_difference_time_left;
		private System.Windows.Forms.NumericUpDown numericUpDown_difference_time_left;
		private System.Windows.Forms.Label label_difference_time_right;
		private System.Windows.Forms.NumericUpDown numericUpDown_difference_time_right;
		private System.Windows.Forms.Label label_module_selection;
		private System.Windows.Forms.RadioButton radioButton_main_module;
		private System.Windows.Forms.RadioButton radioButton_IO_module;
		private System.Windows.Forms.CheckBox checkBox_safety_element;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox_newname1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox_newname2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox_newname3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox_newname4;
		private System.Windows.Forms.Button button_ok;
		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IIIC));
			this.label_THC_left1 = new System.Windows.Forms.Label();
			this.checkBox_ON_OFF_left1 = new System.Windows.Forms.CheckBox();
			this.checkBox_OFF_ON_left1 = new System.Windows.Forms.CheckBox();
			this.checkBox_test_output_left1 = new System.Windows.Forms.CheckBox();
			this.label_test_output_left1 = new System.Windows.Forms.Label();
			this.comboBox_test_output_main_left1 = new System.Windows.Forms.ComboBox();
			this.label_current_test_period_left1 = new System.Windows.Forms.Label();
			this.comboBox_current_test_period_left1 = new System.Windows.Forms.ComboBox();
			this.label_current_test_interval_left1 = new System.Windows.Forms.Label();
			this.comboBox_current_test_interval_left1 = new System.Windows.Forms.ComboBox();
			this.button_best_value_left1 = new System.Windows.Forms.Button();
			this.label_THC_left2 = new System.Windows.Forms.Label();
			this.checkBox_ON_OFF_left2 = new System.Windows.Forms.CheckBox();
			this.checkBox_OFF_ON_left2 = new System.Windows.Forms.CheckBox();
			this.checkBox_test_output_left2 = new System.Windows.Forms.CheckBox();
			this.label_test_output_left2 = new System.Windows.Forms.Label();
			this.comboBox_test_output_main_left2 = new System.Windows.Forms.ComboBox();
			this.label_current_test_period_left2 = new System.Windows.Forms.Label();
			this.comboBox_current_test_period_left2 = new System.Windows.Forms.ComboBox();
			this.label_current_test_interval_left2 = new System.Windows.Forms.Label();
			this.comboBox_current_test_interval_left2 = new System.Windows.Forms.ComboBox();
			this.button_best_value_left2 = new System.Windows.Forms.Button();
			this.label_THC_right1 = new System.Windows.Forms.Label();
			this.checkBox_ON_OFF_right1 = new System.Windows.Forms.CheckBox();
			this.checkBox_OFF_ON_right1 = new System.Windows.Forms.CheckBox();
			this.checkBox_test_output_right1 = new System.Windows.Forms.CheckBox();
			this.label_test_output_right1 = new System.Windows.Forms.Label();
			this.comboBox_test_output_main_right1 = new System.Windows.Forms.ComboBox();
			this.label_current_test_period_right1 = new System.Windows.Forms.Label();
			this.comboBox_current_test_period_right1 = new System.Windows.Forms.ComboBox();
			this.label_current_test_interval_right1 = new System.Windows.Forms.Label();
			this.comboBox_current_test_interval_right1 = new System.Windows.Forms.ComboBox();
			this.button_best_value_right1 = new System.Windows.Forms.Button();
			this.label_THC_right2 = new System.Windows.Forms.Label();
			this.checkBox_ON_OFF_right2 = new System.Windows.Forms.CheckBox();
			this.checkBox_OFF_ON_right2 = new System.Windows.Forms.CheckBox();
			this.checkBox_test_output_right2 = new System.Windows.Forms.CheckBox();
			this.label_test_output_right2 = new System.Windows.Forms.Label();
			this.comboBox_test_output_main_right2 = new System.Windows.Forms.ComboBox();
			this.label_current_test_period_right2 = new System.Windows.Forms.Label();
			this.comboBox_current_test_period_right2 = new System.Windows.Forms.ComboBox();
			this.label_current_test_interval_right2 = new System.Windows.Forms.Label();
			this.comboBox_current_test_interval_right2 = new System.Windows.Forms.ComboBox();
			this.button_best_value_right2 = new System.Windows.Forms.Button();
			this.label_difference_time_left = new System.Windows.Forms.Label();
			this.numericUpDown_difference_time_left = new System.Windows.Forms.NumericUpDown();
			this.label_difference_time_right = new System.Windows.Forms.Label();
			this.numericUpDown_difference_time_right = new System.Windows.Forms.NumericUpDown();
			this.label_module_selection = new System.Windows.Forms.Label();
			this.radioButton_main_module = new System.Windows.Forms.RadioButton();
			this.radioButton_IO_module = new System.Windows.Forms.RadioButton();
			this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_newname1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox_newname2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox_newname3 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox_newname4 = new System.Windows.Forms.TextBox();
			this.button_ok = new System.Windows.Forms.Button();
			this.button_cancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time_left)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time_right)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_THC_left1
			// 
			resources.ApplyResources(this.label_THC_left1, "label_THC_left1");
			this.label_THC_left1.Name = "label_THC_left1";
			// 
			// checkBox_ON_OFF_left1
			// 
			resources.ApplyResources(this.checkBox_ON_OFF_left1, "checkBox_ON_OFF_left1");
			this.checkBox_ON_OFF_left1.Name = "checkBox_ON_OFF_left1";
			this.checkBox_ON_OFF_left1.UseVisualStyleBackColor = true;
			this.checkBox_ON_OFF_left1.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_left1_CheckedChanged);
			// 
			// checkBox_OFF_ON_left1
			// 
			resources.ApplyResources(this.checkBox_OFF_ON_left1, "checkBox_OFF_ON_left1");
			this.checkBox_OFF_ON_left1.Name = "checkBox_OFF_ON_left1";
			this.checkBox_OFF_ON_left1.UseVisualStyleBackColor = true;
			this.checkBox_OFF_ON_left1.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_left1_CheckedChanged);
			// 
			// checkBox_test_output_left1
			// 
			resources.ApplyResources(this.checkBox_test_output_left1, "checkBox_test_output_left1");
			this.checkBox_test_output_left1.Name = "checkBox_test_output_left1";
			this.checkBox_test_output_left1.UseVisualStyleBackColor = true;
			this.checkBox_test_output_left1.CheckedChanged += new System.EventHandler(this.checkBox_test_output_left1_CheckedChanged);
			// 
			// label_test_output_left1
			// 
			resources.ApplyResources(this.label_test_output_left1, "label_test_output_left1");
			this.label_test_output_left1.Name = "label_test_output_left1";
			// 
			// comboBox_test_output_main_left1
			// 
			resources.ApplyResources(this.comboBox_test_output_main_left1, "comboBox_test_output_main_left1");
			this.comboBox_test_output_main_left1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_test_output_main_left1.FormattingEnabled = true;
			this.comboBox_test_output_main_left1.Items.AddRange(new object[] {
			resources.GetString("comboBox_test_output_main_left1.Items"),
			resources.GetString("comboBox_test_output_main_left1.Items1"),
			resources.GetString("comboBox_test_output_main_left1.Items2"),
			resources.GetString("comboBox_test_output_main_left1.Items3")});
			this.comboBox_test_output_main_left1.Name = "comboBox_test_output_main_left1";
			this.comboBox_test_output_main_left1.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main_left1_SelectedIndexChanged);
			// 
			// label_current_test_period_left1
			// 
			resources.ApplyResources(this.label_current_test_period_left1, "label_current_test_period_left1");
			this.label_current_test_period_left1.Name = "label_current_test_period_left1";
			// 
			// comboBox_current_test_period_left1
			// 
			resources.ApplyResources(this.comboBox_current_test_period_left1, "comboBox_current_test_period_left1");
			this.comboBox_current_test_period_left1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_current_test_period_left1.FormattingEnabled = true;
			this.comboBox_current_test_period_left1.Items.AddRange(new object[] {
			resources.GetString("comboBox_current_test_period_left1.Items"),
			resources.GetString("comboBox_current_test_period_left1.Items1"),
			resources.GetString("comboBox_current_test_period_left1.Items2"),
			resources.GetString("comboBox_current_test_period_left1.Items3"),
			resources.GetString("comboBox_current_test_period_left1.Items4"),
			resources.GetString("comboBox_current_test_period_left1.Items5")});
			this.comboBox_current_test_period_left1.Name = "comboBox_current_test_period_left1";
			this.comboBox_current_test_period_left1.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_period_left1_SelectedIndexChanged);
			// 
			// label_current_test_interval_left1
			// 
			resources.ApplyResources(this.label_current_test_interval_left1, "label_current_test_interval_left1");
			this.label_current_test_interval_left1.Name = "label_current_test_interval_left1";
			// 
			// comboBox_current_test_interval_left1
			// 
			resources.ApplyResources(this.comboBox_current_test_interval_left1, "comboBox_current_test_interval_left1");
			this.comboBox_current_test_interval_left1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_current_test_interval_left1.FormattingEnabled = true;
			this.comboBox_current_test_interval_left1.Items.AddRange(new object[] {
			resources.GetString("comboBox_current_test_interval_left1.Items"),
			resources.GetString("comboBox_current_test_interval_left1.Items1"),
			resources.GetString("comboBox_current_test_interval_left1.Items2"),
			resources.GetString("comboBox_current_test_interval_left1.Items3"),
			resources.GetString("comboBox_current_test_interval_left1.Items4"),
			resources.GetString("comboBox_current_test_interval_left1.Items5"),
			resources.GetString("comboBox_current_test_interval_left1.Items6"),
			resources.GetString("comboBox_current_test_interval_left1.Items7"),
			resources.GetString("comboBox_current_test_interval_left1.Items8"),
			resources.GetString("comboBox_current_test_interval_left1.Items9"),
			resources.GetString("comboBox_current_test_interval_left1.Items10"),
			resources.GetString("comboBox_current_test_interval_left1.Items11"),
			resources.GetString("comboBox_current_test_interval_left1.Items12"),
			resources.GetString("comboBox_current_test_interval_left1.Items13"),
			resources.GetString("comboBox_current_test_interval_left1.Items14"),
			resources.GetString("comboBox_current_test_interval_left1.Items15"),
			resources.GetString("comboBox_current_test_interval_left1.Items16"),
			resources.GetString("comboBox_current_test_interval_left1.Items17"),
			resources.GetString("comboBox_current_test_interval_left1.Items18"),
			resources.GetString("comboBox_current_test_interval_left1.Items19"),
			resources.GetString("comboBox_current_test_interval_left1.Items20"),
			resources.GetString("comboBox_current_test_interval_left1.Items21"),
			resources.GetString("comboBox_current_test_interval_left1.Items22"),
			resources.GetString("comboBox_current_test_interval_left1.Items23"),
			resources.GetString("comboBox_current_test_interval_left1.Items24"),
			resources.GetString("comboBox_current_test_interval_left1.Items25")});
			this.comboBox_current_test_interval_left1.Name = "comboBox_current_test_interval_left1";
			this.comboBox_current_test_interval_left1.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_interval_left1_SelectedIndexChanged);
			// 
			// button_best_value_left1
			// 
			resources.ApplyResources(this.button_best_value_left1, "button_best_value_left1");
			this.button_best_value_left1.Name = "button_best_value_left1";
			this.button_best_value_left1.UseVisualStyleBackColor = true;
			this.button_best_value_left1.Click += new System.EventHandler(this.button_best_value_left1_Click);
			// 
			// label_THC_left2
			// 
			resources.ApplyResources(this.label_THC_left2, "label_THC_left2");
			this.label_THC_left2.Name = "label_THC_left2";
			// 
			// checkBox_ON_OFF_left2
			// 
			resources.ApplyResources(this.checkBox_ON_OFF_left2, "checkBox_ON_OFF_left2");
			this.checkBox_ON_OFF_left2.Name = "checkBox_ON_OFF_left2";
			this.checkBox_ON_OFF_left2.UseVisualStyleBackColor = true;
			this.checkBox_ON_OFF_left2.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_left2_CheckedChanged);
			// 
			// checkBox_OFF_ON_left2
			// 
			resources.ApplyResources(this.checkBox_OFF_ON_left2, "checkBox_OFF_ON_left2");
			this.checkBox_OFF_ON_left2.Name = "checkBox_OFF_ON_left2";
			this.checkBox_OFF_ON_left2.UseVisualStyleBackColor = true;
			this.checkBox_OFF_ON_left2.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_left2_CheckedChanged);
			// 
			// checkBox_test_output_left2
			// 
			resources.ApplyResources(this.checkBox_test_output_left2, "checkBox_test_output_left2");
			this.checkBox_test_output_left2.Name = "checkBox_test_output_left2";
			this.checkBox_test_output_left2.UseVisualStyleBackColor = true;
			this.checkBox_test_output_left2.CheckedChanged += new System.EventHandler(this.checkBox_test_output_left2_CheckedChanged);
			// 
			// label_test_output_left2
			// 
			resources.ApplyResources(this.label_test_output_left2, "label_test_output_left2");
			this.label_test_output_left2.Name = "label_test_output_left2";
			// 
			// comboBox_test_output_main_left2
			// 
			resources.ApplyResources(this.comboBox_test_output_main_left2, "comboBox_test_output_main_left2");
			this.comboBox_test_output_main_left2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_test_output_main_left2.FormattingEnabled = true;
			this.comboBox_test_output_main_left2.Items.AddRange(new object[] {
			resources.GetString("comboBox_test_output_main_left2.Items"),
			resources.GetString("comboBox_test_output_main_left2.Items1"),
			resources.GetString("comboBox_test_output_main_left2.Items2"),
			resources.GetString("comboBox_test_output_main_left2.Items3")});
			this.comboBox_test_output_main_left2.Name = "comboBox_test_output_main_left2";
			this.comboBox_test_output_main_left2.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main_left2_SelectedIndexChanged);
			// 
			// label_current_test_period_left2
			// 
			resources.ApplyResources(this.label_current_test_period_left2, "label_current_test_period_left2");
			this.label_current_test_period_left2.Name = "label_current_test_period_left2";
			// 
			// comboBox_current_test_period_left2
			// 
			resources.ApplyResources(this.comboBox_current_test_period_left2, "comboBox_current_test_period_left2");
			this.comboBox_current_test_period_left2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_current_test_period_left2.FormattingEnabled = true;
			this.comboBox_current_test_period_left2.Items.AddRange(new object[] {
			resources.GetString("comboBox_current_test_period_left2.Items"),
			resources.GetString("comboBox_current_test_period_left2.Items1"),
			resources.GetString("comboBox_current_test_period_left2.Items2"),
			resources.GetString("comboBox_current_test_period_left2.Items3"),
			resources.GetString("comboBox_current_test_period_left2.Items4"),
			resources.GetString("comboBox_current_test_period_left2.Items5")});
			this.comboBox_current_test_period_left2.Name = "comboBox_current_test_period_left2";
			this.comboBox_current_test_period_left2.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_period_left2_SelectedIndexChanged);
			// 
			// label_current_test_interval_left2
			// 
			resources.ApplyResources(this.label_current_test_interval_left2, "label_current_test_interval_left2");
			this.label_current_test_interval_left2.Name = "label_current_test_interval_left2";
			// 
			// comboBox_current_test_interval_left2
			// 
			resources.ApplyResources(this.comboBox_current_test_interval_left2, "comboBox_current_test_interval_left2");
			this.comboBox_current_test_interval_left2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_current_test_interval_left2.FormattingEnabled = true;
			this.comboBox_current_test_interval_left2.Items.AddRange(new object[] {
			resources.GetString("comboBox_current_test_interval_left2.Items"),
			resources.GetString("comboBox_current_test_interval_left2.Items1"),
			resources.GetString("comboBox_current_test_interval_left2.Items2"),
			resources.GetString("comboBox_current_test_interval_left2.Items3"),
			resources.GetString("comboBox_current_test_interval_left2.Items4"),
			resources.GetString("comboBox_current_test_interval_left2.Items5"),
			resources.GetString("comboBox_current_test_interval_left2.Items6"),
			resources.GetString("comboBox_current_test_interval_left2.Items7"),
			resources.GetString("comboBox_current_test_interval_left2.Items8"),
			resources.GetString("comboBox_current_test_interval_left2.Items9"),
			resources.GetString("comboBox_current_test_interval_left2.Items10"),
			resources.GetString("comboBox_current_test_interval_left2.Items11"),
			resources.GetString("comboBox_current_test_interval_left2.Items12"),
			resources.GetString("comboBox_current_test_interval_left2.Items13"),
			resources.GetString("comboBox_current_test_interval_left2.Items14"),
			resources.GetString("comboBox_current_test_interval_left2.Items15"),
			resources.GetString("comboBox_current_test_interval_left2.Items16"),
			resources.GetString("comboBox_current_test_interval_left2.Items17"),
			resources.GetString("comboBox_current_test_interval_left2.Items18"),
			resources.GetString("comboBox_current_test_interval_left2.Items19"),
			resources.GetString("comboBox_current_test_interval_left2.Items20"),
			resources.GetString("comboBox_current_test_interval_left2.Items21"),
			resources.GetString("comboBox_current_test_interval_left2.Items22"),
			resources.GetString("comboBox_current_test_interval_left2.Items23"),
			resources.GetString("comboBox_current_test_interval_left2.Items24"),
			resources.GetString("comboBox_current_test_interval_left2.Items25")});
			this.comboBox_current_test_interval_left2.Name = "comboBox_current_test_interval_left2";
			this.comboBox_current_test_interval_left2.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_interval_left2_SelectedIndexChanged);
			// 
			// button_best_value_left2
			// 
			resources.ApplyResources(this.button_best_value_left2, "button_best_value_left2");
			this.button_best_value_left2.Name = "button_best_value_left2";
			this.button_best_value_left2.UseVisualStyleBackColor = true;
			this.button_best_value_left2.Click += new System.EventHandler(this.button_best_value_left2_Click);
			// 
			// label_THC_right1
			// 
			resources.ApplyResources(this.label_THC_right1, "label_THC_right1");
			this.label_THC_right1.Name = "label_THC_right1";
			// 
			// checkBox_ON_OFF_right1
			// 
			resources.ApplyResources(this.checkBox_ON_OFF_right1, "checkBox_ON_OFF_right1");
			this.checkBox_ON_OFF_right1.Name = "checkBox_ON_OFF_right1";
			this.checkBox_ON_OFF_right1.UseVisualStyleBackColor = true;
			this.checkBox_ON_OFF_right1.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_right1_CheckedChanged);
			// 
			// checkBox_OFF_ON_right1
			// 
			resources.ApplyResources(this.checkBox_OFF_ON_right1, "checkBox_OFF_ON_right1");
			this.checkBox_OFF_ON_right1.Name = "checkBox_OFF_ON_right1";
			this.checkBox_OFF_ON_right1.UseVisualStyleBackColor = true;
			this.checkBox_OFF_ON_right1.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_right1_CheckedChanged);
			// 
			// checkBox_test_output_right1
			// 
			resources.ApplyResources(this.checkBox_test_output_right1, "checkBox_test_output_right1");
			this.checkBox_test_output_right1.Name = "checkBox_test_output_right1";
			this.checkBox_test_output_right1.UseVisualStyleBackColor = true;
			this.checkBox_test_output_right1.CheckedChanged += new System.EventHandler(this.checkBox_test_output_right1_CheckedChanged);
			// 
			// label_test_output_right1
			// 
			resources.ApplyResources(this.label_test_output_right1, "label_test_output_right1");
			this.label_test_output_right1.Name = "label_test_output_right1";
			// 
			// comboBox_test_output_main_right1
			// 
			resources.ApplyResources(this.comboBox_test_output_main_right1, "comboBox_test_output_main_right1");
			this.comboBox_test_output_main_right1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_test_output_main_right1.FormattingEnabled = true;
			this.comboBox_test_output_main_right1.Items.AddRange(new object[] {
			resources.GetString("comboBox_test_output_main_right1.Items"),
			resources.GetString("comboBox_test_output_main_right1.Items1"),
			resources.GetString("comboBox_test_output_main_right1.Items2"),
			resources.GetString("comboBox_test_output_main_right1.Items3")});
			this.comboBox_test_output_main_right1.Name = "comboBox_test_output_main_right1";
			this.comboBox_test_output_main_right1.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main_right1_SelectedIndexChanged);
			// 
			// label_current_test_period_right1
			// 
			resources.ApplyResources(this.label_current_test_period_right1, "label_current_test_period_right1");
			this.label_current_test_period_right1.Name = "label_current_test_period_right1";
			// 
			// comboBox_current_test_period_right1
			// 
			resources.ApplyResources(this.comboBox_current_test_period_right1, "comboBox_current_test_period_right1");
			this.comboBox_current_test_period_right1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_current_test_period_right1.FormattingEnabled = true;
			this.comboBox_current_test_period_right1.Items.AddRange(new object[] {
			resources.GetString("comboBox_current_test_period_right1.Items"),
			resources.GetString("comboBox_current_test_period_right1.Items1"),
			resources.GetString("comboBox_current_test_period_right1.Items2"),
			resources.GetString("comboBox_current_test_period_right1.Items3"),
			resources.GetString("comboBox_current_test_period_right1.Items4"),
			resources.GetString("comboBox_current_test_period_right1.Items5")});
			this.comboBox_current_test_period_right1.Name = "comboBox_current_test_period_right1";
			this.comboBox_current_test_period_right1.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_period_right1_SelectedIndexChanged);
			// 
			// label_current_test_interval_right1
			// 
			resources.ApplyResources(this.label_current_test_interval_right1, "label_current_test_interval_right1");
			this.label_current_test_interval_right1.Name = "label_current_test_interval_right1";
			// 
			// comboBox_current_test_interval_right1
			// 
			resources.ApplyResources(this.comboBox_current_test_interval_right1, "comboBox_current_test_interval_right1");
			this.comboBox_current_test_interval_right1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_current_test_interval_right1.FormattingEnabled = true;
			this.comboBox_current_test_interval_right1.Items.AddRange(new object[] {
			resources.GetString("comboBox_current_test_interval_right1.Items"),
			resources.GetString("comboBox_current_test_interval_right1.Items1"),
			resources.GetString("comboBox_current_test_interval_right1.Items2"),
			resources.GetString("comboBox_current_test_interval_right1.Items3"),
			resources.GetString("comboBox_current_test_interval_right1.Items4"),
			resources.GetString("comboBox_current_test_interval_right1.Items5"),
			resources.GetString("comboBox_current_test_interval_right1.Items6"),
			resources.GetString("comboBox_current_test_interval_right1.Items7"),
			resources.GetString("comboBox_current_test_interval_right1.Items8"),
			resources.GetString("comboBox_current_test_interval_right1.Items9"),
			resources.GetString("comboBox_current_test_interval_right1.Items10"),
			resources.GetString("comboBox_current_test_interval_right1.Items11"),
			resources.GetString("comboBox_current_test_interval_right1.Items12"),
			resources.GetString("comboBox_current_test_interval_right1.Items13"),
			resources.GetString("comboBox_current_test_interval_right1.Items14"),
			resources.GetString("comboBox_current_test_interval_right1.Items15"),
			resources.GetString("comboBox_current_test_interval_right1.Items16"),
			resources.GetString("comboBox_current_test_interval_right1.Items17"),
			resources.GetString("comboBox_current_test_interval_right1.Items18"),
			resources.GetString("comboBox_current_test_interval_right1.Items19"),
			resources.GetString("comboBox_current_test_interval_right1.Items20"),
			resources.GetString("comboBox_current_test_interval_right1.Items21"),
			resources.GetString("comboBox_current_test_interval_right1.Items22"),
			resources.GetString("comboBox_current_test_interval_right1.Items23"),
			resources.GetString("comboBox_current_test_interval_right1.Items24"),
			resources.GetString("comboBox_current_test_interval_right1.Items25")});
			this.comboBox_current_test_interval_right1.Name = "comboBox_current_test_interval_right1";
			this.comboBox_current_test_interval_right1.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_interval_right1_SelectedIndexChanged);
			// 
			// button_best_value_right1
			// 
			resources.ApplyResources(this.button_best_value_right1, "button_best_value_right1");
			this.button_best_value_right1.Name = "button_best_value_right1";
			this.button_best_value_right1.UseVisualStyleBackColor = true;
			this.button_best_value_right1.Click += new System.EventHandler(this.button_best_value_right1_Click);
			// 
			// label_THC_right2
			// 
			resources.ApplyResources(this.label_THC_right2, "label_THC_right2");
			this.label_THC_right2.Name = "label_THC_right2";
			// 
			// checkBox_ON_OFF_right2
			// 
			resources.ApplyResources(this.checkBox_ON_OFF_right2, "checkBox_ON_OFF_right2");
			this.checkBox_ON_OFF_right2.Name = "checkBox_ON_OFF_right2";
			this.checkBox_ON_OFF_right2.UseVisualStyleBackColor = true;
			this.checkBox_ON_OFF_right2.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_right2_CheckedChanged);
			// 
			// checkBox_OFF_ON_right2
			// 
			resources.ApplyResources(this.checkBox_OFF_ON_right2, "checkBox_OFF_ON_right2");
			this.checkBox_OFF_ON_right2.Name = "checkBox_OFF_ON_right2";
			this.checkBox_OFF_ON_right2.UseVisualStyleBackColor = true;
			this.checkBox_OFF_ON_right2.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_right2_CheckedChanged);
			// 
			// checkBox_test_output_right2
			// 
			resources.ApplyResources(this.checkBox_test_output_right2, "checkBox_test_output_right2");
			this.checkBox_test_output_right2.Name = "checkBox_test_output_right2";
			this.checkBox_test_output_right2.UseVisualStyleBackColor = true;
			this.checkBox_test_output_right2.CheckedChanged += new System.EventHandler(this.checkBox_test_output_right2_CheckedChanged);
			// 
			// label_test_output_right2
			// 
			resources.ApplyResources(this.label_test_output_right2, "label_test_output_right2");
			this.label_test_output_right2.Name = "label_test_output_right2";
			// 
			// comboBox_test_output_main_right2
			// 
			resources.ApplyResources(this.comboBox_test_output_main_right2, "comboBox_test_output_main_right2");
			this.comboBox_test_output_main_right2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_test_output_main_right2.FormattingEnabled = true;
			this.comboBox_test_output_main_right2.Items.AddRange(new object[] {
			resources.GetString("comboBox_test_output_main_right2.Items"),
			resources.GetString("comboBox_test_output_main_right2.Items1"),
			resources.GetString("comboBox_test_output_main_right2.Items2"),
			resources.GetString("comboBox_test_output_main_right2.Items3")});
			this.comboBox_test_output_main_right2.Name = "comboBox_test_output_main_right2";
			this.comboBox_test_output_main_right2.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main_right2_SelectedIndexChanged);
			// 
			// label_current_test_period_right2
			// 
			resources.ApplyResources(this.label_current_test_period_right2, "label_current_test_period_right2");
			this.label_current_test_period_right2.Name = "label_current_test_period_right2";
			// 
			// comboBox_current_test_period_right2
			// 
			resources.ApplyResources(this.comboBox_current_test_period_right2, "comboBox_current_test_period_right2");
			this.comboBox_current_test_period_right2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_current_test_period_right2.FormattingEnabled = true;
			this.comboBox_current_test_period_right2.Items.AddRange(new object[] {
			resources.GetString("comboBox_current_test_period_right2.Items"),
			resources.GetString("comboBox_current_test_period_right2.Items1"),
			resources.GetString("comboBox_current_test_period_right2.Items2"),
			resources.GetString("comboBox_current_test_period_right2.Items3"),
			resources.GetString("comboBox_current_test_period_right2.Items4"),
			resources.GetString("comboBox_current_test_period_right2.Items5")});
			this.comboBox_current_test_period_right2.Name = "comboBox_current_test_period_right2";
			this.comboBox_current_test_period_right2.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_period_right2_SelectedIndexChanged);
			// 
			// label_current_test_interval_right2
			// 
			resources.ApplyResources(this.label_current_test_interval_right2, "label_current_test_interval_right2");
			this.label_current_test_interval_right2.Name = "label_current_test_interval_right2";
			// 
			// comboBox_current_test_interval_right2
			// 
			resources.ApplyResources(this.comboBox_current_test_interval_right2, "comboBox_current_test_interval_right2");
			this.comboBox_current_test_interval_right2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_current_test_interval_right2.FormattingEnabled = true;
			this.comboBox_current_test_interval_right2.Items.AddRange(new object[] {
			resources.GetString("comboBox_current_test_interval_right2.Items"),
			resources.GetString("comboBox_current_test_interval_right2.Items1"),
			resources.GetString("comboBox_current_test_interval_right2.Items2"),
			resources.GetString("comboBox_current_test_interval_right2.Items3"),
			resources.GetString("comboBox_current_test_interval_right2.Items4"),
			resources.GetString("comboBox_current_test_interval_right2.Items5"),
			resources.GetString("comboBox_current_test_interval_right2.Items6"),
			resources.GetString("comboBox_current_test_interval_right2.Items7"),
			resources.GetString("comboBox_current_test_interval_right2.Items8"),
			resources.GetString("comboBox_current_test_interval_right2.Items9"),
			resources.GetString("comboBox_current_test_interval_right2.Items10"),
			resources.GetString("comboBox_current_test_interval_right2.Items11"),
			resources.GetString("comboBox_current_test_interval_right2.Items12"),
			resources.GetString("comboBox_current_test_interval_right2.Items13"),
			resources.GetString("comboBox_current_test_interval_right2.Items14"),
			resources.GetString("comboBox_current_test_interval_right2.Items15"),
			resources.GetString("comboBox_current_test_interval_right2.Items16"),
			resources.GetString("comboBox_current_test_interval_right2.Items17"),
			resources.GetString("comboBox_current_test_interval_right2.Items18"),
			resources.GetString("comboBox_current_test_interval_right2.Items19"),
			resources.GetString("comboBox_current_test_interval_right2.Items20"),
			resources.GetString("comboBox_current_test_interval_right2.Items21"),
			resources.GetString("comboBox_current_test_interval_right2.Items22"),
			resources.GetString("comboBox_current_test_interval_right2.Items23"),
			resources.GetString("comboBox_current_test_interval_right2.Items24"),
			resources.GetString("comboBox_current_test_interval_right2.Items25")});
			this.comboBox_current_test_interval_right2.Name = "comboBox_current_test_interval_right2";
			this.comboBox_current_test_interval_right2.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_interval_right2_SelectedIndexChanged);
			// 
			// button_best_value_right2
			// 
			resources.ApplyResources(this.button_best_value_right2, "button_best_value_right2");
			this.button_best_value_right2.Name = "button_best_value_right2";
			this.button_best_value_right2.UseVisualStyleBackColor = true;
			this.button_best_value_right2.Click += new System.EventHandler(this.button_best_value_right2_Click);
			// 
			// label_difference_time_left
			// 
			resources.ApplyResources(this.label_difference_time_left, "label_difference_time_left");
			this.label_difference_time_left.Name = "label_difference_time_left";
			// 
			// numericUpDown_difference_time_left
			// 
			resources.ApplyResources(this.numericUpDown_difference_time_left, "numericUpDown_difference_time_left");
			this.numericUpDown_difference_time_left.Name = "numericUpDown_difference_time_left";
			this.numericUpDown_difference_time_left.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
			this.numericUpDown_difference_time_left.ValueChanged += new System.EventHandler(this.numericUpDown_difference_time_left_ValueChanged);
			// 
			// label_difference_time_right
			// 
			resources.ApplyResources(this.label_difference_time_right, "label_difference_time_right");
			this.label_difference_time_right.Name = "label_difference_time_right";
			// 
			// numericUpDown_difference_time_right
			// 
			resources.ApplyResources(this.numericUpDown_difference_time_right, "numericUpDown_difference_time_right");
			this.numericUpDown_difference_time_right.Name = "numericUpDown_difference_time_right";
			this.numericUpDown_difference_time_right.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
			this.numericUpDown_difference_time_right.ValueChanged += new System.EventHandler(this.numericUpDown_difference_time_right_ValueChanged);
			// 
			// label_module_selection
			// 
			resources.ApplyResources(this.label_module_selection, "label_module_selection");
			this.label_module_selection.Name = "label_module_selection";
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
			// checkBox_safety_element
			// 
			resources.ApplyResources(this.checkBox_safety_element, "checkBox_safety_element");
			this.checkBox_safety_element.Name = "checkBox_safety_element";
			this.checkBox_safety_element.UseVisualStyleBackColor = true;
			this.checkBox_safety_element.CheckedChanged += new System.EventHandler(this.checkBox_safety_element_CheckedChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// textBox_newname1
			// 
			resources.ApplyResources(this.textBox_newname1, "textBox_newname1");
			this.textBox_newname1.Name = "textBox_newname1";
			this.textBox_newname1.TextChanged += new System.EventHandler(this.textBox_newname_TextChanged);
			this.textBox_newname1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname_KeyPress);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// textBox_newname2
			// 
			resources.ApplyResources(this.textBox_newname2, "textBox_newname2");
			this.textBox_newname2.Name = "textBox_newname2";
			this.textBox_newname2.TextChanged += new System.EventHandler(this.textBox_newname_TextChanged);
			this.textBox_newname2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname_KeyPress);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// textBox_newname3
			// 
			resources.ApplyResources(this.textBox_newname3, "textBox_newname3");
			this.textBox_newname3.Name = "textBox_newname3";
			this.textBox_newname3.TextChanged += new System.EventHandler(this.textBox_newname_TextChanged);
			this.textBox_newname3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname_KeyPress);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// textBox_newname4
			// 
			resources.ApplyResources(this.textBox_newname4, "textBox_newname4");
			this.textBox_newname4.Name = "textBox_newname4";
			this.textBox_newname4.TextChanged += new System.EventHandler(this.textBox_newname_TextChanged);
			this.textBox_newname4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname_KeyPress);
			// 
			// button_ok
			// 
			resources.ApplyResources(this.button_ok, "button_ok");
			this.button_ok.Name = "button_ok";
			this.button_ok.UseVisualStyleBackColor = true;
			this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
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
			this.panel1.Controls.Add(this.label_THC_left1);
			this.panel1.Controls.Add(this.checkBox_ON_OFF_left1);
			this.panel1.Controls.Add(this.checkBox_OFF_ON_left1);
			this.panel1.Controls.Add(this.checkBox_test_output_left1);
			this.panel1.Controls.Add(this.label_test_output_left1);
			this.panel1.Controls.Add(this.comboBox_test_output_main_left1);
			this.panel1.Controls.Add(this.label_current_test_period_left1);
			this.panel1.Controls.Add(this.comboBox_current_test_period_left1);
			this.panel1.Controls.Add(this.label_current_test_interval_left1);
			this.panel1.Controls.Add(this.comboBox_current_test_interval_left1);
			this.panel1.Controls.Add(this.button_best_value_left1);
			this.panel1.Controls.Add(this.label_THC_left2);
			this.panel1.Controls.Add(this.checkBox_ON_OFF_left2);
			this.panel1.Controls.Add(this.checkBox_OFF_ON_left2);
			this.panel1.Controls.Add(this.checkBox_test_output_left2);
			this.panel1.Controls.Add(this.label_test_output_left2);
			this.panel1.Controls.Add(this.comboBox_test_output_main_left2);
			this.panel1.Controls.Add(this.label_current_test_period_left2);
			this.panel1.Controls.Add(this.comboBox_current_test_period_left2);
			this.panel1.Controls.Add(this.label_current_test_interval_left2);
			this.panel1.Controls.Add(this.comboBox_current_test_interval_left2);
			this.panel1.Controls.Add(this.button_best_value_left2);
			this.panel1.Controls.Add(this.label_THC_right1);
			this.panel1.Controls.Add(this.checkBox_ON_OFF_right1);
			this.panel1.Controls.Add(this.checkBox_OFF_ON_right1);
			this.panel1.Controls.Add(this.checkBox_test_output_right1);
			this.panel1.Controls.Add(this.label_test_output_right1);
			this.panel1.Controls.Add(this.comboBox_test_output_main_right1);
			this.panel1.Controls.Add(this.label_current_test_period_right1);
			this.panel1.Controls.Add(this.comboBox_current_test_period_right1);
			this.panel1.Controls.Add(this.label_current_test_interval_right1);
			this.panel1.Controls.Add(this.comboBox_current_test_interval_right1);
			this.panel1.Controls.Add(this.button_best_value_right1);
			this.panel1.Controls.Add(this.label_THC_right2);
			this.panel1.Controls.Add(this.checkBox_ON_OFF_right2);
			this.panel1.Controls.Add(this.checkBox_OFF_ON_right2);
			this.panel1.Controls.Add(this.checkBox_test_output_right2);
			this.panel1.Controls.Add(this.label_test_output_right2);
			this.panel1.Controls.Add(this.comboBox_test_output_main_right2);
			this.panel1.Controls.Add(this.label_current_test_period_right2);
			this.panel1.Controls.Add(this.comboBox_current_test_period_right2);
			this.panel1.Controls.Add(this.label_current_test_interval_right2);
			this.panel1.Controls.Add(this.comboBox_current_test_interval_right2);
			this.panel1.Controls.Add(this.button_best_value_right2);
			this.panel1.Controls.Add(this.label_difference_time_left);
			this.panel1.Controls.Add(this.numericUpDown_difference_time_left);
			this.panel1.Controls.Add(this.label_difference_time_right);
			this.panel1.Controls.Add(this.numericUpDown_difference_time_right);
			this.panel1.Controls.Add(this.label_module_selection);
			this.panel1.Controls.Add(this.radioButton_main_module);
			this.panel1.Controls.Add(this.radioButton_IO_module);
			this.panel1.Controls.Add(this.checkBox_safety_element);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.textBox_newname1);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.textBox_newname2);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.textBox_newname3);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.textBox_newname4);
			this.panel1.Controls.Add(this.button_ok);
			this.panel1.Controls.Add(this.button_cancel);
			this.panel1.Name = "panel1";
			// 
			// IIIC
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_cancel;
			this.Controls.Add(this.panel1);
			this.Name = "IIIC";
			this.ShowIcon = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IIIC_Closing);
			this.Load += new System.EventHandler(this.IIIC_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time_left)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time_right)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
