/*
 * Dialog that edits the single output count of a UI8ToBoolAttributes object. SetBoolToUI8 stores
 * the object and shows its Output_number, and the spinner's handler rounds each new value and
 * writes it back while incrementing change. Closing with Cancel after change has moved away from
 * the object's Change value asks before discarding. The editing panel is disabled on load in run
 * or simulation mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
    /// <summary>
    /// UI8ToBool 的摘要说明。
    /// </summary>
    public class UI8ToBool : System.Windows.Forms.Form
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public UI8ToBool()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// Counts spinner edits, including the edit raised by SetBoolToUI8 when the loaded value
        /// differs from the spinner's current value; compared with Change on close.
        /// </summary>
        public int change;
        public UI8ToBoolAttributes m_currUI8ToBoolAttributes;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.NumericUpDown numericUpDown_output_number;
        private System.Windows.Forms.Label label_output_number;

        private void numericUpDown_output_number_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // The spinner is limited to 1 through 8, so the stored count stays in that range.
            m_currUI8ToBoolAttributes.Output_number = Convert.ToInt32(Math.Round(numericUpDown_output_number.Value, MidpointRounding.AwayFromZero));
        }

        public void SetBoolToUI8(UI8ToBoolAttributes UI8attri)
        {
            // Stored first because setting Value raises the handler that writes into this object;
            // an Output_number outside 1 through 8 makes the Value assignment throw
            // ArgumentOutOfRangeException.
            m_currUI8ToBoolAttributes = UI8attri;

            numericUpDown_output_number.Value = m_currUI8ToBoolAttributes.Output_number;
        }

        private void UI8ToBool_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DialogResult is Cancel for both the Cancel button and the title-bar close; answering
            // No keeps the form open with its edits.
            if (DialogResult == DialogResult.Cancel && change != m_currUI8ToBoolAttributes.Change)
            {
                if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void UI8ToBool_Load(object sender, EventArgs e)
        {
            // Disabling panel1 also disables the OK and Cancel buttons placed inside it.
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || DORROVAN.BGGraph.s_bSimulationMode == true)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UI8ToBool));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.numericUpDown_output_number = new System.Windows.Forms.NumericUpDown();
            this.label_output_number = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_output_number)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.numericUpDown_output_number);
            this.panel1.Controls.Add(this.label_output_number);
            this.panel1.Name = "panel1";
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
            // numericUpDown_output_number
            // 
            resources.ApplyResources(this.numericUpDown_output_number, "numericUpDown_output_number");
            this.numericUpDown_output_number.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_output_number.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_output_number.Name = "numericUpDown_output_number";
            this.numericUpDown_output_number.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_output_number.ValueChanged += new System.EventHandler(this.numericUpDown_output_number_ValueChanged);
            // 
            // label_output_number
            // 
            resources.ApplyResources(this.label_output_number, "label_output_number");
            this.label_output_number.Name = "label_output_number";
            // 
            // UI8ToBool
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UI8ToBool";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UI8ToBool_FormClosing);
            this.Load += new System.EventHandler(this.UI8ToBool_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_output_number)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
