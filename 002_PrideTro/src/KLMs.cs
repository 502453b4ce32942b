/*
 * Dialog for choosing one of several four-IO configuration modes and a custom name. The parent
 * calls SetKLMs to pass in the attributes object and names, then shows the form. Picking a mode
 * writes its index into m_currKLMsAttributes and forces the four read-only combo boxes and a red
 * notice label to match that mode. Each edit raises the change counter. On a cancel close, that
 * counter is compared with the attributes' Change value to decide whether to ask before
 * discarding. The name box keeps five characters out, both when typed and when pasted.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DORROVAN;

namespace PrideTro
{
    public partial class KLMs : Form
    {
        /// <summary>
        /// Raised on every mode selection and every name-text change, including changes made by
        /// code such as SetKLMs and the filter in textBox_newname_TextChanged. KLMs_Closing
        /// compares it with m_currKLMsAttributes.Change.
        /// </summary>
        public int change = 0;
        public KLMsAttributes m_currKLMsAttributes;

        private Label label_notice = new Label();

        /// <summary>
        /// Characters the custom name may not contain. Used by KeyPress for typed keys and by
        /// TextChanged for pasted text.
        /// </summary>
        private readonly char[] forbiddenChars = new char[] { '.', '[', ']', '?', '$' };

        public KLMs()
        {
            InitializeComponent();
        }
        #region 窗体左上角的标题栏下的控件相关函数

        #region KLMs加载
        // 窗体加载
        private void KLMs_Load(object sender, EventArgs e)
        {
            // In run mode the whole panel, including OK, Cancel, name and mode controls, is
            // disabled so the settings can only be viewed.
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                this.panel1.Enabled = false;
            }
            else
            {
                this.panel1.Enabled = true;
            }
            // 添加提示标签
            label_notice.Location = new System.Drawing.Point(12, 222);
            label_notice.AutoSize = true;
            label_notice.BackColor = System.Drawing.Color.Red;
            // The notice label is added to the form rather than to panel1, so panel1.Enabled does
            // not grey it out.
            Controls.Add(label_notice);
            // Sets the four dependent boxes for indexes 0 to 4 the same way the
            // SelectedIndexChanged handler does. Any other index, including -1 when nothing is
            // selected, leaves them and the notice unchanged.
            switch (comboBox_four_IOs_configure.SelectedIndex)
            {
                case 0:
                    this.comboBox_Alarm1.SelectedIndex = 1;
                    this.comboBox_OSSD2_1.SelectedIndex = 1;
                    this.comboBox_OSSD2_2.SelectedIndex = 1;
                    this.comboBox_Alarm2.SelectedIndex = 1;
                    this.label_notice.Text = Properties.HardResource.allOut;
                    break;
                case 1:
                    this.comboBox_Alarm1.SelectedIndex = 0;
                    this.comboBox_OSSD2_1.SelectedIndex = 1;
                    this.comboBox_OSSD2_2.SelectedIndex = 1;
                    this.comboBox_Alarm2.SelectedIndex = 2;
                    this.label_notice.Text = Properties.HardResource.io1Alarm;
                    break;
                case 2:
                    this.comboBox_Alarm1.SelectedIndex = 2;
                    this.comboBox_OSSD2_1.SelectedIndex = 1;
                    this.comboBox_OSSD2_2.SelectedIndex = 1;
                    this.comboBox_Alarm2.SelectedIndex = 0;
                    this.label_notice.Text = Properties.HardResource.io4Alarm;
                    break;
                case 3:
                    this.comboBox_Alarm1.SelectedIndex = 0;
                    this.comboBox_OSSD2_1.SelectedIndex = 1;
                    this.comboBox_OSSD2_2.SelectedIndex = 1;
                    this.comboBox_Alarm2.SelectedIndex = 0;
                    this.label_notice.Text = Properties.HardResource.io1io4Alarm;
                    break;
                case 4:
                    this.comboBox_Alarm1.SelectedIndex = 1;
                    this.comboBox_OSSD2_1.SelectedIndex = 0;
                    this.comboBox_OSSD2_2.SelectedIndex = 0;
                    this.comboBox_Alarm2.SelectedIndex = 1;
                    this.label_notice.Text = Properties.HardResource.io2io3Ossd;
                    break;
                default:
                    break;
            }

            // The four boxes only display the outputs implied by the mode, so the user can never
            // edit them directly.
            this.comboBox_Alarm1.Enabled = false;
            this.comboBox_OSSD2_1.Enabled = false;
            this.comboBox_OSSD2_2.Enabled = false;
            this.comboBox_Alarm2.Enabled = false;
        }
        #endregion
        #region KLMs改变
        // 四组IO配置Select改变
        private void comboBox_four_IOs_configure_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.change++;

            // The new index is written straight into the shared attributes object.
            // m_currKLMsAttributes must therefore be assigned before any selection change, which
            // SetKLMs does.
            this.m_currKLMsAttributes.Four_IOs_configure = this.comboBox_four_IOs_configure.SelectedIndex;
            // Each mode is a fixed set of indices for the four boxes. For example, io2io3Ossd
            // gives Alarm1=1, OSSD2_1=0, OSSD2_2=0 and Alarm2=1, and io2Fault is the only mode
            // that selects index 2 in comboBox_OSSD2_2.
            switch ((DZSCfgWayType)this.comboBox_four_IOs_configure.SelectedIndex)
            {
                case DZSCfgWayType.allOut:
                    this.comboBox_Alarm1.SelectedIndex = 1;
                    this.comboBox_OSSD2_1.SelectedIndex = 1;
                    this.comboBox_OSSD2_2.SelectedIndex = 1;
                    this.comboBox_Alarm2.SelectedIndex = 1;
                    this.label_notice.Text = Properties.HardResource.allOut;
                    break;
                case DZSCfgWayType.io1Alarm:
                    this.comboBox_Alarm1.SelectedIndex = 0;
                    this.comboBox_OSSD2_1.SelectedIndex = 1;
                    this.comboBox_OSSD2_2.SelectedIndex = 1;
                    this.comboBox_Alarm2.SelectedIndex = 2;
                    this.label_notice.Text = Properties.HardResource.io1Alarm;
                    break;
                case DZSCfgWayType.io4Alarm:
                    this.comboBox_Alarm1.SelectedIndex = 2;
                    this.comboBox_OSSD2_1.SelectedIndex = 1;
                    this.comboBox_OSSD2_2.SelectedIndex = 1;
                    this.comboBox_Alarm2.SelectedIndex = 0;
                    this.label_notice.Text = Properties.HardResource.io4Alarm;
                    break;
                case DZSCfgWayType.io1io4Alarm:
                    this.comboBox_Alarm1.SelectedIndex = 0;
                    this.comboBox_OSSD2_1.SelectedIndex = 1;
                    this.comboBox_OSSD2_2.SelectedIndex = 1;
                    this.comboBox_Alarm2.SelectedIndex = 0;
                    this.label_notice.Text = Properties.HardResource.io1io4Alarm;
                    break;
                case DZSCfgWayType.io2io3Ossd:
                    this.comboBox_Alarm1.SelectedIndex = 1;
                    this.comboBox_OSSD2_1.SelectedIndex = 0;
                    this.comboBox_OSSD2_2.SelectedIndex = 0;
                    this.comboBox_Alarm2.SelectedIndex = 1;
                    this.label_notice.Text = Properties.HardResource.io2io3Ossd;
                    break;
                case DZSCfgWayType.io2Fault:
                    this.comboBox_Alarm1.SelectedIndex = 0;
                    this.comboBox_OSSD2_1.SelectedIndex = 0;
                    this.comboBox_OSSD2_2.SelectedIndex = 2;
                    this.comboBox_Alarm2.SelectedIndex = 0;
                    this.label_notice.Text = Properties.HardResource.io2Fault;
                    break;
                default:
                    break;
            }

            this.comboBox_Alarm1.Enabled = false;
            this.comboBox_OSSD2_1.Enabled = false;
            this.comboBox_OSSD2_2.Enabled = false;
            this.comboBox_Alarm2.Enabled = false;
        }
        #endregion
        #region 父窗体设置KLMs
        public void SetKLMs(KLMsAttributes KLMsattri, string[] rename)
        {
            // Assigned before the index is set because setting SelectedIndex to a different value
            // fires the handler that writes into this object. Setting the name text also fires
            // TextChanged, so both lines can raise change.
            this.m_currKLMsAttributes = KLMsattri;
            this.comboBox_four_IOs_configure.SelectedIndex = KLMsattri.Four_IOs_configure;
            // Only the first element of rename is used. An empty array throws here.
            this.textBox_newname.Text = rename[0];
        }
        #endregion
        #region 关闭KLMs事件
        // 关闭KLMs事件函数
        private void KLMs_Closing(object sender, FormClosingEventArgs e)
        {
            // Runs only when the dialog result is Cancel, from the Cancel button, the Escape key
            // through CancelButton, or the title-bar close on a modal form. Closing with OK is
            // never questioned.
            if (this.DialogResult == DialogResult.Cancel &&
                 this.change != this.m_currKLMsAttributes.Change)
            {
                if (MessageBox.Show(Properties.HardResource.abandonChange, Properties.HardResource.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    // Answering No keeps the form open with its current edits.
                    e.Cancel = true;
                    return;
                }
            }
        }
        #endregion

        #endregion
        #region 自定义名称
        private void textBox_newname_TextChanged(object sender, EventArgs e)
        {
            this.change++;

            if (sender is TextBox textbox)
            {
                if (ContainsForbiddenCharacters(textbox.Text))
                {
                    // The caret position is captured before Text is replaced, because assigning
                    // Text moves it.
                    int selectionStart = textbox.SelectionStart;
                    int selectionLength = textbox.SelectionLength;

                    // 过滤掉禁止的字符
                    string filteredText = new string(textbox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());
                    // This assignment raises TextChanged again and increments change a second
                    // time. The nested call finds no forbidden characters and stops.
                    textbox.Text = filteredText;

                    // 更新光标位置
                    textbox.SelectionStart = selectionStart > filteredText.Length ? filteredText.Length : selectionStart;
                    textbox.SelectionLength = selectionLength;
                    // 检测空值并弹出ToolTip提示
                    if (textbox.Text == string.Empty)
                    {
                        ShowErrorToolTip("自定义名称不能为空 ", textbox);
                        return;
                    }
                    // 弹出ToolTip提示
                    ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'", textbox);
                }
            }
        }

        public string Getcustname()
        {
            // An empty name falls back to the form's own title text.
            if (this.textBox_newname.Text == "")
            {
                return this.Text;
            }
            else
            {
                return this.textBox_newname.Text;
            }
        }

        // 判断输入是否包含禁止字符
        private bool ContainsForbiddenCharacters(string input)
        {
            // Null or empty input counts as having no forbidden characters.
            if (string.IsNullOrEmpty(input))
                return false;

            foreach (var forbiddenChar in forbiddenChars)
            {
                if (input.Contains(forbiddenChar))
                    return true;
            }

            return false;
        }

        // 通用ToolTip提示方法
        private void ShowErrorToolTip(string message, Control control)
        {
            // A new ToolTip is created on every call. The offsets place it 50 pixels above the
            // control's left edge for 1.5 seconds.
            ToolTip toolTip1 = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = "输入错误"
            };

            toolTip1.Show(
                message,
                control,
                0, // X偏移
                -50, // Y偏移（提示框出现在控件上方，Y值为负）
                1500 // 提示显示时长（1500毫秒）
            );
        }

        private void textBox_newname_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key as handled stops a typed forbidden character from reaching the box.
            // Pasted text does not go through KeyPress and is filtered in TextChanged instead.
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true;

                ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }
        #endregion
    }
}
