/*
 * Shared constants, folder paths and small static helpers used across the program. The helpers
 * convert between bytes, bit strings, dotted strings and decimals, map baud indices to rates,
 * compare version strings, test graph-name suffixes and compare dictionaries and string builders
 * by value. The only shared state is the static path fields, two mutable static counters and a
 * volatile flag. The methods are independent of each other and need no call order.
 */
using PrideTro;
using DalvaZa;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System;
using System.Linq;

namespace GarroLix
{
    public class CommonDef
    {
        /// <summary>
        /// Mutable statics like this one are read at run time. The const values below are compiled
        /// into calling code, so changing a const needs every dependent assembly rebuilt.
        /// </summary>
        public static int s_protocolConfigFileVersion = 0;

        public static int s_MAXEQUALNODEPAIRSCOUNT = 250;

        /// <summary>
        /// 1000 * 3600 * 24 = 86,400,000, which is one day if counted in milliseconds.
        /// </summary>
        public const int MAXOFFLINESIMTIME = 1000 * 3600 * 24;                  //离线

        public const int MASTERCOUNT = 16;                 //单机最大主控
     
        public const int PERMDLMASTERRESULTCOUNT = 8;      //头码                         

        public const int MAXEXCHANGEDATACOUT = 24;         //状态查询时每个模块最大激励量
      
        public const int MAXRESVALCOUT = 60;         //留底文件每个模块最大激励量
        public const int MAXRESVALCOUTSHOWINSTATEQUERY = 6;

        public const int MAXEXCHANGEDATACOUTPREALLOCATED = 64;         //static byte[] allocated could equal to 64

        public const int MAXUSERDEFINDIAGNOSE = 16;         //16个用户自定义诊断消息
        public const int INF = 10000;

        public const int MAXPAGE = 20;               //分页   //画图界面翻页

        public const int IOVALUESEGBYTECOUNT = 412;          //20模块*12字节+    44 +40  //maybe less //IO值段长度，后面实际值只有108，//画图界面翻页   对列表则不用这个常值数
        public const int MPUFBCOUNT = 400;

        public const int FORCEDINPUTSCOUNT = 604;          //20模块*部分和+   30种  //maybe less //IO值段长度，后面实际值只有108，//画图界面翻页   对列表则不用这个常值数
        public const string UnknownValue = "UNKNOWN";             //通信参数没有进行读取或者设置 

        public const string GarroLixVersion = "1.0.26";

        /// <summary>
        /// These properties only read and replace the private static fields below. Setting one does
        /// no check for a trailing slash or for whether the folder exists.
        /// </summary>
        public static string ElementPath                          //for Element Library images
        {
            get { return s_elementPath; }
            set { s_elementPath = value; }
        }

        public static string ModulePath                           //for Module Library images
        {
            get { return s_modulePath; }
            set { s_modulePath = value; }
        }

        public static string MPUFBPath                            //for MPU auto FB logic 
        {
            get { return s_MPUFBPath; }
            set { s_MPUFBPath = value; }
        }

        public static string EPUFBPath                            //for EPU auto FB logic
        {
            get { return s_EPUFBPath; }
            set { s_EPUFBPath = value; }
        }

        public static string MPUInputPath                            //for input-enable lib 
        {
            get { return s_MPUInputPath; }
            set { s_MPUInputPath = value; }
        }

        public static string MPUOutputPath                           //for output-enable lib 
        {
            get { return s_MPUOutputPath; }
            set { s_MPUOutputPath = value; }
        }

        /// <summary>
        /// These are evaluated once, when the class is first used, from the process's current
        /// directory at that moment. A later change of working directory does not move them unless
        /// the setters are called.
        /// </summary>
        private static string s_modulePath = Environment.CurrentDirectory + @"/images/module/";
        private static string s_elementPath = Environment.CurrentDirectory + @"/images/element/";

        private static string s_MPUFBPath = Environment.CurrentDirectory + @"/images/fb/mpu/";             //for auto fb
        private static string s_EPUFBPath = Environment.CurrentDirectory + @"/images/fb/epu/";             //for auto fb

