using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Runtime.CompilerServices;

namespace GarroLix
{
    /// <summary>
    /// One instance both builds a request and parses its reply. The header fields are shared, so
    /// after parsing they hold the reply's values, except startAddr for read replies, which the
    /// parser never writes.
    /// </summary>
    public class JalratoTcpInfoFrame
    {

        /// <summary>
        /// Header fields are kept as two-byte big-endian arrays. Each *Index field counts how many
        /// bytes of its field the parser has filled, and the counts persist between
        /// ReceivedDataHandle calls.
        /// </summary>
        byte[] transactionID;
        int transactionIndex;
		byte[] protocolID;
		int protocolIndex;
		byte[] lenth;
		int lenthIndex;
		byte unitID;
		int unitIndex;
		byte funcCode;
		int funcCodeIndex;
		byte[] startAddr;
		int startAddrIndex;
		byte[] registerNumber;
		int registerNumberIndex;
		byte[] data;
		/// <summary>
		/// Payload length: the bytes to send for a write request, or the byte count announced by a
		/// reply.
		/// </summary>
		int dataLenth;
		int dataIndex;
		bool recvAll;
		byte errorCode;
		int errorCodeIndex;
        /// <summary>
        /// Set by GenerateOutputByteStream and used by SendData as the number of bytes to send.
        /// </summary>
        int sendBytesCount;
        TcpClient tcpClient;
        Socket socket;
        StreamWriter streamWriter;
        StreamWriter streamWriter_recv;
        bool bSaved;
        /// <summary>
        /// Holds the last built request; the Ori properties read it back.
        /// </summary>
        byte[] bsnd = new byte[2048];
        bool opened;

        //error log
        byte[] errorlogIndex;
        byte[] errorlogCount;



        public bool Opened
        {
            get { return opened; }
            set { opened = value; }
        }

        public TcpClient TcpClient
        {
            get { return tcpClient; }
            set { tcpClient = value; }
        }
        public Socket Socket
        {
            get { return socket; }
            set { socket = value; }
        }
        public byte[] Bsnd
        {
            get { return bsnd; }
            set { bsnd = value; }
        }
        /// <summary>
        /// The two-byte properties store the low 16 bits big-endian and read back 0 to 65535, never
        /// negative. Example: 0x12345 is stored as 23 45 and reads as 0x2345.
        /// </summary>
        public int TransactionID
        {
            get { return (transactionID[0] << 8) + transactionID[1]; }
            set 
            { 
                transactionID[0] = (byte)(value >> 8);
                transactionID[1] = (byte)(value);
            }
        }
        public int ProtocolID
        {
            get { return (protocolID[0] << 8) + protocolID[1]; }
            set 
            {
                protocolID[0] = (byte)(value >> 8);
                protocolID[1] = (byte)(value);
            }
        }
        public int Lenth
        {
            get { return (lenth[0] << 8) + lenth[1]; }
            set 
            {
                lenth[0] = (byte)(value >> 8);
                lenth[1] = (byte)(value);
            }
        }
        public byte UnitID
        {
            get { return unitID; }
            set { unitID = value; }
        }
        public byte FuncCode
        {
            get { return funcCode; }
            set { funcCode = value; }
        }
        public int StartAddr
        {
            get { return (startAddr[0] << 8) + startAddr[1]; }
            set 
            {
                startAddr[0] = (byte)(value >> 8);
                startAddr[1] = (byte)(value);
            }
        }
        public int RegisterNumber
        {
            get { return (registerNumber[0] << 8) + registerNumber[1]; }
            set
            {
                registerNumber[0] = (byte)(value >> 8);
                registerNumber[1] = (byte)(value);
            }
        }
        public int ErrorLogIndex
        {
            get { return (errorlogIndex[0] << 8) + errorlogIndex[1]; }
            set
            {
                errorlogIndex[0] = (byte)(value >> 8);
                errorlogIndex[1] = (byte)(value);
            }
        }
        public int ErrorLogCount
        {
            get { return (errorlogCount[0] << 8) + errorlogCount[1]; }
            set
            {
                errorlogCount[0] = (byte)(value >> 8);
                errorlogCount[1] = (byte)(value);
            }
        }

        /// <summary>
        /// The Ori properties read the last frame built by GenerateOutputByteStream out of bsnd,
        /// using the same offsets as the header. Before any frame is built they read 0.
        /// </summary>
        public int OriTransactionID
        {
            get { return bsnd[0] * 256 + bsnd[1]; }

        }
        public int OriProtocolID
        {
            get { return bsnd[2] * 256 + bsnd[3]; }
        }
        public int OriLenth
        {
            get { return bsnd[4] * 256 + bsnd[5]; }
          
        }
        public byte OriUnitID
        {
            get { return bsnd[6]; }
        }
        public byte OriFuncCode
        {
            get { return bsnd[7]; }
        }
        public int OriAddr
        {
            get { return bsnd[8] * 256 + bsnd[9]; }
           
        }
        public int OriRegisterNumber
        {
            get { return bsnd[10] * 256 + bsnd[11]; }
        }


        /// <summary>
        /// Wraps at 16 bits: 0xFFFF plus one is 0x10000, stored as 00 00.
        /// </summary>
        public void IncrementTransactionID()
        {
            int temp = transactionID[0] * 256 + transactionID[1];
            temp++;
            TransactionID = temp;

        }

