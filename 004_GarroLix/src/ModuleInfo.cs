/*
 * Holds a device module's identity record as fixed-size byte buffers and converts it between
 * strings, register payloads and JSON. The buffers are a two-byte big-endian register address, a
 * 28-byte model text, three 4-byte versions, a two-byte serial-number address and a 40-byte serial
 * text. Values come in through the string properties, the raw Set methods, InitializeFromModule,
 * or the Parse methods, which fill the model and version buffers from a received frame's data.
 * ToConfigBytes packs those four buffers into the 40-byte block that the write frames (function
 * 0x46) carry, while the read frames (0x45) carry only the address and count. InvertByBit and the
 * Inverted getters work on bitwise-complemented copies, and InvertEqualsTo checks one against a
 * plain instance; since the struct holds arrays, an assignment copy shares buffers with its
 * source, and only the copy constructor and Initialize allocate fresh ones.
 */
using PrideTro;
using GarroLix.Properties;
using System;
using System.Linq;
using System.Text;

namespace GarroLix
{
    #region ModuleInfo,模块信息结构体

    /// <summary>
    /// Being a struct whose fields are arrays, default(ModuleInfo) has every buffer null, so the
    /// address properties, getters and Set methods throw until a constructor, Initialize or
    /// InitializeFromModule has run.
    /// </summary>
    [Serializable]
    public struct ModuleInfo
    {
        #region 成员变量

        /// <summary>
        /// Modbus地址
        /// </summary>
        private byte[] modbusAddr;

        /// <summary>
        /// 型号
        /// </summary>
        private byte[] modelNumber;

        /// <summary>
        /// 产品版本号
        /// </summary>
        private byte[] productVersion;

        /// <summary>
        /// 软件版本号
        /// </summary>
        private byte[] softwareVersion;

        /// <summary>
        /// 硬件版本号
        /// </summary>
        private byte[] hardwareVersion;

        /// <summary>
        /// 序列号的Modbus地址
        /// </summary>
        private byte[] snMbAddr;

        /// <summary>
        /// 序列号
        /// </summary>
        private byte[] serialNumber;

        #endregion

