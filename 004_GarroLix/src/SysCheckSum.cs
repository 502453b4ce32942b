/*
 * Keeps two four-byte checksums, a software one and a combined hardware/software one, together
 * with a two-byte register address, and exchanges them with device frames. The int constructor
 * sets both checksums to 0xFFFFFFFF. CalcCrc then derives the combined value from the hardware and
 * software version bytes and the current software checksum. Both checksums are stored low byte
 * first. Frames carry the combined checksum in bytes 0–3 and the software checksum in bytes 4–7,
 * and the Parse methods read them back only from an 8-byte reply. ToJson renders the checksums in
 * hex and the configuration state as a fragment that begins with a comma and closes an array.
 */
using System;

namespace GarroLix {
    [Serializable]
    public struct SysCheckSum {
        // 寄存器地址
        private byte[] modbusAddr;
        /// <summary>
        /// 软件校验+版本校验和
        /// </summary>
        private byte[] sofchecksum;
        /// <summary>
        /// 硬件校验+版本校验和
        /// </summary>
        private byte[] harsofchecksum;

        #region 初始化
        /// <summary>
        /// This is the only member that allocates the arrays; a default-constructed value has null
        /// arrays and throws on first access. The address is split high byte first, so 0x1234
        /// stores {0x12, 0x34}.
        /// </summary>
        public SysCheckSum(int addr) {
            modbusAddr = new byte[2];
            modbusAddr[0] = (byte)(addr >> 8);
            modbusAddr[1] = (byte)addr;

            sofchecksum = new byte[4];
            sofchecksum[0] = 0xFF;
            sofchecksum[1] = 0xFF;
            sofchecksum[2] = 0xFF;
            sofchecksum[3] = 0xFF;
            harsofchecksum = new byte[4];
            harsofchecksum[0] = 0xFF;
            harsofchecksum[1] = 0xFF;
            harsofchecksum[2] = 0xFF;
            harsofchecksum[3] = 0xFF;
        }
        /// <summary>
        /// 寄存器地址
        /// </summary>
        public int ModbusAddr {
            get {
                return (modbusAddr[0] << 8) + modbusAddr[1];
            }
            set {
                modbusAddr[0] = (byte)(value >> 8);
                modbusAddr[1] = (byte)value;
            }
        }

        /// <summary>
        /// 软件校验+版本校验和
        /// </summary>
        public uint SofCheckSum {
            get {
                // Low byte first; the constructor's four 0xFF bytes read as 0xFFFFFFFF.
                return (UInt32)(sofchecksum[0] + (sofchecksum[1] << 8) + (sofchecksum[2] << 16) + (sofchecksum[3] << 24));
            }
            set {
                sofchecksum[0] = (byte)value;
                sofchecksum[1] = (byte)(value >> 8);
                sofchecksum[2] = (byte)(value >> 16);
                sofchecksum[3] = (byte)(value >> 24);
            }
        }
        /// <summary>
        /// 硬件校验+版本校验和
        /// </summary>
        public UInt32 HarSofCheckSum {
            get {
                return (UInt32)(harsofchecksum[0] + (harsofchecksum[1] << 8) + (harsofchecksum[2] << 16) + (harsofchecksum[3] << 24));
            }
            set {
                harsofchecksum[0] = (byte)value;
                harsofchecksum[1] = (byte)(value >> 8);
                harsofchecksum[2] = (byte)(value >> 16);
                harsofchecksum[3] = (byte)(value >> 24);
            }
        }

        public string ToJson(bool isvalidity) {
            // Each checksum is shown as "0x" followed by its stored bytes; {0x01,0x02,0xAB,0xFF}
            // shows as "0x01 02 AB FF", which is the reverse of the numeric order 0xFFAB0201.
            string ret = ",{\"parameter\":\"" + GarroLix.Properties.Resources.sysCheck + "\"" +
                ",\"value\":\"" + "0x" + ToHexStrFromByte(harsofchecksum) + "\"}" +
                ",{\"parameter\":\"" + GarroLix.Properties.Resources.sofCheck + "\"" +
                ",\"value\":\"" + "0x" + ToHexStrFromByte(sofchecksum) + "\"}" +
                ",{\"parameter\":\"" + GarroLix.Properties.Resources.configState + "\"" +
                ",\"value\":\"";
            // isvalidity only chooses which localized state label is written.
            if (isvalidity)
                ret += GarroLix.Properties.Resources.confirmed;
            else
                ret += GarroLix.Properties.Resources.unconfirmed;
            ret += "\"}" +
                "]";
            return ret;
        }
        public static string ToHexStrFromByte(byte[] byteDatas) {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            for (int i = 0; i < byteDatas.Length; i++) {
                // Each byte is followed by a space, and Trim removes the last one; an empty array
                // gives "".
                builder.Append(string.Format("{0:X2} ", byteDatas[i]));
            }
            return builder.ToString().Trim();
        }
        #endregion

