/*
 * Holds one module's serial number as a fixed 40-byte buffer at a two-byte big-endian register
 * address. Text goes in through SerialNumber, which converts each char to its low byte and
 * zero-pads the rest. It comes out by reading bytes up to the first zero. The same buffer serves
 * as the write payload, as the target of the 40-byte parse from a reply, and as the data that
 * InvertByBit complements in place for InvertEqualsTo.
 */
using PrideTro;
using System.Text;

namespace GarroLix
{
    [System.Serializable]
    public struct ModuleSnInfo
    {
        byte[] modbusAddr;
        byte[] serialNumber;

        /// <summary>
        /// Copies into fresh arrays, so the copy shares no buffer with the source; the source
        /// buffer needs at least 40 bytes.
        /// </summary>
        public ModuleSnInfo(ModuleSnInfo moduleSnInfo)
        {
            this.modbusAddr = new byte[2];
            System.Array.Copy(moduleSnInfo.modbusAddr, this.modbusAddr, 2);
            this.serialNumber = new byte[40];
            System.Array.Copy(moduleSnInfo.serialNumber, this.serialNumber, 40);
        }
        public ModuleSnInfo(int addr)
        {
            this.modbusAddr = new byte[2];
            this.modbusAddr[0] = (byte)(addr >> 8);
            this.modbusAddr[1] = (byte)addr;
            // The buffer is zero-filled, so SerialNumber reads as empty until it is set or parsed.
            this.serialNumber = new byte[40];
        }

        public int ModbusAddr
        {
            get
            {
                return this.modbusAddr[0] << 8 | this.modbusAddr[1];
            }
            set
            {
                this.modbusAddr[0] = (byte)(value >> 8);
                this.modbusAddr[1] = (byte)value;
            }
        }
        public void SetModbusAddr(byte[] addr)
        {
            System.Array.Copy(addr, 0, this.modbusAddr, 0, 2);
        }

        public string SerialNumber
        {
            get
            {
                // Stops at the first zero byte and maps each byte to the char with the same code,
                // so bytes after the terminator are ignored.
                StringBuilder str = new StringBuilder();
                for (int i = 0; i < 40; i++)
                {
                    if (this.serialNumber[i] == 0)
                        break;
                    str.Append((char)this.serialNumber[i]);
                }
                return str.ToString();
            }
            set
            {
                // A default-constructed struct has no buffer, so one is created here. The old
                // content is cleared and at most 40 bytes are copied, so a 45-char string keeps
                // its first 40 and a 5-char one leaves 35 zeros.
                if (this.serialNumber == null)
                {
                    this.serialNumber = new byte[40];
                }
                byte[] sn = StringToBytes(value);
                System.Array.Clear(this.serialNumber, 0, 40);
                System.Array.Copy(sn, this.serialNumber, sn.Length > 40 ? 40 : sn.Length);
            }
        }
        public string InvertedSerialNumber
        {
            get
            {
                StringBuilder str = new StringBuilder();
                for (int i = 0; i < 40; i++)
                {
                    // Decodes a buffer that has been through InvertByBit by complementing each
                    // byte first, so a stored 0xFF ends the string.
                    if ((byte)~this.serialNumber[i] == 0)
                        break;
                    str.Append((char)(byte)~this.serialNumber[i]);
                }
                return str.ToString();
            }
        }

        public void SetSerialNumber(byte[] sn)
        {
            // Copies up to the buffer length without clearing it first, so a shorter input leaves
            // the earlier trailing bytes in place.
            System.Array.Copy(sn, 0, this.serialNumber, 0, (sn.Length <= this.serialNumber.Length ? sn.Length : this.serialNumber.Length));
        }

        public void Initialize()
        {
            this.modbusAddr = new byte[2];
            this.serialNumber = new byte[40];
        }

