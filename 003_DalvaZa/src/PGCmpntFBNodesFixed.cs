/*
 * Sets up a function block whose pins come straight from its template and never change. When such
 * a block is placed, the shared `CompleteBlock` routine asks the view for its number among
 * same-kind blocks in the logic unit. It then picks the block's parameter set from its template
 * name and builds its default pins. Serialization passes through to the base type, since this
 * class keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using DalvaZa.Properties;
using DORROVAN;

namespace DalvaZa
{
    /// <summary>
    /// A function block whose pins are those of its template and never change (not, xor, xnor,
    /// RS trigger, delayer, edge detection, clock generator ...).
    /// </summary>
    [Serializable]
    public class PGCmpntFBNodesFixed : PGCmpntFuncBlock
    {
        /// <summary>
        /// The parameterless constructor leaves all setup to `CreateDefaultComponent`, which must
        /// run afterward to give the block its number, parameters and pins.
        /// </summary>
        public PGCmpntFBNodesFixed()
            : base()
        {
        }

        /// <summary>
        /// A placed block gets its number among the blocks of its kind in the logic unit, its
        /// parameters and its template's pins.
        /// </summary>
        public override bool CreateDefaultComponent(string sGraphName)
        {
            // If base setup fails, the block is left unnumbered, without attributes or pins, and
            // the failure is passed on to the caller.
            if (!base.CreateDefaultComponent(sGraphName))
                return false;

            CompleteBlock(this);
            return true;
        }

        /// <summary>
        /// Static and internal, so other `PGCmpntFuncBlock` kinds can finish their setup the same
        /// way. The block must already belong to a `LogicGraphic`, because the cast below does not
        /// check.
        /// </summary>
        internal static void CompleteBlock(PGCmpntFuncBlock fb)
        {
            LogicGraphic logic = (LogicGraphic)fb.GraphicBelonged;
            // The view may not be a `DalvaZa`; then no count can be asked for, and the number
            // stays at the default below.
            DalvaZa view = logic.GraphicView as DalvaZa;
            // Numbering starts at 1, which is the value kept when there is no view to ask.
            fb.OrderIdInSameFB = 1;
            if (view != null)
            {
                // The key has the form "unit#template#0". For example, unit 5 with template T
                // gives "5#T#0", and the view's handler writes the count into `m_strValue`.
                GetPropertiesEventArgs e = new GetPropertiesEventArgs("GetLgcUnitOneFbTotalCount", logic.LogicUnitID + "#" + fb.TemplateName + "#0", "");
                view.EventHandlers(EventType.GetProperties, e);
                // The new block comes after the ones already counted, so a reply of "3" gives
                // number 4. A null reply converts to 0 and gives number 1, but a non-numeric reply
                // throws `FormatException`.
                fb.OrderIdInSameFB = Convert.ToInt32(e.m_strValue) + 1;
            }
            // Attributes are assigned before the pin list is built from the template.
            fb.m_attributes = CreateAttributes(fb.TemplateName);
            fb.CreateDefaultNodeList();
        }

        /// <summary>
        /// The parameter set of a block kind; kinds without parameters get the plain base.
        /// </summary>
        internal static FbAttributes CreateAttributes(string sTemplateName)
        {
            // The table is rebuilt on every call, and each entry is a factory, so every block gets
            // its own fresh attributes object. Because the indexer initializer overwrites, two
            // resource strings with equal values keep the later entry instead of throwing. Both
            // `directionMeasure` kinds share one attributes type.
            Dictionary<string, Func<FbAttributes>> dict = new Dictionary<string, Func<FbAttributes>>
            {
                [ResourceStringDefinition.and] = () => new AndAttributes(),
                [ResourceStringDefinition.or] = () => new OrAttributes(),
                [ResourceStringDefinition.rstrigger] = () => new RStriggerAttributes(),
                [ResourceStringDefinition.delayer] = () => new DelayerAttributes(),
                [ResourceStringDefinition.single_route] = () => new SingleRouteAttributes(),
                [ResourceStringDefinition.more_route] = () => new MoreRouteAttributes(),
                [ResourceStringDefinition.multiple_release] = () => new MultiReleaseAttributes(),
                [ResourceStringDefinition.multiple_memory] = () => new MultiMemoryAttributes(),
                [ResourceStringDefinition.binDecoder] = () => new BinaryDecoderAttributes(),
                [ResourceStringDefinition.binEncoder] = () => new BinaryEncoderAttributes(),
                [ResourceStringDefinition.lidarOutputDetect] = () => new Radar_output_detectionAttributes(),
                [ResourceStringDefinition.lidarZoneSwitch] = () => new Radar_zone_switchAttributes(),
                [ResourceStringDefinition.lidarZoneSwitch2] = () => new Radar_zone_switch2Attributes(),
                [ResourceStringDefinition.chanAna] = () => new ChannelAnalysisAttributes(),
                [ResourceStringDefinition.eStop] = () => new Es_monitoringAttributes(),
                ["EDM"] = () => new EDMAttributes(),
                [ResourceStringDefinition.reset] = () => new ResetAttributes(),
                [ResourceStringDefinition.lcMonit] = () => new light_curtain_monitoringAttributes(),
                [ResourceStringDefinition.IIICMonit] = () => new IIIC_monitoringAttributes(),
                [ResourceStringDefinition.IIIAMonit] = () => new IIIA_monitoringAttributes(),
                [ResourceStringDefinition.modeSelect] = () => new Mode_selectionAttributes(),
                [ResourceStringDefinition.TolerantDualChannel] = () => new TolerantDualChannelAttributes(),
                [ResourceStringDefinition.switchSync] = () => new SwitchSynchronizationAttributes(),
                [ResourceStringDefinition.errOutComb] = () => new ErrorOutputAttributes(),
                [ResourceStringDefinition.sequentMonitring] = () => new Sequence_shieldingAttributes(),
                [ResourceStringDefinition.parallelMonitring] = () => new Parallel_shieldingAttributes(),
                [ResourceStringDefinition.crossMonitring] = () => new Cross_shieldingAttributes(),
                [ResourceStringDefinition.LMonitring] = () => new L_shieldingAttributes(),
                [ResourceStringDefinition.pDetectionMonitring] = () => new Position_detection_shieldingAttributes(),
                [ResourceStringDefinition.eventCounterUp] = () => new EventCounterUpAttributes(),
                [ResourceStringDefinition.eventCounterDown] = () => new EventCounterDownAttributes(),
                [ResourceStringDefinition.eventCounterUpDown] = () => new EventCounterUpDownAttributes(),
                [ResourceStringDefinition.clockGenetor] = () => new ClockGeneratorAttributes(),
                [ResourceStringDefinition.speedAcquire1] = () => new SESpeedDirectionAcquisitionAttributes(),
                [ResourceStringDefinition.speedAcquire2] = () => new USESpeedDirectionAcquisitionAttributes(),
                [ResourceStringDefinition.angleAcquire] = () => new AngleReadAndMonitorAttributes(),
                [ResourceStringDefinition.helmSteeringMonitor] = () => new HelmSteeringMonitorAttributes1(),
                [ResourceStringDefinition.directionMeasure] = () => new GetSpeedSteeringAttributes(),
                [ResourceStringDefinition.directionMeasure2] = () => new GetSpeedSteeringAttributes(),
                [ResourceStringDefinition.speedMonitor] = () => new SpeedMonitorAttributes(),
                [ResourceStringDefinition.safeStop] = () => new SafeStopAttributes(),
                [ResourceStringDefinition.edgeCheck] = () => new EdgeCheckAttributes(),
                [ResourceStringDefinition.uint_bool] = () => new UI8ToBoolAttributes(),
                [ResourceStringDefinition.bool_uint] = () => new BoolToUI8Attributes(),
                [ResourceStringDefinition.speed_compare] = () => new SpeedCompareAttributes(),
            };
            Func<FbAttributes> create;
            // The null check is needed because `TryGetValue` throws on a null key. Lookup is
            // case-sensitive and exact.
            if (sTemplateName != null && dict.TryGetValue(sTemplateName, out create))
                return create();
            // Unknown or null template names fall back to a plain `FbAttributes` with no
            // kind-specific parameters.
            return new FbAttributes();
        }

        /// <summary>
        /// The deserialization constructor restores only what the base type saved.
        /// </summary>
        public PGCmpntFBNodesFixed(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Nothing is added beyond the base data. Any field added to this class would have to
            // be written here and read back in the constructor above.
            base.GetObjectData(info, context);
        }
    }
}
