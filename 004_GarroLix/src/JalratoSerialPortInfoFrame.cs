/*
 * Builds, sends and parses binary request and reply frames over a serial port in a Modbus-like
 * layout: a unit byte, a function code, a big-endian two-byte address and count, an optional
 * payload, and a two-byte checksum. A caller sets the header fields and calls
 * GenerateOutputByteStream, which lays the frame into bsnd and computes the checksum through
 * DoCrcCheck; SendData then writes sendBytesCount bytes. Replies are fed in chunks to
 * ReceivedDataHandle, a byte-at-a-time state machine whose per-field counters carry a partial
 * frame from one call to the next until Reset, and which raises RecvAll when a frame is whole. The
 * IsResponseTo methods then pair the parsed function code with the address field to tell which
 * request a reply answers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace GarroLix
{
    /// <summary>
    /// SPC收发协议串口信息类
    /// </summary>
    public class JalratoSerialPortInfoFrame
    {
        /// <summary>
        /// Unit byte: it holds the value set for a request and is then overwritten by the first
        /// byte of each parsed reply.
        /// </summary>
        private byte unitID;
        /// <summary>
        /// Parse counters: each ...Index field counts how many bytes of its field
        /// ReceivedDataHandle has taken so far (1 for one-byte fields, 2 for two-byte fields). A
        /// frame split across several reads therefore resumes where it stopped. Only Reset and the
        /// constructor set the counters back to zero.
        /// </summary>
        private int unitIndex;
        private byte funcCode;
        private int funcCodeIndex;
        /// <summary>
        /// Two bytes, high byte first, behind StartAddr; the constructor allocates them once and
        /// the setter writes into them in place.
        /// </summary>
        private byte[] startAddr;
        private int startAddrIndex;
        /// <summary>
        /// Two bytes, high byte first. In requests this is the count sent after the address. While
        /// parsing a 0x03 reply only the first byte is filled, and it holds the reply length; 0x45,
        /// 0x51 and 0x50 replies fill both bytes with a 16-bit length.
        /// </summary>
        private byte[] registerNumber;
        private int registerNumberIndex;
        /// <summary>
        /// Payload buffer whose array length is only its capacity: dataLenth says how many bytes
        /// are valid. While a reply is parsed, two more bytes past dataLenth are also stored here.
        /// </summary>
        private byte[] data;
        private int dataLenth;
        private int dataIndex;
        private byte[] crcCheckSum;
        private int crcCheckSumIndex;
        /// <summary>
        /// Set by ReceivedDataHandle when a whole reply has been taken; only Reset and the
        /// constructor clear it.
        /// </summary>
        private bool recvAll;
        private byte errorCode;
        private int errorCodeIndex;
        private byte[] logIndex;
        private byte[] logCount;
        /// <summary>
        /// Number of frame bytes GenerateOutputByteStream wrote into bsnd. SendData and
        /// IsConnecting send exactly this many, and it is 0 for a function code the builder has no
        /// branch for.
        /// </summary>
        private int sendBytesCount;
        private SerialPort serialPort;
        private bool opened;//该串口是否已经打开
        private StreamWriter streamWriter;
        private StreamWriter streamWriter_recv;
        /// <summary>
        /// When true, Open creates the two log writers, and every sent frame and every received
        /// chunk is written to them as hex. It has to be set before Open, because the writers are
        /// created only there.
        /// </summary>
        private bool bSaved = false;
        /// <summary>
        /// Outgoing frame buffer. GenerateOutputByteStream replaces it with a larger array when a
        /// frame would not fit and never shrinks it. The Ori... properties read the last built
        /// request back from it.
        /// </summary>
        private byte[] bsnd = new byte[2048];
        /// <summary>
        /// Static, so every instance shares this one list. The DataReceived handler and Receive()
        /// both append to it under a Monitor lock on the list itself.
        /// </summary>
        private static List<byte> _serialPort1_Buf = new List<byte>();//存储接收到的串口数据
        private static Mutex serialMutex = new Mutex();
        /// <summary>
        /// Two-byte, high-first fields that are sent only in 0x50 frames, after the count and
        /// before the checksum.
        /// </summary>
        private byte[] errorlogIndex;
        private byte[] errorlogCount;

        public bool Opened
        {
            set { opened = value; }
            get { return opened; }
        }

        public SerialPort SerialPort
        {
            set { serialPort = value; }
            get { return serialPort; }
        }

        public byte[] Bsnd
        {
            set { bsnd = value; }
            get { return bsnd; }
        }

        public byte UnitID
        {
            set { unitID = value; }
            get { return unitID; }
        }

        public byte FuncCode
        {
            set { funcCode = value; }
            get { return funcCode; }
        }

        /// <summary>
        /// Stored big-endian: setting 0x7000 writes [0x70, 0x00], and the getter gives back (0x70
        /// &lt;&lt; 8) + 0x00 = 0x7000. Only the low 16 bits are kept, so 0x12345 reads back as
        /// 0x2345.
        /// </summary>
        public int StartAddr
        {
            set
            {
                startAddr[0] = (byte)(value >> 8);
                startAddr[1] = (byte)value;
            }

            get
            {
                return (startAddr[0] << 8) + startAddr[1];
            }
        }

        /// <summary>
        /// Uses the same big-endian split as StartAddr; for example, 40 is stored as [0x00, 0x28].
        /// After a 0x03 reply is parsed, only the first byte comes from that reply.
        /// </summary>
        public int RegisterNumber
        {
            set
            {
                registerNumber[0] = (byte)(value >> 8);
                registerNumber[1] = (byte)value;
            }
            get { return (registerNumber[0] << 8) + registerNumber[1]; }
        }

        /// <summary>
        /// The Ori... properties decode the last frame built into bsnd rather than the current
        /// fields, which parsing a reply may already have overwritten. Bytes 0 and 1 are the unit
        /// and function code; bytes 2-3 and 4-5 are the big-endian address and count.
        /// </summary>
        public byte OriUnitID
        {
            get { return bsnd[0]; }
        }

        public byte OriFuncCode
        {
            get { return bsnd[1]; }
        }

        /// <summary>
        /// Computed as bsnd[2] * 256 + bsnd[3]. For a frame built with StartAddr 0x822A this gives
        /// 0x82 * 256 + 0x2A = 0x822A.
        /// </summary>
        public int OriAddr
        {
            get { return (int)(bsnd[2] * 256 + bsnd[3]); }
        }

        public int OriRegisterNumber
        {
            get { return (int)(bsnd[4] * 256 + bsnd[5]); }
        }

        /// <summary>
        /// Reads the checksum back from bsnd, high byte first. The branch is chosen by the current
        /// FuncCode field, not by bsnd[1]. For 0x45 the checksum is read at offsets 6 and 7, right
        /// after the six header bytes, which is where GenerateOutputByteStream puts it for that
        /// code. For any other code it is read from offset 6 plus the count held in bsnd[4..5].
        /// </summary>
        public ushort OriCrcCheckSum
        {
            get
            {
                if (FuncCode == 0x45)
                {
                    return (ushort)((bsnd[6] << 8) + bsnd[7]);
                }
                else
                {
                    return (ushort)((bsnd[6 + OriRegisterNumber] << 8) + bsnd[6 + OriRegisterNumber + 1]);
                }
            }
        }

        /// <summary>
        /// Replaces the buffer outright and marks all of it as valid, so dataLenth becomes
        /// value.Length. SetData instead copies into the existing buffer.
        /// </summary>
        public byte[] Data
        {
            set { data = value; dataLenth = value.Length; }
            get { return data; }
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="contentData">目标数组</param>
        /// <param name="count">数组数据的个数</param>
        public void SetData(byte[] contentData, int count)
        {
            // 数组越界处理
            if (contentData.Length < count)
            {
                // Clamps count to the source length: with a 4-byte source and count 10, only 4
                // bytes are copied and dataLenth becomes 4.
                count = contentData.Length;
            }

            // Copies into the existing buffer from index 0 without growing it, so data must
            // already hold count bytes or Array.Copy throws ArgumentException.
            Array.Copy(contentData, data, count);
            dataLenth = count;
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="contentData">目标数组</param>
        public void SetData(byte[] contentData)
        {
            // Overwrites data from index 0 and sets dataLenth to the source length; as with the
            // overload above, the buffer is not grown.
            Array.Copy(contentData, data, contentData.Length);
            dataLenth = contentData.Length;
        }

        /// <summary>
        /// 添加数据到data后面
        /// </summary>
        /// <param name="contentData">目标数组</param>
        /// <param name="count">数组数据的个数</param>
        public void AddData(byte[] contentData, int count)
        {
            // 数组越界处理
            if (contentData.Length < count)
            {
                count = contentData.Length;
            }

            // Appends at dataLenth, the end of the valid bytes: with dataLenth 6 and a 4-byte
            // source, the bytes land at 6..9 and dataLenth becomes 10. The buffer is not grown
            // here.
            Array.Copy(contentData, 0, data, dataLenth, count);
            dataLenth += count;
        }

        /// <summary>
        /// 添加数据到data后面
        /// </summary>
        /// <param name="contentData">目标数组</param>
        public void AddData(byte[] contentData)
        {
            // A null or empty source leaves data and dataLenth unchanged.
            if ((contentData == null) || (0 == contentData.Length))
            {
                return;
            }

            Array.Copy(contentData, 0, data, dataLenth, contentData.Length);
            dataLenth += contentData.Length;
        }

        public bool RecvAll
        {
            set { recvAll = value; }
            get { return recvAll; }
        }

        public byte ErrorCode
        {
            set { errorCode = value; }
            get { return errorCode; }
        }

        /// <summary>
        /// The getter returns the same two-byte array that SetCheckSum writes into, so any reader
        /// sees each later checksum without reading the property again.
        /// </summary>
        public byte[] CrcCheckSum
        {
            set { crcCheckSum = value; }
            get { return crcCheckSum; }
        }

        /// <summary>
        /// Recomputes the checksum for the frame the current fields describe and stores it in
        /// crcCheckSum through SetCheckSum. Each branch lays out the same bytes, in the same order,
        /// that GenerateOutputByteStream writes before the checksum, widening each byte to a
        /// ushort. The two methods must stay in step, or the checksum sent will not cover the bytes
        /// sent. A function code with no branch leaves crcCheckSum as it was.
        /// </summary>
        public void DoCrcCheck()
        {
            if (funcCode == 0x03)
            {
                ushort[] crc_buffer = new ushort[6];
                ushort crc_pos = 0;
                crc_buffer[crc_pos] = unitID;
                crc_pos += 1;
                crc_buffer[crc_pos] = funcCode;
                crc_pos += 1;
                // Array.Copy widens each byte of startAddr into its own ushort element, so the
                // buffer holds one frame byte per element.
                Array.Copy(startAddr, 0, crc_buffer, crc_pos, 2);
                crc_pos += 2;
                Array.Copy(registerNumber, 0, crc_buffer, crc_pos, 2);
                crc_pos += 2;
                // crc_pos has counted the six header elements, and only those are checksummed.
                ushort check_sum = CRC.Common_CRC16(crc_buffer, crc_pos);
                SetCheckSum(check_sum);
            }
            else if (funcCode == 0x45 || funcCode == 0x51)//读程序状态等
            {
                ushort[] crc_buffer = new ushort[6];
                ushort crc_pos = 0;
                crc_buffer[crc_pos] = unitID;
                crc_pos += 1;
                crc_buffer[crc_pos] = funcCode;
                crc_pos += 1;
                Array.Copy(startAddr, 0, crc_buffer, crc_pos, 2);
                crc_pos += 2;
                Array.Copy(registerNumber, 0, crc_buffer, crc_pos, 2);
                crc_pos += 2;
                ushort check_sum = CRC.Common_CRC16(crc_buffer, crc_pos);
                SetCheckSum(check_sum);
            }
            else if (funcCode == 0x46 || funcCode == 0x52)//设置状态0x46
            {
                // Sized for the six header bytes plus the valid payload; for example, dataLenth 4
                // gives 10 elements, and all of them are checksummed.
                ushort[] crc_buffer = new ushort[6 + dataLenth];
                ushort crc_pos = 0;
                crc_buffer[crc_pos] = unitID;
                crc_pos += 1;
                crc_buffer[crc_pos] = funcCode;
                crc_pos += 1;
                Array.Copy(startAddr, 0, crc_buffer, crc_pos, 2);
                crc_pos += 2;
                Array.Copy(registerNumber, 0, crc_buffer, crc_pos, 2);
                crc_pos += 2;
                Array.Copy(data, 0, crc_buffer, crc_pos, dataLenth);
                crc_pos += (ushort)dataLenth;
                ushort check_sum = CRC.Common_CRC16(crc_buffer, crc_pos);
                SetCheckSum(check_sum);
            }
            else if (funcCode == (byte)0x50)
            {
                // Ten elements: the six header bytes, then the two-byte error-log index and the
                // two-byte count, in the order the 0x50 frame sends them.
                ushort[] crc_buffer = new ushort[10];
                ushort crc_pos = 0;
                crc_buffer[crc_pos] = unitID;
                crc_pos += 1;
                crc_buffer[crc_pos] = funcCode;
                crc_pos += 1;
                Array.Copy(startAddr, 0, crc_buffer, crc_pos, 2);
                crc_pos += 2;
                Array.Copy(registerNumber, 0, crc_buffer, crc_pos, 2);
                crc_pos += 2;
                Array.Copy(errorlogIndex, 0, crc_buffer, crc_pos, 2);
                crc_pos += 2;
                Array.Copy(errorlogCount, 0, crc_buffer, crc_pos, 2);
                crc_pos += 2;
                ushort check_sum = CRC.Common_CRC16(crc_buffer, crc_pos);
                SetCheckSum(check_sum);
            }
        }

        /// <summary>
        /// Stores the checksum high byte first: 0x1234 becomes [0x12, 0x34], which is the order the
        /// frame then carries it in.
        /// </summary>
        public void SetCheckSum(ushort checkSum)
        {
            crcCheckSum[0] = (byte)(checkSum >> 8);
            crcCheckSum[1] = (byte)checkSum;
        }

        /// <summary>
        /// Largest frame the builder produces for the current payload: six header bytes, dataLenth
        /// payload bytes and two checksum bytes. For example, dataLenth 4 gives 12.
        /// </summary>
        public int MaxOutputByteSteamLenth
        {
            get { return 8 + dataLenth; }
        }

        /// <summary>
        /// Big-endian like StartAddr; for example, 300 is stored as [0x01, 0x2C].
        /// </summary>
        public int ErrorLogIndex
        {
            set
            {
                errorlogIndex[0] = (byte)(value >> 8);
                errorlogIndex[1] = (byte)value;
            }

            get { return (errorlogIndex[0] << 8) + errorlogIndex[1]; }
        }

        public int ErrorLogCount
        {
            set
            {
                errorlogCount[0] = (byte)(value >> 8);
                errorlogCount[1] = (byte)value;
            }

            get { return (errorlogCount[0] << 8) + errorlogCount[1]; }
        }

        /// <summary>
        /// Setting this only changes how many bytes of data count as valid; it neither resizes nor
        /// clears the buffer.
        /// </summary>
        public int DataLenth
        {
            set { dataLenth = value; }
            get { return dataLenth; }
        }

        public StreamWriter StreamWriter
        {
            set { streamWriter = value; }
            get { return streamWriter; }
        }

        public StreamWriter StreamWriter_recv
        {
            set { streamWriter_recv = value; }
            get { return streamWriter_recv; }
        }
        /// <summary>
        /// 获取串口接收到的数据
        /// 共用
        /// </summary>
        public List<byte> Receive()
        {
            // Clears the shared static list first, so each call returns only the bytes it reads
            // now, plus anything the DataReceived handler appends afterwards. The list returned is
            // that shared list itself, not a copy, so the next call empties what an earlier caller
            // is still holding.
            _serialPort1_Buf.Clear();

            if (serialPort.IsOpen)//如果串口处于打开状态
            {
                // buff in bytes representing received bytes
                byte[] buff = new byte[serialPort.BytesToRead];
                // Requests only the count reported as already waiting.
                serialPort.Read(buff, 0, buff.Length);

                // Add ByteArray of same length as result of the Receive method at the end of the current received buffer. 
                Monitor.Enter(_serialPort1_Buf);
                // Appended under a lock on the list, the same lock the DataReceived handler takes,
                // because SerialPort raises that event on a separate thread.
                _serialPort1_Buf.AddRange(buff);
                Monitor.Exit(_serialPort1_Buf);
            }
            return _serialPort1_Buf;
        }

        public bool BSaved
        {
            set { bSaved = value; }
            get { return bSaved; }
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <param name="baudRate">串口波特率</param>
        /// <param name="DataBits">数据位</param>
        /// <param name="StopBits">停止位</param>
        /// <param name="parity">奇偶检验</param>
        public void Open(string portName, int baudRate, int DataBits, StopBits StopBits, Parity parity)
        {
            // Any exception, such as a missing or busy port, is swallowed, so callers learn the
            // result only from Opened. opened is set only after the port reports IsOpen. If a log
            // writer then fails to open, the port stays open and that exception is swallowed too.
            try
            {
                serialPort = new SerialPort();
                serialPort.PortName = portName;
                serialPort.BaudRate = baudRate;
                serialPort.DataBits = DataBits;
                serialPort.StopBits = StopBits;
                serialPort.Parity = parity;
                // A Read that finds nothing within 5000 ms throws TimeoutException. This exception
                // is what ends IsConnecting's wait loop when no reply comes.
                serialPort.ReadTimeout = 5000;
                serialPort.Open();
                if (serialPort.IsOpen)
                {
                    // A port starts with an empty input buffer (Mono does not flush the tty): a
                    // reply left from an earlier probe would shift this one.
                    serialPort.DiscardInBuffer();
                    opened = true;
                }

                if (BSaved)
                {
                    // One log holds sent frames (written by SendData) and the other received
                    // chunks (written by ReceivedDataHandle). Both are placed in the working
                    // directory, and StreamWriter overwrites them on each Open.
                    streamWriter = new StreamWriter(Environment.CurrentDirectory + "\\发送数据串口.txt");
                    streamWriter_recv = new StreamWriter(Environment.CurrentDirectory + "\\接收数据串口.txt");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 串口初始化
        /// </summary>
        public void SerialPortInit()
        {
            // Must follow an Open call, because it uses the port that Open creates. Each call adds
            // one more handler, so the handler then runs once per call for every event.
            serialPort.ReceivedBytesThreshold = 1; //指定1,可以使每个字符到来都能触发事件
            serialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPort1_DataReceived);
        }

        /// <summary>
        /// 接收串口发送过来的数据
        /// </summary>
        /// <param name="sender">事件参数 SerialDataReceivedEventHandler 委托中的事件参数 sender。</param>
        /// <param name="e">当数据到达时，请使用该参数的 Read 或 ReadExisting 方法读取所有数据。</param>
        private void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Drains whatever is waiting into the shared list. Bytes taken here are no longer
            // available to the Receive overloads that read the port directly, and the reverse is
            // also true.
            if (serialPort.IsOpen)//如果串口处于打开状态
            {
                // buff in bytes representing received bytes
                byte[] buff = new byte[serialPort.BytesToRead];
                serialPort.Read(buff, 0, buff.Length);

                // Add ByteArray of same length as result of the Receive method at the end of the current received buffer. 
                Monitor.Enter(_serialPort1_Buf);
                _serialPort1_Buf.AddRange(buff);
                Monitor.Exit(_serialPort1_Buf);
            }
        }

        /// <summary>
        /// Lays out one request frame from the current fields into bsnd and records its length in
        /// sendBytesCount. Every branch writes the six-byte header (unit, function code, address,
        /// count), then its own payload, then calls DoCrcCheck and appends the checksum high byte
        /// first. For example, 0x03, 0x45 and 0x51 give 8 bytes; 0x46 or 0x52 with 4 data bytes
        /// give 12; 0x50 gives 12, including the error-log index and count. Any other function code
        /// writes nothing and sets sendBytesCount to 0.
        /// </summary>
        public void GenerateOutputByteStream()
        {
            //发送Modbus帧
            int outputCount = 0;
            // Grows the buffer when the payload would not fit. For example, dataLenth 3000 needs
            // 3008 bytes, more than the initial 2048, so a new array of exactly 3008 bytes is
            // made.
            if (bsnd.Length < MaxOutputByteSteamLenth)
            {
                bsnd = new byte[MaxOutputByteSteamLenth];
            }

            //发送读取数据命令
            if (funcCode == 0x03)
            {
                bsnd[outputCount] = unitID;
                outputCount++;

                bsnd[outputCount] = funcCode;
                outputCount++;

                Array.Copy(startAddr, 0, bsnd, outputCount, 2);
                outputCount += 2;

                Array.Copy(registerNumber, 0, bsnd, outputCount, 2);
                outputCount += 2;

                // The checksum is computed only once every field is final, because DoCrcCheck
                // reads the fields themselves, not bsnd.
                DoCrcCheck();
                Array.Copy(crcCheckSum, 0, bsnd, outputCount, 2);
                outputCount += 2;
            }
            else if (funcCode == 0x45 || funcCode == 0x51)//轮询状态
            {
                bsnd[outputCount] = unitID;
                outputCount++;

                bsnd[outputCount] = funcCode;
                outputCount++;

                Array.Copy(startAddr, 0, bsnd, outputCount, 2);
                outputCount += 2;

                Array.Copy(registerNumber, 0, bsnd, outputCount, 2);
                outputCount += 2;

                DoCrcCheck();
                Array.Copy(crcCheckSum, 0, bsnd, outputCount, 2);
                outputCount += 2;
            }
            else if (funcCode == 0x46 || funcCode == 0x52)//设置模块工作模式
            {
                bsnd[outputCount] = unitID;
                outputCount++;

                bsnd[outputCount] = funcCode;
                outputCount++;

                Array.Copy(startAddr, 0, bsnd, outputCount, 2);
                outputCount += 2;

                Array.Copy(registerNumber, 0, bsnd, outputCount, 2);
                outputCount += 2;

                // Only the first dataLenth bytes of data are sent; anything past them in the
                // buffer is ignored.
                Array.Copy(data, 0, bsnd, outputCount, dataLenth);
                outputCount += dataLenth;

                DoCrcCheck();
                Array.Copy(crcCheckSum, 0, bsnd, outputCount, 2);
                outputCount += 2;
            }
            else if (funcCode == (byte)0x50)//读取故障信息
            {
                bsnd[outputCount] = unitID;
                outputCount++;

                bsnd[outputCount] = funcCode;
                outputCount++;

                Array.Copy(startAddr, 0, bsnd, outputCount, 2);
                outputCount += 2;

                Array.Copy(registerNumber, 0, bsnd, outputCount, 2);
                outputCount += 2;

                Array.Copy(errorlogIndex, 0, bsnd, outputCount, 2);
                outputCount += 2;

                Array.Copy(errorlogCount, 0, bsnd, outputCount, 2);
                outputCount += 2;

                DoCrcCheck();
                Array.Copy(crcCheckSum, 0, bsnd, outputCount, 2);
                outputCount += 2;
            }

            sendBytesCount = outputCount;
        }

        /// <summary>
        /// Standard Modbus CRC-16. It starts from 0xFFFF and XORs in each byte; then, for each of
        /// the eight bits, it shifts right and XORs with the reflected polynomial 0xA001 whenever
        /// the bit shifted out was 1. Unlike SetCheckSum, it returns the result low byte first, the
        /// order Modbus RTU uses on the wire. It touches no instance state, and an empty array
        /// returns [0xFF, 0xFF].
        /// </summary>
        public static byte[] CRCCalc(byte[] data)
        {
            int crc;
            int tmp;
            int i, j;

            crc = 0xffff;

            for (i = 0; i < data.Length; i++)
            {
                crc = crc ^ data[i];
                for (j = 0; j < 8; j++)
                {
                    // tmp keeps the bit about to be shifted out, which decides whether the
                    // polynomial is applied.
                    tmp = crc & 0x0001;
                    crc = crc >> 1;
                    crc = crc & 0x7fff;
                    if (tmp == 1)
                    {
                        crc = crc ^ 0xa001;
                    }
                    crc = crc & 0xffff; //生成CRC16低位    
                }
            }
            byte[] ret = new byte[2];
            ret[0] = (byte)((crc) & 0xff);
            ret[1] = (byte)((crc >> 8) & 0xff);
            return ret;
        }

        /// <summary>
        /// 初始化串口信息协议类
        /// </summary>
        public JalratoSerialPortInfoFrame()
        {
            // Allocates the two-byte fields once; their setters write into them in place. data
            // starts with 2710 bytes of capacity and dataLenth 0; after that only
            // EnsureDataCapacity and the Data setter change its size.
            unitID = 0x00;
            unitIndex = 0;
            funcCode = 0x00;
            funcCodeIndex = 0;
            startAddr = new byte[2];
            startAddrIndex = 0;
            registerNumber = new byte[2];
            registerNumberIndex = 0;
            data = new byte[2710];
            dataIndex = 0;
            recvAll = false;
            errorCode = 0x00;
            errorCodeIndex = 0;
            crcCheckSum = new byte[2];
            crcCheckSumIndex = 0;
            errorlogIndex = new byte[2];
            errorlogCount = new byte[2];
        }

        /// <summary>
        /// 复位
        /// </summary>
        public void Reset()
        {
            // Rewinds only the parse counters, dataLenth and recvAll, so the next byte fed to
            // ReceivedDataHandle is read as a new frame's unit byte. Values such as unitID,
            // funcCode, startAddr and the data bytes keep whatever the last frame left, so
            // FuncCode has to be set again before the next request is built. Without a Reset
            // between replies, every counter stays full and later bytes are never read as a new
            // frame.
            unitIndex = 0;
            funcCodeIndex = 0;
            startAddrIndex = 0;
            registerNumberIndex = 0;
            dataLenth = 0;
            dataIndex = 0;
            recvAll = false;
            errorCodeIndex = 0;
            crcCheckSumIndex = 0;
        }

        /// <summary>
        /// 接收到的数据帧处理函数
        /// </summary>
        /// <param name="recvData">接收到的数据</param>
        /// <param name="Count">串口接收到的字节总数</param>
        public void ReceivedDataHandle(byte[] recvData, ref int Count)
        {
            // Takes up to Count bytes of recvData one at a time, resuming the frame where the
            // counters left off. On return it moves any unconsumed bytes to the front and sets
            // Count to how many remain, so the caller can append its next read after them. When
            // bSaved is true, the whole chunk is first written to the receive log as
            // space-separated hex, such as "02 45 00 01"; the writer that Open created must exist
            // then.
            if (bSaved)
            {
                for (int j = 0; j < Count; j++)
                {
                    streamWriter_recv.Write(recvData[j].ToString("X2"));
                    if (j < Count - 1)
                        streamWriter_recv.Write(" ");
                    else { }
                }
                streamWriter_recv.WriteLine();
                streamWriter_recv.Flush();
            }
            int i0 = 0;

            i0 = 0;
            int i;
            // A frame's first byte is the unit and its second is the function code; after that,
            // the function code alone decides how the remaining bytes are read.
            for (i = i0; i < Count; ++i)
            {
                if (unitIndex < 1)
                {
                    unitID = (byte)recvData[i];
                    unitIndex++;
                }
                else if (funcCodeIndex < 1)
                {
                    funcCode = (byte)recvData[i];
                    funcCodeIndex++;
                }
                else
                {
                    // With a function code that matches none of the branches below, every further
                    // byte is taken and dropped until Reset.
                    if (funcCode == 0x03)//响应读请求
                    {
                        // A 0x03 reply carries a one-byte length, so at most 255 payload bytes.
                        // The payload and then two more bytes are collected into data.
                        if (registerNumberIndex < 1)//获取返回数据长度
                        {
                            registerNumber[registerNumberIndex] = (byte)recvData[i];
                            registerNumberIndex++;
                            if (registerNumberIndex == 1)
                            {
                                dataLenth = registerNumber[0];//返回数据长度
                                EnsureDataCapacity(dataLenth + 2);
                            }
                        }
                        else
                        {
                            // Collects dataLenth + 2 bytes: with length 4 the bytes go to
                            // data[0..5], and the frame completes when the sixth arrives.
                            if (dataIndex < dataLenth + 2)
                            {
                                data[dataIndex] = (byte)recvData[i];
                                dataIndex++;
                                if (dataIndex >= dataLenth + 2)
                                {
                                    recvAll = true;
                                    serialPort.DiscardInBuffer();
                                    serialPort.DiscardOutBuffer();
                                    i += 3;
                                    break;
                                }
                            }
                        }
                    }
                    else if (funcCode == 0x83)//异常响应功能码
                    {
                        // 0x83 is 0x03 with the high bit set, the Modbus form of an error reply.
                        // It carries a single error byte, which ends the frame.
                        if (errorCodeIndex < 1)
                        {
                            errorCode = (byte)recvData[i];
                            errorCodeIndex = 1;
                            recvAll = true;
                            serialPort.DiscardInBuffer();
                            serialPort.DiscardOutBuffer();
                            i += 3;
                            break;
                        }
                    }
                    else if (funcCode == 0x45 || funcCode == 0x51)//轮询，接收读写状态返回的信息等，所需要的数据帧
                    {
                        // Replies to 0x45 and 0x51 carry a two-byte big-endian length: bytes 0x01
                        // 0x00 give 256, so 258 bytes are then collected. These replies carry no
                        // address, so startAddr keeps the request's value, and that is what the
                        // IsResponseTo checks compare.
                        if (registerNumberIndex < 2)//获取返回数据长度
                        {
                            registerNumber[registerNumberIndex] = (byte)recvData[i];
                            registerNumberIndex++;
                            if (registerNumberIndex == 2)
                            {
                                dataLenth = (registerNumber[0] << 8) + registerNumber[1];//返回数据长度
                                // Grows data before any payload byte is stored. For example, a
                                // length of 0x1000 = 4096 needs 4098 bytes, more than the initial
                                // 2710, so the buffer is resized.
                                EnsureDataCapacity(dataLenth + 2);
                            }
                        }
                        else
                        {
                            if (dataIndex < dataLenth + 2)
                            {
                                data[dataIndex] = (byte)recvData[i];
                                dataIndex++;

                                if (dataIndex >= dataLenth + 2)
                                {
                                    recvAll = true;
                                    serialPort.DiscardInBuffer();
                                    serialPort.DiscardOutBuffer();
                                    i += 3;
                                    break;
                                }
                            }
                        }
                    }
                    else if (funcCode == 0xc5)
                    {
                        // 0xC5 is 0x45 with the high bit set; a single error byte completes the
                        // frame.
                        if (errorCodeIndex < 1)
                        {
                            errorCode = (byte)recvData[i];
                            errorCodeIndex = 1;
                            recvAll = true;
                            serialPort.DiscardInBuffer();
                            serialPort.DiscardOutBuffer();
                            i += 3;
                            break;
                        }
                    }
                    else if (funcCode == 0x46 || funcCode == 0x52)//写请求
                    {
                        // A write reply echoes the two-byte address and the two-byte count and
                        // nothing else. Both overwrite startAddr and registerNumber, so StartAddr
                        // then holds the reply's address, and the frame completes with the fourth
                        // byte.
                        if (startAddrIndex < 2)
                        {
                            startAddr[startAddrIndex] = (byte)recvData[i];
                            startAddrIndex++;
                        }
                        else if (registerNumberIndex < 2)
                        {
                            registerNumber[registerNumberIndex] = (byte)recvData[i];
                            registerNumberIndex++;
                            if (registerNumberIndex >= 2)
                            {
                                recvAll = true;
                                serialPort.DiscardInBuffer();
                                serialPort.DiscardOutBuffer();
                                i += 3;
                                break;
                            }
                        }
                    }
                    else if (funcCode == 0xc6)
                    {
                        // 0xC6 is 0x46 with the high bit set and is handled like 0xC5.
                        if (errorCodeIndex < 1)
                        {
                            errorCode = (byte)recvData[i];
                            errorCodeIndex = 1;
                            recvAll = true;
                            serialPort.DiscardInBuffer();
                            serialPort.DiscardOutBuffer();
                            i += 3;
                            break;
                        }
                    }

                    else if (funcCode == (byte)0x50)//读取故障日志
                    {
                        // 0x50 replies are read like 0x45 replies: a two-byte length, then that
                        // length plus two bytes.
                        if (registerNumberIndex < 2)//获取返回数据长度
                        {
                            registerNumber[registerNumberIndex] = (byte)recvData[i];
                            registerNumberIndex++;
                            if (registerNumberIndex == 2)
                            {
                                dataLenth = (registerNumber[0] << 8) + registerNumber[1];//返回数据长度
                                EnsureDataCapacity(dataLenth + 2);
                            }
                        }
                        else
                        {
                            if (dataIndex < dataLenth + 2)
                            {
                                data[dataIndex] = (byte)recvData[i];
                                dataIndex++;
                                if (dataIndex >= dataLenth + 2)
                                {
                                    recvAll = true;
                                    serialPort.DiscardInBuffer();
                                    serialPort.DiscardOutBuffer();
                                    i += 3;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // After a completed frame, i points three past its last byte, and the bytes from there
            // on are moved to the front. With Count 20 and the frame ending at index 8, i becomes
            // 11, bytes 11..19 move to 0..8, and Count becomes 9. When every byte was taken
            // without completing a frame, i equals Count and Count becomes 0, while the counters
            // keep the partial frame for the next call.
            if (i < Count)
            {
                // Source and destination overlap in the same array, and the copy behaves as if the
                // source were read in full before any write, so the forward move keeps every byte
                // intact.
                Array.ConstrainedCopy(recvData, i, recvData, 0, Count - i);
                Count -= i;
            }
            else
            {
                Count = 0;
            }
        }

        /// <summary>
        /// Grows data to at least length bytes; Array.Resize keeps the existing bytes. It never
        /// shrinks the buffer, so a large reply leaves a large buffer behind.
        /// </summary>
        private void EnsureDataCapacity(int length)
        {
            if (data == null || data.Length < length)
            {
                Array.Resize(ref data, length);
            }
        }

        /// <summary>
        /// Flips every bit of the valid payload bytes in place, so 0x0F becomes 0xF0. Bytes past
        /// dataLenth are left untouched, and calling it twice restores the original.
        /// </summary>
        public void InvertDataByBit()
        {
            for (int i = 0; i < dataLenth; i++)
            {
                data[i] = (byte)(~data[i]);
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        public void SendData()
        {
            // Writes the frame GenerateOutputByteStream last built; on a fresh instance
            // sendBytesCount is 0, so nothing is sent. Any exception, including a closed port or a
            // write timeout, is only printed to the console, so no failure reaches the caller. The
            // send log is written only after a port write that did not throw.
            try
            {
                serialPort.Write(bsnd, 0, sendBytesCount);
                if (bSaved)
                {
                    for (int i = 0; i < sendBytesCount; i++)
                    {
                        streamWriter.Write(bsnd[i].ToString("X2"));
                        if (i < sendBytesCount - 1)
                            streamWriter.Write(" ");
                        else { }
                    }
                    streamWriter.WriteLine();
                    streamWriter.Flush();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 读取串行端口中的数据
        /// </summary>
        /// <param name="buffer">用于存放数据的缓冲区(byte型数组)</param>
        /// <param name="offset">用于存放数据的缓冲区的起始位置(从这个位置开始存放数据)</param>
        /// <param name="size">要读取的字节数</param>
        /// <returns>实际读取的字节数</returns>
        public int Receive(byte[] buffer, int offset, int size)
        {
            // SerialPort.Read returns once at least one byte is available, which may be fewer than
            // size. It throws TimeoutException if nothing arrives within ReadTimeout: 5000 ms
            // after the five-argument Open, and unlimited after the shorter overloads, which keep
            // SerialPort's default.
            return serialPort.Read(buffer, offset, size);
        }

        public int Receive(byte[] buffer)
        {
            int ret = 0;
            // Takes what is waiting in one call, starting at index 0 of buffer, which must be
            // large enough to hold it. For example, 37 waiting bytes go to buffer[0..36] and 37 is
            // returned.
            int size = serialPort.BytesToRead;
            // Nothing waiting gives 0 at once, as on .NET; Mono's Read of 0 bytes waits out
            // ReadTimeout and throws.
            if (size == 0)
                return 0;
            ret = serialPort.Read(buffer, 0, size < 1024 ? size : 100);
            return ret;
        }

        #region 打开串口方式1
        /// <summary>
        /// 打开串口方式1
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <param name="baudRate">串口波特率</param>
        public void Open(string portName, int baudRate)
        {
            // Unlike the five-argument Open, this overload lets exceptions propagate, does not
            // discard the input buffer and creates no logs. Data bits, parity and stop bits keep
            // SerialPort's defaults (8, none, one).
            serialPort = new SerialPort(portName, baudRate);
            serialPort.Open();
            opened = true;
        }
        #endregion

        #region 打开串口方式2
        /// <summary>
        /// 打开串口方式2
        /// </summary>
        /// <param name="portName">串口名称(默认波特率为9600)</param>
        public void Open(string portName)
        {
            // Same as the two-argument overload but with SerialPort's default baud rate. opened
            // becomes true only if Open did not throw.
            serialPort = new SerialPort(portName);
            serialPort.Open();
            opened = true;
        }
        #endregion

        #region 生成读取状态指令
        /// <summary>
        /// 生成读取状态指令
        /// </summary>
        /// <param name="jalratoSerialInfo">Modbus输出协议帧</param>
        public void GenerateRSerial(JalratoSerialPortInfoFrame jalratoSerialInfo)
        {
            // Sets up and builds the request in the frame passed in, which need not be this one:
            // unit 0x02, function 0x45, address 0x7000, count 40. The result is an 8-byte request
            // in that frame's bsnd. IsResponseToRSystemInfo_query tests for the same function code
            // and address.
            jalratoSerialInfo.UnitID = 0x02;
            jalratoSerialInfo.FuncCode = 0x45;
            jalratoSerialInfo.StartAddr = 0x7000;
            jalratoSerialInfo.RegisterNumber = 40;
            jalratoSerialInfo.DoCrcCheck();

            jalratoSerialInfo.GenerateOutputByteStream();
        }
        #endregion

        #region 生成读取序列号的指令
        /// <summary>
        /// 生成读取序列号的指令
        /// </summary>
        /// <param name="jalratoSerialInfo">Modbus输出协议帧</param>
        public void GenerateRSNSerial(JalratoSerialPortInfoFrame jalratoSerialInfo)
        {
            // Builds the same frame as GenerateRSerial except at address 0x822A.
            // IsResponseToRModuleSnInfos and IsResponseToRModuleSnInfoCount test for that address.
            jalratoSerialInfo.UnitID = 0x02;
            jalratoSerialInfo.FuncCode = 0x45;
            jalratoSerialInfo.StartAddr = 0x822A;
            jalratoSerialInfo.RegisterNumber = 40;
            jalratoSerialInfo.DoCrcCheck();

            jalratoSerialInfo.GenerateOutputByteStream();
        }
        #endregion

        /// <summary>
        /// 关闭串口
        /// </summary>
        public void Close()
        {
            // Works before any Open, when no port exists yet; opened is cleared either way.
            if (serialPort != null)
            {
                serialPort.Close();
            }
            opened = false;
            // The closed writers are dropped (Open makes new ones): a download over Ethernet
            // after a serial session truncated their streams, which a closed writer no longer has.
            if (streamWriter != null)
            {
                streamWriter.Close();
                streamWriter = null;
            }
            if (streamWriter_recv != null)
            {
                streamWriter_recv.Close();
                streamWriter_recv = null;
            }
        }

        #region 检查是否响应写连接状态的功能码
        /// <summary>
        /// 检查是否响应写连接状态的功能码
        /// </summary>
        public bool IsResponseToWConnectFlag()
        {
            //检查是否响应写连接状态的功能码
            if (FuncCode == 0x46 && StartAddr == 0x1000)
            {
                // A write reply echoes its address, so for 0x46 the StartAddr compared here was
                // parsed from the reply itself.
                return true;
            }
            return false;
        }


        #endregion

        /// <summary>
        /// 生成读取连接状态的指令
        /// </summary>
        /// <param name="jalratoSerialInfo"></param>
        public void GenerateRSerialConnect(JalratoSerialPortInfoFrame jalratoSerialInfo)
        {
            // Builds a 0x45 request for one register at address 0x1000, the address IsConnecting
            // checks in the reply.
            jalratoSerialInfo.UnitID = 0x02;
            jalratoSerialInfo.FuncCode = 0x45;
            jalratoSerialInfo.StartAddr = 0x1000;
            jalratoSerialInfo.RegisterNumber = 0x01;
            jalratoSerialInfo.DoCrcCheck();

            jalratoSerialInfo.GenerateOutputByteStream();
        }

        /// <summary>
        /// 检测是否与plant联机
        /// </summary>
        /// <param name="jalratoSerialInfo"></param>
        public bool IsConnecting(JalratoSerialPortInfoFrame jalratoSerialInfo)
        {
            // Sends the connection query and blocks until a full reply is parsed. It returns true
            // only for a 0x45 reply when startAddr is 0x1000 and the first payload byte is 1. The
            // query is built into the frame passed in, but the bytes sent are this instance's bsnd
            // and sendBytesCount, and this instance's ReceivedDataHandle parses the reply. The
            // loop watches the recvAll field of the frame passed in.
            GenerateRSerialConnect(jalratoSerialInfo);
            if (serialPort.IsOpen)
            {
                serialPort.Write(bsnd, 0, sendBytesCount);
            }
            else
            {
                return false;
            }

            //接收到状态信息
            int recvCount = 0;
            int count = 0;
            // receivedBuf holds 10 bytes. ReceivedDataHandle moves leftovers to its front and
            // lowers count, so each read appends after them.
            byte[] receivedBuf = new byte[10];

            // The loop has no limit of its own: the wait ends with a complete frame, or when Read
            // throws TimeoutException after ReadTimeout, which then propagates out of this method.
            while (!jalratoSerialInfo.recvAll)
            {
                recvCount = Receive(receivedBuf, count, 10 - recvCount);//获取接收到的数据
                count += recvCount;
                ReceivedDataHandle(receivedBuf, ref count);//根据协议拆分接收到的数据

            }

            //检查解析的数据
            if (jalratoSerialInfo.recvAll)
            {
                // startAddr is still 0x1000 from the request, because the 0x45 reply parser never
                // writes it; data[0] is the reply's first payload byte.
                if (funcCode == 0x45 && startAddr[0] == 0x10 && startAddr[1] == 0x00)
                {
                    if (data[0] == 1)
                    {
                        // Every exit calls Reset, so the next exchange is parsed from the first
                        // byte.
                        Reset();
                        return true;
                    }
                }
                Reset();
                return false;
            }
            Reset();
            return false;
        }

        /// <summary>
        /// Always returns true; none of the arguments are read.
        /// </summary>
        public bool ISResvAll(JalratoSerialPortInfoFrame jalratoSerialInfo, ushort[] buff, ushort len)
        {
            return true;
        }


        #region GarroLix_V3.0.0串口通信协议的相关函数
        #region 检查是否响应写输出模式的功能码
        /// <summary>
        /// 检查是否响应写连接工作模式的功能码
        /// </summary>
        public bool IsResponseToWOutputModeFlag()
        {
            //检查是否响应写输出模式的功能码
            if (FuncCode == 0x46 && StartAddr == 0x1002)
            {
                return true;
            }
            return false;
        }
        #endregion


        #region 检查是否响应写系统信息的功能码
        /// <summary>
        /// 检查是否响应写系统信息的功能码
        /// </summary>
        public bool IsResponseToWSystemInfo()
        {
            //检查是否响应写系统信息的功能码
            if (FuncCode == 0x46 && StartAddr == 0x1200)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 检查是否响应读系统信息的功能码
        /// <summary>
        /// 检查是否响应读系统信息的功能码
        /// </summary>
        public bool IsResponseToRSystemInfo()
        {
            //检查是否响应读系统信息的功能码
            if (FuncCode == 0x45 && StartAddr == 0x1200)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 检查是否响应写环链信息的功能码
        /// <summary>
        /// 检查是否响应写环链信息的功能码
        /// </summary>
        public bool IsResponseToWModuleLinkInfos()
        {
            //检查是否响应写环链信息的功能码
            if (FuncCode == 0x46 && StartAddr == 0x1300)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否响应读环链信息的功能码
        /// </summary>
        public bool IsResponseToRModuleLinkInfos()
        {
            //检查是否响应读环链信息的功能码
            if (FuncCode == 0x45 && StartAddr == 0x1300)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否响应读环链信息数量的功能码
        /// </summary>
        public bool IsResponseToRModuleLinkInfoCount()
        {
            //检查是否响应读环链信息数量的功能码
            if (FuncCode == 0x45 && StartAddr == 0x1300)
            {
                // Same test as IsResponseToRModuleLinkInfos, so any reply that satisfies one
                // satisfies the other.
                return true;
            }
            return false;
        }
        #endregion

        #region 写系统检查状态的响应检查
        /// <summary>
        /// The 0x46 and 0x52 checks compare against the address echoed in the reply. The 0x45, 0x51
        /// and 0x50 checks compare against the address left over from the request, because those
        /// replies carry none. In every check FuncCode is the reply's, so an error reply such as
        /// 0xC6 matches no check.
        /// </summary>
        public bool IsResponseToWsyscheck()
        {
            if (FuncCode == 0x46 && StartAddr == 0x100c)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pairs with IsResponseToWsyscheck: the same address, but the read function code instead
        /// of the write one.
        /// </summary>
        public bool IsResponseToRsyscheck()
        {
            if (FuncCode == 0x45 && StartAddr == 0x100c)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 检查是否响应写等效节点对的功能码
        /// <summary>
        /// 检查是否响应写等效节点对的功能码
        /// </summary>
        public bool IsResponseToWEquivalentNodePairs()
        {
            //检查是否响应写等效节点对的功能码
            if (FuncCode == 0x46 && StartAddr == 0x1A00)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否响应读等效节点对的功能码
        /// </summary>
        public bool IsResponseToREquivalentNodePairs()
        {
            //检查是否响应读等效节点对的功能码
            if (FuncCode == 0x45 && StartAddr == 0x1A00)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否响应读等效节点对数量的功能码
        /// </summary>
        public bool IsResponseToREquivalentNodePairsCount()
        {
            //检查是否响应读等效节点对数量的功能码
            if (FuncCode == 0x45 && StartAddr == 0x1A00)
            {
                // Same test as IsResponseToREquivalentNodePairs, so both answer alike for any
                // reply.
                return true;
            }
            return false;
        }
        #endregion

        #region 检查有效期相应
        public bool IsResponseToWValidity()
        {
            if (FuncCode == 0x46 && StartAddr == 0x1006)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pairs with IsResponseToWValidity at address 0x1006, with the read function code.
        /// </summary>
        public bool IsResponseToRValidity()
        {
            if (FuncCode == 0x45 && StartAddr == 0x1006)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 检查是否响应读应用程序运行状态的功能码
        /// <summary>
        /// 检查是否响应写应用程序运行状态的功能码
        /// </summary>
        public bool IsResponseToWRunModeFlag()
        {
            //检查是否响应写应用程序运行状态的功能码
            if (FuncCode == 0x46 && StartAddr == 0x1001)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否响应读应用程序运行状态的功能码
        /// </summary>
        public bool IsResponseToRRunModeFlag()
        {
            //检查是否响应读应用程序运行状态的功能码
            if (FuncCode == 0x45 && StartAddr == 0x1001)
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// The expected address comes from elementLib for the given index; only the function code
        /// is fixed here.
        /// </summary>
        public bool IsResponseToWElementLibrary(CpuElementLiabrary elementLib, int index)
        {
            if (FuncCode == 0x46 && StartAddr == elementLib.GetWElementModbusAddrAt(index))
            {
                return true;
            }
            return false;
        }

        public bool IsResponseToRElementLibrary(CpuElementLiabrary elementLib, int index)
        {
            if (FuncCode == 0x45 && StartAddr == elementLib.GetRElementModbusAddrAt(index))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same pattern as the element-library checks, with the expected address taken from funcLib
        /// for the given index.
        /// </summary>
        public bool IsResponseToWFuncLibrary(CpuFuncLiabrary funcLib, int index)
        {
            if (FuncCode == 0x46 && StartAddr == funcLib.GetWFuncModbusAddrAt(index))
            {
                return true;
            }
            return false;
        }

        public bool IsResponseToRFuncLibrary(CpuFuncLiabrary funcLib, int index)
        {
            if (FuncCode == 0x45 && StartAddr == funcLib.GetRFuncModbusAddrAt(index))
            {
                return true;
            }
            return false;
        }

        #region 检查是否响应读环链信息数量的功能码
        /// <summary>
        /// 检查是否响应读环链信息数量的功能码
        /// </summary>
        public bool IsResponseToRModuleLinkInfoCount_query()
        {
            //检查是否响应读环链信息数量的功能码
            if (FuncCode == 0x45 && StartAddr == 0x7028)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives the same answer as IsResponseToRModuleSnInfos: both match 0x45 replies to the
        /// 0x822A request that GenerateRSNSerial builds.
        /// </summary>
        public bool IsResponseToRModuleSnInfoCount()
        {
            if (FuncCode == 0x45 && StartAddr == 0x822A)
            {
                return true;
            }
            return false;
        }

        public bool IsResponseToRModuleSnInfos()
        {
            if (FuncCode == 0x45 && StartAddr == 0x822A)
            {
                return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// Delegates to IsResponseToRModuleLinkInfoCount_query, so both test for 0x45 at address
        /// 0x7028.
        /// </summary>
        public bool IsResponseToRModuleLinkInfos_query()
        {
            return IsResponseToRModuleLinkInfoCount_query();
        }

        #region 检查是否响应读连接检测状态的功能码
        /// <summary>
        /// 检查是否响应写连接检测状态的功能码
        /// </summary>
        public bool IsResponseToWLinkCheckModeFlag()
        {
            //检查是否响应写连接检测状态的功能码
            if (FuncCode == 0x46 && StartAddr == 0x100b)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否响应读应用程序连接检测状态的功能码
        /// </summary>
        public bool IsResponseToRLinkCheckModeFlag()
        {
            //检查是否响应读连接检测状态的功能码
            if (FuncCode == 0x45 && StartAddr == 0x100b)
            {
                return true;
            }
            return false;
        }
        #endregion


        #region 存储连接plant时的系统信息
        /// <summary>
        /// Matches replies to the request GenerateRSerial builds, 0x45 at address 0x7000.
        /// </summary>
        public bool IsResponseToRSystemInfo_query()
        {
            if (FuncCode == 0x45 && StartAddr == 0x7000)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 界面-接口配置设置
        /// <summary>
        /// The parameter startAddr hides the field of the same name; the StartAddr property still
        /// reads the field, so the field is compared with the parameter.
        /// </summary>
        public bool IsResponseToWInterfaceParasConfig(int startAddr)
        {
            if (FuncCode == 0x46 && StartAddr == startAddr)
            {
                return true;
            }
            return false;
        }

        public bool IsResponseToRInterfaceParasConfig(int startModbusAddr)
        {
            if (FuncCode == 0x45 && StartAddr == startModbusAddr)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 界面-用户权限设置
        public bool IsResponseToWUserAuthorities(int startAddr)
        {
            if (FuncCode == 0x46 && StartAddr == startAddr)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps the operation type to the address its read request used. A type not listed, or any
        /// function code other than 0x45, gives false.
        /// </summary>
        public bool IsResponseToRUserAuthorities(int nOprtnType)
        {
            if (FuncCode == 0x45)
            {
                switch ((int)nOprtnType)
                {
                    case (int)GstruParaType.PARA_TYPE_C7:
                        if ((int)StartAddr == 0x7800) return true;
                        break;
                    case (int)GstruParaType.PARA_TYPE_C8:
                        if ((int)StartAddr == 0x7954) return true;
                        break;
                    case (int)GstruParaType.PARA_TYPE_C9:
                        if ((int)StartAddr == 0x7956) return true;
                        break;
                    default:
                        break;
                }
            }
            return false;
        }
        #endregion

        //界面-输入输出值
        #region 分段读取状态值的响应检查
        /// <summary>
        /// 检查是否响应读取状态值的功能码
        /// </summary>
        public bool IsResponseToRSegmentState(int startAddr)
        {
            //检查是否响应读取状态值的功能码
            if (FuncCode == 0x03 && StartAddr == startAddr)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否响应读取故障值的功能码
        /// </summary>
        public bool IsResponseToRSegmentError(int startAddr)
        {
            //检查是否响应读取故障值的功能码
            if (FuncCode == 0x03 && StartAddr == startAddr)
            {
                // Same test as IsResponseToRSegmentState, so both answer alike for the same
                // address.
                return true;
            }
            return false;
        }
        #endregion

        #region 检查是否响应读故障信息的功能码
        /// <summary>
        /// 检查是否响应读故障信息的功能码
        /// </summary>
        public bool IsResponseToRErrorLog()
        {
            //检查是否响应读故障信息的功能码
            if (FuncCode == 0x50 && StartAddr == 0x0001)
            {
                // Tests only address 0x0001; IsResponseToRErrorLogData accepts whatever address is
                // passed in.
                return true;
            }
            return false;
        }
        #endregion

        #region 检查是否响应故障明细表查询操作
        /// <summary>
        /// 检查是否响应查询故障信息的功能码
        /// </summary>
        /// <param name="addr"></param>
        public bool IsResponseToRErrorLogData(int addr)
        {
            //检查是否响应查询故障信息的功能码
            if (FuncCode == 0x50 && StartAddr == addr)
            {
                return true;
            }
            return false;
        }
        #endregion


        #region 检查是否响应ModuleOtherAttribute信息的功能码
        /// <summary>
        /// 检查是否响应写ModuleOtherAttribute信息的功能码
        /// </summary>
        public bool IsResponseToWModuleOtherAttris()
        {
            //检查是否响应写ModuleOtherAttribute信息的功能码
            if (FuncCode == 0x46 && StartAddr == 0xB100)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否响应读ModuleOtherAttribute信息的功能码
        /// </summary>
        public bool IsResponseToRModuleOtherAttris()
        {
            //检查是否响应读ModuleOtherAttribute信息的功能码
            if (FuncCode == 0x45 && StartAddr == 0xB100)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 检查是否响应写网络参数的功能码
        /// <summary>
        /// 检查是否响应写网络参数的功能码
        /// </summary>
        public bool IsResponseToWNetworkPars()
        {
            //检查是否响应写网络参数的功能码
            if (FuncCode == 0x46 && StartAddr == 0x1100)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否响应读网络参数的功能码
        /// </summary>
        public bool IsResponseToRNetworkPars()
        {
            //检查是否响应读网络参数的功能码
            if (FuncCode == 0x45 && StartAddr == 0x1100)
            {
                return true;
            }
            return false;
        }
        #endregion


        #region 读取IO状态值的响应
        /// <summary>
        /// 0x51 replies carry no address, so this compares against the address the request set.
        /// </summary>
        public bool IsResponseToRIOValueSegment(int startAddr)
        {
            //检查是否响应读IO状态值的功能码
            if (FuncCode == 0x51 && StartAddr == startAddr)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 检查是否响应读功能模块信息的功能码
        /// <summary>
        /// 检查是否响应读功能模块信息的功能码
        /// </summary>
        public bool IsResponseToRFBInfo(int startAddr)
        {
            //检查是否响应读功能模块信息的功能码
            if (FuncCode == 0x51 && StartAddr == startAddr)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 写应用程序运行状态的响应检查
        /// <summary>
        /// 检查是否响应写应用程序运行状态的功能码
        /// </summary>
        public bool IsResponseToWAPPRunFlag()
        {
            //检查是否响应写应用程序运行状态的功能码
            if (FuncCode == 0x52 && StartAddr == 0x0130)
            {
                // A 0x52 write reply echoes its address, so StartAddr here comes from the reply,
                // just as for 0x46.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否响应读应用程序运行状态的功能码
        /// </summary>
        public bool IsResponseToRAPPRunFlag()
        {
            //检查是否响应读应用程序运行状态的功能码
            if (FuncCode == 0x51 && StartAddr == 0x0130)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 检查是否响应写应用程序在线数据加载使能的功能码
        /// <summary>
        /// 检查是否响应写应用程序在线数据加载使能的功能码
        /// </summary>
        public bool IsResponseToWEnableOnlineDataLoadFlag()
        {
            //检查是否响应写应用程序在线数据加载使能的功能码
            if (FuncCode == 0x52 && StartAddr == 0x0200)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否响应读应用程序在线数据加载使能的功能码
        /// </summary>
        public bool IsResponseToREnableOnlineDataLoadFlag()
        {
            //检查是否响应读应用程序在线数据加载使能的功能码
            if (FuncCode == 0x51 && StartAddr == 0x0200)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 检查是否响应强制模式使能的功能码
        /// <summary>
        /// 检查是否响应写强制模式使能的功能码
        /// </summary>
        public bool IsResponseToWForcedSimModeFlag()
        {
            //检查是否响应写强制模式使能的功能码
            if (FuncCode == 0x52 && StartAddr == 0x0100)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否响应读强制模式使能的功能码
        /// </summary>
        public bool IsResponseToRForcedSimModeFlag()
        {
            //检查是否响应读强制模式使能的功能码
            if (FuncCode == 0x51 && StartAddr == 0x0100)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 检查是否响应强制输入的功能码
        /// <summary>
        /// 检查是否响应写强制输入的功能码
        /// </summary>
        public bool IsResponseToWForcedInputs()
        {
            //检查是否响应写强制输入的功能码
            if (FuncCode == 0x52 && StartAddr == 0x2000)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否响应读强制输入的功能码
        /// </summary>
        public bool IsResponseToRForcedInputs()
        {
            //检查是否响应读强制输入的功能码
            if (FuncCode == 0x51 && StartAddr == 0x2000)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 写配置有效性记录5152
        public bool IsResponseToWConfigValidity5152()
        {
            if (FuncCode == 0x52 && StartAddr == 0x0125)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pairs with IsResponseToWConfigValidity5152 at address 0x0125, with the read code 0x51.
        /// </summary>
        public bool IsResponseToRConfigValidity5152()
        {
            if (FuncCode == 0x51 && StartAddr == 0x0125)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 操作of 通用用途的端口指示灯的写读查
        public bool IsResponseToWGeneralPurposeOneByte5152(int addr)
        {
            if (FuncCode == 0x52 && StartAddr == addr)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Read counterpart of IsResponseToWGeneralPurposeOneByte5152; the address is supplied by
        /// the caller.
        /// </summary>
        public bool IsResponseToRGeneralPurposeOneByte5152(int addr)
        {
            if (FuncCode == 0x51 && StartAddr == addr)
            {
                return true;
            }
            return false;
        }
        #endregion
        #endregion
    }
}
