/*
 * Holds the state for reading a device's error logs and converts it to request frames and back.
 * The caller sets the address, start and count, one Generate method fills a TCP or serial frame
 * object, and the matching Parse method checks the reply frame's start address before storing its
 * data here. Initialize() must run before the three-argument Initialize: that overload allocates
 * new address and start buffers but writes Count into the count buffer, which only the
 * parameterless one creates. Because this is a struct, a copy shares the byte arrays and the list
 * with the original but not the scalar fields. A Parse call on a copy therefore still fills the
 * shared DataLog, but the group index, system state and error code it sets are lost.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarroLix
{
    /// <summary>
    /// 错误日志头结构体
    /// </summary>
    public struct ErrorLogHead
    {
        /// <summary>
        /// 站号(两个字节)
        /// </summary>
        private byte[] _modbusAddr;
        /// <summary>
        /// 组索引(当前读取组数索引）
        /// </summary>
        private byte _curGroupIndex;
        /// <summary>
        /// 是否是查看历史记录
        /// </summary>
        private bool _isQueryHistory;
        /// <summary>
        /// 数据头地址(10字节)
        /// </summary>
        private byte[] _dataHead;
        /// <summary>
        /// 数据日志起始索引(两个字节)
        /// </summary>
        private byte[] _logStart;
        /// <summary>
        /// 日志数据条数(两个字节）
        /// </summary>
        private byte[] _logCount;
        /// <summary>
        /// 当前开始
        /// </summary>
        private int _curStart;
        /// <summary>
        /// 当前日志组
        /// </summary>
        private byte _curGroupIndex_use;
        /// <summary>
        /// 当前日志状态
        /// </summary>
        private byte _curSysState;
        /// <summary>
        /// 当前错误代码
        /// </summary>
        private int _curErrorCode;
        /// <summary>
        /// 当前机型
        /// </summary>
        private int _curErrorModel;
        /// <summary>
        /// 错误日志组数据
        /// </summary>
        private List<byte[]> _errorLogGroupData;
        /// <summary>
        /// 错误日志数据
        /// </summary>
        private byte[] _dataLog;

        /// <summary>
        /// Modbus地址
        /// </summary>
        public int ModbusAddr
        {
            get
            {
                // The two address bytes are read big-endian, so {0x01, 0x02} gives 258. This
                // throws NullReferenceException until one of the Initialize overloads has
                // allocated the array.
                return (int)(_modbusAddr[0] << 8) + (int)(_modbusAddr[1]);
            }

            set
            {
                // Only the low 16 bits are kept. For example, 70000 (0x11170) stores 0x11 and
                // 0x70, and the getter then reads back 0x1170, which is 4464.
                _modbusAddr[0] = (byte)(value >> 8);
                _modbusAddr[1] = (byte)(value);
            }
        }

        /// <summary>
        /// 错误代码
        /// </summary>
        public int CurErrorCode
        {
            get
            {
                return _curErrorCode;
            }

            set
            {
                _curErrorCode = value;
            }
        }
        /// <summary>
        /// 当前机型
        /// </summary>
        public int CurErrorModel
        {
            get
            {
                return _curErrorModel;
            }

            set
            {
                _curErrorModel = value;
            }
        }

        /// <summary>
        /// 当前系统状态
        /// </summary>
        public byte CurSysState
        {
            get
            {
                return _curSysState;
            }

            set
            {
                _curSysState = value;
            }
        }
        /// <summary>
        /// 组索引（当前登陆组）
        /// </summary>
        public byte CurGroupIndex
        {
            get
            {
                return _curGroupIndex;
            }

            set
            {
                _curGroupIndex = value;
            }
        }
        /// <summary>
        /// 组索引(当前读取组数索引）
        /// </summary>
        public byte CurGroupIndex_Use
        {
            get
            {
                return _curGroupIndex_use;
            }

            set
            {
                _curGroupIndex_use = value;
            }
        }
        /// <summary>
        /// 是否是查看历史记录
        /// </summary>
        public bool IsQueryHistory
        {
            get
            {
                return _isQueryHistory;
            }

            set
            {
                _isQueryHistory = value;
            }
        }

        /// <summary>
        /// 数据头地址字节数
        /// </summary>
        public int ConfigBytesLenth
        {
            get
            {
                // This always returns 11, whatever is assigned, because the setter discards its
                // value. It matches the register count sent in the header read requests.
                return 11;
            }
            set
            {

            }
        }

        /// <summary>
        /// 数据头地址(10字节)
        /// </summary>
        public byte[] DataHead
        {
            get
            {
                return _dataHead;
            }

            set
            {
                _dataHead = value;
            }
        }

        /// <summary>
        /// 错误日志数据
        /// </summary>
        public byte[] DataLog
        {
            get
            {
                return _dataLog;
            }

            set
            {
                _dataLog = value;
            }
        }
        /// <summary>
        /// 错误日志组数据
        /// </summary>
        public List<byte[]> ErrorLogGroupData
        {
            get
            {
                return _errorLogGroupData;
            }

            set
            {
                _errorLogGroupData = value;
            }
        }
        /// <summary>
        /// 数据日志起始索引
        /// </summary>
        public int Start
        {
            get
            {
                // Start is stored big-endian in two bytes like ModbusAddr, and values above 65535
                // wrap the same way. The Parse methods multiply it by 135 to find where a reply
                // lands in DataLog.
                return (int)(_logStart[0] << 8) + (int)(_logStart[1]);
            }

            set
            {
                _logStart[0] = (byte)(value >> 8);
                _logStart[1] = (byte)(value);
            }
        }
        /// <summary>
        /// 日志数据条数
        /// </summary>
        public int Count
        {
            get
            {
                // Count is stored the same way. The read requests multiply it by 135 to get their
                // register count, and the Parse methods use the same product as the minimum reply
                // length and the number of bytes copied.
                return (int)(_logCount[0] << 8) + (int)(_logCount[1]);
            }

            set
            {
                _logCount[0] = (byte)(value >> 8);
                _logCount[1] = (byte)(value);
            }
        }

        /// <summary>
        /// 当前Start
        /// </summary>
        public int CurStart
        {
            get
            {
                // CurStart is a plain int kept apart from Start. CurStart goes out as
                // ErrorLogIndex in the log request, while Start only decides where the reply is
                // placed inside DataLog.
                return _curStart;
            }

            set
            {
                _curStart = value;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            //从站号 
            _modbusAddr = new byte[2];
            // The default address is 0x0001, which is 1. That is the same start address the Parse
            // methods treat as a reply carrying a group index.
            _modbusAddr[0] = 0x00;
            _modbusAddr[1] = 0x01;
            //组索引
            _curGroupIndex = 0;

            //动态分配内存
            //地址
            _logCount = new byte[(int)2];
            //起始
            _logStart = new byte[(int)2];

            // The log buffers are reallocated below, so calling this again discards any log data
            // already received.
            _isQueryHistory = false;

            //动态分配内存
            _dataHead = new byte[10];
            // 160 * 27 = 4320 bytes, which holds exactly 32 records of 135 bytes. A reply is
            // copied only when Start + Count is at most 32; otherwise Array.Copy throws
            // ArgumentException.
            _dataLog = new byte[160 * 27];
            //动态分配内存
            _errorLogGroupData = new List<byte[]>();

            _curStart = 0;
            //错误日志组
            _curGroupIndex_use = 0;

            _curSysState = 0;
            //错误代码
            _curErrorCode = 0;
            //当前机型
            _curErrorModel = 0;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="nGroupIndex">组索引</param>
        /// <param name="startindex">开始索引</param>
        /// <param name="countindex">统计索引</param>
        public void Initialize(int nGroupIndex, int startindex, int countindex)
        {
            //地址
            _modbusAddr = new byte[2];
            //从站号（站号＝组索引＋2）
            ModbusAddr = nGroupIndex + 2;
            //起始
            _logStart = new byte[2];
            // The address set just above is the group index plus 2, so nGroupIndex 3 gives address
            // 5, stored as 0x00, 0x05. Count is written into the existing count buffer, which this
            // overload does not allocate.
            Start = startindex;
            //统计个数
            Count = countindex;
        }

        /// <summary>
        /// 生成读错误日志头数据的Tcp帧
        /// </summary>
        /// <param name="jalratoTcpInfoFrame">JalratoTcpInfoFrame对象</param>
        public void GenerateRErrorLogHeadTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // The transaction id is advanced on every call. The header request always asks for 11
            // registers and one log at index 0, whatever Start, Count or CurStart hold.
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 2;
            jalratoTcpInfoFrame.FuncCode = 0x50;//读
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = 11;
            jalratoTcpInfoFrame.Lenth = 10;
            jalratoTcpInfoFrame.ErrorLogCount = 1;
            jalratoTcpInfoFrame.ErrorLogIndex = 0;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 生成读错误日志头数据的Serial帧
        /// </summary>
        /// <param name="jalratoSeInfoFrame">JalratoSerialPortInfoFrame对象</param>
        public void GenerateRErrorLogHeadSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // This sets the same unit, function code, address and counts as the TCP header
            // request, but leaves out the transaction id, protocol id and length.
            jalratoSeInfoFrame.UnitID = 2;
            jalratoSeInfoFrame.FuncCode = 0x50;//读
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = 11;
            jalratoSeInfoFrame.ErrorLogCount = 1;
            jalratoSeInfoFrame.ErrorLogIndex = 0;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 生成读操作Tcp帧
        /// </summary>
        /// <param name="jalratoTcpInfoFrame">JalratoTcpInfoFrame对象</param>
        public void GenerateRErrorLogTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 2;
            jalratoTcpInfoFrame.FuncCode = 0x50;//读
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            // The register count grows with Count, so Count 2 requests 270 registers.
            // ErrorLogIndex comes from CurStart, not from Start.
            jalratoTcpInfoFrame.RegisterNumber = Count * 135;
            jalratoTcpInfoFrame.Lenth = 10;
            jalratoTcpInfoFrame.ErrorLogCount = Count;
            jalratoTcpInfoFrame.ErrorLogIndex = CurStart;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 生成读操作Serial帧
        /// </summary>
        /// <param name="jalratoSeInfoFrame">JalratoSerialPortInfoFrame对象</param>
        public void GenerateRErrorLogSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 2;
            jalratoSeInfoFrame.FuncCode = 0x50;//读
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            // This mirrors the TCP log request, again without the transaction id, protocol id and
            // length.
            jalratoSeInfoFrame.RegisterNumber = Count * 135;
            jalratoSeInfoFrame.ErrorLogCount = Count;
            jalratoSeInfoFrame.ErrorLogIndex = CurStart;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 从Tcp帧中解析
        /// </summary>
        /// <param name="jalratoTcpInfoFrame">JalratoTcpInfoFrame对象</param>
        /// <returns>返回成功/失败</returns>
        public bool ParseErrorLogFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // A reply at start address 1 carries a group index in its first data byte. The TCP
            // path stores it only in CurGroupIndex_Use and leaves CurGroupIndex unchanged.
            if ((int)jalratoTcpInfoFrame.StartAddr == 1)
            {
                _curGroupIndex_use = jalratoTcpInfoFrame.Data[0];
                return true;
            }
            // A log reply is recognised by address CurGroupIndex + 2. This matches the address
            // that Initialize(int, int, int) sets when its nGroupIndex equals CurGroupIndex.
            if ((int)jalratoTcpInfoFrame.StartAddr == CurGroupIndex + 2)
            {
                // A reply shorter than Count * 135 bytes is rejected before anything is copied.
                // Bytes beyond that length are ignored.
                if (jalratoTcpInfoFrame.DataLenth < (Count * 135))
                {
                    return false;
                }
                // For example, Start 2 and Count 3 copy 405 bytes into DataLog offsets 270 to 674.
                System.Array.Copy(jalratoTcpInfoFrame.Data, 0, DataLog, Start * 135, (Count * 135));
                return true;
            }
            // Any other start address returns false without changing state, so the caller can
            // offer the frame to another parser.
            return false;
        }
        /// <summary>
        /// 解析系统状态
        /// </summary>
        /// <param name="jalratoTcpInfoFrame">tcpInfoFrame</param>
        /// <returns>true or false</returns>
        public bool ParseErrorSysStateFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            if ((int)jalratoTcpInfoFrame.StartAddr == 0x2190)
            {
                // Only the second data byte is kept as the system state; the first is ignored.
                _curSysState = jalratoTcpInfoFrame.Data[1];
                return true;
            }
            return false;
        }
        /// <summary>
        /// 解析错误代码
        /// </summary>
        /// <param name="jalratoTcpInfoFrame">tcpInfoFrame</param>
        /// <returns>true or false</returns>
        public bool ParseErrorCodeFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            if ((int)jalratoTcpInfoFrame.StartAddr == 0x251C)
            {
                // Both values are little-endian, unlike ModbusAddr. Data {0x34, 0x12, 0x02, 0x00}
                // gives error code 4660 and model 2.
                _curErrorCode = (int)(jalratoTcpInfoFrame.Data[1] << 8) + (int)(jalratoTcpInfoFrame.Data[0]);
                _curErrorModel = (int)(jalratoTcpInfoFrame.Data[3] << 8) + (int)(jalratoTcpInfoFrame.Data[2]);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 从串口帧中解析
        /// </summary>
        /// <param name="jalratoSeInfoFrame">JalratoSerialPortInfoFrame对象</param>
        /// <returns>返回成功/失败</returns>
        public bool ParseErrorLogFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            if (jalratoSeInfoFrame.StartAddr == 1)
            {
                // The serial path sets both group indexes. A later log reply is then matched
                // against CurGroupIndex + 2 using the group the device reported.
                _curGroupIndex = jalratoSeInfoFrame.Data[0];
                _curGroupIndex_use = jalratoSeInfoFrame.Data[0];
                return true;
            }

            if (jalratoSeInfoFrame.StartAddr == CurGroupIndex + 2)
            {
                if (jalratoSeInfoFrame.DataLenth < (Count * 135))
                {
                    return false;
                }
                // The length check and placement are the same as in the TCP path: Count * 135
                // bytes are copied to offset Start * 135.
                System.Array.Copy(jalratoSeInfoFrame.Data, 0, DataLog, Start * 135, Count * 135);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 解析系统状态
        /// </summary>
        /// <param name="jalratoSeInfoFrame">seInfoFrame</param>
        /// <returns>true or false</returns>
        public bool ParseErrorSysStateFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            if (jalratoSeInfoFrame.StartAddr == 0x2190)
            {
                // As in the TCP variant, the state comes from the second data byte at address
                // 0x2190.
                _curSysState = jalratoSeInfoFrame.Data[1];
                return true;
            }
            return false;
        }
        /// <summary>
        /// 解析错误代码
        /// </summary>
        /// <param name="jalratoSeInfoFrame">seInfoFrame</param>
        /// <returns>true or false</returns>
        public bool ParseErrorCodeFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            if (jalratoSeInfoFrame.StartAddr == 0x251C)
            {
                // The byte order is the same as in the TCP variant: the low byte comes first for
                // both the code and the model.
                _curErrorCode = (int)(jalratoSeInfoFrame.Data[1] << 8) + (int)(jalratoSeInfoFrame.Data[0]);
                _curErrorModel = (int)(jalratoSeInfoFrame.Data[3] << 8) + (int)(jalratoSeInfoFrame.Data[2]);
                return true;
            }
            return false;
        }
    }
}
