using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using DORROVAN;

namespace DalvaZa
{
    /// <summary>
    /// A jump destination: an input that takes its value from a jump source (PGCmpntOutputJumpFrom)
    /// on the same or another page of the logic unit. When the program's signal runs back through
    /// jumps into itself, the destination that closes the loop keeps the loop paths.
    /// </summary>
    [Serializable]
    public class PGCmpntInputJumpTo : PGCmpntInput
    {
        protected long m_lSrcJmpGraphicID = -1;
        protected long m_lSrcJumpGraphId = -1;
        protected bool m_bHaveLoopFlag = false;
        protected List<string> m_loopPathList = new List<string>();
        protected List<string> m_fbInLoopList = new List<string>();

        public PGCmpntInputJumpTo()
            : base()
        {
        }

        /// <summary>
        /// Page of the jump source.
        /// </summary>
        public long SrcJmpGraphicID
        {
            get { return m_lSrcJmpGraphicID; }
            set { m_lSrcJmpGraphicID = value; }
        }

        /// <summary>
        /// Id of the jump source on its page.
        /// </summary>
        public long SrcJumpGraphId
        {
            get { return m_lSrcJumpGraphId; }
            set { m_lSrcJumpGraphId = value; }
        }

        public bool HaveLoopFlag
        {
            get { return m_bHaveLoopFlag; }
        }

        /// <summary>
        /// Loop paths through this destination; FbInLoopList holds the blocks of each, at the same
        /// index.
        /// </summary>
        public List<string> LoopPathList
        {
            get { return m_loopPathList; }
        }

        public List<string> FbInLoopList
        {
            get { return m_fbInLoopList; }
        }

        public void SetLoopFlag(bool bHaveLoop)
        {
            m_bHaveLoopFlag = bHaveLoop;
            if (!bHaveLoop)
            {
                m_loopPathList.Clear();
                m_fbInLoopList.Clear();
            }
        }

        public bool IsLoopPathsContainsVertex(string sVertexInfo)
        {
            foreach (string path in m_loopPathList)
            {
                if (path.Contains(sVertexInfo))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the paths not held yet; returns how many were added.
        /// </summary>
        public int AppendLoopPathsDirectly(List<string> lst_loopPath, List<string> lst_fbPathsInLoop)
        {
            int nAdded = 0;
            for (int i = 0; i < lst_loopPath.Count; i++)
            {
                if (m_loopPathList.Contains(lst_loopPath[i]))
                    continue;
                m_loopPathList.Add(lst_loopPath[i]);
                m_fbInLoopList.Add(lst_fbPathsInLoop != null && i < lst_fbPathsInLoop.Count ? lst_fbPathsInLoop[i] : "");
                nAdded++;
            }
            return nAdded;
        }

        /// <summary>
        /// Takes those of the paths that run through this destination's jump; returns how many
        /// were added.
        /// </summary>
        public int AppendToLoopPath(List<string> lst_loopPath, List<string> lst_fbPathsInLoop)
        {
            string sVertex = m_lSrcJmpGraphicID.ToString() + "," + m_lSrcJumpGraphId.ToString();
            List<string> paths = new List<string>();
            List<string> fbPaths = new List<string>();
            for (int i = 0; i < lst_loopPath.Count; i++)
            {
                if (lst_loopPath[i].Contains(sVertex))
                {
                    paths.Add(lst_loopPath[i]);
                    fbPaths.Add(lst_fbPathsInLoop != null && i < lst_fbPathsInLoop.Count ? lst_fbPathsInLoop[i] : "");
                }
            }
            return AppendLoopPathsDirectly(paths, fbPaths);
        }

        /// <summary>
        /// Drops one path; the loop flag goes with the last one.
        /// </summary>
        public bool RemoveLoopPath(string loopPath)
        {
            int idx = m_loopPathList.IndexOf(loopPath);
            if (idx < 0)
                return false;
            m_loopPathList.RemoveAt(idx);
            if (idx < m_fbInLoopList.Count)
                m_fbInLoopList.RemoveAt(idx);
            if (m_loopPathList.Count <= 0)
                m_bHaveLoopFlag = false;
            return true;
        }

        /// <summary>
        /// Address and value from the jump source; -1 leaves one as it is.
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
        /// Number of components linked to the pin.
        /// </summary>
        public int GetGraphCountLinked()
        {
            List<object> owners = new List<object>();
            foreach (BGNode node in m_nodeList)
            {
                foreach (LinkInfo link in node.NodeLinksInfo)
                {
                    if (link.m_NodeConnected != null && !owners.Contains(link.m_NodeConnected.GraphOwner))
                        owners.Add(link.m_NodeConnected.GraphOwner);
                }
            }
            return owners.Count;
        }

        /// <summary>
        /// Template of the block that drives the jump source, asked of the host when the source is
        /// on another page.
        /// </summary>
        public string GetSrcJmpLinkedFbTmpltName()
        {
            LogicGraphic logic = m_graphicBelonged as LogicGraphic;
            if (m_lSrcJmpGraphicID == logic.GraphicID)
                return logic.GetSrcJmpLinkdFbTmpltName(m_lSrcJumpGraphId);
            GetPropertiesEventArgs e = new GetPropertiesEventArgs("GetSrcJmpLinkedFbTmpltName",
                logic.LogicUnitID + "#" + m_lSrcJmpGraphicID + "#" + m_lSrcJumpGraphId, "");
            (logic.GraphicView as DalvaZa).EventHandlers(EventType.GetProperties, e);
            return e.m_strValue;
        }

        public override void Duplicate(BGGraph graph)
        {
            base.Duplicate(graph);
            PGCmpntInputJumpTo jmp = graph as PGCmpntInputJumpTo;
            if (jmp == null)
                return;
            m_lSrcJmpGraphicID = jmp.m_lSrcJmpGraphicID;
            m_lSrcJumpGraphId = jmp.m_lSrcJumpGraphId;
        }

        /// <summary>
        /// A jump is known by one name: it is its custom name too.
        /// </summary>
        public override void ChangeGraphName(string strName)
        {
            m_customName = strName;
            base.ChangeGraphName(strName);
        }

        public PGCmpntInputJumpTo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_lSrcJmpGraphicID = info.GetInt64("PGCmpntInputJumpTo.srcJmpGraphicID");
            m_lSrcJumpGraphId = info.GetInt64("PGCmpntInputJumpTo.srcJumpGraphId");
            m_bHaveLoopFlag = info.GetBoolean("PGCmpntInputJumpTo.haveLoopFlag");
            m_loopPathList = (List<string>)info.GetValue("PGCmpntInputJumpTo.loopPathList", typeof(List<string>));
            m_fbInLoopList = (List<string>)info.GetValue("PGCmpntInputJumpTo.fbInLoopList", typeof(List<string>));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("PGCmpntInputJumpTo.srcJmpGraphicID", m_lSrcJmpGraphicID);
            info.AddValue("PGCmpntInputJumpTo.srcJumpGraphId", m_lSrcJumpGraphId);
            info.AddValue("PGCmpntInputJumpTo.haveLoopFlag", m_bHaveLoopFlag);
            info.AddValue("PGCmpntInputJumpTo.loopPathList", m_loopPathList, typeof(List<string>));
            info.AddValue("PGCmpntInputJumpTo.fbInLoopList", m_fbInLoopList, typeof(List<string>));
        }
    }
}
