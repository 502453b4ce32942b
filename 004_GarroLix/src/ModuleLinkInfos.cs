/*
 * Keeps a module list behind a two-byte big-endian register address and a one-byte count, and
 * converts it to and from request frames for the TCP and serial-port frame classes. A read takes
 * two steps. First, a count frame is built and its reply is passed to ParseCountFrom..., which
 * rebuilds the list with one placeholder per counted module. Only then can GenerateR... size the
 * full read and ParseFrom... fill those placeholders. Writes serialize the count byte followed by
 * each module's config bytes, and InvertByBit with InvertedEqualsTo lets a copy be checked against
 * its bitwise complement.
 */
using System.Collections.Generic;

namespace GarroLix
{
    [System.Serializable]
    public struct ModuleLinkInfos
    {
        byte[] modbusAddr;
        byte count;
        List<ModuleInfo> moduleInfos;

        /// <summary>
        /// Makes a deep copy with a new address array and a new ModuleInfo per entry. Entries are
        /// read through the source's indexer for every i below its count, so the source list must
        /// hold at least that many entries.
        /// </summary>
        public ModuleLinkInfos(ModuleLinkInfos moduleLinkInfos)
        {
            this.modbusAddr = new byte[2];
            System.Array.Copy(moduleLinkInfos.modbusAddr, this.modbusAddr, 2);
            this.count = moduleLinkInfos.count;
            this.moduleInfos = new List<ModuleInfo>();
            for (int i = 0; i < this.count; i++)
            {
                moduleInfos.Add(new ModuleInfo(moduleLinkInfos[i]));
            }
        }
        /// <summary>
        /// Stores addr big-endian and truncates it to 16 bits, so 0x1300 becomes {0x13, 0x00}. The
        /// list starts empty with a count of 0.
        /// </summary>
        public ModuleLinkInfos(int addr)
        {
            this.modbusAddr = new byte[2];
            this.modbusAddr[0] = (byte)(addr >> 8);
            this.modbusAddr[1] = (byte)addr;
            this.count = 0;
            this.moduleInfos = new List<ModuleInfo>();
        }
        public void Initialize()
        {
            // The base address is 0x1300, which the ModbusAddr getter returns as 4864.
            this.modbusAddr = new byte[] { 0x13, 0x00 };
            this.count = 0;
            this.moduleInfos = new List<ModuleInfo>();
        }

        public void Initialize_onlyQuery()
        {
            // Leaves the same empty state as Initialize, but at base address 0x7028.
            this.modbusAddr = new byte[] { 0x70, 0x28 };
            this.count = 0;
            this.moduleInfos = new List<ModuleInfo>();
        }

        public ModuleInfo this[int index]
        {
            get
            {
                return this.moduleInfos[index];
            }
        }

