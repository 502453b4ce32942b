/*
 * Keeps a one-byte flag for a device address, by default 0x0100, and both writes it and reads it
 * over TCP or serial. Writes use function code 0x52 with the flag as payload; reads use 0x51 and
 * carry only the address and the count. When a read reply arrives, the matching Parse method takes
 * the first data byte as the new flag. The methods change the struct, so they must run on the
 * stored variable, not on a copy returned by a property.
 */
namespace GarroLix
{
    public struct ForcedSimModeFlag
    {
        private byte[] modbusAddr;
        private byte flag;
        /// <summary>
        /// The copy gets a fresh address array; the source must have been initialized.
        /// </summary>
        public ForcedSimModeFlag(ForcedSimModeFlag forcedSimModeFlag)
        {
            modbusAddr = new byte[2];
            System.Array.Copy(forcedSimModeFlag.modbusAddr, modbusAddr, 2);
            flag = forcedSimModeFlag.flag;
        }
        /// <summary>
        /// Any existing address is kept; only the flag goes back to 0.
        /// </summary>
        public void Initialize()
        {
            if (modbusAddr == null)
            {
                modbusAddr = new byte[2];
                modbusAddr[0] = 0x01;
                modbusAddr[1] = 0x00;
            }
            flag = 0x00;
        }
        public int ModbusAddr
        {
            // For example, bytes 0x01 and 0x00 read as 256. The setter keeps only the low 16 bits,
            // so 0x12345 is stored as 0x23 and 0x45.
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
            // 6 plus the one-byte payload gives 7.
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
            // Serial keeps the payload size in DataLenth instead of a length header.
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
            // The read request carries no payload, so Lenth is 6 while RegisterNumber still asks
            // for one byte.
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
            // An empty reply leaves the previous flag in place.
            if (jalratoTcpInfoFrame.DataLenth >= 1)
            {
                flag = jalratoTcpInfoFrame.Data[0];
            }
        }

        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            if (jalratoSeInfoFrame.DataLenth >= 1)
            {
                flag = jalratoSeInfoFrame.Data[0];
            }
        }
    }
}
