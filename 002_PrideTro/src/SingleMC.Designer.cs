namespace PrideTro
{
    partial class SingleMC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_dynamic_detection_pulse_time;
        private System.Windows.Forms.Label label_unit;
        private System.Windows.Forms.NumericUpDown numericUpDown_dynamic_detection_pulse_time;
        private System.Windows.Forms.CheckBox checkBox_dynamic_detection;
        private System.Windows.Forms.CheckBox checkBox_static_detection;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.CheckBox checkBox_safety_element;
        private System.Windows.Forms.ComboBox cb_dynamic_detection_pulse_time;
        private System.Windows.Forms.TextBox textBox_newname;
        private System.Windows.Forms.Label label5;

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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(SingleMC));
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_newname = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_dynamic_detection_pulse_time = new System.Windows.Forms.ComboBox();
            this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
            this.label_dynamic_detection_pulse_time = new System.Windows.Forms.Label();
            this.label_unit = new System.Windows.Forms.Label();
            this.numericUpDown_dynamic_detection_pulse_time = new System.Windows.Forms.NumericUpDown();
            this.checkBox_dynamic_detection = new System.Windows.Forms.CheckBox();
            this.checkBox_static_detection = new System.Windows.Forms.CheckBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dynamic_detection_pulse_time)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.textBox_newname);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cb_dynamic_detection_pulse_time);
            this.panel1.Controls.Add(this.checkBox_safety_element);
            this.panel1.Controls.Add(this.label_dynamic_detection_pulse_time);
            this.panel1.Controls.Add(this.label_unit);
            this.panel1.Controls.Add(this.numericUpDown_dynamic_detection_pulse_time);
            this.panel1.Controls.Add(this.checkBox_dynamic_detection);
            this.panel1.Controls.Add(this.checkBox_static_detection);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Name = "panel1";
            // 
            // textBox_newname
            // 
            resources.ApplyResources(this.textBox_newname, "textBox_newname");
            this.textBox_newname.Name = "textBox_newname";
            this.textBox_newname.TextChanged += new System.EventHandler(this.textBox_newname_TextChanged);
            this.textBox_newname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname_KeyPress);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cb_dynamic_detection_pulse_time
            // 
            resources.ApplyResources(this.cb_dynamic_detection_pulse_time, "cb_dynamic_detection_pulse_time");
            this.cb_dynamic_detection_pulse_time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_dynamic_detection_pulse_time.FormattingEnabled = true;
            this.cb_dynamic_detection_pulse_time.Items.AddRange(new object[] {
            resources.GetString("cb_dynamic_detection_pulse_time.Items"),
            resources.GetString("cb_dynamic_detection_pulse_time.Items1"),
            resources.GetString("cb_dynamic_detection_pulse_time.Items2"),
            resources.GetString("cb_dynamic_detection_pulse_time.Items3")});
            this.cb_dynamic_detection_pulse_time.Name = "cb_dynamic_detection_pulse_time";
            this.cb_dynamic_detection_pulse_time.SelectedIndexChanged += new System.EventHandler(this.cb_dynamic_detection_pulse_time_SelectedIndexChanged);
            // 
            // checkBox_safety_element
            // 
            resources.ApplyResources(this.checkBox_safety_element, "checkBox_safety_element");
            this.checkBox_safety_element.Checked = true;
            this.checkBox_safety_element.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_safety_element.Name = "checkBox_safety_element";
            this.checkBox_safety_element.UseVisualStyleBackColor = true;
            this.checkBox_safety_element.CheckedChanged += new System.EventHandler(this.checkBox_safety_element_CheckedChanged);
            // 
            // label_dynamic_detection_pulse_time
            // 
            resources.ApplyResources(this.label_dynamic_detection_pulse_time, "label_dynamic_detection_pulse_time");
            this.label_dynamic_detection_pulse_time.Name = "label_dynamic_detection_pulse_time";
            // 
            // label_unit
            // 
            resources.ApplyResources(this.label_unit, "label_unit");
            this.label_unit.Name = "label_unit";
            // 
            // numericUpDown_dynamic_detection_pulse_time
            // 
            resources.ApplyResources(this.numericUpDown_dynamic_detection_pulse_time, "numericUpDown_dynamic_detection_pulse_time");
            this.numericUpDown_dynamic_detection_pulse_time.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDown_dynamic_detection_pulse_time.Name = "numericUpDown_dynamic_detection_pulse_time";
            // 
            // checkBox_dynamic_detection
            // 
            resources.ApplyResources(this.checkBox_dynamic_detection, "checkBox_dynamic_detection");
            this.checkBox_dynamic_detection.Checked = true;
            this.checkBox_dynamic_detection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_dynamic_detection.Name = "checkBox_dynamic_detection";
            this.checkBox_dynamic_detection.UseVisualStyleBackColor = true;
            this.checkBox_dynamic_detection.CheckedChanged += new System.EventHandler(this.checkBox_dynamic_detection_CheckedChanged);
            // 
            // checkBox_static_detection
            // 
            resources.ApplyResources(this.checkBox_static_detection, "checkBox_static_detection");
            this.checkBox_static_detection.Checked = true;
            this.checkBox_static_detection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_static_detection.Name = "checkBox_static_detection";
            this.checkBox_static_detection.UseVisualStyleBackColor = true;
            this.checkBox_static_detection.CheckedChanged += new System.EventHandler(this.checkBox_static_detection_CheckedChanged);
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
            // SingleMC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "SingleMC";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.singleMC_Closing);
            this.Load += new System.EventHandler(this.SingleMC_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dynamic_detection_pulse_time)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
