/*
 * Builds the picture lists and the element catalogue used for hardware: two small unkeyed lists of
 * module pictures and one large keyed list of element and connection pictures. For each element
 * group it adds a header picture, then refills a single ElementInfo through SetElementInfo. It
 * appends that element to a per-group list and loads the picture named by its _sImgName under a
 * display key. Each finished group is appended to m_lstlstElementInfo, so the order of the blocks
 * fixes each group's index there. Every picture comes from Image.FromFile under a CommonDef
 * folder, so one missing or unreadable file throws and ends the method at that point.
 */
using GarroLix.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UIControls;
using System.Management;
using DORROVAN;
using Newtonsoft.Json;
using StateShowGP;

namespace GarroLix
{
    /// <summary>
    /// DateTime:2019/3/22 13:38:00
    /// Function:FrmMain
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Initialization hardware source data 
        /// </summary>
        public void InitialSourceDataOfHardware()
        {
            //1 Master control module
            imageList_mnModule.Images.Clear();                           //Clear 
            // Added without keys, so these pictures are found by position: MC12 at index 0 and
            // MC20 at index 1, and inserting a file ahead of them shifts both indexes. The path is
            // a plain string join, so ModulePath has to end with a path separator for the file
            // name to land inside that folder.
            imageList_mnModule.Images.Add(Image.FromFile(CommonDef.ModulePath + "MC12.png"));
            imageList_mnModule.Images.Add(Image.FromFile(CommonDef.ModulePath + "MC20.png"));

            //2 Extent module
            imageList_exModule.Images.Clear();                           //Clear
            // Same positional rule as the master list: EN0000 becomes index 0 and IO0840 index 1.
            imageList_exModule.Images.Add(Image.FromFile(CommonDef.ModulePath + "EN0000.png"));
            imageList_exModule.Images.Add(Image.FromFile(CommonDef.ModulePath + "IO0840.png"));

            //3 Safety input element
            imageList_element.Images.Clear();                 //Clear image list
            // Clearing both the keyed picture list and the group list first lets the method run
            // again without adding a second copy of every key and group.
            m_lstlstElementInfo.Clear();                      //Clear element list

            // One ElementInfo variable is refilled by SetElementInfo before each Add in the whole
            // method, and its _sImgName is read right after each fill to load the matching
            // picture. A fill and its picture load must therefore stay next to each other, with no
            // other fill between them.
            ElementInfo element = new ElementInfo();
            // Holds the first group; each later group gets its own new list, and
            // m_lstlstElementInfo keeps them in the order they are added.
            List<ElementInfo> listEle = new List<ElementInfo>();

            // The input header picture gets a key but no ElementInfo entry and no group; the group
            // that follows is tied to the ctrlEquip header added next.
            imageList_element.Images.Add(
                Resources.input, Image.FromFile(CommonDef.ElementPath + "input.png"));

            imageList_element.Images.Add(
                Resources.ctrlEquip, Image.FromFile(CommonDef.ElementPath + "controldev.png"));

            // The first argument matches the key of the group's header picture, the second and
            // fourth carry the same type string, the third carries the variant text (empty for
            // groups without one) and the last is the picture file. Every element below is filled
            // in this same five-argument shape.
            element.SetElementInfo(
                Resources.ctrlEquip, Resources.eStop, Resources.single_channel,
                Resources.eStop, "singleES.png");
            listEle.Add(element);

            // Chinese joins the two resource strings directly and other languages put a space
            // between them: for resource values A and B the key is "AB" in Chinese and "A B"
            // otherwise. Any lookup of these pictures by key has to build the key the same way.
            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                imageList_element.Images.Add(
                    Resources.eStop + Resources.single_channel, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }
            else
            {
                imageList_element.Images.Add(
                    $"{Resources.eStop} {Resources.single_channel}", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }

            // Only the third argument and the file name differ from the single-channel fill above.
            element.SetElementInfo(
                Resources.ctrlEquip, Resources.eStop, Resources.double_channel,
                Resources.eStop, "doubleES.png");
            listEle.Add(element);

            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                imageList_element.Images.Add(
                    Resources.eStop + Resources.double_channel, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }
            else
            {
                imageList_element.Images.Add(
                    $"{Resources.eStop} {Resources.double_channel}", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }

            // Index 0 of m_lstlstElementInfo: two control equipment entries.
            m_lstlstElementInfo.Add(listEle);

            // The safety switch header starts the second group, built like the first but with five
            // variants.
            imageList_element.Images.Add(Resources.safeSwitch, Image.FromFile(CommonDef.ElementPath + "safetyswitch.png"));

            List<ElementInfo> listSWEle = new List<ElementInfo>();

            // The noSingle, ncSingle, noDouble, ncDouble and comDouble variants follow, each keyed
            // by the language rule used for the channel variants above.
            element.SetElementInfo(
                Resources.safeSwitch, Resources.sw, Resources.noSingle, 
                Resources.sw, "singleCSNO.png");
            listSWEle.Add(element);

            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                imageList_element.Images.Add(
                Resources.sw + Resources.noSingle, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }
            else
            {
                imageList_element.Images.Add(
                $"{Resources.sw} {Resources.noSingle}", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }

            element.SetElementInfo(
                Resources.safeSwitch, Resources.sw, Resources.ncSingle,
                Resources.sw, "singleCSNC.png");
            listSWEle.Add(element);

            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                imageList_element.Images.Add(
                Resources.sw + Resources.ncSingle, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }
            else
            {
                imageList_element.Images.Add(
                $"{Resources.sw} {Resources.ncSingle}", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }

            element.SetElementInfo(
                Resources.safeSwitch, Resources.sw, Resources.noDouble,
                Resources.sw, "doubleCSNO.png");
            listSWEle.Add(element);

            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                imageList_element.Images.Add(
                Resources.sw + Resources.noDouble, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }
            else
            {
                imageList_element.Images.Add(
                $"{Resources.sw} {Resources.noDouble}", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }


            element.SetElementInfo(
                Resources.safeSwitch, Resources.sw, Resources.ncDouble,
                Resources.sw, "doubleCSNC.png");
            listSWEle.Add(element);

            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                imageList_element.Images.Add(
                Resources.sw + Resources.ncDouble, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }
            else
            {
                imageList_element.Images.Add(
                $"{Resources.sw} {Resources.ncDouble}", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }

            element.SetElementInfo(
                Resources.safeSwitch, Resources.sw, Resources.comDouble,
                Resources.sw, "doubleCSCN.png");
            listSWEle.Add(element);

            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                imageList_element.Images.Add(
                Resources.sw + Resources.comDouble, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }
            else
            {
                imageList_element.Images.Add(
                $"{Resources.sw} {Resources.comDouble}", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }

            // Index 1: five safety switch entries.
            m_lstlstElementInfo.Add(listSWEle);

            // 双手操控装置ES
            imageList_element.Images.Add(Resources.twoHand, Image.FromFile(CommonDef.ElementPath + "twohandcontrol.png"));

            List<ElementInfo> listTwoHandEle = new List<ElementInfo>();

            // Two-hand types use literal type strings and an empty variant, so their picture keys
            // are the bare strings IIIA and IIIC in every language.
            element.SetElementInfo(
                Resources.twoHand, "IIIA", "",
                "IIIA", "IIIA.png");
            listTwoHandEle.Add(element);

            // The key equals the type string because there is no variant to join.
            imageList_element.Images.Add("IIIA", Image.FromFile(CommonDef.ElementPath + element._sImgName));

            element.SetElementInfo(
                Resources.twoHand, "IIIC", "",
                "IIIC", "IIIC.png");
            listTwoHandEle.Add(element);

            imageList_element.Images.Add("IIIC", Image.FromFile(CommonDef.ElementPath + element._sImgName));

            // Index 2: two two-hand entries.
            m_lstlstElementInfo.Add(listTwoHandEle);

            //模式选择
            imageList_element.Images.Add(Resources.modeSelect, Image.FromFile(CommonDef.ElementPath + "mode_select.png"));

            List<ElementInfo> listModeElement = new List<ElementInfo>();

            // This group tests whether the thread's UI culture name contains zh, not
            // DAHelper.s_languageType. Only the variant text changes: "2路" under a zh culture and
            // "2" otherwise.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Contains("zh"))
            {
                element.SetElementInfo(
                Resources.modeSelect, Resources.modeSelect, "2路",
                Resources.modeSelect, "mode_select_2.png");
            }
            else
            {
                element.SetElementInfo(
                Resources.modeSelect, Resources.modeSelect, $"2",
                Resources.modeSelect, "mode_select_2.png");
            }
            
            listModeElement.Add(element);

            // The picture key here is the fixed resource mode02Lgc, not a join of the element's
            // strings, so it stays the same whichever branch above ran.
            imageList_element.Images.Add(Resources.mode02Lgc, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Contains("zh"))
            {
                element.SetElementInfo(
                Resources.modeSelect, Resources.modeSelect, "3路",
                Resources.modeSelect, "mode_select_3.png");
            }
            else
            {
                element.SetElementInfo(
                Resources.modeSelect, Resources.modeSelect, $"3",
                Resources.modeSelect, "mode_select_3.png");
            }

            listModeElement.Add(element);

            // mode03Lgc holds the three-way picture; the one-way picture, mode01Lgc, is added
            // later without an element entry.
            imageList_element.Images.Add(Resources.mode03Lgc, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Contains("zh"))
            {
                element.SetElementInfo(
               Resources.modeSelect, Resources.modeSelect, "4路",
               Resources.modeSelect, "mode_select_4.png");
            }
            else
            {
                element.SetElementInfo(
               Resources.modeSelect, Resources.modeSelect, $"4",
               Resources.modeSelect, "mode_select_4.png");
            }
            
            listModeElement.Add(element);

            // mode04Lgc is the last of the three keyed mode pictures that have element entries.
            imageList_element.Images.Add(Resources.mode04Lgc, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            // Index 3: three mode select entries, for 2, 3 and 4.
            m_lstlstElementInfo.Add(listModeElement);

            //静音传感器
            imageList_element.Images.Add(Resources.mutingSensor, Image.FromFile(CommonDef.ElementPath + "MutingSensor.png"));

            //4 each safety input element class information
            List<ElementInfo> listMSEle = new List<ElementInfo>();
            // Muting sensors have no variant, so each picture key is just the sensor's resource
            // string.
            element.SetElementInfo(Resources.mutingSensor, Resources.mutingSensor1, "",
                Resources.mutingSensor1, "MutingSensor1.png");
            listMSEle.Add(element);
            imageList_element.Images.Add(Resources.mutingSensor1, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            element.SetElementInfo(Resources.mutingSensor, Resources.mutingSensor2, "",
                Resources.mutingSensor2, "MutingSensor2.png");
            listMSEle.Add(element);
            imageList_element.Images.Add(Resources.mutingSensor2, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            element.SetElementInfo(Resources.mutingSensor, Resources.mutingSensor3, "",
                Resources.mutingSensor3, "MutingSensor3.png");
            listMSEle.Add(element);
            imageList_element.Images.Add(Resources.mutingSensor3, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            element.SetElementInfo(Resources.mutingSensor, Resources.mutingSensor4, "",
                Resources.mutingSensor4, "MutingSensor4.png");
            listMSEle.Add(element);
            imageList_element.Images.Add(Resources.mutingSensor4, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            // Index 4: four muting sensor entries.
            m_lstlstElementInfo.Add(listMSEle);
            // SMT,KS06

            imageList_element.Images.Add(Resources.lightCurtain, Image.FromFile(CommonDef.ElementPath + "LightCurtain.png"));
            List<ElementInfo> listLCEle = new List<ElementInfo>();
            // Like the two-hand types, SMT and KS06 are literal keys, and the OSSD keys further
            // down start with these same strings.
            element.SetElementInfo(Resources.lightCurtain, "SMT", ""
                , "SMT", "SMT.png");
            listLCEle.Add(element);
            imageList_element.Images.Add("SMT", Image.FromFile(CommonDef.ElementPath + element._sImgName));

            element.SetElementInfo(Resources.lightCurtain, "KS06", ""
                , "KS06", "KS06.png");

            listLCEle.Add(element);
            imageList_element.Images.Add("KS06", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            // Index 5: two light curtain entries.
            m_lstlstElementInfo.Add(listLCEle);

            //固定监控装置
            imageList_element.Images.Add(Resources.fixedMonitoringRadar, Image.FromFile(CommonDef.ElementPath + "fixed_monitoring_radar.png"));
            List<ElementInfo> listFRadarEle = new List<ElementInfo>();
            // Single, two and three defense-area variants of the fixed monitoring radar, each
            // keyed by its own resource string.
            element.SetElementInfo(Resources.fixedMonitoringRadar, Resources.singleDefense, ""
                , Resources.singleDefense, "single_defense_area.png");
            listFRadarEle.Add(element);
            imageList_element.Images.Add(Resources.singleDefense, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            element.SetElementInfo(Resources.fixedMonitoringRadar, Resources.twoDefense, ""
                , Resources.twoDefense, "second_defense_area.png");
            listFRadarEle.Add(element);
            imageList_element.Images.Add(Resources.twoDefense, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            element.SetElementInfo(Resources.fixedMonitoringRadar, Resources.threeDefense, ""
                , Resources.threeDefense, "three_defense_area.png");
            listFRadarEle.Add(element);
            imageList_element.Images.Add(Resources.threeDefense, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            // Index 6: three radar entries.
            m_lstlstElementInfo.Add(listFRadarEle);

            //SecurityMat Four-wire type
            imageList_element.Images.Add(Resources.safetymat, Image.FromFile(CommonDef.ElementPath + "safetycarpet.png"));
            List<ElementInfo> listFourWire = new List<ElementInfo>();
            element.SetElementInfo(
                Resources.safetymat, Resources.fourwire, "",
                Resources.fourwire, "fourwire.png");
            listFourWire.Add(element);
            imageList_element.Images.Add(Resources.fourwire, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            // Index 7: the safety mat group holds a single entry.
            m_lstlstElementInfo.Add(listFourWire);

            #region 安全输出元件
            // The output header picture has no group; the output group below is tied to the
            // eleSymobol header added next.
            imageList_element.Images.Add(Resources.output, Image.FromFile(CommonDef.ElementPath + "output.png"));
            imageList_element.Images.Add(Resources.eleSymobol, Image.FromFile(CommonDef.ElementPath + "eletricSymbol.png"));
            //每个安全输出元件类别信息
            List<ElementInfo> listSSrOutputEle = new List<ElementInfo>();
            // The mc, bc and pnp_out types each come in single and double channel form. They are
            // keyed with the same language rule as the input channel variants, giving six entries.
            element.SetElementInfo(Resources.eleSymobol, Resources.mc, Resources.single_channel,
                Resources.mc, "singleMC.png");
            listSSrOutputEle.Add(element);
            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                imageList_element.Images.Add(
                Resources.mc + Resources.single_channel, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }
            else
            {
                imageList_element.Images.Add(
                $"{Resources.mc} {Resources.single_channel}", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }

            element.SetElementInfo(Resources.eleSymobol, Resources.mc, Resources.double_channel,
                Resources.mc, "doubleMC.png");
            listSSrOutputEle.Add(element);
            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                imageList_element.Images.Add(
                Resources.mc + Resources.double_channel, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }
            else
            {
                imageList_element.Images.Add(
                $"{Resources.mc} {Resources.double_channel}", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }

            element.SetElementInfo(Resources.eleSymobol, Resources.bc, Resources.single_channel,
                Resources.bc, "singleBC.png");
            listSSrOutputEle.Add(element);
            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                imageList_element.Images.Add(
                Resources.bc + Resources.single_channel, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }
            else
            {
                imageList_element.Images.Add(
                $"{Resources.bc} {Resources.single_channel}", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }

            element.SetElementInfo(Resources.eleSymobol, Resources.bc, Resources.double_channel,
                Resources.bc, "doubleBC.png");
            listSSrOutputEle.Add(element);
            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                imageList_element.Images.Add(
                Resources.bc + Resources.double_channel, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }
            else
            {
                imageList_element.Images.Add(
                $"{Resources.bc} {Resources.double_channel}", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }

            element.SetElementInfo(Resources.eleSymobol, Resources.pnp_out, Resources.single_channel,
                Resources.pnp_out, "PNP_single.png");
            listSSrOutputEle.Add(element);
            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                imageList_element.Images.Add(
                Resources.pnp_out + Resources.single_channel, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }
            else
            {
                imageList_element.Images.Add(
                $"{Resources.pnp_out} {Resources.single_channel}", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }

            element.SetElementInfo(Resources.eleSymobol, Resources.pnp_out, Resources.double_channel,
                Resources.pnp_out, "PNP_dual.png");
            listSSrOutputEle.Add(element);
            if (DAHelper.s_languageType == LangType.CHINESE)
            {
                imageList_element.Images.Add(
                Resources.pnp_out + Resources.double_channel, Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }
            else
            {
                imageList_element.Images.Add(
                $"{Resources.pnp_out} {Resources.double_channel}", Image.FromFile(CommonDef.ElementPath + element._sImgName));
            }

            // Index 8: six output entries.
            m_lstlstElementInfo.Add(listSSrOutputEle);

            //7 编码器
            imageList_element.Images.Add(Resources.encoder, Image.FromFile(CommonDef.ElementPath + "encoder.png"));

            // The plain encoder picture above has no group. The safe and unsafe encoder groups are
            // tied to this securityEncoder header and to the unsecuredEncoder header below.
            imageList_element.Images.Add(Resources.securityEncoder, Image.FromFile(CommonDef.ElementPath + "sf_encoder.png"));

            List<ElementInfo> listSecurityEncoderEle = new List<ElementInfo>();

            // AB, Sin and Ssi variants, each keyed by its own resource string.
            element.SetElementInfo(
                Resources.securityEncoder, Resources.securityEncoderAB,"",
                Resources.securityEncoderAB, "sf_ABincrementalencoder.png");
            listSecurityEncoderEle.Add(element);
            imageList_element.Images.Add(Resources.securityEncoderAB, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            element.SetElementInfo(
                Resources.securityEncoder, Resources.securityEncoderSin, "",
                Resources.securityEncoderSin, "sf_sincosencoder.png");
            listSecurityEncoderEle.Add(element);
            imageList_element.Images.Add(Resources.securityEncoderSin, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            element.SetElementInfo(
                Resources.securityEncoder, Resources.securityEncoderSsi, "",
                Resources.securityEncoderSsi, "sf_SSIencoder.png");
            listSecurityEncoderEle.Add(element);
            imageList_element.Images.Add(Resources.securityEncoderSsi, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            // Index 9: three entries.
            m_lstlstElementInfo.Add(listSecurityEncoderEle);

            imageList_element.Images.Add(Resources.unsecuredEncoder, Image.FromFile(CommonDef.ElementPath + "unsf_encoder.png"));

            List<ElementInfo> listUnSecurityEncoderEle = new List<ElementInfo>();

            // The same three variants as the group above, keyed by the unsecuredEncoder resource
            // strings so the two groups' keys stay apart.
            element.SetElementInfo(
                Resources.unsecuredEncoder, Resources.unsecuredEncoderAB, "",
                Resources.unsecuredEncoderAB, "unsf_ABincrementalencoder.png");
            listUnSecurityEncoderEle.Add(element);
            imageList_element.Images.Add(Resources.unsecuredEncoderAB, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            element.SetElementInfo(
                Resources.unsecuredEncoder, Resources.unsecuredEncoderSin, "",
                Resources.unsecuredEncoderSin, "unsf_sincosencoder.png");
            listUnSecurityEncoderEle.Add(element);
            imageList_element.Images.Add(Resources.unsecuredEncoderSin, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            element.SetElementInfo(
                Resources.unsecuredEncoder, Resources.unsecuredEncoderSsi, "",
                Resources.unsecuredEncoderSsi, "unsf_SSIencoder.png");
            listUnSecurityEncoderEle.Add(element);
            imageList_element.Images.Add(Resources.unsecuredEncoderSsi, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            // Index 10: three entries.
            m_lstlstElementInfo.Add(listUnSecurityEncoderEle);

            //扫描雷达图片
            imageList_element.Images.Add(Resources.zsLlidar, Image.FromFile(CommonDef.ElementPath + "dzsRdr.png"));

            // The zsLlidar picture above has no group; the scanning radar group is tied to this
            // securityLidar header.
            imageList_element.Images.Add(Resources.securityLidar, Image.FromFile(CommonDef.ElementPath + "dzsScrtyRadar.png"));

            List<ElementInfo> listSecurityZSRadarEle = new List<ElementInfo>();

            element.SetElementInfo(
                Resources.securityLidar, Resources.securityKLM, "",
                Resources.securityKLM, "scrtyKLM.png");
            listSecurityZSRadarEle.Add(element);
            imageList_element.Images.Add(Resources.securityKLM, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            element.SetElementInfo(
                Resources.securityLidar, Resources.securityKLMs, "",
                Resources.securityKLMs, "scrtyKLMs.png");
            listSecurityZSRadarEle.Add(element);
            imageList_element.Images.Add(Resources.securityKLMs, Image.FromFile(CommonDef.ElementPath + element._sImgName));

            // Index 11, the last group: two scanning radar entries, leaving m_lstlstElementInfo
            // with twelve groups in all.
            m_lstlstElementInfo.Add(listSecurityZSRadarEle);

            #endregion 安全输出元件

            #region 
            //主控制器公共参数
            imageList_element.Images.Add("TYPE_MC12", Image.FromFile(CommonDef.MPUInputPath + "MC12.png"));

            //单字节,0x00,0x01
            imageList_element.Images.Add(Resources.Constant0, Image.FromFile(CommonDef.MPUInputPath + "constant0.png"));
            // The pictures from here to the end have no ElementInfo entry and are never put in
            // m_lstlstElementInfo, so they can only be found by key. Several of them come from the
            // MPU input and output folders instead of the element folder.
            imageList_element.Images.Add(Resources.Constant1, Image.FromFile(CommonDef.MPUInputPath + "constant1.png"));
            imageList_element.Images.Add(Resources.singlebytesr, Image.FromFile(CommonDef.MPUInputPath + "sSwapData.png"));

            // runningRslt is read from the MPU output folder, not the input one.
            imageList_element.Images.Add(Resources.result_value, Image.FromFile(CommonDef.MPUOutputPath + "runningRslt.png"));
            // Completes the mode select picture set with the one-way picture, which has no element
            // entry.
            imageList_element.Images.Add(Resources.mode01Lgc, Image.FromFile(CommonDef.ElementPath + "mode_select_1.png"));
            // Left and right halves of the IIIA two-hand picture, each under its own key.
            imageList_element.Images.Add(Resources.IIIALeft, Image.FromFile(CommonDef.ElementPath + "IIIA_left.png"));
            imageList_element.Images.Add(Resources.IIIARight, Image.FromFile(CommonDef.ElementPath + "IIIA_right.png"));

            // TYPE_ keys are literal strings, not resources, so they are the same in every
            // language.
            imageList_element.Images.Add("TYPE_MC20", Image.FromFile(CommonDef.MPUInputPath + "MC20.png"));

            //扩充IO
            imageList_element.Images.Add("TYPE_EX_IO", Image.FromFile(CommonDef.MPUInputPath + "IO0840.png"));

            //扩充EN
            imageList_element.Images.Add("TYPE_EX_EN", Image.FromFile(CommonDef.MPUInputPath + "EN0000.png"));

            //OSSD1OSSD2
            imageList_element.Images.Add("OSSD1", Image.FromFile(CommonDef.ElementPath + "OSSD1.png"));
            imageList_element.Images.Add("OSSD2", Image.FromFile(CommonDef.ElementPath + "OSSD2.png"));

            // The NO and NC keys on each side share one file, which is loaded twice so that each
            // key gets its own Image.
            imageList_element.Images.Add(Resources.IIICLNO, Image.FromFile(CommonDef.ElementPath + "IIIC_left.png"));
            imageList_element.Images.Add(Resources.IIICLNC, Image.FromFile(CommonDef.ElementPath + "IIIC_left.png"));
            imageList_element.Images.Add(Resources.IIICRNO, Image.FromFile(CommonDef.ElementPath + "IIIC_right.png"));
            imageList_element.Images.Add(Resources.IIICRNC, Image.FromFile(CommonDef.ElementPath + "IIIC_right.png"));
            // master and MasterData both come from the MPU input folder, under two different
            // resource keys.
            imageList_element.Images.Add(Resources.masterUppercase, Image.FromFile(CommonDef.MPUInputPath + "master.png"));
            imageList_element.Images.Add(Resources.masterResult, Image.FromFile(CommonDef.MPUInputPath + "MasterData.png"));

            // The muting sensor pictures again, now under the IO keys, loaded from the same files
            // as the element pictures above.
            imageList_element.Images.Add(Resources.mutingSensor1IO, Image.FromFile(CommonDef.ElementPath + "MutingSensor1.png"));
            imageList_element.Images.Add(Resources.mutingSensor2IO, Image.FromFile(CommonDef.ElementPath + "MutingSensor2.png"));
            imageList_element.Images.Add(Resources.mutingSensor3IO, Image.FromFile(CommonDef.ElementPath + "MutingSensor3.png"));
            imageList_element.Images.Add(Resources.mutingSensor4IO, Image.FromFile(CommonDef.ElementPath + "MutingSensor4.png"));

            // The KLM and KLMs pictures are added again under input and output keys formed by
            // appending a fixed English suffix to the resource string. These suffixes are not
            // localised, so a lookup must append the same text.
            imageList_element.Images.Add(Resources.securityKLM + " input", Image.FromFile(CommonDef.ElementPath + "scrtyKLM.png"));

            imageList_element.Images.Add(Resources.securityKLM + " output", Image.FromFile(CommonDef.ElementPath + "scrtyKLM.png"));

            imageList_element.Images.Add(Resources.securityKLMs + " input", Image.FromFile(CommonDef.ElementPath + "scrtyKLMs.png"));

            imageList_element.Images.Add(Resources.securityKLMs + " output", Image.FromFile(CommonDef.ElementPath + "scrtyKLMs.png"));

            //SMTOSSDOSSD
            imageList_element.Images.Add("SMT OSSD1", Image.FromFile(CommonDef.ElementPath + "SMT.png"));
            // Both OSSD keys of a light curtain point to its main picture file, so the two keys
            // show the same picture.
            imageList_element.Images.Add("SMT OSSD2", Image.FromFile(CommonDef.ElementPath + "SMT.png"));

            //KS06OSSDOSSD
            imageList_element.Images.Add("KS06 OSSD1", Image.FromFile(CommonDef.ElementPath + "KS06.png"));
            imageList_element.Images.Add("KS06 OSSD2", Image.FromFile(CommonDef.ElementPath + "KS06.png"));

            //通讯
            imageList_element.Images.Add(
                Resources.excommuni, Image.FromFile(CommonDef.MPUInputPath + "excommunication.png"));

            //诊断
            imageList_element.Images.Add(
                Resources.diagnosticinput, Image.FromFile(CommonDef.MPUInputPath + "diagnose.png"));
            // diagnose.png is read twice: from the MPU input folder for the input key and from the
            // MPU output folder for the output key, so both files must be present.
            imageList_element.Images.Add(
                Resources.diagnosticoutput, Image.FromFile(CommonDef.MPUOutputPath + "diagnose.png"));
            // The last keyed picture; like the rest of this region it has no element entry.
            imageList_element.Images.Add(
                Resources.RdVirIn, Image.FromFile(CommonDef.MPUInputPath + "RdVirIn.png"));

            #endregion
        }
    }
}
