/*
 * Sets up the super account's add/delete dialog for its single sub-account. The caller must call
 * SetSubUserInfo before the form loads, because Load builds the list and button states from it.
 * Each add or delete goes through requestForUsrLog, and the local name and password change only
 * when that handler returns 1.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarroLix
{
    /// <summary>
    /// The super account manages its one sub-account, admin1: add it with a password chosen in
    /// FrmAccountPwdAdd (ADDADMIN "admin1#password") or delete it (DELADMIN "admin1#password").
    /// Requests go to the main window through requestForUsrLog.
    /// </summary>
    public partial class FrmAccountMngr : Form
    {
        public delegate int RequestForUserLog(UsrOperationType operationType, string usrInfo);
        public event RequestForUserLog requestForUsrLog;
        private readonly ComponentResourceManager m_res = new ComponentResourceManager(typeof(FrmAccountMngr));

        private const string SUB_USER = "admin1";
        /// <summary>
        /// An empty name means no sub-account exists; RefreshSubUser relies on this.
        /// </summary>
        private string m_subUsrName = "";
        private string m_subUsrPwd = "";
        private string m_currUsrName = "";
        private string m_currUsrPwd = "";

        public FrmAccountMngr()
        {
            InitializeComponent();
        }

        public void SetSubUserInfo(string sName, string sPwd)
        {
            m_subUsrName = sName;
            m_subUsrPwd = sPwd;
        }

        public void SetCurrUserInfo(string sName, string sPwd)
        {
            m_currUsrName = sName;
            m_currUsrPwd = sPwd;
        }

        private void FrmAccountMngr_Load(object sender, EventArgs e)
        {
            RefreshSubUser();
        }

        private void RefreshSubUser()
        {
            this.lstbx_subUsers.Items.Clear();
            if (m_subUsrName != "")
            {
                this.lstbx_subUsers.Items.Add(m_subUsrName);
            }
            // Exactly one of add and delete is enabled, so delete is never offered for an empty
            // name.
            this.btn_add.Enabled = (m_subUsrName == "");
            this.btn_delete.Enabled = (m_subUsrName != "");
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            using (FrmAccountPwdAdd dlg = new FrmAccountPwdAdd())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string pwd = dlg.GetNewPassword();
                // Nothing is sent when the password is null or no handler is attached. Any result
                // other than 1 leaves the list unchanged.
                if (pwd != null && requestForUsrLog != null && requestForUsrLog(UsrOperationType.ADDADMIN, SUB_USER + "#" + pwd) == 1)
                {
                    m_subUsrName = SUB_USER;
                    m_subUsrPwd = pwd;
                    RefreshSubUser();
                }
            }
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(m_res.GetString("msg_deleteConfirm") + m_subUsrName, this.Text, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // Sends the pair from SetSubUserInfo or from the last successful add, so both must
            // still match the device account.
            if (requestForUsrLog != null && requestForUsrLog(UsrOperationType.DELADMIN, m_subUsrName + "#" + m_subUsrPwd) == 1)
            {
                m_subUsrName = "";
                m_subUsrPwd = "";
                RefreshSubUser();
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Setting DialogResult ends the modal loop and closes the form.
            DialogResult = DialogResult.OK;
        }
    }
}
