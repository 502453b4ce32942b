/*
 * Builds write frames only, for TCP or serial, carrying a one-byte flag to a device address that
 * defaults to 0x0200. This type has no read builders or parsers, so it cannot read the flag back
 * from the device.
 */
namespace GarroLix
{
    public struct EnableOnlineDataLoadFlag
    {
        private byte[] modbusAddr;
        private byte flag;
        /// <summary>
        /// The copy gets a fresh address array; the source must have been initialized, or
        /// Array.Copy receives null.
        /// </summary>
        public EnableOnlineDataLoadFlag(EnableOnlineDataLoadFlag enableOnlineDataLoadFlag)
        {
            modbusAddr = new byte[2];
            System.Array.Copy(enableOnlineDataLoadFlag.modbusAddr, modbusAddr, 2);
            flag = enableOnlineDataLoadFlag.flag;
        }
        /// <summary>
        /// An existing address is kept, and only the flag goes back to 0.
        /// </summary>
        public void Initialize()
        {
            if (modbusAddr == null)
            {
                modbusAddr = new byte[2];
                modbusAddr[0] = 0x02;
                modbusAddr[1] = 0x00;
            }
            flag = 0x00;
        }
        public int ModbusAddr
        {
            get { return ((modbusAddr[0] << 8) + modbusAddr[1]); }
            set { modbusAddr[0] = (byte)(value >> 8); modbusAddr[1] = (byte)value; }
        }
        public int ConfigBytesLenth
        {
            get { return 1; }
        }
        public byte Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        public byte[] ToConfigBytes()
        {
            // The result is always one byte, the flag itself.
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
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(this.ToConfigBytes(), ConfigBytesLenth);
            // With the fixed one-byte payload, Lenth comes to 7.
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
            // The serial frame records the payload size in DataLenth, while the TCP frame folds it
            // into Lenth.
            jalratoSeInfoFrame.DataLenth = length;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }
    }
}
