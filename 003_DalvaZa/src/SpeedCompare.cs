/*
 * Dialog that edits a SpeedCompareAttributes object in place. SetAttributes stores the object and
 * loads its tolerance selection, absolute and relative tolerances and tolerance time into the
 * controls, and each control's change handler writes straight back into that same object. Every
 * handler also increments the public change counter. When the dialog closes with Cancel, that
 * counter is compared with the object's Change value to decide whether to ask before discarding.
 * While the graph runs or simulates, the whole editing panel is disabled on load, and
 * SetAttributes must be called before any edit because every handler writes through
 * m_currAttributes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DalvaZa
{
    /// <summary>
    /// SpeedCompare 的摘要说明。
    /// </summary>
    public class SpeedCompare : System.Windows.Forms.Form
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.GroupBox groupBox_encoder_tolerance;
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

        /// <summary>
        /// Incremented by every control handler, including the handlers raised by SetAttributes
        /// itself; FormClosing treats any difference from m_currAttributes.Change as unsaved edits.
        /// </summary>
        public int change;
        /// <summary>
        /// Handlers write each edit into this object as it happens, so it already holds the edited
        /// values when Cancel is pressed.
        /// </summary>
        public SpeedCompareAttributes m_currAttributes;

        public SpeedCompare()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        private void SpeedCompare_Load(object sender, EventArgs e)
        {
            // Disabling panel1 also disables every control inside it, including the OK and Cancel
            // buttons, so in run or simulation mode nothing on the dialog can be edited.
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || DORROVAN.BGGraph.s_bSimulationMode == true)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        public void SetAttributes(SpeedCompareAttributes attributes)
        {
            // Assigned before the controls are touched because setting Checked and Value can raise
            // the change handlers, which write into m_currAttributes.
            m_currAttributes = attributes;
            // 0 selects absolute tolerance; any other value selects relative.
            if (attributes.Tolerance_selection == 0)
            {
                radioButton_absolute_tolerance.Checked = true;
                radioButton_relative_tolerance.Checked = false;
            }
            else
            {
                radioButton_absolute_tolerance.Checked = false;
                radioButton_relative_tolerance.Checked = true;
            }
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored value lies
            // outside the control's Minimum and Maximum, for example an absolute tolerance above
            // 32767 or a tolerance time above 60000.
            numericUpDown_absolute_tolerance.Value = m_currAttributes.Absolute_tolerance;
            numericUpDown_relative_tolerance.Value = m_currAttributes.Relative_tolerance;
            numericUpDown_tolerance_time.Value = m_currAttributes.Tolerance_time;
        }

        private void SpeedCompare_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DialogResult is Cancel both for the Cancel button and for closing from the title
            // bar; the prompt appears only when the counter differs from Change, and answering No
            // keeps the form open.
            if (DialogResult == DialogResult.Cancel && change != m_currAttributes.Change)
            {
                if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Switching the radio pair fires this handler and the relative handler once each, so one
        /// switch adds 2 to change; both handlers set the same Tolerance_selection and enable the
        /// same spinner.
        /// </summary>
        private void radioButton_absolute_tolerance_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (radioButton_absolute_tolerance.Checked)
            {
                numericUpDown_absolute_tolerance.Enabled = true;
                numericUpDown_relative_tolerance.Enabled = false;
                m_currAttributes.Tolerance_selection = 0;
            }
            else
            {
                numericUpDown_absolute_tolerance.Enabled = false;
                numericUpDown_relative_tolerance.Enabled = true;
                m_currAttributes.Tolerance_selection = 1;
            }
        }

        private void radioButton_relative_tolerance_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (radioButton_relative_tolerance.Checked)
            {
                numericUpDown_relative_tolerance.Enabled = true;
                numericUpDown_absolute_tolerance.Enabled = false;
                m_currAttributes.Tolerance_selection = 1;
            }
            else
            {
                numericUpDown_relative_tolerance.Enabled = false;
                numericUpDown_absolute_tolerance.Enabled = true;
                m_currAttributes.Tolerance_selection = 0;
            }
        }

        private void numericUpDown_absolute_tolerance_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // AwayFromZero rounds midpoints outward, so 2.5 becomes 3 rather than the 2 that
            // banker's rounding would give.
            m_currAttributes.Absolute_tolerance = Convert.ToInt32(Math.Round(numericUpDown_absolute_tolerance.Value, MidpointRounding.AwayFromZero));
        }

        private void numericUpDown_relative_tolerance_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currAttributes.Relative_tolerance = Convert.ToInt32(Math.Round(numericUpDown_relative_tolerance.Value, MidpointRounding.AwayFromZero));
        }

        private void numericUpDown_tolerance_time_ValueChanged(object sender, EventArgs e)
        {
            change++;
            decimal compareReslut = 0;
            // Table of every multiple of 4 from 0 to 60000 (15001 entries, 15000 * 4 = 60000),
            // matching the spinner's Increment and Maximum; it is rebuilt on every value change.
            decimal[] arrTolTime = new decimal[15001];
            arrTolTime[0] = 0;
            for (int i = 1; i < arrTolTime.Length; i++)
            {
                arrTolTime[i] = arrTolTime[i - 1] + 4;
            }

            // The result of binarysearchKey over this table replaces the typed value; if it
            // differs, the assignment raises ValueChanged again, this handler reruns and change is
            // incremented once more.
            compareReslut = PGCommonDef.binarysearchKey(arrTolTime, numericUpDown_tolerance_time.Value);

            numericUpDown_tolerance_time.Value = compareReslut;

            // Read back from the control after the write-back, so the stored int is the value
            // chosen from the table.
            m_currAttributes.Tolerance_time = Convert.ToInt32(numericUpDown_tolerance_time.Value);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeedCompare));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.groupBox_encoder_tolerance = new System.Windows.Forms.GroupBox();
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
            this.panel1.SuspendLayout();
            this.groupBox_encoder_tolerance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_relative_tolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_absolute_tolerance)).BeginInit();
            this.groupBox_tolerance_time.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tolerance_time)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.groupBox_encoder_tolerance);
            this.panel1.Controls.Add(this.groupBox_tolerance_time);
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
            // groupBox_encoder_tolerance
            // 
            resources.ApplyResources(this.groupBox_encoder_tolerance, "groupBox_encoder_tolerance");
            this.groupBox_encoder_tolerance.Controls.Add(this.radioButton_relative_tolerance);
            this.groupBox_encoder_tolerance.Controls.Add(this.radioButton_absolute_tolerance);
            this.groupBox_encoder_tolerance.Controls.Add(this.label_encoder_tolerance);
            this.groupBox_encoder_tolerance.Controls.Add(this.label_relative_tolerance_unit);
            this.groupBox_encoder_tolerance.Controls.Add(this.numericUpDown_relative_tolerance);
            this.groupBox_encoder_tolerance.Controls.Add(this.numericUpDown_absolute_tolerance);
            this.groupBox_encoder_tolerance.Name = "groupBox_encoder_tolerance";
            this.groupBox_encoder_tolerance.TabStop = false;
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
            32767,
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
            // SpeedCompare
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "SpeedCompare";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpeedCompare_FormClosing);
            this.Load += new System.EventHandler(this.SpeedCompare_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox_encoder_tolerance.ResumeLayout(false);
            this.groupBox_encoder_tolerance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_relative_tolerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_absolute_tolerance)).EndInit();
            this.groupBox_tolerance_time.ResumeLayout(false);
            this.groupBox_tolerance_time.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tolerance_time)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
