/*
 * Holds one block of node pairs as raw bytes: a two-byte register address stored high byte first,
 * a two-byte pair count stored low byte first, and a list of four-byte pairs in which each node is
 * two bytes, low byte first. Pairs can be added, removed and looked up either as raw bytes or as
 * two ints, and the block serializes to the count followed by every pair. The Generate methods
 * fill a caller-supplied TCP or serial frame object and then ask it to build its output stream,
 * while the Parse methods copy a reply frame's data back into the struct. Reading takes two round
 * trips: a count request, whose reply ParseCount… uses to size the list with zeroed pairs, then a
 * pairs request, whose reply ParseFrom… copies into those pairs. Because this struct holds arrays
 * and a list, plain assignment copies only the references, so edits through either copy show in
 * both; the copy constructor is what gives independent storage.
 */
using System;
using System.Collections.Generic;

namespace GarroLix
{
    /// <summary>
    /// 平衡节点信息表示类
    /// </summary>
    [Serializable]
    public struct EquivalentNodePairs 
    {
        // 2字节，平衡节点的地址
        private byte[] modbusAddr;

        // 2字节，平衡节点的数量
        private byte[] count;

        // 4字节数组列表，每个元素表示一个平衡节点对
        private List<byte[]> nodePairs;

        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        /// <param name="equivalentNodePairs"></param>
        public EquivalentNodePairs(EquivalentNodePairs equivalentNodePairs)
        {
            // 拷贝地址
            modbusAddr = new byte[2];
            Array.Copy(equivalentNodePairs.modbusAddr, modbusAddr, 2);

            // 拷贝数量
            count = new byte[2];
            Array.Copy(equivalentNodePairs.count, count, 2);

            // 拷贝平衡节点对
            nodePairs = new List<byte[]>();
            // The loop length comes from the source's count field, read low byte first, not from
            // its list length, so the source's list must hold at least that many pairs or the
            // indexer throws.
            int pairsCount = count[0] + count[1] * 256;
            byte[] pair;
            for (int i = 0; i < pairsCount; i++)
            {
                pair = new byte[4];
                // Each pair gets its own new array, so later edits to the source's pairs, such as
                // InvertByBit, do not reach this copy.
                Array.Copy(equivalentNodePairs[i], pair, 4);
                nodePairs.Add(pair);
            }
        }

