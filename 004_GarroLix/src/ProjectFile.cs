/*
 * Saves and loads the main form's ProjectConfig with BinaryFormatter. Saving writes the version
 * helper and then the config to a memory stream, encrypts the bytes with IniHelper and writes them
 * to FullPath. Loading decrypts the file and reads both objects back in the same order. The
 * memory-stream methods also work on their own for streams that are not files. Load failures are
 * logged and returned as false, and the caller's config is then left unchanged.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using DORROVAN;

namespace GarroLix
{
    /// <summary>
    /// 工程文件：把主窗体的工程配置序列化到文件（加密）或内存流（下位机文件），以及反向读取。
    /// The stream holds two objects: the ProjectVersionHelper first, then the ProjectConfig. The
    /// helper's deserialization constructor sets BGCommonDef.s_projectConfigVersion, which the
    /// constructors of the project's objects read, so it has to be read before them.
    /// </summary>
    public class ProjectFile
    {
        #region - field -

        private string m_strFullPath = "";
        private FrmMain m_mainFrame = null;

        #endregion

        public ProjectFile()
        {
        }

        #region - property -

        /// <summary>
        /// 工程文件全路径，空串表示工程尚未保存过
        /// </summary>
        public string FullPath
        {
            get { return m_strFullPath; }
            set { m_strFullPath = value; }
        }

        public FrmMain MainFrame
        {
            get { return m_mainFrame; }
            set { m_mainFrame = value; }
        }

        #endregion

        #region - interface -

        /// <summary>
        /// 将主窗体的工程配置序列化后加密保存到FullPath
        /// </summary>
        public bool SerializeToFileWithEncryption()
        {
            // An empty path means the project has never been saved, so nothing is written until a
            // path is set.
            if (m_strFullPath == string.Empty || m_mainFrame == null)
            {
                return false;
            }

            MemoryStream mmStream = new MemoryStream();
            // The data comes from m_mainFrame.PrjctCnfg, which is why a null main form is rejected
            // above.
            SerializeToMemoryStream(ref mmStream);

            // The project file is encrypted the same way as config.ini.
            File.WriteAllBytes(m_strFullPath, IniHelper.EncryptData(mmStream.ToArray()));
            // Saving has no catch, so errors from serializing, encrypting or writing reach the
            // caller.
            mmStream.Close();
            return true;
        }

        /// <summary>
        /// 读取FullPath指向的加密工程文件，解密并反序列化为工程配置
        /// </summary>
        public bool DeserializeFromFileDecryption(ref ProjectConfig prjctCnfg)
        {
            // A missing file returns false without writing to the log.
            if (m_strFullPath == string.Empty || !File.Exists(m_strFullPath))
            {
                return false;
            }

            try
            {
                // The whole file is read and decrypted before parsing. A decryption failure lands
                // in the catch below.
                MemoryStream mmStream = new MemoryStream(IniHelper.DecryptData(File.ReadAllBytes(m_strFullPath)));
                return DeserializeFromMemoryStream(ref prjctCnfg, mmStream);
            }
            catch (Exception ex)
            {
                ErrorLog.Log("DeserializeFromFileDecryption: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 将主窗体的工程配置（版本信息在前）序列化到内存流
        /// </summary>
        public void SerializeToMemoryStream(ref MemoryStream mmStream)
        {
            ProjectConfig prjctCnfg = m_mainFrame.PrjctCnfg;
            BinaryFormatter bformatter = new BinaryFormatter();

            // These two writes must stay in the same order as the two reads below, so that the
            // helper is built before any project object.
            bformatter.Serialize(mmStream, prjctCnfg.ProjectVersionHlpr);
            bformatter.Serialize(mmStream, prjctCnfg);
        }

        /// <summary>
        /// 从内存流的当前位置读出版本信息和工程配置
        /// </summary>
        public bool DeserializeFromMemoryStream(ref ProjectConfig prjctCnfg, MemoryStream mmStream)
        {
            // The stream must be positioned at the helper; a fresh stream over the file bytes
            // starts at 0.
            try
            {
                BinaryFormatter bformatter = new BinaryFormatter();

                ProjectVersionHelper versionHlpr = (ProjectVersionHelper)bformatter.Deserialize(mmStream);
                ProjectConfig cnfg = (ProjectConfig)bformatter.Deserialize(mmStream);
                // The deserialized config holds only a default helper, so the helper read first is
                // put back here.
                cnfg.ProjectVersionHlpr = versionHlpr;

                // prjctCnfg is replaced only after both reads succeed.
                prjctCnfg = cnfg;
                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.Log("DeserializeFromMemoryStream: " + ex.Message);
                return false;
            }
        }

        #endregion
    }
}
