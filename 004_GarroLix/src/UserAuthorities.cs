/*
 * Builds and parses payloads for the operations named in EnumUserOperation, such as
 * LoginSConfigUser, ChngUsrPwd, AddNewUsr, PwdResetCounter or CurrUsertype. Initialize(nOperType)
 * is the entry point: the type chosen there sets the register address and which buffers exist.
 * ConfigBytesLenth, ToConfigBytes and both Parse methods branch on that same stored type. Callers
 * fill Account, UsrPassword or CommandValue, then call a Generate method, which writes the header
 * fields and payload into the given TCP or serial frame and calls GenerateOutputByteStream last.
 * Reset zeroes and drops every array, after which Initialize has to run again.
 */
using System;
using System.Text;

namespace GarroLix
{
    public struct UserAuthorities
    {
        /// <summary>
        /// modbus通信地址
        /// </summary>
        private byte[] modbusAddr;

        /// <summary>
        /// Count of meaningful bytes in _account, written just before the 20 account bytes in a
        /// payload.
        /// </summary>
        private byte _accountLen;
        /// <summary>
        /// A 20-byte buffer when allocated; LoginSRmtUser keeps it null.
        /// </summary>
        private byte[] _account;

        /// <summary>
        /// Count of meaningful bytes in _pwd, written just before the 20 password bytes.
        /// </summary>
        private byte _pwdLen;
        /// <summary>
        /// A 20-byte buffer like _account, also null for LoginSRmtUser.
        /// </summary>
        private byte[] _pwd;

        /// <summary>
        /// Four bytes, most significant first, forming the whole LoginSRmtUser payload.
        /// </summary>
        private byte[] _command;
        
        /// <summary>
        /// An EnumUserOperation value; the address, payload length, payload layout and parse branch
        /// are all chosen from it.
        /// </summary>
        private int _operationType;

        /// <summary>
        /// Leading payload byte for the three password-change operations, taken from
        /// GetOperationTypeInProtocol; 0 otherwise.
        /// </summary>
        private int _oprtnTypeInProtocol;
        
        /// <summary>
        /// Two bytes, low byte first, filled by a PwdResetCounter reply.
        /// </summary>
        private byte[] _counterPwdReset;

        //当前用户的权限
        private byte _currUsrType;

