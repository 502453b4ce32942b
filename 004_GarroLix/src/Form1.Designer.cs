namespace GarroLix
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.listView_cfg = new System.Windows.Forms.ListView();
            this.columnHeader_param = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_value = new System.Windows.Forms.ColumnHeader();
            this.btn_print = new System.Windows.Forms.Button();
            this.btn_confirm = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView_cfg
            // 
            this.listView_cfg.Location = new System.Drawing.Point(12, 12);
            this.listView_cfg.Name = "listView_cfg";
            this.listView_cfg.Size = new System.Drawing.Size(760, 480);
            this.listView_cfg.TabIndex = 0;
            this.listView_cfg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_cfg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader_param, this.columnHeader_value });
            this.listView_cfg.FullRowSelect = true;
            this.listView_cfg.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_param
            // 
            resources.ApplyResources(this.columnHeader_param, "columnHeader_param");
            this.columnHeader_param.Width = 240;
            // 
            // columnHeader_value
            // 
            resources.ApplyResources(this.columnHeader_value, "columnHeader_value");
            this.columnHeader_value.Width = 500;
            // 
            // btn_print
            // 
            resources.ApplyResources(this.btn_print, "btn_print");
            this.btn_print.Location = new System.Drawing.Point(492, 502);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(90, 28);
            this.btn_print.TabIndex = 1;
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_confirm
            // 
            resources.ApplyResources(this.btn_confirm, "btn_confirm");
            this.btn_confirm.Location = new System.Drawing.Point(587, 502);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.Size = new System.Drawing.Size(90, 28);
            this.btn_confirm.TabIndex = 2;
            this.btn_confirm.UseVisualStyleBackColor = true;
            this.btn_confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_confirm.Click += new System.EventHandler(this.btn_confirm_Click);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Location = new System.Drawing.Point(682, 502);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(90, 28);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 542);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_confirm);
            this.Controls.Add(this.btn_print);
            this.Controls.Add(this.listView_cfg);
            this.CancelButton = this.btn_cancel;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Name = "Form1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listView_cfg;
        private System.Windows.Forms.ColumnHeader columnHeader_param;
        private System.Windows.Forms.ColumnHeader columnHeader_value;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.Button btn_confirm;
        private System.Windows.Forms.Button btn_cancel;
    }
}
