namespace GarroLix
{
    partial class FrmAccountPwdAdd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccountPwdAdd));
            this.label1 = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.chxkBx_showPwd = new System.Windows.Forms.CheckBox();
            this.txtbx_pwdAgain = new System.Windows.Forms.TextBox();
            this.txtbx_pwd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Tomato;
            this.label3.Name = "label3";
            // 
            // chxkBx_showPwd
            // 
            resources.ApplyResources(this.chxkBx_showPwd, "chxkBx_showPwd");
            this.chxkBx_showPwd.ForeColor = System.Drawing.Color.Black;
            this.chxkBx_showPwd.Name = "chxkBx_showPwd";
            this.chxkBx_showPwd.UseVisualStyleBackColor = true;
            this.chxkBx_showPwd.CheckedChanged += new System.EventHandler(this.chxkBx_showPwd_CheckedChanged);
            // 
            // txtbx_pwdAgain
            // 
            resources.ApplyResources(this.txtbx_pwdAgain, "txtbx_pwdAgain");
            this.txtbx_pwdAgain.Name = "txtbx_pwdAgain";
            this.txtbx_pwdAgain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbx_pwdAgain_KeyPress);
            // 
            // txtbx_pwd
            // 
            resources.ApplyResources(this.txtbx_pwd, "txtbx_pwd");
            this.txtbx_pwd.Name = "txtbx_pwd";
            this.txtbx_pwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbx_pwd_KeyPress);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // FrmAccountPwdAdd
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chxkBx_showPwd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.txtbx_pwdAgain);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.txtbx_pwd);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmAccountPwdAdd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPwdReset_FormClosing);
            this.Load += new System.EventHandler(this.FrmPwdReset_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chxkBx_showPwd;
        private System.Windows.Forms.TextBox txtbx_pwdAgain;
        private System.Windows.Forms.TextBox txtbx_pwd;
        private System.Windows.Forms.Label label2;
    }
}
