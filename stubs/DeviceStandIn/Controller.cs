// Stand-in for the safety controller (see Program.cs). The controller's registers behind the
// frames: what the program writes is kept per address and read back (a read returns the first
// bytes of what was written at that address); what the program expects the controller to work
// out (its module identity, the link check, the expansion modules, the run mode after a
// configuration, the validity flag, the user log-on, the state segments, the IO values, the
// block states and the fault log) is computed here from what it holds.
using System;
using System.Collections.Generic;
using System.Text;

namespace DeviceStandIn
{
    class Controller
    {
        public const byte ErrIllegalAddress = 0x02;
        public const byte ErrIllegalValue = 0x03;

        const uint InvertedOutputMode = 0xFFAA5500u;
        const uint ValidityValue = 0xFA55AA50u;
        const int FuncLibHeaderAddr = 0x1C00;
        const int FuncLibLastAddr = 0x1D90;
        const int ElementLibHeaderAddr = 0x1E00;
        const int ElementLibLastAddr = 0x1EFF;
        const int MainInputFirstPin = 0x0001;
        const int MainInputLastPin = 0x0014;
        const int CfgStreamAddr = 0xA000;
        const int LogRecordSize = 135;
        const int LogGroupCount = 30;
        const int LogGroupSize = 32;
        const int ErrorCodeOffset = 21;

        readonly object sync = new object();
        readonly Dictionary<int, byte[]> regs = new Dictionary<int, byte[]>();
        readonly Dictionary<int, byte[]> regs51 = new Dictionary<int, byte[]>();
        readonly Options opt;
        readonly LogicEngine engine = new LogicEngine();
        readonly DateTime powerOn = DateTime.Now;

        bool configAccepted;
        int activeFault;
        readonly List<byte[]>[] logGroups = new List<byte[]>[LogGroupCount];
        int currentLogGroup;

        string superPassword;
        int currentUser;
        int pwdResetCounter;

        readonly List<int> inputPins = new List<int>();
        readonly List<byte[]> ioSegments = new List<byte[]>();
        int ioSegIndex;

        public Controller(Options options)
        {
            opt = options;
            superPassword = options.SuperPassword;
            for (int i = 0; i < LogGroupCount; i++)
                logGroups[i] = new List<byte[]>();
            if (options.Fault != 0)
            {
                activeFault = options.Fault;
                LogFault(activeFault, 0);
            }
        }

        #region identity

        /// <summary>The 40-byte record of the main module: model (28), product, software, hardware version (4 each).</summary>
        byte[] MainModuleRecord()
        {
            byte[] stored;
            if (regs.TryGetValue(0x1200, out stored) && stored.Length >= 40)
                return Fit(stored, 40);
            return ModuleRecord(opt.Model);
        }

        byte[] ModuleRecord(string model)
        {
            byte[] rec = new byte[40];
            byte[] name = Encoding.ASCII.GetBytes(model);
            Array.Copy(name, rec, Math.Min(28, name.Length));
            for (int i = 0; i < 3; i++)
                Array.Copy(opt.Version, 0, rec, 28 + 4 * i, 4);
            return rec;
        }

        /// <summary>Expansion modules: a count byte, then 40 bytes per module.</summary>
        byte[] ExpansionRecords()
        {
            byte[] stored;
            if (regs.TryGetValue(0x1300, out stored) && stored.Length >= 1)
                return Fit(stored, 1 + 40 * stored[0]);
            byte[] rec = new byte[1 + 40 * opt.Modules.Count];
            rec[0] = (byte)opt.Modules.Count;
            for (int i = 0; i < opt.Modules.Count; i++)
                Array.Copy(ModuleRecord(opt.Modules[i]), 0, rec, 1 + 40 * i, 40);
            return rec;
        }

