/*
 * Carries a block of bytes of any length to a device address in write frames for TCP or serial.
 * The payload size is the length of the stored array, or 0 when none is set. Data is filled by
 * SetWValue, which copies the caller's array, or by the Data setter, which stores the reference as
 * it is. There is no read or parse path.
 */
namespace GarroLix
{
    public struct ForcedInputs
    {
        private byte[] modbusAddr;
        private byte[] _data;
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }
        public int ModbusAddr
        {
            get { return ((modbusAddr[0] << 8) + modbusAddr[1]); }
            set { modbusAddr[0] = (byte)(value >> 8); modbusAddr[1] = (byte)value; }
        }
        public int ConfigBytesLenth
        {
            // For example, after SetWValue with 5 bytes this returns 5, giving RegisterNumber 5
            // and Lenth 11 in a TCP write.
            get
            {
                if (_data != null)
                {
                    return _data.Length;
                }
                return 0;
            }
        }
        /// <summary>
        /// This is a deep copy: the new value owns its own address and data arrays. The source
        /// address array must exist.
        /// </summary>
        public ForcedInputs(ForcedInputs forcedIns)
        {
            modbusAddr = new byte[2];
            System.Array.Copy(forcedIns.modbusAddr, modbusAddr, 2);
            if (forcedIns.Data != null)
            {
                _data = new byte[forcedIns.Data.Length];
                System.Array.Copy(forcedIns.Data, _data, forcedIns.Data.Length);
            }
            else
            {
                _data = null;
            }
        }
        /// <summary>
        /// Only the address is set up here; Data stays null until it is assigned, so
        /// ConfigBytesLenth reads 0 until then.
        /// </summary>
        public void Initialize()
        {
            if (modbusAddr == null)
            {
                modbusAddr = new byte[2];
                modbusAddr[0] = 0x20; //u16 2000 
                modbusAddr[1] = 0x00;
            }
        }

        public void SetWValue(byte[] forcedInputsData)
        {
            // A null argument is ignored, and the previous data is kept.
            if (forcedInputsData == null)
            {
                return;
            }
            if (_data != null)
            {
                // The old array is zeroed in place before it is dropped, so any holder of a
                // reference taken from Data now sees zeros.
                System.Array.Clear(_data, 0, _data.Length);
                _data = null;
            }
            // The stored copy does not change when the caller later changes its own array.
            _data = new byte[forcedInputsData.Length];
            System.Array.Copy(forcedInputsData, _data, forcedInputsData.Length);
        }

        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x52;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(_data, ConfigBytesLenth);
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
            jalratoSeInfoFrame.SetData(_data, length);
            jalratoSeInfoFrame.DataLenth = length;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }
    }
}
