/*
 * Shows and edits a DoubleCSCNAttributes object in place. setdoubleCSCN binds the object, the list
 * of test-output pins already in use and the name, then loads them into the controls. After that,
 * each control handler writes its new value straight into the bound attributes and increments
 * change. When the form closes with Cancel, change is compared with the attributes' Change field
 * to decide whether to ask before discarding. The OK button checks the test-output pins against
 * the used list before closing, and Getcustname returns the typed name or a default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DORROVAN;
using PrideTro.Properties;

namespace PrideTro
{
	public partial class DoubleCSCN : Form
	{
		/// <summary>
		/// Counts edit events from the handlers, including the ones fired while setdoubleCSCN fills
		/// the controls; doubleCSCN_Closing compares it with m_currdoubleCSCNAttributes.Change.
		/// </summary>
		public int change = 0;
		//展示时的顶点属性
		public DoubleCSCNAttributes m_currdoubleCSCNAttributes = null;
		//自定义名称
		string customname = HardResource.sw;

		public DoubleCSCN()
		{
			InitializeComponent();
		}

		private void doubleCSCN_Load(object sender, EventArgs e)
		{
			// In run mode the whole panel is disabled, so nothing on the form can be edited.
			if (BGGraph.s_mode == GraphMode.MODE_RUN) //重要性模式不允许鼠标消息
			{
				panel1.Enabled = false;
			}
			else
			{
				panel1.Enabled = true;
			}
			// Recomputed here because ValueChanged fires only when the value actually differs; the
			// label shows the value times ten, e.g. 25 shows 250.
			label_value1.Text = Convert.ToString(numericUpDown_difference_time.Value * 10);
			// Same visibility rule as checkBox_test_output_CheckedChanged, applied once for the
			// state that setdoubleCSCN left.
			if (checkBox_test_output.Checked == true)
			{
				label_test_output1.Visible = true;
				label_test_output2.Visible = true;
				comboBox_test_output_main1.Visible = true;
				comboBox_test_output_main2.Visible = true;
			}
			else
			{
				label_test_output1.Visible = false;
				label_test_output2.Visible = false;
				comboBox_test_output_main1.Visible = false;
				comboBox_test_output_main2.Visible = false;
			}
		}
		
		//差异时间
		private void numericUpDown_difference_time_ValueChanged(object sender, EventArgs e)
		{
			change++;
			// Rounds half away from zero and stores ten times that as an integer, e.g. 12.5
			// becomes 13 and Finaldifference_time 130; with the designer maximum of 300 the
			// largest stored value is 3000.
			m_currdoubleCSCNAttributes.Difference_time = Math.Round(numericUpDown_difference_time.Value, MidpointRounding.AwayFromZero);
			m_currdoubleCSCNAttributes.Finaldifference_time = Convert.ToInt32(m_currdoubleCSCNAttributes.Difference_time * 10);
			label_value1.Text = Convert.ToString(m_currdoubleCSCNAttributes.Finaldifference_time);
		}

		private void radioButton_main_module_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			// Clearing the items also drops any selection, so the pin choices must be rebuilt.
			// Switching module fires both radio handlers, and each rebuilds both lists.
			comboBox_test_output_main1.Items.Clear();
			comboBox_test_output_main2.Items.Clear();
			if (radioButton_main_module.Checked == true)
			{
				m_currdoubleCSCNAttributes.ModuleType = 0;
				comboBox_test_output_main1.Items.AddRange(new object[] {
					"TO1",
					"TO2",
                    "TO3",
					"TO4"});
				comboBox_test_output_main2.Items.AddRange(new object[] {
					"TO1",
					"TO2",
                    "TO3",
					"TO4"});
				comboBox_test_output_main1.Enabled = true;
				comboBox_test_output_main2.Enabled = true;
			}
			else
			{
				// The IO module offers only two pins, fixed as TO1 and TO2 with the combos locked.
				m_currdoubleCSCNAttributes.ModuleType = 1;
				comboBox_test_output_main1.Items.AddRange(new object[] {
					"TO1",
					"TO2"});
				comboBox_test_output_main2.Items.AddRange(new object[] {
					"TO1",
					"TO2"});
				// Setting SelectedIndex fires the combo handlers, which also write pin ids; the
				// explicit assignments below fix the result at 0 and 1.
				comboBox_test_output_main1.SelectedIndex = 0;
				comboBox_test_output_main2.SelectedIndex = 1;
				comboBox_test_output_main1.Enabled = false;
				comboBox_test_output_main2.Enabled = false;
				m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = 0;
				m_currdoubleCSCNAttributes.ArrTstOutPinId[1] = 1;
			}
		}

		private void radioButton_IO_module_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			comboBox_test_output_main1.Items.Clear();
			comboBox_test_output_main2.Items.Clear();
			if (radioButton_IO_module.Checked == true)
			{
				m_currdoubleCSCNAttributes.ModuleType = 1;
				comboBox_test_output_main1.Items.AddRange(new object[] {
					"TO1",
					"TO2"});
				comboBox_test_output_main2.Items.AddRange(new object[] {
					"TO1",
					"TO2"});
				// Unlike the main-module handler's else branch, the pins are fixed here only when
				// test output is on.
				if (checkBox_test_output.Checked == true)
				{
					comboBox_test_output_main1.SelectedIndex = 0;
					comboBox_test_output_main2.SelectedIndex = 1;
					comboBox_test_output_main1.Enabled = false;
					comboBox_test_output_main2.Enabled = false;
					m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = 0;
					m_currdoubleCSCNAttributes.ArrTstOutPinId[1] = 1;
				}
			}
			else
			{
				m_currdoubleCSCNAttributes.ModuleType = 0;
				comboBox_test_output_main1.Items.AddRange(new object[] {
					"TO1",
					"TO2",
                    "TO3",
					"TO4"});
				comboBox_test_output_main2.Items.AddRange(new object[] {
					"TO1",
					"TO2",
                    "TO3",
					"TO4"});
				comboBox_test_output_main1.Enabled = true;
				comboBox_test_output_main2.Enabled = true;
			}
		}

		private void checkBox_ON_OFF_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_ON_OFF.Checked == true)
			{
				m_currdoubleCSCNAttributes.On_off = 1;
			}
			else
			{
				m_currdoubleCSCNAttributes.On_off = 0;
			}
		}

		private void checkBox_OFF_ON_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_OFF_ON.Checked == true)
			{
				m_currdoubleCSCNAttributes.Off_on = 1;
			}
			else
			{
				m_currdoubleCSCNAttributes.Off_on = 0;
			}
		}

		private void checkBox_test_output_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_test_output.Checked == true)
			{
				label_test_output1.Visible = true;
				label_test_output2.Visible = true;
				comboBox_test_output_main1.Visible = true;
				comboBox_test_output_main2.Visible = true;
				// With the IO module both pins are forced to TO1 and TO2; with the main module the
				// current selections are kept.
				if (radioButton_IO_module.Checked == true)
				{
					comboBox_test_output_main1.SelectedIndex = 0;
					comboBox_test_output_main2.SelectedIndex = 1;
					comboBox_test_output_main1.Enabled = false;
					comboBox_test_output_main2.Enabled = false;
					m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = 0;
					m_currdoubleCSCNAttributes.ArrTstOutPinId[1] = 1;

				}
				m_currdoubleCSCNAttributes.Test_output = 1;
			}
			else
			{
				label_test_output1.Visible = false;
				label_test_output2.Visible = false;
				comboBox_test_output_main1.Visible = false;
				comboBox_test_output_main2.Visible = false;
				// Turning test output off clears both selections and stores -1 for both pins.
				comboBox_test_output_main1.SelectedIndex = -1;
				comboBox_test_output_main2.SelectedIndex = -1;
				m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = -1;
				m_currdoubleCSCNAttributes.ArrTstOutPinId[1] = -1;
				m_currdoubleCSCNAttributes.Test_output = 0;
			}
		}

		private void comboBox_test_output_main1_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			//本机
			if (radioButton_main_module.Checked == true)
			{
				// With the main module, rebuilding the second list drops its previous selection
				// and leaves out the pin chosen in the first, so the two pins cannot match; e.g.
				// choosing TO2 leaves TO1, TO3 and TO4.
				comboBox_test_output_main2.Items.Clear();
				comboBox_test_output_main2.Items.AddRange(new object[] {
					"TO1",
					"TO2",
                    "TO3",
					"TO4"});
				if (comboBox_test_output_main1.SelectedItem != null && comboBox_test_output_main2.Items.Contains(comboBox_test_output_main1.SelectedItem.ToString()))
				{
					comboBox_test_output_main2.Items.Remove(comboBox_test_output_main1.SelectedItem.ToString());
				}
			}
			// Maps "TOn" to the zero-based id n-1; a null selection reads as null through "as
			// string" and stores -1.
			switch (comboBox_test_output_main1.SelectedItem as string)
			{
				case "TO1":
					m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = 0;
					break;
                case "TO2":
                    m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = 1;
					break;
                case "TO3":
                    m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = 2;
					break;
                case "TO4":
                    m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = 3;
					break;
				default:
					m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = -1;
					break;
			}
		}

		private void comboBox_test_output_main2_SelectedIndexChanged(object sender, EventArgs e)
		{
			change++;
			// Both slots are remapped, so slot 0 is also refreshed whenever the second selection
			// changes.
			switch (comboBox_test_output_main1.SelectedItem as string)
			{
				case "TO1":
					m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = 0;
					break;
                case "TO2":
                    m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = 1;
					break;
                case "TO3":
                    m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = 2;
					break;
                case "TO4":
                    m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = 3;
					break;
				default:
					m_currdoubleCSCNAttributes.ArrTstOutPinId[0] = -1;
					break;
			}
			switch (comboBox_test_output_main2.SelectedItem as string)
			{
				case "TO1":
					m_currdoubleCSCNAttributes.ArrTstOutPinId[1] = 0;
					break;
                case "TO2":
                    m_currdoubleCSCNAttributes.ArrTstOutPinId[1] = 1;
					break;
                case "TO3":
                    m_currdoubleCSCNAttributes.ArrTstOutPinId[1] = 2;
					break;
                case "TO4":
                    m_currdoubleCSCNAttributes.ArrTstOutPinId[1] = 3;
					break;
				default:
					m_currdoubleCSCNAttributes.ArrTstOutPinId[1] = -1;
					break;
			}
		}

		//提示是否修改项目
		private void doubleCSCN_Closing(object sender, FormClosingEventArgs e)
		{
			// A modal form closed by the cancel button, Escape or the title bar ends with
			// DialogResult Cancel; answering No keeps the form open.
			if (this.DialogResult == DialogResult.Cancel && change != this.m_currdoubleCSCNAttributes.Change)
			{
				if (MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{

					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Zero-based pin ids already used elsewhere, checked by button_ok_Click.
		/// </summary>
		private List<int> usedtopinid = null;

		/// <summary>
		/// Must be called before the form is shown, because every control handler except the name
		/// box's writes through m_currdoubleCSCNAttributes.
		/// </summary>
		public void setdoubleCSCN(DoubleCSCNAttributes dCSCNattri, string[] rename, List<int> sctopinid)
		{
			// Bound before any control is set, since setting the controls fires handlers that
			// write back into this object.
			m_currdoubleCSCNAttributes = dCSCNattri;
			this.usedtopinid = sctopinid;
			numericUpDown_difference_time.Value = dCSCNattri.Difference_time;
			// The module is set before the pins so that the combo lists are filled when
			// SelectedItem is assigned below.
			if (dCSCNattri.ModuleType == 0)
			{
				radioButton_main_module.Checked = true;
				radioButton_IO_module.Checked = false;
			}
			else
			{
				radioButton_main_module.Checked = false;
				radioButton_IO_module.Checked = true;
			}
			if (dCSCNattri.On_off == 1)
			{
				checkBox_ON_OFF.Checked = true;
			}
			else
			{
				checkBox_ON_OFF.Checked = false;
			}
			if (dCSCNattri.Off_on == 1)
			{
				checkBox_OFF_ON.Checked = true;
			}
			else
			{
				checkBox_OFF_ON.Checked = false;
			}
			if (dCSCNattri.Test_output == 1)
			{
				checkBox_test_output.Checked = true;
			}
			else
			{
				checkBox_test_output.Checked = false;
			}
			// With the main module, selecting the first pin rebuilds the second list without that
			// pin before the second is set; e.g. ids 0 and 1 give TO1, then a list of TO2 to TO4,
			// then TO2.
			switch (dCSCNattri.ArrTstOutPinId[0])
			{
				case 0:
					comboBox_test_output_main1.SelectedItem = "TO1";
					break;
				case 1:
					comboBox_test_output_main1.SelectedItem = "TO2";
					break;
				case 2:
					comboBox_test_output_main1.SelectedItem = "TO3";
					break;
				case 3:
					comboBox_test_output_main1.SelectedItem = "TO4";
					break;
				default:
					comboBox_test_output_main1.SelectedIndex = -1;
					break;
			}
			switch (dCSCNattri.ArrTstOutPinId[1])
			{
				case 0:
					comboBox_test_output_main2.SelectedItem = "TO1";
					break;
				case 1:
					comboBox_test_output_main2.SelectedItem = "TO2";
					break;
				case 2:
					comboBox_test_output_main2.SelectedItem = "TO3";
					break;
				case 3:
					comboBox_test_output_main2.SelectedItem = "TO4";
					break;
				default:
					comboBox_test_output_main2.SelectedIndex = -1;
					break;
			}
			if (dCSCNattri.SafetyType == 1)
			{
				checkBox_safety_element.Checked = true;
			}
			else
			{
				checkBox_safety_element.Checked = false;
			}
			// rename must have at least one element; setting the text also fires TextChanged and
			// increments change.
			textBox_newname.Text = rename[0];
		}

		private void button_ok_Click(object sender, EventArgs e)
		{
			// Without test output no check is made and OK closes at once.
			if (checkBox_test_output.Checked == true)
			{
				if (comboBox_test_output_main1.SelectedItem == null || comboBox_test_output_main2.SelectedItem == null)
				{
					MessageBox.Show(HardResource.testNoEmpty);
					return;
				}
				List<string> pinlist = new List<string>();
				for (int i = 0; i < usedtopinid.Count; i++)
				{
					// Turns used ids into item text, e.g. 2 becomes "TO3", so they can be compared
					// with the combo selections.
					pinlist.Add("TO" + (usedtopinid[i] + 1).ToString());
				}
				if (pinlist.Contains(comboBox_test_output_main1.SelectedItem) || pinlist.Contains(comboBox_test_output_main2.SelectedItem))
				{
					// Returning without setting DialogResult leaves the form open for correction.
					MessageBox.Show(HardResource.notestoutpin);
					return;
				}
			}
			this.DialogResult = DialogResult.OK;
		}

		private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
		{
			change++;
			if (checkBox_safety_element.Checked == true)
			{
				m_currdoubleCSCNAttributes.SafetyType = 1;
			}
			else
			{
				m_currdoubleCSCNAttributes.SafetyType = 0;
			}
		}

		private void numericUpDown_difference_time_KeyUp(object sender, KeyEventArgs e)
		{
			// An empty box or a lone minus sign is reset to "0" before Value is read; the update
			// then repeats the ValueChanged logic for typed input.
			if ((numericUpDown_difference_time.Text.Trim() == "") || (numericUpDown_difference_time.Text.Trim() == "-"))
			{
				numericUpDown_difference_time.Text = "0";
			}
			change++;
			m_currdoubleCSCNAttributes.Difference_time = Math.Round(numericUpDown_difference_time.Value, MidpointRounding.AwayFromZero);
			m_currdoubleCSCNAttributes.Finaldifference_time = Convert.ToInt32(m_currdoubleCSCNAttributes.Difference_time * 10);
			label_value1.Text = Convert.ToString(m_currdoubleCSCNAttributes.Finaldifference_time);
		}

		/// <summary>
		/// Shared by the KeyPress block, the paste filter and ContainsForbiddenCharacters.
		/// </summary>
		private readonly char[] forbiddenChars = new[] { '.', '[', ']', '?', '$' };

		private void textBox_newname_TextChanged(object sender, EventArgs e)
		{
			change++;
			// KeyPress stops typed characters, so this catches pasted text.
			if (sender is TextBox textBox && ContainsForbiddenCharacters(textBox.Text))
			{
				var caretPos = textBox.SelectionStart;
				var selectionLength = textBox.SelectionLength;
				// Keeps the caret where it was, capped to the shorter text; e.g. "a.b" with the
				// caret at 3 becomes "ab" with the caret at 2. Assigning Text runs this handler
				// again, but the filtered text passes the check, so it stops after one more pass.
				var filteredText = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());

				textBox.Text = filteredText;
				textBox.SelectionStart = caretPos > filteredText.Length ? filteredText.Length : caretPos;
				textBox.SelectionLength = selectionLength;
				if (textBox.Text == String.Empty)
				{
					ShowErrorToolTip("自定义名称不能为空 ", textBox);
				}
				else
				{
					ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
				}
			}

		}

		/// <summary>
		/// An empty box yields the default name rather than an empty string.
		/// </summary>
		public String Getcustname()
		{
			if (textBox_newname.Text == "")
			{
				return customname;
			}
			else
			{
				return textBox_newname.Text;
			}
		}

		private bool ContainsForbiddenCharacters(string input)
		{
			if (string.IsNullOrEmpty(input)) return false;
			foreach (char c in forbiddenChars)
			{
				if (input.Contains(c)) return true;
			}
			return false;
		}

		private void ShowErrorToolTip(string message, Control control)
		{
			// A new ToolTip is created on each call and shown 50 pixels above the control's
			// top-left corner for 1.5 seconds.
			var toolTip = new ToolTip
			{
				ToolTipIcon = ToolTipIcon.Error,
				ToolTipTitle = "输入错误"
			};

			toolTip.Show(message, control, 0, -50, 1500);
		}

		private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
			{
				// Marking the key handled keeps the character out of the text box.
				e.Handled = true;
				ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
			}
		}
	}
}
