/*
 * Holds one named layer of BGGraph elements for a DORROVANGraphic. The layer keeps an ordered
 * list, which drawing and hit testing walk, an ID-keyed dictionary for quick lookup, and a
 * separate node dictionary that the two-argument GraphAt searches first. AddGraphToLayer and
 * AddGraph put a graph into both the list and the dictionary, and Remove takes it out of both.
 * Serialization keeps only the ID, name, graph list and node counter. After deserialization,
 * RebuildData must run to restore the owner and refill the ID dictionary before GetGraphQuick can
 * find anything. Destory tears the layer down and calls Destory on each of its graphs.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DORROVAN
{
    // 图层类

    [Serializable]
    public class BGLayer : ISerializable
    {
        #region 构造函数
        /// <summary>
        /// Leaves the name empty, the owner null and the visibility flag false, because only the
        /// named constructor sets them.
        /// </summary>
        public BGLayer()
        {
        }

        /// <summary>
        /// The owner is the graphic this layer belongs to, and a new layer starts visible.
        /// </summary>
        public BGLayer(string sName, DORROVANGraphic graphic)
        {
            m_strName = sName;
            m_graphicOwner = graphic;
            m_bVisible = true;
        }
        #endregion

        #region 反序列化构造函数
        /// <summary>
        /// Called by the formatter with the keys written in GetObjectData. The owner is not in the
        /// stream and the ID dictionary starts empty, so RebuildData has to follow before ID
        /// lookups work.
        /// </summary>
        public BGLayer(SerializationInfo info, StreamingContext context)
        {
            m_ID = info.GetInt64("BGLayer.id");
            m_strName = info.GetString("BGLayer.name");
            m_bVisible = true;
            // The field initializer has already created an empty List<BGGraph>, so GetType()
            // yields that list type, and the stored list then replaces the empty one.
            m_graphList = (List<BGGraph>)info.GetValue("BGLayer.graphList", m_graphList.GetType());
            m_lNodeIdCounter = info.GetInt64("BGLayer.nodeidCounter");
        }
        #endregion

        #region 序列化
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only these four values are written, and visibility, owner and both dictionaries are
            // left out. The key strings must match those read by the deserialization constructor.
            info.AddValue("BGLayer.id", m_ID, typeof(System.Int64));
            info.AddValue("BGLayer.name", m_strName, typeof(System.String));
            info.AddValue("BGLayer.graphList", m_graphList, typeof(List<BGGraph>));
            info.AddValue("BGLayer.nodeidCounter", m_lNodeIdCounter, typeof(System.Int64));
        }
        #endregion

        #region 图层名字ID相关函数
        public long LayerID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public string LayerName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        /// <summary>
        /// Replacing the list does not touch m_IdToGraphDict, so GetGraphQuick keeps answering from
        /// the old entries until RebuildData rebuilds the dictionary from the new list.
        /// </summary>
        public List<BGGraph> GraphList
        {
            get { return this.m_graphList; }
            set { m_graphList = value; }
        }

        public Dictionary<long, BGGraph> IdToGraphDict
        {
            get { return m_IdToGraphDict; }
            set { m_IdToGraphDict = value; }
        }

        public long NodeIdCounter
        {
            get { return m_lNodeIdCounter; }
            set { m_lNodeIdCounter = value; }
        }

        public Dictionary<long, BGGraph> IDToNodeDict
        {
            get { return m_IdToNodeDict; }
            set { m_IdToNodeDict = value; }
        }

        #endregion

        #region 图元相关函数

        private long m_ID;

        private string m_strName = "";

        protected bool m_bVisible;

        /// <summary>
        /// Set by the named constructor and by RebuildData, and cleared by Destory. It is not
        /// serialized.
        /// </summary>
        protected DORROVANGraphic m_graphicOwner = null;

        /// <summary>
        /// List order decides paint order in Draw, where later graphs paint over earlier ones, and
        /// it decides which graph GraphAt returns first.
        /// </summary>
        protected List<BGGraph> m_graphList = new List<BGGraph>();

        /// <summary>
        /// 存储ID对应图元
        /// </summary>
        protected Dictionary<long, BGGraph> m_IdToGraphDict = new Dictionary<long, BGGraph>(200);

        /// <summary>
        /// 图层新增图元中节点id计数器
        /// </summary>
        protected long m_lNodeIdCounter;

        /// <summary>
        /// 存储图形数据中的节点ID与节点对象的map
        /// </summary>
        protected Dictionary<long, BGGraph> m_IdToNodeDict = new Dictionary<long, BGGraph>(300);

        /// <summary>
        /// 释放图元相关列表
        /// </summary>
        public virtual void Destory()
        {
            // Each graph's Destory runs before the list is dropped. A non-empty collection is
            // cleared and then set to null, while an empty one is left in place, so after this
            // call the fields may be null.
            if (m_graphList != null && m_graphList.Count > 0)
            {
                foreach (var tmpGraph in m_graphList)
                {
                    tmpGraph.Destory();
                }
                m_graphList.Clear();
                m_graphList = null;
            }
            if (m_IdToGraphDict != null && m_IdToGraphDict.Count > 0)
            {
                m_IdToGraphDict.Clear();
                m_IdToGraphDict = null;
            }
            if (m_IdToNodeDict != null && m_IdToNodeDict.Count > 0)
            {
                m_IdToNodeDict.Clear();
                m_IdToNodeDict = null;
            }
            m_ID = 0;
            m_strName = "";
            m_bVisible = false;

            m_graphicOwner = null;
            m_lNodeIdCounter = 0;
        }

        /// <summary>
        /// 根据图元ID查找图元
        /// </summary>
        /// <param name="graphId"></param>
        /// <returns></returns>
        public BGGraph GetGraphByID(long graphId)
        {
            return null;
        }

        /// <summary>
        /// 根据图元模板名称查找图元
        /// </summary>
        /// <param name="sTemplateName"></param>
        /// <returns></returns>
        public BGGraph GetGraphByTemplateName(string sTemplateName)
        {
            return null;
        }

        /// <summary>
        /// 根据图元ID快速查找图元
        /// </summary>
        /// <param name="graphId"></param>
        /// <returns></returns>
        public BGGraph GetGraphQuick(long graphId)
        {
            BGGraph graph = null;
            // TryGetValue leaves graph null when the ID is absent, so a missing ID returns null
            // instead of throwing. The result only reflects graphs added through AddGraphToLayer,
            // AddGraph or RebuildData.
            m_IdToGraphDict.TryGetValue(graphId, out graph);
            return graph;
        }

        /// <summary>
        /// 根据图元节点ID快速查找图元节点
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public BGGraph GetNodeQuick(long nodeId)
        {
            BGGraph graph = null;
            // Looks up the node dictionary, which GraphAt also scans. An unknown ID returns null.
            m_IdToNodeDict.TryGetValue(nodeId, out graph);
            return graph;
        }

        /// <summary>
        /// 根据图元名称将（元图模板）匹配的第一个图元求出
        /// </summary>
        /// <param name="sName">图元名称</param>
        /// <returns></returns>
        public BGGraph GetFirstGraphByName(string sName)
        {
            // Compares GraphName with ordinal string equality and returns the earliest match in
            // list order.
            foreach (var tmpGraph in m_graphList)
            {
                if (tmpGraph.GraphName == sName)
                {
                    return tmpGraph;
                }
            }

            return null;
        }
        /// <summary>
        /// 根据图元名称将（元图模板）匹配的所有图元求出
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public virtual List<BGGraph> GetGraphListByName(string sName, bool bIncludeJmpAddress = false)
        {
            // Null entries are skipped. The result is a new list that is empty when nothing
            // matches, never null.
            List<BGGraph> graphList = new List<BGGraph>();
            foreach (var tmpGraph in m_graphList)
            {
                if(tmpGraph != null && tmpGraph.GraphName == sName)
                {
                    graphList.Add(tmpGraph);
                }
            }
            return graphList;
        }

        /// <summary>
        /// 根据图元自定义名称将（元图模板）匹配的所有图元求出
        /// </summary>
        /// <param name="customName"></param>
        /// <returns></returns>
        public virtual List<BGGraph> GetGraphListByCustomName(string customName, bool bIncludeJmpAddress = false)
        {
            List<BGGraph> graphList = new List<BGGraph>();
            foreach (var tmpGraph in m_graphList)
            {
                if (tmpGraph != null && tmpGraph.CustomGraphName == customName)
                {
                    graphList.Add(tmpGraph);
                }
            }
            return graphList;
        }

        /// <summary>
        /// 向图层插入图元
        /// </summary>
        /// <param name="graph">图元</param>
        public virtual void AddGraphToLayer(BGGraph graph)
        {
            // A null graph is ignored.
            if (graph == null)
            {
                return;
            }
            m_graphList.Add(graph);
            // Dictionary.Add throws ArgumentException when GraphID is already present, and by then
            // the graph has already been appended to the list. AddGraph checks for the ID first
            // instead.
            m_IdToGraphDict.Add(graph.GraphID, graph);
        }

        /// <summary>
        /// 将图元从图层中去除
        /// </summary>
        /// <param name="graph"></param>
        public virtual void Remove(BGGraph graph, bool bOnlyDelFromLayer)
        {
            // List.Remove reports false for a graph that is not in this layer, and the method then
            // returns without touching the dictionary or the IsDeleted flag.
            if (!m_graphList.Remove(graph))
            {
                return;
            }
            m_IdToGraphDict.Remove(graph.GraphID);
            graph.IsDeleted = true;
        }

        /// <summary>
        /// 显示编辑
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        public virtual void Draw(Graphics g, RectangleF rect)
        {
            if (m_graphList == null)
            {
                return;
            }

            // Draws every graph in list order with the same clip rectangle, passing false as the
            // third argument.
            m_graphList.ForEach(graph =>
            {
                graph.Draw(g, rect, false);
            });
        }

        /// <summary>
        /// 将此图层中保存的图元重置
        /// </summary>
        public void Clear()
        {

        }

        /// <summary>
        ///查找图形上某个点对应的图元 
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="graph"></param>
        /// <returns></returns>
        public virtual BGGraph GraphAt(RectangleF rect, Color clr, BGGraph graph)
        {
            return null;
        }

        /// <summary>
        /// 更新连线图层中的节点所属图元连线信息
        /// </summary>
        /// <param name="graph">图元</param>
        public void UpdateNodeInfo(BGGraph graph)
        {

        }

        /// <summary>
        /// 向图层中添加图元
        /// </summary>
        /// <param name="graph">图元</param>
        public virtual void AddGraph(BGGraph graph, bool bSetNodeId = false)
        {
            // The graph is appended and has its m_Owner set even when its ID is already mapped.
            // The existing dictionary entry is kept in that case, so GetGraphQuick keeps returning
            // the earlier graph for that ID.
            m_graphList.Add(graph);
            graph.m_Owner = this;
            BGGraph tempGraph = null;
            if(!m_IdToGraphDict.TryGetValue(graph.GraphID, out tempGraph))
            {
                m_IdToGraphDict.Add(graph.GraphID, graph);
            }
        }
        /// <summary>
        /// 查找rect区域相交的图元
        /// </summary>
        /// <param name="rect">矩形区域</param>
        /// <returns></returns>
        public virtual BGGraph GraphAt(RectangleF rect, Color clr)
        {
            // Hit test order is node dictionary entries first, then graphs in list order, and the
            // first intersecting one wins. For example, a node overlapping a line under the same
            // rectangle is returned instead of the line.
            BGGraph graph = null;

            ///查找连线节点
            foreach (var m in m_IdToNodeDict)
            {
                RectangleF rtBound = m.Value.GetBound();
                if (rtBound.IntersectsWith(rect))
                {
                    return m.Value;
                }
            }

            /// /查找图形上某个点对应的图元
            var graphCount = m_graphList.Count();
            for (int i = 0; i < graphCount; i++)
            {
                // Only graphs whose exact runtime type is BGText are skipped, because GetType() is
                // compared for equality. A class derived from BGText is still tested.
                graph = m_graphList[i];
                /// 文本在此不处理
                if (graph.GetType() == typeof(BGText))
                {
                    continue;
                }

                RectangleF rtBound = RectangleF.Empty;
                bool bIntersects = false;
                
                // Link lines use their own expanded intersection test. Every other graph is tested
                // with its bounding rectangle from GetBound.
                if(graph is BGLinkLine)
                {
                    bIntersects = (graph as BGLinkLine).IntersectsExpanded(rect);
                }
                else
                {
                    rtBound = graph.GetBound();
                    bIntersects = rtBound.IntersectsWith(rect);
                }
                
                if (bIntersects)
                {
                    /// 查找图形上某个点对应的图元
                    return graph;
                }
            }
            return null;
        }
        /// <summary>
        /// 求出在图层链表中指定图元的索引
        /// </summary>
        /// <param name="graph">指定图元</param>
        /// <returns></returns>
        public int GetIndexInList(BGGraph graph)
        {
            // Matches by GraphID, not by reference, so a different object with the same ID yields
            // that index. Returns -1 when no entry has the ID.
            int nCount = m_graphList.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (m_graphList[i].GraphID == graph.GraphID)
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion

        #region 资源释放及状态跳转相关函数
        /// <summary>
        /// 资源释放重建
        /// </summary>
        /// <param name="graphicDoc"></param>
        public virtual void RebuildData(DORROVANGraphic graphicDoc)
        {
            // Re-links an owner that the stream does not carry. The dictionary is cleared and
            // refilled from the list, and each graph gets the document and this layer as owners
            // before its own RebuildData runs. A repeated GraphID in the list makes Dictionary.Add
            // throw here.
            m_graphicOwner = graphicDoc;
            if (m_IdToGraphDict.Count > 0)
            {
                m_IdToGraphDict.Clear();
            }

            foreach (var tmpGraph in m_graphList)
            {
                tmpGraph.GraphicBelonged = graphicDoc;
                tmpGraph.GraphOwner = this;///图层
                m_IdToGraphDict.Add(tmpGraph.GraphID, tmpGraph);

                tmpGraph.RebuildData();
            }
        }

        /// <summary>
        /// 图元中字符串切换相关函数，由派生类实现
        /// </summary>
        /// <param name="eLang"></param>
        /// <param name="nLangChgType"></param>
        public virtual void ChangeLayerGraphLang(LangType eLang, int nLangChgType)
        {
            
        }
        #endregion
    }
}
