/*
 * Builds, serialises and parses the header of a CPU function library as little byte arrays, one
 * per field, in the order a device stores them. Initialize or AddCpuElements fills the header from
 * CpuFuncBlock lists: a per-element length table, the summed length, a CRC chained across all
 * block images, and a header CRC over every byte after the CRC field. ToConfigBytes lays the
 * fields out in that order, and the Generate... methods wrap either that image or a read request
 * into a TCP or serial frame. Replies pass through ParseFrom..., which copies fields as far as the
 * reply reaches and checks the header CRC once the fixed 16 bytes are present. InvertByBit and the
 * Inverted... members compare a header against one whose bytes are all complemented.
 */
using System;
using System.Collections.Generic;

namespace GarroLix
{
    /// <summary>
    /// A default instance has every array null, so the constructors or Initialize must run before
    /// members that index those arrays. Assigning the struct copies only the array references, so
    /// two copies share and mutate the same bytes; the copy constructor is the way to get
    /// independent arrays.
    /// </summary>
    [Serializable]
    public struct CpuFuncLiabraryHeader
    {
        /// <summary>
        /// Deep-copies every array and resets parsedSucceed to false. The length table size comes
        /// from the copied element count, so the source's table must hold at least 2 * count bytes;
        /// with a count of 0 this yields an empty, non-null table rather than null.
        /// </summary>
        public CpuFuncLiabraryHeader( CpuFuncLiabraryHeader cpuElementLiabraryHeader)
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

            // Element count is stored low byte first, e.g. bytes 0x03,0x00 give 3 and a 6-byte
            // table.
            int elementsCountInt = elementsCount[0] + (elementsCount[1] << 8);
            elementLenthArr = new byte[2 * elementsCountInt];
            if (elementsCountInt > 0)
            {
                Array.Copy(cpuElementLiabraryHeader.elementLenthArr, elementLenthArr, 2 * elementsCountInt);
            }
            parsedSucceed = false;
        }

        /// <summary>
        /// Produces the same empty header as Initialize(addr). The running element CRC is
        /// 0xFFFFFFFF, length is 6, the total length and count are zero, and the table is null. The
        /// header CRC is then computed inline over the 12 bytes after the CRC field.
        /// </summary>
        public CpuFuncLiabraryHeader(int addr)
        {
            modbusAddr = new byte[2];
            // The address is stored high byte first, unlike every other multi-byte field here;
            // e.g. 0x1C00 becomes 0x1C,0x00.
            modbusAddr[0] = (byte)(addr >> 8);
            modbusAddr[1] = (byte)addr;
            crc = new byte[4];
            totalElmentsCrc = new byte[4];
            totalElmentsCrc[0] = 0xFF;
            totalElmentsCrc[1] = 0xFF;
            totalElmentsCrc[2] = 0xFF;
            totalElmentsCrc[3] = 0xFF;
            length = new byte[2];
            // Length 6 is the bytes that follow the length field when there are no elements: 4 for
            // the total length plus 2 for the count.
            length[0] = 6;
            length[1] = 0;
            totalElementsLenth = new byte[4];
            totalElementsLenth[0] = 0x00;
            totalElementsLenth[1] = 0x00;
            totalElementsLenth[2] = 0x00;
            totalElementsLenth[3] = 0x00;
            elementsCount = new byte[2];
            elementsCount[0] = 0;
            elementsCount[1] = 0;
            elementLenthArr = null;

            // 4 + 2 + 4 + 2 = 12 bytes, in the same order ToConfigBytes writes them after the CRC
            // field.
            int totalCrcDecLenth = (totalElmentsCrc.Length + length.Length + totalElementsLenth.Length + elementsCount.Length);
            int totalCrcPar = 0;
            byte[] crcFilter = new byte[totalCrcDecLenth];
            Array.Copy(totalElmentsCrc, 0, crcFilter, totalCrcPar, 4);
            totalCrcPar += 4;
            Array.Copy(length, 0, crcFilter, totalCrcPar, 2);
            totalCrcPar += 2;
            Array.Copy(totalElementsLenth, 0, crcFilter, totalCrcPar, 4);
            totalCrcPar += 4;
            Array.Copy(elementsCount, 0, crcFilter, totalCrcPar, 2);
            totalCrcPar += 2;
            uint crcPar = CRC.Common_CRC32(crcFilter, (ushort)totalCrcDecLenth);
            crc[0] = (byte)crcPar;
            crc[1] = (byte)(crcPar >> 8);
            crc[2] = (byte)(crcPar >> 16);
            crc[3] = (byte)(crcPar >> 24);

            parsedSucceed = false;
        }