        public byte[] Data
        {
            get { return data; }
            set
            {
                // Puts dataIndex at the end of the new array, so AddData appends after it.
                // dataLenth is left untouched, and GenerateOutputByteStream sends DataLenth bytes.
                this.data = value;
                dataIndex = value.Length;
            }
        }

        public void ResetDataIndex()
        {
            // Clears only the payload position and length; unlike Reset, the header parse
            // positions are kept.
            dataIndex = 0;
            dataLenth = 0;
        }
        /// <summary>
        /// 设置contentData的前count个字节为数据段，count跟contentData.length相等时能安全地使用该函数。
        /// </summary>
        /// <param name="contentData">即将作为数据段的字节数组</param>
        /// <param name="count">为数据段的长度</param>
        public void SetData(byte[] contentData,int count)
        {
            // count is clamped to contentData, not to data; a count above data.Length makes
            // Array.Copy throw.
            if (contentData.Length < count)
                count = contentData.Length;
            Array.Copy(contentData, data, count);
            dataIndex = count;
            dataLenth = dataIndex;

        }

        /// <summary>
        /// 安全地设置数据段为contentData,
        /// </summary>
        /// <param name="contentData">即将作为数据段的字节数组</param>
        public void SetData(byte[] contentData)
        {
            // Overwrites from offset 0. A null array, or one longer than data, makes Array.Copy
            // throw.
            Array.Copy(contentData, data, contentData.Length);
            dataIndex = contentData.Length;
            dataLenth = dataIndex;

        }
        /// <summary>
        /// 安全地添加数据，contentData被分配在数据段中（开始地址为dataIndex）
        /// </summary>
        /// <param name="contentData">添加的字节数组</param>
        public void AddData(byte[] contentData,int count)
        {
            if (contentData.Length < count)
                count = contentData.Length;
            // Appends at dataIndex; dataIndex plus count must not exceed data.Length.
            Array.Copy(contentData, 0, data, dataIndex, count);
            dataIndex += count;
            dataLenth = dataIndex;
        }

