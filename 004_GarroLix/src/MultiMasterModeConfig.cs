/*
 * Holds the multi-master and RS485 baud settings that SystemIndependentConfig stores as a nested
 * object and serializes with the project. SetValues is the clamping entry point for raw device
 * parameters, while the plain property setters assign values without any checks. Reset and the
 * field initializers give the same defaults, and Clone copies all five fields into a new instance.
 */
using System;
using System.Runtime.Serialization;

namespace GarroLix
{
    [Serializable]
    public class MultiMasterModeConfig : ISerializable
    {
        public MultiMasterModeConfig()
        {
        }

        #region - interface -
        #region multi master

        public bool MultiMasterModeEnable
        {
            get { return m_bMultiMasterModeEnable; }
            set { m_bMultiMasterModeEnable = value; }
        }

        public int MasterCount
        {
            get { return m_nMasterCount; }
            set { m_nMasterCount = value; }
        }

        public int CurrMasterId
        {
            get { return m_nCurrMasterId; }
            set { m_nCurrMasterId = value; }
        }
        #endregion

        #region rs485
        public bool IsRs485BRateCfgd
        {
            get { return m_bRs485BRateCfgd; }
            set { m_bRs485BRateCfgd = value; }
        }

        public int Rs485BRateCfgd
        {
            get { return m_nRs485BRateCfgd; }
            set { m_nRs485BRateCfgd = value; }
        }
        #endregion

        /// <summary>
        /// All five fields are value types, so the copy shares nothing with the source and can be
        /// edited independently.
        /// </summary>
        public MultiMasterModeConfig Clone()
        {
            MultiMasterModeConfig cfg = new MultiMasterModeConfig()
            {
                m_bRs485BRateCfgd = this.m_bRs485BRateCfgd,
                m_bMultiMasterModeEnable = this.m_bMultiMasterModeEnable,
                m_nRs485BRateCfgd = this.m_nRs485BRateCfgd,
                m_nMasterCount = this.m_nMasterCount,
                m_nCurrMasterId = this.m_nCurrMasterId,
            };

            return cfg;
        }

        /// <summary>
        /// Restores the values the field initializers give a new instance: disabled, two masters,
        /// index 0, baud not configured, baud index 4.
        /// </summary>
        public void Reset()
        {
            m_bMultiMasterModeEnable = false;
            m_bRs485BRateCfgd = false;
            m_nRs485BRateCfgd = 4;
            m_nMasterCount = 2;
            m_nCurrMasterId = 0;
        }

        #region Set safe for uart param

        /// <summary>
        /// Converts raw integer parameters into the stored settings and clamps two of them, which
        /// the property setters do not. Example: SetValues(1, 1, 0, 2, 2) yields enabled, master
        /// count 2, current id 0, baud flag false and baud index 4.
        /// </summary>
        public void SetValues(int nMultiMstrMdEnbale, int nMstrCount, int nMstrIdx, int nRs485BaudIsCfgd, int nRs485BaudIdx)
        {
            // Only exactly 1 enables; any other value, such as 2 or -1, disables.
            m_bMultiMasterModeEnable = (nMultiMstrMdEnbale == 1 ? true : false);

            if (nMstrCount < 2)// at multi master mode, count can not less than 2
            {
                m_nMasterCount = 2;
            }
            else
            {
                m_nMasterCount = nMstrCount;
            }

            // The master index is stored without a range check against the master count.
            m_nCurrMasterId = nMstrIdx;

            m_bRs485BRateCfgd = (nRs485BaudIsCfgd == 1 ? true : false);

            // Baud indexes below 4 are raised to 4, and higher ones pass through unchanged.
            if (nRs485BaudIdx < 4)
            {
                m_nRs485BRateCfgd = 4;
            }
            else
            {
                m_nRs485BRateCfgd = nRs485BaudIdx;
            }
        }

        #endregion Set safe for uart param

        /// <summary>
        /// only for multi master mode
        /// </summary>
        /// <returns></returns>
        public bool Is485BaudMeetMiniReqInMultiMstrMode()
        {
            // An unconfigured baud rate counts as not meeting the requirement, whatever the stored
            // index. Otherwise the CommonDef check on the index decides.
            if (m_bRs485BRateCfgd)
            {
                if (CommonDef.Is485BaudMeetMiniReqInMultiMstrMode(m_nRs485BRateCfgd))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion - interface -

        #region - ISerializable -

        /// <summary>
        /// Reads all five keys unconditionally, so each must exist in the stream under the same
        /// name that GetObjectData writes.
        /// </summary>
        public MultiMasterModeConfig(SerializationInfo info, StreamingContext context)
        {
            m_bMultiMasterModeEnable = info.GetBoolean("bMultiMasterModeEnable");
            m_nMasterCount = (int)info.GetValue("nMasterCount", typeof(int));
            m_nCurrMasterId = (int)info.GetValue("nCurrMasterId", typeof(int));

            m_bRs485BRateCfgd = info.GetBoolean("bRs485BRateCfgd");
            m_nRs485BRateCfgd = (int)info.GetValue("nRs485BRateCfgd", typeof(int));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("bMultiMasterModeEnable", m_bMultiMasterModeEnable, typeof(bool));
            info.AddValue("nMasterCount", m_nMasterCount, typeof(int));
            info.AddValue("nCurrMasterId", m_nCurrMasterId, typeof(int));
           
            info.AddValue("bRs485BRateCfgd", m_bRs485BRateCfgd, typeof(bool));
            info.AddValue("nRs485BRateCfgd", m_nRs485BRateCfgd, typeof(int));
        }
        #endregion

        #region - field -
        private bool m_bMultiMasterModeEnable = false;
        private bool m_bRs485BRateCfgd = false;
        private int m_nRs485BRateCfgd = 4;
        private int m_nMasterCount = 2;
        private int m_nCurrMasterId = 0;

        #endregion
    }
}
