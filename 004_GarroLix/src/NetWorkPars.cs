/*
 * Keeps a device's IP address, subnet mask, gateway, DNS, MAC and port as byte arrays, together
 * with a two-byte register address. Initialize, InitializeFromPrjCfg or the copy constructor must
 * allocate the arrays before any getter or Set method runs. Only the IP, mask and gateway travel
 * in frames: ToConfigBytes packs them into 12 bytes for write requests (0x46), and the Parse
 * methods unpack a reply in the same order. The inverted views and InvertEqualsTo compare one set
 * against a bit-inverted copy of another. ToJson renders every field, either as a labelled array
 * or as a flat object.
 */
using System;
using System.Net;
using System.Text;

namespace GarroLix {
    public struct NetWorkPars {
        // 寄存器地址
        private byte[] modbusAddr;
        // IP地址
        private byte[] ipAddr;
        // 子网掩码
        private byte[] subNetMask;
        // 网关
        private byte[] gateWay;

        /// <summary>
        /// Deep copy of every array; throws if the source has null arrays.
        /// </summary>
        public NetWorkPars(NetWorkPars netWorkPars) {
            modbusAddr = new byte[2];
            Array.Copy(netWorkPars.modbusAddr, modbusAddr, 2);
            ipAddr = new byte[4];
            Array.Copy(netWorkPars.ipAddr, ipAddr, 4);
            subNetMask = new byte[4];
            Array.Copy(netWorkPars.subNetMask, subNetMask, 4);
            gateWay = new byte[4];
            Array.Copy(netWorkPars.gateWay, gateWay, 4);
            // The DNS, MAC and port bytes are copied as well, although EqualsTo compares none of
            // them.
            dns = new byte[4];
            Array.Copy(netWorkPars.dns, dns, 4);
            mac = new byte[6];
            Array.Copy(netWorkPars.mac, mac, 6);
            // 端口号
            port = new byte[2];
            Array.Copy(netWorkPars.port, port, 2);
        }

        /// <summary>
        /// Allocates every array; dns, mac and port start as zeros.
        /// </summary>
        public void Initialize() {
            // Sets the register address to 0x1100 (4352). Every address array starts at zero, and
            // so does the DNS array.
            modbusAddr = new byte[] { 0x11, 0x00 };
            ipAddr = new byte[4];
            subNetMask = new byte[4];
            gateWay = new byte[4];
            dns = new byte[4];
            mac = new byte[6];
            port = new byte[2];
        }

