namespace DalvaZa
{
    partial class Safety_output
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Safety_output));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_time_difference = new System.Windows.Forms.Label();
            this.numericUpDown_time_difference = new System.Windows.Forms.NumericUpDown();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_difference)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_time_difference
            // 
            resources.ApplyResources(this.label_time_difference, "label_time_difference");
            this.label_time_difference.Name = "label_time_difference";
            // 
            // numericUpDown_time_difference
            // 
            resources.ApplyResources(this.numericUpDown_time_difference, "numericUpDown_time_difference");
            this.numericUpDown_time_difference.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_time_difference.Name = "numericUpDown_time_difference";
            this.numericUpDown_time_difference.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_time_difference.ValueChanged += new System.EventHandler(this.numericUpDown_time_difference_ValueChanged);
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
            this.panel1.Controls.Add(this.label_time_difference);
            this.panel1.Controls.Add(this.numericUpDown_time_difference);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Name = "panel1";
            // 
            // Safety_output
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "Safety_output";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Safety_output_FormClosing);
            this.Load += new System.EventHandler(this.Safety_output_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_difference)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_time_difference;
        private System.Windows.Forms.NumericUpDown numericUpDown_time_difference;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        public int change;
        public safety_outputAttributes m_currsafety_outputAttributes;
    }
}
