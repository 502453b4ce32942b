/*
 * A dialog that edits one block of text in a rich text box, read and written through Content or
 * SetContent and closed by the OK or Cancel button's dialog result. Paste shortcuts are
 * intercepted so only plain text reaches the box.
 */
using System;
using System.Windows.Forms;

namespace DalvaZa
{
    public partial class DlgRecord : Form
    {
        public DlgRecord()
        {
            InitializeComponent();
            richTextBox1.KeyDown += RichTextBox1_KeyDown;
        }

        private void RichTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V and Shift+Insert are caught here; suppressing the key press stops the box's
            // own paste, which would keep formatting.
            if (e.Control)
                if (e.KeyCode == Keys.V)
                {
                    e.SuppressKeyPress = true;
                    DoPasteClearFormat();
                    return;
                }
            if (e.Shift)
                if (e.KeyCode == Keys.Insert)
                {
                    e.SuppressKeyPress = true;
                    DoPasteClearFormat();
                    return;
                }
        }

        private void DoPasteClearFormat()
        {
            IDataObject iData = Clipboard.GetDataObject();
            // If the clipboard holds an image, nothing is pasted, even when text is also offered.
            if (iData.GetDataPresent(DataFormats.Bitmap) || iData.GetDataPresent("PNG")) return;//阻止粘贴图片
            if (!iData.GetDataPresent(DataFormats.Text)) return;
            string szText = iData.GetData(DataFormats.Text).ToString();
            // Assigning SelectedText replaces the selection, or inserts at the caret when nothing
            // is selected.
            richTextBox1.SelectedText = szText;
        }

        public string Content 
        { 
            get { return richTextBox1.Text; }
            set { richTextBox1.Text = value; }  
           }
        
    public void SetContent(string str)
        {
            richTextBox1.Text = str;
        }

        private void DlgRecord_Load(object sender, EventArgs e)
        {
            this.ShowIcon = false;
        }
    }
}