        /// <summary>Serial numbers: a count byte, then 40 bytes per module, main module first.</summary>
        byte[] SerialNumberRecords()
        {
            byte[] stored;
            if (regs.TryGetValue(0x1600, out stored) && stored.Length >= 1)
                return Fit(stored, 1 + 40 * stored[0]);
            byte[] rec = new byte[41];
            rec[0] = 1;
            byte[] sn = Encoding.ASCII.GetBytes(opt.SerialNumber);
            Array.Copy(sn, 0, rec, 1, Math.Min(40, sn.Length));
            return rec;
        }

        /// <summary>The device record of the UDP discovery reply (92 bytes).</summary>
        public byte[] NetworkRecord()
        {
            lock (sync)
            {
                byte[] rec = new byte[92];
                Array.Copy(opt.Ip, 0, rec, 0, 4);
                Array.Copy(opt.Mask, 0, rec, 4, 4);
                Array.Copy(opt.Gateway, 0, rec, 8, 4);
                Array.Copy(opt.Dns, 0, rec, 12, 4);
                Array.Copy(opt.Mac, 0, rec, 16, 6);
                rec[22] = (byte)opt.TcpPort;
                rec[23] = (byte)(opt.TcpPort >> 8);
                rec[24] = (byte)opt.UdpPort;
                rec[25] = (byte)(opt.UdpPort >> 8);
                byte[] main = MainModuleRecord();
                Array.Copy(main, 0, rec, 26, 14);
                Array.Copy(SerialNumberRecords(), 1, rec, 40, 40);
                Array.Copy(main, 28, rec, 80, 12);
                return rec;
            }
        }

        /// <summary>Takes new IP settings when the MAC is this device's; false otherwise.</summary>
        public bool SetNetwork(byte[] mac, byte[] ip, byte[] mask, byte[] gateway, byte[] dns)
        {
            lock (sync)
            {
                for (int i = 0; i < 6; i++)
                {
                    if (mac[i] != opt.Mac[i])
                        return false;
                }
                opt.Ip = ip;
                opt.Mask = mask;
                opt.Gateway = gateway;
                if (dns != null)
                    opt.Dns = dns;
                Console.WriteLine("network settings now {0}/{1} gateway {2}", string.Join(".", ip), string.Join(".", mask), string.Join(".", gateway));
                ApplyIp();
                return true;
            }
        }

        /// <summary>With --apply-ip, moves that interface to the IP and mask the device holds; the
        /// default route on it lets the device answer a sender of any segment on its link.</summary>
        public void ApplyIp()
        {
            if (opt.ApplyIpDevice == null)
                return;
            int prefix = 0;
            foreach (byte b in opt.Mask)
                for (int bit = 7; bit >= 0; bit--)
                    prefix += (b >> bit) & 1;
            RunIp("addr flush dev " + opt.ApplyIpDevice);
            RunIp(string.Format("addr add {0}/{1} dev {2}", string.Join(".", opt.Ip), prefix, opt.ApplyIpDevice));
            RunIp("route replace default dev " + opt.ApplyIpDevice);
        }

        static void RunIp(string arguments)
        {
            try
            {
                using (System.Diagnostics.Process p = System.Diagnostics.Process.Start("ip", arguments))
                    p.WaitForExit();
            }
            catch (Exception e)
            {
                Console.WriteLine("ip " + arguments + ": " + e.Message);
            }
        }

        #endregion

        #region 0x45 / 0x46

