/*
 * A rename dialog that shows a fixed name in a label and an editable new name, which is read back
 * through NewName after OK. When IsElement is set, the characters . [ ] ? $ are kept out of the
 * name in two ways: KeyPress blocks them as they are typed, and TextChanged strips any that arrive
 * another way, such as by paste. Each case shows an error tooltip.
 */
using DalvaZa.Properties;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DalvaZa
{
    public partial class DlgRename : Form
    {

        public DlgRename()
        {
            InitializeComponent();
        }

        private void DlgRename_Load(object sender, EventArgs e)
        {
            this.ShowIcon = false;
        }

        public void SetContentToShow(string firmName, string usrDefName)
        {
            lbl_firmName.Text = firmName;
            textBox_newName.Text = usrDefName;
        }

        public string NewName
        {
            get
            {
                return textBox_newName.Text;
            }
            set
            {
                textBox_newName.Text = value;
            }
        }


        public bool IsElement { get; set; }

        /// <summary>
        /// The designer gives the OK button no DialogResult, so this handler sets it, which closes
        /// the modal dialog.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private readonly char[] forbiddenChars = ".[]?$".ToCharArray();

        private void textBox_newName_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                // Removing characters sets Text again and re-enters this handler, but the new text
                // has none of the characters, so the nested call does nothing.
                if (ContainsForbiddenCharacters(textBox.Text, IsElement)) //禁用当前应用层语法规则中禁用的字符，例如重定义变量时禁用“.”和所有括号
                {
                    int cursor = textBox.SelectionStart;
                    int length = textBox.SelectionLength;

                    string NameClampedInBan = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());
                    textBox.Text = NameClampedInBan;
                    // The caret stays where it was unless the text is now shorter than its
                    // position; for example, 'a.b' with the caret at 3 becomes 'ab' and the caret
                    // moves to 2.
                    if (cursor <= NameClampedInBan.Length)//不加这个判断的话，如果光标处在最后一个可删除字符之前无权限字符较多情况下删除（直至无必要的字符）并将文本修改为空文本，会报错（小于最小索引 0 <0）
                    {
                        textBox.SelectionStart = cursor;
                    }
                    else
                        textBox.SelectionStart = NameClampedInBan.Length;

                    textBox.SelectionLength = length;
                    if (textBox.Text == string.Empty)
                    {
                        ShowErrorToolTip(ResourceStringDefinition.keyinErrTip1, textBox);
                    }
                    else
                        ShowErrorToolTip(ResourceStringDefinition.keyinErrTip2 + ", '.'、'['、']'、'?'、'$'", textBox);
                }
            }
        }

        /// <summary>
        /// Only single typed keys reach this check; when it blocks one, the text never changes and
        /// TextChanged does not run.
        /// </summary>
        private void textBox_newName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!IsElement) return;
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true;
                ShowErrorToolTip($"{ResourceStringDefinition.keyinErrTip3}, '.'、'['、']'、'?'、'$'", sender as Control);
            }
        }

        private void ShowErrorToolTip(string message, Control control)
        {
            // A new ToolTip is created on every call and shown for 1.5 seconds.
            ToolTip toolTip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = ResourceStringDefinition.keyinErr
            };
            toolTip.Show(message, control, 0, -50, 1500); // pop-up appears 50 pixels above the specified location
        }


        /// <summary>
        /// The parameter hides the IsElement property; the only caller passes the property, so when
        /// it is false no character counts as forbidden.
        /// </summary>
        private bool ContainsForbiddenCharacters(string input, bool IsElement)
        {
            if (!IsElement) return false;
            if (string.IsNullOrEmpty(input))
                return false;

            foreach (var c in forbiddenChars)
            {
                if (input.Contains(c))
                    return true;
            }

            return false;
        }
    }
}
