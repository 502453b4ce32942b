/*
 * Answers and carries out string-keyed requests from the logic-graph editor pages, passing them to
 * the main form's manager object m_dalvaZaMngr, the hardware panel and the navigation trees. Each
 * request arrives as an event: m_strProperty names the operation, and m_strPara packs the
 * arguments as text split on '#' or '?' into a fixed number of fields. The get handler parses the
 * fields, runs the lookup and writes the answer into e.m_strValue, often as "1" or "0". The set
 * handler parses the same way and applies changes to the manager, the editor views, the zoom box
 * and the diagnose or exchange trees, and some branches write counts back into e.m_strValue. A
 * split-based request with the wrong field count returns without touching e.m_strValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DORROVAN;
using PrideTro;
using StateShowGP;
using DalvaZa;
using UIControls;

using Newtonsoft.Json;

namespace GarroLix
{
    public partial class FrmMain : Form
    {
        #region 事件处理
        /// <summary>
        /// Handles query requests by matching e.m_strProperty exactly and answering through
        /// e.m_strValue. A property name that matches no branch leaves e.m_strValue unchanged.
        /// Numeric fields are parsed with Convert and Int64.Parse, which throw on non-numeric text,
        /// and nothing in this handler catches that exception.
        /// </summary>
        private void dalvaZa_page_GetPropertiesEvent(object sender, GetPropertiesEventArgs e)
        {
            // A request with no sender is dropped before any property is read, so e.m_strValue
            // stays as it was.
            if (sender == null)
                return;

            //gui属性参数属性形式'A#B'：
            //1  如果是逻辑图编辑器发来的属性获取属性参数格式为：[LgcUnitType,DocID,ItemID]
            if (e.m_strProperty == "GetCustomNameByID")
            {
                // A count of 3 keeps any later '#' inside the last field, so "1#42#7#x" gives "1",
                // "42" and "7#x". Field 0 is the LogicUnitType value, field 1 is the document id
                // used to find the logic graphic, and field 2 is the id of the graph inside it.
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                // With fewer than three fields, for example "1#42", the query ends and no answer
                // is written.
                if (strArrayParas.Length != 3)
                    return;

                //0   LogicUnitType的枚举值
                LogicGraphic graphic = m_dalvaZaMngr.GetLogicGraphicByID((LogicUnitType)Convert.ToInt32(strArrayParas[0]), Int64.Parse(strArrayParas[1]));
                // If no logic graphic exists for that unit type and document id, no name is
                // returned.
                if (graphic == null)
                    return;

                //2  要查询状态图形的ID
                Int64 lTargetID = Convert.ToInt64(strArrayParas[2]);
                // The graph is fetched by id from the logic graphic found above, and its custom
                // name becomes the answer.
                BGGraph tempGraph = graphic.GetGraphQuick(lTargetID);
                e.m_strValue = tempGraph.CustomGraphName;
            }
            else if (e.m_strProperty == "GetLidarDZConfigWay")
            {
                // A count of 1 never breaks the string, so the whole parameter is kept as one name
                // and the length check passes for any non-null parameter.
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 1);
                if (strArrayParas.Length != 1)
                    return;
                string graphGuideName = "";
                int hwcID = 0;
                string[] strCompositionalElemNames = null;
                // The manager splits the IO graph name into a guide name, a hardware id and a list
                // of element names, all returned through out parameters.
                m_dalvaZaMngr.SplitNameOfIOGraphFromHdwr(strArrayParas[0], out graphGuideName, out hwcID, out strCompositionalElemNames);
                // Only the first element name is used. With an empty element list, no value is
                // written.
                if (strCompositionalElemNames.Length != 0)
                {
                    // The attributes are read from the hardware panel's hardware graphic, keyed by
                    // guide name, hardware id and first element name. Their Four_IOs_configure
                    // value is returned as text.
                    HardwareAttributes itemAttributes_hw = pnlhc_hwc_center.GetHardWareGraphic().GetElementAttributes(graphGuideName, hwcID, strCompositionalElemNames[0]);
                    e.m_strValue = (itemAttributes_hw as KLMsAttributes).Four_IOs_configure.ToString();
                }
            }
            else if (e.m_strProperty == "CheckJumpGraphNameExists")
            {
                //参数格式：是输出还是输入类型【int】?自己的文件名【long】?自己的名字【string】
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 3);
                if (strArrayParas.Length != 3)
                    return;
                // Field 0 is the jump kind and must be 0 or 1, field 1 is the page document id,
                // and field 2 is the jump name. This request splits on '?' rather than '#'.
                int iTypeOfJmp = Convert.ToInt32(strArrayParas[0]);
                Int64 thisDocId = Int64.Parse(strArrayParas[1]);
                string thisJmpName = strArrayParas[2];


                //1存在 0不存在
                if (thisDocId < 0 || thisJmpName == string.Empty || (iTypeOfJmp != 0 && iTypeOfJmp != 1))
                {
                    ErrorLog.Log("dalvaZa_page_ChckJmpAddrEvent：跳转地址查询信息不详。" +
                        "docid：" + thisDocId.ToString() + "。jmpname：" + thisJmpName + "。");
                    e.m_strValue = "0";
                    return;
                }

                // The manager decides whether a source jump of this kind and name already exists
                // for the document. The answer is "1" or "0".
                if (m_dalvaZaMngr.IsSrcJmpAddrNameExist(iTypeOfJmp, thisDocId, thisJmpName))
                    e.m_strValue = "1";
                else
                    e.m_strValue = "0";
            }
            else if (e.m_strProperty == "CheckIfOutputUsed")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;
                // The fields are unit type value, item id and output id. The output id stays a
                // string and, being the last field, may contain '#'.
                int _LgcUnitTypeVal = Convert.ToInt32(strArrayParas[0]);
                long _ItemId = Int64.Parse(strArrayParas[1]);
                string _OupputId = strArrayParas[2];

                // The answer is "1" when the manager reports the output as used, otherwise "0".
                if (m_dalvaZaMngr.IsOutputInUsed(_LgcUnitTypeVal, _ItemId, _OupputId))
                    e.m_strValue = "1";
                else
                    e.m_strValue = "0";
            }
            else if (e.m_strProperty == "CheckIfInputUsed")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;
                // Same layout as the output check: unit type value, item id and input id, answered
                // with "1" or "0".
                int _LgcUnitTypeVal = Convert.ToInt32(strArrayParas[0]);
                long _ItemId = Int64.Parse(strArrayParas[1]);
                string _InputId = strArrayParas[2];

                if (m_dalvaZaMngr.IsInputInUsed(_LgcUnitTypeVal, _ItemId, _InputId))
                    e.m_strValue = "1";
                else
                    e.m_strValue = "0";
            }
            else if (e.m_strProperty == "GetSrcJmpNodeBusinessType")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;

                // The fields are unit type value, source jump document id and graph id. The
                // manager's integer business type is returned as decimal text.
                int businessType = m_dalvaZaMngr.GetSrcJumpNodeBusinessType(Convert.ToInt32(strArrayParas[0]),
                    Int64.Parse(strArrayParas[1]), Convert.ToInt64(strArrayParas[2]));
                e.m_strValue = businessType.ToString();
            }
            else if (e.m_strProperty == "GetSrcJmpNodeDataType")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;

                // Uses the same three fields as the business-type query and returns the data type
                // as decimal text.
                int dataType = m_dalvaZaMngr.GetSrcJumpNodeDataType(Convert.ToInt32(strArrayParas[0]), Int64.Parse(strArrayParas[1]), Convert.ToInt64(strArrayParas[2]));
                e.m_strValue = dataType.ToString();
            }
            else if (e.m_strProperty == "IsSrcJmpHaveLink")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;

                int _LgcUnitVal = Convert.ToInt32(strArrayParas[0]);
                Int64 _SrcJmpDocId = Int64.Parse(strArrayParas[1]);
                Int64 _SrcJmpGraphId = Int64.Parse(strArrayParas[2]);

                // Reports as "1" or "0" whether the source jump given by unit type, document id
                // and graph id has a link.
                if (m_dalvaZaMngr.IsSrcJmpHaveLink(_LgcUnitVal, _SrcJmpDocId, _SrcJmpGraphId))
                    e.m_strValue = "1";
                else
                    e.m_strValue = "0";
            }
            else if (e.m_strProperty == "IsDstJmpHaveLink")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;

                int _LgcUnitVal = Convert.ToInt32(strArrayParas[0]);
                Int64 _DstJmpDocId = Int64.Parse(strArrayParas[1]);
                Int64 _DstJmpGraphId = Int64.Parse(strArrayParas[2]);

                // Same check as the source-jump branch, but for a destination jump.
                if (m_dalvaZaMngr.IsDstJmpHaveLink(_LgcUnitVal, _DstJmpDocId, _DstJmpGraphId))
                    e.m_strValue = "1";
                else
                    e.m_strValue = "0";
            }
            else if (e.m_strProperty == "GetSrcJmpLinkedFbTmpltName")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;

                // The template name from the manager is passed back unchanged.
                e.m_strValue = m_dalvaZaMngr.GetSrcJmpLinkedFbTmpltName(Convert.ToInt32(strArrayParas[0]),
                    Int64.Parse(strArrayParas[1]), Convert.ToInt64(strArrayParas[2]));
            }
            else if (e.m_strProperty == "GetDstJmpLinkedFbTemplateName")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;

                int _LgcUnitVal = Convert.ToInt32(strArrayParas[0]);
                Int64 _SrcJmpDocId = Int64.Parse(strArrayParas[1]);
                Int64 _SrcJmpGraphId = Int64.Parse(strArrayParas[2]);

                // The local names say source jump, but the three values go to the destination-jump
                // lookup exactly as given.
                e.m_strValue = m_dalvaZaMngr.GetDstJmpLinkedFbTemplateName(_LgcUnitVal, _SrcJmpDocId, _SrcJmpGraphId);
            }
            else if (e.m_strProperty == "GetLgcUnitFbTotalCount")
            {
                // An empty parameter gets no answer. Otherwise the whole parameter is one integer;
                // for example, "2" asks for the total count for unit type 2.
                if (e.m_strPara == "")
                    return;

                int iTypeOfSrcJmp = Convert.ToInt32(e.m_strPara);
                e.m_strValue = m_dalvaZaMngr.GetLgcUnitFbTotalCount(iTypeOfSrcJmp).ToString();
            }
            else if (e.m_strProperty == "GetLgcUnitOneFbTotalCount")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;

                int iLogicType = Convert.ToInt32(strArrayParas[0]);
                string fbTypeGuideName = strArrayParas[1];
                // Field 2 is an integer flag: "0" gives false and any other integer, such as "1",
                // gives true.
                bool bExcludeFbNotInGraph = Convert.ToBoolean(Convert.ToInt32(strArrayParas[2]));
                e.m_strValue = m_dalvaZaMngr.GetLgcUnitOneFbTotalCount(iLogicType, fbTypeGuideName, bExcludeFbNotInGraph).ToString();
            }
            else if (e.m_strProperty == "GetPathList")
            {
                // Four fields: unit type, source jump document id, graph id, and a '-'-separated
                // list of document ids for pages already passed through.
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 4);
                if (strArrayParas.Length != 4)
                    return;

                int _LgcUnitVal = Convert.ToInt32(strArrayParas[0]);
                Int64 _SrcJmpDocId = Int64.Parse(strArrayParas[1]);
                Int64 _SrcJmpGraphId = Int64.Parse(strArrayParas[2]);

                // For example, field 3 "12-40-7" becomes the list 12, 40, 7 in that order.
                string[] lstStrDocIds = strArrayParas[3].Split(new char[] { '-' });
                List<Int64> lstPagesIdsPassThu = new List<Int64>();
                foreach (string s in lstStrDocIds)
                {
                    lstPagesIdsPassThu.Add(Int64.Parse(s));
                }
                // The manager returns the path list already formatted as one string.
                e.m_strValue = m_dalvaZaMngr.GetPathList(_LgcUnitVal, _SrcJmpDocId, _SrcJmpGraphId, lstPagesIdsPassThu);
            }
            else if (e.m_strProperty == "CheckIfRDOutputUsed")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;

                int _LgcUnitTypeVal = Convert.ToInt32(strArrayParas[0]);
                long _ItemId = Int64.Parse(strArrayParas[1]);
                string _OupputId = strArrayParas[2];

                if (m_dalvaZaMngr.IsRDOutputInUsed(_LgcUnitTypeVal, _ItemId, _OupputId))
                    e.m_strValue = "1";
                else
                    e.m_strValue = "0";
            }
            else if (e.m_strProperty == "EncInputIsExistInShareEPU")
            {
                //当前unit类型?共享Epu总序号?要判断的输入id
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 4);
                // Four fields are required, but only fields 0, 1 and 2 are read: current unit
                // value, total shared index and input id.
                if (strArrayParas.Length != 4)
                    return;

                int encCurrentLgcUnitValue = Convert.ToInt32(strArrayParas[0]);
                //EncShareEPUIndex属的具体EPU类型值
                int realEpuTypeOfEncInShareEpuIdx = GetMdlIdxInSameTypeMdlsByTotalIdx(Convert.ToInt32(strArrayParas[1])) + 2;
                // If the shared index's type equals the current unit, the input is looked up under
                // unit value 1; otherwise it is looked up under the shared index's type. Example:
                // with current unit 3, a helper result of 1 gives 3, which is equal, so value 1 is
                // used; a helper result of 0 gives 2, so value 2 is used.
                int encShareEPULgcUnitValue = -1;

                //1、如果EncShareEPUIndex和当前逻辑类型相同，则查询为发送给MPU（1）
                //2、如果不同，则查询为接收来自MPU
                if (encCurrentLgcUnitValue == realEpuTypeOfEncInShareEpuIdx)
                    encShareEPULgcUnitValue = 1;
                else
                    encShareEPULgcUnitValue = realEpuTypeOfEncInShareEpuIdx;

                // Item id -1 is passed instead of a real item, and field 2 is the input id being
                // checked.
                if (m_dalvaZaMngr.IsInputInUsed(encShareEPULgcUnitValue, -1, strArrayParas[2]))
                    e.m_strValue = "1";
                else
                    e.m_strValue = "0";
            }
            else if (e.m_strProperty == "GetJmpToJmpLocalLoopPath")
            {
                // Seven fields: 0 unit type, 1 source jump document id, 2 graph id, 3 and 5 passed
                // straight to the manager, 4 a flag where only "1" means true, and 6 a
                // '$'-separated list of document ids for pages passed through.
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 7);
                if (strArrayParas.Length != 7)
                    return;

                int _LgcUnitVal = Convert.ToInt32(strArrayParas[0]);
                Int64 _SrcJmpDocId = Int64.Parse(strArrayParas[1]);
                Int64 _SrcJmpGraphId = Int64.Parse(strArrayParas[2]);
                // Passed by reference, so the manager may change it during the search.
                bool bFillPathResult = false;
                if (strArrayParas[4] == "1")
                    bFillPathResult = true;
                else
                    bFillPathResult = false;

                // Both lists are filled by the manager: one with loop paths, the other with the
                // names of pages on those paths.
                List<string> lstLoopPath = new List<string>();
                List<string> lstPageNames = new List<string>();
                // Document ids are pushed in the order given, so the last listed id ends up on top
                // of the stack.
                Stack<string> stkDocId = new Stack<string>();

                //经过page的顺序，出去的时候push，进来的时候pop
                foreach (string s in strArrayParas[6].Split(new char[] { '$' }))
                {
                    stkDocId.Push(s);
                }

                //此回环路径查询出来的路径是存在重复的，重复的路径中：是经过定义页多次的，保留最接近定义页的多次路径
                m_dalvaZaMngr.GetJmpToJmpLocalLoopPath(_LgcUnitVal, _SrcJmpDocId, _SrcJmpGraphId,
                    strArrayParas[3], ref bFillPathResult, strArrayParas[5],
                    lstLoopPath, stkDocId, lstPageNames);

                // Loop paths are joined with '$' and the trailing '$' is cut off: paths "a" and
                // "b" give "a$b$", which becomes "a$b".
                string result = "";
                foreach (string str in lstLoopPath)
                {
                    result += str + "$";
                }
                // The text is appended to e.m_strValue rather than assigned, and an empty path
                // list appends nothing.
                if (result != string.Empty && result.Last<char>() == '$')
                {
                    e.m_strValue += result.Remove(result.Length - 1);
                }

                result = "";

                //有多次路径的话，通过pagenames索引可以知道第几次经过了这个page
                string[] tempArray = stkDocId.ToArray();
                for (int i = tempArray.Length - 1; i >= 0; i--)
                {
                    result += tempArray[i] + "$";
                }
                // This second segment is added after a '#' only when the stack still holds
                // something.
                if (result != string.Empty && result.Last<char>() == '$')
                {
                    result = result.Remove(result.Length - 1);
                    e.m_strValue += "#" + result;
                }


                result = "";

                // Page names form the third '#' segment, joined with '$' the same way. Each
                // segment is added only when its list produced text, so an empty list adds neither
                // text nor its separator.
                foreach (string s in lstPageNames)
                {
                    result += s + "$";
                }
                if (result != string.Empty && result.Last<char>() == '$')
                {
                    e.m_strValue += "#" + result.Remove(result.Length - 1);
                }
            }
            else if (e.m_strProperty == "GetSrcJmpValuesInfo")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;

                int _LgcUnitVal = Convert.ToInt32(strArrayParas[0]);
                Int64 _SrcJmpDocId = Int64.Parse(strArrayParas[1]);
                Int64 _SrcJmpGraphId = Int64.Parse(strArrayParas[2]);

                e.m_strValue = m_dalvaZaMngr.GetSrcJmpValuesInfo(_LgcUnitVal, _SrcJmpDocId, _SrcJmpGraphId);
            }
            else if (e.m_strProperty == "CheckCustomNameEPUDiagExists")
            {
                // Three '?' fields: 0 the element index, 1 the diagnose type, and 2 the custom
                // name to look for.
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 3);
                if (strArrayParas.Length != 3)
                    return;

                int iDiagType = Convert.ToInt32(strArrayParas[1]);
                string strUnitSubTreeName = "";
                string strRootNodeText = "";
                // For the MPU type, the subtree name is the MPU enum name plus "DiagTree". Index
                // "0" uses s_mc12ReplacementName with "[0]"; any other index uses
                // s_en0000ReplacementName with the index in brackets, so "5" gives that name
                // followed by "[5]".
                if (iDiagType == (int)DiagnoseGraphic.DiagnoseLogicGraphType.D_MPU)
                {
                    strUnitSubTreeName = LogicUnitType.MPU.ToString() + "DiagTree";

                    if (strArrayParas[0] == "0")
                        strRootNodeText = BGCommonDef.s_mc12ReplacementName + "[0]";
                    else
                        strRootNodeText = BGCommonDef.s_en0000ReplacementName + "[" + strArrayParas[0] + "]";
                }
                else
                {
                    // Other types map to an EPU subtree numbered one below the type value, so type
                    // 3 gives "EPU2DiagTree".
                    strUnitSubTreeName = "EPU" + (iDiagType - 1).ToString() + "DiagTree";

                    // For the D_EPU1 type, the root text is fixed to the s_mc12ReplacementName
                    // form with "[0]", whatever field 0 holds.
                    if (iDiagType == (int)DiagnoseGraphic.DiagnoseLogicGraphType.D_EPU1)
                        strRootNodeText = BGCommonDef.s_mc12ReplacementName + "[0]";
                    else
                        strRootNodeText = BGCommonDef.s_en0000ReplacementName + "[" + strArrayParas[0] + "]";
                }

                // The tree search by subtree name, root text and custom name decides whether the
                // answer is "1" or "0".
                if (IsExistDiagTreeNodeByConditions(strUnitSubTreeName, strRootNodeText, strArrayParas[2]))
                    e.m_strValue = "1";
                else
                    e.m_strValue = "0";
            }
            else if (e.m_strProperty == "CheckCustomNameEPUExchangeExists")
            {
                // Four '?' fields: 0 the EPU index, 1 the direction ("0" input, "1" output), 2 the
                // diagnose type, and 3 the custom name.
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 4);
                if (strArrayParas.Length != 4)
                    return;

                int iDiagType = Convert.ToInt32(strArrayParas[2]);
                string strUnitSubTreeName = "";
                string strRootNodeText = "";
                // On the MPU side the partner EPU is named by index, for example "From EPU[2]" in
                // the MPU input tree. Any other type is an EPU whose partner is the MPU, so type 2
                // with output gives "To MPU" in "EPU1OutputTree".
                if (iDiagType == (int)DiagnoseGraphic.DiagnoseLogicGraphType.D_MPU)
                {
                    if (strArrayParas[1] == "0")//input
                    {
                        strUnitSubTreeName = LogicUnitType.MPU.ToString() + "InputTree";
                        strRootNodeText = "From EPU[" + strArrayParas[0] + "]";
                    }
                    else if (strArrayParas[1] == "1")//output
                    {
                        strUnitSubTreeName = LogicUnitType.MPU.ToString() + "OutputTree";
                        strRootNodeText = "To EPU[" + strArrayParas[0] + "]";
                    }
                }
                else
                {
                    if (strArrayParas[1] == "0")//input
                    {
                        strUnitSubTreeName = "EPU" + (iDiagType - 1).ToString() + "InputTree";
                        strRootNodeText = "From " + LogicUnitType.MPU.ToString();
                    }
                    else if (strArrayParas[1] == "1")//output
                    {
                        strUnitSubTreeName = "EPU" + (iDiagType - 1).ToString() + "OutputTree";
                        strRootNodeText = "To " + LogicUnitType.MPU.ToString();
                    }
                }

                if (IsExistDiagTreeNodeByConditions(strUnitSubTreeName, strRootNodeText, strArrayParas[3]))
                    e.m_strValue = "1";
                else
                    e.m_strValue = "0";
            }
            else if (e.m_strProperty == "GetInputGraphUsages")
            {
                // Two '#' fields: logic type and a graph name, with the name keeping any further
                // '#'.
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 2);
                if (strArrayParas.Length != 2)
                    return;

                int iLgcType = Convert.ToInt32(strArrayParas[0]);

                e.m_strValue = m_dalvaZaMngr.GetInputGraphUsages(iLgcType, strArrayParas[1]);
            }
            else if (e.m_strProperty == "GetGraphUsagesByCustomName")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 3);
                if (strArrayParas.Length != 3)
                    return;

                int iLgcType = Convert.ToInt32(strArrayParas[0]);

                // Field 1 is the custom name and field 2 the IO graph type, parsed as an integer.
                int typeOfIOGraph = Convert.ToInt32(strArrayParas[2]);
                e.m_strValue = m_dalvaZaMngr.GetGraphUsagesByCustomName(iLgcType, strArrayParas[1], typeOfIOGraph);
            }
            else if (e.m_strProperty == "GetPageNameByConditions")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 2);
                if (strArrayParas.Length != 2)
                    return;

                int lgcType = Convert.ToInt32(strArrayParas[0]);
                int dataType = Convert.ToInt32(strArrayParas[1]);

                // Returns the page name the manager finds for this logic type and data type pair.
                e.m_strValue = m_dalvaZaMngr.GetPageNameByConditions(lgcType, dataType);
            }
        }

        /// <summary>
        /// Handles change requests from the editor pages. Like the query handler it matches
        /// e.m_strProperty exactly, but here it updates the manager, views and trees. Some branches
        /// read extra input from e.m_strValue, and some write counts back into it.
        /// </summary>
        private void dalvaZa_page_SetPropertiesEvent(object sender, SetPropertiesEventArgs e)
        {
            if (sender == null)
                return;

            //gui属性参数属性形式'A#B'：
            //1   删除下传跳转端点
            if (e.m_strProperty == "DeleteDstJumpCrossPage")
            {
                // Four fields: unit type, document id of the page holding the jump, and two more
                // fields that are rejoined with '#' and sent to that page's view as the
                // "OnlyDeleteDstJmpById" command.
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 4);
                if (strArrayParas.Length != 4)
                    return;

                //0   LogicUnitType的枚举值
                LogicUnitType targetLogicUnitType = (LogicUnitType)Convert.ToInt32(strArrayParas[0]);

                // The logic graphic must already exist for this unit type and document; if it
                // doesn't, nothing is deleted.
                LogicGraphic graphic = m_dalvaZaMngr.GetLogicGraphicByID(targetLogicUnitType, Int64.Parse(strArrayParas[1]));
                if (graphic == null)
                    return;
                (graphic.GraphicView as DalvaZa.DalvaZa).SetProperties("OnlyDeleteDstJmpById", null,
                    strArrayParas[2] + "#" + strArrayParas[3].ToString());
            }

            //2  修改控件名称 参数格式如下：LogicunitType---LogicUnitGraphId---新名称
            if (e.m_strProperty == "ChangeGraphName")
            {
                // Three fields: unit type, document id and graph item id. The new name arrives in
                // e.m_strValue, not in the parameter.
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;

                //0   LogicUnitType的枚举值
                LogicUnitType targetLogicUnitType = (LogicUnitType)Convert.ToInt32(strArrayParas[0]);

                // The view receives the item id and new name as "id#name" under
                // "ChangeGraphItemName".
                LogicGraphic graphic = m_dalvaZaMngr.GetLogicGraphicByID(targetLogicUnitType, Int64.Parse(strArrayParas[1]));
                if (graphic == null)
                    return;
                (graphic.GraphicView as DalvaZa.DalvaZa).SetProperties("ChangeGraphItemName", null, strArrayParas[2] + "#" + e.m_strValue);
            }
            else if (e.m_strProperty == "DecreaseFBOrderId")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 5);
                if (strArrayParas.Length != 5)
                    return;

                // Five fields passed straight through: unit type, document id, a string key and
                // two integers.
                m_dalvaZaMngr.DecreaseFBOrderId(Convert.ToInt32(strArrayParas[0]),
                    Convert.ToInt64(strArrayParas[1]), strArrayParas[2],
                    Convert.ToInt32(strArrayParas[3]), Convert.ToInt32(strArrayParas[4]));
            }
            else if (e.m_strProperty == "SetZoomFactor")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;
                // Only field 2 is read. It is stored as the editor zoom factor and shown as a
                // whole percentage. Convert.ToInt32 rounds to the nearest integer, so "1.25"
                // becomes 125 and shows "125%", while 0.333 becomes 33.3 and shows "33%".
                m_fZoomFactorSet_lgcEditor = float.Parse(strArrayParas[2]);
                int iZoomValue = Convert.ToInt32(m_fZoomFactorSet_lgcEditor * 100);
                string strZoomValue = iZoomValue.ToString();
                tlspCbox_zoomfactor.Text = strZoomValue + "%";
            }
            else if (e.m_strProperty == "SetSingleCmpntBaseDynValue")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 5);
                if (strArrayParas.Length != 5)
                    return;

                // The split stops at five fields, so rejoining fields 2 to 4 with '#' restores the
                // whole tail: "1#9#a#b#c#d" gives "a#b#c#d".
                string strAtrrValue = strArrayParas[2] + "#" + strArrayParas[3] + "#" + strArrayParas[4];

                m_dalvaZaMngr.SetSingleCmpntBaseDynValue(Convert.ToInt32(strArrayParas[0]), Int64.Parse(strArrayParas[1]), strAtrrValue);
            }
            else if (e.m_strProperty == "RemoveLoopPathContainsDstJmpOnOtherPage")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 4);
                if (strArrayParas.Length != 4)
                    return;

                //不用刷新右侧树                
                int numReduced = m_dalvaZaMngr.RemoveLoopPathContainsDstJmpOnOtherPage(Convert.ToInt32(strArrayParas[0]),
                    Int64.Parse(strArrayParas[1]), Int64.Parse(strArrayParas[2]), strArrayParas[3]);

                // The number of removed loop paths is returned as decimal text.
                e.m_strValue = numReduced.ToString();//Remove的数量
            }
            else if (e.m_strProperty == "RemoveLoopPathListInOtherGraphics")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 3);
                if (strArrayParas.Length != 3)
                    return;

                // Three fields: unit type, document id and a loop path string. The removed count
                // is written back.
                int removedCounts = m_dalvaZaMngr.RemoveLoopPathListInOtherGraphics(Convert.ToInt32(strArrayParas[0]),
                    Int64.Parse(strArrayParas[1]), strArrayParas[2]);

                e.m_strValue = removedCounts.ToString();
            }
            else if (e.m_strProperty == "AddLoopPathListInOtherGraphics")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 4);
                if (strArrayParas.Length != 4)
                    return;

                // Four fields, with the last two strings passed through. The number added is
                // returned as text.
                int addedCounts = m_dalvaZaMngr.AddLoopPathListInOtherGraphics(Convert.ToInt32(strArrayParas[0]),
                    Int64.Parse(strArrayParas[1]), strArrayParas[2], strArrayParas[3]);

                e.m_strValue = addedCounts.ToString();
            }
            else if (e.m_strProperty == "SetDstJmpLoopStateInOtherGraphics")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 6);
                if (strArrayParas.Length != 6)
                    return;

                // Six fields. Field 3 is the loop state, where only "1" means true, and fields 4
                // and 5 are passed through as strings. The manager's count comes back in
                // e.m_strValue.
                bool bIsLoopVal = false;
                if (strArrayParas[3] == "1")
                    bIsLoopVal = true;
                else
                    bIsLoopVal = false;

                int addedCounts = m_dalvaZaMngr.SetDstJmpLoopStateInOtherGraphics(Convert.ToInt32(strArrayParas[0]),
                    Int64.Parse(strArrayParas[1]), Int64.Parse(strArrayParas[2]),
                    bIsLoopVal, strArrayParas[4], strArrayParas[5]);

                e.m_strValue = addedCounts.ToString();
            }
            else if (e.m_strProperty == "ChangeIOLeafNodeTextClr")
            {
                //参数格式：是输出还是输入类型【int】?自己的文件类型【int】?自己的名字【string】?修改值【string】
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 4);
                if (strArrayParas.Length != 4)
                    return;

                // Field 0 "0" means the IO does not exist; any other text counts as existing.
                bool bIsExist;
                if (strArrayParas[0] == "0")
                    bIsExist = false;
                else
                    bIsExist = true;

                // The IO kind may arrive as the Chinese label for input or output. It is mapped to
                // "Input" or "Output" before use, and any other text passes through unchanged.
                if (strArrayParas[2] == "输入")
                    strArrayParas[2] = "Input";
                else if (strArrayParas[2] == "输出")
                    strArrayParas[2] = "Output";

                // Field 1 is the file type as an integer, and field 3 is the value to apply.
                m_dalvaZaMngr.ChangeIOLeafNodeTextClr(bIsExist, Convert.ToInt32(strArrayParas[1]), strArrayParas[2], strArrayParas[3]);
            }
            else if (e.m_strProperty == "ChangeconfigIsConfirmed")
            {
                bool bIsValidity;
                // The whole parameter is one integer. Only 1 sets validity to true; 0 or any other
                // number sets it to false.
                if (Convert.ToInt32(e.m_strPara) == 1)
                    bIsValidity = true;
                else
                    bIsValidity = false;

                m_dalvaZaMngr.ChangeIsValidity(bIsValidity);
            }
            else if (e.m_strProperty == "AssignNodeValueInfoForOneJmpDst")
            {
                // Four '#' fields come from the parameter: unit type, document id, graph id and a
                // flag. Two more integers arrive in e.m_strValue as "a#b".
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 4);
                if (strArrayParas.Length != 4)
                    return;

                string[] strSubArray = e.m_strValue.Split(new char[] { '#' }, 2);
                if (strSubArray.Length != 2)
                    return;

                // Flag "0" passes false as the last argument and any other text passes true. The
                // two calls are otherwise identical.
                if (strArrayParas[3] == "0")
                {
                    m_dalvaZaMngr.AssignNodeValueInfoForOneJmpDst(Convert.ToInt32(strArrayParas[0]), Int64.Parse(strArrayParas[1]),
                        Int64.Parse(strArrayParas[2]), Convert.ToInt32(strSubArray[0]), Convert.ToInt32(strSubArray[1]), false);
                }
                else
                {
                    m_dalvaZaMngr.AssignNodeValueInfoForOneJmpDst(Convert.ToInt32(strArrayParas[0]), Int64.Parse(strArrayParas[1]),
                        Int64.Parse(strArrayParas[2]), Convert.ToInt32(strSubArray[0]), Convert.ToInt32(strSubArray[1]), true);
                }
            }
            else if (e.m_strProperty == "SelectInputGraphByNameInSimMode")
            {
                // Five fields: unit type, document id, input graph name, then two integer flags
                // where 0 is false and any other number is true.
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 5);
                if (strArrayParas.Length != 5)
                    return;

                m_dalvaZaMngr.SelectInputGraphByNameInSimMode((LogicUnitType)Convert.ToInt32(strArrayParas[0]),
                    Int64.Parse(strArrayParas[1]), strArrayParas[2], Convert.ToBoolean(Convert.ToInt32(strArrayParas[3])),
                    Convert.ToBoolean(Convert.ToInt32(strArrayParas[4])));
            }
            else if (e.m_strProperty == "ChangeJmpSrcErrorState")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '#' }, 5);
                if (strArrayParas.Length != 5)
                    return;

                // Field 4 "1" marks the jump source as selected; field 3 is an integer state
                // passed through.
                bool bSelected = false;
                if (strArrayParas[4] == "1")
                    bSelected = true;
                else
                    bSelected = false;


                m_dalvaZaMngr.ChangeJmpSrcErrorState((LogicUnitType)Convert.ToInt32(strArrayParas[0]),
                    Int64.Parse(strArrayParas[1]), Int64.Parse(strArrayParas[2]), int.Parse(strArrayParas[3]), bSelected);
            }
            else if (e.m_strProperty == "JumpPage")
            {
                //graphname?typeOfUnit?DocID?itemId
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 4);
                if (strArrayParas.Length != 4)
                    return;
                // The fields are graph name, unit type, document id and item id, split on '?'.
                int typeOfUnit = Convert.ToInt32(strArrayParas[1]);
                Int64 docId = Int64.Parse(strArrayParas[2]);

                // The page is opened by name only when the manager reports that it changed the
                // jump graph's colour. A false result stops here.
                if (!m_dalvaZaMngr.ChangeJmpGraphClr(typeOfUnit, docId, strArrayParas[3]))
                    return;
                OpenLogicGraphic(typeOfUnit, strArrayParas[0]);
            }
            else if (e.m_strProperty == "ChangeDiagnsTypeCustomNameOnOneUnit")
            {
                //参数格式：
                //换名的CompoElem索引值【int】?
                //逻辑类型【int】?
                //是输出还是输入类型【int】?
                //自己的原名【string】?
                //自己的文件名【string】?
                //自己的新名【string】?
                //自己的新名【string】?
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 7);
                if (strArrayParas.Length != 7)
                    return;

                // Field 1 is compared below with the diagnose type enum values. Field 2 is the IO
                // direction, where only "0" gives false.
                int logicType = Convert.ToInt32(strArrayParas[1]);

                bool bIOType;
                if (strArrayParas[2] == "0")
                    bIOType = false;
                else
                    bIOType = true;


                //找到存储它的地方，放在内存里边，先不换名字
                m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(logicType, bIOType,
                    strArrayParas[3], strArrayParas[4],
                    strArrayParas[5], strArrayParas[6]);

                // The stored name is changed first, then the matching diagnose tree node is
                // renamed, then the navigation data is refreshed. Subtree name and root text
                // follow the same rules as the CheckCustomNameEPUDiagExists query, so a node found
                // there is the one renamed here.
                string unitSubTreeName = "";
                string rootNodeText = "";
                if (logicType == (int)DiagnoseGraphic.DiagnoseLogicGraphType.D_MPU)
                {
                    unitSubTreeName = LogicUnitType.MPU.ToString() + "DiagTree";

                    if (strArrayParas[0] == "0")
                        rootNodeText = BGCommonDef.s_mc12ReplacementName + "[0]";
                    else
                        rootNodeText = BGCommonDef.s_en0000ReplacementName + "[" + strArrayParas[0] + "]";
                }
                else
                {
                    unitSubTreeName = "EPU" + (logicType - 1).ToString() + "DiagTree";

                    if (logicType == (int)DiagnoseGraphic.DiagnoseLogicGraphType.D_EPU1)
                        rootNodeText = BGCommonDef.s_mc12ReplacementName + "[0]";
                    else
                        rootNodeText = BGCommonDef.s_en0000ReplacementName + "[" + strArrayParas[0] + "]";
                }

                // The node is found by its old name in field 3 and given the new name from field
                // 6, the last field. Field 5 reaches only the manager.
                ChangeDiagTreeNodeByConditions(unitSubTreeName, rootNodeText, strArrayParas[3], strArrayParas[6]);
                // The refresh runs after both the stored name and the tree node have changed.
                RefreshCurrentNavDataSource("navDiagnoseData", false);
            }
            else if (e.m_strProperty == "ChangeDiagnsTypeCustomNameOnEPUUnitRelated")
            {
                //参数格式：
                //换名的CompoElem索引值【int】?
                //是输出还是输入类型【int】?
                //自己的原名【string】?
                //自己的文件名【string】?
                //自己的新名【string】?
                //自己的新名【string】?
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 6);
                if (strArrayParas.Length != 6)
                    return;

                // Field 0 is the element index. "0" maps to the D_EPU1 type; any other index goes
                // through the same total-index helper plus 2 as the shared EPU input check.
                int logicType = 0;
                if (strArrayParas[0] == "0")
                    logicType = (int)DiagnoseGraphic.DiagnoseLogicGraphType.D_EPU1;
                else
                    logicType = GetMdlIdxInSameTypeMdlsByTotalIdx(Convert.ToInt32(strArrayParas[0])) + 2;

                // Field 1 is the IO direction, and only "0" gives false.
                bool bIOType;

                if (strArrayParas[1] == "0")
                    bIOType = false;
                else
                    bIOType = true;

                // No logic type field is sent, so the remaining fields sit one position earlier
                // than in the single-unit rename.
                m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(logicType, bIOType,
                    strArrayParas[2], strArrayParas[3],
                    strArrayParas[4], strArrayParas[5]);

                string unitSubTreeName = "";
                string rootNodeText = "";
                // Only EPU diagnose trees are handled here, so logic type 3 gives "EPU2DiagTree".
                // The D_EPU1 type uses the s_mc12ReplacementName root; other types use the
                // s_en0000ReplacementName root with field 0 as the index.
                unitSubTreeName = "EPU" + (logicType - 1).ToString() + "DiagTree";
                if (logicType == (int)DiagnoseGraphic.DiagnoseLogicGraphType.D_EPU1)
                    rootNodeText = BGCommonDef.s_mc12ReplacementName + "[0]";
                else
                    rootNodeText = BGCommonDef.s_en0000ReplacementName + "[" + strArrayParas[0] + "]";


                // The old name is in field 2 and the new name in field 5.
                ChangeDiagTreeNodeByConditions(unitSubTreeName, rootNodeText, strArrayParas[2], strArrayParas[5]);
                RefreshCurrentNavDataSource("navDiagnoseData", false);
            }
            else if (e.m_strProperty == "ChangeExchangensTypeCustomNameOnOneUnit")
            {
                //参数格式：
                //换名的CompoElem索引值【int】?
                //逻辑类型【int】?
                //是输出还是输入类型【int】?
                //自己的原名【string】?
                //自己的文件名【string】?
                //自己的新名【string】?
                //自己的新名【string】?
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 7);
                if (strArrayParas.Length != 7)
                    return;

                int logicType = Convert.ToInt32(strArrayParas[1]);
                bool bIOType;
                if (strArrayParas[2] == "0")
                    bIOType = false;
                else
                    bIOType = true;


                //找到存储它的地方，放在内存里边，先不换名字
                m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(logicType, bIOType,
                    strArrayParas[3], strArrayParas[4],
                    strArrayParas[5], strArrayParas[6]);


                string unitSubTreeName = "";
                string rootNodeText = "";

                // Unlike the diagnose rename, the target here is an Input or Output tree chosen by
                // field 2, with the same root texts as the CheckCustomNameEPUExchangeExists query.
                // The exchange navigation source is refreshed instead.
                if (logicType == (int)DiagnoseGraphic.DiagnoseLogicGraphType.D_MPU)
                {
                    if (strArrayParas[2] == "0")//input
                    {
                        unitSubTreeName = LogicUnitType.MPU.ToString() + "InputTree";
                        rootNodeText = "From EPU[" + strArrayParas[0] + "]";
                    }
                    else if (strArrayParas[2] == "1")//output
                    {
                        unitSubTreeName = LogicUnitType.MPU.ToString() + "OutputTree";
                        rootNodeText = "To EPU[" + strArrayParas[0] + "]";
                    }
                }
                else
                {
                    if (strArrayParas[2] == "0")//input
                    {
                        unitSubTreeName = "EPU" + (logicType - 1).ToString() + "InputTree";
                        rootNodeText = "From " + LogicUnitType.MPU.ToString();
                    }
                    else if (strArrayParas[2] == "1")//output
                    {
                        unitSubTreeName = "EPU" + (logicType - 1).ToString() + "OutputTree";
                        rootNodeText = "To " + LogicUnitType.MPU.ToString();
                    }
                }

                ChangeDiagTreeNodeByConditions(unitSubTreeName, rootNodeText, strArrayParas[3], strArrayParas[6]);
                RefreshCurrentNavDataSource("navExchangeData", false);
            }
            else if (e.m_strProperty == "ChangeExchangensTypeCustomNameOnEPUUnitRelated")
            {
                //参数格式：
                //换名的CompoElem索引值【int】?
                //是输出还是输入类型【int】?
                //自己的原名【string】?
                //自己的文件名【string】?
                //自己的新名【string】?
                //自己的新名【string】?
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 6);
                if (strArrayParas.Length != 6)
                    return;

                // The logic type comes from the element index, as in the EPU diagnose rename.
                int logicType = 0;
                if (strArrayParas[0] == "0")
                    logicType = (int)DiagnoseGraphic.DiagnoseLogicGraphType.D_EPU1;
                else
                    logicType = GetMdlIdxInSameTypeMdlsByTotalIdx(Convert.ToInt32(strArrayParas[0])) + 2;

                bool bIOType;

                if (strArrayParas[1] == "0")
                    bIOType = false;
                else
                    bIOType = true;


                //找到存储它的地方，放在内存里边，先不换名字
                m_dalvaZaMngr.ChangeDiagnsTypeCustomNameOnOneUnit(logicType, bIOType,
                    strArrayParas[2], strArrayParas[3],
                    strArrayParas[4], strArrayParas[5]);

                string unitSubTreeName = "";
                string rootNodeText = "";

                // Only the EPU side of an exchange is handled here, so the root text names the
                // MPU: input gives "From MPU" and output gives "To MPU".
                if (strArrayParas[1] == "0")//input
                {
                    unitSubTreeName = "EPU" + (logicType - 1).ToString() + "InputTree";
                    rootNodeText = "From " + LogicUnitType.MPU.ToString();
                }
                else if (strArrayParas[1] == "1")//output
                {
                    unitSubTreeName = "EPU" + (logicType - 1).ToString() + "OutputTree";
                    rootNodeText = "To " + LogicUnitType.MPU.ToString();
                }

                // The old name is in field 2 and the new name in field 5.
                ChangeDiagTreeNodeByConditions(unitSubTreeName, rootNodeText, strArrayParas[2], strArrayParas[5]);
                RefreshCurrentNavDataSource("navExchangeData", false);
            }
            else if (e.m_strProperty == "ChangeLidarTypeGraphCustomName")
            {
                //参数：总索引值+bool是输入还是输出became+原名+逻辑图文件类型名+文件名(带disconnect)+新名
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 6);
                if (strArrayParas.Length != 6)
                    return;

                // Six '?' fields, where only field 1 "1" means input. Field 0, the total index, is
                // not passed on; fields 2 to 5 are the old name, file type name, file name and new
                // name.
                bool bIsInput = (strArrayParas[1] == "1") ? true : false;

                ChangeLidarTypeGraphCustomName_CausedByLgcEd(bIsInput, strArrayParas[2], strArrayParas[3],
                    strArrayParas[4], strArrayParas[5]);
            }
            else if (e.m_strProperty == "ChangeEncoderTypeGraphCustomName")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 5);
                if (strArrayParas.Length != 5)
                    return;

                // Field 0 is the integer type index, and fields 1 to 4 go to the encoder rename in
                // order.
                int iTypeIndex = Convert.ToInt32(strArrayParas[0]);

                //参数格式：3位的总索引【int】?自己的原名【string】?逻辑图文件类型名
                // =====》该编码器输入的本质是Lidar的输入  +  自己的文件名【string】?自己的新名【string】
                ChangeEncoderTypeGraphCustomName_CausedByLgcEd(iTypeIndex, strArrayParas[1], strArrayParas[2],
                    strArrayParas[3], strArrayParas[4]);
            }
            else if (e.m_strProperty == "ChangeCommonElemTypeGraphCustomName")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 6);
                if (strArrayParas.Length != 6)
                    return;

                // Field 1 "1" marks input. Field 0, the three-digit total index, is passed as the
                // type index.
                bool bInput = (strArrayParas[1] == "1") ? true : false; ;
                int iTypeInx = Convert.ToInt32(strArrayParas[0]);

                //参数格式：3位的总索引【int】?当前是输出还是输入【int】?自己的原名【string】?逻辑图文件类型名-==》则是分为两套【NormalLogic与EpuLogic】?文件名【string】?自己的新名【string】
                ChangeCommonElemTypeGraphCustomName_CausedByLgcEd(iTypeInx, bInput, strArrayParas[2], strArrayParas[3],
                    strArrayParas[4], strArrayParas[5]);
            }
            else if (e.m_strProperty == "ChangeResultCustomNameOnOneUnit")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 6);
                if (strArrayParas.Length != 6)
                    return;

                // Field 0 is not read and 0 is passed as the index instead. Field 1 "1" means
                // input, and fields 2 to 5 are passed through.
                bool bInput = (strArrayParas[1] == "1") ? true : false; ;

                ChangeCommonResultGraphCustomName_CausedByLgcEd(0, bInput, strArrayParas[2], strArrayParas[3],
                    strArrayParas[4], strArrayParas[5]);
            }
            else if (e.m_strProperty == "ChangeExternalCustomNameOnOneUnit")
            {
                string[] strArrayParas = e.m_strPara.Split(new char[] { '?' }, 6);
                if (strArrayParas.Length != 6)
                    return;

                // Same layout as the result rename, forwarded to the external-graph rename with
                // index 0.
                bool bInput = (strArrayParas[1] == "1") ? true : false; ;

                ChangeCommonExternalGraphCustomName_CausedByLgcEd(0, bInput, strArrayParas[2], strArrayParas[3],
                    strArrayParas[4], strArrayParas[5]);
            }
        }

        #endregion
    }
}
