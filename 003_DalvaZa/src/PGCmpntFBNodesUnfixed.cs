using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using DalvaZa.Properties;
using DORROVAN;

namespace DalvaZa
{
    /// <summary>
    /// A function block whose pins follow its parameters (and, or, the routes, the mutings, the
    /// lidar blocks ...): its property dialog adds and removes optional pins.
    /// </summary>
    [Serializable]
    public class PGCmpntFBNodesUnfixed : PGCmpntFuncBlock
    {
        public PGCmpntFBNodesUnfixed()
            : base()
        {
        }

        public override bool CreateDefaultComponent(string sGraphName)
        {
            if (!base.CreateDefaultComponent(sGraphName))
                return false;

            PGCmpntFBNodesFixed.CompleteBlock(this);
            return true;
        }

        /// <summary>
        /// Takes over a value the lidar blocks get from what is linked to them: the speed range
        /// count on the speed range pin, otherwise the configuration way of the lidar linked to
        /// the named pin (-1 when that link goes). bRestoring is set when a loaded block gets back
        /// the count: the zone table keeps its speed levels then.
        /// </summary>
        public void SetSpecialAttribute_lidar(int nValue, string sNodeName = "", bool bRestoring = false)
        {
            if (m_attributes is Radar_output_detectionAttributes)
            {
                (m_attributes as Radar_output_detectionAttributes).M_dfcZoneSwtchConfigWay = nValue;
            }
            else if (m_attributes is Radar_zone_switchAttributes)
            {
                Radar_zone_switchAttributes attr = m_attributes as Radar_zone_switchAttributes;
                if (sNodeName == ResourceStringDefinition.spRng)
                {
                    attr.Velocity_segment_number = nValue;
                    if (!bRestoring)
                        attr.Changevelocity_segment_number();
                }
                else
                {
                    attr.M_dfcZoneSwtchConfigWay = nValue;
                    if (!bRestoring)
                        attr.ChangeKLMs();
                }
            }
            else if (m_attributes is Radar_zone_switch2Attributes)
            {
                Radar_zone_switch2Attributes attr = m_attributes as Radar_zone_switch2Attributes;
                if (sNodeName == ResourceStringDefinition.spRng)
                {
                    attr.Velocity_segment_number = nValue;
                    if (!bRestoring)
                        attr.Changevelocity_segment_number();
                }
                else if (sNodeName == "Lidar2 output")
                {
                    attr.M_dfcZoneSwtchConfigWay_Radar2 = nValue;
                    if (!bRestoring)
                        attr.ChangeKLMs(2);
                }
                else
                {
                    attr.M_dfcZoneSwtchConfigWay_Radar1 = nValue;
                    if (!bRestoring)
                        attr.ChangeKLMs(1);
                }
            }
        }

        /// <summary>
        /// Speed range count of the speed monitor linked to the speed range pin (four line entries
        /// make one range), -1 when none is linked.
        /// </summary>
        public int GetVelocitySegmentNumberByLinkedCmpt_RDZ()
        {
            foreach (BGNode node in m_nodeList)
            {
                if (node.GraphName != ResourceStringDefinition.spRng)
                    continue;
                foreach (LinkInfo link in node.NodeLinksInfo)
                {
                    PGCmpntFuncBlock fb = link.m_NodeConnected.GraphOwner as PGCmpntFuncBlock;
                    if (fb != null && fb.m_attributes is SpeedMonitorAttributes)
                        return (fb.m_attributes as SpeedMonitorAttributes).line.Count / 4;
                }
            }
            return -1;
        }

        public PGCmpntFBNodesUnfixed(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