        #region get/set
        /// <summary>
        /// 寄存器地址
        /// </summary>
        public int ModbusAddr {
            get {
                // High byte first, the same as the other register-address properties.
                return (modbusAddr[0] << 8) + modbusAddr[1];
            }
            set {
                modbusAddr[0] = (byte)(value >> 8);
                modbusAddr[1] = (byte)value;
            }
        }
        /// <summary>
        /// IP地址
        /// </summary>
        public string IpAddr {
            get {
                var ret = new StringBuilder();
                for (var i = 0; i < 4; i++) {
                    // Bytes are printed in stored order, index 0 first, as ToJson and
                    // GetIpAddress read them.
                    ret.Append(ipAddr[i]);
                    if (i < 3) {
                        ret.Append('.');
                    }
                }
                return ret.ToString();
            }
            set {
                // Allocating here lets the setter work even before Initialize has run.
                if (ipAddr == null) {
                    ipAddr = new byte[4];
                }
                // The array is cleared first, so a value that yields fewer than 4 bytes leaves the
                // rest at zero; if 2 bytes come back, indices 2 and 3 read 0. Any bytes after the
                // fourth are dropped.
                Array.Clear(ipAddr, 0, 4);
                var bytes = CommonDef.DotSplitIntStringToBytes(value);
                Array.Copy(bytes, ipAddr, bytes.Length > 4 ? 4 : bytes.Length);
            }
        }
        /// <summary>
        /// 子网掩码
        /// </summary>
        public string SubNetMask {
            get {
                var ret = new StringBuilder();
                for (var i = 0; i < 4; i++) {
                    ret.Append(subNetMask[i]);
                    if (i < 3) {
                        ret.Append('.');
                    }
                }
                return ret.ToString();
            }
            set {
                if (subNetMask == null) {
                    subNetMask = new byte[4];
                }
                // Clears and truncates as the IpAddr setter does.
                Array.Clear(subNetMask, 0, 4);
                var bytes = CommonDef.DotSplitIntStringToBytes(value);
                Array.Copy(bytes, subNetMask, bytes.Length > 4 ? 4 : bytes.Length);
            }
        }
        /// <summary>
        /// 网关
        /// </summary>
        public string GateWay {
            get {
                var ret = new StringBuilder();
                for (var i = 0; i < 4; i++) {
                    ret.Append(gateWay[i]);
                    if (i < 3) {
                        ret.Append('.');
                    }
                }
                return ret.ToString();
            }
            set {
                if (gateWay == null) {
                    gateWay = new byte[4];
                }
                // Clears and truncates as the IpAddr setter does.
                Array.Clear(gateWay, 0, 4);
                var bytes = CommonDef.DotSplitIntStringToBytes(value);
                Array.Copy(bytes, gateWay, bytes.Length > 4 ? 4 : bytes.Length);
            }
        }
        public string InvertedIPAddress {
            get {
                StringBuilder ret = new StringBuilder();
                for (int i = 0; i < 4; i++) {
                    // The cast back to byte is needed, because ~ promotes a byte to int and gives
                    // a negative value (~192 is -193 as an int, 63 as a byte).
                    ret.Append((byte)~ipAddr[i]);
                    if (i < 3) {
                        ret.Append('.');
                    }
                }
                return ret.ToString();
            }
        }
        public string InvertedSubNetMask {
            get {
                StringBuilder ret = new StringBuilder();
                for (int i = 0; i < 4; i++) {
                    ret.Append((byte)~subNetMask[i]);
                    if (i < 3) {
                        ret.Append('.');
                    }
                }
                return ret.ToString();
            }
        }
        public string InvertedGateWay {
            get {
                StringBuilder ret = new StringBuilder();
                for (int i = 0; i < 4; i++) {
                    ret.Append((byte)~gateWay[i]);
                    if (i < 3) {
                        ret.Append('.');
                    }
                }
                return ret.ToString();
            }
        }

        // DNS
        private byte[] dns;
        /// <summary>
        /// The getter returns a copy, so changing the result does not change the stored DNS. The
        /// setter copies into the existing array, which must be allocated; value must hold at least
        /// 4 bytes.
        /// </summary>
        public byte[] Dns {
            get {
                var ret = new byte[4];
                Array.Copy(dns, ret, 4);
                return ret;
            }
            set {
                Array.Copy(value, dns, 4);
            }
        }
        // MAC
        private byte[] mac;
        /// <summary>
        /// Works as Dns does, but with 6 bytes; value must hold at least 6.
        /// </summary>
        public byte[] Mac {
            get {
                var ret = new byte[6];
                Array.Copy(this.mac, ret, 6);
                return ret;
            }
            set {
                Array.Copy(value, this.mac, 6);
            }
        }

        // 端口号
        private byte[] port;
        /// <summary>
        /// Works as Dns does; the two stored bytes are returned as a copy, high byte first.
        /// </summary>
        public byte[] Port {
            get {
                var ret = new byte[2];
                Array.Copy(this.port, ret, 2);
                return ret;
            }
            set {
                Array.Copy(value, port, 2);
            }
        }

