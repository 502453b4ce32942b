namespace DalvaZa
{
    partial class RStrigger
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RStrigger));
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_S_inverse = new System.Windows.Forms.CheckBox();
            this.checkBox_R_inverse = new System.Windows.Forms.CheckBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_S_inverse
            // 
            resources.ApplyResources(this.checkBox_S_inverse, "checkBox_S_inverse");
            this.checkBox_S_inverse.Name = "checkBox_S_inverse";
            this.checkBox_S_inverse.UseVisualStyleBackColor = true;
            this.checkBox_S_inverse.CheckedChanged += new System.EventHandler(this.checkBox_S_inverse_CheckedChanged);
            // 
            // checkBox_R_inverse
            // 
            resources.ApplyResources(this.checkBox_R_inverse, "checkBox_R_inverse");
            this.checkBox_R_inverse.Name = "checkBox_R_inverse";
            this.checkBox_R_inverse.UseVisualStyleBackColor = true;
            this.checkBox_R_inverse.CheckedChanged += new System.EventHandler(this.checkBox_R_inverse_CheckedChanged);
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
            this.panel1.Controls.Add(this.checkBox_S_inverse);
            this.panel1.Controls.Add(this.checkBox_R_inverse);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Name = "panel1";
            // 
            // RStrigger
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "RStrigger";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RStrigger_Closing);
            this.Load += new System.EventHandler(this.RStrigger_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox_S_inverse;
        private System.Windows.Forms.CheckBox checkBox_R_inverse;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        public int change;
        public RStriggerAttributes m_currRStriggerAttributes;
    }
}
