namespace GarroLix
{
    using System;
    using System.Collections.Generic;

    // 存储键值对的数据结构
    public struct DicOfAddressAndValue
    {
        /// <summary>
        /// 寄存器地址(偏移地址)
        /// </summary>
        public ushort Address;
        /// <summary>
        /// 寄存器的值
        /// </summary>
        public ushort Value;
    }

    // 存储拥有子节点的树形节点的数据结构
    [Serializable]
    public struct Lvl1Node
    {
        /// <summary>
        /// Copying this struct copies only the list reference, so every copy shares and changes the
        /// same child list.
        /// </summary>
        public LeafNode _baseNodeInfo;
        public List<LeafNode> _childNodeList;
    }

    // 存储无子节点的树形节点的数据结构
    [Serializable]
    public struct LeafNode
    {
        public string _nodeName;
        public string _nodeText;
        public string _nodeTag;
        public string _nodeImgKey;
    }

    // 存储拥有子节点的树形节点的数据结构
    [Serializable]
    public struct Lvl11Node
    {
        public LeafNode _pbaseNodeInfo;
        public List<Lvl1Node> _pchildNodeList;
    }

    // 存储单元结构信息(逻辑单元信息,下挂信息)的数据结构
    [Serializable]
    public struct LogicUnitUIInfo
    {
        /// <summary>
        /// With [Serializable], field names are part of the serialized form, so renaming a field
        /// affects stored data.
        /// </summary>
        public Lvl1Node _tvleft;
        public string _logicUnitName;
        public List<Lvl11Node> _tv1Info;
        public List<Lvl11Node> _tv3Info;
        public List<Lvl11Node> _tv4Info;
    }

    public enum UsrOperationType
    {
        /// <summary>
        /// Numbering starts at 1, so LOGOUT is 2 and READCURRUSR is 9. Inserting a member shifts
        /// every later value.
        /// </summary>
        LOGON = 1,
        LOGOUT,
        CHANGEPWD,
        RESETPWD,
        ADDADMIN,
        DELADMIN,
        READADMIN,
        READPWDRESWTCOUNTER,
        READCURRUSR
    }

    /// <summary>
    /// SPC接口类型.
    /// USB:SPC工具使用USB直连方式和SPC进行通信时设置.
    /// RS-485:SPC工具使用RS-485直连方式和SPC进行通信时设置.
    /// CAN:SPC工具使用CAN直连方式和SPC进行通信时设置.
    /// TCP:SPC工具在上位机和SPC进行通信时设置.
    /// </summary>
    public enum JALRATOInterfaceType : int
    {
        /// <summary>
        /// Values run USB=1, RS485=2, CAN=3, TCP=4. Zero names no interface, so a
        /// default-initialized field holds an undefined value.
        /// </summary>
        USB = 1,
        RS485,
        CAN,
        TCP
    }

    /// <summary>
    /// 在线模式。
    /// NOTONLINE:不在线。
    /// MONITOR:在线监视模式。
    /// FORCEDSIM:强制仿真模式。
    /// </summary>
    public enum OnlineMode:int
    {
        /// <summary>
        /// Zero is also the default of an uninitialized field, so a fresh value reads as not
        /// online.
        /// </summary>
        NOTONLINE = 0,
        MONITOR,
        FORCEDSIM
    }

    /// <summary>
    /// 逻辑单元类型
    /// </summary>
    public enum LogicUnitType : int
    {
        /// <summary>
        /// MPU is 0 and is therefore the default value.
        /// </summary>
        MPU=0,
        FSTEPU,
        SNDEPU,
        THRDEPU,
        /// <summary>
        /// The number of logic units above, not a unit: sizes the per-unit arrays and bounds their index.
        /// </summary>
        MaxCount
    }
    /// <summary>
    /// Native simulation code reads this struct, and its field order and types fix the memory
    /// layout, so reordering or retyping a field changes what that side sees.
    /// </summary>
    public struct SimulateInit_s
    {
        /// <summary>
        /// 指向程序编程区信息的指针(即程序编程区程序写向芯片内部的起始地址,程序的长度信息存储在Program_s结构体的ptrToprogramSectionLen里)
        /// </summary>
        public IntPtr Pro;
        /// <summary>
        /// 存储Program_s结构体(程序编程区)程序长度信息的地址.
        /// 该地址是相对于Program_s结构体的偏移量.
        /// </summary>
        public IntPtr ProSectionLens;
        /// <summary>
        /// 程序编程区的程序文件的个数.
        /// </summary>
        public ushort ProNum;
        /// <summary>
        /// 整个程序文件(所有的子程序文件)的总长度.
        /// </summary>
        public UInt32 ProLen;
        /// <summary>
        /// 硬件层计算的整个程序文件(所有的子程序文件)的CRC结果.
        /// </summary>
        public UInt32 Crc;
        /// <summary>
        /// 键值对的个数
        /// </summary>
        public ushort KeyValuePairsNum;
        /// <summary>
        /// 键值对(对地址的描述详见<see cref="DicOfAddressAndValue"/>)
        /// </summary>
        public IntPtr KeyValuePairs;
    }

    /// <summary>
    /// 仿真SPC逻辑所需的仿真参数结构体.
    /// </summary>
    public struct SimulateParas_s
    {
        /// <summary>
        /// 键值对(存储要仿真的数据连接)
        /// </summary>
        public IntPtr Dic;
        ///<summary>
        ///键值对的个数
        ///</summary>
        public ushort NumOfDic;
    }
}