        /// <summary>
        /// 设置IP地址
        /// </summary>
        public void SetIpAddr(string ip) {
            // Each dot-separated part goes to the index it holds, and each must parse as 0–255.
            // Fewer than four parts leave the remaining bytes as they were, unlike the IpAddr
            // setter, which clears them.
            string[] ips = ip.Split('.');
            for (int i = 0; i < ips.Length; i++) {
                ipAddr[i] = byte.Parse(ips[i]);
            }
        }
        /// <summary>
        /// Example: 0xC0A8010A stores {192, 168, 1, 10}, which reads as 192.168.1.10.
        /// </summary>
        public void SetIpAddr(int ip) {
            // Stores the most significant byte at index 0, as the string overload stores the first
            // part there.
            ipAddr[0] = (byte)(ip >> 24);
            ipAddr[1] = (byte)(ip >> 16);
            ipAddr[2] = (byte)(ip >> 8);
            ipAddr[3] = (byte)ip;
        }
        public void SetIpAddr(IPAddress iPAddress) {
            var ip = iPAddress.GetAddressBytes();
            // In the string overload's order; assumes a four-byte IPv4 address.
            ipAddr[0] = ip[0];
            ipAddr[1] = ip[1];
            ipAddr[2] = ip[2];
            ipAddr[3] = ip[3];
        }
        public IPAddress GetIpAddress {
            get {
                // Builds the address from a new four-byte array, so later changes to ipAddr do not
                // reach the returned object.
                return new IPAddress(new byte[] { ipAddr[0], ipAddr[1], ipAddr[2], ipAddr[3] });
            }
        }
        /// <summary>
        /// 设置子网掩码
        /// </summary>
        /// <param name="mask"></param>
        public void SetSubNetMask(string mask) {
            // Parses part by part as SetIpAddr(string) does.
            string[] masks = mask.Split('.');
            for (int i = 0; i < masks.Length; i++) {
                subNetMask[i] = byte.Parse(masks[i]);
            }
        }
        public void SetSubNetMask(int mask) {
            // Highest byte first: -256 (0xFFFFFF00) gives 255.255.255.0.
            subNetMask[0] = (byte)(mask >> 24);
            subNetMask[1] = (byte)(mask >> 16);
            subNetMask[2] = (byte)(mask >> 8);
            subNetMask[3] = (byte)mask;
        }
        /// <summary>
        /// 设置网关
        /// </summary>
        public void SetGateWay(string gate) {
            string[] gates = gate.Split('.');
            for (int i = 0; i < gates.Length; i++) {
                gateWay[i] = byte.Parse(gates[i]);
            }
        }
        public void SetGateWay(int gate) {
            // Stores the same byte order as SetSubNetMask(int).
            gateWay[0] = (byte)(gate >> 24);
            gateWay[1] = (byte)(gate >> 16);
            gateWay[2] = (byte)(gate >> 8);
            gateWay[3] = (byte)gate;
        }
        public void SetDNS(string ds) {
            // Parses part by part as SetIpAddr(string) does; unlike the other addresses, the DNS
            // never travels in a frame.
            string[] dss = ds.Split('.');
            for (int i = 0; i < dss.Length; i++) {
                dns[i] = byte.Parse(dss[i]);
            }
        }
        public void SetDNS(int ds) {
            // Stores the same byte order as SetIpAddr(int).
            dns[0] = (byte)(ds >> 24);
            dns[1] = (byte)(ds >> 16);
            dns[2] = (byte)(ds >> 8);
            dns[3] = (byte)ds;
        }
        /// <summary>
        /// 设置MAC
        /// </summary>
        public void SetMac(string mc) {
            // Reads the first six characters of the string, each as a single digit, and stores
            // them in reverse, so mac[5] gets the first character. "123456" stores {6,5,4,3,2,1},
            // and ToJson, which prints index 5 first, shows "010203040506".
            for (int i = 0; i < 6; i++) {
                mac[5 - i] = byte.Parse(mc[i].ToString());
            }
        }
        /// <summary>
        /// 设置端口号
        /// </summary>
        public void SetPort(int portNumber) {
            // Port is stored high byte first, as ToJson reads it.
            port[0] = (byte)(portNumber >> 8);
            port[1] = (byte)portNumber;
        }

        #endregion

