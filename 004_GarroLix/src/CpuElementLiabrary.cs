using System;
using System.Collections.Generic;

using PrideTro;

namespace GarroLix
{
    /// <summary>
    /// 器件库：一个库文件头加上各器件的配置记录，文件头位于库地址，第i个器件位于库地址+1+i。
    /// This is a struct that holds a reference-type list, like its twin CpuFuncLiabrary, so a
    /// plain assignment shares the element list.
    /// </summary>
    [Serializable]
    public struct CpuElementLiabrary
    {
        CpuElementLiabraryHeader header;

        List<CpuElement> cpuElements;

        int startAddr;

        #region Constructors
        public CpuElementLiabrary(int addr)
        {
            startAddr = addr;
            header = new CpuElementLiabraryHeader(addr);
            cpuElements = new List<CpuElement>();
        }
        #endregion

        #region Properties
        public CpuElementLiabraryHeader Header
        {
            get
            {
                return header;
            }
        }

        public int CpuElementCnt
        {
            get
            {
                return cpuElements.Count;
            }
        }

        public int WCnt
        {
            get
            {
                //  header + element-count
                return 1 + cpuElements.Count;
            }
        }

        public int RCnt
        {
            get
            {
                //   header-lenth + header + element-count
                return 2 + cpuElements.Count;
            }
        }
        #endregion

        #region Generate
        /// <summary>
        /// 生成CPU器件库：主模块上的标准器件（DIType为TYPE_NOTDT），其他模块上的全部器件
        /// </summary>
        public void GenerateCpuElementLibrary(DevModule devModule, int addr)
        {
            GenerateElementLibrary(devModule, addr, false);
        }

        /// <summary>
        /// 生成EPU器件库：主模块上的其余器件（编码器、雷达等），其他模块上的全部器件
        /// </summary>
        public void GenerateEpuElementLibrary(DevModule devModule, int addr)
        {
            GenerateElementLibrary(devModule, addr, true);
        }

        /// <summary>
        /// Elements keep the module's order. Element i gets serial number i and the address addr + 1
        /// + i, the same layout ParseHeaderFrom* rebuilds when the library is read back. The main
        /// module is split the way RecoverHardElementAttributes reads it back: its standard elements
        /// into the CPU library, all others into the EPU library.
        /// </summary>
        private void GenerateElementLibrary(DevModule devModule, int addr, bool bEpuElements)
        {
            startAddr = addr;
            cpuElements = new List<CpuElement>();
            for (int i = 0; i < devModule.ElementCount; i++)
            {
                DevElement devElement = devModule[i];
                if (devModule.IsMainModule && (devElement.DIType != DIType.TYPE_NOTDT) != bEpuElements)
                {
                    continue;
                }
                int index = cpuElements.Count;
                cpuElements.Add(new CpuElement(devElement, index, addr + 1 + index));
            }

            header = new CpuElementLiabraryHeader();
            header.Initialize(cpuElements, addr);
        }
        #endregion

        #region Write Request
        public int GetWElementModbusAddrAt(int index)
        {
            // Write step 0 is the header, element i is written at step i + 1.
            if (index == 0)
            {
                return header.ModbusAddr;
            }
            else
            {
                return cpuElements[index - 1].ModbusAddr;
            }
        }

        public void GenerateWTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame, int index)
        {
            if (index == 0)
            {
                header.GenerateWTcpInfoFrame(jalratoTcpInfoFrame);
            }
            else
            {
                cpuElements[index - 1].GenerateWTcpInfoFrame(jalratoTcpInfoFrame);
            }
        }

