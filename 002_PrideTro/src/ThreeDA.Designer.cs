namespace PrideTro
{
    partial class ThreeDA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThreeDA));
            this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox_ON_OFF3 = new System.Windows.Forms.CheckBox();
            this.checkBox_OFF_ON3 = new System.Windows.Forms.CheckBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_ON_OFF1 = new System.Windows.Forms.CheckBox();
            this.checkBox_OFF_ON1 = new System.Windows.Forms.CheckBox();
            this.checkBox_ON_OFF2 = new System.Windows.Forms.CheckBox();
            this.checkBox_OFF_ON2 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_newname3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_newname1 = new System.Windows.Forms.TextBox();
            this.textBox_newname2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_safety_element
            // 
            resources.ApplyResources(this.checkBox_safety_element, "checkBox_safety_element");
            this.checkBox_safety_element.Name = "checkBox_safety_element";
            this.checkBox_safety_element.UseVisualStyleBackColor = true;
            this.checkBox_safety_element.CheckedChanged += new System.EventHandler(this.checkBox_safety_element_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // checkBox_ON_OFF3
            // 
            resources.ApplyResources(this.checkBox_ON_OFF3, "checkBox_ON_OFF3");
            this.checkBox_ON_OFF3.Name = "checkBox_ON_OFF3";
            this.checkBox_ON_OFF3.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF3.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF3_CheckedChanged);
            // 
            // checkBox_OFF_ON3
            // 
            resources.ApplyResources(this.checkBox_OFF_ON3, "checkBox_OFF_ON3");
            this.checkBox_OFF_ON3.Name = "checkBox_OFF_ON3";
            this.checkBox_OFF_ON3.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON3.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON3_CheckedChanged);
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
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // checkBox_ON_OFF1
            // 
            resources.ApplyResources(this.checkBox_ON_OFF1, "checkBox_ON_OFF1");
            this.checkBox_ON_OFF1.Name = "checkBox_ON_OFF1";
            this.checkBox_ON_OFF1.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF1.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF1_CheckedChanged);
            // 
            // checkBox_OFF_ON1
            // 
            resources.ApplyResources(this.checkBox_OFF_ON1, "checkBox_OFF_ON1");
            this.checkBox_OFF_ON1.Name = "checkBox_OFF_ON1";
            this.checkBox_OFF_ON1.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON1.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON1_CheckedChanged);
            // 
            // checkBox_ON_OFF2
            // 
            resources.ApplyResources(this.checkBox_ON_OFF2, "checkBox_ON_OFF2");
            this.checkBox_ON_OFF2.Name = "checkBox_ON_OFF2";
            this.checkBox_ON_OFF2.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF2.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF2_CheckedChanged);
            // 
            // checkBox_OFF_ON2
            // 
            resources.ApplyResources(this.checkBox_OFF_ON2, "checkBox_OFF_ON2");
            this.checkBox_OFF_ON2.Name = "checkBox_OFF_ON2";
            this.checkBox_OFF_ON2.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON2.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON2_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox_newname3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.textBox_newname1);
            this.panel1.Controls.Add(this.textBox_newname2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.checkBox_safety_element);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.checkBox_ON_OFF3);
            this.panel1.Controls.Add(this.checkBox_OFF_ON3);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.checkBox_ON_OFF1);
            this.panel1.Controls.Add(this.checkBox_OFF_ON1);
            this.panel1.Controls.Add(this.checkBox_ON_OFF2);
            this.panel1.Controls.Add(this.checkBox_OFF_ON2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // textBox_newname3
            // 
            resources.ApplyResources(this.textBox_newname3, "textBox_newname3");
            this.textBox_newname3.Name = "textBox_newname3";
            this.textBox_newname3.TextChanged += new System.EventHandler(this.textBox_newname1_TextChanged);
            this.textBox_newname3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname1_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // ThreeDA
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ThreeDA";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ThreeDA_FormClosing);
            this.Load += new System.EventHandler(this.ThreeDA_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox checkBox_safety_element;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox_ON_OFF3;
        private System.Windows.Forms.CheckBox checkBox_OFF_ON3;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_ON_OFF1;
        private System.Windows.Forms.CheckBox checkBox_OFF_ON1;
        private System.Windows.Forms.CheckBox checkBox_ON_OFF2;
        private System.Windows.Forms.CheckBox checkBox_OFF_ON2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox_newname3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_newname1;
        private System.Windows.Forms.TextBox textBox_newname2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
    }
}