        #region 构造函数

        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        /// <param name="moduleInfo"></param>
        public ModuleInfo(ModuleInfo moduleInfo)
        {
            // Deep copy: each buffer is newly allocated and filled from the source, so later edits
            // to either instance stay separate; the source buffers must be non-null and at least
            // as long as the fixed sizes, or Array.Copy throws.
            modbusAddr = new byte[2];
            Array.Copy(moduleInfo.modbusAddr, modbusAddr, 2);

            modelNumber = new byte[28];
            Array.Copy(moduleInfo.modelNumber, modelNumber, 28);

            productVersion = new byte[4];
            Array.Copy(moduleInfo.productVersion, productVersion, 4);

            softwareVersion = new byte[4];
            Array.Copy(moduleInfo.softwareVersion, softwareVersion, 4);

            hardwareVersion = new byte[4];
            Array.Copy(moduleInfo.hardwareVersion, hardwareVersion, 4);

            snMbAddr = new byte[2];
            Array.Copy(moduleInfo.snMbAddr, snMbAddr, 2);

            serialNumber = new byte[40];
            Array.Copy(moduleInfo.serialNumber, serialNumber, 40);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="addr"></param>
        public ModuleInfo(int addr)
        {
            // Stores the address big-endian, high byte first; for example addr 0x1301 gives bytes
            // 0x13, 0x01, and bits above the low 16 are dropped.
            modbusAddr = new byte[2];
            modbusAddr[0] = (byte)(addr >> 8);
            modbusAddr[1] = (byte)addr;

            // The remaining buffers start all zero, so the text getters return empty strings and
            // each version getter returns four NUL characters joined by dots.
            modelNumber = new byte[28];

            productVersion = new byte[4];

            softwareVersion = new byte[4];

            hardwareVersion = new byte[4];

            snMbAddr = new byte[2];

            serialNumber = new byte[40];
        }
        #endregion

        #region 访问器&属性

        /// <summary>
        /// Modbus地址
        /// </summary>
        public int ModbusAddr
        {
            // Rebuilds the 16-bit value from the big-endian pair, so the result is always in
            // 0..65535; for example bytes 0x16, 0x29 give 0x1629.
            get { return (modbusAddr[0] << 8) + modbusAddr[1]; }
            set
            {
                // Writes into the existing array rather than replacing it, so any struct copy
                // sharing this buffer sees the new address too.
                modbusAddr[0] = (byte)(value >> 8);
                modbusAddr[1] = (byte)value;
            }
        }

        /// <summary>
        /// 置Modbus地址
        /// </summary>
        /// <param name="addr"></param>
        public void SetModbusAddr(byte[] addr)
        {
            // Takes the first two bytes as they are, high byte first to match the ModbusAddr
            // getter; an input shorter than two bytes makes Array.Copy throw.
            Array.Copy(addr, 0, modbusAddr, 0, 2);
        }

        /// <summary>
        /// 型号
        /// </summary>
        public string ModelNumber
        {
            get
            {
                // Reads until the first zero byte or the 28-byte limit, casting each byte straight
                // to the char with that code, so bytes after a terminator are ignored.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 28; ++i)
                {
                    if (modelNumber[i] == '\0') break;
                    sb.Append((char)modelNumber[i]);
                }
                return sb.ToString();
            }
            set
            {
                // Allocates the buffer if it is null, so the setter also works on a default
                // instance.
                if (modelNumber == null)
                {
                    modelNumber = new byte[28];
                }
                // StringToBytes keeps the low byte of each char; the buffer is cleared first so a
                // shorter new value leaves no tail of the old one, and input beyond 28 bytes is
                // cut off. A value of exactly 28 chars leaves no zero terminator, which the getter
                // handles through its length limit.
                byte[] asciiArr = StringToBytes(value);
                Array.Clear(modelNumber, 0, 28);
                Array.Copy(asciiArr, modelNumber, asciiArr.Length > 28 ? 28 : asciiArr.Length);
            }
        }

        /// <summary>
        /// 反向型号
        /// </summary>
        public string InvertedModelNumber
        {
            get
            {
                // Reads a buffer that holds complemented bytes (after InvertByBit) as plain text:
                // each byte is complemented before use, so a stored 0xBE yields 'A' (0x41) and a
                // stored 0xFF, whose complement is zero, ends the text.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 28; ++i)
                {
                    if ((byte)~modelNumber[i] == '\0') break;
                    sb.Append((char)(byte)~modelNumber[i]);
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// 置型号
        /// </summary>
        /// <param name="mdNumber"></param>
        public void SetModelNumber(byte[] mdNumber)
        {
            // Copies at most 28 bytes without clearing first, so when mdNumber is shorter, the old
            // bytes past its end stay in place; the ModelNumber setter clears instead.
            Array.Copy(mdNumber, modelNumber, mdNumber.Length <= modelNumber.Length ? mdNumber.Length : modelNumber.Length);
        }

        /// <summary>
        /// 产品版本
        /// </summary>
        public string ProductVersion
        {
            get
            {
                // All four bytes are always emitted with no early stop, each cast directly to the
                // char with that code and separated by dots, so a zero byte shows up as a NUL
                // character rather than a digit.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 4; ++i)
                {
                    sb.Append((char)productVersion[i]);
                    if (i < 3) //除最后一位，其余每位后面添加小数点
                        sb.Append('.');
                }
                return sb.ToString();
            }
            set
            {
                if (productVersion == null)
                {
                    productVersion = new byte[4];
                }
                // Cleared before the copy so that a value splitting into fewer than four parts
                // leaves the remaining bytes zero; more than four parts are cut to the first four.
                Array.Clear(productVersion, 0, 4);
                byte[] dotArray = CommonDef.DotSplitDecimalStringToBytes(value);
                Array.Copy(dotArray, productVersion, dotArray.Length > 4 ? 4 : dotArray.Length);
            }
        }

        /// <summary>
        /// 反向产品版本
        /// </summary>
        public string InvertedProductVersion
        {
            get
            {
                // Same four-part dotted layout as ProductVersion, but each byte is complemented
                // first so a buffer flipped by InvertByBit reads back as the plain version.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 4; ++i)
                {
                    sb.Append((char)(byte)~productVersion[i]);
                    if (i < 3)  //除最后一位，其余每位后面添加小数点
                        sb.Append('.');
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// 置产品版本
        /// </summary>
        /// <param name="sfVersion"></param>
        public void SetProductVersion(byte[] sfVersion)
        {
            // Copies up to four bytes from the start of sfVersion without clearing, so a shorter
            // input keeps the old trailing bytes.
            Array.Copy(sfVersion, 0, productVersion, 0, sfVersion.Length <= productVersion.Length ? sfVersion.Length : productVersion.Length);
        }

        /// <summary>
        /// 软件版本
        /// </summary>
        public string SoftwareVersion
        {
            get
            {
                // Same formatting as ProductVersion: four raw byte codes joined by three dots,
                // with zeros kept as NUL characters.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 4; ++i)
                {
                    sb.Append((char)softwareVersion[i]);
                    if (i < 3) //除最后一位，其余每位后面添加小数点
                        sb.Append('.');
                }
                return sb.ToString();
            }
            set
            {
                if (softwareVersion == null)
                {
                    softwareVersion = new byte[4];
                }
                // Clears, then copies at most four parts from the split result, as the
                // ProductVersion setter does.
                Array.Clear(softwareVersion, 0, 4);
                byte[] dotArray = CommonDef.DotSplitDecimalStringToBytes(value);
                Array.Copy(dotArray, softwareVersion, dotArray.Length > 4 ? 4 : dotArray.Length);
            }
        }

        /// <summary>
        /// 反向软件版本
        /// </summary>
        public string InvertedSoftwareVersion
        {
            get
            {
                // Complements each byte before formatting, pairing with InvertByBit.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 4; ++i)
                {
                    sb.Append((char)(byte)~softwareVersion[i]);
                    if (i < 3)  //除最后一位，其余每位后面添加小数点
                        sb.Append('.');
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// 置软件版本
        /// </summary>
        /// <param name="sfVersion"></param>
        public void SetSoftwareVersion(byte[] sfVersion)
        {
            // Bounded copy of up to four bytes with no clear, so unwritten trailing bytes keep
            // their old values.
            Array.Copy(sfVersion, 0, softwareVersion, 0, sfVersion.Length <= softwareVersion.Length ? sfVersion.Length : softwareVersion.Length);
        }

        /// <summary>
        /// 硬件版本
        /// </summary>
        public string HardwareVersion
        {
            get
            {
                // Same formatting as ProductVersion: four raw byte codes joined by three dots.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 4; ++i)
                {
                    sb.Append((char)hardwareVersion[i]);
                    if (i < 3) //除最后一位，其余每位后面添加小数点
                        sb.Append('.');
                }
                return sb.ToString();
            }
            set
            {
                if (hardwareVersion == null)
                {
                    hardwareVersion = new byte[4];
                }
                // Clears, then copies at most four parts, matching the other version setters.
                Array.Clear(hardwareVersion, 0, 4);
                byte[] dotArray = CommonDef.DotSplitDecimalStringToBytes(value);
                Array.Copy(dotArray, hardwareVersion, dotArray.Length > 4 ? 4 : dotArray.Length);
            }
        }

        /// <summary>
        /// 反向硬件版本
        /// </summary>
        public string InvertedHardwareVersion
        {
            get
            {
                // Complements each byte before formatting, pairing with InvertByBit.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 4; ++i)
                {
                    sb.Append((char)(byte)~hardwareVersion[i]);
                    if (i < 3)  //除最后一位，其余每位后面添加小数点
                        sb.Append('.');
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// 置硬件版本
        /// </summary>
        /// <param name="hdVersion"></param>
        public void SetHardwareVersion(byte[] hdVersion)
        {
            // Bounded copy of up to four bytes with no clear, as in the other raw version setters.
            Array.Copy(hdVersion, 0, hardwareVersion, 0, hdVersion.Length <= hardwareVersion.Length ? hdVersion.Length : hardwareVersion.Length);
        }

        /// <summary>
        /// 序列号的Modbus地址
        /// </summary>
        public int SnMbAddr
        {
            // Same big-endian packing as ModbusAddr; for example module index 1 gives 0x1629,
            // stored as 0x16, 0x29.
            get { return (snMbAddr[0] << 8) + snMbAddr[1]; }
            set
            {
                snMbAddr[0] = (byte)(value >> 8);
                snMbAddr[1] = (byte)value;
            }
        }

        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber
        {
            get
            {
                // Reads up to 40 bytes, stopping at the first zero byte, with each byte cast to
                // the char of that code.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 40; ++i)
                {
                    if (serialNumber[i] == '\0') break;
                    sb.Append((char)serialNumber[i]);
                }
                return sb.ToString();
            }
            set
            {
                // Allocates if null, converts through StringToBytes, clears all 40 bytes and
                // copies at most 40; an empty string therefore leaves the buffer all zero.
                if (serialNumber == null)
                {
                    serialNumber = new byte[40];
                }
                byte[] asciiArr = StringToBytes(value);
                Array.Clear(serialNumber, 0, 40);
                Array.Copy(asciiArr, serialNumber, asciiArr.Length > 40 ? 40 : asciiArr.Length);
            }
        }

        /// <summary>
        /// 反向序列号
        /// </summary>
        public string InvertedSerialNumber
        {
            get
            {
                // Complements each byte first, so a stored 0xFF, which becomes zero, marks the end
                // of the text.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 40; ++i)
                {
                    if ((byte)~serialNumber[i] == '\0') break;
                    sb.Append((char)(byte)~serialNumber[i]);
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// 置序列号
        /// </summary>
        /// <param name="sn"></param>
        public void SetSerialNumber(byte[] sn)
        {
            // Copies up to 40 bytes with no clear, so a shorter sn keeps the old bytes past its
            // end.
            Array.Copy(sn, 0, serialNumber, 0, sn.Length <= serialNumber.Length ? sn.Length : serialNumber.Length);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            // Replaces every buffer with a new zero-filled array instead of clearing in place, so
            // struct copies that shared the old arrays keep their contents; the address also goes
            // back to 0.
            modbusAddr = new byte[2];

            modelNumber = new byte[28];

            productVersion = new byte[4];

            softwareVersion = new byte[4];

            hardwareVersion = new byte[4];

            snMbAddr = new byte[2];

            serialNumber = new byte[40];
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="devModule"></param>
        public void InitializeFromModule(DevModule devModule, int moduleIndex)
        {
            // Initialize runs first so every buffer exists and starts at zero before the property
            // setters write into them, and the ModbusAddr setter needs a non-null array.
            Initialize();

            // The record address and the serial-number address come from separate layouts: for
            // module index 2 they are 0x1329 and 0x1651.
            int addr = GetModuleInfoAddr(moduleIndex);
            ModbusAddr = addr;
            ModelNumber = devModule.ModelNumber;
            ProductVersion = devModule.ProductVersion;
            SoftwareVersion = devModule.SoftwareVersion;
            HardwareVersion = devModule.HardwardVersion;

            addr = GetModuleSnAddr(moduleIndex);
            SnMbAddr = addr;
            // The placeholder text "--" is stored as an empty serial number, which leaves all 40
            // bytes zero.
            if (devModule.SerialNumber == "--")
            {
                SerialNumber = "";
            }
            else
            {
                SerialNumber = devModule.SerialNumber;
            }
        }

        /// <summary>
        /// 获取模块信息的起始Modbus地址
        /// </summary>
        /// <param name="moduleIndex"></param>
        /// <returns></returns>
        public int GetModuleInfoAddr(int moduleIndex)
        {
            // Index 0 maps to 0x1200; each later index starts at 0x1301 and steps by 40, so index
            // 1 gives 0x1301 and index 3 gives 0x1351.
            int startAddr = 0x1200;

            if (moduleIndex == 0)
            {
                startAddr = 0x1200;
            }
            else
            {
                // No range check is made, so a negative index yields an address below 0x1301.
                startAddr = 0x1301 + 40 * (moduleIndex - 1);
            }

            return startAddr;
        }

        /// <summary>
        /// Serial-number records start at 0x1601 with a stride of 40 for every index, including 0;
        /// for example index 0 gives 0x1601 and index 1 gives 0x1629.
        /// </summary>
        public int GetModuleSnAddr(int moduleIndex)
        {
            return 0x1601 + 40 * moduleIndex;
        }
        /// <summary>
        /// Keeps only the low 8 bits of each UTF-16 char, so 'A' gives 0x41 and U+00E9 gives 0xE9,
        /// while U+4E2D gives 0x2D; a null content throws when Length is read.
        /// </summary>
        public static byte[] StringToBytes(string content)
        {
            byte[] contentBuf = new byte[content.Length];
            for (int i = 0; i < contentBuf.Length; i++)
            {
                contentBuf[i] = (byte)content[i];
            }
            return contentBuf;
        }
        #endregion

        #region 生成TCP/串口信息帧

        /// <summary>
        /// 配置项字节长度
        /// </summary>
        public int ConfigBytesLenth
        {
            // Equals 28 + 4 + 4 + 4, the combined size of the model and three version buffers that
            // ToConfigBytes packs, and it is also used as the register count in the frames.
            get { return 40; }
        }

        /// <summary>
        /// 转换为配置字节
        /// </summary>
        /// <returns></returns>
        public byte[] ToConfigBytes()
        {
            // The layout is model at offsets 0..27, product version at 28..31, software at 32..35
            // and hardware at 36..39; the serial number and both addresses are left out of this
            // block.
            byte[] configBytes = new byte[ConfigBytesLenth];
            int index = 0;
            Array.Copy(modelNumber, 0, configBytes, index, modelNumber.Length);
            index += modelNumber.Length;
            Array.Copy(productVersion, 0, configBytes, index, productVersion.Length);
            index += productVersion.Length;
            Array.Copy(softwareVersion, 0, configBytes, index, softwareVersion.Length);
            index += softwareVersion.Length;
            Array.Copy(hardwareVersion, 0, configBytes, index, hardwareVersion.Length);
            index += hardwareVersion.Length;

            return configBytes;
        }

        /// <summary>
        /// 产生TCP传输信息输出报文
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // The transaction counter moves forward on every generated TCP frame, so each call
            // produces a new ID even for identical data.
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x46;

            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            // The register count is the byte count, 40, not a count of 16-bit words.
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;

            jalratoTcpInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            // The length field is 6 plus the 40 data bytes, giving 46.
            jalratoTcpInfoFrame.Lenth = 0x06 + ConfigBytesLenth;

            // Output generation comes last, after every header field and the data have been
            // assigned on the frame.
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 产生串口传输信息输出报文
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // The serial variant has no transaction or protocol ID; it sets DataLenth to the 40
            // payload bytes instead of a TCP length field.
            int configBytesLenth = ConfigBytesLenth;

            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x46;

            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = configBytesLenth;

            jalratoSeInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            jalratoSeInfoFrame.DataLenth = configBytesLenth;

            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 产生TCP传输信息输出报文
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // The read request carries no data, so the length field is only the fixed 6, while the
            // register count still asks for 40.
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x45;

            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;

            jalratoTcpInfoFrame.Lenth = 0x06;

            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 产生串口传输信息输出报文
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // Only unit, function code, start address and count are set; no data or data length is
            // assigned before the stream is generated.
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x45;

            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenth;

            jalratoSeInfoFrame.GenerateOutputByteStream();
        }
        #endregion

        #region 从Tcp/串口接收字节流解析

        /// <summary>
        /// 从Tcp接收字节流解析
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Fields are taken in the same order and sizes that ToConfigBytes writes, each only if
            // it fits within DataLenth. With DataLenth 30 the model is read and nothing more,
            // because every later check then needs 32. With DataLenth 10 the model is skipped and
            // index stays 0, so product and software versions come from bytes 0..7 and the
            // hardware check fails. Fields that are not copied keep their previous contents.
            int index = 0;
            if (index + 28 <= jalratoTcpInfoFrame.DataLenth)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, index, modelNumber, 0, 28);
                index += 28;
            }

            if (index + 4 <= jalratoTcpInfoFrame.DataLenth)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, index, productVersion, 0, 4);
                index += 4;
            }

            if (index + 4 <= jalratoTcpInfoFrame.DataLenth)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, index, softwareVersion, 0, 4);
                index += 4;
            }

            if (index + 4 <= jalratoTcpInfoFrame.DataLenth)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, index, hardwareVersion, 0, 4);
                index += 4;
            }
        }


        /// <summary>
        /// 从串口接收字节流解析
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // Serial-frame counterpart of the TCP parser, with the same checks, offsets and
            // partial-fill behaviour against the frame's DataLenth.
            int index = 0;
            if (index + 28 <= jalratoSeInfoFrame.DataLenth)
            {
                Array.Copy(jalratoSeInfoFrame.Data, index, modelNumber, 0, 28);
                index += 28;
            }
            if (index + 4 <= jalratoSeInfoFrame.DataLenth)
            {
                Array.Copy(jalratoSeInfoFrame.Data, index, productVersion, 0, 4);
                index += 4;
            }
                
            if (index + 4 <= jalratoSeInfoFrame.DataLenth)
            {
                Array.Copy(jalratoSeInfoFrame.Data, index, softwareVersion, 0, 4);
                index += 4;
            }
            if (index + 4 <= jalratoSeInfoFrame.DataLenth)
            {
                Array.Copy(jalratoSeInfoFrame.Data, index, hardwareVersion, 0, 4);
                index += 4;
            }
        }

        /// <summary>
        /// 从Tcp接收字节流解析
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        /// <param name="index"></param>
        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame, ref int index)
        {
            // Starts at the caller's offset and advances index by each field it reads, so on
            // return index points just past the consumed bytes and a caller can parse the next
            // record from the same payload; the same fit checks decide which fields are filled.
            if (index + 28 <= jalratoTcpInfoFrame.DataLenth)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, index, modelNumber, 0, 28);
                index += 28;
            }

            if (index + 4 <= jalratoTcpInfoFrame.DataLenth)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, index, productVersion, 0, 4);
                index += 4;
            }

            if (index + 4 <= jalratoTcpInfoFrame.DataLenth)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, index, softwareVersion, 0, 4);
                index += 4;
            }

