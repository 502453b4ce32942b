/*
 * Shows a dialog that finds devices by UDP broadcast from each active local IPv4 address, lists
 * them, and lets the user change a device's IP, mask and gateway, either from typed values or from
 * a free address found by pinging. Search and change run on background threads that share one
 * socket field, one frame-reassembly object and one busy flag, m_bDoing. Those threads update the
 * UI only through the shared delegate field via Invoke or BeginInvoke. Devices are keyed
 * everywhere by their MAC string, which is also list column 4. On OK, callers read the chosen
 * device through GetDevInfoSelected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GarroLix.Properties;

namespace GarroLix
{
	/// <summary>
	/// Modal dialog that closes with OK only when the selected device's address is in the same
	/// segment as the local address it was found through.
	/// </summary>
	public class frmEthernetConnect : Form
	{
		/// <summary>
		/// Signature of the parameterless lambdas that worker threads marshal to the UI thread.
		/// </summary>
		public delegate void DelegateWithoutParameter();

		/// <summary>
		/// Every discovered device, keyed by MACString, so a device that answers twice or on two
		/// interfaces appears once.
		/// </summary>
		private Dictionary<string, DeviceNetworkInfo> m_devInfoDict = new Dictionary<string, DeviceNetworkInfo>();

		/// <summary>
		/// Device chosen by the last Connect, Configure or AutoMatch click; null before any of
		/// these.
		/// </summary>
		private DeviceNetworkInfo m_devInfoSelected;

		/// <summary>
		/// Target settings built by a configure or auto-match click; the modify thread compares the
		/// re-queried device against it.
		/// </summary>
		private DeviceNetworkInfo m_devInfoModified;

		/// <summary>
		/// Local IPv4 addresses that a search broadcasts from, rebuilt at the start of each search.
		/// </summary>
		private List<IPAddress> m_localIpAddrs = new List<IPAddress>();

		/// <summary>
		/// Device record being filled by a worker thread; the success delegate in
		/// udpModifyThreadMethod reads it on the UI thread.
		/// </summary>
		private DeviceNetworkInfo m_currentDevNwInfo;

		/// <summary>
		/// Reassembly state shared by the search and modify threads, reset with the command byte of
		/// the reply it expects.
		/// </summary>
		private UDPFrame m_netCfgUDPFrame = new UDPFrame();

		/// <summary>
		/// Replaced for each local address during a search and by each configure or auto-match
		/// click; the modify thread receives on the socket the click created.
		/// </summary>
		private UdpClient m_udpClient;

		private IPEndPoint m_broadEndPoint = new IPEndPoint(IPAddress.Broadcast, 37788);

		/// <summary>
		/// Search frame, 9 bytes: header, CRC32, then the 3-byte command. It is filled in
		/// frmEthernetConnect_Load.
		/// </summary>
		private byte[] m_cmd_dev_find = new byte[9];

		/// <summary>
		/// Send buffer for the change frames; only the first 31 or 30 bytes are sent.
		/// </summary>
		private byte[] m_bsndM = new byte[128];

		/// <summary>
		/// Set to false before any search thread starts; it gates the "search complete" message.
		/// </summary>
		private bool m_bInitialing = true;

		/// <summary>
		/// Busy flag: search, configure and auto-match do nothing while it is true, and the worker
		/// threads clear it when they finish.
		/// </summary>
		private bool m_bDoing;

		private Stopwatch m_runWatch = new Stopwatch();

		private Thread m_findThead;

		private Thread m_modifyThread;

		public DelegateWithoutParameter m_delegateWithoutParameter;

		private IContainer components;

		private Button bnConnect;

		private Button bnCancel;

		private ListView lvDeviceInfo;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private ColumnHeader columnHeader3;

		private ColumnHeader columnHeader5;

		private ColumnHeader columnHeader6;

		private GroupBox groupBox9;

		private Label label45;

		private Label label46;

		private TextBox tbGateM4;

		private Label label47;

		private TextBox tbGateM3;

		private TextBox tbGateM2;

		private Label label48;

		private TextBox tbGateM1;

		private Label label35;

		private Label label36;

		private Label label37;

		private Button bnRadarFind;

		private TextBox tbSubNetMaskM4;

		private TextBox tbIPM4;

		private Label label40;

		private Button btIPConfigurateUdp;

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

		private ProgressBar progressBarFind;

		private GroupBox groupBox2;

		private ColumnHeader columnHeader7;

		private ColumnHeader columnHeader8;

		private ColumnHeader columnHeader9;

		private Label label1;

		private TextBox tbIPL4;

		private Label label5;

		private TextBox tbIPL3;

		private Label label6;

		private TextBox tbIPL2;

		private Label label7;

		private TextBox tbIPL1;

		private Button bnAutoMatch;

		private TextBox tbSN;

		private Label label8;

		private Label label9;

		private GroupBox groupBox3;

		private ImageList imageList1;

		private TextBox tbMac;

		private TextBox tbUdpPortM;

		private Label label2;

		private Panel panel1;

		private Panel panel2;

		private Label label3;

		private ColumnHeader columnHeader4;

		public frmEthernetConnect()
		{
			InitializeComponent();
		}

		public frmEthernetConnect(byte[] RadarIP)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns the field as it stands. After ShowDialog returns OK, it is the device that
		/// passed the same-segment check.
		/// </summary>
		public DeviceNetworkInfo GetDevInfoSelected()
		{
			return m_devInfoSelected;
		}

		/// <summary>
		/// Null until a configure or auto-match click gets past its checks; it stays set even if
		/// the change later fails.
		/// </summary>
		public DeviceNetworkInfo GetDevInfoModified()
		{
			return m_devInfoModified;
		}

		/// <summary>
		/// Builds the search frame as bytes 0-1 = 90,165, bytes 2-5 = CRC32 of the 3-byte command
		/// in little-endian order, and bytes 6-8 = the command. Then it starts the first search at
		/// once.
		/// </summary>
		private void frmEthernetConnect_Load(object sender, EventArgs e)
		{
			byte[] array = new byte[3]
			{
				160,
				0,
				0
			};
			// The CRC covers only the command bytes, the same span CheckUDPPackageData checks on
			// replies (bytes 6 onward).
			uint num = CRC.Common_CRC32(array, (ushort)array.Length);
			byte[] array2 = new byte[4]
			{
				(byte)num,
				(byte)(num >> 8),
				(byte)(num >> 16),
				(byte)(num >> 24)
			};
			m_cmd_dev_find[0] = 90;
			m_cmd_dev_find[1] = 165;
			Array.Copy(array2, 0, m_cmd_dev_find, 2, array2.Length);
			Array.Copy(array, 0, m_cmd_dev_find, 6, array.Length);
			m_bInitialing = false;
			m_bDoing = true;
			progressBarFind.Value = 0;
			progressBarFind.Style = ProgressBarStyle.Marquee;
			m_findThead = new Thread(udpFindThreadMethod);
			m_findThead.IsBackground = true;
			m_findThead.Start();
		}

		/// <summary>
		/// The designer also sets Cancel on this button and makes it the form's CancelButton.
		/// </summary>
		private void bnCancel_Click(object sender, EventArgs e)
		{
			bnCancel.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Runs on a background thread. The inner receive loop has no normal exit: it ends only
		/// when Receive throws, usually after 1000 ms without a datagram, and then moves on to the
		/// next local address.
		/// </summary>
		private void udpFindThreadMethod()
		{
			try
			{
				NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
				m_localIpAddrs.Clear();
				for (int i = 0; i < allNetworkInterfaces.Length; i++)
				{
					if (allNetworkInterfaces[i].NetworkInterfaceType == NetworkInterfaceType.Ethernet || allNetworkInterfaces[i].NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
					{
						if (allNetworkInterfaces[i].OperationalStatus != OperationalStatus.Up)
						{
							continue;
						}
						UnicastIPAddressInformationCollection unicastAddresses = allNetworkInterfaces[i].GetIPProperties().UnicastAddresses;
						for (int j = 0; j < unicastAddresses.Count; j++)
						{
							// An address is kept only if it answers a ping to itself within 1000
							// ms.
							if (unicastAddresses[j].Address.AddressFamily == AddressFamily.InterNetwork && new Ping().Send(unicastAddresses[j].Address, 1000).Status == IPStatus.Success)
							{
								m_localIpAddrs.Add(unicastAddresses[j].Address);
							}
						}
					}
				}
				IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);
				m_runWatch = new Stopwatch();
				for (int k = 0; k < m_localIpAddrs.Count; k++)
				{
					// Binding to the local address on port 0 makes the broadcast leave through
					// that interface, so a reply can be tied to m_localIpAddrs[k].
					m_udpClient = new UdpClient(new IPEndPoint(m_localIpAddrs[k], 0));
					m_udpClient.EnableBroadcast = true;
					m_udpClient.Client.ReceiveTimeout = 1000;
					m_udpClient.Send(m_cmd_dev_find, 9, m_broadEndPoint);
					m_runWatch.Restart();
					// Reset is called once per local address, not once per reply. CollectUDPPackge
					// restarts assembly whenever a datagram begins with 90.
					m_netCfgUDPFrame.Reset(160);
					byte[] array = new byte[m_netCfgUDPFrame.PckgLenExpected];
					try
					{
						while (true)
						{
							m_currentDevNwInfo = new DeviceNetworkInfo();
							byte[] array2 = m_udpClient.Receive(ref remoteEP);
							int num = array2.Length;
							if (num <= 0)
							{
								continue;
							}
							CollectUDPPackge(array2, num, ref array, m_netCfgUDPFrame);
							if (m_netCfgUDPFrame.RecvAll)
							{
								if (CheckUDPPackageData(array, array.Length, m_netCfgUDPFrame))
								{
									// LocalIPAddr records which local address found the device;
									// auto-match and the segment check use it later.
									ParseRadarInfo(m_netCfgUDPFrame, m_currentDevNwInfo, m_localIpAddrs[k]);
									m_currentDevNwInfo.SetModelNumberString();
									m_currentDevNwInfo.SetSerialNumberString();
									m_currentDevNwInfo.SetMacKeyString();
									m_currentDevNwInfo.SetPrtVesionString();
									AddDeviceInfo(m_currentDevNwInfo);
								}
							}
						}
					}
					catch (Exception)
					{
					}
				}
				// Clearing the flag before the UI delegate runs lets the user start another search
				// while the completion message is still pending.
				m_bDoing = false;
				m_delegateWithoutParameter = delegate
				{
					progressBarFind.Style = ProgressBarStyle.Blocks;
					progressBarFind.Value = 0;
					if (!m_bInitialing)
					{
						MessageBox.Show(Resources.searchComplet);
					}
				};
				// BeginInvoke does not wait, so the thread ends without blocking on the message
				// box.
				BeginInvoke(m_delegateWithoutParameter);
			}
			catch (Exception)
			{
				// If interface enumeration or socket setup fails, the flag is cleared but the
				// progress bar stays in marquee mode.
				m_bDoing = false;
			}
		}

		/// <summary>
		/// A datagram whose first byte is 90 starts a new frame and overwrites the buffer from
		/// index 0. Any other datagram is appended only if the buffer already begins with 90, and
		/// is dropped otherwise. Copies are capped at PckgLenExpected. For example, with an
		/// expected length of 100, a 60-byte start datagram gives a count of 60; a following
		/// 50-byte datagram adds 40, reaches 100 and sets RecvAll.
		/// </summary>
		public void CollectUDPPackge(byte[] btDataRcvd, int nCount, ref byte[] btToalPackage, UDPFrame udfFrame)
		{
			if (btDataRcvd[0] == 90)
			{
				int num = ((nCount <= udfFrame.PckgLenExpected) ? nCount : udfFrame.PckgLenExpected);
				for (int i = 0; i < num; i++)
				{
					btToalPackage[i] = btDataRcvd[i];
				}
				udfFrame.PckgCountRecved = num;
				if (udfFrame.PckgCountRecved >= udfFrame.PckgLenExpected)
				{
					udfFrame.RecvAll = true;
				}
			}
			else if (btToalPackage[0] == 90)
			{
				int num2 = udfFrame.PckgLenExpected - udfFrame.PckgCountRecved;
				num2 = ((nCount <= num2) ? nCount : num2);
				for (int j = 0; j < num2; j++)
				{
					btToalPackage[j + udfFrame.PckgCountRecved] = btDataRcvd[j];
				}
				udfFrame.PckgCountRecved += num2;
				if (udfFrame.PckgCountRecved >= udfFrame.PckgLenExpected)
				{
					udfFrame.RecvAll = true;
				}
			}
		}

		/// <summary>
		/// Accepts a frame only if it has header 90,165, exactly the expected length, and a CRC32
		/// over bytes 6 to the end that matches bytes 2-5 (low byte first). On success, bytes 9
		/// onward go into udpframe.Data. A 100-byte frame, for example, gives a 94-byte CRC span
		/// and 91 data bytes.
		/// </summary>
		public bool CheckUDPPackageData(byte[] btTotalPckg, int nCount, UDPFrame udpframe)
		{
			if (btTotalPckg[0] == 90 && btTotalPckg[1] == 165 && nCount == udpframe.PckgLenExpected)
			{
				byte[] array = new byte[nCount - 6];
				Array.Copy(btTotalPckg, 6, array, 0, array.Length);
				uint num = CRC.Common_CRC32(array, (ushort)array.Length);
				if ((byte)num == btTotalPckg[2] && (byte)(num >> 8) == btTotalPckg[3] && (byte)(num >> 16) == btTotalPckg[4] && (byte)(num >> 24) == btTotalPckg[5])
				{
					Array.Copy(btTotalPckg, 9, udpframe.Data, 0, nCount - 9);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Unpacks the fixed reply layout: IP 0-3, mask 4-7, gateway 8-11, DNS 12-15, MAC 16-21,
		/// TCP port 22-23, UDP port 24-25, model 26-39, serial 40-79, then three 4-byte versions at
		/// 80-91. If Data is too short, the exception is swallowed, so fields copied before the
		/// failing one keep their values and LocalIPAddr stays unset.
		/// </summary>
		private void ParseRadarInfo(UDPFrame udpFrame, DeviceNetworkInfo devNwInfo, IPAddress curIPAddr)
		{
			try
			{
				Array.Copy(udpFrame.Data, 0, devNwInfo.IpAddr, 0, 4);
				Array.Copy(udpFrame.Data, 4, devNwInfo.SubNetMask, 0, 4);
				Array.Copy(udpFrame.Data, 8, devNwInfo.NetGate, 0, 4);
				Array.Copy(udpFrame.Data, 12, devNwInfo.DNS, 0, 4);
				Array.Copy(udpFrame.Data, 16, devNwInfo.Mac, 0, 6);
				Array.Copy(udpFrame.Data, 22, devNwInfo.TcpPort, 0, 2);
				Array.Copy(udpFrame.Data, 24, devNwInfo.UdpPort, 0, 2);
				Array.Copy(udpFrame.Data, 26, devNwInfo.MdlNum, 0, 14);
				Array.Copy(udpFrame.Data, 40, devNwInfo.SN, 0, 40);
				Array.Copy(udpFrame.Data, 80, devNwInfo.PrdctVersion, 0, 4);
				Array.Copy(udpFrame.Data, 84, devNwInfo.SfwrVersion, 0, 4);
				Array.Copy(udpFrame.Data, 88, devNwInfo.HdwrVersion, 0, 4);
				devNwInfo.LocalIPAddr = curIPAddr;
			}
			catch
			{
			}
		}

		/// <summary>
		/// The first reply for a MAC wins; later replies from the same device do not update the
		/// stored record or the list.
		/// </summary>
		private void AddDeviceInfo(DeviceNetworkInfo devNwInfo)
		{
			if (!m_devInfoDict.ContainsKey(devNwInfo.MACString))
			{
				m_devInfoDict.Add(devNwInfo.MACString, devNwInfo);
				AddDeviceInfoToListView(devNwInfo);
			}
		}

		/// <summary>
		/// Invoke blocks the worker until the row is added. The check on handle and disposal skips
		/// rows once the form is closing. Column order must match the designer's header order: 0
		/// number, 1 model, 2 serial, 3 version, 4 MAC, 5 IP, 6 mask, 7 gateway, 8 local IP.
		/// </summary>
		private void AddDeviceInfoToListView(DeviceNetworkInfo devNwInfo)
		{
			try
			{
				if (!IsHandleCreated || base.IsDisposed)
				{
					return;
				}
				m_delegateWithoutParameter = delegate
				{
					ListViewItem listViewItem = new ListViewItem();
					int num = lvDeviceInfo.Items.Count;
					// The row number is one-based: the third device added is numbered 3.
					num++;
					listViewItem.Text = num.ToString();
					listViewItem.SubItems.Add(devNwInfo.MdlNumString);
					listViewItem.SubItems.Add(devNwInfo.SNString);
					listViewItem.SubItems.Add(devNwInfo.m_prdctVersionString[0] + "." + devNwInfo.m_prdctVersionString[1] + "." + devNwInfo.m_prdctVersionString[2] + "." + devNwInfo.m_prdctVersionString[3]);
					listViewItem.SubItems.Add(devNwInfo.MACString);
					listViewItem.SubItems.Add(devNwInfo.IpAddr[0] + "." + devNwInfo.IpAddr[1] + "." + devNwInfo.IpAddr[2] + "." + devNwInfo.IpAddr[3]);
					listViewItem.SubItems.Add(devNwInfo.SubNetMask[0] + "." + devNwInfo.SubNetMask[1] + "." + devNwInfo.SubNetMask[2] + "." + devNwInfo.SubNetMask[3]);
					listViewItem.SubItems.Add(devNwInfo.NetGate[0] + "." + devNwInfo.NetGate[1] + "." + devNwInfo.NetGate[2] + "." + devNwInfo.NetGate[3]);
					listViewItem.SubItems.Add(devNwInfo.LocalIPAddr.ToString());
					lvDeviceInfo.Items.Add(listViewItem);
				};
				Invoke(m_delegateWithoutParameter);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Clearing the dictionary and the list together keeps them matched, because later lookups
		/// by column 4 assume every row has a key.
		/// </summary>
		private void bnRadarFind_Click(object sender, EventArgs e)
		{
			if (!m_bDoing)
			{
				m_bDoing = true;
				m_bInitialing = false;
				lvDeviceInfo.Items.Clear();
				m_devInfoDict.Clear();
				progressBarFind.Value = 0;
				progressBarFind.Style = ProgressBarStyle.Marquee;
				m_findThead = new Thread(udpFindThreadMethod);
				m_findThead.IsBackground = true;
				m_findThead.Start();
			}
		}

		/// <summary>
		/// Selection changes can fire with nothing selected, so an empty selection returns before
		/// indexing. The check-mark image (index 0) is moved to the selected row.
		/// </summary>
		private void lvDeviceInfo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvDeviceInfo.SelectedItems.Count <= 0)
			{
				return;
			}
			for (int i = 0; i < lvDeviceInfo.Items.Count; i++)
			{
				lvDeviceInfo.Items[i].ImageIndex = -1;
			}
			ListViewItem listViewItem = lvDeviceInfo.SelectedItems[0];
			listViewItem.ImageIndex = 0;
			// Column 4 holds the MAC string that keys m_devInfoDict.
			string text = listViewItem.SubItems[4].Text;
			DeviceNetworkInfo deviceNetworkInfo = m_devInfoDict[text];
			tbSN.Text = deviceNetworkInfo.SNString;
			tbMac.Text = deviceNetworkInfo.MACString;
			tbIPM1.Text = deviceNetworkInfo.IpAddr[0].ToString();
			tbIPM2.Text = deviceNetworkInfo.IpAddr[1].ToString();
			tbIPM3.Text = deviceNetworkInfo.IpAddr[2].ToString();
			tbIPM4.Text = deviceNetworkInfo.IpAddr[3].ToString();
			tbSubNetMaskM1.Text = deviceNetworkInfo.SubNetMask[0].ToString();
			tbSubNetMaskM2.Text = deviceNetworkInfo.SubNetMask[1].ToString();
			tbSubNetMaskM3.Text = deviceNetworkInfo.SubNetMask[2].ToString();
			tbSubNetMaskM4.Text = deviceNetworkInfo.SubNetMask[3].ToString();
			tbGateM1.Text = deviceNetworkInfo.NetGate[0].ToString();
			tbGateM2.Text = deviceNetworkInfo.NetGate[1].ToString();
			tbGateM3.Text = deviceNetworkInfo.NetGate[2].ToString();
			tbGateM4.Text = deviceNetworkInfo.NetGate[3].ToString();
			byte[] addressBytes = deviceNetworkInfo.LocalIPAddr.GetAddressBytes();
			tbIPL1.Text = addressBytes[0].ToString();
			tbIPL2.Text = addressBytes[1].ToString();
			tbIPL3.Text = addressBytes[2].ToString();
			tbIPL4.Text = addressBytes[3].ToString();
		}

		/// <summary>
		/// Copies the selected device and overwrites its IP, mask and gateway with the text boxes.
		/// Any box that is not a whole number from 0 to 255 (empty, negative, 256 or text) stops
		/// with a message. The mask boxes are read-only in the designer, so the mask is whatever
		/// the selection filled in.
		/// </summary>
		private void btIPConfigurateUdp_Click(object sender, EventArgs e)
		{
			try
			{
				if (m_bDoing)
				{
					return;
				}
				if (lvDeviceInfo.SelectedItems.Count == 0)
				{
					MessageBox.Show(Resources.connectDev);
					return;
				}
				m_devInfoSelected = m_devInfoDict[lvDeviceInfo.SelectedItems[0].SubItems[4].Text];
				m_devInfoModified = new DeviceNetworkInfo();
				Array.Copy(m_devInfoSelected.SN, m_devInfoModified.SN, 40);
				Array.Copy(m_devInfoSelected.MdlNum, m_devInfoModified.MdlNum, 14);
				Array.Copy(m_devInfoSelected.Mac, m_devInfoModified.Mac, 6);
				Array.Copy(m_devInfoSelected.IpAddr, m_devInfoModified.IpAddr, 4);
				m_devInfoModified.UdpPortNum = m_devInfoSelected.UdpPortNum;
				Array.Copy(m_devInfoSelected.SubNetMask, m_devInfoModified.SubNetMask, 4);
				Array.Copy(m_devInfoSelected.NetGate, m_devInfoModified.NetGate, 4);
				Array.Copy(m_devInfoSelected.DNS, m_devInfoModified.DNS, 4);
				m_devInfoModified.LocalIPAddr = m_devInfoSelected.LocalIPAddr;
				if (!byte.TryParse(tbIPM1.Text, out m_devInfoModified.IpAddr[0]))
				{
					MessageBox.Show(Resources.IPSetIncorrectly);
					return;
				}
				if (!byte.TryParse(tbIPM2.Text, out m_devInfoModified.IpAddr[1]))
				{
					MessageBox.Show(Resources.IPSetIncorrectly);
					return;
				}
				if (!byte.TryParse(tbIPM3.Text, out m_devInfoModified.IpAddr[2]))
				{
					MessageBox.Show(Resources.IPSetIncorrectly);
					return;
				}
				if (!byte.TryParse(tbIPM4.Text, out m_devInfoModified.IpAddr[3]))
				{
					MessageBox.Show(Resources.IPSetIncorrectly);
					return;
				}
				if (!byte.TryParse(tbSubNetMaskM1.Text, out m_devInfoModified.SubNetMask[0]))
				{
					MessageBox.Show(Resources.subnetSetIncorrectly);
					return;
				}
				if (!byte.TryParse(tbSubNetMaskM2.Text, out m_devInfoModified.SubNetMask[1]))
				{
					MessageBox.Show(Resources.subnetSetIncorrectly);
					return;
				}
				if (!byte.TryParse(tbSubNetMaskM3.Text, out m_devInfoModified.SubNetMask[2]))
				{
					MessageBox.Show(Resources.subnetSetIncorrectly);
					return;
				}
				if (!byte.TryParse(tbSubNetMaskM4.Text, out m_devInfoModified.SubNetMask[3]))
				{
					MessageBox.Show(Resources.subnetSetIncorrectly);
					return;
				}
				if (!byte.TryParse(tbGateM1.Text, out m_devInfoModified.NetGate[0]))
				{
					MessageBox.Show(Resources.GatewaySetAbnormal);
					return;
				}
				if (!byte.TryParse(tbGateM2.Text, out m_devInfoModified.NetGate[1]))
				{
					MessageBox.Show(Resources.GatewaySetAbnormal);
					return;
				}
				if (!byte.TryParse(tbGateM3.Text, out m_devInfoModified.NetGate[2]))
				{
					MessageBox.Show(Resources.GatewaySetAbnormal);
					return;
				}
				if (!byte.TryParse(tbGateM4.Text, out m_devInfoModified.NetGate[3]))
				{
					MessageBox.Show(Resources.GatewaySetAbnormal);
					return;
				}
				m_devInfoModified.SetMacKeyString();
				m_devInfoModified.SetSerialNumberString();
				// Change frame: header at 0-1, CRC at 2-5, 161,22,0 at 6-8, then IP 9-12, mask
				// 13-16, gateway 17-20, DNS 21-24, MAC 25-30; 31 bytes in all.
				m_bsndM[0] = 90;
				m_bsndM[1] = 165;
				m_bsndM[6] = 161;
				m_bsndM[7] = 22;
				m_bsndM[8] = 0;
				Array.Copy(m_devInfoModified.IpAddr, 0, m_bsndM, 9, 4);
				Array.Copy(m_devInfoModified.SubNetMask, 0, m_bsndM, 13, 4);
				Array.Copy(m_devInfoModified.NetGate, 0, m_bsndM, 17, 4);
				Array.Copy(m_devInfoModified.DNS, 0, m_bsndM, 21, 4);
				Array.Copy(m_devInfoModified.Mac, 0, m_bsndM, 25, 6);
				byte[] array = new byte[25];
				// The CRC spans bytes 6-30, the same rule CheckUDPPackageData applies to replies.
				Array.Copy(m_bsndM, 6, array, 0, 25);
				uint num = CRC.Common_CRC32(array, (ushort)array.Length);
				m_bsndM[2] = (byte)num;
				m_bsndM[3] = (byte)(num >> 8);
				m_bsndM[4] = (byte)(num >> 16);
				m_bsndM[5] = (byte)(num >> 24);
				// The socket is bound to the local address the device was found through;
				// udpModifyThreadMethod receives on this same field.
				m_udpClient = new UdpClient(new IPEndPoint(m_devInfoModified.LocalIPAddr, 0));
				m_udpClient.Client.ReceiveTimeout = 3000;
				m_udpClient.EnableBroadcast = true;
				m_udpClient.Send(m_bsndM, 31, m_broadEndPoint);
				progressBarFind.Style = ProgressBarStyle.Marquee;
				m_modifyThread = new Thread(udpModifyThreadMethod);
				m_modifyThread.IsBackground = true;
				m_modifyThread.Start();
				m_bDoing = true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only for a device outside the local segment. SetLocalIPRank picks how many leading bytes
		/// of the local address to keep: case 0 keeps one, case 1 two, case 2 three. The host part
		/// is then scanned from 2 upward, stopping at the first ping that reports
		/// DestinationHostUnreachable; timeouts and replies both move to the next candidate. For
		/// example, in case 2, if candidates 2 and 3 answer and 4 is unreachable, the device gets
		/// a.b.c.4 with mask 255.255.255.0. If no candidate stops the scan, the last one tried
		/// remains.
		/// </summary>
		private void bnAutoMatch_Click(object sender, EventArgs e)
		{
			try
			{
				if (m_bDoing)
				{
					return;
				}
				if (lvDeviceInfo.SelectedItems.Count == 0)
				{
					MessageBox.Show(Resources.connectDev);
					return;
				}
				m_devInfoSelected = m_devInfoDict[lvDeviceInfo.SelectedItems[0].SubItems[4].Text];
				if (m_devInfoSelected.IsInSameNetSegment())
				{
					MessageBox.Show(Resources.IPNetworkSegment);
					return;
				}
				byte[] addressBytes = m_devInfoSelected.LocalIPAddr.GetAddressBytes();
				byte[] array = new byte[4];
				Array.Copy(m_devInfoSelected.SubNetMask, array, 4);
				int num = m_devInfoSelected.SetLocalIPRank();
				Ping ping = new Ping();
				int num2 = 0;
				switch (num)
				{
				case 0:
				{
					num2 = 16777214;
					for (int i = 2; i < num2; i++)
					{
						// The 24-bit counter is split big-endian across bytes 1-3; i = 65538, for
						// example, gives bytes 1,0,2.
						addressBytes[1] = (byte)(i >> 16);
						addressBytes[2] = (byte)(i >> 8);
						addressBytes[3] = (byte)i;
						if (ping.Send(new IPAddress(addressBytes)).Status == IPStatus.DestinationHostUnreachable)
						{
							break;
						}
					}
					array[0] = byte.MaxValue;
					array[1] = 0;
					array[2] = 0;
					array[3] = 0;
					break;
				}
				case 1:
				{
					num2 = 65534;
					for (int j = 2; j < num2; j++)
					{
						addressBytes[2] = (byte)(j >> 8);
						addressBytes[3] = (byte)j;
						if (ping.Send(new IPAddress(addressBytes)).Status == IPStatus.DestinationHostUnreachable)
						{
							break;
						}
					}
					array[0] = byte.MaxValue;
					array[1] = byte.MaxValue;
					array[2] = 0;
					array[3] = 0;
					break;
				}
				case 2:
				{
					num2 = 254;
					for (int k = 2; k < num2; k++)
					{
						addressBytes[3] = (byte)k;
						if (ping.Send(new IPAddress(addressBytes)).Status == IPStatus.DestinationHostUnreachable)
						{
							break;
						}
					}
					array[0] = byte.MaxValue;
					array[1] = byte.MaxValue;
					array[2] = byte.MaxValue;
					array[3] = 0;
					break;
				}
				default:
					return;
				}
				m_devInfoModified = new DeviceNetworkInfo();
				Array.Copy(m_devInfoSelected.SN, m_devInfoModified.SN, 32);
				Array.Copy(m_devInfoSelected.MdlNum, m_devInfoModified.MdlNum, 40);
				Array.Copy(m_devInfoSelected.Mac, m_devInfoModified.Mac, 6);
				Array.Copy(addressBytes, m_devInfoModified.IpAddr, 4);
				m_devInfoModified.UdpPortNum = m_devInfoSelected.UdpPortNum;
				Array.Copy(array, m_devInfoModified.SubNetMask, 4);
				Array.Copy(m_devInfoSelected.NetGate, m_devInfoModified.NetGate, 4);
				m_devInfoModified.LocalIPAddr = m_devInfoSelected.LocalIPAddr;
				m_devInfoModified.SetMacKeyString();
				// This frame uses a different layout from btIPConfigurateUdp. Bytes 0-5 are fixed,
				// 6-7 hold a checksum, 8-9 = 128,2, MAC is at 10-15, IP 16-19, mask 20-23, gateway
				// 24-27, UDP port 28-29 (low byte first); 30 bytes in all.
				m_bsndM[0] = 250;
				m_bsndM[1] = 90;
				m_bsndM[2] = 165;
				m_bsndM[3] = 170;
				m_bsndM[4] = 24;
				m_bsndM[5] = 0;
				m_bsndM[8] = 128;
				m_bsndM[9] = 2;
				Array.Copy(m_devInfoModified.Mac, 0, m_bsndM, 10, 6);
				Array.Copy(m_devInfoModified.IpAddr, 0, m_bsndM, 16, 4);
				Array.Copy(m_devInfoModified.SubNetMask, 0, m_bsndM, 20, 4);
				Array.Copy(m_devInfoModified.NetGate, 0, m_bsndM, 24, 4);
				m_bsndM[28] = (byte)m_devInfoModified.UdpPortNum;
				m_bsndM[29] = (byte)(m_devInfoModified.UdpPortNum >> 8);
				// The checksum is the byte sum of positions 8-29 wrapped to 16 bits by the ushort
				// cast, stored low byte first.
				ushort num3 = 0;
				for (int l = 8; l < 30; l++)
				{
					num3 = (ushort)(num3 + m_bsndM[l]);
				}
				m_bsndM[6] = (byte)num3;
				m_bsndM[7] = (byte)(num3 >> 8);
				m_udpClient = new UdpClient(new IPEndPoint(m_devInfoModified.LocalIPAddr, 0));
				m_udpClient.Client.ReceiveTimeout = 3000;
				m_udpClient.EnableBroadcast = true;
				m_udpClient.Send(m_bsndM, 30, m_broadEndPoint);
				progressBarFind.Style = ProgressBarStyle.Marquee;
				m_modifyThread = new Thread(udpModifyThreadMethod);
				m_modifyThread.IsBackground = true;
				m_modifyThread.Start();
				m_bDoing = true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// First waits for any complete frame expected for command 161, without checking its
		/// contents; a 3000 ms timeout simply ends the wait. It then waits 10 s, re-broadcasts the
		/// search on the same socket, and examines only the first complete reply. Success requires
		/// that reply's MAC and IP to match m_devInfoModified; mask and gateway are not compared. A
		/// reply from a different device arriving first therefore counts as failure.
		/// </summary>
		private void udpModifyThreadMethod()
		{
			try
			{
				bool flag = false;
				IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);
				m_netCfgUDPFrame.Reset(161);
				byte[] array = new byte[m_netCfgUDPFrame.PckgLenExpected];
				try
				{
					while (!flag)
					{
						byte[] array2 = m_udpClient.Receive(ref remoteEP);
						int num = array2.Length;
						if (num > 0)
						{
							CollectUDPPackge(array2, num, ref array, m_netCfgUDPFrame);
							if (m_netCfgUDPFrame.RecvAll)
							{
								flag = true;
							}
						}
					}
				}
				catch (Exception)
				{
				}
				Thread.Sleep(10000);
				m_udpClient.Send(m_cmd_dev_find, 9, m_broadEndPoint);
				bool flag2 = false;
				m_netCfgUDPFrame.Reset(160);
				byte[] array3 = new byte[m_netCfgUDPFrame.PckgLenExpected];
				try
				{
					while (true)
					{
						m_currentDevNwInfo = new DeviceNetworkInfo();
						byte[] array2 = m_udpClient.Receive(ref remoteEP);
						int num = array2.Length;
						if (num > 0)
						{
							CollectUDPPackge(array2, num, ref array3, m_netCfgUDPFrame);
							if (m_netCfgUDPFrame.RecvAll)
							{
								break;
							}
						}
					}
					if (m_netCfgUDPFrame.RecvAll && CheckUDPPackageData(array3, array3.Length, m_netCfgUDPFrame))
					{
						ParseRadarInfo(m_netCfgUDPFrame, m_currentDevNwInfo, m_devInfoSelected.LocalIPAddr);
						m_currentDevNwInfo.SetModelNumberString();
						m_currentDevNwInfo.SetSerialNumberString();
						m_currentDevNwInfo.SetMacKeyString();
						if (m_currentDevNwInfo.MACString == m_devInfoModified.MACString && m_currentDevNwInfo.IpAddr[0] == m_devInfoModified.IpAddr[0] && m_currentDevNwInfo.IpAddr[1] == m_devInfoModified.IpAddr[1] && m_currentDevNwInfo.IpAddr[2] == m_devInfoModified.IpAddr[2] && m_currentDevNwInfo.IpAddr[3] == m_devInfoModified.IpAddr[3])
						{
							flag2 = true;
							// Replacing the dictionary entry keeps later lookups by MAC in step
							// with the updated row.
							m_devInfoDict[m_currentDevNwInfo.MACString] = m_currentDevNwInfo;
						}
					}
				}
				catch
				{
					m_runWatch.Stop();
				}
				if (flag2)
				{
					m_delegateWithoutParameter = delegate
					{
						for (int i = 0; i < lvDeviceInfo.Items.Count; i++)
						{
							if (lvDeviceInfo.Items[i].SubItems[4].Text == m_currentDevNwInfo.MACString)
							{
								lvDeviceInfo.Items[i].SubItems[5].Text = m_currentDevNwInfo.IpAddr[0] + "." + m_currentDevNwInfo.IpAddr[1] + "." + m_currentDevNwInfo.IpAddr[2] + "." + m_currentDevNwInfo.IpAddr[3];
								lvDeviceInfo.Items[i].SubItems[6].Text = m_currentDevNwInfo.SubNetMask[0] + "." + m_currentDevNwInfo.SubNetMask[1] + "." + m_currentDevNwInfo.SubNetMask[2] + "." + m_currentDevNwInfo.SubNetMask[3];
								lvDeviceInfo.Items[i].SubItems[7].Text = m_currentDevNwInfo.NetGate[0] + "." + m_currentDevNwInfo.NetGate[1] + "." + m_currentDevNwInfo.NetGate[2] + "." + m_currentDevNwInfo.NetGate[3];
							}
						}
						tbIPM1.Text = m_currentDevNwInfo.IpAddr[0].ToString();
						tbIPM2.Text = m_currentDevNwInfo.IpAddr[1].ToString();
						tbIPM3.Text = m_currentDevNwInfo.IpAddr[2].ToString();
						tbIPM4.Text = m_currentDevNwInfo.IpAddr[3].ToString();
						tbSubNetMaskM1.Text = m_currentDevNwInfo.SubNetMask[0].ToString();
						tbSubNetMaskM2.Text = m_currentDevNwInfo.SubNetMask[1].ToString();
						tbSubNetMaskM3.Text = m_currentDevNwInfo.SubNetMask[2].ToString();
						tbSubNetMaskM4.Text = m_currentDevNwInfo.SubNetMask[3].ToString();
						tbGateM1.Text = m_currentDevNwInfo.NetGate[0].ToString();
						tbGateM2.Text = m_currentDevNwInfo.NetGate[1].ToString();
						tbGateM3.Text = m_currentDevNwInfo.NetGate[2].ToString();
						tbGateM4.Text = m_currentDevNwInfo.NetGate[3].ToString();
						progressBarFind.Style = ProgressBarStyle.Blocks;
						MessageBox.Show(Resources.IPChangeSuccess);
					};
				}
				else
				{
					m_delegateWithoutParameter = delegate
					{
						progressBarFind.Style = ProgressBarStyle.Blocks;
						MessageBox.Show(Resources.IPChangeFail);
					};
				}
				// Invoke blocks until the message box is dismissed, so m_bDoing stays true until
				// then.
				Invoke(m_delegateWithoutParameter);
				m_bDoing = false;
			}
			catch
			{
				m_delegateWithoutParameter = delegate
				{
					progressBarFind.Style = ProgressBarStyle.Blocks;
					MessageBox.Show(Resources.IPChangeFail);
				};
				Invoke(m_delegateWithoutParameter);
				m_bDoing = false;
			}
		}

		/// <summary>
		/// With two or more rows, refuses if any two rows show the same IP text in column 5. Then
		/// it requires a selection whose device is in the same segment as its local address.
		/// Setting the form's DialogResult closes the modal dialog.
		/// </summary>
		private void bnConnect_Click(object sender, EventArgs e)
		{
			if (lvDeviceInfo.Items.Count > 1)
			{
				Dictionary<int, string> dictionary = new Dictionary<int, string>();
				for (int i = 0; i < lvDeviceInfo.Items.Count; i++)
				{
					if (dictionary.ContainsValue(lvDeviceInfo.Items[i].SubItems[5].Text))
					{
						MessageBox.Show(Resources.repeateIP);
						return;
					}
					dictionary.Add(i, lvDeviceInfo.Items[i].SubItems[5].Text);
				}
			}
			if (lvDeviceInfo.SelectedItems.Count == 0)
			{
				MessageBox.Show(Resources.connectDev);
				return;
			}
			m_devInfoSelected = m_devInfoDict[lvDeviceInfo.SelectedItems[0].SubItems[4].Text];
			if (!m_devInfoSelected.IsInSameNetSegment())
			{
				MessageBox.Show(Resources.IPNetworkSegment);
			}
			else
			{
				base.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns imageList1.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, applies localized layout from resources and wires the handlers.
		/// The column header order set here fixes the subitem indexes used throughout (4 = MAC, 5 =
		/// IP, 6 = mask, 7 = gateway). bnConnect is the AcceptButton and bnCancel the CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarroLix.frmEthernetConnect));
			this.bnConnect = new System.Windows.Forms.Button();
			this.bnCancel = new System.Windows.Forms.Button();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.tbUdpPortM = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbMac = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.tbSN = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.bnAutoMatch = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tbIPL4 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tbIPL3 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tbIPL2 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tbIPL1 = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.tbGateM4 = new System.Windows.Forms.TextBox();
			this.label47 = new System.Windows.Forms.Label();
			this.tbGateM3 = new System.Windows.Forms.TextBox();
			this.tbGateM2 = new System.Windows.Forms.TextBox();
			this.label48 = new System.Windows.Forms.Label();
			this.tbGateM1 = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.bnRadarFind = new System.Windows.Forms.Button();
			this.tbSubNetMaskM4 = new System.Windows.Forms.TextBox();
			this.tbIPM4 = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.btIPConfigurateUdp = new System.Windows.Forms.Button();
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
			this.lvDeviceInfo = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.progressBarFind = new System.Windows.Forms.ProgressBar();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox9.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
			resources.ApplyResources(this.bnConnect, "bnConnect");
			this.bnConnect.Name = "bnConnect";
			this.bnConnect.UseVisualStyleBackColor = true;
			this.bnConnect.Click += new System.EventHandler(bnConnect_Click);
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.bnCancel, "bnCancel");
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.UseVisualStyleBackColor = true;
			this.bnCancel.Click += new System.EventHandler(bnCancel_Click);
			this.groupBox9.Controls.Add(this.tbUdpPortM);
			this.groupBox9.Controls.Add(this.label2);
			this.groupBox9.Controls.Add(this.tbMac);
			this.groupBox9.Controls.Add(this.label9);
			this.groupBox9.Controls.Add(this.tbSN);
			this.groupBox9.Controls.Add(this.label8);
			this.groupBox9.Controls.Add(this.bnAutoMatch);
			this.groupBox9.Controls.Add(this.label1);
			this.groupBox9.Controls.Add(this.tbIPL4);
			this.groupBox9.Controls.Add(this.label5);
			this.groupBox9.Controls.Add(this.tbIPL3);
			this.groupBox9.Controls.Add(this.label6);
			this.groupBox9.Controls.Add(this.tbIPL2);
			this.groupBox9.Controls.Add(this.label7);
			this.groupBox9.Controls.Add(this.tbIPL1);
			this.groupBox9.Controls.Add(this.label45);
			this.groupBox9.Controls.Add(this.label46);
			this.groupBox9.Controls.Add(this.tbGateM4);
			this.groupBox9.Controls.Add(this.label47);
			this.groupBox9.Controls.Add(this.tbGateM3);
			this.groupBox9.Controls.Add(this.tbGateM2);
			this.groupBox9.Controls.Add(this.label48);
			this.groupBox9.Controls.Add(this.tbGateM1);
			this.groupBox9.Controls.Add(this.label35);
			this.groupBox9.Controls.Add(this.label36);
			this.groupBox9.Controls.Add(this.label37);
			this.groupBox9.Controls.Add(this.bnRadarFind);
			this.groupBox9.Controls.Add(this.tbSubNetMaskM4);
			this.groupBox9.Controls.Add(this.tbIPM4);
			this.groupBox9.Controls.Add(this.label40);
			this.groupBox9.Controls.Add(this.btIPConfigurateUdp);
			this.groupBox9.Controls.Add(this.label41);
			this.groupBox9.Controls.Add(this.tbSubNetMaskM3);
			this.groupBox9.Controls.Add(this.tbIPM3);
			this.groupBox9.Controls.Add(this.tbSubNetMaskM2);
			this.groupBox9.Controls.Add(this.label42);
			this.groupBox9.Controls.Add(this.label43);
			this.groupBox9.Controls.Add(this.tbIPM2);
			this.groupBox9.Controls.Add(this.tbSubNetMaskM1);
			this.groupBox9.Controls.Add(this.label44);
			this.groupBox9.Controls.Add(this.tbIPM1);
			resources.ApplyResources(this.groupBox9, "groupBox9");
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.TabStop = false;
			resources.ApplyResources(this.tbUdpPortM, "tbUdpPortM");
			this.tbUdpPortM.Name = "tbUdpPortM";
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			resources.ApplyResources(this.tbMac, "tbMac");
			this.tbMac.Name = "tbMac";
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			resources.ApplyResources(this.tbSN, "tbSN");
			this.tbSN.Name = "tbSN";
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			resources.ApplyResources(this.bnAutoMatch, "bnAutoMatch");
			this.bnAutoMatch.Name = "bnAutoMatch";
			this.bnAutoMatch.Tag = "";
			this.bnAutoMatch.UseVisualStyleBackColor = true;
			this.bnAutoMatch.Click += new System.EventHandler(bnAutoMatch_Click);
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			resources.ApplyResources(this.tbIPL4, "tbIPL4");
			this.tbIPL4.Name = "tbIPL4";
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			resources.ApplyResources(this.tbIPL3, "tbIPL3");
			this.tbIPL3.Name = "tbIPL3";
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			resources.ApplyResources(this.tbIPL2, "tbIPL2");
			this.tbIPL2.Name = "tbIPL2";
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			resources.ApplyResources(this.tbIPL1, "tbIPL1");
			this.tbIPL1.Name = "tbIPL1";
			resources.ApplyResources(this.label45, "label45");
			this.label45.Name = "label45";
			resources.ApplyResources(this.label46, "label46");
			this.label46.Name = "label46";
			resources.ApplyResources(this.tbGateM4, "tbGateM4");
			this.tbGateM4.Name = "tbGateM4";
			resources.ApplyResources(this.label47, "label47");
			this.label47.Name = "label47";
			resources.ApplyResources(this.tbGateM3, "tbGateM3");
			this.tbGateM3.Name = "tbGateM3";
			resources.ApplyResources(this.tbGateM2, "tbGateM2");
			this.tbGateM2.Name = "tbGateM2";
			resources.ApplyResources(this.label48, "label48");
			this.label48.Name = "label48";
			resources.ApplyResources(this.tbGateM1, "tbGateM1");
			this.tbGateM1.Name = "tbGateM1";
			resources.ApplyResources(this.label35, "label35");
			this.label35.Name = "label35";
			resources.ApplyResources(this.label36, "label36");
			this.label36.Name = "label36";
			resources.ApplyResources(this.label37, "label37");
			this.label37.Name = "label37";
			resources.ApplyResources(this.bnRadarFind, "bnRadarFind");
			this.bnRadarFind.Name = "bnRadarFind";
			this.bnRadarFind.UseVisualStyleBackColor = true;
			this.bnRadarFind.Click += new System.EventHandler(bnRadarFind_Click);
			resources.ApplyResources(this.tbSubNetMaskM4, "tbSubNetMaskM4");
			this.tbSubNetMaskM4.Name = "tbSubNetMaskM4";
			this.tbSubNetMaskM4.ReadOnly = true;
			resources.ApplyResources(this.tbIPM4, "tbIPM4");
			this.tbIPM4.Name = "tbIPM4";
			resources.ApplyResources(this.label40, "label40");
			this.label40.Name = "label40";
			resources.ApplyResources(this.btIPConfigurateUdp, "btIPConfigurateUdp");
			this.btIPConfigurateUdp.Name = "btIPConfigurateUdp";
			this.btIPConfigurateUdp.UseVisualStyleBackColor = true;
			this.btIPConfigurateUdp.Click += new System.EventHandler(btIPConfigurateUdp_Click);
			resources.ApplyResources(this.label41, "label41");
			this.label41.Name = "label41";
			resources.ApplyResources(this.tbSubNetMaskM3, "tbSubNetMaskM3");
			this.tbSubNetMaskM3.Name = "tbSubNetMaskM3";
			this.tbSubNetMaskM3.ReadOnly = true;
			resources.ApplyResources(this.tbIPM3, "tbIPM3");
			this.tbIPM3.Name = "tbIPM3";
			resources.ApplyResources(this.tbSubNetMaskM2, "tbSubNetMaskM2");
			this.tbSubNetMaskM2.Name = "tbSubNetMaskM2";
			this.tbSubNetMaskM2.ReadOnly = true;
			resources.ApplyResources(this.label42, "label42");
			this.label42.Name = "label42";
			resources.ApplyResources(this.label43, "label43");
			this.label43.Name = "label43";
			resources.ApplyResources(this.tbIPM2, "tbIPM2");
			this.tbIPM2.Name = "tbIPM2";
			resources.ApplyResources(this.tbSubNetMaskM1, "tbSubNetMaskM1");
			this.tbSubNetMaskM1.Name = "tbSubNetMaskM1";
			this.tbSubNetMaskM1.ReadOnly = true;
			resources.ApplyResources(this.label44, "label44");
			this.label44.Name = "label44";
			resources.ApplyResources(this.tbIPM1, "tbIPM1");
			this.tbIPM1.Name = "tbIPM1";
			this.lvDeviceInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[9]
			{
				this.columnHeader1,
				this.columnHeader8,
				this.columnHeader9,
				this.columnHeader4,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader5,
				this.columnHeader6,
				this.columnHeader7
			});
			resources.ApplyResources(this.lvDeviceInfo, "lvDeviceInfo");
			this.lvDeviceInfo.FullRowSelect = true;
			this.lvDeviceInfo.HideSelection = false;
			this.lvDeviceInfo.MultiSelect = false;
			this.lvDeviceInfo.Name = "lvDeviceInfo";
			this.lvDeviceInfo.SmallImageList = this.imageList1;
			this.lvDeviceInfo.UseCompatibleStateImageBehavior = false;
			this.lvDeviceInfo.View = System.Windows.Forms.View.Details;
			this.lvDeviceInfo.SelectedIndexChanged += new System.EventHandler(lvDeviceInfo_SelectedIndexChanged);
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			resources.ApplyResources(this.columnHeader8, "columnHeader8");
			resources.ApplyResources(this.columnHeader9, "columnHeader9");
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			resources.ApplyResources(this.columnHeader7, "columnHeader7");
			this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Yes.png");
			resources.ApplyResources(this.progressBarFind, "progressBarFind");
			this.progressBarFind.MarqueeAnimationSpeed = 50;
			this.progressBarFind.Name = "progressBarFind";
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Controls.Add(this.groupBox9);
			this.groupBox2.Controls.Add(this.progressBarFind);
			this.groupBox2.Controls.Add(this.lvDeviceInfo);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.groupBox3.Controls.Add(this.bnConnect);
			this.groupBox3.Controls.Add(this.bnCancel);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.panel1.Controls.Add(this.panel2);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.groupBox2);
			this.panel2.Name = "panel2";
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			base.AcceptButton = this.bnConnect;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = this.bnCancel;
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Name = "frmEthernetConnect";
			base.Load += new System.EventHandler(frmEthernetConnect_Load);
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