        public byte[] Read(int addr, int count, out byte err)
        {
            lock (sync)
            {
                err = 0;
                byte[] data;
                switch (addr)
                {
                    case 0x7000: data = MainModuleRecord(); break;
                    case 0x7028: data = ExpansionRecords(); break;
                    case 0x822A: data = SerialNumberRecords(); break;
                    case 0x1001: data = new byte[] { RunMode() }; break;
                    case 0x1006:
                        uint v = Stored32(0x1006) == ValidityValue && configAccepted ? ValidityValue : 0u;
                        data = BitConverter.GetBytes(v);
                        break;
                    case 0x100B:
                        byte link = Stored8(0x100B);
                        // A link check asked for (1) is answered done (2): the modules this device
                        // holds are the ones it reports at 0x7028.
                        data = new byte[] { link == 1 ? (byte)2 : link };
                        break;
                    case 0x7800:
                        // The admin1 account; with no password while none is set up.
                        data = Stored(0x7800);
                        if (data == null)
                        {
                            data = new byte[42];
                            data[0] = 6;
                            Encoding.ASCII.GetBytes("admin1", 0, 6, data, 1);
                        }
                        break;
                    case 0x7954: data = new byte[] { (byte)pwdResetCounter, (byte)(pwdResetCounter >> 8) }; break;
                    case 0x7956: data = new byte[] { (byte)currentUser }; break;
                    // Interface parameters (USB, RS485, CAN, TCP): as written, else a new device's.
                    case 0x7700: data = Stored(addr) ?? new byte[] { 4 }; break;
                    case 0x7701: data = Stored(addr) ?? new byte[] { 3, 1, 0, 50, 0 }; break;
                    case 0x7703: data = Stored(addr) ?? new byte[] { 0, 1 }; break;
                    case 0x7710: data = Stored(addr) ?? new byte[] { 0, 50, 0 }; break;
                    case 0x1100:
                        // Network parameters: as written, else the settings the device runs with.
                        data = Stored(addr);
                        if (data == null)
                        {
                            data = new byte[12];
                            Array.Copy(opt.Ip, 0, data, 0, 4);
                            Array.Copy(opt.Mask, 0, data, 4, 4);
                            Array.Copy(opt.Gateway, 0, data, 8, 4);
                        }
                        break;
                    default:
                        data = Stored(addr);
                        if (data == null && addr >= 0x1000 && addr <= 0x10FF)
                            data = new byte[count];
                        break;
                }
                if (data == null)
                {
                    err = ErrIllegalAddress;
                    return null;
                }
                data = Fit(data, count);
                if (addr == opt.FaultyAddress && data.Length > 0)
                    data[0] = (byte)~data[0];
                if (addr != 0x1002 && Stored32(0x1002) == InvertedOutputMode)
                {
                    for (int i = 0; i < data.Length; i++)
                        data[i] = (byte)~data[i];
                }
                return data;
            }
        }

        public bool Write(int addr, byte[] data, out byte err)
        {
            lock (sync)
            {
                err = 0;
                switch (addr)
                {
                    case 0x7000:
                    case 0x7028:
                    case 0x822A:
                    case 0x7954:
                    case 0x7956:
                        err = ErrIllegalAddress;
                        return false;
                    case 0x787E: return LogOn(data, out err);
                    case 0x78A7:
                        if (data.Length >= 4 && data[0] == 0xFA && data[1] == 0xFB && data[2] == 0xFC && data[3] == 0xFD)
                            currentUser = 0;
                        regs[addr] = (byte[])data.Clone();
                        return true;
                    case 0x78AB: return ChangePassword(data, out err);
                    case 0x7929: return AccountCommand(data, out err);
                    case 0x7800:
                        err = ErrIllegalAddress;
                        return false;
                }
                regs[addr] = (byte[])data.Clone();
                if (addr == 0x1001 && data.Length > 0 && data[0] == 2)
                    CheckConfiguration();
                return true;
            }
        }

        /// <summary>The USB interface's rate index (CommonDef.GetBaudValueByIdx: 0 = 9600 ... 6 =
        /// 1000000) as written at 0x7700, else a new device's 4 (230400).</summary>
        public int UsbRateIndex()
        {
            lock (sync)
            {
                byte[] d = Stored(0x7700);
                return d != null && d.Length > 0 ? d[0] : 4;
            }
        }

        byte RunMode()
        {
            return Stored8(0x1001);
        }

        #endregion

        #region accounts

        static string Text(byte[] d, int lenAt, int textAt)
        {
            int len = Math.Min((int)d[lenAt], 20);
            return Encoding.ASCII.GetString(d, textAt, len);
        }

