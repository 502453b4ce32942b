/*
 * Moves the current selection by a fixed offset as one action. Do gathers the selected non-line
 * graphs, their plain BGText children and the lines joining two selected graphs into one list.
 * Lines that lead to unselected graphs go into a rebuild list. It then offsets the first list,
 * reroutes the second and repaints the union of all old and new bounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DORROVAN;


namespace DalvaZa
{
	public class OffsetAction : BaseAction
	{
		public OffsetAction( DORROVANGraphic grphDoc, PointF ptOffset ) : base( grphDoc, 4 )
		{
			m_fPtOffset = ptOffset;
		}
		#region 成员变量和属性
		private List<BGGraph> m_graphListToOffset = new List<BGGraph>();
		private List<BGLinkLine> m_graphListToRebuildPath = new List<BGLinkLine>();
		private PointF m_fPtOffset = PointF.Empty;  // 偏移量offsetX, offsetY
		#endregion
		// override functions
		public override bool Do()
		{
			DalvaZa dalvaZa = ( DalvaZa )this.m_graphicDoc.GraphicView;
			GetGraphListToOffset( this.m_graphicDoc );
			RectangleF rectToRefresh = RectangleF.Empty;
			OffsetGraphList( ref rectToRefresh );
			RebuildLinePath( ref rectToRefresh );

			// Canvas coordinates are converted to control pixels before invalidating.
			Rectangle clipRect = dalvaZa.CanvasToControl( rectToRefresh );
			// Inflate adds 6 on each side, so a 100 by 40 rectangle becomes 112 by 52.
			clipRect.Inflate( 6, 6 );
			dalvaZa.Invalidate( clipRect );
			dalvaZa.Refresh();
			( ( LogicGraphic )( this.m_graphicDoc ) ).UpdateAllViews( null, ViewUpdateType.UPDATE_RECT, clipRect );

			return base.Do();
		}
		public override bool Undo()
		{
			return base.Undo();
		}
		public override bool Redo()
		{
			return base.Redo();
		}
		public void GetGraphListToOffset( DORROVANGraphic graphicDoc )
		{
			DalvaZa dalvaZa = ( DalvaZa )graphicDoc.GraphicView;
			foreach( BGGraph graph in dalvaZa.m_selectedGraphDict.Values )
			{
				// Null entries in the selection dictionary are skipped.
				if( null != graph )
				{
					// Selected link lines are not moved directly. A line moves only when both
					// graphs it links are selected, and is otherwise queued for rerouting.
					if( !( graph is BGLinkLine ) )
					{
						if( !m_graphListToOffset.Contains( graph ) )
							m_graphListToOffset.Add( graph );
						if( graph.m_relaChildGraphIdList != null && graph.m_relaChildGraphIdList.Count > 0 )
						{
							for( int i = 0; i < graph.m_relaChildGraphIdList.Count; ++i )
							{
								BGGraph graphNext = graphicDoc.GetGraphQuick( graph.m_relaChildGraphIdList[i] );
								if( null != graphNext && graphNext.GetType() == typeof( BGText ) && !m_graphListToOffset.Contains( graphNext ) )
								{
									m_graphListToOffset.Add( graphNext );
								}
							}
						}

						if( graph.GetType().IsSubclassOf( typeof( PGCmpntBase ) ) )
						{
							foreach( BGNode node in ( ( PGCmpntBase )( graph ) ).NodeList )
							{
								foreach( LinkInfo linkinfo in node.NodeLinksInfo )
								{
									BGGraph graphLinked = ( BGGraph )linkinfo.m_NodeConnected.GraphOwner;
									if( dalvaZa.IsGraphSelected( graphLinked ) )
									{
										if( !m_graphListToOffset.Contains( linkinfo.m_LineConnected ) )
										{
											m_graphListToOffset.Add( linkinfo.m_LineConnected );
										}
									}
									else
									{
										m_graphListToRebuildPath.Add( linkinfo.m_LineConnected );
									}
								}
							}
						}
					}
				}
			}
		}
		public void OffsetGraphList( ref RectangleF rectToRefresh )
		{
			foreach( BGGraph graph in m_graphListToOffset )
			{
				RectangleF oldBound = graph.GetTrueBound();
				graph.Offset( m_fPtOffset );
				// The first bound starts the union directly, because RectangleF.Union with the
				// empty rectangle would stretch the result to the origin.
				if( rectToRefresh.IsEmpty )
				{
					rectToRefresh = RectangleF.Union( oldBound, graph.GetTrueBound() );
				}
				else
				{
					rectToRefresh = RectangleF.Union( rectToRefresh, RectangleF.Union( oldBound, graph.GetTrueBound() ) );
				}
			}
		}
		public void RebuildLinePath( ref RectangleF rectToRefresh )
		{
			LogicGraphic lgcDoc = ( LogicGraphic )m_graphicDoc;
			foreach( BGLinkLine lineGraph in m_graphListToRebuildPath )
			{
				BGNode node1 = lineGraph.LinkedNodesArray[0];
				BGNode node2 = lineGraph.LinkedNodesArray[1];
				RectangleF oldLineBound = lineGraph.GetTrueBound();
				// A line missing either node keeps its path, yet its bound still joins the repaint
				// area.
				if( null != node1 && null != node2 )
				{
					lgcDoc.RebuildOneLinePath( lineGraph, node1, node2 );
				}
				if( rectToRefresh.IsEmpty )
				{
					rectToRefresh = RectangleF.Union( oldLineBound, lineGraph.GetTrueBound() );
				}
				else
				{
					rectToRefresh = RectangleF.Union( rectToRefresh, RectangleF.Union( oldLineBound, lineGraph.GetTrueBound() ) );
				}
			}
		}
	}
}
