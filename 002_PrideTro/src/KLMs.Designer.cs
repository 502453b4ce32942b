namespace PrideTro
{
    partial class KLMs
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KLMs));
            this.label_four_IOs_configure = new System.Windows.Forms.Label();
            this.comboBox_four_IOs_configure = new System.Windows.Forms.ComboBox();
            this.label_Alarm1 = new System.Windows.Forms.Label();
            this.comboBox_Alarm1 = new System.Windows.Forms.ComboBox();
            this.comboBox_OSSD2_1 = new System.Windows.Forms.ComboBox();
            this.label_OSSD2_1 = new System.Windows.Forms.Label();
            this.comboBox_OSSD2_2 = new System.Windows.Forms.ComboBox();
            this.label_OSSD2_2 = new System.Windows.Forms.Label();
            this.comboBox_Alarm2 = new System.Windows.Forms.ComboBox();
            this.label_Alarm2 = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_newname = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_four_IOs_configure
            // 
            resources.ApplyResources(this.label_four_IOs_configure, "label_four_IOs_configure");
            this.label_four_IOs_configure.Name = "label_four_IOs_configure";
            // 
            // comboBox_four_IOs_configure
            // 
            resources.ApplyResources(this.comboBox_four_IOs_configure, "comboBox_four_IOs_configure");
            this.comboBox_four_IOs_configure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_four_IOs_configure.FormattingEnabled = true;
            this.comboBox_four_IOs_configure.Items.AddRange(new object[] {
            resources.GetString("comboBox_four_IOs_configure.Items"),
            resources.GetString("comboBox_four_IOs_configure.Items1"),
            resources.GetString("comboBox_four_IOs_configure.Items2"),
            resources.GetString("comboBox_four_IOs_configure.Items3"),
            resources.GetString("comboBox_four_IOs_configure.Items4"),
            resources.GetString("comboBox_four_IOs_configure.Items5")});
            this.comboBox_four_IOs_configure.Name = "comboBox_four_IOs_configure";
            this.comboBox_four_IOs_configure.SelectedIndexChanged += new System.EventHandler(this.comboBox_four_IOs_configure_SelectedIndexChanged);
            // 
            // label_Alarm1
            // 
            resources.ApplyResources(this.label_Alarm1, "label_Alarm1");
            this.label_Alarm1.Name = "label_Alarm1";
            // 
            // comboBox_Alarm1
            // 
            resources.ApplyResources(this.comboBox_Alarm1, "comboBox_Alarm1");
            this.comboBox_Alarm1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Alarm1.FormattingEnabled = true;
            this.comboBox_Alarm1.Items.AddRange(new object[] {
            resources.GetString("comboBox_Alarm1.Items"),
            resources.GetString("comboBox_Alarm1.Items1"),
            resources.GetString("comboBox_Alarm1.Items2")});
            this.comboBox_Alarm1.Name = "comboBox_Alarm1";
            // 
            // comboBox_OSSD2_1
            // 
            resources.ApplyResources(this.comboBox_OSSD2_1, "comboBox_OSSD2_1");
            this.comboBox_OSSD2_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OSSD2_1.FormattingEnabled = true;
            this.comboBox_OSSD2_1.Items.AddRange(new object[] {
            resources.GetString("comboBox_OSSD2_1.Items"),
            resources.GetString("comboBox_OSSD2_1.Items1"),
            resources.GetString("comboBox_OSSD2_1.Items2")});
            this.comboBox_OSSD2_1.Name = "comboBox_OSSD2_1";
            // 
            // label_OSSD2_1
            // 
            resources.ApplyResources(this.label_OSSD2_1, "label_OSSD2_1");
            this.label_OSSD2_1.Name = "label_OSSD2_1";
            // 
            // comboBox_OSSD2_2
            // 
            resources.ApplyResources(this.comboBox_OSSD2_2, "comboBox_OSSD2_2");
            this.comboBox_OSSD2_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OSSD2_2.FormattingEnabled = true;
            this.comboBox_OSSD2_2.Items.AddRange(new object[] {
            resources.GetString("comboBox_OSSD2_2.Items"),
            resources.GetString("comboBox_OSSD2_2.Items1"),
            resources.GetString("comboBox_OSSD2_2.Items2")});
            this.comboBox_OSSD2_2.Name = "comboBox_OSSD2_2";
            // 
            // label_OSSD2_2
            // 
            resources.ApplyResources(this.label_OSSD2_2, "label_OSSD2_2");
            this.label_OSSD2_2.Name = "label_OSSD2_2";
            // 
            // comboBox_Alarm2
            // 
            resources.ApplyResources(this.comboBox_Alarm2, "comboBox_Alarm2");
            this.comboBox_Alarm2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Alarm2.FormattingEnabled = true;
            this.comboBox_Alarm2.Items.AddRange(new object[] {
            resources.GetString("comboBox_Alarm2.Items"),
            resources.GetString("comboBox_Alarm2.Items1"),
            resources.GetString("comboBox_Alarm2.Items2")});
            this.comboBox_Alarm2.Name = "comboBox_Alarm2";
            // 
            // label_Alarm2
            // 
            resources.ApplyResources(this.label_Alarm2, "label_Alarm2");
            this.label_Alarm2.Name = "label_Alarm2";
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
            this.panel1.Controls.Add(this.textBox_newname);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.comboBox_four_IOs_configure);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.label_four_IOs_configure);
            this.panel1.Controls.Add(this.label_Alarm1);
            this.panel1.Controls.Add(this.comboBox_Alarm2);
            this.panel1.Controls.Add(this.comboBox_Alarm1);
            this.panel1.Controls.Add(this.label_Alarm2);
            this.panel1.Controls.Add(this.label_OSSD2_1);
            this.panel1.Controls.Add(this.comboBox_OSSD2_2);
            this.panel1.Controls.Add(this.comboBox_OSSD2_1);
            this.panel1.Controls.Add(this.label_OSSD2_2);
            this.panel1.Name = "panel1";
            // 
            // textBox_newname
            // 
            resources.ApplyResources(this.textBox_newname, "textBox_newname");
            this.textBox_newname.Name = "textBox_newname";
            this.textBox_newname.TextChanged += new System.EventHandler(this.textBox_newname_TextChanged);
            this.textBox_newname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // KLMs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "KLMs";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KLMs_Closing);
            this.Load += new System.EventHandler(this.KLMs_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_four_IOs_configure;
        private System.Windows.Forms.ComboBox comboBox_four_IOs_configure;
        private System.Windows.Forms.Label label_Alarm1;
        private System.Windows.Forms.ComboBox comboBox_Alarm1;
        private System.Windows.Forms.ComboBox comboBox_OSSD2_1;
        private System.Windows.Forms.Label label_OSSD2_1;
        private System.Windows.Forms.ComboBox comboBox_OSSD2_2;
        private System.Windows.Forms.Label label_OSSD2_2;
        private System.Windows.Forms.ComboBox comboBox_Alarm2;
        private System.Windows.Forms.Label label_Alarm2;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox_newname;
        private System.Windows.Forms.Label label3;
    }
}
