/*
 * Keeps the form's module-dependent controls in step after a hardware module is added, deleted or
 * moved, working from a HardChangeEventArgs whose OrderNumChangedModules lists the modules whose
 * order numbers changed. Each listed IO module goes to ChangeIO. Every other listed module gets
 * its m_treetabtree entry rebuilt and is passed to an EPU helper, and when the added or deleted
 * module is not IO a per-module logic-unit shift follows. A moved IO module is parked under a
 * temporary "[100]" name in three tree views, its shared connections are renamed through that
 * name, the other modules are renumbered, and then its nodes take their final name. Every call
 * ends by moving a root node titled EPU[2] to the end of treeView_Page.
 */
using DORROVAN;

using PrideTro;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace GarroLix
{
    /// <summary>
    /// FrmMain 函数初始化部分
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 模组改变操作，逻辑单元相关控件更新
        /// </summary>
        /// <param name="e"></param>
        private void ChangeModule2(HardChangeEventArgs e)
        {
            // The change type is matched as text from ToString against three labels. A value whose
            // text matches none of them runs no case and goes straight to the treeView_Page step
            // after the switch.
            switch (e.hardChangeType.ToString())
            {
                // Adding a module. Both branches walk the changed list from its last entry down to
                // index 1, so the entry at index 0 is never processed here. The two branches
                // differ in the m_treetabtree key they remove, the EPU helper they call, and
                // whether a logic-unit shift follows.
                case "AddModule":
                    // When the added module is an IO module, the EPU entries keep their keys and
                    // only the value is refreshed. No logic-unit shift is made for them in this
                    // branch.
                    if (e.tarMoule.ModuleType == ModuleType.TYPE_EX_IO)
                    {
                        // Counts down from Count - 1 to 1. With a list of 0 or 1 entries the body
                        // never runs.
                        for (int i = e.OrderNumChangedModules.Count - 1; i >= 1; i--)
                        {
                            #region IO模组的添加
                            // IO entries are renumbered by ChangeIO. The continue skips the EPU
                            // dictionary and helper steps, which apply only to non-IO modules.
                            if (e.OrderNumChangedModules[i].ModuleType == ModuleType.TYPE_EX_IO)
                            {
                                ChangeIO(e, i);
                                continue;
                            }
                            #endregion

                            // The dictionary key uses SubOrderNum plus one. For example,
                            // SubOrderNum 1 gives str "2" and the key "EPU2".
                            string str = (e.OrderNumChangedModules[i].SubOrderNum + 1).ToString();

                            #region 点击EPU配置菜单项的字典的相关操作
                            // Removing and adding the same key refreshes the stored array. Its
                            // four elements are the tab name, the right-panel name, the number
                            // text and the new TotalOrderNum. For example, SubOrderNum 1 with
                            // TotalOrderNum 5 stores "EPU2" → {"tabepu2", "panelRight_EPU2", "2",
                            // "5"}.
                            m_treetabtree.Remove("EPU" + str);
                            m_treetabtree.Add("EPU" + str, new string[] { "tabepu" + str, "panelRight_EPU" + str, str, e.OrderNumChangedModules[i].TotalOrderNum.ToString() });
                            #endregion

                            #region EPU模组的相关操作
                            // In the IO branches of add, delete and move, every non-IO entry goes
                            // through this helper. The non-IO branches use
                            // adddelmovenoprOrderNumChangedModulesen instead.
                            adddelmoviooprOrderNumChangedModulesen(e, i);
                            #endregion
                        }
                    }
                    else
                    {
                        // When the added module is not IO, the same descending walk applies. Here
                        // each entry's key may change, so the order of the walk matters for the
                        // dictionary.
                        for (int i = e.OrderNumChangedModules.Count - 1; i >= 1; i--)
                        {
                            #region IO模组的添加
                            if (e.OrderNumChangedModules[i].ModuleType == ModuleType.TYPE_EX_IO)
                            {
                                ChangeIO(e, i);
                                continue;
                            }
                            #endregion

                            string str = (e.OrderNumChangedModules[i].SubOrderNum + 1).ToString();
                            int OriTotalOrderNum = e.OrderNumChangedModules[i].OriTotalOrderNum;//新添加模组的原序号
                            int TotalOrderNum = e.OrderNumChangedModules[i].TotalOrderNum;//新添加模组的现序号

                            #region 点击EPU配置菜单项的字典的相关操作
                            // The old key comes from OriSubOrderNum and the new key from
                            // SubOrderNum. If numbers rise by one along the list, for example
                            // EPU2→EPU3 and EPU3→EPU4, the backward walk first removes EPU3 and
                            // adds EPU4, then removes EPU2 and adds EPU3. An upward walk would add
                            // EPU3 while the old EPU3 entry was still present.
                            m_treetabtree.Remove("EPU" + (e.OrderNumChangedModules[i].OriSubOrderNum+1));
                            m_treetabtree.Add("EPU" + str, new string[] { "tabepu" + str, "panelRight_EPU" + str, str, e.OrderNumChangedModules[i].TotalOrderNum.ToString() });
                            #endregion

                            #region EPU模组的相关操作
                            // The non-IO EPU helper runs before the logic-unit shift below. This
                            // order is the same for every entry.
                            adddelmovenoprOrderNumChangedModulesen(e, i);
                            #endregion

                            // The shift receives this module's old and new total positions. It is
                            // called once per non-IO entry, in the same last-to-first order.
                            MoveBackOneStep_logicUnit_2To3(OriTotalOrderNum, TotalOrderNum);
                        }
                    }
                    break;

                // Deleting a module. Both branches walk the list upward from index 0 and include
                // that first entry, unlike the add case, which stops at index 1.
                case "DelModule":
                    if (e.srcModule.ModuleType == ModuleType.TYPE_EX_IO)
                    {
                        // Ascending walk over every entry. An empty list runs nothing.
                        for (int i = 0; i < e.OrderNumChangedModules.Count; i++)
                        {
                            #region IO模组的添加
                            if (e.OrderNumChangedModules[i].ModuleType == ModuleType.TYPE_EX_IO)
                            {
                                ChangeIO(e, i);
                                continue;
                            }
                            #endregion

                            #region 点击EPU配置菜单项的字典的相关操作
                            string str = (e.OrderNumChangedModules[i].SubOrderNum + 1).ToString();
                            // With an IO module deleted, the key is built from the current
                            // SubOrderNum for both remove and add. The key stays the same and only
                            // the fourth element, TotalOrderNum, changes.
                            m_treetabtree.Remove("EPU" + str);
                            m_treetabtree.Add("EPU" + str, new string[] { "tabepu" + str, "panelRight_EPU" + str, str, e.OrderNumChangedModules[i].TotalOrderNum.ToString() });
                            #endregion

                            #region EPU模组的相关操作
                            adddelmoviooprOrderNumChangedModulesen(e, i);
                            #endregion
                        }
                    }
                    else
                    {
                        // When a non-IO module is deleted, keys can move down. For example, with
                        // EPU3→EPU2 and EPU4→EPU3, the upward walk removes EPU3 and adds EPU2
                        // before removing EPU4 and adding EPU3, so each new key follows the
                        // removal of the entry that held it.
                        for (int i = 0; i < e.OrderNumChangedModules.Count; i++)
                        {
                            #region IO模组的添加
                            if (e.OrderNumChangedModules[i].ModuleType == ModuleType.TYPE_EX_IO)
                            {
                                ChangeIO(e, i);
                                continue;
                            }
                            #endregion

                            #region 点击EPU配置菜单项的字典的相关操作
                            string str = (e.OrderNumChangedModules[i].SubOrderNum + 1).ToString();
                            // The entry is removed under its old number and re-added under its new
                            // one. With OriSubOrderNum 2 and SubOrderNum 1, the code removes
                            // "EPU3" and adds "EPU2".
                            m_treetabtree.Remove("EPU" + (e.OrderNumChangedModules[i].OriSubOrderNum + 1));
                            m_treetabtree.Add("EPU" + str, new string[] { "tabepu" + str, "panelRight_EPU" + str, str, e.OrderNumChangedModules[i].TotalOrderNum.ToString() });
                            #endregion

                            #region EPU模组的相关操作
                            adddelmovenoprOrderNumChangedModulesen(e, i);
                            #endregion

                            int OriTotalOrderNum = e.OrderNumChangedModules[i].OriTotalOrderNum;//被删模组后面（包括被删模组本身）的系列中被删模组的原序号
                            int TotalOrderNum = e.OrderNumChangedModules[i].TotalOrderNum;//被删模组后面（包括被删模组本身）的系列中被删模组变化后的序号
                            // The shift runs after the EPU helper for the same entry, with its old
                            // and new total positions.
                            MoveForwardOneStep_logicUnit_3To2(OriTotalOrderNum, TotalOrderNum);
                        }
                    }
                    break;

                // Moving a module. The branch depends on whether the source moved toward the front
                // or the back, and on whether it is an IO module. All four paths end in one
                // ExchangeLogicUnit call.
                case "MovModule":
                    // These five values are set only in the non-IO source paths, while a non-IO
                    // entry is processed. When the moved module is IO, or every processed entry is
                    // IO, ExchangeLogicUnit receives false and -1 for all four numbers.
                    bool isAppendLogicGraphicByIndexModule = false;
                    int orderbackward = -1;
                    int ordfrom = -1;
                    int ordback = -1;
                    int storagerorderfrom = -1;

                    // The source module's old tree-node text, built from RepleacementName and
                    // OriTotalOrderNum. With RepleacementName "M" and OriTotalOrderNum 3 it is
                    // "M[3]".
                    string modulenametargettotalordernumzero = e.srcModule.RepleacementName + "[" + e.srcModule.OriTotalOrderNum.ToString() + "]";
                    // A temporary text the moved IO module's top nodes carry while the other
                    // modules are renumbered. With RepleacementName "M" it is "M[100]".
                    string modulenametargettotalordernumhandred = e.srcModule.RepleacementName + "[100]";

                    // A greater old position than new one means the source moved toward the front.
                    // The else branch covers the other direction, including equal numbers.
                    if (e.srcModule.OriTotalOrderNum > e.srcModule.TotalOrderNum)//选择的模组向前移动
                    {
                        // The IO path works in three phases. It parks the source nodes under the
                        // temporary name and reroutes shared connections, then renumbers the other
                        // entries, and finally gives the parked nodes their final names.
                        if (e.srcModule.ModuleType == ModuleType.TYPE_EX_IO)
                        {
                            #region 被移动模组是IO模组
                            // These four lists collect connection keys. The Src lists hold those
                            // under the moved module's node, and the Tar lists hold those under
                            // the node of the IO module picked at idxofmodulelastmodified.
                            List<string> SrcTotalOrdewitheq100Modulenamelistptgin = new List<string>();//左上窗口树形图源模组的连接线的名字容器
                            List<string> TarTotalOrderwithoeq100ModulenamelistPtgin = new List<string>();//左上窗口树形图目标模组的连接线的名字容器
                            List<string> SrcTotalOrderwithoeq100ModulenamelistPtgout = new List<string>();//左下窗口树形图源模组的连接线的名字容器
                            List<string> TarTotalOrderwithoeq100ModulenamelistPtgout = new List<string>();//左下窗口树形图目标模组的连接线的名字容器

                            // The index picked by GetIdxOfLastIOModulesChanged selects which
                            // entry's old position names the target node searched below. This
                            // needs a non-empty list, since entry 0 is also read directly.
                            int idxofmodulelastmodified = GetIdxOfLastIOModulesChanged(e.OrderNumChangedModules);

                            // The name built from entry 0's old position. Shared connections are
                            // first renamed from this name to the temporary one.
                            string modulenametargettotalordernumoriginal = e.srcModule.RepleacementName + "[" + e.OrderNumChangedModules[0].OriTotalOrderNum.ToString() + "]";

                            string modulenametargettotalordernumoriginalitermediate = e.srcModule.RepleacementName + "[" + e.OrderNumChangedModules[idxofmodulelastmodified].OriTotalOrderNum.ToString() + "]";

                            // Entry 0's new ModuleName, which shared connections finally take in
                            // the last region of this path.
                            string storageradstrcomparetotalordernumzero = e.OrderNumChangedModules[0].ModuleName;

                            #region 改变模块树辅助树形图的名字的处理,模块中连线的目的模块名处理
                            // Finds the top node showing the old name, switches its text to the
                            // temporary one, and records each child as a key. The search goes on
                            // through all roots, so every root with that text is treated.
                            for (int idxmpuin = 0; idxmpuin < treeView_MPU_input.Nodes.Count; idxmpuin++)
                            {
                                if (treeView_MPU_input.Nodes[idxmpuin].Text == modulenametargettotalordernumzero)
                                {
                                    treeView_MPU_input.Nodes[idxmpuin].Text = modulenametargettotalordernumhandred;

                                    for (int idxincustain = 0; idxincustain < treeView_MPU_input.Nodes[idxmpuin].Nodes.Count; idxincustain++)
                                    {
                                        // Each child Name needs at least three dot-separated
                                        // parts. The key keeps the first and third parts and drops
                                        // the middle, so "A.M[3].x" becomes "A.x".
                                        string[] strarrayintotal = treeView_MPU_input.Nodes[idxmpuin].Nodes[idxincustain].Name.Split('.');
                                        string modulenameptgin = strarrayintotal[0] + "." + strarrayintotal[2];
                                        SrcTotalOrdewitheq100Modulenamelistptgin.Add(modulenameptgin);
                                    }
                                }
                            }

                            // The output tree gets the same parking and key collection, but its
                            // keys go to the output lists.
                            for (int idxmpuout = 0; idxmpuout < tv_MPU_output.Nodes.Count; idxmpuout++)
                            {
                                if (tv_MPU_output.Nodes[idxmpuout].Text == modulenametargettotalordernumzero)
                                {
                                    tv_MPU_output.Nodes[idxmpuout].Text = modulenametargettotalordernumhandred;

                                    for (int idxoutcustain = 0; idxoutcustain < tv_MPU_output.Nodes[idxmpuout].Nodes.Count; idxoutcustain++)
                                    {
                                        string[] strarrayouttotal = tv_MPU_output.Nodes[idxmpuout].Nodes[idxoutcustain].Name.Split('.');
                                        string modulenameptgout = strarrayouttotal[0] + "." + strarrayouttotal[2];
                                        SrcTotalOrderwithoeq100ModulenamelistPtgout.Add(modulenameptgout);
                                    }
                                }
                            }

                            // The diagnostic tree uses child Text instead of Name and keeps only
                            // its first dot-separated part. Its keys join the input list, so the
                            // input intersection can hold one-part keys as well as two-part ones.
                            for (int idxdiagmpu = 0; idxdiagmpu < treeViewdiagmpu.Nodes.Count; idxdiagmpu++)
                            {
                                if (treeViewdiagmpu.Nodes[idxdiagmpu].Text == modulenametargettotalordernumzero)
                                {
                                    treeViewdiagmpu.Nodes[idxdiagmpu].Text = modulenametargettotalordernumhandred;

                                    for (int idxintotal = 0; idxintotal < treeViewdiagmpu.Nodes[idxdiagmpu].Nodes.Count; idxintotal++)
                                    {
                                        string modulenameptgin = treeViewdiagmpu.Nodes[idxdiagmpu].Nodes[idxintotal].Text.Split('.')[0];
                                        SrcTotalOrdewitheq100Modulenamelistptgin.Add(modulenameptgin);
                                    }
                                }
                            }

                            // This search runs after the parking loops. If the target name equaled
                            // the source's old name, it would no longer match any renamed node.
                            for (int idxmpuintermediate = 0; idxmpuintermediate < treeView_MPU_input.Nodes.Count; idxmpuintermediate++)
                            {
                                if (treeView_MPU_input.Nodes[idxmpuintermediate].Text == modulenametargettotalordernumoriginalitermediate)
                                {
                                    for (int idxintermidiate = 0; idxintermidiate < treeView_MPU_input.Nodes[idxmpuintermediate].Nodes.Count; idxintermidiate++)
                                    {
                                        string[] strarrayintermediateptgin = treeView_MPU_input.Nodes[idxmpuintermediate].Nodes[idxintermidiate].Name.Split('.');
                                        string modulenameptgin = strarrayintermediateptgin[0] + "." + strarrayintermediateptgin[2];
                                        TarTotalOrderwithoeq100ModulenamelistPtgin.Add(modulenameptgin);
                                    }
                                }
                            }

                            for (int idxoutintermediate = 0; idxoutintermediate < tv_MPU_output.Nodes.Count; idxoutintermediate++)
                            {
                                if (tv_MPU_output.Nodes[idxoutintermediate].Text == modulenametargettotalordernumoriginalitermediate)
                                {
                                    for (int idxoutintermidiate = 0; idxoutintermidiate < tv_MPU_output.Nodes[idxoutintermediate].Nodes.Count; idxoutintermidiate++)
                                    {
                                        string[] strarrayintermediateptgout = tv_MPU_output.Nodes[idxoutintermediate].Nodes[idxoutintermidiate].Name.Split('.');
                                        string modulenameptgout = strarrayintermediateptgout[0] + "." + strarrayintermediateptgout[2];
                                        TarTotalOrderwithoeq100ModulenamelistPtgout.Add(modulenameptgout);
                                    }
                                }
                            }

                            for (int idxdiagmpuintermediate = 0; idxdiagmpuintermediate < treeViewdiagmpu.Nodes.Count; idxdiagmpuintermediate++)
                            {
                                if (treeViewdiagmpu.Nodes[idxdiagmpuintermediate].Text == modulenametargettotalordernumoriginalitermediate)
                                {
                                    for (int idxdiagintermidiate = 0; idxdiagintermidiate < treeViewdiagmpu.Nodes[idxdiagmpuintermediate].Nodes.Count; idxdiagintermidiate++)
                                    {
                                        string modulenameptgin = treeViewdiagmpu.Nodes[idxdiagmpuintermediate].Nodes[idxdiagintermidiate].Text.Split('.')[0];
                                        TarTotalOrderwithoeq100ModulenamelistPtgin.Add(modulenameptgin);
                                    }
                                }

                            }

                            // Intersect keeps only keys found under both nodes and drops
                            // duplicates. These are connections the moved module shares with the
                            // target IO module.
                            List<string> intersectptgin = SrcTotalOrdewitheq100Modulenamelistptgin.Intersect(TarTotalOrderwithoeq100ModulenamelistPtgin).ToList();

                            List<string> intersectptgout = SrcTotalOrderwithoeq100ModulenamelistPtgout.Intersect(TarTotalOrderwithoeq100ModulenamelistPtgout).ToList();

                            // First pass over shared input keys, renaming each connection from the
                            // entry-0 old name to the temporary name.
                            foreach (string strptgin in intersectptgin)
                            {
                                string[] strarrayptgin = strptgin.Split('.');

                                // A two-part key came from the input tree and is rebuilt with its
                                // third part. A one-part key came from the diagnostic tree and has
                                // no trailing part. Keys of any other length are skipped.
                                if (strarrayptgin.Length == 2)
                                {
                                    // For example, key "A.x" with entry 0's old name "M[1]"
                                    // renames "A.M[1].x" to "A.M[100].x", with "A" passed as the
                                    // first argument.
                                    ChangeNameOfInOutOnLgcGraphic(strarrayptgin[0], "input", ModuleType.TYPE_EX_IO, -1, strarrayptgin[0] + "." + modulenametargettotalordernumoriginal + "." + strarrayptgin[1], strarrayptgin[0] + "." + modulenametargettotalordernumhandred + "." + strarrayptgin[1]);
                                }

                                else if (strarrayptgin.Length == 1)
                                {
                                    ChangeNameOfInOutOnLgcGraphic(strarrayptgin[0], "input", ModuleType.TYPE_EX_IO, -1, strarrayptgin[0] + "." + modulenametargettotalordernumoriginal, strarrayptgin[0] + "." + modulenametargettotalordernumhandred);
                                }
                            }

                            foreach (string strptgout in intersectptgout)
                            {
                                string[] strarrayptgout = strptgout.Split('.');

                                // Output keys come only from tv_MPU_output children and so always
                                // have two parts, so this loop has no length check.
                                ChangeNameOfInOutOnLgcGraphic(strarrayptgout[0], "output", ModuleType.TYPE_EX_IO, -1, strarrayptgout[0] + "." + modulenametargettotalordernumoriginal + "." + strarrayptgout[1], strarrayptgout[0] + "." + modulenametargettotalordernumhandred + "." + strarrayptgout[1]);
                            }
                            #endregion

                            #region 源模组后面所有模块的处理
                            // Renumbers the entries between the two rename phases, from last down
                            // to index 1. While it runs, none of the three trees' top nodes still
                            // shows the moved module's old numbered text.
                            for (int i = e.OrderNumChangedModules.Count - 1; i >= 1; i--)
                            {
                                if (e.OrderNumChangedModules[i].ModuleType == ModuleType.TYPE_EX_IO)
                                {
                                    ChangeIO(e, i);
                                    continue;
                                }

                                #region 点击EPU配置菜单项的字典的相关操作
                                // The key uses the current SubOrderNum for both remove and add, so
                                // only the stored value changes, as in the IO-add case.
                                m_treetabtree.Remove("EPU" + (e.OrderNumChangedModules[i].SubOrderNum + 1));
                                m_treetabtree.Add("EPU" + (e.OrderNumChangedModules[i].SubOrderNum + 1), new string[] { "tabepu" + (e.OrderNumChangedModules[i].SubOrderNum + 1), "panelRight_EPU" + (e.OrderNumChangedModules[i].SubOrderNum + 1), (e.OrderNumChangedModules[i].SubOrderNum + 1).ToString(), e.OrderNumChangedModules[i].TotalOrderNum.ToString() });
                                #endregion

                                #region EPU模组的相关操作
                                adddelmoviooprOrderNumChangedModulesen(e, i);
                                #endregion
                            }
                            #endregion

                            #region 更新左窗口相关控件
                            // The final rename phase for the parked input node. Only roots whose
                            // text is still the temporary name are affected.
                            for (int idxmpuinrename = 0; idxmpuinrename < treeView_MPU_input.Nodes.Count; idxmpuinrename++)
                            {
                                if (treeView_MPU_input.Nodes[idxmpuinrename].Text == modulenametargettotalordernumhandred)
                                {
                                    string srctotalordermodulenametextChange = e.srcModule.ModuleName;
                                    // The node Name is the new ModuleName with the brackets
                                    // stripped. For example, "M[1]" becomes "M1", while Text keeps
                                    // "M[1]".
                                    srctotalordermodulenametextChange = srctotalordermodulenametextChange.Replace("[", "");
                                    srctotalordermodulenametextChange = srctotalordermodulenametextChange.Replace("]", "");
                                    treeView_MPU_input.Nodes[idxmpuinrename].Name = srctotalordermodulenametextChange;

                                    treeView_MPU_input.Nodes[idxmpuinrename].Text = e.srcModule.ModuleName;

                                    for (int idxmpuinup = 0; idxmpuinup < treeView_MPU_input.Nodes[idxmpuinrename].Nodes.Count; idxmpuinup++)
                                    {
                                        string strptgin = treeView_MPU_input.Nodes[idxmpuinrename].Nodes[idxmpuinup].Name;

                                        string[] strarraytempin = strptgin.Split('.');

                                        // The first dot-separated segment of the child Name is
                                        // passed as the owner argument to the graphic rename.
                                        string storageradstrcomparetotalorderzero = strptgin.Split('.').First();

                                        // Every occurrence of the old name becomes the new
                                        // ModuleName. For example, "A.M[3].x" becomes "A.M[1].x"
                                        // when ModuleName is "M[1]".
                                        strptgin = strptgin.Replace(modulenametargettotalordernumzero, e.srcModule.ModuleName);

                                        // Shared connections are skipped here because the
                                        // intersection loops rename them through the temporary
                                        // name instead. This uses the same first-and-third-part
                                        // key as the collection loop.
                                        if (!intersectptgin.Contains(strarraytempin[0] + "." + strarraytempin[2]))
                                        {
                                            // The old name is read from the node before the next
                                            // statement overwrites it. If Name were updated first,
                                            // the call would get identical old and new names.
                                            ChangeNameOfInOutOnLgcGraphic(storageradstrcomparetotalorderzero, "input", ModuleType.TYPE_EX_IO, -1, treeView_MPU_input.Nodes[idxmpuinrename].Nodes[idxmpuinup].Name, strptgin);
                                        }

                                        // After the graphic rename, the child's Name and then its
                                        // Text are rewritten with the new module name.
                                        treeView_MPU_input.Nodes[idxmpuinrename].Nodes[idxmpuinup].Name = strptgin;

                                        string strptgintext = treeView_MPU_input.Nodes[idxmpuinrename].Nodes[idxmpuinup].Text;

                                        strptgintext = strptgintext.Replace(modulenametargettotalordernumzero, e.srcModule.ModuleName);

                                        treeView_MPU_input.Nodes[idxmpuinrename].Nodes[idxmpuinup].Text = strptgintext;
                                    }
                                }
                            }

                            // The same final rename for the output tree, checked against the
                            // output intersection and passed "output".
                            for (int idxmpuoutrename = 0; idxmpuoutrename < tv_MPU_output.Nodes.Count; idxmpuoutrename++)
                            {
                                if (tv_MPU_output.Nodes[idxmpuoutrename].Text == modulenametargettotalordernumhandred)
                                {
                                    string srctotalordermodulenametextChange = e.srcModule.ModuleName;
                                    srctotalordermodulenametextChange = srctotalordermodulenametextChange.Replace("[", "");
                                    srctotalordermodulenametextChange = srctotalordermodulenametextChange.Replace("]", "");
                                    tv_MPU_output.Nodes[idxmpuoutrename].Name = srctotalordermodulenametextChange;

                                    tv_MPU_output.Nodes[idxmpuoutrename].Text = e.srcModule.ModuleName;

                                    for (int idxmpuoutup = 0; idxmpuoutup < tv_MPU_output.Nodes[idxmpuoutrename].Nodes.Count; idxmpuoutup++)
                                    {
                                        string strptgout = tv_MPU_output.Nodes[idxmpuoutrename].Nodes[idxmpuoutup].Name;

                                        string[] strarraytempout = strptgout.Split('.');

                                        string storageradstrcomparetotalorderzero = strptgout.Split('.').First();

                                        strptgout = strptgout.Replace(modulenametargettotalordernumzero, e.srcModule.ModuleName);

                                        if (!intersectptgout.Contains(strarraytempout[0] + "." + strarraytempout[2]))
                                        {
                                            ChangeNameOfInOutOnLgcGraphic(storageradstrcomparetotalorderzero, "output", ModuleType.TYPE_EX_IO, -1, tv_MPU_output.Nodes[idxmpuoutrename].Nodes[idxmpuoutup].Name, strptgout);
                                        }

                                        tv_MPU_output.Nodes[idxmpuoutrename].Nodes[idxmpuoutup].Name = strptgout;

                                        string strptgouttext = tv_MPU_output.Nodes[idxmpuoutrename].Nodes[idxmpuoutup].Text;

                                        strptgouttext = strptgouttext.Replace(modulenametargettotalordernumzero, e.srcModule.ModuleName);

                                        tv_MPU_output.Nodes[idxmpuoutrename].Nodes[idxmpuoutup].Text = strptgouttext;
                                    }
                                }
                            }

                            // The same final rename for the diagnostic tree. Its connections are
                            // reported to the graphic as "input".
                            for (int idxdiagmpurename = 0; idxdiagmpurename < treeViewdiagmpu.Nodes.Count; idxdiagmpurename++)
                            {
                                if (treeViewdiagmpu.Nodes[idxdiagmpurename].Text == modulenametargettotalordernumhandred)
                                {
                                    string srctotalordermodulenametextChange = e.srcModule.ModuleName;
                                    srctotalordermodulenametextChange = srctotalordermodulenametextChange.Replace("[", "");
                                    srctotalordermodulenametextChange = srctotalordermodulenametextChange.Replace("]", "");
                                    treeViewdiagmpu.Nodes[idxdiagmpurename].Name = srctotalordermodulenametextChange;

                                    treeViewdiagmpu.Nodes[idxdiagmpurename].Text = e.srcModule.ModuleName;

                                    for (int idxdiagmpuigpuout = 0; idxdiagmpuigpuout < treeViewdiagmpu.Nodes[idxdiagmpurename].Nodes.Count; idxdiagmpuigpuout++)
                                    {
                                        string strptg = treeViewdiagmpu.Nodes[idxdiagmpurename].Nodes[idxdiagmpuigpuout].Name;

                                        string[] strarraytemp = strptg.Split('.');

                                        string storageradstrcomparetotalorderzero = strptg.Split('.').First();

                                        strptg = strptg.Replace(modulenametargettotalordernumzero, e.srcModule.ModuleName);

                                        // Here the check key is only the first part of the child
                                        // Name. This matches the one-part keys the diagnostic tree
                                        // added to the input intersection.
                                        if (!intersectptgin.Contains(strarraytemp[0]))
                                        {
                                            ChangeNameOfInOutOnLgcGraphic(storageradstrcomparetotalorderzero, "input", ModuleType.TYPE_EX_IO, -1, treeViewdiagmpu.Nodes[idxdiagmpurename].Nodes[idxdiagmpuigpuout].Name, strptg);
                                        }

                                        treeViewdiagmpu.Nodes[idxdiagmpurename].Nodes[idxdiagmpuigpuout].Name = strptg;

                                        string strptgtext = treeViewdiagmpu.Nodes[idxdiagmpurename].Nodes[idxdiagmpuigpuout].Text;

                                        strptgtext = strptgtext.Replace(modulenametargettotalordernumzero, e.srcModule.ModuleName);

                                        treeViewdiagmpu.Nodes[idxdiagmpurename].Nodes[idxdiagmpuigpuout].Text = strptgtext;
                                    }
                                }
                            }
                            #endregion

                            #region 改变模块树辅助树形图的名字的处理
                            // Second pass over the shared keys, moving them from the temporary
                            // name to entry 0's new ModuleName. For example, "A.M[100].x" becomes
                            // "A.M[2].x" when that name is "M[2]".
                            foreach (string strptgin in intersectptgin)
                            {
                                string[] strarrayptgin = strptgin.Split('.');

                                if (strarrayptgin.Length == 2)
                                {
                                    ChangeNameOfInOutOnLgcGraphic(strarrayptgin[0], "input", ModuleType.TYPE_EX_IO, -1, strarrayptgin[0] + "." + modulenametargettotalordernumhandred + "." + strarrayptgin[1], strarrayptgin[0] + "." + storageradstrcomparetotalordernumzero + "." + strarrayptgin[1]);
                                }

                                else if (strarrayptgin.Length == 1)
                                {
                                    ChangeNameOfInOutOnLgcGraphic(strarrayptgin[0], "input", ModuleType.TYPE_EX_IO, -1, strarrayptgin[0] + "." + modulenametargettotalordernumhandred, strarrayptgin[0] + "." + storageradstrcomparetotalordernumzero);
                                }
                            }

                            foreach (string strptgout in intersectptgout)
                            {
                                string[] strarrayptgout = strptgout.Split('.');

                                ChangeNameOfInOutOnLgcGraphic(strarrayptgout[0], "output", ModuleType.TYPE_EX_IO, -1, strarrayptgout[0] + "." + modulenametargettotalordernumhandred + "." + strarrayptgout[1], strarrayptgout[0] + "." + storageradstrcomparetotalordernumzero + "." + strarrayptgout[1]);
                            }
                            #endregion
                        }
                        #endregion

                        else
                        {
                            #region 被移动模组不是IO模组
                            // When a non-IO module moves toward the front, the entries are
                            // processed from last down to index 1 between modto100 and modfrom100,
                            // both given the whole event.
                            modto100(e);

                            for (int i = e.OrderNumChangedModules.Count - 1; i >= 1; i--)
                            {
                                if (e.OrderNumChangedModules[i].ModuleType == ModuleType.TYPE_EX_IO)
                                {
                                    ChangeIO(e, i);
                                    continue;
                                }

                                // These are overwritten for each non-IO entry. Because the walk is
                                // downward, the values that reach ExchangeLogicUnit come from the
                                // non-IO entry with the lowest index of 1 or more.
                                isAppendLogicGraphicByIndexModule = true;
                                // With the source moving toward the front, its old and new
                                // positions go to orderbackward and ordback, and the entry's
                                // positions go to ordfrom and storagerorderfrom.
                                orderbackward = e.srcModule.OriTotalOrderNum;
                                ordback = e.srcModule.TotalOrderNum;
                                ordfrom = e.OrderNumChangedModules[i].OriTotalOrderNum;
                                storagerorderfrom = e.OrderNumChangedModules[i].TotalOrderNum;

                                #region 点击EPU配置菜单项的字典的相关操作
                                // The key moves from OriSubOrderNum + 1 to SubOrderNum + 1. For
                                // example, OriSubOrderNum 1 and SubOrderNum 2 remove "EPU2" and
                                // add "EPU3".
                                m_treetabtree.Remove("EPU" + (e.OrderNumChangedModules[i].OriSubOrderNum + 1));
                                m_treetabtree.Add("EPU" + (e.OrderNumChangedModules[i].SubOrderNum + 1), new string[] { "tabepu" + (e.OrderNumChangedModules[i].SubOrderNum + 1), "panelRight_EPU" + (e.OrderNumChangedModules[i].SubOrderNum + 1), (e.OrderNumChangedModules[i].SubOrderNum + 1).ToString(), e.OrderNumChangedModules[i].TotalOrderNum.ToString() });
                                #endregion

                                #region EPU模组的相关操作
                                adddelmovenoprOrderNumChangedModulesen(e, i);
                                #endregion
                            }

                            // Runs once after the loop.
                            modfrom100(e);
                            #endregion
                        }
                    }

                    else//选择的模组向后移动
                    {
                        // When the source moves toward the back, this IO path mirrors the
                        // front-move one. The target comes from GetIdxOfFirstIOModulesChanged, and
                        // the last list entry takes the role entry 0 has there.
                        if (e.srcModule.ModuleType == ModuleType.TYPE_EX_IO)
                        {
                            #region 被移动模组是IO模组
                            List<string> SrcTotalOrderwithouteq100ModulenamelistPtgin = new List<string>();//左上窗口树形图源模组的连接线的名字容器
                            List<string> TarTotalOrderwithouteq100ModulenamelistPtgin = new List<string>();//左上窗口树形图目标模组的连接线的名字容器
                            List<string> SrcTotalOrderwithouteq100ModulenamelistPtgout = new List<string>();//左下窗口树形图源模组的连接线的名字容器
                            List<string> TarTotalOrderwithouteq100ModulenamelistPtgout = new List<string>();//左下窗口树形图目标模组的连接线的名字容器

                            // Selects the entry whose old position names the target node for the
                            // shared-connection search.
                            int idxofmodulefirstmodified = GetIdxOfFirstIOModulesChanged(e.OrderNumChangedModules);

                            // The name built from the last entry's old position. Shared
                            // connections are first renamed from this name to the temporary one.
                            // This needs a non-empty list.
                            string modulenametargettotalordernumfinal = e.srcModule.RepleacementName + "[" + e.OrderNumChangedModules[e.OrderNumChangedModules.Count - 1].OriTotalOrderNum.ToString() + "]";

                            string modulenametargettotalordernumoriginal = e.srcModule.RepleacementName + "[" + e.OrderNumChangedModules[idxofmodulefirstmodified].OriTotalOrderNum.ToString() + "]";

                            // The last entry's new ModuleName, which shared connections finally
                            // take.
                            string storageradstrcomparetotalordernumlasts = e.OrderNumChangedModules[e.OrderNumChangedModules.Count - 1].ModuleName;

                            #region 改变模块树辅助树形图的名字的处理,模块中连线的目的模块名处理
                            // Parking and key collection work exactly as in the front-move path.
                            // Source keys are gathered from all three trees under the old name,
                            // which is then switched to the temporary text.
                            for (int idxmpuin = 0; idxmpuin < treeView_MPU_input.Nodes.Count; idxmpuin++)
                            {
                                if (treeView_MPU_input.Nodes[idxmpuin].Text == modulenametargettotalordernumzero)
                                {
                                    treeView_MPU_input.Nodes[idxmpuin].Text = modulenametargettotalordernumhandred;

                                    for (int idxincustain = 0; idxincustain < treeView_MPU_input.Nodes[idxmpuin].Nodes.Count; idxincustain++)
                                    {
                                        string[] strarrayintotal = treeView_MPU_input.Nodes[idxmpuin].Nodes[idxincustain].Name.Split('.');
                                        string modulenameptgin = strarrayintotal[0] + "." + strarrayintotal[2];
                                        SrcTotalOrderwithouteq100ModulenamelistPtgin.Add(modulenameptgin);
                                    }
                                }
                            }

                            for (int idxmpuout = 0; idxmpuout < tv_MPU_output.Nodes.Count; idxmpuout++)
                            {
                                if (tv_MPU_output.Nodes[idxmpuout].Text == modulenametargettotalordernumzero)
                                {
                                    tv_MPU_output.Nodes[idxmpuout].Text = modulenametargettotalordernumhandred;

                                    for (int idxoutcustain = 0; idxoutcustain < tv_MPU_output.Nodes[idxmpuout].Nodes.Count; idxoutcustain++)
                                    {
                                        string[] strarrayouttotal = tv_MPU_output.Nodes[idxmpuout].Nodes[idxoutcustain].Name.Split('.');
                                        string modulenameptgout = strarrayouttotal[0] + "." + strarrayouttotal[2];
                                        SrcTotalOrderwithouteq100ModulenamelistPtgout.Add(modulenameptgout);
                                    }
                                }
                            }

                            for (int idxdiagmpu = 0; idxdiagmpu < treeViewdiagmpu.Nodes.Count; idxdiagmpu++)
                            {
                                if (treeViewdiagmpu.Nodes[idxdiagmpu].Text == modulenametargettotalordernumzero)
                                {
                                    treeViewdiagmpu.Nodes[idxdiagmpu].Text = modulenametargettotalordernumhandred;

                                    for (int idxintotal = 0; idxintotal < treeViewdiagmpu.Nodes[idxdiagmpu].Nodes.Count; idxintotal++)
                                    {
                                        string modulenameptgin = treeViewdiagmpu.Nodes[idxdiagmpu].Nodes[idxintotal].Text.Split('.')[0];
                                        SrcTotalOrderwithouteq100ModulenamelistPtgin.Add(modulenameptgin);
                                    }
                                }
                            }

                            // Target keys come from the node named by the first-changed entry's
                            // old position. This search also runs after parking.
                            for (int idxmpuinfinal = 0; idxmpuinfinal < treeView_MPU_input.Nodes.Count; idxmpuinfinal++)
                            {
                                if (treeView_MPU_input.Nodes[idxmpuinfinal].Text == modulenametargettotalordernumoriginal)
                                {
                                    for (int idxincustain = 0; idxincustain < treeView_MPU_input.Nodes[idxmpuinfinal].Nodes.Count; idxincustain++)
                                    {
                                        string[] strarrayintotal = treeView_MPU_input.Nodes[idxmpuinfinal].Nodes[idxincustain].Name.Split('.');
                                        string modulenameptgin = strarrayintotal[0] + "." + strarrayintotal[2];
                                        TarTotalOrderwithouteq100ModulenamelistPtgin.Add(modulenameptgin);
                                    }
                                }
                            }

                            for (int idxoutfinal = 0; idxoutfinal < tv_MPU_output.Nodes.Count; idxoutfinal++)
                            {
                                if (tv_MPU_output.Nodes[idxoutfinal].Text == modulenametargettotalordernumoriginal)
                                {
                                    for (int idxoutcustain = 0; idxoutcustain < tv_MPU_output.Nodes[idxoutfinal].Nodes.Count; idxoutcustain++)
                                    {
                                        string[] strarrayouttotal = tv_MPU_output.Nodes[idxoutfinal].Nodes[idxoutcustain].Name.Split('.');
                                        string modulenameptgout = strarrayouttotal[0] + "." + strarrayouttotal[2];
                                        TarTotalOrderwithouteq100ModulenamelistPtgout.Add(modulenameptgout);
                                    }
                                }
                            }

                            for (int idxdiagmpufinal = 0; idxdiagmpufinal < treeViewdiagmpu.Nodes.Count; idxdiagmpufinal++)
                            {
                                if (treeViewdiagmpu.Nodes[idxdiagmpufinal].Text == modulenametargettotalordernumoriginal)
                                {
                                    for (int idxintotal = 0; idxintotal < treeViewdiagmpu.Nodes[idxdiagmpufinal].Nodes.Count; idxintotal++)
                                    {
                                        string modulenameptgin = treeViewdiagmpu.Nodes[idxdiagmpufinal].Nodes[idxintotal].Text.Split('.')[0];
                                        TarTotalOrderwithouteq100ModulenamelistPtgin.Add(modulenameptgin);
                                    }
                                }

                            }

                            // Distinct keys present under both nodes. These are the connections
                            // renamed through the temporary name instead of directly.
                            List<string> intersectptgin = SrcTotalOrderwithouteq100ModulenamelistPtgin.Intersect(TarTotalOrderwithouteq100ModulenamelistPtgin).ToList();

                            List<string> intersectptgout = SrcTotalOrderwithouteq100ModulenamelistPtgout.Intersect(TarTotalOrderwithouteq100ModulenamelistPtgout).ToList();

                            foreach (string strptgin in intersectptgin)
                            {
                                string[] strarrayptgin = strptgin.Split('.');

                                if (strarrayptgin.Length == 2)
                                {
                                    // For example, key "A.x" with the last entry's old name "M[4]"
                                    // renames "A.M[4].x" to "A.M[100].x".
                                    ChangeNameOfInOutOnLgcGraphic(strarrayptgin[0], "input", ModuleType.TYPE_EX_IO, -1, strarrayptgin[0] + "." + modulenametargettotalordernumfinal + "." + strarrayptgin[1], strarrayptgin[0] + "." + modulenametargettotalordernumhandred + "." + strarrayptgin[1]);
                                }

                                else if (strarrayptgin.Length == 1)
                                {
                                    ChangeNameOfInOutOnLgcGraphic(strarrayptgin[0], "input", ModuleType.TYPE_EX_IO, -1, strarrayptgin[0] + "." + modulenametargettotalordernumfinal, strarrayptgin[0] + "." + modulenametargettotalordernumhandred);
                                }
                            }

                            foreach (string strptgout in intersectptgout)
                            {
                                string[] strarrayptgout = strptgout.Split('.');

                                ChangeNameOfInOutOnLgcGraphic(strarrayptgout[0], "output", ModuleType.TYPE_EX_IO, -1, strarrayptgout[0] + "." + modulenametargettotalordernumfinal + "." + strarrayptgout[1], strarrayptgout[0] + "." + modulenametargettotalordernumhandred + "." + strarrayptgout[1]);
                            }
                            #endregion

                            #region 源模组前面所有模块的处理
                            // Renumbers entries from index 0 up to Count - 2, leaving out the last
                            // entry. This is the reverse of the front-move loop, which leaves out
                            // index 0.
                            for (int i = 0; i < e.OrderNumChangedModules.Count - 1; i++)
                            {
                                if (e.OrderNumChangedModules[i].ModuleType == ModuleType.TYPE_EX_IO)
                                {
                                    ChangeIO(e, i);
                                    continue;
                                }

                                #region 点击EPU配置菜单项的字典的相关操作
                                // The key stays the same, so only the stored TotalOrderNum is
                                // refreshed.
                                m_treetabtree.Remove("EPU" + (e.OrderNumChangedModules[i].SubOrderNum + 1));
                                m_treetabtree.Add("EPU" + (e.OrderNumChangedModules[i].SubOrderNum + 1), new string[] { "tabepu" + (e.OrderNumChangedModules[i].SubOrderNum + 1), "panelRight_EPU" + (e.OrderNumChangedModules[i].SubOrderNum + 1), (e.OrderNumChangedModules[i].SubOrderNum + 1).ToString(), e.OrderNumChangedModules[i].TotalOrderNum.ToString() });
                                #endregion

                                #region EPU模组的相关操作
                                adddelmoviooprOrderNumChangedModulesen(e, i);
                                #endregion
                            }
                            #endregion

                            #region 更新左窗口相关控件
                            // The final rename of the parked input node to the source's new
                            // ModuleName. Non-shared connections are renamed directly in the
                            // graphic, as in the front-move path.
                            for (int idxmpuinrename = 0; idxmpuinrename < treeView_MPU_input.Nodes.Count; idxmpuinrename++)
                            {
                                if (treeView_MPU_input.Nodes[idxmpuinrename].Text == modulenametargettotalordernumhandred)
                                {
                                    string srctotalordermodulenametextChange = e.srcModule.ModuleName;
                                    srctotalordermodulenametextChange = srctotalordermodulenametextChange.Replace("[", "");
                                    srctotalordermodulenametextChange = srctotalordermodulenametextChange.Replace("]", "");
                                    treeView_MPU_input.Nodes[idxmpuinrename].Name = srctotalordermodulenametextChange;

                                    treeView_MPU_input.Nodes[idxmpuinrename].Text = e.srcModule.ModuleName;

                                    for (int idxmpuinup = 0; idxmpuinup < treeView_MPU_input.Nodes[idxmpuinrename].Nodes.Count; idxmpuinup++)
                                    {
                                        string strptgin = treeView_MPU_input.Nodes[idxmpuinrename].Nodes[idxmpuinup].Name;

                                        string[] strarraytempin = strptgin.Split('.');

                                        string storageradstrcomparetotalorderlast = strptgin.Split('.').First();

                                        strptgin = strptgin.Replace(modulenametargettotalordernumzero, e.srcModule.ModuleName);

                                        // Shared connections are skipped here and renamed by the
                                        // loops at the end of this path.
                                        if (!intersectptgin.Contains(strarraytempin[0] + "." + strarraytempin[2]))
                                        {
                                            ChangeNameOfInOutOnLgcGraphic(storageradstrcomparetotalorderlast, "input", ModuleType.TYPE_EX_IO, -1, treeView_MPU_input.Nodes[idxmpuinrename].Nodes[idxmpuinup].Name, strptgin);
                                        }

                                        treeView_MPU_input.Nodes[idxmpuinrename].Nodes[idxmpuinup].Name = strptgin;

                                        string strptgintext = treeView_MPU_input.Nodes[idxmpuinrename].Nodes[idxmpuinup].Text;

                                        strptgintext = strptgintext.Replace(modulenametargettotalordernumzero, e.srcModule.ModuleName);

                                        treeView_MPU_input.Nodes[idxmpuinrename].Nodes[idxmpuinup].Text = strptgintext;
                                    }
                                }
                            }

                            for (int idxmpuoutrename = 0; idxmpuoutrename < tv_MPU_output.Nodes.Count; idxmpuoutrename++)
                            {
                                if (tv_MPU_output.Nodes[idxmpuoutrename].Text == modulenametargettotalordernumhandred)
                                {
                                    string srctotalordermodulenametextChange = e.srcModule.ModuleName;
                                    srctotalordermodulenametextChange = srctotalordermodulenametextChange.Replace("[", "");
                                    srctotalordermodulenametextChange = srctotalordermodulenametextChange.Replace("]", "");
                                    tv_MPU_output.Nodes[idxmpuoutrename].Name = srctotalordermodulenametextChange;

                                    tv_MPU_output.Nodes[idxmpuoutrename].Text = e.srcModule.ModuleName;

                                    for (int idxmpuoutup = 0; idxmpuoutup < tv_MPU_output.Nodes[idxmpuoutrename].Nodes.Count; idxmpuoutup++)
                                    {
                                        string strptgout = tv_MPU_output.Nodes[idxmpuoutrename].Nodes[idxmpuoutup].Name;

                                        string[] strarraytempout = strptgout.Split('.');

                                        string storageradstrcomparetotalorderlast = strptgout.Split('.').First();

                                        strptgout = strptgout.Replace(modulenametargettotalordernumzero, e.srcModule.ModuleName);

                                        if (!intersectptgout.Contains(strarraytempout[0] + "." + strarraytempout[2]))
                                        {
                                            ChangeNameOfInOutOnLgcGraphic(storageradstrcomparetotalorderlast, "output", ModuleType.TYPE_EX_IO, -1, tv_MPU_output.Nodes[idxmpuoutrename].Nodes[idxmpuoutup].Name, strptgout);
                                        }

                                        tv_MPU_output.Nodes[idxmpuoutrename].Nodes[idxmpuoutup].Name = strptgout;

                                        string strptgouttext = tv_MPU_output.Nodes[idxmpuoutrename].Nodes[idxmpuoutup].Text;

                                        strptgouttext = strptgouttext.Replace(modulenametargettotalordernumzero, e.srcModule.ModuleName);

                                        tv_MPU_output.Nodes[idxmpuoutrename].Nodes[idxmpuoutup].Text = strptgouttext;
                                    }
                                }
                            }

                            for (int idxdiagmpurename = 0; idxdiagmpurename < treeViewdiagmpu.Nodes.Count; idxdiagmpurename++)
                            {
                                if (treeViewdiagmpu.Nodes[idxdiagmpurename].Text == modulenametargettotalordernumhandred)
                                {
                                    string srctotalordermodulenametextChange = e.srcModule.ModuleName;
                                    srctotalordermodulenametextChange = srctotalordermodulenametextChange.Replace("[", "");
                                    srctotalordermodulenametextChange = srctotalordermodulenametextChange.Replace("]", "");
                                    treeViewdiagmpu.Nodes[idxdiagmpurename].Name = srctotalordermodulenametextChange;

                                    treeViewdiagmpu.Nodes[idxdiagmpurename].Text = e.srcModule.ModuleName;

                                    for (int idxdiagmpuigpuout = 0; idxdiagmpuigpuout < treeViewdiagmpu.Nodes[idxdiagmpurename].Nodes.Count; idxdiagmpuigpuout++)
                                    {
                                        string strptg = treeViewdiagmpu.Nodes[idxdiagmpurename].Nodes[idxdiagmpuigpuout].Name;

                                        string[] strarraytemp = strptg.Split('.');

                                        string storageradstrcomparetotalorderlast = strptg.Split('.').First();

                                        strptg = strptg.Replace(modulenametargettotalordernumzero, e.srcModule.ModuleName);

                                        // The one-part check matches the diagnostic keys collected
                                        // from child Text.
                                        if (!intersectptgin.Contains(strarraytemp[0]))
                                        {
                                            ChangeNameOfInOutOnLgcGraphic(storageradstrcomparetotalorderlast, "input", ModuleType.TYPE_EX_IO, -1, treeViewdiagmpu.Nodes[idxdiagmpurename].Nodes[idxdiagmpuigpuout].Name, strptg);
                                        }

                                        treeViewdiagmpu.Nodes[idxdiagmpurename].Nodes[idxdiagmpuigpuout].Name = strptg;

                                        string strptgtext = treeViewdiagmpu.Nodes[idxdiagmpurename].Nodes[idxdiagmpuigpuout].Text;

                                        strptgtext = strptgtext.Replace(modulenametargettotalordernumzero, e.srcModule.ModuleName);

                                        treeViewdiagmpu.Nodes[idxdiagmpurename].Nodes[idxdiagmpuigpuout].Text = strptgtext;
                                    }
                                }
                            }
                            #endregion

                            #region 改变模块树辅助树形图的名字的处理
                            // Moves shared input connections from the temporary name to the last
                            // entry's new ModuleName, rebuilding two-part and one-part keys as
                            // before.
                            foreach (string strptgin in intersectptgin)
                            {
                                string[] strarrayptgin = strptgin.Split('.');

                                if (strarrayptgin.Length == 2)
                                {
                                    ChangeNameOfInOutOnLgcGraphic(strarrayptgin[0], "input", ModuleType.TYPE_EX_IO, -1, strarrayptgin[0] + "." + modulenametargettotalordernumhandred + "." + strarrayptgin[1], strarrayptgin[0] + "." + storageradstrcomparetotalordernumlasts + "." + strarrayptgin[1]);
                                }

                                else if (strarrayptgin.Length == 1)
                                {
                                    ChangeNameOfInOutOnLgcGraphic(strarrayptgin[0], "input", ModuleType.TYPE_EX_IO, -1, strarrayptgin[0] + "." + modulenametargettotalordernumhandred, strarrayptgin[0] + "." + storageradstrcomparetotalordernumlasts);
                                }
                            }

                            foreach (string strptgout in intersectptgout)
                            {
                                string[] strarrayptgout = strptgout.Split('.');

                                // The output counterpart of the final shared rename. Output keys
                                // always have two parts.
                                ChangeNameOfInOutOnLgcGraphic(strarrayptgout[0], "output", ModuleType.TYPE_EX_IO, -1, strarrayptgout[0] + "." + modulenametargettotalordernumhandred + "." + strarrayptgout[1], strarrayptgout[0] + "." + storageradstrcomparetotalordernumlasts + "." + strarrayptgout[1]);
                            }
                            #endregion

                            #endregion
                        }

                        else
                        {
                            #region 被移动模组不是IO模组

                            // When a non-IO module moves toward the back, entries 0 to Count - 2
                            // are processed between modto100 and modfrom100.
                            modto100(e);

                            for (int i = 0; i < e.OrderNumChangedModules.Count - 1; i++)
                            {
                                if (e.OrderNumChangedModules[i].ModuleType == ModuleType.TYPE_EX_IO)
                                {
                                    ChangeIO(e, i);
                                    continue;
                                }

                                isAppendLogicGraphicByIndexModule = true;
                                // The roles are swapped from the front-move case. The entry's
                                // positions fill orderbackward and ordback, and the source's fill
                                // ordfrom and storagerorderfrom. Since this walk goes upward, the
                                // last non-IO entry before the final one decides the values.
                                orderbackward = e.OrderNumChangedModules[i].OriTotalOrderNum;
                                ordback = e.OrderNumChangedModules[i].TotalOrderNum;
                                ordfrom = e.srcModule.OriTotalOrderNum;
                                storagerorderfrom = e.srcModule.TotalOrderNum;

                                #region 点击EPU配置菜单项的字典的相关操作
                                m_treetabtree.Remove("EPU" + (e.OrderNumChangedModules[i].OriSubOrderNum + 1));
                                m_treetabtree.Add("EPU" + (e.OrderNumChangedModules[i].SubOrderNum + 1), new string[] { "tabepu" + (e.OrderNumChangedModules[i].SubOrderNum + 1), "panelRight_EPU" + (e.OrderNumChangedModules[i].SubOrderNum + 1), (e.OrderNumChangedModules[i].SubOrderNum + 1).ToString(), e.OrderNumChangedModules[i].TotalOrderNum.ToString() });
                                #endregion

                                #region EPU模组的相关操作
                                adddelmovenoprOrderNumChangedModulesen(e, i);
                                #endregion
                            }

                            modfrom100(e);
                            #endregion
                        }
                    }

                    // Runs for every move. The flag tells it whether any non-IO entry was
                    // processed, and the four numbers stay at -1 when none was.
                    ExchangeLogicUnit(isAppendLogicGraphicByIndexModule, ordfrom, storagerorderfrom, orderbackward, ordback);
                    break;
            }

            // Runs after every change type. It looks for the first root of treeView_Page whose
            // text is exactly "EPU[2]".
            for (int i = 0; i < treeView_Page.Nodes.Count; i++)
            {
                if (treeView_Page.Nodes[i].Text == "EPU[2]")
                {
                    // TreeNode.Clone copies the node together with its child nodes. The original
                    // is removed and the copy is appended, so the node becomes the last root of
                    // the tree.
                    var nodetemp = (TreeNode)treeView_Page.Nodes[i].Clone();
                    treeView_Page.Nodes[i].Remove();
                    treeView_Page.Nodes.Add(nodetemp);
                    // Stops after the first match, so later roots with the same text stay where
                    // they are.
                    return;
                }
            }
        }
    }
}
