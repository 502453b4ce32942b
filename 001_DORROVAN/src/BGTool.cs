/*
 * Base class for editing tools. Each tool registers itself in a static list when constructed, and
 * one static current tool is chosen from that list by tool type. The mouse state (down point, last
 * point, left-press count and first flag) is static, so all tools share it. The base mouse
 * handlers only record that state, and subclasses override the handlers they need. Cancel and
 * DefaultTool fall back to the select tool.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;

namespace DORROVAN
{
    public class BGTool
    {
        /// <summary>
        /// Tools are never removed from the list. If two tools share a type, FindTool always
        /// returns the one registered first.
        /// </summary>
        public BGTool(BGToolType eToolType)
        {
            m_eToolType = eToolType;
            s_toolsList.Add(this);
        }

        public BGToolType ToolType
        {
            get { return m_eToolType; }
            set { m_eToolType = value; }
        }

        #region virtual function

        /// <summary>
        /// Resets only the shared click state; the current tool stays selected.
        /// </summary>
        public virtual void Finish()
        {
            s_nLMouseDownCount = 0;
            s_bFirst = true;  
        }

        /// <summary>
        /// The current tool becomes null if no select tool has been constructed.
        /// </summary>
        public static void DefaultTool()
        {
            s_currentTool = FindTool(BGToolType.TOOL_SELECT);
            s_nLMouseDownCount = 0;
            s_bFirst = true;
        }

        public void OperateEnd(bool bUpdateDb, DORROVANGraphic bgGraphic, BGGraph graph) { 
            
        }

        /// <summary>
        /// Linear search in registration order; returns null when no tool of that type exists.
        /// </summary>
        public static BGTool FindTool(BGToolType eToolType)
        {
            BGTool software = null;
            for (int i = 0; i < s_toolsList.Count; i++)
            {
                software = s_toolsList[i];
                if (software.m_eToolType == eToolType)
                {
                    return software;
                }
            }
            return null;
        }

        /// <summary>
        /// The old tool is cancelled first, and the base Cancel sets the current tool to the select
        /// tool before it is overwritten here. An unregistered type leaves the current tool null,
        /// so the next call skips Cancel.
        /// </summary>
        public static void SelectTool(BGToolType eToolType, object graphicView)
        {
            //如果已经存在工具
            if (s_currentTool != null)
            {
                s_currentTool.Cancel(graphicView);
            }
            s_currentTool = FindTool(eToolType);


        }

        public static BGTool GetCurrentTool()
        {
            return s_currentTool;
        }

        public virtual void Cancel(object view)
        {
            DefaultTool();
        }

        public virtual void OnDragEnter(DORROVANGraphic graphicDoc, PointF pt)
        {

        }
        public virtual void OnDragOver(DORROVANGraphic graphicDoc, Point pt)
        {
            
        }
        public virtual void OnDragDrop(DORROVANGraphic graphicDoc, PointF pt)
        {
            
        }
        public virtual void OnDragLeave(DORROVANGraphic graphicDoc)
        {
            
        }
        /// <summary>
        /// Each press counts up; mouse-up clears the points but not the count, which only Finish
        /// and DefaultTool reset.
        /// </summary>
        public virtual void OnMouseDown(DORROVANGraphic graphicDoc, Point pt)
        {
            s_ptLast = pt;
            s_ptDown = pt;
            ++s_nLMouseDownCount;
        }
        public virtual void OnMouseMove(DORROVANGraphic graphicDoc, Point pt)
        {
            s_ptLast = pt;
        }
        public virtual void OnMouseUp(DORROVANGraphic graphicDoc, Point pt)
        {
            s_ptLast = Point.Empty;
            s_ptDown = Point.Empty;
        }

        public virtual void OnRMouseUp(DORROVANGraphic graphicDoc, Point pt)
        {
            
        }
        #endregion

        protected BGToolType m_eToolType;


        protected static Point s_ptDown;
        /// <summary>
        /// Shared by every tool, so switching tools keeps the count unless Finish or DefaultTool
        /// runs.
        /// </summary>
        protected static int s_nLMouseDownCount = 0;
        protected static bool s_bFirst = true;
        protected static Point s_ptLast;


        private static List<BGTool> s_toolsList = new List<BGTool>();
        private static BGTool s_currentTool = null;
    }
}
