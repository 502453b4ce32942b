/*
 * A Panel-derived canvas whose fields hold mouse, clip, zoom, double-click and active-element
 * state, plus context menus, a tooltip and a timer. The methods in this part are property editors,
 * one per function-block attribute type. Each editor casts the shared FbAttributes to its concrete
 * type, loads it into a modal configuration form, takes a reflection deep copy as a snapshot, and
 * shows the form. Every editor except EditProperties_SwitchMonitor handles OK by stamping
 * LogicGraphic.lastEditTime and raising a SetProperties event. All of them handle Cancel by
 * rebinding the caller's ref argument to the snapshot, and the types that have an input list also
 * get their pre-dialog list back. The user32 and gdi32 imports expose cursor clipping, device
 * contexts, focus lookup and pixel reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
namespace DalvaZa
{
    public partial class DalvaZa : Panel
    {
        /// <summary>
        /// Protected, so derived panels share this LogicGraphic reference. It starts null, so any
        /// reader that runs before it is assigned has to allow for null.
        /// </summary>
        protected LogicGraphic m_graphic = null;
        private Rectangle m_rectUpdate;
        private RectangleF m_fRectClip;
        private float m_fScaleOld;
        private Point m_ptCanvasBuf;
        /// <summary>
        /// These mouse fields are public and mutable, so code outside the panel can read or
        /// overwrite the press flag and the recorded points directly.
        /// </summary>
        public bool m_bLeftMouseKeyFlag = false;
        public Point m_ptMouseDown = new Point(0, 0);
        public Point m_ptLMouseUp = new Point(0, 0);
        public Point m_ptRMouseUp = new Point(0, 0);
        long m_tmMouseDown = 0;
        
        /// <summary>
        /// Held as a plain int rather than the ACTION_TYPE enum, so comparisons against enum
        /// members need the same cast used in this initialiser. It starts at LINK_NONE.
        /// </summary>
        public int m_nActionType = (int)ACTION_TYPE.LINK_NONE; 

        private Rectangle _doubleClickRectangle;
        private bool _isDoubleClick;
        private int _milliseconds;

        /// <summary>
        /// Four separate BGGraph references that all start null. Each can point at a different
        /// element independently, and null means no element is held in that slot.
        /// </summary>
        public DORROVAN.BGGraph m_graphMouseDown = null;
        public DORROVAN.BGGraph m_activeGraph = null;       //当前激活的元件
        public DORROVAN.BGGraph m_activeGraphInSimMd = null;//当前激活的元件
        public DORROVAN.BGGraph m_activeGraphInForceMd = null;//当前激活的元件

        /// <summary>
        /// BufferedGraphics implements IDisposable. A buffer held here has to be disposed when it
        /// is replaced or when the panel goes away, so that its GDI resources are freed.
        /// </summary>
        protected BufferedGraphics m_MemoryDC;
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip_info;
        private ContextMenuStrip contextMenuStrip_graph;
        private ToolStripMenuItem tsmi_del;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmi_edit;
        private ContextMenuStrip contextMenuStrip_blank;
        private ToolStripMenuItem tsmi_addJumpAddrSrc;
        private ContextMenuStrip contextMenuStrip_linkLine;
        private ToolStripMenuItem tsmi_deleteLinkLine;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmi_rename;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmi_addJumpAddrDst;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsmi_jump;
        private ContextMenuStrip contextMenuStrip_force;
        private ToolStripMenuItem tsmi_force0;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem tsmi_force1;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem tsmi_removeforce;
        /// <summary>
        /// With System.Windows.Forms imported and no other timer namespace in scope, this resolves
        /// to the Forms Timer, whose Tick runs on the UI thread that owns the panel.
        /// </summary>
        private Timer fb_timer;
        #region 方法   
        #region PInvoke
        /// <summary>
        /// Confines the system cursor to a screen-coordinate rectangle. The confinement is
        /// system-wide, not tied to this window, and lasts until another ClipCursor call changes
        /// it.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool ClipCursor(ref Rectangle lpRect); //限制鼠标移动区域，设置该矩形区域为活动桌面

        /// <summary>
        /// Each HDC obtained here has to be handed back through ReleaseDC with the same window
        /// handle, or the device context is not returned to the system.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hwnd);          // 获取设备上下文

        /// <summary>
        /// Returns 1 when the device context was released and 0 when it was not.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        /// <summary>
        /// Returns IntPtr.Zero when the calling thread's message queue has no window with keyboard
        /// focus.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr GetFocus();              //检索具有输入焦点线程的窗口的句柄。

        /// <summary>
        /// The uint result is a COLORREF with red in the lowest byte, then green, then blue.
        /// CLR_INVALID comes back when the point lies outside the DC's clipping region.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern uint GetPixel(IntPtr hdc, int nXPos, int nYPos); //取得一个设备上下文有关的内存设置的取像素点的RGB值。
        
        
     #endregion
        #endregion
        //////逻辑元件属性的修改方法/////
        public void EditProperties_And(ref FbAttributes fbAttbt)
        {
            // fbAttbt has to hold an AndAttributes. Otherwise the as-cast yields null and the read
            // of theAttbt.input two lines down throws NullReferenceException.
            AndAttributes theAttbt = fbAttbt as AndAttributes;//类型转换
            And frmConfig = new And();
            frmConfig.Setand(theAttbt);
            // The form is loaded first from the whole attribute object and then, through the
            // overload, from its input list. Both loads have to run before frmConfig.input is read
            // below.
            frmConfig.Setand(theAttbt.input);
            AndAttributes currConfig_onlyOne = new AndAttributes();
            // The snapshot is a reflection deep copy of the form's attribute object, taken before
            // the dialog opens. It is the object the Cancel path hands back to the caller.
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currAndAttributes);

            List<int> currList_disable = new List<int>(); //新建一个list用来保存theAttbt中的disable属性
            //not very efficient,but not output error
            currList_disable = theAttbt.SetAndAttributes(frmConfig.input);

            // Copies the form's change value into its attribute object's Change property before
            // the form is shown, so the dialog opens with that value already set.
            frmConfig.m_currAndAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            // ShowDialog has returned by this point, so DialogResult is final. Only OK and Cancel
            // are handled. Any other result leaves theAttbt as the pre-dialog apply call left it,
            // and no event is raised.
            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // Applies frmConfig.input again, now after the dialog, onto the live attribute
                // object. The list this call returns is not kept on this path.
                theAttbt.SetAndAttributes(frmConfig.input);
                // lastEditTime is static on LogicGraphic, so this local-time stamp is shared by
                // every editor in this class and by every panel instance.
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                // The event payload has the key ChangeconfigIsConfirmed, the value "1" and an
                // empty third argument. It reaches listeners through EventHandlers with
                // EventType.SetProperties.
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            // This is a separate if rather than an else. A result that is neither OK nor Cancel
            // therefore skips both branches.
            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // fbAttbt is passed by ref, so this rebinds the caller's variable to the snapshot.
                // The local theAttbt still points at the original object and keeps any changes
                // made to it during the dialog.
                fbAttbt = currConfig_onlyOne;
                //成功地将子窗口的 DialogResult 属性赋值为 
                //Cancel 也就是说 子对话框点击取消后事件函数的最后返回值 DialogResult.Cancel
                //恢复原来值的操作如下可以达到预想的效果,给List要重新赋值 theAttbt.input = currList_disable;
                (fbAttbt as AndAttributes).input = currList_disable;
            }


            // Dispose releases the form's window handle and child controls. Setting the local to
            // null has no effect outside this method.
            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_Or(ref FbAttributes fbAttbt)
        {
            // Same sequence as EditProperties_And, but with OrAttributes and the Or form. A non-Or
            // argument makes theAttbt null, so theAttbt.input throws.
            OrAttributes theAttbt = fbAttbt as OrAttributes;//类型转换
            Or frmConfig = new Or();
            frmConfig.Setor(theAttbt);
            frmConfig.Setor(theAttbt.input);
            OrAttributes currConfig_onlyOne = new OrAttributes();
            // Copied from frmConfig.m_currOrAttributes after both Setor calls, so the snapshot is
            // whatever the form holds after loading, not theAttbt read directly.
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currOrAttributes);

            List<int> currList_disable = new List<int>(); //新建一个list用来保存theAttbt中的disable属性
            //not very efficient,but not output error
            currList_disable = theAttbt.SetOrAttributes(frmConfig.input);

            frmConfig.m_currOrAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // Applies the dialog's edited input onto the live OrAttributes before the
                // timestamp and the event, so listeners run after the new inputs are in place.
                theAttbt.SetOrAttributes(frmConfig.input);
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Rebinds the caller's reference to the pre-dialog copy. The input list is then
                // replaced by the one captured before ShowDialog.
                fbAttbt = currConfig_onlyOne;
                //成功地将子窗口的 DialogResult 属性赋值为 
                //Cancel 也就是说 子对话框点击取消后事件函数的最后返回值 DialogResult.Cancel
                //恢复原来值的操作如下可以达到预想的效果,给List要重新赋值 theAttbt.input = currList_disable;
                (fbAttbt as OrAttributes).input = currList_disable;
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_RSTrigger(ref FbAttributes fbAttbt)
        {
            // There is no input-list step in this editor. The form is loaded once, and the OK
            // branch only stamps the time and raises the event without applying anything back to
            // theAttbt.
            RStriggerAttributes theAttbt = fbAttbt as RStriggerAttributes;//类型转换
            RStrigger frmConfig = new RStrigger();
            frmConfig.SetRStrigger(theAttbt);
            RStriggerAttributes currConfig_onlyOne = new RStriggerAttributes();
            // The snapshot comes from the form's m_currRStriggerAttributes after SetRStrigger has
            // run.
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currRStriggerAttributes);

            frmConfig.m_currRStriggerAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            // The attributes are not re-applied on OK. The object passed in stays as the dialog
            // left it, and listeners are told through the event.
            if (frmConfig.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Cancel only swaps the caller's reference for the snapshot. There is no list to
                // restore for this type.
                fbAttbt = currConfig_onlyOne;
                //成功地将子窗口的 DialogResult 属性赋值为 
                //Cancel 也就是说 子对话框点击取消后事件函数的最后返回值 DialogResult.Cancel
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_Delayer(ref FbAttributes fbAttbt)
        {
            // Same pattern as the RS trigger editor: single load, reflection snapshot, and an OK
            // branch that only stamps and notifies. A non-Delayer argument reaches Setdelayer as
            // null.
            DelayerAttributes theAttbt = fbAttbt as DelayerAttributes;//类型转换
            Delayer frmConfig = new Delayer();
            frmConfig.Setdelayer(theAttbt);
            DelayerAttributes currConfig_onlyOne = new DelayerAttributes();
            // Snapshot of m_currdelayerAttributes, taken after Setdelayer and before the Change
            // assignment and the dialog.
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currdelayerAttributes);

            frmConfig.m_currdelayerAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Rebinds the caller's variable to the pre-dialog copy. theAttbt is not touched on
                // this path.
                fbAttbt = currConfig_onlyOne;
                //成功地将子窗口的 DialogResult 属性赋值为 
                //Cancel 也就是说 子对话框点击取消后事件函数的最后返回值 DialogResult.Cancel
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_SingleRout(ref FbAttributes fbAttbt)
        {
            // A single-load editor with no input list. Its form's attribute field is named
            // m_currOrAttributes, and that field is both the snapshot source and the Change
            // target.
            SingleRouteAttributes theAttbt = fbAttbt as SingleRouteAttributes;//类型转换
            SingleRoute frmConfig = new SingleRoute();
            frmConfig.SetSingleRoute(theAttbt);
            SingleRouteAttributes currConfig_onlyOne = new SingleRouteAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currOrAttributes);

            frmConfig.m_currOrAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // The OK branch does not apply anything back to theAttbt. It only updates the
                // shared edit time and raises the event.
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                fbAttbt = currConfig_onlyOne;
                //成功地将子窗口的 DialogResult 属性赋值为 
                //Cancel 也就是说 子对话框点击取消后事件函数的最后返回值 DialogResult.Cancel
            }


            frmConfig.Dispose();
            frmConfig = null;
        }

        public void EditProperties_MoreRout(ref FbAttributes fbAttbt)
        {
            // Follows the EditProperties_And flow with MoreRouteAttributes. The first load passes
            // the object and the second passes its input list.
            MoreRouteAttributes theAttbt = fbAttbt as MoreRouteAttributes;//类型转换
            MoreRoute frmConfig = new MoreRoute();
            frmConfig.SetMoreRoute(theAttbt);
            frmConfig.SetMoreRoute(theAttbt.input);
            MoreRouteAttributes currConfig_onlyOne = new MoreRouteAttributes();
            // Snapshot taken from m_currMoreRouteAttributes after both SetMoreRoute calls.
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currMoreRouteAttributes);

            List<int> currList_disable = new List<int>(); //新建一个list用来保存theAttbt中的disable属性
            //not very efficient,but not output error
            currList_disable = theAttbt.SetMoreRouteAttributes(frmConfig.input);

            frmConfig.m_currMoreRouteAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // Applies the dialog's input onto the live object. This is the second
                // SetMoreRouteAttributes call in the method.
                theAttbt.SetMoreRouteAttributes(frmConfig.input);
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // The caller gets the snapshot, and its input list is then replaced with the
                // pre-dialog list.
                fbAttbt = currConfig_onlyOne;
                //成功地将子窗口的 DialogResult 属性赋值为 
                //Cancel 也就是说 子对话框点击取消后事件函数的最后返回值 DialogResult.Cancel
                //恢复原来值的操作如下可以达到预想的效果,给List要重新赋值 theAttbt.input = currList_disable;
                (fbAttbt as MoreRouteAttributes).input = currList_disable;
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_MultiRelease(ref FbAttributes fbAttbt)
        {
            // A non-MultiRelease argument leaves theAttbt null, and the cast Release read on the
            // next line but one throws.
            MultiReleaseAttributes theAttbt = fbAttbt as MultiReleaseAttributes;//类型转换
            MultiRelease frmConfig = new MultiRelease();
            frmConfig.SetMultiRelease(theAttbt);
            // The overload takes the input list plus Release cast to int. The form's release value
            // is later passed back together with input, both before the dialog and on OK.
            frmConfig.SetMultiRelease(theAttbt.input, (int)theAttbt.Release);
            MultiReleaseAttributes currConfig_onlyOne = new MultiReleaseAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currMultiReleaseAttributes);

            List<int> currList_disable = new List<int>(); //新建一个list用来保存theAttbt中的disable属性
            //not very efficient,but not output error
            currList_disable = theAttbt.SetMultiReleaseAttributes(frmConfig.input, frmConfig.release);

            frmConfig.m_currMultiReleaseAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // Applies both the edited input and the edited release value to the live object.
                theAttbt.SetMultiReleaseAttributes(frmConfig.input, frmConfig.release);
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Restores the caller's object to the snapshot. Only input is reassigned
                // afterwards; release comes from the snapshot as copied.
                fbAttbt = currConfig_onlyOne;
                //成功地将子窗口的 DialogResult 属性赋值为 
                //Cancel 也就是说 子对话框点击取消后事件函数的最后返回值 DialogResult.Cancel
                //恢复原来值的操作如下可以达到预想的效果,给List要重新赋值 theAttbt.input = currList_disable;
                (fbAttbt as MultiReleaseAttributes).input = currList_disable;
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_MultiMemory(ref FbAttributes fbAttbt)
        {
            // Same two-value flow as the multi-release editor, with Save taking the place of
            // Release.
            MultiMemoryAttributes theAttbt = fbAttbt as MultiMemoryAttributes;//类型转换
            MultiMemory frmConfig = new MultiMemory();
            // On this form the loaders are named SetMultiRelease. The int argument passed to the
            // second one is Save, and frmConfig.save pairs with input in both apply calls.
            frmConfig.SetMultiRelease(theAttbt);
            frmConfig.SetMultiRelease(theAttbt.input, (int)theAttbt.Save);
            MultiMemoryAttributes currConfig_onlyOne = new MultiMemoryAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currMultiMemoryAttributes);

            List<int> currList_disable = new List<int>(); //新建一个list用来保存theAttbt中的disable属性
            //not very efficient,but not output error
            currList_disable = theAttbt.SetMultiMemoryAttributes(frmConfig.input, frmConfig.save);

            frmConfig.m_currMultiMemoryAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // Writes the dialog's input and save values back onto the live
                // MultiMemoryAttributes.
                theAttbt.SetMultiMemoryAttributes(frmConfig.input, frmConfig.save);
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // The caller's variable now refers to the pre-dialog copy, with input reset to the
                // captured list.
                fbAttbt = currConfig_onlyOne;
                //成功地将子窗口的 DialogResult 属性赋值为 
                //Cancel 也就是说 子对话框点击取消后事件函数的最后返回值 DialogResult.Cancel
                //恢复原来值的操作如下可以达到预想的效果,给List要重新赋值 theAttbt.input = currList_disable;
                (fbAttbt as MultiMemoryAttributes).input = currList_disable;
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_SwitchSynchronization(ref FbAttributes fbAttbt)
        {
            // Another input-list editor. It loads the whole object first and then its input
            // through the overload.
            SwitchSynchronizationAttributes theAttbt = fbAttbt as SwitchSynchronizationAttributes;//类型转换
            SwitchSynchronization frmConfig = new SwitchSynchronization();
            frmConfig.SetSwitchSynchronization(theAttbt);
            frmConfig.SetSwitchSynchronization(theAttbt.input);
            SwitchSynchronizationAttributes currConfig_onlyOne = new SwitchSynchronizationAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currSwitchSynchronizationAttributes);

            List<int> currList_disable = new List<int>(); //新建一个list用来保存theAttbt中的disable属性
            //not very efficient,but not output error
            currList_disable = theAttbt.SetSwitchSynchronizationAttributes(frmConfig.input);

            frmConfig.m_currSwitchSynchronizationAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // Applies the dialog's input onto the live object before the shared timestamp and
                // the event.
                theAttbt.SetSwitchSynchronizationAttributes(frmConfig.input);
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Rebinds the caller's reference to the snapshot. The input list is restored right
                // after.
                fbAttbt = currConfig_onlyOne;
                //成功地将子窗口的 DialogResult 属性赋值为 
                //Cancel 也就是说 子对话框点击取消后事件函数的最后返回值 DialogResult.Cancel
                //恢复原来值的操作如下可以达到预想的效果,给List要重新赋值 theAttbt.input = currList_disable;
                (fbAttbt as SwitchSynchronizationAttributes).input = currList_disable;
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_ErrorOutput(ref FbAttributes fbAttbt)
        {
            // Input-list editor for ErrorOutputAttributes. A wrong attribute type makes theAttbt
            // null, and theAttbt.input throws.
            ErrorOutputAttributes theAttbt = fbAttbt as ErrorOutputAttributes;//类型转换
            ErrorOutput frmConfig = new ErrorOutput();
            frmConfig.SetErrorOutput(theAttbt);
            frmConfig.SetErrorOutput(theAttbt.input);
            ErrorOutputAttributes currConfig_onlyOne = new ErrorOutputAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currErrorOutputAttributes);

            List<int> currList_disable = new List<int>(); //新建一个list用来保存theAttbt中的disable属性
            //not very efficient,but not output error
            currList_disable = theAttbt.SetErrorOutputAttributes(frmConfig.input);

            frmConfig.m_currErrorOutputAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // Commits the edited input list to the live attribute object.
                theAttbt.SetErrorOutputAttributes(frmConfig.input);
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Caller receives the pre-dialog copy. Its input is then set to the captured list.
                fbAttbt = currConfig_onlyOne;
                //成功地将子窗口的 DialogResult 属性赋值为 
                //Cancel 也就是说 子对话框点击取消后事件函数的最后返回值 DialogResult.Cancel
                //恢复原来值的操作如下可以达到预想的效果,给List要重新赋值 theAttbt.input = currList_disable;
                (fbAttbt as ErrorOutputAttributes).input = currList_disable;
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_BinaryDecoder(ref FbAttributes fbAttbt)
        {
            // Single-load editor with no input list. The same SetBinaryDecoder call is used both
            // to load the form and on OK.
            BinaryDecoderAttributes theAttbt = fbAttbt as BinaryDecoderAttributes;//类型转换
            BinaryDecoder frmConfig = new BinaryDecoder();
            frmConfig.SetBinaryDecoder(theAttbt);
            BinaryDecoderAttributes currConfig_onlyOne = new BinaryDecoderAttributes();
            // Snapshot of m_currBinaryDecodeAttributes after the form has been loaded.
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currBinaryDecodeAttributes);

            frmConfig.m_currBinaryDecodeAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // On OK the form's SetBinaryDecoder runs again with theAttbt, before the time
                // stamp and the event.
                frmConfig.SetBinaryDecoder(theAttbt);
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Cancel swaps in the snapshot. No list has to be restored.
                fbAttbt = currConfig_onlyOne;
                //成功地将子窗口的 DialogResult 属性赋值为 
                //Cancel 也就是说 子对话框点击取消后事件函数的最后返回值 DialogResult.Cancel
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_BinaryEncoder(ref FbAttributes fbAttbt)
        {
            // The encoder form's loader is also named SetBinaryDecoder. Its attribute field is
            // m_currBinaryEncodeAttributes.
            BinaryEncoderAttributes theAttbt = fbAttbt as BinaryEncoderAttributes;//类型转换
            BinaryEncoder frmConfig = new BinaryEncoder();
            frmConfig.SetBinaryDecoder(theAttbt);
            BinaryEncoderAttributes currConfig_onlyOne = new BinaryEncoderAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currBinaryEncodeAttributes);

            frmConfig.m_currBinaryEncodeAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // Same second SetBinaryDecoder call with theAttbt as in the decoder editor, made
                // before the shared time stamp and the event.
                frmConfig.SetBinaryDecoder(theAttbt);
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // The caller's reference is replaced by the reflection copy.
                fbAttbt = currConfig_onlyOne;
                //成功地将子窗口的 DialogResult 属性赋值为 
                //Cancel 也就是说 子对话框点击取消后事件函数的最后返回值 DialogResult.Cancel
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_ChannelAnalysis(ref FbAttributes fbAttbt)
        {
            // Single-load editor whose OK branch calls SetChannelAnalysis with theAttbt again
            // before notifying listeners.
            ChannelAnalysisAttributes theAttbt = fbAttbt as ChannelAnalysisAttributes;//类型转换
            ChannelAnalysis frmConfig = new ChannelAnalysis();
            frmConfig.SetChannelAnalysis(theAttbt);
         
            ChannelAnalysisAttributes currConfig_onlyOne = new ChannelAnalysisAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currChannelAnalysisAttributes);
            
            frmConfig.m_currChannelAnalysisAttributes.Change = frmConfig.change;
           

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // This repeats the loading call with the same object after the dialog closes with
                // OK.
                frmConfig.SetChannelAnalysis(theAttbt);
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
                
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Hands the caller the snapshot taken from m_currChannelAnalysisAttributes.
                fbAttbt = currConfig_onlyOne;
               
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_RadarOutputCheck(ref FbAttributes fbAttbt)
        {
            Radar_output_detectionAttributes theAttbt = fbAttbt as Radar_output_detectionAttributes;//类型转换
            Radar_output_detection frmConfig = new Radar_output_detection();
            // Loads the form once. The OK branch does not pass anything back to theAttbt.
            frmConfig.SetRadar_output_detection(theAttbt);
            Radar_output_detectionAttributes currConfig_onlyOne = new Radar_output_detectionAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currradar_output_detectionAttributes);

            frmConfig.m_currradar_output_detectionAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
               
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
                
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Cancel rebinds the caller's variable to the pre-dialog copy.
                fbAttbt = currConfig_onlyOne;
               
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_RadarZoneSwitch(ref FbAttributes fbAttbt)
        {
            Radar_zone_switchAttributes theAttbt = fbAttbt as Radar_zone_switchAttributes;//类型转换
            Radar_zone_switch frmConfig = new Radar_zone_switch();
           
            // Unlike most editors here, the snapshot is copied from theAttbt itself before the
            // form is loaded.
            Radar_zone_switchAttributes currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(theAttbt);
            
            // After the reflection copy, the list contents are also taken from theAttbt onto the
            // snapshot.
            currConfig_onlyOne.CopyListsFromAttributeObj( theAttbt);

            // The form receives the object together with its line and forward_list lists.
            frmConfig.SetRadar_zone_switch(theAttbt, theAttbt.line,theAttbt.forward_list);

            frmConfig.m_currradar_zone_switchAttributes.Change = frmConfig.change;
           
            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // On OK three setters run in this order: list, then list_forward, then
                // SetAGV1forward with both lists. All three run before the time stamp and the
                // event.
                theAttbt.Setradar_zone_switchAttributes(frmConfig.list);
                theAttbt.Setradar_zone_switchAttributes1(frmConfig.list_forward);
                theAttbt.SetAGV1forward(frmConfig.list, frmConfig.list_forward);
                LogicGraphic.lastEditTime = DateTime.Now;
                
                string tmpChangeconfigIsConfirmed = "1";
               
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // The caller gets the snapshot, whose lists were copied from theAttbt before the
                // dialog.
                fbAttbt = currConfig_onlyOne;
                
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_RadarZoneSwitch2(ref FbAttributes fbAttbt)
        {
            // Same flow as EditProperties_RadarZoneSwitch, using Radar_zone_switch2Attributes and
            // the RadarZoneSwitch2 form, whose loader keeps the name SetRadar_zone_switch.
            Radar_zone_switch2Attributes theAttbt = fbAttbt as Radar_zone_switch2Attributes;//类型转换
            RadarZoneSwitch2 frmConfig = new RadarZoneSwitch2();

            // Snapshot copied from theAttbt directly, then the list contents copied on the next
            // call.
            Radar_zone_switch2Attributes currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(theAttbt);

            currConfig_onlyOne.CopyListsFromAttributeObj(theAttbt);

            frmConfig.SetRadar_zone_switch(theAttbt, theAttbt.line, theAttbt.forward_list);

            frmConfig.m_currradar_zone_switchAttributes.Change = frmConfig.change;

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // Writes list and list_forward onto the live object and then passes both to
                // SetAGV1forward.
                theAttbt.Setradar_zone_switchAttributes(frmConfig.list);
                theAttbt.Setradar_zone_switchAttributes1(frmConfig.list_forward);
                theAttbt.SetAGV1forward(frmConfig.list, frmConfig.list_forward);
                LogicGraphic.lastEditTime = DateTime.Now;

                string tmpChangeconfigIsConfirmed = "1";

                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Restores the caller's reference to the pre-dialog copy, including its lists.
                fbAttbt = currConfig_onlyOne;

            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_ES(ref FbAttributes fbAttbt)
        {
            // Single-load editor whose OK branch only updates the edit time and raises the event.
            Es_monitoringAttributes theAttbt = fbAttbt as Es_monitoringAttributes;//类型转换
            Es_monitoring frmConfig = new Es_monitoring();
            frmConfig.Setes_monitoring(theAttbt);
            Es_monitoringAttributes currConfig_onlyOne = new Es_monitoringAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_curres_monitoringAttributes);

            frmConfig.m_curres_monitoringAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Cancel swaps the caller's reference for the snapshot of
                // m_curres_monitoringAttributes.
                fbAttbt = currConfig_onlyOne;
               
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_SwitchMonitor(ref FbAttributes fbAttbt)
        {
            // Loads the form and takes a snapshot as the other single-load editors do.
            Switch_monitoringAttributes theAttbt = fbAttbt as Switch_monitoringAttributes;//类型转换
            Switch_monitoring frmConfig = new Switch_monitoring();
            frmConfig.Setswitch_monitoring(theAttbt);
            Switch_monitoringAttributes currConfig_onlyOne = new Switch_monitoringAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currswitch_monitoringAttributes);

            frmConfig.m_currswitch_monitoringAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            // Cancel is the only result handled here. An OK close neither stamps lastEditTime nor
            // raises SetProperties.
            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                fbAttbt = currConfig_onlyOne;
                
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_Reset(ref FbAttributes fbAttbt)
        {
            Reset frmConfig = new Reset();
            // The cast result goes straight to Setreset without a local. A non-Reset argument
            // therefore reaches Setreset as null.
            frmConfig.Setreset(fbAttbt as ResetAttributes);
            ResetAttributes currConfig_onlyOne = new ResetAttributes();
            // Snapshot of m_currresetAttributes taken after Setreset and before the dialog opens.
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currresetAttributes);

            frmConfig.m_currresetAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Rebinds the caller's variable to the snapshot.
                fbAttbt = currConfig_onlyOne;
                
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_LightCurtainMonitor(ref FbAttributes fbAttbt)
        {
            // Single-load editor for the light curtain type. Its form field is named
            // m_currlight_curtain_monitoring.
            light_curtain_monitoringAttributes theAttbt = fbAttbt as light_curtain_monitoringAttributes;//类型转换
            Light_curtain_monitoring frmConfig = new Light_curtain_monitoring();
            frmConfig.Setlight_curtain_monitoring(theAttbt);
            light_curtain_monitoringAttributes currConfig_onlyOne = new light_curtain_monitoringAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currlight_curtain_monitoring);

            frmConfig.m_currlight_curtain_monitoring.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                // Stamps the shared edit time. The attributes are not re-applied after the dialog.
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
               
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Returns the pre-dialog copy to the caller through the ref parameter.
                fbAttbt = currConfig_onlyOne;
                
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_IIICTwoHandMonitor(ref FbAttributes fbAttbt)
        {
            IIIC_monitoringAttributes theAttbt = fbAttbt as IIIC_monitoringAttributes;//类型转换
            IIIC_monitoring frmConfig = new IIIC_monitoring();
            // Single-load editor for IIIC_monitoringAttributes, following the same snapshot and
            // OK/Cancel steps.
            frmConfig.SetIIIC_monitoring(theAttbt);
            IIIC_monitoringAttributes currConfig_onlyOne = new IIIC_monitoringAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currIIIC_monitoringAttributes);

            frmConfig.m_currIIIC_monitoringAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Cancel swaps in the snapshot taken before ShowDialog.
                fbAttbt = currConfig_onlyOne;
                
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        /// <summary>
        /// IIIA two-hand monitoring editor.
        /// </summary>
        public void EditProperties_IIIATwoHandMonitor(ref FbAttributes fbAttbt)
        {
            // The snapshot comes from the form's m_currIIIA_monitoringAttributes after
            // SetIIIA_monitoring has loaded it.
            IIIA_monitoringAttributes theAttbt = fbAttbt as IIIA_monitoringAttributes;//类型转换
            IIIA_monitoring frmConfig = new IIIA_monitoring();
            frmConfig.SetIIIA_monitoring(theAttbt);
            IIIA_monitoringAttributes currConfig_onlyOne = new IIIA_monitoringAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currIIIA_monitoringAttributes);

            frmConfig.m_currIIIA_monitoringAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Rebinds the caller's reference to the reflection copy.
                fbAttbt = currConfig_onlyOne;
               
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_ModeSelect(ref FbAttributes fbAttbt)
        {
            Mode_selectionAttributes theAttbt = fbAttbt as Mode_selectionAttributes;//类型转换
            Mode_selection frmConfig = new Mode_selection();
            // Single-load editor. The OK branch notifies listeners without writing anything back
            // to theAttbt.
            frmConfig.Setmode_selection(theAttbt);
            Mode_selectionAttributes currConfig_onlyOne = new Mode_selectionAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currmode_selectionAttributes);

            frmConfig.m_currmode_selectionAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Cancel restores the caller's reference to the snapshot of
                // m_currmode_selectionAttributes.
                fbAttbt = currConfig_onlyOne;
               
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_TolerantDualChannel(ref FbAttributes fbAttbt)
        {
            TolerantDualChannelAttributes theAttbt = fbAttbt as TolerantDualChannelAttributes;//类型转换
            TolerantDualChannel frmConfig = new TolerantDualChannel();
            frmConfig.SetTolerantDualChannel(theAttbt);
            TolerantDualChannelAttributes currConfig_onlyOne = new TolerantDualChannelAttributes();
            // The snapshot source field on this form is m_tolerantDualChannelAttributes, the same
            // field that receives Change below.
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_tolerantDualChannelAttributes);

            frmConfig.m_tolerantDualChannelAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // The caller's variable is rebound to the pre-dialog copy.
                fbAttbt = currConfig_onlyOne;
                
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
        public void EditProperties_sequentialMuting(ref FbAttributes fbAttbt)
        {
            Sequence_shieldingAttributes theAttbt = fbAttbt as Sequence_shieldingAttributes;//类型转换
            Sequence_shielding frmConfig = new Sequence_shielding();
            // Loads the form once and then snapshots m_currsequence_shieldingAttributes before the
            // dialog opens.
            frmConfig.SetSequence_shielding(theAttbt);
            Sequence_shieldingAttributes currConfig_onlyOne = new Sequence_shieldingAttributes();
            currConfig_onlyOne = FbAttributes.DeepCopyWithReflection(frmConfig.m_currsequence_shieldingAttributes);

            frmConfig.m_currsequence_shieldingAttributes.Change = frmConfig.change;
            ////将GraphChanging的值赋给子窗口

            frmConfig.ShowDialog();

            if (frmConfig.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;
                string tmpChangeconfigIsConfirmed = "1";
               
                var args = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", tmpChangeconfigIsConfirmed, "");
                //更新gral.xml 文件
                EventHandlers(EventType.SetProperties, args);
            }

            if (frmConfig.DialogResult == DialogResult.Cancel)
            {
                // Cancel hands the snapshot back through the ref parameter. theAttbt keeps any
                // edits, as in the other editors.
                fbAttbt = currConfig_onlyOne;
                
            }


            frmConfig.Dispose();
            frmConfig = null;
        }
     
   
    }
}
