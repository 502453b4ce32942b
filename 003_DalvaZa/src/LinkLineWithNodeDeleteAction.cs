/*
 * Deletes link lines together with the function block nodes they leave unused. Do first collects
 * those nodes and their name texts and updates each node's owning function block. It then hands
 * the widened list to DeleteAction.Do, which adds child texts, handles jump sources and removes
 * everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DORROVAN;
using DalvaZa.Properties;

namespace DalvaZa
{
	public class LinkLineWithNodeDeleteAction : DeleteAction
	{
		public LinkLineWithNodeDeleteAction( DORROVANGraphic grphDoc, List<BGGraph> graphList ) : base( grphDoc, 3, graphList )
		{

		}
		protected List<BGNode> m_nodeList = new List<BGNode>();  // 存储被删除的节点

		// override functions
		public override bool Do()
		{
			DalvaZa dalvaZa = ( DalvaZa )m_graphicDoc.GraphicView;
			GetNodeAndNodeTextGraphListToDelete( dalvaZa );
			DoNodeDelete();
			return base.Do();
		}
		public override bool DoEx( BGGraph graph )
		{
			return base.DoEx( graph );
		}
		private bool DoNodeDelete()
		{
			if( m_nodeList.Count <= 0 )
				return false;
			foreach( BGNode node in m_nodeList )
			{
				if( node.GraphOwner.GetType().IsSubclassOf( typeof( PGCmpntFuncBlock ) ) )
				{
					PGCmpntFuncBlock fuB = ( node.GraphOwner as PGCmpntFuncBlock );
					Boolean bFlg = false;
					// The block's name picks the repositioning method; the flag pair is (true,
					// false) for an input node and (false, true) for an output node.
					fuB.ManageNodeNotSelected( node.GraphName, node.NodeType, ref bFlg, true );
					RectangleF rectToRefresh = RectangleF.Empty;
					if( node.NodeType == NodeType.INPUT )
					{
						if( fuB.GraphName == ResourceStringDefinition.multiple_memory )
						{
							fuB.ChangeSameNodesPosition( true, false, ref rectToRefresh );
						}
						else
						{
							fuB.ChangeNodesPosition( true, false, ref rectToRefresh );
						}
					}
					else
					{
						if( fuB.GraphName == ResourceStringDefinition.multiple_memory )
						{
							fuB.ChangeSameNodesPosition( false, true, ref rectToRefresh );
						}
						else
						{
							fuB.ChangeNodesPosition( false, true, ref rectToRefresh );
						}
					}
				}
			}
			return true;
		}
		public override bool Undo()
		{
			return base.Undo();
		}
		public override bool Redo()
		{
			return base.Redo();
		}
		public void GetNodeAndNodeTextGraphListToDelete( DalvaZa graphicView )
		{
			List<BGGraph> textToBeDelList = new List<BGGraph>();
			foreach( BGGraph graph in m_graphList )
			{
				if( graph is BGLinkLine )
				{
					foreach( BGNode node in ( graph as BGLinkLine ).LinkedNodesArray )
					{
						// Takes an unused input node, or an unused output node with exactly one
						// remaining link.
						if( ( !node.IsInUse && node.NodeType == NodeType.INPUT )
							|| ( !node.IsInUse && node.NodeType == NodeType.OUTPUT && node.NodeLinksInfo.Count == 1 ) )
						{
							this.m_nodeList.Add( node );
							// IsSubclassOf excludes PGCmpntFuncBlock itself, so only derived block
							// types are handled.
							if( node.GraphOwner.GetType().IsSubclassOf( typeof( PGCmpntFuncBlock ) ) )
							{
								foreach( BGText txt in ( node.GraphOwner as PGCmpntFuncBlock ).TextList )
								{
									// Only the first text whose content equals the node name is
									// taken.
									if( txt.TextContent == node.GraphName )
									{
										textToBeDelList.Add( txt );
										break;
									}
								}
							}
						}
					}
				}
			}
			if( textToBeDelList.Count > 0 )
			{
				m_graphList.AddRange( textToBeDelList );
			}
		}
	}
}
