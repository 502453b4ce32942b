/*
 * Value type carrying a module's type, its hardware, software and product version text, and its
 * serial number. SetMdlInfo overwrites all five fields and, like any struct method, affects only
 * the variable it is called on.
 */
namespace GarroLix
{
    public struct JALRATOMdlInfo
    {
        public string _sModuleType;
        public string _sHardwareVer;
        public string _sSoftwareVer;
        public string _sProductVer;
        public string _sSN;

        public JALRATOMdlInfo(string sModuleType, string sHardwareVer, string sSoftwareVer, string sProductVer, string sSN)
        {
            _sModuleType = sModuleType;
            _sHardwareVer = sHardwareVer;
            _sSoftwareVer = sSoftwareVer;
            _sProductVer = sProductVer;
            _sSN = sSN;
        }

        public void SetMdlInfo(string sModuleType, string sHardwareVer, string sSoftwareVer, string sProductVer, string sSN)
        {
            _sModuleType = sModuleType;
            _sHardwareVer = sHardwareVer;
            _sSoftwareVer = sSoftwareVer;
            _sProductVer = sProductVer;
            _sSN = sSN;
        }
    }
}
