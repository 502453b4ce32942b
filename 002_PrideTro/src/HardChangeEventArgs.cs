/*
 * Event data for a hardware change: source and target modules with their pin IDs and pins, an
 * affected element and a change type. A settable module list feeds OrderNumChangedModuleInfos,
 * which rebuilds its summary string on every read.
 */
using System;
using System.Collections.Generic;
namespace PrideTro
{
    public class HardChangeEventArgs : EventArgs
    {
        public HardChangeEventArgs()
        {
        }

        public DevModule srcModule = null;
        public int[] srcModulePinIDs = null;
        public List<Pin> srcModulePins = null;
        public DevModule tarMoule = null;
        public int[] tarModulePinIDs = null;
        public List<Pin> tarModulePins = null;
        public DevElement element = null;
        public HardChangeType hardChangeType;

        private List<DevModule> orderNumChangedModules; //存储有改动的IO模块列表
        private string orderNumChangedModuleInfos;

        public List<DevModule> OrderNumChangedModules
        {
            get { return orderNumChangedModules; }
            set { orderNumChangedModules = value; }
        }
        /// <summary>
        /// 拼装有改动的IO模块信息
        /// 该信息在导入STP文件后，展示插件配置丢失时用到
        /// </summary>
        public string OrderNumChangedModuleInfos
        {
            get
            {
                // The list must be assigned before this property is read, since Count is read on
                // it directly.
                if (OrderNumChangedModules.Count > 0)
                {
                    orderNumChangedModuleInfos = "";
                    for(int i = 0; i < orderNumChangedModules.Count; i++)
                    {
                        // Each module adds "SubOrderNum/OriSubOrderNum;", so modules (5,3) and
                        // (8,8) give "5/3;8/8;".
                        orderNumChangedModuleInfos +=
                            orderNumChangedModules[i].SubOrderNum.ToString() + "/" + 
                            orderNumChangedModules[i].OriSubOrderNum.ToString() + ";";
                    }
                }
                else
                {
                    // An empty list yields an empty string.
                    orderNumChangedModuleInfos = "";
                }
                return orderNumChangedModuleInfos;
            }
        }
    }

}
