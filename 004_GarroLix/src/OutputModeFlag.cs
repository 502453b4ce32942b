/*
 * Keeps a 32-bit flag as four bytes, lowest first, with its register address, which is 0x1002
 * (4098) after Initialize. Flag and SetFlag pack a uint into those bytes, and ToConfigBytes passes
 * them to write frames for TCP or serial. GenerateRTcpInfoFrame builds a TCP read, and
 * ParseFromTcpInfoFrame copies the reply back into the same array. A default instance holds null
 * arrays, so Initialize or the copy constructor must run before the address or the flag is used.
 */
using System;

namespace GarroLix
{
    public struct OutputModeFlag
    {
        /// <summary>
        /// modbus通信地址
        /// </summary>
        private byte[] modbusAddr;

        /// <summary>
        /// Index 0 holds the least significant byte of Flag.
        /// </summary>
        private byte[] flag;

        public OutputModeFlag(OutputModeFlag outputModeFlag)
        {
            modbusAddr = new byte[2];
            // The source must already be initialized, since both of its arrays are read.
            Array.Copy(outputModeFlag.modbusAddr, modbusAddr, 2);
            // The flag bytes are copied, so the copy and the source are independent.
            flag = new byte[4];
            Array.Copy(outputModeFlag.flag, flag, 4);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            modbusAddr = new byte[2];
            modbusAddr[0] = 0x10;
            modbusAddr[1] = 0x02;
            // Zero-filled, so Flag reads 0 until it is set.
            flag = new byte[4];
        }

        /// <summary>
        /// Same packing as the Flag setter: 0x12345678 stores 0x78, 0x56, 0x34, 0x12.
        /// </summary>
        public void SetFlag(uint outputFlag)
        {
            flag[0] = (byte)outputFlag;
            flag[1] = (byte)(outputFlag >> 8);
            flag[2] = (byte)(outputFlag >> 16);
            flag[3] = (byte)(outputFlag >> 24);
        }
        public uint Flag 
        {
            get 
            {
                // Reassembles low to high, so the bytes above read back as 0x12345678.
                return (uint)(flag[0] | flag[1] << 8 | flag[2] << 16 | flag[3] << 24);
            }
            set
            {
                flag[0] = (byte)value;
                flag[1] = (byte)(value >> 8);
                flag[2] = (byte)(value >> 16);
                flag[3] = (byte)(value >> 24);
            }
        }

        /// <summary>
        /// modbus通信地址
        /// </summary>
        public int ModbusAddr
        {
            // 0x10, 0x02 give 0x1002 = 4098; the setter keeps the low 16 bits only.
            get { return modbusAddr[0] << 8 | modbusAddr[1]; }
            set
            {
                modbusAddr[0] = (byte)(value >> 8);
                modbusAddr[1] = (byte)value;
            }
        }

        /// <summary>
        /// 配置字节数
        /// </summary>
        public int ConfigBytesLenth
        {
            // Four payload bytes, also used as the register count.
            get { return 4; }
        }

        // 用于写配置命令组建字节数组
        public byte[] ToConfigBytes()
        {
            byte[] bytes = new byte[ConfigBytesLenth];
            // A new array is returned, so the frame gets its own bytes, in the stored
            // low-byte-first order.
            Array.Copy(flag, 0, bytes, 0, ConfigBytesLenth);

            return bytes;
        }

        /// <summary>
        /// 产生写以太网数据帧
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // The transaction ID is advanced first; GenerateOutputByteStream stays last, after the
            // data is set.
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = (int)EnumProtocolID.ProtocolCode;
            jalratoTcpInfoFrame.UnitID = (int)EnumDeviceID.DevAddr;
            jalratoTcpInfoFrame.FuncCode = (int)EnumModbusFunctionCode.WriteRegister;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            // Length 6 + 4 = 10.
            jalratoTcpInfoFrame.Lenth = 6 + ConfigBytesLenth;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        /// <summary>
        /// 产生写串口数据帧
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            int nLen = ConfigBytesLenth;

            jalratoSeInfoFrame.UnitID = (int)EnumDeviceID.DevAddr;
            jalratoSeInfoFrame.FuncCode = (int)EnumModbusFunctionCode.WriteRegister;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = nLen;
            jalratoSeInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);

            // The serial frame's data length is set to the 4 payload bytes before the stream is
            // built.
            jalratoSeInfoFrame.DataLenth = nLen;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 产生读以太网数据帧
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = (int)EnumProtocolID.ProtocolCode;
            jalratoTcpInfoFrame.UnitID = (int)EnumDeviceID.DevAddr;

            jalratoTcpInfoFrame.FuncCode = (int)EnumModbusFunctionCode.ReadRegister;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            // A read has no payload: length 6, register count 4.
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 解析以太网数据帧
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // A reply shorter than 4 bytes leaves the flag unchanged. The bytes are copied into
            // this instance's own flag array.
            if (jalratoTcpInfoFrame.DataLenth >= 4)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, 0, flag, 0, 4);
            }
        }
    }
}