        /// <summary>
        /// Resets to an empty header, like the int constructor, but goes through the property
        /// setters. Because this is a struct, it must be called on a variable, not a temporary
        /// copy, or the changes are lost.
        /// </summary>
        public void Initialize(int addr = 0x1C00)
        {
            modbusAddr = new byte[2];
            ModbusAddr = addr;
            crc = new byte[4];
            totalElmentsCrc = new byte[4];
            length = new byte[2];
            length[0] = 6;
            length[1] = 0;
            totalElementsLenth = new byte[4];
            elementsCount = new byte[2];
            ElementsCount = 0;
            elementLenthArr = null;
            // 0xFFFFFFFF is the starting value that SetTotalElementsCrc and AddCpuElements chain
            // the block CRCs from, so an empty header is ready for appending.
            TotalElementsCrc = 0xFFFFFFFF;

            CalcCrc();
        }

        /// <summary>
        /// Builds a full header for the given blocks. The table and count are sized before
        /// SetFuncBlockLenthArr writes into the table, and CalcCrc runs last because the header CRC
        /// covers the table, the total length and the element CRC. Example: two blocks of 0x0120
        /// and 0x0034 bytes give length 10, table 20 01 34 00, total length 340 and
        /// ConfigBytesLenth 20.
        /// </summary>
        public void Initialize(List<CpuFuncBlock> cpuFuncBlocks, int addr = 0x1C00)
        {
            modbusAddr = new byte[2];
            ModbusAddr = addr;
            crc = new byte[4];
            totalElmentsCrc = new byte[4];
            length = new byte[2];
            // Length is 6 fixed bytes plus 2 per element, written low byte first.
            length[0] = (byte)(6 + cpuFuncBlocks.Count * 2);
            length[1] = (byte)((6 + cpuFuncBlocks.Count * 2) >> 8);
            totalElementsLenth = new byte[4];
            elementsCount = new byte[2];
            elementLenthArr = new byte[cpuFuncBlocks.Count * 2];
            ElementsCount = cpuFuncBlocks.Count;

            SetFuncBlockLenthArr(cpuFuncBlocks);
            SetTotalElementsCrc(cpuFuncBlocks);

            CalcCrc();
        }

        /// <summary>
        /// Appends blocks without rebuilding: it grows the table and keeps the old entries. It adds
        /// the new lengths to the stored total and continues the segmented CRC from the stored
        /// element CRC. Starting from an empty header, this makes exactly the same CRC calls as
        /// Initialize with the same list, and appending A then B matches one call with A followed
        /// by B. A null or empty list changes nothing, not even the header CRC. The count, length
        /// and total-length arrays must already exist.
        /// </summary>
        public void AddCpuElements(List<CpuFuncBlock> cpuFuncBlocks)
        {
            if (cpuFuncBlocks != null && cpuFuncBlocks.Count > 0)
            {
                int elementCountOld = elementsCount[0] + (elementsCount[1] << 8);
                int elementAdd = cpuFuncBlocks.Count;
                int elementCountNew = elementCountOld + elementAdd;
                elementsCount[0] = (byte)elementCountNew;
                elementsCount[1] = (byte)(elementCountNew >> 8);

                length[0] = (byte)(6 + elementCountNew * 2);
                length[1] = (byte)((6 + elementCountNew * 2) >> 8);

                // The old table is kept so its bytes can be copied into the larger array; it is
                // null for a freshly emptied header.
                byte[] elementLenthArrOld = elementLenthArr;
                elementLenthArr = new byte[elementCountNew * 2];

                if(elementLenthArrOld != null && elementCountOld > 0)
                {
                    Array.Copy(elementLenthArrOld, 0, elementLenthArr, 0, elementCountOld * 2);
                }

                // The stored total is read back low byte first so the new block lengths can be
                // added to it.
                int ttlElementLenthOld = totalElementsLenth[0] + (totalElementsLenth[1] << 8) + (totalElementsLenth[2] << 16) + (totalElementsLenth[3] << 24);
                int ttlElementLenthAdd = 0;

                uint ttlElementCrcOld = totalElmentsCrc[0] + ((uint)totalElmentsCrc[1] << 8) + ((uint)totalElmentsCrc[2] << 16) + ((uint)totalElmentsCrc[3] << 24);

                for (int i = 0; i < cpuFuncBlocks.Count; i++)
                {
                    // Each entry is the block's ConfigBytesLenth as two bytes, low first, placed
                    // after the existing entries; values above 0xFFFF keep only their low 16 bits.
                    elementLenthArr[elementCountOld * 2 + i * 2] = (byte)cpuFuncBlocks[i].ConfigBytesLenth;
                    elementLenthArr[elementCountOld * 2 + i * 2 + 1] = (byte)(cpuFuncBlocks[i].ConfigBytesLenth >> 8);

                    ttlElementLenthAdd += cpuFuncBlocks[i].ConfigBytesLenth;

                    // The stored element CRC is passed in as the running value, so each block's
                    // image extends the CRC over all earlier blocks.
                    ttlElementCrcOld = (uint)CRC.Common_SegmentCRC32(ttlElementCrcOld, cpuFuncBlocks[i].ToConfigBytes(), (uint)cpuFuncBlocks[i].ConfigBytesLenth);
                }

                TotalElementsLenth = ttlElementLenthOld + ttlElementLenthAdd;

                TotalElementsCrc = (uint)ttlElementCrcOld;

                // Recomputed last, because every field it covers has just changed.
                CalcCrc();
            }
        }

