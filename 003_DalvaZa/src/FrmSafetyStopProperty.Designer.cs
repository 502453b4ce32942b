namespace DalvaZa
{
    partial class FrmSafetyStopProperty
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSafetyStopProperty));
            this.groupBox_turn_off_delay1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_turn_off_delay1 = new System.Windows.Forms.Label();
            this.label_turn_off_delay1_unit = new System.Windows.Forms.Label();
            this.numericUpDown_turn_off_delay1 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_turn_off_delay2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label_turn_off_delay2 = new System.Windows.Forms.Label();
            this.label_turn_off_delay2_unit = new System.Windows.Forms.Label();
            this.numericUpDown_turn_off_delay2 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_reset_mode = new System.Windows.Forms.GroupBox();
            this.label_reset_mode = new System.Windows.Forms.Label();
            this.radioButton_hand_reset = new System.Windows.Forms.RadioButton();
            this.radioButton_automatic_reset = new System.Windows.Forms.RadioButton();
            this.groupBox_slow_down_monitoring_delay = new System.Windows.Forms.GroupBox();
            this.label_deceleration_limit_unit = new System.Windows.Forms.Label();
            this.numericUpDown_deceleration_limit = new System.Windows.Forms.NumericUpDown();
            this.label_deceleration_limit = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_slow_down_monitoring_delay = new System.Windows.Forms.Label();
            this.label_slow_down_monitoring_delay_unit = new System.Windows.Forms.Label();
            this.numericUpDown_slow_down_monitoring_delay = new System.Windows.Forms.NumericUpDown();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_turn_off_delay1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_turn_off_delay1)).BeginInit();
            this.groupBox_turn_off_delay2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_turn_off_delay2)).BeginInit();
            this.groupBox_reset_mode.SuspendLayout();
            this.groupBox_slow_down_monitoring_delay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_deceleration_limit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_slow_down_monitoring_delay)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_turn_off_delay1
            // 
            resources.ApplyResources(this.groupBox_turn_off_delay1, "groupBox_turn_off_delay1");
            this.groupBox_turn_off_delay1.Controls.Add(this.label1);
            this.groupBox_turn_off_delay1.Controls.Add(this.label_turn_off_delay1);
            this.groupBox_turn_off_delay1.Controls.Add(this.label_turn_off_delay1_unit);
            this.groupBox_turn_off_delay1.Controls.Add(this.numericUpDown_turn_off_delay1);
            this.groupBox_turn_off_delay1.Name = "groupBox_turn_off_delay1";
            this.groupBox_turn_off_delay1.TabStop = false;
            this.groupBox_turn_off_delay1.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Name = "label1";
            // 
            // label_turn_off_delay1
            // 
            resources.ApplyResources(this.label_turn_off_delay1, "label_turn_off_delay1");
            this.label_turn_off_delay1.Name = "label_turn_off_delay1";
            // 
            // label_turn_off_delay1_unit
            // 
            resources.ApplyResources(this.label_turn_off_delay1_unit, "label_turn_off_delay1_unit");
            this.label_turn_off_delay1_unit.Name = "label_turn_off_delay1_unit";
            // 
            // numericUpDown_turn_off_delay1
            // 
            resources.ApplyResources(this.numericUpDown_turn_off_delay1, "numericUpDown_turn_off_delay1");
            this.numericUpDown_turn_off_delay1.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_turn_off_delay1.Maximum = new decimal(new int[] {
            248,
            0,
            0,
            0});
            this.numericUpDown_turn_off_delay1.Name = "numericUpDown_turn_off_delay1";
            this.numericUpDown_turn_off_delay1.ValueChanged += new System.EventHandler(this.numericUpDown_turn_off_delay1_ValueChanged);
            // 
            // groupBox_turn_off_delay2
            // 
            resources.ApplyResources(this.groupBox_turn_off_delay2, "groupBox_turn_off_delay2");
            this.groupBox_turn_off_delay2.Controls.Add(this.label2);
            this.groupBox_turn_off_delay2.Controls.Add(this.label_turn_off_delay2);
            this.groupBox_turn_off_delay2.Controls.Add(this.label_turn_off_delay2_unit);
            this.groupBox_turn_off_delay2.Controls.Add(this.numericUpDown_turn_off_delay2);
            this.groupBox_turn_off_delay2.Name = "groupBox_turn_off_delay2";
            this.groupBox_turn_off_delay2.TabStop = false;
            this.groupBox_turn_off_delay2.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Name = "label2";
            // 
            // label_turn_off_delay2
            // 
            resources.ApplyResources(this.label_turn_off_delay2, "label_turn_off_delay2");
            this.label_turn_off_delay2.Name = "label_turn_off_delay2";
            // 
            // label_turn_off_delay2_unit
            // 
            resources.ApplyResources(this.label_turn_off_delay2_unit, "label_turn_off_delay2_unit");
            this.label_turn_off_delay2_unit.Name = "label_turn_off_delay2_unit";
            // 
            // numericUpDown_turn_off_delay2
            // 
            resources.ApplyResources(this.numericUpDown_turn_off_delay2, "numericUpDown_turn_off_delay2");
            this.numericUpDown_turn_off_delay2.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_turn_off_delay2.Maximum = new decimal(new int[] {
            248,
            0,
            0,
            0});
            this.numericUpDown_turn_off_delay2.Name = "numericUpDown_turn_off_delay2";
            this.numericUpDown_turn_off_delay2.ValueChanged += new System.EventHandler(this.numericUpDown_turn_off_delay2_ValueChanged);
            // 
            // groupBox_reset_mode
            // 
            resources.ApplyResources(this.groupBox_reset_mode, "groupBox_reset_mode");
            this.groupBox_reset_mode.Controls.Add(this.label_reset_mode);
            this.groupBox_reset_mode.Controls.Add(this.radioButton_hand_reset);
            this.groupBox_reset_mode.Controls.Add(this.radioButton_automatic_reset);
            this.groupBox_reset_mode.Name = "groupBox_reset_mode";
            this.groupBox_reset_mode.TabStop = false;
            this.groupBox_reset_mode.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_reset_mode
            // 
            resources.ApplyResources(this.label_reset_mode, "label_reset_mode");
            this.label_reset_mode.Name = "label_reset_mode";
            // 
            // radioButton_hand_reset
            // 
            resources.ApplyResources(this.radioButton_hand_reset, "radioButton_hand_reset");
            this.radioButton_hand_reset.Name = "radioButton_hand_reset";
            this.radioButton_hand_reset.UseVisualStyleBackColor = true;
            this.radioButton_hand_reset.CheckedChanged += new System.EventHandler(this.radioButton_hand_reset_CheckedChanged);
            // 
            // radioButton_automatic_reset
            // 
            resources.ApplyResources(this.radioButton_automatic_reset, "radioButton_automatic_reset");
            this.radioButton_automatic_reset.Name = "radioButton_automatic_reset";
            this.radioButton_automatic_reset.UseVisualStyleBackColor = true;
            this.radioButton_automatic_reset.CheckedChanged += new System.EventHandler(this.radioButton_automatic_reset_CheckedChanged);
            // 
            // groupBox_slow_down_monitoring_delay
            // 
            resources.ApplyResources(this.groupBox_slow_down_monitoring_delay, "groupBox_slow_down_monitoring_delay");
            this.groupBox_slow_down_monitoring_delay.Controls.Add(this.label_deceleration_limit_unit);
            this.groupBox_slow_down_monitoring_delay.Controls.Add(this.numericUpDown_deceleration_limit);
            this.groupBox_slow_down_monitoring_delay.Controls.Add(this.label_deceleration_limit);
            this.groupBox_slow_down_monitoring_delay.Controls.Add(this.label3);
            this.groupBox_slow_down_monitoring_delay.Controls.Add(this.label_slow_down_monitoring_delay);
            this.groupBox_slow_down_monitoring_delay.Controls.Add(this.label_slow_down_monitoring_delay_unit);
            this.groupBox_slow_down_monitoring_delay.Controls.Add(this.numericUpDown_slow_down_monitoring_delay);
            this.groupBox_slow_down_monitoring_delay.Name = "groupBox_slow_down_monitoring_delay";
            this.groupBox_slow_down_monitoring_delay.TabStop = false;
            this.groupBox_slow_down_monitoring_delay.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_deceleration_limit_unit
            // 
            resources.ApplyResources(this.label_deceleration_limit_unit, "label_deceleration_limit_unit");
            this.label_deceleration_limit_unit.Name = "label_deceleration_limit_unit";
            // 
            // numericUpDown_deceleration_limit
            // 
            resources.ApplyResources(this.numericUpDown_deceleration_limit, "numericUpDown_deceleration_limit");
            this.numericUpDown_deceleration_limit.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_deceleration_limit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_deceleration_limit.Name = "numericUpDown_deceleration_limit";
            this.numericUpDown_deceleration_limit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_deceleration_limit.ValueChanged += new System.EventHandler(this.numericUpDown_deceleration_limit_ValueChanged);
            // 
            // label_deceleration_limit
            // 
            resources.ApplyResources(this.label_deceleration_limit, "label_deceleration_limit");
            this.label_deceleration_limit.Name = "label_deceleration_limit";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Name = "label3";
            // 
            // label_slow_down_monitoring_delay
            // 
            resources.ApplyResources(this.label_slow_down_monitoring_delay, "label_slow_down_monitoring_delay");
            this.label_slow_down_monitoring_delay.Name = "label_slow_down_monitoring_delay";
            // 
            // label_slow_down_monitoring_delay_unit
            // 
            resources.ApplyResources(this.label_slow_down_monitoring_delay_unit, "label_slow_down_monitoring_delay_unit");
            this.label_slow_down_monitoring_delay_unit.Name = "label_slow_down_monitoring_delay_unit";
            // 
            // numericUpDown_slow_down_monitoring_delay
            // 
            resources.ApplyResources(this.numericUpDown_slow_down_monitoring_delay, "numericUpDown_slow_down_monitoring_delay");
            this.numericUpDown_slow_down_monitoring_delay.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_slow_down_monitoring_delay.Maximum = new decimal(new int[] {
            248,
            0,
            0,
            0});
            this.numericUpDown_slow_down_monitoring_delay.Name = "numericUpDown_slow_down_monitoring_delay";
            this.numericUpDown_slow_down_monitoring_delay.ValueChanged += new System.EventHandler(this.numericUpDown_slow_down_monitoring_delay_ValueChanged);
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
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.groupBox_turn_off_delay2);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.groupBox_turn_off_delay1);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.groupBox_reset_mode);
            this.panel1.Controls.Add(this.groupBox_slow_down_monitoring_delay);
            this.panel1.Name = "panel1";
            // 
            // FrmSafetyStopProperty
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "FrmSafetyStopProperty";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSafetyStopProperty_Closing);
            this.Load += new System.EventHandler(this.FrmSafetyStopProperty_Load);
            this.groupBox_turn_off_delay1.ResumeLayout(false);
            this.groupBox_turn_off_delay1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_turn_off_delay1)).EndInit();
            this.groupBox_turn_off_delay2.ResumeLayout(false);
            this.groupBox_turn_off_delay2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_turn_off_delay2)).EndInit();
            this.groupBox_reset_mode.ResumeLayout(false);
            this.groupBox_reset_mode.PerformLayout();
            this.groupBox_slow_down_monitoring_delay.ResumeLayout(false);
            this.groupBox_slow_down_monitoring_delay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_deceleration_limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_slow_down_monitoring_delay)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox_turn_off_delay1;
        private System.Windows.Forms.GroupBox groupBox_turn_off_delay2;
        private System.Windows.Forms.GroupBox groupBox_reset_mode;
        private System.Windows.Forms.GroupBox groupBox_slow_down_monitoring_delay;
        private System.Windows.Forms.NumericUpDown numericUpDown_turn_off_delay1;
        private System.Windows.Forms.NumericUpDown numericUpDown_turn_off_delay2;
        private System.Windows.Forms.RadioButton radioButton_hand_reset;
        private System.Windows.Forms.RadioButton radioButton_automatic_reset;
        private System.Windows.Forms.NumericUpDown numericUpDown_slow_down_monitoring_delay;
        private System.Windows.Forms.Label label_turn_off_delay1_unit;
        private System.Windows.Forms.Label label_turn_off_delay2_unit;
        private System.Windows.Forms.Label label_slow_down_monitoring_delay_unit;
        private System.Windows.Forms.Label label_turn_off_delay1;
        private System.Windows.Forms.Label label_turn_off_delay2;
        private System.Windows.Forms.Label label_reset_mode;
        private System.Windows.Forms.Label label_slow_down_monitoring_delay;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_deceleration_limit_unit;
        private System.Windows.Forms.NumericUpDown numericUpDown_deceleration_limit;
        private System.Windows.Forms.Label label_deceleration_limit;
        private System.Windows.Forms.Panel panel1;
    }
}
