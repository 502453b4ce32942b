namespace PrideTro
{
    partial class Light_curtain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Light_curtain));
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label_unit2 = new System.Windows.Forms.Label();
            this.label_value2 = new System.Windows.Forms.Label();
            this.label_multiply2 = new System.Windows.Forms.Label();
            this.numericUpDown_off_time = new System.Windows.Forms.NumericUpDown();
            this.label_off_time = new System.Windows.Forms.Label();
            this.label_remark1 = new System.Windows.Forms.Label();
            this.label_unit1 = new System.Windows.Forms.Label();
            this.label_value1 = new System.Windows.Forms.Label();
            this.label_multiply1 = new System.Windows.Forms.Label();
            this.numericUpDown_difference_time = new System.Windows.Forms.NumericUpDown();
            this.label_difference_time = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_newname1 = new System.Windows.Forms.TextBox();
            this.textBox_newname2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_off_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            // label_unit2
            // 
            resources.ApplyResources(this.label_unit2, "label_unit2");
            this.label_unit2.Name = "label_unit2";
            // 
            // label_value2
            // 
            resources.ApplyResources(this.label_value2, "label_value2");
            this.label_value2.Name = "label_value2";
            // 
            // label_multiply2
            // 
            resources.ApplyResources(this.label_multiply2, "label_multiply2");
            this.label_multiply2.Name = "label_multiply2";
            // 
            // numericUpDown_off_time
            // 
            resources.ApplyResources(this.numericUpDown_off_time, "numericUpDown_off_time");
            this.numericUpDown_off_time.Name = "numericUpDown_off_time";
            this.numericUpDown_off_time.ValueChanged += new System.EventHandler(this.numericUpDown_off_time_ValueChanged);
            // 
            // label_off_time
            // 
            resources.ApplyResources(this.label_off_time, "label_off_time");
            this.label_off_time.Name = "label_off_time";
            // 
            // label_remark1
            // 
            resources.ApplyResources(this.label_remark1, "label_remark1");
            this.label_remark1.ForeColor = System.Drawing.Color.DimGray;
            this.label_remark1.Name = "label_remark1";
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
            // numericUpDown_difference_time
            // 
            resources.ApplyResources(this.numericUpDown_difference_time, "numericUpDown_difference_time");
            this.numericUpDown_difference_time.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_difference_time.Name = "numericUpDown_difference_time";
            this.numericUpDown_difference_time.ValueChanged += new System.EventHandler(this.numericUpDown_difference_time_ValueChanged);
            this.numericUpDown_difference_time.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_difference_time_KeyUp);
            // 
            // label_difference_time
            // 
            resources.ApplyResources(this.label_difference_time, "label_difference_time");
            this.label_difference_time.Name = "label_difference_time";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.textBox_newname1);
            this.panel1.Controls.Add(this.textBox_newname2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.checkBox_safety_element);
            this.panel1.Controls.Add(this.numericUpDown_difference_time);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.label_difference_time);
            this.panel1.Controls.Add(this.label_unit2);
            this.panel1.Controls.Add(this.label_multiply1);
            this.panel1.Controls.Add(this.label_value2);
            this.panel1.Controls.Add(this.label_value1);
            this.panel1.Controls.Add(this.label_multiply2);
            this.panel1.Controls.Add(this.label_unit1);
            this.panel1.Controls.Add(this.numericUpDown_off_time);
            this.panel1.Controls.Add(this.label_remark1);
            this.panel1.Controls.Add(this.label_off_time);
            this.panel1.Name = "panel1";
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
            this.checkBox_safety_element.Checked = true;
            this.checkBox_safety_element.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_safety_element.Name = "checkBox_safety_element";
            this.checkBox_safety_element.UseVisualStyleBackColor = true;
            this.checkBox_safety_element.CheckedChanged += new System.EventHandler(this.checkBox_safety_element_CheckedChanged);
            // 
            // Light_curtain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "Light_curtain";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.light_curtain_Closing);
            this.Load += new System.EventHandler(this.light_curtain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_off_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label_unit2;
        private System.Windows.Forms.Label label_value2;
        private System.Windows.Forms.Label label_multiply2;
        private System.Windows.Forms.NumericUpDown numericUpDown_off_time;
        private System.Windows.Forms.Label label_off_time;
        private System.Windows.Forms.Label label_remark1;
        private System.Windows.Forms.Label label_unit1;
        private System.Windows.Forms.Label label_value1;
        private System.Windows.Forms.Label label_multiply1;
        private System.Windows.Forms.NumericUpDown numericUpDown_difference_time;
        private System.Windows.Forms.Label label_difference_time;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox_safety_element;
        private System.Windows.Forms.TextBox textBox_newname1;
        private System.Windows.Forms.TextBox textBox_newname2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
