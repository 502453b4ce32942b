/*
 * Builds the list of AbstractTemplate objects from grouped element and function-block
 * descriptions, then keeps that list for lookup and for language switching. Each template pairs a
 * numeric id, a display name, a component class name, an input, output or function-block type, and
 * an image. CreateTemplates runs the element and built-in I/O pass before the function-block pass,
 * and every pass appends to the one shared m_templateList. Ids come from a running counter: the
 * I/O pass starts it at zero and passes it by reference into LoadTemplateFromElementInfo, and the
 * function-block pass restarts it from the current list size. GetTemplateByName later searches
 * that list, and ChangeTemplatesLang walks it.
 */
using DORROVAN;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace GarroLix
{
    /// <summary>
    /// The template list is the only state held here, and the creation methods only ever append to
    /// it. Calling them twice on the same instance therefore adds a second set of entries with a
    /// second run of ids.
    /// </summary>
    public class TemplateManager
    {
        /// <summary>
        /// The getter returns the live list, not a copy, so adding or removing through it changes
        /// what GetTemplateByName and ChangeTemplatesLang see. Assigning a new list makes later
        /// creation calls append to that list instead.
        /// </summary>
        public List<AbstractTemplate> TemplateList
        {
            get { return m_templateList; }
            set { m_templateList = value; }
        }

        /// <summary>
        /// The list starts empty, which is what lets ids match list positions. The I/O pass numbers
        /// from zero, and the function-block pass numbers from the list size, so template k sits at
        /// index k only when nothing was in the list before.
        /// </summary>
        private List<AbstractTemplate> m_templateList = new List<AbstractTemplate>();

        #region 模板（微件）固化生成函数
        /// <summary>
        /// 生成组件用于后续显示
        /// </summary>
        public void CreateTemplates(List<List<ElementInfo>> lstlstElementInfo,
            List<List<FunctionBlockInfo>> lstlstFbInfo_mpu, List<List<FunctionBlockInfo>> lstlstFbInfo_epu,
            List<List<FunctionBlockInfo>> lstlstInputBuildinInfo_mpu, List<List<FunctionBlockInfo>> lstlstOutputBuildinInfo_mpu,
            List<List<FunctionBlockInfo>> lstlstDiagInfo_mpu, List<List<FunctionBlockInfo>> lstlstDiagInfo_epu)
        {
            // The order matters because CreateTemplate_fb numbers its templates from the list size
            // this call leaves behind. Run the other way round, the function blocks would get ids
            // from zero and the element templates would then repeat those ids.
            CreateTemplate_inputAndOutput(lstlstElementInfo, lstlstInputBuildinInfo_mpu, lstlstOutputBuildinInfo_mpu, lstlstDiagInfo_mpu, lstlstDiagInfo_epu);
            CreateTemplate_fb(lstlstFbInfo_mpu, lstlstFbInfo_epu);
        }



        //生成输入输出节点单元
        public void CreateTemplate_inputAndOutput(List<List<ElementInfo>> lstlstElementInfo,
            List<List<FunctionBlockInfo>> lstlstInputBuildinInfo_mpu, List<List<FunctionBlockInfo>> lstlstOutputBuildinInfo_mpu,
            List<List<FunctionBlockInfo>> lstlstDiagInfo_mpu, List<List<FunctionBlockInfo>> lstlstDiagInfo_epu)
        {
            // count is shared by every branch below and by the LoadTemplateFromElementInfo calls,
            // which take it by ref. Each added template takes count++, so ids rise by one per
            // template. sname is reused as scratch for each display name.
            int count = 0;
            string sname = "";

            //元件节点
            for (int i = 0; i < lstlstElementInfo.Count; i++)
            {
                List<ElementInfo> lstElementInfo = lstlstElementInfo[i];
                for (int j = 0; j < lstElementInfo.Count; j++)
                {
                    ElementInfo info = lstElementInfo[j];
                    // The element image path is CommonDef.ElementPath plus the element's own image
                    // name. If that file does not exist, the bundled loadImgFailure image is used
                    // instead, so a missing picture still yields a template. Most special branches
                    // below then replace img with a fixed file of their own.
                    string imgpath = CommonDef.ElementPath + info._sImgName;
                    Image img = null;
                    if (File.Exists(imgpath))
                    {
                        img = Image.FromFile(imgpath);
                    }
                    else
                    {
                        img = Properties.Resources.loadImgFailure;
                    }

                    // Branches that add several templates reuse this variable and img. Each
                    // template is initialised and added before the next one overwrites them.
                    AbstractTemplate template = null;

                    // Elements accepted by CommonDef.IsDZSRadarElement produce two templates that
                    // share the element's image. "<module> input" uses the input class and
                    // "<module> output" uses the output class, so one radar module gets two
                    // consecutive ids, input first.
                    if (CommonDef.IsDZSRadarElement(info._sDeviceType))
                    {
                        sname = info._sModuleName + " " + "input";
                        template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                        template.InitialTemplate(img);
                        m_templateList.Add(template);

                        sname = info._sModuleName + " " + "output";
                        template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntOutput", Properties.Resources.output, info._sImgName);
                        template.InitialTemplate(img);
                        m_templateList.Add(template);
                    }
                    else if (Properties.Resources.modeSelect == info._sDeviceType)
                    {
                        // Mode selectors are matched on device type first. They are then told
                        // apart by the device type and channel type joined with a space, compared
                        // against the eleModeSelection resources.
                        string strTag = info._sDeviceType + " " + info._sChannelType;
                        //模式选择器
                        if (strTag == Properties.Resources.eleModeSelection2)
                        {
                            //模式1
                            if (DAHelper.s_languageType == LangType.CHINESE)
                            {
                                sname = Properties.Resources.modeUppercase + "01";
                            }
                            else
                            {
                                sname = Properties.Resources.modeUppercase + " " + "01";
                            }
                            template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                            // These fixed files are read with Image.FromFile without the existence
                            // check used for the element image. A missing file therefore raises
                            // FileNotFoundException out of this method.
                            img = Image.FromFile(CommonDef.ElementPath + "mode_select_1.png");
                            template.InitialTemplate(img);
                            m_templateList.Add(template);

                            //模式2
                            if (DAHelper.s_languageType == LangType.CHINESE)
                            {
                                sname = Properties.Resources.modeUppercase + "02";
                            }
                            else
                            {
                                sname = Properties.Resources.modeUppercase + " " + "02";
                            }
                            template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                            img = Image.FromFile(CommonDef.ElementPath + "mode_select_2.png");
                            template.InitialTemplate(img);
                            m_templateList.Add(template);
                        }

                        // Each tag adds only the templates in its own block, since a block runs
                        // only when strTag equals its own resource. The two-mode tag adds modes 01
                        // and 02, while the three- and four-mode tags add only mode 03 or only
                        // mode 04.
                        if (strTag == Properties.Resources.eleModeSelection3)
                        {
                            //模式3
                            if (DAHelper.s_languageType == LangType.CHINESE)
                            {
                                sname = Properties.Resources.modeUppercase + "03";
                            }
                            else
                            {
                                sname = Properties.Resources.modeUppercase + " " + "03";
                            }
                            template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                            img = Image.FromFile(CommonDef.ElementPath + "mode_select_3.png");
                            template.InitialTemplate(img);
                            m_templateList.Add(template);
                        }

                        if (strTag == Properties.Resources.eleModeSelection4)
                        {
                            //模式4
                            if (DAHelper.s_languageType == LangType.CHINESE)
                            {
                                sname = Properties.Resources.modeUppercase + "04";
                            }
                            else
                            {
                                sname = Properties.Resources.modeUppercase + " " + "04";
                            }
                            template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                            img = Image.FromFile(CommonDef.ElementPath + "mode_select_4.png");
                            template.InitialTemplate(img);
                            m_templateList.Add(template);
                        }
                    }
                    else if ("IIIA" == info._sDeviceType)
                    {
                        //左方形
                        sname = Properties.Resources.IIIALeft;
                        // IIIA devices give two input templates, named by the IIIALeft and
                        // IIIARight resources, each with its own left or right image. Both keep
                        // the element's image name as their last argument.
                        template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                        img = Image.FromFile(CommonDef.ElementPath + "IIIA_left.png");
                        template.InitialTemplate(img);
                        m_templateList.Add(template);

                        //右方形
                        sname = Properties.Resources.IIIARight;
                        template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                        img = Image.FromFile(CommonDef.ElementPath + "IIIA_right.png");
                        template.InitialTemplate(img);
                        m_templateList.Add(template);
                    }
                    else if ("IIIC" == info._sDeviceType)
                    {
                        //左方形常开
                        sname = Properties.Resources.IIICLNO;
                        // IIIC devices give four input templates: normally open and normally
                        // closed for the left side, then for the right side. Templates on the same
                        // side load the same picture file, so only their names tell them apart.
                        template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                        img = Image.FromFile(CommonDef.ElementPath + "IIIC_left.png");
                        template.InitialTemplate(img);
                        m_templateList.Add(template);

                        //左方形常闭
                        sname = Properties.Resources.IIICLNC;
                        template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                        img = Image.FromFile(CommonDef.ElementPath + "IIIC_left.png");
                        template.InitialTemplate(img);
                        m_templateList.Add(template);

                        //右方形常开
                        sname = Properties.Resources.IIICRNO;
                        template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                        img = Image.FromFile(CommonDef.ElementPath + "IIIC_right.png");
                        template.InitialTemplate(img);
                        m_templateList.Add(template);

                        //右方形常闭
                        sname = Properties.Resources.IIICRNC; 
                        template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                        img = Image.FromFile(CommonDef.ElementPath + "IIIC_right.png");
                        template.InitialTemplate(img);
                        m_templateList.Add(template);
                    }
                    else if ("SMT" == info._sDeviceType)
                    {
                        // SMT devices, like KS06 devices below, yield two input templates:
                        // "<module> OSSD1" and "<module> OSSD2". Both are drawn with the device's
                        // fixed image, and the two branches differ only in that file name.
                        sname = info._sModuleName + " " + "OSSD1";
                        template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                        img = Image.FromFile(CommonDef.ElementPath + "SMT.png");
                        template.InitialTemplate(img);
                        m_templateList.Add(template);

                        sname = info._sModuleName + " " + "OSSD2";
                        template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                        img = Image.FromFile(CommonDef.ElementPath + "SMT.png");
                        template.InitialTemplate(img);
                        m_templateList.Add(template);
                    }
                    else if ("KS06" == info._sDeviceType)
                    {
                        sname = info._sModuleName + " " + "OSSD1";
                        template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                        img = Image.FromFile(CommonDef.ElementPath + "KS06.png");
                        template.InitialTemplate(img);
                        m_templateList.Add(template);

                        sname = info._sModuleName + " " + "OSSD2";
                        template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                        img = Image.FromFile(CommonDef.ElementPath + "KS06.png");
                        template.InitialTemplate(img);
                        m_templateList.Add(template);
                    }
                    else if (Properties.Resources.fixedMonitoringRadar == info._sUpOneTagName)
                    {
                        //对于固定安全雷达raDAR模块比较特殊，需要特别处理
                        if (info._sModuleName == Properties.Resources.singleDefense)
                        {
                            // Fixed monitoring radar elements are selected by their parent tag
                            // name and add one template per matching module name. A module name
                            // matching none of singleDefense, twoDefense or threeDefense adds
                            // nothing. The single-area template is named by singleDefenseLgc,
                            // while the two- and three-area templates reuse the module-name
                            // resource itself.
                            sname = Properties.Resources.singleDefenseLgc;
                            template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                            img = Image.FromFile(CommonDef.ElementPath + "single_defense_area.png");
                            template.InitialTemplate(img);
                            m_templateList.Add(template);
                        }

                        if (info._sModuleName == Properties.Resources.twoDefense)
                        {
                            sname = Properties.Resources.twoDefense;
                            template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                            img = Image.FromFile(CommonDef.ElementPath + "second_defense_area.png");
                            template.InitialTemplate(img);
                            m_templateList.Add(template);
                        }

                        if (info._sModuleName == Properties.Resources.threeDefense)
                        {
                            sname = Properties.Resources.threeDefense;
                            template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                            img = Image.FromFile(CommonDef.ElementPath + "three_defense_area.png");
                            template.InitialTemplate(img);
                            m_templateList.Add(template);
                        }
                    }
                    else if (Properties.Resources.mutingSensor == info._sUpOneTagName)
                    {
                        //对于muting sensor需要特殊处理
                        if (info._sModuleName == Properties.Resources.mutingSensor1)
                        {
                            // Muting sensors follow the same pattern under their own parent tag.
                            // Module names mutingSensor1 to mutingSensor4 map to the matching IO
                            // name resource and MutingSensorN.png, and any other module name adds
                            // no template.
                            sname = Properties.Resources.mutingSensor1IO;
                            template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                            img = Image.FromFile(CommonDef.ElementPath + "MutingSensor1.png");
                            template.InitialTemplate(img);
                            m_templateList.Add(template);
                        }

                        if (info._sModuleName == Properties.Resources.mutingSensor2)
                        {
                            sname = Properties.Resources.mutingSensor2IO;
                            template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                            img = Image.FromFile(CommonDef.ElementPath + "MutingSensor2.png");
                            template.InitialTemplate(img);
                            m_templateList.Add(template);
                        }

                        if (info._sModuleName == Properties.Resources.mutingSensor3)
                        {
                            sname = Properties.Resources.mutingSensor3IO;
                            template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                            img = Image.FromFile(CommonDef.ElementPath + "MutingSensor3.png");
                            template.InitialTemplate(img);
                            m_templateList.Add(template);
                        }

                        if (info._sModuleName == Properties.Resources.mutingSensor4)
                        {
                            sname = Properties.Resources.mutingSensor4IO;
                            template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);
                            img = Image.FromFile(CommonDef.ElementPath + "MutingSensor4.png");
                            template.InitialTemplate(img);
                            m_templateList.Add(template);
                        }


                    }
                    else
                    {
                        // Every remaining element lands here. Together with the radar branch, this
                        // is the only place the image loaded from the element's own file, or its
                        // fallback, is used. Elements under the eleSymobol parent become output
                        // templates, and the rest become inputs.
                        if (Properties.Resources.eleSymobol == info._sUpOneTagName)
                        {
                            // Here only English puts a space between module name and channel type,
                            // and every other language joins them directly. This is the reverse of
                            // the test used for the mode selector names, which singles out
                            // Chinese.
                            if (DAHelper.s_languageType == LangType.ENGLISH)
                            {
                                sname = info._sModuleName + " " + info._sChannelType;
                            }
                            else
                            {
                                sname = info._sModuleName + info._sChannelType;
                            }

                            template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntOutput", Properties.Resources.output, info._sImgName);

                        }
                        else if (info._sChannelType != "")
                        {
                            // Inputs with a non-empty channel type are named the same way as the
                            // outputs above.
                            if (DAHelper.s_languageType == LangType.ENGLISH)
                            {
                                sname = info._sModuleName + " " + info._sChannelType;
                            }
                            else
                            {
                                sname = info._sModuleName + info._sChannelType;
                            }

                            template = new AbstractTemplate(count++, sname, sname, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);

                        }
                        else
                        {
                            // An empty channel type leaves the bare module name for both name
                            // arguments.
                            template = new AbstractTemplate(count++, info._sModuleName, info._sModuleName, "DalvaZa.PGCmpntInput", Properties.Resources.input, info._sImgName);

                        }

                        // Each of the three branches above assigns a template, so an element
                        // reaching this branch adds exactly one template.
                        if (template != null)
                        {
                            template.InitialTemplate(img);
                            m_templateList.Add(template);
                        }
                    }
                }
            }

            //MPU
            if (lstlstInputBuildinInfo_mpu.Count >= 6)
            {
                // Built-in MPU inputs load only when at least six groups are given, and then
                // exactly the first six in order. With five groups none load, and a seventh group
                // is ignored. All of them use the MPU input image folder and the input class.
                LoadTemplateFromElementInfo(lstlstInputBuildinInfo_mpu[0], CommonDef.MPUInputPath, "DalvaZa.PGCmpntInput", Properties.Resources.input, ref count);
                LoadTemplateFromElementInfo(lstlstInputBuildinInfo_mpu[1], CommonDef.MPUInputPath, "DalvaZa.PGCmpntInput", Properties.Resources.input, ref count);
                LoadTemplateFromElementInfo(lstlstInputBuildinInfo_mpu[2], CommonDef.MPUInputPath, "DalvaZa.PGCmpntInput", Properties.Resources.input, ref count);
                LoadTemplateFromElementInfo(lstlstInputBuildinInfo_mpu[3], CommonDef.MPUInputPath, "DalvaZa.PGCmpntInput", Properties.Resources.input, ref count);
                LoadTemplateFromElementInfo(lstlstInputBuildinInfo_mpu[4], CommonDef.MPUInputPath, "DalvaZa.PGCmpntInput", Properties.Resources.input, ref count);
                LoadTemplateFromElementInfo(lstlstInputBuildinInfo_mpu[5], CommonDef.MPUInputPath, "DalvaZa.PGCmpntInput", Properties.Resources.input, ref count);
            }

            //诊断信息
            if (lstlstDiagInfo_mpu.Count >= 1)
            {
                // Only the first MPU diagnostic group is read, as input templates with images from
                // the MPU input folder. An empty outer list skips it.
                LoadTemplateFromElementInfo(lstlstDiagInfo_mpu[0], CommonDef.MPUInputPath, "DalvaZa.PGCmpntInput", Properties.Resources.input, ref count);
            }

            if (lstlstOutputBuildinInfo_mpu.Count >= 2)
            {
                // Built-in MPU outputs need at least two groups, and only the first two are
                // loaded, as output templates from the MPU output folder.
                LoadTemplateFromElementInfo(lstlstOutputBuildinInfo_mpu[0], CommonDef.MPUOutputPath, "DalvaZa.PGCmpntOutput", Properties.Resources.output, ref count);
                LoadTemplateFromElementInfo(lstlstOutputBuildinInfo_mpu[1], CommonDef.MPUOutputPath, "DalvaZa.PGCmpntOutput", Properties.Resources.output, ref count);
            }

            //EPU
            if (lstlstDiagInfo_epu.Count >= 1)
            {
                // The first EPU diagnostic group becomes output templates, with images looked up
                // in the MPU output folder like the built-in outputs.
                LoadTemplateFromElementInfo(lstlstDiagInfo_epu[0], CommonDef.MPUOutputPath, "DalvaZa.PGCmpntOutput", Properties.Resources.output, ref count);
            }

            // Five fixed templates close the I/O pass, so they follow every element and built-in
            // template and take this pass's last ids. They use bundled images only and an empty
            // image name.
            AbstractTemplate tmp = null;
            //特殊输出节点连接器----FROM
            tmp = new AbstractTemplate(count++, Properties.Resources.srcJmpAddress, Properties.Resources.srcJmpAddress, "DalvaZa.PGCmpntOutputJumpFrom", Properties.Resources.output, "");
            // The same Image instance is handed to both the jump-from and the plain jump-to
            // template.
            Image jumpAddrImage = Properties.Resources.jumpAddr;
            tmp.InitialTemplate(jumpAddrImage);
            m_templateList.Add(tmp);
            //特殊输入节点连接器----TO
            tmp = new AbstractTemplate(count++, Properties.Resources.dstJmpAddress, Properties.Resources.dstJmpAddress, "DalvaZa.PGCmpntInputJumpTo", Properties.Resources.input, "");
            tmp.InitialTemplate(jumpAddrImage);
            m_templateList.Add(tmp);

            // This second jump-to shares the name, class and type of the one above. It differs
            // only in the extra argument 1 and its loop image.
            tmp = new AbstractTemplate(count++, Properties.Resources.dstJmpAddress, Properties.Resources.dstJmpAddress, "DalvaZa.PGCmpntInputJumpTo", Properties.Resources.input, "", 1);
            Image jumpLoopImage = Properties.Resources.jmLoop;
            tmp.InitialTemplate(jumpLoopImage);
            m_templateList.Add(tmp);

            // The master result appears twice under the same name, once as an input and once as an
            // output component. Both use the bundled master image.
            tmp = new AbstractTemplate(count++, Properties.Resources.masterResult, Properties.Resources.masterResult, "DalvaZa.PGCmpntInput", Properties.Resources.input, "");
            Image im = Properties.Resources.master;
            tmp.InitialTemplate(im);
            m_templateList.Add(tmp);

            tmp = new AbstractTemplate(count++, Properties.Resources.masterResult, Properties.Resources.masterResult, "DalvaZa.PGCmpntOutput", Properties.Resources.output, "");
            Image imm = Properties.Resources.master;
            tmp.InitialTemplate(imm);
            m_templateList.Add(tmp);
        }

        //加载控件
        public void LoadTemplateFromElementInfo(List<FunctionBlockInfo> lstElementInfo, string imgPath, string sClassName, string sTypeName, ref int nCount)
        {
            // nCount is passed by ref, so the caller's counter advances too. With nCount 10 and
            // three infos, the templates get ids 10, 11 and 12, and the caller's count becomes 13
            // for the next call or the fixed templates. An empty list adds nothing and leaves
            // nCount unchanged.
            for (int i = 0; i < lstElementInfo.Count; i++)
            {
                FunctionBlockInfo info = lstElementInfo[i];
                // The image path is imgPath plus the block's image name, with the loadImgFailure
                // fallback when the file is missing. The template takes the block name for both
                // name arguments, plus the caller's class and type strings.
                string imgpath = imgPath + info._sImgName;
                Image img = null;
                if (File.Exists(imgpath))
                {
                    img = Image.FromFile(imgpath);
                }
                else
                {
                    img = Properties.Resources.loadImgFailure;
                }

                AbstractTemplate template = null;
                template = new AbstractTemplate(nCount++, info._sFBName, info._sFBName, sClassName, sTypeName, info._sImgName);

                template.InitialTemplate(img);
                m_templateList.Add(template);
            }
        }


        //生成组件、控件和接入器方法（以功能块为核心）
        public void CreateTemplate_fb(List<List<FunctionBlockInfo>> lstlstFbInfo_mpu, List<List<FunctionBlockInfo>> lstlstFbInfo_epu)
        {
            // Ids continue from the current list size rather than from the I/O pass counter. After
            // an I/O pass on an empty list, that size equals the next free id: 40 I/O templates
            // give the first function block id 40.
            int count = m_templateList.Count;

            //MPU
            for (int i = 0; i < lstlstFbInfo_mpu.Count; i++)
            {
                List<FunctionBlockInfo> lstFbInfo = lstlstFbInfo_mpu[i];
                for (int j = 0; j < lstFbInfo.Count; j++)
                {
                    FunctionBlockInfo fbInfo = lstFbInfo[j];
                    // MPU block images come from the MPU function-block folder, with the same
                    // missing-file fallback.
                    string imgpath = CommonDef.MPUFBPath + fbInfo._sImgName;
                    Image img = null;
                    if (File.Exists(imgpath))
                    {
                        img = Image.FromFile(imgpath);
                    }
                    else
                    {
                        img = Properties.Resources.loadImgFailure;
                    }

                    // The block name decides the component class. Names equal to the not, xor,
                    // xnor, rstrigger, delayer, edgeCheck, clockGenetor or singlePulse_generator
                    // resources use PGCmpntFBNodesFixed, and every other MPU block uses
                    // PGCmpntFBNodesUnfixed. All of them are typed MPUFB.
                    AbstractTemplate template = null;
                    //这是非自由节点
                    if (Properties.Resources.not == fbInfo._sFBName || Properties.Resources.xor == fbInfo._sFBName
                    || Properties.Resources.xnor == fbInfo._sFBName || Properties.Resources.rstrigger == fbInfo._sFBName
                    || Properties.Resources.delayer == fbInfo._sFBName || Properties.Resources.edgeCheck == fbInfo._sFBName || Properties.Resources.clockGenetor == fbInfo._sFBName || Properties.Resources.singlePulse_generator == fbInfo._sFBName)
                        template = new DalvaZa.FunctionBlockTemplate(count++, fbInfo._sFBName, fbInfo._sFBName, "DalvaZa.PGCmpntFBNodesFixed",
                        Properties.Resources.MPUFB, fbInfo._sImgName);
                    else
                        template = new DalvaZa.FunctionBlockTemplate(count++, fbInfo._sFBName, fbInfo._sFBName, "DalvaZa.PGCmpntFBNodesUnfixed",
                        Properties.Resources.MPUFB, fbInfo._sImgName);

                    if (template != null)
                    {
                        (template as DalvaZa.FunctionBlockTemplate).InitialTemplate(img);
                        m_templateList.Add(template);
                    }
                }
            }

            // Every template above is added as its counter increments, so the list size already
            // equals count here. EPU ids therefore follow the MPU ones directly.
            count = m_templateList.Count;
            //EPU
            for (int i = 0; i < lstlstFbInfo_epu.Count; i++)
            {
                List<FunctionBlockInfo> lstFbInfo = lstlstFbInfo_epu[i];
                for (int j = 0; j < lstFbInfo.Count; j++)
                {
                    FunctionBlockInfo fbInfo = lstFbInfo[j];
                    // EPU block images come from the EPU function-block folder instead, with the
                    // same fallback.
                    string imgpath = CommonDef.EPUFBPath + fbInfo._sImgName;
                    Image img = null;
                    if (File.Exists(imgpath))
                    {
                        img = Image.FromFile(imgpath);
                    }
                    else
                    {
                        img = Properties.Resources.loadImgFailure;
                    }

                    // Among EPU blocks, only not and helmSteeringMonitor use the fixed-node class.
                    // The rest are unfixed, and all are typed EPUFB.
                    AbstractTemplate template = null;
                    //这是非自由节点
                    if (Properties.Resources.not == fbInfo._sFBName || Properties.Resources.helmSteeringMonitor == fbInfo._sFBName)
                        template = new DalvaZa.FunctionBlockTemplate(count++, fbInfo._sFBName, fbInfo._sFBName, "DalvaZa.PGCmpntFBNodesFixed",
                    Properties.Resources.EPUFB, fbInfo._sImgName);
                    else
                        template = new DalvaZa.FunctionBlockTemplate(count++, fbInfo._sFBName, fbInfo._sFBName, "DalvaZa.PGCmpntFBNodesUnfixed",
                    Properties.Resources.EPUFB, fbInfo._sImgName);

                    if (template != null)
                    {
                        (template as DalvaZa.FunctionBlockTemplate).InitialTemplate(img);
                        m_templateList.Add(template);
                    }
                }
            }
        }
        #endregion
        #region 模板关系函数
        /// <summary>
        /// 根据固态名称获取控件模板信息
        /// </summary>
        /// <param name="sTemplateName">固化名称</param>
        /// <param name="sUnitName"> 单元名称</param>
        /// <returns></returns>
        public AbstractTemplate GetTemplateByName(string sTemplateName, string sUnitName)
        {
            // Returns the first template whose TemplateName and LabelName both equal the given
            // strings, compared with ordinal case-sensitive string equality, or null when none
            // matches. When several templates match, the one added earliest wins.
            return m_templateList.Find(delegate (AbstractTemplate template)
            {
                return template.TemplateName == sTemplateName && template.LabelName == sUnitName;
            });
        }
        #endregion
        #region 语言设置
        //刷新单元，所有文本控件的语言跟着变
        public void ChangeTemplatesLang(LangType eLang)
        {
            // Only forwards the language to each template in list order. The creation methods are
            // not rerun, so their spacing rules, which read DAHelper.s_languageType at build time,
            // are not applied again here.
            foreach (AbstractTemplate template in m_templateList)
            {
                template.ChangeTemplateLang(eLang);
            }
        }

        #endregion
    }
}
