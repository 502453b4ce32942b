namespace DalvaZa
{
    partial class FrmSteerWheelApproachSwitchTurnToProperty1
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSteerWheelApproachSwitchTurnToProperty1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_input_selection = new System.Windows.Forms.Label();
            this.comboBox_input_selection = new System.Windows.Forms.ComboBox();
            this.label_straight = new System.Windows.Forms.Label();
            this.numericUpDown_straight_min = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_straight_max = new System.Windows.Forms.NumericUpDown();
            this.label_straight_unit = new System.Windows.Forms.Label();
            this.label_straight_duration = new System.Windows.Forms.Label();
            this.numericUpDown_straight_duration = new System.Windows.Forms.NumericUpDown();
            this.label_straight_duration_unit = new System.Windows.Forms.Label();
            this.label_left1 = new System.Windows.Forms.Label();
            this.numericUpDown_left1_min = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left1_max = new System.Windows.Forms.NumericUpDown();
            this.label_left1_unit = new System.Windows.Forms.Label();
            this.label_left2 = new System.Windows.Forms.Label();
            this.numericUpDown_left2_min = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left2_max = new System.Windows.Forms.NumericUpDown();
            this.label_left2_unit = new System.Windows.Forms.Label();
            this.label_left3 = new System.Windows.Forms.Label();
            this.numericUpDown_left3_min = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left3_max = new System.Windows.Forms.NumericUpDown();
            this.label_left3_unit = new System.Windows.Forms.Label();
            this.label_right1 = new System.Windows.Forms.Label();
            this.numericUpDown_right1_min = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right1_max = new System.Windows.Forms.NumericUpDown();
            this.label_right1_unit = new System.Windows.Forms.Label();
            this.label_right2 = new System.Windows.Forms.Label();
            this.numericUpDown_right2_min = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right2_max = new System.Windows.Forms.NumericUpDown();
            this.label_right2_unit = new System.Windows.Forms.Label();
            this.label_right3 = new System.Windows.Forms.Label();
            this.numericUpDown_right3_min = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right3_max = new System.Windows.Forms.NumericUpDown();
            this.label_right3_unit = new System.Windows.Forms.Label();
            this.label_turning_duration = new System.Windows.Forms.Label();
            this.numericUpDown_turning_duration = new System.Windows.Forms.NumericUpDown();
            this.label_turning_duration_unit = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_straight_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_straight_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_straight_duration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_turning_duration)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_input_selection
            // 
            resources.ApplyResources(this.label_input_selection, "label_input_selection");
            this.label_input_selection.Name = "label_input_selection";
            // 
            // comboBox_input_selection
            // 
            resources.ApplyResources(this.comboBox_input_selection, "comboBox_input_selection");
            this.comboBox_input_selection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_input_selection.FormattingEnabled = true;
            this.comboBox_input_selection.Items.AddRange(new object[] {
            resources.GetString("comboBox_input_selection.Items"),
            resources.GetString("comboBox_input_selection.Items1")});
            this.comboBox_input_selection.Name = "comboBox_input_selection";
            this.comboBox_input_selection.SelectedIndexChanged += new System.EventHandler(this.comboBox_input_selection_SelectedIndexChanged);
            // 
            // label_straight
            // 
            resources.ApplyResources(this.label_straight, "label_straight");
            this.label_straight.Name = "label_straight";
            // 
            // numericUpDown_straight_min
            // 
            resources.ApplyResources(this.numericUpDown_straight_min, "numericUpDown_straight_min");
            this.numericUpDown_straight_min.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_straight_min.Name = "numericUpDown_straight_min";
            this.numericUpDown_straight_min.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_straight_min.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // numericUpDown_straight_max
            // 
            resources.ApplyResources(this.numericUpDown_straight_max, "numericUpDown_straight_max");
            this.numericUpDown_straight_max.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_straight_max.Name = "numericUpDown_straight_max";
            this.numericUpDown_straight_max.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_straight_max.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // label_straight_unit
            // 
            resources.ApplyResources(this.label_straight_unit, "label_straight_unit");
            this.label_straight_unit.Name = "label_straight_unit";
            // 
            // label_straight_duration
            // 
            resources.ApplyResources(this.label_straight_duration, "label_straight_duration");
            this.label_straight_duration.Name = "label_straight_duration";
            // 
            // numericUpDown_straight_duration
            // 
            resources.ApplyResources(this.numericUpDown_straight_duration, "numericUpDown_straight_duration");
            this.numericUpDown_straight_duration.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDown_straight_duration.Name = "numericUpDown_straight_duration";
            this.numericUpDown_straight_duration.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_straight_duration.ValueChanged += new System.EventHandler(this.numericUpDown_straight_duration_ValueChanged);
            // 
            // label_straight_duration_unit
            // 
            resources.ApplyResources(this.label_straight_duration_unit, "label_straight_duration_unit");
            this.label_straight_duration_unit.Name = "label_straight_duration_unit";
            // 
            // label_left1
            // 
            resources.ApplyResources(this.label_left1, "label_left1");
            this.label_left1.Name = "label_left1";
            // 
            // numericUpDown_left1_min
            // 
            resources.ApplyResources(this.numericUpDown_left1_min, "numericUpDown_left1_min");
            this.numericUpDown_left1_min.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_left1_min.Name = "numericUpDown_left1_min";
            this.numericUpDown_left1_min.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_left1_min.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // numericUpDown_left1_max
            // 
            resources.ApplyResources(this.numericUpDown_left1_max, "numericUpDown_left1_max");
            this.numericUpDown_left1_max.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_left1_max.Name = "numericUpDown_left1_max";
            this.numericUpDown_left1_max.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_left1_max.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // label_left1_unit
            // 
            resources.ApplyResources(this.label_left1_unit, "label_left1_unit");
            this.label_left1_unit.Name = "label_left1_unit";
            // 
            // label_left2
            // 
            resources.ApplyResources(this.label_left2, "label_left2");
            this.label_left2.Name = "label_left2";
            // 
            // numericUpDown_left2_min
            // 
            resources.ApplyResources(this.numericUpDown_left2_min, "numericUpDown_left2_min");
            this.numericUpDown_left2_min.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_left2_min.Name = "numericUpDown_left2_min";
            this.numericUpDown_left2_min.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_left2_min.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // numericUpDown_left2_max
            // 
            resources.ApplyResources(this.numericUpDown_left2_max, "numericUpDown_left2_max");
            this.numericUpDown_left2_max.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_left2_max.Name = "numericUpDown_left2_max";
            this.numericUpDown_left2_max.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_left2_max.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // label_left2_unit
            // 
            resources.ApplyResources(this.label_left2_unit, "label_left2_unit");
            this.label_left2_unit.Name = "label_left2_unit";
            // 
            // label_left3
            // 
            resources.ApplyResources(this.label_left3, "label_left3");
            this.label_left3.Name = "label_left3";
            // 
            // numericUpDown_left3_min
            // 
            resources.ApplyResources(this.numericUpDown_left3_min, "numericUpDown_left3_min");
            this.numericUpDown_left3_min.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_left3_min.Name = "numericUpDown_left3_min";
            this.numericUpDown_left3_min.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_left3_min.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // numericUpDown_left3_max
            // 
            resources.ApplyResources(this.numericUpDown_left3_max, "numericUpDown_left3_max");
            this.numericUpDown_left3_max.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_left3_max.Name = "numericUpDown_left3_max";
            this.numericUpDown_left3_max.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_left3_max.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // label_left3_unit
            // 
            resources.ApplyResources(this.label_left3_unit, "label_left3_unit");
            this.label_left3_unit.Name = "label_left3_unit";
            // 
            // label_right1
            // 
            resources.ApplyResources(this.label_right1, "label_right1");
            this.label_right1.Name = "label_right1";
            // 
            // numericUpDown_right1_min
            // 
            resources.ApplyResources(this.numericUpDown_right1_min, "numericUpDown_right1_min");
            this.numericUpDown_right1_min.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_right1_min.Name = "numericUpDown_right1_min";
            this.numericUpDown_right1_min.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_right1_min.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // numericUpDown_right1_max
            // 
            resources.ApplyResources(this.numericUpDown_right1_max, "numericUpDown_right1_max");
            this.numericUpDown_right1_max.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_right1_max.Name = "numericUpDown_right1_max";
            this.numericUpDown_right1_max.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_right1_max.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // label_right1_unit
            // 
            resources.ApplyResources(this.label_right1_unit, "label_right1_unit");
            this.label_right1_unit.Name = "label_right1_unit";
            // 
            // label_right2
            // 
            resources.ApplyResources(this.label_right2, "label_right2");
            this.label_right2.Name = "label_right2";
            // 
            // numericUpDown_right2_min
            // 
            resources.ApplyResources(this.numericUpDown_right2_min, "numericUpDown_right2_min");
            this.numericUpDown_right2_min.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_right2_min.Name = "numericUpDown_right2_min";
            this.numericUpDown_right2_min.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_right2_min.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // numericUpDown_right2_max
            // 
            resources.ApplyResources(this.numericUpDown_right2_max, "numericUpDown_right2_max");
            this.numericUpDown_right2_max.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_right2_max.Name = "numericUpDown_right2_max";
            this.numericUpDown_right2_max.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_right2_max.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // label_right2_unit
            // 
            resources.ApplyResources(this.label_right2_unit, "label_right2_unit");
            this.label_right2_unit.Name = "label_right2_unit";
            // 
            // label_right3
            // 
            resources.ApplyResources(this.label_right3, "label_right3");
            this.label_right3.Name = "label_right3";
            // 
            // numericUpDown_right3_min
            // 
            resources.ApplyResources(this.numericUpDown_right3_min, "numericUpDown_right3_min");
            this.numericUpDown_right3_min.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_right3_min.Name = "numericUpDown_right3_min";
            this.numericUpDown_right3_min.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_right3_min.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // numericUpDown_right3_max
            // 
            resources.ApplyResources(this.numericUpDown_right3_max, "numericUpDown_right3_max");
            this.numericUpDown_right3_max.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_right3_max.Name = "numericUpDown_right3_max";
            this.numericUpDown_right3_max.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_right3_max.ValueChanged += new System.EventHandler(this.numericUpDown_angle_ValueChanged);
            // 
            // label_right3_unit
            // 
            resources.ApplyResources(this.label_right3_unit, "label_right3_unit");
            this.label_right3_unit.Name = "label_right3_unit";
            // 
            // label_turning_duration
            // 
            resources.ApplyResources(this.label_turning_duration, "label_turning_duration");
            this.label_turning_duration.Name = "label_turning_duration";
            // 
            // numericUpDown_turning_duration
            // 
            resources.ApplyResources(this.numericUpDown_turning_duration, "numericUpDown_turning_duration");
            this.numericUpDown_turning_duration.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDown_turning_duration.Name = "numericUpDown_turning_duration";
            this.numericUpDown_turning_duration.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_turning_duration.ValueChanged += new System.EventHandler(this.numericUpDown_turning_duration_ValueChanged);
            // 
            // label_turning_duration_unit
            // 
            resources.ApplyResources(this.label_turning_duration_unit, "label_turning_duration_unit");
            this.label_turning_duration_unit.Name = "label_turning_duration_unit";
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
            this.panel1.Controls.Add(this.label_input_selection);
            this.panel1.Controls.Add(this.comboBox_input_selection);
            this.panel1.Controls.Add(this.label_straight);
            this.panel1.Controls.Add(this.numericUpDown_straight_min);
            this.panel1.Controls.Add(this.numericUpDown_straight_max);
            this.panel1.Controls.Add(this.label_straight_unit);
            this.panel1.Controls.Add(this.label_straight_duration);
            this.panel1.Controls.Add(this.numericUpDown_straight_duration);
            this.panel1.Controls.Add(this.label_straight_duration_unit);
            this.panel1.Controls.Add(this.label_left1);
            this.panel1.Controls.Add(this.numericUpDown_left1_min);
            this.panel1.Controls.Add(this.numericUpDown_left1_max);
            this.panel1.Controls.Add(this.label_left1_unit);
            this.panel1.Controls.Add(this.label_left2);
            this.panel1.Controls.Add(this.numericUpDown_left2_min);
            this.panel1.Controls.Add(this.numericUpDown_left2_max);
            this.panel1.Controls.Add(this.label_left2_unit);
            this.panel1.Controls.Add(this.label_left3);
            this.panel1.Controls.Add(this.numericUpDown_left3_min);
            this.panel1.Controls.Add(this.numericUpDown_left3_max);
            this.panel1.Controls.Add(this.label_left3_unit);
            this.panel1.Controls.Add(this.label_right1);
            this.panel1.Controls.Add(this.numericUpDown_right1_min);
            this.panel1.Controls.Add(this.numericUpDown_right1_max);
            this.panel1.Controls.Add(this.label_right1_unit);
            this.panel1.Controls.Add(this.label_right2);
            this.panel1.Controls.Add(this.numericUpDown_right2_min);
            this.panel1.Controls.Add(this.numericUpDown_right2_max);
            this.panel1.Controls.Add(this.label_right2_unit);
            this.panel1.Controls.Add(this.label_right3);
            this.panel1.Controls.Add(this.numericUpDown_right3_min);
            this.panel1.Controls.Add(this.numericUpDown_right3_max);
            this.panel1.Controls.Add(this.label_right3_unit);
            this.panel1.Controls.Add(this.label_turning_duration);
            this.panel1.Controls.Add(this.numericUpDown_turning_duration);
            this.panel1.Controls.Add(this.label_turning_duration_unit);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Name = "panel1";
            // 
            // FrmSteerWheelApproachSwitchTurnToProperty1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "FrmSteerWheelApproachSwitchTurnToProperty1";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSteerWheelApproachSwitchTurnToProperty1_Closing);
            this.Load += new System.EventHandler(this.FrmSteerWheelApproachSwitchTurnToProperty1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_straight_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_straight_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_straight_duration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_turning_duration)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_input_selection;
        private System.Windows.Forms.ComboBox comboBox_input_selection;
        private System.Windows.Forms.Label label_straight;
        private System.Windows.Forms.NumericUpDown numericUpDown_straight_min;
        private System.Windows.Forms.NumericUpDown numericUpDown_straight_max;
        private System.Windows.Forms.Label label_straight_unit;
        private System.Windows.Forms.Label label_straight_duration;
        private System.Windows.Forms.NumericUpDown numericUpDown_straight_duration;
        private System.Windows.Forms.Label label_straight_duration_unit;
        private System.Windows.Forms.Label label_left1;
        private System.Windows.Forms.NumericUpDown numericUpDown_left1_min;
        private System.Windows.Forms.NumericUpDown numericUpDown_left1_max;
        private System.Windows.Forms.Label label_left1_unit;
        private System.Windows.Forms.Label label_left2;
        private System.Windows.Forms.NumericUpDown numericUpDown_left2_min;
        private System.Windows.Forms.NumericUpDown numericUpDown_left2_max;
        private System.Windows.Forms.Label label_left2_unit;
        private System.Windows.Forms.Label label_left3;
        private System.Windows.Forms.NumericUpDown numericUpDown_left3_min;
        private System.Windows.Forms.NumericUpDown numericUpDown_left3_max;
        private System.Windows.Forms.Label label_left3_unit;
        private System.Windows.Forms.Label label_right1;
        private System.Windows.Forms.NumericUpDown numericUpDown_right1_min;
        private System.Windows.Forms.NumericUpDown numericUpDown_right1_max;
        private System.Windows.Forms.Label label_right1_unit;
        private System.Windows.Forms.Label label_right2;
        private System.Windows.Forms.NumericUpDown numericUpDown_right2_min;
        private System.Windows.Forms.NumericUpDown numericUpDown_right2_max;
        private System.Windows.Forms.Label label_right2_unit;
        private System.Windows.Forms.Label label_right3;
        private System.Windows.Forms.NumericUpDown numericUpDown_right3_min;
        private System.Windows.Forms.NumericUpDown numericUpDown_right3_max;
        private System.Windows.Forms.Label label_right3_unit;
        private System.Windows.Forms.Label label_turning_duration;
        private System.Windows.Forms.NumericUpDown numericUpDown_turning_duration;
        private System.Windows.Forms.Label label_turning_duration_unit;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        public int change;
        public HelmSteeringMonitorAttributes1 m_currHelmSteeringMonitorAttributes1 = null;
    }
}
