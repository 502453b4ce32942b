namespace GarroLix
{
    partial class FrmSerialConnect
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSerialConnect));
            this.SerialConnectPanel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bt_exit = new System.Windows.Forms.Button();
            this.bt_seriallink = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bt_serialfind = new System.Windows.Forms.Button();
            this.seach_bar = new System.Windows.Forms.ProgressBar();
            this.LvDeviceInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.SerialConnectPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SerialConnectPanel
            // 
            resources.ApplyResources(this.SerialConnectPanel, "SerialConnectPanel");
            this.SerialConnectPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.SerialConnectPanel.Controls.Add(this.groupBox2);
            this.SerialConnectPanel.Controls.Add(this.groupBox1);
            this.SerialConnectPanel.Name = "SerialConnectPanel";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.bt_exit);
            this.groupBox2.Controls.Add(this.bt_seriallink);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // bt_exit
            // 
            resources.ApplyResources(this.bt_exit, "bt_exit");
            this.bt_exit.BackColor = System.Drawing.Color.White;
            this.bt_exit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(1, 142, 223);
            this.bt_exit.FlatAppearance.BorderSize = 2;
            this.bt_exit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_exit.Name = "bt_exit";
            this.bt_exit.UseVisualStyleBackColor = false;
            this.bt_exit.Click += new System.EventHandler(this.bt_exit_Click);
            // 
            // bt_seriallink
            // 
            resources.ApplyResources(this.bt_seriallink, "bt_seriallink");
            this.bt_seriallink.BackColor = System.Drawing.Color.White;
            this.bt_seriallink.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.bt_seriallink.FlatAppearance.BorderSize = 2;
            this.bt_seriallink.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_seriallink.Name = "bt_seriallink";
            this.bt_seriallink.UseVisualStyleBackColor = false;
            this.bt_seriallink.Click += new System.EventHandler(this.bt_seriallink_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.bt_serialfind);
            this.groupBox1.Controls.Add(this.seach_bar);
            this.groupBox1.Controls.Add(this.LvDeviceInfo);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // bt_serialfind
            // 
            resources.ApplyResources(this.bt_serialfind, "bt_serialfind");
            this.bt_serialfind.BackColor = System.Drawing.Color.White;
            this.bt_serialfind.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.bt_serialfind.FlatAppearance.BorderSize = 2;
            this.bt_serialfind.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_serialfind.Name = "bt_serialfind";
            this.bt_serialfind.UseVisualStyleBackColor = false;
            this.bt_serialfind.Click += new System.EventHandler(this.bt_serialfind_Click);
            // 
            // seach_bar
            // 
            resources.ApplyResources(this.seach_bar, "seach_bar");
            this.seach_bar.Name = "seach_bar";
            // 
            // LvDeviceInfo
            // 
            resources.ApplyResources(this.LvDeviceInfo, "LvDeviceInfo");
            this.LvDeviceInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.LvDeviceInfo.FullRowSelect = true;
            this.LvDeviceInfo.HideSelection = false;
            this.LvDeviceInfo.MultiSelect = false;
            this.LvDeviceInfo.Name = "LvDeviceInfo";
            this.LvDeviceInfo.UseCompatibleStateImageBehavior = false;
            this.LvDeviceInfo.View = System.Windows.Forms.View.Details;
            this.LvDeviceInfo.SelectedIndexChanged += new System.EventHandler(this.LvDeviceInfo_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // FrmSerialConnect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SerialConnectPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmSerialConnect";
            this.Load += new System.EventHandler(this.FrmSerialConnect_Load);
            this.SerialConnectPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel SerialConnectPanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button bt_seriallink;
        private System.Windows.Forms.Button bt_exit;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ListView LvDeviceInfo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ProgressBar seach_bar;
        private System.Windows.Forms.Button bt_serialfind;
    }
}
