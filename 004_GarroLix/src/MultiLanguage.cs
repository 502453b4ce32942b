/*
 * Switches the UI language of Windows Forms windows at runtime: the thread's UI culture is set
 * first, then designer resources are reapplied to the form and, recursively, to its child controls
 * by name. SetLang walks the tree through the AppLang dispatcher, which adds per-type handling for
 * menus, strips, list and grid columns, tab pages and tree views. ModifyLanguage takes a plainer
 * walk that only reapplies resources. Tree nodes, image list keys and hardware element names are
 * translated through DAHelper's two-language tables, with TryGetKey used when
 * DAHelper.s_languageType is ENGLISH and TryGetValue otherwise. The static MpageText carries a tab
 * page's text from the TabControl handler to the later TabPage handler, so that order must hold.
 */
using DORROVAN;
using PrideTro;
using DalvaZa;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarroLix
{
    /// <summary>
    /// UI条件国际化
    /// </summary>
    public class MultiLanguage
    {
        /// <summary>
        /// 修改所有窗体语言
        /// </summary>
        /// <param name="form">窗体对象</param>
        /// <param name="formType">窗体类型GetType</param>
        /// <param name="lan">语言代码</param>
        public static void ModifyLanguage(Form form, Type formType, string lan)
        {
            //更改语言
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lan);
            var resources = new System.ComponentModel.ComponentResourceManager(formType);
            // ApplyResources without a culture argument reads CurrentUICulture, so the culture has
            // to be set before any resources are applied. "$this" is the designer's key for the
            // form itself.
            resources.ApplyResources(form, "$this");
            // FIND only reapplies resources by control name. Unlike SetLang, it does none of the
            // per-type handling for menus, trees, tabs or grids.
            FIND(form, formType);

        }

        #region SetLang()
        /// <summary>
        /// 设置窗口的语言
        /// </summary>
        /// <param name="lang">语言</param>
        /// <param name="form">窗口</param>
        public static void SetLang(string lang, Form form, Type formType)
        {
            // new CultureInfo throws CultureNotFoundException for an unknown name, and it does so
            // before the culture or the form is changed.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
            // With a null form only the thread culture changes. Later ApplyResources calls on this
            // thread then pick up the new culture.
            if (form != null)
            {
                ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(formType);
                resources.ApplyResources(form, "$this");
                // AppLang walks the whole control tree with this one manager, so every child's
                // resources must be in formType's resource file, keyed by the child's Name.
                AppLang(form, resources);
            }
        }
        #endregion


        /// <summary>
        /// Holds the text of the tab page whose name ends with "page1". The TabControl handler
        /// saves it and the TabPage handler writes it back. Because it is static, it is shared by
        /// all forms and holds the last such page seen.
        /// </summary>
        static string MpageText;
        static string E0pageText;
        /// <summary>
        /// Depth-first walk that reapplies each child's designer resources keyed by its Name. A new
        /// manager for formType is built at every level of the recursion.
        /// </summary>
        private static void FIND(System.Windows.Forms.Control fatherControl, Type formType)
        {
            var resources = new System.ComponentModel.ComponentResourceManager(formType);
            foreach (System.Windows.Forms.Control con in fatherControl.Controls)
            {
                // A control's resources are applied before its children are visited, so a child's
                // properties are always set after its container's.
                resources.ApplyResources(con, con.Name);
                if (con.Controls != null)
                {
                    FIND(con, formType);
                }
            }
        }

        #region 调用 AppLang() 方法对各种控件进行多语言的设置
        /// <summary>
        /// 调用 AppLang() 方法对各种控件进行多语言的设置
        /// </summary>
        /// <param name="control"></param>
        /// <param name="resources"></param>
        private static void AppLang(Control control, ComponentResourceManager resources)
        {
            // Branch order matters here. MenuStrip and StatusStrip derive from ToolStrip, so they
            // are tested first; otherwise the ToolStrip branch would take them. Each cast selects
            // the matching private overload at compile time.
            if (control is MenuStrip)
            {
                AppLang((MenuStrip)control, resources);
            }
            else if (control is ListView)
            {
                AppLang(control as ListView, resources);
            }
            else if (control is StatusStrip)
            {
                AppLang(control as StatusStrip, resources);
            }
            else if (control is ToolStrip)
            {
                AppLang(control as ToolStrip, resources);
            }
            else if (control is TreeView)
            {
                AppLang(control as TreeView, resources);
            }
            else if (control is PrideTro.PrideTro)
            {
                AppLang(control as PrideTro.PrideTro, resources);
            }
            else if (control is DalvaZa.DalvaZa)
            {
                AppLang(control as DalvaZa.DalvaZa, resources);
            }
            else if (control is TabControl)
            {
                AppLang(control as TabControl, resources);
            }
            else if (control is DataGridView)
            {
                AppLang((control as DataGridView), resources);
            }
            else if (control is TabPage)
            {
                AppLang((control as TabPage), resources);
            }
            // After the type-specific step, every child gets its resources by Name and is
            // dispatched again, so the whole tree is covered. For a TabControl this means its
            // pages are handled only after the TabControl branch has stored MpageText.
            foreach (Control child in control.Controls)
            {
                resources.ApplyResources(child, child.Name);
                AppLang(child, resources);
            }
        }
        #endregion

        #region AppLang - ToolStripMenuItem
        /// <summary>
        /// AppLang - ToolStripMenuItem
        /// </summary>
        /// <param name="item"></param>
        /// <param name="resources"></param>
        private static void AppLang(ToolStripMenuItem item, ComponentResourceManager resources)
        {

            // Applies the item's own resources, then recurses into its drop-down items. Separators
            // and other non-menu entries in the drop-down are skipped.
            if (item != null)
            {
                resources.ApplyResources(item, item.Name);

                if (item.DropDownItems.Count > 0)
                {
                    for (int i = 0; i < item.DropDownItems.Count; i++)
                    {
                        ToolStripItem dropdownItem = item.DropDownItems[i];
                        if (dropdownItem is ToolStripMenuItem)
                        {
                            AppLang((ToolStripMenuItem)dropdownItem, resources);
                        }
                    }
                }
            }
        }
        #endregion

        #region AppLang - PrideTro
        /// <summary>
        /// AppLang - PrideTro
        /// </summary>
        /// <param name="prideTro"></param>
        /// <param name="resources"></param>
        private static void AppLang(PrideTro.PrideTro prideTro, ComponentResourceManager resources)
        {
            try
            {
                // The control's own AppLang does the work. Any exception it throws is swallowed,
                // and the walk carries on with the children.
                prideTro.AppLang(resources);
            }
            catch
            {

            }
        }
        #endregion

        #region AppLang - DalvaZa
        /// <summary>
        /// AppLang - DalvaZa
        /// </summary>
        /// <param name="lgcGP"></param>
        /// <param name="resources"></param>
        private static void AppLang(DalvaZa.DalvaZa lgcGP, ComponentResourceManager resources)
        {
            try
            {
                // Same as above: the control translates itself, and failures are ignored so the
                // walk continues.
                lgcGP.AppLang(resources);
            }
            catch
            {

            }
        }
        #endregion

        #region AppLang - MenuStrip
        /// <summary>
        /// AppLang - MenuStrip
        /// </summary>
        /// <param name="ms"></param>
        /// <param name="resources"></param>
        private static void AppLang(MenuStrip ms, ComponentResourceManager resources)
        {
            try
            {
                // foreach casts each top-level item to ToolStripMenuItem. An item of any other
                // type throws InvalidCastException, which the empty catch swallows, so the items
                // after it are left untranslated.
                if (ms.Items.Count > 0)
                {
                    foreach (ToolStripMenuItem item in ms.Items)
                    {
                        AppLang(item, resources);
                    }
                }
            }
            catch
            { }
        }
        #endregion

        #region AppLang - TreeView
        /// <summary>
        /// Chooses a translation table by the tree's Name or Tag, and the first matching branch
        /// wins; a tree named "treeView_element" is never checked against its Tag. Top-level node
        /// text is looked up directly, while deeper nodes go through the table's own recursive
        /// helper.
        /// </summary>
        private static void AppLang(TreeView treeView, ComponentResourceManager resources)
        {
            #region treeView_element
            if (treeView.Name == "treeView_element")
            {
                foreach (TreeNode tn in treeView.Nodes)
                {
                    // In English mode the node text goes to TryGetKey, otherwise to TryGetValue. A
                    // missed lookup leaves the text unchanged, and the children are visited either
                    // way.
                    if (DAHelper.s_languageType == LangType.ENGLISH)
                    {
                        string ts = "";
                        if (DAHelper.s_biDictTwoLangs_ele.TryGetKey(tn.Text, out ts))
                        {
                            tn.Text = ts;
                        }
                        ApplyLocalizationRecursive_ele(tn, resources);
                    }
                    else
                    {
                        string ts = "";
                        if (DAHelper.s_biDictTwoLangs_ele.TryGetValue(tn.Text, out ts))
                        {
                            tn.Text = ts;
                        }
                        ApplyLocalizationRecursive_ele(tn, resources);
                    }
                }
            }
            #endregion
            else if (treeView.Name.StartsWith("treeView_") && treeView.Name.EndsWith("_function"))
            {
                // Trees whose names start with "treeView_" and end with "_function" use the fb
                // table, both here and in the recursive helper.
                foreach (TreeNode tn in treeView.Nodes)
                {
                    if (DAHelper.s_languageType == LangType.ENGLISH)
                    {
                        string ts = "";
                        if (DAHelper.s_biDictTwoLangs_fb.TryGetKey(tn.Text, out ts))
                        {
                            tn.Text = ts;
                        }
                        ApplyLocalizationRecursive_fb(tn, resources);
                    }
                    else
                    {
                        string ts = "";
                        if (DAHelper.s_biDictTwoLangs_fb.TryGetValue(tn.Text, out ts))
                        {
                            tn.Text = ts;
                        }
                        ApplyLocalizationRecursive_fb(tn, resources);
                    }
                }
            }
            else if (treeView.Tag != null && (treeView.Tag.ToString().Contains("InputTree") ||treeView.Tag.ToString().Contains("OutputTree")|| treeView.Tag.ToString().Contains("DiagTree")))
            {
                // This branch is reached only for trees whose Tag text contains InputTree,
                // OutputTree or DiagTree. Top-level nodes are matched by Text, but their children
                // go through ApplyLocalizationRecursive_ioInLogic, which works from each node's
                // Name and Tag.
                foreach (TreeNode tn in treeView.Nodes)
                {
                    if (DAHelper.s_languageType == LangType.ENGLISH)
                    {
                        string ts = "";
                        if (DAHelper.s_biDictTwoLangs_io.TryGetKey(tn.Text, out ts))
                        {
                            tn.Text = ts;
                        }
                        ApplyLocalizationRecursive_ioInLogic(tn, resources);
                    }
                    else
                    {
                        string ts = "";
                        if (DAHelper.s_biDictTwoLangs_io.TryGetValue(tn.Text, out ts))
                        {
                            tn.Text = ts;
                        }
                        ApplyLocalizationRecursive_ioInLogic(tn, resources);
                    }
                }
            }
            else if (treeView.Name == "treeView_Page")
            {
                // Top-level page nodes keep their text and only the nodes below them are
                // processed. Both branches make the same call because the helper checks the
                // language itself.
                foreach (TreeNode tn in treeView.Nodes)
                {
                    if (DAHelper.s_languageType == LangType.ENGLISH)
                    {
                        ApplyLocalizationRecursive_pagesTree(tn, resources);
                    }
                    else
                    {
                        ApplyLocalizationRecursive_pagesTree(tn, resources);
                    }
                }
            }
            else if (treeView.Name == "treeView_labelCata")
            {
                // Label catalogue trees are translated one level deep only; their child nodes are
                // never visited.
                foreach (TreeNode tn in treeView.Nodes)
                {
                    if (DAHelper.s_languageType == LangType.ENGLISH)
                    {
                        string ts = "";
                        if (DAHelper.s_biDictTwoLangs_labelCata.TryGetKey(tn.Text, out ts))
                        {
                            tn.Text = ts;
                        }
                    }
                    else
                    {
                        string ts = "";
                        if (DAHelper.s_biDictTwoLangs_labelCata.TryGetValue(tn.Text, out ts))
                        {
                            tn.Text = ts;
                        }
                    }
                }
            }
        }        
        /// <summary>
        /// Recursive step for function trees. Besides Text, a translated child's Tag is also set to
        /// the new text, which top-level nodes do not get. Every child is recursed into whether or
        /// not it matched.
        /// </summary>
        private static void ApplyLocalizationRecursive_fb(TreeNode node, ComponentResourceManager resources)
        {
            foreach (TreeNode child in node.Nodes)
            {
                if (DAHelper.s_languageType == LangType.ENGLISH)
                {
                    string ts = "";
                    if (DAHelper.s_biDictTwoLangs_fb.TryGetKey(child.Text, out ts))
                    {
                        child.Text = ts;
                        child.Tag = ts;
                    }
                    ApplyLocalizationRecursive_fb(child, resources);
                }
                else
                {
                    string ts = "";
                    if (DAHelper.s_biDictTwoLangs_fb.TryGetValue(child.Text, out ts))
                    {
                        child.Text = ts;
                        child.Tag = ts;
                    }
                    ApplyLocalizationRecursive_fb(child, resources);
                }
            }
        }

        /// <summary>
        /// Same walk for the element tree, but only Text changes. Unmatched nodes keep their text,
        /// and their children are still visited.
        /// </summary>
        private static void ApplyLocalizationRecursive_ele(TreeNode node, ComponentResourceManager resources)
        {
            foreach (TreeNode child in node.Nodes)
            {
                if (DAHelper.s_languageType == LangType.ENGLISH)
                {
                    string ts = "";
                    if (DAHelper.s_biDictTwoLangs_ele.TryGetKey(child.Text, out ts))
                    {
                        child.Text = ts;
                    }
                    ApplyLocalizationRecursive_ele(child, resources);
                }
                else
                {
                    string ts = "";
                    if (DAHelper.s_biDictTwoLangs_ele.TryGetValue(child.Text, out ts))
                    {
                        child.Text = ts;
                    }
                    ApplyLocalizationRecursive_ele(child, resources);
                }
            }
        }
        
        /// <summary>
        /// Translates I/O nodes from their Name rather than their Text. A name that splits on '.'
        /// into two or three parts uses its first part as the lookup key and keeps the rest, so
        /// "A.x.y" with "A" found as "B" becomes "B.x.y". Any other part count uses the whole name
        /// as the key. Text follows the new name only if it equalled the old name, so custom text
        /// survives. Tag.ToString() is called without a null check, so every node reached here must
        /// have a Tag.
        /// </summary>
        private static void ApplyLocalizationRecursive_ioInLogic(TreeNode node, ComponentResourceManager resources)
        {
            foreach (TreeNode child in node.Nodes)
            {
                string chNameSplitStr = "";
                bool namehasnochars = false;
                if (DAHelper.s_languageType == LangType.ENGLISH)
                {
                    string ts = "";
                    string[] chNameSplit = child.Name.Split('.');
                    if (chNameSplit.Length == 3 || chNameSplit.Length == 2)
                    {
                        chNameSplitStr = chNameSplit[0];
                        namehasnochars = false;
                    }
                    else
                    {
                        chNameSplitStr = child.Name;
                        namehasnochars = true;
                    }
                    // Result nodes are recognised by their Tag. In the name or text, every "结果" is
                    // replaced by the looked-up word plus a trailing space. For example, with a
                    // lookup result of "Out", the name "结果.2" becomes "Out .2".
                    if (child.Tag.ToString() == "运行结果")
                    {
                        if (child.Name.Contains("."))
                        {
                            string tmpStr = child.Name;
                            chNameSplitStr = "结果";
                            // chNameSplitStr is overwritten with the fixed key, so the earlier
                            // split result plays no part on this path.
                            if (DAHelper.s_biDictTwoLangs_io.TryGetKey(chNameSplitStr, out ts))
                            {
                                string tmpStr2 = child.Name;
                                child.Name = tmpStr.Replace(chNameSplitStr, ts + " ");

                                // tmpStr2 is the name before renaming. The text is synced to the
                                // new name only if it still mirrored the old one.
                                if (child.Text == tmpStr2)
                                {
                                    child.Text = child.Name;
                                }
                            }
                        }
                        else
                        {
                            // Without a dot in the name, the name is left alone and only the text
                            // is rewritten.
                            string tmptxt = child.Text;
                            chNameSplitStr = "结果";
                            if (DAHelper.s_biDictTwoLangs_io.TryGetKey(chNameSplitStr, out ts))
                            {
                                child.Text = tmptxt.Replace(chNameSplitStr, ts + " ");
                            }
                        }
                    }
                    else if (DAHelper.s_biDictTwoLangs_io.TryGetKey(chNameSplitStr, out ts))
                    {
                        // Ordinary nodes: the leading name part, or the whole name, is translated.
                        // A dotted name is then rebuilt with its original suffix parts.
                        string tmpStr = child.Name;
                        if (!namehasnochars)
                        {
                            string tmpnam = ts;
                            // The loop starts at 1 because part 0 has already been replaced. For
                            // "A.x" it appends ".x" once; for "A.x.y" it appends ".x" and then
                            // ".y".
                            for (int j = 1; j < chNameSplit.Length; j++)
                            {
                                tmpnam = tmpnam + "." + chNameSplit[j];
                            }
                            child.Name = tmpnam;
                        }
                        else
                        {
                            child.Name = ts;
                        }


                        if (child.Text == tmpStr)
                        {
                            child.Text = child.Name;
                        }
                    }
                    // Tag, ImageKey and SelectedImageKey all get the same translated template
                    // name. This lets node icons keep resolving after AppLang(ImageList) has
                    // renamed the image keys through this same table.
                    if (DAHelper.s_biDictTwoLangs_ioTmpltInLgc.TryGetKey(child.Tag.ToString(), out ts))
                    {
                        child.Tag = ts;
                        child.ImageKey = ts;
                        child.SelectedImageKey = ts;
                    }
                    // The recursion runs after this node is renamed and covers every child,
                    // whether or not a lookup matched.
                    ApplyLocalizationRecursive_ioInLogic(child, resources);
                }
                else
                {
                    string ts = "";
                    string[] chNameSplit = child.Name.Split('.');
                    if (chNameSplit.Length == 3 || chNameSplit.Length == 2)
                    {
                        chNameSplitStr = chNameSplit[0];
                        namehasnochars = false;
                    }
                    else
                    {
                        chNameSplitStr = child.Name;
                        namehasnochars = true;
                    }
                    // Mirror of the English branch: the tag to test is "Result value" and the
                    // lookup key is "Result". The text replaced is "Result " including its space,
                    // which removes the space the English branch inserts.
                    if (child.Tag.ToString() == "Result value")
                    {
                        if (child.Name.Contains("."))
                        {
                            string tmpStr = child.Name;
                            chNameSplitStr = "Result";
                            if (DAHelper.s_biDictTwoLangs_io.TryGetValue(chNameSplitStr, out ts))
                            {
                                string tmpStr2 = child.Name;
                                child.Name = tmpStr.Replace(chNameSplitStr + " ", ts);

                                if (child.Text == tmpStr2)
                                {
                                    child.Text = child.Name;
                                }
                            }
                        }
                        else
                        {
                            string tmptxt = child.Text;
                            chNameSplitStr = "Result";
                            if (DAHelper.s_biDictTwoLangs_io.TryGetValue(chNameSplitStr, out ts))
                            {
                                child.Text = tmptxt.Replace(chNameSplitStr + " ", ts);
                            }
                        }
                    }
                    else if (DAHelper.s_biDictTwoLangs_io.TryGetValue(chNameSplitStr, out ts))
                    {
                        string tmpStr = child.Name;
                        if (!namehasnochars)
                        {
                            string tmpnam = ts;
                            for (int j = 1; j < chNameSplit.Length; j++)
                            {
                                tmpnam = tmpnam + "." + chNameSplit[j];
                            }
                            child.Name = tmpnam;
                        }
                        else
                        {
                            child.Name = ts;
                        }


                        if (child.Text == tmpStr)
                        {
                            child.Text = child.Name;
                        }
                    }
                    // Same template-name translation as in the English branch, in the other
                    // direction.
                    if (DAHelper.s_biDictTwoLangs_ioTmpltInLgc.TryGetValue(child.Tag.ToString(), out ts))
                    {
                        child.Tag = ts;
                        child.ImageKey = ts;
                        child.SelectedImageKey = ts;
                    }
                    ApplyLocalizationRecursive_ioInLogic(child, resources);
                }
            }
        }
        #region ApplyLocalizationRecursive_pagesTree
        /// <summary>
        /// For each child of a page node, text that BGCommonDef reports as a default page name has
        /// "页面" swapped for "Page" or the reverse; for example, "页面3" becomes "Page3". That child's
        /// own children then go through the I/O helper.
        /// </summary>
        private static void ApplyLocalizationRecursive_pagesTree(TreeNode node, ComponentResourceManager resources)
        {

            foreach (TreeNode child in node.Nodes)
            {
                if (DAHelper.s_languageType == LangType.ENGLISH)
                {
                    if (BGCommonDef.IsPageNameDefault_zh(child.Text))
                    {
                        child.Text = child.Text.Replace("页面", "Page");
                    }
                    ApplyLocalizationRecursive_ioInLogic(child, resources);
                }
                else
                {
                    if (BGCommonDef.IsPageNameDefault_en(child.Text))
                    {
                        child.Text = child.Text.Replace("Page", "页面");
                    }
                    ApplyLocalizationRecursive_ioInLogic(child, resources);
                }
            }
        }
        #endregion

        #endregion

        #region ImageList
        /// <summary>
        /// 切换ImageList的语言
        /// </summary>
        /// <param name="imgList"></param>
        public static void AppLang(ImageList imgList)
        {
            // Keys are renamed by index with SetKeyName, so image order and count stay the same.
            // Null keys are skipped, and keys missing from the table are kept.
            for (int i = 0; i < imgList.Images.Keys.Count; i++)
            {
                if (imgList.Images.Keys[i] != null)
                {
                    string tmpstr = imgList.Images.Keys[i].ToString();
                    if (DAHelper.s_languageType == LangType.ENGLISH)
                    {
                        string ts = "";
                        if (DAHelper.s_biDictTwoLangs_ioTmpltInLgc.TryGetKey(tmpstr, out ts))
                        {
                            imgList.Images.SetKeyName(i, ts);
                        }

                    }
                    else
                    {
                        string ts = "";
                        if (DAHelper.s_biDictTwoLangs_ioTmpltInLgc.TryGetValue(tmpstr, out ts))
                        {
                            imgList.Images.SetKeyName(i, ts);
                        }
                    }
                }

            }

        }
        #endregion

        #region ContextMenuStrip
        /// <summary>
        /// 切换ContextMenuStrip的语言
        /// </summary>
        /// <param name="cms"></param>
        public static void AppLang(ContextMenuStrip cms)
        {
            // Every menu item gets the same fixed text. A non-menu item throws
            // InvalidCastException in the foreach, and the catch ends the loop at that item.
            try
            {
                if (cms.Items.Count > 0)
                {
                    foreach (ToolStripMenuItem item in cms.Items)
                    {
                        if (DAHelper.s_languageType == LangType.ENGLISH)
                        {
                            item.Text = "Jump to";
                        }
                        else
                        {
                            item.Text = "跳转至";
                        }
                    }
                }
            }
            catch
            { }

        }
        #endregion

        #region AppLang(StatusStrip st, ComponentResourceManager resources)
        /// <summary>
        /// 状态条多语言
        /// </summary>
        /// <param name="st"></param>
        /// <param name="resources"></param>
        private static void AppLang(StatusStrip st, ComponentResourceManager resources)
        {
            // Each item is reapplied by Name. A combo box then has its list cleared and refilled
            // from exactly two designer keys, "<name>.Items" and "<name>.Items1", so any other
            // entries are lost.
            try
            {
                foreach (ToolStripItem item in st.Items)
                {
                    resources.ApplyResources(item, item.Name);

                    if (item is ToolStripComboBox)
                    {
                        ToolStripComboBox tsc = (ToolStripComboBox)item;
                        tsc.Items.Clear();
                        tsc.Items.AddRange(new object[] { resources.GetString(tsc.Name + ".Items"), resources.GetString(tsc.Name + ".Items1") });
                    }

                }
            }
            catch
            {
            }
        }
        #endregion

        #region AppLang(ToolStrip ts, ComponentResourceManager resources)
        /// <summary>
        /// ToolStrip多语言
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="resources"></param>
        private static void AppLang(ToolStrip ts, ComponentResourceManager resources)
        {
            try
            {
                foreach (ToolStripItem item in ts.Items)
                {
                    resources.ApplyResources(item, item.Name);
                    // Only the combo box named "toolStripComboBox1" is rebuilt. Items.Clear resets
                    // the selection, so the index is saved first and restored afterwards; for
                    // example, index 1 stays on the second entry in the new language. An index
                    // above 1 throws on restore, and the catch then skips the remaining items.
                    if (item.Name == "toolStripComboBox1")
                    {
                        ToolStripComboBox cb = (ToolStripComboBox)item;
                        int X = cb.SelectedIndex;
                        cb.Items.Clear();
                        cb.Items.AddRange(new object[] { resources.GetString(cb.Name + ".Items"), resources.GetString(cb.Name + ".Items1") });
                        cb.SelectedIndex = X;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region AppLang(ListView lv, ComponentResourceManager resources)
        /// <summary>
        /// listview的多语言
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="resources"></param>
        private static void AppLang(ListView lv, ComponentResourceManager resources)
        {
            // Columns are mapped to fixed designer keys by position; for example, column 2 reads
            // "columnHeader7". A list with fewer columns throws ArgumentOutOfRangeException, and
            // the catch leaves the later columns unchanged.
            try
            {
                if (lv.Name == "listView_error_logicEditor")
                {
                    resources.ApplyResources(lv.Columns[0], "columnHeader1");
                    resources.ApplyResources(lv.Columns[1], "columnHeader2");
                    resources.ApplyResources(lv.Columns[2], "columnHeader7");
                    resources.ApplyResources(lv.Columns[3], "columnHeader3");
                    resources.ApplyResources(lv.Columns[4], "columnHeader4");
                    resources.ApplyResources(lv.Columns[5], "columnHeader5");
                    resources.ApplyResources(lv.Columns[6], "columnHeader6");
                }
                else if (lv.Name == "listView_innerquery")
                {
                    resources.ApplyResources(lv.Columns[0], "columnHeader8");
                    resources.ApplyResources(lv.Columns[1], "columnHeader9");
                    // The existing rows are cleared and replaced by the two localized ListViewItem
                    // objects stored in the resources.
                    lv.Items.Clear();
                    lv.Items.AddRange(new ListViewItem[] { (ListViewItem)resources.GetObject("listView_innerquery.Items"),
                        (ListViewItem)resources.GetObject("listView_innerquery.Items1")});
                }
            }
            catch
            { }
        }
        #endregion

        #region AppLang(DataGridView dv, ComponentResourceManager resources)
        private static void AppLang(DataGridView dgv, ComponentResourceManager resources)
        {
            try
            {
                // Only this grid is handled. Its eight columns map by position to fixed resource
                // keys, so the column order must match the designer's.
                if (dgv.Name == "dgv_showFltLogInFLQ")
                {
                    resources.ApplyResources(dgv.Columns[0], "col_faultType");
                    resources.ApplyResources(dgv.Columns[1], "col_logType");
                    resources.ApplyResources(dgv.Columns[2], "col_timestamp");
                    resources.ApplyResources(dgv.Columns[3], "col_localTime");
                    resources.ApplyResources(dgv.Columns[4], "col_srcModule");
                    resources.ApplyResources(dgv.Columns[5], "col_faultCode");
                    resources.ApplyResources(dgv.Columns[6], "col_descptn");
                    resources.ApplyResources(dgv.Columns[7], "col_group");
                }
            }
            catch
            { }
        }
        #endregion

        #region AppLang(TabPage tabPage, ComponentResourceManager resources)
        private static void AppLang(TabPage tabPage, ComponentResourceManager resources)
        {
            // Only pages whose name ends with "page1" are changed. Their text comes from
            // MpageText, which the TabControl handler stored before the parent walk reapplied this
            // page's resources. A default name is then switched, for example "页面1" to "Page1" in
            // English mode.
            if (!tabPage.Name.EndsWith("page1"))
                return;
            string tmptabPage = "";
            if (DAHelper.s_languageType == LangType.ENGLISH)
            {
                tabPage.Text = MpageText;
                tmptabPage = MpageText;
                if (BGCommonDef.IsPageNameDefault_zh(MpageText))
                {
                    tabPage.Text = tmptabPage.Replace("页面", "Page");
                    
                }
            }
            else
            {
                tabPage.Text = MpageText;
                tmptabPage = MpageText;
                if (BGCommonDef.IsPageNameDefault_en(MpageText))
                {
                    tabPage.Text = tmptabPage.Replace("Page", "页面");
                }
            }
        }
        #endregion

        #region AppLang(TabControl tabControl, ComponentResourceManager resources)
        /// <summary>
        /// 选项卡多语言
        /// </summary>
        /// <param name="resources"></param>
        private static void AppLang(TabControl tabControl, ComponentResourceManager resources)
        {
            //这里启用切换的是页面selectTab标签
            if (tabControl.Name != "tabmpu" && !tabControl.Name.StartsWith("tabepu"))
            {
                // Only tab controls named "tabmpu", or whose names start with "tabepu", are
                // processed. All others keep the per-page resources set by the generic walk.
                return;
            }
            foreach (TabPage tabPage in tabControl.TabPages)
            {
                if (DAHelper.s_languageType == LangType.ENGLISH)
                {
                    // The text from before ApplyResources is kept. For a "page1" page it is
                    // restored and saved to MpageText, so that page keeps its current text rather
                    // than the resource value. Other pages take the resource text, and a default
                    // page name is then switched between "页面" and "Page".
                    string OldpageText = tabPage.Text;
                    resources.ApplyResources(tabPage, tabPage.Name);
                    if (tabPage.Name.EndsWith("page1"))
                    {
                        MpageText = OldpageText;
                        tabPage.Text = OldpageText;
                    }
                    string SetpageText = tabPage.Text;
                    if (BGCommonDef.IsPageNameDefault_zh(SetpageText))
                    {
                        tabPage.Text = SetpageText.Replace("页面", "Page");
                    }
                }
                else
                {
                    string OldpageText = tabPage.Text;
                    resources.ApplyResources(tabPage, tabPage.Name);
                    if (tabPage.Name.EndsWith("page1"))
                    {
                        MpageText = OldpageText;
                        tabPage.Text = OldpageText;
                    }
                    string SetpageText = tabPage.Text;
                    if (BGCommonDef.IsPageNameDefault_en(SetpageText))
                    {
                        tabPage.Text = SetpageText.Replace("Page", "页面");
                    }


                }
            }
        }
        #endregion

        #region ApplyResources
        /// <summary>
        /// Applies the resources.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="culture">The culture.</param>
        public static void ApplyResources(Control target, System.Globalization.CultureInfo culture = null)
        {
            // Public entry point that needs no form type. The manager is built from the control's
            // own type, and a null culture makes ApplyResources fall back to CurrentUICulture.
            ApplyResources(new System.ComponentModel.ComponentResourceManager(target.GetType()), target, target.Name, culture);
        }

        /// <summary>
        /// Applies the resources.
        /// </summary>
        /// <param name="resourceManager">The resource manager.</param>
        /// <param name="target">The target.</param>
        /// <param name="name">The name.</param>
        /// <param name="culture">The culture.</param>
        private static void ApplyResources(System.ComponentModel.ComponentResourceManager resourceManager, Control target, string name, System.Globalization.CultureInfo culture = null)
        {
            // A UserControl child starts again with a manager for its own type, because its
            // resources belong to that type. Other children reuse the parent's manager, keyed by
            // their Name.
            resourceManager.ApplyResources(target, name, culture);
            foreach (Control child in target.Controls)
            {
                if (child is UserControl)
                {
                    ApplyResources(child, culture);
                }
                else
                {
                    ApplyResources(resourceManager, child, child.Name, culture);
                }
            }
        }
        #endregion

        #region 硬件通道窗口元素多语言化

        /// <summary>
        /// 变换窗口中的电气元素，默认是中文
        /// </summary>
        /// <param name="hrdwrGraphic"></param>
        public static void ChangElementLang(PrideTro.HardwareGraphic hrdwrGraphic)
        {

            // In English mode, each element's GraphName goes through the element table and each
            // ReName entry goes through the I/O table, both via TryGetKey. The other branch uses
            // TryGetValue.
            if (DAHelper.s_languageType == LangType.ENGLISH)
            {
                string tstr0;
                string tsKey0 = default;
                for (int i = 0; i < hrdwrGraphic.ModuleList.Count; i++)
                {
                    for (int j = 0; j < hrdwrGraphic.ModuleList[i].DevElements.Count; j++)
                    {
                        tstr0 = hrdwrGraphic.ModuleList[i].DevElements[j].GraphName;
                        // The out value, not the returned bool, decides whether the name is
                        // replaced. tsKey0 is shared by both lookups, so a write happens whenever
                        // the latest lookup left it non-null.
                        DAHelper.s_biDictTwoLangs_ele.TryGetKey(tstr0, out tsKey0);
                        if (tsKey0 != null)
                        {
                            hrdwrGraphic.ModuleList[i].DevElements[j].GraphName = tsKey0;
                        }


                        string[] tsArray0 = hrdwrGraphic.ModuleList[i].DevElements[j].ReName;



                        // Each ReName entry is replaced in place by index, so the array keeps its
                        // length and order.
                        for (int k = 0; k < tsArray0.Length; k++)
                        {
                            DAHelper.s_biDictTwoLangs_io.TryGetKey(tsArray0[k], out tsKey0);
                            if (tsKey0 != null)
                            {
                                hrdwrGraphic.ModuleList[i].DevElements[j].ReName[k] = tsKey0;
                            }
                        }
                    }
                }
            }
            else
            {
                string tstr0;
                string tsValue0 = default;
                for (int i = 0; i < hrdwrGraphic.ModuleList.Count; i++)
                {
                    for (int j = 0; j < hrdwrGraphic.ModuleList[i].DevElements.Count; j++)

                    {
                        tstr0 = hrdwrGraphic.ModuleList[i].DevElements[j].GraphName;
                        // Same rule as the English branch: any non-null out value is written back
                        // over GraphName.
                        DAHelper.s_biDictTwoLangs_ele.TryGetValue(tstr0, out tsValue0);
                        if (tsValue0 != null)
                        {
                            hrdwrGraphic.ModuleList[i].DevElements[j].GraphName = tsValue0;
                        }
                        string[] tsArray0 = hrdwrGraphic.ModuleList[i].DevElements[j].ReName;

                        for (int k = 0; k < tsArray0.Length; k++)
                        {
                            DAHelper.s_biDictTwoLangs_io.TryGetValue(tsArray0[k], out tsValue0);
                            if (tsValue0 != null)
                            {
                                hrdwrGraphic.ModuleList[i].DevElements[j].ReName[k] = tsValue0;
                            }
                        }

                    }
                }
            }

        }
        #endregion
    }
}
