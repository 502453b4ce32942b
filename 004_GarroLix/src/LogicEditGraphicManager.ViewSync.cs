/*
 * Keeps the logic graphics of each logic unit in step with one another, with the editor's tree
 * views and with values returned from simulation or online monitoring. Most public methods
 * validate a unit index, walk the list of graphics stored for that unit in m_logicUnitArray, and
 * forward one call to each graphic or its view, sometimes skipping or targeting one graphic ID.
 * Usage queries join per-graphic answers into delimited strings. The mode switch, master address
 * pre-allocation and configuration-confirmed flag change shared state held in static graph
 * settings, m_dictMultiMstrNodeToAddr_mpu and the main form. Only the unit array and dynamic
 * graphic ID array are serialized.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Newtonsoft.Json; 
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DalvaZa;
using DORROVAN;

namespace GarroLix
{
    public partial class LogicEditGraphicManager : ISerializable
    {
        #region 外部接口

        /// <summary>
        /// Removes the given loop paths from every graphic of the unit except the excluded one and
        /// returns the total reported removed. Only the upper bound of the index is checked, so
        /// callers pass a non-negative unit index.
        /// </summary>
        public int RemoveLoopPathListInOtherGraphics(int nLgcUnitId, long lGraphicIdToExclude, string loopPathToRemoveInfos)
        {
            if (nLgcUnitId >= m_logicUnitArray.Length)
                return 0;

            // The paths arrive joined by '*': "a*b" gives ["a","b"], and an empty string gives a
            // single empty entry rather than an empty list.
            List<String> loopPathToRemoveList = loopPathToRemoveInfos.Split('*').ToList();
            int nRemovedCount = 0;
            foreach (LogicGraphic tmp in m_logicUnitArray[nLgcUnitId])
            {
                // The excluded graphic is skipped, so that graphic is not processed by this call.
                if (tmp.GraphicID != lGraphicIdToExclude)
                {
                    nRemovedCount += tmp.RemoveLoopPathListInThisGraphic(loopPathToRemoveList);
                }
            }

            return nRemovedCount;
        }

        /// <summary>
        /// Adds loop paths and their function-block paths to every graphic of the unit except the
        /// excluded one and sums the counts each graphic reports. As with removal, only the upper
        /// bound of the index is checked.
        /// </summary>
        public int AddLoopPathListInOtherGraphics(int nLgcUnitId, long lGraphicIdToExclude, string loopPathToAddInfos, string fbPathsInLoopToAdd)
        {
            if (nLgcUnitId >= m_logicUnitArray.Length)
                return 0;
                
            // Both strings are split on '*' independently, so "p1*p2" and "f1*f2" give two
            // two-item lists that each graphic receives as given; nothing here checks that their
            // lengths match.
            List<String> loopPathToAddList = loopPathToAddInfos.Split('*').ToList();
            List<String> fbPathsInLoopToAddList = fbPathsInLoopToAdd.Split('*').ToList();
            int nAddedCount = 0;
            foreach (LogicGraphic tmp in m_logicUnitArray[nLgcUnitId])
            {
                if (tmp.GraphicID != lGraphicIdToExclude)
                {
                    nAddedCount += tmp.AddLoopPathListInThisGraphic(loopPathToAddList, fbPathsInLoopToAddList);
                }
            }

            return nAddedCount;
        }

        // 用于某图形 doc 发生改变之后，让其他图形 doc 也同步改变
        public int SetDstJmpLoopStateInOtherGraphics(int nLgcUnitId, long lGraphicId, long lGraphItemId, bool bAdd, string loopPath, string fbPathsInLoop)
        {
            if (nLgcUnitId >= m_logicUnitArray.Length)
                return 0;

            // The single path and its function-block paths are wrapped in one-item lists to reuse
            // the list-based add routine.
            List<String> loopPathList = new List<string>();
            loopPathList.Add(loopPath);
            List<String> fbPathsInLoopList = new List<string>();
            fbPathsInLoopList.Add(fbPathsInLoop);

            int nChanged = 0;
            foreach (LogicGraphic tmp in m_logicUnitArray[nLgcUnitId])
            {
                // Only the graphic whose ID equals lGraphicId is touched; the loop stops at the
                // first match, and when bAdd is false it stops without changing anything, so the
                // result is 0.
                if (tmp.GraphicID == lGraphicId)
                {
                    if (!bAdd)
                        break;

                    nChanged += tmp.AddLoopPathListInThisGraphicDirectly(lGraphItemId, loopPathList, fbPathsInLoopList);
                    break;
                }
            }
            return nChanged;
        }

        /// <summary>
        /// Re-applies the in-use/not-in-use leaf node appearance on every graphic of every unit.
        /// Returns false only when the unit array itself is null.
        /// </summary>
        public bool RefreshLeafNodeTextClrOfAllLgcUnits(bool bInUse)
        {
            if (m_logicUnitArray == null)
                return false;

            for (int nIdx = 0; nIdx < m_logicUnitArray.Length; nIdx++)
            {
                foreach (LogicGraphic tmp in m_logicUnitArray[nIdx])
                {
                    // A null graphic is logged and skipped so the rest of the units are still
                    // refreshed.
                    if (tmp == null)
                    {
                        DORROVAN.ErrorLog.Log("doc异常为null。");
                        continue;
                    }
                    tmp.ChangeLeafNodeApperranceOfAllIOGraphs(bInUse);
                }
            }
            return true;
        }

        /// <summary>
        /// 1. MPU 的节点所在的 graphName 图形，如果该图形已经使用，需要变色；
        /// 2. EPU 的节点所在的 graphName 图形，如果已经使用，需要变色；
        /// </summary>
        public int ChangeIOLeafNodeTextClr(bool bInUse, int nLgcUnitType, string strTreeViewTag, string graphName)
        {
            // Each tree view's Tag string decides whether it belongs to the unit being updated;
            // all matching below is by substring.
            List<TreeView> treeViewList = m_mainFrm.GetTreeViewListInLogicEditor();
            if (nLgcUnitType == (int)LogicUnitType.MPU)
            {
                foreach (TreeView tmp in treeViewList)
                {
                    // MPU trees qualify when the tag contains "MPU" and either the caller's tag
                    // fragment or "Diag".
                    if (tmp.Tag.ToString().Contains("MPU") &&
                        (tmp.Tag.ToString().Contains(strTreeViewTag) || tmp.Tag.ToString().Contains("Diag")))
                    {
                        TreeNodeCollection tnl = tmp.Nodes;
                        TreeNode tn = FindNodeByCode(tnl, graphName);
                        SetTreeNodeForeColorByUsage(tn, bInUse);
                    }
                }
            }
            else
            {
                // Stays -1 unless the graph is from an encoder and a module index above 0 is
                // found; it then holds an extra unit index whose trees may also show this graph.
                int nTriSegIbIdxForThisEncoderGrph = -1;
                if (CommonDef.IsGraphFromEncoder(graphName))
                {
                    int nMdlIdx = DalvaZa.PGCommonDef.GetModuleIdxByTriSegTypeGraphName(graphName);
                    if (nMdlIdx > 0)
                    {
                        int nMdlSameTypeIdx = m_mainFrm.GetMdlIdxInSameTypeMdlsByTotalIdx(nMdlIdx);
                        // The EPU unit index is the module's position among modules of the same
                        // type plus SNDEPU, the first expansion EN module's unit.
                        int nTriSegLgcIdx = nMdlSameTypeIdx + (int)LogicUnitType.SNDEPU; // 对应的 EPU 工程 idx
                        // If the module's own unit is the unit being updated, the sentinel 1 is
                        // stored; otherwise the module's unit index is kept as the alternate.
                        if (nLgcUnitType == nTriSegLgcIdx)
                            nTriSegIbIdxForThisEncoderGrph = 1;
                        else
                            nTriSegIbIdxForThisEncoderGrph = nTriSegLgcIdx;
                    }
                }

                foreach (TreeView tmp in treeViewList)
                {
                    if (tmp.Tag.ToString().Contains("EPU"))
                    {
                        // Lidar graphs only need the caller's tag fragment in the tree's tag.
                        if (CommonDef.IsGraphFromLidar(graphName))
                        {
                            if (tmp.Tag.ToString().Contains(strTreeViewTag))
                            {
                                TreeNodeCollection tnl = tmp.Nodes;
                                TreeNode tn = FindNodeByCode(tnl, graphName);
                                SetTreeNodeForeColorByUsage(tn, bInUse);
                            }
                        }
                        else if (CommonDef.IsGraphFromEncoder(graphName))
                        {
                            if (tmp.Tag.ToString().Contains(strTreeViewTag))
                            {
                                // An encoder tree matches when its tag contains the current unit
                                // index minus one, e.g. "2" for unit 3; otherwise it matches only
                                // when an alternate index above 0 was found and the tag contains
                                // that index minus one.
                                if (!tmp.Tag.ToString().Contains((nLgcUnitType - 1).ToString()))
                                {
                                    if (nTriSegIbIdxForThisEncoderGrph <= 0 || !tmp.Tag.ToString().Contains((nTriSegIbIdxForThisEncoderGrph - 1).ToString()))
                                        continue;
                                }

                                TreeNode tn = FindNodeByCode(tmp.Nodes, graphName);
                                SetTreeNodeForeColorByUsage(tn, bInUse);
                            }
                        }
                        else
                        {
                            TreeNodeCollection tnl = tmp.Nodes;
                            // Other EPU graphs need both the caller's tag fragment and the unit
                            // index minus one; failing that, a tree tagged "Diag" with the unit
                            // index minus one still qualifies.
                            if (!tmp.Tag.ToString().Contains(strTreeViewTag) || !tmp.Tag.ToString().Contains((nLgcUnitType - 1).ToString()))
                            {
                                if (!tmp.Tag.ToString().Contains("Diag") || !tmp.Tag.ToString().Contains((nLgcUnitType - 1).ToString()))
                                    continue;
                            }

                            TreeNode tn = FindNodeByCode(tnl, graphName);
                            SetTreeNodeForeColorByUsage(tn, bInUse);
                        }
                    }
                }
            }
            // The result is 0 on every path; the work is the color change on matching nodes.
            return 0;
        }

        /// <summary>
        /// Marks a tree node DarkViolet when its graph is in use and Black otherwise; a null node,
        /// as returned when no match is found, is ignored.
        /// </summary>
        public void SetTreeNodeForeColorByUsage(TreeNode tn, bool bInUse)
        {
            if (tn == null)
                return;

            tn.ForeColor = bInUse ? System.Drawing.Color.DarkViolet : System.Drawing.Color.Black;
        }

        /// <summary>
        /// Depth-first, pre-order search over the whole subtree, returning the first node whose
        /// Name equals the trimmed code. Each node is tested before its children, and its children
        /// before its next sibling.
        /// </summary>
        private TreeNode FindNodeByCode(TreeNodeCollection nodes, String Code)
        {
            if (nodes.Count == 0)
                return null;

            foreach (TreeNode tn in nodes)
            {
                // 如果根节点是要的，直接返回
                if (tn.Name.ToString() == Code.Trim())
                    return tn;

                // 否则，看看其子节点里面有没有要的
                TreeNode fTn = (tn.Nodes.Count == 0 ? null : FindNodeByCode(tn.Nodes, Code));
                if (fTn != null)
                    return fTn;

                // 否则，看看兄弟节点里面有没有
            }

            return null;
        }

        /// <summary>
        /// Same depth-first search as FindNodeByCode, but the key is compared exactly, without
        /// trimming.
        /// </summary>
        public TreeNode FindNodeByKeyName(TreeNodeCollection nodes, string keyName)
        {
            if (nodes.Count == 0)
                return null;

            foreach (TreeNode tn in nodes)
            {
                // 如果根节点是要的，直接返回
                if (tn.Name.ToString() == keyName)
                    return tn;

                // 否则，看看其子节点里面有没有要的
                TreeNode fTn = (tn.Nodes.Count == 0 ? null : FindNodeByKeyName(tn.Nodes, keyName));
                if (fTn != null)
                    return fTn;

                // 否则，看看兄弟节点里面有没有
            }

            return null;
        }

        /// <summary>
        /// Clears selection, jump state and highlighted link lines in every view of one unit.
        /// Indexes outside 0 to MaxCount - 1 are ignored.
        /// </summary>
        public void UnSelectAllGraphItemInOneLgcUnit(LogicUnitType eLgcUnitType)
        {
            int nIndex = (int)eLgcUnitType;
            if (nIndex >= (int)LogicUnitType.MaxCount || nIndex < 0)
                return;

            // Each view is cast to DalvaZa.DalvaZa and the three calls run on the cast result, so
            // views are expected to be of that type.
            foreach (DORROVAN.DORROVANGraphic tmp in m_logicUnitArray[nIndex])
            {
                (tmp.GraphicView as DalvaZa.DalvaZa).Unselect();
                (tmp.GraphicView as DalvaZa.DalvaZa).Unjmp();
                (tmp.GraphicView as DalvaZa.DalvaZa).RestoreAllHighlightedLinkLines();
            }
        }

        /// <summary>
        /// Pushes the same constant-one node value to every graphic of the unit.
        /// </summary>
        public void SetConstant1NodeValue(LogicUnitType eLgcUnitType, long lNodeValue)
        {
            int nIndex = (int)eLgcUnitType;
            if (nIndex >= (int)LogicUnitType.MaxCount || nIndex < 0)
                return;

            foreach (LogicGraphic tmp in m_logicUnitArray[nIndex])
            {
                tmp.SetConstant1NodeValue(lNodeValue);
            }
        }

        /// <summary>
        /// Resets simulation values of all nodes in every graphic of the unit to the given value.
        /// </summary>
        public void ResetAllNodesSimValues(LogicUnitType eLgcUnitType, long lNodeValue)
        {
            int nIndex = (int)eLgcUnitType;
            if (nIndex >= (int)LogicUnitType.MaxCount || nIndex < 0)
                return;

            foreach (LogicGraphic tmp in m_logicUnitArray[nIndex])
            {
                tmp.ResetAllNodesSimValues(lNodeValue);
            }
        }

        /// <summary>
        /// Resets stored node values, rather than simulation values, in every graphic of the unit.
        /// </summary>
        public void ResetAllNodesValue(LogicUnitType eLgcUnitType, long lNodeValue)
        {
            int nIndex = (int)eLgcUnitType;
            if (nIndex >= (int)LogicUnitType.MaxCount || nIndex < 0)
                return;

            foreach (LogicGraphic tmp in m_logicUnitArray[nIndex])
            {
                tmp.ResetAllNodesValue(lNodeValue);
            }
        }

        /// <summary>
        /// Clears the dynamic strings shown on function blocks in every graphic of the unit.
        /// </summary>
        public void ResetAllFbDynamicStrings(LogicUnitType eLgcUnitType)
        {
            int nIndex = (int)eLgcUnitType;
            if (nIndex >= (int)LogicUnitType.MaxCount || nIndex < 0)
                return;

            foreach (var tmp in m_logicUnitArray[nIndex])
            {
                tmp.ResetFbDynamicStrings();
            }
        }

        
        /// <summary>
        /// Clears only the simulation-mode selection in every view of the unit.
        /// </summary>
        public void UnSelectAllGraphItemInOneLgcUnitInSimMode(LogicUnitType eLgcUnitType)
        {
            int nIndex = (int)eLgcUnitType;
            if (nIndex >= (int)LogicUnitType.MaxCount || nIndex < 0)
                return;

            foreach (DORROVAN.DORROVANGraphic tmp in m_logicUnitArray[nIndex])
            {
                (tmp.GraphicView as DalvaZa.DalvaZa).UnselectInSimMode();
            }

        }
        /// <summary>
        /// Clears only the force-mode selection in every view of the unit.
        /// </summary>
        public void UnSelectAllGraphItemInOneLgcUnitInForceMode(LogicUnitType eLgcUnitType)
        {
            int nIndex = (int)eLgcUnitType;
            if (nIndex >= (int)LogicUnitType.MaxCount || nIndex < 0)
                return;

            foreach (DORROVAN.DORROVANGraphic tmp in m_logicUnitArray[nIndex])
            {
                (tmp.GraphicView as DalvaZa.DalvaZa).UnselectInForceMode();
            }
        }

        /// <summary>
        /// Mirrors a simulation-mode select or unselect of an input graph onto every other view of
        /// the unit; the view with lDocId is skipped.
        /// </summary>
        public void SelectInputGraphByNameInSimMode(LogicUnitType eLgcUnitType, long lDocId, string sGraphName, bool bSelect, bool bNeedToSelectAllDocs)
        {
            int nIndex = (int)eLgcUnitType;
            if (nIndex >= (int)LogicUnitType.MaxCount || nIndex < 0)
                return;

            foreach (DORROVAN.DORROVANGraphic tmp in m_logicUnitArray[nIndex])
            {
                if (tmp.GraphicID != lDocId)
                {
                    (tmp.GraphicView as DalvaZa.DalvaZa).SelectInSimulationFromOtherView(sGraphName, true, bSelect, bNeedToSelectAllDocs);
                }
            }
        }

        /// <summary>
        /// Force-mode counterpart: passes the force mode on to every view except the one with
        /// lDocId.
        /// </summary>
        public void SelectInputGraphByNameInForceMode(LogicUnitType eLgcUnitType, long lDocId, string sGraphName, int forcemode, bool bNeedToSelectAllDocs)
        {
            int nIndex = (int)eLgcUnitType;
            if (nIndex >= (int)LogicUnitType.MaxCount || nIndex < 0)
                return;

            foreach (DORROVAN.DORROVANGraphic tmp in m_logicUnitArray[nIndex])
            {
                if (tmp.GraphicID != lDocId)
                {
                    (tmp.GraphicView as DalvaZa.DalvaZa).SelectInForceFromOtherView(sGraphName, true, forcemode, bNeedToSelectAllDocs);
                }
            }
        }

        /// <summary>
        /// Gathers (address, value) pairs of input nodes from every graphic of the unit into one
        /// array, in graphic order. Returns null for an invalid unit and an empty array when no
        /// graphic has inputs.
        /// </summary>
        public DicOfAddressAndValue[] GetInputNodeParasToSim(int nLgcUnitId)
        {
            if (nLgcUnitId >= (int)LogicUnitType.MaxCount || nLgcUnitId < 0)
                return null;

            List<Tuple<ushort, ushort>> addrVals = new List<Tuple<ushort, ushort>>();
            foreach (LogicGraphic tmp in m_logicUnitArray[nLgcUnitId])
            {
                List<Tuple<ushort, ushort>> docAddrVals = tmp.GetInputNodeParasForSimMode();
                // A graphic returning null or an empty list adds nothing.
                if (docAddrVals != null && docAddrVals.Count > 0)
                    addrVals.AddRange(docAddrVals);
            }

            DicOfAddressAndValue[] nodeAddrAndVal = new DicOfAddressAndValue[addrVals.Count];
            for (int nIdx = 0; nIdx < addrVals.Count; nIdx++)
            {
                // Each tuple's first item becomes the address and the second the value.
                nodeAddrAndVal[nIdx].Address = addrVals[nIdx].Item1;
                nodeAddrAndVal[nIdx].Value = addrVals[nIdx].Item2;
            }

            return nodeAddrAndVal;
        }

        /// <summary>
        /// Asks every graphic of the unit to remember the current colors of its IO graphs in edit
        /// mode.
        /// </summary>
        public void RecordCurrIOGraphClrOfEditing(int nLgcUnitId)
        {
            if (nLgcUnitId >= (int)LogicUnitType.MaxCount || nLgcUnitId < 0)
                return;

            foreach (LogicGraphic tmp in m_logicUnitArray[nLgcUnitId])
            {
                tmp.RecordIOGraphClrInEdit();
            }
        }

        /// <summary>
        /// Applies output values returned by simulation to every graphic, then runs the reactive
        /// update in a second pass.
        /// </summary>
        public bool UpdateAllNodesValParaReturnedInSim(int nLgcUnitId, Dictionary<int, int> outputAddrToValDict, bool bInputChanged, bool bOutputChanged)
        {
            if (nLgcUnitId >= (int)LogicUnitType.MaxCount || nLgcUnitId < 0)
                return false;

            foreach (LogicGraphic tmp in m_logicUnitArray[nLgcUnitId])
            {
                tmp.SetNodeValueInfoReturnedInSimMode(outputAddrToValDict, bInputChanged, bOutputChanged);
            }

            // The second loop starts only after every graphic has taken the returned values, so
            // the reactive step in any graphic sees the values set in all of them.
            foreach (LogicGraphic tmp in m_logicUnitArray[nLgcUnitId])
            {
                tmp.SetNodeValueInfoReturnedInSimModeForReactive(bInputChanged, bOutputChanged);
            }
            return true;
        }
        
        /// <summary>
        /// Redraws the simulation pattern of every graphic in the unit, passing true to each.
        /// </summary>
        public bool UpdateAllGraphsPatternInSim(int nLgcUnitId, long lActiveDocId)
        {
            if (nLgcUnitId >= (int)LogicUnitType.MaxCount || nLgcUnitId < 0)
                return false;
            
            foreach (LogicGraphic tmp in m_logicUnitArray[nLgcUnitId])
            {
                tmp.UpdateViewPatternInSimMode(true);
            }

            return true;
        }
        
        /// <summary>
        /// Writes address and node value for one jump target item. Nothing happens when no graphic
        /// with that ID exists in the unit.
        /// </summary>
        public void AssignNodeValueInfoForOneJmpDst(int nLgcUnitType, long lGraphicId, long lGraphItemId, int nAddrVal, int nNodeVal, bool bReturnedFromSimDll = false)
        {
            LogicUnitType eLgcUnitType = (LogicUnitType)nLgcUnitType;
            LogicGraphic tmpDoc = GetLogicGraphicByID(eLgcUnitType, lGraphicId);
            if (tmpDoc == null)
                return;

            // m_addrVal、（登入时）m_nodeVal、变量的当量值、addrValTable中的地址值，四者保持一致
            tmpDoc.AssginNodeValueInfoForOneJmpAddr(lGraphItemId, nAddrVal, nNodeVal, bReturnedFromSimDll);
        }

        /// <summary>
        /// Repaints every non-null view of the unit: Invalidate(false) marks the view without its
        /// child controls and Update paints the invalid area at once.
        /// </summary>
        public bool RefreshGraphicViewOfOneLgcUnit(int nLgcUnitType)
        {
            if (nLgcUnitType >= (int)LogicUnitType.MaxCount || nLgcUnitType < 0)
                return false;

            foreach (LogicGraphic tmp in m_logicUnitArray[nLgcUnitType])
            {
                if (tmp != null)
                {
                    (tmp.GraphicView as DalvaZa.DalvaZa).Invalidate(false);
                    (tmp.GraphicView as DalvaZa.DalvaZa).Update();
                }
            }
            return true;
        }

        /// <summary>
        /// True as soon as one MPU graphic reports it contains master result IO; false when the
        /// list is null or no graphic reports it.
        /// </summary>
        public bool HaveMPUContainedMstrRlstIO()
        {
            List<LogicGraphic> graphList = MPUDalvaZaList;
            if (graphList == null)
                return false;

            foreach (LogicGraphic tmp in graphList)
            {
                if (tmp.HaveContainedMstrRlstIO())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Lists, per graphic, the IDs of input-layer items with this graph name. Returns null for
        /// an invalid unit, "" when nothing matches, otherwise "docId#items" joined by '-'.
        /// </summary>
        public string GetInputGraphUsages(int lgcUnitId, string graphName)
        {
            if (lgcUnitId >= (int)LogicUnitType.MaxCount || lgcUnitId < 0)
                return null;

            string reVal = "";
            foreach (LogicGraphic doc in m_logicUnitArray[lgcUnitId])
            {
                string oneLogicGraphList = doc.GetGraphIdStrByName_InLayer(graphName);
                if (oneLogicGraphList == "")
                    continue;

                // Each hit is prefixed with '-', e.g. docs 3 and 7 give "-3#a-7#b".
                reVal += ("-" + doc.GraphicID.ToString() + "#" + oneLogicGraphList);
            }

            if (reVal == "")
                return "";

            // Drops the leading '-' so the example becomes "3#a-7#b".
            if (reVal.First() == '-')
                reVal = reVal.Substring(1, reVal.Length - 1);

            return reVal;
        }
        
        /// <summary>
        /// Like GetInputGraphUsages but matches the custom name; ioType 0 searches the input layer
        /// and any other value the output layer.
        /// </summary>
        public string GetGraphUsagesByCustomName(int lgcUnitId, string graphCustomName, int ioType)
        {
            if (lgcUnitId >= (int)LogicUnitType.MaxCount || lgcUnitId < 0)
                return null;

            string reVal = "";
            foreach (LogicGraphic doc in m_logicUnitArray[lgcUnitId])
            {
                string oneLogicGraphList;

                // IB、变量、ENDIAG 都可能在 layer1 里
                if (ioType == 0)
                    oneLogicGraphList = doc.GetGraphIdStrByCustomName_InLayer(graphCustomName);
                else
                    oneLogicGraphList = doc.GetGraphIdStrByCustomName_OutLayer(graphCustomName);

                if (oneLogicGraphList == "")
                    continue;

                reVal += ("-" + doc.GraphicID.ToString() + "#" + oneLogicGraphList);
            }

            if (reVal == "")
                return "";

            if (reVal.First() == '-')
                reVal = reVal.Substring(1, reVal.Length - 1);

            return reVal;
        }

        /// <summary>
        /// Matches by graph name in the layer chosen by ioType; unlike the other two queries it
        /// separates graphic ID and items with '?', e.g. "3?a-7?b".
        /// </summary>
        public string GetGraphUsagesByGraphName(int lgcUnitId, string graphName, int ioType)
        {
            if (lgcUnitId >= (int)LogicUnitType.MaxCount || lgcUnitId < 0)
                return null;

            string reVal = "";
            foreach (LogicGraphic doc in m_logicUnitArray[lgcUnitId])
            {
                string oneLogicGraphList = "";

                // IB、变量、ENDIAG 都可能在 layer1 里
                if (ioType == 0)
                    oneLogicGraphList = doc.GetGraphIdStrByName_InLayer(graphName);
                else
                    oneLogicGraphList = doc.GetGraphIdStrByName_OutLayer(graphName);

                if (oneLogicGraphList == "")
                    continue;

                reVal += ("-" + doc.GraphicID.ToString() + "?" + oneLogicGraphList);
            }

            if (reVal == "")
                return "";

            if (reVal.First() == '-')
                reVal = reVal.Substring(1, reVal.Length - 1);

            return reVal;
        }
        
        /// <summary>
        /// Asks the view holding the item to recolor a jump graph through its named property
        /// setter. Returns false when no graphic has that ID.
        /// </summary>
        public bool ChangeJmpGraphClr(int lgcUnitId, long graphicId, string graphitemId)
        {
            LogicUnitType eLgcUnitType = (LogicUnitType)Convert.ToInt32(lgcUnitId);
            LogicGraphic graph = GetLogicGraphicByID(eLgcUnitType, graphicId);
            if (graph == null)
                return false;

            (graph.GraphicView as DalvaZa.DalvaZa).SetProperties("ChangeJmpGraphClr", null, graphitemId);
            return true;
        }

        /// <summary>
        /// Returns the name of the first graphic in the unit whose ID equals lGraphicIdx, or ""
        /// when none or the unit index is invalid.
        /// </summary>
        public string GetPageNameByConditions(int lgcUnitIdx, int lGraphicIdx)
        {
            if (lgcUnitIdx >= (int)LogicUnitType.MaxCount || lgcUnitIdx < 0)
                return "";

            foreach (LogicGraphic in1 in m_logicUnitArray[lgcUnitIdx])
            {
                if (in1.GraphicID == lGraphicIdx)
                {
                    return in1.GraphicName;
                }
            }
            return "";
        }

        /// <summary>
        /// Reads the address and node value of a source jump. Returns "addr#value", e.g. "12#1",
        /// only when the graphic exists and both values changed from -1; otherwise "".
        /// </summary>
        public string GetSrcJmpValuesInfo(int nLgcUnitType, long lGraphicId, long lSrcJmpId)
        {
            LogicUnitType eLgcUnitType = (LogicUnitType)nLgcUnitType;
            LogicGraphic tmpDoc = GetLogicGraphicByID(eLgcUnitType, lGraphicId);
            if (tmpDoc == null)
                return "";

            int nAddrVal = -1;
            long nNodeVal = -1;
            tmpDoc.GetSrcJmpValuesInfoInThisDoc(lSrcJmpId, ref nAddrVal, ref nNodeVal);
            if (nAddrVal != -1 && nNodeVal != -1)
                return nAddrVal.ToString() + "#" + nNodeVal.ToString();

            return "";
        }
        
        /// <summary>
        /// Updates the error state of one source jump item in the first graphic whose ID matches,
        /// then stops.
        /// </summary>
        public void ChangeJmpSrcErrorState(LogicUnitType eLgcUnitType, long lDocId, long lGraphItemId, int nType, bool bHaveLink)
        {
            int nLgcUnitType = (int)eLgcUnitType;
            if (nLgcUnitType >= (int)LogicUnitType.MaxCount || nLgcUnitType < 0)
                return;

            foreach (LogicGraphic tmp in m_logicUnitArray[(int)eLgcUnitType])
            {
                if (tmp.GraphicID == lDocId)
                {
                    tmp.ChangeJmpSrcErrorState(lGraphItemId, nType, bHaveLink);
                    return;
                }
            }
        }

        /// <summary>
        /// Assigns node addresses to all jump addresses in every graphic of the unit at this index,
        /// which is range-checked as a unit index.
        /// </summary>
        public bool AssignNodeAddressForJmpAddr(int nFuncLibIdx)
        {
            if (nFuncLibIdx >= (int)LogicUnitType.MaxCount || nFuncLibIdx < 0)
                return false;

            // m_addrVal、（登入时）m_nodeVal、变量的当量值、addrValTable中的地址值，四者保持一致
            foreach (LogicGraphic tmp in m_logicUnitArray[nFuncLibIdx])
            {
                tmp.AssginNodeAddressForAllJmpAddr();
            }
            return true;
        }

        /// <summary>
        /// 检测工程总配置之是否已确认中是否有变更
        /// </summary>
        public void ChangeIsValidity(bool ischange)
        {
            // The confirmed/not-confirmed menu item of the main form is updated together with the
            // project configuration's IsValidity flag.
            ToolStripMenuItem cfgCfmedItem = m_mainFrm.GetConfigIsConfirmed();
            if (ischange == true)
            {
                // A change only flips the state when the configuration is still valid; a change on
                // an already invalid configuration returns without touching the menu.
                if (m_mainFrm.PrjctCnfg.IsValidity == true)
                {
                    //如果不加上判断，则每次打开一个页面该属性事件都会被触发
                    cfgCfmedItem.Text = Properties.Resources.cfgNotConfmd;
                    m_mainFrm.PrjctCnfg.IsValidity = false;
                    cfgCfmedItem.Image = Properties.Resources.cfgCfm;
                }

                else
                    return;
            }
            else
            {
                // ischange false always marks the configuration confirmed, with the confirmed text
                // and image.
                cfgCfmedItem.Text = Properties.Resources.cfgConfmd;
                m_mainFrm.PrjctCnfg.IsValidity = true;
                cfgCfmedItem.Image = Properties.Resources.cfgCfm1;
            }
        }

        /// <summary>
        /// Pre-allocates node addresses for 16 masters times 8 module types, 128 entries, into
        /// m_dictMultiMstrNodeToAddr_mpu. Returns 0 when there is no master mode or allocation is
        /// already complete, 1 after a full allocation, and -1 on error.
        /// </summary>
        public int PreAssignAddrForAllMultiMstrData()
        {
            if (m_nMnMdlModeWhenDnLoading == 0)
                return 0; // 没有主站，所以不用预分配，这样可以保存上次的逻辑图字符串。添加时先去逻辑图字符串，否则为空。

            if (m_dictMultiMstrNodeToAddr_mpu == null)
                m_dictMultiMstrNodeToAddr_mpu = new Dictionary<string, int>(16 * 8);

            // Exactly 128 entries means a complete earlier run; any other non-zero count is a
            // partial run and is cleared before starting again.
            int nAddedCnt = m_dictMultiMstrNodeToAddr_mpu.Count;
            if (nAddedCnt == 16 * 8)
                return 0; // 之前已经预分配过了，直接返回 0

            // 未预分配，或者预分配过程中出问题了，需要重新预分配
            if (nAddedCnt > 0)
                m_dictMultiMstrNodeToAddr_mpu.Clear();

            bool bExceed = false;
            for (int nMstrIdx = 0; nMstrIdx < 16; nMstrIdx++)
            {
                // Each master's output section is looked up by a name built from its 1-based
                // number, while keys below use the 0-based index; an empty node type means the
                // section is missing.
                LogicNodeAddrInfo mstrNodeInfo = m_mainFrm.DSAddrLibHelper.GetNodeSectionByName("主站" + (nMstrIdx + 1).ToString() + "输出");
                if (mstrNodeInfo._sNodeType == "")
                    return -1; // 严重错误，返回错误码

                // Addresses run from the section's start address to start + node count - 1; e.g.
                // start 100 with count 8 gives 100 to 107.
                int nCurrAllocAddr = BGCommonDef.bytesToInt(mstrNodeInfo._startAddr, 0);
                int nMaxNodeAddr = nCurrAllocAddr + (int)mstrNodeInfo._nodeCount - 1;
                String sMstrBitNameForThisIdx = "Master " + nMstrIdx.ToString() + "." + BGCommonDef.s_mc20ReplacementName;
                for (int nMTypeIdx = 0; nMTypeIdx < 8; nMTypeIdx++)
                {
                    if (nCurrAllocAddr <= nMaxNodeAddr)
                    {
                        // Keys look like "m<type>.Master <index>.<name>", so with start 100 master
                        // 0 maps m0 to 100 up to m7 to 107.
                        String sMasterIOStrForThisMdlType = "m" + nMTypeIdx.ToString() + "." + sMstrBitNameForThisIdx;
                        m_dictMultiMstrNodeToAddr_mpu.Add(sMasterIOStrForThisMdlType, nCurrAllocAddr);
                        nCurrAllocAddr++;
                    }
                    else
                    {
                        // With a section of only 5 nodes, m0 to m4 get addresses and m5 triggers
                        // the overflow.
                        bExceed = true;
                        DORROVAN.ErrorLog.Log("AssignAddrForExchangeData_base: 主站结果节点地址超出最大可分配范围。");
                        break;
                    }
                }

                if (bExceed) // 一旦地址分配溢出，则没必要再分配了
                    break;
            }

            // 内部处理有溢出，需要返回报错，同时预分配的内容不能保留
            if (bExceed)
            {
                // On overflow every entry is discarded, so no partial allocation survives a -1
                // result.
                nAddedCnt = m_dictMultiMstrNodeToAddr_mpu.Count;
                if (nAddedCnt > 0)
                    m_dictMultiMstrNodeToAddr_mpu.Clear();

                return -1;
            }

            return 1;
        }

        /// <summary>
        /// 规则更改主接口：
        /// （1）某个图形中类型名改变（ENDIAG内CustomName），则需要加入函数遍历所有图形IO节点，将所有内部变量关联的类型改变（连接键对应参数值两处改变）
        /// （2）图形的删除，遍历所有变量和节点，将在删除图形发生改变的全部更改
        /// </summary>
        public void ChangeDiagnsTypeCustomNameOnOneUnit(int logicUnitIdx, bool bOfOutputLayer, string graphName, string templateName, String sOldCustomName, string sNewCustomName)
        {
            // Only the upper bound of the unit index is checked.
            if (m_logicUnitArray.Length <= logicUnitIdx)
                return;

            // With no graph name or old name, each graphic updates custom names by graph name
            // alone; otherwise it needs the template, graph name and old name to find what to
            // rename.
            if (graphName == null || sOldCustomName == null)
            {
                foreach (LogicGraphic doc in m_logicUnitArray[logicUnitIdx])
                {
                    doc.ChangeENDiagCustomNameOnlyByGraphName(bOfOutputLayer, graphName, sNewCustomName);
                }
            }
            else
            {
                foreach (LogicGraphic doc in m_logicUnitArray[logicUnitIdx])
                {
                    doc.ChangeENDiagCustomName(bOfOutputLayer, templateName, graphName, sOldCustomName, sNewCustomName);
                }
            }
        }

        /// <summary>
        /// Switches the MPU unit between monitor, forced simulation and plain modes by setting
        /// static graph flags and the paper background color, then clearing selections and swapping
        /// item images.
        /// </summary>
        public void OnlineMonitorModeSwitch_logicEditor(OnlineMode onlineMode)
        {
            if (onlineMode == OnlineMode.MONITOR)
            {
                // Monitor mode sets only its own flag and forced simulation only its flag; both
                // flags are cleared only in the last branch.
                DORROVAN.BGGraph.s_bOnlineMonitorMode = true; // 监视模式

                // 【编辑态的文档背景色】人体工程学研究后的背景绿 (224, 254, 222)
                DORROVAN.DORROVANGraphic.s_clrPaperBackground = Color.FromArgb(224, 254, 222);

                // 第一步：清空仿真模式的选中效果
                UnSelectAllGraphItemInOneLgcUnit(LogicUnitType.MPU);

                // 第二步：把监视下需要变换图像的图形项变换图像
                ChangeGraphicForStatusTransition(false, (int)LogicUnitType.MPU);

                // 强制仿真
                UnSelectAllGraphItemInOneLgcUnitInForceMode(LogicUnitType.MPU);
            }
            else if (onlineMode == OnlineMode.FORCEDSIM) // 强制仿真/本地仿真
            {
                DORROVAN.BGGraph.s_bForcedSimMode = true;

                // 【编辑态的文档背景色】 人体工程学研究后的背景红 (242, 220, 219)
                DORROVAN.DORROVANGraphic.s_clrPaperBackground = Color.FromArgb(242, 220, 219);

                UnSelectAllGraphItemInOneLgcUnit(LogicUnitType.MPU);
                ChangeGraphicForStatusTransition(false, (int)LogicUnitType.MPU);
            }
            else
            {
                // Background color follows the graph mode: RUN gets light yellow, EDIT gets
                // AliceBlue, any other mode keeps the current color.
                DORROVAN.BGGraph.s_bOnlineMonitorMode = false;
                DORROVAN.BGGraph.s_bForcedSimMode = false;
                
                //【编辑态的文档背景色】设置用户控制的局部模拟模拟器界面的背景、删除和复制用的背景 255, 255, 224
                if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN)
                    DORROVAN.DORROVANGraphic.s_clrPaperBackground = Color.FromArgb(255, 255, 224); // 浅黄色
                else if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_EDIT)
                    DORROVAN.DORROVANGraphic.s_clrPaperBackground = Color.AliceBlue;

                UnSelectAllGraphItemInOneLgcUnitInSimMode(LogicUnitType.MPU);
                ChangeGraphicForStatusTransition(false, (int)LogicUnitType.MPU);
                UnSelectAllGraphItemInOneLgcUnitInForceMode(LogicUnitType.MPU);
            }
        }

        /// <summary>
        /// Applies online input values to every graphic, then output values, then runs the reactive
        /// update, each as a full pass over the unit so each stage sees the previous stage finished
        /// everywhere.
        /// </summary>
        public bool UpdateAllNodesValParaReturnedInOnline(int nLgcUnitId, ConcurrentDictionary<int, int> inputAddrToValDict, ConcurrentDictionary<int, int> outputAddrToValDict, bool bInputChanged, bool bOutputChanged)
        {
            if (nLgcUnitId >= (int)LogicUnitType.MaxCount || nLgcUnitId < 0)
                return false;
            
            foreach (LogicGraphic tmp in m_logicUnitArray[nLgcUnitId])
            {
                tmp.SetNodeValueInfoReturnedInOnline(inputAddrToValDict, bInputChanged);
            }

            foreach (LogicGraphic tmp in m_logicUnitArray[nLgcUnitId])
            {
                tmp.SetNodeValueInfoReturnedInOnline(outputAddrToValDict, bInputChanged, bOutputChanged);
            }

            foreach (LogicGraphic tmp in m_logicUnitArray[nLgcUnitId])
            {
                tmp.SetNodeValueInfoReturnedInSimModeForReactive(bInputChanged, bOutputChanged);
            }
            return true;
        }
        
        /// <summary>
        /// Sends each execution-order/value pair to every graphic of the unit; an empty dictionary
        /// changes nothing and still returns true.
        /// </summary>
        public bool UpdateAllFbDynamicDataReturnedInOnline(int nLgcUnitId, ConcurrentDictionary<int, long> execOrderToValDict)
        {
            if (nLgcUnitId >= (int)LogicUnitType.MaxCount || nLgcUnitId < 0)
                return false;

            foreach (var input in execOrderToValDict)
            {
                SetFbDynamicInfoReturnedInOnline(nLgcUnitId, input.Key, input.Value);
            }

            return true;
        }
        
        /// <summary>
        /// Has no index check of its own and always returns true; callers pass a valid unit index,
        /// as UpdateAllFbDynamicDataReturnedInOnline does after its range check.
        /// </summary>
        public bool SetFbDynamicInfoReturnedInOnline(int nLgcUnitId, int execOrder, long dynData)
        {
            foreach (LogicGraphic tmp in m_logicUnitArray[nLgcUnitId])
            {
                tmp.SetFbDynamicString(execOrder, dynData);
            }
            return true;
        }

        /// <summary>
        /// Switches the language of all graph items in every graphic of every unit.
        /// </summary>
        public void ChangeAllLogicGraphicLang(DORROVAN.LangType eLang, int nLangChgType)
        {
            for (int nIndex = 0; nIndex < m_logicUnitArray.Length; nIndex++)
            {
                foreach (LogicGraphic tmp in m_logicUnitArray[nIndex])
                {
                    tmp.ChangeAllGraphItemLang(eLang, nLangChgType);
                }
            }
        }

        /*
        （一）V33之前的工程，双语言界面收到诊断支持，需要（二）中的操作；否则逻辑图工程含有诊断时，不能下发双语言的新文本：
        1. 主站节点描述能够满足该问题，而诊断来说，哪个语言文本先读到，就用哪个作为诊断内容，问题多多；
        2. 为了方便诊断节点引用，比如分配 MstrM.5.55，看不到节点的名字，不够直观友好，所以诊断节点以名字化为主；

        （二）V33 及之前的工程，诊断节点名字化不为了诊断界面的节点信息方便阅读，而是为了方便引用。为此，逻辑
        编辑界面的诊断节点采用的名字应该固定，大概率使用中文，不用英语，这样逻辑方程编写方便一些。
        */
        public void DoCompatibleForDiagIOGraphs(int cfgLangTypeInFile)
        {
            // Runs only for project configuration version 32 or lower.
            if (DORROVAN.BGCommonDef.s_projectConfigVersion > 32)
                return; // V33 以后的产品自动支持诊断节点名字用双语言显示（三位诊断模板工程）

            for (int nIndex = 0; nIndex < m_logicUnitArray.Length; nIndex++)
            {
                // Only unit 0 is processed; the loop leaves at the second unit.
                if (nIndex > 0)
                    break; // 正常应该只有 nIndex = 0，故 nIndex > 0 时快速返回。正常应该不执行到这里。

                foreach (LogicGraphic tmp in m_logicUnitArray[nIndex])
                {
                    tmp.DiagIODescCompatible(cfgLangTypeInFile);
                }
            }
        }

        #endregion

        #region 序列化和反序列化函数
        /// <summary>
        /// Restores the unit array and dynamic graphic ID array using the same keys GetObjectData
        /// writes; a renamed key on either side breaks loading. Other members get nothing from the
        /// stream.
        /// </summary>
        public LogicEditGraphicManager(SerializationInfo info, StreamingContext context)
        {
            m_logicUnitArray = (List<LogicGraphic>[])info.GetValue("logicUnitArray", typeof(List<LogicGraphic>[]));
            m_dynGrphicIdArray = (long[])info.GetValue("dynGrphicIdArray", typeof(long[]));
        }

        /// <summary>
        /// Writes only these two fields; the key names and types must match the deserialization
        /// constructor.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("logicUnitArray", m_logicUnitArray, typeof(List<LogicGraphic>[]));
            info.AddValue("dynGrphicIdArray", m_dynGrphicIdArray, typeof(long[]));
        }
        #endregion
    }
}
