namespace DalvaZa
{
    partial class BinaryDecoder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BinaryDecoder));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.comboBox_valueRange = new System.Windows.Forms.ComboBox();
            this.label = new System.Windows.Forms.Label();
            this.checkBox_input = new System.Windows.Forms.CheckBox();
            this.comboBox_encodeMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_input_number = new System.Windows.Forms.NumericUpDown();
            this.label_input_number = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_input_number)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.comboBox_valueRange);
            this.panel1.Controls.Add(this.label);
            this.panel1.Controls.Add(this.checkBox_input);
            this.panel1.Controls.Add(this.comboBox_encodeMode);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.numericUpDown_input_number);
            this.panel1.Controls.Add(this.label_input_number);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // comboBox_valueRange
            // 
            this.comboBox_valueRange.FormattingEnabled = true;
            this.comboBox_valueRange.Items.AddRange(new object[] {
            resources.GetString("comboBox_valueRange.Items"),
            resources.GetString("comboBox_valueRange.Items1"),
            resources.GetString("comboBox_valueRange.Items2"),
            resources.GetString("comboBox_valueRange.Items3")});
            resources.ApplyResources(this.comboBox_valueRange, "comboBox_valueRange");
            this.comboBox_valueRange.Name = "comboBox_valueRange";
            this.comboBox_valueRange.SelectedIndexChanged += new System.EventHandler(this.comboBox_valueRange_SelectedIndexChanged);
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
            // 
            // checkBox_input
            // 
            resources.ApplyResources(this.checkBox_input, "checkBox_input");
            this.checkBox_input.Name = "checkBox_input";
            this.checkBox_input.UseVisualStyleBackColor = true;
            this.checkBox_input.CheckedChanged += new System.EventHandler(this.checkBox_input_CheckedChanged);
            // 
            // comboBox_encodeMode
            // 
            this.comboBox_encodeMode.FormattingEnabled = true;
            this.comboBox_encodeMode.Items.AddRange(new object[] {
            resources.GetString("comboBox_encodeMode.Items"),
            resources.GetString("comboBox_encodeMode.Items1")});
            resources.ApplyResources(this.comboBox_encodeMode, "comboBox_encodeMode");
            this.comboBox_encodeMode.Name = "comboBox_encodeMode";
            this.comboBox_encodeMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_encodeMode_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDown_input_number
            // 
            resources.ApplyResources(this.numericUpDown_input_number, "numericUpDown_input_number");
            this.numericUpDown_input_number.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_input_number.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_input_number.Name = "numericUpDown_input_number";
            this.numericUpDown_input_number.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_input_number.ValueChanged += new System.EventHandler(this.numericUpDown_input_number_ValueChanged);
            // 
            // label_input_number
            // 
            resources.ApplyResources(this.label_input_number, "label_input_number");
            this.label_input_number.Name = "label_input_number";
            // 
            // BinaryDecoder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "BinaryDecoder";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BinaryDecoder_FormClosing);
            this.Load += new System.EventHandler(this.BinaryDecoder_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_input_number)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_input_number;
        private System.Windows.Forms.Label label_input_number;
        private System.Windows.Forms.ComboBox comboBox_valueRange;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.CheckBox checkBox_input;
        private System.Windows.Forms.ComboBox comboBox_encodeMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
    }
}
