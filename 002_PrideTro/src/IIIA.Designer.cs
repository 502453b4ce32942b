namespace PrideTro
{
	partial class IIIA
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label_THC_left;
		private System.Windows.Forms.Label label_THC_right;
		private System.Windows.Forms.CheckBox checkBox_ON_OFF_left;
		private System.Windows.Forms.CheckBox checkBox_OFF_ON_left;
		private System.Windows.Forms.CheckBox checkBox_OFF_ON_right;
		private System.Windows.Forms.CheckBox checkBox_ON_OFF_right;
		private System.Windows.Forms.Label label_unit2_left;
		private System.Windows.Forms.Label label_unit1_left;
		private System.Windows.Forms.Button button_best_value_left;
		private System.Windows.Forms.Label label_1_left;
		private System.Windows.Forms.Label label_optimum_test_interval_left;
		private System.Windows.Forms.ComboBox comboBox_current_test_interval_left;
		private System.Windows.Forms.Label label_current_test_interval_left;
		private System.Windows.Forms.Label label_200_left;
		private System.Windows.Forms.ComboBox comboBox_current_test_period_left;
		private System.Windows.Forms.Label label_optimum_test_period_left;
		private System.Windows.Forms.Label label_current_test_period_left;
		private System.Windows.Forms.CheckBox checkBox_test_output_left;
		private System.Windows.Forms.Label label_unit2_right;
		private System.Windows.Forms.Label label_unit1_right;
		private System.Windows.Forms.Button button_best_value_right;
		private System.Windows.Forms.Label label_1_right;
		private System.Windows.Forms.Label label_optimum_test_interval_right;
		private System.Windows.Forms.ComboBox comboBox_current_test_interval_right;
		private System.Windows.Forms.Label label_current_test_interval_right;
		private System.Windows.Forms.Label label_200_right;
		private System.Windows.Forms.ComboBox comboBox_current_test_period_right;
		private System.Windows.Forms.Label label_optimum_test_period_right;
		private System.Windows.Forms.Label label_current_test_period_right;
		private System.Windows.Forms.CheckBox checkBox_test_output_right;
		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.Button button_ok;
		private System.Windows.Forms.Label label_test_output_left;
		private System.Windows.Forms.Label label_test_output_right;
		private System.Windows.Forms.RadioButton radioButton_IO_module_left;
		private System.Windows.Forms.RadioButton radioButton_main_module_left;
		private System.Windows.Forms.ComboBox comboBox_test_output_main_left;
		private System.Windows.Forms.ComboBox comboBox_test_output_main_right;
		private System.Windows.Forms.GroupBox groupBox_module_selection_left;
		private System.Windows.Forms.Label label_module_selection_left;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBox_safety_element;
		private System.Windows.Forms.TextBox textBox_newname2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox_newname1;

		/// <summary>
		/// Disposes resources used by the form.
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

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IIIA));
			this.label_THC_left = new System.Windows.Forms.Label();
			this.label_THC_right = new System.Windows.Forms.Label();
			this.checkBox_ON_OFF_left = new System.Windows.Forms.CheckBox();
			this.checkBox_OFF_ON_left = new System.Windows.Forms.CheckBox();
			this.checkBox_OFF_ON_right = new System.Windows.Forms.CheckBox();
			this.checkBox_ON_OFF_right = new System.Windows.Forms.CheckBox();
			this.label_unit2_left = new System.Windows.Forms.Label();
			this.label_unit1_left = new System.Windows.Forms.Label();
			this.button_best_value_left = new System.Windows.Forms.Button();
			this.label_1_left = new System.Windows.Forms.Label();
			this.label_optimum_test_interval_left = new System.Windows.Forms.Label();
			this.comboBox_current_test_interval_left = new System.Windows.Forms.ComboBox();
			this.label_current_test_interval_left = new System.Windows.Forms.Label();
			this.label_200_left = new System.Windows.Forms.Label();
			this.comboBox_current_test_period_left = new System.Windows.Forms.ComboBox();
			this.label_optimum_test_period_left = new System.Windows.Forms.Label();
			this.label_current_test_period_left = new System.Windows.Forms.Label();
			this.checkBox_test_output_left = new System.Windows.Forms.CheckBox();
			this.label_unit2_right = new System.Windows.Forms.Label();
			this.label_unit1_right = new System.Windows.Forms.Label();
			this.button_best_value_right = new System.Windows.Forms.Button();
			this.label_1_right = new System.Windows.Forms.Label();
			this.label_optimum_test_interval_right = new System.Windows.Forms.Label();
			this.comboBox_current_test_interval_right = new System.Windows.Forms.ComboBox();
			this.label_current_test_interval_right = new System.Windows.Forms.Label();
			this.label_200_right = new System.Windows.Forms.Label();
			this.comboBox_current_test_period_right = new System.Windows.Forms.ComboBox();
			this.label_optimum_test_period_right = new System.Windows.Forms.Label();
			this.label_current_test_period_right = new System.Windows.Forms.Label();
			this.checkBox_test_output_right = new System.Windows.Forms.CheckBox();
			this.button_cancel = new System.Windows.Forms.Button();
			this.button_ok = new System.Windows.Forms.Button();
			this.label_test_output_left = new System.Windows.Forms.Label();
			this.label_test_output_right = new System.Windows.Forms.Label();
			this.radioButton_IO_module_left = new System.Windows.Forms.RadioButton();
			this.radioButton_main_module_left = new System.Windows.Forms.RadioButton();
			this.comboBox_test_output_main_left = new System.Windows.Forms.ComboBox();
			this.comboBox_test_output_main_right = new System.Windows.Forms.ComboBox();
			this.groupBox_module_selection_left = new System.Windows.Forms.GroupBox();
			this.label_module_selection_left = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBox_newname1 = new System.Windows.Forms.TextBox();
			this.textBox_newname2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox_module_selection_left.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_THC_left
			// 
			resources.ApplyResources(this.label_THC_left, "label_THC_left");
			this.label_THC_left.Name = "label_THC_left";
			// 
			// label_THC_right
			// 
			resources.ApplyResources(this.label_THC_right, "label_THC_right");
			this.label_THC_right.Name = "label_THC_right";
			// 
			// checkBox_ON_OFF_left
			// 
			resources.ApplyResources(this.checkBox_ON_OFF_left, "checkBox_ON_OFF_left");
			this.checkBox_ON_OFF_left.Name = "checkBox_ON_OFF_left";
			this.checkBox_ON_OFF_left.UseVisualStyleBackColor = true;
			this.checkBox_ON_OFF_left.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_left_CheckedChanged);
			// 
			// checkBox_OFF_ON_left
			// 
			resources.ApplyResources(this.checkBox_OFF_ON_left, "checkBox_OFF_ON_left");
			this.checkBox_OFF_ON_left.Name = "checkBox_OFF_ON_left";
			this.checkBox_OFF_ON_left.UseVisualStyleBackColor = true;
			this.checkBox_OFF_ON_left.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_left_CheckedChanged);
			// 
			// checkBox_OFF_ON_right
			// 
			resources.ApplyResources(this.checkBox_OFF_ON_right, "checkBox_OFF_ON_right");
			this.checkBox_OFF_ON_right.Name = "checkBox_OFF_ON_right";
			this.checkBox_OFF_ON_right.UseVisualStyleBackColor = true;
			this.checkBox_OFF_ON_right.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_right_CheckedChanged);
			// 
			// checkBox_ON_OFF_right
			// 
			resources.ApplyResources(this.checkBox_ON_OFF_right, "checkBox_ON_OFF_right");
			this.checkBox_ON_OFF_right.Name = "checkBox_ON_OFF_right";
			this.checkBox_ON_OFF_right.UseVisualStyleBackColor = true;
			this.checkBox_ON_OFF_right.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_right_CheckedChanged);
			// 
			// label_unit2_left
			// 
			resources.ApplyResources(this.label_unit2_left, "label_unit2_left");
			this.label_unit2_left.Name = "label_unit2_left";
			// 
			// label_unit1_left
			// 
			resources.ApplyResources(this.label_unit1_left, "label_unit1_left");
			this.label_unit1_left.Name = "label_unit1_left";
			// 
			// button_best_value_left
			// 
			resources.ApplyResources(this.button_best_value_left, "button_best_value_left");
			this.button_best_value_left.Name = "button_best_value_left";
			this.button_best_value_left.UseVisualStyleBackColor = true;
			this.button_best_value_left.Click += new System.EventHandler(this.button_best_value_left_Click);
			// 
			// label_1_left
			// 
			resources.ApplyResources(this.label_1_left, "label_1_left");
			this.label_1_left.Name = "label_1_left";
			// 
			// label_optimum_test_interval_left
			// 
			resources.ApplyResources(this.label_optimum_test_interval_left, "label_optimum_test_interval_left");
			this.label_optimum_test_interval_left.Name = "label_optimum_test_interval_left";
			// 
			// comboBox_current_test_interval_left
			// 
			resources.ApplyResources(this.comboBox_current_test_interval_left, "comboBox_current_test_interval_left");
			this.comboBox_current_test_interval_left.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_current_test_interval_left.FormattingEnabled = true;
			this.comboBox_current_test_interval_left.Items.AddRange(new object[] {
			resources.GetString("comboBox_current_test_interval_left.Items"),
			resources.GetString("comboBox_current_test_interval_left.Items1"),
			resources.GetString("comboBox_current_test_interval_left.Items2"),
			resources.GetString("comboBox_current_test_interval_left.Items3"),
			resources.GetString("comboBox_current_test_interval_left.Items4"),
			resources.GetString("comboBox_current_test_interval_left.Items5"),
			resources.GetString("comboBox_current_test_interval_left.Items6"),
			resources.GetString("comboBox_current_test_interval_left.Items7"),
			resources.GetString("comboBox_current_test_interval_left.Items8"),
			resources.GetString("comboBox_current_test_interval_left.Items9"),
			resources.GetString("comboBox_current_test_interval_left.Items10"),
			resources.GetString("comboBox_current_test_interval_left.Items11"),
			resources.GetString("comboBox_current_test_interval_left.Items12"),
			resources.GetString("comboBox_current_test_interval_left.Items13"),
			resources.GetString("comboBox_current_test_interval_left.Items14"),
			resources.GetString("comboBox_current_test_interval_left.Items15"),
			resources.GetString("comboBox_current_test_interval_left.Items16"),
			resources.GetString("comboBox_current_test_interval_left.Items17"),
			resources.GetString("comboBox_current_test_interval_left.Items18"),
			resources.GetString("comboBox_current_test_interval_left.Items19"),
			resources.GetString("comboBox_current_test_interval_left.Items20"),
			resources.GetString("comboBox_current_test_interval_left.Items21"),
			resources.GetString("comboBox_current_test_interval_left.Items22"),
			resources.GetString("comboBox_current_test_interval_left.Items23"),
			resources.GetString("comboBox_current_test_interval_left.Items24"),
			resources.GetString("comboBox_current_test_interval_left.Items25")});
			this.comboBox_current_test_interval_left.Name = "comboBox_current_test_interval_left";
			this.comboBox_current_test_interval_left.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_interval_left_SelectedIndexChanged);
			// 
			// label_current_test_interval_left
			// 
			resources.ApplyResources(this.label_current_test_interval_left, "label_current_test_interval_left");
			this.label_current_test_interval_left.Name = "label_current_test_interval_left";
			// 
			// label_200_left
			// 
			resources.ApplyResources(this.label_200_left, "label_200_left");
			this.label_200_left.Name = "label_200_left";
			// 
			// comboBox_current_test_period_left
			// 
			resources.ApplyResources(this.comboBox_current_test_period_left, "comboBox_current_test_period_left");
			this.comboBox_current_test_period_left.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_current_test_period_left.FormattingEnabled = true;
			this.comboBox_current_test_period_left.Items.AddRange(new object[] {
			resources.GetString("comboBox_current_test_period_left.Items"),
			resources.GetString("comboBox_current_test_period_left.Items1"),
			resources.GetString("comboBox_current_test_period_left.Items2"),
			resources.GetString("comboBox_current_test_period_left.Items3"),
			resources.GetString("comboBox_current_test_period_left.Items4"),
			resources.GetString("comboBox_current_test_period_left.Items5")});
			this.comboBox_current_test_period_left.Name = "comboBox_current_test_period_left";
			this.comboBox_current_test_period_left.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_period_left_SelectedIndexChanged);
			// 
			// label_optimum_test_period_left
			// 
			resources.ApplyResources(this.label_optimum_test_period_left, "label_optimum_test_period_left");
			this.label_optimum_test_period_left.Name = "label_optimum_test_period_left";
			// 
			// label_current_test_period_left
			// 
			resources.ApplyResources(this.label_current_test_period_left, "label_current_test_period_left");
			this.label_current_test_period_left.Name = "label_current_test_period_left";
			// 
			// checkBox_test_output_left
			// 
			resources.ApplyResources(this.checkBox_test_output_left, "checkBox_test_output_left");
			this.checkBox_test_output_left.Name = "checkBox_test_output_left";
			this.checkBox_test_output_left.UseVisualStyleBackColor = true;
			this.checkBox_test_output_left.CheckedChanged += new System.EventHandler(this.checkBox_test_output_left_CheckedChanged);
			// 
			// label_unit2_right
			// 
			resources.ApplyResources(this.label_unit2_right, "label_unit2_right");
			this.label_unit2_right.Name = "label_unit2_right";
			// 
			// label_unit1_right
			// 
			resources.ApplyResources(this.label_unit1_right, "label_unit1_right");
			this.label_unit1_right.Name = "label_unit1_right";
			// 
			// button_best_value_right
			// 
			resources.ApplyResources(this.button_best_value_right, "button_best_value_right");
			this.button_best_value_right.Name = "button_best_value_right";
			this.button_best_value_right.UseVisualStyleBackColor = true;
			this.button_best_value_right.Click += new System.EventHandler(this.button_best_value_right_Click);
			// 
			// label_1_right
			// 
			resources.ApplyResources(this.label_1_right, "label_1_right");
			this.label_1_right.Name = "label_1_right";
			// 
			// label_optimum_test_interval_right
			// 
			resources.ApplyResources(this.label_optimum_test_interval_right, "label_optimum_test_interval_right");
			this.label_optimum_test_interval_right.Name = "label_optimum_test_interval_right";
			// 
			// comboBox_current_test_interval_right
			// 
			resources.ApplyResources(this.comboBox_current_test_interval_right, "comboBox_current_test_interval_right");
			this.comboBox_current_test_interval_right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_current_test_interval_right.FormattingEnabled = true;
			this.comboBox_current_test_interval_right.Items.AddRange(new object[] {
			resources.GetString("comboBox_current_test_interval_right.Items"),
			resources.GetString("comboBox_current_test_interval_right.Items1"),
			resources.GetString("comboBox_current_test_interval_right.Items2"),
			resources.GetString("comboBox_current_test_interval_right.Items3"),
			resources.GetString("comboBox_current_test_interval_right.Items4"),
			resources.GetString("comboBox_current_test_interval_right.Items5"),
			resources.GetString("comboBox_current_test_interval_right.Items6"),
			resources.GetString("comboBox_current_test_interval_right.Items7"),
			resources.GetString("comboBox_current_test_interval_right.Items8"),
			resources.GetString("comboBox_current_test_interval_right.Items9"),
			resources.GetString("comboBox_current_test_interval_right.Items10"),
			resources.GetString("comboBox_current_test_interval_right.Items11"),
			resources.GetString("comboBox_current_test_interval_right.Items12"),
			resources.GetString("comboBox_current_test_interval_right.Items13"),
			resources.GetString("comboBox_current_test_interval_right.Items14"),
			resources.GetString("comboBox_current_test_interval_right.Items15"),
			resources.GetString("comboBox_current_test_interval_right.Items16"),
			resources.GetString("comboBox_current_test_interval_right.Items17"),
			resources.GetString("comboBox_current_test_interval_right.Items18"),
			resources.GetString("comboBox_current_test_interval_right.Items19"),
			resources.GetString("comboBox_current_test_interval_right.Items20"),
			resources.GetString("comboBox_current_test_interval_right.Items21"),
			resources.GetString("comboBox_current_test_interval_right.Items22"),
			resources.GetString("comboBox_current_test_interval_right.Items23"),
			resources.GetString("comboBox_current_test_interval_right.Items24"),
			resources.GetString("comboBox_current_test_interval_right.Items25")});
			this.comboBox_current_test_interval_right.Name = "comboBox_current_test_interval_right";
			this.comboBox_current_test_interval_right.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_interval_right_SelectedIndexChanged);
			// 
			// label_current_test_interval_right
			// 
			resources.ApplyResources(this.label_current_test_interval_right, "label_current_test_interval_right");
			this.label_current_test_interval_right.Name = "label_current_test_interval_right";
			// 
			// label_200_right
			// 
			resources.ApplyResources(this.label_200_right, "label_200_right");
			this.label_200_right.Name = "label_200_right";
			// 
			// comboBox_current_test_period_right
			// 
			resources.ApplyResources(this.comboBox_current_test_period_right, "comboBox_current_test_period_right");
			this.comboBox_current_test_period_right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_current_test_period_right.FormattingEnabled = true;
			this.comboBox_current_test_period_right.Items.AddRange(new object[] {
			resources.GetString("comboBox_current_test_period_right.Items"),
			resources.GetString("comboBox_current_test_period_right.Items1"),
			resources.GetString("comboBox_current_test_period_right.Items2"),
			resources.GetString("comboBox_current_test_period_right.Items3"),
			resources.GetString("comboBox_current_test_period_right.Items4"),
			resources.GetString("comboBox_current_test_period_right.Items5")});
			this.comboBox_current_test_period_right.Name = "comboBox_current_test_period_right";
			this.comboBox_current_test_period_right.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_period_right_SelectedIndexChanged);
			// 
			// label_optimum_test_period_right
			// 
			resources.ApplyResources(this.label_optimum_test_period_right, "label_optimum_test_period_right");
			this.label_optimum_test_period_right.Name = "label_optimum_test_period_right";
			// 
			// label_current_test_period_right
			// 
			resources.ApplyResources(this.label_current_test_period_right, "label_current_test_period_right");
			this.label_current_test_period_right.Name = "label_current_test_period_right";
			// 
			// checkBox_test_output_right
			// 
			resources.ApplyResources(this.checkBox_test_output_right, "checkBox_test_output_right");
			this.checkBox_test_output_right.Name = "checkBox_test_output_right";
			this.checkBox_test_output_right.UseVisualStyleBackColor = true;
			this.checkBox_test_output_right.CheckedChanged += new System.EventHandler(this.checkBox_test_output_right_CheckedChanged);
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
			// label_test_output_left
			// 
			resources.ApplyResources(this.label_test_output_left, "label_test_output_left");
			this.label_test_output_left.Name = "label_test_output_left";
			// 
			// label_test_output_right
			// 
			resources.ApplyResources(this.label_test_output_right, "label_test_output_right");
			this.label_test_output_right.Name = "label_test_output_right";
			// 
			// radioButton_IO_module_left
			// 
			resources.ApplyResources(this.radioButton_IO_module_left, "radioButton_IO_module_left");
			this.radioButton_IO_module_left.Name = "radioButton_IO_module_left";
			this.radioButton_IO_module_left.UseVisualStyleBackColor = true;
			this.radioButton_IO_module_left.CheckedChanged += new System.EventHandler(this.radioButton_IO_module_left_CheckedChanged);
			// 
			// radioButton_main_module_left
			// 
			resources.ApplyResources(this.radioButton_main_module_left, "radioButton_main_module_left");
			this.radioButton_main_module_left.Name = "radioButton_main_module_left";
			this.radioButton_main_module_left.UseVisualStyleBackColor = true;
			this.radioButton_main_module_left.CheckedChanged += new System.EventHandler(this.radioButton_main_module_left_CheckedChanged);
			// 
			// comboBox_test_output_main_left
			// 
			resources.ApplyResources(this.comboBox_test_output_main_left, "comboBox_test_output_main_left");
			this.comboBox_test_output_main_left.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_test_output_main_left.FormattingEnabled = true;
			this.comboBox_test_output_main_left.Items.AddRange(new object[] {
			resources.GetString("comboBox_test_output_main_left.Items"),
			resources.GetString("comboBox_test_output_main_left.Items1"),
			resources.GetString("comboBox_test_output_main_left.Items2"),
			resources.GetString("comboBox_test_output_main_left.Items3")});
			this.comboBox_test_output_main_left.Name = "comboBox_test_output_main_left";
			this.comboBox_test_output_main_left.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main_left_SelectedIndexChanged);
			// 
			// comboBox_test_output_main_right
			// 
			resources.ApplyResources(this.comboBox_test_output_main_right, "comboBox_test_output_main_right");
			this.comboBox_test_output_main_right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_test_output_main_right.FormattingEnabled = true;
			this.comboBox_test_output_main_right.Items.AddRange(new object[] {
			resources.GetString("comboBox_test_output_main_right.Items"),
			resources.GetString("comboBox_test_output_main_right.Items1"),
			resources.GetString("comboBox_test_output_main_right.Items2"),
			resources.GetString("comboBox_test_output_main_right.Items3")});
			this.comboBox_test_output_main_right.Name = "comboBox_test_output_main_right";
			this.comboBox_test_output_main_right.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main_right_SelectedIndexChanged);
			// 
			// groupBox_module_selection_left
			// 
			resources.ApplyResources(this.groupBox_module_selection_left, "groupBox_module_selection_left");
			this.groupBox_module_selection_left.Controls.Add(this.label_module_selection_left);
			this.groupBox_module_selection_left.Controls.Add(this.radioButton_main_module_left);
			this.groupBox_module_selection_left.Controls.Add(this.radioButton_IO_module_left);
			this.groupBox_module_selection_left.Name = "groupBox_module_selection_left";
			this.groupBox_module_selection_left.TabStop = false;
			this.groupBox_module_selection_left.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
			// 
			// label_module_selection_left
			// 
			resources.ApplyResources(this.label_module_selection_left, "label_module_selection_left");
			this.label_module_selection_left.Name = "label_module_selection_left";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.checkBox_safety_element);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.groupBox_module_selection_left);
			this.panel1.Controls.Add(this.button_cancel);
			this.panel1.Controls.Add(this.button_ok);
			this.panel1.Controls.Add(this.label_unit2_right);
			this.panel1.Controls.Add(this.label_current_test_period_left);
			this.panel1.Controls.Add(this.label_unit1_right);
			this.panel1.Controls.Add(this.label_optimum_test_period_left);
			this.panel1.Controls.Add(this.button_best_value_right);
			this.panel1.Controls.Add(this.comboBox_current_test_period_left);
			this.panel1.Controls.Add(this.label_1_right);
			this.panel1.Controls.Add(this.label_200_left);
			this.panel1.Controls.Add(this.label_optimum_test_interval_right);
			this.panel1.Controls.Add(this.label_current_test_interval_left);
			this.panel1.Controls.Add(this.comboBox_current_test_interval_right);
			this.panel1.Controls.Add(this.comboBox_current_test_interval_left);
			this.panel1.Controls.Add(this.label_current_test_interval_right);
			this.panel1.Controls.Add(this.label_optimum_test_interval_left);
			this.panel1.Controls.Add(this.label_200_right);
			this.panel1.Controls.Add(this.label_1_left);
			this.panel1.Controls.Add(this.comboBox_current_test_period_right);
			this.panel1.Controls.Add(this.button_best_value_left);
			this.panel1.Controls.Add(this.label_optimum_test_period_right);
			this.panel1.Controls.Add(this.label_unit1_left);
			this.panel1.Controls.Add(this.label_current_test_period_right);
			this.panel1.Controls.Add(this.label_unit2_left);
			this.panel1.Name = "panel1";
			// 
			// checkBox_safety_element
			// 
			resources.ApplyResources(this.checkBox_safety_element, "checkBox_safety_element");
			this.checkBox_safety_element.Name = "checkBox_safety_element";
			this.checkBox_safety_element.UseVisualStyleBackColor = true;
			this.checkBox_safety_element.CheckedChanged += new System.EventHandler(this.checkBox_safety_element_CheckedChanged);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.textBox_newname1);
			this.groupBox1.Controls.Add(this.label_THC_left);
			this.groupBox1.Controls.Add(this.textBox_newname2);
			this.groupBox1.Controls.Add(this.checkBox_test_output_left);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.comboBox_test_output_main_right);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label_test_output_left);
			this.groupBox1.Controls.Add(this.label_THC_right);
			this.groupBox1.Controls.Add(this.label_test_output_right);
			this.groupBox1.Controls.Add(this.checkBox_OFF_ON_left);
			this.groupBox1.Controls.Add(this.checkBox_ON_OFF_right);
			this.groupBox1.Controls.Add(this.checkBox_ON_OFF_left);
			this.groupBox1.Controls.Add(this.comboBox_test_output_main_left);
			this.groupBox1.Controls.Add(this.checkBox_OFF_ON_right);
			this.groupBox1.Controls.Add(this.checkBox_test_output_right);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// textBox_newname1
			// 
			resources.ApplyResources(this.textBox_newname1, "textBox_newname1");
			this.textBox_newname1.Name = "textBox_newname1";
			this.textBox_newname1.TextChanged += new System.EventHandler(this.textBox_newname1_TextChanged);
			this.textBox_newname1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname1_KeyPress);
			// 
			// textBox_newname2
			// 
			resources.ApplyResources(this.textBox_newname2, "textBox_newname2");
			this.textBox_newname2.Name = "textBox_newname2";
			this.textBox_newname2.TextChanged += new System.EventHandler(this.textBox_newname1_TextChanged);
			this.textBox_newname2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname1_KeyPress);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// IIIA
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_cancel;
			this.Controls.Add(this.panel1);
			this.Name = "IIIA";
			this.ShowIcon = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IIIA_Closing);
			this.Load += new System.EventHandler(this.IIIA_Load);
			this.groupBox_module_selection_left.ResumeLayout(false);
			this.groupBox_module_selection_left.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
