/*
 * Edits a DoubleMCAttributes value in a modal dialog. SetdoubleMC copies the flags, pulse time and
 * name into the controls, and each checkbox or combo handler writes its change back into
 * m_currdoubleMCAttributes and increments change. On load, editing is disabled in run mode, and
 * the detection boxes are forced to follow the safety box. Closing with Cancel asks for
 * confirmation when change differs from the attributes' Change field. The custom name has the
 * characters in forbiddenChars stripped out, and Getcustname falls back to a resource default when
 * the name is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DORROVAN;
using PrideTro.Properties;
using System.Linq;

namespace PrideTro
{
	// Token: 0x02000024 RID: 36
	public class DoubleMC : Form
	{
		// Token: 0x0600031C RID: 796 RVA: 0x0000137D File Offset: 0x0000F57D
		public DoubleMC()
		{
			this.InitializeComponent();
		}

		// Token: 0x0600031F RID: 799 RVA: 0x00011504 File Offset: 0x0000F704
		public void SetdoubleMC(DoubleMCAttributes dMCattri, string[] rename)
		{
			// This is assigned before any checkbox is set, because setting Checked to a different
			// value raises CheckedChanged, whose handlers write into this field and increment
			// change.
			this.m_currdoubleMCAttributes = dMCattri;

			if (dMCattri.SafetyType == 1)
			{
				this.checkBox_safety_element.Checked = true;
			}
			else
			{
				this.checkBox_safety_element.Checked = false;
			}

			if (dMCattri.Static_detection == 1)
			{
				this.checkBox_static_detection.Checked = true;
			}
			else
			{
				this.checkBox_static_detection.Checked = false;
			}

			if (dMCattri.Dynamic_detection == 1)
			{
				this.checkBox_dynamic_detection.Checked = true;
			}
			else
			{
				this.checkBox_dynamic_detection.Checked = false;
			}

			// The pulse time is matched against the combo items by its string form, so a value of
			// 5 selects the item "5".
			this.cb_dynamic_detection_pulse_time.SelectedItem = (dMCattri.Dynamic_detection_pulse_time).ToString();
			// The rename array must be non-null and have at least one element.
			this.textBox_newname.Text = rename[0];
		}

		// Token: 0x06000320 RID: 800 RVA: 0x000115E0 File Offset: 0x0000F7E0
		private void doubleMC_Closing(object sender, FormClosingEventArgs e)
		{
			// This only applies when the dialog is cancelled with a differing edit count.
			// Answering No sets e.Cancel and keeps the dialog open.
			if (base.DialogResult == DialogResult.Cancel && this.change != this.m_currdoubleMCAttributes.Change && MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
			{
				e.Cancel = true;
			}
		}

		// Token: 0x06000321 RID: 801 RVA: 0x00011658 File Offset: 0x0000F858
		private void DoubleMC_Load(object sender, EventArgs e)
		{
			// In run mode the whole panel is disabled, including both buttons it contains.
			if (BGGraph.s_mode == GraphMode.MODE_RUN)
			{
				this.panel1.Enabled = false;
			}
			else
			{
				this.panel1.Enabled = true;
			}

			// This overrides the detection flags loaded by SetdoubleMC, so both detection boxes
			// always match the safety box after load.
			if (this.checkBox_safety_element.Checked)
			{
				this.checkBox_static_detection.Checked = true;
				this.checkBox_dynamic_detection.Checked = true;
			}
			else
			{
				this.checkBox_static_detection.Checked = false;
				this.checkBox_dynamic_detection.Checked = false;
			}

			if (this.checkBox_dynamic_detection.Checked)
			{
				this.label_dynamic_detection_pulse_time.Visible = true;
				this.cb_dynamic_detection_pulse_time.Visible = true;
				this.label_unit.Visible = true;
				return;
			}

			this.label_dynamic_detection_pulse_time.Visible = false;
			this.cb_dynamic_detection_pulse_time.Visible = false;
			this.label_unit.Visible = false;
		}

		// Token: 0x06000323 RID: 803 RVA: 0x00011774 File Offset: 0x0000F974
		private void checkBox_static_detection_CheckedChanged(object sender, EventArgs e)
		{
			// The counter grows on every event, not only on net changes. Toggling a box twice adds
			// 2 even though the value is back where it started.
			this.change++;
			if (this.checkBox_static_detection.Checked)
			{
				this.m_currdoubleMCAttributes.Static_detection = 1;
				return;
			}
			this.m_currdoubleMCAttributes.Static_detection = 0;
		}

		// Token: 0x06000324 RID: 804 RVA: 0x000117B4 File Offset: 0x0000F9B4
		private void checkBox_dynamic_detection_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			if (this.checkBox_dynamic_detection.Checked)
			{
				this.label_dynamic_detection_pulse_time.Visible = true;
				this.cb_dynamic_detection_pulse_time.Visible = true;
				this.label_unit.Visible = true;
				this.m_currdoubleMCAttributes.Dynamic_detection = 1;
				return;
			}
			this.label_dynamic_detection_pulse_time.Visible = false;
			this.cb_dynamic_detection_pulse_time.Visible = false;
			this.label_unit.Visible = false;
			this.m_currdoubleMCAttributes.Dynamic_detection = 0;
		}

		// Token: 0x06000325 RID: 805 RVA: 0x00011858 File Offset: 0x0000FA58
		private void numericUpDown_dynamic_detection_pulse_time_ValueChanged(object sender, EventArgs e)
		{
			this.change++;
			// The value is rounded half away from zero before conversion, so 2.5 is stored as 3
			// and 3.5 as 4.
			this.m_currdoubleMCAttributes.Dynamic_detection_pulse_time = Convert.ToInt32(Math.Round(this.numericUpDown_dynamic_detection_pulse_time.Value, MidpointRounding.AwayFromZero));
		}

		// Token: 0x06000326 RID: 806 RVA: 0x00011888 File Offset: 0x0000FA88
		private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
		{
			this.change++;
			if (this.checkBox_safety_element.Checked)
			{
				this.m_currdoubleMCAttributes.SafetyType = 1;
				// Setting these boxes raises their own handlers, so one click on the safety box
				// can add up to 3 to change.
				this.checkBox_static_detection.Checked = true;
				this.checkBox_dynamic_detection.Checked = true;
				return;
			}
			this.m_currdoubleMCAttributes.SafetyType = 0;
			this.checkBox_static_detection.Checked = false;
			this.checkBox_dynamic_detection.Checked = false;
		}

		// Token: 0x06000327 RID: 807 RVA: 0x000118F0 File Offset: 0x0000FAF0
		private void cb_dynamic_detection_pulse_time_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.change++;
			int num;
			// If parsing fails, for example with no selection, num stays 0 and 0 is stored.
			Int32.TryParse(Convert.ToString(this.cb_dynamic_detection_pulse_time.SelectedItem), out num);
			this.m_currdoubleMCAttributes.Dynamic_detection_pulse_time = num;
		}

		private void textBox_newname_TextChanged(object sender, EventArgs e)
		{
			this.change++;
			// Assigning the filtered text below raises this handler again. The second pass finds
			// no forbidden characters, so it only increments change.
			if (sender is TextBox textBox && ContainsForbiddenCharacters(textBox.Text))
			{
				// 保存当前光标位置
				int oldCursorPosition = textBox.SelectionStart;
				int oldSelectionLength = textBox.SelectionLength;

				// 移除非法字符
				var newText = new string(textBox.Text
					.Where(c => !forbiddenChars.Contains(c))
					.ToArray());

				// 更新文本
				textBox.Text = newText;

				// 恢复光标位置
				textBox.SelectionStart = (oldCursorPosition > newText.Length) ? newText.Length : oldCursorPosition;
				textBox.SelectionLength = oldSelectionLength;

				// If every character was forbidden, for example after pasting "$$", the empty-name
				// tooltip is shown instead of the removal notice.
				if (textBox.Text == string.Empty)
				{
					ShowErrorToolTip("自定义名称不能为空 ", textBox);
				}
				else
				{
					// 显示提示信息
					ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
				}
			}
		}

		public string Getcustname()
		{
			// An empty box yields the resource default held in customname rather than an empty
			// string.
			if (this.textBox_newname.Text == "")
			{
				return customname;
			}
			else
			{
				return this.textBox_newname.Text ;
			}
		}

		private bool ContainsForbiddenCharacters(string input)
		{
			// Null or empty input counts as clean. Otherwise the method returns true at the first
			// forbidden character it finds.
			if (string.IsNullOrEmpty(input))
			{
				return false;
			}
			foreach (char c in forbiddenChars)
			{
				if (input.Contains(c))
				{
					return true;
				}
			}
			return false;
		}

		private void ShowErrorToolTip(string message, Control control)
		{
			// A new ToolTip is created on each call. It is shown 50 pixels above the control's
			// origin for 1500 ms.
			ToolTip toolTip = new ToolTip
			{
				ToolTipIcon = ToolTipIcon.Error,
				ToolTipTitle = "输入错误"
			};
			toolTip.Show(message, control, 0, -50, 1500);
		}

		private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Setting e.Handled suppresses the typed character, so it never reaches the text box.
			if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
			{
				e.Handled = true;
				ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
			}
		}

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose, not during
			// finalization.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoubleMC));
			this.panel1 = new System.Windows.Forms.Panel();
			this.textBox_newname = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cb_dynamic_detection_pulse_time = new System.Windows.Forms.ComboBox();
			this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
			this.label_dynamic_detection_pulse_time = new System.Windows.Forms.Label();
			this.label_unit = new System.Windows.Forms.Label();
			this.numericUpDown_dynamic_detection_pulse_time = new System.Windows.Forms.NumericUpDown();
			this.checkBox_dynamic_detection = new System.Windows.Forms.CheckBox();
			this.checkBox_static_detection = new System.Windows.Forms.CheckBox();
			this.button_cancel = new System.Windows.Forms.Button();
			this.button_ok = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dynamic_detection_pulse_time)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.textBox_newname);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.cb_dynamic_detection_pulse_time);
			this.panel1.Controls.Add(this.checkBox_safety_element);
			this.panel1.Controls.Add(this.label_dynamic_detection_pulse_time);
			this.panel1.Controls.Add(this.label_unit);
			this.panel1.Controls.Add(this.numericUpDown_dynamic_detection_pulse_time);
			this.panel1.Controls.Add(this.checkBox_dynamic_detection);
			this.panel1.Controls.Add(this.checkBox_static_detection);
			this.panel1.Controls.Add(this.button_cancel);
			this.panel1.Controls.Add(this.button_ok);
			this.panel1.Name = "panel1";
			// 
			// textBox_newname
			// 
			resources.ApplyResources(this.textBox_newname, "textBox_newname");
			this.textBox_newname.Name = "textBox_newname";
			this.textBox_newname.TextChanged += new System.EventHandler(this.textBox_newname_TextChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// cb_dynamic_detection_pulse_time
			// 
			resources.ApplyResources(this.cb_dynamic_detection_pulse_time, "cb_dynamic_detection_pulse_time");
			this.cb_dynamic_detection_pulse_time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_dynamic_detection_pulse_time.FormattingEnabled = true;
			this.cb_dynamic_detection_pulse_time.Items.AddRange(new object[] {
            resources.GetString("cb_dynamic_detection_pulse_time.Items"),
            resources.GetString("cb_dynamic_detection_pulse_time.Items1"),
            resources.GetString("cb_dynamic_detection_pulse_time.Items2"),
            resources.GetString("cb_dynamic_detection_pulse_time.Items3")});
			this.cb_dynamic_detection_pulse_time.Name = "cb_dynamic_detection_pulse_time";
			this.cb_dynamic_detection_pulse_time.SelectedIndexChanged += new System.EventHandler(this.cb_dynamic_detection_pulse_time_SelectedIndexChanged);
			// 
			// checkBox_safety_element
			// 
			resources.ApplyResources(this.checkBox_safety_element, "checkBox_safety_element");
			this.checkBox_safety_element.Checked = true;
			this.checkBox_safety_element.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_safety_element.Name = "checkBox_safety_element";
			this.checkBox_safety_element.UseVisualStyleBackColor = true;
			this.checkBox_safety_element.CheckedChanged += new System.EventHandler(this.checkBox_safety_element_CheckedChanged);
			// 
			// label_dynamic_detection_pulse_time
			// 
			resources.ApplyResources(this.label_dynamic_detection_pulse_time, "label_dynamic_detection_pulse_time");
			this.label_dynamic_detection_pulse_time.Name = "label_dynamic_detection_pulse_time";
			// 
			// label_unit
			// 
			resources.ApplyResources(this.label_unit, "label_unit");
			this.label_unit.Name = "label_unit";
			// 
			// numericUpDown_dynamic_detection_pulse_time
			// 
			resources.ApplyResources(this.numericUpDown_dynamic_detection_pulse_time, "numericUpDown_dynamic_detection_pulse_time");
			this.numericUpDown_dynamic_detection_pulse_time.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
			this.numericUpDown_dynamic_detection_pulse_time.Name = "numericUpDown_dynamic_detection_pulse_time";
			// 
			// checkBox_dynamic_detection
			// 
			resources.ApplyResources(this.checkBox_dynamic_detection, "checkBox_dynamic_detection");
			this.checkBox_dynamic_detection.Checked = true;
			this.checkBox_dynamic_detection.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_dynamic_detection.Name = "checkBox_dynamic_detection";
			this.checkBox_dynamic_detection.UseVisualStyleBackColor = true;
			this.checkBox_dynamic_detection.CheckedChanged += new System.EventHandler(this.checkBox_dynamic_detection_CheckedChanged);
			// 
			// checkBox_static_detection
			// 
			resources.ApplyResources(this.checkBox_static_detection, "checkBox_static_detection");
			this.checkBox_static_detection.Checked = true;
			this.checkBox_static_detection.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_static_detection.Name = "checkBox_static_detection";
			this.checkBox_static_detection.UseVisualStyleBackColor = true;
			this.checkBox_static_detection.CheckedChanged += new System.EventHandler(this.checkBox_static_detection_CheckedChanged);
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
			// DoubleMC
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Name = "DoubleMC";
			this.ShowIcon = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.doubleMC_Closing);
			this.Load += new System.EventHandler(this.DoubleMC_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dynamic_detection_pulse_time)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		// Token: 0x0400018A RID: 394
		public int change;

		// Token: 0x0400018C RID: 396
		public DoubleMCAttributes m_currdoubleMCAttributes;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;
		private Panel panel1;
		private Button button_cancel;
		private Button button_ok;
		private Label label_dynamic_detection_pulse_time;
		private Label label_unit;
		private NumericUpDown numericUpDown_dynamic_detection_pulse_time;
		private CheckBox checkBox_dynamic_detection;
		private CheckBox checkBox_static_detection;
		private CheckBox checkBox_safety_element;
		private ComboBox cb_dynamic_detection_pulse_time;
		private string customname = HardResource.mc;
		private TextBox textBox_newname;
		private Label label3;

		/// <summary>
		/// This one set is shared by the keypress check, the text filter and
		/// ContainsForbiddenCharacters.
		/// </summary>
		private readonly char[] forbiddenChars = new char[] { '.', '[', ']', '?', '$' };


	}
}
