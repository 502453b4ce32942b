/*
 * Plain data holders: start and maximum addresses for single nodes and four-byte nodes, an order
 * index paired with a priority, and a settable description of a logic error located by unit type,
 * unit index and page.
 */
using PrideTro;

namespace GarroLix
{
    /// <summary>
    /// 对EPUFB节点地址情况的记录
    /// </summary>
    public struct EPUFBNodeAddressInfo
    {
        public int _startSnglNodeAddr;
        public int _MaxSnglNodeAddr;
        public int _start4BytsNodeAddr;
        public int _Max4BytsNodeAddr;
        public EPUFBNodeAddressInfo(int stAddr_sn, int mxAddr_sn, int stAddr_4byts, int mxAddr_4byts)
        {
            _startSnglNodeAddr = stAddr_sn;
            _MaxSnglNodeAddr = mxAddr_sn;
            _start4BytsNodeAddr = stAddr_4byts;
            _Max4BytsNodeAddr = mxAddr_4byts;
        }
    }
    /// <summary>
    /// Pairs a position in the order of all FB entries with a priority; nothing here checks or
    /// orders either value.
    /// </summary>
    public struct FBPriorityInfo
    {
        public int _orderIdxInAllFB;
        public int _pri;
        public FBPriorityInfo(int nOrderIdInAllFB, int nPri)
        {
            _orderIdxInAllFB = nOrderIdInAllFB;
            _pri = nPri;
        }
    }
    public class LogicErrorInfo
    {
        public string UnitType { get; set; }
        public int UnitIndex { get; set; }
        public string PageName { get; set; }
        public string ErrorDescription { get; set; }

        public LogicErrorInfo()
        { 
        }
    }
}
