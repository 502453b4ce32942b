/*
 * Holds one logic page of a graphical program editor: it owns four drawing layers (basic, input,
 * output, function block) and files each new graph into the layer that matches its component type.
 * IDs for layers, graphs and function blocks come from static counters that all pages share: logic
 * unit 0 uses the MPU counters, and any other unit N uses entry N - 1 of the EPU counter array.
 * Removing an input jump-to or output jump-from graph also updates a static table that maps each
 * source jump to its destination jumps. Link lines are routed by AutomaticPathPlanning, which
 * falls back to a fixed four-point route when the general planner gives up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORROVAN;

using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DalvaZa
{
    [Serializable]
    public partial class LogicGraphic : DORROVANGraphic
    {
        public LogicGraphic()
        { }

        public override void Destroy()
        {
            base.Destroy();
        }

        #region //attributes
        /// <summary>
        /// Layer for every graph that is not an input, output or function-block component;
        /// CreateNewGraphic fills it and makes it the current layer.
        /// </summary>
        private BGLayer m_backgroundLayer = null;
        public BGLayer BackgroundLayer
        {
            get { return m_backgroundLayer; }
            set { m_backgroundLayer = value; }
        }

        private BGLayer m_basicGrphLayer = null;
        public BGLayer BasicGrphLayer
        {
            get { return m_basicGrphLayer; }
            set { m_basicGrphLayer = value; }
        }
        

      
        private PGLayer m_InputLayer = null;
        public PGLayer InputLayer
        {
            get { return m_InputLayer; }
            set { m_InputLayer = value; }
        }

        private PGLayer m_OutputLayer = null;
        public PGLayer OutputLayer
        {
            get { return m_OutputLayer; }
            set { m_OutputLayer = value; }
        }

   
        private PGLayer m_FunctionBlockLayer = null;
        public PGLayer FunctionBlockLayer
        {
            get { return m_FunctionBlockLayer; }
            set { m_FunctionBlockLayer = value; }
        }

        /// <summary>
        /// These counters are static, so every LogicGraphic instance draws IDs and counts from the
        /// same values rather than from its own.
        /// </summary>
        public static MPUCounters s_MPUCounters;
        /// <summary>
        /// Indexed by logic unit ID minus one, so unit 1 uses index 0; unit 0 never touches this
        /// array.
        /// </summary>
        public static EPUCounters[] s_EPUCountersArray;
        /// <summary>
        /// These three counters sit outside s_MPUCounters and are decremented only on the unit-0
        /// path of CounterSelfSubByFBName.
        /// </summary>
        public static int s_lFBCounter_edm = 0;
        public static int s_lFBCounter_parallerMuting = 0;
        public static int s_lFBCounter_crossMuting = 0;
        public static MPUCountersNew s_MPUCountersNew;
        /// <summary>
        /// One dictionary per logic unit, indexed by the unit ID itself (not minus one). Each key
        /// is a source jump, built from its graph ID and graphic ID, and its value lists the
        /// destination jumps that refer to it.
        /// </summary>
        public static Dictionary<JumpGraphBaseInfo, List<JumpGraphBaseInfo>>[] s_lgcUnitJmpSrcToDstListDictArray;

        public static DateTime lastEditTime;
        public static DateTime lastsaveTime;

        private int m_nPathGettingType;

        private List<LinkLineStorageInfo> m_linkLineStorageInfoList = new List<LinkLineStorageInfo>();
        public List<LinkLineStorageInfo> LinkLineStorageInfoList
        {
            get { return m_linkLineStorageInfoList; }
            set { m_linkLineStorageInfoList = value; }
        }
        private string _note = "";
        public string PageNote
        {
            get { return _note; }
            set { _note = value; }
        }

        private List<long> m_srcJmpIdJointToAvilPathList = new List<long>();
        private Dictionary<long, List<string>> m_srcJmpToPathsWithDstJmpAsStartDict = new Dictionary<long, List<string>>();
        #endregion

        /// <summary>
        /// Returns the next layer ID by pre-incrementing the counter for this page's logic unit, so
        /// a counter holding 3 yields 4. Unit 0 uses s_MPUCounters, and unit N uses
        /// s_EPUCountersArray[N - 1].
        /// </summary>
        public long GetDynLayerId()
        {
            if (LogicUnitID == 0)
            {
                s_MPUCounters._lLayerId++;
                return s_MPUCounters._lLayerId;
            }
            // A unit ID larger than the EPU array length throws here, because there is no bounds
            // check.
            EPUCounters counter = s_EPUCountersArray[LogicUnitID - 1];
            long id = ++counter._lLayerId_EPU;
            return id;
        }
        /// <summary>
        /// Follows the same scheme as GetDynLayerId but increments the graph-ID field, so layer IDs
        /// and graph IDs are counted separately.
        /// </summary>
        public override long GetDynGraphId()
        {
            if (LogicUnitID == 0)
            {
                s_MPUCounters._lGraphId++;
                return s_MPUCounters._lGraphId;
            }
            EPUCounters counter = s_EPUCountersArray[LogicUnitID - 1];
            long id = ++counter._lGraphId_EPU;
            return id;
        }
        /// <summary>
        /// Scans the basic layer in list order, skips null slots, and returns the first graph whose
        /// ID matches and which is a BGLinkLine. It returns null if there is none, or if the graph
        /// with that ID is some other type.
        /// </summary>
        private BGLinkLine GetLinkLineByID(long lGraphItemId)
        {
            foreach (BGGraph graph in m_basicGrphLayer.GraphList)
            {
                if (graph == null)
                    continue;

                if (graph.GraphID == lGraphItemId && graph is BGLinkLine)
                {
                    return (BGLinkLine)graph;
                }
            }
            return null;
        }

        /// <summary>
        /// Pre-increments the general function-block counter of the page's logic unit and returns
        /// the new value, in the same way as GetDynLayerId.
        /// </summary>
        public virtual int GetFBCounter()
        {
            if (LogicUnitID == 0)
            {
                s_MPUCounters._lFBCounter++;
                return s_MPUCounters._lFBCounter;
            }
            EPUCounters counter = s_EPUCountersArray[LogicUnitID - 1];
            int n = ++counter._lFBCounter_EPU;
            return n;
        }
        /// <summary>
        /// Decrements the per-type counter of the function block named sFbName in logic unit
        /// nLogicUnit and returns the value after the decrement. Each block type is matched by both
        /// its Chinese label and its English label, and a name with no matching case returns -1
        /// without touching any counter.
        /// </summary>
        public virtual int CounterSelfSubByFBName(int nLogicUnit, string sFbName)
        {
            int nRtn = -1;
            // Unit 0 recognises a larger set of block types. Their counters are spread over
            // s_MPUCounters, s_MPUCountersNew and three standalone static fields.
            if (nLogicUnit == 0)
            {
                switch (sFbName)
                {
                    case "与":
                    case "And":
                        nRtn = --s_MPUCounters._lFBCounter_And;
                        break;
                    case "或":
                    case "Or":
                        nRtn = --s_MPUCounters._lFBCounter_Or;
                        break;
                    case "非":
                    case "Not":
                        nRtn = --s_MPUCounters._lFBCounter_Not;
                        break;
                    case "异或":
                    case "Xor":
                        nRtn = --s_MPUCounters._lFBCounter_Xor;
                        break;
                    case "同或":
                    case "Xnor":
                        nRtn = --s_MPUCounters._lFBCounter_Xnor;
                        break;
                    case "RS触发器":
                    case "RS trigger":
                        nRtn = --s_MPUCounters._lFBCounter_RsTrigger;
                        break;
                    case "延时器":
                    case "Delayer":
                        nRtn = --s_MPUCounters._lFBCounter_Delayer;
                        break;
                    case "复位":
                    case "Reset":
                        nRtn = --s_MPUCounters._lFBCounter_Reset;
                        break;
                    case "急停":
                    case "E-Stop":
                        nRtn = --s_MPUCounters._lFBCounter_ESMonitor;
                        break;
                    case "EDM":
                        nRtn = --s_lFBCounter_edm;
                        break;
                    case "光幕监控":
                    case "LC monitoring":
                        nRtn = --s_MPUCounters._lFBCounter_LCMonitor;
                        break;
                    case "IIIA监控":
                    case "IIIA monitoring":
                        nRtn = --s_MPUCounters._lFBCounter_IIIAMonitor;
                        break;
                    case "IIIC监控":
                    case "IIIC monitoring":
                        nRtn = --s_MPUCounters._lFBCounter_IIICMonitor;
                        break;
                    case "顺序屏蔽":
                    case "Sequent muting":
                        nRtn = --s_MPUCounters._lFBCounter_Shield;
                        break;
                    case "平行屏蔽":
                    case "Parallel muting":
                        nRtn = --s_lFBCounter_parallerMuting;
                        break;
                    case "交叉屏蔽":
                    case "Cross muting":
                        nRtn = --s_lFBCounter_crossMuting;
                        break;
                    case "边沿检测":
                    case "Edge detection":
                        nRtn = --s_MPUCountersNew._nFBCounter_EdgeDetect;
                        break;
                    case "L型屏蔽":
                    case "L muting":
                        nRtn = --s_MPUCountersNew._nFBCounter_LMuting;
                        break;
                    case "位置检测屏蔽":
                    case "Position detection muting":
                        nRtn = --s_MPUCountersNew._nFBCounter_PdtMuting;
                        break;
                    case "事件计数器（向上）":
                    case "Event counter(up)":
                        nRtn = --s_MPUCountersNew._nFBCounter_eventCounterUp;
                        break;
                    case "事件计数器（向下）":
                    case "Event counter(down)":
                        nRtn = --s_MPUCountersNew._nFBCounter_eventCounterDown;
                        break;
                    case "事件计数器（向上&向下）":
                    case "Event counter(up&down)":
                        nRtn = --s_MPUCountersNew._nFBCounter_eventCounterUpDown;
                        break;
                    case "时钟发生器":
                    case "Clock generator":
                        nRtn = --s_MPUCountersNew._nFBCounter_clockGenerator;
                        break;
                    case "路由 1:N":
                    case "Route 1:N":
                        nRtn = --s_MPUCountersNew._nFBCounter_SingleRoute;
                        break;
                    case "路由 N:N":
                    case "Route N:N":
                        nRtn = --s_MPUCountersNew._nFBCounter_MoreRoute;
                        break;
                    case "多重通路":
                    case "Multiple release":
                        nRtn = --s_MPUCountersNew._nFBCounter_MultiRelease;
                        break;
                    case "多重内存":
                    case "Multiple memory":
                        nRtn = --s_MPUCountersNew._nFBCounter_MultiMemory;
                        break;
                    case "单脉冲发生器":
                    case "Single-pulse generator":
                        nRtn = --s_MPUCountersNew._nFBCounter_SinglePaluseGenerator;
                        break;
                    case "切换同步":
                    case "Switch synchronization":
                        nRtn = --s_MPUCountersNew._nFBCounter_SwitchSynchronization;
                        break;
                    case "错误输出组合":
                    case "Error output combination":
                        nRtn = --s_MPUCountersNew._nFBCounter_ErrorOutput;
                        break;
                    case "通道分析":
                    case "Channel Analysis":
                        nRtn = --s_MPUCountersNew._nFBCounter_ChannelAnalysis; ;
                        break;
                    case "容错式双通道分析":
                    case "Tolerant dual-channel evaluation":
                        nRtn = --s_MPUCountersNew._nFBCounter_TolerantDualChannel;
                        break;
                    case "二进制解码器":
                    case "Binary decoder":
                        nRtn = --s_MPUCountersNew._nFBCounter_BinaryDecoder;
                        break;
                    case "二进制编码器":
                    case "Binary encoder":
                        nRtn = --s_MPUCountersNew._nFBCounter_BinaryEncoder; ;
                        break;
                    default:
                        nRtn = -1;
                        break;
                }
            }
            else
            {
                // EPU units recognise a different set of names; a name handled only on the unit-0
                // branch, such as "Xor", falls to the default and yields -1 here.
                EPUCounters counter = s_EPUCountersArray[nLogicUnit - 1];
                switch (sFbName)
                {
                    case "与":
                    case "And":
                        nRtn = --counter._lFBCounter_And_EPU;
                        break;
                    case "或":
                    case "Or":
                        nRtn = --counter._lFBCounter_Or_EPU;
                        break;
                    case "非":
                    case "Not":
                        nRtn = --counter._lFBCounter_Not_EPU;
                        break;
                    case "速度读取和方向判断1":
                    case "Speed acquire 1":
                        nRtn = --counter._lFBCounter_SpdAndDrctAcq1;
                        break;
                    case "速度读取和方向判断2":
                    case "Speed acquire 2":
                        nRtn = --counter._lFBCounter_SpdAndDrctAcq2;
                        break;
                    case "差速测方向":
                    case "Direction measure":
                        nRtn = --counter._lFBCounter_DrctAcqSpdDiff;
                        break;
                    case "差速测方向2":
                    case "Direction measure 2":
                        nRtn = --counter._lFBCounter_DrctAcqSpdDiff2;
                        break;
                    case "速度监控":
                    case "Speed monitor":
                        nRtn = --counter._lFBCounter_SpdMonitor;
                        break;
                    case "舵轮+接近开关测转向":
                    case "Helm steering monitor":
                        nRtn = --counter._lFBCounter_SteeringMsmSwAndps;
                        break;
                    case "安全停止":
                    case "Safe stop":
                        nRtn = --counter._lFBCounter_SfStop;
                        break;
                    case "雷达输出检测":
                    case "Lidar output detect":
                        nRtn = --counter._lFBCounter_LDOutputCheck;
                        break;
                    case "雷达防区切换":
                    case "Lidar zone switch":
                        nRtn = --counter._lFBCounter_LDDefenseZoneSwitch;
                        break;
                    case "雷达防区切换2":
                    case "Lidar zone switch 2":
                        nRtn = --counter._lFBCounter_LDDefenseZoneSwitch2;
                        break;
                    case "角度读取与监控":
                    case "Angle acquire":
                        nRtn = --counter._lFBCounter_AglReadMntr;
                        break;
                    case "UI8至Bool":
                    case "UI8 to Bool":
                        nRtn = --counter._lFBCounter_Ui8ToBool;
                        break;
                    case "Bool至UI8":
                    case "Bool to UI8":
                        nRtn = --counter._lFBCounter_BoolToUi8;
                        break;
                    case "速度比较":
                    case "Speed comparison":
                        nRtn = --counter._lFBCounter_SpeedCompare;
                        break;
                    default:
                        nRtn = -1;
                        break;
                }
            }
            return nRtn;
        }
        public override bool AddGraph(BGGraph graph)
        {
            return base.AddGraph(graph);
        }
        /// <summary>
        /// Builds the page's layers after the base setup. The logic unit ID is stored first so that
        /// every layer ID is drawn from that unit's counter.
        /// </summary>
        public bool CreateNewGraphic(int nLogicUnitID, long nPaperID, string sPaperName)
        {
            base.CreateNewGraphic(nPaperID, sPaperName);
            m_nLogicUnitID = nLogicUnitID;

            // The basic layer is added to m_LayerList first and set as the current layer. The
            // other three layers are added after it in the order input, output, function block.
            m_basicGrphLayer = new PGLayer("普通图元层", this);
            m_basicGrphLayer.LayerID = this.GetDynLayerId();
            m_LayerList.Add(m_basicGrphLayer);
            m_currLayer = m_basicGrphLayer;

            m_InputLayer = new PGLayer("输入图元层", this);
            m_InputLayer.LayerID = this.GetDynLayerId();

            m_OutputLayer = new PGLayer("输出图元层", this);
            m_OutputLayer.LayerID = this.GetDynLayerId();

            m_FunctionBlockLayer = new PGLayer("功能块图元层", this);
            m_FunctionBlockLayer.LayerID = this.GetDynLayerId();

            m_LayerList.Add(m_InputLayer);
            m_LayerList.Add(m_OutputLayer);
            m_LayerList.Add(m_FunctionBlockLayer);

            // Returns true whatever the base call reports.
            return true;
        }
        /// <summary>
        /// 根据节点下的图元类型，决定往相应的图元层添加图元
        /// </summary>
        /// <param name="graph"></param>
        /// <returns></returns>
        public override BGLayer GetGraphAddLayer(BGGraph graph)
        {
            // Exact type matches and subclasses both count for input and output components. For
            // function blocks only subclasses of PGCmpntFuncBlock are checked, so an object whose
            // type is exactly PGCmpntFuncBlock falls through to the basic layer.
            BGLayer layer = null;

            Type typeofBGG = graph.GetType();
            if (typeofBGG == typeof(PGCmpntInput) || typeofBGG.IsSubclassOf(typeof(PGCmpntInput)))
            {
                layer = m_InputLayer;
            }
            else if (typeofBGG == typeof(PGCmpntOutput) || typeofBGG.IsSubclassOf(typeof(PGCmpntOutput)))
            {
                layer = m_OutputLayer;
            }
            else if (typeofBGG.IsSubclassOf(typeof(PGCmpntFuncBlock)))
            {
                layer = m_FunctionBlockLayer;
            }
            else
            {
                layer = m_basicGrphLayer;
            }

            return layer;
        }

        /// <summary>
        /// 通知所有视图更新
        /// </summary>
        /// <param name="eViewUpdateType"></param>
        /// <param name="objToUpdate"></param>
        public void UpdateAllViews(Object sender, ViewUpdateType eViewUpdateType, Object objToUpdate)
        {
            // Forwards only when there is a sender and it is not the page's own view, so a change
            // raised by that view is not sent back to it.
            if (null != sender && null != m_GraphicView && m_GraphicView != sender)
            {
                ((DalvaZa)m_GraphicView).OnUpdate(sender, eViewUpdateType, objToUpdate);
            }
        }

        /// <summary>
        /// 删除多个图元
        /// </summary>
        /// <param name="graphList"></param>
        /// <returns></returns>
        public override bool Remove(List<BGGraph> graphList)
        {
            // A null or empty list returns false.
            if (null == graphList)
            {
                return false;
            }

            int nCount = graphList.Count;
            if (nCount <= 0)
            {
                return false;
            }

            bool bRtn = true;
            RectangleF rectfInvalidate = RectangleF.Empty;
            // Using &= means every graph is still removed after a failure; the result is true only
            // when each single Remove succeeded.
            for (int i = 0; i < nCount; i++)
            {
                BGGraph graph = graphList[i];
                bRtn &= Remove(graph, false);
                rectfInvalidate.Intersect(graph.GetTrueBound());
            }

            return bRtn;
        }

        /// <summary>
        /// 从Layer中移除，所有引用了此图元的地方都要做同样操作，比如link
        /// </summary>
        /// <param name="graph"></param>
        public override bool Remove(BGGraph graph, bool bOnlyDelFromLayer)
        {
            // An already deleted graph counts as a successful removal, so removing the same graph
            // twice is harmless.
            if (null == graph) { return false; }
            if (graph.IsDeleted) { return true; }

            // The owner is cast to PGLayer, so a graph whose owner is some other BGLayer type
            // throws here instead of returning false.
            PGLayer layer = (PGLayer)graph.GraphOwner;
            bool bLayerExists = IsLayerExists(layer);

            // The owner layer must still be listed on this page, matched by LayerID; otherwise the
            // assert fires in debug builds and false is returned.
            if (null != layer && true == bLayerExists)
            {
                layer.Remove(graph, bOnlyDelFromLayer);

                // Jump graphs need the jump table updated as well, and that result becomes the
                // return value.
                if (graph is PGCmpntInputJumpTo || graph is PGCmpntOutputJumpFrom)
                {
                    return DoExtraRemove(graph);
                }
                return true;
            }
            Debug.Assert(false);
            return false;
        }
        /// <summary>
        /// Keeps s_lgcUnitJmpSrcToDstListDictArray in step with the page. Removing a jump-to drops
        /// it from its source's destination list, and removing a jump-from deletes the source's
        /// whole entry.
        /// </summary>
        public virtual bool DoExtraRemove(BGGraph graph)
        {
            if (graph is PGCmpntInputJumpTo)
            {
                Dictionary<JumpGraphBaseInfo, List<JumpGraphBaseInfo>> sepJmpGraphSrcToDstListDict
                    = s_lgcUnitJmpSrcToDstListDictArray[m_nLogicUnitID];
                PGCmpntInputJumpTo jmpTo = graph as PGCmpntInputJumpTo;
                // The key is a fresh object, so this lookup and the list Remove below only match
                // if JumpGraphBaseInfo compares by its two IDs.
                JumpGraphBaseInfo jgBaseInfoToSrcJmpFrom = new JumpGraphBaseInfo(jmpTo.SrcJumpGraphId, jmpTo.SrcJmpGraphicID);
                List<JumpGraphBaseInfo> dstJmpToList = null;
                // A jump-to whose source is not in the table is logged and asserted, and the
                // method returns false.
                if (!sepJmpGraphSrcToDstListDict.TryGetValue(jgBaseInfoToSrcJmpFrom, out dstJmpToList))
                {
                    ErrorLog.Log("LogicGraphic.DoExtraRemove: 没有找到它的源跳转符。");
                    Debug.Assert(false);
                    return false;
                }
                dstJmpToList.Remove(new JumpGraphBaseInfo(jmpTo.GraphID, jmpTo.GraphicBelonged.GraphicID));
            }
            else if (graph is PGCmpntOutputJumpFrom)
            {
                Dictionary<JumpGraphBaseInfo, List<JumpGraphBaseInfo>> sepJmpGraphSrcToDstListDict
                    = s_lgcUnitJmpSrcToDstListDictArray[m_nLogicUnitID];
                // The source key pairs the graph ID with this page's m_nID, so the page's own ID
                // is expected to equal the graphic ID that jump-to graphs store as
                // SrcJmpGraphicID.
                JumpGraphBaseInfo jgBaseInfoSubSrcJmpFrom = new JumpGraphBaseInfo(graph.GraphID, m_nID);
                List<JumpGraphBaseInfo> dstJmpToList = null;
                // A jump-from with no entry is not an error: nothing is done and true is returned.
                if (sepJmpGraphSrcToDstListDict.TryGetValue(jgBaseInfoSubSrcJmpFrom, out dstJmpToList))
                {
                    dstJmpToList.Clear();
                    sepJmpGraphSrcToDstListDict.Remove(jgBaseInfoSubSrcJmpFrom);
                }
            }
            return true;
        }
        /// <summary>
        /// ver. 3.2.7, 用于复合节点转普通节点时使用此接口删除跳转符，即只要求从此页面中删除
        /// </summary>
        /// <param name="lGraphId"></param>
        /// <param name="nContinuousActionFlag"></param>
        /// <returns></returns>
        public bool RemoveOnlyDstJmpGraphByID(long lGraphId, int nContinuousActionFlag)
        {
            // Looks up the graph by ID and deletes it through a DeleteAction rather than Remove
            // directly. The caller's flag goes into ActionCountAutoPacked, and the view is
            // repainted only when DoEx succeeds.
            BGGraph graph = GetGraphQuick(lGraphId);
            if (null == graph)
                return false;
            DeleteAction delAction = new DeleteAction(this, null);
            delAction.ActionCountAutoPacked = nContinuousActionFlag;
            if (delAction.DoEx(graph))
            {
                ((DalvaZa)GraphicView).Invalidate(false);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 如果是跳转组件，那么会改变上面的文字信息
        /// </summary>
        /// <param name="lGraphId"></param>
        /// <param name="strNewName"></param>
        /// <returns></returns>
        public bool ChangeGraphItemName(long lGraphId, string strNewName)
        {
            // Returns false when no graph has that ID; otherwise the rename is left to the graph's
            // own ChangeGraphName.
            BGGraph graph = GetGraphQuick(lGraphId);
            if (null == graph)
            {
                return false;
            }
            graph.ChangeGraphName(strNewName);
            return true;
        }
        public bool ChangeJmpGraphClr(long lGraphId)
        {
            // Paints the graph with the shared same-jump-name colour under force-colour type 8. A
            // graph is added to the view's m_jmpGraphDict only when it does not already carry type
            // 8, so calling this twice for the same graph does not repeat the Add.
            BGGraph graph = GetGraphQuick(lGraphId);
            if (null == graph)
            {
                return false;
            }

            // The cast yields null if the view is not a DalvaZa, and the dictionary Add would then
            // throw.
            DalvaZa lgcGP = m_GraphicView as DalvaZa;

            System.Drawing.Color clr = System.Drawing.Color.Empty;
            int nGraphForceClrType = graph.GetForceColor(ref clr);
            if (8 != nGraphForceClrType)  //8是相同跳转名字的类型
            {
                lgcGP.m_jmpGraphDict.Add(graph.GraphID, graph);
            }

            Color clrTemp = DORROVANGraphic.m_clrSameJmpName;
            graph.SetForceColor(8, clrTemp, true);
            ((DalvaZa)GraphicView).Invalidate(false);

            return true;
        }

        /// <summary>
        /// 如果是跳转组件，那么会改变上面的文字信息
        /// </summary>
        /// <param name="oldName"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public bool ReplaceGraphItemName(string oldName, string newName)
        {
            // Renames every graph that GetGraphListByName_IOLayer finds under oldName. The method
            // returns true even when nothing matched.
            List<BGGraph> gList = this.GetGraphListByName_IOLayer(oldName, false);
            foreach (BGGraph graph in gList)
                graph.ChangeGraphName(newName);

            return true;
        }

        /// <summary>
        /// Layers are compared by LayerID, not by reference. A null layer, or one whose ID is 0 or
        /// negative, counts as absent.
        /// </summary>
        public bool IsLayerExists(PGLayer layer)
        {
            if (null == layer)
            {
                return false;
            }
            if (layer.LayerID <= 0)
            {
                return false;
            }

            return m_LayerList.Exists((delegate(BGLayer layerTemp)
            {
                return layerTemp.LayerID == layer.LayerID;
            })
            );
        }

        /// <summary>
        /// Computes the bend points for a link line between two ports. Start and end are first
        /// swapped so that the route always runs left to right, and bIsReversedPath tells
        /// SetPointsArray to restore the original direction. When linkLine is null the points are
        /// computed and then dropped.
        /// </summary>
        public void AutomaticPathPlanning(BGLinkLine linkLine, BGNode nodeStart, BGNode nodeEnd,
            PointF ptStart, PointF ptEnd)
        {
            bool bPathSucceeded = true;
            bool bIsReversedPath = false;
            // The tolerance means a start point at most 1e-06 to the right of the end is not
            // swapped.
            if (ptStart.X - ptEnd.X >= 1e-06f) //确保路径的起点与终点是按从左往右展开的
            {
                PointF ptTemp = ptStart;
                ptStart = ptEnd;
                ptEnd = ptTemp;

                bIsReversedPath = true;
            }

            //初始化所有力破点
            List<PointF> allBreakPts = new List<PointF>();
            allBreakPts.Add(ptStart);

            PointF[] twoPts = new PointF[] { ptStart, ptEnd };
            // rectf is the box spanned by the two endpoints. If both nodes reach into it, a
            // straight general route would cross them, so such cases go to the compound-section
            // routine.
            RectangleF rectf = BGCommonDef.CalcBound(twoPts, 2);
            //针对ESOF-10009067特别处理
            if (IsCompoundMainSectionIntersectingWithRect(nodeStart, rectf) && IsCompoundMainSectionIntersectingWithRect(nodeEnd, rectf))
            {
                bPathSucceeded = AutomaticPathPlanning_RectIntersectWithCompoundMainSection(nodeStart, nodeEnd, ptStart, ptEnd, bIsReversedPath, ref allBreakPts);
            }
            else
            {
                if (rectf.IntersectsWith(nodeStart.GetBound()) && rectf.IntersectsWith(nodeEnd.GetBound()))
                {
                    bPathSucceeded = AutomaticPathPlanning_RectIntersectWithCompoundMainSection(nodeStart, nodeEnd, ptStart, ptEnd, bIsReversedPath, ref allBreakPts);
                }
                else if (BGCommonDef.IsInTheSameVertLine(ptStart, ptEnd))
                {
                    // Identical endpoints give a two-point line made of the start point twice.
                    if (ptStart == ptEnd)
                    {
                        allBreakPts.Add(ptEnd);
                    }
                    else
                    {
                        bPathSucceeded = AutomaticPathPlanning_RectIntersectWithCompoundMainSection(nodeStart, nodeEnd, ptStart, ptEnd, bIsReversedPath, ref allBreakPts);
                    }
                }
                else
                {
                    PointF[] ptArrayGC = new PointF[2];
                    RectangleF rectIn = RectangleF.Empty;
                    // In the general case each end gets a 5-unit horizontal stub before the
                    // planner runs. For example, start (100,50) and end (300,120) give stubs
                    // (105,50) and (295,120), the planner works inside their bounding box, and the
                    // real end is appended last.
                    PointF ptLst = new PointF(ptStart.X + 5f, ptStart.Y);
                    allBreakPts.Add(ptLst);
                    PointF ptTemp2 = new PointF(ptEnd.X - 5f, ptEnd.Y);
                    ptArrayGC[0] = ptLst;
                    ptArrayGC[1] = ptTemp2;
                    rectIn = BGCommonDef.CalcBound(ptArrayGC, 2);
                    bPathSucceeded = AutomaticPathPlanning_generalCase(ptArrayGC[0], ptArrayGC[1], rectIn, ref allBreakPts);
                    allBreakPts.Add(ptEnd);
                }
            }

            if (null != linkLine)
            {
                // On failure the computed points are replaced by a Z-shaped route that turns at
                // the mid X. With (100,50) to (300,120) this gives (100,50), (200,50), (200,120),
                // (300,120).
                if (!bPathSucceeded)
                {
                    allBreakPts.Clear();
                    linkLine.PointsAlloc = 4;
                    linkLine.PointsCount = 4;
                    float fBreakPtsX = ptStart.X + (ptEnd.X - ptStart.X) / 2;
                    allBreakPts.Add(ptStart);
                    allBreakPts.Add(new PointF(fBreakPtsX, ptStart.Y));
                    allBreakPts.Add(new PointF(fBreakPtsX, ptEnd.Y));
                    allBreakPts.Add(ptEnd);
                }
                // Both point counts are set from the final list, which overrides the 4 set in the
                // fallback branch.
                linkLine.PointsAlloc = allBreakPts.Count;
                linkLine.PointsCount = allBreakPts.Count;
                linkLine.SetPointsArray(true, bIsReversedPath, allBreakPts);
            }
        }
        /// <summary>
        /// 自动路径规划之通用情形，(注：起点节点与终点节点的左右边不能相碰撞)
        /// </summary>
        /// <param name="ptStart"></param>
        /// <param name="ptEnd"></param>
        /// <param name="rect"></param>
        /// <param name="allBreakPts"></param>
        public bool AutomaticPathPlanning_generalCase(PointF ptStart, PointF ptEnd, RectangleF rect, ref List<PointF> allBreakPts)
        {
            bool bPathSucceeded = true;
            // When both points lie on one horizontal line, a separate helper supplies the extra
            // points, and that case always reports success.
            if (BGCommonDef.IsInTheSameHorizLine(ptStart, ptEnd))
            {
                List<PointF> otherPts = new List<PointF>();
                GetOtherBreakPtsWhenTheTwoPtsOnTheSameHorizLine(0, ptStart, ptEnd, ref otherPts);
                if (null != otherPts)
                {
                    allBreakPts.AddRange(otherPts);
                }
                return true;
            }

            List<BGGraph> lyrGList = new List<BGGraph>();
            GetGraphListInRect(rect, ref lyrGList);
            // The obstacles inside the box are sorted by their left edge, so the horizontal step
            // helper sees them in the order that a left-to-right route meets them.
            lyrGList = lyrGList.OrderBy(x => x.GetTrueBound().Left).ToList<BGGraph>();

            PointF ptBreakPreH = ptStart;
            PointF ptBreakPreV = PointF.Empty;
            List<PointF> twoPtsBreakH = null;
            bool gotHorizRtn = true;
            PointF ptEndVertmedium = PointF.Empty;
            int nCounter = 100;             //确保不进入死循环
            // Each pass adds two points: where the horizontal run has to stop, and where the
            // vertical detour from there ends. The detour end becomes the start of the next
            // horizontal search. When no further stop is found, the helper's closing points are
            // appended and the loop ends.
            while (gotHorizRtn)
            {
                //寻求垂直路径
                gotHorizRtn = GetNextBreakPtOnHoriz(lyrGList, ptEnd, ptBreakPreV, ptBreakPreH,
                    allBreakPts, out ptEndVertmedium, out twoPtsBreakH);
                if (gotHorizRtn)
                {
                    allBreakPts.Add(ptEndVertmedium);
                    ptBreakPreH = ptEndVertmedium;

                    PointF ptBreakV;
                    GetNextBreakPtOnVert(lyrGList, ptEnd, ptBreakPreH, out ptBreakV);
                    allBreakPts.Add(ptBreakV);
                    // ptBreakPreV keeps the start of the vertical segment just added, and it is
                    // passed into the next horizontal search.
                    ptBreakPreV = ptBreakPreH;
                    ptBreakPreH = ptBreakV;
                }
                else
                {
                    if (null != twoPtsBreakH && twoPtsBreakH.Count > 0)
                        allBreakPts.AddRange(twoPtsBreakH);
                }
                // The counter starts at 100 and the check is < 0, so the loop runs at most 101
                // times. Reaching the cap ends planning with failure, and the caller then uses the
                // Z-shaped fallback.
                nCounter--;
                if (nCounter < 0)
                {
                    gotHorizRtn = false;
                    bPathSucceeded = false;
                }
            }

            return bPathSucceeded;
        }
    }
}
