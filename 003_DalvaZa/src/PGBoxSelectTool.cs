/*
 * Draws a rubber-band rectangle while the mouse drags with Shift held and, on release, selects the
 * graphs inside it. OnMouseDown fixes the anchor in canvas coordinates. OnMouseMove rebuilds the
 * box, clamps it to the paper and paints it straight onto the control. OnMouseUp selects and then
 * calls Cancel, which erases the box and resets the shared fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DORROVAN;

namespace DalvaZa
{
	public class PGBoxSelectTool : BGTool
	{
		/// <summary>
		/// Set on the first valid drag move; OnMouseUp does nothing until it is set, and Cancel
		/// clears it.
		/// </summary>
		private bool m_bInitialize;
		private RectangleF _boxSelectionRect;
		private PointF _fPtBase;
		private List<BGGraph> _graphList;
		private BGPolyline _selectionBox;
		/// <summary>
		/// Whether the box currently overlaps the paper and may be used for selection.
		/// </summary>
		private bool _bAllowed;


		public PGBoxSelectTool() : base( BGToolType.TOOL_BOXSELECT )
		{
			_boxSelectionRect = RectangleF.Empty;
		}

		public override void OnMouseDown( DORROVANGraphic graphicDoc, Point pt )
		{
			DalvaZa dalvaZa = ( DalvaZa )graphicDoc.GraphicView;
			_fPtBase = dalvaZa.ControlToCanvas( pt );

			// 判断是否在允许的范围内开始拖放选择框
			if( graphicDoc.PaperRect.Contains( _fPtBase ) == false )
			{
				_bAllowed = false;
				Cancel( dalvaZa );
			}
			else
			{
				_bAllowed = true;
				_boxSelectionRect = new RectangleF( ( PointF )pt, SizeF.Empty );
			}

			base.OnMouseDown( graphicDoc, pt );
		}

		public override void OnMouseMove( DORROVANGraphic graphicDoc, Point pt )
		{
			DalvaZa dalvaZa = ( DalvaZa )graphicDoc.GraphicView;
			dalvaZa.Unselect();

			// Any modifier state other than Shift alone, including Shift with Ctrl, ends the drag.
			if( Control.ModifierKeys != Keys.Shift )
			{
				Cancel( dalvaZa );
				base.OnMouseMove( graphicDoc, pt );
				return;
			}

			PointF fPtInWindow = PointF.Empty;
			fPtInWindow = dalvaZa.ControlToCanvas( pt );
			// 需要计算的选框

			if( !m_bInitialize )
			{
				if( !graphicDoc.IsAllowModify || !_bAllowed )
				{
					Cancel( dalvaZa );
					return;
				}
				// 第1次画矩阵虚框
				float rectLeft = Math.Min( _fPtBase.X, fPtInWindow.X );
				float rectTop = Math.Min( _fPtBase.Y, fPtInWindow.Y );
				float rectWidth = Math.Abs( fPtInWindow.X - _fPtBase.X );
				float rectHeight = Math.Abs( fPtInWindow.Y - _fPtBase.Y );
				_boxSelectionRect = new RectangleF( rectLeft, rectTop, rectWidth, rectHeight );

				if( null == _selectionBox )
				{
					_selectionBox = new BGPolyline( _boxSelectionRect );
				}
				else
				{
					_selectionBox.m_rectBound = _boxSelectionRect;
				}
				_selectionBox.SetAsRectangle();

				_selectionBox.ClrLine = DORROVAN.DORROVANGraphic.s_clrVirtualBox;
				_selectionBox.HatchStyle = ( Int32 )System.Drawing.Drawing2D.HatchStyle.Vertical;

				m_bInitialize = true;
			}
			else
			{
				float rectLeft = Math.Min( _fPtBase.X, fPtInWindow.X );
				float rectTop = Math.Min( _fPtBase.Y, fPtInWindow.Y );
				float rectWidth = Math.Abs( fPtInWindow.X - _fPtBase.X );
				float rectHeight = Math.Abs( fPtInWindow.Y - _fPtBase.Y );
				_boxSelectionRect = new RectangleF( rectLeft, rectTop, rectWidth, rectHeight );
				_selectionBox.m_rectBound = _boxSelectionRect;
				_selectionBox.SetAsRectangle();
				_boxSelectionRect = _selectionBox.GetTrueBound();
				// 计算clip

				RectangleF rectClip = _boxSelectionRect;
				// Repaints only the part of the inflated box that lies in the visible canvas.
				rectClip.Inflate( 6, 6 );

				Rectangle dalvaZaclientRect = dalvaZa.ClientRectangle;

				// 转换到逻辑窗口
				RectangleF rectFDalvaZa = dalvaZa.ControlToCanvas( dalvaZaclientRect );
				rectClip.Intersect( rectFDalvaZa );
				Rectangle clipRect = dalvaZa.CanvasToControl( rectClip );
				dalvaZa.Invalidate( clipRect, false );
				dalvaZa.Refresh();
			}

			_bAllowed = true;
			RectangleF rectPaper = graphicDoc.PaperRect;
			RectangleF rectSelectionBox = _selectionBox.GetTrueBound();
			// A box partly off the paper is cut to the paper and stays usable; one wholly off it
			// is refused. Both cases show the No cursor.
			if( !rectPaper.Contains( rectSelectionBox ) )
			{
				rectSelectionBox = RectangleF.Intersect( rectSelectionBox, rectPaper );
				if( rectSelectionBox.IsEmpty )
				{
					_bAllowed = false;
					base.OnMouseMove( graphicDoc, pt );
					dalvaZa.SetCursor( Cursors.No );
					return;
				}
				else
				{
					_selectionBox.m_rectBound = rectSelectionBox;
					_selectionBox.SetAsRectangle();
					dalvaZa.SetCursor( Cursors.No );
				}
			}
			else
			{
				dalvaZa.SetCursor( Cursors.Default );
			}
			_boxSelectionRect = _selectionBox.GetTrueBound();

			Rectangle onscreenClipRect = dalvaZa.ClientRectangle;
			RectangleF rectClipCanvas = dalvaZa.ControlToCanvas( onscreenClipRect );
			rectClipCanvas.Intersect( _boxSelectionRect );

			// Draws directly through a temporary Graphics clipped to the visible part of the box,
			// disposed right after.
			Graphics g = dalvaZa.CreateGraphics();
			dalvaZa.AdjustGraphics( g );
			g.SetClip( rectClipCanvas );
			_selectionBox.Draw( g, rectClipCanvas, false );
			g.Dispose();

			base.OnMouseMove( graphicDoc, pt );
		}

		public override void OnMouseUp( DORROVANGraphic graphicDoc, Point pt )
		{
            if( !m_bInitialize )
                return;

			DalvaZa dalvaZa = ( DalvaZa )graphicDoc.GraphicView;

			// 如果选框不合法，则不选择
			if( !_bAllowed )
			{
				Cancel( dalvaZa );
				base.OnMouseUp( graphicDoc, pt );
				return;
			}

			List<BGGraph> listGra = new List<BGGraph>();
			( ( LogicGraphic )graphicDoc ).GetAllGraphListInRect( _boxSelectionRect, ref listGra );
			if( listGra.Count > 0 )
			{
				dalvaZa.Select( listGra, true );
			}
			Cancel( dalvaZa );
			base.OnMouseUp( graphicDoc, pt );
		}

		public override void Cancel( Object graphicView )
		{
			// Erases the box area and resets state only if a drag began; the rectangle is emptied
			// in every case.
			if( m_bInitialize )
			{
				DalvaZa dalvaZa = ( DalvaZa )graphicView;
				if( null != dalvaZa )
				{
					Rectangle clipRect = dalvaZa.CanvasToControl( _boxSelectionRect );
					clipRect.Inflate( 6, 6 );
					dalvaZa.Invalidate( clipRect, false );
					dalvaZa.Update();
				}
				m_bInitialize = false;
				_bAllowed = false;
				_selectionBox = null;
				_fPtBase = Point.Empty;
				if( null != dalvaZa )
				{
					dalvaZa.SetCursor( Cursors.Default );
				}
				
			}
			_boxSelectionRect = RectangleF.Empty;
			base.Cancel( graphicView );
		}
		public override void Finish()
		{
			// Passes null, which the null checks in Cancel allow for.
			Cancel( null );
			base.Finish();
		}
	}
}