        public void InitializeFromModule(DevModule devModule, int moduleIndex)
        {
            Initialize();
            int modbusAddr = GetModbusAddrByModuleIndex(moduleIndex);
            this.ModbusAddr = modbusAddr;
            // The placeholder "--" is stored as an empty serial number, that is, 40 zero bytes.
            if (devModule.SerialNumber == "--")
            {
                this.SerialNumber = "";
                return;
            }
            this.SerialNumber = devModule.SerialNumber;
        }
        public string GetSnString()
        {
            StringBuilder str = new StringBuilder();
            // Does not stop at a zero byte as SerialNumber does, so the result always has one char
            // per buffer byte, zero chars included.
            for (int i = 0; i < this.serialNumber.Length; i++)
            {
                str.Append((char)this.serialNumber[i]);
            }
            return str.ToString();
        }
        public int GetModbusAddrByModuleIndex(int moduleIndex)
        {
            // Entries sit 40 registers apart starting at 0x1601, so index 0 gives 0x1601 and index
            // 2 gives 0x1651.
            return 0x1601 + 40 * moduleIndex;
        }

        public static byte[] StringToBytes(string content)
        {
            // Keeps only the low byte of each char, so chars above U+00FF lose their high bits.
            byte[] ssn = new byte[content.Length];
            for (int i = 0; i < ssn.Length; i++)
            {
                ssn[i] = (byte)content[i];
            }
            return ssn;
        }

        public int ConfigBytesLenth
        {
            get
            {
                // Returns the buffer length, which is 40 after every constructor, Initialize and
                // the SerialNumber setter.
                return this.serialNumber.Length;
            }
        }
        public byte[] ToConfigBytes()
        {
            byte[] config = new byte[ConfigBytesLenth];
            System.Array.Copy(this.serialNumber, 0, config, 0, this.serialNumber.Length);
            return config;
        }
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Sets all header fields before GenerateOutputByteStream. The payload and the register
            // number are the 40 buffer bytes, and Lenth is 6 + 40.
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x0000;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x46;
            jalratoTcpInfoFrame.StartAddr = this.ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = this.ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(this.ToConfigBytes(), this.ConfigBytesLenth);
            jalratoTcpInfoFrame.Lenth = 6 + this.ConfigBytesLenth;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x0000;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x45;
            jalratoTcpInfoFrame.StartAddr = this.ModbusAddr;
            // Reads one whole 40-register buffer and sends no payload.
            jalratoTcpInfoFrame.RegisterNumber = 40;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame, ref int index)
        {
            // Copies only when 40 bytes remain from index; otherwise the buffer and index stay
            // unchanged. With DataLenth 81 and index 1, two calls fill two entries and leave index
            // at 81.
            if (index + 40 <= jalratoTcpInfoFrame.DataLenth)
            {
                System.Array.Copy(jalratoTcpInfoFrame.Data, index, this.serialNumber, 0, 40);
                index += 40;
            }
        }
        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame, ref int index)
        {
            if (index + 40 <= jalratoSeInfoFrame.DataLenth)
            {
                System.Array.Copy(jalratoSeInfoFrame.Data, index, this.serialNumber, 0, 40);
                index += 40;
            }
        }
        public void InvertByBit()
        {
            // Complements the buffer in place, so a second call restores the bytes.
            for (int i = 0; i < this.serialNumber.Length; i++)
            {
                this.serialNumber[i] = (byte)~this.serialNumber[i];
            }
        }
        public bool EqualsTo(ModuleSnInfo other)
        {
            if (this.ModbusAddr != other.ModbusAddr)
            {
                return false;
            }

            // Compares the decoded text, so differences after the first zero byte are not counted.
            if (this.SerialNumber != other.SerialNumber)
            {
                return false;
            }

            return true;
        }
        public bool InvertEqualsTo(ModuleSnInfo other)
        {
            if (this.ModbusAddr != other.ModbusAddr)
            {
                return false;
            }

            // other is expected to be in inverted form and is decoded through
            // InvertedSerialNumber; the addresses are compared unchanged.
            if (this.SerialNumber != other.InvertedSerialNumber)
            {
                return false;
            }

            return true;
        }
        public string ToJson(bool bHtml)
        {
            // HTML mode returns the bare serial, or "--" when it is empty; otherwise the result is
            // a one-field JSON object with the key SN.
            if (bHtml)
            {
                string str = "";
                if (this.SerialNumber == "")
                    str = "--";
                else
                    str = this.SerialNumber;
                return str;

             }
            string content = "{\"SN\":\"" + this.SerialNumber + "\"}";
            return content;
        }
    }
}
