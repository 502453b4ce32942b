namespace DalvaZa
{
    partial class Radar_output_detection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Radar_output_detection));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_zone1_difference_time = new System.Windows.Forms.Label();
            this.numericUpDown_zone1_difference_time = new System.Windows.Forms.NumericUpDown();
            this.label_zone1_difference_time_unit = new System.Windows.Forms.Label();
            this.label_zone2_difference_time = new System.Windows.Forms.Label();
            this.numericUpDown_zone2_difference_time = new System.Windows.Forms.NumericUpDown();
            this.label_zone2_difference_time_unit = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_zone1_difference_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_zone2_difference_time)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_zone1_difference_time
            // 
            resources.ApplyResources(this.label_zone1_difference_time, "label_zone1_difference_time");
            this.label_zone1_difference_time.Name = "label_zone1_difference_time";
            // 
            // numericUpDown_zone1_difference_time
            // 
            resources.ApplyResources(this.numericUpDown_zone1_difference_time, "numericUpDown_zone1_difference_time");
            this.numericUpDown_zone1_difference_time.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_zone1_difference_time.Name = "numericUpDown_zone1_difference_time";
            this.numericUpDown_zone1_difference_time.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_zone1_difference_time.ValueChanged += new System.EventHandler(this.numericUpDown_zone1_difference_time_ValueChanged);
            // 
            // label_zone1_difference_time_unit
            // 
            resources.ApplyResources(this.label_zone1_difference_time_unit, "label_zone1_difference_time_unit");
            this.label_zone1_difference_time_unit.Name = "label_zone1_difference_time_unit";
            // 
            // label_zone2_difference_time
            // 
            resources.ApplyResources(this.label_zone2_difference_time, "label_zone2_difference_time");
            this.label_zone2_difference_time.Name = "label_zone2_difference_time";
            // 
            // numericUpDown_zone2_difference_time
            // 
            resources.ApplyResources(this.numericUpDown_zone2_difference_time, "numericUpDown_zone2_difference_time");
            this.numericUpDown_zone2_difference_time.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_zone2_difference_time.Name = "numericUpDown_zone2_difference_time";
            this.numericUpDown_zone2_difference_time.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_zone2_difference_time.ValueChanged += new System.EventHandler(this.numericUpDown_zone2_difference_time_ValueChanged);
            // 
            // label_zone2_difference_time_unit
            // 
            resources.ApplyResources(this.label_zone2_difference_time_unit, "label_zone2_difference_time_unit");
            this.label_zone2_difference_time_unit.Name = "label_zone2_difference_time_unit";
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
            this.panel1.Controls.Add(this.label_zone1_difference_time);
            this.panel1.Controls.Add(this.numericUpDown_zone1_difference_time);
            this.panel1.Controls.Add(this.label_zone1_difference_time_unit);
            this.panel1.Controls.Add(this.label_zone2_difference_time);
            this.panel1.Controls.Add(this.numericUpDown_zone2_difference_time);
            this.panel1.Controls.Add(this.label_zone2_difference_time_unit);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Name = "panel1";
            // 
            // Radar_output_detection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "Radar_output_detection";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Radar_output_detection_FormClosing);
            this.Load += new System.EventHandler(this.Radar_output_detection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_zone1_difference_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_zone2_difference_time)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_zone1_difference_time;
        private System.Windows.Forms.NumericUpDown numericUpDown_zone1_difference_time;
        private System.Windows.Forms.Label label_zone1_difference_time_unit;
        private System.Windows.Forms.Label label_zone2_difference_time;
        private System.Windows.Forms.NumericUpDown numericUpDown_zone2_difference_time;
        private System.Windows.Forms.Label label_zone2_difference_time_unit;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        public int change;
        public Radar_output_detectionAttributes m_currradar_output_detectionAttributes;
    }
}
