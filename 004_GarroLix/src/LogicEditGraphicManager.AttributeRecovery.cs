/*
 * Rebuilds the attribute objects of function blocks on the logic editor's graphics from the
 * current CPU configuration, and answers whether names are already in use across the logic unit
 * groups. RecoverFunctionBlockAttributes walks every group in m_logicUnitArray and every graphic's
 * function block layer. It first swaps each block's template name through a two-language
 * dictionary, then chooses how to build the block's attributes. The two lidar zone switch
 * templates read all their configuration records by key code and execution order. Every other
 * block reads one common config byte array and passes it to SetFbAttributesFromConfig_common, with
 * an input or output parameter count for some templates. Once all blocks are done, a second pass
 * sets the speed-range attribute on the lidar blocks from their linked components; the remaining
 * methods scan the same groups for jump address names, inputs or outputs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization;
using DORROVAN;
using UIControls;
using DalvaZa;
using System.Linq;
using PrideTro;
using GarroLix.Properties;

namespace GarroLix
{
    /// <summary>
    /// 逻辑图形化编辑类，负责管理与逻辑图像编辑相关的各类操作。
    /// 根对象：此对象持有对数据库、本对象持有的所有图层等的引用，是整个逻辑编辑相关功能的基础。
    /// </summary>
    /// <remarks>
    /// 参考文档中的类图和组装图
    /// </remarks>
    public partial class LogicEditGraphicManager : ISerializable
    {
        /// <summary>
        /// 功能块属性恢复
        /// </summary>
        public void RecoverFunctionBlockAttributes()
        {
            // Without a current CPU configuration nothing is recovered, and every block keeps
            // whatever attributes it already had.
            CpuConfig cpuConfig = m_mainFrm.GetCurrCpuConfig();
            if (cpuConfig == null)
            {
                return;
            }

            // The loop below reads FuncLibraryArray[i] using the logic unit group index i, so
            // groups and libraries are paired by position. Anything other than exactly four
            // libraries stops recovery before any block is touched.
            if (cpuConfig.FuncLibraryArray == null || cpuConfig.FuncLibraryArray.Length != 4)
            {
                return;
            }

            // The lidar zone switch blocks are collected here and handled in a second pass after
            // the loop. Their speed segment is derived from linked components, so every block
            // should already have its attributes when that pass runs.
            List<PGCmpntFuncBlock> lidarZoneSwitch1 = new List<PGCmpntFuncBlock>();
            List<PGCmpntFuncBlock> lidarZoneSwitch2 = new List<PGCmpntFuncBlock>();

            // The group index i selects both the graphics to walk and the function library that
            // holds their configuration.
            for (int i = 0; i < this.m_logicUnitArray.Length; ++i)
            {
                foreach (LogicGraphic logGraphic in this.m_logicUnitArray[i])
                {
                    // Graphics that are missing, or that have no function block layer or graph
                    // list, are skipped and contribute no blocks.
                    if (logGraphic == null || logGraphic.FunctionBlockLayer == null || logGraphic.FunctionBlockLayer.GraphList == null)
                    {
                        continue;
                    }

                    foreach (BGGraph graph in logGraphic.FunctionBlockLayer.GraphList)
                    {
                        // Every graph in the function block layer is handled as a function block
                        // from here on.
                        PGCmpntFuncBlock pGCmpntFuncBlock = graph as PGCmpntFuncBlock;
                        // The template name is replaced by its counterpart in the two-language
                        // dictionary before any comparison below. When the language type is
                        // CHINESE the lookup goes by value (TryGetKey), otherwise by key
                        // (TryGetValue).
                        if (DAHelper.s_languageType == LangType.CHINESE)
                        {
                            string enName = "";
                            // If the name is not in the dictionary, TryGetKey fails and the
                            // template name stays unchanged.
                            if (DAHelper.s_biDictTwoLangs_fb.TryGetKey(pGCmpntFuncBlock.TemplateName, out enName))
                            {
                                pGCmpntFuncBlock.TemplateName = enName;
                            }
                        }
                        else
                        {
                            string cnName = "";
                            // As in the other branch, a failed lookup leaves the template name as
                            // it was.
                            if (DAHelper.s_biDictTwoLangs_fb.TryGetValue(pGCmpntFuncBlock.TemplateName, out cnName))
                            {
                                pGCmpntFuncBlock.TemplateName = cnName;
                            }
                        }

                        // fbOutputCfg stays null on the two lidar paths, because those read their
                        // records separately and never call the common setter.
                        byte[] fbOutputCfg = null;
                        int paraCount;
                        
                        // This compares the translated template name against the resource string,
                        // so whether a block takes this branch depends on the name after the
                        // dictionary swap.
                        if (pGCmpntFuncBlock.TemplateName == Resources.lidarZoneSwitch)
                        {
                            lidarZoneSwitch1.Add(pGCmpntFuncBlock);
                            byte[] fbKeyCodeArray = this.m_mainFrm.DSAddrLibHelper.GetFBKeyCodeByName(Resources.lidarZoneSwitch);
                            // The key code is read big-endian from the first two bytes. For
                            // example, {0x01, 0x2A} gives (1 << 8) + 42 = 298.
                            int lidarZoneSwitchKeyCode = (fbKeyCodeArray[0] << 8) + fbKeyCodeArray[1];
                            // All configuration records for this block, each one a byte array, are
                            // fetched from the group's library by key code and execution order and
                            // turned into an array.
                            byte[][] attrArray = cpuConfig.FuncLibraryArray[i].GetFuncBlockAllCfg_lidarRZD(lidarZoneSwitchKeyCode, pGCmpntFuncBlock.ExcutionOrder).ToArray();
                            // Unlike the common path, this branch always replaces any existing
                            // attributes with a new object built from the records.
                            pGCmpntFuncBlock.m_attributes = new Radar_zone_switchAttributes();
                            (pGCmpntFuncBlock.m_attributes as Radar_zone_switchAttributes).SetAttributeByteArray(attrArray);
                        }
                        else if (pGCmpntFuncBlock.TemplateName == Resources.lidarZoneSwitch2)
                        {
                            // This is the same flow as the first lidar variant, but it uses the
                            // second template's key code and attribute class, and it adds the
                            // block to the second list.
                            lidarZoneSwitch2.Add(pGCmpntFuncBlock);
                            byte[] fbKeyCodeArray = this.m_mainFrm.DSAddrLibHelper.GetFBKeyCodeByName(Resources.lidarZoneSwitch2);
                            int lidarZoneSwitchKeyCode = (fbKeyCodeArray[0] << 8) + fbKeyCodeArray[1];
                            // The key code is built the same big-endian way, from this template's
                            // own two bytes.
                            byte[][] attrArray = cpuConfig.FuncLibraryArray[i].GetFuncBlockAllCfg_lidarRZD(lidarZoneSwitchKeyCode, pGCmpntFuncBlock.ExcutionOrder).ToArray();
                            pGCmpntFuncBlock.m_attributes = new Radar_zone_switch2Attributes();
                            (pGCmpntFuncBlock.m_attributes as Radar_zone_switch2Attributes).SetAttributeByteArray(attrArray);
                        }
                        else
                        {
                            // The block's common configuration is looked up by its execution order
                            // in the library of its group. It may be null, and in that case the
                            // setter leaves the block unchanged.
                            fbOutputCfg = cpuConfig.FuncLibraryArray[i].GetFuncBlockCfg_common(pGCmpntFuncBlock.ExcutionOrder);
                            // For these templates the attribute layout depends on how many inputs
                            // the block has, so that count is read from the library.
                            if (pGCmpntFuncBlock.TemplateName == Resources.and || pGCmpntFuncBlock.TemplateName == Resources.or || pGCmpntFuncBlock.TemplateName == Resources.more_route
                                || pGCmpntFuncBlock.TemplateName == Resources.multiple_release || pGCmpntFuncBlock.TemplateName == Resources.multiple_memory
                                || pGCmpntFuncBlock.TemplateName == Resources.bool_uint || pGCmpntFuncBlock.TemplateName == Resources.binDecoder
                                || pGCmpntFuncBlock.TemplateName == Resources.binEncoder || pGCmpntFuncBlock.TemplateName == Resources.switchSync || pGCmpntFuncBlock.TemplateName == Resources.errOutComb)
                            {
                                // The count is read by execution order, so it reflects the
                                // configuration stored on the CPU side.
                                paraCount = cpuConfig.FuncLibraryArray[i].GetFuncBlockInputParasCount(pGCmpntFuncBlock.ExcutionOrder);
                                this.SetFbAttributesFromConfig_common(pGCmpntFuncBlock, fbOutputCfg, paraCount);
                            }
                            else if (pGCmpntFuncBlock.TemplateName == Resources.single_route || pGCmpntFuncBlock.TemplateName == Resources.uint_bool)
                            {
                                // For these two templates the output count is what the setter
                                // receives as its count argument.
                                paraCount = cpuConfig.FuncLibraryArray[i].GetFuncBlockOutputParasCount(pGCmpntFuncBlock.ExcutionOrder);
                                this.SetFbAttributesFromConfig_common(pGCmpntFuncBlock, fbOutputCfg, paraCount);
                            }
                            else
                            {
                                // Templates whose setters ignore the count get 0 here.
                                this.SetFbAttributesFromConfig_common(pGCmpntFuncBlock, fbOutputCfg, 0);
                            }
                        }
                    }
                }
            }

            // 根据链接的功能块，恢复雷达区域切换功能块的速度段属性
            if (lidarZoneSwitch1 != null)
            {
                // The speed segment number comes from the components linked to each block. A
                // return of -1 leaves the speed-range attribute unchanged.
                for (int i = 0; i < lidarZoneSwitch1.Count; ++i)
                {
                    // Each collected block is cast to PGCmpntFBNodesUnfixed to reach the
                    // lidar-specific helpers.
                    int velocitySegmentNum = (lidarZoneSwitch1[i] as PGCmpntFBNodesUnfixed).GetVelocitySegmentNumberByLinkedCmpt_RDZ();
                    if (velocitySegmentNum != -1)
                    {
                        (lidarZoneSwitch1[i] as PGCmpntFBNodesUnfixed).SetSpecialAttribute_lidar(velocitySegmentNum, Resources.spRng, true);
                    }
                }
            }
            // The second lidar variant goes through the same speed-segment step as the first.
            if (lidarZoneSwitch2 != null)
            {
                for (int i = 0; i < lidarZoneSwitch2.Count; ++i)
                {
                    // As above, a return of -1 from the linked-component lookup means no
                    // speed-range attribute is set.
                    int velocitySegmentNum = (lidarZoneSwitch2[i] as PGCmpntFBNodesUnfixed).GetVelocitySegmentNumberByLinkedCmpt_RDZ();
                    if (velocitySegmentNum != -1)
                    {
                        (lidarZoneSwitch2[i] as PGCmpntFBNodesUnfixed).SetSpecialAttribute_lidar(velocitySegmentNum, Resources.spRng, true);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the attribute object for fb from its template name, matched against both its
        /// Chinese and English labels. A block that already has attributes, or that has no config
        /// data, is left unchanged, so a second call never overwrites existing attributes.
        /// Templates that match no case keep a null m_attributes, because the switch has no default
        /// branch.
        /// </summary>
        public void SetFbAttributesFromConfig_common(PGCmpntFuncBlock fb, byte[] fbCfgData, int inputParaCount)
        {
            // Both early exits leave m_attributes exactly as it was. A null fbCfgData therefore
            // means no attributes, even for templates like Not whose attributes ignore the data.
            if (fb.m_attributes != null || fbCfgData == null)
            {
                return;
            }

            string name = fb.TemplateName;
            // Each case lists both labels of the same template. Matching works whichever language
            // the name was swapped to beforehand.
            switch (name)
            {
                // 与门
                case "与":
                case "And":
                    // For And the config bytes are decoded together with the input count passed in
                    // by the caller.
                    fb.m_attributes = new AndAttributes();
                    (fb.m_attributes as AndAttributes).SetFbAttribute(fbCfgData, inputParaCount);
                    break;

                // 或门
                case "或":
                case "Or":
                    fb.m_attributes = new OrAttributes();
                    (fb.m_attributes as OrAttributes).SetFbAttribute(fbCfgData, inputParaCount);
                    break;

                // 非门
                case "非":
                case "Not":
                    // Not, Xnor, Xor and the single-pulse generator get a plain FbAttributes
                    // object, and no config bytes are decoded for them.
                    fb.m_attributes = new FbAttributes();
                    break;

                // 同或门
                case "同或":
                case "Xnor":
                    fb.m_attributes = new FbAttributes();
                    break;

                // 异或门
                case "异或":
                case "Xor":
                    fb.m_attributes = new FbAttributes();
                    break;

                // 路由1:N
                case "路由 1:N":
                case "Route 1:N":
                    // Route 1:N builds its attributes from the count alone, and the config bytes
                    // are not passed on.
                    fb.m_attributes = new SingleRouteAttributes();
                    (fb.m_attributes as SingleRouteAttributes).SetFbAttribute(inputParaCount);
                    break;

                // 路由N:N
                case "路由 N:N":
                case "Route N:N":
                    // Route N:N decodes the config bytes together with the count.
                    fb.m_attributes = new MoreRouteAttributes();
                    (fb.m_attributes as MoreRouteAttributes).SetFbAttribute(fbCfgData, inputParaCount);
                    break;

                // 多重释放
                case "多重通路":
                case "Multiple release":
                    fb.m_attributes = new MultiReleaseAttributes();
                    (fb.m_attributes as MultiReleaseAttributes).SetFbAttribute(fbCfgData, inputParaCount);
                    break;

                // 多重记忆
                case "多重内存":
                case "Multiple memory":
                    fb.m_attributes = new MultiMemoryAttributes();
                    (fb.m_attributes as MultiMemoryAttributes).SetFbAttribute(fbCfgData, inputParaCount);
                    break;

                // 单脉冲发生器
                case "单脉冲发生器":
                case "Single-pulse generator":
                    fb.m_attributes = new FbAttributes();
                    break;

                // 通道分析
                case "通道分析":
                case "Channel Analysis":
                    // From here on most templates decode only the config bytes, and the count
                    // argument is not used.
                    fb.m_attributes = new ChannelAnalysisAttributes();
                    (fb.m_attributes as ChannelAnalysisAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 二进制解码器
                case "二进制解码器":
                case "Binary decoder":
                    fb.m_attributes = new BinaryDecoderAttributes();
                    (fb.m_attributes as BinaryDecoderAttributes).SetFbAttribute(fbCfgData, inputParaCount);
                    break;

                // 二进制编码器
                case "二进制编码器":
                case "Binary encoder":
                    fb.m_attributes = new BinaryEncoderAttributes();
                    (fb.m_attributes as BinaryEncoderAttributes).SetFbAttribute(fbCfgData, inputParaCount);
                    break;

                // 切换同步
                case "切换同步":
                case "Switch synchronization":
                    fb.m_attributes = new SwitchSynchronizationAttributes();
                    (fb.m_attributes as SwitchSynchronizationAttributes).SetFbAttribute(fbCfgData, inputParaCount);
                    break;

                // 错误输出组合
                case "错误输出组合":
                case "Error output combination":
                    fb.m_attributes = new ErrorOutputAttributes();
                    (fb.m_attributes as ErrorOutputAttributes).SetFbAttribute(fbCfgData, inputParaCount);
                    break;

                // IIIA监控
                case "IIIA监控":
                case "IIIA monitoring":
                    // IIIA monitoring decodes only the config bytes.
                    fb.m_attributes = new IIIA_monitoringAttributes();
                    (fb.m_attributes as IIIA_monitoringAttributes).SetFbAttribute(fbCfgData);
                    break;

                // RS触发器
                case "RS触发器":
                case "RS trigger":
                    fb.m_attributes = new RStriggerAttributes();
                    (fb.m_attributes as RStriggerAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 延时器
                case "延时器":
                case "Delayer":
                    fb.m_attributes = new DelayerAttributes();
                    (fb.m_attributes as DelayerAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 复位
                case "复位":
                case "Reset":
                    fb.m_attributes = new ResetAttributes();
                    (fb.m_attributes as ResetAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 光幕监控
                case "光幕监控":
                case "LC monitoring":
                    fb.m_attributes = new light_curtain_monitoringAttributes();
                    (fb.m_attributes as light_curtain_monitoringAttributes).SetFbAttribute(fbCfgData);
                    break;

                // IIIC监控
                case "IIIC监控":
                case "IIIC monitoring":
                    fb.m_attributes = new IIIC_monitoringAttributes();
                    (fb.m_attributes as IIIC_monitoringAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 模式选择
                case "模式选择":
                case "Mode selection":
                    fb.m_attributes = new Mode_selectionAttributes();
                    (fb.m_attributes as Mode_selectionAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 容错式双通道分析
                case "容错式双通道分析":
                case "Tolerant dual-channel evaluation":
                    fb.m_attributes = new TolerantDualChannelAttributes();
                    (fb.m_attributes as TolerantDualChannelAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 顺序屏蔽
                case "顺序屏蔽":
                case "Sequent muting":
                    fb.m_attributes = new Sequence_shieldingAttributes();
                    (fb.m_attributes as Sequence_shieldingAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 平行屏蔽
                case "平行屏蔽":
                case "Parallel muting":
                    fb.m_attributes = new Parallel_shieldingAttributes();
                    (fb.m_attributes as Parallel_shieldingAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 交叉屏蔽
                case "交叉屏蔽":
                case "Cross muting":
                    fb.m_attributes = new Cross_shieldingAttributes();
                    (fb.m_attributes as Cross_shieldingAttributes).SetFbAttribute(fbCfgData);
                    break;

                // L型屏蔽
                case "L型屏蔽":
                case "L muting":
                    fb.m_attributes = new L_shieldingAttributes();
                    (fb.m_attributes as L_shieldingAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 位置检测屏蔽
                case "位置检测屏蔽":
                case "Position detection muting":
                    fb.m_attributes = new Position_detection_shieldingAttributes();
                    (fb.m_attributes as Position_detection_shieldingAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 急停
                case "急停":
                case "E-Stop":
                    // E-Stop decodes only the config bytes.
                    fb.m_attributes = new Es_monitoringAttributes();
                    (fb.m_attributes as Es_monitoringAttributes).SetFbAttribute(fbCfgData);
                    break;

                // EDM
                case "EDM":
                    // EDM has a single label because its name is the same in both languages.
                    fb.m_attributes = new EDMAttributes();
                    (fb.m_attributes as EDMAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 边沿检测
                case "边沿检测":
                case "Edge detection":
                    fb.m_attributes = new EdgeCheckAttributes();
                    (fb.m_attributes as EdgeCheckAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 时钟发生器
                case "时钟发生器":
                case "Clock generator":
                    fb.m_attributes = new ClockGeneratorAttributes();
                    (fb.m_attributes as ClockGeneratorAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 事件计数器（向上）
                case "事件计数器（向上）":
                case "Event counter(up)":
                    fb.m_attributes = new EventCounterUpAttributes();
                    (fb.m_attributes as EventCounterUpAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 事件计数器（向下）
                case "事件计数器（向下）":
                case "Event counter(down)":
                    fb.m_attributes = new EventCounterDownAttributes();
                    (fb.m_attributes as EventCounterDownAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 事件计数器（向上&向下）
                case "事件计数器（向上&向下）":
                case "Event counter(up&down)":
                    fb.m_attributes = new EventCounterUpDownAttributes();
                    (fb.m_attributes as EventCounterUpDownAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 速度读取和方向判断1
                case "速度读取和方向判断1":
                case "Speed acquire 1":
                    fb.m_attributes = new SESpeedDirectionAcquisitionAttributes();
                    (fb.m_attributes as SESpeedDirectionAcquisitionAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 速度读取和方向判断2
                case "速度读取和方向判断2":
                case "Speed acquire 2":
                    fb.m_attributes = new USESpeedDirectionAcquisitionAttributes();
                    (fb.m_attributes as USESpeedDirectionAcquisitionAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 角度读取与监控
                case "角度读取与监控":
                case "Angle acquire":
                    fb.m_attributes = new AngleReadAndMonitorAttributes();
                    (fb.m_attributes as AngleReadAndMonitorAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 差速测方向
                case "差速测方向":
                case "Direction measure":
                // Both direction-measure variants, in both languages, share the
                // GetSpeedSteeringAttributes class.
                case "差速测方向2":
                case "Direction measure 2":
                    fb.m_attributes = new GetSpeedSteeringAttributes();
                    (fb.m_attributes as GetSpeedSteeringAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 速度监控
                case "速度监控":
                case "Speed monitor":
                    fb.m_attributes = new SpeedMonitorAttributes();
                    (fb.m_attributes as SpeedMonitorAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 舵轮+接近开关测转向
                case "舵轮+接近开关测转向":
                case "Helm steering monitor":
                    // This case builds the HelmSteeringMonitorAttributes1 class from the config
                    // bytes.
                    fb.m_attributes = new HelmSteeringMonitorAttributes1();
                    (fb.m_attributes as HelmSteeringMonitorAttributes1).SetFbAttribute(fbCfgData);
                    break;

                // 安全停止
                case "安全停止":
                case "Safe stop":
                    fb.m_attributes = new SafeStopAttributes();
                    (fb.m_attributes as SafeStopAttributes).SetFbAttribute(fbCfgData);
                    break;

                // 雷达输出检测
                case "雷达输出检测":
                case "Lidar output detect":
                    fb.m_attributes = new Radar_output_detectionAttributes();
                    (fb.m_attributes as Radar_output_detectionAttributes).SetFbAttribute(fbCfgData);
                    break;

                // UI8至Bool
                case "UI8至Bool":
                case "UI8 to Bool":
                    // The UI8 to Bool and Bool to UI8 conversions build their attributes from the
                    // count alone.
                    fb.m_attributes = new UI8ToBoolAttributes();
                    (fb.m_attributes as UI8ToBoolAttributes).SetFbAttribute(inputParaCount);
                    break;

                // Bool至UI8
                case "Bool至UI8":
                case "Bool to UI8":
                    fb.m_attributes = new BoolToUI8Attributes();
                    (fb.m_attributes as BoolToUI8Attributes).SetFbAttribute(inputParaCount);
                    break;

                // 速度比较
                case "速度比较":
                case "Speed comparison":
                    // Speed comparison is the last case. Any template name not listed above falls
                    // through the switch and keeps null attributes.
                    fb.m_attributes = new SpeedCompareAttributes();
                    (fb.m_attributes as SpeedCompareAttributes).SetFbAttribute(fbCfgData);
                    break;
            }
        }

        /// <summary>
        /// 判断指定逻辑图类型中是否已有指定跳转地址图元使用了该名称
        /// </summary>
        /// <param name="nLgcUnitType">FrmLogicGroupEdit中各个Tab的类型</param>
        /// <param name="lGraphicId"></param>
        /// <param name="jmpAddrGraphName"></param>
        /// <returns></returns>
        public bool IsSrcJmpAddrNameExist(int nLgcUnitType, long lGraphicId, string jmpAddrGraphName)
        {
            // Only the group given by nLgcUnitType is searched. The graphic with lGraphicId is
            // skipped so that a graphic's own jump address does not count against it, and the
            // first match returns true.
            foreach (LogicGraphic logGraphic in this.m_logicUnitArray[nLgcUnitType])
            {
                if (logGraphic.GraphicID != lGraphicId)
                {
                    if (logGraphic.IsSrcJmpAddrNameExist(jmpAddrGraphName))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 判断指定雷达输出是否被使用
        /// </summary>
        /// <param name="nLgcUnitType">FrmLogicGroupEdit中各个Tab的类型</param>
        /// <param name="lGraphicId"></param>
        /// <param name="strOutputName"></param>
        /// <returns></returns>
        public bool IsRDOutputInUsed(int nLgcUnitType, long lGraphicId, string strOutputName)
        {
            // This check covers every group except index 0 and does not skip any graphic. A match
            // in any remaining graphic returns true at once.
            for (int i = 0; i < this.m_logicUnitArray.Length; ++i)
            {
                if (i != 0)
                {
                    foreach (LogicGraphic logGraphic in this.m_logicUnitArray[i])
                    {
                        // A non-null result from GetFirstOutputByName counts as the output being
                        // in use.
                        if (logGraphic.GetFirstOutputByName(strOutputName) != null)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 判断指定逻辑图类型中是否被指定输出使用
        /// </summary>
        /// <param name="nLgcUnitType"></param>
        /// <param name="lGraphicId"></param>
        /// <param name="strOutputName"></param>
        /// <returns></returns>
        public bool IsOutputInUsed(int nLgcUnitType, long lGraphicId, string strOutputName)
        {
            // Only the nLgcUnitType group is searched, and the graphic with lGraphicId is
            // excluded, so its own outputs never count as a conflict.
            foreach (LogicGraphic logGraphic in this.m_logicUnitArray[nLgcUnitType])
            {
                if (logGraphic.GraphicID != lGraphicId)
                {
                    if (logGraphic.GetFirstOutputByName(strOutputName) != null)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 判断指定逻辑图类型中是否被指定输入使用
        /// </summary>
        /// <param name="nLgcUnitType"></param>
        /// <param name="lGraphicId"></param>
        /// <param name="strInputName"></param>
        /// <returns></returns>
        public bool IsInputInUsed(int nLgcUnitType, long lGraphicId, string strInputName)
        {
            // This works like IsOutputInUsed, but it looks up inputs within the nLgcUnitType group
            // and skips the graphic with lGraphicId.
            foreach (LogicGraphic logGraphic in this.m_logicUnitArray[nLgcUnitType])
            {
                if (logGraphic.GraphicID != lGraphicId)
                {
                    // -1L is passed as the second argument of GetFirstInputByName, and a non-null
                    // result means some other graphic already uses this input name.
                    if (logGraphic.GetFirstInputByName(strInputName, -1L) != null)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
