/*
 * Removes one graph as an undoable action. When the graph is an output jump source, DoRelaRemove
 * first deletes its destinations, through DeleteAction.DoEx on the same page or a SetProperties
 * event for other pages. DoCommonRemove then records the graph's layer index, removes it and
 * updates error states and views.
 */
using System.Collections.Generic;
using DORROVAN;

namespace DalvaZa
{
	public class RemoveAction : BaseAction
	{
		public RemoveAction( DORROVANGraphic grphDoc, BGGraph graph ) : base( grphDoc, 1 )
		{
			m_graph = graph;
			m_nIndex = -1;
		}
		#region 成员变量和属性
		protected BGGraph m_graph;   // 被删除图元
		/// <summary>
		/// Stays -1 until DoCommonRemove reads it.
		/// </summary>
		protected int m_nIndex; // 被删除图元在数组的索引
		/// <summary>
		/// Set only when the graph is an output jump source.
		/// </summary>
		protected int m_nActionCountAutoPacked;
		#endregion
		// override functions
		public override bool Do()
		{
			LogicGraphic lgcGraphicDoc = ( LogicGraphic )m_graphicDoc;
			DoRelaRemove( lgcGraphicDoc );//删除本图的跳转出线

			DoCommonRemove( lgcGraphicDoc );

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

		private void DoRelaRemove( LogicGraphic lgcGraphicDoc )
		{
			if( m_graph is PGCmpntOutputJumpFrom )
			{
				// Starts at 1 and adds one per destination, so a source with three destinations
				// gives 4.
				int nActionCountAutoPacked = 1;
				Dictionary<JumpGraphBaseInfo, List<JumpGraphBaseInfo>> jmpOfThisGraphic = LogicGraphic.s_lgcUnitJmpSrcToDstListDictArray[lgcGraphicDoc.LogicUnitID];
				PGCmpntOutputJumpFrom curOutputJmpGraph = m_graph as PGCmpntOutputJumpFrom;
				JumpGraphBaseInfo jmpGraphBaseInfo = new JumpGraphBaseInfo( m_graph.GraphID, curOutputJmpGraph.GraphicBelonged.GraphicID );
				List<JumpGraphBaseInfo> jumpList = null;
				if( jmpOfThisGraphic.TryGetValue( jmpGraphBaseInfo, out jumpList ) )
				{
					if( jumpList != null )
					{
						nActionCountAutoPacked += jumpList.Count;
						DalvaZa gV = (DalvaZa)this.m_graphicDoc.GraphicView;
						// Walks destinations in order, so only the first, at i == 0, carries the
						// packed count and the rest carry zero; DeleteAction walks the other way.
						for( int i = 0; i < jumpList.Count; ++i )
						{
							if( this.m_graphicDoc.GraphicID == jumpList[i]._lGraphicId )
							{
								// An ID that no longer resolves yields null, which DoEx rejects
								// without deleting.
								BGGraph graph = this.m_graphicDoc.GetGraphQuick( jumpList[i]._jmpGraphId );
								DeleteAction delAct = new DeleteAction( this.m_graphicDoc, null );
								if( i == 0 )
								{
									delAct.ActionCountAutoPacked = nActionCountAutoPacked;
								}
								else
								{
									delAct.ActionCountAutoPacked = 0;
								}
								delAct.DoEx( graph );
							}
							else
							{
								string valueToSet = "";
								if( i == 0 )
								{
									// Same '#'-separated form as in DeleteAction: unit, graphic,
									// destination graph, count.
									valueToSet = this.m_graphicDoc.LogicUnitID.ToString() + "#" + jumpList[i]._lGraphicId.ToString() + "#" + jumpList[i]._jmpGraphId.ToString() + "#" + nActionCountAutoPacked.ToString();
								}
								else
								{
									valueToSet = this.m_graphicDoc.LogicUnitID.ToString() + "#" + jumpList[i]._lGraphicId.ToString() + "#" + jumpList[i]._jmpGraphId.ToString() + "#0";
								}
								SetPropertiesEventArgs spea = new SetPropertiesEventArgs( "DeleteDstJumpCrossPage", valueToSet, "" );
								gV.EventHandlers( EventType.SetProperties, spea );
							}

						}
					}
				}
				this.m_nActionCountAutoPacked = nActionCountAutoPacked;
			}
		}

		private void DoCommonRemove( LogicGraphic lgcGraphicDoc )
		{
			BGLayer layer = (BGLayer)m_graph.GraphOwner;
			m_nIndex = layer.GetIndexInList( m_graph );//得到被删除图元的位置

			// The list-based document methods need a one-element list holding the graph.
			List<BGGraph> toBeDelGraphList = new List<BGGraph>();
			toBeDelGraphList.Add( m_graph );
			lgcGraphicDoc.MakeGraphListToDisable( toBeDelGraphList );//让相关的图元先disable?.
			List<PGCmpntBase> jmpCpntBaseListAffected = lgcGraphicDoc.GetJmpGraphListAffectedAtErrorState( toBeDelGraphList );//得到受此删除影响的PGCmpntBase类?.

			// The steps below run only if Remove succeeds; otherwise m_bSuccess stays unchanged.
			if( m_graphicDoc.Remove( m_graph, false ) )
			{
				lgcGraphicDoc.MakeFbNodeToDisable( toBeDelGraphList );//如果要删除的图元是连线，则使连线的相关节点disable?.
				lgcGraphicDoc.MakeGraphListToError( toBeDelGraphList );//使需要删除的图元状态变为error状态?.

				if( jmpCpntBaseListAffected != null )
				{
					lgcGraphicDoc.JmpGraphReactAtErrorStateWhenDel( jmpCpntBaseListAffected );
				}

				m_bSuccess = true;//删除成功?.
				lgcGraphicDoc.ChangeLeafNodeApperranceOfIOGraph( true, false, m_graph );//如果删除的是空节点连线.则改变相应的输入输出元件的外观.
				// Only an exact BGLinkLine uses UPDATE_GRAPH; every other type, including
				// BGLinkLine subclasses, repaints by rectangle.
				if( m_graph.GetType() == typeof( BGLinkLine ) )
				{
					lgcGraphicDoc.UpdateAllViews( null, ViewUpdateType.UPDATE_GRAPH, m_graph );
				}
				else
				{
					lgcGraphicDoc.UpdateAllViews( null, ViewUpdateType.UPDATE_RECT, m_graph );
				}
			}
		}
	}
}
