/*
 * Handles mouse releases for the select tool on the graph that was set earlier through
 * SetGraphTargeted. A left release chooses its behaviour from the static flags s_bSimulationMode
 * and s_bForcedSimMode and from the Ctrl key, and it always makes the target the active graph. A
 * right release updates selection and highlighting, picks a context-menu type from the target's
 * mode and exact type, and shows that menu after the base handling.
 */
using System;
using DORROVAN;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
	/// <summary>
	/// PGSelectTool will handle the select command.
	/// </summary>
	public class PGSelectTool : BGTool
	{
		/// <summary>
		/// Ctor
		/// </summary>
		public PGSelectTool()
			:base(BGToolType.TOOL_SELECT)
		{
			BGTool.DefaultTool();
		}
		/// <summary>
		/// Graph set by SetGraphTargeted before a release; both release handlers act on it and may
		/// see null.
		/// </summary>
		private BGGraph m_graphTargeted;

		public void SetGraphTargeted(BGGraph graph)
		{
			m_graphTargeted = graph;
		}

		/// <summary>
		/// MouseUp message handler.
		/// </summary>
		/// <param name="graphicDoc">The current DORROVANGraphic document.</param>
		/// <param name="pt">MouseEvent Point.</param>
		public override void OnMouseUp(DORROVANGraphic graphicDoc, Point pt)
		{
			DalvaZa graphicView = (DalvaZa)graphicDoc.GraphicView;
			// Uses an equality test, so Ctrl together with Shift or Alt does not count as a
			// Ctrl-click.
			bool isCtrlKeyClick = Control.ModifierKeys == Keys.Control;
			if (!BGGraph.s_bSimulationMode)
			{
				if (BGGraph.s_bForcedSimMode)
				{
					// In forced simulation mode, only input element graphs become active and open
					// menu type 4; no selection change is made.
					if(graphicView.IsInputElementGraph(m_graphTargeted))
					{
						graphicView.m_activeGraph = m_graphTargeted;
						graphicView.ShowContextMenuStrip(4, pt);
					}
				}
				else
				{
					if (isCtrlKeyClick)
					{
						graphicView.ExchangeHighlightAndSelect();
						graphicView.Select(m_graphTargeted, true, true);
					}
					else
					{
						// Select is skipped for a graph that is already selected, while link-line
						// highlighting is refreshed either way.
						if (!graphicView.IsGraphSelected(m_graphTargeted))
						{
							graphicView.Select(m_graphTargeted, true, false);
						}
						graphicView.HighlightLinkLinesOfGraph(m_graphTargeted);
					}
				}
			}
			else
			{
				graphicView.SelectInSimulation(m_graphTargeted, true, true);
			}
			// This runs in every mode, so the target ends up as the active graph even when it is
			// null.
			if (graphicView.m_activeGraph != m_graphTargeted)
			{
				graphicView.m_activeGraph = m_graphTargeted;
			}
			base.OnMouseUp(graphicDoc, pt);
		}

		/// <summary>
		/// Right MouseUp message handler.
		/// </summary>
		/// <param name="graphicDoc">The current DORROVANGraphic document.</param>
		/// <param name="pt">MouseEvent Point.</param>
		public override void OnRMouseUp(DORROVANGraphic graphicDoc, Point pt)
		{
			int contextType = 0;
			DalvaZa graphicView = (DalvaZa)graphicDoc.GraphicView;
			// A null target always gives menu type 0, which also keeps the simulation branch below
			// from calling GetType on null.
			if (m_graphTargeted == null)
			{
				contextType = 0;
			}
			else if (!BGGraph.s_bSimulationMode)
			{
				if (!graphicView.IsGraphSelected(m_graphTargeted))
				{
					graphicView.Select(m_graphTargeted, true, false);
				}
				else if (graphicView.m_activeGraph != m_graphTargeted)
				{
					graphicView.m_activeGraph = m_graphTargeted;
				}
				Type tp = m_graphTargeted.GetType();
				// Exact type tests: BGNode gives 0, BGLinkLine gives 2, and any other type gives
				// 1.
				if (tp != typeof(BGNode))
				{
					if (tp == typeof(BGLinkLine))
					{
						contextType = 2;
						graphicView.RestoreHighlightedLinkLinesExcept((BGLinkLine)m_graphTargeted);
					}
					else
					{
						contextType = 1;
						graphicView.HighlightLinkLinesOfGraph(m_graphTargeted);
					}
				}
				else
				{
					contextType = 0;
				}
			}
			else
			{
				graphicView.m_activeGraphInSimMd = m_graphTargeted;
				// IsSubclassOf is false for PGCmpntFuncBlock itself, so only derived blocks give
				// type 3, and every other target keeps 0.
				if(m_graphTargeted.GetType().IsSubclassOf(typeof(PGCmpntFuncBlock)))
				{					
					contextType = 3;
				}
			}
			base.OnRMouseUp(graphicDoc, pt);
			graphicView.ShowContextMenuStrip(contextType, pt);
		}

		/// <summary>
		/// MouseMove message handler.
		/// </summary>
		/// <param name="graphicDoc">The current DORROVANGraphic document.</param>
		/// <param name="pt">MouseEvent Point.</param>
		public override void OnMouseMove(DORROVANGraphic graphicDoc, Point pt)
		{
            base.OnMouseMove(graphicDoc, pt);
		}

		/// <summary>
		/// Cancel tool.
		/// </summary>
		/// <param name="view">The current view.</param>
		public override void Cancel(object view)
		{
			base.Cancel(view);
		}

		/// <summary>
		/// Finish tool.
		/// </summary>
		public override void Finish()
		{
			// Calls Cancel with a null view before the base finish, so the base Cancel also
			// receives null.
			this.Cancel(null);
			base.Finish();
		}
	}
}
