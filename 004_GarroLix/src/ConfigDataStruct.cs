/*
 * Builds and parses register request frames, over TCP or a serial port, for a function-block
 * library made of one header plus a list of blocks, and for fixed memory segments of state and
 * error data. Library transfers run as numbered steps: a write runs the header and then each
 * block, and a read runs the header length, the header and then each block, until FinishWrite or
 * FinishRead reports the step count is reached. A successful header parse rebuilds the block list
 * with placeholder blocks, and the later block steps fill them in. The library also hands out
 * copies of block configuration bytes and renders blocks as JSON through a LogicEditGraphicManager
 * lookup. SegmentState and SegmentErrorData each keep a two-byte big-endian address and a data
 * buffer, send a function 0x03 read, and copy the reply bytes into the buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GarroLix
{
    /// <summary>
    /// A value type holding a header and a block list; copies of the struct share the same List
    /// instance, so only the copy constructor gives a copy its own list.
    /// </summary>
    [Serializable]
    public struct CpuFuncLiabrary
    {
        /// <summary>
        /// Source of the library's Modbus address, the per-element length table used for block
        /// reads, and the element count used to size the list after a header parse.
        /// </summary>
        CpuFuncLiabraryHeader header;

        /// <summary>
        /// Blocks in transfer order; position i is write step i + 1 and read step i + 2.
        /// </summary>
        List<CpuFuncBlock> cpuFuncBlocks;
     
        /// <summary>
        /// Taken from the header's address whenever a header is adopted or parsed, and used as the
        /// base when placeholder block addresses are numbered after a header parse.
        /// </summary>
        int startAddr;
        #region Constructors
        /// <summary>
        /// Gives the new library its own header and a new list with one block built from each
        /// source block, so adding or removing blocks later does not touch the source list.
        /// </summary>
        public CpuFuncLiabrary(CpuFuncLiabrary cpuElementLiabrary)
        {
            header = new CpuFuncLiabraryHeader(cpuElementLiabrary.header);

            cpuFuncBlocks = new List<CpuFuncBlock>();
            for (var i = 0; i < cpuElementLiabrary.CpuFuncCnt; ++i)
            {
                cpuFuncBlocks.Add(new CpuFuncBlock(cpuElementLiabrary[i]));
            }

            startAddr = cpuElementLiabrary.startAddr;
        }
        public CpuFuncLiabrary(int addr)
        {
            startAddr = addr;
            header = new CpuFuncLiabraryHeader(addr);
            cpuFuncBlocks = new List<CpuFuncBlock>();
        }
        public CpuFuncBlock this[int index]
        {
            get
            {
                return cpuFuncBlocks[index];
            }
        }
        public int CpuFuncCnt
        {
            get
            {
                return cpuFuncBlocks.Count;
            }
        }
        /// <summary>
        /// Write steps: step 0 is the header and steps 1..n are the blocks; with 3 blocks this is
        /// 4, so steps 0 to 3 are valid.
        /// </summary>
        public int WCnt
        {
            get
            {
                //  headr + element-count
                return 1 + cpuFuncBlocks.Count;
            }
        }
        /// <summary>
        /// Read steps: step 0 reads the header length, step 1 the header, and steps 2..n+1 the
        /// blocks; with 3 blocks this is 5.
        /// </summary>
        public int RCnt
        {
            get
            {
                //   header-lenth + header + element-count
                return 2 + cpuFuncBlocks.Count;
            }
        }
        /// <summary>
        /// Maps a write step to its address: step 0 gives the header address and step k gives block
        /// k - 1, so step 2 gives block 1.
        /// </summary>
        public int GetWFuncModbusAddrAt(int index)
        {
            if (index == 0)
            {
                return header.ModbusAddr;
            }
            else
            {
                return cpuFuncBlocks[index - 1].ModbusAddr;
            }
        }
        /// <summary>
        /// Maps a read step to its address: steps 0 and 1 both give the header address and step k
        /// from 2 up gives block k - 2.
        /// </summary>
        public int GetRFuncModbusAddrAt(int index)
        {
            if (index <= 1)
            {
                return header.ModbusAddr;
            }
            else
            {
                return cpuFuncBlocks[index - 2].ModbusAddr;
            }
        }
        /// <summary>
        /// Keeps the caller's list reference rather than copying it, so later changes the caller
        /// makes to that list show up in this library.
        /// </summary>
        public CpuFuncLiabrary(CpuFuncLiabraryHeader hdr, List<CpuFuncBlock> eleInfos)
        {
            header = hdr;
            cpuFuncBlocks = eleInfos;
            startAddr = hdr.ModbusAddr;
        }
        #endregion
        #region Properties
        public CpuFuncLiabraryHeader Header
        {
            get
            {
                return header;
            }
            set
            {
                header = value;
            }
        }
        public List<CpuFuncBlock> CpuFuncBlocks
        {
            get
            {
                return cpuFuncBlocks;
            }
            set
            {
                cpuFuncBlocks = value;
            }
        }
        #endregion
        #region Write Request

        /// <summary>
        /// Unlike GenerateWTcpInfoFrame(frame, index), the index passed to the element variant
        /// below is a direct block position with no step offset.
        /// </summary>
        public void GenerateWTcpInfoFrameOfHeader(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            header.GenerateWTcpInfoFrame(jalratoTcpInfoFrame);
        }
        public void GenerateWTcpInfoFrameOfElementAt(JalratoTcpInfoFrame jalratoTcpInfoFrame, int index)
        {
            cpuFuncBlocks[index].GenerateWTcpInfoFrame(jalratoTcpInfoFrame);
        }
        /// <summary>
        /// Write step dispatch for TCP: step 0 fills the frame from the header and step k from
        /// block k - 1; a step past the last block makes the list indexer throw.
        /// </summary>
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame, int index)
        {
            if (index == 0)
            {
                header.GenerateWTcpInfoFrame(jalratoTcpInfoFrame);
            }
            else
            {
                cpuFuncBlocks[index - 1].GenerateWTcpInfoFrame(jalratoTcpInfoFrame);
            }
        }
        /// <summary>
        /// Serial counterpart of the TCP write step dispatch, with the same step numbering.
        /// </summary>
        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame, int index)
        {
            if (index == 0)
            {
                header.GenerateWSeInfoFrame(jalratoSeInfoFrame);
            }
            else
            {
                cpuFuncBlocks[index - 1].GenerateWSeInfoFrame(jalratoSeInfoFrame);
            }
        }
        /// <summary>
        /// True once the step index reaches WCnt, so a loop that calls this before each step sends
        /// steps 0 to WCnt - 1.
        /// </summary>
        public bool FinishWrite(int index)
        {
            if (index >= WCnt)
            {
                return true;
            }
            return false;
        }
        #endregion Write Request
        #region Read Request
        /// <summary>
        /// True once the step index reaches RCnt, which with 3 blocks stops the read loop at step
        /// 5.
        /// </summary>
        public bool FinishRead(int index)
        {
            if (index >= RCnt)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region Logic
        /// <summary>
        /// Validity is decided by the header alone; the blocks are not checked.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return header.IsValid;
            }
        }
        
        /// <summary>
        /// Packs the whole library into one write request: header bytes first through SetData, then
        /// each block's bytes appended through AddData in list order.
        /// </summary>
        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x0000;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x46;
            jalratoTcpInfoFrame.StartAddr = header.ModbusAddr;
            // The running total counts configuration bytes, starting with the header's byte length
            // and adding each block's length.
            int nRegisterCnt = header.ConfigBytesLenth;
            jalratoTcpInfoFrame.SetData(header.ToConfigBytes(), header.ConfigBytesLenth);
            for (var i = 0; i < cpuFuncBlocks.Count; ++i)
            {
                nRegisterCnt += cpuFuncBlocks[i].ConfigBytesLenth;
                jalratoTcpInfoFrame.AddData(cpuFuncBlocks[i].ToConfigBytes(), cpuFuncBlocks[i].ConfigBytesLenth);
            }
            // Example: a 10-byte header and blocks of 20 and 30 bytes give 60 here and 66 for
            // Lenth below.
            jalratoTcpInfoFrame.RegisterNumber = nRegisterCnt;
            // The length field adds 6 to the data byte total computed above.
            jalratoTcpInfoFrame.Lenth = 6 + nRegisterCnt;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        /// <summary>
        /// Whole-library read request that sets only the start address and identifiers;
        /// RegisterNumber and Lenth are not assigned here, so the frame keeps whatever values it
        /// already held.
        /// </summary>
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x0000;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x45;
            jalratoTcpInfoFrame.StartAddr = header.ModbusAddr;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }
        private void GenerateRHeaderLenthTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            header.GenerateRLenthTcpInfoFrame(jalratoTcpInfoFrame);
        }
        private void GenerateRHeaderLenthSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            header.GenerateRLenthSeInfoFrame(jalratoSeInfoFrame);
        }
        private void GenerateRHeaderTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            header.GenerateRTcpInfoFrame(jalratoTcpInfoFrame);
        }
        private void GenerateRHeaderSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            header.GenerateRSeInfoFrame(jalratoSeInfoFrame);
        }
        
        /// <summary>
        /// Reads the block's length from the header's table, two bytes per block with the low byte
        /// first; a position at or past the block count sends nothing and leaves the frame as it
        /// was.
        /// </summary>
        private void GenerateRElementTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame,int index)
        {
            if(index < CpuFuncCnt)
            {
                // Example: for block 1 the bytes at table positions 2 and 3, say 0x10 and 0x01,
                // give 16 + 256 = 272.
                int lenth = header.ElementLenthArr[index * 2] + (header.ElementLenthArr[index * 2 + 1] << 8);
                CpuFuncBlocks[index].GenerateRTcpInfoFrame(jalratoTcpInfoFrame, lenth);
            }
        }
        private void GenerateRElementSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame, int index)
        {
            if (index < CpuFuncCnt)
            {
                int lenth = header.ElementLenthArr[index * 2] + (header.ElementLenthArr[index * 2 + 1] << 8);
                CpuFuncBlocks[index].GenerateRSeInfoFrame(jalratoSeInfoFrame, lenth);
            }
        }
        /// <summary>
        /// Read step dispatch for TCP: step 0 asks for the header length, step 1 for the header,
        /// and step k from 2 up for block k - 2.
        /// </summary>
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame, int index)
        {
            if (index == 0)
            {
                GenerateRHeaderLenthTcpInfoFrame(jalratoTcpInfoFrame);
            }
            else if (index == 1)
            {
                GenerateRHeaderTcpInfoFrame(jalratoTcpInfoFrame);
            }
            else
            {
                GenerateRElementTcpInfoFrame(jalratoTcpInfoFrame, index - 2);
            }
        }

        /// <summary>
        /// Serial counterpart of the TCP read step dispatch, with the same step numbering.
        /// </summary>
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame, int index)
        {
            if (index == 0)
            {
                GenerateRHeaderLenthSeInfoFrame(jalratoSeInfoFrame);
            }
            else if (index == 1)
            {
                GenerateRHeaderSeInfoFrame(jalratoSeInfoFrame);
            }
            else
            {
                GenerateRElementSeInfoFrame(jalratoSeInfoFrame, index - 2);
            }
        }
        /// <summary>
        /// The setter writes into this struct's header field, so setting it on a copy of the
        /// library (for example one from a property or list) changes only that copy.
        /// </summary>
        public bool HeaderParsedSucceed
        {
            get
            {
                return header.ParsedSucceed;
            }
            set
            {
                header.ParsedSucceed = value;
            }
        }
        /// <summary>
        /// On a successful header parse, throws away all current blocks and adds one placeholder
        /// per element the header reports, numbered 0..n-1.
        /// </summary>
        private int ParseHeaderFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            var status = header.ParseFromTcpInfoFrame(jalratoTcpInfoFrame);
            if (header.ParsedSucceed)
            {
                startAddr = header.ModbusAddr;
                cpuFuncBlocks.Clear();
                for (var i = 0; i < header.ElementsCount; ++i)
                {
                    // Placeholder addresses follow the header directly: a header at 100 with 3
                    // elements gives blocks at 101, 102 and 103.
                    cpuFuncBlocks.Add(new CpuFuncBlock(i, startAddr + 1 + i));
                }
            }
            return status;
        }
        /// <summary>
        /// Serial counterpart of the TCP header parse, with the same rebuild of the block list on
        /// success.
        /// </summary>
        private int ParseHeaderFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            var status = header.ParseFromSeInfoFrame(jalratoSeInfoFrame);
            if (header.ParsedSucceed)
            {
                startAddr = header.ModbusAddr;
                cpuFuncBlocks.Clear();
                for (var i = 0; i < header.ElementsCount; ++i)
                {
                    cpuFuncBlocks.Add(new CpuFuncBlock(i, startAddr + 1 + i));
                }
            }
            return status;
        }
        /// <summary>
        /// The block is read into a local, parsed, and stored back at the same index; the
        /// store-back keeps the result in the list when the block type is a value type, where the
        /// list indexer hands out a copy.
        /// </summary>
        private void ParseFuncBlockFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame, int index)
        {
            CpuFuncBlock cpuElementInfo = CpuFuncBlocks[index];
            cpuElementInfo.ParseFromTcpInfoFrame(jalratoTcpInfoFrame);
            CpuFuncBlocks[index] = cpuElementInfo;
        }
        private void ParseFuncBlockFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame, int index)
        {
            CpuFuncBlock cpuElementInfo = CpuFuncBlocks[index];
            cpuElementInfo.ParseFromSeInfoFrame(jalratoSeInfoFrame);
            CpuFuncBlocks[index] = cpuElementInfo;
        }
        /// <summary>
        /// Steps 0 and 1 both go to the header parse and return its status; block steps map step k
        /// to block k - 2 and always return 0, so block parse failures are not reported through
        /// this value.
        /// </summary>
        public int ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame, int index)
        {
            if (index <= 1)
            {
                return ParseHeaderFromTcpInfoFrame(jalratoTcpInfoFrame);
            }
            else
            {
                ParseFuncBlockFromTcpInfoFrame(jalratoTcpInfoFrame, index - 2);
            }
            return 0;
        }
        /// <summary>
        /// Serial counterpart of the TCP parse dispatch, with the same step mapping and return
        /// values.
        /// </summary>
        public int ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame, int index)
        {
            if (index <= 1)
            {
                return ParseHeaderFromSeInfoFrame(jalratoSeInfoFrame);
            }
            else
            {
                ParseFuncBlockFromSeInfoFrame(jalratoSeInfoFrame, index - 2);
            }
            return 0;
        }
        #endregion
        #region Compare
        /// <summary>
        /// Applies the bit inversion to the header and then to each block in list order.
        /// </summary>
        public void InvertByBit()
        {
            header.InvertByBit();
            for (var i = 0;i < cpuFuncBlocks.Count; ++i)
            {
                cpuFuncBlocks[i].InvertByBit();
            }
        }
        /// <summary>
        /// Compares the header first, then the block counts, then each block pair by position,
        /// stopping at the first mismatch; the same blocks in a different order are not equal.
        /// </summary>
        public bool EqualsTo(CpuFuncLiabrary other)
        {
            if(!header.EqualsTo(other.Header))
            {
                return false;
            }
            if(CpuFuncCnt != other.CpuFuncCnt)
            {
                return false;
            }
            for (var i = 0; i < CpuFuncCnt; ++i)
            {
                if (!CpuFuncBlocks[i].EqualsTo(other.CpuFuncBlocks[i]))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Same order of checks as EqualsTo, but each part is compared with its inverted-match
        /// test, for checking a library against a bit-inverted copy.
        /// </summary>
        public bool InvertedEqualsTo(CpuFuncLiabrary other)
        {
            if (!header.InvertedEqualsTo(other.Header))
            {
                return false;
            }
            if (CpuFuncCnt != other.CpuFuncCnt)
            {
                return false;
            }
            for (var i = 0; i < CpuFuncCnt; ++i)
            {
                if (!CpuFuncBlocks[i].InvertedEqualsTo(other.CpuFuncBlocks[i]))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion 
        #region 获取配置参数
        /// <summary>
        /// Looks the block up by list position and returns a new array holding the first
        /// ConfigLenth bytes of its Config; a position outside the list makes the list indexer
        /// throw.
        /// </summary>
        public byte[] GetFuncBlockCfg(int funcBlockIndex)
        {
            byte[] arrFuncCfg = new byte[cpuFuncBlocks[funcBlockIndex].ConfigLenth];
            Array.Copy(cpuFuncBlocks[funcBlockIndex].Config, arrFuncCfg, cpuFuncBlocks[funcBlockIndex].ConfigLenth);
            return arrFuncCfg;
        }

        /// <summary>
        /// Looks the block up by SerialNumber rather than position and copies the first match;
        /// returns null when no block has that number.
        /// </summary>
        public byte[] GetFuncBlockCfg_common(int funcBlockIndex)
        {
            foreach(var fb in cpuFuncBlocks)
            {
                if(fb.SerialNumber == funcBlockIndex)
                {
                    byte[] arrFuncCfg = new byte[fb.ConfigLenth];
                    Array.Copy(fb.Config, arrFuncCfg, fb.ConfigLenth);
                    return arrFuncCfg;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects copies from every block whose FuncCode and SerialNumber both match, in list
        /// order; returns an empty list, not null, when nothing matches.
        /// </summary>
        public List<byte[]> GetFuncBlockAllCfg_lidarRZD(int nFuncCode, int funcBlockIndex)
        {
            List<byte[]> arrFuncCfgList = new List<byte[]>();
            foreach (var fb in cpuFuncBlocks)
            {
                if (fb.FuncCode == nFuncCode && fb.SerialNumber == funcBlockIndex)
                {
                    byte[] arrFuncCfg = new byte[fb.ConfigLenth];
                    Array.Copy(fb.Config, arrFuncCfg, fb.ConfigLenth);
                    arrFuncCfgList.Add(arrFuncCfg);
                }
            }
            return arrFuncCfgList;
        }

        /// <summary>
        /// Returns the first block with a matching SerialNumber; 0 is returned both when none
        /// matches and when the block has no input parameters.
        /// </summary>
        public byte GetFuncBlockInputParasCount(int funcBlockIndex)
        {
            foreach (var fb in cpuFuncBlocks)
            {
                if (fb.SerialNumber == funcBlockIndex)
                {
                    return fb.InputParsCount;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same lookup as the input count; 0 likewise means either no match or no output
        /// parameters.
        /// </summary>
        public byte GetFuncBlockOutputParasCount(int funcBlockIndex)
        {
            foreach (var fb in cpuFuncBlocks)
            {
                if (fb.SerialNumber == funcBlockIndex)
                {
                    return fb.OutputParsCount;
                }
            }
            return 0;
        }
        #endregion 

        #region  Json Manage
        /// <summary>
        /// Joins each block's non-empty JSON into an array, using the block ID and type that the
        /// graphic manager gives for its SerialNumber.
        /// </summary>
        public string ToJson_mpu(LogicEditGraphicManager activeLogicGraphicMngr, int nLgcUnit)
        {
            string json = "[";

            foreach (var item in cpuFuncBlocks)
            {
                var fbIdAndTypeStr = activeLogicGraphicMngr.GetFunctionBlockOrderNumByExecutionId(nLgcUnit, item.SerialNumber);

                var itemJson = item.ToJson(false, fbIdAndTypeStr.Item1, fbIdAndTypeStr.Item2);
                if (itemJson != "")
                {
                    json += itemJson + ",";
                }
            }


            // The string always starts with "[", so when no block produced JSON the last character
            // is "[" and the result becomes "[]"; otherwise the trailing comma is swapped for "]",
            // e.g. "[{a},{b}]".
            if (json.Last() == ',')
            {
                json = json.Remove(json.Length - 1);
                json += "]";
            }
            else
            {
                json = "[]";
            }

            return json;
        }

        /// <summary>
        /// Non-HTML requests return "[]" without using the blocks. HTML output is a comma-joined
        /// list of objects with no enclosing brackets, and an empty string when nothing was
        /// produced.
        /// </summary>
        public string ToJson_epu(bool bhtml, LogicEditGraphicManager activeLogicGraphicMngr, int nLgcUnit)
        {
            Dictionary<int, List<CpuFuncBlock>> fbExectionIdRLidarZone = new Dictionary<int, List<CpuFuncBlock>>(10);
            Dictionary<int, List<CpuFuncBlock>> fbExectionIdRLidarZone2 = new Dictionary<int, List<CpuFuncBlock>>(10);
            // Grouping only happens for logic units 1 to 3; for other units both dictionaries stay
            // empty, so blocks of either lidar zone type are left out of the output.
            if (nLgcUnit == 1 || nLgcUnit == 2 || nLgcUnit == 3)
            {
                Tuple<int, string> execIdAndFbType;
                for (int i = 0; i < cpuFuncBlocks.Count; ++i)
                {
                    var fb = cpuFuncBlocks[i];
                    var fbExectionId = fb.SerialNumber;
                    execIdAndFbType = activeLogicGraphicMngr.GetFunctionBlockOrderNumByExecutionId(nLgcUnit, fbExectionId);
                    // Blocks that share a SerialNumber and type are gathered into one list per
                    // number, kept in list order, so all zones of one function block can be
                    // emitted together.
                    if (execIdAndFbType.Item2 == GarroLix.Properties.Resources.lidarZoneSwitch)
                    {
                        List<CpuFuncBlock> lidarZone;
                        if (fbExectionIdRLidarZone.TryGetValue(fbExectionId, out lidarZone))
                        {
                            lidarZone.Add(cpuFuncBlocks[i]);
                        }
                        else
                        {
                            lidarZone = new List<CpuFuncBlock>();
                            lidarZone.Add(cpuFuncBlocks[i]);
                            fbExectionIdRLidarZone.Add(fbExectionId, lidarZone);
                        }
                    }
                    else if (execIdAndFbType.Item2 == GarroLix.Properties.Resources.lidarZoneSwitch2)
                    {
                        List<CpuFuncBlock> lidarZone;
                        if (fbExectionIdRLidarZone2.TryGetValue(fbExectionId, out lidarZone))
                        {
                            lidarZone.Add(cpuFuncBlocks[i]);
                        }
                        else
                        {
                            lidarZone = new List<CpuFuncBlock>();
                            lidarZone.Add(cpuFuncBlocks[i]);
                            fbExectionIdRLidarZone2.Add(fbExectionId, lidarZone);
                        }
                    }
                }
            }

            // Second pass over the blocks in order: lidar zone groups become one object each, and
            // every other block uses its own ToJson.
            if (bhtml)
            {
                string json = string.Empty;
                for (int i = 0; i < cpuFuncBlocks.Count; ++i)
                {
                    var fb = cpuFuncBlocks[i];
                    var fbExectionId = fb.SerialNumber;
                    var execIdAndFbType = activeLogicGraphicMngr.GetFunctionBlockOrderNumByExecutionId(nLgcUnit, fbExectionId);
                    if (execIdAndFbType.Item2 == GarroLix.Properties.Resources.lidarZoneSwitch)
                    {
                        List<CpuFuncBlock> lidarZone;
                        if (fbExectionIdRLidarZone.TryGetValue(fbExectionId, out lidarZone))
                        {
                            string attributesJson = "{" + "\"col_executionNum\":\"" + cpuFuncBlocks[i].SerialNumber.ToString() + "\"";
                            attributesJson += ",\"col_fbType\":\"" + execIdAndFbType.Item2 + "\"";
                            attributesJson += ",\"col_fbId\":" + execIdAndFbType.Item1.ToString();
                            attributesJson += ",\"col_properties\":";

                            attributesJson += "\"";
                            foreach (var zone in lidarZone)
                            {
                                // Every zone in the group is rendered with the ninth configuration
                                // byte of the group's first block, so all zones share that value.
                                var attr = zone.ToJson_Attributes_RDZ(bhtml, execIdAndFbType.Item1, execIdAndFbType.Item2, lidarZone[0].Config[8]);
                                attributesJson += attr;
                            }
                            attributesJson += "\"";
            
                            attributesJson += "}";

                            json += attributesJson + ",";

                            // Advances i by the group size minus one, so with the loop's own
                            // increment the next position looked at is group size places on; a
                            // group of 2 starting at position 0 moves the loop on to position 2.
                            i += (lidarZone.Count - 1);
                        }
                    }
                    else if (execIdAndFbType.Item2 == GarroLix.Properties.Resources.lidarZoneSwitch2)
                    {
                        List<CpuFuncBlock> lidarZone;
                        if (fbExectionIdRLidarZone2.TryGetValue(fbExectionId, out lidarZone))
                        {
                            string attributesJson = "{" + "\"col_executionNum\":\"" + cpuFuncBlocks[i].SerialNumber.ToString() + "\"";
                            attributesJson += ",\"col_fbType\":\"" + execIdAndFbType.Item2 + "\"";
                            attributesJson += ",\"col_fbId\":" + execIdAndFbType.Item1.ToString();
                            attributesJson += ",\"col_properties\":";

                            attributesJson += "\"";
                            foreach (var zone in lidarZone)
                            {
                                var attr = zone.ToJson_Attributes_RDZ2(bhtml, execIdAndFbType.Item1, execIdAndFbType.Item2, lidarZone[0].Config[8]);
                                attributesJson += attr;
                            }
                            attributesJson += "\"";

                            attributesJson += "}";

                            json += attributesJson + ",";

                            // Same advance as for the first lidar zone type.
                            i += (lidarZone.Count - 1);
                        }
                    }
                    else
                    {
                        var itemJson = fb.ToJson(true, execIdAndFbType.Item1, execIdAndFbType.Item2);
                        if (itemJson != "")
                        {
                            json += itemJson + ",";
                        }
                    }
                }

                // Drops the trailing comma; when nothing was added the result is the empty string.
                if (json != string.Empty && json.Last() == ',')
                {
                    json = json.Remove(json.Length - 1);
                }
                else
                {
                    json = "";
                }
                return json;
            }  
            else
            {
                return "[]";
            }
        }
        #endregion 
    }

    /// <summary>
    /// One memory segment read by register address: the segment number picks its address and buffer
    /// size, and Initialize must run before any address or parse member is used.
    /// </summary>
    public struct SegmentState
    {
        byte[] modbusAddr;

        byte[] _segData;

        int _segNum;
        #region Constructors
        /// <summary>
        /// Allocates new arrays and copies the bytes, so the copy's buffer is independent; the
        /// source must be initialized, since its arrays are read directly.
        /// </summary>
        public SegmentState(SegmentState segState)
        {
            modbusAddr = new byte[2];
            Array.Copy(segState.modbusAddr, 0, modbusAddr, 0, 2);
            _segData = new byte[segState._segData.Length];
            Array.Copy(segState._segData, _segData, _segData.Length);
            _segNum = segState._segNum;
        }
        /// <summary>
        /// Numbers 0 and below only record the number and allocate nothing. Numbers 1 to 6 each get
        /// a fixed two-byte address, and the buffer is sized afterwards because ConfigBytesLenth
        /// depends on the number set first.
        /// </summary>
        public void Initialize(int nSegNum)
        {
            _segNum = nSegNum;
            if (_segNum <= 0)
            {
                return;
            }

            modbusAddr = new byte[2];
            if (_segNum == 1)
            {
                modbusAddr[0] = 0x20; modbusAddr[1] = 0x00;
            }
            else if (_segNum == 2)
            {
                modbusAddr[0] = 0x20; modbusAddr[1] = 0xC8;
            }
            else if (_segNum == 3)
            {
                modbusAddr[0] = 0x21; modbusAddr[1] = 0x90;
            }
            else if (_segNum == 4)
            {
                modbusAddr[0] = 0x22; modbusAddr[1] = 0x58;
            }
            else if (_segNum == 5)
            {
                modbusAddr[0] = 0x23; modbusAddr[1] = 0x20;
            }
            else if (_segNum == 6)
            {
                // Segment 6 gets the same address bytes that SegmentErrorData.Initialize uses.
                modbusAddr[0] = 0x25; modbusAddr[1] = 0x1C;
            }
            _segData = new byte[ConfigBytesLenth];
        }

        /// <summary>
        /// Returns the segment to the uninitialized state: number 0 and both arrays zeroed and set
        /// to null, so Initialize must run again before reuse.
        /// </summary>
        public void Reset()
        {
            _segNum = 0;
            if (modbusAddr != null)
            {
                Array.Clear(modbusAddr, 0, modbusAddr.Length);
                modbusAddr = null;
            }
            if (_segData != null)
            {
                Array.Clear(_segData, 0, _segData.Length);
                _segData = null;
            }
        }
        #endregion
        #region Custom
        /// <summary>
        /// Buffer size in bytes for the current segment number; 5, 0 and any other unlisted number
        /// fall through to 52.
        /// </summary>
        public int ConfigBytesLenth
        {
            get
            {
                if (_segNum == 1)
                {
                    return 18;//  2 + 16;
                }
                else if (_segNum == 2)
                {
                    return 16;
                }
                else if (_segNum == 3)
                {
                    return 16; //7 * 2 + 2;
                }
                else if (_segNum == 4)
                {
                    return 108;
                }
                else if (_segNum == 6)
                {
                    return 2 + 2;
                }
                else
                {
                    return 52;
                }
            }
        }

        public int SegNum
        {
            get
            {
                return _segNum;
            }
            set
            {
                _segNum = value;
            }
        }

        public int ModbusAddr
        {
            get
            {
                // Big-endian combine: bytes 0x21 and 0x90 give 0x2190, which is 8592.
                return (modbusAddr[0] << 8) + modbusAddr[1];
            }
            set
            {
                // Stores the high and low bytes; bits above the low 16 are dropped by the byte
                // casts.
                modbusAddr[0] = (byte)(value >> 8);
                modbusAddr[1] = (byte)(value);
            }
        }

        public byte[] SegData
        {
            get
            {
                return _segData;
            }
            set
            {
                _segData = value;
            }
        }
        #endregion
        #region Logic
        /// <summary>
        /// Builds a Modbus TCP read of this segment with the standard read-holding-registers code
        /// 0x03.
        /// </summary>
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x0000;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x03;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            // Each register is two bytes, so a 108-byte segment asks for 54 registers and an
            // 18-byte one for 9.
            jalratoTcpInfoFrame.RegisterNumber = ConfigBytesLenth / 2;
            // The length field covers unit ID, function code, start address and register count: 1
            // + 1 + 2 + 2 = 6 bytes.
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// Serial form of the same read; it sets no transaction or protocol ID, which only the TCP
        /// frame carries.
        /// </summary>
        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x03;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = ConfigBytesLenth / 2;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// Copies exactly ConfigBytesLenth bytes from the start of the reply data; longer data is
        /// cut off, and shorter data returns false and leaves the buffer unchanged.
        /// </summary>
        public bool ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            if (jalratoTcpInfoFrame.DataLenth >= ConfigBytesLenth)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, _segData, ConfigBytesLenth);
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            if (jalratoSeInfoFrame.DataLenth >= ConfigBytesLenth)
            {
                Array.Copy(jalratoSeInfoFrame.Data, _segData, ConfigBytesLenth);
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }

    /// <summary>
    /// Fixed-address error block: Initialize sets its address and a 20-byte buffer, which is read
    /// as 10 registers.
    /// </summary>
    public struct SegmentErrorData
    {
        byte[] modbusAddr;

        byte[] _segData;

        #region Custom
        public int ModbusAddr
        {
            get
            {
                return (modbusAddr[0] << 8) + modbusAddr[1];
            }
            set
            {
                modbusAddr[0] = (byte)(value >> 8);
                modbusAddr[1] = (byte)(value);
            }
        }

        public byte[] SegData
        {
            get
            {
                return _segData;
            }
            set
            {
                _segData = value;
            }
        }
        #endregion
        #region Logic
        /// <summary>
        /// Must run before ModbusAddr or the parse methods are used, since both arrays start out
        /// null.
        /// </summary>
        public void Initialize()
        {
            modbusAddr = new byte[2];
             modbusAddr[0] = 0x25; modbusAddr[1] = 0x1C;

            _segData = new byte[10 * 2];
        }
        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            jalratoTcpInfoFrame.IncrementTransactionID();
            jalratoTcpInfoFrame.ProtocolID = 0x0000;
            jalratoTcpInfoFrame.UnitID = 0x02;
            jalratoTcpInfoFrame.FuncCode = 0x03;
            jalratoTcpInfoFrame.StartAddr = ModbusAddr;
            // Ten registers match the 10 * 2 bytes allocated by Initialize.
            jalratoTcpInfoFrame.RegisterNumber = 10;
            jalratoTcpInfoFrame.Lenth = 6;
            jalratoTcpInfoFrame.GenerateOutputByteStream();
        }

        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            jalratoSeInfoFrame.UnitID = 0x02;
            jalratoSeInfoFrame.FuncCode = 0x03;
            jalratoSeInfoFrame.StartAddr = ModbusAddr;
            jalratoSeInfoFrame.RegisterNumber = 10;
            jalratoSeInfoFrame.GenerateOutputByteStream();
        }

        /// <summary>
        /// Needs at least 20 bytes of reply data; only the first 20 are copied, and a shorter reply
        /// returns false without touching the buffer.
        /// </summary>
        public bool ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame)
        {
            if (jalratoTcpInfoFrame.DataLenth >= 10 * 2)
            {
                Array.Copy(jalratoTcpInfoFrame.Data, _segData, 10 * 2);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame)
        {
            if (jalratoSeInfoFrame.DataLenth >= 10 * 2)
            {
                Array.Copy(jalratoSeInfoFrame.Data, _segData, 10 * 2);
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
