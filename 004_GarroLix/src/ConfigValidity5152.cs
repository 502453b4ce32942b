/*
 * Keeps a four-byte validity word for one device address and moves it through write frames and
 * read frames for TCP or serial links. Write frames use function code 0x52 and carry the four
 * bytes as payload; read frames use 0x51 and carry only the address and the count. The address is
 * stored high byte first and the validity word low byte first, so both orders matter when
 * comparing with raw frame bytes. Parse copies the first four reply bytes straight into the word.
 */
using System;

namespace GarroLix
{
    public struct ConfigValidity5152
    {
        private byte[] modbusAddr;
        private byte[] validity;
        /// <summary>
        /// Both source arrays must exist, so the source needs Initialize first; the copy owns fresh
        /// arrays, whereas a plain struct assignment shares them.
        /// </summary>
        public ConfigValidity5152(ConfigValidity5152 configValidFlag)
        {
            modbusAddr = new byte[2];
            System.Array.Copy(configValidFlag.modbusAddr, modbusAddr, 2);
            validity = new byte[4];
            System.Array.Copy(configValidFlag.validity, validity, 4);
        }
        /// <summary>
        /// The default address 0x0125 is set only when no address exists yet. The validity array is
        /// always replaced by a new zeroed one, so copies that shared the old array keep their old
        /// value.
        /// </summary>
        public void Initialize()
        {
            if (modbusAddr == null)
            {
                modbusAddr = new byte[2];
                modbusAddr[0] = 0x01;
                modbusAddr[1] = 0x25;
            }
            validity = new byte[4];
        }
        public int ModbusAddr
        {
            get { return ((modbusAddr[0] << 8) + modbusAddr[1]); }
            set { modbusAddr[0] = (byte)(value >> 8); modbusAddr[1] = (byte)value; }
        }
        public uint Validity
        {
            // Bytes are read low byte first: 0x78, 0x56, 0x34, 0x12 give 0x12345678. The int sum
            // goes negative when the top byte is 0x80 or more, and the cast to uint keeps the bit
            // pattern in the default unchecked context.
            get { return (uint)(validity[0] + (validity[1] << 8) + (validity[2] << 16) + (validity[3] << 24)); }
            set { validity[0] = (byte)value; validity[1] = (byte)(value >> 8); validity[2] = (byte)(value >> 16); validity[3] = (byte)(value >> 24); }
        }
        public int ConfigBytesLenth
        {
            get { return 4; }
        }
        public byte[] ToConfigBytes()
        {
            // ConfigBytesLenth is fixed at 4, so the result is always exactly the four stored
            // bytes.
            byte[] temp = new byte[ConfigBytesLenth];
            Array.Copy(validity, 0, temp, 0, 4);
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
            jalratoTcpInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            // Lenth is 6 plus the payload, 10 here; the read frame below uses plain 6 because it
            // carries no payload.
            jalratoTcpInfoFrame.Lenth = 6 + ConfigBytesLenth;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame )
        {
            int length = ConfigBytesLenth;
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x52;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = length;
            jalratoSeInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            jalratoSeInfoFrame.DataLenth = length;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Each TCP request gets a new transaction ID; the serial builders have no such step.
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x51;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        public void GenerateRSerialInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x51;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // A reply shorter than four bytes leaves the stored word unchanged, and nothing tells
            // the caller.
            if (jalratoTcpInfoFrame.DataLenth >= 4)
            {
                System.Array.Copy(jalratoTcpInfoFrame.Data, validity, 4);
            }
        }

        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            if (jalratoSeInfoFrame.DataLenth >= 4)
            {
                System.Array.Copy(jalratoSeInfoFrame.Data, validity, 4);
            }
        }
    }
}
