/*
 * Builds static lookup tables that pair English interface text with its Chinese counterpart. Each
 * table covers one context: element library names, function-block names, I/O names, I/O templates
 * used in logic, function-block pin descriptions, error-code texts and label categories.
 * InitialLangDict fills each table once, and only if that table is non-null and still empty.
 * InitialDiagIODescDict fills two ordinary dictionaries, one per language, that map older
 * "normal"/"no short" diagnostic wording to the fault wording the I/O table uses. Every table and
 * the language setting are public static fields shared by the whole process, so both fill methods
 * must run before any lookup.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DORROVAN
{
    /// <summary>
    /// Every member is static, so the class works as a process-wide holder of translation tables;
    /// instances carry no state of their own.
    /// </summary>
    public class DAHelper
    {
        /// <summary>
        /// English-to-Chinese names for the element library: categories such as Input and Output,
        /// followed by individual sensor, switch, encoder and contactor variants.
        /// </summary>
        public static BidirectionalDictionary<string, string> s_biDictTwoLangs_ele = new BidirectionalDictionary<string, string>(100);
        /// <summary>
        /// English-to-Chinese names for function-block categories and the individual blocks listed
        /// under them.
        /// </summary>
        public static BidirectionalDictionary<string, string> s_biDictTwoLangs_fb = new BidirectionalDictionary<string, string>(50);
        /// <summary>
        /// English-to-Chinese names for I/O sources and targets, including 100 diagnostic texts
        /// generated in loops that InitialDiagIODescDict's new-wording values match exactly.
        /// </summary>
        public static BidirectionalDictionary<string, string> s_biDictTwoLangs_io = new BidirectionalDictionary<string, string>(100);
        /// <summary>
        /// English-to-Chinese I/O names as they appear in logic templates; many overlap with
        /// s_biDictTwoLangs_io but use different Chinese spacing or longer keys, so the two tables
        /// are not interchangeable.
        /// </summary>
        public static BidirectionalDictionary<string, string> s_biDictTwoLangs_ioTmpltInLgc = new BidirectionalDictionary<string, string>(100);
        /// <summary>
        /// English-to-Chinese descriptions of function-block pins, mostly short abbreviations such
        /// as "Mute St" paired with fuller Chinese wording.
        /// </summary>
        public static BidirectionalDictionary<string, string> s_biDictTwoLangs_fbNodeDscrptn = new BidirectionalDictionary<string, string>(200);
        /// <summary>
        /// English-to-Chinese error and check texts, grouped by L1, L2 and L3 checks. Some keys and
        /// values differ from one another only by a tab.
        /// </summary>
        public static BidirectionalDictionary<string, string> s_biDictTwoLang_errorCode = new BidirectionalDictionary<string, string>(200);
        /// <summary>
        /// English-to-Chinese names for the four label categories added at the end of
        /// InitialLangDict.
        /// </summary>
        public static BidirectionalDictionary<string, string> s_biDictTwoLangs_labelCata = new BidirectionalDictionary<string, string>(50);
        /// <summary>
        /// Current interface language. It starts as CHINESE and nothing in this class changes it,
        /// so other code must set it before relying on English.
        /// </summary>
        public static LangType s_languageType = LangType.CHINESE;

        /// <summary>
        /// Empty constructor; all useful state lives in the static fields above.
        /// </summary>
        public DAHelper()
        {
        }

        /// <summary>
        /// Fills the seven bilingual tables in a fixed order. Each block is guarded independently,
        /// so one table that is already populated does not stop the others from being filled.
        /// Calling this again after a full fill adds nothing, because every guard sees a non-zero
        /// Count.
        /// </summary>
        public static void InitialLangDict()
        {
            // The null check skips a table that was reset to null, and the Count check makes the
            // fill run only on an empty table. If any entry was put in earlier by other code, none
            // of the built-in entries for this table are added.
            if (null != s_biDictTwoLangs_ele && s_biDictTwoLangs_ele.Count <= 0)
            {
                // First group: the top-level element categories shown in the library. "Input" and
                // "Output" also appear in s_biDictTwoLangs_ioTmpltInLgc, but each table stores its
                // own pair.
                s_biDictTwoLangs_ele.Add("Input", "输入");
                s_biDictTwoLangs_ele.Add("Output", "输出");
                s_biDictTwoLangs_ele.Add("Encoder", "编码器");
                s_biDictTwoLangs_ele.Add("Zone switching lidar", "防区切换雷达");
                s_biDictTwoLangs_ele.Add("Control equipment", "控制设备");
                s_biDictTwoLangs_ele.Add("Safety switches", "安全开关");
                s_biDictTwoLangs_ele.Add("Bimanual control", "双手控制");
                s_biDictTwoLangs_ele.Add("Mode selection", "模式选择");
                s_biDictTwoLangs_ele.Add("Muting sensor", "屏蔽传感器");
                s_biDictTwoLangs_ele.Add("Light curtain", "光幕");
                s_biDictTwoLangs_ele.Add("Fixed monitoring lidar", "固定监控雷达");

                // Second group: concrete element variants. Some English keys, such as "Safety AB
                // enc", are also added to the I/O tables, which are filled separately and have to
                // be edited separately.
                s_biDictTwoLangs_ele.Add("Electrical symbols", "电气符号");
                s_biDictTwoLangs_ele.Add("Safety encoder", "安全编码器");
                s_biDictTwoLangs_ele.Add("Non-safety encoder", "非安全编码器");
                s_biDictTwoLangs_ele.Add("Safety lidar", "安全型雷达");
                s_biDictTwoLangs_ele.Add("Safety mat", "安全地毯/触边");
                // In this table the Chinese side keeps a space between device and channel count
                // ("急停 单通道"). The logic-template table pairs the same English key with the
                // unspaced form, so the same English can give two different Chinese strings
                // depending on the table used.
                s_biDictTwoLangs_ele.Add("E-Stop single channel", "急停 单通道");
                s_biDictTwoLangs_ele.Add("E-Stop double channel", "急停 双通道");
                s_biDictTwoLangs_ele.Add("4 wire", "4线制");
                s_biDictTwoLangs_ele.Add("SW single channel NO", "开关 单通道常开");
                s_biDictTwoLangs_ele.Add("SW single channel NC", "开关 单通道常闭");
                s_biDictTwoLangs_ele.Add("SW double channel NO", "开关 双通道常开");
                s_biDictTwoLangs_ele.Add("SW double channel NC", "开关 双通道常闭");
                s_biDictTwoLangs_ele.Add("SW double channel COM", "开关 双通道互补");
                // Device names with no translation are still added as identical English/Chinese
                // pairs, so a lookup in either language finds them.
                s_biDictTwoLangs_ele.Add("IIIA", "IIIA");
                s_biDictTwoLangs_ele.Add("IIIC", "IIIC");
                // The trailing number is the count of modes, and the Chinese side states it as
                // that many ways (路).
                s_biDictTwoLangs_ele.Add("Mode selection 2", "模式选择 2路");
                s_biDictTwoLangs_ele.Add("Mode selection 3", "模式选择 3路");
                s_biDictTwoLangs_ele.Add("Mode selection 4", "模式选择 4路");
                // Muting sensor count variants, one to four; the Chinese side uses the count
                // followed by a measure word.
                s_biDictTwoLangs_ele.Add("1 muting sensor", "1个屏蔽传感器");
                s_biDictTwoLangs_ele.Add("2 muting sensors", "2个屏蔽传感器");
                s_biDictTwoLangs_ele.Add("3 muting sensors", "3个屏蔽传感器");
                s_biDictTwoLangs_ele.Add("4 muting sensors", "4个屏蔽传感器");
                s_biDictTwoLangs_ele.Add("SMT", "SMT");
                s_biDictTwoLangs_ele.Add("KS06", "KS06");
                // Zone-count variants for the zone-switching lidar; the same three keys are added
                // again to both I/O tables.
                s_biDictTwoLangs_ele.Add("Single-zone/point", "单防区/点");
                s_biDictTwoLangs_ele.Add("Two-zone", "二防区");
                s_biDictTwoLangs_ele.Add("Tri-zone", "三防区");
                // Contactor and PNP output variants in single- and double-channel form. MC and BC
                // are paired here with motor contactor and brake contactor in Chinese.
                s_biDictTwoLangs_ele.Add("MC single channel", "电机接触器 单通道");
                s_biDictTwoLangs_ele.Add("MC double channel", "电机接触器 双通道");
                s_biDictTwoLangs_ele.Add("BC single channel", "制动接触器 单通道");
                s_biDictTwoLangs_ele.Add("BC double channel", "制动接触器 双通道");
                s_biDictTwoLangs_ele.Add("PNP single channel", "PNP输出 单通道");
                s_biDictTwoLangs_ele.Add("PNP double channel", "PNP输出 双通道");
                // Encoder variants come in safety and non-safety versions of AB, sin/cos and SSI.
                // The Chinese pairs AB with "incremental" rather than copying the letters.
                s_biDictTwoLangs_ele.Add("Safety AB enc", "安全增量编码器");
                s_biDictTwoLangs_ele.Add("Safety sin/cos enc", "安全正余弦编码器");
                s_biDictTwoLangs_ele.Add("Safety SSI enc", "安全SSI编码器");
                s_biDictTwoLangs_ele.Add("Non-safety AB enc", "非安全增量编码器");
                s_biDictTwoLangs_ele.Add("Non-safety sin/cos enc", "非安全正余弦编码器");
                s_biDictTwoLangs_ele.Add("Non-safety SSI enc", "非安全SSI编码器");
                s_biDictTwoLangs_ele.Add("Safety KLM", "安全型KLM");
                s_biDictTwoLangs_ele.Add("Safety KLMs", "安全型KLMs");
            }

            // Function-block table, filled only when it is empty. Category names come first, then
            // each category's blocks in the same order as the categories.
            if (null != s_biDictTwoLangs_fb && s_biDictTwoLangs_fb.Count <= 0)
            {
                // Category names for the block tree. "Mode selection" appears later in this same
                // table only once, as a block; the element table holds its own separate "Mode
                // selection" pair.
                s_biDictTwoLangs_fb.Add("MPU function blocks", "MPU功能块");
                s_biDictTwoLangs_fb.Add("EPU function blocks", "EPU功能块");
                s_biDictTwoLangs_fb.Add("Basic logic", "基本逻辑");
                s_biDictTwoLangs_fb.Add("Common applications", "常规应用");
                s_biDictTwoLangs_fb.Add("Muting", "屏蔽");
                s_biDictTwoLangs_fb.Add("Edge", "边沿");
                s_biDictTwoLangs_fb.Add("Counter", "计数器");
                s_biDictTwoLangs_fb.Add("Motion logic", "运动逻辑");
                s_biDictTwoLangs_fb.Add("Lidar logic", "雷达逻辑");
                s_biDictTwoLangs_fb.Add("Converter", "转换器");

                // Basic logic blocks: gates, flip-flop, delay, routing, encoding and pulse
                // utilities.
                s_biDictTwoLangs_fb.Add("And", "与");
                s_biDictTwoLangs_fb.Add("Or", "或");
                s_biDictTwoLangs_fb.Add("Not", "非");
                s_biDictTwoLangs_fb.Add("Xor", "异或");
                s_biDictTwoLangs_fb.Add("Xnor", "同或");
                s_biDictTwoLangs_fb.Add("RS trigger", "RS触发器");
                s_biDictTwoLangs_fb.Add("Delayer", "延时器");
                // The ratio in these keys is kept unchanged in the Chinese value, so "1:N" and
                // "N:N" stay as written in both languages.
                s_biDictTwoLangs_fb.Add("Route 1:N", "路由 1:N");
                s_biDictTwoLangs_fb.Add("Route N:N", "路由 N:N");
                s_biDictTwoLangs_fb.Add("Multiple release", "多重通路");
                s_biDictTwoLangs_fb.Add("Multiple memory", "多重内存");
                s_biDictTwoLangs_fb.Add("Binary decoder", "二进制解码器");
                s_biDictTwoLangs_fb.Add("Binary encoder", "二进制编码器");
                s_biDictTwoLangs_fb.Add("Single-pulse generator", "单脉冲发生器");
                s_biDictTwoLangs_fb.Add("Switch synchronization", "切换同步");
                s_biDictTwoLangs_fb.Add("Error output combination", "错误输出组合");

                // Common-application blocks, which mostly monitor a safety device such as an
                // E-Stop, a light curtain or two-hand controls.
                s_biDictTwoLangs_fb.Add("Channel Analysis", "通道分析");
                s_biDictTwoLangs_fb.Add("E-Stop", "急停");
                s_biDictTwoLangs_fb.Add("Reset", "复位");
                s_biDictTwoLangs_fb.Add("EDM", "EDM");
                s_biDictTwoLangs_fb.Add("LC monitoring", "光幕监控");
                s_biDictTwoLangs_fb.Add("IIIA monitoring", "IIIA监控");
                s_biDictTwoLangs_fb.Add("IIIC monitoring", "IIIC监控");
                s_biDictTwoLangs_fb.Add("Tolerant dual-channel evaluation", "容错式双通道分析");
                // This key repeats the element-table key of the same name, but only within this
                // table does it name a block.
                s_biDictTwoLangs_fb.Add("Mode selection", "模式选择");

                // Muting variants, each paired with a Chinese name that ends in the muting term.
                s_biDictTwoLangs_fb.Add("Parallel muting", "平行屏蔽");
                s_biDictTwoLangs_fb.Add("Sequent muting", "顺序屏蔽");
                s_biDictTwoLangs_fb.Add("Cross muting", "交叉屏蔽");
                s_biDictTwoLangs_fb.Add("L muting", "L型屏蔽");
                s_biDictTwoLangs_fb.Add("Position detection muting", "位置检测屏蔽");

                s_biDictTwoLangs_fb.Add("Edge detection", "边沿检测");

                // Counter blocks. The direction in parentheses is carried into the Chinese with
                // full-width parentheses, so the Chinese values contain characters that are not
                // ASCII parentheses.
                s_biDictTwoLangs_fb.Add("Event counter(up)", "事件计数器（向上）");
                s_biDictTwoLangs_fb.Add("Clock generator", "时钟发生器");
                s_biDictTwoLangs_fb.Add("Event counter(down)", "事件计数器（向下）");
                s_biDictTwoLangs_fb.Add("Event counter(up&down)", "事件计数器（向上&向下）");

                // Motion-logic blocks. The Chinese values are fuller than the English keys; for
                // example, "Speed acquire 1" pairs with a phrase covering both speed reading and
                // direction judgement.
                s_biDictTwoLangs_fb.Add("Speed acquire 1", "速度读取和方向判断1");
                s_biDictTwoLangs_fb.Add("Speed acquire 2", "速度读取和方向判断2");
                s_biDictTwoLangs_fb.Add("Direction measure", "差速测方向");
                s_biDictTwoLangs_fb.Add("Direction measure 2", "差速测方向2");
                s_biDictTwoLangs_fb.Add("Speed monitor", "速度监控");
                s_biDictTwoLangs_fb.Add("Angle acquire", "角度读取与监控");

                s_biDictTwoLangs_fb.Add("Helm steering monitor", "舵轮+接近开关测转向");

                // Lidar-logic blocks. The "2" variant of zone switch is a separate entry with its
                // own Chinese name.
                s_biDictTwoLangs_fb.Add("Safe stop", "安全停止");
                s_biDictTwoLangs_fb.Add("Lidar output detect", "雷达输出检测");
                s_biDictTwoLangs_fb.Add("Lidar zone switch", "雷达防区切换");
                s_biDictTwoLangs_fb.Add("Lidar zone switch 2", "雷达防区切换2");

                // Converter blocks. The type names UI8 and Bool stay in English inside the Chinese
                // values.
                s_biDictTwoLangs_fb.Add("Speed comparison", "速度比较");
                s_biDictTwoLangs_fb.Add("UI8 to Bool", "UI8至Bool");
                s_biDictTwoLangs_fb.Add("Bool to UI8", "Bool至UI8");
            }

            // I/O table, filled only when it is empty. Fixed names come first, then loop-generated
            // diagnostic texts whose numbering starts at 1.
            if (null != s_biDictTwoLangs_io && s_biDictTwoLangs_io.Count <= 0)
            {
                // Sources that are not physical terminals: system signals, constants, external
                // communication input and jump addresses.
                s_biDictTwoLangs_io.Add("From system", "来自系统");
                s_biDictTwoLangs_io.Add("Constant 0", "恒0");
                s_biDictTwoLangs_io.Add("Constant 1", "恒1");
                s_biDictTwoLangs_io.Add("ECI", "外部通信输入");
                s_biDictTwoLangs_io.Add("Destination jump address", "目的跳转地址");
                s_biDictTwoLangs_io.Add("Radar Virtual Input", "雷达虚拟输入");
                // Master entries run from the bare "Master" through "Master0" to "Master15", which
                // is 17 keys in all; the Chinese side carries the same suffix.
                s_biDictTwoLangs_io.Add("Master", "主站");
                s_biDictTwoLangs_io.Add("Master0", "主站0");
                s_biDictTwoLangs_io.Add("Master1", "主站1");
                s_biDictTwoLangs_io.Add("Master2", "主站2");
                s_biDictTwoLangs_io.Add("Master3", "主站3");
                s_biDictTwoLangs_io.Add("Master4", "主站4");
                s_biDictTwoLangs_io.Add("Master5", "主站5");
                s_biDictTwoLangs_io.Add("Master6", "主站6");
                s_biDictTwoLangs_io.Add("Master7", "主站7");
                s_biDictTwoLangs_io.Add("Master8", "主站8");
                s_biDictTwoLangs_io.Add("Master9", "主站9");
                s_biDictTwoLangs_io.Add("Master10", "主站10");
                s_biDictTwoLangs_io.Add("Master11", "主站11");
                s_biDictTwoLangs_io.Add("Master12", "主站12");
                s_biDictTwoLangs_io.Add("Master13", "主站13");
                s_biDictTwoLangs_io.Add("Master14", "主站14");
                s_biDictTwoLangs_io.Add("Master15", "主站15");
                // Channel-level names for two-hand, mode-select, muting and lidar OSSD signals.
                // Sides and contact types are spelled out in both languages.
                s_biDictTwoLangs_io.Add("E-Stop", "急停");
                s_biDictTwoLangs_io.Add("SW", "开关");
                s_biDictTwoLangs_io.Add("IIIA left", "IIIA左");
                s_biDictTwoLangs_io.Add("IIIA right", "IIIA右");
                s_biDictTwoLangs_io.Add("IIIC left NO", "IIIC左常开");
                s_biDictTwoLangs_io.Add("IIIC left NC", "IIIC左常闭");
                s_biDictTwoLangs_io.Add("IIIC right NO", "IIIC右常开");
                s_biDictTwoLangs_io.Add("IIIC right NC", "IIIC右常闭");
                s_biDictTwoLangs_io.Add("Mode 01", "模式01");
                s_biDictTwoLangs_io.Add("Mode 02", "模式02");
                s_biDictTwoLangs_io.Add("Mode 03", "模式03");
                s_biDictTwoLangs_io.Add("Mode 04", "模式04");
                s_biDictTwoLangs_io.Add("1st muting sensor", "第1个屏蔽传感器");
                s_biDictTwoLangs_io.Add("2nd muting sensor", "第2个屏蔽传感器");
                s_biDictTwoLangs_io.Add("3rd muting sensor", "第3个屏蔽传感器");
                s_biDictTwoLangs_io.Add("4th muting sensor", "第4个屏蔽传感器");
                s_biDictTwoLangs_io.Add("SMT OSSD1", "SMT OSSD1");
                s_biDictTwoLangs_io.Add("SMT OSSD2", "SMT OSSD2");
                s_biDictTwoLangs_io.Add("KS06 OSSD1", "KS06 OSSD1");
                s_biDictTwoLangs_io.Add("KS06 OSSD2", "KS06 OSSD2");
                // These zone and encoder names also exist in s_biDictTwoLangs_ele with the same
                // Chinese. Changing one copy leaves the other as it was.
                s_biDictTwoLangs_io.Add("Single-zone/point", "单防区/点");
                s_biDictTwoLangs_io.Add("Two-zone", "二防区");
                s_biDictTwoLangs_io.Add("Tri-zone", "三防区");
                s_biDictTwoLangs_io.Add("Safety AB enc", "安全增量编码器");
                s_biDictTwoLangs_io.Add("Safety sin/cos enc", "安全正余弦编码器");
                s_biDictTwoLangs_io.Add("Safety SSI enc", "安全SSI编码器");
                s_biDictTwoLangs_io.Add("Non-safety AB enc", "非安全增量编码器");
                s_biDictTwoLangs_io.Add("Non-safety sin/cos enc", "非安全正余弦编码器");
                s_biDictTwoLangs_io.Add("Non-safety SSI enc", "非安全SSI编码器");
                s_biDictTwoLangs_io.Add("4 wire", "4线制");
                s_biDictTwoLangs_io.Add("Safety KLM", "安全型KLM");
                s_biDictTwoLangs_io.Add("Safety KLMs", "安全型KLMs");

                // Result and output-device names. MC, BC and PNP here are the bare device names
                // without a channel count, unlike the element table.
                s_biDictTwoLangs_io.Add("Exchange result", "单字节可交换结果");
                s_biDictTwoLangs_io.Add("Master result", "主站结果");
                s_biDictTwoLangs_io.Add("Source jump address", "源跳转地址");
                s_biDictTwoLangs_io.Add("Result value", "运行结果");
                s_biDictTwoLangs_io.Add("Result", "结果");
                s_biDictTwoLangs_io.Add("MC", "电机接触器");
                s_biDictTwoLangs_io.Add("BC", "制动接触器");
                s_biDictTwoLangs_io.Add("PNP", "PNP输出");

                // Status texts reported by the system, followed by the generated per-channel fault
                // texts.
                s_biDictTwoLangs_io.Add("Configuration is valid", "配置生效");
                s_biDictTwoLangs_io.Add("System have faults", "存在故障");

                // Adds 20 input-fault pairs. The counter runs 0..19 and is shifted by one, so icnt
                // = 0 gives "Input1 fault" and icnt = 19 gives "Input20 fault".
                for (int icnt = 0; icnt < 20; ++icnt)
                {
                    // The English has a space before "fault" and none after "Input". The Chinese
                    // has no spaces. These exact forms are what InitialDiagIODescDict produces as
                    // its new wording, so the two must stay in step.
                    s_biDictTwoLangs_io.Add("Input" + (icnt + 1).ToString() + " fault", "输入" + (icnt + 1).ToString() + "故障");
                }
                // Adds 10 double-channel fault pairs, "Double channel1 fault" through "Double
                // channel10 fault".
                for (int icnt = 0; icnt < 10; ++icnt)
                {
                    s_biDictTwoLangs_io.Add("Double channel" + (icnt + 1).ToString() + " fault", "双通道" + (icnt + 1).ToString() + "故障");
                }
                // Adds 8 short-to-24V pairs, from "Output1 shorted to 24V" to "Output8 shorted to
                // 24V".
                for (int icnt = 0; icnt < 8; ++icnt)
                {
                    s_biDictTwoLangs_io.Add("Output" + (icnt + 1).ToString() + " shorted to 24V", "输出" + (icnt + 1).ToString() + "短接24V");
                }
                // Adds 8 pairs for short to 0V or missing supply. These match the 0V new-wording
                // values in InitialDiagIODescDict exactly, including the "or no power" tail.
                for (int icnt = 0; icnt < 8; ++icnt)
                {
                    s_biDictTwoLangs_io.Add("Output" + (icnt + 1).ToString() + " shorted to 0V or no power", "输出" + (icnt + 1).ToString() + "短接0V或未接电源");
                }
                // Placed between the output and encoder loops, so it sits among the generated
                // diagnostic entries rather than with the other status texts above.
                s_biDictTwoLangs_io.Add("EPU configuration is valid", "EPU配置有效");
                // Adds 4 encoder-fault pairs, "Encoder1 fault" through "Encoder4 fault".
                for (int icnt = 0; icnt < 4; ++icnt)
                {
                    s_biDictTwoLangs_io.Add("Encoder" + (icnt + 1).ToString() + " fault", "编码器" + (icnt + 1).ToString() + "故障");
                }

                // Lidar output fault texts come next: 8 static outputs on Lidar1, then 4
                // configurable outputs each on Lidar1 and Lidar2. This is done first for short to
                // 24V and then for short to 0V, which gives 32 entries.
                for (int icnt = 0; icnt < 8; ++icnt)
                {
                    // The number goes between "Static output" and the dash. For example, icnt = 2
                    // gives "Lidar1-Static output3-Short to 24V Fault".
                    s_biDictTwoLangs_io.Add("Lidar1-Static output" + (icnt + 1).ToString() + "-Short to 24V Fault", "雷达1-静态输出" + (icnt + 1).ToString() + "-短24V故障");
                }
                // Lidar1 configurable outputs run 1..4 only, half the static count.
                for (int icnt = 0; icnt < 4; ++icnt)
                {
                    s_biDictTwoLangs_io.Add("Lidar1-Configurable output" + (icnt + 1).ToString() + "-Short to 24V Fault", "雷达1-可配输出" + (icnt + 1).ToString() + "-短24V故障");
                }
                for (int icnt = 0; icnt < 4; ++icnt)
                {
                    s_biDictTwoLangs_io.Add("Lidar2-Configurable output" + (icnt + 1).ToString() + "-Short to 24V Fault", "雷达2-可配输出" + (icnt + 1).ToString() + "-短24V故障");
                }
                // The same three groups again for short to 0V. Only the fault wording differs, so
                // each key stays distinct from its 24V counterpart.
                for (int icnt = 0; icnt < 8; ++icnt)
                {
                    s_biDictTwoLangs_io.Add("Lidar1-Static output" + (icnt + 1).ToString() + "-Short to 0V Fault", "雷达1-静态输出" + (icnt + 1).ToString() + "-短0V故障");
                }
                for (int icnt = 0; icnt < 4; ++icnt)
                {
                    s_biDictTwoLangs_io.Add("Lidar1-Configurable output" + (icnt + 1).ToString() + "-Short to 0V Fault", "雷达1-可配输出" + (icnt + 1).ToString() + "-短0V故障");
                }
                for (int icnt = 0; icnt < 4; ++icnt)
                {
                    s_biDictTwoLangs_io.Add("Lidar2-Configurable output" + (icnt + 1).ToString() + "-Short to 0V Fault", "雷达2-可配输出" + (icnt + 1).ToString() + "-短0V故障");
                }
            }

            // Logic-template I/O table, filled only when it is empty. Many names match
            // s_biDictTwoLangs_io, but here the channel variants carry their full element names.
            if (null != s_biDictTwoLangs_ioTmpltInLgc && s_biDictTwoLangs_ioTmpltInLgc.Count <= 0)
            {
                // Generic direction labels. The same pair is also in the element table.
                s_biDictTwoLangs_ioTmpltInLgc.Add("Input", "输入");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Output", "输出");

                s_biDictTwoLangs_ioTmpltInLgc.Add("From system", "来自系统");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Constant 0", "恒0");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Constant 1", "恒1");
                s_biDictTwoLangs_ioTmpltInLgc.Add("ECI", "外部通信输入");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Radar Virtual Input", "雷达虚拟输入");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master", "主站");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master0", "主站0");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master1", "主站1");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master2", "主站2");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master3", "主站3");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master4", "主站4");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master5", "主站5");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master6", "主站6");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master7", "主站7");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master8", "主站8");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master9", "主站9");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master10", "主站10");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master11", "主站11");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master12", "主站12");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master13", "主站13");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master14", "主站14");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master15", "主站15");
                // Destination jump address is placed after the masters here, while the I/O table
                // places it before them. Order has no effect on key lookup.
                s_biDictTwoLangs_ioTmpltInLgc.Add("Destination jump address", "目的跳转地址");

                // In this table the Chinese joins device and channel with no space ("急停单通道"). The
                // element table uses the spaced form for the same English key.
                s_biDictTwoLangs_ioTmpltInLgc.Add("E-Stop single channel", "急停单通道");
                s_biDictTwoLangs_ioTmpltInLgc.Add("E-Stop double channel", "急停双通道");
                s_biDictTwoLangs_ioTmpltInLgc.Add("4 wire", "4线制");
                s_biDictTwoLangs_ioTmpltInLgc.Add("SW single channel NO", "开关单通道常开");
                s_biDictTwoLangs_ioTmpltInLgc.Add("SW single channel NC", "开关单通道常闭");
                s_biDictTwoLangs_ioTmpltInLgc.Add("SW double channel NO", "开关双通道常开");
                s_biDictTwoLangs_ioTmpltInLgc.Add("SW double channel NC", "开关双通道常闭");
                s_biDictTwoLangs_ioTmpltInLgc.Add("SW double channel COM", "开关双通道互补");
                s_biDictTwoLangs_ioTmpltInLgc.Add("IIIA left", "IIIA左");
                s_biDictTwoLangs_ioTmpltInLgc.Add("IIIA right", "IIIA右");
                s_biDictTwoLangs_ioTmpltInLgc.Add("IIIC left NO", "IIIC左常开");
                s_biDictTwoLangs_ioTmpltInLgc.Add("IIIC left NC", "IIIC左常闭");
                s_biDictTwoLangs_ioTmpltInLgc.Add("IIIC right NO", "IIIC右常开");
                s_biDictTwoLangs_ioTmpltInLgc.Add("IIIC right NC", "IIIC右常闭");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Mode 01", "模式01");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Mode 02", "模式02");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Mode 03", "模式03");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Mode 04", "模式04");
                s_biDictTwoLangs_ioTmpltInLgc.Add("1st muting sensor", "第1个屏蔽传感器");
                s_biDictTwoLangs_ioTmpltInLgc.Add("2nd muting sensor", "第2个屏蔽传感器");
                s_biDictTwoLangs_ioTmpltInLgc.Add("3rd muting sensor", "第3个屏蔽传感器");
                s_biDictTwoLangs_ioTmpltInLgc.Add("4th muting sensor", "第4个屏蔽传感器");
                s_biDictTwoLangs_ioTmpltInLgc.Add("SMT OSSD1", "SMT OSSD1");
                s_biDictTwoLangs_ioTmpltInLgc.Add("SMT OSSD2", "SMT OSSD2");
                s_biDictTwoLangs_ioTmpltInLgc.Add("KS06 OSSD1", "KS06 OSSD1");
                s_biDictTwoLangs_ioTmpltInLgc.Add("KS06 OSSD2", "KS06 OSSD2");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Single-zone/point", "单防区/点");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Two-zone", "二防区");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Tri-zone", "三防区");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Safety AB enc", "安全增量编码器");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Safety sin/cos enc", "安全正余弦编码器");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Safety SSI enc", "安全SSI编码器");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Non-safety AB enc", "非安全增量编码器");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Non-safety sin/cos enc", "非安全正余弦编码器");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Non-safety SSI enc", "非安全SSI编码器");

                // The KLM template names carry an "input" suffix, and the Chinese value keeps that
                // English word as written.
                s_biDictTwoLangs_ioTmpltInLgc.Add("Safety KLM input", "安全型KLM input");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Safety KLMs input", "安全型KLMs input");

                s_biDictTwoLangs_ioTmpltInLgc.Add("Exchange result", "单字节可交换结果");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Master result", "主站结果");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Source jump address", "源跳转地址");

                s_biDictTwoLangs_ioTmpltInLgc.Add("Result value", "运行结果");

                // Output-side variants with channel counts. The Chinese again has no space between
                // device and channel count.
                s_biDictTwoLangs_ioTmpltInLgc.Add("MC single channel", "电机接触器单通道");
                s_biDictTwoLangs_ioTmpltInLgc.Add("MC double channel", "电机接触器双通道");
                s_biDictTwoLangs_ioTmpltInLgc.Add("BC single channel", "制动接触器单通道");
                s_biDictTwoLangs_ioTmpltInLgc.Add("BC double channel", "制动接触器双通道");
                s_biDictTwoLangs_ioTmpltInLgc.Add("PNP single channel", "PNP输出单通道");
                s_biDictTwoLangs_ioTmpltInLgc.Add("PNP double channel", "PNP输出双通道");

                s_biDictTwoLangs_ioTmpltInLgc.Add("Safety KLM output", "安全型KLM output");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Safety KLMs output", "安全型KLMs output");

                // Diagnostic I/O template names, the last entries added to this table.
                s_biDictTwoLangs_ioTmpltInLgc.Add("Diagnose Input", "诊断输入");
                s_biDictTwoLangs_ioTmpltInLgc.Add("Diagnose Output", "诊断输出");
            }

            // Pin-description table, filled only when it is empty. Keys are the short labels drawn
            // on block pins, grouped roughly by the block that uses them.
            if (null != s_biDictTwoLangs_fbNodeDscrptn && s_biDictTwoLangs_fbNodeDscrptn.Count <= 0)
            {
                // Muting and override pin labels. "Oc" pairs with the Chinese for override, and
                // "Ot Op" with timeout output.
                s_biDictTwoLangs_fbNodeDscrptn.Add("Fb In", "反馈输入");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Ctl In", "控制输入");
                s_biDictTwoLangs_fbNodeDscrptn.Add("ESPE In", "ESPE输入");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Mute Out", "屏蔽输出");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Mute St", "屏蔽状态");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Mute Ind", "屏蔽指示");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Mute Flt", "屏蔽故障");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Oc Rq", "超控请求");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Oc In", "超控输入");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Oc St", "超控状态");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Belt Sig", "传送带信号");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Mute Enb", "屏蔽使能");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Ot Op", "超时输出");

                s_biDictTwoLangs_fbNodeDscrptn.Add("Pulse", "脉冲");

                // Pins of the tolerant dual-channel evaluation: AND-mode enable and state, plus
                // per-input difference errors and states.
                s_biDictTwoLangs_fbNodeDscrptn.Add("AND EN", "AND模式激活");
                s_biDictTwoLangs_fbNodeDscrptn.Add("AND St", "AND模式状态");
                s_biDictTwoLangs_fbNodeDscrptn.Add("IN_A Diff Err", "输入A差异错误");
                s_biDictTwoLangs_fbNodeDscrptn.Add("IN_B Diff Err", "输入B差异错误");
                s_biDictTwoLangs_fbNodeDscrptn.Add("IN_A St", "输入A状态");
                s_biDictTwoLangs_fbNodeDscrptn.Add("IN_B St", "输入B状态");

                s_biDictTwoLangs_fbNodeDscrptn.Add("Off del", "关闭延迟");

                s_biDictTwoLangs_fbNodeDscrptn.Add("En In", "编码器输入");
                s_biDictTwoLangs_fbNodeDscrptn.Add("F/B Dir", "前进/后退方向");
                s_biDictTwoLangs_fbNodeDscrptn.Add("F/B", "前进/后退");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Sp Val", "速度值");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Mon St", "监控状态");

                s_biDictTwoLangs_fbNodeDscrptn.Add("En In 1", "编码器输入1");
                s_biDictTwoLangs_fbNodeDscrptn.Add("En In 2", "编码器输入2");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Dif St", "差异状态");

                // Left- and right-wheel speed pins. The wheel names are put inside full-width
                // parentheses on the Chinese side.
                s_biDictTwoLangs_fbNodeDscrptn.Add("Sp1(LW)", "速度1（左轮）");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Sp2(RW)", "速度2（右轮）");

                s_biDictTwoLangs_fbNodeDscrptn.Add("Turn Info", "转向信息");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Rev Sp", "修正后的速度");
                s_biDictTwoLangs_fbNodeDscrptn.Add("OOT St", "超差状态");
                s_biDictTwoLangs_fbNodeDscrptn.Add("OVSP St", "超速状态");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Dec Sgn", "减速标志");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Dec OOT", "减速度超差");
                s_biDictTwoLangs_fbNodeDscrptn.Add("SS", "静止状态");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Sp Rng", "速度段");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Latch", "锁存");
                s_biDictTwoLangs_fbNodeDscrptn.Add("AE In 1", "角度编码器输入1");
                s_biDictTwoLangs_fbNodeDscrptn.Add("AE In 2", "角度编码器输入2");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Agl", "角度值");
                s_biDictTwoLangs_fbNodeDscrptn.Add("PS In 1", "接近开关输入1");
                s_biDictTwoLangs_fbNodeDscrptn.Add("PS In 2", "接近开关输入2");
                s_biDictTwoLangs_fbNodeDscrptn.Add("AE In", "角度编码器输入");
                s_biDictTwoLangs_fbNodeDscrptn.Add("STP In 1", "停止1输入");
                s_biDictTwoLangs_fbNodeDscrptn.Add("STP In 2", "停止2输入");
                s_biDictTwoLangs_fbNodeDscrptn.Add("RST STP 2", "复位停止2");
                // The O1/O2 prefixes are kept in the Chinese, paired with contactor and brake
                // disconnect.
                s_biDictTwoLangs_fbNodeDscrptn.Add("O1 CONT Dc", "O1接触器断开");
                s_biDictTwoLangs_fbNodeDscrptn.Add("O2 BRK Dc", "O2制动器断开");
                // Lidar zone pins. "DA" pairs with protective zone and "AA" with warning zone, and
                // the slash-combined state/fault labels keep the slash in Chinese.
                s_biDictTwoLangs_fbNodeDscrptn.Add("DA 1 St", "防区1状态");
                s_biDictTwoLangs_fbNodeDscrptn.Add("DA 2 St/Fault", "防区2状态/故障状态");
                s_biDictTwoLangs_fbNodeDscrptn.Add("AA 1 St/Fault", "告警区1状态/故障状态");
                s_biDictTwoLangs_fbNodeDscrptn.Add("AA 2 St/Fault", "告警区2状态/故障状态");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Usr Cond 1", "用户条件1");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Usr Cond 2", "用户条件2");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Usr Cond 3", "用户条件3");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Usr Cond 4", "用户条件4");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Usr Cond 5", "用户条件5");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Usr Cond 6", "用户条件6");

                s_biDictTwoLangs_fbNodeDscrptn.Add("Save", "保存");

                s_biDictTwoLangs_fbNodeDscrptn.Add("Release", "通路");

                // Numbered A/B input and output pins for three channel pairs, followed by test and
                // error pins; "Output" alone is also a key here.
                s_biDictTwoLangs_fbNodeDscrptn.Add("Input 1A", "输入1A");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Input 1B", "输入1B");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Input 2A", "输入2A");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Input 2B", "输入2B");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Input 3A", "输入3A");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Input 3B", "输入3B");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Output 1A", "输出1A");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Output 1B", "输出1B");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Output 2A", "输出2A");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Output 2B", "输出2B");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Output 3A", "输出3A");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Output 3B", "输出3B");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Antivalence error", "非对等错误");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Cascade input", "级联输入");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Cascade output", "级联输出");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Error input 1", "错误输入1");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Error input 2", "错误输入2");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Request function test", "请求功能检测");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Output", "输出");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Input pair 1 difference", "输入对1差异");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Input pair 2 difference", "输入对2差异");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Function test required", "需要功能检测");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Input pair synchronization error", "输入对同步错误");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Function test error", "功能检测错误");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Fault", "故障");

                // Numbered speed-value pins, added after the single "Sp Val" key above.
                s_biDictTwoLangs_fbNodeDscrptn.Add("Sp Val 1", "速度值1");
                s_biDictTwoLangs_fbNodeDscrptn.Add("Sp Val 2", "速度值2");
            }

            // Error-text table, filled only when it is empty. The L1, L2 and L3 comments mark
            // check levels, and the entries under each are the texts for that level.
            if (null != s_biDictTwoLang_errorCode && s_biDictTwoLang_errorCode.Count <= 0)
            {
                // Recoverability labels, separate from the individual error texts.
                s_biDictTwoLang_errorCode.Add("Recover", "可恢复");
                s_biDictTwoLang_errorCode.Add("Unrecoverable", "不可恢复");

                //No default fault
                s_biDictTwoLang_errorCode.Add("No default", "无故障");

                //L1 checks
                s_biDictTwoLang_errorCode.Add("TASK_SCHEDULER_INIT Error", "任务初始化错误");
                // L1 initialisation checks. The key texts mix underscores, capitalisation and
                // spelling as written, and any lookup must match them character for character.
                s_biDictTwoLang_errorCode.Add("Communication initialisation error", "通信初始化错误");
                s_biDictTwoLang_errorCode.Add("Config_INIT Error", "配置初始化错误");
                s_biDictTwoLang_errorCode.Add("VM_INIT Error", "VM初始化错误");
                s_biDictTwoLang_errorCode.Add("FLASH Initialization Check", "FLASH初始化检查");
                // This key ends with a tab, which is part of the stored string. Text without the
                // trailing tab is a different string.
                s_biDictTwoLang_errorCode.Add("I/O module input processing initialization error\t", "IO模块输入处理初始化错误");
                s_biDictTwoLang_errorCode.Add("I/O module output processing initialization error", "IO模块输出处理初始化错误");
                s_biDictTwoLang_errorCode.Add("Fault acquisition error", "故障采集错误");
                s_biDictTwoLang_errorCode.Add("External communication error initialization", "外部通信错误初始化");
                s_biDictTwoLang_errorCode.Add("retain", "保留");

                //L2 checks
                s_biDictTwoLang_errorCode.Add("System properties", "系统属性");
                // L2 library checks. CRC stays as Latin letters in the Chinese values.
                s_biDictTwoLang_errorCode.Add("CPU Lib CRC", "CPU库 CRC");
                s_biDictTwoLang_errorCode.Add("MOC Lib CRC", "MOC库 CRC");
                s_biDictTwoLang_errorCode.Add("CPU Element Lib CRC", "CPU元件库 CRC");
                s_biDictTwoLang_errorCode.Add("MOC Element Lib CRC", "MOC元件库 CRC");
                s_biDictTwoLang_errorCode.Add("Internal config transfer error", "内部配置传输错误");
                s_biDictTwoLang_errorCode.Add("Channel_B Config Error", "通道B配置错误");
                s_biDictTwoLang_errorCode.Add("Assigned address data error", "分配地址数据错误");
                s_biDictTwoLang_errorCode.Add("Current connection relationship data error", "当前连接关系数据错误");
                s_biDictTwoLang_errorCode.Add("Bus communication error", "总线通信错误");

                // Dual-channel comparison and timing errors. The "prepare timeout" key below also
                // ends with a tab.
                s_biDictTwoLang_errorCode.Add("Dual-channel contrast inconsistency error", "双通道对比不一致故障");
                s_biDictTwoLang_errorCode.Add("Dual-channel input contrast inconsistency error", "双通道输入对比不一致故障");
                s_biDictTwoLang_errorCode.Add("Dual-channel output comparison inconsistency error", "双通道输出对比不一致故障");
                s_biDictTwoLang_errorCode.Add("Dual-channel information error", "双通道信息错误");
                s_biDictTwoLang_errorCode.Add("Dual-channel query timeout", "双通道查询超时");
                s_biDictTwoLang_errorCode.Add("Dual-channel prepare timeout\t", "双通道准备超时");

                // Clock and memory check texts. Two of these keys end with a tab that belongs to
                // the key.
                s_biDictTwoLang_errorCode.Add("Clock Error", "时钟错误");
                s_biDictTwoLang_errorCode.Add("Internal Flash dynamic check\t", "内部flash 动态检测");
                s_biDictTwoLang_errorCode.Add("Internal ram dynamic check", "内部ram 动态检测");
                s_biDictTwoLang_errorCode.Add("Read FLASH check, one time OFF", "读FLASH检查，一次就OFF");
                s_biDictTwoLang_errorCode.Add("Write FLASH check, one time OFF", "写FLASH检查，一次就OFF");
                s_biDictTwoLang_errorCode.Add("Erase FLASH check, one time OFF", "擦除FLASH检查，一次就OFF");
                s_biDictTwoLang_errorCode.Add("task order error\t", "task顺序错误");

                // Function-block error texts. Several share their English key with the
                // function-block table, but the Chinese here adds a suffix meaning function block.
                s_biDictTwoLang_errorCode.Add("Helm steering monitor", "舵轮+接近开关测转向功能块");

                s_biDictTwoLang_errorCode.Add("Radar defense area switching block", "雷达防区切换功能块");
                s_biDictTwoLang_errorCode.Add("Radar output detection function block", "雷达输出检测功能块");
                s_biDictTwoLang_errorCode.Add("Safety stop function block", "安全停止功能块");
                s_biDictTwoLang_errorCode.Add("Speed monitoring function block", "速度监控功能块");
                s_biDictTwoLang_errorCode.Add("Differential direction measurement function block\t", "差速测方向功能块");
                s_biDictTwoLang_errorCode.Add("Speed_reading1 function block", "速度读取与方向判断1功能块");
                s_biDictTwoLang_errorCode.Add("Speed_reading2 function block", "速度读取与方向判断2功能块");
                s_biDictTwoLang_errorCode.Add("E-Stop function block", "急停功能块");
                // The key has no spaces and ends with a tab, so it matches only that exact form
                // and not "LC monitoring" or a spaced spelling.
                s_biDictTwoLang_errorCode.Add("LCMonitfunctionblock\t", "光幕监控功能块");
                s_biDictTwoLang_errorCode.Add("IIIA Monit function block", "双手IIIA功能块");
                s_biDictTwoLang_errorCode.Add("IIIC Monit function block", "双手IIIC功能块");
                s_biDictTwoLang_errorCode.Add("Mode Select function block", "模式选择功能块");
                s_biDictTwoLang_errorCode.Add("Reset function block", "复位功能块");
                s_biDictTwoLang_errorCode.Add("EDM function block", "EDM功能块");
                s_biDictTwoLang_errorCode.Add("Mask function block", "屏蔽功能块");
                s_biDictTwoLang_errorCode.Add("Differential direction measurement module", "差速测方向模块");
                s_biDictTwoLang_errorCode.Add("Radar area switching module 2", "雷达防区切换模块2");
                s_biDictTwoLang_errorCode.Add("Angle acquire", "角度读取与监控");

                //L3 checks
                s_biDictTwoLang_errorCode.Add("Module mismatch", "模块不匹配");
                // L3 runtime checks: module, configuration, temperature, compatibility and
                // multi-host communication errors.
                s_biDictTwoLang_errorCode.Add("Configuration inconsistencies", "配置程序不一致");
                s_biDictTwoLang_errorCode.Add("Program Validity", "程序有效性");
                s_biDictTwoLang_errorCode.Add("Bus communication timeout", "总线通信超时");
                s_biDictTwoLang_errorCode.Add("over temperature", "温度过热");
                s_biDictTwoLang_errorCode.Add("under temperature", "温度过低");
                s_biDictTwoLang_errorCode.Add("Compatibility error", "兼容性错误");
                s_biDictTwoLang_errorCode.Add("VM runtime error", "VM运行错误");
                s_biDictTwoLang_errorCode.Add("Multi-Host communication timeout", "多主机通信超时");
                s_biDictTwoLang_errorCode.Add("Multi-Host frame error", "多主机帧错误");

                // Keys ending in "road_" or "Pair_" are stored as these exact fragments, ending
                // with the underscore. A full message with anything after the underscore is a
                // different string from the stored key.
                s_biDictTwoLang_errorCode.Add("Input IO short 24 V fault, dynamic, road_", "输入IO短24V故障,动态，线路_");
                s_biDictTwoLang_errorCode.Add("Output IO short 24V fault, dynamic, road_", "输出IO短24V故障,动态，线路_");
                // This value starts with a tab. The key of the next entry differs from this one
                // only by a trailing tab, and its value lacks the leading tab, so the tabs are
                // what keep both columns distinct. Trimming whitespace would make the two pairs
                // identical.
                s_biDictTwoLang_errorCode.Add("output IO short 24V fault, static feedback，road_", "\t输出IO短24V故障,静态反馈，线路_");
                s_biDictTwoLang_errorCode.Add("output IO short 0V fault, static feedback，road_", "\t输出IO短0V故障,静态反馈，线路_");
                // Same pattern as above: tab at the end of the key and no tab in the value,
                // distinct from the earlier entry with the same words.
                s_biDictTwoLang_errorCode.Add("output IO short 24V fault, static feedback，road_\t", "输出IO短24V故障,静态反馈，线路_");
                s_biDictTwoLang_errorCode.Add("ladar1, programmable output, output IO short 24V fault, static feedback，road_", "ladar1，可编程输出，输出IO短24V故障,静态反馈，线路_");
                s_biDictTwoLang_errorCode.Add("ladar2, programmable output, output IO short 24V fault, static feedback，road_", "ladar2，可编程输出，输出IO短24V故障,静态反馈，线路_");
                s_biDictTwoLang_errorCode.Add("output IO short 0V fault, static feedback，road_\t", "输出IO短0V故障,静态反馈，线路_");
                s_biDictTwoLang_errorCode.Add("ladar1, programmable output, output IO short 0V fault, static feedback，road_", "ladar1，可编程输出，输出IO短0V故障,静态反馈，线路_");
                s_biDictTwoLang_errorCode.Add("ladar2, programmable output, output IO short 0V fault, static feedback，road_", "ladar2，可编程输出，输出IO短0V故障,静态反馈，线路_");
                // This value also starts with a tab, and the key uses a full-width comma before
                // "Output Pair_".
                s_biDictTwoLang_errorCode.Add("Output Cross Short，Output Pair_", "\t输出交叉短路，输出对_");
                s_biDictTwoLang_errorCode.Add("Input dual channel element difference，road_", "输入双通道元件差异，线路_");
                // Last error text. The English uses a colon and the Chinese uses a full-width
                // comma.
                s_biDictTwoLang_errorCode.Add("Input error:encoder", "输入错误，编码器");
            }

            // Label-category table, filled only when it is empty; four pairs.
            if (null != s_biDictTwoLangs_labelCata && s_biDictTwoLangs_labelCata.Count <= 0)
            {
                // The Chinese for "Result Value" here is the same as for "Result value" in the I/O
                // tables, but the English capitalisation differs, so the keys are not the same
                // string.
                s_biDictTwoLangs_labelCata.Add("Result Value", "运行结果");
                s_biDictTwoLangs_labelCata.Add("Module IO", "模块IO");
                s_biDictTwoLangs_labelCata.Add("Exchange Value", "可交换数据");
                s_biDictTwoLangs_labelCata.Add("Diagnostic Value", "诊断数据");
            }
        }

        /// <summary>
        /// Maps older English diagnostic texts to the fault wording used as keys in
        /// s_biDictTwoLangs_io. A plain Dictionary with no emptiness guard in front of it.
        /// </summary>
        public static Dictionary<string, string> s_DiagIOEnDescOldToNewDict = new Dictionary<string, string>(100);
        /// <summary>
        /// Same mapping for the Chinese texts; its values match the Chinese values of the generated
        /// I/O entries exactly.
        /// </summary>
        public static Dictionary<string, string> s_DiagIOZhDescOldToNewDict = new Dictionary<string, string>(100);
        /// <summary>
        /// Fills both old-to-new maps with numbered entries from 1, using the same counts as the
        /// InitialLangDict loops: 20 inputs, 10 double channels, 8 and 8 outputs, 4 encoders.
        /// Dictionary.Add throws on a key already present, so this must run only once per process.
        /// </summary>
        public static void InitialDiagIODescDict()
        {
            // Chinese map first. Here the counter runs directly from 1 to the count, with no
            // shift; the resulting numbers equal those InitialLangDict makes with 0-based loops.
            for (int icnt = 1; icnt <= 20; ++icnt)
            {
                // For icnt = 3 this maps "输入3正常" to "输入3故障", which is the Chinese value that the
                // I/O table paired with "Input3 fault".
                s_DiagIOZhDescOldToNewDict.Add(string.Format("输入{0}正常", icnt), string.Format("输入{0}故障", icnt));
            }
            for (int icnt = 1; icnt <= 10; ++icnt)
            {
                s_DiagIOZhDescOldToNewDict.Add(string.Format("双通道{0}正常", icnt), string.Format("双通道{0}故障", icnt));
            }
            for (int icnt = 1; icnt <= 8; ++icnt)
            {
                s_DiagIOZhDescOldToNewDict.Add(string.Format("输出{0}没有短接24V", icnt), string.Format("输出{0}短接24V", icnt));
            }
            for (int icnt = 1; icnt <= 8; ++icnt)
            {
                // The new wording adds the missing-supply phrase, matching the value at the 0V
                // loop in InitialLangDict.
                s_DiagIOZhDescOldToNewDict.Add(string.Format("输出{0}没有短接0V", icnt), string.Format("输出{0}短接0V或未接电源", icnt));
            }
            for (int icnt = 1; icnt <= 4; ++icnt)
            {
                s_DiagIOZhDescOldToNewDict.Add(string.Format("编码器{0}正常", icnt), string.Format("编码器{0}故障", icnt));
            }

            // English map, built in the same order and with the same counts as the Chinese one.
            for (int icnt = 1; icnt <= 20; ++icnt)
            {
                // For icnt = 3 this maps "Input3 is normal" to "Input3 fault", which is a key in
                // s_biDictTwoLangs_io, so converting an old text and then looking it up in that
                // table gives a hit.
                s_DiagIOEnDescOldToNewDict.Add(string.Format("Input{0} is normal", icnt), string.Format("Input{0} fault", icnt));
            }
            for (int icnt = 1; icnt <= 10; ++icnt)
            {
                s_DiagIOEnDescOldToNewDict.Add(string.Format("Double channel{0} is normal", icnt), string.Format("Double channel{0} fault", icnt));
            }
            for (int icnt = 1; icnt <= 8; ++icnt)
            {
                s_DiagIOEnDescOldToNewDict.Add(string.Format("Output{0} has no short to 24V", icnt), string.Format("Output{0} shorted to 24V", icnt));
            }
            for (int icnt = 1; icnt <= 8; ++icnt)
            {
                // The old text says "has no short to 0V", while the new one becomes "shorted to 0V
                // or no power", matching the I/O table key exactly.
                s_DiagIOEnDescOldToNewDict.Add(string.Format("Output{0} has no short to 0V", icnt), string.Format("Output{0} shorted to 0V or no power", icnt));
            }
            // Encoder entries stop at 4, the same count as the encoder-fault loop in
            // InitialLangDict.
            for (int icnt = 1; icnt <= 4; ++icnt)
            {
                s_DiagIOEnDescOldToNewDict.Add(string.Format("Encoder{0} is normal", icnt), string.Format("Encoder{0} fault", icnt));
            }
        }
    }
}