        /// <summary>
        /// Builds 12 bytes: the first 4 of hardware, the first 4 of software, then the stored
        /// software checksum. Their CRC.Common_CRC32 becomes HarSofCheckSum. Both version arrays
        /// need at least 4 bytes. Because sofchecksum is part of the input, it must already hold
        /// the intended value; after ResetSofwareVersion it adds four 0xFF bytes.
        /// </summary>
        public uint CalcCrc(byte[] hardwareVersion, byte[] softwareVersion) {
            int index = 0;
            byte[] crcDatas = new byte[12];
            Array.Copy(hardwareVersion, 0, crcDatas, index, 4);
            index += 4;
            Array.Copy(softwareVersion, 0, crcDatas, index, 4);
            index += 4;
            Array.Copy(this.sofchecksum, 0, crcDatas, index, 4);
            index += 4;
            UInt32 crcVal = CRC.Common_CRC32(crcDatas, 12);
            HarSofCheckSum = crcVal;
            // Reading the value back through the property returns the same number as crcVal.
            return HarSofCheckSum;
        }

        #region 数据信息帧
        public int ConfigBytesLenth {
            get {
                return 8;
            }
        }
        public byte[] ToConfigBytes() {
            byte[] config = new byte[ConfigBytesLenth];
            // The combined checksum comes first and the software checksum second, matching the
            // offsets ParseSysCheck reads.
            Array.Copy(harsofchecksum, 0, config, 0, 4);
            Array.Copy(sofchecksum, 0, config, 4, 4);
            return config;
        }
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame) {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 2;
            jalratoTcpInfoFrame.FuncCode = 0x46;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            // The length is 6 plus the 8-byte payload, giving 14.
            jalratoTcpInfoFrame.Lenth = 6 + ConfigBytesLenth;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame) {
            var lenth = ConfigBytesLenth;
            jalratoSeInfoFrame.UnitID = 2;
            jalratoSeInfoFrame.FuncCode = 0x46;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = lenth;
            jalratoSeInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            jalratoSeInfoFrame.DataLenth = lenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        public void ParseSysCheck(JalratoTcpInfoFrame jalratoTcpInfoFrame) {
            // Only an exact 8-byte reply is accepted; any other length leaves both checksums
            // unchanged.
            if (jalratoTcpInfoFrame.DataLenth == 8) {
                Array.Copy(jalratoTcpInfoFrame.Data, 0, harsofchecksum, 0, 4);
                Array.Copy(jalratoTcpInfoFrame.Data, 4, sofchecksum, 0, 4);
            }
        }
        public void ParseSysCheck(JalratoSerialPortInfoFrame jalratoSeInfoFrame) {
            if (jalratoSeInfoFrame.DataLenth == 8) {
                Array.Copy(jalratoSeInfoFrame.Data, 0, harsofchecksum, 0, 4);
                Array.Copy(jalratoSeInfoFrame.Data, 4, sofchecksum, 0, 4);
            }
        }

        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame) {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 2;
            jalratoTcpInfoFrame.FuncCode = 0x45;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            // A read request has no payload, so the length is the fixed 6.
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame) {
            jalratoSeInfoFrame.UnitID = 2;
            jalratoSeInfoFrame.FuncCode = 0x45;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }
        #endregion
        /// <summary>
        /// Compares the register address and both checksums numerically.
        /// </summary>
        public bool EqualsTo(SysCheckSum other) {
            if (ModbusAddr != other.ModbusAddr)
                return false;
            if (HarSofCheckSum != other.HarSofCheckSum)
                return false;
            if (SofCheckSum != other.SofCheckSum)
                return false;
            return true;
        }
        /// <summary>
        /// Restores the software checksum to 0xFF bytes, as the constructor sets it, allocating the
        /// array if it is null. HarSofCheckSum is left as it was, so CalcCrc must run again for the
        /// combined value to reflect the reset.
        /// </summary>
        public void ResetSofwareVersion() {
            if (this.sofchecksum == null) {
                this.sofchecksum = new byte[4];
            }
            for (int i = 0; i < this.sofchecksum.Length; i++) {
                this.sofchecksum[i] = 0xFF;
            }

        }
    }
}