        /// <summary>
        /// Read and written high byte first. A null array reads as 0, and the setter allocates one
        /// if needed.
        /// </summary>
        public int ModbusAddr
        {
            get
            {
                if (modbusAddr == null)
                {
                    return 0;
                }

                return (modbusAddr[0] << 8) + modbusAddr[1];
            }
            set
            {
                if(modbusAddr == null)
                {
                    modbusAddr = new byte[2];
                }

                modbusAddr[0] = (byte)(value >> 8);
                modbusAddr[1] = (byte)(value);
            }
        }

        /// <summary>
        /// Copies the first two bytes as given, high byte first; the array must already be
        /// allocated.
        /// </summary>
        public void SetModbusAddr(byte[] addr)
        {
            Array.Copy(addr, modbusAddr, 2);
        }

        /// <summary>
        /// The header CRC, stored low byte first. It is computed by CalcCrc over all bytes after
        /// this field and checked against replies in ParseFrom....
        /// </summary>
        public UInt32 MsgSgmntCrc
        {
            get
            {
                return crc[0] + ((uint)crc[1] << 8) + ((uint)crc[2] << 16) + ((uint)crc[3] << 24);
            }
            set
            {
                if(crc == null)
                {
                    crc = new byte[4];
                }

                crc[0] = (byte)value;
                crc[1] = (byte)(value >> 8);
                crc[2] = (byte)(value >> 16);
                crc[3] = (byte)(value >> 24);
            }
        }

        /// <summary>
        /// Complements each byte before reassembling, so the result equals ~MsgSgmntCrc. Against a
        /// header after InvertByBit, it yields that header's CRC from before the inversion.
        /// </summary>
        public UInt32 InvertedMsgSgmntCrc
        {
            get
            {
                return (byte)(~(crc[0])) + (((uint)(byte)~crc[1]) << 8) + (((uint)(byte)~crc[2]) << 16) + (((uint)(byte)~crc[3]) << 24);
            }
        }

        /// <summary>
        /// Copies at most 4 bytes; a shorter input leaves the remaining CRC bytes unchanged.
        /// </summary>
        public void SetCrc(byte[] crcPar)
        {
            int len = crcPar.Length > crc.Length ? crc.Length : crcPar.Length;
            Array.Copy(crcPar, crc, len);
        }

        /// <summary>
        /// Same low-byte-first layout as the MsgSgmntCrc setter, but it does not allocate a missing
        /// array.
        /// </summary>
        public void SetCrc(UInt32 crcPar)
        {
            crc[0] = (byte)crcPar;
            crc[1] = (byte)(crcPar >> 8);
            crc[2] = (byte)(crcPar >> 16);
            crc[3] = (byte)(crcPar >> 24);
        }

        /// <summary>
        /// The CRC chained across all function block images, low byte first. Changing it through
        /// this setter does not refresh the header CRC.
        /// </summary>
        public UInt32 TotalElementsCrc
        {
            get
            {
                return totalElmentsCrc[0] + ((uint)totalElmentsCrc[1] << 8) + ((uint)totalElmentsCrc[2] << 16) + ((uint)totalElmentsCrc[3] << 24);
            }
            set
            {
                if(totalElmentsCrc == null)
                {
                    totalElmentsCrc = new byte[4];
                }

                totalElmentsCrc[0] = (byte)value;
                totalElmentsCrc[1] = (byte)(value >> 8);
                totalElmentsCrc[2] = (byte)(value >> 16);
                totalElmentsCrc[3] = (byte)(value >> 24);
            }
        }

        public UInt32 InvertedTotalElementsCrc
        {
            get
            {
                return (byte)(~(totalElmentsCrc[0])) + (((uint)(byte)~totalElmentsCrc[1]) << 8) + (((uint)(byte)~totalElmentsCrc[2]) << 16) + (((uint)(byte)~totalElmentsCrc[3]) << 24);
            }
        }

