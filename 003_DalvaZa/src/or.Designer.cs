using System.Windows.Forms;

namespace DalvaZa
{
    partial class Or
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Or));
            this.numericUpDown_input_number = new System.Windows.Forms.NumericUpDown();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label_input_number = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_input_number)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_input_number
            // 
            resources.ApplyResources(this.numericUpDown_input_number, "numericUpDown_input_number");
            this.numericUpDown_input_number.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_input_number.Minimum = new decimal(new int[] {
            2,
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
            // label_input_number
            // 
            resources.ApplyResources(this.label_input_number, "label_input_number");
            this.label_input_number.Name = "label_input_number";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.numericUpDown_input_number);
            this.panel1.Controls.Add(this.label_input_number);
            this.panel1.Name = "panel1";
            // 
            // Or
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "Or";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.or_Closing);
            this.Load += new System.EventHandler(this.or_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_input_number)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NumericUpDown numericUpDown_input_number;
        private Button button_cancel;
        private Button button_ok;
        private Label label_input_number;
        public int change;
        public OrAttributes m_currOrAttributes;
        public int[] input;

        private byte[] Cb_check = new byte[8];
        private Label label1;
        private Panel panel1;
    }
}
