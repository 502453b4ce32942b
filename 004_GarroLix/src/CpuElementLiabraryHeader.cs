/*
 * Holds the header of a CPU element library as little byte arrays, builds it from a list of
 * CpuElement objects, and turns it into request frames or reads it back from reply frames.
 * Initialize or AddCpuElements fill the element-length table and the running totals, then CalcCrc
 * runs last so that the header CRC covers every other stored field. ToConfigBytes lays the fields
 * out in wire order, and the Generate* methods place those bytes into a TCP or serial frame. The
 * Parse* methods go the other way and accept the bytes only when the CRC check passes. InvertByBit
 * and the Inverted* members let a header be compared against its byte-complemented copy.
 */
using System;
using System.Collections.Generic;

namespace GarroLix
{
    /// <summary>
    /// The fields are arrays, so assigning or passing this struct copies only the array references.
    /// A copy therefore shares storage with its source, and mutating methods affect both. The copy
    /// constructor is the way to get independent arrays.
    /// </summary>
    [Serializable]
    public struct CpuElementLiabraryHeader
    {
        /// <summary>
        /// Stored high byte first, unlike every other multi-byte field here, which is stored low
        /// byte first. The address is not part of ToConfigBytes; it travels only as the frame's
        /// StartAddr.
        /// </summary>
        private byte[] modbusAddr;
        private byte[] crc;
        /// <summary>
        /// Running CRC over each element's config bytes in list order, seeded with 0xffffffff. An
        /// empty list therefore leaves this at 0xffffffff.
        /// </summary>
        private byte[] totalElmentsCrc;
        /// <summary>
        /// Counts the bytes that follow it in the serialized header: 4 for totalElementsLenth, 2
        /// for elementsCount, plus 2 per element. With 3 elements the value is 6 + 3*2 = 12.
        /// </summary>
        private byte[] length;
        /// <summary>
        /// Sum of ConfigBytesLenth over all elements.
        /// </summary>
        private byte[] totalElementsLenth;
        private byte[] elementsCount;
        /// <summary>
        /// Two bytes per element, low byte first, with element i at offsets 2i and 2i+1. Null means
        /// no elements, and CalcCrc and ToConfigBytes then skip it.
        /// </summary>
        private byte[] elementLenthArr;
        /// <summary>
        /// Set to true only by a Parse* call whose CRC check passed.
        /// </summary>
        private bool parsedSucceed;
        /// <summary>
        /// Deep copy, so the new header no longer shares arrays with the source. The source's fixed
        /// arrays must already be allocated, because Array.Copy throws on a null source.
        /// ParsedSucceed is not copied and starts false.
        /// </summary>
        public CpuElementLiabraryHeader(CpuElementLiabraryHeader cpuElementLiabraryHeader)
        {
            modbusAddr = new byte[2];
            Array.Copy(cpuElementLiabraryHeader.modbusAddr, modbusAddr, 2);
            crc = new byte[4];
            Array.Copy(cpuElementLiabraryHeader.crc, crc, 4);
            totalElmentsCrc = new byte[4];
            Array.Copy(cpuElementLiabraryHeader.totalElmentsCrc, totalElmentsCrc, 4);
            length = new byte[2];
            Array.Copy(cpuElementLiabraryHeader.length, length, 2);
            totalElementsLenth = new byte[4];
            Array.Copy(cpuElementLiabraryHeader.totalElementsLenth, totalElementsLenth, 4);
            elementsCount = new byte[2];
            Array.Copy(cpuElementLiabraryHeader.elementsCount, elementsCount, 2);
            // The table size comes from the source's element count, not from its array. When the
            // source array is null, the copy still gets a zero-filled table of 2*count bytes.
            int tmpCnt = elementsCount[0] + (elementsCount[1] << 8);
            elementLenthArr = new byte[2 * tmpCnt];
            if (cpuElementLiabraryHeader.elementLenthArr != null)
                Array.Copy(cpuElementLiabraryHeader.elementLenthArr, elementLenthArr, 2 * tmpCnt);
            parsedSucceed = false;
        }