        bool LogOn(byte[] d, out byte err)
        {
            err = ErrIllegalValue;
            if (d.Length < 42)
                return false;
            string account = Text(d, 0, 1), pwd = Text(d, 21, 22);
            byte[] admin = Stored(0x7800);
            if (account == "super" && pwd == superPassword)
                currentUser = 2;
            else if (admin != null && admin[21] > 0 && account == Text(admin, 0, 1) && pwd == Text(admin, 21, 22))
                currentUser = 1;
            else
            {
                Console.WriteLine("log-on of '{0}' refused", account);
                return false;
            }
            err = 0;
            return true;
        }

        /// <summary>0x78AB (account and password, as at log-on): a new password for that account.</summary>
        bool ChangePassword(byte[] d, out byte err)
        {
            err = ErrIllegalValue;
            if (d.Length < 42 || currentUser == 0)
                return false;
            string account = Text(d, 0, 1);
            byte[] admin = Stored(0x7800);
            if (account == "super" && currentUser == 2)
                superPassword = Text(d, 21, 22);
            else if (admin != null && admin[21] > 0 && account == Text(admin, 0, 1))
                regs[0x7800] = Fit(d, 42);
            else
                return false;
            err = 0;
            return true;
        }

        /// <summary>0x7929: a subtype byte, then account and password: 1 resets the super password
        /// (counted), 2 adds the account admin1, 3 deletes it; adding and deleting need super.</summary>
        bool AccountCommand(byte[] d, out byte err)
        {
            err = ErrIllegalValue;
            if (d.Length < 43)
                return false;
            byte[] account = new byte[42];
            Array.Copy(d, 1, account, 0, 42);
            if (d[0] == 1 && Text(account, 0, 1) == "super")
            {
                superPassword = Text(account, 21, 22);
                pwdResetCounter++;
            }
            else if (d[0] == 2 && currentUser == 2)
                regs[0x7800] = account;
            else if (d[0] == 3 && currentUser == 2)
                regs.Remove(0x7800);
            else
                return false;
            err = 0;
            return true;
        }

        #endregion

        #region configuration check and faults

        /// <summary>Checks the downloaded configuration once the program sets run mode 2: run mode 7
        /// when it holds together, 6 and a fault in the log otherwise.</summary>
        void CheckConfiguration()
        {
            int fault = 0;
            List<FuncBlock> fbs;
            if (Stored(0x1200) == null)
                fault = 18;
            else if (CfgStream() == null)
                fault = 23;
            else if ((fbs = Records(FuncLibHeaderAddr, FuncLibLastAddr)) == null)
                fault = 27;
            else
            {
                engine.Load(fbs, NodePairs());
                // The main module's input elements: their output addresses are the pins they
                // occupy, which are also the nodes the logic reads those inputs from.
                inputPins.Clear();
                foreach (FuncBlock element in Records(ElementLibHeaderAddr, ElementLibLastAddr) ?? new List<FuncBlock>())
                    inputPins.AddRange(Array.FindAll(element.Outputs, pin => pin >= MainInputFirstPin && pin <= MainInputLastPin));
                ioSegIndex = 0;
            }
            configAccepted = fault == 0;
            activeFault = fault;
            // A new configuration runs its logic from the physical inputs: forced mode ends.
            regs51.Remove(0x100);
            regs51.Remove(0x2000);
            regs[0x1001] = new byte[] { (byte)(configAccepted ? 7 : 6) };
            regs51[0x130] = new byte[] { (byte)(configAccepted ? 1 : 0) };
            if (fault != 0)
                LogFault(fault, 0);
            Console.WriteLine(configAccepted ? "configuration accepted, {0} function blocks" : "configuration refused, fault {1}", engine.BlockCount, fault);
        }

