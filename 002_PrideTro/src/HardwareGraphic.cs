/*
 * Keeps an ordered list of device modules laid out left to right in one horizontal strip, and
 * places elements on those modules. The insertion methods keep a main module (type TYPE_MC12 or
 * TYPE_MC20) at index 0, with expansion modules after it. A module's location comes from
 * leftPadding, the widths of the modules before it and moduleInterval. Insert, move and remove
 * operations shift locations and rewrite TotalOrderNum (list index) and SubOrderNum (index among
 * modules of the same type), keeping the previous values in the Ori* fields. Mouse handlers record
 * the source and target module, element and indexes as shared drag-and-drop state that the Move*,
 * Remove* and FindSubOrderNumberChanged* methods read, and MouseUp clears that state afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using DORROVAN;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Data;
using System.Xml.Schema;
using PrideTro.Properties;


namespace PrideTro
{
    /// <summary>
    /// Represents the graphic of the hardware modules and the elements placed on them.
    /// </summary>
    [Serializable]
    public class HardwareGraphic : ISerializable
    {
        #region New constructor
        #region New constructor parameters

        /// <summary>
        /// The padding of the left border of the first module
        /// </summary>
        private float leftPadding;

        /// <summary>
        /// The interval between adjacent modules
        /// </summary>
        private float moduleInterval;

        /// <summary>
        /// The padding of the top border of the modules
        /// </summary>
        private float moduleTop;

        /// <summary>
        /// The module of this hardware graphic
        /// </summary>
        private List<DevModule> m_moduleList;
        #endregion

        #region New constructor ctor

        /// <summary>
        /// Create an instance of the PrideTro
        /// </summary>
        /// <param name="padding"></param>
        /// <param name="mInterval"></param>
        /// <param name="mTop"></param>
        public HardwareGraphic(float padding, float mInterval, float mTop)
        {
            // The layout fields are assigned before AddMainModule runs because it calls
            // GetModulePosition(0), which reads leftPadding and moduleTop, so the first module
            // lands at (padding, mTop).
            leftPadding = padding;
            moduleInterval = mInterval;
            moduleTop = mTop;
            m_moduleList = new List<DevModule>();
            // AddMainModule only keeps this module if it reports TYPE_MC12 or TYPE_MC20; otherwise
            // the new graphic starts with an empty list.
            AddMainModule(new DevModule("MC12"));
        }

        #endregion

        #region New constructor operation

        /// <summary>
        /// Indexes the list directly, so an out-of-range i throws ArgumentOutOfRangeException,
        /// unlike GetModuleAt, which returns null for an index past the end.
        /// </summary>
        public DevModule this[int i]
        {
            get
            {
                return m_moduleList[i];
            }
        }

        /// <summary>
        /// Get the main module
        /// </summary>
        public DevModule MainModule
        {
            // Scans from index 0 and returns the first module whose type is TYPE_MC12 or
            // TYPE_MC20, or null when there is none; ContainsMainModule and CanAddModule rely on
            // the same type test.
            get
            {
                for(int i = 0; i < ModuleList.Count; ++ i)
                {
                    if (ModuleList[i].ModuleType == ModuleType.TYPE_MC12 || ModuleList[i].ModuleType == ModuleType.TYPE_MC20)
                        return ModuleList[i];
                }
                return null;
            }
            set
            {
                // A null value, or one whose type is not a main-module type, is ignored and the
                // list stays unchanged.
                if (value == null)
                    return;
                if (value.ModuleType == ModuleType.TYPE_MC12 ||
                    value.ModuleType == ModuleType.TYPE_MC20)
                {
                    int i;
                    // Main-type entries found during the scan are removed before the new value is
                    // put at the front, and that happens before the insert so the value itself is
                    // not removed. Unlike AddMainModule, this setter assigns no Location and no
                    // order numbers.
                    for (i = 0; i < ModuleList.Count; ++i)
                    {
                        if (ModuleList[i].ModuleType == ModuleType.TYPE_MC12 || 
                            ModuleList[i].ModuleType == ModuleType.TYPE_MC20)
                            ModuleList.RemoveAt(i);
                    }
                    ModuleList.Insert(0, value);
                }
            }
        }

        /// <summary>
        /// The setter swaps the whole list reference and recomputes neither locations nor order
        /// numbers.
        /// </summary>
        public List<DevModule> ModuleList
        {
            get { return m_moduleList; }  
            set { m_moduleList = value;   }
        }


        /// <summary>
        /// Get the total width of the modules
        /// </summary>
        public float TotalWidth
        {
            // Adds width plus moduleInterval for each module on top of leftPadding, so the total
            // includes one trailing interval; for padding 10, widths 100 and 80 and interval 5
            // this gives 10 + 105 + 85 = 200. GetBitmap uses it as the bitmap width.
            get
            {
                float width = this.leftPadding;
                for(int i = 0; i < ModuleList.Count; ++ i)
                {
                    width += ModuleList[i].Width + moduleInterval;
                }
                return width;
            }
        }

        /// <summary>
        /// Get the total height of the modules
        /// </summary>
        public float Height
        {
            // Only the first module's height is used, plus moduleTop. An empty list falls back to
            // the fixed value 570 plus moduleTop, so GetBitmap still gets a positive height.
            get
            {
                if (ModuleCount > 0)
                {
                    return ModuleList[0].Height + moduleTop;
                }
                return 570f + moduleTop;
            }
        }

        /// <summary>
        /// Get the total number of the module
        /// </summary>
        public int ModuleCount
        {
            get { return ModuleList.Count; }
        }

        /// <summary>
        /// 通过总序号查找
        /// </summary>
        /// <param name="nOrderNum"></param>
        /// <returns></returns>
        public DevModule GetGraphByOrderNum(int nOrderNum)
        {
            return null;
        }
        /// <summary>
        /// 更新序号
        /// </summary>
        public void UpdateOrderNum()
        {
        }
        /// <summary>
        /// 前进
        /// </summary>
        /// <param name="graph">当前的图元</param>
        /// <returns>是否成功</returns>
        public bool MoveForward(BGGraph graph)
        {
            return false;
        }

        public bool MoveBackward(BGGraph graph)
        {
            return false;
        }
        public bool UpdateModuleTestOutput(int nPinId)
        {
            return false;
        }
        /// <summary>
        /// 添加模块
        /// </summary>
        /// <param name="sModuleName"></param>
        /// <returns></returns>
        public bool NewModule(string sLabelName, string sModuleName)
        {
            return false;
        }
        /// <summary>
        /// 添加元件
        /// </summary>
        /// <param name="sElementName"></param>
        /// <returns></returns>
        public bool NewElement(string sFstLabelName, string sSndLabelName, string sElementName)
        {
            return false;
        }

        /// <summary>
        /// Get the graph located at the specified client area
        /// </summary>
        /// <param name="rect"> The specified client area </param>
        /// <param name="clr"> The color </param>
        /// <returns> The graph located at the client area </returns>
        public BGGraph GraphAt(RectangleF rect, Color clr)
        {
            return null;
        }

        /// <summary>
        /// Get the number of the IO expansion modules
        /// </summary>
        public int IOModuleCount
        {
            // Counts modules of type TYPE_EX_IO and returns the same value as ExIOModuleCount.
            get
            {
                int count = 0;
                for (int i = 0; i < ModuleList.Count; ++i)
                {
                    if (ModuleList[i].ModuleType == ModuleType.TYPE_EX_IO)
                        ++count;
                }
                return count;
            }
        }
        /// <summary>
        /// Counts modules of type TYPE_EX_EN and returns the same value as ExENModuleCount.
        /// </summary>
        public int ENModuleCount
        {
            get
            {
                int count = 0;
                for (int i = 0; i < ModuleList.Count; ++i)
                {
                    if (ModuleList[i].ModuleType == ModuleType.TYPE_EX_EN)
                        ++count;
                }
                return count;
            }
        }
        /// <summary>
        /// Returns the zero-based index-th TYPE_EX_IO module in list order. For [main, IO, EN, IO]
        /// and index 1, the counter reaches 1 at list index 3, so that IO module is returned. An
        /// index that is too large fails the count test and gives null, and a negative index never
        /// matches the counter, which starts at -1 and only grows, so it also gives null.
        /// </summary>
        public DevModule GetIOModule(int index)
        {
            if (IOModuleCount > index)
            {
                int orderNumInIOModules = -1;
                for (int i = 0; i < ModuleCount; ++i)
                {
                    if (ModuleList[i].ModuleType == ModuleType.TYPE_EX_IO)
                    {
                        ++orderNumInIOModules;
                        if (orderNumInIOModules == index)
                            return ModuleList[i];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Same counting walk as GetIOModule, applied to TYPE_EX_EN modules; an index at or past
        /// ENModuleCount, or a negative one, returns null.
        /// </summary>
        public DevModule GetENModule(int index)
        {
            if (ENModuleCount > index)
            {
                int orderNumInENModules = -1;
                for (int i = 0; i < ModuleCount; ++i)
                {
                    if (ModuleList[i].ModuleType == ModuleType.TYPE_EX_EN)
                    {
                        ++orderNumInENModules;
                        if (orderNumInENModules == index)
                            return ModuleList[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获得某个模块中某个引脚的地址
        /// </summary>
        /// <param name="devModule"></param>
        /// <param name="pinIndex"></param>
        /// <returns></returns>
        public byte[] GetModulePinAddress(DevModule devModule, int pinIndex)
        {
            // Returns null when the module is not in this graphic's list or pinIndex is not below
            // its PinCount; otherwise the module itself produces the address array.
            if (ContainModule(devModule) && devModule.PinCount > pinIndex)
                return devModule.GetPinArrAddress(pinIndex);
            return null;
        }

        /// <summary>
        /// 获得某个模块中某个引脚的地址
        /// </summary>
        /// <param name="moduleIndex"></param>
        /// <param name="pinIndex"></param>
        /// <returns></returns>
        public byte[] GetModulePinAddress(int moduleIndex, int pinIndex)
        {
            // Returns null when moduleIndex is not below ModuleCount or pinIndex is not below that
            // module's PinCount.
            if (ModuleCount > moduleIndex && ModuleList[moduleIndex].PinCount > pinIndex)
                return ModuleList[moduleIndex].GetPinArrAddress(pinIndex);
            return null;
        }

        /// <summary>
        /// Finds the module by its "name[index]" label and lets it resolve the pin names; an
        /// unknown label yields null.
        /// </summary>
        public int[] GetModulePinAddress(string moduleName, int moduleIndex, string[] pinNames)
        {
            DevModule devModule = GetModuleByNameIndex(moduleName, moduleIndex);
            if (devModule != null)
                return devModule.GetPinAddress(pinNames);
            return null;
        }

        /// <summary>
        /// Returns null when no module carries the label or no element on it is attached to the
        /// named pin; otherwise it returns that element's HardwareAttributes.
        /// </summary>
        public HardwareAttributes GetElementAttributes(string moduleName, int moduleIndex, string pinName)
        {
            DevModule devModule = GetModuleByNameIndex(moduleName, moduleIndex);
            if (devModule == null)
                return null;
            DevElement devElement = devModule.FindElementByPinName(pinName);
            if (devElement != null)
                return devElement.HardwareAttributes;
            return null;
        }

        /// <summary>
        /// Same lookup as GetElementAttributes, but returns the element itself, or null when the
        /// module is missing or FindElementByPinName finds nothing.
        /// </summary>
        public DevElement GetElementByCondition(string moduleName, int moduleIndex, string pinName)
        {
            DevModule devModule = GetModuleByNameIndex(moduleName, moduleIndex);
            if (devModule == null)
                return null;
            return devModule.FindElementByPinName(pinName);
        }

        /// <summary>
        /// Builds the label by appending the index in square brackets, so "Foo" with 2 becomes
        /// "Foo[2]". It then compares that exact, case-sensitive string with each ModuleName and
        /// returns the first match, or null.
        /// </summary>
        public DevModule GetModuleByNameIndex(string moduleName, int moduleIndex)
        {
            DevModule module_ret = null;
            moduleName = moduleName + "[" + moduleIndex.ToString() + "]";
            for (int i = 0; i < ModuleList.Count; ++i)
            {
                if (moduleName == ModuleList[i].ModuleName)
                {
                    module_ret = ModuleList[i];
                    break;
                }
            }
            return module_ret;
        }

        /// <summary>
        /// 设置某个引脚的地址
        /// </summary>
        /// <param name="devModule"></param>
        /// <param name="pinIndex"></param>
        /// <param name="parAddress"></param>
        public void SetModulePinAddress(DevModule devModule, int pinIndex, byte[] parAddress)
        {
            // No membership or range check is made here; the module itself handles pinIndex and
            // the address array.
            devModule.SetPinArrAddress(pinIndex, parAddress);
        }
        public void SetModulePinAddress(int moduleIndex, int pinIndex, byte[] parAddress)
        {
            // Indexes ModuleList directly, so moduleIndex must be within the list.
            ModuleList[moduleIndex].SetPinArrAddress(pinIndex, parAddress);
        }

        /// <summary>
        /// Delegates to the module; the graphic does not check that devModule belongs to its list.
        /// </summary>
        public List<byte[]> GetElementArrAddress(DevModule devModule, DevElement devElement)
        {
            return devModule.GetElementArrAddress(devElement);
        }

        /// <summary>
        /// Delegates to the module by element index, again without checking that devModule is one
        /// of this graphic's modules.
        /// </summary>
        public List<byte[]> GetElementArrAddress(DevModule devModule, int elementIndex)
        {
            return devModule.GetElementArrAddress(elementIndex);
        }

        /// <summary>
        /// Uses the same type test as MainModule, so it is true exactly when MainModule is
        /// non-null.
        /// </summary>
        public bool ContainsMainModule
        {
            get
            {
                for (int i = 0; i < ModuleList.Count; ++i)
                {
                    if (ModuleList[i].ModuleType == ModuleType.TYPE_MC12 ||
                        ModuleList[i].ModuleType == ModuleType.TYPE_MC20)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Counts TYPE_EX_IO and TYPE_EX_EN modules together. CanAddModule refuses a new expansion
        /// once this reaches 13, and InsertModuleAt refuses at 14.
        /// </summary>
        public int ExModuleCount
        {
            get
            {
                int count = 0;
                for (int i = 0; i < ModuleList.Count; ++i)
                {
                    if (ModuleList[i].ModuleType == ModuleType.TYPE_EX_IO ||
                        ModuleList[i].ModuleType == ModuleType.TYPE_EX_EN)
                        ++count;
                }
                return count;
            }
        }

        /// <summary>
        /// Counts TYPE_EX_EN modules; InsertModuleAt allows at most two of them.
        /// </summary>
        public int ExENModuleCount
        {
            get
            {
                int count = 0;
                for (int i = 0; i < ModuleList.Count; ++i)
                {
                    if (ModuleList[i].ModuleType == ModuleType.TYPE_EX_EN)
                        ++count;
                }
                return count;
            }
        }

        /// <summary>
        /// Counts TYPE_EX_IO modules; GetIOModule and IOModuleCount run the same type test.
        /// </summary>
        public int ExIOModuleCount
        {
            get
            {
                int count = 0;
                for (int i = 0; i < ModuleList.Count; ++i)
                {
                    if (ModuleList[i].ModuleType == ModuleType.TYPE_EX_IO)
                        ++count;
                }
                return count;
            }
        }
        #endregion
        #endregion

        // The following members are used by drag and drop
        #region dragdrop_param
        /// <summary>
        /// The module on which the mouse is down at source
        /// </summary>
        private DevModule srcModule;

        /// <summary>
        /// The element on which the mouse is down at source
        /// </summary>
        private DevElement srcElement;

        /// <summary>
        /// the sub ID(in range of [0,3]) for the srcElement
        /// </summary>
        private int srcElementSubID;

        /// <summary>
        /// The module on which the mouse is up at target
        /// </summary>
        private DevModule tgtModule;

        /// <summary>
        /// 上次选中的DevElement
        /// </summary>
        private DevElement selectedElement;

        /// <summary>
        /// Edited flag, with timestamps
        /// </summary>
        private bool edited;
        private DateTime lastEditTime;   // timestamp for last edit
        /// <summary>
        /// Like lastEditTime, this is only stored and read through its property; nothing in this
        /// class writes it.
        /// </summary>
        private DateTime lastsaveTime;

        /// <summary>
        /// List index of srcModule, written by MouseDown, MouseMove and the parameterless
        /// RemoveModule. It is -1 when no module is hovered or after MouseUp, and 0 in a fresh
        /// instance. MoveSrcModuleTo and FindSubOrderNumberChangedModules read it.
        /// </summary>
        private int moduleSrcIndex;
        /// <summary>
        /// Index where a module was last inserted or moved to. MouseUp resets it to -1, and
        /// FindSubOrderNumberChangedModules treats -1 with a source module set as a removal,
        /// checking from the removed position to the end.
        /// </summary>
        private int moduleTarIndex;
        #endregion

        #region property
        /// <summary>
        /// These drag-and-drop properties get and set the fields directly with no checks.
        /// MouseDown, MouseMove, MouseUp and the FindHovered* methods write the same fields, so a
        /// value set here can be overwritten by the next mouse event.
        /// </summary>
        public DevModule SrcModule
        {
            get { return srcModule; }
            set { srcModule = value; }
        }

        public DevElement SrcElement
        {
            get { return srcElement; }
            set { srcElement = value; }
        }
        public DevModule TgtModule
        {
            get { return tgtModule; }
            set { tgtModule = value; }
        }
        public int SrcElementSubID
        {
            get { return srcElementSubID; }
            set { srcElementSubID = value; }
        }

        public int ModuleSrcIndex
        {
            get { return moduleSrcIndex; }
            set { moduleSrcIndex = value; }
        }

        public int ModuleTarIndex
        {
            get { return moduleTarIndex; }
            set { moduleTarIndex = value; }
        }

        /// <summary>
        /// The flag is only stored and exposed; no method in this class sets or clears it.
        /// </summary>
        public bool Edited
        {
            get { return edited; }
            set { edited = value; }
        }

        public DateTime LastEditTime
        {
            get { return lastEditTime; }
            set { lastEditTime = value; }
        }
        
        public DateTime LastSaveTime
        {
            get { return lastsaveTime; }
            set { lastsaveTime = value; }
        }
        #endregion

        #region Module Operations
        /// <summary>
        /// Can add the specified module devModule
        /// </summary>
        /// <param name="devModule">The specified modle</param>
        /// <returns>The specified module can be added or not</returns>
        public bool CanAddModule(DevModule devModule)
        {
            // Null is refused. A main-type module is allowed only when none exists yet, and
            // TYPE_EX_IO or TYPE_EX_EN only while fewer than 13 expansions are present, so the
            // 14th is refused. Any other type passes.
            if (devModule == null)
                return false;
            if (devModule.ModuleType == ModuleType.TYPE_MC12 ||
                    devModule.ModuleType == ModuleType.TYPE_MC20)
            {
                if (MainModule != null)
                    return false;
            }
            else if (devModule.ModuleType == ModuleType.TYPE_EX_IO ||
                devModule.ModuleType == ModuleType.TYPE_EX_EN)
            {
                if (ExModuleCount >= 13)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Add main module
        /// </summary>
        /// <param name="devModule">The specified module</param>
        /// <returns>Whether the main modle added or not</returns>
        public bool AddMainModule(DevModule devModule)
        {
            // Works only when no main module exists and the candidate has a main type. The
            // position for index 0 is (leftPadding, moduleTop) whatever the list holds. Modules
            // already in the list are not shifted right to make room.
            if ((MainModule == null) && (devModule != null))
            {
                if ((devModule.ModuleType == ModuleType.TYPE_MC12) ||
                    (devModule.ModuleType == ModuleType.TYPE_MC20))
                {
                    PointF pointF = GetModulePosition(0);
                    devModule.Location = pointF;

                    ModuleList.Insert(0, devModule);
                    // Total and sub order numbers start at 0, and the -1 originals mark the module
                    // as having no previous place.
                    devModule.TotalOrderNum = 0;
                    devModule.OriTotalOrderNum = -1;
                    devModule.SubOrderNum = 0;
                    devModule.OriSubOrderNum = -1;

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Add new module
        /// </summary>
        /// <param name="devModule">The specified module</param>
        /// <returns>Add or not</returns>
        public bool AddModule(DevModule devModule)
        {
            // Appends after the last module. The position is computed from the count before Add,
            // so it lands right of the current last module. AddModule sets no order numbers,
            // unlike InsertModule.
            if (CanAddModule(devModule))
            {
                int index = ModuleList.Count;
                PointF pointF = GetModulePosition(index);
                devModule.Location = pointF;

                ModuleList.Add(devModule);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 该函数默认index为导入模块列表最右边，无需更新在其之前的模块的总序号和分类序号
        /// 但是，只能更新在其之初始化后的模块(总序号等于插入点的模块及其之后的模块)的总序号和分类序号
        /// </summary>
        /// <param name="insertIndex"></param>
        public void UpdateModuleOrderNumAfterInsertModule(int insertIndex)
        {
            // Called after the list already holds the new module at insertIndex; nothing happens
            // when insertIndex is at or past ModuleCount. From insertIndex to the end,
            // TotalOrderNum becomes the list index, with the old value saved in OriTotalOrderNum.
            // Modules before insertIndex and modules of other types after it keep their
            // SubOrderNum.
            if (insertIndex < ModuleCount)
            {
                for (int i = insertIndex; i < ModuleCount; ++i)
                {
                    ModuleList[i].OriTotalOrderNum = ModuleList[i].TotalOrderNum;
                    ModuleList[i].TotalOrderNum = i;
                }

                // The inserted module's SubOrderNum is the count of same-type modules before it.
                // Inserting an IO at 2 into [main, IO, EN, IO] gives [main, IO, IO(new), EN, IO],
                // where the new IO gets 1 and the later IO is renumbered to 2.
                int insertModuleSubOrderNum = 0;
                for (int i = 0; i < insertIndex; i++)
                {
                    if (ModuleList[i].ModuleType == ModuleList[insertIndex].ModuleType)
                        ++insertModuleSubOrderNum;
                }
                ModuleList[insertIndex].OriSubOrderNum = ModuleList[insertIndex].SubOrderNum;
                ModuleList[insertIndex].SubOrderNum = insertModuleSubOrderNum;
               
                // Later modules of the same type get consecutive numbers following the inserted
                // one; each keeps its old value in OriSubOrderNum so
                // FindSubOrderNumberChangedModules can detect the change.
                insertModuleSubOrderNum += 1;
                for (int i = insertIndex+1; i < ModuleCount; ++i)
                {
                    if (ModuleList[i].ModuleType == ModuleList[insertIndex].ModuleType)
                    {
                        ModuleList[i].OriSubOrderNum = ModuleList[i].SubOrderNum;
                        ModuleList[i].SubOrderNum = insertModuleSubOrderNum;
                        insertModuleSubOrderNum += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Must run after the module has been removed, because the new list indices become
        /// TotalOrderNum from deleteIndex on; nothing happens when deleteIndex is at or past the
        /// new count.
        /// </summary>
        public void UpdateModuleOrderNumAfterDeleteModule(ModuleType deleteModuleType, int deleteIndex)
        {
            if (deleteIndex < ModuleCount)
            {
                for (int i = deleteIndex; i < ModuleCount; ++i)
                {
                    ModuleList[i].OriTotalOrderNum = ModuleList[i].TotalOrderNum;
                    ModuleList[i].TotalOrderNum = i;
                }

                // Each module of the removed type at or after deleteIndex drops its SubOrderNum by
                // one, on the assumption that the numbers were consecutive. Removing index 1 from
                // [main, IO, IO, IO] turns the remaining IO numbers 1 and 2 into 0 and 1.
                for (int i = deleteIndex; i < ModuleCount; i++)
                {
                    if (ModuleList[i].ModuleType == deleteModuleType)
                    {
                        ModuleList[i].OriSubOrderNum = ModuleList[i].SubOrderNum;
                        ModuleList[i].SubOrderNum = ModuleList[i].SubOrderNum - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Insert the specified module at specfied index to the modle list
        /// </summary>
        /// <param name="index">The specified index</param>
        /// <param name="devModule">The specified module</param>
        /// <returns>Whether the module can be inserted or not</returns>
        public bool InsertModule(int index, DevModule devModule)
        {
            // Null is refused. No CanAddModule check is made here; InsertModuleAt applies its own
            // limits first.
            if (devModule != null)
            {
                // The index is clamped to the range 1 through ModuleCount, which keeps slot 0 for
                // the main module. On an empty list, 0 becomes 1 and is then clamped back to 0.
                if (index <= 1)
                {
                    index = 1;
                }
                if (index > ModuleCount)
                {
                    index = ModuleCount;
                }
                
                // The position is computed from the modules before index, which the insert does
                // not change, so taking it before the insert is correct.
                PointF pointF = GetModulePosition(index);
                devModule.Location = pointF;

                // Modules at and after index are shifted right by the new module's width plus the
                // interval before the insert, so the new module itself is not shifted.
                OffsetModulesAfter(index, new SizeF(devModule.Width + moduleInterval, 0f));
                ModuleList.Insert(index, devModule);
                UpdateModuleOrderNumAfterInsertModule(index); // 插入模块后更新在该模块后的所有模块排序号 
                // Recording the target index and module lets FindSubOrderNumberChangedModules
                // check from the insertion point to the end when no source module is set.
                ModuleTarIndex = index;
                TgtModule = devModule;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Insert the specified module at the specified point
        /// </summary>
        /// <param name="pfMouse"> The specified point </param>
        /// <param name="devModule"> The specified module </param>
        /// <returns> Whether the module inserted of not </returns>
        public bool InsertModuleAt(PointF pfMouse, DevModule devModule)
        {
            // Limits are checked before the index is resolved. A main type is refused while one
            // exists. TYPE_EX_IO is refused at 14 expansions, and TYPE_EX_EN also at two EN
            // modules. Other types are not limited here.
            if (devModule == null)
                return false;
            if (devModule.ModuleType == ModuleType.TYPE_MC12 || devModule.ModuleType == ModuleType.TYPE_MC20)
            {
                if (ContainsMainModule)
                    return false;
            }
            else if (devModule.ModuleType == ModuleType.TYPE_EX_IO)
            {
                if (ExModuleCount >= 14)
                    return false;
            }
            else if (devModule.ModuleType == ModuleType.TYPE_EX_EN)
            {
                if (ExENModuleCount >= 2 || ExModuleCount >= 14)
                    return false;
            }

            // On an empty list the module goes to index 0.
            int index = GetIndexOfModuleToInsertAt(pfMouse);
            // InsertModule then clamps the hovered index to at least 1 and at most ModuleCount, so
            // a drop over the main module inserts just after it.
            return InsertModule(index, devModule);
        }

        /// <summary>
        /// Remove the specified module from the module list
        /// </summary>
        /// <param name="devModule"> The specified module </param>
        public void RemoveModule(DevModule devModule)
        {
            // Null or a module not in the list is ignored.
            if (devModule != null)
            {
                int index = ModuleList.IndexOf(devModule);
                if (index >= 0)
                {
                    // The shift is the negative of width plus interval, so closing the gap undoes
                    // what InsertModule added. It is applied after Remove, when index already
                    // points at the module that followed. This overload does not renumber order
                    // numbers.
                    SizeF sizeF = new SizeF(-devModule.Width - moduleInterval, 0);
                    ModuleList.Remove(devModule);
                    OffsetModulesAfter(index, sizeF);
                }
            }
        }

        /// <summary>
        /// Remove the source module from the module list
        /// </summary>
        public void RemoveModule()
        {
            // Removes the current source module, usually set by MouseDown. moduleSrcIndex keeps
            // the removed position, which FindSubOrderNumberChangedModules uses as its start when
            // ModuleTarIndex is -1.
            if (srcModule != null)
            {
                moduleSrcIndex = ModuleList.IndexOf(srcModule);
                if (moduleSrcIndex >= 0)
                {
                    SizeF sizeF = new SizeF(-srcModule.Width - moduleInterval, 0);
                    ModuleList.Remove(srcModule);
                    OffsetModulesAfter(moduleSrcIndex, sizeF);

                    // 更新删除模块后模块的序号, 更新的原则是分别处理不同类型的模块
                    UpdateModuleOrderNumAfterDeleteModule(srcModule.ModuleType, ModuleSrcIndex);
                }
            }
        }

        /// <summary>
        /// Remove the module at the speciffied position
        /// </summary>
        /// <param name="index"> The specified position </param>
        public void RemoveModuleAt(int index)
        {
            // GetModuleAt returns null for an index past the end, in which case nothing happens.
            // This overload shifts the following modules but does not renumber order numbers.
            DevModule devModule = GetModuleAt(index);
            if (devModule != null)
            {
                SizeF sizeF = new SizeF(-devModule.Width - moduleInterval, 0);
                ModuleList.Remove(devModule);
                OffsetModulesAfter(index, sizeF);
            }
        }

        /// <summary>
        /// Get the module at the specified positionindw
        /// </summary>
        /// <param name="index"> The specified position </param>
        /// <returns> The module at the specified position </returns>
        public DevModule GetModuleAt(int index)
        {
            // Only the upper bound is checked; an index at or past Count yields null.
            if (index < ModuleList.Count)
            {
                return ModuleList[index];
            }
            return null;
        }

        #region 绘图
        /// <summary>
        /// Draw devMoudle on specified graphics
        /// </summary>
        /// <param name="graphics"> The specified graphics </param>
        public void Draw(Graphics graphics)
        {
            // Modules are drawn in list order, so where two overlap, the later one paints over the
            // earlier one.
            for (int i = 0; i < ModuleList.Count; ++i)
            {
                ModuleList[i].Draw(graphics);
            }
        }

        #endregion

        #region 模块移动
        /// <summary>
        /// Find the module where the mouse hovered 
        /// </summary>
        /// <param name="pfMouse"> The mouse position </param>
        /// <returns> The module where the mouse hovered </returns>
        public DevModule FindHoveredModule(PointF pfMouse)
        {
            // Each module's rectangle is enlarged by half of leftPadding on every side, so gaps
            // narrower than leftPadding still hit a module. With Left 10, Right 110 and padding
            // 10, X from 5 up to but not including 115 matches. The right edge is exclusive and
            // the bottom inclusive, and the first match in list order wins.
            DevModule module = null;
            for(int i = 0; i < ModuleList.Count; ++ i)
            {
                if (ModuleList[i].Left - leftPadding / 2 <= pfMouse.X && pfMouse.X < ModuleList[i].Right + leftPadding / 2
                    && ModuleList[i].Top - leftPadding / 2 <= pfMouse.Y && pfMouse.Y <= ModuleList[i].Bottom + leftPadding / 2)
                {
                    module = ModuleList[i];
                    break;
                }
            }
            return module;
        }

        /// <summary>
        /// Find the module as a target part of drag and drop where the mouse hovered 
        /// </summary>
        /// <param name="pfMouse"> The mouse position </param>
        /// <returns> The module where the mouse hovered </returns>
        public DevModule FindHoveredTarModule(PointF pfMouse)
        {
            // Also stores the result in tgtModule, which replaces any earlier target, including
            // with null.
            tgtModule = FindHoveredModule(pfMouse);
            return tgtModule;
        }

        /// <summary>
        /// Find the module as a source part of drag and drop where the mouse hovered 
        /// </summary>
        /// <param name="pfMouse"> The mouse position </param>
        /// <returns> The module where the mouse hovered </returns>
        public DevModule FindHoveredSrcModule(PointF pfMouse)
        {
            // Also stores the result in srcModule, which FindHoveredElement reads next.
            srcModule = FindHoveredModule(pfMouse);
            return srcModule;
        }

        #endregion

        #region 元件移动
        /// <summary>
        /// Narrows the candidates to modules whose CanAddElement accepts the element, then picks
        /// the nearest one; it returns null when none accepts.
        /// </summary>
        public DevModule FindClosestModuleToInsertElementAt(DevElement devElement, PointF pointF)
        {
            List<DevModule> devModules = FindModulesToInsertElement(devElement);
            DevModule devModule = null;
            if (devModules != null)
            {
                devModule = FindClosestModuleFromPoint(devModules, pointF);
            }
            return devModule;
        }

        /// <summary>
        /// Returns an empty list, not null, when no module accepts the element.
        /// </summary>
        private List<DevModule> FindModulesToInsertElement(DevElement devElement)
        {
            List<DevModule> devModules = new List<DevModule>();
            for (int i = 0; i < ModuleCount; ++i)
            {
                if (ModuleList[i].CanAddElement(devElement))
                    devModules.Add(ModuleList[i]);
            }
            return devModules;
        }

        /// <summary>
        /// 考虑扩展Module的区域，在指点点，计算与Module的距离，找到最接近指定点的Module
        /// </summary>
        /// <param name="devModules"></param>
        /// <param name="pointF"></param>
        /// <returns></returns>
        private DevModule FindClosestModuleFromPoint(List<DevModule> devModules, PointF pointF)
        {
            // Distances are measured to each module's rectangle enlarged by moduleInterval in both
            // directions. Comparing with a strict greater-than means a tie goes to the earlier
            // module, and maxIndex holds the position of the smallest distance.
            if (devModules != null && devModules.Count > 0)
            {
                double distance = devModules[0].DistanceFromPointAfterExtend(pointF, new SizeF(moduleInterval, moduleInterval));
                double comp = 0;
                int maxIndex = 0;
                for (int i = 1; i < devModules.Count; ++i)
                {
                    comp = devModules[i].DistanceFromPointAfterExtend(pointF, new SizeF(moduleInterval, moduleInterval));
                    if (distance > comp)
                    {
                        distance = comp;
                        maxIndex = i;
                    }
                }
                return devModules[maxIndex];
            }                
            return null;
        }

        /// <summary>
        /// Find the element where the mouse hovered
        /// </summary>
        /// <param name="pfMouse"> The mouse position </param>
        /// <returns> The element where the mouse hovered </returns>
        public DevElement FindHoveredElement(PointF pfMouse)
        {
            // srcModule must already be set, for example by FindHoveredSrcModule or MouseDown; the
            // hovered element, possibly null, becomes the new srcElement.
            srcElement = srcModule.GetElmentHovered(pfMouse);
            return srcElement;
        }

        /// <summary>
        /// Move the source element to the target module at the specified position
        /// </summary>
        /// <param name="pointF"> The specified position </param>
        /// <returns> Movable or not </returns>
        public bool MoveSrcElementToTarModuleAt(PointF pointF)
        {
            // Removes the source element and adds it to the target without calling CanAddElement,
            // and either step is skipped when its module is null. The result is true either way.
            if (SrcModule != null)
                SrcModule.RemoveElement(SrcElement);
            if (tgtModule != null)
                tgtModule.AddElement(srcElement, pointF);
            return true;
        }

        #region Move Module
        /// <summary>
        /// Move the source module to the target position
        /// </summary>
        /// <param name="pointF"> The specified position </param>
        /// <returns> The source module movable or not </returns>
        public bool MoveSrcModuleTo(PointF pointF)
        {
            // A main-type module is never moved. ModuleSrcIndex must hold srcModule's current
            // index, as MouseDown records it.
            if (srcModule.ModuleType == ModuleType.TYPE_MC12 || srcModule.ModuleType == ModuleType.TYPE_MC20)
                return false;

            // The hovered module's index means insert before it, and ModuleCount means append.
            // Raising the index to at least 1 keeps slot 0 for the main module.
            ModuleTarIndex = this.GetIndexOfModuleToInsertAt(pointF);
            if (ModuleTarIndex <= 1)
                ModuleTarIndex = 1;
            
            // Inserting before itself or before its direct successor would leave the order
            // unchanged, so both count as not moved.
            if (ModuleSrcIndex == ModuleTarIndex || ModuleSrcIndex == (ModuleTarIndex - 1))
            {
                return false;
            }

            // Drop past the last module: the source is moved to the end, and every index from the
            // old source position to the end is repositioned and renumbered. The loop runs
            // downward, which is harmless because positions and sub numbers depend only on the
            // modules before each index.
            if (ModuleTarIndex == ModuleCount)
            {
                ModuleList.RemoveAt(ModuleSrcIndex);
                ModuleList.Add(srcModule);
                int i = ModuleSrcIndex < (ModuleCount - 1) ? ModuleSrcIndex : (ModuleCount - 1);
                for (int j = (ModuleCount - 1); j >= i; --j)
                {
                    AdjustModuleLocation(j);
                    AdjustModuleTotalOrderNum(j);
                    AdjustModuleSubOrderNum(j, srcModule.ModuleType);
                }
            }
            else if (ModuleSrcIndex > ModuleTarIndex)
            {
                // Moving left: the source is removed first, so indices before it are unchanged and
                // the insert at ModuleTarIndex lands before the hovered module. Indices from the
                // target to the old source position are then recomputed.
                ModuleList.RemoveAt(ModuleSrcIndex);
                ModuleList.Insert(ModuleTarIndex, SrcModule);

                int start = ModuleSrcIndex < ModuleTarIndex ? ModuleSrcIndex : ModuleTarIndex;
                int end = ModuleSrcIndex < ModuleTarIndex ? ModuleTarIndex : ModuleSrcIndex;
                for (int i = end; i >= start; --i)
                {
                    AdjustModuleLocation(i);
                    AdjustModuleTotalOrderNum(i);
                    AdjustModuleSubOrderNum(i, srcModule.ModuleType);
                }
            }
            else
            {
                // Moving right: removing the source shifts later modules left by one, so the
                // target is decremented to stay in front of the hovered module. For [main, A, B,
                // C], moving A (1) onto C (3) gives target 2 and [main, B, A, C].
                ModuleList.RemoveAt(ModuleSrcIndex);
                --ModuleTarIndex;
                ModuleList.Insert(ModuleTarIndex, SrcModule);

                int start = ModuleSrcIndex < ModuleTarIndex ? ModuleSrcIndex : ModuleTarIndex;
                int end = ModuleSrcIndex < ModuleTarIndex ? ModuleTarIndex : ModuleSrcIndex;
                for (int i = end; i >= start; --i)
                {
                    AdjustModuleLocation(i);
                    AdjustModuleTotalOrderNum(i);
                    // Only modules of the moved module's type get new sub numbers; other types
                    // keep their per-type order inside the span.
                    AdjustModuleSubOrderNum(i, srcModule.ModuleType);
                }
            }
            // The recomputed span always includes the module's new index, so its TotalOrderNum is
            // current and becomes the reported target index.
            ModuleTarIndex = this.SrcModule.TotalOrderNum;
            return true;
        }

        /// <summary>
        /// Bounds may come in either order and are inclusive. A module counts only if it has the
        /// given type and its OriSubOrderNum differs from SubOrderNum, so sub numbers must be saved
        /// through the Adjust/Update helpers before this runs.
        /// </summary>
        public List<DevModule> FindSubOrderNumberChangedModulesBetween(int startIndex, int endIndex, ModuleType moduleType)
        {
            List<DevModule> devModules = new List<DevModule>();
            int start = startIndex < endIndex ? startIndex : endIndex;
            int end = startIndex < endIndex ? endIndex : startIndex;
            for (int i = start; i <= end; ++i)
            {
                if (ModuleList[i].ModuleType == moduleType)
                {
                    if (ModuleList[i].OriSubOrderNum != ModuleList[i].SubOrderNum)
                        devModules.Add(ModuleList[i]);
                }
            }
            return devModules;
        }

        /// <summary>
        /// Picks the span from the drag state, checking SrcModule first. With a source and
        /// ModuleTarIndex -1, it covers from the removed slot to the end. With a source and a
        /// target, it covers from source to target. With only a target, set by InsertModule, it
        /// covers from the insertion point to the end. Call it before MouseUp resets these fields.
        /// </summary>
        public List<DevModule> FindSubOrderNumberChangedModules(ModuleType moduleType)
        {
            List<DevModule> devModules = new List<DevModule>();
            int start = -1, end = -1;
            if (SrcModule != null)
            {
                if (ModuleTarIndex == -1)
                {
                    start = ModuleSrcIndex;
                    end = ModuleCount - 1;
                }
                else
                {
                    start = ModuleSrcIndex < ModuleTarIndex ? ModuleSrcIndex : ModuleTarIndex;
                    end = ModuleSrcIndex < ModuleTarIndex ? ModuleTarIndex : ModuleSrcIndex;
                }
            }
            else if (TgtModule != null)
            {
                start = ModuleTarIndex;
                end = ModuleCount - 1;
            }
            return FindSubOrderNumberChangedModulesBetween(start, end, moduleType);
        }

        /// <summary>
        /// Swaps two in-range modules and repositions everything from the smaller index on, because
        /// different widths move every module between and after them. Only the two swapped modules
        /// get new TotalOrderNum values.
        /// </summary>
        private void ExchangeModules(int moduleIndex1, int moduleIndex2)
        {
            if (moduleIndex1 >= 0 && moduleIndex1 < ModuleCount
                && moduleIndex2 >= 0 && moduleIndex2 < ModuleCount)
            {
                DevModule devModule1 = ModuleList[moduleIndex1];
                DevModule devModule2 = ModuleList[moduleIndex2];
                if (devModule1 != null && devModule2 != null)
                {
                    ModuleList[moduleIndex1] = devModule2;
                    ModuleList[moduleIndex2] = devModule1;
                    int start = moduleIndex1 < moduleIndex2 ? moduleIndex1 : moduleIndex2;

                    for (int i = start; i < ModuleCount; ++i)
                    {
                        AdjustModuleLocation(i);
                    }
                    AdjustModuleTotalOrderNum(moduleIndex1);
                    AdjustModuleTotalOrderNum(moduleIndex2);
                }
            }
            else if (moduleIndex1 >= 0 && moduleIndex1 < ModuleCount
                && moduleIndex2 == ModuleCount)
            {
                DevModule devModule1 = ModuleList[moduleIndex1];
                if (devModule1 != null)
                {
                    for (int i = moduleIndex1; i < ModuleCount - 1; ++i)
                    {
                        ModuleList[i] = ModuleList[i + 1];
                        AdjustModuleLocation(i);
                        AdjustModuleTotalOrderNum(i);
                    }
                    ModuleList[ModuleCount - 1] = devModule1;
                    AdjustModuleLocation(ModuleCount - 1);
                    AdjustModuleTotalOrderNum(ModuleCount - 1);
                }
            }
        }

        /// <summary>
        /// Swaps by reference using GetModuleIndex and sets TotalOrderNum directly, so
        /// OriTotalOrderNum is not updated here, unlike AdjustModuleTotalOrderNum.
        /// </summary>
        private void ExchangeModules(DevModule devModule1, DevModule devModule2)
        {
            if (devModule1 != null && devModule2 != null)
            {
                int moduleIndex1 = GetModuleIndex(devModule1);
                int moduleIndex2 = GetModuleIndex(devModule2);
                if (moduleIndex1 >= 0 && moduleIndex1 < ModuleCount
                    && moduleIndex2 >= 0 && moduleIndex2 < ModuleCount)
                {
                    ModuleList[moduleIndex1] = devModule2;
                    ModuleList[moduleIndex2] = devModule1;
                    ModuleList[moduleIndex1].TotalOrderNum = moduleIndex1;
                    ModuleList[moduleIndex2].TotalOrderNum = moduleIndex2;
                    int start = moduleIndex1 < moduleIndex2 ? moduleIndex1 : moduleIndex2;
                    for (int i = start; i < ModuleCount; ++i)
                    {
                        AdjustModuleLocation(i);
                    }
                }
            }
        }

        /// <summary>
        /// An out-of-range index, such as -1 from GetModuleIndex, is ignored; otherwise the
        /// module's location is recomputed from the widths of the modules before it.
        /// </summary>
        private void AdjustModuleLocation(int index)
        {
            if (index >= 0 && index < ModuleCount)
            {
                PointF pointF = GetModulePosition(index);
                ModuleList[index].Location = pointF;
            }
        }

        /// <summary>
        /// A module not in the list gives -1, so nothing is moved.
        /// </summary>
        private void AdjustModuleLocation(DevModule devModule)
        {
            int index = GetModuleIndex(devModule);
            AdjustModuleLocation(index);
        }

        /// <summary>
        /// 调整某个模块的总序号，从0开始
        /// </summary>
        /// <param name="index"></param>
        private void AdjustModuleTotalOrderNum(int index)
        {
            // Saves the old number in OriTotalOrderNum before setting it to the current list
            // index, so a later comparison shows which modules changed.
            if (index >= 0 && index < ModuleCount)
            {
                ModuleList[index].OriTotalOrderNum = ModuleList[index].TotalOrderNum;
                ModuleList[index].TotalOrderNum = index;
            }
        }

        /// <summary>
        /// 获得某个index之前的所在模块的数量
        /// </summary>
        /// <param name="index"></param>
        /// <param name="moduleType"></param>
        /// <returns></returns>
        private int GetSampleTypeModuleCountBefore(int index, ModuleType moduleType)
        {
            // Counts modules of moduleType strictly before index; an out-of-range index returns 0.
            int sampleTypeModuleCountBefore = 0;
            if (index >= 0 && index < ModuleCount)
            {
                for (int i = 0; i < index; ++i)
                {
                    if (ModuleList[i].ModuleType == moduleType)
                        ++sampleTypeModuleCountBefore;
                }
            }
            return sampleTypeModuleCountBefore;
        }

        /// <summary>
        /// 调整某个模块的分类序号，从0开始
        /// </summary>
        /// <param name="index"></param>
        private void AdjustModuleSubOrderNum(int index, ModuleType moduleType)
        {
            // Modules of another type are left alone. For [main, IO, EN, IO] at index 3 with type
            // IO, the count before is 1, so SubOrderNum becomes 1 and the old value goes to
            // OriSubOrderNum.
            if (index >= 0 && index < ModuleCount && ModuleList[index].ModuleType == moduleType)
            {
                int sampleTypeModuleCountBefore = GetSampleTypeModuleCountBefore(index, moduleType);
                ModuleList[index].OriSubOrderNum = ModuleList[index].SubOrderNum;
                ModuleList[index].SubOrderNum = sampleTypeModuleCountBefore;
            }
        }

        /// <summary>
        /// 基础模块、扩展IO模块、扩展EN模块，可拖入所有元件
        /// 扩展EN模块，可拖入CanAddElement的元件
        /// </summary>
        /// <param name="pfMouse"></param>
        /// <returns></returns>       
        public DevModule FindModuleToInsertElementAt(PointF pfMouse, DevElement devElement)
        {
            // Collects accepting modules and their distances to the point, using rectangles
            // enlarged by moduleInterval. It then keeps the smallest distance, with ties going to
            // the earlier module. It returns null for an empty list or when no module accepts.
            if (ModuleCount > 0)
            {
                DevModule devModule = null;
                List<DevModule> devModules = new List<DevModule>();
                List<float> distances = new List<float>();
                SizeF sizeF = new SizeF(moduleInterval, moduleInterval);
                for (int i = 0; i < ModuleList.Count; ++i)
                {
                    if (ModuleList[i].CanAddElement(devElement))
                    {
                        devModules.Add(ModuleList[i]);
                        distances.Add(ModuleList[i].DistanceFromPointAfterExtend(pfMouse, sizeF));
                    }
                }

                if (devModules.Count > 0)
                {
                    float minimumDistance = distances[0];
                    int minimumIndex = 0;
                    for (int i = 1; i < distances.Count; ++i)
                    {
                        if (minimumDistance > distances[i])
                        {
                            minimumDistance = distances[i];
                            minimumIndex = i;
                        }
                    }
                    devModule = devModules[minimumIndex];
                }

                return devModule;
            }
            return null;
        }

        /// <summary>
        /// 找到模块
        /// </summary>
        /// <param name="devModule">要查找的模块</param>
        /// <returns>模块的位置</returns>
        public int GetModuleIndex(DevModule devModule)
        {
            // Compares with == from the front and returns the first match, or -1 when the module,
            // including null, is not present.
            for (int i = 0; i < ModuleList.Count; ++i)
            {
                if (ModuleList[i] == devModule)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Get the modles after the specified one
        /// </summary>
        /// <param name="devModule"> The specified model </param>
        /// <returns> The modlues after the speci </returns>
        public List<DevModule> GetModulesAfter(DevModule devModule)
        {
            // Starts at the module's TotalOrderNum, which must equal its current list index, and
            // includes the module itself.
            List<DevModule> devModules = new List<DevModule>();
            for(int i = devModule.TotalOrderNum; i < ModuleList.Count; ++ i)
            {
                devModules.Add(ModuleList[i]);
            }
            return devModules;
        }

        /// <summary>
        /// Includes the module at moduleIndex and runs to the end; an index at or past Count yields
        /// an empty list.
        /// </summary>
        public List<DevModule> GetModulesAfter(int moduleIndex)
        {
            List<DevModule> devModules = new List<DevModule>();
            for (int i = moduleIndex; i < ModuleList.Count; ++i)
            {
                devModules.Add(ModuleList[i]);
            }
            return devModules;
        }


        /// <summary>
        /// Swaps reversed bounds, treats both ends as inclusive, and stops at the end of the list,
        /// so a too-large end is clamped.
        /// </summary>
        public List<DevModule> GetModulesBetween(int moduleStartIndex, int moduleEndIndex)
        {
            List<DevModule> devModules = new List<DevModule>();
            if (moduleStartIndex > moduleEndIndex)
            {
                int temp = moduleStartIndex;
                moduleStartIndex = moduleEndIndex;
                moduleEndIndex = temp;
            }
            for (int i = moduleStartIndex; i < ModuleList.Count && i <= moduleEndIndex; ++i)
            {
                devModules.Add(ModuleList[i]);
            }
            return devModules;
        }


        /// <summary>
        /// Includes index itself; modules of other types in that range are skipped.
        /// </summary>
        public List<DevModule> GetSameTypeModuleAfter(ModuleType moduleType, int index)
        {
            List<DevModule> devModules = new List<DevModule>();
            for (int i = index; i < ModuleList.Count; ++i)
            {
                if (ModuleList[i].ModuleType == moduleType)
                    devModules.Add(ModuleList[i]);
            }
            return devModules;
        }

        /// <summary>
        /// Get the position of the module to be inserted
        /// </summary>
        /// <param name="pfPosition"> The position </param>
        /// <returns> The position of the module to be inserted </returns>
        public int GetIndexOfModuleToInsertAt(PointF pfPosition)
        {
            // An empty list, or any X at or left of the first module's right edge, yields 0, and
            // callers that insert raise this to 1 (or the count of an empty list).
            if (ModuleList.Count == 0 || ModuleList[0].Right >= pfPosition.X)
                return 0;
            
            // Uses the same enlarged rectangle as FindHoveredModule. A point right of the first
            // module that lies over no enlarged module, including one above or below the strip or
            // in a gap wider than leftPadding, yields ModuleList.Count, which InsertModule and
            // MoveSrcModuleTo treat as append.
            for (int i = 0; i < ModuleList.Count; ++i)
            {
                if (ModuleList[i].Left - leftPadding / 2 <= pfPosition.X && pfPosition.X < ModuleList[i].Right + leftPadding / 2
                    && ModuleList[i].Top - leftPadding / 2 <= pfPosition.Y && pfPosition.Y <= ModuleList[i].Bottom + leftPadding / 2)
                    return i;
            }
            return ModuleList.Count;
        }

        /// <summary>
        /// Get the position of the specified module
        /// </summary>
        /// <param name="index"> The specified index </param>
        /// <returns> The location of the specified module </returns>
        public PointF GetModulePosition(int index)
        {
            // X is leftPadding plus width plus moduleInterval of each module before index, and Y
            // is moduleTop. With padding 10, widths 100 and 80 and interval 5, index 2 gives 200.
            // An index above Count throws from the list indexer.
            PointF pointF = new PointF();
            pointF.X += leftPadding;
            for (int i = 0; i < index; ++i)
            {
                pointF.X += ModuleList[i].Width + moduleInterval;
            }
            pointF.Y = moduleTop;
            return pointF;
        }

        /// <summary>
        /// Get the position where the module to be inserted 
        /// </summary>
        /// <param name="pfMouse"> The specified position </param>
        /// <returns> The position where the module to be inserted </returns>
        public PointF GetPositionOfModuleToInsertAt(PointF pfMouse)
        {
            // Shows where a module dropped at the pointer would start, using the same hovered
            // index that insertion uses, but before InsertModule raises it to at least 1.
            int index = GetIndexOfModuleToInsertAt(pfMouse);
            return GetModulePosition(index);
        }

        /// <summary>
        /// Offset the modules after the specified position
        /// </summary>
        /// <param name="index"> The specified position </param>
        /// <param name="sizeF"> The size </param>
        public void OffsetModulesAfter(int index, SizeF sizeF)
        {
            // Moves every module from index to the end by the same amount; a negative width closes
            // a gap.
            for (int i = index; i < ModuleList.Count; ++i)
                ModuleList[i].Offset(sizeF);
        }

        public bool ContainModule(DevModule devModule)
        {
            // Checks membership with List.Contains.
            return ModuleList.Contains(devModule);
        }
        #endregion
        #endregion

        #region 元件摆放
        /// <summary>
        /// Whether the devElement can be added 
        /// </summary>
        /// <param name="devElement"> The element </param>
        /// <returns> Can or not </returns>
        public bool CanAddElement(DevElement devElement)
        {
            // True as soon as any module accepts the element; false for an empty list.
            for (int i = 0; i < ModuleCount; ++i)
            {
                if (ModuleList[i].CanAddElement(devElement))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Whether the devElement can be added at the specified position
        /// </summary>
        /// <param name="pointF"> The specified position </param>
        /// <param name="devElement"> The element </param>
        /// <returns> Whether the element can be added or not </returns>
        public bool CanAddElementAt(PointF pointF, DevElement devElement)
        {
            // Only the module under the point, in its enlarged rectangle, is asked.
            DevModule devModule = FindHoveredModule(pointF);
            if (devModule != null && devModule.CanAddElement(devElement))
                return true;
            return false;
        }

        /// <summary>
        /// Add element at the specified point
        /// </summary>
        /// <param name="devElement"> The specified element </param>
        /// <param name="point"> The position </param>
        /// <returns> Added or not </returns>
        public bool AddElement(DevElement devElement, PointF point)
        {
            // The hovered module is stored in tgtModule even when the add is refused. The module
            // must also accept the element through CanAddElement.
            tgtModule = FindHoveredModule(point);
            if (tgtModule != null && tgtModule.CanAddElement(devElement))
            {
                // On a TYPE_MC12 target that already has elements, an element labelled "encoder"
                // is accepted only if the first existing "encoder" element has the same DIType. If
                // no "encoder" element is present, the checks below still run.
                if (tgtModule.ModuleType == ModuleType.TYPE_MC12 && tgtModule.DevElements.Count != 0 && devElement.FstLabelName == "encoder")
                {
                    for (int i = 0; i < tgtModule.DevElements.Count; i++)
                    {
                        if (tgtModule.DevElements[i].FstLabelName == "encoder")
                        {
                            if (devElement.DIType == tgtModule.DevElements[i].DIType)
                            {
                                tgtModule.AddElement(devElement, point);
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                else if (tgtModule.ModuleType == ModuleType.TYPE_EX_EN && tgtModule.DevElements.Count != 0 && devElement.DIType != DIType.TYPE_ENCODER_SSI)
                {
                    // On a TYPE_EX_EN target that already has elements, a non-SSI element must
                    // match the DIType of the first existing non-SSI element. If only SSI encoders
                    // are present, the checks below still run.
                    for (int i = 0; i < tgtModule.DevElements.Count; i++)
                    {
                        if (tgtModule.DevElements[i].DIType != DIType.TYPE_ENCODER_SSI)
                        {
                            if (devElement.DIType == tgtModule.DevElements[i].DIType)
                            {
                                tgtModule.AddElement(devElement, point);
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                // A fourwire element needs a free pair of test-output pins. The checks below
                // refuse it with a message when every pair on the module is held by another
                // element kind.
                if (devElement.Name == HardResource.fourwire)
                {
                    if (tgtModule.ModuleType == ModuleType.TYPE_MC12)
                    {
                        // On TYPE_MC12, the add is refused only when pin 0 or 1 and also pin 2 or
                        // 3 have a first element that is not fourwire. Only each pin's first
                        // element is inspected here.
                        if ((tgtModule.Pins[0] as TestOutputPin).ElementList.Count > 0 && (tgtModule.Pins[0] as TestOutputPin).ElementList[0].Name != HardResource.fourwire ||
                            (tgtModule.Pins[1] as TestOutputPin).ElementList.Count > 0 && (tgtModule.Pins[1] as TestOutputPin).ElementList[0].Name != HardResource.fourwire)
                        {
                            if ((tgtModule.Pins[2] as TestOutputPin).ElementList.Count > 0 && (tgtModule.Pins[2] as TestOutputPin).ElementList[0].Name != HardResource.fourwire ||
                                (tgtModule.Pins[3] as TestOutputPin).ElementList.Count > 0 && (tgtModule.Pins[3] as TestOutputPin).ElementList[0].Name != HardResource.fourwire)
                            {
                                MessageBox.Show(HardResource.nofourwiretip, HardResource.tip, MessageBoxButtons.OK);
                                return false;
                            }
                        }
                    }
                    if (tgtModule.ModuleType == ModuleType.TYPE_MC20)
                    {
                        // On TYPE_MC20 the pins checked are 26 and 27 and then 28 and 29, with the
                        // same rule as pins 0 to 3 on TYPE_MC12.
                        if ((tgtModule.Pins[26] as TestOutputPin).ElementList.Count > 0 && (tgtModule.Pins[26] as TestOutputPin).ElementList[0].Name != HardResource.fourwire ||
                            (tgtModule.Pins[27] as TestOutputPin).ElementList.Count > 0 && (tgtModule.Pins[27] as TestOutputPin).ElementList[0].Name != HardResource.fourwire)
                        {
                            if ((tgtModule.Pins[28] as TestOutputPin).ElementList.Count > 0 && (tgtModule.Pins[28] as TestOutputPin).ElementList[0].Name != HardResource.fourwire ||
                                (tgtModule.Pins[29] as TestOutputPin).ElementList.Count > 0 && (tgtModule.Pins[29] as TestOutputPin).ElementList[0].Name != HardResource.fourwire)
                            {
                                MessageBox.Show(HardResource.nofourwiretip, HardResource.tip, MessageBoxButtons.OK);
                                return false;
                            }
                        }
                    }
                    else if (tgtModule.ModuleType == ModuleType.TYPE_EX_IO)
                    {
                        // On TYPE_EX_IO only pins 8 and 9 are checked, so a foreign element on
                        // either one refuses the fourwire element.
                        if ((tgtModule.Pins[8] as TestOutputPin).ElementList.Count > 0 && (tgtModule.Pins[8] as TestOutputPin).ElementList[0].Name != HardResource.fourwire ||
                            (tgtModule.Pins[9] as TestOutputPin).ElementList.Count > 0 && (tgtModule.Pins[9] as TestOutputPin).ElementList[0].Name != HardResource.fourwire)
                        {
                            MessageBox.Show(HardResource.nofourwiretip, HardResource.tip, MessageBoxButtons.OK);
                            return false;
                        }
                    }

                    // Picks the pair. If every element already on pins 0 and 1 is fourwire, or the
                    // pins are empty, the first pair is used; otherwise the second. Unlike the
                    // refusal check, this loop inspects all elements on the pins.
                    if (tgtModule.ModuleType == ModuleType.TYPE_MC12)
                    {
                        bool pinok1 = true;
                        bool pinok2 = true;
                        for (int i = 0; i < (tgtModule.Pins[0] as TestOutputPin).ElementList.Count; i++)
                        {
                            if ((tgtModule.Pins[0] as TestOutputPin).ElementList[i].Name != HardResource.fourwire)
                            {
                                pinok1 = false; break;
                            }
                        }
                        for (int i = 0; i < (tgtModule.Pins[1] as TestOutputPin).ElementList.Count; i++)
                        {
                            if ((tgtModule.Pins[1] as TestOutputPin).ElementList[i].Name != HardResource.fourwire)
                            {
                                pinok2 = false; break;
                            }
                        }
                        if (pinok1 && pinok2)
                        {
                            // The values written are pair ids 0/1 or 2/3, not pin indexes, and
                            // UpdatTestOutPins is called after the add.
                            devElement.HardwareAttributes.ArrTstOutPinId[0] = 0;
                            devElement.HardwareAttributes.ArrTstOutPinId[1] = 1;
                            tgtModule.AddElement(devElement, point);
                            tgtModule.UpdatTestOutPins();
                            return true;
                        }
                        else
                        {
                            devElement.HardwareAttributes.ArrTstOutPinId[0] = 2;
                            devElement.HardwareAttributes.ArrTstOutPinId[1] = 3;
                            tgtModule.AddElement(devElement, point);
                            tgtModule.UpdatTestOutPins();
                            return true;
                        }
                    }
                    else if (tgtModule.ModuleType == ModuleType.TYPE_MC20)
                    {
                        // TYPE_MC20 tests pins 26 and 27 the same way and writes the same ids 0/1
                        // or 2/3.
                        bool pinok1 = true;
                        bool pinok2 = true;
                        for (int i = 0; i < (tgtModule.Pins[26] as TestOutputPin).ElementList.Count; i++)
                        {
                            if ((tgtModule.Pins[26] as TestOutputPin).ElementList[i].Name != HardResource.fourwire)
                            {
                                pinok1 = false; break;
                            }
                        }
                        for (int i = 0; i < (tgtModule.Pins[27] as TestOutputPin).ElementList.Count; i++)
                        {
                            if ((tgtModule.Pins[27] as TestOutputPin).ElementList[i].Name != HardResource.fourwire)
                            {
                                pinok2 = false; break;
                            }
                        }
                        if (pinok1 && pinok2)
                        {
                            devElement.HardwareAttributes.ArrTstOutPinId[0] = 0;
                            devElement.HardwareAttributes.ArrTstOutPinId[1] = 1;
                            tgtModule.AddElement(devElement, point);
                            tgtModule.UpdatTestOutPins();
                            return true;
                        }
                        else
                        {
                            devElement.HardwareAttributes.ArrTstOutPinId[0] = 2;
                            devElement.HardwareAttributes.ArrTstOutPinId[1] = 3;
                            tgtModule.AddElement(devElement, point);
                            tgtModule.UpdatTestOutPins();
                            return true;
                        }
                    }
                    else if (tgtModule.ModuleType == ModuleType.TYPE_EX_IO)
                    {
                        // TYPE_EX_IO has one pair, so ids 0 and 1 are used without further checks.
                        devElement.HardwareAttributes.ArrTstOutPinId[0] = 0;
                        devElement.HardwareAttributes.ArrTstOutPinId[1] = 1;
                        tgtModule.AddElement(devElement, point);
                        tgtModule.UpdatTestOutPins();
                        return true;
                    }
                }

                // Elements that pass the earlier rules, including fourwire elements on other
                // module types, are added with no test-output update.
                tgtModule.AddElement(devElement, point);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Remove the source element 
        /// </summary>
        /// <returns> The source element removable or not </returns>
        public bool RemoveElement()
        {
            // Needs both SrcElement and SrcModule. After removal the element reference is cleared,
            // and a TYPE_EX_EN module left with no elements is asked to switch its power pin image
            // with argument 0.
            if (SrcElement != null && SrcModule != null)
            {
                SrcModule.RemoveElement(SrcElement);
                SrcElement = null;
                if (SrcModule.ModuleType == ModuleType.TYPE_EX_EN)
                {
                    if (SrcModule.DevElements.Count == 0)
                        SrcModule.changepowerpinimage(0);
                }
            }
            return false;
        }

        /// <summary>
        /// DragDrop Implementation, move srcelement to the modle where pointf locates
        /// </summary>
        /// <param name="pointF"></param>
        /// <returns></returns>
        public bool MoveSrcElementTo(PointF pointF)
        {
            // The hovered module must accept the element and have the same ModuleType as the
            // source, so moves across module types are refused. srcModule must be set for that
            // comparison.
            tgtModule = FindHoveredModule(pointF);
            if (tgtModule != null && tgtModule.CanAddElement(SrcElement)
                && tgtModule.ModuleType == srcModule.ModuleType)
            {
                if (this.SrcModule == this.TgtModule)
                {
                    // Within one module, a whole element is removed and re-added at the point,
                    // while a partial element moves only the part chosen by SrcElementSubID. Test
                    // outputs on the module are then refreshed.
                    if (!SrcElement.Partial)
                    {
                        SrcModule.RemoveElement(SrcElement);
                        tgtModule.AddElement(SrcElement, pointF);
                    }
                    else
                    {
                        SrcModule.MoveElementSubTo(SrcElement, SrcElementSubID, pointF);
                    }
                    tgtModule.UpdatTestOutPins();
                }
                else
                {
                    // Moving between two modules of the same type removes the element from the
                    // source, adds it to the target and refreshes the target's test outputs.
                    SrcModule.RemoveElement(SrcElement);
                    tgtModule.AddElement(SrcElement, pointF);
                    tgtModule.UpdatTestOutPins();
                }
                return true;
            }
            return false;
        }
        #endregion

        #region 鼠标事件
        public void MouseDown(PointF pointF)
        {
            // Records the hovered module, its index (-1 when none), the hovered element and, if
            // there is one, the sub id of its part under the point. These values are what the drag
            // and move methods act on.
            srcModule = FindHoveredModule(pointF);
            ModuleSrcIndex = GetModuleIndex(srcModule);
            if (srcModule != null)
            {
                SrcElement = srcModule.GetElmentHovered(pointF);
                selectedElement = SrcElement;
                if (SrcElement != null)
                    SrcElementSubID = SrcElement.GetElementSubID(pointF);
            }
            else
            {
                SrcElement = null;
            }
        }

        public void MouseMove(PointF pointF)
        {
            // Runs the same steps as MouseDown, so hovering also rewrites the source fields and
            // the latest position decides the source.
            srcModule = FindHoveredModule(pointF);
            ModuleSrcIndex = GetModuleIndex(srcModule);
            if (srcModule != null)
            {
                SrcElement = srcModule.GetElmentHovered(pointF);
                selectedElement = SrcElement;
                if (SrcElement != null)
                    SrcElementSubID = SrcElement.GetElementSubID(pointF);
            }
            else
            {
                SrcElement = null;
            }
        }

        public void MouseUp(PointF pointF)
        {
            // Clears all drag state and sets the indexes and sub id to -1. Anything that reads
            // them, such as FindSubOrderNumberChangedModules, must run before this.
            SrcModule = null;
            TgtModule = null;
            SrcElement = null;
            SrcElementSubID = -1;
            ModuleSrcIndex = -1;
            ModuleTarIndex = -1;
        }

        public bool CanDragDrop()
        {
            // A drag can start only when the last mouse down or move found a module.
            return srcModule != null ? true : false;
        }

        public void DragOver(PointF pointF)
        {
            // FindHoveredTarModule has already stored the result, so this assignment writes the
            // same value.
            tgtModule = FindHoveredTarModule(pointF);
        }
        #endregion
        #endregion

        #region 波形需要的功能
        public void CalcElementAddress()
        {
            // For each module in list order, element addresses are computed before test-output
            // addresses.
            for (int i = 0; i < ModuleList.Count; ++ i)
            {
                ModuleList[i].CalcElementAddress();
                ModuleList[i].CalcElementTestOutAddress();
            }
        }
        public void UpdatTestOutPins()
        {
            // Refreshes test-output pins module by module in list order.
            for (int i = 0; i < ModuleList.Count; ++i)
            {
                ModuleList[i].UpdatTestOutPins();
            }
        }
        #endregion

        #region 序列化
        //constructor used for deserialize 
        public HardwareGraphic(SerializationInfo info, StreamingContext context)
        {
            // The keys must match those written in GetObjectData; moduleTop is stored under
            // "TopPadding". Drag state, selection, edited flag and timestamps are not restored and
            // keep their default values.
            leftPadding = (float)info.GetValue("LeftPadding", typeof(float));

            moduleTop = (float)info.GetValue("TopPadding", typeof(float));

            moduleInterval = (float)info.GetValue("ModuleInterval", typeof(float));

            m_moduleList = (List<DevModule>)info.GetValue("moduleList", typeof(List<DevModule>));

        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the three layout values and the module list are written, so a restored graphic
            // has its modules but no drag or edit state.
            info.AddValue("LeftPadding", leftPadding);
            info.AddValue("TopPadding", moduleTop);
            info.AddValue("ModuleInterval", moduleInterval);
            info.AddValue("moduleList", m_moduleList);

        }
        #endregion

        #region 增加MC12转换MC20的功能
        /// <summary>
        /// Remove the main module
        /// </summary>
        public void RemoveMainModule()        
        {
            // Removes main-type modules found during the scan. It neither repositions the
            // remaining modules nor renumbers them.
            for (int i = 0; i < ModuleCount; i++)
            {
                if (ModuleList[i].ModuleType == ModuleType.TYPE_MC12 || ModuleList[i].ModuleType == ModuleType.TYPE_MC20)
                {
                    ModuleList.RemoveAt(i);

                }
            }
        }
        /// <summary>
        /// Replace the main module with a new one
        /// </summary>
        public void ReplaceMainModule()
        {
            // MainModule must be non-null. The old one is kept in srcModule, and the replacement
            // of the other main type starts with order numbers 0 and originals -1.
            srcModule = MainModule; // record the main module to be removed
            DevModule devMod;
            if (MainModule.ModuleType == ModuleType.TYPE_MC12)
            {
                devMod = new DevModule("MC20");
            }
            else
            {
                devMod = new DevModule("MC12");
            }
            devMod.OriTotalOrderNum = -1;
            devMod.TotalOrderNum = 0;
            devMod.OriSubOrderNum = -1;
            devMod.SubOrderNum = 0;

            // Removing before inserting keeps a single main module at index 0. The elements of the
            // old module are not copied to the new one.
            RemoveMainModule(); // remove main module
            ModuleList.Insert(0, devMod); // insert new main module into the moduleList at the position originally belonged to the module to be removed

            // Every module is repositioned because the new main module's width may differ from the
            // old one's.
            for (int i = 0; i < ModuleCount; i++) // adjust the modules' place
            {
                AdjustModuleLocation(i);
            }

            // The new module is reported as the target, matching the way InsertModule records its
            // module.
            tgtModule = devMod;
        }

        #endregion
        /// <summary>
        /// 获取指定数字量扩展模块的顺序（该数字量扩展模块在数字量扩展模块中的顺序，从0开始）
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public int GetEnModuleOrder(DevModule module)
        {
            // Returns -1 for a module that is not TYPE_EX_EN, and otherwise its zero-based rank
            // among TYPE_EX_EN modules. In [main, EN, IO, EN] the second EN gives 1. A TYPE_EX_EN
            // module that is not in the list gets the last rank reached.
            if (module.ModuleType != ModuleType.TYPE_EX_EN)
                return -1;
            int order = -1;
            for (int i = 0; i < ModuleCount; ++i)
            {
                if (ModuleList[i].ModuleType == ModuleType.TYPE_EX_EN)
                {
                    ++order;
                    if (ModuleList[i] == module)
                        return order;
                }
            }
            return order;
        }
        /// <summary>
        /// 获取模块中某元件所处的库编号与在改库中的顺序号
        /// </summary>
        /// <param name="module"></param>
        /// <param name="element"></param>
        /// <param name="libOrder"></param>
        /// <param name="elementOrderInLib"></param>
        public void GetLibOrder(DevModule module, DevElement element, ref int libOrder, ref int elementOrderInLib)
        {
            // Lidar elements, and elements whose DIType has the TYPE_ENCODER flag set, go to lib 1
            // on the main module or to the EN rank plus 2 on an expansion, so the first EN module
            // is lib 2. The order inside the lib comes from the module.
            if (element.DIType == DIType.TYPE_LIDAR || (element.DIType & DIType.TYPE_ENCODER) != 0)
            {
                if (module.IsMainModule)
                    libOrder = 1;
                else
                    libOrder = GetEnModuleOrder(module) + 2;
                elementOrderInLib = module.GetEnElementOrder(element);
                return;
            }
            // TYPE_NOTDT elements go to lib 0, and their order adds the IO element counts of
            // earlier modules to the element's order in its own module. The value is accumulated
            // into the ref, so the caller must pass 0: with counts 4 and 3 and order 2 in the
            // third module the result is 9. Other DITypes leave both refs unchanged.
            if (element.DIType == DIType.TYPE_NOTDT)
            {
                libOrder = 0;
                for (int i = 0; i < ModuleCount; ++i)
                {
                    if (ModuleList[i] != module)
                        elementOrderInLib += ModuleList[i].GetIOElementCount();
                    else
                    {
                        elementOrderInLib += ModuleList[i].GetIOElementOrder(element);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 获取模块中某元件所处的库编号与在改库中的顺序号
        /// </summary>
        /// <param name="module"></param>
        /// <param name="elementIndex"></param>
        /// <param name="libOrder"></param>
        /// <param name="elementOrderInLib"></param>
        public void GetLibOrder(DevModule module, int elementIndex, ref int libOrder, ref int elementOrderInLib)
        {
            // Same rules as the element overload, but the element is read through the module's
            // indexer and the module computes its orders from elementIndex.
            if (module[elementIndex].DIType == DIType.TYPE_LIDAR || (module[elementIndex].DIType & DIType.TYPE_ENCODER) != 0)
            {
                if (module.IsMainModule)
                    libOrder = 1;
                else
                    libOrder = GetEnModuleOrder(module) + 2;
                elementOrderInLib = module.GetEnElementOrder(elementIndex);
                return;
            }
            if (module[elementIndex].DIType == DIType.TYPE_NOTDT)
            {
                libOrder = 0;
                for (int i = 0; i < ModuleCount; ++i)
                {
                    if (ModuleList[i] != module)
                        elementOrderInLib += ModuleList[i].GetIOElementCount();
                    else
                    {
                        elementOrderInLib += ModuleList[i].GetIOElementOrder(elementIndex);
                        return;
                    }
                }
            }
        }

        #region 新增beginonLegendlabel.Paint

        /// <summary>
        /// The size comes from TotalWidth and Height truncated to int, so the width includes the
        /// trailing interval. The Graphics is disposed here; the caller owns the returned Bitmap
        /// and must dispose it.
        /// </summary>
        public Bitmap GetBitmap()
        {
            Bitmap image = new Bitmap((int)this.TotalWidth, (int)this.Height);
            Graphics graphics = Graphics.FromImage(image);
            graphics.Clear(SystemColors.Control);

            // Set properties
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality; // new function
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            graphics.PageUnit = GraphicsUnit.Pixel;

            // Draw module
            Draw(graphics);

            graphics.Dispose();
            return image;
        }

        #endregion

        #region trace
        /// <summary>
        /// 根据地址查找该通道对应的pin列表，一般情况下，该列表只有一个Pin,解决线包含在element里面的问题；
        /// </summary>
        /// <param name="addrPar">地址</param>
        /// <returns>该通道对应的pin</returns>
        public List<Pin> SearchPinByAddr(byte[] addrPar)
        {
            // Modules are searched in list order and the first non-empty result is returned; an
            // empty list means no module has a pin at that address.
            List<Pin> pins = new List<Pin>();
            for (int i = 0; i < ModuleCount; ++i)
            {
                pins = ModuleList[i].SearchPinsByAddr(addrPar);
                if (pins.Count > 0)
                    break;
            }
            return pins;
        }

        /// <summary>
        /// 根据地址查找该通道对应的pin名称，多个名称以空格分隔；
        /// </summary>
        /// <param name="addrs">地址</param>
        /// <returns>该通道对应的pin名称</returns>
        public string SearchPinNamesByAddrs(byte[] addrs)
        {
            // Joins pin names with a single space and adds no trailing separator; it returns an
            // empty string when no pin matches.
            List<Pin> pins = SearchPinByAddr(addrs);
            string pinNames = "";
            for (int i = 0; i < pins.Count; ++i)
            {
                pinNames += pins[i].Name;
                if (i + 1 < pins.Count)
                    pinNames += " ";
            }
            return pinNames;
        }

        /// <summary>
        /// 根据addrPar 寻找对应的device_element
        /// </summary>
        /// <param name="addrPar">Module,String element,String pinName,int elementid</param>
        /// <returns>该通道对应的element</returns>
        public DevElement SearchDevElementByAddr(byte[] addrPar)
        {
            // Returns the first element found, searching modules in list order, or null.
            DevElement element=null;
            for (int i = 0; i < ModuleCount; ++i)
            {

                element = ModuleList[i].SearchDevElementByAddr(addrPar);
                if (element != null)
                    return element;
            }
            return null;
        }

        /// <summary>
        /// 获取所有扩展数字量模块的moduleID
        /// </summary>
        public List<int> GetAllExENModuleTotalId()
        {
            // Returns the TotalOrderNum of each TYPE_EX_EN module in list order, so the result is
            // only current if the order numbers were kept up to date after edits.
            List<int> ModuleIds = new List<int>();
            for (int i = 0; i < ModuleList.Count; i++)
            {
                if (ModuleList[i].ModuleType == ModuleType.TYPE_EX_EN)
                {
                    ModuleIds.Add(ModuleList[i].TotalOrderNum);
                }
            }
            return ModuleIds;
        }
        #endregion

        public float GetModuleLeft(DevModule devModule)
        {
            // Returns the module's left edge less one interval, so the span includes the gap in
            // front of it.
            return devModule.Left - this.moduleInterval;
        }

        public float GetModuleLeft(int moduleIndex)
        {
            // Indexes the list directly, so moduleIndex must be in range.
            return this.m_moduleList[moduleIndex].Left - this.moduleInterval;
        }

        public float GetModuleWidth(DevModule devModule)
        {
            // Adds one interval to the module's width, matching the step that GetModulePosition
            // adds per module.
            return devModule.Width + this.moduleInterval;
        }

        public float GetModuleWidth(int moduleIndex)
        {
            // Returns -1 for an index outside the list, unlike the GetModuleLeft overload, which
            // throws.
            if (moduleIndex >= 0 && moduleIndex < ModuleCount)
                return this.m_moduleList[moduleIndex].Width + this.moduleInterval;
            return -1;
        }

        /// <summary>
        /// 取得主基本模块信息
        /// </summary>
        /// <returns></returns>
        public string GetMainModuleInfo()
        {
            // MainModule must be non-null. The result is model number, product, software and
            // hardware versions joined by '#', for example "A#B#C#D".
            string info_main = string.Empty;
            info_main += this.MainModule.ModelNumber + "#";
            info_main += this.MainModule.ProductVersion + "#";
            info_main += this.MainModule.SoftwareVersion + "#";
            info_main += this.MainModule.HardwardVersion;
            return info_main;
        }

        /// <summary>
        /// 取得扩展模块信息
        /// </summary>
        /// <returns></returns>
        public List<string> GetExModulesInfo()
        {
            // Builds one string per TYPE_EX_IO or TYPE_EX_EN module, in list order, with the same
            // '#' layout as GetMainModuleInfo.
            List<string> info_exs = new List<string>();
            for (int i = 0; i < this.ModuleList.Count; i++)
            {
                if (ModuleList[i].ModuleType == ModuleType.TYPE_EX_IO || ModuleList[i].ModuleType == ModuleType.TYPE_EX_EN)
                {
                    string info_ex = string.Empty;
                    info_ex += this.ModuleList[i].ModelNumber + "#";
                    info_ex += this.ModuleList[i].ProductVersion + "#";
                    info_ex += this.ModuleList[i].SoftwareVersion + "#";
                    info_ex += this.ModuleList[i].HardwardVersion;
                    info_exs.Add(info_ex);
                }
            }
            return info_exs;
        }

        /// <summary>
        /// 根据模块在模块列表中的总序号，查询在具有相同形状的模块列表中的序号
        /// </summary>
        /// <param name="nIdxInTotalMdls"></param>
        /// <returns></returns>
        public int GetMdlIdxInSameMdlsByTotalIdx(int nIdxInTotalMdls)
        {
            // Returns the module's SubOrderNum, or -1 for an index outside the list.
            if (nIdxInTotalMdls < 0 || nIdxInTotalMdls >= this.ModuleList.Count)
                return -1;
            else
                return this.ModuleList[nIdxInTotalMdls].SubOrderNum;
        }

        /// <summary>
        /// 获得数字量模块类型
        /// </summary>
        /// <param name="Name">绘图模块名称</param>
        /// <returns>数字量模块类型</returns>
        public string GetEnModuleLogicUint(string Name)
        {
            // Collects the list positions of modules whose GraphName equals the literal "EN0000",
            // then finds the position of the module whose ModuleName equals Name, which is -1 if
            // none.
            List<int> ens = this.m_moduleList.Select((module, index) => new { module, index })
                .Where(x => x.module.GraphName == "EN0000").Select(x => x.index).ToList();
            int ind=m_moduleList.FindIndex(module => module.ModuleName == Name);
            // Returns an empty string when no module has that GraphName. Otherwise it returns "2"
            // when the named module is the first of them and "3" in any other case, including a
            // name that is not found. With positions [2, 4] and Name at 4, IndexOf gives 1, so
            // "3".
            if (ens.Count == 0)
                return "";
            else
            {
                if (ens.IndexOf(ind) == 0)
                        return "2";
                    else
                        return "3";
            }
        }
    }
}
