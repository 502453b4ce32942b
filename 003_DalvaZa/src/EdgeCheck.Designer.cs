namespace DalvaZa
{
    partial class EdgeCheck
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdgeCheck));
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.edgeCheck_Cmb = new System.Windows.Forms.ComboBox();
            this.edgeCheck_label = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            // edgeCheck_Cmb
            // 
            resources.ApplyResources(this.edgeCheck_Cmb, "edgeCheck_Cmb");
            this.edgeCheck_Cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.edgeCheck_Cmb.FormattingEnabled = true;
            this.edgeCheck_Cmb.Items.AddRange(new object[] {
            resources.GetString("edgeCheck_Cmb.Items"),
            resources.GetString("edgeCheck_Cmb.Items1"),
            resources.GetString("edgeCheck_Cmb.Items2")});
            this.edgeCheck_Cmb.Name = "edgeCheck_Cmb";
            this.edgeCheck_Cmb.SelectedIndexChanged += new System.EventHandler(this.edgeCheck_Cmb_SelectedIndexChanged);
            // 
            // edgeCheck_label
            // 
            resources.ApplyResources(this.edgeCheck_label, "edgeCheck_label");
            this.edgeCheck_label.Name = "edgeCheck_label";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.edgeCheck_label);
            this.panel1.Controls.Add(this.edgeCheck_Cmb);
            this.panel1.Name = "panel1";
            // 
            // EdgeCheck
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "EdgeCheck";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EdgeCheck_clos);
            this.Load += new System.EventHandler(this.EdgeCheck_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.ComboBox edgeCheck_Cmb;
        private System.Windows.Forms.Label edgeCheck_label;
        private System.Windows.Forms.Panel panel1;
    }
}
