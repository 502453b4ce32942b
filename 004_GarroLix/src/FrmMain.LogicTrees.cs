/*
 * Builds the logic editor's catalogues of function blocks, inputs, outputs and diagnostics for the
 * MPU and EPU, and gives icons to the editor's tree views. Each InitialSourceDataOfLogicEdit
 * method clears, then refills, a list of groups together with an ImageList. Each group is a list
 * of FunctionBlockInfo values filled through SetFBInfo with a group label, a block name and an
 * icon file, and the images are loaded from files under a CommonDef path in the order header icon
 * first, then one icon per entry. The Load tree methods walk the tree nodes: the function trees
 * take icons by a running index that depends on that header-then-entries layout, and the MPU input
 * tree takes them by image keys read from node Tags. LoadLogicEditorTrees does the MPU trees
 * before the EPU trees, and each tree loader shown ends by selecting and expanding its first
 * top-level node, so each tree must already hold nodes.
 */
using DORROVAN;
using PrideTro;
using DalvaZa;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using UIControls;

namespace GarroLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// LogicEditor
        /// </summary>
        #region logic
        public void InitialSourceDataOfLogicEdit_MPU()
        {
            // The image list and the group list are cleared and refilled together, so this can run
            // again without duplicates. If only one is refilled, icon positions drift away from
            // the group entries.
            imageList_MPU_function.Images.Clear();
            // Each group below becomes one inner list of m_lstlstMPUFBInfo, in the order Basic
            // logic, Communication & Safety, Muting logic, Edge logic, Pulse, so the outer list
            // ends with five groups, at indexes 0 to 4.
            m_lstlstMPUFBInfo.Clear();
            // One instance is refilled by SetFBInfo before each Add. _sImgName is read back
            // straight after, so each icon belongs to the block just set.
            FunctionBlockInfo stFbInfoTemp = new FunctionBlockInfo();
            //Basic logic
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + "basiclgc.png"));
            // The Basic logic header is image 0. Its sixteen blocks follow as images 1 to 16, in
            // the order they are added here, which is also the order their tree nodes must have.
            List<FunctionBlockInfo> lstFB_BasicLogic = new List<FunctionBlockInfo>();
            // Each SetFBInfo call passes the group label first, then the block's display name
            // taken from the resources, then the icon file name that is read back through
            // _sImgName.
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.and, "and.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            // Image.FromFile throws FileNotFoundException when the file is missing under
            // CommonDef.MPUFBPath, and OutOfMemoryException when it is not a readable image.
            // Either one stops the fill part-way, with both lists only partly built.
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.or, "or.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.not, "not.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.xor, "xor.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.xnor, "xnor.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.rstrigger, "rs_trigger.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.delayer, "delayer.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.single_route, "single_route.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.more_route, "more_route.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            // The release and memory blocks keep their place in the middle of the group. Moving
            // either one changes the image index of every block after it.
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.multiple_release, "multiple_release.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.multiple_memory, "multiple_memory.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.singlePulse_generator, "singlePulseGenerate.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.binEncoder, "binEncoder.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.binDecoder, "binDecoder.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.switchSync, "switchSync.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            // This is the last Basic logic block, at image 16. Its icon file, ErrorOutput.png, has
            // a different name from its resource entry errOutComb.
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.errOutComb, "ErrorOutput.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            // The group is added only after all sixteen of its blocks, so the group at index 0
            // holds them in the same order as their icons.
            m_lstlstMPUFBInfo.Add(lstFB_BasicLogic);

            //Communication & Safety
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + "speciallgc.png"));
            // The Communication & Safety header is image 17, and its nine blocks take images 18 to
            // 26.
            List<FunctionBlockInfo> lstFB_CommSafety = new List<FunctionBlockInfo>();
            // From here the group label is the commApps resource, so all nine blocks in this group
            // share it.
            stFbInfoTemp.SetFBInfo(Properties.Resources.commApps, Properties.Resources.eStop, "es_monitor.png");
            lstFB_CommSafety.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.commApps, Properties.Resources.reset, "reset.png");
            lstFB_CommSafety.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            // This name is a literal, not taken from Properties.Resources, so it does not follow
            // the resource culture.
            stFbInfoTemp.SetFBInfo(Properties.Resources.commApps, "EDM", "edm.png");
            lstFB_CommSafety.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.commApps, Properties.Resources.lcMonit, "lc_monitor.png");
            lstFB_CommSafety.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.commApps, Properties.Resources.IIIAMonit, "IIIA_monitor.png");
            lstFB_CommSafety.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.commApps, Properties.Resources.IIICMonit, "IIIC_monitor.png");
            lstFB_CommSafety.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.commApps, Properties.Resources.modeSelect, "modeSel.png");
            lstFB_CommSafety.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.commApps, Properties.Resources.chanAna, "chanAna.png");
            lstFB_CommSafety.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.commApps, Properties.Resources.TolerantDualChannel, "tolerantDualChanel.png");
            lstFB_CommSafety.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            // Communication & Safety becomes the group at index 1.
            m_lstlstMPUFBInfo.Add(lstFB_CommSafety);

            //Muting logic
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + "speciallgc.png"));
            // The Muting logic header is image 27, and its five blocks take images 28 to 32. Their
            // icon files use Shield names, while their display names come from the Monitring
            // resources.
            List<FunctionBlockInfo> lstFB_MutingLogic = new List<FunctionBlockInfo>();
            stFbInfoTemp.SetFBInfo(Properties.Resources.mutingLogic, Properties.Resources.parallelMonitring, "parallerlShield.png");
            lstFB_MutingLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.mutingLogic, Properties.Resources.sequentMonitring, "sequentialShield.png");
            lstFB_MutingLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.mutingLogic, Properties.Resources.crossMonitring, "crossShield.png");
            lstFB_MutingLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.mutingLogic, Properties.Resources.LMonitring, "LShield.png");
            lstFB_MutingLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.mutingLogic, Properties.Resources.PositionMonitring, "PositionShield.png");
            lstFB_MutingLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            // Muting logic becomes the group at index 2.
            m_lstlstMPUFBInfo.Add(lstFB_MutingLogic);

            //Edge logic
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + "speciallgc.png"));
            // The Edge logic header is image 33, and its single block is image 34.
            List<FunctionBlockInfo> lstFB_EdgeLogic = new List<FunctionBlockInfo>();
            stFbInfoTemp.SetFBInfo(Properties.Resources.edgeLogic, Properties.Resources.edgeCheck, "edgeChck.png");
            lstFB_EdgeLogic.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            // Edge logic becomes the group at index 3 and holds just one entry.
            m_lstlstMPUFBInfo.Add(lstFB_EdgeLogic);

            //Pulse
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + "speciallgc.png"));
            // The Pulse header is image 35, and its four blocks take images 36 to 39. The MPU
            // function image list therefore ends with 40 images, including the header slots.
            List<FunctionBlockInfo> lstFB_Pulse = new List<FunctionBlockInfo>();
            stFbInfoTemp.SetFBInfo(Properties.Resources.eventCounter, Properties.Resources.eventCounterUp, "eventCntrUp.png");
            lstFB_Pulse.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.eventCounter, Properties.Resources.eventCounterDown, "eventCntrDown.png");
            lstFB_Pulse.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.eventCounter, Properties.Resources.eventCounterUpDown, "eventCntrUpDown.png");
            lstFB_Pulse.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.eventCounter, Properties.Resources.clockGenetor, "clockGen.png");
            lstFB_Pulse.Add(stFbInfoTemp);
            imageList_MPU_function.Images.Add(Image.FromFile(CommonDef.MPUFBPath + stFbInfoTemp._sImgName));

            // Pulse is the fifth and last group, at index 4. A new group added after it would take
            // its header at image 40.
            m_lstlstMPUFBInfo.Add(lstFB_Pulse);
        }
        /// <summary>
        /// Builds the EPU function-block catalogue: four groups in m_lstlstEPUFBInfo and 21 images
        /// in imageList_EPU_function, all read from CommonDef.EPUFBPath rather than the MPU folder.
        /// </summary>
        public void InitialSourceDataOfLogicEdit_EPU()
        {
            // Same rules as the MPU catalogue: clear both lists together, then add each header
            // icon before its block icons, in tree order.
            imageList_EPU_function.Images.Clear();
            m_lstlstEPUFBInfo.Clear();
            FunctionBlockInfo stFbInfoTemp = new FunctionBlockInfo();
            //Basic logic
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + "basiclogic.png"));
            // The EPU Basic logic group holds only and, or and not, at images 1 to 3. Its header
            // file is basiclogic.png, not the basiclgc.png used by the MPU catalogue.
            List<FunctionBlockInfo> lstFB_BasicLogic = new List<FunctionBlockInfo>();
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.and, "and.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.or, "or.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.basicLogic, Properties.Resources.not, "not.png");
            lstFB_BasicLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            m_lstlstEPUFBInfo.Add(lstFB_BasicLogic);

            //MotionLogic
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + "speedlogic.png"));
            // The Motion logic header is image 4, and its nine blocks take images 5 to 13.
            List<FunctionBlockInfo> lstFB_MotionLogic = new List<FunctionBlockInfo>();
            // The two speed-acquire blocks and the two direction-measure blocks each have their
            // own resource name and icon file, so each pair takes two separate slots.
            stFbInfoTemp.SetFBInfo(Properties.Resources.motionLogic, Properties.Resources.speedAcquire1, "spdAndDrctAcq1.png");
            lstFB_MotionLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.motionLogic, Properties.Resources.speedAcquire2, "spdAndDrctAcq2.png");
            lstFB_MotionLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.motionLogic, Properties.Resources.directionMeasure, "drctAcq_spdDiff.png");
            lstFB_MotionLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.motionLogic, Properties.Resources.directionMeasure2, "drctAcq_spdDiff1.png");
            lstFB_MotionLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.motionLogic, Properties.Resources.speedMonitor, "spd_monitor.png");
            lstFB_MotionLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.motionLogic, Properties.Resources.angleAcquire, "angleRdMntr.png");
            lstFB_MotionLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.motionLogic, Properties.Resources.helmSteeringMonitor, "steeringMsm_swAndps.png");
            lstFB_MotionLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.motionLogic, Properties.Resources.safeStop, "sf_stop.png");
            lstFB_MotionLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.motionLogic, Properties.Resources.speed_compare, "speed_compare.png");
            lstFB_MotionLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));

            // Motion logic becomes the group at index 1, after Basic logic.
            m_lstlstEPUFBInfo.Add(lstFB_MotionLogic);

            //LidarLogic
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + "speedlogic.png"));
            // The Lidar logic header loads speedlogic.png again as its own image, 14, and its
            // three blocks take images 15 to 17.
            List<FunctionBlockInfo> lstFB_LidarLogic = new List<FunctionBlockInfo>();
            stFbInfoTemp.SetFBInfo(Properties.Resources.lidarLogic, Properties.Resources.lidarOutputDetect, "ld_outputCheck.png");
            lstFB_LidarLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.lidarLogic, Properties.Resources.lidarZoneSwitch, "ld_defenceSwitch.png");
            lstFB_LidarLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.lidarLogic, Properties.Resources.lidarZoneSwitch2, "ld_defenceSwitch2.png");
            lstFB_LidarLogic.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));

            // Lidar logic becomes the group at index 2.
            m_lstlstEPUFBInfo.Add(lstFB_LidarLogic);

            //converter
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + "converter.png"));
            // The converter header is image 18, and its two blocks take images 19 and 20.
            List<FunctionBlockInfo> lstFB_converter = new List<FunctionBlockInfo>();
            stFbInfoTemp.SetFBInfo(Properties.Resources.converter, Properties.Resources.uint_bool, "uint8tobool.png");
            lstFB_converter.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.converter, Properties.Resources.bool_uint, "booltouint8.png");
            lstFB_converter.Add(stFbInfoTemp);
            imageList_EPU_function.Images.Add(Image.FromFile(CommonDef.EPUFBPath + stFbInfoTemp._sImgName));

            // The converter group is the fourth and last group, at index 3, which leaves the EPU
            // function image list with 21 images.
            m_lstlstEPUFBInfo.Add(lstFB_converter);
        }
        /// <summary>
        /// Reads every icon from CommonDef.MPUInputPath. Clearing first means a repeat call
        /// rebuilds the same thirteen images instead of adding to them.
        /// </summary>
        public void InitialSourceDataOfLogicEdit_InputBuildin_MPU()
        {
            // Rebuilds the MPU input catalogue as six groups, each a MC12.png header icon followed
            // by one icon per entry.
            imageList_mpu_input.Images.Clear();
            m_lstlstMPUInputInfo.Clear();
            FunctionBlockInfo stFbInfoTemp = new FunctionBlockInfo();
            // From System is header 0 with the two constants at 1 and 2. From Radar is header 3
            // with its entry at 4.
            imageList_mpu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + "MC12.png"));
            List<FunctionBlockInfo> lstFB_FromSystem = new List<FunctionBlockInfo>();
            stFbInfoTemp.SetFBInfo(Properties.Resources.from_system, Properties.Resources.Constant0, "constant0.png");
            lstFB_FromSystem.Add(stFbInfoTemp);
            imageList_mpu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.from_system, Properties.Resources.Constant1, "constant1.png");
            lstFB_FromSystem.Add(stFbInfoTemp);
            imageList_mpu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + stFbInfoTemp._sImgName));
            // From System becomes the group at index 0 of m_lstlstMPUInputInfo, with two entries.
            m_lstlstMPUInputInfo.Add(lstFB_FromSystem);
            // from radar
            imageList_mpu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + "MC12.png"));
            List<FunctionBlockInfo> lstFB_fromradar = new List<FunctionBlockInfo>();
            // From Radar is a literal label, as are the CANopen, Modbus and From EPU labels below,
            // so these labels stay the same under any resource culture, while the From System
            // label comes from the resources.
            stFbInfoTemp.SetFBInfo("From Radar", Properties.Resources.RdVirIn, "RdVirIn.png");
            lstFB_fromradar.Add(stFbInfoTemp);
            imageList_mpu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + stFbInfoTemp._sImgName));
            // From Radar becomes the group at index 1, with one entry.
            m_lstlstMPUInputInfo.Add(lstFB_fromradar);
            // The next group's header icon is added right after the previous group's list, so the
            // image list still alternates header, entries, header.
            imageList_mpu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + "MC12.png"));
            //Canopen
            List<FunctionBlockInfo> lstFB_Canopen = new List<FunctionBlockInfo>();
            // CANopen, Modbus TCP and Modbus RTU use the same block name and icon file; only the
            // group label tells them apart. Each still takes its own header and entry slots: 5 and
            // 6, 7 and 8, then 9 and 10.
            stFbInfoTemp.SetFBInfo("CANopen Inputs", Properties.Resources.excommuni, "excommunication.png");
            lstFB_Canopen.Add(stFbInfoTemp);
            imageList_mpu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + stFbInfoTemp._sImgName));
            // CANopen becomes the group at index 2. The Modbus TCP and Modbus RTU groups follow at
            // 3 and 4.
            m_lstlstMPUInputInfo.Add(lstFB_Canopen);
            imageList_mpu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + "MC12.png"));
            //FBName_ModbusTCPInput
            List<FunctionBlockInfo> lstFB_ModbusTCPInput = new List<FunctionBlockInfo>();
            stFbInfoTemp.SetFBInfo("Modbus TCP inputs", Properties.Resources.excommuni, "excommunication.png");
            lstFB_ModbusTCPInput.Add(stFbInfoTemp);
            imageList_mpu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + stFbInfoTemp._sImgName));
            m_lstlstMPUInputInfo.Add(lstFB_ModbusTCPInput);
            imageList_mpu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + "MC12.png"));
            //FBName_ModbusRTUInput
            List<FunctionBlockInfo> lstFB_ModbusRTUInput = new List<FunctionBlockInfo>();
            stFbInfoTemp.SetFBInfo("Modbus RTU inputs", Properties.Resources.excommuni, "excommunication.png");
            lstFB_ModbusRTUInput.Add(stFbInfoTemp);
            imageList_mpu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + stFbInfoTemp._sImgName));
            m_lstlstMPUInputInfo.Add(lstFB_ModbusRTUInput);
            imageList_mpu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + "MC12.png"));

            // From EPU is the last group, header 11 and entry 12, so this list ends with 13
            // images.
            List<FunctionBlockInfo> lstFB_FromEPU = new List<FunctionBlockInfo>();
            // The From EPU entry uses the singlebytesr name and sSwapData.png, the same pair as
            // the To EPU output and the EPU catalogues' From EPU and To MPU entries.
            stFbInfoTemp.SetFBInfo("From EPU", Properties.Resources.singlebytesr, "sSwapData.png");
            lstFB_FromEPU.Add(stFbInfoTemp);
            imageList_mpu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + stFbInfoTemp._sImgName));
            // From EPU is the group at index 5, so m_lstlstMPUInputInfo ends with six groups and
            // seven entries.
            m_lstlstMPUInputInfo.Add(lstFB_FromEPU);
        }
        /// <summary>
        /// Builds the MPU output catalogue from files under CommonDef.MPUOutputPath: two groups of
        /// one entry each and four images.
        /// </summary>
        public void InitialSourceDataOfLogicEdit_OutputBuildin_MPU()
        {
            imageList_mpu_output.Images.Clear();
            m_lstlstMPUOutputInfo.Clear();
            FunctionBlockInfo stFbInfoTemp = new FunctionBlockInfo();
            // The Result header is image 0. It is added before its entry, so the header-then-entry
            // layout holds from the first slot.
            imageList_mpu_output.Images.Add(Image.FromFile(CommonDef.MPUOutputPath + "MC12.png"));
            List<FunctionBlockInfo> lstFB_Output = new List<FunctionBlockInfo>();
            // The group label and the block name are the same resource. Result is header 0 with
            // its entry at 1; To EPU follows as header 2 with its entry at 3.
            stFbInfoTemp.SetFBInfo(Properties.Resources.result_value, Properties.Resources.result_value, "runningRslt.png");
            lstFB_Output.Add(stFbInfoTemp);
            imageList_mpu_output.Images.Add(Image.FromFile(CommonDef.MPUOutputPath + stFbInfoTemp._sImgName));
            m_lstlstMPUOutputInfo.Add(lstFB_Output);

            // The second header, for To EPU, is image 2. It follows straight after the Result
            // entry at image 1.
            imageList_mpu_output.Images.Add(Image.FromFile(CommonDef.MPUOutputPath + "MC12.png"));
            List<FunctionBlockInfo> lstFB_ToEPU = new List<FunctionBlockInfo>();
            // To EPU is a literal label, unlike Result, whose label comes from the resources.
            stFbInfoTemp.SetFBInfo("To EPU", Properties.Resources.singlebytesr, "sSwapData.png");
            lstFB_ToEPU.Add(stFbInfoTemp);
            imageList_mpu_output.Images.Add(Image.FromFile(CommonDef.MPUOutputPath + stFbInfoTemp._sImgName));
            // To EPU becomes the group at index 1, the last one in m_lstlstMPUOutputInfo.
            m_lstlstMPUOutputInfo.Add(lstFB_ToEPU);
        }
        /// <summary>
        /// Builds the MPU diagnostic input catalogue. Its icons come from CommonDef.MPUInputPath,
        /// the same folder as the MPU input catalogue.
        /// </summary>
        public void InitialSourceDataOfLogicEdit_DiagnoseInputBuildin_MPU()
        {
            imageList_mpu_diaginput.Images.Clear();
            m_lstlstMPUDiagInputInfo.Clear();
            // The header is image 0. It is added before the FunctionBlockInfo is created, and only
            // the order of images matters here.
            imageList_mpu_diaginput.Images.Add(Image.FromFile(CommonDef.MPUInputPath + "MC12.png"));
            FunctionBlockInfo stFbInfoTemp = new FunctionBlockInfo();
            List<FunctionBlockInfo> lstFB_DiagInput = new List<FunctionBlockInfo>();
            // The group label is the replacement name with "[0]" appended. This catalogue holds
            // one group with one entry, so its image list ends with two images.
            stFbInfoTemp.SetFBInfo(BGCommonDef.s_mc12ReplacementName + "[0]", Properties.Resources.diagnosticinput, "diagnose.png");
            lstFB_DiagInput.Add(stFbInfoTemp);
            imageList_mpu_diaginput.Images.Add(Image.FromFile(CommonDef.MPUInputPath + stFbInfoTemp._sImgName));
            // This single group is the whole content of m_lstlstMPUDiagInputInfo.
            m_lstlstMPUDiagInputInfo.Add(lstFB_DiagInput);
        }
        /// <summary>
        /// The EPU input catalogue reads its icons from CommonDef.MPUInputPath, the same folder as
        /// the MPU input catalogue.
        /// </summary>
        public void InitialSourceDataOfLogicEdit_InputBuildin_EPU()
        {
            imageList_epu_input.Images.Clear();
            m_lstlstEPUInputInfo.Clear();
            FunctionBlockInfo stFbInfoTemp = new FunctionBlockInfo();
            // From System here has the same header and constant icons as the MPU input catalogue:
            // header at image 0, then the constants at 1 and 2.
            imageList_epu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + "MC12.png"));
            List<FunctionBlockInfo> lstFB_FromSystem = new List<FunctionBlockInfo>();
            stFbInfoTemp.SetFBInfo(Properties.Resources.from_system, Properties.Resources.Constant0, "constant0.png");
            lstFB_FromSystem.Add(stFbInfoTemp);
            imageList_epu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + stFbInfoTemp._sImgName));
            stFbInfoTemp.SetFBInfo(Properties.Resources.from_system, Properties.Resources.Constant1, "constant1.png");
            lstFB_FromSystem.Add(stFbInfoTemp);
            imageList_epu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + stFbInfoTemp._sImgName));
            // From System becomes the group at index 0 of m_lstlstEPUInputInfo.
            m_lstlstEPUInputInfo.Add(lstFB_FromSystem);
            // The second header is image 3 and is added after the From System constants.
            imageList_epu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + "MC12.png"));
            stFbInfoTemp.SetFBInfo("From EPU", Properties.Resources.singlebytesr, "sSwapData.png");
            // The From EPU icon is image 4, straight after its header, which gives this image list
            // five images.
            imageList_epu_input.Images.Add(Image.FromFile(CommonDef.MPUInputPath + stFbInfoTemp._sImgName));
        }
        /// <summary>
        /// Works on the EPU output catalogue, with icons read from CommonDef.MPUOutputPath: a
        /// header at image 0 and the To MPU icon at image 1.
        /// </summary>
        public void InitialSourceDataOfLogicEdit_OutputBuildin_EPU()
        {
            imageList_epu_output.Images.Clear();
            m_lstlstEPUOutputInfo.Clear();
            FunctionBlockInfo stFbInfoTemp = new FunctionBlockInfo();
            imageList_epu_output.Images.Add(Image.FromFile(CommonDef.MPUOutputPath + "MC12.png"));
            stFbInfoTemp.SetFBInfo("To MPU", Properties.Resources.singlebytesr, "sSwapData.png");
            imageList_epu_output.Images.Add(Image.FromFile(CommonDef.MPUOutputPath + stFbInfoTemp._sImgName));
        }
        /// <summary>
        /// Builds the EPU diagnostic output catalogue, with icons read from
        /// CommonDef.MPUOutputPath.
        /// </summary>
        public void InitialSourceDataOfLogicEdit_DiagnoseOnputBuildin_EPU()
        {
            imageList_epu_diagoutput.Images.Clear();
            m_lstlstEPUDiagOutputInfo.Clear();
            // The header is image 0, and the single diagnostic entry follows at image 1.
            imageList_epu_diagoutput.Images.Add(Image.FromFile(CommonDef.MPUOutputPath + "MC12.png"));
            FunctionBlockInfo stFbInfoTemp = new FunctionBlockInfo();
            List<FunctionBlockInfo> lstFB_DiagInput = new List<FunctionBlockInfo>();
            // Same shape as the MPU diagnostic catalogue: one group labelled with "[0]" appended,
            // one entry and two images.
            stFbInfoTemp.SetFBInfo(BGCommonDef.s_mc12ReplacementName + "[0]", Properties.Resources.diagnosticoutput, "diagnose.png");
            lstFB_DiagInput.Add(stFbInfoTemp);
            imageList_epu_diagoutput.Images.Add(Image.FromFile(CommonDef.MPUOutputPath + stFbInfoTemp._sImgName));
            // This single group is the whole content of m_lstlstEPUDiagOutputInfo.
            m_lstlstEPUDiagOutputInfo.Add(lstFB_DiagInput);
        }
        /// <summary>
        /// Loads all MPU trees first, then all EPU trees.
        /// </summary>
        public void LoadLogicEditorTrees()
        {
            // The MPU trees finish before any EPU tree is touched. An exception from an MPU tree,
            // such as an empty function tree reaching Nodes[0], stops the EPU trees from loading
            // at all.
            LoadMPUTrees();
            LoadEPUTrees();
        }
        /// <summary>
        /// Sets icons for the input, function block, output and diagnostic trees, in that order.
        /// </summary>
        public void LoadMPUTrees()
        {
            // The trees are set one after another. A failure in an earlier tree stops the ones
            // after it, so a throw from the input tree leaves the function, output and diagnostic
            // trees without their icons.
            LoadInputTree_mpu();
            LoadFBTree_mpu();
            LoadOutputTree_mpu();
            LoadDiagTree_mpu();
        }
        public void LoadEPUTrees()
        {
            // Same sequence for the EPU trees: input, function block, output, then diagnostic.
            LoadInputTree_epu();
            LoadFBTree_epu();
            LoadOutputTree_epu();
            LoadDiagTree_epu();
        }
        /// <summary>
        /// Reads only the tree's nodes, never m_lstlstMPUFBInfo. The icons line up only if each
        /// top-level node has as many children as its group has blocks.
        /// </summary>
        public void LoadFBTree_mpu()
        {
            //loadFBTree_mpu
            int iIconIndex = 0;
            // Icons are numbered in one running sequence: each top-level node takes the next
            // index, then its children take the ones after it. This only lines up if the tree's
            // image list holds each header icon followed by its blocks' icons in node order, which
            // is the layout InitialSourceDataOfLogicEdit_MPU builds. With that layout the headers
            // land at 0, 17, 27, 33 and 35. Adding, removing or reordering one block on either
            // side shifts every later icon by one.
            for (int i = 0; i < this.treeView_MPU_function.Nodes.Count; i++)
            {
                // Setting both indexes keeps the icon the same when the node is selected.
                this.treeView_MPU_function.Nodes[i].ImageIndex = iIconIndex;
                this.treeView_MPU_function.Nodes[i].SelectedImageIndex = iIconIndex;
                iIconIndex++;

                // Only two levels are numbered. Grandchildren keep whatever index they already had
                // and use no slot in the sequence.
                for (int j = 0; j < treeView_MPU_function.Nodes[i].Nodes.Count; j++)
                {
                    this.treeView_MPU_function.Nodes[i].Nodes[j].ImageIndex = iIconIndex;
                    this.treeView_MPU_function.Nodes[i].Nodes[j].SelectedImageIndex = iIconIndex;
                    iIconIndex++;
                }
            }
            // Nodes[0] throws ArgumentOutOfRangeException when the tree is empty, so its nodes
            // must exist before this runs. ExpandAll opens only the first top-level node and
            // everything under it; other groups keep their current state.
            this.treeView_MPU_function.SelectedNode = this.treeView_MPU_function.Nodes[0];
            // ExpandAll also opens the nested nodes under that first group, not just its direct
            // children.
            this.treeView_MPU_function.SelectedNode.ExpandAll();
        }
        /// <summary>
        /// Reads only treeView_EPU0_function's nodes and gives them icons from the same running
        /// counter used for the MPU tree.
        /// </summary>
        public void LoadFBTree_epu()
        {
            //loadFBTree_epu
            int iIconIndex = 0;
            // Same running index as LoadFBTree_mpu. With the layout from
            // InitialSourceDataOfLogicEdit_EPU the headers sit at 0, 4, 14 and 18, and the last
            // block at 20.
            for (int i = 0; i < this.treeView_EPU0_function.Nodes.Count; i++)
            {
                this.treeView_EPU0_function.Nodes[i].ImageIndex = iIconIndex;
                this.treeView_EPU0_function.Nodes[i].SelectedImageIndex = iIconIndex;
                iIconIndex++;

                // As in the MPU tree, only top-level nodes and their direct children use slots in
                // the count.
                for (int j = 0; j < treeView_EPU0_function.Nodes[i].Nodes.Count; j++)
                {
                    this.treeView_EPU0_function.Nodes[i].Nodes[j].ImageIndex = iIconIndex;
                    this.treeView_EPU0_function.Nodes[i].Nodes[j].SelectedImageIndex = iIconIndex;
                    iIconIndex++;
                }
            }
            // Same rule as the MPU tree: the EPU function tree must have at least one node here.
            this.treeView_EPU0_function.SelectedNode = this.treeView_EPU0_function.Nodes[0];
            this.treeView_EPU0_function.SelectedNode.ExpandAll();
        }
        /// <summary>
        /// Gives each node of treeView_MPU_input an icon by image key, so a missing key shows no
        /// icon instead of shifting the icons of other nodes.
        /// </summary>
        public void LoadInputTree_mpu()
        {
            // Walks every top-level group. Each group and its descendants are handled before the
            // next group.
            for (int i = 0; i < this.treeView_MPU_input.Nodes.Count; i++)
            {
                // All top-level groups share the "TYPE_MC12" icon, picked by key rather than by
                // position, so this tree does not depend on the order of its image list.
                treeView_MPU_input.Nodes[i].ImageKey = "TYPE_MC12";
                treeView_MPU_input.Nodes[i].SelectedImageKey = "TYPE_MC12";

                for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                {
                    // Every second- and third-level node needs a Tag, because a null Tag makes
                    // ToString throw NullReferenceException. The Tag text is used as an image key,
                    // so it must match a key in the tree's image list. Nodes below the third level
                    // are not touched.
                    treeView_MPU_input.Nodes[i].Nodes[j].ImageKey = treeView_MPU_input.Nodes[i].Nodes[j].Tag.ToString();
                    treeView_MPU_input.Nodes[i].Nodes[j].SelectedImageKey = treeView_MPU_input.Nodes[i].Nodes[j].Tag.ToString();
                    // Third-level nodes are given icons from their own Tags, separately from their
                    // parent's Tag.
                    for (int k = 0; k < treeView_MPU_input.Nodes[i].Nodes[j].Nodes.Count; k++)
                    {
                        treeView_MPU_input.Nodes[i].Nodes[j].Nodes[k].ImageKey = treeView_MPU_input.Nodes[i].Nodes[j].Nodes[k].Tag.ToString();
                        treeView_MPU_input.Nodes[i].Nodes[j].Nodes[k].SelectedImageKey = treeView_MPU_input.Nodes[i].Nodes[j].Nodes[k].Tag.ToString();
                    }
                }
            }
            // The input tree must hold at least one node, or this throws
            // ArgumentOutOfRangeException.
            this.treeView_MPU_input.SelectedNode = this.treeView_MPU_input.Nodes[0];
            // ExpandAll opens the first input group together with all of its nested levels.
            this.treeView_MPU_input.SelectedNode.ExpandAll();
        }
        #endregion
    }
}