        #region 协议帧
        /// <summary>
        /// The payload is three four-byte addresses, and the same 12 is sent as the register count.
        /// </summary>
        public int ConfigBytesLenth {
            get {
                return 12;
            }
        }
        public byte[] ToConfigBytes() {
            byte[] config = new byte[ConfigBytesLenth];
            int index = 0;
            // The order is IP, mask, gateway; both Parse methods read the bytes back in this
            // order.
            Array.Copy(ipAddr, 0, config, index, 4);
            index += 4;
            Array.Copy(subNetMask, 0, config, index, 4);
            index += 4;
            Array.Copy(gateWay, 0, config, index, 4);
            index += 4;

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
            // The length is 6 plus the 12-byte payload, giving 18.
            jalratoTcpInfoFrame.Lenth = 6 + ConfigBytesLenth;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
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
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame) {
            var lenth = ConfigBytesLenth;
            jalratoSeInfoFrame.UnitID = 2;
            jalratoSeInfoFrame.FuncCode = 0x46;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = lenth;
            jalratoSeInfoFrame.SetData(ToConfigBytes(), lenth);
            // A serial frame declares its data length separately from the register count.
            jalratoSeInfoFrame.DataLenth = lenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame) {
            jalratoSeInfoFrame.UnitID = 2;
            jalratoSeInfoFrame.FuncCode = 0x45;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        //解析
        public bool ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame) {
            // Each address needs four more bytes. The method returns false at the first address
            // that does not fit, but any address already copied stays changed. With DataLenth 8,
            // the IP and the mask are updated and then false is returned.
            int index = 0;
            if (index + 4 <= jalratoTcpInfoFrame.DataLenth) {
                Array.Copy(jalratoTcpInfoFrame.Data, index, ipAddr, 0, 4);
                index += 4;
            }
            else {
                return false;
            }
            if (index + 4 <= jalratoTcpInfoFrame.DataLenth) {
                Array.Copy(jalratoTcpInfoFrame.Data, index, subNetMask, 0, 4);
                index += 4;
            }
            else {
                return false;
            }
            if (index + 4 <= jalratoTcpInfoFrame.DataLenth) {
                Array.Copy(jalratoTcpInfoFrame.Data, index, gateWay, 0, 4);
                index += 4;
            }
            else {
                return false;
            }
            return true;
        }
        public bool ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame) {
            // Same sequence as the TCP overload, reading the serial frame's data.
            int index = 0;
            if (index + 4 <= jalratoSeInfoFrame.DataLenth) {
                Array.Copy(jalratoSeInfoFrame.Data, index, ipAddr, 0, 4);
                index += 4;
            }
            else {
                return false;
            }
            if (index + 4 <= jalratoSeInfoFrame.DataLenth) {
                Array.Copy(jalratoSeInfoFrame.Data, index, subNetMask, 0, 4);
                index += 4;
            }
            else {
                return false;
            }
            if (index + 4 <= jalratoSeInfoFrame.DataLenth) {
                Array.Copy(jalratoSeInfoFrame.Data, index, gateWay, 0, 4);
                index += 4;
            }
            else {
                return false;
            }
            return true;
        }
        #endregion
        #region 位反位

