/*
 * Keeps one communication interface's address and raw configuration bytes, and converts them to
 * and from read (0x45) and write (0x46) request frames for TCP and serial links. Initialize stores
 * the interface type first, because ConfigBytesLenth depends on it, and that length sizes the
 * buffer, every frame and every parse check. SetWValue then fills the buffer from a
 * SystemIndependentConfig, the write Generate methods send it, and the Parse methods overwrite it
 * from a reply. Per the code's own comments, types 1 to 4 are USB, RS485, CAN and TCP. Type 5 gets
 * a 12-byte length, but SetWValue writes nothing for it.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GarroLix
{
    /// <summary>
    /// 通信接口管理参数
    /// 序列化传递，作为参数文件存储前端
    /// </summary>
    public struct InterfacePars
    {
        /// <summary>
        /// 接口对应的ModbusAddr
        /// </summary>
        private byte[] _modbusAddr;

        /// <summary>
        /// 接口配置信息
        /// </summary>
        private byte[] _paraData;

        /// <summary>
        /// 接口类型
        /// </summary>
        private int _interfaceType;

        /// <summary>
        /// 软件版本
        /// </summary>
        private string _softwareVersion;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="interfacePara">源通信接口管理参数对象</param>
        public InterfacePars(InterfacePars interfacePara)
        {
            //动态分配内存
            _modbusAddr = new byte[2];

            //拷贝
            Array.Copy(interfacePara._modbusAddr, _modbusAddr, 2);

            //动态分配内存
            _paraData = new byte[interfacePara._paraData.Length];

            //拷贝
            Array.Copy(interfacePara._paraData, _paraData, _paraData.Length);

            // The arrays were reallocated above, so this copy does not share buffers with the
            // source. A plain struct assignment would share them.
            _interfaceType = interfacePara._interfaceType;

            _softwareVersion = interfacePara._softwareVersion;

        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize(JALRATOInterfaceType interfaceType,string softwareVersion = "")
        {
            // The type is stored before anything else because the ConfigBytesLenth call at the end
            // reads it to size the buffer.
            _interfaceType = (int)interfaceType;
            _softwareVersion = softwareVersion;

            // Zero or negative types return here. Any earlier buffers stay as they were, and
            // ConfigBytesLenth reports 0.
            if (_interfaceType <= 0) return;

            //动态分配内存
            _modbusAddr = new byte[2];


            if (interfaceType == JALRATOInterfaceType.USB)
            {
                // USB gets 0x7700, which is 30464. The other types keep the high byte 0x77 and
                // differ in the low byte: RS485 is 0x7701, CAN is 0x7703 and TCP is 0x7710
                // (30480). Any other positive type keeps 0x0000.
                _modbusAddr[0] = 0x77;
                _modbusAddr[1] = 0;
            }
            else if (interfaceType == JALRATOInterfaceType.RS485)
            {
                _modbusAddr[0] = 0x77;
                _modbusAddr[1] = 1;
            }
            else if (interfaceType == JALRATOInterfaceType.CAN)
            {
                _modbusAddr[0] = 0x77;
                _modbusAddr[1] = 3;
            }
            else if (interfaceType == JALRATOInterfaceType.TCP)
            {
                _modbusAddr[0] = 0x77;
                _modbusAddr[1] = 0x10;
            }

            // The buffer length depends on the type: USB 1, RS485 5, CAN 2, TCP 3, type 5 12, and
            // 0 for anything else.
            _paraData = new byte[ConfigBytesLenth];

        }

        /// <summary>
        /// 设置写参数值
        /// </summary>
        /// <param name="sysDpndntCfg">系统相关参数</param>
        public void SetWValue(SystemIndependentConfig sysDpndntCfg)
        {
            // Nothing is written when the buffer is missing, for example after Reset. Nothing is
            // written either when the buffer was sized for a different type, for example after
            // InterfaceType was changed following Initialize.
            if (_paraData == null || _paraData.Length != ConfigBytesLenth)
            {
                return;
            }

            if (_interfaceType == 1)//USB
            {
                // The casts to byte keep only the low 8 bits of each configuration value.
                _paraData[0] = (byte)sysDpndntCfg.USBBaudRate;
            }
            else if (_interfaceType == 2)//RS485
            {
                _paraData[0] = (byte)sysDpndntCfg.RS485BaudRate;
                _paraData[1] = (byte)sysDpndntCfg.RS485Addr;
                _paraData[2] = sysDpndntCfg.RS485HeartEnable;

                //assign the heartbeat time for rs485
                _paraData[3] = (byte)sysDpndntCfg.RS485HeartValue;
                // The heartbeat time is stored little-endian, so 500 (0x01F4) puts 0xF4 at index 3
                // and 0x01 at index 4. TCP uses the same order at indexes 1 and 2.
                _paraData[4] = (byte)(sysDpndntCfg.RS485HeartValue >> 8);
            }
            else if (_interfaceType == 3)//CAN
            {
                _paraData[0] = (byte)sysDpndntCfg.CANBaudRate;
                _paraData[1] = (byte)sysDpndntCfg.CANAddr;
            }
            else if (_interfaceType == 4)//TCP
            {
                _paraData[0] = sysDpndntCfg.TCPHeartEnable;
                _paraData[1] = (byte)sysDpndntCfg.TCPHeartValue;
                _paraData[2] = (byte)(sysDpndntCfg.TCPHeartValue >> 8);
            }
        }

        /// <summary>
        /// 数据重置
        /// </summary>
        public void Reset()
        {
            // Type 0 makes ConfigBytesLenth return 0. SoftwareVersion is left as it was.
            _interfaceType = 0;

            if (_modbusAddr != null)
            {
                // The arrays are zeroed before they are detached, so other struct copies that
                // reference the same arrays also see zeros. After this, ModbusAddr throws
                // NullReferenceException until Initialize runs again.
                Array.Clear(_modbusAddr, 0, _modbusAddr.Length);
                _modbusAddr = null;
            }

            if (_paraData != null)
            {
                Array.Clear(_paraData, 0, _paraData.Length);
                _paraData = null;
            }
        }

        /// <summary>
        /// Modbus地址
        /// </summary>
        public int ModbusAddr
        {
            get
            {
                return (int)(_modbusAddr[0] << 8) + (int)(_modbusAddr[1]);
            }

            set
            {
                _modbusAddr[0] = (byte)(value >> 8);
                _modbusAddr[1] = (byte)(value);
            }
        }

        /// <summary>
        /// 配置数据
        /// </summary>
        public byte[] ParaData
        {
            get
            {
                return _paraData;
            }
            set
            {
                _paraData = value;
            }
        }

        /// <summary>
        /// 接口类型
        /// </summary>
        public int InterfaceType
        {
            get
            {
                return _interfaceType;
            }
            set
            {
                _interfaceType = value;
            }
        }

        /// <summary>
        /// 软件版本
        /// </summary>
        public string SoftwareVersion
        {
            get
            {
                return _softwareVersion;
            }
        }

        /// <summary>
        /// 配置字节数
        /// </summary>
        public int ConfigBytesLenth
        {
            get
            {
                if (_interfaceType == 1)
                {
                    return 1;
                }
                else if (_interfaceType == 2)
                {
                    return 5;
                }
                else if (_interfaceType == 3)
                {
                    return 2;
                }
                else if (_interfaceType == 4)
                {
                    return 3;
                }
                else if (_interfaceType == 5)
                {
                    return 12;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 生成写操作Tcp帧
        /// </summary>
        /// <param name="jalratoTcpInfoFrame">JalratoTcpInfoFrame对象</param>
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            //配置字节数
            int configBytesLenth = ConfigBytesLenth;

            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 2;
            jalratoTcpInfoFrame.FuncCode = 0x46;//写
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = configBytesLenth;
            // The frame carries the first n bytes of the buffer, where n is ConfigBytesLenth, and
            // Lenth is 6 + n. For RS485 that gives 11.
            jalratoTcpInfoFrame.SetData(_paraData, configBytesLenth);
            jalratoTcpInfoFrame.Lenth = 6 + configBytesLenth;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 生成写操作Serial帧
        /// </summary>
        /// <param name="jalratoSeInfoFrame">JalratoSerialPortInfoFrame对象</param>
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            //配置字节数
            int configBytesLenth = ConfigBytesLenth;

            jalratoSeInfoFrame.UnitID = 2;
            jalratoSeInfoFrame.FuncCode = 0x46;//写
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = configBytesLenth;
            jalratoSeInfoFrame.SetData(_paraData, configBytesLenth);
            // The serial frame records the payload size in DataLenth instead of a TCP length
            // field.
            jalratoSeInfoFrame.DataLenth = configBytesLenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 生成读操作Tcp帧
        /// </summary>
        /// <param name="jalratoTcpInfoFrame">JalratoTcpInfoFrame对象</param>
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 2;
            jalratoTcpInfoFrame.FuncCode = 0x45;//读
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            // Read requests carry no data, so Lenth stays 6. The register count states how many
            // configuration bytes are wanted.
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 生成读操作Serial帧
        /// </summary>
        /// <param name="jalratoSeInfoFrame">JalratoSerialPortInfoFrame对象</param>
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 2;
            jalratoSeInfoFrame.FuncCode = 0x45;//读
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 从Tcp帧中解析
        /// </summary>
        /// <param name="jalratoTcpInfoFrame">JalratoTcpInfoFrame对象</param>
        /// <returns>返回成功/失败</returns>
        public bool ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // A reply shorter than ConfigBytesLenth is rejected and the buffer is left untouched.
            // Extra bytes are ignored, and when the type is 0 nothing is copied.
            if (jalratoTcpInfoFrame.DataLenth < ConfigBytesLenth)
            {
                return false;
            }
            Array.Copy(jalratoTcpInfoFrame.Data, _paraData, ConfigBytesLenth);
            return true;
        }

        /// <summary>
        /// 从串口帧中解析
        /// </summary>
        /// <param name="jalratoSeInfoFrame">JalratoSerialPortInfoFrame对象</param>
        /// <returns>返回成功/失败</returns>
        public bool ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            if (jalratoSeInfoFrame.DataLenth < ConfigBytesLenth)
            {
                return false;
            }
            // This follows the same rule as the TCP variant: only the first ConfigBytesLenth bytes
            // of the serial data are kept.
            Array.Copy(jalratoSeInfoFrame.Data, _paraData, ConfigBytesLenth);
            return true;
        }
        /// <summary>
        /// equal to
        /// </summary>
        /// <returns>equal to or not</returns>
        public bool EqualsTo(InterfacePars other)
        {
            // Only the address and the configuration bytes are compared; interface type and
            // software version are not. The loop runs over this instance's buffer, so the other
            // buffer must be at least as long.
            if (ModbusAddr != other.ModbusAddr)
            {
                return false;
            }
            for (int i = 0; i < _paraData.Length; ++i)
            {
                if (_paraData[i] != other._paraData[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
