/*
 * Defines one function-block template and builds the default pin descriptions for it.
 * InitialTemplate runs only for templates whose label matches one of two block classes. For those
 * it sets up the graphics from the image and then calls SetNodeDescriptions. That method compares
 * TemplateName with a long list of names, and the matching SetDefalutNodeDecription_ method
 * replaces both pin arrays and both pin limits at once. ChangeTemplateLang renames the template
 * and its label through a two-way dictionary, rewrites and recentres its text graphics, and then
 * translates the pin descriptions in place through a second dictionary. The pin descriptions must
 * be built before a language change, or the translation step reaches null arrays and only logs the
 * template name.
 */
using DORROVAN;
using DalvaZa.Properties;
using System;
using System.Drawing;

namespace DalvaZa
{
    /// <summary>
    /// 表示一个模板
    /// </summary>
    public class FunctionBlockTemplate : AbstractTemplate
    {
        /// <summary>
        /// Default descriptions for the left-side pins, one entry per pin. The field is null until
        /// a SetDefalutNodeDecription_ method runs. ChangeTemplateLang_nodeDscrptn later overwrites
        /// the description text of its entries in place.
        /// </summary>
        private TemplateDefaultNode[] m_arrDefaultLNodeDescriotions;
        /// <summary>
        /// Default descriptions for the right-side pins. They follow the same lifecycle as the left
        /// array: null until a description set is chosen, then translated in place on a language
        /// change.
        /// </summary>
        private TemplateDefaultNode[] m_arrDefaultRNodeDescriotions;
        /// <summary>
        /// Highest number of left pins the block may have. It stays 0 until SetNodeDescriptions
        /// finds a match. Each SetDefalutNodeDecription_ method writes it again, so a value set
        /// through MaxLNodesCount lasts only until the next SetNodeDescriptions call.
        /// </summary>
        private int m_nMaxLNodesCount = 0;
        /// <summary>
        /// Highest number of right pins the block may have. It has the same lifecycle as
        /// m_nMaxLNodesCount: 0 at first, then overwritten by every description set.
        /// </summary>
        private int m_nMaxRNodesCount = 0;
        /// <summary>
        /// 模板构造
        /// </summary>
        /// <param name="templateName">模板唯一标识</param>
        /// <param name="templateNameShort">模板缩写（一般用于数据文件保存）</param>
        /// <param name="sClassName">模板类名</param>
        /// <param name="groupName">模板分组</param>
        /// <param name="imgName">图片名称</param>
        /// <param name="nTemplateStatus">模板状态</param>
        public FunctionBlockTemplate(string templateName, string templateNameShort, string sClassName, string groupName, string imgName, int nTemplateStatus)
            : base(templateName, templateNameShort, sClassName, groupName, imgName, nTemplateStatus)
        {
        }
        /// <summary>
        /// This variant also takes a numeric id and passes it, with the other arguments, unchanged
        /// to the base constructor. No pin data is built here; that waits for InitialTemplate.
        /// </summary>
        public FunctionBlockTemplate(int nid, string templateName, string templateNameShort, string sClassName, string groupName, string imgName, int nTemplateStatus)
           : base(nid, templateName, templateNameShort, sClassName, groupName, imgName, nTemplateStatus)
        {
        }
        /// <summary>
        /// Same as the constructor above, with status 0.
        /// </summary>
        public FunctionBlockTemplate(int nid, string templateName, string templateNameShort, string sClassName, string groupName, string imgName)
           : base(nid, templateName, templateNameShort, sClassName, groupName, imgName)
        {
        }
        /// <summary>
        /// 左节点描述
        /// </summary>
        public TemplateDefaultNode[] LeftNodeDescriotions
        {
            // Returns the stored array itself, not a copy, so a caller that edits an entry changes
            // this template's descriptions. The result is null before any description set has been
            // built.
            get { return m_arrDefaultLNodeDescriotions; }
        }

        /// <summary>
        /// 右节点描述
        /// </summary>
        public TemplateDefaultNode[] RightNodeDescriotions
        {
            // Returns the live right-side array, null before SetNodeDescriptions has matched a
            // name.
            get { return m_arrDefaultRNodeDescriotions; }
        }
        /// <summary>
        /// Read-write limit for left pins. A value written here is replaced whenever
        /// SetNodeDescriptions runs again for a recognised name.
        /// </summary>
        public int MaxLNodesCount
        {
            get { return m_nMaxLNodesCount; }
            set { m_nMaxLNodesCount = value; }
        }
        /// <summary>
        /// Read-write limit for right pins. Like MaxLNodesCount, it is overwritten by each later
        /// SetNodeDescriptions call that matches.
        /// </summary>
        public int MaxRNodesCount
        {
            get { return m_nMaxRNodesCount; }
            set { m_nMaxRNodesCount = value; }
        }


        /// <summary>
        /// 初始化各种数据
        /// </summary>
        public override void InitialTemplate(Image img)
        {
            // This early return also skips SetNodeDescriptions, so a nameless template keeps null
            // pin arrays and zero limits.
            if (TemplateName == "") { return; }//过滤掉遗留下来的空模板
            // The class is read from LabelName, not from a separate field. ChangeTemplateLang can
            // rewrite LabelName, so the value seen here depends on whether a language change has
            // already run.
            string sClassName = LabelName;
            // Only the MPUFB and EPUFB classes are initialised here. Any other label leaves the
            // graphics and pin data exactly as they were.
            if (sClassName == ResourceStringDefinition.MPUFB || sClassName == ResourceStringDefinition.EPUFB)
            {
                // The graphics are set up from the image first. SetNodeDescriptions then reads
                // only TemplateName, so the pin layout does not depend on the image.
                InitialTemplate_fb(img);
                SetNodeDescriptions();
            }
        }

