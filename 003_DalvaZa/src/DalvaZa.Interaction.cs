/*
 * A drawing panel for a paged logic diagram: it paints the visible paper from a back buffer, turns
 * mouse, key and drag-drop input into calls on the current BGTool, and keeps several selections. A
 * press finds the graph under the pointer, picks a tool with BGTool.SelectTool and forwards the
 * event to BGTool.GetCurrentTool(). Move and release events go to that same tool, and a left
 * release returns to the default tool. Almost every handler does nothing while m_graphic (the
 * page) is null. Selections are dictionaries keyed by GraphID whose members are recoloured with
 * SetForceColor and reset with RestoreForceColor. Commands and notices travel to and from the
 * program as '#'-joined strings through EventHandlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DORROVAN;
using DalvaZa.Properties;

namespace DalvaZa
{
    /// <summary>
    /// The panel's painting, its mouse, key and drag-drop handlers that feed the current BGTool,
    /// its context menus, its selection and the string commands the program exchanges with it.
    /// </summary>
    public partial class DalvaZa : System.Windows.Forms.Panel
    {
        #region Painting and size
        /// <summary>
        /// Draws the visible part of the paper into the back buffer (grid, then the page), then
        /// shows the buffer.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Everything is drawn into the buffered graphics first and copied to the screen in one
            // step at the end.
            Graphics g = m_MemoryDC.Graphics;
            // Drops any transform left on the shared buffer graphics by an earlier paint, so each
            // paint starts from control coordinates.
            g.ResetTransform();
            g.Clear(BackColor);
            if (m_graphic != null)
            {
                AdjustGraphics(g);
                if (m_bShowGrid)
                {
                    DrawGrid(g, ClientRectangle);
                }
                else
                {
                    // Without the grid, only the visible part of the paper (m_fRectClip, in canvas
                    // coordinates) is filled, so the area around the paper keeps BackColor.
                    g.FillRectangle(new SolidBrush(Color.AliceBlue), m_fRectClip);
                }
                // The page gets the visible paper rectangle along with the graphics, so its
                // drawing can be limited to what is on screen.
                m_graphic.Draw(g, m_fRectClip);
            }
            m_MemoryDC.Render(e.Graphics);
        }

        /// <summary>
        /// The back buffer and the visible part of the paper follow the client area.
        /// </summary>
        private void DalvaZa_Resize(object sender, EventArgs e)
        {
            // An empty client area gets no new buffer; the old one stays until the panel has a
            // real size again.
            if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
            {
                return;
            }
            // The old buffer is released before a new one is allocated at the current client size,
            // so there is only one buffer at a time.
            m_MemoryDC.Dispose();
            m_MemoryDC = m_Context.Allocate(this.CreateGraphics(), ClientRectangle);
            m_rectUpdate = ClientRectangle;
            if (m_graphic != null)
            {
                // The visible client area is converted to canvas coordinates and cut to the paper.
                // If the view is entirely off the paper, the intersection is empty.
                m_fRectClip = ControlToCanvas(m_rectUpdate);
                m_fRectClip.Intersect(m_graphic.PaperRect);
            }
            Invalidate();
        }

        /// <summary>
        /// Zooms to fNewScale (clamped to 0.4 .. 2.0) keeping the canvas point under ptCenter in
        /// place, and tells the program the new factor.
        /// </summary>
        public void DoZoom(Point ptCenter, float fNewScale, bool bRefresh)
        {
            if (m_graphic == null)
            {
                return;
            }
            // The canvas point under ptCenter is taken at the old scale, before m_fScale changes.
            PointF ptCanvasCenter = ControlToCanvas(ptCenter);
            m_fScaleOld = m_fScale;
            // Clamped factor: a request of 3.0 becomes 2.0, one of 0.1 becomes 0.4, and 1.5 stays
            // 1.5.
            m_fScale = Math.Min(Math.Max(fNewScale, 0.4f), 2.0f);
            // Solves ptCenter = canvasPoint * scale + offset for the offset, so the same canvas
            // point stays under ptCenter. Example: ptCenter (200,100), canvas point (400,200), new
            // scale 1.0 gives an offset of (-200,-100), and 400 * 1 - 200 = 200. The int cast
            // truncates toward zero.
            m_ptCanvas.X = (int)(ptCenter.X - ptCanvasCenter.X * m_fScale);
            m_ptCanvas.Y = (int)(ptCenter.Y - ptCanvasCenter.Y * m_fScale);
            // The buffered offset is set to the same value, so both offsets agree after a zoom.
            m_ptCanvasBuf = m_ptCanvas;

            // The visible canvas area changed with scale and offset, so the clip is rebuilt and
            // cut to the paper again.
            m_fRectClip = ControlToCanvas(m_rectUpdate);
            m_fRectClip.Intersect(m_graphic.PaperRect);

            // The message value is "logicUnit#graphic#scale". The scale is formatted with the
            // current culture, so it may read "1.5" or "1,5".
            SetPropertiesEventArgs e = new SetPropertiesEventArgs("SetZoomFactor",
                m_graphic.LogicUnitID + "#" + m_graphic.GraphicID + "#" + m_fScale.ToString(), "");
            EventHandlers(EventType.SetProperties, e);
            // Invalidate followed by Update repaints at once instead of waiting for the next paint
            // message.
            if (bRefresh)
            {
                Invalidate();
                Update();
            }
        }

        /// <summary>
        /// Forgets the selection and the highlighted and active graphs; the page itself is released
        /// by its owner.
        /// </summary>
        public void Destroy()
        {
            // A tool operation in progress is cancelled first, while the selection it may refer to
            // still exists.
            BGTool tool = BGTool.GetCurrentTool();
            if (tool != null)
            {
                tool.Cancel(this);
            }
            // Every selection, jump, highlight, simulation and force collection is emptied, and
            // the active graphs are dropped. The colours of the graphs are not restored here.
            m_selectedGraphDict.Clear();
            m_jmpGraphDict.Clear();
            m_highlightedLinkLines.Clear();
            m_selectedGraphDictInSim.Clear();
            m_selectedGraphDictInForce.Clear();
            m_activeGraph = null;
            m_activeGraphInSimMd = null;
            m_activeGraphInForceMd = null;
            m_graphMouseDown = null;
        }
        #endregion

        #region Mouse, keys and drag-drop
        /// <summary>
        /// The graph under a control point, found with a 5 by 5 box around it.
        /// </summary>
        private BGGraph GraphAtControlPoint(Point pt)
        {
            if (m_graphic == null)
            {
                return null;
            }
            // GetSnapInfoEx gives a box in control coordinates and a colour. The box is rounded to
            // whole pixels and converted to canvas coordinates, and the colour goes with it to
            // GraphAt.
            Tuple<RectangleF, Color> snap = GetSnapInfoEx(pt);
            return GraphAt(ControlToCanvas(Rectangle.Round(snap.Item1)), snap.Item2);
        }

        /// <summary>
        /// A press on a pin starts a link, on a component or a line it selects what is clicked
        /// (a drag then moves the selection), on the empty paper it starts a box selection.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Taking focus lets the Delete and Escape keys reach DalvaZa_KeyDown after a click.
            Focus();
            // Only the left button starts a tool here; the right button is handled on release in
            // OnMouseUp.
            if (m_graphic == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            // The flag tells OnMouseMove and OnMouseUp that the left press began on this panel.
            m_bLeftMouseKeyFlag = true;
            m_ptMouseDown = e.Location;
            m_tmMouseDown = DateTime.Now.Ticks;

            // a second press inside the double-click area before the timer closes it
            if (_isFirstClick)
            {
                _isFirstClick = false;
                // The first press opens a rectangle of the system double-click size centred on the
                // pointer. With a 4 by 4 size and a press at (50,30), the rectangle is
                // (48,28,4,4). The timer then gets 100 ms before it ends the wait.
                _doubleClickRectangle = new Rectangle(e.X - SystemInformation.DoubleClickSize.Width / 2,
                    e.Y - SystemInformation.DoubleClickSize.Height / 2,
                    SystemInformation.DoubleClickSize.Width, SystemInformation.DoubleClickSize.Height);
                fb_timer.Interval = 100;
                fb_timer.Start();
            }
            else if (_doubleClickRectangle.Contains(e.Location))
            {
                // A later press outside the rectangle leaves _isDoubleClick unchanged.
                _isDoubleClick = true;
            }

            // The pressed graph is resolved and targeted before a tool is chosen, because each
            // branch below depends on its type.
            m_graphMouseDown = GraphAtControlPoint(e.Location);
            s_selectTool.SetGraphTargeted(m_graphMouseDown);

            // In simulation, forced simulation or a read-only page, only the select tool is used,
            // and nothing is linked, moved or box-selected.
            if (BGGraph.s_bSimulationMode || BGGraph.s_bForcedSimMode || !IsEditable())
            {
                // a click on a pin switches or selects the component that owns it
                s_selectTool.SetGraphTargeted(m_graphMouseDown is BGNode ? (BGGraph)m_graphMouseDown.GraphOwner : m_graphMouseDown);
                BGTool.SelectTool(BGToolType.TOOL_SELECT, this);
            }
            else if (m_graphMouseDown is BGNode)
            {
                // The link starts at the pressed pin. The end is cleared here and only set on
                // release, in OnMouseUp.
                PGLinkLineTool.s_StartNodeFromFB = (BGNode)m_graphMouseDown;
                PGLinkLineTool.s_EndNodeFromFB = null;
                BGTool.SelectTool(BGToolType.TOOL_LINKLINE, this);
            }
            else if (m_graphMouseDown == null)
            {
                // A press on empty paper drops the selection and the highlighted lines before the
                // box selection begins.
                Unselect();
                RestoreAllHighlightedLinkLines();
                BGTool.SelectTool(BGToolType.TOOL_BOXSELECT, this);
            }
            else
            {
                // Pressing an already selected graph keeps the whole selection, so a drag moves
                // all of it. With Ctrl held, the selection is left for the select tool to change.
                if (!IsGraphSelected(m_graphMouseDown) && !IsControlKeyPressing())
                {
                    Select(m_graphMouseDown, true, false);
                }
                BGTool.SelectTool(BGToolType.TOOL_SELECT, this);
            }
            // The tool receives control coordinates, not canvas ones.
            BGTool.GetCurrentTool().OnMouseDown(m_graphic, e.Location);
        }

        /// <summary>
        /// A drag from a selected component turns into the offset tool once the pointer has left
        /// the drag threshold.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_graphic == null || !m_bLeftMouseKeyFlag)
            {
                return;
            }
            BGTool tool = BGTool.GetCurrentTool();
            // Only a press on a component, with the select tool current on an editable page
            // outside both simulation modes, can become a move.
            if (tool == s_selectTool && m_graphMouseDown is PGCmpntBase && IsEditable()
                && !BGGraph.s_bSimulationMode && !BGGraph.s_bForcedSimMode)
            {
                Size drag = SystemInformation.DragSize;
                // Movement within half the system drag size on both axes still counts as a click.
                // With a 4 by 4 drag size, moves of up to 2 pixels are ignored.
                if (Math.Abs(e.X - m_ptMouseDown.X) <= drag.Width / 2 && Math.Abs(e.Y - m_ptMouseDown.Y) <= drag.Height / 2)
                {
                    return;
                }
                if (!IsGraphSelected(m_graphMouseDown))
                {
                    // The pressed component is appended, so what was already selected moves with
                    // it.
                    Select(m_graphMouseDown, true, true);
                }
                BGTool.SelectTool(BGToolType.TOOL_OFFSET, this);
                tool = BGTool.GetCurrentTool();
                // The offset tool is given the original press point, so the move is measured from
                // there rather than from where the threshold was crossed.
                tool.OnMouseDown(m_graphic, m_ptMouseDown);
            }
            // Every move after the press, including those before the threshold, goes to whichever
            // tool is current.
            tool.OnMouseMove(m_graphic, e.Location);
        }

        /// <summary>
        /// Ends the current tool's operation; a link takes the pin under the release as its end.
        /// The right button opens the context menu of what is under it.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_graphic == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // The right-click point is stored for the context menu actions that later create
                // jump addresses at that spot.
                m_ptRMouseUp = e.Location;
                // The select tool opens the menu for the graph under the release, not for the one
                // pressed.
                s_selectTool.SetGraphTargeted(GraphAtControlPoint(e.Location));
                s_selectTool.OnRMouseUp(m_graphic, e.Location);
                return;
            }
            // A left release without a matching press on this panel is ignored.
            if (e.Button != MouseButtons.Left || !m_bLeftMouseKeyFlag)
            {
                return;
            }
            m_bLeftMouseKeyFlag = false;
            m_ptLMouseUp = e.Location;
            BGTool tool = BGTool.GetCurrentTool();
            if (tool == s_linkLineTool)
            {
                // The end pin is resolved before the link tool finishes. It is null when the
                // release is not on a pin.
                PGLinkLineTool.s_EndNodeFromFB = GraphAtControlPoint(e.Location) as BGNode;
            }
            tool.OnMouseUp(m_graphic, e.Location);
            if (tool == s_linkLineTool)
            {
                // Both pins are cleared afterwards so the next link does not reuse them.
                PGLinkLineTool.s_StartNodeFromFB = null;
                PGLinkLineTool.s_EndNodeFromFB = null;
            }
            // After every left release the panel returns to the default tool.
            BGTool.DefaultTool();
            Invalidate(false);
        }

        /// <summary>
        /// Delete removes the selection, Escape ends the current tool.
        /// </summary>
        private void DalvaZa_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_graphic == null)
            {
                return;
            }
            // Delete works only on an editable page; Escape cancels the current tool in any mode.
            if (e.KeyCode == Keys.Delete && IsEditable())
            {
                DoDeleteGraphsSelected();
            }
            else if (e.KeyCode == Keys.Escape && BGTool.GetCurrentTool() != null)
            {
                BGTool.GetCurrentTool().Cancel(this);
                Invalidate(false);
            }
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            // A copy is accepted even when no page is loaded.
            drgevent.Effect = DragDropEffects.Copy;
            if (m_graphic != null && BGTool.GetCurrentTool() != null)
            {
                // The tool gets the drag position converted from screen to client and then to
                // canvas coordinates.
                BGTool.GetCurrentTool().OnDragEnter(m_graphic, ControlToCanvas(PointToClient(new Point(drgevent.X, drgevent.Y))));
            }
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            drgevent.Effect = DragDropEffects.Copy;
            // The drag-over step only runs while a compound template is being dragged. Unlike the
            // enter and drop steps, it passes client coordinates.
            if (m_graphic != null && PGCompoundTool.s_abstractCompoundTemplate != null && BGTool.GetCurrentTool() != null)
            {
                BGTool.GetCurrentTool().OnDragOver(m_graphic, PointToClient(new Point(drgevent.X, drgevent.Y)));
            }
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            if (m_graphic != null && BGTool.GetCurrentTool() != null)
            {
                BGTool.GetCurrentTool().OnDragDrop(m_graphic, ControlToCanvas(PointToClient(new Point(drgevent.X, drgevent.Y))));
            }
            // The default tool returns after a drop even when no tool handled it.
            BGTool.DefaultTool();
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            if (m_graphic != null && BGTool.GetCurrentTool() != null)
            {
                BGTool.GetCurrentTool().OnDragLeave(m_graphic);
            }
        }

        /// <summary>
        /// A drag from the program's trees that is given up (Escape, bEscape) or dropped outside
        /// the panel (nDropPlace 1) takes its preview away; a drop inside (0) is the panel's own.
        /// </summary>
        public void CancelInvalidDragDropOper(bool bEscape, int nDropPlace)
        {
            // A drop inside the panel (nDropPlace 0) without Escape is left to OnDragDrop.
            if ((bEscape || nDropPlace == 1) && BGTool.GetCurrentTool() != null)
            {
                BGTool.GetCurrentTool().Cancel(this);
                Invalidate(false);
            }
        }
        #endregion

        #region Context menus
        private void contextMenuStrip_graph_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu is closed before the chosen action runs.
            contextMenuStrip_graph.Close();
            if (e.ClickedItem == tsmi_del)
            {
                DoDeleteGraphsSelected();
            }
            else if (e.ClickedItem == tsmi_edit)
            {
                EditFBProperties();
            }
            else if (e.ClickedItem == tsmi_rename && m_activeGraph != null)
            {
                // The rename dialog is chosen by the graph's kind: a jump address first, then the
                // template name. A result value whose name contains '.' is an exchange value. Any
                // other name with exactly three dot-separated parts, such as "a.b.c", goes to the
                // hardware rename, and everything else goes to RenameENDiagnose.
                PGCmpntBase cmpnt = m_activeGraph as PGCmpntBase;
                if (IsJumpAddressType(m_activeGraph))
                    RenameJumpAddress();
                else if (cmpnt.TemplateName == ResourceStringDefinition.result_value)
                {
                    if (cmpnt.GraphName.Contains("."))
                        RenameExchangeValue1();
                    else
                        RenameResultValue();
                }
                else if (cmpnt.TemplateName == ResourceStringDefinition.excommuni)
                    RenameExternalCommunicationData();
                else if (cmpnt.TemplateName == ResourceStringDefinition.singlebytesr)
                    RenameExchangeValue();
                else if (cmpnt.GraphName.Split('.').Length == 3)
                    RenameHardwareElemGraph();
                else
                    RenameENDiagnose();
            }
            // The panel is redrawn after every item, including ones that did nothing.
            Invalidate(false);
        }

        private void contextMenuStrip_blank_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only the source-jump item acts here; the destination items have their own click
            // handler.
            if (e.ClickedItem == tsmi_addJumpAddrSrc)
            {
                contextMenuStrip_blank.Close();
                CreateSrcJumpAddress(m_ptRMouseUp);
            }
        }

        /// <summary>
        /// One item per jump source of the logic unit; its tag is "graphId#pageId".
        /// </summary>
        private void tsmi_addJumpAddrDst_SubMemuItem_Clicked(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            // ids[0] is the source graph and ids[1] its page, while the item's text becomes the
            // jump's name. A tag that is not numeric makes Convert.ToInt64 throw.
            string[] ids = tsmi.Tag.ToString().Split('#');
            CreateDstJumpAddress(Convert.ToInt64(ids[0]), Convert.ToInt64(ids[1]), tsmi.Text, m_ptRMouseUp);
        }

        /// <summary>
        /// Opens the page of the item and marks the graphs its tag names.
        /// </summary>
        private void tsmi_JumpPage_MemuItem_Clicked(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            // The tag is passed to the program unchanged.
            SetPropertiesEventArgs arg = new SetPropertiesEventArgs("JumpPage", tsmi.Tag.ToString(), "");
            EventHandlers(EventType.SetProperties, arg);
        }

        private void contextMenuStrip_linkLine_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only the delete item acts, and only while a link line is the active graph.
            if (e.ClickedItem != tsmi_deleteLinkLine || !(m_activeGraph is BGLinkLine))
            {
                return;
            }
            contextMenuStrip_linkLine.Close();
            // Highlights are restored and the line leaves the selection before it is deleted, so
            // no collection keeps a deleted line.
            RestoreAllHighlightedLinkLines();
            m_selectedGraphDict.Remove(m_activeGraph.GraphID);
            // This action also takes the nodes that belong to the line.
            LinkLineWithNodeDeleteAction act = new LinkLineWithNodeDeleteAction(m_graphic, new List<BGGraph> { m_activeGraph });
            act.Do();
            m_activeGraph = null;
            // The edit time is recorded, and the program is told with "ChangeconfigIsConfirmed" =
            // "1".
            LogicGraphic.lastEditTime = DateTime.Now;
            EventHandlers(EventType.SetProperties, new SetPropertiesEventArgs("ChangeconfigIsConfirmed", "1", ""));
            Invalidate(false);
        }

        /// <summary>
        /// Forces the active input to 0 or 1 or releases it; the same input on the other pages of
        /// the logic unit follows, and the program sends the forced inputs.
        /// </summary>
        private void contextMenuStrip_force_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            PGCmpntBase input = m_activeGraph as PGCmpntBase;
            if (input == null || input.NodeList.Count == 0)
            {
                return;
            }
            // force0 maps to 0, force1 to 1, and anything else to -1, which means release. Items
            // other than these three are then ignored.
            int nForceMode = e.ClickedItem == tsmi_force0 ? 0 : e.ClickedItem == tsmi_force1 ? 1 : -1;
            if (e.ClickedItem != tsmi_force0 && e.ClickedItem != tsmi_force1 && e.ClickedItem != tsmi_removeforce)
            {
                return;
            }
            contextMenuStrip_force.Close();
            // This page is updated directly first. The message that follows, e.g. "U#G#name#1#0",
            // tells the program to do the same for the input on its other pages, and the second
            // message makes it send the forced inputs.
            SelectInForceFromOtherView(input.GraphName, true, nForceMode, false);
            string strPara = m_graphic.LogicUnitID + "#" + m_graphic.GraphicID + "#" + input.GraphName + "#" + nForceMode + "#0";
            EventHandlers(EventType.SetForceMode, new SetForceEventArgs("SelectInputGraphByNameInForce", strPara, ""));
            EventHandlers(EventType.SetForceMode, new SetForceEventArgs("TriggerSendForcedInput", "", ""));
        }
        #endregion

        #region Events
        /// <summary>
        /// Raises the panel's event of the given kind.
        /// </summary>
        public void EventHandlers(EventType eType, EventArgs e)
        {
            switch (eType)
            {
                case EventType.GetProperties:
                    // Each event is raised only when it has subscribers. The argument is cast to
                    // the type for its kind, so a mismatched argument throws InvalidCastException.
                    if (GetPropertiesEvent != null)
                        GetPropertiesEvent(this, (GetPropertiesEventArgs)e);
                    break;
                case EventType.SetProperties:
                    if (SetPropertiesEvent != null)
                        SetPropertiesEvent(this, (SetPropertiesEventArgs)e);
                    break;
                case EventType.SetForceMode:
                    if (SetForceEvent != null)
                        SetForceEvent(this, (SetForceEventArgs)e);
                    break;
            }
        }

        /// <summary>
        /// Answers the program: "GetProgramErrorInfo" (the check's error text) and
        /// "IsBackgroundExist" ("1" or "0").
        /// </summary>
        public string GetProperties(string sProperty)
        {
            // With no page loaded, and for any unknown property, the answer is "".
            if (m_graphic == null)
            {
                return "";
            }
            if (sProperty == "GetProgramErrorInfo")
            {
                return m_graphic.GetProgramErrorString();
            }
            if (sProperty == "IsBackgroundExist")
            {
                // "1" means the page has at least one background graph, "0" that the list is null
                // or empty.
                return (m_graphic.BackgroundGraphList != null && m_graphic.BackgroundGraphList.Count > 0) ? "1" : "0";
            }
            return "";
        }

        /// <summary>
        /// Carries out a command of the program on the page; sValue holds the arguments joined
        /// by '#'.
        /// </summary>
        public void SetProperties(string sProperty, string sPara, string sValue)
        {
            if (m_graphic == null)
            {
                return;
            }
            // Splits into at most three parts, so the third keeps any further '#'. For example,
            // "12#3#4#5" becomes "12", "3" and "4#5".
            string[] values = sValue.Split(new char[] { '#' }, 3);
            switch (sProperty)
            {
                case "CreateBackgroundGraphList":
                    m_graphic.CreateBackground();
                    break;
                case "OnlyDeleteDstJmpById":
                    m_graphic.RemoveOnlyDstJmpGraphByID(Convert.ToInt64(values[0]), Convert.ToInt32(values[1]));
                    break;
                case "ChangeGraphItemName":
                    // The new name is everything after the first '#' of sValue, so a name
                    // containing '#' survives whole: "42#a#b" renames graph 42 to "a#b".
                    m_graphic.ChangeGraphItemName(Convert.ToInt64(values[0]), sValue.Substring(values[0].Length + 1));
                    break;
                case "ChangeJmpGraphClr":
                    // This command takes the whole of sValue as a single id.
                    m_graphic.ChangeJmpGraphClr(Convert.ToInt64(sValue));
                    break;
                case "SetSingleCmpntBaseDynValue":
                    m_graphic.ChangeSingleCmpntBaseDynValue(Convert.ToInt64(values[0]), Convert.ToInt32(values[1]), Convert.ToInt32(values[2]));
                    break;
                default:
                    // Unknown commands return without a redraw.
                    return;
            }
            Invalidate(false);
        }
        #endregion

        #region Selection
        /// <summary>
        /// Selects (bSelect) or unselects a graph; without bAppend the selection holds only it.
        /// </summary>
        public void Select(BGGraph graph, bool bSelect, bool bAppend)
        {
            // The old selection is dropped even when graph is null, so Select(null, x, false) only
            // clears it.
            if (!bAppend)
            {
                Unselect();
            }
            if (graph == null || m_graphic == null)
            {
                return;
            }
            if (bSelect)
            {
                // A graph already in the selection is not added or recoloured again, but it still
                // becomes the active graph.
                if (!m_selectedGraphDict.ContainsKey(graph.GraphID))
                {
                    m_selectedGraphDict.Add(graph.GraphID, graph);
                    graph.SetForceColor(2, m_graphic.ColorBeSelected, true);
                }
                m_activeGraph = graph;
            }
            else if (m_selectedGraphDict.Remove(graph.GraphID))
            {
                graph.RestoreForceColor();
            }
            Invalidate(false);
        }

        public void Select(List<BGGraph> graphList, bool bSelect)
        {
            // The list replaces the whole selection, and the last graph of the list ends up
            // active.
            Unselect();
            foreach (BGGraph graph in graphList)
            {
                Select(graph, bSelect, true);
            }
        }

        public void Unselect()
        {
            foreach (BGGraph graph in m_selectedGraphDict.Values)
            {
                graph.RestoreForceColor();
            }
            m_selectedGraphDict.Clear();
            Invalidate(false);
        }

        /// <summary>
        /// The jump graphs marked by a page jump get their colour back.
        /// </summary>
        public void Unjmp()
        {
            foreach (BGGraph graph in m_jmpGraphDict.Values)
            {
                graph.RestoreForceColor();
            }
            m_jmpGraphDict.Clear();
            Invalidate(false);
        }

        /// <summary>
        /// The lines linked to a component (or the line itself) are shown in the selection colour.
        /// </summary>
        public void HighlightLinkLinesOfGraph(BGGraph graph)
        {
            // The previous highlights are cleared first, so only one graph's lines are highlighted
            // at a time.
            RestoreAllHighlightedLinkLines();
            if (graph == null || m_graphic == null)
            {
                return;
            }
            List<BGLinkLine> lines = new List<BGLinkLine>();
            if (graph is BGLinkLine)
                lines.Add((BGLinkLine)graph);
            else if (graph is PGCmpntBase)
                lines = ((PGCmpntBase)graph).GetAllLineLinked();
            foreach (BGLinkLine line in lines)
            {
                // Selected lines keep the selection colour and are not tracked as highlighted, so
                // restoring the highlights never takes their selection colour away.
                if (!m_selectedGraphDict.ContainsKey(line.GraphID) && !m_highlightedLinkLines.ContainsKey(line.GraphID))
                {
                    m_highlightedLinkLines.Add(line.GraphID, line);
                    line.SetForceColor(3, m_graphic.ColorBeSelected, true);
                }
            }
            Invalidate(false);
        }

        /// <summary>
        /// Every highlighted line but lineKept gets its colour back; lineKept stays or becomes
        /// highlighted.
        /// </summary>
        public void RestoreHighlightedLinkLinesExcept(BGLinkLine lineKept)
        {
            foreach (BGLinkLine line in m_highlightedLinkLines.Values)
            {
                // lineKept is not restored, so its colour stays unchanged while it is put back.
                if (line != lineKept)
                    line.RestoreForceColor();
            }
            m_highlightedLinkLines.Clear();
            // A selected lineKept stays only in the selection.
            if (lineKept != null && !m_selectedGraphDict.ContainsKey(lineKept.GraphID))
            {
                m_highlightedLinkLines.Add(lineKept.GraphID, lineKept);
                lineKept.SetForceColor(3, m_graphic.ColorBeSelected, true);
            }
            Invalidate(false);
        }

        public void RestoreAllHighlightedLinkLines()
        {
            foreach (BGLinkLine line in m_highlightedLinkLines.Values)
            {
                line.RestoreForceColor();
            }
            m_highlightedLinkLines.Clear();
            Invalidate(false);
        }

        /// <summary>
        /// Before a Ctrl click adds to the selection, the highlighted lines become selected ones.
        /// </summary>
        public void ExchangeHighlightAndSelect()
        {
            foreach (BGLinkLine line in m_highlightedLinkLines.Values)
            {
                // The lines keep the colour they already have, since highlight and selection use
                // the same ColorBeSelected. A later Unselect restores them along with the rest.
                if (!m_selectedGraphDict.ContainsKey(line.GraphID))
                    m_selectedGraphDict.Add(line.GraphID, line);
            }
            m_highlightedLinkLines.Clear();
        }

        /// <summary>
        /// In simulation a click on an input switches it: a selected input has the value 1. The
        /// same input on the other pages follows when bNotifyOthers is set.
        /// </summary>
        public void SelectInSimulation(BGGraph graph, bool bSelect, bool bNotifyOthers)
        {
            if (graph == null || m_graphic == null || !CanGraphSelectedByLftMsInSimMod(graph))
            {
                return;
            }
            // A click toggles: a selected input becomes unselected with value 0, an unselected one
            // becomes selected with value 1.
            bool bSelected = !IsGraphSelectedInSimulation(graph);
            SelectInputInSimulation(graph as PGCmpntBase, bSelected);
            if (bNotifyOthers)
            {
                // Other pages are told the new state as "unit#page#name#1or0#0".
                string strPara = m_graphic.LogicUnitID + "#" + m_graphic.GraphicID + "#" + graph.GraphName + "#" + (bSelected ? 1 : 0) + "#0";
                EventHandlers(EventType.SetProperties, new SetPropertiesEventArgs("SelectInputGraphByNameInSimMode", strPara, ""));
            }
            Invalidate(false);
        }

        private void SelectInputInSimulation(PGCmpntBase input, bool bSelected)
        {
            if (bSelected)
            {
                if (!m_selectedGraphDictInSim.ContainsKey(input.GraphID))
                {
                    m_selectedGraphDictInSim.Add(input.GraphID, input);
                    input.SetForceColor(2, DORROVANGraphic.s_clrSlctedInSimultn, true);
                }
            }
            else if (m_selectedGraphDictInSim.Remove(input.GraphID))
            {
                input.RestoreForceColor();
            }
            // The node values are set even when the dictionary did not change, so value and colour
            // stay in step.
            input.ResetNodesValue(bSelected ? 1 : 0);
            m_activeGraphInSimMd = input;
        }

        /// <summary>
        /// Another page switched the input of this name.
        /// </summary>
        public void SelectInSimulationFromOtherView(string sGraphName, bool bInputOnly, bool bSelect, bool bNeedToSelectAllDocs)
        {
            if (m_graphic == null)
            {
                return;
            }
            // Only the input layer is searched, by name. The state is set, not toggled, so
            // repeating the same message leaves the same result.
            foreach (BGGraph graph in m_graphic.InputLayer.GraphList)
            {
                if (graph.GraphName == sGraphName && CanGraphSelectedByLftMsInSimMod(graph))
                {
                    SelectInputInSimulation(graph as PGCmpntBase, bSelect);
                }
            }
            Invalidate(false);
        }

        public void UnselectInSimMode()
        {
            foreach (BGGraph graph in m_selectedGraphDictInSim.Values)
            {
                graph.RestoreForceColor();
            }
            m_selectedGraphDictInSim.Clear();
            m_activeGraphInSimMd = null;
            Invalidate(false);
        }

        /// <summary>
        /// Forces the inputs of this name to nForceMode (0 or 1), or releases them (-1).
        /// </summary>
        public void SelectInForceFromOtherView(string sGraphName, bool bInputOnly, int nForceMode, bool bNeedToSelectAllDocs)
        {
            if (m_graphic == null)
            {
                return;
            }
            foreach (BGGraph graph in m_graphic.InputLayer.GraphList)
            {
                PGCmpntBase input = graph as PGCmpntBase;
                if (graph.GraphName != sGraphName || input.NodeList.Count == 0)
                {
                    continue;
                }
                // The first node's data stack address keys the list of forced values.
                ushort addr = (ushort)input.NodeList[0].AddrInDataStack;
                // Any earlier force of this input is removed before adding, so forcing it again
                // does not hit a duplicate key in Dictionary.Add.
                m_selectedGraphDictInForce.Remove(graph.GraphID);
                m_inputNodesParaListForce.Remove(addr);
                graph.RestoreForceColor();
                // With -1 the input stays released, with its colour and forced value already
                // removed.
                if (nForceMode == 0 || nForceMode == 1)
                {
                    m_selectedGraphDictInForce.Add(graph.GraphID, graph);
                    m_inputNodesParaListForce.Add(addr, (ushort)nForceMode);
                    graph.SetForceColor(2, DORROVANGraphic.s_clrSlctedInSimultn, true);
                    input.ResetNodesValue(nForceMode);
                }
                // The input becomes the active forced graph even when it was released.
                m_activeGraphInForceMd = graph;
            }
            Invalidate(false);
        }

        public void UnselectInForceMode()
        {
            foreach (BGGraph graph in m_selectedGraphDictInForce.Values)
            {
                graph.RestoreForceColor();
            }
            m_selectedGraphDictInForce.Clear();
            m_activeGraphInForceMd = null;
            Invalidate(false);
        }
        #endregion

        #region Delete, jumps and usages
        /// <summary>
        /// Deletes the graphs; with bWithLinkLines the lines linked to the deleted components go
        /// with them.
        /// </summary>
        public void DeleteGraphList(List<BGGraph> graphList, bool bWithLinkLines)
        {
            if (m_graphic == null || graphList == null || graphList.Count == 0)
            {
                return;
            }
            // A copy is extended, so the caller's list is not changed.
            List<BGGraph> toDelete = new List<BGGraph>(graphList);
            if (bWithLinkLines)
            {
                foreach (BGGraph graph in graphList)
                {
                    PGCmpntBase cmpnt = graph as PGCmpntBase;
                    if (cmpnt == null)
                        continue;
                    foreach (BGLinkLine line in cmpnt.GetAllLineLinked())
                    {
                        // A line between two deleted components is added once only.
                        if (!toDelete.Contains(line))
                            toDelete.Add(line);
                    }
                }
            }
            // Highlights and selection entries are cleared before the delete, so neither holds
            // removed graphs.
            RestoreAllHighlightedLinkLines();
            foreach (BGGraph graph in toDelete)
            {
                m_selectedGraphDict.Remove(graph.GraphID);
            }
            DeleteAction act = new DeleteAction(m_graphic, toDelete);
            act.Do();
            // The active graph is dropped only when it was deleted.
            if (toDelete.Contains(m_activeGraph))
            {
                m_activeGraph = null;
            }
            Invalidate(false);
        }

        /// <summary>
        /// The members of a jump's group (its source and all destinations of that source) as
        /// "pageId#graphId".
        /// </summary>
        public List<string> AddPageWithJmp(BGGraph graph)
        {
            List<string> jumps = new List<string>();
            JumpGraphBaseInfo srcInfo;
            // A destination entry leads to its source, so the source and all of its destinations
            // are listed whichever member is given.
            if (graph is PGCmpntInputJumpTo)
            {
                PGCmpntInputJumpTo dst = graph as PGCmpntInputJumpTo;
                srcInfo = new JumpGraphBaseInfo(dst.SrcJumpGraphId, dst.SrcJmpGraphicID);
            }
            else
            {
                srcInfo = new JumpGraphBaseInfo(graph.GraphID, m_graphic.GraphicID);
            }
            // The source comes first; the given graph appears among the destinations when it is
            // one.
            jumps.Add(srcInfo._lGraphicId + "#" + srcInfo._jmpGraphId);
            List<JumpGraphBaseInfo> dstList;
            // The source's destinations are looked up in the table of the page's logic unit. With
            // no entry, the list holds only the source.
            if (LogicGraphic.s_lgcUnitJmpSrcToDstListDictArray[m_graphic.LogicUnitID].TryGetValue(srcInfo, out dstList))
            {
                foreach (JumpGraphBaseInfo dst in dstList)
                {
                    jumps.Add(dst._lGraphicId + "#" + dst._jmpGraphId);
                }
            }
            return jumps;
        }

        /// <summary>
        /// Where an input is used in the logic unit, as the program reports it.
        /// </summary>
        public string GetInputGraphUsages(BGGraph graph)
        {
            GetPropertiesEventArgs arg = new GetPropertiesEventArgs("GetInputGraphUsages", m_graphic.LogicUnitID + "#" + graph.GraphName, "");
            EventHandlers(EventType.GetProperties, arg);
            // A handler fills m_strValue; with no handler, or no answer, the result is "".
            return arg.m_strValue ?? "";
        }

        /// <summary>
        /// A renamed jump passes its name on to the other members of its group, on this page
        /// directly and on other pages through the program.
        /// </summary>
        public void ChangeRelatedGraphNameWithJmp(BGGraph graph, string strNewName)
        {
            foreach (string jump in AddPageWithJmp(graph))
            {
                string[] ids = jump.Split('#');
                long lDocId = Convert.ToInt64(ids[0]);
                long lGraphId = Convert.ToInt64(ids[1]);
                if (lDocId == m_graphic.GraphicID)
                {
                    // On this page the renamed graph itself is skipped, and the other members are
                    // renamed directly.
                    if (lGraphId != graph.GraphID)
                        m_graphic.ChangeGraphItemName(lGraphId, strNewName);
                }
                else
                {
                    // Members on other pages are renamed by the program, from "unit#page#graph"
                    // and the new name.
                    SetPropertiesEventArgs arg = new SetPropertiesEventArgs("ChangeGraphName", m_graphic.LogicUnitID + "#" + jump, strNewName);
                    EventHandlers(EventType.SetProperties, arg);
                }
            }
        }
        #endregion
    }
}
