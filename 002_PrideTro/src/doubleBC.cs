/*
 * Dialog that edits a DoubleBCAttributes object in place, along with a custom name. The caller
 * passes the object to SetdoubleBC before showing the form. From then on, each checkbox, combo and
 * text handler writes straight into that same object and increments the change counter. On load,
 * the panel is disabled in run mode, and the static and dynamic checkboxes are forced to match the
 * safety checkbox. Cancelling with a counter that differs from the object's Change value asks the
 * user to confirm discarding, and Getcustname supplies the name afterwards.
 */
using DORROVAN;
using PrideTro.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PrideTro
{
	public class DoubleBC : Form
	{
		/// <summary>
		/// Counts handler calls, including those fired by programmatic assignments, and is compared
		/// against the attribute's Change value when cancelling.
		/// </summary>
		public int change;

		/// <summary>
		/// Shared with the caller; edits land here as they happen, not only on OK.
		/// </summary>
		public DoubleBCAttributes m_currdoubleBCAttributes;

		private System.ComponentModel.IContainer components;

		private Panel panel1;

		private CheckBox checkBox_safety_element;

		private Label label_dynamic_detection_pulse_time;

		private Label label_unit;

		private NumericUpDown numericUpDown_dynamic_detection_pulse_time;

		private CheckBox checkBox_dynamic_detection;

		private CheckBox checkBox_static_detection;

		private Button button_cancel;

		private Button button_ok;

		private ComboBox cb_dynamic_detection_pulse_time;

		private TextBox textBox_newname;

		private Label label3;

		private string customname = HardResource.bc;

		/// <summary>
		/// Characters barred from the custom name, both when typed and when pasted.
		/// </summary>
		private readonly char[] forbiddenChars = new char[5] { '.', '[', ']', '?', '$' };

		public DoubleBC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Assigning Checked raises CheckedChanged only when the value differs. The designer
		/// defaults are all checked, so a 0 here fires the handler, which writes into dBCattri
		/// because it is the same object as m_currdoubleBCAttributes. rename must hold at least one
		/// element.
		/// </summary>
		public void SetdoubleBC(DoubleBCAttributes dBCattri, string[] rename)
		{
			m_currdoubleBCAttributes = dBCattri;
			if (dBCattri.SafetyType == 1)
			{
				checkBox_safety_element.Checked = true;
			}
			else
			{
				checkBox_safety_element.Checked = false;
			}
			if (dBCattri.Static_detection == 1)
			{
				checkBox_static_detection.Checked = true;
			}
			else
			{
				checkBox_static_detection.Checked = false;
			}
			if (dBCattri.Dynamic_detection == 1)
			{
				checkBox_dynamic_detection.Checked = true;
			}
			else
			{
				checkBox_dynamic_detection.Checked = false;
			}
			// The selection matches only when this string equals one of the combo's items.
			cb_dynamic_detection_pulse_time.SelectedItem = dBCattri.Dynamic_detection_pulse_time.ToString();
			textBox_newname.Text = rename[0];
		}

		private void doubleBC_Closing(object sender, FormClosingEventArgs e)
		{
			// Because of short-circuit order, the prompt appears only when cancelling with a
			// differing counter, and answering No keeps the dialog open.
			if (base.DialogResult == DialogResult.Cancel && change != m_currdoubleBCAttributes.Change && MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
			{
				e.Cancel = true;
			}
		}

		private void DoubleBC_Load(object sender, EventArgs e)
		{
			// In run mode the whole panel, OK and Cancel buttons included, is disabled.
			if (BGGraph.s_mode == GraphMode.MODE_RUN)
			{
				panel1.Enabled = false;
			}
			else
			{
				panel1.Enabled = true;
			}
			// Static and dynamic are forced to the safety state, overriding what SetdoubleBC set
			// from the attributes. These assignments fire their handlers whenever they change a
			// value.
			if (checkBox_safety_element.Checked)
			{
				checkBox_static_detection.Checked = true;
				checkBox_dynamic_detection.Checked = true;
			}
			else
			{
				checkBox_static_detection.Checked = false;
				checkBox_dynamic_detection.Checked = false;
			}
			// The pulse-time label, combo and unit are shown only while dynamic detection is on.
			if (checkBox_dynamic_detection.Checked)
			{
				label_dynamic_detection_pulse_time.Visible = true;
				cb_dynamic_detection_pulse_time.Visible = true;
				label_unit.Visible = true;
			}
			else
			{
				label_dynamic_detection_pulse_time.Visible = false;
				cb_dynamic_detection_pulse_time.Visible = false;
				label_unit.Visible = false;
			}
		}

		private void checkBox_static_detection_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_static_detection.Checked)
			{
				m_currdoubleBCAttributes.Static_detection = 1;
			}
			else
			{
				m_currdoubleBCAttributes.Static_detection = 0;
			}
		}

		private void checkBox_dynamic_detection_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_dynamic_detection.Checked)
			{
				label_dynamic_detection_pulse_time.Visible = true;
				cb_dynamic_detection_pulse_time.Visible = true;
				label_unit.Visible = true;
				m_currdoubleBCAttributes.Dynamic_detection = 1;
			}
			else
			{
				label_dynamic_detection_pulse_time.Visible = false;
				cb_dynamic_detection_pulse_time.Visible = false;
				label_unit.Visible = false;
				m_currdoubleBCAttributes.Dynamic_detection = 0;
			}
		}

		private void numericUpDown_dynamic_detection_pulse_time_ValueChanged(object sender, EventArgs e)
		{
			change++;
			m_currdoubleBCAttributes.Dynamic_detection_pulse_time = Convert.ToInt32(Math.Round(numericUpDown_dynamic_detection_pulse_time.Value, MidpointRounding.AwayFromZero));
		}

		private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			// Safety on checks both detections and off clears both. Each resulting change raises
			// its own handler, so one click can increment change up to three times.
			if (checkBox_safety_element.Checked)
			{
				m_currdoubleBCAttributes.SafetyType = 1;
				checkBox_static_detection.Checked = true;
				checkBox_dynamic_detection.Checked = true;
			}
			else
			{
				m_currdoubleBCAttributes.SafetyType = 0;
				checkBox_static_detection.Checked = false;
				checkBox_dynamic_detection.Checked = false;
			}
		}

		private void cb_dynamic_detection_pulse_time_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			// A failed parse, such as with no selection, leaves result at 0, which is then stored.
			int.TryParse(Convert.ToString(cb_dynamic_detection_pulse_time.SelectedItem), out int result);
			m_currdoubleBCAttributes.Dynamic_detection_pulse_time = result;
		}

		private void textBox_newname_TextChanged(object sender, EventArgs e)
		{
			change++;
			TextBox textBox = sender as TextBox;
			// KeyPress blocks typed characters, so this catches pasted text. Setting Text below
			// raises this handler again, counting one more change but finding nothing to strip.
			if (textBox != null && ContainsForbiddenCharacters(textBox.Text))
			{
				int selectionStart = textBox.SelectionStart;
				int selectionLength = textBox.SelectionLength;
				string text = new string(textBox.Text.Where((char c) => !forbiddenChars.Contains(c)).ToArray());
				textBox.Text = text;
				// The caret is clamped to the shorter text; for example, "a.b" with the caret at 3
				// becomes "ab" and the caret moves to 2.
				textBox.SelectionStart = ((selectionStart > text.Length) ? text.Length : selectionStart);
				textBox.SelectionLength = selectionLength;
				// Text is empty when the pasted content held only forbidden characters.
				if (textBox.Text == string.Empty)
				{
					ShowErrorToolTip("自定义名称不能为空 ", textBox);
				}
				else
				{
					ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
				}
			}
		}

		public string Getcustname()
		{
			// An empty box falls back to the resource default name.
			if (textBox_newname.Text == "")
			{
				return customname;
			}
			return textBox_newname.Text;
		}

		private bool ContainsForbiddenCharacters(string input)
		{
			// Null or empty input is treated as containing no forbidden characters.
			if (string.IsNullOrEmpty(input))
			{
				return false;
			}
			char[] array = forbiddenChars;
			foreach (char value in array)
			{
				if (input.Contains(value))
				{
					return true;
				}
			}
			return false;
		}

		private void ShowErrorToolTip(string message, Control control)
		{
			// Creates a new ToolTip on each call, shown 50 pixels above the control's corner for
			// 1500 ms.
			new ToolTip
			{
				ToolTipIcon = ToolTipIcon.Error,
				ToolTipTitle = "输入错误"
			}.Show(message, control, 0, -50, 1500);
		}

		private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Marking the key handled drops the character before it reaches the text box.
			if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
			{
				e.Handled = true;
				ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The three checkboxes start checked, and the Cancel and OK buttons set the dialog result
		/// that the closing handler reads. The form's event handlers are attached here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DoubleBC));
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
			((System.ComponentModel.ISupportInitialize)this.numericUpDown_dynamic_detection_pulse_time).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.panel1, "panel1");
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
			componentResourceManager.ApplyResources(this.textBox_newname, "textBox_newname");
			this.textBox_newname.Name = "textBox_newname";
			this.textBox_newname.TextChanged += new System.EventHandler(textBox_newname_TextChanged);
			this.textBox_newname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox_newname_KeyPress);
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			componentResourceManager.ApplyResources(this.cb_dynamic_detection_pulse_time, "cb_dynamic_detection_pulse_time");
			this.cb_dynamic_detection_pulse_time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_dynamic_detection_pulse_time.FormattingEnabled = true;
			this.cb_dynamic_detection_pulse_time.Items.AddRange(new object[4]
			{
				componentResourceManager.GetString("cb_dynamic_detection_pulse_time.Items"),
				componentResourceManager.GetString("cb_dynamic_detection_pulse_time.Items1"),
				componentResourceManager.GetString("cb_dynamic_detection_pulse_time.Items2"),
				componentResourceManager.GetString("cb_dynamic_detection_pulse_time.Items3")
			});
			this.cb_dynamic_detection_pulse_time.Name = "cb_dynamic_detection_pulse_time";
			this.cb_dynamic_detection_pulse_time.SelectedIndexChanged += new System.EventHandler(cb_dynamic_detection_pulse_time_SelectedIndexChanged);
			componentResourceManager.ApplyResources(this.checkBox_safety_element, "checkBox_safety_element");
			this.checkBox_safety_element.Checked = true;
			this.checkBox_safety_element.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_safety_element.Name = "checkBox_safety_element";
			this.checkBox_safety_element.UseVisualStyleBackColor = true;
			this.checkBox_safety_element.CheckedChanged += new System.EventHandler(checkBox_safety_element_CheckedChanged);
			componentResourceManager.ApplyResources(this.label_dynamic_detection_pulse_time, "label_dynamic_detection_pulse_time");
			this.label_dynamic_detection_pulse_time.Name = "label_dynamic_detection_pulse_time";
			componentResourceManager.ApplyResources(this.label_unit, "label_unit");
			this.label_unit.Name = "label_unit";
			componentResourceManager.ApplyResources(this.numericUpDown_dynamic_detection_pulse_time, "numericUpDown_dynamic_detection_pulse_time");
			this.numericUpDown_dynamic_detection_pulse_time.Maximum = new decimal(new int[4] { 600, 0, 0, 0 });
			this.numericUpDown_dynamic_detection_pulse_time.Name = "numericUpDown_dynamic_detection_pulse_time";
			componentResourceManager.ApplyResources(this.checkBox_dynamic_detection, "checkBox_dynamic_detection");
			this.checkBox_dynamic_detection.Checked = true;
			this.checkBox_dynamic_detection.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_dynamic_detection.Name = "checkBox_dynamic_detection";
			this.checkBox_dynamic_detection.UseVisualStyleBackColor = true;
			this.checkBox_dynamic_detection.CheckedChanged += new System.EventHandler(checkBox_dynamic_detection_CheckedChanged);
			componentResourceManager.ApplyResources(this.checkBox_static_detection, "checkBox_static_detection");
			this.checkBox_static_detection.Checked = true;
			this.checkBox_static_detection.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_static_detection.Name = "checkBox_static_detection";
			this.checkBox_static_detection.UseVisualStyleBackColor = true;
			this.checkBox_static_detection.CheckedChanged += new System.EventHandler(checkBox_static_detection_CheckedChanged);
			componentResourceManager.ApplyResources(this.button_cancel, "button_cancel");
			this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.button_ok, "button_ok");
			this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_ok.Name = "button_ok";
			this.button_ok.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.panel1);
			base.Name = "DoubleBC";
			base.ShowIcon = false;
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(doubleBC_Closing);
			base.Load += new System.EventHandler(DoubleBC_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.numericUpDown_dynamic_detection_pulse_time).EndInit();
			base.ResumeLayout(false);
		}
	}
}
