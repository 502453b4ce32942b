using System;
using DORROVAN;

namespace DalvaZa
{
    partial class AngleReadAndMonitor
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AngleReadAndMonitor));
            this.groupBox_output_correction_parameter = new System.Windows.Forms.GroupBox();
            this.label_output_correction_parameter = new System.Windows.Forms.Label();
            this.comboBox_output_correction_parameter = new System.Windows.Forms.ComboBox();
            this.groupBox_encoder_tolerance = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton_relative_tolerance = new System.Windows.Forms.RadioButton();
            this.radioButton_absolute_tolerance = new System.Windows.Forms.RadioButton();
            this.label_encoder_tolerance = new System.Windows.Forms.Label();
            this.label_relative_tolerance_unit = new System.Windows.Forms.Label();
            this.numericUpDown_relative_tolerance = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_absolute_tolerance = new System.Windows.Forms.NumericUpDown();
            this.groupBox_tolerance_time = new System.Windows.Forms.GroupBox();
            this.label_tolerance_time = new System.Windows.Forms.Label();
            this.label_tolerance_time_remark = new System.Windows.Forms.Label();
            this.label_tolerance_time_unit = new System.Windows.Forms.Label();
            this.numericUpDown_tolerance_time = new System.Windows.Forms.NumericUpDown();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_output_correction_parameter.SuspendLayout();
            this.groupBox_encoder_tolerance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_relative_tolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_absolute_tolerance)).BeginInit();
            this.groupBox_tolerance_time.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tolerance_time)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_output_correction_parameter
            // 
            resources.ApplyResources(this.groupBox_output_correction_parameter, "groupBox_output_correction_parameter");
            this.groupBox_output_correction_parameter.Controls.Add(this.label_output_correction_parameter);
            this.groupBox_output_correction_parameter.Controls.Add(this.comboBox_output_correction_parameter);
            this.groupBox_output_correction_parameter.Name = "groupBox_output_correction_parameter";
            this.groupBox_output_correction_parameter.TabStop = false;
            // 
            // label_output_correction_parameter
            // 
            resources.ApplyResources(this.label_output_correction_parameter, "label_output_correction_parameter");
            this.label_output_correction_parameter.Name = "label_output_correction_parameter";
            // 
            // comboBox_output_correction_parameter
            // 
            resources.ApplyResources(this.comboBox_output_correction_parameter, "comboBox_output_correction_parameter");
            this.comboBox_output_correction_parameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_output_correction_parameter.FormattingEnabled = true;
            this.comboBox_output_correction_parameter.Items.AddRange(new object[] {
            resources.GetString("comboBox_output_correction_parameter.Items"),
            resources.GetString("comboBox_output_correction_parameter.Items1"),
            resources.GetString("comboBox_output_correction_parameter.Items2"),
            resources.GetString("comboBox_output_correction_parameter.Items3")});
            this.comboBox_output_correction_parameter.Name = "comboBox_output_correction_parameter";
            this.comboBox_output_correction_parameter.SelectedIndexChanged += new System.EventHandler(this.comboBox_output_correction_parameter_SelectedIndexChanged);
            // 
            // groupBox_encoder_tolerance
            // 
            resources.ApplyResources(this.groupBox_encoder_tolerance, "groupBox_encoder_tolerance");
            this.groupBox_encoder_tolerance.Controls.Add(this.label1);
            this.groupBox_encoder_tolerance.Controls.Add(this.radioButton_relative_tolerance);
            this.groupBox_encoder_tolerance.Controls.Add(this.radioButton_absolute_tolerance);
            this.groupBox_encoder_tolerance.Controls.Add(this.label_encoder_tolerance);
            this.groupBox_encoder_tolerance.Controls.Add(this.label_relative_tolerance_unit);
            this.groupBox_encoder_tolerance.Controls.Add(this.numericUpDown_relative_tolerance);
            this.groupBox_encoder_tolerance.Controls.Add(this.numericUpDown_absolute_tolerance);
            this.groupBox_encoder_tolerance.Name = "groupBox_encoder_tolerance";
            this.groupBox_encoder_tolerance.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // radioButton_relative_tolerance
            // 
            resources.ApplyResources(this.radioButton_relative_tolerance, "radioButton_relative_tolerance");
            this.radioButton_relative_tolerance.Name = "radioButton_relative_tolerance";
            this.radioButton_relative_tolerance.TabStop = true;
            this.radioButton_relative_tolerance.UseVisualStyleBackColor = true;
            this.radioButton_relative_tolerance.CheckedChanged += new System.EventHandler(this.radioButton_relative_tolerance_CheckedChanged);
            // 
            // radioButton_absolute_tolerance
            // 
            resources.ApplyResources(this.radioButton_absolute_tolerance, "radioButton_absolute_tolerance");
            this.radioButton_absolute_tolerance.Name = "radioButton_absolute_tolerance";
            this.radioButton_absolute_tolerance.TabStop = true;
            this.radioButton_absolute_tolerance.UseVisualStyleBackColor = true;
            this.radioButton_absolute_tolerance.CheckedChanged += new System.EventHandler(this.radioButton_absolute_tolerance_CheckedChanged);
            // 
            // label_encoder_tolerance
            // 
            resources.ApplyResources(this.label_encoder_tolerance, "label_encoder_tolerance");
            this.label_encoder_tolerance.Name = "label_encoder_tolerance";
            // 
            // label_relative_tolerance_unit
            // 
            resources.ApplyResources(this.label_relative_tolerance_unit, "label_relative_tolerance_unit");
            this.label_relative_tolerance_unit.Name = "label_relative_tolerance_unit";
            // 
            // numericUpDown_relative_tolerance
            // 
            resources.ApplyResources(this.numericUpDown_relative_tolerance, "numericUpDown_relative_tolerance");
            this.numericUpDown_relative_tolerance.Name = "numericUpDown_relative_tolerance";
            this.numericUpDown_relative_tolerance.ValueChanged += new System.EventHandler(this.numericUpDown_relative_tolerance_ValueChanged);
            // 
            // numericUpDown_absolute_tolerance
            // 
            resources.ApplyResources(this.numericUpDown_absolute_tolerance, "numericUpDown_absolute_tolerance");
            this.numericUpDown_absolute_tolerance.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numericUpDown_absolute_tolerance.Name = "numericUpDown_absolute_tolerance";
            this.numericUpDown_absolute_tolerance.ValueChanged += new System.EventHandler(this.numericUpDown_absolute_tolerance_ValueChanged);
            // 
            // groupBox_tolerance_time
            // 
            resources.ApplyResources(this.groupBox_tolerance_time, "groupBox_tolerance_time");
            this.groupBox_tolerance_time.Controls.Add(this.label_tolerance_time);
            this.groupBox_tolerance_time.Controls.Add(this.label_tolerance_time_remark);
            this.groupBox_tolerance_time.Controls.Add(this.label_tolerance_time_unit);
            this.groupBox_tolerance_time.Controls.Add(this.numericUpDown_tolerance_time);
            this.groupBox_tolerance_time.Name = "groupBox_tolerance_time";
            this.groupBox_tolerance_time.TabStop = false;
            // 
            // label_tolerance_time
            // 
            resources.ApplyResources(this.label_tolerance_time, "label_tolerance_time");
            this.label_tolerance_time.Name = "label_tolerance_time";
            // 
            // label_tolerance_time_remark
            // 
            resources.ApplyResources(this.label_tolerance_time_remark, "label_tolerance_time_remark");
            this.label_tolerance_time_remark.ForeColor = System.Drawing.Color.DimGray;
            this.label_tolerance_time_remark.Name = "label_tolerance_time_remark";
            // 
            // label_tolerance_time_unit
            // 
            resources.ApplyResources(this.label_tolerance_time_unit, "label_tolerance_time_unit");
            this.label_tolerance_time_unit.Name = "label_tolerance_time_unit";
            // 
            // numericUpDown_tolerance_time
            // 
            resources.ApplyResources(this.numericUpDown_tolerance_time, "numericUpDown_tolerance_time");
            this.numericUpDown_tolerance_time.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_tolerance_time.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numericUpDown_tolerance_time.Name = "numericUpDown_tolerance_time";
            this.numericUpDown_tolerance_time.ValueChanged += new System.EventHandler(this.numericUpDown_tolerance_time_ValueChanged);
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
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.groupBox_encoder_tolerance);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.groupBox_tolerance_time);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.groupBox_output_correction_parameter);
            this.panel1.Name = "panel1";
            // 
            // AngleReadAndMonitor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "AngleReadAndMonitor";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AngleReadAndMonitor_FormClosing);
            this.Load += new System.EventHandler(this.AngleReadAndMonitor_Load);
            this.groupBox_output_correction_parameter.ResumeLayout(false);
            this.groupBox_output_correction_parameter.PerformLayout();
            this.groupBox_encoder_tolerance.ResumeLayout(false);
            this.groupBox_encoder_tolerance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_relative_tolerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_absolute_tolerance)).EndInit();
            this.groupBox_tolerance_time.ResumeLayout(false);
            this.groupBox_tolerance_time.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tolerance_time)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_output_correction_parameter;
        private System.Windows.Forms.Label label_output_correction_parameter;
        private System.Windows.Forms.ComboBox comboBox_output_correction_parameter;
        private System.Windows.Forms.GroupBox groupBox_encoder_tolerance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton_relative_tolerance;
        private System.Windows.Forms.RadioButton radioButton_absolute_tolerance;
        private System.Windows.Forms.Label label_encoder_tolerance;
        private System.Windows.Forms.Label label_relative_tolerance_unit;
        private System.Windows.Forms.NumericUpDown numericUpDown_relative_tolerance;
        private System.Windows.Forms.NumericUpDown numericUpDown_absolute_tolerance;
        private System.Windows.Forms.GroupBox groupBox_tolerance_time;
        private System.Windows.Forms.Label label_tolerance_time;
        private System.Windows.Forms.Label label_tolerance_time_remark;
        private System.Windows.Forms.Label label_tolerance_time_unit;
        private System.Windows.Forms.NumericUpDown numericUpDown_tolerance_time;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Panel panel1;
    }
}
