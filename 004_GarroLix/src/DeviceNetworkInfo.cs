/*
 * Holds one networked device's identity and address settings as fixed-size raw byte arrays, and
 * derives display strings and address-class ranks from them. A caller fills the arrays through the
 * byte[] properties and then calls the Set...String methods, which build the text fields returned
 * by the read-only string properties; those strings stay null until then. SetDevIPRank and
 * SetLocalIPRank classify the first octet of the device and local IPv4 addresses.
 * IsInSameNetSegment uses the device rank to choose how many leading octets must match the local
 * address.
 */
using System.Text;
using System.Net;

namespace GarroLix
{
    public class DeviceNetworkInfo
    {
        private byte[] m_ipAddr;
        private byte[] m_subNetMask;
        private byte[] m_netGate;
        private byte[] m_dns;
        private byte[] m_mac;
        private byte[] m_udpPort;
        private byte[] m_tcpPort;
        private byte[] m_mdlNum;
        private byte[] m_SN;
        private byte[] m_prdctVersion;
        private byte[] m_sfwrVersion;
        private byte[] m_hdwrVersion;

        /// <summary>
        /// Stays null until LocalIPAddr is set; SetLocalIPRank treats null as rank 3, while
        /// IsInSameNetSegment requires it to be set.
        /// </summary>
        private IPAddress m_localIPAddr = null;
        public string m_macString;
        public string m_SNString;
        public string m_mdlNumString;
        public string m_prdctVersionString;

        private int m_udpPortNum;

        /// <summary>
        /// Written by SetDevIPRank and SetLocalIPRank; reading DevIPRank or LclIPRank before those
        /// calls gives 0.
        /// </summary>
        public int m_devIPRank;
        public int m_lclIPRank;

        /// <summary>
        /// The string builders below read exactly these lengths: 6 MAC bytes, 40 serial bytes and
        /// 14 model bytes. An array replaced through a setter must be at least that long, or those
        /// loops throw IndexOutOfRangeException.
        /// </summary>
        public DeviceNetworkInfo()
        {
            m_ipAddr = new byte[4];
            m_subNetMask = new byte[4];
            m_netGate = new byte[4];
            m_dns = new byte[4];
            m_mac = new byte[6];
            m_tcpPort = new byte[2];
            m_udpPort = new byte[2];
            m_mdlNum = new byte[14];
            m_SN = new byte[40];
            m_prdctVersion = new byte[4];
            m_hdwrVersion = new byte[4];
            m_sfwrVersion = new byte[4];
        }

        public byte[] Mac
        {
            get { return m_mac; }
            set { m_mac = value; }
        }
        public byte[] SN
        {
            get { return m_SN; }
            set { m_SN = value; }
        }
        public byte[] MdlNum
        {
            get { return m_mdlNum; }
            set { m_mdlNum = value; }
        }
        public byte[] IpAddr
        {
            get { return m_ipAddr; }
            set { m_ipAddr = value; }
        }
        public byte[] SubNetMask
        {
            get { return m_subNetMask; }
            set { m_subNetMask = value; }
        }
        public byte[] NetGate
        {
            get { return m_netGate; }
            set { m_netGate = value; }
        }
        public byte[] DNS
        {
            get { return m_dns; }
            set { m_dns = value; }
        }
        public IPAddress LocalIPAddr
        {
            get { return m_localIPAddr; }
            set { m_localIPAddr = value; }
        }
        public byte[] UdpPort
        {
            get { return m_udpPort; }
            set { m_udpPort = value; }
        }
        public byte[] TcpPort
        {
            get { return m_tcpPort; }
            set { m_tcpPort = value; }
        }
        public byte[] PrdctVersion
        {
            get { return m_prdctVersion; }
            set { m_prdctVersion = value; }
        }
        public byte[] SfwrVersion
        {
            get { return m_sfwrVersion; }
            set { m_sfwrVersion = value; }
        }
        public byte[] HdwrVersion
        {
            get { return m_hdwrVersion; }
            set { m_hdwrVersion = value; }
        }
        public string MACString
        {
            get { return m_macString; }
        }
        public string SNString
        {
            get { return m_SNString; }
        }
        public string MdlNumString
        {
            get { return m_mdlNumString; }
        }
        public string PrtVesionString
        {
            get { return m_prdctVersionString; }
        }
        public int DevIPRank
        {
            get { return m_devIPRank; }
        }
        public int LclIPRank
        {
            get { return m_lclIPRank; }
        }
        public int UdpPortNum
        {
            get { return m_udpPortNum; }
            set { m_udpPortNum = value; }
        }

