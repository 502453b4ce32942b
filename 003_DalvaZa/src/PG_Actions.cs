/*
 * Adds a new graph to the graphic document as an action: it takes a layer and dynamic ID from the
 * document, runs type-specific setup, then places the graph on that layer. Success is recorded in
 * m_bSuccess before control passes to the base action's Do.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DORROVAN;

namespace DalvaZa
{
    public class PGActions
    {
        public PGActions() { }
    }

    public class NewAction : BaseAction
    {
        protected BGGraph m_graph;
        protected int m_nIndex = -1;

        public NewAction(DORROVANGraphic grphDoc, BGGraph graph) : base(grphDoc, 0)
        {
            m_graph = graph;
        }

        public override bool Do()
        {
            BGLayer layer = m_graphicDoc.GetGraphAddLayer(m_graph); //先给新图元添加层
            m_graph.GraphID = m_graphicDoc.GetDynGraphId();
            m_graph.GraphOwner = layer;

            bool bOK = false;
            Type t = m_graph.GetType();
            // The exact type is compared, so subclasses of BGLinkLine fall to the next test. Any
            // type matching neither branch leaves bOK false and is never added.
            if (t == typeof(BGLinkLine))
            {
                bOK = ((BGLinkLine)m_graph).AddNodesLinkInfo();
            }
            else if (t.IsSubclassOf(typeof(PGCmpntBase)))
            {
                PGCmpntBase cmpnt = (PGCmpntBase)m_graph;
                bOK = cmpnt.CreateDefaultComponent(cmpnt.GraphName);
            }

            LogicGraphic graphic = (LogicGraphic)m_graphicDoc;

            //将图元添加到当前层
            if (bOK && graphic.AddGraphToThisLayer(m_graph, layer, false))
            {
                m_bSuccess = true;
                graphic.ChangeLeafNodeApperranceOfIOGraph(true, true, m_graph);
            }
            // The base Do runs even on failure.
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
    }
}
