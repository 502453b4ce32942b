namespace PrideTro
{
    partial class Mode_Select__4
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mode_Select__4));
            this.label_mode4 = new System.Windows.Forms.Label();
            this.radioButton_main_module = new System.Windows.Forms.RadioButton();
            this.radioButton_IO_module = new System.Windows.Forms.RadioButton();
            this.comboBox_test_output_main_mode2 = new System.Windows.Forms.ComboBox();
            this.label_test_output_mode2 = new System.Windows.Forms.Label();
            this.label_unit2_mode2 = new System.Windows.Forms.Label();
            this.label_unit1_mode2 = new System.Windows.Forms.Label();
            this.button_best_value_mode2 = new System.Windows.Forms.Button();
            this.label_1_mode2 = new System.Windows.Forms.Label();
            this.label_optimum_test_interval_mode2 = new System.Windows.Forms.Label();
            this.comboBox_current_test_interval_mode2 = new System.Windows.Forms.ComboBox();
            this.label_current_test_interval_mode2 = new System.Windows.Forms.Label();
            this.label_200_mode2 = new System.Windows.Forms.Label();
            this.comboBox_current_test_period_mode2 = new System.Windows.Forms.ComboBox();
            this.label_optimum_test_period_mode2 = new System.Windows.Forms.Label();
            this.label_current_test_period_mode2 = new System.Windows.Forms.Label();
            this.checkBox_test_output_mode2 = new System.Windows.Forms.CheckBox();
            this.checkBox_OFF_ON_mode2 = new System.Windows.Forms.CheckBox();
            this.checkBox_ON_OFF_mode2 = new System.Windows.Forms.CheckBox();
            this.comboBox_test_output_main_mode1 = new System.Windows.Forms.ComboBox();
            this.label_test_output_mode1 = new System.Windows.Forms.Label();
            this.label_unit2_mode1 = new System.Windows.Forms.Label();
            this.label_unit1_mode1 = new System.Windows.Forms.Label();
            this.button_best_value_mode1 = new System.Windows.Forms.Button();
            this.label_1_mode1 = new System.Windows.Forms.Label();
            this.label_optimum_test_interval_mode1 = new System.Windows.Forms.Label();
            this.comboBox_current_test_interval_mode1 = new System.Windows.Forms.ComboBox();
            this.label_current_test_interval_mode1 = new System.Windows.Forms.Label();
            this.label_200_mode1 = new System.Windows.Forms.Label();
            this.comboBox_current_test_period_mode1 = new System.Windows.Forms.ComboBox();
            this.label_optimum_test_period_mode1 = new System.Windows.Forms.Label();
            this.label_current_test_period_mode1 = new System.Windows.Forms.Label();
            this.checkBox_test_output_mode1 = new System.Windows.Forms.CheckBox();
            this.checkBox_OFF_ON_mode1 = new System.Windows.Forms.CheckBox();
            this.checkBox_ON_OFF_mode1 = new System.Windows.Forms.CheckBox();
            this.label_mode2 = new System.Windows.Forms.Label();
            this.label_mode1 = new System.Windows.Forms.Label();
            this.comboBox_test_output_main_mode3 = new System.Windows.Forms.ComboBox();
            this.label_test_output_mode3 = new System.Windows.Forms.Label();
            this.label_unit2_mode3 = new System.Windows.Forms.Label();
            this.label_unit1_mode3 = new System.Windows.Forms.Label();
            this.button_best_value_mode3 = new System.Windows.Forms.Button();
            this.label_1_mode3 = new System.Windows.Forms.Label();
            this.label_optimum_test_interval_mode3 = new System.Windows.Forms.Label();
            this.comboBox_current_test_interval_mode3 = new System.Windows.Forms.ComboBox();
            this.label_current_test_interval_mode3 = new System.Windows.Forms.Label();
            this.label_200_mode3 = new System.Windows.Forms.Label();
            this.comboBox_current_test_period_mode3 = new System.Windows.Forms.ComboBox();
            this.label_optimum_test_period_mode3 = new System.Windows.Forms.Label();
            this.label_current_test_period_mode3 = new System.Windows.Forms.Label();
            this.checkBox_test_output_mode3 = new System.Windows.Forms.CheckBox();
            this.checkBox_OFF_ON_mode3 = new System.Windows.Forms.CheckBox();
            this.checkBox_ON_OFF_mode3 = new System.Windows.Forms.CheckBox();
            this.label_mode3 = new System.Windows.Forms.Label();
            this.checkBox_test_output_mode4 = new System.Windows.Forms.CheckBox();
            this.checkBox_OFF_ON_mode4 = new System.Windows.Forms.CheckBox();
            this.checkBox_ON_OFF_mode4 = new System.Windows.Forms.CheckBox();
            this.comboBox_test_output_main_mode4 = new System.Windows.Forms.ComboBox();
            this.label_test_output_mode4 = new System.Windows.Forms.Label();
            this.label_unit2_mode4 = new System.Windows.Forms.Label();
            this.label_unit1_mode4 = new System.Windows.Forms.Label();
            this.button_best_value_mode4 = new System.Windows.Forms.Button();
            this.label_1_mode4 = new System.Windows.Forms.Label();
            this.label_optimum_test_interval_mode4 = new System.Windows.Forms.Label();
            this.comboBox_current_test_interval_mode4 = new System.Windows.Forms.ComboBox();
            this.label_current_test_interval_mode4 = new System.Windows.Forms.Label();
            this.label_200_mode4 = new System.Windows.Forms.Label();
            this.comboBox_current_test_period_mode4 = new System.Windows.Forms.ComboBox();
            this.label_optimum_test_period_mode4 = new System.Windows.Forms.Label();
            this.label_current_test_period_mode4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_newname4 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_newname3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_newname1 = new System.Windows.Forms.TextBox();
            this.textBox_newname2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_mode4
            // 
            resources.ApplyResources(this.label_mode4, "label_mode4");
            this.label_mode4.Name = "label_mode4";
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
            // comboBox_test_output_main_mode2
            // 
            resources.ApplyResources(this.comboBox_test_output_main_mode2, "comboBox_test_output_main_mode2");
            this.comboBox_test_output_main_mode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_test_output_main_mode2.FormattingEnabled = true;
            this.comboBox_test_output_main_mode2.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output_main_mode2.Items"),
            resources.GetString("comboBox_test_output_main_mode2.Items1"),
            resources.GetString("comboBox_test_output_main_mode2.Items2"),
            resources.GetString("comboBox_test_output_main_mode2.Items3")});
            this.comboBox_test_output_main_mode2.Name = "comboBox_test_output_main_mode2";
            this.comboBox_test_output_main_mode2.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main_mode2_SelectedIndexChanged);
            // 
            // label_test_output_mode2
            // 
            resources.ApplyResources(this.label_test_output_mode2, "label_test_output_mode2");
            this.label_test_output_mode2.Name = "label_test_output_mode2";
            // 
            // label_unit2_mode2
            // 
            resources.ApplyResources(this.label_unit2_mode2, "label_unit2_mode2");
            this.label_unit2_mode2.Name = "label_unit2_mode2";
            // 
            // label_unit1_mode2
            // 
            resources.ApplyResources(this.label_unit1_mode2, "label_unit1_mode2");
            this.label_unit1_mode2.Name = "label_unit1_mode2";
            // 
            // button_best_value_mode2
            // 
            resources.ApplyResources(this.button_best_value_mode2, "button_best_value_mode2");
            this.button_best_value_mode2.Name = "button_best_value_mode2";
            this.button_best_value_mode2.UseVisualStyleBackColor = true;
            this.button_best_value_mode2.Click += new System.EventHandler(this.button_best_value_mode2_Click);
            // 
            // label_1_mode2
            // 
            resources.ApplyResources(this.label_1_mode2, "label_1_mode2");
            this.label_1_mode2.Name = "label_1_mode2";
            // 
            // label_optimum_test_interval_mode2
            // 
            resources.ApplyResources(this.label_optimum_test_interval_mode2, "label_optimum_test_interval_mode2");
            this.label_optimum_test_interval_mode2.Name = "label_optimum_test_interval_mode2";
            // 
            // comboBox_current_test_interval_mode2
            // 
            resources.ApplyResources(this.comboBox_current_test_interval_mode2, "comboBox_current_test_interval_mode2");
            this.comboBox_current_test_interval_mode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_current_test_interval_mode2.FormattingEnabled = true;
            this.comboBox_current_test_interval_mode2.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_interval_mode2.Items"),
            resources.GetString("comboBox_current_test_interval_mode2.Items1"),
            resources.GetString("comboBox_current_test_interval_mode2.Items2"),
            resources.GetString("comboBox_current_test_interval_mode2.Items3"),
            resources.GetString("comboBox_current_test_interval_mode2.Items4"),
            resources.GetString("comboBox_current_test_interval_mode2.Items5"),
            resources.GetString("comboBox_current_test_interval_mode2.Items6"),
            resources.GetString("comboBox_current_test_interval_mode2.Items7"),
            resources.GetString("comboBox_current_test_interval_mode2.Items8"),
            resources.GetString("comboBox_current_test_interval_mode2.Items9"),
            resources.GetString("comboBox_current_test_interval_mode2.Items10"),
            resources.GetString("comboBox_current_test_interval_mode2.Items11"),
            resources.GetString("comboBox_current_test_interval_mode2.Items12"),
            resources.GetString("comboBox_current_test_interval_mode2.Items13"),
            resources.GetString("comboBox_current_test_interval_mode2.Items14"),
            resources.GetString("comboBox_current_test_interval_mode2.Items15"),
            resources.GetString("comboBox_current_test_interval_mode2.Items16"),
            resources.GetString("comboBox_current_test_interval_mode2.Items17"),
            resources.GetString("comboBox_current_test_interval_mode2.Items18"),
            resources.GetString("comboBox_current_test_interval_mode2.Items19"),
            resources.GetString("comboBox_current_test_interval_mode2.Items20"),
            resources.GetString("comboBox_current_test_interval_mode2.Items21"),
            resources.GetString("comboBox_current_test_interval_mode2.Items22"),
            resources.GetString("comboBox_current_test_interval_mode2.Items23"),
            resources.GetString("comboBox_current_test_interval_mode2.Items24"),
            resources.GetString("comboBox_current_test_interval_mode2.Items25")});
            this.comboBox_current_test_interval_mode2.Name = "comboBox_current_test_interval_mode2";
            this.comboBox_current_test_interval_mode2.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_interval_mode2_SelectedIndexChanged);
            // 
            // label_current_test_interval_mode2
            // 
            resources.ApplyResources(this.label_current_test_interval_mode2, "label_current_test_interval_mode2");
            this.label_current_test_interval_mode2.Name = "label_current_test_interval_mode2";
            // 
            // label_200_mode2
            // 
            resources.ApplyResources(this.label_200_mode2, "label_200_mode2");
            this.label_200_mode2.Name = "label_200_mode2";
            // 
            // comboBox_current_test_period_mode2
            // 
            resources.ApplyResources(this.comboBox_current_test_period_mode2, "comboBox_current_test_period_mode2");
            this.comboBox_current_test_period_mode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_current_test_period_mode2.FormattingEnabled = true;
            this.comboBox_current_test_period_mode2.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_period_mode2.Items"),
            resources.GetString("comboBox_current_test_period_mode2.Items1"),
            resources.GetString("comboBox_current_test_period_mode2.Items2"),
            resources.GetString("comboBox_current_test_period_mode2.Items3"),
            resources.GetString("comboBox_current_test_period_mode2.Items4"),
            resources.GetString("comboBox_current_test_period_mode2.Items5")});
            this.comboBox_current_test_period_mode2.Name = "comboBox_current_test_period_mode2";
            this.comboBox_current_test_period_mode2.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_period_mode2_SelectedIndexChanged);
            // 
            // label_optimum_test_period_mode2
            // 
            resources.ApplyResources(this.label_optimum_test_period_mode2, "label_optimum_test_period_mode2");
            this.label_optimum_test_period_mode2.Name = "label_optimum_test_period_mode2";
            // 
            // label_current_test_period_mode2
            // 
            resources.ApplyResources(this.label_current_test_period_mode2, "label_current_test_period_mode2");
            this.label_current_test_period_mode2.Name = "label_current_test_period_mode2";
            // 
            // checkBox_test_output_mode2
            // 
            resources.ApplyResources(this.checkBox_test_output_mode2, "checkBox_test_output_mode2");
            this.checkBox_test_output_mode2.Name = "checkBox_test_output_mode2";
            this.checkBox_test_output_mode2.UseVisualStyleBackColor = true;
            this.checkBox_test_output_mode2.CheckedChanged += new System.EventHandler(this.checkBox_test_output_mode2_CheckedChanged);
            // 
            // checkBox_OFF_ON_mode2
            // 
            resources.ApplyResources(this.checkBox_OFF_ON_mode2, "checkBox_OFF_ON_mode2");
            this.checkBox_OFF_ON_mode2.Name = "checkBox_OFF_ON_mode2";
            this.checkBox_OFF_ON_mode2.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON_mode2.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_mode2_CheckedChanged);
            // 
            // checkBox_ON_OFF_mode2
            // 
            resources.ApplyResources(this.checkBox_ON_OFF_mode2, "checkBox_ON_OFF_mode2");
            this.checkBox_ON_OFF_mode2.Name = "checkBox_ON_OFF_mode2";
            this.checkBox_ON_OFF_mode2.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF_mode2.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_mode2_CheckedChanged);
            // 
            // comboBox_test_output_main_mode1
            // 
            resources.ApplyResources(this.comboBox_test_output_main_mode1, "comboBox_test_output_main_mode1");
            this.comboBox_test_output_main_mode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_test_output_main_mode1.FormattingEnabled = true;
            this.comboBox_test_output_main_mode1.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output_main_mode1.Items"),
            resources.GetString("comboBox_test_output_main_mode1.Items1"),
            resources.GetString("comboBox_test_output_main_mode1.Items2"),
            resources.GetString("comboBox_test_output_main_mode1.Items3")});
            this.comboBox_test_output_main_mode1.Name = "comboBox_test_output_main_mode1";
            this.comboBox_test_output_main_mode1.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main_mode1_SelectedIndexChanged);
            // 
            // label_test_output_mode1
            // 
            resources.ApplyResources(this.label_test_output_mode1, "label_test_output_mode1");
            this.label_test_output_mode1.Name = "label_test_output_mode1";
            // 
            // label_unit2_mode1
            // 
            resources.ApplyResources(this.label_unit2_mode1, "label_unit2_mode1");
            this.label_unit2_mode1.Name = "label_unit2_mode1";
            // 
            // label_unit1_mode1
            // 
            resources.ApplyResources(this.label_unit1_mode1, "label_unit1_mode1");
            this.label_unit1_mode1.Name = "label_unit1_mode1";
            // 
            // button_best_value_mode1
            // 
            resources.ApplyResources(this.button_best_value_mode1, "button_best_value_mode1");
            this.button_best_value_mode1.Name = "button_best_value_mode1";
            this.button_best_value_mode1.UseVisualStyleBackColor = true;
            this.button_best_value_mode1.Click += new System.EventHandler(this.button_best_value_mode1_Click);
            // 
            // label_1_mode1
            // 
            resources.ApplyResources(this.label_1_mode1, "label_1_mode1");
            this.label_1_mode1.Name = "label_1_mode1";
            // 
            // label_optimum_test_interval_mode1
            // 
            resources.ApplyResources(this.label_optimum_test_interval_mode1, "label_optimum_test_interval_mode1");
            this.label_optimum_test_interval_mode1.Name = "label_optimum_test_interval_mode1";
            // 
            // comboBox_current_test_interval_mode1
            // 
            resources.ApplyResources(this.comboBox_current_test_interval_mode1, "comboBox_current_test_interval_mode1");
            this.comboBox_current_test_interval_mode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_current_test_interval_mode1.FormattingEnabled = true;
            this.comboBox_current_test_interval_mode1.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_interval_mode1.Items"),
            resources.GetString("comboBox_current_test_interval_mode1.Items1"),
            resources.GetString("comboBox_current_test_interval_mode1.Items2"),
            resources.GetString("comboBox_current_test_interval_mode1.Items3"),
            resources.GetString("comboBox_current_test_interval_mode1.Items4"),
            resources.GetString("comboBox_current_test_interval_mode1.Items5"),
            resources.GetString("comboBox_current_test_interval_mode1.Items6"),
            resources.GetString("comboBox_current_test_interval_mode1.Items7"),
            resources.GetString("comboBox_current_test_interval_mode1.Items8"),
            resources.GetString("comboBox_current_test_interval_mode1.Items9"),
            resources.GetString("comboBox_current_test_interval_mode1.Items10"),
            resources.GetString("comboBox_current_test_interval_mode1.Items11"),
            resources.GetString("comboBox_current_test_interval_mode1.Items12"),
            resources.GetString("comboBox_current_test_interval_mode1.Items13"),
            resources.GetString("comboBox_current_test_interval_mode1.Items14"),
            resources.GetString("comboBox_current_test_interval_mode1.Items15"),
            resources.GetString("comboBox_current_test_interval_mode1.Items16"),
            resources.GetString("comboBox_current_test_interval_mode1.Items17"),
            resources.GetString("comboBox_current_test_interval_mode1.Items18"),
            resources.GetString("comboBox_current_test_interval_mode1.Items19"),
            resources.GetString("comboBox_current_test_interval_mode1.Items20"),
            resources.GetString("comboBox_current_test_interval_mode1.Items21"),
            resources.GetString("comboBox_current_test_interval_mode1.Items22"),
            resources.GetString("comboBox_current_test_interval_mode1.Items23"),
            resources.GetString("comboBox_current_test_interval_mode1.Items24"),
            resources.GetString("comboBox_current_test_interval_mode1.Items25")});
            this.comboBox_current_test_interval_mode1.Name = "comboBox_current_test_interval_mode1";
            this.comboBox_current_test_interval_mode1.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_interval_mode1_SelectedIndexChanged);
            // 
            // label_current_test_interval_mode1
            // 
            resources.ApplyResources(this.label_current_test_interval_mode1, "label_current_test_interval_mode1");
            this.label_current_test_interval_mode1.Name = "label_current_test_interval_mode1";
            // 
            // label_200_mode1
            // 
            resources.ApplyResources(this.label_200_mode1, "label_200_mode1");
            this.label_200_mode1.Name = "label_200_mode1";
            // 
            // comboBox_current_test_period_mode1
            // 
            resources.ApplyResources(this.comboBox_current_test_period_mode1, "comboBox_current_test_period_mode1");
            this.comboBox_current_test_period_mode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_current_test_period_mode1.FormattingEnabled = true;
            this.comboBox_current_test_period_mode1.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_period_mode1.Items"),
            resources.GetString("comboBox_current_test_period_mode1.Items1"),
            resources.GetString("comboBox_current_test_period_mode1.Items2"),
            resources.GetString("comboBox_current_test_period_mode1.Items3"),
            resources.GetString("comboBox_current_test_period_mode1.Items4"),
            resources.GetString("comboBox_current_test_period_mode1.Items5")});
            this.comboBox_current_test_period_mode1.Name = "comboBox_current_test_period_mode1";
            this.comboBox_current_test_period_mode1.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_period_mode1_SelectedIndexChanged);
            // 
            // label_optimum_test_period_mode1
            // 
            resources.ApplyResources(this.label_optimum_test_period_mode1, "label_optimum_test_period_mode1");
            this.label_optimum_test_period_mode1.Name = "label_optimum_test_period_mode1";
            // 
            // label_current_test_period_mode1
            // 
            resources.ApplyResources(this.label_current_test_period_mode1, "label_current_test_period_mode1");
            this.label_current_test_period_mode1.Name = "label_current_test_period_mode1";
            // 
            // checkBox_test_output_mode1
            // 
            resources.ApplyResources(this.checkBox_test_output_mode1, "checkBox_test_output_mode1");
            this.checkBox_test_output_mode1.Name = "checkBox_test_output_mode1";
            this.checkBox_test_output_mode1.UseVisualStyleBackColor = true;
            this.checkBox_test_output_mode1.CheckedChanged += new System.EventHandler(this.checkBox_test_output_mode1_CheckedChanged);
            // 
            // checkBox_OFF_ON_mode1
            // 
            resources.ApplyResources(this.checkBox_OFF_ON_mode1, "checkBox_OFF_ON_mode1");
            this.checkBox_OFF_ON_mode1.Name = "checkBox_OFF_ON_mode1";
            this.checkBox_OFF_ON_mode1.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON_mode1.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_mode1_CheckedChanged);
            // 
            // checkBox_ON_OFF_mode1
            // 
            resources.ApplyResources(this.checkBox_ON_OFF_mode1, "checkBox_ON_OFF_mode1");
            this.checkBox_ON_OFF_mode1.Name = "checkBox_ON_OFF_mode1";
            this.checkBox_ON_OFF_mode1.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF_mode1.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_mode1_CheckedChanged);
            // 
            // label_mode2
            // 
            resources.ApplyResources(this.label_mode2, "label_mode2");
            this.label_mode2.Name = "label_mode2";
            // 
            // label_mode1
            // 
            resources.ApplyResources(this.label_mode1, "label_mode1");
            this.label_mode1.Name = "label_mode1";
            // 
            // comboBox_test_output_main_mode3
            // 
            resources.ApplyResources(this.comboBox_test_output_main_mode3, "comboBox_test_output_main_mode3");
            this.comboBox_test_output_main_mode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_test_output_main_mode3.FormattingEnabled = true;
            this.comboBox_test_output_main_mode3.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output_main_mode3.Items"),
            resources.GetString("comboBox_test_output_main_mode3.Items1"),
            resources.GetString("comboBox_test_output_main_mode3.Items2"),
            resources.GetString("comboBox_test_output_main_mode3.Items3")});
            this.comboBox_test_output_main_mode3.Name = "comboBox_test_output_main_mode3";
            this.comboBox_test_output_main_mode3.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main_mode3_SelectedIndexChanged);
            // 
            // label_test_output_mode3
            // 
            resources.ApplyResources(this.label_test_output_mode3, "label_test_output_mode3");
            this.label_test_output_mode3.Name = "label_test_output_mode3";
            // 
            // label_unit2_mode3
            // 
            resources.ApplyResources(this.label_unit2_mode3, "label_unit2_mode3");
            this.label_unit2_mode3.Name = "label_unit2_mode3";
            // 
            // label_unit1_mode3
            // 
            resources.ApplyResources(this.label_unit1_mode3, "label_unit1_mode3");
            this.label_unit1_mode3.Name = "label_unit1_mode3";
            // 
            // button_best_value_mode3
            // 
            resources.ApplyResources(this.button_best_value_mode3, "button_best_value_mode3");
            this.button_best_value_mode3.Name = "button_best_value_mode3";
            this.button_best_value_mode3.UseVisualStyleBackColor = true;
            this.button_best_value_mode3.Click += new System.EventHandler(this.button_best_value_mode3_Click);
            // 
            // label_1_mode3
            // 
            resources.ApplyResources(this.label_1_mode3, "label_1_mode3");
            this.label_1_mode3.Name = "label_1_mode3";
            // 
            // label_optimum_test_interval_mode3
            // 
            resources.ApplyResources(this.label_optimum_test_interval_mode3, "label_optimum_test_interval_mode3");
            this.label_optimum_test_interval_mode3.Name = "label_optimum_test_interval_mode3";
            // 
            // comboBox_current_test_interval_mode3
            // 
            resources.ApplyResources(this.comboBox_current_test_interval_mode3, "comboBox_current_test_interval_mode3");
            this.comboBox_current_test_interval_mode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_current_test_interval_mode3.FormattingEnabled = true;
            this.comboBox_current_test_interval_mode3.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_interval_mode3.Items"),
            resources.GetString("comboBox_current_test_interval_mode3.Items1"),
            resources.GetString("comboBox_current_test_interval_mode3.Items2"),
            resources.GetString("comboBox_current_test_interval_mode3.Items3"),
            resources.GetString("comboBox_current_test_interval_mode3.Items4"),
            resources.GetString("comboBox_current_test_interval_mode3.Items5"),
            resources.GetString("comboBox_current_test_interval_mode3.Items6"),
            resources.GetString("comboBox_current_test_interval_mode3.Items7"),
            resources.GetString("comboBox_current_test_interval_mode3.Items8"),
            resources.GetString("comboBox_current_test_interval_mode3.Items9"),
            resources.GetString("comboBox_current_test_interval_mode3.Items10"),
            resources.GetString("comboBox_current_test_interval_mode3.Items11"),
            resources.GetString("comboBox_current_test_interval_mode3.Items12"),
            resources.GetString("comboBox_current_test_interval_mode3.Items13"),
            resources.GetString("comboBox_current_test_interval_mode3.Items14"),
            resources.GetString("comboBox_current_test_interval_mode3.Items15"),
            resources.GetString("comboBox_current_test_interval_mode3.Items16"),
            resources.GetString("comboBox_current_test_interval_mode3.Items17"),
            resources.GetString("comboBox_current_test_interval_mode3.Items18"),
            resources.GetString("comboBox_current_test_interval_mode3.Items19"),
            resources.GetString("comboBox_current_test_interval_mode3.Items20"),
            resources.GetString("comboBox_current_test_interval_mode3.Items21"),
            resources.GetString("comboBox_current_test_interval_mode3.Items22"),
            resources.GetString("comboBox_current_test_interval_mode3.Items23"),
            resources.GetString("comboBox_current_test_interval_mode3.Items24"),
            resources.GetString("comboBox_current_test_interval_mode3.Items25")});
            this.comboBox_current_test_interval_mode3.Name = "comboBox_current_test_interval_mode3";
            this.comboBox_current_test_interval_mode3.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_interval_mode3_SelectedIndexChanged);
            // 
            // label_current_test_interval_mode3
            // 
            resources.ApplyResources(this.label_current_test_interval_mode3, "label_current_test_interval_mode3");
            this.label_current_test_interval_mode3.Name = "label_current_test_interval_mode3";
            // 
            // label_200_mode3
            // 
            resources.ApplyResources(this.label_200_mode3, "label_200_mode3");
            this.label_200_mode3.Name = "label_200_mode3";
            // 
            // comboBox_current_test_period_mode3
            // 
            resources.ApplyResources(this.comboBox_current_test_period_mode3, "comboBox_current_test_period_mode3");
            this.comboBox_current_test_period_mode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_current_test_period_mode3.FormattingEnabled = true;
            this.comboBox_current_test_period_mode3.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_period_mode3.Items"),
            resources.GetString("comboBox_current_test_period_mode3.Items1"),
            resources.GetString("comboBox_current_test_period_mode3.Items2"),
            resources.GetString("comboBox_current_test_period_mode3.Items3"),
            resources.GetString("comboBox_current_test_period_mode3.Items4"),
            resources.GetString("comboBox_current_test_period_mode3.Items5")});
            this.comboBox_current_test_period_mode3.Name = "comboBox_current_test_period_mode3";
            this.comboBox_current_test_period_mode3.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_period_mode3_SelectedIndexChanged);
            // 
            // label_optimum_test_period_mode3
            // 
            resources.ApplyResources(this.label_optimum_test_period_mode3, "label_optimum_test_period_mode3");
            this.label_optimum_test_period_mode3.Name = "label_optimum_test_period_mode3";
            // 
            // label_current_test_period_mode3
            // 
            resources.ApplyResources(this.label_current_test_period_mode3, "label_current_test_period_mode3");
            this.label_current_test_period_mode3.Name = "label_current_test_period_mode3";
            // 
            // checkBox_test_output_mode3
            // 
            resources.ApplyResources(this.checkBox_test_output_mode3, "checkBox_test_output_mode3");
            this.checkBox_test_output_mode3.Name = "checkBox_test_output_mode3";
            this.checkBox_test_output_mode3.UseVisualStyleBackColor = true;
            this.checkBox_test_output_mode3.CheckedChanged += new System.EventHandler(this.checkBox_test_output_mode3_CheckedChanged);
            // 
            // checkBox_OFF_ON_mode3
            // 
            resources.ApplyResources(this.checkBox_OFF_ON_mode3, "checkBox_OFF_ON_mode3");
            this.checkBox_OFF_ON_mode3.Name = "checkBox_OFF_ON_mode3";
            this.checkBox_OFF_ON_mode3.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON_mode3.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_mode3_CheckedChanged);
            // 
            // checkBox_ON_OFF_mode3
            // 
            resources.ApplyResources(this.checkBox_ON_OFF_mode3, "checkBox_ON_OFF_mode3");
            this.checkBox_ON_OFF_mode3.Name = "checkBox_ON_OFF_mode3";
            this.checkBox_ON_OFF_mode3.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF_mode3.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_mode3_CheckedChanged);
            // 
            // label_mode3
            // 
            resources.ApplyResources(this.label_mode3, "label_mode3");
            this.label_mode3.Name = "label_mode3";
            // 
            // checkBox_test_output_mode4
            // 
            resources.ApplyResources(this.checkBox_test_output_mode4, "checkBox_test_output_mode4");
            this.checkBox_test_output_mode4.Name = "checkBox_test_output_mode4";
            this.checkBox_test_output_mode4.UseVisualStyleBackColor = true;
            this.checkBox_test_output_mode4.CheckedChanged += new System.EventHandler(this.checkBox_test_output_mode4_CheckedChanged);
            // 
            // checkBox_OFF_ON_mode4
            // 
            resources.ApplyResources(this.checkBox_OFF_ON_mode4, "checkBox_OFF_ON_mode4");
            this.checkBox_OFF_ON_mode4.Name = "checkBox_OFF_ON_mode4";
            this.checkBox_OFF_ON_mode4.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON_mode4.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_mode4_CheckedChanged);
            // 
            // checkBox_ON_OFF_mode4
            // 
            resources.ApplyResources(this.checkBox_ON_OFF_mode4, "checkBox_ON_OFF_mode4");
            this.checkBox_ON_OFF_mode4.Name = "checkBox_ON_OFF_mode4";
            this.checkBox_ON_OFF_mode4.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF_mode4.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_mode4_CheckedChanged);
            // 
            // comboBox_test_output_main_mode4
            // 
            resources.ApplyResources(this.comboBox_test_output_main_mode4, "comboBox_test_output_main_mode4");
            this.comboBox_test_output_main_mode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_test_output_main_mode4.FormattingEnabled = true;
            this.comboBox_test_output_main_mode4.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output_main_mode4.Items"),
            resources.GetString("comboBox_test_output_main_mode4.Items1"),
            resources.GetString("comboBox_test_output_main_mode4.Items2"),
            resources.GetString("comboBox_test_output_main_mode4.Items3")});
            this.comboBox_test_output_main_mode4.Name = "comboBox_test_output_main_mode4";
            this.comboBox_test_output_main_mode4.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main_mode4_SelectedIndexChanged);
            // 
            // label_test_output_mode4
            // 
            resources.ApplyResources(this.label_test_output_mode4, "label_test_output_mode4");
            this.label_test_output_mode4.Name = "label_test_output_mode4";
            // 
            // label_unit2_mode4
            // 
            resources.ApplyResources(this.label_unit2_mode4, "label_unit2_mode4");
            this.label_unit2_mode4.Name = "label_unit2_mode4";
            // 
            // label_unit1_mode4
            // 
            resources.ApplyResources(this.label_unit1_mode4, "label_unit1_mode4");
            this.label_unit1_mode4.Name = "label_unit1_mode4";
            // 
            // button_best_value_mode4
            // 
            resources.ApplyResources(this.button_best_value_mode4, "button_best_value_mode4");
            this.button_best_value_mode4.Name = "button_best_value_mode4";
            this.button_best_value_mode4.UseVisualStyleBackColor = true;
            this.button_best_value_mode4.Click += new System.EventHandler(this.button_best_value_mode4_Click);
            // 
            // label_1_mode4
            // 
            resources.ApplyResources(this.label_1_mode4, "label_1_mode4");
            this.label_1_mode4.Name = "label_1_mode4";
            // 
            // label_optimum_test_interval_mode4
            // 
            resources.ApplyResources(this.label_optimum_test_interval_mode4, "label_optimum_test_interval_mode4");
            this.label_optimum_test_interval_mode4.Name = "label_optimum_test_interval_mode4";
            // 
            // comboBox_current_test_interval_mode4
            // 
            resources.ApplyResources(this.comboBox_current_test_interval_mode4, "comboBox_current_test_interval_mode4");
            this.comboBox_current_test_interval_mode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_current_test_interval_mode4.FormattingEnabled = true;
            this.comboBox_current_test_interval_mode4.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_interval_mode4.Items"),
            resources.GetString("comboBox_current_test_interval_mode4.Items1"),
            resources.GetString("comboBox_current_test_interval_mode4.Items2"),
            resources.GetString("comboBox_current_test_interval_mode4.Items3"),
            resources.GetString("comboBox_current_test_interval_mode4.Items4"),
            resources.GetString("comboBox_current_test_interval_mode4.Items5"),
            resources.GetString("comboBox_current_test_interval_mode4.Items6"),
            resources.GetString("comboBox_current_test_interval_mode4.Items7"),
            resources.GetString("comboBox_current_test_interval_mode4.Items8"),
            resources.GetString("comboBox_current_test_interval_mode4.Items9"),
            resources.GetString("comboBox_current_test_interval_mode4.Items10"),
            resources.GetString("comboBox_current_test_interval_mode4.Items11"),
            resources.GetString("comboBox_current_test_interval_mode4.Items12"),
            resources.GetString("comboBox_current_test_interval_mode4.Items13"),
            resources.GetString("comboBox_current_test_interval_mode4.Items14"),
            resources.GetString("comboBox_current_test_interval_mode4.Items15"),
            resources.GetString("comboBox_current_test_interval_mode4.Items16"),
            resources.GetString("comboBox_current_test_interval_mode4.Items17"),
            resources.GetString("comboBox_current_test_interval_mode4.Items18"),
            resources.GetString("comboBox_current_test_interval_mode4.Items19"),
            resources.GetString("comboBox_current_test_interval_mode4.Items20"),
            resources.GetString("comboBox_current_test_interval_mode4.Items21"),
            resources.GetString("comboBox_current_test_interval_mode4.Items22"),
            resources.GetString("comboBox_current_test_interval_mode4.Items23"),
            resources.GetString("comboBox_current_test_interval_mode4.Items24"),
            resources.GetString("comboBox_current_test_interval_mode4.Items25")});
            this.comboBox_current_test_interval_mode4.Name = "comboBox_current_test_interval_mode4";
            this.comboBox_current_test_interval_mode4.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_interval_mode4_SelectedIndexChanged);
            // 
            // label_current_test_interval_mode4
            // 
            resources.ApplyResources(this.label_current_test_interval_mode4, "label_current_test_interval_mode4");
            this.label_current_test_interval_mode4.Name = "label_current_test_interval_mode4";
            // 
            // label_200_mode4
            // 
            resources.ApplyResources(this.label_200_mode4, "label_200_mode4");
            this.label_200_mode4.Name = "label_200_mode4";
            // 
            // comboBox_current_test_period_mode4
            // 
            resources.ApplyResources(this.comboBox_current_test_period_mode4, "comboBox_current_test_period_mode4");
            this.comboBox_current_test_period_mode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_current_test_period_mode4.FormattingEnabled = true;
            this.comboBox_current_test_period_mode4.Items.AddRange(new object[] {
            resources.GetString("comboBox_current_test_period_mode4.Items"),
            resources.GetString("comboBox_current_test_period_mode4.Items1"),
            resources.GetString("comboBox_current_test_period_mode4.Items2"),
            resources.GetString("comboBox_current_test_period_mode4.Items3"),
            resources.GetString("comboBox_current_test_period_mode4.Items4"),
            resources.GetString("comboBox_current_test_period_mode4.Items5")});
            this.comboBox_current_test_period_mode4.Name = "comboBox_current_test_period_mode4";
            this.comboBox_current_test_period_mode4.SelectedIndexChanged += new System.EventHandler(this.comboBox_current_test_period_mode4_SelectedIndexChanged);
            // 
            // label_optimum_test_period_mode4
            // 
            resources.ApplyResources(this.label_optimum_test_period_mode4, "label_optimum_test_period_mode4");
            this.label_optimum_test_period_mode4.Name = "label_optimum_test_period_mode4";
            // 
            // label_current_test_period_mode4
            // 
            resources.ApplyResources(this.label_current_test_period_mode4, "label_current_test_period_mode4");
            this.label_current_test_period_mode4.Name = "label_current_test_period_mode4";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.textBox_newname4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox_newname3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox_newname1);
            this.panel1.Controls.Add(this.textBox_newname2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.checkBox_safety_element);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.label_mode2);
            this.panel1.Controls.Add(this.comboBox_test_output_main_mode3);
            this.panel1.Controls.Add(this.comboBox_test_output_main_mode4);
            this.panel1.Controls.Add(this.label_test_output_mode3);
            this.panel1.Controls.Add(this.label_mode4);
            this.panel1.Controls.Add(this.label_unit2_mode3);
            this.panel1.Controls.Add(this.label_test_output_mode4);
            this.panel1.Controls.Add(this.label_unit1_mode3);
            this.panel1.Controls.Add(this.checkBox_ON_OFF_mode2);
            this.panel1.Controls.Add(this.button_best_value_mode3);
            this.panel1.Controls.Add(this.label_unit2_mode4);
            this.panel1.Controls.Add(this.label_1_mode3);
            this.panel1.Controls.Add(this.checkBox_OFF_ON_mode2);
            this.panel1.Controls.Add(this.label_optimum_test_interval_mode3);
            this.panel1.Controls.Add(this.label_unit1_mode4);
            this.panel1.Controls.Add(this.comboBox_current_test_interval_mode3);
            this.panel1.Controls.Add(this.checkBox_test_output_mode2);
            this.panel1.Controls.Add(this.label_current_test_interval_mode3);
            this.panel1.Controls.Add(this.button_best_value_mode4);
            this.panel1.Controls.Add(this.label_200_mode3);
            this.panel1.Controls.Add(this.label_current_test_period_mode2);
            this.panel1.Controls.Add(this.comboBox_current_test_period_mode3);
            this.panel1.Controls.Add(this.label_1_mode4);
            this.panel1.Controls.Add(this.label_optimum_test_period_mode3);
            this.panel1.Controls.Add(this.label_optimum_test_period_mode2);
            this.panel1.Controls.Add(this.label_current_test_period_mode3);
            this.panel1.Controls.Add(this.label_optimum_test_interval_mode4);
            this.panel1.Controls.Add(this.checkBox_test_output_mode3);
            this.panel1.Controls.Add(this.comboBox_current_test_period_mode2);
            this.panel1.Controls.Add(this.checkBox_OFF_ON_mode3);
            this.panel1.Controls.Add(this.comboBox_current_test_interval_mode4);
            this.panel1.Controls.Add(this.checkBox_ON_OFF_mode3);
            this.panel1.Controls.Add(this.label_200_mode2);
            this.panel1.Controls.Add(this.label_mode3);
            this.panel1.Controls.Add(this.label_current_test_interval_mode4);
            this.panel1.Controls.Add(this.comboBox_test_output_main_mode1);
            this.panel1.Controls.Add(this.label_current_test_interval_mode2);
            this.panel1.Controls.Add(this.label_test_output_mode1);
            this.panel1.Controls.Add(this.label_200_mode4);
            this.panel1.Controls.Add(this.label_unit2_mode1);
            this.panel1.Controls.Add(this.comboBox_current_test_interval_mode2);
            this.panel1.Controls.Add(this.label_unit1_mode1);
            this.panel1.Controls.Add(this.comboBox_current_test_period_mode4);
            this.panel1.Controls.Add(this.button_best_value_mode1);
            this.panel1.Controls.Add(this.label_optimum_test_interval_mode2);
            this.panel1.Controls.Add(this.label_1_mode1);
            this.panel1.Controls.Add(this.label_optimum_test_period_mode4);
            this.panel1.Controls.Add(this.label_optimum_test_interval_mode1);
            this.panel1.Controls.Add(this.label_1_mode2);
            this.panel1.Controls.Add(this.comboBox_current_test_interval_mode1);
            this.panel1.Controls.Add(this.label_current_test_period_mode4);
            this.panel1.Controls.Add(this.label_current_test_interval_mode1);
            this.panel1.Controls.Add(this.button_best_value_mode2);
            this.panel1.Controls.Add(this.label_200_mode1);
            this.panel1.Controls.Add(this.checkBox_test_output_mode4);
            this.panel1.Controls.Add(this.comboBox_current_test_period_mode1);
            this.panel1.Controls.Add(this.label_unit1_mode2);
            this.panel1.Controls.Add(this.label_optimum_test_period_mode1);
            this.panel1.Controls.Add(this.checkBox_OFF_ON_mode4);
            this.panel1.Controls.Add(this.label_current_test_period_mode1);
            this.panel1.Controls.Add(this.label_unit2_mode2);
            this.panel1.Controls.Add(this.checkBox_test_output_mode1);
            this.panel1.Controls.Add(this.checkBox_ON_OFF_mode4);
            this.panel1.Controls.Add(this.checkBox_OFF_ON_mode1);
            this.panel1.Controls.Add(this.label_test_output_mode2);
            this.panel1.Controls.Add(this.checkBox_ON_OFF_mode1);
            this.panel1.Controls.Add(this.comboBox_test_output_main_mode2);
            this.panel1.Controls.Add(this.label_mode1);
            this.panel1.Controls.Add(this.radioButton_main_module);
            this.panel1.Controls.Add(this.radioButton_IO_module);
            this.panel1.Name = "panel1";
            // 
            // textBox_newname4
            // 
            resources.ApplyResources(this.textBox_newname4, "textBox_newname4");
            this.textBox_newname4.Name = "textBox_newname4";
            this.textBox_newname4.TextChanged += new System.EventHandler(this.textBox_newname1_TextChanged);
            this.textBox_newname4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname1_KeyPress);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBox_newname3
            // 
            resources.ApplyResources(this.textBox_newname3, "textBox_newname3");
            this.textBox_newname3.Name = "textBox_newname3";
            this.textBox_newname3.TextChanged += new System.EventHandler(this.textBox_newname1_TextChanged);
            this.textBox_newname3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname1_KeyPress);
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
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // Mode_Select__4
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Name = "Mode_Select__4";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Mode_Select__4_Closing);
            this.Load += new System.EventHandler(this.Mode_Select__4_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label_mode4;
        private System.Windows.Forms.RadioButton radioButton_main_module;
        private System.Windows.Forms.RadioButton radioButton_IO_module;
        private System.Windows.Forms.ComboBox comboBox_test_output_main_mode2;
        private System.Windows.Forms.Label label_test_output_mode2;
        private System.Windows.Forms.Label label_unit2_mode2;
        private System.Windows.Forms.Label label_unit1_mode2;
        private System.Windows.Forms.Button button_best_value_mode2;
        private System.Windows.Forms.Label label_1_mode2;
        private System.Windows.Forms.Label label_optimum_test_interval_mode2;
        private System.Windows.Forms.ComboBox comboBox_current_test_interval_mode2;
        private System.Windows.Forms.Label label_current_test_interval_mode2;
        private System.Windows.Forms.Label label_200_mode2;
        private System.Windows.Forms.ComboBox comboBox_current_test_period_mode2;
        private System.Windows.Forms.Label label_optimum_test_period_mode2;
        private System.Windows.Forms.Label label_current_test_period_mode2;
        private System.Windows.Forms.CheckBox checkBox_test_output_mode2;
        private System.Windows.Forms.CheckBox checkBox_OFF_ON_mode2;
        private System.Windows.Forms.CheckBox checkBox_ON_OFF_mode2;
        private System.Windows.Forms.ComboBox comboBox_test_output_main_mode1;
        private System.Windows.Forms.Label label_test_output_mode1;
        private System.Windows.Forms.Label label_unit2_mode1;
        private System.Windows.Forms.Label label_unit1_mode1;
        private System.Windows.Forms.Button button_best_value_mode1;
        private System.Windows.Forms.Label label_1_mode1;
        private System.Windows.Forms.Label label_optimum_test_interval_mode1;
        private System.Windows.Forms.ComboBox comboBox_current_test_interval_mode1;
        private System.Windows.Forms.Label label_current_test_interval_mode1;
        private System.Windows.Forms.Label label_200_mode1;
        private System.Windows.Forms.ComboBox comboBox_current_test_period_mode1;
        private System.Windows.Forms.Label label_optimum_test_period_mode1;
        private System.Windows.Forms.Label label_current_test_period_mode1;
        private System.Windows.Forms.CheckBox checkBox_test_output_mode1;
        private System.Windows.Forms.CheckBox checkBox_OFF_ON_mode1;
        private System.Windows.Forms.CheckBox checkBox_ON_OFF_mode1;
        private System.Windows.Forms.Label label_mode2;
        private System.Windows.Forms.Label label_mode1;
        private System.Windows.Forms.ComboBox comboBox_test_output_main_mode3;
        private System.Windows.Forms.Label label_test_output_mode3;
        private System.Windows.Forms.Label label_unit2_mode3;
        private System.Windows.Forms.Label label_unit1_mode3;
        private System.Windows.Forms.Button button_best_value_mode3;
        private System.Windows.Forms.Label label_1_mode3;
        private System.Windows.Forms.Label label_optimum_test_interval_mode3;
        private System.Windows.Forms.ComboBox comboBox_current_test_interval_mode3;
        private System.Windows.Forms.Label label_current_test_interval_mode3;
        private System.Windows.Forms.Label label_200_mode3;
        private System.Windows.Forms.ComboBox comboBox_current_test_period_mode3;
        private System.Windows.Forms.Label label_optimum_test_period_mode3;
        private System.Windows.Forms.Label label_current_test_period_mode3;
        private System.Windows.Forms.CheckBox checkBox_test_output_mode3;
        private System.Windows.Forms.CheckBox checkBox_OFF_ON_mode3;
        private System.Windows.Forms.CheckBox checkBox_ON_OFF_mode3;
        private System.Windows.Forms.Label label_mode3;
        private System.Windows.Forms.CheckBox checkBox_test_output_mode4;
        private System.Windows.Forms.CheckBox checkBox_OFF_ON_mode4;
        private System.Windows.Forms.CheckBox checkBox_ON_OFF_mode4;
        private System.Windows.Forms.ComboBox comboBox_test_output_main_mode4;
        private System.Windows.Forms.Label label_test_output_mode4;
        private System.Windows.Forms.Label label_unit2_mode4;
        private System.Windows.Forms.Label label_unit1_mode4;
        private System.Windows.Forms.Button button_best_value_mode4;
        private System.Windows.Forms.Label label_1_mode4;
        private System.Windows.Forms.Label label_optimum_test_interval_mode4;
        private System.Windows.Forms.ComboBox comboBox_current_test_interval_mode4;
        private System.Windows.Forms.Label label_current_test_interval_mode4;
        private System.Windows.Forms.Label label_200_mode4;
        private System.Windows.Forms.ComboBox comboBox_current_test_period_mode4;
        private System.Windows.Forms.Label label_optimum_test_period_mode4;
        private System.Windows.Forms.Label label_current_test_period_mode4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.CheckBox checkBox_safety_element;
        private System.Windows.Forms.TextBox textBox_newname4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_newname3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_newname1;
        private System.Windows.Forms.TextBox textBox_newname2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
