namespace DalvaZa
{
    partial class FrmSteerWheelApproachSwitchTurnToProperty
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

        private System.Windows.Forms.GroupBox groupBox_angle_tolerance_range;
        private System.Windows.Forms.NumericUpDown numericUpDown_aberration_time;
        private System.Windows.Forms.Label label_aberration_time;
        private System.Windows.Forms.Label label_angle_tolerance_range;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label_aberration_time_unit;
        private System.Windows.Forms.Label label_angle_tolerance_range_left_unit;
        private System.Windows.Forms.GroupBox groupBox_aberration_time;
        private System.Windows.Forms.GroupBox groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn;
        private System.Windows.Forms.Label label_right3_range;
        private System.Windows.Forms.Label label_right2_range;
        private System.Windows.Forms.Label label_right1_range;
        private System.Windows.Forms.Label label_left3_range;
        private System.Windows.Forms.Label label_left2_range;
        private System.Windows.Forms.Label label_left1_range;
        private System.Windows.Forms.Label label_range_of_angle_difference_corresponding_to_left_or_right_turn;
        private System.Windows.Forms.NumericUpDown numericUpDown_right3_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_right3_start;
        private System.Windows.Forms.NumericUpDown numericUpDown_right2_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_right2_start;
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
        private System.Windows.Forms.Label label_right1;
        private System.Windows.Forms.Label label_left1;
        private System.Windows.Forms.Label label_right3_end_unit;
        private System.Windows.Forms.Label label_right2_end_unit;
        private System.Windows.Forms.Label label_right1_end_unit;
        private System.Windows.Forms.Label label_left3_end_unit;
        private System.Windows.Forms.Label label_left2_end_unit;
        private System.Windows.Forms.Label label_left1_end_unit;
        private System.Windows.Forms.Label label_right3_start_unit;
        private System.Windows.Forms.Label label_right2_start_unit;
        private System.Windows.Forms.Label label_right1_start_unit;
        private System.Windows.Forms.Label label_left3_start_unit;
        private System.Windows.Forms.Label label_left2_start_unit;
        private System.Windows.Forms.Label label_left1_start_unit;
        private System.Windows.Forms.GroupBox groupBox_time_of_duration;
        private System.Windows.Forms.Label label_time_of_duration;
        private System.Windows.Forms.Label label_time_of_duration_remark;
        private System.Windows.Forms.Label label_time_of_duration_unit;
        private System.Windows.Forms.NumericUpDown numericUpDown_time_of_duration;
        private System.Windows.Forms.NumericUpDown numericUpDown_angle_tolerance_range_left;
        private System.Windows.Forms.Label label1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSteerWheelApproachSwitchTurnToProperty));
            this.groupBox_angle_tolerance_range = new System.Windows.Forms.GroupBox();
            this.numericUpDown_angle_tolerance_range_left = new System.Windows.Forms.NumericUpDown();
            this.label_angle_tolerance_range_left_unit = new System.Windows.Forms.Label();
            this.label_angle_tolerance_range = new System.Windows.Forms.Label();
            this.numericUpDown_aberration_time = new System.Windows.Forms.NumericUpDown();
            this.label_aberration_time = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label_aberration_time_unit = new System.Windows.Forms.Label();
            this.groupBox_aberration_time = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn = new System.Windows.Forms.GroupBox();
            this.label_right3_end_unit = new System.Windows.Forms.Label();
            this.label_right2_end_unit = new System.Windows.Forms.Label();
            this.label_right1_end_unit = new System.Windows.Forms.Label();
            this.label_left3_end_unit = new System.Windows.Forms.Label();
            this.label_left2_end_unit = new System.Windows.Forms.Label();
            this.label_left1_end_unit = new System.Windows.Forms.Label();
            this.label_right3_start_unit = new System.Windows.Forms.Label();
            this.label_right2_start_unit = new System.Windows.Forms.Label();
            this.label_right1_start_unit = new System.Windows.Forms.Label();
            this.label_left3_start_unit = new System.Windows.Forms.Label();
            this.label_left2_start_unit = new System.Windows.Forms.Label();
            this.label_left1_start_unit = new System.Windows.Forms.Label();
            this.label_right3_range = new System.Windows.Forms.Label();
            this.label_right2_range = new System.Windows.Forms.Label();
            this.label_right1_range = new System.Windows.Forms.Label();
            this.label_left3_range = new System.Windows.Forms.Label();
            this.label_left2_range = new System.Windows.Forms.Label();
            this.label_left1_range = new System.Windows.Forms.Label();
            this.label_range_of_angle_difference_corresponding_to_left_or_right_turn = new System.Windows.Forms.Label();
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
            this.groupBox_time_of_duration = new System.Windows.Forms.GroupBox();
            this.label_time_of_duration = new System.Windows.Forms.Label();
            this.label_time_of_duration_remark = new System.Windows.Forms.Label();
            this.label_time_of_duration_unit = new System.Windows.Forms.Label();
            this.numericUpDown_time_of_duration = new System.Windows.Forms.NumericUpDown();
            this.groupBox_angle_tolerance_range.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_angle_tolerance_range_left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_aberration_time)).BeginInit();
            this.groupBox_aberration_time.SuspendLayout();
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.SuspendLayout();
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
            this.groupBox_time_of_duration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_of_duration)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_angle_tolerance_range
            // 
            this.groupBox_angle_tolerance_range.Controls.Add(this.numericUpDown_angle_tolerance_range_left);
            this.groupBox_angle_tolerance_range.Controls.Add(this.label_angle_tolerance_range_left_unit);
            this.groupBox_angle_tolerance_range.Controls.Add(this.label_angle_tolerance_range);
            resources.ApplyResources(this.groupBox_angle_tolerance_range, "groupBox_angle_tolerance_range");
            this.groupBox_angle_tolerance_range.Name = "groupBox_angle_tolerance_range";
            this.groupBox_angle_tolerance_range.TabStop = false;
            this.groupBox_angle_tolerance_range.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // numericUpDown_angle_tolerance_range_left
            // 
            resources.ApplyResources(this.numericUpDown_angle_tolerance_range_left, "numericUpDown_angle_tolerance_range_left");
            this.numericUpDown_angle_tolerance_range_left.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_angle_tolerance_range_left.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numericUpDown_angle_tolerance_range_left.Name = "numericUpDown_angle_tolerance_range_left";
            this.numericUpDown_angle_tolerance_range_left.ValueChanged += new System.EventHandler(this.numericUpDown_angle_tolerance_range_left_ValueChanged);
            // 
            // label_angle_tolerance_range_left_unit
            // 
            resources.ApplyResources(this.label_angle_tolerance_range_left_unit, "label_angle_tolerance_range_left_unit");
            this.label_angle_tolerance_range_left_unit.Name = "label_angle_tolerance_range_left_unit";
            // 
            // label_angle_tolerance_range
            // 
            resources.ApplyResources(this.label_angle_tolerance_range, "label_angle_tolerance_range");
            this.label_angle_tolerance_range.Name = "label_angle_tolerance_range";
            // 
            // numericUpDown_aberration_time
            // 
            this.numericUpDown_aberration_time.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDown_aberration_time, "numericUpDown_aberration_time");
            this.numericUpDown_aberration_time.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDown_aberration_time.Name = "numericUpDown_aberration_time";
            this.numericUpDown_aberration_time.ValueChanged += new System.EventHandler(this.numericUpDown_aberration_time_ValueChanged);
            // 
            // label_aberration_time
            // 
            resources.ApplyResources(this.label_aberration_time, "label_aberration_time");
            this.label_aberration_time.Name = "label_aberration_time";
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
            // label_aberration_time_unit
            // 
            resources.ApplyResources(this.label_aberration_time_unit, "label_aberration_time_unit");
            this.label_aberration_time_unit.Name = "label_aberration_time_unit";
            // 
            // groupBox_aberration_time
            // 
            this.groupBox_aberration_time.Controls.Add(this.label1);
            this.groupBox_aberration_time.Controls.Add(this.label_aberration_time);
            this.groupBox_aberration_time.Controls.Add(this.label_aberration_time_unit);
            this.groupBox_aberration_time.Controls.Add(this.numericUpDown_aberration_time);
            resources.ApplyResources(this.groupBox_aberration_time, "groupBox_aberration_time");
            this.groupBox_aberration_time.Name = "groupBox_aberration_time";
            this.groupBox_aberration_time.TabStop = false;
            this.groupBox_aberration_time.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn
            // 
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right3_end_unit);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right2_end_unit);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right1_end_unit);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left3_end_unit);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left2_end_unit);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left1_end_unit);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right3_start_unit);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right2_start_unit);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right1_start_unit);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left3_start_unit);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left2_start_unit);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left1_start_unit);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right3_range);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right2_range);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right1_range);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left3_range);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left2_range);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left1_range);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_range_of_angle_difference_corresponding_to_left_or_right_turn);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right3_end);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right3_start);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right2_end);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right2_start);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right1_end);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right1_start);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left3_end);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left3_start);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left2_end);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left2_start);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left1_end);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left1_start);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right2);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right3);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left2);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left3);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right1);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left1);
            resources.ApplyResources(this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn, "groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn");
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Name = "groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn";
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.TabStop = false;
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_right3_end_unit
            // 
            resources.ApplyResources(this.label_right3_end_unit, "label_right3_end_unit");
            this.label_right3_end_unit.Name = "label_right3_end_unit";
            // 
            // label_right2_end_unit
            // 
            resources.ApplyResources(this.label_right2_end_unit, "label_right2_end_unit");
            this.label_right2_end_unit.Name = "label_right2_end_unit";
            // 
            // label_right1_end_unit
            // 
            resources.ApplyResources(this.label_right1_end_unit, "label_right1_end_unit");
            this.label_right1_end_unit.Name = "label_right1_end_unit";
            // 
            // label_left3_end_unit
            // 
            resources.ApplyResources(this.label_left3_end_unit, "label_left3_end_unit");
            this.label_left3_end_unit.Name = "label_left3_end_unit";
            // 
            // label_left2_end_unit
            // 
            resources.ApplyResources(this.label_left2_end_unit, "label_left2_end_unit");
            this.label_left2_end_unit.Name = "label_left2_end_unit";
            // 
            // label_left1_end_unit
            // 
            resources.ApplyResources(this.label_left1_end_unit, "label_left1_end_unit");
            this.label_left1_end_unit.Name = "label_left1_end_unit";
            // 
            // label_right3_start_unit
            // 
            resources.ApplyResources(this.label_right3_start_unit, "label_right3_start_unit");
            this.label_right3_start_unit.Name = "label_right3_start_unit";
            // 
            // label_right2_start_unit
            // 
            resources.ApplyResources(this.label_right2_start_unit, "label_right2_start_unit");
            this.label_right2_start_unit.Name = "label_right2_start_unit";
            // 
            // label_right1_start_unit
            // 
            resources.ApplyResources(this.label_right1_start_unit, "label_right1_start_unit");
            this.label_right1_start_unit.Name = "label_right1_start_unit";
            // 
            // label_left3_start_unit
            // 
            resources.ApplyResources(this.label_left3_start_unit, "label_left3_start_unit");
            this.label_left3_start_unit.Name = "label_left3_start_unit";
            // 
            // label_left2_start_unit
            // 
            resources.ApplyResources(this.label_left2_start_unit, "label_left2_start_unit");
            this.label_left2_start_unit.Name = "label_left2_start_unit";
            // 
            // label_left1_start_unit
            // 
            resources.ApplyResources(this.label_left1_start_unit, "label_left1_start_unit");
            this.label_left1_start_unit.Name = "label_left1_start_unit";
            // 
            // label_right3_range
            // 
            resources.ApplyResources(this.label_right3_range, "label_right3_range");
            this.label_right3_range.Name = "label_right3_range";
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
            // label_range_of_angle_difference_corresponding_to_left_or_right_turn
            // 
            resources.ApplyResources(this.label_range_of_angle_difference_corresponding_to_left_or_right_turn, "label_range_of_angle_difference_corresponding_to_left_or_right_turn");
            this.label_range_of_angle_difference_corresponding_to_left_or_right_turn.Name = "label_range_of_angle_difference_corresponding_to_left_or_right_turn";
            // 
            // numericUpDown_right3_end
            // 
            resources.ApplyResources(this.numericUpDown_right3_end, "numericUpDown_right3_end");
            this.numericUpDown_right3_end.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_right3_end.Name = "numericUpDown_right3_end";
            this.numericUpDown_right3_end.ValueChanged += new System.EventHandler(this.numericUpDown_right3_end_ValueChanged);
            // 
            // numericUpDown_right3_start
            // 
            this.numericUpDown_right3_start.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.numericUpDown_right3_start, "numericUpDown_right3_start");
            this.numericUpDown_right3_start.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_right3_start.Name = "numericUpDown_right3_start";
            this.numericUpDown_right3_start.ReadOnly = true;
            this.numericUpDown_right3_start.ValueChanged += new System.EventHandler(this.numericUpDown_right3_start_ValueChanged);
            // 
            // numericUpDown_right2_end
            // 
            this.numericUpDown_right2_end.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.numericUpDown_right2_end, "numericUpDown_right2_end");
            this.numericUpDown_right2_end.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_right2_end.Name = "numericUpDown_right2_end";
            this.numericUpDown_right2_end.ValueChanged += new System.EventHandler(this.numericUpDown_right2_end_ValueChanged);
            // 
            // numericUpDown_right2_start
            // 
            this.numericUpDown_right2_start.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.numericUpDown_right2_start, "numericUpDown_right2_start");
            this.numericUpDown_right2_start.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_right2_start.Name = "numericUpDown_right2_start";
            this.numericUpDown_right2_start.ReadOnly = true;
            this.numericUpDown_right2_start.ValueChanged += new System.EventHandler(this.numericUpDown_right2_start_ValueChanged);
            // 
            // numericUpDown_right1_end
            // 
            this.numericUpDown_right1_end.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.numericUpDown_right1_end, "numericUpDown_right1_end");
            this.numericUpDown_right1_end.Maximum = new decimal(new int[] {
            90,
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
            90,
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
            180,
            0,
            0,
            0});
            this.numericUpDown_left3_end.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_left3_end.Name = "numericUpDown_left3_end";
            this.numericUpDown_left3_end.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_left3_end.ValueChanged += new System.EventHandler(this.numericUpDown_left3_end_ValueChanged);
            // 
            // numericUpDown_left3_start
            // 
            this.numericUpDown_left3_start.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.numericUpDown_left3_start, "numericUpDown_left3_start");
            this.numericUpDown_left3_start.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_left3_start.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_left3_start.Name = "numericUpDown_left3_start";
            this.numericUpDown_left3_start.ReadOnly = true;
            this.numericUpDown_left3_start.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_left3_start.ValueChanged += new System.EventHandler(this.numericUpDown_left3_start_ValueChanged);
            // 
            // numericUpDown_left2_end
            // 
            this.numericUpDown_left2_end.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.numericUpDown_left2_end, "numericUpDown_left2_end");
            this.numericUpDown_left2_end.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_left2_end.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_left2_end.Name = "numericUpDown_left2_end";
            this.numericUpDown_left2_end.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_left2_end.ValueChanged += new System.EventHandler(this.numericUpDown_left2_end_ValueChanged);
            // 
            // numericUpDown_left2_start
            // 
            this.numericUpDown_left2_start.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.numericUpDown_left2_start, "numericUpDown_left2_start");
            this.numericUpDown_left2_start.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_left2_start.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_left2_start.Name = "numericUpDown_left2_start";
            this.numericUpDown_left2_start.ReadOnly = true;
            this.numericUpDown_left2_start.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_left2_start.ValueChanged += new System.EventHandler(this.numericUpDown_left2_start_ValueChanged);
            // 
            // numericUpDown_left1_end
            // 
            this.numericUpDown_left1_end.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.numericUpDown_left1_end, "numericUpDown_left1_end");
            this.numericUpDown_left1_end.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_left1_end.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_left1_end.Name = "numericUpDown_left1_end";
            this.numericUpDown_left1_end.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_left1_end.ValueChanged += new System.EventHandler(this.numericUpDown_left1_end_ValueChanged);
            // 
            // numericUpDown_left1_start
            // 
            resources.ApplyResources(this.numericUpDown_left1_start, "numericUpDown_left1_start");
            this.numericUpDown_left1_start.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_left1_start.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_left1_start.Name = "numericUpDown_left1_start";
            this.numericUpDown_left1_start.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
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
            // groupBox_time_of_duration
            // 
            this.groupBox_time_of_duration.Controls.Add(this.label_time_of_duration);
            this.groupBox_time_of_duration.Controls.Add(this.label_time_of_duration_remark);
            this.groupBox_time_of_duration.Controls.Add(this.label_time_of_duration_unit);
            this.groupBox_time_of_duration.Controls.Add(this.numericUpDown_time_of_duration);
            resources.ApplyResources(this.groupBox_time_of_duration, "groupBox_time_of_duration");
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
            this.numericUpDown_time_of_duration.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDown_time_of_duration, "numericUpDown_time_of_duration");
            this.numericUpDown_time_of_duration.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDown_time_of_duration.Name = "numericUpDown_time_of_duration";
            this.numericUpDown_time_of_duration.ValueChanged += new System.EventHandler(this.numericUpDown_time_of_duration_ValueChanged);
            // 
            // FrmSteerWheelApproachSwitchTurnToProperty
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.groupBox_time_of_duration);
            this.Controls.Add(this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn);
            this.Controls.Add(this.groupBox_aberration_time);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.groupBox_angle_tolerance_range);
            this.Name = "FrmSteerWheelApproachSwitchTurnToProperty";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSteerWheelApproachSwitchTurnToProperty_Closing);
            this.Load += new System.EventHandler(this.FrmSteerWheelApproachSwitchTurnToProperty_Load);
            this.groupBox_angle_tolerance_range.ResumeLayout(false);
            this.groupBox_angle_tolerance_range.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_angle_tolerance_range_left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_aberration_time)).EndInit();
            this.groupBox_aberration_time.ResumeLayout(false);
            this.groupBox_aberration_time.PerformLayout();
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.ResumeLayout(false);
            this.groupBox_range_of_angle_difference_corresponding_to_left_or_right_turn.PerformLayout();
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
            this.groupBox_time_of_duration.ResumeLayout(false);
            this.groupBox_time_of_duration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_of_duration)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
