/*
 * Keeps the main form's I/O trees, logic symbols, scan-cycle label and project validity in step
 * with edits made in the hardware panel. One event handler receives each change and branches on
 * its kind. Module-level changes are handed to partial-class helpers. Element-level changes for a
 * few element families build, remove or rename pin nodes in the MPU input tree directly, and other
 * elements go to their own helpers. Each branch that changed something stamps the graphic's edit
 * time, clears the validity flag once and refreshes navigation views. The shared tail then may
 * move one page node, regroups four trees by module order and recomputes graphic addresses, so
 * that last step always sees the trees in their final order.
 */
using DORROVAN;
using PrideTro;
using GarroLix.Properties;
using StateShowGP;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GarroLix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Handles every hardware change raised by the center panel. Each case updates the I/O
        /// trees and logic symbols for its change type. Afterwards, for every type, the EPU page
        /// node may be moved, the top-level nodes of the input, output, diagnosis and EPU0 input
        /// trees are regrouped by module order number, and graphic addresses are recomputed. The
        /// switch compares the enum member's name as a string, so each case label must match a
        /// HardChangeType member name exactly. An unmatched name runs only the common steps after
        /// the switch.
        /// </summary>
        private void pnlhc_hwc_center_HardChangeEvent(object sender, HardChangeEventArgs e)
        {
            // The graphic is read once, before the switch, and this local is used only by the
            // common steps after it: the module list that drives the regrouping passes and the
            // final address computation. The branches call GetHardWareGraphic again each time they
            // need the graphic, so they do not depend on this local.
            HardwareGraphic hardwareGraphic = pnlhc_hwc_center.GetHardWareGraphic();
            // Enum ToString yields the member name, for example AddModule. A value with no named
            // member would come back as its number, match no case label, and run only the shared
            // tail after the switch.
            string changeType = e.hardChangeType.ToString();
            switch (changeType)
            {
                case "AddModule":
                    {
                        // Adding reads the target module through tarMoule, while the delete branch
                        // reads srcModule. A module type with no case here adds no trees, but the
                        // edit time, validity and refresh steps below still run.
                        switch (e.tarMoule.ModuleType)
                        {
                            // Only MC12 also gets the EX_EN set of trees when added. This is why
                            // deleting an MC12 also removes the EPU0 tab.
                            case ModuleType.TYPE_MC12:
                                // The MC trees are built before the EX_EN trees, and the logic
                                // editor's default selection is set only once both are in place.
                                AddTYPE_MC(e);
                                AddTYPE_EX_EN(e);
                                SetDefaultSelectedForLgcEdit();
                                break;
                            // An MC20 gets only the MC trees and no EX_EN set, so no EPU0 content
                            // is created for it here.
                            case ModuleType.TYPE_MC20:
                                AddTYPE_MC(e);
                                SetDefaultSelectedForLgcEdit();
                                break;
                            case ModuleType.TYPE_EX_EN:
                                // For expansion modules, ChangeModule2 runs before the new
                                // module's trees are added.
                                ChangeModule2(e);
                                AddTYPE_EX_EN1(e);
                                // Each added expansion module raises the displayed system scan
                                // cycle by one millisecond. Starting from the MC20 base of 4 ms,
                                // one EX_EN and two EX_IO modules give 7 ms.
                                m_sysScanCycle++;
                                lb_sysscancy1.Text = m_sysScanCycle + "ms";
                                break;
                            // EX_IO differs from EX_EN in two ways. Its trees are added by
                            // AddTYPE_EX_IO, and EN logic unit local graph names are shifted
                            // afterwards, using the order numbers of the modules whose position
                            // the insertion changed.
                            case ModuleType.TYPE_EX_IO:
                                ChangeModule2(e);
                                AddTYPE_EX_IO(e);
                                // The first argument is 0 when an EX_IO module is added and 1 when
                                // one is deleted.
                                Increase1_decrease1_ENLogicUnitLocalGraphName(0, e.OrderNumChangedModules);
                                // This is the same field that main-module replacement sets to a
                                // fixed base, so the value shown is that base plus one for every
                                // expansion module added since the last replacement, minus what
                                // deletions took back.
                                m_sysScanCycle++;
                                lb_sysscancy1.Text = m_sysScanCycle + "ms";
                                break;
                        }
                        // The edit time is stamped after the module-specific updates, whatever
                        // module type was handled, including a type that matched no case above.
                        pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = DateTime.Now;
                        // ChangeconfigIsConfirmed is called only on the change from valid to
                        // invalid. Further edits to a project that is already invalid do not call
                        // it again.
                        if (m_prjctCnfg.IsValidity)
                        {
                            // The flag is cleared before ChangeconfigIsConfirmed runs, so that
                            // call already sees the project as not valid. Swapping the two lines
                            // would change what it observes.
                            m_prjctCnfg.IsValidity = false;
                            ChangeconfigIsConfirmed();
                        }
                        // Add and move refresh only these three navigation views, while delete and
                        // main-module replacement refresh with an empty key and the flag set.
                        RefreshCurrentNavDataSource("navModuleIO", false);
                        RefreshCurrentNavDataSource("navExchangeData", false);
                        RefreshCurrentNavDataSource("navDiagnoseData", false);
                        break;
                    }
                case "DelModule":
                    {
                        // Deletion is keyed on the source module's type. For each type the
                        // module's trees and symbols are removed first, and its tabs, counters and
                        // names are adjusted afterwards.
                        switch (e.srcModule.ModuleType)
                        {
                            case ModuleType.TYPE_MC12:
                            case ModuleType.TYPE_MC20:
                                // DelTYPE_MC runs before the logic unit tabs are taken away, so it
                                // runs while tabmpu, and for an MC12 also tabepu0, are still
                                // present.
                                DelTYPE_MC(e);
                                // The MPU tab is removed for either main type, and MC12 also loses
                                // EPU0.
                                DeleteControl_LogicUnitTabControl(tabmpu);
                                // MC12 and MC20 share one case label, so the type is tested again
                                // here to decide whether the EPU0 tab goes as well.
                                if (e.srcModule.ModuleType == ModuleType.TYPE_MC12)
                                {
                                    DeleteControl_LogicUnitTabControl(tabepu0);
                                }
                                break;
                            case ModuleType.TYPE_EX_EN:
                                // Symbols on the MPU that come from this module are disabled
                                // first, keyed by its TotalOrderNum, before its trees are removed
                                // and ChangeModule2 runs. The first argument is 0 for EX_EN and 1
                                // for EX_IO.
                                m_dalvaZaMngr.DisableLogicSymbolOnMPUFromOtherModule(0, e.srcModule.TotalOrderNum);
                                // The EX_EN trees are removed only after the MPU symbols taken
                                // from the module have been disabled. The logic editor selection
                                // is then reset before ChangeModule2 runs, an extra step the EX_IO
                                // delete path does not take.
                                DelTYPE_EX_EN(e);
                                SetDefaultSelectedForLgcEdit();
                                ChangeModule2(e);
                                // Removing an EX_EN takes back its one millisecond. The loop below
                                // takes off one more for each security or unsecured SSI encoder
                                // element on the module. A 7 ms cycle with an EX_EN holding two
                                // SSI encoders drops to 4 ms.
                                m_sysScanCycle--;
                                lb_sysscancy1.Text = m_sysScanCycle + "ms";
                                // DevElements is read by index up to ElementCount, so it must hold
                                // at least that many entries.
                                for (int i = 0; i < e.srcModule.ElementCount; i++)
                                {
                                    // Names are compared with the resource strings by exact,
                                    // case-sensitive equality. Example: an EX_EN holding four
                                    // elements, one of them an unsecured SSI encoder, lowers the
                                    // cycle by two in total: one step above and one step here.
                                    if (e.srcModule.DevElements[i].Name == Resources.securityEncoderSsi || e.srcModule.DevElements[i].Name == Resources.unsecuredEncoderSsi)
                                    {
                                        m_sysScanCycle--;
                                        lb_sysscancy1.Text = m_sysScanCycle + "ms";
                                    }
                                }
                                break;
                            case ModuleType.TYPE_EX_IO:
                                // The EX_IO path reverses the add: symbols from this module are
                                // disabled with the first argument 1, its trees are removed,
                                // ChangeModule2 runs, and local graph names are shifted back with
                                // the direction argument 1.
                                m_dalvaZaMngr.DisableLogicSymbolOnMPUFromOtherModule(1, e.srcModule.TotalOrderNum);
                                DelTYPE_EX_IO(e);
                                ChangeModule2(e);
                                Increase1_decrease1_ENLogicUnitLocalGraphName(1, e.OrderNumChangedModules);
                                // Only the single millisecond its addition raised is taken back.
                                // EX_IO deletion has no encoder scan like the EX_EN path.
                                m_sysScanCycle--;
                                lb_sysscancy1.Text = m_sysScanCycle + "ms";
                                break;
                        }
                        pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = DateTime.Now;
                        if (m_prjctCnfg.IsValidity)
                        {
                            m_prjctCnfg.IsValidity = false;
                            ChangeconfigIsConfirmed();
                        }
                        // Deletion refreshes once, after the validity step. It uses the empty key
                        // with the flag set rather than the three named views that add and move
                        // use.
                        RefreshCurrentNavDataSource("", true);
                        break;
                    }
                case "MovModule":
                    {
                        // ChangeModule2 runs for every moved module, whatever its type, and before
                        // the renaming check, so the check reads order numbers that ChangeModule2
                        // has already been given.
                        ChangeModule2(e);
                        // && binds tighter than ||. A moved EX_EN triggers renaming when any EN
                        // module changed order, while a moved EX_IO triggers it only when exactly
                        // one did. Other module types never trigger it.
                        if (e.srcModule.ModuleType == ModuleType.TYPE_EX_EN && GetCountOfENModulesChanged(e.OrderNumChangedModules) > 0 || e.srcModule.ModuleType == ModuleType.TYPE_EX_IO && GetCountOfENModulesChanged(e.OrderNumChangedModules) == 1)
                        {
                            // Unlike add and delete, which call the 1-suffixed variant with a
                            // direction argument, a move passes only the list of modules whose
                            // order number changed.
                            Increase_decrease_ENLogicUnitLocalGraphName(e.OrderNumChangedModules);
                        }
                        // A move never touches m_sysScanCycle, because the number of modules stays
                        // the same.
                        pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = DateTime.Now;
                        if (m_prjctCnfg.IsValidity)
                        {
                            m_prjctCnfg.IsValidity = false;
                            ChangeconfigIsConfirmed();
                        }
                        RefreshCurrentNavDataSource("navModuleIO", false);
                        RefreshCurrentNavDataSource("navExchangeData", false);
                        RefreshCurrentNavDataSource("navDiagnoseData", false);
                        break;
                    }
                case "RplMainModule":
                    {
                        // The trees are swapped first, then the logic editor selection is reset.
                        // The scan cycle below is chosen from the main module as the graphic
                        // reports it after ReplaceMCEx.
                        ReplaceMCEx(e);
                        SetDefaultSelectedForLgcEdit();
                        if (pnlhc_hwc_center.GetHardWareGraphic().MainModule.ModuleType == ModuleType.TYPE_MC12)
                        {
                            // Replacing the main module sets the cycle to the fixed base of the
                            // new type: 5 ms for MC12 and 4 ms for MC20. Any other main type
                            // leaves the value and the label unchanged.
                            m_sysScanCycle = 5;
                            // The label is written as a literal and not built from the field, so
                            // changing the base means editing both lines together. Expansion
                            // modules still present are not counted: after a replacement the cycle
                            // restarts at the bare base.
                            lb_sysscancy1.Text = "5ms";
                        }
                        else if (pnlhc_hwc_center.GetHardWareGraphic().MainModule.ModuleType == ModuleType.TYPE_MC20)
                        {
                            m_sysScanCycle = 4;
                            lb_sysscancy1.Text = "4ms";
                        }
                        // The edit time is stamped only after the scan cycle has been reset.
                        pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = DateTime.Now;
                        if (m_prjctCnfg.IsValidity)
                        {
                            m_prjctCnfg.IsValidity = false;
                            ChangeconfigIsConfirmed();
                        }
                        // Multi-master settings and interface values are reset after the validity
                        // flag has been cleared.
                        m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.Reset();
                        // Both resets act on the system-independent configuration held by
                        // m_prjctCnfg, so any earlier multi-master or interface settings are lost
                        // on every main-module replacement, even when the new main type matches
                        // neither branch above.
                        m_prjctCnfg.SysIndpndntConfig.ResetInterfaceValue();
                        RefreshCurrentNavDataSource("", true);
                        break;
                    }
                // Element branches are tried by exact element name first and only then by
                // FstLabelName. So an element with one of the names below never reaches
                // AddInputElement, AddOutputElement or AddEncoderElement, whatever its first
                // label.
                case "AddElement":
                    {
                        // Every named element type below builds its module node the same way. Name
                        // is the module name with the square brackets removed, and Text keeps
                        // them. The brackets in Text matter, because the regrouping after the
                        // switch reads the module order number from between them. A module name
                        // ending in "[2]" gives a Name ending in "2".
                        if (e.element.Name == Resources.eleModeSelection2 || e.element.Name == Resources.eleModeSelection3 || e.element.Name == Resources.eleModeSelection4)
                        {
                            // The module node is built before it is known whether the tree already
                            // has one. It is only added when none exists. Otherwise it serves only
                            // to supply its Text to the pin names.
                            TreeNode moduleNode = new TreeNode();
                            string moduleKey = e.tarMoule.ModuleName;
                            moduleKey = moduleKey.Replace("[", "");
                            moduleKey = moduleKey.Replace("]", "");
                            moduleNode.Name = moduleKey;
                            moduleNode.Text = e.tarMoule.ModuleName;
                            moduleNode.Tag = e.tarMoule.ModuleType.ToString();
                            moduleNode.ImageKey = moduleNode.Tag.ToString();
                            moduleNode.SelectedImageKey = moduleNode.Tag.ToString();
                            // An existing module node is matched by Text. If one exists, the pins
                            // are appended to it; otherwise a new node is added at the end and
                            // filled through index Count - 1.
                            bool moduleExists = false;
                            // The existence scan does not stop at the first hit. It only sets the
                            // flag, and the actual target is looked up again in the loop below.
                            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                            {
                                if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                {
                                    moduleExists = true;
                                }
                            }
                            if (moduleExists)
                            {
                                // Pins go into every top-level node whose Text equals the module
                                // name, not just the first. The IIIA and IIIC branches, in
                                // contrast, stop after the first match.
                                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                                {
                                    if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                    {
                                        // One pin node is made for each target pin, so the count
                                        // of tarModulePins alone decides how many numbered mode
                                        // entries appear under the module.
                                        for (int k = 0; k < e.tarModulePins.Count; k++)
                                        {
                                            TreeNode pinNode = new TreeNode();
                                            string pinText;
                                            // English labels have no space before the number;
                                            // other languages have one. Pin k gets the number k +
                                            // 1 after a literal "0", so pin 0 is "01" and a tenth
                                            // pin would be "010". These names must stay identical
                                            // to the ones rebuilt in the delete and move branches,
                                            // which look symbols up by them.
                                            if (DAHelper.s_languageType == LangType.ENGLISH)
                                            {
                                                pinText = Resources.modeUppercase + "0" + (k + 1);
                                            }
                                            else
                                            {
                                                pinText = Resources.modeUppercase + " 0" + (k + 1);
                                            }
                                            // Tag keeps the bare label and doubles as the image
                                            // key. Name and Text hold the label, module name and
                                            // pin name joined by dots.
                                            pinNode.Tag = pinText;
                                            // Worked example: for a module named X[1] and a first
                                            // pin named I3, an English label L01 becomes
                                            // L01.X[1].I3 in both Text and Name, while Tag keeps
                                            // L01.
                                            pinText = pinText + "." + moduleNode.Text + "." + e.tarModulePins[k].Name;
                                            pinNode.Text = pinText;
                                            pinNode.Name = pinText;
                                            pinNode.ImageKey = pinNode.Tag.ToString();
                                            pinNode.SelectedImageKey = pinNode.Tag.ToString();
                                            treeView_MPU_input.Nodes[i].Nodes.Add(pinNode);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The new node is appended at the end of the top level, so the
                                // index Count - 1 points at it. The regrouping after the switch
                                // later moves it into module order.
                                treeView_MPU_input.Nodes.Add(moduleNode);
                                // count is read once, right after the add. Nothing else is added
                                // at the top level during the pin loop, so the index stays valid
                                // for all pins.
                                int count = treeView_MPU_input.Nodes.Count;
                                for (int k = 0; k < e.tarModulePins.Count; k++)
                                {
                                    TreeNode pinNode = new TreeNode();
                                    string pinText;
                                    if (DAHelper.s_languageType == LangType.ENGLISH)
                                    {
                                        pinText = Resources.modeUppercase + "0" + (k + 1);
                                    }
                                    else
                                    {
                                        pinText = Resources.modeUppercase + " 0" + (k + 1);
                                    }
                                    pinNode.Tag = pinText;
                                    pinText = pinText + "." + moduleNode.Text + "." + e.tarModulePins[k].Name;
                                    pinNode.Text = pinText;
                                    pinNode.Name = pinText;
                                    pinNode.ImageKey = pinNode.Tag.ToString();
                                    pinNode.SelectedImageKey = pinNode.Tag.ToString();
                                    treeView_MPU_input.Nodes[count - 1].Nodes.Add(pinNode);
                                }
                            }
                        }
                        else if (e.element.Name == Resources.mutingSensor1 || e.element.Name == Resources.mutingSensor2 || e.element.Name == Resources.mutingSensor3 || e.element.Name == Resources.mutingSensor4)
                        {
                            // The module node is built exactly as in the mode-selection branch.
                            // Only the label given to each pin differs.
                            TreeNode moduleNode = new TreeNode();
                            string moduleKey = e.tarMoule.ModuleName;
                            moduleKey = moduleKey.Replace("[", "");
                            moduleKey = moduleKey.Replace("]", "");
                            moduleNode.Name = moduleKey;
                            moduleNode.Text = e.tarMoule.ModuleName;
                            moduleNode.Tag = e.tarMoule.ModuleType.ToString();
                            moduleNode.ImageKey = moduleNode.Tag.ToString();
                            moduleNode.SelectedImageKey = moduleNode.Tag.ToString();
                            // The same full scan as above only records whether a node with the
                            // module name already exists.
                            bool moduleExists = false;
                            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                            {
                                if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                {
                                    moduleExists = true;
                                }
                            }
                            if (moduleExists)
                            {
                                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                                {
                                    if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                    {
                                        // Pin index, not pin name, selects the muting sensor
                                        // label, so the order of tarModulePins decides which
                                        // sensor label each pin carries.
                                        for (int k = 0; k < e.tarModulePins.Count; k++)
                                        {
                                            TreeNode pinNode = new TreeNode();
                                            string pinText = "";
                                            // Pins 0 to 3 map to the four muting sensor labels in
                                            // order. A fifth or later pin keeps an empty label.
                                            switch (k)
                                            {
                                                case 0:
                                                    pinText = Resources.mutingSensor1IO;
                                                    break;
                                                case 1:
                                                    pinText = Resources.mutingSensor2IO;
                                                    break;
                                                case 2:
                                                    pinText = Resources.mutingSensor3IO;
                                                    break;
                                                case 3:
                                                    pinText = Resources.mutingSensor4IO;
                                                    break;
                                            }
                                            // When the label is empty, Tag, ImageKey and
                                            // SelectedImageKey are all empty, and Text and Name
                                            // start with a dot, for example .X[1].I5.
                                            pinNode.Tag = pinText;
                                            pinText = pinText + "." + moduleNode.Text + "." + e.tarModulePins[k].Name;
                                            pinNode.Text = pinText;
                                            pinNode.Name = pinText;
                                            pinNode.ImageKey = pinNode.Tag.ToString();
                                            pinNode.SelectedImageKey = pinNode.Tag.ToString();
                                            treeView_MPU_input.Nodes[i].Nodes.Add(pinNode);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A new muting module node receives its pins in the same label
                                // order as the existing-node path, and at index Count - 1, right
                                // after being appended.
                                treeView_MPU_input.Nodes.Add(moduleNode);
                                int count = treeView_MPU_input.Nodes.Count;
                                for (int k = 0; k < e.tarModulePins.Count; k++)
                                {
                                    TreeNode pinNode = new TreeNode();
                                    string pinText = "";
                                    switch (k)
                                    {
                                        case 0:
                                            pinText = Resources.mutingSensor1IO;
                                            break;
                                        case 1:
                                            pinText = Resources.mutingSensor2IO;
                                            break;
                                        case 2:
                                            pinText = Resources.mutingSensor3IO;
                                            break;
                                        case 3:
                                            pinText = Resources.mutingSensor4IO;
                                            break;
                                    }
                                    pinNode.Tag = pinText;
                                    pinText = pinText + "." + moduleNode.Text + "." + e.tarModulePins[k].Name;
                                    pinNode.Text = pinText;
                                    pinNode.Name = pinText;
                                    pinNode.ImageKey = pinNode.Tag.ToString();
                                    pinNode.SelectedImageKey = pinNode.Tag.ToString();
                                    treeView_MPU_input.Nodes[count - 1].Nodes.Add(pinNode);
                                }
                            }
                        }
                        else if (e.element.Name == Resources.threeDefense || e.element.Name == Resources.twoDefense || e.element.Name == Resources.singleDefense)
                        {
                            // Defense elements reuse the same module-node construction and
                            // existence scan, and differ only in how each pin label is formed.
                            TreeNode moduleNode = new TreeNode();
                            string moduleKey = e.tarMoule.ModuleName;
                            moduleKey = moduleKey.Replace("[", "");
                            moduleKey = moduleKey.Replace("]", "");
                            moduleNode.Name = moduleKey;
                            moduleNode.Text = e.tarMoule.ModuleName;
                            moduleNode.Tag = e.tarMoule.ModuleType.ToString();
                            moduleNode.ImageKey = moduleNode.Tag.ToString();
                            moduleNode.SelectedImageKey = moduleNode.Tag.ToString();
                            bool moduleExists = false;
                            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                            {
                                if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                {
                                    moduleExists = true;
                                }
                            }
                            if (moduleExists)
                            {
                                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                                {
                                    if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                    {
                                        for (int k = 0; k < e.tarModulePins.Count; k++)
                                        {
                                            TreeNode pinNode = new TreeNode();
                                            // Defense elements use the element name itself as the
                                            // label for every pin.
                                            string pinText = e.element.Name;
                                            pinNode.Tag = pinText;
                                            pinText = pinText + "." + moduleNode.Text + "." + e.tarModulePins[k].Name;
                                            pinNode.Text = pinText;
                                            pinNode.Name = pinText;
                                            pinNode.ImageKey = pinNode.Tag.ToString();
                                            pinNode.SelectedImageKey = pinNode.Tag.ToString();
                                            // Because every pin shares one label, only the
                                            // trailing pin name keeps the child Texts of one
                                            // defense element apart. Two pins with the same name
                                            // would give identical Texts.
                                            treeView_MPU_input.Nodes[i].Nodes.Add(pinNode);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The new-node path builds the same defense pin nodes as the
                                // existing-node path and adds them under the node appended last.
                                treeView_MPU_input.Nodes.Add(moduleNode);
                                int count = treeView_MPU_input.Nodes.Count;
                                for (int k = 0; k < e.tarModulePins.Count; k++)
                                {
                                    TreeNode pinNode = new TreeNode();
                                    string pinText = e.element.Name;
                                    pinNode.Tag = pinText;
                                    pinText = pinText + "." + moduleNode.Text + "." + e.tarModulePins[k].Name;
                                    pinNode.Text = pinText;
                                    pinNode.Name = pinText;
                                    pinNode.ImageKey = pinNode.Tag.ToString();
                                    pinNode.SelectedImageKey = pinNode.Tag.ToString();
                                    treeView_MPU_input.Nodes[count - 1].Nodes.Add(pinNode);
                                }
                            }
                        }
                        else if (e.element.Name == "IIIA")
                        {
                            // IIIA uses the same module-node construction, but the channel nodes
                            // are built once, outside any loop, and then placed in one of two
                            // ways.
                            TreeNode moduleNode = new TreeNode();
                            string moduleKey = e.tarMoule.ModuleName;
                            moduleKey = moduleKey.Replace("[", "");
                            moduleKey = moduleKey.Replace("]", "");
                            moduleNode.Name = moduleKey;
                            moduleNode.Text = e.tarMoule.ModuleName;
                            moduleNode.Tag = e.tarMoule.ModuleType.ToString();
                            moduleNode.ImageKey = moduleNode.Tag.ToString();
                            moduleNode.SelectedImageKey = moduleNode.Tag.ToString();
                            bool moduleExists = false;
                            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                            {
                                if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                {
                                    moduleExists = true;
                                }
                            }
                            // IIIA needs at least two target pins: index 0 is the left channel and
                            // index 1 the right. Unlike the looped types, the image key is set
                            // straight from the label.
                            string pinText = Resources.IIIALeft;
                            // Both channel nodes are built before the existence check, so either
                            // placement below can use them unchanged.
                            TreeNode leftNode = new TreeNode();
                            leftNode.Tag = pinText;
                            leftNode.ImageKey = pinText;
                            leftNode.SelectedImageKey = pinText;
                            // The Text uses the module name from the event directly instead of
                            // moduleNode.Text. The two hold the same string, so the result equals
                            // the form used by the looped branches.
                            pinText = pinText + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[0].Name;
                            leftNode.Text = pinText;
                            leftNode.Name = pinText;
                            pinText = Resources.IIIARight;
                            TreeNode rightNode = new TreeNode();
                            rightNode.Tag = pinText;
                            rightNode.ImageKey = pinText;
                            rightNode.SelectedImageKey = pinText;
                            pinText = pinText + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[1].Name;
                            rightNode.Text = pinText;
                            rightNode.Name = pinText;
                            if (moduleExists)
                            {
                                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                                {
                                    if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                    {
                                        // Both channel nodes go into the first module node with a
                                        // matching text, and the search then stops.
                                        treeView_MPU_input.Nodes[i].Nodes.Add(leftNode);
                                        treeView_MPU_input.Nodes[i].Nodes.Add(rightNode);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // A module node not yet present gets the two channel nodes as its
                                // only children, left then right.
                                treeView_MPU_input.Nodes.Add(moduleNode);
                                int count = treeView_MPU_input.Nodes.Count;
                                treeView_MPU_input.Nodes[count - 1].Nodes.Add(leftNode);
                                treeView_MPU_input.Nodes[count - 1].Nodes.Add(rightNode);
                            }
                        }
                        else if (e.element.Name == "IIIC")
                        {
                            // IIIC follows the IIIA pattern, with four channel nodes prepared
                            // first and placed afterwards.
                            TreeNode moduleNode = new TreeNode();
                            string moduleKey = e.tarMoule.ModuleName;
                            moduleKey = moduleKey.Replace("[", "");
                            moduleKey = moduleKey.Replace("]", "");
                            moduleNode.Name = moduleKey;
                            moduleNode.Text = e.tarMoule.ModuleName;
                            moduleNode.Tag = e.tarMoule.ModuleType.ToString();
                            moduleNode.ImageKey = moduleNode.Tag.ToString();
                            moduleNode.SelectedImageKey = moduleNode.Tag.ToString();
                            bool moduleExists = false;
                            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                            {
                                if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                {
                                    moduleExists = true;
                                }
                            }
                            // IIIC needs at least four target pins, in the order left NO, left NC,
                            // right NO, right NC.
                            TreeNode leftNoNode = new TreeNode();
                            // Each channel's label is stored in Tag and in both image keys. The
                            // Text and Name then add the module name and the pin name.
                            string pinText = Resources.IIICLNO;
                            leftNoNode.ImageKey = pinText;
                            leftNoNode.SelectedImageKey = pinText;
                            leftNoNode.Tag = pinText;
                            // Pins 0 to 3 are read by fixed index. The delete and move branches
                            // rebuild the same label and pin pairs by those same indices.
                            pinText = pinText + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[0].Name;
                            leftNoNode.Text = pinText;
                            leftNoNode.Name = pinText;
                            TreeNode leftNcNode = new TreeNode();
                            pinText = Resources.IIICLNC;
                            leftNcNode.ImageKey = pinText;
                            leftNcNode.SelectedImageKey = pinText;
                            leftNcNode.Tag = pinText;
                            pinText = pinText + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[1].Name;
                            leftNcNode.Text = pinText;
                            leftNcNode.Name = pinText;
                            TreeNode rightNoNode = new TreeNode();
                            pinText = Resources.IIICRNO;
                            rightNoNode.Tag = pinText;
                            rightNoNode.ImageKey = pinText;
                            rightNoNode.SelectedImageKey = pinText;
                            pinText = pinText + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[2].Name;
                            rightNoNode.Text = pinText;
                            rightNoNode.Name = pinText;
                            TreeNode rightNcNode = new TreeNode();
                            pinText = Resources.IIICRNC;
                            rightNcNode.Tag = pinText;
                            rightNcNode.ImageKey = pinText;
                            rightNcNode.SelectedImageKey = pinText;
                            pinText = pinText + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[3].Name;
                            rightNcNode.Text = pinText;
                            rightNcNode.Name = pinText;
                            // When the module node exists, all four channel nodes go into the
                            // first matching node, and the break stops the search.
                            if (moduleExists)
                            {
                                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                                {
                                    if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                    {
                                        treeView_MPU_input.Nodes[i].Nodes.Add(leftNoNode);
                                        treeView_MPU_input.Nodes[i].Nodes.Add(leftNcNode);
                                        treeView_MPU_input.Nodes[i].Nodes.Add(rightNoNode);
                                        treeView_MPU_input.Nodes[i].Nodes.Add(rightNcNode);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // The four nodes are appended in channel order under the node just
                                // added.
                                treeView_MPU_input.Nodes.Add(moduleNode);
                                int count = treeView_MPU_input.Nodes.Count;
                                treeView_MPU_input.Nodes[count - 1].Nodes.Add(leftNoNode);
                                treeView_MPU_input.Nodes[count - 1].Nodes.Add(leftNcNode);
                                treeView_MPU_input.Nodes[count - 1].Nodes.Add(rightNoNode);
                                treeView_MPU_input.Nodes[count - 1].Nodes.Add(rightNcNode);
                            }
                        }
                        else if (e.element.Name == "SMT" || e.element.Name == "KS06")
                        {
                            // SMT and KS06 share one branch. The element name becomes part of
                            // every pin label, so the two still get distinct nodes.
                            TreeNode moduleNode = new TreeNode();
                            string moduleKey = e.tarMoule.ModuleName;
                            moduleKey = moduleKey.Replace("[", "");
                            moduleKey = moduleKey.Replace("]", "");
                            moduleNode.Name = moduleKey;
                            moduleNode.Text = e.tarMoule.ModuleName;
                            moduleNode.Tag = e.tarMoule.ModuleType.ToString();
                            moduleNode.ImageKey = moduleNode.Tag.ToString();
                            moduleNode.SelectedImageKey = moduleNode.Tag.ToString();
                            bool moduleExists = false;
                            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                            {
                                if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                {
                                    moduleExists = true;
                                }
                            }
                            if (moduleExists)
                            {
                                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                                {
                                    if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                    {
                                        for (int k = 0; k < e.tarModulePins.Count; k++)
                                        {
                                            TreeNode pinNode = new TreeNode();
                                            // Each pin is labelled with the element name, " OSSD"
                                            // and a number starting at 1, for example "SMT OSSD1"
                                            // and "SMT OSSD2".
                                            string pinText = e.element.Name + " OSSD" + (k + 1);
                                            pinNode.Tag = pinText;
                                            pinText = pinText + "." + moduleNode.Text + "." + e.tarModulePins[k].Name;
                                            pinNode.Text = pinText;
                                            pinNode.Name = pinText;
                                            pinNode.ImageKey = pinNode.Tag.ToString();
                                            pinNode.SelectedImageKey = pinNode.Tag.ToString();
                                            // Pins are appended in target pin order, so OSSD1
                                            // always sits on the first target pin.
                                            treeView_MPU_input.Nodes[i].Nodes.Add(pinNode);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                treeView_MPU_input.Nodes.Add(moduleNode);
                                int count = treeView_MPU_input.Nodes.Count;
                                for (int k = 0; k < e.tarModulePins.Count; k++)
                                {
                                    TreeNode pinNode = new TreeNode();
                                    // Numbering starts at 1 with no leading zero, unlike mode
                                    // selection. So a tenth pin is OSSD10, not OSSD010.
                                    string pinText = e.element.Name + " OSSD" + (k + 1);
                                    pinNode.Tag = pinText;
                                    pinText = pinText + "." + moduleNode.Text + "." + e.tarModulePins[k].Name;
                                    pinNode.Text = pinText;
                                    pinNode.Name = pinText;
                                    pinNode.ImageKey = pinNode.Tag.ToString();
                                    pinNode.SelectedImageKey = pinNode.Tag.ToString();
                                    treeView_MPU_input.Nodes[count - 1].Nodes.Add(pinNode);
                                }
                            }
                        }
                        else if (CommonDef.IsDZSRadarElement(e.element.Name))
                        {
                            // A radar element goes to AddLidar whatever its FstLabelName, because
                            // this test comes before the first-label checks.
                            AddLidar(e);
                        }
                        else if (e.element.FstLabelName == "input")
                        {
                            // The first-label values are matched as exact strings. An element
                            // whose first label is none of the three adds nothing to any tree.
                            AddInputElement(e);
                        }
                        else if (e.element.FstLabelName == "output")
                        {
                            AddOutputElement(e);
                        }
                        else if (e.element.FstLabelName == "encoder")
                        {
                            AddEncoderElement(e);
                        }
                        // The timestamp and validity reset run even when no branch matched the
                        // element.
                        pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = DateTime.Now;
                        if (m_prjctCnfg.IsValidity)
                        {
                            m_prjctCnfg.IsValidity = false;
                            ChangeconfigIsConfirmed();
                        }
                        // Element edits refresh only the module I/O view. Module edits also
                        // refresh the exchange and diagnosis views.
                        RefreshCurrentNavDataSource("navModuleIO", false);
                        break;
                    }
                case "DelElement":
                    {
                        // Deletion finds the module node by the source module's name and rebuilds
                        // each pin's names from srcModulePins. These have to match what the add
                        // branch built from the target module and pins for any node to be found.
                        if (e.element.Name == Resources.eleModeSelection2 || e.element.Name == Resources.eleModeSelection3 || e.element.Name == Resources.eleModeSelection4)
                        {
                            // Only the first top-level node whose Text equals the module name is
                            // processed. The break at the end of its block ends the scan.
                            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                            {
                                if (treeView_MPU_input.Nodes[i].Text == e.srcModule.ModuleName)
                                {
                                    // The pin index again picks the numbered label, so pin k is
                                    // looked for with the number k + 1, exactly as it was added.
                                    for (int k = 0; k < e.srcModulePins.Count; k++)
                                    {
                                        string symbolName;
                                        if (DAHelper.s_languageType == LangType.ENGLISH)
                                        {
                                            symbolName = Resources.modeUppercase + "0" + (k + 1);
                                        }
                                        else
                                        {
                                            symbolName = Resources.modeUppercase + " 0" + (k + 1);
                                        }
                                        // Example: for k = 1 in English the symbol is the mode
                                        // label with 02, then the module name and the second
                                        // source pin, such as L02.X[1].I4.
                                        symbolName = symbolName + "." + e.srcModule.ModuleName + "." + e.srcModulePins[k].Name;
                                        // The tree node is found by a Text built from ReName, the
                                        // label currently shown, while the logic symbol is
                                        // disabled by the default label that the add branch stored
                                        // in Name. ReName therefore needs at least one entry per
                                        // source pin, in pin order.
                                        string nodeText = e.element.ReName[k] + "." + e.srcModule.ModuleName + "." + e.srcModulePins[k].Name;
                                        // The child count is read on every step, so removing a
                                        // child shortens the scan. The break right after a removal
                                        // means no index is skipped.
                                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                                        {
                                            if (treeView_MPU_input.Nodes[i].Nodes[j].Text == nodeText)
                                            {
                                                treeView_MPU_input.Nodes[i].Nodes[j].Remove();
                                                // Only pins whose node is found have their symbol
                                                // disabled. The search over children stops at the
                                                // first match, so a duplicate text removes one node
                                                // per pin.
                                                m_dalvaZaMngr.DisableLogicSymbol(symbolName, 0, e.srcModule.SubOrderNum);
                                                break;
                                            }
                                        }
                                    }
                                    // A module node left with no pins is removed too. The outer
                                    // loop then stops, so the index is never used again after the
                                    // node at it is gone.
                                    if (treeView_MPU_input.Nodes[i].Nodes.Count == 0)
                                    {
                                        treeView_MPU_input.Nodes[i].Remove();
                                    }
                                    break;
                                }
                            }
                        }
                        else if (e.element.Name == Resources.threeDefense || e.element.Name == Resources.twoDefense || e.element.Name == Resources.singleDefense)
                        {
                            // Defense pins are removed under the first module node with a matching
                            // name, using the same pin-by-pin search as mode selection.
                            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                            {
                                if (treeView_MPU_input.Nodes[i].Text == e.srcModule.ModuleName)
                                {
                                    for (int k = 0; k < e.srcModulePins.Count; k++)
                                    {
                                        // The symbol uses the element name as its label, which is
                                        // what the add branch stored in Tag and put at the front
                                        // of Name.
                                        string symbolName = e.element.Name + "." + e.srcModule.ModuleName + "." + e.srcModulePins[k].Name;
                                        string nodeText = e.element.ReName[k] + "." + e.srcModule.ModuleName + "." + e.srcModulePins[k].Name;
                                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                                        {
                                            if (treeView_MPU_input.Nodes[i].Nodes[j].Text == nodeText)
                                            {
                                                treeView_MPU_input.Nodes[i].Nodes[j].Remove();
                                                m_dalvaZaMngr.DisableLogicSymbol(symbolName, 0, e.srcModule.SubOrderNum);
                                                break;
                                            }
                                        }
                                    }
                                    if (treeView_MPU_input.Nodes[i].Nodes.Count == 0)
                                    {
                                        treeView_MPU_input.Nodes[i].Remove();
                                    }
                                    break;
                                }
                            }
                        }
                        else if (e.element.Name == Resources.mutingSensor1 || e.element.Name == Resources.mutingSensor2 || e.element.Name == Resources.mutingSensor3 || e.element.Name == Resources.mutingSensor4)
                        {
                            // Muting sensor deletion rebuilds each symbol name from the same
                            // index-to-label mapping used when the pins were added.
                            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                            {
                                if (treeView_MPU_input.Nodes[i].Text == e.srcModule.ModuleName)
                                {
                                    for (int k = 0; k < e.srcModulePins.Count; k++)
                                    {
                                        string symbolName;
                                        switch (k)
                                        {
                                            case 0:
                                                symbolName = Resources.mutingSensor1IO;
                                                break;
                                            case 1:
                                                symbolName = Resources.mutingSensor2IO;
                                                break;
                                            case 2:
                                                symbolName = Resources.mutingSensor3IO;
                                                break;
                                            case 3:
                                                symbolName = Resources.mutingSensor4IO;
                                                break;
                                            default:
                                                // A fifth or later pin gets an empty label, so its
                                                // symbol name starts with a dot.
                                                symbolName = "";
                                                break;
                                        }
                                        string nodeText = e.element.ReName[k] + "." + e.srcModule.ModuleName + "." + e.srcModulePins[k].Name;
                                        // The node Text and the symbol name differ only in their
                                        // first part: ReName's current label for the Text and the
                                        // fixed sensor label for the symbol.
                                        symbolName = symbolName + "." + e.srcModule.ModuleName + "." + e.srcModulePins[k].Name;
                                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                                        {
                                            if (treeView_MPU_input.Nodes[i].Nodes[j].Text == nodeText)
                                            {
                                                treeView_MPU_input.Nodes[i].Nodes[j].Remove();
                                                m_dalvaZaMngr.DisableLogicSymbol(symbolName, 0, e.srcModule.SubOrderNum);
                                                break;
                                            }
                                        }
                                    }
                                    if (treeView_MPU_input.Nodes[i].Nodes.Count == 0)
                                    {
                                        treeView_MPU_input.Nodes[i].Remove();
                                    }
                                    break;
                                }
                            }
                        }
                        else if (e.element.Name == "SMT" || e.element.Name == "KS06")
                        {
                            // SMT and KS06 pins are removed one by one under the first module node
                            // with a matching name.
                            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                            {
                                if (treeView_MPU_input.Nodes[i].Text == e.srcModule.ModuleName)
                                {
                                    for (int k = 0; k < e.srcModulePins.Count; k++)
                                    {
                                        // The OSSD label is rebuilt from the element name and k +
                                        // 1, exactly as the add branch formed it, so the logic
                                        // symbol is disabled under its original name.
                                        string symbolName = e.element.Name + " OSSD" + (k + 1) + "." + e.srcModule.ModuleName + "." + e.srcModulePins[k].Name;
                                        string nodeText = e.element.ReName[k] + "." + e.srcModule.ModuleName + "." + e.srcModulePins[k].Name;
                                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                                        {
                                            if (treeView_MPU_input.Nodes[i].Nodes[j].Text == nodeText)
                                            {
                                                treeView_MPU_input.Nodes[i].Nodes[j].Remove();
                                                m_dalvaZaMngr.DisableLogicSymbol(symbolName, 0, e.srcModule.SubOrderNum);
                                                break;
                                            }
                                        }
                                    }
                                    if (treeView_MPU_input.Nodes[i].Nodes.Count == 0)
                                    {
                                        treeView_MPU_input.Nodes[i].Remove();
                                    }
                                    break;
                                }
                            }
                        }
                        else if (e.element.Name == "IIIA" || e.element.Name == "IIIC")
                        {
                            // IIIA removes two pins and IIIC four, in the same channel order used
                            // when they were added. The source module needs that many pins, and
                            // ReName that many entries.
                            string[] symbolNames;
                            string[] nodeTexts;
                            if (e.element.Name == "IIIA")
                            {
                                // The two arrays line up by index, so a child whose Text equals
                                // nodeTexts[k] disables symbolNames[k], which is the channel label
                                // fixed when the element was added.
                                symbolNames = new string[2];
                                symbolNames[0] = Resources.IIIALeft + "." + e.srcModule.ModuleName + "." + e.srcModulePins[0].Name;
                                symbolNames[1] = Resources.IIIARight + "." + e.srcModule.ModuleName + "." + e.srcModulePins[1].Name;
                                nodeTexts = new string[2];
                                nodeTexts[0] = e.element.ReName[0] + "." + e.srcModule.ModuleName + "." + e.srcModulePins[0].Name;
                                nodeTexts[1] = e.element.ReName[1] + "." + e.srcModule.ModuleName + "." + e.srcModulePins[1].Name;
                            }
                            else
                            {
                                symbolNames = new string[4];
                                symbolNames[0] = Resources.IIICLNO + "." + e.srcModule.ModuleName + "." + e.srcModulePins[0].Name;
                                symbolNames[1] = Resources.IIICLNC + "." + e.srcModule.ModuleName + "." + e.srcModulePins[1].Name;
                                symbolNames[2] = Resources.IIICRNO + "." + e.srcModule.ModuleName + "." + e.srcModulePins[2].Name;
                                symbolNames[3] = Resources.IIICRNC + "." + e.srcModule.ModuleName + "." + e.srcModulePins[3].Name;
                                nodeTexts = new string[4];
                                nodeTexts[0] = e.element.ReName[0] + "." + e.srcModule.ModuleName + "." + e.srcModulePins[0].Name;
                                nodeTexts[1] = e.element.ReName[1] + "." + e.srcModule.ModuleName + "." + e.srcModulePins[1].Name;
                                nodeTexts[2] = e.element.ReName[2] + "." + e.srcModule.ModuleName + "." + e.srcModulePins[2].Name;
                                nodeTexts[3] = e.element.ReName[3] + "." + e.srcModule.ModuleName + "." + e.srcModulePins[3].Name;
                            }
                            // Only the first top-level node whose Text equals the source module
                            // name is processed, and the loop breaks after it.
                            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                            {
                                if (treeView_MPU_input.Nodes[i].Text == e.srcModule.ModuleName)
                                {
                                    // Here the outer loop walks the children and the inner loop
                                    // the expected texts. Removals therefore happen while the
                                    // child list is being walked, which is why the index is
                                    // stepped back after each one.
                                    for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                                    {
                                        string childText = treeView_MPU_input.Nodes[i].Nodes[j].Text;
                                        for (int k = 0; k < nodeTexts.Length; k++)
                                        {
                                            if (nodeTexts[k] == childText)
                                            {
                                                treeView_MPU_input.Nodes[i].Nodes[j].Remove();
                                                m_dalvaZaMngr.DisableLogicSymbol(symbolNames[k], 0, e.srcModule.SubOrderNum);
                                                // Stepping back keeps j on the child that slides
                                                // into the removed slot. The remaining k comparisons
                                                // still use the removed child's saved text, so they
                                                // cannot match again as long as the texts in
                                                // nodeTexts are distinct.
                                                j--;
                                            }
                                        }
                                    }
                                    // As in the other branches, an emptied module node is removed,
                                    // and the index is not used again because of the break.
                                    if (treeView_MPU_input.Nodes[i].Nodes.Count == 0)
                                    {
                                        treeView_MPU_input.Nodes[i].Remove();
                                    }
                                    break;
                                }
                            }
                        }
                        else if (CommonDef.IsDZSRadarElement(e.element.Name))
                        {
                            // Radar elements are matched by name before the first-label checks, as
                            // in the add branch.
                            DelLidar(e);
                        }
                        else if (e.element.FstLabelName == "input")
                        {
                            DelInputElement(e);
                        }
                        else if (e.element.FstLabelName == "output")
                        {
                            DelOutputElement(e);
                        }
                        else if (e.element.FstLabelName == "encoder")
                        {
                            DelEncoderElement(e);
                        }
                        // Deletion stamps the edit time and clears validity for every element,
                        // even when no branch found anything to remove.
                        pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = DateTime.Now;
                        if (m_prjctCnfg.IsValidity)
                        {
                            m_prjctCnfg.IsValidity = false;
                            ChangeconfigIsConfirmed();
                        }
                        // As with additions, only the module I/O view is refreshed.
                        RefreshCurrentNavDataSource("navModuleIO", false);
                        break;
                    }
                case "MovElement":
                    {
                        e.tarMoule.ModuleName.Replace("[", "").Replace("]", "");
                        // oldName and newName start out empty and equal. A branch that finds no
                        // matching child leaves them equal, so nothing is renamed.
                        string oldName = string.Empty;
                        string newName = string.Empty;
                        // renamed alone decides whether the timestamp, validity reset and refresh
                        // run after the move.
                        bool renamed = false;
                        // Only moves inside one module are handled, which requires source and
                        // target to be the same object. For any other move, renamed stays false,
                        // and the timestamp, validity reset and refresh below are all skipped.
                        if (ReferenceEquals(e.srcModule, e.tarMoule))
                        {
                            // Within one module, each branch compares old and new pin positions
                            // and rewrites Name and Text in place. It does not remove and re-add
                            // nodes.
                            if (e.element.Name == Resources.eleModeSelection2 || e.element.Name == Resources.eleModeSelection3 || e.element.Name == Resources.eleModeSelection4)
                            {
                                string newSymbol = string.Empty;
                                string oldText = string.Empty;
                                string newText = string.Empty;
                                // Every top-level node whose Text equals the module name is
                                // searched. There is no break after the first one.
                                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                                {
                                    if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                    {
                                        // Each child is checked against every pin position. With C
                                        // children and P pins this builds up to C times P name
                                        // pairs.
                                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                                        {
                                            // The bound is tarModulePins.Count, so srcModulePins
                                            // and ReName must hold at least as many entries as the
                                            // target pins.
                                            for (int k = 0; k < e.tarModulePins.Count; k++)
                                            {
                                                string oldSymbol;
                                                if (DAHelper.s_languageType == LangType.ENGLISH)
                                                {
                                                    oldSymbol = Resources.modeUppercase + "0" + (k + 1);
                                                }
                                                else
                                                {
                                                    oldSymbol = Resources.modeUppercase + " 0" + (k + 1);
                                                }
                                                // Old names use the source pin positions and new
                                                // names the target pin positions, both under the
                                                // target module's name, which is the same module
                                                // here. The label part of the symbol is the default
                                                // label, as in the add branch, so the node's Name
                                                // stays equal to the logic symbol name. Text keeps
                                                // the label from ReName.
                                                newSymbol = oldSymbol + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[k].Name;
                                                oldSymbol = oldSymbol + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[k].Name;
                                                oldText = e.element.ReName[k] + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[k].Name;
                                                newText = e.element.ReName[k] + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[k].Name;
                                                // Pins whose position did not change are skipped.
                                                // After a match the pin loop stops, so each child is
                                                // renamed at most once per pass.
                                                if (treeView_MPU_input.Nodes[i].Nodes[j].Text == oldText && oldSymbol != newSymbol)
                                                {
                                                    oldName = oldSymbol;
                                                    // Both Name and Text are replaced. After this, a
                                                    // lookup by either old value no longer finds the
                                                    // node, so the logic graphics are renamed right
                                                    // away.
                                                    treeView_MPU_input.Nodes[i].Nodes[j].Name = newSymbol;
                                                    treeView_MPU_input.Nodes[i].Nodes[j].Text = newText;
                                                    newName = newSymbol;
                                                    if (oldName != newName)
                                                    {
                                                        // The rename is passed on to the logic graphics, so
                                                        // they carry the new pin name.
                                                        ChangeNameOfInOutOnLgcGraphic(e.element.Name, e.element.FstLabelName, e.tarMoule.ModuleType, e.tarMoule.SubOrderNum, oldName, newName);
                                                        renamed = true;
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (e.element.Name == Resources.threeDefense || e.element.Name == Resources.twoDefense || e.element.Name == Resources.singleDefense)
                            {
                                // Defense move rebuilds old and new symbols with the element name
                                // as label, matching what the add branch stored.
                                string oldSymbol = string.Empty;
                                string newSymbol = string.Empty;
                                string oldText = string.Empty;
                                string newText = string.Empty;
                                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                                {
                                    if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                    {
                                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                                        {
                                            for (int k = 0; k < e.tarModulePins.Count; k++)
                                            {
                                                // The module part comes from tarMoule in both the
                                                // old and the new names. That is valid only because
                                                // the branch runs when the source and target are the
                                                // same module.
                                                oldSymbol = e.element.Name + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[k].Name;
                                                newSymbol = e.element.Name + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[k].Name;
                                                oldText = e.element.ReName[k] + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[k].Name;
                                                newText = e.element.ReName[k] + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[k].Name;
                                                if (treeView_MPU_input.Nodes[i].Nodes[j].Text == oldText && oldSymbol != newSymbol)
                                                {
                                                    oldName = oldSymbol;
                                                    treeView_MPU_input.Nodes[i].Nodes[j].Name = newSymbol;
                                                    treeView_MPU_input.Nodes[i].Nodes[j].Text = newText;
                                                    newName = newSymbol;
                                                    if (oldName != newName)
                                                    {
                                                        ChangeNameOfInOutOnLgcGraphic(e.element.Name, e.element.FstLabelName, e.tarMoule.ModuleType, e.tarMoule.SubOrderNum, oldName, newName);
                                                        renamed = true;
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (e.element.Name == Resources.mutingSensor1 || e.element.Name == Resources.mutingSensor2 || e.element.Name == Resources.mutingSensor3 || e.element.Name == Resources.mutingSensor4)
                            {
                                // Muting move follows the same child-by-pin search, with the label
                                // picked by pin index.
                                string oldSymbol = string.Empty;
                                string newSymbol = string.Empty;
                                string oldText = string.Empty;
                                string newText = string.Empty;
                                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                                {
                                    if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                    {
                                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                                        {
                                            for (int k = 0; k < e.tarModulePins.Count; k++)
                                            {
                                                string sensorLabel = "";
                                                switch (k)
                                                {
                                                    case 0:
                                                        sensorLabel = Resources.mutingSensor1IO;
                                                        break;
                                                    case 1:
                                                        sensorLabel = Resources.mutingSensor2IO;
                                                        break;
                                                    case 2:
                                                        sensorLabel = Resources.mutingSensor3IO;
                                                        break;
                                                    case 3:
                                                        sensorLabel = Resources.mutingSensor4IO;
                                                        break;
                                                }
                                                // A fifth or later pin has an empty sensor label in
                                                // both the old and the new symbols, matching the
                                                // empty label the add branch stored for it.
                                                oldSymbol = sensorLabel + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[k].Name;
                                                newSymbol = sensorLabel + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[k].Name;
                                                oldText = e.element.ReName[k] + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[k].Name;
                                                newText = e.element.ReName[k] + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[k].Name;
                                                if (treeView_MPU_input.Nodes[i].Nodes[j].Text == oldText && oldSymbol != newSymbol)
                                                {
                                                    oldName = oldSymbol;
                                                    treeView_MPU_input.Nodes[i].Nodes[j].Name = newSymbol;
                                                    treeView_MPU_input.Nodes[i].Nodes[j].Text = newText;
                                                    newName = newSymbol;
                                                    if (oldName != newName)
                                                    {
                                                        ChangeNameOfInOutOnLgcGraphic(e.element.Name, e.element.FstLabelName, e.tarMoule.ModuleType, e.tarMoule.SubOrderNum, oldName, newName);
                                                        renamed = true;
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (e.element.Name == "SMT" || e.element.Name == "KS06")
                            {
                                // SMT and KS06 move rebuild the OSSD label for each pin position,
                                // so the number in the label stays tied to the index k.
                                string oldSymbol = string.Empty;
                                string newSymbol = string.Empty;
                                string oldText = string.Empty;
                                string newText = string.Empty;
                                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                                {
                                    if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                    {
                                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                                        {
                                            for (int k = 0; k < e.tarModulePins.Count; k++)
                                            {
                                                // Because k drives both the OSSD number and the pin
                                                // index, the OSSD2 label stays with position 1 while
                                                // its pin name changes from the source pin to the
                                                // target pin.
                                                oldSymbol = e.element.Name + " OSSD" + (k + 1) + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[k].Name;
                                                newSymbol = e.element.Name + " OSSD" + (k + 1) + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[k].Name;
                                                oldText = e.element.ReName[k] + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[k].Name;
                                                newText = e.element.ReName[k] + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[k].Name;
                                                if (treeView_MPU_input.Nodes[i].Nodes[j].Text == oldText && oldSymbol != newSymbol)
                                                {
                                                    oldName = oldSymbol;
                                                    treeView_MPU_input.Nodes[i].Nodes[j].Name = newSymbol;
                                                    treeView_MPU_input.Nodes[i].Nodes[j].Text = newText;
                                                    newName = newSymbol;
                                                    if (oldName != newName)
                                                    {
                                                        ChangeNameOfInOutOnLgcGraphic(e.element.Name, e.element.FstLabelName, e.tarMoule.ModuleType, e.tarMoule.SubOrderNum, oldName, newName);
                                                        renamed = true;
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (e.element.Name == "IIIA")
                            {
                                // Old IIIA names are computed once from source pins 0 and 1. The
                                // new names are built only when a child is found under its old
                                // text.
                                string oldLeftSymbol = Resources.IIIALeft + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[0].Name;
                                string oldRightSymbol = Resources.IIIARight + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[1].Name;
                                string oldLeftText = e.element.ReName[0] + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[0].Name;
                                string oldRightText = e.element.ReName[1] + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[1].Name;
                                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                                {
                                    if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                    {
                                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                                        {
                                            // A child matching the old left text gets the new left
                                            // text and name. The right channel is handled the same
                                            // way.
                                            if (treeView_MPU_input.Nodes[i].Nodes[j].Text == oldLeftText)
                                            {
                                                oldName = oldLeftSymbol;
                                                // The new left name keeps the IIIALeft label and
                                                // swaps in target pin 0, mirroring how the node was
                                                // first built.
                                                newName = Resources.IIIALeft + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[0].Name;
                                                treeView_MPU_input.Nodes[i].Nodes[j].Text = e.element.ReName[0] + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[0].Name;
                                                treeView_MPU_input.Nodes[i].Nodes[j].Name = newName;
                                            }
                                            else if (treeView_MPU_input.Nodes[i].Nodes[j].Text == oldRightText)
                                            {
                                                oldName = oldRightSymbol;
                                                newName = Resources.IIIARight + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[1].Name;
                                                treeView_MPU_input.Nodes[i].Nodes[j].Text = e.element.ReName[1] + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[1].Name;
                                                treeView_MPU_input.Nodes[i].Nodes[j].Name = newName;
                                            }
                                            if (oldName != newName)
                                            {
                                                ChangeNameOfInOutOnLgcGraphic(e.element.Name, e.element.FstLabelName, e.tarMoule.ModuleType, e.tarMoule.SubOrderNum, oldName, newName);
                                                renamed = true;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (e.element.Name == "IIIC")
                            {
                                // IIIC precomputes all four old symbols and texts from source pins
                                // 0 to 3, in the channel order used by add and delete.
                                string oldLeftNoSymbol = Resources.IIICLNO + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[0].Name;
                                string oldLeftNcSymbol = Resources.IIICLNC + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[1].Name;
                                string oldRightNoSymbol = Resources.IIICRNO + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[2].Name;
                                string oldRightNcSymbol = Resources.IIICRNC + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[3].Name;
                                string oldLeftNoText = e.element.ReName[0] + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[0].Name;
                                string oldLeftNcText = e.element.ReName[1] + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[1].Name;
                                string oldRightNoText = e.element.ReName[2] + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[2].Name;
                                string oldRightNcText = e.element.ReName[3] + "." + e.tarMoule.ModuleName + "." + e.srcModulePins[3].Name;
                                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                                {
                                    if (treeView_MPU_input.Nodes[i].Text == e.tarMoule.ModuleName)
                                    {
                                        for (int j = 0; j < treeView_MPU_input.Nodes[i].Nodes.Count; j++)
                                        {
                                            // The four channels are tried in order for each child,
                                            // and a child can match at most one of them because
                                            // the else-if chain stops at the first.
                                            if (treeView_MPU_input.Nodes[i].Nodes[j].Text == oldLeftNoText)
                                            {
                                                oldName = oldLeftNoSymbol;
                                                newName = Resources.IIICLNO + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[0].Name;
                                                treeView_MPU_input.Nodes[i].Nodes[j].Text = e.element.ReName[0] + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[0].Name;
                                                treeView_MPU_input.Nodes[i].Nodes[j].Name = newName;
                                            }
                                            else if (treeView_MPU_input.Nodes[i].Nodes[j].Text == oldLeftNcText)
                                            {
                                                oldName = oldLeftNcSymbol;
                                                newName = Resources.IIICLNC + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[1].Name;
                                                treeView_MPU_input.Nodes[i].Nodes[j].Text = e.element.ReName[1] + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[1].Name;
                                                treeView_MPU_input.Nodes[i].Nodes[j].Name = newName;
                                            }
                                            else if (treeView_MPU_input.Nodes[i].Nodes[j].Text == oldRightNoText)
                                            {
                                                oldName = oldRightNoSymbol;
                                                newName = Resources.IIICRNO + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[2].Name;
                                                treeView_MPU_input.Nodes[i].Nodes[j].Text = e.element.ReName[2] + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[2].Name;
                                                treeView_MPU_input.Nodes[i].Nodes[j].Name = newName;
                                            }
                                            else if (treeView_MPU_input.Nodes[i].Nodes[j].Text == oldRightNcText)
                                            {
                                                oldName = oldRightNcSymbol;
                                                newName = Resources.IIICRNC + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[3].Name;
                                                treeView_MPU_input.Nodes[i].Nodes[j].Text = e.element.ReName[3] + "." + e.tarMoule.ModuleName + "." + e.tarModulePins[3].Name;
                                                treeView_MPU_input.Nodes[i].Nodes[j].Name = newName;
                                            }
                                            if (oldName != newName)
                                            {
                                                ChangeNameOfInOutOnLgcGraphic(e.element.Name, e.element.FstLabelName, e.tarMoule.ModuleType, e.tarMoule.SubOrderNum, oldName, newName);
                                                renamed = true;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // MovElement supplies the names for every element type not handled
                                // above. Only a five-entry result is used, with entry 0 as the old
                                // name and entry 2 as the new one. A null or differently sized
                                // result leaves both names empty and equal, so nothing is renamed
                                // and no handler is called.
                                string[] movedNames = MovElement(e);
                                if (movedNames != null && movedNames.Length == 5)
                                {
                                    oldName = movedNames[0];
                                    newName = movedNames[2];
                                }
                                if (oldName != newName)
                                {
                                    // The per-type move handlers receive the whole array, not just
                                    // the two names taken from it.
                                    if (CommonDef.IsDZSRadarElement(e.element.Name))
                                    {
                                        // A radar element is routed to MovLidar whatever its first
                                        // label, which keeps the same precedence as the add and
                                        // delete branches.
                                        MovLidar(e, movedNames);
                                    }
                                    else if (e.element.FstLabelName == "input")
                                    {
                                        MovInputElement(e, movedNames);
                                    }
                                    else if (e.element.FstLabelName == "output")
                                    {
                                        MovOutputElement(e, movedNames);
                                    }
                                    else if (e.element.FstLabelName == "encoder")
                                    {
                                        MovEncoderElement(e, movedNames);
                                    }
                                }
                                // The logic graphics are renamed after the per-type move handler
                                // has run, with the same two names taken from the array.
                                if (oldName != newName)
                                {
                                    ChangeNameOfInOutOnLgcGraphic(e.element.Name, e.element.FstLabelName, e.tarMoule.ModuleType, e.tarMoule.SubOrderNum, oldName, newName);
                                    renamed = true;
                                }
                            }
                        }
                        // Everything after a move depends on a rename having happened. A move that
                        // changed no name leaves the timestamp and the validity flag as they were.
                        if (renamed)
                        {
                            pnlhc_hwc_center.GetHardWareGraphic().LastEditTime = DateTime.Now;
                            if (m_prjctCnfg.IsValidity)
                            {
                                m_prjctCnfg.IsValidity = false;
                                ChangeconfigIsConfirmed();
                            }
                            // Like element add and delete, a move refreshes only the module I/O
                            // view.
                            RefreshCurrentNavDataSource("navModuleIO", false);
                        }
                        break;
                    }
            }
            // When m_treetabtree has exactly four entries, the page node whose text is "EPU[" plus
            // the entry at index 3 under key "EPU2" plus "]" is moved to the end of the page tree.
            // The clone carries the node's children along. The loop stops at the first hit because
            // the collection has just changed.
            if (m_treetabtree.Count == 4)
            {
                for (int pageIndex = 0; pageIndex < treeView_Page.Nodes.Count; pageIndex++)
                {
                    // m_treetabtree is read by the string key EPU2 and then at position 3, so that
                    // entry must hold at least four items. Example: if that item is 2, the node
                    // sought has text EPU[2].
                    if (treeView_Page.Nodes[pageIndex].Text == "EPU[" + m_treetabtree["EPU2"][3] + "]")
                    {
                        // The clone is taken before Remove. Re-adding it at the end of the same
                        // collection leaves the node as the last top-level entry with its subtree
                        // intact.
                        TreeNode pageNode = (TreeNode)treeView_Page.Nodes[pageIndex].Clone();
                        treeView_Page.Nodes[pageIndex].Remove();
                        treeView_Page.Nodes.Add(pageNode);
                        break;
                    }
                }
            }
            // These views only hold nodes during the regrouping and are never shown. The final
            // top-level order of the input tree is: untouched nodes, bus nodes, nodes whose text
            // contains "From", then module nodes in module order. The output tree ends as
            // untouched nodes, nodes whose text contains "To", then module nodes. The diagnosis
            // and EPU0 input trees end as untouched nodes followed by their module nodes.
            TreeView moduleInputNodes = new TreeView();
            TreeView moduleOutputNodes = new TreeView();
            TreeView diagNodes = new TreeView();
            TreeView fromInputNodes = new TreeView();
            TreeView toOutputNodes = new TreeView();
            TreeView busInputNodes = new TreeView();
            // This counter lets module 0 have a second pass. It goes from 0 to 1 exactly once.
            int firstModuleRepeated = 0;
            TreeView epuInputNodes = new TreeView();
            // For each module index, the first top-level node in each tree whose text carries that
            // index between square brackets is detached and parked in a holding view. The parked
            // nodes are appended back afterwards, in module order. Nodes whose bracketed number
            // matches no visited index, or that have no brackets at all, are never touched. They
            // therefore end up ahead of every regrouped node, keeping their present order.
            for (int moduleIndex = 0; moduleIndex < hardwareGraphic.ModuleList.Count; moduleIndex++)
            {
                // Each pass rescans the input tree from the top. Removals lower Count, so the
                // bound is read again on every step.
                for (int inputIndex = 0; inputIndex < treeView_MPU_input.Nodes.Count; inputIndex++)
                {
                    // Bus nodes (text containing CAN, TCP or RTU) are pulled out whatever their
                    // bracket number, so they always land together right after the untouched
                    // nodes. The index is stepped back so the node that slides into the freed slot
                    // is still examined. The continue keeps the search going for this module's own
                    // node.
                    if (treeView_MPU_input.Nodes[inputIndex].Text.Contains("CAN") || treeView_MPU_input.Nodes[inputIndex].Text.Contains("TCP") || treeView_MPU_input.Nodes[inputIndex].Text.Contains("RTU"))
                    {
                        TreeNode busNode = (TreeNode)treeView_MPU_input.Nodes[inputIndex].Clone();
                        treeView_MPU_input.Nodes[inputIndex].Remove();
                        inputIndex--;
                        busInputNodes.Nodes.Add(busNode);
                        continue;
                    }
                    // The order number is read from the node text between the square brackets and
                    // compared as a string with the module index. So "[2]" matches module 2,
                    // "[12]" matches module 12, and "[02]" matches no module. The two Contains
                    // checks keep text without both brackets out of the comparison.
                    string inputOrder = MidStrEx(treeView_MPU_input.Nodes[inputIndex].Text, "[", "]");
                    // If ModuleList is empty, this outer loop never runs. Then no tree is
                    // regrouped, and bus nodes stay where they are.
                    if (treeView_MPU_input.Nodes[inputIndex].Text.Contains('[') && treeView_MPU_input.Nodes[inputIndex].Text.Contains(']') && inputOrder == moduleIndex.ToString())
                    {
                        // Each match is cloned and then removed, so the clone is a detached copy
                        // that can be parked in a holding view.
                        TreeNode inputNode = (TreeNode)treeView_MPU_input.Nodes[inputIndex].Clone();
                        treeView_MPU_input.Nodes[inputIndex].Remove();
                        inputIndex--;
                        // This is a plain substring test on the whole node text. Any top-level
                        // input node containing "From" goes to the group placed before the module
                        // nodes.
                        if (inputNode.Text.Contains("From"))
                        {
                            fromInputNodes.Nodes.Add(inputNode);
                        }
                        else
                        {
                            moduleInputNodes.Nodes.Add(inputNode);
                        }
                        // Only the first matching node per tree is taken on each pass. A second
                        // node for the same module waits for another pass, and only module 0 gets
                        // one.
                        break;
                    }
                }
                // The output tree gets no bus handling. Nodes with CAN, TCP or RTU in their text
                // are regrouped here only by their bracket number, like any other node.
                for (int outputIndex = 0; outputIndex < tv_MPU_output.Nodes.Count; outputIndex++)
                {
                    string outputOrder = MidStrEx(tv_MPU_output.Nodes[outputIndex].Text, "[", "]");
                    if (tv_MPU_output.Nodes[outputIndex].Text.Contains('[') && tv_MPU_output.Nodes[outputIndex].Text.Contains(']') && outputOrder == moduleIndex.ToString())
                    {
                        TreeNode outputNode = (TreeNode)tv_MPU_output.Nodes[outputIndex].Clone();
                        tv_MPU_output.Nodes[outputIndex].Remove();
                        outputIndex--;
                        // The same substring rule as for "From": any output node text containing
                        // "To" is placed before the module nodes.
                        if (outputNode.Text.Contains("To"))
                        {
                            toOutputNodes.Nodes.Add(outputNode);
                        }
                        else
                        {
                            moduleOutputNodes.Nodes.Add(outputNode);
                        }
                        break;
                    }
                }
                // Diagnosis nodes follow the same bracket rule with no From or To split. A
                // matching node goes straight to the module group.
                for (int diagIndex = 0; diagIndex < treeViewdiagmpu.Nodes.Count; diagIndex++)
                {
                    string diagOrder = MidStrEx(treeViewdiagmpu.Nodes[diagIndex].Text, "[", "]");
                    if (treeViewdiagmpu.Nodes[diagIndex].Text.Contains('[') && treeViewdiagmpu.Nodes[diagIndex].Text.Contains(']') && diagOrder == moduleIndex.ToString())
                    {
                        TreeNode diagNode = (TreeNode)treeViewdiagmpu.Nodes[diagIndex].Clone();
                        treeViewdiagmpu.Nodes[diagIndex].Remove();
                        diagIndex--;
                        diagNodes.Nodes.Add(diagNode);
                        break;
                    }
                }
                // The EPU0 input tree is regrouped even after its tab was removed. If it holds no
                // top-level nodes, this loop adds nothing.
                for (int epuIndex = 0; epuIndex < treeView_EPU0_input.Nodes.Count; epuIndex++)
                {
                    string epuOrder = MidStrEx(treeView_EPU0_input.Nodes[epuIndex].Text, "[", "]");
                    if (treeView_EPU0_input.Nodes[epuIndex].Text.Contains('[') && treeView_EPU0_input.Nodes[epuIndex].Text.Contains(']') && epuOrder == moduleIndex.ToString())
                    {
                        TreeNode epuNode = (TreeNode)treeView_EPU0_input.Nodes[epuIndex].Clone();
                        treeView_EPU0_input.Nodes[epuIndex].Remove();
                        epuIndex--;
                        epuInputNodes.Nodes.Add(epuNode);
                        break;
                    }
                }
                // Module index 0 is visited twice. On the first pass the index is pushed back to
                // -1, and the loop increment returns it to 0. Each pass takes at most one node per
                // tree, so this is what lets module 0 own two top-level nodes in each tree. With
                // three modules in ModuleList the passes run for indices 0, 0, 1, 2.
                if (moduleIndex == 0 && firstModuleRepeated == 0)
                {
                    moduleIndex--;
                    firstModuleRepeated++;
                }
            }
            // Each parked node is cloned again before it is appended. The parked node still
            // belongs to its holding view, and a Windows Forms TreeNode cannot be added to a
            // second tree while it sits in one.
            for (int idx = 0; idx < busInputNodes.Nodes.Count; idx++)
            {
                TreeNode copy = (TreeNode)busInputNodes.Nodes[idx].Clone();
                treeView_MPU_input.Nodes.Add(copy);
            }
            // The append order of the holding views sets the final order: bus nodes first, then
            // From nodes, then module inputs further below.
            for (int idx = 0; idx < fromInputNodes.Nodes.Count; idx++)
            {
                TreeNode copy = (TreeNode)fromInputNodes.Nodes[idx].Clone();
                treeView_MPU_input.Nodes.Add(copy);
            }
            // The output tree receives its To group before its module group, just as the input
            // tree gets From before module inputs.
            for (int idx = 0; idx < toOutputNodes.Nodes.Count; idx++)
            {
                TreeNode copy = (TreeNode)toOutputNodes.Nodes[idx].Clone();
                tv_MPU_output.Nodes.Add(copy);
            }
            for (int idx = 0; idx < moduleInputNodes.Nodes.Count; idx++)
            {
                TreeNode copy = (TreeNode)moduleInputNodes.Nodes[idx].Clone();
                treeView_MPU_input.Nodes.Add(copy);
            }
            for (int idx = 0; idx < moduleOutputNodes.Nodes.Count; idx++)
            {
                TreeNode copy = (TreeNode)moduleOutputNodes.Nodes[idx].Clone();
                tv_MPU_output.Nodes.Add(copy);
            }
            // Diagnosis and EPU0 nodes are appended in the order they were parked, which is module
            // order with module 0's two nodes first.
            for (int idx = 0; idx < diagNodes.Nodes.Count; idx++)
            {
                TreeNode copy = (TreeNode)diagNodes.Nodes[idx].Clone();
                treeViewdiagmpu.Nodes.Add(copy);
            }
            for (int idx = 0; idx < epuInputNodes.Nodes.Count; idx++)
            {
                TreeNode copy = (TreeNode)epuInputNodes.Nodes[idx].Clone();
                treeView_EPU0_input.Nodes.Add(copy);
            }
            // Addresses are recomputed after every change type, once all trees are in their final
            // order.
            HardGraphicAddressManager.SetGraphicAddress(hardwareGraphic, m_dsAddrLibHelper);
        }
    }
}
