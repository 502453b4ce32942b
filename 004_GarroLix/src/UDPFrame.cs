/*
 * Keeps the state of one framed UDP exchange: a fixed two-byte header, a command type, and scratch
 * buffers for a checksum, a length and up to 1024 data bytes. It also counts how much of a reply
 * has arrived. Reset prepares the object for a new command by clearing buffers and counters and
 * loading the packet and data lengths expected for that command. The counters and RecvAll are
 * public, so a caller advances them as data comes in.
 */
using System;

namespace GarroLix
{
    public class UDPFrame
    {
        private byte[] m_frameHeader = new byte[2];
        private byte m_cmdType;
        private byte[] m_checkSum = new byte[4];
        private byte[] m_dataLength = new byte[2];
        private byte[] m_data = new byte[1024];

        private bool m_bRecvAll;
        private int m_pckgLenExpected;
        private int m_dataLenExpected;
        private int m_pckgCountRecved;
        private int m_dataCountRecved;

        public UDPFrame()
        {
            // The header bytes are set only here; Reset leaves them as they are.
            m_frameHeader[0] = 0xA5;
            m_frameHeader[1] = 0x5A;
            m_bRecvAll = false;
        }

        public byte[] FrameHeader
        {
            get { return m_frameHeader; }
            set { m_frameHeader = value; }
        }
        public byte CmdType
        {
            get { return m_cmdType; }
            set { m_cmdType = value; }
        }
        public int PckgLenExpected
        {
            get { return m_pckgLenExpected; }
            set { m_pckgLenExpected = value; }
        }
        public int PckgCountRecved
        {
            get { return m_pckgCountRecved; }
            set { m_pckgCountRecved = value; }
        }
        public int DataLenExpected
        {
            get { return m_dataLenExpected; }
            set { m_dataLenExpected = value; }
        }
        public int DataCountRecved
        {
            get { return m_dataCountRecved; }
            set { m_dataCountRecved = value; }
        }
        public byte[] Data
        {
            get { return m_data; }
            set { m_data = value; }
        }
        public bool RecvAll
        {
            get {return m_bRecvAll;}
            set { m_bRecvAll = value; }
        }
         
        public void Reset(int cmdType)
        {
            // These null checks matter because the Data setter can replace m_data with null.
            if (m_checkSum != null)
                Array.Clear(m_checkSum, 0, m_checkSum.Length);
            if (m_dataLength != null)
                Array.Clear(m_dataLength, 0, m_dataLength.Length);
            if (m_data != null)
                Array.Clear(m_data, 0, m_data.Length);

            m_bRecvAll = false;
            m_dataCountRecved = 0;
            m_pckgCountRecved = 0;
            m_cmdType = (byte)cmdType;

            // Only commands 0xA0 and 0xA1 have known lengths. 0xA0 expects a 101-byte packet with
            // 92 data bytes (98-6), and 0xA1 expects 31 with 22. Any other command leaves both
            // expectations at 0.
            if (m_cmdType == 0xA0)
            {
                m_pckgLenExpected = 101;
                m_dataLenExpected = 98-6;
            }
            else if (m_cmdType == 0xA1)
            {
                m_pckgLenExpected = 31;
                m_dataLenExpected = 22;
            }
            else
            {
                m_dataLenExpected = 0;
                m_pckgLenExpected = 0;
            }
        }
    }
}
