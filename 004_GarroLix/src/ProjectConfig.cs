/*
 * Holds one project's data: the hardware graphic, the logic edit manager, system-independent
 * interface settings, language, confirmation flag, logic tree, unit UI info and a temporary store
 * for function block counters. It saves and restores these through ISerializable using fixed
 * "ProjectConfig." keys, and the same key list must appear in both GetObjectData and the
 * deserialization constructor. The version helper is kept as a field but is not part of that key
 * list; ProjectFile reads it separately and assigns it. Interface validity checks are passed on to
 * SystemIndependentConfig.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using PrideTro;
using DalvaZa;

namespace GarroLix
{
    /// <summary>
    /// 工程配置：硬件图、逻辑图纸（由逻辑编辑管理器持有）、与系统无关的接口配置、
    /// 逻辑单元的界面信息以及功能块计数器的暂存。
    /// The version helper is not part of this object's data: ProjectFile writes it to the stream
    /// before the project, so its constructor sets BGCommonDef.s_projectConfigVersion before any
    /// of the objects below are read.
    /// </summary>
    [Serializable]
    public class ProjectConfig : ISerializable
    {
        #region - field -

        /// <summary>
        /// This field is not serialized. After loading, it holds this default until ProjectFile
        /// assigns the helper it read from the stream.
        /// </summary>
        private ProjectVersionHelper m_projectVersionHlpr = new ProjectVersionHelper();
        /// <summary>
        /// Both stay null until set from outside or filled by deserialization; nothing in this
        /// class creates them.
        /// </summary>
        private HardwareGraphic m_hardwareGraphic = null;
        private LogicEditGraphicManager m_activeLogicGraphicManager = null;
        private SystemIndependentConfig m_sysIndpndntConfig = new SystemIndependentConfig();
        private int m_nLangType = 0;
        private bool m_bIsValidity = false;

        /// <summary>
        /// A new project starts with an empty tree and an empty UI list. Loading replaces both with
        /// the saved objects.
        /// </summary>
        private Dictionary<string, string[]> m_lgcTree = new Dictionary<string, string[]>();
        private List<LogicUnitUIInfo> m_lgcUnitUIInfoList = new List<LogicUnitUIInfo>();

        // 功能块计数器暂存（LogicGraphic的静态计数器在保存前拷入、打开后拷回）
        private MPUCounters m_MPUCountersTmpStorage;
        /// <summary>
        /// A new project starts with three slots, but a loaded array replaces this one with
        /// whatever length was saved.
        /// </summary>
        private EPUCounters[] m_EPUCountersArrTmpStorage = new EPUCounters[3];
        private int m_nEDMCountersTmpStorage = 0;
        private int m_nParallelMutingCountersTmpStorage = 0;
        private int m_nCrossMutingCountersTmpStorage = 0;
        private MPUCountersNew m_MPUCountersNewTmpStorage = new MPUCountersNew();

        #endregion

        public ProjectConfig()
        {
        }

        #region - property -

        public ProjectVersionHelper ProjectVersionHlpr
        {
            get { return m_projectVersionHlpr; }
            // ProjectFile uses this setter to install the helper it read before the project.
            set { m_projectVersionHlpr = value; }
        }

        public HardwareGraphic HardwareGraphic
        {
            get { return m_hardwareGraphic; }
            set { m_hardwareGraphic = value; }
        }

        public LogicEditGraphicManager ActiveLogicGraphicManager
        {
            get { return m_activeLogicGraphicManager; }
            set { m_activeLogicGraphicManager = value; }
        }

        public SystemIndependentConfig SysIndpndntConfig
        {
            get { return m_sysIndpndntConfig; }
            set { m_sysIndpndntConfig = value; }
        }

        /// <summary>
        /// The value of DORROVAN.LangType the project was saved in.
        /// </summary>
        public int LangType
        {
            get { return m_nLangType; }
            set { m_nLangType = value; }
        }

        /// <summary>
        /// 工程配置是否已确认
        /// </summary>
        public bool IsValidity
        {
            get { return m_bIsValidity; }
            set { m_bIsValidity = value; }
        }

        public Dictionary<string, string[]> LgcTree
        {
            get { return m_lgcTree; }
            set { m_lgcTree = value; }
        }

        public List<LogicUnitUIInfo> LgcUnitUIInfoList
        {
            get { return m_lgcUnitUIInfoList; }
            set { m_lgcUnitUIInfoList = value; }
        }

        public MPUCounters MPUCountersTmpStorage
        {
            get { return m_MPUCountersTmpStorage; }
            set { m_MPUCountersTmpStorage = value; }
        }

        public EPUCounters[] EPUCountersArrTmpStorage
        {
            get { return m_EPUCountersArrTmpStorage; }
            set { m_EPUCountersArrTmpStorage = value; }
        }

        public int EDMCountersTmpStorage
        {
            get { return m_nEDMCountersTmpStorage; }
            set { m_nEDMCountersTmpStorage = value; }
        }

        public int ParallelMutingCountersTmpStorage
        {
            get { return m_nParallelMutingCountersTmpStorage; }
            set { m_nParallelMutingCountersTmpStorage = value; }
        }

        public int CrossMutingCountersTmpStorage
        {
            get { return m_nCrossMutingCountersTmpStorage; }
            set { m_nCrossMutingCountersTmpStorage = value; }
        }

        public MPUCountersNew MPUCountersNewTmpStorage
        {
            get { return m_MPUCountersNewTmpStorage; }
            set { m_MPUCountersNewTmpStorage = value; }
        }

        #endregion

        #region - interface -

        /// <summary>
        /// 校验接口参数（USB/RS485/CAN波特率、地址及心跳值），第一个错误处提示并返回false
        /// </summary>
        public bool CheckValid_InterfaceParas()
        {
            // The result of CheckConfigBaud is returned unchanged; any prompting happens inside
            // it.
            return m_sysIndpndntConfig.CheckConfigBaud();
        }

        /// <summary>
        /// 多主站模式下RS485波特率未配置或低于要求时，接口配置有误
        /// </summary>
        public bool HasInterfaceCfgErrors()
        {
            MultiMasterModeConfig multiMstrCfg = m_sysIndpndntConfig.MultiMasterCfg;
            // This reports an error only when multi-master mode is on and the RS485 baud rate
            // misses its minimum. With multi-master off, any baud rate passes here.
            return multiMstrCfg.MultiMasterModeEnable && !multiMstrCfg.Is485BaudMeetMiniReqInMultiMstrMode();
        }

        #endregion

        #region - ISerializable -

        /// <summary>
        /// Keys must match GetObjectData exactly. A stream lacking any of these keys makes the read
        /// throw, so a field added here needs a matching AddValue, and the reverse.
        /// </summary>
        public ProjectConfig(SerializationInfo info, StreamingContext context)
        {
            // Objects saved as null come back as null, so the hardware graphic or the manager can
            // be null after loading.
            m_hardwareGraphic = (HardwareGraphic)info.GetValue("ProjectConfig.hardwareGraphic", typeof(HardwareGraphic));
            m_activeLogicGraphicManager = (LogicEditGraphicManager)info.GetValue("ProjectConfig.activeLogicGraphicManager", typeof(LogicEditGraphicManager));
            m_sysIndpndntConfig = (SystemIndependentConfig)info.GetValue("ProjectConfig.sysIndpndntConfig", typeof(SystemIndependentConfig));
            m_nLangType = info.GetInt32("ProjectConfig.langType");
            m_bIsValidity = info.GetBoolean("ProjectConfig.isValidity");
            m_lgcTree = (Dictionary<string, string[]>)info.GetValue("ProjectConfig.lgcTree", typeof(Dictionary<string, string[]>));
            m_lgcUnitUIInfoList = (List<LogicUnitUIInfo>)info.GetValue("ProjectConfig.lgcUnitUIInfoList", typeof(List<LogicUnitUIInfo>));
            m_MPUCountersTmpStorage = (MPUCounters)info.GetValue("ProjectConfig.MPUCountersTmpStorage", typeof(MPUCounters));
            m_EPUCountersArrTmpStorage = (EPUCounters[])info.GetValue("ProjectConfig.EPUCountersArrTmpStorage", typeof(EPUCounters[]));
            m_nEDMCountersTmpStorage = info.GetInt32("ProjectConfig.EDMCountersTmpStorage");
            m_nParallelMutingCountersTmpStorage = info.GetInt32("ProjectConfig.parallelMutingCountersTmpStorage");
            m_nCrossMutingCountersTmpStorage = info.GetInt32("ProjectConfig.crossMutingCountersTmpStorage");
            m_MPUCountersNewTmpStorage = (MPUCountersNew)info.GetValue("ProjectConfig.MPUCountersNewTmpStorage", typeof(MPUCountersNew));
        }

        /// <summary>
        /// This writes the same thirteen keys the constructor above reads. The version helper is
        /// the only field left out.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ProjectConfig.hardwareGraphic", m_hardwareGraphic, typeof(HardwareGraphic));
            info.AddValue("ProjectConfig.activeLogicGraphicManager", m_activeLogicGraphicManager, typeof(LogicEditGraphicManager));
            info.AddValue("ProjectConfig.sysIndpndntConfig", m_sysIndpndntConfig, typeof(SystemIndependentConfig));
            info.AddValue("ProjectConfig.langType", m_nLangType, typeof(int));
            info.AddValue("ProjectConfig.isValidity", m_bIsValidity, typeof(bool));
            info.AddValue("ProjectConfig.lgcTree", m_lgcTree, typeof(Dictionary<string, string[]>));
            info.AddValue("ProjectConfig.lgcUnitUIInfoList", m_lgcUnitUIInfoList, typeof(List<LogicUnitUIInfo>));
            info.AddValue("ProjectConfig.MPUCountersTmpStorage", m_MPUCountersTmpStorage, typeof(MPUCounters));
            info.AddValue("ProjectConfig.EPUCountersArrTmpStorage", m_EPUCountersArrTmpStorage, typeof(EPUCounters[]));
            info.AddValue("ProjectConfig.EDMCountersTmpStorage", m_nEDMCountersTmpStorage, typeof(int));
            info.AddValue("ProjectConfig.parallelMutingCountersTmpStorage", m_nParallelMutingCountersTmpStorage, typeof(int));
            info.AddValue("ProjectConfig.crossMutingCountersTmpStorage", m_nCrossMutingCountersTmpStorage, typeof(int));
            info.AddValue("ProjectConfig.MPUCountersNewTmpStorage", m_MPUCountersNewTmpStorage, typeof(MPUCountersNew));
        }

        #endregion
    }
}