        /// <summary>
        /// Builds an empty header (no elements) for the given address and computes its CRC inline,
        /// with the same byte layout CalcCrc uses.
        /// </summary>
        public CpuElementLiabraryHeader(int addr)
        {
            modbusAddr = new byte[2];
            // Big-endian split: an address of 0x1e00 becomes [0x1e, 0x00].
            modbusAddr[0] = (byte)(addr >> 8); modbusAddr[1] = (byte)(addr);
            crc = new byte[4];
            totalElmentsCrc = new byte[4];
            // Same seed that SetTotalElementsCrc starts from, so this empty header matches one
            // built from an empty list.
            totalElmentsCrc[0] = 0xff; totalElmentsCrc[1] = 0xff; totalElmentsCrc[2] = 0xff; totalElmentsCrc[3] = 0xff;
            length = new byte[2];
            // Length 6 means no element-length entries follow: just the 4-byte total length and
            // the 2-byte count.
            length[0] = 0x06; length[1] = 0x00;
            totalElementsLenth = new byte[4];
            totalElementsLenth[0] = 0x00; totalElementsLenth[1] = 0x00; totalElementsLenth[2] = 0x00; totalElementsLenth[3] = 0x00;
            elementsCount = new byte[2];
            elementsCount[0] = 0x00; elementsCount[1] = 0x00;
            elementLenthArr = null;
            int tmpLen = totalElmentsCrc.Length + length.Length + totalElementsLenth.Length + elementsCount.Length;
            int start = 0;
            byte[] tmpBt = new byte[tmpLen];
            Array.Copy(totalElmentsCrc, 0, tmpBt, start, 4); start += 4;
            Array.Copy(length, 0, tmpBt, start, 2); start += 2;
            Array.Copy(totalElementsLenth, 0, tmpBt, start, 4); start += 4;
            Array.Copy(elementsCount, 0, tmpBt, start, 2); start += 2;
            // The CRC covers the 12 bytes after the crc field: total CRC, length, total length and
            // count.
            uint calcedCrc = CRC.Common_CRC32(tmpBt, (ushort)tmpLen);
            crc[0] = (byte)(calcedCrc);
            crc[1] = (byte)(calcedCrc >> 8);
            crc[2] = (byte)(calcedCrc >> 16);
            crc[3] = (byte)(calcedCrc >> 24);
            parsedSucceed = false;
        }

        /// <summary>
        /// Resets the object to an empty header with a fresh CRC. Any element array left from
        /// earlier use is cleared, so CalcCrc covers only the fixed fields.
        /// </summary>
        public void Initialize(int addr = 0x1e00)
        {
            // Each array must be allocated before its property setter runs, because the setters
            // write into the existing arrays. This lets Initialize be called on a default instance
            // whose arrays are all null.
            modbusAddr = new byte[2];
            ModbusAddr = addr;
            crc = new byte[4];
            totalElmentsCrc = new byte[4];
            length = new byte[2];
            length[0] = 0x06; length[1] = 0x00;
            totalElementsLenth = new byte[4];
            elementsCount = new byte[2];
            ElementsCount = 0;
            elementLenthArr = null;
            TotalElementsCrc = 0xffffffff;
            CalcCrc();
        }

        /// <summary>
        /// The list must not be null, since its Count is read directly. The element-length table is
        /// allocated before SetElementLenthArr writes into it, and CalcCrc runs last because it
        /// hashes the fields set just before it.
        /// </summary>
        public void Initialize(List<CpuElement> cpuElements,int addr = 0x1e00)
        {
            modbusAddr = new byte[2];
            ModbusAddr = addr;
            crc = new byte[4];
            totalElmentsCrc = new byte[4];
            length = new byte[2];
            // 6 bytes of fixed fields plus 2 per element. For example, 3 elements give 12, stored
            // as 0x0C, 0x00.
            length[0] = (byte)(6 + cpuElements.Count * 2); length[1] = (byte)((6 + cpuElements.Count * 2) >> 8);
            totalElementsLenth = new byte[4];
            elementsCount = new byte[2];
            elementLenthArr = new byte[cpuElements.Count * 2];
            ElementsCount = cpuElements.Count;
            SetElementLenthArr(cpuElements);
            // Chains the CRC over each element's config bytes starting from 0xffffffff. The result
            // equals what AddCpuElements produces when it appends the same list to an empty
            // header.
            SetTotalElementsCrc(cpuElements);
            CalcCrc();

        }
        
        /// <summary>
        /// Reads and writes the two address bytes high byte first, so 0x1e00 is stored as [0x1e,
        /// 0x00].
        /// </summary>
        public int ModbusAddr
        {
            get { return ((this.modbusAddr[0] << 8) + this.modbusAddr[1]); }
            set
            {
                this.modbusAddr[0] = (byte)(value >> 8); this.modbusAddr[1] = (byte)value;
            }
        }

