/*
 * Decides whether two left clicks on the hardware configuration panel form a double click and then
 * opens a modal editor for what was clicked. The mouse-down handler and timer1_Tick share the
 * click state in isFirstClick, isDoubleClick and milliseconds. A blank area of a module opens the
 * multi-master settings; an element opens a device dialog chosen by its graph name, which may be
 * Chinese or English. Cancel puts back a snapshot taken before the dialog opened, and OK marks the
 * project as edited. Afterwards a changed safety type and changed names are pushed to the logic
 * editor and navigation views.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using PrideTro;
using System.Net.Sockets;
using DORROVAN;
using StateShowGP;
using GarroLix.Properties;
using System.Management;
using DalvaZa;
namespace GarroLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// A first left click on the hardware panel starts timer1, which counts 100 ms a tick; a
        /// second click within the double-click time marks a double click, and timer1_Tick opens
        /// the clicked device's properties, or the module info for a module's blank area. It runs
        /// at once, because the panel drops its selection when the mouse is released.
        /// </summary>
        private void pnlhc_hwc_center_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button takes part. A right or middle click in between leaves the
            // counter alone, so it neither starts nor cancels a pending double click.
            if (e.Button != MouseButtons.Left)
                return;
            // isFirstClick is true whenever no detection is running. The reset at the end of
            // timer1_Tick and the early-return paths inside it set it back to true, so a new click
            // sequence can begin.
            if (isFirstClick)
            {
                // Clearing the flag before the timer starts sends the next left click to the
                // double-click test below. While the flag stays false, no further left click can
                // restart the timer.
                isFirstClick = false;
                timer1.Start();
            }
            else if (milliseconds < SystemInformation.DoubleClickTime)
            {
                // At this point the second click has arrived while the counter is still below the
                // system double-click time. For example, with a 500 ms setting and three ticks
                // gone (milliseconds 300), the click counts as a double click. If the counter had
                // already reached 500, timer1_Tick would have stopped and reset everything, and
                // this click would be a new first click.
                isDoubleClick = true;
                // Raising the counter to the threshold makes the direct call below pass its limit
                // test at once. timer1_Tick adds 100 before it compares, so 500 becomes 600, which
                // is at least 500, and the dialog path runs now instead of waiting for a later
                // tick.
                milliseconds = SystemInformation.DoubleClickTime;
                // The handler is called directly with timer1 as the sender, so it runs inside this
                // mouse-down while SrcElement and SrcModule still hold the clicked item. Its own
                // timer1.Stop call halts the running timer, so no later tick repeats the work.
                timer1_Tick(timer1, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Both the timer and the direct call from the mouse-down handler enter here. Every call
        /// advances the counter and does nothing more until the double-click time is reached. At
        /// that point a lone click simply resets, and a confirmed double click opens the matching
        /// editor before the reset.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            // The counter moves in fixed steps of 100, matching the tick interval. With a
            // double-click time of 500 ms, a single click ends on the fifth tick (100, 200, 300,
            // 400, 500), when the comparison below first holds.
            milliseconds = milliseconds + 100;
            // change records whether a device dialog in the switch below closed with OK. It is
            // read after the switch to stamp the edit time and to drop the project's validity
            // flag. The module-info path handles its own bookkeeping and returns before change is
            // read.
            bool change = false;

            // Below the threshold the timer keeps running and a second click can still turn the
            // sequence into a double click.
            if (milliseconds >= SystemInformation.DoubleClickTime)
            {
                // The timer is stopped first. A Windows Forms timer is driven by the message loop,
                // and the modal dialogs below run their own loop, so a running timer would keep
                // calling this handler while a dialog is open.
                timer1.Stop();
                // When the flag is false the wait simply timed out after one click. Control skips
                // to the reset at the end without opening anything.
                if (isDoubleClick)
                {

                    // An exception thrown by a dialog or by any update after it lands in the empty
                    // catch. The click-state reset after the block still runs, so the next click
                    // starts fresh. Any changes applied before the exception stay as they are at
                    // that moment.
                    try //防止异常操作
                    {
                        // safetytype keeps the element's safety type from before the dialog.
                        // Comparing it with the value afterwards decides whether the logic editor
                        // must be updated.
                        int safetytype;
                        // ReName serves two roles. It is put back on the element when a dialog is
                        // cancelled, and it is passed as the old names when renames are carried
                        // into other views.
                        string[] ReName;
                        // A null SrcElement together with a non-null SrcModule means the click hit
                        // a module but no element inside it. Only this case opens the module info
                        // dialog.
                        if (pnlhc_hwc_center.SrcElement == null && pnlhc_hwc_center.SrcModule != null)//点击硬件配置界面主模块内空白区域，弹出功能安全控制器设置界面
                        {
                            // The clone is taken before the dialog opens. It is compared field by
                            // field after OK to see what changed, and it replaces the live
                            // configuration after Cancel.
                            MultiMasterModeConfig oldMultiMasterModeCfg = m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.Clone();
                            FrmModuleInfo frmModuleInfo = new FrmModuleInfo(pnlhc_hwc_center.SrcModule, m_dalvaZaMngr);
                            // The dialog receives the live MultiMasterCfg object together with the
                            // snapshot and the owning SysIndpndntConfig. Because the dialog holds
                            // the live object, the Cancel branch below swaps the snapshot back in
                            // rather than trusting the live values.
                            frmModuleInfo.SetMultiMstrCfg(m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg, oldMultiMasterModeCfg, m_prjctCnfg.SysIndpndntConfig);
                            frmModuleInfo.StartPosition = FormStartPosition.CenterParent;
                            // The panel is the owner, so CenterParent places the dialog over the
                            // panel. ShowDialog blocks this handler until the dialog closes.
                            frmModuleInfo.ShowDialog(pnlhc_hwc_center);

                            // The OK path updates the views only when a field that affects them
                            // changed. It always stamps the edit time and clears the validity
                            // flag.
                            if (frmModuleInfo.DialogResult == DialogResult.OK)
                            {
                                // Only the enable flag, the current master id and the master count
                                // are compared. Other edits made in the dialog do not rebuild the
                                // tree, but they still reach the edit-time stamp and validity
                                // handling below.
                                if (m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.MultiMasterModeEnable != oldMultiMasterModeCfg.MultiMasterModeEnable ||
                                    m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.CurrMasterId != oldMultiMasterModeCfg.CurrMasterId ||
                                    m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.MasterCount != oldMultiMasterModeCfg.MasterCount)
                                {
                                    // setdefaultMC20righttree always runs first.
                                    // addMultiMasterData runs after it only when the mode is now
                                    // enabled, so switching the mode off leaves just the state the
                                    // first call sets up.
                                    setdefaultMC20righttree();
                                    if (m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.MultiMasterModeEnable)
                                    {
                                        addMultiMasterData();
                                    }
                                    // The main module's graphic copies the enable flag and the
                                    // current master id, but not the master count. Invalidate then
                                    // repaints the panel so the new state shows.
                                    pnlhc_hwc_center.GetHardWareGraphic().MainModule.MultiMasterModeEnable = m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.MultiMasterModeEnable;
                                    pnlhc_hwc_center.GetHardWareGraphic().MainModule.CurrMasterId = m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.CurrMasterId;
                                    pnlhc_hwc_center.Invalidate();
                                }
                                // The edit time is stamped on every OK, even when none of the
                                // three compared fields changed.
                                pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = DateTime.Now;
                                // The flag is cleared and ChangeconfigIsConfirmed is called only
                                // when it was still true. Later edits therefore make no further
                                // call until something sets IsValidity back to true.
                                if (m_prjctCnfg.IsValidity)
                                {
                                    m_prjctCnfg.IsValidity = false;
                                    ChangeconfigIsConfirmed();
                                }
                            }
                            // Cancel puts the snapshot object itself into the system
                            // configuration, so later reads see the clone rather than the object
                            // the dialog edited. A result other than OK or Cancel takes neither
                            // branch and leaves whatever the dialog wrote.
                            if (frmModuleInfo.DialogResult == DialogResult.Cancel)
                            {
                                m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg = oldMultiMasterModeCfg;
                            }
                            // Forms shown with ShowDialog are hidden, not disposed, when they
                            // close, so the dialog is released here.
                            frmModuleInfo.Dispose();

                            // The return below leaves the method and skips the reset at its end,
                            // so the click state is reset here instead.
                            isFirstClick = true;
                            isDoubleClick = false;
                            milliseconds = 0;

                            return;
                        }

                        // SrcModule and SrcElement are both null here, which means nothing was
                        // hit. The code after this check reads SrcElement without testing for
                        // null, so this path must return before reaching it.
                        if (pnlhc_hwc_center.SrcElement == null)//如果没有选中元件,直接退出
                        {
                            // The message is shown modally, and the click state is reset only
                            // after the user closes it.
                            MessageBox.Show(Resources.noSelectComponent);
                            isFirstClick = true;
                            isDoubleClick = false;
                            milliseconds = 0;

                            return;
                        }

                        // The safety type is read before any dialog touches the attributes, so a
                        // later comparison can detect a change.
                        safetytype = pnlhc_hwc_center.SrcElement.HardwareAttributes.SafetyType;
                        
                        // Clone copies the array but not the strings in it. Strings cannot change,
                        // so a dialog that writes a new string into SrcElement.ReName[0] leaves
                        // this copy holding the old name.
                        ReName = (string[])pnlhc_hwc_center.SrcElement.ReName.Clone();
                        // The graphic is captured here for the test-out pin update that follows
                        // the switch.
                        var HardWareGraphic = pnlhc_hwc_center.GetHardWareGraphic();
                        // The element is cast to BGGraph to read GraphName, and that name chooses
                        // the dialog. Each device has a Chinese and an English case label on the
                        // same branch, so the choice works in either interface language.
                        string strSrcGraph = (pnlhc_hwc_center.SrcElement as DORROVAN.BGGraph).GraphName;
                        // str starts as the graph name. The muting-sensor cases replace it with a
                        // resource string, and after the switch it builds the logic-editor IO key
                        // and gates the update steps.
                        string str = strSrcGraph;
                        // Most input dialogs get the ids from GetFourWireTestoutId. The four-wire
                        // case fetches the complementary list from GetNoFourWireTestoutId instead.
                        List<int> FourWireTestoutId = pnlhc_hwc_center.GetFourWireTestoutId();
                        // Each case creates its dialog, loads it with the live attributes,
                        // snapshots the dialog's attributes, copies the dialog's change flag into
                        // them and shows the dialog modally. On OK it sets change and takes the
                        // custom name; on Cancel it puts back the snapshot. A graph name that
                        // matches no case opens nothing, and change stays false.
                        switch (strSrcGraph)
                        {

                            case "急停 单通道"://SingleES
                            case "E-Stop single channel":
                                {
                                    // Single-channel emergency stop. The steps of this case are
                                    // the pattern that most of the other cases repeat.
                                    var dialog = new SingleES();
                                    // The dialog gets the element's live attributes, its live name
                                    // array and the four-wire test-out ids.
                                    dialog.SetsingleES(pnlhc_hwc_center.SrcElement.HardwareAttributes as SingleESAttributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);//调用dll中SingleESA方法;
                                    SingleESAttributes oldSingleESAttributes = new SingleESAttributes();
                                    // The snapshot comes from the dialog's current attributes
                                    // after Set and before ShowDialog, so it holds the values the
                                    // dialog starts with. The Cancel branch needs a copy that does
                                    // not share the object the user edits.
                                    oldSingleESAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currsingleESAttributes);
                                    // Change is assigned after the snapshot is taken, so the
                                    // snapshot keeps the flag's earlier value. Restoring the
                                    // snapshot on Cancel therefore also restores the old flag.
                                    dialog.m_currsingleESAttributes.Change = dialog.change;
                                    dialog.ShowDialog();//
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        // Only the first entry of the element's name array is
                                        // replaced, and the array object stays the same. That
                                        // array is never the ReName clone, so the name comparison
                                        // after the switch finds them different and the rename
                                        // code runs.
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        // The element gets the snapshot as its attributes.
                                        // ArrTstOutPinId is taken from the same snapshot so the
                                        // element's test-out pins match the restored attributes.
                                        // Putting the ReName clone back makes the later name
                                        // comparison find the same array, so no rename runs.
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldSingleESAttributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldSingleESAttributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    // The dialog is disposed after its results have been read.
                                    // Setting the variable to null affects only this block.
                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "急停 双通道"://ESdouble
                            case "E-Stop double channel":
                                {
                                    // Two-channel emergency stop, handled exactly like the
                                    // single-channel one, including the four-wire test-out list
                                    // and the first-name update on OK.
                                    var dialog = new ESdouble();
                                    dialog.SetESdouble(pnlhc_hwc_center.SrcElement.HardwareAttributes as ESdoubleAttributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);  //调用dll中ESdoubleA类的方法；
                                    ESdoubleAttributes oldESdoubleAttributes = new ESdoubleAttributes();
                                    oldESdoubleAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currESdoubleAttributes);
                                    dialog.m_currESdoubleAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldESdoubleAttributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldESdoubleAttributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "4线制"://fourwire
                            case "4 wire":
                                {
                                    // The four-wire device is the only one given the ids from
                                    // GetNoFourWireTestoutId instead of the shared
                                    // FourWireTestoutId list.
                                    List<int> NoFourWireTestoutId = pnlhc_hwc_center.GetNoFourWireTestoutId();
                                    var dialog = new fourwire();
                                    // The loader is named SetSafetyCarpet and the dialog field is
                                    // m_currSafetyCarpetAttributes, but the steps match the other
                                    // cases: live attributes, live names, then the test-out id
                                    // list.
                                    dialog.SetSafetyCarpet(pnlhc_hwc_center.SrcElement.HardwareAttributes as FourWireAttributes, pnlhc_hwc_center.SrcElement.ReName, NoFourWireTestoutId);   //调用dll中fourwire类的方法；
                                    FourWireAttributes oldFourWireAttributes = new FourWireAttributes();
                                    oldFourWireAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currSafetyCarpetAttributes);
                                    dialog.m_currSafetyCarpetAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        // Cancel restores the attributes, the test-out pin ids and
                                        // the names, the same as for the emergency stops.
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldFourWireAttributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldFourWireAttributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "开关 单通道常闭"://SingleCSNC
                            case "SW single channel NC":
                                {
                                    // Single-channel normally-closed switch. The four cases after
                                    // it (single normally open, double normally open, double
                                    // normally closed, double complementary) follow the same steps
                                    // with their own attribute types.
                                    var dialog = new SingleCSNC();
                                    dialog.SetsingleCSNC(pnlhc_hwc_center.SrcElement.HardwareAttributes as SingleCSNCAttributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);  //调用dll中SingleCSNC类的方法；
                                    SingleCSNCAttributes oldSingleCSNCAttributes = new SingleCSNCAttributes();
                                    oldSingleCSNCAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currsingleCSNCAttributes);
                                    dialog.m_currsingleCSNCAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        // On OK only the first name is replaced in place, so the
                                        // rename code after the switch runs.
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        // Cancel restores the attributes, test-out pins and names
                                        // from the snapshot and the clone.
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldSingleCSNCAttributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldSingleCSNCAttributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "开关 单通道常开"://SingleCSNO
                            case "SW single channel NO":
                                {
                                    // Single-channel normally-open switch, handled like the
                                    // normally-closed one.
                                    var dialog = new SingleCSNO();
                                    dialog.SetsingleCSNO(pnlhc_hwc_center.SrcElement.HardwareAttributes as SingleCSNOAttributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);   //调用dll中SingleCSNO类的方法；
                                    SingleCSNOAttributes oldSingleCSNOAttributes = new SingleCSNOAttributes();
                                    oldSingleCSNOAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currsingleCSNOAttributes);
                                    dialog.m_currsingleCSNOAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldSingleCSNOAttributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldSingleCSNOAttributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "开关 双通道常开"://DoubleCSNO
                            case "SW double channel NO":
                                {
                                    // Double-channel normally-open switch. Its loader name begins
                                    // with a lower-case s, setdoubleCSNO, but it takes the same
                                    // three arguments.
                                    var dialog = new DoubleCSNO();
                                    dialog.setdoubleCSNO(pnlhc_hwc_center.SrcElement.HardwareAttributes as DoubleCSNOAttributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);   //调用dll中DoubleCSNO类的方法；
                                    DoubleCSNOAttributes oldDoubleCSNOAttributes = new DoubleCSNOAttributes();
                                    oldDoubleCSNOAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currdoubleCSNOAttributes);
                                    dialog.m_currdoubleCSNOAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldDoubleCSNOAttributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldDoubleCSNOAttributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "开关 双通道常闭"://DoubleCSNC
                            case "SW double channel NC":
                                {
                                    // Double-channel normally-closed switch, with the same
                                    // three-argument loader and the same restore on Cancel.
                                    var dialog = new DoubleCSNC();
                                    dialog.setdoubleCSNC(pnlhc_hwc_center.SrcElement.HardwareAttributes as DoubleCSNCAttributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);   //调用dll中DoubleCSNC类的方法；
                                    DoubleCSNCAttributes oldDoubleCSNCAttributes = new DoubleCSNCAttributes();
                                    oldDoubleCSNCAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currdoubleCSNCAttributes);
                                    dialog.m_currdoubleCSNCAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldDoubleCSNCAttributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldDoubleCSNCAttributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "开关 双通道互补"://DoubleCSCN
                            case "SW double channel COM":
                                {
                                    // Double-channel complementary switch, the last of the switch
                                    // cases that use the four-wire test-out list.
                                    var dialog = new DoubleCSCN();
                                    dialog.setdoubleCSCN(pnlhc_hwc_center.SrcElement.HardwareAttributes as DoubleCSCNAttributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);   //调用dll中DoubleCSCN类的方法；
                                    DoubleCSCNAttributes oldDoubleCSCNAttributes = new DoubleCSCNAttributes();
                                    oldDoubleCSCNAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currdoubleCSCNAttributes);
                                    dialog.m_currdoubleCSCNAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldDoubleCSCNAttributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldDoubleCSCNAttributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "复位 单通道"://SingleRNO
                                {
                                    // This case has only a Chinese label, so only a graph name in
                                    // that exact form reaches it. Its loader takes just the
                                    // attributes, with no names or test-out list.
                                    var dialog = new SingleRNO();
                                    dialog.SetsingleRNO(pnlhc_hwc_center.SrcElement.HardwareAttributes as SingleRNOAttributes);  //调用dll中SingleRNO类的方法；
                                    SingleRNOAttributes oldSingleRNOAttributes = new SingleRNOAttributes();
                                    oldSingleRNOAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currsingleRNOAttributes);
                                    dialog.m_currsingleRNOAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        // OK sets change but does not touch the names.
                                        change = true;
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        // Cancel restores attributes and test-out pins but not the
                                        // names, because this dialog never received them.
                                        // SrcElement.ReName is never swapped for the clone here,
                                        // so the name comparison after the switch still finds
                                        // different arrays and the rename step runs with unchanged
                                        // contents.
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldSingleRNOAttributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldSingleRNOAttributes.ArrTstOutPinId;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "安全型KLM"://KLMs
                            case "Safety KLM":
                            case "安全型KLMs":
                            case "Safety KLMs":
                                {
                                    // One branch serves four labels, Chinese and English forms of
                                    // KLM and KLMs. The graph name becomes the window title so the
                                    // dialog shows which variant it is editing.
                                    var dialog = new KLMs();    
                                    dialog.Text = strSrcGraph;
                                    var currKLMsAttributes = pnlhc_hwc_center.SrcElement.HardwareAttributes as KLMsAttributes;
                                    // Four_IOs_configure is read from the live attributes before
                                    // SetKLMs, so the value after the dialog can be compared
                                    // against the starting one.
                                    int oldFour_IOs_configure = currKLMsAttributes.Four_IOs_configure;
                                    dialog.SetKLMs(currKLMsAttributes, pnlhc_hwc_center.SrcElement.ReName);  //调用dll中KLMs类的方法；
                                    KLMsAttributes oldKLMsAttributes = new KLMsAttributes();
                                    oldKLMsAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currKLMsAttributes);
                                    dialog.m_currKLMsAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        // Cancel restores attributes and names. Unlike the switch
                                        // cases, it leaves ArrTstOutPinId alone.
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldKLMsAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                    // The value is read again after the dialog closes. After
                                    // Cancel this reads the restored snapshot, so no change is
                                    // usually reported.
                                    int newFour_IOs_configure = (pnlhc_hwc_center.SrcElement.HardwareAttributes as KLMsAttributes).Four_IOs_configure;
                                    if (oldFour_IOs_configure != newFour_IOs_configure)
                                    {
                                        // The key is the element name, a dot, the module name, a
                                        // dot, then every pin name joined with no separator. For
                                        // example, element K1 on module M with pins I1 and I2
                                        // gives K1.M.I1I2.
                                        var itemPins = pnlhc_hwc_center.SrcElement.Name + "." + pnlhc_hwc_center.SrcModule.ModuleName + ".";
                                        for (int i = 0; i < pnlhc_hwc_center.SrcElement.ArrPinId.Length; i++)
                                        {
                                            // ArrPinId entries are indexes into the module's Pins
                                            // list. Each one is looked up and its Name is appended
                                            // in order.
                                            itemPins += pnlhc_hwc_center.SrcModule.Pins[pnlhc_hwc_center.SrcElement.ArrPinId[i]].Name;
                                        }
                                        // The changed configuration value is passed to the manager
                                        // together with the key built above.
                                        m_dalvaZaMngr.ChangeFBAttributes_RDZ(itemPins, newFour_IOs_configure);
                                    }
                                }
                                break;

                            case "SMT":
                            case "KS06"://light_curtain
                                {
                                    // "SMT" and "KS06" share this dialog, and the graph name
                                    // becomes the window title.
                                    var dialog = new Light_curtain();    
                                    dialog.Text = strSrcGraph;
                                    dialog.Setlight_curtain(pnlhc_hwc_center.SrcElement.HardwareAttributes as Light_curtainAttributes, pnlhc_hwc_center.SrcElement.ReName);  //调用dll中Light_curtain类的方法；
                                    Light_curtainAttributes oldLight_curtainAttributes = new Light_curtainAttributes();
                                    oldLight_curtainAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currlight_curtainAttributes);
                                    dialog.m_currlight_curtainAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        // Here Getcustname returns a whole name array, which
                                        // replaces the element's array instead of changing its
                                        // first entry.
                                        pnlhc_hwc_center.SrcElement.ReName = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        // Cancel restores attributes and names but not the
                                        // test-out pins.
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldLight_curtainAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "IIIA":
                                {
                                    // This dialog gets the four-wire test-out ids, and on OK it
                                    // replaces the whole name array.
                                    var dialog = new IIIA();
                                    dialog.SetIIIA(pnlhc_hwc_center.SrcElement.HardwareAttributes as IIIAAttributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);   //调用dll中IIIA类的方法；
                                    IIIAAttributes oldIIIAAttributes = new IIIAAttributes();
                                    oldIIIAAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currIIIAAttributes);
                                    dialog.m_currIIIAAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        // Cancel restores attributes, test-out pins and the name
                                        // array.
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldIIIAAttributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldIIIAAttributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "IIIC":
                                {
                                    // Handled exactly like IIIA, but with the IIIC dialog and
                                    // attribute type.
                                    var dialog = new IIIC();
                                    dialog.SetIIIC(pnlhc_hwc_center.SrcElement.HardwareAttributes as IIICAttributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);   //调用dll中IIIC类的方法；
                                    IIICAttributes oldIIICAttributes = new IIICAttributes();
                                    oldIIICAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currIIICAttributes);
                                    dialog.m_currIIICAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldIIICAttributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldIIICAttributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "单防区/点":
                            case "Single-zone/point"://Single_defense_area
                                {
                                    // Single zone. The dialog gets attributes and names but no
                                    // test-out list, and OK writes only the first name.
                                    var dialog = new SingleDA();
                                    dialog.SetSingleDA(pnlhc_hwc_center.SrcElement.HardwareAttributes as Single_defense_areaAttributes, pnlhc_hwc_center.SrcElement.ReName);   //调用dll中Single_defense_area类的方法；
                                    Single_defense_areaAttributes oldSingle_defense_areaAttributes = new Single_defense_areaAttributes();
                                    oldSingle_defense_areaAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currSingle_defense_areaAttributes);
                                    dialog.m_currSingle_defense_areaAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                        change = true;
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        // Cancel restores attributes and names. ArrTstOutPinId is
                                        // not touched.
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldSingle_defense_areaAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "二防区":
                            case "Two-zone"://second_defense_area
                                {
                                    // Two zones. OK replaces the whole name array because this
                                    // device carries more than one name.
                                    var dialog = new SecondDA();
                                    dialog.SetSecondDA(pnlhc_hwc_center.SrcElement.HardwareAttributes as Second_defense_areaAttributes, pnlhc_hwc_center.SrcElement.ReName);   //调用dll中Second_defense_area类的方法；
                                    Second_defense_areaAttributes oldSecond_defense_areaAttributes = new Second_defense_areaAttributes();
                                    oldSecond_defense_areaAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currSecond_defense_areaAttributes);
                                    dialog.m_currSecond_defense_areaAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldSecond_defense_areaAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "三防区":
                            case "Tri-zone"://three_defense_area
                                {
                                    // Three zones. It follows the two-zone case: whole-array
                                    // rename on OK, and no test-out restore on Cancel.
                                    var dialog = new ThreeDA();
                                    dialog.SetThreeDA(pnlhc_hwc_center.SrcElement.HardwareAttributes as Three_defense_areaAttributes, pnlhc_hwc_center.SrcElement.ReName);   //调用dll中Three_defense_area类的方法；
                                    Three_defense_areaAttributes oldThree_defense_areaAttributes = new Three_defense_areaAttributes();
                                    oldThree_defense_areaAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currThree_defense_areaAttributes);
                                    dialog.m_currThree_defense_areaAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldThree_defense_areaAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "1个屏蔽传感器":
                            case "1 muting sensor"://Shield_1
                                {
                                    // One muting sensor. OK writes only the first name, and the
                                    // test-out list is passed and restored on Cancel.
                                    var dialog = new Shield_1();
                                    dialog.SetShield_1(pnlhc_hwc_center.SrcElement.HardwareAttributes as Shield_1Attributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);   //调用dll中Shield_1类的方法；
                                    Shield_1Attributes oldShield_1Attributes = new Shield_1Attributes();
                                    oldShield_1Attributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currShield_1Attributes);
                                    dialog.m_currShield_1Attributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldShield_1Attributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldShield_1Attributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                    // str becomes a resource string, so the logic-editor key built
                                    // after the switch uses that text instead of the graph name.
                                    str = Resources.mutingSensor1IO;
                                }
                                break;

                            case "2个屏蔽传感器":
                            case "2 muting sensors":
                                {
                                    // Two muting sensors. OK replaces the whole name array, and
                                    // str is replaced with its own resource string after the
                                    // dialog.
                                    var dialog = new Shield_2();
                                    dialog.SetShield_2(pnlhc_hwc_center.SrcElement.HardwareAttributes as Shield_2Attributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);   //调用dll中Shield_2类的方法；
                                    Shield_2Attributes oldShield_2Attributes = new Shield_2Attributes();
                                    oldShield_2Attributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currShield_2Attributes);
                                    dialog.m_currShield_2Attributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldShield_2Attributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldShield_2Attributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                    // Each muting-sensor variant sets str to its own resource
                                    // string, here mutingSensor2IO.
                                    str = Resources.mutingSensor2IO;
                                }
                                break;

                            case "3个屏蔽传感器":
                            case "3 muting sensors":
                                {
                                    // Three muting sensors, handled like two except for the
                                    // dialog, attribute type and resource string.
                                    var dialog = new Shield_3();
                                    dialog.SetShield_3(pnlhc_hwc_center.SrcElement.HardwareAttributes as Shield_3Attributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);   //调用dll中Shield_3类的方法；
                                    Shield_3Attributes oldShield_3Attributes = new Shield_3Attributes();
                                    oldShield_3Attributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currShield_3Attributes);
                                    dialog.m_currShield_3Attributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldShield_3Attributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldShield_3Attributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                    str = Resources.mutingSensor3IO;
                                }
                                break;

                            case "4个屏蔽传感器":
                            case "4 muting sensors":
                                {
                                    // Four muting sensors, handled in the same way as the other
                                    // multi-sensor cases.
                                    var dialog = new Shield_4();
                                    dialog.SetShield_4(pnlhc_hwc_center.SrcElement.HardwareAttributes as Shield_4Attributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);   //调用dll中Shield_4类的方法；
                                    Shield_4Attributes oldShield_4Attributes = new Shield_4Attributes();
                                    oldShield_4Attributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currShield_4Attributes);
                                    dialog.m_currShield_4Attributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldShield_4Attributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldShield_4Attributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                    str = Resources.mutingSensor4IO;
                                }
                                break;

                            case "电机接触器 单通道"://SingleMC
                            case "MC single channel":
                                {
                                    // Single-channel motor contactor. The output devices from here
                                    // to the PNP cases pass only attributes and names, and Cancel
                                    // restores only those two.
                                    var dialog = new SingleMC();
                                    dialog.SetsingleMC(pnlhc_hwc_center.SrcElement.HardwareAttributes as SingleMCAttributes, pnlhc_hwc_center.SrcElement.ReName);   //调用dll中SingleMC类的方法；
                                    SingleMCAttributes oldSingleMCAttributes = new SingleMCAttributes();
                                    oldSingleMCAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currsingleMCAttributes);
                                    dialog.m_currsingleMCAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldSingleMCAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "电机接触器 双通道"://DoubleMC
                            case "MC double channel":
                                {
                                    // Two-channel motor contactor. Apart from the dialog and
                                    // attribute type, it matches the single-channel case.
                                    var dialog = new DoubleMC();
                                    dialog.SetdoubleMC(pnlhc_hwc_center.SrcElement.HardwareAttributes as DoubleMCAttributes, pnlhc_hwc_center.SrcElement.ReName);   //调用dll中DoubleMC类的方法；
                                    DoubleMCAttributes oldDoubleMCAttributes = new DoubleMCAttributes();
                                    oldDoubleMCAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currdoubleMCAttributes);
                                    dialog.m_currdoubleMCAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldDoubleMCAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "制动接触器 单通道"://SingleBC
                            case "BC single channel":
                                {
                                    // Single-channel brake contactor, with the same
                                    // attributes-and-names pattern as the motor contactors.
                                    var dialog = new SingleBC();
                                    dialog.SetsingleBC(pnlhc_hwc_center.SrcElement.HardwareAttributes as SingleBCAttributes, pnlhc_hwc_center.SrcElement.ReName);   //调用dll中SingleBC类的方法；
                                    SingleBCAttributes oldSingleBCAttributes = new SingleBCAttributes();
                                    oldSingleBCAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currsingleBCAttributes);
                                    dialog.m_currsingleBCAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldSingleBCAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "制动接触器 双通道"://DoubleBC
                            case "BC double channel":
                                {
                                    // Two-channel brake contactor, handled the same way.
                                    var dialog = new DoubleBC();
                                    dialog.SetdoubleBC(pnlhc_hwc_center.SrcElement.HardwareAttributes as DoubleBCAttributes, pnlhc_hwc_center.SrcElement.ReName);         //调用dll中DoubleBC类的方法；
                                    DoubleBCAttributes oldDoubleBCAttributes = new DoubleBCAttributes();
                                    oldDoubleBCAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currdoubleBCAttributes);
                                    dialog.m_currdoubleBCAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldDoubleBCAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "PNP输出 单通道"://SinglePNP
                            case "PNP single channel":
                                {
                                    // Single-channel PNP output. OK writes the first name only.
                                    var dialog = new SinglePNP();
                                    dialog.SetsinglePNP(pnlhc_hwc_center.SrcElement.HardwareAttributes as SinglePNPAttributes, pnlhc_hwc_center.SrcElement.ReName);   //调用dll中SinglePNP类的方法；
                                    SinglePNPAttributes oldSinglePNPAttributes = new SinglePNPAttributes();
                                    oldSinglePNPAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currsinglePNPAttributes);
                                    dialog.m_currsinglePNPAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldSinglePNPAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "PNP输出 双通道"://DoublePNP
                            case "PNP double channel":
                                {
                                    // Two-channel PNP output, the last of the output cases that
                                    // pass only attributes and names.
                                    var dialog = new DoublePNP();
                                    dialog.SetdoublePNP(pnlhc_hwc_center.SrcElement.HardwareAttributes as DoublePNPAttributes, pnlhc_hwc_center.SrcElement.ReName);   //调用dll中DoublePNP类的方法；
                                    DoublePNPAttributes oldDoublePNPAttributes = new DoublePNPAttributes();
                                    oldDoublePNPAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currdoublePNPAttributes);
                                    dialog.m_currdoublePNPAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldDoublePNPAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;

                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "模式选择 2路"://Mode_process_select
                            case "Mode selection 2":
                                {
                                    // Two-way mode selection. The dialog gets the test-out list,
                                    // OK replaces the whole name array, and Cancel restores
                                    // test-out pins as well.
                                    var dialog = new Mode_Select__2();
                                    dialog.SetMode_Select__2(pnlhc_hwc_center.SrcElement.HardwareAttributes as Mode_select_2Attributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);   //调用dll中Mode_process_select类的方法；
                                    Mode_select_2Attributes oldMode_select_2Attributes = new Mode_select_2Attributes();
                                    oldMode_select_2Attributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currmode_select_2Attributes);
                                    dialog.m_currmode_select_2Attributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldMode_select_2Attributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldMode_select_2Attributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }                              
                                break;

                            case "模式选择 3路"://Mode_process_select
                            case "Mode selection 3":
                                {
                                    // Three-way mode selection, the same steps with its own dialog
                                    // and attribute type.
                                    var dialog = new Mode_Select__3();
                                    dialog.SetMode_Select__3(pnlhc_hwc_center.SrcElement.HardwareAttributes as Mode_select_3Attributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);   //调用dll中Mode_process_select类的方法；
                                    Mode_select_3Attributes oldMode_select_3Attributes = new Mode_select_3Attributes();
                                    oldMode_select_3Attributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currmode_select_3Attributes);
                                    dialog.m_currmode_select_3Attributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldMode_select_3Attributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldMode_select_3Attributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "模式选择 4路"://Mode_process_select
                            case "Mode selection 4":
                                {
                                    // Four-way mode selection, the same steps again.
                                    var dialog = new Mode_Select__4();
                                    dialog.SetMode_Select__4(pnlhc_hwc_center.SrcElement.HardwareAttributes as Mode_select_4Attributes, pnlhc_hwc_center.SrcElement.ReName, FourWireTestoutId);   //调用dll中Mode_process_select类的方法；
                                    Mode_select_4Attributes oldMode_select_4Attributes = new Mode_select_4Attributes();
                                    oldMode_select_4Attributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currmode_select_4Attributes);
                                    dialog.m_currmode_select_4Attributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldMode_select_4Attributes;
                                        pnlhc_hwc_center.SrcElement.ArrTstOutPinId = oldMode_select_4Attributes.ArrTstOutPinId;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "安全增量编码器"://AB_incremental_encoder
                            case "Safety AB enc":
                            case "非安全增量编码器":
                            case "Non-safety AB enc":
                                {
                                    // Safety and non-safety incremental encoders share this
                                    // dialog, and the graph name becomes its title.
                                    var dialog = new AB_incremental_encoder();
                                    dialog.Text = strSrcGraph;
                                    dialog.SetAB_incremental_encoder(pnlhc_hwc_center.SrcElement.HardwareAttributes as ABIEncdrAttributes, pnlhc_hwc_center.SrcElement.ReName);   //调用dll中AB_incremental_encoder类的方法；
                                    ABIEncdrAttributes oldABIEncdrAttributes = new ABIEncdrAttributes();
                                    oldABIEncdrAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currABIEncdrAttributes);
                                    dialog.m_currABIEncdrAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldABIEncdrAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    // On a TYPE_MC12 module the encoder's Service_voltage is
                                    // passed to change_service_voltage after every result, not
                                    // only after OK. After Cancel the value comes from the
                                    // restored snapshot.
                                    if (pnlhc_hwc_center.SrcModule.ModuleType == ModuleType.TYPE_MC12)
                                    {
                                        int service_voltage = (pnlhc_hwc_center.SrcElement.HardwareAttributes as ABIEncdrAttributes).Service_voltage;
                                        change_service_voltage(service_voltage, pnlhc_hwc_center.SrcModule);
                                    }
                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;

                            case "安全正余弦编码器"://Sin_cos_enc
                            case "Safety sin/cos enc":
                            case "非安全正余弦编码器":
                            case "Non-safety sin/cos enc":
                                {
                                    // Safety and non-safety sin/cos encoders share this dialog and
                                    // follow the incremental encoder's steps, including the
                                    // voltage step on a TYPE_MC12 module.
                                    var dialog = new Sin_cos_encoder();
                                    dialog.Text = strSrcGraph;
                                    dialog.Setsin_cos_encoder(pnlhc_hwc_center.SrcElement.HardwareAttributes as SCEncdrAttributes, pnlhc_hwc_center.SrcElement.ReName);   //调用dll中Sin_cos_encoder类的方法；
                                    SCEncdrAttributes oldSCEncdrAttributes = new SCEncdrAttributes();
                                    oldSCEncdrAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currSCEncdrAttributes);
                                    dialog.m_currSCEncdrAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        change = true;
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();
                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldSCEncdrAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                    }

                                    // The voltage is read from the attributes now on the element,
                                    // whether they were edited or restored.
                                    if (pnlhc_hwc_center.SrcModule.ModuleType == ModuleType.TYPE_MC12)
                                    {
                                        int service_voltage = (pnlhc_hwc_center.SrcElement.HardwareAttributes as SCEncdrAttributes).Service_voltage;
                                        change_service_voltage(service_voltage, pnlhc_hwc_center.SrcModule);
                                    }
                                    dialog.Dispose();
                                    dialog = null;
                                }                              
                                break;

                            case "安全SSI编码器"://SSI_encoder
                            case "Safety SSI enc":
                            case "非安全SSI编码器":
                            case "Non-safety SSI enc":
                                {
                                    // Safety and non-safety SSI encoders. This is the only case
                                    // that also moves zero_error and one_error between the
                                    // attributes and the dialog.
                                    var dialog = new SSI_encoder();
                                    dialog.Text = strSrcGraph;
                                    dialog.SetSSI_encoder(pnlhc_hwc_center.SrcElement.HardwareAttributes as SSIEncdrAttributes, pnlhc_hwc_center.SrcElement.ReName);   //调用dll中SSI_encoder类的方法；
                                    // The second SetSSI_encoder overload loads the two error
                                    // values into the dialog after the main attributes have been
                                    // loaded.
                                    dialog.SetSSI_encoder((pnlhc_hwc_center.SrcElement.HardwareAttributes as SSIEncdrAttributes).zero_error, (pnlhc_hwc_center.SrcElement.HardwareAttributes as SSIEncdrAttributes).one_error);
                                    SSIEncdrAttributes oldSSIEncdrAttributes = new SSIEncdrAttributes();
                                    oldSSIEncdrAttributes = HardwareAttributes.DeepCopyWithReflection(dialog.m_currSSIEncdrAttributes);
                                    // The snapshot is given the dialog's error values as they were
                                    // before it opens, so Cancel can restore them along with the
                                    // rest.
                                    oldSSIEncdrAttributes.SetSSIEncdrAttributes(dialog.zero_error, dialog.one_error);

                                    dialog.m_currSSIEncdrAttributes.Change = dialog.change;
                                    dialog.ShowDialog();
                                    if (dialog.DialogResult == DialogResult.OK)
                                    {
                                        // OK copies the dialog's edited error values into the live
                                        // attributes through SetSSIEncdrAttributes, then takes the
                                        // first name.
                                        change = true;
                                        (pnlhc_hwc_center.SrcElement.HardwareAttributes as SSIEncdrAttributes).SetSSIEncdrAttributes(dialog.zero_error, dialog.one_error);
                                        pnlhc_hwc_center.SrcElement.ReName[0] = dialog.Getcustname();

                                    }

                                    if (dialog.DialogResult == DialogResult.Cancel)
                                    {
                                        // Cancel puts the snapshot on the element and restores the
                                        // names. The two error values are then written from the
                                        // snapshot.
                                        pnlhc_hwc_center.SrcElement.HardwareAttributes = oldSSIEncdrAttributes;
                                        pnlhc_hwc_center.SrcElement.ReName = ReName;
                                        (pnlhc_hwc_center.SrcElement.HardwareAttributes as SSIEncdrAttributes).zero_error = oldSSIEncdrAttributes.zero_error;
                                        (pnlhc_hwc_center.SrcElement.HardwareAttributes as SSIEncdrAttributes).one_error = oldSSIEncdrAttributes.one_error;
                                    }

                                    // The MC12 voltage step runs here for SSI encoders as well,
                                    // after the error values are settled.
                                    if (pnlhc_hwc_center.SrcModule.ModuleType == ModuleType.TYPE_MC12)
                                    {
                                        int service_voltage = (pnlhc_hwc_center.SrcElement.HardwareAttributes as SSIEncdrAttributes).Service_voltage;
                                        change_service_voltage(service_voltage, pnlhc_hwc_center.SrcModule);
                                    }
                                    dialog.Dispose();
                                    dialog = null;
                                }
                                break;
                        }
                        // change is true only when a matched case closed with OK. Cancel, other
                        // results and unmatched graph names skip the edit-time stamp.
                        if (change)
                        {
                            // This applies the same rule as the module-info path: stamp the edit
                            // time, and clear a set validity flag with a single
                            // ChangeconfigIsConfirmed call.
                            pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = DateTime.Now;
                            if (m_prjctCnfg.IsValidity)
                            {
                                m_prjctCnfg.IsValidity = false;
                                ChangeconfigIsConfirmed();
                            }
                        }
                        // Test-out pins are recomputed after every dialog, whatever its result, so
                        // the graphic follows either the edited or the restored attributes.
                        HardWareGraphic.UpdatTestOutPins();
                        pnlhc_hwc_center.Invalidate();
                        // Only elements whose DIType is TYPE_NOTDT pass a safety-type change on.
                        // For any other type the stored ElementSafetyType is not updated here.
                        if (pnlhc_hwc_center.SrcElement.DIType == DIType.TYPE_NOTDT)
                        {
                            // 应用到逻辑编辑界面
                            int newSafetyType = pnlhc_hwc_center.SrcElement.HardwareAttributes.SafetyType;
                            // The value captured before the dialog is compared with the current
                            // one. For example, a change from 0 to 1 triggers the update, while
                            // closing the dialog without changing the type does nothing.
                            if (safetytype != newSafetyType)
                            {
                                // When str is empty the logic-editor update is skipped, but
                                // ElementSafetyType below is still updated.
                                if (str != "")
                                {
                                    // Partial elements and those split over several logic IOs are
                                    // matched by their pin list. All other elements are matched by
                                    // an exact key.
                                    if (pnlhc_hwc_center.SrcElement.Partial || pnlhc_hwc_center.SrcElement.IsElementDivideToMultiLgcIO())
                                    {
                                        // GetPinsArray supplies the pins, and the manager matches
                                        // IO graphics against them together with the module type
                                        // and name.
                                        string[] elementPins = pnlhc_hwc_center.SrcElement.GetPinsArray();
                                        m_dalvaZaMngr.ChangeIOGraphSafetyColorInLgcEdtr_FuzzyMatching((int)pnlhc_hwc_center.SrcModule.ModuleType, pnlhc_hwc_center.SrcModule.ModuleName, elementPins, newSafetyType);
                                    }
                                    else
                                    {
                                        // In the Chinese interface, or when the element's logic IO
                                        // is split, only the text before the first space of str is
                                        // kept. For example, "急停 单通道" on module M1 with PinInfo I0
                                        // becomes "急停.M1.I0". In English the full str is used,
                                        // such as "E-Stop single channel.M1.I0".
                                        if (DAHelper.s_languageType == LangType.CHINESE || pnlhc_hwc_center.SrcElement.IsElementLgcIOSplit())
                                        {
                                            var strArray = str.Split(' ');
                                            str = strArray[0] + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pnlhc_hwc_center.SrcElement.PinInfo;
                                        }
                                        else
                                        {
                                            str = str + "." + pnlhc_hwc_center.SrcModule.ModuleName + "." + pnlhc_hwc_center.SrcElement.PinInfo;
                                        }
                                        // The module type is passed as an int together with the
                                        // exact key and the new safety type.
                                        m_dalvaZaMngr.ChangeIOGraphSafetyColorInLgcEdtr((int)pnlhc_hwc_center.SrcModule.ModuleType, str, newSafetyType);
                                    }
                                }

                                // The element's own ElementSafetyType is updated only after a
                                // detected change, and only for TYPE_NOTDT elements.
                                pnlhc_hwc_center.SrcElement.ElementSafetyType = newSafetyType;
                            }
                        }
                        string[] newReName = pnlhc_hwc_center.SrcElement.ReName;
                        // The arrays are compared by reference, not by content. They are the same
                        // only when a Cancel put the ReName clone back on the element. After OK,
                        // or after the reset device's Cancel, they differ even when the names
                        // themselves are equal.
                        if (ReName != newReName)
                        {
                            // An empty str skips every rename and the navigation refresh.
                            if (str != "") //修改默认元件界面信息
                            {
                                // Partial elements, elements divided into several logic IOs, and
                                // elements whose Name equals the single-defense or first
                                // muting-sensor resource string are all renamed by
                                // ReNamePartialElement.
                                if (pnlhc_hwc_center.SrcElement.Partial
                                    || pnlhc_hwc_center.SrcElement.IsElementDivideToMultiLgcIO()
                                    || pnlhc_hwc_center.SrcElement.Name == Resources.singleDefense
                                    || pnlhc_hwc_center.SrcElement.Name == Resources.mutingSensor1
                                    )
                                {
                                    ReNamePartialElement(ReName, newReName);
                                }
                                else if (CommonDef.IsDZSRadarElement(pnlhc_hwc_center.SrcElement.Name))
                                {
                                    // Elements that CommonDef.IsDZSRadarElement recognises by name
                                    // take a separate rename path.
                                    ReNameLidar(ReName, newReName);
                                }
                                else
                                {
                                    // All other elements are routed by FstLabelName. A label other
                                    // than input, output or encoder renames nothing, but the
                                    // navigation refresh below still runs.
                                    switch (pnlhc_hwc_center.SrcElement.FstLabelName)
                                    {
                                        case "input":
                                            ReNameInputElement(ReName, newReName);
                                            break;
                                        case "output":
                                            ReNameOutputElement(ReName, newReName);
                                            break;
                                        case "encoder":
                                            ReNameEncoderElement(ReName, newReName);
                                            break;
                                    }
                                }
                                // The navModuleIO view is refreshed after any rename path, with
                                // false as the second argument.
                                RefreshCurrentNavDataSource("navModuleIO",false);
                            }
                        }
                    }
                    catch
                    {
                        //do nothing
                    }

                }
                // The click state is reset after a lone click timed out, after a device dialog,
                // and after a swallowed exception, so the next left click starts a new detection.
                isFirstClick = true;
                isDoubleClick = false;
                milliseconds = 0;
            }
        }
    }
}
