namespace GarroLix
{
    partial class FrmAccount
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccount));
            this.label1 = new System.Windows.Forms.Label();
            this.comb_account = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtbx_pwd = new System.Windows.Forms.TextBox();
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
            this.label1.Size = new System.Drawing.Size(90, 20);
            this.label1.TabIndex = 0;
            // 
            // comb_account
            // 
            this.comb_account.Location = new System.Drawing.Point(115, 19);
            this.comb_account.Name = "comb_account";
            this.comb_account.Size = new System.Drawing.Size(180, 25);
            this.comb_account.TabIndex = 1;
            this.comb_account.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Location = new System.Drawing.Point(20, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 20);
            this.label2.TabIndex = 2;
            // 
            // txtbx_pwd
            // 
            this.txtbx_pwd.Location = new System.Drawing.Point(115, 57);
            this.txtbx_pwd.Name = "txtbx_pwd";
            this.txtbx_pwd.Size = new System.Drawing.Size(180, 23);
            this.txtbx_pwd.TabIndex = 3;
            this.txtbx_pwd.PasswordChar = '*';
            this.txtbx_pwd.MaxLength = 6;
            this.txtbx_pwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbx_pwd_KeyPress);
            // 
            // chxkBx_showPwd
            // 
            resources.ApplyResources(this.chxkBx_showPwd, "chxkBx_showPwd");
            this.chxkBx_showPwd.Location = new System.Drawing.Point(115, 88);
            this.chxkBx_showPwd.Name = "chxkBx_showPwd";
            this.chxkBx_showPwd.Size = new System.Drawing.Size(180, 22);
            this.chxkBx_showPwd.TabIndex = 4;
            this.chxkBx_showPwd.CheckedChanged += new System.EventHandler(this.chxkBx_showPwd_CheckedChanged);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Location = new System.Drawing.Point(115, 124);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(85, 28);
            this.btn_ok.TabIndex = 5;
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Location = new System.Drawing.Point(210, 124);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(85, 28);
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // FrmAccount
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 170);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.chxkBx_showPwd);
            this.Controls.Add(this.txtbx_pwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comb_account);
            this.Controls.Add(this.label1);
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FrmAccount";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comb_account;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtbx_pwd;
        private System.Windows.Forms.CheckBox chxkBx_showPwd;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
