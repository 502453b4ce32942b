/*
 * Finds responding devices on serial ports and lets the user pick one. Loading the form or
 * pressing find starts a background thread. For each serial port entry and each baud rate, it
 * sends a probe, waits, and checks the reply; on success it sends a second request and parses both
 * replies into a DeviceSerialInfo. Each result is marshalled to the UI thread, recorded in a
 * dictionary keyed by the full port entry, and shown as a list row whose column 4 holds that same
 * key. Selecting a row and pressing link stores the device for GetDevSerialInfoSelected and closes
 * the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;
using System.Threading;
using UIControls;



namespace GarroLix
{
    public partial class FrmSerialConnect : Form
    {
        //定义串口号 115200 8 One None
        private string portname;
        /// <summary>
        /// Filled from the selected device in LvDeviceInfo_SelectedIndexChanged.
        /// </summary>
        private int bandrate;
        private int databits;
        private StopBits stopbits;
        private Parity parity;
        private Thread m_findThead;


        /// <summary>
        /// Created by the search thread; bt_seriallink_Click later reads its Opened state.
        /// </summary>
        private JalratoSerialPortInfoFrame serialport;

        private Dictionary<string, int> serial_info = new Dictionary<string, int>();
        public delegate void DelegateWithoutParameter();
        public DelegateWithoutParameter m_delegateWithoutParameter;
        /// <summary>
        /// True while a search thread runs. It blocks a second search and blocks linking until the
        /// search finishes.
        /// </summary>
        private bool m_bDoing;
        private bool m_bInitialing = true;
        private DeviceSerialInfo m_devInfoSelected;
        /// <summary>
        /// The key is the full port entry, for example "COM3 X ", which is also the text in list
        /// column 4, so a selected row maps back to its device.
        /// </summary>
        private Dictionary<string, DeviceSerialInfo> m_devInfoDict = new Dictionary<string, DeviceSerialInfo>();
        private DeviceSerialInfo m_currentDevNwInfo;
        public FrmSerialConnect()
        {
            InitializeComponent();
        }
        
        //搜索线程
        private void SerialSeachThread()
        {
            try
            {
                string[] serialportinfo = GetPortNames();
                // The rates are tried in this order for every port. The inner loop keeps going
                // after a success, so later rates are still probed.
                int[] bandrateinfo = new int[7] { 115200, 9600, 19200, 38400, 230400, 500000, 1000000 };
                serialport = new JalratoSerialPortInfoFrame();
                for (int i = 0; i < serialportinfo.Length; i++)
                {
                    for (int n = 0; n < bandrateinfo.Length; n++)
                    {
                        try
                        {
                            // The port name is the text before the first space, which GetPortNames
                            // always appends. For example "COM3 X " gives "COM3".
                            string portnum = serialportinfo[i].ToString().Substring(0, serialportinfo[i].ToString().IndexOf(" "));
                            serialport.Open(portnum, bandrateinfo[n], 8, StopBits.One, Parity.None);


                            if (serialport.Opened)
                            {
                                serialport.Reset();
                                serialport.GenerateRSerial(serialport);
                                serialport.SendData();
                                byte[] recvArray = new byte[1024];
                                int recvLength = 0;
                                // Waits 300 ms so the device can answer before the
                                // nonblocking-style read; a shorter wait can make a live device
                                // look silent.
                                Thread.Sleep(300);
                                recvLength = serialport.Receive(recvArray);
                                serialport.ReceivedDataHandle(recvArray, ref recvLength);

                                // RecvAll, set by ReceivedDataHandle, is what decides whether a
                                // reply counts. When it is false the port is closed and reset
                                // before the next rate, so the next Open starts clean.
                                if (!serialport.RecvAll) //链路没有通
                                {
                                    serialport.Close();
                                    serialport.Reset();
                                    continue;
                                }

                                serialport.GenerateRSNSerial(serialport);
                                serialport.SendData();
                                Thread.Sleep(300);
                                m_currentDevNwInfo = new DeviceSerialInfo();
                                // recvArray still holds the first reply, which supplies the model
                                // and version fields. ParseRadarInfo reads the second reply
                                // itself.
                                ParseRadarInfo(recvArray, m_currentDevNwInfo,
                                    serialportinfo[i], bandrateinfo[n]);
                                m_currentDevNwInfo.SetModelNumberString();
                                m_currentDevNwInfo.SetPrtVesionString();
                                m_currentDevNwInfo.SetSerialNumberString();

                                AddDeviceInfo(portnum, bandrateinfo[n], serialportinfo, m_currentDevNwInfo);

                                serialport.Close();
                                serialport.Reset();

                            }
                        }
                        catch (Exception exc)
                        {
                            // A failed attempt only ends that port and rate pair; the loops carry
                            // on with the next one.
                            serialport.Close();
                            serialport.Reset();
                            Console.WriteLine("jalrato serial exp1--" + exc.Message);
                        }
                    }
                }

                // The flag is cleared on the worker thread. The progress bar reset and the
                // completion message are posted to the UI thread with BeginInvoke, so the worker
                // does not wait for them.
                m_bDoing = false;
                m_delegateWithoutParameter = delegate ()
                {
                    seach_bar.Style = ProgressBarStyle.Blocks;
                    seach_bar.Value = 0;

                    if (!m_bInitialing)
                        MessageBox.Show(Properties.Resources.searchComplet);
                };
                this.BeginInvoke(m_delegateWithoutParameter);
                


            }
            catch (Exception exc)
            {
                m_bDoing = false;
                Console.WriteLine("jalrato serial exp2--" + exc.Message);
            }

        }
        //向列表中添加设备信息
        public void AddDeviceInfo(string port, int bandrate, string[] serialPortInfo, DeviceSerialInfo devNwInfo)
        {
            try
            {
                // Invoke needs a live window handle. This check skips the device if the form has
                // not been created yet or was closed during the search.
                if (!IsHandleCreated || IsDisposed)
                {
                    return;
                }
                // Runs on the UI thread through Invoke, so the dictionary and the list are only
                // changed there. A port already in the dictionary is skipped, so only the first
                // responding baud rate is listed for each port.
                m_delegateWithoutParameter = delegate ()
                {
                    if (!this.m_devInfoDict.ContainsKey(devNwInfo.Portname))
                    {
                        this.m_devInfoDict.Add(devNwInfo.Portname, devNwInfo);

                        int sameIndex, i = 0;
                        // Looks up the entry that contains the short port name for the list text.
                        // i stays 0 if nothing matches.
                        for (sameIndex = 0; sameIndex < serialPortInfo.Length; sameIndex++)
                        {
                            if (serialPortInfo[sameIndex].Contains(port))
                            {
                                i = sameIndex;
                                break;
                            }
                        }
                        ListViewItem lvi = new ListViewItem();
                        // Rows are numbered from 1: an empty list gives "1".
                        int itemNo = this.LvDeviceInfo.Items.Count;
                        itemNo++;
                        lvi.Text = itemNo.ToString();
                        lvi.SubItems.Add(devNwInfo.MdlNumString);
                        lvi.SubItems.Add(devNwInfo.SNString);
                        lvi.SubItems.Add(devNwInfo.m_prdctVersionString[0].ToString() + "."
                            + devNwInfo.m_prdctVersionString[1].ToString() + "." +
                            devNwInfo.m_prdctVersionString[2].ToString() + "."
                            + devNwInfo.m_prdctVersionString[3].ToString());
                        lvi.SubItems.Add(serialPortInfo[i].ToString());
                        lvi.SubItems.Add(bandrate.ToString());
                        this.LvDeviceInfo.Items.Add(lvi);
                    }
                };
                this.Invoke(m_delegateWithoutParameter);
            }
            catch (Exception exc)
            {
                string str = "serialExp：" + exc.Message;
                Console.WriteLine(str);
                MessageBox.Show(str);
            }
        }

       

        /// <summary>
        /// 解析雷达信息
        /// </summary>        
        private void ParseRadarInfo(byte[] Data, DeviceSerialInfo devNwInfo, string portname, int bandrate)
        {
            try
            {                
                int recvNum = 0;                
                byte[] recvArray = new byte[100];                
                // Reads the reply to the second request. The caller has already waited 300 ms for
                // it.
                recvNum = serialport.Receive(recvArray);
                serialport.ReceivedDataHandle(recvArray, ref recvNum);

                if (!serialport.RecvAll)//接收SN号失败
                {
                    // When the second reply is missing, SN becomes a single byte instead of
                    // keeping the 40-byte copy.
                    devNwInfo.SN = new byte[1]; //仅仅1个字节
                }

                else
                {
                    // Copies 40 bytes starting at offset 5 into the existing SN array; the
                    // remaining fields come from fixed offsets in the first reply.
                    Array.Copy(recvArray, 5, devNwInfo.SN, 0, 40);
                }
                
                Array.Copy(Data, 4, devNwInfo.MdlNum, 0, 14);
                Array.Copy(Data, 32, devNwInfo.PrdctVersion, 0, 4);
                Array.Copy(Data, 36, devNwInfo.SfwrVersion, 0, 4);
                Array.Copy(Data, 41, devNwInfo.HdwrVersion, 0, 4);                
                devNwInfo.Portname = portname;
                devNwInfo.BandRate = bandrate;
                devNwInfo.StopBIT = "1bit";
                devNwInfo.Databit = "8bits";
                devNwInfo.PariTy = "None";
                serialport.Reset();

            }
            catch (Exception exc)
            {
                MessageBox.Show("4" + exc.Message);
            }
        }
        //获得串口号
        public static string[] GetPortNames()
        {
            List<string> portsList = new List<string>();
            // WMI is Windows-only: elsewhere the system's serial ports, each followed by a space as the list expects.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return Array.ConvertAll(SerialPort.GetPortNames(), p => p + " ");
            // Lists Plug and Play entities and keeps only names that have a "(COM…)" suffix and a
            // fixed device-name marker.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_PnPEntity"))
            {
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    if (queryObj.Properties["Name"].Value != null)
                    {
                        string name = queryObj.Properties["Name"].Value.ToString();
                        if (name.Contains("(COM") && name.EndsWith(")") && name.Contains("CH340"))
                        {
                            if (name.Contains("->"))
                            {
                                // A name of the form "X (COM3->COM4)" yields "COM3 X ". Without an
                                // arrow, "X (COM3)" yields the same; the trailing space comes from
                                // the text before "(".
                                portsList.Add(name.Substring(name.IndexOf('(') + 1, name.IndexOf("->") - name.IndexOf('(') - 1) + " " +
                                name.Substring(0, name.IndexOf("(")));
                            }
                            else
                                portsList.Add(name.Substring(name.IndexOf('(') + 1, name.IndexOf(')') - name.IndexOf('(') - 1) + " " +
                                name.Substring(0, name.IndexOf("(")));
                        }
                    }
                }
            }
            return portsList.ToArray();
        }

        private void LvDeviceInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LvDeviceInfo.SelectedItems.Count <= 0)
            {
                return;
            }
            DeviceSerialInfo devInfo;
            string comNum;
            for (int i = 0; i < LvDeviceInfo.Items.Count; i++)
            {
                // Clears the image marker on every row before a new selection is read.
                LvDeviceInfo.Items[i].ImageIndex = -1;
            }
            comNum = LvDeviceInfo.SelectedItems[0].SubItems[4].Text;
            devInfo = m_devInfoDict[comNum];
            if (comNum.Contains("COM"))
            {
                // Portname and comNum hold the same entry, so this keeps the text before the first
                // space, for example "COM3".
                portname = devInfo.Portname.Substring(0, comNum.IndexOf(" "));
            }
            else
            {
                portname = null;
            }
            bandrate = devInfo.BandRate;
        }

        private void bt_seriallink_Click(object sender, EventArgs e)
        {
            if(LvDeviceInfo.SelectedItems.Count == 0)
            {
                MessageBox.Show(Properties.Resources.connectDev);
                return;
            }
            if (m_bDoing)
            {
                return;
            }
            // Closes the port if a probe left it open before handing the device to the caller.
            if (serialport.Opened)
            {
                serialport.Close();
            }
            // Looks up the device by the full port entry in column 4, the key AddDeviceInfo used.
            m_devInfoSelected = m_devInfoDict[LvDeviceInfo.SelectedItems[0].SubItems[4].Text];
            DialogResult = DialogResult.OK;
        }
        public DeviceSerialInfo GetDevSerialInfoSelected()
        {
            return m_devInfoSelected;
        }

        private void bt_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt_serialfind_Click(object sender, EventArgs e)
        {
            if (m_bDoing) return;
            m_bDoing = true;
            seach_bar.Value = 0;
            seach_bar.Style = ProgressBarStyle.Marquee;
            m_bInitialing = false;
            // The list and the dictionary are cleared together so that row numbers and dictionary
            // keys start fresh for the new search.
            this.LvDeviceInfo.Items.Clear();
            m_devInfoDict.Clear();

            m_findThead = new Thread(SerialSeachThread);
            // As a background thread, the search does not keep the process alive after the forms
            // close.
            m_findThead.IsBackground = true;
            m_findThead.Start();


        }

        public void IniRead()
        {
            // Reads LastConnect from section COM of setting.ini next to the executable. Every row
            // whose port entry contains that text is selected.
            string comname = IniConfigHelper.IniFile_GetVal(Application.StartupPath + "/setting.ini", "COM", "LastConnect");
            for (int i = 0; i < LvDeviceInfo.Items.Count; i++)
            {
                if (LvDeviceInfo.Items[i].SubItems[4].Text.Contains(comname))
                {
                    LvDeviceInfo.SelectedIndices.Add(i);
                }
            }
        }

        public void IntWrite(String comname)
        {
            string path = Application.StartupPath + "/setting.ini";
            if (!System.IO.File.Exists(path))
            {
                // The file is created and closed first so the write has an existing file to go
                // into.
                System.IO.File.Create(path).Close();
            }
            IniConfigHelper.IniFile_SetVal(path, "COM", "LastConnect", comname);
        }

        private void FrmSerialConnect_Load(object sender, EventArgs e)
        {
            // Starts the same search as the find button as soon as the form loads; m_bDoing is set
            // first so find and link wait for it.
            seach_bar.Value = 0;
            seach_bar.Style = ProgressBarStyle.Marquee;
            m_bInitialing = false;
            m_bDoing = true;
            m_findThead = new Thread(SerialSeachThread);
            m_findThead.IsBackground = true;
            m_findThead.Start();
        }
    }    
}
