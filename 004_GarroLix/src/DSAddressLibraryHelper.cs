/*
 * Builds in-memory lookup tables that map display names of elements, function blocks and
 * diagnostic signals to two-byte codes or addresses, plus fixed address sections for logic nodes
 * and for 17 module slots. DoInitialization_AddrLib fills them in order: element codes,
 * function-block codes, logic-node sections (whose method also fills the diagnostic and radar
 * virtual-input tables), then module sections. Most keys are assembled from Properties.Resources
 * strings, so they follow the resource culture, and ChangeFuncCodeLang_eleAndFb clears and refills
 * the name-keyed tables after a language switch. The lookup methods search these tables by name,
 * by code or by module index and return null, an empty string or a placeholder section when
 * nothing matches. Computed addresses are stored high byte first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace GarroLix
{
  /// <summary>
  /// 地址库帮助类，用于逻辑节点功能码与字节码的管理
  /// </summary>
  public class DSAddressLibraryHelper
  {
    #region 成员变量

    /// <summary>
    /// 元素名称字符串对应按键码
    /// </summary>
    protected Dictionary<string, byte[]> m_dictElementToCodeAddress;

    /// <summary>
    /// 功能块名称字符串对应按键码
    /// </summary>
    protected Dictionary<string, byte[]> m_dictFBToCodeAddress;

    /// <summary>
    /// 空节点地址
    /// </summary>
    protected byte[] m_emptyNodeAddr = new byte[2];

    /// <summary>
    /// 地址0常量节点地址
    /// </summary>
    protected byte[] m_constant0NodeAddr = new byte[2] { 0x00, 0xfe };

    /// <summary>
    /// 地址1常量节点地址
    /// </summary>
    protected byte[] m_constant1NodeAddr = new byte[2] { 0x00, 0xff };

    /// <summary>
    /// 逻辑节点分段地址息（包括：基础节点，增加扩展控制器端口选项后新增的分段：可交换结果、主站输出、）
    /// </summary>
    protected List<LogicNodeAddrInfo> m_logicNodeAddrSections = new List<LogicNodeAddrInfo>();

    /// <summary>
    ///  模块分段地址信息（0为主控制器模块，1及以上为扩展模块；当模块类型中包含多个分段地址时，增加子列表）
    /// </summary>
    protected List<ModuleInterfaceAddrInfo>[] m_moduleIntrfcAddrSections = new List<ModuleInterfaceAddrInfo>[17];

    /// <summary>
    /// 控制器模块诊断数据<名称,地址>
    /// </summary>
    protected Dictionary<string, byte[]> m_dictMainMdlDiagDataToAddr;

    /// <summary>
    /// 雷达虚拟量<名称,地址>
    /// </summary>
    protected Dictionary<string, byte[]> m_dictRadarVirInToAddr;

    /// <summary>
    /// 专家界面扩展模块的输入诊断数据名称及对应诊断数据显示区（<模块，<名称,地址>>）
    /// </summary>
    protected List<List<Tuple<string, byte[]>>> m_lstENDiagDataInAddr = new List<List<Tuple<string, byte[]>>>();

    /// <summary>
    /// 专家界面IO模块的诊断数据名称及对应诊断数据显示区（<模块，<名称,地址>>）
    /// </summary>
    protected List<List<Tuple<string, byte[]>>> m_lstIODiagDataAddr = new List<List<Tuple<string, byte[]>>>();

    /// <summary>
    /// 专家界面扩展模块的输出诊断数据名称及对应诊断数据显示区（<模块，<名称,地址>>）
    /// </summary>
    protected List<List<Tuple<string, byte[]>>> m_lstENDiagDataOutAddr = new List<List<Tuple<string, byte[]>>>();
    #endregion

    #region 属性

    /// <summary>
    /// Exposes the live element-name dictionary, not a copy. It stays null until
    /// InitialAddrLib_elementCode runs, and any edit made through it changes what
    /// GetElementNameByKeyCode and IsEncoder see.
    /// </summary>
    public Dictionary<string, byte[]> DictElementToCodeAddress
    {
      get { return m_dictElementToCodeAddress; }
    }

    /// <summary>
    /// Returns the same live dictionary that GetFBKeyCodeByName reads. It is null before
    /// InitialAddrLib_functionBlockCode runs.
    /// </summary>
    public Dictionary<string, byte[]> DictFBToCodeAddress
    {
      get { return m_dictFBToCodeAddress; }
    }

    /// <summary>
    /// The list is created with the instance and stays empty until InitialAddrSection_logicNode
    /// appends to it.
    /// </summary>
    public List<LogicNodeAddrInfo> LogicNodeAddrSections
    {
      get { return m_logicNodeAddrSections; }
    }

    /// <summary>
    /// Each of the array's 17 entries is null until InitialAddrSection_moduleInterface assigns a
    /// new list to indices 0 through 16.
    /// </summary>
    public List<ModuleInterfaceAddrInfo>[] ModuleIntrfcAddrSections
    {
      get { return m_moduleIntrfcAddrSections; }
    }

    /// <summary>
    /// Returns the shared two-byte array itself, so writing into it changes the value every later
    /// caller gets. It starts as {0x00, 0x00}.
    /// </summary>
    public byte[] EmptyNodeAddr
    {
      get { return m_emptyNodeAddr; }
    }

    /// <summary>
    /// Hands out the shared array in the same way as EmptyNodeAddr, so callers must not write into
    /// it.
    /// </summary>
    public byte[] Constant0NodeAddr
    {
      get { return m_constant0NodeAddr; }
    }

    /// <summary>
    /// Hands out the shared array in the same way as EmptyNodeAddr, so callers must not write into
    /// it.
    /// </summary>
    public byte[] Constant1NodeAddr
    {
      get { return m_constant1NodeAddr; }
    }

    /// <summary>
    /// Null until InitialAddrSection_logicNode_Diag runs. After a language switch the same
    /// dictionary object is cleared and refilled, not replaced.
    /// </summary>
    public Dictionary<string, byte[]> DictMainMdlDiagDataToAddr
    {
      get { return m_dictMainMdlDiagDataToAddr; }
    }

    /// <summary>
    /// After initialization the outer list holds two inner lists, one per expansion module, at
    /// indices 0 and 1.
    /// </summary>
    public List<List<Tuple<string, byte[]>>> LstENDiagDataInAddr
    {
      get { return m_lstENDiagDataInAddr; }
    }

    /// <summary>
    /// After initialization the outer list holds 14 inner lists, one per IO module, at indices 0 to
    /// 13.
    /// </summary>
    public List<List<Tuple<string, byte[]>>> LstIODiagDataAddr
    {
      get { return m_lstIODiagDataAddr; }
    }

    /// <summary>
    /// After initialization the outer list holds three inner lists. Index 0 has its own address
    /// base, separate from indices 1 and 2.
    /// </summary>
    public List<List<Tuple<string, byte[]>>> LstENDiagDataOutAddr
    {
      get { return m_lstENDiagDataOutAddr; }
    }
    #endregion

    #region 地址库初始化

    /// <summary>
    /// 地址库初始化
    /// </summary>
    public void DoInitialization_AddrLib()
    {
      //1、初始化元素名称字符串对应按键码
      InitialAddrLib_elementCode();

      //2、初始化功能块名称字符串对应按键码
      InitialAddrLib_functionBlockCode();

      //3、初始化逻辑节点地址的分段信息
      InitialAddrSection_logicNode();

      //4、初始化模块地址的分段信息
      InitialAddrSection_moduleInterface();
    }

    /// <summary>
    /// 地址库初始化：元素名称字符串对应按键码
    /// </summary>
    public void InitialAddrLib_elementCode()
    {
      // The dictionary is created only when missing, so a call made after Clear reuses the same
      // object that holders of the DictElementToCodeAddress reference still see. The capacity
      // argument is only an initial size hint, and the table grows past it.
      if (m_dictElementToCodeAddress == null)
      {
        m_dictElementToCodeAddress = new Dictionary<string, byte[]>(37);
      }

      // Keys are joined from localized resource strings with a single space, so a key matches only
      // when the caller builds the name the same way under the same culture. Dictionary.Add throws
      // on a duplicate key, so this method must run on an empty dictionary.
      m_dictElementToCodeAddress.Add(Properties.Resources.eStop + " " + Properties.Resources.single_channel, new byte[] { 0x31, 0x00 });  //急停 单通道

      m_dictElementToCodeAddress.Add(Properties.Resources.eStop + " " + Properties.Resources.double_channel, new byte[] { 0x31, 0x01 });  //急停 双通道

      // The switch variants take the consecutive codes 0x3102 to 0x3106. No entry in this table
      // uses 0x3108.
      m_dictElementToCodeAddress.Add(Properties.Resources.sw + " " + Properties.Resources.noSingle, new byte[] { 0x31, 0x02 });  //开关 常开单路

      m_dictElementToCodeAddress.Add(Properties.Resources.sw + " " + Properties.Resources.ncSingle, new byte[] { 0x31, 0x03 });  //开关 常闭单路

      m_dictElementToCodeAddress.Add(Properties.Resources.sw + " " + Properties.Resources.noDouble, new byte[] { 0x31, 0x04 });  //开关 常开双路

      m_dictElementToCodeAddress.Add(Properties.Resources.sw + " " + Properties.Resources.ncDouble, new byte[] { 0x31, 0x05 });  //开关 常闭双路

      m_dictElementToCodeAddress.Add(Properties.Resources.sw + " " + Properties.Resources.comDouble, new byte[] { 0x31, 0x06 });  //开关 互补双路

      m_dictElementToCodeAddress.Add(Properties.Resources.reset + " " + Properties.Resources.single_channel, new byte[] { 0x31, 0x07 });  //复位按钮 单通道

      // Some keys, such as this one, are literal text and stay the same in every language.
      m_dictElementToCodeAddress.Add("IIIA", new byte[] { 0x31, 0x09 });  //III A（安全光幕）

      m_dictElementToCodeAddress.Add("IIIC", new byte[] { 0x31, 0x0A });  //III C（安全激光扫描仪）

      m_dictElementToCodeAddress.Add(Properties.Resources.eleModeSelection2, new byte[] { 0x31, 0x0B });  //模式选择器（2位）

      m_dictElementToCodeAddress.Add(Properties.Resources.eleModeSelection3, new byte[] { 0x31, 0x0C });  //模式选择器（3位）

      m_dictElementToCodeAddress.Add(Properties.Resources.eleModeSelection4, new byte[] { 0x31, 0x0D });  //模式选择器（4位）

      // Codes need not follow the order of the Add calls: these three use 0x9C to 0x9E although
      // they sit between the 0x0D and 0x0E entries. The reverse lookup compares bytes, so the
      // order of the calls has no effect.
      m_dictElementToCodeAddress.Add(Properties.Resources.singleDefense, new byte[] { 0x31, 0x9C });  //单缓一防（时间名称为：单缓一防1-15A）

      m_dictElementToCodeAddress.Add(Properties.Resources.twoDefense, new byte[] { 0x31, 0x9D });  //两缓一防（时间名称为：两缓一防1-15A）

      m_dictElementToCodeAddress.Add(Properties.Resources.threeDefense, new byte[] { 0x31, 0x9E });  //三缓一防（时间名称为：三缓一防1-15A）

      m_dictElementToCodeAddress.Add(Properties.Resources.mutingSensor1, new byte[] { 0x31, 0x0E });  //Muting传感器1

      m_dictElementToCodeAddress.Add(Properties.Resources.mutingSensor2, new byte[] { 0x31, 0x0F });  //Muting传感器2

      m_dictElementToCodeAddress.Add(Properties.Resources.mutingSensor3, new byte[] { 0x31, 0x10 });  //Muting传感器3

      m_dictElementToCodeAddress.Add(Properties.Resources.mutingSensor4, new byte[] { 0x31, 0x11 });  //Muting传感器4

      m_dictElementToCodeAddress.Add("KS06", new byte[] { 0x31, 0x13 });  //KS06

      m_dictElementToCodeAddress.Add("SMT", new byte[] { 0x31, 0x14 });  //SMT

      m_dictElementToCodeAddress.Add(Properties.Resources.fourwire, new byte[] { 0x31, 0x1A });  //四线制传感器

      // The contactor, brake and PNP-output pairs take consecutive codes, single channel even and
      // double channel odd: 0x3120/0x3121, 0x3122/0x3123 and 0x3124/0x3125.
      m_dictElementToCodeAddress.Add(Properties.Resources.mc + " " + Properties.Resources.single_channel, new byte[] { 0x31, 0x20 });  //接触器 单通道

      m_dictElementToCodeAddress.Add(Properties.Resources.mc + " " + Properties.Resources.double_channel, new byte[] { 0x31, 0x21 });  //接触器 双通道

      m_dictElementToCodeAddress.Add(Properties.Resources.bc + " " + Properties.Resources.single_channel, new byte[] { 0x31, 0x22 });  //制动器 单通道

      m_dictElementToCodeAddress.Add(Properties.Resources.bc + " " + Properties.Resources.double_channel, new byte[] { 0x31, 0x23 });  //制动器 双通道

      m_dictElementToCodeAddress.Add(Properties.Resources.pnp_out + " " + Properties.Resources.single_channel, new byte[] { 0x31, 0x24 });  //P&P输出 单路

      m_dictElementToCodeAddress.Add(Properties.Resources.pnp_out + " " + Properties.Resources.double_channel, new byte[] { 0x31, 0x25 });  //P&P输出 双路

      // These are the encoder elements, 0x3140 to 0x3145. IsEncoder reports true for one of these
      // codes only if the entry's key text also contains the encLowercase resource string.
      m_dictElementToCodeAddress.Add(Properties.Resources.unsecuredEncoderAB, new byte[] { 0x31, 0x40 });  //非安编码器

      m_dictElementToCodeAddress.Add(Properties.Resources.unsecuredEncoderSin, new byte[] { 0x31, 0x41 });  //非安编码器(正余弦）

      m_dictElementToCodeAddress.Add(Properties.Resources.unsecuredEncoderSsi, new byte[] { 0x31, 0x42 });  //非安编码器(SSI)

      m_dictElementToCodeAddress.Add(Properties.Resources.securityEncoderAB, new byte[] { 0x31, 0x43 });  //安全编码器

      m_dictElementToCodeAddress.Add(Properties.Resources.securityEncoderSin, new byte[] { 0x31, 0x44 });  //安全编码器(正余弦）

      m_dictElementToCodeAddress.Add(Properties.Resources.securityEncoderSsi, new byte[] { 0x31, 0x45 });  //安全编码器(SSI)

      //安全键
      m_dictElementToCodeAddress.Add(Properties.Resources.securityKLM, new byte[] { 0x32, 0x00 });  //安全键0级

      // Every other key in this table has 0x31 as its first byte; these last two use 0x32. All
      // two-byte codes in the table are distinct, so GetElementNameByKeyCode finds at most one key
      // per code.
      m_dictElementToCodeAddress.Add(Properties.Resources.securityKLMs, new byte[] { 0x32, 0x01 });  //安全键专家级
    }

    /// <summary>
    /// 地址库初始化：功能块名称字符串对应按键码
    /// </summary>
    public void InitialAddrLib_functionBlockCode()
    {
      // Created only when missing, like the element dictionary, so the existing object is reused
      // after ChangeFuncCodeLang_eleAndFb clears it.
      if (m_dictFBToCodeAddress == null)
      {
        m_dictFBToCodeAddress = new Dictionary<string, byte[]>(28);
      }

      // Every function-block code has 0x30 as its first byte. Add throws on a duplicate key, so
      // calling this method again without clearing the dictionary first fails.
      m_dictFBToCodeAddress.Add(Properties.Resources.and, new byte[] { 0x30, 0x00 }); //与门

      m_dictFBToCodeAddress.Add(Properties.Resources.or, new byte[] { 0x30, 0x01 }); //或门

      m_dictFBToCodeAddress.Add(Properties.Resources.not, new byte[] { 0x30, 0x02 }); //非门

      m_dictFBToCodeAddress.Add(Properties.Resources.xor, new byte[] { 0x30, 0x03 }); //异或门

      m_dictFBToCodeAddress.Add(Properties.Resources.xnor, new byte[] { 0x30, 0x04 }); //同或门

      m_dictFBToCodeAddress.Add(Properties.Resources.rstrigger, new byte[] { 0x30, 0x05 }); //RS触发器

      m_dictFBToCodeAddress.Add(Properties.Resources.delayer, new byte[] { 0x30, 0x06 }); //延时器

      // Entries are not added in ascending code order: 0x3031 to 0x3034 are added here, while
      // 0x3010 to 0x301A are added further down.
      m_dictFBToCodeAddress.Add(Properties.Resources.single_route, new byte[] { 0x30, 0x31 }); //二分频

      m_dictFBToCodeAddress.Add(Properties.Resources.more_route, new byte[] { 0x30, 0x32 }); //1分多路

      m_dictFBToCodeAddress.Add(Properties.Resources.multiple_release, new byte[] { 0x30, 0x33 }); //四分频

      m_dictFBToCodeAddress.Add(Properties.Resources.multiple_memory, new byte[] { 0x30, 0x34 }); //通道记忆

      m_dictFBToCodeAddress.Add(Properties.Resources.singlePulse_generator, new byte[] { 0x30, 0x39 });  //单脉冲发生器

      m_dictFBToCodeAddress.Add(Properties.Resources.binDecoder, new byte[] { 0x30, 0x3B });  //位解码器

      // binEncoder (0x303A) is added after binDecoder (0x303B). Lookups go by key, so the order of
      // the Add calls does not matter.
      m_dictFBToCodeAddress.Add(Properties.Resources.binEncoder, new byte[] { 0x30, 0x3A });  //位编码器

      m_dictFBToCodeAddress.Add(Properties.Resources.switchSync, new byte[] { 0x30, 0x3C });  //开关量同步

      m_dictFBToCodeAddress.Add(Properties.Resources.errOutComb, new byte[] { 0x30, 0x3D });  //出错处理组合块

      m_dictFBToCodeAddress.Add(Properties.Resources.chanAna, new byte[] { 0x30, 0x3E });  //通道分析块

      m_dictFBToCodeAddress.Add(Properties.Resources.TolerantDualChannel, new byte[] { 0x30, 0x3F });  //带容忍双通道

      m_dictFBToCodeAddress.Add(Properties.Resources.speedAcquire1, new byte[] { 0x30, 0x10 });  //速度采集1

      m_dictFBToCodeAddress.Add(Properties.Resources.speedAcquire2, new byte[] { 0x30, 0x11 });  //速度采集2

      m_dictFBToCodeAddress.Add(Properties.Resources.directionMeasure, new byte[] { 0x30, 0x12 });  //方向测量

      m_dictFBToCodeAddress.Add(Properties.Resources.directionMeasure2, new byte[] { 0x30, 0x18 });  //方向测量2

      m_dictFBToCodeAddress.Add(Properties.Resources.speedMonitor, new byte[] { 0x30, 0x13 });  //速度监控

      m_dictFBToCodeAddress.Add(Properties.Resources.safeStop, new byte[] { 0x30, 0x14 });  //安全停车

      m_dictFBToCodeAddress.Add(Properties.Resources.angleAcquire, new byte[] { 0x30, 0x1A });  //转角采集

      m_dictFBToCodeAddress.Add(Properties.Resources.helmSteeringMonitor, new byte[] { 0x30, 0x15 });  //操舵监控

      m_dictFBToCodeAddress.Add(Properties.Resources.lidarOutputDetect, new byte[] { 0x30, 0x16 });  //雷达输出检测

      m_dictFBToCodeAddress.Add(Properties.Resources.lidarZoneSwitch, new byte[] { 0x30, 0x17 });  //雷达区域切换

      m_dictFBToCodeAddress.Add(Properties.Resources.lidarZoneSwitch2, new byte[] { 0x30, 0x19 });  //雷达区域切换2

      // The reset resource string also starts an element key, but there it is followed by a space
      // and the channel text, so the two keys differ and each dictionary holds its own entry.
      m_dictFBToCodeAddress.Add(Properties.Resources.reset, new byte[] { 0x30, 0x20 });  //复位

      m_dictFBToCodeAddress.Add(Properties.Resources.lcMonit, new byte[] { 0x30, 0x21 });  //LC监控

      m_dictFBToCodeAddress.Add(Properties.Resources.IIIAMonit, new byte[] { 0x30, 0x22 });  //III A监控

      m_dictFBToCodeAddress.Add(Properties.Resources.IIICMonit, new byte[] { 0x30, 0x23 });  //III C监控

      m_dictFBToCodeAddress.Add(Properties.Resources.modeSelect, new byte[] { 0x30, 0x24 });  //模式选择

      m_dictFBToCodeAddress.Add(Properties.Resources.sequentMonitring, new byte[] { 0x30, 0x25 });  //顺序监控(原为顺控监控)

      // eStop is reused in the same way: alone here as a function-block key, and combined with
      // channel text in the element table.
      m_dictFBToCodeAddress.Add(Properties.Resources.eStop, new byte[] { 0x30, 0x26 });  //急停

      // "EDM" is a literal key and is not affected by the language.
      m_dictFBToCodeAddress.Add("EDM", new byte[] { 0x30, 0x27 });  //EDM

      m_dictFBToCodeAddress.Add(Properties.Resources.parallelMonitring, new byte[] { 0x30, 0x28 });  //并行监控

      m_dictFBToCodeAddress.Add(Properties.Resources.crossMonitring, new byte[] { 0x30, 0x29 });  //交叉监控

      m_dictFBToCodeAddress.Add(Properties.Resources.LMonitring, new byte[] { 0x30, 0x2B });  //L板监控

      m_dictFBToCodeAddress.Add(Properties.Resources.edgeCheck, new byte[] { 0x30, 0x2C });  //边沿检测

      m_dictFBToCodeAddress.Add(Properties.Resources.clockGenetor, new byte[] { 0x30, 0x2D });  //时钟发生器

      m_dictFBToCodeAddress.Add(Properties.Resources.eventCounterUp, new byte[] { 0x30, 0x2E });  //事件计数器-加

      m_dictFBToCodeAddress.Add(Properties.Resources.eventCounterDown, new byte[] { 0x30, 0x2F });  //事件计数器-减

      m_dictFBToCodeAddress.Add(Properties.Resources.eventCounterUpDown, new byte[] { 0x30, 0x30 });  //事件计数器-加减

      m_dictFBToCodeAddress.Add(Properties.Resources.uint_bool, new byte[] { 0x30, 0x35 });  //整型转双精度型

      m_dictFBToCodeAddress.Add(Properties.Resources.bool_uint, new byte[] { 0x30, 0x36 });  //双精度型转整型

      m_dictFBToCodeAddress.Add(Properties.Resources.speed_compare, new byte[] { 0x30, 0x37 });  //速度比较

      m_dictFBToCodeAddress.Add(Properties.Resources.PositionMonitring, new byte[] { 0x30, 0x38 });  //位置监控
    }

    /// <summary>
    /// 地址库初始化：逻辑节点地址的分段信息
    /// </summary>
    public void InitialAddrSection_logicNode()
    {
      // Each section gets a name, a two-byte start address and a count. The names are literals,
      // not resources, so GetNodeSectionByName matches them in any UI language. Entries are
      // appended without clearing, so a repeated call leaves duplicates, and the lookup then
      // returns the first one.
      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("单字节节点", new byte[] { 0x05, 0x00 }, 2048));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("四字节节点", new byte[] { 0x13, 0xA0 }, 128));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("运行结果", new byte[] { 0x19, 0x00 }, 480));

      // The four exchangeable-result sections each have a count of 512, and their start addresses
      // step by 0x231 (0x2803, 0x2A34, 0x2C65, 0x2E96).
      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("可交换结果MPU输入", new byte[] { 0x28, 0x03 }, 512));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("可交换结果EPU输出", new byte[] { 0x2A, 0x34 }, 512));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("可交换结果MPU输出", new byte[] { 0x2C, 0x65 }, 512));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("可交换结果EPU输入", new byte[] { 0x2E, 0x96 }, 512));

      // The 16 master-station output sections start at 0x1770 and step by 8, matching their count
      // of 8: station 1 at 0x1770, station 2 at 0x1778, and so on up to station 16 at 0x17E8.
      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站1输出", new byte[] { 0x17, 0x70 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站2输出", new byte[] { 0x17, 0x78 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站3输出", new byte[] { 0x17, 0x80 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站4输出", new byte[] { 0x17, 0x88 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站5输出", new byte[] { 0x17, 0x90 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站6输出", new byte[] { 0x17, 0x98 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站7输出", new byte[] { 0x17, 0xA0 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站8输出", new byte[] { 0x17, 0xA8 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站9输出", new byte[] { 0x17, 0xB0 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站10输出", new byte[] { 0x17, 0xB8 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站11输出", new byte[] { 0x17, 0xC0 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站12输出", new byte[] { 0x17, 0xC8 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站13输出", new byte[] { 0x17, 0xD0 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站14输出", new byte[] { 0x17, 0xD8 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站15输出", new byte[] { 0x17, 0xE0 }, 8));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("主站16输出", new byte[] { 0x17, 0xE8 }, 8));

      // The three bus-input sections each have a count of 96 and start 0xC0 (192) apart, twice
      // their count: 0x1D2C, 0x1DEC and 0x1EAC.
      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("Modbus TCP inputs", new byte[] { 0x1D, 0x2C }, 96));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("Modbus RTU inputs", new byte[] { 0x1D, 0xEC }, 96));

      m_logicNodeAddrSections.Add(new LogicNodeAddrInfo("CANopen inputs", new byte[] { 0x1E, 0xAC }, 96));

      // The diagnostic and radar tables are built through this call during startup.
      // ChangeFuncCodeLang_eleAndFb calls these two methods directly, so it can rebuild them
      // without appending the sections above a second time.
      InitialAddrSection_logicNode_Diag();
      InitialAddrSection_logicNode_RadarVir();
    }

    /// <summary>
    /// 地址库初始化：控制器模块、扩展模块及IO模块的诊断数据地址
    /// </summary>
    public void InitialAddrSection_logicNode_Diag()
    {
      // Created only when missing, so the object survives the Clear done during a language switch.
      if (m_dictMainMdlDiagDataToAddr == null)
      {
        m_dictMainMdlDiagDataToAddr = new Dictionary<string, byte[]>(90);
      }

      // These two entries use fixed addresses, 0x2134 and 0x2135. The computed run that follows
      // starts at 8510, which is 0x213E.
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.validConfig, new byte[] { 0x21, 0x34 });  //模块有效配置

      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.haveFault, new byte[] { 0x21, 0x35 });  //模块整合错误

      // Each loop reads nStartIdx and then increments it, so the runs follow each other without
      // gaps: inputs 8510–8529, double channels 8530–8539, 24 V shorts 8540–8547 and 0 V shorts
      // 8548–8555.
      int nStartIdx = 8510;
      byte[] arrtmp;
      //模块输入故障
      for (int i = 0; i < 20; i++)
      {
        // On a little-endian host BitConverter.GetBytes returns the low byte first, so storing
        // arrtmp[1] and then arrtmp[0] writes the address high byte first: 8510 gives {0x21,
        // 0x3E}. The upper two bytes are dropped, which loses nothing because every address here
        // is below 65536.
        arrtmp = BitConverter.GetBytes(nStartIdx);

        // Each key places a 1-based number between two resource strings with no separator, e.g.
        // input + "1" + fault, so the keys in one loop differ only by that number.
        m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.input + (i + 1).ToString() + Properties.Resources.fault, new byte[] { arrtmp[1], arrtmp[0] });

        nStartIdx++;
      }

      //模块双通道输入故障
      for (int i = 0; i < 10; i++)
      {
        arrtmp = BitConverter.GetBytes(nStartIdx);

        m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.doubleChannelUppercase + (i + 1).ToString() + Properties.Resources.fault, new byte[] { arrtmp[1], arrtmp[0] });

        nStartIdx++;
      }

      //模块输出对24V短路
      for (int i = 0; i < 8; i++)
      {
        arrtmp = BitConverter.GetBytes(nStartIdx);

        // Output numbers 1 to 8 repeat in the next loop. Only the suffix resource (shortTo24V
        // versus shortTo0V) keeps those keys distinct.
        m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.output + (i + 1).ToString() + Properties.Resources.shortTo24V, new byte[] { arrtmp[1], arrtmp[0] });

        nStartIdx++;
      }

      //模块输出对0V短路
      for (int i = 0; i < 8; i++)
      {
        arrtmp = BitConverter.GetBytes(nStartIdx);

        m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.output + (i + 1).ToString() + Properties.Resources.shortTo0V, new byte[] { arrtmp[1], arrtmp[0] });

        nStartIdx++;
      }

      // The counter jumps forward to 8580 (0x2184) instead of continuing from 8556, so 8556–8579
      // are not assigned in this table.
      nStartIdx = 8580;
      // arrTmp is a separate variable from arrtmp and is used only for this single entry.
      byte[] arrTmp = BitConverter.GetBytes(nStartIdx);
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.epuValidConfig, new byte[] { arrTmp[1], arrTmp[0] });
      // From here the counter again runs without gaps: encoders 1 to 4 take 8581–8584, and the 16
      // user-defined entries take 8585–8600.
      nStartIdx++;

      //模块编码器内部错误在1级诊断中显示
      for (int i = 0; i < 4; i++)
      {
        arrtmp = BitConverter.GetBytes(nStartIdx);

        m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.encoder + (i + 1).ToString() + Properties.Resources.fault, new byte[] { arrtmp[1], arrtmp[0] });

        nStartIdx++;
      }


      //用户自定义诊断数据
      for (int i = 0; i < 16; i++)
      {
        arrtmp = BitConverter.GetBytes(nStartIdx);
        // The "Usr def " keys are literal and numbered from 0, unlike the resource-based keys,
        // which are numbered from 1. They are the same in every language.
        m_dictMainMdlDiagDataToAddr.Add("Usr def " + i, new byte[] { arrtmp[1], arrtmp[0] });
        nStartIdx++;
      }

      //模块雷达1输出01-08对24V短路在一级诊断中显示
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "1-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x80});
      // The lidar short-circuit entries use fixed addresses instead of the counter. The 24 V
      // shorts fill 0x2580–0x258F and the 0 V shorts 0x2590–0x259F, each block holding 8 static
      // outputs of lidar1, then 4 configurable outputs of lidar1, then 4 of lidar2.
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "2-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x81});
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "3-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x82});
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "4-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x83});
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "5-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x84});
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "6-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x85});
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "7-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x86});
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "8-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x87});

      //模块雷达1输出09-12对24V短路在一级诊断中显示
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.configurableOutput + "1-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x88 });
      // Configurable outputs are numbered 1 to 4 again. The configurableOutput text, rather than
      // staticOutput, keeps these keys apart from the static ones above.
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.configurableOutput + "2-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x89 });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.configurableOutput + "3-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x8a });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.configurableOutput + "4-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x8b });

      //模块雷达2输出09-12对24V短路在一级诊断中显示
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar2 + "-" + Properties.Resources.configurableOutput + "1-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x8c });
      // The lidar2 block uses the same names as the lidar1 configurable outputs. Only the lidar2
      // prefix separates the keys, and the addresses continue at 0x258C.
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar2 + "-" + Properties.Resources.configurableOutput + "2-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x8d });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar2 + "-" + Properties.Resources.configurableOutput + "3-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x8e });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar2 + "-" + Properties.Resources.configurableOutput + "4-" + Properties.Resources.shortTo24VFault, new byte[] { 0x25, 0x8f });


      //模块雷达1输出01-08对0V短路在一级诊断中显示
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "1-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x90 });
      // This block has the same layout as the 24 V block, offset by 0x10, and uses the
      // shortTo0VFault suffix.
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "2-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x91 });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "3-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x92 });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "4-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x93 });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "5-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x94 });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "6-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x95 });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "7-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x96 });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + "8-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x97 });

      //模块雷达1输出09-12对0V短路在一级诊断中显示
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.configurableOutput + "1-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x98 });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.configurableOutput + "2-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x99 });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.configurableOutput + "3-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x9a });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar1 + "-" + Properties.Resources.configurableOutput + "4-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x9b });

      //模块雷达2输出09-12对0V短路在一级诊断中显示
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar2 + "-" + Properties.Resources.configurableOutput + "1-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x9c });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar2 + "-" + Properties.Resources.configurableOutput + "2-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x9d });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar2 + "-" + Properties.Resources.configurableOutput + "3-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x9e });
      m_dictMainMdlDiagDataToAddr.Add(Properties.Resources.lidar2 + "-" + Properties.Resources.configurableOutput + "4-" + Properties.Resources.shortTo0VFault, new byte[] { 0x25, 0x9f });

      //扩展模块输入诊断数据（2个模块，每个模块间隔30个地址）
      if (m_lstENDiagDataInAddr.Count <= 0)
      {
        // The enclosing check fills the list only while it is empty, so a repeated call without
        // clearing leaves it unchanged. ChangeFuncCodeLang_eleAndFb clears it first to force a
        // rebuild.
        for (int nMdl = 0; nMdl < 2; nMdl++)
        {
          // The inner list is added before index nMdl is used, so m_lstENDiagDataInAddr[nMdl]
          // exists for the Adds below. This depends on the outer list being empty when the loop
          // starts.
          m_lstENDiagDataInAddr.Add(new List<Tuple<string, byte[]>>());

          // Each module's block starts 30 addresses after the previous one: module 0 at 8610
          // (0x21A2), module 1 at 8640 (0x21C0). A block uses 21 addresses (1 + 4 + 16), so
          // 8631–8639 are not assigned.
          nStartIdx = 8610 + 30 * nMdl;
          arrtmp = BitConverter.GetBytes(nStartIdx);
          // The first entry of each module reuses the epuValidConfig name, the same text as a
          // main-module key. It lives in a separate per-module list, so the two do not clash.
          m_lstENDiagDataInAddr[nMdl].Add(new Tuple<string, byte[]>(Properties.Resources.epuValidConfig, new byte[] { arrtmp[1], arrtmp[0] }));
          nStartIdx++;

          // The encoder and user-defined names repeat in every module's list. The module index
          // passed to GetENMdlDiagDataInputAddr is what distinguishes them.
          for (int i = 0; i < 4; i++)
          {
            arrtmp = BitConverter.GetBytes(nStartIdx);
            m_lstENDiagDataInAddr[nMdl].Add(new Tuple<string, byte[]>(Properties.Resources.encoder + (i + 1).ToString() + Properties.Resources.fault, new byte[] { arrtmp[1], arrtmp[0] }));
            nStartIdx++;
          }

          for (int i = 0; i < 16; i++)
          {
            arrtmp = BitConverter.GetBytes(nStartIdx);
            m_lstENDiagDataInAddr[nMdl].Add(new Tuple<string, byte[]>("Usr def " + i, new byte[] { arrtmp[1], arrtmp[0] }));
            nStartIdx++;
          }
        }
      }

      //IO模块诊断数据（14个模块，每个模块间隔40个地址）
      if (m_lstIODiagDataAddr.Count <= 0)
      {
        // Each IO module takes 21 addresses (1 + 8 + 4 + 4 + 4) within a 40-address stride
        // starting at 8850 (0x2292). Module 13, the last, starts at 8850 + 520 = 9370.
        for (int nMdl = 0; nMdl < 14; nMdl++)
        {
          m_lstIODiagDataAddr.Add(new List<Tuple<string, byte[]>>());

          // The start is recomputed for each module, so one module's run never continues into the
          // next: module 1 starts at 8890 whatever module 0 used.
          nStartIdx = 8850 + 40 * nMdl;
          arrtmp = BitConverter.GetBytes(nStartIdx);
          // validConfig is the same key text as the main module's first entry. It is kept apart
          // because it sits in a per-module list.
          m_lstIODiagDataAddr[nMdl].Add(new Tuple<string, byte[]>(Properties.Resources.validConfig, new byte[] { arrtmp[1], arrtmp[0] }));
          nStartIdx++;

          //输入故障
          for (int i = 0; i < 8; i++)
          {
            // Each IO module has eight inputs, where the main module has twenty. Names are
            // numbered from 1 within each module.
            arrtmp = BitConverter.GetBytes(nStartIdx);
            m_lstIODiagDataAddr[nMdl].Add(new Tuple<string, byte[]>(Properties.Resources.input + (i + 1).ToString() + Properties.Resources.fault, new byte[] { arrtmp[1], arrtmp[0] }));
            nStartIdx++;
          }

          //双通道输入故障
          for (int i = 0; i < 4; i++)
          {
            arrtmp = BitConverter.GetBytes(nStartIdx);
            m_lstIODiagDataAddr[nMdl].Add(new Tuple<string, byte[]>(Properties.Resources.doubleChannelUppercase + (i + 1).ToString() + Properties.Resources.fault, new byte[] { arrtmp[1], arrtmp[0] }));
            nStartIdx++;
          }

          //输出对24V短路
          for (int i = 0; i < 4; i++)
          {
            // Output numbering starts again at 1 in the 0 V loop below. Names within one module
            // still stay unique because the suffix differs.
            arrtmp = BitConverter.GetBytes(nStartIdx);
            m_lstIODiagDataAddr[nMdl].Add(new Tuple<string, byte[]>(Properties.Resources.output + (i + 1).ToString() + Properties.Resources.shortTo24V, new byte[] { arrtmp[1], arrtmp[0] }));
            nStartIdx++;
          }

          //输出对0V短路
          for (int i = 0; i < 4; i++)
          {
            arrtmp = BitConverter.GetBytes(nStartIdx);
            m_lstIODiagDataAddr[nMdl].Add(new Tuple<string, byte[]>(Properties.Resources.output + (i + 1).ToString() + Properties.Resources.shortTo0V, new byte[] { arrtmp[1], arrtmp[0] }));
            nStartIdx++;
          }
        }
      }

      //扩展模块输出诊断数据（用户自定义）
      if (m_lstENDiagDataOutAddr.Count <= 0)
      {
        // Three output lists are built. List 0 has its own start address, 9928 (0x26C8); lists 1
        // and 2 use a 16-address stride from 9800.
        int nModuleCount = 3;

        m_lstENDiagDataOutAddr.Add(new List<Tuple<string, byte[]>>());
        // List 0 covers 9928 to 9943.
        nStartIdx = 9928;
        for (int i = 0; i < 16; i++)
        {
          arrtmp = BitConverter.GetBytes(nStartIdx);
          m_lstENDiagDataOutAddr[0].Add(new Tuple<string, byte[]>("Usr def " + i, new byte[] { arrtmp[1], arrtmp[0] }));
          nStartIdx++;
        }

        // The loop starts at 1 because list 0 was already added above. nMdl - 1 places list 1 at
        // 9800 (0x2648) and list 2 at 9816, so the two 16-address runs adjoin: 9800–9815 and
        // 9816–9831.
        for (int nMdl = 1; nMdl < nModuleCount; nMdl++)
        {
          // The new list is appended before it is indexed, so position nMdl exists when the Adds
          // below run.
          m_lstENDiagDataOutAddr.Add(new List<Tuple<string, byte[]>>());

          nStartIdx = 9800 + 16 * (nMdl - 1);
          for (int i = 0; i < 16; i++)
          {
            arrtmp = BitConverter.GetBytes(nStartIdx);
            m_lstENDiagDataOutAddr[nMdl].Add(new Tuple<string, byte[]>("Usr def " + i, new byte[] { arrtmp[1], arrtmp[0] }));
            nStartIdx++;
          }
        }
      }
    }

    /// <summary>
    /// 地址库初始化：雷达虚拟量使用的地址
    /// </summary>
    public void InitialAddrSection_logicNode_RadarVir()
    {
      // Created only when missing, so the same dictionary is kept across the Clear in
      // ChangeFuncCodeLang_eleAndFb.
      if (m_dictRadarVirInToAddr == null)
      {
        m_dictRadarVirInToAddr = new Dictionary<string, byte[]>(12);
      }

      // The counter is increased by 2 before each use, so the first entry gets 514, not 512.
      int nStartIdx = 512;
      byte[] arrTmp;

      // These names are literals, so unlike most keys here they do not change with language.
      // Refilling them after a language switch yields the same addresses.
      string[] arrInName = new string[] { "RD1_A1", "RD1_B1", "RD1_C1", "RD1_D1", "RD1_E1", "RD1_F1"};
      for (int i = 0; i < arrInName.Length; i++)
      {
        // RD1_A1 gets 514 ({0x02, 0x02}), RD1_B1 gets 516, and so on up to RD1_F1 at 524 ({0x02,
        // 0x0C}).
        nStartIdx += 2;

        arrTmp = BitConverter.GetBytes(nStartIdx);

        m_dictRadarVirInToAddr.Add(arrInName[i], new byte[] { arrTmp[1], arrTmp[0] });
      }

      // These two single steps move the counter from 524 to 526. With the loop's own +2 before
      // each entry, RD2_A1 lands at 528 ({0x02, 0x10}) and RD2_F1 at 538 ({0x02, 0x1A}), leaving
      // 526 unused.
      nStartIdx += 1;
      nStartIdx += 1;
      // Reassigning arrInName lets the second radar reuse the same loop shape.
      arrInName = new string[] { "RD2_A1", "RD2_B1", "RD2_C1", "RD2_D1", "RD2_E1", "RD2_F1"};
      for (int i = 0; i < arrInName.Length; i++)
      {
        nStartIdx += 2;
        arrTmp = BitConverter.GetBytes(nStartIdx);

        m_dictRadarVirInToAddr.Add(arrInName[i], new byte[] { arrTmp[1], arrTmp[0] });
      }
    }

    /// <summary>
    /// 地址库初始化：模块地址的分段信息
    /// </summary>
    public void InitialAddrSection_moduleInterface()
    {
      #region 第0个仓位的模块: 主控制器模块,SPS575,15B or SPS571, 15A or SPS560,16B or SPS566,16A(JALRATO-ES-SS-40IO-PNP)

      // Each slot gets a new list on every call, so a repeated call replaces the slot's sections
      // rather than appending to them. In slot 0 the first address byte groups the sections: 0x00
      // inputs, 0x01 encoders, 0x02 radar, 0x03 outputs, 0x04 test outputs.
      m_moduleIntrfcAddrSections[0] = new List<ModuleInterfaceAddrInfo>();
      // Slot 0's inputs start at 0x0001, and slot 1's inputs start at 0x0015, which is 0x0001 +
      // 20. Slot 1's outputs and test outputs likewise start right after slot 0's 8 and 4, at
      // 0x0308 and 0x0404.
      m_moduleIntrfcAddrSections[0].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x01 }, 1, 20));//安全输入不分通道，20个一起按1字节显示
      m_moduleIntrfcAddrSections[0].Add(new ModuleInterfaceAddrInfo("编码器输入", new byte[] { 0x01, 0x00 }, 4, 4));//每个编码器4字节
      m_moduleIntrfcAddrSections[0].Add(new ModuleInterfaceAddrInfo("雷达输入", new byte[] { 0x02, 0x00 }, 14, 2));//要分通道，每个通道2字节
      m_moduleIntrfcAddrSections[0].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x00 }, 1, 8));//安全输出不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[0].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x00 }, 1, 4));//测试输出不分通道，4个一起按1字节显示
      #endregion

      #region 仓位1:安全输入,SPS512,DIN006(DIN01)
      // Slots 1 to 14 share one layout. For slot n the input start is 0x0015 + 8(n-1), the output
      // start 0x0308 + 4(n-1) and the test-output start 0x0404 + 2(n-1). For example, slot 14
      // lands at 0x007D, 0x033C and 0x041E.
      m_moduleIntrfcAddrSections[1] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[1].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x15 }, 1, 8));//安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[1].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x08 }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[1].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x04 }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位2:安全输入,SPS512,DIN006(DIN02)
      m_moduleIntrfcAddrSections[2] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[2].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x1D }, 1, 8));//安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[2].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x0C }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[2].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x06 }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位3:安全输入,SPS512,DIN006(DIN03)
      m_moduleIntrfcAddrSections[3] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[3].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x25 }, 1, 8)); //安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[3].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x10 }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[3].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x08 }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位4:安全输入,SPS512,DIN006(DIN04)
      m_moduleIntrfcAddrSections[4] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[4].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x2D }, 1, 8));//安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[4].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x14 }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[4].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x0A }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位5:安全输入,SPS512,DIN006(DIN05)
      m_moduleIntrfcAddrSections[5] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[5].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x35 }, 1, 8));//安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[5].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x18 }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[5].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x0C }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位6:安全输入,SPS512,DIN006(DIN06)
      m_moduleIntrfcAddrSections[6] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[6].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x3D }, 1, 8));//安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[6].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x1C }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[6].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x0E }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位7:安全输入,SPS512,DIN006(DIN07)
      m_moduleIntrfcAddrSections[7] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[7].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x45 }, 1, 8));//安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[7].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x20 }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[7].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x10 }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位8:安全输入,SPS512,DIN006(DIN08)
      m_moduleIntrfcAddrSections[8] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[8].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x4D }, 1, 8));//安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[8].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x24 }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[8].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x12 }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位9:安全输入,SPS512,DIN006(DIN09)
      m_moduleIntrfcAddrSections[9] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[9].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x55 }, 1, 8));//安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[9].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x28 }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[9].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x14 }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位10:安全输入,SPS512,DIN006(DIN10)
      m_moduleIntrfcAddrSections[10] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[10].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x5D }, 1, 8));//安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[10].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x2C }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[10].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x16 }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位11:安全输入,SPS512,DIN006(DIN11)
      m_moduleIntrfcAddrSections[11] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[11].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x65 }, 1, 8));//安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[11].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x30 }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[11].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x18 }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位12:安全输入,SPS512,DIN006(DIN12)
      m_moduleIntrfcAddrSections[12] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[12].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x6D }, 1, 8));//安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[12].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x34 }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[12].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x1A }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位13:安全输入,SPS512,DIN006(DIN13)
      m_moduleIntrfcAddrSections[13] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[13].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x75 }, 1, 8));//安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[13].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x38 }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[13].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x1C }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位14:安全输入,SPS512,DIN006(DIN14)
      m_moduleIntrfcAddrSections[14] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[14].Add(new ModuleInterfaceAddrInfo("安全输入", new byte[] { 0x00, 0x7D }, 1, 8));//安全输入不分通道，8个一起按1字节显示
      m_moduleIntrfcAddrSections[14].Add(new ModuleInterfaceAddrInfo("安全输出", new byte[] { 0x03, 0x3C }, 1, 4));//安全输出不分通道，4个一起按1字节显示
      m_moduleIntrfcAddrSections[14].Add(new ModuleInterfaceAddrInfo("测试输出", new byte[] { 0x04, 0x1E }, 1, 2));//测试输出不分通道，2个一起按1字节显示
      #endregion

      #region 仓位15:SPS320-ES-01-1编码器 and Module：JALRATO-ES-CAN-INC
      // Slots 15 and 16 each hold only an encoder section. Their starts, 0x0110 and 0x0120, follow
      // slot 0's encoder block at 0x0100 in steps of 0x10.
      m_moduleIntrfcAddrSections[15] = new List<ModuleInterfaceAddrInfo>();
      m_moduleIntrfcAddrSections[15].Add(new ModuleInterfaceAddrInfo("编码器输入", new byte[] { 0x01, 0x10 }, 4, 4));
      #endregion
      //扩展模块SPS581-2-04-2支持2个编码器,数据地址见技术规格书

      #region 仓位16:SPS320-ES-01-1编码器 and Module：JALRATO-ES-CAN-INC
      m_moduleIntrfcAddrSections[16] = new List<ModuleInterfaceAddrInfo>();
      // Index 16 is the last valid index of the 17-element array, so one more slot would need a
      // larger array.
      m_moduleIntrfcAddrSections[16].Add(new ModuleInterfaceAddrInfo("编码器输入", new byte[] { 0x01, 0x20 }, 4, 4));
      #endregion
    }

    #endregion

    #region 成员函数

    /// <summary>
    /// 根据名称查找节点分段信息
    /// </summary>
    /// <param name="sName"></param>
    /// <returns></returns>
    public LogicNodeAddrInfo GetNodeSectionByName(string sName)
    {
      // Searches in insertion order using ordinal, case-sensitive string equality. If names are
      // duplicated, the section added first wins.
      foreach (LogicNodeAddrInfo lstTmp in m_logicNodeAddrSections)
      {
        if (sName == lstTmp._sNodeType)
        {
          return lstTmp;
        }
      }
      // A miss returns a placeholder built from an empty name, null address bytes and 0, never
      // null. Callers must therefore test the name or address rather than the reference.
      return new LogicNodeAddrInfo("", null, 0);
    }

    /// <summary>
    /// 根据功能块名称，返回对应的功能码
    /// </summary>
    /// <param name="sName">功能块名称</param>
    /// <returns></returns>
    public byte[] GetFBKeyCodeByName(string sName)
    {
      // TryGetValue tests and fetches in one lookup, and a miss yields null. The dictionary must
      // already exist, and a null sName makes TryGetValue throw ArgumentNullException.
      byte[] FBkeyCode = null;
      if (m_dictFBToCodeAddress.TryGetValue(sName, out FBkeyCode))
      {
        return FBkeyCode;
      }
      return null;
    }

    /// <summary>
    /// 根据功能键码，查找元素名称
    /// </summary>
    /// <param name="nKeyCode">元素键码</param>
    /// <returns></returns>
    public string GetElementNameByKeyCode(int nKeyCode)
    {
      // Splits the int into two bytes, high byte first, matching how the codes are stored: 0x3101
      // gives {0x31, 0x01}. The byte casts drop everything above the low 16 bits, so 0x13101 also
      // gives {0x31, 0x01}.
      byte[] arrKeyCode = new byte[2];
      arrKeyCode[0] = (byte)(nKeyCode >> 8);
      arrKeyCode[1] = (byte)(nKeyCode);

      // Scans every entry and compares both bytes. The codes in the table are distinct, so the
      // result does not depend on the dictionary's enumeration order. For example, 0x3101 returns
      // the eStop + double_channel key.
      foreach (var kvp in m_dictElementToCodeAddress)
      {
        if (arrKeyCode[0] == kvp.Value[0] && arrKeyCode[1] == kvp.Value[1])
        {
          return kvp.Key;
        }
      }
      // An unknown code returns an empty string, not null.
      return string.Empty;
    }

    /// <summary>
    /// 返回控制器模块诊断数据的地址
    /// </summary>
    /// <param name="sDiagDataName"></param>
    /// <returns></returns>
    public byte[] GetMainMdlDiagDataAddr(string sDiagDataName)
    {
      // Uses the same TryGetValue pattern as GetFBKeyCodeByName. It needs
      // InitialAddrSection_logicNode_Diag to have created the dictionary, and the name must match
      // the current culture's resource text, such as input + "1" + fault.
      byte[] arrAddr = null;
      if (m_dictMainMdlDiagDataToAddr.TryGetValue(sDiagDataName, out arrAddr))
      {
        return arrAddr;
      }
      return null;
    }

    //2023-2-6 返回雷达虚拟量的地址
    public byte[] GetRadarVirInAddr(string sRadarVirInName)
    {
      // For example, "RD1_A1" returns {0x02, 0x02}, and unknown names return null. The dictionary
      // exists only after InitialAddrSection_logicNode_RadarVir has run.
      byte[] arrAddr = null;
      if (m_dictRadarVirInToAddr.TryGetValue(sRadarVirInName, out arrAddr))
      {
        return arrAddr;
      }
      return null;
    }

    /// <summary>
    /// 返回扩展模块诊断数据的地址
    /// </summary>
    /// <param name="nENMdlIdx"></param>
    /// <param name="sDiagDataName"></param>
    /// <returns></returns>
    public byte[] GetENMdlDiagDataInputAddr(int nENMdlIdx, string sDiagDataName)
    {
      // An index out of range returns null instead of throwing. After initialization the valid
      // indices are 0 and 1.
      if (nENMdlIdx < 0 || nENMdlIdx >= m_lstENDiagDataInAddr.Count)
      {
        return null;
      }

      // Scans one module's list of 21 entries, and the first name match wins.
      for (int i = 0; i < m_lstENDiagDataInAddr[nENMdlIdx].Count; i++)
      {
        #region 所有通用的IO模块都使用这组名称，但是根据实际情况，有些信号已经断裂了，专家级界面上不显示这些内容了，比如序列号
        if (m_lstENDiagDataInAddr[nENMdlIdx][i].Item1 == sDiagDataName)
        {
          return m_lstENDiagDataInAddr[nENMdlIdx][i].Item2;
        }
        #endregion
      }

      return null;
    }

    /// <summary>
    /// 返回ES模块输出诊断数据的地址
    /// </summary>
    /// <param name="nENMdlIdx"></param>
    /// <param name="sDiagDataName"></param>
    /// <returns></returns>
    public byte[] GetENMdlDiagDataOutputAddr(int nENMdlIdx, string sDiagDataName)
    {
      // Valid indices are 0 to 2: index 0 is the list starting at 9928, and indices 1 and 2 are
      // the lists based at 9800.
      if (nENMdlIdx < 0 || nENMdlIdx >= m_lstENDiagDataOutAddr.Count)
      {
        return null;
      }

      for (int i = 0; i < m_lstENDiagDataOutAddr[nENMdlIdx].Count; i++)
      {
        // Every list uses the names "Usr def 0" to "Usr def 15", so the module index alone decides
        // which address comes back. For example, "Usr def 0" in list 1 gives 9800, stored as
        // {0x26, 0x48}.
        if (m_lstENDiagDataOutAddr[nENMdlIdx][i].Item1 == sDiagDataName)
        {
          return m_lstENDiagDataOutAddr[nENMdlIdx][i].Item2;
        }
      }

      return null;
    }

    /// <summary>
    /// 返回IO模块诊断数据的地址
    /// </summary>
    /// <param name="nIOMdlIdx"></param>
    /// <param name="sDiagDataName"></param>
    /// <returns></returns>
    public byte[] GetIOMdlDiagDataAddr(int nIOMdlIdx, string sDiagDataName)
    {
      // After initialization the valid indices are 0 to 13.
      if (nIOMdlIdx < 0 || nIOMdlIdx >= m_lstIODiagDataAddr.Count)
      {
        return null;
      }

      for (int i = 0; i < m_lstIODiagDataAddr[nIOMdlIdx].Count; i++)
      {
        #region 所有通用的IO模块都使用这组名称，但是根据实际情况，有些信号已经断裂了，专家级界面上不显示这些内容了，比如序列号
        // For example, index 1 with the validConfig name returns 8890, stored as {0x22, 0xBA}.
        if (m_lstIODiagDataAddr[nIOMdlIdx][i].Item1 == sDiagDataName)
        {
          return m_lstIODiagDataAddr[nIOMdlIdx][i].Item2;
        }
        #endregion
      }

      return null;
    }

    /// <summary>
    /// 当前节点是否是编码器
    /// </summary>
    /// <returns></returns>
    public bool IsEncoder(int nKeyCode)
    {
      // Builds the same high-byte-first form as GetElementNameByKeyCode, dropping bits above the
      // low 16.
      byte[] arrKeyCode = new byte[2];
      arrKeyCode[0] = (byte)(nKeyCode >> 8);
      arrKeyCode[1] = (byte)(nKeyCode);

      foreach (var kvp in m_dictElementToCodeAddress)
      {
        // Both conditions must hold: the code must match an element entry, and that entry's key
        // must contain the encLowercase resource text. String.Contains is ordinal and
        // case-sensitive, so the result follows the current culture's strings, and any code not in
        // the element table gives false.
        if (kvp.Key.Contains(Properties.Resources.encLowercase) && (arrKeyCode[0] == kvp.Value[0] && arrKeyCode[1] == kvp.Value[1]))
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// 切换语言后重新生成元素、功能块的功能码及诊断数据、雷达虚拟量的地址
    /// </summary>
    public void ChangeFuncCodeLang_eleAndFb()
    {
      // Each dictionary is cleared before it is refilled because the init methods use
      // Dictionary.Add, which throws on keys already present. The element and function-block
      // dictionaries must already exist, so DoInitialization_AddrLib must have run. Clearing keeps
      // the same objects, so references taken through the properties stay valid.
      m_dictElementToCodeAddress.Clear();
      InitialAddrLib_elementCode();

      m_dictFBToCodeAddress.Clear();
      InitialAddrLib_functionBlockCode();

      #region 诊断配置
      // The null checks let this method run even if the diagnostic tables were never built.
      // InitialAddrSection_logicNode_Diag below creates the dictionary when it is null.
      if (m_dictMainMdlDiagDataToAddr != null)
      {
        m_dictMainMdlDiagDataToAddr.Clear();
      }

      if (m_lstENDiagDataInAddr != null)
      {
        // The inner lists are emptied before the outer list is cleared. A caller that kept a
        // reference to an inner list will afterwards find it empty rather than still holding the
        // old entries.
        for (int i = 0; i < m_lstENDiagDataInAddr.Count; i++)
        {
          if (m_lstENDiagDataInAddr[i] != null)
          {
            m_lstENDiagDataInAddr[i].Clear();
          }
        }
        // Clearing the outer list is what lets the diagnostic init refill it, because each list is
        // filled only when its Count is 0.
        m_lstENDiagDataInAddr.Clear();
      }

      if (m_lstIODiagDataAddr != null)
      {
        for (int i = 0; i < m_lstIODiagDataAddr.Count; i++)
        {
          if (m_lstIODiagDataAddr[i] != null)
          {
            m_lstIODiagDataAddr[i].Clear();
          }
        }
        m_lstIODiagDataAddr.Clear();
      }

      if (m_lstENDiagDataOutAddr != null)
      {
        for (int i = 0; i < m_lstENDiagDataOutAddr.Count; i++)
        {
          if (m_lstENDiagDataOutAddr[i] != null)
          {
            m_lstENDiagDataOutAddr[i].Clear();
          }
        }
        m_lstENDiagDataOutAddr.Clear();
      }

      // Calls the diagnostic init directly rather than InitialAddrSection_logicNode, so the
      // logic-node sections are not appended a second time. Their names and the module section
      // names are literals and do not change with language.
      InitialAddrSection_logicNode_Diag();

      if (m_dictRadarVirInToAddr != null)
      {
        m_dictRadarVirInToAddr.Clear();
      }
      // The radar names are literals, so the refilled entries carry the same addresses. Clearing
      // first is still needed because Add would throw on the existing keys.
      InitialAddrSection_logicNode_RadarVir();
      #endregion
    }
    #endregion
  }
}