        public void GenerateWSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame, int index)
        {
            if (index == 0)
            {
                header.GenerateWSeInfoFrame(jalratoSeInfoFrame);
            }
            else
            {
                cpuElements[index - 1].GenerateWSeInfoFrame(jalratoSeInfoFrame);
            }
        }

        public bool FinishWrite(int index)
        {
            return index >= WCnt;
        }
        #endregion Write Request

        #region Read Request
        public int GetRElementModbusAddrAt(int index)
        {
            // Read steps 0 (header length) and 1 (header) both go to the header address, elements
            // start at step 2.
            if (index <= 1)
            {
                return header.ModbusAddr;
            }
            else
            {
                return cpuElements[index - 2].ModbusAddr;
            }
        }

        public void GenerateRTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame, int index)
        {
            if (index == 0)
            {
                header.GenerateRLenthTcpInfoFrame(jalratoTcpInfoFrame);
            }
            else if (index == 1)
            {
                header.GenerateRTcpInfoFrame(jalratoTcpInfoFrame);
            }
            else if (index - 2 < CpuElementCnt)
            {
                // Each element's read length is the little-endian pair in the header's length array.
                int lenth = header.ElementLenthArr[(index - 2) * 2] + (header.ElementLenthArr[(index - 2) * 2 + 1] << 8);
                cpuElements[index - 2].GenerateRTcpInfoFrame(jalratoTcpInfoFrame, lenth);
            }
        }

        public void GenerateRSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame, int index)
        {
            if (index == 0)
            {
                header.GenerateRLenthSeInfoFrame(jalratoSeInfoFrame);
            }
            else if (index == 1)
            {
                header.GenerateRSeInfoFrame(jalratoSeInfoFrame);
            }
            else if (index - 2 < CpuElementCnt)
            {
                int lenth = header.ElementLenthArr[(index - 2) * 2] + (header.ElementLenthArr[(index - 2) * 2 + 1] << 8);
                cpuElements[index - 2].GenerateRSeInfoFrame(jalratoSeInfoFrame, lenth);
            }
        }

        public bool FinishRead(int index)
        {
            return index >= RCnt;
        }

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
        /// Steps 0 and 1 parse into the header; a successful header parse drops the elements and
        /// creates ElementsCount empty ones at the addresses after the header. Element replies
        /// return 0.
        /// </summary>
        public int ParseFromTcpInfoFrame(JalratoTcpInfoFrame jalratoTcpInfoFrame, int index)
        {
            if (index <= 1)
            {
                int status = header.ParseFromTcpInfoFrame(jalratoTcpInfoFrame);
                RebuildElementsAfterHeaderParsed();
                return status;
            }

            CpuElement cpuElement = cpuElements[index - 2];
            cpuElement.ParseFromTcpInfoFrame(jalratoTcpInfoFrame);
            cpuElements[index - 2] = cpuElement;
            return 0;
        }

        public int ParseFromSeInfoFrame(JalratoSerialPortInfoFrame jalratoSeInfoFrame, int index)
        {
            if (index <= 1)
            {
                int status = header.ParseFromSeInfoFrame(jalratoSeInfoFrame);
                RebuildElementsAfterHeaderParsed();
                return status;
            }

            CpuElement cpuElement = cpuElements[index - 2];
            cpuElement.ParseFromSeInfoFrame(jalratoSeInfoFrame);
            cpuElements[index - 2] = cpuElement;
            return 0;
        }

        private void RebuildElementsAfterHeaderParsed()
        {
            if (header.ParsedSucceed)
            {
                startAddr = header.ModbusAddr;
                cpuElements.Clear();
                for (var i = 0; i < header.ElementsCount; ++i)
                {
                    cpuElements.Add(new CpuElement(i, startAddr + 1 + i));
                }
            }
        }
        #endregion

        #region Compare
        /// <summary>
        /// Libraries are equal only when the headers match, the element counts match and every
        /// element matches at the same position.
        /// </summary>
        public bool EqualsTo(CpuElementLiabrary other)
        {
            if (!header.EqualsTo(other.Header))
            {
                return false;
            }
            if (CpuElementCnt != other.CpuElementCnt)
            {
                return false;
            }
            for (var i = 0; i < CpuElementCnt; ++i)
            {
                if (!cpuElements[i].EqualsTo(other.cpuElements[i]))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 获取配置参数
        /// <summary>
        /// The configuration bytes of the element at that position, or null when the library
        /// holds no such element.
        /// </summary>
        public byte[] GetCpuElementCfg(int elementIndex)
        {
            if (cpuElements == null || elementIndex < 0 || elementIndex >= cpuElements.Count)
            {
                return null;
            }
            return cpuElements[elementIndex].Config;
        }
        #endregion
    }
}
