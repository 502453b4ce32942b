/*
 * The constructor offers two default accounts, and SetForceLogon can lock the choice before the
 * dialog is shown. Only digits can be typed, the length is checked before any request is sent, and
 * a failed request keeps the dialog open with a message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarroLix
{
    /// <summary>
    /// Logon dialog. The account and its six-digit password go to the main window through
    /// requestForUsrLog as LOGON "account#password"; the dialog closes when that returns 1.
    /// </summary>
    public partial class FrmAccount : Form
    {
        /// <summary>
        /// Only a result of 1 counts as a successful logon.
        /// </summary>
        public delegate int RequestForUserLog(UsrOperationType operationType, string usrInfo);
        public event RequestForUserLog requestForUsrLog;
        private readonly ComponentResourceManager m_res = new ComponentResourceManager(typeof(FrmAccount));

        public FrmAccount()
        {
            InitializeComponent();
            // The first account is selected so the box never starts empty.
            this.comb_account.Items.AddRange(new object[] { "super", "admin1" });
            this.comb_account.SelectedIndex = 0;
        }

        /// <summary>
        /// A non-empty account name is preselected and cannot be changed, as when a job needs
        /// the super account.
        /// </summary>
        public void SetForceLogon(string sUsr)
        {
            if (sUsr == "")
            {
                return;
            }
            // An unlisted name is added first so that it can be selected.
            if (!this.comb_account.Items.Contains(sUsr))
            {
                this.comb_account.Items.Add(sUsr);
            }
            this.comb_account.SelectedItem = sUsr;
            this.comb_account.Enabled = false;
        }

        private void chxkBx_showPwd_CheckedChanged(object sender, EventArgs e)
        {
            this.txtbx_pwd.PasswordChar = this.chxkBx_showPwd.Checked ? '\0' : '*';
        }

        private void txtbx_pwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and control keys such as Backspace pass; any other typed character is
            // dropped.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string pwd = this.txtbx_pwd.Text.Trim();
            // MaxLength caps entry at six characters, so this check mainly rejects short entries.
            if (pwd.Length != 6)
            {
                MessageBox.Show(Properties.Resources.passwordMustDigits6);
                return;
            }
            // With no subscriber, the click does nothing and the dialog stays open.
            if (requestForUsrLog == null)
            {
                return;
            }
            // The request text is the account, '#', then the password, for example admin1#123456.
            if (requestForUsrLog(UsrOperationType.LOGON, this.comb_account.Text + "#" + pwd) == 1)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(m_res.GetString("msg_logonFailed"));
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
