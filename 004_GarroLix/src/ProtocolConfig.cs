using System;
using System.Runtime.Serialization;

namespace GarroLix
{
    /// <summary>
    /// 检验专用文件的协议配置，保存生成下载数据时的CpuConfig。
    /// </summary>
    [Serializable]
    public class ProtocolConfig : ISerializable
    {
        private CpuConfig m_cpuConfigToWrite = null;

        public ProtocolConfig()
        {
        }

        public CpuConfig CpuConfigToWrite
        {
            get { return m_cpuConfigToWrite; }
            set { m_cpuConfigToWrite = value; }
        }

        #region - ISerializable -

        public ProtocolConfig(SerializationInfo info, StreamingContext context)
        {
            m_cpuConfigToWrite = (CpuConfig)info.GetValue("ProtocolConfig.cpuConfigToWrite", typeof(CpuConfig));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ProtocolConfig.cpuConfigToWrite", m_cpuConfigToWrite, typeof(CpuConfig));
        }

        #endregion
    }
}
