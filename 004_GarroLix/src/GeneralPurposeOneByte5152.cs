/*
 * Keeps a one-byte flag at any device address passed to Initialize. It builds write frames (0x52,
 * flag as payload) and read frames (0x51) for TCP and serial, and its parsers take the first reply
 * byte. Initialize must run before use, because it is the only place the address array is created.
 * Plain struct copies share that array; the copy constructor gives the copy its own.
 */
namespace GarroLix
{
    public struct GeneralPurposeOneByte5152
    {
        private byte[] modbusAddr;
        private byte flag;
        public GeneralPurposeOneByte5152(GeneralPurposeOneByte5152 obj)
        {
            modbusAddr = new byte[2];
            System.Array.Copy(obj.modbusAddr, modbusAddr, 2);
            flag = obj.flag;
        }

        /// <summary>
        /// The address is always replaced, and only the low 16 bits of addr are kept: 0x0125 and
        /// 0x10125 both become 0x01 and 0x25. The flag goes back to 0.
        /// </summary>
        public void Initialize(int addr)
        {
            if (modbusAddr != null)
            {
                // The old array is zeroed before it is replaced, so a struct copy made by plain
                // assignment, which shares that array, ends up with address 0.
                System.Array.Clear(modbusAddr, 0, modbusAddr.Length);
                modbusAddr = null;
            }
            modbusAddr = new byte[2];
            modbusAddr[0] = (byte)((addr >> 8) & 0xFF);
            modbusAddr[1] = (byte)(addr & 0xFF);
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
            byte[] temp = new byte[ConfigBytesLenth];
            int pos = 0;
            temp[pos++] = flag;
            return temp;
        }

        /***************************************MODBUS帧操作*************************************/
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Each TCP request takes a new transaction ID before its fields are set.
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x52;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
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
            jalratoSeInfoFrame.SetData(ToConfigBytes(), length);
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
            // The read request has no payload, so Lenth is 6.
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
