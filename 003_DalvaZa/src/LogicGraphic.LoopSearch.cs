/*
 * Detects loops in a logic diagram that close through jump components, and keeps the loop paths
 * stored on input jumps up to date. SearchFbLoop_tie walks the links from one start graph toward
 * the other. The first walk collects the input jumps it meets as comma-separated records, and a
 * loop is reported when a walk reaches the other start function block. Records of that form drive
 * ChangeLoopStateOfDstJmpAffected when a line is added and FindRelaLoopGraphInfoList when graphs
 * are handled for removal. Both call FindClosedLoopStartingFromDstJmp to gather, per input jump,
 * the loop paths that cross given link lines. The path searches share stacks of jumps and function
 * blocks that are pushed on entry and popped on exit, so each stack describes only the current
 * path.
 */
using DORROVAN;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalvaZa
{
    public partial class LogicGraphic : DORROVANGraphic
    {
        /// <summary>
        /// Returns true when either walk reaches the other start graph as a function block. The
        /// forward walk runs first and also fills lst_dstJmpWithLoopAffected with the input jumps
        /// it meets. If the forward walk already finds a loop, the backward walk is skipped, so the
        /// list then holds only the jumps reached before the forward walk stopped.
        /// </summary>
        public bool SearchFbLoop_tie(BGGraph startGraph_searchForward,
            BGGraph startGraph_searchBackward,
            List<string> lst_dstJmpWithLoopAffected)
        {
            bool bExist_fbTofbLoop = false;
            
            // jmp collection --- forward
            long nSearchBackwardGraphId = -1;  // this graph is not a fb                                     
            if (startGraph_searchBackward is PGCmpntFuncBlock)
            {
                nSearchBackwardGraphId = startGraph_searchBackward.GraphID;  // this graph is fbloop
            }
            FindForward(startGraph_searchForward,
               ref lst_dstJmpWithLoopAffected,
               nSearchBackwardGraphId, ref bExist_fbTofbLoop);
            if (bExist_fbTofbLoop)
            {
                return true;
            }

            // jmp collection --- backward
            bExist_fbTofbLoop = false;
            long nSearchForwardGraphId = -1;  // this graph is not a fb                                     
            if (startGraph_searchForward is PGCmpntFuncBlock)
            {
                nSearchForwardGraphId = startGraph_searchForward.GraphID;  // this graph is fbloop
            }
            // FindBackward records nothing; it only reports through the flag whether the forward
            // start block can be reached from the backward start.
            FindBackward(startGraph_searchBackward, nSearchForwardGraphId, ref bExist_fbTofbLoop);
            if (bExist_fbTofbLoop)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Depth-first walk that descends only through function blocks and ends a branch at input
        /// jumps (which it records), plain inputs, non-component graphs and any other component
        /// kind. The result travels through bExist_fbTofbLoop; SearchFbLoop_tie and the recursive
        /// calls ignore the returned bool. That bool is false only when a node has a null link
        /// list. jmpDstGraphList is passed by ref but is only appended to.
        /// </summary>
        private bool FindForward(BGGraph startGraph,
            ref List<string> jmpDstGraphList,
            long lGraphItemId_fbLoopEnd, 
            ref bool bExist_fbTofbLoop)
        {
            if (startGraph == null)
            {
                return true;
            }
            // Graphs not derived from PGCmpntBase, such as link lines, end the branch;
            // IsSubclassOf also excludes PGCmpntBase itself.
            if (!startGraph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
            {
                return true;
            }

            if (startGraph is PGCmpntInputJumpTo)  // terminate condition 1
            {
                PGCmpntInputJumpTo dstJmpCmpnt = startGraph as PGCmpntInputJumpTo;
                // Records have five comma-separated fields: source jump graphic id, source jump
                // id, loop flag as 1 or 0, this graphic's m_nID and the input jump's GraphID. For
                // example, 4,17,1,2,33. FindClosedLoopStartingFromDstJmp later reads fields 3 and
                // 4 of this record.
                string sDstJmpInfo = dstJmpCmpnt.SrcJmpGraphicID.ToString() + ","
                    + dstJmpCmpnt.SrcJumpGraphId.ToString();
                if (dstJmpCmpnt.HaveLoopFlag)
                {
                    sDstJmpInfo += ",1";
                }
                else
                {
                    sDstJmpInfo += ",0";
                }

                sDstJmpInfo += "," +  m_nID.ToString();
                sDstJmpInfo += "," +  dstJmpCmpnt.GraphID.ToString();
                // An exact string match keeps one record per jump when several branches reach the
                // same jump.
                if (jmpDstGraphList.FindIndex(t=>{return t == sDstJmpInfo; }) < 0)
                {
                    jmpDstGraphList.Add(sDstJmpInfo);
                }
                return true;
            }
            if (startGraph is PGCmpntInput)  // terminate condition 1
            {
                return true;
            }
            if (startGraph is PGCmpntFuncBlock)
            {
                // Reaching the target block sets the shared flag, and every enclosing call returns
                // as soon as it sees the flag after its recursive call.
                if(startGraph.GraphID == lGraphItemId_fbLoopEnd)
                {
                    bExist_fbTofbLoop = true;
                    return true;
                }
                PGCmpntFuncBlock fb = startGraph as PGCmpntFuncBlock;
                int nIdxLvlInLoop = 0;
                int nInvolvedInLoopLvlCount = 0;
                if (fb.NodeList == null)
                {
                    return true;
                }
                int nListSize = fb.NodeList.Count;
                if (nListSize <= 0)
                {
                    return true;
                }
                int i = 0;
                // Nodes are visited in list order by an explicit index. Every branch either
                // advances i or sets node to null, and null is the only way the loop ends.
                BGNode node = fb.NodeList[i];
                while (node != null)
                {
                    // Output nodes are skipped, so this walk follows only the links of the block's
                    // other nodes.
                    if (node.NodeType == NodeType.OUTPUT)
                    {
                        if (i < nListSize - 1)
                        {
                            node = fb.NodeList[++i];
                        }
                        else
                        {
                            node = null;
                        }
                        continue;
                    }
                    nIdxLvlInLoop++;
                    if (node.NodeLinksInfo == null)
                    {
                        // A null link list aborts this whole block, leaving its later nodes
                        // unvisited.
                        return false;
                    }
                    int nLinkSize = node.NodeLinksInfo.Count;
                    // A node with no links is passed over and the walk moves on to the next node.
                    if (nLinkSize <= 0)
                    {
                        nInvolvedInLoopLvlCount++;
                        if (i < nListSize - 1)
                        {
                            node = fb.NodeList[++i];
                        }
                        else
                        {
                            node = null;
                        }
                        continue;
                    }

                    int j = 0;
                    LinkInfo link = node.NodeLinksInfo[j];
                    // Links are followed in order until one lacks a connected node or line; that
                    // link and every later link on this node are not visited.
                    while (link.m_NodeConnected != null && link.m_LineConnected != null)
                    {
                        // The next graph to visit is the owner of the node at the far end of the
                        // link.
                        BGGraph nodeOwnerGraph = (BGGraph)(((BGGraph)link.m_NodeConnected).m_Owner);

                        FindForward(nodeOwnerGraph, 
                            ref jmpDstGraphList,
                            lGraphItemId_fbLoopEnd,
                            ref bExist_fbTofbLoop);
                        if(bExist_fbTofbLoop)
                        {
                            return true;
                        }

                        // j stops at the last index, so a node with one link runs this body once.
                        if (j >= nLinkSize - 1)
                        {
                            break;
                        }
                        link = node.NodeLinksInfo[++j];
                    }
                    if (i < nListSize - 1)
                    {
                        node = fb.NodeList[++i];
                    }
                    else
                    {
                        node = null;
                        break;
                    }
                }
                // The node loop only exits with node null, so a function block returns true here
                // and the false below is not reached.
                if (node == null)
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
        /// <summary>
        /// Mirror of FindForward with the node roles swapped: input nodes are skipped, and a branch
        /// ends at output jumps and outputs without recording anything. A null or non-component
        /// start returns false here instead of true. SearchFbLoop_tie reads only the ref flag.
        /// </summary>
        private bool FindBackward(BGGraph startGraph,
            long lGraphItemId_fbLoopEnd,
            ref bool bExist_fbTofbLoop)
        {
            if (startGraph == null)
            {
                return false;  
            }
            if (!startGraph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
            {
                return false;
            }

            if (startGraph is PGCmpntOutputJumpFrom)  // terminate condition 1
            {
                return true;
            }
            if (startGraph is PGCmpntOutput)  // terminate condition 1
            {
                return true;
            }
            if (startGraph is PGCmpntFuncBlock)
            {
                // Unlike FindForward, the -1 value meaning "no target block" is checked before the
                // ids are compared.
                if (lGraphItemId_fbLoopEnd != -1 && startGraph.GraphID == lGraphItemId_fbLoopEnd)
                {
                    bExist_fbTofbLoop = true;
                    return true;
                }
                PGCmpntFuncBlock fb = startGraph as PGCmpntFuncBlock;
                int nIdxLvlInLoop = 0;
                int nInvolvedInLoopLvlCount = 0;
                if (fb.NodeList == null)
                {
                    return false;
                }
                int nListSize = fb.NodeList.Count;
                if (nListSize <= 0)
                {
                    return false;
                }
                int i = 0;
                BGNode node = fb.NodeList[i];
                while (node != null)
                {
                    // Input nodes are skipped, so only the links of the block's other nodes lead
                    // further.
                    if (node.NodeType == NodeType.INPUT)
                    {
                        if (i < nListSize - 1)
                        {
                            node = fb.NodeList[++i];
                        }
                        else
                        {
                            node = null;
                        }
                        continue;
                    }
                    nIdxLvlInLoop++;
                    if (node.NodeLinksInfo == null)
                    {
                        return false;
                    }
                    int nLinkSize = node.NodeLinksInfo.Count;
                    if (nLinkSize <= 0)
                    {
                        nInvolvedInLoopLvlCount++;
                        if (i < nListSize - 1)
                        {
                            node = fb.NodeList[++i];
                        }
                        else
                        {
                            node = null;
                        }
                        continue;
                    }

                    int j = 0;
                    LinkInfo link = node.NodeLinksInfo[j];
                    // The same stop rule as the forward walk applies: the first link with a null
                    // node or line ends the scan of this node.
                    while (link.m_NodeConnected != null && link.m_LineConnected != null)
                    {
                        BGGraph nodeOwnerGraph = (BGGraph)(((BGGraph)link.m_NodeConnected).m_Owner);
                        FindBackward(nodeOwnerGraph, lGraphItemId_fbLoopEnd, ref bExist_fbTofbLoop);
                        if (bExist_fbTofbLoop)
                        {
                            return true;
                        }

                        if (j >= nLinkSize - 1)
                        {
                            break;
                        }
                        link = node.NodeLinksInfo[++j];
                    }
                    if (i < nListSize - 1)
                    {
                        node = fb.NodeList[++i];
                    }
                    else
                    {
                        node = null;
                        break;
                    }
                }
                if (node == null)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            return true; // We can not reach here
        }

        /// <summary>
        /// Joins the stack entries with '-' from bottom to top; Stack.ToArray lists the top first,
        /// so the loop runs from the end of the array. For example, pushing "2,5" then "2,9" with
        /// self "3,1" gives "2,5-2,9-3,1". With an empty self, the trailing dash is cut and the
        /// result is "2,5-2,9".
        /// </summary>
        private string GetOnePath(Stack<string> stack_dstJmp, string self)
        {
            string[] arr = stack_dstJmp.ToArray();
            string sPath = "";
            for (int i = arr.Length - 1; i >= 0; --i)
            {
                sPath += arr[i].ToString() + "-";
            }
            // With an empty self the stack must hold at least one entry, since the removal assumes
            // a trailing separator was written.
            if (self == string.Empty)
            {
                sPath = sPath.Remove(sPath.Length - 1, 1);
            }
            else
            {
                sPath +=  self;
            }
            return sPath;
        }

        /// <summary>
        /// Builds the same bottom-to-top join as GetOnePath, but with a separator chosen by the
        /// caller.
        /// </summary>
        private string GetOnePath_fbInLoop(Stack<string> stack_fbInLoop, string self, char separator)
        {
            string[] arr = stack_fbInLoop.ToArray();
            string sPath = "";
            for (int i = arr.Length - 1; i >= 0; --i)
            {
                sPath += arr[i].ToString() + separator;
            }
            if(self == string.Empty)
            {
                sPath = sPath.Remove(sPath.Length - 1, 1);
            }
            else
            {
                sPath += self;
            }
            return sPath;
        }

        /// <summary>
        /// Joins every entry except the top of the stack (arr[0]), oldest first. For example,
        /// pushes A, B, C give "A-B". With fewer than two entries the result is an empty string.
        /// </summary>
        private string GetOnePathWithoutLast(Stack<string> stack_dstJmp)
        {
            string[] arr = stack_dstJmp.ToArray();
            string sPath = "";
            if (arr.Length >= 2)
            {
                for (int i = arr.Length - 1; i >= 1; --i)
                {
                    sPath += arr[i].ToString() + "-";
                }
                sPath = sPath.Remove(sPath.Length - 1, 1);
            }
            return sPath;
        }

        /// <summary>
        /// Handles one newly added link line. The line becomes the line a loop path must cross.
        /// Loop paths through it are collected for each jump record in lst_dstJmpWithLoopInfo, and
        /// the collected paths are then stored on the affected input jumps.
        /// </summary>
        public void ChangeLoopStateOfDstJmpAffected(List<string> lst_dstJmpWithLoopInfo, 
            BGLinkLine lnklineToAdd)
        {
            Dictionary<string, List<string>> dict_dstJmpInfoToloopPathToAddList =
                new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> dict_dstJmpInfoTofbPathsInLoopList =
                 new Dictionary<string, List<string>>();
            List<BGLinkLine> lst_addLinkLine = new List<BGLinkLine>();
            // FindClosedLoopStartingFromDstJmp takes a list of lines, so the single new line is
            // wrapped in a list of one.
            lst_addLinkLine.Add(lnklineToAdd);
            FindClosedLoopStartingFromDstJmp(lst_dstJmpWithLoopInfo, lst_addLinkLine,
                dict_dstJmpInfoToloopPathToAddList,  dict_dstJmpInfoTofbPathsInLoopList);
            ChangLoopInfoOnDstJmpAccordingToFullPath_add(dict_dstJmpInfoToloopPathToAddList,
                 dict_dstJmpInfoTofbPathsInLoopList);
        }

        /// <summary>
        /// For each input-jump key with at least one new loop path, stores the paths directly on
        /// the jump if it already has its loop flag. Otherwise the paths are first offered to this
        /// graphic's loop jumps, then to other graphics through an event. Only if nothing accepts
        /// any path does this jump become the loop jump holding them.
        /// </summary>
        private void ChangLoopInfoOnDstJmpAccordingToFullPath_add(Dictionary<string, List<string>> dict_dstJmpInfoToloopPathToAddList,
             Dictionary<string, List<string>> dict_dstJmpInfoTofbPathsInLoopList)
        {
            foreach (KeyValuePair<string, List<string>> kvp in dict_dstJmpInfoToloopPathToAddList)
            {
                if (kvp.Value.Count <= 0)
                    continue;
                // Keys are written by FindClosedLoopStartingFromDstJmp as "graphicId,jumpId"; any
                // other shape is skipped.
                string[] arrKey = kvp.Key.Split(',');
                if (arrKey.Length != 2)
                    continue;
                // Only the jump id is used, and it is looked up in this graphic through
                // GetGraphQuick; a miss skips the key.
                BGGraph dstJmpGraph = GetGraphQuick(Convert.ToInt64(arrKey[1]));
                if (dstJmpGraph == null)
                    continue;

                List<string> fbPathsInLoop = null;
                // FindClosedLoopStartingFromDstJmp fills both dictionaries with the same keys. If
                // this key were missing, TryGetValue would leave fbPathsInLoop null.
                dict_dstJmpInfoTofbPathsInLoopList.TryGetValue(kvp.Key, out fbPathsInLoop);

                PGCmpntInputJumpTo dstJmpCmpnt = dstJmpGraph as PGCmpntInputJumpTo;
                if (dstJmpCmpnt.HaveLoopFlag)
                {
                    dstJmpCmpnt.AppendLoopPathsDirectly(kvp.Value, fbPathsInLoop);
                }
                else
                {
                    // nRet counts what this graphic's loop jumps accepted, and it is compared
                    // against the number of paths offered.
                    int nRet = AddLoopPathListInThisGraphic(kvp.Value, fbPathsInLoop);
                    // When fewer paths were accepted than offered, the paths are also offered to
                    // other graphics through the SetProperties event.
                    if (nRet < kvp.Value.Count)
                    {
                        string sLoopPathInfo = "";
                        string sFbPathInInfo = "";
                        // The event parameter is '#'-separated: logic unit id, graphic id, loop
                        // paths joined by '*', then function-block paths joined by '*' when there
                        // are any. For example, 1#2#a*b#c.
                        string sPara = m_nLogicUnitID.ToString() + "#" + m_nID.ToString(); ;
                        foreach (string spath in kvp.Value)
                        {
                            sLoopPathInfo += spath + "*";
                        }
                        // kvp.Value is non-empty here, so the string always ends in '*' and the
                        // trailing separator is always trimmed.
                        if (sLoopPathInfo != string.Empty && sLoopPathInfo.Last() == '*')
                        {
                            sLoopPathInfo = sLoopPathInfo.Remove(sLoopPathInfo.Length - 1);
                            sPara += "#" + sLoopPathInfo;
                        }
                        foreach (string spath in fbPathsInLoop)
                        {
                            sFbPathInInfo += spath + "*";
                        }
                        // With no function-block paths, this segment and its '#' are left out of
                        // sPara.
                        if (sFbPathInInfo != string.Empty && sFbPathInInfo.Last() == '*')
                        {
                            sFbPathInInfo = sFbPathInInfo.Remove(sFbPathInInfo.Length - 1);
                            sPara += "#" + sFbPathInInfo;
                        }

                        SetPropertiesEventArgs args = new SetPropertiesEventArgs("AddLoopPathListInOtherGraphics", 
                            sPara, "");
                        (m_GraphicView as DalvaZa).EventHandlers(EventType.SetProperties, args);
                        // The handler reports its count in m_strValue, which must parse as an
                        // integer; Int32.Parse throws otherwise.
                        nRet += Int32.Parse(args.m_strValue);
                    }
                    // Example: with two paths, if no loop jump here accepts them (0) and the event
                    // returns "0", nRet is 0 and this jump becomes the loop jump holding both
                    // paths. HaveLoopFlag is read again because the calls above run in between.
                    if (nRet <= 0 && !dstJmpCmpnt.HaveLoopFlag)
                    {
                        dstJmpCmpnt.SetLoopFlag(true);
                        dstJmpCmpnt.AppendLoopPathsDirectly(kvp.Value, fbPathsInLoop);
                    }
                }
            }
        }

        /// <summary>
        /// Offers the paths to each input jump in m_InputLayer whose loop flag is set; jumps
        /// without the flag are left untouched. A null path list, or a layer with no flagged jumps,
        /// gives 0.
        /// </summary>
        public int AddLoopPathListInThisGraphic(List<string> lst_loopPath, List<string> lst_fbPathsInLoop)
        {
            if(lst_loopPath == null)
            {
                return 0;
            }
            int nRet = 0;
            // nRet sums the results of all looped jumps in the layer.
            foreach (BGGraph gp in m_InputLayer.GraphList)
            {
                if (gp is PGCmpntInputJumpTo)
                {
                    PGCmpntInputJumpTo dstJmpCmpnt = gp as PGCmpntInputJumpTo;
                    if (dstJmpCmpnt.HaveLoopFlag)
                    {
                        nRet += dstJmpCmpnt.AppendToLoopPath(lst_loopPath, lst_fbPathsInLoop);
                    }
                }
            }
            return nRet;
        }

        /// <summary>
        /// Marks the input jump whose GraphID is lGraphItemId as a loop jump, stores the paths on
        /// it and returns AppendLoopPathsDirectly's result. It returns 0 when the list is null,
        /// when no input jump in m_InputLayer has that id, or when the jump is already flagged.
        /// </summary>
        public int AddLoopPathListInThisGraphicDirectly(long lGraphItemId, List<string> lst_loopPath, List<string> lst_fbLoopPath)
        {
            if (lst_loopPath == null)
            {
                return 0;
            }
            int nRet = 0;
            // lGraphItemId is dst jmp :
            foreach (BGGraph gp in m_InputLayer.GraphList)
            {
                if (lGraphItemId == gp.GraphID && gp is PGCmpntInputJumpTo)
                {
                    PGCmpntInputJumpTo dstJmpCmpnt = gp as PGCmpntInputJumpTo;
                    if (!dstJmpCmpnt.HaveLoopFlag)
                    {
                        dstJmpCmpnt.SetLoopFlag(true);
                        nRet = dstJmpCmpnt.AppendLoopPathsDirectly(lst_loopPath, lst_fbLoopPath);
                    }
                }
            }
            return nRet;
        }


        /// <summary>
        /// Classifies each graph in graphList. Type 1 is an input jump, recorded as
        /// "graphicId,jumpId" in lst_dstJmpToRemoveFromLoopPathInfo. Type 2 is an output jump;
        /// every input jump it reaches is recorded there. Type 3 is a function block or a plain
        /// line; loop paths crossing its lines are gathered into the two dictionaries. Returns
        /// false only for a null or empty graphList.
        /// </summary>
        public bool FindRelaLoopGraphInfoList(List<BGGraph> graphList, List<string> lst_dstJmpWithLoopInfo,
            List<string> lst_dstJmpToRemoveFromLoopPathInfo,
            Dictionary<string, List<string>> dict_dstJmpInfoToloopPathToDisappearList,
            Dictionary<string, List<string>> dict_dstJmpInfoTofbLoopPathToDisprList)
        {
            if (graphList == null || graphList.Count <= 0)
            {
                return false;
            }
            // For a plain line this list grows across iterations, while a function block replaces
            // it with that block's own lines.
            List<BGLinkLine> lst_linklineToDel = new List<BGLinkLine>();
            foreach (BGGraph graph in graphList)
            {
                // A value of 0 means none of the type checks matched, and the graph adds nothing.
                int nLinkType = 0;
                BGGraph goodGraph = null;
                if (graph is BGLinkLine)
                {
                    BGLinkLine lnkLine = graph as BGLinkLine;
                    // Only a line with exactly two linked nodes is classified.
                    if (lnkLine.LinkedNodesArray.Length != 2)
                    {
                        continue;
                    }
                    BGNode node0 = lnkLine.LinkedNodesArray[0];
                    BGNode node1 = lnkLine.LinkedNodesArray[1];
                    BGGraph graph0 = node0.GraphOwner as BGGraph;
                    BGGraph graph1 = node1.GraphOwner as BGGraph;
                    if (graph0 is PGCmpntInputJumpTo &&
                        (graph0 as PGCmpntInputJumpTo).GetGraphCountLinked() <= 1)  // Once a dstJmp is removed, dstJmp node maybe not left linked
                    {
                        nLinkType = 1;
                        goodGraph = graph0;
                    }
                    else if (graph1 is PGCmpntInputJumpTo &&
                        (graph1 as PGCmpntInputJumpTo).GetGraphCountLinked() <= 1)
                    {
                        nLinkType = 1;
                        goodGraph = graph1;
                    }
                    else if (graph0 is PGCmpntOutputJumpFrom)
                    {
                        nLinkType = 2;
                        goodGraph = graph0;
                    }
                    else if (graph1 is PGCmpntOutputJumpFrom)
                    {
                        nLinkType = 2;
                        goodGraph = graph1;
                    }
                    else
                    {
                        // The forward walk starts from node0's owner only when node0 is an output
                        // and node1 an input; in every other arrangement it starts from node1's
                        // owner. lst_dstJmpWithLoopInfo is passed by ref and is read afterwards.
                        if (node0.NodeType == NodeType.OUTPUT && node1.NodeType == NodeType.INPUT)
                        {
                            FindForward_LoopUntie(node0.GraphOwner as BGGraph,
                                ref lst_dstJmpWithLoopInfo);
                        }
                        else
                        {
                            FindForward_LoopUntie(node1.GraphOwner as BGGraph,
                                ref lst_dstJmpWithLoopInfo
                                );
                        }
                        nLinkType = 3;
                        goodGraph = lnkLine;
                    }
                }
                else if (graph is PGCmpntInputJumpTo)
                {
                    // An input jump with no node linked to another graph is skipped.
                    if (!(graph as PGCmpntInputJumpTo).IsHaveNodeLinkedToOtherGraph())
                    {
                        continue;
                    }
                    nLinkType = 1;
                    goodGraph = graph;
                }
                else if (graph is PGCmpntOutputJumpFrom)
                {
                    if (((graph as PGCmpntOutputJumpFrom).GetGraphLinked()) == null)
                    {
                        continue;
                    }
                    nLinkType = 2;
                    goodGraph = graph;
                }
                else if (graph is PGCmpntFuncBlock)
                {
                    PGCmpntFuncBlock fb = graph as PGCmpntFuncBlock;
                    // A function block is handled only when both its left and right sides link to
                    // other graphs; otherwise it is skipped.
                    if (!(fb.IsHaveLeftNodeLinkedToOtherGraph() && fb.IsHaveRightNodeLinkedToOtherGraph()))
                    {
                        continue;
                    }
                    FindForward_LoopUntie(graph,
                        ref lst_dstJmpWithLoopInfo
                        );
                    goodGraph = graph;
                    nLinkType = 3;
                }
                if (nLinkType == 1)  // dstJmpCmpnt
                {
                    string si = "";
                    // The key pairs this graphic's m_nID with the jump id, the same form
                    // FindClosedLoopStartingFromDstJmp uses for its dictionary keys.
                    si = m_nID.ToString() + "," + goodGraph.GraphID.ToString();
                    lst_dstJmpToRemoveFromLoopPathInfo.Add(si);
                }
                else if (nLinkType == 2)  // srcJmpCmpnt
                {
                    // Each input jump the output jump reaches is recorded with its own graphic id,
                    // taken from JumpGraphBaseInfo.
                    List<JumpGraphBaseInfo> lst_dstJmpInfo = GetAllDstGraphInfoListFromOneSrcJmp((goodGraph as PGCmpntOutputJumpFrom));
                    if (lst_dstJmpInfo == null || lst_dstJmpInfo.Count <= 0)  // No connected dst jmp, means that this src jmp do not affect any loop
                    {
                        // Skips this element; later elements in graphList are still processed.
                        continue;
                    }
                    foreach (JumpGraphBaseInfo jmpBase in lst_dstJmpInfo)
                    {
                        string si = jmpBase._lGraphicId.ToString() + "," + jmpBase._jmpGraphId.ToString();
                        lst_dstJmpToRemoveFromLoopPathInfo.Add(si);
                    }
                }
                else if (nLinkType == 3)  // middle graph
                {
                    if (lst_dstJmpWithLoopInfo.Count <= 0)  // No connected dst jmp, means that this fb do not affect any loop
                    {
                        continue;
                    }
                }
                // lst_dstJmpWithLoopInfo is not cleared inside the loop, so it may also hold
                // records gathered in earlier iterations.
                if (nLinkType == 3 && lst_dstJmpWithLoopInfo.Count > 0)
                {
                    if (goodGraph is PGCmpntFuncBlock)
                    {
                        lst_linklineToDel = (goodGraph as PGCmpntFuncBlock).GetAllLineLinked();
                    }
                    else
                    {
                        lst_linklineToDel.Add(goodGraph as BGLinkLine);
                    }
                    // The paths gathered here cross one of the lines in lst_linklineToDel, and
                    // they are merged per jump key into the two dictionaries.
                    FindClosedLoopStartingFromDstJmp(lst_dstJmpWithLoopInfo, 
                        lst_linklineToDel,
                        dict_dstJmpInfoToloopPathToDisappearList,
                        dict_dstJmpInfoTofbLoopPathToDisprList);
                }
            }
            return true;
        }

        /// <summary>
        /// Each record has five comma-separated fields; fields 3 and 4 give the graphic and input
        /// jump ids. For example, "4,17,1,2,33" searches from jump 33 when m_nID is 2. Records from
        /// other graphics are not searched but still get an empty entry under their key, so one
        /// call adds the same keys to both dictionaries. A record with fewer than five fields
        /// throws. Always returns true.
        /// </summary>
        private bool FindClosedLoopStartingFromDstJmp(List<string> lst_dstJmpWithLoopInfo,
            List<BGLinkLine> lst_linklineToDel,
            Dictionary<string, List<string>> dict_dstJmpInfoToloopPathToDisappearList,
            Dictionary<string, List<string>> dict_dstJmpInfoTofbPathsInLoopToDisappearList)
        {
            foreach (string sInfo in lst_dstJmpWithLoopInfo)
            {
                string[] arr = sInfo.Split(',');
                long lGraphicId_space = Int64.Parse(arr[3]);
                long lGraphItemId_dstJmp = Int64.Parse(arr[4]);
                List<string> loopPathList = new List<string>();
                List<string> fbPathsInLoop = new List<string>();
                if (lGraphicId_space == m_nID)
                {
                    BGGraph dstJmp = GetGraphQuick(lGraphItemId_dstJmp);
                    FindClosedLoopStartingFromDstJmpEx(dstJmp as PGCmpntInputJumpTo,
                        lst_linklineToDel,
                        loopPathList,
                        fbPathsInLoop);
                }
                string sDstJmp = arr[3] + "," + arr[4];
                List<string> listTemp;
                if (dict_dstJmpInfoToloopPathToDisappearList.TryGetValue(sDstJmp, out listTemp))
                {
                    // A key already stored with a null list is left as it is, and the new paths
                    // for that key are dropped.
                    if (listTemp != null)
                    {
                        listTemp.AddRange(loopPathList);
                    }
                }
                else
                {
                    dict_dstJmpInfoToloopPathToDisappearList.Add(sDstJmp, loopPathList);
                }

                List<string> listTemp2;
                if (dict_dstJmpInfoTofbPathsInLoopToDisappearList.TryGetValue(sDstJmp, out listTemp2))
                {
                    if (listTemp2 != null)
                    {
                        listTemp2.AddRange(fbPathsInLoop);
                    }
                }
                else
                {
                    dict_dstJmpInfoTofbPathsInLoopToDisappearList.Add(sDstJmp, fbPathsInLoop);
                }
            }

            return true;
        }

        /// <summary>
        /// Starts a loop search at one input jump. The jump needs exactly one node with at least
        /// one link. "m_nID,jumpId" is pushed as the root of stack_dstJmp for the whole search, and
        /// FindBackward_LoopUntie runs once per usable link with fresh function-block stacks.
        /// </summary>
        private bool FindClosedLoopStartingFromDstJmpEx(PGCmpntInputJumpTo dstJmp,
            List<BGLinkLine> lst_linklineToDel,
            List<string> loopPathList,
            List<string> fbPathsInLoop)
        {
            if (dstJmp.NodeList == null || dstJmp.NodeList.Count != 1)
            {
                return false;
            }
            if (dstJmp.NodeList[0].NodeLinksInfo.Count <= 0)
            {
                return false;
            }

            Stack<string> stack_dstJmp = new Stack<string>();
            string sFstDstJmpInfo = m_nID.ToString() + "," + dstJmp.GraphID.ToString();
            stack_dstJmp.Push(sFstDstJmpInfo);
            List<long> lstSrcFbGraphId = new List<long>();

            foreach (LinkInfo linkInfo in dstJmp.NodeList[0].NodeLinksInfo)
            {
                if (linkInfo.m_LineConnected == null || linkInfo.m_NodeConnected == null)
                {
                    continue;
                }

                BGGraph linkGraph = linkInfo.m_LineConnected as BGGraph;
                bool bContainLinkLineToDel = false;
                // The flag starts true when the first hop is itself one of the given lines, and
                // FindBackward_LoopUntie carries it along the path.
                if (lst_linklineToDel != null &&
                    lst_linklineToDel.FindIndex(t => { return t.GraphID == linkGraph.GraphID; }) >= 0)
                {
                    bContainLinkLineToDel = true;
                }
                BGGraph nodeOwnerGraph = ((BGGraph)linkInfo.m_NodeConnected).GraphOwner as BGGraph;

                // A second link to an owner that was already searched is followed again only if
                // that link is one of the given lines. For example, two lines from the same block,
                // where only the second is listed, give two searches.
                if (lstSrcFbGraphId.Contains(nodeOwnerGraph.GraphID) && 
                    !bContainLinkLineToDel)
                {
                    continue;
                }
                else
                {
                    if (!lstSrcFbGraphId.Contains(nodeOwnerGraph.GraphID))
                    {
                        lstSrcFbGraphId.Add(nodeOwnerGraph.GraphID);
                    }
                    // Fresh stacks for each link, so a search never sees function blocks pushed
                    // while searching another link.
                    Stack<long> stack_fb = new Stack<long>();
                    Stack<string> stack_fbPath = new Stack<string>();
                    string linkLineInfo = ConverListToString(lst_linklineToDel);
                    FindBackward_LoopUntie(sFstDstJmpInfo, nodeOwnerGraph, linkLineInfo, lst_linklineToDel,
                        ref bContainLinkLineToDel,
                        stack_dstJmp,
                        loopPathList,
                        null,
                        stack_fb,
                        stack_fbPath,
                        fbPathsInLoop,
                        null);
                }
            }
            // Removes the root pushed above, leaving the local stack empty.
            stack_dstJmp.Pop();
            return true;
        }

        private string ConverListToString(List<BGLinkLine> linklines)
        {
            string  si = m_nID.ToString() + "*";
            foreach(BGLinkLine line in linklines)
            {
                si += line.GraphID.ToString() + "-";
            }
            // si is never empty here, because it starts with the graphic id and '*'.
            if(si != string.Empty && si.Last() == '-')
            {
                si = si.Remove(si.Length - 1);
            }
            return si;
        }
        /// <summary>
        /// Recursive search from startGraph through function blocks toward output jumps. Each
        /// function block pushes its OrderIdInAllFB onto stack_fb on entry and pops it on leaving,
        /// so stack_fb lists the blocks on the current path. At an output jump, the path and all
        /// shared stacks and result lists are handed to FindJ2JLoopPathStartWithSrcJmp_untie. Other
        /// component kinds end the branch, and recursive callers ignore the return value.
        /// </summary>
        private bool FindBackward_LoopUntie(string fstDstJmpVertexInfo,
            BGGraph startGraph,
            string linkLineInfo,
            List<BGLinkLine> lst_linklineToDel,
            ref bool bContainLinkLineToDel,
            Stack<string> stack_dstJmp,
            List<string> loopPathList,
            List<string> localLoopPathList,
            Stack<long> stack_fb,
            Stack<string> stack_fbPath,
            List<string> fbPathsInLoop,
            List<string> localFbPathsInLoop)
        {
            if (startGraph == null)
            {
                return false;  // No Link!
            }
            if (!startGraph.GetType().IsSubclassOf(typeof(PGCmpntBase)))
            {
                return false;  // It is a link line!
            }
            if (startGraph is PGCmpntFuncBlock)
            {
                PGCmpntFuncBlock fb = startGraph as PGCmpntFuncBlock;
                int nIdxLvlInLoop = 0;
                int nInvolvedInLoopLvlCount = 0;
                if (fb.NodeList == null)
                {
                    return false; // No Link!
                }
                int nListSize = fb.NodeList.Count;
                if (nListSize <= 0)
                {
                    return false; // No Link!
                }
                // The push happens only after the null and empty checks, so each later return pops
                // it exactly once.
                stack_fb.Push(fb.OrderIdInAllFB);
                int i = 0;
                BGNode node = fb.NodeList[i];
                while (node != null)
                {
                    // Input nodes are skipped, as in FindBackward, so only the links of the
                    // block's other nodes are followed.
                    if (node.NodeType == NodeType.INPUT)
                    {
                        if (i < nListSize - 1)
                        {
                            node = fb.NodeList[++i];
                        }
                        else
                        {
                            node = null;
                        }
                        continue;
                    }
                    nIdxLvlInLoop++;
                    if (node.NodeLinksInfo == null)
                    {
                        stack_fb.Pop();
                        return false;  // No Link!
                    }
                    int nLinkSize = node.NodeLinksInfo.Count;
                    if (nLinkSize <= 0)
                    {
                        nInvolvedInLoopLvlCount++;
                        if (i < nListSize - 1)
                        {
                            node = fb.NodeList[++i];
                        }
                        else
                        {
                            node = null;
                        }
                        continue;
                    }

                    int j = 0;
                    LinkInfo link = node.NodeLinksInfo[j];
                    while (link.m_NodeConnected != null && link.m_LineConnected != null)
                    {
                        // The flag is saved per link and restored after the recursive call, so a
                        // listed line marks only the paths that pass through it. For example, if
                        // the first link is listed and the second is not, the second branch starts
                        // with the flag as it was on entry.
                        bool thisLnkLineContainLinkLineToDe = bContainLinkLineToDel;
                        if (!bContainLinkLineToDel && lst_linklineToDel != null)
                        {
                            if (lst_linklineToDel.FindIndex(t => { return t.GraphID == ((BGGraph)link.m_LineConnected).GraphID; }) >= 0)
                            {
                                bContainLinkLineToDel = true;
                            }
                        }
                        BGGraph nodeOwnerGraph = (BGGraph)(((BGGraph)link.m_NodeConnected).m_Owner);
                        FindBackward_LoopUntie(fstDstJmpVertexInfo, nodeOwnerGraph,linkLineInfo,
                            lst_linklineToDel,
                            ref bContainLinkLineToDel,
                            stack_dstJmp,
                            loopPathList,
                            localLoopPathList,
                            stack_fb,
                            stack_fbPath,
                            fbPathsInLoop,
                            localFbPathsInLoop);
                        bContainLinkLineToDel = thisLnkLineContainLinkLineToDe;
                        
                        if (j >= nLinkSize - 1)
                        {
                            break;
                        }
                        link = node.NodeLinksInfo[++j];
                    }
                    if (i < nListSize - 1)
                    {
                        node = fb.NodeList[++i];
                    }
                    else
                    {
                        node = null;
                        break;
                    }
                }
                if (node == null)
                {
                    stack_fb.Pop();
                    return true;  
                }
            }
            else if (startGraph is PGCmpntOutputJumpFrom)
            {
                // The chain of function blocks currently on stack_fb is turned into one path
                // string for this output jump.
                string sPath = GetOnePath(stack_fb);
                // A chain that shares a non-empty common subpath with any chain already on
                // stack_fbPath ends the branch without a further jump-to-jump search.
                if (IsHaveOverlapPath(stack_fbPath, sPath))
                {
                    return true;
                }
                else
                {
                    // The chain is pushed before the call and popped after it, so stack_fbPath
                    // holds only the chains on the current path.
                    stack_fbPath.Push(sPath);
                    FindJ2JLoopPathStartWithSrcJmp_untie(fstDstJmpVertexInfo,
                        startGraph as PGCmpntOutputJumpFrom,
                        linkLineInfo,
                        lst_linklineToDel,
                        ref bContainLinkLineToDel,
                        stack_dstJmp,
                        loopPathList,
                        localLoopPathList,
                        stack_fbPath,
                        fbPathsInLoop, 
                        localFbPathsInLoop);
                    stack_fbPath.Pop();
                }
            }
            else
            {
                return true; //  not funcblock or jumpTo!
            }
            return true;
        }
        /// <summary>
        /// Returns true when some path on the stack shares a non-empty longest common subpath with
        /// sPath, as computed by FindLongestCommonSubPathString; an empty stack gives false.
        /// </summary>
        private bool IsHaveOverlapPath(Stack<string> pathStack, string sPath)
        {
            foreach (string str in pathStack)
            {
                if (FindLongestCommonSubPathString(str, sPath) != "")
                {
                    return true;
                }
            }
            return false;
        }
    }
}
