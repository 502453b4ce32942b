/*
 * Builds the logic editor's tree views from the loaded project settings, and switches the toolbar
 * and menus between edit and run mode. CreateNewUI walks the logic units in
 * m_prjctCnfg.LgcUnitUIInfoList. Each unit adds a node to treeView_Page, fills its input, output
 * and diagnostic trees from the stored node infos, and then adds one page per left-tree child
 * through AddControl_TabPge. Node names depend on BGCommonDef.s_projectConfigVersion: older
 * projects key nodes by display text and newer ones by stored name. MPU diagnostic names below
 * version 33 also pass through ChangeDiagInputNode. ResetSetupToDefault sets control states and
 * m_modeState for the given GraphMode and then hands the same mode to
 * ResetSetupToDefault_logicEditor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Management;
using System.Runtime;
using System.Windows.Forms;
using DORROVAN;
using PrideTro;
using DalvaZa;
using Newtonsoft.Json.Linq;
using StateShowGP;
using UIControls;

namespace GarroLix
{
	public partial class FrmMain : System.Windows.Forms.Form
	{

        #region Method Process

        #region Dynamic UI


        /// <summary>
        /// Builds the page tree and, for each logic unit in the project settings, fills that unit's
        /// input, output and diagnostic trees. The "tabmpu" and "tabepu0" units fill tree views
        /// placed on the form. Any other unit gets a new hidden TabControl and right panel, and its
        /// trees are looked up by tag. Each unit's pages are then added from its left-tree
        /// children. Every tag used to index tempTreeTab must have an entry, otherwise
        /// KeyNotFoundException is thrown.
        /// </summary>
        public void CreateNewUI()
        {
            // m_treetabtree and tempTreeTab refer to the same dictionary object.
            Dictionary<string, string[]> tempTreeTab = m_prjctCnfg.LgcTree;
            // The form keeps this table after the method returns. The lookups below read it
            // through the local name, and nothing in this method adds or removes entries.
            m_treetabtree = tempTreeTab;


            // Units are handled in list order. With an empty list the page tree stays empty, and
            // the final treeView_Page.Nodes[0] access throws.
            List<LogicUnitUIInfo> listLgcUnitInfo = m_prjctCnfg.LgcUnitUIInfoList;
            for (int i = 0; i < listLgcUnitInfo.Count; i++)
            {
                // tn1 is the unit's node in the page tree. For dynamic units its Tag is the key
                // into tempTreeTab and the prefix of their tree control tags, so a null Tag makes
                // those ToString calls throw.
                TreeNode tn1 = new TreeNode();
                // The unit node takes its name, text and tag from the left-tree base node. The
                // unit's own _logicUnitName is not copied onto it.
                tn1.Name = listLgcUnitInfo[i]._tvleft._baseNodeInfo._nodeName;
                tn1.Text = listLgcUnitInfo[i]._tvleft._baseNodeInfo._nodeText;
                tn1.Tag = listLgcUnitInfo[i]._tvleft._baseNodeInfo._nodeTag;
                // The unit node is added before its children. The page nodes added further down
                // still appear under it, because a node's Nodes collection is live.
                treeView_Page.Nodes.Add(tn1);

                // Units are told apart by exact name. Any name other than these two takes the
                // dynamic path below.
                if (listLgcUnitInfo[i]._logicUnitName == "tabmpu")
                {
                    #region Input

                    // Each input group becomes a top-level node of treeView_MPU_input, its
                    // _pchildNodeList entries become second-level nodes, and their _childNodeList
                    // entries become third-level nodes. Of the input trees built here, only the
                    // MPU one goes three levels deep.
                    for (int k = 0; k < listLgcUnitInfo[i]._tv1Info.Count; k++)
                    {
                        // tn4 is the input group node, and its children go straight into its Nodes
                        // collection.
                        TreeNode tn4 = new TreeNode();
                        tn4.Name = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeName;
                        // A group's Name and Text always come straight from the stored info. Only
                        // the second and third levels switch on the config version.
                        tn4.Text = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeText;
                        // A group whose tag contains either master marker gets its tag and image
                        // key replaced by the masterUppercase resource. After this the node no
                        // longer carries the stored tag. String.Contains is ordinal and
                        // case-sensitive, so "master" in lower case does not match.
                        if(listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeTag.ToString().Contains("主站")||
                           listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeTag.ToString().Contains("Master"))
                        {
                            tn4.Tag = GarroLix.Properties.Resources.masterUppercase;;
                            tn4.ImageKey = GarroLix.Properties.Resources.masterUppercase;;
                            tn4.SelectedImageKey = tn4.ImageKey;
                            treeView_MPU_input.Nodes.Add(tn4);
                        }
                        else
                        {
                            // Non-master groups keep the stored tag and the stored image key
                            // unchanged.
                            tn4.Tag = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeTag;
                            Console.WriteLine(GarroLix.Properties.Resources.masterUppercase);
                            tn4.ImageKey = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeImgKey;
                            tn4.SelectedImageKey = tn4.ImageKey;
                            treeView_MPU_input.Nodes.Add(tn4);
                        }
                       
                        // temp keeps the group's stored text. It picks the naming cutoff for this
                        // group's children, and after the child loop it is compared with the
                        // system group text for the radar group.
                        String temp = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeText;
                        // A group with no children stays a leaf. Children are added in stored
                        // order.
                        for (int j = 0; j < listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList.Count; j++)
                        {
                            TreeNode tn5 = new TreeNode();
                            // A child whose tag equals this string is skipped together with its
                            // whole subtree.
                            if ((listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag) != "双字节可交换结果")
                            {
                                
                                // Groups whose text mentions traffic from or to an EPU or MPU take
                                // their stored name from config version 26. Other groups take it
                                // from version 25. Below the cutoff the display text doubles as
                                // the node name. TreeNode.Name is the key that
                                // TreeNodeCollection.Find and the string indexer match on, so the
                                // cutoff decides which string those lookups must use.
                                if (temp.Contains("From EPU") || temp.Contains("From MPU") || temp.Contains("To EPU") || temp.Contains("To MPU"))
                                {
                                    // Worked case at version 25: a child of a group whose text
                                    // contains "To EPU" is named by its text, while a child of any
                                    // other group is already named by its stored name. From 26 on,
                                    // both use the stored name.
                                    if (BGCommonDef.s_projectConfigVersion<26)
                                    {
                                        tn5.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                        tn5.Text = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    }
                                    else
                                    {
                                        tn5.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                        tn5.Text = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    }
                                }
                                else
                                {
                                    // At version 24 every child in this branch is named by its
                                    // text. At 25 and 26 every child in this branch is named by
                                    // its stored name.
                                    if ( BGCommonDef.s_projectConfigVersion < 25)
                                    {
                                        tn5.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                        tn5.Text = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    }
                                    else
                                    {
                                        tn5.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                        tn5.Text = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    }

                                }
                                
                                // Tag and image key are copied unchanged whatever the version.
                                // Only Name depends on the cutoff.
                                tn5.Tag = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag;
                                tn5.ImageKey = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeImgKey;
                                tn5.SelectedImageKey = tn5.ImageKey;
                                // The child is attached before its own children are built, and the
                                // grandchild loop below adds straight into tn5.
                                tn4.Nodes.Add(tn5);
                                
                                // Grandchildren are filtered one by one on the same tag string.
                                // Skipping one does not affect its siblings.
                                for (int l = 0; l < listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._childNodeList.Count; l++)
                                {
                                    if ((listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._childNodeList[l]._nodeTag) != "双字节可交换结果")
                                    {
                                        TreeNode tn6 = new TreeNode();

                                        // Grandchildren of MPU inputs use the version-26 cutoff
                                        // whatever the group text is.
                                        if (BGCommonDef.s_projectConfigVersion < 26)
                                        {

                                            // Below 26 the display text becomes the Name. Two
                                            // grandchildren with the same text under one child
                                            // then share a key: Find returns both, and the string
                                            // indexer returns the first.
                                            tn6.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._childNodeList[l]._nodeText;
                                            tn6.Text = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._childNodeList[l]._nodeText;
                                        }
                                        else
                                        {
                                            tn6.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._childNodeList[l]._nodeName;
                                            tn6.Text = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._childNodeList[l]._nodeText;
                                        }
                                        
                                        // A grandchild's tag and image are copied as stored under
                                        // both cutoffs.
                                        tn6.Tag = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._childNodeList[l]._nodeTag;
                                        tn6.ImageKey = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._childNodeList[l]._nodeImgKey;
                                        tn6.SelectedImageKey = tn6.ImageKey;
                                        tn5.Nodes.Add(tn6);
                                    }
                                }
                               
                            }
                        }

                        // For projects older than version 37, a "From Radar" group with tag
                        // "TYPE_MC12" is added. This happens only while the system group is being
                        // processed, matched by its Chinese or English text exactly, and only when
                        // the main module is TYPE_COREHW_12. The group is appended after the
                        // groups added so far.
                        if (BGCommonDef.s_projectConfigVersion < 37)
                        {
                            // The && short-circuits, so the hardware settings are read only when
                            // the group text matches. The module check compares against
                            // ModuleType.TYPE_MC12.
                            if ((temp == "来自系统" || temp == "From system") && m_prjctCnfg.HardwareGraphic.MainModule.ModuleType == ModuleType.TYPE_MC12)
                            {
                                TreeNode tn5 = new TreeNode();
                                tn5.Name = "From Radar";
                                tn5.Text = "From Radar";
                                tn5.Tag = "TYPE_MC12";
                                // The image key is the tag itself, so the image list must hold an
                                // entry under "TYPE_MC12" for this group to show its own icon.
                                tn5.ImageKey = tn5.Tag.ToString();
                                tn5.SelectedImageKey = tn5.Tag.ToString();
                                treeView_MPU_input.Nodes.Add(tn5);

                                // At this point Nodes[1] is the second top-level node of the input
                                // tree, so at least two groups must already be present. The radar
                                // inputs go into that node's child collection.
                                AddRadarInputNodes(treeView_MPU_input.Nodes[1].Nodes);
                            }
                                
                        }
                    }
                    #endregion

                    #region Output
                    // Output groups go to tv_MPU_output and can have up to three levels.
                    for (int k = 0; k < listLgcUnitInfo[i]._tv3Info.Count; k++)
                    {
                        // tn7 is the output group node that is added to tv_MPU_output.
                        TreeNode tn7 = new TreeNode();
                        tn7.Name = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeName;
                        tn7.Text = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeText;
                        // Output groups get the same master substitution as input groups.
                        if (listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeTag.ToString().Contains("主站")||
                            listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeTag.ToString().Contains("Master"))
                        {
                            tn7.Tag = GarroLix.Properties.Resources.masterUppercase;;
                            tn7.ImageKey = GarroLix.Properties.Resources.masterUppercase;;
                            tn7.SelectedImageKey = tn7.ImageKey;;
                        }
                        else
                        {
                            // Non-master output groups keep their stored tag and image key.
                            tn7.Tag = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeTag;
                            tn7.ImageKey = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeImgKey;
                            tn7.SelectedImageKey = tn7.ImageKey;
                        }
                        
                        tv_MPU_output.Nodes.Add(tn7);
                        // temp2 does for outputs what temp does for inputs: its text picks the 26
                        // or 25 cutoff for this group's children.
                        String temp2 = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeText;
                        for (int j = 0; j < listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList.Count; j++)
                        {
                            TreeNode tn8 = new TreeNode();
                            
                            // Every MPU output child is added at this level. Only its
                            // grandchildren are filtered by tag.
                            if (temp2.Contains("From EPU") || temp2.Contains("From MPU") || temp2.Contains("To EPU") || temp2.Contains("To MPU"))
                            {
                                // Below the cutoff, Name is the display text. Text itself is set
                                // after this branch and does not depend on the version.
                                if (BGCommonDef.s_projectConfigVersion < 26)
                                {
                                    tn8.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                }
                                else
                                {
                                    tn8.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                }
                            }
                            else
                            {
                                if (BGCommonDef.s_projectConfigVersion < 25)
                                {
                                    tn8.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                }
                                else
                                {
                                    tn8.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                }
                            }
                            
                            tn8.Text = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                            tn8.Tag = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag;
                            tn8.ImageKey = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeImgKey;
                            tn8.SelectedImageKey = tn8.ImageKey;
                            // Output children are never filtered, so a child tagged with the
                            // marker string still shows, and its own non-marker children hang
                            // under it.
                            tn7.Nodes.Add(tn8);
                            for (int l = 0; l < listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._childNodeList.Count; l++)
                            {
                                if ((listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._childNodeList[l]._nodeTag) != "双字节可交换结果")
                                {
                                    TreeNode tn9 = new TreeNode();
                                    // Grandchildren of MPU outputs use the version-25 cutoff
                                    // whatever the group text is.
                                    if (BGCommonDef.s_projectConfigVersion < 25)
                                    {
                                        // At version 25 a grandchild here already takes its stored
                                        // name, while a grandchild under an MPU input group at
                                        // version 25 still takes its text.
                                        tn9.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._childNodeList[l]._nodeText;
                                    }
                                    else
                                    {
                                        tn9.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._childNodeList[l]._nodeName;
                                    }
                                    
                                    tn9.Text = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._childNodeList[l]._nodeText;
                                    tn9.Tag = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._childNodeList[l]._nodeTag;
                                    tn9.ImageKey = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._childNodeList[l]._nodeImgKey;
                                    tn9.SelectedImageKey = tn9.ImageKey;
                                    tn8.Nodes.Add(tn9);
                                }
                            }
                        }
                          
                    }
                    #endregion

                    #region Paramer_diag
                    // Diagnostic groups take name, text, tag and image as stored, with no master
                    // substitution. Only two levels are built.
                    for (int k = 0; k < listLgcUnitInfo[i]._tv4Info.Count; k++)
                    {
                        TreeNode tn10 = new TreeNode();
                        tn10.Name = listLgcUnitInfo[i]._tv4Info[k]._pbaseNodeInfo._nodeName;
                        tn10.Text = listLgcUnitInfo[i]._tv4Info[k]._pbaseNodeInfo._nodeText;
                        tn10.Tag = listLgcUnitInfo[i]._tv4Info[k]._pbaseNodeInfo._nodeTag;
                        tn10.ImageKey = listLgcUnitInfo[i]._tv4Info[k]._pbaseNodeInfo._nodeImgKey;
                        tn10.SelectedImageKey = tn10.ImageKey;
                        // The diagnostic group is added to treeViewdiagmpu before its children are
                        // built.
                        treeViewdiagmpu.Nodes.Add(tn10);

                        // The rename table follows the project language. Chinese projects use the
                        // Chinese table and every other language uses the English one. The table
                        // maps old first name parts to new ones.
                        Dictionary<string, string> tempDict = null;
                        // LangType is compared as an int against the enum value cast to int. Any
                        // value other than CHINESE, including one outside the enum, picks the
                        // English table.
                        if (m_prjctCnfg.LangType == (int)LangType.CHINESE)
                        {
                            tempDict = DAHelper.s_DiagIOZhDescOldToNewDict;
                        }
                        else
                        {
                            tempDict = DAHelper.s_DiagIOEnDescOldToNewDict;
                        }

                        // Marker-tagged children are skipped. Unlike the MPU inputs, there is no
                        // third level to skip along with them.
                        for (int j = 0; j < listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList.Count; j++)
                        {
                            TreeNode tn11 = new TreeNode();
                            // Children that pass the tag check are named and renamed by the
                            // version rules below.
                            if ((listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag) != "双字节可交换结果")
                            {
                                // MPU diagnostic names go through the rename table for versions
                                // below 33. Below 26 the stored text serves as both name and text
                                // before renaming. From 26 to 32 the stored name and text are each
                                // renamed. From 33 on they are used as stored.
                                if (BGCommonDef.s_projectConfigVersion < 26)
                                {
                                    tn11.Name = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    tn11.Text = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    // Worked case at version 20 with a table mapping "Old" to
                                    // "New": stored text "Old.X" gives Name and Text both "New.X",
                                    // and the stored name is never read.
                                    tn11.Name = ChangeDiagInputNode(tn11.Name, tempDict);
                                    tn11.Text = ChangeDiagInputNode(tn11.Text, tempDict);
                                }
                                else
                                {
                                    // From 26 on, the stored name and the stored text are read
                                    // separately, so they can differ.
                                    tn11.Name = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                    tn11.Text = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    if (BGCommonDef.s_projectConfigVersion < 33)
                                    {
                                        // At version 30 with the same table, stored name "Old.N"
                                        // and text "Old.T" become "New.N" and "New.T". At 33 they
                                        // stay "Old.N" and "Old.T".
                                        tn11.Name = ChangeDiagInputNode(tn11.Name, tempDict);
                                        tn11.Text = ChangeDiagInputNode(tn11.Text, tempDict);
                                    }
                                }
                                tn11.Tag = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag;
                                tn11.ImageKey = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeImgKey;
                                tn11.SelectedImageKey = tn11.ImageKey;
                                tn10.Nodes.Add(tn11);
                            }
                        }
                    }
                    #endregion
                }
                else if (listLgcUnitInfo[i]._logicUnitName == "tabepu0")
                {
                    #region Input

                    // EPU0 input groups keep their stored tag and image even when the tag mentions
                    // a master. Only two levels are built, and stored grandchildren are not read.
                    for (int k = 0; k < listLgcUnitInfo[i]._tv1Info.Count; k++)
                    {
                        TreeNode tn4 = new TreeNode();
                        // Group fields are copied as stored.
                        tn4.Name = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeName;
                        tn4.Text = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeText;
                        tn4.Tag = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeTag;
                        tn4.ImageKey = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeImgKey;
                        tn4.SelectedImageKey = tn4.ImageKey;
                        treeView_EPU0_input.Nodes.Add(tn4);
                        String temp = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeText;
                        for (int j = 0; j < listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList.Count; j++)
                        {
                            TreeNode tn5 = new TreeNode();
                            // Marker-tagged children are dropped. The EPU/MPU text test and the 26
                            // and 25 cutoffs match those of the MPU input children.
                            if ((listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag) != "双字节可交换结果")
                            {

                                if (temp.Contains("From EPU") || temp.Contains("From MPU") || temp.Contains("To EPU") || temp.Contains("To MPU"))
                                {
                                    
                                    if (BGCommonDef.s_projectConfigVersion < 26)
                                    {
                                        tn5.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    }
                                    else
                                    {
                                        tn5.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                    }


                                }
                                else
                                {

                                    if (BGCommonDef.s_projectConfigVersion < 25)
                                    {
                                        tn5.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    }
                                    else
                                    {
                                        tn5.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                    }
                                    
                                }

                                
                                // Text, tag and image are copied after the Name choice, the same
                                // way under both cutoffs.
                                tn5.Text = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                tn5.Tag = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag;
                                tn5.ImageKey = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeImgKey;
                                tn5.SelectedImageKey = tn5.ImageKey;
                                tn4.Nodes.Add(tn5);
                            }
                        }

                    }
                    #endregion

                    #region Output

                    // EPU0 output groups mirror the EPU0 inputs: two levels, with marker-tagged
                    // children dropped. This differs from the MPU outputs, where every child is
                    // kept.
                    for (int k = 0; k < listLgcUnitInfo[i]._tv3Info.Count; k++)
                    {
                        TreeNode tn7 = new TreeNode();
                        tn7.Name = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeName;
                        tn7.Text = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeText;
                        tn7.Tag = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeTag;
                        tn7.ImageKey = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeImgKey;
                        tn7.SelectedImageKey = tn7.ImageKey;
                        tv_EPU0_output.Nodes.Add(tn7);
                        String temp2 = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeText;
                        for (int j = 0; j < listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList.Count; j++)
                        {
                            TreeNode tn8 = new TreeNode();
                            // Marker-tagged children are dropped before any name is chosen.
                            if ((listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag) != "双字节可交换结果")
                            {

                                if (temp2.Contains("From EPU") || temp2.Contains("From MPU") || temp2.Contains("To EPU") || temp2.Contains("To MPU"))
                                {
                                    if (BGCommonDef.s_projectConfigVersion < 26)
                                    {
                                        tn8.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    }
                                    else
                                    {
                                        tn8.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                    }
                                }
                                else
                                {

                                    if (BGCommonDef.s_projectConfigVersion < 25)
                                    {
                                        tn8.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    }
                                    else
                                    {
                                        tn8.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                    }

                                }

                                tn8.Text = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                tn8.Tag = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag;
                                tn8.ImageKey = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeImgKey;
                                tn8.SelectedImageKey = tn8.ImageKey;
                                tn7.Nodes.Add(tn8);
                            }
                        }
                    }
                    #endregion

                    #region Paramer_diag

                    // EPU0 diagnostic names are not passed through ChangeDiagInputNode. Only the
                    // MPU diagnostic tree is renamed.
                    for (int k = 0; k < listLgcUnitInfo[i]._tv4Info.Count; k++)
                    {
                        TreeNode tn10 = new TreeNode();
                        tn10.Name = listLgcUnitInfo[i]._tv4Info[k]._pbaseNodeInfo._nodeName;
                        tn10.Text = listLgcUnitInfo[i]._tv4Info[k]._pbaseNodeInfo._nodeText;
                        tn10.Tag = listLgcUnitInfo[i]._tv4Info[k]._pbaseNodeInfo._nodeTag;
                        tn10.ImageKey = listLgcUnitInfo[i]._tv4Info[k]._pbaseNodeInfo._nodeImgKey;
                        tn10.SelectedImageKey = tn10.ImageKey;
                        // Groups go to treeViewdiagepu0 with two levels, and each marker-tagged
                        // child is dropped.
                        treeViewdiagepu0.Nodes.Add(tn10);
                        

                        for (int j = 0; j < listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList.Count; j++)
                        {
                            TreeNode tn11 = new TreeNode();
                            if ((listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag) != "双字节可交换结果")
                            {
                                // Below 26, both Name and Text are the stored text. From 26 the
                                // stored name is used, and there is no version-33 step as in the
                                // MPU tree.
                                if (BGCommonDef.s_projectConfigVersion < 26)
                                {
                                     tn11.Name = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                     tn11.Text = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                }
                                else
                                {
                                    tn11.Name = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                    tn11.Text = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                }
                                tn11.Tag = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag;
                                tn11.ImageKey = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeImgKey;

                                tn11.SelectedImageKey = tn11.ImageKey;
                                tn10.Nodes.Add(tn11);
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    // A dynamic unit gets a TabControl named after the unit, added to panelCenter
                    // and kept hidden. Dock Fill overrides the Location and Size set here once
                    // layout runs.
                    TabControl tabGrp = new TabControl();
                    tabGrp.Dock = DockStyle.Fill;
                    tabGrp.Location = new System.Drawing.Point(0, 31);
                    // The TabControl gets the exact unit name, the same string that told this unit
                    // apart from the two fixed ones.
                    tabGrp.Name = listLgcUnitInfo[i]._logicUnitName;
                    tabGrp.SelectedIndex = 0;
                    tabGrp.Size = new System.Drawing.Size(818, 506);
                    tabGrp.TabIndex = 3;
                    // The handler is attached before the control holds any page.
                    tabGrp.SelectedIndexChanged += new System.EventHandler(this.tabSelectedIndexChanged);
                    tabGrp.Visible = false;
                    //Add control to panel center
                    panelCenter.Controls.Add(tabGrp);

                    //Create Panel Right
                    AddPanelRight(tempTreeTab[tn1.Tag.ToString()][2],tempTreeTab[tn1.Tag.ToString()][3], "TYPE_EX_EN");
                    
                    // The unit's trees are found by appending "InputTree", "OutputTree" or
                    // "DiagTree" to the left node's tag. A lookup that returns another control
                    // type makes the cast throw. A null result makes the Nodes access throw.
                    Control input = getControlFromTag(tbPg_logicEditor,tn1.Tag.ToString() + "InputTree");
                    // output and paramer_diag are assigned just before their own regions, so each
                    // lookup runs after the previous tree has been filled.
                    Control output;
                    Control paramer_diag;
                    
                    #region Input
                    // Dynamic input groups copy the stored fields with no master substitution, and
                    // only two levels are built.
                    for (int k = 0; k < listLgcUnitInfo[i]._tv1Info.Count; k++)
                    {
                        TreeNode tn4 = new TreeNode();
                        tn4.Name = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeName;
                        tn4.Text = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeText;
                        tn4.Tag = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeTag;
                        tn4.ImageKey = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeImgKey;
                        tn4.SelectedImageKey = tn4.ImageKey;
                        ((TreeView)input).Nodes.Add(tn4);
                        String temp = listLgcUnitInfo[i]._tv1Info[k]._pbaseNodeInfo._nodeText;
                        // Because the filter compares _nodeText, a child whose tag is the marker
                        // string but whose text differs is kept.
                        for (int j = 0; j < listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList.Count; j++)
                        {
                            // Children of dynamic-unit inputs are filtered by their text, not by
                            // their tag.
                            if (listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText != "双字节可交换结果")
                            {

                                // tn5 is created only for the children that are kept.
                                TreeNode tn5 = new TreeNode();
                                // The EPU/MPU text test and the 26 and 25 cutoffs are the same as
                                // for the fixed units.
                                if (temp.Contains("From EPU") || temp.Contains("From MPU") || temp.Contains("To EPU") || temp.Contains("To MPU"))
                                {
                                    if (BGCommonDef.s_projectConfigVersion < 26)
                                    {
                                        tn5.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    }
                                    else
                                    {
                                        tn5.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                    }
                                }
                                else
                                {
                                    if ( BGCommonDef.s_projectConfigVersion < 25)
                                    {
                                        tn5.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    }
                                    else
                                    {
                                        tn5.Name = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                    }

                                }
                                tn5.Text = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                tn5.Tag = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag;
                                tn5.ImageKey = listLgcUnitInfo[i]._tv1Info[k]._pchildNodeList[j]._baseNodeInfo._nodeImgKey;
                                tn5.SelectedImageKey = tn5.ImageKey;
                                tn4.Nodes.Add(tn5);
                            }
                        }
                    }
                    #endregion

                    #region Output
                    // This lookup runs after the input groups are added, and it searches the same
                    // tbPg_logicEditor page.
                    output = getControlFromTag(tbPg_logicEditor, tn1.Tag.ToString()+ "OutputTree");

                    for (int k = 0; k < listLgcUnitInfo[i]._tv3Info.Count; k++)
                    {
                        // Output group fields are copied as stored.
                        TreeNode tn7 = new TreeNode();
                        tn7.Name = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeName;
                        tn7.Text = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeText;
                        tn7.Tag = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeTag;
                        tn7.ImageKey = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeImgKey;
                        tn7.SelectedImageKey = tn7.ImageKey;
                        ((TreeView)output).Nodes.Add(tn7);
                        String temp2 = listLgcUnitInfo[i]._tv3Info[k]._pbaseNodeInfo._nodeText;
                        for (int j = 0; j < listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList.Count; j++)
                        {
                            // Output children here are filtered by tag, as in EPU0 and unlike the
                            // MPU outputs.
                            if (listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag != "双字节可交换结果")
                            {

                                TreeNode tn8 = new TreeNode();
                                if (temp2.Contains("From EPU") || temp2.Contains("From MPU") || temp2.Contains("To EPU") || temp2.Contains("To MPU"))
                                {
                                    if (BGCommonDef.s_projectConfigVersion < 26)
                                    {
                                        tn8.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    }
                                    else
                                    {
                                        tn8.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                    }
                                }
                                else
                                {
                                     if (BGCommonDef.s_projectConfigVersion < 25)
                                    {
                                         tn8.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    }
                                    else
                                    {
                                        tn8.Name = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                    }
                                    
                                }
                                
                                tn8.Text = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                tn8.Tag = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag;
                                tn8.ImageKey = listLgcUnitInfo[i]._tv3Info[k]._pchildNodeList[j]._baseNodeInfo._nodeImgKey;
                                tn8.SelectedImageKey = tn8.ImageKey;
                                tn7.Nodes.Add(tn8);
                            }
                        }

                    }
                    #endregion
                    
                    #region Diag Parameters
                    // The diagnostic tree is the third and last lookup for this unit.
                    paramer_diag = getControlFromTag(tbPg_logicEditor, tn1.Tag.ToString()+ "DiagTree");

                    for (int k = 0; k < listLgcUnitInfo[i]._tv4Info.Count; k++)
                    {
                        // Diagnostic group fields are copied as stored, with no master
                        // substitution and no renaming.
                        TreeNode tn10 = new TreeNode();
                        tn10.Name = listLgcUnitInfo[i]._tv4Info[k]._pbaseNodeInfo._nodeName;
                        tn10.Text = listLgcUnitInfo[i]._tv4Info[k]._pbaseNodeInfo._nodeText;
                        tn10.Tag = listLgcUnitInfo[i]._tv4Info[k]._pbaseNodeInfo._nodeTag;
                        tn10.ImageKey = listLgcUnitInfo[i]._tv4Info[k]._pbaseNodeInfo._nodeImgKey;
                        tn10.SelectedImageKey = tn10.ImageKey;
                        ((TreeView)paramer_diag).Nodes.Add(tn10);


                        for (int j = 0; j < listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList.Count; j++)
                        {
                            if (listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag != "双字节可交换结果")
                            {
                                TreeNode tn11 = new TreeNode();
                                // The 26 cutoff applies with no renaming, as in the EPU0
                                // diagnostic tree.
                                if (BGCommonDef.s_projectConfigVersion < 26)
                                {
                                    tn11.Name = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                    tn11.Text = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                }
                                else
                                {
                                    tn11.Name = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeName;
                                    tn11.Text = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeText;
                                }
                                tn11.Tag = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeTag;
                                tn11.ImageKey = listLgcUnitInfo[i]._tv4Info[k]._pchildNodeList[j]._baseNodeInfo._nodeImgKey;
                                tn11.SelectedImageKey = tn11.ImageKey;
                                tn10.Nodes.Add(tn11);
                            }
                        }
                    }
                    #endregion
                }


                // Each left-tree child becomes a page of the unit. Element 0 of the tempTreeTab
                // entry for its tag goes to AddControl_TabPge. For dynamic units, AddPanelRight
                // above also reads elements 2 and 3 of the unit's own entry, so that array needs
                // at least four elements.
                for (int k = 0; k < listLgcUnitInfo[i]._tvleft._childNodeList.Count; k++)
                {
                    // A unit with no left-tree children gets no pages, and its node stays a leaf.
                    TreeNode tn3 = new TreeNode();
                    tn3.Name = listLgcUnitInfo[i]._tvleft._childNodeList[k]._nodeName;
                    tn3.Text = listLgcUnitInfo[i]._tvleft._childNodeList[k]._nodeText;
                    tn3.Tag = listLgcUnitInfo[i]._tvleft._childNodeList[k]._nodeTag;
                    // The page node joins the unit node before AddControl_TabPge runs, so if that
                    // call throws, the node is already in the tree.
                    tn1.Nodes.Add(tn3);
                    // The page name is tn3.Name and its caption is tn3.Text. The third argument is
                    // element 0 of the entry for the page's own tag, not the unit's.
                    AddControl_TabPge(tn3.Name, tn3.Text, tempTreeTab[tn3.Tag.ToString()][0], false);
                }

            }
            // When no EPU0 unit is configured, the tabepu0 control on the form gets one default
            // page "E0page1" if it has none. It is then hidden.
            if (!listLgcUnitInfo.Exists(t => t._logicUnitName=="tabepu0"))
            {
                // The default page is added only when tabepu0 is empty. Existing pages are left as
                // they are.
                if (tabepu0.TabPages.Count == 0)
                {
                    // The caption is the logicPage resource followed by "1". "tabepu0" is passed
                    // where the pages of configured units pass element 0 of their tempTreeTab
                    // entry.
                    AddControl_TabPge("E0page1", GarroLix.Properties.Resources.logicPage+"1", "tabepu0", false);
                }
                // tabepu0 is hidden whether or not a page was just added.
                tabepu0.Visible = false;
            }
            // Assumes at least one unit, since Nodes[0] throws on an empty page tree. A default
            // selection is made only when the first unit has pages.
            if (treeView_Page.Nodes[0].Nodes.Count>0)
            {
                // If the first unit has no pages, nothing is selected by default, even when later
                // units have pages.
                SetDefaultSelectedForLgcEdit();
               
            }
        }

        /// <summary>
        /// Change Input Node(old to new)
        /// </summary>
        /// <param name="oldName"></param>
        /// <param name="tempDict"></param>
        /// <returns></returns>
        public string ChangeDiagInputNode(string oldName,Dictionary<string,string> tempDict)
        {
            // temp receives the table value. TryGetValue sets it to null when the key is missing,
            // and the check below treats that like an empty mapping.
            string temp;
            // Only the text before the first dot is looked up, and a name with no dot is looked up
            // whole. With a mapping from "Old" to "New", "Old.X" becomes "New.X". A leading dot or
            // an empty name gives an empty first part, and the name comes back unchanged.
            string val = oldName.Split('.')[0];
            // Split on '.' returns at least one element, so index 0 always exists. For "Old" with
            // no dot, val is "Old" itself. A null oldName throws at Split.
            if (val == "")
            {
                return oldName;
            }
            // A null tempDict throws here.
            tempDict.TryGetValue(val, out temp);
            // A key that is missing from the table, or mapped to null or empty, leaves the name
            // unchanged. So a project without a mapping keeps its stored name.
            if (temp==null||temp=="")
            {
                return oldName;
            }
            // Replace changes every occurrence of the first part, not only the leading one. With a
            // mapping from "A" to "B", "A.A" becomes "B.B".
            oldName= oldName.Replace(val, temp);
            // Replace matches substrings, so a mapping from "A" to "B" also changes "A" inside
            // later parts. For example, "A.CAB" becomes "B.CBB".
            return oldName;
        }
        #region 初始化

        /// <summary>
        /// 初始化UI默认参数
        /// </summary>
        /// <param name="eMode"></param>
        private void ResetSetupToDefault(GraphMode eMode)
        {
            // Only MODE_EDIT and MODE_RUN change the toolbar, menus, panel colour and m_modeState.
            // Any other mode leaves them as they were.
            if (eMode==GraphMode.MODE_EDIT)
            {
                // The status item shows the editMode1 resource text with the editMode image.
                tlspmenuitem_onlineStatus.Text = GarroLix.Properties.Resources.editMode1;
                tlspmenuitem_onlineStatus.Image = GarroLix.Properties.Resources.editMode;

                // The New, Open and Save toolbar buttons are enabled here. Run mode disables all
                // three.
                tlspButton_new.Enabled = true;
                tlspButton_open.Enabled = true;
                tlspButton_save.Enabled = true;

                // The combo box, its label and the report button follow the same on-and-off
                // pattern as the file buttons.
                toolStripComboBox1.Enabled = true;
                toolStripLabel1.Enabled = true;
                tlspButton_report.Enabled = true;

                // The New menu item stays disabled in both modes, while the New toolbar button is
                // enabled in edit mode.
                ToolStripMenuItem_new.Enabled = false;
                // The Open, Save and Save As menu items are enabled in edit mode.
                ToolStripMenuItem_open.Enabled = true;
                ToolStripMenuItem_save.Enabled = true;
                ToolStripMenuItem_saveAs.Enabled = true;

                // Quit is enabled in edit mode and disabled in run mode.
                ToolStripMenuItem_quit.Enabled = true;

                // m_modeState is false in edit mode and true in run mode.
                m_modeState = false;

                // Edit mode paints the centre panel opaque RGB 228, 239, 244.
                Color bgC = Color.FromArgb(228,239,244);
                
                // Only pnlhc_hwc_center is recoloured. No other panel's colour is touched here.
                pnlhc_hwc_center.BackColor = bgC;
            }
            else if(eMode == GraphMode.MODE_RUN)
            {
                // The status item switches to the operatingState text and the runMode image.
                tlspmenuitem_onlineStatus.Text = GarroLix.Properties.Resources.operatingState;
                tlspmenuitem_onlineStatus.Image = GarroLix.Properties.Resources.runMode;

                // In run mode each file toolbar button, the combo box, its label, the report
                // button and each listed menu item is disabled.
                tlspButton_new.Enabled = false;
                tlspButton_open.Enabled = false;
                tlspButton_save.Enabled = false;

                toolStripLabel1.Enabled = false;
                toolStripComboBox1.Enabled = false;
                tlspButton_report.Enabled = false;

                // The New menu item is disabled in run mode too.
                ToolStripMenuItem_new.Enabled = false;
                ToolStripMenuItem_open.Enabled = false;
                ToolStripMenuItem_save.Enabled = false;
                ToolStripMenuItem_saveAs.Enabled = false;

                ToolStripMenuItem_quit.Enabled = false;

                m_modeState = true;
                // The four-argument FromArgb takes alpha first. Here that is alpha 255 with RGB
                // 255, 255, 224, an opaque pale yellow.
                Color bgC = Color.FromArgb(255,255,255,224);
                // Assigning this BackColor replaces the edit-mode colour set in the other branch.
                pnlhc_hwc_center.BackColor = bgC;
            }
            
            
            // The logic editor reset runs last and for every mode value, including ones that match
            // neither branch above.
            ResetSetupToDefault_logicEditor(eMode);
           
        }
        #endregion

        #endregion
        #endregion
    }
}
