/*
 * Holds a one-byte flag and the two-byte register address it belongs to, and turns them into
 * outgoing request frames. Initialize sets the address to 0x1000 (4096) and the flag to 0. A
 * default instance has a null address array, so Initialize or the copy constructor must run before
 * ModbusAddr or any Generate method. Each Generate method fills the given TCP or serial frame
 * field by field and calls GenerateOutputByteStream last, leaving the result in the frame object.
 */
using System;

namespace GarroLix
{
    /// <summary>
    /// The address array is a reference, so plain assignment of this struct shares it between
    /// copies; the copy constructor below allocates a separate one.
    /// </summary>
    public struct ConnectFlag
    {
        /// <summary>
        /// modbus通信地址
        /// </summary>
        private byte[] modbusAddr;

        private byte flag;

        public ConnectFlag(ConnectFlag connectFlag)
        {
            // The source must hold a two-byte address array, since Array.Copy reads from it.
            modbusAddr = new byte[2];
            Array.Copy(connectFlag.modbusAddr, modbusAddr, 2);
            flag = connectFlag.flag;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            modbusAddr = new byte[2];
            modbusAddr[0] = 0x10;
            modbusAddr[1] = 0x00;
            flag = 0;
        }

        /// <summary>
        /// modbus通信地址
        /// </summary>
        public int ModbusAddr
        {
            // High byte first: 0x10, 0x00 give 0x1000 = 4096. The setter keeps only the low 16
            // bits, so 0x12345 stores 0x23, 0x45.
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
            // The payload is one byte, and this same value is sent as the register count.
            get { return 1; }
        }

        public byte Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        // 用于写配置命令组建字节数组
        public byte[] ToConfigBytes()
        {
            byte[] bytes = new byte[ConfigBytesLenth];
            int nIndex = 0;
            bytes[nIndex] = flag;

            return bytes;
        }

        /// <summary>
        /// 产生写以太网数据帧
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = (int)EnumProtocolID.ProtocolCode;
            jalratoTcpInfoFrame.UnitID = (int)EnumDeviceID.DevAddr;

            jalratoTcpInfoFrame.FuncCode = (int)EnumModbusFunctionCode.WriteRegister;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            // Length is the fixed 6 plus the payload size, so 7 here.
            jalratoTcpInfoFrame.Lenth = 6 + ConfigBytesLenth;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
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
            // A read attaches no data, so only the fixed 6 is used.
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 产生写串口数据帧
        /// </summary>
        /// <param name="spcserialInfoFrame"></param>
        public void GenerateWSerialInfoFrame(JalratoSerialPortInfoFrame spcserialInfoFrame)
        {
            spcserialInfoFrame.UnitID = (int)EnumDeviceID.DevAddr;
            spcserialInfoFrame.FuncCode = (int)EnumModbusFunctionCode.WriteRegister;
            spcserialInfoFrame.StartAddr = ModbusAddr;
            spcserialInfoFrame.RegisterNumber = ConfigBytesLenth;
            spcserialInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            // DoCrcCheck runs once the data is in place and before the output stream is built.
            spcserialInfoFrame.DoCrcCheck();
            spcserialInfoFrame.GenerateOutputByteStream();
        }
    }
}