        public void SetModbusAddr(byte[] addr)
        {
            Array.Copy(addr, 0, this.modbusAddr, 0, 2);
        }

        /// <summary>
        /// Low byte first: the bytes [0x78, 0x56, 0x34, 0x12] read as 0x12345678.
        /// </summary>
        public uint Crc
        {
            
            get {return ((uint)(this.crc[0] + ((uint)this.crc[1] << 8) + ((uint)this.crc[2] << 16) + ((uint)this.crc[3] << 24)));}
            set {this.crc[0] = (byte)value;
                this.crc[1] = (byte)(value >> 8);
                this.crc[2] = (byte)(value >> 16);
                this.crc[3] = (byte)(value >> 24); }

        }

        /// <summary>
        /// Complements each stored byte before assembling it. On a header that went through
        /// InvertByBit, this returns the original CRC.
        /// </summary>
        public uint InvertedCrc
        {
            get { return  (uint)(((byte)(~this.crc[0])) + (((byte)(~this.crc[1])) << 8) + (((byte)(~this.crc[2])) << 16) + (((byte)(~this.crc[3])) << 24)); }
        }

        private void SetCrc(uint crcPar)
        {
            this.crc[0] = (byte)crcPar;
            this.crc[1] = (byte)(crcPar >> 8);
            this.crc[2] = (byte)(crcPar >> 16);
            this.crc[3] = (byte)(crcPar >> 24);
        }

        /// <summary>
        /// Copies 4 raw bytes that are taken to be in the stored low-byte-first order. No CRC is
        /// recomputed.
        /// </summary>
        public void SerCrc(byte[] crcPar)
        {
            Array.Copy(crcPar, this.crc, 4);
        }

        /// <summary>
        /// Hashes, in wire order, every serialized field after crc itself: 12 fixed bytes plus the
        /// element-length table when it is present. The result goes into crc, so it must run after
        /// all of those fields are final.
        /// </summary>
        private void CalcCrc()
        {
            int tmpLen = totalElmentsCrc.Length + length.Length + totalElementsLenth.Length + elementsCount.Length;
            
            if(elementLenthArr!=null)
            {
                tmpLen += elementLenthArr.Length;
            }
            int start = 0;
            byte[] tmpBt = new byte[tmpLen];
            Array.Copy(totalElmentsCrc, 0, tmpBt, start, 4); start += 4;
            Array.Copy(length, 0, tmpBt, start, 2); start += 2;
            Array.Copy(totalElementsLenth, 0, tmpBt, start, 4); start += 4;
            Array.Copy(elementsCount, 0, tmpBt, start, 2); start += 2;
            if(elementLenthArr != null)
            {
                Array.Copy(elementLenthArr, 0, tmpBt, start, elementLenthArr.Length);
                start += elementLenthArr.Length;

            }
            // The buffer length is passed as a ushort.
            var tmpCrc= CRC.Common_CRC32(tmpBt, (ushort)tmpLen);
            this.Crc = tmpCrc;
      
        }

        /// <summary>
        /// Low byte first, like Crc.
        /// </summary>
        public uint TotalElementsCrc
        {
            get { return (uint)(totalElmentsCrc[0] + ((uint)totalElmentsCrc[1] << 8)+ ((uint)totalElmentsCrc[2] << 16) + ((uint)totalElmentsCrc[3] << 24)); }
            set
            {
                totalElmentsCrc[0] = (byte)value;
                totalElmentsCrc[1] = (byte)(value >> 8);
                totalElmentsCrc[2] = (byte)(value >> 16);
                totalElmentsCrc[3] = (byte)(value >> 24);
            }
        }

        public uint InvertedTotalElementsCrc
        {
            // Returns the original value for a header that was inverted with InvertByBit.
            get { return (uint)((byte)(~totalElmentsCrc[0]) + ((uint)(byte)(~totalElmentsCrc[1]) << 8) + ((uint)(byte)(~totalElmentsCrc[2]) << 16) + ((uint)(byte)(~totalElmentsCrc[3]) << 24)); }
        }

        public void SetTotalElementsCrc(byte[] crcPar)
        {
            Array.Copy(crcPar, this.totalElmentsCrc, 4);
        }

        private void SetTotalElementsCrc(uint crcPar)
        {
            totalElmentsCrc[0] = (byte)crcPar;
            totalElmentsCrc[1] = (byte)(crcPar >> 8);
            totalElmentsCrc[2] = (byte)(crcPar >> 16);
            totalElmentsCrc[3] = (byte)(crcPar >> 24);
        }

