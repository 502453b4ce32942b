/*
 * Routes the link lines between component nodes as ordered lists of right-angle break points that
 * step around component rectangles, mostly with a 3-unit clearance. A rebuild starts in
 * RebuildAllLinkLinePathFromNode, which reroutes each wire of a node through RebuildOneLinePath
 * and AutomaticPathPlanning and unions the wires' bounds into a refresh area. While a route is
 * built, GetNextBreakPtOnHoriz and GetNextBreakPtOnVert pick the next corner along a row or
 * column, stopping short of the nearest blocking graph. In some cases they hand over to the
 * SameHorizLine or SameVertLine helpers, which append a finishing detour that ends on the end
 * point. Obstacles come from the input, output and function-block layers, queried through
 * GetGraphListCrossingLine and GetGraphListInRect.
 */
using DORROVAN;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DalvaZa
{
    public partial class LogicGraphic : DORROVANGraphic
    {
        /// <summary>
        /// 处理以下特例导线折线点(也即按照主区折线点算法计算的点与复合区的交点)
        /// 1.起始点的水平向右的引线与终点水平向左的引线在同一条直线上时,求得的折线点单一化成一个点。
        /// 2.折线点所构成的导线与复合区相交。
        /// </summary>
        /// <param name="nodeStart">起始点</param>
        /// <param name="nodeEnd">终点</param>
        /// <param name="ptStart">起始点的水平向右的引线坐标</param>
        /// <param name="ptEnd">终点水平向左的引线坐标</param>
        /// <param name="bReversed">是否交换起始点与终点位置</param>
        /// <param name="allBreakPts">计算出来的折线点</param>
        /// <returns></returns>
        public bool AutomaticPathPlanning_RectIntersectWithCompoundMainSection(BGNode nodeStart, BGNode nodeEnd
            , PointF ptStart, PointF ptEnd, bool bReversed, ref List<PointF> allBreakPts)
        {
            // Appends a full detour onto allBreakPts without clearing it. Each branch leaves the
            // start component vertically past one of its edges and hands the middle stretch to
            // AutomaticPathPlanning_generalCase. It then walks back to the end lead, so the return
            // value is whatever that general case reports.
            bool bRst = true;

            PointF[] ptsOut = new PointF[2];

            RectangleF rectOut = RectangleF.Empty;

            // Both bounds come from the nodes' owners cast directly to PGCmpntBase, so an owner of
            // another type makes the cast throw.
            RectangleF rectStart = ((PGCmpntBase)nodeStart.GraphOwner).GetTrueBound();

            RectangleF rectEnd = ((PGCmpntBase)nodeEnd.GraphOwner).GetTrueBound();

            //交换起始点和终点
            if (bReversed)
            {
                // Only the two rectangles swap; ptStart and ptEnd keep their given roles, so with
                // bReversed each lead is routed around the other node's component.
                RectangleF rectTmp = rectStart;
                rectStart = rectEnd;
                rectEnd = rectTmp;
            }

            // The inflated copies feed only the relative-position test; the corners below use the
            // uninflated rectangles plus their own 3-unit offsets.
            SizeF sizeInflation = new SizeF(3.0F, 3.0F);

            RectangleF rectStart1 = rectStart;

            RectangleF rectEnd1 = rectEnd;

            rectStart1.Inflate(sizeInflation);

            rectEnd1.Inflate(sizeInflation);

            // Values 0 and 1 select the two plain layouts, and any other value falls through to
            // the signed Y comparison of the two leads.
            int nRelativePosition = BGCommonDef.GetRelativePosition(rectStart1, rectEnd1);

            //在上方
            if (0 == nRelativePosition)
            {
                // ptStart1 steps 5 left of the start lead and ptStart2 drops straight to 3 below
                // rectStart, e.g. ptStart (100,50) with rectStart.Bottom 60 gives (95,50) then
                // (95,63).
                PointF ptStart1 = new PointF(ptStart.X - 5, ptStart.Y);

                allBreakPts.Add(ptStart1);

                PointF ptStart2 = new PointF(ptStart1.X, rectStart.Bottom + 3.0F);

                allBreakPts.Add(ptStart2);

                // End corners mirror the start: ptEnd1 is 5 right of the end lead and ptEnd2 sits
                // 3 above rectEnd on that X. ptEnd2 is not appended here because it is the target
                // handed to the general case.
                PointF ptEnd1 = new PointF(ptEnd.X + 5, ptEnd.Y);

                PointF ptEnd2 = new PointF(ptEnd1.X, rectEnd.Top - 3.0F);

                ptsOut = new PointF[2] { ptStart2, ptEnd2 };

                // The general case gets the two inner corners and their bounding rectangle and
                // appends the middle points between them before ptEnd1 is added.
                rectOut = BGCommonDef.CalcBound(ptsOut, ptsOut.Length);

                //这一步会将折线点赋值给点坐标数组(按照先正后反两种方式从Start->End)
                bRst = AutomaticPathPlanning_generalCase(ptsOut[0], ptsOut[1], rectOut, ref allBreakPts);

                allBreakPts.Add(ptEnd1);
            }
            //在下方
            else if (1 == nRelativePosition)
            {
                // Same shape as the branch above with the vertical directions flipped: the start
                // corner rises to 3 above rectStart and the end corner drops to 3 below rectEnd.
                PointF ptStart1 = new PointF(ptStart.X - 5, ptStart.Y);

                allBreakPts.Add(ptStart1);

                PointF ptStart2 = new PointF(ptStart1.X, rectStart.Top - 3.0F);

                allBreakPts.Add(ptStart2);

                PointF ptEnd1 = new PointF(ptEnd.X + 5, ptEnd.Y);

                PointF ptEnd2 = new PointF(ptEnd1.X, rectEnd.Bottom + 3.0F);

                ptsOut = new PointF[2] { ptStart2, ptEnd2 };

                rectOut = BGCommonDef.CalcBound(ptsOut, ptsOut.Length);

                //这一步会将折线点赋值给点坐标数组(按照先正后反两种方式从Start->End)
                bRst = AutomaticPathPlanning_generalCase(ptsOut[0], ptsOut[1], rectOut, ref allBreakPts);

                allBreakPts.Add(ptEnd1);
            }
            //交叉在一个自动里,矩形在下方->起笔点右侧划定折线点，终笔点左侧划定折线点
            else if (ptStart.Y - ptEnd.Y < 0.000001)
            {
                // Reached when neither layout applies and ptStart.Y is less than ptEnd.Y plus
                // 0.000001; the test is signed, not absolute. A third corner on each side also
                // clears the rectangles sideways: down and right of rectStart, up and left of
                // rectEnd.
                PointF ptStart1 = new PointF(ptStart.X - 5, ptStart.Y);

                allBreakPts.Add(ptStart1);

                PointF ptStart2 = new PointF(ptStart1.X, rectStart.Bottom + 3.0F);

                allBreakPts.Add(ptStart2);

                // ptStart3 runs along the lower lane to 3 right of rectStart, e.g. Right 200 gives
                // X 203.
                PointF ptStart3 = new PointF(rectStart.Right + 3.0F, ptStart2.Y);

                allBreakPts.Add(ptStart3);

                PointF ptEnd1 = new PointF(ptEnd.X + 5, ptEnd.Y);

                PointF ptEnd2 = new PointF(ptEnd1.X, rectEnd.Top - 3.0F);

                PointF ptEnd3 = new PointF(rectEnd.Left - 3.0F, ptEnd2.Y);

                // Because the general case now ends at the side corner ptEnd3, ptEnd2 and then
                // ptEnd1 must be appended afterwards to walk back to the end lead.
                ptsOut = new PointF[2] { ptStart3, ptEnd3 };

                rectOut = BGCommonDef.CalcBound(ptsOut, ptsOut.Length);

                //这一步会将折线点赋值给点坐标数组(按照先正后反两种方式从Start->End)
                bRst = AutomaticPathPlanning_generalCase(ptsOut[0], ptsOut[1], rectOut, ref allBreakPts);

                allBreakPts.Add(ptEnd2);

                allBreakPts.Add(ptEnd1);
            }
            //交叉在一个区域里,矩形在上方->终笔点侧划定折线点，起笔点侧划定折线点
            else
            {
                // Remaining case, with the start lead below the end lead: the start leaves over
                // the top of rectStart and the end is approached from below rectEnd, each again
                // with a side corner.
                PointF ptStart1 = new PointF(ptStart.X - 5, ptStart.Y);

                allBreakPts.Add(ptStart1);

                PointF ptStart2 = new PointF(ptStart1.X, rectStart.Top - 3.0F);

                allBreakPts.Add(ptStart2);

                PointF ptStart3 = new PointF(rectStart.Right + 3.0F, ptStart2.Y);

                allBreakPts.Add(ptStart3);

                PointF ptEnd1 = new PointF(ptEnd.X + 5, ptEnd.Y);

                PointF ptEnd2 = new PointF(ptEnd1.X, rectEnd.Bottom + 3.0F);

                PointF ptEnd3 = new PointF(rectEnd.Left - 3.0F, ptEnd2.Y);

                ptsOut = new PointF[2] { ptStart3, ptEnd3 };

                rectOut = BGCommonDef.CalcBound(ptsOut, ptsOut.Length);
                    
                //这一步会将折线点赋值给点坐标数组(按照先正后反两种方式从Start->End)
                bRst = AutomaticPathPlanning_generalCase(ptsOut[0], ptsOut[1], rectOut, ref allBreakPts);

                allBreakPts.Add(ptEnd2);

                allBreakPts.Add(ptEnd1);
            }

            // Every branch ends the list on ptEnd itself, so the returned path already terminates
            // at the end lead.
            allBreakPts.Add(ptEnd);

            return bRst;
        }

        /// <summary>
        /// 传出特殊点的算法:another point,离目的点far的一个交点;某种直接导致include目的点的情况,just a special case
        /// </summary>
        /// <param name="graphList">交点几何图形序列.</param>
        /// <param name="pt0">几何对象.</param>
        /// <param name="otherPts">出参.</param>
        public bool GetNextBreakPtOnHoriz(List<BGGraph> graphList, PointF ptEnd, PointF pt0Pre,
            PointF pt0, List<PointF> allBreakPts, out PointF pt1,
            out List<PointF> otherPts)
        {
            // Returns true when pt1 holds the next corner to continue from. Returns false when the
            // rest of the route up to ptEnd is already in otherPts and the caller should stop. pt1
            // stays PointF.Empty on every false return.
            bool bRst = true;

            pt1 = PointF.Empty;

            otherPts = new List<PointF>();

            //到此处如果pt0与ptEnd两点只有一个横坐标不等，其他均等，也即直线上没有可以延展的点据，则将ptEnd直接传送给otherPts
            if (Math.Abs(pt0.Y - ptEnd.Y) <= 0.000001)
            {

                //type == 1表示在pt0的左侧
                if (BGCommonDef.IsInTheSameVertLine(pt0Pre, pt0) && (pt0.Y - pt0Pre.Y < 0.000001))
                {
                    // pt0 already shares ptEnd's row. Direction 1, a detour over the first
                    // obstacle, is chosen only when pt0Pre shares pt0's column and pt0.Y is not
                    // greater than pt0Pre.Y, i.e. the wire arrived moving up or level.
                    GetOtherBreakPtsWhenTheTwoPtsOnTheSameHorizLine(1, pt0, ptEnd, ref otherPts);
                }
                //type == 0表示在pt0的下方
                else
                {
                    // Otherwise direction 0 detours under the first obstacle; either helper
                    // appends ptEnd last.
                    GetOtherBreakPtsWhenTheTwoPtsOnTheSameHorizLine(0, pt0, ptEnd, ref otherPts);
                }

                bRst = false;

                //已经将ptEnd最后添加到den then just terminal
                return bRst;
            }

            // 拐角处存在几何体（正上方或上方或正下方或下方）
            //添加特殊情况折点
            if (allBreakPts.Count >= 3)
            {
                // Three points on one horizontal line mean the wire has run straight along this
                // row for two segments. The tail is then finished along pt0's row to ptEnd's
                // column and down that column to ptEnd.
                PointF pt0PreTmp = allBreakPts[allBreakPts.Count - 3];

                if (BGCommonDef.IsInTheSameHorizLine(pt0Pre, pt0) && BGCommonDef.IsInTheSameHorizLine(pt0PreTmp, pt0Pre))
                {
                    //记录垂直线一开始应该搜寻的方向
                    int type = 2;

                    PointF ptTemp = PointF.Empty;

                    //记录垂直
                    if (pt0PreTmp.X - pt0.X > 0.000001)
                    {
                        // The earlier point lies right of pt0, so the wire is moving leftwards.
                        // Type 3 makes the vertical helper sidestep obstacles to their left, while
                        // type 2 sidesteps to their right.
                        type = 3;

                        // Both branches build the same corner (ptEnd.X, pt0.Y); only the type
                        // differs.
                        ptTemp = new PointF(ptEnd.X, pt0.Y);
                    }
                    else
                    {
                        ptTemp = new PointF(ptEnd.X, pt0.Y);
                    }

                    otherPts.Add(ptTemp);

                    GetOtherBreakPtsWhenTheTwoPtsOnTheSameVertLine(type, ptTemp, ptEnd, ref otherPts);

                    bRst = false;

                    return bRst;
                }
            }

            //将传出折点初始化
            List<BGGraph> graphListRedivided = new List<BGGraph>();

            // The default next corner is halfway along the row toward ptEnd, e.g. pt0.X 100 and
            // ptEnd.X 300 give X 200; it is returned unchanged when nothing blocks it.
            float fDeltX = pt0.X + (ptEnd.X - pt0.X) / 2;

            pt1 = new PointF(fDeltX, pt0.Y);

            //如果没有遇见几何体
            if (graphList.Count <= 0)
            {
                return bRst;
            }

            RectangleF rectTmp = RectangleF.Empty;

            bool bTurnLeft = true;

            foreach (BGGraph graph in graphList)
            {

                // Only graphs whose vertical span holds the row, Top < pt1.Y <= Bottom within the
                // 0.000001 tolerance, can block this run.
                rectTmp = graph.GetTrueBound();

                //起笔折点已经确定在中间(如果not在中间，可以通过寻找线性函数在某一区间的解得以判定)，如果不满足任何一个方向的判断，则退出循环
                if ((pt1.Y - rectTmp.Top) >= 0.000001 && (pt1.Y - rectTmp.Bottom <= 0.000001))
                {
                    //向左走
                    if (pt0.X - rectTmp.Left < 0.000001)
                    {
                        // A graph starting at or right of pt0 blocks when the midpoint lies past
                        // its left edge. One starting left of pt0 blocks when the midpoint is not
                        // past its right edge. bTurnLeft keeps the value from the last graph that
                        // passed the row test and decides the side for all collected graphs.
                        bTurnLeft = true;

                        if ((pt1.X - rectTmp.Left) >= 0.000001)
                        {
                            graphListRedivided.Add(graph);
                        }
                    }
                    else
                    {
                        bTurnLeft = false;

                        if ((pt1.X - rectTmp.Right <= 0.000001))
                        {
                            graphListRedivided.Add(graph);
                        }
                    }
                }
            }

            if (graphListRedivided.Count <= 0)
            {
                return bRst;
            }

            //筛选与targetLine最近且首要的几何图形
            if (bTurnLeft)
            {
                // Stops 3 before the smallest left edge among the blockers, e.g. Left 150 moves
                // pt1.X from 200 to 147.
                rectTmp = graphListRedivided.OrderBy(x => x.GetTrueBound().Left).FirstOrDefault().GetTrueBound();

                //折点的设定比几何图形的一维尺寸大3
                pt1.X = rectTmp.Left - 3;
            }
            else
            {
                // Stops 3 past the largest right edge, e.g. Right 180 gives 183.
                rectTmp = graphListRedivided.OrderByDescending(x => x.GetTrueBound().Right).FirstOrDefault().GetTrueBound();

                pt1.X = rectTmp.Right + 3;
            }

            bRst = true;

            return bRst;
        }

        /// <summary>
        /// 传出特殊点的算法:another point,离目的点far的一个交点;某种直接导致include目的点的情况,just a special case
        /// </summary>
        /// <param name="graphList">交点几何图形序列.</param>
        /// <param name="pt0">几何对象.</param>
        /// <param name="pt1">出参.</param>
        public void GetNextBreakPtOnVert(List<BGGraph> graphList, PointF ptEnd, PointF pt0, out PointF pt1)
        {
            // Column counterpart of GetNextBreakPtOnHoriz, without a status. pt1 starts at pt0's
            // column on ptEnd's row and is pulled back only when a graph on that column lies in
            // the way.
            pt1 = PointF.Empty;

            pt1.X = pt0.X;

            pt1.Y = ptEnd.Y;

            List<BGGraph> graphListRedivided = new List<BGGraph>();

            bool bTurnUp = true;

            RectangleF rectTmp = RectangleF.Empty;

            foreach (BGGraph graph in graphList)
            {
                // A graph matters only if the column X is inside its horizontal span. When pt0 is
                // at or above its Top it is collected if pt1 reaches past that Top; otherwise it
                // is collected if pt1 is not past its Bottom. The last graph passing the column
                // test sets bTurnUp for the whole list.
                rectTmp = graph.GetTrueBound();

                //起笔折点已经确定在中间(如果not在中间，可以通过寻找线性函数在某一区间的解得以判定)，如果不满足任何一个方向的判断，则退出循环
                if ((pt1.X - rectTmp.Left >= 0.000001) && (pt1.X - rectTmp.Right <= 0.000001))
                {
                    //向上走
                    if (pt0.Y - rectTmp.Top <= 0.000001)
                    {
                        bTurnUp = true;

                        if ((pt1.Y - rectTmp.Top >= 0.000001))
                        {
                            graphListRedivided.Add(graph);
                        }
                    }
                    //向下走
                    else
                    {
                        bTurnUp = false;

                        if (pt1.Y - rectTmp.Bottom <= 0.000001)
                        {
                            graphListRedivided.Add(graph);
                        }
                    }
                }
            }

            if (graphListRedivided.Count == 0)
            {
                return;
            }

            //筛选与targetLine最近且首要的几何图形
            if (bTurnUp)
            {
                // Stops 3 short of the smallest Top, e.g. Top 250 gives pt1.Y 247; the other
                // branch stops 3 past the largest Bottom.
                rectTmp = graphListRedivided.OrderBy(x => x.GetTrueBound().Top).FirstOrDefault().GetTrueBound();

                //折点的设定比几何图形的一维尺寸大3
                pt1.Y = rectTmp.Top - 3;
            }
            else
            {
                rectTmp = graphListRedivided.OrderByDescending(x => x.GetTrueBound().Bottom).FirstOrDefault().GetTrueBound();

                pt1.Y = rectTmp.Bottom + 3;
            }
        }

        /// <summary>
        /// 两点拥有相同的横坐标的时候(分别处理不相交和相交的情况)
        /// </summary>
        /// <param name="pt0">起始点.</param>
        /// <param name="ptEnd">终点.</param>
        /// <param name="otherPts">出参.</param>
        public void GetOtherBreakPtsWhenTheTwoPtsOnTheSameHorizLine(int nFstLineWalkDirection, PointF pt0, PointF ptEnd,
            ref List<PointF> otherPts)
        {
            // With nothing crossing the row from pt0 to ptEnd, only ptEnd is appended. Otherwise
            // GetOtherBreakPts appends a detour ending on ptEnd, with the direction value passed
            // through unchanged.
            List<BGGraph> graphList = null;

            GetGraphListCrossingLine(0, pt0, ptEnd, out graphList);

            if (graphList.Count == 0)
            {
                otherPts.Add(ptEnd);

                return;
            }

            GetOtherBreakPts(nFstLineWalkDirection, graphList, pt0, ptEnd, ref otherPts);
        }

        public void GetOtherBreakPts(int nFirstDirection, List<BGGraph> graphList, PointF pt0, PointF ptEnd,
            ref List<PointF> otherPts)
        {
            // Walks past obstacles from pt0 toward ptEnd and appends the corners to otherPts,
            // always ending on ptEnd. graphList must not be empty, because the leftmost graph is
            // used without a null check.
            PointF ptTmp = PointF.Empty;

            ptTmp.Y = pt0.Y;

            ptTmp.X = pt0.X;

            BGGraph graph = null;

            graph = graphList.OrderBy(x => x.GetTrueBound().Left).FirstOrDefault();

            RectangleF rect = graph.GetTrueBound();

            // The first corner sits 3 left of the leftmost crossing graph on pt0's row, e.g. Left
            // 50 gives X 47.
            float fDeltX = rect.Left - 3;

            ptTmp.X = fDeltX;

            otherPts.Add(ptTmp);

            PointF ptTmpExtra;

            RectangleF rectTmp;

            List<BGGraph> graphListRedivided;

            int nCount;

            // Direction 0 detours under the first obstacle; any other value goes over it.
            if (nFirstDirection == 0)
            {
                ptTmpExtra = new PointF(ptTmp.X, rect.Bottom + 3);

                otherPts.Add(ptTmpExtra);

                // The swept band runs from the first corner to ptEnd's X and down to the detour
                // lane, and every graph touching it is revisited left to right. Example: pt0
                // (0,100), ptEnd (300,100) and one graph with Left 50, Right 120, Bottom 140 yield
                // (47,100), (47,143), (123,143), (123,100), (300,100).
                rectTmp = new RectangleF(ptTmp.X, ptTmp.Y, ptEnd.X - ptTmp.X, ptTmpExtra.Y - ptTmp.Y);

                graphListRedivided = new List<BGGraph>();

                GetGraphListInRect(rectTmp, ref graphListRedivided);

                graphListRedivided = graphListRedivided.OrderBy(x => x.GetTrueBound().Left).ToList();

                nCount = graphListRedivided.Count;

                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    BGGraph curGraph = graphListRedivided[nIndex];

                    rect = curGraph.GetTrueBound();

                    PointF ptTmp1 = otherPts.Last();

                    // The first obstacle, matched by GraphID, is passed along the lane to 3 beyond
                    // its right edge.
                    if (curGraph.GraphID == graph.GraphID)
                    {
                        otherPts.Add(new PointF(rect.Right + 3, ptTmp1.Y));
                    }
                    //扫描到线段上ptTmp这一点至边界底部的的距离差不多是矩形(上面的折线折点导出)的高度的情况(几何图形离得太近)，则向上走(上面已经说明，几何图形离起笔点的距离差不多时结束循环)
                    else if (rect.Bottom - ptTmp1.Y > 0.000001)
                    {
                        // A different graph whose Bottom reaches past the lane would be hit. The
                        // wire stops 3 before it and goes over its Top when ptEnd is not below the
                        // lane, otherwise under its Bottom, leaving 3 past its Right. A graph
                        // wholly above the lane is passed straight along it.
                        PointF ptTmp2 = new PointF(rect.Left - 3, ptTmp1.Y);

                        otherPts.Add(ptTmp2);

                        //如果导线的终点在该几何图形的内部
                        if (ptEnd.Y - ptTmp2.Y < 0.000001)
                        {
                            otherPts.Add(new PointF(otherPts.Last().X, rect.Top - 3));

                            otherPts.Add(new PointF(rect.Right + 3, otherPts.Last().Y));
                        }
                        else
                        {
                            otherPts.Add(new PointF(otherPts.Last().X, rect.Bottom + 3));

                            otherPts.Add(new PointF(rect.Right + 3, otherPts.Last().Y));
                        }
                    }
                    else
                    {
                        otherPts.Add(new PointF(rect.Right + 3, ptTmp1.Y));
                    }
                }

                // After the last graph the wire moves from the final corner to ptEnd's row, then
                // ends on ptEnd.
                ptTmpExtra = otherPts.Last();

                otherPts.Add(new PointF(ptTmpExtra.X, ptEnd.Y));

                otherPts.Add(ptEnd);
            }
            else
            {
                // Mirror of the direction-0 walk: the lane is 3 above the first obstacle, and the
                // band spans from that lane down to pt0's row. A graph blocks when its Top is at
                // or above the lane.
                ptTmpExtra = new PointF(ptTmp.X, rect.Top - 3);

                otherPts.Add(ptTmpExtra);

                rectTmp = new RectangleF(ptTmpExtra.X, ptTmpExtra.Y, ptEnd.X - ptTmp.X, ptTmp.Y - ptTmpExtra.Y);

                graphListRedivided = new List<BGGraph>();

                GetGraphListInRect(rectTmp, ref graphListRedivided);

                graphListRedivided = graphListRedivided.OrderBy(x => x.GetTrueBound().Left).ToList();

                nCount = graphListRedivided.Count;

                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    BGGraph curGraph = graphListRedivided[nIndex];

                    rect = curGraph.GetTrueBound();

                    PointF ptTmp1 = otherPts.Last();

                    if (curGraph.GraphID == graph.GraphID)
                    {
                        otherPts.Add(new PointF(rect.Right + 3, ptTmp1.Y));
                    }
                    //扫描到线段上ptTmp这一点至边界底部的的距离差不多是矩形(上面的折线折点导出)的高度的情况，则向上走(上面已经说明，几何图形离起笔点的距离差不多时结束循环)
                    else if (rect.Top - ptTmp1.Y < 0.000001)
                    {
                        PointF ptTmp2 = new PointF(rect.Left - 3, ptTmp1.Y);

                        otherPts.Add(ptTmp2);

                        //如果导线的终点在该几何图形的内部
                        if (ptEnd.Y - ptTmp2.Y < 0.000001)
                        {
                            otherPts.Add(new PointF(otherPts.Last().X, rect.Top - 3));

                            otherPts.Add(new PointF(rect.Right + 3, otherPts.Last().Y));
                        }
                        else
                        {
                            otherPts.Add(new PointF(otherPts.Last().X, rect.Bottom + 3));

                            otherPts.Add(new PointF(rect.Right + 3, otherPts.Last().Y));
                        }
                    }
                    else
                    {
                        otherPts.Add(new PointF(rect.Right + 3, ptTmp1.Y));
                    }
                }

                ptTmpExtra = otherPts.Last();

                otherPts.Add(new PointF(ptTmpExtra.X, ptEnd.Y));

                otherPts.Add(ptEnd);
            }
        }

        public void GetOtherBreakPtsWhenTheTwoPtsOnTheSameVertLine(int nFstLineWalkDirection, PointF pt0, PointF ptEnd, ref List<PointF> otherPts)
        {
            // Checks the vertical segment pt0 to ptEnd against the three layers and appends only
            // ptEnd when nothing crosses it.
            List<BGGraph> graphList = null;

            GetGraphListCrossingLine(1, pt0, ptEnd, out graphList);

            if (graphList.Count == 0)
            {
                otherPts.Add(ptEnd);

                return;
            }

            GetOtherBreakPtsEx(nFstLineWalkDirection, graphList, pt0, ptEnd, ref otherPts);
        }

        public void GetOtherBreakPtsEx(int nFirstDirection, List<BGGraph> graphList, PointF pt0, PointF ptEnd, ref List<PointF> otherPts)
        {
            // Approaches each crossing graph, in Top order, 3 above its Top. It sidesteps to 3
            // past its Right for direction 2, or 3 before its Left otherwise, then returns under
            // the last graph to ptEnd's column. One graph with Top 100, Bottom 160, Right 250,
            // from (200,0) to (200,400) in direction 2, yields (200,97), (253,97), (253,163),
            // (200,163), (200,400).
            RectangleF rectExtraBreakPt = RectangleF.Empty;

            // ToList builds a new sorted list, so the caller's list order is untouched.
            graphList = graphList.OrderBy(x => x.GetTrueBound().Top).ToList();

            int nCount = graphList.Count;

            //向右
            if (nFirstDirection == 2)
            {
                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    rectExtraBreakPt = graphList[nIndex].GetTrueBound();

                    // Only the first graph's corner starts from pt0's column; later ones continue
                    // from the side column reached last.
                    if (nIndex == 0)
                    {
                        otherPts.Add(new PointF(pt0.X, rectExtraBreakPt.Top - 3));

                        otherPts.Add(new PointF(rectExtraBreakPt.Right + 3, otherPts.Last().Y));
                    }
                    else
                    {
                        otherPts.Add(new PointF(otherPts.Last().X, rectExtraBreakPt.Top - 3));

                        otherPts.Add(new PointF(rectExtraBreakPt.Right + 3, otherPts.Last().Y));
                    }

                    if (nIndex == nCount - 1)
                    {
                        otherPts.Add(new PointF(otherPts.Last().X, rectExtraBreakPt.Bottom + 3));
                        otherPts.Add(new PointF(ptEnd.X, otherPts.Last().Y));
                    }
                }
            }
            else
            {
                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    rectExtraBreakPt = graphList[nIndex].GetTrueBound();

                    if (nIndex == 0)
                    {
                        otherPts.Add(new PointF(pt0.X, rectExtraBreakPt.Top - 3));

                        otherPts.Add(new PointF(rectExtraBreakPt.Left - 3, otherPts.Last().Y));
                    }
                    else
                    {
                        otherPts.Add(new PointF(otherPts.Last().X, rectExtraBreakPt.Top - 3));

                        otherPts.Add(new PointF(rectExtraBreakPt.Left - 3, otherPts.Last().Y));
                    }

                    if (nIndex == nCount - 1)
                    {
                        otherPts.Add(new PointF(otherPts.Last().X, rectExtraBreakPt.Bottom + 3));
                        otherPts.Add(new PointF(ptEnd.X, otherPts.Last().Y));
                    }
                }
            }

            // Both branches end on ptEnd, so every call finishes the route.
            otherPts.Add(ptEnd);
        }




        public bool IsCompoundMainSectionIntersectingWithRect(BGNode node, RectangleF rect)
        {
            // The owner is cast directly, so a non-compound owner throws InvalidCastException
            // while a null owner yields false. This check uses m_rectBound, whereas
            // IsCompoundIntersectingWithRect uses GetTrueBound().
            BGCompound compound = (BGCompound)node.GraphOwner;

            if (compound == null)
            {
                return false;
            }

            if (rect.IntersectsWith(compound.m_rectBound))
            {
                return true;
            }

            return false;
        }

        public bool IsCompoundIntersectingWithRect(BGNode node, RectangleF rect)
        {
            // Same cast and null rule as above, but tested against the compound's true bound.
            BGCompound compound = (BGCompound)node.GraphOwner;

            if (compound == null)
            {
                return false;
            }

            if (rect.IntersectsWith(compound.GetTrueBound()))
            {
                return true;
            }

            return false;
        }

        public void GetGraphListInRect(RectangleF rect, ref List<BGGraph> graphList)
        {
            // Appends, without clearing or removing duplicates, graphs from the input, output and
            // function-block layers. A graph is taken when its true bound overlaps rect or lies
            // inside it. Basic-layer link lines are not considered, so detours are only computed
            // around these layers' graphs.
            foreach (BGGraph graph in m_InputLayer.GraphList)
            {
                RectangleF bound = graph.GetTrueBound();

                if (RectangleF.Intersect(bound, rect) != RectangleF.Empty 
                    || rect.Contains(bound))
                {
                    graphList.Add(graph);
                }
            }

            foreach (BGGraph graph in m_OutputLayer.GraphList)
            {
                RectangleF bound = graph.GetTrueBound();

                if (RectangleF.Intersect(bound, rect) != RectangleF.Empty || rect.Contains(bound))
                {
                    graphList.Add(graph);
                }
            }

            foreach (BGGraph graph in m_FunctionBlockLayer.GraphList)
            {
                RectangleF bound = graph.GetTrueBound();

                if (RectangleF.Intersect(bound, rect) != RectangleF.Empty || rect.Contains(bound))
                {
                    graphList.Add(graph);
                }
            }
        }

        public void GetAllGraphListInRect(RectangleF rect, ref List<BGGraph> graphList)
        {
            // Takes only graphs that pass BGCommonDef.IsRectangleCompletelyInside with rect. From
            // the basic layer it keeps only BGLinkLine graphs and skips other types there. The
            // list is appended to, not cleared.
            foreach (BGGraph graph in m_basicGrphLayer.GraphList)
            {

                if (graph is BGLinkLine) {

                    RectangleF bound = graph.GetTrueBound();

                    if (BGCommonDef.IsRectangleCompletelyInside(rect, bound))
                    {
                        graphList.Add(graph);
                    }
                }
           
            }

            foreach (BGGraph graph in m_InputLayer.GraphList)
            {
                RectangleF bound = graph.GetTrueBound();

                if (BGCommonDef.IsRectangleCompletelyInside(rect, bound))
                {
                    graphList.Add(graph);
                }
            }

            foreach (BGGraph graph in m_OutputLayer.GraphList)
            {
                RectangleF bound = graph.GetTrueBound();

                if (BGCommonDef.IsRectangleCompletelyInside(rect, bound))
                {
                    graphList.Add(graph);
                }
            }

            foreach (BGGraph graph in m_FunctionBlockLayer.GraphList)
            {
                RectangleF bound = graph.GetTrueBound();

                if (BGCommonDef.IsRectangleCompletelyInside(rect, bound))
                {
                    graphList.Add(graph);
                }
            }
        }

        public void GetGraphListCrossingLine(int nLineDirectionType, PointF pt0, PointF pt1, out List<BGGraph> graphList)
        {
            // Always returns a fresh list. Type 0 asks each layer for graphs crossing a horizontal
            // segment and any other value for a vertical one, gathering in input, output,
            // function-block order.
            graphList = new List<BGGraph>();

            //水平线
            if (nLineDirectionType == 0)
            {
                m_InputLayer.GetGraphListCrossingHorizLineFromLayer(nLineDirectionType, pt0, pt1, ref graphList);

                m_OutputLayer.GetGraphListCrossingHorizLineFromLayer(nLineDirectionType, pt0, pt1, ref graphList);

                m_FunctionBlockLayer.GetGraphListCrossingHorizLineFromLayer(nLineDirectionType, pt0, pt1, ref graphList);
            }
            //垂直线
            else
            {
                m_InputLayer.GetGraphListCrossingVertLineFromLayer(nLineDirectionType, pt0, pt1, ref graphList);

                m_OutputLayer.GetGraphListCrossingVertLineFromLayer(nLineDirectionType, pt0, pt1, ref graphList);

                m_FunctionBlockLayer.GetGraphListCrossingVertLineFromLayer(nLineDirectionType, pt0, pt1, ref graphList);
            }
        }

        public void RebuildOneLinePath(BGLinkLine linkLine, BGNode nodeStart, BGNode nodeEnd)
        {
            // An OUTPUT start node leaves from its right centre and enters the end node at its
            // left centre; any other start type uses the opposite sides. The line's bound is set
            // to the endpoints' box before AutomaticPathPlanning routes it.
            PointF ptStart = PointF.Empty;

            PointF ptEnd = PointF.Empty;

            PointF[] ptsOut1 = new PointF[2];

            //如果当前选中的节点为输出节点(注意：图连输出节点只有一个，输入节点可以有多个)
            if (nodeStart.NodeType == NodeType.OUTPUT)
            {
                ptStart = BGCommonDef.RightCenter(nodeStart.GetBound());

                ptEnd = BGCommonDef.LeftCenter(nodeEnd.GetBound());
            }
            else
            {
                ptStart = BGCommonDef.LeftCenter(nodeStart.GetBound());

                ptEnd = BGCommonDef.RightCenter(nodeEnd.GetBound());
            }

            ptsOut1[0] = ptStart;

            ptsOut1[1] = ptEnd;

            linkLine.m_rectBound = BGCommonDef.CalcBound(ptsOut1, ptsOut1.Length);

            AutomaticPathPlanning(linkLine, nodeStart, nodeEnd, ptStart, ptEnd);
        }

        public void RebuildAllLinkLinePathFromNode(BGNode node, ref RectangleF rectToRefresh)
        {
            // Reroutes every wire attached to the node and grows rectToRefresh over them. A wire
            // with either linked node null is not rerouted, but its current bound still joins the
            // area. The caller passes an empty rectangle to start fresh, or an existing area to
            // extend it.
            foreach (LinkInfo lInfo in node.NodeLinksInfo)
            {
                BGNode nodeStart = lInfo.m_LineConnected.LinkedNodesArray[0];

                BGNode nodeEnd = lInfo.m_LineConnected.LinkedNodesArray[1];

                if (nodeStart != null && nodeEnd != null)
                {
                    RebuildOneLinePath(lInfo.m_LineConnected, nodeStart, nodeEnd);
                }

                // An empty accumulator is replaced rather than unioned, so the refresh area is not
                // stretched to include the origin of RectangleF.Empty.
                if (rectToRefresh.IsEmpty)
                {
                    rectToRefresh = lInfo.m_LineConnected.GetTrueBound();
                }
                else
                {
                    rectToRefresh = RectangleF.Union(rectToRefresh, lInfo.m_LineConnected.GetTrueBound());
                }
            }
        }

        public override void Draw(Graphics graphics, RectangleF rectClip)
        {
            // Adds no drawing of its own; all painting comes from the base class.
            base.Draw(graphics, rectClip);
        }

        public List<BGGraph> SearchAllSrcJumpAddrGraphInThisDoc()
        {
            // Source jump-address graphs come from the output layer; null rather than an empty
            // list means that layer does not exist.
            if (m_OutputLayer == null)
            {
                return null;
            }

            return m_OutputLayer.SearchAllSrcJumpAddrGraph();
        }

        public List<BGGraph> SearchAllDstJumpAddrGraphInThisDoc()
        {
            // Destination jump-address graphs come from the input layer, with the same null result
            // when that layer is missing.
            if (m_InputLayer == null)
            {
                return null;
            }

            return m_InputLayer.SearchAllDstJumpAddrGraph();
        }
    }
}
