/*
 * Lets the user edit elements on the logic canvas, and reports each change to the rest of the
 * program by raising SetProperties events through EventHandlers. Renaming asks for a new name in a
 * dialog, rebuilds the full dotted name, and sends it in a '?'-separated payload whose fields
 * depend on the kind of graph. Editing function block properties works in three steps: choose the
 * active block, open the dialog for its template, then add, remove or invert the block's nodes
 * based on the values before and after the dialog. Deleting a selection, disabling a symbol and
 * clearing the canvas each hand the work to m_graphic or a helper, then repaint the panel. The
 * rename and delete paths both end by setting LogicGraphic.lastEditTime and raising
 * ChangeconfigIsConfirmed with "1".
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DORROVAN;

namespace DalvaZa
{
    public partial class DalvaZa : System.Windows.Forms.Panel
    {
        #region Event Handling

        /// <summary>
        /// Renames the custom part of the active hardware element graph. GraphName must have
        /// exactly three dot-separated parts, and the middle part must hold an index in square
        /// brackets. For example, GraphName "A.I[3].X" gives the parts "A", "I[3]" and "X". The
        /// method keeps parts two and three and swaps only the first part of CustomGraphName for
        /// the name the user types.
        /// </summary>
        public void RenameHardwareElemGraph()
        {
            bool flag = false;
            // Names without exactly three parts, such as "A.B" or "A.B.C.D", leave the method
            // before any dialog appears.
            string[] sname = m_activeGraph.GraphName.Split('.');
            if (sname.Length != 3)
            {
                return;
            }
            // offset is the length of the part after the first name, including the first dot. For
            // "A.I[3].X" it is 8 - 1 = 7. Removing that many characters from the end of
            // CustomGraphName leaves its custom first part. This only works when CustomGraphName
            // ends with the same suffix as GraphName.
            int offset = m_activeGraph.GraphName.Length - sname[0].Length;
            // For example, CustomGraphName "Door.I[3].X" has length 11, so the first 11 - 7 = 4
            // characters give "Door".
            string customName = m_activeGraph.CustomGraphName.Substring(0, m_activeGraph.CustomGraphName.Length - offset);
            // If the custom part is empty, the element has no custom name to edit, so no dialog is
            // shown.
            if (customName == "")
            {
                return;
            }


            // The dialog shows the default first part next to the current custom one. IsElement is
            // set before ShowDialog, so the dialog opens in its element mode.
            DlgRename dlgCmn = new DlgRename();
            dlgCmn.SetContentToShow(sname[0], customName);
            dlgCmn.IsElement = true;
            string newName = "";
            if (dlgCmn.ShowDialog() == DialogResult.OK)
            {
                flag = true;
                newName = dlgCmn.NewName;
            }
            else
            {
                flag = false;
            }

            // The dialog is disposed before any result is used, so NewName is read into newName
            // while the dialog is still alive.
            dlgCmn.Dispose();
            dlgCmn = null;
            if (!flag)
            {
                return;
            }
            // Cancelling, or confirming the same name, ends the method here, so no event is raised
            // and the edit time is not touched.
            if (newName == customName)
            {
                return;
            }
            // If the user clears the name, the full default GraphName becomes the new custom name.
            // Otherwise the typed part gets the original suffix back, so "Gate" becomes
            // "Gate.I[3].X".
            if (newName == "")
            {
                newName = m_activeGraph.GraphName;
            }
            else
            {
                newName = newName + '.' + sname[1] + '.' + sname[2];
            }
            // The bracketed index is pulled from the middle part, so "I[3]" gives "3". If either
            // bracket is missing, the method returns after the dialog was confirmed, and no rename
            // event is sent.
            int startPos = sname[1].IndexOf('[');
            int endPos = sname[1].IndexOf(']');
            if (startPos < 0 || endPos < 0)
                return;
            string uint32 = sname[1].Substring(startPos + 1, endPos - startPos - 1);

            // oldName is the full custom name as it was before the rename. Both oldName and the
            // new full name go into the payload, so receivers can find the entry and replace it.
            string oldName = m_activeGraph.CustomGraphName;
            PGCmpntBase curCmpnt = m_activeGraph as PGCmpntBase;
            string data1 = "";
            string datas;
            SetPropertiesEventArgs e;
            // Radar input and output graphs send "0?dir?GraphName?TemplateName?old?new". dir is
            // "0" for input and "1" for output, and the leading "0" stands where other kinds put
            // the bracketed index.
            if (PGCommonDef.IsRadarInputGraph(curCmpnt.TemplateName))
            {
                data1 = "0";
                datas = "0?" + data1 + "?" + ((BGGraph)curCmpnt).GraphName + "?" + curCmpnt.TemplateName + "?" + oldName + "?" + newName;
                e = new SetPropertiesEventArgs("ChangeLidarTypeGraphCustomName", datas, "");
                EventHandlers(EventType.SetProperties, e);
            }
            else if (PGCommonDef.IsRadarOutputGraph(curCmpnt.TemplateName))
            {
                data1 = "1";
                datas = "0?" + data1 + "?" + ((BGGraph)curCmpnt).GraphName + "?" + curCmpnt.TemplateName + "?" + oldName + "?" + newName;
                e = new SetPropertiesEventArgs("ChangeLidarTypeGraphCustomName", datas, "");
                EventHandlers(EventType.SetProperties, e);
            }
            else if (PGCommonDef.IsEncoderGraph(curCmpnt.TemplateName))
            {
                // Encoder graphs send the bracketed index but no direction field, so this payload
                // has five fields instead of six.
                datas = uint32 + "?" + ((BGGraph)curCmpnt).GraphName + "?" + curCmpnt.TemplateName + "?" + oldName + "?" + newName;
                e = new SetPropertiesEventArgs("ChangeEncoderTypeGraphCustomName", datas, "");
                EventHandlers(EventType.SetProperties, e);
            }
            else
            {
                // For every other element, the direction is read from the owning layer. A layer
                // whose name contains the text 输入 ("input") gives "0", and any other layer gives
                // "1". The owner is cast to PGLayer, so the graph is expected to sit on a layer.
                if ((((BGGraph)curCmpnt).GraphOwner as PGLayer).LayerName.Contains("输入"))
                {
                    data1 = "0";
                }
                else
                {
                    data1 = "1";
                }
                // For example, "3?0?A.I[3].X?Template?Door.I[3].X?Gate.I[3].X" is sent for index 3
                // on an input layer.
                datas = uint32 + "?" + data1 + "?" + ((BGGraph)curCmpnt).GraphName + "?" + curCmpnt.TemplateName + "?" + oldName + "?" + newName;
                e = new SetPropertiesEventArgs("ChangeCommonElemTypeGraphCustomName", datas, "");
                EventHandlers(EventType.SetProperties, e);
            }

            // The repaint is queued before the confirmation event. data1 is then reused for the
            // value "1" sent with ChangeconfigIsConfirmed, which marks the configuration as
            // changed after the rename.
            Invalidate(false);

            LogicGraphic.lastEditTime = DateTime.Now;
            data1 = "1";
            e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", data1, "");
            EventHandlers(EventType.SetProperties, e);
        }

        /// <summary>
        /// this function is very very important.
        /// This function could find a Template from s_templateList by its template name.
        /// By doing this, we can efficiently create a graph and get corresponding template
        /// by such search.
        /// </summary>
        /// <param name="sTemplateName"></param>
        /// <returns></returns>
        public DORROVAN.AbstractTemplate GetTemplateByName(string sTemplateName, string sUnitName,int nStatus)
        {
            // Find returns the first template that matches all three criteria: the template name,
            // a LabelName equal to sUnitName, and a status equal to nStatus when cast to int. If
            // nothing matches, the result is null, so callers must check for it.
            return s_templateList.Find(template => (template.TemplateName == sTemplateName && template.LabelName == sUnitName && (int)template.AbstrctTemplateStatus==nStatus));
        }


        /// <summary>
        /// Opens the property dialog for the selected function block and then reshapes the block's
        /// connection nodes to fit the new settings. Each EditProperties_ call takes m_attributes
        /// by ref, so the dialog can replace the attributes object. Values read after a dialog
        /// therefore always come from curCmpnt.m_attributes again, not from an earlier variable.
        /// Nodes are only changed when IsEditable() is true. Otherwise the dialog still opens, but
        /// nothing else happens.
        /// </summary>
        public void EditFBProperties()
        {
            BGGraph bGraph;

            // In simulation mode the block comes from m_activeGraphInSimMd instead of
            // m_activeGraph. Each of these can be null.
            if (BGGraph.s_bSimulationMode)
            {
                bGraph = m_activeGraphInSimMd;
            }
            else
            {
                bGraph = m_activeGraph;
            }
            if (bGraph == null)
            {
                return;
            }
            // Only function blocks with an attributes object have properties to edit. Any other
            // graph, or a block with no attributes, returns without a dialog.
            if (!(bGraph is PGCmpntFuncBlock))
            {
                return;
            }


            PGCmpntFuncBlock curCmpnt = (PGCmpntFuncBlock)bGraph;
            if (curCmpnt.AttributesObj == null)
            {
                return;
            }
            bool bEditable = IsEditable();
            // Validity is recorded before the dialog so the end of the method can compare it with
            // the value afterwards. The error state is only updated when validity actually flips.
            bool oldValidity = curCmpnt.m_attributes.Validity;

            // The template name selects the dialog and the node update. The names come from
            // resource strings, except for "EDM", which is a literal. A name with no match shows
            // no dialog and changes nothing.
            if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.and)
            {
                EditProperties_And(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    // The And block is resized to the new input count first. It then gets the
                    // per-input inversion flags, so the inversion pass works on the resized node
                    // set. Or, MoreRoute, MultiRelease and MultiMemory use the same order.
                    int curInputNum = (int)(((AndAttributes)curCmpnt.m_attributes).Input_number);
                    ChangeNodes_And(curCmpnt, curInputNum);
                    int[] input = ((AndAttributes)curCmpnt.m_attributes).input.ToArray();
                    InvertNodes_And(curCmpnt, input);
                    Array.Clear(input, 0, input.Length);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.or)
            {
                EditProperties_Or(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    ChangeNodes_Or(curCmpnt, (int)((OrAttributes)curCmpnt.m_attributes).Input_number);
                    int[] input = ((OrAttributes)curCmpnt.m_attributes).input.ToArray();
                    InvertNodes_Or(curCmpnt, input);
                    Array.Clear(input, 0, input.Length);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.rstrigger)
            {
                EditProperties_RSTrigger(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    InvertNodes_RS(curCmpnt, ((RStriggerAttributes)(curCmpnt.m_attributes)).S_Inverse, ((RStriggerAttributes)curCmpnt.m_attributes).R_Inverse);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.delayer)
            {
                // Delayer has no node change. Its settings only affect the attributes, so it needs
                // no bEditable branch.
                EditProperties_Delayer(ref curCmpnt.m_attributes);
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.single_route)
            {
                EditProperties_SingleRout(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    ChangeNodes_SingleRout(curCmpnt, (int)((SingleRouteAttributes)curCmpnt.m_attributes).Output_number);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.more_route)
            {
                EditProperties_MoreRout(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    int nInputNum = (int)((MoreRouteAttributes)curCmpnt.m_attributes).Input_number;
                    ChangeNodes_MoreRoute(curCmpnt, nInputNum);
                    int[] input = ((MoreRouteAttributes)curCmpnt.m_attributes).input.ToArray();
                    InvertNodes_MoreRoute(curCmpnt, input);
                    Array.Clear(input, 0, input.Length);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.multiple_release)
            {
                EditProperties_MultiRelease(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    int nInputNum = (int)((MultiReleaseAttributes)curCmpnt.m_attributes).Input_number;
                    ChangeNodes_MultiRelease(curCmpnt, nInputNum);
                    int[] input = ((MultiReleaseAttributes)curCmpnt.m_attributes).input.ToArray();
                    // MultiRelease and MultiMemory share InvertNodes_MultiRelease. The difference
                    // is which value and which node label are passed: Release with the release
                    // string, or Save with the save string.
                    InvertNodes_MultiRelease(curCmpnt, input, (int)((MultiReleaseAttributes)curCmpnt.m_attributes).Release, Properties.ResourceStringDefinition.release);
                    Array.Clear(input, 0, input.Length);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.multiple_memory)
            {
                EditProperties_MultiMemory(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    int nInputNum = (int)((MultiMemoryAttributes)curCmpnt.m_attributes).Input_number;
                    ChangeNodes_MultiMemory(curCmpnt, nInputNum);
                    int[] input = ((MultiMemoryAttributes)curCmpnt.m_attributes).input.ToArray();
                    InvertNodes_MultiRelease(curCmpnt, input, (int)((MultiMemoryAttributes)curCmpnt.m_attributes).Save, Properties.ResourceStringDefinition.save);
                    Array.Clear(input, 0, input.Length);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.binDecoder)
            {
                EditProperties_BinaryDecoder(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    int nInputNum;
                    nInputNum = ((BinaryDecoderAttributes)curCmpnt.m_attributes).InputNumber;
                    ChangeNodes_BinDecoder(curCmpnt, nInputNum);
                    // Negation is compared with exactly 1. Any other value, including 0 or 2,
                    // turns inversion off.
                    if (((BinaryDecoderAttributes)curCmpnt.m_attributes).Negation == 1)
                    {
                        InvertNodes_BinDecoder(curCmpnt, true);
                    }
                    else
                    {
                        InvertNodes_BinDecoder(curCmpnt, false);
                    }
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.binEncoder)
            {
                EditProperties_BinaryEncoder(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    int nInputNum;
                    nInputNum = ((BinaryEncoderAttributes)curCmpnt.m_attributes).InputNumber;
                    ChangeNodes_BinEncoder(curCmpnt, nInputNum, ((BinaryEncoderAttributes)curCmpnt.m_attributes).FaultMonitoring);
                }
            }
           
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.lidarOutputDetect)
            {
                // The radar output check only opens its dialog. No node update follows.
                EditProperties_RadarOutputCheck(ref curCmpnt.m_attributes);
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.lidarZoneSwitch)
            {
                // Zone-switch blocks take a snapshot of their enable flags before and after the
                // dialog, so ChangNodes_RadarZoneSwitch can add or remove only the nodes whose
                // flags changed. When the block is not editable, only the dialog opens.
                if (bEditable)
                {
                    int[] beforeAttr = new int[7];
                    beforeAttr[6] = ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_condition4;
                    beforeAttr[5] = ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_condition3;
                    beforeAttr[4] = ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_condition2;
                    beforeAttr[3] = ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_condition1;
                    beforeAttr[2] = ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_forward;
                    // Slot 1 is set only when backward and forward are both 1. For example,
                    // backward 1 with forward 0 gives 0. The array is filled in reverse: slot 0 is
                    // left turn, slot 2 is forward, and slots 3 to 6 are conditions 1 to 4.
                    if (((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_backward == 1 && ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_forward == 1)
                    {
                        beforeAttr[1] = 1;
                    }
                    else
                    {
                        beforeAttr[1] = 0;
                    }
                    beforeAttr[0] = ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_left_turn;

                    EditProperties_RadarZoneSwitch(ref curCmpnt.m_attributes);

                    int[] afterAttr = new int[7];
                    afterAttr[6] = ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_condition4;
                    afterAttr[5] = ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_condition3;
                    afterAttr[4] = ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_condition2;
                    afterAttr[3] = ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_condition1;
                    afterAttr[2] = ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_forward;
                    if (((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_backward == 1 && ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_forward == 1)
                    {
                        afterAttr[1] = 1;
                    }
                    else
                    {
                        afterAttr[1] = 0;
                    }
                    afterAttr[0] = ((Radar_zone_switchAttributes)curCmpnt.m_attributes).Enable_left_turn;
                    ChangNodes_RadarZoneSwitch(curCmpnt, beforeAttr, afterAttr);
                }
                else
                {
                    EditProperties_RadarZoneSwitch(ref curCmpnt.m_attributes);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.lidarZoneSwitch2)
            {
                if (bEditable)
                {
                    int[] beforeAttr = new int[7];
                    // The latch flag is kept outside the seven-slot array. It is handled by its
                    // own call before the turn and condition nodes are updated.
                    int beforeAttrLatch= ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_latch;
                    beforeAttr[0] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_turn;
                    beforeAttr[1] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_condition1;
                    beforeAttr[2] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_condition2;
                    beforeAttr[3] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_condition3;
                    beforeAttr[4] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_condition4;
                    beforeAttr[5] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_condition5;
                    beforeAttr[6] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_condition6;

                    EditProperties_RadarZoneSwitch2(ref curCmpnt.m_attributes);

                    int[] afterAttr = new int[7];
                    afterAttr[0] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_turn;
                    afterAttr[1] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_condition1;
                    afterAttr[2] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_condition2;
                    afterAttr[3] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_condition3;
                    afterAttr[4] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_condition4;
                    afterAttr[5] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_condition5;
                    afterAttr[6] = ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_condition6;
                    ChangNodes_RadarZoneSwitch2_Latch(curCmpnt, beforeAttrLatch, ((Radar_zone_switch2Attributes)curCmpnt.m_attributes).Enable_latch);
                    ChangNodes_RadarZoneSwitch2(curCmpnt, beforeAttr, afterAttr);
                }
                else
                {
                    EditProperties_RadarZoneSwitch2(ref curCmpnt.m_attributes);
                }
            }
            
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.chanAna)
            {
                if (bEditable)
                {
                    // For channel analysis, the same attributes object is read both before and
                    // after, unless the dialog replaces it. Four values are compared: input type,
                    // function test, output count and error.
                    ChannelAnalysisAttributes bgcmpnt = (ChannelAnalysisAttributes)curCmpnt.m_attributes;
                    int beforInputType = bgcmpnt.InputType;
                    int beforFunctionTest = bgcmpnt.FunctionTest;
                    int beforOutNumber = bgcmpnt.OutNumber;
                    int beforError = bgcmpnt.Error;

                    EditProperties_ChannelAnalysis(ref curCmpnt.m_attributes);

                    ChannelAnalysisAttributes aftcmpnt = (ChannelAnalysisAttributes)curCmpnt.m_attributes;
                    int afterInputType = aftcmpnt.InputType;
                    int afterFunctionTest = aftcmpnt.FunctionTest;
                    int afterOutNumber = aftcmpnt.OutNumber;
                    int afterError = aftcmpnt.Error;


                    ChangNodes_ChannelAnalysis(curCmpnt, beforInputType, beforFunctionTest, beforOutNumber, beforError, afterInputType, afterFunctionTest, afterOutNumber, afterError);
                }
                else
                {
                    EditProperties_ChannelAnalysis(ref curCmpnt.m_attributes);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.eStop)
            {
                if (bEditable)
                {
                    // For emergency stop, slot 0 holds the input setting and slot 1 holds fault
                    // monitoring. The same two-slot layout is used before and after.
                    int[] beforeAttr = new int[2];
                    beforeAttr[0] = ((Es_monitoringAttributes)curCmpnt.m_attributes).Input;
                    beforeAttr[1] = ((Es_monitoringAttributes)curCmpnt.m_attributes).Fault_monitoring;

                    EditProperties_ES(ref curCmpnt.m_attributes);

                    int[] afterAttr = new int[2];
                    afterAttr[0] = ((Es_monitoringAttributes)curCmpnt.m_attributes).Input;
                    afterAttr[1] = ((Es_monitoringAttributes)curCmpnt.m_attributes).Fault_monitoring;
                    ChangNodes_ESMonitor(curCmpnt, beforeAttr, afterAttr);
                }
                else
                {
                    EditProperties_ES(ref curCmpnt.m_attributes);
                }
            }
            else if (curCmpnt.TemplateName == "EDM")
            {
                // The EDM, Reset, light curtain and two-hand monitors update nodes from the new
                // value alone, with no before snapshot.
                EditProperties_EDM(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    ChangNodes_EDM(curCmpnt, ((EDMAttributes)curCmpnt.m_attributes).Fault_monitoring);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.reset)
            {
                EditProperties_Reset(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    ChangNodes_Reset(curCmpnt, ((ResetAttributes)curCmpnt.m_attributes).Error);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.lcMonit)
            {
                EditProperties_LightCurtainMonitor(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    ChangNodes_light_curtain_monitoring(curCmpnt, ((light_curtain_monitoringAttributes)curCmpnt.m_attributes).Fault_monitoring);

                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.IIICMonit)
            {
                EditProperties_IIICTwoHandMonitor(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    ChangNodes_IIIC_monitoring(curCmpnt, ((IIIC_monitoringAttributes)curCmpnt.m_attributes).Fault_monitoring);

                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.IIIAMonit)
            {
                EditProperties_IIIATwoHandMonitor(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    ChangNodes_IIIA_monitoring(curCmpnt, ((IIIA_monitoringAttributes)curCmpnt.m_attributes).Fault_monitoring);

                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.modeSelect)
            {
                if (bEditable)
                {
                    // For mode selection, the input signal count, Reset and Error are read before
                    // the dialog. They are passed next to the new values so ChangNodes_ModeSelect
                    // can compare each pair.
                    int iptSignalNum = ((Mode_selectionAttributes)curCmpnt.m_attributes).Input_signal_number1;
                    int iReset = ((Mode_selectionAttributes)curCmpnt.m_attributes).Reset;
                    int iError = ((Mode_selectionAttributes)curCmpnt.m_attributes).Error;
                    EditProperties_ModeSelect(ref curCmpnt.m_attributes);

                    ChangNodes_ModeSelect(curCmpnt, iptSignalNum, iReset, iError, ((Mode_selectionAttributes)curCmpnt.m_attributes).Input_signal_number1, ((Mode_selectionAttributes)curCmpnt.m_attributes).Reset, ((Mode_selectionAttributes)curCmpnt.m_attributes).Error);
                }
                else
                {
                    EditProperties_ModeSelect(ref curCmpnt.m_attributes);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.TolerantDualChannel)
            {
                if (bEditable)
                {
                    // TolerantDualChannel uses five-entry lists: evaluation mode, input-off delay,
                    // a combined discrepancy flag, IoMap and EnableErr. The lists are cleared
                    // after ChangeNodes_TolerantDualChannel returns.
                    TolerantDualChannelAttributes tdAttsBe = (TolerantDualChannelAttributes)curCmpnt.m_attributes;
                    List<int> before = new List<int>(5);
                    List<int> after = new List<int>(5);
                    before.Add((int)tdAttsBe.EvaluationMode);
                    before.Add((int)tdAttsBe.InputOffDelay);
                    // The discrepancy flag is 0 only when on-monitoring and off-monitoring are
                    // both 0. For example, on 0 with off 1 gives 1.
                    if (tdAttsBe.OnDiscrepancyMonit == 0 && tdAttsBe.OffDiscrepancyMonit == 0) before.Add(0);
                    else before.Add(1);
                    before.Add((int)tdAttsBe.IoMap);
                    before.Add((int)tdAttsBe.EnableErr);

                    EditProperties_TolerantDualChannel(ref curCmpnt.m_attributes);

                    TolerantDualChannelAttributes tdAttsAft = (TolerantDualChannelAttributes)curCmpnt.m_attributes;
                    after.Add((int)tdAttsAft.EvaluationMode);
                    after.Add((int)tdAttsAft.InputOffDelay);
                    if (tdAttsAft.OnDiscrepancyMonit == 0 && tdAttsAft.OffDiscrepancyMonit == 0) after.Add(0);
                    else after.Add(1);
                    after.Add((int)tdAttsAft.IoMap);
                    after.Add((int)tdAttsAft.EnableErr);
                    ChangeNodes_TolerantDualChannel(curCmpnt, before, after);
                    before.Clear();
                    after.Clear();
                }
                else
                {
                    EditProperties_TolerantDualChannel(ref curCmpnt.m_attributes);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.switchSync)
            {
                if (bEditable)
                {
                    // For switch synchronization, node counts are changed first, using the old and
                    // new input count, cascade input and non-equivalence check. Inversion is
                    // applied after that, on the updated node set.
                    int iBefInNum = ((SwitchSynchronizationAttributes)curCmpnt.m_attributes).InputNumber;
                    int iBefCaInNum = ((SwitchSynchronizationAttributes)curCmpnt.m_attributes).CascadeInput;
                    int iBefNoErrIn = ((SwitchSynchronizationAttributes)curCmpnt.m_attributes).NonequivalentInspection;

                    EditProperties_SwitchSynchronization(ref curCmpnt.m_attributes);

                    ChangNodes_SwitchSync(curCmpnt, iBefInNum, iBefCaInNum, iBefNoErrIn, ((SwitchSynchronizationAttributes)curCmpnt.m_attributes).InputNumber,
                         ((SwitchSynchronizationAttributes)curCmpnt.m_attributes).CascadeInput, ((SwitchSynchronizationAttributes)curCmpnt.m_attributes).NonequivalentInspection);

                    int[] input = ((SwitchSynchronizationAttributes)curCmpnt.m_attributes).input.ToArray();
                    InvertNodes_SwitchSync(curCmpnt, input);
                    Array.Clear(input, 0, input.Length);
                }
                else
                {
                    EditProperties_SwitchSynchronization(ref curCmpnt.m_attributes);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.errOutComb)
            {
                if (bEditable)
                {
                    // The error-output combiner compares its input count and its error-input
                    // count, each before and after the dialog.
                    int iBeforInNum = ((ErrorOutputAttributes)curCmpnt.m_attributes).InputNumber;
                    int iBeforErrInNum = ((ErrorOutputAttributes)curCmpnt.m_attributes).ErrInNumber;
                    EditProperties_ErrorOutput(ref curCmpnt.m_attributes);
                    ChangNodes_ErrorOutput(curCmpnt, iBeforInNum, iBeforErrInNum, ((ErrorOutputAttributes)curCmpnt.m_attributes).InputNumber, ((ErrorOutputAttributes)curCmpnt.m_attributes).ErrInNumber);
                }
                else
                {
                    EditProperties_ErrorOutput(ref curCmpnt.m_attributes);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.sequentMonitring)
            {
                if (bEditable)
                {
                    // For sequential muting, three values are kept: slot 0 is override input, slot
                    // 1 is the conveyor belt signal, and slot 2 is C1 input.
                    int[] beforAttr = new int[3];
                    Sequence_shieldingAttributes orgAtrSeqMut = (Sequence_shieldingAttributes)curCmpnt.m_attributes;
                    beforAttr[0] = orgAtrSeqMut.Override_input;
                    beforAttr[1] = orgAtrSeqMut.Conveyor_belt_signal;
                    beforAttr[2] = orgAtrSeqMut.C1Input;
                    EditProperties_sequentialMuting(ref curCmpnt.m_attributes);

                    int[] afterAttr = new int[3];
                    orgAtrSeqMut = (Sequence_shieldingAttributes)curCmpnt.m_attributes;
                    afterAttr[0] = orgAtrSeqMut.Override_input;
                    afterAttr[1] = orgAtrSeqMut.Conveyor_belt_signal;
                    afterAttr[2] = orgAtrSeqMut.C1Input;
                    ChangNodes_sequentialMuting(curCmpnt, beforAttr, afterAttr);
                }
                else
                {
                    EditProperties_sequentialMuting(ref curCmpnt.m_attributes);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.parallelMonitring)
            {
                if (bEditable)
                {
                    int[] beforAttr = new int[3];
                    Parallel_shieldingAttributes orgAtrSeqMut = (Parallel_shieldingAttributes)curCmpnt.m_attributes;
                    beforAttr[0] = orgAtrSeqMut.Override_input;
                    beforAttr[1] = orgAtrSeqMut.Conveyor_belt_signal;
                    beforAttr[2] = orgAtrSeqMut.C1Input;
                    EditProperties_parallelMuting(ref curCmpnt.m_attributes);

                    int[] afterAttr = new int[3];
                    orgAtrSeqMut = (Parallel_shieldingAttributes)curCmpnt.m_attributes;
                    afterAttr[0] = orgAtrSeqMut.Override_input;
                    afterAttr[1] = orgAtrSeqMut.Conveyor_belt_signal;
                    afterAttr[2] = orgAtrSeqMut.C1Input;
                    // Parallel muting fills the same three slots as sequential muting and passes
                    // them to ChangNodes_sequentialMuting.
                    ChangNodes_sequentialMuting(curCmpnt, beforAttr, afterAttr);
                }
                else
                {
                    EditProperties_parallelMuting(ref curCmpnt.m_attributes);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.crossMonitring)
            {
                if (bEditable)
                {
                    int[] beforAttr = new int[3];
                    Cross_shieldingAttributes orgAtrSeqMut = (Cross_shieldingAttributes)curCmpnt.m_attributes;
                    beforAttr[0] = orgAtrSeqMut.Override_input;
                    beforAttr[1] = orgAtrSeqMut.Conveyor_belt_signal;
                    beforAttr[2] = orgAtrSeqMut.C1Input;
                    EditProperties_crossMuting(ref curCmpnt.m_attributes);

                    int[] afterAttr = new int[3];
                    orgAtrSeqMut = (Cross_shieldingAttributes)curCmpnt.m_attributes;
                    afterAttr[0] = orgAtrSeqMut.Override_input;
                    afterAttr[1] = orgAtrSeqMut.Conveyor_belt_signal;
                    afterAttr[2] = orgAtrSeqMut.C1Input;
                    // Cross muting also goes through ChangNodes_sequentialMuting, with the same
                    // three-slot layout.
                    ChangNodes_sequentialMuting(curCmpnt, beforAttr, afterAttr);
                }
                else
                {
                    EditProperties_crossMuting(ref curCmpnt.m_attributes);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.LMonitring)
            {
                if (bEditable)
                {
                    // L muting keeps only override input and conveyor belt signal. It uses its own
                    // node-change method.
                    int[] beforAttr = new int[2];
                    L_shieldingAttributes orgAtrSeqMut = (L_shieldingAttributes)curCmpnt.m_attributes;
                    beforAttr[0] = orgAtrSeqMut.Override_input;
                    beforAttr[1] = orgAtrSeqMut.Conveyor_belt_signal;
                    EditProperties_LMuting(ref curCmpnt.m_attributes);

                    int[] afterAttr = new int[2];
                    orgAtrSeqMut = (L_shieldingAttributes)curCmpnt.m_attributes;
                    afterAttr[0] = orgAtrSeqMut.Override_input;
                    afterAttr[1] = orgAtrSeqMut.Conveyor_belt_signal;
                    ChangNodes_LMuting(curCmpnt, beforAttr, afterAttr);
                }
                else
                {
                    EditProperties_LMuting(ref curCmpnt.m_attributes);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.pDetectionMonitring)
            {
                if (bEditable)
                {
                    // Position-detection muting uses two snapshots. The two-slot array (muting
                    // enable input, override input) goes to ChangNodes_PdsMuting. The five-slot
                    // array (activation status, isolate fault, supervisory control, override
                    // request, timeout mode) goes to ChangNodes_PdsMutingR.
                    int[] beforAttr = new int[2];
                    int[] beforAttrT = new int[5];
                    Position_detection_shieldingAttributes orgAtrSeqMut = (Position_detection_shieldingAttributes)curCmpnt.m_attributes;
                    beforAttr[0] = orgAtrSeqMut.Shielding_enable_input;
                    beforAttr[1] = orgAtrSeqMut.Override_input;

                    beforAttrT[0] = orgAtrSeqMut.Activation_status_of_shielding;
                    beforAttrT[1] = orgAtrSeqMut.Isolate_fault;
                    beforAttrT[2] = orgAtrSeqMut.Supervisory_control_state;
                    beforAttrT[3] = orgAtrSeqMut.Override_request;
                    beforAttrT[4] = orgAtrSeqMut.Timeout_mode;
                    EditProperties_PdsMuting(ref curCmpnt.m_attributes);

                    int[] afterAttr = new int[2];
                    int[] afterAttrT = new int[5];
                    orgAtrSeqMut = (Position_detection_shieldingAttributes)curCmpnt.m_attributes;
                    afterAttr[0] = orgAtrSeqMut.Shielding_enable_input;
                    afterAttr[1] = orgAtrSeqMut.Override_input;

                    afterAttrT[0] = orgAtrSeqMut.Activation_status_of_shielding;
                    afterAttrT[1] = orgAtrSeqMut.Isolate_fault;
                    afterAttrT[2] = orgAtrSeqMut.Supervisory_control_state;
                    afterAttrT[3] = orgAtrSeqMut.Override_request;
                    afterAttrT[4] = orgAtrSeqMut.Timeout_mode;
                    ChangNodes_PdsMuting(curCmpnt, beforAttr, afterAttr);
                    ChangNodes_PdsMutingR(curCmpnt, beforAttrT, afterAttrT);
                }
                else
                {
                    EditProperties_PdsMuting(ref curCmpnt.m_attributes);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.eventCounterUp)
            {
                EditProperties_eventCounterUp(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    // The event counters pass their reset mode after the dialog. Up/down counters
                    // pass the up and down modes to separate calls, up first and then down.
                    ChangNodes_eventCounterUp(curCmpnt, ((EventCounterUpAttributes)curCmpnt.m_attributes).Reset_mode);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.eventCounterDown)
            {
                EditProperties_eventCounterDown(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    ChangNodes_eventCounterDown(curCmpnt, ((EventCounterDownAttributes)curCmpnt.m_attributes).Reset_mode);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.eventCounterUpDown)
            {
                EditProperties_eventCounterUpDown(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    ChangNodes_eventCounterUpDown1(curCmpnt, ((EventCounterUpDownAttributes)curCmpnt.m_attributes).Reset_mode_up);
                    ChangNodes_eventCounterUpDown2(curCmpnt, ((EventCounterUpDownAttributes)curCmpnt.m_attributes).Reset_mode_down);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.clockGenetor)
            {
                // The clock generator, angular speed, direction measures, edge check and speed
                // compare blocks only open their dialogs. They have no node step.
                EditProperties_ClockGenerator(ref curCmpnt.m_attributes);
            }
            
            
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.speedAcquire1)
            {
                EditProperties_Speed_reading_and_direction_judgment_1(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    ChangNodes_Speed_reading_and_direction_judgment_1(curCmpnt, ((SESpeedDirectionAcquisitionAttributes)curCmpnt.m_attributes).Forward_and_backward_monitoring);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.speedAcquire2)
            {
                EditProperties_Speed_reading_and_direction_judgment_2(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    ChangNodes_Speed_reading_and_direction_judgment_2(curCmpnt, ((USESpeedDirectionAcquisitionAttributes)curCmpnt.m_attributes).Forward_and_backward_monitoring);
                }
            }

            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.angleAcquire)
            {
                EditProperties_AngularSpeedReadAndMonitor(ref curCmpnt.m_attributes);
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.helmSteeringMonitor)
            {
                if (bEditable)
                {
                    HelmSteeringMonitorAttributes1 orgAtrHelmSteering = (HelmSteeringMonitorAttributes1)curCmpnt.m_attributes;
                    // The before value is read from the attributes object held before the dialog.
                    // The after value is read from m_attributes, which the dialog may replace.
                    int beforAttr = orgAtrHelmSteering.Inputselection;
                    EditProperties_HelmSteeringMonitor(ref curCmpnt.m_attributes);
                    int afterAttr = ((HelmSteeringMonitorAttributes1)curCmpnt.m_attributes).Inputselection;
                    ChangNodes_helmSteeringMonitor(curCmpnt, beforAttr, afterAttr);
                }
                else
                {
                    EditProperties_HelmSteeringMonitor(ref curCmpnt.m_attributes);
                }
            }

            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.directionMeasure)
            {
                EditProperties_GetSpeedSteering(ref curCmpnt.m_attributes);
            }
            
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.directionMeasure2)
            {
                EditProperties_GetSpeedSteering2(ref curCmpnt.m_attributes);
            }
            
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.speedMonitor)
            {
                // EditProperties_SpeedMonitor returns a flag, kept here as the return-to-zero
                // change. When that flag is true, m_graphic updates related block attributes
                // through ModifyFBAttributes_DZS_FromSpeedMntFb before the deceleration-monitor
                // nodes change.
                bool bSelfMoniReturnToZeroChanged = EditProperties_SpeedMonitor(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    if (bSelfMoniReturnToZeroChanged == true)
                    {
                        m_graphic.ModifyFBAttributes_DZS_FromSpeedMntFb(curCmpnt);
                    }
                    ChangNodes_SpeedMonitor(curCmpnt, ((SpeedMonitorAttributes)curCmpnt.m_attributes).DecelerationMonitor);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.safeStop)
            {
                EditProperties_SafeStop(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    ChangNodes_SafeStop(curCmpnt, ((SafeStopAttributes)curCmpnt.m_attributes).Reset_mode);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.edgeCheck)
            {
                EditProperties_EdgeCheck(ref curCmpnt.m_attributes);
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.uint_bool)
            {
                EditProperties_UI8ToBool(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    ChangNodes_UI8ToBool(curCmpnt, ((UI8ToBoolAttributes)curCmpnt.m_attributes).Output_number);
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.bool_uint)
            {
                EditProperties_BoolToUI8(ref curCmpnt.m_attributes);
                if (bEditable)
                {
                    if (bEditable)
                    {
                        ChangNodes_BoolToUI8(curCmpnt, ((BoolToUI8Attributes)curCmpnt.m_attributes).Input_number);
                    }
                }
            }
            else if (curCmpnt.TemplateName == Properties.ResourceStringDefinition.speed_compare)
            {
                EditProperties_SpeedCompare(ref curCmpnt.m_attributes);
            }

            // This runs after any branch, but only when the block is editable and its validity has
            // flipped. A block that became valid is cleared of error. A block that became invalid
            // is marked as an error, unless it is already flagged. Both cases use the LogicGraphic
            // that owns the block.
            if (bEditable && curCmpnt.m_attributes.Validity != oldValidity)
            {
                if (curCmpnt.m_attributes.Validity)
                {
                    curCmpnt.NotErrorItself((LogicGraphic)curCmpnt.GraphicBelonged);
                }
                else
                {
                    if (!curCmpnt.IsCmpntError)
                    {
                        curCmpnt.ErrorItself((LogicGraphic)curCmpnt.GraphicBelonged);
                    }
                }
                // Invalidate followed by Update forces an immediate repaint, so the changed error
                // marking is drawn before the method returns.
                Invalidate(false);
                Update();
            }
        }

        public void DoDeleteGraphsSelected()
        {
            // The selected graphs are collected into a separate list. DeleteGraphList then works
            // on that list and not on the dictionary's value collection. The second argument is
            // passed as true.
            List<BGGraph> del_list = new List<BGGraph>();

            foreach (BGGraph g in m_selectedGraphDict.Values)
            {
                del_list.Add(g);
            }
            DeleteGraphList(del_list, true);

            // The edit time and the ChangeconfigIsConfirmed event are set even when nothing was
            // selected and the list is empty.
            LogicGraphic.lastEditTime = DateTime.Now;
            string data1 = "1";
            SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", data1, "");
            EventHandlers(EventType.SetProperties, e);
        }

        public bool IsControlKeyPressing()
        {
            // Control.ModifierKeys reads the current keyboard state, and the mask checks only the
            // Control bit. Control with Shift or Alt also pressed still returns true.
            return ((Control.ModifierKeys & Keys.Control) == Keys.Control);
        }

        /// <summary>
        /// 禁用逻辑符号。
        ///         如果是逻辑符号不存在，则false;
        ///         如果逻辑符号的禁用状态与目标状态一致，false;
        ///         禁用逻辑符号-true;
        ///         启用逻辑符号-true.
        /// </summary>
        /// <param name="sElementFullName"></param>
        /// <param name="nElementType"></param>
        /// <returns></returns>
        public bool DisableLogicSymbol(string sElementFullName, int nElementType)
        {
            // With no graphic loaded, there is nothing to disable, so false is returned.
            if (m_graphic == null)
                return false;

            if (m_graphic.DisableLogicSymbol(sElementFullName, nElementType))
            {
                // The panel repaints right away only when m_graphic reports that the state
                // changed. An unchanged result leaves the display as it was.
                this.Invalidate(false);
                this.Update();
                return true;
            }
            return false;
        }


        public bool DisableLogicSymbol_IOLayer(string sLocalGraphName)
        {
            // Same steps as DisableLogicSymbol, but the symbol is looked up by its local graph
            // name on the IO layer.
            if (m_graphic == null)
                return false;

            if (m_graphic.DisableLogicSymbol_IOLayer(sLocalGraphName))
            {
                this.Invalidate(false);
                this.Update();
                return true;
            }
            return false;
        }


        public bool ClearItself(bool bUpdateFBSequenceIdx, bool bDelRelaJmp)
        {
            if (m_graphic != null)
            {
                // Graphs from the input layer and the output layer are put in one list. Their
                // leaf-node appearance is reset while they still exist, which is why it happens
                // before ClearItSelf clears the graphic.
                List<BGGraph> ioGraphs = new List<BGGraph>();
                ioGraphs.AddRange(m_graphic.InputLayer.GraphList);
                ioGraphs.AddRange(m_graphic.OutputLayer.GraphList);

                m_graphic.BatchChangeLeafNodeApperranceOfIOGraph(false, ioGraphs, false);
                m_graphic.ClearItSelf(bUpdateFBSequenceIdx, bDelRelaJmp);
            }
            // Destroy runs whether or not a graphic was loaded, and the method returns true in
            // both cases.
            Destroy();
            return true;
        }

        #endregion Event Handling
    }

}
