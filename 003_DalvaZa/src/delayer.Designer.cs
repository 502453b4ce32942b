using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
    partial class Delayer
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Delayer));
            this.numericUpDown_ON_OFF_delay_time = new System.Windows.Forms.NumericUpDown();
            this.label_ON_OFF_delay_time = new System.Windows.Forms.Label();
            this.label1_10ms = new System.Windows.Forms.Label();
            this.label1_remark = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label2_remark = new System.Windows.Forms.Label();
            this.label2_10ms = new System.Windows.Forms.Label();
            this.label_OFF_ON_delay_time = new System.Windows.Forms.Label();
            this.numericUpDown_OFF_ON_delay_time = new System.Windows.Forms.NumericUpDown();
            this.label_OFF_ON = new System.Windows.Forms.Label();
            this.label_ON_OFF = new System.Windows.Forms.Label();
            this.label_unit1 = new System.Windows.Forms.Label();
            this.label_unit2 = new System.Windows.Forms.Label();
            this.checkBox_ON_OFF = new System.Windows.Forms.CheckBox();
            this.checkBox_OFF_ON = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ON_OFF_delay_time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OFF_ON_delay_time)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_ON_OFF_delay_time
            // 
            resources.ApplyResources(this.numericUpDown_ON_OFF_delay_time, "numericUpDown_ON_OFF_delay_time");
            this.numericUpDown_ON_OFF_delay_time.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.numericUpDown_ON_OFF_delay_time.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ON_OFF_delay_time.Name = "numericUpDown_ON_OFF_delay_time";
            this.numericUpDown_ON_OFF_delay_time.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ON_OFF_delay_time.ValueChanged += new System.EventHandler(this.numericUpDown_ON_OFF_delay_time_ValueChanged);
            this.numericUpDown_ON_OFF_delay_time.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_ON_OFF_delay_time_KeyUp);
            // 
            // label_ON_OFF_delay_time
            // 
            resources.ApplyResources(this.label_ON_OFF_delay_time, "label_ON_OFF_delay_time");
            this.label_ON_OFF_delay_time.Name = "label_ON_OFF_delay_time";
            // 
            // label1_10ms
            // 
            resources.ApplyResources(this.label1_10ms, "label1_10ms");
            this.label1_10ms.Name = "label1_10ms";
            // 
            // label1_remark
            // 
            resources.ApplyResources(this.label1_remark, "label1_remark");
            this.label1_remark.ForeColor = System.Drawing.Color.DimGray;
            this.label1_remark.Name = "label1_remark";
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
            // label2_remark
            // 
            resources.ApplyResources(this.label2_remark, "label2_remark");
            this.label2_remark.ForeColor = System.Drawing.Color.DimGray;
            this.label2_remark.Name = "label2_remark";
            // 
            // label2_10ms
            // 
            resources.ApplyResources(this.label2_10ms, "label2_10ms");
            this.label2_10ms.Name = "label2_10ms";
            // 
            // label_OFF_ON_delay_time
            // 
            resources.ApplyResources(this.label_OFF_ON_delay_time, "label_OFF_ON_delay_time");
            this.label_OFF_ON_delay_time.Name = "label_OFF_ON_delay_time";
            // 
            // numericUpDown_OFF_ON_delay_time
            // 
            resources.ApplyResources(this.numericUpDown_OFF_ON_delay_time, "numericUpDown_OFF_ON_delay_time");
            this.numericUpDown_OFF_ON_delay_time.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.numericUpDown_OFF_ON_delay_time.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_OFF_ON_delay_time.Name = "numericUpDown_OFF_ON_delay_time";
            this.numericUpDown_OFF_ON_delay_time.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_OFF_ON_delay_time.ValueChanged += new System.EventHandler(this.numericUpDown_OFF_ON_delay_time_ValueChanged);
            this.numericUpDown_OFF_ON_delay_time.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_OFF_ON_delay_time_KeyUp);
            // 
            // label_OFF_ON
            // 
            resources.ApplyResources(this.label_OFF_ON, "label_OFF_ON");
            this.label_OFF_ON.Name = "label_OFF_ON";
            // 
            // label_ON_OFF
            // 
            resources.ApplyResources(this.label_ON_OFF, "label_ON_OFF");
            this.label_ON_OFF.Name = "label_ON_OFF";
            // 
            // label_unit1
            // 
            resources.ApplyResources(this.label_unit1, "label_unit1");
            this.label_unit1.Name = "label_unit1";
            // 
            // label_unit2
            // 
            resources.ApplyResources(this.label_unit2, "label_unit2");
            this.label_unit2.Name = "label_unit2";
            // 
            // checkBox_ON_OFF
            // 
            resources.ApplyResources(this.checkBox_ON_OFF, "checkBox_ON_OFF");
            this.checkBox_ON_OFF.Name = "checkBox_ON_OFF";
            this.checkBox_ON_OFF.UseVisualStyleBackColor = true;
            this.checkBox_ON_OFF.CheckedChanged += new System.EventHandler(this.checkBox_ON_OFF_CheckedChanged);
            // 
            // checkBox_OFF_ON
            // 
            resources.ApplyResources(this.checkBox_OFF_ON, "checkBox_OFF_ON");
            this.checkBox_OFF_ON.Name = "checkBox_OFF_ON";
            this.checkBox_OFF_ON.UseVisualStyleBackColor = true;
            this.checkBox_OFF_ON.CheckedChanged += new System.EventHandler(this.checkBox_OFF_ON_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label_unit1);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.checkBox_OFF_ON);
            this.panel1.Controls.Add(this.numericUpDown_ON_OFF_delay_time);
            this.panel1.Controls.Add(this.checkBox_ON_OFF);
            this.panel1.Controls.Add(this.label_ON_OFF_delay_time);
            this.panel1.Controls.Add(this.label_unit2);
            this.panel1.Controls.Add(this.label1_10ms);
            this.panel1.Controls.Add(this.label1_remark);
            this.panel1.Controls.Add(this.label_ON_OFF);
            this.panel1.Controls.Add(this.numericUpDown_OFF_ON_delay_time);
            this.panel1.Controls.Add(this.label_OFF_ON);
            this.panel1.Controls.Add(this.label_OFF_ON_delay_time);
            this.panel1.Controls.Add(this.label2_remark);
            this.panel1.Controls.Add(this.label2_10ms);
            this.panel1.Name = "panel1";
            // 
            // Delayer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "Delayer";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.delayer_Closing);
            this.Load += new System.EventHandler(this.delayer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ON_OFF_delay_time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OFF_ON_delay_time)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NumericUpDown numericUpDown_ON_OFF_delay_time;
        private Label label_ON_OFF_delay_time;
        private Label label1_10ms;
        private Label label1_remark;
        private Button button_cancel;
        private Button button_ok;
        private Label label2_remark;
        private Label label2_10ms;
        private Label label_OFF_ON_delay_time;
        private NumericUpDown numericUpDown_OFF_ON_delay_time;
        private Label label_OFF_ON;
        private Label label_ON_OFF;
        private Label label_unit1;
        private Label label_unit2;
        private CheckBox checkBox_ON_OFF;
        private CheckBox checkBox_OFF_ON;
        private Panel panel1;
        public int change;
        public DelayerAttributes m_currdelayerAttributes;
    }
}