        /// <summary>
        /// Copies the account and password only when their buffers exist. A copy made
        /// from a LoginSRmtUser instance therefore keeps null arrays. The reset counter starts as a
        /// fresh zero array and the user type as 0, and neither is copied from the source.
        /// </summary>
        public UserAuthorities(UserAuthorities usrAuth)
        {
            // Array.Copy reads the source's address array, so the source must have been
            // initialized and not reset.
            modbusAddr = new byte[2];
            Array.Copy(usrAuth.modbusAddr, modbusAddr, 2);
            _accountLen = usrAuth._accountLen;
            _account = null;
            if (usrAuth._account != null)
            {
                _account = new byte[usrAuth._account.Length];
                Array.Copy(usrAuth._account, _account, _account.Length);
            }
            _pwdLen = usrAuth._pwdLen;
            _pwd = null;
            if (usrAuth._pwd != null)
            {
                _pwd = new byte[usrAuth._pwd.Length];
                Array.Copy(usrAuth._pwd, _pwd, _pwd.Length);
            }
            _command = null;
            if (usrAuth._command != null)
            {
                _command = new byte[usrAuth._command.Length];
                Array.Copy(usrAuth._command, _command, _command.Length);
            }
            
            _operationType = usrAuth._operationType;
            _oprtnTypeInProtocol = usrAuth._oprtnTypeInProtocol;

            _counterPwdReset = new byte[2];
            _currUsrType = 0;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="nOperType">用户操作类型</param>
        public void Initialize(int nOperType)
        {
            // The type is stored even for None, but None returns before the address or any buffer
            // is touched, so the earlier state stays in place.
            _operationType = nOperType;
            if (nOperType == (int)EnumUserOperation.None)
            {
                return;
            }

            //协议中的操作标记
            _oprtnTypeInProtocol = 0;

            // A new address array is made on every call; a type that matches none of the branches
            // leaves it at 0x0000.
            modbusAddr = new byte[2];
            if (_operationType == (int)EnumUserOperation.LoginSConfigUser)
            {
                // 0x78, 0x7E give 0x787E; every branch follows this high-then-low pattern, for
                // example 0x79, 0x29 giving 0x7929 for password changes.
                modbusAddr[0] = 0x78;
                modbusAddr[1] = 0x7e;
                _accountLen = 0;
                _account = new byte[20];
                _pwdLen = 0;
                _pwd = new byte[20];
                _command = new byte[4];
            }
            else if (_operationType == (int)EnumUserOperation.LoginSRmtUser)
            {
                // This login sends only the four command bytes, so the account and password
                // buffers are dropped.
                modbusAddr[0] = 0x78;
                modbusAddr[1] = 0xa7;
                _accountLen = 0;
                _account = null;
                _pwdLen = 0;
                _pwd = null;
                _command = new byte[4];
            }
            else if (_operationType == (int)EnumUserOperation.LogoutUser)
            {
                modbusAddr[0] = 0x78;
                modbusAddr[1] = 0xab;
                _accountLen = 0;
                _account = new byte[20];
                _pwdLen = 0;
                _pwd = new byte[20];
                _command = new byte[4];
            }
            else if (_operationType == (int)EnumUserOperation.ChngUsrPwd
                    || _operationType == (int)EnumUserOperation.ChngRmtPwd
                    || _operationType == (int)EnumUserOperation.ChngSptPwd)
            {
                modbusAddr[0] = 0x79;
                modbusAddr[1] = 0x29;
                _accountLen = 0;
                _account = new byte[20];
                _pwdLen = 0;
                _pwd = new byte[20];
                _command = new byte[4];
                // Only here is the protocol operation byte set; every other branch leaves the 0
                // assigned above.
                _oprtnTypeInProtocol = GetOperationTypeInProtocol(_operationType);
            }
            else if (_operationType == (int)EnumUserOperation.AddNewUsr)
            {
                modbusAddr[0] = 0x78;
                modbusAddr[1] = 0x00;
                _accountLen = 0;
                _account = new byte[20];
                _pwdLen = 0;
                _pwd = new byte[20];
                _command = new byte[4];
            }
            else if (_operationType == (int)EnumUserOperation.PwdResetCounter)
            {
                // This branch and the CurrUsertype branch allocate no account, password or command
                // buffer, so those fields keep whatever they held before.
                modbusAddr[0] = 0x79;
                modbusAddr[1] = 0x54;
                _counterPwdReset = new byte[2];
            }
            else if (_operationType == (int)EnumUserOperation.CurrUsertype)
            {
                modbusAddr[0] = 0x79;
                modbusAddr[1] = 0x56;
                // Only the stored type byte is cleared; no buffer is allocated for this operation.
                _currUsrType = 0;
            }
        }

        /// <summary>
        /// 获取协议内的操作类型
        /// </summary>
        /// <param name="nOper">用户操作类型</param>
        /// <returns>协议内用户操作类型</returns>
        public int GetOperationTypeInProtocol(int nOper)
        {
            // Maps the three password-change operations to their protocol codes; any other input,
            // including None, yields 0.
            if (nOper == (int)EnumUserOperation.ChngSptPwd)
            {
                return (int)EnumUserOperation_s.SptPwd;
            }
            else if (nOper == (int)EnumUserOperation.ChngUsrPwd)
            {
                return (int)EnumUserOperation_s.NormalPwd;
            }
            else if (nOper == (int)EnumUserOperation.ChngRmtPwd)
            {
                return (int)EnumUserOperation_s.RmtPwd;
            }

            return 0;
        }

        public void Reset()
        {
            _operationType = (int)EnumUserOperation.None;
            _oprtnTypeInProtocol = 0;
            // Each array is zeroed before its field is set to null, so a struct copy made by plain
            // assignment, which shares these arrays, also sees zeros.
            if (modbusAddr != null)
            {
                Array.Clear(modbusAddr, 0, modbusAddr.Length);
                // With modbusAddr null, ModbusAddr and every Generate method throw until
                // Initialize runs with a type other than None.
                modbusAddr = null;
            }
            if (_account != null)
            {
                Array.Clear(_account, 0, _account.Length);
                _account = null;
            }
            if (_pwd != null)
            {
                Array.Clear(_pwd, 0, _pwd.Length);
                _pwd = null;
            }
            if (_command != null)
            {
                Array.Clear(_command, 0, _command.Length);
                _command = null;
            }
            if (_counterPwdReset != null)
            {
                Array.Clear(_counterPwdReset, 0, _counterPwdReset.Length);
                _counterPwdReset = null;
            }
            _accountLen = 0;
            _pwdLen = 0;
            _currUsrType = 0;
        }

        /// <summary>
        /// modbus通信地址
        /// </summary>
        public int ModbusAddr
        {
            // High byte first: 0x79, 0x56 give 0x7956. The setter keeps only the low 16 bits.
            get { return modbusAddr[0] << 8 | modbusAddr[1]; }
            set
            {
                modbusAddr[0] = (byte)(value >> 8);
                modbusAddr[1] = (byte)value;
            }
        }

        public int AccountLen
        {
            get { return _accountLen; }
            // The cast keeps the low 8 bits, so 300 becomes 44.
            set { _accountLen = (byte)value; }
        }

        public string Account
        {
            get
            {
                StringBuilder strAccount = new StringBuilder();

                // Each stored byte becomes the char with that code, 0 to 255. _accountLen must not
                // exceed the buffer length, because the loop indexes the buffer directly, and a
                // null buffer throws unless the length is 0.
                for (int i = 0; i < _accountLen; i++)
                {
                    strAccount.Append((char)_account[i]);
                }

                return strAccount.ToString();
            }
            set
            {
                // Allocating on demand lets the setter work after LoginSRmtUser or Reset left the
                // buffer null.
                if (_account == null)
                {
                    _account = new byte[20];
                }
                // A null value throws here, after any allocation but before the old bytes are
                // cleared.
                byte[] accountBytes = StringToBytes(value);
                Array.Clear(_account, 0, 20);
                // At most 20 bytes are stored, and the length byte records the stored length.
                // A 25-character value stores 20 bytes with length 20.
                Array.Copy(accountBytes, _account, accountBytes.Length > 20 ? 20 : accountBytes.Length);
                _accountLen = (byte)(accountBytes.Length > 20 ? 20 : accountBytes.Length);
            }
        }

        public int PasswordLen
        {
            get { return _pwdLen; }
            set { _pwdLen = (byte)value; }
        }

        public string UsrPassword
        {
            get
            {
                StringBuilder usrPassword = new StringBuilder();

                // Same rules as Account: one char per stored byte, limited by _pwdLen.
                for (int i = 0; i < _pwdLen; i++)
                {
                    usrPassword.Append((char)_pwd[i]);
                }

                return usrPassword.ToString();
            }
            set
            {
                // Allocated on demand, as for the account buffer.
                if (_pwd == null)
                {
                    _pwd = new byte[20];
                }
                Array.Clear(_pwd, 0, 20);
                byte[] pwdBytes = null;

                // The same rule applies to the password: the stored bytes are capped at 20, and
                // the length byte keeps the stored length.
                pwdBytes = StringToBytes(value);
                _pwdLen = (byte)(pwdBytes.Length > 20 ? 20 : pwdBytes.Length);
                Array.Copy(pwdBytes, _pwd, pwdBytes.Length > 20 ? 20 : pwdBytes.Length);
            }
        }

        public uint CommandValue
        {
            // Most significant byte first, the opposite of CounterPwdReset: bytes 0x01, 0x02,
            // 0x03, 0x04 read as 0x01020304. Throws when no command buffer exists, as after Reset.
            get { return _command[3] | (uint)(_command[2] << 8) | (uint)(_command[1] << 16) | (uint)(_command[0] << 24); }
            set
            {
                _command[0] = (byte)(value >> 24);
                _command[1] = (byte)(value >> 16);
                _command[2] = (byte)(value >> 8);
                _command[3] = (byte)value;
            }
        }

        public int OperationType
        {
            get { return _operationType; }
            // Setting the type here does not rerun Initialize, so the address and buffers stay
            // those of the old type while ConfigBytesLenth, ToConfigBytes and the Parse methods
            // follow the new one.
            set { _operationType = value; }
        }
        public int CounterPwdReset
        {
            // Low byte first: stored 0x34, 0x12 read as 0x1234.
            get { return _counterPwdReset[0] + (_counterPwdReset[1] << 8); }
            set
            {
                _counterPwdReset[0] = (byte)value;
                _counterPwdReset[1] = (byte)(value >> 8);
            }
        }

        //当前用户的权限
        public int CurrUserType
        {
            get { return _currUsrType; }
            // The cast keeps only the low 8 bits.
            set { _currUsrType = (byte)value; }
        }

        /// <summary>
        /// 配置字节数
        /// </summary>
        public int ConfigBytesLenth
        {
            get
            {
                // 42 is one length byte, 20 account bytes, one length byte and 20 password bytes.
                if (_operationType == (int)EnumUserOperation.LoginSConfigUser)
                {
                    return 42;
                }
                else if (_operationType == (int)EnumUserOperation.LoginSRmtUser)
                {
                    return 4;
                }
                else if (_operationType == (int)EnumUserOperation.LogoutUser)
                {
                    return 42;
                }
                else if (_operationType == (int)EnumUserOperation.ChngUsrPwd
                        || _operationType == (int)EnumUserOperation.ChngRmtPwd
                        || _operationType == (int)EnumUserOperation.ChngSptPwd)
                {
                    // The password-change payload adds the leading operation byte to the same 42,
                    // giving 43.
                    return 43;
                }
                else if (_operationType == (int)EnumUserOperation.AddNewUsr)
                {
                    return 42;
                }
                else if (_operationType == (int)EnumUserOperation.PwdResetCounter)
                {
                    // The counter's two bytes, and for CurrUsertype below the single type byte;
                    // these sizes are also the register counts in read requests.
                    return 2;
                }
                else if (_operationType == (int)EnumUserOperation.CurrUsertype)
                {
                    return 1;
                }

                return 0;    //无效操作
            }
        }

        // 用于写配置命令组建字节数组
        public byte[] ToConfigBytes()
        {
            // The size comes from ConfigBytesLenth. AddNewUsr, PwdResetCounter and CurrUsertype
            // match no branch below, so for them the array comes back all zeros at that size; an
            // unrecognized type yields an empty array.
            byte[] bytes = new byte[ConfigBytesLenth];
            int nIndex = 0;

            if (_operationType == (int)EnumUserOperation.LoginSConfigUser
                || _operationType == (int)EnumUserOperation.LogoutUser)
            {
                // Login and logout layout: [0] account length, [1..20] account, [21] password
                // length, [22..41] password. The whole 20-byte buffers are copied, so for account
                // "abc" [0] is 3, [1..3] hold the characters and [4..20] stay 0.
                bytes[nIndex] = _accountLen;
                ++nIndex;
                Array.Copy(_account, 0, bytes, nIndex, _account.Length);
                nIndex += _account.Length;

                bytes[nIndex] = _pwdLen;
                ++nIndex;
                Array.Copy(_pwd, 0, bytes, nIndex, _pwd.Length);
                nIndex += _pwd.Length;
            }
            else if (_operationType == (int)EnumUserOperation.LoginSRmtUser)
            {
                // The command bytes go out in their stored most-significant-first order.
                Array.Copy(_command, 0, bytes, nIndex, _command.Length);
                nIndex += _command.Length;
            }
            else if (_operationType == (int)EnumUserOperation.ChngUsrPwd
                     || _operationType == (int)EnumUserOperation.ChngRmtPwd
                     || _operationType == (int)EnumUserOperation.ChngSptPwd)
            {
                // Same layout shifted by one: [0] operation byte, [1] account length, [2..21]
                // account, [22] password length, [23..42] password.
                bytes[nIndex] = (byte)_oprtnTypeInProtocol;
                ++nIndex;
                bytes[nIndex] = _accountLen;
                ++nIndex;
                Array.Copy(_account, 0, bytes, nIndex, _account.Length);
                nIndex += _account.Length;

                bytes[nIndex] = _pwdLen;
                ++nIndex;
                Array.Copy(_pwd, 0, bytes, nIndex, _pwd.Length);
                nIndex += _pwd.Length;
            }
            return bytes;
        }

        /// <summary>
        /// 产生写以太网数据帧，设置权限相关的数据
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // ConfigBytesLenth is read several times and follows the current type, which therefore
            // must stay the one Initialize ran with; for LoginSConfigUser the register count is 42
            // and the length 6 + 42 = 48.
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = (int)EnumProtocolID.ProtocolCode;
            jalratoTcpInfoFrame.UnitID = (int)EnumDeviceID.DevAddr;

            jalratoTcpInfoFrame.FuncCode = (int)EnumModbusFunctionCode.WriteRegister;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            jalratoTcpInfoFrame.Lenth = 6 + ConfigBytesLenth;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        /// <summary>
        /// 产生写串口数据帧，设置权限相关的数据
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = (int)EnumDeviceID.DevAddr;
            jalratoSeInfoFrame.FuncCode = (int)EnumModbusFunctionCode.WriteRegister;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoSeInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);

