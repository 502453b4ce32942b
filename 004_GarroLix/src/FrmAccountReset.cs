/*
 * Collects a new six-digit password for the super account and sends it through requestForUsrLog,
 * closing with OK only when the handler returns 1. SetResetPwdCondition fills the two read-only
 * boxes before the form is shown. Unlike a password change, no old password is asked for.
 */
using System;
using System.Windows.Forms;

namespace GarroLix
{
    /// <summary>
    /// Resets the super account's password on the controller. The main module's serial number and
    /// the count of resets done so far are shown; the new password goes to the main window through
    /// requestForUsrLog as RESETPWD "super#newPassword".
    /// </summary>
    public partial class FrmAccountReset : Form
    {
        public delegate int RequestForUserLog(UsrOperationType operationType, string usrInfo);
        public event RequestForUserLog requestForUsrLog;

        public FrmAccountReset()
        {
            InitializeComponent();
        }

        public void SetResetPwdCondition(string sSNMainModule, int nResetCount)
        {
            this.txtbx_sn.Text = sSNMainModule;
            this.txtbx_resetCount.Text = nResetCount.ToString();
        }

        private void chxkBx_showPwd_CheckedChanged(object sender, EventArgs e)
        {
            char c = this.chxkBx_showPwd.Checked ? '\0' : '*';
            this.txtbx_pwd.PasswordChar = c;
            this.txtbx_pwdAgain.PasswordChar = c;
        }

        /// <summary>
        /// Shared by both password boxes: only digits and control keys get through, and MaxLength
        /// caps each box at six.
        /// </summary>
        private void txtbx_pwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string pwd1 = this.txtbx_pwd.Text.Trim();
            string pwd2 = this.txtbx_pwdAgain.Text.Trim();
            if (pwd1 != pwd2)
            {
                MessageBox.Show(Properties.Resources.passwordDifferent);
                return;
            }
            // The mismatch check comes first, so only a matching pair of exactly six characters
            // reaches the handler.
            if (pwd1.Length != 6)
            {
                MessageBox.Show(Properties.Resources.passwordMustDigits6);
                return;
            }
            // For 654321 the handler receives RESETPWD and "super#654321". Any return other than 1
            // leaves the dialog open for another try.
            if (requestForUsrLog != null && requestForUsrLog(UsrOperationType.RESETPWD, "super#" + pwd1) == 1)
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
