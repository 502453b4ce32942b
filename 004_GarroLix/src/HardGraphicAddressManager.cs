/*
 * Assigns two-byte addresses to the pins of every module in a hardware graphic, and two-byte
 * function codes to each module's device elements, using tables held by a DSAddressLibraryHelper.
 * A module's position picks its address section: 0 for the main module, 1 plus index for IO
 * modules and 15 plus index for EN modules. Within that section, each pin's kind picks an
 * interface entry by its type string. The pin's address is that entry's start address stepped
 * forward by AddrCount per SubId. Function codes are looked up by element name; instance methods
 * use the constructor's graphic and helper, static overloads take them as arguments.
 */
using PrideTro;
using System;
using System.Collections.Generic;


namespace GarroLix
{
    class HardGraphicAddressManager
    {
        private HardwareGraphic m_hardwareGraphic;
        private DSAddressLibraryHelper m_addrLibHelper;
        /// <summary>
        /// The stored graphic and helper serve only the instance function-code methods; every
        /// address method is static and ignores them.
        /// </summary>
        public HardGraphicAddressManager(HardwareGraphic hardwareGraphic, DSAddressLibraryHelper addrLibHelper)
        {
            m_hardwareGraphic = hardwareGraphic;
            m_addrLibHelper = addrLibHelper;
        }

        public static int GetSampleTypePinIndexInModule(DevModule devModule, Pin pin)
        {
            int nSamplePinIndex = 0;
            return nSamplePinIndex;
        }
        public static List<ModuleInterfaceAddrInfo> GetMainModuleInterfaceAddrInfoSection(DSAddressLibraryHelper addrLibHelper)
        {
            return addrLibHelper.ModuleIntrfcAddrSections[0];
        }

        /// <summary>
        /// IO modules take consecutive sections after the main module's: IO module 0 uses section
        /// 1, IO module 3 uses section 4.
        /// </summary>
        public static List<ModuleInterfaceAddrInfo> GetIOModuleInterfaceAddrInfoSection(DSAddressLibraryHelper addrLibHelper, int moduleIndex)
        {
            return addrLibHelper.ModuleIntrfcAddrSections[1 + moduleIndex];
        }

        /// <summary>
        /// EN sections begin at 15, so EN module 0 uses section 15, and an IO index of 14 or more
        /// would reach the same sections as the EN modules.
        /// </summary>
        public static List<ModuleInterfaceAddrInfo> GetENModuleInterfaceAddrInfoSection(DSAddressLibraryHelper addrLibHelper, int moduleIndex)
        {
            return addrLibHelper.ModuleIntrfcAddrSections[15 + moduleIndex];
        }

        /// <summary>
        /// Linear search returning the first entry whose InterfaceType equals the given string
        /// exactly (ordinal, case-sensitive); with no match or an empty section the caller gets a
        /// newly constructed ModuleInterfaceAddrInfo, not null.
        /// </summary>
        public static ModuleInterfaceAddrInfo GetModuleInterfaceAddrInfo(List<ModuleInterfaceAddrInfo> moduleIntrfcAddrSection , string interfaceType)
        {
            ModuleInterfaceAddrInfo addrInfo = new ModuleInterfaceAddrInfo();
            for (int i = 0; i < moduleIntrfcAddrSection.Count; i++)
            {
                if(moduleIntrfcAddrSection[i].InterfaceType == interfaceType)
                {
                    return moduleIntrfcAddrSection[i];
                }
            }
            return addrInfo;
        }

