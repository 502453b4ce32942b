/*
 * Dialog that edits a DoublePNPAttributes object. SetdoublePNP loads its flags, pulse time and a
 * name into the controls, and each control handler writes its edit straight back into that object
 * and increments the shared change counter. The safety box drives the other two: checking or
 * clearing it sets both detection boxes to the same state, and their handlers then update their
 * attribute fields and the pulse-time controls' visibility. Load repeats that coupling and
 * disables the panel in run mode. Cancelling when the counter differs from the object's Change
 * asks before discarding.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using PrideTro.Properties;

namespace PrideTro 
{
    public class DoublePNP : Form
    {
        /// <summary>
        /// Returned by Getcustname when the name box is empty.
        /// </summary>
        private string customname = HardResource.pnp_out;
        /// <summary>
        /// Incremented by every handler, including the cascades the safety box starts, so one click
        /// on it can add up to three.
        /// </summary>
        public int change;
        public DoublePNPAttributes m_currdoublePNPAttributes;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label_dynamic_detection_pulse_time;
        private Label label_unit;
        private NumericUpDown numericUpDown_dynamic_detection_pulse_time;
        private CheckBox checkBox_dynamic_detection;
        private CheckBox checkBox_static_detection;
        private Button button_cancel;
        private Button button_ok;
        private CheckBox checkBox_safety_element;
        private ComboBox cb_dynamic_detection_pulse_time;
        private TextBox textBox_newname;
        private Label label3;

        public DoublePNP()
        {
            InitializeComponent();
        }

        public void SetdoublePNP(DoublePNPAttributes dPNPattri, string[] rename)
        {
            m_currdoublePNPAttributes = dPNPattri;
           
            // The designer leaves all three boxes checked, so only a value other than 1 changes
            // this box. That change runs the safety handler, which also clears both detection
            // boxes and sets their attribute fields to 0.
            if (dPNPattri.SafetyType == 1)
            {
                this.checkBox_safety_element.Checked = true;
            }
            else
            {
                this.checkBox_safety_element.Checked = false;
            }
            if (dPNPattri.Static_detection == 1)
            {
                this.checkBox_static_detection.Checked = true;
            }
            else
            {
                this.checkBox_static_detection.Checked = false;
            }
            if (dPNPattri.Dynamic_detection == 1)
            {
                this.checkBox_dynamic_detection.Checked = true;
            }
            else
            {
                this.checkBox_dynamic_detection.Checked = false;
            }
            

            // Items are resource strings, so the stored integer is matched through its string
            // form.
            this.cb_dynamic_detection_pulse_time.SelectedItem = dPNPattri.Dynamic_detection_pulse_time.ToString();
            // rename needs at least one element.
            this.textBox_newname.Text = rename[0];//自定义名称
        }


        private void doublePNP_Closing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Cancel && this.change != this.m_currdoublePNPAttributes.Change)
            {
                // Answering No cancels the close and keeps the edits on screen.
                if (MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void DoublePNP_Load(object sender, EventArgs e)
        {
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
            {
                this.panel1.Enabled = false;
            }
            else
            {
                this.panel1.Enabled = true;
            }

            // Whatever SetdoublePNP put in the detection boxes, Load makes both match the safety
            // box. Each change here also runs their handlers, updating the attribute fields and
            // change.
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

            // The pulse-time label, combo box and unit are shown only while dynamic detection is
            // checked.
            if (this.checkBox_dynamic_detection.Checked)
            {
                this.label_dynamic_detection_pulse_time.Visible = true;
                this.cb_dynamic_detection_pulse_time.Visible = true;
                this.label_unit.Visible = true;
            }
            else
            {
                this.label_dynamic_detection_pulse_time.Visible = false;
                this.cb_dynamic_detection_pulse_time.Visible = false;
                this.label_unit.Visible = false;
            }
        }

        private void checkBox_static_detection_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            if (this.checkBox_static_detection.Checked)
            {
                this.m_currdoublePNPAttributes.Static_detection = 1;
            }
            else
            {
                this.m_currdoublePNPAttributes.Static_detection = 0;
            }
        }

        /// <summary>
        /// Keeps the pulse-time controls' visibility and Dynamic_detection (1 or 0) in step with
        /// the box; this is also reached through the safety handler and Load.
        /// </summary>
        private void checkBox_dynamic_detection_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            if (this.checkBox_dynamic_detection.Checked)
            {
                this.label_dynamic_detection_pulse_time.Visible = true;
                this.cb_dynamic_detection_pulse_time.Visible = true;
                this.label_unit.Visible = true;
                this.m_currdoublePNPAttributes.Dynamic_detection = 1;
            }
            else
            {
                this.label_dynamic_detection_pulse_time.Visible = false;
                this.cb_dynamic_detection_pulse_time.Visible = false;
                this.label_unit.Visible = false;
                this.m_currdoublePNPAttributes.Dynamic_detection = 0;
            }
        }

        private void numericUpDown_dynamic_detection_pulse_time_ValueChanged(object sender, EventArgs e)
        {
            this.change++;
            this.m_currdoublePNPAttributes.Dynamic_detection_pulse_time = Convert.ToInt32(Math.Round(this.numericUpDown_dynamic_detection_pulse_time.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Checking the safety box forces both detection boxes on, and clearing it forces both off.
        /// Each detection box that actually changes state then runs its own handler.
        /// </summary>
        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            this.change++;
            if (this.checkBox_safety_element.Checked)
            {
                this.m_currdoublePNPAttributes.SafetyType = 1;//使用安全保护元件
                this.checkBox_static_detection.Checked = true;
                this.checkBox_dynamic_detection.Checked = true;
            }
            else
            {
                this.m_currdoublePNPAttributes.SafetyType = 0;
                this.checkBox_static_detection.Checked = false;
                this.checkBox_dynamic_detection.Checked = false;
            }
        }

        private void cb_dynamic_detection_pulse_time_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.change++;
            // A failed parse leaves i at 0, so a non-numeric item stores 0; an item text of 20
            // would store 20.
            int.TryParse(Convert.ToString(this.cb_dynamic_detection_pulse_time.SelectedItem),out int i);
            this.m_currdoublePNPAttributes.Dynamic_detection_pulse_time = i;
        }

        private void textBox_newname_TextChanged(object sender, System.EventArgs e)
        {
            change++;
            // Inserted text such as a paste is stripped of forbidden characters here. The Text
            // assignment below re-enters this handler, which then only increments change.
            if (sender is TextBox textBox && ContainsForbiddenCharacters(textBox.Text))
            {
                // 保存当前光标位置和选择范围
                int selectionStart = textBox.SelectionStart;
                int selectionLength = textBox.SelectionLength;

                // 过滤禁止字符
                var filteredText = new string(textBox.Text
                    .Where(c => !forbiddenChars.Contains(c))
                    .ToArray());

                // 更新文本并恢复光标位置
                textBox.Text = filteredText;
                // Clamps the caret to the shorter text: with "a[b]" and the caret at 4, the
                // filtered "ab" has length 2, so the caret goes to 2.
                textBox.SelectionStart = (selectionStart > filteredText.Length) ?
                                        filteredText.Length : selectionStart;
                textBox.SelectionLength = selectionLength;

                // 显示提示
                if (textBox.Text==string.Empty)
                {
                    // When only forbidden characters were inserted, the box ends up empty and gets
                    // its own message.
                    ShowErrorToolTip("自定义名称不能为空 ", textBox);
                }
                else
                {
                    ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
                }

            }
        }

        /// <summary>
        /// 获取自定义名称
        /// </summary>
        public string Getcustname()
        {
            if (this.textBox_newname.Text == "")
            {
                // An empty name falls back to customname.
                return customname;
            }
            else
            {
                return textBox_newname.Text;
            }
        }

        /// <summary>
        /// Returns false for null or empty input, otherwise true as soon as any forbidden character
        /// occurs.
        /// </summary>
        private bool ContainsForbiddenCharacters(string input)
        {
            if (string.IsNullOrEmpty(input))
                return false;

            foreach (char c in forbiddenChars)
            {
                if (input.Contains(c))
                    return true;
            }

            return false;
        }

        private void ShowErrorToolTip(string message, Control control)
        {
            // Each call makes a new ToolTip, shown 50 pixels above the control for 1500 ms.
            var toolTip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            toolTip.Show(message, control, 0, -50, 1500);
        }

        // 禁止字符常量
        private readonly char[] forbiddenChars = new char[] { '.', '[', ']', '?', '$' };

        // 字符输入拦截
        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 检查是否按下了禁止字符
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                // Setting Handled keeps the key's character out of the control.
                e.Handled = true; // 阻止字符输入
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'",
                               sender as Control);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three boxes start checked and the numeric box is capped at 600. The pulse-time combo
        /// holds four resource items and uses DropDownList, so only those values can be picked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoublePNP));
            this.panel1 = new Panel();
            this.textBox_newname = new TextBox();
            this.label3 = new Label();
            this.cb_dynamic_detection_pulse_time = new ComboBox();
            this.checkBox_safety_element = new CheckBox();
            this.label_dynamic_detection_pulse_time = new Label();
            this.label_unit = new Label();
            this.numericUpDown_dynamic_detection_pulse_time = new NumericUpDown();
            this.checkBox_dynamic_detection = new CheckBox();
            this.checkBox_static_detection = new CheckBox();
            this.button_cancel = new Button();
            this.button_ok = new Button();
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
            this.textBox_newname.TextChanged += new EventHandler(this.textBox_newname_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cb_dynamic_detection_pulse_time
            // 
            resources.ApplyResources(this.cb_dynamic_detection_pulse_time, "cb_dynamic_detection_pulse_time");
            this.cb_dynamic_detection_pulse_time.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_dynamic_detection_pulse_time.FormattingEnabled = true;
            this.cb_dynamic_detection_pulse_time.Items.AddRange(new object[] {
            resources.GetString("cb_dynamic_detection_pulse_time.Items"),
            resources.GetString("cb_dynamic_detection_pulse_time.Items1"),
            resources.GetString("cb_dynamic_detection_pulse_time.Items2"),
            resources.GetString("cb_dynamic_detection_pulse_time.Items3")});
            this.cb_dynamic_detection_pulse_time.Name = "cb_dynamic_detection_pulse_time";
            this.cb_dynamic_detection_pulse_time.SelectedIndexChanged += new EventHandler(this.cb_dynamic_detection_pulse_time_SelectedIndexChanged);
            // 
            // checkBox_safety_element
            // 
            resources.ApplyResources(this.checkBox_safety_element, "checkBox_safety_element");
            this.checkBox_safety_element.Checked = true;
            this.checkBox_safety_element.CheckState = CheckState.Checked;
            this.checkBox_safety_element.Name = "checkBox_safety_element";
            this.checkBox_safety_element.UseVisualStyleBackColor = true;
            this.checkBox_safety_element.CheckedChanged += new EventHandler(this.checkBox_safety_element_CheckedChanged);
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
            this.checkBox_dynamic_detection.CheckState = CheckState.Checked;
            this.checkBox_dynamic_detection.Name = "checkBox_dynamic_detection";
            this.checkBox_dynamic_detection.UseVisualStyleBackColor = true;
            this.checkBox_dynamic_detection.CheckedChanged += new EventHandler(this.checkBox_dynamic_detection_CheckedChanged);
            // 
            // checkBox_static_detection
            // 
            resources.ApplyResources(this.checkBox_static_detection, "checkBox_static_detection");
            this.checkBox_static_detection.Checked = true;
            this.checkBox_static_detection.CheckState = CheckState.Checked;
            this.checkBox_static_detection.Name = "checkBox_static_detection";
            this.checkBox_static_detection.UseVisualStyleBackColor = true;
            this.checkBox_static_detection.CheckedChanged += new EventHandler(this.checkBox_static_detection_CheckedChanged);
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.DialogResult = DialogResult.OK;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // DoublePNP
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "DoublePNP";
            this.ShowIcon = false;
            this.FormClosing += new FormClosingEventHandler(this.doublePNP_Closing);
            this.Load += new EventHandler(this.DoublePNP_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dynamic_detection_pulse_time)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
