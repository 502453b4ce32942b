/*
 * Reads a 400-byte block from one of three device addresses chosen at Initialize and keeps it in a
 * buffer the caller reaches through SegData. Only read builders with function code 0x51 exist; the
 * matching Parse method copies the reply and returns whether it was long enough. Initialize must
 * run before any frame is built, since it creates the address array and the buffer.
 */
using System;

namespace GarroLix
{
    public struct FBAddtitionInfo
    {
        private byte[] modbusAddr;
        private byte[] _segData;
        public int ModbusAddr
        {
            get { return ((modbusAddr[0] << 8) + modbusAddr[1]); }
            set { modbusAddr[0] = (byte)(value >> 8); modbusAddr[1] = (byte)value; }
        }
        public byte[] SegData
        {
            get { return _segData; }
            set { _segData = value; }
        }
        public int ConfigBytesLenth
        {
            get { return 400; }
        }
        /// <summary>
        /// ReadCount 1 selects 0x3000, 2 selects 0x3800, and any other value, including 0 or 3,
        /// selects 0x4000. Unlike the other Initialize methods here, this one overwrites the
        /// address on every call.
        /// </summary>
        public void Initialize(int ReadCount)
        {
            if (modbusAddr == null)
            {
                modbusAddr = new byte[2];
            }
            if(ReadCount == 1)
            {
                modbusAddr[0] = 0x30;
                modbusAddr[1] = 0x00;
            }
            else if (ReadCount == 2)
            {
                modbusAddr[0] = 0x38;
                modbusAddr[1] = 0x00;
            }
            else
            {
                modbusAddr[0] = 0x40;
                modbusAddr[1] = 0x00;
            }

            // An existing buffer is reused and zeroed rather than replaced, so a reference taken
            // earlier from SegData sees later data.
            if (_segData == null)
            {
                _segData = new byte[ConfigBytesLenth];
            }
            else
            {
                Array.Clear(_segData, 0, _segData.Length);
            }
        }

        public void GenerateRExtendInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x51;
            // TCP requests all 400 bytes in one frame, as serial does below.
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            // The read request has no payload, so Lenth stays at 6.
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        public bool ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Fewer than 400 bytes returns false and leaves the buffer as it was. Array.Copy also
            // needs a buffer of at least 400 bytes, which matters if SegData was given a smaller
            // array.
            if (jalratoTcpInfoFrame.DataLenth >= 400)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, _segData, 400);
                return true;
            }
            return false;
        }

        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x51;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        public bool ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            if (jalratoSeInfoFrame.DataLenth >= 400)
            {
                System.Array.Copy(jalratoSeInfoFrame.Data, _segData, 400);
                return true;
            }
            return false;
        }
    }
}
