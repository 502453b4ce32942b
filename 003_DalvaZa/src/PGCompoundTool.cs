/*
 * Provides shared helpers for the logic-graph editor and a tool that places a compound graph on a
 * drawing by drag and drop. PGCommonDef groups constants, template-name tests against resource
 * strings, a nearest-value search and a graph-name parser. PGCompoundTool reads the template,
 * names and safety type that callers store in its static fields, and builds a preview component on
 * the first drag-over. It moves and redraws the preview as the pointer moves, and on drop runs
 * placement checks before inserting a clone through a NewAction. Cancel resets the preview and
 * those static fields, so every drag needs them set again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DORROVAN;
using DalvaZa.Properties;

namespace DalvaZa
{
    public class PGCommonDef
    {
        public const int  CONNER_COUNT = 4;
        public const int  INTERVAL_BREAKPOINTTOGRAPH = 3;
        public const int  INTERVAL_BREAKPOINTTONODE = 5;
        public const int  FORCEDINPUTMAXCOUNT = 150;
        public const string UnknownValue = "UNKNOWN";

        public static int s_fstENTotalIdx = -1;
        public static int s_sndENTotalIdx = -1;

        /// <summary>
        /// ForcedCancel uses 100, outside the 0/1 values of the two levels.
        /// </summary>
        public enum ForcedSateInFcSim
        {
            LowLevel = 0,
            HighLevel = 1,

            ForcedCancel = 100
        }

        /// <summary>
        /// Matches the output template of either radar variant by appending " output" to its
        /// resource name. This is the same test as IsRadarOutputGraph.
        /// </summary>
        public static bool IsOutputOfDZSRadar(string sCompoundTemplateName)
        {
            if (sCompoundTemplateName == ResourceStringDefinition.security_KLM + " output" ||
                sCompoundTemplateName == ResourceStringDefinition.security_KLMs + " output")
                return true;

            return false;
        }

        /// <summary>
        /// Matches the input template of either radar variant by appending " input". This is the
        /// same test as IsRadarInputGraph.
        /// </summary>
        public static bool IsInputOfDZSRadar(string sCompoundTemplateName)
        {
            if (sCompoundTemplateName == ResourceStringDefinition.security_KLM + " input" ||
                sCompoundTemplateName == ResourceStringDefinition.security_KLMs + " input")
                return true;

            return false;
        }

        public static bool IsDZSRadarSeriesFb(string sCompoundTemplateName)
        {
            if (sCompoundTemplateName == ResourceStringDefinition.lidarZoneSwitch ||
                sCompoundTemplateName == ResourceStringDefinition.lidarZoneSwitch2)
                return true;

            return false;
        }

        public static bool IsConvertSeriesFb(string sCompoundTemplateName)
        {
            if (sCompoundTemplateName == ResourceStringDefinition.uint_bool ||
                sCompoundTemplateName == ResourceStringDefinition.bool_uint)
                return true;

            return false;
        }

        /// <summary>
        /// Compares against fixed node-name literals rather than resource strings.
        /// </summary>
        public static bool IsOutNodeOfDZSRadarSeriesFb(string sNodeName)
        {
            if (sNodeName == "Lidar output" || sNodeName == "Lidar1 output" || sNodeName == "Lidar2 output")
                return true;

            return false;
        }

        /// <summary>
        /// Returns the element of a non-empty, ascending array that is nearest to targetNum. A
        /// one-element array skips the loop and returns that element.
        /// </summary>
        static public decimal binarysearchKey( decimal[] array, decimal targetNum)
        {
            int iLeft = 0;
            int iRight = 0;
            decimal cur = 0;
            decimal next = 0;

            iRight = array.Length - 1;
            // The indexes narrow by halving until they are adjacent or equal. The distance is
            // measured before each move, so the loop breaks on the pass that starts with the
            // indexes one apart.
            while (iLeft != iRight)
            {
                int nMid = (iRight + iLeft) / 2;
                int nDis = iRight - iLeft;

                decimal nTmp = array[nMid];
                if (targetNum > nTmp)
                {
                    iLeft = nMid;
                }
                else
                {
                    iRight = nMid;
                }
                if (nDis <= 1)
                {
                    break;
                }
            }
            // Example with {0,10,20,30}: target 14 ends with iLeft = 1 and iRight = 2, so the half
            // gap is 5. Since |20-14| = 6 ≥ 5, it returns 10. Target 16 gives |20-16| = 4 < 5 and
            // returns 20. A tie at 15 returns the lower value, 10.
            cur = array[iRight];
            next = array[iLeft];
            decimal disSq = (cur - next) / 2;
            if (Math.Abs(disSq) <= Math.Abs(cur - targetNum))
            {
                return next;
            }
            else
            {
                return cur;
            }
        }

        public static bool IsCotainSteeringInfoFB(string sCompoundTemplateName)
        {
            if (sCompoundTemplateName == ResourceStringDefinition.directionMeasure ||
                sCompoundTemplateName == ResourceStringDefinition.directionMeasure2 ||
                sCompoundTemplateName == ResourceStringDefinition.helmSteeringMonitor)
                return true;

            return false;
        }

        /// <summary>
        /// True for the steering-info templates or bool_uint. CanLinkToTurnInfoNodeOfMotionFbs
        /// below pairs the radar series with uint_bool instead.
        /// </summary>
        public static bool CanLinkToTurnInfoNodeOfLidarZoneSwitchInFbs(string sCompoundTemplateName)
        {
            if (PGCommonDef.IsCotainSteeringInfoFB(sCompoundTemplateName) ||
                sCompoundTemplateName == ResourceStringDefinition.bool_uint)
                return true;

            return false;
        }

        public static bool CanLinkToTurnInfoNodeOfMotionFbs(string sCompoundTemplateName)
        {
            if (IsDZSRadarSeriesFb(sCompoundTemplateName) ||
                sCompoundTemplateName == ResourceStringDefinition.uint_bool)
                return true;

            return false;
        }

        public static bool IsSpeedMonit(string sCompoundTemplateName)
        {
            if (sCompoundTemplateName == ResourceStringDefinition.speedMonitor)
                return true;

            return false;
        }

        /// <summary>
        /// Expects exactly three dot-separated parts, with an integer in brackets in the middle
        /// part: "a.b[3].c" gives 3. A wrong part count is logged and returns -1, and so does a
        /// bracketed text that is not an integer. The middle part must contain '[' before ']' for
        /// the Substring call.
        /// </summary>
        public static int GetModuleIdxByTriSegTypeGraphName(string graphName)
        {
            string[] strArr;
            string strTmp;
            int nBegIdx, nEndIdx;
            int nModuleIdx;

            strArr = graphName.Split('.');
            if (strArr.Length != 3)
            {
                ErrorLog.Log("GetModuleIdxByTriDotTypeGraphName: split length is " +
                    strArr.Length + ", error.");
                return -1;
            }

            strTmp = strArr[1];
            nBegIdx = strTmp.IndexOf("[");
            nEndIdx = strTmp.IndexOf("]");
            strTmp = strTmp.Substring(nBegIdx + 1, nEndIdx - nBegIdx - 1);
            if (Int32.TryParse(strTmp, out nModuleIdx))
            {
                return nModuleIdx;
            }
            return -1;
        }

        public static bool IsRadarInputGraph(string templateName)
        {
            if (templateName == ResourceStringDefinition.security_KLM + " input" ||
                templateName == ResourceStringDefinition.security_KLMs + " input")
                return true;

            return false;
        }

        public static bool IsRadarOutputGraph(string templateName)
        {
            if (templateName == ResourceStringDefinition.security_KLM + " output" ||
                templateName == ResourceStringDefinition.security_KLMs + " output")
                return true;

            return false;
        }

        /// <summary>
        /// Uses Contains instead of equality, so any template name that includes one of the encoder
        /// names also matches.
        /// </summary>
        public static bool IsEncoderGraph(string templateName)
        {
            if (templateName.Contains(ResourceStringDefinition.ABEncoder) ||
                templateName.Contains(ResourceStringDefinition.sincosEncoder) ||
                templateName.Contains(ResourceStringDefinition.SSIEncoder))
                return true;

            return false;
        }

        //negate
        public static bool IsFBCanNegate(string templateName)
        {
            if (templateName == ResourceStringDefinition.and ||
                templateName == ResourceStringDefinition.or ||
                templateName == ResourceStringDefinition.rstrigger ||
                templateName == ResourceStringDefinition.more_route ||
                templateName == ResourceStringDefinition.multiple_release ||
                templateName == ResourceStringDefinition.multiple_memory ||
                templateName == ResourceStringDefinition.binDecoder ||
                templateName == ResourceStringDefinition.multiple_memory ||
                templateName == ResourceStringDefinition.switchSync)
                return true;

            return false;
        }

        public static bool IsFbWithDynamicData(string templateName)
        {
            if (templateName == ResourceStringDefinition.delayer||
                templateName == ResourceStringDefinition.parallelMonitring ||
                templateName == ResourceStringDefinition.sequentMonitring ||
                templateName == ResourceStringDefinition.crossMonitring ||
                templateName == ResourceStringDefinition.LMonitring ||
                templateName == ResourceStringDefinition.pDetectionMonitring ||
                templateName == ResourceStringDefinition.eventCounterUp ||
                templateName == ResourceStringDefinition.eventCounterDown ||
                templateName == ResourceStringDefinition.eventCounterUpDown)
                return true;

            return false;
        }

        /// <summary>
        /// Every counter type accepted here also passes IsFbWithDynamicData.
        /// </summary>
        public static bool IsFbEventCounterType(string templateName)
        {
            if (templateName == ResourceStringDefinition.eventCounterUp ||
                templateName == ResourceStringDefinition.eventCounterDown ||
                templateName == ResourceStringDefinition.eventCounterUpDown)
                return true;

            return false;
        }

        /// <summary>
        /// Decimal division keeps the fraction: 1500 gives 1.5, not 1.
        /// </summary>
        public static decimal MillisecondsToSeconds(long milliseconds)
        {
            return ((decimal)milliseconds / 1000);
        }
    }

    public  class PGCompoundTool : BGTool
    {
        public PGCompoundTool()
            : base(BGToolType.TOOL_COMPOUND)
        {
        }

        /// <summary>
        /// The preview created on the first drag-over. It is never inserted itself; the drop
        /// inserts a clone of it.
        /// </summary>
        private PGCmpntBase m_PGCmpntBase;

        /// <summary>
        /// The canvas position the preview was last accepted at. It is reset to (0,0) on creation,
        /// so the first move offsets the preview by the whole pointer position.
        /// </summary>
        private PointF m_fPtBase;
        /// <summary>
        /// Canvas bounds of the preview, used to repaint the area it last covered.
        /// </summary>
        private RectangleF m_fRectBound;
        /// <summary>
        /// Set once the preview exists. Until then, Cancel only calls the base, and OnDragDrop
        /// returns at once.
        /// </summary>
        private bool m_bInitialize;

        /// <summary>
        /// Whether the last drag position kept the preview fully on the paper. OnDragDrop cancels
        /// when this is false.
        /// </summary>
        private bool m_bAllowed;
        public bool BeAllowed
        {
            get
            {
                return m_bAllowed;
            }

            set
            {
                m_bAllowed = value;
            }
        }

        /// <summary>
        /// Must be set before a drag reaches OnDragOver, which creates the preview from ClassName
        /// through reflection. Cancel resets all four of these fields.
        /// </summary>
        public static AbstractTemplate s_abstractCompoundTemplate = null;
        public static string s_strCompoundGraphName = "";
        public static string s_strCompoundCustomName = "";
        /// <summary>
        /// Only 0 changes the line colour of the preview; -1 is the reset value.
        /// </summary>
        public static int s_nCompoundGraphSafetyType = -1;  // 0===unsafe

        public override void Cancel(Object graphicView)
        {
            if (m_bInitialize)
            {
                m_PGCmpntBase = null;

                DalvaZa pView = (DalvaZa)graphicView;
                if (pView != null)
                {
                    Rectangle rect = pView.CanvasToControl(m_fRectBound);
                    // The rectangle is grown by 6 pixels so pixels just outside the bound are
                    // repainted too; the same margin is used while dragging.
                    rect.Inflate(6, 6);
                    pView.Invalidate(rect, false);
                    pView.Update();
                }
                m_bInitialize = false;

                PGCompoundTool.s_abstractCompoundTemplate = null;
                PGCompoundTool.s_strCompoundGraphName = "";
                PGCompoundTool.s_strCompoundCustomName = "";
                PGCompoundTool.s_nCompoundGraphSafetyType = -1;  // 0===unsafe
                this.m_bAllowed = false;
                pView.SetCursor(Cursors.Default);
            }

            base.Cancel(graphicView);
        }
        
        public virtual BGGraph GetPGCompoundBase()
        {
            return m_PGCmpntBase;
        }

        /// <summary>
        /// Nothing happens on enter, because the preview is built lazily in OnDragOver.
        /// </summary>
        public override void OnDragEnter(DORROVANGraphic graphicDoc, PointF pt)
        {
        }

        public override void OnDragOver(DORROVANGraphic graphicDoc, Point pt)
        {
            DalvaZa pView = (DalvaZa)graphicDoc.GraphicView;

            if (!m_bInitialize)
            {
                // For a read-only document the tool cancels and stays uninitialized. Every later
                // drag-over repeats this check, nothing is drawn, and a drop does nothing.
                if (graphicDoc.IsAllowModify == false)
                {
                    base.Cancel(pView);
                    return;
                }
                Object obj = System.Activator.CreateInstance(System.Type.GetType(PGCompoundTool.s_abstractCompoundTemplate.ClassName));
                m_PGCmpntBase = (PGCmpntBase)obj;

                m_PGCmpntBase.m_graphicBelonged = graphicDoc;

                m_PGCmpntBase.TemplateCompound = s_abstractCompoundTemplate;
                m_PGCmpntBase.GraphName = PGCompoundTool.s_strCompoundGraphName;
                m_PGCmpntBase.CustomGraphName = PGCompoundTool.s_strCompoundCustomName;

                // change the color of the ports of a non-safety graph
                if (PGCompoundTool.s_nCompoundGraphSafetyType == 0)
                {
                    m_PGCmpntBase.ClrLine = BGGraph.s_clrLineUnSafe;
                }
                else if (PGCompoundTool.s_abstractCompoundTemplate.TemplateName == ResourceStringDefinition.diagnosticinput
                    || PGCompoundTool.s_abstractCompoundTemplate.TemplateName == ResourceStringDefinition.diagnosticoutput)
                {
                        m_PGCmpntBase.ClrLine = BGGraph.s_clrLinediag;
                }
                // The bound is recalculated after the template, names and line colour are set, and
                // before GetTrueBound is read into m_fRectBound.
                m_PGCmpntBase.RecalBound();

                m_fRectBound = m_PGCmpntBase.GetTrueBound();
                m_fPtBase.X = 0;
                m_fPtBase.Y = 0;
                m_bInitialize = true;
            }
            else
            {
                // Later calls resync the bound from the preview, invalidate it grown by 6 and
                // clipped to the visible canvas, and Refresh at once. This erases the old shadow
                // before the new one is drawn directly.
                m_fRectBound = m_PGCmpntBase.GetTrueBound();

                // invalidate last shadow

                RectangleF rectOld = m_fRectBound;
                Rectangle pClient = pView.ClientRectangle;
                RectangleF rectClient = pView.ControlToCanvas(pClient);
                rectOld.Inflate(6, 6);
                rectOld.Intersect(rectClient);
                Rectangle rect = pView.CanvasToControl(rectOld);
                pView.Invalidate(rect, false);
                pView.Refresh();
            }

            PointF pt1 = PointF.Empty;

            if (graphicDoc.IsSnapToGrid)
            {
                pt1 = pView.SnapToGrid(pt);
            }
            else
            {
                pt1 = pView.ControlToCanvas(pt);
            }

            // The delta is measured from the last accepted position: base (10,10) and pointer
            // (15,12) give (5,2).
            PointF ptDelta = new PointF(pt1.X - m_fPtBase.X, pt1.Y - m_fPtBase.Y);
            RectangleF rect1 = graphicDoc.PaperRect;
            RectangleF rect2 = BGCommonDef.Offset(m_fRectBound, ptDelta);
            rect1.Intersect(rect2);

            pView.GetCurrCursor();

            // Intersecting with the paper changes rect1 only when the moved bound reaches outside
            // the paper. Then the move is refused with the No cursor and the base is kept, so the
            // next delta still starts from the last accepted spot.
            if (rect1 != rect2)
            {
                m_bAllowed = false;
                pView.SetCursor(Cursors.No);
                return;
            }
            m_bAllowed = true;

            m_PGCmpntBase.Offset(ptDelta);

            Rectangle rt = pView.ClientRectangle;
            RectangleF view = pView.ControlToCanvas(rt);

            view.Intersect(rect2);

            // draw new one
            Graphics g = pView.CreateGraphics();
            // The preview is drawn straight onto a Graphics from the control, clipped to the
            // visible part of the moved bound, instead of through a paint cycle. It is disposed
            // right after drawing.
            pView.AdjustGraphics(g);
            g.SetClip(view);
            m_PGCmpntBase.Draw(g, view, false);
            g.Dispose();

            // The bound and base advance only after an accepted move, so they stay in step with
            // the preview's offset.
            m_fRectBound = BGCommonDef.Offset(m_fRectBound, ptDelta);
            m_fPtBase = pt1;
        }

        public override void OnDragDrop(DORROVANGraphic graphicDoc, PointF pt)
        {
            if (!m_bInitialize) return;

            DalvaZa pView = (DalvaZa)graphicDoc.GraphicView;

            if (m_bAllowed == false)
            {
                Cancel(pView);
                return;
            }
            else
            {
                // The checks run in this order, and each failure shows a message and cancels.
                // First, an output already used in its logic unit. Then, for function blocks, the
                // unit total and the per-type limit. Last, an encoder input already used in the
                // shared EPU.
                if (pView.CheckIfOutputUsedInItsLogicUnit(m_PGCmpntBase))
                {
                    MessageBox.Show(ResourceStringDefinition.outputUsed, ResourceStringDefinition.prompt, MessageBoxButtons.OK);
                    Cancel(pView);
                    return;
                }

                // IsSubclassOf is true only for types derived from PGCmpntFuncBlock, not for that
                // class itself.
                if (m_PGCmpntBase.GetType().IsSubclassOf(typeof(PGCmpntFuncBlock)))
                {
                    if (true == IsFbCountExceed(graphicDoc.LogicUnitID, pView))
                    {
                        MessageBox.Show(ResourceStringDefinition.fbCountReachedMax, ResourceStringDefinition.prompt, MessageBoxButtons.OK);
                        Cancel(pView);
                        return;
                    }

                    // number exceed limit, can not insert
                    if (true == IsOneFbCountExceed(graphicDoc.LogicUnitID, pView, m_PGCmpntBase.GraphName))
                    {
                        MessageBox.Show(ResourceStringDefinition.fbCountReachedMax, ResourceStringDefinition.prompt, MessageBoxButtons.OK);
                        Cancel(pView);
                        return;
                    }
                }
                if (pView.EncInputIsExistInShareEPU(m_PGCmpntBase, PGCompoundTool.s_abstractCompoundTemplate.TemplateName))
                {
                    MessageBox.Show(ResourceStringDefinition.promptEncInputBothUse, ResourceStringDefinition.prompt, MessageBoxButtons.OK);
                    Cancel(pView);
                    return;
                }
                else
                {
                    // After all checks pass, a SetProperties event sets ChangeconfigIsConfirmed to
                    // "1" before insertion.
                    string strConfigIsConfimed = "1";
                    SetPropertiesEventArgs pEvtArgs = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", strConfigIsConfimed, "");
                    pView.EventHandlers(EventType.SetProperties, pEvtArgs);
                }
            } 
           
           // A clone is inserted, so the preview can be discarded by Cancel without touching the
           // document.
           BGGraph graph = m_PGCmpntBase.Clone();

            NewAction action = new NewAction(graphicDoc, graph);
            // Only when the action succeeds are the component's error and disable states updated
            // and the area repainted. Cancel runs either way to reset the tool and its static
            // fields.
            if (action.Do())
            {
                LogicGraphic pDoc = (LogicGraphic)graphicDoc;
                ChangeSelfAndNotify(pDoc, (PGCmpntBase)graph);

                Rectangle rect1 = pView.CanvasToControl(m_fRectBound);
                rect1.Inflate(6, 6);
                pView.Invalidate(rect1);

                pView.Refresh();
                pDoc.UpdateAllViews(null, ViewUpdateType.UPDATE_RECT, m_fRectBound);
            }
            Cancel(pView);
        }
  
        public override void OnDragLeave(DORROVANGraphic graphicDoc)
        {
        }

        public void ChangeSelfAndNotify(LogicGraphic graphicDoc
              , PGCmpntBase cmpntBase)
        {
            // Only function-block subclasses are affected. Each one reports its own error state
            // against the document, and the lidar output detect block and the radar series blocks
            // are also disabled.
            if (cmpntBase.GetType().IsSubclassOf(typeof(PGCmpntFuncBlock)))
            {
                cmpntBase.ErrorItself(graphicDoc);
                if (cmpntBase.TemplateName == ResourceStringDefinition.lidarOutputDetect ||
                    PGCommonDef.IsDZSRadarSeriesFb(cmpntBase.TemplateName))
                {
                    cmpntBase.DisableItself(graphicDoc);
                }
            }
        }

        /*@brief check if move a Fb in is the last one that can be added.currently we only
         * process fb
         * @param nLogicUnitID the ID of the logic unit to be processed
         * @param graphicView logic view 
         */
        public bool IsFbCountExceed(int nLogicUnitID,DalvaZa graphicView)
        {
            // The count comes from a GetProperties event keyed by the unit ID as text. m_strValue
            // must return as an integer string for Convert.ToInt32.
            string FbCountName = Convert.ToString(nLogicUnitID); 
            GetPropertiesEventArgs pEvtArgs = new GetPropertiesEventArgs("GetLgcUnitFbTotalCount", FbCountName, "");
            graphicView.EventHandlers(EventType.GetProperties, pEvtArgs);
            // Unit 0 allows 255 blocks and every other unit allows 40. The result is true once the
            // count has reached the limit: unit 3 holding 40 blocks returns true, so a 41st cannot
            // be dropped.
            if (nLogicUnitID == 0)
            {
                if (Convert.ToInt32(pEvtArgs.m_strValue) < 255)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                if (Convert.ToInt32(pEvtArgs.m_strValue) < 40)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /*@brief check if a FB count exceed the allowed value
        * @param nLogicUnitID the ID of the logic unit to be processed 
        * @param graphicView logic view 
        * @param strTemplateName the type of FB to be processed
        * return true means the count is going to exceed the limit
        * return false means not
        */
        public bool IsOneFbCountExceed(int nLogicUnitID, DalvaZa graphicView,string strTemplateName)
        {
            // Only the three monitoring types and the radar series types are limited; every other
            // template returns false.
            if (strTemplateName != ResourceStringDefinition.parallelMonitring &&
                strTemplateName != ResourceStringDefinition.sequentMonitring &&
                strTemplateName != ResourceStringDefinition.crossMonitring &&
                !PGCommonDef.IsDZSRadarSeriesFb(strTemplateName))
            {
                return false;
            }

            string FbCountName;
            // The three monitoring types share one combined limit, and each count is queried with
            // a key of the form unit#name#1. A sum of 10 already returns true, for example 4
            // parallel + 3 sequential + 3 cross.
            if (strTemplateName.Contains(ResourceStringDefinition.monitring))
            {
                int nMagFbCount = 0;
                FbCountName = Convert.ToString(nLogicUnitID) + "#" + ResourceStringDefinition.parallelMonitring + "#1" ;
                GetPropertiesEventArgs pEvtArgs = new GetPropertiesEventArgs("GetLgcUnitOneFbTotalCount", FbCountName, "");
                graphicView.EventHandlers(EventType.GetProperties, pEvtArgs);
                nMagFbCount += Convert.ToInt32(pEvtArgs.m_strValue);
                
                FbCountName = Convert.ToString(nLogicUnitID) + "#" + ResourceStringDefinition.sequentMonitring + "#1";
                pEvtArgs = new GetPropertiesEventArgs("GetLgcUnitOneFbTotalCount", FbCountName, "");
                graphicView.EventHandlers(EventType.GetProperties, pEvtArgs);
                nMagFbCount += Convert.ToInt32(pEvtArgs.m_strValue);

                FbCountName = Convert.ToString(nLogicUnitID) + "#" + ResourceStringDefinition.crossMonitring + "#1";
                pEvtArgs = new GetPropertiesEventArgs("GetLgcUnitOneFbTotalCount", FbCountName, "");
                graphicView.EventHandlers(EventType.GetProperties, pEvtArgs);
                nMagFbCount += Convert.ToInt32(pEvtArgs.m_strValue);

                if (nMagFbCount < 10)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // only one lidar zone switch can use in every logic module
                FbCountName = Convert.ToString(nLogicUnitID) + "#" + ResourceStringDefinition.lidarZoneSwitch + "#0";
                GetPropertiesEventArgs pEvtArgs = new GetPropertiesEventArgs("GetLgcUnitOneFbTotalCount", FbCountName, "");
                graphicView.EventHandlers(EventType.GetProperties, pEvtArgs);
                int nLidarZoneSwitchCount = Convert.ToInt32(pEvtArgs.m_strValue);

                FbCountName = Convert.ToString(nLogicUnitID) + "#" + ResourceStringDefinition.lidarZoneSwitch2 + "#0";
                pEvtArgs = new GetPropertiesEventArgs("GetLgcUnitOneFbTotalCount", FbCountName, "");
                graphicView.EventHandlers(EventType.GetProperties, pEvtArgs);
                int nLidarZoneSwitchCount2 = Convert.ToInt32(pEvtArgs.m_strValue);

                // Returns true if either zone-switch type already exists in the unit (keys end in
                // #0), so a second block of either kind is refused.
                if (nLidarZoneSwitchCount < 1 && nLidarZoneSwitchCount2 == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

    }
}
