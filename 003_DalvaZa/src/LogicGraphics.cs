/*
 * Adds queries and edits over the input, output and function-block layers to the LogicGraphic
 * partial class. Most methods walk m_LayerList or one of m_InputLayer, m_OutputLayer and
 * m_FunctionBlockLayer, cast each graph to PGCmpntBase or PGCmpntFuncBlock, and then read or
 * change names, node types, node values, colors or error state. Jump handling shares the static
 * s_lgcUnitJmpSrcToDstListDictArray, indexed by m_nLogicUnitID, which maps a source jump to its
 * destination jumps. Destinations on this graphic are handled directly; destinations on other
 * graphics are reached by raising GetProperties or SetProperties events through the DalvaZa view.
 * Program checks return either a pass/fail flag or a hand-built JSON-style array of error records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DORROVAN;

namespace DalvaZa
{
    public partial class LogicGraphic : DORROVANGraphic
    {
        #region
        /// <summary>
        /// Pushes a zone-switch configuration value into function blocks linked to a named IO
        /// graph. When nType is 0, it visits every graph of that name in the layer and updates each
        /// linked block named lidarOutputDetect. Any other nType uses only the first output-layer
        /// graph of that name and also passes the linked node's name.
        /// </summary>
        public bool ModifyFBAttributes_DZS_FromLidarHwc(string strLidarIOName, int nDfcZoneSwtchConfigWay, int nType)
        {
            //0-----lidar paragraph
            if (nType == 0)
            {
                // A null or empty lookup means there is nothing to update, so the call reports
                // false.
                List<BGGraph> lgcDestGraphList = GetGraphListByName_InLayer(strLidarIOName);
                if (lgcDestGraphList == null || lgcDestGraphList.Count <= 0)
                {
                    return false;
                }
                // Counts the blocks actually updated; this count alone decides the result of the
                // nType 0 branch.
                int nStatisticalCount = 0;

                foreach (BGGraph bGraph in lgcDestGraphList)
                {
                    PGCmpntBase cmpnt = bGraph as PGCmpntBase;
                    // A graph with zero nodes or several nodes ends the whole call with false,
                    // even when blocks reached through earlier graphs were already updated.
                    if (cmpnt.NodeList.Count != 1)
                        return false;

                    // Each link from the single node leads to a node owned by another component,
                    // and that owner is the candidate block.
                    foreach (LinkInfo linkInfo in cmpnt.NodeList[0].NodeLinksInfo)
                    {
                        PGCmpntBase cmt = (linkInfo.m_NodeConnected.GraphOwner as PGCmpntBase);
                        // The block is matched by its GraphName against the resource string, not
                        // by its template name.
                        if (cmt.GraphName == Properties.ResourceStringDefinition.lidarOutputDetect)
                        {
                            (cmt as PGCmpntFuncBlock as PGCmpntFBNodesUnfixed).SetSpecialAttribute_lidar(nDfcZoneSwtchConfigWay);
                            // Each matching link counts once. A block reached through two graphs
                            // is therefore updated and counted twice.
                            nStatisticalCount++;
                        }
                    }
                }
                // Example: two graphs whose links reach three matching blocks in total give a
                // count of 3 and return true. No matches give false.
                if (nStatisticalCount > 0)
                    return true;
                    return false;
            }
            //1-----safety summary
            else
            {
                // Only the first graph with that name in the output layer is considered, even if
                // several share it.
                BGGraph lgcDestGraph = GetFirstGraphByNameFromOutLayer(strLidarIOName);
                if (lgcDestGraph == null)
                    return false;

                PGCmpntBase cmpntOut = lgcDestGraph as PGCmpntBase;
                // Like the nType 0 branch, this requires the output graph to have exactly one
                // node.
                if (cmpntOut.NodeList.Count != 1)
                    return false;

                foreach (LinkInfo linkInfo in cmpntOut.NodeList[0].NodeLinksInfo)
                {
                    PGCmpntBase cmpnt = linkInfo.m_NodeConnected.GraphOwner as PGCmpntBase;
                    // Here the match is a radar-series test on the linked block's GraphName. The
                    // name of the node at the block end of the link is passed as the second
                    // argument.
                    if (PGCommonDef.IsDZSRadarSeriesFb(cmpnt.GraphName))
                    {
                        (cmpnt as PGCmpntFuncBlock as PGCmpntFBNodesUnfixed).SetSpecialAttribute_lidar(nDfcZoneSwtchConfigWay, linkInfo.m_NodeConnected.GraphName);
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }
        /// <summary>
        /// Finds the node of the speed-monitor block fb that is named spRng. Every linked block
        /// whose template passes the radar-series test then receives a zone-switch count derived
        /// from fb's speed-monitor lines.
        /// </summary>
        public bool ModifyFBAttributes_DZS_FromSpeedMntFb(PGCmpntFuncBlock fb)
        {

            // The node name is read once from resources and is reused as the second argument to
            // SetSpecialAttribute_lidar.
            string strsp = Properties.ResourceStringDefinition.spRng;
            foreach (BGNode bNode in fb.NodeList)
            {
                if (bNode.GraphName == strsp)
                {
                    foreach (LinkInfo linkInfo in bNode.NodeLinksInfo)
                    {
                        // The direct cast throws InvalidCastException if a linked node's owner is
                        // not a PGCmpntBase, unlike the as-casts used elsewhere.
                        PGCmpntBase cmpnt = (PGCmpntBase)(linkInfo.m_NodeConnected.GraphOwner);
                        // This method tests TemplateName, whereas the nType 1 path of the method
                        // above tests GraphName with the same helper.
                        if (PGCommonDef.IsDZSRadarSeriesFb(cmpnt.TemplateName))
                        {
                            // Integer division by four: 10 entries in line give 2, and 8 entries
                            // also give 2. m_attributes must be SpeedMonitorAttributes, or the
                            // as-cast yields null before Count is read.
                            int nDfcZoneSwchCfgNum = (fb.m_attributes as SpeedMonitorAttributes).line.Count / 4;
                            (cmpnt as PGCmpntFuncBlock as PGCmpntFBNodesUnfixed).SetSpecialAttribute_lidar(nDfcZoneSwchCfgNum, strsp);
                        }
                    }
                }
            }
            return false;
        }
        #endregion
        #region
        public void UpdateSelfFBOrderId(string sTemplateName, int nOrderIdInAllFB, int nOrderIdInSameFB)
        {
            // Forwards to the function-block layer, passing true for both of its trailing flags.
            m_FunctionBlockLayer.UpdateSelfFBOrderId(sTemplateName, nOrderIdInAllFB, nOrderIdInSameFB, true, true);
        }
        #endregion 
        //get first output node by name
        public PGCmpntOutput GetFirstOutputByName(string sName)
        {
            // The lookup and its not-found result are handled entirely by m_OutputLayer.
            return m_OutputLayer.GetFirstOutputByName(sName);
        }
        #region
        //get first input node by name, the given graph item excluded
        public PGCmpntInput GetFirstInputByName(string sName, long lGraphItemExcluded)
        {
            // The excluded graph id is handed through unchanged; the layer does the matching.
            return m_InputLayer.GetFirstInputByName(sName, lGraphItemExcluded);
        }
        //get all downstream jump info list of one source jump.
        public List<JumpGraphBaseInfo> GetAllDstGraphInfoListFromOneSrcJmp(PGCmpntOutputJumpFrom srcJmp)
        {

            // The key pairs the source jump's own graph id with this graphic's id m_nID, so a
            // source jump is found only as belonging to this graphic.
            JumpGraphBaseInfo infoSrc = new JumpGraphBaseInfo(srcJmp.GraphID, m_nID);
            List<JumpGraphBaseInfo> lstDstInfoList = null;
            // TryGetValue leaves the list null when the source has no entry, so callers get null
            // rather than an empty list. Lookup with a freshly built key relies on
            // JumpGraphBaseInfo comparing by its two ids.
            s_lgcUnitJmpSrcToDstListDictArray[m_nLogicUnitID].TryGetValue(infoSrc, out lstDstInfoList);
            return lstDstInfoList;
        }
        #endregion


        # region
        // override from base

        public override AbstractTemplate GetTemplateByName(string sTemplateName, string sUnitName, int nStatus)
        {
            if (m_GraphicView == null)
            {
                return null;
            }

            // The view is assumed to be a `DalvaZa`. Without a view there is no template source,
            // so the result is null.
            return (m_GraphicView as DalvaZa).GetTemplateByName(sTemplateName, sUnitName, nStatus);
        }
        #endregion
        #region
        //check the program if correct.
        public bool IsProgramCorrect()
        {
            //check functionblock
            foreach (BGGraph graph in m_FunctionBlockLayer.GraphList)
            {
                // Every graph in the function-block layer is cast to PGCmpntFuncBlock. A block
                // fails if it is in error, disabled, or has unused nodes, and the first failure
                // ends the check with false.
                PGCmpntFuncBlock functionblock = graph as PGCmpntFuncBlock;
                if (functionblock.IsCmpntError == true
                    || functionblock.IsCmpntEnable == false
                    || functionblock.HaveNodesNotInUse() == true)
                    return false;
            }

            //check input
            foreach (BGGraph graph in m_InputLayer.GraphList)
            {
                // Inputs are checked only for being enabled; their error flag is not consulted.
                PGCmpntBase input = graph as PGCmpntBase;
                if (input.IsCmpntEnable == false)
                    return false;
            }

            //check output
            foreach (BGGraph graph in m_OutputLayer.GraphList)
            {
                PGCmpntBase output = graph as PGCmpntBase;
                if (output.IsCmpntEnable == false)
                    return false;
                // Among outputs, only source jumps (PGCmpntOutputJumpFrom) are also rejected for
                // an error flag.
                if (output is PGCmpntOutputJumpFrom && output.IsCmpntError == true)
                    return false;
            }

            // GetProgramErrorString reports the same conditions except unused nodes, so a program
            // can fail here while that method returns an empty string.
            return true;
        }
        #endregion
        #region
        //get every error string to check correct.
        public string GetProgramErrorString()
        {
            // Records are built by concatenation in a fixed key order. Each record ends with "},"
            // and the trailing comma is removed at the end.
            String sProgramErrorString = "[";
            //check functionblock
            foreach (BGGraph graph in m_FunctionBlockLayer.GraphList)
            {
                PGCmpntFuncBlock functionblock = graph as PGCmpntFuncBlock;
                // Error and disabled are tested separately, so a block that is both produces two
                // records.
                if (functionblock.IsCmpntError == true)
                {
                    sProgramErrorString += "{\"errorType\":0,";
                    sProgramErrorString += "\"graphType\":\""
                        + functionblock.TemplateName
                        + "\",";
                    sProgramErrorString += "\"graphName\":\""
                        + functionblock.GraphName
                        + "\",";
                    // fbId is the block's position among all blocks. Input and output records
                    // write 0 in this field.
                    sProgramErrorString += "\"fbId\":" + functionblock.OrderIdInAllFB.ToString() + ",";
                    sProgramErrorString += "\"pageName\":\"" + functionblock.GraphicBelonged.GraphicName + "\",";
                    sProgramErrorString += "\"logicUnitId\":"
                        + functionblock.GraphicBelonged.LogicUnitID.ToString()
                        + ",";
                    sProgramErrorString +=
                        "\"errorInfo\":\"" + Properties.ResourceStringDefinition.lgcPrgmFbErr + "\"},";
                }

                // A disabled block gets the non-activated message instead of the error message
                // used above.
                if (functionblock.IsCmpntEnable == false)
                {
                    sProgramErrorString += "{\"errorType\":0,";
                    sProgramErrorString += "\"graphType\":\""
                        + functionblock.TemplateName
                        + "\",";
                    sProgramErrorString += "\"graphName\":\""
                        + functionblock.GraphName
                        + "\",";
                    sProgramErrorString += "\"fbId\":" + functionblock.OrderIdInAllFB.ToString() + ",";
                    sProgramErrorString += "\"pageName\":\"" + functionblock.GraphicBelonged.GraphicName + "\",";
                    sProgramErrorString += "\"logicUnitId\":"
                        + functionblock.GraphicBelonged.LogicUnitID.ToString()
                        + ",";
                    sProgramErrorString +=
                        "\"errorInfo\":\""
                        + Properties.ResourceStringDefinition.lgcPrgmFbNonactivated
                        + "\"},";
                }
            }

            //check input
            foreach (BGGraph graph in m_InputLayer.GraphList)
            {
                PGCmpntBase input = graph as PGCmpntBase;
                if (input.IsCmpntEnable == false)
                {
                    sProgramErrorString += "{\"errorType\":0,";
                    sProgramErrorString += "\"graphType\":\""
                        + input.TemplateName
                        + "\",";
                    // Inputs and outputs report CustomGraphName, where function blocks report
                    // GraphName.
                    sProgramErrorString += "\"graphName\":\""
                        + input.CustomGraphName
                        + "\",";
                    sProgramErrorString += "\"fbId\":" + 0.ToString() + ",";
                    sProgramErrorString += "\"pageName\":\"" + input.GraphicBelonged.GraphicName + "\",";
                    sProgramErrorString += "\"logicUnitId\":"
                        + input.GraphicBelonged.LogicUnitID.ToString()
                        + ",";
                    // A disabled input is reported with the element-does-not-exist message.
                    sProgramErrorString +=
                        "\"errorInfo\":\""
                        + Properties.ResourceStringDefinition.lgcPrgmInErrEleNoExists
                        + "\"},";
                }
            }

            //check output
            foreach (BGGraph graph in m_OutputLayer.GraphList)
            {
                PGCmpntBase output = graph as PGCmpntBase;
                if (output.IsCmpntEnable == false)
                {
                    sProgramErrorString += "{\"errorType\":0,";
                    sProgramErrorString += "\"graphType\":\""
                        + output.TemplateName
                        + "\",";
                    sProgramErrorString += "\"graphName\":\""
                        + output.CustomGraphName
                        + "\",";
                    sProgramErrorString += "\"fbId\":" + 0.ToString() + ",";
                    sProgramErrorString += "\"pageName\":\"" + output.GraphicBelonged.GraphicName + "\",";
                    sProgramErrorString += "\"LogicUnitId\":"
                        + output.GraphicBelonged.LogicUnitID.ToString()
                        + ",";
                    // A disabled output is reported with the output element-does-not-exist
                    // message.
                    sProgramErrorString +=
                        "\"errorInfo\":\""
                        + Properties.ResourceStringDefinition.lgcPrgmOutErrEleNoExists
                        + "\"},";
                }
                // Only source jumps in error get this record, matching the output check in
                // IsProgramCorrect.
                if (output is PGCmpntOutputJumpFrom && output.IsCmpntError == true)
                {
                    sProgramErrorString += "{\"errorType\":0,";
                    sProgramErrorString += "\"graphType\":\""
                        + output.TemplateName
                        + "\",";
                    sProgramErrorString += "\"graphName\":\""
                        + output.CustomGraphName
                        + "\",";
                    sProgramErrorString += "\"fbId\":" + 0.ToString() + ",";
                    sProgramErrorString += "\"pageName\":\"" + output.GraphicBelonged.GraphicName + "\",";
                    sProgramErrorString += "\"LogicUnitId\":"
                        + output.GraphicBelonged.LogicUnitID.ToString()
                        + ",";
                    sProgramErrorString +=
                        "\"errorInfo\":\""
                        + Properties.ResourceStringDefinition.lgcPrgmSrcJmpErr
                        + "\"},";
                }
            }

            // With no records, the result is an empty string rather than "[]", so callers can test
            // for emptiness.
            if (sProgramErrorString == "[")
                return "";

            // Drops the final comma. Example: "[{...},{...}," becomes "[{...},{...}]".
            sProgramErrorString = sProgramErrorString.Substring(0, sProgramErrorString.Length - 1);
            sProgramErrorString += "]";

            return sProgramErrorString;
        }
        #endregion
        #region
        //get fb order number by its execution id, and return function block's order number and template name.
        public Tuple<int, string> GetFbOrderNumByExecutionId(int nExecutionId)
        {
            // Linear scan in layer order; the first block whose ExcutionOrder equals the id wins.
            foreach (BGGraph graph in m_FunctionBlockLayer.GraphList)
            {
                PGCmpntFuncBlock functionBlock = graph as PGCmpntFuncBlock;
                if (functionBlock.ExcutionOrder == nExecutionId)
                    return new Tuple<int, string>(functionBlock.OrderIdInAllFB, functionBlock.TemplateName);
            }
            // (-1, "") signals that no block has that execution id.
            return new Tuple<int, string>(-1, "");
        }
        #endregion


        #region 
        //io node's name was same with singal's name in program.
        //the funtion is implement message system inner, to change sOldName to sNewName,so all names equals to sOldName will be changed to sNewName first.

        public void ChangeGraphNameFromInputLayer(string sOldName, string sNewName)
        {
            // Every non-jump input whose GraphName equals sOldName is renamed, so duplicates all
            // change together.
            foreach (BGGraph graph in m_InputLayer.GraphList)
            {
                //input jump to not change name
                if (graph is PGCmpntInputJumpTo)
                    continue;

                if (graph.GraphName == sOldName)
                    (graph as PGCmpntBase).ChangeGraphName(sNewName);
            }
        }

        /// <summary>
        /// Matches on graphname, not on sOldName, and changes only the custom name. GraphName
        /// itself is left as it is.
        /// </summary>
        public void ReNameCustomNameFromInputLayer(string sOldName, string sNewName,string graphname)
        {
            foreach (BGGraph graph in m_InputLayer.GraphList)
            {
                //input jump to not change name
                if (graph is PGCmpntInputJumpTo)
                    continue;

                if (graph.GraphName == graphname)
                    (graph as PGCmpntBase).ChangeCustomName(sNewName);
            }
        }

        /// <summary>
        /// Mirrors the input-layer rename for outputs. Every matching output is renamed, and source
        /// jumps keep their names.
        /// </summary>
        public void ChangeGraphNameFromOutputLayer(string sOldName, string sNewName)
        {
            foreach (BGGraph graph in m_OutputLayer.GraphList)
            {
                //output jump from not change name
                if (graph is PGCmpntOutputJumpFrom)
                    continue;

                if (graph.GraphName == sOldName)
                    (graph as PGCmpntBase).ChangeGraphName(sNewName);
            }
        }

        public void ReNameCustomNameFromOutputLayer(string sOldName, string sNewName, string graphname)
        {
            foreach (BGGraph graph in m_OutputLayer.GraphList)
            {
               
                // Source jumps are skipped here too, so their custom names are never changed by
                // this call.
                if (graph is PGCmpntOutputJumpFrom)
                    continue;

                if (graph.GraphName == graphname)
                    (graph as PGCmpntBase).ChangeCustomName(sNewName);
            }
        }


        // local's name in programe is unique or repeated, we can change the name by TemplateName.
        public bool ChangeIOGraphNameByTemplateName(string sLocalTemplateName, string sOldNameKey, string sNewNameKey)
        {
            // Replaces only the key text between the first '[' and the first ']' of matching IO
            // graph names. bRet reports whether any graph changed.
            bool bRet = false;
            string sOldName, sNewName;
            foreach (BGLayer layer in m_LayerList)
            {
                // Layers are selected by their literal names, so only the input and output element
                // layers are searched.
                if (layer.LayerName != "输入图元层"
                    && layer.LayerName != "输出图元层")
                    continue;

                foreach (BGGraph graph in layer.GraphList)
                {
                    if (graph is PGCmpntInputJumpTo || graph is PGCmpntOutputJumpFrom)
                        continue;
                    // IsSubclassOf is false for a graph whose exact type is PGCmpntBase, so such
                    // graphs are skipped along with unrelated types.
                    if (!graph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
                        continue;

                    PGCmpntBase cmpnt = graph as PGCmpntBase;
                    // Contains means a template name that only includes sLocalTemplateName also
                    // matches.
                    if (!cmpnt.TemplateName.Contains(sLocalTemplateName))
                        continue;

                    if (cmpnt.GraphName == "")
                        continue;

                    // Both brackets must be present; a name missing either one is left alone.
                    int nIConnerIdx = cmpnt.GraphName.IndexOf('[');
                    int nOConnerIdx = cmpnt.GraphName.IndexOf(']');
                    if (nIConnerIdx < 0 || nOConnerIdx < 0)
                        continue;

                    // Example: GraphName "IN[3].A" with old key "3" and new key "7" gives a first
                    // section "IN[" and a second section "].A". The rebuilt old name "IN[3].A"
                    // matches, so the graph becomes "IN[7].A".
                    string sFrtSect = cmpnt.GraphName.Substring(0, nIConnerIdx + 1);
                    string sScndSect = cmpnt.GraphName.Substring(nOConnerIdx);
                    sNewName = sFrtSect + sNewNameKey + sScndSect;
                    sOldName = sFrtSect + sOldNameKey + sScndSect;

                    // Renaming happens only when the whole current name equals the rebuilt old
                    // name, so graphs whose key differs stay untouched.
                    if (cmpnt.GraphName == sOldName)
                    {
                        cmpnt.ChangeGraphName(sNewName);
                        bRet = true;
                    }
                }
            }
            return bRet;
        }
        // english diag mode change graph's name.
        public bool ChangeIOGraphNameByTemplateNameENDiag(string sLocalTemplateName, string sOldNameKey, string sNewNameKey)
        {
            bool bRet = false;
            string sOldName, sNewName;
            foreach (BGLayer layer in m_LayerList)
            {
                if (layer.LayerName != "输入图元层"
                    && layer.LayerName != "输出图元层")
                    continue;

                foreach (BGGraph graph in layer.GraphList)
                {
                    if (graph is PGCmpntInputJumpTo || graph is PGCmpntOutputJumpFrom)
                        continue;
                    if (!graph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
                        continue;

                    PGCmpntBase cmpnt = graph as PGCmpntBase;
                    if (!cmpnt.TemplateName.Contains(sLocalTemplateName))
                        continue;

                    if (!cmpnt.GraphName.Contains(BGCommonDef.s_en0000ReplacementName))
                        continue;

                    if (cmpnt.GraphName == "")
                        continue;

                    int nIConnerIdx = cmpnt.GraphName.IndexOf('[');
                    int nOConnerIdx = cmpnt.GraphName.IndexOf(']');
                    if (nIConnerIdx < 0 || nOConnerIdx < 0)
                        continue;

                    // Sections are split the same way as in the non-diagnostic variant, so the
                    // earlier "IN[3].A" example holds here too.
                    string sFrtSect = cmpnt.GraphName.Substring(0, nIConnerIdx + 1);
                    string sScndSect = cmpnt.GraphName.Substring(nOConnerIdx);
                    sNewName = sFrtSect + sNewNameKey + sScndSect;
                    sOldName = sFrtSect + sOldNameKey + sScndSect;

                    if (cmpnt.GraphName == sOldName)
                    {
                        cmpnt.ChangeGraphName(sNewName);
                        bRet = true;
                    }
                }
            }
            return bRet;
        }
        //change endiagmode custom name.
        public bool ChangeENDiagCustomName(bool bOfOutputLayer, string sTemplateName, string graphName,
            string sOldCustomName, string sNewCustomName)
        {
            // bOfOutputLayer selects exactly one of the two IO layers: the output layer when true,
            // the input layer when false.
            bool bRet = false;
            foreach (BGLayer layer in m_LayerList)
            {
                if (bOfOutputLayer &&
                    layer.LayerName != "输出图元层")
                    continue;
                if (!bOfOutputLayer &&
                    layer.LayerName != "输入图元层")
                    continue;

                foreach (BGGraph graph in layer.GraphList)
                {
                    if (graph is PGCmpntInputJumpTo || graph is PGCmpntOutputJumpFrom)
                        continue;
                    if (!graph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
                        continue;

                    PGCmpntBase cmpnt = graph as PGCmpntBase;
                    // Template name, graph name and current custom name must all match exactly.
                    // Every graph that matches gets the new custom name.
                    if (cmpnt.TemplateName != sTemplateName)
                        continue;

                    if (cmpnt.GraphName != graphName)
                        continue;

                    if (cmpnt.CustomGraphName != sOldCustomName)
                        continue;

                    cmpnt.ChangeCustomName(sNewCustomName);
                    bRet = true;
                }
            }
            return bRet;
        }

        //change endiagmode custom name.
        public bool ChangeENDiagCustomNameOnlyByGraphName(bool bOfOutputLayer, string graphName,string sNewCustomName)
        {
            // Looser variant: only GraphName is compared, so every graph of that name in the
            // chosen layer gets the new custom name, whatever its template or current custom name.
            bool bRet = false;
            foreach (BGLayer layer in m_LayerList)
            {
                if (bOfOutputLayer &&
                    layer.LayerName != "输出图元层")
                    continue;
                if (!bOfOutputLayer &&
                    layer.LayerName != "输入图元层")
                    continue;

                foreach (BGGraph graph in layer.GraphList)
                {
                    if (graph is PGCmpntInputJumpTo || graph is PGCmpntOutputJumpFrom)
                        continue;
                    if (!graph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
                        continue;

                    PGCmpntBase cmpnt = graph as PGCmpntBase;
                    

                    if (cmpnt.GraphName != graphName)
                        continue;               

                    cmpnt.ChangeCustomName(sNewCustomName);
                    bRet = true;
                }
            }
            return bRet;
        }
        #endregion
        public override void ChangeForStatusTransition()
        {
            // Base status handling runs first, so the DalvaZa view, if present, is refreshed after
            // the state has changed.
            base.ChangeForStatusTransition();
            if (m_GraphicView != null)
                (m_GraphicView as DalvaZa).Refresh();
        }
        /// <summary>
        /// Three outcomes: "UNKNOWN" when the id is missing or is not a source jump; "" when the
        /// jump has no nodes or no connected link; otherwise the template name of the component
        /// linked to its first node.
        /// </summary>
        public string GetSrcJmpLinkdFbTmpltName(long lGraphItemId)
        {
            BGGraph bGraph = GetGraphQuick(lGraphItemId);
            if (bGraph == null) return "UNKNOWN";
            if (bGraph is PGCmpntOutputJumpFrom)
            {
                PGCmpntOutputJumpFrom outputJumpHead = bGraph as PGCmpntOutputJumpFrom;
                if (outputJumpHead.NodeList.Count > 0)
                {
                    foreach (var linkInfo in outputJumpHead.NodeList[0].NodeLinksInfo)
                    {
                        // Links with a null connected node are skipped, and the first non-null
                        // link decides the result.
                        if (linkInfo.m_NodeConnected != null)
                            return (linkInfo.m_NodeConnected.GraphOwner as PGCmpntBase).TemplateName;
                    }
                }
                return "";
            }
            return "UNKNOWN";
        }
        /// <summary>
        /// Same lookup and the same three outcomes as GetSrcJmpLinkdFbTmpltName, but for a
        /// destination jump (PGCmpntInputJumpTo).
        /// </summary>
        public string GetDstJmpLinkdFbTmpltName(long lGraphItemId)
        {
            BGGraph bGraph = GetGraphQuick(lGraphItemId);
            if (bGraph == null) return "UNKNOWN";
            if (bGraph is PGCmpntInputJumpTo)
            {
                PGCmpntInputJumpTo InputJumpTail = bGraph as PGCmpntInputJumpTo;
                if (InputJumpTail.NodeList.Count > 0)
                {
                    foreach (var linkInfo in InputJumpTail.NodeList[0].NodeLinksInfo)
                    {
                        if (linkInfo.m_NodeConnected != null)
                            return (linkInfo.m_NodeConnected.GraphOwner as PGCmpntBase).TemplateName;
                    }
                }
                return "";
            }
            return "UNKNOWN";
        }
        /// <summary>
        /// Returns the first node's business type as an int. Returns -1 if the id is missing, is
        /// not a source jump, or the jump has no nodes.
        /// </summary>
        public int GetSrcJmpNodeBusinessType(long lGraphItemId)
        {
            BGGraph bGraph = GetGraphQuick(lGraphItemId);
            if (bGraph == null) return -1;
            if (bGraph is PGCmpntOutputJumpFrom)
            {
                PGCmpntOutputJumpFrom outputJumpHead = bGraph as PGCmpntOutputJumpFrom;
                if (outputJumpHead.NodeList.Count > 0)
                    return (int)outputJumpHead.NodeList[0].NodeBsnssType;
            }
            return -1;
        }
        /// <summary>
        /// Same as GetSrcJmpNodeBusinessType, but reads the first node's data type; -1 has the same
        /// meaning.
        /// </summary>
        public int GetSrcJmpNodeDataType(long lGraphItemId)
        {
            BGGraph bGraph = GetGraphQuick(lGraphItemId);
            if (bGraph == null) return -1;
            if (bGraph is PGCmpntOutputJumpFrom)
            {
                PGCmpntOutputJumpFrom outputJumpHead = bGraph as PGCmpntOutputJumpFrom;
                if (outputJumpHead.NodeList.Count > 0)
                    return (int)outputJumpHead.NodeList[0].NodeDataType;
            }
            return -1;
        }
        

        /// <summary>
        /// if nodes of this input or output are connected, it will return true
        /// </summary>
        /// <param name="lGraphItemId"></param>
        /// <returns></returns>
        public bool IsCmpntBaseHaveLink(long lGraphItemId)
        {
            BGGraph bGraph = GetGraphQuick(lGraphItemId);
            if (bGraph == null) return false;
            // Any linked node on a PGCmpntBase subclass gives true. Graphs of other types always
            // give false.
            if (bGraph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
            {
                foreach (BGNode node in (bGraph as PGCmpntBase).NodeList)
                {
                    if (node.NodeLinksInfo.Count > 0)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// set data type and business type of all nodes of this graph, -1 keeps the current value
        /// </summary>
        /// <param name="lGraphItemId"></param>
        /// <returns>false if the graph is not found</returns>
        public bool ChangeSingleCmpntBaseDynValue(long lGraphItemId, int nNodeDataType, int nNodeBsnssType)
        {
            BGGraph bGraph = GetGraphQuick(lGraphItemId);
            if (bGraph == null) return false;
            // A found graph that is not a PGCmpntBase subclass is left unchanged but still reports
            // true.
            if (bGraph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
            {
                foreach (BGNode node in (bGraph as PGCmpntBase).NodeList)
                {
                    // The int is cast straight to the enum, so any value other than -1 is stored
                    // even if it names no member.
                    if(nNodeDataType != -1)
                        node.NodeDataType = (NodeDataType)nNodeDataType;
                    if(nNodeBsnssType != -1)
                        node.NodeBsnssType = (NodeBusinessType)nNodeBsnssType;
                }
            }
            return true;
        }
        public int GetFbCount()
        {
            // A null layer, a null list and an empty list all give 0.
            if (m_FunctionBlockLayer == null || m_FunctionBlockLayer.GraphList == null || m_FunctionBlockLayer.GraphList.Count <= 0)
                return 0;
            return m_FunctionBlockLayer.GraphList.Count;
        }
        public int GetOneFbCount(string strTemplateName)
        {
            if (m_FunctionBlockLayer == null || m_FunctionBlockLayer.GraphList == null || m_FunctionBlockLayer.GraphList.Count <= 0)
                return 0;
            int nCount = 0;
            foreach (var item in m_FunctionBlockLayer.GraphList)
            {
                // Counts exact TemplateName matches. Each item is taken as a PGCmpntFuncBlock.
                if ((item as PGCmpntFuncBlock).TemplateName == strTemplateName)
                    nCount++;
            }
            return nCount;
        }
        public void ChangeIOGraphSafetyColor(string strGraphName, int nSafetyType)
        {
            // Graphs are matched by exact name across the IO layers.
            List<BGGraph> lstGraphByName = GetGraphListByName_IOLayer(strGraphName);
            if (lstGraphByName != null && lstGraphByName.Count > 0)
            {
                foreach (var graphItem in lstGraphByName)
                {
                    // nSafetyType 0 gives the unsafe line color; any other value restores the
                    // normal line color.
                    if (nSafetyType == 0) graphItem.ClrLine = BGGraph.s_clrLineUnSafe;
                    else graphItem.ClrLine = BGGraph.s_clrLine;
                }
            }
        }
        public void ChangeIOGraphSafetyColor_FuzzyMatching(string strIOGraphName_scndSection,
            string[] arr_IOGraphName_thrdSection, int nSafetyType)
        {
            // Same coloring rule as ChangeIOGraphSafetyColor, applied to graphs found by
            // section-based fuzzy matching instead of by exact name.
            List<BGGraph> lst = GetGraphListByName_IOLayer_FuzzyMatching(strIOGraphName_scndSection,
                arr_IOGraphName_thrdSection);
            if (lst != null && lst.Count > 0)
            {
                foreach (var graphItem in lst)
                {
                    if (nSafetyType == 0) graphItem.ClrLine = BGGraph.s_clrLineUnSafe;
                    else graphItem.ClrLine = BGGraph.s_clrLine;
                }
            }
        }
        public virtual List<BGGraph> GetGraphListByName_IOLayer_FuzzyMatching(string strIOGraphName_scndSection,
            string[] arr_IOGraphName_thrdSection)
        {
            List<BGGraph> lstRet = new List<BGGraph>();
            foreach (BGLayer layer in m_LayerList)
            {
                // Layers are skipped by literal name: the function-block and normal element
                // layers. Every other layer is cast to PGLayer and searched.
                if (layer.LayerName == "功能块图元层"
                    || layer.LayerName == "普通图元层")
                    continue;

                List<BGGraph> lstOneGraphGot = (layer as PGLayer).GetIOGraphListByBackSectionName(strIOGraphName_scndSection,
                    arr_IOGraphName_thrdSection);
                // Results from each layer are appended in layer order.
                if (lstOneGraphGot.Count > 0)
                    lstRet.AddRange(lstOneGraphGot);
            }
            return lstRet;// sure lstRet.count >= 0
        }
        #region 获取源跳转图件 向下游传递 的所有的路径（path）
        public List<string> GetPathsFromDstJmpGraph(long lGraphItemId, List<long> lst_jmpSrcGraphId, out int nLoopsCount)
        {
            // nLoopsCount stays 0 unless the destination jump has its loop flag set; in that case
            // it is the number of recorded loop paths.
            nLoopsCount = 0;
            List<string> allPaths = new List<string>();// TYPE : GRAPHID:NODEID->GRAPHID:NODEID
            BGGraph bGraph = GetGraphQuick(lGraphItemId);
            // A missing id or a graph that is not a destination jump gives an empty list, not
            // null.
            if (bGraph == null || !(bGraph is PGCmpntInputJumpTo))
                return allPaths;
            PGCmpntInputJumpTo InputJumptail = bGraph as PGCmpntInputJumpTo;
            if (InputJumptail.HaveLoopFlag) nLoopsCount = InputJumptail.LoopPathList.Count;
            Stack<int> nodeIDStack = new Stack<int>();       // open a stack
            // The start graph, the stack, the result list and the caller's source-jump id list are
            // handed to GetPaths.
            GetPaths(bGraph, nodeIDStack, ref allPaths, lst_jmpSrcGraphId);
            if (nodeIDStack != null && nodeIDStack.Count > 0)
                nodeIDStack.Clear();
            // The caller's list is cleared once the walk ends, so whatever it held is not visible
            // after return.
            if(lst_jmpSrcGraphId != null && lst_jmpSrcGraphId.Count > 0)
                lst_jmpSrcGraphId.Clear();
            return allPaths;
        }
        #endregion
        public void SetConstant1NodeValue(long lVal)
        {
            foreach (BGLayer layer in m_LayerList)
            {
                if (layer.LayerName != "输入图元层")
                    continue;
                foreach (BGGraph graph in layer.GraphList)
                {
                    PGCmpntBase input = graph as PGCmpntBase;
                    // Only inputs whose template is Constant1 are touched; each gets its first
                    // node's value set to 1.
                    if (input.TemplateName != Properties.ResourceStringDefinition.Constant1)
                        continue;
                    // First() throws InvalidOperationException if such an input has no nodes.
                    input.NodeList.First().NodeValue = 1;
                }
            }
        }
        #region
        // reset all nodes' simulation values, normal layer and background layer excluded.
        public void ResetAllNodesSimValues(long lVal)
        {
            foreach (BGLayer layer in m_LayerList)
            {
                //skip both normal layer and background layer
                if (layer.LayerName == "普通图元层"
                    || layer.LayerName == "背景图元层")
                    continue;

                foreach (BGGraph graph in layer.GraphList)
                {
                    // Every graph in the remaining layers is taken as PGCmpntBase, and lVal is
                    // passed to each component's reset.
                    PGCmpntBase cmpnt = graph as PGCmpntBase;
                    cmpnt.ResetNodesSimValues(lVal);
                }
            }
        }
        // reset all nodes value, normal layer and background layer excluded.
        public void ResetAllNodesValue(long lVal)
        {
            foreach (BGLayer layer in m_LayerList)
            {
                //skip both normal layer and background layer
                if (layer.LayerName == "普通图元层"
                    || layer.LayerName == "背景图元层")
                    continue;

                foreach (BGGraph graph in layer.GraphList)
                {
                    // Same layer filter as ResetAllNodesSimValues, but resets the node values
                    // instead of the simulation values.
                    PGCmpntBase cmpnt = graph as PGCmpntBase;
                    cmpnt.ResetNodesValue(lVal);
                }
            }
        }
        #endregion

        public void ResetFbDynamicStrings()
        {
            foreach (BGLayer layer in m_LayerList)
            {
                // Only the layer named as the function-block element layer is visited.
                // ResetDynamicString is called on each block in it.
                if (layer.LayerName != "功能块图元层")
                    continue;
                foreach (BGGraph graph in layer.GraphList)
                {
                    PGCmpntFuncBlock cmpnt = graph as PGCmpntFuncBlock;
                    cmpnt.ResetDynamicString();
                }
            }
        }
        #region 标志跳转源的错误标志
        //set or clear the error state of a source jump.
        public void ChangeJmpSrcErrorState(long lGraphItemId, int nType, bool bHaveLink)
        {
            // A missing id returns without any change.
            BGGraph bGraph = GetGraphQuick(lGraphItemId);
            if (bGraph == null)
                return;
            PGCmpntOutputJumpFrom hss = bGraph as PGCmpntOutputJumpFrom;

            // A jump that already links to another graph is always cleared of error, whatever
            // bHaveLink says.
            if (hss.IsHaveNodeLinkedToOtherGraph())
            {
                hss.NotErrorItself(this);
                return;
            }

            // Otherwise bHaveLink decides: true marks the jump as an error, false clears it.
            if (bHaveLink)
            {
                hss.ErrorItself(this);
            }
            else
            {
                hss.NotErrorItself(this);
            }
        }
        #endregion
        #region about hart agreement
        //check if the io layers contain a master result graph.
        public bool HaveContainedMstrRlstIO()
        {
            // Scans only the input and output element layers for a graph whose template is
            // masterResult; the first hit returns true.
            foreach (BGLayer layer in m_LayerList)
            {
                if (layer.LayerName != "输入图元层"
                    && layer.LayerName != "输出图元层")
                    continue;
                foreach (BGGraph graph in layer.GraphList)
                {
                    if ((graph as PGCmpntBase).TemplateName == Properties.ResourceStringDefinition.masterResult)
                        return true;
                }
            }
            return false;
        }
#endregion
        #region diag io description
        public void DiagIODescCompatible(int cfgLangTypeInFile)
        {
            // Only logic unit 0 is processed. Other units, and a null input layer, leave
            // everything unchanged.
            if (m_nLogicUnitID == 0)
            {
                if (m_InputLayer == null)
                {
                    return;
                }
                m_InputLayer.DiagInputDescCompatible(cfgLangTypeInFile);
            }
        }
        #endregion
        #region about jump
        #region 联动跳转

        /// <summary>
        /// 判断目标跳转块是否为挂载节点
        /// </summary>
        /// <param name="lSrcJmpGraphDocId">lSrcJmpGraphDocId：源跳转图元所在的Graphic的Id</param>
        /// <param name="lSrcJmpGraphItemId">lSrcJmpGraphItemId：源跳转图元Id</param>
        /// <param name="lDstJmpGraphItemIdExcluding">lDstJmpGraphItemIdExcluding：某个不可被考虑的目标跳转图元Id</param>
        /// <returns></returns>
        public bool IsAnyDstJmpHaveLink(long lSrcJmpGraphDocId, long lSrcJmpGraphItemId, long lDstJmpGraphItemIdExcluding)
        {
            JumpGraphBaseInfo infoSrc = new JumpGraphBaseInfo(lSrcJmpGraphItemId, lSrcJmpGraphDocId);
            List<JumpGraphBaseInfo> lstDstInfoList = null;
            // A source with no map entry is treated as having no linked destination.
            if (!s_lgcUnitJmpSrcToDstListDictArray[m_nLogicUnitID].TryGetValue(infoSrc, out lstDstInfoList))
                return false;

            foreach (JumpGraphBaseInfo infoDstItem in lstDstInfoList)
            {
                // -1 means no destination is excluded; any other id skips that one destination
                // jump.
                if (lDstJmpGraphItemIdExcluding != -1 && infoDstItem._jmpGraphId == lDstJmpGraphItemIdExcluding)
                    continue;
                // Destinations on this graphic are checked directly through IsCmpntBaseHaveLink.
                if (infoDstItem._lGraphicId == m_nID)
                {
                    if (IsCmpntBaseHaveLink(infoDstItem._jmpGraphId))
                        return true;
                }
                else
                {
                    // Destinations on other graphics are queried through the view with an argument
                    // of the form "logicUnitId#graphicId#jumpId". Example: unit 1, graphic 5 and
                    // jump 42 give "1#5#42".
                    string strdstEventArgInfo = m_nLogicUnitID + "#" + infoDstItem._lGraphicId + "#" + infoDstItem._jmpGraphId;
                    GetPropertiesEventArgs e = new GetPropertiesEventArgs("IsDstJmpHaveLink", strdstEventArgInfo, "");
                    (m_GraphicView as DalvaZa).EventHandlers(EventType.GetProperties, e);
                    // The reply is parsed as an int and then as a bool, so "0" means no link and
                    // any other integer means linked. A non-numeric reply makes Convert.ToInt32
                    // throw FormatException.
                    if (Convert.ToBoolean(Convert.ToInt32(e.m_strValue)))
                        return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 把目标跳转块的场强配置为与源跳转块一致
        /// </summary>
        /// <param name="lSrcJmpGraphDocId">lSrcJmpGraphDocId：源跳转图元所在的Graphic的Id</param>
        /// <param name="lSrcJmpGraphItemId">lSrcJmpGraphItemId：源跳转图元Id</param>
        /// <param name="lDstJmpGraphItemIdExcluding">lDstJmpGraphItemIdExcluding：某个不可被考虑的目标跳转图元Id</param>
        /// <returns></returns>
        public bool ChangeDstJmpDynValueWithSameSrc(long lSrcJmpGraphDocId, long lSrcJmpGraphItemId,
            long lDstJmpGraphItemIdExcluding, int nNodeDataType, int nNodeBsnssType)
        {
            JumpGraphBaseInfo infoSrc = new JumpGraphBaseInfo(lSrcJmpGraphItemId, lSrcJmpGraphDocId);
            List<JumpGraphBaseInfo> lstDstInfoList = null;
            // Returns false only when the source has no entry. Otherwise it visits every
            // destination and returns true.
            if (!s_lgcUnitJmpSrcToDstListDictArray[m_nLogicUnitID].TryGetValue(infoSrc, out lstDstInfoList))
                return false;

            foreach (JumpGraphBaseInfo infoDstItem in lstDstInfoList)
            {
                if (lDstJmpGraphItemIdExcluding != -1 && infoDstItem._jmpGraphId == lDstJmpGraphItemIdExcluding)
                    continue;
                // Local destinations are changed in place, with -1 keeping a type as
                // ChangeSingleCmpntBaseDynValue defines.
                if (infoDstItem._lGraphicId == m_nID)
                    ChangeSingleCmpntBaseDynValue(infoDstItem._jmpGraphId, nNodeDataType, nNodeBsnssType);
                else
                {
                    // Remote destinations get a five-field argument
                    // "unit#graphic#jump#dataType#businessType". Example: "1#5#42#2#-1".
                    string strSetArg = m_nLogicUnitID + "#" + infoDstItem._lGraphicId + "#" + infoDstItem._jmpGraphId
                        + "#" + nNodeDataType + "#" + nNodeBsnssType;
                    SetPropertiesEventArgs e = new SetPropertiesEventArgs("SetSingleCmpntBaseDynValue", strSetArg, "");
                    (m_GraphicView as DalvaZa).EventHandlers(EventType.SetProperties, e);
                }
            }
            return true;
        }
        #endregion

        #endregion
    }//end of class LogicGraphic
}//end of namespace DalvaZa
