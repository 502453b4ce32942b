/*
 * Shows a Windows Forms dialog for editing a sin/cos encoder attribute object and a custom name.
 * Setsin_cos_encoder stores the passed SCEncdrAttributes in m_currSCEncdrAttributes and copies its
 * values into a check box, two combo boxes and a name text box. Each control's change handler
 * writes back into m_currSCEncdrAttributes and increments the change counter. On a Cancel close,
 * the counter is compared with the object's Change value to decide whether to confirm discarding.
 * The name box rejects forbidden characters on typing and strips them after other text changes,
 * and Getcustname returns the name for the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PrideTro
{
    using DORROVAN;
    using System.Windows.Forms;
    using global::PrideTro.Properties;

    /// <summary>
    ///  对话框 Sin/Cos编码器的属性参数设置
    /// </summary>
    public class Sin_cos_encoder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Counts every control change event, including events raised while Setsin_cos_encoder
        /// fills the controls, and is compared with m_currSCEncdrAttributes.Change when the form
        /// closes.
        /// </summary>
        public int change = 0;
        /// <summary>
        /// Target of every change handler; it must be set before any control value changes, or the
        /// handlers dereference null.
        /// </summary>
        public SCEncdrAttributes m_currSCEncdrAttributes;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Sin_cos_encoder()
        {
            InitializeComponent();
        }

        private void sin_cos_encoder_Load(object sender, EventArgs e)
        {
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                // panel1 holds every control, including the OK and Cancel buttons, so run mode
                // makes the whole dialog read-only.
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        /// <summary>
        /// 清空界面控件的选中状态
        /// </summary>
        /// <param name="parContainer">父级容器</param>
        public void ClearControlValue(System.Windows.Forms.Control parContainer)
        {
            // Walks the control tree depth first, unchecking radio buttons and check boxes at
            // every nesting level and leaving other control types untouched.
            for (int i = 0; i < parContainer.Controls.Count; i++)
            {
                Console.WriteLine(parContainer.Controls[i].GetType().Name + " : " + parContainer.Controls[i].Name);
                // Matches on the runtime type's short name, so a subclass with a different name is
                // not cleared.
                switch (parContainer.Controls[i].GetType().Name)
                {
                    case "RadioButton":
                        {
                            (parContainer.Controls[i] as RadioButton).Checked = false;
                            break;
                        }
                    case "CheckBox":
                        {
                            (parContainer.Controls[i] as CheckBox).Checked = false;
                            break;
                        }
                }
                if (parContainer.Controls[i].HasChildren)
                {
                    ClearControlValue(parContainer.Controls[i]);
                }
            }
        }

        #region 事件处理

        private void checkBox_analog_voltage_monitoring_CheckedChanged(object sender, EventArgs e)
        {
            // Every toggle counts, so checking and then unchecking leaves the value unchanged but
            // raises change by 2.
            change++;
            if (this.checkBox_analog_voltage_monitoring.Checked)
            {
                this.m_currSCEncdrAttributes.Analog_voltage_monitoring = 1;
                return;
            }
            this.m_currSCEncdrAttributes.Analog_voltage_monitoring = 0;
        }



        #endregion

        /// <summary>
        /// CurrIO设置读取当前的设置
        /// </summary>
        /// <param name="scattri">当前扫描模块Channel属性</param>
        /// <param name="rename">名字</param>
        public void Setsin_cos_encoder(SCEncdrAttributes scattri, string[] rename)
        {
            // 初始化当前模块Channel属性类
            this.m_currSCEncdrAttributes = scattri;
            // match scattri.Analog_voltage_monitoring
            if (scattri.Analog_voltage_monitoring == 1)
            {
                // This assignment raises CheckedChanged only if it alters the box, which then
                // increments change and writes the same value back.
                this.checkBox_analog_voltage_monitoring.Checked = true;
            }
            else
            {
                this.checkBox_analog_voltage_monitoring.Checked = false;
            }

            // match scattri.Resolution_extension
            if (scattri.Resolution_extension == 2)
            {
                // Only the value 2 maps to the combo's single item; any other value leaves the
                // current selection as it is.
                this.comboBox_resolution_extension.SelectedIndex = 0;
            }

            // match scattri.Service_voltage
            this.comboBox_service_voltage.SelectedIndex = scattri.Service_voltage;

            // rename must hold at least one element; only index 0 is shown.
            this.textBox_newname.Text = rename[0];

        }
        private void sin_cos_encoder_Closing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when the dialog closes with Cancel, from the Cancel button
            // or Escape through CancelButton, and the counter differs from the stored Change.
            if (DialogResult == DialogResult.Cancel && change != m_currSCEncdrAttributes.Change)
            {
                DialogResult dialogResult = MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                // No cancels the close and keeps the dialog open; Yes lets it close.
                if (dialogResult == DialogResult.No)
                    e.Cancel = true;
                else
                    return;
            }
        }



        private void comboBox_service_voltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // The stored value is the item index, 0 to 2, which mirrors how Setsin_cos_encoder
            // loads it.
            this.m_currSCEncdrAttributes.Service_voltage = this.comboBox_service_voltage.SelectedIndex;
        }

        private void comboBox_resolution_extension_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            // The combo has one item, so any selection stores 2 whatever the index.
            this.m_currSCEncdrAttributes.Resolution_extension = 2;
        }

        //输入限制字符串
        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            change++;
            // KeyPress stops typed forbidden characters; this path catches those that arrive
            // another way, such as a paste.
            TextBox textBox = sender as TextBox;
            if (textBox != null && ContainsForbiddenCharacters(textBox.Text))
            {
                // 记录当前光标位置
                int initialSelectionStart = textBox.SelectionStart;
                int initiallength = textBox.SelectionLength;

                // 灵活移除所有禁止字符
                string filteredText = new string(
                    textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());

                // 更新文本并恢复光标位置
                textBox.Text = filteredText;
                // Assigning Text above raises TextChanged again, which counts once more and finds
                // nothing to strip. For example, "ab.c" with the caret at 4 becomes "abc", and the
                // caret is clamped to 3.
                textBox.SelectionStart = initialSelectionStart > filteredText.Length ?
                                         filteredText.Length : initialSelectionStart;

                textBox.SelectionLength = initiallength;

                // An empty result means the text was made only of forbidden characters, so a
                // different message is shown.
                if (textBox.Text == string.Empty)
                {
                    ShowErrorToolTip("自定义名称不能为空 ", textBox);
                }
                else ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textBox);
            }
        }

        #region 自定义名称
        /// <summary>
        /// 获取自定义名称，为空时返回窗体标题
        /// </summary>
        public string Getcustname()
        {
            // An empty name falls back to the form's Text.
            if (textBox_newname.Text == "")
            {
                return this.Text;
            }
            return textBox_newname.Text;
        }
        #endregion

        #region 限制输入功能区

        // 定义禁止字符数组
        private readonly char[] forbiddenChars = new char[] { '.', '[', ']', '?', '$' };

        // 检查字符串是否包含禁止字符
        private bool ContainsForbiddenCharacters(string input)
        {
            // Null or empty input holds nothing forbidden.
            if (string.IsNullOrEmpty(input)) return false;

            // Returns at the first forbidden character found.
            foreach (char c in forbiddenChars)
            {
                if (input.Contains(c))
                    return true;
            }
            return false;
        }

        // 显示错误提示
        private void ShowErrorToolTip(string message, Control control)
        {
            // A new ToolTip is created on each call and shown 50 pixels above the control for 1500
            // ms.
            ToolTip tooltip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };
            //显示提示
            tooltip.Show(message, control, 0, -50, 1500);
        }

        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            //检测是否包含禁止字符
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                // Handled keeps the character out of the text box.
                e.Handled = true;
                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }

        #endregion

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

        #region 代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sin_cos_encoder));
            this.checkBox_analog_voltage_monitoring = new System.Windows.Forms.CheckBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_service_voltage = new System.Windows.Forms.ComboBox();
            this.label_resolution_extension = new System.Windows.Forms.Label();
            this.comboBox_resolution_extension = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_newname = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_analog_voltage_monitoring
            // 
            resources.ApplyResources(this.checkBox_analog_voltage_monitoring, "checkBox_analog_voltage_monitoring");
            this.checkBox_analog_voltage_monitoring.Name = "checkBox_analog_voltage_monitoring";
            this.checkBox_analog_voltage_monitoring.UseVisualStyleBackColor = true;
            this.checkBox_analog_voltage_monitoring.CheckedChanged += new System.EventHandler(this.checkBox_analog_voltage_monitoring_CheckedChanged);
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
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBox_service_voltage
            // 
            this.comboBox_service_voltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_service_voltage.FormattingEnabled = true;
            this.comboBox_service_voltage.Items.AddRange(new object[] {
            resources.GetString("comboBox_service_voltage.Items"),
            resources.GetString("comboBox_service_voltage.Items1"),
            resources.GetString("comboBox_service_voltage.Items2")});
            resources.ApplyResources(this.comboBox_service_voltage, "comboBox_service_voltage");
            this.comboBox_service_voltage.Name = "comboBox_service_voltage";
            this.comboBox_service_voltage.SelectedIndexChanged += new System.EventHandler(this.comboBox_service_voltage_SelectedIndexChanged);
            // 
            // label_resolution_extension
            // 
            resources.ApplyResources(this.label_resolution_extension, "label_resolution_extension");
            this.label_resolution_extension.Name = "label_resolution_extension";
            // 
            // comboBox_resolution_extension
            // 
            this.comboBox_resolution_extension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_resolution_extension, "comboBox_resolution_extension");
            this.comboBox_resolution_extension.FormattingEnabled = true;
            this.comboBox_resolution_extension.Items.AddRange(new object[] {
            resources.GetString("comboBox_resolution_extension.Items")});
            this.comboBox_resolution_extension.Name = "comboBox_resolution_extension";
            this.comboBox_resolution_extension.SelectedIndexChanged += new System.EventHandler(this.comboBox_resolution_extension_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox_newname);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.comboBox_resolution_extension);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.label_resolution_extension);
            this.panel1.Controls.Add(this.checkBox_analog_voltage_monitoring);
            this.panel1.Controls.Add(this.comboBox_service_voltage);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            // Sin_cos_encoder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "Sin_cos_encoder";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.sin_cos_encoder_Closing);
            this.Load += new System.EventHandler(this.sin_cos_encoder_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }


        private System.Windows.Forms.CheckBox checkBox_analog_voltage_monitoring;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_service_voltage;
        private System.Windows.Forms.Label label_resolution_extension;
        private System.Windows.Forms.ComboBox comboBox_resolution_extension;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox_newname;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;


        #endregion
    }
}