        /// <summary>
        /// Flips every bit of the IP, mask and gateway in place; applying it twice restores the
        /// values. DNS, MAC and port are left alone.
        /// </summary>
        public void InvertByBit() {
            for (int i = 0; i < ipAddr.Length; i++) {
                ipAddr[i] = (byte)~ipAddr[i];
            }
            for (int i = 0; i < subNetMask.Length; i++) {
                subNetMask[i] = (byte)~subNetMask[i];
            }
            for (int i = 0; i < gateWay.Length; i++) {
                gateWay[i] = (byte)~gateWay[i];
            }
        }
        /// <summary>
        /// Compares the addresses through their dotted strings; DNS, MAC and port are not compared.
        /// </summary>
        public bool EqualsTo(NetWorkPars other) {
            if (ModbusAddr != other.ModbusAddr)
                return false;
            if (IpAddr != other.IpAddr)
                return false;
            if (SubNetMask != other.SubNetMask)
                return false;
            if (GateWay != other.GateWay)
                return false;
            return true;
        }
        public bool InvertEqualsTo(NetWorkPars other) {
            if (ModbusAddr != other.ModbusAddr)
                return false;
            if (IpAddr != other.InvertedIPAddress)
                return false;
            if (SubNetMask != other.InvertedSubNetMask)
                return false;
            if (GateWay != other.InvertedGateWay)
                return false;
            return true;
        }
        #endregion
        public void InitializeFromPrjCfg(SystemIndependentConfig sysIndCfg) {
            // Initialize runs first, so the DNS, MAC and port end up zero and the address 0x1100,
            // whatever they held before.
            Initialize();
            IpAddr = sysIndCfg.IPAddress;
            SubNetMask = sysIndCfg.SubNetMask;
            GateWay = sysIndCfg.GateWay;
        }
        /// <summary>
        /// With bHtml true the result is an array of parameter/value objects with Chinese labels;
        /// with false it is one object with fixed English keys. All fields are included, DNS, MAC
        /// and port among them.
        /// </summary>
        public string ToJson(bool bHtml) {
            string ret, str;
            int i;
            if (bHtml) {
                ret = "[{\"parameter\":\"IP地址\"";
                ret += ",\"value\":\"";
                str = "";
                // Printed from index 0 up, as the IpAddr property prints it.
                str += ipAddr[0] + ".";
                str += ipAddr[1] + ".";
                str += ipAddr[2] + ".";
                str += ipAddr[3];
                ret += str;
                ret += "\"}";
                ret += ",{\"parameter\":\"子网掩码\"";
                ret += ",\"value\":\"";
                str = "";
                str += subNetMask[0] + ".";
                str += subNetMask[1] + ".";
                str += subNetMask[2] + ".";
                str += subNetMask[3];
                ret += str;
                ret += "\"}";
                ret += ",{\"parameter\":\"网关\"";
                ret += ",\"value\":\"";
                str = "";
                str += gateWay[0] + ".";
                str += gateWay[1] + ".";
                str += gateWay[2] + ".";
                str += gateWay[3];
                ret += str;
                ret += "\"}";
                ret += ",{\"parameter\":\"DNS\"";
                ret += ",\"value\":\"";
                str = "";
                str += dns[0] + ".";
                str += dns[1] + ".";
                str += dns[2] + ".";
                str += dns[3];
                ret += str;
                ret += "\"}";
                ret += ",{\"parameter\":\"MAC\"";
                ret += ",\"value\":\"";
                str = "";
                // The MAC is written in uppercase hex with no separators, from index 5 down to 0;
                // the bytes {0x0A,0x0B,0x0C,0x0D,0x0E,0x0F} print as "0F0E0D0C0B0A".
                str += mac[5].ToString("X2");
                str += mac[4].ToString("X2");
                str += mac[3].ToString("X2");
                str += mac[2].ToString("X2");
                str += mac[1].ToString("X2");
                str += mac[0].ToString("X2");
                ret += str;
                ret += "\"}";
                ret += ",{\"parameter\":\"端口号\"";
                ret += ",\"value\":\"";
                // Index 0 is read as the high byte, as SetPort writes it.
                i = (port[0] << 8) + port[1];
                // Port bytes {0x1F, 0x90} give 8080, written as a quoted string in this form.
                ret += i.ToString();
                ret += "\"}";
                ret += "]";
            }
            else {
                ret = "{\"ipAddress\":\"";
                str = "";
                str += ipAddr[0] + ".";
                str += ipAddr[1] + ".";
                str += ipAddr[2] + ".";
                str += ipAddr[3];
                ret += str;
                ret += "\",\"subNetMask\":\"";
                str = "";
                str += subNetMask[0] + ".";
                str += subNetMask[1] + ".";
                str += subNetMask[2] + ".";
                str += subNetMask[3];
                ret += str;
                ret += "\",\"gateWay\":\"";
                str = "";
                str += gateWay[0] + ".";
                str += gateWay[1] + ".";
                str += gateWay[2] + ".";
                str += gateWay[3];
                ret += str;
                ret += "\",\"dns\":\"";
                str = "";
                str += dns[0] + ".";
                str += dns[1] + ".";
                str += dns[2] + ".";
                str += dns[3];
                ret += str;
                ret += "\",\"mac\":\"";
                str = "";
                str += mac[5].ToString("X2");
                str += mac[4].ToString("X2");
                str += mac[3].ToString("X2");
                str += mac[2].ToString("X2");
                str += mac[1].ToString("X2");
                str += mac[0].ToString("X2");
                ret += str;
                ret += "\",\"port\":";
                // Here the port is written as a bare JSON number, not a quoted string.
                i = (port[0] << 8) + port[1];
                ret += i.ToString();
                ret += "}";
            }
            return ret;
        }
    }
}
