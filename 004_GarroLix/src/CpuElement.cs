/*
 * Holds one CPU element record as small byte arrays and converts it between three forms: a
 * DevElement from the editor, the flat byte block carried in TCP and serial info frames, and a
 * JSON row for an HTML table. A constructor or InitializeFromElement puts the device's pins into
 * one parameter list, calls GetHardwareAttribute to pack its settings into config, and derives the
 * count and length fields from those sizes. ToConfigBytes lays the fields out in a fixed order.
 * The Generate*Frame methods send that block, and the ParseFrom*Frame methods read it back into
 * arrays that must already exist. EqualsTo compares two records, while InvertByBit and the
 * Inverted members compare a record with its bitwise complement, and ToJson decodes config again
 * by device name to describe the settings.
 */
using PrideTro;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GarroLix
{
    /// <summary>
    /// Value type whose state lives almost entirely in byte arrays. A default instance has every
    /// array null, so the property setters, the Set* methods and the ParseFrom*Frame methods only
    /// work after a constructor, Initialize or InitializeFromElement has allocated them. Assigning
    /// an instance copies the array references, so both copies then write to the same bytes. Use
    /// the CpuElement(CpuElement) constructor when an independent copy is needed, for example
    /// before calling InvertByBit.
    /// </summary>
    [Serializable]
    public struct CpuElement
    {
        /// <summary>
        /// Element address, held high byte first; it is the only two-byte field stored in that
        /// order. It is not part of the ToConfigBytes block: the frame builders send it as
        /// StartAddr, and the parse methods never overwrite it.
        /// </summary>
        private byte[] modbusAddr;
        /// <summary>
        /// Element index, low byte first: index 300 is held as {0x2C, 0x01}. ToJson prints it as
        /// col_id.
        /// </summary>
        private byte[] serialNumber;
        /// <summary>
        /// Function code taken from DevElement.FuncCode, low byte first; it is the second field of
        /// the serialized block.
        /// </summary>
        private byte[] funcCode;
        /// <summary>
        /// Record length, low byte first. The DevElement paths set it to 5 + 2 × (input count +
        /// output count) + config length, which is the number of bytes that follow this field in
        /// ToConfigBytes. ConfigBytesLenth adds 6 to it, so it must stay in step with the arrays.
        /// </summary>
        private byte[] length;
        /// <summary>
        /// Number of two-byte entries in outputPars. It is a single byte, so PinCountAlloc values
        /// above 255 wrap when cast: 256 becomes 0.
        /// </summary>
        private byte outputParsCount;
        /// <summary>
        /// Number of two-byte entries in inputPars. Elements built from a DevElement set only one
        /// of the two counts and leave the other at zero.
        /// </summary>
        private byte inputParsCout;
        /// <summary>
        /// Count of config bytes, low byte first. The copy constructor, the Config getter and the
        /// parse methods size or copy config from this value, not from config.Length.
        /// </summary>
        private byte[] configLenth;
        /// <summary>
        /// Output pin addresses, two bytes per pin, low byte first, so the array holds 2 ×
        /// outputParsCount bytes. The copy and empty constructors leave it null when there are no
        /// output pins, and ToConfigBytes skips a null array.
        /// </summary>
        private byte[] outputPars;
        /// <summary>
        /// Input pin addresses in the same two-bytes-per-pin layout. Elements built from a
        /// TYPE_OUTPUT DevElement keep their pins here rather than in outputPars.
        /// </summary>
        private byte[] inputPars;
        /// <summary>
        /// Device settings built by GetHardwareAttribute. Its length and byte positions depend on
        /// the device name, and ToJson decodes it by name again, mostly after checking its length.
        /// </summary>
        private byte[] config;
        /// <summary>
        /// Terminator, set to 59 by every constructor and by both initializers. ToConfigBytes
        /// writes a literal 59 rather than reading this field. Apart from the constructors and
        /// initializers, only InvertByBit changes it.
        /// </summary>
        private byte separator;


        /// <summary>
        /// Deep copy of another element: each array is newly allocated and filled, so later changes
        /// to either element do not reach the other. The source's counts and configLenth decide how
        /// much of each array is copied, so the source arrays must be at least that long.
        /// </summary>
        public CpuElement(CpuElement cpuElement)
        {
            modbusAddr = new byte[2];
            Array.Copy(cpuElement.modbusAddr, modbusAddr, 2);

            serialNumber = new byte[2];
            Array.Copy(cpuElement.serialNumber, serialNumber, 2);

            funcCode = new byte[2];
            Array.Copy(cpuElement.funcCode, funcCode, 2);

            length = new byte[2];
            Array.Copy(cpuElement.length, length, 2);

            // The counts are copied before the parameter arrays because the array sizes below are
            // computed from them, not from the lengths of the source arrays.
            outputParsCount = cpuElement.outputParsCount;
            inputParsCout = cpuElement.inputParsCout;

            configLenth = new byte[2];
            Array.Copy(cpuElement.configLenth, configLenth, 2);

            // A zero count produces null rather than an empty array, and ToConfigBytes skips a
            // null array. A count of 3 copies six bytes.
            if (outputParsCount > 0)
            {
                outputPars = new byte[outputParsCount * 2];
                Array.Copy(cpuElement.outputPars, outputPars, outputParsCount * 2);
            }
            else
            {
                outputPars = null;
            }

            // Input pins follow the same rule: an inputParsCout of 2 copies four bytes, and 0
            // leaves the array null.
            if (inputParsCout > 0)
            {
                inputPars = new byte[inputParsCout * 2];
                Array.Copy(cpuElement.inputPars, inputPars, inputParsCout * 2);
            }
            else
            {
                inputPars = null;
            }

            // The config size is decoded from the copied configLenth, low byte first: {0x09, 0x00}
            // gives 9 bytes and {0x00, 0x01} gives 256.
            int nLenth = configLenth[0] + configLenth[1] * 256;
            if (nLenth > 0)
            {
                config = new byte[nLenth];
                Array.Copy(cpuElement.config, config, nLenth);
            }
            else
            {
                config = null;
            }
            // The separator is set to 59 rather than copied from the source, so the copy's
            // separator does not follow the source's.
            separator = 59;
        }
        //构造元素数据，使用DevElement
        public CpuElement(DevElement devElement, int index, int addr)
        {
            // Builds a record for one DevElement at an address chosen by the caller. The address
            // is split high byte first, so addr 7684 (0x1E04) is held as {0x1E, 0x04}.
            modbusAddr = new byte[2];
            modbusAddr[0] = (byte)(addr >> 8);
            modbusAddr[1] = (byte)(addr);

            serialNumber = new byte[2];
            // The index is stored low byte first, the reverse of the address: index 5 is held as
            // {0x05, 0x00} and index 256 as {0x00, 0x01}.
            serialNumber[0] = (byte)(index);
            serialNumber[1] = (byte)(index >> 8);

            funcCode = new byte[2];
            // FuncCode is split the same way as the index, and only its low 16 bits are kept.
            funcCode[0] = (byte)(devElement.FuncCode);
            funcCode[1] = (byte)(devElement.FuncCode >> 8);

            length = new byte[2];
            // A TYPE_OUTPUT element stores its pins as input parameters and sets the output count
            // to zero. Every other pin type stores them as output parameters. In both cases the
            // array is 2 × PinCountAlloc bytes, and ArrPinAddr must have at least PinCountAlloc
            // entries.
            if (devElement.PinType == PinType.TYPE_OUTPUT)
            {
                inputParsCout = (byte)devElement.PinCountAlloc;
                outputParsCount = 0;
                inputPars = new byte[inputParsCout * 2];
                outputPars = null;
                for (int i = 0; i < inputParsCout; i++)
                {
                    // Each pin address is split low byte first: 0x0123 becomes {0x23, 0x01}, the
                    // order the InputPars getter reads back.
                    inputPars[2 * i] = (byte)devElement.ArrPinAddr[i];
                    inputPars[2 * i + 1] = (byte)(devElement.ArrPinAddr[i] >> 8);
                }
            }
            else
            {
                // All other pin types fill outputPars and leave inputPars null, so ToConfigBytes
                // writes only the output list for them.
                inputParsCout = 0;
                outputParsCount = (byte)devElement.PinCountAlloc;
                inputPars = null;
                outputPars = new byte[outputParsCount * 2];
                for (int i = 0; i < outputParsCount; i++)
                {
                    outputPars[2 * i] = (byte)devElement.ArrPinAddr[i];
                    outputPars[2 * i + 1] = (byte)(devElement.ArrPinAddr[i] >> 8);
                }
            }

            configLenth = new byte[2];
            // The config is built before either length field because configLenth and length are
            // both derived from config.Length. An unrecognized device name gives an empty config
            // and a configLenth of {0x00, 0x00}.
            config = GetHardwareAttribute(devElement);
            configLenth[0] = (byte)config.Length;
            configLenth[1] = (byte)(config.Length >> 8);
            // The 5 covers the two count bytes, the two configLenth bytes and the trailing
            // separator. Example: 2 input pins and a 5-byte config give 5 + 4 + 5 = 14, so length
            // is held as {0x0E, 0x00}.
            length[0] = (byte)(5 + inputParsCout * 2 + outputParsCount * 2 + config.Length);
            length[1] = (byte)((5 + inputParsCout * 2 + outputParsCount * 2 + config.Length) >> 8);
            separator = 59;
        }
        //构造空元素数据
        public CpuElement(int index, int addr)
        {
            // Empty record for a slot with no device. Only the address and index are set, in the
            // same byte orders as the DevElement constructor. The function code, counts and
            // lengths are zero, and the parameter and config arrays are null.
            modbusAddr = new byte[2];
            modbusAddr[0] = (byte)(addr >> 8);
            modbusAddr[1] = (byte)(addr);

            serialNumber = new byte[2];
            serialNumber[0] = (byte)(index);
            serialNumber[1] = (byte)(index >> 8);

            funcCode = new byte[2];

            length = new byte[2];

            outputParsCount = 0;
            inputParsCout = 0;

            configLenth = new byte[2];

            outputPars = null;
            inputPars = null;
            config = null;
            separator = 59;
        }

        //构造元素数据，使用DevElement
        public void InitializeFromElement(DevElement devElement, int index)
        {
            // Refills this instance in place from a DevElement. Each two-byte array is allocated
            // before its property setter runs, because the setters write into existing arrays
            // rather than creating them.
            modbusAddr = new byte[2];
            // The address is derived from the index instead of being passed in: index 3 gives 7681
            // + 3 = 7684, held as {0x1E, 0x04}.
            int addr = 7681 + index;
            ModbusAddr = addr;

            serialNumber = new byte[2];
            SerialNumber = index;

            funcCode = new byte[2];
            FuncCode = devElement.FuncCode;
            length = new byte[2];

            // Same pin routing as the DevElement constructor. The count is stored and the array
            // allocated before SetInputPars or SetOutputPars runs, because those methods write
            // into the existing array up to the stored count.
            if (devElement.PinType == PinType.TYPE_OUTPUT)
            {
                inputParsCout = (byte)devElement.PinCountAlloc;
                outputParsCount = 0;
                inputPars = new byte[inputParsCout * 2];
                SetInputPars(devElement.ArrPinAddr);
            }
            else
            {
                inputParsCout = 0;
                outputParsCount = (byte)devElement.PinCountAlloc;
                outputPars = new byte[outputParsCount * 2];
                SetOutputPars(devElement.ArrPinAddr);
            }

            configLenth = new byte[2];
            // config is assigned before ConfigLenth and Length, since both values come from its
            // size.
            config = GetHardwareAttribute(devElement);
            ConfigLenth = config.Length;
            // Example: one output pin and a 9-byte config give Length 5 + 2 + 9 = 16, which the
            // setter stores as {0x10, 0x00}.
            Length = 5 + inputParsCout * 2 + outputParsCount * 2 + config.Length;
            separator = 59;
        }
        /// <summary>
        /// Resets this instance to an empty record at addr. Every two-byte array is allocated, the
        /// counts are zero, and the parameter and config arrays are null. Calling it first gives
        /// ParseFromTcpInfoFrame or ParseFromSeInfoFrame the two-byte arrays they copy into.
        /// </summary>
        public void Initialize(int addr)
        {
            modbusAddr = new byte[2];
            // Setting the address through ModbusAddr keeps the high-byte-first order.
            ModbusAddr = addr;

            serialNumber = new byte[2];
            funcCode = new byte[2];
            length = new byte[2];

            inputParsCout = 0;
            outputParsCount = 0;
            inputPars = null;
            outputPars = null;

            configLenth = new byte[2];
            config = null;
            separator = 59;
        }
        #region public propty
        /// <summary>
        /// Reads modbusAddr high byte first: {0x1E, 0x04} gives 0x1E × 256 + 4 = 7684. The setter
        /// keeps only bits 0–15 of value, so 65541 is stored as {0x00, 0x05} and reads back as 5.
        /// </summary>
        public int ModbusAddr
        {
            get { return (modbusAddr[0] << 8) + modbusAddr[1]; }
            set
            {
                modbusAddr[0] = (byte)(value >> 8);
                modbusAddr[1] = (byte)(value);
            }
        }
        /// <summary>
        /// Copies the first two bytes of addr unchanged, so they must already be in the
        /// high-byte-first order that ModbusAddr reads.
        /// </summary>
        public void SetModbusAddr(byte[] addr)
        {
            Array.Copy(addr, modbusAddr, 2);
        }
        /// <summary>
        /// Reads serialNumber low byte first: {0x2C, 0x01} gives 44 + 256 = 300. The setter stores
        /// only the low 16 bits of value.
        /// </summary>
        public int SerialNumber
        {
            get
            {
                return serialNumber[0] + (serialNumber[1] << 8);
            }
            set
            {
                serialNumber[0] = (byte)(value);
                serialNumber[1] = (byte)(value >> 8);
            }
        }
        /// <summary>
        /// The serial number this element would have after InvertByBit, computed without changing
        /// the field. Each byte is cast back to byte after ~, because ~ on a byte produces a
        /// negative int. Serial 3, held as {0x03, 0x00}, gives 0xFC + 0xFF × 256 = 65532.
        /// </summary>
        public int InvertedSerialNumber
        {
            get
            {
                return ((byte)(~serialNumber[0]) + ((byte)(~serialNumber[1]) << 8));
            }
        }
        /// <summary>
        /// Same conversion as the SerialNumber setter.
        /// </summary>
        public void SetSerialNumber(int sn)
        {
            serialNumber[0] = (byte)(sn);
            serialNumber[1] = (byte)(sn >> 8);
        }
        /// <summary>
        /// Copies two bytes as given. They must already be low byte first, and sn needs at least
        /// two bytes.
        /// </summary>
        public void SetSerialNumber(byte[] sn)
        {
            Array.Copy(sn, serialNumber, 2);
        }
        /// <summary>
        /// Low byte first, like SerialNumber; InitializeFromElement sets it through this setter.
        /// </summary>
        public int FuncCode
        {
            get
            {
                return funcCode[0] + (funcCode[1] << 8);
            }
            set
            {
                funcCode[0] = (byte)(value);
                funcCode[1] = (byte)(value >> 8);
            }
        }
        /// <summary>
        /// Byte-wise complement of the function code, used by InvertedEqualsTo: a stored 0x0102
        /// reads here as 0xFEFD.
        /// </summary>
        public int InvertedFuncCode
        {
            get
            {
                return ((byte)(~funcCode[0]) + ((byte)(~funcCode[1]) << 8));
            }
        }
        /// <summary>
        /// Copies the first two bytes of fcCode unchanged. The int overload below splits the value
        /// the same way as the FuncCode setter.
        /// </summary>
        public void SetFuncCode(byte[] fcCode)
        {
            Array.Copy(fcCode, funcCode, 2);
        }
        public void SetFuncCode(int fcCode)
        {
            funcCode[0] = (byte)(fcCode);
            funcCode[1] = (byte)(fcCode >> 8);
        }
        /// <summary>
        /// Reads length low byte first. ConfigBytesLenth is 6 plus this value, so setting it
        /// without matching the parameter and config arrays changes the size of the block
        /// ToConfigBytes allocates.
        /// </summary>
        public int Length
        {
            get
            {
                return length[0] + (length[1] << 8);
            }
            set
            {
                length[0] = (byte)(value);
                length[1] = (byte)(value >> 8);
            }
        }
        /// <summary>
        /// Complement of Length for InvertedEqualsTo: a length of 14, held as {0x0E, 0x00}, reads
        /// here as 0xFFF1.
        /// </summary>
        public int InvertedLength
        {
            get
            {
                return ((byte)(~length[0]) + ((byte)(~length[1]) << 8));
            }
        }
        /// <summary>
        /// Same as the Length setter; values above 65535 lose their upper bits.
        /// </summary>
        public void SetLength(int lenthPar)
        {
            length[0] = (byte)(lenthPar);
            length[1] = (byte)(lenthPar >> 8);
        }
        /// <summary>
        /// Copies the first two bytes of lenthPar, which must already be low byte first.
        /// </summary>
        public void SetLength(byte[] lenthPar)
        {
            Array.Copy(lenthPar, length, 2);
        }
        /// <summary>
        /// Changes only the stored config count, not the config array. The count must not exceed
        /// config.Length, because the copy constructor and the Config getter copy that many bytes
        /// from the array.
        /// </summary>
        public void SetCfgLength(int lenthPar)
        {
            configLenth[0] = (byte)(lenthPar);
            configLenth[1] = (byte)(lenthPar >> 8);
        }
        /// <summary>
        /// Setting the count does not resize outputPars. The OutputPars getter and setter and
        /// SetOutputPars(int[]) index 2 × count bytes, so the array must already be at least that
        /// long.
        /// </summary>
        public byte OutputParsCount
        {
            get { return outputParsCount; }
            set
            {
                outputParsCount = value;
            }
        }
        /// <summary>
        /// Byte complement of the output count, so a count of 2 reads as 253. It is compared
        /// against the count of an inverted element.
        /// </summary>
        public byte InvertedOutputParsCount
        {
            get
            {
                return (byte)(~outputParsCount);
            }
        }
        /// <summary>
        /// Same rule as OutputParsCount: changing the count does not resize inputPars.
        /// </summary>
        public byte InputParsCount
        {
            get { return inputParsCout; }
            set
            {
                inputParsCout = value;
            }
        }
        /// <summary>
        /// Byte complement of the input count; a count of 0 reads as 255.
        /// </summary>
        public byte InvertedInputParsCount
        {
            get
            {
                return (byte)(~inputParsCout);
            }
        }
        /// <summary>
        /// Reads configLenth low byte first. The Config getter, ConfigEqualsTo and ToConfigBytes
        /// all take the config size from here.
        /// </summary>
        public int ConfigLenth
        {
            get
            {
                return configLenth[0] + (configLenth[1] << 8);
            }
            set
            {
                configLenth[0] = (byte)(value);
                configLenth[1] = (byte)(value >> 8);
            }
        }
        /// <summary>
        /// Complement of the config count for InvertedEqualsTo: 9 reads as 0xFFF6, which is 65526.
        /// </summary>
        public int InvertedConfigLenth
        {
            get
            {
                return ((byte)(~configLenth[0]) + ((byte)(~configLenth[1]) << 8));
            }
        }
        /// <summary>
        /// Both SetConfigLenth overloads change only the two count bytes. The byte[] form copies
        /// them unchanged, so they must be low byte first.
        /// </summary>
        public void SetConfigLenth(byte[] cfgLenthPar)
        {
            Array.Copy(cfgLenthPar, configLenth, 2);
        }
        public void SetConfigLenth(int cfgLenthPar)
        {
            configLenth[0] = (byte)cfgLenthPar;
            configLenth[1] = (byte)(cfgLenthPar >> 8);
        }
        /// <summary>
        /// Decodes outputPars into one int per pin, low byte first: with a count of 2, {0x23, 0x01,
        /// 0x40, 0x00} gives {291, 64}. Each read builds and fills a new array, so indexing
        /// OutputPars inside a loop decodes the whole list on every iteration.
        /// </summary>
        public int[] OutputPars
        {
            get
            {
                int[] arrOutputPar = new int[outputParsCount];
                for (int i = 0; i < outputParsCount; i++)
                {
                    arrOutputPar[i] = outputPars[2 * i] + (outputPars[2 * i + 1] << 8);
                }
                return arrOutputPar;
            }
            // The setter writes the first outputParsCount entries of value back as byte pairs.
            // value must have at least that many entries, and outputPars is not resized.
            set
            {
                for (int i = 0; i < outputParsCount; i++)
                {
                    outputPars[2 * i] = (byte)value[i];
                    outputPars[2 * i + 1] = (byte)(value[i] >> 8);
                }
            }
        }
        /// <summary>
        /// The counts are compared first, so the loop over this element's count cannot read past
        /// the other element's list. The pins are then compared as decoded ints.
        /// </summary>
        public bool OutputParsEqualsTo(CpuElement other)
        {
            if (OutputParsCount != other.OutputParsCount)
            {
                return false;
            }
            for (int i = 0; i < outputParsCount; i++)
            {
                if (OutputPars[i] != other.OutputPars[i])
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// True when other holds the bitwise complement of this element's output list, as after
        /// other.InvertByBit(). other's count is compared with InvertedOutputParsCount. other's raw
        /// bytes are complemented pair by pair, bounded by this element's count, because other's
        /// own count is inverted too. Example: pin 0x0123 matches other's bytes {0xDC, 0xFE}.
        /// </summary>
        public bool InvertedOutputParsEqualsTo(CpuElement other)
        {
            if (OutputParsCount != other.InvertedOutputParsCount)
            {
                return false;
            }
            for (int i = 0; i < outputParsCount; i++)
            {
                if (OutputPars[i] != ((byte)(~other.outputPars[2 * i]) + ((byte)(~other.outputPars[2 * i + 1]) << 8)))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The loop is bounded by outputParsCount, not outPars.Length. Extra entries are ignored,
        /// and a shorter outPars throws IndexOutOfRangeException.
        /// </summary>
        public void SetOutputPars(int[] outPars)
        {
            for (int i = 0; i < outputParsCount; i++)
            {
                outputPars[2 * i] = (byte)outPars[i];
                outputPars[2 * i + 1] = (byte)(outPars[i] >> 8);
            }
        }
        /// <summary>
        /// Copies raw bytes, as many as the shorter of the two arrays holds. A 6-byte source into a
        /// 4-byte array writes 4 bytes; a 2-byte source leaves the last 2 bytes unchanged.
        /// </summary>
        public void SetOutputPars(byte[] outPars)
        {
            Array.Copy(outPars, outputPars, outPars.Length <= outputPars.Length ? outPars.Length : outputPars.Length);
        }
        /// <summary>
        /// Decodes inputPars the same way OutputPars decodes outputPars. ToJson packs these values
        /// back into bytes to look up pin names.
        /// </summary>
        public int[] InputPars
        {
            get
            {
                int[] arrInputPar = new int[inputParsCout];
                for (int i = 0; i < inputParsCout; i++)
                {
                    arrInputPar[i] = inputPars[2 * i] + (inputPars[2 * i + 1] << 8);
                }
                return arrInputPar;
            }
            // The setter mirrors the OutputPars setter: inputParsCout entries are written, and the
            // array is not resized.
            set
            {
                for (int i = 0; i < inputParsCout; i++)
                {
                    inputPars[2 * i] = (byte)value[i];
                    inputPars[2 * i + 1] = (byte)(value[i] >> 8);
                }
            }
        }
        /// <summary>
        /// Same count-then-values comparison as OutputParsEqualsTo, for input pins.
        /// </summary>
        public bool InputParsEqualsTo(CpuElement other)
        {
            if (InputParsCount != other.InputParsCount)
            {
                return false;
            }
            for (int i = 0; i < inputParsCout; i++)
            {
                if (InputPars[i] != other.InputPars[i])
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Input-pin mirror of InvertedOutputParsEqualsTo. other's count must be 255 minus this
        /// count, and each of other's byte pairs must be the complement of this element's.
        /// </summary>
        public bool InvertedInputParsEqualsTo(CpuElement other)
        {
            if (InputParsCount != other.InvertedInputParsCount)
            {
                return false;
            }
            for (int i = 0; i < inputParsCout; i++)
            {
                if (InputPars[i] != ((byte)(~other.inputPars[2 * i]) + ((byte)(~other.inputPars[2 * i + 1]) << 8)))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Bounded by inputParsCout, like SetOutputPars(int[]); entries beyond the count are
        /// ignored.
        /// </summary>
        public void SetInputPars(int[] inPars)
        {
            for (int i = 0; i < inputParsCout; i++)
            {
                inputPars[2 * i] = (byte)inPars[i];
                inputPars[2 * i + 1] = (byte)(inPars[i] >> 8);
            }
        }
        /// <summary>
        /// Raw copy of as many bytes as both arrays allow, like SetOutputPars(byte[]).
        /// </summary>
        public void SetInputPars(byte[] inPars)
        {
            Array.Copy(inPars, inputPars, inPars.Length <= inputPars.Length ? inPars.Length : inputPars.Length);
        }
        /// <summary>
        /// The getter returns a new array holding the first ConfigLenth bytes, so edits to it never
        /// reach the element.
        /// </summary>
        public byte[] Config
        {
            get
            {
                byte[] cfg = new byte[ConfigLenth];
                Array.Copy(config, cfg, ConfigLenth);
                return cfg;
            }
            // The setter replaces config and its count together but leaves Length unchanged. When
            // the size changes, Length must be updated as well, or ToConfigBytes allocates a block
            // of the old size.
            set
            {
                ConfigLenth = value.Length;
                config = new byte[value.Length];
                Array.Copy(value, config, ConfigLenth);
            }
        }
        /// <summary>
        /// Matching counts are checked first. Every Config[i] read goes through the getter, which
        /// copies the whole array, so the loop copies both configs once per byte.
        /// </summary>
        public bool ConfigEqualsTo(CpuElement other)
        {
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
        /// <summary>
        /// True when other's config count and bytes are the complements of this element's: a byte
        /// 0x01 here matches 0xFE in other. other's raw array is read directly, because its
        /// inverted count no longer gives the array length.
        /// </summary>
        public bool InvertedConfigEqualsTo(CpuElement other)
        {
            if (ConfigLenth != other.InvertedConfigLenth)
            {
                return false;
            }
            for (int i = 0; i < ConfigLenth; i++)
            {
                if (Config[i] != (byte)(~other.config[i]))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Overwrites config in place. Only the shorter of cfgPar and config is copied, and neither
        /// the array size nor ConfigLenth changes.
        /// </summary>
        public void SetCofig(byte[] cfgPar)
        {
            int nLenth = cfgPar.Length <= config.Length ? cfgPar.Length : config.Length;
            Array.Copy(cfgPar, config, nLenth);

        }
        /// <summary>
        /// Serializes the record as serial number, function code, length, output count, input
        /// count, config count, output pins, input pins and config, followed by 59. modbusAddr is
        /// not included. With 2 input pins and a 5-byte config the block is 2+2+2+1+1+2+4+5+1 = 20
        /// bytes, matching ConfigBytesLenth = 6 + 14.
        /// </summary>
        public byte[] ToConfigBytes()
        {
            // The block size comes from the stored Length rather than from the arrays, so Length
            // must agree with them for the terminator to land on the last byte.
            byte[] ret = new byte[ConfigBytesLenth];
            int nOfs = 0;
            // nOfs marks the next free byte and advances by each field's size. This field order is
            // the order the parse methods read back.
            Array.Copy(serialNumber, 0, ret, nOfs, serialNumber.Length);
            nOfs += serialNumber.Length;
            Array.Copy(funcCode, 0, ret, nOfs, funcCode.Length);
            nOfs += funcCode.Length;
            Array.Copy(length, 0, ret, nOfs, length.Length);
            nOfs += length.Length;
            ret[nOfs] = outputParsCount;
            nOfs += 1;
            ret[nOfs] = inputParsCout;
            nOfs += 1;
            Array.Copy(configLenth, 0, ret, nOfs, configLenth.Length);
            nOfs += configLenth.Length;
            // Null parameter arrays are skipped, so the list this pin type does not use adds no
            // bytes.
            if (outputPars != null)
            {
                Array.Copy(outputPars, 0, ret, nOfs, outputPars.Length);
                nOfs += outputPars.Length;
            }
            if (inputPars != null)
            {
                Array.Copy(inputPars, 0, ret, nOfs, inputPars.Length);
                nOfs += inputPars.Length;
            }
            // Config is written only when ConfigLenth is non-zero, but the copy length is
            // config.Length, so the two must be equal.
            if (ConfigLenth != 0)
            {
                Array.Copy(config, 0, ret, nOfs, config.Length);
                nOfs += config.Length;
            }
            // The terminator is always the literal 59, even after InvertByBit has complemented the
            // separator field.
            ret[nOfs] = 59;
            nOfs++;
            return ret;
        }
        /// <summary>
        /// Size of the ToConfigBytes block: 6 bytes for the serial number, function code and length
        /// fields, plus Length for everything after them. The frame builders use it both as the
        /// data size and as RegisterNumber.
        /// </summary>
        public int ConfigBytesLenth
        {
            get
            {
                return 6 + Length;
            }
        }
        public DevElement GenerateDevElement()
        {
            return null;
        }
        /// <summary>
        /// Parses a hex string two characters per byte. An odd length gets a leading 0, so ABC
        /// becomes 0ABC and gives {0x0A, 0xBC}. An empty string gives an empty array, and a pair
        /// that is not hex makes Convert.ToByte throw FormatException.
        /// </summary>
        public static byte[] strToHexByte(string hexString)
        {
            if ((hexString.Length) % 2 != 0)
                hexString = hexString.Insert(0, 0.ToString());
            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = System.Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return bytes;
        }
        /// <summary>
        /// Returns the 16 bytes BinaryWriter writes for a decimal. The array is taken inside both
        /// using blocks, after Write and before the writer and the stream are disposed.
        /// </summary>
        public static byte[] DecimalToByteArray(Decimal src)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms))
            {
                bw.Write(src);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Packs a device's hardware attributes into the config layout selected by devElement.Name.
        /// The name is compared against resource strings or, for some devices, fixed names. Each
        /// branch casts HardwareAttributes with as and uses the result directly, so the attribute
        /// object must be the type that branch expects or a NullReferenceException follows.
        /// Two-byte values go low byte first, and any byte a branch skips stays 0 in the new array.
        /// </summary>
        public static byte[] GetHardwareAttribute(DevElement devElement)
        {
            byte[] configuration;
            if (devElement.Name == Properties.Resources.eStop + " " + Properties.Resources.single_channel)
            {
                configuration = new byte[5];
                // ON_OFF and OFF_ON are converted with Convert.ToByte. ToJson shows 0 and 1 in
                // these two bytes as the unable and enable texts.
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as SingleESAttributes).ON_OFF);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as SingleESAttributes).OFF_ON);
                // Test_output 0 writes a zero address and 1 writes ArrTestOutPinAddr[0] low byte
                // first. Any other value leaves the two bytes at the zero a new array starts with.
                if ((devElement.HardwareAttributes as SingleESAttributes).Test_output == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                }
                else if ((devElement.HardwareAttributes as SingleESAttributes).Test_output == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                }
                // The last byte is SafetyType; ToJson shows 1 as the safe_element text and 0 as
                // unsafe_element.
                configuration[4] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.eStop + " " + Properties.Resources.double_channel)
            {
                // Nine-byte double-channel layout, shared with the double NO, NC and complementary
                // switches: ON-OFF, OFF-ON, two test-output addresses, Finaldifference_time and
                // SafetyType. With Test_output 1, ArrTestOutPinAddr must hold two entries.
                configuration = new byte[9];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as ESdoubleAttributes).On_off);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as ESdoubleAttributes).Off_on);
                if ((devElement.HardwareAttributes as ESdoubleAttributes).Test_output == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                    configuration[4] = 0;
                    configuration[5] = 0;
                }
                else if ((devElement.HardwareAttributes as ESdoubleAttributes).Test_output == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                    configuration[4] = (byte)devElement.ArrTestOutPinAddr[1];
                    configuration[5] = (byte)(devElement.ArrTestOutPinAddr[1] >> 8);
                }
                // Finaldifference_time goes low byte first into bytes 6–7: 300 becomes {0x2C,
                // 0x01}, which ToJson shows as 300ms.
                configuration[6] = (byte)(devElement.HardwareAttributes as ESdoubleAttributes).Finaldifference_time;
                configuration[7] = (byte)((devElement.HardwareAttributes as ESdoubleAttributes).Finaldifference_time >> 8);
                configuration[8] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.sw + " " + Properties.Resources.noSingle)
            {
                // Same five-byte layout as the single-channel E-Stop, read from
                // SingleCSNOAttributes.
                configuration = new byte[5];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as SingleCSNOAttributes).ON_OFF);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as SingleCSNOAttributes).OFF_ON);
                if ((devElement.HardwareAttributes as SingleCSNOAttributes).Test_output == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                }
                else if ((devElement.HardwareAttributes as SingleCSNOAttributes).Test_output == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                }
                configuration[4] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.sw + " " + Properties.Resources.ncSingle)
            {
                // Same five-byte layout again, read from SingleCSNCAttributes.
                configuration = new byte[5];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as SingleCSNCAttributes).ON_OFF);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as SingleCSNCAttributes).OFF_ON);
                if ((devElement.HardwareAttributes as SingleCSNCAttributes).Test_output == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                }
                else if ((devElement.HardwareAttributes as SingleCSNCAttributes).Test_output == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                }
                configuration[4] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.sw + " " + Properties.Resources.noDouble)
            {
                // Nine-byte double-channel layout, read from DoubleCSNOAttributes.
                configuration = new byte[9];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as DoubleCSNOAttributes).On_off);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as DoubleCSNOAttributes).Off_on);
                if ((devElement.HardwareAttributes as DoubleCSNOAttributes).Test_output == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                    configuration[4] = 0;
                    configuration[5] = 0;
                }
                else if ((devElement.HardwareAttributes as DoubleCSNOAttributes).Test_output == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                    configuration[4] = (byte)devElement.ArrTestOutPinAddr[1];
                    configuration[5] = (byte)(devElement.ArrTestOutPinAddr[1] >> 8);
                }
                configuration[6] = (byte)(devElement.HardwareAttributes as DoubleCSNOAttributes).Finaldifference_time;
                configuration[7] = (byte)((devElement.HardwareAttributes as DoubleCSNOAttributes).Finaldifference_time >> 8);
                configuration[8] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.sw + " " + Properties.Resources.ncDouble)
            {
                // Nine-byte double-channel layout, read from DoubleCSNCAttributes.
                configuration = new byte[9];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as DoubleCSNCAttributes).On_off);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as DoubleCSNCAttributes).Off_on);
                if ((devElement.HardwareAttributes as DoubleCSNCAttributes).Test_output == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                    configuration[4] = 0;
                    configuration[5] = 0;
                }
                else if ((devElement.HardwareAttributes as DoubleCSNCAttributes).Test_output == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                    configuration[4] = (byte)devElement.ArrTestOutPinAddr[1];
                    configuration[5] = (byte)(devElement.ArrTestOutPinAddr[1] >> 8);
                }
                configuration[6] = (byte)(devElement.HardwareAttributes as DoubleCSNCAttributes).Finaldifference_time;
                configuration[7] = (byte)((devElement.HardwareAttributes as DoubleCSNCAttributes).Finaldifference_time >> 8);
                configuration[8] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.sw + " " + Properties.Resources.comDouble)
            {
                // Nine-byte double-channel layout, read from DoubleCSCNAttributes.
                configuration = new byte[9];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as DoubleCSCNAttributes).On_off);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as DoubleCSCNAttributes).Off_on);
                if ((devElement.HardwareAttributes as DoubleCSCNAttributes).Test_output == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                    configuration[4] = 0;
                    configuration[5] = 0;
                }
                else if ((devElement.HardwareAttributes as DoubleCSCNAttributes).Test_output == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                    configuration[4] = (byte)devElement.ArrTestOutPinAddr[1];
                    configuration[5] = (byte)(devElement.ArrTestOutPinAddr[1] >> 8);
                }
                configuration[6] = (byte)(devElement.HardwareAttributes as DoubleCSCNAttributes).Finaldifference_time;
                configuration[7] = (byte)((devElement.HardwareAttributes as DoubleCSCNAttributes).Finaldifference_time >> 8);
                configuration[8] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == "复位 单通道")
            {
                // This name is compared with a fixed string rather than a resource. The layout is
                // 8 bytes: Pulse_time and Effective_duration low byte first, the two flags, and
                // one test-output address, with no SafetyType byte. ToJson has no case for this
                // name, so its properties cell stays empty.
                configuration = new byte[8];
                configuration[0] = (byte)(devElement.HardwareAttributes as SingleRNOAttributes).Pulse_time;
                configuration[1] = (byte)((devElement.HardwareAttributes as SingleRNOAttributes).Pulse_time >> 8);
                configuration[2] = (byte)(devElement.HardwareAttributes as SingleRNOAttributes).Effective_duration;
                configuration[3] = (byte)((devElement.HardwareAttributes as SingleRNOAttributes).Effective_duration >> 8);
                configuration[4] = Convert.ToByte((devElement.HardwareAttributes as SingleRNOAttributes).ON_OFF);
                configuration[5] = Convert.ToByte((devElement.HardwareAttributes as SingleRNOAttributes).OFF_ON);
                if ((devElement.HardwareAttributes as SingleRNOAttributes).Test_output == 0)
                {
                    configuration[6] = 0;
                    configuration[7] = 0;
                }
                else if ((devElement.HardwareAttributes as SingleRNOAttributes).Test_output == 1)
                {
                    configuration[6] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[7] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                }
            }
            else if (devElement.Name == "SMT")
            {
                // SMT and KS06 share a 3-byte layout: Finaldifference_time low byte first, then
                // SafetyType.
                configuration = new byte[3];
                configuration[0] = (byte)(devElement.HardwareAttributes as Light_curtainAttributes).Finaldifference_time;
                configuration[1] = (byte)((devElement.HardwareAttributes as Light_curtainAttributes).Finaldifference_time >> 8);
                configuration[2] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == "KS06")
            {
                configuration = new byte[3];
                configuration[0] = (byte)(devElement.HardwareAttributes as Light_curtainAttributes).Finaldifference_time;
                configuration[1] = (byte)((devElement.HardwareAttributes as Light_curtainAttributes).Finaldifference_time >> 8);
                configuration[2] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == "光幕")
            {
                // The light-curtain name gets 4 bytes, Finaldifference_time and Finaloff_time,
                // each low byte first, and no SafetyType.
                configuration = new byte[4];
                configuration[0] = (byte)(devElement.HardwareAttributes as Light_curtainAttributes).Finaldifference_time;
                configuration[1] = (byte)((devElement.HardwareAttributes as Light_curtainAttributes).Finaldifference_time >> 8);
                configuration[2] = (byte)(devElement.HardwareAttributes as Light_curtainAttributes).Finaloff_time;
                configuration[3] = (byte)((devElement.HardwareAttributes as Light_curtainAttributes).Finaloff_time >> 8);
            }
            else if (devElement.Name == "IIIA")
            {
                // IIIA uses 9 bytes: left ON-OFF, left OFF-ON and the left test-output address
                // from ArrTestOutPinAddr[0], then the same three for the right side from
                // ArrTestOutPinAddr[1], then SafetyType.
                configuration = new byte[9];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as IIIAAttributes).ON_OFF_Left);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as IIIAAttributes).OFF_ON_Left);
                if ((devElement.HardwareAttributes as IIIAAttributes).Test_output_left == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                }
                else if ((devElement.HardwareAttributes as IIIAAttributes).Test_output_left == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                }
                configuration[4] = Convert.ToByte((devElement.HardwareAttributes as IIIAAttributes).ON_OFF_Right);
                configuration[5] = Convert.ToByte((devElement.HardwareAttributes as IIIAAttributes).OFF_ON_Right);
                if ((devElement.HardwareAttributes as IIIAAttributes).Test_output_right == 0)
                {
                    configuration[6] = 0;
                    configuration[7] = 0;
                }
                else if ((devElement.HardwareAttributes as IIIAAttributes).Test_output_right == 1)
                {
                    configuration[6] = (byte)devElement.ArrTestOutPinAddr[1];
                    configuration[7] = (byte)(devElement.ArrTestOutPinAddr[1] >> 8);
                }
                configuration[8] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == "IIIC")
            {
                // IIIC uses 21 bytes: the left 1 and left 2 groups at offsets 0 and 4, two zero
                // bytes, the right 1 and right 2 groups at 10 and 14, two more zero bytes, then
                // SafetyType. The four test-output addresses come from ArrTestOutPinAddr[0] to [3]
                // in that order.
                configuration = new byte[21];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as IIICAttributes).ON_OFF_Left1);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as IIICAttributes).OFF_ON_Left1);
                if ((devElement.HardwareAttributes as IIICAttributes).Test_output_left1 == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                }
                else if ((devElement.HardwareAttributes as IIICAttributes).Test_output_left1 == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                }
                configuration[4] = Convert.ToByte((devElement.HardwareAttributes as IIICAttributes).ON_OFF_Left2);
                configuration[5] = Convert.ToByte((devElement.HardwareAttributes as IIICAttributes).OFF_ON_Left2);
                if ((devElement.HardwareAttributes as IIICAttributes).Test_output_left2 == 0)
                {
                    configuration[6] = 0;
                    configuration[7] = 0;
                }
                else if ((devElement.HardwareAttributes as IIICAttributes).Test_output_left2 == 1)
                {
                    configuration[6] = (byte)devElement.ArrTestOutPinAddr[1];
                    configuration[7] = (byte)(devElement.ArrTestOutPinAddr[1] >> 8);
                }
                // Bytes 8–9 and, further on, 18–19 are always zero.
                configuration[8] = 0;
                configuration[9] = 0;
                configuration[10] = Convert.ToByte((devElement.HardwareAttributes as IIICAttributes).ON_OFF_Right1);
                configuration[11] = Convert.ToByte((devElement.HardwareAttributes as IIICAttributes).OFF_ON_Right1);
                if ((devElement.HardwareAttributes as IIICAttributes).Test_output_right1 == 0)
                {
                    configuration[12] = 0;
                    configuration[13] = 0;
                }
                else if ((devElement.HardwareAttributes as IIICAttributes).Test_output_right1 == 1)
                {
                    configuration[12] = (byte)devElement.ArrTestOutPinAddr[2];
                    configuration[13] = (byte)(devElement.ArrTestOutPinAddr[2] >> 8);
                }
                configuration[14] = Convert.ToByte((devElement.HardwareAttributes as IIICAttributes).ON_OFF_Right2);
                configuration[15] = Convert.ToByte((devElement.HardwareAttributes as IIICAttributes).OFF_ON_Right2);
                if ((devElement.HardwareAttributes as IIICAttributes).Test_output_right2 == 0)
                {
                    configuration[16] = 0;
                    configuration[17] = 0;
                }
                else if ((devElement.HardwareAttributes as IIICAttributes).Test_output_right2 == 1)
                {
                    configuration[16] = (byte)devElement.ArrTestOutPinAddr[3];
                    configuration[17] = (byte)(devElement.ArrTestOutPinAddr[3] >> 8);
                }
                configuration[18] = 0;
                configuration[19] = 0;
                configuration[20] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.singleDefense)
            {
                // Single zone: the ON-OFF and OFF-ON flags and SafetyType, with no test output, 3
                // bytes.
                configuration = new byte[3];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as Single_defense_areaAttributes).On_off);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as Single_defense_areaAttributes).Off_on);
                configuration[2] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.twoDefense)
            {
                // Two zones: one ON-OFF and OFF-ON pair per zone, then SafetyType, 5 bytes.
                configuration = new byte[5];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as Second_defense_areaAttributes).On_off1);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as Second_defense_areaAttributes).Off_on1);
                configuration[2] = Convert.ToByte((devElement.HardwareAttributes as Second_defense_areaAttributes).On_off2);
                configuration[3] = Convert.ToByte((devElement.HardwareAttributes as Second_defense_areaAttributes).Off_on2);
                configuration[4] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.threeDefense)
            {
                // Three zones: three flag pairs and then SafetyType, 7 bytes.
                configuration = new byte[7];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as Three_defense_areaAttributes).On_off1);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as Three_defense_areaAttributes).Off_on1);
                configuration[2] = Convert.ToByte((devElement.HardwareAttributes as Three_defense_areaAttributes).On_off2);
                configuration[3] = Convert.ToByte((devElement.HardwareAttributes as Three_defense_areaAttributes).Off_on2);
                configuration[4] = Convert.ToByte((devElement.HardwareAttributes as Three_defense_areaAttributes).On_off3);
                configuration[5] = Convert.ToByte((devElement.HardwareAttributes as Three_defense_areaAttributes).Off_on3);
                configuration[6] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.fourwire)
            {
                // Four-wire device: both test-output addresses are written without a Test_output
                // check, so ArrTestOutPinAddr must hold two entries. Bytes 4–8 are zero and byte 9
                // is SafetyType.
                configuration = new byte[10];
                configuration[0] = (byte)devElement.ArrTestOutPinAddr[0];
                configuration[1] = (byte)(devElement.ArrTestOutPinAddr[0]>>8);
                configuration[2] = (byte)devElement.ArrTestOutPinAddr[1];
                configuration[3] = (byte)(devElement.ArrTestOutPinAddr[1]>>8);
                configuration[4] = 0;
                configuration[5] = 0;
                configuration[6] = 0;
                configuration[7] = 0;
                configuration[8] = 0;
                configuration[9] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.mutingSensor1)
            {
                // One muting sensor: a group of ON-OFF, OFF-ON and a test-output address, then
                // SafetyType, 5 bytes. ToJson reads an all-zero address here as test output
                // disabled.
                configuration = new byte[5];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as Shield_1Attributes).On_off);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as Shield_1Attributes).Off_on);
                if ((devElement.HardwareAttributes as Shield_1Attributes).Test_output == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                }
                else if ((devElement.HardwareAttributes as Shield_1Attributes).Test_output == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                }
                configuration[4] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.mutingSensor2)
            {
                // Two muting sensors: two four-byte groups and then SafetyType, 9 bytes. Sensor n
                // takes its address from ArrTestOutPinAddr[n - 1].
                configuration = new byte[9];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as Shield_2Attributes).On_off1);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as Shield_2Attributes).Off_on1);
                if ((devElement.HardwareAttributes as Shield_2Attributes).Test_output1 == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                }
                else if ((devElement.HardwareAttributes as Shield_2Attributes).Test_output1 == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                }
                configuration[4] = Convert.ToByte((devElement.HardwareAttributes as Shield_2Attributes).On_off2);
                configuration[5] = Convert.ToByte((devElement.HardwareAttributes as Shield_2Attributes).Off_on2);
                if ((devElement.HardwareAttributes as Shield_2Attributes).Test_output2 == 0)
                {
                    configuration[6] = 0;
                    configuration[7] = 0;
                }
                else if ((devElement.HardwareAttributes as Shield_2Attributes).Test_output2 == 1)
                {
                    configuration[6] = (byte)devElement.ArrTestOutPinAddr[1];
                    configuration[7] = (byte)(devElement.ArrTestOutPinAddr[1] >> 8);
                }
                configuration[8] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.mutingSensor3)
            {
                // Three muting sensors: three groups and SafetyType, 3 × 4 + 1 = 13 bytes.
                configuration = new byte[13];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as Shield_3Attributes).On_off1);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as Shield_3Attributes).Off_on1);
                if ((devElement.HardwareAttributes as Shield_3Attributes).Test_output1 == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                }
                else if ((devElement.HardwareAttributes as Shield_3Attributes).Test_output1 == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                }
                configuration[4] = Convert.ToByte((devElement.HardwareAttributes as Shield_3Attributes).On_off2);
                configuration[5] = Convert.ToByte((devElement.HardwareAttributes as Shield_3Attributes).Off_on2);
                if ((devElement.HardwareAttributes as Shield_3Attributes).Test_output2 == 0)
                {
                    configuration[6] = 0;
                    configuration[7] = 0;
                }
                else if ((devElement.HardwareAttributes as Shield_3Attributes).Test_output2 == 1)
                {
                    configuration[6] = (byte)devElement.ArrTestOutPinAddr[1];
                    configuration[7] = (byte)(devElement.ArrTestOutPinAddr[1] >> 8);
                }
                configuration[8] = Convert.ToByte((devElement.HardwareAttributes as Shield_3Attributes).On_off3);
                configuration[9] = Convert.ToByte((devElement.HardwareAttributes as Shield_3Attributes).Off_on3);
                if ((devElement.HardwareAttributes as Shield_3Attributes).Test_output3 == 0)
                {
                    configuration[10] = 0;
                    configuration[11] = 0;
                }
                else if ((devElement.HardwareAttributes as Shield_3Attributes).Test_output3 == 1)
                {
                    configuration[10] = (byte)devElement.ArrTestOutPinAddr[2];
                    configuration[11] = (byte)(devElement.ArrTestOutPinAddr[2] >> 8);
                }
                configuration[12] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.mutingSensor4)
            {
                // Four muting sensors: four groups and SafetyType, 17 bytes, using
                // ArrTestOutPinAddr[0] to [3].
                configuration = new byte[17];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as Shield_4Attributes).On_off1);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as Shield_4Attributes).Off_on1);
                if ((devElement.HardwareAttributes as Shield_4Attributes).Test_output1 == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                }
                else if ((devElement.HardwareAttributes as Shield_4Attributes).Test_output1 == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                }
                configuration[4] = Convert.ToByte((devElement.HardwareAttributes as Shield_4Attributes).On_off2);
                configuration[5] = Convert.ToByte((devElement.HardwareAttributes as Shield_4Attributes).Off_on2);
                if ((devElement.HardwareAttributes as Shield_4Attributes).Test_output2 == 0)
                {
                    configuration[6] = 0;
                    configuration[7] = 0;
                }
                else if ((devElement.HardwareAttributes as Shield_4Attributes).Test_output2 == 1)
                {
                    configuration[6] = (byte)devElement.ArrTestOutPinAddr[1];
                    configuration[7] = (byte)(devElement.ArrTestOutPinAddr[1] >> 8);
                }
                configuration[8] = Convert.ToByte((devElement.HardwareAttributes as Shield_4Attributes).On_off3);
                configuration[9] = Convert.ToByte((devElement.HardwareAttributes as Shield_4Attributes).Off_on3);
                if ((devElement.HardwareAttributes as Shield_4Attributes).Test_output3 == 0)
                {
                    configuration[10] = 0;
                    configuration[11] = 0;
                }
                else if ((devElement.HardwareAttributes as Shield_4Attributes).Test_output3 == 1)
                {
                    configuration[10] = (byte)devElement.ArrTestOutPinAddr[2];
                    configuration[11] = (byte)(devElement.ArrTestOutPinAddr[2] >> 8);
                }
                configuration[12] = Convert.ToByte((devElement.HardwareAttributes as Shield_4Attributes).On_off4);
                configuration[13] = Convert.ToByte((devElement.HardwareAttributes as Shield_4Attributes).Off_on4);
                if ((devElement.HardwareAttributes as Shield_4Attributes).Test_output4 == 0)
                {
                    configuration[14] = 0;
                    configuration[15] = 0;
                }
                else if ((devElement.HardwareAttributes as Shield_4Attributes).Test_output4 == 1)
                {
                    configuration[14] = (byte)devElement.ArrTestOutPinAddr[3];
                    configuration[15] = (byte)(devElement.ArrTestOutPinAddr[3] >> 8);
                }
                configuration[16] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.eleModeSelection2)
            {
                // Two-position mode selection: the same four-byte group per position as the muting
                // sensors, then SafetyType, 9 bytes.
                configuration = new byte[9];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_2Attributes).ON_OFF_Mode1);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_2Attributes).OFF_ON_Mode1);
                if ((devElement.HardwareAttributes as Mode_select_2Attributes).Test_output_mode1 == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                }
                else if ((devElement.HardwareAttributes as Mode_select_2Attributes).Test_output_mode1 == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                }
                configuration[4] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_2Attributes).ON_OFF_Mode2);
                configuration[5] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_2Attributes).OFF_ON_Mode2);
                if ((devElement.HardwareAttributes as Mode_select_2Attributes).Test_output_mode2 == 0)
                {
                    configuration[6] = 0;
                    configuration[7] = 0;
                }
                else if ((devElement.HardwareAttributes as Mode_select_2Attributes).Test_output_mode2 == 1)
                {
                    configuration[6] = (byte)devElement.ArrTestOutPinAddr[1];
                    configuration[7] = (byte)(devElement.ArrTestOutPinAddr[1] >> 8);
                }
                configuration[8] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.eleModeSelection3)
            {
                // Three positions: 3 × 4 + 1 = 13 bytes.
                configuration = new byte[13];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_3Attributes).ON_OFF_Mode1);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_3Attributes).OFF_ON_Mode1);
                if ((devElement.HardwareAttributes as Mode_select_3Attributes).Test_output_mode1 == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                }
                else if ((devElement.HardwareAttributes as Mode_select_3Attributes).Test_output_mode1 == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                }
                configuration[4] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_3Attributes).ON_OFF_Mode2);
                configuration[5] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_3Attributes).OFF_ON_Mode2);
                if ((devElement.HardwareAttributes as Mode_select_3Attributes).Test_output_mode2 == 0)
                {
                    configuration[6] = 0;
                    configuration[7] = 0;
                }
                else if ((devElement.HardwareAttributes as Mode_select_3Attributes).Test_output_mode2 == 1)
                {
                    configuration[6] = (byte)devElement.ArrTestOutPinAddr[1];
                    configuration[7] = (byte)(devElement.ArrTestOutPinAddr[1] >> 8);
                }
                configuration[8] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_3Attributes).ON_OFF_Mode3);
                configuration[9] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_3Attributes).OFF_ON_Mode3);
                if ((devElement.HardwareAttributes as Mode_select_3Attributes).Test_output_mode3 == 0)
                {
                    configuration[10] = 0;
                    configuration[11] = 0;
                }
                else if ((devElement.HardwareAttributes as Mode_select_3Attributes).Test_output_mode3 == 1)
                {
                    configuration[10] = (byte)devElement.ArrTestOutPinAddr[2];
                    configuration[11] = (byte)(devElement.ArrTestOutPinAddr[2] >> 8);
                }
                configuration[12] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.eleModeSelection4)
            {
                // Four positions: 4 × 4 + 1 = 17 bytes, with addresses from ArrTestOutPinAddr[0]
                // to [3].
                configuration = new byte[17];
                configuration[0] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_4Attributes).ON_OFF_Mode1);
                configuration[1] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_4Attributes).OFF_ON_Mode1);
                if ((devElement.HardwareAttributes as Mode_select_4Attributes).Test_output_mode1 == 0)
                {
                    configuration[2] = 0;
                    configuration[3] = 0;
                }
                else if ((devElement.HardwareAttributes as Mode_select_4Attributes).Test_output_mode1 == 1)
                {
                    configuration[2] = (byte)devElement.ArrTestOutPinAddr[0];
                    configuration[3] = (byte)(devElement.ArrTestOutPinAddr[0] >> 8);
                }
                configuration[4] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_4Attributes).ON_OFF_Mode2);
                configuration[5] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_4Attributes).OFF_ON_Mode2);
                if ((devElement.HardwareAttributes as Mode_select_4Attributes).Test_output_mode2 == 0)
                {
                    configuration[6] = 0;
                    configuration[7] = 0;
                }
                else if ((devElement.HardwareAttributes as Mode_select_4Attributes).Test_output_mode2 == 1)
                {
                    configuration[6] = (byte)devElement.ArrTestOutPinAddr[1];
                    configuration[7] = (byte)(devElement.ArrTestOutPinAddr[1] >> 8);
                }
                configuration[8] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_4Attributes).ON_OFF_Mode3);
                configuration[9] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_4Attributes).OFF_ON_Mode3);
                if ((devElement.HardwareAttributes as Mode_select_4Attributes).Test_output_mode3 == 0)
                {
                    configuration[10] = 0;
                    configuration[11] = 0;
                }
                else if ((devElement.HardwareAttributes as Mode_select_4Attributes).Test_output_mode3 == 1)
                {
                    configuration[10] = (byte)devElement.ArrTestOutPinAddr[2];
                    configuration[11] = (byte)(devElement.ArrTestOutPinAddr[2] >> 8);
                }
                configuration[12] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_4Attributes).ON_OFF_Mode4);
                configuration[13] = Convert.ToByte((devElement.HardwareAttributes as Mode_select_4Attributes).OFF_ON_Mode4);
                if ((devElement.HardwareAttributes as Mode_select_4Attributes).Test_output_mode4 == 0)
                {
                    configuration[14] = 0;
                    configuration[15] = 0;
                }
                else if ((devElement.HardwareAttributes as Mode_select_4Attributes).Test_output_mode4 == 1)
                {
                    configuration[14] = (byte)devElement.ArrTestOutPinAddr[3];
                    configuration[15] = (byte)(devElement.ArrTestOutPinAddr[3] >> 8);
                }
                configuration[16] = (byte)devElement.HardwareAttributes.SafetyType;
            }
            else if (devElement.Name == Properties.Resources.mc + " " + Properties.Resources.single_channel)
            {
                // MC, BC and PNP elements, single and double channel, share a 4-byte layout. For
                // SafetyType 1, bytes 0 and 1 are set to 1 and bytes 2–3 hold
                // Dynamic_detection_pulse_time low byte first. For any other SafetyType all four
                // bytes stay 0. ToJson reads the 1,1 pair as the safe case.
                configuration = new byte[4];
                if ((devElement.HardwareAttributes as SingleMCAttributes).SafetyType == 1)
                {
                    configuration[0] = 1;
                    configuration[1] = 1;
                    configuration[2] = (byte)(devElement.HardwareAttributes as SingleMCAttributes).Dynamic_detection_pulse_time;
                    configuration[3] = (byte)((devElement.HardwareAttributes as SingleMCAttributes).Dynamic_detection_pulse_time >> 8);
                }
            }
            else if (devElement.Name == Properties.Resources.mc + " " + Properties.Resources.double_channel)
            {
                // Same 4-byte layout, read from DoubleMCAttributes.
                configuration = new byte[4];
                if ((devElement.HardwareAttributes as DoubleMCAttributes).SafetyType == 1)
                {
                    configuration[0] = 1;
                    configuration[1] = 1;
                    configuration[2] = (byte)(devElement.HardwareAttributes as DoubleMCAttributes).Dynamic_detection_pulse_time;
                    configuration[3] = (byte)((devElement.HardwareAttributes as DoubleMCAttributes).Dynamic_detection_pulse_time >> 8);
                }
            }
            else if (devElement.Name == Properties.Resources.bc + " " + Properties.Resources.single_channel)
            {
                // Same layout, read from SingleBCAttributes.
                configuration = new byte[4];
                if ((devElement.HardwareAttributes as SingleBCAttributes).SafetyType == 1)
                {
                    configuration[0] = 1;
                    configuration[1] = 1;
                    configuration[2] = (byte)(devElement.HardwareAttributes as SingleBCAttributes).Dynamic_detection_pulse_time;
                    configuration[3] = (byte)((devElement.HardwareAttributes as SingleBCAttributes).Dynamic_detection_pulse_time >> 8);
                }
            }
            else if (devElement.Name == Properties.Resources.bc + " " + Properties.Resources.double_channel)
            {
                // Same layout, read from DoubleBCAttributes.
                configuration = new byte[4];
                if ((devElement.HardwareAttributes as DoubleBCAttributes).SafetyType == 1)
                {
                    configuration[0] = 1;
                    configuration[1] = 1;
                    configuration[2] = (byte)(devElement.HardwareAttributes as DoubleBCAttributes).Dynamic_detection_pulse_time;
                    configuration[3] = (byte)((devElement.HardwareAttributes as DoubleBCAttributes).Dynamic_detection_pulse_time >> 8);
                }
            }
            else if (devElement.Name == Properties.Resources.pnp_out + " " + Properties.Resources.single_channel)
            {
                // Same layout, read from SinglePNPAttributes.
                configuration = new byte[4];
                if ((devElement.HardwareAttributes as SinglePNPAttributes).SafetyType == 1)
                {
                    configuration[0] = 1;
                    configuration[1] = 1;
                    configuration[2] = (byte)(devElement.HardwareAttributes as SinglePNPAttributes).Dynamic_detection_pulse_time;
                    configuration[3] = (byte)((devElement.HardwareAttributes as SinglePNPAttributes).Dynamic_detection_pulse_time >> 8);
                }
            }
            else if (devElement.Name == Properties.Resources.pnp_out + " " + Properties.Resources.double_channel)
            {
                // Same layout, read from DoublePNPAttributes.
                configuration = new byte[4];
                if ((devElement.HardwareAttributes as DoublePNPAttributes).SafetyType == 1)
                {
                    configuration[0] = 1;
                    configuration[1] = 1;
                    configuration[2] = (byte)(devElement.HardwareAttributes as DoublePNPAttributes).Dynamic_detection_pulse_time;
                    configuration[3] = (byte)((devElement.HardwareAttributes as DoublePNPAttributes).Dynamic_detection_pulse_time >> 8);
                }
            }
            else if (devElement.Name == Properties.Resources.securityEncoderAB || devElement.Name == Properties.Resources.unsecuredEncoderAB)
            {
                // AB encoders use 2 bytes under either the safety or the non-safety name. Byte 0
                // maps Service_voltage 1 to 5, 2 to 24 and anything else to 0, and byte 1 is
                // always 2. ToJson prints a non-zero byte 0 followed by V.
                configuration = new byte[2];
                switch ((devElement.HardwareAttributes as ABIEncdrAttributes).Service_voltage)
                {
                    case 1: configuration[0] = 5; break;
                    case 2: configuration[0] = 24; break;
                    default: configuration[0] = 0; break;
                }
                configuration[1] = 2;
            }
            else if (devElement.Name == Properties.Resources.securityEncoderSin || devElement.Name == Properties.Resources.unsecuredEncoderSin)
            {
                // Sin/cos encoders use the same 2-byte layout, read from SCEncdrAttributes.
                configuration = new byte[2];
                switch ((devElement.HardwareAttributes as SCEncdrAttributes).Service_voltage)
                {
                    case 1: configuration[0] = 5; break;
                    case 2: configuration[0] = 24; break;
                    default: configuration[0] = 0; break;
                }
                configuration[1] = 2;
            }
            else if (devElement.Name == Properties.Resources.securityEncoderSsi || devElement.Name == Properties.Resources.unsecuredEncoderSsi)
            {
                // SSI encoders use 30 bytes: the voltage byte as for the other encoders, then
                // Encoder_mode, Total_bit, Initial_bit, Location_data_bit, a four-byte Baud,
                // Location_data_transmission_mode, Between_data_bits, Encoding_method and
                // Maximum_data_receiving_interval. Two 7-byte blocks follow at offsets 13 and 20.
                // Bytes 27–29 are never written and stay 0.
                configuration = new byte[30];
                switch ((devElement.HardwareAttributes as SSIEncdrAttributes).Service_voltage)
                {
                    case 1: configuration[0] = 5; break;
                    case 2: configuration[0] = 24; break;
                    default: configuration[0] = 0; break;
                }
                configuration[1] = (byte)(devElement.HardwareAttributes as SSIEncdrAttributes).Encoder_mode;
                configuration[2] = (byte)(devElement.HardwareAttributes as SSIEncdrAttributes).Total_bit;
                configuration[3] = (byte)(devElement.HardwareAttributes as SSIEncdrAttributes).Initial_bit;
                configuration[4] = (byte)(devElement.HardwareAttributes as SSIEncdrAttributes).Location_data_bit;
                // Baud is split into four bytes, lowest first, the order bytesToInt reads in
                // ToJson: 500 becomes {0xF4, 0x01, 0x00, 0x00}.
                configuration[5] = (byte)((devElement.HardwareAttributes as SSIEncdrAttributes).Baud);
                configuration[6] = (byte)((devElement.HardwareAttributes as SSIEncdrAttributes).Baud >> 8);
                configuration[7] = (byte)((devElement.HardwareAttributes as SSIEncdrAttributes).Baud >> 16);
                configuration[8] = (byte)((devElement.HardwareAttributes as SSIEncdrAttributes).Baud >> 24);
                configuration[9] = (byte)(devElement.HardwareAttributes as SSIEncdrAttributes).Location_data_transmission_mode;
                // Between_data_bits is kept only for transmission mode 1; in any other mode byte
                // 10 is 0.
                if ((devElement.HardwareAttributes as SSIEncdrAttributes).Location_data_transmission_mode == 1)
                {
                    configuration[10] = (byte)(devElement.HardwareAttributes as SSIEncdrAttributes).Between_data_bits;
                }
                else
                {
                    configuration[10] = 0;
                }
                configuration[11] = (byte)(devElement.HardwareAttributes as SSIEncdrAttributes).Encoding_method;
                configuration[12] = (byte)(devElement.HardwareAttributes as SSIEncdrAttributes).Maximum_data_receiving_interval;
                //对第13个字节进行赋值
                Array.Copy((devElement.HardwareAttributes as SSIEncdrAttributes).setenable((devElement.HardwareAttributes as SSIEncdrAttributes).zero_error, (devElement.HardwareAttributes as SSIEncdrAttributes).one_error), 0, configuration, 13, 7);
                //对第20个字节进行赋值
                Array.Copy((devElement.HardwareAttributes as SSIEncdrAttributes).setenable01((devElement.HardwareAttributes as SSIEncdrAttributes).zero_error, (devElement.HardwareAttributes as SSIEncdrAttributes).one_error), 0, configuration, 20, 7);

            }
            else if (CommonDef.IsDZSRadarElement(devElement.Name))//说明是定制安全型，则使用此
            {
                // Checked after every named branch, so a name matched earlier never reaches here.
                // The single byte is Four_IOs_configure, which ToJson casts to DORROVAN.DZSCfgWayType.
                configuration = new byte[1];
                configuration[0] = (byte)(devElement.HardwareAttributes as KLMsAttributes).Four_IOs_configure;
            }
            else
            {
                // An unmatched name yields an empty array, so the element gets a ConfigLenth of 0
                // and ToConfigBytes writes no config bytes.
                configuration = new byte[] { };
            }
            return configuration;
        }

        /// <summary>
        /// Fills a TCP frame that writes this record: function code 0x46, unit 2, StartAddr from
        /// ModbusAddr, and the ToConfigBytes block as data. The transaction ID is incremented on
        /// each call, and the output stream is generated only after every field has been assigned.
        /// </summary>
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x00;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x46;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            // RegisterNumber is given the byte count of the block, the same value passed to
            // SetData.
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            // Lenth is 6 plus the block size, so a 20-byte block gives 26.
            jalratoTcpInfoFrame.Lenth = 6 + ConfigBytesLenth;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        /// <summary>
        /// Serial counterpart of GenerateWTcpInfoFrame. It sets the same unit, function code,
        /// address and data, with DataLenth holding the block size and no transaction or protocol
        /// ID.
        /// </summary>
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // The block size is read once here and used for both RegisterNumber and DataLenth.
            int nLenth = ConfigBytesLenth;
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x46;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = nLenth;
            jalratoSeInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            jalratoSeInfoFrame.DataLenth = nLenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }
        //生成读取数据的数据帧
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame, int lenthPar)
        {
            // Builds a TCP read request with function code 0x45 at this record's ModbusAddr. The
            // caller supplies the amount to read in lenthPar. No data is attached, so Lenth is
            // fixed at 6.
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x00;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x45;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            // RegisterNumber takes whatever lenthPar the caller passes; this method does not
            // compare it with ConfigBytesLenth.
            jalratoTcpInfoFrame.RegisterNumber = lenthPar;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        /// <summary>
        /// Serial read request with the same unit, function code 0x45 and address as the TCP read,
        /// and the caller's lenthPar as RegisterNumber.
        /// </summary>
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame, int lenthPar)
        {
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x45;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = lenthPar;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }
        //从Info帧中解析出CPU元素
        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Reads the ToConfigBytes layout back from the frame's Data, each field guarded by a
            // cumulative minimum DataLenth. A short frame fills the leading fields it covers and
            // leaves the rest unchanged. The fixed fields copy into the existing two-byte arrays,
            // so those must already be allocated, for example by Initialize. ModbusAddr and the
            // trailing separator are not read.
            int nOfs = 0;
            if (jalratoTcpInfoFrame.DataLenth >= 2)
            {
                // The serial number occupies Data[0] and Data[1], and nOfs then advances exactly
                // as the offset did in ToConfigBytes.
                Array.Copy(jalratoTcpInfoFrame.Data, nOfs, serialNumber, 0, 2);
                nOfs += 2;
            }
            if (jalratoTcpInfoFrame.DataLenth >= 4)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, nOfs, funcCode, 0, 2);
                nOfs += 2;
            }
            if (jalratoTcpInfoFrame.DataLenth >= 6)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, nOfs, length, 0, 2);
                nOfs += 2;
            }
            // The counts are single bytes at offsets 6 and 7, so these guards need 7 and 8 bytes.
            if (jalratoTcpInfoFrame.DataLenth >= 7)
            {
                outputParsCount = jalratoTcpInfoFrame.Data[nOfs];
                nOfs += 1;
            }
            if (jalratoTcpInfoFrame.DataLenth >= 8)
            {
                inputParsCout = jalratoTcpInfoFrame.Data[nOfs];
                nOfs += 1;
            }
            if (jalratoTcpInfoFrame.DataLenth >= 10)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, nOfs, configLenth, 0, 2);
                nOfs += 2;
            }
            // The pin and config guards use the counts just parsed. With 0 output pins, 2 input
            // pins and ConfigLenth 5, the input pins need DataLenth ≥ 14 and the config ≥ 19.
            if (jalratoTcpInfoFrame.DataLenth >= 10 + OutputParsCount * 2)
            {
                // New arrays sized from the parsed counts replace the old ones, so after a full
                // parse each array matches its count.
                outputPars = new byte[OutputParsCount * 2];
                Array.Copy(jalratoTcpInfoFrame.Data, nOfs, outputPars, 0, OutputParsCount * 2);
                nOfs += OutputParsCount * 2;
            }
            // Input pins follow the output pins in the block, so their guard adds the output bytes
            // to the base of 10.
            if (jalratoTcpInfoFrame.DataLenth >= 10 + OutputParsCount * 2 + InputParsCount * 2)
            {
                inputPars = new byte[InputParsCount * 2];
                Array.Copy(jalratoTcpInfoFrame.Data, nOfs, inputPars, 0, InputParsCount * 2);
                nOfs += InputParsCount * 2;
            }
            // The config guard uses ConfigLenth as just parsed from bytes 8–9.
            if (jalratoTcpInfoFrame.DataLenth >= 10 + OutputParsCount * 2 + InputParsCount * 2 + ConfigLenth)
            {
                config = new byte[ConfigLenth];
                Array.Copy(jalratoTcpInfoFrame.Data, nOfs, config, 0, ConfigLenth);
                nOfs += ConfigLenth;
            }
        }
        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // Same layout and the same DataLenth guards as ParseFromTcpInfoFrame, applied to a
            // serial frame's Data.
            int nOfs = 0;
            if (jalratoSeInfoFrame.DataLenth >= 2)
            {
                Array.Copy(jalratoSeInfoFrame.Data, nOfs, serialNumber, 0, 2);
                nOfs += 2;
            }
            if (jalratoSeInfoFrame.DataLenth >= 4)
            {
                Array.Copy(jalratoSeInfoFrame.Data, nOfs, funcCode, 0, 2);
                nOfs += 2;
            }
            if (jalratoSeInfoFrame.DataLenth >= 6)
            {
                Array.Copy(jalratoSeInfoFrame.Data, nOfs, length, 0, 2);
                nOfs += 2;
            }
            if (jalratoSeInfoFrame.DataLenth >= 7)
            {
                outputParsCount = jalratoSeInfoFrame.Data[nOfs];
                nOfs += 1;
            }
            if (jalratoSeInfoFrame.DataLenth >= 8)
            {
                inputParsCout = jalratoSeInfoFrame.Data[nOfs];
                nOfs += 1;
            }
            if (jalratoSeInfoFrame.DataLenth >= 10)
            {
                Array.Copy(jalratoSeInfoFrame.Data, nOfs, configLenth, 0, 2);
                nOfs += 2;
            }
            if (jalratoSeInfoFrame.DataLenth >= 10 + OutputParsCount * 2)
            {
                outputPars = new byte[OutputParsCount * 2];
                Array.Copy(jalratoSeInfoFrame.Data, nOfs, outputPars, 0, OutputParsCount * 2);
                nOfs += OutputParsCount * 2;
            }
            if (jalratoSeInfoFrame.DataLenth >= 10 + OutputParsCount * 2 + InputParsCount * 2)
            {
                inputPars = new byte[InputParsCount * 2];
                Array.Copy(jalratoSeInfoFrame.Data, nOfs, inputPars, 0, InputParsCount * 2);
                nOfs += InputParsCount * 2;
            }
            if (jalratoSeInfoFrame.DataLenth >= 10 + OutputParsCount * 2 + InputParsCount * 2 + ConfigLenth)
            {
                config = new byte[ConfigLenth];
                Array.Copy(jalratoSeInfoFrame.Data, nOfs, config, 0, ConfigLenth);
                nOfs += ConfigLenth;
            }
        }
        #endregion
        #region Compare
        /// <summary>
        /// Complements every byte of the record in place except modbusAddr. The address still
        /// matches, while every other field, counts included, becomes its one's complement, and
        /// calling it twice restores the original. Because struct copies share arrays, invert a
        /// copy made with the copy constructor when the original must be kept.
        /// </summary>
        public void InvertByBit()
        {
            for (int i = 0; i < serialNumber.Length; i++)
            {
                serialNumber[i] = (byte)(~serialNumber[i]);
            }
            for (int i = 0; i < funcCode.Length; i++)
            {
                funcCode[i] = (byte)(~funcCode[i]);
            }
            for (int i = 0; i < length.Length; i++)
            {
                length[i] = (byte)(~length[i]);
            }
            // Once complemented, the counts no longer give the array sizes, so the Inverted*
            // comparisons read the other element's raw arrays, bounded by this element's count,
            // rather than its decoded lists.
            outputParsCount = (byte)(~outputParsCount);
            inputParsCout = (byte)(~inputParsCout);

            for (int i = 0; i < configLenth.Length; i++)
            {
                configLenth[i] = (byte)(~configLenth[i]);
            }
            for (int i = 0; i < outputPars.Length; i++)
            {
                outputPars[i] = (byte)(~outputPars[i]);
            }
            for (int i = 0; i < inputPars.Length; i++)
            {
                inputPars[i] = (byte)(~inputPars[i]);
            }
            for (int i = 0; i < config.Length; i++)
            {
                config[i] = (byte)(~config[i]);
            }
            separator = (byte)(~separator);
        }
        /// <summary>
        /// 相等判定方法
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool EqualsTo(CpuElement other)
        {
            // Compares the address and each header field before the arrays and returns at the
            // first difference. The list and config checks then compare pins and bytes.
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
            if (Length != other.Length)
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
            // By this point the counts and config length already match, so the list and config
            // checks compare data of equal length.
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
        /// <summary>
        /// True when other holds the bitwise complement of this record, as InvertByBit produces on
        /// a copy. The address is compared directly because InvertByBit leaves it unchanged; every
        /// other field is compared with other's Inverted view.
        /// </summary>
        public bool InvertedEqualsTo(CpuElement other)
        {
            if (ModbusAddr != other.ModbusAddr)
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
            if (Length != other.InvertedLength)
            {
                return false;
            }
            if (OutputParsCount != other.InvertedOutputParsCount)
            {
                return false;
            }
            if (InputParsCount != other.InvertedInputParsCount)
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
        #endregion
        #region json
        //html单元格内容
        public string ToJson(bool bHtml,FrmMain mainFrm, string sEleName, int mdlIdx)
        {
            // Builds one table row as a JSON object string with col_id, col_type, col_rename,
            // col_interface and col_properties, whose values carry div-wrapped HTML. When bHtml is
            // false the pin lookups still run, but an empty string is returned.
            string sInterface;
            byte[] addr = null;
            string[] sRename;
            string jsonDat;

            // Elements that IsDZSRadarElement accepts, and any element with input pins, are
            // described by their input pins; all others by their output pins. The decoded
            // addresses are packed back into bytes low byte first, so pin 291 becomes {0x23,
            // 0x01}, before GetPinNamesByAddress looks them up.
            if (CommonDef.IsDZSRadarElement(sEleName) || InputParsCount > 0)
            {
                addr = new byte[InputParsCount * 2];
                for (int i = 0; i < InputParsCount; i++)
                {
                    addr[2 * i] = (byte)(InputPars[i]);
                    addr[2 * i + 1] = (byte)(InputPars[i] >> 8);
                }
            }
            else
            {
                addr = new byte[OutputParsCount * 2];
                for (int i = 0; i < OutputParsCount; i++)
                {
                    addr[2 * i] = (byte)(OutputPars[i]);
                    addr[2 * i + 1] = (byte)(OutputPars[i] >> 8);
                }
            }
            // The pin-name string is used both as col_interface and to look up renames for module
            // mdlIdx.
            sInterface = mainFrm.GetPinNamesByAddress(addr);
            sRename = mainFrm.GetRenameByPinName(mdlIdx, sInterface);
            jsonDat = "";
            if(bHtml)
            {
                jsonDat = "{\"col_id\":\"";
                // col_id is the decoded serial number, so index 300 shows as 300.
                jsonDat += SerialNumber.ToString() + "\"";
                jsonDat += ",\"col_type\":\"";
                // col_type is sEleName as passed in, the same string that selects the switch case
                // below.
                jsonDat += sEleName + "\"";
                jsonDat += ",\"col_rename\":\"";
                string sRet="";
                // Each rename becomes its own div, so renames a and b give
                // <div>a</div><div>b</div> inside one quoted value.
                for (int i = 0;i < sRename.Length;i++)
                {
                    sRet += "<div>" + sRename[i] + "</div>";
                }
                // The quote that closes col_rename is added after the loop, so an element with no
                // renames gets an empty string value.
                sRet += "\"";
                jsonDat += sRet;
                jsonDat += ",\"col_interface\":\"";
                jsonDat += sInterface + "\"";
                jsonDat += ",\"col_properties\":";
                // sPro opens with a quote, so each case only appends divs; the closing quote is
                // added after the switch.
                string sPro = "\"";
                // The switch matches literal Chinese and English display names. Most cases first
                // check that config has the length GetHardwareAttribute builds for that device. A
                // name with no case leaves col_properties as an empty quoted string.
                switch (sEleName)
                {

                    //急停单通道，开关单通道
                    case "急停 单通道":
                    case "E-Stop single channel":
                    case "开关 单通道常开":
                    case "SW single channel NO":
                    case "开关 单通道常闭":
                    case "SW single channel NC":
                        {
                            // Flag bytes add a row only when they are 0 or 1; any other value adds
                            // nothing.
                            if (config.Length == 5)
                            {
                                if (config[0] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.on_off_unable + "</div>";
                                }
                                else if (config[0] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.on_off_enable + "</div>";
                                }

                                if (config[1] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.off_on_unable + "</div>";
                                }
                                else if (config[1] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.off_on_enable + "</div>";
                                }
                                // Bytes 2–3 are passed unchanged as the test-output address.
                                // GetTestOutputString shows the none text when no pin name comes
                                // back for them.
                                byte[] testOutPara = new byte[2];
                                testOutPara[0] = config[2];
                                testOutPara[1] = config[3];
                                sPro += GetTestOutputString(Properties.Resources.test_output, mainFrm, testOutPara);

                                if (config[4] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                                }
                                else if (config[4] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                                }
                            }
                            break;
                        }

                    case "急停 双通道":
                    case "E-Stop double channel":
                    case "开关 双通道常开":
                    case "SW double channel NO":
                    case "开关 双通道常闭":
                    case "SW double channel NC":
                    case "开关 双通道互补":
                    case "SW double channel COM":
                    {
                            // Double-channel layout: bytes 2–5 hold both test-output addresses,
                            // and bytes 6–7 hold the difference time.
                            if (config.Length == 9)
                        {
                            if (config[0] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.on_off_unable + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.on_off_enable + "</div>";
                            }

                            if (config[1] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.off_on_unable + "</div>";
                            }
                            else if (config[1] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.off_on_enable + "</div>";
                            }
                            // All four bytes are passed in one call, so GetTestOutputString
                            // resolves both channels' pins in a single lookup.
                            byte[] testOutPara = new byte[4];
                            testOutPara[0] = config[2];
                            testOutPara[1] = config[3];
                            testOutPara[2] = config[4];
                            testOutPara[3] = config[5];
                            sPro += GetTestOutputString(Properties.Resources.test_output, mainFrm, testOutPara);
                            // The time is rebuilt low byte first: config[6] = 0x2C and config[7] =
                            // 0x01 show as 300ms.
                            sPro += "<div>" + Properties.Resources.difference_time + ((config[7] << 8) | config[6]).ToString() + "ms</div>";
                            if (config[8] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                            }
                            else if (config[8] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                            }
                        }
                        break;
                    }
                    //SMT KS06
                    case "SMT":
                    case "KS06":
                        {
                            if (config.Length == 3)
                            {
                                // Same low-byte-first time as the double-channel case, taken from
                                // bytes 0–1.
                                sPro += "<div>" + Properties.Resources.difference_time + ((config[1] << 8) | config[0]).ToString() + "ms</div>";

                                // Here only a safety byte of 1 counts as safe; every other value
                                // prints the unsafe_element text.
                                if (config[2] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                                }
                                else
                                {
                                    sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                                }
                            }
                            break;
                        }
                    //IIIA
                    case "IIIA":
                        {
                            // The left side is in bytes 0–3 and the right in 4–7, each with the
                            // flag and test-output rules of the single-channel case; byte 8 is the
                            // safety type.
                            if (config.Length == 9)
                            {
                                if (config[0] == 0)
                                {
                                    // IIIA text is fixed here and chosen by
                                    // DORROVAN.DAHelper.s_languageType rather than taken from
                                    // resources.
                                    if (DORROVAN.DAHelper.s_languageType == DORROVAN.LangType.ENGLISH)
                                    {
                                        sPro += "<div>Left ON-OFF: Disables the function</div>";
                                    }
                                    else
                                    {
                                        sPro += "<div>左ON-OFF:不启用</div>";
                                    }
                                }
                                else if (config[0] == 1)
                                {
                                    if (DORROVAN.DAHelper.s_languageType == DORROVAN.LangType.ENGLISH)
                                    {
                                        sPro += "<div>Left ON-OFF: Enables the function</div>";
                                    }
                                    else
                                    {
                                        sPro += "<div>左ON-OFF:使能</div>";
                                    }
                                }

                                if (config[1] == 0)
                                {
                                    if (DORROVAN.DAHelper.s_languageType == DORROVAN.LangType.ENGLISH)
                                    {
                                        sPro += "<div>Left OFF-ON: Disables the function</div>";
                                    }
                                    else
                                    {
                                        sPro += "<div>左OFF-ON:不启用</div>";
                                    }
                                }
                                else if (config[1] == 1)
                                {
                                    if (DORROVAN.DAHelper.s_languageType == DORROVAN.LangType.ENGLISH)
                                    {
                                        sPro += "<div>Left OFF-ON: Enables the function</div>";
                                    }
                                    else
                                    {
                                        sPro += "<div>左OFF-ON:使能</div>";
                                    }
                                }
                                byte[] testOutPara = new byte[2];
                                testOutPara[0] = config[2];
                                testOutPara[1] = config[3];
                                if (DORROVAN.DAHelper.s_languageType == DORROVAN.LangType.ENGLISH)
                                {
                                    sPro += GetTestOutputString("Left test output",mainFrm, testOutPara);
                                }
                                else
                                {
                                    sPro += GetTestOutputString("左测试输出", mainFrm, testOutPara);
                                }


                                if (config[4] == 0)
                                {
                                    if (DORROVAN.DAHelper.s_languageType == DORROVAN.LangType.ENGLISH)
                                    {
                                        sPro += "<div>Right ON-OFF: Disables the function</div>";
                                    }
                                    else
                                    {
                                        sPro += "<div>右ON-OFF:不启用</div>";
                                    }
                                }
                                else if (config[4] == 1)
                                {
                                    if (DORROVAN.DAHelper.s_languageType == DORROVAN.LangType.ENGLISH)
                                    {
                                        sPro += "<div>Right ON-OFF: Enables the function</div>";
                                    }
                                    else
                                    {
                                        sPro += "<div>右ON-OFF:使能</div>";
                                    }
                                }

                                if (config[5] == 0)
                                {
                                    if (DORROVAN.DAHelper.s_languageType == DORROVAN.LangType.ENGLISH)
                                    {
                                        sPro += "<div>Right OFF-ON: Disables the function</div>";
                                    }
                                    else
                                    {
                                        sPro += "<div>右OFF-ON:不启用</div>";
                                    }
                                }
                                else if (config[5] == 1)
                                {
                                    if (DORROVAN.DAHelper.s_languageType == DORROVAN.LangType.ENGLISH)
                                    {
                                        sPro += "<div>Right OFF-ON: Enables the function</div>";
                                    }
                                    else
                                    {
                                        sPro += "<div>右OFF-ON:使能</div>";
                                    }
                                }
                                // The two-byte buffer is cleared and refilled with the right
                                // side's address from bytes 6–7.
                                Array.Clear(testOutPara,0, testOutPara.Length);
                                testOutPara[0] = config[6];
                                testOutPara[1] = config[7];
                                if (DORROVAN.DAHelper.s_languageType == DORROVAN.LangType.ENGLISH)
                                {
                                    sPro += GetTestOutputString("Right test output", mainFrm, testOutPara);
                                }
                                else
                                {
                                    sPro += GetTestOutputString("右测试输出", mainFrm, testOutPara);
                                }


                                if (config[8] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                                }
                                else if (config[8] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                                }
                            }
                            break;
                        }
                    //IIIC
                    case "IIIC":
                        {
                            // IIIC reads its four groups at offsets 0, 4, 10 and 14 and the safety
                            // type at 20, skipping the zero bytes at 8–9 and 18–19.
                            if (config.Length == 21)
                            {
                                if (config[0] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.left_no_on_off_unable + "</div>";
                                }
                                else if (config[0] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.left_no_on_off_enable + "</div>";
                                }

                                if (config[1] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.left_no_off_on_unable + "</div>";
                                }
                                else if (config[1] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.left_no_off_on_enable + "</div>";
                                }
                                byte[] testOutPara = new byte[2];
                                testOutPara[0] = config[2];
                                testOutPara[1] = config[3];
                                sPro += GetTestOutputString(Properties.Resources.left_no_test_output, mainFrm, testOutPara);

                                if (config[4] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.left_nc_on_off_unable + "</div>";
                                }
                                else if (config[4] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.left_nc_on_off_enable + "</div>";
                                }

                                if (config[5] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.left_nc_off_on_unable + "</div>";
                                }
                                else if (config[5] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.left_nc_off_on_enable + "</div>";
                                }
                                Array.Clear(testOutPara,0, testOutPara.Length);
                                testOutPara[0] = config[6];
                                testOutPara[1] = config[7];
                                sPro += GetTestOutputString(Properties.Resources.left_nc_test_output, mainFrm, testOutPara);

                                // The left and right difference times are printed as the fixed
                                // text 0ms, not read from config.
                                sPro += "<div>" + Properties.Resources.left_difference_time + "0ms</div>";


                                if (config[10] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.right_no_on_off_unable + "</div>";
                                }
                                else if (config[10] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.right_no_on_off_enable + "</div>";
                                }

                                if (config[11] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.right_no_off_on_unable + "</div>";
                                }
                                else if (config[11] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.right_no_off_on_enable + "</div>";
                                }
                                Array.Clear(testOutPara,0, testOutPara.Length);
                                testOutPara[0] = config[12];
                                testOutPara[1] = config[13];
                                sPro += GetTestOutputString(Properties.Resources.right_no_test_output, mainFrm, testOutPara);

                                if (config[14] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.right_nc_on_off_unable + "</div>";
                                }
                                else if (config[14] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.right_nc_on_off_enable + "</div>";
                                }

                                if (config[15] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.right_nc_off_on_unable + "</div>";
                                }
                                else if (config[15] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.right_nc_off_on_enable + "</div>";
                                }
                                Array.Clear(testOutPara,0, testOutPara.Length);
                                testOutPara[0] = config[16];
                                testOutPara[1] = config[17];
                                sPro += GetTestOutputString(Properties.Resources.right_nc_test_output, mainFrm, testOutPara);
                                sPro += "<div>" + Properties.Resources.right_difference_time + "0ms</div>";

                                if (config[20] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                                }
                                else if (config[20] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                                }
                            }
                            break;
                        }
                    //模式选择 2路
                    case "模式选择 2路":
                    case "Mode selection 2":
                    {
                            // Two positions at offsets 0 and 4, each with ON-OFF, OFF-ON and a
                            // test-output address, labelled with the first_road and second_road
                            // resources; byte 8 is the safety type.
                            if (config.Length == 9)
                        {
                            if (config[0] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_unable + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_enable + "</div>";
                            }

                            if (config[1] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_unable + "</div>";
                            }
                            else if (config[1] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_enable + "</div>";
                            }
                            byte[] testOutPara = new byte[2];
                            testOutPara[0] = config[2];
                            testOutPara[1] = config[3];
                            sPro += GetTestOutputString(Properties.Resources.first_road + Properties.Resources.test_output, mainFrm, testOutPara);

                            if (config[4] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.on_off_unable + "</div>";
                            }
                            else if (config[4] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.on_off_enable + "</div>";
                            }

                            if (config[5] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.off_on_unable + "</div>";
                            }
                            else if (config[5] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.off_on_enable + "</div>";
                            }
                            Array.Clear(testOutPara,0, testOutPara.Length);
                            testOutPara[0] = config[6];
                            testOutPara[1] = config[7];
                            sPro += GetTestOutputString(Properties.Resources.second_road + Properties.Resources.test_output, mainFrm, testOutPara);

                            if (config[8] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                            }
                            else if (config[8] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                            }
                        }
                        break;
                    }
                    //模式选择 3路
                    case "模式选择 3路":
                    case "Mode selection 3":
                    {
                            // Three positions at offsets 0, 4 and 8, the third labelled with
                            // thread_road; the safety type is at 12.
                            if (config.Length == 13)
                        {
                            if (config[0] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_unable + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_enable + "</div>";
                            }

                            if (config[1] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_unable + "</div>";
                            }
                            else if (config[1] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_enable + "</div>";
                            }
                            byte[] testOutPara = new byte[2];
                            testOutPara[0] = config[2];
                            testOutPara[1] = config[3];
                            sPro += GetTestOutputString(Properties.Resources.first_road + Properties.Resources.test_output, mainFrm, testOutPara);

                            if (config[4] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.on_off_unable + "</div>";
                            }
                            else if (config[4] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.on_off_enable + "</div>";
                            }

                            if (config[5] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.off_on_unable + "</div>";
                            }
                            else if (config[5] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.off_on_enable + "</div>";
                            }
                            Array.Clear(testOutPara, 0, testOutPara.Length);
                            testOutPara[0] = config[6];
                            testOutPara[1] = config[7];
                            sPro += GetTestOutputString(Properties.Resources.second_road + Properties.Resources.test_output, mainFrm, testOutPara);

                            if (config[8] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.on_off_unable + "</div>";
                            }
                            else if (config[8] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.on_off_enable + "</div>";
                            }

                            if (config[9] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.off_on_unable + "</div>";
                            }
                            else if (config[9] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.off_on_enable + "</div>";
                            }
                            Array.Clear(testOutPara,0, testOutPara.Length);
                            testOutPara[0] = config[10];
                            testOutPara[1] = config[11];
                            sPro += GetTestOutputString(Properties.Resources.thread_road + Properties.Resources.test_output, mainFrm, testOutPara);

                            if (config[12] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                            }
                            else if (config[12] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                            }
                        }
                        break;
                    }
                    //模式选择 4路
                    case "模式选择 4路":
                    case "Mode selection 4":
                    {
                            // Four positions at offsets 0, 4, 8 and 12, the fourth labelled with
                            // fourth_road; the safety type is at 16.
                            if (config.Length == 17)
                        {
                            if (config[0] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_unable + "</div>";
                            }
                            else if (config[0] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_enable + "</div>";
                            }

                            if (config[1] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_unable + "</div>";
                            }
                            else if (config[1] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_enable + "</div>";
                            }
                            byte[] testOutPara = new byte[2];
                            testOutPara[0] = config[2];
                            testOutPara[1] = config[3];
                            sPro += GetTestOutputString(Properties.Resources.first_road + Properties.Resources.test_output, mainFrm, testOutPara);

                            if (config[4] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.on_off_unable + "</div>";
                            }
                            else if (config[4] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.on_off_enable + "</div>";
                            }

                            if (config[5] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.off_on_unable + "</div>";
                            }
                            else if (config[5] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.off_on_enable + "</div>";
                            }
                            Array.Clear(testOutPara,0, testOutPara.Length);
                            testOutPara[0] = config[6];
                            testOutPara[1] = config[7];
                            sPro += GetTestOutputString(Properties.Resources.second_road + Properties.Resources.test_output, mainFrm, testOutPara);

                            if (config[8] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.on_off_unable + "</div>";
                            }
                            else if (config[8] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.on_off_enable + "</div>";
                            }

                            if (config[9] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.off_on_unable + "</div>";
                            }
                            else if (config[9] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.off_on_enable + "</div>";
                            }
                            Array.Clear(testOutPara,0, testOutPara.Length);
                            testOutPara[0] = config[10];
                            testOutPara[1] = config[11];
                            sPro += GetTestOutputString(Properties.Resources.thread_road + Properties.Resources.test_output, mainFrm, testOutPara);

                            if (config[12] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.fourth_road + Properties.Resources.on_off_unable + "</div>";
                            }
                            else if (config[12] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.fourth_road + Properties.Resources.on_off_enable + "</div>";
                            }

                            if (config[13] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.fourth_road + Properties.Resources.off_on_unable + "</div>";
                            }
                            else if (config[13] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.fourth_road + Properties.Resources.off_on_enable + "</div>";
                            }
                            Array.Clear(testOutPara,0, testOutPara.Length);
                            testOutPara[0] = config[14];
                            testOutPara[1] = config[15];
                            sPro += GetTestOutputString(Properties.Resources.fourth_road + Properties.Resources.test_output, mainFrm, testOutPara);

                            if (config[16] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                            }
                            else if (config[16] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                            }
                        }
                        break;
                    }
                    //非安全型增量/无安全绝对值编码器
                    //安全型增量/安全绝对值编码器
                    case "非安全增量编码器":
                    case "Non-safety AB enc":
                    case "安全增量编码器":
                    case "Safety AB enc":
                        {
                            // Byte 0 is the voltage GetHardwareAttribute stored, 0, 5 or 24. A
                            // value of 0 prints power_disable, and 24 prints power_enable followed
                            // by 24V. The Resolution_extension_quadruplicated_frequency text is
                            // appended after it without a div.
                            if(config.Length == 2)
                            {
                                var ser_vol = config[0];
                                if (ser_vol == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.power_disable + "</div>";
                                }
                                else
                                {
                                    sPro += "<div>" + Properties.Resources.power_enable + ser_vol + "V</div>";
                                }
                                sPro += Properties.Resources.Resolution_extension_quadruplicated_frequency;
                            }
                            break;
                        }
                    //非安全型正余弦编码器
                    //安全型正余弦编码器
                    case "非安全正余弦编码器":
                    case "Non-safety sin/cos enc":
                    case "安全正余弦编码器":
                    case "Safety sin/cos enc":
                        {
                            // Sin/cos encoders use the same two-byte decoding.
                            if (config.Length == 2)
                            {
                                var ser_vol = config[0];
                                if (ser_vol == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.power_disable + "</div>";
                                }
                                else
                                {
                                    sPro += "<div>" + Properties.Resources.power_enable + ser_vol + "V</div>";
                                }
                                sPro += Properties.Resources.Resolution_extension_quadruplicated_frequency;
                            }
                            break;
                        }
                    //非安全型SSI编码器
                    //安全型SSI编码器
                    case "非安全SSI编码器":
                    case "Non-safety SSI enc":
                    case "安全SSI编码器":
                    case "Safety SSI enc":
                        {
                            // Only the voltage, bit counts, baud and encoding are shown, and a
                            // voltage byte of 0 or 0xFF prints power_disable. Encoder_mode in byte
                            // 1, the transmission fields and the blocks from offset 13 onward are
                            // not shown.
                            if (config.Length == 30)
                            {
                                if((config[0] == 0xFF)||(config[0] == 0))
                                {
                                    sPro += "<div>" + Properties.Resources.power_disable + "</div>";
                                }
                                else
                                {
                                    sPro += "<div>" + Properties.Resources.power_enable + config[0].ToString() + "V</div>";
                                }
                                sPro += "<div>" + Properties.Resources.total_number + config[2].ToString() + "</div>";
                                sPro += "<div>" + Properties.Resources.initial_digit + config[3].ToString() + "</div>";
                                sPro += "<div>" + Properties.Resources.location_data_bit + config[4].ToString() + "</div>";
                                byte[] temp = new byte[4];
                                // Baud bytes 5–8 are decoded low byte first by bytesToInt: {0xF4,
                                // 0x01, 0x00, 0x00} shows as 500K.
                                System.Array.Copy(config, 5, temp, 0, 4);
                                sPro += "<div>" + Properties.Resources.baudrate + bytesToInt(temp,0).ToString() + "K</div>";
                                // An encoding byte of 0 appends the binary text and 1 the Graycode
                                // text; other values append nothing.
                                if (config[11] == 0)
                                {
                                    sPro += Properties.Resources.binary;
                                }
                                else if (config[11] == 1)
                                {
                                    sPro += Properties.Resources.Graycode;
                                }
                            }
                            break;
                        }
                    //定制型
                    case "安全型KLM":
                    case "Safety KLM":
                    case "安全型KLMs":
                    case "Safety KLMs":
                    {
                            // A one-byte config gets the defense_mode label followed by the text
                            // CpuFuncBlock.GetDZSCfgWayString returns for that byte.
                            if(config.Length == 1)
                        {
                            sPro += "<div>" + Properties.Resources.defense_mode;
                            sPro += CpuFuncBlock.GetDZSCfgWayString((DORROVAN.DZSCfgWayType )config[0]);
                        }
                        break;
                    }
                    //电机接触器 单通道,制动接触器 单通道,制动接触器 单通道,PNP输出 单通道
                    case "电机接触器 单通道":
                    case "MC single channel":
                    case "电机接触器 双通道":
                    case "MC double channel":
                    case "制动接触器 单通道":
                    case "BC single channel":
                    case "制动接触器 双通道":
                    case "BC double channel":
                    case "PNP输出 单通道":
                    case "PNP single channel":
                    case "PNP输出 双通道":
                    case "PNP double channel":
                    {
                            // Only when bytes 0–1 are 1,1, as GetHardwareAttribute writes for
                            // SafetyType 1, are the safe and detection-enabled texts shown. Bytes
                            // 2–3 then give the pulse time low byte first, so {0xE8, 0x03} shows
                            // 1000us. Any other pair shows the unsafe and detection-disabled
                            // texts.
                            if (config.Length == 4)
                            {
                                if (config[0] == 1 && config[1] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                                    sPro += "<div>" + Properties.Resources.static_detection_enable + "</div>";
                                    sPro += "<div>" + Properties.Resources.dynamic__detection_enable + "</div>";
                                    sPro += Properties.Resources.dynamic_pulse_time + ((config[3] << 8) | config[2]).ToString() + "us";
                                }
                                else
                                {
                                    sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                                    sPro += "<div>" + Properties.Resources.static_detection_unable + "</div>";
                                    sPro += Properties.Resources.dynamic__detection_unable;
                                }
                            }
                            break;
                        }
                    //安全型单防区点
                    case "单防区/点":
                    case "Single-zone/point":
                        {
                            // Single zone: byte 0 selects the on_off_8ms text, byte 1 the
                            // off_on_8ms text and byte 2 the safety text.
                            if (config.Length == 3)
                            {
                                if (config[0] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.on_off_8ms_unable + "</div>";
                                }
                                else if (config[0] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[1] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.off_on_8ms_unable + "</div>";
                                }
                                else if (config[1] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.off_on_8ms_enable + "</div>";
                                }
                                if (config[2] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                                }
                                else if (config[2] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                                }
                            }
                            break;
                        }
                    //安全型二防区
                    case "二防区":
                    case "Two-zone":
                        {
                            // Two zones: bytes 0–1 belong to the first zone and 2–3 to the second,
                            // each prefixed with that zone's label; byte 4 is the safety type.
                            if (config.Length == 5)
                            {
                                if (config[0] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_defense_area + Properties.Resources.on_off_8ms_unable + "</div>";
                                }
                                else if (config[0] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.first_defense_area + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[1] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_defense_area + Properties.Resources.off_on_8ms_unable + "</div>";
                                }
                                else if (config[1] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.first_defense_area + Properties.Resources.off_on_8ms_enable + "</div>";
                                }

                                if (config[2] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.second_defense_area + Properties.Resources.on_off_8ms_unable + "</div>";
                                }
                                else if (config[2] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.second_defense_area + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[3] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.second_defense_area + Properties.Resources.off_on_8ms_unable + "</div>";
                                }
                                else if (config[3] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.second_defense_area + Properties.Resources.off_on_8ms_enable + "</div>";
                                }


                                if (config[4] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                                }
                                else if (config[4] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                                }
                            }
                            break;
                        }
                    //安全型三防区
                    case "三防区":
                    case "Tri-zone":
                        {
                            // Three zones at byte pairs 0–1, 2–3 and 4–5, with the safety type at
                            // 6.
                            if (config.Length == 7)
                            {
                                if (config[0] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_defense_area + Properties.Resources.on_off_8ms_unable + "</div>";
                                }
                                else if (config[0] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.first_defense_area + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[1] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_defense_area + Properties.Resources.off_on_8ms_unable + "</div>";
                                }
                                else if (config[1] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.first_defense_area + Properties.Resources.off_on_8ms_enable + "</div>";
                                }

                                if (config[2] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.second_defense_area + Properties.Resources.on_off_8ms_unable + "</div>";
                                }
                                else if (config[2] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.second_defense_area + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[3] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.second_defense_area + Properties.Resources.off_on_8ms_unable + "</div>";
                                }
                                else if (config[3] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.second_defense_area + Properties.Resources.off_on_8ms_enable + "</div>";
                                }


                                if (config[4] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.third_defense_area + Properties.Resources.on_off_8ms_unable + "</div>";
                                }
                                else if (config[4] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.third_defense_area + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[5] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.third_defense_area + Properties.Resources.off_on_8ms_unable + "</div>";
                                }
                                else if (config[5] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.third_defense_area + Properties.Resources.off_on_8ms_enable + "</div>";
                                }


                                if (config[6] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                                }
                                else if (config[6] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                                }
                            }
                            break;
                        }
                    //安全型1个屏蔽传感器
                    case "1个屏蔽传感器":
                    case "1 muting sensor":
                        {
                            // Unlike the switch cases, an all-zero test-output address prints
                            // test_output_unable directly, without a pin lookup. Any other address
                            // is looked up and labelled with test_output_enable.
                            if (config.Length == 5)
                            {
                                if (config[0] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_8ms_unable + "</div>";
                                }
                                else if (config[0] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[1] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_8ms_unable + "</div>";
                                }
                                else if (config[1] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_8ms_enable + "</div>";
                                }

                                //中间两位为测试输出
                                if (config[2] == 0 && config[3] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.test_output_unable + "</div>";
                                }
                                else
                                {
                                    byte[] testOutPara = new byte[2];
                                    Array.Clear(testOutPara, 0, testOutPara.Length);
                                    testOutPara[0] = config[2];
                                    testOutPara[1] = config[3];
                                    sPro += GetTestOutputString(Properties.Resources.first_road + Properties.Resources.test_output_enable, mainFrm, testOutPara);
                                }

                                if (config[4] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                                }
                                else if (config[4] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                                }
                            }
                            break;
                        }
                    //安全型2个屏蔽传感器
                    case "2个屏蔽传感器":
                    case "2 muting sensors":
                        {
                            // Two sensors, with groups at offsets 0 and 4 and the safety type at
                            // 8, using the same zero-address rule.
                            if (config.Length == 9)
                            {
                                if (config[0] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_8ms_unable + "</div>";
                                }
                                else if (config[0] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[1] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_8ms_unable + "</div>";
                                }
                                else if (config[1] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_8ms_enable + "</div>";
                                }

                                //中间两位为测试输出
                                if (config[2] == 0 && config[3] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.test_output_unable + "</div>";
                                }
                                else
                                {
                                    byte[] testOutPara = new byte[2];
                                    Array.Clear(testOutPara, 0, testOutPara.Length);
                                    testOutPara[0] = config[2];
                                    testOutPara[1] = config[3];
                                    sPro += GetTestOutputString(Properties.Resources.first_road + Properties.Resources.test_output_enable, mainFrm, testOutPara);
                                }

                                if (config[4] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.on_off_8ms_unable + "</div>";
                                }
                                else if (config[4] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[5] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.off_on_8ms_unable + "</div>";
                                }
                                else if (config[5] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.off_on_8ms_enable + "</div>";
                                }

                                //中间两位为测试输出
                                if (config[6] == 0 && config[7] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.test_output_unable + "</div>";
                                }
                                else
                                {
                                    byte[] testOutPara = new byte[2];
                                    Array.Clear(testOutPara, 0, testOutPara.Length);
                                    testOutPara[0] = config[6];
                                    testOutPara[1] = config[7];
                                    sPro += GetTestOutputString(Properties.Resources.second_road + Properties.Resources.test_output_enable, mainFrm, testOutPara);
                                }

                                if (config[8] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                                }
                                else if (config[8] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                                }
                            }
                            break;
                        }
                    //安全型3个屏蔽传感器
                    case "3个屏蔽传感器":
                    case "3 muting sensors":
                        {
                            // Three sensors, with groups at 0, 4 and 8 and the safety type at 12.
                            if (config.Length == 13)
                            {
                                if (config[0] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_8ms_unable + "</div>";
                                }
                                else if (config[0] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[1] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_8ms_unable + "</div>";
                                }
                                else if (config[1] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_8ms_enable + "</div>";
                                }

                                //中间两位为测试输出
                                if (config[2] == 0 && config[3] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.test_output_unable + "</div>";
                                }
                                else
                                {
                                    byte[] testOutPara = new byte[2];
                                    Array.Clear(testOutPara, 0, testOutPara.Length);
                                    testOutPara[0] = config[2];
                                    testOutPara[1] = config[3];
                                    sPro += GetTestOutputString(Properties.Resources.first_road + Properties.Resources.test_output_enable, mainFrm, testOutPara);
                                }


                                if (config[4] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.on_off_8ms_unable + "</div>";
                                }
                                else if (config[4] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[5] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.off_on_8ms_unable + "</div>";
                                }
                                else if (config[5] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.off_on_8ms_enable + "</div>";
                                }

                                //中间两位为测试输出
                                if (config[6] == 0 && config[7] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.test_output_unable + "</div>";
                                }
                                else
                                {
                                    byte[] testOutPara = new byte[2];
                                    Array.Clear(testOutPara, 0, testOutPara.Length);
                                    testOutPara[0] = config[6];
                                    testOutPara[1] = config[7];
                                    sPro += GetTestOutputString(Properties.Resources.second_road + Properties.Resources.test_output_enable, mainFrm, testOutPara);
                                }


                                //3
                                if (config[8] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.on_off_8ms_unable + "</div>";
                                }

                                else if (config[8] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[9] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.off_on_8ms_unable + "</div>";
                                }

                                else if (config[9] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.off_on_8ms_enable + "</div>";
                                }

                                //中间两位为测试输出
                                if (config[10] == 0 && config[11] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.test_output_unable + "</div>";
                                }
                                else
                                {
                                    byte[] testOutPara = new byte[2];
                                    Array.Clear(testOutPara, 0, testOutPara.Length);
                                    testOutPara[0] = config[10];
                                    testOutPara[1] = config[11];
                                    sPro += GetTestOutputString(Properties.Resources.thread_road + Properties.Resources.test_output_enable, mainFrm, testOutPara);
                                }

                                if (config[12] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                                }
                                else if (config[12] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                                }
                            }
                            break;
                        }
                    //安全型4个屏蔽传感器
                    case "4个屏蔽传感器":
                    case "4 muting sensors":
                        {
                            // Four sensors, with groups at 0, 4, 8 and 12 and the safety type at
                            // 16.
                            if (config.Length == 17)
                            {
                                if (config[0] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_8ms_unable + "</div>";
                                }
                                else if (config[0] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[1] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_8ms_unable + "</div>";
                                }
                                else if (config[1] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.off_on_8ms_enable + "</div>";
                                }

                                //中间两位为测试输出
                                if (config[2] == 0 && config[3] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.first_road + Properties.Resources.test_output_unable + "</div>";
                                }
                                else
                                {
                                    byte[] testOutPara = new byte[2];
                                    Array.Clear(testOutPara, 0, testOutPara.Length);
                                    testOutPara[0] = config[2];
                                    testOutPara[1] = config[3];
                                    sPro += GetTestOutputString(Properties.Resources.first_road + Properties.Resources.test_output_enable, mainFrm, testOutPara);
                                }

                                if (config[4] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.on_off_8ms_unable + "</div>";
                                }
                                else if (config[4] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[5] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.off_on_8ms_unable + "</div>";
                                }
                                else if (config[5] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.off_on_8ms_enable + "</div>";
                                }

                                //中间两位为测试输出
                                if (config[6] == 0 && config[7] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.second_road + Properties.Resources.test_output_unable + "</div>";
                                }
                                else
                                {
                                    byte[] testOutPara = new byte[2];
                                    Array.Clear(testOutPara, 0, testOutPara.Length);
                                    testOutPara[0] = config[6];
                                    testOutPara[1] = config[7];
                                    sPro += GetTestOutputString(Properties.Resources.second_road + Properties.Resources.test_output_enable, mainFrm, testOutPara);
                                }

                                //3
                                if (config[8] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.on_off_8ms_unable + "</div>";
                                }

                                else if (config[8] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.on_off_8ms_enable + "</div>";
                                }

                                if (config[9] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.off_on_8ms_unable + "</div>";
                                }

                                else if (config[9] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.off_on_8ms_enable + "</div>";
                                }

                                //中间两位为测试输出
                                if (config[10] == 0 && config[11] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.thread_road + Properties.Resources.test_output_unable + "</div>";
                                }
                                else
                                {
                                    byte[] testOutPara = new byte[2];
                                    Array.Clear(testOutPara, 0, testOutPara.Length);
                                    testOutPara[0] = config[10];
                                    testOutPara[1] = config[11];
                                    sPro += GetTestOutputString(Properties.Resources.thread_road + Properties.Resources.test_output_enable, mainFrm, testOutPara);
                                }

                            }
                            if (config[12] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.fourth_road + Properties.Resources.on_off_8ms_unable + "</div>";
                            }


                            else if (config[12] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.fourth_road + Properties.Resources.on_off_8ms_enable + "</div>";
                            }

                            if (config[13] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.fourth_road + Properties.Resources.off_on_8ms_unable + "</div>";
                            }

                            else if (config[13] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.fourth_road + Properties.Resources.off_on_8ms_enable + "</div>";
                            }

                            //中间两位为测试输出
                            if (config[14] == 0 && config[15] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.fourth_road + Properties.Resources.test_output_unable + "</div>";
                            }
                            else
                            {
                                byte[] testOutPara = new byte[2];
                                Array.Clear(testOutPara, 0, testOutPara.Length);
                                testOutPara[0] = config[14];
                                testOutPara[1] = config[15];
                                sPro += GetTestOutputString(Properties.Resources.fourth_road + Properties.Resources.test_output_enable, mainFrm, testOutPara);
                            }

                            if (config[16] == 0)
                            {
                                sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                            }
                            else if (config[16] == 1)
                            {
                                sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                            }
                            break;
                        }
                    //4线制
                    case "4线制":
                    case "4 wire":
                        {
                            // Four-wire: bytes 0–3 hold both test-output addresses and are looked
                            // up together; byte 9 is the safety type, and bytes 4–8 are not shown.
                            if (config.Length == 10)
                            {
                                //测试输出
                                byte[] testOutPara = new byte[4];
                                // These four bytes are ArrTestOutPinAddr[0] and [1] exactly as
                                // GetHardwareAttribute wrote them, low byte first.
                                testOutPara[0] = config[0];
                                testOutPara[1] = config[1];
                                testOutPara[2] = config[2];
                                testOutPara[3] = config[3];
                                sPro += GetTestOutputString(Properties.Resources.test_output, mainFrm, testOutPara);

                                if (config[9] == 0)
                                {
                                    sPro += "<div>" + Properties.Resources.unsafe_element + "</div>";
                                }
                                else if (config[9] == 1)
                                {
                                    sPro += "<div>" + Properties.Resources.safe_element + "</div>";
                                }
                            }
                            break;
                        }
                }
                // The properties value is closed with a quote and the object with a brace
                // whichever case ran, including when none matched.
                sPro += "\"";
                jsonDat += sPro;
                jsonDat += "}";
            }

            return jsonDat;
        }
        /// <summary>
        /// Combines four bytes starting at offset into an int, lowest byte first; src needs at
        /// least offset + 4 bytes. {0xF4, 0x01, 0x00, 0x00} gives 500, and a top byte of 0x80 or
        /// more gives a negative value.
        /// </summary>
        public static int bytesToInt(byte[] src, int offset)
        {
            int value;
            value = (int)(((src[offset] & 0xFF)
                    | ((src[offset + 1] & 0xFF) << 8)
                    | ((src[offset + 2] & 0xFF) << 16)
                    | ((src[offset + 3] & 0xFF) << 24)));
            return value;
        }
        public string ToJsonCommon(string sEleName)
        {
            string sPro = "{";
            sPro += "}";
            return sPro;
        }
        /// <summary>
        /// Formats a test-output row as a div holding the label, a colon and the pin names found
        /// for testOutputAddr, which holds one or two addresses. When the lookup returns an empty
        /// string, the none resource is shown in place of the names.
        /// </summary>
        public string GetTestOutputString(string sLeft, FrmMain mainFrm, byte[] testOutputAddr)
        {
            string testOutput;
            testOutput = mainFrm.GetPinNamesByAddress(testOutputAddr);
            // Only an empty lookup result switches to the none text; any other string, including
            // whitespace, is shown as returned.
            if ("" == testOutput)
            {
                return "<div>" + sLeft + ":" + Properties.Resources.none + "</div>";
            }
            else
            {
                return "<div>" + sLeft + ":" + testOutput + "</div>";
            }
        }

        #endregion
    }


}
