/*
 * Opens a modal property dialog for each kind of function block and turns the dialog's result into
 * an edit of that block's attributes, then adds or removes a block's optional pins to match a new
 * configuration. Each EditProperties_ method follows the same order. It casts the attributes,
 * loads them into the dialog, deep-copies the dialog's current attributes, links Change and shows
 * the dialog. OK stamps LogicGraphic.lastEditTime and raises a SetProperties event, and Cancel
 * swaps the caller's reference for the copy. The ChangeNodes helpers compare a configured count or
 * flag with the block's present pins, create or remove pins, reposition them, sync the block's
 * error state with whether all left-side nodes are connected, and repaint this panel.
 */
using DORROVAN;
using DalvaZa.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
    public partial class DalvaZa : Panel
    {
        /// <summary>
        /// 编辑功能块
        /// 平行屏蔽
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_parallelMuting(ref FbAttributes fbAttbt)
        {

            // The as-cast yields null when fbAttbt holds a different attributes type, and that
            // null is what the dialog is then loaded with.
            Parallel_shieldingAttributes m_oldParallel_muting = fbAttbt as Parallel_shieldingAttributes;
            Parallel_shielding dlg = new Parallel_shielding();
            // Loading has to come before the snapshot below, because the copy is taken from the
            // dialog's current attributes object, not from fbAttbt directly.
            dlg.SetParallel_shielding(m_oldParallel_muting);
            //将属性原稿保存
            Parallel_shieldingAttributes old = new Parallel_shieldingAttributes();
            // A reflection-based deep copy means later edits to the dialog's attributes object,
            // including nested members, do not reach this copy, so it still holds the pre-edit
            // values when Cancel needs them.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currparallel_shieldingAttributes); //深拷贝
            // Assigned after the snapshot was taken, so a restored copy keeps whatever Change
            // value it had before this link was made.
            dlg.m_currparallel_shieldingAttributes.Change = dlg.change;

            // Blocks until the user closes the dialog; DialogResult is only read after this
            // returns.
            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                // Stamped only on OK, so a cancelled edit does not move the last-edit time.
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                // The SetProperties event carries the key ChangeconfigIsConfirmed with the value
                // "1"; what listeners do with it is decided by the handlers registered with
                // EventHandlers.
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            // A result other than OK or Cancel runs neither branch: fbAttbt keeps whatever the
            // dialog left in it and no event is raised.
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Because fbAttbt is passed by ref, this replaces the caller's variable with the
                // snapshot object rather than undoing changes on the object the dialog edited.
                fbAttbt = old;
            }
            // A form shown with ShowDialog is only hidden when closed, not disposed, so it is
            // disposed here, after its DialogResult has been read.
            dlg.Dispose();
            dlg = null;
        }

        /// <summary>
        /// 编辑功能块
        /// 交叉屏蔽
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_crossMuting(ref FbAttributes fbAttbt)
        {
            // Same sequence as the parallel-muting editor: cast, load through SetCross_shielding,
            // snapshot, link Change, show, then handle OK or Cancel.
            Cross_shieldingAttributes m_oldcross_muting = fbAttbt as Cross_shieldingAttributes;
            Cross_shielding dlg = new Cross_shielding();
            dlg.SetCross_shielding(m_oldcross_muting);
            //将属性原稿保存
            Cross_shieldingAttributes old = new Cross_shieldingAttributes();
            // Snapshot of the cross-muting dialog's attributes, taken after loading and before the
            // user can edit them.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currcross_shieldingAttributes); //深拷贝
            dlg.m_currcross_shieldingAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Cancel hands the caller the pre-edit copy of the cross-muting attributes.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// L型模块屏蔽
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_LMuting(ref FbAttributes fbAttbt)
        {
            // L-shaped muting uses the same load, snapshot, show and restore order as the other
            // muting editors.
            L_shieldingAttributes m_oldL_muting = fbAttbt as L_shieldingAttributes;
            L_shielding dlg = new L_shielding();
            dlg.SetL_shielding(m_oldL_muting);
            //将属性原稿保存
            L_shieldingAttributes old = new L_shieldingAttributes();
            // The copy comes from m_currL_shieldingAttributes after SetL_shielding has filled it.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currL_shieldingAttributes); //深拷贝
            dlg.m_currL_shieldingAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Restores the L-muting snapshot into the caller's reference on Cancel.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// PDS模块屏蔽
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_PdsMuting(ref FbAttributes fbAttbt)
        {
            // Position-detection muting follows the same pattern; the dialog is loaded through
            // SetPosition_detection_shielding.
            Position_detection_shieldingAttributes m_oldPds_muting = fbAttbt as Position_detection_shieldingAttributes;
            Position_detection_shielding dlg = new Position_detection_shielding();
            dlg.SetPosition_detection_shielding(m_oldPds_muting);
            //将属性原稿保存
            Position_detection_shieldingAttributes old = new Position_detection_shieldingAttributes();
            // Deep copy taken before Change is linked and before the dialog is shown.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currposition_detection_shieldingAttributes); //深拷贝
            dlg.m_currposition_detection_shieldingAttributes.Change = dlg.change;
            // Shown straight after linking Change; the result is handled the same way as in the
            // other editors.
            dlg.ShowDialog();
            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Cancel swaps the caller's reference for the position-detection snapshot.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// 事件计数（递增）
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_eventCounterUp(ref FbAttributes fbAttbt)
        {
            // Up-counter editor: the attributes are loaded with SeteventCounterUp before anything
            // is copied.
            EventCounterUpAttributes m_oldeventCounterUp = fbAttbt as EventCounterUpAttributes;
            eventCounterUp dlg = new eventCounterUp();
            dlg.SeteventCounterUp(m_oldeventCounterUp);
            //将属性原稿保存
            EventCounterUpAttributes old = new EventCounterUpAttributes();
            // Snapshot of the up-counter's attributes as loaded, for use on Cancel.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currEventCounterUpAttributes); //深拷贝
            dlg.m_currEventCounterUpAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // On Cancel the caller gets back the up-counter copy taken before the dialog
                // opened.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// 事件计数（递减）
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_eventCounterDown(ref FbAttributes fbAttbt)
        {
            // Down-counter editor, same order of steps as the up-counter.
            EventCounterDownAttributes m_oldeventCounterDown = fbAttbt as EventCounterDownAttributes;
            eventCounterDown dlg = new eventCounterDown();
            dlg.SeteventCounterDown(m_oldeventCounterDown);
            //将属性原稿保存
            EventCounterDownAttributes old = new EventCounterDownAttributes();
            // Deep copy of m_currEventCounterDownAttributes after SeteventCounterDown has run.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currEventCounterDownAttributes); //深拷贝
            dlg.m_currEventCounterDownAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Cancel returns the down-counter snapshot through the ref parameter.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// 事件计数（增减）
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_eventCounterUpDown(ref FbAttributes fbAttbt)
        {
            // Up/down counter editor, loaded through SeteventCounterUpDown.
            EventCounterUpDownAttributes m_oldeventCounterUpDown = fbAttbt as EventCounterUpDownAttributes;
            eventCounterUpDown dlg = new eventCounterUpDown();
            dlg.SeteventCounterUpDown(m_oldeventCounterUpDown);
            //将属性原稿保存
            EventCounterUpDownAttributes old = new EventCounterUpDownAttributes();
            // Pre-edit copy of the up/down counter attributes.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currEventCounterUpDownAttributes); //深拷贝
            dlg.m_currEventCounterUpDownAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Restores the up/down counter snapshot when the dialog is cancelled.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// 外部设备监控(EDM)
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_EDM(ref FbAttributes fbAttbt)
        {
            // EDM editor: casts to EDMAttributes and loads the dialog with SetEDM.
            EDMAttributes m_oldEDM = fbAttbt as EDMAttributes;
            EDM dlg = new EDM();
            dlg.SetEDM(m_oldEDM);
            //将属性原稿保存
            EDMAttributes old = new EDMAttributes();
            // Copy of the EDM dialog's attributes, taken while they still match what was loaded.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currEDMAttributes); //深拷贝
            dlg.m_currEDMAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Cancel puts the EDM snapshot back into the caller's variable.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }

        public void EditProperties_SafetyOutput(ref FbAttributes fbAttbt)
        {
            // Confirming here updates lastEditTime and raises SetProperties. Cancel restores the
            // snapshot.
            safety_outputAttributes m_oldSafety_output = fbAttbt as safety_outputAttributes;
            Safety_output dlg = new Safety_output();
            dlg.Setsafety_output(m_oldSafety_output);
            //将属性原稿保存
            safety_outputAttributes old = new safety_outputAttributes();
            // The snapshot comes from m_currsafety_outputAttributes once Setsafety_output has
            // filled it.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currsafety_outputAttributes); //深拷贝
            dlg.m_currsafety_outputAttributes.Change = dlg.change;

            // Modal; the OK and Cancel branches below run only after it closes.
            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        public void EditProperties_Speed_reading_and_direction_judgment_1(ref FbAttributes fbAttbt)
        {
            // Speed reading and direction judgment 1 edits SESpeedDirectionAcquisitionAttributes;
            // a block holding another type yields null here.
            SESpeedDirectionAcquisitionAttributes m_oldspeed_reading_and_direction_judgment_1 = fbAttbt as SESpeedDirectionAcquisitionAttributes;
            Speed_reading_and_direction_judgment_1 dlg = new Speed_reading_and_direction_judgment_1();
            dlg.Setspeed_reading_and_direction_judgment_1(m_oldspeed_reading_and_direction_judgment_1);
            //将属性原稿保存
            SESpeedDirectionAcquisitionAttributes old = new SESpeedDirectionAcquisitionAttributes();
            // Pre-edit deep copy of the SE speed/direction attributes.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currSESpeedDirectionAcquisitionAttributes); //深拷贝
            dlg.m_currSESpeedDirectionAcquisitionAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Cancel restores the SE speed/direction snapshot.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        public void EditProperties_Speed_reading_and_direction_judgment_2(ref FbAttributes fbAttbt)
        {
            // Variant 2 edits USESpeedDirectionAcquisitionAttributes with its own dialog class,
            // otherwise mirroring variant 1.
            USESpeedDirectionAcquisitionAttributes m_oldspeed_reading_and_direction_judgment_2 = fbAttbt as USESpeedDirectionAcquisitionAttributes;
            Speed_reading_and_direction_judgment_2 dlg = new Speed_reading_and_direction_judgment_2();
            dlg.Setspeed_reading_and_direction_judgment_2(m_oldspeed_reading_and_direction_judgment_2);
            //将属性原稿保存
            USESpeedDirectionAcquisitionAttributes old = new USESpeedDirectionAcquisitionAttributes();
            // Deep copy of the USE attributes after Setspeed_reading_and_direction_judgment_2 has
            // loaded them.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currUSESpeedDirectionAcquisitionAttributes); //深拷贝
            dlg.m_currUSESpeedDirectionAcquisitionAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Restores the USE speed/direction snapshot on Cancel.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// 角速度监控
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_AngularSpeedReadAndMonitor(ref FbAttributes fbAttbt)
        {
            AngleReadAndMonitorAttributes m_oldAngleSpeed = fbAttbt as AngleReadAndMonitorAttributes;
            AngleReadAndMonitor dlg = new AngleReadAndMonitor();
            // This dialog exposes its working copy as m_currAttributes and is loaded through
            // SetAttributes.
            dlg.SetAttributes(m_oldAngleSpeed);
            // Declares and assigns the snapshot in one step; the effect is the same as the
            // two-step form used elsewhere.
            AngleReadAndMonitorAttributes old = FbAttributes.DeepCopyWithReflection(dlg.m_currAttributes); //深拷贝

            // Linked after the copy, so the snapshot keeps its earlier Change value.
            dlg.m_currAttributes.Change = dlg.change;
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Cancel hands back the angular-speed snapshot.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// 方向舵转向监控
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_HelmSteeringMonitor(ref FbAttributes fbAttbt)
        {
            // Helm steering editor, casting to HelmSteeringMonitorAttributes1 and loading
            // FrmSteerWheelApproachSwitchTurnToProperty1.
            HelmSteeringMonitorAttributes1 m_oldHelmSteeringMonitor = fbAttbt as HelmSteeringMonitorAttributes1;
            FrmSteerWheelApproachSwitchTurnToProperty1 dlg = new FrmSteerWheelApproachSwitchTurnToProperty1();
            dlg.SetFrmSteerWheelApproachSwitchTurnToProperty1(m_oldHelmSteeringMonitor);
            //将属性原稿保存
            HelmSteeringMonitorAttributes1 old = new HelmSteeringMonitorAttributes1();
            // Copy of m_currHelmSteeringMonitorAttributes1 taken before the user edits.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currHelmSteeringMonitorAttributes1); //深拷贝
            dlg.m_currHelmSteeringMonitorAttributes1.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Cancel replaces the caller's reference with the helm steering snapshot.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// 速度差转向判定1
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_GetSpeedSteering(ref FbAttributes fbAttbt)
        {
            // Speed-difference steering judgment 1, using GetSpeedSteeringAttributes with the
            // Differential_direction_measurement dialog.
            GetSpeedSteeringAttributes m_oldDifferential_direction_measurement = fbAttbt as GetSpeedSteeringAttributes;
            Differential_direction_measurement dlg = new Differential_direction_measurement();
            dlg.Setdifferential_direction_measurement(m_oldDifferential_direction_measurement);
            //将属性原稿保存
            GetSpeedSteeringAttributes old = new GetSpeedSteeringAttributes();
            // Pre-edit copy of the steering attributes held by the dialog.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currGetSpeedSteeringAttributes); //深拷贝
            dlg.m_currGetSpeedSteeringAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Restores the steering snapshot on Cancel.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// 速度差转向判定2
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_GetSpeedSteering2(ref FbAttributes fbAttbt)
        {
            // Same attributes type and loading call as EditProperties_GetSpeedSteering, but with
            // the Differential_direction_measurement2 dialog class.
            GetSpeedSteeringAttributes m_oldDifferential_direction_measurement = fbAttbt as GetSpeedSteeringAttributes;
            Differential_direction_measurement2 dlg = new Differential_direction_measurement2();
            dlg.Setdifferential_direction_measurement(m_oldDifferential_direction_measurement);
            //将属性原稿保存
            GetSpeedSteeringAttributes old = new GetSpeedSteeringAttributes();
            // The snapshot is read from that second dialog's m_currGetSpeedSteeringAttributes.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currGetSpeedSteeringAttributes); //深拷贝
            dlg.m_currGetSpeedSteeringAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Cancel returns the copy taken from the second steering dialog.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// 速度监控
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public bool EditProperties_SpeedMonitor(ref FbAttributes fbAttbt)
        {
            // Unlike the other editors this one dereferences the cast result right away, so
            // fbAttbt must be a SpeedMonitorAttributes with a non-null line list or the Count
            // access below throws.
            SpeedMonitorAttributes m_oldspeed_monitor = fbAttbt as SpeedMonitorAttributes;
            FrmSpeedMonitorModuleProperty dlg = new FrmSpeedMonitorModuleProperty();
            // Every four entries of line count as one monitored line, so 12 entries give 3;
            // integer division drops any remainder. The value is compared again after the dialog
            // closes.
            int numOldLine = m_oldspeed_monitor.line.Count / 4;
            // The dialog is loaded twice, first from the line list and then from the whole
            // attributes object, in that order.
            dlg.SetFrmSpeedMonitorModuleProperty(m_oldspeed_monitor.line);
            dlg.SetFrmSpeedMonitorModuleProperty(m_oldspeed_monitor);
            //将属性原稿保存
            SpeedMonitorAttributes old = new SpeedMonitorAttributes();
            // Deep copy of the dialog's speed-monitor attributes for use on Cancel.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currSpeedMonitorAttributes); //深拷贝

            //保存老值
            List<string> m_oldSpeedMonitorAttributes = new List<string>();
            // The list returned here is kept as the line contents to reinstate on Cancel; it is
            // captured before the dialog can change dlg.line.
            m_oldSpeedMonitorAttributes = m_oldspeed_monitor.SetSpeedMonitorAttributes(dlg.line);
            List<int> oldSpeed = new List<int>();
            // Likewise captures the speed list for Cancel, before the dialog is shown.
            oldSpeed = m_oldspeed_monitor.Setspeed(dlg.line);

            dlg.m_currSpeedMonitorAttributes.Change = dlg.change;
            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                // On OK both calls run again with dlg.line as the dialog left it, updating the
                // object cast at entry.
                m_oldspeed_monitor.SetSpeedMonitorAttributes(dlg.line);
                m_oldspeed_monitor.Setspeed(dlg.line);
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // The snapshot replaces the caller's reference, then its line and speed lists are
                // overwritten with the values captured before the dialog was shown.
                fbAttbt = old;
                (fbAttbt as SpeedMonitorAttributes).line = m_oldSpeedMonitorAttributes;//赋值
                (fbAttbt as SpeedMonitorAttributes).speed = oldSpeed;
            }
            dlg.Dispose();
            dlg = null;

            //判定个数是否更改
            if (m_oldspeed_monitor.line.Count / 4 != numOldLine)
            {
                return true;
            }
            return false;


        }
        /// <summary>
        /// 编辑功能块
        /// 编辑属性(安全停止功能块)
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_SafeStop(ref FbAttributes fbAttbt)
        {
            // Safe-stop editor: casts to SafeStopAttributes and loads FrmSafetyStopProperty.
            SafeStopAttributes m_oldSateStop = fbAttbt as SafeStopAttributes;
            FrmSafetyStopProperty dlg = new FrmSafetyStopProperty();
            dlg.SetFrmSafetyStopProperty(m_oldSateStop);
            //将属性原稿保存
            SafeStopAttributes old = new SafeStopAttributes();
            // Pre-edit deep copy of m_currSateStopAttributes.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currSateStopAttributes); //深拷贝
            dlg.m_currSateStopAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Cancel restores the safe-stop snapshot.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// 边沿检测
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_EdgeCheck(ref FbAttributes fbAttbt)
        {
            // Edge-check attributes are loaded through the dialog's SetEDM method.
            EdgeCheckAttributes m_oldEDM = fbAttbt as EdgeCheckAttributes;
            EdgeCheck dlg = new EdgeCheck();
            dlg.SetEDM(m_oldEDM);
            //将属性原稿保存
            EdgeCheckAttributes old = new EdgeCheckAttributes();
            // Copy of m_currEdgeCheckAttributes taken after loading.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currEdgeCheckAttributes); //深拷贝
            dlg.m_currEdgeCheckAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Restores the edge-check snapshot on Cancel.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// 时钟发生器
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_ClockGenerator(ref FbAttributes fbAttbt)
        {
            ClockGeneratorAttributes m_oldclockGenerator = fbAttbt as ClockGeneratorAttributes;
            ClockGenerator dlg = new ClockGenerator();
            // The clock generator dialog is loaded through SetValues and keeps its working copy in
            // m_currAttributes.
            dlg.SetValues(m_oldclockGenerator);
            //将属性原稿保存
            ClockGeneratorAttributes old = new ClockGeneratorAttributes();
            // Pre-edit deep copy of the clock generator's attributes.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currAttributes); //深拷贝
            dlg.m_currAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Cancel hands back the clock generator snapshot.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }

        /// <summary>
        /// 编辑功能块
        /// 转变位序（字节转变为位）
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_UI8ToBool(ref FbAttributes fbAttbt)
        {
            // Byte-to-bits editor, loaded through SetBoolToUI8 with UI8ToBoolAttributes.
            UI8ToBoolAttributes m_oldBoolToUI8 = fbAttbt as UI8ToBoolAttributes;
            UI8ToBool dlg = new UI8ToBool();
            dlg.SetBoolToUI8(m_oldBoolToUI8);
            //将属性原稿保存
            UI8ToBoolAttributes old = new UI8ToBoolAttributes();
            // Deep copy of m_currUI8ToBoolAttributes for Cancel.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currUI8ToBoolAttributes); //深拷贝
            dlg.m_currUI8ToBoolAttributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Restores the byte-to-bits snapshot.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// 转变位序(位转变为字节)
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_BoolToUI8(ref FbAttributes fbAttbt)
        {
            // Bits-to-byte editor, loaded through SetBoolToUI8 with BoolToUI8Attributes.
            BoolToUI8Attributes m_oldBoolToUI8 = fbAttbt as BoolToUI8Attributes;
            BoolToUI8 dlg = new BoolToUI8();
            dlg.SetBoolToUI8(m_oldBoolToUI8);
            //将属性原稿保存
            BoolToUI8Attributes old = new BoolToUI8Attributes();
            // Pre-edit copy of the bits-to-byte attributes.
            old = FbAttributes.DeepCopyWithReflection(dlg.m_currBoolToUI8Attributes); //深拷贝
            dlg.m_currBoolToUI8Attributes.Change = dlg.change;

            dlg.ShowDialog();

            //如果对话框的返回值是OK
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Cancel returns the bits-to-byte snapshot.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }
        /// <summary>
        /// 编辑功能块
        /// 速度差判断
        /// </summary>
        /// <param name="fbAttbt">功能块设置的当前值</param>
        public void EditProperties_SpeedCompare(ref FbAttributes fbAttbt)
        {
            SpeedCompareAttributes m_oldSpeedCompare = fbAttbt as SpeedCompareAttributes;
            SpeedCompare dlg = new SpeedCompare();
            // Loaded through SetAttributes; the working copy is m_currAttributes, as with the
            // angular-speed editor.
            dlg.SetAttributes(m_oldSpeedCompare);
            // Snapshot declared and assigned in one step before Change is linked.
            SpeedCompareAttributes old = FbAttributes.DeepCopyWithReflection(dlg.m_currAttributes); //深拷贝

            dlg.m_currAttributes.Change = dlg.change;
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
                LogicGraphic.lastEditTime = DateTime.Now;

                string _change = "1";
                SetPropertiesEventArgs e = new SetPropertiesEventArgs("ChangeconfigIsConfirmed", _change, "");
                EventHandlers(EventType.SetProperties, e);
            }
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                // Restores the speed-compare snapshot on Cancel.
                fbAttbt = old;
            }
            dlg.Dispose();
            dlg = null;
        }

        /// <summary>
        /// Resizes the left-side inputs, named IN1, IN2 and so on, to nInputNumConfiged. It then
        /// syncs the error state with connectivity and repaints. When the count already matches it
        /// returns at once, so neither the error sync nor the repaint happens.
        /// </summary>
        private void ChangeNodes_And(PGCmpntFuncBlock fb, int nInputNumConfiged)
        {
            // A positive difference means pins are added and a negative one means pins are
            // removed; for example 2 present and 4 configured gives 2.
            int interval = nInputNumConfiged - fb.LNodeCount;
            if (interval == 0)
            {
                return;
            }
            else if (interval > 0)
            {
                string name_opNode = string.Empty;
                int nOpNodeIndex = 0;
                // New pins take indexes LNodeCount onward and are named one above their index:
                // with 2 present and 4 configured, IN3 goes in at index 2 and IN4 at index 3.
                int firstIndex = fb.LNodeCount;//节点个数正好就是新增节点的起始下标

                bool isAdded = false;
                bool dummyIsTimerTrgInArr = false;

                for (int i = 0; i < interval; i++)
                {
                    nOpNodeIndex = firstIndex + i;
                    name_opNode = "IN" + (nOpNodeIndex + 1).ToString();

                    // A pin counts as added only when CreateOptionalNode reports success, and the
                    // ref flag it fills is not used.
                    if (fb.CreateOptionalNode(name_opNode, NodeType.INPUT, nOpNodeIndex, NodeDataType.BOOL, ref dummyIsTimerTrgInArr))
                    {
                        isAdded = true;
                    }
                }//end for

                //调整节点位置
                if (isAdded)
                {
                    RectangleF dummyRectF = RectangleF.Empty;
                    // Repositions only the primary (input) side, and only when at least one pin
                    // was actually created.
                    fb.ChangeNodesPosition(true, false, ref dummyRectF);
                }
            }
            else
            {
                bool repositionNodes = false;
                interval = Math.Abs(interval);
                string name_node = string.Empty;
                // Removes the highest-numbered inputs: with 5 present and 3 configured the
                // difference is 2, the start is 5 - 2 + 1 = 4, and IN4 and IN5 are removed.
                int start_IndexForRemovingNode = fb.LNodeCount - interval + 1;
                for (int i = 0; i < interval; i++)
                {
                    name_node = "IN" + (start_IndexForRemovingNode + i).ToString();
                    bool dummy_isConnLineRoutingNeeded = false;
                    // ManageNodeNotSelected fills the ref flag; the flag from any removal is
                    // enough to trigger one repositioning after the loop.
                    fb.ManageNodeNotSelected(name_node, NodeType.INPUT,
                        ref dummy_isConnLineRoutingNeeded, false); //此处的第3个参数为dummy变量，无需保存其值
                    if (dummy_isConnLineRoutingNeeded)
                    {
                        repositionNodes = true;
                    }
                }//end for

                if (repositionNodes)
                {
                    RectangleF dummyRectF = RectangleF.Empty;
                    fb.ChangeNodesPosition(true, false, ref dummyRectF);
                }
            }

            // A block not yet in error is marked in error when some left-side node is unconnected;
            // a block already in error is cleared once all are connected.
            if (!fb.IsCmpntError)
            {
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                }
            }
            // Invalidate(false) followed by Update repaints the panel synchronously instead of
            // waiting for the next paint message.
            Invalidate(false);
            Update();
        }
        /// <summary>
        /// OR blocks resize their inputs exactly as AND blocks do, with the same IN naming.
        /// </summary>
        private void ChangeNodes_Or(PGCmpntFuncBlock fb, int nInputNumConfiged)
        {
            ChangeNodes_And(fb, nInputNumConfiged);
        }

        /// <summary>
        /// 急停监控
        /// </summary>
        private void ChangNodes_ESMonitor(PGCmpntFuncBlock fb, int[] oldInsEnableInfo_arr, int[] newInsEnableInfo_arr)
        {
            //判断是否是急停功能块、
            //并且oldInsEnableInfo_arr和newInsEnableInfo_arr的长度是否两者一样, 长度不同, 则return
            if (fb.TemplateName != ResourceStringDefinition.eStop)
                return;
            // The per-item loop below indexes both arrays, so they must match in length; the
            // existing guards make it return silently otherwise.
            if (oldInsEnableInfo_arr.Length != newInsEnableInfo_arr.Length)
                return;
            if (oldInsEnableInfo_arr.Length != 2)//急停功能块的使能输入项有2个
                return;

            // Becomes true when any changed item sets the routing flag, and only then is the panel
            // repainted.
            bool ischanged = false;

            for (int i = 0; i < oldInsEnableInfo_arr.Length; i++)
            {
                bool dummy_isConnLineRoutingNeeded = false;
                // Items whose enable value did not change are skipped entirely, including the
                // error-state check.
                if (oldInsEnableInfo_arr[i] != newInsEnableInfo_arr[i])
                {
                    //如果使能值有变化，对应的输入引脚就要相应地变化
                    string name_node;
                    int nFlag;

                    bool isInPrimaryItems = false;
                    bool isInSpecialItems = false;
                    NodeType nodType = NodeType.INPUT;

                    // Item 0 controls the IN2 input on the primary side; item 1 controls the FAULT
                    // output on the special side.
                    if (i == 0)
                    {
                        name_node = "IN2";
                        nFlag = newInsEnableInfo_arr[0];//获取第一个项的使能信号值,0或1或2
                        isInPrimaryItems = true;
                        isInSpecialItems = false;
                        nodType = NodeType.INPUT;
                    }
                    else if (i == 1)
                    {
                        name_node = "FAULT";
                        nFlag = newInsEnableInfo_arr[1];//获取第二个项的使能信号值,0或1或2
                        isInPrimaryItems = false;
                        isInSpecialItems = true;
                        nodType = NodeType.OUTPUT;
                    }
                    else
                    {
                        continue;
                    }

                    // A value of 1 or 2 asks for the pin, 0 removes it, and any negative value
                    // skips the item. Both pins are requested at index 2, and CreateOptionalNode
                    // may set the routing flag through its ref argument.
                    if (nFlag > 0)
                    {
                        //原始值为0, 但为1或2时, 需为功能块增加输入引脚
                        if (fb.CreateOptionalNode(name_node, nodType, 2,
                                NodeDataType.BOOL, ref dummy_isConnLineRoutingNeeded))
                        {
                            //重置节点的位置
                            System.Drawing.RectangleF dummyRectF = System.Drawing.RectangleF.Empty;
                            // Repositions only the side the pin belongs to, as picked by the two
                            // flags set above.
                            fb.ChangeNodesPosition(isInPrimaryItems, isInSpecialItems, ref dummyRectF);
                        }

                    }
                    else if (nFlag == 0)
                    {
                        //反之亦然
                        bool repositionNodes = false;
                        // The routing flag filled here decides repositioning; the return value
                        // separately marks a successful removal.
                        bool isRemoveSucceeded = fb.ManageNodeNotSelected(name_node, nodType,
                               ref repositionNodes, false);

                        if (repositionNodes)
                        {
                            RectangleF dummyRectF = RectangleF.Empty;
                            fb.ChangeNodesPosition(isInPrimaryItems, isInSpecialItems, ref dummyRectF);
                        }

                        //需要重新布置连接线
                        if (isRemoveSucceeded)
                        {
                            // A successful removal always counts as a change, so the panel is
                            // repainted even if nothing was repositioned.
                            dummy_isConnLineRoutingNeeded = true;
                        }
                    }
                    else
                    {
                        continue;
                    }

                    // The error state is resynced after each changed item, and a switch in either
                    // direction also counts as a change.
                    if (!fb.IsCmpntError)
                    {
                        if (!fb.AreAllLNodesConnected())
                        {
                            fb.ErrorItself(m_graphic);
                            dummy_isConnLineRoutingNeeded = true;
                        }
                    }
                    else
                    {
                        if (fb.AreAllLNodesConnected())
                        {
                            fb.NotErrorItself(m_graphic);
                            dummy_isConnLineRoutingNeeded = true;
                        }
                    }


                    // Accumulated with OR, so one changed item is enough to trigger the repaint
                    // after the loop.
                    ischanged |= dummy_isConnLineRoutingNeeded;
                }
            }//for

            if (ischanged)
            {
                Invalidate(false);
                Update();
            }
        }
        /// <summary>
        /// EDM光幕监控
        /// 动态改变节点
        /// </summary>
        /// <param name="fb">功能块</param>
        private void ChangNodes_light_curtain_monitoring(PGCmpntFuncBlock fb, int nInputType)
        {
            // Light-curtain monitoring shares the EDM pin logic; its template name is among those
            // ChangNodes_EDM accepts.
            ChangNodes_EDM(fb, nInputType);
        }
        /// <summary>
        /// IIIA监控设施
        /// 动态改变节点
        /// </summary>
        /// <param name="fb">功能块</param>
        private void ChangNodes_IIIA_monitoring(PGCmpntFuncBlock fb, int nInputType)
        {
            // Delegates to ChangNodes_EDM, which accepts the IIIA monitoring template name.
            ChangNodes_EDM(fb, nInputType);
        }
        /// <summary>
        /// IIIC监控设施
        /// 动态改变节点
        /// </summary>
        /// <param name="fb">功能块</param>
        private void ChangNodes_IIIC_monitoring(PGCmpntFuncBlock fb, int nInputType)
        {
            // Delegates to ChangNodes_EDM, which accepts the IIIC monitoring template name.
            ChangNodes_EDM(fb, nInputType);
        }
        /// <summary>
        /// Adds or removes the FAULT output according to nInputType for EDM-style blocks: positive
        /// creates it, 0 removes it, and negative returns without any change or repaint. Afterwards
        /// the error state is resynced with left-node connectivity.
        /// </summary>
        private void ChangNodes_EDM(PGCmpntFuncBlock fb, int nInputType)
        {
            //判断是否是EDM功能块
            if (fb.TemplateName != "EDM" && fb.TemplateName != ResourceStringDefinition.lcMonit && fb.TemplateName != ResourceStringDefinition.IIICMonit && fb.TemplateName != ResourceStringDefinition.IIIAMonit)
                return;
            // Only the FAULT output is affected; input pins are left as they are.
            string name_node = "FAULT";
            bool isConnRoutingNeeded = false;
            if (nInputType > 0)
            {
                // Requested at index RNodeCount + 1 on the output side; repositioning of the
                // special side follows only if creation succeeds.
                if (fb.CreateOptionalNode(name_node, NodeType.OUTPUT, fb.RNodeCount + 1, NodeDataType.BOOL, ref isConnRoutingNeeded))
                {
                    RectangleF dummyRectF = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref dummyRectF);
                }
            }
            else if (nInputType == 0)
            {
                bool dummy_isChangeNodesPosition = false;
                // The ref flag drives repositioning, and the return value marks a successful
                // removal, which alone forces a repaint.
                bool isRemoveSucceeded = fb.ManageNodeNotSelected(name_node, NodeType.OUTPUT, ref dummy_isChangeNodesPosition, false);
                if (dummy_isChangeNodesPosition)
                {
                    RectangleF dummyRectF = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref dummyRectF);
                }

                //需要重新布置连接线
                if (isRemoveSucceeded)
                {
                    isConnRoutingNeeded = true;
                }
            }
            else
            {
                return;
            }
            //接下来是相关属性内容的设置，出错的，没出错的
            if (!fb.IsCmpntError)
            {
                // Same error sync as in the other helpers, and a switch of error state also
                // triggers the repaint.
                if (!fb.AreAllLNodesConnected())
                {
                    fb.ErrorItself(m_graphic);
                    isConnRoutingNeeded = true;
                }
            }
            else
            {
                if (fb.AreAllLNodesConnected())
                {
                    fb.NotErrorItself(m_graphic);
                    isConnRoutingNeeded = true;
                }
            }

            // The panel is repainted only when something changed; unlike ChangeNodes_And there is
            // no unconditional repaint.
            if (isConnRoutingNeeded)
            {
                Invalidate(false);
                Update();
            }
        }

        /// <summary>
        /// Output-side counterpart of ChangeNodes_And: it resizes the OUT pins to nInputNumConfiged
        /// and repaints, but does not touch the block's error state.
        /// </summary>
        private void ChangeNodes_SingleRout(PGCmpntFuncBlock fb, int nInputNumConfiged)
        {
            // Compared with RNodeCount, the number of right-side nodes; for example 1 present and
            // 3 configured gives 2.
            int interval = nInputNumConfiged - fb.RNodeCount;
            if (interval == 0)
            {
                return;
            }
            else if (interval > 0)
            {
                //节点数量会相应的增加
                string name_opNode = string.Empty;
                int nOpNodeIndex = 0;
                int firstIndex = fb.RNodeCount;//最后一个节点的索引为节点个数减去1
                bool isAdded = false;
                bool dummyBool = false;
                // New outputs are named one above their index: with 1 present and 3 configured,
                // OUT2 goes in at index 1 and OUT3 at index 2.
                for (int i = 0; i < interval; i++)
                {
                    nOpNodeIndex = firstIndex + i;
                    name_opNode = "OUT" + (nOpNodeIndex + 1).ToString();
                    // Only a successful creation marks the block for repositioning; dummyBool is
                    // filled but not read.
                    if (fb.CreateOptionalNode(name_opNode, NodeType.OUTPUT, nOpNodeIndex, NodeDataType.BOOL, ref dummyBool))
                    {
                        isAdded = true;
                    }
                }//end for

                //调整节点位置
                if (isAdded)
                {
                    RectangleF dummyRectF = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref dummyRectF);
                }
            }
            else
            {
                bool repositionNodes = false;
                //节点数量会相应的减少
                interval = Math.Abs(interval);
                string name_node = string.Empty;
                // Removes the highest-numbered outputs: 4 present and 2 configured gives a
                // difference of 2 and a start of 3, so OUT3 and OUT4 are removed.
                int start_IndexForRemovingNode = fb.RNodeCount - interval + 1;
                for (int i = 0; i < interval; i++)
                {
                    // A removal that reports the routing flag is enough to reposition the special
                    // (output) side once after the loop.
                    name_node = "OUT" + (start_IndexForRemovingNode + i).ToString();
                    bool dummy_isConnLineRoutingNeeded = false;
                    fb.ManageNodeNotSelected(name_node, NodeType.OUTPUT,
                        ref dummy_isConnLineRoutingNeeded, false); //此处的第3个参数为dummy变量，无需保存其值
                    if (dummy_isConnLineRoutingNeeded)
                    {
                        repositionNodes = true;
                    }
                }//end for

                //调整节点位置
                if (repositionNodes)
                {
                    RectangleF dummyRectF = RectangleF.Empty;
                    fb.ChangeNodesPosition(false, true, ref dummyRectF);
                }
            }


            // Repaints whenever the count changed, whether or not any pin was actually created or
            // removed.
            Invalidate(false);
            Update();
        }

        /// <summary>
        /// Applies one configured count to both sides, so the block ends with N inputs and N
        /// outputs.
        /// </summary>
        private void ChangeNodes_MoreRoute(PGCmpntFuncBlock fb, int nInputNumConfiged)
        {
            // Inputs are adjusted and error-synced first, then outputs; each call may repaint the
            // panel on its own.
            ChangeNodes_And(fb, nInputNumConfiged);
            ChangeNodes_SingleRout(fb, nInputNumConfiged);
        }
    }
}
