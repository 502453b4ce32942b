/*
 * Carries the project file format number through serialization and publishes it for the configs
 * read after it.
 */
using System;
using System.Runtime.Serialization;

namespace GarroLix
{
    /// <summary>
    /// Holds the project file format version. It must be deserialized before the configs that
    /// branch on DORROVAN.BGCommonDef.s_projectConfigVersion.
    /// </summary>
    [Serializable]
    public class ProjectVersionHelper : ISerializable
    {
        #region - field -

        private int m_fileVersionNumber = 0;

        #endregion

        public ProjectVersionHelper()
        {
        }

        public int FileVersionNumber
        {
            get { return m_fileVersionNumber; }
            set { m_fileVersionNumber = value; }
        }

        #region - ISerializable -

        public ProjectVersionHelper(SerializationInfo info, StreamingContext context)
        {
            m_fileVersionNumber = (int)info.GetValue("m_fileVersionNumber", typeof(int));
            // Stores the number in a shared static so later constructors, such as
            // SystemIndependentConfig's, can choose which keys to read.
            DORROVAN.BGCommonDef.s_projectConfigVersion = m_fileVersionNumber;
        }
        
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Saving always stamps the current format 38 and overwrites the field, so a loaded
            // older project is written back as version 38.
            m_fileVersionNumber = 38;
            info.AddValue("m_fileVersionNumber", m_fileVersionNumber, typeof(int));
        }

        #endregion
    }
}
