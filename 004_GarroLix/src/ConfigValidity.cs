/*
 * Keeps a four-byte validity word and a two-byte register address, and moves the word to and from
 * device frames over either a TCP or a serial link. Initialize or the copy constructor must run
 * first, because a default struct has null arrays and every property and method then throws. Write
 * frames use function code 0x46 and carry the four bytes from ToConfigBytes. Read frames use 0x45
 * and carry only the address and register count; the Parse methods then copy the reply into the
 * word. The address is kept high byte first, and the validity word low byte first.
 */
using System;

namespace GarroLix {
    public struct ConfigValidity {
        // 寄存器地址
        private byte[] modbusAddr;
        // 有效性配置
        private byte[] validity;

        #region 初始化
        /// <summary>
        /// Allocates fresh arrays, so the copy and the source share no bytes; Array.Copy throws if
        /// the source was never initialized.
        /// </summary>
        public ConfigValidity(ConfigValidity configValidity) {
            modbusAddr = new byte[2];
            Array.Copy(configValidity.modbusAddr, modbusAddr, 2);
            validity = new byte[4];
            Array.Copy(configValidity.validity, validity, 4);
        }
        /// <summary>
        /// Replaces both arrays: the address becomes 0x1006 (4102) and the validity word becomes
        /// zero.
        /// </summary>
        public void Initialize() {
            modbusAddr = new byte[2];
            modbusAddr[0] = 0x10;
            modbusAddr[1] = 0x06;
            validity = new byte[4];
        }
        #endregion

        #region get/set
        /// <summary>
        /// 寄存器地址
        /// </summary>
        public int ModbusAddr {
            get {
                // High byte first: the bytes {0x10, 0x06} give 0x1006 = 4102.
                return (modbusAddr[0] << 8) + modbusAddr[1];
            }
            set {
                // Only the low 16 bits are kept, so 0x11006 is stored as {0x10, 0x06}.
                modbusAddr[0] = (byte)(value >> 8);
                modbusAddr[1] = (byte)value;
            }
        }
        public UInt32 Validity {
            get {
                // Low byte first: the bytes {0x01, 0x00, 0x00, 0x80} give 0x80000001.
                return (UInt32)(validity[0] + (validity[1] << 8) + (validity[2] << 16) + (validity[3] << 24));
            }
            set {
                validity[0] = (byte)value;
                validity[1] = (byte)(value >> 8);
                validity[2] = (byte)(value >> 16);
                validity[3] = (byte)(value >> 24);
            }
        }

        #endregion

        #region 数据信息帧
        /// <summary>
        /// This one count is both the payload size and the register count written into every frame.
        /// </summary>
        public int ConfigBytesLenth {
            get {
                return 4;
            }
        }
        public byte[] ToConfigBytes() {
            byte[] config = new byte[ConfigBytesLenth];

            // The payload is the validity bytes as stored, low byte first.
            Array.Copy(validity, 0, config, 0, 4);
            return config;
        }
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame) {
            // Each TCP request takes a new transaction id; the serial frames have none to set.
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 2;
            jalratoTcpInfoFrame.FuncCode = 0x46;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            // The length is 6 plus the 4-byte payload, giving 10.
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
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame) {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 2;
            jalratoTcpInfoFrame.FuncCode = 0x45;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            // A read request has no payload, so the length stays at the fixed 6.
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        public void GenerateRSerialInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame) {
            jalratoSeInfoFrame.UnitID = 2;
            jalratoSeInfoFrame.FuncCode = 0x45;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        //解析
        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame) {
            // A reply shorter than 4 bytes leaves the current word unchanged, and bytes after the
            // first 4 are ignored.
            if (jalratoTcpInfoFrame.DataLenth >= 4) {
                Array.Copy(jalratoTcpInfoFrame.Data, validity, 4);
            }
        }
        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame) {
            if (jalratoSeInfoFrame.DataLenth >= 4) {
                Array.Copy(jalratoSeInfoFrame.Data, validity, 4);
            }
        }
        #endregion
    }
}
