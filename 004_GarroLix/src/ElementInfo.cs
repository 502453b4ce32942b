/*
 * Two plain value types that pair a parent tag name with naming data for an element or a function
 * block. Each can be filled through its constructor or through a Set method that overwrites every
 * field.
 */
namespace GarroLix
{
    public struct ElementInfo
    {
        public string _sUpOneTagName;
        public string _sDeviceType;
        public string _sChannelType;
        public string _sModuleName;
        public string _sImgName;

        public ElementInfo(string sUOTName, string sDType, string sCType, string sMName, string sIName)
        {
            _sUpOneTagName = sUOTName;
            _sDeviceType = sDType;
            _sChannelType = sCType;
            _sModuleName = sMName;
            _sImgName = sIName;
        }

        /// <summary>
        /// As a struct method this changes only the copy it runs on, so calling it on a value read
        /// from a collection or property leaves the stored value unchanged.
        /// </summary>
        public void SetElementInfo(string sUOTName, string sDType, string sCType, string sMName, string sIName)
        {
            _sUpOneTagName = sUOTName;
            _sDeviceType = sDType;
            _sChannelType = sCType;
            _sModuleName = sMName;
            _sImgName = sIName;
        }
    }

    public struct FunctionBlockInfo
    {
        public string _sUpOneTagName;
        public string _sFBName;
        public string _sImgName;

        public FunctionBlockInfo(string sUOTName, string sFBName, string sIName)
        {
            _sUpOneTagName = sUOTName;
            _sFBName = sFBName;
            _sImgName = sIName;
        }

        public void SetFBInfo(string sUOTName, string sFBName, string sIName)
        {
            _sUpOneTagName = sUOTName;
            _sFBName = sFBName;
            _sImgName = sIName;
        }
    }
}
