/*
 * Handles the main form's account operations and its fault-log display. An account request from
 * the FrmAccount dialog reaches DealUserLog, which pauses the background online and state-query
 * threads. For some operations it first waits for commandMode to reach 2. It then issues the
 * command through SendCmd_userAuthorization, which sets commandMode and passes the request to
 * cpuConfig. Next it pumps the message loop until m_bEnd_Task_usrAuthorities or
 * m_nErrCode_usrAuthorities is set elsewhere, and finally resumes background polling according to
 * the selected tab and ConnectMode. Login state lives in m_currUserName, m_currPassword, m_bLogon
 * and m_lstSubUsrs, and SwitchLogStatus mirrors it in the menu. The fault-log query waits on
 * m_bEnd_oneTask and then renders either the single current error or the history groups in
 * _errorLogDict, ordered by SortLists.
 */
using System;
using System.Collections.Generic;
using System.Media;
using System.Windows.Forms;
using DORROVAN;

namespace GarroLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// True only when the current name is exactly "super" and the stored password is non-empty;
        /// m_bLogon is not checked. After a logout SwitchLogStatus(false) sets the name to
        /// "operator" and the password to "", so this returns false.
        /// </summary>
        public bool IsSuperLogon()
        {
            if(m_currUserName == "super" && m_currPassword != "")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Resumes background traffic after an account request gives up early. If the state-query
        /// tab is selected, the state-query thread is restarted. Otherwise ConnectMode 1 only turns
        /// heartingFlag back on, and any other mode switches the online thread back to monitoring.
        /// DealUserLog and DoErrorLogQueryTask repeat this same three-way choice inline.
        /// </summary>
        private void RestoreBackgroundAfterUserLog()
        {
            if (this.tbCtrl_Main.SelectedTab == this.tbCtrl_Main.TabPages["tbPg_stateQuery"])
            {
                this.SwitchStateQueryThreadFromIdleToQueryForOutter();
            }
            else if (this.cpuConfig.ConnectMode == 1)
            {
                this.heartingFlag = true;
            }
            else
            {
                this.SwitchOnlineThreadFromIdleToMonitorForNotOnlineFunc();
            }
        }

        /// <summary>
        /// Shows FrmAccount modally after passing sUsr to SetForceLogon, with its requestForUsrLog
        /// event bound to DealUserLog. Every request the dialog raises therefore runs DealUserLog
        /// while the dialog is still open. ShowDialog blocks until the dialog closes, after which
        /// it is disposed.
        /// </summary>
        public void DoUserLogon(string sUsr = "")
        {
            FrmAccount frmAccount = new FrmAccount();
            frmAccount.SetForceLogon(sUsr);
            frmAccount.requestForUsrLog += new FrmAccount.RequestForUserLog(DealUserLog);
            frmAccount.ShowDialog();
            frmAccount.Dispose();
        }

        /// <summary>
        /// 处理FrmAccount发起的账户操作请求
        /// </summary>
        /// <param name="operationType">账户操作类型</param>
        /// <param name="usrInfo">账户信息:
        /// LOGON：登入：账户名#账户密码
        /// LOGOUT：退出登录：空字符串
        /// CHANGEPWD：修改密码：账户名#账户密码
        /// RESETPWD：重置密码器密码：账户名#账户密码
        /// DELADMIN：删除账户：账户名#密码
        /// ADDADMIN：增加子账户：账户名#密码
        /// READPWDRESWTCOUNTER：读取密码重置器计数：..可选.字段
        /// </param>
        /// <returns></returns>
        public int DealUserLog(UsrOperationType operationType, string usrInfo)
        {
            // Clears the completion flag and error code before anything is sent, so the wait loops
            // below react only to the reply to this request. Both fields are set outside this
            // method while the reply is processed.
            this.m_bEnd_Task_usrAuthorities = false;
            this.m_nErrCode_usrAuthorities = 0;

            // Return codes: -1 means nothing was sent (malformed usrInfo, an unhandled type, or
            // commandMode not reaching 2 in time). 0 means a command was sent but no clean
            // completion came within the timeout. 1 means success, and LOGON can also return -2
            // further down.
            int nRt = -1;
            string[] paras = null;
            DateTime timeout_general = new DateTime();

            if (operationType == UsrOperationType.LOGON)
            {
                // usrInfo must split into exactly two parts on '#'. For example "admin1#1234"
                // gives ["admin1","1234"], while "a#b#c" or a string without '#' returns -1 before
                // any thread is paused. A password containing '#' can therefore never pass.
                paras = usrInfo.Split('#');
                if (2 != paras.Length)
                {
                    return nRt;
                }
                this.SwitchOnlineThreadToIdleForNotOnlineFunc();
                this.SwitchStateQueryThreadToIdleForOutter();
                // Waits up to 500 ms for commandMode to become 2 after the threads were told to go
                // idle. Application.DoEvents keeps the UI thread processing messages while it
                // spins.
                timeout_general = DateTime.Now.AddMilliseconds(500);
                while ((DateTime.Now < timeout_general) && (2 != this.commandMode))
                {
                    Application.DoEvents();
                }
                // If the idle mode is not reached, background polling is resumed and -1 is
                // returned without sending the logon command.
                if (2 != this.commandMode)
                {
                    this.RestoreBackgroundAfterUserLog();
                    return nRt;
                }

                // Records the account being tried before the reply arrives; m_currUserName and
                // m_currPassword change only after success.
                this.m_accountToLogon = paras[0];
                this.SendCmd_userAuthorization(operationType, paras[0], paras[1]);

                timeout_general = DateTime.Now.AddMilliseconds(10000);
                // Waits up to 10 s and stops early when the task ends or any non-zero error code
                // appears. Success needs both the end flag set and the code still 0, so a reported
                // error or a timeout yields 0.
                while ((DateTime.Now < timeout_general) && (!this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities))
                {
                    Application.DoEvents();
                }
                if (this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities)
                {
                    nRt = 1;
                    // Credentials are kept in memory only after success. SwitchLogStatus(true)
                    // then sets m_bLogon and updates the menu for this name, which the super-user
                    // block below relies on.
                    this.m_currUserName = paras[0];
                    this.m_currPassword = paras[1];
                    this.SwitchLogStatus(true);
                }
                else
                {
                    nRt = 0;
                }
            }
            else if (operationType == UsrOperationType.LOGOUT)
            {
                // Logout accepts only an empty usrInfo; any other text returns -1 with no thread
                // touched.
                if (!(usrInfo == string.Empty))
                {
                    return nRt;
                }
                this.SwitchOnlineThreadToIdleForNotOnlineFunc();
                this.SwitchStateQueryThreadToIdleForOutter();
                timeout_general = DateTime.Now.AddMilliseconds(500);
                while ((DateTime.Now < timeout_general) && (2 != this.commandMode))
                {
                    Application.DoEvents();
                }
                if (2 != this.commandMode)
                {
                    this.RestoreBackgroundAfterUserLog();
                    return nRt;
                }
                // Sends empty name and password; SendCmd_userAuthorization gives LOGOUT its own
                // fixed last argument, where the other write commands pass 0.
                this.SendCmd_userAuthorization(operationType, "", "");

                timeout_general = DateTime.Now.AddMilliseconds(10000);
                while ((DateTime.Now < timeout_general) && (!this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities))
                {
                    Application.DoEvents();
                }
                if (this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities)
                {
                    nRt = 1;
                    this.SwitchLogStatus(false);
                    // Logout reports the outcome in a message box on both paths, unlike LOGON,
                    // which shows nothing here.
                    MessageBox.Show(Properties.Resources.logOut);
                }
                else
                {
                    nRt = 0;
                    MessageBox.Show(Properties.Resources.logOutFail);
                }
            }
            else if (operationType == UsrOperationType.CHANGEPWD)
            {
                paras = usrInfo.Split('#');
                if (2 != paras.Length)
                {
                    return nRt;
                }
                // Unlike LOGON, LOGOUT and RESETPWD, this branch pauses the threads and sends
                // immediately, with no wait for commandMode 2. The DELADMIN/ADDADMIN and
                // READPWDRESWTCOUNTER branches behave the same way.
                this.SwitchOnlineThreadToIdleForNotOnlineFunc();
                this.SwitchStateQueryThreadToIdleForOutter();
                this.SendCmd_userAuthorization(operationType, paras[0], paras[1]);

                timeout_general = DateTime.Now.AddMilliseconds(10000);
                while ((DateTime.Now < timeout_general) && (!this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities))
                {
                    Application.DoEvents();
                }
                if (this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities)
                {
                    nRt = 1;
                    // Changing super's own password ends the session through
                    // SwitchLogStatus(false), which clears the stored credentials and the sub-user
                    // cache, so super must log in again.
                    if (paras[0] == "super")
                    {
                        this.SwitchLogStatus(false);
                        MessageBox.Show(Properties.Resources.superPasswordSucess);
                    }
                    else
                    {
                        // For any other account, a cached entry with the same name is replaced by
                        // one carrying the new password, which moves it to the end of
                        // m_lstSubUsrs. If the name is not cached, only the message is shown.
                        int index = this.m_lstSubUsrs.FindIndex(t => t.UsrName == paras[0]);
                        if (index >= 0)
                        {
                            //修改管理员密码成功，同步修改查询结果中对应密码的正确性
                            this.m_lstSubUsrs.RemoveAt(index);
                            this.m_lstSubUsrs.Add(new UserAccount(paras[0], paras[1]));
                        }
                        MessageBox.Show(Properties.Resources.adminPasswordSucess);
                    }
                }
                else
                {
                    nRt = 0;
                }
            }
            else if (operationType == UsrOperationType.RESETPWD)
            {
                paras = usrInfo.Split('#');
                if (2 != paras.Length)
                {
                    return nRt;
                }
                // RESETPWD follows the LOGON pattern: pause, wait up to 500 ms for commandMode 2,
                // and return -1 without sending if that mode is not reached.
                this.SwitchOnlineThreadToIdleForNotOnlineFunc();
                this.SwitchStateQueryThreadToIdleForOutter();
                timeout_general = DateTime.Now.AddMilliseconds(500);
                while ((DateTime.Now < timeout_general) && (2 != this.commandMode))
                {
                    Application.DoEvents();
                }
                if (2 != this.commandMode)
                {
                    this.RestoreBackgroundAfterUserLog();
                    return nRt;
                }
                this.SendCmd_userAuthorization(operationType, paras[0], paras[1]);

                timeout_general = DateTime.Now.AddMilliseconds(10000);
                while ((DateTime.Now < timeout_general) && (!this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities))
                {
                    Application.DoEvents();
                }
                if (this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities)
                {
                    nRt = 1;
                    MessageBox.Show(Properties.Resources.rePawordSucess);
                }
                else
                {
                    nRt = 0;
                }
            }
            else if (operationType == UsrOperationType.DELADMIN || operationType == UsrOperationType.ADDADMIN)
            {
                paras = usrInfo.Split('#');
                if (2 != paras.Length)
                {
                    return nRt;
                }
                this.SwitchOnlineThreadToIdleForNotOnlineFunc();
                this.SwitchStateQueryThreadToIdleForOutter();
                // DELADMIN and ADDADMIN share one command path; SendCmd_userAuthorization gives
                // both, together with CHANGEPWD, commandMode 18.
                this.SendCmd_userAuthorization(operationType, paras[0], paras[1]);

                timeout_general = DateTime.Now.AddMilliseconds(10000);
                while ((DateTime.Now < timeout_general) && (!this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities))
                {
                    Application.DoEvents();
                }
                if (this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities)
                {
                    nRt = 1;
                    // On success DELADMIN empties the whole cache, not only the named account.
                    // ADDADMIN appends without checking whether the name is already present.
                    if (operationType == UsrOperationType.DELADMIN)
                    {
                        this.m_lstSubUsrs.Clear();
                    }
                    if (operationType == UsrOperationType.ADDADMIN)
                    {
                        this.m_lstSubUsrs.Add(new UserAccount(paras[0], paras[1]));
                    }
                }
                else
                {
                    nRt = 0;
                }
            }
            else if (operationType == UsrOperationType.READPWDRESWTCOUNTER)
            {
                // usrInfo is ignored here. The counter value stays wherever the reply handling
                // stores it, and this method reports only 1 or 0.
                this.SwitchOnlineThreadToIdleForNotOnlineFunc();
                this.SwitchStateQueryThreadToIdleForOutter();
                this.SendCmd_userAuthorization(operationType, "", "");

                timeout_general = DateTime.Now.AddMilliseconds(10000);
                while ((DateTime.Now < timeout_general) && (!this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities))
                {
                    Application.DoEvents();
                }
                if (this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities)
                {
                    nRt = 1;
                }
                else
                {
                    nRt = 0;
                }
            }
            else
            {
                // Any other type, including READADMIN and READCURRUSR, returns -1 before any
                // thread is paused; those reads go through QuerySubAccountInfo instead.
                return nRt;
            }

            // Clears the reply state again so QuerySubAccountInfo below and the next request start
            // from a clean flag and code.
            this.m_bEnd_Task_usrAuthorities = false;
            this.m_nErrCode_usrAuthorities = 0;

            if (operationType == UsrOperationType.LOGON)
            {
                // Runs only after a successful logon as "super". m_bLogon was just set by
                // SwitchLogStatus(true), so the admin1 account is then read back. The 100 ms sleep
                // blocks the UI thread before that query.
                if (1 == nRt && this.m_currUserName == "super")
                {
                    if (this.m_bLogon == true)
                    {
                        //目前登录状态为super用户，并且登录管理员账户成功
                        //查询admin1账户状态
                        System.Threading.Thread.Sleep(100);
                        string adminInfo = this.QuerySubAccountInfo(UsrOperationType.READADMIN);
                        string[] adminInfoArray = adminInfo.Split('#');
                        // QuerySubAccountInfo returns "" on failure, which splits into one element
                        // and lands here, as does any reply naming an account other than "admin1".
                        // The super logon itself has already succeeded, so the session stays
                        // logged in even though -2 is returned and the common restore below is
                        // skipped.
                        if (adminInfoArray.Length != 2
                            || adminInfoArray[0] != "admin1")
                        {//若管理员账户信息查询失败
                            if (this.tbCtrl_Main.SelectedTab == this.tbCtrl_Main.TabPages["tbPg_stateQuery"])
                            {
                                this.SwitchStateQueryThreadFromIdleToQueryForOutter();
                                //解决此处发生异常后，没有切换回状态查询时，导致后续状态查询失效
                                System.Threading.Thread.Sleep(100);
                            }
                            else
                            {//由主动访问状态切换至监控
                                if (this.cpuConfig.ConnectMode == 1)
                                {//USB连接方式
                                    this.heartingFlag = true;
                                }
                                else
                                {
                                    this.SwitchOnlineThreadFromIdleToMonitorForNotOnlineFunc();
                                }
                            }
                            ErrorLog.Log("管理员账户信息查询结果异常");
                            return -2;
                        }
                        else
                        {
                            // admin1 is cached only when its password is non-empty; IsSubUsrExists
                            // then reports true.
                            if (adminInfoArray[1] != "")
                            {
                                UserAccount adminUser = new UserAccount(adminInfoArray[0], adminInfoArray[1]);
                                this.m_lstSubUsrs.Add(adminUser);
                            }
                        }
                    }
                }
            }

            // Common exit for every request that got past validation: polling resumes the same way
            // as in RestoreBackgroundAfterUserLog.
            if (this.tbCtrl_Main.SelectedTab == this.tbCtrl_Main.TabPages["tbPg_stateQuery"])
            {
                this.SwitchStateQueryThreadFromIdleToQueryForOutter();
            }
            else
            {//由主动访问状态切换至监控
                if (this.cpuConfig.ConnectMode == 1)
                {//USB连接方式
                    this.heartingFlag = true;
                }
                else
                {
                    this.SwitchOnlineThreadFromIdleToMonitorForNotOnlineFunc();
                }
            }
            return nRt;
        }

        /// <summary>
        /// 向Serial Task发出用户账户类操作相关任务
        /// </summary>
        /// <param name="operType">账户操作类型</param>
        /// <param name="usrName">用户名。LOGIN时和ADD ADMIN</param>
        /// <param name="pwd">账户密码</param>
        /// <returns></returns>
        public bool SendCmd_userAuthorization(UsrOperationType operType, string usrName, string pwd)
        {
            // Every handled type clears heartingFlag, sets a commandMode code specific to the
            // operation, and hands the request to cpuConfig. Write operations call WriteUserAuth
            // with the type as an int. Read operations first set MasterCmdSerialNumber and then
            // call ReadUsrAuthoritiesConfig. The return value is true as soon as the request is
            // handed over, not when the device answers; an unhandled type returns false and leaves
            // all state unchanged.
            if (operType == UsrOperationType.LOGON)
            {
                this.heartingFlag = false;
                this.commandMode = 12;
                this.cpuConfig.WriteUserAuth((int)operType, usrName, pwd, 0);
                return true;
            }
            else if (operType == UsrOperationType.LOGOUT)
            {
                this.heartingFlag = false;
                this.commandMode = 13;
                this.cpuConfig.WriteUserAuth((int)operType, usrName, pwd, 0xFAFBFCFD);
                return true;
            }
            else if (operType == UsrOperationType.CHANGEPWD || operType == UsrOperationType.DELADMIN || operType == UsrOperationType.ADDADMIN)
            {
                this.heartingFlag = false;
                this.commandMode = 18;
                this.cpuConfig.WriteUserAuth((int)operType, usrName, pwd, 0);
                return true;
            }
            else if (operType == UsrOperationType.RESETPWD)
            {///重置密码器密码
                this.heartingFlag = false;
                this.commandMode = 19;
                this.cpuConfig.WriteUserAuth((int)operType, usrName, pwd, 0);
                return true;
            }
            else if (operType == UsrOperationType.READADMIN)
            {///读取管理员账户
                this.heartingFlag = false;
                this.commandMode = 20;
                // Each read type uses its own command serial number (601, 610, 620), set before
                // the read is started. DoErrorLogQuery also uses 601 for its history read.
                this.cpuConfig.MasterCmdSerialNumber = 601;
                this.cpuConfig.ReadUsrAuthoritiesConfig((int)operType);
                return true;
            }
            else if (operType == UsrOperationType.READPWDRESWTCOUNTER)
            {///读取密码器计数
                this.heartingFlag = false;
                this.commandMode = 21;
                this.cpuConfig.MasterCmdSerialNumber = 610;
                this.cpuConfig.ReadUsrAuthoritiesConfig((int)operType);
                return true;
            }
            else if (operType == UsrOperationType.READCURRUSR)
            {///读取当前用户
                this.heartingFlag = false;
                this.commandMode = 22;
                this.cpuConfig.MasterCmdSerialNumber = 620;
                this.cpuConfig.ReadUsrAuthoritiesConfig((int)operType);
                return true;
            }
            return false;
        }

        /// <summary>
        /// On logon, m_bLogon is set. Menu text and the modify-password and manage items change
        /// only for "admin1" or "super"; any other name leaves them as they were. For every name,
        /// logon and reset-password are disabled and logout is enabled.
        /// </summary>
        public void SwitchLogStatus(bool bLogon)
        {
            if (bLogon)
            {
                this.m_bLogon = true;
                if (this.m_currUserName == "admin1")
                {
                    this.tlspmenuitem_user.Text = Properties.Resources.administrator;
                    this.tsmi_modifyPwd.Enabled = false;
                    this.tsmi_manage.Enabled = false;
                }
                else if (this.m_currUserName == "super")
                {
                    this.tlspmenuitem_user.Text = Properties.Resources.suAdministrator;
                    this.tsmi_modifyPwd.Enabled = true;
                    this.tsmi_manage.Enabled = true;
                }

                this.tsmi_logon.Enabled = false;
                this.tsmi_resetPwd.Enabled = false;
                this.tsmi_logout.Enabled = true;
            }
            else
            {///登出时的UI更改操作
                // Logout returns to the "operator" identity with an empty password. It also clears
                // the sub-user cache and the pending account name, so IsSuperLogon, IsSubUsrExists
                // and GetAuthTypeOfInterfaceParasRW all fall back to their non-logged-in results.
                this.m_currUserName = "operator";
                this.m_currPassword = "";
                this.m_bLogon = false;
                this.m_lstSubUsrs.Clear();
                this.m_accountToLogon = "";

                this.tlspmenuitem_user.Text = Properties.Resources.operator1;
                this.tsmi_logon.Enabled = true;
                this.tsmi_modifyPwd.Enabled = false;
                this.tsmi_resetPwd.Enabled = true;
                this.tsmi_manage.Enabled = false;
                this.tsmi_logout.Enabled = false;
            }
        }

        /// <summary>
        /// Sends a read command, waits up to 10 s, and on clean completion returns
        /// cpuConfig.UsrAuth as "Account#UsrPassword". Otherwise it returns an empty string. It
        /// neither pauses the background threads nor waits for commandMode 2; in this file it runs
        /// from DealUserLog while those threads are still paused. The flags are reset both before
        /// and after the wait.
        /// </summary>
        public string QuerySubAccountInfo(UsrOperationType operationType)
        {
            this.m_bEnd_Task_usrAuthorities = false;
            this.m_nErrCode_usrAuthorities = 0;
            string strResutOfQuery = "";
            this.SendCmd_userAuthorization(operationType, "", "");
            DateTime timeout_PIP_Serial = DateTime.Now.AddMilliseconds(10000);
            while ((DateTime.Now < timeout_PIP_Serial) && (!this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities))
            {
                //等待PIP获取账户子账户信息
                Application.DoEvents();
            }
            if (this.m_bEnd_Task_usrAuthorities && 0 == this.m_nErrCode_usrAuthorities)
            {
                //结果保存到cpuconfig中
                strResutOfQuery = this.cpuConfig.UsrAuth.Account + "#" + this.cpuConfig.UsrAuth.UsrPassword;
            }
            this.m_bEnd_Task_usrAuthorities = false;
            this.m_nErrCode_usrAuthorities = 0;
            return strResutOfQuery;
        }

        public bool IsSubUsrExists()
        {
            // Reports whether any sub-account is cached. The cache is filled only by a successful
            // super logon that reads admin1, or by ADDADMIN.
            if (this.m_lstSubUsrs.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Routes reply handling for the three read types to the matching cpuConfig handler. Any
        /// other type sets nErrType to 5012 and still returns true.
        /// </summary>
        public bool UsrAuthQueryHandle(UsrOperationType operType, out int nErrType)
        {
            if (operType == UsrOperationType.READADMIN)
            {
                return this.cpuConfig.UsrAuthAdminInfoQueryHandle(out nErrType);
            }
            else if (operType == UsrOperationType.READPWDRESWTCOUNTER)
            {
                return this.cpuConfig.UsrAuthPwdResetCounterQueryHandle(out nErrType);
            }
            else if (operType == UsrOperationType.READCURRUSR)
            {
                return this.cpuConfig.CurrentUserQueryHandle(out nErrType);
            }
            nErrType = 5012;
            return true;
        }

        /// <summary>
        /// Returns 0 only while logged in as "super" or "admin1" with a non-empty stored password;
        /// every other state, including logged out, returns 1.
        /// </summary>
        public int GetAuthTypeOfInterfaceParasRW()
        {
            if (this.m_bLogon)
            {/// super用户、admin1用户且有密码
                if (this.m_currUserName == "super" || this.m_currUserName == "admin1")
                {
                    if (this.m_currPassword != "")
                    {///interface读取、写入操作的UsrAuthType
                        return 0;
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Maps local user names to codes: operator 0, admin1 1, super 2. Any unknown name also
        /// maps to 0, which makes it indistinguishable from operator.
        /// </summary>
        public int GetUserCodeInLC(string sUsrName)
        {
            if (sUsrName == "operator")
            {
                return 0;
            }
            else if (sUsrName == "admin1")
            {
                return 1;
            }
            else if (sUsrName == "super")
            {
                return 2;
            }
            return 0;
        }

        public bool HaveAuth_configWrite(int nUsrTypeCodeFromLC, string sUsrNameFromUC)
        {
            // Write permission needs a non-zero device-side code that equals the code of the local
            // name. For example (2,"super") gives true, (1,"super") gives false and (0,"operator")
            // gives false. Any unknown name maps to 0, so it never passes.
            if (0 == nUsrTypeCodeFromLC || GetUserCodeInLC(sUsrNameFromUC) != nUsrTypeCodeFromLC)
            {
                return false;
            }
            return true;
        }

        public void QueryMainModule()
        {
            // Starts the system-information query with commandMode 24 and serial number 2, and
            // returns without waiting. DoErrorLogQueryTask waits for m_bEnd_oneTask after calling
            // this.
            this.heartingFlag = false;
            this.commandMode = 24;
            this.cpuConfig.MasterCmdSerialNumber = 2;
            this.cpuConfig.QuerySystemInfo();
        }

        /// <summary>
        /// 查询故障日志触发函数（读取日志操作的发起）
        /// </summary>
        /// <param name="isHistory"></param>
        /// <returns></returns>
        public bool DoErrorLogQueryTask(bool isHistory)
        {
            // Runs one fault-log query end to end. It pauses the background threads, clears the
            // grid, starts QueryMainModule, and waits up to 25 s for m_bEnd_oneTask. It then
            // renders the result, resumes polling, re-enables buttons and shows a message. The
            // return value is true only when the task ended with error code 0.
            this.SwitchOnlineThreadToIdleForNotOnlineFunc();
            this.SwitchStateQueryThreadToIdleForOutter();

            if (this.dgv_showFltLogInFLQ != null)
            {
                dgv_showFltLogInFLQ.Rows.Clear();
            }
            // m_isHistory records which kind of query is running, and the button for the other
            // kind is disabled for the duration.
            this.CleardgvInfo();
            this.m_nErrorCode_oneTask = 0;
            this.m_bEnd_oneTask = false;
            if (isHistory)
            {
                this.m_isHistory = true;
                this.tlspbtn_queryCurr.Enabled = false;
            }
            else
            {
                this.m_isHistory = false;
                this.tlspbtn_queryHisty.Enabled = false;
            }
            QueryMainModule();
            // Unlike the account waits, this loop stops early only on m_bEnd_oneTask; a non-zero
            // m_nErrorCode_oneTask alone does not end the wait.
            DateTime dt = DateTime.Now.AddMilliseconds(25000);   // 25 seconds
            // condition 1: time expired , add 'DateTime.Now < dt' to make sure the main program will exit the loop soon.
            // condition 2: task not finished
            while (DateTime.Now < dt && !this.m_bEnd_oneTask)
            {
                Application.DoEvents();
            }

            bool isSucc = false;
            String info = String.Empty;
            if (this.m_bEnd_oneTask && 0 == this.m_nErrorCode_oneTask)
            {
                // The grid is filled before background polling resumes.
                this.UpdateUI_ErrorLogQuery();

                if (this.tbCtrl_Main.SelectedTab == this.tbCtrl_Main.TabPages["tbPg_stateQuery"])
                {
                    this.SwitchStateQueryThreadFromIdleToQueryForOutter();
                }
                else
                {//由主动访问状态切换至监控
                    if (this.cpuConfig.ConnectMode == 1)
                    {//USB连接方式
                        this.heartingFlag = true;
                    }
                    else
                    {
                        this.SwitchOnlineThreadFromIdleToMonitorForNotOnlineFunc();
                    }
                }
                this.m_bEnd_oneTask = false;
                this.m_nErrorCode_oneTask = 0;
                info = Properties.Resources.QueryComplete;
                isSucc = true;
            }
            else
            {
                if (this.tbCtrl_Main.SelectedTab == this.tbCtrl_Main.TabPages["tbPg_stateQuery"])
                {
                    this.SwitchStateQueryThreadFromIdleToQueryForOutter();
                }
                else
                {//由主动访问状态切换至监控
                    if (this.cpuConfig.ConnectMode == 1)
                    {//USB连接方式
                        this.heartingFlag = true;
                    }
                    else
                    {
                        this.SwitchOnlineThreadFromIdleToMonitorForNotOnlineFunc();
                    }
                }

                // The error code is copied before the fields are reset so the message can still be
                // built. A timeout that leaves the code at 0 produces no text, and so no message
                // box.
                int errorCode = this.m_nErrorCode_oneTask;
                this.m_bEnd_oneTask = false;
                this.m_nErrorCode_oneTask = 0;
                if (errorCode > 0)
                {
                    info = GetTransferStatusString(errorCode);
                }


                isSucc = false;
            }
            // The disabled button is re-enabled only when commandMode is at least 2; otherwise
            // both query buttons stay as they are.
            if (commandMode >= 2)
            {
                if (isHistory)
                {
                    this.tlspbtn_queryCurr.Enabled = true;
                }
                else
                {
                    this.tlspbtn_queryHisty.Enabled = true;
                }
            }

            // A message appears on success (QueryComplete) or when a positive error code was
            // reported. A plain timeout stays silent.
            if (info != string.Empty)
            {
                MessageBox.Show(info, Properties.Resources.faultQuery, MessageBoxButtons.OK);
            }

            return isSucc;
        }

        /// <summary>
        /// 准备故障日志查询（发起CPUConfig读取链表操作）
        /// </summary>
        /// <param name="isqueryhistory"></param>
        public void DoErrorLogQuery(bool isqueryhistory)
        {
            // Prepares the history containers, reusing existing instances by clearing them. It
            // then sets commandMode 23 and starts the read in cpuConfig. A history read fetches
            // the error-log head with serial 601; a current read initialises the segment state
            // with 3 and reads it with serial 603. Nothing here waits for the result.
            if (_errorLogDict == null)
            {
                _errorLogDict = new Dictionary<int, List<byte[]>>();
            }
            else
            {
                _errorLogDict.Clear();
            }

            if (m_errorGroupindex == null)
            {
                m_errorGroupindex = new List<int>();
            }
            else
            {
                m_errorGroupindex.Clear();
            }

            //Reset the error log read for Cpu read.
            this.heartingFlag = false;
            this.commandMode = 23;

            cpuConfig.InitialLogError((isqueryhistory));
            if (isqueryhistory)
            {
                cpuConfig.MasterCmdSerialNumber = 601;
                cpuConfig.ReadErrorLogHead();
            }
            else
            {
                cpuConfig.MasterCmdSerialNumber = 603;
                cpuConfig.InitialSegState(3);
                cpuConfig.ReadSegmentState();
            }
        }

        /// <summary>
        /// 将错误组序号按特定排序（排序需求未知 优先级：当前链 > 其他组de历史链 > idle链）
        /// </summary>
        /// <param name="currentGroupIndex"></param>
        /// <param name="nm_errorGroupindex"></param>
        public void SortLists(int currentGroupIndex, ref List<int> nm_errorGroupindex)
        {
            // Orders group indices so currentGroupIndex comes first, then indices above it in
            // descending order, then indices below it in descending order. For example, with
            // current 3, [1,5,3,2,4] becomes [3,5,4,2,1]. The result is a new list assigned to the
            // ref parameter, so the caller's variable ends up pointing at a different list object
            // than it passed in.
            if (nm_errorGroupindex == null)
                throw new ArgumentNullException("nm_errorGroupindex");

            int[] sortedSourceArray = nm_errorGroupindex.ToArray();

            Array.Sort(sortedSourceArray, (x, y) =>
            {
                // 如果两个数都是currentGroupIndex，则保持它们的相对顺序不变
                if (x == currentGroupIndex && y == currentGroupIndex)
                    return 0;
                // 如果x是currentGroupIndex，则x应该排在前面
                if (x == currentGroupIndex)
                    return -1;
                // 如果y是currentGroupIndex，则y应该排在前面
                if (y == currentGroupIndex)
                    return 1;
                // Whether each value lies below the current index picks its block: when x and y
                // fall on different sides, the one above the current index sorts first.
                bool isXSmaller = x < currentGroupIndex;
                bool isYSmaller = y < currentGroupIndex;

                // 一个小于currentGroupIndex、另一个大于currentGroupIndex时，大于的排在前面
                if (isXSmaller != isYSmaller)
                {
                    return isXSmaller ? 1 : -1;
                }

                // 如果其他情况，则按照降序排列
                return y.CompareTo(x);
            });

            // 更新nm_errorGroupindex以反映新的顺序
            nm_errorGroupindex = new List<int>(sortedSourceArray);
        }

        /// <summary>
        /// 更新UI故障日志的展示
        /// </summary>
        public void UpdateUI_ErrorLogQuery()
        {

            // In current mode, a single row is shown from ProcessSingleGroupsLog only when
            // CurSysState is 1, and both group labels are set to "-"; otherwise the grid stays
            // empty. In history mode the stored group indices are sorted around CurGroupIndex_Use
            // and rendered. The current-group label is set even when there are no history groups.
            DataGridView dgv = dgv_showFltLogInFLQ;
            dgv.Rows.Clear();

            if (!cpuConfig.ErrorLog.IsQueryHistory)
            {
                int li_GroupIndex = cpuConfig.ErrorLog.CurGroupIndex_Use;
                CleardgvInfo();
                if (cpuConfig.ErrorLog.CurSysState == 1)
                {
                    ProcessSingleGroupsLog(dgv);

                    this.lbl_group_fld_val.Text = @"-";
                    this.toolStripLabel_currGroupVal.Text = @"-";
                }
            }
            else
            {
                if (this._errorLogDict != null && this._errorLogDict.Count > 0)
                {
                    int li_GroupIndex = cpuConfig.ErrorLog.CurGroupIndex_Use;
                    SortLists(li_GroupIndex, ref this.m_errorGroupindex);
                    ProcessGroupsLog(dgv, this.m_errorGroupindex);
                }
                this.toolStripLabel_currGroupVal.Text = cpuConfig.ErrorLog.CurGroupIndex_Use.ToString();
            }
        }

        /// <summary>
        /// Collects the positions whose byte is exactly 1; any other non-zero value does not count.
        /// For example {0,1,2,1} gives [1,3].
        /// </summary>
        public List<int> ErrorCount(byte[] state)
        {
            List<int> errList = new List<int>();
            for (int i = 0; i < state.Length; i++)
            {
                if (state[i] == 1)
                {
                    errList.Add(i);
                }
            }
            return errList;
        }


        /// <summary>
        /// Walks the groups in the given order and looks each up in _errorLogDict; a missing group
        /// yields null and is skipped. Inside a group, records are read from last to first. Each
        /// record holds a timestamp in bytes 0 to 3 and sixteen slot flags in bytes 5 to 20, so
        /// Array.Copy throws for a record shorter than 21 bytes. It also holds one error-code byte
        /// per slot at ERROR_CODE_OFFSET plus the slot number.
        /// </summary>
        public void ProcessGroupsLog(DataGridView dgv, List<int> nm_errorGroupindex)
        {
            for (int i = 0; i < nm_errorGroupindex.Count; i++)
            {
                bool isNew;
                _errorLogDict.TryGetValue(nm_errorGroupindex[i], out List<byte[]> grouplogs);
                if (grouplogs != null && grouplogs.Count >= 0)
                {
                    for (int j = grouplogs.Count - 1; j >= 0; j--)
                    {
                        List<int> errList = new List<int>();

                        byte[] slot_state = new byte[16];

                        Array.Copy(grouplogs[j], 5, slot_state, 0, 16);

                        // to get all the index flags set to 1
                        errList = ErrorCount(slot_state); // do this for any group

                        if (errList.Count != 0)
                        {
                            // Scans every slot from 0 up to and including the highest flagged
                            // slot, and emits a row for each slot whose error-code byte is
                            // non-zero, whatever that slot's own flag is. For example, flags at
                            // slots 2 and 5 make slots 0 through 5 eligible.
                            for (int l = 0; l < errList[errList.Count - 1] + 1; l++)
                            {
                                if (grouplogs[j][ERROR_CODE_OFFSET + l] != 0)
                                {
                                    int errCd = grouplogs[j][ERROR_CODE_OFFSET + l];

                                    string ComponentType, tolSubCode;

                                    // m_errorDict entries are read by position: element 1 is the
                                    // component type and element 2 the sub-code here, and
                                    // BuildLogRow1 takes the name from element 0. An unknown code
                                    // gets single spaces.
                                    if (m_errorDict.ContainsKey(errCd))
                                    {
                                        ComponentType = m_errorDict[errCd][1];
                                        tolSubCode = m_errorDict[errCd][2];
                                    }
                                    else
                                    {
                                        ComponentType = " ";
                                        tolSubCode = " ";
                                    }

                                    DataGridViewRow row;
                                    byte[] timestmp;


                                    // Rows from the group equal to CurGroupIndex_Use pass false,
                                    // so BuildLogRow1 shows them with the current-log icon; every
                                    // other group shows the history icon.
                                    if (cpuConfig.ErrorLog.CurGroupIndex_Use == nm_errorGroupindex[i])
                                    {
                                        isNew = false;
                                    }
                                    else
                                    {
                                        isNew = true;
                                    }
                                    timestmp = new byte[4] { grouplogs[j][0], grouplogs[j][1], grouplogs[j][2], grouplogs[j][3] };
                                    DataGridViewTextBoxCell curTime = new DataGridViewTextBoxCell();
                                    curTime.Value = DateTime.Now.ToString();
                                    row = BuildLogRow1(ComponentType, isNew, timestmp, l, errCd, nm_errorGroupindex[i], tolSubCode);
                                    dgv.Rows.Add(row);

                                }
                            }
                        }
                    }
                }
            }
        }

        public void ProcessSingleGroupsLog(DataGridView dgv)
        {
            DataGridViewRow row = null;

            // Builds exactly one row from the current error code, passing CurErrorModel where
            // BuildLogRow1 would take the slot number, with the current (non-history) flag.
            int errCd = cpuConfig.ErrorLog.CurErrorCode;

            string ComponentType, tolSubCode;
            if (m_errorDict.ContainsKey(errCd))
            {
                ComponentType = m_errorDict[errCd][1];
                tolSubCode = m_errorDict[errCd][2];
            }
            else
            {
                ComponentType = " ";
                tolSubCode = " ";
            }
            DataGridViewTextBoxCell curTime = new DataGridViewTextBoxCell();
            curTime.Value = DateTime.Now.ToString();
            row = BuildSingleLogRow(ComponentType, false, cpuConfig.ErrorLog.CurErrorModel, errCd, tolSubCode);
            dgv.Rows.Add(row);
        }

        private DataGridViewRow BuildLogRow1(string type, bool isHistory, byte[] timestmp, int icount, int errcode, int useGroup, string tolSubCode)
        {
            // Cells are added positionally, so this order of nine cells is what lines them up with
            // the grid's columns: severity icon, current/history icon, device timestamp, local PC
            // time, local group, sub-code, component name, use group, error code.
            DataGridViewRow row = new DataGridViewRow();

            DataGridViewImageCell waningType = new DataGridViewImageCell();
            // The unrecoverable icon is chosen only when type equals the unrecoverable resource
            // text. Anything else, including the " " used for unknown codes, shows the recoverable
            // icon.
            if (type == Properties.Resources.unrecoverable)
            {
                waningType.Value = Properties.Resources.warning_unrecoverable;
            }
            else
            {
                waningType.Value = Properties.Resources.warning_recoverable;
            }
            row.Cells.Add(waningType);

            DataGridViewImageCell timingType = new DataGridViewImageCell();
            if (!isHistory)
            {
                timingType.Value = Properties.Resources.errorlog_current;
                timingType.Tag = Properties.Resources.currentLog;
            }
            else
            {
                timingType.Value = Properties.Resources.errorlog_history;
                timingType.Tag = Properties.Resources.historyLog;
            }
            row.Cells.Add(timingType);

            DataGridViewTextBoxCell erTime = new DataGridViewTextBoxCell();
            // BitConverter reads the four bytes in the machine's byte order, which is
            // little-endian on usual Windows hardware, so {0x10,0,0,0} gives 16. A zero or
            // negative result is shown as "0".
            int time = BitConverter.ToInt32(timestmp, 0); //reverse order for data
            if (time > 0)
            {
                erTime.Value = time.ToString();
            }
            else
            {
                erTime.Value = "0";
            }
            row.Cells.Add(erTime);

            DataGridViewTextBoxCell curTime = new DataGridViewTextBoxCell();
            curTime.Value = DateTime.Now.ToString(); ;
            row.Cells.Add(curTime);

            DataGridViewTextBoxCell localgroup = new DataGridViewTextBoxCell();
            // For model numbers containing "MC12", slots 0 and 1 both display as "0" and any
            // higher slot n displays as n-1, so slot 3 shows "2". Other models show the slot
            // number unchanged.
            if (cpuConfig.SystemInfoForQuery.ModelNumber.Contains("MC12"))
            {
                if (icount == 0 || icount == 1)
                {
                    localgroup.Value = @"0";
                }
                else
                {
                    localgroup.Value = (icount - 1).ToString();
                }
            }
            else
            {
                localgroup.Value = icount.ToString();
            }
            row.Cells.Add(localgroup);

            DataGridViewTextBoxCell tolSubSysAlrmCode = new DataGridViewTextBoxCell();
            tolSubSysAlrmCode.Value = tolSubCode;
            row.Cells.Add(tolSubSysAlrmCode);

            DataGridViewTextBoxCell componentName = new DataGridViewTextBoxCell();
            if (m_errorDict.ContainsKey(errcode))
            {
            componentName.Value = m_errorDict[errcode][0];
            }
            else
            {
                componentName.Value = @" ";
            }
            row.Cells.Add(componentName);

            DataGridViewTextBoxCell usegroup = new DataGridViewTextBoxCell();
            usegroup.Value = useGroup.ToString();
            row.Cells.Add(usegroup);

            DataGridViewTextBoxCell errorcode = new DataGridViewTextBoxCell();
            errorcode.Value = errcode.ToString();
            row.Cells.Add(errorcode);

            return row;
        }

        private DataGridViewRow BuildLogRow(string type, bool isHistory, byte[] timestmp, int icount, int errcode, int useGroup)
        {
            // Builds the same row as BuildLogRow1 except that the sub-code cell is left out,
            // giving eight cells, so it fits a grid one column narrower.
            DataGridViewRow row = new DataGridViewRow();

            DataGridViewImageCell waningType = new DataGridViewImageCell();
            if (type == Properties.Resources.unrecoverable)
            {
                waningType.Value = Properties.Resources.warning_unrecoverable;
            }
            else
            {
                waningType.Value = Properties.Resources.warning_recoverable;
            }
            row.Cells.Add(waningType);

            DataGridViewImageCell timingType = new DataGridViewImageCell();
            if (!isHistory)
            {
                timingType.Value = Properties.Resources.errorlog_current;
                timingType.Tag = Properties.Resources.currentLog;
            }
            else
            {
                timingType.Value = Properties.Resources.errorlog_history;
                timingType.Tag = Properties.Resources.historyLog;
            }
            row.Cells.Add(timingType);

            DataGridViewTextBoxCell erTime = new DataGridViewTextBoxCell();
            int time = BitConverter.ToInt32(timestmp, 0); //reverse order for data
            if (time > 0)
            {
                erTime.Value = time.ToString();
            }
            else
            {
                erTime.Value = "0";
            }
            row.Cells.Add(erTime);

            DataGridViewTextBoxCell curTime = new DataGridViewTextBoxCell();
            curTime.Value = DateTime.Now.ToString(); ;
            row.Cells.Add(curTime);

            DataGridViewTextBoxCell localgroup = new DataGridViewTextBoxCell();
            if (cpuConfig.SystemInfoForQuery.ModelNumber.Contains("MC12"))
            {
                if (icount == 0 || icount == 1)
                {
                    localgroup.Value = @"0";
                }
                else
                {
                    localgroup.Value = (icount - 1).ToString();
                }
            }
            else
            {
                localgroup.Value = icount.ToString();
            }
            row.Cells.Add(localgroup);

            DataGridViewTextBoxCell componentName = new DataGridViewTextBoxCell();
            if (m_errorDict.ContainsKey(errcode))
            {
            componentName.Value = m_errorDict[errcode][0];
            }
            else
            {
                componentName.Value = @" ";
            }
            row.Cells.Add(componentName);

            DataGridViewTextBoxCell usegroup = new DataGridViewTextBoxCell();
            usegroup.Value = useGroup.ToString();
            row.Cells.Add(usegroup);

            DataGridViewTextBoxCell errorcode = new DataGridViewTextBoxCell();
            errorcode.Value = errcode.ToString();
            row.Cells.Add(errorcode);

            return row;
        }
    }
}
