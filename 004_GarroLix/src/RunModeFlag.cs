/*
 * Keeps a one-byte flag at register 0x1001 (4097) once Initialize has run. Write requests put the
 * byte into TCP or serial frames. Read requests carry only the address and count, and the two
 * Parse methods take the first byte of a reply's data as the new flag. Because the address lives
 * in an array, a default instance has none, so Initialize or the copy constructor must come before
 * ModbusAddr or any Generate call. Every Generate method writes its fields and then calls
 * GenerateOutputByteStream.
 */
using System;

namespace GarroLix
{
    public struct RunModeFlag
    {
        /// <summary>
        /// modbus通信地址
        /// </summary>
        private byte[] modbusAddr;

        private byte flag;

        public RunModeFlag(RunModeFlag runModeFlag)
        {
            modbusAddr = new byte[2];
            // Allocating a fresh array before copying keeps the two instances' addresses
            // independent; the source must have an address array.
            Array.Copy(runModeFlag.modbusAddr, modbusAddr, 2);
            flag = runModeFlag.flag;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            modbusAddr = new byte[2];
            modbusAddr[0] = 0x10;
            modbusAddr[1] = 0x01;
            flag = 0;
        }

        /// <summary>
        /// modbus通信地址
        /// </summary>
        public int ModbusAddr
        {
            // 0x10 high and 0x01 low give 0x1001 = 4097; a value above 0xFFFF keeps only its low
            // 16 bits when set.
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
            // The payload is a single byte; this count doubles as the register count.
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
            // The transaction ID advances before the header is filled.
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = (int)EnumProtocolID.ProtocolCode;
            jalratoTcpInfoFrame.UnitID = (int)EnumDeviceID.DevAddr;
            jalratoTcpInfoFrame.FuncCode = (int)EnumModbusFunctionCode.WriteRegister;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            // 6 plus one data byte gives 7.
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
            jalratoSeInfoFrame.SetData(ToConfigBytes(), nLen);

            // Data length is set to the payload size, 1, before the stream is built.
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
            // A read sends no data, so the length is the fixed 6.
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 产生读串口数据帧
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = (int)EnumDeviceID.DevAddr;
            jalratoSeInfoFrame.FuncCode = (int)EnumModbusFunctionCode.ReadRegister;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenth;
            // Read over serial: header fields only, no data attached.
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 解析以太网数据帧
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Empty replies change nothing; only the first data byte is taken.
            if (jalratoTcpInfoFrame.DataLenth >= 1)
            {
                flag = jalratoTcpInfoFrame.Data[0];
            }
        }

        /// <summary>
        /// 解析串口数据帧
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // The serial reply follows the same rule: at least one byte, and only byte 0 is used.
            if (jalratoSeInfoFrame.DataLenth >= 1)
            {
                flag = jalratoSeInfoFrame.Data[0];
            }
        }

    }
}