        /// <summary>
        /// A null list leaves the field unchanged. Otherwise each element's ToConfigBytes output is
        /// chained into the running CRC in list order.
        /// </summary>
        private void SetTotalElementsCrc(List<CpuElement> cpuElements)
        {
            if(cpuElements!=null)
            {
                uint tmpTotalCrc = 0xffffffff;
                for (int i = 0; i < cpuElements.Count; i++)
                {
                    tmpTotalCrc = CRC.Common_SegmentCRC32(tmpTotalCrc, cpuElements[i].ToConfigBytes(), (uint)cpuElements[i].ConfigBytesLenth);
                }
                TotalElementsCrc = tmpTotalCrc;
            }

        }

        /// <summary>
        /// Two bytes, low byte first. ConfigBytesLenth depends on this value, so it must agree with
        /// the element count and the table.
        /// </summary>
        public int Length
        {
            get { return(this.length[0] + (this.length[1] << 8));}
            set {
                this.length[0] = (byte)value; this.length[1] = (byte)(value >> 8);
            }
        }

        public int InvertedLength
        {
            get { return ((byte)(~this.length[0]) + ((byte)(~this.length[1]) << 8)); }

        }
        private void SetLenth(int lenth)
        {
            this.length[0] = (byte)lenth;
            this.length[1] = (byte)(lenth >> 8);
        }
        private void SetLenth(byte[] lenth)
        {
            Array.Copy(lenth,this.length, 2);
        }

        /// <summary>
        /// Rebuilds Length from the stored count. A count of 0x0102 (258) gives 6 + 516 = 522.
        /// </summary>
        private void CalcLenth()
        {
            this.Length = 6 + (this.elementsCount[0] + this.elementsCount[1] * 256) * 2;
            
        }

        /// <summary>
        /// Four bytes, low byte first, read back as int.
        /// </summary>
        public int TotalElementsLenth
        {
            get { return ((totalElementsLenth[0] + ((int)totalElementsLenth[1] << 8)+ ((int)totalElementsLenth[2] << 16) + ((int)totalElementsLenth[3] << 24))); }
            set {
                totalElementsLenth[0] = (byte)value;
                totalElementsLenth[1] = (byte)(value >> 8);
                totalElementsLenth[2] = (byte)(value >> 16);
                totalElementsLenth[3] = (byte)(value >> 24);
            }
        }

        public int InvertedTotalElementsLenth
        {
            get { return ((byte)(~totalElementsLenth[0]) + ((int)(byte)(~totalElementsLenth[1]) << 8) + ((int)(byte)(~totalElementsLenth[2]) << 16) + ((int)(byte)(~totalElementsLenth[3]) << 24)); }
         }
        public void SetTotalElementsLenth(byte[] totalLenth)
        {
            Array.Copy(totalLenth, this.totalElementsLenth, 4);
        }
        private void SetTotalElementsLenth(int totalLenth)
        {
            totalElementsLenth[0] = (byte)totalLenth;
            totalElementsLenth[1] = (byte)(totalLenth >> 8);
            totalElementsLenth[2] = (byte)(totalLenth >> 16);
            totalElementsLenth[3] = (byte)(totalLenth >> 24);
        }

        /// <summary>
        /// Two bytes, low byte first. Setting a value above 65535 keeps only the low 16 bits.
        /// </summary>
        public int ElementsCount
        {
            get { return this.elementsCount[0] + (this.elementsCount[1] << 8); }
            set {this.elementsCount[0] = (byte)value;
                this.elementsCount[1] = (byte)(value >> 8); }
        }

        public int InvertedElementsCount
        {
            get { return (byte)(~this.elementsCount[0]) + ((byte)(~this.elementsCount[1]) << 8); }
        }
        public void SetElementCount(byte[] count)
        {
            Array.Copy(count, this.elementsCount, 2);
        }

