/*
 * Represents one drawing page as an ordered list of BGLayer objects plus a background made of a
 * border and grid lines, and routes lookups, hit tests, drawing and undo through them. Most
 * queries walk m_LayerList in order and return the first hit, and several pick layers by literal
 * name such as 输入图元层 or 输出图元层. Construction copies page settings from static defaults.
 * Deserialization restores the ID, name, grid size and layers, after which RebuildData must run so
 * each layer re-links its graphs. Undo and redo go to a static ActionManager array that every
 * instance shares, indexed by the logic unit ID.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Globalization;
using System.Linq;

namespace DORROVAN
{
    /// <summary>
    /// 绘图文件类
    /// </summary>
    [Serializable]
    public class DORROVANGraphic : ISerializable
    {
        #region 反序列化构造函数
        /// <summary>
        /// Reads the keys written by GetObjectData. Paper rectangle and colours are not in the
        /// stream and come from the current static defaults, and the layers still need RebuildData
        /// before their owner links and ID dictionaries are usable.
        /// </summary>
        public DORROVANGraphic(SerializationInfo info, StreamingContext context)
        {
            m_nLogicUnitID = info.GetInt32("DORROVANGraphic.logicUnitID");
            m_nID = info.GetInt64("DORROVANGraphic.id");
            m_strName = info.GetString("DORROVANGraphic.name");

            ///页面名称默认文本随语言切换
            if (DAHelper.s_languageType == LangType.ENGLISH)
            {
                // Default page names follow the current language. In English mode, a name that
                // IsPageNameDefault_zh accepts has 页面 replaced by Page, so 页面3 would become Page3
                // if accepted. Otherwise a name accepted by IsPageNameDefault_en has Page replaced
                // by 页面.
                if (BGCommonDef.IsPageNameDefault_zh(m_strName))
                {
                    m_strName = m_strName.Replace("页面", "Page");
                }
            }
            else
            {
                if (BGCommonDef.IsPageNameDefault_en(m_strName))
                {
                    m_strName = m_strName.Replace("Page", "页面");
                }
            }

            // These take the static values at load time, so a page saved under other defaults is
            // shown with the current ones.
            m_rectPaper = s_rectPaper;
            m_clrPaper = s_clrPaper;
            m_clrGrid = s_clrGrid;
            // The key has no class prefix, unlike the other keys, and must match the one used in
            // GetObjectData exactly.
            m_sizeGrid = (SizeF)info.GetValue("sizeGrid", typeof(SizeF));
            // The grid is hidden when graphs run in MODE_RUN and shown otherwise. Snapping is
            // turned on regardless of the mode.
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
            {
                m_bShowGrid = false;
            }
            else
            {
                m_bShowGrid = true;
            }
            m_bSnapToGrid = true;

            // 读取BGLayer
            m_LayerList = (List<BGLayer>)info.GetValue("layerList", typeof(List<BGLayer>));
        }
        #endregion

        #region 序列化
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the logic unit ID, page ID, name, grid size and layer list. Paper rectangle,
            // colours, grid flags, background and selection are not stored.
            info.AddValue("DORROVANGraphic.logicUnitID", m_nLogicUnitID, typeof(System.Int32));
            info.AddValue("DORROVANGraphic.id", m_nID, typeof(System.Int64));
            info.AddValue("DORROVANGraphic.name", m_strName, typeof(System.String));
            info.AddValue("sizeGrid", m_sizeGrid, typeof(System.Drawing.SizeF));

            // 写BGLayer
            info.AddValue("layerList", m_LayerList, typeof(List<BGLayer>));
        }
        #endregion

        #region 构造函数和析构函数
        public DORROVANGraphic()
        {
            // Every new graphic starts from the static defaults, so changing a static value
            // affects only graphics created afterwards.
            m_rectPaper = s_rectPaper;
            m_clrPaper = s_clrPaper;
            m_clrGrid = s_clrGrid;
            m_sizeGrid = s_sizeGrid;
            m_bShowGrid = s_bShowGrid;
            m_bSnapToGrid = s_bSnapToGrid;

            // The array is created once, on the first parameterless construction, and is then
            // shared by every instance. The deserialization constructor never creates it. With
            // four managers, m_nLogicUnitID must be 0 to 3 for Undo, Redo and the other stack
            // methods to index it.
            if (s_actionManagerArray == null)
            {
                s_actionManagerArray = new ActionManager[4];
                for(int i = 0; i < s_actionManagerArray.Length; i++)
                {
                    s_actionManagerArray[i] = new ActionManager();
                }
            }
        }

        /// <summary>
        /// 释放图文件所属所有相关列表
        /// </summary>
        public virtual void Destroy()
        {
            // Layers are destroyed first, then loose graphs, then background graphs, each through
            // their own Destory. A non-empty list ends as null, while an empty one stays
            // allocated.
            if (m_LayerList != null && m_LayerList.Count > 0)
            {
                foreach (var tmpLayer in m_LayerList)
                {
                    tmpLayer.Destory();
                }

                m_LayerList.Clear();
                m_LayerList = null;
            }

            if (m_graphList != null && m_graphList.Count > 0)
            {
                foreach (var tmpGraph in m_graphList)
                {
                    tmpGraph.Destory();
                }
                m_graphList.Clear();
                m_graphList = null;
            }

            if (m_backgroundGraphList != null && m_backgroundGraphList.Count > 0)
            {
                foreach (var tmpGraph in m_backgroundGraphList)
                {
                    tmpGraph.Destory();
                }
                m_backgroundGraphList.Clear();
                m_backgroundGraphList = null;
            }

            // Selected graphs are only dropped from the list, not destroyed, because they are
            // destroyed through their layers.
            if(m_selectGraphList != null && m_selectGraphList.Count > 0)
            {
                m_selectGraphList.Clear();
                m_selectGraphList = null;
            }

            // Identity and paper rectangle are zeroed. Colours, grid and flags go back to the same
            // values the constructor and field initializers use.
            m_nLogicUnitID = 0;
            m_nID = 0;
            m_strName = String.Empty;
            m_rectPaper = RectangleF.Empty;

            //不增加对常规模式下相关变量的影响
            m_clrPaper = s_clrPaper;
            m_clrGrid = s_clrGrid;
            m_sizeGrid = s_sizeGrid;
            m_bShowGrid = true;
            m_bSnapToGrid = true;
            // These match the field initializer values of the three state colours.
            m_clrBeSelected = Color.FromArgb(255, 3, 159, 195);
            m_clrHaveError = Color.FromArgb(255, 250, 120, 13);
            m_clrHaveExecuted = Color.FromArgb(255, 0, 255, 0);

            // The view reference and current layer are released, and the static timestamp below is
            // reset for every instance, not just this one.
            m_selectGraph = null;
            m_bAllowModify = true;
            m_currLayer = null;
            m_GraphicView = null;

            /// 暂时用系统最早时间............
            s_lastModifiedTime = "1901-01-01 00:00:00";
        }

        #endregion

        #region 文件基本信息(如名称，文件编号,图形显示的网格、网格统计、是否允许拖动、编辑锁定标识等等)
        public string GraphicName
        {
            get { return this.m_strName; }
            set { m_strName = value; }
        }

        public int LogicUnitID
        {
            get { return m_nLogicUnitID; }
            set { m_nLogicUnitID = value; }
        }

        public object GraphicView
        {
            get { return m_GraphicView; }
            set { m_GraphicView = value; }
        }

        public long GraphicID
        {
            get { return m_nID; }
            set { m_nID = value; }
        }

        /// <summary>
        /// 查找指定名称图层
        /// </summary>
        /// <param name="sLayerName"></param>
        /// <returns></returns>
        public BGLayer GetLayer(string sLayerName)
        {
            // List.Find returns the first layer whose name matches exactly, or null when none
            // does.
            return m_LayerList.Find(t => t.LayerName == sLayerName);
        }

        public bool BeShowGrid
        {
            get { return m_bShowGrid; }
            set { m_bShowGrid = value; }
        }

        public bool IsSnapToGrid
        {
            get { return m_bSnapToGrid; }
            set { m_bSnapToGrid = value; }
        }

        public Color GridColor
        {
            get { return m_clrGrid; }
            set { m_clrGrid = value; }
        }

        public SizeF SizeGrid
        {
            get { return m_sizeGrid; }
            set { m_sizeGrid = value; }
        }

        /// <summary>
        /// 设置修改时间
        /// </summary>
        /// <param name="bModified">是否修改</param>
        public void SetModifyFlag(bool bModified)
        {
            // Passing false leaves the timestamp unchanged. The stamp is local machine time in the
            // fixed pattern yyyy-MM-dd HH:mm:ss with invariant culture, and it is stored in a
            // static field, so it records the last change to any graphic.
            if (bModified)
            {
                ///修改时间是计算机本机时间
                s_lastModifiedTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            }
        }

        /// <summary>
        /// 是否允许图形修改
        /// </summary>
        public bool IsAllowModify
        {
            // The backing field is volatile, so a change made on one thread is seen by reads on
            // other threads.
            get { return m_bAllowModify; }
            set { m_bAllowModify = value; }
        }
        #endregion

        #region 图层相关函数及关联图元及线条相关函数
        public BGLayer CurrLayer
        {
            // Not validated against m_LayerList. GetGraphAddLayer hands this value out as is,
            // including null.
            get { return m_currLayer; }
            set { m_currLayer = value; }
        }

        public RectangleF PaperRect
        {
            get { return m_rectPaper; }
            set { m_rectPaper = value; }
        }

        /// <summary>
        /// 图元选取状态颜色
        /// </summary>
        public Color ColorBeSelected
        {
            get { return m_clrBeSelected; }
            set { m_clrBeSelected = value; }
        }

        /// <summary>
        /// 图元逻辑错误状态颜色
        /// </summary>
        public Color ColorHaveError
        {
            get { return m_clrHaveError; }
            set { m_clrHaveError = value; }
        }

        /// <summary>
        /// 图元逻辑运行或执行状态颜色
        /// </summary>
        public Color ColorHaveExecuted
        {
            get { return m_clrHaveExecuted; }
            set { m_clrHaveExecuted = value; }
        }

        public List<BGGraph> BackgroundGraphList
        {
            get { return m_backgroundGraphList; }
            set { m_backgroundGraphList = value; }
        }

        /// <summary>
        /// 查找rect区域相交的图元
        /// </summary>
        /// <param name="rect">矩形区域</param>
        /// <returns></returns>
        public BGGraph GraphAt(RectangleF rect, Color clr)
        {
            // Delegates to GraphAtAllLayers, so a derived class's override of that method also
            // controls this call.
            return GraphAtAllLayers(rect, clr);
        }

        /// <summary>
        /// 选中选择的图元及处理
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="bSelect">是否选择图元</param>
        /// <returns></returns>
        public bool SelectGraph(BGGraph graph, bool bSelect)
        {
            return false;
        }

        /// <summary>
        /// 取消选择的图元及处理
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="bSelect">是否选择图元</param>
        /// <returns></returns>
        public bool UnselectGraph(BGGraph graph, bool bSelect)
        {
            return false;
        }

        /// <summary>
        /// 在逻辑关系图中添加图元
        /// </summary>
        /// <param name="tmplt"></param>
        /// <returns></returns>
        public virtual bool AddGraph(AbstractTemplate tmplt)
        {
            return true;
        }
        #endregion

        #region 图元增加、删除、查询、选择及装饰处理
        /// <summary>
        /// 在当前图层中向图形表中添加一图元
        /// </summary>
        /// <param name="graph"></param>
        /// <returns></returns>
        public virtual bool AddGraph(BGGraph graph)
        {
            return false;
        }

        /// <summary>
        /// 找到与指定图元对应的图层后，将图形从高效文件中删除
        /// </summary>
        /// <param name="graph">图元</param>
        /// <returns></returns>
        public bool RemoveGraph(BGGraph graph)
        {
            return false;
        }

        /// <summary>
        /// 将图形从高效文件中删除
        /// </summary>
        /// <param name="graph"></param>
        public virtual bool Remove(BGGraph graph, bool bOnlyDelFromLayer)
        {
            return false;
        }

        /// <summary>
        /// 将图形从高效文件中删除
        /// </summary>
        /// <param name="graphList"></param>
        public virtual bool Remove(List<BGGraph> graphList)
        {
            return false;
        }

        /// <summary>
        /// 根据图元ID查找图元
        /// </summary>
        /// <param name="nId"></param>
        /// <returns></returns>
        public BGGraph GetGraphByID(long nId)
        {
            return null;
        }

        /// <summary>
        /// 根据图元ID快速查找图元
        /// </summary>
        /// <param name="lGraphId"></param>
        /// <returns></returns>
        public BGGraph GetGraphQuick(long lGraphId)
        {
            // Layers are searched in list order and the first non-null result wins, so an ID
            // present in two layers resolves to the earlier layer.
            foreach (var tmpLayer in m_LayerList)
            {
                var graph = tmpLayer.GetGraphQuick(lGraphId);
                if (graph != null)
                {
                    return graph;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据图元名称将（元图模板）匹配的第一个图元求出
        /// </summary>
        /// <param name="sName">图元名称</param>
        /// <returns></returns>
        public BGGraph GetFirstGraphByName(string sName)
        {
            // Each layer returns its earliest match, and the earliest layer with any match decides
            // the result.
            foreach (var tmpLayer in m_LayerList)
            {
                var graph = tmpLayer.GetFirstGraphByName(sName);
                if (graph != null)
                {
                    return graph;
                }
            }

            return null;
        }

        /// <summary>
        /// 根据图元名称将输入图元层中匹配的第一个图元求出
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public BGGraph GetFirstGraphByNameFromInLayer(string sName)
        {
            // Every layer named 输入图元层 is tried in turn, so when several share the name, a miss in
            // the first still lets a later one supply the graph.
            foreach(var tmpLayer in m_LayerList)
            {
                if(tmpLayer.LayerName == "输入图元层")
                {
                    var graph = tmpLayer.GetFirstGraphByName(sName);
                    if (graph != null)
                    {
                        return graph;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 根据图元名称将输出图元层中匹配的第一个图元求出
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public BGGraph GetFirstGraphByNameFromOutLayer(string sName)
        {
            // Same search as the input-layer version, restricted to layers named 输出图元层.
            foreach (var tmpLayer in m_LayerList)
            {
                if (tmpLayer.LayerName == "输出图元层")
                {
                    var graph = tmpLayer.GetFirstGraphByName(sName);
                    if (graph != null)
                    {
                        return graph;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 求输入图元层中所有图元名称符合要求的图元
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<BGGraph> GetGraphListByName_InLayer(string sName, bool bIncludeJmpAddress = false)
        {
            // Returns from the first layer named 输入图元层, even when that layer has no match and
            // yields an empty list. Null comes back only when no layer has that name, and the
            // ID-string builders below rely on such a layer existing.
            foreach(var tmpLayer in m_LayerList)
            {
                if(tmpLayer.LayerName == "输入图元层")
                {
                    return tmpLayer.GetGraphListByName(sName, bIncludeJmpAddress);
                }
            }
            return null;
        }

        /// <summary>
        /// 求输出图元层中所有图元名称符合要求的图元
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<BGGraph> GetGraphListByName_OutLayer(string sName, bool bIncludeJmpAddress = false)
        {
            // Output-layer counterpart. It is null only when no layer is named 输出图元层.
            foreach (var tmpLayer in m_LayerList)
            {
                if (tmpLayer.LayerName == "输出图元层")
                {
                    return tmpLayer.GetGraphListByName(sName, bIncludeJmpAddress);
                }
            }
            return null;
        }

        /// <summary>
        /// 求输入图元层中所有自定义图元名称符合要求的图元
        /// </summary>
        /// <param name="sCustomName"></param>
        /// <returns></returns>
        public List<BGGraph> GetGraphListByCustomName_InLayer(string sCustomName, bool bIncludeJmpAddress = false)
        {
            // Same first-named-layer rule, matching on CustomGraphName instead of GraphName.
            foreach (var tmpLayer in m_LayerList)
            {
                if (tmpLayer.LayerName == "输入图元层")
                {
                    return tmpLayer.GetGraphListByCustomName(sCustomName, bIncludeJmpAddress);
                }
            }
            return null;
        }

        /// <summary>
        /// 求输出图元层中所有自定义图元名称符合要求的图元
        /// </summary>
        /// <param name="sCustomName"></param>
        /// <returns></returns>
        public List<BGGraph> GetGraphListByCustomName_OutLayer(string sCustomName, bool bIncludeJmpAddress = false)
        {
            // Output-layer counterpart of the custom-name search.
            foreach (var tmpLayer in m_LayerList)
            {
                if (tmpLayer.LayerName == "输出图元层")
                {
                    return tmpLayer.GetGraphListByCustomName(sCustomName, bIncludeJmpAddress);
                }
            }
            return null;
        }

        /// <summary>
        /// 求输入图元层中所有图元名称符合要求的图元，并返回该图元对象集对应的图元ID字符串
        /// </summary>
        /// <param name="sGraphName"></param>
        /// <returns></returns>
        public string GetGraphIdStrByName_InLayer(string sGraphName)
        {
            // Each ID is appended with a leading #, and the first # is then cut off. For IDs 12
            // and 7 the loop builds #12#7 and the result is 12#7. No match gives an empty string,
            // while a missing 输入图元层 layer gives a null list that the foreach cannot enumerate.
            string strGraphIds = "";
            foreach(BGGraph grapth in GetGraphListByName_InLayer(sGraphName))
            {
                strGraphIds += "#" + grapth.GraphID.ToString();
            }
            if(strGraphIds == "")
            {
                return "";
            }
            if(strGraphIds.First() == '#')
            {
                strGraphIds = strGraphIds.Substring(1, strGraphIds.Length - 1);
            }
            return strGraphIds;
        }

        /// <summary>
        /// 求输出图元层中所有图元名称符合要求的图元，并返回该图元对象集对应的图元ID字符串
        /// </summary>
        /// <param name="sGraphName"></param>
        /// <returns></returns>
        public string GetGraphIdStrByName_OutLayer(string sGraphName)
        {
            // Same joining rule over the output layer, so it also needs a layer named 输出图元层 to
            // exist.
            string strGraphIds = "";
            foreach (BGGraph grapth in GetGraphListByName_OutLayer(sGraphName))
            {
                strGraphIds += "#" + grapth.GraphID.ToString();
            }
            if (strGraphIds == "")
            {
                return "";
            }
            if (strGraphIds.First() == '#')
            {
                strGraphIds = strGraphIds.Substring(1, strGraphIds.Length - 1);
            }
            return strGraphIds;
        }

        /// <summary>
        /// 求输入图元层中所有自定义图元名称符合要求的图元，并返回该图元对象集对应的图元ID字符串
        /// </summary>
        /// <param name="sCustomName"></param>
        /// <returns></returns>
        public string GetGraphIdStrByCustomName_InLayer(string sCustomName)
        {
            // Joins the IDs of input-layer graphs matched by custom name, using the same #
            // separator.
            string strGraphIds = "";
            foreach (BGGraph grapth in GetGraphListByCustomName_InLayer(sCustomName))
            {
                strGraphIds += "#" + grapth.GraphID.ToString();
            }
            if (strGraphIds == "")
            {
                return "";
            }
            if (strGraphIds.First() == '#')
            {
                strGraphIds = strGraphIds.Substring(1, strGraphIds.Length - 1);
            }
            return strGraphIds;
        }

        /// <summary>
        /// 求输出图元层中所有自定义图元名称符合要求的图元，并返回该图元对象集对应的图元ID字符串
        /// </summary>
        /// <param name="sCustomName"></param>
        /// <returns></returns>
        public string GetGraphIdStrByCustomName_OutLayer(string sCustomName)
        {
            // Output-layer custom-name version of the same # joining.
            string strGraphIds = "";
            foreach (BGGraph grapth in GetGraphListByCustomName_OutLayer(sCustomName))
            {
                strGraphIds += "#" + grapth.GraphID.ToString();
            }
            if (strGraphIds == "")
            {
                return "";
            }
            if (strGraphIds.First() == '#')
            {
                strGraphIds = strGraphIds.Substring(1, strGraphIds.Length - 1);
            }
            return strGraphIds;
        }

        /// <summary>
        /// 求输入、输出图元层中所有自定义图元名称符合要求的图元，并返回该图元对象集对应的图元ID字符串
        /// </summary>
        /// <param name="sCustomName"></param>
        /// <returns></returns>
        public string GetGraphIdStrByCustomName_IOLayer(string sCustomName)
        {
            // The source list comes from GetGraphListByCustomName_IOLayer, which never returns
            // null, so this variant yields an empty string rather than failing when nothing
            // matches.
            string strGraphIds = "";
            foreach (BGGraph grapth in GetGraphListByCustomName_IOLayer(sCustomName))
            {
                strGraphIds += "#" + grapth.GraphID.ToString();
            }
            if (strGraphIds == "")
            {
                return "";
            }
            if (strGraphIds.First() == '#')
            {
                strGraphIds = strGraphIds.Substring(1, strGraphIds.Length - 1);
            }
            return strGraphIds;
        }

        /// <summary>
        /// 求功能块图元层、普通图元层以外的图元层中所有图元名称符合要求的图元，并返回该图元对象集
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<BGGraph> GetGraphListByName_IOLayer(string sName, bool bIncludeJmpAddress = false)
        {
            // Every layer except those named 功能块图元层 and 普通图元层 is searched, and matches are
            // concatenated in layer order and then list order. Other layers, including one named
            // 背景图层, are searched as well. The result is empty, not null, when nothing matches.
            List<BGGraph> graphList = new List<BGGraph>();
            foreach (var tmpLayer in m_LayerList)
            {
                if (tmpLayer.LayerName == "功能块图元层" || tmpLayer.LayerName == "普通图元层")
                {
                    continue;
                }
                List<BGGraph> tempGraphList = tmpLayer.GetGraphListByName(sName, bIncludeJmpAddress);
                if(tempGraphList.Count > 0)
                {
                    graphList.AddRange(tempGraphList);
                }
            }
            return graphList;
        }

        /// <summary>
        /// 求功能块图元层、普通图元层以外的图元层中所有自定义图元名称符合要求的图元，并返回该图元对象集
        /// </summary>
        /// <param name="sCustomName"></param>
        /// <returns></returns>
        public List<BGGraph> GetGraphListByCustomName_IOLayer(string sCustomName, bool bIncludeJmpAddress= false)
        {
            // Same exclusion rule as the name-based version, matching on CustomGraphName.
            List<BGGraph> graphList = new List<BGGraph>();
            foreach (var tmpLayer in m_LayerList)
            {
                if (tmpLayer.LayerName == "功能块图元层" || tmpLayer.LayerName == "普通图元层")
                {
                    continue;
                }
                List<BGGraph> tempGraphList = tmpLayer.GetGraphListByCustomName(sCustomName, bIncludeJmpAddress);
                if (tempGraphList.Count > 0)
                {
                    graphList.AddRange(tempGraphList);
                }
            }
            return graphList;
        }

        /// <summary>
        ///在显示图形时闪烁图形
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="rect"></param>
        public void FlashGraph(Graphics graphics, RectangleF rect)
        {

        }

        /// <summary>
        /// 根据图层类，判断该图层是否存在
        /// </summary>
        /// <param name="layer">图层类变量</param>
        /// <returns></returns>
        public bool IsLayerExisted(BGLayer layer)
        {
            // Membership is decided by LayerID, not by reference, so a separate object carrying an
            // ID already in the list counts as existing.
            if (layer == null)
            {
                return false;
            }

            if (m_LayerList.FindIndex(c => c.LayerID == layer.LayerID) >= 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 图形显示、撤销与重做、修改、锁定操作管理函数
        /// <summary>
        /// 创建图形文件
        /// </summary>
        /// <param name="nPaperID">图纸ID</param>
        /// <param name="sPaperName">图纸名称</param>
        /// <returns></returns>
        public virtual bool CreateNewGraphic(long nPaperID, string sPaperName)
        {
            // Only identity and snapping are set. Layers, background and grid size stay as they
            // were.
            m_nID = nPaperID;
            m_strName = sPaperName;

            m_bSnapToGrid = true;
            return true;
        }

        /// <summary>
        /// 显示图纸
        /// 先绘制背景，再依次绘制各图层
        /// </summary>
        public virtual void Draw(Graphics graphics, RectangleF rectClip)
        {
            // The background goes first and then layers in list order, so later layers paint over
            // earlier ones and all of them over the grid.
            if (m_LayerList == null)
            {
                return;
            }

            ///绘制背景
            DrawBackground(graphics, rectClip);

            // 绘制元图、文字、矢量图等元素
            foreach (var tmpLayer in m_LayerList)
            {
                tmpLayer.Draw(graphics, rectClip);
            }
        }


        /// <summary>
        /// 撤销
        /// </summary>
        public void Undo()
        {
            // The active tool is finished before the stack is touched, and only then does this
            // unit's ActionManager run Undo(1).
            BGTool tool = BGTool.GetCurrentTool();
            if (tool != null)
            {
                tool.Finish();
            }

            /// 撤销
            s_actionManagerArray[m_nLogicUnitID].Undo(1);
        }

        /// <summary>
        /// 重做
        /// </summary>
        public void Redo()
        {
            // Same order as Undo: finish the current tool, then call Redo(1) on this unit's
            // manager.
            BGTool tool = BGTool.GetCurrentTool();
            if (tool != null)
            {
                tool.Finish();
            }

            /// 重做
            s_actionManagerArray[m_nLogicUnitID].Redo(1);
        }

        /// <summary>
        /// 将操作提交至撤销操作堆栈中
        /// </summary>
        /// <param name="action"></param>
        public void PushUndo(BaseAction action)
        {
            // The action goes to the manager selected by m_nLogicUnitID, so graphics sharing a
            // logic unit share one undo stack.
            s_actionManagerArray[m_nLogicUnitID].PushUndo(action);
        }

        /// <summary>
        /// 从撤销操作堆栈中移除操作
        /// </summary>
        public void PopUndo()
        {
            // Acts on the same per-unit manager as PushUndo.
            s_actionManagerArray[m_nLogicUnitID].PopUndo();
        }

        /// <summary>
        /// 是否允许撤销操作
        /// </summary>
        public void CanUndo()
        {
            s_actionManagerArray[m_nLogicUnitID].CanUndo(1);
        }

        /// <summary>
        /// 是否允许重做操作
        /// </summary>
        public void CanRedo()
        {
            s_actionManagerArray[m_nLogicUnitID].CanRedo(1);
        }

        /// <summary>
        /// 清除撤销与重做内容信息
        /// </summary>
        public void ClearUndo()
        {
            s_actionManagerArray[m_nLogicUnitID].ClearUndo();
        }
        #endregion

        #region 公共函数
        /// <summary>
        /// 求出添加图元所用的图层
        /// </summary>
        /// <param name="graph"></param>
        /// <returns></returns>
        public virtual BGLayer GetGraphAddLayer(BGGraph graph)
        {
            // Returns whatever CurrLayer holds, which may be null. Derived classes can pick a
            // layer per graph.
            return this.CurrLayer;
        }

        /// <summary>
        /// 动态产生一个新的ID
        /// </summary>
        /// <returns></returns>
        public virtual long GetDynGraphId()
        {
            return -1;
        }

        /// <summary>
        /// 添加图元到指定的图层中
        /// </summary>
        /// <param name="graph"></param>
        /// <returns></returns>
        public virtual bool AddGraphToThisLayer(BGGraph graph, BGLayer bgLayer, bool bSetNodeID=false)
        {
            // A null layer, or one whose ID matches no listed layer, is rejected with false. The
            // graph is then added to the passed instance through BGLayer.AddGraph, which tolerates
            // a duplicate ID.
            if (!IsLayerExisted(bgLayer))
            {
                return false;
            }

            bgLayer.AddGraph(graph, bSetNodeID);
            return true;
        }

        /// <summary>
        /// 查找rect区域相交的图元
        /// </summary>
        /// <param name="rect">矩形区域</param>
        /// <returns></returns>
        public virtual BGGraph GraphAtAllLayers(RectangleF rect, Color clr)
        {
            // Layers named 背景图层 are skipped. The other layers are tested in list order, so the
            // earliest layer holding an intersecting node or graph wins.
            BGGraph graph = null;
            foreach (var tmpLayer in m_LayerList)
            {
                if ("背景图层" == tmpLayer.LayerName)
                {
                    continue;
                }

                graph = tmpLayer.GraphAt(rect, clr);

                if (graph != null)
                {
                    return graph;
                }
            }
            return null;
        }

        /// <summary>
        /// 判断指定的两个结点是否为图元图库中相同的结点
        /// </summary>
        /// <param name="gbNode1">指定的第一个结点</param>
        /// <param name="gbNode2">指定的第二个结点</param>
        /// <returns></returns>
        public bool IsTheSameNode(BGNode gbNode1, BGNode gbNode2)
        {
            // Both nodes must have non-null owners. They match only when the node IDs and the
            // owner IDs are both equal, so identical node IDs under different owners are different
            // nodes.
            BGGraph owner1 = (BGGraph)gbNode1.GraphOwner;
            BGGraph owner2 = (BGGraph)gbNode2.GraphOwner;
            if (owner1 == null || owner2 == null)
            {
                return false;
            }

            if (gbNode1.GraphID == gbNode2.GraphID && owner1.GraphID == owner2.GraphID)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region 图形背景处理
        /// <summary>
        /// 创建背景，背景由网格和纸张边界组成。
        /// 背景图元属性设置: 边界粗实线,  网格细实线
        ///                        披覆类型: 前向斜线           都黑色
        /// 背景文件被读取和加载时，该函数被调用，
        /// 即图形文件中添加图元(背景)时，该函数被调用
        /// </summary>
        public void CreateBackground()
        {
            // The list is rebuilt from scratch. The border is always entry 0 and grid lines follow
            // it, an order that DrawBackground and ChangeForStatusTransition depend on.
            if (m_backgroundGraphList.Count > 0)
            {
                m_backgroundGraphList.Clear();
            }

            //边界
            BGPolyline border = new BGPolyline(m_rectPaper);
            border.SetAsRectangle();
            // The border uses the static background colour, while the grid lines below use this
            // page's grid colour.
            border.ClrLine = s_clrPaperBackground;
            border.HatchStyle = 1;
            m_backgroundGraphList.Add(border);

            // 计算纵线的总数
            int nLineWBackGround = (int)(m_rectPaper.Width / m_sizeGrid.Width);
            // 计算横线的总数
            int nLineHBackGround = (int)(m_rectPaper.Height / m_sizeGrid.Height);

            //设置存放坐标点的数组
            PointF[] topLeftCoord = new PointF[2];
            // The count is truncated: the default 1300 high paper with 10 unit cells gives 130
            // horizontal lines, and the default 2600 wide paper gives 260 vertical ones. Together
            // with the border that makes 391 background entries.
            for (int i = 0; i < nLineHBackGround; ++i)
            {
                // Line i sits (i + 1) cells below the top, so the first is one cell down and the
                // last lands on Bottom when the height is an exact multiple of the cell size. The
                // top edge itself gets no grid line.
                float fHeight = m_rectPaper.Y + m_sizeGrid.Height * (i + 1);
                topLeftCoord[0] = new PointF(m_rectPaper.X, fHeight);
                topLeftCoord[1] = new PointF(m_rectPaper.Right, fHeight);

                BGPolyline tempLine = new BGPolyline(BGCommonDef.CalcBound(topLeftCoord, 2));
                tempLine.SetAsLine(topLeftCoord[0], topLeftCoord[1]);
                tempLine.ClrLine = m_clrGrid;
                tempLine.LineWeight = 1.0f;
                m_backgroundGraphList.Add(tempLine);
            }
            //设置纵向纹线坐标位置
            for (int j = 0; j < nLineWBackGround; ++j)
            {
                // Same placement along X, starting one cell right of the left edge, so the left
                // edge has no vertical line.
                float fWidth = m_rectPaper.X + m_sizeGrid.Width * (j + 1);
                topLeftCoord[0] = new PointF(fWidth, m_rectPaper.Y);
                topLeftCoord[1] = new PointF(fWidth, m_rectPaper.Bottom);

                BGPolyline tempLine2 = new BGPolyline(BGCommonDef.CalcBound(topLeftCoord, 2));
                tempLine2.SetAsLine(topLeftCoord[0], topLeftCoord[1]);
                tempLine2.ClrLine = m_clrGrid;
                tempLine2.LineWeight = 1.0f;
                m_backgroundGraphList.Add(tempLine2);
            }
        }

        /// <summary>
        /// 释放背景图元
        /// </summary>
        public void RemoveBackground()
        {
            // Clears the border and grid lines together, so DrawBackground draws nothing until
            // CreateBackground runs again.
            if (m_backgroundGraphList.Count > 0)
            {
                m_backgroundGraphList.Clear();
            }
        }

        /// <summary>
        /// 显示背景
        /// </summary>
        /// <param name="graphics"></param>
        public void DrawBackground(Graphics graphics, RectangleF rectClip)
        {
            // An empty list, as right after construction or deserialization, draws nothing. The
            // border at entry 0 is drawn every time, and grid lines only while m_bShowGrid is
            // true.
            if (m_backgroundGraphList.Count > 0)
            {
                // 画背景（只画披覆范围）
                m_backgroundGraphList[0].Draw(graphics, rectClip, false);

                if (m_bShowGrid)
                {
                    // 画背景中的网格
                    for (int i = 1; i < m_backgroundGraphList.Count; i++)
                    {
                        m_backgroundGraphList[i].Draw(graphics, rectClip, false);
                    }
                }
            }
        }
        #endregion

        #region 模板、包络相关函数
        /// <summary>
        /// 在（元图/组合元图）元图模板库中根据元图模板名称求元图模板
        /// </summary>
        /// <param name="sTemplateName"></param>
        /// <returns></returns>
        public virtual AbstractTemplate GetTemplateByName(string sTemplateName, string sUnitName, int nStatus)
        {
            return null;
        }

        /// <summary>
        /// 计算图形边框矩形区域
        /// 和模板一样，绘图文件对象在内存中被重建时需要重新计算主矩形区域和包络矩形区域
        /// </summary>
        /// <returns></returns>
        public virtual RectangleF GetMinRectBound()
        {
            // Unions GetTrueBound over every graph of every layer. With no graphs the result stays
            // RectangleF.Empty and is returned without inflation.
            RectangleF rect = RectangleF.Empty;

            //求出图表中所有图元的外接矩形
            foreach (var tmpLayer in m_LayerList)
            {
                foreach (var tmpGraph in tmpLayer.GraphList)
                {
                    if (rect == RectangleF.Empty)
                    {
                        rect = tmpGraph.GetTrueBound();
                    }
                    else
                    {
                        // RectangleF.Union gives the smallest rectangle containing both, so the
                        // result grows to cover every graph bound.
                        rect = RectangleF.Union(rect, tmpGraph.GetTrueBound());
                    }
                }
            }

            if (rect != RectangleF.Empty)
            {
                // Adds a margin of 1 on each side. A bound of X 10, Y 10, width 20, height 20
                // becomes X 9, Y 9, width 22, height 22.
                rect.Inflate(1, 1);
            }

            return rect;
        }
        #endregion

        /// <summary>
        /// 资源重建函数
        /// </summary>
        public virtual void RebuildData(bool bLocalRebulid)
        {
            // Each layer receives this graphic as owner, refills its ID dictionary from its graph
            // list, and rebuilds its graphs. This is what makes ID lookups work after
            // deserialization.
            foreach (var tmpLayer in m_LayerList)
            {
                /// 重建图层资源数据
                tmpLayer.RebuildData(this);
            }
        }

        /// <summary>
        /// 切换到常规状态后处理
        ///     背景描绘问题
        /// </summary>
        public virtual void ChangeForStatusTransition()
        {
            // Grid visibility returns to the static default. The border colour is reset only when
            // the background exists, and entry 0 holds the border because of the order
            // CreateBackground uses.
            m_bShowGrid = s_bShowGrid;
            if (m_backgroundGraphList.Count > 0)
            {
                m_backgroundGraphList[0].ClrLine = s_clrPaperBackground;
            }
        }

        #region 属性
        /// <summary>
        /// 图形允许修改标志：
        ///            允许： m_bAllowModify = true，有写操作权限
        ///            否则拒绝： m_bAllowModify = false 拒绝写操作
        /// </summary>
        private volatile bool m_bAllowModify = true;


        #endregion

        #region 公共变量
        /// <summary>
        /// 图形最近一次修改的时间 
        /// </summary>
        public static string s_lastModifiedTime = "1901-01-01 00:00:00";

        /// <summary>
        /// 图形上(威胁态势图)绘图显示的矩形区域
        /// </summary>
        public static RectangleF s_rectPaper = new RectangleF(0, 0, 2600, 1300);

        /// <summary>
        /// 图形上是否画网格
        /// </summary>
        public static bool s_bShowGrid = true;

        /// <summary>
        /// 图形上是否捕捉网格
        /// </summary>
        public static bool s_bSnapToGrid = false;

        /// <summary>
        ///  图形上网格的长度，宽度
        /// </summary>
        public static SizeF s_sizeGrid = new SizeF(10f, 10f);

        /// <summary>
        /// 图形上网格的颜色
        /// </summary>
        public static Color s_clrGrid = Color.LightGray;

        /// <summary>
        /// 图形上威胁态势图纸的颜色
        /// </summary>
        public static Color s_clrPaper = Color.Pink;

        /// <summary>
        /// 图形上虚拟元图区域的颜色
        /// </summary>
        public static Color s_clrVirtualBox = Color.FromArgb(70, 147, 112, 219);

        /// <summary>
        /// 图形上图元文本存在异常或文本超出元图区域时所显示的的文本颜色
        /// </summary>
        public static Color s_clrFontException = Color.FromArgb(255, 255, 0, 0);

        /// <summary>
        /// 威胁态势图纸中背景图形的颜色
        /// </summary>
        public static Color s_clrPaperBackground = Color.AliceBlue;

        /// <summary>
        /// 图形上元图模板联动选择的颜色
        /// </summary>
        public static Color s_clrSlctedInSimultn = Color.FromArgb(255, 255, 0, 255);

        /// <summary>
        /// 跳转地址相关性显示高亮
        /// </summary>
        public static Color m_clrSameJmpName = Color.FromArgb(255, 20, 147);

        public static Color m_clrdiag = Color.FromArgb(168, 219, 254);

        /// <summary>
        /// 撤销管理器，每个逻辑单元对应一个
        /// </summary>
        public static ActionManager[] s_actionManagerArray = null;

        /// <summary>
        /// 图形所属逻辑单元标识
        /// </summary>
        protected int m_nLogicUnitID;

        /// <summary>
        /// 图形ID标识
        /// </summary>
        protected long m_nID;
        /// <summary>
        /// 图形名称
        /// </summary>
        protected string m_strName;


        /// <summary>
        /// 图形上图纸边界，以像素为单位
        /// 图形在威胁态势图纸上显示的矩形区域
        /// 主要用于确定图形上起始绘图窗口的坐标
        /// </summary>
        protected RectangleF m_rectPaper;

        /// <summary>
        /// 图形上图纸背景色
        /// </summary>
        protected Color m_clrPaper;

        /// <summary>
        /// 图形上网格颜色
        /// </summary>
        protected Color m_clrGrid;

        /// <summary>
        /// 图形上网格尺寸大小
        /// </summary>
        protected SizeF m_sizeGrid;

        /// <summary>
        /// 图形上是否画网格
        /// </summary>
        protected bool m_bShowGrid;

        /// <summary>
        /// 图形上是否捕捉网格
        /// </summary>
        protected bool m_bSnapToGrid;


        /// <summary>
        /// 图形上被选中的单个图元
        /// </summary>
        protected BGGraph m_selectGraph;

        /// <summary>
        /// Destroy clears this list without destroying its members.
        /// </summary>
        protected List<BGGraph> m_selectGraphList;

        /// <summary>
        /// 图形上被选中的图元颜色
        /// </summary>
        protected Color m_clrBeSelected = Color.FromArgb(255, 3, 159, 195);

        /// <summary>
        /// 图形上包含错误节点的图元颜色
        /// </summary>
        protected Color m_clrHaveError = Color.FromArgb(255, 250, 120, 13);

        /// <summary>
        /// 已经执行的图元颜色
        /// </summary>
        protected Color m_clrHaveExecuted = Color.FromArgb(255, 0, 255, 0);

        /// <summary>
        /// 图层链表，图形最上面的图元都是属于某个图层的
        /// </summary>
        protected List<BGLayer> m_LayerList = new List<BGLayer>();

        /// <summary>
        /// 当前活动图层
        /// 处理软件描绘、添加图元，均通过当前活动图层，
        /// 在当前图层中添加、查询、删除等操作
        /// </summary>
        protected BGLayer m_currLayer;

        /// <summary>
        /// 保存图形中所有图元
        /// </summary>
        protected List<BGGraph> m_graphList = new List<BGGraph>();

        /// <summary>
        /// 图元背景图是由矩形边框和网格组成的
        /// </summary>
        protected List<BGGraph> m_backgroundGraphList = new List<BGGraph>();

        /// <summary>
        /// 图形对应的视图对象
        /// </summary>
        protected object m_GraphicView = null;
        #endregion
    }
}
