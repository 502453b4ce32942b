/*
 * Deletes a list of graphs from a logic graphic as one action. Do widens the list with each
 * graph's plain BGText children. It then deletes the destinations of any output jump source in the
 * list, by a nested DeleteAction.DoEx on the same page or a SetProperties event for other pages,
 * and removes the list through DoDelete. DoEx removes a single input jump target and its texts
 * without the jump step. The auto-packed count goes on this action and on the first nested
 * deletion; every other nested deletion gets zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DORROVAN;

namespace DalvaZa
{
	public class DeleteAction : BaseAction
	{
		/// <summary>
		/// Pairs a graph with its layer index so that DoDelete can sort both together.
		/// </summary>
		protected struct _DeleteActionHelp
		{
			public Int32 _nIndex;
			public BGGraph _graph;
		};
		/// <summary>
		/// With a null graphList, m_graphList stays the empty list from its initializer, which
		/// nested deletions rely on before DoEx fills it.
		/// </summary>
		public DeleteAction( DORROVANGraphic grphDoc, List<BGGraph> graphList  ) : base( grphDoc, 2 )
		{
			if( null != graphList )
			{
				m_graphList = graphList;
			}
		}
        public DeleteAction( DORROVANGraphic grphDoc, Int32 nActionType, List<BGGraph> graphList ) : base( grphDoc, nActionType )
        {
            if( null != graphList )
            {
                m_graphList = graphList;
            }
        }
		#region 成员变量和属性
		protected List<BGGraph> m_graphList = new List<BGGraph>();  // 存储被删除的图元
		/// <summary>
		/// Filled by DoDelete in ascending order, parallel to the reordered m_graphList.
		/// </summary>
		protected Int32[] m_indexArray;   // 存储m_graphList中每个图元对应的在数组中的索引
		protected Int32 m_nActionCountAutoPacked;
		public Int32 ActionCountAutoPacked
		{
			get
			{
				return m_nActionCountAutoPacked;
			}
			set
			{
				m_nActionCountAutoPacked = value;
			}
		}
		#endregion
		// override functions
		public override bool Do()
		{
			DalvaZa dalvaZa = ( DalvaZa )m_graphicDoc.GraphicView;
			// Texts are added first so that they are removed too. Jump destinations are handled
			// before DoDelete, while every jump source is still in the document.
			GetGraphListToDelete( dalvaZa );
			DoRelaDelete( ( LogicGraphic )this.m_graphicDoc );
			DoDelete();
			return base.Do();
		}
		public virtual bool DoEx( BGGraph graph )
		{
			// A null graph also fails this test, so an unresolved destination ID returns false
			// with nothing deleted.
			if( !( graph is PGCmpntInputJumpTo ) )
			{
				return false;
			}
			DalvaZa dalvaZa = ( DalvaZa )m_graphicDoc.GraphicView;
			this.m_graphList.Add( graph );
			// Here the is test also takes BGText subclasses, and duplicates are not checked.
			for( Int32 i = 0; i < graph.m_relaChildGraphIdList.Count; ++i )
			{
				BGGraph childGraph = this.m_graphicDoc.GetGraphQuick( graph.m_relaChildGraphIdList[i] );
				if( null != childGraph )
				{
					if( childGraph is BGText )
					{
						this.m_graphList.Add( childGraph );
					}
				}
			}
			DoDelete();
			return base.Do();
		}
		protected bool DoDelete()
		{
			Int32 nCount = m_graphList.Count;
			if( nCount <= 0 )
				return false;
			m_indexArray = new Int32[nCount];
			_DeleteActionHelp[] indexGraphArray = new _DeleteActionHelp[nCount];
			nCount = 0;
			PGLayer graphLayer = null;
			foreach( BGGraph graph in m_graphList )
			{
				graphLayer = ( PGLayer )graph.GraphOwner;
				_DeleteActionHelp tAHelp;
				tAHelp._nIndex = graphLayer.GetIndexInList( graph ); // 获取此图元的索引		
				tAHelp._graph = graph;
				indexGraphArray[nCount++] = tAHelp;
			}
			// Sorts ascending by layer index: graphs at indexes 7, 2 and 5 are reordered as 2, 5,
			// 7, and that sequence also becomes m_indexArray.
			Array.Sort( indexGraphArray, ( _DeleteActionHelp a, _DeleteActionHelp b ) => { return a._nIndex > b._nIndex ? 1 : a._nIndex < b._nIndex ? -1 : 0; } );
			m_graphList.Clear();
			for( Int32 i = 0; i < nCount; ++i )
			{
				m_indexArray[i] = indexGraphArray[i]._nIndex;
				m_graphList.Add( indexGraphArray[i]._graph );
			}
			Array.Clear( indexGraphArray, 0, nCount );
			if( m_graphList.Count == 0 )
			{
				return false;
			}
			LogicGraphic lgcGraphicDoc = ( LogicGraphic )this.m_graphicDoc;
			lgcGraphicDoc.MakeGraphListToDisable( m_graphList );
			// Affected jump components are gathered before Remove and handled only if it succeeds;
			// on failure m_bSuccess is left unchanged.
			List<PGCmpntBase> jmpCpntBaseListAffected = lgcGraphicDoc.GetJmpGraphListAffectedAtErrorState( m_graphList );
			if( m_graphicDoc.Remove( m_graphList ) )
			{
				lgcGraphicDoc.MakeFbNodeToDisable( m_graphList );
				lgcGraphicDoc.MakeGraphListToError( m_graphList );

				if( jmpCpntBaseListAffected != null )
				{
					lgcGraphicDoc.JmpGraphReactAtErrorStateWhenDel( jmpCpntBaseListAffected );
				}

				m_bSuccess = true;
				lgcGraphicDoc.BatchChangeLeafNodeApperranceOfIOGraph( false, m_graphList, true );
				lgcGraphicDoc.UpdateAllViews( null, ViewUpdateType.UPDATE_GRAPHLIST, m_graphList );
				return true;
			}
			return false;
		}

		public override bool Undo()
		{
			return base.Undo();
		}
		public override bool Redo()
		{
			return base.Redo();
		}
		public void GetGraphListToDelete( DalvaZa graphicView )
		{
			// Texts found are appended only after the loop, since adding to m_graphList inside its
			// foreach would throw. Those texts are therefore not scanned for children of their
			// own.
			List<BGGraph> textToBeDelList = new List<BGGraph>();
			foreach( BGGraph graph in m_graphList )
			{
				if( graph.m_relaChildGraphIdList != null && graph.m_relaChildGraphIdList.Count > 0 )
				{
					for( int i = 0; i < graph.m_relaChildGraphIdList.Count; ++i )
					{
						BGGraph graphNext = this.m_graphicDoc.GetGraphQuick( graph.m_relaChildGraphIdList[i] );
						// A child ID that no longer resolves to a graph is skipped, as in DoEx. Only
						// exact BGText children are taken.
						if( null != graphNext && graphNext.GetType() == typeof( BGText ) && !m_graphList.Contains( graphNext ) && !textToBeDelList.Contains( graphNext ) )
						{
							textToBeDelList.Add( graphNext );
						}
					}
				}
			}
			if( textToBeDelList.Count > 0 )
			{
				m_graphList.AddRange( textToBeDelList );
			}
		}
		protected void DoRelaDelete( LogicGraphic lgcGraphicDoc )
		{
			DalvaZa dalvaZa = ( DalvaZa )this.m_graphicDoc.GraphicView;
			int nActionCountAutoPacked = CalAutoPackedActionCount( lgcGraphicDoc );
			List<JumpGraphBaseInfo> jumpList = null;
			foreach( BGGraph graph in m_graphList )
			{
				if( graph is PGCmpntOutputJumpFrom )
				{
					Dictionary<JumpGraphBaseInfo, List<JumpGraphBaseInfo>> jmpOfThisGraphic = LogicGraphic.s_lgcUnitJmpSrcToDstListDictArray[lgcGraphicDoc.LogicUnitID];
					PGCmpntOutputJumpFrom curOutputJmpGraph = graph as PGCmpntOutputJumpFrom;
					JumpGraphBaseInfo jmpGraphBaseInfo = new JumpGraphBaseInfo( graph.GraphID, curOutputJmpGraph.GraphicBelonged.GraphicID );
					if( jmpOfThisGraphic.TryGetValue( jmpGraphBaseInfo, out jumpList ) )
					{
						if( jumpList != null )
						{
							// Walks destinations from last to first, so the first one handled, at
							// Count - 1, carries the packed count and all others carry zero.
							for( int i = jumpList.Count - 1; i >= 0; --i )
							{
								if( this.m_graphicDoc.GraphicID == jumpList[i]._lGraphicId )
								{//删除的对应入线元件和删除输出线元件元件在同一页面时
									BGGraph jumpInputCpnt = this.m_graphicDoc.GetGraphQuick( jumpList[i]._jmpGraphId );
									DeleteAction delAct = new DeleteAction( this.m_graphicDoc, null );
									if( i == jumpList.Count - 1 )
									{
										delAct.ActionCountAutoPacked = nActionCountAutoPacked;
									}
									else
									{
										delAct.ActionCountAutoPacked = 0;
									}
									delAct.DoEx( jumpInputCpnt );
								}
								else
								{//删除的对应入线元件和删除输出线元件元件不在同一页面时
									string valueToSet = "";
									if( i == jumpList.Count - 1 )
									{
										// Joins unit, graphic, destination graph and count with
										// '#': unit 5, graphic 2, graph 17 and count 4 give
										// "5#2#17#4".
										valueToSet = this.m_graphicDoc.LogicUnitID.ToString() + "#" + jumpList[i]._lGraphicId.ToString() + "#" + jumpList[i]._jmpGraphId.ToString() + "#" + nActionCountAutoPacked.ToString();
									}
									else
									{
										valueToSet = this.m_graphicDoc.LogicUnitID.ToString() + "#" + jumpList[i]._lGraphicId.ToString() + "#" + jumpList[i]._jmpGraphId.ToString() + "#0";
									}
									SetPropertiesEventArgs spea = new SetPropertiesEventArgs( "DeleteDstJumpCrossPage", valueToSet, "" );
									dalvaZa.EventHandlers( EventType.SetProperties, spea );
								}
							}
						}
					}
				}
			}
			this.ActionCountAutoPacked = nActionCountAutoPacked;
		}
		/// <summary>
		/// Returns one plus the destination count of every output jump source in m_graphList;
		/// sources with 2 and 3 destinations give 6.
		/// </summary>
		private int CalAutoPackedActionCount( LogicGraphic lgcGraphicDoc )
		{
			List<JumpGraphBaseInfo> jumpList = null;
			DalvaZa dalvaZa = ( DalvaZa )this.m_graphicDoc.GraphicView;
			Int32 nActionCountAutoPacked = 1;
			foreach( BGGraph graph in m_graphList )
			{
				if( graph is PGCmpntOutputJumpFrom )
				{
					Dictionary<JumpGraphBaseInfo, List<JumpGraphBaseInfo>> jmpOfThisGraphic = LogicGraphic.s_lgcUnitJmpSrcToDstListDictArray[lgcGraphicDoc.LogicUnitID];
					PGCmpntOutputJumpFrom curOutputJmpGraph = graph as PGCmpntOutputJumpFrom;
					JumpGraphBaseInfo jmpGraphBaseInfo = new JumpGraphBaseInfo( graph.GraphID, curOutputJmpGraph.GraphicBelonged.GraphicID );
					if( jmpOfThisGraphic.TryGetValue( jmpGraphBaseInfo, out jumpList ) )
					{
						if( jumpList != null )
						{
							nActionCountAutoPacked += jumpList.Count;
						}
					}
				}
			}
			return nActionCountAutoPacked;
		}
	}
}
