/*
 * Holds a module's multi-master and RS485 baud attributes as single bytes, plus a two-byte
 * big-endian address, and moves them through write (0x46) and read (0x45) request frames for TCP
 * and serial links. ToConfigBytes and both Parse methods use one fixed byte order: multi-master
 * flag, master count, current master index, main module type, RS485-configured flag, then RS485
 * baud index. A change to one of them must be mirrored in the others. The int properties narrow to
 * byte when set, and ToJson(int) renders the attributes as an HTML fragment inside a JSON string
 * value.
 */
using System;

namespace GarroLix
{
    /// <summary>
    /// 记录模块其他属性信息
    /// 这里用作属性文件存储接口
    /// </summary>
    [Serializable]
    public struct ModuleOtherAttributes
    {
        /// <summary>
        /// 站号(两个字节)
        /// </summary>
        private byte[] _modbusAddr;

        /// <summary>
        /// 是否支持多主
        /// </summary>
        private byte _bMultiMstrModeEnable;

        /// <summary>
        /// 主机总数量
        /// </summary>
        private byte _mastersCount;

        /// <summary>
        /// 当前主机序号
        /// </summary>
        private byte _currMasterIdx;

        /// <summary>
        /// 主模块类型
        /// </summary>
        private byte _mainModuleType;

        /// <summary>
        /// 是否已配置RS485波特率
        /// </summary>
        private byte _bRs485RaudRtCfgd;

