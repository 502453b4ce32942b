/*
 * Holds the device communication settings that do not depend on the chosen system: USB, RS485 and
 * CAN baud indexes and addresses, heartbeat flags and intervals, Ethernet addresses and a nested
 * multi-master config. Values arrive either as raw byte arrays through SetInterfaceParsCfg or from
 * a saved project through the serialization constructor. That constructor's branches rely on the
 * project version that ProjectVersionHelper set earlier. CheckConfigBaud validates the values, and
 * ResetInterfaceValue restores defaults.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace GarroLix
{
    [Serializable]
    public class SystemIndependentConfig : ISerializable
    {
        /// <summary>
        /// Starts as a new instance, so SetMultiMasterCfg works on a fresh object; deserialization
        /// replaces it with the stored one.
        /// </summary>
        private MultiMasterModeConfig m_multiMasterCfg = new MultiMasterModeConfig();
        private int m_CANBaudRate;
        private byte m_TCPHeartEnable;
        private byte m_RS485HeartEnable;
        /// <summary>
        /// These fields are static and shared by all instances, and GetObjectData writes neither
        /// time.
        /// </summary>
        public static DateTime lastEditTime;
        public static DateTime lastsaveTime;
        public SystemIndependentConfig()
        {
             
        }

        public int USBBaudRate
        {
            get { return m_USBBaudRate; }
            set { m_USBBaudRate = value; }
        }

        public int RS485BaudRate
        {
            get { return m_RS485BaudRate; }
            set { m_RS485BaudRate = value; }
        }

        public int RS485Addr
        {
            get { return m_RS485Addr; }
            set { m_RS485Addr = value; }
        }

        public int CANBaudRate
        {
            get { return m_CANBaudRate; }
            set { m_CANBaudRate = value; }
        }

        public int CANAddr
        {
            get { return m_CANAddr; }
            set { m_CANAddr = value; }
        }
  

        public byte TCPHeartEnable
        {
            get { return m_TCPHeartEnable; }
            set { m_TCPHeartEnable = value; }
        }

        public byte RS485HeartEnable
        {
            get { return m_RS485HeartEnable; }
            set { m_RS485HeartEnable = value; }
        }

        public int TCPHeartValue
        {
            get { return m_TCPHeartValue; }
            set { m_TCPHeartValue = value; }
        }

        public int RS485HeartValue
        {
            get { return m_RS485HeartValue; }
            set { m_RS485HeartValue = value; }
        }

        public MultiMasterModeConfig MultiMasterCfg
        {
            get { return m_multiMasterCfg; }
            set { m_multiMasterCfg = value; }
        }

        /// <summary>
        /// Forwards to MultiMasterModeConfig.SetValues, so its clamping of master count and baud
        /// index applies.
        /// </summary>
        public void SetMultiMasterCfg(int nMultiMstrMdEnbale, int nMstrCount, int nMstrIdx, int nRs485BaudIsCfgd, int nRs485BaudIdx)
        {
            m_multiMasterCfg.SetValues(nMultiMstrMdEnbale, nMstrCount, nMstrIdx, nRs485BaudIsCfgd, nRs485BaudIdx);
        }

        public string IPAddress
        {
            get { return _IPAddress; }
            set { _IPAddress = value; }
        }

        public string SubNetMask
        {
            get { return _SubNetMask; }
            set { _SubNetMask = value; }
        }

        public string GateWay
        {
            get { return _GateWay; }
            set { _GateWay = value; }
        }
        #region - interface -

        #region Set safe for uart param
        /// <summary>
        /// Maps a raw parameter array onto the fields of one interface. The array needs at least 1,
        /// 5 or 2 bytes for USB, RS485 or CAN, and 3 for the last branch; shorter arrays throw
        /// IndexOutOfRangeException.
        /// </summary>
        public void SetInterfaceParsCfg(byte[] paras, JALRATOInterfaceType interfaceType)
        {
            if(interfaceType == JALRATOInterfaceType.USB)
            {
                m_USBBaudRate = paras[0];
            }
            else if(interfaceType == JALRATOInterfaceType.RS485)
            {
                m_RS485BaudRate = paras[0];
                m_RS485Addr = paras[1];
                m_RS485HeartEnable = paras[2];
                // The heartbeat is little-endian over two bytes: paras[3] = 0x2C and paras[4] =
                // 0x01 give 44 + 256 = 300.
                m_RS485HeartValue = paras[3] + (paras[4] << 8);
            }
            else if(interfaceType == JALRATOInterfaceType.CAN)
            {
                m_CANBaudRate = paras[0];
                m_CANAddr = paras[1];
            }
            else
            {
                // Any interface type other than USB, RS485 and CAN is treated as TCP here.
                m_TCPHeartEnable = paras[0];
                m_TCPHeartValue = paras[1] + (paras[2] << 8);
            }
        }
        /// <summary>
        /// Resets the interface and Ethernet settings but leaves the multi-master config untouched.
        /// </summary>
        public void ResetInterfaceValue()
        {
            m_USBBaudRate = 4;
            m_RS485BaudRate = 3;
            m_RS485Addr = 1;
            m_CANBaudRate = 0;
            m_CANAddr = 1;

            m_TCPHeartEnable = 0x00;
            m_RS485HeartEnable = 0x00;
            m_TCPHeartValue = 50;
            m_RS485HeartValue = 50;
            _IPAddress = "192.168.0.6";
            _SubNetMask = "255.255.255.0";
            _GateWay = "192.168.0.1";
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first out-of-range value, showing
        /// its resource message and returning false. Accepted ranges, all inclusive: USB and RS485
        /// baud index 0 to 6, CAN baud index 0 to 4, both heartbeats 20 to 500, RS485 address 1 to
        /// 247, CAN address 1 to 127. Heartbeat enable flags, Ethernet fields and the multi-master
        /// config are not checked.
        /// </summary>
        public bool CheckConfigBaud()
        {
            int[] USBBaudArray = { 0, 1, 2, 3, 4, 5, 6 };
            int[] RS485BaudArray = { 0, 1, 2, 3, 4, 5, 6};

            int[] CANBaudArray = { 0, 1, 2, 3, 4};

            if(!USBBaudArray.Contains(m_USBBaudRate))
            {
                MessageBox.Show(Properties.Resources.USBBaudRateError);
                return false;
            }
            if (m_TCPHeartValue < 20 || m_TCPHeartValue > 500)
            {
                MessageBox.Show(Properties.Resources.TCPHeartValueError);
                return false;
            }
            if(!RS485BaudArray.Contains(m_RS485BaudRate))
            {
                MessageBox.Show(Properties.Resources.RS485BaudRateError);
                return false;
            }
            if (m_RS485HeartValue < 20 || m_RS485HeartValue > 500)
            {
                MessageBox.Show(Properties.Resources.RS485HeartValueError);
                return false;
            }
            if (m_RS485Addr < 1 || m_RS485Addr > 247)
            {
                MessageBox.Show(Properties.Resources.RS485AddrError);
                return false;
            }
            if(!CANBaudArray.Contains(m_CANBaudRate))
            {
                MessageBox.Show(Properties.Resources.CANBaudRateError);
                return false;
            }
            if (m_CANAddr < 1 || m_CANAddr > 127)
            {
                MessageBox.Show(Properties.Resources.CANAddrError);
                return false;
            }

            return true;
        }

        #endregion Set safe for uart param
        #endregion - interface -

        #region - ISerializable -

        /// <summary>
        /// Field initializers run before this body, so keys absent from older projects keep their
        /// initial values.
        /// </summary>
        public SystemIndependentConfig(SerializationInfo info, StreamingContext context)
        {
            m_USBBaudRate = (int) info.GetValue("m_USBBaudRate", typeof(int));
            m_RS485BaudRate = (int)info.GetValue("m_RS485BaudRate", typeof(int));
            m_RS485Addr = (int)info.GetValue("m_RS485Addr", typeof(int));
            m_CANBaudRate = (int)info.GetValue("m_CANBaudRate", typeof(int));
            m_CANAddr = (int)info.GetValue("m_CANAddr", typeof(int));
            // Projects older than format 20 carry no heartbeat keys, so heartbeats are set to
            // disabled with interval 50 instead of being read.
            if (DORROVAN.BGCommonDef.s_projectConfigVersion >= 20)
            {
                m_RS485HeartEnable = (byte)info.GetValue("m_RS485HeartEnable", typeof(byte));
                m_TCPHeartEnable = (byte)info.GetValue("m_TCPHeartEnable", typeof(byte));
                m_RS485HeartValue = (int)info.GetValue("m_RS485HeartValue", typeof(int));
                m_TCPHeartValue = (int)info.GetValue("m_TCPHeartValue", typeof(int));
            }
            else
            {
                m_RS485HeartEnable = 0x00;
                m_TCPHeartEnable = 0x00;
                m_RS485HeartValue = 50;
                m_TCPHeartValue = 50;
            }
            // The nested config is read through its own serialization constructor.
            m_multiMasterCfg = (MultiMasterModeConfig)info.GetValue("MultiMasterCfg", typeof(MultiMasterModeConfig));
            // Below format 23 the Ethernet keys are absent, and the initializer addresses are
            // kept.
            if (DORROVAN.BGCommonDef.s_projectConfigVersion >= 23)
            {
                _IPAddress = (string)info.GetValue("IPAddress", typeof(string));
                _SubNetMask = (string)info.GetValue("SubNetMask", typeof(string));
                _GateWay = (string)info.GetValue("GateWay", typeof(string));
            }
        }

        /// <summary>
        /// Writes every key unconditionally, including those the constructor reads only for newer
        /// formats. The key names must stay equal to those in the constructor.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("m_USBBaudRate", m_USBBaudRate, typeof(int));
            info.AddValue("m_RS485BaudRate", m_RS485BaudRate, typeof(int));
            info.AddValue("m_RS485Addr", m_RS485Addr, typeof(int));
            info.AddValue("m_CANBaudRate", m_CANBaudRate, typeof(int));
            info.AddValue("m_CANAddr", m_CANAddr, typeof(int));
            info.AddValue("m_RS485HeartValue", m_RS485HeartValue, typeof(int));
            info.AddValue("m_TCPHeartValue", m_TCPHeartValue, typeof(int));
            info.AddValue("m_RS485HeartEnable", m_RS485HeartEnable, typeof(byte));
            info.AddValue("m_TCPHeartEnable", m_TCPHeartEnable, typeof(byte));
            info.AddValue("MultiMasterCfg", m_multiMasterCfg, typeof(MultiMasterModeConfig));
            info.AddValue("IPAddress", _IPAddress, typeof(string));
            info.AddValue("SubNetMask", _SubNetMask, typeof(string));
            info.AddValue("GateWay", _GateWay, typeof(string));
        }
        #endregion

        #region - field -

        /// <summary>
        /// These initial values apply to new instances and to keys missing from an older project
        /// file.
        /// </summary>
        private int m_USBBaudRate = 4;
        private int m_RS485BaudRate = 4;
        private int m_RS485Addr = 1;

        private int m_CANAddr = 1;

        private int m_TCPHeartValue = 50;
        private int m_RS485HeartValue = 50;

        
        #region ethernet
        private string _IPAddress = "192.168.0.5";

        private string _SubNetMask = "255.255.255.0";

        private string _GateWay = "192.168.0.1";
        #endregion ethernet
        #endregion
    }
}