        public int ModbusAddr
        {
            get
            {
                // Reads the high byte first, so {0x13, 0x00} gives 0x1300. The setter keeps only
                // the low 16 bits of value.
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
            // Copies only the first two bytes of addr, in the same high-then-low order, so addr
            // needs at least two elements.
            System.Array.Copy(addr, 0, this.modbusAddr, 0, 2);
        }
        public void AddModuleInfo(ModuleInfo moduleInfo)
        {
            // count is kept in step with the list by hand, and as a byte it cannot represent more
            // than 255 entries.
            this.moduleInfos.Add(moduleInfo);
            this.count++;
        }
        public void DelModuleInfo(ModuleInfo moduleInfo)
        {
            // Lowers count only when List.Remove actually found and removed an equal entry; only
            // the first match is removed.
            if (this.moduleInfos.Remove(moduleInfo))
            {
                this.count--;
            }
        }
        public void DelModuleInfoAt(int index)
        {
            // The bound is count, not the list's own size, so the two must agree for the right
            // entry to be removed.
            if (index >= 0 && index < this.count)
            {
                this.moduleInfos.RemoveAt(index);
                this.count--;
            }
        }
        /// <summary>
        /// Counts one byte for the leading count plus each module's own length, so two modules of
        /// 10 bytes give 21. This matches the array that ToConfigBytes builds.
        /// </summary>
        public int ConfigBytesLenth
        {
            get
            {
                int lenth = 1;
                for (int i = 0; i < this.moduleInfos.Count; i++)
                {
                    lenth += this.moduleInfos[i].ConfigBytesLenth;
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
        /// <summary>
        /// Returns the bitwise complement of count, so 3 gives 0xFC; InvertedEqualsTo compares
        /// against this value.
        /// </summary>
        public byte IntertedCount
        {
            get
            {
                return (byte)~this.count;
            }
        }
        /// <summary>
        /// The layout is [count][module 0 bytes][module 1 bytes]..., and the first byte comes from
        /// the count field, not from the list size.
        /// </summary>
        public byte[] ToConfigBytes()
        {
            int lenth = 1;
            for (int i = 0; i < this.moduleInfos.Count; i++)
            {
                lenth += this.moduleInfos[i].ConfigBytesLenth;
            }
            byte[] configBytes = new byte[lenth];
            int index = 0;
            configBytes[index] = this.count;
            index++;
            for (int i = 0; i < this.moduleInfos.Count; i++)
            {
                // Each module's bytes land at the running offset, which then moves on by that
                // module's length. Each module's ConfigBytesLenth must therefore equal the length
                // of the array its ToConfigBytes returns.
                System.Array.Copy(this.moduleInfos[i].ToConfigBytes(), 0, configBytes, index, this.moduleInfos[i].ConfigBytesLenth);
                index += this.moduleInfos[i].ConfigBytesLenth;
            }
            return configBytes;
        }

        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // All fields are set before GenerateOutputByteStream runs last. Function code 0x46 is
            // used by every W builder here and 0x45 by every R builder. Lenth is 6 plus the
            // payload, so a 21-byte config gives 27.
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
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // The serial frame carries no transaction or protocol ID, and DataLenth is set to the
            // payload length in place of Lenth.
            int registerNumber = this.ConfigBytesLenth;
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x46;
            jalratoSeInfoFrame.StartAddr = this.ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = registerNumber;
            jalratoSeInfoFrame.SetData(this.ToConfigBytes(), this.ConfigBytesLenth);
            jalratoSeInfoFrame.DataLenth = registerNumber;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }
        public void GenerateRCountTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Asks for a single register at the base address with no payload, so Lenth stays 6.
            // The reply is meant for ParseCountFromTcpInfoFrame.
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
            // An empty reply keeps the previous count. The list is then cleared and refilled with
            // count placeholders spaced 40 apart after the base, so base 0x1300 with a count of 3
            // gives entries at 0x1301, 0x1329 and 0x1351.
            if (jalratoTcpInfoFrame.DataLenth >= 1)
            {
                this.count = jalratoTcpInfoFrame.Data[0];
            }
            this.moduleInfos.Clear();
            for (var i = 0; i < this.count; i++)
            {
                ModuleInfo moduleInfo = new ModuleInfo(this.ModbusAddr + 1 + 40 * i);
                this.moduleInfos.Add(moduleInfo);
            }
        }
        public void ParseCountFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // Serial counterpart of ParseCountFromTcpInfoFrame, following the same rules.
            if (jalratoSeInfoFrame.DataLenth >= 1)
            {
                this.count = jalratoSeInfoFrame.Data[0];
            }
            this.moduleInfos.Clear();
            for (var i = 0; i < this.count; i++)
            {
                ModuleInfo moduleInfo = new ModuleInfo(this.ModbusAddr + 1 + 40 * i);
                this.moduleInfos.Add(moduleInfo);
            }
        }
        public void GenerateRMouduleInfosTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x0000;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x45;
            jalratoTcpInfoFrame.StartAddr = this.ModbusAddr;
            // Requests one register for the count plus 40 per module, so count must already come
            // from ParseCountFrom...; a count of 3 asks for 121. The frame is the same as the one
            // GenerateRTcpInfoFrame builds.
            jalratoTcpInfoFrame.RegisterNumber = this.Count * 40 + 1;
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
            jalratoTcpInfoFrame.RegisterNumber = this.Count * 40 + 1;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x45;
            jalratoSeInfoFrame.StartAddr = this.ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = this.Count * 40 + 1;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }
        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Starts at 1 to skip the leading count byte, and each module advances index through
            // the ref parameter. The loop stops at count or when index reaches the received data
            // length, and it needs the placeholders made by ParseCountFromTcpInfoFrame.
            int index = 1;
            for (int i = 0; i < this.count && index < jalratoTcpInfoFrame.DataLenth; i++)
            {
                this.moduleInfos[i].ParseFromTcpInfoFrame(jalratoTcpInfoFrame, ref index);
            }
        }
        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            int index = 1;
            for (int i = 0; i < this.count && index < jalratoSeInfoFrame.DataLenth; i++)
            {
                this.moduleInfos[i].ParseFromSeInfoFrame(jalratoSeInfoFrame, ref index);
            }
        }
        public void InvertByBit()
        {
            // Complements count and every module, so calling it twice restores the original
            // values. The address is left unchanged.
            this.count = (byte)~this.count;
            for (int i = 0; i < this.moduleInfos.Count; i++)
            {
                this.moduleInfos[i].InvertByBit();
            }
        }
        public bool EqualsTo(ModuleLinkInfos other)
        {
            // Compares the address, then the count, then each entry pairwise through the indexer
            // up to this.Count.
            if (this.ModbusAddr != other.ModbusAddr)
            {
                return false;
            }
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
        public bool InvertedEqualsTo(ModuleLinkInfos other)
        {
            // other is expected to be in InvertByBit form. The address must match directly, while
            // count and each entry are compared against their complements, so a count of 3 matches
            // other's 0xFC.
            if (this.ModbusAddr != other.ModbusAddr)
            {
                return false;
            }
            if (this.Count != other.IntertedCount)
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
        public string[] ToJsonOnlyModelNumber(bool bHtml)
        {
            // Returns null when the list is empty. Each module is given its 1-based position, so
            // the first string is built with 1.
            if (this.moduleInfos.Count <= 0)
                return null;
            int count = this.moduleInfos.Count;
            string[] str = new string[count];
            int count2 = 1;
            if (bHtml)
            {
                foreach (var item in moduleInfos)
                {
                    string value = item.ToJsonOnlyModelNumber(true, count2);
                    str[count2 - 1] = value;
                    ++count2;
                }
            }
            else
            {
                foreach (var item in moduleInfos)
                {
                    string value = item.ToJsonOnlyModelNumber(false, count2);
                    str[count2 - 1] = value;
                    ++count2;
                }
            }

            return str;

        }
        public string[] ToJson(bool bHtml)
        {
            // Returns null when the list is empty. In HTML mode each string is a fragment without
            // braces holding the model number, the product version and a fixed version field;
            // otherwise each module builds its own text through ToJson(false).
            if (this.moduleInfos.Count <= 0)
                return null;

            int count = this.moduleInfos.Count;
            string[] str = new string[count];
            int count2 = 0;
            if (bHtml)
            {
                foreach (var item in moduleInfos)
                {
                    string value;
                    value = "\"model\":\"" + item.ModelNumber + "\"";
                    value += ",\"productVersion\":\"" + item.ProductVersion + "\"";
                    value += ",\"uppercomputerVersion\":\"1.0.26\"";
                    str[count2] = value;
                    count2++;
                }
            }
            else
            {
                foreach (var item in moduleInfos)
                {
                    string value = item.ToJson(bHtml);
                    str[count2] = value;
                    count2++;
                }
            }
            return str;
        }
    }
}
