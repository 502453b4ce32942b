/*
 * Keeps one list of LogicGraphic objects per LogicUnitType value, hands out increasing per-unit
 * IDs for new graphics, greys out symbols across units, and removes graphics. When a unit's last
 * graphic goes, it resets that unit's ID counter and shared static counters. It also assigns node
 * addresses before the program library is built. GenerateLogicEditorConfig calls
 * GenerateAllProgamLib, which snapshots the EN module count and IDs from the main form and
 * pre-assigns exchange-result addresses into two dictionaries. It then runs the input and output
 * passes for the MPU and the EPUs, clears those dictionaries and finally calls MakeFBPrgrmLib.
 * MainFrm and MnMdlModeWhenDnLoading must be set before generation, because these passes read
 * m_mainFrm without a check and branch on the mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.Serialization;

using DORROVAN;
using DalvaZa;


namespace GarroLix
{
    [Serializable]
    public partial class LogicEditGraphicManager : ISerializable
    {
        /// <summary>
        /// One list per LogicUnitType value, indexed by casting the enum to int. After construction
        /// every index from 0 to MaxCount-1 holds a list.
        /// </summary>
        private List<LogicGraphic>[] m_logicUnitArray;
        /// <summary>
        /// Last ID issued per logic unit. GetDynPaperID pre-increments it, so a fresh or reset unit
        /// hands out 1 first. DeleteLogicGraphic sets it back to 0 when the unit's list becomes
        /// empty.
        /// </summary>
        public long[] m_dynGrphicIdArray;
        /// <summary>
        /// Supplies EN module counts and IDs, the address library helper, module indexes and pin
        /// addresses to every address-assignment method here.
        /// </summary>
        private FrmMain m_mainFrm;
        /// <summary>
        /// Maps multi-master node names to addresses. It is read only by the masterResult branches
        /// of the MPU input and output passes.
        /// </summary>
        private Dictionary<string, int> m_dictMultiMstrNodeToAddr_mpu;
        /// <summary>
        /// EN module count taken at the start of GenerateAllProgamLib. A value of 1 or more adds
        /// the first EN block and the SNDEPU pass; exactly 2 also adds the second block and the
        /// THRDEPU pass.
        /// </summary>
        private int m_nENModuleCountWhenDnLoading;
        /// <summary>
        /// Stays -1 until set. Mode 0 adds the address block for EPU id 0 and the FSTEPU passes.
        /// Mode 1 enables the multi-master branches and, with no EN modules, skips exchange
        /// pre-assignment.
        /// </summary>
        private int m_nMnMdlModeWhenDnLoading = -1;
        /// <summary>
        /// Maps MPU-side exchange-result keys to addresses. It is filled when bInMpu is true, read
        /// by the MPU input and output passes, and cleared after every generation run.
        /// </summary>
        private Dictionary<string, int> m_dictExchangeNodeToAddr_mpu = new Dictionary<string, int>(200);
        /// <summary>
        /// Maps EPU-side exchange-result keys to addresses. It is shared by all EPU units and
        /// cleared after every generation run like the MPU dictionary.
        /// </summary>
        private Dictionary<string, int> m_dictExchangeNodeToAddr_epus = new Dictionary<string, int>(200);
        /// <summary>
        /// Total IDs of the EN modules, sorted ascending during generation. Entries 0 and 1 become
        /// the EPU ids inside exchange keys.
        /// </summary>
        private List<int> m_exENMdlTotalIdList = new List<int>();
        /// <summary>
        /// Result of the MPU input pass. GenerateAllProgamLib checks it after all passes have run,
        /// and a false value makes the run fail.
        /// </summary>
        private bool m_bInputMpuAddrOk = true;

        /// <summary>
        /// Fields without initializers are still null here, so both null checks pass. The result is
        /// an empty list and a zero counter for every logic unit.
        /// </summary>
        public LogicEditGraphicManager()
        {
            if( m_logicUnitArray == null )
            {
                m_logicUnitArray = new List<LogicGraphic>[(int)LogicUnitType.MaxCount];
                for( int i = 0; i < (int)LogicUnitType.MaxCount; i++ )
                {
                    m_logicUnitArray[i] = new List<LogicGraphic>();
                }
            }

            if( m_dynGrphicIdArray == null )
            {
                m_dynGrphicIdArray = new long[(int)LogicUnitType.MaxCount];
                for( int i = 0; i < (int)LogicUnitType.MaxCount; i++ )
                {
                    m_dynGrphicIdArray[i] = 0;
                }
            }

            // Created fresh per instance with initial capacity 128; the exchange dictionaries use
            // 200.
            m_dictMultiMstrNodeToAddr_mpu = new Dictionary<string, int>(128);
        }
        /// <summary>
        /// Returns the array itself, so callers can add to or remove from the per-unit lists
        /// directly.
        /// </summary>
        public List<LogicGraphic>[] LogicUnitArray
        {
            get { return m_logicUnitArray; }
        }
        /// <summary>
        /// Returns null when the array is missing or its length differs from MaxCount. Methods
        /// below iterate the returned list without checking for null.
        /// </summary>
        public List<LogicGraphic> MPUDalvaZaList
        {
            get
            {
                if( m_logicUnitArray != null
                    && m_logicUnitArray.Length == (int)LogicUnitType.MaxCount )
                {
                    return m_logicUnitArray[(int)LogicUnitType.MPU];
                }
                return null;
            }
        }
        public List<LogicGraphic> FstEPUDalvaZaList
        {
            get
            {
                if( m_logicUnitArray != null
                    && m_logicUnitArray.Length == (int)LogicUnitType.MaxCount )
                {
                    return m_logicUnitArray[(int)LogicUnitType.FSTEPU];
                }
                return null;
            }
        }
        public List<LogicGraphic> SndEPUDalvaZaList
        {
            get
            {
                if( m_logicUnitArray != null
                    && m_logicUnitArray.Length == (int)LogicUnitType.MaxCount )
                {
                    return m_logicUnitArray[(int)LogicUnitType.SNDEPU];
                }
                return null;
            }
            // Replaces the whole SNDEPU slot. The assignment is silently dropped when the array is
            // missing or has the wrong length.
            set
            {
                if( m_logicUnitArray != null
                    && m_logicUnitArray.Length == (int)LogicUnitType.MaxCount )
                {
                    m_logicUnitArray[(int)LogicUnitType.SNDEPU] = value;
                }
            }
        }
        public List<LogicGraphic> ThrdEPUDalvaZaList
        {
            get
            {
                if( m_logicUnitArray != null
                    && m_logicUnitArray.Length == (int)LogicUnitType.MaxCount )
                {
                    return m_logicUnitArray[(int)LogicUnitType.THRDEPU];
                }
                return null;
            }
            // Same rule as the SNDEPU setter, applied to the THRDEPU slot.
            set
            {
                if( m_logicUnitArray != null
                    && m_logicUnitArray.Length == (int)LogicUnitType.MaxCount )
                {
                    m_logicUnitArray[(int)LogicUnitType.THRDEPU] = value;
                }
            }
        }

        /// <summary>
        /// Write-only. Generation must not start before it is set, because the assignment passes
        /// call into m_mainFrm.
        /// </summary>
        public FrmMain MainFrm
        {
            set { m_mainFrm = value; }
        }

        public int MnMdlModeWhenDnLoading
        {
            get { return m_nMnMdlModeWhenDnLoading; }
            set { m_nMnMdlModeWhenDnLoading = value; }
        }

        /// <summary>
        /// Get BGLogicGraphic data from container m_logicUnitArray.
        /// </summary>
        /// <param name="eLgcUntType">stand for which logic unit</param>
        /// <param name="lId">graphic ID</param>
        /// <returns>BGLogicGraphic data</returns>
        public LogicGraphic GetLogicGraphicByID(LogicUnitType eLgcUntType, long lId)
        {
            // A null or empty array yields null. Otherwise the enum value is used as an index
            // without a range check.
            if( m_logicUnitArray == null || m_logicUnitArray.Length == 0 )
            {
                return null;
            }
            int nIndex = (int)eLgcUntType;

            // Find returns the first graphic whose ID matches, or null when none does. Duplicate
            // IDs in one unit would hide the later ones.
            return m_logicUnitArray[nIndex].Find(delegate(LogicGraphic graphic)
                        {
                            return graphic.GraphicID == lId;
                        }
            );
        }

        /// <summary>
        /// Get BGLogicGraphic data from container m_logicUnitArray.
        /// </summary>
        /// <param name="eLgcUntType">stand for which logic unit</param>
        /// <param name="sPaperName">the name of paper</param>
        /// <returns>BGLogicGraphic data</returns>
        public LogicGraphic GetLogicGraphicByName(LogicUnitType eLgcUntType, string sPaperName)
        {
            if( m_logicUnitArray == null || m_logicUnitArray.Length == 0 )
            {
                return null;
            }
            int nIndex = (int)eLgcUntType;

            // Names are compared with ==, which is case-sensitive and ordinal. The first match
            // wins.
            return m_logicUnitArray[nIndex].Find(delegate(LogicGraphic graphic)
            {
                return graphic.GraphicName == sPaperName;
            }
            );
        }
        public void BuildMPUWholeLogicGrpahics()
        {
        }
        /// <summary>
        /// 得到自增ID值
        /// </summary>
        /// <param name="nLogicUnitID">指示FB绘图项的FB层编号，也是逻辑元素绘图项的逻辑层编号</param>
        public long GetDynPaperID(int nLogicUnitID)
        {
            // An index out of range or an array of the wrong length gives -1. Otherwise the
            // counter is pre-incremented: a counter at 0 returns 1, and the next call returns 2.
            if( nLogicUnitID < 0 || nLogicUnitID >= (int)LogicUnitType.MaxCount )
            {
                return -1;
            }

            if( m_dynGrphicIdArray == null || m_dynGrphicIdArray.Length != (int)LogicUnitType.MaxCount )
            {
                return -1;
            }

            m_dynGrphicIdArray[nLogicUnitID]++;
            return m_dynGrphicIdArray[nLogicUnitID];
        }
        /// <summary>
        /// Make all logic element's input connector in the logic unit with 
        /// address of connector in the logic unit of MPU become gray color.
        /// </summary>
        public bool DisableLogicSymbolOnMPUFromOtherModule(int nExModuleType, int nMdlTotalId)
        {
            // Type 0 builds three IO-layer names from the total ID; for ID 3 these are
            // ".EPU[3]->MPU", ".MPU->EPU[3]" and the en0000 replacement name followed by "[3]". It
            // greys all three in every MPU graphic and only the input name in first EPU graphics.
            // Type 1 greys only the io0842 input name in MPU graphics. Any other type does
            // nothing, and the method returns true in every case.
            if( nExModuleType == 0 )
            {
                string sTheSrcName = ".EPU[" + nMdlTotalId.ToString() + "]->MPU";
                string sTheDstName = ".MPU->EPU[" + nMdlTotalId.ToString() + "]";
                string sInputName = "." + BGCommonDef.s_en0000ReplacementName + "[" + nMdlTotalId.ToString() + "]";
                foreach( LogicGraphic item in MPUDalvaZaList )
                {
                    // GraphicView must be a DalvaZa.DalvaZa, or the cast throws
                    // InvalidCastException.
                    DalvaZa.DalvaZa dalvaZa = (DalvaZa.DalvaZa)item.GraphicView;
                    dalvaZa.DisableLogicSymbol_IOLayer(sTheSrcName);
                    dalvaZa.DisableLogicSymbol_IOLayer(sTheDstName);
                    dalvaZa.DisableLogicSymbol_IOLayer(sInputName);
                }
                foreach( LogicGraphic item in FstEPUDalvaZaList )
                {
                    DalvaZa.DalvaZa dalvaZa = (DalvaZa.DalvaZa)item.GraphicView;
                    dalvaZa.DisableLogicSymbol_IOLayer(sInputName);
                }
            }
            else if( nExModuleType == 1 )
            {
                string sInputName = "." + BGCommonDef.s_io0842ReplacementName + "[" + nMdlTotalId.ToString() + "]";
                foreach( LogicGraphic item in MPUDalvaZaList )
                {
                    DalvaZa.DalvaZa dalvaZa = (DalvaZa.DalvaZa)item.GraphicView;
                    dalvaZa.DisableLogicSymbol_IOLayer(sInputName);
                }
            }
            return true;
        }

        /// <summary>
        /// Make all logic element's input connector in the specify logic unit become gray color.
        /// </summary>
        /// <param name="nMdlSubId">为0表示第一个同类型子模块，为1表示第二个同类型子模块</param>
        public bool DisableLogicSymbol(string sElementFullName, int nIOType, int nMdlSubId)
        {
            // Set only in the en0000 branch. It makes the element also greyed in the first EPU's
            // graphics.
            bool isEnorIo0842Module = false;
            if( sElementFullName == string.Empty )
            {
                return false;
            }

            LogicUnitType eLU = LogicUnitType.MPU;
            string[] splitNames = sElementFullName.Split('.');
            string sCompName = "";
            string sPinDesc = "";
            // Only a three-part name is used. For "A.B.C" the component is "A" and the pin
            // description "B"; with any other part count both stay empty strings.
            if( splitNames.Length == 3 )
            {
                sCompName = splitNames[0];
                sPinDesc = splitNames[1];
            }


            int nIOT = nIOType;
            // The pin-description tests run in order and the first match picks the unit. An mc12
            // pin goes to FSTEPU when its component is a radar element or contains the
            // encLowercase resource, and to MPU otherwise.
            if( sPinDesc.Contains(BGCommonDef.s_mc12ReplacementName) )
            {
                if( CommonDef.IsDZSRadarElement(sCompName) || sCompName.Contains(Properties.Resources.encLowercase) )
                {
                    eLU = LogicUnitType.FSTEPU;
                }
                else
                {
                    eLU = LogicUnitType.MPU;
                }
            }
            else if( sPinDesc.Contains(BGCommonDef.s_mc20ReplacementName) )
            {
                eLU = LogicUnitType.MPU;
            }
            else if( sPinDesc.Contains(BGCommonDef.s_en0000ReplacementName) )
            {
                // The sub-module id picks the unit: 0 gives SNDEPU, 1 gives THRDEPU. Any other
                // value is logged and returns false before anything is greyed.
                if( nMdlSubId == 0 )
                {
                    eLU = LogicUnitType.SNDEPU;
                }
                else if( nMdlSubId == 1 )
                {
                    eLU = LogicUnitType.THRDEPU;
                }
                else
                {
                    ErrorLog.Log("DisableLogicSymbol: nMdlSubId超出有效范围。");
                    return false;
                }

                isEnorIo0842Module = true;
            }
            else if( sPinDesc.Contains(BGCommonDef.s_io0842ReplacementName) )
            {
                eLU = LogicUnitType.MPU;
            }

            #region  以下从原理上实现置灰, m_logicUnitArray[nIndex]代表的逻辑单元有几个，逻辑绘图就有几个
            int nIndex = (int)eLU;
            // Only the upper bound is checked. The unit always comes from the fixed enum values
            // chosen above.
            if( nIndex > (int)LogicUnitType.MaxCount - 1 )
            {
                return false;
            }

            // 置灰nExModuleType类型的第nMdlSubId个模块加载的某个逻辑逻辑。
            foreach( LogicGraphic item in m_logicUnitArray[nIndex] )
            {
                DalvaZa.DalvaZa dalvaZa = (DalvaZa.DalvaZa)item.GraphicView;
                dalvaZa.DisableLogicSymbol(sElementFullName, nIOT);
            }

            // en0000 elements are greyed both in their own EPU unit and in FSTEPU.
            if( isEnorIo0842Module )
            {
                foreach( LogicGraphic item in m_logicUnitArray[(int)LogicUnitType.FSTEPU] )
                {
                    DalvaZa.DalvaZa dalvaZa = (DalvaZa.DalvaZa)item.GraphicView;
                    dalvaZa.DisableLogicSymbol(sElementFullName, nIOT);
                }
            }
            return true;
            #endregion
        }

        /// <summary>
        /// 删除graphicDoc指向的某个逻辑结构化文件对应的地址节点，以及逻辑绘图对象
        /// </summary>
        public bool DeleteLogicGraphic(LogicGraphic graphicDoc)
        {
            if( graphicDoc == null )
            {
                return false;
            }

            // The graphic's own LogicUnitID picks the list. An ID out of range returns false
            // without touching any list.
            int nLogicUnitID = graphicDoc.LogicUnitID;
            if( nLogicUnitID < 0 || nLogicUnitID >= (int)LogicUnitType.MaxCount )
            {
                return false;
            }

            // 移除与graphicDoc相对应的逻辑绘图对象
            m_logicUnitArray[nLogicUnitID].Remove(graphicDoc);

            //------------------------------------------------------------
            // 如果逻辑页绘图文件在同类型逻辑绘图集合中为空时，则还要重置与之有关的其他信息
            if( m_logicUnitArray[nLogicUnitID].Count <= 0 )
            {
                // Runs only when this unit has no graphics left, even if Remove found nothing. The
                // counter goes back to 0 so the next GetDynPaperID returns 1.
                m_dynGrphicIdArray[nLogicUnitID] = 0;
                if( nLogicUnitID == (int)LogicUnitType.MPU )
                {
                    // The MPU unit resets its two static counter sets and zeroes the edm,
                    // parallel-muting and cross-muting FB counters.
                    LogicGraphic.s_MPUCounters.ResetValues();
                    LogicGraphic.s_lFBCounter_edm = 0;
                    LogicGraphic.s_lFBCounter_parallerMuting = 0;
                    LogicGraphic.s_lFBCounter_crossMuting = 0;

                    LogicGraphic.s_MPUCountersNew.ResetValues();
                }
                else
                {
                    // The EPU counter array is indexed one below the unit index; for example, unit
                    // index 2 resets s_EPUCountersArray[1].
                    LogicGraphic.s_EPUCountersArray[nLogicUnitID - 1].ResetValues();

                }
                // Each jump list is emptied before the dictionary is cleared, so any other holder
                // of those list objects also sees them empty.
                foreach( List<JumpGraphBaseInfo> item in LogicGraphic.s_lgcUnitJmpSrcToDstListDictArray[nLogicUnitID].Values )
                {
                    item.Clear();
                }
                LogicGraphic.s_lgcUnitJmpSrcToDstListDictArray[nLogicUnitID].Clear();

                // 清理BGGraphAction管理者
                DORROVANGraphic.s_actionManagerArray[nLogicUnitID].ClearUndo();
            }

            return true;
        }
        /// <summary>
        /// 生成程序库
        /// </summary>
        public int GenerateLogicEditorConfig(
            ref CpuFuncLiabrary[] funLibArr,
            ref EquivalentNodePairs equalNodePairs, 
            bool bOnlyMPU )
        {
            // Return codes: 1 when GenerateAllProgamLib reports -1, 2 when the equal-node pair
            // count exceeds s_MAXEQUALNODEPAIRSCOUNT, and 0 otherwise. Note that
            // GenerateAllProgamLib itself uses 1 for success.
            if( GenerateAllProgamLib(ref funLibArr, bOnlyMPU ) == -1 )
            {
                return 1;
            }
            // Equal-node pairs are built only after the program library succeeded. Their count is
            // the only thing checked afterwards.
            GenerateAllEqualNodePairsLib( ref equalNodePairs, bOnlyMPU );

            if( equalNodePairs.PairsCount > CommonDef.s_MAXEQUALNODEPAIRSCOUNT )
            {
                return 2;
            }

            return 0;
        }
        public int GenerateAllProgamLib(ref CpuFuncLiabrary[] funLibArr,
                                        bool bOnlyMPU)
        {
            // Module count and IDs are read once here. Every later exchange and EPU step uses this
            // snapshot rather than querying the main form again.
            m_nENModuleCountWhenDnLoading = m_mainFrm.GetCurrEnModuleCount();
            m_exENMdlTotalIdList = m_mainFrm.GetAllEnModuleTotalId();
            if( m_exENMdlTotalIdList.Count > 1 )
            {
                // Ascending order, so the smallest total ID becomes the first EN index and the
                // next smallest the second.
                m_exENMdlTotalIdList.Sort((x, y) => { return x > y ? 1 : -1; });

                PGCommonDef.s_fstENTotalIdx = m_exENMdlTotalIdList[0];
                PGCommonDef.s_sndENTotalIdx = m_exENMdlTotalIdList[1];
            }
            else if( m_exENMdlTotalIdList.Count == 1 )
            {
                PGCommonDef.s_fstENTotalIdx = m_exENMdlTotalIdList[0];
                // With one EN module the second index is set to 10000. With none, both indexes are
                // -1.
                PGCommonDef.s_sndENTotalIdx = 10000;
            }
            else
            {
                PGCommonDef.s_fstENTotalIdx = -1;
                PGCommonDef.s_sndENTotalIdx = -1;
            }


            // 先尝试在段落结束前能否给主站信息分配地址
            if( PreAssignAddrForAllMultiMstrData() == -1 )
            {
                // Fails before exchange pre-assignment, so no input or output pass runs for this
                // attempt.
                return -1;
            }
            // Must run before the input and output passes, which only look up addresses in the
            // exchange dictionaries filled here.
            PreAssignAddrForAllExchangeData();

            // Order: MPU inputs, EPU inputs, MPU outputs, EPU outputs. Only the MPU input and
            // output results decide success below.
            AssignAddrForInput_MPU();
            AssignAddrForInput_EPUs();
            bool bOutputMpuOk = AssignAddrForOutput_MPU();
            AssignAddrForOutput_EPUs();


            // 程序库编译完成后将清空中间类成员容器
            if( m_dictExchangeNodeToAddr_mpu != null && m_dictExchangeNodeToAddr_mpu.Count > 0 )
            {
                // The dictionaries and the ID list are emptied even when the run fails below.
                // Because duplicate keys keep their first address, stale entries would otherwise
                // leak into the next run.
                m_dictExchangeNodeToAddr_mpu.Clear();
            }
            if( m_dictExchangeNodeToAddr_epus != null && m_dictExchangeNodeToAddr_epus.Count > 0 )
            {
                m_dictExchangeNodeToAddr_epus.Clear();
            }
            if( m_exENMdlTotalIdList != null && m_exENMdlTotalIdList.Count > 0 )
            {
                m_exENMdlTotalIdList.Clear();
            }


            // A failed MPU input or output assignment returns -1 without building the function
            // library.
            if( !m_bInputMpuAddrOk || !bOutputMpuOk )
            {
                return -1;
            }
            // Reached only after every MPU address was assigned. Success returns 1.
            if( MakeFBPrgrmLib(ref funLibArr, bOnlyMPU ) == -1 )
            {
                return -1;
            }

            return 1;
        }
        /// <summary>
        /// 给可交换结果输入输出节点预分配地址
        /// 根据交换域数据，主站工作模式，以及ENC模块数量等确定需要给交换结果输入节点偏移地址0地址，
        /// 还是偏移地址64、偏移地址128等。并将结果节点保存到m_dictExchangeNodeToAddr_mpu和
        /// m_dictExchangeNodeToAddr_epus成绩字典中，以供后面的分配地址时查找。
        /// </summary>
        public void PreAssignAddrForAllExchangeData()
        {
            // In mode 1 with no EN module, nothing is pre-assigned. Any exchange-result node in
            // the MPU then fails its lookup in the input or output pass.
            if( m_nMnMdlModeWhenDnLoading == 1 && m_nENModuleCountWhenDnLoading <= 0 )
            {
                return;
            }

            // ============================ 为可交换结果输入节点分配地址 ============================

            AssignAddrForPerKindExchangeData("可交换结果MPU输入", "EPU", "MPU", true);
            AssignAddrForPerKindExchangeData("可交换结果MPU输出", "MPU", "EPU", true);
            AssignAddrForPerKindExchangeData("可交换结果EPU输入", "MPU", "EPU", false);
            AssignAddrForPerKindExchangeData("可交换结果EPU输出", "EPU", "MPU", false);
        }
        public void AssignAddrForPerKindExchangeData(
            string sExchangeDataName,
            string sLeft,
            string sRight,
            bool bInMpu)
        {
            // The section is looked up by name. An empty node type means the section is absent,
            // and that kind is skipped.
            LogicNodeAddrInfo exchagneInputNodeMpu = m_mainFrm.DSAddrLibHelper.GetNodeSectionByName(sExchangeDataName);
            if( exchagneInputNodeMpu._sNodeType == "" )
            {
                return;
            }

            int nAddrStart = BGCommonDef.bytesToInt(exchagneInputNodeMpu._startAddr, 0);
            // Each module gets a 64-address block, of which AssignAddrForExchangeData_base fills
            // the first 24.
            int nAddrMax = nAddrStart + 64 - 1;
            int nAddrNext = 0;

            // In mode 0 the first block is keyed with EPU id 0.
            if( m_nMnMdlModeWhenDnLoading == 0 )
            {
                AssignAddrForExchangeData_base(
                                    sLeft,
                                    sRight,
                                    0,
                                    nAddrStart,
                                    nAddrMax,
                                    ref nAddrNext,
                                    bInMpu);
            }

            // 分配函数中通过循环完成了24个地址的分配，分下去一次需要64个偏移地址
            if( m_nENModuleCountWhenDnLoading >= 1 )
            {
                // In mode 0 the first EN block follows at +64; otherwise it starts at the section
                // start. For example, with start 1000, mode 0 and two EN modules, the used ranges
                // are 1000-1023, 1064-1087 and 1128-1151.
                if( m_nMnMdlModeWhenDnLoading == 0 )
                {
                    nAddrStart += 64;
                    nAddrMax = nAddrStart + 64 - 1;
                }
                AssignAddrForExchangeData_base(
                                    sLeft,
                                    sRight,
                                    m_exENMdlTotalIdList[0],
                                    nAddrStart,
                                    nAddrMax,
                                    ref nAddrNext,
                                    bInMpu);
            }
            // Only a count of exactly 2 adds a block for the second EN id, which requires at least
            // two entries in m_exENMdlTotalIdList.
            if( m_nENModuleCountWhenDnLoading == 2 )
            {
                nAddrStart += 64;
                nAddrMax = nAddrStart + 64 - 1;
                AssignAddrForExchangeData_base(
                                    sLeft,
                                    sRight,
                                    m_exENMdlTotalIdList[1],
                                    nAddrStart,
                                    nAddrMax,
                                    ref nAddrNext,
                                    bInMpu);
            }
        }

        private bool AssignAddrForExchangeData_base(
                                    string sLeft,
                                    string sRight,
                                    int nEPUId,
                                    int nStartAddr,
                                    int nMaxAddr,
                                    ref int nAddrNext,
                                    bool bInMpu)
        {
            string sKey;
            string baseKey;
            if( sLeft == "EPU" )
            {
                // Key shape depends on direction; with id 5, an EPU left side gives "EPU[5]->MPU"
                // and an MPU left side gives "MPU->EPU[5]".
                baseKey = sLeft + "[" + nEPUId.ToString() + "]" + "->" + sRight;
            }
            else
            {
                baseKey = sLeft + "->" + sRight + "[" + nEPUId.ToString() + "]";
            }

            Dictionary<string, int> dictAddrForExNode = null;

            // The MPU and EPU dictionaries are separate, so the same key can map to different
            // addresses on each side.
            if( bInMpu )
            {
                dictAddrForExNode = m_dictExchangeNodeToAddr_mpu;
            }
            else
            {
                dictAddrForExNode = m_dictExchangeNodeToAddr_epus;
            }

            for( int i = 0; i < 24; i++ )
            {
                // With the 64-wide ranges passed by AssignAddrForPerKindExchangeData, all 24 slots
                // fit and this guard does not trip.
                if( nStartAddr <= nMaxAddr )
                {
                    // Slot keys are "s0." through "s23." followed by the base key, for example
                    // "s0.EPU[5]->MPU".
                    sKey = "s" + i.ToString() + "." + baseKey;
                    // An existing key keeps its first address, but the address still advances, so
                    // slot i never shifts to another address.
                    if( !dictAddrForExNode.ContainsKey(sKey) )
                    {
                        dictAddrForExNode.Add(sKey, nStartAddr);
                    }
                    ++nStartAddr;
                }
                else
                {
                    // On overflow, nAddrNext receives the first address past the range and the
                    // method returns false. The callers shown ignore that result.
                    nAddrNext = nStartAddr;
                    ErrorLog.Log("AssignAddrForExchangeData_base: 可交换结果节点地址超出最大可分配范围。");
                    return false;
                }
            }
            // Reports the first unused address; for example, start 1000 after 24 slots gives 1024.
            nAddrNext = nStartAddr;
            return true;
        }
        /// <summary>
        /// 严格按照地址的升序给MPU中的输入分配节点地址
        /// </summary>
        public void AssignAddrForInput_MPU()
        {
            // The general input pass runs on the MPU unit first, and its result is kept for
            // GenerateAllProgamLib. The loop below then handles the templates that pass skips.
            m_bInputMpuAddrOk = AssignAddrForInput_EPU(LogicUnitType.MPU);

            foreach( LogicGraphic item in m_logicUnitArray[(int)LogicUnitType.MPU] )
            {
                PGLayer inputLayer = item.InputLayer;
                if( inputLayer != null )
                {
                    foreach( BGGraph graph in inputLayer.GraphList )
                    {
                        PGCmpntInput cmpntInput = graph as PGCmpntInput;
                        // excommuni inputs are named "<prefix>.Input set N.K". The address is the
                        // start of section "<prefix> inputs" plus N*8 plus K; for example, start
                        // 200 with set 2 and index 5 gives 221.
                        if( cmpntInput.TemplateName == Properties.Resources.excommuni )
                        {
                            // cmpntInput名同LgcElmtQuote::ExInputTag()。 
                            string[] _inputs = cmpntInput.GraphName.Split('.');

                            int offset = "Input set ".Length; // The length of "Input set "
                            // Convert.ToInt32 throws FormatException if the text after "Input set
                            // " is not a number.
                            int setnum = Convert.ToInt32(_inputs[1].Substring(offset));
                            int nIndex = Convert.ToInt32(_inputs[2]);

                            int nAddr = BGCommonDef.bytesToInt(m_mainFrm.DSAddrLibHelper.GetNodeSectionByName(_inputs[0] + " inputs")._startAddr, 0)
                                + setnum * 8 + nIndex;
                            int nLen = -1;
                            cmpntInput.SetNodeAddress(nAddr, -1, out nLen);
                        }
                        else if( cmpntInput.TemplateName == Properties.Resources.diagnosticinput )
                        {
                            string[] compNameInfo = cmpntInput.GraphName.Split('.');
                            // The second name part looks like "<type>[<total index>]". The text
                            // between the brackets is the module's total index, and the text
                            // before '[' is the module type name.
                            int nPos0 = compNameInfo[1].IndexOf('[');
                            int nPos1 = compNameInfo[1].IndexOf(']');
                            int nModuleTotalIdx = Convert.ToInt32(compNameInfo[1].Substring(nPos0 + 1, nPos1 - nPos0 - 1));
                            string sMdlTypeName = compNameInfo[1].Substring(0, nPos0);
                            // Main-module diagnostic inputs take the main module's diagnostic
                            // address for the component name. io0842 and en0000 inputs first
                            // convert the total index into an index among modules of the same
                            // type.
                            if( sMdlTypeName == BGCommonDef.s_mc12ReplacementName ||
                                sMdlTypeName == BGCommonDef.s_mc20ReplacementName )
                            {
                                byte[] addr = m_mainFrm.DSAddrLibHelper.GetMainMdlDiagDataAddr(compNameInfo[0]);
                                int nLen = -1;
                                cmpntInput.SetNodeAddress( BGCommonDef.bytesToInt(addr, 0), -1, out nLen);
                            }
                            else if( sMdlTypeName.StartsWith(BGCommonDef.s_io0842ReplacementName) ||
                                      sMdlTypeName.StartsWith(BGCommonDef.s_en0000ReplacementName)
                                    )
                            {
                                int nModuleIdx = m_mainFrm.GetMdlIdxInSameTypeMdlsByTotalIdx(nModuleTotalIdx);
                                byte[] addr = null;
                                if( sMdlTypeName.StartsWith(BGCommonDef.s_io0842ReplacementName) )
                                {
                                    addr = m_mainFrm.DSAddrLibHelper.GetIOMdlDiagDataAddr(nModuleIdx, compNameInfo[0]);
                                }
                                else
                                {
                                    addr = m_mainFrm.DSAddrLibHelper.GetENMdlDiagDataInputAddr(nModuleIdx, compNameInfo[0]);
                                }
                                int nLen = -1;
                                cmpntInput.SetNodeAddress(BGCommonDef.bytesToInt(addr, 0), -1, out nLen);
                            }
                        }
                        else if( cmpntInput.TemplateName == Properties.Resources.RdVirIn )
                        {
                            string[] seg = cmpntInput.GraphName.Split('_');
                            // Radar virtual inputs take their address directly by full graph name.
                            byte[] addr = m_mainFrm.DSAddrLibHelper.GetRadarVirInAddr(cmpntInput.GraphName);
                            int nLen = -1;
                            cmpntInput.SetNodeAddress(BGCommonDef.bytesToInt(addr, 0), -1, out nLen);
                        }

                    }
                }

            }
        }
        /// <summary>
        /// 严格按照地址的升序给EPU中的输入分配节点地址
        /// </summary>
        public bool AssignAddrForInput_EPU(LogicUnitType eLogicUnitType)
        {
            // The MPU uses its own exchange dictionary; every EPU unit shares the EPU dictionary.
            Dictionary<string, int> dictAddrForExNode = null;

            if( eLogicUnitType == LogicUnitType.MPU )
            {
                dictAddrForExNode = m_dictExchangeNodeToAddr_mpu;
            }
            else
            {
                dictAddrForExNode = m_dictExchangeNodeToAddr_epus;
            }

            // Constant-0 and constant-1 addresses are read once. Every constant input in the unit
            // gets the same address.
            byte[] addr0Pairs = m_mainFrm.DSAddrLibHelper.Constant0NodeAddr;
            byte[] addr1Pairs = m_mainFrm.DSAddrLibHelper.Constant1NodeAddr;

            int nAddr = -1;
            int nLen = -1;

            int nIndex = (int)eLogicUnitType;
            List<LogicGraphic> logicGrphicList = m_logicUnitArray[nIndex];

            #region 为同一逻辑单元同一种类型的绘图先分配地址
            nAddr = -1;
            foreach( LogicGraphic item in logicGrphicList )
            {
                PGLayer inputLayer = item.InputLayer;
                if( inputLayer != null )
                {
                    foreach( BGGraph graph in inputLayer.GraphList )
                    {
                        // Jump-to inputs are skipped in both loops of this method.
                        if( !(graph is PGCmpntInputJumpTo ) )
                        {
                            PGCmpntInput cmpntInput = graph as PGCmpntInput;
                            if( cmpntInput.TemplateName == Properties.Resources.Constant1 )
                            {
                                nAddr = BGCommonDef.bytesToInt(addr1Pairs, 0);
                                cmpntInput.SetNodeAddress(nAddr, -1, out nLen);
                            }
                            else if( cmpntInput.TemplateName == Properties.Resources.Constant0 )
                            {
                                nAddr = BGCommonDef.bytesToInt(addr0Pairs, 0);
                                cmpntInput.SetNodeAddress(nAddr, -1, out nLen);
                            }
                            else if( cmpntInput.TemplateName.Contains( Properties.Resources.exchangeRslt ) )
                            {
                                // The lookup succeeds only when GraphName equals a key built by
                                // AssignAddrForExchangeData_base, such as "s3.EPU[5]->MPU". A miss
                                // returns false at once, leaving later inputs unassigned.
                                if( dictAddrForExNode.TryGetValue(cmpntInput.GraphName, out nAddr) )
                                {
                                    cmpntInput.SetNodeAddress(nAddr, -1, out nLen);
                                    continue;
                                }
                                else
                                {
                                    ErrorLog.Log( "AssignAddrForInput_EPU: 可交换结果节点未匹配到地址。" );
                                    return false;
                                }
                            }
                            else if( !(cmpntInput.TemplateName == Properties.Resources.diagnosticinput) &&
                                      !(cmpntInput.TemplateName == Properties.Resources.excommuni) &&
                                      !(cmpntInput.TemplateName == Properties.Resources.RdVirIn) &&
                                      !(cmpntInput.TemplateName.Contains(Properties.Resources.masterResult) )
                                      )
                            {
                                // All remaining templates are treated as hardware IO: the name is
                                // split into product, location and keys, and the first pin address
                                // returned is used.
                                string sHardwareProductName = "";
                                int nLocationID = 0;
                                string[] sProductKeyNames;
                                
                                if( !SplitNameOfIOGraphFromHdwr(cmpntInput.GraphName, out sHardwareProductName, out nLocationID, out sProductKeyNames) )
                                {
                                    ErrorLog.Log("AssignAddrForInput_EPU: 输入名称拆解错误。");
                                    return false;
                                }
                                int[] pinAddrArr = m_mainFrm.GetModulePinAddress(sHardwareProductName, nLocationID, sProductKeyNames);

                                cmpntInput.SetNodeAddress( pinAddrArr[0], -1, out nLen );
                            }
                        } // end if( !( graph is ... ) )
                    } // end foreach( BGGraph graph in inputLayer.GraphList )
                }

            }
            #endregion

            #region 为主站结果输入节点分配一个同地址
            // masterResult inputs get addresses only in the MPU, in mode 1, with multi-master mode
            // enabled. Otherwise they keep whatever address they had.
            nAddr = -1;
            if( eLogicUnitType == LogicUnitType.MPU &&
                m_nMnMdlModeWhenDnLoading == 1 &&
                m_mainFrm.IsMultiMstrModeEnable() )
            {
                foreach( LogicGraphic item in logicGrphicList )
                {
                    PGLayer inputLayer = item.InputLayer;
                    if( inputLayer != null )
                    {
                        foreach( BGGraph graph in inputLayer.GraphList )
                        {
                            if( !  (graph is PGCmpntInputJumpTo ) )
                            {
                                PGCmpntInput cmpntInput = graph as PGCmpntInput;
                                if( cmpntInput.TemplateName.Contains(Properties.Resources.masterResult) )
                                {
                                    if( m_dictMultiMstrNodeToAddr_mpu.TryGetValue(cmpntInput.GraphName, out nAddr) )
                                    {
                                        cmpntInput.SetNodeAddress(nAddr, -1, out nLen);
                                    }
                                    else
                                    {
                                        ErrorLog.Log("AssignAddrForInput_EPU: 主站结果节点未匹配到地址。");
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// 给各EPU的输入分配地址
        /// </summary>
        public void AssignAddrForInput_EPUs()
        {
            // Mode 0 adds FSTEPU. An EN count of 1 or more adds SNDEPU, and exactly 2 adds
            // THRDEPU. Return values are not collected, so EPU failures appear only in the error
            // log.
            if( m_nMnMdlModeWhenDnLoading == 0 )
                AssignAddrForInput_EPU(LogicUnitType.FSTEPU);

            if( m_nENModuleCountWhenDnLoading >= 1 )
                AssignAddrForInput_EPU(LogicUnitType.SNDEPU);
            if( m_nENModuleCountWhenDnLoading == 2 )
                AssignAddrForInput_EPU(LogicUnitType.THRDEPU);
        }

        /// <summary>
        /// 给EPU的输入分配地址
        /// </summary>
        public void AssignAddrForInput_logicUnit(LogicUnitType eLogicUnitType)
        {
            // This variant hands out exchange-result addresses sequentially from the section start
            // instead of looking them up in a dictionary.
            byte[] addr0Pairs = m_mainFrm.DSAddrLibHelper.Constant0NodeAddr;
            byte[] addr1Pairs = m_mainFrm.DSAddrLibHelper.Constant1NodeAddr;

            int nIndex = (int)eLogicUnitType;
            List<LogicGraphic> logicGrphicList = m_logicUnitArray[nIndex];

            LogicNodeAddrInfo exchangeInputNodeInfo;
            if( eLogicUnitType == LogicUnitType.MPU )
            {
                exchangeInputNodeInfo = m_mainFrm.DSAddrLibHelper.GetNodeSectionByName("可交换结果MPU输入");
            }
            else
            {
                exchangeInputNodeInfo = m_mainFrm.DSAddrLibHelper.GetNodeSectionByName("可交换结果EPU输入");
            }
            if( exchangeInputNodeInfo._sNodeType == "" )
            {
                return;
            }

            int nAddr = -1;
            int nLen = 0;
            int nAddrCurrent = BGCommonDef.bytesToInt(exchangeInputNodeInfo._startAddr, 0);
            int nAddrHigh = -1;
            // The inclusive upper bound is start + node count - 1; for example, start 300 with 16
            // nodes allows 300 to 315.
            nAddrHigh = nAddrCurrent + exchangeInputNodeInfo._nodeCount - 1;
            foreach( LogicGraphic _file in logicGrphicList )
            {
                PGLayer inputLayer = _file.InputLayer;
                if( inputLayer != null )
                {
                    foreach( BGGraph graph in inputLayer.GraphList )
                    {
                        if( !(graph is PGCmpntInputJumpTo) )
                        {
                            PGCmpntInput cmpntInput = graph as PGCmpntInput;
                            if( cmpntInput.TemplateName == Properties.Resources.Constant1 )
                            {
                                nAddr = BGCommonDef.bytesToInt(addr1Pairs, 0);
                                cmpntInput.SetNodeAddress( nAddr, -1, out nLen );
                            }
                            else if( cmpntInput.TemplateName == Properties.Resources.Constant0 )
                            {
                                nAddr = BGCommonDef.bytesToInt(addr0Pairs, 0);
                                cmpntInput.SetNodeAddress( nAddr, -1, out nLen );
                            }
                            else if( cmpntInput.TemplateName.Contains( Properties.Resources.exchangeRslt ) )
                            {
                                // The cursor advances by the length SetNodeAddress reports. Past
                                // the bound, only a debug line is written, the node stays
                                // unassigned and the loop continues.
                                if( nAddrCurrent <= nAddrHigh )
                                {
                                    nAddr = nAddrCurrent;
                                    cmpntInput.SetNodeAddress( nAddr, -1, out nLen );
                                    nAddrCurrent += nLen;
                                }
                                else
                                {
                                    System.Diagnostics.Debug.WriteLine("AssignAddrForInput_logicUnit: 可交换结果输入节点地址超过了所划分的地址最大上界。");
                                }
                            }
                            else
                            {
                                string sHardwareProductName = "";
                                int nLocationID = 0;
                                string[] sProductKeyNames;
                                // A name that fails to parse is skipped silently here, unlike the
                                // general pass, which returns false.
                                if( SplitNameOfIOGraphFromHdwr(cmpntInput.GraphName, out sHardwareProductName, out nLocationID, out sProductKeyNames) )
                                {
                                    int[] pinAddrArr = m_mainFrm.GetModulePinAddress(sHardwareProductName, nLocationID, sProductKeyNames);
                                    cmpntInput.SetNodeAddress( pinAddrArr[0], -1, out nLen );
                                }
                            }

                        } // end if( !( graph is ... ) )

                    } // end foreach( BGGraph graph in inputLayer.GraphList )
                }
            }
        }
        /// <summary>
        /// 给MPU中的运行结果和交换结果分配地址
        /// </summary>
        public bool AssignAddrForOutput_MPU()
        {
            int nAddr = -1;
            int nLen = 0;
            int nResultLen = 0;
            // The run-result section gives the inclusive address range for result_value outputs.
            // If the section is missing, the whole pass fails.
            LogicNodeAddrInfo defaultOutputNodeInfo = m_mainFrm.DSAddrLibHelper.GetNodeSectionByName( "运行结果" );
            if( defaultOutputNodeInfo._sNodeType == "" )
            {
                return false;
            }
            int nAddrLow = BGCommonDef.bytesToInt(defaultOutputNodeInfo._startAddr, 0);
            int nAddrHigh = nAddrLow + defaultOutputNodeInfo._nodeCount - 1;

            int nPinLen = 0;

            string stResult = Properties.Resources.result;
            foreach( LogicGraphic _file in m_logicUnitArray[(int)LogicUnitType.MPU] )
            {
                PGLayer layer = _file.OutputLayer;
                if( layer != null )
                {
                    foreach( BGGraph graph in layer.GraphList )
                    {
                        // Jump-from outputs are skipped in both loops.
                        if( !(graph is PGCmpntOutputJumpFrom) )
                        {
                            PGCmpntOutput cmpntOutput = graph as PGCmpntOutput;
                            // Exchange-result outputs must already have an MPU dictionary entry. A
                            // missing key fails the pass immediately.
                            if( cmpntOutput.TemplateName.Contains(Properties.Resources.exchangeRslt) )
                            {
                                if( m_dictExchangeNodeToAddr_mpu.TryGetValue(cmpntOutput.GraphName, out nAddr) )
                                {
                                    cmpntOutput.SetNodeAddress(nAddr, -1, out nLen);
                                }
                                else
                                {
                                    DORROVAN.ErrorLog.Log("AssignAddrForOutput_logicUnit_MPU: 可交换结果节点未匹配到地址。");
                                    return false;
                                }
                            }
                            else if( cmpntOutput.TemplateName == Properties.Resources.result_value )
                            {
                                // The name must be longer than the result prefix. The rest must
                                // have the form "a.b", giving the address low + a*8 + b; for
                                // example, "3.2" with low 500 gives 526, which must not exceed the
                                // high bound.
                                if( cmpntOutput.GraphName.Length > stResult.Length )
                                {
                                    string[] strlist = cmpntOutput.GraphName.Substring( stResult.Length ).Split( '.' );
                                    if( strlist.Length != 2 )
                                    {
                                        DORROVAN.ErrorLog.Log("运行结果名称不符合规定的格式。");
                                        return false;
                                    }
                                    // Convert.ToInt32 throws FormatException on a non-numeric part
                                    // instead of returning false.
                                    int nIdx0 = Convert.ToInt32(strlist[0]);
                                    int nIdx1 = Convert.ToInt32(strlist[1]);
                                    nAddr = nAddrLow + nIdx0 * 8 + nIdx1;
                                    if( nAddr <= nAddrHigh )
                                    {
                                        cmpntOutput.SetNodeAddress(nAddr, -1, out nResultLen);
                                    }
                                    else
                                    {
                                        DORROVAN.ErrorLog.Log("AssignAddrForOutput_logicUnit_MPU: 待分配的运行结果节点地址超限。");
                                        return false;
                                    }
                                }
                                else
                                {
                                    DORROVAN.ErrorLog.Log("AssignAddrForOutput_logicUnit_MPU: 运行结果名称有误。");
                                    return false;
                                }
                            }
                            else if( !cmpntOutput.TemplateName.Contains(Properties.Resources.masterResult) )
                            {
                                // Outputs that are neither exchange results, run results nor
                                // master results are parsed as hardware IO. A parse failure fails
                                // the pass.
                                bool bParseOk = false;
                                string sHardwareProductName = "";
                                int nLocationID = 0;
                                string[] sProductKeyNames;
                                bParseOk = SplitNameOfIOGraphFromHdwr(cmpntOutput.GraphName, out sHardwareProductName, out nLocationID, out sProductKeyNames);
                                if( bParseOk == false)
                                {
                                    DORROVAN.ErrorLog.Log("AssignAddrForOutput_MPU: 输入名称拆解错误。");
                                    return false;
                                }
                                int[] aPinAddr = m_mainFrm.GetModulePinAddress(sHardwareProductName, nLocationID, sProductKeyNames);
                                cmpntOutput.SetNodeAddress(aPinAddr[0], -1, out nPinLen);
                            }
                        }
                    } // end foreach( BGGraph graph in layer.GraphList )
                }
            } // end foreach( LogicGraphic _file in m_logicUnitArray[(int)LogicUnitType.MPU] )

            nAddr = -1;
            // Same gate as the masterResult input branch: mode 1 with multi-master enabled. Each
            // master-result output must have an entry in the multi-master dictionary.
            if( m_nMnMdlModeWhenDnLoading == 1 && m_mainFrm.IsMultiMstrModeEnable() )
            {
                foreach( LogicGraphic _file in m_logicUnitArray[(int)LogicUnitType.MPU] )
                {
                    PGLayer layer = _file.OutputLayer;
                    if( layer != null )
                    {
                        foreach( BGGraph graph in layer.GraphList )
                        {
                            if( !(graph is PGCmpntOutputJumpFrom) )
                            {
                                PGCmpntOutput cmpntOutput = graph as PGCmpntOutput;
                                if( cmpntOutput.TemplateName.Contains(Properties.Resources.masterResult) )
                                {
                                    if( m_dictMultiMstrNodeToAddr_mpu.TryGetValue(cmpntOutput.GraphName, out nAddr) )
                                    {
                                        cmpntOutput.SetNodeAddress(nAddr, -1, out nLen);
                                    }
                                    else
                                    {
                                        DORROVAN.ErrorLog.Log("AssignAddrForOutput_logicUnit_MPU: 主站结果节点未匹配到地址。");
                                        return false;
                                    }
                                }
                            }
                        } // end foreach( BGGraph graph in layer.GraphList )
                    } // end if( layer != null )
                } // end foreach( LogicGraphic _file in m_logicUnitArray[(int)LogicUnitType.MPU] )
            }

            return true;
        }
        /// <summary>
        /// 给各EPU的输出分配地址
        /// </summary>
        public void AssignAddrForOutput_EPUs()
        {
            // Mirrors AssignAddrForInput_EPUs: FSTEPU only in mode 0, SNDEPU when at least one EN
            // module exists, and THRDEPU only when there are exactly two.
            if( m_nMnMdlModeWhenDnLoading == 0 )
                AssignAddrForOutput_EPU(LogicUnitType.FSTEPU);

            if( m_nENModuleCountWhenDnLoading >= 1 )
                AssignAddrForOutput_EPU(LogicUnitType.SNDEPU);

            if( m_nENModuleCountWhenDnLoading == 2 )
                AssignAddrForOutput_EPU(LogicUnitType.THRDEPU);
        }
    }

}