            // The serial frame's data length is set to the same payload size before the stream is
            // built.
            jalratoSeInfoFrame.DataLenth = ConfigBytesLenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }
        /// <summary>
        /// 产生读以太网数据帧
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = (int)EnumProtocolID.ProtocolCode;
            jalratoTcpInfoFrame.UnitID = (int)EnumDeviceID.DevAddr;

            jalratoTcpInfoFrame.FuncCode = (int)EnumModbusFunctionCode.ReadRegister;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            // A read carries no payload, so the length is the fixed 6, while the register count
            // still follows the type, for example 2 for PwdResetCounter.
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 产生读串口数据帧
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = (int)EnumDeviceID.DevAddr;
            jalratoSeInfoFrame.FuncCode = (int)EnumModbusFunctionCode.ReadRegister;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenth;
            // Only header fields are set; nothing is attached for a serial read.
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 解析以太网数据帧
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        /// <returns></returns>
        public bool ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            bool bRet = false;
            int nIndex = 0;
            // Only AddNewUsr, PwdResetCounter and CurrUsertype replies are parsed; any other type
            // returns false and changes nothing.
            if (_operationType == (int)EnumUserOperation.AddNewUsr)
            {
                // Fields are read in order while each still fits within DataLenth. With 21 data
                // bytes the account length and account are replaced, the password fields keep
                // their old values, and the method returns false.
                if (nIndex + 1 <= jalratoTcpInfoFrame.DataLenth)
                {
                    _accountLen = jalratoTcpInfoFrame.Data[nIndex];
                    nIndex += 1;
                }
                if (nIndex + 20 <= jalratoTcpInfoFrame.DataLenth)
                {
                    // The full 20 bytes are copied into the buffer Initialize(AddNewUsr)
                    // allocated, whatever the length byte just read says.
                    Array.Copy(jalratoTcpInfoFrame.Data, nIndex, _account, 0, 20);
                    nIndex += 20;
                }
                if (nIndex + 1 <= jalratoTcpInfoFrame.DataLenth)
                {
                    _pwdLen = jalratoTcpInfoFrame.Data[nIndex];
                    nIndex += 1;
                }
                if (nIndex + 20 <= jalratoTcpInfoFrame.DataLenth)
                {
                    Array.Copy(jalratoTcpInfoFrame.Data, nIndex, _pwd, 0, 20);
                    nIndex += 20;
                    // True only once all 42 bytes were present.
                    bRet = true;
                }
            }
            else if (_operationType == (int)EnumUserOperation.PwdResetCounter)
            {
                if (nIndex + 2 <= jalratoTcpInfoFrame.DataLenth)
                {
                    // The two bytes are kept in arrival order and read back low byte first by
                    // CounterPwdReset; the counter buffer must exist.
                    Array.Copy(jalratoTcpInfoFrame.Data, nIndex, _counterPwdReset, 0, 2);
                    nIndex += 2;
                    bRet = true;
                }
            }
            else if (_operationType == (int)EnumUserOperation.CurrUsertype)
            {
                if (nIndex + 1 <= jalratoTcpInfoFrame.DataLenth)
                {
                    // A single byte becomes the current user type.
                    _currUsrType = jalratoTcpInfoFrame.Data[nIndex];
                    nIndex += 1;
                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// 解析串口数据帧
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        /// <returns></returns>
        public bool ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            bool bRet = false;
            int nIndex = 0;

            // Same branches, field order, bounds checks and result rules as ParseFromTcpInfoFrame,
            // reading from the serial frame instead.
            if (_operationType == (int)EnumUserOperation.AddNewUsr)
            {
                if (nIndex + 1 <= jalratoSeInfoFrame.DataLenth)
                {
                    _accountLen = jalratoSeInfoFrame.Data[nIndex];
                    nIndex += 1;
                }
                if (nIndex + 20 <= jalratoSeInfoFrame.DataLenth)
                {
                    Array.Copy(jalratoSeInfoFrame.Data, nIndex, _account, 0, 20);
                    nIndex += 20;
                }
                if (nIndex + 1 <= jalratoSeInfoFrame.DataLenth)
                {
                    _pwdLen = jalratoSeInfoFrame.Data[nIndex];
                    nIndex += 1;
                }
                if (nIndex + 20 <= jalratoSeInfoFrame.DataLenth)
                {
                    Array.Copy(jalratoSeInfoFrame.Data, nIndex, _pwd, 0, 20);
                    nIndex += 20;
                    bRet = true;
                }
            }
            else if (_operationType == (int)EnumUserOperation.PwdResetCounter)
            {
                if (nIndex + 2 <= jalratoSeInfoFrame.DataLenth)
                {
                    Array.Copy(jalratoSeInfoFrame.Data, nIndex, _counterPwdReset, 0, 2);
                    nIndex += 2;
                    bRet = true;
                }
            }
            else if (_operationType == (int)EnumUserOperation.CurrUsertype)
            {
                if (nIndex + 1 <= jalratoSeInfoFrame.DataLenth)
                {
                    _currUsrType = jalratoSeInfoFrame.Data[nIndex];
                    nIndex += 1;
                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Converts one byte per char, keeping each char's low 8 bits: 'A' (U+0041) gives 0x41 and
        /// so does U+0141. An empty string yields an empty array and a null one throws.
        /// </summary>
        public static byte[] StringToBytes(string content)
        {
            byte[] bytes = new byte[content.Length];
            for (int i = 0; i < bytes.Length; ++i)
            {
                bytes[i] = (byte)content[i];
            }

            return bytes;
        }
    }
}