        /// <summary>
        /// 构造函数，只初始化地址
        /// </summary>
        /// <param name="addr"></param>
        public EquivalentNodePairs(int addr)
        {
            modbusAddr = new byte[2];
            // The address is stored high byte first and cut to 16 bits, so 300 becomes {0x01,
            // 0x2C}.
            modbusAddr[0] = (byte)(addr >> 8);
            modbusAddr[1] = (byte)(addr);

            // A new byte array is zero-filled, so the block starts with a pair count of 0.
            count = new byte[2];

            nodePairs = new List<byte[]>();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mdbsAddr">2字节，modbus寄存器地址</param>
        /// <param name="cnt">2字节，平衡节点对数量</param>
        /// <param name="ndPair">2组4字节数据表示的平衡节点对列表</param>
        public EquivalentNodePairs(byte[] mdbsAddr, byte[] cnt, List<byte[]> ndPair)
        {
            // The arrays and list are stored as given, not copied, so the caller and this struct
            // share them.
            modbusAddr = mdbsAddr;
            count = cnt;
            nodePairs = ndPair;
        }

        /// <summary>
        /// 平衡节点对的modbus起始地址
        /// </summary>
        public int ModbusAddr
        {
            // Rebuilds the address high byte first; the setter writes into the existing array, so
            // any struct sharing that array sees the change.
            get { return (modbusAddr[0] << 8) + modbusAddr[1]; }
            set
            {
                modbusAddr[0] = (byte)(value >> 8);
                modbusAddr[1] = (byte)(value);
            }
        }
        /// <summary>
        /// 设置modbus起始地址（直接接收modbus寄存器地址，无需转换）
        /// </summary>
        /// <param name="addr"></param>
        public void SetModbusAddr(byte[] addr)
        {
            // Takes the first two bytes as they are, already high byte first, into the existing
            // address array.
            Array.Copy(addr, 0, modbusAddr, 0, 2);
        }

        /// <summary>
        /// 平衡节点对总数
        /// </summary>
        public int PairsCount
        {
            // The count is read low byte first, the reverse of the address, so bytes {0x2C, 0x01}
            // give 300.
            get { return count[0] + count[1] * 256; }
            set
            {
                // Setting the count changes only the two count bytes; the pair list keeps its
                // length, so the two can drift apart until ParseCount… rebuilds the list.
                count[0] = (byte)(value);
                count[1] = (byte)(value >> 8);
            }
        }

        public int InvertedPairsCount
        {
            // Reads the count as if its bytes had been complemented, as InvertByBit leaves them:
            // count bytes {0xFD, 0xFF} give 2 + 0 * 256 = 2.
            get { return (byte)(~count[0]) + (byte)(~count[1]) * 256; }
        }

        public List<byte[]> NodeAddrs
        {
            get
            {
                // Returns the live list, so callers that add to or edit it change this block
                // directly.
                return nodePairs;
            }
        }

        public List<byte[]> InvertedNodeAddrs
        {
            get
            {
                // Builds fresh arrays holding the complement of every byte, so the stored pairs
                // stay unchanged, unlike InvertByBit, which works in place.
                List<byte[]> ret = new List<byte[]>();
                byte[] newPair;
                foreach (byte[] pair in nodePairs)
                {
                    newPair = new byte[pair.Length];
                    for (int i = 0; i < pair.Length; i++)
                    {
                        newPair[i] = (byte)(~pair[i]);
                    }
                    ret.Add(newPair);
                }
                return ret;
            }
        }
        /// <summary>
        /// 添加平衡节点对
        /// </summary>
        /// <param name="ndPair">2字节表示一个节点，计4字节的平衡节点对</param>
        public void AddNodePair(byte[] ndPair)
        {
            // A default-constructed struct has a null list, so the first add creates it.
            if (this.nodePairs == null)
            {
                this.nodePairs = new List<byte[]>();
            }
            // The array is stored by reference with no length or duplicate check, and the count
            // field is not updated; ToConfigBytes and the frames need each pair to hold at least
            // four bytes.
            this.nodePairs.Add(ndPair);
        }
        /// <summary>
        /// 添加平衡节点对
        /// </summary>
        /// <param name="ndPair">数组内元素最大为255，超过255后需要转换成2字节放入EquivalentNodePairs中</param>
        public void AddNodePair(int[] ndPair)
        {
            byte[] newPair = new byte[4];
            for (int i = 0; i < 2; i++)
            {
                // Each node becomes two bytes, low byte first, as the int lookup reads them: {300,
                // 5} becomes {0x2C, 0x01, 0x05, 0x00}.
                newPair[2 * i] = (byte)ndPair[i];
                // Values above 65535 lose their upper bits here.
                newPair[2 * i + 1] = (byte)(ndPair[i] >> 8);
            }
            AddNodePair(newPair);
        }
        /// <summary>
        /// 删除平衡节点对
        /// </summary>
        /// <param name="ndPair">2字节表示一个节点，计4字节的平衡节点对</param>
        public void DelNodePair(byte[] ndPair)
        {
            // Only the first matching pair is removed; later duplicates stay, and the count field
            // is left unchanged.
            int index = FindNodePairIndex(ndPair);
            if (index > -1)
            {
                this.nodePairs.RemoveAt(index);
            }
        }
        /// <summary>
        /// 删除平衡节点对
        /// </summary>
        /// <param name="ndPair">数组内元素最大为255，超过255后需要转换成2字节放入EquivalentNodePairs中</param>
        public void DelNodePair(int[] ndPair)
        {
            int index = FindNodePairIndex(ndPair);
            if (index > -1)
            {
                this.nodePairs.RemoveAt(index);
            }
        }
        /// <summary>
        /// 是否包含平衡节点对
        /// </summary>
        /// <param name="ndPair">2字节表示一个节点，计4字节的平衡节点对</param>
        public bool ContainNodePair(byte[] ndPair)
        {
            return FindNodePairIndex(ndPair) > -1;
        }
        /// <summary>
        /// 是否包含平衡节点对
        /// </summary>
        /// <param name="ndPair">数组内元素最大为255，超过255后需要转换成2字节放入EquivalentNodePairs中</param>
        public bool ContainNodePair(int[] ndPair)
        {
            return FindNodePairIndex(ndPair) != -1;
        }
        /// <summary>
        /// 查询平衡节点对在内部列表的下标，未找到返回-1。
        /// </summary>
        /// <param name="ndPair">2字节表示一个节点，计4字节的平衡节点对</param>
        public int FindNodePairIndex(byte[] ndPair)
        {
            // Compares only the first four bytes of each pair, so ndPair must have at least four
            // bytes; returns the first match.
            for (int i = 0; i < this.nodePairs.Count; i++)
            {
                if (this.nodePairs[i][0] == ndPair[0]
                    && this.nodePairs[i][1] == ndPair[1]
                    && this.nodePairs[i][2] == ndPair[2]
                    && this.nodePairs[i][3] == ndPair[3]
                    )
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 查询平衡节点对在内部列表的下标，未找到返回-1。
        /// （以int返回，低8位高8位反过来的形式返回，需要转换成用4字节表示的情况作为参数才能传入）
        /// </summary>
        /// <param name="ndPair">数组内元素最大为255，超过255后需要转换成2字节放入EquivalentNodePairs中</param>
        public int FindNodePairIndex(int[] ndPair)
        {
            for (int i = 0; i < this.nodePairs.Count; i++)
            {
                // Rebuilds each node low byte first, the same layout AddNodePair(int[]) writes, so
                // an int above 65535 can never match.
                if ((this.nodePairs[i][0] + (this.nodePairs[i][1] << 8) == ndPair[0])
                    && (this.nodePairs[i][2] + (this.nodePairs[i][3] << 8) == ndPair[1])
                    )
                {
                    return i;
                }
            }
            return -1;
        }


        /// <summary>
        /// 重新初始化节点列表，清空所有节点
        /// </summary>
        public void Initialize()
        {
            // Resets the address to a fixed pair of bytes, zeroes the count and drops every pair.
            modbusAddr = new byte[2];
            modbusAddr[0] = 0x1A;
            modbusAddr[1] = 0x00;

            count = new byte[2];

            nodePairs = new List<byte[]>();
        }

        #region 其他设置

        /// <summary>
        /// 索引器，获取指定的平衡节点对
        /// </summary>
        /// <param name="index">平衡节点对的指标</param>
        /// <returns></returns>
        public byte[] this[int index]
        {
            get { return nodePairs[index]; }
        }

        /// <summary>
        /// 平衡节点对配置信息序列的长度
        /// </summary>
        public int ConfigBytesLenth
        {
            get
            {
                // Sized from the list, not from the count field: three pairs give 2 + 4 * 3 = 14
                // bytes.
                return 2 + 4 * nodePairs.Count;
            }
        }

        /// <summary>
        /// 平衡节点对信息转为二进制数据序列
        /// </summary>
        /// <returns></returns>
        public byte[] ToConfigBytes()
        {
            byte[] ret = new byte[ConfigBytesLenth];
            int indexOfRet = 0;
            // The count is written as stored, low byte first, and is not recomputed from the list,
            // so PairsCount should equal the list length before serializing or a reader would see
            // a count that disagrees with the pairs that follow.
            Array.Copy(count, 0, ret, indexOfRet, 2); indexOfRet += 2;
            for (int i = 0; i < nodePairs.Count; i++)
            {
                Array.Copy(nodePairs[i], 0, ret, indexOfRet, 4); indexOfRet += 4;
            }
            return ret;
        }

        /// <summary>
        /// 生成写平衡节点对TCP信息帧
        /// </summary>
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Each TCP request gets a new transaction id before its fields are set.
            jalratoTcpInfoFrame.IncrementTransactionID();

            jalratoTcpInfoFrame.ProtocolID = 0;

            jalratoTcpInfoFrame.UnitID = 2;

            jalratoTcpInfoFrame.FuncCode = 70;

            jalratoTcpInfoFrame.StartAddr = ModbusAddr;

            // The register number is set to the byte length of the data, and Lenth adds 6 to it:
            // three pairs give 14 and 20.
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;

            jalratoTcpInfoFrame.SetData(this.ToConfigBytes(), this.ConfigBytesLenth);

            jalratoTcpInfoFrame.Lenth = 6 + ConfigBytesLenth;

            // Called last, once every field and the data are in place, so the output stream
            // reflects them.
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        /// <summary>
        /// 生成写平衡节点对串口信息帧
        /// </summary>
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // The serial frame has no transaction id, protocol id or Lenth; its data length is the
            // same byte count used for the register number.
            int lenth = ConfigBytesLenth;

            jalratoSeInfoFrame.UnitID = 2;

            jalratoSeInfoFrame.FuncCode = 70;

            jalratoSeInfoFrame.StartAddr = ModbusAddr;

            jalratoSeInfoFrame.RegisterNumber = lenth;

            jalratoSeInfoFrame.SetData(this.ToConfigBytes(), this.ConfigBytesLenth);

            jalratoSeInfoFrame.DataLenth = lenth;

            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 生成读平衡节点对个数TCP信息帧
        /// </summary>
        public void GenerateRCountTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();

            jalratoTcpInfoFrame.ProtocolID = 0;

            jalratoTcpInfoFrame.UnitID = 2;

            jalratoTcpInfoFrame.FuncCode = 69;

            jalratoTcpInfoFrame.StartAddr = ModbusAddr;

            // Asks for two units only, enough to cover the two count bytes that ParseCount… reads.
            jalratoTcpInfoFrame.RegisterNumber = 2;

            jalratoTcpInfoFrame.Lenth = 6;

            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        /// <summary>
        /// 生成读平衡节点对个数串信息帧
        /// </summary>
        public void GenerateRCountSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 2;

            jalratoSeInfoFrame.FuncCode = 69;

            jalratoSeInfoFrame.StartAddr = ModbusAddr;

            jalratoSeInfoFrame.RegisterNumber = 2;

            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 读取平衡节点对个数信息
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        public void ParseCountFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // When the reply has data, its first two bytes become the count; the list is then
            // rebuilt with that many zeroed four-byte pairs for ParseFromTcpInfoFrame to fill, so
            // this must run before that parse. With no data the old count is kept and still sizes
            // the list.
            if(jalratoTcpInfoFrame.DataLenth >= 1)
                Array.Copy(jalratoTcpInfoFrame.Data, 0, count, 0, 2);
            nodePairs.Clear();
            for (int i = 0; i < PairsCount; i++)
            {
                nodePairs.Add(new byte[4]);
            }
        }

        /// <summary>
        /// 读取平衡节点对个数信息
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        public void ParseCountFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // Same steps as the TCP version: copy the count bytes when the reply has data, then
            // rebuild the list as zeroed placeholders sized by that count.
            if(jalratoSeInfoFrame.DataLenth >= 1)
                Array.Copy(jalratoSeInfoFrame.Data, 0, count, 0, 2);
            nodePairs.Clear();
            for (int i = 0; i < PairsCount; i++)
            {
                nodePairs.Add(new byte[4]);
            }
        }

        /// <summary>
        /// 生成读平衡节点对TCP信息帧
        /// （已知平衡节点对数量时才可调用）
        /// </summary>
        public void GenerateRNodePairsTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();

            jalratoTcpInfoFrame.ProtocolID = 0;

            jalratoTcpInfoFrame.UnitID = 2;

            jalratoTcpInfoFrame.FuncCode = 69;

            jalratoTcpInfoFrame.StartAddr = ModbusAddr;

            // Needs the count already set, usually by ParseCount…: three pairs ask for 3 * 4 + 2 =
            // 14, the count bytes plus every pair.
            jalratoTcpInfoFrame.RegisterNumber = this.PairsCount * 4 + 2;

            jalratoTcpInfoFrame.Lenth = 6;

            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 生成读平衡节点TCP信息帧
        /// （已知平衡节点对数量且用byte[2]接收后才可调用）
        /// </summary>
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();

            jalratoTcpInfoFrame.ProtocolID = 0;

            jalratoTcpInfoFrame.UnitID = 2;

            jalratoTcpInfoFrame.FuncCode = 69;

            jalratoTcpInfoFrame.StartAddr = ModbusAddr;

            // Builds the same frame as GenerateRNodePairsTcpInfoFrame, with a new transaction id,
            // function code 69 and a size of PairsCount * 4 + 2.
            jalratoTcpInfoFrame.RegisterNumber = this.PairsCount * 4 + 2;

            jalratoTcpInfoFrame.Lenth = 6;

            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 生成读平衡节点对串口信息帧
        /// </summary>
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 2;

            jalratoSeInfoFrame.FuncCode = 69;

            jalratoSeInfoFrame.StartAddr = ModbusAddr;

            // No transaction id is set for serial; the size follows the count exactly as in the
            // TCP read.
            jalratoSeInfoFrame.RegisterNumber = this.PairsCount * 4 + 2;

            jalratoSeInfoFrame.GenerateOutputByteStream();

        }
        /// <summary>
        /// 用spcTcpInfoFrame数据域中对应的数据初始化自身
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        public void ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            // Starts at offset 2 to skip the count bytes and stops at PairsCount or when four more
            // bytes would pass DataLenth: with DataLenth 10 and three pairs it fills pairs 0 and 1
            // at offsets 2 and 6, then stops because 10 + 4 > 10, leaving pair 2 zeroed. The list
            // must already hold PairsCount arrays.
            for (int indexInData = 2, i = 0; i < PairsCount && indexInData + 4 <= jalratoTcpInfoFrame.DataLenth; indexInData += 4, i++)
            {
                // Copies into the existing pair arrays rather than replacing them, so other
                // references to those arrays see the new bytes.
                Array.Copy(jalratoTcpInfoFrame.Data, indexInData, this.nodePairs[i], 0, 4);
            }
        }
        /// <summary>
        /// 用spcSeInfoFrame数据域中对应的数据初始化自身
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        public void ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // Same bounds as the TCP parse; the serial frame's DataLenth limits how many pairs are
            // filled.
            for (int indexInData = 2, i = 0; i < PairsCount && indexInData + 4 <= jalratoSeInfoFrame.DataLenth; indexInData += 4, i++)
            {
                Array.Copy(jalratoSeInfoFrame.Data, indexInData, this.nodePairs[i], 0, 4);
            }
        }

        /// <summary>
        /// 平衡节点的个数和节点号（4个字节）按位取反
        /// </summary>
        public void InvertByBit()
        {
            // Works in place on the count and on every stored pair, so running it twice restores
            // the original bytes, and any struct copy sharing these arrays is changed too.
            for (int i = 0; i < this.count.Length; i++)
            {
                this.count[i] = (byte)(~this.count[i]);
            }
            byte[] pair;
            for (int i = 0; i < this.nodePairs.Count; i++)
            {
                pair = this.nodePairs[i];
                for (int j = 0; j < pair.Length; j++)
                {
                    pair[j] = (byte)(~pair[j]);
                }
            }
        }

        public bool EqualsTo(EquivalentNodePairs other)
        {
            // Compares the address, then the count fields, then each pair byte by byte over this
            // block's pair length; the other block must hold at least as many bytes in each pair.
            if (this.ModbusAddr != other.ModbusAddr)
            {
                return false;
            }
            if (this.PairsCount != other.PairsCount)
            {
                return false;
            }
            for (int i = 0; i < this.PairsCount; i++)
            {
                for (int j = 0; j < this[i].Length; j++)
                {
                    if (this[i][j] != other[i][j])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public bool InvertedEqualsTo(EquivalentNodePairs other)
        {
            if (this.ModbusAddr != other.ModbusAddr)
            {
                return false;
            }
            // Expects the other block to hold the complement of this one, as InvertByBit leaves
            // it, apart from the address, which is compared unchanged: a count of 2 here matches
            // count bytes {0xFD, 0xFF} there.
            if (this.PairsCount != other.InvertedPairsCount)
            {
                return false;
            }
            for (int i = 0; i < this.PairsCount; i++)
            {
                for (int j = 0; j < this[i].Length; j++)
                {
                    // The cast to byte is needed because ~ on a byte yields an int with the upper
                    // bits set, which would never equal a byte value.
                    if (this[i][j] != (byte)(~other[i][j]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion
    }
}