        public void Initialize()
        {
            m_ipAddr[0] = 192;
            m_ipAddr[1] = 168;
            m_ipAddr[2] = 0;
            m_ipAddr[3] = 10;
            m_subNetMask[0] = 255;
            m_subNetMask[1] = 255;
            m_subNetMask[2] = 255;
            m_subNetMask[3] = 0;
            m_netGate[0] = 192;
            m_netGate[1] = 168;
            m_netGate[2] = 0;
            m_netGate[3] = 1;
            m_udpPortNum = 2112;
        }
        public void SetPrtVesionString()
        {
            m_prdctVersionString = "";
            // Decodes all four version bytes as ASCII without stopping at a zero byte, so any zero
            // byte becomes a NUL character in the string.
            m_prdctVersionString = System.Text.Encoding.ASCII.GetString(m_prdctVersion);
        }
        public void SetMacKeyString()
        {
            m_macString = "";
            // Each byte becomes two uppercase hex digits with no separator, e.g. 00 1A 2B 3C 4D 5E
            // gives "001A2B3C4D5E".
            for (int i = 0; i < 6; i++)
            {
                m_macString = m_macString + m_mac[i].ToString("X2"); 
            }
        }
        public void SetSerialNumberString()
        {
            m_SNString = "";
            // Copies bytes as characters up to the first zero byte, or all 40 if none is zero;
            // each byte maps to the char with the same code.
            for (int i = 0; i < 40; i++)
            {
                if (m_SN[i] == 0) break;
                m_SNString = m_SNString + ((char)m_SN[i]).ToString();
            }
        }
        public void SetModelNumberString()
        {
            m_mdlNumString = "";
            // Same zero-terminated copy as the serial number, over at most 14 bytes.
            for (int i = 0; i < 14; i++)
            {
                if (m_mdlNum[i] == 0) break;
                m_mdlNumString = m_mdlNumString + ((char)m_mdlNum[i]).ToString();
            }
        }
        public int SetDevIPRank()
        {
            if (((m_ipAddr[0] >> 7) & 1) == 0) m_devIPRank = 0;
            else if (((m_ipAddr[0] >> 6) & 1) == 0) m_devIPRank = 1;
            else if (((m_ipAddr[0] >> 5) & 1) == 0) m_devIPRank = 2;
            else m_devIPRank = 3;

            return m_devIPRank;
        }
        public int SetLocalIPRank()
        {
            // A missing local address reports rank 3 and leaves m_lclIPRank unchanged.
            if (m_localIPAddr == null) return 3;
            byte[] byteArray = m_localIPAddr.GetAddressBytes();

            if (((byteArray[0] >> 7) & 1) == 0) m_lclIPRank = 0;
            else if (((byteArray[0] >> 6) & 1) == 0) m_lclIPRank = 1;
            else if (((byteArray[0] >> 5) & 1) == 0) m_lclIPRank = 2;
            else m_lclIPRank = 3;

            return m_lclIPRank;
        }
        public bool IsInSameNetSegment()
        {
            bool retValue = false;
            byte[] byteArray = m_localIPAddr.GetAddressBytes();

            SetDevIPRank();
            if (m_devIPRank == 0)
            {
                if (byteArray[0] == m_ipAddr[0]) retValue = true;
            }
            else if (m_devIPRank == 1)
            {
                if ((byteArray[0] == m_ipAddr[0]) && (byteArray[1] == m_ipAddr[1])) retValue = true;
            }
            else if (m_devIPRank == 2)
            {
                if ((byteArray[0] == m_ipAddr[0]) && (byteArray[1] == m_ipAddr[1]) && (byteArray[2] == m_ipAddr[2])) retValue = true;
            }
            else
            {
                retValue = false;
            }

            return retValue;
        }
    }
}