        /// <summary>
        /// Picks the pin layout from TemplateName. The first matching comparison wins, and several
        /// names share one layout method. Each branch builds fresh arrays from literals and
        /// ResourceStringDefinition strings, so calling this again discards any in-place
        /// translation done earlier. A name that matches no branch changes nothing: the previous
        /// arrays and limits stay, or remain null and 0 on a new template.
        /// </summary>
        public void SetNodeDescriptions()
        {
            // AND and OR get the same pin layout. Only the template name tells the two apart.
            if (TemplateName == ResourceStringDefinition.and || TemplateName == ResourceStringDefinition.or)
            {
                // Gives two starting inputs and one output, with room for up to eight inputs.
                SetDefalutNodeDecription_and();
            }
            else if (TemplateName == ResourceStringDefinition.single_route)
            {
                // One input and a growable set of outputs.
                SetDefalutNodeDecription_SingleRoute();
            }
            else if (TemplateName == ResourceStringDefinition.more_route)
            {
                // Two inputs and two outputs to start, each side able to grow.
                SetDefalutNodeDecription_MoreRoute();
            }
            else if (TemplateName == ResourceStringDefinition.multiple_release)
            {
                // Seven numbered inputs plus a release input, with matching outputs.
                SetDefalutNodeDecription_MultiRelease();
            }
            else if (TemplateName == ResourceStringDefinition.multiple_memory)
            {
                // Seven numbered inputs plus a save input, and seven outputs plus a save output.
                SetDefalutNodeDecription_MultiMemory();
            }
            else if (TemplateName == ResourceStringDefinition.not ||
                TemplateName == ResourceStringDefinition.delayer)
            {
                // NOT and the delayer share a fixed one-in, one-out layout.
                SetDefalutNodeDecription_no();
            }
            else if (TemplateName == ResourceStringDefinition.xor ||
                TemplateName == ResourceStringDefinition.xnor)
            {
                // XOR and XNOR share a layout that is fixed at two inputs, unlike the AND/OR
                // layout, which can grow.
                SetDefalutNodeDecription_xor();
            }
            else if (TemplateName == ResourceStringDefinition.rstrigger)
            {
                // S/R inputs and Q/-Q outputs.
                SetDefalutNodeDecription_rsTrigger();
            }
            else if (TemplateName == ResourceStringDefinition.singlePulse_generator)
            {
                // One enable input and one pulse output.
                SetDefalutNodeDecription_singlePulseGenerator();
            }
            else if (TemplateName == ResourceStringDefinition.lidarOutputDetect)
            {
                // One lidar input and four status outputs.
                SetDefalutNodeDecription_RDod();
            }
            else if (TemplateName == ResourceStringDefinition.lidarZoneSwitch)
            {
                // Seven inputs indexed from 1 and one lidar output.
                SetDefalutNodeDecription_RDzs();
            }
            else if (TemplateName == ResourceStringDefinition.lidarZoneSwitch2)
            {
                // Eight inputs indexed from 2 and two lidar outputs.
                SetDefalutNodeDecription_RDzs2();
            }
            else if (TemplateName == ResourceStringDefinition.eStop)
            {
                // Uses the same pin names as AND, but the left side is capped at two.
                SetDefalutNodeDecription_ES();
            }
            else if (TemplateName == "EDM")
            {
                // Matched against the literal "EDM" rather than a ResourceStringDefinition entry,
                // so only a TemplateName spelled exactly that way reaches this layout.
                SetDefalutNodeDecription_edm();
            }
            else if (TemplateName == ResourceStringDefinition.IIIAMonit || TemplateName == ResourceStringDefinition.lcMonit)
            {
                // Both monitor names share the two-in, one-out switch monitor layout.
                SetDefalutNodeDecription_switchMonitor();
            }
            else if (TemplateName == ResourceStringDefinition.reset)
            {
                // A Reset pin comes first, then IN.
                SetDefalutNodeDecription_Reset();
            }
            else if (TemplateName == ResourceStringDefinition.modeSelect)
            {
                // Two inputs and two outputs, each side able to grow.
                SetDefalutNodeDecription_modeSelect();
            }
            else if (TemplateName == ResourceStringDefinition.IIICMonit)
            {
                // Four inputs and one output.
                SetDefalutNodeDecription_IIICmonitor();
            }
            else if (TemplateName == ResourceStringDefinition.sequentMonitring)
            {
                // Eight inputs and six outputs. The parallel variant below uses the same lists.
                SetDefalutNodeDecription_sequentialMuting();
            }
            else if (TemplateName == ResourceStringDefinition.parallelMonitring)
            {
                // Same lists as the sequential variant.
                SetDefalutNodeDecription_parallelMuting();
            }
            else if (TemplateName == ResourceStringDefinition.crossMonitring)
            {
                // Drops the B1/B2 inputs.
                SetDefalutNodeDecription_crossMuting();
            }
            else if (TemplateName == ResourceStringDefinition.LMonitring)
            {
                // Drops the B1/B2 and C1 inputs.
                SetDefalutNodeDecription_LMuting();
            }
            else if (TemplateName == ResourceStringDefinition.pDetectionMonitring)
            {
                // Starts with only three inputs and one output.
                SetDefalutNodeDecription_PositiondetectionMuting();
            }
            else if (TemplateName == ResourceStringDefinition.clockGenetor)
            {
                // ENABLE in, CLOCK out.
                SetDefalutNodeDecription_clockGenerator();
            }
            else if (TemplateName == ResourceStringDefinition.speedAcquire1)
            {
                // One enable input and two outputs.
                SetDefalutNodeDecription_SEsrdj1();
            }
            else if (TemplateName == ResourceStringDefinition.speedAcquire2)
            {
                // Two enable inputs and three outputs.
                SetDefalutNodeDecription_NSEsrdj2();
            }
            else if (TemplateName == ResourceStringDefinition.angleAcquire)
            {
                // Two encoder inputs, and an angle output plus a status output.
                SetDefalutNodeDecription_AngleReadAndMonitor();
            }
            else if (TemplateName == ResourceStringDefinition.directionMeasure || TemplateName == ResourceStringDefinition.directionMeasure2)
            {
                // Both direction-measure names share the DDM layout.
                SetDefalutNodeDecription_DDM();
            }
            else if (TemplateName == ResourceStringDefinition.speedMonitor)
            {
                // One speed input and four outputs.
                SetDefalutNodeDecription_speedMonitoring();
            }
            else if (TemplateName == ResourceStringDefinition.helmSteeringMonitor)
            {
                // Two inputs indexed from 1 and one turn-information output.
                SetDefalutNodeDecription_swas();
            }
            else if (TemplateName == ResourceStringDefinition.safeStop)
            {
                // Five inputs and two outputs, with both sides full from the start.
                SetDefalutNodeDecription_safestop();
            }
            else if (TemplateName == ResourceStringDefinition.edgeCheck)
            {
                // A plain one-in, one-out layout.
                SetDefalutNodeDecription_edgeDetection();
            }
            else if (TemplateName == ResourceStringDefinition.eventCounterUp)
            {
                // IN and RESET.
                SetDefalutNodeDecription_eventCounterUp();
            }
            else if (TemplateName == ResourceStringDefinition.eventCounterDown)
            {
                // IN and SET.
                SetDefalutNodeDecription_eventCounterDown();
            }
            else if (TemplateName == ResourceStringDefinition.eventCounterUpDown)
            {
                // Four inputs and two outputs.
                SetDefalutNodeDecription_eventCounterUpDown();
            }
            else if (TemplateName == ResourceStringDefinition.uint_bool)
            {
                // One input that fans out to separate outputs.
                SetDefalutNodeDecription_Ui8ToBool();
            }
            else if (TemplateName == ResourceStringDefinition.bool_uint)
            {
                // Separate inputs that combine into one output.
                SetDefalutNodeDecription_BoolToUi8();
            }
            else if (TemplateName == ResourceStringDefinition.speed_compare)
            {
                // Two speed inputs and one status output.
                SetDefalutNodeDecription_SpeedComparison();
            }
            else if (TemplateName == ResourceStringDefinition.switchSync)
            {
                // Six paired inputs, and six paired outputs plus an AntiErr output.
                SetDefalutNodeDecription_switchSync();
            }
            else if (TemplateName == ResourceStringDefinition.errOutComb)
            {
                // Six paired inputs plus one error input.
                SetDefalutNodeDecription_errOutComb();
            }
            else if (TemplateName == ResourceStringDefinition.binDecoder)
            {
                // One input and two starting outputs.
                SetDefalutNodeDecription_BinaryDecoder();
            }
            else if (TemplateName == ResourceStringDefinition.binEncoder)
            {
                // Two starting inputs and one output.
                SetDefalutNodeDecription_BinaryEncoder();
            }
            else if (TemplateName == ResourceStringDefinition.chanAna)
            {
                // Two starting inputs and one output.
                SetDefalutNodeDecription_ChannelAnalysis();
            }
            else if (TemplateName == ResourceStringDefinition.TolerantDualChannel)
            {
                // The last comparison. A name that falls through here leaves the fields unchanged.
                SetDefalutNodeDecription_TolerantDualChannel();
            }
        }

