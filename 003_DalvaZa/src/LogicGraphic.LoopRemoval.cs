/*
 * Finds loop paths that run through jump points of a logic page, removes them again, and keeps
 * link lines, the jump registry and simulation values in step with the page. A search starts at a
 * source jump and looks up its destinations in the static s_lgcUnitJmpSrcToDstListDictArray entry
 * for m_nLogicUnitID. Destinations on this page are walked through FindBackward_LoopUntie; other
 * pages are asked through events on the DalvaZa view, using '#', '$', '-' and '*' separated
 * strings. PrepareForSerialize must run before serializing, and RebuildData after, which restores
 * link lines and refills the registry.
 */
namespace DalvaZa
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Permissions;
    using DORROVAN;

    public partial class LogicGraphic : DORROVANGraphic
    {
        /// <summary>
        /// Walks every destination jump registered for currSrcJmp and records a loop path whenever
        /// a destination equals fstDstJmpVertexInfo, the vertex the search started from. A closing
        /// path is recorded only while bContainLinkLineToDel is true, so only loops that pass over
        /// one of the lines in lst_linklineToDel are collected. Destinations on this page are
        /// followed through FindBackward_LoopUntie; destinations on other pages are resolved by a
        /// GetProperties event. Results go into the global lists or the local lists, depending on
        /// which of them are null. It returns true on every path shown.
        /// </summary>
        private bool FindJ2JLoopPathStartWithSrcJmp_untie(string fstDstJmpVertexInfo, PGCmpntOutputJumpFrom currSrcJmp, string linklineInfo, List<BGLinkLine> lst_linklineToDel, ref bool bContainLinkLineToDel, Stack<string> stack_dstJmp,
            List<string> loopPathList, List<string> localLoopPathList, Stack<string> stack_fbPath, List<string> fbPathsInLoop, List<string> localFbPathsInLoop)
        {
            // The key is built from the source jump's GraphID and this page's m_nID. This is the
            // same key RebuildData registers for each PGCmpntOutputJumpFrom on the page.
            JumpGraphBaseInfo jmpGrphInfo = new JumpGraphBaseInfo(currSrcJmp.GraphID, m_nID);

            List<JumpGraphBaseInfo> dstJmpList = null;
            // If the source jump is not registered, it has no destinations, so there is nothing to
            // walk.
            if (!s_lgcUnitJmpSrcToDstListDictArray[m_nLogicUnitID].TryGetValue(jmpGrphInfo, out dstJmpList))
            {
                return true;
            }

            if (dstJmpList.Count <= 0)
            {
                return true;
            }


            int stack_dstJmp_pushCount = 0;
            foreach (var dstJmp in dstJmpList)
            {
                // Builds a vertex as "graphicId,jumpGraphId", for example "3,42". This is the same
                // format used for fstDstJmpVertexInfo and for every entry of stack_dstJmp, so
                // plain string equality detects that the walk has closed.
                string dstJmpGrphInfo = dstJmp._lGraphicId +","+ dstJmp._jmpGraphId;
                //环路查找闭合和回退点
                if (dstJmpGrphInfo == fstDstJmpVertexInfo)
                {
                    //如果包含logicLinkLine，说明这部分是增加的
                    if (bContainLinkLineToDel)
                    {
                        // stack_dstJmp holds the chain of destinations from the start vertex to
                        // here and is turned into one path string. When both loopPathList and
                        // localLoopPathList are non-null, neither if-branch below is taken, so the
                        // path goes into neither list.
                        string path = "";
                        path = GetOnePath(stack_dstJmp, path);
                        if (localLoopPathList == null)
                        {
                            loopPathList.Add(path);
                        }
                        else if (loopPathList == null)
                        {
                            localLoopPathList.Add(path);
                        }
                        // The function-block path is built from stack_fbPath with '-' as the
                        // separator. It goes to fbPathsInLoop only when localFbPathsInLoop is
                        // null, so it is kept parallel to the loop path recorded above.
                        path = GetOnePath_fbInLoop(stack_fbPath, "", '-');
                        if (localFbPathsInLoop == null)
                        {
                            fbPathsInLoop.Add(path);
                        }
                        else
                        {
                            localFbPathsInLoop.Add(path);
                        }
                    }
                    // A closing vertex is never pushed or walked further, so each loop ends at its
                    // first return to the start vertex.
                    continue;
                }
                // Each push here is paired with the Pop at the end of the loop body and with the
                // early Pop below, keeping the stack equal to the current path for sibling
                // destinations.
                stack_dstJmp.Push(dstJmpGrphInfo);
                ++stack_dstJmp_pushCount;

                // The destination lies on this page, so its outgoing links can be walked directly.
                if (dstJmp._lGraphicId == m_nID)
                {
                    PGCmpntInputJumpTo dstJmpPGCmpnt = GetGraphQuick(dstJmp._jmpGraphId) as PGCmpntInputJumpTo;
                    // Prunes a destination that already carries loop paths, none of which contain
                    // the start vertex. Popping before continue keeps the stack balanced.
                    if (dstJmpPGCmpnt.HaveLoopFlag && !dstJmpPGCmpnt.IsLoopPathsContainsVertex(fstDstJmpVertexInfo))
                    {
                        stack_dstJmp.Pop();
                        continue;
                    }

                    // Remembers successor graphs already walked from this destination. A second
                    // link to the same successor is walked again only when the flag is true at
                    // that link.
                    List<long> contain_OutputBranchGraph = new List<long>();
                    foreach (BGNode node in dstJmpPGCmpnt.NodeList)
                    {
                        if (node.NodeLinksInfo != null && node.NodeLinksInfo.Count > 0)
                        {
                            foreach (var item in node.NodeLinksInfo)
                            {
                                var tmp_next = item.m_NodeConnected.GraphOwner as BGGraph;
                                var tmp_next_line = item.m_LineConnected;
                                // Saves the flag so that a line found on one branch does not mark
                                // sibling branches. It is restored after each recursive call.
                                bool bTmpConnectTowards = bContainLinkLineToDel;
                                // The flag turns true as soon as the line of this link is one of
                                // the lines in lst_linklineToDel, matched by GraphID.
                                if (!bContainLinkLineToDel && lst_linklineToDel != null && lst_linklineToDel.FindIndex(t => t.GraphID == tmp_next_line.GraphID) >= 0)
                                {
                                    bContainLinkLineToDel = true;
                                }

                                bool bContainItem = contain_OutputBranchGraph.Contains(tmp_next.GraphID);
                                if (bContainItem && !bContainLinkLineToDel)
                                {
                                    bContainLinkLineToDel = bTmpConnectTowards;
                                    continue;
                                }
                                else if (bContainItem)
                                {
                                }
                                else
                                {
                                    contain_OutputBranchGraph.Add(tmp_next.GraphID);
                                }
                                Stack<long> stack_grapic_path_1 = new Stack<long>();
                                FindBackward_LoopUntie(fstDstJmpVertexInfo, tmp_next, linklineInfo, lst_linklineToDel, ref bContainLinkLineToDel, 
                                    stack_dstJmp, loopPathList, localLoopPathList, stack_grapic_path_1, stack_fbPath, fbPathsInLoop, localFbPathsInLoop);
                                bContainLinkLineToDel = bTmpConnectTowards;
                            }
                            // Only the first node of the destination that has links is walked; the
                            // remaining nodes are ignored.
                            break;
                        }
                    }
                }
                else
                {
                    // Builds the request for another page as
                    // "logicUnit#graphicId#jumpGraphId#startVertex#flag#linklineInfo", optionally
                    // followed by "#fbPath". For example, unit 1, destination (5,42), start "3,7",
                    // flag true and lines "3*10-11" give "1#5#42#3,7#1#3*10-11".
                    string localVairalbeInfo = m_nLogicUnitID + "#" + dstJmp._lGraphicId + "#" + dstJmp._jmpGraphId + "#" + fstDstJmpVertexInfo;
                    if (bContainLinkLineToDel)
                    {
                        localVairalbeInfo = localVairalbeInfo + "#" + "1";
                    }
                    else
                    {
                        localVairalbeInfo = localVairalbeInfo + "#" + "0";
                    }
                    localVairalbeInfo = localVairalbeInfo + "#" + linklineInfo;

                    //添加图元路径信息
                    string sFbPath_1 = "";
                    // Stack.ToArray lists the top of the stack first, so reading it backwards
                    // joins the entries in push order with '$'. For pushes A then B this gives
                    // "A$B$"; the trailing '$' is then cut.
                    string[] arry_fbPath = stack_fbPath.ToArray();
                    for (int i = arry_fbPath.Length - 1; i >= 0; i--)
                    {
                        sFbPath_1 = sFbPath_1 + arry_fbPath[i] + "$";
                    }
                    // The function-block segment is added only when the stack was non-empty, so
                    // the request has six or seven '#' fields.
                    if (sFbPath_1 != string.Empty && sFbPath_1.Last() == '$')
                    {
                        sFbPath_1 = sFbPath_1.Remove(sFbPath_1.Length - 1);
                        localVairalbeInfo = localVairalbeInfo + "#" + sFbPath_1;
                    }

                    // The event handler writes its answer into m_strValue. An empty answer means
                    // the other page found nothing, and this destination adds no paths.
                    GetPropertiesEventArgs localVarPara = new GetPropertiesEventArgs("GetJmpToJmpLocalLoopPath", localVairalbeInfo, "");
                    (m_GraphicView as DalvaZa).EventHandlers(EventType.GetProperties, localVarPara);
                    if (localVarPara.m_strValue != "")
                    {
                        // The answer has three '#' parts: loop path tails, the new contents of
                        // stack_fbPath, and function-block paths in the loop. Each part is '$'
                        // separated and may be empty.
                        string[] arypara = localVarPara.m_strValue.Split(new char[] { '#' });
                        //返回信息三段，loopPathList, stack_fbPath, fbPathsInLoop
                        if (arypara.Length != 3)
                        {
                            continue;
                        }
                        if (arypara[0].Length > 0)
                        {
                            string[] rtPathStrArray = arypara[0].Split(new char[] { '$' });
                            // Each returned tail is appended with '-' to a prefix built from the
                            // current destination stack by GetOnePathWithoutLast, giving a full
                            // path from the start vertex.
                            string pathTmp = GetOnePathWithoutLast(stack_dstJmp);
                            foreach (var item in rtPathStrArray)
                            {
                                if (item == string.Empty)
                                {
                                    continue;
                                }
                                string rtPath = pathTmp + "-" + item;
                                // Unlike the closing case above, here the global loopPathList is
                                // preferred whenever it is non-null, and the local list is used
                                // only when the global one is null.
                                if (localLoopPathList != null && loopPathList == null)
                                {
                                    localLoopPathList.Add(rtPath);
                                }
                                else if (loopPathList != null)
                                {
                                    loopPathList.Add(rtPath);
                                }
                            }
                        }
                        if (arypara[1].Length > 0)
                        {
                            // A non-empty second part replaces stack_fbPath completely. Items are
                            // pushed in the order received, which matches the bottom-to-top order
                            // in which the stack was sent. Empty items are not skipped here.
                            stack_fbPath.Clear();
                            string[] rtFSPathStrArray = arypara[1].Split(new char[] { '$' });
                            foreach (var item in rtFSPathStrArray)
                            {
                                stack_fbPath.Push(item);
                            }
                        }
                        if (arypara[2].Length > 0)
                        {
                            // Function-block paths follow the same list choice as the loop paths
                            // above, and empty items are skipped.
                            string[] rtFbPathStrArray = arypara[2].Split(new char[] { '$' });
                            foreach (var fbinfo in rtFbPathStrArray)
                            {
                                if (fbinfo == "")
                                {
                                    continue;
                                }
                                if (localFbPathsInLoop != null && fbPathsInLoop == null)
                                {
                                    localFbPathsInLoop.Add(fbinfo);
                                }
                                else if (fbPathsInLoop != null)
                                {
                                    fbPathsInLoop.Add(fbinfo);
                                }
                            }
                        }
                    }
                }
                // Undoes the push made for this destination before the next sibling is tried.
                stack_dstJmp.Pop();
            }
            return true;
        }

        /// <summary>
        /// Starts a loop search from a PGCmpntInputJumpTo on this page that has the given id. It
        /// passes null for the global lists, so FindBackward_LoopUntie writes only into
        /// localLoopPathList and localFbPathsInLoop. bContainLinkLineEffecitve is passed by
        /// reference, and its value is restored after each branch. Returns quietly if the id is not
        /// a jump destination or linkLineInfo is malformed.
        /// </summary>
        public void GetJmpToJmpLocalLoopPath(long lGraphItemId, string fstDstJmpInfo, string linkLineInfo, List<string> localLoopPathList, Stack<string> stack_fbPath, 
            ref bool bContainLinkLineEffecitve, List<string> localFbPathsInLoop)
        {
            BGGraph graph = GetGraphQuick(lGraphItemId);
            if (graph == null || !(graph is PGCmpntInputJumpTo))
            {
                return;
            }
            Stack<string> stack_dstJmp = new Stack<string>();
            PGCmpntInputJumpTo currJmpTo = graph as PGCmpntInputJumpTo;

            List<BGLinkLine> lst_logicLinkLine = null;
            string[] strArray = linkLineInfo.Split(new char[] { '*' });
            if (strArray.Length != 2)
            {
                return;
            }
            if (Convert.ToInt64(strArray[0]) == m_nID)
            {
                string[] linkLindIdAry = strArray[1].Split(new char[] { '-' });
                foreach (var idstr in linkLindIdAry)
                {
                    // The split leaves empty entries for doubled or trailing '-' separators, and
                    // these are skipped.
                    if (idstr == "")
                    {
                        continue;
                    }
                    if (lst_logicLinkLine == null)
                    {
                        lst_logicLinkLine = new List<BGLinkLine>();
                    }
                    lst_logicLinkLine.Add(GetGraphQuick(long.Parse(idstr)) as BGLinkLine);
                }
            }

            List<long> contain_OutputBranchGraph = new List<long>();
            // Only the first node is handled. If it has no links the loop breaks and nothing is
            // walked; otherwise its links are walked, the start entry is popped and the method
            // returns.
            foreach (BGNode node in currJmpTo.NodeList)
            {
                int nConntSmlInfo = 0;
                if (node.NodeLinksInfo == null || node.NodeLinksInfo.Count <= 0)
                {
                    break;
                }
                // This jump destination becomes the bottom entry of stack_dstJmp, in the same
                // "graphicId,graphId" format that the closure test compares against.
                stack_dstJmp.Push(m_nID + "," + currJmpTo.GraphID);
                foreach (var item in node.NodeLinksInfo)
                {
                    bool bTmpConnectTowards = bContainLinkLineEffecitve;
                    // Marks the flag when this link's line is one of the lines named in
                    // linkLineInfo.
                    if (lst_logicLinkLine != null && lst_logicLinkLine.FindIndex(t => t.GraphID == item.m_LineConnected.GraphID) >= 0)
                    {
                        bContainLinkLineEffecitve = true;
                    }
                    ++nConntSmlInfo;

                    var tmp_next = item.m_NodeConnected.GraphOwner as BGGraph;
                    // Same successor deduplication as in FindJ2JLoopPathStartWithSrcJmp_untie: a
                    // repeated successor is walked again only when the flag is true.
                    bool bContainItem = contain_OutputBranchGraph.Contains(tmp_next.GraphID);
                    if (bContainItem && !bContainLinkLineEffecitve)
                    {
                        bContainLinkLineEffecitve = bTmpConnectTowards;
                        continue;
                    }
                    else if (bContainItem)
                    {
                    }
                    else
                    {
                        contain_OutputBranchGraph.Add(tmp_next.GraphID);
                    }
                    Stack<long> stack_grapic_path_1 = new Stack<long>();
                    FindBackward_LoopUntie(fstDstJmpInfo, tmp_next, linkLineInfo, lst_logicLinkLine, ref bContainLinkLineEffecitve, stack_dstJmp, null, 
                        localLoopPathList, stack_grapic_path_1, stack_fbPath, null, localFbPathsInLoop);
                    bContainLinkLineEffecitve = bTmpConnectTowards;
                }
                if (nConntSmlInfo != node.NodeLinksInfo.Count)
                {
                    break;
                }
                stack_dstJmp.Pop();
                return;
            }
        }

        /// <summary>
        /// 根据环路路径的扰开，遍历当前文档中所有与之相关的DstJmp!!!!，去掉要扰开的环路路径。
        /// </summary>
        public void RemoveLoopPathContainsALlDstJmpToImplicated(List<string> pathNodeToRemoveList)
        {
            // Each entry is "graphicId,graphId". Entries that do not split into exactly two parts
            // are skipped, and non-numeric parts make Convert.ToInt64 throw.
            foreach (var item in pathNodeToRemoveList)
            {
                string[] strArray = item.Split(new char[] { ',' });
                if (strArray.Length != 2)
                {
                    continue;
                }

                //首行比定扰开为真实存在的链路
                long lgcUnitId = Convert.ToInt64(strArray[0]);
                long lGraphId = Convert.ToInt64(strArray[1]);

                // Paths are removed locally only when the entry names this page. The event below
                // is still sent for every well-formed entry, so the parent can apply the removal
                // on other pages too.
                if (lgcUnitId == m_nID)
                    RemoveLoopPathContainsDstJmp(lGraphId, item);

                // Event arguments are "logicUnit#graphicId#graphId#entry". For unit 1 and entry
                // "5,42" this gives "1#5#42#5,42".
                string parentEventArgs = m_nLogicUnitID + "#" + strArray[0] + "#" + strArray[1].ToString() + "#" + item;
                SetPropertiesEventArgs setPropertyParasToParentArgs = new SetPropertiesEventArgs("RemoveLoopPathContainsDstJmpOnOtherPage", parentEventArgs, "");
                (m_GraphicView as DalvaZa).EventHandlers(EventType.SetProperties, setPropertyParasToParentArgs);
            }
        }

        /// <summary>
        /// Removes from every PGCmpntInputJumpTo on the input layer each loop path whose '-'
        /// separated vertices include pathNodeToRemove as a whole entry. For example,
        /// "3,7-5,42-3,9" is removed for "5,42", but not for "5,4". Returns the number of paths
        /// removed across all components.
        /// </summary>
        public int RemoveLoopPathContainsDstJmp(long lGraphItemId, string pathNodeToRemove)
        {
            int rtNumOfLoopPathDled = 0;
            foreach (var item in m_InputLayer.GraphList)
            {
                // Skips a graph only when it has the given id and is marked deleted; all other
                // graphs are scanned.
                if (lGraphItemId == item.GraphID && item.IsDeleted)
                {
                    continue;
                }
                if (item is PGCmpntInputJumpTo)
                {
                    //直接只取出PGSignalInput中的JUMPINPUT
                    PGCmpntInputJumpTo dstJmpIt = item as PGCmpntInputJumpTo;
                    if (dstJmpIt.HaveLoopFlag)
                    {
                        // Iterates backwards so that RemoveAt on FbInLoopList uses indices that
                        // are still valid. The two lists are kept parallel by index.
                        for (int i = dstJmpIt.LoopPathList.Count - 1; i >= 0; i--)
                        {
                            string loopPathTmp = dstJmpIt.LoopPathList[i];
                            if (loopPathTmp.Split(new char[] { '-' }).Contains(pathNodeToRemove))
                            {
                                dstJmpIt.LoopPathList.Remove(loopPathTmp);
                                dstJmpIt.FbInLoopList.RemoveAt(i);
                                ++rtNumOfLoopPathDled;
                            }
                        }
                        // A destination whose last loop path is gone loses its loop flag, which
                        // later searches and GetInputNodeParasForSimMode test.
                        if (dstJmpIt.LoopPathList.Count <= 0)
                        {
                            dstJmpIt.SetLoopFlag(false);
                        }
                    }
                }
            }
            return rtNumOfLoopPathDled;
        }

        /// <summary>
        /// 传入的环路路径是可以直接删除的
        /// </summary>
        public bool ChangLoopInfoOnDstJmpAccordingToFullPath(Dictionary<string, List<string>> dict_dstJmpInfoToloopPathToDisappearList)
        {
            // Each key must be "a,b", and entries with an empty path list or a malformed key are
            // skipped. The key is only validated; the removal works on the paths alone. Always
            // returns true.
            foreach (var item in dict_dstJmpInfoToloopPathToDisappearList)
            {
                if (item.Value.Count <= 0)
                {
                    continue;
                }
                string[] strArry = item.Key.Split(new char[] { ',' });
                if (strArry.Length != 2)
                {
                    continue;
                }

                //当前页面未能删除全部环路路径时，通知其他页面删除
                int nRemovedPathCount = 0;
                foreach (var pathToRemove in item.Value)
                {
                    // A path counts as removed if at least one destination on this page dropped
                    // it.
                    if (RemoveLoopPathListInThisGraphic(new List<string> { pathToRemove }) > 0)
                    {
                        ++nRemovedPathCount;
                    }
                }
                // When every path was removed here, no other page is notified.
                if (nRemovedPathCount >= item.Value.Count)//传入的是需要删除的
                {
                    continue;
                }
                // Otherwise the whole list, not only the paths left over, is sent as
                // "logicUnit#pageId#path1*path2*...". '*' joins the paths because the paths
                // themselves use '-' and ','.
                string parentEventArgs = m_nLogicUnitID + "#" + m_nID.ToString();
                string pathInEventTmp = "";
                foreach (var pathInfo in item.Value)
                {
                    pathInEventTmp = pathInEventTmp + pathInfo + "*";
                }
                if (pathInEventTmp != string.Empty && pathInEventTmp.Last() == '*')
                {
                    pathInEventTmp = pathInEventTmp.Remove(pathInEventTmp.Length - 1);
                    parentEventArgs = parentEventArgs + "#" + pathInEventTmp;
                }

                SetPropertiesEventArgs setPropertyParasToParentArgs = new SetPropertiesEventArgs("RemoveLoopPathListInOtherGraphics", parentEventArgs, "");
                (m_GraphicView as DalvaZa).EventHandlers(EventType.SetProperties, setPropertyParasToParentArgs);
            }
            return true;
        }

        //删除当前页面的一条环路路径，MCO中会发送一定要扰开的环路路径
        public bool RemoveOneLoopPathInThisGraphic(string loopPath)
        {
            // Stops at the first flagged destination whose RemoveLoopPath succeeds. A path held by
            // several destinations is removed from only one of them.
            foreach (var graph in m_InputLayer.GraphList)
            {
                if (graph is PGCmpntInputJumpTo)
                {
                    PGCmpntInputJumpTo dstJmpPGCmpnt = graph as PGCmpntInputJumpTo;
                    if (dstJmpPGCmpnt.HaveLoopFlag && dstJmpPGCmpnt.RemoveLoopPath(loopPath))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tries every path on every flagged destination. The result counts successful removals per
        /// destination, so one path held by two destinations adds 2. A null list returns 0.
        /// </summary>
        public int RemoveLoopPathListInThisGraphic(List<string> lst_loopPath)
        {
            if (lst_loopPath == null)
            {
                return 0;
            }
            int bRtValue = 0;
            foreach (var item in lst_loopPath)
            {
                foreach (var graph in m_InputLayer.GraphList)
                {
                    if (graph is PGCmpntInputJumpTo)
                    {
                        PGCmpntInputJumpTo dstJmpPGCmpnt = graph as PGCmpntInputJumpTo;
                        if (dstJmpPGCmpnt.HaveLoopFlag)
                        {
                            if (dstJmpPGCmpnt.RemoveLoopPath(item))
                            {
                                ++bRtValue;
                            }
                        }
                    }
                }
            }
            return bRtValue;
        }

        /// <summary>
        /// Walks forward from startGraph recursively and collects each PGCmpntInputJumpTo reached
        /// into jmpDstGraphList. Each entry is
        /// "srcGraphicId,srcJumpGraphId,loopFlag,pageId,graphId", where loopFlag is 1 or 0. Other
        /// inputs and graphs that are not components end the branch. Function blocks pass the walk
        /// on through the links of every node that is not an OUTPUT node. The results of recursive
        /// calls are ignored.
        /// </summary>
        private bool FindForward_LoopUntie(BGGraph startGraph, ref List<string> jmpDstGraphList)
        {
            if (startGraph == null)
            {
                return true;
            }

            //只检查器件图元
            if (!startGraph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
            {
                return true;
            }

            if (startGraph is PGCmpntInputJumpTo)
            {
                PGCmpntInputJumpTo currJmpTo = startGraph as PGCmpntInputJumpTo;
                string tmp = currJmpTo.SrcJmpGraphicID + "," + currJmpTo.SrcJumpGraphId;
                if (currJmpTo.HaveLoopFlag)
                {
                    tmp = tmp + ",1";
                }
                else
                {
                    tmp = tmp + ",0";
                }
                tmp = tmp + "," + m_nID;
                tmp = tmp + "," + currJmpTo.GraphID;
                // An entry already in the list is not added again. Because the loop flag is part
                // of the entry, the same destination with a different flag would be added as a
                // second entry.
                if (jmpDstGraphList.FindIndex(t => t == tmp) < 0)
                {
                    jmpDstGraphList.Add(tmp);
                }
                return true;
            }
            else if (startGraph is PGCmpntInput)
            {
                return true;
            }
            else if (startGraph is PGCmpntFuncBlock)
            {
                PGCmpntFuncBlock currFb = startGraph as PGCmpntFuncBlock;
                int nOkCount = 0;
                int nForbidenCount = 0;
                if (currFb.NodeList == null)
                {
                    return true;
                }
                int nNodeCountOfOld = currFb.NodeList.Count;
                if (nNodeCountOfOld <= 0)
                {
                    return true;
                }
                int nodeIndex = 0;
                BGNode node = currFb.NodeList[nodeIndex];
                while (node != null)
                {
                    // OUTPUT nodes are stepped over, so only the remaining nodes of the function
                    // block lead onward.
                    if (node.NodeType == NodeType.OUTPUT)
                    {
                        if (nodeIndex < nNodeCountOfOld - 1)
                        {
                            node = currFb.NodeList[++nodeIndex];
                        }
                        else
                        {
                            node = null;
                        }
                        continue;
                    }
                    ++nOkCount;
                    if (node.NodeLinksInfo == null)
                    {
                        // A non-output node with a null link list stops this function block and
                        // returns false.
                        return false;
                    }
                    int LINKSIZE = node.NodeLinksInfo.Count;
                    if (LINKSIZE <= 0)
                    {
                        ++nForbidenCount;
                        if (nodeIndex < nNodeCountOfOld - 1)
                        {
                            node = currFb.NodeList[++nodeIndex];
                        }
                        else
                        {
                            node = null;
                        }
                        continue;
                    }
                    int i = 0;
                    LinkInfo linkInfo = node.NodeLinksInfo[i];
                    // Follows the node's links in order, stopping after the last one or at the
                    // first link missing either its node or its line.
                    while (linkInfo.m_NodeConnected != null && linkInfo.m_LineConnected != null)//引脚必须和图元连接起来
                    {
                        BGGraph tmp_next = linkInfo.m_NodeConnected.GraphOwner as BGGraph;
                        FindForward_LoopUntie(tmp_next, ref jmpDstGraphList);//传入的直接是输出引脚对应的线的图元ID
                        if (i >= LINKSIZE - 1)
                        {
                            break;
                        }
                        else
                        {
                            linkInfo = node.NodeLinksInfo[++i];
                        }
                    }

                    if (nodeIndex < nNodeCountOfOld - 1)
                    {
                        node = currFb.NodeList[++nodeIndex];
                    }
                    else
                    {
                        node = null;
                        break;
                    }
                }
                if (node == null)//说明已经遍历完了
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        //LogicGraphic对象
        /// <summary>
        /// 用以串行化和反串行化的线连接存储对象，占用内存空间可能过多
        /// </summary>
        public void PrepareForSerialize()
        {
            // Records every link line of the basic layer as its id plus, for each linked node, the
            // node id and the id of its owning graph. RebuildData uses these records to reconnect
            // the line. Earlier records are cleared first, so calling it twice does not duplicate
            // entries.
            ClearVariableForSerialization();
            BGLinkLine currLine = null;
            BGNode startNode = null;

            foreach (var item in m_basicGrphLayer.GraphList)
            {
                if (item is BGLinkLine)
                {
                    currLine = item as BGLinkLine;
                    // LinkLineStorageInfo is filled field by field and then added to
                    // m_linkLineStorageInfoList as a whole value.
                    LinkLineStorageInfo LLInfo;
                    LLInfo._linkLineId = currLine.GraphID;
                    LLInfo._nodesInfo = new NodeInLLStorageInfo[currLine.LinkedNodesArray.Length];
                    for (int i = 0; i < currLine.LinkedNodesArray.Length; i++)
                    {
                        startNode = currLine.LinkedNodesArray[i];
                        NodeInLLStorageInfo nodeStoreInfo = new NodeInLLStorageInfo(startNode.GraphID, (startNode.GraphOwner as BGGraph).GraphID);
                        LLInfo._nodesInfo[i] = nodeStoreInfo;
                    }
                    m_linkLineStorageInfoList.Add(LLInfo);
                }
            }
        }

        /// <summary>
        /// 反串行立即还原，对象，节省空间
        /// </summary>
        public void ClearVariableForSerialization()
        {
            // Clears each stored node array before emptying the list.
            foreach (var item in m_linkLineStorageInfoList)
            {
                if (item._nodesInfo != null)
                {
                    Array.Clear(item._nodesInfo, 0, item._nodesInfo.Length);
                }
            }
            m_linkLineStorageInfoList.Clear();
        }

        /// <summary>
        /// Returns false for anything that is not a PGCmpntInput or a subclass of it. With
        /// bCheckCurrDoc, it first asks this page through GetFirstInputByName with the name and id.
        /// If that finds nothing, the parent answers a "CheckIfInputUsed" query with arguments
        /// "logicUnit#pageId#name", and only the answer "1" counts as used.
        /// </summary>
        public bool CheckIfInputUsedInItsLogicUnit(PGCmpntBase pgBase, bool bCheckCurrDoc)
        {
            if (!(pgBase is PGCmpntInput) && !pgBase.GetType().IsSubclassOf(typeof(PGCmpntInput)))
            {
                return false;
            }
            if (bCheckCurrDoc && GetFirstInputByName(pgBase.GraphName, pgBase.GraphID) != null)
            {
                return true;
            }
            string parentEventArgs = m_nLogicUnitID + "#" + m_nID + "#" + pgBase.GraphName;
            GetPropertiesEventArgs getPropertyParasToParentArgs = new GetPropertiesEventArgs("CheckIfInputUsed", parentEventArgs, "");
            (m_GraphicView as DalvaZa).EventHandlers(EventType.GetProperties, getPropertyParasToParentArgs);
            if (getPropertyParasToParentArgs.m_strValue == "1")
            {
                return true;
            }
            return false;
        }
               

        /// <summary>
        /// Sends the appearance event for every non-null graph on the two layers whose names match
        /// those that RebuildData uses for the input and output layers. bCheckIfExist is false, so
        /// inputs are never filtered by use here. Returns false only when there is no layer list.
        /// </summary>
        public bool ChangeLeafNodeApperranceOfAllIOGraphs(bool bAdd)
        {
            if (m_LayerList == null)
            {
                return false;
            }
            foreach (var layer in m_LayerList)
            {
                //假设只有输入图元层和输出图元层参与，这样只检查这两个层，且这两个层是必须被信号路径加入的
                if (layer.LayerName != "输入图元层" && layer.LayerName != "输出图元层")
                {
                    continue;
                }
                foreach (var graph in layer.GraphList)
                {
                    if (graph == null)
                    {
                        continue;
                    }
                    ChangeLeafNodeApperranceOfIOGraph(false, bAdd, graph);
                }
            }
            return true;
        }

        /// <summary>
        /// Inputs other than PGCmpntInputJumpTo, and outputs other than PGCmpntOutputJumpFrom, get
        /// a "ChangeIOLeafNodeTextClr" event. An input is left out only when bCheckIfExist is set
        /// and it is used elsewhere in its logic unit. Every other graph is ignored. Always returns
        /// true.
        /// </summary>
        public bool ChangeLeafNodeApperranceOfIOGraph(bool bCheckIfExist, bool bAdd, BGGraph graph)
        {
            Type grphType = graph.GetType();
            bool bIsRightType = true;
            if (!(graph is PGCmpntInputJumpTo) && (graph is PGCmpntInput || grphType.IsSubclassOf(typeof(PGCmpntInput))))
            {
                if (bCheckIfExist && CheckIfInputUsedInItsLogicUnit(graph as PGCmpntInput, true))
                {
                    bIsRightType = false;
                }
                else
                {
                    bIsRightType = true;
                }
            }
            else if (!(graph is PGCmpntOutputJumpFrom) && (graph is PGCmpntOutput || grphType.IsSubclassOf(typeof(PGCmpntOutput))))
            {
                bIsRightType = true;
            }
            else
            {
                bIsRightType = false;
            }

            if (bIsRightType)
            {
                string parentEventArgs;
                string elementTypeName;
                if (graph is PGCmpntOutput)
                {
                    elementTypeName = (graph as PGCmpntOutput).TemplateLableName;
                }
                else
                {
                    elementTypeName = (graph as PGCmpntInput).TemplateLableName;
                }
                if (bAdd)
                {
                    parentEventArgs = "1";
                }
                else
                {
                    parentEventArgs = "0";
                }
                // Arguments use '?' as the separator: "1" or "0" for bAdd, then the logic unit,
                // the template label and the graph name. With bAdd true and unit 2 this begins
                // "1?2?".
                parentEventArgs = parentEventArgs + "?" + m_nLogicUnitID + "?" + elementTypeName + "?" + graph.GraphName;
                SetPropertiesEventArgs setPropertyParasToParentArgs = new SetPropertiesEventArgs("ChangeIOLeafNodeTextClr", parentEventArgs, "");
                (m_GraphicView as DalvaZa).EventHandlers(EventType.SetProperties, setPropertyParasToParentArgs);
            }
            return true;
        }

        /// <summary>
        /// Batch form of ChangeLeafNodeApperranceOfIOGraph. It skips function blocks and graphs
        /// that are not components, and it applies the usage check to inputs with bCheckCurrDoc.
        /// Returns false only for a null or empty list.
        /// </summary>
        public bool BatchChangeLeafNodeApperranceOfIOGraph(bool bAdd, List<BGGraph> graphList,bool bCheckCurrDoc)
        {
            if (graphList == null || graphList.Count <= 0)
            {
                return false;
            }
            foreach (var graph in graphList)
            {
                Type grphType = graph.GetType();
                bool bIsRightType = true;
                if (grphType.IsSubclassOf(typeof(PGCmpntFuncBlock)))
                {
                    continue;//功能块除了物理执行单元外都不能直接连接到输入端口 
                }
                if (graph is PGCmpntBase || grphType.IsSubclassOf(typeof(PGCmpntBase)))
                {
                    if (!(graph is PGCmpntInputJumpTo) && (graph is PGCmpntInput || grphType.IsSubclassOf(typeof(PGCmpntInput))))
                    {
                        if (CheckIfInputUsedInItsLogicUnit(graph as PGCmpntInput, bCheckCurrDoc))
                        {
                            bIsRightType = false;
                        }
                        else
                        {
                            bIsRightType = true;
                        }
                    }
                    else if (!(graph is PGCmpntOutputJumpFrom) && (graph is PGCmpntOutput || grphType.IsSubclassOf(typeof(PGCmpntOutput))))
                    {
                        bIsRightType = true;
                    }
                    else
                    {
                        continue;
                    }

                    if (bIsRightType)
                    {
                        string parentEventArgs;
                        string elementTypeName;
                        if (graph is PGCmpntOutput)
                        {
                            elementTypeName = (graph as PGCmpntOutput).TemplateLableName;
                        }
                        else
                        {
                            elementTypeName = (graph as PGCmpntInput).TemplateLableName;
                        }
                        if (bAdd)
                        {
                            parentEventArgs = "1";
                        }
                        else
                        {
                            parentEventArgs = "0";
                        }
                        parentEventArgs = parentEventArgs + "?" + m_nLogicUnitID + "?" + elementTypeName + "?" + graph.GraphName;
                        SetPropertiesEventArgs setPropertyParasToParentArgs = new SetPropertiesEventArgs("ChangeIOLeafNodeTextClr", parentEventArgs, "");
                        (m_GraphicView as DalvaZa).EventHandlers(EventType.SetProperties, setPropertyParasToParentArgs);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the state that serialization does not carry. It finds the layers by name and
        /// reconnects the stored link lines, then reapplies error, diagnostic and disabled state to
        /// components. Unless the rebuild is local, it then registers this page's jumps in the
        /// static source-to-destination map. PrepareForSerialize must have filled
        /// m_linkLineStorageInfoList before the data was serialized.
        /// </summary>
        public override void RebuildData(bool bLocalRebulid)
        {
            base.RebuildData(bLocalRebulid);

            #region 查找各图元层

            m_basicGrphLayer = GetLayer("普通图元层") as BGLayer;
            m_InputLayer = GetLayer("输入图元层") as PGLayer;
            m_OutputLayer = GetLayer("输出图元层") as PGLayer;
            m_FunctionBlockLayer = GetLayer("功能块图元层") as PGLayer;

            // New drawing goes to the basic layer after a rebuild.
            m_currLayer = m_basicGrphLayer;
            #endregion

            #region 重建每个输入元件的跳转点关系
            //还原连接线

            foreach (var storeLLInfoItem in m_linkLineStorageInfoList)
            {
                BGLinkLine currLine = GetLinkLineByID(storeLLInfoItem._linkLineId);
                // Only records with exactly two node entries are restored, and only when the
                // line's node array has the same length. Any other record leaves its line
                // unconnected.
                if (storeLLInfoItem._nodesInfo.Length == 2 && currLine.LinkedNodesArray.Length == storeLLInfoItem._nodesInfo.Length)
                {
                    for (int i = 0; i < storeLLInfoItem._nodesInfo.Length; i++)
                    {
                        // Each node is found by first getting its owning graph by id, then looking
                        // the node up by id on that graph's owning layer.
                        BGNode currNode = (GetGraphQuick(storeLLInfoItem._nodesInfo[i]._nodeOwnerId).GraphOwner as BGLayer).GetNodeQuick(storeLLInfoItem._nodesInfo[i]._nodeId) as BGNode;
                        currLine.LinkedNodesArray[i] = currNode;
                    }
                    LinkInfo linkInfo = new LinkInfo(currLine, currLine.LinkedNodesArray[1]);
                    // Each end receives a LinkInfo pointing at the other end through this line.
                    // This gives the symmetric links that the loop search and simulation methods
                    // read through NodeLinksInfo.
                    currLine.LinkedNodesArray[0].NodeLinksInfo.Add(linkInfo);
                    LinkInfo linkInfo1 = new LinkInfo(currLine, currLine.LinkedNodesArray[0]);
                    currLine.LinkedNodesArray[1].NodeLinksInfo.Add(linkInfo1);
                }
            }

            foreach (var layer in m_LayerList)
            {
                foreach (var graph in layer.GraphList)
                {
                    if (graph == null)
                    {
                        continue;
                    }

                    // Only component graphs carry the error, diagnostic and enable state handled
                    // below.
                    if (!graph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
                    {
                        continue;
                    }

                    PGCmpntBase pgGraph = graph as PGCmpntBase;
                    if (pgGraph.IsCmpntError)
                    {
                        graph.SetForceColor(6, m_clrHaveError, false);
                    }
                    if (pgGraph.IsCmpntDiag)
                    {
                        graph.SetForceColor(9, m_clrdiag, false);
                    }
                    if (!pgGraph.IsCmpntEnable)
                    {
                        pgGraph.DisableItself(this);
                    }
                }
            }

            if (bLocalRebulid)//如果是本地反串行，就不需要去重建m_nSrcJumpGraphId，这个行为交给上一级反串行完成
            {
                return;
            }

            // Registers each jump destination under the key of its source jump, given as
            // (SrcJumpGraphId, SrcJmpGraphicID), appending itself as (GraphID, m_nID). A new key
            // is created when the source has not been registered yet, for example when the source
            // lies on a page rebuilt later.
            foreach (var graph in m_InputLayer.GraphList)
            {
                if (graph is PGCmpntInputJumpTo)
                {
                    PGCmpntInputJumpTo currJmpTo = graph as PGCmpntInputJumpTo;
                    //添加已存在的跳转点输出
                    JumpGraphBaseInfo jmpSrcKey = new JumpGraphBaseInfo(currJmpTo.SrcJumpGraphId, currJmpTo.SrcJmpGraphicID);
                    List<JumpGraphBaseInfo> dstJmpList = null;
                    if (s_lgcUnitJmpSrcToDstListDictArray[m_nLogicUnitID].TryGetValue(jmpSrcKey, out dstJmpList))
                    {
                        dstJmpList.Add(new JumpGraphBaseInfo(currJmpTo.GraphID, m_nID));
                        continue;
                    }
                    dstJmpList = new List<JumpGraphBaseInfo>();
                    dstJmpList.Add(new JumpGraphBaseInfo(currJmpTo.GraphID, m_nID));
                    s_lgcUnitJmpSrcToDstListDictArray[m_nLogicUnitID].Add(jmpSrcKey,dstJmpList);
                }
            }
            // Each source jump on this page makes sure its key exists. It creates an empty list
            // only when the key is missing, so destinations registered earlier by other pages are
            // kept.
            foreach (var graph in m_OutputLayer.GraphList)
            {
                if (graph is PGCmpntOutputJumpFrom)
                {
                    PGCmpntOutputJumpFrom currJmpFrom = graph as PGCmpntOutputJumpFrom;
                    //添加已存在的跳转点输出
                    JumpGraphBaseInfo jmpSrcKey = new JumpGraphBaseInfo(currJmpFrom.GraphID, m_nID);
                    List<JumpGraphBaseInfo> dstJmpList = null;
                    if (!s_lgcUnitJmpSrcToDstListDictArray[m_nLogicUnitID].TryGetValue(jmpSrcKey, out dstJmpList))
                    {
                        dstJmpList = new List<JumpGraphBaseInfo>();
                        s_lgcUnitJmpSrcToDstListDictArray[m_nLogicUnitID].Add(jmpSrcKey, dstJmpList);
                    }
                }
            }
            #endregion


        }

        /// <summary>
        /// Collects (data stack address, value) pairs for the simulation, cast to ushort. A jump
        /// destination contributes only when it carries the loop flag and GetSrcJmpValuesInfo fills
        /// both values with something other than -1. In that case its own nodes are also reset to
        /// the source value. Unflagged destinations add nothing. Any other input contributes only
        /// when it has exactly one node.
        /// </summary>
        public List<Tuple<ushort, ushort>> GetInputNodeParasForSimMode()
        {
            List<Tuple<ushort, ushort>> rtv = new List<Tuple<ushort, ushort>>();

            foreach (var item in m_InputLayer.GraphList)
            {
                if (item is PGCmpntInputJumpTo)
                {
                    PGCmpntInputJumpTo curJmp = item as PGCmpntInputJumpTo;
                    if (curJmp.HaveLoopFlag)
                    {
                        int srcJmpAddrInDataStack = -1;
                        long srcJmpNodeValue = -1;
                        GetSrcJmpValuesInfo(curJmp.SrcJmpGraphicID, curJmp.SrcJumpGraphId, ref srcJmpAddrInDataStack, ref srcJmpNodeValue);
                        if (srcJmpAddrInDataStack != -1 && srcJmpNodeValue != -1)//有源跳转点的情况下
                        {
                            // The -1 check comes before the cast, because -1 would otherwise turn
                            // into 65535.
                            rtv.Add(new Tuple<ushort, ushort>((ushort)srcJmpAddrInDataStack, (ushort)srcJmpNodeValue));
                            curJmp.ResetNodesValue(srcJmpNodeValue);
                        }
                    }
                    continue;
                }

                PGCmpntInput curInputEle = item as PGCmpntInput;
                if (curInputEle.NodeList != null && curInputEle.NodeList.Count == 1)
                {
                    BGNode curNode = curInputEle.NodeList.First<BGNode>();
                    // The casts to ushort are unchecked here, so an address or value outside
                    // 0..65535 keeps only its low 16 bits.
                    rtv.Add(new Tuple<ushort, ushort>((ushort)curNode.AddrInDataStack, (ushort)curNode.NodeValue));
                }
            }
            return rtv;
        }

        #region launch inner and view update parts of logic ussoc mode
        /// <summary>
        /// Writes values returned by the simulation back onto nodes, but only when bOutputChanged
        /// is set; bInputChanged is not read. Nodes of output graphs, and the non-input nodes of
        /// function blocks, take the value stored under their AddrInDataStack. Always returns true.
        /// </summary>
        public bool SetNodeValueInfoReturnedInSimMode(Dictionary<int, int> outputAddrToValDict, bool bInputChanged, bool bOutputChanged)
        {
            if (bOutputChanged)//所有的输出都随之改变
            {
                foreach (var item in m_OutputLayer.GraphList)
                {
                    PGCmpntOutput outputGraph = item as PGCmpntOutput;
                    foreach (BGNode node in outputGraph.NodeList)
                    {
                        int nodeVal_1 = 0;
                        // TryGetValue sets nodeVal_1 to 0 when the address is missing. The node
                        // keeps its old value, but a jump source still passes that 0 on to its
                        // destinations below.
                        if (outputAddrToValDict.TryGetValue(node.AddrInDataStack, out nodeVal_1))
                        {
                            node.NodeValue = nodeVal_1;
                        }
                        if (outputGraph is PGCmpntOutputJumpFrom)//跳转点输出允许一起改变，给对应的跳转点赋值
                        {
                            // A jump source passes the value on to the matching destination jumps
                            // so they show the same signal.
                            MatchNodeValueInfoOfDstJmpBySrc(outputGraph as PGCmpntOutputJumpFrom, -1, nodeVal_1, true);
                        }
                    }
                }
                foreach (var item in m_FunctionBlockLayer.GraphList)
                {
                    PGCmpntFuncBlock fb = item as PGCmpntFuncBlock;
                    foreach (BGNode node in fb.NodeList)
                    {
                        if (node.NodeType != NodeType.INPUT)
                        {
                            int nodeVal_1 = 0;
                            if (outputAddrToValDict.TryGetValue(node.AddrInDataStack, out nodeVal_1))
                            {
                                node.NodeValue = nodeVal_1;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// When inputs or outputs changed, copies value and address from the connected node into
        /// every linked non-output node of each function block. A node with several links ends up
        /// with the values of its last link. Always returns true.
        /// </summary>
        public bool SetNodeValueInfoReturnedInSimModeForReactive(bool bInputChanged, bool bOutputChanged)
        {
            if (bInputChanged || bOutputChanged)
            {
                foreach (var item in m_FunctionBlockLayer.GraphList)
                {
                    PGCmpntFuncBlock fb = item as PGCmpntFuncBlock;
                    // For templates that PGCommonDef allows to negate, inverted nodes get 1 when
                    // the connected value is 0 and 0 for any other value. For example, a connected
                    // value of 5 becomes 0.
                    if (PGCommonDef.IsFBCanNegate(fb.TemplateName))
                    {
                        foreach (BGNode node in fb.NodeList)
                        {
                            if (node.NodeType != NodeType.OUTPUT && node.NodeLinksInfo.Count > 0)
                            {
                                foreach (var link in node.NodeLinksInfo)
                                {
                                    if (node.BeInverted)
                                    {
                                        if (link.m_NodeConnected.NodeValue == 0)
                                        {
                                            node.NodeValue = 1;
                                        }
                                        else
                                        {
                                            node.NodeValue = 0;
                                        }
                                    }
                                    else
                                    {
                                        node.NodeValue = link.m_NodeConnected.NodeValue;
                                    }
                                    node.AddrInDataStack = link.m_NodeConnected.AddrInDataStack;
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (BGNode node in fb.NodeList)
                        {
                            if (node.NodeType != NodeType.OUTPUT && node.NodeLinksInfo.Count > 0)
                            {
                                foreach (var link in node.NodeLinksInfo)
                                {
                                    node.NodeValue = link.m_NodeConnected.NodeValue;
                                    node.AddrInDataStack = link.m_NodeConnected.AddrInDataStack;
                                }
                            }
                        }
                    }

                }
            }
            return true;
        }
        #endregion

    }
}
