using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Text;

namespace GarroLix
{
    /// <summary>
    /// 离线仿真：封装仿真库SimulateFuncPck的调用。
    /// The library keeps the function block sections and equivalent node pairs given to
    /// InitSimulate and computes, per RunSimulate, the address/value pairs that follow from the
    /// inputs. Every call returns 0 on success.
    /// </summary>
    public class SimulationHelper
    {
        private const string SIMULATE_DLL = "SimulateFuncPck";

        [DllImport(SIMULATE_DLL, EntryPoint = "InitSimulate", CallingConvention = CallingConvention.Cdecl)]
        private static extern int InitSimulate_dll(ref SimulateInit_s simulateInit);

        [DllImport(SIMULATE_DLL, EntryPoint = "RunSimulate", CallingConvention = CallingConvention.Cdecl)]
        private static extern int RunSimulate_dll(ref SimulateParas_s inputParas, ref SimulateParas_s outputParas, uint nTotalSimTime);

        [DllImport(SIMULATE_DLL, EntryPoint = "ResetSimulate", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ResetSimulate_dll();

        [DllImport(SIMULATE_DLL, EntryPoint = "GetAddInforSimulate", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetAddInforSimulate_dll(IntPtr fbInfo, ushort nFbCount);

        [DllImport(SIMULATE_DLL, EntryPoint = "GetVersion_SimulateFuncPck", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int GetVersion_SimulateFuncPck_dll(StringBuilder sbVersion, int nSize);

        public SimulationHelper()
        {
        }

        /// <summary>
        /// 初始化仿真：功能块程序段及其长度、等值节点对
        /// </summary>
        public int InitSimulate(ref SimulateInit_s simulateInit)
        {
            return InitSimulate_dll(ref simulateInit);
        }

        /// <summary>
        /// 运行一次仿真。outputParas.Dic须由调用者分配（每个地址/值对4字节），库填写结果并设置NumOfDic。
        /// </summary>
        /// <param name="nTotalSimTime">仿真累计时间(ms)</param>
        public int RunSimulate(SimulateParas_s inputParas, ref SimulateParas_s outputParas, uint nTotalSimTime)
        {
            return RunSimulate_dll(ref inputParas, ref outputParas, nTotalSimTime);
        }

        public int ResetSimulate()
        {
            return ResetSimulate_dll();
        }

        /// <summary>
        /// 读取各功能块（按执行顺序）的附加信息，每块一个32位值，存入执行顺序到值的字典
        /// </summary>
        public int GetAddInforSimulate(int nFbCount, ConcurrentDictionary<int, long> execOrderToValDict)
        {
            if (nFbCount <= 0)
            {
                return 0;
            }

            IntPtr fbInfo = Marshal.AllocHGlobal(nFbCount * sizeof(int));
            int iRet = GetAddInforSimulate_dll(fbInfo, (ushort)nFbCount);
            if (iRet == 0)
            {
                for (int i = 0; i < nFbCount; i++)
                {
                    execOrderToValDict[i] = Marshal.ReadInt32(fbInfo, i * sizeof(int));
                }
            }
            Marshal.FreeHGlobal(fbInfo);
            return iRet;
        }

        /// <summary>
        /// 仿真库版本号，如"1.0.0.1"
        /// </summary>
        public string GetVersion_SimulateFuncPck()
        {
            StringBuilder sbVersion = new StringBuilder(32);
            if (GetVersion_SimulateFuncPck_dll(sbVersion, sbVersion.Capacity) != 0)
            {
                return "";
            }
            return sbVersion.ToString();
        }

        /// <summary>
        /// 结构体转为字节数组（按其非托管内存布局）
        /// </summary>
        public static byte[] StructToBytes(object structObj)
        {
            int size = Marshal.SizeOf(structObj);
            byte[] bytes = new byte[size];
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(structObj, structPtr, false);
            Marshal.Copy(structPtr, bytes, 0, size);
            Marshal.FreeHGlobal(structPtr);
            return bytes;
        }
    }
}
