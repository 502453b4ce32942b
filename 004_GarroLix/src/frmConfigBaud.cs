/*
 * A WinForms dialog for editing a device's per-interface communication settings: the USB baud
 * selection, RS485 baud, address and heartbeat, CAN baud and address, and the TCP heartbeat with
 * IP address, subnet mask and gateway. All values live in one SystemIndependentConfig object that
 * the caller supplies before the form loads. On Load the Update*UI methods copy that object into
 * the controls, and the control handlers then write every edit straight back into it. The read and
 * write buttons never talk to the device themselves. They raise cmdSndrEvent or netSndEvent, the
 * subscriber performs the exchange against the shared object, and a successful read refreshes the
 * controls afterwards.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DORROVAN;

namespace GarroLix
{
    /// <summary>
    /// The fields below are filled by the caller's setters and by the control handlers. The public
    /// Update*UI and EnableEdit_* methods can also be called from outside after a read.
    /// </summary>
    public class frmConfigBaud : Form
    {
        /// <summary>
        /// The handler receives ReadConfig or WriteConfig as nCmdType and one of the InterfaceType*
        /// constants. It must return ECM_OK on success; any other return value is shown to the user
        /// as the error code.
        /// </summary>
        public delegate int SendCmdValueHandler(object sender,int nCmdType,int nInterfaceType);
        public event SendCmdValueHandler  cmdSndrEvent;
        /// <summary>
        /// Raised with ReadNetPara or WriteNetPara, and only after the matching TCP config command
        /// has already returned ECM_OK.
        /// </summary>
        public delegate int SendNetHandler(object sender,int nCmdType);
        public event SendNetHandler       netSndEvent;

        /// <summary>
        /// This object is shared state. Every TextChanged, CheckedChanged and SelectedIndexChanged
        /// handler mutates it in place, and the event subscriber reads or fills it during device
        /// commands. Replacing it through SetSystemIndependentConfig after Load leaves the controls
        /// showing the old values until an Update*UI call runs.
        /// </summary>
        private SystemIndependentConfig m_systemIndependentConfig = new SystemIndependentConfig();
        private int m_nConMode;
        private int m_nCommandMode;
        /// <summary>
        /// Compared against PrivilegedUser in SetBtnEnable and UpdateHeartUI to decide whether the
        /// write buttons are enabled.
        /// </summary>
        private int m_nAuthType = 1;
        /// <summary>
        /// Holds the value parsed from the USB combo text, not the index;
        /// comb_usb_SelectedIndexChanged keeps it current.
        /// </summary>
        private int bandrate;
        private int m_nModeType;
        private string m_nsoftversion;
        /// <summary>
        /// When this differs from m_nModeType, SetGroupBEnable resets both heartbeat settings to
        /// off with a value of 50.
        /// </summary>
        private int SaveModeType;
        /// <summary>
        /// When true, IsMoreMain rejects any RS485 baud index below 4. That blocks both an RS485
        /// write and closing the form.
        /// </summary>
        private bool MultiMainFlag = false;
        /// <summary>
        /// Every edit handler increments this counter, including when Update*UI methods set
        /// controls during Load. Load copies it into changeout at its end, so a caller can detect
        /// user edits made after loading by comparing Change() with ChangeOut().
        /// </summary>
        public int change = 0;
        public int changeout = 0;
 

        /// <summary>
        /// Holds the four dotted parts of each address as strings. Each octet TextChanged handler
        /// replaces one slot and rebuilds the full dotted string into the config. UpdateNetUI
        /// replaces these defaults with the split config strings.
        /// </summary>
        private string[] m_ipAddr    = {"192","168","5","6"};
        private string[] m_subNetMask = { "255", "255", "255", "0" };
        private string[] m_netGate   = { "192", "168", "0", "1" };

        /// <summary>
        /// These strings are set by settcpold and compared with the config after a TCP write to
        /// decide whether the device address changed. While they are empty, any written address
        /// counts as changed.
        /// </summary>
        private string oldip="";
        private string oldmask="";
        private string oldgate="";
        /// <summary>
        /// Holds -1 until setseold is called, so the USB write compares the selected rate against
        /// -1 rather than a real previous rate.
        /// </summary>
        private int oldusb = -1;

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpBx_TCP;
        private Label label45;
        private Label label46;
        private TextBox tbGateM4;
        private Label label47;
        private TextBox tbGateM3;
        private TextBox tbGateM2;
        private TextBox tbGateM1;
        private Label label35;
        private Label label36;
        private Label label37;
        private TextBox tbSubNetMaskM4;
        private TextBox tbIPM4;
        private Label label40;
        private Label label41;
        private TextBox tbSubNetMaskM3;
        private TextBox tbIPM3;
        private TextBox tbSubNetMaskM2;
        private Label label42;
        private Label label43;
        private TextBox tbIPM2;
        private TextBox tbSubNetMaskM1;
        private Label label44;
        private TextBox tbIPM1;
        private Label label8;
        private CheckBox cb_TCPEnable;
        private Button btn_tcpWrite;
        private NumericUpDown NumUD_TCP;
        private Button btn_tcpEdit;
        private Button btn_tcpRead;
        private Label label9;
        private GroupBox grpbx_USB;
        private Label label1;
        private ComboBox comb_usb;
        private Button btn_okandwrite;
        private Button btn_edit;
        private Button btn_read;
        private GroupBox grpbx_CAN;
        private Button btn_canEdit;
        private ComboBox comb_can;
        private Button btn_canread;
        private Button btn_canwrite;
        private Label label4;
        private Label label5;
        private TextBox tb_can;
        private Label label7;
        private GroupBox grpBx_rs485;
        private Panel panel1;
        private NumericUpDown NumUD_RS485;
        private Label label3;
        private Label label13;
        private CheckBox cb_rs485Enable;
        private Label label2;
        private Label label6;
        private ComboBox comb_rs485;
        private TextBox tb_rs485;
        private Label label17;
        private Label label16;
        private Button btn_rs485Edit;
        private Button btn_rs485read;
        private Button btn_rs485write;
        private Button button_ok;
        private Label label21;


        /// <summary>
        /// Only builds the controls. The config, auth, command mode, mode type and version setters
        /// must run before the form is shown, because Load consumes them.
        /// </summary>
        public frmConfigBaud()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns the running edit counter. ChangeOut returns the snapshot taken at the end of
        /// Load.
        /// </summary>
        public int Change()
        {
            return change;
        }
        public int ChangeOut()
        {
            return changeout;
        }
        /// <summary>
        /// Returns the same instance the handlers mutate, so the caller sees edits without any copy
        /// step.
        /// </summary>
        public SystemIndependentConfig GetSystemIndependentConfig()
        {
            return m_systemIndependentConfig;
        }
        public void SetSystemIndependentConfig(SystemIndependentConfig sysIndpndntCfg)
        {
            m_systemIndependentConfig = sysIndpndntCfg;
        }

        /// <summary>
        /// Must be set before Load; changing it later has no effect until SetBtnEnable or
        /// UpdateHeartUI runs again.
        /// </summary>
        public void SetAuth(int nAuthType)
        {
            m_nAuthType = nAuthType;
        }
        /// <summary>
        /// Stored here and passed to UpdateHeartUI during Load.
        /// </summary>
        public void SetSfwrVesion(string nsoftversion)
        { 
            m_nsoftversion=nsoftversion;
        }
        /// <summary>
        /// Order matters here. The Update*UI calls fire the control handlers and increment change.
        /// UpdateHeartUI then sets heartbeat enablement, and SetBtnEnable runs after it so that
        /// enablement is overridden for the command mode. SetGroupBEnable may reset the heartbeats
        /// last. The snapshot into changeout comes after all of these, so their programmatic edits
        /// are not counted as user changes.
        /// </summary>
        private void frmConfigBaud_Load(object sender, EventArgs e)
        {
            UpdateUSBUI();
            UpdateRS485UI();
            UpdateCANUI();
            UpdateTCPUI();
            UpdateNetUI();
            UpdateHeartUI(m_nsoftversion);
            SetBtnEnable(m_nCommandMode);
            SetGroupBEnable(m_nModeType, SaveModeType);
            changeout = change;
        }

        /// <summary>
        /// Read only by SetBtnEnable during Load.
        /// </summary>
        public void SetCmdModeHere(int nCmdMode)
        {
            m_nCommandMode = nCmdMode;
        }
        /// <summary>
        /// Decides which success message and close behaviour the USB and TCP write handlers use.
        /// </summary>
        public void SetConModeHere(int nConMode)
        {
            m_nConMode = nConMode;
        }
        public void SetMultiMain(bool MultiFlag)
        {
            MultiMainFlag = MultiFlag;
        }
        /// <summary>
        /// Read by SetGroupBEnable during Load. A value of 1 selects the RS485 layout, and any
        /// other value selects the CAN layout.
        /// </summary>
        public void SetModeType(int nModeType, int nSaveModeType)
        {
            m_nModeType = nModeType;
            SaveModeType = nSaveModeType;
        }
        /// <summary>
        /// Three outcomes are possible. For the template command, or a command whose enum value
        /// lies between CMD_Camera and CMD_PollImage inclusive, while the graph is in edit mode:
        /// the groups and read buttons are enabled, and the USB, RS485 and CAN write buttons are
        /// enabled only for a privileged user. The same commands outside edit mode disable
        /// everything. Any other command leaves the groups enabled but disables every read, write
        /// and edit button. The TCP read, write and edit buttons are only switched in that last
        /// branch.
        /// </summary>
        private void SetBtnEnable(int nCmdMode)
        {
            // btn_edit starts disabled in every case; only a successful USB read enables it.
            btn_edit.Enabled = false;

            // This range test depends on the declaration order of ENCommand members between
            // CMD_Camera and CMD_PollImage.
            if ((nCmdMode== (int)ENCommand.CMD_Template) || ((nCmdMode >= (int)ENCommand.CMD_Camera) && (nCmdMode <= (int)ENCommand.CMD_PollImage)))
            {
                if (BGGraph.s_mode == GraphMode.MODE_EDIT)
                {
                    grpBx_TCP.Enabled = true;
                    grpbx_USB.Enabled = true;
                    grpbx_CAN.Enabled = true;
                    grpBx_rs485.Enabled = true;
                    panel1.Enabled = true;
                    btn_read.Enabled = true;
                    btn_rs485read.Enabled = true;
                    btn_canread.Enabled = true;

                    if (m_nAuthType == (int)APIConstDefinition.PrivilegedUser)
                    {
                        btn_okandwrite.Enabled = true;
                        btn_rs485write.Enabled = true;
                        btn_canwrite.Enabled = true;
                    }
                    else
                    {
                        btn_okandwrite.Enabled = false;
                        btn_rs485write.Enabled = false;
                        btn_canwrite.Enabled = false;
                    }
                    button_ok.Enabled = true;
                }
                else
                {
                    btn_read.Enabled = false;
                    btn_rs485read.Enabled = false;
                    btn_canread.Enabled = false;
                    btn_okandwrite.Enabled = false;
                    btn_rs485write.Enabled = false;
                    btn_canwrite.Enabled = false;
                    grpBx_TCP.Enabled = false;
                    grpbx_USB.Enabled = false;
                    grpbx_CAN.Enabled = false;
                    grpBx_rs485.Enabled = false;
                    panel1.Enabled = false;
                    button_ok.Enabled = false;
                }                
            }
            else
            {              
                btn_okandwrite.Enabled = false;
                btn_rs485write.Enabled = false;
                btn_canwrite.Enabled = false;
                btn_tcpWrite.Enabled = false;
                btn_read.Enabled = false;
                btn_rs485read.Enabled = false;
                btn_canread.Enabled = false;
                btn_tcpRead.Enabled = false;
                btn_edit.Enabled = false;
                btn_rs485Edit.Enabled = false;
                btn_tcpEdit.Enabled = false;
                btn_canEdit.Enabled = false;
                grpBx_TCP.Enabled = true;
                grpbx_USB.Enabled = true;
                grpbx_CAN.Enabled = true;
                grpBx_rs485.Enabled = true;
                panel1.Enabled = true;
                button_ok.Enabled = true;
            }
        }
        /// <summary>
        /// The parameters shadow the fields of the same names. Both branches hide one group and
        /// place the other 10 pixels below the TCP group, with the OK button right-aligned 15
        /// pixels below that. The form height is the sum of the visible heights plus 100. For
        /// example, TCP at 200, USB at 60, RS485 at 150 and the button at 23 give a height of 433.
        /// </summary>
        public void SetGroupBEnable(int m_nModeType, int SaveModeType)
        {
            int X5 = grpBx_TCP.Left;
            int Y5 = grpBx_TCP.Bottom;
            if (m_nModeType == 1)
            {
                grpbx_CAN.Visible = false;               
                grpBx_rs485.Location = new System.Drawing.Point(X5, Y5 + 10);
                grpBx_rs485.Visible = true;
                button_ok.Location = new System.Drawing.Point(grpBx_rs485.Right - button_ok.Width, grpBx_rs485.Bottom + 15);
                this.Height = grpBx_rs485.Height + grpBx_TCP.Height + grpbx_USB.Height + button_ok.Height +100;
                // Unchecking the boxes fires their CheckedChanged handlers, which write READ_OFF
                // and reset the spinners to 50. The config fields are then set explicitly because
                // no event fires when a box was already unchecked.
                if (m_nModeType != SaveModeType)
                {
                    cb_rs485Enable.Checked = false;
                    cb_TCPEnable.Checked = false;
                    m_systemIndependentConfig.TCPHeartEnable = 0;
                    m_systemIndependentConfig.TCPHeartValue = 50;
                    m_systemIndependentConfig.RS485HeartEnable = 0;
                    m_systemIndependentConfig.RS485HeartValue = 50;
                }
            }
            else
            {
                // Mirror of the mode-1 branch, with CAN shown in place of RS485.
                grpBx_rs485.Visible = false;
                grpbx_CAN.Location  = new System.Drawing.Point(X5,Y5 + 10);
                grpbx_CAN.Visible = true; 
                button_ok.Location = new System.Drawing.Point(grpbx_CAN.Right - button_ok.Width, grpbx_CAN.Bottom + 15);
                this.Height = grpbx_CAN.Height + grpBx_TCP.Height + grpbx_USB.Height + button_ok.Height + 100;

                if (m_nModeType != SaveModeType)
                {
                    cb_rs485Enable.Checked = false;
                    cb_TCPEnable.Checked = false;
                    m_systemIndependentConfig.TCPHeartEnable = 0;
                    m_systemIndependentConfig.TCPHeartValue = 50;
                    m_systemIndependentConfig.RS485HeartEnable = 0;
                    m_systemIndependentConfig.RS485HeartValue = 50;
                }
 
            }
        }
        #region USB
        /// <summary>
        /// The button stays disabled during the synchronous handler call so it cannot be clicked
        /// twice. After success on a USB connection, a rate equal to oldusb only reports success; a
        /// different rate asks the user to reconnect and closes the form, though FormClosing can
        /// still cancel that. On a TCP connection the write only reports success, and other
        /// connection modes show no message.
        /// </summary>
        private void btn_okandwrite_Click(object sender, EventArgs e)
        {          
           btn_okandwrite.Enabled = false;
           int iRet = cmdSndrEvent(this, (int)APIConstDefinition.WriteConfig, (int)APIConstDefinition.InterfaceTypeUSB);
           if (iRet == (int)APIConstDefinition.ECM_OK)
           {
              if(m_nConMode == (int)APIConstDefinition.UsbInterface)
              {
                  // Compares the numeric rate from the item text, not the combo index stored in
                  // the config.
                  int NewBandRate = Convert.ToInt32(comb_usb.SelectedItem.ToString());
                  if (oldusb == NewBandRate )
                  {
                     MessageBox.Show(Properties.Resources.WinterfaceSuccess);
                  }
                  else
                  {
                      MessageBox.Show(Properties.Resources.WinterfaceSuccess+ ","+Properties.Resources.reconnect);
                      Close();
                  }
              }
              else if (m_nConMode == (int)APIConstDefinition.TcpInterface)
              {
                  MessageBox.Show(Properties.Resources.WinterfaceSuccess + "!");
              }
           }
           else
           {
              MessageBox.Show(Properties.Resources.WinterfaceFail + "," + Properties.Resources.erroCode + ":" + iRet.ToString() + "," +Properties.Resources.reconnect );
           }
           // Runs even after Close(), re-enabling the button on the form whether or not
           // FormClosing cancelled the close.
           btn_okandwrite.Enabled = true;
        }
        /// <summary>
        /// On success the subscriber has filled the config, so UpdateUSBUI copies it back into the
        /// combo. The combo is then locked until the user presses Edit.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            btn_read.Enabled = false;
            int iRet = cmdSndrEvent(this, (int)APIConstDefinition.ReadConfig, (int)APIConstDefinition.InterfaceTypeUSB);
            if (iRet == (int)APIConstDefinition.ECM_OK)
            {
                UpdateUSBUI();
                EnableEdit_USB(false);
                btn_edit.Enabled = true;
                MessageBox.Show(Properties.Resources.RinterfaceSuccess);
            }
            else
            {
                MessageBox.Show(Properties.Resources.RinterfaceFail + "," + Properties.Resources.erroCode + ":" + iRet.ToString());
            }
            btn_read.Enabled = true;
        }
        #endregion
        #region rs485
        /// <summary>
        /// Parses the text and checks the bounds inclusively. Empty or non-numeric text fails, and
        /// so does "0" with a minimum of 1.
        /// </summary>
        bool IsInRange(string text, int min, int max)
        {
            int value;
            return int.TryParse(text, out value) && value >= min && value <= max;
        }
        /// <summary>
        /// Checks the text box rather than the config value, and accepts RS485 addresses from 1 to
        /// 247.
        /// </summary>
        bool Istbmatch_rs485()
        {
            if (!IsInRange(tb_rs485.Text, 1, 247)) 
            {
                MessageBox.Show(Properties.Resources.accountRuleEnter);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Shows a warning and returns false only when MultiMainFlag is set and the RS485 baud
        /// index is 0 to 3. Otherwise it returns true, including when nothing is selected, since an
        /// index of -1 with the flag set fails.
        /// </summary>
        bool IsMoreMain()
        {
            if (MultiMainFlag)
            {
                if (comb_rs485.SelectedIndex < 4)
                {
                    MessageBox.Show(Properties.Resources.exceptionCode5015, Properties.Resources.tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                    return true;
            }

            return true;
        }
        /// <summary>
        /// Same pattern as the USB read: command, then refresh from the config, then lock the
        /// editors and enable Edit.
        /// </summary>
        private void btn_rs485read_Click(object sender, EventArgs e)
        {
            btn_rs485read.Enabled = false;
            int iRet = cmdSndrEvent(this, (int)APIConstDefinition.ReadConfig, (int)APIConstDefinition.InterfaceTypeRS485);
            if (iRet == (int)APIConstDefinition.ECM_OK)
            {
                UpdateRS485UI();
                EnableEdit_RS485(false);
                btn_rs485Edit.Enabled = true;
                MessageBox.Show("RS485" + Properties.Resources.RConfigutarionSucces);
            }
            else
            {
                MessageBox.Show("RS485" + Properties.Resources.RConfigutarionFail + "," + Properties.Resources.erroCode + ":" + iRet.ToString());
            }
            btn_rs485read.Enabled = true;
        }
        private void btn_rs485Edit_Click(object sender, EventArgs e)
        {
            EnableEdit_RS485(true);
        }
        private void btn_rs485write_Click(object sender, EventArgs e)
        {
            // Both checks run before the result is tested, so the user can see both messages at
            // once.
            bool bRs485Ret = Istbmatch_rs485();
            bool bCanRet = IsMoreMain();
            if (bRs485Ret == false || bCanRet == false)
            {
                return;
            }
            btn_rs485write.Enabled = false;
            int iRet = cmdSndrEvent(this, (int)APIConstDefinition.WriteConfig, (int)APIConstDefinition.InterfaceTypeRS485);
            if (iRet == (int)APIConstDefinition.ECM_OK)
            {
                MessageBox.Show("RS485" + Properties.Resources.WConfigutarionSucces);
            }
            else
            {
                MessageBox.Show("RS485" + Properties.Resources.WConfigutarionFail + "," + Properties.Resources.erroCode + ":" + iRet.ToString());
            }
            btn_rs485write.Enabled = true;
        }
        #endregion
        #region CAN
        /// <summary>
        /// Checks the text box, accepting CAN addresses from 1 to 127.
        /// </summary>
        bool Istbmatch_can()
        {
            if (!IsInRange(tb_can.Text, 1, 127))
            {
                MessageBox.Show(Properties.Resources.accountRuleEnter);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same read pattern as RS485, but for the CAN baud index and address.
        /// </summary>
        private void btn_canread_Click(object sender, EventArgs e)
        {
            btn_canread.Enabled = false;
            int iRet = cmdSndrEvent(this, (int)APIConstDefinition.ReadConfig, (int)APIConstDefinition.InterfaceTypeCAN);
            if (iRet == (int)APIConstDefinition.ECM_OK)
            {
                UpdateCANUI();
                EnableEdit_CAN(false);
                btn_canEdit.Enabled = true;
                MessageBox.Show("CAN" + Properties.Resources.RConfigutarionSucces);
            }
            else
            {
                MessageBox.Show("CAN" + Properties.Resources.RConfigutarionFail + "," + Properties.Resources.erroCode + ":" + iRet.ToString());
            }
            btn_canread.Enabled = true;
        }
        private void btn_canEdit_Click(object sender, EventArgs e)
        {
            EnableEdit_CAN(true);
        }
        /// <summary>
        /// Only the address is validated; IsMoreMain does not apply to CAN.
        /// </summary>
        private void btn_canwrite_Click(object sender, EventArgs e)
        {
            if (Istbmatch_can() == false)
            {
                return;
            }
            btn_canwrite.Enabled = false;
            int iRet = cmdSndrEvent(this, (int)APIConstDefinition.WriteConfig, (int)APIConstDefinition.InterfaceTypeCAN);
            if (iRet == (int)APIConstDefinition.ECM_OK)
            {
                MessageBox.Show("CAN" + Properties.Resources.WConfigutarionSucces);
            }
            else
            {
                MessageBox.Show("CAN" + Properties.Resources.WConfigutarionFail + "," + Properties.Resources.erroCode + ":" + iRet.ToString());
            }
            btn_canwrite.Enabled = true;
        }
        #endregion


        /// <summary>
        /// The comb_usb handler also writes the backing field directly, so a value set here is
        /// overwritten at the next USB selection.
        /// </summary>
        public int BandRate
        {
            set { bandrate = value; }
            get { return bandrate; }
        }
       
        #region TCP
        /// <summary>
        /// The write takes two steps: the TCP config command, then the network parameters through
        /// netSndEvent, and the second runs only if the first succeeded. When connected over TCP,
        /// the config strings are compared with the strings from settcpold. Any difference in IP,
        /// mask or gateway prompts a reconnect and closes the form.
        /// </summary>
        private void btn_tcpWrite_Click(object sender, EventArgs e)
        {
           if (Istbmatch_Net() == false)
           {
               return;
           }
            btn_tcpWrite.Enabled = false;
            int iResult = cmdSndrEvent(this, (int)APIConstDefinition.WriteConfig, (int)APIConstDefinition.InterfaceTypeTCP);
            if (iResult == (int)APIConstDefinition.ECM_OK)
            {
                int iResult2 = netSndEvent(this, (int)APIConstDefinition.WriteNetPara);
                if (iResult2 == (int)APIConstDefinition.ECM_OK)
                {
                    if (m_nConMode == (int)APIConstDefinition.TcpInterface)
                    {
                        string newip = m_systemIndependentConfig.IPAddress;
                        string newmask = m_systemIndependentConfig.SubNetMask;
                        string newgate = m_systemIndependentConfig.GateWay;

                        if (oldip == newip && oldmask == newmask && oldgate == newgate)
                        {
                            MessageBox.Show(Properties.Resources.WNetParaSucces);
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.WNetParaSucces + ","+Properties.Resources.reconnect);
                            Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.WNetParaSucces);
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.WNetParaFail + "," + Properties.Resources.erroCode + ":" + iResult2.ToString());
                }
            }
            else
            {
                MessageBox.Show("TCP " + Properties.Resources.WConfigutarionFail + "," + Properties.Resources.erroCode + ":" + iResult.ToString());
            }
            btn_tcpWrite.Enabled = true;
        }
        /// <summary>
        /// Unchecking sets the spinner to 50. If it was not already 50, that fires
        /// NumUD_TCP_ValueChanged, which stores 50 as the heartbeat value.
        /// </summary>
        private void cb_TCPEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_TCPEnable.Checked)
            {
                NumUD_TCP.Enabled = true;
                m_systemIndependentConfig.TCPHeartEnable = (int)APIConstDefinition.READ_ON;
            }
            else
            {
                NumUD_TCP.Enabled = false;
                NumUD_TCP.Value = 50;
                m_systemIndependentConfig.TCPHeartEnable = (int)APIConstDefinition.READ_OFF;
            }
            change++;
        }
        /// <summary>
        /// Rounds down to a multiple of 10, so 57 becomes 50. Assigning Value inside its own
        /// handler re-fires the event only when the value changes, so the second pass sees 50 and
        /// stops. This handler is also wired to Enter, so merely focusing the spinner stores its
        /// value and increments change.
        /// </summary>
        private void NumUD_TCP_ValueChanged(object sender, EventArgs e)
        {
            int value = ((int)NumUD_TCP.Value / 10) * 10;
            NumUD_TCP.Value = value;
            m_systemIndependentConfig.TCPHeartValue = value;
            change++;
        }
        #endregion

        #region RS485
        /// <summary>
        /// Same rules as the TCP heartbeat checkbox, applied to the RS485 heartbeat fields.
        /// </summary>
        private void cb_rs485Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_rs485Enable.Checked)
            {
                NumUD_RS485.Enabled = true;
                m_systemIndependentConfig.RS485HeartEnable = (int)APIConstDefinition.READ_ON;
            }
            else
            {
                NumUD_RS485.Enabled = false;
                NumUD_RS485.Value = 50;
                m_systemIndependentConfig.RS485HeartEnable = (int)APIConstDefinition.READ_OFF;
            }
            change++;
        }
        /// <summary>
        /// Same rounding as NumUD_TCP_ValueChanged; for example, 33 is stored as 30.
        /// </summary>
        private void NumUD_RS485_ValueChanged(object sender, EventArgs e)
        {
            int value = ((int)NumUD_RS485.Value / 10) * 10;
            NumUD_RS485.Value = value;
            m_systemIndependentConfig.RS485HeartValue = value;
            change++;
        }
        #endregion
        #region Net
        /// <summary>
        /// Empty text is ignored, so the config keeps the previous dotted string. An out-of-range
        /// first octet (outside 1 to 223) is replaced by "1". That assignment re-fires this
        /// handler, which then stores "1" normally.
        /// </summary>
        private void tbIPM1_TextChanged(object sender, EventArgs e)
        {
            string value = tbIPM1.Text;
            if (value != "")
            {
                if (int.Parse(value) < 1 || int.Parse(value) > 223)
                {
                    tbIPM1.Text = "1";
                    m_ipAddr[0] = "1";
                }
                else
                {
                    m_ipAddr[0] = value; 
                }
                // Rebuilds the whole address from all four slots, so the other octets come from
                // the array as it currently stands.
                m_systemIndependentConfig.IPAddress = m_ipAddr[0] + "." + m_ipAddr[1] + "." + m_ipAddr[2] + "." + m_ipAddr[3];
                change++;
            }
        }
        /// <summary>
        /// Mirrors the TCP write in two stages. The heartbeat UI is refreshed after the config
        /// read, and the address boxes only after the network read. Edit becomes available only
        /// when both reads succeed.
        /// </summary>
        private void btn_tcpRead_Click(object sender, EventArgs e)
        {
             btn_tcpRead.Enabled = false;
             int iResult = cmdSndrEvent(this, (int)APIConstDefinition.ReadConfig, (int)APIConstDefinition.InterfaceTypeTCP);
             if (iResult == (int)APIConstDefinition.ECM_OK)
             {
                 UpdateTCPUI();
                 EnableEdit_TCP(false);

                int iResult2 = netSndEvent(this,(int)APIConstDefinition.ReadNetPara);
                if(iResult2==(int)APIConstDefinition.ECM_OK)
                {
                    UpdateNetUI();
                    EnableEdit_IP(false);
                    EnableEdit_Mask(false);
                    EnableEdit_Gate(false);
                    btn_tcpEdit.Enabled = true;
                    MessageBox.Show(Properties.Resources.RNetParaSucces);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.RNetParaFail + "," + Properties.Resources.erroCode + ":" + iResult2.ToString());
                }
             }
             else
             {
                 MessageBox.Show("TCP" + Properties.Resources.RConfigutarionFail + ","+ Properties.Resources.erroCode + ":" + iResult.ToString());
             }
             btn_tcpRead.Enabled = true;
        }
        /// <summary>
        /// The remaining octet handlers follow the IP first-octet pattern but allow 0 to 255, and
        /// they replace out-of-range text with "0".
        /// </summary>
        private void tbIPM2_TextChanged(object sender, EventArgs e)
        {
            string value = tbIPM2.Text;
            if (value != "")
            {
                if (int.Parse(value) < 0 || int.Parse(value) > 255)
                {
                    tbIPM2.Text = "0";
                    m_ipAddr[1] = "0";
                }
                else
                {
                    m_ipAddr[1] = value;
                   
                }
                m_systemIndependentConfig.IPAddress = m_ipAddr[0] + "." + m_ipAddr[1] + "." + m_ipAddr[2] + "." + m_ipAddr[3];
                change++;
            }
        }
        private void tbIPM3_TextChanged(object sender, EventArgs e)
        {
            string value = tbIPM3.Text;
            if (value != "")
            {
                if (int.Parse(value) < 0 || int.Parse(value) > 255)
                {
                    tbIPM3.Text = "0";
                    m_ipAddr[2] = "0";
                }
                else
                {
                    m_ipAddr[2] = value;
                }
                m_systemIndependentConfig.IPAddress = m_ipAddr[0] + "." + m_ipAddr[1] + "." + m_ipAddr[2] + "." + m_ipAddr[3];
                change++;
            }
        }
        private void tbIPM4_TextChanged(object sender, EventArgs e)
        {
            string value = tbIPM4.Text;
            if (value != "")
            {
                if (int.Parse(value) < 0 || int.Parse(value) > 255)
                {
                    tbIPM4.Text = "0";
                    m_ipAddr[3] = "0";
                }
                else
                {
                    m_ipAddr[3] = value;
                }
                m_systemIndependentConfig.IPAddress = m_ipAddr[0] + "." + m_ipAddr[1] + "." + m_ipAddr[2] + "." + m_ipAddr[3];
                change++;
            }
        }
        /// <summary>
        /// Mask octets use the same 0 to 255 rule and rebuild the SubNetMask string.
        /// </summary>
        private void tbSubNetMaskM1_TextChanged(object sender, EventArgs e)
        {
            string value = tbSubNetMaskM1.Text;
            if (value != "")
            {
                if (int.Parse(value) < 0 || int.Parse(value) > 255)
                {
                    tbSubNetMaskM1.Text = "0";
                    m_subNetMask[0] = "0";
                }
                else
                {
                    m_subNetMask[0]=value;  
                }
                m_systemIndependentConfig.SubNetMask = m_subNetMask[0] + "." + m_subNetMask[1] + "." + m_subNetMask[2] +"."+m_subNetMask[3];
                change++;
            }
        }
        private void tbSubNetMaskM2_TextChanged(object sender, EventArgs e)
        {
            string value = tbSubNetMaskM2.Text;
            if (value != "")
            {
                if (int.Parse(value) < 0 || int.Parse(value) > 255)
                {
                    tbSubNetMaskM2.Text = "0";
                    m_subNetMask[1] = "0";
                }
                else
                {
                    m_subNetMask[1] =value; 
                }
                m_systemIndependentConfig.SubNetMask = m_subNetMask[0] + "." + m_subNetMask[1] + "." + m_subNetMask[2] + "." + m_subNetMask[3];
                change++;
            }
        }
        private void tbSubNetMaskM3_TextChanged(object sender, EventArgs e)
        {
            string value = tbSubNetMaskM3.Text;
            if (value != "")
            {
                if (int.Parse(value) < 0 || int.Parse(value) > 255)
                {
                    tbSubNetMaskM3.Text = "0";
                    m_subNetMask[2] = "0";
                }
                else
                { 
                    m_subNetMask[2]=value;
                }
                m_systemIndependentConfig.SubNetMask = m_subNetMask[0] + "." + m_subNetMask[1] + "." + m_subNetMask[2] + "." + m_subNetMask[3];
                change++;
            }
        }
        private void tbSubNetMaskM4_TextChanged(object sender, EventArgs e)
        {
            string value = tbSubNetMaskM4.Text;
            if (value != "")
            {
                if (int.Parse(value) < 0 || int.Parse(value) > 255)
                {
                    tbSubNetMaskM4.Text = "0";
                    m_subNetMask[3] = "0";
                }
                else
                { 
                    m_subNetMask[3]=value;
                }
                m_systemIndependentConfig.SubNetMask = m_subNetMask[0] + "." + m_subNetMask[1] + "." + m_subNetMask[2] + "." + m_subNetMask[3];
                change++;
            }
        }
        /// <summary>
        /// The handler accepts 0 here, but Istbmatch_Net still requires 1 to 223 for the gateway's
        /// first octet before any TCP write.
        /// </summary>
        private void tbGateM1_TextChanged(object sender, EventArgs e)
        {
            string value = tbGateM1.Text;
            if (value != "")
            {
                if (int.Parse(value) < 0 || int.Parse(value) > 255)
                {
                    tbGateM1.Text = "0";
                    m_netGate[0] = "0";
                }
                else
                {
                   m_netGate[0]=value;
                }
                m_systemIndependentConfig.GateWay =m_netGate[0] + "." + m_netGate[1] + "." + m_netGate[2] + "."+ m_netGate[3];
                change++;
            }
        }
        private void tbGateM2_TextChanged(object sender, EventArgs e)
        {
            string value = tbGateM2.Text;
            if (value != "")
            {
                if (int.Parse(value) < 0 || int.Parse(value) > 255)
                {
                    tbGateM2.Text = "0";
                    m_netGate[1] = "0";
                }
                else
                {
                    m_netGate[1]=value;
                }
                m_systemIndependentConfig.GateWay = m_netGate[0] + "." + m_netGate[1] + "." + m_netGate[2] + "." + m_netGate[3];
                change++;
            }
        }
        private void tbGateM3_TextChanged(object sender, EventArgs e)
        {
            string value = tbGateM3.Text;
            if (value != "")
            {
                if (int.Parse(value) < 0 || int.Parse(value) > 255)
                {
                    tbGateM3.Text = "0";
                    m_netGate[2] = "0";
                }
                else
                {
                   m_netGate[2]=value;
                }
                m_systemIndependentConfig.GateWay = m_netGate[0] + "." + m_netGate[1] + "." + m_netGate[2] + "."+ m_netGate[3];
                change++;
            }
        }
        private void tbGateM4_TextChanged(object sender, EventArgs e)
        {
            string value = tbGateM4.Text;
            if (value != "")
            {
                if (int.Parse(value) < 0 || int.Parse(value) > 255)
                {
                    tbGateM4.Text = "0";
                    m_netGate[3] = "0";
                }
                else
                {
                    m_netGate[3] =value;
                }
                m_systemIndependentConfig.GateWay = m_netGate[0] + "." + m_netGate[1] + "." + m_netGate[2] + "."+ m_netGate[3];
                change++;
            }
        }
        /// <summary>
        /// Validates the twelve text boxes rather than the config strings. The first octets of IP
        /// and gateway must be 1 to 223 and every other octet 0 to 255, and an empty box fails. The
        /// first failure stops the checks with a single message.
        /// </summary>
        bool Istbmatch_Net()
        {
            if (!IsInRange(tbIPM1.Text, 1, 223) ||
               !IsInRange(tbIPM2.Text, 0, 255) ||
               !IsInRange(tbIPM3.Text, 0, 255) ||
               !IsInRange(tbIPM4.Text, 0, 255) ||
               !IsInRange(tbSubNetMaskM1.Text, 0, 255) ||
               !IsInRange(tbSubNetMaskM2.Text, 0, 255) ||
               !IsInRange(tbSubNetMaskM3.Text, 0, 255) ||
               !IsInRange(tbSubNetMaskM4.Text, 0, 255) ||
               !IsInRange(tbGateM1.Text, 1, 223) ||
               !IsInRange(tbGateM2.Text, 0, 255) ||
               !IsInRange(tbGateM3.Text, 0, 255) ||
               !IsInRange(tbGateM4.Text, 0, 255))
            {
                MessageBox.Show(Properties.Resources.accountRuleEnter);
                return false;
            }
            return true;
        }
        #endregion

        private void tb_addrrs485_KeyPress(object sender, KeyPressEventArgs e)
        {
            isDigitkey(sender, e);
        }
        private void tb_addrcan_KeyPress(object sender, KeyPressEventArgs e)
        {
            isDigitkey(sender, e);
        }
        /// <summary>
        /// Swallows any key that is neither a digit nor backspace (character 8), so typed input
        /// stays numeric.
        /// </summary>
        private void isDigitkey(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
   
        #region selectindexchanged
        /// <summary>
        /// The config stores the selected index, while bandrate gets the numeric value parsed from
        /// the item text.
        /// </summary>
        private void comb_usb_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_systemIndependentConfig.USBBaudRate = comb_usb.SelectedIndex;
            bandrate = int.Parse(comb_usb.Text);
        }
        /// <summary>
        /// The config receives the index. IsMoreMain tests that same index against 4.
        /// </summary>
        private void comb_rs485_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_systemIndependentConfig.RS485BaudRate = comb_rs485.SelectedIndex;
        }
        private void comb_can_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_systemIndependentConfig.CANBaudRate = comb_can.SelectedIndex;
        }
        #endregion
        #region textchanged
        /// <summary>
        /// An address outside 1 to 247 is replaced by "1". That re-fires this handler, which then
        /// stores 1 in the config.
        /// </summary>
        private void tb_rs485_TextChanged(object sender, EventArgs e)
        {
            string value = tb_rs485.Text;
            if (value != "")
            {
                if (int.Parse(value) < 1 || int.Parse(value) > 247)
                { 
                    tb_rs485.Text = "1";
                    m_systemIndependentConfig.RS485Addr = 1;
                }
                else
                {
                     m_systemIndependentConfig.RS485Addr = int.Parse(tb_rs485.Text);
                }
                change++;
            }      
        }
       /// <summary>
       /// Same pattern as the RS485 address, with a range of 1 to 127.
       /// </summary>
       private void tb_can_TextChanged(object sender, EventArgs e)
        {
            string value = tb_can.Text;
            if (value != "")
            {
                if (int.Parse(value) < 1 || int.Parse(value) > 127)
                {
                    tb_can.Text = "1";
                    m_systemIndependentConfig.CANAddr = 1;
                }
                else
                {
                   m_systemIndependentConfig.CANAddr = int.Parse(tb_can.Text);
                }
                change++;
            }

        }
        #endregion

        /// <summary>
        /// Joins each four-element array into a dotted string using each element's ToString(). The
        /// result must match the format of the config strings for the post-write comparison to find
        /// no change.
        /// </summary>
        public void settcpold(DeviceNetworkInfo deviceNetworkInfo)
        {
            oldip = deviceNetworkInfo.IpAddr[0].ToString()+"."+deviceNetworkInfo.IpAddr[1].ToString()+"." 
                    +deviceNetworkInfo.IpAddr[2].ToString()+"."+deviceNetworkInfo.IpAddr[3].ToString();
            oldmask = deviceNetworkInfo.SubNetMask[0].ToString() + "." + deviceNetworkInfo.SubNetMask[1].ToString() + "."
                    + deviceNetworkInfo.SubNetMask[2].ToString() + "." + deviceNetworkInfo.SubNetMask[3].ToString(); 
            oldgate = deviceNetworkInfo.NetGate[0].ToString() + "." + deviceNetworkInfo.NetGate[1].ToString() + "."
                    + deviceNetworkInfo.NetGate[2].ToString() + "." + deviceNetworkInfo.NetGate[3].ToString();
        }

        /// <summary>
        /// Records the numeric USB rate that btn_okandwrite_Click compares against the new
        /// selection.
        /// </summary>
        public void setseold(int bandrate)
        {
            oldusb = bandrate;
        }
        /// <summary>
        /// An index outside the item list clears the selection to -1. Setting SelectedIndex fires
        /// comb_usb_SelectedIndexChanged, which writes the index back into the config.
        /// </summary>
        public void UpdateUSBUI()
        {
            int iBaudRate = (int)m_systemIndependentConfig.USBBaudRate;
            if (iBaudRate >= 0 && iBaudRate < comb_usb.Items.Count)
            {
                comb_usb.SelectedIndex = iBaudRate;
            }
            else
            {
                comb_usb.SelectedIndex = -1;
            }
        }
        #region update
        /// <summary>
        /// An address outside 1 to 247 is shown as an empty box. The TextChanged handler skips
        /// empty text, so the config keeps that value. The spinner is only set when the heartbeat
        /// is on.
        /// </summary>
        public void UpdateRS485UI()
        {
            int iBaudRate = (int)m_systemIndependentConfig.RS485BaudRate;
            if (iBaudRate >= 0 && iBaudRate < comb_rs485.Items.Count)
            {
                comb_rs485.SelectedIndex = iBaudRate;
            }
            else
            {
                comb_rs485.SelectedIndex = -1;
            }
            if (m_systemIndependentConfig.RS485Addr < 1 || m_systemIndependentConfig.RS485Addr > 247)
            {
                tb_rs485.Text = string.Empty;
            }
            else
            {
                tb_rs485.Text = m_systemIndependentConfig.RS485Addr.ToString();
            }
            if (m_systemIndependentConfig.RS485HeartEnable == (int)APIConstDefinition.READ_ON)
            {
                cb_rs485Enable.Checked = true;
                NumUD_RS485.Value = m_systemIndependentConfig.RS485HeartValue;
            }
            else
            {
                cb_rs485Enable.Checked = false;
            }
        }
        /// <summary>
        /// When the heartbeat is off, only the checkbox is cleared, and its handler resets the
        /// spinner to 50.
        /// </summary>
        public void UpdateTCPUI()
        {
            if (m_systemIndependentConfig.TCPHeartEnable == (int)APIConstDefinition.READ_ON)
            {
                cb_TCPEnable.Checked = true;
                NumUD_TCP.Value = m_systemIndependentConfig.TCPHeartValue;
            }
            else
            {
                cb_TCPEnable.Checked = false;
            }
        }
        /// <summary>
        /// The index is assigned straight from the config. Setting the address text fires
        /// tb_can_TextChanged, which replaces an out-of-range address with 1.
        /// </summary>
        public void UpdateCANUI()
        {
            comb_can.SelectedIndex = (int)m_systemIndependentConfig.CANBaudRate;
            tb_can.Text = m_systemIndependentConfig.CANAddr.ToString();
        }
        /// <summary>
        /// Each config string must contain at least four dot-separated parts, or the index reads
        /// below fail. Filling each box fires its TextChanged handler, which range-checks the octet
        /// and rebuilds the dotted string from the freshly split array. A loaded first octet of 0,
        /// for example, would become 1.
        /// </summary>
        public void UpdateNetUI()
        {
            m_ipAddr = m_systemIndependentConfig.IPAddress.Split('.');
            m_subNetMask = m_systemIndependentConfig.SubNetMask.Split('.');
            m_netGate = m_systemIndependentConfig.GateWay.Split('.');

            tbIPM1.Text = m_ipAddr[0];
            tbIPM2.Text = m_ipAddr[1];
            tbIPM3.Text = m_ipAddr[2];
            tbIPM4.Text = m_ipAddr[3];

            tbSubNetMaskM1.Text = m_subNetMask[0];
            tbSubNetMaskM2.Text = m_subNetMask[1];
            tbSubNetMaskM3.Text = m_subNetMask[2];
            tbSubNetMaskM4.Text = m_subNetMask[3];

            tbGateM1.Text = m_netGate[0];
            tbGateM2.Text = m_netGate[1];
            tbGateM3.Text = m_netGate[2];
            tbGateM4.Text = m_netGate[3];
        }
        /// <summary>
        /// Sets both heartbeat checkboxes, spinner enablement and values, using 50 when a heartbeat
        /// is off. The TCP write button is enabled only for a privileged user. Load calls
        /// SetBtnEnable afterwards, which can override these enable states.
        /// </summary>
        public void UpdateHeartUI(string nsoftversion)
        {

            panel1.Enabled = true;
            grpBx_TCP.Enabled = true;

            if (m_systemIndependentConfig.RS485HeartEnable == (int)APIConstDefinition.READ_ON)
            {
                cb_rs485Enable.Checked = true;
                NumUD_RS485.Enabled = true;
                NumUD_RS485.Value = m_systemIndependentConfig.RS485HeartValue;
            }
            else
            {
                cb_rs485Enable.Checked = false;
                NumUD_RS485.Enabled = false;
                NumUD_RS485.Value = 50;
            }
            if (m_systemIndependentConfig.TCPHeartEnable == (int)APIConstDefinition.READ_ON)
            {
                cb_TCPEnable.Checked = true;
                NumUD_TCP.Enabled = true;
                NumUD_TCP.Value = m_systemIndependentConfig.TCPHeartValue;
            }
            else
            {
                cb_TCPEnable.Checked = false;
                NumUD_TCP.Enabled = false;
                NumUD_TCP.Value = 50;
            }
            if (m_nAuthType == (int)APIConstDefinition.PrivilegedUser)
            {
                btn_tcpWrite.Enabled = true;
            }
            else
            {
                btn_tcpWrite.Enabled = false;
            }

        }
        #endregion
        #region enable
        private void btn_edit_Click(object sender, EventArgs e)
        {
            EnableEdit_USB(true);
        }
        /// <summary>
        /// The comparison only avoids reassigning an unchanged property; the effect is simply to
        /// set Enabled.
        /// </summary>
        public void EnableEdit_USB(bool bEnable)
        {
            if (comb_usb.Enabled != bEnable)
            {
                comb_usb.Enabled = bEnable;
            }
        }
        /// <summary>
        /// When enabling, the spinner unlocks only if the heartbeat checkbox is ticked. When
        /// disabling, the spinner is always locked.
        /// </summary>
        public void EnableEdit_RS485(bool bEnable)
        {
            if (comb_rs485.Enabled != bEnable)
            {
                comb_rs485.Enabled = bEnable;
            }
            if (tb_rs485.Enabled != bEnable)
            {
                tb_rs485.Enabled = bEnable;
            }
            if (cb_rs485Enable.Enabled != bEnable)
            {
                cb_rs485Enable.Enabled = bEnable;
            }
            if (bEnable == true)
            {
                if (cb_rs485Enable.Checked)
                {
                    NumUD_RS485.Enabled = true;
                }
                else
                {
                    NumUD_RS485.Enabled = false;
                }
            }
            else
            {
                NumUD_RS485.Enabled = false;
            }
        }
        /// <summary>
        /// Same spinner rule as EnableEdit_RS485, covering the TCP heartbeat checkbox and spinner
        /// only.
        /// </summary>
        public void EnableEdit_TCP(bool bEnable)
        {
            if (cb_TCPEnable.Enabled != bEnable)
            {
                cb_TCPEnable.Enabled = bEnable;
            }
            if (bEnable == true)
            {
                if (cb_TCPEnable.Checked)
                {
                    NumUD_TCP.Enabled = true;
                }
                else
                {
                    NumUD_TCP.Enabled = false;
                }
            }
            else
            {
                NumUD_TCP.Enabled = false;
            }
        }
        /// <summary>
        /// Covers only the CAN baud combo and address box.
        /// </summary>
        public void EnableEdit_CAN(bool bEnable)
        {
            if (comb_can.Enabled != bEnable)
            {
                comb_can.Enabled = bEnable;
            }
            if (tb_can.Enabled != bEnable)
            {
                tb_can.Enabled = bEnable;
            }
        }
        /// <summary>
        /// EnableEdit_IP, EnableEdit_Mask and EnableEdit_Gate each toggle four octet boxes and are
        /// used together by the TCP read and edit handlers.
        /// </summary>
        public void EnableEdit_IP(bool bEnable)
        {
            if (tbIPM1.Enabled != bEnable)
            {
                tbIPM1.Enabled = bEnable;
            }
            if (tbIPM2.Enabled != bEnable)
            {
                tbIPM2.Enabled = bEnable;
            }
            if (tbIPM3.Enabled != bEnable)
            {
                tbIPM3.Enabled = bEnable;
            }
            if (tbIPM4.Enabled != bEnable)
            {
                tbIPM4.Enabled = bEnable;
            }
        }
        public void EnableEdit_Mask(bool bEnable)
        {
            if (tbSubNetMaskM1.Enabled != bEnable)
            {
                tbSubNetMaskM1.Enabled = bEnable;
            }
            if (tbSubNetMaskM2.Enabled != bEnable)
            {
                tbSubNetMaskM2.Enabled = bEnable;
            }
            if (tbSubNetMaskM3.Enabled != bEnable)
            {
                tbSubNetMaskM3.Enabled = bEnable;
            }
            if (tbSubNetMaskM4.Enabled != bEnable)
            {
                tbSubNetMaskM4.Enabled = bEnable;
            }
        }
        public void EnableEdit_Gate(bool bEnable)
        {
            if (tbGateM1.Enabled != bEnable)
            {
                tbGateM1.Enabled = bEnable;
            }
            if (tbGateM2.Enabled != bEnable)
            {
                tbGateM2.Enabled = bEnable;
            }
            if (tbGateM3.Enabled != bEnable)
            {
                tbGateM3.Enabled = bEnable;
            }
            if (tbGateM4.Enabled != bEnable)
            {
                tbGateM4.Enabled = bEnable;
            }
        }
        /// <summary>
        /// Unlocks the heartbeat editors and all twelve address boxes together, matching the way
        /// btn_tcpRead_Click locks them.
        /// </summary>
        private void btn_tcpEdit_Click(object sender, EventArgs e)
        {         
            EnableEdit_TCP(true);
            EnableEdit_IP(true);
            EnableEdit_Mask(true);
            EnableEdit_Gate(true);
        }
        private void tbNet_KeyPress(object sender, KeyPressEventArgs e)
        {
            isDigitkey(sender, e);
        }
        #endregion
        /// <summary>
        /// Cancels any close, including Close() from a write success path and the OK button's
        /// DialogResult, while multi-main mode has an RS485 baud index below 4.
        /// </summary>
        private void frmConfigBaud_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsMoreMain() == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both heartbeat spinners are created with a range of 20 to 500, a step of 10 and a start
        /// value of 50. Their Enter events reuse the ValueChanged handlers. button_ok carries
        /// DialogResult.OK, so clicking it closes a modal dialog without any handler in this class.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigBaud));
            this.grpBx_TCP = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.tbGateM4 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.tbGateM3 = new System.Windows.Forms.TextBox();
            this.tbGateM2 = new System.Windows.Forms.TextBox();
            this.tbGateM1 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.tbSubNetMaskM4 = new System.Windows.Forms.TextBox();
            this.tbIPM4 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.tbSubNetMaskM3 = new System.Windows.Forms.TextBox();
            this.tbIPM3 = new System.Windows.Forms.TextBox();
            this.tbSubNetMaskM2 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.tbIPM2 = new System.Windows.Forms.TextBox();
            this.tbSubNetMaskM1 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.tbIPM1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_TCPEnable = new System.Windows.Forms.CheckBox();
            this.btn_tcpWrite = new System.Windows.Forms.Button();
            this.NumUD_TCP = new System.Windows.Forms.NumericUpDown();
            this.btn_tcpEdit = new System.Windows.Forms.Button();
            this.btn_tcpRead = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.grpbx_USB = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comb_usb = new System.Windows.Forms.ComboBox();
            this.btn_okandwrite = new System.Windows.Forms.Button();
            this.btn_edit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.grpbx_CAN = new System.Windows.Forms.GroupBox();
            this.btn_canEdit = new System.Windows.Forms.Button();
            this.comb_can = new System.Windows.Forms.ComboBox();
            this.btn_canread = new System.Windows.Forms.Button();
            this.btn_canwrite = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_can = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.grpBx_rs485 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.NumUD_RS485 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cb_rs485Enable = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comb_rs485 = new System.Windows.Forms.ComboBox();
            this.tb_rs485 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btn_rs485Edit = new System.Windows.Forms.Button();
            this.btn_rs485read = new System.Windows.Forms.Button();
            this.btn_rs485write = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.grpBx_TCP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumUD_TCP)).BeginInit();
            this.grpbx_USB.SuspendLayout();
            this.grpbx_CAN.SuspendLayout();
            this.grpBx_rs485.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumUD_RS485)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBx_TCP
            // 
            resources.ApplyResources(this.grpBx_TCP, "grpBx_TCP");
            this.grpBx_TCP.Controls.Add(this.label21);
            this.grpBx_TCP.Controls.Add(this.label45);
            this.grpBx_TCP.Controls.Add(this.label46);
            this.grpBx_TCP.Controls.Add(this.tbGateM4);
            this.grpBx_TCP.Controls.Add(this.label47);
            this.grpBx_TCP.Controls.Add(this.tbGateM3);
            this.grpBx_TCP.Controls.Add(this.tbGateM2);
            this.grpBx_TCP.Controls.Add(this.tbGateM1);
            this.grpBx_TCP.Controls.Add(this.label35);
            this.grpBx_TCP.Controls.Add(this.label36);
            this.grpBx_TCP.Controls.Add(this.label37);
            this.grpBx_TCP.Controls.Add(this.tbSubNetMaskM4);
            this.grpBx_TCP.Controls.Add(this.tbIPM4);
            this.grpBx_TCP.Controls.Add(this.label40);
            this.grpBx_TCP.Controls.Add(this.label41);
            this.grpBx_TCP.Controls.Add(this.tbSubNetMaskM3);
            this.grpBx_TCP.Controls.Add(this.tbIPM3);
            this.grpBx_TCP.Controls.Add(this.tbSubNetMaskM2);
            this.grpBx_TCP.Controls.Add(this.label42);
            this.grpBx_TCP.Controls.Add(this.label43);
            this.grpBx_TCP.Controls.Add(this.tbIPM2);
            this.grpBx_TCP.Controls.Add(this.tbSubNetMaskM1);
            this.grpBx_TCP.Controls.Add(this.label44);
            this.grpBx_TCP.Controls.Add(this.tbIPM1);
            this.grpBx_TCP.Controls.Add(this.label8);
            this.grpBx_TCP.Controls.Add(this.cb_TCPEnable);
            this.grpBx_TCP.Controls.Add(this.btn_tcpWrite);
            this.grpBx_TCP.Controls.Add(this.NumUD_TCP);
            this.grpBx_TCP.Controls.Add(this.btn_tcpEdit);
            this.grpBx_TCP.Controls.Add(this.btn_tcpRead);
            this.grpBx_TCP.Controls.Add(this.label9);
            this.grpBx_TCP.Name = "grpBx_TCP";
            this.grpBx_TCP.TabStop = false;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // tbGateM4
            // 
            resources.ApplyResources(this.tbGateM4, "tbGateM4");
            this.tbGateM4.Name = "tbGateM4";
            this.tbGateM4.TextChanged += new System.EventHandler(this.tbGateM4_TextChanged);
            this.tbGateM4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNet_KeyPress);
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // tbGateM3
            // 
            resources.ApplyResources(this.tbGateM3, "tbGateM3");
            this.tbGateM3.Name = "tbGateM3";
            this.tbGateM3.TextChanged += new System.EventHandler(this.tbGateM3_TextChanged);
            this.tbGateM3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNet_KeyPress);
            // 
            // tbGateM2
            // 
            resources.ApplyResources(this.tbGateM2, "tbGateM2");
            this.tbGateM2.Name = "tbGateM2";
            this.tbGateM2.TextChanged += new System.EventHandler(this.tbGateM2_TextChanged);
            this.tbGateM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNet_KeyPress);
            // 
            // tbGateM1
            // 
            resources.ApplyResources(this.tbGateM1, "tbGateM1");
            this.tbGateM1.Name = "tbGateM1";
            this.tbGateM1.TextChanged += new System.EventHandler(this.tbGateM1_TextChanged);
            this.tbGateM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNet_KeyPress);
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // tbSubNetMaskM4
            // 
            resources.ApplyResources(this.tbSubNetMaskM4, "tbSubNetMaskM4");
            this.tbSubNetMaskM4.Name = "tbSubNetMaskM4";
            this.tbSubNetMaskM4.TextChanged += new System.EventHandler(this.tbSubNetMaskM4_TextChanged);
            this.tbSubNetMaskM4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNet_KeyPress);
            // 
            // tbIPM4
            // 
            resources.ApplyResources(this.tbIPM4, "tbIPM4");
            this.tbIPM4.Name = "tbIPM4";
            this.tbIPM4.TextChanged += new System.EventHandler(this.tbIPM4_TextChanged);
            this.tbIPM4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNet_KeyPress);
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // tbSubNetMaskM3
            // 
            resources.ApplyResources(this.tbSubNetMaskM3, "tbSubNetMaskM3");
            this.tbSubNetMaskM3.Name = "tbSubNetMaskM3";
            this.tbSubNetMaskM3.TextChanged += new System.EventHandler(this.tbSubNetMaskM3_TextChanged);
            this.tbSubNetMaskM3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNet_KeyPress);
            // 
            // tbIPM3
            // 
            resources.ApplyResources(this.tbIPM3, "tbIPM3");
            this.tbIPM3.Name = "tbIPM3";
            this.tbIPM3.TextChanged += new System.EventHandler(this.tbIPM3_TextChanged);
            this.tbIPM3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNet_KeyPress);
            // 
            // tbSubNetMaskM2
            // 
            resources.ApplyResources(this.tbSubNetMaskM2, "tbSubNetMaskM2");
            this.tbSubNetMaskM2.Name = "tbSubNetMaskM2";
            this.tbSubNetMaskM2.TextChanged += new System.EventHandler(this.tbSubNetMaskM2_TextChanged);
            this.tbSubNetMaskM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNet_KeyPress);
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // tbIPM2
            // 
            resources.ApplyResources(this.tbIPM2, "tbIPM2");
            this.tbIPM2.Name = "tbIPM2";
            this.tbIPM2.TextChanged += new System.EventHandler(this.tbIPM2_TextChanged);
            this.tbIPM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNet_KeyPress);
            // 
            // tbSubNetMaskM1
            // 
            resources.ApplyResources(this.tbSubNetMaskM1, "tbSubNetMaskM1");
            this.tbSubNetMaskM1.Name = "tbSubNetMaskM1";
            this.tbSubNetMaskM1.TextChanged += new System.EventHandler(this.tbSubNetMaskM1_TextChanged);
            this.tbSubNetMaskM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNet_KeyPress);
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // tbIPM1
            // 
            resources.ApplyResources(this.tbIPM1, "tbIPM1");
            this.tbIPM1.Name = "tbIPM1";
            this.tbIPM1.TextChanged += new System.EventHandler(this.tbIPM1_TextChanged);
            this.tbIPM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNet_KeyPress);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cb_TCPEnable
            // 
            resources.ApplyResources(this.cb_TCPEnable, "cb_TCPEnable");
            this.cb_TCPEnable.Name = "cb_TCPEnable";
            this.cb_TCPEnable.UseVisualStyleBackColor = true;
            this.cb_TCPEnable.CheckedChanged += new System.EventHandler(this.cb_TCPEnable_CheckedChanged);
            // 
            // btn_tcpWrite
            // 
            resources.ApplyResources(this.btn_tcpWrite, "btn_tcpWrite");
            this.btn_tcpWrite.Name = "btn_tcpWrite";
            this.btn_tcpWrite.UseVisualStyleBackColor = true;
            this.btn_tcpWrite.Click += new System.EventHandler(this.btn_tcpWrite_Click);
            // 
            // NumUD_TCP
            // 
            resources.ApplyResources(this.NumUD_TCP, "NumUD_TCP");
            this.NumUD_TCP.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.NumUD_TCP.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.NumUD_TCP.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.NumUD_TCP.Name = "NumUD_TCP";
            this.NumUD_TCP.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.NumUD_TCP.ValueChanged += new System.EventHandler(this.NumUD_TCP_ValueChanged);
            this.NumUD_TCP.Enter += new System.EventHandler(this.NumUD_TCP_ValueChanged);
            // 
            // btn_tcpEdit
            // 
            resources.ApplyResources(this.btn_tcpEdit, "btn_tcpEdit");
            this.btn_tcpEdit.Name = "btn_tcpEdit";
            this.btn_tcpEdit.UseVisualStyleBackColor = true;
            this.btn_tcpEdit.Click += new System.EventHandler(this.btn_tcpEdit_Click);
            // 
            // btn_tcpRead
            // 
            resources.ApplyResources(this.btn_tcpRead, "btn_tcpRead");
            this.btn_tcpRead.Name = "btn_tcpRead";
            this.btn_tcpRead.UseVisualStyleBackColor = true;
            this.btn_tcpRead.Click += new System.EventHandler(this.btn_tcpRead_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // grpbx_USB
            // 
            resources.ApplyResources(this.grpbx_USB, "grpbx_USB");
            this.grpbx_USB.Controls.Add(this.label1);
            this.grpbx_USB.Controls.Add(this.comb_usb);
            this.grpbx_USB.Controls.Add(this.btn_okandwrite);
            this.grpbx_USB.Controls.Add(this.btn_edit);
            this.grpbx_USB.Controls.Add(this.btn_read);
            this.grpbx_USB.Name = "grpbx_USB";
            this.grpbx_USB.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comb_usb
            // 
            resources.ApplyResources(this.comb_usb, "comb_usb");
            this.comb_usb.FormattingEnabled = true;
            this.comb_usb.Items.AddRange(new object[] {
            resources.GetString("comb_usb.Items"),
            resources.GetString("comb_usb.Items1"),
            resources.GetString("comb_usb.Items2"),
            resources.GetString("comb_usb.Items3"),
            resources.GetString("comb_usb.Items4"),
            resources.GetString("comb_usb.Items5"),
            resources.GetString("comb_usb.Items6")});
            this.comb_usb.Name = "comb_usb";
            this.comb_usb.SelectedIndexChanged += new System.EventHandler(this.comb_usb_SelectedIndexChanged);
            // 
            // btn_okandwrite
            // 
            resources.ApplyResources(this.btn_okandwrite, "btn_okandwrite");
            this.btn_okandwrite.Name = "btn_okandwrite";
            this.btn_okandwrite.UseVisualStyleBackColor = true;
            this.btn_okandwrite.Click += new System.EventHandler(this.btn_okandwrite_Click);
            // 
            // btn_edit
            // 
            resources.ApplyResources(this.btn_edit, "btn_edit");
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.UseVisualStyleBackColor = true;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // btn_read
            // 
            resources.ApplyResources(this.btn_read, "btn_read");
            this.btn_read.Name = "btn_read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // grpbx_CAN
            // 
            resources.ApplyResources(this.grpbx_CAN, "grpbx_CAN");
            this.grpbx_CAN.Controls.Add(this.btn_canEdit);
            this.grpbx_CAN.Controls.Add(this.comb_can);
            this.grpbx_CAN.Controls.Add(this.btn_canread);
            this.grpbx_CAN.Controls.Add(this.btn_canwrite);
            this.grpbx_CAN.Controls.Add(this.label4);
            this.grpbx_CAN.Controls.Add(this.label5);
            this.grpbx_CAN.Controls.Add(this.tb_can);
            this.grpbx_CAN.Controls.Add(this.label7);
            this.grpbx_CAN.Name = "grpbx_CAN";
            this.grpbx_CAN.TabStop = false;
            // 
            // btn_canEdit
            // 
            resources.ApplyResources(this.btn_canEdit, "btn_canEdit");
            this.btn_canEdit.Name = "btn_canEdit";
            this.btn_canEdit.UseVisualStyleBackColor = true;
            this.btn_canEdit.Click += new System.EventHandler(this.btn_canEdit_Click);
            // 
            // comb_can
            // 
            resources.ApplyResources(this.comb_can, "comb_can");
            this.comb_can.FormattingEnabled = true;
            this.comb_can.Items.AddRange(new object[] {
            resources.GetString("comb_can.Items"),
            resources.GetString("comb_can.Items1"),
            resources.GetString("comb_can.Items2"),
            resources.GetString("comb_can.Items3"),
            resources.GetString("comb_can.Items4")});
            this.comb_can.Name = "comb_can";
            this.comb_can.SelectedIndexChanged += new System.EventHandler(this.comb_can_SelectedIndexChanged);
            // 
            // btn_canread
            // 
            resources.ApplyResources(this.btn_canread, "btn_canread");
            this.btn_canread.Name = "btn_canread";
            this.btn_canread.UseVisualStyleBackColor = true;
            this.btn_canread.Click += new System.EventHandler(this.btn_canread_Click);
            // 
            // btn_canwrite
            // 
            resources.ApplyResources(this.btn_canwrite, "btn_canwrite");
            this.btn_canwrite.Name = "btn_canwrite";
            this.btn_canwrite.UseVisualStyleBackColor = true;
            this.btn_canwrite.Click += new System.EventHandler(this.btn_canwrite_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tb_can
            // 
            resources.ApplyResources(this.tb_can, "tb_can");
            this.tb_can.Name = "tb_can";
            this.tb_can.TextChanged += new System.EventHandler(this.tb_can_TextChanged);
            this.tb_can.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_addrcan_KeyPress);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Name = "label7";
            // 
            // grpBx_rs485
            // 
            resources.ApplyResources(this.grpBx_rs485, "grpBx_rs485");
            this.grpBx_rs485.Controls.Add(this.panel1);
            this.grpBx_rs485.Controls.Add(this.label2);
            this.grpBx_rs485.Controls.Add(this.label6);
            this.grpBx_rs485.Controls.Add(this.comb_rs485);
            this.grpBx_rs485.Controls.Add(this.tb_rs485);
            this.grpBx_rs485.Controls.Add(this.label17);
            this.grpBx_rs485.Controls.Add(this.label16);
            this.grpBx_rs485.Controls.Add(this.btn_rs485Edit);
            this.grpBx_rs485.Controls.Add(this.btn_rs485read);
            this.grpBx_rs485.Controls.Add(this.btn_rs485write);
            this.grpBx_rs485.Name = "grpBx_rs485";
            this.grpBx_rs485.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.NumUD_RS485);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.cb_rs485Enable);
            this.panel1.Name = "panel1";
            // 
            // NumUD_RS485
            // 
            resources.ApplyResources(this.NumUD_RS485, "NumUD_RS485");
            this.NumUD_RS485.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.NumUD_RS485.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.NumUD_RS485.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.NumUD_RS485.Name = "NumUD_RS485";
            this.NumUD_RS485.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.NumUD_RS485.ValueChanged += new System.EventHandler(this.NumUD_RS485_ValueChanged);
            this.NumUD_RS485.Enter += new System.EventHandler(this.NumUD_RS485_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // cb_rs485Enable
            // 
            resources.ApplyResources(this.cb_rs485Enable, "cb_rs485Enable");
            this.cb_rs485Enable.Name = "cb_rs485Enable";
            this.cb_rs485Enable.UseVisualStyleBackColor = true;
            this.cb_rs485Enable.CheckedChanged += new System.EventHandler(this.cb_rs485Enable_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Name = "label6";
            // 
            // comb_rs485
            // 
            resources.ApplyResources(this.comb_rs485, "comb_rs485");
            this.comb_rs485.FormattingEnabled = true;
            this.comb_rs485.Items.AddRange(new object[] {
            resources.GetString("comb_rs485.Items"),
            resources.GetString("comb_rs485.Items1"),
            resources.GetString("comb_rs485.Items2"),
            resources.GetString("comb_rs485.Items3"),
            resources.GetString("comb_rs485.Items4"),
            resources.GetString("comb_rs485.Items5"),
            resources.GetString("comb_rs485.Items6")});
            this.comb_rs485.Name = "comb_rs485";
            this.comb_rs485.SelectedIndexChanged += new System.EventHandler(this.comb_rs485_SelectedIndexChanged);
            // 
            // tb_rs485
            // 
            resources.ApplyResources(this.tb_rs485, "tb_rs485");
            this.tb_rs485.Name = "tb_rs485";
            this.tb_rs485.TextChanged += new System.EventHandler(this.tb_rs485_TextChanged);
            this.tb_rs485.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_addrrs485_KeyPress);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // btn_rs485Edit
            // 
            resources.ApplyResources(this.btn_rs485Edit, "btn_rs485Edit");
            this.btn_rs485Edit.Name = "btn_rs485Edit";
            this.btn_rs485Edit.UseVisualStyleBackColor = true;
            this.btn_rs485Edit.Click += new System.EventHandler(this.btn_rs485Edit_Click);
            // 
            // btn_rs485read
            // 
            resources.ApplyResources(this.btn_rs485read, "btn_rs485read");
            this.btn_rs485read.Name = "btn_rs485read";
            this.btn_rs485read.UseVisualStyleBackColor = true;
            this.btn_rs485read.Click += new System.EventHandler(this.btn_rs485read_Click);
            // 
            // btn_rs485write
            // 
            resources.ApplyResources(this.btn_rs485write, "btn_rs485write");
            this.btn_rs485write.Name = "btn_rs485write";
            this.btn_rs485write.UseVisualStyleBackColor = true;
            this.btn_rs485write.Click += new System.EventHandler(this.btn_rs485write_Click);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // frmConfigBaud
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.grpBx_TCP);
            this.Controls.Add(this.grpbx_USB);
            this.Controls.Add(this.grpbx_CAN);
            this.Controls.Add(this.grpBx_rs485);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmConfigBaud";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfigBaud_FormClosing);
            this.Load += new System.EventHandler(this.frmConfigBaud_Load);
            this.grpBx_TCP.ResumeLayout(false);
            this.grpBx_TCP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumUD_TCP)).EndInit();
            this.grpbx_USB.ResumeLayout(false);
            this.grpbx_USB.PerformLayout();
            this.grpbx_CAN.ResumeLayout(false);
            this.grpbx_CAN.PerformLayout();
            this.grpBx_rs485.ResumeLayout(false);
            this.grpBx_rs485.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumUD_RS485)).EndInit();
            this.ResumeLayout(false);
        }
  
    }
}
