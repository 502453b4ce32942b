/*
 * Holds a device's serial port settings and its identity fields, which are kept as fixed-size byte
 * buffers. A caller fills a buffer through its property, then calls the matching Set...String
 * method, which copies the bytes up to the first zero into a string field. The model number,
 * serial number and product version have such a method and a string form; the software and
 * hardware versions stay as raw bytes.
 */
using System;
namespace GarroLix
{
    public class DeviceSerialInfo
    {
        // Device information
        byte[] m_mdlNum;      // Model No String
        byte[] m_SN;          // Serial No String 
        byte[] m_prdctVersion;//Product Version String
        byte[] m_sfwrVersion;//Software Version
        byte[] m_hdwrVersion;//Hardware Version

        private string m_portname;
        private int m_bandrate;
        private string m_stopbit;
        private string m_databit;
        private string m_praritybits;

        /// <summary>
        /// Each of these strings stays null until its Set...String method runs.
        /// </summary>
        public string m_macString;
        public string m_SNString;
        public string m_mdlNumString;
        public string m_prdctVersionString;
        public DeviceSerialInfo()
        {
            m_portname = " ";
            m_bandrate = 0;  
            m_stopbit = "1bit";
            m_databit = "8bits ";
            m_praritybits = "None";

            m_mdlNum = new byte[14];
            m_SN = new byte[40];
            m_prdctVersion = new byte[4];
            m_hdwrVersion = new byte[4];
            m_sfwrVersion = new byte[4];
        }

        public string Portname
        {
            get { return m_portname; }
            set { m_portname = value; }
        }

        public int BandRate
        {
            get { return m_bandrate; }
            set { m_bandrate = value; }
        }

        public string StopBIT
        {
            get { return m_stopbit; }
            set { m_stopbit = value; }
        }
       
        public string Databit 
        {
            get { return m_databit; }
            set { m_databit = value; }
        }

        public string PariTy
        {
            get { return m_praritybits; }
            set { m_praritybits = value; }
        }

        public string MdlNumString 
        {
            get { return m_mdlNumString; }
        }

        /// <summary>
        /// A replacement array needs at least 14 bytes unless it holds a zero earlier, since
        /// SetModelNumberString reads up to index 13.
        /// </summary>
        public byte[] MdlNum
        {
            get { return m_mdlNum; }
            set { m_mdlNum = value; }
        }

        /// <summary>
        /// Rebuilds the string from empty, casting each byte to a char until a zero byte or 14
        /// bytes. For example, 'A','B',0 gives "AB", and a buffer with no zero gives all 14
        /// characters.
        /// </summary>
        public void SetModelNumberString()
        {
            m_mdlNumString = "";
            for (int i = 0; i < 14; i++)
            {
                if (m_mdlNum[i] == 0x00)
                    break;
                m_mdlNumString += ((char)m_mdlNum[i]).ToString();
            }
        }


        public byte[] SN
        {
            get { return m_SN; }
            set { m_SN = value; }
        }

        /// <summary>
        /// Works the same way as SetModelNumberString, but over up to 40 bytes.
        /// </summary>
        public void SetSerialNumberString()
        {
            m_SNString = "";
            for (int i = 0; i < 40; i++)
            {
                if (m_SN[i] == 0x00)
                    break;
                m_SNString += ((char)m_SN[i]).ToString();
            }
        }

        public string SNString
        {
            get { return m_SNString; }
        }

        public byte[] PrdctVersion 
        {
            get { return m_prdctVersion; }
            set { m_prdctVersion = value; }
        }

        /// <summary>
        /// Stops at the first zero or after 4 bytes, so a full 4-byte version has no terminator.
        /// </summary>
        public void SetPrtVesionString()
        {
            m_prdctVersionString = "";
            for (int i = 0; i < 4; i++)
            {
                if (m_prdctVersion[i] == 0x00)
                    break;
                m_prdctVersionString += ((char)m_prdctVersion[i]).ToString();
            }
        }

        /// <summary>
        /// The getter returns the stored array itself, so writes to it change this object's data.
        /// </summary>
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
    }
}
