/*
 * Reads a fixed 412-byte block from device address 0x0300 (the default) into a buffer the caller
 * reaches through SegData. There are read builders (function code 0x51) for TCP and serial only.
 * Parse copies the reply into the buffer and returns whether enough bytes came back. Initialize
 * creates both arrays and must run first.
 */
using System;

namespace GarroLix
{
    public struct IOValueSegment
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
            get { return 412; }
        }
        /// <summary>
        /// An existing address is kept. The buffer is allocated once and zeroed on later calls, so
        /// references taken from SegData stay valid.
        /// </summary>
        public void Initialize()
        {
            if (modbusAddr == null)
            {
                modbusAddr = new byte[2];
                modbusAddr[0] = 0x03;
                modbusAddr[1] = 0x00;
            }
            if (_segData == null)
            {
                _segData = new byte[ConfigBytesLenth];
            }
            else
            {
                Array.Clear(_segData, 0, _segData.Length);
            }
        }

        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x51;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            // The request carries no payload, so Lenth is 6 while RegisterNumber carries the byte
            // count 412.
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x51;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            // Serial requests the full 412, as TCP does. Both parse methods
            // require at least 412 bytes back.
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        public bool ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Fewer than 412 bytes returns false and leaves the buffer unchanged. If SegData was
            // set to a shorter array, the copy throws.
            if (jalratoTcpInfoFrame.DataLenth >= 412)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, _segData, 412);
                return true;
            }
            return false;
        }

        public bool ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            if (jalratoSeInfoFrame.DataLenth >= 412)
            {
                System.Array.Copy(jalratoSeInfoFrame.Data, _segData, 412);
                return true;
            }
            return false;
        }
    }
}
