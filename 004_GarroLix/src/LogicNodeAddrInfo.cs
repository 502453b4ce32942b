namespace GarroLix
{
    /// <summary>
    /// 逻辑节点分段地址信息：分段名称、起始地址和节点个数。
    /// The start address is given as two bytes, high byte first ({0x05, 0x00} is 1280), and kept
    /// as given.
    /// </summary>
    public struct LogicNodeAddrInfo
    {
        public string _sNodeType;
        public byte[] _startAddr;
        public int _nodeCount;

        public LogicNodeAddrInfo(string sNodeType, byte[] startAddr, int nodeCount)
        {
            _sNodeType = sNodeType;
            _startAddr = startAddr;
            _nodeCount = nodeCount;
        }
    }
}
