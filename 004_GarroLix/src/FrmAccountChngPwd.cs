/*
 * Collects a new six-digit password for one account, checks it locally, and passes it to whoever
 * handles requestForUsrLog. The dialog closes with OK only when that handler returns 1. SetParas
 * must run before the form loads, because Load reads m_bLogon and closes a form shown without it.
 * The old-password box is enabled only while the selected account is the current one, and btn_ok
 * uses that enabled state to decide whether to check the old password.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarroLix
{
    /// <summary>
    /// Changes the password of the logged-on super account or of its sub-account admin1. The
    /// request goes to the main window through requestForUsrLog as CHANGEPWD "account#newPassword".
    /// </summary>
    public partial class FrmAccountChngPwd : Form
    {
        public delegate int RequestForUserLog(UsrOperationType operationType, string usrInfo);
        public event RequestForUserLog requestForUsrLog;
        private readonly ComponentResourceManager m_res = new ComponentResourceManager(typeof(FrmAccountChngPwd));

        private bool m_bLogon;
        private string m_currUser = "";
        private string m_currPwd = "";

        public FrmAccountChngPwd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The current account is listed first; admin1 is listed too when the super account is on
        /// and the sub-account exists. The old password is asked for the current account only.
        /// </summary>
        public void SetParas(bool bLogon, string sCurrUser, string sCurrPwd, bool bSubUsrExists)
        {
            m_bLogon = bLogon;
            m_currUser = sCurrUser;
            m_currPwd = sCurrPwd;
            this.comb_account.Items.Clear();
            this.comb_account.Items.Add(sCurrUser);
            if (sCurrUser == "super" && bSubUsrExists)
            {
                this.comb_account.Items.Add("admin1");
            }
            // After Clear the index is -1, so selecting 0 raises SelectedIndexChanged and enables
            // the old-password box for the current account.
            this.comb_account.SelectedIndex = 0;
        }

        private void FrmAccountChngPwd_Load(object sender, EventArgs e)
        {
            if (!m_bLogon)
            {
                MessageBox.Show(Properties.Resources.logFirst);
                this.Close();
            }
        }

        private void comb_account_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtbx_oldPwd.Enabled = (this.comb_account.Text == m_currUser);
        }

        private void chxkBx_showPwd_CheckedChanged(object sender, EventArgs e)
        {
            // '\0' turns masking off so the typed digits are shown; '*' masks all three boxes
            // again.
            char c = this.chxkBx_showPwd.Checked ? '\0' : '*';
            this.txtbx_oldPwd.PasswordChar = c;
            this.txtbx_pwd.PasswordChar = c;
            this.txtbx_pwdAgain.PasswordChar = c;
        }

        private void txtbx_pwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Drops every typed key that is neither a digit nor a control key such as Backspace,
            // so passwords typed here are digits only.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (this.txtbx_oldPwd.Enabled && this.txtbx_oldPwd.Text.Trim() != m_currPwd)
            {
                MessageBox.Show(m_res.GetString("msg_oldPwdWrong"));
                return;
            }
            string pwd1 = this.txtbx_pwd.Text.Trim();
            string pwd2 = this.txtbx_pwdAgain.Text.Trim();
            // Equality is checked before length, so "12345" against "123456" reports a mismatch,
            // not a short password.
            if (pwd1 != pwd2)
            {
                MessageBox.Show(Properties.Resources.passwordDifferent);
                return;
            }
            if (pwd1.Length != 6)
            {
                MessageBox.Show(Properties.Resources.passwordMustDigits6);
                return;
            }
            // For admin1 with 123456 the handler receives CHANGEPWD and "admin1#123456". Only a
            // return of 1 sets OK and closes the dialog; any other value leaves it open, and with
            // no handler nothing happens.
            if (requestForUsrLog != null && requestForUsrLog(UsrOperationType.CHANGEPWD, this.comb_account.Text + "#" + pwd1) == 1)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