        /// <summary>
        ///     安全地添加数据，contentData被分配在数据段中（开始地址为dataIndex）
        /// </summary>
        /// <param name="contentData">添加的字节数组</param>
        public void AddData(byte[] contentData)
        {
            // Null or empty input leaves the payload unchanged.
            if(contentData!=null && contentData.Length>0)
            {
                Array.Copy(contentData, 0, data, dataIndex, contentData.Length);
                dataIndex += contentData.Length;
                dataLenth = dataIndex;
            }
            
        }
        public bool RecvAll
        {
            get { return recvAll; }
            set { recvAll = value; }
        }
        public byte ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; }
        }

        /// <summary>
        /// 估算当前数据结构体最多需要占用多大字节长度
        /// </summary>
        public int MaxOutputByteSteamLenth
        {
            get
            {
                // 12 header bytes plus the payload.
                return (12 + dataLenth);
            }
        }

        public StreamWriter StreamWriter
        {
            get { return streamWriter; }
            set { streamWriter= value; }
        }

        public StreamWriter StreamWriter_recv
        {
            get { return streamWriter_recv; }
            set { streamWriter_recv = value; }
        }

        public bool BSaved
        {
            get { return bSaved;}
            set { bSaved = value; }
        }

        public int DataLenth
        {
            get { return dataLenth; }
            set { dataLenth = value; }
        }

        //生成向CPU发送的字节流
        public void GenerateOutputByteStream()
        {
            // Every frame starts with the same 12-byte header in big-endian order: transaction ID,
            // protocol ID, length, unit ID, function code, start address, register number. Lenth
            // is sent exactly as set; nothing here derives it from dataLenth.
            int index = 0;
            
            // bsnd is only ever replaced by a larger array. Example: a write with 2100 data bytes
            // needs 2112, above the initial 2048.
            if (bsnd.Length < MaxOutputByteSteamLenth)
            {
                bsnd = new byte[MaxOutputByteSteamLenth];
            }
            if (funcCode == 0x03)//读取
            {
                Array.Copy(transactionID, 0, bsnd, index, 2);
                index += 2;
                Array.Copy(protocolID, 0, bsnd, index, 2);
                index += 2;
                Array.Copy(lenth, 0, bsnd, index, 2);
                index += 2;
                bsnd[index++] = unitID;
                bsnd[index++] = funcCode;
                Array.Copy(startAddr, 0, bsnd, index, 2);
                index += 2;
                Array.Copy(registerNumber, 0, bsnd, index, 2);
                index += 2;
            }
            else if (funcCode == 0x45 || funcCode == 0x51 )//读取
            {
                Array.Copy(transactionID, 0, bsnd, index, 2);
                index += 2;
                Array.Copy(protocolID, 0, bsnd, index, 2);
                index += 2;
                Array.Copy(lenth, 0, bsnd, index, 2);
                index += 2;
                bsnd[index++] = unitID;
                bsnd[index++] = funcCode;
                Array.Copy(startAddr, 0, bsnd, index, 2);
                index += 2;
                Array.Copy(registerNumber, 0, bsnd, index, 2);
                index += 2;
            }
            else if (funcCode == 0x46 || funcCode == 0x52)//写入
            {
                Array.Copy(transactionID, 0, bsnd, index, 2);
                index += 2;
                Array.Copy(protocolID, 0, bsnd, index, 2);
                index += 2;
                Array.Copy(lenth, 0, bsnd, index, 2);
                index += 2;
                bsnd[index++] = unitID;
                bsnd[index++] = funcCode;
                Array.Copy(startAddr, 0, bsnd, index, 2);
                index += 2;
                Array.Copy(registerNumber, 0, bsnd, index, 2);
                index += 2;
                // Writes append dataLenth payload bytes. Example: 4 data bytes give a 16-byte
                // frame.
                Array.Copy(data, 0, bsnd, index, dataLenth);
                index += dataLenth;
            }
            else if (funcCode == 0x50)//读取日志
            {
                Array.Copy(transactionID, 0, bsnd, index, 2);
                index += 2;
                Array.Copy(protocolID, 0, bsnd, index, 2);
                index += 2;
                Array.Copy(lenth, 0, bsnd, index, 2);
                index += 2;
                bsnd[index++] = unitID;
                bsnd[index++] = funcCode;
                Array.Copy(startAddr, 0, bsnd, index, 2);
                index += 2;
                Array.Copy(registerNumber, 0, bsnd, index, 2);
                index += 2;
                // The error log request appends index and count after the header, 16 bytes in all.
                // Example: ErrorLogIndex 0x0102 puts 01 02 at offsets 12 and 13.
                Array.Copy(errorlogIndex, 0, bsnd, index, 2);
                index += 2;
                Array.Copy(errorlogCount, 0, bsnd, index, 2);
                index += 2;
            }

            // A function code not listed above leaves index at 0, so SendData then sends an empty
            // frame.
            sendBytesCount = index;
            
        }


        public JalratoTcpInfoFrame()
        {
            transactionID = new byte[2];
            // -1 is stored as FF FF and reads back as 65535, so the first IncrementTransactionID
            // gives 0.
            TransactionID = -1;
            transactionIndex = 0;
            protocolID = new byte[2];
            protocolIndex = 0;
            lenth = new byte[2];
            lenthIndex = 0;
            unitID = 0x00;
            unitIndex = 0;
            funcCode = 0;
            funcCodeIndex = 0;
            startAddr = new byte[2];
            startAddrIndex = 0;
            registerNumber = new byte[2];
            registerNumberIndex = 0;
            // Payload buffer. Received replies may grow it; the sending paths never do.
            data = new byte[2700];
            dataIndex = 0;
            recvAll = false;
            errorCode = 0x00;
            errorCodeIndex = 0;

            // The client starts unconnected; Open(string, int) reuses it while it still has a
            // socket.
            tcpClient = new TcpClient();

            errorlogIndex = new byte[2];
            errorlogCount = new byte[2];
        }


        /// <summary>
        /// 重置当前结构体
        /// </summary>
        public void Reset()
        {
            this.transactionIndex = 0;
            this.protocolIndex = 0;
            this.lenthIndex = 0;
            this.unitIndex = 0;
            this.funcCodeIndex = 0;
            this.startAddrIndex = 0;
            this.registerNumberIndex = 0;
            dataLenth = 0;
            this.dataIndex = 0;
            this.recvAll = false;
            this.errorCodeIndex = 0x00;
        }

        public bool IsConnecting()
        {
            // socket is null before Open and after Close.
            if (socket == null)
                return false;
            bool state = socket.Connected;
            // Poll with a zero timeout reports readable either when data is waiting or when the
            // peer has closed. Peeking one byte tells the two apart without consuming it: a
            // graceful close reads 0 bytes.
            if (state && socket.Poll(0, SelectMode.SelectRead))//此过程是会发生堵塞
            {
                //对端断开连接,还是对端发送数据过来，发送的是FIN连接断开还是TCP报文
                byte[] bytes = new byte[1];
                if (socket.Receive(bytes, 0, 1, SocketFlags.Peek) > 0)
                    return true;
                return false;
            }
            else
            {
                return state;
            }

        }
        /// <summary>
        /// Incremental parser for one reply frame. The field positions persist across calls, so a
        /// frame may arrive split over several reads. Call Reset before the next reply, otherwise
        /// parsing continues from where the last frame ended. Count is in/out: on return it holds
        /// the number of bytes not yet consumed, which have already been moved to the start of
        /// recvData, so the caller appends the next read after them.
        /// </summary>
        public void ReceivedDataHandle(byte[] recvData, ref int Count)
        {
            /***字节数组，此字节数组将包含从 connectSocket 接收到并且包含要过滤掉的这些字节**************/
            //过滤掉前面的无用数据，检测到正确的数据头之后——
            //搜索功能码
            //搜索余下的字节数

           

            //保存接收数据
            if (BSaved)
            {
                // Logs the whole buffer as space-separated hex, one line per call, including
                // leftover bytes kept from the previous call. streamWriter_recv exists only after
                // Open(IPAddress, int), or if BSaved was already true when Open(string, int) ran.
                for (int i = 0; i < Count; i++)
                {
                    streamWriter_recv.Write(recvData[i].ToString("X2"));
                    if (i < Count - 1)
                        streamWriter_recv.Write(" ");
                }
                streamWriter_recv.WriteLine();
                streamWriter_recv.Flush();
            }

            


            // index counts consumed bytes. A completed frame increments it itself and breaks, so
            // the loop stops after the first complete frame and leaves the rest for the next call.
            int index = 0;//已被处理的字节数
            index = 0;

            while (index < Count)
            {

                if (transactionIndex < 2)
                {
                    transactionID[transactionIndex] = recvData[index];
                    transactionIndex += 1;
                }
                else if (protocolIndex < 2)
                {
                    protocolID[protocolIndex] = recvData[index];
                    protocolIndex += 1;
                }
                else if (lenthIndex < 2)
                {
                    lenth[lenthIndex] = recvData[index];
                    lenthIndex += 1;
                }
                else if (unitIndex < 1)
                {
                    unitID = recvData[index];
                    unitIndex += 1;
                }
                else if (funcCodeIndex < 1)
                {
                    funcCode = recvData[index];
                    funcCodeIndex += 1;
                }
                else
                {
                    // Read replies (0x45, 0x51) carry a two-byte big-endian byte count right after
                    // the function code, stored in registerNumber, followed by that many data
                    // bytes. No start address is parsed. Example: 01 00 announces 256 data bytes.
                    if (funcCode == 0x45 || funcCode == 0x51)//
                    {
                        if (registerNumberIndex < 2)
                        {
                            registerNumber[registerNumberIndex] = recvData[index];
                            registerNumberIndex += 1;
                            if (registerNumberIndex == 2)
                            {
                                dataLenth = registerNumber[0] << 8| registerNumber[1];
                                // data grows to fit the announced count, up to 65535 bytes, and is
                                // never shrunk. With a count of zero no data byte is ever accepted
                                // and recvAll stays false.
                                EnsureDataCapacity(dataLenth);
                            }
                        }
                        else if (dataIndex < dataLenth)
                        {
                            // Bytes are stored from dataIndex onward, so dataIndex must be 0 when
                            // the reply starts. SetData, AddData and the Data setter all leave it
                            // past the request payload.
                            data[dataIndex] = recvData[index];
                            dataIndex += 1;
                            if (dataIndex >= dataLenth)
                            {
                                recvAll = true;
                                index++;
                                break;
                            }
                        }
                    }
                    else if (funcCode == 0xC5)
                    {
                        // 0xC5, 0xC6 and 0x83 are the function codes 0x45, 0x46 and 0x03 with bit
                        // 0x80 set. Such a reply ends after its single error code byte, 9 bytes in
                        // all.
                        if (errorCodeIndex < 1)
                        {
                            errorCode = recvData[index];
                            errorCodeIndex = 1;
                            recvAll = true;
                            index++;
                            break;
                        }
                    }

                    //03回读数据长度和功能码16，写入操作的回收包
                    else if (funcCode == 0x46 || funcCode == 0x52)//
                    {
                        // Write replies (0x46, 0x52) echo the start address and register count.
                        // The frame is complete after these four bytes, 12 in total, and StartAddr
                        // then comes from the reply.
                        if (startAddrIndex < 2)//两个字节起始地址
                        {
                            startAddr[startAddrIndex] = recvData[index];
                            startAddrIndex += 1;
                        }
                        else if (registerNumberIndex < 2)//两个字节
                        {
                            registerNumber[registerNumberIndex] = recvData[index];
                            registerNumberIndex += 1;
                            if (registerNumberIndex == 2)
                            {
                                recvAll = true;
                                index++;
                                break;

                            }
                        }
                        
                    }
                    else if (funcCode == 0xC6)
                    {
                        if (errorCodeIndex < 1)
                        {
                            errorCode = recvData[index];
                            errorCodeIndex = 1;
                            recvAll = true;
                            index++;
                            break;
                        }
                    }

                    //2、回读数据长度和功能码
                    else if (funcCode == 0x03)
                    {
                        // 0x03 replies use a one-byte count, so at most 255 data bytes follow and
                        // the frame is 9 plus that count long.
                        if (registerNumberIndex < 1)
                        {
                            registerNumber[registerNumberIndex] = recvData[index];
                            registerNumberIndex += 1;
                            if (registerNumberIndex == 1)
                            {
                                dataLenth = registerNumber[0];
                                EnsureDataCapacity(dataLenth);
                            }
                        }
                        else if (dataIndex < dataLenth)
                        {
                            data[dataIndex] = recvData[index];
                            dataIndex += 1;
                            if (dataIndex >= dataLenth)
                            {
                                recvAll = true;
                                index++;
                                break;

                            }
                        }
                    }
                    else if (funcCode == 0x83)
                    {
                        if (errorCodeIndex < 1)
                        {
                            errorCode = recvData[index];
                            errorCodeIndex = 1;
                            recvAll = true;
                            index++;
                            break;
                        }
                    }
                    else if(funcCode==0x50)
                    {
                        // Error log replies use the same two-byte count layout as 0x45.
                        if (registerNumberIndex < 2)
                        {
                            registerNumber[registerNumberIndex] = recvData[index];
                            registerNumberIndex += 1;
                            if (registerNumberIndex == 2)
                            {
                                dataLenth = registerNumber[0] << 8 | registerNumber[1];
                                EnsureDataCapacity(dataLenth);
                            }
                        }
                        else if (dataIndex < dataLenth)
                        {
                            data[dataIndex] = recvData[index];
                            dataIndex += 1;
                            if (dataIndex >= dataLenth)
                            {
                                recvAll = true;
                                index++;
                                break;
                            }
                        }
                    }
                    
                    
                }
                // For a function code not handled above, every remaining byte is dropped here and
                // recvAll stays false.
                index += 1;


            }//while


            //二级缓冲区
            if (index < Count)
            {
                // Moves the bytes that follow the finished frame to the front. Example: Count 20
                // with a 12-byte frame consumed leaves 8 bytes at recvData[0..7] and Count 8.
                Array.ConstrainedCopy(recvData, index, recvData, 0, Count - index);
                Count = Count - index;

            }
            else
            {
                Count = 0;
            }

        }

        private void EnsureDataCapacity(int length)
        {
            if (data == null)
                data = new byte[length];
            else if (data.Length < length)
                Array.Resize(ref data, length);
        }

        public void InvertDataByBit()
        {
            // Inverts the first dataLenth bytes in place, so calling it twice restores them.
            // Example: 0x0F becomes 0xF0.
            for (int i = 0; i < dataLenth; i++)
            {
                data[i] = (byte)(~data[i]);
            }
        }

        public void SendData()
        {
            // Any exception here, including one from logging, ends in a message box and is not
            // rethrown.
            try
            {
                // Does nothing when not open.
                if (socket == null)
                    return;
                socket.Send(bsnd, sendBytesCount, SocketFlags.None);

                //保存发送数据
                if (BSaved)
                {
                    // The bytes are logged only after Send has returned. streamWriter exists only
                    // if BSaved was true when Open ran.
                    for (int i = 0; i < sendBytesCount; i++)
                    {
                        streamWriter.Write(bsnd[i].ToString("X2"));
                        if (i < sendBytesCount - 1)
                            streamWriter.Write(" ");
                    }
                    streamWriter.WriteLine();
                    streamWriter.Flush();
                }
                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            

        }
        public void Open(string hostname, int port)//如果IP使用域名，与dns通信，可使用DNS解析函数
        {
            // After Close, tcpClient is null, so a new client is made here; otherwise the existing
            // one is reused.
            if (this.tcpClient == null || this.tcpClient.Client == null)
            {
                tcpClient = new TcpClient();
            }

            // Only numeric addresses parse; a host name throws FormatException.
            IPAddress ipAddress = IPAddress.Parse(hostname);
            IPEndPoint endPoint = new IPEndPoint(ipAddress, port);


            //当重复监听时报错
            tcpClient.Connect(endPoint);
            if (tcpClient.Client != null)
            {
                if (tcpClient.Client.LocalEndPoint != null)
                {
                    string localEndPointName = "jalrato--" + tcpClient.Client.LocalEndPoint.ToString();

                }
            }
            // The timeout is set on the client's own socket, so it also applies to socket.Receive
            // and to Receive below.
            tcpClient.ReceiveTimeout = 5000;//毫秒超时，在超时之后接收数据的话就会抛异常的（！！！）
            socket = tcpClient.Client;

            if (BSaved)
            {
                // Both log files are created in the current directory and overwritten on every
                // Open, and only when BSaved is already true.
                streamWriter = new StreamWriter(System.Environment.CurrentDirectory + @"\" + @"发送数据.txt");
                streamWriter_recv = new StreamWriter(System.Environment.CurrentDirectory + @"\" + @"接收数据.txt");
            }

            opened = true;

        }
        public void Open(IPAddress address, int port)//如果IP使用域名，与dns通信，可使用DNS解析函数
        {
            // This overload always makes a new client, sets no receive timeout and opens both
            // logs, whatever BSaved is.
            tcpClient = new TcpClient();

            tcpClient.Connect(address, port);

            socket = tcpClient.Client;
            streamWriter = new StreamWriter("发送数据.txt");
            streamWriter_recv = new StreamWriter("接收数据.txt");
            opened = true;

        }
        public void Close()
        {
            //关闭socket
            //关闭删除tcpClient对象
            //参考tcp三次握手和四次挥手过程
            if (tcpClient != null)//关闭tcp
            {
                tcpClient.Close();//(参考microsoft)在tcpClient已发送所有剩余数据之后关闭tcpClient的连接.
                                  //  关闭tcp连接后要重新建立连接时，如果之前所有tcpclient,socket对象没有解除引用
                                  //就会重新使用之前的对象
                tcpClient = null;
            }

            if(socket!=null)
            {
                socket.Close();
                socket = null;
            }
            //关闭文件
            if (streamWriter != null)
                streamWriter.Close();
            // The writers are closed but the fields keep them; Open(string, int) replaces them
            // when BSaved is set.
            if (streamWriter_recv != null)
                streamWriter_recv.Close();
            opened = false;

        }

        public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            // Throws NullReferenceException before Open or after Close, since socket is null then.
            // A blocking receive gives 0 bytes only once the device has closed the link. After the
            // next send is refused Windows reports the reset here, Linux keeps giving 0, so the
            // loss is raised as on Windows and the thread's error path drops the link.
            int count = socket.Receive(buffer, offset, size, socketFlags);
            if (count == 0 && size > 0)
                throw new SocketException((int)SocketError.ConnectionReset);
            return count;
        }


        //写入forcedata的回应包
        public bool IsResponseToWConnectFlag()
        {

            // For 0x45, 0x51, 0x03 and 0x50 replies the parser never writes startAddr. In these
            // checks StartAddr therefore holds whatever was set before parsing, for instance the
            // request's address when this instance built the request. Only 0x46 and 0x52 replies
            // overwrite it.
            if (FuncCode == 0x46 && StartAddr == 0x1000)
                return true;
            return false;

        }

        //写入运行模式标志寄存器回应包
        public bool IsResponseToWRunModeFlag()
        {
            if (FuncCode == 0x46 && StartAddr == 0x1001)
                return true;
            return false;
        }

        //读取运行模式寄存器回应包
        public bool IsResponseToRRunModeFlag()
        {
            if (FuncCode == 0x45 && StartAddr == 0x1001)
                return true;
            return false;
        }

        //写入有效性标记回应包
        public bool IsResponseToWValidity()
        {
            if (FuncCode == 0x46 && StartAddr == 0x1006)
                return true;
            return false;
        }

        //读取有效性标记寄存器回应包

        public bool IsResponseToRValidity()
        {
            if (FuncCode == 0x45 && StartAddr == 0x1006)
                return true;
            return false;
        }

        //写入输出模式标志寄存器回应包
        public bool IsResponseToWOutputModeFlag()
        {
            if (FuncCode == 0x46 && StartAddr == 0x1002)
                return true;
            return false;
        }

        //写系统配置寄存器回应包
        public bool IsResponseToWSystemInfo()
        {
            if (FuncCode == 0x46 && StartAddr == 0x1200)
                return true;
            return false;
        }
        //读系统配置寄存器回应包
        public bool IsResponseToRSystemInfo()
        {
            if (FuncCode == 0x45 && StartAddr == 0x1200)
                return true;
            return false;
        }

        //写模块链接配置回应寄存器回应包
        public bool IsResponseToWModuleLinkInfos()
        {
            if (FuncCode == 0x46 && StartAddr == 0x1300)
                return true;
            return false;
        }

        //读模块链接配置个数寄存器回应包
        public bool IsResponseToRModuleLinkInfoCount()
        {
            // Same test as IsResponseToRModuleLinkInfos. Both return true for the same reply, so
            // the caller tells them apart by which request is pending.
            if (FuncCode == 0x45 && StartAddr == 0x1300)
                return true;
            return false;
        }

        //读模块链接信息回应包
        public bool IsResponseToRModuleLinkInfos()
        {
            if (FuncCode == 0x45 && StartAddr == 0x1300)
                return true;
            return false;
        }

        //设置模块SN信息回应包
        public bool IsResponseToWModuleSnInfos()
        {
            if (FuncCode == 0x46 && StartAddr == 0x1600)
                return true;
            return false;
        }
        //独立测试下载配置文件
        public bool IsResponseToWsyscheck()
        {
            if (FuncCode == 0x46 && StartAddr == 0x100C)
                return true;
            return false;
        }



        //读取模块SN信息个数回应包
        public bool IsResponseToRModuleSnInfoCount()
        {
            // Same test as IsResponseToRModuleSnInfos, so both match the same reply.
            if (FuncCode == 0x45 && StartAddr == 0x822A)
                return true;
            return false;
        }

        //读取模块SN信息回应包
        public bool IsResponseToRModuleSnInfos()
        {
            if (FuncCode == 0x45 && StartAddr == 0x822A)
                return true;
            return false;
        }

        //独立测试读取配置回应包
        public bool IsResponseToRsyscheck()
        {
            if (FuncCode == 0x45 && StartAddr == 0x100C)
                return true;
            return false;
        }

        //写入等效点配置回应寄存器回应包
        public bool IsResponseToWEquivalentNodePairs()
        {
            if (FuncCode == 0x46 && StartAddr == 0x1a00)
                return true;
            return false;
        }

        //读取等效点个数寄存器回应包
        public bool IsResponseToREquivalentNodePairsCount()
        {
            // Same test as IsResponseToREquivalentNodePairs, so both match the same reply.
            if (FuncCode == 0x45 && StartAddr == 0x1a00)
                return true;
            return false;
        }

        //读取等效点信息回应包
        public bool IsResponseToREquivalentNodePairs()
        {
            if (FuncCode == 0x45 && StartAddr == 0x1a00)
                return true;
            return false;
        }


        //写元件文卷头和元件文卷回应包
        public bool IsResponseToWElementLibraryHeader(CpuElementLiabraryHeader cpuElementLiabraryHeader)//在进入函数之前一定要确保是一个有效用的文件头
        {
            if (FuncCode == 0x46 && StartAddr == cpuElementLiabraryHeader.ModbusAddr)
                return true;
            return false;
        }

        //读元件文卷头和元件文卷回应包
        public bool IsResponseToRElementLibraryHeader(CpuElementLiabraryHeader cpuElementLiabraryHeader)//在进入函数之前一定要确保是一个有效的文件夹
        {
            if (FuncCode == 0x45 && StartAddr == cpuElementLiabraryHeader.ModbusAddr)
                return true;
            return false;
        }

        //写入元件文件块回应包
        public bool IsResponseToWElementLibraryElement(CpuElement cpuElement)
        {
            if (FuncCode == 0x46 && StartAddr == cpuElement.ModbusAddr)
                return true;
            return false;
        }

        //读取元件文件块回应包
        public bool IsResponseToRElementLibraryElement(CpuElement cpuElement)
        {
            if (FuncCode == 0x45 && StartAddr == cpuElement.ModbusAddr)
                return true;
            return false;
        }

        //写入元件文件库回应包
        public bool IsResponseToWElementLibrary(CpuElementLiabrary elementLib, int index)
        {
            if (FuncCode == 0x46 && StartAddr == elementLib.GetWElementModbusAddrAt(index))
                return true;
            return false;
        }
        //读取元件文件库回应包
        public bool IsResponseToRElementLibrary(CpuElementLiabrary elementLib, int index)
        {
            if (FuncCode == 0x45 && StartAddr == elementLib.GetRElementModbusAddrAt(index))
                return true;
            return false;
        }


        //写函数文卷头和函数文卷回应包
        public bool IsResponseToWFuncLibraryHeader(CpuFuncLiabraryHeader cpuFuncLiabraryHeader)//在进入函数之前一定要确保是一个有效用的文件头
        {
            if (FuncCode == 0x46 && StartAddr == cpuFuncLiabraryHeader.ModbusAddr)
                return true;
            return false;
        }


        //读函数文卷头和函数文卷回应包
        public bool IsResponseToRFuncLibraryHeader(CpuFuncLiabraryHeader cpuFuncLiabraryHeader)//在进入函数之前一定要确保是一个有效用的文件头
        {
            if (FuncCode == 0x45 && StartAddr == cpuFuncLiabraryHeader.ModbusAddr)
                return true;
            return false;
        }


        //写入函数文件块回应包
        public bool IsResponseToWFuncLibraryFuncBlock(CpuFuncBlock cpuFuncBlock)
        {
            if (FuncCode == 0x46 && StartAddr == cpuFuncBlock.ModbusAddr)
                return true;
            return false;

        }
        //读取函数文件块回应包
        public bool IsResponseToRFuncLibraryFuncBlock(CpuFuncBlock cpuFuncBlock)
        {
            if (FuncCode == 0x45 && StartAddr == cpuFuncBlock.ModbusAddr)
                return true;
            return false;
        }
        //写入函数文件库回应包
        public bool IsResponseToWFuncLibrary(CpuFuncLiabrary funcLib, int index)
        {
            if (FuncCode == 0x46 && StartAddr == funcLib.GetWFuncModbusAddrAt(index))
                return true;
            return false;
        }
        //读取函数文件库回应包
        public bool IsResponseToRFuncLibrary(CpuFuncLiabrary funcLib, int index)
        {
            if (FuncCode == 0x45 && StartAddr == funcLib.GetRFuncModbusAddrAt(index))
                return true;
            return false;
        }

        //读取系统信息
        public bool IsResponseToRSystemInfo_query()
        {
            if (FuncCode == 0x45 && StartAddr == 0x7000)
                return true;
            return false;
        }

        //给link明探写/读联结测试信号
        public bool IsResponseToWLinkCheckModeFlag()
        {
            if (FuncCode == 0x46 && StartAddr == 0x100B)
                return true;
            return false;
        }

        public bool IsResponseToRLinkCheckModeFlag()
        {
            if (FuncCode == 0x45 && StartAddr == 0x100B)
                return true;
            return false;
        }

        //读取模块的个数
        public bool IsResponseToRModuleLinkInfoCount_query()
        {
            if (FuncCode == 0x45 && StartAddr == 0x7028)
                return true;
            return false;
        }

        //读取模块的与链接的信息
        public bool IsResponseToRModuleLinkInfos_query()
        {
            // Matches the same 0x7028 reply as the count query.
            return this.IsResponseToRModuleLinkInfoCount_query();
         
        }

        
        //用户管理，登录，注销，修改密码
        public bool IsResponseToWUserAuthorities(int startAddr)
        {
            if (FuncCode == 0x46 && StartAddr == startAddr)
                return true;
            return false;
        }

        //用户管理，登录，注销，修改密码
        public bool IsResponseToRUserAuthorities(int nOprtnType)
        {
            // Only operation types 7, 8 and 9 can match; any other value returns false.
            if (FuncCode == 0x45)
            {
                if (nOprtnType == 7 && StartAddr == 0x7800)
                {
                    return true;
                }
                else if (nOprtnType == 8 && StartAddr == 0x7954)
                {
                    return true;
                }
                else if (nOprtnType == 9 && StartAddr == 0x7956)
                {
                    return true;
                }
            }
            return false;
        }

        #region 下载和在线操作

        //读取分段状态
        public bool IsResponseToRSegmentState(int startAddr)
        {

            if (FuncCode == 0x03 && StartAddr == startAddr)
                return true;
            return false;

        }

        //读取分段错误状态
        public bool IsResponseToRSegmentError(int startAddr)
        {

            // Same test as IsResponseToRSegmentState, so both match the same reply.
            if (FuncCode == 0x03 && StartAddr == startAddr)
                return true;
            return false;

        }

        //参数写下载
        public bool IsResponseToRInterfaceParasConfig(int startModbusAddr)
        {
            if (FuncCode == 0x45 && StartAddr == startModbusAddr)
                return true;
            return false;
        }
        //参数下载
        public bool IsResponseToWInterfaceParasConfig(int startAddr)
        {
            if (FuncCode == 0x46 && StartAddr == startAddr)
                return true;
            return false;
        }
        #endregion

        //下载结束之后，读取错误日志数量
        public bool IsResponseToRErrorLog()
        {
            if (FuncCode == 0x50 && StartAddr == 0x0001)
                return true;
            return false;
        }

        public bool IsResponseToRErrorLogData(int addr)
        {
            if (FuncCode == 0x50 && StartAddr == addr)
                return true;
            return false;
        }

        //联网，联网时先尝试下载，下载成功之后在联网
        public bool IsResponseToWModuleOtherAttris()
        {
            if (FuncCode == 0x46 && StartAddr == 0xB100)
                return true;
            return false;
        }
        public bool IsResponseToRModuleOtherAttris()
        {
            if (FuncCode == 0x45 && StartAddr == 0xB100)
                return true;
            return false;
        }

        public bool IsResponseToWNetworkPars()
        {
            if (FuncCode == 0x46 && StartAddr == 0x1100)
                return true;
            return false;
        }
        public bool IsResponseToRNetworkPars()
        {
            if (FuncCode == 0x45 && StartAddr == 0x1100)
                return true;
            return false;
        }

        #region 功能系统

        //读取ioValue段
        public bool IsResponseToRIOValueSegment(int startAddr)
        {

            if (FuncCode == 0x51 && StartAddr == startAddr)
                return true;
            return false;

        }

        //读取FunBlock的Io连接信息
        public bool IsResponseToRFBInfo(int startAddr)
        {

            if (FuncCode == 0x51 && StartAddr == startAddr)
                return true;
            return false;

        }
        #endregion

        //在线操作
        //写入AppRunFlag回应包
        public bool IsResponseToWAPPRunFlag()
        {
            if (FuncCode == 0x52 && StartAddr == 0x130)
                return true;
            return false;
        }

        //读取操作AppRunFlag
        public bool IsResponseToRAPPRunFlag()
        {
            if (FuncCode == 0x51 && StartAddr == 0x130)
                return true;
            return false;
        }

        //写入使能在线下装标志
        public bool IsResponseToWEnableOnlineDataLoadFlag()
        {
            if (FuncCode == 0x52 && StartAddr == 0x200)
                return true;
            return false;
        }

        //读取使能在线下装标志
        public bool IsResponseToREnableOnlineDataLoadFlag()
        {
            if (FuncCode == 0x51 && StartAddr == 0x200)
                return true;
            return false;
        }

        //写入强制模式标志寄存器
        public bool IsResponseToWForcedSimModeFlag()
        {
            if (FuncCode == 0x52 && StartAddr == 0x100)
                return true;
            return false;
        }

        //读取强制模式标志寄存器
        public bool IsResponseToRForcedSimModeFlag()
        {
            if (FuncCode == 0x51 && StartAddr == 0x100)
                return true;
            return false;
        }


        //写入强制数据
        public bool IsResponseToWForcedInputs()
        {
            if (FuncCode == 0x52 && StartAddr == 0x2000)
                return true;
            return false;
        }

        //读取强制数据
        public bool IsResponseToRForcedInputs()
        {
            if (FuncCode == 0x51 && StartAddr == 0x2000)
                return true;
            return false;
        }

        /// <summary>
        /// 写高电平有效，特殊的API
        /// </summary>
        /// <returns></returns>
        public bool IsResponseToWConfigValidity5152()
        {
            if (FuncCode == 0x52 && StartAddr == 0x125)
                return true;
            return false;
        }

        /// <summary>
        /// 查看5152卡件是高电平还是低电平有效
        /// </summary>
        /// <returns></returns>
        public bool IsResponseToRConfigValidity5152()
        {
            if (FuncCode == 0x51 && StartAddr == 0x125)
                return true;
            return false;
        }


        /// <summary>
        /// 设置电子负载的模式16个字节
        /// 4bit对应一个电子负载
        /// 0x0000表示不工作，0x0001设置为通路模式，0x0003设置为开路模式
        /// </summary>
        /// <param name="addr">0x128 0x129 0x130 0x131，每个寄存器设置四位</param>
        /// <returns></returns>
        public bool IsResponseToWGeneralPurposeOneByte5152(int addr)
        {
            if (FuncCode == 0x52 && StartAddr == addr)
                return true;
            return false;
        }
        /// <summary>
        /// 查看电子负载的工作状态，16个字节
        /// 0x0000通路模式忙，0x0008开路模式忙，0x0010通路模式就绪，0x0018开路模式就绪
        /// 0x0000：没有接电子负载
        /// </summary>
        /// <param name="addr">501A电子负载状态起始地址，</param>
        /// <returns></returns>
        public bool IsResponseToRGeneralPurposeOneByte5152(int addr)
        {
            if (FuncCode == 0x51 && StartAddr == addr)
                return true;
            return false;
        }


    }

}