        /// <summary>
        /// Ordinary pins pick the input or output entry by direction, the three encoder kinds share
        /// one entry, and lidar and test pins each have their own; any other kind, or an ordinary
        /// pin that is neither input nor output, gets a newly constructed default entry.
        /// </summary>
        public static ModuleInterfaceAddrInfo GetModuleInterfaceAddrInfoOfPin(Pin pin, List<ModuleInterfaceAddrInfo> moduleIntrfcAddrSection)
        {
            ModuleInterfaceAddrInfo addrInfo = new ModuleInterfaceAddrInfo();
            if (pin.DIType == DIType.TYPE_NOTDT)
            {
                if (pin.PinType == PinType.TYPE_INPUT)
                {
                    addrInfo = GetModuleInterfaceAddrInfo(moduleIntrfcAddrSection, "安全输入");
                }
                else if (pin.PinType == PinType.TYPE_OUTPUT)
                {
                    addrInfo = GetModuleInterfaceAddrInfo(moduleIntrfcAddrSection, "安全输出");
                }
            }
            else if (pin.DIType == DIType.TYPE_ENCODER_AB || pin.DIType == DIType.TYPE_ENCODER_SSI || pin.DIType == DIType.TYPE_ENCODER_SinCosAB)
            {
                addrInfo = GetModuleInterfaceAddrInfo(moduleIntrfcAddrSection, "编码器输入");
            }
            else if (pin.DIType == DIType.TYPE_LIDAR)
            {
                addrInfo = GetModuleInterfaceAddrInfo(moduleIntrfcAddrSection, "雷达输入");
            }
            else if (pin.DIType == DIType.TYPE_TEST)
            {
                addrInfo = GetModuleInterfaceAddrInfo(moduleIntrfcAddrSection, "测试输出");
            }
            return addrInfo;
        }

        /// <summary>
        /// Address = StartAddr + AddrCount × SubId, with byte 0 as the high byte; e.g. StartAddr
        /// {0x01, 0xF0}, AddrCount 4, SubId 5 gives 240 + 20 = 260, so the high byte becomes 0x02
        /// and the low byte 260 − 256 = 4.
        /// </summary>
        public static void SetPinAddress(Pin pin, ModuleInterfaceAddrInfo moduleInterfaceAddrInfo)
        {
            byte[] addrArray = new byte[2];
            int sampleTypePinIndex = pin.SubId; 
            // StartAddr must hold at least two bytes or Array.Copy throws; a SubId of zero or less
            // leaves the start address unchanged.
            Array.Copy(moduleInterfaceAddrInfo.StartAddr, addrArray, 2);
            if (sampleTypePinIndex > 0)
            {
                if (addrArray[1] + (moduleInterfaceAddrInfo.AddrCount * sampleTypePinIndex) > 255)
                {
                    // Carries one into the high byte when the low-byte sum passes 255.
                    addrArray[0] += 1;
                }
                // The cast keeps only the low eight bits of the sum, which is the wrapped low
                // byte.
                addrArray[1] = (byte)(addrArray[1] + (moduleInterfaceAddrInfo.AddrCount * sampleTypePinIndex));
            }
            // Writes into the pin's existing ArrAddress array, which must already have room for
            // two bytes.
            Array.Copy(addrArray, pin.ArrAddress, 2);
        }

        //根据引脚类别确定的地址段设置每个引脚的地址
        public static void SetModuleAddress(DevModule devModule, List<ModuleInterfaceAddrInfo> moduleIntrfcAddrSection)
        {
            ModuleInterfaceAddrInfo addrInfo;
            for (int i = 0; i < devModule.PinCount; i++)
            {
                // Power pins get no address and keep whatever ArrAddress already holds.
                if (devModule.Pins[i].DIType == DIType.TYPE_POWER)
                {
                    continue;
                }
                addrInfo = GetModuleInterfaceAddrInfoOfPin(devModule.Pins[i], moduleIntrfcAddrSection);
                SetPinAddress(devModule.Pins[i], addrInfo);
            }
        }

