/*
 * Prompts for a jump address name. OK closes with DialogResult.OK unless the text box is empty. A
 * caller whose window title contains the rename resource string gets rename mode, in which the
 * prompt label is hidden.
 */
using DalvaZa.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
	public class DlgAddJumpAddr : Form
	{
		private IContainer components;

		private Label label1;

		private TextBox textBox1;

		private Button btn_ok;

		private Button btn_cancel;

		private string m_sName = ResourceStringDefinition.jumpAddr;

		/// <summary>
		/// Reads and writes the text box directly, as SetTextboxContent does.
		/// </summary>
		public string JumpAddrNameAdded
		{
			get
			{
				return this.textBox1.Text;
			}
			set
			{
				this.textBox1.Text = value;
			}
		}

		public DlgAddJumpAddr()
		{
			this.InitializeComponent();
		}

		public void SetTextboxContent(string str)
		{
			this.textBox1.Text = str;
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			// Only an exactly empty string is rejected, so whitespace-only names pass.
			if (this.textBox1.Text == "")
			{
				MessageBox.Show(ResourceStringDefinition.nameIsEmpty, ResourceStringDefinition.alert, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// The OK button has no designer DialogResult, so setting it here is what closes the
			// modal dialog.
			base.DialogResult = DialogResult.OK;
		}

		private void btn_cancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		private void DlgAddJumpAddr_Load(object sender, EventArgs e)
		{
			this.ShowIcon = false;
			if (base.Text.Contains(ResourceStringDefinition.rename))
			{
				this.label1.Visible = false;
			}
			else
			{
				this.label1.Visible = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DlgAddJumpAddr));
			this.label1 = new Label();
			this.textBox1 = new TextBox();
			this.btn_ok = new Button();
			this.btn_cancel = new Button();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.ForeColor = Color.DimGray;
			this.textBox1.Name = "textBox1";
			componentResourceManager.ApplyResources(this.btn_ok, "btn_ok");
			this.btn_ok.BackColor = Color.DodgerBlue;
			this.btn_ok.FlatAppearance.BorderColor = Color.DimGray;
			this.btn_ok.ForeColor = Color.White;
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.UseVisualStyleBackColor = false;
			this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
			componentResourceManager.ApplyResources(this.btn_cancel, "btn_cancel");
			this.btn_cancel.BackColor = Color.DodgerBlue;
			this.btn_cancel.DialogResult = DialogResult.Cancel;
			this.btn_cancel.FlatAppearance.BorderColor = Color.DimGray;
			this.btn_cancel.ForeColor = Color.White;
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.UseVisualStyleBackColor = false;
			this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.Controls.Add(this.btn_cancel);
			base.Controls.Add(this.btn_ok);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.label1);
			base.Name = "DlgAddJumpAddr";
			base.Load += new EventHandler(this.DlgAddJumpAddr_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
