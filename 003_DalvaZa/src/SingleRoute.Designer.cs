using System;
using System.Windows.Forms;

namespace DalvaZa
{
    /// <summary>
    ///Output number attribute
    /// </summary>
    public partial class SingleRoute : Form
    {
        /// <summary>
        /// Whether the property value has changed
        /// </summary>
        public int change;

        /// <summary>
        /// Current tuning outlier attribute class
        /// </summary>
        public SingleRouteAttributes m_currOrAttributes;

        /// <summary>
        /// The currently selected message type input property value array 
        /// </summary>
        public int[] input;

        /// <summary>
        /// Required designer variables.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel panel1;
        private Label label_output_number;
        private NumericUpDown numericUpDown_output_number;
        private Button button_ok;
        private Button button_cancel;

        public SingleRoute()
        {
            InitializeComponent();
        }
        private void numericUpDown_output_number_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currOrAttributes.Output_number = Convert.ToInt32(Math.Round(numericUpDown_output_number.Value,
                MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Click on the form's load event handler method
        /// </summary>
        private void SingleRoute_Load(object sender, EventArgs e)
        {
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || DORROVAN.BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        /// <summary>
        ///Set tune outlier property window value
        /// </summary>
        public void SetSingleRoute(SingleRouteAttributes edgeattri)
        {
            m_currOrAttributes = edgeattri;
            this.numericUpDown_output_number.Value = m_currOrAttributes.Output_number;
        }
        private void SingleRoute_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
            {
                if (this.change != m_currOrAttributes.Change)
                {
                    DialogResult result = MessageBox.Show(Properties.ResourceStringDefinition.abandonChange,
                        Properties.ResourceStringDefinition.cancel,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Ensure that all resources in use are cleaned up. True to fix if managed resources should be disposed; otherwise, false.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer Generated Code
        /// <summary>
        /// The method required for the designer to support - do not modify 
        /// the content of this method with the Code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleRoute));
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
            2,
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
            // SingleRoute
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "SingleRoute";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SingleRoute_FormClosing);
            this.Load += new System.EventHandler(this.SingleRoute_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_output_number)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