        /// <summary>
        /// Starts with IN1 and IN2 at indices 0 and 1 and one OUT. The left limit of 8 leaves room
        /// for six more inputs than the block starts with. The first argument of each
        /// TemplateDefaultNode is the index it is given, and here it matches the array position.
        /// </summary>
        private void SetDefalutNodeDecription_and()
        {
            m_nMaxLNodesCount = 8;
            m_nMaxRNodesCount = 1;
            // Builds the left-side array of the AND/OR layout.
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN1"),
                new TemplateDefaultNode(1,"IN2"),
            };
            // Builds the right-side array of the AND/OR layout.
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT"),
            };
        }
        /// <summary>
        /// Shared by NOT and the delayer. One IN and one OUT, with both limits at 1, so the
        /// starting layout already fills both sides.
        /// </summary>
        private void SetDefalutNodeDecription_no()
        {
            m_nMaxLNodesCount = 1;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT"),
            };
        }
        /// <summary>
        /// Shared by XOR and XNOR. It starts with the same pins as AND, but the left limit is 2, so
        /// the two starting inputs are already the maximum.
        /// </summary>
        private void SetDefalutNodeDecription_xor()
        {
            m_nMaxLNodesCount = 2;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN1"),
                new TemplateDefaultNode(1,"IN2"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT"),
            };
        }
        /// <summary>
        /// S at index 0 and R at index 1 on the left, Q and -Q on the right. Both limits are 2, so
        /// all four pins exist from the start and none can be added.
        /// </summary>
        private void SetDefalutNodeDecription_rsTrigger()
        {
            m_nMaxLNodesCount = 2;
            m_nMaxRNodesCount = 2;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"S"),
                new TemplateDefaultNode(1,"R"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"Q"),
                new TemplateDefaultNode(1,"-Q"),
            };
        }
        /// <summary>
        /// One IN, and two outputs to start under a right limit of 8, so up to six more outputs can
        /// be added.
        /// </summary>
        private void SetDefalutNodeDecription_SingleRoute()
        {
            m_nMaxLNodesCount = 1;
            m_nMaxRNodesCount = 8;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT1"),
                new TemplateDefaultNode(1,"OUT2"),
            };
        }
        /// <summary>
        /// Two inputs and two outputs to start, and both sides may grow to 8.
        /// </summary>
        private void SetDefalutNodeDecription_MoreRoute()
        {
            m_nMaxLNodesCount = 8;
            m_nMaxRNodesCount = 8;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN1"),
                new TemplateDefaultNode(1,"IN2"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT1"),
                new TemplateDefaultNode(1,"OUT2"),
            };
        }
        /// <summary>
        /// Seven numbered inputs plus a release input at index 7 fill all eight left slots. The
        /// seven outputs fill the right limit of 7, so both sides start at their maximum.
        /// </summary>
        private void SetDefalutNodeDecription_MultiRelease()
        {
            m_nMaxLNodesCount = 8;
            m_nMaxRNodesCount = 7;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN1"),
                new TemplateDefaultNode(1,"IN2"),
                new TemplateDefaultNode(2,"IN3"),
                new TemplateDefaultNode(3,"IN4"),
                new TemplateDefaultNode(4,"IN5"),
                new TemplateDefaultNode(5,"IN6"),
                new TemplateDefaultNode(6,"IN7"),
                new TemplateDefaultNode(7,ResourceStringDefinition.release),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT1"),
                new TemplateDefaultNode(1,"OUT2"),
                new TemplateDefaultNode(2,"OUT3"),
                new TemplateDefaultNode(3,"OUT4"),
                new TemplateDefaultNode(4,"OUT5"),
                new TemplateDefaultNode(5,"OUT6"),
                 new TemplateDefaultNode(6,"OUT7"),
            };
        }
        /// <summary>
        /// As in the release layout, but the last left pin is save and the right side also ends
        /// with a save pin at index 7. The result is eight pins per side, matching both limits of
        /// 8.
        /// </summary>
        private void SetDefalutNodeDecription_MultiMemory()
        {
            m_nMaxLNodesCount = 8;
            m_nMaxRNodesCount = 8;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN1"),
                new TemplateDefaultNode(1,"IN2"),
                new TemplateDefaultNode(2,"IN3"),
                new TemplateDefaultNode(3,"IN4"),
                new TemplateDefaultNode(4,"IN5"),
                new TemplateDefaultNode(5,"IN6"),
                new TemplateDefaultNode(6,"IN7"),
                new TemplateDefaultNode(7,ResourceStringDefinition.save),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT1"),
                new TemplateDefaultNode(1,"OUT2"),
                new TemplateDefaultNode(2,"OUT3"),
                new TemplateDefaultNode(3,"OUT4"),
                new TemplateDefaultNode(4,"OUT5"),
                new TemplateDefaultNode(5,"OUT6"),
                 new TemplateDefaultNode(6,"OUT7"),
                 new TemplateDefaultNode(7,ResourceStringDefinition.save),
            };
        }
        /// <summary>
        /// A fixed single-pin layout: an ENABLE input and an output labelled from
        /// ResourceStringDefinition.pulse.
        /// </summary>
        private void SetDefalutNodeDecription_singlePulseGenerator()
        {
            m_nMaxLNodesCount = 1;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"ENABLE"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.pulse),
            };
        }
        /// <summary>
        /// The input is the fixed literal "Lidar input". The four status outputs at indices 0 to 3
        /// fill the right limit of 4.
        /// </summary>
        private void SetDefalutNodeDecription_RDod()
        {
            m_nMaxLNodesCount = 1;
            m_nMaxRNodesCount = 4;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
               new TemplateDefaultNode(0, "Lidar input"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.dA1St),
                new TemplateDefaultNode(1,ResourceStringDefinition.dA2St),
                new TemplateDefaultNode(2,ResourceStringDefinition.aA1St),
                new TemplateDefaultNode(3,ResourceStringDefinition.aA2St),
            };
        }
        /// <summary>
        /// The seven left entries carry indices 1 through 7, and no entry has index 0. Array slot 0
        /// therefore holds index 1, so index and position differ by one here. The spRng entry uses
        /// the three-argument TemplateDefaultNode constructor with 2, while the others use two
        /// arguments.
        /// </summary>
        private void SetDefalutNodeDecription_RDzs()
        {
            m_nMaxLNodesCount = 8;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(1,ResourceStringDefinition.fB),
                new TemplateDefaultNode(2,ResourceStringDefinition.sS),
                new TemplateDefaultNode(3,ResourceStringDefinition.spRng,2),
                new TemplateDefaultNode(4,ResourceStringDefinition.usrCond1),
                 new TemplateDefaultNode(5,ResourceStringDefinition.usrCond2),
                  new TemplateDefaultNode(6,ResourceStringDefinition.usrCond3),
                   new TemplateDefaultNode(7,ResourceStringDefinition.usrCond4),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0, "Lidar output"),
            };
        }
        /// <summary>
        /// The eight left entries carry indices 2 through 9 under a limit of 10, so slot 0 holds
        /// index 2. The two literal lidar outputs fill the right limit of 2.
        /// </summary>
        private void SetDefalutNodeDecription_RDzs2()
        {
            m_nMaxLNodesCount = 10;
            m_nMaxRNodesCount = 2;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(2,ResourceStringDefinition.sS),
                new TemplateDefaultNode(3,ResourceStringDefinition.spRng,2),
                new TemplateDefaultNode(4,ResourceStringDefinition.usrCond1),
                 new TemplateDefaultNode(5,ResourceStringDefinition.usrCond2),
                  new TemplateDefaultNode(6,ResourceStringDefinition.usrCond3),
                   new TemplateDefaultNode(7,ResourceStringDefinition.usrCond4),
                   new TemplateDefaultNode(8,ResourceStringDefinition.usrCond5),
                   new TemplateDefaultNode(9,ResourceStringDefinition.usrCond6),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0, "Lidar1 output"),
                new TemplateDefaultNode(1, "Lidar2 output"),
            };
        }
        /// <summary>
        /// IN1, IN2 and OUT, as in the AND layout, but with a left limit of 2, so no inputs can be
        /// added.
        /// </summary>
        private void SetDefalutNodeDecription_ES()
        {
            m_nMaxLNodesCount = 2;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN1"),
                new TemplateDefaultNode(1,"IN2"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT"),
            };
        }
        /// <summary>
        /// The fbIn input sits at index 0 and ctlIn at index 1, filling the left limit of 2. The
        /// single OUT has no room for more outputs.
        /// </summary>
        private void SetDefalutNodeDecription_edm()
        {
            m_nMaxLNodesCount = 2;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.fbIn),
                new TemplateDefaultNode(1,ResourceStringDefinition.ctlIn),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT"),
            };
        }
        /// <summary>
        /// Shared by the IIIAMonit and lcMonit names. It has the same two-in, one-out shape and
        /// limits as the ES layout.
        /// </summary>
        private void SetDefalutNodeDecription_switchMonitor()
        {
            m_nMaxLNodesCount = 2;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN1"),
                new TemplateDefaultNode(1,"IN2"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT"),
            };
        }
        /// <summary>
        /// The Reset pin comes first at index 0 and IN follows at index 1, under a left limit of 8.
        /// The right side starts with one OUT under a limit of 2.
        /// </summary>
        private void SetDefalutNodeDecription_Reset()
        {
            m_nMaxLNodesCount = 8;
            m_nMaxRNodesCount = 2;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"Reset"),
                new TemplateDefaultNode(1,"IN"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT"),
            };
        }
        /// <summary>
        /// Two of five possible inputs and two of four possible outputs exist at the start.
        /// </summary>
        private void SetDefalutNodeDecription_modeSelect()
        {
            m_nMaxLNodesCount = 5;
            m_nMaxRNodesCount = 4;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN1"),
                new TemplateDefaultNode(1,"IN2"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT1"),
                new TemplateDefaultNode(1,"OUT2"),
            };
        }
        /// <summary>
        /// Four inputs at indices 0 to 3 fill the left limit of 4, and one OUT is the only output.
        /// </summary>
        private void SetDefalutNodeDecription_IIICmonitor()
        {
            m_nMaxLNodesCount = 4;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN1"),
                new TemplateDefaultNode(1,"IN2"),
                new TemplateDefaultNode(2,"IN3"),
                new TemplateDefaultNode(3,"IN4"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT"),
            };
        }
        /// <summary>
        /// IN A, IN B and an enable input make three of four left pins. OUT at index 0 is followed
        /// by five status outputs, making six of seven right pins.
        /// </summary>
        private void SetDefalutNodeDecription_TolerantDualChannel()
        {
            m_nMaxLNodesCount = 4;
            m_nMaxRNodesCount = 7;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN A"),
                new TemplateDefaultNode(1,"IN B"),
                new TemplateDefaultNode(2,ResourceStringDefinition.nodeActEN),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT"),
                new TemplateDefaultNode(1,ResourceStringDefinition.nodeAndEN),
                new TemplateDefaultNode(2,ResourceStringDefinition.nodeDiffErrA),
                new TemplateDefaultNode(3,ResourceStringDefinition.nodeDiffErrB),
                new TemplateDefaultNode(4,ResourceStringDefinition.nodeStA),
                new TemplateDefaultNode(5,ResourceStringDefinition.nodeStB),
            };
        }
        /// <summary>
        /// A single ctlIn input under a left limit of 3, and two outputs under a right limit of 3.
        /// </summary>
        private void SetDefalutNodeDecription_safeoutput()
        {
            m_nMaxLNodesCount = 3;
            m_nMaxRNodesCount = 3;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.ctlIn),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT1"),
                new TemplateDefaultNode(1,"OUT2"),
            };
        }
        /// <summary>
        /// One IN1 and one OUT1 to start, each side allowed up to 4.
        /// </summary>
        private void SetDefalutNodeDecription_standardoutput()
        {
            m_nMaxLNodesCount = 4;
            m_nMaxRNodesCount = 4;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN1"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT1"),
            };
        }
        /// <summary>
        /// The enable input and the spVal output use the four-argument TemplateDefaultNode
        /// constructor, with 1,1 and 1,2 respectively. That gives one input under a limit of 2 and
        /// two outputs under a limit of 3.
        /// </summary>
        private void SetDefalutNodeDecription_SEsrdj1()
        {
            m_nMaxLNodesCount = 2;
            m_nMaxRNodesCount = 3;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.enIn,1,1),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.fB),
                new TemplateDefaultNode(1,ResourceStringDefinition.spVal,1,2),

            };
        }
        /// <summary>
        /// Two enable inputs, each built with 1,1. The fB, difSt and spVal outputs fill three of
        /// four right slots, and spVal again carries 1,2.
        /// </summary>
        private void SetDefalutNodeDecription_NSEsrdj2()
        {
            m_nMaxLNodesCount = 3;
            m_nMaxRNodesCount = 4;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.enIn1,1,1),
                new TemplateDefaultNode(1,ResourceStringDefinition.enIn2,1,1),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.fB),
                 new TemplateDefaultNode(1,ResourceStringDefinition.difSt),
                new TemplateDefaultNode(2,ResourceStringDefinition.spVal,1,2),
            };
        }
        /// <summary>
        /// The two input labels are made by appending "1" and "2" to the spVal text. A later lookup
        /// in ChangeTemplateLang_nodeDscrptn compares whole descriptions, so it only matches if the
        /// dictionary holds the combined strings.
        /// </summary>
        private void SetDefalutNodeDecription_SpeedComparison()
        {
            m_nMaxLNodesCount = 2;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.spVal+"1",1,2),
                 new TemplateDefaultNode(1,ResourceStringDefinition.spVal+"2",1,2),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.difSt),
            };
        }
        /// <summary>
        /// Six inputs are named by appending 1A through 3B to inputspace, under a limit of 7. The
        /// outputs use outputspace in the same way at indices 0 to 5, then AntiErr at index 7. No
        /// entry has index 6, so the array holds seven entries under a limit of 8.
        /// </summary>
        private void SetDefalutNodeDecription_switchSync()
        {
            m_nMaxLNodesCount = 7;
            m_nMaxRNodesCount = 8;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.inputspace+"1A"),
                 new TemplateDefaultNode(1,ResourceStringDefinition.inputspace+"1B"),
                  new TemplateDefaultNode(2,ResourceStringDefinition.inputspace+"2A"),
                 new TemplateDefaultNode(3,ResourceStringDefinition.inputspace+"2B"),
                  new TemplateDefaultNode(4,ResourceStringDefinition.inputspace+"3A"),
                 new TemplateDefaultNode(5,ResourceStringDefinition.inputspace+"3B"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.outputspace+"1A"),
                 new TemplateDefaultNode(1,ResourceStringDefinition.outputspace+"1B"),
                  new TemplateDefaultNode(2,ResourceStringDefinition.outputspace+"2A"),
                 new TemplateDefaultNode(3,ResourceStringDefinition.outputspace+"2B"),
                  new TemplateDefaultNode(4,ResourceStringDefinition.outputspace+"3A"),
                 new TemplateDefaultNode(5,ResourceStringDefinition.outputspace+"3B"),
                new TemplateDefaultNode(7,ResourceStringDefinition.AntiErr),
            };
        }
        /// <summary>
        /// The same six paired inputs plus errin followed by "1" at index 6 make seven of eight
        /// left pins. The six paired outputs fill the right limit of 6.
        /// </summary>
        private void SetDefalutNodeDecription_errOutComb()
        {
            m_nMaxLNodesCount = 8;
            m_nMaxRNodesCount = 6;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.inputspace+"1A"),
                 new TemplateDefaultNode(1,ResourceStringDefinition.inputspace+"1B"),
                  new TemplateDefaultNode(2,ResourceStringDefinition.inputspace+"2A"),
                 new TemplateDefaultNode(3,ResourceStringDefinition.inputspace+"2B"),
                  new TemplateDefaultNode(4,ResourceStringDefinition.inputspace+"3A"),
                 new TemplateDefaultNode(5,ResourceStringDefinition.inputspace+"3B"),
                 new TemplateDefaultNode(6,ResourceStringDefinition.errin+"1"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.outputspace+"1A"),
                 new TemplateDefaultNode(1,ResourceStringDefinition.outputspace+"1B"),
                  new TemplateDefaultNode(2,ResourceStringDefinition.outputspace+"2A"),
                 new TemplateDefaultNode(3,ResourceStringDefinition.outputspace+"2B"),
                  new TemplateDefaultNode(4,ResourceStringDefinition.outputspace+"3A"),
                 new TemplateDefaultNode(5,ResourceStringDefinition.outputspace+"3B"),
            };
        }
        /// <summary>
        /// Starts with one input, IN A, under a limit of 5, and two outputs under a limit of 8.
        /// </summary>
        private void SetDefalutNodeDecription_BinaryDecoder()//binary decoder
        {
            m_nMaxLNodesCount = 5;
            m_nMaxRNodesCount = 8;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN A"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT1"),
                 new TemplateDefaultNode(1,"OUT2"),
            };
        }
        /// <summary>
        /// The reverse shape of the decoder: two inputs that may grow to 8, and one output, OUT A,
        /// that may grow to 4.
        /// </summary>
        private void SetDefalutNodeDecription_BinaryEncoder()//binary encoder
        {
            m_nMaxLNodesCount = 8;
            m_nMaxRNodesCount = 4;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN1"),
                new TemplateDefaultNode(1,"IN2"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT A"),
            };
        }
        /// <summary>
        /// IN 1A and IN 1B to start under a left limit of 5, and one OUT under a right limit of 7.
        /// </summary>
        private void SetDefalutNodeDecription_ChannelAnalysis()//channel anaslysis
        {
            m_nMaxLNodesCount = 5;
            m_nMaxRNodesCount = 7;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN 1A"),
                new TemplateDefaultNode(1,"IN 1B"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT"),
            };
        }
        /// <summary>
        /// Both encoder inputs are built with 1,3, and the angle output with 1,4. The difSt output
        /// uses the two-argument form. Both sides are full at 2.
        /// </summary>
        private void SetDefalutNodeDecription_AngleReadAndMonitor()
        {
            m_nMaxLNodesCount = 2;
            m_nMaxRNodesCount = 2;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.aEIn1,1,3),
                 new TemplateDefaultNode(1,ResourceStringDefinition.aEIn2,1,3),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.agl,1,4),
                 new TemplateDefaultNode(1,ResourceStringDefinition.difSt),
            };
        }
        /// <summary>
        /// Both inputs are built with 1,2. The turnInfo output uses the three-argument form with 2,
        /// and revSp uses 1,2. The three outputs fill the right limit of 3.
        /// </summary>
        private void SetDefalutNodeDecription_DDM()
        {
            m_nMaxLNodesCount = 2;
            m_nMaxRNodesCount = 3;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.sp1LW,1,2),
                new TemplateDefaultNode(1,ResourceStringDefinition.sp2RW,1,2),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.turnInfo,2),
                new TemplateDefaultNode(1,ResourceStringDefinition.revSp,1,2),
                new TemplateDefaultNode(2,ResourceStringDefinition.OOTSt),
            };
        }
        /// <summary>
        /// One speed input, built with 1,2, under a limit of 2. Four outputs, including sS and a
        /// spRng entry with 2, fill the right limit of 4.
        /// </summary>
        private void SetDefalutNodeDecription_speedMonitoring()
        {
            m_nMaxLNodesCount = 2;
            m_nMaxRNodesCount = 4;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.spVal,1,2),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.OVSPSt),
                new TemplateDefaultNode(1,ResourceStringDefinition.decOOT),
                 new TemplateDefaultNode(2,ResourceStringDefinition.sS),
                 new TemplateDefaultNode(3,ResourceStringDefinition.spRng,2),
            };
        }
        /// <summary>
        /// The two inputs carry indices 1 and 2 and no entry has index 0, under a left limit of 3.
        /// The only output is turnInfo, built with 2.
        /// </summary>
        private void SetDefalutNodeDecription_swas()
        {
            m_nMaxLNodesCount = 3;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(1,ResourceStringDefinition.pSIn1),
                new TemplateDefaultNode(2,ResourceStringDefinition.pSIn2),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.turnInfo,2),
            };
        }
        /// <summary>
        /// The speed input at index 0 uses 1,2, and the four remaining inputs use the two-argument
        /// form. Five inputs and two outputs fill both limits.
        /// </summary>
        private void SetDefalutNodeDecription_safestop()
        {
            m_nMaxLNodesCount = 5;
            m_nMaxRNodesCount = 2;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.spVal,1,2),
                new TemplateDefaultNode(1,ResourceStringDefinition.sTPIn1),
                new TemplateDefaultNode(2,ResourceStringDefinition.sTPIn2),
                 new TemplateDefaultNode(3,ResourceStringDefinition.sS),
                 new TemplateDefaultNode(4,ResourceStringDefinition.rSTSTP2),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.contDcO1),
                 new TemplateDefaultNode(1,ResourceStringDefinition.brkDcO2),
            };
        }
        /// <summary>
        /// IN at index 0 and RESET at index 1 fill the left limit of 2, and one OUT fills the right
        /// side.
        /// </summary>
        private void SetDefalutNodeDecription_eventCounterUp()
        {
            m_nMaxLNodesCount = 2;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0, "IN"),
                new TemplateDefaultNode(1, "RESET"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT"),
            };
        }
        /// <summary>
        /// Same shape as the up counter, but the second input is SET instead of RESET.
        /// </summary>
        private void SetDefalutNodeDecription_eventCounterDown()
        {
            m_nMaxLNodesCount = 2;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0, "IN"),
                new TemplateDefaultNode(1, "SET"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT"),
            };
        }
        /// <summary>
        /// IN_UP, IN_DOWN, RESET and SET fill four of four left slots, and OUT_UP and OUT_DOWN fill
        /// the right limit of 2.
        /// </summary>
        private void SetDefalutNodeDecription_eventCounterUpDown()
        {
            m_nMaxLNodesCount = 4;
            m_nMaxRNodesCount = 2;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0, "IN_UP"),
                new TemplateDefaultNode(1, "IN_DOWN"),
                new TemplateDefaultNode(2, "RESET"),
                new TemplateDefaultNode(3, "SET"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT_UP"),
                 new TemplateDefaultNode(1,"OUT_DOWN"),
            };
        }
        /// <summary>
        /// Eight inputs fill the left limit: the ESPIn input, A1/A2, B1/B2, the ocIn and beltSig
        /// inputs, and C1 at index 7. Six outputs fill the right limit of 6.
        /// </summary>
        private void SetDefalutNodeDecription_sequentialMuting()
        {
            m_nMaxLNodesCount = 8;
            m_nMaxRNodesCount = 6;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.ESPIn),
                 new TemplateDefaultNode(1,"A1"),
                 new TemplateDefaultNode(2,"A2"),
                 new TemplateDefaultNode(3,"B1"),
                 new TemplateDefaultNode(4,"B2"),
                 new TemplateDefaultNode(5,ResourceStringDefinition.ocIn),
                 new TemplateDefaultNode(6,ResourceStringDefinition.beltSig),
                 new TemplateDefaultNode(7,"C1"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.muteOut),
                 new TemplateDefaultNode(1,ResourceStringDefinition.muteSt),
                 new TemplateDefaultNode(2,ResourceStringDefinition.muteInd),
                 new TemplateDefaultNode(3,ResourceStringDefinition.muteFlt),
                 new TemplateDefaultNode(4,ResourceStringDefinition.ocRq),
                 new TemplateDefaultNode(5,ResourceStringDefinition.ocSt),
            };
        }
        /// <summary>
        /// Builds the same input and output lists and limits as the sequential layout, so only the
        /// template name tells the two apart.
        /// </summary>
        private void SetDefalutNodeDecription_parallelMuting()
        {
            m_nMaxLNodesCount = 8;
            m_nMaxRNodesCount = 6;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.ESPIn),
                 new TemplateDefaultNode(1,"A1"),
                 new TemplateDefaultNode(2,"A2"),
                 new TemplateDefaultNode(3,"B1"),
                 new TemplateDefaultNode(4,"B2"),
                 new TemplateDefaultNode(5,ResourceStringDefinition.ocIn),
                 new TemplateDefaultNode(6,ResourceStringDefinition.beltSig),
                 new TemplateDefaultNode(7,"C1"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.muteOut),
                 new TemplateDefaultNode(1,ResourceStringDefinition.muteSt),
                 new TemplateDefaultNode(2,ResourceStringDefinition.muteInd),
                 new TemplateDefaultNode(3,ResourceStringDefinition.muteFlt),
                 new TemplateDefaultNode(4,ResourceStringDefinition.ocRq),
                 new TemplateDefaultNode(5,ResourceStringDefinition.ocSt),
            };
        }
        /// <summary>
        /// Leaves out B1/B2, so the left indices run 0 to 5 for six inputs, filling a limit of 6.
        /// The six outputs match the other muting layouts.
        /// </summary>
        private void SetDefalutNodeDecription_crossMuting()
        {
            m_nMaxLNodesCount = 6;
            m_nMaxRNodesCount = 6;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.ESPIn),
                 new TemplateDefaultNode(1,"A1"),
                 new TemplateDefaultNode(2,"A2"),
                 new TemplateDefaultNode(3,ResourceStringDefinition.ocIn),
                 new TemplateDefaultNode(4,ResourceStringDefinition.beltSig),
                 new TemplateDefaultNode(5,"C1"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.muteOut),
                 new TemplateDefaultNode(1,ResourceStringDefinition.muteSt),
                 new TemplateDefaultNode(2,ResourceStringDefinition.muteInd),
                 new TemplateDefaultNode(3,ResourceStringDefinition.muteFlt),
                 new TemplateDefaultNode(4,ResourceStringDefinition.ocRq),
                 new TemplateDefaultNode(5,ResourceStringDefinition.ocSt),
            };
        }
        /// <summary>
        /// Leaves out B1/B2 and C1, giving five inputs that fill a limit of 5. The output list is
        /// the same six-pin set.
        /// </summary>
        private void SetDefalutNodeDecription_LMuting()
        {
            m_nMaxLNodesCount = 5;
            m_nMaxRNodesCount = 6;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.ESPIn),
                 new TemplateDefaultNode(1,"A1"),
                 new TemplateDefaultNode(2,"A2"),
                 new TemplateDefaultNode(3,ResourceStringDefinition.ocIn),
                 new TemplateDefaultNode(4,ResourceStringDefinition.beltSig),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.muteOut),
                 new TemplateDefaultNode(1,ResourceStringDefinition.muteSt),
                 new TemplateDefaultNode(2,ResourceStringDefinition.muteInd),
                 new TemplateDefaultNode(3,ResourceStringDefinition.muteFlt),
                 new TemplateDefaultNode(4,ResourceStringDefinition.ocRq),
                 new TemplateDefaultNode(5,ResourceStringDefinition.ocSt),
            };
        }
        /// <summary>
        /// Starts with only ESPIn, A1 and A2 under a left limit of 5, and a single muteOut under a
        /// right limit of 6.
        /// </summary>
        private void SetDefalutNodeDecription_PositiondetectionMuting()
        {
            m_nMaxLNodesCount = 5;
            m_nMaxRNodesCount = 6;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.ESPIn),
                 new TemplateDefaultNode(1,"A1"),
                 new TemplateDefaultNode(2,"A2"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,ResourceStringDefinition.muteOut),
            };
        }
        /// <summary>
        /// A fixed one-in, one-out layout, with both limits at 1.
        /// </summary>
        private void SetDefalutNodeDecription_edgeDetection()
        {
            m_nMaxLNodesCount = 1;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT"),
            };
        }
        /// <summary>
        /// ENABLE in and CLOCK out, both limits at 1, so nothing can be added.
        /// </summary>
        private void SetDefalutNodeDecription_clockGenerator()
        {
            m_nMaxLNodesCount = 1;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"ENABLE"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"CLOCK"),
            };
        }
        /// <summary>
        /// The single input is built with the extra argument 2. Three outputs exist at the start
        /// out of a possible 8.
        /// </summary>
        private void SetDefalutNodeDecription_Ui8ToBool()
        {
            m_nMaxLNodesCount = 1;
            m_nMaxRNodesCount = 8;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN",2),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT1"),
                new TemplateDefaultNode(1,"OUT2"),
                new TemplateDefaultNode(2,"OUT3"),
            };
        }
        /// <summary>
        /// Three inputs to start out of a possible 8, and a single output built with the extra
        /// argument 2.
        /// </summary>
        private void SetDefalutNodeDecription_BoolToUi8()
        {
            m_nMaxLNodesCount = 8;
            m_nMaxRNodesCount = 1;
            m_arrDefaultLNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"IN1"),
                 new TemplateDefaultNode(1,"IN2"),
                  new TemplateDefaultNode(2,"IN3"),
            };
            m_arrDefaultRNodeDescriotions = new TemplateDefaultNode[] {
                new TemplateDefaultNode(0,"OUT",2),
            };
        }

        /// <summary>
        /// 设置模板的语言
        /// </summary>
        public override void ChangeTemplateLang(LangType eLang)
        {
            // English uses TryGetKey on the two-way dictionary, and every other LangType uses
            // TryGetValue, so the two branches look up names in opposite directions.
            if (eLang == LangType.ENGLISH)
            {
                // The out variable for the lookups, reused for both the template name and the
                // label name.
                string sRes = "";
                // Looks up by the current TemplateName. On a match, TemplateName and
                // TemplateNameDisplayed both take the result. With no match, the names and
                // graphics stay as they are, but the label lookup below still runs.
                if (DORROVAN.DAHelper.s_biDictTwoLangs_fb.TryGetKey(TemplateName, out sRes))
                {//找到对应的中文值
                    this.TemplateName = sRes;
                    this.TemplateNameDisplayed = sRes;
                    // Every BGText in m_graphlist gets the new name, not just the first one.
                    foreach (BGGraph var in m_graphlist)
                    {
                        if (var is BGText)
                        {
                            BGText gt = var as BGText;

                            gt.TextContent = this.TemplateNameDisplayed;
                            // The text is fitted to the template bounds less 20 in width and 52 in
                            // height. For example, a 200 by 150 bound gives a 180 by 98 fitting
                            // area.
                            gt.FitContent(new SizeF(this.m_rectBound.Width - 20, this.m_rectBound.Height - 20 - 32));
                            // The text is centred from the widths alone: a 200-wide bound with a
                            // 120-wide fitted text gives X = (200 - 120) / 2 = 40. Y is not
                            // changed.
                            gt.m_rectBound.X = (this.m_rectBound.Width - gt.m_rectBound.Width) / 2;//reset X position
                        }
                    }
                }
                // LabelName is translated separately from TemplateName, and it is the value
                // InitialTemplate compares with MPUFB and EPUFB.
                if (DAHelper.s_biDictTwoLangs_fb.TryGetKey(LabelName, out sRes))
                {//找到对应的中文值
                    LabelName = sRes;
                }
            }
            else
            {
                string sRes = "";
                // The same steps as the English branch, but looked up with TryGetValue, in the
                // opposite direction.
                if (DORROVAN.DAHelper.s_biDictTwoLangs_fb.TryGetValue(TemplateName, out sRes))
                {//找到对应的英文值
                    this.TemplateName = sRes;
                    this.TemplateNameDisplayed = sRes;
                    // Rewrites and recentres each BGText the same way as the English branch.
                    foreach (BGGraph var in m_graphlist)
                    {
                        if (var is BGText)
                        {
                            BGText gt = var as BGText;

                            gt.TextContent = this.TemplateNameDisplayed;
                            gt.FitContent(new SizeF(this.m_rectBound.Width - 20, this.m_rectBound.Height - 20 - 32));
                            gt.m_rectBound.X = (this.m_rectBound.Width - gt.m_rectBound.Width) / 2;//reset X position
                        }
                    }
                }
                // The label is translated with TryGetValue, independent of whether the template
                // name was found.
                if (DAHelper.s_biDictTwoLangs_fb.TryGetValue(LabelName, out sRes))
                {//找到对应的英文值
                    LabelName = sRes;
                }
            }
            //左右节点描述
            ChangeTemplateLang_nodeDscrptn(eLang);
        }
        /// <summary>
        /// Translates the pin descriptions. It is called at the end of ChangeTemplateLang, so the
        /// comparisons below see TemplateName as already renamed there. The names that return early
        /// are exactly those whose layout methods use only fixed literal labels. The other
        /// templates go through the dictionary lookup, where a description with no entry is kept
        /// unchanged.
        /// </summary>
        public void ChangeTemplateLang_nodeDscrptn(LangType eLang)
        {
            // AND, OR and NOT labels are plain literals, so they are left as they are.
            if (TemplateName == ResourceStringDefinition.and || TemplateName == ResourceStringDefinition.or || TemplateName == ResourceStringDefinition.not)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.xor || TemplateName == ResourceStringDefinition.xnor)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.rstrigger || TemplateName == ResourceStringDefinition.delayer)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.eStop || TemplateName == ResourceStringDefinition.reset)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.lcMonit || TemplateName == ResourceStringDefinition.IIIAMonit)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.IIICMonit || TemplateName == ResourceStringDefinition.modeSelect)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.edgeCheck || TemplateName == ResourceStringDefinition.clockGenetor)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.eventCounterDown || TemplateName == ResourceStringDefinition.eventCounterUp || TemplateName == ResourceStringDefinition.eventCounterUpDown)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.single_route || TemplateName == ResourceStringDefinition.more_route)
            {
                return;
            }
            else if (TemplateName == ResourceStringDefinition.uint_bool || TemplateName == ResourceStringDefinition.bool_uint)
            {
                return;
            }
            // If the arrays were never built, the Length access throws. The catch below then only
            // logs TemplateName, and the descriptions stay as they were.
            try
            {
                if (eLang == LangType.ENGLISH)
                {
                    string sRes = "";
                    // Each entry is looked up by its whole description text, and the result is
                    // written into that array slot. Holders of LeftNodeDescriotions see the new
                    // text because the getter returns this same array.
                    for (int i = 0; i < m_arrDefaultLNodeDescriotions.Length; i++)
                    {
                        if (DAHelper.s_biDictTwoLangs_fbNodeDscrptn.TryGetKey(m_arrDefaultLNodeDescriotions[i]._sDescription, out sRes))
                        {
                            m_arrDefaultLNodeDescriotions[i]._sDescription = sRes;
                        }
                    }
                    // The right-side array goes through the same lookup. If a left entry throws
                    // first, no right entry is changed.
                    for (int i = 0; i < m_arrDefaultRNodeDescriotions.Length; i++)
                    {
                        if (DAHelper.s_biDictTwoLangs_fbNodeDscrptn.TryGetKey(m_arrDefaultRNodeDescriotions[i]._sDescription, out sRes))
                        {
                            m_arrDefaultRNodeDescriotions[i]._sDescription = sRes;
                        }
                    }
                }
                else
                {
                    string sRes = "";
                    // Same per-entry rewrite as the English branch, but using TryGetValue.
                    for (int i = 0; i < m_arrDefaultLNodeDescriotions.Length; i++)
                    {
                        if (DAHelper.s_biDictTwoLangs_fbNodeDscrptn.TryGetValue(m_arrDefaultLNodeDescriotions[i]._sDescription, out sRes))
                        {
                            m_arrDefaultLNodeDescriotions[i]._sDescription = sRes;
                        }
                    }
                    // Right-side entries are rewritten with TryGetValue. Entries with no
                    // dictionary match keep their current text.
                    for (int i = 0; i < m_arrDefaultRNodeDescriotions.Length; i++)
                    {
                        if (DAHelper.s_biDictTwoLangs_fbNodeDscrptn.TryGetValue(m_arrDefaultRNodeDescriotions[i]._sDescription, out sRes))
                        {
                            m_arrDefaultRNodeDescriotions[i]._sDescription = sRes;
                        }
                    }
                }
            }
            catch (Exception)
            { ErrorLog.Log(TemplateName); }
        }
    }
}
