/*
 * Holds the serial-number entries of a module chain as a two-byte big-endian base address, a
 * one-byte count and a list of ModuleSnInfo, each wrapping a 40-byte buffer. Reading takes two
 * round trips. First, ParseCountFrom... takes the count from a reply and rebuilds the list with
 * placeholders at base + 1 + 40·i. Then GenerateR... requests count·40 + 1 registers and
 * ParseFrom... copies 40 bytes into each placeholder. Writing sends the count byte followed by
 * every buffer, and InvertByBit with InvertedEqualsTo compares a copy against its bitwise
 * complement.
 */
using System.Collections.Generic;

namespace GarroLix
{
    [System.Serializable]
    public struct ModuleLinkSnInfos
    {
        byte[] modbusAddr;
        byte count;
        List<ModuleSnInfo> moduleSnInfos;

        /// <summary>
        /// Deep-copies the address, the count and each entry through ModuleSnInfo's copy
        /// constructor. The source list must hold at least count entries.
        /// </summary>
        public ModuleLinkSnInfos(ModuleLinkSnInfos moduleLinkSnInfos)
        {
            this.modbusAddr = new byte[2];
            System.Array.Copy(moduleLinkSnInfos.modbusAddr, this.modbusAddr, 2);
            this.count = moduleLinkSnInfos.count;
            this.moduleSnInfos = new List<ModuleSnInfo>();
            for (int i = 0; i < this.count; i++)
            {
                moduleSnInfos.Add(new ModuleSnInfo(moduleLinkSnInfos[i]));
            }
        }
        /// <summary>
        /// Stores the address big-endian, so 0x1600 becomes {0x16, 0x00}, and starts with an empty
        /// list.
        /// </summary>
        public ModuleLinkSnInfos(int addr)
        {
            this.modbusAddr = new byte[2];
            this.modbusAddr[0] = (byte)(addr >> 8);
            this.modbusAddr[1] = (byte)addr;
            this.count = 0;
            this.moduleSnInfos = new List<ModuleSnInfo>();
        }
        public int ModbusAddr
        {
            get
            {
                // Reads the high byte first; the setter keeps only the low 16 bits.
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
            // addr must have at least two bytes.
            System.Array.Copy(addr, 0, this.modbusAddr, 0, 2);
        }
        public void Initialize()
        {
            // The base is 0x1600. ModuleSnInfo.GetModbusAddrByModuleIndex derives entry addresses
            // from this base plus 1, the same rule that ParseCountFrom... uses.
            this.modbusAddr = new byte[] { 0x16, 0x00 };
            this.count = 0;
            this.moduleSnInfos = new List<ModuleSnInfo>();
        }
        public ModuleSnInfo this[int index]
        {
            get
            {
                return this.moduleSnInfos[index];
            }
        }
        public void AddModuleSnInfo(ModuleSnInfo moduleSnInfo)
        {
            this.moduleSnInfos.Add(moduleSnInfo);
            // count is maintained by hand beside the list and, as a byte, cannot go above 255.
            this.count++;
        }
        public void DelModuleSnInfo(ModuleSnInfo moduleSnInfo)
        {
            // Only a successful removal of the first equal entry lowers count.
            if (this.moduleSnInfos.Remove(moduleSnInfo))
            {
                this.count--;
            }
        }
        public void DelModuleSnInfoAt(int index)
        {
            // The bound is count rather than the list size.
            if (index >= 0 && index < this.count)
            {
                this.moduleSnInfos.RemoveAt(index);
                this.count--;
            }
        }
        public int ConfigBytesLenth
        {
            get
            {
                // Counts one byte for the count plus each entry's buffer length, so two entries
                // with 40-byte buffers give 81.
                int lenth = 1;
                for (int i = 0; i < this.moduleSnInfos.Count; i++)
                {
                    lenth += this.moduleSnInfos[i].ConfigBytesLenth;
                }
                return lenth;
            }
        }

        public byte Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count = value;
            }
        }
        public byte InvertedCount
        {
            get
            {
                // Returns the complement of count, so 2 gives 0xFD; InvertedEqualsTo uses this
                // value.
                return (byte)~this.count;
            }
        }
        public byte[] ToConfigBytes()
        {
            // The layout is [count][entry 0 bytes][entry 1 bytes]..., sized from ConfigBytesLenth.
            // The count byte comes from the field, not from the list size.
            byte[] configBytes = new byte[ConfigBytesLenth];
            int index = 0;
            configBytes[index] = this.count;
            index++;
            for (int i = 0; i < this.moduleSnInfos.Count; i++)
            {
                System.Array.Copy(this.moduleSnInfos[i].ToConfigBytes(), 0, configBytes, index, this.moduleSnInfos[i].ConfigBytesLenth);
                index += this.moduleSnInfos[i].ConfigBytesLenth;
            }
            return configBytes;
        }

        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Sets every header field before GenerateOutputByteStream. Register number and payload
            // are both ConfigBytesLenth and Lenth adds 6, so two entries give 87.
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
        public void GenerateRCountTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Reads one register at the base, and its reply feeds ParseCountFromTcpInfoFrame.
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x0000;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x45;
            jalratoTcpInfoFrame.StartAddr = this.ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = 1;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        public void GenerateRCountSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x45;
            jalratoSeInfoFrame.StartAddr = this.ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = 1;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }
        public void ParseCountFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // An empty reply leaves count as it was, but the list is cleared and rebuilt either
            // way. Base 0x1600 with a count of 2 gives entries at 0x1601 and 0x1629, which match
            // GetModbusAddrByModuleIndex(0) and (1).
            if (jalratoTcpInfoFrame.DataLenth >= 1)
            {
                this.count = jalratoTcpInfoFrame.Data[0];
            }
            this.moduleSnInfos.Clear();
            for (var i = 0; i < this.count; i++)
            {
                ModuleSnInfo moduleInfo = new ModuleSnInfo(this.ModbusAddr + 1 + 40 * i);
                this.moduleSnInfos.Add(moduleInfo);
            }
        }
        public void ParseCountFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // Works like the TCP version, reading the count from the serial reply.
            if (jalratoSeInfoFrame.DataLenth >= 1)
            {
                this.count = jalratoSeInfoFrame.Data[0];
            }
            this.moduleSnInfos.Clear();
            for (var i = 0; i < this.count; i++)
            {
                ModuleSnInfo moduleInfo = new ModuleSnInfo(this.ModbusAddr + 1 + 40 * i);
                this.moduleSnInfos.Add(moduleInfo);
            }
        }
        public void GenerateRModuleSnInfoTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x0000;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x45;
            jalratoTcpInfoFrame.StartAddr = this.ModbusAddr;
            // count must already be set by ParseCountFrom.... The request is 1 count register plus
            // 40 per entry, so 2 entries ask for 81, the same as ConfigBytesLenth for that list.
            // The frame is identical to the one GenerateRTcpInfoFrame builds.
            jalratoTcpInfoFrame.RegisterNumber = Count * 40 + 1;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x0000;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x45;
            jalratoTcpInfoFrame.StartAddr = this.ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = Count * 40 + 1;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // The serial frame has no transaction or protocol ID to set.
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x45;
            jalratoSeInfoFrame.StartAddr = this.ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = Count * 40 + 1;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Index 1 skips the count byte. The list indexer returns a copy of the ModuleSnInfo
            // struct, but that copy shares its serialNumber array, so the parsed bytes reach the
            // stored entry. index advances by 40 for each entry that is filled.
            int index = 1;
            for (int i = 0; i < this.count && index < jalratoTcpInfoFrame.DataLenth; i++)
            {
                this.moduleSnInfos[i].ParseFromTcpInfoFrame(jalratoTcpInfoFrame, ref index);
            }
        }
        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            int index = 1;
            for (int i = 0; i < this.count && index < jalratoSeInfoFrame.DataLenth; i++)
            {
                this.moduleSnInfos[i].ParseFromSeInfoFrame(jalratoSeInfoFrame, ref index);
            }
        }

        public void InvertByBit()
        {
            // Complements count and every entry's buffer, and the shared array lets the call on
            // each copied entry reach the stored entry. Applying it twice restores everything, and
            // the base address is untouched.
            this.count = (byte)~this.count;
            for (int i = 0; i < this.moduleSnInfos.Count; i++)
            {
                this.moduleSnInfos[i].InvertByBit();
            }
        }
        public bool EqualsTo(ModuleLinkSnInfos other)
        {
            // Compares only the count and the entries, where ModuleLinkInfos also checks the base
            // address; each entry still compares its own address.
            if (this.Count != other.Count)
            {
                return false;
            }
            for (int i = 0; i < this.Count; i++)
            {
                if (!this[i].EqualsTo(other[i]))
                {
                    return false;
                }
            }
            return true;
        }
        public bool InvertedEqualsTo(ModuleLinkSnInfos other)
        {
            // other should be in inverted form. Its count is complemented before the comparison,
            // and each entry is checked with InvertEqualsTo.
            if (this.Count != other.InvertedCount)
            {
                return false;
            }
            for (int i = 0; i < this.Count; i++)
            {
                if (!this[i].InvertEqualsTo(other[i]))
                {
                    return false;
                }
            }
            return true;
        }
        public string[] ToJson(bool bHtml)
        {
            if (bHtml)
            {
                // Both branches return null when the list is empty or its size disagrees with
                // count, and otherwise return one string per entry. They differ only in the flag
                // passed to ModuleSnInfo.ToJson, which gives the bare serial (or "--") in HTML
                // mode and a small JSON object otherwise.
                if (this.moduleSnInfos.Count <= 0)
                    return null;
                if (moduleSnInfos.Count != this.count)
                    return null;
                int count = this.moduleSnInfos.Count;
                string[] str = new string[count];
                int count2 = 0;
                foreach (var item in moduleSnInfos)
                {
                    string value = item.ToJson(bHtml);
                    str[count2++] = value;
                }
                return str;
            }
            else
            {
                if (moduleSnInfos.Count <= 0)
                    return null;
                if (moduleSnInfos.Count != this.count)
                    return null;
                {
                    int count = moduleSnInfos.Count;
                    string[] str = new string[count];
                    int count2 = 0;
                    foreach (var item in moduleSnInfos)
                    {
                        string value = item.ToJson(bHtml);
                        str[count2++] = value;
                    }
                    return str;
                }
            }

        }

    }
}
