namespace DalvaZa
{
    partial class MultiRelease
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiRelease));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_nev = new System.Windows.Forms.Label();
            this.numericUpDown_inout = new System.Windows.Forms.NumericUpDown();
            this.label_inoutlabel = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_inout)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label_nev);
            this.panel1.Controls.Add(this.numericUpDown_inout);
            this.panel1.Controls.Add(this.label_inoutlabel);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Name = "panel1";
            // 
            // label_nev
            // 
            resources.ApplyResources(this.label_nev, "label_nev");
            this.label_nev.Name = "label_nev";
            // 
            // numericUpDown_inout
            // 
            resources.ApplyResources(this.numericUpDown_inout, "numericUpDown_inout");
            this.numericUpDown_inout.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_inout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_inout.Name = "numericUpDown_inout";
            this.numericUpDown_inout.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_inout.ValueChanged += new System.EventHandler(this.numericUpDown_inout_ValueChanged);
            // 
            // label_inoutlabel
            // 
            resources.ApplyResources(this.label_inoutlabel, "label_inoutlabel");
            this.label_inoutlabel.Name = "label_inoutlabel";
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
            // MultiRelease
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "MultiRelease";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultiRelease_FormClosing);
            this.Load += new System.EventHandler(this.MultiRelease_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_inout)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_nev;
        private System.Windows.Forms.NumericUpDown numericUpDown_inout;
        private System.Windows.Forms.Label label_inoutlabel;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
    }
}
