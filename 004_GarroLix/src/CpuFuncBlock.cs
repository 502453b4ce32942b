/*
 * Holds one function block of a safety CPU configuration as byte fields, most stored low byte
 * first. ToConfigBytes serializes the block into a configuration image, and the two ParseFrom
 * methods read the same layout back from a TCP or serial info frame. The Generate methods fill a
 * caller's frame with unit 2, function 70 for writes or 69 for reads, and the block's Modbus
 * address, then let the frame build its bytes. InvertByBit and the Inverted comparisons pair a
 * block with a bit-flipped copy, and the ToJson methods turn config bytes into HTML text chosen by
 * template name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using DORROVAN;

namespace GarroLix
{
    /// <summary>
    /// Every field is a byte array or a single byte, kept in the order the configuration image
    /// uses. Because this is a struct, plain assignment copies the array references, so two copies
    /// share the same arrays and see each other's changes to array contents; only the copy
    /// constructor gives separate arrays. A default instance has all arrays null, and the Set
    /// methods and parse methods write into existing arrays, so call a constructor or Initialize
    /// first.
    /// </summary>
    [Serializable]
    public struct CpuFuncBlock
    {
        /// <summary>
        /// Two bytes, high byte first, unlike the other two-byte fields, which store the low byte
        /// first. ToConfigBytes leaves it out of the image and InvertByBit leaves it unflipped; it
        /// is used as the frame start address and in the comparisons.
        /// </summary>
        byte[] modbusAddr;
        /// <summary>
        /// Sequence number, low byte first; it fills bytes 0 and 1 of the configuration image.
        /// </summary>
        byte[] serialNumber;
        /// <summary>
        /// Function code, low byte first; bytes 2 and 3 of the image.
        /// </summary>
        byte[] funcCode;
        /// <summary>
        /// Count of image bytes after this field, low byte first: both count bytes, the config
        /// length field, the parameters, the config bytes and the separator. To match the arrays it
        /// must be 5 + 2 × outputs + 2 × inputs + config length; 1 output, 2 inputs and 1 config
        /// byte give 12.
        /// </summary>
        byte[] length;
        /// <summary>
        /// Output parameter count; outputPars is expected to hold two bytes for each, and the loops
        /// in the comparisons and SetOutputPars run on this count, not on the array length.
        /// </summary>
        byte outputParsCount;
        /// <summary>
        /// Input parameter count; inputPars is expected to hold two bytes for each.
        /// </summary>
        byte inputParsCout;
        /// <summary>
        /// Config byte count, low byte first. The copy constructor, the config comparisons and the
        /// parse methods size or walk config from this value rather than from config.Length.
        /// </summary>
        byte[] configLenth;
        /// <summary>
        /// Two bytes per output parameter. The constructors and Initialize leave it null, the copy
        /// constructor leaves it null for a zero count, and the parse methods give an empty array
        /// for a zero count.
        /// </summary>
        byte[] outputPars;
        /// <summary>
        /// Two bytes per input parameter, with the same null or empty rules as outputPars.
        /// </summary>
        byte[] inputPars;
        /// <summary>
        /// Raw configuration bytes whose meaning depends on the block template; the ToJson methods
        /// decode them by fixed offsets.
        /// </summary>
        byte[] config;
        /// <summary>
        /// Set to ';' by the constructors and Initialize and flipped by InvertByBit. ToConfigBytes
        /// writes a literal ';' and does not read this field.
        /// </summary>
        byte separator;

        /// <summary>
        /// Builds a deep copy: each array is newly allocated and filled, so later changes to one
        /// block's bytes leave the other alone. The parameter and config arrays are sized from the
        /// source's counts and config length, not from the source arrays, so those arrays must be
        /// at least that long or Array.Copy throws. A zero count gives a null array. The separator
        /// is reset to ';' instead of being copied, so the copy of an inverted block has a plain
        /// separator.
        /// </summary>
        public  CpuFuncBlock(CpuFuncBlock cpuFuncBlock)
        {
            modbusAddr = new byte[2];
            // Exactly two bytes are copied for each fixed field, so every two-byte array of the
            // source must already exist.
            Array.Copy(cpuFuncBlock.modbusAddr, modbusAddr, 2);
            serialNumber = new byte[2];
            Array.Copy(cpuFuncBlock.serialNumber, serialNumber, 2);
            funcCode = new byte[2];
            Array.Copy(cpuFuncBlock.funcCode, funcCode, 2);
            length = new byte[2];
            Array.Copy(cpuFuncBlock.length, length, 2);
            outputParsCount = cpuFuncBlock.outputParsCount;
            inputParsCout = cpuFuncBlock.inputParsCout;
            configLenth = new byte[2];
            Array.Copy(cpuFuncBlock.configLenth, configLenth, 2);
            if (outputParsCount > 0)
            {
                // The array holds two bytes per parameter; a source count of 3 copies 6 bytes.
                outputPars = new byte[outputParsCount * 2];
                Array.Copy(cpuFuncBlock.outputPars, outputPars, outputParsCount * 2);
            }
            else
            {
                outputPars = null;
            }
            if (inputParsCout > 0)
            {
                inputPars = new byte[inputParsCout * 2];
                Array.Copy(cpuFuncBlock.inputPars, inputPars, inputParsCout * 2);
            }
            else
            {
                inputPars = null;
            }
            // The size is rebuilt low byte first from the length just copied; bytes [0x05, 0x01]
            // give 5 + 1 × 256 = 261 config bytes.
            int actSize = configLenth[0] + configLenth[1] * 256;
            if (actSize > 0)
            {
                config = new byte[actSize];
                Array.Copy(cpuFuncBlock.config, config, actSize);
            }
            else
            {
                config = null;
            }
            separator = (byte)';';
        }
        /// <summary>
        /// Creates an empty block for sequence index and Modbus address addr, keeping the low 16
        /// bits of each. addr is stored high byte first and index low byte first, so addr 0x1234
        /// becomes [0x12, 0x34] and index 300 (0x012C) becomes [0x2C, 0x01]. Counts and config
        /// length start at zero and the parameter and config arrays stay null until set or parsed.
        /// </summary>
        public CpuFuncBlock(int index, int addr)
        {
            modbusAddr = new byte[2] { (byte)(addr >> 8), (byte)addr };
            serialNumber = new byte[2] { (byte)index, (byte)(index >> 8) };
            funcCode = new byte[2] { 0, 0 };
            length = new byte[2] { 0, 0 };
            outputParsCount = 0;
            inputParsCout = 0;
            configLenth = new byte[2] { 0, 0 };
            outputPars = null;
            inputPars = null;
            config = null;

            separator = (byte)';';
        }
        /// <summary>
        /// Resets this instance in place to an empty block at addr, with fresh arrays that no
        /// earlier copy shares. Unlike the (index, addr) constructor it sets the sequence number to
        /// zero. Being a struct method, it changes only the variable it is called on, never another
        /// copy.
        /// </summary>
        public void Initialize(int addr)
        {
            // The array is allocated before the property runs, so the setter writes into this new
            // array and not into one that a copy might still share.
            modbusAddr = new byte[2];
            ModbusAddr = addr;
            serialNumber = new byte[2] { 0, 0 };
            funcCode = new byte[2] { 0, 0 };
            length = new byte[2] { 0, 0 };
            inputParsCout = 0;
            outputParsCount = 0;
            inputPars = null;
            outputPars = null;
            configLenth = new byte[2] { 0, 0 };
            config = null;

            separator = (byte)';';
        }
      
        /// <summary>
        /// Reads and writes the address high byte first and keeps only its low 16 bits: 0x12345 is
        /// stored as [0x23, 0x45] and reads back as 0x2345.
        /// </summary>
        public int ModbusAddr
        {
            get
            {
                return (modbusAddr[0] << 8) + modbusAddr[1];
            }
            set
            {
                // Allocating here lets the address be set on a default instance, which
                // SetModbusAddr cannot do.
                if (modbusAddr == null)
                {
                    modbusAddr = new byte[2];
                }
                modbusAddr[0] = (byte)(value >> 8);
                modbusAddr[1] = (byte)value;
            }
        }
        /// <summary>
        /// Same encoding as the ModbusAddr setter, but it writes into the existing array, which
        /// must not be null.
        /// </summary>
        public void SetModbusAddr(int addr)
        {
            modbusAddr[0] = (byte)(addr >> 8);
            modbusAddr[1] = (byte)addr;
        }
        /// <summary>
        /// Copies the first two bytes of addr unchanged, so they must already be high byte first,
        /// and addr needs at least two bytes.
        /// </summary>
        public void SetModbusAddr(byte[] addr)
        {
            Array.Copy(addr, modbusAddr, 2);
        }
        /// <summary>
        /// Low byte first with the low 16 bits kept. The setter allocates the array when it is null
        /// and the Set methods do not.
        /// </summary>
        public int SerialNumber
        {
            get
            {
                return serialNumber[0] + (serialNumber[1] << 8);
            }
            set
            {
                if (serialNumber == null)
                {
                    serialNumber = new byte[2];
                }
                serialNumber[0] = (byte)value;
                serialNumber[1] = (byte)(value >> 8);
            }
        }

        /// <summary>
        /// Complements each stored byte and rebuilds the value low byte first, which equals the
        /// stored value XOR 0xFFFF. InvertedEqualsTo compares a block's plain value with the other
        /// block's value from this getter; when the other block was flipped by InvertByBit, the
        /// complement undoes the flip and the two match.
        /// </summary>
        public int InvertedSerialNumber
        {
            get
            {
                // The (byte) casts matter because ~ on a byte yields an int: ~0x05 is -6 as an int
                // but 0xFA after the cast, so the result stays within 0 to 65535.
                return (byte)~serialNumber[0] + (((byte)~serialNumber[1]) << 8);
            }
        }
        /// <summary>
        /// Writes the low 16 bits into the existing array, low byte first; 258 becomes [0x02,
        /// 0x01].
        /// </summary>
        public void SetSerialNumber(int sn)
        {
            serialNumber[0] = (byte)sn;
            serialNumber[1] = (byte)(sn >> 8);
        }
        /// <summary>
        /// Copies two bytes as given, which must already be low byte first.
        /// </summary>
        public void SetSerialNumber(byte[] sn)
        {
            Array.Copy(sn, serialNumber, 2);
        }

        /// <summary>
        /// Low byte first and allocated on demand, like SerialNumber.
        /// </summary>
        public int FuncCode
        {
            get
            {
                return funcCode[0] + (funcCode[1] << 8);
            }
            set
            {
                if (funcCode == null)
                {
                    funcCode = new byte[2];
                }
                funcCode[0] = (byte)value;
                funcCode[1] = (byte)(value >> 8);
            }
        }

        /// <summary>
        /// Complement of the stored function code bytes, used like InvertedSerialNumber by
        /// InvertedEqualsTo.
        /// </summary>
        public int InvertedFuncCode
        {
            get
            {
                return (byte)~funcCode[0] + (((byte)~funcCode[1]) << 8);
            }
        }
        /// <summary>
        /// Copies the first two bytes of fcCode into the existing array.
        /// </summary>
        public void SetFuncCode(byte[] fcCode)
        {
            Array.Copy(fcCode, funcCode, 2);
        }
        /// <summary>
        /// Writes the low 16 bits into the existing array, low byte first.
        /// </summary>
        public void SetFuncCode(int fcCode)
        {
            funcCode[0] = (byte)fcCode;
            funcCode[1] = (byte)(fcCode >> 8);
        }

        /// <summary>
        /// The image length field; changing it changes ConfigBytesLenth and so the buffer size in
        /// ToConfigBytes and the sizes given to the frames.
        /// </summary>
        public int Totallength
        {
            get
            {
                return length[0] + (length[1] << 8);
            }
            set
            {
                if (length == null)
                {
                    length = new byte[2];
                }
                length[0] = (byte)value;
                length[1] = (byte)(value>> 8);
            }
        }

        /// <summary>
        /// Complement of the stored length bytes; for length 12 the flipped copy's getter returns
        /// 12 again.
        /// </summary>
        public int InvertedTotalLength
        {
            get
            {
                return (byte)~length[0] + (((byte)~length[1]) << 8);
            }
        }
        /// <summary>
        /// Writes into the existing array; the caller must keep the value equal to the byte count
        /// after this field, as described on the length field.
        /// </summary>
        public void SetTotalLength(int lenthPar)
        {
            length[0] = (byte)lenthPar;
            length[1] = (byte)(lenthPar >> 8);
        }
        /// <summary>
        /// Copies two bytes as given, low byte first.
        /// </summary>
        public void SetTotalLength(byte[] lenthPar)
        {
            Array.Copy(lenthPar, length, 2);
        }

        /// <summary>
        /// Setting the count does not resize outputPars, so a matching array must be assigned
        /// through OutputPars before SetOutputPars(int[]) or ToConfigBytes relies on it.
        /// </summary>
        public byte OutputParsCount
        {
            get
            {
                return outputParsCount;
            }
            set
            {
                outputParsCount = value;
            }
        }

        /// <summary>
        /// Complement of the count, e.g. 3 gives 252; compared with the plain count of the other
        /// block.
        /// </summary>
        public byte InvertedOutputParsCount
        {
            get
            {
                return (byte)~outputParsCount;
            }
        }

        /// <summary>
        /// Setting the count does not resize inputPars; the array must be replaced separately.
        /// </summary>
        public byte InputParsCount
        {
            get
            {
                return inputParsCout;
            }
            set
            {
                inputParsCout = value;
            }
        }

        /// <summary>
        /// Complement of the input count, used by InvertedEqualsTo and InvertedInputParsEqualsTo.
        /// </summary>
        public byte InvertedInputParsCout
        {
            get
            {
                return (byte)~inputParsCout;
            }
        }
        /// <summary>
        /// Config length, low byte first, allocated on demand; setting it neither resizes config
        /// nor changes the length field.
        /// </summary>
        public int ConfigLenth
        {
            get
            {
                return configLenth[0] + (configLenth[1] << 8);
            }
            set
            {
                if (configLenth == null)
                {
                    configLenth = new byte[2];
                }
                configLenth[0] = (byte)value;
                configLenth[1] = (byte)(value>> 8);
            }
        }

        /// <summary>
        /// Complement of the config length bytes, so a flipped copy reports the original length
        /// through this getter.
        /// </summary>
        public int InvertedConfigLenth
        {
            get
            {
                return (byte)~configLenth[0] + (((byte)~configLenth[1]) << 8);
            }
        }
        /// <summary>
        /// Copies two bytes as given into the existing array.
        /// </summary>
        public void SetConfigLenth(byte[] cfgLenthPar)
        {
            Array.Copy(cfgLenthPar, configLenth, 2);
        }
        /// <summary>
        /// Writes the low 16 bits into the existing array, low byte first; 300 becomes [0x2C,
        /// 0x01].
        /// </summary>
        public void SetConfigLenth(int cfgLenthPar)
        {
            configLenth[0] = (byte)cfgLenthPar;
            configLenth[1] = (byte)(cfgLenthPar >> 8);
        }
        /// <summary>
        /// Hands out and stores the array reference itself, so caller and block share the same
        /// array afterwards.
        /// </summary>
        public byte[] OutputPars
        {
            get
            {
                return outputPars;
            }
            set
            {
                outputPars = value;
            }
        }
        //输出参数相同且相等
        public bool OutputParsEqualsTo(CpuFuncBlock other)
        {
            // True when both output counts match and the first 2 × count bytes match. With a count
            // of zero the loop does not run, so null arrays pass; with a nonzero count both arrays
            // must hold at least 2 × count bytes.
            if (OutputParsCount != other.OutputParsCount)
            {
                return false;
            }
            for (int i = 0; i < 2 * outputParsCount; i++)
            {
                if (outputPars[i] != other.outputPars[i])
                {
                    return false;
                }
            }
            return true;
        }
        //输出参数相同且反相等
        public bool InvertedOutputParsEqualsTo(CpuFuncBlock other)
        {
            // True only when other holds the complement of this block's outputs, as InvertByBit
            // leaves a copy. The other count is compared through its complement, e.g. 2 here
            // against 253 there, and the loop bound comes from this block's count because the
            // other count byte is flipped. InvertByBit keeps array lengths, so the other array
            // still holds 2 × this count bytes.
            if (OutputParsCount != other.InvertedOutputParsCount)
            {
                return false;
            }
            for (int i = 0; i < 2 * outputParsCount; i++)
            {
                if (outputPars[i] != (byte)~other.outputPars[i])
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Stores the low 16 bits of each of the first outputParsCount values, low byte first, into
        /// the existing array; 0x1234 becomes [0x34, 0x12]. outPars needs at least outputParsCount
        /// entries and outputPars at least twice that many bytes.
        /// </summary>
        public void SetOutputPars(int[] outPars)
        {
            for (int j = 0; j < outputParsCount; j++)
            {
                outputPars[j * 2] = (byte)outPars[j];
                outputPars[j * 2 + 1] = (byte)(outPars[j] >> 8);
            }
        }
        /// <summary>
        /// Copies as many leading bytes as both arrays hold and never resizes outputPars: a longer
        /// source is cut off, and a shorter one leaves the old bytes after it in place.
        /// </summary>
        public void SetOutputPars(byte[] outPars)
        {
            Array.Copy(outPars, outputPars, (outPars.Length <= outputPars.Length ? outPars.Length : outputPars.Length));
        }
        /// <summary>
        /// Same shared-reference behavior as OutputPars.
        /// </summary>
        public byte[] InputPars
        {
            get
            {
                return inputPars;
            }
            set
            {
                inputPars = value;
            }
        }
        //输入参数相同且相等
        public bool InputParsEqualsTo(CpuFuncBlock other)
        {
            // Input counterpart of OutputParsEqualsTo: counts first, then 2 × count bytes, with
            // null arrays passing only for a zero count.
            if (InputParsCount != other.InputParsCount)
            {
                return false;
            }
            for (int i = 0; i < 2 * inputParsCout; i++)
            {
                if (InputPars[i] != other.InputPars[i])
                {
                    return false;
                }
            }
            return true;
        }
        //输入参数相同且反相等
        public bool InvertedInputParsEqualsTo(CpuFuncBlock other)
        {
            // Input counterpart of InvertedOutputParsEqualsTo; the loop again runs on this block's
            // count because the other block's count byte is complemented.
            if (InputParsCount != other.InvertedInputParsCout)
            {
                return false;
            }
            for (int i = 0; i < 2 * inputParsCout; i++)
            {
                if (InputPars[i] != (byte)~other.InputPars[i])
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Stores the low 16 bits of each of the first inputParsCout values, low byte first; inPars
        /// needs that many entries and inputPars twice as many bytes.
        /// </summary>
        public void SetInputPars(int[] inPars)
        {
            for (int j = 0; j < inputParsCout; j++)
            {
                inputPars[j * 2] = (byte)inPars[j];
                inputPars[j * 2 + 1] = (byte)(inPars[j] >> 8);
            }
        }
        /// <summary>
        /// Copies the shorter of the two lengths without resizing inputPars.
        /// </summary>
        public void SetInputPars(byte[] inPars)
        {
            Array.Copy(inPars, inputPars, (inPars.Length <= inputPars.Length ? inPars.Length : inputPars.Length));
        }
        /// <summary>
        /// Returns or stores the array reference without copying; assigning it does not update
        /// ConfigLenth.
        /// </summary>
        public byte[] Config
        {
            get
            {
                return config;
            }
            set
            {
                config = value;
            }
        }
        //配置字节相同且相等
        public bool ConfigEqualsTo(CpuFuncBlock other)
        {
            // Compares the config length fields, then that many bytes. The loop trusts the length
            // field, so both arrays must be at least that long; a zero length passes even with
            // null arrays.
            if (ConfigLenth != other.ConfigLenth)
            {
                return false;
            }
            for (int i = 0; i < ConfigLenth; i++)
            {
                if (Config[i] != other.Config[i])
                {
                    return false;
                }
            }
            return true;
        }
        //配置字节相同且反相等
        public bool InvertedConfigEqualsTo(CpuFuncBlock other)
        {
            // True when the other block's config bytes are the complement of these, with its
            // length field also flipped; the loop bound comes from this block's plain length.
            if (ConfigLenth != other.InvertedConfigLenth)
            {
                return false;
            }
            for (int i = 0; i < ConfigLenth; i++)
            {
                if (Config[i] != (byte)~other.Config[i])
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Copies min(cfgPar.Length, config.Length) bytes into the existing config array, which
        /// must not be null; neither the array size nor ConfigLenth changes.
        /// </summary>
        public void SetCofig(byte[] cfgPar)
        {
            int actsize = (cfgPar.Length <= config.Length ? cfgPar.Length : config.Length);
            Array.Copy(cfgPar, config, actsize);
        }
        /// <summary>
        /// Only InvertByBit and this property change the field; ToConfigBytes ignores it.
        /// </summary>
        public byte FBSeparator
        {
            get
            {
                return separator;
            }
            set
            {
                separator = value;
            }
        }

        /// <summary>
        /// Serializes the block in this order: sequence number, function code, length, output
        /// count, input count, config length, output parameters, input parameters, config bytes,
        /// then ';'. The buffer size comes from the length field alone, so that field must agree
        /// with the arrays: too small and Array.Copy throws, too large and the image ends in zero
        /// bytes after the separator. The Modbus address is not part of the image.
        /// </summary>
        public byte[] ToConfigBytes()
        {
            byte[] retVal = new byte[ConfigBytesLenth];
            // start is the next free offset; the fixed fields end at offset 10, where the
            // parameters begin.
            int start = 0;
            //序号
            Array.Copy(serialNumber, 0, retVal, start, serialNumber.Length);
            start += serialNumber.Length;
            //功能号
            Array.Copy(funcCode, 0, retVal, start, funcCode.Length);
            start += funcCode.Length;
            //FB括号间长度
            Array.Copy(length, 0, retVal, start, length.Length);
            start += length.Length;
            //输出参数计数
            retVal[start] = outputParsCount;
            start += 1;
            //输入参数计数
            retVal[start] = inputParsCout;
            start += 1;
            //配置字节计数
            Array.Copy(configLenth, 0, retVal, start, configLenth.Length);
            start += configLenth.Length;
            //输出参数
            if (outputPars != null)
            {
                // Null arrays from the constructors are skipped; an empty array from parsing adds
                // nothing as well.
                Array.Copy(outputPars, 0, retVal, start, outputPars.Length);
                start += outputPars.Length;
            }
            //输入参数
            if (inputPars != null)
            {
                Array.Copy(inputPars, 0, retVal, start, inputPars.Length);
                start += inputPars.Length;
            }
            //配置字节
            if (ConfigLenth != 0)
            {
                // The check uses the config length field, but the copy takes config.Length bytes,
                // so the array length decides how many bytes land in the image.
                Array.Copy(config, 0, retVal, start, config.Length);
                start += config.Length;
            }
            //分隔符
            retVal[start] = (byte)';';
            start += 1;

            return retVal;
        }

        //功能块配置字节长度
        public int ConfigBytesLenth
        {
            // Whole image size: 6 bytes for the sequence number, function code and length fields,
            // plus the length value counting everything after them. Length bytes [0x0C, 0x00] give
            // 6 + 12 = 18.
            get
            {
                return 6 + length[0] + length[1] * 256;
            }
        }
        /// <summary>
        /// Fills the caller's TCP frame for a configuration write: a new transaction ID, protocol
        /// 0, unit 2, function 70, start address from ModbusAddr and the image as data.
        /// RegisterNumber is set to the image byte count itself. GenerateOutputByteStream comes
        /// last so that every field is set before the frame builds its bytes; the frame object is
        /// changed in place.
        /// </summary>
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // The transaction ID is advanced before anything else, so every write request built
            // here carries a new ID.
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 2;
            jalratoTcpInfoFrame.FuncCode = 70;//安全组态写
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            // The image is built here and its size is read again from the length field, so both
            // arguments come from the same value.
            jalratoTcpInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            // Lenth is the image size plus 6; an 18-byte image gives 24.
            jalratoTcpInfoFrame.Lenth = 6 + ConfigBytesLenth;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        /// <summary>
        /// Serial counterpart of GenerateWTcpInfoFrame: there is no transaction or protocol ID, and
        /// DataLenth is set to the image size with nothing added.
        /// </summary>
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // The size is read once here for RegisterNumber and DataLenth; SetData reads it again
            // from the same unchanged field.
            int lenth = ConfigBytesLenth;
            jalratoSeInfoFrame.UnitID = 2;
            jalratoSeInfoFrame.FuncCode = 70;//安全组态写
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = lenth;
            jalratoSeInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            jalratoSeInfoFrame.DataLenth = lenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }
        /// <summary>
        /// Builds a read request for function 69 at this block's Modbus address. The caller's
        /// lenthPar goes into RegisterNumber and no data is attached, so Lenth is the fixed 6; no
        /// other field of the block is used.
        /// </summary>
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame, int lenthPar)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 2;
            jalratoTcpInfoFrame.FuncCode = 69;//安全组态读
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = lenthPar;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        /// <summary>
        /// Serial read request: the same unit, function and address as the TCP one, with no
        /// transaction ID and no length field set.
        /// </summary>
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame, int lenthPar)
        {
            jalratoSeInfoFrame.UnitID = 2;
            jalratoSeInfoFrame.FuncCode = 69;//安全组态读
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = lenthPar;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }
        /// <summary>
        /// Reads the layout that ToConfigBytes writes, field by field from the start of the frame's
        /// Data. Each field is read only when DataLenth reaches its end offset, so a short frame
        /// fills a prefix of the fields and leaves the rest unchanged. The two-byte fields are
        /// copied into existing arrays, so the block must have been constructed or initialized
        /// first; the parameter and config arrays are newly allocated. The trailing separator is
        /// not read.
        /// </summary>
        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            int start = 0;
            //序号
            if (jalratoTcpInfoFrame.DataLenth >= 2)
            {
                // The sequence number sits at offset 0; each later field starts where the one
                // before ended, as start tracks.
                Array.Copy(jalratoTcpInfoFrame.Data, start, serialNumber, 0, 2);
                start += 2;
            }
            //功能码
            if (jalratoTcpInfoFrame.DataLenth >= 4)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, start, funcCode, 0, 2);
                start += 2;
            }
            //参数括号间的长度
            if (jalratoTcpInfoFrame.DataLenth >= 6)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, start, length, 0, 2);
                start += 2;
            }
            //输出参数个数
            if (jalratoTcpInfoFrame.DataLenth >= 7)
            {
                // The two counts are single bytes at offsets 6 and 7, and they size the parameter
                // arrays read further down.
                outputParsCount = jalratoTcpInfoFrame.Data[start];
                start += 1;
            }
            //输入参数个数
            if (jalratoTcpInfoFrame.DataLenth >= 8)
            {
                inputParsCout = jalratoTcpInfoFrame.Data[start];
                start += 1;
            }
            //配置字节长度
            if (jalratoTcpInfoFrame.DataLenth >= 10)
            {
                // The config length at offsets 8 and 9 completes the 10-byte fixed part.
                Array.Copy(jalratoTcpInfoFrame.Data, start, configLenth, 0, 2);
                start += 2;
            }
            //输出参数
            if (jalratoTcpInfoFrame.DataLenth >= 10 + OutputParsCount * 2)
            {
                // The thresholds add up the counts parsed above. With 1 output, 2 inputs and 1
                // config byte, the outputs need 12 bytes, the inputs 16 and the config 17, so the
                // 18-byte image from ToConfigBytes fills every field. A zero count allocates an
                // empty array rather than null, which InvertByBit and ToConfigBytes both accept.
                outputPars = new byte[OutputParsCount * 2];
                Array.Copy(jalratoTcpInfoFrame.Data, start, outputPars, 0, OutputParsCount * 2);
                start += OutputParsCount * 2;
            }
            //输入参数
            if (jalratoTcpInfoFrame.DataLenth >= 10 + OutputParsCount * 2 + InputParsCount * 2)
            {
                // Inputs follow the outputs; in the example above they are read from offsets 12 to
                // 15.
                inputPars = new byte[InputParsCount * 2];
                Array.Copy(jalratoTcpInfoFrame.Data, start, inputPars, 0, InputParsCount * 2);
                start += InputParsCount * 2;
            }
            //配置信息
            if (jalratoTcpInfoFrame.DataLenth >= 10 + OutputParsCount * 2 + InputParsCount * 2 + ConfigLenth)
            {
                // config is sized from the parsed config length; in the example above one byte is
                // read at offset 16.
                config = new byte[ConfigLenth];
                Array.Copy(jalratoTcpInfoFrame.Data, start, config, 0, ConfigLenth);
                start += ConfigLenth;
            }
        }
        /// <summary>
        /// Same field-by-field read as ParseFromTcpInfoFrame, taking Data and DataLenth from a
        /// serial frame; the thresholds and the rules for short frames are identical.
        /// </summary>
        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            int start = 0;
            //序号
            if (jalratoSeInfoFrame.DataLenth >= 2)
            {
                Array.Copy(jalratoSeInfoFrame.Data, start, serialNumber, 0, 2);
                start += 2;
            }
            //功能码
            if (jalratoSeInfoFrame.DataLenth >= 4)
            {
                Array.Copy(jalratoSeInfoFrame.Data, start, funcCode, 0, 2);
                start += 2;
            }
            //参数括号间的长度
            if (jalratoSeInfoFrame.DataLenth >= 6)
            {
                Array.Copy(jalratoSeInfoFrame.Data, start, length, 0, 2);
                start += 2;
            }
            //输出参数个数
            if (jalratoSeInfoFrame.DataLenth >= 7)
            {
                outputParsCount = jalratoSeInfoFrame.Data[start];
                start += 1;
            }
            //输入参数个数
            if (jalratoSeInfoFrame.DataLenth >= 8)
            {
                inputParsCout = jalratoSeInfoFrame.Data[start];
                start += 1;
            }
            //配置字节长度
            if (jalratoSeInfoFrame.DataLenth >= 10)
            {
                Array.Copy(jalratoSeInfoFrame.Data, start, configLenth, 0, 2);
                start += 2;
            }
            //输出参数
            if (jalratoSeInfoFrame.DataLenth >= 10 + OutputParsCount * 2)
            {
                outputPars = new byte[OutputParsCount * 2];
                Array.Copy(jalratoSeInfoFrame.Data, start, outputPars, 0, OutputParsCount * 2);
                start += OutputParsCount * 2;
            }
            //输入参数
            if (jalratoSeInfoFrame.DataLenth >= 10 + OutputParsCount * 2 + InputParsCount * 2)
            {
                inputPars = new byte[InputParsCount * 2];
                Array.Copy(jalratoSeInfoFrame.Data, start, inputPars, 0, InputParsCount * 2);
                start += InputParsCount * 2;
            }
            //配置信息
            if (jalratoSeInfoFrame.DataLenth >= 10 + OutputParsCount * 2 + InputParsCount * 2 + ConfigLenth)
            {
                config = new byte[ConfigLenth];
                Array.Copy(jalratoSeInfoFrame.Data, start, config, 0, ConfigLenth);
                start += ConfigLenth;
            }
        }

        /// <summary>
        /// Complements every byte of the block in place except the Modbus address, including both
        /// counts, the config length and the separator, so original.InvertedEqualsTo(flipped) is
        /// true. Array contents change in place, so a copy made by plain assignment shares the
        /// flipped arrays but keeps its own counts and separator; copy with the copy constructor
        /// first to keep an unflipped block. outputPars, inputPars and config must all be non-null
        /// here, which parsing gives even for zero counts.
        /// </summary>
        public void InvertByBit()
        {
            for (int i = 0; i < serialNumber.Length; i++)
            {
                serialNumber[i] = (byte)~serialNumber[i];
            }
            for (int i = 0; i < funcCode.Length; i++)
            {
                funcCode[i] = (byte)~funcCode[i];
            }
            for (int i = 0; i < length.Length; i++)
            {
                length[i] = (byte)~length[i];
            }
            // The counts flip too, e.g. 2 becomes 253, while the arrays keep their lengths; the
            // Inverted comparisons loop on the plain block's count for that reason.
            outputParsCount = (byte)~outputParsCount;
            inputParsCout = (byte)~inputParsCout;
            for (int i = 0; i < configLenth.Length; i++)
            {
                configLenth[i] = (byte)~configLenth[i];
            }
            for (int i = 0; i < outputPars.Length; i++)
            {
                outputPars[i] = (byte)~outputPars[i];
            }
            for (int i = 0; i < inputPars.Length; i++)
            {
                inputPars[i] = (byte)~inputPars[i];
            }
            for (int i = 0; i < config.Length; i++)
            {
                config[i] = (byte)~config[i];
            }
            // The separator becomes the complement of ';', but ToConfigBytes still writes ';'.
            separator = (byte)~separator;
        }
        //比较地址和内容是否相同
        public bool EqualsTo(CpuFuncBlock other)
        {
            // Compares the Modbus address, every header value and then the parameter and config
            // bytes; the separator is not compared. The header checks come first, so the array
            // loops run only with matching counts and config lengths.
            if (ModbusAddr != other.ModbusAddr)
            {
                return false;
            }
            if (SerialNumber != other.SerialNumber)
            {
                return false;
            }
            if (FuncCode != other.FuncCode)
            {
                return false;
            }
            if (Totallength != other.Totallength)
            {
                return false;
            }
            if (OutputParsCount != other.OutputParsCount)
            {
                return false;
            }
            if (InputParsCount != other.InputParsCount)
            {
                return false;
            }
            if (ConfigLenth != other.ConfigLenth)
            {
                return false;
            }
            if (!OutputParsEqualsTo(other))
            {
                return false;
            }
            if (!InputParsEqualsTo(other))
            {
                return false;
            }
            if (!ConfigEqualsTo(other))
            {
                return false;
            }
            return true;
        }
        //将内容按位取反，但地址不执行操作，序号等信息都执行按位取反
        public bool InvertedEqualsTo(CpuFuncBlock other)
        {
            // Checks that other is this block with every byte except the Modbus address
            // complemented, as InvertByBit leaves it. Each value is compared with the other
            // block's Inverted getter: sequence number 5 is stored as [0x05, 0x00], the flipped
            // copy holds [0xFA, 0xFF], and other.InvertedSerialNumber gives 5 back. The separator
            // is not compared.
            if (ModbusAddr != other.ModbusAddr)//modbus地址不执行按位取反操作
            {
                return false;
            }
            if (SerialNumber != other.InvertedSerialNumber)
            {
                return false;
            }
            if (FuncCode != other.InvertedFuncCode)
            {
                return false;
            }
            if (Totallength != other.InvertedTotalLength)
            {
                return false;
            }
            if (OutputParsCount != other.InvertedOutputParsCount)
            {
                return false;
            }
            if (InputParsCount != other.InvertedInputParsCout)
            {
                return false;
            }
            if (ConfigLenth != other.InvertedConfigLenth)
            {
                return false;
            }
            if (!InvertedOutputParsEqualsTo(other))
            {
                return false;
            }
            if (!InvertedInputParsEqualsTo(other))
            {
                return false;
            }
            if (!InvertedConfigEqualsTo(other))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Builds one JSON object text for a block in a list: its sequence number, the caller's
        /// template name, the caller's position nOrderNumInFbs and the property text from
        /// ToJson_fbAttributes. With bHtml true the keys are fixed names; otherwise they come from
        /// resource strings. Values are inserted as given, without escaping.
        /// </summary>
        public string ToJson(bool bHtml,int nOrderNumInFbs,string sFbTmpltName)
        {
            string strRetVal;
            if (bHtml)
            {
                // In this branch the sequence number is written between quotes, so it is a JSON
                // string, while the other branch writes it as a bare number.
                strRetVal = @"{""col_executionNum"":""";//功能号的数值
                strRetVal += SerialNumber.ToString() + "\"";
                strRetVal += @",""col_fbType"":""";//功能块模板的名称的字符串
                strRetVal += sFbTmpltName + "\"";
                strRetVal += @",""col_fbId"":";//在功能块序列中的序号的数值
                strRetVal += nOrderNumInFbs.ToString();
                strRetVal += @",""col_properties"":";//功能块属性
                // The attribute text comes back already wrapped in quotes, so it is appended as a
                // JSON string value as it is.
                string strFbAttributes = ToJson_fbAttributes(true, sFbTmpltName);
                strRetVal += strFbAttributes;
                strRetVal += @"}";
            }
            else
            {
                // The key names in this branch come from resource strings, so they follow whatever
                // text those resources hold.
                strRetVal = @"{""" + Properties.Resources.funType + @""":";//功能号的数值
                strRetVal += SerialNumber.ToString();
                strRetVal += @",""" + Properties.Resources.funID + @""":""";//功能块模板的名称的字符串
                strRetVal += sFbTmpltName + "\"";
                strRetVal += @",""" + Properties.Resources.serialNum + @""":";//在功能块序列中的序号的数值
                strRetVal += nOrderNumInFbs.ToString();
                strRetVal += @",""" + Properties.Resources.Attribute + @""":";//功能块属性
                string strFbAttributes = ToJson_fbAttributes(false, sFbTmpltName);
                strRetVal += strFbAttributes;
                strRetVal += @"}";
            }
            return strRetVal;
        }

        /// <summary>
        /// Renders the block's config bytes and counts as HTML div lines for the template named
        /// sFbTmpltName, wrapped in double quotes for use as a JSON string. Each template is
        /// matched by either of two case labels, and most are decoded only when config has the
        /// exact length that template uses; otherwise, or for an unknown name, the result is just a
        /// pair of quotes. With bHtml false the result is an empty string. Two-byte values are read
        /// low byte first throughout.
        /// </summary>
        public string ToJson_fbAttributes(bool bHtml, string sFbTmpltName)
        {

            string strRetVal = "";
            if (bHtml)
            {
                // The opening quote; the closing quote is added after the switch whether or not
                // any case matched.
                strRetVal = @"""";
                switch (sFbTmpltName)
                {
                    case "与":
                    case "And":
                    case "或":
                    case "Or":
                    case "路由 N:N":
                    case "Route N:N":
                        // One config byte holds one flag per input. The loop reads inputParsCout
                        // characters of its 8-character text from the end: index 7 is IN1, 6 is
                        // IN2 and so on, so 3 inputs read indexes 7, 6 and 5. A '1' picks the
                        // negation text for that input and any other character the no-negation
                        // text.
                        if (config.Length == 1)
                        {
                            string operations = "";
                            // The flag text from CommonDef.ByteToString is used only when it has
                            // exactly 8 characters; any other result adds no lines.
                            string binaryNum = CommonDef.ByteToString(config[0]);
                            if ((binaryNum != "") && (binaryNum.Length == 8))
                            {
                                string negativeTemp = "";
                                for (int i = binaryNum.Length - 1; i >= binaryNum.Length - inputParsCout; i--)
                                {
                                    if (binaryNum[i] == '1')
                                    {
                                        negativeTemp = Properties.Resources.negation;
                                    }
                                    else
                                    {
                                        negativeTemp = Properties.Resources.negationno;
                                    }
                                    operations += @"<div>IN" + (binaryNum.Length - i) + ":" + negativeTemp + "</div>";
                                }
                            }
                            if((operations != "") && (operations.Last()==','))
                            {
                                operations=operations.Remove(operations.Length - 1);
                            }
                            strRetVal += operations;
                        }

                        break;
                    case "路由 1:N":
                    case "Route 1:N":
                    case "UI8至Bool":
                    case "UI8 to Bool":
                        // These templates show only the output count; config is not read, so there
                        // is no length check.
                        strRetVal += "<div>" + Properties.Resources.output + ":" + outputParsCount + "</div>";
                        break;
                    case "Bool至UI8":
                    case "Bool to UI8":
                        // Only the input count is shown and config is not read.
                        strRetVal += "<div>" + Properties.Resources.input + ":" + inputParsCout + "</div>";
                        break;
                    case "多重通路":
                    case "Multiple release":
                    case "多重内存":
                    case "Multiple memory":
                        // Same per-input flags as the And/Or case, but the last input in the walk,
                        // the highest numbered one, gets a release or save label instead of INn,
                        // chosen by which template name matched. With 3 inputs, indexes 7 and 6
                        // print IN1 and IN2, and index 5 prints the release or save line.
                        if (config.Length == 1)
                        {
                            string operations = "";
                            string binaryNum = CommonDef.ByteToString(config[0]);
                            if ((binaryNum != "") && (binaryNum.Length == 8))
                            {
                                string negativeTemp = "";
                                // lastIndex is where the walk stops and where the label changes;
                                // for 3 inputs it is 8 - 3 = 5.
                                int lastIndex = binaryNum.Length - inputParsCout;
                                for (int i = binaryNum.Length - 1; i >= lastIndex; i--)
                                {
                                    if (binaryNum[i] == '1')
                                    {
                                        negativeTemp = Properties.Resources.negation;

                                    }
                                    else
                                    {
                                        negativeTemp = Properties.Resources.negationno;
                                    }
                                    if (i == lastIndex)
                                    {
                                        if (sFbTmpltName == "多重通路" || sFbTmpltName == "Multiple release")
                                        {
                                            operations += @"<div>" + Properties.Resources.release + ":" + negativeTemp + "</div>";
                                        }
                                        else
                                        {
                                            operations += @"<div>" + Properties.Resources.save + ":" + negativeTemp + "</div>";
                                        }
                                    }
                                    else
                                    {
                                        operations += @"<div>IN" + (binaryNum.Length - i) + ":" + negativeTemp + "</div>";
                                    }
                                }
                            }
                            if ((operations != "") && (operations.Last() == ','))
                            {
                                operations = operations.Remove(operations.Length - 1);
                            }
                            strRetVal += operations;
                        }
                        break;
                    case "切换同步":
                    case "Switch synchronization":
                        // Five config bytes: cascade input enable at 0, a check enable at 1, a
                        // hold time in ms at 2 and 3, and a byte of per-channel negation flags at
                        // 4.
                        if (config.Length == 5)
                        {
                            // channelCount starts at the input count; the cascade case below may
                            // lower it, while inputParsCout stays unchanged.
                            int channelCount = inputParsCout;
                            switch (config[0])
                            {
                                case 0:
                                    strRetVal += "<div>" + Properties.Resources.CasIn + ":" + Properties.Resources.disable + "</div>";
                                    break;
                                case 1:
                                    strRetVal += "<div>" + Properties.Resources.CasIn + ":" + Properties.Resources.enable + "</div>";
                                    // With the cascade input enabled, the channel loop below lists
                                    // one input fewer than the stored count, which stays as it is.
                                    channelCount--;
                                    break;
                            }
                            switch (config[1])
                            {
                                case 0: strRetVal += "<div>" + Properties.Resources.NeCheck + ":" + Properties.Resources.disable + "</div>"; break;
                                case 1: strRetVal += "<div>" + Properties.Resources.NeCheck + ":" + Properties.Resources.enable + "</div>"; break;
                            }

                            // The hold time is read low byte first: config[2] = 0xE8 and config[3]
                            // = 0x03 give 1000 ms. The & 0xff masks leave byte values unchanged.
                            int MaxOutputHoldTime = ((config[3] & 0xff) << 8) | (config[2] & 0xff);
                            strRetVal += "<div>" + Properties.Resources.OutHoldT + ":" + MaxOutputHoldTime + "ms</div>";

                            string operations = "";
                            string binaryNum = CommonDef.ByteToString(config[4]);
                            var inputCh = new string[] {Properties.Resources.inputspace + @"1A",
                                                    Properties.Resources.inputspace + @"1B",
                                                    Properties.Resources.inputspace + @"2A",
                                                    Properties.Resources.inputspace + @"2B",
                                                    Properties.Resources.inputspace + @"3A",
                                                    Properties.Resources.inputspace + @"3B"};
                            if ((binaryNum != "") && (binaryNum.Length == 8))
                            {
                                // Channels are walked from the last character like the input flags
                                // above and labelled by index 7 - i, so the first one is 1A. Five
                                // inputs with the cascade input enabled give four channels, 1A to
                                // 2B; the label table holds six.
                                int kk = binaryNum.Length - channelCount;
                                for (int i = binaryNum.Length - 1; i >= kk; i--)
                                {
                                    int index = binaryNum.Length - 1 - i;
                                    string negativeTemp = "";
                                    if (binaryNum[i] == '1')
                                    {
                                        negativeTemp = Properties.Resources.negation;
                                    }
                                    else
                                    {
                                        negativeTemp = Properties.Resources.negationno;
                                    }
                                    operations += @"<div>" + inputCh[index] + "：" + negativeTemp + "</div>";
                                }
                            }
                            strRetVal += operations;

                        }
                        break;
                    case "错误输出组合":
                    case "Error output combination":
                        // Two config bytes: a mode at byte 0, shown one-based, and a byte of
                        // output flags at byte 1. The walk covers the lowered count, so 4 inputs
                        // in mode 1 check only 1A and 1B, and only flags set to '1' produce a
                        // line.
                        if (config.Length == 2)
                        {
                            int outputCount = inputParsCout;
                            switch (config[0])
                            {
                                case 0:
                                    strRetVal += "<div>" + Properties.Resources.EIC + ":" + (config[0] + 1) + "</div>";
                                    // Mode 0 counts one input fewer than the stored count and mode
                                    // 1 two fewer in the bit loop below; the stored count stays.
                                    outputCount--;
                                    break;
                                case 1:
                                    strRetVal += "<div>" + Properties.Resources.EIC + ":" + (config[0] + 1) + "</div>";
                                    outputCount -= 2;
                                    break;
                            }
                            string operations = "";
                            string binaryNum = CommonDef.ByteToString(config[1]);
                            var inputCh = new string[] {Properties.Resources.outputspace + @"1A",
                                                    Properties.Resources.outputspace + @"1B",
                                                    Properties.Resources.outputspace + @"2A",
                                                    Properties.Resources.outputspace + @"2B",
                                                    Properties.Resources.outputspace + @"3A",
                                                    Properties.Resources.outputspace + @"3B"};
                            var eoc = Properties.Resources.EOC + ":";
                            bool isFirstEocLine = true;
                            if ((binaryNum != "") && (binaryNum.Length == 8))
                            {
                                int kk = binaryNum.Length - outputCount;
                                for (int i = binaryNum.Length - 1; i >= kk; i--)
                                {
                                    int index = binaryNum.Length - 1 - i;
                                    if (binaryNum[i] == '1')
                                    {
                                        // The first set flag carries the EOC label. Later ones get
                                        // a run of non-breaking spaces in its place, 18 plus an em
                                        // space when the language setting is Chinese and 42
                                        // otherwise.
                                        if (isFirstEocLine)
                                        {
                                            operations += @"<div>" + eoc + inputCh[index] + "</div>";
                                            isFirstEocLine = false;
                                        }
                                        else
                                        {
                                            string writesapce;
                                            if (DAHelper.s_languageType == LangType.CHINESE)
                                            {
                                                writesapce = new string(' ', 18).Replace(" ", "&nbsp;") + "&emsp;";
                                            }
                                            else
                                            {
                                                writesapce = new string(' ', 42).Replace(" ", "&nbsp;");
                                            }
                                            operations += @"<div>" + writesapce + inputCh[index] + "</div>";
                                        }
                                    }
                                }
                            }
                            strRetVal += operations;
                        }
                        break;
                    case "通道分析":
                    case "Channel Analysis":
                        // Ten config bytes: input type 0 to 4 at byte 0, functional test enable at
                        // 1, three times in ms at bytes 2-3, 4-5 and 6-7, an output count at 8 and
                        // a fault output enable at 9.
                        if (config.Length == 10)
                        {
                            strRetVal += "<div>" + Properties.Resources.inType + ":";
                            switch (config[0])
                            {
                                case 0:
                                    strRetVal += Properties.Resources.singlechannel + "</div>";
                                    break;
                                case 1:
                                    strRetVal += Properties.Resources.dualUdCh + "</div>";
                                    break;
                                case 2:
                                    strRetVal += Properties.Resources.dualComCh + "</div>";
                                    break;
                                case 3:
                                    strRetVal += Properties.Resources.dbDualUdCh + "</div>";
                                    break;
                                case 4:
                                    strRetVal += Properties.Resources.dbDualComCh + "</div>";
                                    break;

                            }
                            switch (config[1])
                            {
                                case 0:
                                    strRetVal += "<div>" + Properties.Resources.funTest + ":" + Properties.Resources.disable + "</div>";
                                    break;
                                case 1:
                                    strRetVal += "<div>" + Properties.Resources.funTest + ":" + Properties.Resources.enable + "</div>";
                                    break;
                            }
                            // Each time is a 16-bit value, low byte first, printed with an ms
                            // suffix.
                            int In1DiffTime = ((config[3] & 0xff) << 8) | (config[2] & 0xff);
                            strRetVal += "<div>" + Properties.Resources.inP1DiffT + ":" + In1DiffTime + "ms</div>";
                            int In2DiffTime = ((config[5] & 0xff) << 8) | (config[4] & 0xff);
                            strRetVal += "<div>" + Properties.Resources.inP2DiffT + ":" + In2DiffTime + "ms</div>";
                            int InSynTime = ((config[7] & 0xff) << 8) | (config[6] & 0xff);
                            strRetVal += "<div>" + Properties.Resources.inPSyncT + ":" + InSynTime + "ms</div>";
                            strRetVal += "<div>" + Properties.Resources.outNum + ":" + config[8] + "</div>";
                            switch (config[9])
                            {
                                case 0:
                                    strRetVal += "<div>" + Properties.Resources.faultJalrato + ":" + Properties.Resources.disable + "</div>";
                                    break;
                                case 1:
                                    strRetVal += "<div>" + Properties.Resources.faultJalrato + ":" + Properties.Resources.enable + "</div>";
                                    break;
                            }

                        }
                        break;
                    case "二进制编码器":
                    case "Binary encoder":
                        // Two bytes: encoder mode 0 to 2 and a fault signal flag where 1 shows
                        // enabled and 0 disabled. The input count is listed first.
                        if (config.Length == 2)
                        {
                            string mode = "";
                            mode+= "<div>" + Properties.Resources.input + ":" + inputParsCout + "</div>";

                            if (config[0] == 0)
                            {
                                mode += "<div>" + Properties.Resources.encoderMode + ":" + Properties.Resources.TakeN_1 + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                mode += "<div>" + Properties.Resources.encoderMode + ":" + Properties.Resources.highestBitFirst + "</div>";
                            }
                            else if (config[0] == 2)
                            {
                                mode += "<div>" + Properties.Resources.encoderMode + ":" + Properties.Resources.input1Priority + "</div>";
                            }

                            if (config[1] == 1)
                            {
                                mode += "<div>" + Properties.Resources.faultSignal + ":" + Properties.Resources.enable + "</div>";
                            }
                            else if (config[1] == 0)
                            {
                                mode += "<div>" + Properties.Resources.faultSignal + ":" + Properties.Resources.disable + "</div>";
                            }
                            strRetVal += mode;
                        }
                        break;
                    case "二进制解码器":
                    case "Binary decoder":
                        // Three bytes: mode 0 or 1, an input negation flag, and a range selector
                        // where each step moves the range by 8, so 2 shows 16-23.
                        if (config.Length == 3)
                        {
                            string mode = "";
                            mode += "<div>" + Properties.Resources.input + ":" + inputParsCout + "</div>";

                            if (config[0] == 0)
                            {
                                mode += "<div>" + Properties.Resources.encoderMode + ":" + Properties.Resources.TakeN_1 + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                mode += "<div>" + Properties.Resources.encoderMode + ":" + Properties.Resources.highestBitFirst + "</div>";
                            }

                            if (config[1] == 1)
                            {
                                mode += "<div>" + Properties.Resources.input + "：" + Properties.Resources.negation + "</div>";
                            }
                            else if (config[1] == 0)
                            {
                                mode += "<div>" + Properties.Resources.input + "：" + Properties.Resources.negationno + "</div>";
                            }

                            if (config[2] == 0)
                            {
                                mode += "<div>" + Properties.Resources.valueRange + "：0-7</div>";
                            }
                            else if (config[2] == 1)
                            {
                                mode += "<div>" + Properties.Resources.valueRange + "：8-15</div>";
                            }
                            else if (config[2] == 2)
                            {
                                mode += "<div>" + Properties.Resources.valueRange + "：16-23</div>";
                            }
                            else if (config[2] == 3)
                            {
                                mode += "<div>" + Properties.Resources.valueRange + "：24-31</div>";
                            }
                            strRetVal += mode;
                        }
                        break;
                    case "RS触发器":
                    case "RS trigger":
                        // One byte with a nibble per input: 0 negates neither, 15 (low nibble set)
                        // negates R, 240 (high nibble set) negates S, and any other value negates
                        // both. The R part is followed directly by the S part.
                        if (config.Length == 1)
                        {
                            string mode = "";
                            mode += "R:";
                            string mode1 = "S:";
                            if (config[0] == 0)
                            {
                                mode += "<div>" + Properties.Resources.negationno + "</div>";
                                mode1 += "<div>" + Properties.Resources.negationno + "</div>";
                            }
                            else if (config[0] == 15)
                            {
                                mode += "<div>" + Properties.Resources.negation + "</div>";
                                mode1 += "<div>" + Properties.Resources.negationno + "</div>";
                            }
                            else if (config[0] == 240)
                            {
                                mode += "<div>" + Properties.Resources.negationno + "</div>";
                                mode1 += "<div>" + Properties.Resources.negation + "</div>";
                            }
                            else
                            {
                                mode += "<div>" + Properties.Resources.negation + "</div>";
                                mode1 += "<div>" + Properties.Resources.negation + "</div>";
                            }
                            mode+= mode1;
                            strRetVal += mode;
                        }
                        break;
                    case "延时器":
                    case "Delayer":
                        // Four bytes holding two delays in ms, each low byte first: on-to-off at
                        // 0-1, off-to-on at 2-3.
                        if (config.Length == 4)
                        {
                            // The (byte) casts leave the values unchanged; [0x2C, 0x01] gives 300
                            // ms.
                            int first = (byte)config[0] + ((byte)config[1] << 8);
                            strRetVal += "<div>" + Properties.Resources.on_off_delay + first + "ms</div>";
                            first = (byte)config[2] + ((byte)config[3] << 8);
                            strRetVal += "<div>" + Properties.Resources.off_on_delay + first + "ms</div>";
                        }
                        break;
                    case "复位":
                    case "Reset":
                        // Five bytes: a minimum reset pulse at 0-1, a maximum duration at 2-3 and
                        // a fault flag at 4 where 0 shows unable and 1 enable.
                        if (config.Length == 5)
                        {
                            int first = (byte)config[0] + ((byte)config[1] << 8);
                            strRetVal += "<div>" + Properties.Resources.min_rest_pulse + first + "ms</div>";
                            first = (byte)config[2] + ((byte)config[3] << 8);
                            strRetVal += "<div>" + Properties.Resources.max_effe_dur + first + "ms</div>";

                            // The fault text is appended without a div of its own, after the two
                            // time lines.
                            strRetVal += Properties.Resources.faultSignal + ":";
                            if (config[4] == 0)
                            {
                                strRetVal += Properties.Resources.unable;
                            }
                            else if (config[4] == 1)
                            {
                                strRetVal += Properties.Resources.enable;
                            }
                        }
                        break;
                    case "光幕监控":
                    case "LC monitoring":
                        // Five bytes: two times in ms at 0-1 and 2-3 and a fault signal flag at 4.
                        if (config.Length == 5)
                        {
                            int first = (byte)config[0] + ((byte)config[1] << 8);
                            strRetVal += "<div>" + Properties.Resources.dual__difference + first + "ms</div>";
                            first = (byte)config[2] + ((byte)config[3] << 8);
                            strRetVal += "<div>" + Properties.Resources.min_off + first + "ms</div>";
                            switch (config[4])
                            {
                                case 0:
                                    strRetVal += "<div>" + Properties.Resources.faultSignal + ":" + Properties.Resources.disable + "</div>";
                                    break;
                                case 1:
                                    strRetVal += "<div>" + Properties.Resources.faultSignal + ":" + Properties.Resources.enable + "</div>";
                                    break;
                            }
                        }
                        break;
                    case "IIIC监控":
                    case "IIIC monitoring":
                        // Five bytes: the times for inputs 1-2 and 3-4 in ms and a fault signal
                        // flag at 4.
                        if (config.Length == 5)
                        {
                            int first = (((byte)config[1])<<8) | (byte)config[0];
                            strRetVal += "<div>" + Properties.Resources.in12_dual__difference + first + "ms</div>";
                            first = (((byte)config[3]) << 8) | (byte)config[2];
                            strRetVal += "<div>" + Properties.Resources.in34_dual__difference + first + "ms</div>";
                            switch (config[4])
                            {
                                case 0:
                                    strRetVal += "<div>" + Properties.Resources.faultSignal + ":" + Properties.Resources.disable + "</div>";
                                    break;
                                case 1:
                                    strRetVal += "<div>" + Properties.Resources.faultSignal + ":" + Properties.Resources.enable + "</div>";
                                    break;
                            }
                        }
                        break;
                    case "IIIA监控":
                    case "IIIA monitoring":
                        // One byte: the fault signal flag, 0 disabled and 1 enabled.
                        if (config.Length == 1)
                        {
                            switch (config[0])
                            {
                                case 0:
                                    strRetVal += "<div>" + Properties.Resources.faultSignal + ":" + Properties.Resources.disable + "</div>";
                                    break;
                                case 1:
                                    strRetVal += "<div>" + Properties.Resources.faultSignal + ":" + Properties.Resources.enable + "</div>";
                                    break;
                            }
                        }
                        break;
                    case "模式选择":
                    case "Mode selection":
                        // Five bytes: the input count at 0, a reset flag at 1, a time in ms at 2-3
                        // and a fault flag at 4, with 0 meaning unable and 1 enable for both
                        // flags.
                        if (config.Length == 5)
                        {
                            strRetVal += "<div>" + Properties.Resources.in_number + config[0] + "</div>";
                            strRetVal += "<div>" + Properties.Resources.reset + ":";
                            if (config[1] == 0)
                            {
                                strRetVal += Properties.Resources.unable + "</div>";
                            }
                            else if (config[1] == 1)
                            {
                                strRetVal += Properties.Resources.enable + "</div>";
                            }
                            int first = (((byte)config[3]) << 8) | (byte)config[2];
                            strRetVal += "<div>" + Properties.Resources.difference_time + first + "ms</div>";

                            strRetVal += Properties.Resources.faultSignal + ":";
                            if (config[4] == 0)
                            {
                                strRetVal += Properties.Resources.unable;
                            }
                            else if (config[4] == 1)
                            {
                                strRetVal += Properties.Resources.enable;
                            }
                        }
                        break;
                    case "容错式双通道分析":
                    case "Tolerant dual-channel evaluation":
                        // Thirteen bytes. Bytes 0 and 1 are tested only against zero, so any
                        // nonzero value picks the second text, while bytes 4, 5, 8, 11 and 12
                        // treat anything but 1 as disabled. The value at bytes 2-3 is shown in
                        // seconds and the other times in ms.
                        if (config.Length == 13)
                        {
                            string operations = "";
                            if (config[0] == 0)
                            {
                                operations += "<div>" + Properties.Resources.inputMode + ":" + Properties.Resources.equa + "</div>";
                            }
                            else
                            {
                                operations += "<div>" + Properties.Resources.inputMode + ":" + Properties.Resources.anti + "</div>";

                            }
                            if (config[1] == 0)
                            {
                                operations += "<div>" + Properties.Resources.evaluateMode + ":" + Properties.Resources.double_channel + "</div>";
                            }
                            else
                            {
                                operations += "<div>" + Properties.Resources.evaluateMode + ":" + Properties.Resources.andMode + "</div>";
                            }

                            int first = (((byte)config[3]) << 8) | (byte)config[2];
                            operations += "<div>" + Properties.Resources.andModeMaxTime + ":" + first + "s</div>";

                            if (config[4] == 1)
                            {
                                operations += "<div>" + Properties.Resources.onDetlaTime + ":" + Properties.Resources.enable + "</div>";
                            }
                            else
                            {
                                operations += "<div>" + Properties.Resources.onDetlaTime + ":" + Properties.Resources.disable + "</div>";
                            }
                            if (config[5] == 1)
                            {
                                operations += "<div>" + Properties.Resources.offDeltaTime + ":" + Properties.Resources.enable + "</div>";
                            }
                            else
                            {
                                operations += "<div>" + Properties.Resources.offDeltaTime + ":" + Properties.Resources.disable + "</div>";
                            }
                            // The time at bytes 6-7 is listed only when either flag at byte 4 or 5
                            // is nonzero.
                            if (config[4] != 0 || config[5] != 0)
                            {
                                first = (((byte)config[7]) << 8) | (byte)config[6];
                                operations += "<div>" + Properties.Resources.difference_time + first + "ms</div>";
                            }

                            // The off-delay time at bytes 9-10 is listed only when the off-delay
                            // flag is 1.
                            if (config[8] == 1)
                            {
                                operations += "<div>" + Properties.Resources.offDelay + ":" + Properties.Resources.enable + "</div>";
                                first = (((byte)config[10]) << 8) | (byte)config[9];
                                operations += "<div>" + Properties.Resources.offDelayTime + ":" + first + "ms</div>";
                            }
                            else
                            {
                                operations += "<div>" + Properties.Resources.offDelay + ":" + Properties.Resources.disable + "</div>";
                            }
                           
                            if (config[11] == 1)
                            {
                                operations += "<div>" + Properties.Resources.inStatus + ":" + Properties.Resources.enable + "</div>";
                            }
                            else
                            {
                                operations += "<div>" + Properties.Resources.inStatus + ":" + Properties.Resources.disable + "</div>";
                            }

                            if (config[12] == 1)
                            {
                                operations += "<div>" + Properties.Resources.faultSignal + ":" + Properties.Resources.enable + "</div>";
                            }
                            else
                            {
                                operations += "<div>" + Properties.Resources.faultSignal + ":" + Properties.Resources.disable + "</div>";
                            }
                            strRetVal += operations;
                        }

                        break;
                    case "顺序屏蔽":
                    case "Sequent muting":
                        // Thirteen bytes: direction at byte 10, start and end conditions at bytes
                        // 1 and 2, a code at byte 3 for 0, 200, 500 or 1000 ms, total time at 4-5,
                        // sensor interval at 8-9, an override code at 11 for 100 or 350 ms and
                        // flag bits in byte 12.
                        if (config.Length == 13)
                        {
                            strRetVal += "<div>" + Properties.Resources.sequential_detection;
                            switch (config[10])
                            {
                                case 0:
                                    strRetVal += Properties.Resources.forbidden + "</div>";
                                    break;
                                case 1:
                                    strRetVal += Properties.Resources.forward_direction + "</div>";
                                    break;
                                case 2:
                                    strRetVal += Properties.Resources.direction_backward + "</div>";
                                    break;
                            }

                            strRetVal += "<div>" + Properties.Resources.mask_start;
                            if (config[1] == 0)
                            {
                                strRetVal += Properties.Resources.signals_clear + "</div>";
                            }
                            else if (config[1] == 1)
                            {
                                strRetVal += Properties.Resources.last_one_cleared + "</div>";
                            }

                            strRetVal += "<div>" + Properties.Resources.end_condition;
                            if (config[2] == 0)
                            {
                                strRetVal += Properties.Resources.accord_sensor + "</div>";
                            }
                            else if (config[2] == 1)
                            {
                                strRetVal += Properties.Resources.accord_ESPE + "</div>";
                            }

                            strRetVal += "<div>" + Properties.Resources.ESPE_security;
                            switch (config[3])
                            {
                                case 0:
                                    strRetVal += "0ms</div>";
                                    break;
                                case 1:
                                    strRetVal += "200ms</div>";
                                    break;
                                case 2:
                                    strRetVal += "500ms</div>";
                                    break;
                                case 3:
                                    strRetVal += "1000ms</div>";
                                    break;
                            }

                            // The raw total time counts half seconds: 121 shows as 60.5 s, and
                            // double.ToString formats it with the current culture's decimal
                            // separator.
                            int last = ((config[5] & 0xff) << 8) | (config[4] & 0xff);
                            strRetVal += "<div>" + Properties.Resources.total_time + (last/2.0).ToString() + "s</div>";
                            int first = (((byte)config[9]) << 8) | (byte)config[8];
                            strRetVal += "<div>" + Properties.Resources.sensor_interval + first + "ms</div>";


                            strRetVal += "<div>" + Properties.Resources.overried;
                            if (config[11] == 0)
                            {
                                strRetVal += "100ms</div>";
                            }
                            else if (config[11] == 1)
                            {
                                strRetVal += "350ms</div>";
                            }
                            strRetVal += "<div>" + Properties.Resources.overried_in;
                            int holder;
                            // Bits 1, 2 and 3 of byte 12 are the override input, conveyor signal
                            // and c1 input flags, each shown through GetEnableOrNotString.
                            holder=(config[12] >> 1) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);
                            strRetVal += "<div>" + Properties.Resources.conveyor_signal;
                            holder = (config[12] >> 2) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);

                            strRetVal += "<div>" + Properties.Resources.c1_in;
                            holder = (config[12] >> 3) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);
                        }
                        break;
                    case "平行屏蔽":
                    case "Parallel muting":
                        // Same offsets as Sequent muting except that the direction sits at byte 0
                        // and bytes 6-7 add a synchronous monitoring time.
                        if (config.Length == 13)
                        {
                            strRetVal += "<div>" + Properties.Resources.direction_detection;
                            switch (config[0])
                            {
                                case 0:
                                    strRetVal += Properties.Resources.forbidden + "</div>";
                                    break;
                                case 1:
                                    strRetVal += Properties.Resources.enable_forward + "</div>";
                                    break;
                                case 2:
                                    strRetVal += Properties.Resources.enable_back + "</div>";
                                    break;
                            }

                            strRetVal += "<div>" + Properties.Resources.mask_start;
                            if (config[1] == 0)
                            {
                                strRetVal += Properties.Resources.signals_clear + "</div>";
                            }
                            else if (config[1] == 1)
                            {
                                strRetVal += Properties.Resources.last_pair_clear + "</div>";
                            }

                            strRetVal += "<div>" + Properties.Resources.end_condition;
                            if (config[2] == 0)
                            {
                                strRetVal += Properties.Resources.accord_sensor + "</div>";
                            }
                            else if (config[2] == 1)
                            {
                                strRetVal += Properties.Resources.accord_ESPE + "</div>";
                            }

                            strRetVal += "<div>" + Properties.Resources.ESPE_security;
                            switch (config[3])
                            {
                                case 0:
                                    strRetVal += "0ms</div>";
                                    break;
                                case 1:
                                    strRetVal += "200ms</div>";
                                    break;
                                case 2:
                                    strRetVal += "500ms</div>";
                                    break;
                                case 3:
                                    strRetVal += "1000ms</div>";
                                    break;
                            }

                            // Half-second units again: raw 10 shows 5 s.
                            int last= (((byte)config[5]) << 8) | (byte)config[4];
                            strRetVal += "<div>" + Properties.Resources.total_time + (last / 2.0).ToString() + "s</div>";
                            int first = (((byte)config[7]) << 8) | (byte)config[6];
                            strRetVal += "<div>" + Properties.Resources.synchronous_monitoring + first + "ms</div>";
                            int second = (((byte)config[9]) << 8) | (byte)config[8];
                            strRetVal += "<div>" + Properties.Resources.sensor_interval + second + "ms</div>";

                            strRetVal += "<div>" + Properties.Resources.overried;
                            if (config[11] == 0)
                            {
                                strRetVal += "100ms</div>";
                            }
                            else if (config[11] == 1)
                            {
                                strRetVal += "350ms</div>";
                            }
                            strRetVal += "<div>" + Properties.Resources.overried_in;
                            int holder;
                            holder = (config[12] >> 1) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);
                            strRetVal += "<div>" + Properties.Resources.conveyor_signal;
                            holder = (config[12] >> 2) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);

                            strRetVal += "<div>" + Properties.Resources.c1_in;
                            holder = (config[12] >> 3) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);
                        }
                        break;
                    case "交叉屏蔽":
                    case "Cross muting":
                        // Same offsets as Parallel muting, without the direction and start
                        // condition lines.
                        if (config.Length == 13)
                        {

                            strRetVal += "<div>" + Properties.Resources.end_condition;
                            if (config[2] == 0)
                            {
                                strRetVal += Properties.Resources.accord_sensor + "</div>";
                            }
                            else if (config[2] == 1)
                            {
                                strRetVal += Properties.Resources.accord_ESPE + "</div>";
                            }

                            strRetVal += "<div>" + Properties.Resources.ESPE_security;
                            switch (config[3])
                            {
                                case 0:
                                    strRetVal += "0ms</div>";
                                    break;
                                case 1:
                                    strRetVal += "200ms</div>";
                                    break;
                                case 2:
                                    strRetVal += "500ms</div>";
                                    break;
                                case 3:
                                    strRetVal += "1000ms</div>";
                                    break;
                            }

                            int last = ((config[5] & 0xff) << 8) | (config[4] & 0xff);
                            strRetVal += "<div>" + Properties.Resources.total_time + (last / 2.0).ToString() + "s</div>";
                            int first = (((byte)config[7]) << 8) | (byte)config[6];
                            strRetVal += "<div>" + Properties.Resources.synchronous_monitoring + first + "ms</div>";
                            int second = (((byte)config[9]) << 8) | (byte)config[8];
                            strRetVal += "<div>" + Properties.Resources.sensor_interval + second + "ms</div>";


                            strRetVal += "<div>" + Properties.Resources.overried;
                            if (config[11] == 0)
                            {
                                strRetVal += "100ms</div>";
                            }
                            else if (config[11] == 1)
                            {
                                strRetVal += "350ms</div>";
                            }
                            strRetVal += "<div>" + Properties.Resources.overried_in;
                            int holder;
                            holder = (config[12] >> 1) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);
                            strRetVal += "<div>" + Properties.Resources.conveyor_signal;
                            holder = (config[12] >> 2) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);

                            strRetVal += "<div>" + Properties.Resources.c1_in;
                            holder = (config[12] >> 3) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);
                        }
                        break;
                    case "L型屏蔽":
                    case "L muting":
                        // Same offsets again, starting at the ESPE code at byte 3, with no
                        // direction, start or end condition lines.
                        if (config.Length == 13)
                        {
                            strRetVal += "<div>" + Properties.Resources.ESPE_security;
                            switch (config[3])
                            {
                                case 0:
                                    strRetVal += "0ms</div>";
                                    break;
                                case 1:
                                    strRetVal += "200ms</div>";
                                    break;
                                case 2:
                                    strRetVal += "500ms</div>";
                                    break;
                                case 3:
                                    strRetVal += "1000ms</div>";
                                    break;
                            }

                            int last = ((config[5] & 0xff) << 8) | (config[4] & 0xff);
                            strRetVal += "<div>" + Properties.Resources.total_time + (last / 2.0).ToString() + "s</div>";
                            int first = (((byte)config[7]) << 8) | (byte)config[6];
                            strRetVal += "<div>" + Properties.Resources.synchronous_monitoring + first + "ms</div>";
                            int second = (((byte)config[9]) << 8) | (byte)config[8];
                            strRetVal += "<div>" + Properties.Resources.sensor_interval + second + "ms</div>";


                            strRetVal += "<div>" + Properties.Resources.overried;
                            if (config[11] == 0)
                            {
                                strRetVal += "100ms</div>";
                            }
                            else if (config[11] == 1)
                            {
                                strRetVal += "350ms</div>";
                            }
                            strRetVal += "<div>" + Properties.Resources.overried_in;
                            int holder;
                            holder = (config[12] >> 1) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);
                            strRetVal += "<div>" + Properties.Resources.conveyor_signal;
                            holder = (config[12] >> 2) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);

                            strRetVal += "<div>" + Properties.Resources.c1_in;
                            holder = (config[12] >> 3) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);
                        }
                        break;
                    case "位置检测屏蔽":
                    case "Position detection muting":
                        // Fifteen bytes mixing 16-bit and 32-bit fields: a time at 0-1, total
                        // shielding time at 2-5, six flag bits in byte 6, total override time at
                        // 7-10, a filter time at 11-12 and five flag bits in byte 13.
                        if (config.Length == 15)
                        {
                            int first = (((byte)config[1]) << 8) | (byte)config[0];
                            strRetVal += "<div>" + Properties.Resources.synchronization_time + first + "ms</div>";
                            byte[] t1 = new byte[4];
                            // The 32-bit values are copied into a 4-byte buffer and read low byte
                            // first by bytesToInt.
                            Array.Copy(config, 2, t1, 0, 4);
                            first = bytesToInt(t1, 0);
                            strRetVal += "<div>" + Properties.Resources.total_shielding_time + first + "ms</div>";

                            strRetVal += "<div>" + Properties.Resources.synchronization_time_no_limit;
                            int holder1;
                            // Byte 6 is read bit by bit, bits 0 to 5 in turn, each as 0 forbidden
                            // or 1 enable.
                            holder1 = (config[6] >> 0) & 1;
                            strRetVal += GetEnableOrNotString(holder1, true);
                            strRetVal += "<div>" + Properties.Resources.shielding_enable_input;
                            holder1 = (config[6] >> 1) & 1;
                            strRetVal += GetEnableOrNotString(holder1, true);
                            strRetVal += "<div>" + Properties.Resources.shield_sensor_input_on;
                            holder1 = (config[6] >> 2) & 1;
                            strRetVal += GetEnableOrNotString(holder1, true);
                            strRetVal += "<div>" + Properties.Resources.allow_shielding;
                            holder1 = (config[6] >> 3) & 1;
                            strRetVal += GetEnableOrNotString(holder1, true);
                            strRetVal += "<div>" + Properties.Resources.total_time_no_limit;
                            holder1 = (config[6] >> 4) & 1;
                            strRetVal += GetEnableOrNotString(holder1, true);
                            strRetVal += "<div>" + Properties.Resources.override_input;
                            holder1 = (config[6] >> 5) & 1;
                            strRetVal += GetEnableOrNotString(holder1, true);

                            byte[] t = new byte[4];
                            Array.Copy(config, 7, t, 0, 4);
                            first = bytesToInt(t, 0);
                            strRetVal += "<div>" + Properties.Resources.total_override_time + first + "ms</div>";
                            first = (((byte)config[12]) << 8) | (byte)config[11];
                            strRetVal += "<div>" + Properties.Resources.signal_filtering + first + "ms</div>";

                            strRetVal += "<div>" + Properties.Resources.activation_status_of_shielding;
                            int holder;
                            // Byte 13 holds five more flags, bits 0 to 4.
                            holder = (config[13] >> 0) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);
                            strRetVal += "<div>" + Properties.Resources.Isolate_fault;
                            holder = (config[13] >> 1) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);
                            strRetVal += "<div>" + Properties.Resources.supervisory_control_state;
                            holder = (config[13] >> 2) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);

                            strRetVal += "<div>" + Properties.Resources.override_request;
                            holder = (config[13] >> 3) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);
                            strRetVal += "<div>" + Properties.Resources.timeout_mode;
                            holder = (config[13] >> 4) & 1;
                            strRetVal += GetEnableOrNotString(holder, true);
                        }
                        break;
                    case "急停":
                    case "E-Stop":
                        // Four bytes: channel mode 0 to 2 at byte 0, a time in ms at 1-2 and a
                        // fault signal flag at 3.
                        if (config.Length == 4)
                        {
                            strRetVal += "<div>" + Properties.Resources.in_channel;
                            switch (config[0])
                            {
                                case 0:
                                    strRetVal += Properties.Resources.single_channel + "</div>";
                                    break;
                                case 1:
                                    strRetVal += Properties.Resources.two_channel_equi + "</div>";
                                    break;
                                case 2:
                                    strRetVal += Properties.Resources.two_channel_inequi + "</div>";
                                    break;
                            }
                            int first = (((byte)config[2]) << 8) | (byte)config[1];
                            strRetVal += "<div>" + Properties.Resources.in_diff_time + first + "ms</div>";
                            switch (config[3])
                            {
                                case 0:
                                    strRetVal += "<div>" + Properties.Resources.faultSignal+":"+ Properties.Resources.disable + "</div>";
                                    break;
                                case 1:
                                    strRetVal += "<div>" + Properties.Resources.faultSignal + ":" + Properties.Resources.enable + "</div>";
                                    break;
                            }
                        }
                        break;
                    case "时钟发生器":
                    case "Clock generator":
                        // Five bytes: a stop condition where any nonzero value picks the second
                        // mode text, then the period at 1-2 and the pulse length at 3-4, printed
                        // without a unit.
                        if (config.Length == 5)
                        {
                            int first = config[0];
                            if(first==0)
                            {
                                strRetVal += "<div>" + Properties.Resources.clockStoppingCondts + Properties.Resources.stopMode0 + "</div>";
                            }
                            else
                            {
                                strRetVal += "<div>" + Properties.Resources.clockStoppingCondts + Properties.Resources.stopMode1 + "</div>";
                            }

                            first = config[1] + (config[2]<<8);
                            strRetVal += "<div>" + Properties.Resources.clockPeriod+ first.ToString() + "</div>";

                            first = config[3] + (config[4] << 8);
                            strRetVal += "<div>" + Properties.Resources.pulseLength + first.ToString() + "</div>";
                        }
                        break;
                    case "速度读取和方向判断1":
                    case "Speed acquire 1":
                        // Six bytes. Byte 0 packs two selectors: the low nibble is the shaft type,
                        // 0 rotational and 1 linear, and the high nibble picks which of two unit
                        // labels follows the resolution value at bytes 1-2. For 0x10 the shaft is
                        // rotational and the second rotational label is used. Bytes 3 and 4 are
                        // the counting direction and a forward/back flag where 0 shows the enabled
                        // text.
                        if (config.Length == 6)
                        {
                            strRetVal += "<div>" + Properties.Resources.shaft_type;
                            switch (config[0] & 0x0f)
                            {
                                case 0: strRetVal += Properties.Resources.rotational_motion + "</div>"; break;
                                case 1: strRetVal += Properties.Resources.linear_motion + "</div>"; break;
                            }

                            strRetVal += "<div>" + Properties.Resources.speed_resolution;
                            switch (config[0] & 0x0f)
                            {
                                case 0:
                                    // The high nibble of byte 0: 0 picks the first unit label, 1
                                    // the second; other values add nothing and leave the div open.
                                    switch ((config[0] >> 4) & 0x0f)
                                    {
                                        case 0:
                                            strRetVal += ((((byte)config[2]) << 8) | (byte)config[1])
                                                + Properties.Resources.pulse_RPM + "</div>"; break;
                                        case 1:
                                            strRetVal += ((((byte)config[2]) << 8) | (byte)config[1])
                                                + Properties.Resources.RPM_pulse + "</div>"; break;
                                    }
                                    break;
                                case 1:
                                    switch ((config[0] >> 4) & 0x0f)
                                    {
                                        case 0:
                                            strRetVal += ((((byte)config[2]) << 8) | (byte)config[1])
                                                + Properties.Resources.pulse_mm + "</div>"; break;
                                        case 1:
                                            strRetVal += ((((byte)config[2]) << 8) | (byte)config[1])
                                                + Properties.Resources.mm_pulse + "</div>"; break;
                                    }
                                    break;
                            }

                            strRetVal += "<div>" + Properties.Resources.counting_direction;
                            if (config[3] == 0)
                            {
                                strRetVal += Properties.Resources.normal + "</div>";
                            }
                            else if (config[3] == 1)
                            {
                                strRetVal += Properties.Resources.reverse + "</div>";
                            }

                            strRetVal += "<div>" + Properties.Resources.forward_back;
                            if (config[4] == 0)
                            {
                                strRetVal += Properties.Resources.enable1 + "</div>";
                            }
                            else if (config[4] == 1)
                            {
                                strRetVal += Properties.Resources.disability + "</div>";
                            }
                        }
                        break;
                    case "速度读取和方向判断2":
                    case "Speed acquire 2":
                        // The first five bytes match Speed acquire 1; bytes 5 to 10 add a
                        // tolerance mode, a tolerance value, a tolerance time in ms and an output
                        // selector 0 to 3.
                        if (config.Length == 12)
                        {
                            strRetVal += "<div>" + Properties.Resources.shaft_type;
                            switch (config[0] & 0x0f)
                            {
                                case 0: strRetVal += Properties.Resources.rotational_motion + "</div>"; break;
                                case 1: strRetVal += Properties.Resources.linear_motion + "</div>"; break;
                            }

                            strRetVal += "<div>" + Properties.Resources.speed_resolution;
                            switch (config[0] & 0x0f)
                            {
                                case 0:
                                    switch ((config[0] >> 4) & 0x0f)
                                    {
                                        case 0:
                                            strRetVal += ((((byte)config[2]) << 8) | (byte)config[1])
                                                + Properties.Resources.pulse_RPM + "</div>"; break;
                                        case 1:
                                            strRetVal += ((((byte)config[2]) << 8) | (byte)config[1])
                                                + Properties.Resources.RPM_pulse + "</div>"; break;
                                    }
                                    break;
                                case 1:
                                    switch ((config[0] >> 4) & 0x0f)
                                    {
                                        case 0:
                                            strRetVal += ((((byte)config[2]) << 8) | (byte)config[1])
                                                + Properties.Resources.pulse_mm + "</div>"; break;
                                        case 1:
                                            strRetVal += ((((byte)config[2]) << 8) | (byte)config[1])
                                                + Properties.Resources.mm_pulse + "</div>"; break;
                                    }
                                    break;
                            }

                            strRetVal += "<div>" + Properties.Resources.counting_direction;
                            if (config[3] == 0)
                            {
                                strRetVal += Properties.Resources.normal + "</div>";
                            }
                            else if (config[3] == 1)
                            {
                                strRetVal += Properties.Resources.reverse + "</div>";
                            }

                            strRetVal += "<div>" + Properties.Resources.forward_back;
                            if (config[4] == 0)
                            {
                                strRetVal += Properties.Resources.enable1 + "</div>";
                            }
                            else if (config[4] == 1)
                            {
                                strRetVal += Properties.Resources.disability + "</div>";
                            }

                            strRetVal += "<div>" + Properties.Resources.encoder_tolerance;
                            if (config[5] == 0)
                            {
                                strRetVal += Properties.Resources.absolute_tol + "</div>";
                            }
                            else if (config[5] == 1)
                            {
                                strRetVal += Properties.Resources.rlative_tol + "</div>";
                            }

                            int first = (((byte)config[7]) << 8) | (byte)config[6];
                            strRetVal += "<div>" + Properties.Resources.encode_tol + first.ToString() + "</div>";

                            first = (((byte)config[9]) << 8) | (byte)config[8];
                            strRetVal += "<div>" + Properties.Resources.encode_tol_time + first.ToString() + "ms</div>";

                            strRetVal += "<div>" + Properties.Resources.output_par;
                            switch (config[10])
                            {
                                case 0: strRetVal += Properties.Resources.encode1_encode2 + "</div>"; break;
                                case 1: strRetVal += Properties.Resources.encode1_encode2_high + "</div>"; break;
                                case 2: strRetVal += Properties.Resources.encode1 + "</div>"; break;
                                case 3: strRetVal += Properties.Resources.encode2 + "</div>"; break;
                            }
                        }
                        break;
                    case "角度读取与监控":
                    case "Angle acquire":
                        // Byte 0 picks absolute or relative tolerance and also the unit of the
                        // value at bytes 1-2, degrees for absolute and percent for relative; bytes
                        // 3-4 are a time in ms and byte 5 selects the output.
                        if (config.Length == 6)
                        {
                            strRetVal += "<div>" + Properties.Resources.encoder_tolerance;
                            if (config[0] == 0)
                            {
                                strRetVal += Properties.Resources.absolute_tol + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                strRetVal += Properties.Resources.rlative_tol + "</div>";
                            }

                            strRetVal += "<div>" + Properties.Resources.encode_tol;
                            if (config[0] == 0)
                            {
                                int first = (((byte)config[2]) << 8) | (byte)config[1];
                                strRetVal += first.ToString() + "°</div>";
                            }
                            else if (config[0] == 1)
                            {
                                int first = (((byte)config[2]) << 8) | (byte)config[1];
                                strRetVal += first.ToString() + "%</div>";
                            }

                            int second = (((byte)config[4]) << 8) | (byte)config[3];
                            strRetVal += "<div>" + Properties.Resources.encode_tol_time + second.ToString() + "ms</div>";

                            strRetVal += "<div>" + Properties.Resources.output_par;
                            switch (config[5])
                            {
                                case 0: strRetVal += Properties.Resources.encode1_encode2 + "</div>"; break;
                                case 1: strRetVal += Properties.Resources.encode1_encode2_high + "</div>"; break;
                                case 2: strRetVal += Properties.Resources.sensor1 + "</div>"; break;
                                case 3: strRetVal += Properties.Resources.sensor2 + "</div>"; break;
                            }
                        }
                        break;
                    case "差速测方向":
                    case "Direction measure":
                        // 33 bytes: speed tolerance mode, straight-run speed and time at 0 to 4, a
                        // turn tolerance mode at 5, then six low~high ranges of four bytes each
                        // from byte 6 to 29, three left turns then three right turns, a duration
                        // at 30-31 and an output selector 0 to 4 at 32.
                        if (config.Length == 33)
                        {
                            strRetVal += "<div>" + Properties.Resources.speed_tol;
                            if (config[0] == 0)
                            {
                                strRetVal += Properties.Resources.absolute_tol + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                strRetVal += Properties.Resources.rlative_tol + "</div>";
                            }

                            int first = (((byte)config[2]) << 8) | (byte)config[1];
                            strRetVal += "<div>" + Properties.Resources.speed_straight + first.ToString() + "</div>";

                            int second = (((byte)config[4]) << 8) | (byte)config[3];
                            strRetVal += "<div>" + Properties.Resources.time_straight + second.ToString() + "ms</div>";

                            strRetVal += "<div>" + Properties.Resources.turn_speed;
                            if (config[5] == 0)
                            {
                                strRetVal += Properties.Resources.absolute_tol + "</div>";
                            }
                            else if (config[5] == 1)
                            {
                                strRetVal += Properties.Resources.rlative_tol + "</div>";
                            }

                            // Each range prints its first two bytes as the lower bound and the
                            // next two as the upper bound; bytes 6-9 form left turn 1.
                            first = (((byte)config[7]) << 8) | (byte)config[6];
                            strRetVal += "<div>" + Properties.Resources.turn_left + " 1 "
                                + Properties.Resources.speed_range + first.ToString() + "~";
                            first = (((byte)config[9]) << 8) | (byte)config[8];
                            strRetVal += first.ToString() + "</div>";

                            first = (((byte)config[11]) << 8) | (byte)config[10];
                            strRetVal += "<div>" + Properties.Resources.turn_left + " 2 "
                                + Properties.Resources.speed_range + first.ToString() + "~";
                            first = (((byte)config[13]) << 8) | (byte)config[12];
                            strRetVal += first.ToString() + "</div>";

                            first = (((byte)config[15]) << 8) | (byte)config[14];
                            strRetVal += "<div>" + Properties.Resources.turn_left + " 3 "
                                + Properties.Resources.speed_range + first.ToString() + "~";
                            first = (((byte)config[17]) << 8) | (byte)config[16];
                            strRetVal += first.ToString() + "</div>";

                            first = (((byte)config[19]) << 8) | (byte)config[18];
                            strRetVal += "<div>" + Properties.Resources.turn_right + " 1 "
                                + Properties.Resources.speed_range + first.ToString() + "~";
                            first = (((byte)config[21]) << 8) | (byte)config[20];
                            strRetVal += first.ToString() + "</div>";

                            first = (((byte)config[23]) << 8) | (byte)config[22];
                            strRetVal += "<div>" + Properties.Resources.turn_right + " 2 "
                                + Properties.Resources.speed_range + first.ToString() + "~";
                            first = (((byte)config[25]) << 8) | (byte)config[24];
                            strRetVal += first.ToString() + "</div>";

                            first = (((byte)config[27]) << 8) | (byte)config[26];
                            strRetVal += "<div>" + Properties.Resources.turn_right + " 3 "
                                + Properties.Resources.speed_range + first.ToString() + "~";
                            first = (((byte)config[29]) << 8) | (byte)config[28];
                            strRetVal += first.ToString() + "</div>";

                            first = (((byte)config[31]) << 8) | (byte)config[30];
                            strRetVal += "<div>" + Properties.Resources.duration + first.ToString() + "ms</div>";


                            strRetVal += "<div>" + Properties.Resources.output_par;
                            switch (config[32])
                            {
                                case 0: strRetVal += Properties.Resources.Signedencode1_encode2 + "</div>"; break;
                                case 1: strRetVal += Properties.Resources.encode1_encode2_high + "</div>"; break;
                                case 2: strRetVal += Properties.Resources.encode1 + "</div>"; break;
                                case 3: strRetVal += Properties.Resources.encode2 + "</div>"; break;
                                case 4: strRetVal += Properties.Resources.Unsignedencode1_encode2 + "</div>"; break;
                            }
                        }
                        break;
                    case "差速测方向2":
                    case "Direction measure 2":
                        // Same 33-byte layout as Direction measure; only the six range labels
                        // differ, naming front and rear pairs.
                        if (config.Length == 33)
                        {
                            strRetVal += "<div>" + Properties.Resources.speed_tol;
                            if (config[0] == 0)
                            {
                                strRetVal += Properties.Resources.absolute_tol + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                strRetVal += Properties.Resources.rlative_tol + "</div>";
                            }

                            int first = (((byte)config[2]) << 8) | (byte)config[1];
                            strRetVal += "<div>" + Properties.Resources.speed_straight + first.ToString() + "</div>";

                            int second = (((byte)config[4]) << 8) | (byte)config[3];
                            strRetVal += "<div>" + Properties.Resources.time_straight + second.ToString() + "ms</div>";

                            strRetVal += "<div>" + Properties.Resources.turn_speed;
                            if (config[5] == 0)
                            {
                                strRetVal += Properties.Resources.absolute_tol + "</div>";
                            }
                            else if (config[5] == 1)
                            {
                                strRetVal += Properties.Resources.rlative_tol + "</div>";
                            }

                            first = (((byte)config[7]) << 8) | (byte)config[6];
                            strRetVal += "<div>" + Properties.Resources.front_left + " 1/" + Properties.Resources.rear_left + " 1 "
                                + Properties.Resources.speed_range + first.ToString() + "~";
                            first = (((byte)config[9]) << 8) | (byte)config[8];
                            strRetVal += first.ToString() + "</div>";

                            first = (((byte)config[11]) << 8) | (byte)config[10];
                            strRetVal += "<div>" + Properties.Resources.front_left + " 2/" + Properties.Resources.rear_left + " 2 "
                                + Properties.Resources.speed_range + first.ToString() + "~";
                            first = (((byte)config[13]) << 8) | (byte)config[12];
                            strRetVal += first.ToString() + "</div>";

                            first = (((byte)config[15]) << 8) | (byte)config[14];
                            strRetVal += "<div>" + Properties.Resources.front_left + " 3/" + Properties.Resources.rear_left + " 3 "
                                + Properties.Resources.speed_range + first.ToString() + "~";
                            first = (((byte)config[17]) << 8) | (byte)config[16];
                            strRetVal += first.ToString() + "</div>";

                            first = (((byte)config[19]) << 8) | (byte)config[18];
                            strRetVal += "<div>" + Properties.Resources.front_right + " 1/" + Properties.Resources.back_right + " 1 "
                                + Properties.Resources.speed_range + first.ToString() + "~";
                            first = (((byte)config[21]) << 8) | (byte)config[20];
                            strRetVal += first.ToString() + "</div>";

                            first = (((byte)config[23]) << 8) | (byte)config[22];
                            strRetVal += "<div>" + Properties.Resources.front_right + " 2/" + Properties.Resources.back_right + " 2 "
                                + Properties.Resources.speed_range + first.ToString() + "~";
                            first = (((byte)config[25]) << 8) | (byte)config[24];
                            strRetVal += first.ToString() + "</div>";

                            first = (((byte)config[27]) << 8) | (byte)config[26];
                            strRetVal += "<div>" + Properties.Resources.front_right + " 3/" + Properties.Resources.back_right + " 3 "
                                + Properties.Resources.speed_range + first.ToString() + "~";
                            first = (((byte)config[29]) << 8) | (byte)config[28];
                            strRetVal += first.ToString() + "</div>";

                            first = (((byte)config[31]) << 8) | (byte)config[30];
                            strRetVal += "<div>" + Properties.Resources.duration + first.ToString() + "ms</div>";


                            strRetVal += "<div>" + Properties.Resources.output_par;
                            switch (config[32])
                            {
                                case 0: strRetVal += Properties.Resources.Signedencode1_encode2 + "</div>"; break;
                                case 1: strRetVal += Properties.Resources.encode1_encode2_high + "</div>"; break;
                                case 2: strRetVal += Properties.Resources.encode1 + "</div>"; break;
                                case 3: strRetVal += Properties.Resources.encode2 + "</div>"; break;
                                case 4: strRetVal += Properties.Resources.Unsignedencode1_encode2 + "</div>"; break;
                            }
                        }
                        break;
                    case "速度监控":
                    case "Speed monitor":
                        // 62 bytes: a segment count at byte 0, four bytes per segment from byte 1,
                        // then fixed fields from byte 49: maximum speed, reset speed, reset
                        // duration, deceleration enable (0 enable, 1 forbidden), deceleration
                        // delay, deceleration limit and a 32-bit range at 58-61. Twelve segments
                        // fill bytes 1 to 48.
                        if (config.Length == 62)
                        {
                            strRetVal += "<div>" + Properties.Resources.speed_num + config[0] + "</div>";
                            // The loop runs config[0] times starting at 1, so a count of zero adds
                            // only the count line.
                            for (int i = 1; i <= config[0]; i++)
                            {
                                // Segment i spans bytes 4i-3 to 4i, and the value at 4i-1..4i is
                                // printed before the one at 4i-3..4i-2; for segment 1, bytes 3-4
                                // come first, then bytes 1-2.
                                int first = (((byte)config[i * 4]) << 8) | (byte)config[i * 4 - 1];
                                strRetVal += "<div>" + Properties.Resources.velocity_segment + i
                                    + Properties.Resources.scope + first.ToString() + "~";
                                first = (((byte)config[i * 4 - 2]) << 8) | (byte)config[i * 4 - 3];
                                strRetVal += first.ToString() + "mm/s</div>";
                            }

                            int second = (((byte)config[50]) << 8) | (byte)config[49];
                            strRetVal += "<div>" + Properties.Resources.max_speed + second.ToString() + "mm/s</div>";

                            second = (((byte)config[52]) << 8) | (byte)config[51];
                            strRetVal += "<div>" + Properties.Resources.rst_speed + second.ToString() + "mm/s</div>";

                            // The reset duration at byte 53 and the deceleration delay at 55 are
                            // single bytes, so at most 255 ms.
                            strRetVal += "<div>" + Properties.Resources.rst_dur + config[53] + "ms</div>";

                            strRetVal += "<div>" + Properties.Resources.enable_deceleration;
                            if (config[54] == 0)
                            {
                                strRetVal += Properties.Resources.enable + "</div>";
                            }
                            else if (config[54] == 1)
                            {
                                strRetVal += Properties.Resources.forbidden + "</div>";
                            }

                            strRetVal += "<div>" + Properties.Resources.deceleration_delay + config[55] + "ms</div>";

                            second = (((byte)config[57]) << 8) | (byte)config[56];
                            strRetVal += "<div>" + Properties.Resources.deceleration_limit + second.ToString() + "mm/s2</div>";

                            // The last four bytes form a 32-bit value read low byte first.
                            byte[] t1 = new byte[4];
                            Array.Copy(config, 58, t1, 0, 4);
                            second = bytesToInt(t1, 0);
                            strRetVal += "<div>" + Properties.Resources.stationry_range + second + "mm</div>";

                        }
                        break;
                    case "安全停止":
                    case "Safe stop":
                        // Six bytes: two one-byte delays in ms, a reset mode (0 auto, 1 manual), a
                        // third one-byte delay and a 16-bit deceleration limit at 4-5.
                        if (config.Length == 6)
                        {
                            strRetVal += "<div>" + Properties.Resources.contactor_delay + config[0] + "ms</div>";

                            strRetVal += "<div>" + Properties.Resources.brake_delay + config[1] + "ms</div>";

                            strRetVal += "<div>" + Properties.Resources.reset_mode;
                            if (config[2] == 0)
                            {
                                strRetVal += Properties.Resources.auto + "</div>";
                            }
                            else if (config[2] == 1)
                            {
                                strRetVal += Properties.Resources.manual_operation + "</div>";
                            }

                            strRetVal += "<div>" + Properties.Resources.deceleration_delay + config[3] + "ms</div>";

                            int second = (((byte)config[5]) << 8) | (byte)config[4];
                            strRetVal += "<div>" + Properties.Resources.deceleration_limit + second.ToString() + "mm/s2</div>";
                        }
                        break;
                    case "舵轮+接近开关测转向":
                    case "Helm steering monitor":
                        // 33 bytes: a straight angle range at 0-3, a duration at 4-5, three left
                        // and three right angle ranges of four bytes each from byte 6, a turn
                        // duration at 30-31 and a source selector at 32.
                        if (config.Length == 33)
                        {
                            int first = (((byte)config[1]) << 8) | (byte)config[0];
                            strRetVal += "<div>" + Properties.Resources.st_angle_range + first + "~";
                            first = (((byte)config[3]) << 8) | (byte)config[2];
                            strRetVal += first + "°</div>";

                            first = (((byte)config[5]) << 8) | (byte)config[4];
                            strRetVal += "<div>" + Properties.Resources.st_dur + first + "ms</div>";

                            first = (((byte)config[7]) << 8) | (byte)config[6];
                            strRetVal += "<div>1" + Properties.Resources.left_range + first + "~";
                            first = (((byte)config[9]) << 8) | (byte)config[8];
                            strRetVal += first + "°</div>";

                            first = (((byte)config[11]) << 8) | (byte)config[10];
                            strRetVal += "<div>2" + Properties.Resources.left_range + first + "~";
                            first = (((byte)config[13]) << 8) | (byte)config[12];
                            strRetVal += first + "°</div>";

                            first = (((byte)config[15]) << 8) | (byte)config[14];
                            strRetVal += "<div>3" + Properties.Resources.left_range + first + "~";
                            first = (((byte)config[17]) << 8) | (byte)config[16];
                            strRetVal += first + "°</div>";

                            first = (((byte)config[19]) << 8) | (byte)config[18];
                            strRetVal += "<div>1" + Properties.Resources.right_range + first + "~";
                            first = (((byte)config[21]) << 8) | (byte)config[20];
                            strRetVal += first + "°</div>";

                            first = (((byte)config[23]) << 8) | (byte)config[22];
                            strRetVal += "<div>2" + Properties.Resources.right_range + first + "~";
                            first = (((byte)config[25]) << 8) | (byte)config[24];
                            strRetVal += first + "°</div>";

                            first = (((byte)config[27]) << 8) | (byte)config[26];
                            strRetVal += "<div>3" + Properties.Resources.right_range + first + "~";
                            first = (((byte)config[29]) << 8) | (byte)config[28];
                            strRetVal += first + "°</div>";

                            first = (((byte)config[31]) << 8) | (byte)config[30];
                            strRetVal += "<div>" + Properties.Resources.turn_durn + first + "ms</div>";

                            // The selector text is appended without a div of its own.
                            if (config[32] == 0)
                            {
                                strRetVal += Properties.Resources.pro_switch;
                            }
                            else if (config[32] == 1)
                            {
                                strRetVal += Properties.Resources.angle_encoder;
                            }
                        }
                        break;
                    case "雷达输出检测":
                    case "Lidar output detect":
                        // Five bytes: a mode at byte 0, cast to DZSCfgWayType and turned into text
                        // that closes its own div, then two times in ms at 1-2 and 3-4.
                        if (config.Length == 5)
                        {
                            strRetVal += "<div>" + Properties.Resources.defense_mode;
                            strRetVal += GetDZSCfgWayString((DZSCfgWayType)config[0]);
                            int first = (((byte)config[2]) << 8) | (byte)config[1];
                            strRetVal += "<div>" + Properties.Resources.ossd1_diff + first + "ms</div>";
                            first = (((byte)config[4]) << 8) | (byte)config[3];
                            strRetVal += "<div>" + Properties.Resources.ossd2_diff + first + "ms</div>";
                        }
                        break;
                    case "EDM":
                        // Three bytes: a delay in ms at 0-1 and a fault signal flag at 2; only one
                        // case label matches this template.
                        if (config.Length == 3)
                        {
                            int first = (((byte)config[1]) << 8) | (byte)config[0];
                            strRetVal += "<div>" + Properties.Resources.feedbackdelay + first + "ms</div>";
                            switch (config[2])
                            {
                                case 0:
                                    strRetVal += "<div>" + Properties.Resources.faultSignal + ":" + Properties.Resources.disable + "</div>";
                                    break;
                                case 1:
                                    strRetVal += "<div>" + Properties.Resources.faultSignal + ":" + Properties.Resources.enable + "</div>";
                                    break;
                            }
                        }
                        break;
                    case "边沿检测":
                    case "Edge detection":
                        // One byte: 0, 1 or 2 each pick an edge type text; other values add
                        // nothing.
                        if (config.Length == 1)
                        {
                            switch (config[0])
                            {
                                case 0:
                                    strRetVal += "<div>" + Properties.Resources.edgeType + Properties.Resources.edgeRise + "</div>";
                                    break;
                                case 1:
                                    strRetVal += "<div>" + Properties.Resources.edgeType + Properties.Resources.edgefall + "</div>";
                                    break;
                                case 2:
                                    strRetVal += "<div>" + Properties.Resources.edgeType + Properties.Resources.edgeRF+ "</div>";
                                    break;
                            }
                        }
                        break;
                    case "事件计数器（向上）":
                    case "Event counter(up)":
                        // Five bytes: reset mode (0 auto, 1 manual), an overflow value at 1-2 and
                        // a time at 3-4 that is appended without a div.
                        if (config.Length == 5)
                        {
                            strRetVal += "<div>" + Properties.Resources.reset0;
                            if (config[0] == 0)
                            {
                                strRetVal += Properties.Resources.auto + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                strRetVal += Properties.Resources.manual_operation + "</div>";
                            }
                            int second = (((byte)config[2]) << 8) | (byte)config[1];
                            strRetVal += "<div>" + Properties.Resources.overflow_value + second + "</div>";
                            strRetVal += Properties.Resources.reset0plusetime
                                + ((((byte)config[4]) << 8) | (byte)config[3]) + "ms";
                        }
                        break;
                    case "事件计数器（向下）":
                    case "Event counter(down)":
                        // Five bytes: initial value mode (0 auto, 1 manual), the initial value at
                        // 1-2 and a time at 3-4 appended without a div.
                        if (config.Length == 5)
                        {
                            strRetVal += "<div>" + Properties.Resources.setinitial;
                            if (config[0] == 0)
                            {
                                strRetVal += Properties.Resources.auto + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                strRetVal += Properties.Resources.manual_operation + "</div>";
                            }
                            int second = (((byte)config[2]) << 8) | (byte)config[1];
                            strRetVal += "<div>" + Properties.Resources.initial_value + second + "</div>";
                            strRetVal += Properties.Resources.setinitialplusetime
                                + ((((byte)config[4]) << 8) | (byte)config[3]) + "ms";
                        }
                        break;
                    case "事件计数器（向上&向下）":
                    case "Event counter(up&down)":
                        // Ten bytes covering both counters: two modes at 0 and 1, overflow and
                        // initial values at 2-3 and 4-5, then the two times at 6-7 and 8-9, the
                        // last again without a div.
                        if (config.Length == 10)
                        {
                            strRetVal += "<div>" + Properties.Resources.reset0;
                            if (config[0] == 0)
                            {
                                strRetVal += Properties.Resources.auto + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                strRetVal += Properties.Resources.manual_operation + "</div>";
                            }

                            strRetVal += "<div>" + Properties.Resources.setinitial;
                            if (config[1] == 0)
                            {
                                strRetVal += Properties.Resources.auto + "</div>";
                            }
                            else if (config[1] == 1)
                            {
                                strRetVal += Properties.Resources.manual_operation + "</div>";
                            }
                            int second = (((byte)config[3]) << 8) | (byte)config[2];
                            strRetVal += "<div>" + Properties.Resources.overflow_value + second + "</div>";
                            second = (((byte)config[5]) << 8) | (byte)config[4];
                            strRetVal += "<div>" + Properties.Resources.initial_value + second + "</div>";
                            second = (((byte)config[7]) << 8) | (byte)config[6];
                            strRetVal += "<div>" + Properties.Resources.reset0plusetime + second + "ms</div>";
                            strRetVal += Properties.Resources.setinitialplusetime
                                + ((((byte)config[9]) << 8) | (byte)config[8]) + "ms";
                        }
                        break;
                    case "速度比较":
                    case "Speed comparison":
                        // Eleven bytes, of which bytes 0 to 4 are read: tolerance mode, tolerance
                        // value (with % when relative) and a time in ms.
                        if (config.Length == 11)
                        {
                            strRetVal += "<div>" + Properties.Resources.encoder_tolerance;
                            if (config[0] == 0)
                            {
                                strRetVal += Properties.Resources.absolute_tol + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                strRetVal += Properties.Resources.rlative_tol + " </div> ";
                            }
                            strRetVal += "<div>" + Properties.Resources.encode_tol;
                            if (config[0] == 0)
                            {
                                int second = (((byte)config[2]) << 8) | (byte)config[1];
                                strRetVal += second.ToString() + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                int second = (((byte)config[2]) << 8) | (byte)config[1];
                                strRetVal += second.ToString() + "%</div>";
                            }
                            int first= (((byte)config[4]) << 8) | (byte)config[3];
                            strRetVal += "<div>" + Properties.Resources.encode_tol_time + first.ToString() + "ms</div>";
                        }
                        break;
                }
                // The closing quote pairs with the opening one, so an unmatched template yields a
                // quoted empty string.
                strRetVal += @"""";
            }
            return strRetVal;
        }

        /// <summary>
        /// Describes a lidarZoneSwitch block. Any other template gives a quoted empty string. With
        /// bHtml false the result is an empty string without quotes. conditionBits is byte 8 of the
        /// first section, whose header alone holds the user condition enable bits.
        /// </summary>
        public string ToJson_Attributes_RDZ(bool bHtml, int nOrderNumInFbs, string sFbTmpltName, byte conditionBits)
        {
            // The first config word, low byte first, selects the layout: 0 is the first section
            // with an 11-byte header, any other value a later section with a 4-byte header.
            // Entries of 11 bytes follow the header, so config length must be the header size plus
            // a multiple of 11 or the last entry reads past the end.
            if (sFbTmpltName != Properties.Resources.lidarZoneSwitch)
           
                return @"""""";
            string strRetVal = "";
            if (bHtml)
            {
                string sInZone = "";
                string sSection = "";
                //工况
                int nWork = (((byte)config[1]) << 8) | (byte)config[0];
                if(nWork==0)
                {
                    strRetVal += "<div>" + Properties.Resources.defense_mode;
                    strRetVal += GetDZSCfgWayString((DZSCfgWayType)config[2]);
                    // Byte 2 is the defense mode, whose text closes its own div, and bytes 3-4 the
                    // total number of defense sections.
                    strRetVal += "<div>" + Properties.Resources.defense_total + (((int)(config[4]) << 8) | (byte)config[3]) + "</div>";

                    // Bytes 5, 6 and 7 are enable flags where 0 shows the enabled text and 1 the
                    // disabled text; bytes 5 and 6 also decide below whether turn and reverse
                    // entries are listed.
                    strRetVal += "<div>" + Properties.Resources.Steering_enable + GetUserConditionEnableString(config[5], false) + "</div>";
                    strRetVal += "<div>" + Properties.Resources.Backward_enable + GetUserConditionEnableString(config[6], false) + "</div>";
                    strRetVal += "<div>" + Properties.Resources.Forward_enable + GetUserConditionEnableString(config[7], false) + "</div>";
                    // Bits 0 to 3 of byte 8 are the enable flags of user conditions 1 to 4, with
                    // the same 0-means-enabled polarity; only the fourth closes the div.
                    strRetVal += "<div>" + Properties.Resources.User_condition + " 1:" + GetUserConditionEnableString((byte)(config[8] & 1), false);
                    strRetVal += "；" + Properties.Resources.User_condition + " 2:" + GetUserConditionEnableString((byte)((config[8] >> 1) & 1), false);
                    strRetVal += "；" + Properties.Resources.User_condition + " 3:" + GetUserConditionEnableString((byte)((config[8] >> 2) & 1), false);
                    strRetVal += "；" + Properties.Resources.User_condition + " 4:" + GetUserConditionEnableString((byte)((config[8] >> 3) & 1), true);

                    strRetVal += "<div>" + Properties.Resources.Section + " 1 " + Properties.Resources.defense_num +
                        (((int)(config[10]) << 8) | (byte)config[9]) + "</div>";

                    // Each entry holds condition values at bytes 0 to 3, a velocity segment at 4
                    // (255 meaning all) and zone values A to F at 5 to 10. Byte 0 also serves as
                    // the entry type: 0 or 1 make an in-zone entry, in which it is condition 1's
                    // value, and any other value makes a section entry whose condition bytes are
                    // not shown. A 33-byte config has entries at 11 and 22.
                    for (int i = 11; i < config.Length; i += 11)
                    {
                        if (config[i] == 0 || config[i] == 1)
                        {
                            sInZone += "<div>" + Properties.Resources.AGV_running + " " + Properties.Resources.advance + " "+ Properties.Resources.Condition + " 1:";
                            // Each condition value is paired with its enable bit from byte 8 of
                            // this header.
                            sInZone += (GetUserConditionString(config[i], (byte)(config[8] & 1), false));
                            sInZone += "；" + Properties.Resources.Condition + " 2:";
                            sInZone += (GetUserConditionString(config[i + 1], (byte)((config[8] >> 1) & 1), false));
                            sInZone += "，" + Properties.Resources.Condition + " 3:";
                            sInZone += (GetUserConditionString(config[i + 2], (byte)((config[8] >> 2) & 1), false));
                            sInZone += "，" + Properties.Resources.Condition + " 4:";
                            sInZone += (GetUserConditionString(config[i + 3], (byte)((config[8] >> 3) & 1), false));
                            sInZone += "；";

                            if (config[i + 4] != 255)
                            {
                                sInZone += Properties.Resources.velocity_segment + ":" + config[i + 4] + "；";
                            }
                            else
                            {
                                sInZone += Properties.Resources.velocity_segment + "All；";
                            }

                            sInZone += "A:" + GetAFValueString(config[i + 5], false);
                            sInZone += "；B:" + GetAFValueString(config[i + 6], false);
                            sInZone += "；C:" + GetAFValueString(config[i + 7], false);
                            sInZone += "；D:" + GetAFValueString(config[i + 8], false);
                            sInZone += "；E:" + GetAFValueString(config[i + 9], false);
                            sInZone += "；F:" + GetAFValueString(config[i + 10], true);
                        }
                        else
                        {
                            // Type 3 is hidden when byte 6 is 1 and types 4 to 9 when byte 5 is 1,
                            // that is, when the matching flag shows disabled; a hidden entry's div
                            // is closed empty. A type outside 2 to 9 gets a div with the zone
                            // values and no direction text.
                            bool bShow = true;
                            sSection += "<div>";
                            switch (config[i])
                            {
                                case 2:
                                    sSection += Properties.Resources.AGV_running;
                                    sSection += " " + Properties.Resources.static3 + " ";
                                    break;
                                case 3:
                                    {
                                        if (config[6] != 1)
                                        {
                                            sSection += Properties.Resources.AGV_running;
                                            sSection += " " + Properties.Resources.recoil + " ";
                                        }
                                        else
                                        {
                                            bShow = false;
                                        }
                                        break;
                                    }
                                case 4:
                                    {
                                        if (config[5] != 1)
                                        {
                                            sSection += Properties.Resources.AGV_running;
                                            sSection += " " + Properties.Resources.turn_left + "1 ";
                                        }
                                        else
                                        {
                                            bShow = false;
                                        }
                                        break;
                                    }
                                case 5:
                                    {
                                        if (config[5] != 1)
                                        {
                                            sSection += Properties.Resources.AGV_running;
                                            sSection += " " + Properties.Resources.turn_left + "2 ";
                                        }
                                        else
                                        {
                                            bShow = false;
                                        }
                                        break;
                                    }
                                case 6:
                                    {
                                        if (config[5] != 1)
                                        {
                                            sSection += Properties.Resources.AGV_running;
                                            sSection += " " + Properties.Resources.turn_left + "3 ";
                                        }
                                        else
                                        {
                                            bShow = false;
                                        }
                                        break;
                                    }
                                case 7:
                                    {
                                        if (config[5] != 1)
                                        {
                                            sSection += Properties.Resources.AGV_running;
                                            sSection += " " + Properties.Resources.turn_right + "1 ";
                                        }
                                        else
                                        {
                                            bShow = false;
                                        }
                                        break;
                                    }
                                case 8:
                                    {
                                        if (config[5] != 1)
                                        {
                                            sSection += Properties.Resources.AGV_running;
                                            sSection += " " + Properties.Resources.turn_right + "2 ";
                                        }
                                        else
                                        {
                                            bShow = false;
                                        }
                                        break;
                                    }
                                case 9:
                                    {
                                        if (config[5] != 1)
                                        {
                                            sSection += Properties.Resources.AGV_running;
                                            sSection += " " + Properties.Resources.turn_right + "3 ";
                                        }
                                        else
                                        {
                                            bShow = false;
                                        }
                                        break;
                                    }
                            }
                            if (bShow)
                            {
                                sSection += "A:" + GetAFValueString(config[i + 5], false);
                                sSection += "；B:" + GetAFValueString(config[i + 6], false);
                                sSection += "；C:" + GetAFValueString(config[i + 7], false);
                                sSection += "；D:" + GetAFValueString(config[i + 8], false);
                                sSection += "；E:" + GetAFValueString(config[i + 9], false);
                                sSection += "；F:" + GetAFValueString(config[i + 10], true);
                            }
                            else
                            {
                                sSection += "</div>";
                            }
                        }
                    }
                    // Section entries are emitted before in-zone entries, whatever their order in
                    // config.
                    strRetVal += sSection;
                    strRetVal += sInZone;
                }
                else
                {
                    // A later section: config word + 1 is the section number, so 2 prints section
                    // 3, and bytes 2-3 are its defense number. This layout has no condition enable
                    // byte, so conditionBits supplies the four enable bits and every entry from
                    // byte 4 is listed as in-zone.
                    strRetVal += "<div>" + Properties.Resources.Section + (((((int)(config[1]) << 8) | (byte)config[0])) + 1) +
                        Properties.Resources.defense_num + (((int)(config[3]) << 8) | (byte)config[2]) + "</div>";

                    for (int i = 4; i < config.Length; i += 11)
                    {
                        sInZone += "<div>";
                        sInZone += Properties.Resources.AGV_running + " " + Properties.Resources.advance + " " + Properties.Resources.Condition + " 1:";
                        sInZone += (GetUserConditionString(config[i + 0], (byte)(conditionBits & 1), false));
                        sInZone += "；" + Properties.Resources.Condition + " 2:";
                        sInZone += (GetUserConditionString(config[i + 1], (byte)((conditionBits >> 1) & 1), false));
                        sInZone += "；" + Properties.Resources.Condition + " 3:";
                        sInZone += (GetUserConditionString(config[i + 2], (byte)((conditionBits >> 2) & 1), false));
                        sInZone += "；" + Properties.Resources.Condition + " 4:";
                        sInZone += (GetUserConditionString(config[i + 3], (byte)((conditionBits >> 3) & 1), false));
                        sInZone += "；";
                        if (config[i + 4] != 255)
                        {
                            sInZone += Properties.Resources.velocity_segment + ":" + config[i + 4] + "；";
                        }
                        else
                        {
                            sInZone += Properties.Resources.velocity_segment + "All；";
                        }

                        sInZone += "A:" + GetAFValueString(config[i + 5], false);
                        sInZone += "；B:" + GetAFValueString(config[i + 6], false);
                        sInZone += "；C:" + GetAFValueString(config[i + 7], false);
                        sInZone += "；D:" + GetAFValueString(config[i + 8], false);
                        sInZone += "；E:" + GetAFValueString(config[i + 9], false);
                        sInZone += "；F:" + GetAFValueString(config[i + 10], true);
                    }
                    strRetVal += sSection;
                    strRetVal += sInZone;
                }
            }
            return strRetVal;
        }

        /// <summary>
        /// Variant for lidarZoneSwitch2, with two lidars, six user conditions and 13-byte entries.
        /// The template check, empty results and section-before-in-zone order follow
        /// ToJson_Attributes_RDZ, and so does conditionBits.
        /// </summary>
        public string ToJson_Attributes_RDZ2(bool bHtml, int nOrderNumInFbs, string sFbTmpltName, byte conditionBits)
        {
            // In the first-section layout entries start at byte 11, and in the later-section
            // layout at byte 4, each 13 bytes long, so config length must fit that step. Unlike
            // ToJson_Attributes_RDZ, no section entry is hidden by an enable flag.
            if (sFbTmpltName != Properties.Resources.lidarZoneSwitch2)

                return @"""""";
            string strRetVal = "";
            if (bHtml)
            {
                string sInZone = "";
                string sSection = "";
                int nSectionNum = 0;
                //工况
                int nWork = (((byte)config[1]) << 8) | (byte)config[0];
                if (nWork == 0)
                {
                    strRetVal += "<div>" + Properties.Resources.lidar1  + Properties.Resources.defense_mode;
                    // Byte 2 packs one mode per lidar: low nibble for lidar 1, high nibble for
                    // lidar 2, so 0x21 gives modes 1 and 2.
                    strRetVal += GetDZSCfgWayString((DZSCfgWayType)(config[2] & 0x0f));
                    strRetVal += "<div>" + Properties.Resources.lidar2 + Properties.Resources.defense_mode;
                    strRetVal += GetDZSCfgWayString((DZSCfgWayType)(config[2] >> 4));
                    nSectionNum = (((int)(config[4]) << 8) | (byte)config[3]);
                    strRetVal += "<div>" + Properties.Resources.defense_total + nSectionNum + "</div>";

                    // Byte 5 uses the 0-means-enabled polarity, while the latch flag at byte 6 is
                    // reversed, 1 showing enabled; byte 8 carries six condition enable bits, 0 to
                    // 5.
                    strRetVal += "<div>" + Properties.Resources.enableturn + GetUserConditionEnableString(config[5], true);
                    strRetVal += "<div>" + Properties.Resources.enablelatch + GetEnableLatchString(config[6], true);
                    strRetVal += "<div>" + Properties.Resources.User_condition + " 1:" + GetUserConditionEnableString((byte)(config[8] & 1), false);
                    strRetVal += "；" + Properties.Resources.User_condition + " 2:" + GetUserConditionEnableString((byte)((config[8] >> 1) & 1), false);
                    strRetVal += "；" + Properties.Resources.User_condition + " 3:" + GetUserConditionEnableString((byte)((config[8] >> 2) & 1), false);
                    strRetVal += "；" + Properties.Resources.User_condition + " 4:" + GetUserConditionEnableString((byte)((config[8] >> 3) & 1), false);
                    strRetVal += "；" + Properties.Resources.User_condition + " 5:" + GetUserConditionEnableString((byte)((config[8] >> 4) & 1), false);
                    strRetVal += "；" + Properties.Resources.User_condition + " 6:" + GetUserConditionEnableString((byte)((config[8] >> 5) & 1), true);

                    strRetVal += "<div>" + Properties.Resources.Section + " 1 " + Properties.Resources.defense_num +
                        (((int)(config[10]) << 8) | (byte)config[9]) + "</div>";

                    for (int i = 11; i < config.Length; i += 13)
                    {
                        string sSection1 = "";
                        // Zone text is built once per entry and used by whichever list the entry
                        // lands in. Bytes 7 and 8 pack two zone values each, low nibble A and high
                        // nibble B: 0x21 gives A high (1) and B low (2) for that lidar.
                        sSection1 += "A（" + Properties.Resources.lidar1 + "）:" + GetAFValueString((byte)(config[i + 7] & 0x0f), false);
                        sSection1 += "；B（" + Properties.Resources.lidar1 + "）:" + GetAFValueString((byte)(config[i + 7] >> 4), false);
                        sSection1 += "；A（" + Properties.Resources.lidar2 + "）:" + GetAFValueString((byte)(config[i + 8] & 0x0f), false);
                        sSection1 += "；B（" + Properties.Resources.lidar2 + "）:" + GetAFValueString((byte)(config[i + 8] >> 4), false);
                        sSection1 += "；C:" + GetAFValueString(config[i + 9], false);
                        sSection1 += "；D:" + GetAFValueString(config[i + 10], false);
                        sSection1 += "；E:" + GetAFValueString(config[i + 11], false);
                        sSection1 += "；F:" + GetAFValueString(config[i + 12], true);

                        // Types 0 and 1 are in-zone entries with six condition values at bytes 0
                        // to 5 and a velocity segment at byte 6, 255 meaning all.
                        if (config[i] == 0 || config[i] == 1)
                        {
                            sInZone += "<div>";
                            sInZone += Properties.Resources.AGV_running + " " + Properties.Resources.advance + " " + Properties.Resources.Condition + " 1:";
                            sInZone += (GetUserConditionString(config[i + 0], (byte)(config[8] & 1), false));
                            sInZone += "；" + Properties.Resources.Condition + " 2:";
                            sInZone += (GetUserConditionString(config[i + 1], (byte)((config[8] >> 1) & 1), false));
                            sInZone += "；" + Properties.Resources.Condition + " 3:";
                            sInZone += (GetUserConditionString(config[i + 2], (byte)((config[8] >> 2) & 1), false));
                            sInZone += "；" + Properties.Resources.Condition + " 4:";
                            sInZone += (GetUserConditionString(config[i + 3], (byte)((config[8] >> 3) & 1), false));
                            sInZone += "；" + Properties.Resources.Condition + " 5:";
                            sInZone += (GetUserConditionString(config[i + 4], (byte)((config[8] >> 4) & 1), false));
                            sInZone += "；" + Properties.Resources.Condition + " 6:";
                            sInZone += (GetUserConditionString(config[i + 5], (byte)((config[8] >> 5) & 1), false));
                            sInZone += "；";
                            if(config[i+6] != 255)
                            {
                                sInZone += Properties.Resources.velocity_segment + config[i + 6] + "；";
                            }
                            else
                            {
                                sInZone += Properties.Resources.velocity_segment + "All；";
                            }                            
                            sInZone += sSection1;
                        }
                        else
                        {
                            sSection += "<div>";
                            // Type 2 uses the static text, 3 to 8 are the advance turns left 1-3
                            // then right 1-3, and 9 to 14 the same six turns with the recoil text.
                            // Other types get a div with only the zone text.
                            switch (config[i])
                            {
                                case 2:
                                    sSection += Properties.Resources.AGV_running + " " + Properties.Resources.static3 + " ";
                                    break;
                                case 3:
                                    sSection += Properties.Resources.AGV_running + " " + Properties.Resources.advance 
                                        + Properties.Resources.turn_left + "1 ";
                                    break;
                                case 4:
                                    sSection += Properties.Resources.AGV_running + " " + Properties.Resources.advance
                                        + Properties.Resources.turn_left + "2 ";
                                    break;
                                case 5:
                                    sSection += Properties.Resources.AGV_running + " " + Properties.Resources.advance
                                        + Properties.Resources.turn_left + "3 ";
                                    break;
                                case 6:
                                    sSection += Properties.Resources.AGV_running + " " + Properties.Resources.advance
                                        + Properties.Resources.turn_right + "1 ";
                                    break;
                                case 7:
                                    sSection += Properties.Resources.AGV_running + " " + Properties.Resources.advance
                                        + Properties.Resources.turn_right + "2 ";
                                    break;
                                case 8:
                                    sSection += Properties.Resources.AGV_running + " " + Properties.Resources.advance
                                        + Properties.Resources.turn_right + "3 ";
                                    break;
                                case 9:
                                    sSection += Properties.Resources.AGV_running + " " + Properties.Resources.recoil
                                    + Properties.Resources.turn_left + "1 ";
                                    break;
                                case 10:
                                    sSection += Properties.Resources.AGV_running + " " + Properties.Resources.recoil
                                    + Properties.Resources.turn_left + "2 ";
                                    break;
                                case 11:
                                    sSection += Properties.Resources.AGV_running + " " + Properties.Resources.recoil
                                    + Properties.Resources.turn_left + "3 ";
                                    break;
                                case 12:
                                    sSection += Properties.Resources.AGV_running + " " + Properties.Resources.recoil
                                    + Properties.Resources.turn_right + "1 ";
                                    break;
                                case 13:
                                    sSection += Properties.Resources.AGV_running + " " + Properties.Resources.recoil
                                    + Properties.Resources.turn_right + "2 ";
                                    break;
                                case 14:
                                    sSection += Properties.Resources.AGV_running + " " + Properties.Resources.recoil
                                    + Properties.Resources.turn_right + "3 ";
                                    break;
                            }
                            sSection += sSection1;
                        }
                    }
                    // As in ToJson_Attributes_RDZ, section entries come before in-zone entries in
                    // the result.
                    strRetVal += sSection;
                    strRetVal += sInZone;
                }
                else
                {
                    // A later section numbered config word + 1, with its defense number at bytes
                    // 2-3. Entries start at byte 4, all are in-zone, and their six enable bits
                    // come from bits 0 to 5 of conditionBits.
                    strRetVal += "<div>" + Properties.Resources.Section + (((((int)(config[1]) << 8) | (byte)config[0])) + 1) +
                        Properties.Resources.defense_num + (((int)(config[3]) << 8) | (byte)config[2]) + "</div>";

                    for (int i = 4; i < config.Length; i += 13)
                    {
                        sInZone += "<div>";
                        sInZone += Properties.Resources.AGV_running + " " + Properties.Resources.advance + " " + Properties.Resources.Condition + " 1:";
                        sInZone += (GetUserConditionString(config[i + 0], (byte)(conditionBits & 1), false));
                        sInZone += "；" + Properties.Resources.Condition + " 2:";
                        sInZone += (GetUserConditionString(config[i + 1], (byte)((conditionBits >> 1) & 1), false));
                        sInZone += "；" + Properties.Resources.Condition + " 3:";
                        sInZone += (GetUserConditionString(config[i + 2], (byte)((conditionBits >> 2) & 1), false));
                        sInZone += "；" + Properties.Resources.Condition + " 4:";
                        sInZone += (GetUserConditionString(config[i + 3], (byte)((conditionBits >> 3) & 1), false));
                        sInZone += "；" + Properties.Resources.Condition + " 5:";
                        sInZone += (GetUserConditionString(config[i + 4], (byte)((conditionBits >> 4) & 1), false));
                        sInZone += "；" + Properties.Resources.Condition + " 6:";
                        sInZone += (GetUserConditionString(config[i + 5], (byte)((conditionBits >> 5) & 1), false));
                        sInZone += "；";
                        if (config[i + 6] != 255)
                        {
                            sInZone += Properties.Resources.velocity_segment + config[i + 6] + "；";
                        }
                        else
                        {
                            sInZone += Properties.Resources.velocity_segment + "All；";
                        }

                        sInZone += "A（" + Properties.Resources.lidar1 + "）:" + GetAFValueString((byte)(config[i + 7] & 0x0f), false);
                        sInZone += "；B（" + Properties.Resources.lidar1 + "）:" + GetAFValueString((byte)(config[i + 7] >> 4), false);
                        sInZone += "；A（" + Properties.Resources.lidar2 + "）:" + GetAFValueString((byte)(config[i + 8] & 0x0f), false);
                        sInZone += "；B（" + Properties.Resources.lidar2 + "）:" + GetAFValueString((byte)(config[i + 8] >> 4), false);
                        sInZone += "；C:" + GetAFValueString(config[i + 9], false);
                        sInZone += "；D:" + GetAFValueString(config[i + 10], false);
                        sInZone += "；E:" + GetAFValueString(config[i + 11], false);
                        sInZone += "；F:" + GetAFValueString(config[i + 12], true);
                    }
                    strRetVal += sSection;
                    strRetVal += sInZone;
                }
            }
            return strRetVal;
        }

        /// <summary>
        /// Maps a defense mode to its resource text plus a closing div. A value not listed gives an
        /// empty string without the closing div; the caller opens the div.
        /// </summary>
        public static string GetDZSCfgWayString(DZSCfgWayType cfgType)
        {
            string strText = "";
            switch (cfgType)
            {
                case DZSCfgWayType.allOut: strText = Properties.Resources.i1_i4_allO + "</div>"; break;
                case DZSCfgWayType.io1Alarm: strText = Properties.Resources.i1A1_i2i3O + "</div>"; break;
                case DZSCfgWayType.io4Alarm: strText = Properties.Resources.i4A2_i2i3O + "</div>"; break;
                case DZSCfgWayType.io1io4Alarm:    strText = Properties.Resources.i1A1_i4A2 + "</div>"; break;
                case DZSCfgWayType.io2io3Ossd:      strText = Properties.Resources.i1O_i4O + "</div>"; break;
                case DZSCfgWayType.io2Fault: strText = Properties.Resources.i1A1_i4A2_i2f + "</div>"; break;
            }

            return strText;
        }
        /// <summary>
        /// Maps a zone value 0 to 3 to the no-attention, high, low or forbidden text, and any other
        /// value to empty text. bNewLine closes the div and is set only for the last value of a
        /// line.
        /// </summary>
        private string GetAFValueString(byte val, bool bNewLine)
        {
            string text = string.Empty;
            switch (val)
            {
                case 0:
                    text = Properties.Resources.no_attention;
                    break;
                case 1:
                    text = Properties.Resources.high;
                    break;
                case 2:
                    text = Properties.Resources.low;
                    break;
                case 3:
                    text = Properties.Resources.forbidden;
                    break;
            }
            if (bNewLine)
            {
                text +=  "</div>";
            }
            return text;
        }

        /// <summary>
        /// 0 shows the enabled text and 1 the disabled text; other values give empty text. bNewLine
        /// appends the closing div.
        /// </summary>
        private string GetUserConditionEnableString(byte val, bool bNewLine)
        {
            string text = string.Empty;
            if (val == 0)
            {
                text = Properties.Resources.enable1;
            }
            else if (val == 1)
            {
                text = Properties.Resources.disability;
            }
            if (bNewLine)
            {
                text += "</div>";
            }
            return text;
        }
        /// <summary>
        /// Reverse polarity of GetUserConditionEnableString: 1 shows the enabled text and 0 the
        /// disabled text.
        /// </summary>
        private string GetEnableLatchString(byte val, bool bNewLine)
        {
            string text = string.Empty;
            if (val == 0)
            {
                text = Properties.Resources.disability;
            }
            else if (val == 1)
            {
                text = Properties.Resources.enable1;
            }
            if (bNewLine)
            {
                text += "</div>";
            }
            return text;
        }
        /// <summary>
        /// Shows an entry's condition value val1 given its enable bit val2, where 0 means enabled.
        /// A nonzero value prints 1 whatever the bit; a zero prints 0 when enabled and the disable
        /// text when disabled. So value 0 with bit 1 shows the disable text, and value 2 shows 1.
        /// </summary>
        private string GetUserConditionString(byte val1, byte val2, bool bNewLine)
        {
            string text = string.Empty;
            if (val1 == 0)
            {
                if(val2==0)
                {
                    text = "0";
                }
                else
                {
                    text = Properties.Resources.disable;
                }
            }
            else
            {
                text = "1";
            }

            if (bNewLine)
            {
                text += "</div>";
            }
            return text;
        }

        /// <summary>
        /// Shows a single flag bit: 0 gives the forbidden text, 1 the enable text and anything else
        /// empty text; bNewLine closes the div.
        /// </summary>
        private string GetEnableOrNotString(int val, bool bNewLine)
        {
            string text = string.Empty;
            if (val == 0)
            {
                text = Properties.Resources.forbidden;
            }
            else if(val == 1)
            {
                text =  Properties.Resources.enable;
            }
            if (bNewLine)
            {
                text += "</div>";
            }
            return text;
        }

        /// <summary>
        /// Reads four bytes from offset, low byte first, into an int; offset + 3 must lie inside
        /// src. [0x10, 0x27, 0x00, 0x00] gives 10000, and a top byte of 0x80 or more gives a
        /// negative value because bit 31 is the sign.
        /// </summary>
        public static int bytesToInt(byte[] src, int offset)
        {
            return (src[offset] & 0xff)
                | ((src[offset + 1] & 0xff) << 8)
                | ((src[offset + 2] & 0xff) << 16)
                | ((src[offset + 3] & 0xff) << 24);
        }
    }
}