        /// <summary>
        /// Low-byte-first write into the existing array, without the null check of the property
        /// setter.
        /// </summary>
        private void SetTotalElementsCrc(UInt32 crcPar)
        {
            totalElmentsCrc[0] = (byte)crcPar;
            totalElmentsCrc[1] = (byte)(crcPar >> 8);
            totalElmentsCrc[2] = (byte)(crcPar >> 16);
            totalElmentsCrc[3] = (byte)(crcPar >> 24);
        }

        /// <summary>
        /// Copies exactly 4 bytes from the input.
        /// </summary>
        private void SetTotalElementsCrc(byte[] crcPar)
        {
            Array.Copy(crcPar, totalElmentsCrc, 4);
        }

        /// <summary>
        /// Starts from 0xFFFFFFFF and feeds each block's configuration bytes, with its
        /// ConfigBytesLenth as the length, into the segmented CRC in list order. Reordering the
        /// list therefore changes the result. A null list leaves the stored value unchanged.
        /// </summary>
        private void SetTotalElementsCrc(List<CpuFuncBlock> cpuFuncBlocks)
        {
            if (cpuFuncBlocks != null)
            {
                uint crcTmp = 0xFFFFFFFF;

                for (int i = 0; i < cpuFuncBlocks.Count; i++)
                {
                    crcTmp = (uint)CRC.Common_SegmentCRC32(crcTmp, cpuFuncBlocks[i].ToConfigBytes(), (uint)cpuFuncBlocks[i].ConfigBytesLenth);
                }

                TotalElementsCrc = crcTmp;
            }
        }

        /// <summary>
        /// The byte count that follows the length field: 6 plus 2 per element, low byte first.
        /// ConfigBytesLenth and the full read request are derived from it.
        /// </summary>
        public int MsgSgmntLength
        {
            get
            {
                return length[0] + (length[1] << 8);
            }
            set
            {
                if(length == null)
                {
                    length = new byte[2];
                }

                length[0] = (byte)value;
                length[1] = (byte)(value >> 8);
            }
        }

        public int InvertedMsgSgmntLength
        {
            get
            {
                // Each byte is complemented and cast back to byte before shifting, so the result
                // stays within 16 bits, e.g. 0x000A reads as 0xFFF5.
                return (byte)(~(length[0])) + (((byte)~length[1]) << 8);
            }
        }

        public void SetMsgSgmntLength(byte[] lenthPar)
        {
            Array.Copy(lenthPar, length, 2);
        }

        /// <summary>
        /// The sum of all block lengths, low byte first. A top byte of 0x80 or more reads as a
        /// negative int.
        /// </summary>
        public int TotalElementsLenth
        {
            get
            {
                return totalElementsLenth[0] + (totalElementsLenth[1] << 8) + (totalElementsLenth[2] << 16) + (totalElementsLenth[3] << 24);
            }
            set
            {
                if(totalElementsLenth == null)
                {
                    totalElementsLenth = new byte[4];
                }

                totalElementsLenth[0] = (byte)value;
                totalElementsLenth[1] = (byte)(value >> 8);
                totalElementsLenth[2] = (byte)(value >> 16);
                totalElementsLenth[3] = (byte)(value >> 24);
            }
        }

        public int InvertedTotalElementsLenth
        {
            get
            {
                // Built the same way as the TotalElementsLenth getter, so both sides of a
                // comparison can turn negative in the same cases.
                return (byte)(~(totalElementsLenth[0])) + (((byte)~totalElementsLenth[1]) << 8) + (((byte)~totalElementsLenth[2]) << 16) + (((byte)~totalElementsLenth[3]) << 24);
            }
        }

        /// <summary>
        /// Low-byte-first write into the existing array, without the null check of the property
        /// setter.
        /// </summary>
        private void SetTotalElementsLenth(int totalLenth)
        {
            totalElementsLenth[0] = (byte)totalLenth;
            totalElementsLenth[1] = (byte)(totalLenth >> 8);
            totalElementsLenth[2] = (byte)(totalLenth >> 16);
            totalElementsLenth[3] = (byte)(totalLenth >> 24);
        }

        private void SetTotalElementsLenth(byte[] totalLenth)
        {
            Array.Copy(totalLenth, totalElementsLenth, 4);
        }

        /// <summary>
        /// Stored low byte first. Setting it does not resize the length table or change the length
        /// field.
        /// </summary>
        public int ElementsCount
        {
            get
            {
                return elementsCount[0] + (elementsCount[1] << 8);
            }
            set
            {
                if(elementsCount == null)
                {
                    elementsCount = new byte[2];
                }

                elementsCount[0] = (byte)value;
                elementsCount[1] = (byte)(value >> 8);
            }
        }

        /// <summary>
        /// Yields the original count when read on a header whose bytes were complemented, e.g.
        /// stored FD FF gives 2.
        /// </summary>
        public int InvertedElementsCount
        {
            get
            {
                return (byte)(~(elementsCount[0])) + (((byte)~elementsCount[1]) << 8);
            }
        }

