/*
 * Describes one interface type's address segment: where the segment starts, how many addresses
 * each interface uses and how many interfaces there are, all set once by the constructor and
 * exposed read-only.
 */
namespace GarroLix
{
    /// <summary>
    /// 模块接口分段地址信息：接口类型（安全输入、编码器输入、雷达输入、安全输出、测试输出），
    /// 分段起始地址（2字节，高字节在前），每个接口占用的地址数，以及接口个数。
    /// </summary>
    public struct ModuleInterfaceAddrInfo
    {
        private string m_strInterfaceType;
        /// <summary>
        /// StartAddr returns this same array reference, so a change made through it is seen by
        /// every copy of the struct.
        /// </summary>
        private byte[] m_startAddr;
        private int m_nAddrCount;
        private int m_nInterfaceCount;

        public ModuleInterfaceAddrInfo(string strInterfaceType, byte[] startAddr, int nAddrCount, int nInterfaceCount)
        {
            m_strInterfaceType = strInterfaceType;
            m_startAddr = startAddr;
            m_nAddrCount = nAddrCount;
            m_nInterfaceCount = nInterfaceCount;
        }

        public string InterfaceType
        {
            get { return m_strInterfaceType; }
        }

        public byte[] StartAddr
        {
            get { return m_startAddr; }
        }

        public int AddrCount
        {
            get { return m_nAddrCount; }
        }
    }
}