        /// <summary>The configuration stream: block n at 0xA000 + n, the first block led by the
        /// 4-byte length (low byte first). Null when fewer bytes arrived than the length says.</summary>
        byte[] CfgStream()
        {
            byte[] first = Stored(CfgStreamAddr);
            if (first == null || first.Length < 4)
                return null;
            int total = first[0] | first[1] << 8 | first[2] << 16 | first[3] << 24;
            if (total < 0)
                return null;
            byte[] stream = new byte[total];
            int have = Math.Min(total, first.Length - 4);
            Array.Copy(first, 4, stream, 0, have);
            for (int n = 1; have < total; n++)
            {
                byte[] block = Stored(CfgStreamAddr + n);
                if (block == null || block.Length == 0)
                    return null;
                int take = Math.Min(total - have, block.Length);
                Array.Copy(block, 0, stream, have, take);
                have += take;
            }
            return stream;
        }

        /// <summary>The records of a library (the MPU function blocks in execution order, or the
        /// elements, which share their layout); null when one is missing or malformed.</summary>
        List<FuncBlock> Records(int headerAddr, int lastAddr)
        {
            List<FuncBlock> list = new List<FuncBlock>();
            byte[] header = Stored(headerAddr);
            if (header == null)
                return list;
            if (header.Length < 16)
                return null;
            int count = header[14] | header[15] << 8;
            for (int i = 0; i < count; i++)
            {
                if (headerAddr + 1 + i > lastAddr)
                    return null;
                FuncBlock fb = LogicEngine.ParseBlock(Stored(headerAddr + 1 + i));
                if (fb == null)
                    return null;
                list.Add(fb);
            }
            return list;
        }

        List<int[]> NodePairs()
        {
            List<int[]> pairs = new List<int[]>();
            byte[] d = Stored(0x1A00);
            if (d == null || d.Length < 2)
                return pairs;
            int count = d[0] | d[1] << 8;
            for (int i = 0; i < count && 2 + 4 * i + 4 <= d.Length; i++)
            {
                int p = 2 + 4 * i;
                pairs.Add(new int[] { d[p] | d[p + 1] << 8, d[p + 2] | d[p + 3] << 8 });
            }
            return pairs;
        }

        /// <summary>Adds a record to the current fault-log group: time, a set flag, the module slot
        /// flag and the fault code at that slot.</summary>
        void LogFault(int code, int slot)
        {
            if (logGroups[currentLogGroup].Count >= LogGroupSize)
            {
                currentLogGroup = (currentLogGroup + 1) % LogGroupCount;
                logGroups[currentLogGroup].Clear();
            }
            byte[] rec = new byte[LogRecordSize];
            int seconds = (int)(DateTime.Now - powerOn).TotalSeconds + 1;
            Array.Copy(BitConverter.GetBytes(seconds), rec, 4);
            rec[4] = 1;
            rec[5 + slot] = 1;
            rec[ErrorCodeOffset + slot] = (byte)code;
            logGroups[currentLogGroup].Add(rec);
        }

