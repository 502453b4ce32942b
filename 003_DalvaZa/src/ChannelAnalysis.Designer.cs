namespace DalvaZa
{
    partial class ChannelAnalysis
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelAnalysis));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_input_type = new System.Windows.Forms.Label();
            this.comboBox_input_type = new System.Windows.Forms.ComboBox();
            this.label_discrepancy_time1 = new System.Windows.Forms.Label();
            this.numericUpDown_discrepancy_time1 = new System.Windows.Forms.NumericUpDown();
            this.label_discrepancy_time2 = new System.Windows.Forms.Label();
            this.numericUpDown_discrepancy_time2 = new System.Windows.Forms.NumericUpDown();
            this.label_synchronization_time = new System.Windows.Forms.Label();
            this.numericUpDown_synchronization_time = new System.Windows.Forms.NumericUpDown();
            this.label_output_number = new System.Windows.Forms.Label();
            this.numericUpDown_output_number = new System.Windows.Forms.NumericUpDown();
            this.checkBox_error = new System.Windows.Forms.CheckBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_discrepancy_time1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_discrepancy_time2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_synchronization_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_output_number)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_input_type
            // 
            resources.ApplyResources(this.label_input_type, "label_input_type");
            this.label_input_type.Name = "label_input_type";
            // 
            // comboBox_input_type
            // 
            resources.ApplyResources(this.comboBox_input_type, "comboBox_input_type");
            this.comboBox_input_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_input_type.FormattingEnabled = true;
            this.comboBox_input_type.Items.AddRange(new object[] {
            resources.GetString("comboBox_input_type.Items"),
            resources.GetString("comboBox_input_type.Items1"),
            resources.GetString("comboBox_input_type.Items2"),
            resources.GetString("comboBox_input_type.Items3"),
            resources.GetString("comboBox_input_type.Items4")});
            this.comboBox_input_type.Name = "comboBox_input_type";
            this.comboBox_input_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_input_type_SelectedIndexChanged);
            // 
            // label_discrepancy_time1
            // 
            resources.ApplyResources(this.label_discrepancy_time1, "label_discrepancy_time1");
            this.label_discrepancy_time1.Name = "label_discrepancy_time1";
            // 
            // numericUpDown_discrepancy_time1
            // 
            resources.ApplyResources(this.numericUpDown_discrepancy_time1, "numericUpDown_discrepancy_time1");
            this.numericUpDown_discrepancy_time1.Maximum = new decimal(new int[] {
            6553,
            0,
            0,
            0});
            this.numericUpDown_discrepancy_time1.Name = "numericUpDown_discrepancy_time1";
            this.numericUpDown_discrepancy_time1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_discrepancy_time1.ValueChanged += new System.EventHandler(this.numericUpDown_discrepancy_time1_ValueChanged);
            // 
            // label_discrepancy_time2
            // 
            resources.ApplyResources(this.label_discrepancy_time2, "label_discrepancy_time2");
            this.label_discrepancy_time2.Name = "label_discrepancy_time2";
            // 
            // numericUpDown_discrepancy_time2
            // 
            resources.ApplyResources(this.numericUpDown_discrepancy_time2, "numericUpDown_discrepancy_time2");
            this.numericUpDown_discrepancy_time2.Maximum = new decimal(new int[] {
            6553,
            0,
            0,
            0});
            this.numericUpDown_discrepancy_time2.Name = "numericUpDown_discrepancy_time2";
            this.numericUpDown_discrepancy_time2.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_discrepancy_time2.ValueChanged += new System.EventHandler(this.numericUpDown_discrepancy_time2_ValueChanged);
            // 
            // label_synchronization_time
            // 
            resources.ApplyResources(this.label_synchronization_time, "label_synchronization_time");
            this.label_synchronization_time.Name = "label_synchronization_time";
            // 
            // numericUpDown_synchronization_time
            // 
            resources.ApplyResources(this.numericUpDown_synchronization_time, "numericUpDown_synchronization_time");
            this.numericUpDown_synchronization_time.Maximum = new decimal(new int[] {
            6553,
            0,
            0,
            0});
            this.numericUpDown_synchronization_time.Name = "numericUpDown_synchronization_time";
            this.numericUpDown_synchronization_time.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_synchronization_time.ValueChanged += new System.EventHandler(this.numericUpDown_synchronization_time_ValueChanged);
            // 
            // label_output_number
            // 
            resources.ApplyResources(this.label_output_number, "label_output_number");
            this.label_output_number.Name = "label_output_number";
            // 
            // numericUpDown_output_number
            // 
            resources.ApplyResources(this.numericUpDown_output_number, "numericUpDown_output_number");
            this.numericUpDown_output_number.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDown_output_number.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_output_number.Name = "numericUpDown_output_number";
            this.numericUpDown_output_number.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_output_number.ValueChanged += new System.EventHandler(this.numericUpDown_output_number_ValueChanged);
            // 
            // checkBox_error
            // 
            resources.ApplyResources(this.checkBox_error, "checkBox_error");
            this.checkBox_error.Name = "checkBox_error";
            this.checkBox_error.UseVisualStyleBackColor = true;
            this.checkBox_error.CheckedChanged += new System.EventHandler(this.checkBox_error_CheckedChanged);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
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
            this.panel1.Controls.Add(this.label_input_type);
            this.panel1.Controls.Add(this.comboBox_input_type);
            this.panel1.Controls.Add(this.label_discrepancy_time1);
            this.panel1.Controls.Add(this.numericUpDown_discrepancy_time1);
            this.panel1.Controls.Add(this.label_discrepancy_time2);
            this.panel1.Controls.Add(this.numericUpDown_discrepancy_time2);
            this.panel1.Controls.Add(this.label_synchronization_time);
            this.panel1.Controls.Add(this.numericUpDown_synchronization_time);
            this.panel1.Controls.Add(this.label_output_number);
            this.panel1.Controls.Add(this.numericUpDown_output_number);
            this.panel1.Controls.Add(this.checkBox_error);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Name = "panel1";
            // 
            // ChannelAnalysis
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "ChannelAnalysis";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChannelAnalysis_FormClosing);
            this.Load += new System.EventHandler(this.ChannelAnalysis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_discrepancy_time1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_discrepancy_time2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_synchronization_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_output_number)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_input_type;
        private System.Windows.Forms.ComboBox comboBox_input_type;
        private System.Windows.Forms.Label label_discrepancy_time1;
        private System.Windows.Forms.NumericUpDown numericUpDown_discrepancy_time1;
        private System.Windows.Forms.Label label_discrepancy_time2;
        private System.Windows.Forms.NumericUpDown numericUpDown_discrepancy_time2;
        private System.Windows.Forms.Label label_synchronization_time;
        private System.Windows.Forms.NumericUpDown numericUpDown_synchronization_time;
        private System.Windows.Forms.Label label_output_number;
        private System.Windows.Forms.NumericUpDown numericUpDown_output_number;
        private System.Windows.Forms.CheckBox checkBox_error;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        public int change = 0;
        public ChannelAnalysisAttributes m_currChannelAnalysisAttributes;
    }
}