        /// <summary>
        /// RS485波特率索引
        /// </summary>
        private byte _rs485RaudIdx;

        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        /// <param name="moduleOtherAttri">拷贝对象</param>
        public ModuleOtherAttributes(ModuleOtherAttributes moduleOtherAttri)
        {
            //动态分配内存
            _modbusAddr = new byte[2];
            // The address bytes are copied into a new array; the main module type is copied too.
            Array.Copy(moduleOtherAttri._modbusAddr, _modbusAddr, 2);

            // Because the address array is separate, later SetModbusAddr or ModbusAddr calls on
            // either the copy or the source leave the other unchanged.
            _bMultiMstrModeEnable = moduleOtherAttri._bMultiMstrModeEnable;
            _mastersCount = moduleOtherAttri._mastersCount;
            _currMasterIdx = moduleOtherAttri._currMasterIdx;
            _bRs485RaudRtCfgd = moduleOtherAttri._bRs485RaudRtCfgd;
            _rs485RaudIdx = moduleOtherAttri._rs485RaudIdx;
            _mainModuleType = moduleOtherAttri._mainModuleType;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="addr">addr</param>
        public ModuleOtherAttributes(int addr)
        {
            //动态分配内存
            _modbusAddr = new byte[2];
            // The address is split big-endian, so 0x0203 stores 0x02 and 0x03. Bits above 16 are
            // dropped.
            _modbusAddr[0] = (byte)(addr >> 8);
            _modbusAddr[1] = (byte)(addr);

            _bMultiMstrModeEnable = 0;
            _mastersCount = 0;
            _currMasterIdx = 0;
            _bRs485RaudRtCfgd = 0;
            // The baud index defaults to 4 while the configured flag stays 0. Every other
            // attribute starts at zero.
            _rs485RaudIdx = 4;
            _mainModuleType = 0;
        }

        /// <summary>
        /// Modbus地址
        /// </summary>
        public int ModbusAddr
        {
            get
            {
                // This throws NullReferenceException on a default-constructed value until
                // Initialize or one of the constructors has allocated the array.
                return (int)(_modbusAddr[0] << 8) + (int)(_modbusAddr[1]);
            }

            set
            {
                _modbusAddr[0] = (byte)(value >> 8);
                _modbusAddr[1] = (byte)(value);
            }
        }

        /// <summary>
        /// 设置ModbusAddr
        /// </summary>
        /// <param name="addr">modbus地址数组</param>
        public void SetModbusAddr(byte[] addr)
        {
            // Only the first two bytes of addr are copied into the existing array, so any struct
            // copies sharing that array see the change. Array.Copy throws if addr is null or
            // shorter than two bytes.
            Array.Copy(addr, 0, _modbusAddr, 0, 2);
        }

        /// <summary>
        /// 是否支持多主
        /// </summary>
        public int BeMultiMstrModeEnable
        {
            get
            {
                return (int)_bMultiMstrModeEnable;
            }

            set
            {
                // The value is narrowed to a byte, so 300 is stored as 44. The setters below
                // narrow the same way.
                _bMultiMstrModeEnable = (byte)value;
            }
        }

        /// <summary>
        /// 主机总数量
        /// </summary>
        public int MastersCount
        {
            get
            {
                return (int)_mastersCount;
            }

            set
            {
                _mastersCount = (byte)value;
            }
        }

        /// <summary>
        /// 当前主机序号
        /// </summary>
        public int CurrMasterIdx
        {
            get
            {
                return (int)_currMasterIdx;
            }

            set
            {
                _currMasterIdx = (byte)value;
            }
        }

        /// <summary>
        /// 是否已配置RS485波特率
        /// </summary>
        public int BeRs485RaudRtCfgd
        {
            get
            {
                return (int)_bRs485RaudRtCfgd;
            }

            set
            {
                _bRs485RaudRtCfgd = (byte)value;
            }
        }

        /// <summary>
        /// RS485波特率索引
        /// </summary>
        public int Rs485RaudIdx
        {
            get
            {
                return (int)_rs485RaudIdx;
            }

            set
            {
                _rs485RaudIdx = (byte)value;
            }
        }

        /// <summary>
        /// 主模块类型
        /// </summary>
        public int MainModuleType
        {
            get
            {
                return (int)_mainModuleType;
            }

            set
            {
                _mainModuleType = (byte)value;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            //动态分配内存
            _modbusAddr = new byte[2];
        }

        /// <summary>
        /// 配置字节数
        /// </summary>
        public int ConfigBytesLenth
        {
            get
            {
                // This fixed length is used both as the register count and as the size of the
                // array that ToConfigBytes builds.
                return 10;
            }
        }

        /// <summary>
        /// 转换为配置字节数组
        /// </summary>
        /// <returns>配置字节数组</returns>
        public byte[] ToConfigBytes()
        {
            byte[] configBytes = new byte[ConfigBytesLenth];

            // Six bytes are written in the order the Parse methods read them. Indexes 6 to 9 of
            // the 10-byte array stay zero.
            int k = 0;
            configBytes[k++] = _bMultiMstrModeEnable;
            configBytes[k++] = _mastersCount;
            configBytes[k++] = _currMasterIdx;
            configBytes[k++] = _mainModuleType;
            configBytes[k++] = _bRs485RaudRtCfgd;
            configBytes[k++] = _rs485RaudIdx;

            return configBytes;
        }

        /// <summary>
        /// 生成写操作Tcp帧
        /// </summary>
        /// <param name="jalratoTcpInfoFrame">JalratoTcpInfoFrame对象</param>
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 2;
            jalratoTcpInfoFrame.FuncCode = 0x46;//写
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            // ToConfigBytes builds a new array on each call, so the frame data is taken from the
            // field values at this moment.
            jalratoTcpInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            // With the fixed 10-byte payload this is always 16.
            jalratoTcpInfoFrame.Lenth = 6 + ConfigBytesLenth;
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
            jalratoSeInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            // The payload size, always 10, goes into DataLenth in place of the TCP length field.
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
            // A read request sends no payload, so the length stays 6 while 10 registers are asked
            // for.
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
        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Each field is read only when DataLenth covers its index; the condition k + 1 <=
            // DataLenth means k < DataLenth. A 3-byte reply updates the first three fields, and
            // the main module type and the RS485 fields keep their previous values.
            int k = 0;
            if (k + 1 <= jalratoTcpInfoFrame.DataLenth)
            {
                _bMultiMstrModeEnable = jalratoTcpInfoFrame.Data[k];
                ++k;
            }
            if (k + 1 <= jalratoTcpInfoFrame.DataLenth)
            {
                _mastersCount = jalratoTcpInfoFrame.Data[k];
                ++k;
            }
            if (k + 1 <= jalratoTcpInfoFrame.DataLenth)
            {
                _currMasterIdx = (jalratoTcpInfoFrame.Data[k]);
                ++k;
            }
            if (k + 1 <= jalratoTcpInfoFrame.DataLenth)
            {
                _mainModuleType = (jalratoTcpInfoFrame.Data[k]);
                ++k;
            }
            if (k + 1 <= jalratoTcpInfoFrame.DataLenth)
            {
                _bRs485RaudRtCfgd = (jalratoTcpInfoFrame.Data[k]);
                ++k;
            }
            if (k + 1 <= jalratoTcpInfoFrame.DataLenth)
            {
                _rs485RaudIdx = (byte)(jalratoTcpInfoFrame.Data[k]);
                ++k;
            }
        }

        /// <summary>
        /// 从串口帧中解析
        /// </summary>
        /// <param name="jalratoSeInfoFrame">JalratoSerialPortInfoFrame对象</param>
        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // This follows the same field order and partial-reply rule as the TCP parser.
            int k = 0;
            if (k + 1 <= jalratoSeInfoFrame.DataLenth)
            {
                _bMultiMstrModeEnable = jalratoSeInfoFrame.Data[k];
                ++k;
            }
            if (k + 1 <= jalratoSeInfoFrame.DataLenth)
            {
                _mastersCount = jalratoSeInfoFrame.Data[k];
                ++k;
            }
            if (k + 1 <= jalratoSeInfoFrame.DataLenth)
            {
                _currMasterIdx = (jalratoSeInfoFrame.Data[k]);
                ++k;
            }
            if (k + 1 <= jalratoSeInfoFrame.DataLenth)
            {
                _mainModuleType = (jalratoSeInfoFrame.Data[k]);
                ++k;
            }
            if (k + 1 <= jalratoSeInfoFrame.DataLenth)
            {
                _bRs485RaudRtCfgd = (jalratoSeInfoFrame.Data[k]);
                ++k;
            }
            if (k + 1 <= jalratoSeInfoFrame.DataLenth)
            {
                _rs485RaudIdx = (byte)(jalratoSeInfoFrame.Data[k]);
                ++k;
            }
        }

