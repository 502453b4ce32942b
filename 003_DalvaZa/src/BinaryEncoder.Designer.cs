namespace DalvaZa
{
    partial class BinaryEncoder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BinaryEncoder));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_input_number = new System.Windows.Forms.Label();
            this.numericUpDown_input_number = new System.Windows.Forms.NumericUpDown();
            this.label_encodeMode = new System.Windows.Forms.Label();
            this.comboBox_encodeMode = new System.Windows.Forms.ComboBox();
            this.checkBox_fault_monitoring = new System.Windows.Forms.CheckBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_input_number)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_input_number
            // 
            resources.ApplyResources(this.label_input_number, "label_input_number");
            this.label_input_number.Name = "label_input_number";
            // 
            // numericUpDown_input_number
            // 
            resources.ApplyResources(this.numericUpDown_input_number, "numericUpDown_input_number");
            this.numericUpDown_input_number.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_input_number.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_input_number.Name = "numericUpDown_input_number";
            this.numericUpDown_input_number.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_input_number.ValueChanged += new System.EventHandler(this.numericUpDown_input_number_ValueChanged);
            // 
            // label_encodeMode
            // 
            resources.ApplyResources(this.label_encodeMode, "label_encodeMode");
            this.label_encodeMode.Name = "label_encodeMode";
            // 
            // comboBox_encodeMode
            // 
            resources.ApplyResources(this.comboBox_encodeMode, "comboBox_encodeMode");
            this.comboBox_encodeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_encodeMode.FormattingEnabled = true;
            this.comboBox_encodeMode.Items.AddRange(new object[] {
            resources.GetString("comboBox_encodeMode.Items"),
            resources.GetString("comboBox_encodeMode.Items1")});
            this.comboBox_encodeMode.Name = "comboBox_encodeMode";
            this.comboBox_encodeMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_encodeMode_SelectedIndexChanged);
            // 
            // checkBox_fault_monitoring
            // 
            resources.ApplyResources(this.checkBox_fault_monitoring, "checkBox_fault_monitoring");
            this.checkBox_fault_monitoring.Name = "checkBox_fault_monitoring";
            this.checkBox_fault_monitoring.UseVisualStyleBackColor = true;
            this.checkBox_fault_monitoring.CheckedChanged += new System.EventHandler(this.checkBox_fault_monitoring_CheckedChanged);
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
            this.panel1.Controls.Add(this.label_input_number);
            this.panel1.Controls.Add(this.numericUpDown_input_number);
            this.panel1.Controls.Add(this.label_encodeMode);
            this.panel1.Controls.Add(this.comboBox_encodeMode);
            this.panel1.Controls.Add(this.checkBox_fault_monitoring);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Name = "panel1";
            // 
            // BinaryEncoder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "BinaryEncoder";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BinaryEncoder_FormClosing);
            this.Load += new System.EventHandler(this.BinaryEncoder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_input_number)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_input_number;
        private System.Windows.Forms.NumericUpDown numericUpDown_input_number;
        private System.Windows.Forms.Label label_encodeMode;
        private System.Windows.Forms.ComboBox comboBox_encodeMode;
        private System.Windows.Forms.CheckBox checkBox_fault_monitoring;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        public int change = 0;
        public BinaryEncoderAttributes m_currBinaryEncodeAttributes;
    }
}
