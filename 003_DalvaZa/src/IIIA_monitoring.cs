/*
 * Edits one IIIA_monitoringAttributes object in a dialog. SetIIIA_monitoring binds the object and
 * loads its values into the controls. From then on, each change handler writes straight back into
 * that object and bumps the change counter. On Cancel, the closing handler asks for confirmation
 * when the counter differs from the object's Change value, and Load locks the whole panel in run
 * or simulation mode.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DORROVAN;

namespace DalvaZa
{
	/// <summary>
	/// IIIA_monitoring에 대한 요약 설명입니다.
	/// </summary>
	public class IIIA_monitoring : System.Windows.Forms.Form
	{
		/// <summary>
		/// Bound by SetIIIA_monitoring, which must run before any handler fires, because the
		/// handlers and the closing check all read it.
		/// </summary>
		public IIIA_monitoringAttributes m_currIIIA_monitoringAttributes;
		/// <summary>
		/// Counts handler calls, including those fired while SetIIIA_monitoring fills the controls.
		/// </summary>
		public int change;

		private System.ComponentModel.Container components = null;
		private TextBox textBox_differential_time;
		private Label label_differential_time;
		private Button button_cancel;
		private Button button_ok;
		private Panel panel1;
		private CheckBox checkBox_fault_output;



		public IIIA_monitoring()
		{
			// 이 호출은 Windows Forms 디자이너에 필요합니다.
			InitializeComponent();
		}
		private void IIIA_monitoring_Load(System.Object sender, System.EventArgs e)
		{
			// panel1 holds every control, OK and Cancel included, so disabling it makes the dialog
			// read-only.
			if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode == true)
			{
				this.panel1.Enabled = false;
			}
			else
			{
				this.panel1.Enabled = true;
			}
		}

		private void textBox_differential_time_TextChanged(object sender, System.EventArgs e)
		{
			change++;
			m_currIIIA_monitoringAttributes.Differential_time = textBox_differential_time.Text;
		}

		public void SetIIIA_monitoring(IIIA_monitoringAttributes iiiamattri)
		{
			// Assigned first because setting Text and Checked below fires the change handlers,
			// which write into this object.
			m_currIIIA_monitoringAttributes = iiiamattri;
			textBox_differential_time.Text=iiiamattri.Differential_time;
			// Any nonzero value checks the box; the handler then stores it back as exactly 1 or 0.
			if (iiiamattri.Fault_monitoring==0)
			{
				checkBox_fault_output.Checked=false;
			}
			else
			{
				checkBox_fault_output.Checked = true;
			}
		}
		private void IIIA_monitoring_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.Cancel)
			{
				if (change != m_currIIIA_monitoringAttributes.Change)
				{
					if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange,
						Properties.ResourceStringDefinition.cancel,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
						e.Cancel = true;
				}
			}
		}

		private void checkBox_fault_output_CheckedChanged(object sender, System.EventArgs e)
		{
			change++;
			if (checkBox_fault_output.Checked==true)
			{
				m_currIIIA_monitoringAttributes.Fault_monitoring=1;
			}
			else
			{
				m_currIIIA_monitoringAttributes.Fault_monitoring=0;
			}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IIIA_monitoring));
            this.textBox_differential_time = new System.Windows.Forms.TextBox();
            this.label_differential_time = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_fault_output = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_differential_time
            // 
            resources.ApplyResources(this.textBox_differential_time, "textBox_differential_time");
            this.textBox_differential_time.Name = "textBox_differential_time";
            this.textBox_differential_time.ReadOnly = true;
            this.textBox_differential_time.TextChanged += new System.EventHandler(this.textBox_differential_time_TextChanged);
            // 
            // label_differential_time
            // 
            resources.ApplyResources(this.label_differential_time, "label_differential_time");
            this.label_differential_time.Name = "label_differential_time";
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
            this.panel1.Controls.Add(this.checkBox_fault_output);
            this.panel1.Controls.Add(this.textBox_differential_time);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.label_differential_time);
            this.panel1.Name = "panel1";
            // 
            // checkBox_fault_output
            // 
            resources.ApplyResources(this.checkBox_fault_output, "checkBox_fault_output");
            this.checkBox_fault_output.Name = "checkBox_fault_output";
            this.checkBox_fault_output.UseVisualStyleBackColor = true;
            this.checkBox_fault_output.CheckedChanged += new System.EventHandler(this.checkBox_fault_output_CheckedChanged);
            // 
            // IIIA_monitoring
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "IIIA_monitoring";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IIIA_monitoring_Closing);
            this.Load += new System.EventHandler(this.IIIA_monitoring_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