            if (index + 4 <= jalratoTcpInfoFrame.DataLenth)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, index, hardwareVersion, 0, 4);
                index += 4;
            }
        }


        /// <summary>
        /// 从串口接收字节流解析
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        /// <param name="index"></param>
        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame, ref int index)
        {
            // Serial counterpart of the offset-based parser: reads from index onward and leaves
            // index after the last field copied.
            if (index + 28 <= jalratoSeInfoFrame.DataLenth)
            {
                Array.Copy(jalratoSeInfoFrame.Data, index, modelNumber, 0, 28);
                index += 28;
            }
            if (index + 4 <= jalratoSeInfoFrame.DataLenth)
            {
                Array.Copy(jalratoSeInfoFrame.Data, index, productVersion, 0, 4);
                index += 4;
            }

            if (index + 4 <= jalratoSeInfoFrame.DataLenth)
            {
                Array.Copy(jalratoSeInfoFrame.Data, index, softwareVersion, 0, 4);
                index += 4;
            }
            if (index + 4 <= jalratoSeInfoFrame.DataLenth)
            {
                Array.Copy(jalratoSeInfoFrame.Data, index, hardwareVersion, 0, 4);
                index += 4;
            }
        }
        #endregion

        #region 比较
        /// <summary>
        /// Complements every byte of the model, three version and serial buffers in place; the two
        /// address buffers are left unchanged, and running it twice restores the original bytes.
        /// </summary>
        public void InvertByBit()
        {
            for (int i = 0; i < modelNumber.Length; ++i)
            {
                modelNumber[i] = (byte)~modelNumber[i];
            }

            for (int i = 0; i < productVersion.Length; ++i)
            {
                productVersion[i] = (byte)~productVersion[i];
            }
            for (int i = 0; i < softwareVersion.Length; ++i)
            {
                softwareVersion[i] = (byte)~softwareVersion[i];
            }
            for (int i = 0; i < hardwareVersion.Length; ++i)
            {
                hardwareVersion[i] = (byte)~hardwareVersion[i];
            }
            for (int i = 0; i < serialNumber.Length; ++i)
            {
                serialNumber[i] = (byte)~serialNumber[i];
            }
        }

        /// <summary>
        /// 两个实例相等的一般形式
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool EqualsTo(ModuleInfo other)
        {
            // Compares the address and the decoded strings for the model and three versions; the
            // serial number and its address are not compared, and model bytes after a zero
            // terminator do not affect the result.
            if (ModbusAddr != other.ModbusAddr) return false;
            if (ModelNumber != other.ModelNumber) return false;
            if (ProductVersion != other.ProductVersion) return false;
            if (SoftwareVersion != other.SoftwareVersion) return false;
            if (HardwareVersion != other.HardwareVersion) return false;

            return true;
        }

        /// <summary>
        /// 与反向实例相等比较
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool InvertEqualsTo(ModuleInfo other)
        {
            // The address is compared directly because InvertByBit leaves it uncomplemented, while
            // each text field of other is read through its complementing getter to be matched
            // against this instance's plain value.
            if (ModbusAddr != other.ModbusAddr) return false;
            if (ModelNumber != other.InvertedModelNumber) return false;
            if (ProductVersion != other.InvertedProductVersion) return false;
            if (SoftwareVersion != other.InvertedSoftwareVersion) return false;
            if (HardwareVersion != other.InvertedHardwareVersion) return false;

            return true;
        }
        #endregion

        #region 返回json数据

        /// <summary>
        /// 返回json数据
        /// </summary>
        /// <param name="bHtml"></param>
        /// <returns></returns>
        public string ToJson(bool bHtml)
        {
            string jsonStr;

            // The first form is an array of three parameter/value objects labelled from the
            // Resources strings, and the third entry's value is a fixed literal rather than a
            // field. The other form is a single object holding the model, software and hardware
            // versions.
            if (bHtml)
            {
                jsonStr = "[{\"parameter\":\"" + Resources.modelNum + "\"";
                jsonStr += ",\"value\":\"";
                jsonStr += ModelNumber;
                jsonStr += "\"}";

                jsonStr += ",{\"parameter\":\"" + Resources.productVersion + "\"";
                jsonStr += ",\"value\":\"";
                jsonStr += ProductVersion;
                jsonStr += "\"}";

                jsonStr += ",{\"parameter\":\"" + Resources.upperVesion + "\"";
                jsonStr += ",\"value\":\"";
                jsonStr += "1.0.26";
                jsonStr += "\"}";

                jsonStr += "]";
            }
            else
            {
                jsonStr = "{\"modelNumber\":\"";
                jsonStr += this.ModelNumber;
                jsonStr += "\",\"softwareVersion\":\"";
                jsonStr += this.SoftwareVersion;
                jsonStr += "\",\"hardwareVersion\":\"";
                jsonStr += this.HardwareVersion;
                jsonStr += "\"}";
            }
            return jsonStr;
        }

        /// <summary>
        /// Returns three name/value members with no enclosing braces, so the result has to be
        /// placed inside an object by the caller.
        /// </summary>
        public string ToJsonSingle()
        {
            return "\"model\":\"" + ModelNumber + "\"" +
                    ",\"productVersion\":\"" + ProductVersion + "\"" +
                    ",\"uppercomputerVersion\":\"" + "1.0.26" + "\"";
        }

        /// <summary>
        /// 返回json数据，只有型号
        /// </summary>
        /// <param name="bHtml">是否html标签</param>
        /// <param name="nId">id编号</param>
        /// <returns></returns>
        public string ToJsonOnlyModelNumber(bool bHtml, int nId)
        {
            string jsonStr;
            if (bHtml)
            {
                // Index 0 is labelled with the main-module resource text; any other index appends
                // the number to the extension-module text, so nId 3 gives that text followed by
                // "3".
                jsonStr = "{\"module\":\"";
                if (nId == 0)
                {
                    jsonStr += Resources.mainModule;
                }
                else
                {
                    jsonStr += Resources.exModule + nId.ToString();
                }
                jsonStr += "\"";

                jsonStr += ",\"model\":\"";
                jsonStr += ModelNumber;
                jsonStr += "\"";

                jsonStr += ",\"orderNum\":\"";
                jsonStr += nId.ToString();
                jsonStr += "\"}";
            }
            else
            {
                // In this form id and orderId are both written as unquoted numbers, for example
                // {"id":2,"modelNumber":"...","orderId":2}.
                jsonStr = "{\"id\":" + nId.ToString();
                jsonStr += ",\"modelNumber\":\"";
                jsonStr += this.ModelNumber + "\"";

                jsonStr += ",\"orderId\":" + nId.ToString();
                jsonStr += "}";
            }

            return jsonStr;
        }
        #endregion

        #region 获取其它接口数据

        /// <summary>
        /// 返回版本
        /// </summary>
        /// <param name="sVersion"></param>
        /// <returns></returns>
        public byte[] GetByteArrayOfHardwareVersion(string sVersion)
        {
            // Accepts only a split result of exactly four parts and otherwise returns four zero
            // bytes, which is stricter than the HardwareVersion setter; the instance itself is not
            // modified.
            byte[] dotArray = CommonDef.DotSplitDecimalStringToBytes(sVersion);
            if (dotArray.Length != 4)
            {
                return new byte[] { 0x00, 0x00, 0x00, 0x00 };
            }
            else
            {
                return dotArray;
            }
        }

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sVersion"></param>
        /// <returns></returns>
        public byte[] GetByteArrayOfSoftwareVersion(string sVersion)
        {
            // Same four-part rule as GetByteArrayOfHardwareVersion: any other part count yields
            // four zero bytes and the instance is left unchanged.
            byte[] dotArray = CommonDef.DotSplitDecimalStringToBytes(sVersion);
            if (dotArray.Length != 4)
            {
                return new byte[] { 0x00, 0x00, 0x00, 0x00 };
            }
            else
            {
                return dotArray;
            }

        }

        /// <summary>
        /// 获取模块类型
        /// </summary>
        public PrideTro.ModuleType ModuleType
        {
            get
            {
                // Checked in order, so a model containing both "MC12" and "EN" counts as MC12; a
                // model matching none of the three substrings, including an empty one, falls
                // through to TYPE_EX_IO.
                if (this.ModelNumber.Contains("MC12"))
                {
                    return ModuleType.TYPE_MC12;
                }
                else if (this.ModelNumber.Contains("MC20"))
                {
                    return ModuleType.TYPE_MC20;
                }
                else if (this.ModelNumber.Contains("EN"))
                {
                    return ModuleType.TYPE_EX_EN;
                }
                return ModuleType.TYPE_EX_IO;
            }
        }

        #endregion
    }
    #endregion
}
