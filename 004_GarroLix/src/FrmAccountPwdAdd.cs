/*
 * Collects a new numeric password in a modal dialog. Both text boxes accept only digit and control
 * keystrokes, and a checkbox switches masking on and off. OK accepts only when the two trimmed
 * entries match and are exactly six characters long; it then stores the value and sets
 * DialogResult to OK, which closes the form. The caller reads the value through GetNewPassword,
 * which returns null unless OK succeeded.
 */
using System;
using System.Windows.Forms;

namespace GarroLix
{
    public partial class FrmAccountPwdAdd : Form
    {
        private string m_newPwd;
        private bool m_bToClose;
        public FrmAccountPwdAdd()
        {
            InitializeComponent();
        }
        public string GetNewPassword()
        {
            return m_newPwd;
        }
        private void FrmPwdReset_FormClosing(object sender, FormClosingEventArgs e)
        {

        }        
        private void FrmPwdReset_Load(object sender, EventArgs e)
        {

        }        
        private void chxkBx_showPwd_CheckedChanged(object sender, EventArgs e)
        {
            // '\0' turns masking off so the typed digits show; '*' masks both boxes again.
            if(this.chxkBx_showPwd.Checked)
            {
                txtbx_pwd.PasswordChar = '\0';                
                txtbx_pwdAgain.PasswordChar = '\0';                
            }

            else
            {
                txtbx_pwd.PasswordChar = '*';
                txtbx_pwdAgain.PasswordChar = '*';
            }
        }

        private void txtbx_pwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the key before it reaches the box. For example 'a' is
            // discarded, while '7' and backspace go through.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == (char)8)))
            {
                // Just ignore the not wanted keypresses.
                // We dont allow letters to be added.
                e.Handled = true;
            }
        }

        private void txtbx_pwdAgain_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == (char)8)))
            {
                // Just ignore the not wanted keypresses.
                // We dont allow letters to be added.
                e.Handled = true;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string totalpwd1 = txtbx_pwd.Text.Trim();
            string totalpwd2 = txtbx_pwdAgain.Text.Trim();
            // The mismatch check runs before the length check, so '12345' against '123456' reports
            // the mismatch rather than the length.
            if (totalpwd1 != totalpwd2)
            {
                MessageBox.Show(Properties.Resources.passwordDifferent);
                return;
            }      
            
            if(totalpwd1.Length != 6)
            {
                MessageBox.Show(Properties.Resources.passwordMustDigits6);
                return;
            }

            m_newPwd = totalpwd1;
            // The button's own DialogResult is None, so the form stays open after a failed check
            // and closes only when this line runs.
            DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
