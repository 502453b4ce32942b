/*
 * Keeps a one-byte flag for a two-byte device address and turns it into request frames for a TCP
 * or a serial link, or reads it back from a reply. The write builders send the flag as the payload
 * with function code 0x52. The read builders send only the address and the byte count with 0x51,
 * and the matching Parse method takes the flag from the reply. Unlike the other one-byte flags,
 * the payload size is a settable field, and Initialize sets it to 0.
 */
namespace GarroLix
{
    /// <summary>
    /// Because this is a struct with array fields, a plain assignment copies the reference, so both
    /// copies share one address array; the copy constructor below allocates a fresh one.
    /// </summary>
    public struct APPRunFlag
    {
        private byte[] modbusAddr;
        private byte flag;
        private int _configBytesLenth;
        /// <summary>
        /// The source must have been initialized first, or Array.Copy receives a null address array
        /// and throws.
        /// </summary>
        public APPRunFlag(APPRunFlag appRunModeFlag)
        {
            modbusAddr = new byte[2];
            System.Array.Copy(appRunModeFlag.modbusAddr, modbusAddr, 2);
            flag = appRunModeFlag.flag;
            _configBytesLenth = appRunModeFlag._configBytesLenth;
        }
        /// <summary>
        /// An existing address is kept; only the flag and the payload size go back to 0.
        /// </summary>
        public void Initialize()
        {
            if (modbusAddr == null)
            {
                modbusAddr = new byte[2];
                modbusAddr[0] = 0x01;
                modbusAddr[1] = 0x30;
            }
            flag = 0x00;
            _configBytesLenth = 0;
        }
        public int ModbusAddr
        {
            // The address is stored high byte first: bytes 0x01 and 0x30 give 0x0130, which is
            // 304. Reading it before Initialize fails because the array is still null.
            get { return ((modbusAddr[0] << 8) + modbusAddr[1]); }
            set { modbusAddr[0] = (byte)(value >> 8); modbusAddr[1] = (byte)value; }
        }
        public int ConfigBytesLenth
        {
            get { return _configBytesLenth; }
            set { _configBytesLenth = value; }
        }
        public byte Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        public byte[] ToConfigBytes()
        {
            // Position 0 is always written, so ConfigBytesLenth must be at least 1; with 3, the
            // result is the flag followed by two zero bytes.
            byte[] temp = new byte[ConfigBytesLenth];
            int pos = 0;
            temp[pos++] = flag;
            return temp;
        }

        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x52;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            // RegisterNumber carries the byte count, and Lenth adds it to 6, so a one-byte payload
            // gives 7.
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(this.ToConfigBytes(), ConfigBytesLenth);
            jalratoTcpInfoFrame.Lenth = 6 + ConfigBytesLenth;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            int length = ConfigBytesLenth;
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x52;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = length;
            jalratoSeInfoFrame.SetData(this.ToConfigBytes(), length);
            jalratoSeInfoFrame.DataLenth = length;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x51;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x51;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // The flag comes from the second data byte, so a reply with fewer than two bytes
            // leaves the flag unchanged.
            if (jalratoTcpInfoFrame.DataLenth >= 2)
            {
                flag = jalratoTcpInfoFrame.Data[1];
            }
        }

        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            if (jalratoSeInfoFrame.DataLenth >= 2)
            {
                flag = jalratoSeInfoFrame.Data[1];
            }
        }
    }
}
