/*
 * Reads and writes ini values by file, section and key, passing each call to IniHelper, which
 * takes the file path as its last argument.
 */
namespace GarroLix
{
    /// <summary>
    /// 按 文件、节、键 读写 ini 中的值，经 IniHelper 的加密读写。
    /// </summary>
    public static class IniConfigHelper
    {
        public static string IniFile_GetVal(string path, string section, string key)
        {
            return IniHelper.getString(section, key, "", path);
        }

        public static void IniFile_SetVal(string path, string section, string key, string val)
        {
            IniHelper.writeString(section, key, val, path);
        }
    }
}
