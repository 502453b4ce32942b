using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using DORROVAN;

namespace DalvaZa
{
    /// <summary>
    /// A jump source: an output whose value the jump destinations of the logic unit take over.
    /// </summary>
    [Serializable]
    public class PGCmpntOutputJumpFrom : PGCmpntOutput
    {
        public PGCmpntOutputJumpFrom()
            : base()
        {
        }

        /// <summary>
        /// The component that drives the jump, null while its pin is not linked.
        /// </summary>
        public BGGraph GetGraphLinked()
        {
            foreach (BGNode node in m_nodeList)
            {
                foreach (LinkInfo link in node.NodeLinksInfo)
                {
                    if (link.m_NodeConnected != null)
                        return link.m_NodeConnected.GraphOwner as BGGraph;
                }
            }
            return null;
        }

        public long GetNodeValueForIO()
        {
            return m_nodeList.Count > 0 ? m_nodeList[0].NodeValue : -1;
        }

        /// <summary>
        /// Address and value of the jump; -1 leaves one as it is.
        /// </summary>
        public void AssignNodeValueInfo(int nNodeAddr, int nNodeVal)
        {
            foreach (BGNode node in m_nodeList)
            {
                if (nNodeAddr != -1)
                    node.AddrInDataStack = nNodeAddr;
                if (nNodeVal != -1)
                    node.NodeValue = nNodeVal;
            }
        }

        /// <summary>
        /// A jump is known by one name: it is its custom name too.
        /// </summary>
        public override void ChangeGraphName(string strName)
        {
            m_customName = strName;
            base.ChangeGraphName(strName);
        }

        public PGCmpntOutputJumpFrom(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