        private static string s_MPUInputPath = Environment.CurrentDirectory + @"/images/inputBuildIn/";       //for non-selec buildin input
        private static string s_MPUOutputPath = Environment.CurrentDirectory + @"/images/outputBuildIn/";     //for non-selec buildin output

        //不能以此种方式来保证线程对文件的访问没有问题
        public static volatile   bool s_bUpdatingNameData = false;       //使用文件名更新

        /// <summary>
        /// BinaryWriter writes a decimal as 16 bytes, so the result is a 16-byte array. ToArray is
        /// taken inside the using blocks, while the stream is still open.
        /// </summary>
        public static byte[] DecimalToByteArray(decimal src)
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                using (BinaryWriter binWriter = new BinaryWriter(memStream))
                {
                    binWriter.Write(src);
                    return memStream.ToArray();
                }
            }
        }
        /// <summary>
        /// The index is 1-based: 1 gives mask 1, and 2 to 8 give 2 &lt;&lt; (index - 2), so 2→2,
        /// 3→4 and 8→128. Any index outside 1..8 throws. Example: data 0x05, index 3, flag false
        /// gives mask 4 and result 0x01.
        /// </summary>
        public static byte SetbitValue(byte data, int index, bool flag)//int8_t data ，uint8_t index,uint8_t flag  copy as is
        {
            if (index > 8 || index < 1)
            {
                throw new ArgumentOutOfRangeException();
            }
            int b;
            if (index < 2)
            {
                b = index;
            }
            else
            {
                b = 2 << (index - 2);
            }

            if (!flag)
            {
                return (byte)(data & (~b));
            }
            else
            {
                return (byte)(data | b);
            }
           
        }
        public static string ByteToString(byte data) //字节转化为字符串
        {
            string returnStr = "";
            for (int i = 0; i < 8; i++)
            {
                // Shift binds looser than subtraction, so this is data >> (7 - i) and the most
                // significant bit comes first. For example, 5 yields "00000101".
                string aByte = ((data >> 7 - i) & 1).ToString();
                returnStr += aByte;
            }
            return returnStr;
        }

        public static bool IsNumeric(string str)
        {
            // The pattern needs one or more digits and nothing else, so an empty string, a sign or
            // a decimal point gives false.
            System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex(@"^\d+$");
            return reg1.IsMatch(str);
        }

        public static bool IsDZSRadarElement(string sElementName)
        {
            // Exact, case-sensitive match against either of the two resource strings.
            if (sElementName == GarroLix.Properties.Resources.securityKLM || sElementName == GarroLix.Properties.Resources.securityKLMs)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Indices 0 to 6 map to rising rates. Any other index, including a negative one, falls
        /// through to 0.
        /// </summary>
        public static int GetBaudValueByIdx(int nBaudIdx)     //最小值一定是9600
        {
            if (nBaudIdx == 0)
            {
                return 9600;
            }
            else if (nBaudIdx == 1)
            {
                return 19200;
            }
            else if (nBaudIdx == 2)
            {
                return 38400;
            }
            else if (nBaudIdx == 3)
            {
                return 115200;
            }
            else if (nBaudIdx == 4)
            {
                return 230400;
            }
            else if (nBaudIdx == 5)
            {
                return 500000;
            }
            else if (nBaudIdx == 6)
            {
                return 1000000;
            }

            return 0;
        }

        public static bool Is485BaudMeetMiniReqInMultiMstrMode(int nBaudIdx)
        { 
            // True only for indices 4, 5 and 6. An unknown index maps to 0 and so gives false.
            if (GetBaudValueByIdx(nBaudIdx) >= 230400)
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// System.Version compares component by component as numbers, so "1.0.26" is higher than
        /// "1.0.3". Equal versions give false, and so does a failed parse of either string.
        /// </summary>
        public static bool HigherThanVersionReferenced(string currVer, string referencedVer)
        {
            System.Version cur, reference;
            if (System.Version.TryParse(currVer,out cur) && System.Version.TryParse(referencedVer,out reference))
            {
                if (cur>reference)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same test as above but also true when the versions are equal. A parse failure still
        /// gives false.
        /// </summary>
        public static bool NotLowerThanVersionReferenced(string currVer, string referencedVer)
        {
            System.Version cur, reference;
            if (System.Version.TryParse(currVer, out cur) && System.Version.TryParse(referencedVer, out reference))
            {
                if (cur >= reference)
                {
                    return true;
                }
            }
            return false;
        }
        public static string BytesToChars(byte[] bytes)       //用于ip/udp等显示目的
        {
            StringBuilder sb = new StringBuilder();

            // 通过循环将字节转换为对应的字符并拼接
            for (int i = 0; i < 4; i++)
            {
                // Each byte becomes the character with that code, so {65,66,67,68} gives
                // "A.B.C.D". The array needs at least four elements, and any beyond the fourth are
                // ignored.
                sb.Append((char)bytes[i]);
                if (i<3)
                {
                    sb.Append('.');
                } 
            }

            return sb.ToString();
        }

        public static byte[] DotSplitDecimalStringToBytes(string content)                         
        {
            string[] subStrings = content.Split('.');

            byte[] result = new byte[subStrings.Length];
            for (int i = 0; i < result.Length; i++)
            {
                // Each segment keeps only its first character's code, which reverses BytesToChars.
                // An empty segment, as in "1..2", throws IndexOutOfRangeException.
                result[i] = (byte)subStrings[i][0];
            }
            return result;
        }

        public static byte[] DotSplitIntStringToBytes(string content)
        {
            string[] subStrings = content.Split('.');

            byte[] result = new byte[subStrings.Length];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (byte)Convert.ToInt32(subStrings[i]);
            }
            return result;
        }
        public static bool IsGraphFromEncoder(String customName)
        {
        
            // Case-sensitive suffix match. Only the four endings .EN1 to .EN4 count.
            if (customName.EndsWith(".EN1") || customName.EndsWith(".EN2") || customName.EndsWith(".EN3") || customName.EndsWith(".EN4"))
            {
                return true;
            }

            return false;
        }
        public static bool IsGraphFromLidar(String customName)
        {

            // Same kind of suffix test as above, limited to .RD1 and .RD2.
            if (customName.EndsWith(".RD1") || customName.EndsWith(".RD2"))
            {
                return true;
            }

            return false;
        }
        public static bool AreDictionariesValueEqual(Dictionary<int, int> dict1, Dictionary<int, int> dict2)
        {
            // 判断两个字典中的键值对是否一样, 当两个 Dictionary 对象包含相同数量的键值对，并且它们之间的每个键值对在键的哈希值相等的情况下被认为是相等的

            if (dict1 == null || dict2 == null)
            {
                // This also returns false when both are null, so two null dictionaries never count
                // as equal.
                return false;
            }

            if (dict1.Count != dict2.Count)
            {
                return false;
            }

            // With equal counts, finding every key of dict1 in dict2 with the same value proves
            // both hold the same pairs, in any order.
            foreach (var kvp in dict1)
            {
                int value;
                if (!dict2.TryGetValue(kvp.Key, out value) || value != kvp.Value)
                {
                    return false;
                }
            }

            return true;
        }

        public static bool AreStringBuildersValueEqualOptimized(StringBuilder sb1, StringBuilder sb2)
        {
            if (sb1 == null || sb2 == null)
            {
                // As with the dictionaries, two null builders give false.
                return false;
            }

            int length = sb1.Length;
            if (length != sb2.Length)
            {
                return false;
            }

            // The lengths already match, so the loop stops at the first differing character, or
            // returns true after the last one.
            for (int i = 0; i < length; i++)
            {
                char char1 = sb1[i];
                char char2 = sb2[i];
                if (char1 != char2)
                {
                    return false;
                }
            }

            return true;
        }

    }

}