        /// <summary>
        /// elementLenthArr must already hold at least 2*(elementIndex+1) bytes.
        /// </summary>
        private void SetElementLenth(int elementIndex, int lenth)
        {
            elementLenthArr[2*elementIndex] = (byte)lenth;
            elementLenthArr[2 * elementIndex+1] = (byte)(lenth >> 8);
        }
        /// <summary>
        /// Fills one table entry per element and stores the sum of their lengths as
        /// TotalElementsLenth. A null list changes nothing.
        /// </summary>
        private void SetElementLenthArr(List<CpuElement> cpuElements)
        {
            if(cpuElements!=null)
            {
                int totalLenth = 0;
                for(int i = 0;i<cpuElements.Count;i++)
                {
                    totalLenth += cpuElements[i].ConfigBytesLenth;
                    SetElementLenth(i, cpuElements[i].ConfigBytesLenth);
                }
                TotalElementsLenth = totalLenth;
            }         
        }

        /// <summary>
        /// Checks whether other holds the byte-complement of this header's table, as InvertByBit
        /// produces. Both tables must hold 2*ElementsCount bytes once the counts match, otherwise
        /// indexing throws.
        /// </summary>
        public bool InvertedElementLenthArrEqualsTo(CpuElementLiabraryHeader other)
        {
            if(this.ElementsCount != other.InvertedElementsCount)
            {
                return false;
            }

            // Each element has two bytes, so the loop covers every table byte.
            int rangeInt = this.ElementsCount*2;
            for (int i = 0; i < rangeInt; i++)
            {
                if(this.elementLenthArr[i] != (byte)~(other.elementLenthArr[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares the counts first, then the tables byte by byte. Both tables must hold
        /// 2*ElementsCount bytes.
        /// </summary>
        public bool ElementLenthArrEqualsTo(CpuElementLiabraryHeader other)
        {
            if (this.ElementsCount != other.ElementsCount)
            {
                return false;
            }

            int rangeInt = this.ElementsCount*2;
            for (int i = 0; i < rangeInt; i++)
            {
                if (this.elementLenthArr[i] != other.elementLenthArr[i])
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// A count of zero or less gives null, the same empty-table form that CalcCrc and
        /// ToConfigBytes skip.
        /// </summary>
        private void AllocateElementLenthArr(int elementCnt)
        {
            if(elementCnt > 0)
                this.elementLenthArr = new byte[2 * elementCnt];
            else
                this.elementLenthArr = null;
        }
        

        /// <summary>
        /// Appends elements to the current header. The existing total CRC is used as the starting
        /// point, so the result equals building from the combined list, provided the earlier CRC
        /// was built the same way. A null or empty list leaves everything unchanged, including the
        /// CRC.
        /// </summary>
        public void AddCpuElements(List<CpuElement> cpuElements)
        {

            if (cpuElements != null && cpuElements.Count > 0)
            {
                // Example: 2 existing elements plus 3 new ones give a count of 5, Length 16, and a
                // 10-byte table whose new entries sit at bytes 4 to 9.
                int oldElementCnt = this.elementsCount[0] + this.elementsCount[1] * 256;
                int appendElementCnt = cpuElements.Count;

                int newAllElementCnt = oldElementCnt + appendElementCnt;
                //更新特定信息
                this.elementsCount[0] = (byte)newAllElementCnt; this.elementsCount[1] = (byte)(newAllElementCnt >> 8);

                this.length[0] = (byte)(6 + (2 * newAllElementCnt)); this.length[1] = (byte)((6 + 2 * newAllElementCnt) >> 8);

                // The old table is kept so its entries can be copied into the larger array before
                // the new lengths are written after them.
                byte[] tmpElementLenthArr = this.elementLenthArr;



                this.elementLenthArr = new byte[2 * newAllElementCnt];
                if(tmpElementLenthArr != null && oldElementCnt > 0)
                {
                    Array.Copy(tmpElementLenthArr, 0, this.elementLenthArr, 0, oldElementCnt*2);
                }                
                


                int totalLenth = this.totalElementsLenth[0] + (this.totalElementsLenth[1] << 8) + (this.totalElementsLenth[2] << 16) + (this.totalElementsLenth[3] << 24);
                int appendedTotalLenth = 0;
                // Reads the current total CRC low byte first, so the chain continues from where
                // the earlier elements left it.
                uint totalCrc = (uint)(this.totalElmentsCrc[0] + (this.totalElmentsCrc[1] << 8) + (this.totalElmentsCrc[2] << 16) + (this.totalElmentsCrc[3] << 24));
                for (int i = 0; i < cpuElements.Count; i++)
                {
                    this.elementLenthArr[2 * oldElementCnt + 2*i] = (byte)cpuElements[i].ConfigBytesLenth;
                    this.elementLenthArr[2 * oldElementCnt + 2 * i + 1] = (byte)(cpuElements[i].ConfigBytesLenth>>8);
                    appendedTotalLenth += cpuElements[i].ConfigBytesLenth;
                    // The new elements are chained in list order after the old ones. Changing that
                    // order changes the total CRC.
                    totalCrc = CRC.Common_SegmentCRC32(totalCrc, cpuElements[i].ToConfigBytes(), (uint)cpuElements[i].ConfigBytesLenth);
                }
                TotalElementsLenth = totalLenth + appendedTotalLenth;
                TotalElementsCrc = totalCrc;

                // Runs last because count, length, table and totals have all changed above.
                this.CalcCrc();
            }
        }

        /// <summary>
        /// Wire order: crc, total CRC, length, total length, count, then the table. The buffer is
        /// sized from Length, so Length must match the table size.
        /// </summary>
        public byte[] ToConfigBytes()
        {
            // For an empty header this is 16 bytes.
            byte[] cpuElementConfigs = new byte[this.ConfigBytesLenth];
            int index = 0;
            Array.Copy(this.crc, 0, cpuElementConfigs, index, this.crc.Length);index = index + this.crc.Length;
            Array.Copy(this.totalElmentsCrc, 0, cpuElementConfigs, index, this.totalElmentsCrc.Length);index = index + this.totalElmentsCrc.Length;
            Array.Copy(this.length, 0, cpuElementConfigs, index, this.length.Length);index = index + this.length.Length;
            Array.Copy(this.totalElementsLenth, 0, cpuElementConfigs, index, this.totalElementsLenth.Length);index = index + this.totalElementsLenth.Length;
            Array.Copy(this.elementsCount, 0, cpuElementConfigs, index, this.elementsCount.Length);
            index = index + this.elementsCount.Length;
            if (this.elementLenthArr != null)
            {
                Array.Copy(this.elementLenthArr, 0, cpuElementConfigs, index, this.elementLenthArr.Length);index = index + this.elementLenthArr.Length;
            }
            return cpuElementConfigs;
        }

        /// <summary>
        /// Evaluates to 10 + Length: crc (4), total CRC (4), the length field itself (2), plus the
        /// Length bytes that follow. With 3 elements that is 10 + 12 = 22.
        /// </summary>
        public int ConfigBytesLenth
        {
            get
            {
                return (this.crc.Length + this.totalElmentsCrc.Length + this.length.Length + this.Length);
            }
        }

        /// <summary>
        /// Set by the Parse* methods. Both constructors reset it to false.
        /// </summary>
        public bool ParsedSucceed { get { return this.parsedSucceed; }
            set { this.parsedSucceed = value; }
            }

        /// <summary>
        /// Exposes the table array itself. Setting it does not update the count, Length or CRC.
        /// </summary>
        public byte[] ElementLenthArr { get => elementLenthArr; set => elementLenthArr = value; }

        /// <summary>
        /// Fills a TCP frame with unit 0x02, function 0x46, the header's address and the whole
        /// serialized header as data. GenerateOutputByteStream runs last because it reads the
        /// fields set before it.
        /// </summary>
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x46;
            jalratoTcpInfoFrame.StartAddr = this.ModbusAddr;
            int lenth = this.ConfigBytesLenth;
            jalratoTcpInfoFrame.RegisterNumber = this.ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(this.ToConfigBytes(), lenth);
            // Set to the payload byte count plus 6.
            jalratoTcpInfoFrame.Lenth = 6 + lenth;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// Serial counterpart of the 0x46 TCP frame. There is no transaction ID or protocol ID, and
        /// the data length is set directly.
        /// </summary>
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            int lenth = this.ConfigBytesLenth;
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x46;
            jalratoSeInfoFrame.StartAddr = this.ModbusAddr;


            jalratoSeInfoFrame.RegisterNumber = lenth;
            jalratoSeInfoFrame.SetData(this.ToConfigBytes(), lenth);
            jalratoSeInfoFrame.DataLenth = lenth;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// 用于读取长度
        /// </summary>
        /// <param name="jalratoTcpInfoFrame"></param>
        public void GenerateRLenthTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x45;
            jalratoTcpInfoFrame.StartAddr = this.ModbusAddr;
            // 10 bytes covers crc, the total CRC and the length field. Parsing that reply fills
            // Length, which GenerateRTcpInfoFrame then uses to ask for the full header.
            jalratoTcpInfoFrame.RegisterNumber = 10;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        /// <summary>
        /// 读取长度
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        public void GenerateRLenthSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x45;
            jalratoSeInfoFrame.StartAddr = this.ModbusAddr;
            // Same 10-byte request as the TCP version: enough to learn Length before reading the
            // full header.
            jalratoSeInfoFrame.RegisterNumber = 10;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// Requests 10 + Length bytes, which is ConfigBytesLenth. Length must already come from a
        /// parsed 10-byte reply or a local build.
        /// </summary>
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x45;
            jalratoTcpInfoFrame.StartAddr = this.ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = 10 + this.Length;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x45;
            jalratoSeInfoFrame.StartAddr = this.ModbusAddr;
            // 10 + Length equals ConfigBytesLenth, the full serialized header.
            jalratoSeInfoFrame.RegisterNumber = 10 + this.Length;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// Copies whichever fields the data length covers, in wire order. The CRC is checked only
        /// once at least 16 bytes are present. Returns 0 on success or when no check ran, and 5003
        /// on a CRC mismatch, in which case the fields copied so far stay overwritten.
        /// </summary>
        public int ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            int isParseSucced = 0;
            int readStart = 0;
            // Each threshold is the end offset of one field: 4, 8, 10, 14, 16.
            if (jalratoTcpInfoFrame.DataLenth >= 4)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, readStart, this.crc, 0, 4);
                readStart += 4;
            }
            if (jalratoTcpInfoFrame.DataLenth >= 8)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, readStart, this.totalElmentsCrc, 0, 4);
                readStart += 4;
            }

            if (jalratoTcpInfoFrame.DataLenth >= 10)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, readStart, this.length, 0, 2);
                readStart += 2;
            }
            if (jalratoTcpInfoFrame.DataLenth >= 14)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, readStart, this.totalElementsLenth, 0, 4);
                readStart += 4;
            }
            if (jalratoTcpInfoFrame.DataLenth >= 16)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, readStart, this.elementsCount, 0, 2); readStart += 2;
                // The check hashes everything after the crc field up to the frame's data length,
                // the same range CalcCrc uses.
                int tmpLen = jalratoTcpInfoFrame.DataLenth - 4;
                byte[] tmpByte = new byte[tmpLen];
                Array.Copy(jalratoTcpInfoFrame.Data, 4, tmpByte, 0, tmpLen);
                uint tmpCalcedCrc = CRC.Common_CRC32(tmpByte, (ushort)tmpLen);
                if (this.Crc == tmpCalcedCrc)
                {
                    this.parsedSucceed = true;
                }
                else
                {
                    isParseSucced = 5003;
                    this.parsedSucceed = false;
                    return isParseSucced;
                }
            }

            // The table is sized from the count just parsed but filled with Length - 6 bytes. The
            // two must agree, for example count 3 with Length 12.
            if (jalratoTcpInfoFrame.DataLenth > 16)
            {
                this.elementLenthArr = new byte[this.ElementsCount * 2];
                Array.Copy(jalratoTcpInfoFrame.Data, readStart, this.elementLenthArr, 0, this.Length - 6);
                readStart += this.Length - 6;
            }
            return isParseSucced;
        }
        /// <summary>
        /// 可以解析读取命令返回的符号为CpuElementLiabraryHeader的SpcTcpInfoFrame
        /// 也可以解析写命令返回的符号为CpuElementLiabraryHeader的SpcTCpInfoFrame
        /// 读写格式返回一致，因此可以解析同一个。
        /// </summary>
        /// <param name="jalratoSeInfoFrame"></param>
        /// <returns></returns>
        public int ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            // Same thresholds, CRC range and 5003 result as the TCP parser.
            int isParseSucced = 0;
            int readStart = 0;
            if (jalratoSeInfoFrame.DataLenth >= 4)
            {
                Array.Copy(jalratoSeInfoFrame.Data, readStart, this.crc, 0, 4);
                readStart += 4;
            }
            if (jalratoSeInfoFrame.DataLenth >= 8)
            {
                Array.Copy(jalratoSeInfoFrame.Data, readStart, this.totalElmentsCrc, 0, 4);
                readStart += 4;
            }

            if (jalratoSeInfoFrame.DataLenth >= 10)
            {
                Array.Copy(jalratoSeInfoFrame.Data, readStart, this.length, 0, 2);
                readStart += 2;
            }
            if (jalratoSeInfoFrame.DataLenth >= 14)
            {
                Array.Copy(jalratoSeInfoFrame.Data, readStart, this.totalElementsLenth, 0, 4);
                readStart += 4;
            }
            if (jalratoSeInfoFrame.DataLenth >= 16)
            {
                Array.Copy(jalratoSeInfoFrame.Data, readStart, this.elementsCount, 0, 2); readStart += 2;
                int tmpLen = jalratoSeInfoFrame.DataLenth - 4;
                byte[] tmpByte = new byte[tmpLen];
                Array.Copy(jalratoSeInfoFrame.Data, 4, tmpByte, 0, tmpLen);

                uint tmpCalcedCrc = CRC.Common_CRC32(tmpByte, (ushort)tmpLen);
                if (this.Crc == tmpCalcedCrc)
                {
                    this.parsedSucceed = true;
                }
                else
                {
                    isParseSucced = 5003;
                    this.parsedSucceed = false;
                    return isParseSucced;
                }
            }

            // Count and Length come from this same reply, so they have to match for the copy to
            // fit.
            if (jalratoSeInfoFrame.DataLenth > 16)
            {
                this.elementLenthArr = new byte[this.ElementsCount * 2];
                Array.Copy(jalratoSeInfoFrame.Data, readStart, this.elementLenthArr, 0, this.Length - 6);
                readStart += this.Length - 6;
            }
            return isParseSucced;
        }





        /// <summary>
        /// 给cpu发送的按位取反的包（相应的crc也按位取反）
        /// </summary>
        public void InvertByBit()
        {
            // Complements every serialized field in place. modbusAddr is left alone, and the CRC
            // is not recomputed. Applying this twice restores the original bytes.
            for (int i = 0; i < this.crc.Length; i++)
            {
                this.crc[i] = (byte)~this.crc[i];
            }

            for (int i = 0; i < this.totalElmentsCrc.Length; i++)
            {
                this.totalElmentsCrc[i] = (byte)~this.totalElmentsCrc[i];
            }
            for (int i = 0; i < this.length.Length; i++)
            {
                this.length[i] = (byte)~this.length[i];
            }

            for (int i = 0; i < this.totalElementsLenth.Length; i++)
            {
                this.totalElementsLenth[i] = (byte)~this.totalElementsLenth[i];
            }

            for (int i = 0; i < this.elementsCount.Length; i++)
            {
                this.elementsCount[i] = (byte)~this.elementsCount[i];
            }

            if (this.elementLenthArr != null)
            {
                for (int i = 0; i < this.elementLenthArr.Length; i++)
                {
                    this.elementLenthArr[i] = (byte)~this.elementLenthArr[i];
                }
            }
        }

        /// <summary>
        /// Compares the address, both CRCs, both lengths, the count and the table, and ignores
        /// ParsedSucceed. Any single difference returns false.
        /// </summary>
        public bool EqualsTo(CpuElementLiabraryHeader other)
        {
            //只比对关键的几个
            if (this.ModbusAddr != other.ModbusAddr)
            {
                return false;
            }
            if (this.Crc != other.Crc)
            {
                return false;
            }
            if (this.TotalElementsCrc != other.TotalElementsCrc) 
            {
                return false;
            }
            if (this.Length != other.Length)
            {
                return false;
            }
            if (this.TotalElementsLenth != other.TotalElementsLenth)
            {
                return false;
            }
            if (this.ElementsCount != other.ElementsCount)
            {
                return false;
            }
            if(!ElementLenthArrEqualsTo(other))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Expects other to be the InvertByBit form of this header. The address is compared
        /// directly, because InvertByBit does not change it, and every other field is compared
        /// against other's complemented value.
        /// </summary>
        public bool InvertedEqualsTo(CpuElementLiabraryHeader other)
        {
            //只比对关键的几个
            if (this.ModbusAddr != other.ModbusAddr)
            {
                return false;
            }
            // Compares this header's CRC against the complement of other's stored bytes.
            if (this.Crc != other.InvertedCrc)
            {
                return false;
            }
            if (this.TotalElementsCrc != other.InvertedTotalElementsCrc)
            {
                return false;
            }
            if (this.Length != other.InvertedLength)
            {
                return false;
            }
            if (this.TotalElementsLenth != other.InvertedTotalElementsLenth)
            {
                return false;
            }
            if (this.ElementsCount != other.InvertedElementsCount)
            {
                return false;
            }
            // Compares the tables against each other's complement. Both tables must hold
            // 2*ElementsCount bytes.
            if (!InvertedElementLenthArrEqualsTo(other))
            {
                return false;
            }
            return true;
        }
    }
}