        public void SetElementsCount(byte[] elementCountPar)
        {
            Array.Copy(elementCountPar, elementsCount, 2);
        }

        /// <summary>
        /// Returns and replaces the array reference itself. Replacing it does not update the count,
        /// the length field or either CRC.
        /// </summary>
        public byte[] ElementLenthArr
        {
            get
            {
                return elementLenthArr;
            }
            set
            {
                elementLenthArr = value;
            }
        }

        /// <summary>
        /// Compares only the first 2 * ElementsCount bytes, so both tables must be at least that
        /// long; for a zero count it returns true even if either table is null.
        /// </summary>
        public bool ElementLenthArrEqualsTo(CpuFuncLiabraryHeader other)
        {
            if(ElementsCount != other.ElementsCount)
            {
                return false;
            }

            int elementLenth = ElementsCount * 2;
            for(int i = 0; i < elementLenth; i++)
            {
                if(ElementLenthArr[i] != other.ElementLenthArr[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Matches when the other header stores the bitwise complement of this count and of each
        /// table byte, as InvertByBit produces.
        /// </summary>
        public bool InvertedElementLenthArrEqualsTo(CpuFuncLiabraryHeader other)
        {
            if (ElementsCount != other.InvertedElementsCount)
            {
                return false;
            }

            int elementLenth = ElementsCount * 2;
            for (int i = 0; i < elementLenth; i++)
            {
                if (ElementLenthArr[i] != (byte)(~(other.ElementLenthArr[i])))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes entry elementIndex as two bytes, low first, at offset 2 * elementIndex; the table
        /// must already be long enough.
        /// </summary>
        private void SetFuncBlockLenth(int elementIndex, int lenth)
        {
            elementLenthArr[2 * elementIndex] = (byte)lenth;
            elementLenthArr[2 * elementIndex + 1] = (byte)(lenth >> 8);
        }

        /// <summary>
        /// Copies only as many bytes as both arrays hold, so the table must already be sized for
        /// the element count; extra input bytes are dropped.
        /// </summary>
        public void SetFuncBlockLenthArr(byte[] elementLenthArrPar)
        {
            int len = elementLenthArrPar.Length > elementLenthArr.Length ? elementLenthArr.Length : elementLenthArrPar.Length;
            Array.Copy(elementLenthArrPar, elementLenthArr, len);
        }

        /// <summary>
        /// Fills each table entry and sums the block lengths into TotalElementsLenth in one pass; a
        /// null list leaves both unchanged.
        /// </summary>
        private void SetFuncBlockLenthArr(List<CpuFuncBlock> cpuFuncBlocks)
        {
            if (cpuFuncBlocks != null)
            {
                int totalLenthTmp = 0;

                for(int i = 0; i < cpuFuncBlocks.Count; i++)
                {
                    totalLenthTmp += cpuFuncBlocks[i].ConfigBytesLenth;
                    SetFuncBlockLenth(i, cpuFuncBlocks[i].ConfigBytesLenth);
                }

                TotalElementsLenth = totalLenthTmp;
            }
        }

        /// <summary>
        /// Writes the header image in device order: CRC(4), element CRC(4), length(2), total
        /// length(4), count(2), then the table. The buffer size comes from the length field, so it
        /// must agree with the arrays. For two elements, length 10 gives 20 bytes = 4+4+2+4+2+4. A
        /// null table is left out, which fits only an empty header whose length is 6.
        /// </summary>
        public byte[] ToConfigBytes()
        {
            byte[] configBytes = new byte[ConfigBytesLenth];

            int totalBytesCount = 0;

            Array.Copy(this.crc, 0, configBytes, totalBytesCount, this.crc.Length);

            totalBytesCount += this.crc.Length;

            Array.Copy(this.totalElmentsCrc, 0, configBytes, totalBytesCount, this.totalElmentsCrc.Length);

            totalBytesCount += this.totalElmentsCrc.Length;

            Array.Copy(this.length, 0, configBytes, totalBytesCount, this.length.Length);

            totalBytesCount += this.length.Length;

            Array.Copy(this.totalElementsLenth, 0, configBytes, totalBytesCount, this.totalElementsLenth.Length);

            totalBytesCount += this.totalElementsLenth.Length;

            Array.Copy(this.elementsCount, 0, configBytes, totalBytesCount, this.elementsCount.Length);

            totalBytesCount += this.elementsCount.Length;

            if (this.elementLenthArr != null)
            {
                Array.Copy(this.elementLenthArr, 0, configBytes, totalBytesCount, this.elementLenthArr.Length);

                totalBytesCount += this.elementLenthArr.Length;
            }

            return configBytes;
        }

        /// <summary>
        /// The 10 bytes up to and including the length field, plus the bytes the length field
        /// counts; an empty header gives 10 + 6 = 16.
        /// </summary>
        public int ConfigBytesLenth
        {
            get
            {
                return 10 + (length[0] + (length[1] << 8));
            }
        }

        public bool ParsedSucceed
        {
            get { return parsedSucceed; }
            set { parsedSucceed = value; }
        }

        /// <summary>
        /// Feeds everything after the CRC field into Common_CRC32, which is the same range
        /// ParseFrom... checks on replies. It must run after any change to those fields or the
        /// stored CRC will not match.
        /// </summary>
        private void CalcCrc()
        {
            // 12 fixed bytes, plus the table when present, e.g. 16 for two elements.
            int totalCrcDecLenth = totalElmentsCrc.Length + length.Length + totalElementsLenth.Length + elementsCount.Length;
            if (elementLenthArr != null)
            {
                totalCrcDecLenth += elementLenthArr.Length;
            }

            int totalCrcPar = 0;

            byte[] crcFilter = new byte[totalCrcDecLenth];

            Array.Copy(totalElmentsCrc, 0, crcFilter, totalCrcPar, 4);
            totalCrcPar += 4;

            Array.Copy(length, 0, crcFilter, totalCrcPar, 2);
            totalCrcPar += 2;

            Array.Copy(totalElementsLenth, 0, crcFilter, totalCrcPar, 4);
            totalCrcPar += 4;

            Array.Copy(elementsCount, 0, crcFilter, totalCrcPar, 2);
            totalCrcPar += 2;

            if (elementLenthArr != null)
            {
                Array.Copy(elementLenthArr, 0, crcFilter, totalCrcPar, elementLenthArr.Length);
                totalCrcPar += elementLenthArr.Length;
            }

            uint crcPar = CRC.Common_CRC32(crcFilter, (ushort)totalCrcDecLenth);
            MsgSgmntCrc = crcPar;
        }

        /// <summary>
        /// Returns the same bytes CalcCrc hashes. Unlike CalcCrc, it expects the table to be
        /// non-null, even if empty.
        /// </summary>
        public byte[] ToConfigBytesForCrc()
        {
            byte[] configBytesForCrc = new byte[0 + totalElmentsCrc.Length + length.Length + totalElementsLenth.Length +
                elementsCount.Length + elementLenthArr.Length];

            int totalBytesCount = 0;

            Array.Copy(this.totalElmentsCrc, 0, configBytesForCrc, totalBytesCount, this.totalElmentsCrc.Length);

            totalBytesCount += this.totalElmentsCrc.Length;

            Array.Copy(this.length, 0, configBytesForCrc, totalBytesCount, this.length.Length);

            totalBytesCount += this.length.Length;

            Array.Copy(this.totalElementsLenth, 0, configBytesForCrc, totalBytesCount, this.totalElementsLenth.Length);

            totalBytesCount += this.totalElementsLenth.Length;

            Array.Copy(this.elementsCount, 0, configBytesForCrc, totalBytesCount, this.elementsCount.Length);

            totalBytesCount += this.elementsCount.Length;

            Array.Copy(this.elementLenthArr, 0, configBytesForCrc, totalBytesCount, this.elementLenthArr.Length);

            totalBytesCount += this.elementLenthArr.Length;

            return configBytesForCrc;
        }

        /// <summary>
        /// Fills the TCP frame with the whole header image at ModbusAddr, using function code 0x46
        /// and unit 0x02. ProtocolID 0 matches the Modbus TCP header. RegisterNumber carries the
        /// byte count, and Lenth is that count plus 6, e.g. 22 for an empty header. The frame's
        /// output stream is generated last, after every field is set.
        /// </summary>
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x0000;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x46;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            jalratoTcpInfoFrame.Lenth = 6 + ConfigBytesLenth;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// Serial counterpart of GenerateWTcpInfoFrame with the same unit, function code, address
        /// and payload. It has no transaction ID or protocol ID, and DataLenth takes the byte
        /// count.
        /// </summary>
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            int ConfigBytesLenthTmp = ConfigBytesLenth;
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x46;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenthTmp;
            jalratoSeInfoFrame.SetData(ToConfigBytes(), ConfigBytesLenth);
            jalratoSeInfoFrame.DataLenth = ConfigBytesLenthTmp;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// Requests only the first 10 bytes (CRC, element CRC and length field). Parsing that reply
        /// fills MsgSgmntLength, which the full read request below needs.
        /// </summary>
        public void GenerateRLenthTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x0000;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x45;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = 10;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// Serial form of the 10-byte request; it sets no data and no length on the frame.
        /// </summary>
        public void GenerateRLenthSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x45;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = 10;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// Requests the whole header, 10 + MsgSgmntLength bytes, so MsgSgmntLength must first hold
        /// the device's value, e.g. from parsing the reply to the 10-byte request.
        /// </summary>
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x0000;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x45;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            jalratoTcpInfoFrame.RegisterNumber = 10 + MsgSgmntLength;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// Serial form of the full-header request; MsgSgmntLength must already be set.
        /// </summary>
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x45;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = 10 + MsgSgmntLength;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// Copies fields in layout order as far as DataLenth reaches. A 10-byte reply fills only
        /// the CRC, the element CRC and the length, returns 0 and leaves parsedSucceed unchanged.
        /// From 16 bytes on, it checks the CRC, and beyond 16 it also reads the table. It returns 0
        /// or 5002 and needs every fixed array already allocated.
        /// </summary>
        public int ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            int errCode = 0;
            int indexTmp = 0;

            if (jalratoTcpInfoFrame.DataLenth >= 4)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, indexTmp, crc, 0, 4);
                indexTmp += 4;
            }

            if (jalratoTcpInfoFrame.DataLenth >= 8)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, indexTmp, totalElmentsCrc, 0, 4);
                indexTmp += 4;
            }

            if (jalratoTcpInfoFrame.DataLenth >= 10)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, indexTmp, this.length, 0, 2);
                indexTmp += 2;
            }

