/*
 * Provides the canvas panel's editing helpers: pixel sampling around the cursor, the view
 * transform, context menus, rules about which graph elements may be selected or renamed, creating
 * jump destination elements, and rename dialogs for several element kinds. Most operations act on
 * the shared fields m_graphic (the current page) and m_activeGraph (the element under the menu).
 * They talk to the host through EventHandlers: GetProperties calls read a reply from m_strValue,
 * and SetProperties calls push changes as text joined with '#' or '?'. Every edit that completes
 * sets LogicGraphic.lastEditTime and then sends "ChangeconfigIsConfirmed" with "1" so the host
 * sees the configuration has changed.
 */
using DORROVAN;
using DalvaZa.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace DalvaZa
{
    public partial class DalvaZa : Panel
    {
        #region Tips Functions

        /// <summary>
        /// Returns a 5×5 box centred on pt, plus a colour read through GetPointColor. The colour
        /// starts as the pixel under pt; nearby pixels are checked only when that pixel matches the
        /// panel background.
        /// </summary>
        public Tuple<RectangleF, Color> GetSnapInfoEx(Point pt)
        {
            // The width and height of 5 are what matter here; X and Y are overwritten just below.
            // Example: pt (100,40) gives a box at (97.5,37.5) with size 5×5.
            RectangleF rect = new RectangleF(-5, -5, 5, 5);
            Color color = new Color();
            rect.X = pt.X - rect.Width / 2;
            rect.Y = pt.Y - rect.Height / 2;
            Color backgroundColor = BackColor;
            color = GetPointColor(pt.X, pt.Y);

            // When the pixel under the cursor matches BackColor, the loops read pixels up to two
            // pixels away on each axis, so a thin line just beside the cursor can still supply a
            // colour.
            if (BGCommonDef.IsColorSame(color, backgroundColor))
            {
                for (int x = -2; x <= 2; x++)
                {
                    for (int y = -2; y <= 2; y++)
                    {
                        color = GetPointColor(pt.X + x, pt.Y + y);
                        if (!BGCommonDef.IsColorSame(color, backgroundColor))
                        {
                            break;
                        }
                    }
                }
            }

            return new Tuple<RectangleF, Color>(rect, color);

        }

        public void InvalidateRectF(RectangleF fRect)
        {

        }


        #endregion Tips Functions

        #region Draw Functions

        /// <summary>
        /// Both transforms use Append, so a point is scaled first and then shifted, and m_ptCanvas
        /// works in control pixels, not scaled units. Example: scale 2 and canvas (10,20) map
        /// canvas point (5,5) to (10,10) and then to (20,30).
        /// </summary>
        public void AdjustGraphics(Graphics g)
        {
            g.ScaleTransform(m_fScale, m_fScale, MatrixOrder.Append);
            g.TranslateTransform(m_ptCanvas.X, m_ptCanvas.Y, MatrixOrder.Append);
        }

        #endregion Draw Functions

        #region Contextmenu Functions

        /// <summary>
        /// nType selects the menu: 0 blank canvas, 1 the active graph, 2 a link line, 3 the graph
        /// menu with fixed item states, 4 the force menu. Any other value shows nothing.
        /// </summary>
        public void ShowContextMenuStrip(int nType, Point pt)
        {
            if (nType == 0)
            {
                // In run mode the blank-canvas menu is not offered at all.
                if (BGGraph.s_mode == GraphMode.MODE_RUN)
                {
                    return;
                }

                // The submenu is rebuilt on every opening, so clearing it first stops items from
                // earlier openings from piling up.
                tsmi_addJumpAddrDst.DropDownItems.Clear();
                int unitId = m_graphic.LogicUnitID;
                // The static array is indexed by logic unit id. Each key describes a jump source,
                // with the page it lives on (_lGraphicId) and its graph id (_jmpGraphId).
                var keys = LogicGraphic.s_lgcUnitJmpSrcToDstListDictArray[unitId].Keys;
                foreach (JumpGraphBaseInfo elem in keys)
                {
                    //for dispaly
                    string strDisplay = "";
                    // A source on the current page is named from its own graph. A source on
                    // another page gets its custom name from the host. If GetGraphQuick finds
                    // nothing, the text stays empty.
                    if (elem._lGraphicId == m_graphic.GraphicID)
                    {
                        BGGraph jmpGraph = m_graphic.GetGraphQuick(elem._jmpGraphId);
                        if (jmpGraph != null)
                        {
                            strDisplay = jmpGraph.GraphName;
                        }
                    }
                    else
                    {
                        // Example: unit 3, page 7 and jump graph 12 give the condition "3#7#12"
                        // for the "GetCustomNameByID" query.
                        string strAdapterCondition = unitId + "#" + elem._lGraphicId + "#" + elem._jmpGraphId;
                        GetPropertiesEventArgs arg = new GetPropertiesEventArgs("GetCustomNameByID", strAdapterCondition, "");
                        EventHandlers(EventType.GetProperties, arg);
                        strDisplay = arg.m_strValue;
                    }

                    ToolStripMenuItem tsmi = new ToolStripMenuItem();

                    // The click handler receives "jumpGraphId#pageId", for example "12#7". This is
                    // the reverse of the order used in the query condition above.
                    tsmi.Tag = elem._jmpGraphId.ToString() + "#" + elem._lGraphicId.ToString();
                    tsmi.Text = strDisplay;
                    tsmi.Click += new EventHandler(tsmi_addJumpAddrDst_SubMemuItem_Clicked);
                    tsmi_addJumpAddrDst.DropDownItems.Add(tsmi);
                }

                contextMenuStrip_blank.Show(this, pt);
            }
            else if (nType == 1)
            {
                // The graph menu needs an element under the cursor; without one, nothing is shown.
                if (m_activeGraph == null)
                {
                    return;
                }

                // These are the base states for the current mode. The element-type checks below
                // can override them.
                if (BGGraph.s_mode == GraphMode.MODE_RUN)
                {
                    tsmi_del.Enabled = false;
                    tsmi_rename.Enabled = false;
                    tsmi_edit.Enabled = true;
                    tsmi_jump.Enabled = false;
                }
                else
                {
                    tsmi_del.Enabled = true;
                    tsmi_rename.Enabled = true;
                    tsmi_edit.Enabled = true;
                    tsmi_jump.Enabled = true;
                }

                // Function blocks can never be renamed, but their edit item stays enabled, and the
                // jump item and its separator are hidden.
                if (m_activeGraph != null && m_activeGraph is PGCmpntFuncBlock)
                {
                    tsmi_rename.Enabled = false;
                    tsmi_edit.Enabled = true;
                    toolStripSeparator4.Visible = false;
                    tsmi_jump.Visible = false;
                }
                else
                {
                    // For every other element these assignments replace the mode-based states set
                    // above, so edit is disabled and jump is enabled in both modes.
                    tsmi_edit.Enabled = false;
                    tsmi_jump.Enabled = true;

                    // Rename needs both an editable canvas and an element type that CanBeRenamed
                    // allows.
                    if (IsEditable() && CanBeRenamed(m_activeGraph))
                    {
                        tsmi_rename.Enabled = true;
                    }
                    else
                    {
                        tsmi_rename.Enabled = false;
                    }

                    // Only jump address elements and PGCmpntInput elements get the jump-to-usage
                    // submenu.
                    if (IsReusable(m_activeGraph))
                    {
                        toolStripSeparator4.Visible = true;
                        tsmi_jump.Visible = true;
                        // The submenu is cleared before refilling because the Append methods merge
                        // entries into items that already exist, looked up by name.
                        tsmi_jump.DropDownItems.Clear();

                        // Jump address elements list their paired pages from AddPageWithJmp. Input
                        // elements list their usages from GetInputGraphUsages, which is a
                        // '-'-separated string.
                        if (IsJumpAddressType(m_activeGraph))
                        {
                            List<string> tabIndexWithJumpGraphId = AddPageWithJmp(m_activeGraph);
                            AppendLocationSubMenu_jmpAddrGraph(tabIndexWithJumpGraphId);
                        }
                        else
                        {
                            string tabIndexAsUsage = GetInputGraphUsages(m_activeGraph);
                            AppendLocationSubMenu_inputGraph(tabIndexAsUsage);
                        }
                    }
                    else
                    {
                        toolStripSeparator4.Visible = false;
                        tsmi_jump.Visible = false;
                    }
                }

                contextMenuStrip_graph.Show(this, pt);
            }
            else if (nType == 2)
            {
                if (BGGraph.s_mode == GraphMode.MODE_RUN)
                {
                    return;
                }

                contextMenuStrip_linkLine.Show(this, pt);
            }
            else if (nType == 3)
            {
                // Type 3 reuses the graph menu with fixed states: only edit is usable. It shows
                // regardless of mode or active graph.
                tsmi_del.Enabled = false;
                tsmi_rename.Enabled = false;
                tsmi_jump.Visible = false;
                tsmi_jump.Enabled = false;
                tsmi_edit.Enabled = true;
                contextMenuStrip_graph.Show(this, pt);
            }
            else if (nType == 4)
            {
                // The force menu is shown unconditionally.
                contextMenuStrip_force.Show(this, pt);
            }
        }

        /// <summary>
        /// Adds one submenu item per page to tsmi_jump. Each entry must look like "pageIdx#rest"
        /// with a numeric pageIdx; Convert.ToInt32 throws on other text, and an entry with no '#'
        /// has no second part. Entries that share a page are merged into one item.
        /// </summary>
        public void AppendLocationSubMenu_jmpAddrGraph(List<string> jump)
        {
            for (int i = 0; i < jump.Count; i++)
            {
                // A count of 2 splits only at the first '#', so any later '#' characters stay
                // inside the second part.
                string[] str_split = jump[i].Split(new char[] { '#' }, 2);
                int nTabIdx = Convert.ToInt32(str_split[0]);
                string strToolName = "tsmiJumpItemPage" + nTabIdx;//tabId

                // Items are named by page index, so IndexOfKey finds the item an earlier entry for
                // the same page created.
                int nIdx = tsmi_jump.DropDownItems.IndexOfKey(strToolName);
                if (nIdx >= 0)
                {
                    ToolStripItem tsmi = tsmi_jump.DropDownItems[nIdx];
                    // Example: after the item for page 4 has the tag "Page?2?4?11", the entry
                    // "4#15" turns it into "Page?2?4?11#15".
                    tsmi.Tag = (tsmi.Tag == null ? "" : tsmi.Tag.ToString()) + '#' + str_split[1];
                }
                else
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem();

                    string strText = "";
                    // The current page uses its own name. Any other page asks the host with
                    // "unit#page".
                    if (m_graphic.GraphicID == Convert.ToInt32(nTabIdx))
                    {
                        strText = m_graphic.GraphicName;
                    }
                    else
                    {
                        string strAdapterCondition = m_graphic.LogicUnitID.ToString()+"#"+nTabIdx.ToString();
                        GetPropertiesEventArgs arg = new GetPropertiesEventArgs("GetPageNameByConditions", strAdapterCondition, "");
                        EventHandlers(EventType.GetProperties, arg);
                        if (arg.m_strValue != "")
                        {
                            strText = arg.m_strValue;
                        }
                        else
                        {
                            // When the host returns an empty name, the text becomes the resource
                            // page prefix followed by the raw index text.
                            strText = Properties.ResourceStringDefinition.page + str_split[0];
                        }
                    }
                    tsmi.Name = strToolName;
                    tsmi.Text = strText;
                    // Tag layout is "text?unitId?pageIdx?rest". Example: text "Main", unit 2,
                    // entry "4#11" give "Main?2?4?11". tsmi_JumpPage_MemuItem_Clicked receives
                    // this tag.
                    tsmi.Tag = strText+"?"+ m_graphic.LogicUnitID + "?"+str_split[0]+"?"+str_split[1];
                    tsmi.Click += new EventHandler(tsmi_JumpPage_MemuItem_Clicked);
                    tsmi_jump.DropDownItems.Add(tsmi);
                }
            }
        }

        /// <summary>
        /// Builds the same per-page submenu as AppendLocationSubMenu_jmpAddrGraph, but from one
        /// string of usages such as "5#21-5#22-8#3". That example yields an item for page 5 holding
        /// 21 and 22, and an item for page 8 holding 3.
        /// </summary>
        public void AppendLocationSubMenu_inputGraph(string usages)
        {
            string[] a = usages.Split('-');
            if (a.Length == 0)
            {
                return;
            }

            for (int i = 0; i < a.Length; i++)
            {

                // Entries without a '#' are skipped. Text before the first '#' is the page index
                // and must be numeric for the Convert.ToInt32 comparison below.
                int nIdx = a[i].IndexOf('#');
                if (nIdx >= 0)
                {
                    #region Get TabId

                    string strTabIdx = a[i].Substring(0, nIdx);

                    #endregion

                    #region Set ToolStripName

                    string strTabName = "tsmiJumpItemPage" + strTabIdx;

                    #endregion

                    #region Get ToolStripText

                    string strTabText = "";
                    if (m_graphic.GraphicID == Convert.ToInt32(strTabIdx))
                    {
                        strTabText = m_graphic.GraphicName;
                    }
                    else
                    {
                        string strAdapterCondition = m_graphic.LogicUnitID.ToString()+"#"+ strTabIdx;
                        GetPropertiesEventArgs arg = new GetPropertiesEventArgs("GetPageNameByConditions", strAdapterCondition, "");
                        EventHandlers(EventType.GetProperties, arg);
                        if (arg.m_strValue != "")
                        {
                            strTabText = arg.m_strValue;
                        }
                        else
                        {
                            strTabText = Properties.ResourceStringDefinition.page + strTabIdx;
                        }

                    }

                    #endregion

                    #region Get ToolStripTag

                    // Everything after the first '#' becomes the tag part for this entry. Example:
                    // "5#21" gives "21".
                    string strTabTag = a[i].Substring(nIdx + 1, a[i].Length - nIdx - 1);

                    #endregion

                    //检查主菜单项是否已存在
                    int nTSIdx= tsmi_jump.DropDownItems.IndexOfKey(strTabName);
                    // A repeated page adds "#" and its new id to the existing item's tag instead
                    // of adding a second item.
                    if (nTSIdx >= 0)
                    {
                        //先获取原来的ToolStripItem，获得tag后拼接新id
                        ToolStripItem tsmi = tsmi_jump.DropDownItems[nTSIdx];
                        tsmi.Tag = (tsmi.Tag == null ? "" : tsmi.Tag.ToString()) + '#' + strTabTag;
                    }
                    else
                    {
                        ToolStripMenuItem tsmi = new ToolStripMenuItem();
                        tsmi.Name = strTabName;
                        tsmi.Text = strTabText;
                        // Same "text?unitId?pageIdx?rest" layout as the jump address version, so
                        // one click handler serves both.
                        tsmi.Tag = strTabText+"?"+ m_graphic.LogicUnitID + "?"+strTabIdx+"?"+ strTabTag;
                        tsmi.Click += new EventHandler(tsmi_JumpPage_MemuItem_Clicked);
                        tsmi_jump.DropDownItems.Add(tsmi);
                    }
                }
            }
        }

        /// <summary>
        /// The checks run in order, and the first match decides. Jump address elements, names
        /// starting with "Usr def", and the result_value template can always be renamed. Constants,
        /// the diagnostic input and output templates, masterResult, RdVirIn and function blocks
        /// cannot. Anything else can.
        /// </summary>
        public bool CanBeRenamed(BGGraph graph)
        {
            if (IsJumpAddressType(graph))
            {
                return true;
            }
            if (graph.GraphName.StartsWith("Usr def")) //Input：user define 命名
            {
                return true;
            }

            // Past the first two checks, graph must be a PGCmpntBase; otherwise the as cast gives
            // null and reading TemplateName throws.
            PGCmpntBase pgCmpntBase = graph as PGCmpntBase;
            if (pgCmpntBase.TemplateName == Properties.ResourceStringDefinition.result_value)
            {
                return true;
            }

            //以上为可重命名，以下不可
            if (pgCmpntBase.TemplateName == Properties.ResourceStringDefinition.Constant0 || pgCmpntBase.TemplateName == Properties.ResourceStringDefinition.Constant1 ||
                pgCmpntBase.TemplateName == Properties.ResourceStringDefinition.diagnosticinput 
                || pgCmpntBase.TemplateName == Properties.ResourceStringDefinition.diagnosticoutput
                || pgCmpntBase.TemplateName == Properties.ResourceStringDefinition.masterResult
                || pgCmpntBase.TemplateName == Properties.ResourceStringDefinition.RdVirIn
                  || graph is PGCmpntFuncBlock)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reusable means the element has usages to list in the jump submenu: jump address elements
        /// and PGCmpntInput elements.
        /// </summary>
        public bool IsReusable(BGGraph graph)
        {
            if (IsJumpAddressType(graph))
            {
                return true;
            }

            if (graph is PGCmpntInput)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both ends of a jump count: the destination element (PGCmpntInputJumpTo) and the source
        /// element (PGCmpntOutputJumpFrom).
        /// </summary>
        public bool IsJumpAddressType(BGGraph graph)
        {
            if (graph is PGCmpntInputJumpTo || graph is PGCmpntOutputJumpFrom)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Looks the element up by GraphID in the editing selection. A null or empty selection
        /// means false without touching graph.
        /// </summary>
        public bool IsGraphSelected(BGGraph graph)
        {
            if (m_selectedGraphDict == null || m_selectedGraphDict.Count <= 0)
            {
                return false;
            }

            BGGraph graphSelected = null;
            if (m_selectedGraphDict.TryGetValue(graph.GraphID, out graphSelected))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only for elements in the input element layer whose template label is input and
        /// whose template is not in the excluded list. Jump destinations (dstJmpAddress), constants
        /// and the diagnostic templates are all excluded.
        /// </summary>
        public bool IsInputElementGraph(BGGraph graph)
        {
            if (graph == null)
            {
                return false;
            }
            else
            {
                // GraphOwner must be a PGLayer or null; the direct cast throws for any other owner
                // type.
                PGLayer layer = (PGLayer)graph.GraphOwner;
                if (layer == null || layer.LayerName != "输入图元层")
                {
                    return false;
                }

                PGCmpntBase pgCmpntBase = graph as PGCmpntBase;
                // Requires graph to be a PGCmpntBase, since a failed as cast gives null here.
                if (pgCmpntBase.TemplateLableName == Properties.ResourceStringDefinition.input
                    && pgCmpntBase.TemplateName !=Properties.ResourceStringDefinition.Constant0
                    && pgCmpntBase.TemplateName != Properties.ResourceStringDefinition.Constant1
                    && pgCmpntBase.TemplateName != Properties.ResourceStringDefinition.singlebytesr
                    && pgCmpntBase.TemplateName != Properties.ResourceStringDefinition.excommuni
                    && pgCmpntBase.TemplateName != Properties.ResourceStringDefinition.diagnosticinput
                    && pgCmpntBase.TemplateName != Properties.ResourceStringDefinition.dstJmpAddress
                    && pgCmpntBase.TemplateName != Properties.ResourceStringDefinition.masterResult
                    && pgCmpntBase.TemplateName != Properties.ResourceStringDefinition.RdVirIn
                    )
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Same lookup as IsGraphSelected, but against the separate selection kept for simulation.
        /// </summary>
        public bool IsGraphSelectedInSimulation(BGGraph graph)
        {
            if (m_selectedGraphDictInSim == null || m_selectedGraphDictInSim.Count <= 0)
            {
                return false;
            }

            BGGraph graphSelected = null;
            if (m_selectedGraphDictInSim.TryGetValue(graph.GraphID, out graphSelected))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// In simulation, left-click selection is limited to the input element layer, and jump
        /// destination elements there are excluded.
        /// </summary>
        public bool CanGraphSelectedByLftMsInSimMod(BGGraph graph)
        {
            //只有输入层图元才能被选择
            PGLayer layer = (PGLayer)graph.GraphOwner;
            if (layer != null && layer.LayerName == "输入图元层")
            {
                if (!(graph is PGCmpntInputJumpTo)) //出发点，不可被选中
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Allows only elements in the function block layer. graph must not be null.
        /// </summary>
        public bool CanFbGraphSelectedByLftMsInSimMod(BGGraph graph)
        {
            //只有功能块中的图元才可以双击打开调出属性对话框
            PGLayer layer = (PGLayer)graph.GraphOwner;
            if (layer != null && layer.LayerName == "功能块图元层")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same layer rule as CanFbGraphSelectedByLftMsInSimMod, with a null guard added.
        /// </summary>
        public bool CanGraphSelectedByRghtMsInSimMod(BGGraph graph)
        {
            if (graph == null)
            {
                return false;
            }

            //只有功能块中的图元才可以双击(此处双击为右击，不可与左击冲突)打开调出属性对话框
            PGLayer layer = (PGLayer)graph.GraphOwner;
            if (layer != null && layer.LayerName == "功能块图元层")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds a jump destination element linked to source graph lGraphItemId on page lDocId,
        /// places it at control point pt, and inserts it through NewAction so the insertion goes
        /// through the action mechanism.
        /// </summary>
        public void CreateDstJumpAddress(long lGraphItemId, long lDocId, string strName, Point pt)
        {
            // Type.GetType resolves the name in the calling assembly. If it is not found, it
            // returns null and CreateInstance throws.
            PGCmpntInputJumpTo pgCmpntInputJumpTo = (PGCmpntInputJumpTo)Activator.CreateInstance(Type.GetType("DalvaZa.PGCmpntInputJumpTo"));
            pgCmpntInputJumpTo.m_graphicBelonged = m_graphic;
            pgCmpntInputJumpTo.TemplateCompound = GetTemplateByName(Properties.ResourceStringDefinition.dstJmpAddress, Properties.ResourceStringDefinition.input, 0);
            pgCmpntInputJumpTo.GraphName = strName;
            pgCmpntInputJumpTo.CustomGraphName = strName;
            pgCmpntInputJumpTo.SrcJmpGraphicID = lDocId;
            pgCmpntInputJumpTo.SrcJumpGraphId = lGraphItemId;
            // RecalBound runs after the template and name are set and before Offset, so the bounds
            // reflect the final content before the element is moved.
            pgCmpntInputJumpTo.RecalBound();

            // pt is in control coordinates. It is converted to canvas coordinates either by
            // snapping to the grid or by a plain conversion.
            PointF pointF = PointF.Empty;
            if (m_graphic.IsSnapToGrid)
            {
                pointF = SnapToGrid(pt);
            }
            else
            {
                pointF = ControlToCanvas(pt);
            }
            pgCmpntInputJumpTo.Offset(pointF);

            #region === Need Action ===

            NewAction actInsertGraph = new NewAction(m_graphic, pgCmpntInputJumpTo);
            // Only a successful insert repaints. The canvas bounds are mapped back to control
            // pixels for the invalidated area.
            if (actInsertGraph.Do())
            {
                RectangleF rectFGraph = pgCmpntInputJumpTo.GetTrueBound();
                Rectangle rectInvalid = CanvasToControl(rectFGraph);
                // The 6-pixel margin on each side also repaints outlines drawn just outside the
                // element's bounds.
                rectInvalid.Inflate(6, 6);
                Invalidate(rectInvalid);
                Refresh();
            }

            // The edit time and the host notification run whether or not the insert succeeded.
            LogicGraphic.lastEditTime = DateTime.Now;
            string addressIdStr = @"1";
            SetPropertiesEventArgs arg = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", addressIdStr, "");
            EventHandlers(EventType.SetProperties, arg);
            #endregion
        }

        /// <summary>
        /// Renames the active jump address element through DlgAddJumpAddr. The rename is applied
        /// only when the name changed and passes both duplicate checks, first on this page and then
        /// through the host.
        /// </summary>
        public void RenameJumpAddress()
        {
            string addressNameAdded = "";
            bool bRenameConfirmed = false;

            DlgAddJumpAddr dlgJmpAddr = new DlgAddJumpAddr();
            {
                dlgJmpAddr.Text = Properties.ResourceStringDefinition.renameJmpSymbl;

                dlgJmpAddr.SetTextboxContent(m_activeGraph.CustomGraphName);

                if (dlgJmpAddr.ShowDialog() == DialogResult.OK)
                {
                    // Submitting the unchanged name leaves bRenameConfirmed false, so nothing is
                    // applied.
                    if (dlgJmpAddr.JumpAddrNameAdded != m_activeGraph.CustomGraphName)
                    {
                        // Local check first: a name already used by a source jump address in this
                        // page is rejected.
                        if (m_graphic.IsSrcJmpAddrNameExist(dlgJmpAddr.JumpAddrNameAdded))
                        {
                            MessageBox.Show(Properties.ResourceStringDefinition.repeatedName, Properties.ResourceStringDefinition.createJmpSymbl, MessageBoxButtons.OK);
                            bRenameConfirmed = false;
                        }
                        else
                        {
                            #region === JmpNameRseparateInUnitsAddedConfirm == 重命名多Unit分支源点名检测 ===
                            // Example: unit 2, page 7, name "Loop" give the payload "2?7?Loop" for
                            // "CheckJumpGraphNameExists".
                            string unitAgrsInfo = m_graphic.LogicUnitID.ToString() + "?" + m_graphic.GraphicID.ToString() + "?" + dlgJmpAddr.JumpAddrNameAdded;
                            GetPropertiesEventArgs arg = new GetPropertiesEventArgs("CheckJumpGraphNameExists", unitAgrsInfo, "");
                            EventHandlers(EventType.GetProperties, arg);
                            // The host must reply with an integer. Zero accepts the name, and any
                            // other number rejects it. Convert.ToInt32 throws on a non-numeric
                            // reply.
                            if (Convert.ToInt32(arg.m_strValue) == 0)//名称重复性不判定
                            {
                                addressNameAdded = dlgJmpAddr.JumpAddrNameAdded;
                                bRenameConfirmed = true;
                            }
                            else
                            {
                                MessageBox.Show(Properties.ResourceStringDefinition.repeatedName, Properties.ResourceStringDefinition.renameJmpSymbl, MessageBoxButtons.OK);
                                bRenameConfirmed = false;
                            }
                            #endregion
                        }

                    }
                    else
                    {
                        bRenameConfirmed = false;
                    }
                }
                else
                {
                    bRenameConfirmed = false;
                }

                // The dialog is disposed here on every path, because it is not wrapped in a using
                // block.
                dlgJmpAddr.Dispose();
                dlgJmpAddr = null;
            }

            if (!bRenameConfirmed)
            {
                return;
            }

            // The element's own name changes first. Then its related jump partners are renamed to
            // match, before repainting and notifying the host.
            m_activeGraph.ChangeGraphName(addressNameAdded);
            ChangeRelatedGraphNameWithJmp(m_activeGraph, addressNameAdded);
            Invalidate(false);
            LogicGraphic.lastEditTime = DateTime.Now;
            string addressIdStr = @"1";
            SetPropertiesEventArgs argCfg = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", addressIdStr, "");
            EventHandlers(EventType.SetProperties, argCfg);

            return;
        }

        /// <summary>
        /// Renames the custom name of a result value element through DlgRename. The change goes to
        /// the host as "ChangeResultCustomNameOnOneUnit". The method does nothing if either the
        /// graph name or the custom name is empty.
        /// </summary>
        public void RenameResultValue()
        {
            bool bRenameConfirmed = false;

            // An empty graph name or custom name ends the method before any dialog is shown.
            if (m_activeGraph.GraphName == "")
            {
                return;
            }
            else
            {
                if (m_activeGraph.CustomGraphName == "")
                {
                    return;
                }

                string newName = "";
                DlgRename dlgRename = new DlgRename();
                {
                    dlgRename.IsElement = false;
                    // The dialog shows the fixed graph name next to the editable custom name.
                    dlgRename.SetContentToShow(m_activeGraph.GraphName, m_activeGraph.CustomGraphName);


                    if (dlgRename.ShowDialog() == DialogResult.OK)
                    {
                        bRenameConfirmed = true;
                        newName = dlgRename.NewName;
                    }
                    else
                    {
                        bRenameConfirmed = false;
                    }

                    dlgRename.Dispose();
                    dlgRename = null;
                }

                if (!bRenameConfirmed)
                {
                    return;
                }

                // An unchanged name ends the method without notifying the host or changing the
                // edit time.
                if (newName == m_activeGraph.CustomGraphName)
                {
                    return;
                }
                else
                {
                    string customNameCur = m_activeGraph.CustomGraphName;
                    PGCmpntBase pgCmpntBase = m_activeGraph as PGCmpntBase;
                    string isOutputIdStr = "";
                    // The flag is "0" when the owning layer's name contains the input marker, and
                    // "1" for any other layer. The owner must be a PGLayer, since a failed as cast
                    // gives null.
                    if ((pgCmpntBase.GraphOwner as PGLayer).LayerName.Contains("输入"))
                    {
                        isOutputIdStr = "0";
                    }
                    else
                    {
                        isOutputIdStr = "1";
                    }
                    // Payload fields: "0", input/output flag, graph name, template name, old
                    // custom name, new name. Example in an input layer: "0?0?R1?T?A?B".
                    string strContent = "0" + "?" + isOutputIdStr + "?" + pgCmpntBase.GraphName + "?" + pgCmpntBase.TemplateName + "?" + customNameCur + "?" + newName;
                    SetPropertiesEventArgs arg = new SetPropertiesEventArgs("ChangeResultCustomNameOnOneUnit", strContent, "");

                    EventHandlers(EventType.SetProperties, arg);

                    // The host applies the rename. This element is only repainted here, then the
                    // edit time and the configuration-changed notice follow.
                    Invalidate(false);
                    LogicGraphic.lastEditTime = DateTime.Now;
                    string addressIdStr = @"1";
                    arg = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", addressIdStr, "");
                    EventHandlers(EventType.SetProperties, arg);
                    return;
                }
            }
        }

        /// <summary>
        /// Renames an exchange value element whose names look like "prefix.suffix[batch]". Only the
        /// prefix of the custom name can be edited. The host is told twice: once for this element,
        /// and once for its counterpart with the input/output direction reversed.
        /// </summary>
        public void RenameExchangeValue()
        {
            bool bRenameConfirmed = false;

            string[] nameSplit1 = m_activeGraph.GraphName.Split('.');
            if (nameSplit1.Length <= 1)
            {
                return;
            }

            // nLength1 is the length of everything from the first dot onward. Example: "EX1.V[3]"
            // (8 characters) with prefix "EX1" gives 5, the length of ".V[3]".
            int nLength1 = m_activeGraph.GraphName.Length - nameSplit1[0].Length;
            // Drops that many trailing characters from the custom name. Example: "Pump.V[3]"
            // becomes "Pump". The custom name must be at least nLength1 long, or Substring throws.
            string strDisPlayedCustomName = m_activeGraph.CustomGraphName.Substring(0, m_activeGraph.CustomGraphName.Length - nLength1);
            if (strDisPlayedCustomName == "")
            {
                return;
            }

            string newName = "";
            DlgRename dlgRename = new DlgRename();
            {
                dlgRename.IsElement = false;
                dlgRename.SetContentToShow(nameSplit1[0], strDisPlayedCustomName);


                if (dlgRename.ShowDialog() == DialogResult.OK)
                {
                    bRenameConfirmed = true;
                    newName = dlgRename.NewName;
                }
                else
                {
                    bRenameConfirmed = false;
                }

                dlgRename.Dispose();
                dlgRename = null;
            }

            if (!bRenameConfirmed)
            {
                return;
            }

            if (newName == strDisPlayedCustomName)
            {
                return;
            }

            // An empty entry restores the default GraphName. Otherwise the second dot segment of
            // GraphName is re-attached. Example: "Fan" becomes "Fan.V[3]".
            if (newName == "")
            {
                newName = m_activeGraph.GraphName;
            }
            else
            {
                newName = newName + "." + nameSplit1[1];
            }

            // The batch is the text between the first '[' and the first ']' of the second segment.
            // Example: "V[3]" gives "3".
            int nIdx1 = nameSplit1[1].IndexOf('[');
            int nIdx2 = nameSplit1[1].IndexOf(']');
            // Without both brackets, the method returns here, after the dialog, and the entered
            // name is discarded.
            if (nIdx1 < 0 || nIdx2 < 0)
            {
                return;
            }
            string strBatch = nameSplit1[1].Substring(nIdx1 + 1, nIdx2 - nIdx1 - 1);
            PGCmpntBase pgCmpntBase = m_activeGraph as PGCmpntBase;
            string isOutputIdStr = "";
            if ((pgCmpntBase.GraphOwner as PGLayer).LayerName.Contains("输入"))
            {
                isOutputIdStr = "0";
            }
            else
            {
                isOutputIdStr = "1";
            }
            string customNameCur = m_activeGraph.CustomGraphName;
            // Payload fields: batch, unit id, input/output flag, graph name, template, old custom
            // name, new name. Example: "3?2?0?EX1.V[3]?T?Pump.V[3]?Fan.V[3]".
            string strContent = strBatch + "?" + m_graphic.LogicUnitID.ToString() + "?" + isOutputIdStr + "?" + pgCmpntBase.GraphName + "?" + pgCmpntBase.TemplateName + "?" + customNameCur +"?"+ newName;
            SetPropertiesEventArgs arg = new SetPropertiesEventArgs("ChangeExchangensTypeCustomNameOnOneUnit", strContent, "");
            EventHandlers(EventType.SetProperties, arg);

            // The second update targets the counterpart in the other direction, so the flag is
            // inverted before the payload is rebuilt.
            if (isOutputIdStr == "0")
            {
                isOutputIdStr = "1";
            }
            else
            {
                isOutputIdStr = "0";
            }

            string strTemplateNameTrans;
            strTemplateNameTrans = Properties.ResourceStringDefinition.singlebytesr;
            #region === Logic Result ===
            // For a nonzero unit, the counterpart update uses unit "0" and the singlebytesr
            // template.
            if (m_graphic.LogicUnitID != 0)
            {
                strContent = strBatch + "?" + "0" + "?" + isOutputIdStr + "?" + pgCmpntBase.GraphName + "?" + strTemplateNameTrans + "?" + customNameCur + "?" + newName;
                arg = new SetPropertiesEventArgs("ChangeExchangensTypeCustomNameOnOneUnit", strContent, "");
                EventHandlers(EventType.SetProperties, arg);
            }
            #endregion

            #region === EPU Result ===
            else                //EPU
            {
                // On unit 0 a different command is sent, and its payload has no unit field: batch,
                // flag, graph name, template, old name, new name.
                strContent = strBatch + "?" + isOutputIdStr + "?" + pgCmpntBase.GraphName + "?" + strTemplateNameTrans + "?" + customNameCur + "?" + newName;
                arg = new SetPropertiesEventArgs("ChangeExchangensTypeCustomNameOnEPUUnitRelated", strContent, "");
                EventHandlers(EventType.SetProperties, arg);
            }
            #endregion
            

            Invalidate(false);
            LogicGraphic.lastEditTime = DateTime.Now;
            strContent = @"1";
            arg = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", strContent, "");
            EventHandlers(EventType.SetProperties, arg);
            return;
        }

        /// <summary>
        /// Follows the same path as RenameResultValue: the same empty-name guards, dialog, flag and
        /// payload layout. The only difference is that it sends
        /// "ChangeExternalCustomNameOnOneUnit".
        /// </summary>
        public void RenameExternalCommunicationData()
        {
            bool bRenameConfirmed = false;

            if (m_activeGraph.GraphName == "")
            {
                return;
            }
            else
            {
                if (m_activeGraph.CustomGraphName == "")
                {
                    return;
                }

                string newName = "";
                DlgRename dlgRename = new DlgRename();
                {
                    dlgRename.IsElement = false;
                    dlgRename.SetContentToShow(m_activeGraph.GraphName, m_activeGraph.CustomGraphName);


                    if (dlgRename.ShowDialog() == DialogResult.OK)
                    {
                        bRenameConfirmed = true;
                        newName = dlgRename.NewName;
                    }
                    else
                    {
                        bRenameConfirmed = false;
                    }

                    dlgRename.Dispose();
                    dlgRename = null;
                }

                if (!bRenameConfirmed)
                {
                    return;
                }

                if (newName == m_activeGraph.CustomGraphName)
                {
                    return;
                }
                else
                {
                    string customNameCur = m_activeGraph.CustomGraphName;
                    PGCmpntBase pgCmpntBase = m_activeGraph as PGCmpntBase;
                    string isOutputIdStr = "";
                    if ((pgCmpntBase.GraphOwner as PGLayer).LayerName.Contains("输入"))
                    {
                        isOutputIdStr = "0";
                    }
                    else
                    {
                        isOutputIdStr = "1";
                    }
                    // Example from an output layer: "0?1?X1?T?Old?New".
                    string strContent = "0" + "?" + isOutputIdStr + "?" + pgCmpntBase.GraphName + "?" + pgCmpntBase.TemplateName + "?" + customNameCur +"?"+ newName;
                    SetPropertiesEventArgs arg = new SetPropertiesEventArgs("ChangeExternalCustomNameOnOneUnit", strContent, "");

                    EventHandlers(EventType.SetProperties, arg);
                    
                    Invalidate(false);
                    LogicGraphic.lastEditTime = DateTime.Now;
                    string addressIdStr = @"1";
                    arg = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", addressIdStr, "");
                    EventHandlers(EventType.SetProperties, arg);
                    return;
                }
            }
        }

        /// <summary>
        /// Edits the whole custom name of an element whose graph name and custom name both contain
        /// a dot. The rename is sent as a result-value rename with the same payload layout as
        /// RenameResultValue.
        /// </summary>
        public void RenameExchangeValue1()
        {
            bool bRenameConfirmed = false;

            string[] nameSplit1 = m_activeGraph.GraphName.Split('.');
            if (nameSplit1.Length <= 1)
            {
                return;
            }

            // nameSplit2 is used only for this check. A custom name without a dot ends the method
            // before the dialog.
            string[] nameSplit2 = m_activeGraph.CustomGraphName.Split('.');
            if (nameSplit2.Length <= 1)
            {
                return;
            }

            string newName = "";
            DlgRename dlgRename = new DlgRename();
            {
                dlgRename.IsElement = false;
                dlgRename.SetContentToShow(m_activeGraph.GraphName, m_activeGraph.CustomGraphName);


                if (dlgRename.ShowDialog() == DialogResult.OK)
                {
                    bRenameConfirmed = true;
                    newName = dlgRename.NewName;
                }
                else
                {
                    bRenameConfirmed = false;
                }

                dlgRename.Dispose();
                dlgRename = null;
            }

            if (!bRenameConfirmed)
            {
                return;
            }

            if (newName == m_activeGraph.CustomGraphName)
            {
                return;
            }

            string customNameCur = m_activeGraph.CustomGraphName;
            PGCmpntBase pgCmpntBase = m_activeGraph as PGCmpntBase;
            string isOutputIdStr = "";
            if ((pgCmpntBase.GraphOwner as PGLayer).LayerName.Contains("输入"))
            {
                isOutputIdStr = "0";
            }
            else
            {
                isOutputIdStr = "1";
            }
            // Unlike RenameExchangeValue, there is no batch field and no second update for a
            // counterpart.
            string strContent = "0" + "?" + isOutputIdStr + "?" + pgCmpntBase.GraphName + "?" + pgCmpntBase.TemplateName + "?" + customNameCur + "?" + newName;
            SetPropertiesEventArgs arg = new SetPropertiesEventArgs("ChangeResultCustomNameOnOneUnit", strContent, "");

            EventHandlers(EventType.SetProperties, arg);

            Invalidate(false);
            LogicGraphic.lastEditTime = DateTime.Now;
            string addressIdStr = @"1";
            arg = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", addressIdStr, "");
            EventHandlers(EventType.SetProperties, arg);
            return;
        }

        /// <summary>
        /// Renames a diagnostic element using the same "prefix.suffix[batch]" handling as
        /// RenameExchangeValue. It adds a host duplicate check and then updates the element and its
        /// mirrored diagnostic counterpart.
        /// </summary>
        public void RenameENDiagnose()
        {
            bool bRenameConfirmed = false;

            string[] nameSplit1 = m_activeGraph.GraphName.Split('.');
            if (nameSplit1.Length <= 1)
            {
                return;
            }

            // Same suffix-length derivation as RenameExchangeValue: "D1.E[5]" gives a suffix of 4,
            // and "Temp.E[5]" shows as "Temp".
            int nLength1 = m_activeGraph.GraphName.Length - nameSplit1[0].Length;
            string strDisPlayedCustomName = m_activeGraph.CustomGraphName.Substring(0, m_activeGraph.CustomGraphName.Length - nLength1);
            if (strDisPlayedCustomName == "")
            {
                return;
            }

            string newName = "";
            DlgRename dlgRename = new DlgRename();
            {
                dlgRename.IsElement = false;
                dlgRename.SetContentToShow(nameSplit1[0], strDisPlayedCustomName);


                if (dlgRename.ShowDialog() == DialogResult.OK)
                {
                    bRenameConfirmed = true;
                    newName = dlgRename.NewName;
                }
                else
                {
                    bRenameConfirmed = false;
                }

                dlgRename.Dispose();
                dlgRename = null;
            }

            if (!bRenameConfirmed)
            {
                return;
            }

            if (newName == strDisPlayedCustomName)
            {
                return;
            }

            if (newName == "")
            {
                newName = m_activeGraph.GraphName;
            }
            else
            {
                newName = newName + "." + nameSplit1[1];
            }

            int nIdx1 = nameSplit1[1].IndexOf('[');
            int nIdx2 = nameSplit1[1].IndexOf(']');
            if (nIdx1 < 0 || nIdx2 < 0)
            {
                return;
            }
            string strBatch = nameSplit1[1].Substring(nIdx1 + 1, nIdx2 - nIdx1 - 1);


            #region === CustomName Checking ===
            // Example: batch "5", unit 2, new name "Heat.E[5]" give "5?2?Heat.E[5]" for
            // "CheckCustomNameEPUDiagExists".
            string strContent = strBatch + "?" + m_graphic.LogicUnitID.ToString() + "?" + newName;
            GetPropertiesEventArgs args1 = new GetPropertiesEventArgs("CheckCustomNameEPUDiagExists", strContent, "");
            EventHandlers(EventType.GetProperties, args1);
            // Only a reply of exactly "1" counts as a duplicate. It shows a message and stops
            // before any change is sent.
            if (args1.m_strValue == "1")
            {
                MessageBox.Show(Properties.ResourceStringDefinition.repeatedName, Properties.ResourceStringDefinition.prompt, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            #endregion

            string customNameCur = m_activeGraph.CustomGraphName;
            PGCmpntBase pgCmpntBase = m_activeGraph as PGCmpntBase;
            string isOutputIdStr = "";
            if ((pgCmpntBase.GraphOwner as PGLayer).LayerName.Contains("输入"))
            {
                isOutputIdStr = "0";
            }
            else
            {
                isOutputIdStr = "1";
            }
            // First update: this element, with its own unit id, flag and template.
            strContent = strBatch + "?" + m_graphic.LogicUnitID.ToString() + "?" + isOutputIdStr + "?" + pgCmpntBase.GraphName + "?" + pgCmpntBase.TemplateName + "?" + customNameCur + "?" + newName;
            SetPropertiesEventArgs arg = new SetPropertiesEventArgs("ChangeDiagnsTypeCustomNameOnOneUnit", strContent, "");
            EventHandlers(EventType.SetProperties, arg);

            if (isOutputIdStr == "0")
            {
                isOutputIdStr = "1";
            }
            else
            {
                isOutputIdStr = "0";
            }

            #region 需要将输入/输出类型置反再更新一次
            string strTemplateNameTrans;
            // The counterpart's template is the opposite diagnostic direction. diagnosticinput
            // maps to diagnosticoutput, and any other template maps to diagnosticinput.
            if (pgCmpntBase.TemplateName == Properties.ResourceStringDefinition.diagnosticinput)
            {
                strTemplateNameTrans = Properties.ResourceStringDefinition.diagnosticoutput;
            }
            else
            {
                strTemplateNameTrans = Properties.ResourceStringDefinition.diagnosticinput;
            }

            #region === Logic Result ===
            // For a nonzero unit, the mirrored update is sent with unit "0" and the inverted flag.
            if (m_graphic.LogicUnitID != 0)
            {
                strContent = strBatch + "?" + "0" + "?" + isOutputIdStr + "?" + pgCmpntBase.GraphName + "?" + strTemplateNameTrans + "?" + customNameCur + "?" + newName;
                arg = new SetPropertiesEventArgs("ChangeDiagnsTypeCustomNameOnOneUnit", strContent, "");
                EventHandlers(EventType.SetProperties, arg);
            }
            #endregion

            #region === EPU Result ===
            else                //EPU
            {
                // On unit 0 the EPU command is used instead, and its payload has no unit field.
                strContent = strBatch + "?" + isOutputIdStr + "?" + pgCmpntBase.GraphName + "?" + strTemplateNameTrans + "?" + customNameCur + "?" + newName;
                arg = new SetPropertiesEventArgs("ChangeDiagnsTypeCustomNameOnEPUUnitRelated", strContent, "");
                EventHandlers(EventType.SetProperties, arg);
            }
            #endregion
            #endregion

            // The repaint, edit time and configuration notice run only after both updates have
            // been sent.
            Invalidate(false);
            LogicGraphic.lastEditTime = DateTime.Now;
            strContent = @"1";
            arg = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", strContent, "");
            EventHandlers(EventType.SetProperties, arg);
            return;
        }
        #endregion
    }
}
