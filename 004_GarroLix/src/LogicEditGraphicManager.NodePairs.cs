/*
 * Builds the data the program library needs from the drawings in m_logicUnitArray and keeps those
 * drawings in step with edits made elsewhere. Execution paths are reduced to those that are not a
 * leading part of a longer path. Output graphs whose value lives at another address get source and
 * destination address pairs. Hardware IO graph names are split into module, index and pins, and a
 * function block's attribute bytes are chosen by the run-time type of its attributes. Correctness
 * checks, error collection, order-id updates, radar configuration and IO renames all walk each
 * unit's LogicGraphic collection in order; with bOnlyMPU only index 0 is visited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using DORROVAN;
using DalvaZa;
using Newtonsoft.Json.Linq;

namespace GarroLix
{
    /// <summary>
    /// 程序库生成所用的路径、等值节点对、功能块属性，程序正确性检查，以及功能块序号和输入输出名称的同步。
    /// </summary>
    public partial class LogicEditGraphicManager
    {
        #region 程序库生成

        /// <summary>
        /// 有效路径：去掉空段、空路径和重复路径，以及作为其他路径开头部分的路径
        /// （它的各功能块在更长的路径中位置相同，对执行顺序没有影响）。
        /// </summary>
        public List<string> GetUsefulPaths(List<string> pathsList)
        {
            // Paths are normalised one by one, and only the first copy of each is kept, so input
            // order is preserved.
            List<string> paths = new List<string>();
            foreach (string path in pathsList)
            {
                // Splitting with RemoveEmptyEntries and rejoining drops empty segments: "A--B-"
                // becomes "A-B", and "-" becomes "", which the next test discards.
                string sPath = string.Join("-", path.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries));
                if (sPath != "" && !paths.Contains(sPath))
                {
                    paths.Add(sPath);
                }
            }

            // Appending "-" keeps the prefix test on whole segments: with "1-2" and "1-2-3" the
            // first is dropped, but "1-2" is not taken as a prefix of "1-23". No path matches
            // itself plus "-", so no path removes itself.
            return paths.Where(p => !paths.Exists(q => q.StartsWith(p + "-"))).ToList();
        }

        /// <summary>
        /// 生成等值节点对：功能块的输入直接读取所连节点的地址，输出跳转与输入跳转共用一个地址，
        /// 只有输出图元的值需要从别的地址拷入：输入图元（或输入跳转）直连输出图元，以及
        /// 功能块输出同时连着输出图元和其他图元（此时功能块写入自己的节点地址）。
        /// 每对4字节：源地址、目的地址，各2字节低字节在前。
        /// </summary>
        public void GenerateAllEqualNodePairsLib(ref EquivalentNodePairs equalNodePairs, bool bOnlyMPU)
        {
            // Earlier pairs are cleared, so the result reflects only the current drawings.
            equalNodePairs.Initialize();

            int nUnitCount = bOnlyMPU ? 1 : m_logicUnitArray.Length;
            for (int nUnit = 0; nUnit < nUnitCount; nUnit++)
            {
                foreach (LogicGraphic lgGrphc in m_logicUnitArray[nUnit])
                {
                    // A drawing without an output layer has no output graphs to feed, so it is
                    // skipped.
                    if (lgGrphc.OutputLayer == null)
                    {
                        continue;
                    }

                    foreach (BGGraph graph in lgGrphc.OutputLayer.GraphList)
                    {
                        PGCmpntOutput output = graph as PGCmpntOutput;
                        // Jump-from outputs are skipped, and so are graphs with no node list; only
                        // real output graphs can receive a copy.
                        if (output == null || output is PGCmpntOutputJumpFrom || output.NodeList == null)
                        {
                            continue;
                        }

                        foreach (BGNode node in output.NodeList)
                        {
                            // Each link of an output node leads to one source node, which may
                            // yield one pair.
                            foreach (LinkInfo link in node.NodeLinksInfo)
                            {
                                BGNode srcNode = link.m_NodeConnected;
                                int nSrcAddr;
                                // The source address depends on the owner of the linked node: a
                                // function block, an input jump-to, or anything else such as an
                                // input graph.
                                if (srcNode.GraphOwner is PGCmpntFuncBlock)
                                {
                                    // A block output linked only to this output writes into it
                                    // directly (see GetFBInOutParas_common).
                                    if (srcNode.NodeLinksInfo.Count == 1)
                                    {
                                        continue;
                                    }
                                    // A block output with more than one link keeps its value at
                                    // its own node address, so the output graph must copy from
                                    // there.
                                    nSrcAddr = srcNode.AddrInDataStack;
                                }
                                else if (srcNode.GraphOwner is PGCmpntInputJumpTo inJmpTo)
                                {
                                    // For an input jump-to the address comes from GetNodeAddr, not
                                    // from the linked node's AddrInDataStack.
                                    nSrcAddr = inJmpTo.GetNodeAddr();
                                }
                                else
                                {
                                    nSrcAddr = srcNode.AddrInDataStack;
                                }

                                // A source of -1 is skipped, and so is a source equal to the
                                // destination, which would only copy a value onto itself.
                                if (nSrcAddr == -1 || nSrcAddr == node.AddrInDataStack)
                                {
                                    continue;
                                }

                                // Bytes 0–1 hold the source and bytes 2–3 the destination, each
                                // made by intToBytes2. Taking the summary's low-byte-first order,
                                // source 0x0102 and destination 0x0304 give {0x02, 0x01, 0x04,
                                // 0x03}.
                                byte[] pair = new byte[4];
                                Array.Copy(BGCommonDef.intToBytes2(nSrcAddr), 0, pair, 0, 2);
                                Array.Copy(BGCommonDef.intToBytes2(node.AddrInDataStack), 0, pair, 2, 2);
                                // The same source may feed the same address through several links
                                // or drawings; this check stores each pair only once.
                                if (!equalNodePairs.ContainNodePair(pair))
                                {
                                    equalNodePairs.AddNodePair(pair);
                                }
                            }
                        }
                    }
                }
            }

            // PairsCount is taken from NodeAddrs.Count only after all pairs are added, so it must
            // stay the last step of the method.
            equalNodePairs.PairsCount = equalNodePairs.NodeAddrs.Count;
        }

        /// <summary>
        /// 拆解来自硬件的输入输出图元名称“标签.模块名[序号].引脚”，如“Mode 01.MC12[0].I1I2”得到
        /// 模块名“MC12”、序号0和引脚名{"I1","I2"}。名称不是这种形式时返回false，引脚名为空数组。
        /// </summary>
        public bool SplitNameOfIOGraphFromHdwr(string sGraphName, out string sHardwareProductName, out int nLocationID, out string[] sProductKeyNames)
        {
            // Every output is assigned first, so each early false return leaves "", 0 and an empty
            // pin array.
            sHardwareProductName = "";
            nLocationID = 0;
            sProductKeyNames = new string[0];

            string[] sections = sGraphName.Split('.');
            // The name must have exactly three dot-separated sections, so a label or module name
            // that contains a dot fails.
            if (sections.Length != 3)
            {
                return false;
            }

            int nIdxLeft = sections[1].IndexOf('[');
            int nIdxRight = sections[1].IndexOf(']');
            // nIdxLeft <= 0 rejects a missing '[' and an empty module name. nIdxRight < nIdxLeft
            // rejects a missing ']' (-1) or brackets in the wrong order. For "MC12[0]", left is 4
            // and right is 6, so Substring(5, 1) gives "0"; a non-numeric index such as "[x]"
            // fails TryParse.
            if (nIdxLeft <= 0 || nIdxRight < nIdxLeft
                || !int.TryParse(sections[1].Substring(nIdxLeft + 1, nIdxRight - nIdxLeft - 1), out nLocationID))
            {
                return false;
            }
            // The module name is the text before '['; any text after ']' is ignored.
            sHardwareProductName = sections[1].Substring(0, nIdxLeft);

            // The pin part joins the pin names without separator (DevElement.PinInfo), e.g. "I1I2",
            // "T1T2", "EN1" or "RD1".
            MatchCollection pins = Regex.Matches(sections[2], @"[A-Za-z]+\d+");
            // Each match is a run of letters followed by digits, so "I1I2" yields "I1" and "I2".
            // Characters outside that pattern are skipped without error.
            if (pins.Count == 0)
            {
                // On this false return, the module name and location index have already been set;
                // only the pin array stays empty.
                return false;
            }
            sProductKeyNames = pins.Cast<Match>().Select(m => m.Value).ToArray();
            return true;
        }

        /// <summary>
        /// 功能块的私有属性配置字节，属性类型没有配置字节时为空数组
        /// </summary>
        public byte[] GetFbAttribute(PGCmpntFuncBlock fb)
        {
            // Type patterns are tested from top to bottom, so if one listed class derives from
            // another, the earlier case wins. A null m_attributes matches no type pattern and
            // reaches default.
            switch (fb.m_attributes)
            {
                case AndAttributes attr: return attr.GetFbAttribute();
                case OrAttributes attr: return attr.GetFbAttribute();
                case RStriggerAttributes attr: return attr.GetFbAttribute();
                case DelayerAttributes attr: return attr.GetFbAttribute();
                case ResetAttributes attr: return attr.GetFbAttribute();
                case MoreRouteAttributes attr: return attr.GetFbAttribute();
                case MultiReleaseAttributes attr: return attr.GetFbAttribute();
                case MultiMemoryAttributes attr: return attr.GetFbAttribute();
                case SwitchSynchronizationAttributes attr: return attr.GetFbAttribute();
                case ErrorOutputAttributes attr: return attr.GetFbAttribute();
                case ChannelAnalysisAttributes attr: return attr.GetFbAttribute();
                case BinaryDecoderAttributes attr: return attr.GetFbAttribute();
                case BinaryEncoderAttributes attr: return attr.GetFbAttribute();
                case IIIA_monitoringAttributes attr: return attr.GetFbAttribute();
                case IIIC_monitoringAttributes attr: return attr.GetFbAttribute();
                case light_curtain_monitoringAttributes attr: return attr.GetFbAttribute();
                case Mode_selectionAttributes attr: return attr.GetFbAttribute();
                case TolerantDualChannelAttributes attr: return attr.GetFbAttribute();
                case Sequence_shieldingAttributes attr: return attr.GetFbAttribute();
                case Parallel_shieldingAttributes attr: return attr.GetFbAttribute();
                case Cross_shieldingAttributes attr: return attr.GetFbAttribute();
                case L_shieldingAttributes attr: return attr.GetFbAttribute();
                case Position_detection_shieldingAttributes attr: return attr.GetFbAttribute();
                case ShieldAttributes attr: return attr.GetFbAttribute();
                case Es_monitoringAttributes attr: return attr.GetFbAttribute();
                case EDMAttributes attr: return attr.GetFbAttribute();
                case EdgeCheckAttributes attr: return attr.GetFbAttribute();
                case ClockGeneratorAttributes attr: return attr.GetFbAttribute();
                case EventCounterUpAttributes attr: return attr.GetFbAttribute();
                case EventCounterDownAttributes attr: return attr.GetFbAttribute();
                case EventCounterUpDownAttributes attr: return attr.GetFbAttribute();
                case SESpeedDirectionAcquisitionAttributes attr: return attr.GetFbAttribute();
                case USESpeedDirectionAcquisitionAttributes attr: return attr.GetFbAttribute();
                case AngleReadAndMonitorAttributes attr: return attr.GetFbAttribute();
                case GetSpeedSteeringAttributes attr: return attr.GetFbAttribute();
                case SpeedMonitorAttributes attr: return attr.GetFbAttribute();
                case HelmSteeringMonitorAttributes attr: return attr.GetFbAttribute();
                case HelmSteeringMonitorAttributes1 attr: return attr.GetFbAttribute();
                case SafeStopAttributes attr: return attr.GetFbAttribute();
                case Radar_output_detectionAttributes attr: return attr.GetFbAttribute();
                case SpeedCompareAttributes attr: return attr.GetFbAttribute();
                // The method returns an empty array, never null, so callers can append the result
                // without a check.
                default: return new byte[0];
            }
        }

        #endregion

        #region 程序正确性

        /// <summary>
        /// 检查逻辑程序（仅MPU或全部逻辑单元）的每张图纸是否正确
        /// </summary>
        public bool CheckProgramCorrectness(bool bOnlyMPU)
        {
            // With bOnlyMPU only unit 0 is checked; otherwise every unit is checked.
            int nUnitCount = bOnlyMPU ? 1 : m_logicUnitArray.Length;
            for (int nUnit = 0; nUnit < nUnitCount; nUnit++)
            {
                foreach (LogicGraphic lgGrphc in m_logicUnitArray[nUnit])
                {
                    // The check stops at the first incorrect drawing, so later drawings are not
                    // examined.
                    if (!lgGrphc.IsProgramCorrect())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 全部逻辑单元中各图纸的程序错误
        /// </summary>
        public List<LogicErrorInfo> GetLogicErrors()
        {
            List<LogicErrorInfo> lgcErrs = new List<LogicErrorInfo>();
            // Errors are always collected from every unit, whatever the MPU-only setting used
            // elsewhere.
            for (int nUnit = 0; nUnit < m_logicUnitArray.Length; nUnit++)
            {
                foreach (LogicGraphic lgGrphc in m_logicUnitArray[nUnit])
                {
                    // An empty string means the drawing has no errors. Otherwise the string is
                    // parsed as a JSON array of objects with pageName, graphType, graphName and
                    // errorInfo.
                    string sErrors = lgGrphc.GetProgramErrorString();
                    if (sErrors == "")
                    {
                        continue;
                    }

                    foreach (JObject item in JArray.Parse(sErrors))
                    {
                        LogicErrorInfo errInfo = new LogicErrorInfo();
                        // The unit index is cast to LogicUnitType, so the enum's order must match
                        // the order of m_logicUnitArray. An index with no enum member prints as
                        // its number.
                        errInfo.UnitType = ((LogicUnitType)nUnit).ToString();
                        errInfo.UnitIndex = nUnit;
                        errInfo.PageName = (string)item["pageName"];
                        // For example, graphType "AND", graphName "FB1" and errorInfo "no input"
                        // give "AND FB1: no input".
                        errInfo.ErrorDescription = (string)item["graphType"] + " " + (string)item["graphName"] + ": " + (string)item["errorInfo"];
                        lgcErrs.Add(errInfo);
                    }
                }
            }
            return lgcErrs;
        }

        #endregion

        #region 功能块序号及属性同步

        /// <summary>
        /// 一张图纸删除功能块后，同一逻辑单元的其他图纸将大于它的序号减一（计数器已由发送方更新）
        /// </summary>
        public void DecreaseFBOrderId(int nLgcUnitId, long lGraphicIdOfSender, string sTemplateName, int nOrderIdInAllFB, int nOrderIdInSameFB)
        {
            // A unit id out of range is ignored without any report.
            if (nLgcUnitId < 0 || nLgcUnitId >= m_logicUnitArray.Length)
            {
                return;
            }

            foreach (LogicGraphic lgGrphc in m_logicUnitArray[nLgcUnitId])
            {
                // The sender is skipped because, per the summary, it has already updated its own
                // counters. Drawings without a function block layer have no order ids to change.
                if (lgGrphc.GraphicID == lGraphicIdOfSender || lgGrphc.FunctionBlockLayer == null)
                {
                    continue;
                }
                // Every other drawing of the unit receives the same template name and both order
                // ids.
                lgGrphc.FunctionBlockLayer.UpdateSelfFBOrderId(sTemplateName, nOrderIdInAllFB, nOrderIdInSameFB, true, false);
            }
        }

        /// <summary>
        /// 雷达（KLMs）的四路IO配置方式改变后，更新与该雷达输入输出图元相连的雷达功能块的配置方式
        /// </summary>
        public void ChangeFBAttributes_RDZ(string sIOGraphName, int nFourIOsConfigure)
        {
            // Every unit and drawing is searched, since a graph with this IO name may appear in
            // more than one place.
            for (int nUnit = 0; nUnit < m_logicUnitArray.Length; nUnit++)
            {
                foreach (LogicGraphic lgGrphc in m_logicUnitArray[nUnit])
                {
                    // Input and output graphs are gathered into one list, so a name on either
                    // layer is matched.
                    List<BGGraph> ioGraphs = new List<BGGraph>();
                    if (lgGrphc.InputLayer != null) ioGraphs.AddRange(lgGrphc.InputLayer.GraphList);
                    if (lgGrphc.OutputLayer != null) ioGraphs.AddRange(lgGrphc.OutputLayer.GraphList);

                    foreach (BGGraph graph in ioGraphs)
                    {
                        PGCmpntBase ioGraph = graph as PGCmpntBase;
                        // Only graphs whose GraphName equals sIOGraphName exactly, and that have
                        // nodes, are followed.
                        if (ioGraph == null || ioGraph.GraphName != sIOGraphName || ioGraph.NodeList == null)
                        {
                            continue;
                        }

                        foreach (BGNode node in ioGraph.NodeList)
                        {
                            foreach (LinkInfo link in node.NodeLinksInfo)
                            {
                                // The far end of each link is checked; owners that are not
                                // PGCmpntFBNodesUnfixed are ignored.
                                PGCmpntFBNodesUnfixed fb = link.m_NodeConnected.GraphOwner as PGCmpntFBNodesUnfixed;
                                // Only blocks built from the lidarOutputDetect template or from
                                // the DZS radar series are updated.
                                if (fb != null && (fb.TemplateName == Properties.Resources.lidarOutputDetect || PGCommonDef.IsDZSRadarSeriesFb(fb.TemplateName)))
                                {
                                    // The new configuration is passed together with the name of
                                    // the block node this IO is wired to.
                                    fb.SetSpecialAttribute_lidar(nFourIOsConfigure, link.m_NodeConnected.GraphName, false);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 硬件器件改名后，同步逻辑单元中输入（nIOType为0）或输出（为1）图元的名称
        /// </summary>
        public void ChangeNameOfInOutFromLgcGraphic(LogicUnitType eLgcUnitType, int nIOType, string sOldName, string sNewName)
        {
            // The enum value is used directly as an index into m_logicUnitArray, with no range
            // check here, so it must name an existing unit.
            foreach (LogicGraphic lgGrphc in m_logicUnitArray[(int)eLgcUnitType])
            {
                // An nIOType other than 0 or 1 changes nothing.
                if (nIOType == 0)
                {
                    lgGrphc.ChangeGraphNameFromInputLayer(sOldName, sNewName);
                }
                else if (nIOType == 1)
                {
                    lgGrphc.ChangeGraphNameFromOutputLayer(sOldName, sNewName);
                }
            }
        }

        /// <summary>
        /// 硬件器件自定义名称改变后，同步逻辑单元中名称为sGraphName的输入（nIOType为0）或输出（为1）图元的自定义名称
        /// </summary>
        public void RenameNameOfInOutFromLgcGraphic(LogicUnitType eLgcUnitType, int nIOType, string sElementName, string sOldName, string sNewName, string sGraphName)
        {
            // As in the rename above, the unit type indexes m_logicUnitArray directly, and only
            // nIOType 0 or 1 has an effect.
            foreach (LogicGraphic lgGrphc in m_logicUnitArray[(int)eLgcUnitType])
            {
                if (nIOType == 0)
                {
                    lgGrphc.ReNameCustomNameFromInputLayer(sOldName, sNewName, sGraphName);
                }
                else if (nIOType == 1)
                {
                    lgGrphc.ReNameCustomNameFromOutputLayer(sOldName, sNewName, sGraphName);
                }
            }
        }

        #endregion
    }
}
