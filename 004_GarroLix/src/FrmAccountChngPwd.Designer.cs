namespace GarroLix
{
    partial class FrmAccountChngPwd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccountChngPwd));
            this.label1 = new System.Windows.Forms.Label();
            this.comb_account = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtbx_oldPwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtbx_pwd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtbx_pwdAgain = new System.Windows.Forms.TextBox();
            this.chxkBx_showPwd = new System.Windows.Forms.CheckBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.TabIndex = 0;
            // 
            // comb_account
            // 
            this.comb_account.Location = new System.Drawing.Point(150, 19);
            this.comb_account.Name = "comb_account";
            this.comb_account.Size = new System.Drawing.Size(180, 25);
            this.comb_account.TabIndex = 1;
            this.comb_account.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_account.SelectedIndexChanged += new System.EventHandler(this.comb_account_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Location = new System.Drawing.Point(20, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 2;
            // 
            // txtbx_oldPwd
            // 
            this.txtbx_oldPwd.Location = new System.Drawing.Point(150, 57);
            this.txtbx_oldPwd.Name = "txtbx_oldPwd";
            this.txtbx_oldPwd.Size = new System.Drawing.Size(180, 23);
            this.txtbx_oldPwd.TabIndex = 3;
            this.txtbx_oldPwd.PasswordChar = '*';
            this.txtbx_oldPwd.MaxLength = 6;
            this.txtbx_oldPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbx_pwd_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Location = new System.Drawing.Point(20, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.TabIndex = 4;
            // 
            // txtbx_pwd
            // 
            this.txtbx_pwd.Location = new System.Drawing.Point(150, 93);
            this.txtbx_pwd.Name = "txtbx_pwd";
            this.txtbx_pwd.Size = new System.Drawing.Size(180, 23);
            this.txtbx_pwd.TabIndex = 5;
            this.txtbx_pwd.PasswordChar = '*';
            this.txtbx_pwd.MaxLength = 6;
            this.txtbx_pwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbx_pwd_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Location = new System.Drawing.Point(20, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 20);
            this.label4.TabIndex = 6;
            // 
            // txtbx_pwdAgain
            // 
            this.txtbx_pwdAgain.Location = new System.Drawing.Point(150, 129);
            this.txtbx_pwdAgain.Name = "txtbx_pwdAgain";
            this.txtbx_pwdAgain.Size = new System.Drawing.Size(180, 23);
            this.txtbx_pwdAgain.TabIndex = 7;
            this.txtbx_pwdAgain.PasswordChar = '*';
            this.txtbx_pwdAgain.MaxLength = 6;
            this.txtbx_pwdAgain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbx_pwd_KeyPress);
            // 
            // chxkBx_showPwd
            // 
            resources.ApplyResources(this.chxkBx_showPwd, "chxkBx_showPwd");
            this.chxkBx_showPwd.Location = new System.Drawing.Point(150, 160);
            this.chxkBx_showPwd.Name = "chxkBx_showPwd";
            this.chxkBx_showPwd.Size = new System.Drawing.Size(180, 22);
            this.chxkBx_showPwd.TabIndex = 8;
            this.chxkBx_showPwd.CheckedChanged += new System.EventHandler(this.chxkBx_showPwd_CheckedChanged);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Location = new System.Drawing.Point(150, 196);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(85, 28);
            this.btn_ok.TabIndex = 9;
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Location = new System.Drawing.Point(245, 196);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(85, 28);
            this.btn_cancel.TabIndex = 10;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // FrmAccountChngPwd
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 240);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.chxkBx_showPwd);
            this.Controls.Add(this.txtbx_pwdAgain);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtbx_pwd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtbx_oldPwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comb_account);
            this.Controls.Add(this.label1);
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmAccountChngPwd_Load);
            this.Name = "FrmAccountChngPwd";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comb_account;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtbx_oldPwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtbx_pwd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtbx_pwdAgain;
        private System.Windows.Forms.CheckBox chxkBx_showPwd;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