        /// <summary>
        /// equal to
        /// </summary>
        /// <returns>equal to or not</returns>
        public bool EqualsTo(ModuleOtherAttributes other)
        {
            // All seven values are compared. The address is read through its getter, so both
            // instances need an allocated address array.
            if (ModbusAddr != other.ModbusAddr) return false;
            if (BeMultiMstrModeEnable != other.BeMultiMstrModeEnable) return false;
            if (MastersCount != other.MastersCount) return false;
            if (CurrMasterIdx != other.CurrMasterIdx) return false;
            if (MainModuleType != other.MainModuleType) return false;
            if (BeRs485RaudRtCfgd != other.BeRs485RaudRtCfgd) return false;
            if (Rs485RaudIdx != other.Rs485RaudIdx) return false;
            return true;
        }

        /// <summary>
        /// 转换为Json
        /// </summary>
        /// <param name="bHtml">是否是Html格式</param>
        /// <returns>json</returns>
        public string ToJson(bool bHtml)
        {
            return "";
        }

        /// <summary>
        /// 转换为json
        /// </summary>
        /// <param name="nMainModuleType">主模块类型</param>
        /// <returns>json</returns>
        public string ToJson(int nMainModuleType)
        {
            // The result is a key and a quoted value without surrounding braces. For any main
            // module type other than 1 it is "moduleOtherAttibutes":"--".
            string strStaticInfo = "\"moduleOtherAttibutes\":\"";
            if (nMainModuleType == 1)
            {
                // Multi-master counts as enabled only when the byte equals exactly 1; any other
                // value shows the "no" text.
                if (_bMultiMstrModeEnable == 1)
                {
                    strStaticInfo += "<div>" + Properties.Resources.multiMasterModeEnable + ": " + Properties.Resources.yesItem + "</div>";
                    strStaticInfo += "<div>" + Properties.Resources.masterCount + ": " + _mastersCount.ToString() + "</div>";
                    strStaticInfo += "<div>" + Properties.Resources.masterIndexCurr + ": " + _currMasterIdx.ToString() + "</div>";

                    // The baud rate line is added only when the configured flag is 1. The stored
                    // index is turned into a baud value by CommonDef.GetBaudValueByIdx.
                    if (_bRs485RaudRtCfgd == 1)
                    {
                        strStaticInfo += "<div>" + Properties.Resources.RS485BaudCfgd + ": " + Properties.Resources.yesItem + "</div>";
                        strStaticInfo += "<div>" + Properties.Resources.RS485Baud + ": " + (CommonDef.GetBaudValueByIdx(_rs485RaudIdx)).ToString() + "</div>";
                    }
                    else
                    {
                        strStaticInfo += "<div>" + Properties.Resources.RS485BaudCfgd + ": " + Properties.Resources.noItem + "</div>";
                    }
                }
                else
                {
                    strStaticInfo += "<div>" + Properties.Resources.multiMasterModeEnable + ": " + Properties.Resources.noItem + "</div>";
                }
            }
            else
            {
                strStaticInfo += "--";
            }
            // This closing quote ends the JSON string value opened in the first line.
            strStaticInfo += "\"";

            return strStaticInfo;
        }

        /// <summary>
        /// 转换为Json
        /// </summary>
        /// <param name="bHtml">是否是Html格式</param>
        /// <param name="nId">相应主机的匹配型号id</param>
        /// <returns>json</returns>
        public string ToJsonOnlyModelNumber(bool bHtml, int nId)
        {
            return "";
        }
    }
}
