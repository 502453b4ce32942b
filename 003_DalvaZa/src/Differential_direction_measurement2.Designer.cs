namespace DalvaZa
{
    partial class Differential_direction_measurement2
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Differential_direction_measurement2));
            this.groupBox_speed_tolerance = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton_relative_tolerance_speed = new System.Windows.Forms.RadioButton();
            this.radioButton_absolute_tolerance_speed = new System.Windows.Forms.RadioButton();
            this.label_relative_tolerance_speed_unit = new System.Windows.Forms.Label();
            this.numericUpDown_relative_tolerance_speed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_absolute_tolerance_speed = new System.Windows.Forms.NumericUpDown();
            this.groupBox_tolerance_time = new System.Windows.Forms.GroupBox();
            this.label_tolerance_time = new System.Windows.Forms.Label();
            this.label_tolerance_time_remark = new System.Windows.Forms.Label();
            this.label_tolerance_time_unit = new System.Windows.Forms.Label();
            this.numericUpDown_tolerance_time = new System.Windows.Forms.NumericUpDown();
            this.groupBox_mode_of_comparison = new System.Windows.Forms.GroupBox();
            this.label_mode_of_comparison = new System.Windows.Forms.Label();
            this.radioButton_unsigned = new System.Windows.Forms.RadioButton();
            this.radioButton_signed = new System.Windows.Forms.RadioButton();
            this.groupBox_compensating_delay = new System.Windows.Forms.GroupBox();
            this.label_compensating_delay = new System.Windows.Forms.Label();
            this.label_compensating_delay_remark = new System.Windows.Forms.Label();
            this.label_compensating_delay_unit = new System.Windows.Forms.Label();
            this.numericUpDown_compensating_delay = new System.Windows.Forms.NumericUpDown();
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn = new System.Windows.Forms.GroupBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label_percent_right2_re = new System.Windows.Forms.Label();
            this.label_percent_right3_re = new System.Windows.Forms.Label();
            this.label_percent_left2_re = new System.Windows.Forms.Label();
            this.label_percent_left3_re = new System.Windows.Forms.Label();
            this.label_percent_right1_re = new System.Windows.Forms.Label();
            this.label_percent_left1_re = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown_right3_relative_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right3_relative_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right2_relative_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right2_relative_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right1_relative_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right1_relative_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left3_relative_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left3_relative_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left2_relative_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left2_relative_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left1_relative_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left1_relative_start = new System.Windows.Forms.NumericUpDown();
            this.label_right2_relative = new System.Windows.Forms.Label();
            this.label_right3_relative = new System.Windows.Forms.Label();
            this.label_left2_relative = new System.Windows.Forms.Label();
            this.label_left3_relative = new System.Windows.Forms.Label();
            this.label_right1_relative = new System.Windows.Forms.Label();
            this.label_left1_relative = new System.Windows.Forms.Label();
            this.radioButton_relative_tolerance_turn = new System.Windows.Forms.RadioButton();
            this.label_right3_range = new System.Windows.Forms.Label();
            this.radioButton_absolute_tolerance_turn = new System.Windows.Forms.RadioButton();
            this.label_right2_range = new System.Windows.Forms.Label();
            this.label_right1_range = new System.Windows.Forms.Label();
            this.label_left3_range = new System.Windows.Forms.Label();
            this.label_left2_range = new System.Windows.Forms.Label();
            this.label_left1_range = new System.Windows.Forms.Label();
            this.label_range_of_speed_difference_corresponding_to_left_or_right_turn = new System.Windows.Forms.Label();
            this.numericUpDown_right3_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right3_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right2_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right2_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right1_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right1_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left3_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left3_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left2_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left2_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left1_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left1_start = new System.Windows.Forms.NumericUpDown();
            this.label_right2 = new System.Windows.Forms.Label();
            this.label_right3 = new System.Windows.Forms.Label();
            this.label_left2 = new System.Windows.Forms.Label();
            this.label_left3 = new System.Windows.Forms.Label();
            this.label_right1 = new System.Windows.Forms.Label();
            this.label_left1 = new System.Windows.Forms.Label();
            this.groupBox_output_correction_parameter = new System.Windows.Forms.GroupBox();
            this.label_output_correction_parameter = new System.Windows.Forms.Label();
            this.comboBox_output_correction_parameter = new System.Windows.Forms.ComboBox();
            this.groupBox_time_of_duration = new System.Windows.Forms.GroupBox();
            this.label_time_of_duration = new System.Windows.Forms.Label();
            this.label_time_of_duration_remark = new System.Windows.Forms.Label();
            this.label_time_of_duration_unit = new System.Windows.Forms.Label();
            this.numericUpDown_time_of_duration = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_speed_tolerance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_relative_tolerance_speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_absolute_tolerance_speed)).BeginInit();
            this.groupBox_tolerance_time.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tolerance_time)).BeginInit();
            this.groupBox_mode_of_comparison.SuspendLayout();
            this.groupBox_compensating_delay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_compensating_delay)).BeginInit();
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_relative_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_relative_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_relative_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_relative_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_relative_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_relative_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_relative_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_relative_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_relative_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_relative_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_relative_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_relative_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_start)).BeginInit();
            this.groupBox_output_correction_parameter.SuspendLayout();
            this.groupBox_time_of_duration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_of_duration)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_speed_tolerance
            // 
            resources.ApplyResources(this.groupBox_speed_tolerance, "groupBox_speed_tolerance");
            this.groupBox_speed_tolerance.Controls.Add(this.label1);
            this.groupBox_speed_tolerance.Controls.Add(this.radioButton_relative_tolerance_speed);
            this.groupBox_speed_tolerance.Controls.Add(this.radioButton_absolute_tolerance_speed);
            this.groupBox_speed_tolerance.Controls.Add(this.label_relative_tolerance_speed_unit);
            this.groupBox_speed_tolerance.Controls.Add(this.numericUpDown_relative_tolerance_speed);
            this.groupBox_speed_tolerance.Controls.Add(this.numericUpDown_absolute_tolerance_speed);
            this.groupBox_speed_tolerance.Name = "groupBox_speed_tolerance";
            this.groupBox_speed_tolerance.TabStop = false;
            this.groupBox_speed_tolerance.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // radioButton_relative_tolerance_speed
            // 
            resources.ApplyResources(this.radioButton_relative_tolerance_speed, "radioButton_relative_tolerance_speed");
            this.radioButton_relative_tolerance_speed.Name = "radioButton_relative_tolerance_speed";
            this.radioButton_relative_tolerance_speed.TabStop = true;
            this.radioButton_relative_tolerance_speed.UseVisualStyleBackColor = true;
            this.radioButton_relative_tolerance_speed.CheckedChanged += new System.EventHandler(this.radioButton_relative_tolerance_speed_CheckedChanged);
            // 
            // radioButton_absolute_tolerance_speed
            // 
            resources.ApplyResources(this.radioButton_absolute_tolerance_speed, "radioButton_absolute_tolerance_speed");
            this.radioButton_absolute_tolerance_speed.Name = "radioButton_absolute_tolerance_speed";
            this.radioButton_absolute_tolerance_speed.TabStop = true;
            this.radioButton_absolute_tolerance_speed.UseVisualStyleBackColor = true;
            this.radioButton_absolute_tolerance_speed.CheckedChanged += new System.EventHandler(this.radioButton_absolute_tolerance_speed_CheckedChanged);
            // 
            // label_relative_tolerance_speed_unit
            // 
            resources.ApplyResources(this.label_relative_tolerance_speed_unit, "label_relative_tolerance_speed_unit");
            this.label_relative_tolerance_speed_unit.Name = "label_relative_tolerance_speed_unit";
            // 
            // numericUpDown_relative_tolerance_speed
            // 
            resources.ApplyResources(this.numericUpDown_relative_tolerance_speed, "numericUpDown_relative_tolerance_speed");
            this.numericUpDown_relative_tolerance_speed.Name = "numericUpDown_relative_tolerance_speed";
            this.numericUpDown_relative_tolerance_speed.ValueChanged += new System.EventHandler(this.numericUpDown_relative_tolerance_speed_ValueChanged);
            // 
            // numericUpDown_absolute_tolerance_speed
            // 
            resources.ApplyResources(this.numericUpDown_absolute_tolerance_speed, "numericUpDown_absolute_tolerance_speed");
            this.numericUpDown_absolute_tolerance_speed.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_absolute_tolerance_speed.Name = "numericUpDown_absolute_tolerance_speed";
            this.numericUpDown_absolute_tolerance_speed.ValueChanged += new System.EventHandler(this.numericUpDown_absolute_tolerance_speed_ValueChanged);
            // 
            // groupBox_tolerance_time
            // 
            resources.ApplyResources(this.groupBox_tolerance_time, "groupBox_tolerance_time");
            this.groupBox_tolerance_time.Controls.Add(this.label_tolerance_time);
            this.groupBox_tolerance_time.Controls.Add(this.label_tolerance_time_remark);
            this.groupBox_tolerance_time.Controls.Add(this.label_tolerance_time_unit);
            this.groupBox_tolerance_time.Controls.Add(this.numericUpDown_tolerance_time);
            this.groupBox_tolerance_time.Name = "groupBox_tolerance_time";
            this.groupBox_tolerance_time.TabStop = false;
            this.groupBox_tolerance_time.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_tolerance_time
            // 
            resources.ApplyResources(this.label_tolerance_time, "label_tolerance_time");
            this.label_tolerance_time.Name = "label_tolerance_time";
            // 
            // label_tolerance_time_remark
            // 
            resources.ApplyResources(this.label_tolerance_time_remark, "label_tolerance_time_remark");
            this.label_tolerance_time_remark.ForeColor = System.Drawing.Color.DimGray;
            this.label_tolerance_time_remark.Name = "label_tolerance_time_remark";
            // 
            // label_tolerance_time_unit
            // 
            resources.ApplyResources(this.label_tolerance_time_unit, "label_tolerance_time_unit");
            this.label_tolerance_time_unit.Name = "label_tolerance_time_unit";
            // 
            // numericUpDown_tolerance_time
            // 
            resources.ApplyResources(this.numericUpDown_tolerance_time, "numericUpDown_tolerance_time");
            this.numericUpDown_tolerance_time.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_tolerance_time.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDown_tolerance_time.Name = "numericUpDown_tolerance_time";
            this.numericUpDown_tolerance_time.ValueChanged += new System.EventHandler(this.numericUpDown_tolerance_time_ValueChanged);
            // 
            // groupBox_mode_of_comparison
            // 
            resources.ApplyResources(this.groupBox_mode_of_comparison, "groupBox_mode_of_comparison");
            this.groupBox_mode_of_comparison.Controls.Add(this.label_mode_of_comparison);
            this.groupBox_mode_of_comparison.Controls.Add(this.radioButton_unsigned);
            this.groupBox_mode_of_comparison.Controls.Add(this.radioButton_signed);
            this.groupBox_mode_of_comparison.Name = "groupBox_mode_of_comparison";
            this.groupBox_mode_of_comparison.TabStop = false;
            this.groupBox_mode_of_comparison.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_mode_of_comparison
            // 
            resources.ApplyResources(this.label_mode_of_comparison, "label_mode_of_comparison");
            this.label_mode_of_comparison.Name = "label_mode_of_comparison";
            // 
            // radioButton_unsigned
            // 
            resources.ApplyResources(this.radioButton_unsigned, "radioButton_unsigned");
            this.radioButton_unsigned.Name = "radioButton_unsigned";
            this.radioButton_unsigned.TabStop = true;
            this.radioButton_unsigned.UseVisualStyleBackColor = true;
            this.radioButton_unsigned.CheckedChanged += new System.EventHandler(this.radioButton_unsigned_CheckedChanged);
            // 
            // radioButton_signed
            // 
            resources.ApplyResources(this.radioButton_signed, "radioButton_signed");
            this.radioButton_signed.Name = "radioButton_signed";
            this.radioButton_signed.TabStop = true;
            this.radioButton_signed.UseVisualStyleBackColor = true;
            this.radioButton_signed.CheckedChanged += new System.EventHandler(this.radioButton_signed_CheckedChanged);
            // 
            // groupBox_compensating_delay
            // 
            resources.ApplyResources(this.groupBox_compensating_delay, "groupBox_compensating_delay");
            this.groupBox_compensating_delay.Controls.Add(this.label_compensating_delay);
            this.groupBox_compensating_delay.Controls.Add(this.label_compensating_delay_remark);
            this.groupBox_compensating_delay.Controls.Add(this.label_compensating_delay_unit);
            this.groupBox_compensating_delay.Controls.Add(this.numericUpDown_compensating_delay);
            this.groupBox_compensating_delay.Name = "groupBox_compensating_delay";
            this.groupBox_compensating_delay.TabStop = false;
            this.groupBox_compensating_delay.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_compensating_delay
            // 
            resources.ApplyResources(this.label_compensating_delay, "label_compensating_delay");
            this.label_compensating_delay.Name = "label_compensating_delay";
            // 
            // label_compensating_delay_remark
            // 
            resources.ApplyResources(this.label_compensating_delay_remark, "label_compensating_delay_remark");
            this.label_compensating_delay_remark.Name = "label_compensating_delay_remark";
            // 
            // label_compensating_delay_unit
            // 
            resources.ApplyResources(this.label_compensating_delay_unit, "label_compensating_delay_unit");
            this.label_compensating_delay_unit.Name = "label_compensating_delay_unit";
            // 
            // numericUpDown_compensating_delay
            // 
            resources.ApplyResources(this.numericUpDown_compensating_delay, "numericUpDown_compensating_delay");
            this.numericUpDown_compensating_delay.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_compensating_delay.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDown_compensating_delay.Name = "numericUpDown_compensating_delay";
            this.numericUpDown_compensating_delay.ValueChanged += new System.EventHandler(this.numericUpDown_compensating_delay_ValueChanged);
            // 
            // groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn
            // 
            resources.ApplyResources(this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn, "groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn");
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.button_cancel);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.button_ok);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_percent_right2_re);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_percent_right3_re);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_percent_left2_re);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_percent_left3_re);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_percent_right1_re);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_percent_left1_re);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label13);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label12);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label11);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label10);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label9);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label8);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label2);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label3);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label4);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label5);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label6);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label7);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right3_relative_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right3_relative_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right2_relative_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right2_relative_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right1_relative_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right1_relative_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left3_relative_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left3_relative_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left2_relative_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left2_relative_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left1_relative_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left1_relative_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right2_relative);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right3_relative);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left2_relative);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left3_relative);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right1_relative);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left1_relative);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.radioButton_relative_tolerance_turn);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right3_range);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.radioButton_absolute_tolerance_turn);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right2_range);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right1_range);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left3_range);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left2_range);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left1_range);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_range_of_speed_difference_corresponding_to_left_or_right_turn);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right3_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right3_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right2_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right2_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right1_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right1_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left3_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left3_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left2_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left2_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left1_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left1_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right2);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right3);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left2);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left3);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right1);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left1);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Name = "groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn";
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.TabStop = false;
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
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
            // label_percent_right2_re
            // 
            resources.ApplyResources(this.label_percent_right2_re, "label_percent_right2_re");
            this.label_percent_right2_re.Name = "label_percent_right2_re";
            // 
            // label_percent_right3_re
            // 
            resources.ApplyResources(this.label_percent_right3_re, "label_percent_right3_re");
            this.label_percent_right3_re.Name = "label_percent_right3_re";
            // 
            // label_percent_left2_re
            // 
            resources.ApplyResources(this.label_percent_left2_re, "label_percent_left2_re");
            this.label_percent_left2_re.Name = "label_percent_left2_re";
            // 
            // label_percent_left3_re
            // 
            resources.ApplyResources(this.label_percent_left3_re, "label_percent_left3_re");
            this.label_percent_left3_re.Name = "label_percent_left3_re";
            // 
            // label_percent_right1_re
            // 
            resources.ApplyResources(this.label_percent_right1_re, "label_percent_right1_re");
            this.label_percent_right1_re.Name = "label_percent_right1_re";
            // 
            // label_percent_left1_re
            // 
            resources.ApplyResources(this.label_percent_left1_re, "label_percent_left1_re");
            this.label_percent_left1_re.Name = "label_percent_left1_re";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // numericUpDown_right3_relative_end
            // 
            resources.ApplyResources(this.numericUpDown_right3_relative_end, "numericUpDown_right3_relative_end");
            this.numericUpDown_right3_relative_end.Name = "numericUpDown_right3_relative_end";
            this.numericUpDown_right3_relative_end.ValueChanged += new System.EventHandler(this.numericUpDown_right3_relative_end_ValueChanged);
            // 
            // numericUpDown_right3_relative_start
            // 
            resources.ApplyResources(this.numericUpDown_right3_relative_start, "numericUpDown_right3_relative_start");
            this.numericUpDown_right3_relative_start.Name = "numericUpDown_right3_relative_start";
            this.numericUpDown_right3_relative_start.ReadOnly = true;
            this.numericUpDown_right3_relative_start.ValueChanged += new System.EventHandler(this.numericUpDown_right3_relative_start_ValueChanged);
            // 
            // numericUpDown_right2_relative_end
            // 
            resources.ApplyResources(this.numericUpDown_right2_relative_end, "numericUpDown_right2_relative_end");
            this.numericUpDown_right2_relative_end.Name = "numericUpDown_right2_relative_end";
            this.numericUpDown_right2_relative_end.ValueChanged += new System.EventHandler(this.numericUpDown_right2_relative_end_ValueChanged);
            // 
            // numericUpDown_right2_relative_start
            // 
            resources.ApplyResources(this.numericUpDown_right2_relative_start, "numericUpDown_right2_relative_start");
            this.numericUpDown_right2_relative_start.Name = "numericUpDown_right2_relative_start";
            this.numericUpDown_right2_relative_start.ReadOnly = true;
            this.numericUpDown_right2_relative_start.ValueChanged += new System.EventHandler(this.numericUpDown_right2_relative_start_ValueChanged);
            // 
            // numericUpDown_right1_relative_end
            // 
            resources.ApplyResources(this.numericUpDown_right1_relative_end, "numericUpDown_right1_relative_end");
            this.numericUpDown_right1_relative_end.Name = "numericUpDown_right1_relative_end";
            this.numericUpDown_right1_relative_end.ValueChanged += new System.EventHandler(this.numericUpDown_right1_relative_end_ValueChanged);
            // 
            // numericUpDown_right1_relative_start
            // 
            resources.ApplyResources(this.numericUpDown_right1_relative_start, "numericUpDown_right1_relative_start");
            this.numericUpDown_right1_relative_start.Name = "numericUpDown_right1_relative_start";
            this.numericUpDown_right1_relative_start.ValueChanged += new System.EventHandler(this.numericUpDown_right1_relative_start_ValueChanged);
            // 
            // numericUpDown_left3_relative_end
            // 
            resources.ApplyResources(this.numericUpDown_left3_relative_end, "numericUpDown_left3_relative_end");
            this.numericUpDown_left3_relative_end.Name = "numericUpDown_left3_relative_end";
            this.numericUpDown_left3_relative_end.ValueChanged += new System.EventHandler(this.numericUpDown_left3_relative_end_ValueChanged);
            // 
            // numericUpDown_left3_relative_start
            // 
            resources.ApplyResources(this.numericUpDown_left3_relative_start, "numericUpDown_left3_relative_start");
            this.numericUpDown_left3_relative_start.Name = "numericUpDown_left3_relative_start";
            this.numericUpDown_left3_relative_start.ReadOnly = true;
            this.numericUpDown_left3_relative_start.ValueChanged += new System.EventHandler(this.numericUpDown_left3_relative_start_ValueChanged);
            // 
            // numericUpDown_left2_relative_end
            // 
            resources.ApplyResources(this.numericUpDown_left2_relative_end, "numericUpDown_left2_relative_end");
            this.numericUpDown_left2_relative_end.Name = "numericUpDown_left2_relative_end";
            this.numericUpDown_left2_relative_end.ValueChanged += new System.EventHandler(this.numericUpDown_left2_relative_end_ValueChanged);
            // 
            // numericUpDown_left2_relative_start
            // 
            resources.ApplyResources(this.numericUpDown_left2_relative_start, "numericUpDown_left2_relative_start");
            this.numericUpDown_left2_relative_start.Name = "numericUpDown_left2_relative_start";
            this.numericUpDown_left2_relative_start.ReadOnly = true;
            this.numericUpDown_left2_relative_start.ValueChanged += new System.EventHandler(this.numericUpDown_left2_relative_start_ValueChanged);
            // 
            // numericUpDown_left1_relative_end
            // 
            resources.ApplyResources(this.numericUpDown_left1_relative_end, "numericUpDown_left1_relative_end");
            this.numericUpDown_left1_relative_end.Name = "numericUpDown_left1_relative_end";
            this.numericUpDown_left1_relative_end.ValueChanged += new System.EventHandler(this.numericUpDown_left1_relative_end_ValueChanged);
            // 
            // numericUpDown_left1_relative_start
            // 
            resources.ApplyResources(this.numericUpDown_left1_relative_start, "numericUpDown_left1_relative_start");
            this.numericUpDown_left1_relative_start.Name = "numericUpDown_left1_relative_start";
            this.numericUpDown_left1_relative_start.ValueChanged += new System.EventHandler(this.numericUpDown_left1_relative_start_ValueChanged);
            // 
            // label_right2_relative
            // 
            resources.ApplyResources(this.label_right2_relative, "label_right2_relative");
            this.label_right2_relative.Name = "label_right2_relative";
            // 
            // label_right3_relative
            // 
            resources.ApplyResources(this.label_right3_relative, "label_right3_relative");
            this.label_right3_relative.Name = "label_right3_relative";
            // 
            // label_left2_relative
            // 
            resources.ApplyResources(this.label_left2_relative, "label_left2_relative");
            this.label_left2_relative.Name = "label_left2_relative";
            // 
            // label_left3_relative
            // 
            resources.ApplyResources(this.label_left3_relative, "label_left3_relative");
            this.label_left3_relative.Name = "label_left3_relative";
            // 
            // label_right1_relative
            // 
            resources.ApplyResources(this.label_right1_relative, "label_right1_relative");
            this.label_right1_relative.Name = "label_right1_relative";
            // 
            // label_left1_relative
            // 
            resources.ApplyResources(this.label_left1_relative, "label_left1_relative");
            this.label_left1_relative.Name = "label_left1_relative";
            // 
            // radioButton_relative_tolerance_turn
            // 
            resources.ApplyResources(this.radioButton_relative_tolerance_turn, "radioButton_relative_tolerance_turn");
            this.radioButton_relative_tolerance_turn.Name = "radioButton_relative_tolerance_turn";
            this.radioButton_relative_tolerance_turn.TabStop = true;
            this.radioButton_relative_tolerance_turn.UseVisualStyleBackColor = true;
            this.radioButton_relative_tolerance_turn.CheckedChanged += new System.EventHandler(this.radioButton_relative_tolerance_turn_CheckedChanged);
            // 
            // label_right3_range
            // 
            resources.ApplyResources(this.label_right3_range, "label_right3_range");
            this.label_right3_range.Name = "label_right3_range";
            // 
            // radioButton_absolute_tolerance_turn
            // 
            resources.ApplyResources(this.radioButton_absolute_tolerance_turn, "radioButton_absolute_tolerance_turn");
            this.radioButton_absolute_tolerance_turn.Name = "radioButton_absolute_tolerance_turn";
            this.radioButton_absolute_tolerance_turn.TabStop = true;
            this.radioButton_absolute_tolerance_turn.UseVisualStyleBackColor = true;
            this.radioButton_absolute_tolerance_turn.CheckedChanged += new System.EventHandler(this.radioButton_absolute_tolerance_turn_CheckedChanged);
            // 
            // label_right2_range
            // 
            resources.ApplyResources(this.label_right2_range, "label_right2_range");
            this.label_right2_range.Name = "label_right2_range";
            // 
            // label_right1_range
            // 
            resources.ApplyResources(this.label_right1_range, "label_right1_range");
            this.label_right1_range.Name = "label_right1_range";
            // 
            // label_left3_range
            // 
            resources.ApplyResources(this.label_left3_range, "label_left3_range");
            this.label_left3_range.Name = "label_left3_range";
            // 
            // label_left2_range
            // 
            resources.ApplyResources(this.label_left2_range, "label_left2_range");
            this.label_left2_range.Name = "label_left2_range";
            // 
            // label_left1_range
            // 
            resources.ApplyResources(this.label_left1_range, "label_left1_range");
            this.label_left1_range.Name = "label_left1_range";
            // 
            // label_range_of_speed_difference_corresponding_to_left_or_right_turn
            // 
            resources.ApplyResources(this.label_range_of_speed_difference_corresponding_to_left_or_right_turn, "label_range_of_speed_difference_corresponding_to_left_or_right_turn");
            this.label_range_of_speed_difference_corresponding_to_left_or_right_turn.Name = "label_range_of_speed_difference_corresponding_to_left_or_right_turn";
            // 
            // numericUpDown_right3_end
            // 
            resources.ApplyResources(this.numericUpDown_right3_end, "numericUpDown_right3_end");
            this.numericUpDown_right3_end.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_right3_end.Name = "numericUpDown_right3_end";
            this.numericUpDown_right3_end.ValueChanged += new System.EventHandler(this.numericUpDown_right3_end_ValueChanged);
            // 
            // numericUpDown_right3_start
            // 
            resources.ApplyResources(this.numericUpDown_right3_start, "numericUpDown_right3_start");
            this.numericUpDown_right3_start.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_right3_start.Name = "numericUpDown_right3_start";
            this.numericUpDown_right3_start.ReadOnly = true;
            this.numericUpDown_right3_start.ValueChanged += new System.EventHandler(this.numericUpDown_right3_start_ValueChanged);
            // 
            // numericUpDown_right2_end
            // 
            resources.ApplyResources(this.numericUpDown_right2_end, "numericUpDown_right2_end");
            this.numericUpDown_right2_end.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_right2_end.Name = "numericUpDown_right2_end";
            this.numericUpDown_right2_end.ValueChanged += new System.EventHandler(this.numericUpDown_right2_end_ValueChanged);
            // 
            // numericUpDown_right2_start
            // 
            resources.ApplyResources(this.numericUpDown_right2_start, "numericUpDown_right2_start");
            this.numericUpDown_right2_start.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_right2_start.Name = "numericUpDown_right2_start";
            this.numericUpDown_right2_start.ReadOnly = true;
            this.numericUpDown_right2_start.ValueChanged += new System.EventHandler(this.numericUpDown_right2_start_ValueChanged);
            // 
            // numericUpDown_right1_end
            // 
            resources.ApplyResources(this.numericUpDown_right1_end, "numericUpDown_right1_end");
            this.numericUpDown_right1_end.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_right1_end.Name = "numericUpDown_right1_end";
            this.numericUpDown_right1_end.ValueChanged += new System.EventHandler(this.numericUpDown_right1_end_ValueChanged);
            // 
            // numericUpDown_right1_start
            // 
            resources.ApplyResources(this.numericUpDown_right1_start, "numericUpDown_right1_start");
            this.numericUpDown_right1_start.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_right1_start.Name = "numericUpDown_right1_start";
            this.numericUpDown_right1_start.ValueChanged += new System.EventHandler(this.numericUpDown_right1_start_ValueChanged);
            // 
            // numericUpDown_left3_end
            // 
            resources.ApplyResources(this.numericUpDown_left3_end, "numericUpDown_left3_end");
            this.numericUpDown_left3_end.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_left3_end.Name = "numericUpDown_left3_end";
            this.numericUpDown_left3_end.ValueChanged += new System.EventHandler(this.numericUpDown_left3_end_ValueChanged);
            // 
            // numericUpDown_left3_start
            // 
            resources.ApplyResources(this.numericUpDown_left3_start, "numericUpDown_left3_start");
            this.numericUpDown_left3_start.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_left3_start.Name = "numericUpDown_left3_start";
            this.numericUpDown_left3_start.ReadOnly = true;
            this.numericUpDown_left3_start.ValueChanged += new System.EventHandler(this.numericUpDown_left3_start_ValueChanged);
            // 
            // numericUpDown_left2_end
            // 
            resources.ApplyResources(this.numericUpDown_left2_end, "numericUpDown_left2_end");
            this.numericUpDown_left2_end.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_left2_end.Name = "numericUpDown_left2_end";
            this.numericUpDown_left2_end.ValueChanged += new System.EventHandler(this.numericUpDown_left2_end_ValueChanged);
            // 
            // numericUpDown_left2_start
            // 
            resources.ApplyResources(this.numericUpDown_left2_start, "numericUpDown_left2_start");
            this.numericUpDown_left2_start.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_left2_start.Name = "numericUpDown_left2_start";
            this.numericUpDown_left2_start.ReadOnly = true;
            this.numericUpDown_left2_start.ValueChanged += new System.EventHandler(this.numericUpDown_left2_start_ValueChanged);
            // 
            // numericUpDown_left1_end
            // 
            resources.ApplyResources(this.numericUpDown_left1_end, "numericUpDown_left1_end");
            this.numericUpDown_left1_end.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_left1_end.Name = "numericUpDown_left1_end";
            this.numericUpDown_left1_end.ValueChanged += new System.EventHandler(this.numericUpDown_left1_end_ValueChanged);
            // 
            // numericUpDown_left1_start
            // 
            resources.ApplyResources(this.numericUpDown_left1_start, "numericUpDown_left1_start");
            this.numericUpDown_left1_start.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown_left1_start.Name = "numericUpDown_left1_start";
            this.numericUpDown_left1_start.ValueChanged += new System.EventHandler(this.numericUpDown_left1_start_ValueChanged);
            // 
            // label_right2
            // 
            resources.ApplyResources(this.label_right2, "label_right2");
            this.label_right2.Name = "label_right2";
            // 
            // label_right3
            // 
            resources.ApplyResources(this.label_right3, "label_right3");
            this.label_right3.Name = "label_right3";
            // 
            // label_left2
            // 
            resources.ApplyResources(this.label_left2, "label_left2");
            this.label_left2.Name = "label_left2";
            // 
            // label_left3
            // 
            resources.ApplyResources(this.label_left3, "label_left3");
            this.label_left3.Name = "label_left3";
            // 
            // label_right1
            // 
            resources.ApplyResources(this.label_right1, "label_right1");
            this.label_right1.Name = "label_right1";
            // 
            // label_left1
            // 
            resources.ApplyResources(this.label_left1, "label_left1");
            this.label_left1.Name = "label_left1";
            // 
            // groupBox_output_correction_parameter
            // 
            resources.ApplyResources(this.groupBox_output_correction_parameter, "groupBox_output_correction_parameter");
            this.groupBox_output_correction_parameter.Controls.Add(this.label_output_correction_parameter);
            this.groupBox_output_correction_parameter.Controls.Add(this.comboBox_output_correction_parameter);
            this.groupBox_output_correction_parameter.Name = "groupBox_output_correction_parameter";
            this.groupBox_output_correction_parameter.TabStop = false;
            this.groupBox_output_correction_parameter.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_output_correction_parameter
            // 
            resources.ApplyResources(this.label_output_correction_parameter, "label_output_correction_parameter");
            this.label_output_correction_parameter.Name = "label_output_correction_parameter";
            // 
            // comboBox_output_correction_parameter
            // 
            resources.ApplyResources(this.comboBox_output_correction_parameter, "comboBox_output_correction_parameter");
            this.comboBox_output_correction_parameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_output_correction_parameter.FormattingEnabled = true;
            this.comboBox_output_correction_parameter.Items.AddRange(new object[] {
            resources.GetString("comboBox_output_correction_parameter.Items"),
            resources.GetString("comboBox_output_correction_parameter.Items1"),
            resources.GetString("comboBox_output_correction_parameter.Items2"),
            resources.GetString("comboBox_output_correction_parameter.Items3"),
            resources.GetString("comboBox_output_correction_parameter.Items4")});
            this.comboBox_output_correction_parameter.Name = "comboBox_output_correction_parameter";
            this.comboBox_output_correction_parameter.SelectedIndexChanged += new System.EventHandler(this.comboBox_output_correction_parameter_SelectedIndexChanged);
            // 
            // groupBox_time_of_duration
            // 
            resources.ApplyResources(this.groupBox_time_of_duration, "groupBox_time_of_duration");
            this.groupBox_time_of_duration.Controls.Add(this.label_time_of_duration);
            this.groupBox_time_of_duration.Controls.Add(this.label_time_of_duration_remark);
            this.groupBox_time_of_duration.Controls.Add(this.label_time_of_duration_unit);
            this.groupBox_time_of_duration.Controls.Add(this.numericUpDown_time_of_duration);
            this.groupBox_time_of_duration.Name = "groupBox_time_of_duration";
            this.groupBox_time_of_duration.TabStop = false;
            this.groupBox_time_of_duration.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_time_of_duration
            // 
            resources.ApplyResources(this.label_time_of_duration, "label_time_of_duration");
            this.label_time_of_duration.Name = "label_time_of_duration";
            // 
            // label_time_of_duration_remark
            // 
            resources.ApplyResources(this.label_time_of_duration_remark, "label_time_of_duration_remark");
            this.label_time_of_duration_remark.ForeColor = System.Drawing.Color.DimGray;
            this.label_time_of_duration_remark.Name = "label_time_of_duration_remark";
            // 
            // label_time_of_duration_unit
            // 
            resources.ApplyResources(this.label_time_of_duration_unit, "label_time_of_duration_unit");
            this.label_time_of_duration_unit.Name = "label_time_of_duration_unit";
            // 
            // numericUpDown_time_of_duration
            // 
            resources.ApplyResources(this.numericUpDown_time_of_duration, "numericUpDown_time_of_duration");
            this.numericUpDown_time_of_duration.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_time_of_duration.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDown_time_of_duration.Name = "numericUpDown_time_of_duration";
            this.numericUpDown_time_of_duration.ValueChanged += new System.EventHandler(this.numericUpDown_time_of_duration_ValueChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.groupBox_output_correction_parameter);
            this.panel1.Controls.Add(this.groupBox_time_of_duration);
            this.panel1.Controls.Add(this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn);
            this.panel1.Controls.Add(this.groupBox_speed_tolerance);
            this.panel1.Controls.Add(this.groupBox_compensating_delay);
            this.panel1.Controls.Add(this.groupBox_tolerance_time);
            this.panel1.Controls.Add(this.groupBox_mode_of_comparison);
            this.panel1.Name = "panel1";
            // 
            // Differential_direction_measurement2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "Differential_direction_measurement2";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.differential_direction_measurement_Closing);
            this.Load += new System.EventHandler(this.Differential_direction_measurement2_Load);
            this.groupBox_speed_tolerance.ResumeLayout(false);
            this.groupBox_speed_tolerance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_relative_tolerance_speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_absolute_tolerance_speed)).EndInit();
            this.groupBox_tolerance_time.ResumeLayout(false);
            this.groupBox_tolerance_time.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tolerance_time)).EndInit();
            this.groupBox_mode_of_comparison.ResumeLayout(false);
            this.groupBox_mode_of_comparison.PerformLayout();
            this.groupBox_compensating_delay.ResumeLayout(false);
            this.groupBox_compensating_delay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_compensating_delay)).EndInit();
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.ResumeLayout(false);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_relative_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_relative_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_relative_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_relative_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_relative_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_relative_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_relative_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_relative_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_relative_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_relative_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_relative_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_relative_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_start)).EndInit();
            this.groupBox_output_correction_parameter.ResumeLayout(false);
            this.groupBox_output_correction_parameter.PerformLayout();
            this.groupBox_time_of_duration.ResumeLayout(false);
            this.groupBox_time_of_duration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_of_duration)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_speed_tolerance;
        private System.Windows.Forms.NumericUpDown numericUpDown_relative_tolerance_speed;
        private System.Windows.Forms.NumericUpDown numericUpDown_absolute_tolerance_speed;
        private System.Windows.Forms.GroupBox groupBox_tolerance_time;
        private System.Windows.Forms.Label label_tolerance_time_remark;
        private System.Windows.Forms.Label label_tolerance_time_unit;
        private System.Windows.Forms.NumericUpDown numericUpDown_tolerance_time;
        private System.Windows.Forms.GroupBox groupBox_mode_of_comparison;
        private System.Windows.Forms.RadioButton radioButton_unsigned;
        private System.Windows.Forms.RadioButton radioButton_signed;
        private System.Windows.Forms.GroupBox groupBox_compensating_delay;
        private System.Windows.Forms.Label label_compensating_delay_remark;
        private System.Windows.Forms.Label label_compensating_delay_unit;
        private System.Windows.Forms.NumericUpDown numericUpDown_compensating_delay;
        private System.Windows.Forms.GroupBox groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn;
        private System.Windows.Forms.Label label_right1;
        private System.Windows.Forms.Label label_left1;
        private System.Windows.Forms.GroupBox groupBox_time_of_duration;
        private System.Windows.Forms.Label label_time_of_duration_remark;
        private System.Windows.Forms.Label label_time_of_duration_unit;
        private System.Windows.Forms.NumericUpDown numericUpDown_time_of_duration;
        private System.Windows.Forms.GroupBox groupBox_output_correction_parameter;
        private System.Windows.Forms.ComboBox comboBox_output_correction_parameter;
        private System.Windows.Forms.Label label_relative_tolerance_speed_unit;
        private System.Windows.Forms.NumericUpDown numericUpDown_right1_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_right1_start;
        private System.Windows.Forms.NumericUpDown numericUpDown_left3_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_left3_start;
        private System.Windows.Forms.NumericUpDown numericUpDown_left2_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_left2_start;
        private System.Windows.Forms.NumericUpDown numericUpDown_left1_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_left1_start;
        private System.Windows.Forms.Label label_right2;
        private System.Windows.Forms.Label label_right3;
        private System.Windows.Forms.Label label_left2;
        private System.Windows.Forms.Label label_left3;
        private System.Windows.Forms.NumericUpDown numericUpDown_right3_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_right3_start;
        private System.Windows.Forms.NumericUpDown numericUpDown_right2_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_right2_start;
        private System.Windows.Forms.Label label_tolerance_time;
        private System.Windows.Forms.Label label_mode_of_comparison;
        private System.Windows.Forms.Label label_compensating_delay;
        private System.Windows.Forms.Label label_range_of_speed_difference_corresponding_to_left_or_right_turn;
        private System.Windows.Forms.Label label_time_of_duration;
        private System.Windows.Forms.Label label_output_correction_parameter;
        private System.Windows.Forms.Label label_right3_range;
        private System.Windows.Forms.Label label_right2_range;
        private System.Windows.Forms.Label label_right1_range;
        private System.Windows.Forms.Label label_left3_range;
        private System.Windows.Forms.Label label_left2_range;
        private System.Windows.Forms.Label label_left1_range;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.RadioButton radioButton_relative_tolerance_speed;
        private System.Windows.Forms.RadioButton radioButton_absolute_tolerance_speed;
        private System.Windows.Forms.RadioButton radioButton_relative_tolerance_turn;
        private System.Windows.Forms.RadioButton radioButton_absolute_tolerance_turn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDown_right3_relative_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_right3_relative_start;
        private System.Windows.Forms.NumericUpDown numericUpDown_right2_relative_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_right2_relative_start;
        private System.Windows.Forms.NumericUpDown numericUpDown_right1_relative_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_right1_relative_start;
        private System.Windows.Forms.NumericUpDown numericUpDown_left3_relative_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_left3_relative_start;
        private System.Windows.Forms.NumericUpDown numericUpDown_left2_relative_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_left2_relative_start;
        private System.Windows.Forms.NumericUpDown numericUpDown_left1_relative_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_left1_relative_start;
        private System.Windows.Forms.Label label_right2_relative;
        private System.Windows.Forms.Label label_right3_relative;
        private System.Windows.Forms.Label label_left2_relative;
        private System.Windows.Forms.Label label_left3_relative;
        private System.Windows.Forms.Label label_right1_relative;
        private System.Windows.Forms.Label label_left1_relative;
        private System.Windows.Forms.Label label_percent_right2_re;
        private System.Windows.Forms.Label label_percent_right3_re;
        private System.Windows.Forms.Label label_percent_left2_re;
        private System.Windows.Forms.Label label_percent_left3_re;
        private System.Windows.Forms.Label label_percent_right1_re;
        private System.Windows.Forms.Label label_percent_left1_re;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
    }
}
