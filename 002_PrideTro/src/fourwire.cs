/*
 * Runs a dialog that edits one four-wire input's settings: which test-output pin pair it uses, a
 * safety-type flag and a custom name. SetSafetyCarpet must be called before the dialog is used,
 * because the OK and closing handlers read the list and attribute object it stores. Every control
 * handler writes straight into that shared attribute object and increments the change counter. OK
 * rejects a pin pair that appears in the used-pins list. Cancel compares the counter with the
 * attribute's Change value to decide whether to ask before discarding. Getcustname supplies the
 * final name afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DORROVAN;
using PrideTro.Properties;
using System.Drawing;

namespace PrideTro
{
    public class fourwire : System.Windows.Forms.Form
    {
        /// <summary>
        /// Counts every edit event, including events raised by SetSafetyCarpet's own assignments;
        /// the closing handler compares it with the attribute object's Change value.
        /// </summary>
        public int change;
        /// <summary>
        /// Handlers write pin IDs and SafetyType into this object as soon as a control changes, so
        /// there is no separate commit step on OK.
        /// </summary>
        public FourWireAttributes m_currSafetyCarpetAttributes;
        /// <summary>
        /// Holds the caller's list itself, not a copy, so SetSafetyCarpet's removals change the
        /// caller's list too.
        /// </summary>
        List<int> usedtopin;

        [DllImport("user32.dll", EntryPoint = "SetFocus")]
        private static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// Fallback name that Getcustname returns when the name box is empty.
        /// </summary>
        string customname = HardResource.fourwire;

        // 定义禁用的特殊字符集合
        private readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };

        public fourwire()
        {
            InitializeComponent();
        }

        public void SetSafetyCarpet(FourWireAttributes SCattri, string[] rename, List<int> haveusedtopin)
        {
            this.m_currSafetyCarpetAttributes = SCattri;

            this.usedtopin = haveusedtopin;

            comboBox_test_output_main.Items.Clear();
            // ModuleType 0 offers both pin pairs; any other value offers only the first pair.
            if (SCattri.ModuleType == 0)
            {
                comboBox_test_output_main.Items.AddRange(new object[] { "TO1TO2", "TO3TO4" });
            }
            else
            {
                comboBox_test_output_main.Items.AddRange(new object[] { "TO1TO2" });
            }

            // Stored ID 0 means TO1TO2 and 2 means TO3TO4, the same values the combo handler
            // writes. This element's own pins are removed so OK accepts its current pair; for
            // example, the list {1,2,3} with ID 0 becomes {3}.
            switch (SCattri.ArrTstOutPinId[0])
            {
                case 0:
                    comboBox_test_output_main.SelectedItem = "TO1TO2";
                    this.usedtopin.Remove(1);
                    this.usedtopin.Remove(2);
                    break;
                case 2:
                    comboBox_test_output_main.SelectedItem = "TO3TO4";
                    this.usedtopin.Remove(3);
                    this.usedtopin.Remove(4);
                    break;
                default:
                    // Any other stored ID, such as -1, leaves no selection, and the combo handler
                    // then writes -1 to both pin IDs.
                    comboBox_test_output_main.SelectedIndex = -1;
                    break;
            } 
            // The designer starts this box checked, so CheckedChanged fires here only when
            // SafetyType is not 1.
            if (SCattri.SafetyType == 1)
            {
                checkBox_safety_element.Checked = true;
            }
            else
            {
                checkBox_safety_element.Checked = false;
            }

            // Assigning the text raises TextChanged when it differs, so the name also passes
            // through the forbidden-character filter and adds to change.
            textBox_newname.Text = rename[0];
        }

        private void SafetyCarpet_Load(object sender, EventArgs e)
        {
            //检查编辑器状态，如果是开发模式，则禁用设置控件
            if (GraphMode.MODE_RUN == BGGraph.s_mode)
            {
                // panel1 holds every control, including OK and Cancel, so in run mode nothing can
                // be edited or confirmed from it.
                panel1.Enabled = false;
                return;
            }
            panel1.Enabled = true;
        }

        /// <summary>
        /// 测试输出选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_test_output_main_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // Pin IDs are stored zero-based, while the item names and usedtopin are one-based:
            // index 0 (TO1TO2) writes 0 and 1, and index 1 (TO3TO4) writes 2 and 3.
            switch (this.comboBox_test_output_main.SelectedIndex)
            {
                case 0:
                    this.m_currSafetyCarpetAttributes.ArrTstOutPinId[0] = 0;
                    this.m_currSafetyCarpetAttributes.ArrTstOutPinId[1] = 1;
                    break;
                case 1:
                    this.m_currSafetyCarpetAttributes.ArrTstOutPinId[0] = 2;
                    this.m_currSafetyCarpetAttributes.ArrTstOutPinId[1] = 3;
                    break;
                case -1:
                default:
                    this.m_currSafetyCarpetAttributes.ArrTstOutPinId[0] = -1;
                    this.m_currSafetyCarpetAttributes.ArrTstOutPinId[1] = -1;
                    break;
            }
        }

        /// <summary>
        /// 提醒是否放弃改动
        /// </summary>
        private void SafetyCarpet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing through Cancel or the title bar leaves DialogResult as Cancel. The prompt
            // appears only when the counter differs from Change, and answering No keeps the form
            // open.
            if (DialogResult == DialogResult.Cancel && change != m_currSafetyCarpetAttributes.Change && MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 重复测试提醒
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Matching is by substring. For example, with usedtopin {3,4} and "TO3TO4" selected,
            // "3" is found, so the warning shows and the dialog stays open. With no selection, the
            // check is skipped.
            for (int i = 0; i < usedtopin.Count; i++)
            {
                if (comboBox_test_output_main.SelectedItem != null && comboBox_test_output_main.SelectedItem.ToString().Contains(usedtopin[i].ToString()))
                {
                    MessageBox.Show(HardResource.notestoutpinother);
                    return;
                }
            }
            // button_ok has no DialogResult of its own, so the dialog closes with OK only after
            // this check passes.
            this.DialogResult = DialogResult.OK;
        }

     
        /// <summary>
        /// Although tied to the test-output box, this handler sets SafetyType from
        /// checkBox_safety_element's state, the same as the handler below.
        /// </summary>
        private void checkBox_test_output_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_safety_element.Checked)
            {
                this.m_currSafetyCarpetAttributes.SafetyType = 1;
            }
            else
            {
                this.m_currSafetyCarpetAttributes.SafetyType = 0;
            }
        }

        private void checkBox_safety_element_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_safety_element.Checked)
            {
                this.m_currSafetyCarpetAttributes.SafetyType = 1;
            }
            else
            {
                this.m_currSafetyCarpetAttributes.SafetyType = 0;
            }
        }

        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            // Counts before filtering. Reassigning Text below re-enters this handler, which adds
            // to change again but finds nothing left to strip.
            change++;
            // 获取调用方法的TextBox
            TextBox textBox = sender as TextBox;
            if (textBox == null) return;
                // 检查文本是否包含禁用字符
                if (ContainsForbiddenCharacters(textBox.Text))
                {
                    // 记录当前光标位置
                    int cursorPosition = textBox.SelectionStart;
                    int selectionLength = textBox.SelectionLength;

                    // 移除所有禁用字符（无论位置）
                    string newText = new string(textBox.Text
                        .Where(c => !forbiddenChars.Contains(c))
                        .ToArray());

                    // 更新文本并恢复光标位置
                    textBox.Text = newText;
                    // The cursor is clamped to the shorter text: "ab.c" with the cursor at 4
                    // becomes "abc" with the cursor at 3. The selection length is restored
                    // unchanged.
                    textBox.SelectionStart = cursorPosition > newText.Length ? newText.Length : cursorPosition;
                    textBox.SelectionLength = selectionLength;

                    // Text made only of forbidden characters ends up empty, so the empty-name tip
                    // is shown instead.
                    if(textBox.Text== string.Empty)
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
       /// 获取选定值
       /// </summary>
       /// <returns></returns>
        public string Getcustname()
        {
            // An empty box falls back to the resource default, so the caller never receives an
            // empty name.
            if (textBox_newname.Text == "")
            {
                return customname;
            }
            else
            { return textBox_newname.Text; }

        }

        // 辅助方法：检查字符串是否含有禁用字符
        private bool ContainsForbiddenCharacters(string input)
        {
            // A null or empty string has nothing to strip.
            if (string.IsNullOrEmpty(input)) return false;

            // 遍历禁用字符集合
            foreach (char c in forbiddenChars)
            {
                if (input.Contains(c)) return true;
            }
            return false;
        }

        // 辅助方法：显示错误提示
        private void ShowErrorToolTip(string message, Control control)
        {
            // Creates a new ToolTip on each call. It is shown 50 pixels above the control's
            // top-left corner for 1500 ms.
            ToolTip tip = new ToolTip
            {
                ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            tip.Show(message, control, 0, -50, 1500);
        }
        // 阻止输入禁用字符
        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key handled drops a typed forbidden character. Pasted text does not pass
            // through KeyPress and is filtered in TextChanged instead.
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true;
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }


        #region 代码生成的内容
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fourwire));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label_test_output = new System.Windows.Forms.Label();
            this.comboBox_test_output_main = new System.Windows.Forms.ComboBox();
            this.checkBox_test_output = new System.Windows.Forms.CheckBox();
            this.textBox_newname = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox_safety_element = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.label_test_output);
            this.panel1.Controls.Add(this.comboBox_test_output_main);
            this.panel1.Controls.Add(this.checkBox_test_output);
            this.panel1.Controls.Add(this.textBox_newname);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.checkBox_safety_element);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // label_test_output
            // 
            resources.ApplyResources(this.label_test_output, "label_test_output");
            this.label_test_output.Name = "label_test_output";
            // 
            // comboBox_test_output_main
            // 
            this.comboBox_test_output_main.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_test_output_main.FormattingEnabled = true;
            this.comboBox_test_output_main.Items.AddRange(new object[] {
            resources.GetString("comboBox_test_output_main.Items"),
            resources.GetString("comboBox_test_output_main.Items1")});
            resources.ApplyResources(this.comboBox_test_output_main, "comboBox_test_output_main");
            this.comboBox_test_output_main.Name = "comboBox_test_output_main";
            this.comboBox_test_output_main.SelectedIndexChanged += new System.EventHandler(this.comboBox_test_output_main_SelectedIndexChanged);
            // 
            // checkBox_test_output
            // 
            resources.ApplyResources(this.checkBox_test_output, "checkBox_test_output");
            this.checkBox_test_output.Checked = true;
            this.checkBox_test_output.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_test_output.Name = "checkBox_test_output";
            this.checkBox_test_output.UseVisualStyleBackColor = true;
            this.checkBox_test_output.CheckedChanged += new System.EventHandler(this.checkBox_test_output_CheckedChanged);
            // 
            // textBox_newname
            // 
            resources.ApplyResources(this.textBox_newname, "textBox_newname");
            this.textBox_newname.Name = "textBox_newname";
            this.textBox_newname.TextChanged += new System.EventHandler(this.textBox_newname_TextChanged);
            this.textBox_newname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_newname_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // fourwire
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "fourwire";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SafetyCarpet_FormClosing);
            this.Load += new System.EventHandler(this.SafetyCarpet_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label_test_output;
        /// <summary>
        /// SetSafetyCarpet replaces the items that InitializeComponent loads from resources with a
        /// list that depends on ModuleType.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_test_output_main;
        private System.Windows.Forms.CheckBox checkBox_test_output;
        private System.Windows.Forms.TextBox textBox_newname;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox_safety_element;
        #endregion
    }
}