        /// <summary>
        /// The loop index is the module's position among modules of its kind and alone decides its
        /// section; with no main module, section 0 simply goes unused.
        /// </summary>
        public static void SetGraphicAddress(HardwareGraphic hardwareGraphic, DSAddressLibraryHelper addrLibHelper)
        {
            if (hardwareGraphic.MainModule != null)
            {
                DevModule devModule = hardwareGraphic.MainModule;
                List<ModuleInterfaceAddrInfo> moduleIntrfcAddrSection = GetMainModuleInterfaceAddrInfoSection(addrLibHelper);
                SetModuleAddress(devModule, moduleIntrfcAddrSection);
            }
            for (int i = 0; i < hardwareGraphic.IOModuleCount; i++)
            {
                DevModule devModule = hardwareGraphic.GetIOModule(i);
                List<ModuleInterfaceAddrInfo> moduleIntrfcAddrSection = GetIOModuleInterfaceAddrInfoSection(addrLibHelper, i);
                SetModuleAddress(devModule, moduleIntrfcAddrSection);
            }
            for (int j=0; j<hardwareGraphic.ENModuleCount; j++)
            {
                DevModule devModule = hardwareGraphic.GetENModule(j);
                List<ModuleInterfaceAddrInfo> moduleIntrfcAddrSection = GetENModuleInterfaceAddrInfoSection(addrLibHelper, j);
                SetModuleAddress(devModule, moduleIntrfcAddrSection);
            }
        }
        /// <summary>
        /// Same layout as the three section getters, chosen by module type: MC12 and MC20 both map
        /// to section 0, and any other type returns null, which callers must check.
        /// </summary>
        public static List<ModuleInterfaceAddrInfo> GetModuleInterfaceAddrSection(DSAddressLibraryHelper addrLibHelper, ModuleType moduleType, int moduleIndex)
        {
            if (moduleType == ModuleType.TYPE_MC12 || moduleType == ModuleType.TYPE_MC20)
            {
                return addrLibHelper.ModuleIntrfcAddrSections[0];
            }
            else if (moduleType == ModuleType.TYPE_EX_IO)
            {
                return addrLibHelper.ModuleIntrfcAddrSections[1 + moduleIndex];
            }
            else if (moduleType == ModuleType.TYPE_EX_EN)
            {
                return addrLibHelper.ModuleIntrfcAddrSections[15 + moduleIndex];
            }
            else
                return null;
        }
        #region "工程元素与功能代码有关的代码段"
        /// <summary>
        /// 将硬件图中的所有功能元素设置功能码
        /// </summary>
        public void SetGraphicFuncCode()
        {
            for (int i = 0; i < m_hardwareGraphic.ModuleCount; i++)
            {
                SetModuleFuncCode(m_hardwareGraphic.ModuleList[i]);
            }
        }
        /// <summary>
        /// 获取设备元素的功能码
        /// </summary>
        public byte[] GetFuncCodeOfElement(DevElement devElement)
        {
            byte[] arrFuncCode = new byte[2];
            // The element's name must be a key in DictElementToCodeAddress; the first two bytes
            // are copied into a new array, so no element shares the table's array.
            Array.Copy(m_addrLibHelper.DictElementToCodeAddress[devElement.Name], arrFuncCode, 2);
            return arrFuncCode;
        }

        /// <summary>
        /// 设置模块中所有设备元素的功能码
        /// </summary>
        public void SetModuleFuncCode(DevModule devModule)
        {
            int nEleCount = devModule.DevElements.Count;
            for (int i = 0; i < nEleCount; i++)
            {
                // Every element of the module receives a code, in list order, with no filter by
                // element kind.
                devModule.DevElements[i].SetFuncCode(GetFuncCodeOfElement(devModule.DevElements[i]));
            }
        }
        /// <summary>
        /// 获取工程元素的功能码
        /// </summary>
        public static byte[] GetFuncCodeOfElement(DevElement devElement, DSAddressLibraryHelper addrLibHelper)
        {
            byte[] arrFuncCode = new byte[2];
            Array.Copy(addrLibHelper.DictElementToCodeAddress[devElement.Name], arrFuncCode, 2);
            return arrFuncCode;
        }
        /// <summary>
        /// 设置模块中所有设备元素的功能码
        /// </summary>
        public static void SetModuleFuncCode(DevModule devModule, DSAddressLibraryHelper addrLibHelper)
        {
            int nEleCount = devModule.DevElements.Count;
            for (int i = 0; i < nEleCount; i++)
            {
                devModule.DevElements[i].SetFuncCode(GetFuncCodeOfElement(devModule.DevElements[i], addrLibHelper));
            }
        }
        /// <summary>
        ///将硬件图中的所有模块的所有功能元素都设置功能码
        /// </summary>
        public static void SetGraphicFuncCode(HardwareGraphic hardwareGraphic, DSAddressLibraryHelper addrLibHelper)
        {
            for (int i = 0; i < hardwareGraphic.ModuleCount; i++)
            {
                SetModuleFuncCode(hardwareGraphic.ModuleList[i], addrLibHelper);
            }
        }
        /// <summary>
        /// 获取功能元素的功能码信息
        /// </summary>
        public static byte[] GetElementFuncCode(DSAddressLibraryHelper addrLibHelper, string eleName)
        {
            // Unlike GetFuncCodeOfElement, this returns the stored array itself, so writing to it
            // changes the table for later lookups.
            return addrLibHelper.DictElementToCodeAddress[eleName];
        }
        #endregion
    }
}
