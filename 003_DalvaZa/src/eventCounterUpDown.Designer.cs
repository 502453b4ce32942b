namespace DalvaZa
{
    partial class eventCounterUpDown
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.ComboBox comboBox_pulse_time_up;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_pulse_time_up;
        private System.Windows.Forms.Label label_overflow_value_up;
        private System.Windows.Forms.NumericUpDown numericUpDown_overflow_value_up;
        private System.Windows.Forms.Label label_reset_mode_up;
        private System.Windows.Forms.RadioButton radioButton_hand_reset_up;
        private System.Windows.Forms.RadioButton radioButton_automatic_reset_up;
        private System.Windows.Forms.ComboBox comboBox_pulse_time_down;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_pulse_time_down;
        private System.Windows.Forms.Label label_overflow_value_down;
        private System.Windows.Forms.NumericUpDown numericUpDown_overflow_value_down;
        private System.Windows.Forms.Label label_reset_mode_down;
        private System.Windows.Forms.RadioButton radioButton_hand_reset_down;
        private System.Windows.Forms.RadioButton radioButton_automatic_reset_down;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox_encoder_tolerance;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eventCounterUpDown));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_reset_mode_down = new System.Windows.Forms.Label();
            this.radioButton_automatic_reset_down = new System.Windows.Forms.RadioButton();
            this.comboBox_pulse_time_down = new System.Windows.Forms.ComboBox();
            this.radioButton_hand_reset_down = new System.Windows.Forms.RadioButton();
            this.label_overflow_value_down = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_overflow_value_down = new System.Windows.Forms.NumericUpDown();
            this.label_pulse_time_down = new System.Windows.Forms.Label();
            this.groupBox_encoder_tolerance = new System.Windows.Forms.GroupBox();
            this.label_reset_mode_up = new System.Windows.Forms.Label();
            this.radioButton_automatic_reset_up = new System.Windows.Forms.RadioButton();
            this.radioButton_hand_reset_up = new System.Windows.Forms.RadioButton();
            this.comboBox_pulse_time_up = new System.Windows.Forms.ComboBox();
            this.numericUpDown_overflow_value_up = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label_overflow_value_up = new System.Windows.Forms.Label();
            this.label_pulse_time_up = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_overflow_value_down)).BeginInit();
            this.groupBox_encoder_tolerance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_overflow_value_up)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox_encoder_tolerance);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Name = "panel1";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label_reset_mode_down);
            this.groupBox1.Controls.Add(this.radioButton_automatic_reset_down);
            this.groupBox1.Controls.Add(this.comboBox_pulse_time_down);
            this.groupBox1.Controls.Add(this.radioButton_hand_reset_down);
            this.groupBox1.Controls.Add(this.label_overflow_value_down);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numericUpDown_overflow_value_down);
            this.groupBox1.Controls.Add(this.label_pulse_time_down);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label_reset_mode_down
            // 
            resources.ApplyResources(this.label_reset_mode_down, "label_reset_mode_down");
            this.label_reset_mode_down.Name = "label_reset_mode_down";
            // 
            // radioButton_automatic_reset_down
            // 
            resources.ApplyResources(this.radioButton_automatic_reset_down, "radioButton_automatic_reset_down");
            this.radioButton_automatic_reset_down.Name = "radioButton_automatic_reset_down";
            this.radioButton_automatic_reset_down.UseVisualStyleBackColor = true;
            this.radioButton_automatic_reset_down.CheckedChanged += new System.EventHandler(this.radioButton_automatic_reset_down_CheckedChanged);
            // 
            // comboBox_pulse_time_down
            // 
            resources.ApplyResources(this.comboBox_pulse_time_down, "comboBox_pulse_time_down");
            this.comboBox_pulse_time_down.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_pulse_time_down.FormattingEnabled = true;
            this.comboBox_pulse_time_down.Items.AddRange(new object[] {
            resources.GetString("comboBox_pulse_time_down.Items"),
            resources.GetString("comboBox_pulse_time_down.Items1")});
            this.comboBox_pulse_time_down.Name = "comboBox_pulse_time_down";
            this.comboBox_pulse_time_down.SelectedIndexChanged += new System.EventHandler(this.comboBox_pulse_time_down_SelectedIndexChanged);
            // 
            // radioButton_hand_reset_down
            // 
            resources.ApplyResources(this.radioButton_hand_reset_down, "radioButton_hand_reset_down");
            this.radioButton_hand_reset_down.Name = "radioButton_hand_reset_down";
            this.radioButton_hand_reset_down.UseVisualStyleBackColor = true;
            this.radioButton_hand_reset_down.CheckedChanged += new System.EventHandler(this.radioButton_hand_reset_down_CheckedChanged);
            // 
            // label_overflow_value_down
            // 
            resources.ApplyResources(this.label_overflow_value_down, "label_overflow_value_down");
            this.label_overflow_value_down.Name = "label_overflow_value_down";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDown_overflow_value_down
            // 
            resources.ApplyResources(this.numericUpDown_overflow_value_down, "numericUpDown_overflow_value_down");
            this.numericUpDown_overflow_value_down.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_overflow_value_down.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_overflow_value_down.Name = "numericUpDown_overflow_value_down";
            this.numericUpDown_overflow_value_down.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_overflow_value_down.ValueChanged += new System.EventHandler(this.numericUpDown_overflow_value_down_ValueChanged);
            // 
            // label_pulse_time_down
            // 
            resources.ApplyResources(this.label_pulse_time_down, "label_pulse_time_down");
            this.label_pulse_time_down.Name = "label_pulse_time_down";
            // 
            // groupBox_encoder_tolerance
            // 
            resources.ApplyResources(this.groupBox_encoder_tolerance, "groupBox_encoder_tolerance");
            this.groupBox_encoder_tolerance.Controls.Add(this.label_reset_mode_up);
            this.groupBox_encoder_tolerance.Controls.Add(this.radioButton_automatic_reset_up);
            this.groupBox_encoder_tolerance.Controls.Add(this.radioButton_hand_reset_up);
            this.groupBox_encoder_tolerance.Controls.Add(this.comboBox_pulse_time_up);
            this.groupBox_encoder_tolerance.Controls.Add(this.numericUpDown_overflow_value_up);
            this.groupBox_encoder_tolerance.Controls.Add(this.label1);
            this.groupBox_encoder_tolerance.Controls.Add(this.label_overflow_value_up);
            this.groupBox_encoder_tolerance.Controls.Add(this.label_pulse_time_up);
            this.groupBox_encoder_tolerance.Name = "groupBox_encoder_tolerance";
            this.groupBox_encoder_tolerance.TabStop = false;
            // 
            // label_reset_mode_up
            // 
            resources.ApplyResources(this.label_reset_mode_up, "label_reset_mode_up");
            this.label_reset_mode_up.Name = "label_reset_mode_up";
            // 
            // radioButton_automatic_reset_up
            // 
            resources.ApplyResources(this.radioButton_automatic_reset_up, "radioButton_automatic_reset_up");
            this.radioButton_automatic_reset_up.Name = "radioButton_automatic_reset_up";
            this.radioButton_automatic_reset_up.UseVisualStyleBackColor = true;
            this.radioButton_automatic_reset_up.CheckedChanged += new System.EventHandler(this.radioButton_automatic_reset_up_CheckedChanged);
            // 
            // radioButton_hand_reset_up
            // 
            resources.ApplyResources(this.radioButton_hand_reset_up, "radioButton_hand_reset_up");
            this.radioButton_hand_reset_up.Name = "radioButton_hand_reset_up";
            this.radioButton_hand_reset_up.UseVisualStyleBackColor = true;
            this.radioButton_hand_reset_up.CheckedChanged += new System.EventHandler(this.radioButton_hand_reset_up_CheckedChanged);
            // 
            // comboBox_pulse_time_up
            // 
            resources.ApplyResources(this.comboBox_pulse_time_up, "comboBox_pulse_time_up");
            this.comboBox_pulse_time_up.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_pulse_time_up.FormattingEnabled = true;
            this.comboBox_pulse_time_up.Items.AddRange(new object[] {
            resources.GetString("comboBox_pulse_time_up.Items"),
            resources.GetString("comboBox_pulse_time_up.Items1")});
            this.comboBox_pulse_time_up.Name = "comboBox_pulse_time_up";
            this.comboBox_pulse_time_up.SelectedIndexChanged += new System.EventHandler(this.comboBox_pulse_time_up_SelectedIndexChanged);
            // 
            // numericUpDown_overflow_value_up
            // 
            resources.ApplyResources(this.numericUpDown_overflow_value_up, "numericUpDown_overflow_value_up");
            this.numericUpDown_overflow_value_up.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_overflow_value_up.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_overflow_value_up.Name = "numericUpDown_overflow_value_up";
            this.numericUpDown_overflow_value_up.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_overflow_value_up.ValueChanged += new System.EventHandler(this.numericUpDown_overflow_value_up_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label_overflow_value_up
            // 
            resources.ApplyResources(this.label_overflow_value_up, "label_overflow_value_up");
            this.label_overflow_value_up.Name = "label_overflow_value_up";
            // 
            // label_pulse_time_up
            // 
            resources.ApplyResources(this.label_pulse_time_up, "label_pulse_time_up");
            this.label_pulse_time_up.Name = "label_pulse_time_up";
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
            // eventCounterUpDown
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "eventCounterUpDown";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.eventCounterUpDown_FormClosing);
            this.Load += new System.EventHandler(this.eventCounterUpDown_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_overflow_value_down)).EndInit();
            this.groupBox_encoder_tolerance.ResumeLayout(false);
            this.groupBox_encoder_tolerance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_overflow_value_up)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