            if (jalratoTcpInfoFrame.DataLenth >= 14)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, indexTmp, totalElementsLenth, 0, 4);
                indexTmp += 4;
            }

            if (jalratoTcpInfoFrame.DataLenth >= 16)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, indexTmp, elementsCount, 0, 2);
                indexTmp += 2;

                // The CRC covers every received byte after the first 4, table included, e.g. 16
                // bytes for a 20-byte reply.
                int crcLenth = jalratoTcpInfoFrame.DataLenth - 4;
                byte[] crcDataBytes = new byte[crcLenth];
                Array.Copy(jalratoTcpInfoFrame.Data, 4, crcDataBytes, 0, crcLenth);

                UInt32 crcResult = CRC.Common_CRC32(crcDataBytes, (ushort)crcLenth);

                if (MsgSgmntCrc == crcResult)
                {
                    parsedSucceed = true;
                }
                else
                {
                    errCode = 5002;
                    parsedSucceed = false;

                    return errCode;
                }
            }

            if (jalratoTcpInfoFrame.DataLenth > 16)
            {
                // Table bytes are the length field minus the 6 fixed bytes that follow it. They
                // must not exceed 2 * count or run past the received data. For example, length 10
                // and count 2 give 4 bytes read from offset 16, ending at 20.
                int elementLenthBytes = MsgSgmntLength - 6;
                if (elementLenthBytes < 0 || elementLenthBytes > ElementsCount * 2 || indexTmp + elementLenthBytes > jalratoTcpInfoFrame.DataLenth)
                {
                    errCode = 5002;
                    parsedSucceed = false;

                    return errCode;
                }

                // The table is freshly sized to the count, so entries the reply did not cover stay
                // zero. A reply of exactly 16 bytes keeps the previous table.
                elementLenthArr = new byte[ElementsCount * 2];

                Array.Copy(jalratoTcpInfoFrame.Data, indexTmp, elementLenthArr, 0, elementLenthBytes);
                indexTmp += elementLenthBytes;
            }

            return errCode;
        }

        /// <summary>
        /// Serial counterpart of ParseFromTcpInfoFrame: the same thresholds, CRC range, table
        /// checks and 5002 error code, applied to the serial frame's Data and DataLenth.
        /// </summary>
        public int ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            int errCode = 0;
            int indexTmp = 0;

            if (jalratoSeInfoFrame.DataLenth >= 4)
            {
                Array.Copy(jalratoSeInfoFrame.Data, indexTmp, crc, 0, 4);
                indexTmp += 4;
            }

            if (jalratoSeInfoFrame.DataLenth >= 8)
            {
                Array.Copy(jalratoSeInfoFrame.Data, indexTmp, totalElmentsCrc, 0, 4);
                indexTmp += 4;
            }

            if (jalratoSeInfoFrame.DataLenth >= 10)
            {
                Array.Copy(jalratoSeInfoFrame.Data, indexTmp, this.length, 0, 2);
                indexTmp += 2;
            }

            if (jalratoSeInfoFrame.DataLenth >= 14)
            {
                Array.Copy(jalratoSeInfoFrame.Data, indexTmp, totalElementsLenth, 0, 4);
                indexTmp += 4;
            }

            if (jalratoSeInfoFrame.DataLenth >= 16)
            {
                Array.Copy(jalratoSeInfoFrame.Data, indexTmp, elementsCount, 0, 2);
                indexTmp += 2;

                int crcLenth = jalratoSeInfoFrame.DataLenth - 4;
                byte[] crcDataBytes = new byte[crcLenth];
                Array.Copy(jalratoSeInfoFrame.Data, 4, crcDataBytes, 0, crcLenth);

                UInt32 crcResult = CRC.Common_CRC32(crcDataBytes, (ushort)crcLenth);

                if (MsgSgmntCrc == crcResult)
                {
                    parsedSucceed = true;
                }
                else
                {
                    errCode = 5002;
                    parsedSucceed = false;

                    return errCode;
                }
            }

            if (jalratoSeInfoFrame.DataLenth > 16)
            {
                int elementLenthBytes = MsgSgmntLength - 6;
                if (elementLenthBytes < 0 || elementLenthBytes > ElementsCount * 2 || indexTmp + elementLenthBytes > jalratoSeInfoFrame.DataLenth)
                {
                    errCode = 5002;
                    parsedSucceed = false;

                    return errCode;
                }

                elementLenthArr = new byte[ElementsCount * 2];
                Array.Copy(jalratoSeInfoFrame.Data, indexTmp, elementLenthArr, 0, elementLenthBytes);
                indexTmp += elementLenthBytes;
            }

            return errCode;
        }

        /// <summary>
        /// Complements every byte of all fields except the address and parsedSucceed; a second call
        /// restores the original. The table must be non-null. Struct copies made by assignment
        /// share these arrays, so they are inverted too; use the copy constructor for an
        /// independent copy.
        /// </summary>
        public void InvertByBit()
        {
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

            for (int i = 0; i < this.elementLenthArr.Length; i++)
            {
                this.elementLenthArr[i] = (byte)~this.elementLenthArr[i];
            }
        }

        /// <summary>
        /// Compares the address, both CRCs, both lengths, the count and the table; parsedSucceed is
        /// not compared.
        /// </summary>
        public bool EqualsTo(CpuFuncLiabraryHeader other)
        {
            if(ModbusAddr != other.ModbusAddr)
            {
                return false;
            }

            if(MsgSgmntCrc != other.MsgSgmntCrc)
            {
                return false;
            }

            if (TotalElementsCrc != other.TotalElementsCrc)
            {
                return false;
            }

            if (MsgSgmntLength != other.MsgSgmntLength)
            {
                return false;
            }

            if (TotalElementsLenth != other.TotalElementsLenth)
            {
                return false;
            }

            if (ElementsCount != other.ElementsCount)
            {
                return false;
            }

            if (!ElementLenthArrEqualsTo(other))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when other is this header after InvertByBit. The address is compared directly
        /// because InvertByBit leaves it unchanged, and every other field is compared with the
        /// complement of other's bytes.
        /// </summary>
        public bool InvertedEqualsTo(CpuFuncLiabraryHeader other)
        {
            if (ModbusAddr != other.ModbusAddr)
            {
                return false;
            }

            if (MsgSgmntCrc != other.InvertedMsgSgmntCrc)
            {
                return false;
            }

            if (TotalElementsCrc != other.InvertedTotalElementsCrc)
            {
                return false;
            }

            if (MsgSgmntLength != other.InvertedMsgSgmntLength)
            {
                return false;
            }

            if (TotalElementsLenth != other.InvertedTotalElementsLenth)
            {
                return false;
            }

            if (ElementsCount != other.InvertedElementsCount)
            {
                return false;
            }

            if (!InvertedElementLenthArrEqualsTo(other))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks only that the CRC, element CRC and length arrays exist, which is false for a
        /// default instance.
        /// </summary>
        public bool IsValid
        {
            get 
            {
                return (crc != null) && (totalElmentsCrc != null) && (length != null);
            }
        }

        /// <summary>
        /// The address, two bytes stored high byte first.
        /// </summary>
        private byte[] modbusAddr;
        /// <summary>
        /// The header CRC over every serialised byte after this field, 4 bytes low first.
        /// </summary>
        private byte[] crc;
        /// <summary>
        /// The running CRC over all block images, 4 bytes low first.
        /// </summary>
        private byte[] totalElmentsCrc;
        /// <summary>
        /// The count of bytes that follow this field in the image, 2 bytes low first.
        /// </summary>
        private byte[] length;
        /// <summary>
        /// The sum of block lengths, 4 bytes low first.
        /// </summary>
        private byte[] totalElementsLenth;
        /// <summary>
        /// The number of elements, 2 bytes low first.
        /// </summary>
        private byte[] elementsCount;

        /// <summary>
        /// One 2-byte low-first length per element, 2 * count bytes; it is null for an empty
        /// header.
        /// </summary>
        private byte[] elementLenthArr;

        /// <summary>
        /// Set only by ParseFrom...: true after a passing CRC check, false after a failed check.
        /// </summary>
        private bool parsedSucceed;
    }
}
