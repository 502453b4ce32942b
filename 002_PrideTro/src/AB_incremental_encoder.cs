/*
 * Dialog that edits an ABIEncdrAttributes object. SetAB_incremental_encoder loads the object and a
 * name into the controls, and each control handler writes its edit straight back into that object
 * and increments the shared change counter. On Cancel, the closing handler compares that counter
 * with the object's Change field to decide whether to ask before discarding. Typed forbidden
 * characters are dropped in KeyPress, and TextChanged strips any that arrive another way. In run
 * mode, Load disables the whole panel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PrideTro.Properties;


namespace PrideTro
{
    public class AB_incremental_encoder : Form
    {
        /// <summary>
        /// Counts edits. Every handler increments it, including when the setup code or the name
        /// filter reassigns a control, and the closing handler compares it with Change on the
        /// attributes object.
        /// </summary>
        public int change;
        public ABIEncdrAttributes m_currABIEncdrAttributes;

        private System.ComponentModel.IContainer components;
        private Button button_cancel;
        private Button button_ok;
        private ComboBox comboBox_service_voltage;
        private Label label_service_voltage;
        private Panel panel1;
        private ComboBox comboBox_resolution_extension;
        private Label label_resolution_extension;
        private TextBox textBox_newname;
        private Label label3;
        private Label label1;

        public AB_incremental_encoder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void AB_incremental_encoder_Load(object sender, EventArgs e)
        {
            // The buttons are children of panel1, so in run mode OK and Cancel are disabled along
            // with the inputs.
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
            {
                this.panel1.Enabled = false;
            }
            else
            {
                this.panel1.Enabled = true;
            }
        }

        /// <summary>
        /// 清除控件值
        /// </summary>
        public void ClearControlValue(Control parContainer)
        {
            // Walks the control tree depth-first and unchecks RadioButton and CheckBox controls.
            // The match is on the exact runtime type name, so subclasses of either are skipped,
            // and each visited control is logged to the console.
            for (int i = 0; i < parContainer.Controls.Count; i++)
            {
                Console.WriteLine(parContainer.Controls[i].GetType().Name + " : " + parContainer.Controls[i].Name);
                switch (parContainer.Controls[i].GetType().Name)
                {
                    case "RadioButton":
                        ((parContainer.Controls[i] as RadioButton)).Checked = false;
                        break;
                    case "CheckBox":
                        ((parContainer.Controls[i] as CheckBox)).Checked = false;
                        break;
                }
                if (parContainer.Controls[i].HasChildren)
                {
                    this.ClearControlValue(parContainer.Controls[i]);
                }
            }
        }

        public void SetAB_incremental_encoder(ABIEncdrAttributes abattri, string[] rename)
        {
            m_currABIEncdrAttributes = abattri;

            // The resolution box has a single item, so only a value of 2 selects it; any other
            // value leaves it unselected. Selecting it raises its handler, which increments change
            // and writes 2 back.
            if (abattri.Resolution_extension == 2)
            {
                this.comboBox_resolution_extension.SelectedIndex = 0;
            }

            // The combo index is the stored value itself, so with three items Service_voltage must
            // lie in -1..2. A new index raises the handler and increments change.
            this.comboBox_service_voltage.SelectedIndex = abattri.Service_voltage;
            // rename needs at least one element. A differing text raises TextChanged, which also
            // increments change.
            this.textBox_newname.Text = rename[0];//变更自定义名称
        }

        private void AB_incremental_encoder_Closing(object sender, FormClosingEventArgs e)
        {
            // Confirmation is asked only on Cancel with a counter that differs from Change;
            // answering No keeps the dialog open.
            if (this.DialogResult == DialogResult.Cancel && this.change != this.m_currABIEncdrAttributes.Change)
            {
                if (MessageBox.Show(HardResource.abandonChange, HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void comboBox_service_voltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.change++;
            this.m_currABIEncdrAttributes.Service_voltage = this.comboBox_service_voltage.SelectedIndex;
        }

        private void comboBox_resolution_extension_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.change++;
            this.m_currABIEncdrAttributes.Resolution_extension = 2;
        }

        private void textBox_newname_TextChanged(object sender, System.EventArgs e)
        {
            change++;
            // KeyPress blocks typed characters, so this catches text that arrives otherwise, such
            // as a paste.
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
                // The Text assignment above re-enters this handler, which finds nothing left to
                // filter and only increments change. The caret is clamped: with "ab.c" and the
                // caret at 4, the filtered "abc" has length 3, so the caret goes to 3.
                textBox.SelectionStart = (selectionStart > filteredText.Length) ?
                                        filteredText.Length : selectionStart;
                textBox.SelectionLength = selectionLength;

                // 显示提示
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

        /// <summary>
        /// 获取自定义名称
        /// </summary>
        public string Getcustname()
        {
            // An empty name falls back to the form's caption.
            if (this.textBox_newname.Text == "")
            {
                return this.Text;
            }
            else
            {
                return textBox_newname.Text;
            }
        }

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
            // A new ToolTip is made for each message and shown 50 pixels above the control for
            // 1500 ms.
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AB_incremental_encoder));
            this.button_cancel = new Button();
            this.button_ok = new Button();
            this.comboBox_service_voltage = new ComboBox();
            this.label_service_voltage = new Label();
            this.panel1 = new Panel();
            this.label_resolution_extension = new Label();
            this.label1 = new Label();
            this.textBox_newname = new TextBox();
            this.label3 = new Label();
            this.comboBox_resolution_extension = new ComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // comboBox_service_voltage
            // 
            this.comboBox_service_voltage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_service_voltage.FormattingEnabled = true;
            this.comboBox_service_voltage.Items.AddRange(new object[] {
            resources.GetString("comboBox_service_voltage.Items"),
            resources.GetString("comboBox_service_voltage.Items1"),
            resources.GetString("comboBox_service_voltage.Items2")});
            resources.ApplyResources(this.comboBox_service_voltage, "comboBox_service_voltage");
            this.comboBox_service_voltage.Name = "comboBox_service_voltage";
            this.comboBox_service_voltage.SelectedIndexChanged += new EventHandler(this.comboBox_service_voltage_SelectedIndexChanged);
            // 
            // label_service_voltage
            // 
            resources.ApplyResources(this.label_service_voltage, "label_service_voltage");
            this.label_service_voltage.Name = "label_service_voltage";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_resolution_extension);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox_newname);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.comboBox_resolution_extension);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.comboBox_service_voltage);
            this.panel1.Controls.Add(this.label_service_voltage);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label_resolution_extension
            // 
            resources.ApplyResources(this.label_resolution_extension, "label_resolution_extension");
            this.label_resolution_extension.Name = "label_resolution_extension";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox_newname
            // 
            resources.ApplyResources(this.textBox_newname, "textBox_newname");
            this.textBox_newname.Name = "textBox_newname";
            this.textBox_newname.TextChanged += new EventHandler(this.textBox_newname_TextChanged);
            this.textBox_newname.KeyPress += new KeyPressEventHandler(this.textBox_newname_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBox_resolution_extension
            // 
            this.comboBox_resolution_extension.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_resolution_extension, "comboBox_resolution_extension");
            this.comboBox_resolution_extension.FormattingEnabled = true;
            this.comboBox_resolution_extension.Items.AddRange(new object[] {
            resources.GetString("comboBox_resolution_extension.Items")});
            this.comboBox_resolution_extension.Name = "comboBox_resolution_extension";
            this.comboBox_resolution_extension.SelectedIndexChanged += new EventHandler(this.comboBox_resolution_extension_SelectedIndexChanged);
            // 
            // AB_incremental_encoder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "AB_incremental_encoder";
            this.ShowIcon = false;
            this.FormClosing += new FormClosingEventHandler(this.AB_incremental_encoder_Closing);
            this.Load += new EventHandler(this.AB_incremental_encoder_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        public interface IMyChildForm
        {
            void Foo();
        }
    }
}
