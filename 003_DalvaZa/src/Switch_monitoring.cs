/*
 * Edits a Switch_monitoringAttributes object through an input selector and a difference-time
 * spinner. Setswitch_monitoring stores the object and loads its values into the controls. Each
 * later change event writes straight back into that same object and increments a counter. On
 * Cancel, the counter is compared with the object's Change value to decide whether to confirm
 * before discarding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace DalvaZa {
  /// <summary>
  /// 开关量监视对话框
  /// </summary>
  public class Switch_monitoring : System.Windows.Forms.Form {
    /// <summary>
    /// Counts change events from the two editing controls, including any raised while
    /// Setswitch_monitoring loads values.
    /// </summary>
    public int change;
    public Switch_monitoringAttributes m_currswitch_monitoringAttributes;
    private Button button_cancel;
    private Button button_ok;
    private Label label_unit;
    private Label label_value;
    private Label label_multiply;
    private NumericUpDown numericUpDown_difference_time;
    private Label label_difference_time;
    private ComboBox comboBox_input;
    private Label label_input;
    private System.ComponentModel.IContainer components;

    public Switch_monitoring() {
      this.InitializeComponent();
    }
    /// <summary>
    /// 加载 "switch_monitoring"
    /// </summary>
    private void switch_monitoring_Load(object sender, EventArgs e) {
      // Shows ten times the spinner value, e.g. 25 gives "250", so the label is right even if
      // ValueChanged never fired.
      decimal t_decimal = this.numericUpDown_difference_time.Value * 10;
      this.label_value.Text = Convert.ToString(t_decimal);

      if (comboBox_input.SelectedIndex == 0)
        numericUpDown_difference_time.Enabled = false;
      else
        numericUpDown_difference_time.Enabled = true;
    }
    private void comboBox_input_SelectedIndexChanged(object sender, EventArgs e) {
      change = change + 1;
      if (comboBox_input.SelectedIndex == 0)
        numericUpDown_difference_time.Enabled = false;
      else
        numericUpDown_difference_time.Enabled = true;
      // Writes into the shared object at once, so Setswitch_monitoring must run first or this
      // field is null.
      m_currswitch_monitoringAttributes.Input = comboBox_input.SelectedIndex;
    }
    private void numericUpDown_difference_time_ValueChanged(object sender, EventArgs e) {
      change = change + 1;
      decimal t_decimal = this.numericUpDown_difference_time.Value * 10;
      this.label_value.Text = Convert.ToString(t_decimal);
      m_currswitch_monitoringAttributes.Difference_time = numericUpDown_difference_time.Value;
    }
    /// <summary>
    /// Assigning SelectedIndex and Value here can raise both change handlers, which increment
    /// change and write the same values back.
    /// </summary>
    public void Setswitch_monitoring(Switch_monitoringAttributes smattri) {
      m_currswitch_monitoringAttributes = smattri;
      comboBox_input.SelectedIndex = smattri.Input;
      numericUpDown_difference_time.Value = smattri.Difference_time;
    }
    private void switch_monitoring_Closing(object sender, FormClosingEventArgs e) {
      // Only a Cancel result triggers the prompt; an OK result closes without checking.
      if ((this.DialogResult == DialogResult.Cancel) &&
            (this.change != m_currswitch_monitoringAttributes.Change)) {
        if (MessageBox.Show("是否放弃更改?", "取消",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
          == DialogResult.No) {
          // Answering No keeps the dialog open.
          e.Cancel = true;
        }
      }
    }
    /// <summary>
    /// 释放所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region 部分窗口对象
    /// <summary>
    /// 部分窗口控件
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Switch_monitoring));
      this.button_cancel = new System.Windows.Forms.Button();
      this.button_ok = new System.Windows.Forms.Button();
      this.label_unit = new System.Windows.Forms.Label();
      this.label_value = new System.Windows.Forms.Label();
      this.label_multiply = new System.Windows.Forms.Label();
      this.numericUpDown_difference_time = new System.Windows.Forms.NumericUpDown();
      this.label_difference_time = new System.Windows.Forms.Label();
      this.comboBox_input = new System.Windows.Forms.ComboBox();
      this.label_input = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time)).BeginInit();
      this.SuspendLayout();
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
      // label_unit
      // 
      resources.ApplyResources(this.label_unit, "label_unit");
      this.label_unit.Name = "label_unit";
      // 
      // label_value
      // 
      resources.ApplyResources(this.label_value, "label_value");
      this.label_value.Name = "label_value";
      // 
      // label_multiply
      // 
      resources.ApplyResources(this.label_multiply, "label_multiply");
      this.label_multiply.Name = "label_multiply";
      // 
      // numericUpDown_difference_time
      // 
      resources.ApplyResources(this.numericUpDown_difference_time, "numericUpDown_difference_time");
      this.numericUpDown_difference_time.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
      this.numericUpDown_difference_time.Name = "numericUpDown_difference_time";
      this.numericUpDown_difference_time.ValueChanged += new System.EventHandler(this.numericUpDown_difference_time_ValueChanged);
      // 
      // label_difference_time
      // 
      resources.ApplyResources(this.label_difference_time, "label_difference_time");
      this.label_difference_time.Name = "label_difference_time";
      // 
      // comboBox_input
      // 
      this.comboBox_input.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_input.FormattingEnabled = true;
      this.comboBox_input.Items.AddRange(new object[] {
            resources.GetString("comboBox_input.Items"),
            resources.GetString("comboBox_input.Items1"),
            resources.GetString("comboBox_input.Items2")});
      resources.ApplyResources(this.comboBox_input, "comboBox_input");
      this.comboBox_input.Name = "comboBox_input";
      this.comboBox_input.SelectedIndexChanged += new System.EventHandler(this.comboBox_input_SelectedIndexChanged);
      // 
      // label_input
      // 
      resources.ApplyResources(this.label_input, "label_input");
      this.label_input.Name = "label_input";
      // 
      // Switch_monitoring
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.button_cancel;
      this.Controls.Add(this.button_cancel);
      this.Controls.Add(this.button_ok);
      this.Controls.Add(this.label_unit);
      this.Controls.Add(this.label_value);
      this.Controls.Add(this.label_multiply);
      this.Controls.Add(this.numericUpDown_difference_time);
      this.Controls.Add(this.label_difference_time);
      this.Controls.Add(this.comboBox_input);
      this.Controls.Add(this.label_input);
      this.Name = "Switch_monitoring";
      this.ShowIcon = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.switch_monitoring_Closing);
      this.Load += new System.EventHandler(this.switch_monitoring_Load);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_difference_time)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
