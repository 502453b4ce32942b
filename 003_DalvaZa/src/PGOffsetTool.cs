/*
 * Moves the current selection by dragging a hatched outline box, then applies the whole move as
 * one OffsetAction on release. OnMouseDown gathers two bounds from the selection: a body box that
 * is drawn and dragged, and a larger box that also covers attached texts and is used to keep the
 * move on the paper. OnMouseMove builds the outline on its first call, then erases and redraws it
 * at each step. It moves the outline only while the larger box stays inside PaperRect. OnMouseUp
 * turns the outline's net displacement into the action, and Cancel erases the outline and clears
 * all drag state for the next drag.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DORROVAN;

namespace DalvaZa
{
	/// <summary>
	/// Offer gate node graph offset function.
	/// 
	/// 主要逻辑:
	/// OnMouseDown: 为了配合包括文本和引脚线的移动, 不使用基类的OnMouseDown中设定每一个被选中的图元的offset操作.
	/// OnMouseMove: 创建虚拟方框m_rectangularArea, 绘制方框随着鼠标移动
	/// OnMouseUp: 计算与m_rectangularArea中心点的偏移量, 还原图元被移动前的坐标, 并转交给OffsetAction. 
	/// </summary>
	public class PGOffsetTool : BGTool
	{
		public PGOffsetTool()
			: base(BGToolType.TOOL_OFFSET)
		{
		}
		
		/// <summary>
		/// True once the first OnMouseMove of a drag has built the outline and base point;
		/// OnMouseUp does nothing when a press is released without any move.
		/// </summary>
		private bool m_bInitialize;
		/// <summary>
		/// Union of the selection's true bounds plus related texts; this is the rectangle tested
		/// against the paper.
		/// </summary>
		private RectangleF m_rectOffset = RectangleF.Empty;
		private RectangleF _mainBodyBounds = RectangleF.Empty; // 不包含try线的包围盒
		/// <summary>
		/// Outline shape drawn on screen; its bound is kept in step with _mainBodyBounds.
		/// </summary>
		private BGPolyline m_rectangularArea;
		
		/// <summary>
		/// Result of the last paper test; OnMouseUp applies the move only when it is true.
		/// </summary>
		private bool m_bAllowed;
		/// <summary>
		/// Canvas point the next mouse offset is measured from; it advances only when a step is
		/// accepted.
		/// </summary>
		private PointF m_fPtBase;	// Used to record the reference.
		private PointF _originalLocation;	// Used to record the start position of all mouse moving.
		/// <summary>
		/// Tolerance used when comparing bounds.
		/// </summary>
		public const float ZERO_APPROX = 0.001f;

		/// <summary>
		/// Cancel this process.
		/// </summary>
		/// <param name="graphicView">A DalvaZa object.</param>
		public override void Cancel(object graphicView)
		{
			// A null view skips the repaint and the reset of the outline, cursor and flags, but
			// the bounds below are still cleared.
			if (graphicView == null) return;
			if (m_bInitialize)
			{
				DalvaZa gpView = (DalvaZa)graphicView;
				if (gpView != null)
				{
					Rectangle rcInvalidate = gpView.CanvasToControl(_mainBodyBounds);
					// Grows the invalidated area by 6 pixels so the outline's stroke at the edges
					// is repainted too.
					rcInvalidate.Inflate(6, 6);
					gpView.Invalidate(rcInvalidate, false);
					gpView.Update();
				}
				m_bInitialize = false;
				m_bAllowed = false;
				m_rectangularArea = null;

				m_fPtBase = Point.Empty;

				gpView.SetCursor(Cursors.Default);
			}
			// The bounds are cleared even when no drag started, because GetBoundOfVirtualBox only
			// seeds fresh bounds while they are empty.
			m_rectOffset = RectangleF.Empty;
			_mainBodyBounds = RectangleF.Empty;

			base.Cancel(graphicView);
		}

		#region base method.
		/// <summary>
		/// MouseDown message.
		/// </summary>
		/// <param name="graphicDoc">current DORROVANGraphic document.</param>
		/// <param name="pt">point in client area of graphicDoc's view.</param>
		public override void OnMouseDown(DORROVANGraphic graphicDoc, Point pt)
		{
			// Bounds must exist before the first OnMouseMove, which builds the outline from
			// _mainBodyBounds.
			GetBoundOfVirtualBox(graphicDoc);
			base.OnMouseDown(graphicDoc, pt);
		}

		/// <summary>
		/// MouseMove message.
		/// </summary>
		/// <param name="graphicDoc">current DORROVANGraphic document.</param>
		/// <param name="pt">point in client area of graphicDoc's view.</param>
		public override void OnMouseMove(DORROVANGraphic graphicDoc, Point pt)
		{
			DalvaZa graphicView = (DalvaZa)graphicDoc.GraphicView;
			PointF ptRecord = PointF.Empty;
			if (!m_bInitialize)
			{
				// 如果当前的图纸的编辑锁为true, 则取消这一次的偏移工具操作. 
				if (!graphicDoc.IsAllowModify)
				{
					Cancel(graphicView);
					return;
				}

				if (m_rectangularArea == null)
				{
					m_rectangularArea = new BGPolyline(this._mainBodyBounds);
				}
				else
				{
					this.m_rectangularArea.m_rectBound = this._mainBodyBounds;
				}

				m_rectangularArea.SetAsRectangle();	// 矩形
				m_rectangularArea.ClrLine = DORROVANGraphic.s_clrVirtualBox;
				m_rectangularArea.HatchStyle = (int)System.Drawing.Drawing2D.HatchStyle.Vertical;

				if (graphicDoc.IsSnapToGrid)
				{
					// The base point comes from the press position s_ptDown, snapped the same way
					// as the current point so grid moves stay on whole cells.
					this.m_fPtBase = graphicView.SnapToGrid(s_ptDown);
				}
				else
				{
					this.m_fPtBase = graphicView.ControlToCanvas(s_ptDown);
				}

				m_bInitialize = true;

				ptRecord = this.m_fPtBase;
			}
			else
			{
				// Erases the outline drawn by the previous step: the inflated old bounds, clipped
				// to the visible canvas, are invalidated and repainted at once with Refresh.
				this._mainBodyBounds = this.m_rectangularArea.GetTrueBound();

				ptRecord = this.m_fPtBase;
				// Clear previous frame.
				RectangleF rectF = this._mainBodyBounds;
				rectF.Inflate(6, 6);
				Rectangle rc = graphicView.ClientRectangle;
				RectangleF rcf = graphicView.ControlToCanvas(rc);
				rectF.Intersect(rcf);
				Rectangle rectInvalidate = graphicView.CanvasToControl(rectF);
				graphicView.Invalidate(rectInvalidate, false);
				graphicView.Refresh();
			}
			PointF fPt = PointF.Empty;

			// snap to grid.
			if (graphicDoc.IsSnapToGrid)
			{
				fPt = graphicView.SnapToGrid(pt);
			}
			else
			{
				fPt = graphicView.ControlToCanvas(pt);
			}
			// Offset since the last accepted point; for example, a base point of (20,20) and a
			// current point of (30,25) give (10,5).
			PointF fPtOffset = new PointF(fPt.X - ptRecord.X,
				fPt.Y - ptRecord.Y);

			RectangleF rectTest = this.m_rectOffset;
			rectTest.Offset(fPtOffset.X, fPtOffset.Y);

			RectangleF rectFIntersect = graphicDoc.PaperRect;
			rectFIntersect.Intersect(rectTest);

			// 包围盒的算法精度不够, 需要用到这行
			if (Math.Abs(rectFIntersect.X - rectTest.X) <= ZERO_APPROX
			    && Math.Abs(rectFIntersect.Y - rectTest.Y) <= ZERO_APPROX
			    && Math.Abs(rectFIntersect.Width - rectTest.Width) <= ZERO_APPROX
			    && Math.Abs(rectFIntersect.Height - rectTest.Height) <= ZERO_APPROX)
			{
				m_bAllowed = true;
				this.m_rectangularArea.Offset(fPtOffset);
				this.m_rectOffset = rectTest;
				this._mainBodyBounds = this.m_rectangularArea.GetTrueBound();
				DrawVirtualBox(graphicView);
				// Advancing the base only on success means a refused step is measured again from
				// the last accepted position.
				this.m_fPtBase = fPt;
			}
			else
			{
				m_bAllowed = false;
				// When a step is refused, the outline is drawn again at its last accepted
				// position, because the code above has already erased it.
				DrawVirtualBox(graphicView);
			}

			if (m_bAllowed)
			{
				graphicView.SetCursor(Cursors.Default);
			}
			else
			{
				graphicView.SetCursor(Cursors.No);
			}
			base.OnMouseMove(graphicDoc, pt);
		}
		/// <summary>
		/// Paints the outline straight onto the control, clipped to its visible part; this drawing
		/// is not part of the view's own painting, so the next invalidate removes it.
		/// </summary>
		private void DrawVirtualBox(DalvaZa graphicView)
		{
			Rectangle rc = graphicView.ClientRectangle;
			RectangleF rcf = graphicView.ControlToCanvas(rc);
			rcf.Intersect(this._mainBodyBounds);

			using (Graphics g = graphicView.CreateGraphics())
			{
				graphicView.AdjustGraphics(g);
				g.SetClip(rcf);
				m_rectangularArea.Draw(g, rcf, false);
			}
		}

		/// <summary>
		/// MouseUp message.
		/// </summary>
		/// <param name="graphicDoc">current DORROVANGraphic document.</param>
		/// <param name="pt">point in client area of graphicDoc's view.</param>
		public override void OnMouseUp(DORROVANGraphic graphicDoc, Point pt)
		{
			if(!this.m_bInitialize)
			{
				m_rectOffset = RectangleF.Empty;
				_mainBodyBounds = RectangleF.Empty;
				return;
			}
			DalvaZa graphicView = (DalvaZa)graphicDoc.GraphicView;
			if (!m_bAllowed)
			{
				Cancel(graphicView);
				return;
			}
			// Net move equals the outline's final top-left minus the top-left before any grid
			// snap. For example, with a grid width of 10, an original X of 23 snaps to 20, and a
			// drag of 30 ends at 50, which gives an X offset of 27.
			PointF ptOffset = new PointF(_mainBodyBounds.X - this._originalLocation.X, _mainBodyBounds.Y-_originalLocation.Y);
			OffsetAction act = new OffsetAction(graphicDoc,ptOffset);
			act.Do();

			// Cancel runs after the action so that the outline is erased and the state is reset
			// for the next drag.
			Cancel(graphicView);
			base.OnMouseUp(graphicDoc, pt);
		}
		#endregion
		
		#region 原始的方法.
		/// <summary>
		/// 计算包围盒时考虑粘接线引脚文本, 参考PGDeleteTool的GetBoundOfVirtualBox(...)方法, 要移动包围盒. 
		/// </summary>
		/// <param name="graphicDoc"></param>
		public void GetBoundOfVirtualBox(DORROVANGraphic graphicDoc)
		{
			DalvaZa graphicView = (DalvaZa)(graphicDoc.GraphicView);
			foreach (BGGraph graph in graphicView.m_selectedGraphDict.Values)
			{
				if (graph == null)
				{
					continue;
				}
				
				// The first non-null graph seeds both rectangles, so a union never takes in the
				// empty rectangle at the origin.
				if (this.m_rectOffset.IsEmpty || this._mainBodyBounds.IsEmpty)
				{
					this.m_rectOffset = graph.GetTrueBound();
					this._mainBodyBounds = graph.GetBound();
				}
				else
				{
					this.m_rectOffset = RectangleF.Union(this.m_rectOffset, graph.GetTrueBound());
					this._mainBodyBounds = RectangleF.Union(this._mainBodyBounds, graph.GetBound());
				}
				
				if (graph is PGCmpntFuncBlock)
				{
					PGCmpntFuncBlock funcBlock = graph as PGCmpntFuncBlock;
					if ((funcBlock.TextList != null) 
					    && (funcBlock.TextList.Count > 0))
					{
						foreach (BGText tx in funcBlock.TextList)
						{
							// The exact type comparison leaves out subclasses of BGText.
							if (tx.GetType() == typeof(BGText))
							{
								this.m_rectOffset = RectangleF.Union(this.m_rectOffset, tx.GetTrueBound());
							}
						}
					}
				}
				else
				{
					if (graph.m_relaChildGraphIdList != null 
					    && graph.m_relaChildGraphIdList.Count > 0)
					{
						for (int i = 0; i < graph.m_relaChildGraphIdList.Count; i++)
						{
							// For other graphs, related child ids are looked up in the document,
							// and only existing children whose exact type is BGText widen the box.
							BGGraph childGraph = graphicDoc.GetGraphQuick(graph.m_relaChildGraphIdList[i]);
							if (childGraph != null && childGraph.GetType() == typeof(BGText))
							{
								this.m_rectOffset = RectangleF.Union(this.m_rectOffset, childGraph.GetTrueBound());
							}
						}
					}
				}
					
			}
			
			// 这个值在OnMouseMove的时候计算偏移量, 即对比的位置.
			this._originalLocation.X = this._mainBodyBounds.X;
			this._originalLocation.Y = this._mainBodyBounds.Y;
			
			if (graphicDoc.IsSnapToGrid)
			{
				SizeF sizeTmp = graphicDoc.SizeGrid;
				// The integer cast truncates toward zero, so positive coordinates snap down to a
				// grid line, for example 23 with a grid of 10 gives 20.
				this._mainBodyBounds.X = ((int)(this._mainBodyBounds.X / sizeTmp.Width)) * sizeTmp.Width;
				this._mainBodyBounds.Y = ((int)(this._mainBodyBounds.Y / sizeTmp.Height)) * sizeTmp.Height;
			}
			
		}
		#endregion
	}
}
