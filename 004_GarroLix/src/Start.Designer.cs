namespace GarroLix
{
    partial class Start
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Start));
            this.grpbx_new = new System.Windows.Forms.GroupBox();
            this.rdbtn_mc12 = new System.Windows.Forms.RadioButton();
            this.rdbtn_mc20 = new System.Windows.Forms.RadioButton();
            this.btn_new = new System.Windows.Forms.Button();
            this.grpbx_open = new System.Windows.Forms.GroupBox();
            this.lstbx_recent = new System.Windows.Forms.ListBox();
            this.btn_openRecent = new System.Windows.Forms.Button();
            this.btn_browse = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.grpbx_new.SuspendLayout();
            this.grpbx_open.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpbx_new
            // 
            this.grpbx_new.Controls.Add(this.rdbtn_mc12);
            this.grpbx_new.Controls.Add(this.rdbtn_mc20);
            this.grpbx_new.Controls.Add(this.btn_new);
            resources.ApplyResources(this.grpbx_new, "grpbx_new");
            this.grpbx_new.Location = new System.Drawing.Point(12, 12);
            this.grpbx_new.Name = "grpbx_new";
            this.grpbx_new.Size = new System.Drawing.Size(436, 90);
            this.grpbx_new.TabIndex = 0;
            // 
            // rdbtn_mc12
            // 
            resources.ApplyResources(this.rdbtn_mc12, "rdbtn_mc12");
            this.rdbtn_mc12.Location = new System.Drawing.Point(20, 28);
            this.rdbtn_mc12.Name = "rdbtn_mc12";
            this.rdbtn_mc12.Size = new System.Drawing.Size(120, 22);
            this.rdbtn_mc12.TabIndex = 1;
            this.rdbtn_mc12.Checked = true;
            // 
            // rdbtn_mc20
            // 
            resources.ApplyResources(this.rdbtn_mc20, "rdbtn_mc20");
            this.rdbtn_mc20.Location = new System.Drawing.Point(20, 56);
            this.rdbtn_mc20.Name = "rdbtn_mc20";
            this.rdbtn_mc20.Size = new System.Drawing.Size(120, 22);
            this.rdbtn_mc20.TabIndex = 2;
            // 
            // btn_new
            // 
            resources.ApplyResources(this.btn_new, "btn_new");
            this.btn_new.Location = new System.Drawing.Point(320, 40);
            this.btn_new.Name = "btn_new";
            this.btn_new.Size = new System.Drawing.Size(100, 28);
            this.btn_new.TabIndex = 3;
            this.btn_new.UseVisualStyleBackColor = true;
            this.btn_new.Click += new System.EventHandler(this.btn_new_Click);
            // 
            // grpbx_open
            // 
            this.grpbx_open.Controls.Add(this.lstbx_recent);
            this.grpbx_open.Controls.Add(this.btn_openRecent);
            this.grpbx_open.Controls.Add(this.btn_browse);
            resources.ApplyResources(this.grpbx_open, "grpbx_open");
            this.grpbx_open.Location = new System.Drawing.Point(12, 112);
            this.grpbx_open.Name = "grpbx_open";
            this.grpbx_open.Size = new System.Drawing.Size(436, 200);
            this.grpbx_open.TabIndex = 4;
            // 
            // lstbx_recent
            // 
            this.lstbx_recent.Location = new System.Drawing.Point(20, 28);
            this.lstbx_recent.Name = "lstbx_recent";
            this.lstbx_recent.Size = new System.Drawing.Size(290, 160);
            this.lstbx_recent.TabIndex = 5;
            this.lstbx_recent.HorizontalScrollbar = true;
            this.lstbx_recent.DoubleClick += new System.EventHandler(this.lstbx_recent_DoubleClick);
            // 
            // btn_openRecent
            // 
            resources.ApplyResources(this.btn_openRecent, "btn_openRecent");
            this.btn_openRecent.Location = new System.Drawing.Point(320, 28);
            this.btn_openRecent.Name = "btn_openRecent";
            this.btn_openRecent.Size = new System.Drawing.Size(100, 28);
            this.btn_openRecent.TabIndex = 6;
            this.btn_openRecent.UseVisualStyleBackColor = true;
            this.btn_openRecent.Click += new System.EventHandler(this.btn_openRecent_Click);
            // 
            // btn_browse
            // 
            resources.ApplyResources(this.btn_browse, "btn_browse");
            this.btn_browse.Location = new System.Drawing.Point(320, 64);
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new System.Drawing.Size(100, 28);
            this.btn_browse.TabIndex = 7;
            this.btn_browse.UseVisualStyleBackColor = true;
            this.btn_browse.Click += new System.EventHandler(this.btn_browse_Click);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Location = new System.Drawing.Point(348, 322);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(100, 28);
            this.btn_cancel.TabIndex = 8;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // Start
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 362);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.grpbx_open);
            this.Controls.Add(this.grpbx_new);
            this.CancelButton = this.btn_cancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Start_Load);
            this.Name = "Start";
            this.grpbx_open.ResumeLayout(false);
            this.grpbx_open.PerformLayout();
            this.grpbx_new.ResumeLayout(false);
            this.grpbx_new.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpbx_new;
        private System.Windows.Forms.RadioButton rdbtn_mc12;
        private System.Windows.Forms.RadioButton rdbtn_mc20;
        private System.Windows.Forms.Button btn_new;
        private System.Windows.Forms.GroupBox grpbx_open;
        private System.Windows.Forms.ListBox lstbx_recent;
        private System.Windows.Forms.Button btn_openRecent;
        private System.Windows.Forms.Button btn_browse;
        private System.Windows.Forms.Button btn_cancel;
    }
}
