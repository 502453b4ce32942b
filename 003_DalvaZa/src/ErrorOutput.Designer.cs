namespace DalvaZa
{
    partial class ErrorOutput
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorOutput));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbx_errinNumber = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_ok = new System.Windows.Forms.Button();
            this.cbx_ioNumber = new System.Windows.Forms.ComboBox();
            this.lbl_ioNumber = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.cbx_errinNumber);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.bt_cancel);
            this.panel1.Controls.Add(this.bt_ok);
            this.panel1.Controls.Add(this.cbx_ioNumber);
            this.panel1.Controls.Add(this.lbl_ioNumber);
            this.panel1.Name = "panel1";
            // 
            // cbx_errinNumber
            // 
            resources.ApplyResources(this.cbx_errinNumber, "cbx_errinNumber");
            this.cbx_errinNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_errinNumber.FormattingEnabled = true;
            this.cbx_errinNumber.Items.AddRange(new object[] {
            resources.GetString("cbx_errinNumber.Items"),
            resources.GetString("cbx_errinNumber.Items1")});
            this.cbx_errinNumber.Name = "cbx_errinNumber";
            this.cbx_errinNumber.SelectedIndexChanged += new System.EventHandler(this.cbx_errinNumber_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // bt_cancel
            // 
            resources.ApplyResources(this.bt_cancel, "bt_cancel");
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.UseVisualStyleBackColor = true;
            // 
            // bt_ok
            // 
            resources.ApplyResources(this.bt_ok, "bt_ok");
            this.bt_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.UseVisualStyleBackColor = true;
            // 
            // cbx_ioNumber
            // 
            resources.ApplyResources(this.cbx_ioNumber, "cbx_ioNumber");
            this.cbx_ioNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_ioNumber.FormattingEnabled = true;
            this.cbx_ioNumber.Items.AddRange(new object[] {
            resources.GetString("cbx_ioNumber.Items"),
            resources.GetString("cbx_ioNumber.Items1"),
            resources.GetString("cbx_ioNumber.Items2"),
            resources.GetString("cbx_ioNumber.Items3"),
            resources.GetString("cbx_ioNumber.Items4"),
            resources.GetString("cbx_ioNumber.Items5")});
            this.cbx_ioNumber.Name = "cbx_ioNumber";
            this.cbx_ioNumber.SelectedIndexChanged += new System.EventHandler(this.cbx_ioNumber_SelectedIndexChanged);
            // 
            // lbl_ioNumber
            // 
            resources.ApplyResources(this.lbl_ioNumber, "lbl_ioNumber");
            this.lbl_ioNumber.Name = "lbl_ioNumber";
            // 
            // ErrorOutput
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ErrorOutput";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.ErrorOutput_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ErrorOutput_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbx_errinNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.ComboBox cbx_ioNumber;
        private System.Windows.Forms.Label lbl_ioNumber;
    }
}
