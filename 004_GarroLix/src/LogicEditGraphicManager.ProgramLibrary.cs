/*
 * Builds the function-block program libraries downloaded to the MPU and up to three EPUs, and
 * gives data-stack addresses to output widgets. MakeFBPrgrmLib drives the build: it reads the
 * single-byte and four-byte node sections, builds the MPU library first and then the EPU
 * libraries, and carries one address cursor from each processor to the next. Each library builder
 * addresses its blocks one by one, derives an execution order from the paths through the logic,
 * and serializes the blocks in that order with a chained CRC and a header of per-block lengths.
 * When a build fails or finds no blocks, a header-only library is written in its place. Separate
 * helpers rename lidar output labels and renumber lidar zone switch nodes in existing programs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;

using UIControls;
using StateShowGP;
using Newtonsoft.Json;
using DalvaZa;
using DORROVAN;

namespace GarroLix
{
    public partial class LogicEditGraphicManager : ISerializable
    {
        /// <summary>
        /// Gives every output widget of one logic unit an address. It returns false at the first
        /// exchange-result output with no mapped address, or at the first output whose name cannot
        /// be split; outputs handled before that keep the addresses already set.
        /// </summary>
        public bool AssignAddrForOutput_EPU(LogicUnitType eLogicUnitType)
        {
            // 分配地址
            int nNodeAddr_exchange = -1;
            int _cnt_eue = 0;
            int _cnt_sim = 0;
            int index = (int)eLogicUnitType;
            var dalvaZaList = this.m_logicUnitArray[index];
            // Zero-based EPU number, taken as the logic-unit index minus one, because index 0 is
            // the MPU in the unit order that MakeFBPrgrmLib documents.
            int nEpuIdx = index - 1;
            foreach (var dalvaZa in dalvaZaList)
            {
                // Only PGLayer output layers are scanned, and within them any graph that is not a
                // PGCmpntOutput is passed over.
                if (dalvaZa.OutputLayer is PGLayer layer)
                {
                    foreach (var graph in layer.GraphList)
                    {
                        // PGCmpntOutputJumpFrom also passes the PGCmpntOutput test, as the output
                        // checks later in this class imply, so it has to be skipped before that
                        // test.
                        if (graph is PGCmpntOutputJumpFrom)
                        {
                            continue;
                        }

                        if (graph is PGCmpntOutput nodeItem)
                        {
                            // Exchange-result outputs take a precomputed address from
                            // m_dictExchangeNodeToAddr_epus, keyed by graph name. A missing key
                            // aborts the whole assignment.
                            if (nodeItem.TemplateName.Contains(Properties.Resources.exchangeRslt))
                            {
                                if (this.m_dictExchangeNodeToAddr_epus.TryGetValue(nodeItem.GraphName, out nNodeAddr_exchange))
                                {
                                    nodeItem.SetNodeAddress(nNodeAddr_exchange, -1, out _cnt_eue);
                                    continue;
                                }
                                else
                                {
                                    ErrorLog.Log("AssignAddrForOutput_logicUnit_EPU: 可交换结果节点未匹配到地址。");
                                    return false;
                                }
                            }
                            else if (nodeItem.TemplateName.Contains(Properties.Resources.diagnosticoutput))
                            {
                                // Diagnostic outputs are looked up by the part of the graph name
                                // before the first '.', so a name "A.B" uses "A". The address
                                // comes back as bytes and is read from offset 0.
                                var ret_split = nodeItem.GraphName.Split('.');
                                var data = this.m_mainFrm.DSAddrLibHelper.GetENMdlDiagDataOutputAddr(nEpuIdx, ret_split[0]);
                                int nCnt = -1;
                                nodeItem.SetNodeAddress(BGCommonDef.bytesToInt(data, 0), -1, out nCnt);
                                continue;
                            }

                            // Any other output is taken as a hardware pin, so its graph name must
                            // split into a board name, a lidar id and signal names.
                            string nameOfIOBoard = "";
                            int lidarId = 0;
                            string[] nameOfSignals = null;
                            if (!this.SplitNameOfIOGraphFromHdwr(nodeItem.GraphName, out nameOfIOBoard, out lidarId, out nameOfSignals))
                            {
                                ErrorLog.Log("AssignAddrForOutput_logicUnit_EPU: 输出名称拆解错误。");
                                return false;
                            }

                            // Only the first address returned for the pin is given to this widget.
                            var nodeAddrArr = this.m_mainFrm.GetModulePinAddress(nameOfIOBoard, lidarId, nameOfSignals);
                            nodeItem.SetNodeAddress(nodeAddrArr[0], -1, out _cnt_sim);
                        }
                    }
                }                
            }

            return true;
        }

        /// <summary>
        /// 生成本机待下载的功能块库（MPU及EPU1/2/3）
        /// 失败返回-1，成功返回1
        /// </summary>
        /// <param name="funcLibArr">0-MPU, 1-EPU1, 2-EPU2, 3-EPU3 的功能块库</param>
        /// <param name="bOnlyMPU">是否只生成MPU的功能块库</param>
        /// <returns></returns>
        public int MakeFBPrgrmLib(ref CpuFuncLiabrary[] funcLibArr, bool bOnlyMPU)
        {
            // 找到单字节节点地址范围
            var info_nodeSctn_Sngl = this.m_mainFrm.DSAddrLibHelper.GetNodeSectionByName("单字节节点");
            // An empty node-type string marks a section that was not found. The whole build then
            // fails with -1 before any library is touched.
            if (info_nodeSctn_Sngl._sNodeType == "")
            {
                ErrorLog.Log("MakeFBPrgrmLib: 单字节节点地址获取未获取到。");
                return -1;
            }

            // Each single-byte node takes one address, so the last usable address is start + count
            // - 1. For example, start 100 with 10 nodes gives 100..109.
            int dn_addrStart_sngl = BGCommonDef.bytesToInt(info_nodeSctn_Sngl._startAddr, 0);
            int dn_addrMax_sngl = dn_addrStart_sngl + info_nodeSctn_Sngl._nodeCount - 1;
            int nCountAssigned_sngl = 0;

            // 在生成dn文件的阶段，不建议修改bgsystem--dsaddrlibhelper；只有在上电后的时候才应该执行该操作。
            if (this.MakeFBLib_MPU(dn_addrStart_sngl, dn_addrMax_sngl, out nCountAssigned_sngl, ref funcLibArr[(int)LogicUnitType.MPU]) == -1)
            {
                // A failed or empty MPU build still yields a header-only library rather than an
                // error. nCountAssigned_sngl keeps whatever the MPU loop had assigned before it
                // stopped, and that count moves the EPU start address below.
                this.GenerateHeaderForEmptyFBLib(0, ref funcLibArr[(int)LogicUnitType.MPU]);
            }

            // With bOnlyMPU the four-byte section is never looked up, and the EPU entries of
            // funcLibArr are left as they were.
            if (bOnlyMPU)
            {
                return 1;
            }

            // In mode 1 the first EPU slot always receives an empty library. When no extension
            // module is counted, the build ends here.
            if (this.m_nMnMdlModeWhenDnLoading == 1)
            {
                this.GenerateHeaderForEmptyFBLib(1, ref funcLibArr[(int)LogicUnitType.FSTEPU]);
                if (this.m_nENModuleCountWhenDnLoading <= 0)
                {
                    return 1;
                }  
            }

            // 找到四字节节点地址范围
            var info_nodeSctn_x4 = this.m_mainFrm.DSAddrLibHelper.GetNodeSectionByName("四字节节点");
            if (info_nodeSctn_x4._sNodeType == "")
            {
                ErrorLog.Log("MakeFBPrgrmLib: 四字节节点地址获取未获取到。");
                return -1;
            }

            int dn_addrStart_x4 = BGCommonDef.bytesToInt(info_nodeSctn_x4._startAddr, 0);
            // Four-byte nodes step by 4, so the highest start address is start + (count - 1) * 4.
            // For example, start 200 with 10 nodes gives 236.
            int dn_addrMax_x4 = dn_addrStart_x4 + (info_nodeSctn_x4._nodeCount - 1) * 4;

            // The single-byte cursor for the EPUs starts just after the addresses the MPU
            // consumed. For example, start 100 with 12 assigned gives 112.
            EPUFBNodeAddressInfo epuFbAddrInfo = new EPUFBNodeAddressInfo(dn_addrStart_sngl + nCountAssigned_sngl, dn_addrMax_sngl,
                dn_addrStart_x4, dn_addrMax_x4);

            // epuFbAddrInfo is passed by reference to each EPU build in turn, so EPU2 and EPU3
            // continue from the cursors the previous EPU left. The first EPU is built here only in
            // mode 0.
            if (this.m_nMnMdlModeWhenDnLoading == 0 && this.MakeFBLib_EPU(this.FstEPUDalvaZaList, ref epuFbAddrInfo, ref funcLibArr[(int)LogicUnitType.FSTEPU],1) == -1)
            {
                this.GenerateHeaderForEmptyFBLib(1, ref funcLibArr[(int)LogicUnitType.FSTEPU]);
            }

            // The second EPU is built when at least one extension module is counted, and the third
            // only when exactly two are.
            if (this.m_nENModuleCountWhenDnLoading >= 1 && this.MakeFBLib_EPU(this.SndEPUDalvaZaList, ref epuFbAddrInfo, ref funcLibArr[(int)LogicUnitType.SNDEPU],2) == -1)
            {
                this.GenerateHeaderForEmptyFBLib(2, ref funcLibArr[(int)LogicUnitType.SNDEPU]);
            }

            if (this.m_nENModuleCountWhenDnLoading == 2 && this.MakeFBLib_EPU(this.ThrdEPUDalvaZaList, ref epuFbAddrInfo, ref funcLibArr[(int)LogicUnitType.THRDEPU],3) == -1)
            {
                this.GenerateHeaderForEmptyFBLib(3, ref funcLibArr[(int)LogicUnitType.THRDEPU]);
            }

            return 1;
        }

        /// <summary>
        /// MakeFBLib_MPU
        /// </summary>
        /// <param name="addrStart_sngl">单字节节点的起始地址</param>
        /// <param name="addrMax_sngl">单字节节点的上限地址</param>
        /// <param name="nCountAddrAssigned_sngl">计算已分配的单字节节点总数</param>
        /// <param name="cpuProgramLib">功能块计算库-----根据上位机编程结果生成库，用以MPU计算</param>
        /// <returns></returns>
        public int MakeFBLib_MPU(int addrStart_sngl, int addrMax_sngl, out int nCountAddrAssigned_sngl, ref CpuFuncLiabrary cpuProgramLib)
        {
            // Set first so the out value is defined on every early return. It then adds up the
            // single-byte addresses the blocks take.
            nCountAddrAssigned_sngl = 0;

            // 将所有功能块节点拿出来，按执行顺序排序
            List<BGGraph> fbGraphList = new List<BGGraph>();

            // Blocks from all MPU logic graphics are pooled. Their order ids therefore have to run
            // from 1 to the pooled count without repeats, or the fbArray slots below go wrong.
            foreach (LogicGraphic lgGrphc in this.MPUDalvaZaList)
            {
                var list = lgGrphc.GetFbGraphList();
                if (list != null) fbGraphList.AddRange(list);
            }

            int nFBCount = fbGraphList.Count;
            // Having no blocks is reported as -1, which the caller turns into an empty library
            // header.
            if (nFBCount <= 0)
            {
                return -1;
            }

            int addrStarting = addrStart_sngl;
            int nAddrNewAssigned = 0;
            bool bSuccess = true;
            BGGraph[] fbArray = new BGGraph[nFBCount];
            
            foreach (BGGraph gp in fbGraphList)
            {
                // Every item returned by GetFbGraphList is used as a PGCmpntFuncBlock.
                PGCmpntFuncBlock fb = gp as PGCmpntFuncBlock;

                int nIndexAtAll = fb.OrderIdInAllFB;
                // fbArray is indexed by the block's 1-based order id across all blocks, so slot
                // k-1 holds the block with id k. The priority step later maps ids back to blocks
                // through this array.
                fbArray[nIndexAtAll - 1] = fb;
                // Each block reports how many addresses it took, and the next block starts right
                // after them. For example, a block given 100 that uses 3 leaves the next one
                // starting at 103. A failure stops address assignment and fails the build.
                if (!fb.SetNodeAddress(addrStarting, addrMax_sngl, out nAddrNewAssigned))
                {
                    bSuccess = false;
                    break;
                }
                addrStarting += nAddrNewAssigned;
                nCountAddrAssigned_sngl += nAddrNewAssigned;

                // The key code is looked up by template name. When none is found, FbKeyCode keeps
                // its current value.
                byte[] fbCodes = m_mainFrm.DSAddrLibHelper.GetFBKeyCodeByName(fb.TemplateName);
                if (fbCodes != null)
                {
                    fb.FbKeyCode = BGCommonDef.bytesToInt(fbCodes, 0);
                }
            }

            if (!bSuccess) return -1;

            // Jump widgets get their addresses for logic unit 0 only after every block has been
            // addressed.
            if (!this.AssignNodeAddressForJmpAddr(0)) return -1;

            #region 有效路径

            // GetFullPaths appends each graphic's paths into one shared list. The per-graphic
            // jump-path tables are cleared only after all graphics have contributed.
            List<string> pathsList = new List<string>();
            foreach (LogicGraphic lgGrphc in this.MPUDalvaZaList)
            {
                lgGrphc.GetFullPaths(ref pathsList);
            }

            foreach (LogicGraphic lgGrphc in this.MPUDalvaZaList)
            {
                lgGrphc.ClearDict_srcJmpToPathsWithDstJmpAsStart();
            }

            #endregion
            // The raw list is cleared once it has been filtered. Without a useful path no
            // execution order can be derived, so the build fails.
            List<string> usefulPaths = GetUsefulPaths(pathsList);
            pathsList.Clear();

            if (usefulPaths == null || usefulPaths.Count <= 0)
            {
                return -1;
            }

            FBPriorityInfo[] priorities = null;
            if (this.SortByPriortiy(usefulPaths, nFBCount, out priorities) == -1)
            {
                return -1;
            }

            // MPU blocks are ordered by descending priority, so the block found deepest in any
            // path comes first. Array.Sort is not stable, so blocks with equal priority have no
            // guaranteed order.
            Array.Sort<FBPriorityInfo>(priorities, delegate (FBPriorityInfo a, FBPriorityInfo b)
            {
                if (a._pri > b._pri) return -1;
                if (a._pri < b._pri) return 1;
                return 0;
            });

            // The result is not checked; the MPU generator returns 0 on every path.
            GeneratePrgrmLibInOrderOfExcution_MPU(priorities, fbArray, ref cpuProgramLib);

            return 1;
        }

        /// <summary>
        /// 为指定的EPU生成功能块库
        /// </summary>
        /// <param name="logicGraphicList"></param>
        /// <param name="epuFBNodeAddrInfo"></param>
        /// <param name="cpuProgramLib"></param>
        /// <param name="nFuncLibIdx"></param>
        /// <returns></returns>
        public int MakeFBLib_EPU(List<LogicGraphic> logicGraphicList, ref EPUFBNodeAddressInfo epuFBNodeAddrInfo, ref CpuFuncLiabrary cpuProgramLib, int nFuncLibIdx)
        {
            // 将所有功能块节点拿出来，按执行顺序排序
            List<BGGraph> fbGraphList = new List<BGGraph>();

            // Pools the blocks of every graphic of this EPU, so the same unique 1-based order-id
            // rule applies as for the MPU.
            foreach (LogicGraphic lgGrphc in logicGraphicList)
            {
                var list = lgGrphc.GetFbGraphList();
                if (list != null) fbGraphList.AddRange(list);
            }

            int nFBCount = fbGraphList.Count;
            if (nFBCount <= 0)
            {
                return -1;
            }

            BGGraph[] fbArray = new BGGraph[nFBCount];
            bool bSuccess = true;
            int addrNewAssigned_sngl = 0;
            int addrNewAssigned_4byte = 0;
            foreach (BGGraph gp in fbGraphList)
            {
                PGCmpntFuncBlock fb = gp as PGCmpntFuncBlock;

                string tempName = fb.TemplateName;
                // These six templates need both single-byte and four-byte nodes, so they go
                // through SetNodeAddressEx and advance both cursors. Every other block takes
                // single-byte nodes only.
                if (tempName == Properties.Resources.speedAcquire1
                    || tempName == Properties.Resources.speedAcquire2
                    || tempName == Properties.Resources.directionMeasure
                    || tempName == Properties.Resources.directionMeasure2
                    || tempName == Properties.Resources.helmSteeringMonitor
                    || tempName == Properties.Resources.angleAcquire)
                {
                    if (!fb.SetNodeAddressEx(epuFBNodeAddrInfo._startSnglNodeAddr, epuFBNodeAddrInfo._start4BytsNodeAddr,
                        epuFBNodeAddrInfo._MaxSnglNodeAddr, epuFBNodeAddrInfo._Max4BytsNodeAddr, out addrNewAssigned_sngl, out addrNewAssigned_4byte))
                    {
                        bSuccess = false;
                        break;
                    }

                    // The cursors live in the caller's EPUFBNodeAddressInfo, so the next EPU
                    // starts after this EPU's nodes in both sections.
                    epuFBNodeAddrInfo._startSnglNodeAddr += addrNewAssigned_sngl;
                    epuFBNodeAddrInfo._start4BytsNodeAddr += addrNewAssigned_4byte;
                }
                else
                {
                    if (!fb.SetNodeAddress(epuFBNodeAddrInfo._startSnglNodeAddr, epuFBNodeAddrInfo._MaxSnglNodeAddr, out addrNewAssigned_sngl))
                    {
                        bSuccess = false;
                        break;
                    }

                    epuFBNodeAddrInfo._startSnglNodeAddr += addrNewAssigned_sngl;
                }

                if (!bSuccess) return -1;

                // The key code is found by template name; when there is no match, the block's
                // current FbKeyCode stays.
                byte[] fbCodes = m_mainFrm.DSAddrLibHelper.GetFBKeyCodeByName(fb.TemplateName);
                if (fbCodes != null)
                {
                    fb.FbKeyCode = BGCommonDef.bytesToInt(fbCodes, 0);
                }

                // Unlike the MPU build, a block is placed in fbArray only after its addresses and
                // key code are set. The slot is still its order id minus one.
                int nIndexAtAll = fb.OrderIdInAllFB;
                fbArray[nIndexAtAll - 1] = fb;
            }

            if (!bSuccess) return -1;

            // Jump widgets are addressed for this EPU's library index once all of its blocks have
            // addresses.
            if (!this.AssignNodeAddressForJmpAddr(nFuncLibIdx)) return -1;
            #region 有效路径
            // 生成路径
            List<string> pathsList = new List<string>();
            foreach (var lg in logicGraphicList)
            {
                lg.GetFullPaths(ref pathsList);
            }

            foreach (var lg in logicGraphicList)
            {
                lg.ClearDict_srcJmpToPathsWithDstJmpAsStart();
            }
            #endregion
            List<string> usefulPaths = GetUsefulPaths(pathsList);
            pathsList.Clear();

            if (usefulPaths == null || usefulPaths.Count <= 0)
            {
                return -1;
            }

            FBPriorityInfo[] priorities = null;
            if (this.SortByPriortiy(usefulPaths, nFBCount, out priorities) == -1)
            {
                return -1;
            }

            // EPU blocks are ordered by ascending priority, the reverse of the MPU order. Blocks
            // that never appeared on a useful path (priority -1) come first.
            Array.Sort<FBPriorityInfo>(priorities, delegate (FBPriorityInfo a, FBPriorityInfo b)
            {
                if (a._pri > b._pri) return 1;
                if (a._pri < b._pri) return -1;
                return 0;
            });

            // The generator fails only for a library index other than 1, 2 or 3. The caller then
            // writes an empty header.
            if (this.GeneratePrgrmLibInOrderOfExcution_EPU(priorities, fbArray, ref cpuProgramLib, nFuncLibIdx) == -1)
            {
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// Renames the ports of every lidar output detection block in the first EPU's graphics,
        /// matching either the Chinese or the English template name. Each text label passes through
        /// ChangeName and the node at the same index takes the new name, so TextList and NodeList
        /// are read as parallel lists. Each label is then refitted to its new text.
        /// </summary>
        public void ChangeLidarOutputDetect()
        {
            foreach (LogicGraphic lgGrphc in this.FstEPUDalvaZaList)
            {
                foreach (BGGraph fbGraph in lgGrphc.GetFbGraphList())
                {                    
                    PGCmpntFuncBlock fb = fbGraph as PGCmpntFuncBlock;
                    if (fb.TemplateName == "雷达输出检测" || fb.TemplateName == "Lidar output detect")
                    {
                        for (int i = 0; i < fb.TextList.Count; i++)
                        {
                            fb.TextList[i].TextContent = ChangeName(fb.TextList[i].TextContent);
                            fb.NodeList[i].GraphName = fb.TextList[i].TextContent;
                            fb.TextList[i].FitContent();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renumbers the nodes of every lidar zone switch 2 block on all logic units from index 1
        /// on; index 0 is left untouched. Each node's order number comes from its own graph name
        /// through ChangeOrderNum.
        /// </summary>
        public void ChangeLZS2()
        {
            for (int i = 1; i < this.m_logicUnitArray.Length; i++)
            {
                foreach (LogicGraphic lgGrphc in this.m_logicUnitArray[i])
                {
                    foreach (BGGraph fbGraph in lgGrphc.GetFbGraphList())
                    {
                        PGCmpntFuncBlock fb = fbGraph as PGCmpntFuncBlock;
                        if (fb.TemplateName == "雷达防区切换2" || fb.TemplateName == "Lidar zone switch 2")
                        {
                            for (int j = 0; j < fb.NodeList.Count; j++)
                            {
                                fb.NodeList[j].NodeOrderNum = ChangeOrderNum(fb.NodeList[j].GraphName);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps three old zone-state labels, given in Chinese or English, to resource strings. Any
        /// other name comes back unchanged, so labels that are already current pass through as they
        /// are.
        /// </summary>
        public string ChangeName(string name)
        {
            switch (name)
            {
                case "防区2状态":
                case "DA 2 St":
                    return Properties.Resources.dA2St;
                case "告警区1状态":
                case "AA 1 St":
                    return Properties.Resources.aA1St;
                case "告警区2状态":
                case "AA 2 St":
                    return Properties.Resources.aA2St;
                default:
                    return name;
            }
        }
        /// <summary>
        /// Gives a fixed position from 1 to 9 for each known lidar zone switch 2 input name in
        /// either language, and -1 for any other name. For example, "Sp Rng" gives 3 and "Usr Cond
        /// 6" gives 9.
        /// </summary>
        public int ChangeOrderNum(string name)
        {
            switch (name)
            {
                case "转向信息":
                case "Turn Info":
                    return 1;
                case "静止状态":
                case "SS":
                    return 2;
                case "速度段":
                case "Sp Rng":
                    return 3;
                case "用户条件1":
                case "Usr Cond 1":
                    return 4;
                case "用户条件2":
                case "Usr Cond 2":
                    return 5;
                case "用户条件3":
                case "Usr Cond 3":
                    return 6;
                case "用户条件4":
                case "Usr Cond 4":
                    return 7;
                case "用户条件5":
                case "Usr Cond 5":
                    return 8;
                case "用户条件6":
                case "Usr Cond 6":
                    return 9;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Turns the useful paths into one priority per block. Each path is a '-'-separated list of
        /// 1-based order ids, and a block's priority is the largest position at which it appears in
        /// any path. For paths "3-1-2" and "1-4", block 3 gets 0, block 1 gets 1, block 4 gets 1
        /// and block 2 gets 2; blocks absent from every path keep -1.
        /// </summary>
        public int SortByPriortiy(List<string> usefulPaths, int nFBCount, out FBPriorityInfo[] priorities)
        {
            priorities = new FBPriorityInfo[nFBCount];
            for (int i = 0; i < priorities.Length; i++)
            {
                // Entry i stands for the block with order id i+1, which matches the fbArray slots
                // the generators read through _orderIdxInAllFB.
                priorities[i] = new FBPriorityInfo(i+1, -1);
            }

            try
            {
                int fbRealIndex = 0;
                int fbPri_Idx = 0;
                foreach (string path in usefulPaths)
                {
                    string[] elements = path.Split('-');
                    for (int i = 0; i < elements.Length; i++)
                    {
                        fbRealIndex = Convert.ToInt32(elements[i]);
                        // An id above the block count ends the scan of this path, so any ids after
                        // it in the same path are ignored.
                        if (fbRealIndex > nFBCount) break;

                        fbPri_Idx = fbRealIndex - 1;
                        if (i > priorities[fbPri_Idx]._pri)
                        {
                            priorities[fbPri_Idx]._pri = i;
                        }
                    }                    
                }
            }
            catch(Exception)
            {
                // A non-numeric element, or an id of 0 or less, throws inside the loop, and the
                // whole priority step then fails with -1.
                ErrorLog.Log("MakeFBLib_##:优先级计算错误。");
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// Serializes the sorted MPU blocks in execution order into cpuProgramLib and builds its
        /// header. Each block gets the next Modbus address, its sorted position as serial number
        /// and execution order, its parameter addresses and its attribute bytes. The bytes of all
        /// blocks are chained into one CRC, and their lengths are collected for the header.
        /// </summary>
        public int GeneratePrgrmLibInOrderOfExcution_MPU(FBPriorityInfo[] priorities, BGGraph[] sortHelper, ref CpuFuncLiabrary cpuProgramLib)
        {
            List<byte> byteList_outNode = new List<byte>();
            List<byte> byteList_inNode  = new List<byte>();
            uint dwCrc = Convert.ToUInt32(0xffffffff);
            int nPktLth = 0;

            // 生成配置E2ROM参数
            int modbus_fb_addr = Convert.ToInt32(0x1C01);     // 功能块库起始发送modbus地址
            // Block addresses run from 0x1C01 to 0x1D90 inclusive, which leaves room for 400
            // blocks. Blocks past that window are not written.
            int addr_FB_End = Convert.ToInt32(0x1D90);        // 功能块库结束modbus地址

            int fbCount = priorities.Length;
            // Holds two length bytes per block, filled in execution order.
            byte[] lenthArr = new byte[fbCount * 2];
            int byteOffset = 0;

            for (int i = 0; i < priorities.Length; i++)
            {
                // 是否超过了空间范围
                if (modbus_fb_addr > addr_FB_End)
                {
                    break;
                }

                // 申明变量
                CpuFuncBlock fbBlock = new CpuFuncBlock();

                // 生成modbus地址
                fbBlock.ModbusAddr = modbus_fb_addr;

                // 生成顺序
                fbBlock.SerialNumber = i;

                // 寻找功能块节点
                int fb_OrderAll = priorities[i]._orderIdxInAllFB;
                PGCmpntFuncBlock fb = sortHelper[fb_OrderAll - 1] as PGCmpntFuncBlock;
                // The execution order is written back to the editor's block, so the block records
                // the order it was downloaded in.
                fb.ExcutionOrder = i;

                // 生成功能块识别码
                fbBlock.FuncCode = fb.FbKeyCode;

                // 获取输入输出端口数据
                int n_outputPar = 0;
                int n_inputPar = 0;
                // The parameter lists are shared by all iterations and cleared at the end of each
                // one. ToArray copies them, so each block keeps its own bytes.
                this.GetFBInOutParas_common(LogicUnitType.MPU, fb, ref n_outputPar, ref n_inputPar, ref byteList_outNode, ref byteList_inNode);

                fbBlock.OutputParsCount = (byte)n_outputPar;
                fbBlock.InputParsCount = (byte)n_inputPar;                
                fbBlock.OutputPars = byteList_outNode.ToArray();
                fbBlock.InputPars = byteList_inNode.ToArray();

                // 添加剩余私有属性部分
                fbBlock.Config = this.GetFbAttribute(fb);

                fbBlock.FBSeparator = 0x3b;

                fbBlock.ConfigLenth = fbBlock.Config.Length;
                // Each parameter address takes 2 bytes, on top of 5 fixed bytes and the attribute
                // bytes. For example, 2 outputs, 3 inputs and 4 attribute bytes give 5 + 10 + 4 =
                // 19.
                int totalLength = 5 + (n_outputPar + n_inputPar) * 2 + fbBlock.Config.Length;
                fbBlock.Totallength = totalLength;
                
                cpuProgramLib.CpuFuncBlocks.Add(fbBlock);

                var fbBn = fbBlock.ToConfigBytes();
                int msgSgmntLen = fbBn.Length;
                // The CRC starts at 0xffffffff and is carried from block to block, so it covers
                // the bytes of all blocks in execution order. Reordering the blocks changes it.
                dwCrc = CRC.Common_SegmentCRC32(dwCrc, fbBn, (uint)msgSgmntLen);

                nPktLth += msgSgmntLen;
                Array.Copy(BGCommonDef.intToBytes2(msgSgmntLen),
                    0, lenthArr, byteOffset, 2);

                byteOffset += 2;

                modbus_fb_addr++;

                // 重置数据
                n_outputPar = 0;
                n_inputPar = 0;
                byteList_outNode.Clear();
                byteList_inNode.Clear();
            }

            // 生成配置文件头部
            CpuFuncLiabraryHeader libHeader = new CpuFuncLiabraryHeader();
            // 7168 is 0x1C00, the address just below the first block address.
            libHeader.ModbusAddr = 7168;
            libHeader.TotalElementsCrc = dwCrc;
            libHeader.TotalElementsLenth = nPktLth;
            libHeader.ElementsCount = fbCount;
            libHeader.ElementLenthArr = lenthArr;
            // The header segment is 6 bytes plus the length table. For example, 3 blocks give 6 +
            // 6 = 12.
            int msgSgntLnth = 6 + lenthArr.Length;
            libHeader.MsgSgmntLength = msgSgntLnth;
            // The header CRC is computed after every other header field is set and is stored last,
            // so it has to stay the final step.
            byte[] headerBytes = libHeader.ToConfigBytesForCrc();
            uint msgSgmntCrc = CRC.Common_CRC32(headerBytes, (ushort)headerBytes.Length);
            libHeader.MsgSgmntCrc = msgSgmntCrc;

            cpuProgramLib.Header = libHeader;

            return 0;
        }

        /// <summary>
        /// Serializes one EPU library the same way as the MPU version, with two differences. The
        /// address window is chosen by library index, and lidar zone switch blocks expand into one
        /// element per attribute row. The header's element count is taken from the length table, so
        /// it counts the elements actually written.
        /// </summary>
        public int GeneratePrgrmLibInOrderOfExcution_EPU(FBPriorityInfo[] priorities, BGGraph[] sortHelper, ref CpuFuncLiabrary cpuProgramLib, int nFuncLibIdx)
        {
            List<byte> byteList_outNode = new List<byte>();
            List<byte> byteList_inNode = new List<byte>();
            uint dwCrc = Convert.ToUInt32(0xffffffff);

            // 生成配置E2ROM参数
            int modbus_fb_addr = -1;     // 功能块库起始发送modbus地址
            int addr_FB_End = -1;
            int modbus_app_addr = -1;

            // Each EPU has a 100-address block window that starts one above its header address.
            // For example, EPU1 uses 0x1d92..0x1df5 with its header at 0x1d91. Any other index
            // fails.
            if (nFuncLibIdx == 1)
            {
                modbus_app_addr = Convert.ToInt32(0x1d91);    // app保存地址 
                modbus_fb_addr = Convert.ToInt32(0x1d92);     // 功能块库起始发送modbus地址
                addr_FB_End = Convert.ToInt32(0x1df5);
            }
            else if (nFuncLibIdx == 2)
            {
                modbus_app_addr = Convert.ToInt32(0x4d01);
                modbus_fb_addr = Convert.ToInt32(0x4d02);
                addr_FB_End = Convert.ToInt32(0x4d65);
            }

            else if (nFuncLibIdx == 3)
            {
                modbus_app_addr = Convert.ToInt32(0x4d91);
                modbus_fb_addr = Convert.ToInt32(0x4d92);
                addr_FB_End = Convert.ToInt32(0x4df5);
            }

            else
            {
                return -1;
            }

            int nPktLth = 0;
            int fbCountAll = priorities.Length;
            List<byte> lenthArr = new List<byte>();

            for (int i = 0; i < priorities.Length; i++)
            {
                // 是否超过了空间范围
                if (modbus_fb_addr > addr_FB_End)
                {
                    break;
                }
                // 寻找功能块节点
                int fb_OrderAll = priorities[i]._orderIdxInAllFB;
                PGCmpntFuncBlock fb = sortHelper[fb_OrderAll - 1] as PGCmpntFuncBlock;
                fb.ExcutionOrder = i;

                // For zone switch blocks, the attribute rows come from whichever of the two switch
                // attribute types the block holds. Any attributes that are not the first type are
                // read as the second.
                if (PGCommonDef.IsDZSRadarSeriesFb(fb.TemplateName))
                {
                    byte[][] attrArr;
                    if (fb.m_attributes is Radar_zone_switchAttributes)
                    {
                        attrArr = (fb.m_attributes as Radar_zone_switchAttributes).GetAttributeByteArray();
                    }
                    else
                    {
                        attrArr = (fb.m_attributes as Radar_zone_switch2Attributes).GetAttributeByteArray();
                    }

                    // 获取输入输出端口数据
                    int n_outputPar = 0;
                    int n_inputPar = 0;
                    // Parameters are gathered once and reused for every row. All elements of this
                    // block therefore share the same inputs, outputs, key code and serial number
                    // i; only the Modbus address and the config bytes differ.
                    this.GetFBInOutParas_lidar((LogicUnitType)nFuncLibIdx, fb, ref n_outputPar, ref n_inputPar, ref byteList_outNode, ref byteList_inNode);
                    // Rows stop being written once the window is full, even partway through a
                    // block. For example, 3 rows with 2 addresses left write 2 elements.
                    for (var k = 0; k < attrArr.Length; k++)
                    {
                        // 是否超过了空间范围
                        if (modbus_fb_addr > addr_FB_End)
                        {
                            break;
                        }

                        // 申明变量
                        CpuFuncBlock fbBlock = new CpuFuncBlock();

                        // 生成modbus地址
                        fbBlock.ModbusAddr = modbus_fb_addr++;

                        // 生成顺序
                        fbBlock.SerialNumber = i;

                        fbBlock.FuncCode = fb.FbKeyCode;

                        fbBlock.OutputParsCount = (byte)n_outputPar;
                        fbBlock.InputParsCount = (byte)n_inputPar;
                        fbBlock.OutputPars = byteList_outNode.ToArray();
                        fbBlock.InputPars = byteList_inNode.ToArray();

                        // 添加剩余私有属性部分
                        fbBlock.Config = attrArr[k];

                        fbBlock.FBSeparator = 0x3b;

                        fbBlock.ConfigLenth = fbBlock.Config.Length;


                        int totalLength = 5 + (n_outputPar + n_inputPar) * 2 + fbBlock.Config.Length;
                        fbBlock.Totallength = totalLength;

                        cpuProgramLib.CpuFuncBlocks.Add(fbBlock);

                        var fbBn = fbBlock.ToConfigBytes();
                        int msgSgmntLen = fbBn.Length;
                        // Each row's bytes extend the same running CRC as ordinary blocks, in the
                        // order they are written.
                        dwCrc = CRC.Common_SegmentCRC32(dwCrc, fbBn, (uint)msgSgmntLen);

                        nPktLth += msgSgmntLen;
                        lenthArr.AddRange(BGCommonDef.intToBytes2(msgSgmntLen));
                    }

                    // 重置数据
                    n_outputPar = 0;
                    n_inputPar = 0;
                    byteList_outNode.Clear();
                    byteList_inNode.Clear();
                    // One sorted block became attrArr.Length elements, so the block count is
                    // raised to match.
                    fbCountAll += attrArr.Length - 1;
                    // The shared parameter lists were already cleared above, so skipping the
                    // single-element path leaves nothing behind for the next block.
                    continue;

                }

                // 申明变量
                CpuFuncBlock fbBlock2 = new CpuFuncBlock();

                // 生成modbus地址
                fbBlock2.ModbusAddr = modbus_fb_addr++;

                // 生成顺序
                fbBlock2.SerialNumber = i;

                // 生成功能块识别码
                fbBlock2.FuncCode = fb.FbKeyCode;

                // 获取输入输出端口数据
                int n_outputPar2 = 0;
                int n_inputPar2 = 0;
                // Lidar output detection blocks gather their parameters with the lidar rules,
                // which expand a linked input into six addresses. All other blocks use the common
                // rules.
                if (fb.TemplateName == Properties.Resources.lidarOutputDetect)
                {
                    this.GetFBInOutParas_lidar((LogicUnitType)nFuncLibIdx, fb, ref n_outputPar2, ref n_inputPar2, ref byteList_outNode, ref byteList_inNode);
                }
                else
                {
                    this.GetFBInOutParas_common((LogicUnitType)nFuncLibIdx, fb, ref n_outputPar2, ref n_inputPar2, ref byteList_outNode, ref byteList_inNode);
                }

                fbBlock2.OutputParsCount = (byte)n_outputPar2;
                fbBlock2.InputParsCount = (byte)n_inputPar2;
                fbBlock2.OutputPars = byteList_outNode.ToArray();
                fbBlock2.InputPars = byteList_inNode.ToArray();
                // 添加剩余私有属性部分
                fbBlock2.Config = this.GetFbAttribute(fb);

                fbBlock2.FBSeparator = 0x3b;

                fbBlock2.ConfigLenth = fbBlock2.Config.Length;
                // Same length rule as the zone switch elements: 5 fixed bytes, 2 bytes per
                // parameter, plus the attribute bytes.
                int totalLength2 = 5 + (n_outputPar2 + n_inputPar2) * 2 + fbBlock2.Config.Length;
                fbBlock2.Totallength = totalLength2;

                cpuProgramLib.CpuFuncBlocks.Add(fbBlock2);
                var fbBn2 = fbBlock2.ToConfigBytes();
                int msgSgmntLen2 = fbBn2.Length;
                dwCrc = CRC.Common_SegmentCRC32(dwCrc, fbBn2, (uint)msgSgmntLen2);

                nPktLth += msgSgmntLen2;
                lenthArr.AddRange(BGCommonDef.intToBytes2(msgSgmntLen2));

                // 重置数据
                n_outputPar2 = 0;
                n_inputPar2 = 0;
                byteList_outNode.Clear();
                byteList_inNode.Clear();
            }

            // 生成配置文件头部
            CpuFuncLiabraryHeader libHeader = new CpuFuncLiabraryHeader();
            // The header sits at the app address, one below the first block address of this EPU's
            // window.
            libHeader.ModbusAddr = modbus_app_addr;
            libHeader.TotalElementsCrc = dwCrc;
            libHeader.TotalElementsLenth = nPktLth;
            // There are two length bytes per element, so halving the table gives the number of
            // elements written, zone switch rows included.
            libHeader.ElementsCount = lenthArr.Count / 2;
            libHeader.ElementLenthArr = lenthArr.ToArray();
            int msgSgntLnth = 6 + lenthArr.Count;
            libHeader.MsgSgmntLength = msgSgntLnth;
            byte[] headerBytes = libHeader.ToConfigBytesForCrc();
            uint msgSgmntCrc = CRC.Common_CRC32(headerBytes, (ushort)headerBytes.Length);
            libHeader.MsgSgmntCrc = msgSgmntCrc;

            cpuProgramLib.Header = libHeader;

            return 0;
        }

        /// <summary>
        /// Appends a 2-byte address for each parameter of the block's nodes, in NodeList order, and
        /// counts inputs and outputs. An input adds an address only when it has exactly one link:
        /// the jump widget's address unless that is -1, otherwise the linked node's data-stack
        /// address. An output always adds one address: the linked real output widget's address when
        /// it is linked to one, otherwise its own. Every input node is counted.
        /// </summary>
        public void GetFBInOutParas_common(LogicUnitType eLgcUntTp, PGCmpntFuncBlock fb, ref int nCount_outPara, ref int nCount_inPara, ref List<byte> outParas, ref List<byte> inParas)
        {
            foreach (BGNode node in fb.NodeList)
            {
                if (node.NodeType == NodeType.INPUT)
                {
                    nCount_inPara++;
                    if (node.NodeLinksInfo.Count == 1)
                    {
                        BGGraph nodeOwner = node.NodeLinksInfo[0].m_NodeConnected.GraphOwner as BGGraph;
                        if (nodeOwner is PGCmpntInputJumpTo gp_inJmpTo)
                        {
                            int nAddr = gp_inJmpTo.GetNodeAddr();
                            if (nAddr != -1)
                            {
                                inParas.AddRange(BGCommonDef.intToBytes2(nAddr));
                            }
                        }
                        else
                        {
                            inParas.AddRange(BGCommonDef.intToBytes2(node.NodeLinksInfo[0].m_NodeConnected.AddrInDataStack));
                        }                       
                    }
                }
                else if (node.NodeType == NodeType.OUTPUT)
                {
                    nCount_outPara++;
                    if (node.NodeLinksInfo.Count == 1)
                    {
                        BGGraph nodeOwner = node.NodeLinksInfo[0].m_NodeConnected.GraphOwner as BGGraph;
                        if ((nodeOwner is PGCmpntOutput) && !(nodeOwner is PGCmpntOutputJumpFrom))
                        {
                            // 如若作为输出，且输出挂件不是输出跳转
                            // 那么直接应该将此值改为真实输出挂件地址
                            outParas.AddRange(BGCommonDef.intToBytes2(node.NodeLinksInfo[0].m_NodeConnected.AddrInDataStack));
                        }
                        else
                        {
                            // 否则维持节点本身地址
                            outParas.AddRange(BGCommonDef.intToBytes2(node.AddrInDataStack));
                        }
                    }
                    else
                    {
                        // 否则维持节点本身地址
                        outParas.AddRange(BGCommonDef.intToBytes2(node.AddrInDataStack));
                    }
                }
            }
        }

        /// <summary>
        /// Variant of the common gatherer for lidar blocks. Here an input is counted only when it
        /// has exactly one link, and two cases expand into runs of consecutive addresses.
        /// </summary>
        public void GetFBInOutParas_lidar(LogicUnitType eLgcUntTp, PGCmpntFuncBlock fb, ref int nCount_outPara, ref int nCount_inPara, ref List<byte> outParas, ref List<byte> inParas)
        {
            foreach (BGNode node in fb.NodeList)
            {
                if (node.NodeType == NodeType.INPUT)
                {
                    if (node.NodeLinksInfo.Count == 1)
                    {
                        nCount_inPara++;
                        BGGraph nodeOwner = node.NodeLinksInfo[0].m_NodeConnected.GraphOwner as BGGraph;
                        if (nodeOwner is PGCmpntInputJumpTo gp_inJmpTo)
                        {
                            int nAddr = gp_inJmpTo.GetNodeAddr();
                            if (nAddr != -1)
                            {
                                inParas.AddRange(BGCommonDef.intToBytes2(nAddr));
                            }
                        }
                        else if (fb.TemplateName == Properties.Resources.lidarOutputDetect)
                        {
                            // For lidar output detection, one linked input becomes six consecutive
                            // addresses starting at the linked node's address; for example, 200
                            // gives 200..205. The count rises by 6 in total.
                            int nAddrSin = node.NodeLinksInfo[0].m_NodeConnected.AddrInDataStack;
                            for (int i = 0; i < 6; i++)
                            {
                                inParas.AddRange(BGCommonDef.intToBytes2(nAddrSin++));
                            }
                            nCount_inPara += 5;
                        }
                        else
                        {
                            inParas.AddRange(BGCommonDef.intToBytes2(node.NodeLinksInfo[0].m_NodeConnected.AddrInDataStack));
                        }
                    }
                }
                else if (node.NodeType == NodeType.OUTPUT)
                {
                    nCount_outPara++;
                    if (node.NodeLinksInfo.Count == 1)
                    {
                        BGGraph nodeOwner = node.NodeLinksInfo[0].m_NodeConnected.GraphOwner as BGGraph;
                        if ((nodeOwner is PGCmpntOutput) && !(nodeOwner is PGCmpntOutputJumpFrom))
                        {
                            // 如若作为输出，且输出挂件不是输出跳转
                            // 那么直接应该将此值改为真实输出挂件地址
                            if (PGCommonDef.IsDZSRadarSeriesFb(fb.TemplateName))
                            {
                                // For zone switch blocks, an output linked to a real output widget
                                // becomes twelve consecutive addresses starting two above the
                                // linked address; for example, 300 gives 302..313. It counts as 12
                                // parameters.
                                int nAddrSin = node.NodeLinksInfo[0].m_NodeConnected.AddrInDataStack + 2;
                                for (int i = 0; i < 12;i++)
                                {
                                    outParas.AddRange(BGCommonDef.intToBytes2(nAddrSin++));
                                }
                                nCount_outPara += 11;
                            }
                            else
                            {
                                outParas.AddRange(BGCommonDef.intToBytes2(node.NodeLinksInfo[0].m_NodeConnected.AddrInDataStack));
                            }
                            
                        }
                        else
                        {
                            // 否则维持节点本身地址
                            outParas.AddRange(BGCommonDef.intToBytes2(node.AddrInDataStack));
                        }
                    }
                    else
                    {
                        // 否则维持节点本身地址
                        outParas.AddRange(BGCommonDef.intToBytes2(node.AddrInDataStack));
                    }
                }
            }
        }

        /// <summary>
        /// Writes a header with no elements, so a processor with no usable program still gets a
        /// complete library header.
        /// </summary>
        public void GenerateHeaderForEmptyFBLib(int nLogicUnit, ref CpuFuncLiabrary cpuProgramLib)
        {
            CpuFuncLiabraryHeader libHeader = new CpuFuncLiabraryHeader();
            // These match the header addresses the builders use: 7168 is 0x1C00 for the MPU, and
            // 7569, 19713 and 19857 are 0x1d91, 0x4d01 and 0x4d91 for EPU1 to EPU3.
            if (nLogicUnit == 0)
            {
                libHeader.ModbusAddr = 7168;
            }
            else if (nLogicUnit == 1)
            {
                libHeader.ModbusAddr = 7569;
            }
            else if(nLogicUnit == 2)
            {
                libHeader.ModbusAddr = 19713;
            }
            else if(nLogicUnit == 3)
            {
                libHeader.ModbusAddr = 19857;
            }
            // uint.MaxValue equals the 0xffffffff seed of the running block CRC, which is the
            // value that CRC keeps when no block is added.
            libHeader.TotalElementsCrc = uint.MaxValue;
            libHeader.TotalElementsLenth = 0;
            libHeader.ElementsCount = 0;
            libHeader.ElementLenthArr = new byte[0];
            // 6 follows the builders' rule of 6 plus the length-table size, here with an empty
            // table.
            libHeader.MsgSgmntLength = 6;
            // As in the builders, the header CRC is computed only after all other header fields
            // are set.
            byte[] headerBytes = libHeader.ToConfigBytesForCrc();
            uint msgSgmntCrc = CRC.Common_CRC32(headerBytes, (ushort)headerBytes.Length);
            libHeader.MsgSgmntCrc = msgSgmntCrc;

            cpuProgramLib.Header = libHeader;
        }
    }
}