        /// <summary>Function 0x50: station 1 is the log head (current group, its record count),
        /// station g + 2 the records of group g from index on.</summary>
        public byte[] ReadLog(int station, int index, int count, int byteCount)
        {
            lock (sync)
            {
                if (station == 1)
                {
                    byte[] head = new byte[Math.Max(byteCount, 2)];
                    head[0] = (byte)currentLogGroup;
                    head[1] = (byte)logGroups[currentLogGroup].Count;
                    return head;
                }
                byte[] data = new byte[count * LogRecordSize];
                int group = station - 2;
                if (group >= 0 && group < LogGroupCount)
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (index + i < logGroups[group].Count)
                            Array.Copy(logGroups[group][index + i], 0, data, i * LogRecordSize, LogRecordSize);
                    }
                }
                return data;
            }
        }

        #endregion

        #region logic, IO values and state segments

        bool Running
        {
            get { return configAccepted && Stored51_8(0x130) == 1; }
        }

        /// <summary>The physical inputs at the nodes of the input elements' pins (pin n of the main
        /// module is bit n - 1 of the input bytes, as the state query shows them), then the forced
        /// inputs (while forced mode is on): entries of node address and value, low byte first,
        /// after a 4-byte head.</summary>
        Dictionary<int, int> Inputs()
        {
            Dictionary<int, int> inputs = new Dictionary<int, int>();
            foreach (int pin in inputPins)
            {
                int bit = pin - MainInputFirstPin;
                inputs[pin] = bit / 8 < opt.PhysicalInputs.Length ? opt.PhysicalInputs[bit / 8] >> (bit % 8) & 1 : 0;
            }
            byte[] forced;
            if (Stored51_8(0x100) == 1 && regs51.TryGetValue(0x2000, out forced))
            {
                for (int p = 4; p + 4 <= forced.Length; p += 4)
                    inputs[forced[p] | forced[p + 1] << 8] = forced[p + 2] | forced[p + 3] << 8;
            }
            return inputs;
        }

        void Scan()
        {
            engine.Scan(Inputs(), Running);
        }

        /// <summary>Segments of 100 address/value pairs behind a 12-byte head (identifier,
        /// transaction 0 for outputs or 1 for inputs, protocol, total segments, segment number,
        /// pair count), all low byte first.</summary>
        void BuildIoSegments()
        {
            ioSegments.Clear();
            List<int> outs = new List<int>(), ins = new List<int>();
            foreach (int n in engine.Nodes)
                (engine.IsBlockDriven(n) ? outs : ins).Add(n);
            List<KeyValuePair<int, List<int>>> parts = new List<KeyValuePair<int, List<int>>>();
            for (int i = 0; i < outs.Count; i += 100)
                parts.Add(new KeyValuePair<int, List<int>>(0, outs.GetRange(i, Math.Min(100, outs.Count - i))));
            for (int i = 0; i < ins.Count; i += 100)
                parts.Add(new KeyValuePair<int, List<int>>(1, ins.GetRange(i, Math.Min(100, ins.Count - i))));
            for (int s = 0; s < parts.Count; s++)
            {
                byte[] seg = new byte[412];
                Put16(seg, 0, 0xA55A);
                Put16(seg, 2, parts[s].Key);
                Put16(seg, 6, parts.Count);
                Put16(seg, 8, s + 1);
                Put16(seg, 10, parts[s].Value.Count);
                for (int i = 0; i < parts[s].Value.Count; i++)
                {
                    Put16(seg, 12 + 4 * i, parts[s].Value[i]);
                    Put16(seg, 14 + 4 * i, engine.Value(parts[s].Value[i]));
                }
                ioSegments.Add(seg);
            }
        }

        public byte[] Read51(int addr, int count)
        {
            lock (sync)
            {
                byte[] data;
                if (addr == 0x300)
                {
                    // Each read gives the next segment of a round; a round starts from a fresh scan.
                    if (ioSegIndex == 0)
                    {
                        Scan();
                        BuildIoSegments();
                    }
                    if (ioSegments.Count == 0)
                        data = new byte[412];
                    else
                    {
                        data = ioSegments[ioSegIndex];
                        ioSegIndex = (ioSegIndex + 1) % ioSegments.Count;
                    }
                }
                else if (addr == 0x3000 || addr == 0x3800 || addr == 0x4000)
                {
                    // Block states: one 32-bit value per block in execution order, 100 a segment.
                    int first = addr == 0x3000 ? 0 : addr == 0x3800 ? 100 : 200;
                    data = new byte[400];
                    for (int i = 0; i < 100 && first + i < engine.BlockCount; i++)
                        Array.Copy(BitConverter.GetBytes(engine.BlockValue(first + i)), 0, data, 4 * i, 4);
                }
                else if (!regs51.TryGetValue(addr, out data))
                    data = new byte[count];
                return Fit(data, count);
            }
        }

        public void Write52(int addr, byte[] data)
        {
            lock (sync)
            {
                regs51[addr] = (byte[])data.Clone();
                // A stop of the application also ends forced mode and drops the forced inputs:
                // the program leaves forced mode by stopping the application only.
                if (addr == 0x130 && Stored51_8(0x130) != 1)
                {
                    regs51.Remove(0x100);
                    regs51.Remove(0x2000);
                }
            }
        }

        /// <summary>Function 0x03 state segments, in the register byte order the program swaps back.</summary>
        public byte[] ReadSegment(int addr, int byteCount, out byte err)
        {
            lock (sync)
            {
                err = 0;
                Scan();
                byte[] logical;
                switch (addr)
                {
                    case 0x2000:
                        logical = new byte[18];
                        Array.Copy(opt.PhysicalInputs, logical, Math.Min(18, opt.PhysicalInputs.Length));
                        return SwapPairs(logical, 0);
                    case 0x20C8:
                        return new byte[16];
                    case 0x2190:
                        logical = new byte[16];
                        byte state = (byte)(activeFault != 0 ? 1 : configAccepted ? 0 : 2);
                        logical[0] = state;
                        byte[] ex = ExpansionRecords();
                        for (int i = 1; i < 16; i++)
                            logical[i] = i <= 1 + ex[0] ? state : (byte)2;
                        return SwapPairs(logical, 0);
                    case 0x2258:
                        logical = new byte[108];
                        byte[] stream = CfgStream();
                        uint sysCrc = stream == null ? 0u : Crc.Crc32(stream, 0, stream.Length);
                        uint swCrc = 0xFFFFFFFFu;
                        List<byte> fbBytes = new List<byte>();
                        byte[] header = Stored(FuncLibHeaderAddr);
                        for (int i = 0; header != null && header.Length >= 16 && i < (header[14] | header[15] << 8); i++)
                            fbBytes.AddRange(Stored(FuncLibHeaderAddr + 1 + i) ?? new byte[0]);
                        swCrc = Crc.Crc32(fbBytes.ToArray(), 0, fbBytes.Count);
                        byte[] raw = new byte[108];
                        Array.Copy(Be32(sysCrc), 0, raw, 0, 4);
                        Array.Copy(Be32(swCrc), 0, raw, 4, 4);
                        Array.Reverse(raw, 0, 4);
                        Array.Reverse(raw, 4, 4);
                        for (int i = 0; i < 48 && i < engine.BlockCount; i++)
                        {
                            if (engine.BlockValue(i) != 0)
                                logical[8 + i / 8] |= (byte)(1 << (i % 8));
                        }
                        byte[] rest = SwapPairs(logical, 8);
                        Array.Copy(rest, 8, raw, 8, 100);
                        return raw;
                    case 0x2320:
                        return new byte[52];
                    case 0x251C:
                        byte[] cur = new byte[Math.Max(byteCount, 4)];
                        cur[0] = (byte)activeFault;
                        cur[1] = (byte)(activeFault >> 8);
                        return cur;
                }
                err = ErrIllegalAddress;
                return null;
            }
        }

        #endregion

        #region helpers

        byte[] Stored(int addr)
        {
            byte[] d;
            return regs.TryGetValue(addr, out d) ? d : null;
        }

        byte Stored8(int addr)
        {
            byte[] d = Stored(addr);
            return d != null && d.Length > 0 ? d[0] : (byte)0;
        }

        byte Stored51_8(int addr)
        {
            byte[] d;
            return regs51.TryGetValue(addr, out d) && d.Length > 0 ? d[0] : (byte)0;
        }

        uint Stored32(int addr)
        {
            byte[] d = Stored(addr);
            return d != null && d.Length >= 4 ? BitConverter.ToUInt32(d, 0) : 0u;
        }

        static byte[] Fit(byte[] src, int count)
        {
            byte[] r = new byte[Math.Max(count, 0)];
            Array.Copy(src, r, Math.Min(src.Length, r.Length));
            return r;
        }

        static void Put16(byte[] b, int at, int v)
        {
            b[at] = (byte)v;
            b[at + 1] = (byte)(v >> 8);
        }

        static byte[] Be32(uint v)
        {
            return new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
        }

        static byte[] SwapPairs(byte[] logical, int from)
        {
            byte[] raw = (byte[])logical.Clone();
            for (int i = from; i + 1 < logical.Length; i += 2)
            {
                raw[i] = logical[i + 1];
                raw[i + 1] = logical[i];
            }
            return raw;
        }

        #endregion
    }
}
