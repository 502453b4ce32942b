namespace DalvaZa
{
    partial class Position_detection_shielding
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Position_detection_shielding));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.cb_timeout_mode = new System.Windows.Forms.CheckBox();
            this.cb_override_request = new System.Windows.Forms.CheckBox();
            this.cb_supervisory_control_state = new System.Windows.Forms.CheckBox();
            this.cb_Isolate_fault = new System.Windows.Forms.CheckBox();
            this.cb_activation_status_of_shielding = new System.Windows.Forms.CheckBox();
            this.numericUpDown_signal_filtering = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label_value4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDown_total_override_time = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label_value3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_override_input = new System.Windows.Forms.CheckBox();
            this.cb_total_time_no_limit = new System.Windows.Forms.CheckBox();
            this.numericUpDown_total_shielding_time = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label_value2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_allow_shielding = new System.Windows.Forms.CheckBox();
            this.cb_shield_sensor_input_on = new System.Windows.Forms.CheckBox();
            this.cb_shielding_enable_input = new System.Windows.Forms.CheckBox();
            this.cb_synchronization_time_no_limit = new System.Windows.Forms.CheckBox();
            this.numericUpDown_synchronization_time = new System.Windows.Forms.NumericUpDown();
            this.label_unit1 = new System.Windows.Forms.Label();
            this.label_value1 = new System.Windows.Forms.Label();
            this.label_multiply1 = new System.Windows.Forms.Label();
            this.lb_synchronization_time = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_signal_filtering)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_override_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_shielding_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_synchronization_time)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.cb_timeout_mode);
            this.panel1.Controls.Add(this.cb_override_request);
            this.panel1.Controls.Add(this.cb_supervisory_control_state);
            this.panel1.Controls.Add(this.cb_Isolate_fault);
            this.panel1.Controls.Add(this.cb_activation_status_of_shielding);
            this.panel1.Controls.Add(this.numericUpDown_signal_filtering);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label_value4);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.numericUpDown_total_override_time);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label_value3);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cb_override_input);
            this.panel1.Controls.Add(this.cb_total_time_no_limit);
            this.panel1.Controls.Add(this.numericUpDown_total_shielding_time);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label_value2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cb_allow_shielding);
            this.panel1.Controls.Add(this.cb_shield_sensor_input_on);
            this.panel1.Controls.Add(this.cb_shielding_enable_input);
            this.panel1.Controls.Add(this.cb_synchronization_time_no_limit);
            this.panel1.Controls.Add(this.numericUpDown_synchronization_time);
            this.panel1.Controls.Add(this.label_unit1);
            this.panel1.Controls.Add(this.label_value1);
            this.panel1.Controls.Add(this.label_multiply1);
            this.panel1.Controls.Add(this.lb_synchronization_time);
            this.panel1.Name = "panel1";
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
            // cb_timeout_mode
            // 
            resources.ApplyResources(this.cb_timeout_mode, "cb_timeout_mode");
            this.cb_timeout_mode.Name = "cb_timeout_mode";
            this.cb_timeout_mode.UseVisualStyleBackColor = true;
            this.cb_timeout_mode.CheckedChanged += new System.EventHandler(this.cb_timeout_mode_CheckedChanged);
            // 
            // cb_override_request
            // 
            resources.ApplyResources(this.cb_override_request, "cb_override_request");
            this.cb_override_request.Name = "cb_override_request";
            this.cb_override_request.UseVisualStyleBackColor = true;
            this.cb_override_request.CheckedChanged += new System.EventHandler(this.cb_override_request_CheckedChanged);
            // 
            // cb_supervisory_control_state
            // 
            resources.ApplyResources(this.cb_supervisory_control_state, "cb_supervisory_control_state");
            this.cb_supervisory_control_state.Name = "cb_supervisory_control_state";
            this.cb_supervisory_control_state.UseVisualStyleBackColor = true;
            this.cb_supervisory_control_state.CheckedChanged += new System.EventHandler(this.cb_supervisory_control_state_CheckedChanged);
            // 
            // cb_Isolate_fault
            // 
            resources.ApplyResources(this.cb_Isolate_fault, "cb_Isolate_fault");
            this.cb_Isolate_fault.Name = "cb_Isolate_fault";
            this.cb_Isolate_fault.UseVisualStyleBackColor = true;
            this.cb_Isolate_fault.CheckedChanged += new System.EventHandler(this.cb_Isolate_fault_CheckedChanged);
            // 
            // cb_activation_status_of_shielding
            // 
            resources.ApplyResources(this.cb_activation_status_of_shielding, "cb_activation_status_of_shielding");
            this.cb_activation_status_of_shielding.Name = "cb_activation_status_of_shielding";
            this.cb_activation_status_of_shielding.UseVisualStyleBackColor = true;
            this.cb_activation_status_of_shielding.CheckedChanged += new System.EventHandler(this.cb_activation_status_of_shielding_CheckedChanged);
            // 
            // numericUpDown_signal_filtering
            // 
            resources.ApplyResources(this.numericUpDown_signal_filtering, "numericUpDown_signal_filtering");
            this.numericUpDown_signal_filtering.Name = "numericUpDown_signal_filtering";
            this.numericUpDown_signal_filtering.ValueChanged += new System.EventHandler(this.numericUpDown_signal_filtering_ValueChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label_value4
            // 
            resources.ApplyResources(this.label_value4, "label_value4");
            this.label_value4.Name = "label_value4";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // numericUpDown_total_override_time
            // 
            resources.ApplyResources(this.numericUpDown_total_override_time, "numericUpDown_total_override_time");
            this.numericUpDown_total_override_time.Maximum = new decimal(new int[] {
            36000,
            0,
            0,
            0});
            this.numericUpDown_total_override_time.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_total_override_time.Name = "numericUpDown_total_override_time";
            this.numericUpDown_total_override_time.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDown_total_override_time.ValueChanged += new System.EventHandler(this.numericUpDown_total_override_time_ValueChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label_value3
            // 
            resources.ApplyResources(this.label_value3, "label_value3");
            this.label_value3.Name = "label_value3";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cb_override_input
            // 
            resources.ApplyResources(this.cb_override_input, "cb_override_input");
            this.cb_override_input.Name = "cb_override_input";
            this.cb_override_input.UseVisualStyleBackColor = true;
            this.cb_override_input.CheckedChanged += new System.EventHandler(this.cb_override_input_CheckedChanged);
            // 
            // cb_total_time_no_limit
            // 
            resources.ApplyResources(this.cb_total_time_no_limit, "cb_total_time_no_limit");
            this.cb_total_time_no_limit.Name = "cb_total_time_no_limit";
            this.cb_total_time_no_limit.UseVisualStyleBackColor = true;
            this.cb_total_time_no_limit.CheckedChanged += new System.EventHandler(this.cb_total_time_no_limit_CheckedChanged);
            // 
            // numericUpDown_total_shielding_time
            // 
            resources.ApplyResources(this.numericUpDown_total_shielding_time, "numericUpDown_total_shielding_time");
            this.numericUpDown_total_shielding_time.Maximum = new decimal(new int[] {
            36000,
            0,
            0,
            0});
            this.numericUpDown_total_shielding_time.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_total_shielding_time.Name = "numericUpDown_total_shielding_time";
            this.numericUpDown_total_shielding_time.Value = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDown_total_shielding_time.ValueChanged += new System.EventHandler(this.numericUpDown_total_shielding_time_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label_value2
            // 
            resources.ApplyResources(this.label_value2, "label_value2");
            this.label_value2.Name = "label_value2";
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
            // cb_allow_shielding
            // 
            resources.ApplyResources(this.cb_allow_shielding, "cb_allow_shielding");
            this.cb_allow_shielding.Name = "cb_allow_shielding";
            this.cb_allow_shielding.UseVisualStyleBackColor = true;
            this.cb_allow_shielding.CheckedChanged += new System.EventHandler(this.cb_allow_shielding_CheckedChanged);
            // 
            // cb_shield_sensor_input_on
            // 
            resources.ApplyResources(this.cb_shield_sensor_input_on, "cb_shield_sensor_input_on");
            this.cb_shield_sensor_input_on.Name = "cb_shield_sensor_input_on";
            this.cb_shield_sensor_input_on.UseVisualStyleBackColor = true;
            this.cb_shield_sensor_input_on.CheckedChanged += new System.EventHandler(this.cb_shield_sensor_input_on_CheckedChanged);
            // 
            // cb_shielding_enable_input
            // 
            resources.ApplyResources(this.cb_shielding_enable_input, "cb_shielding_enable_input");
            this.cb_shielding_enable_input.Name = "cb_shielding_enable_input";
            this.cb_shielding_enable_input.UseVisualStyleBackColor = true;
            this.cb_shielding_enable_input.CheckedChanged += new System.EventHandler(this.cb_shielding_enable_input_CheckedChanged);
            // 
            // cb_synchronization_time_no_limit
            // 
            resources.ApplyResources(this.cb_synchronization_time_no_limit, "cb_synchronization_time_no_limit");
            this.cb_synchronization_time_no_limit.Name = "cb_synchronization_time_no_limit";
            this.cb_synchronization_time_no_limit.UseVisualStyleBackColor = true;
            this.cb_synchronization_time_no_limit.CheckedChanged += new System.EventHandler(this.cb_synchronization_time_no_limit_CheckedChanged);
            // 
            // numericUpDown_synchronization_time
            // 
            resources.ApplyResources(this.numericUpDown_synchronization_time, "numericUpDown_synchronization_time");
            this.numericUpDown_synchronization_time.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDown_synchronization_time.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_synchronization_time.Name = "numericUpDown_synchronization_time";
            this.numericUpDown_synchronization_time.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_synchronization_time.ValueChanged += new System.EventHandler(this.numericUpDown_synchronization_time_ValueChanged);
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
            // lb_synchronization_time
            // 
            resources.ApplyResources(this.lb_synchronization_time, "lb_synchronization_time");
            this.lb_synchronization_time.Name = "lb_synchronization_time";
            // 
            // Position_detection_shielding
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Position_detection_shielding";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Position_detection_shielding_FormClosing);
            this.Load += new System.EventHandler(this.Position_detection_shielding_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_signal_filtering)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_override_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_total_shielding_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_synchronization_time)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cb_timeout_mode;
        private System.Windows.Forms.CheckBox cb_override_request;
        private System.Windows.Forms.CheckBox cb_supervisory_control_state;
        private System.Windows.Forms.CheckBox cb_Isolate_fault;
        private System.Windows.Forms.CheckBox cb_activation_status_of_shielding;
        private System.Windows.Forms.NumericUpDown numericUpDown_signal_filtering;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_value4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numericUpDown_total_override_time;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_value3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cb_override_input;
        private System.Windows.Forms.CheckBox cb_total_time_no_limit;
        private System.Windows.Forms.NumericUpDown numericUpDown_total_shielding_time;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_value2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cb_allow_shielding;
        private System.Windows.Forms.CheckBox cb_shield_sensor_input_on;
        private System.Windows.Forms.CheckBox cb_shielding_enable_input;
        private System.Windows.Forms.CheckBox cb_synchronization_time_no_limit;
        private System.Windows.Forms.NumericUpDown numericUpDown_synchronization_time;
        private System.Windows.Forms.Label label_unit1;
        private System.Windows.Forms.Label label_value1;
        private System.Windows.Forms.Label label_multiply1;
        private System.Windows.Forms.Label lb_synchronization_time;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
    }
}
