using System.Collections.Generic;
using System.Windows.Forms;

using DORROVAN;

namespace DalvaZa
{
    /// <summary>
    /// Holds a group id and a list of BGCompound entries; AddToGroup and UnGroup each take one
    /// compound.
    /// </summary>
    public class SourceGroup
    {
        /// <summary>
        /// Group ID
        /// </summary>
        private long m_id;

        private List<BGCompound> m_sourceList;

        //Group the selected files
        public void AddToGroup(BGCompound bgCompound)
        {
        }

        /// <summary>
        /// ungroup
        /// </summary>
        /// <param name="bgCompound"></param>
        public void UnGroup(BGCompound bgCompound)
        {
        }


    }
}
