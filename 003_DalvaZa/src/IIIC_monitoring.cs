/*
 * Edits one IIIC_monitoringAttributes object in a dialog with two differential-time spinners and
 * three check boxes. SetIIIC_monitoring binds the object and copies its values into the controls.
 * From then on, each ValueChanged, KeyUp and CheckedChanged handler writes the control state
 * straight back into the object and increments the change counter. Each spinner value is rounded
 * to a whole number and multiplied by ten, and the result is kept in the matching
 * Finaldifferential_time field and shown in its value label. On Cancel, the closing handler asks
 * for confirmation when the counter differs from the object's Change value, and Load locks the
 * panel in run or simulation mode.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DORROVAN;


namespace DalvaZa
{
	/// <summary>
	/// IIIC_monitoring에 대한 요약 설명입니다.
	/// </summary>
	public class IIIC_monitoring : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be bound through SetIIIC_monitoring before any handler runs, since the change
		/// handlers and the closing check all read it.
		/// </summary>
		public IIIC_monitoringAttributes m_currIIIC_monitoringAttributes;
		/// <summary>
		/// Raised once per handler call, so programmatic updates in SetIIIC_monitoring and every
		/// key release in a spinner also count.
		/// </summary>
		public int change;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label_differential_time_pair1;
		private System.Windows.Forms.NumericUpDown numericUpDown_differential_time_pair1;
		private System.Windows.Forms.Label label_differential_time_pair2;
		private System.Windows.Forms.NumericUpDown numericUpDown_differential_time_pair2;
		private System.Windows.Forms.Label label_multiply2;
		private System.Windows.Forms.Label label_multiply1;
		private System.Windows.Forms.Label label_unit2;
		private System.Windows.Forms.Label label_value2;
		private System.Windows.Forms.Label label_unit1;
		private System.Windows.Forms.Label label_value1;
		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.Button button_ok;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private CheckBox checkBox_error1;
		private CheckBox checkBox_error2;
		private Panel panel1;
		private CheckBox checkBox_fault_output;

		private void IIIC_monitoring_Load(object sender, System.EventArgs e)
		{
			if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode==true)
			{
				this.panel1.Enabled = false;
			}
			else
			{
				this.panel1.Enabled = true;
			}
			// Shows the raw spinner value times ten without the rounding the change handlers
			// apply; a value of 2.5 would show as 25.0 here, while the handlers would store and
			// show 30.
			label_value1.Text=Convert.ToString(numericUpDown_differential_time_pair1.Value*10);
			label_value2.Text=Convert.ToString(numericUpDown_differential_time_pair2.Value*10);
		}

		private void numericUpDown_differential_time_pair1_ValueChanged(object sender, System.EventArgs e)
		{
			change++;
			// Rounds half away from zero, so 2.5 becomes 3 and the final value below becomes 30;
			// the spinner Maximum of 50 caps the final value at 500.
			m_currIIIC_monitoringAttributes.Differential_time_pair1=Math.Round(numericUpDown_differential_time_pair1.Value, MidpointRounding.AwayFromZero);
			m_currIIIC_monitoringAttributes.Finaldifferential_time_pair1=Convert.ToInt32((m_currIIIC_monitoringAttributes.Differential_time_pair1)*10);
			label_value1.Text=Convert.ToString(m_currIIIC_monitoringAttributes.Finaldifferential_time_pair1);
		}

		private void numericUpDown_differential_time_pair2_ValueChanged(object sender, System.EventArgs e)
		{
			change++;
			m_currIIIC_monitoringAttributes.Differential_time_pair2=Math.Round(numericUpDown_differential_time_pair2.Value, MidpointRounding.AwayFromZero);
			m_currIIIC_monitoringAttributes.Finaldifferential_time_pair2=Convert.ToInt32((m_currIIIC_monitoringAttributes.Differential_time_pair2)*10);
			label_value2.Text=Convert.ToString(m_currIIIC_monitoringAttributes.Finaldifferential_time_pair2);
		}

		public void SetIIIC_monitoring(IIIC_monitoringAttributes iiicmattri)
		{
			m_currIIIC_monitoringAttributes=iiicmattri;
			// A value outside the spinner's range makes the Value setter throw
			// ArgumentOutOfRangeException; the designer sets Maximum to 50.
			numericUpDown_differential_time_pair1.Value=m_currIIIC_monitoringAttributes.Differential_time_pair1;
			numericUpDown_differential_time_pair2.Value=m_currIIIC_monitoringAttributes.Differential_time_pair2;
			// Only exactly 1 checks the error boxes, while any nonzero Fault_monitoring checks its
			// box; the handlers write back 1 or 0.
			if (iiicmattri.Error1==1)
			{
				checkBox_error1.Checked=true;
			}
			else
			{
				checkBox_error1.Checked=false;
			}
			if (iiicmattri.Error2==1)
			{
				checkBox_error2.Checked=true;
			}
			else
			{
				checkBox_error2.Checked=false;
			}
			if (iiicmattri.Fault_monitoring==0)
			{
				checkBox_fault_output.Checked=false;
			}
			else
			{
				checkBox_fault_output.Checked = true;
			}
		}


		private void IIIC_monitoring_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.Cancel)
			{
				// Answering No cancels the close and keeps the dialog open; Yes lets it close,
				// with the edits already written into the attributes object.
				if (change != m_currIIIC_monitoringAttributes.Change)
				{
					if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, 
						Properties.ResourceStringDefinition.cancel, 
						MessageBoxButtons.YesNo, 
						MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
						e.Cancel = true;
				}
			}
		}

		private void checkBox_error1_CheckedChanged(object sender, System.EventArgs e)
		{
			change++;
			if (checkBox_error1.Checked==true)
			{
				m_currIIIC_monitoringAttributes.Error1=1;
			}
			else
			{
				m_currIIIC_monitoringAttributes.Error1=0;
			}
		}

		
		private void checkBox_error2_CheckedChanged(object sender, System.EventArgs e)
		{
			change++;
			if (checkBox_error2.Checked==true)
			{
				m_currIIIC_monitoringAttributes.Error2=1;
			}
			else
			{
				m_currIIIC_monitoringAttributes.Error2=0;
			}
		}


		private void numericUpDown_differential_time_pair1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// A cleared box or a lone minus sign is replaced by 0 before the value is read, so the
			// recalculation below sees 0 rather than leftover text.
			if(numericUpDown_differential_time_pair1.Text.Trim()=="" || numericUpDown_differential_time_pair1.Text.Trim()=="-")
			{
				numericUpDown_differential_time_pair1.Text = "0";
			}
			change++;
			m_currIIIC_monitoringAttributes.Differential_time_pair1=Math.Round(numericUpDown_differential_time_pair1.Value, MidpointRounding.AwayFromZero);
			m_currIIIC_monitoringAttributes.Finaldifferential_time_pair1=Convert.ToInt32((m_currIIIC_monitoringAttributes.Differential_time_pair1)*10);
			label_value1.Text=Convert.ToString(m_currIIIC_monitoringAttributes.Finaldifferential_time_pair1);
		}

		private void numericUpDown_differential_time_pair2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Same reset and recalculation as the pair-1 handler, applied to pair 2.
			if(numericUpDown_differential_time_pair2.Text.Trim()=="" || numericUpDown_differential_time_pair2.Text.Trim()=="-")
			{
				numericUpDown_differential_time_pair2.Text = "0";
			}
			change++;
			m_currIIIC_monitoringAttributes.Differential_time_pair2=Math.Round(numericUpDown_differential_time_pair2.Value, MidpointRounding.AwayFromZero);
			m_currIIIC_monitoringAttributes.Finaldifferential_time_pair2=Convert.ToInt32((m_currIIIC_monitoringAttributes.Differential_time_pair2)*10);
			label_value2.Text=Convert.ToString(m_currIIIC_monitoringAttributes.Finaldifferential_time_pair2);
		}

		private void checkBox_fault_output_CheckedChanged(object sender, System.EventArgs e)
		{
			change++;
			if (checkBox_fault_output.Checked==true)
			{
				m_currIIIC_monitoringAttributes.Fault_monitoring=1;
			}
			else
			{
				m_currIIIC_monitoringAttributes.Fault_monitoring=0;
			}
		}




		public IIIC_monitoring()
		{
			// 이 호출은 Windows Forms 디자이너에 필요합니다.
			InitializeComponent();
		}

		/// <summary>
		/// 사용하고 있는 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IIIC_monitoring));
            this.label_differential_time_pair1 = new System.Windows.Forms.Label();
            this.numericUpDown_differential_time_pair1 = new System.Windows.Forms.NumericUpDown();
            this.label_differential_time_pair2 = new System.Windows.Forms.Label();
            this.numericUpDown_differential_time_pair2 = new System.Windows.Forms.NumericUpDown();
            this.label_multiply2 = new System.Windows.Forms.Label();
            this.label_multiply1 = new System.Windows.Forms.Label();
            this.label_unit2 = new System.Windows.Forms.Label();
            this.label_value2 = new System.Windows.Forms.Label();
            this.label_unit1 = new System.Windows.Forms.Label();
            this.label_value1 = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_error1 = new System.Windows.Forms.CheckBox();
            this.checkBox_error2 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_fault_output = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_differential_time_pair1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_differential_time_pair2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_differential_time_pair1
            // 
            resources.ApplyResources(this.label_differential_time_pair1, "label_differential_time_pair1");
            this.label_differential_time_pair1.Name = "label_differential_time_pair1";
            // 
            // numericUpDown_differential_time_pair1
            // 
            resources.ApplyResources(this.numericUpDown_differential_time_pair1, "numericUpDown_differential_time_pair1");
            this.numericUpDown_differential_time_pair1.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown_differential_time_pair1.Name = "numericUpDown_differential_time_pair1";
            this.numericUpDown_differential_time_pair1.ValueChanged += new System.EventHandler(this.numericUpDown_differential_time_pair1_ValueChanged);
            this.numericUpDown_differential_time_pair1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_differential_time_pair1_KeyUp);
            // 
            // label_differential_time_pair2
            // 
            resources.ApplyResources(this.label_differential_time_pair2, "label_differential_time_pair2");
            this.label_differential_time_pair2.Name = "label_differential_time_pair2";
            // 
            // numericUpDown_differential_time_pair2
            // 
            resources.ApplyResources(this.numericUpDown_differential_time_pair2, "numericUpDown_differential_time_pair2");
            this.numericUpDown_differential_time_pair2.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown_differential_time_pair2.Name = "numericUpDown_differential_time_pair2";
            this.numericUpDown_differential_time_pair2.ValueChanged += new System.EventHandler(this.numericUpDown_differential_time_pair2_ValueChanged);
            this.numericUpDown_differential_time_pair2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_differential_time_pair2_KeyUp);
            // 
            // label_multiply2
            // 
            resources.ApplyResources(this.label_multiply2, "label_multiply2");
            this.label_multiply2.Name = "label_multiply2";
            // 
            // label_multiply1
            // 
            resources.ApplyResources(this.label_multiply1, "label_multiply1");
            this.label_multiply1.Name = "label_multiply1";
            // 
            // label_unit2
            // 
            resources.ApplyResources(this.label_unit2, "label_unit2");
            this.label_unit2.Name = "label_unit2";
            // 
            // label_value2
            // 
            resources.ApplyResources(this.label_value2, "label_value2");
            this.label_value2.Name = "label_value2";
            // 
            // label_unit1
            // 
            resources.ApplyResources(this.label_unit1, "label_unit1");
            this.label_unit1.Name = "label_unit1";
            // 
            // label_value1
            // 
            resources.ApplyResources(this.label_value1, "label_value1");
            this.label_value1.Name = "label_value1";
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Name = "label2";
            // 
            // checkBox_error1
            // 
            resources.ApplyResources(this.checkBox_error1, "checkBox_error1");
            this.checkBox_error1.Name = "checkBox_error1";
            this.checkBox_error1.UseVisualStyleBackColor = true;
            this.checkBox_error1.CheckedChanged += new System.EventHandler(this.checkBox_error1_CheckedChanged);
            // 
            // checkBox_error2
            // 
            resources.ApplyResources(this.checkBox_error2, "checkBox_error2");
            this.checkBox_error2.Name = "checkBox_error2";
            this.checkBox_error2.UseVisualStyleBackColor = true;
            this.checkBox_error2.CheckedChanged += new System.EventHandler(this.checkBox_error2_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.checkBox_fault_output);
            this.panel1.Controls.Add(this.label_value1);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.checkBox_error2);
            this.panel1.Controls.Add(this.label_differential_time_pair1);
            this.panel1.Controls.Add(this.checkBox_error1);
            this.panel1.Controls.Add(this.numericUpDown_differential_time_pair1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label_differential_time_pair2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.numericUpDown_differential_time_pair2);
            this.panel1.Controls.Add(this.label_multiply1);
            this.panel1.Controls.Add(this.label_multiply2);
            this.panel1.Controls.Add(this.label_unit2);
            this.panel1.Controls.Add(this.label_unit1);
            this.panel1.Controls.Add(this.label_value2);
            this.panel1.Name = "panel1";
            // 
            // checkBox_fault_output
            // 
            resources.ApplyResources(this.checkBox_fault_output, "checkBox_fault_output");
            this.checkBox_fault_output.Name = "checkBox_fault_output";
            this.checkBox_fault_output.UseVisualStyleBackColor = true;
            this.checkBox_fault_output.CheckedChanged += new System.EventHandler(this.checkBox_fault_output_CheckedChanged);
            // 
            // IIIC_monitoring
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "IIIC_monitoring";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IIIC_monitoring_Closing);
            this.Load += new System.EventHandler(this.IIIC_monitoring_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_differential_time_pair1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_differential_time_pair2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
