/*
 * Builds the flat row lists that feed the marker editor and holds state the main form shares with
 * its other parts. GeneratBindData picks a branch by navigation key and walks either the hardware
 * module list or a tree view found by tag in the logic editor. Each branch emits rows in display
 * order: Level 1 for modules, deeper levels for groups and leaves, each child pointing to its
 * parent through UpLevelName. One counter passed by ref through every helper numbers the rows, so
 * IDs run 1, 2, 3… with no gaps. RefreshCurrentNavDataSource routes the selected navigation node
 * to its editor control and rebuilds that control's rows. The rest of the file holds the checksum
 * properties, which pack 4-byte buffers, plus project accessors and thread-shared fields.
 */
using DalvaZa;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;

namespace GarroLix
{
    using PrideTro;
    using Newtonsoft.Json;

    public partial class FrmMain : Form
    {
        /// <summary>
        /// Turns on progress reporting and cancellation for the configuration worker, then attaches
        /// its work, progress and completion handlers. Both flags must be true: BackgroundWorker
        /// throws InvalidOperationException from ReportProgress when progress reporting is off, and
        /// from CancelAsync when cancellation is off.
        /// </summary>
        public FrmMain()
        {
            this.InitializeComponent();
            this.bgWorker_config.WorkerReportsProgress = true;
            this.bgWorker_config.WorkerSupportsCancellation = true;
            this.bgWorker_config.DoWork += new DoWorkEventHandler(this.worker_DoWork);
            this.bgWorker_config.ProgressChanged += new ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.bgWorker_config.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
        }

        /// <summary>
        /// Returns an empty list for any key that matches no branch. The counter starts at 0 and is
        /// pre-incremented, so the first row gets ID 1. Each helper gets the same counter by ref,
        /// so its rows continue the sequence, and every ID matches a row's position in the list
        /// plus one.
        /// </summary>
        private List<MarkerEdtBindData> GeneratBindData(string key)
        {
            List<MarkerEdtBindData> list = new List<MarkerEdtBindData>();
            int num = 0;
            if (key == "navRunResult")
            {
                // The run-result branch uses only the first module, so the module list must hold
                // at least one module.
                DevModule devModule = this.pnlhc_hwc_center.GetHardWareGraphic().ModuleList[0];
                MarkerEdtBindData item = new MarkerEdtBindData
                {
                    ID = ++num,
                    ImgIcon = devModule.BackImage,
                    Name = devModule.RepleacementName,
                    NewNameIdx = 0,
                    Level = 1,
                    UpLevelName = "",
                    Location = string.Format("{0}",devModule.TotalOrderNum),
                    CustomName = devModule.RepleacementName,
                    SourceType = 1,
                    HasChild = true,
                    KeyName = devModule.ModuleName,
                    SourceOwner = "",
                    LgcTreeViewTag = "",
                    IsElement = false
                };
                list.Add(item);
                // Nests rows from the tree tagged "MPUOutputTree" under the module row. Only a top
                // node whose text equals the result_value resource string adds rows.
                this.GeneratBindData_RunResultData(list, "MPUOutputTree", GarroLix.Properties.Resources.result_value, devModule.ModuleName, ref num);
            }
            else if (key == "navModuleIO")
            {
                // Every module gets a Level 1 row. Rows for its elements follow at once, so each
                // module's rows stay together in the list.
                foreach (DevModule devModule2 in this.pnlhc_hwc_center.GetHardWareGraphic().ModuleList)
                {
                    MarkerEdtBindData item = new MarkerEdtBindData
                    {
                        ID = ++num,
                        ImgIcon = devModule2.BackImage,
                        Name = devModule2.RepleacementName,
                        NewNameIdx = 0,
                        Level = 1,
                        UpLevelName = "",
                        Location = string.Format("{0}",devModule2.TotalOrderNum),
                        CustomName = devModule2.RepleacementName,
                        SourceType = 1,
                        HasChild = true,
                        KeyName = devModule2.ModuleName,
                        SourceOwner = "",
                        LgcTreeViewTag = "",
                        IsElement = false
                    };
                    list.Add(item);
                    for (int j = 0; j < devModule2.ElementCount; j++)
                    {
                        // relatedPins, the image count num2 and the marker names in list2 are read
                        // together by index below. The rows assume these collections line up
                        // element by element.
                        List<Pin> relatedPins = devModule2.GetRelatedPins(devModule2.DevElements[j].ArrPinId);
                        int num2 = devModule2.DevElements[j].Images.Length;
                        List<string> list2 = new List<string>();
                        devModule2.DevElements[j].GetSubElementMarkerName(list2);
                        // An element with exactly one image that is not a light curtain becomes a
                        // single Level 2 leaf. An element with several images, or any light
                        // curtain, becomes a Level 2 group row with one Level 3 leaf per related
                        // pin.
                        if (num2 == 1 && !devModule2.DevElements[j].IsLightCurtain())
                        {
                            MarkerEdtBindData item2 = new MarkerEdtBindData
                            {
                                ID = ++num,
                                ImgIcon = devModule2.DevElements[j].Images[0],
                                Name = list2[0],
                                Level = 2,
                                NewNameIdx = 0,
                                UpLevelName = devModule2.ModuleName,
                                IsElement = true
                            };
                            // With one image but more than one pin, the row names the first two
                            // pins. For example, marker "X" on module "M1" with pins "I1" and "I2"
                            // gives Location "I1/I2" and KeyName "X.M1.I1I2". With one pin it
                            // gives "I1" and "X.M1.I1".
                            if (relatedPins.Count > num2)
                            {
                                item2.Location = relatedPins[0].Name + "/" + relatedPins[1].Name;
                                item2.KeyName = list2[0] + "." + devModule2.ModuleName + "." + relatedPins[0].Name + relatedPins[1].Name;
                            }
                            else
                            {
                                item2.Location = relatedPins[0].Name;
                                item2.KeyName = list2[0] + "." + devModule2.ModuleName + "." + relatedPins[0].Name;
                            }
                            // The user-editable name of a single leaf is the element's first
                            // ReName entry.
                            item2.CustomName = devModule2.DevElements[j].ReName[0];
                            item2.SourceType = 1;
                            item2.HasChild = false;
                            item2.SourceOwner = devModule2.ModuleName;
                            // The logic-editor tag comes from the module type and SubOrderNum,
                            // which links the leaf to the matching logic tree.
                            item2.LgcTreeViewTag = devModule2.DevElements[j].GetLgcTreeViewTagOfElem(devModule2.ModuleType, devModule2.SubOrderNum);
                            list.Add(item2);
                        }
                        else
                        {
                            // This group row only holds the element's children. It has a blank
                            // icon and empty Location, CustomName and KeyName, and its Name is the
                            // element name that the children use as UpLevelName.
                            MarkerEdtBindData item3 = new MarkerEdtBindData
                            {
                                ID = ++num,
                                ImgIcon = GarroLix.Properties.Resources.blank,
                                Name = devModule2.DevElements[j].Name,
                                Level = 2,
                                NewNameIdx = 0,
                                UpLevelName = devModule2.ModuleName,
                                Location = "",
                                CustomName = "",
                                SourceType = 1,
                                HasChild = true,
                                KeyName = "",
                                SourceOwner = devModule2.ModuleName,
                                LgcTreeViewTag = ""
                            };
                            // The tag is computed once per element and reused by every child row
                            // below.
                            string lgcTreeViewTagOfElem = devModule2.DevElements[j].GetLgcTreeViewTagOfElem(devModule2.ModuleType, devModule2.SubOrderNum);
                            list.Add(item3);
                            // Emits one Level 3 leaf per related pin, reading list2, ReName and,
                            // for non-light-curtain elements, Images at the same index k.
                            for (int k = 0; k < relatedPins.Count; k++)
                            {
                                MarkerEdtBindData item4 = new MarkerEdtBindData
                                {
                                    ID = ++num
                                };
                                // A light curtain uses its first image for every pin. Other
                                // elements take the image at the pin's own index.
                                if (devModule2.DevElements[j].IsLightCurtain())
                                {
                                    item4.ImgIcon = devModule2.DevElements[j].Images[0];
                                }
                                else
                                {
                                    item4.ImgIcon = devModule2.DevElements[j].Images[k];
                                }
                                item4.Name = list2[k];
                                item4.Level = 3;
                                // NewNameIdx records the pin's index k within the element, which
                                // matches the ReName entry used for CustomName.
                                item4.NewNameIdx = k;
                                item4.UpLevelName = devModule2.DevElements[j].Name;
                                item4.Location = relatedPins[k].Name;
                                item4.CustomName = devModule2.DevElements[j].ReName[k];
                                item4.SourceType = 1;
                                item4.HasChild = false;
                                // For example, marker "Y" on module "M2" at pin "I3" gives KeyName
                                // "Y.M2.I3".
                                item4.KeyName = list2[k] + "." + devModule2.ModuleName + "." + relatedPins[k].Name;
                                item4.SourceOwner = devModule2.ModuleName;
                                item4.LgcTreeViewTag = lgcTreeViewTagOfElem;
                                item4.IsElement = true;
                                list.Add(item4);
                            }
                        }
                    }
                }
            }
            else if (key == "navExchangeData")
            {
                foreach (DevModule devModule3 in this.pnlhc_hwc_center.GetHardWareGraphic().ModuleList)
                {
                    string text = "";
                    // Only MC12 and EN modules carry exchange data. The MC12 maps to "EPU0", and an
                    // EN module maps to its SubOrderNum + 1, so SubOrderNum 2 gives "EPU3" and the trees
                    // "EPU3InputTree" and "EPU3OutputTree". Modules of any other type add no rows.
                    if (devModule3.ModuleType == ModuleType.TYPE_MC12)
                    {
                        text = "EPU0";
                    }
                    else if (devModule3.ModuleType == ModuleType.TYPE_EX_EN)
                    {
                        text = "EPU" + (devModule3.SubOrderNum + 1).ToString();
                    }
                    // Modules of other types leave the tag empty and add nothing.
                    if (!(text == ""))
                    {
                        // Exchange rows use SourceType 0, while module IO rows use 1. SourceOwner
                        // is the module name here, not empty as on the module IO module rows.
                        MarkerEdtBindData item5 = new MarkerEdtBindData
                        {
                            ID = ++num,
                            ImgIcon = devModule3.BackImage,
                            Name = devModule3.RepleacementName,
                            Level = 1,
                            NewNameIdx = 0,
                            UpLevelName = "",
                            Location = string.Format("{0}",devModule3.TotalOrderNum),
                            CustomName = devModule3.RepleacementName,
                            SourceType = 0,
                            HasChild = true,
                            KeyName = devModule3.ModuleName,
                            SourceOwner = devModule3.ModuleName,
                            LgcTreeViewTag = "",
                            IsElement = false
                        };
                        list.Add(item5);
                        // Tree tags come from the EPU tag. For example, "EPU0" reads
                        // "EPU0InputTree" under its "From MPU" node, then "EPU0OutputTree" under
                        // its "To MPU" node, so input rows come before output rows.
                        string text2 = text + "InputTree";
                        this.GeneratBindData_ExchangeData(list, text2, "From MPU", devModule3.ModuleName, ref num);
                        text2 = text + "OutputTree";
                        this.GeneratBindData_ExchangeData(list, text2, "To MPU", devModule3.ModuleName, ref num);
                    }
                }
            }
            else if (key == "navDiagnoseData")
            {
                foreach (DevModule devModule4 in this.pnlhc_hwc_center.GetHardWareGraphic().ModuleList)
                {
                    string text3 = "";
                    // Uses the same module-to-tag mapping as the exchange data. Only MC12 and EN
                    // modules get a diagnostic tree.
                    if (devModule4.ModuleType == ModuleType.TYPE_MC12)
                    {
                        text3 = "EPU0";
                    }
                    else if (devModule4.ModuleType == ModuleType.TYPE_EX_EN)
                    {
                        text3 = "EPU" + (devModule4.SubOrderNum + 1).ToString();
                    }
                    if (!(text3 == ""))
                    {
                        MarkerEdtBindData item6 = new MarkerEdtBindData
                        {
                            ID = ++num,
                            ImgIcon = devModule4.BackImage,
                            Name = devModule4.RepleacementName,
                            Level = 1,
                            NewNameIdx = 0,
                            UpLevelName = "",
                            Location = string.Format("{0}",devModule4.TotalOrderNum),
                            CustomName = devModule4.RepleacementName,
                            SourceType = 0,
                            HasChild = true,
                            KeyName = devModule4.ModuleName,
                            SourceOwner = devModule4.ModuleName
                        };
                        list.Add(item6);
                        // For example, "EPU2" reads the tree tagged "EPU2DiagTree". Every top node
                        // of that tree adds rows, with no text filter.
                        string text4 = text3 + "DiagTree";
                        this.GeneratBindData_ENDiagData(list, text4, devModule4.ModuleName, ref num);
                    }
                }
            }
            else if (key == "navModbusTCP")
            {
                // The three communication keys share one helper and differ only in the top-node
                // text matched in the MPU input tree.
                this.GenerateBindData_topExCommuni(ref num, list, key, "Modbus TCP inputs");
            }
            else if (key == "navModbusRTU")
            {
                this.GenerateBindData_topExCommuni(ref num, list, key, "Modbus RTU inputs");
            }
            else if (key == "navCANOpen")
            {
                this.GenerateBindData_topExCommuni(ref num, list, key, "CANopen inputs");
            }
            return list;
        }

        /// <summary>
        /// Adds a Level 1 row for the first module, then the rows under the "MPUInputTree" top node
        /// whose text equals l1NodeText. If the module-type check fails, count and dataList are
        /// left unchanged.
        /// </summary>
        private void GenerateBindData_topExCommuni(ref int count, List<MarkerEdtBindData> dataList, string navKey, string l1NodeText)
        {
            DevModule devModule = this.pnlhc_hwc_center.GetHardWareGraphic().ModuleList[0];
            // Modbus RTU rows exist only when the first module is an MC20, and CANopen rows only when
            // it is an MC12. Otherwise nothing is added, not even the module row. Modbus TCP has no
            // such check.
            if (navKey == "navModbusRTU" && devModule.ModuleType != ModuleType.TYPE_MC20)
            {
                return;
            }
            if (navKey == "navCANOpen" && devModule.ModuleType != ModuleType.TYPE_MC12)
            {
                return;
            }
            MarkerEdtBindData item = new MarkerEdtBindData
            {
                ID = ++count,
                ImgIcon = devModule.BackImage,
                Name = devModule.RepleacementName,
                NewNameIdx = 0,
                Level = 1,
                UpLevelName = "",
                Location = string.Format("{0}",devModule.TotalOrderNum),
                CustomName = devModule.RepleacementName,
                SourceType = 1,
                HasChild = true,
                KeyName = devModule.ModuleName,
                SourceOwner = "",
                LgcTreeViewTag = "",
                IsElement = false
            };
            dataList.Add(item);
            this.GeneratBindData_ExternalCommunicationData(dataList, "MPUInputTree", l1NodeText, devModule.ModuleName, ref count);
        }

        /// <summary>
        /// Scans the tagged tree's top-level nodes. Each node whose text equals l1NodeText adds a
        /// Level 2 row, then one Level 3 leaf per direct child. If no node matches, nothing is
        /// added. If several match, each adds its own block.
        /// </summary>
        public void GeneratBindData_ExchangeData(List<MarkerEdtBindData> list, string treeTag, string l1NodeText, string parentName, ref int count)
        {
            TreeView treeViewByTagInLgcEditor = this.GetTreeViewByTagInLgcEditor(treeTag);
            for (int i = 0; i < treeViewByTagInLgcEditor.Nodes.Count; i++)
            {
                string text = treeViewByTagInLgcEditor.Nodes[i].Text;
                if (treeViewByTagInLgcEditor.Nodes[i].Text == l1NodeText)
                {
                    MarkerEdtBindData item = new MarkerEdtBindData
                    {
                        ID = ++count,
                        ImgIcon = GarroLix.Properties.Resources.blank,
                        Name = text,
                        Level = 2,
                        NewNameIdx = 0,
                        UpLevelName = parentName,
                        Location = "",
                        CustomName = "",
                        SourceType = 0,
                        HasChild = true,
                        KeyName = "",
                        SourceOwner = parentName,
                        LgcTreeViewTag = "",
                        IsElement = false
                    };
                    list.Add(item);
                    TreeNodeCollection nodes = treeViewByTagInLgcEditor.Nodes[i].Nodes;
                    for (int j = 0; j < nodes.Count; j++)
                    {
                        string text2 = nodes[j].Text;
                        // suffixLength counts the characters from the first '.' in the child's
                        // Name to its end, dot included. CustomName drops that many characters
                        // from the end of the Text. For example, Name "abc.def" gives 7 − 3 = 4,
                        // so Text "Speed.def" becomes "Speed".
                        int suffixLength = nodes[j].Name.Length - nodes[j].Name.IndexOf('.');
                        MarkerEdtBindData item2 = new MarkerEdtBindData
                        {
                            ID = ++count,
                            ImgIcon = GarroLix.Properties.Resources.sSwapData,
                            Name = nodes[j].Name,
                            Level = 3,
                            NewNameIdx = j,
                            UpLevelName = text,
                            Location = string.Format("s{0}", j),
                            CustomName = text2.Substring(0, text2.Length - suffixLength)
                        };
                        item2.SourceType = 0;
                        item2.HasChild = false;
                        item2.IsElement = false;
                        item2.KeyName = nodes[j].Name;
                        item2.SourceOwner = parentName;
                        // Leaves store the tag of the tree they came from, while the Level 2 row
                        // keeps an empty tag.
                        item2.LgcTreeViewTag = treeTag;
                        list.Add(item2);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other tree helpers, every top node adds rows with no text match. Each top
        /// node gets a Level 2 row named "Diagnostic Data", whatever its text. Its leaves take the
        /// top node's own text as UpLevelName.
        /// </summary>
        public void GeneratBindData_ENDiagData(List<MarkerEdtBindData> list, string treeTag, string parentName, ref int count)
        {
            TreeView treeViewByTagInLgcEditor = this.GetTreeViewByTagInLgcEditor(treeTag);
            for (int i = 0; i < treeViewByTagInLgcEditor.Nodes.Count; i++)
            {
                string text = treeViewByTagInLgcEditor.Nodes[i].Text;
                MarkerEdtBindData item = new MarkerEdtBindData
                {
                    ID = ++count,
                    ImgIcon = GarroLix.Properties.Resources.blank,
                    Name = "Diagnostic Data",
                    Level = 2,
                    NewNameIdx = 0,
                    UpLevelName = parentName,
                    Location = "",
                    CustomName = "",
                    SourceType = 0,
                    HasChild = true,
                    KeyName = "",
                    SourceOwner = parentName,
                    LgcTreeViewTag = "",
                    IsElement = false
                };
                list.Add(item);
                TreeNodeCollection nodes = treeViewByTagInLgcEditor.Nodes[i].Nodes;
                for (int j = 0; j < nodes.Count; j++)
                {
                    string text2 = nodes[j].Text;
                    // Same trimming as the exchange rows: the part of Name from its first '.' sets
                    // how many characters are cut from the end of Text.
                    int suffixLength = nodes[j].Name.Length - nodes[j].Name.IndexOf('.');
                    MarkerEdtBindData item2 = new MarkerEdtBindData
                    {
                        ID = ++count,
                        ImgIcon = GarroLix.Properties.Resources.diagnose1,
                        Name = nodes[j].Name,
                        Level = 3,
                        NewNameIdx = j,
                        UpLevelName = text,
                        Location = "ud" + j,
                        CustomName = text2.Substring(0, text2.Length - suffixLength)
                    };
                    item2.SourceType = 0;
                    item2.HasChild = false;
                    item2.KeyName = nodes[j].Name;
                    item2.SourceOwner = parentName;
                    item2.LgcTreeViewTag = treeTag;
                    item2.IsElement = false;
                    list.Add(item2);
                }
            }
        }

        /// <summary>
        /// Builds four levels under the top node whose text equals l1NodeText. That node becomes
        /// Level 2. Each child becomes a Level 3 row with HasChild true, Name from its Text and
        /// KeyName from its Name. Each grandchild becomes a Level 4 leaf.
        /// </summary>
        public void GeneratBindData_RunResultData(List<MarkerEdtBindData> list, string treeTag, string l1NodeText, string parentName, ref int count)
        {
            TreeView treeViewByTagInLgcEditor = this.GetTreeViewByTagInLgcEditor(treeTag);
            for (int i = 0; i < treeViewByTagInLgcEditor.Nodes.Count; i++)
            {
                string text = treeViewByTagInLgcEditor.Nodes[i].Text;
                if (treeViewByTagInLgcEditor.Nodes[i].Text == l1NodeText)
                {
                    MarkerEdtBindData item = new MarkerEdtBindData
                    {
                        ID = ++count,
                        ImgIcon = GarroLix.Properties.Resources.blank,
                        Name = text,
                        Level = 2,
                        NewNameIdx = 0,
                        UpLevelName = parentName,
                        Location = "",
                        CustomName = "",
                        SourceType = 0,
                        HasChild = true,
                        KeyName = "",
                        SourceOwner = parentName,
                        LgcTreeViewTag = "",
                        IsElement = false
                    };
                    list.Add(item);
                    TreeNodeCollection nodes = treeViewByTagInLgcEditor.Nodes[i].Nodes;
                    for (int j = 0; j < nodes.Count; j++)
                    {
                        string text2 = nodes[j].Text;
                        MarkerEdtBindData item2 = new MarkerEdtBindData
                        {
                            ID = ++count,
                            ImgIcon = GarroLix.Properties.Resources.blank,
                            Name = text2,
                            Level = 3,
                            NewNameIdx = j,
                            UpLevelName = text,
                            Location = "",
                            CustomName = ""
                        };
                        item2.SourceType = 0;
                        item2.IsElement = false;
                        item2.HasChild = true;
                        item2.KeyName = nodes[j].Name;
                        item2.SourceOwner = parentName;
                        item2.LgcTreeViewTag = treeTag;
                        list.Add(item2);
                        TreeNodeCollection nodes2 = nodes[j].Nodes;
                        for (int k = 0; k < nodes2.Count; k++)
                        {
                            string text3 = nodes2[k].Text;
                            MarkerEdtBindData item3 = new MarkerEdtBindData
                            {
                                ID = ++count,
                                ImgIcon = GarroLix.Properties.Resources.runningRslt
                            };
                            // Under the Chinese language setting, the localized word in the
                            // grandchild's Name is replaced by "Result ". Under any other setting
                            // the opposite replacement is made. The replaced string becomes both
                            // the leaf's Name and its KeyName, while CustomName keeps the node's
                            // Text.
                            if (DORROVAN.DAHelper.s_languageType == DORROVAN.LangType.CHINESE)
                            {
                                item3.Name = nodes2[k].Name.Replace("结果", "Result ");
                            }
                            else
                            {
                                item3.Name = nodes2[k].Name.Replace("Result ", "结果");
                            }
                            item3.Level = 4;
                            item3.NewNameIdx = k;
                            item3.UpLevelName = text2;
                            // Location uses the parent's index j, not k, so all leaves under the
                            // third child share "Result2".
                            item3.Location = string.Format("Result{0}", j);
                            item3.CustomName = text3;
                            item3.SourceType = 0;
                            item3.HasChild = false;
                            item3.KeyName = item3.Name;
                            item3.SourceOwner = parentName;
                            item3.LgcTreeViewTag = treeTag;
                            item3.IsElement = false;
                            list.Add(item3);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the same four-level shape as the run-result rows from the tagged tree, under the
        /// top node whose text equals l1NodeText. Leaves keep the grandchild's Name unchanged and
        /// get the external-communication icon.
        /// </summary>
        public void GeneratBindData_ExternalCommunicationData(List<MarkerEdtBindData> list, string treeTag, string l1NodeText, string parentName, ref int count)
        {
            TreeView treeViewByTagInLgcEditor = this.GetTreeViewByTagInLgcEditor(treeTag);
            for (int i = 0; i < treeViewByTagInLgcEditor.Nodes.Count; i++)
            {
                string text = treeViewByTagInLgcEditor.Nodes[i].Text;
                if (treeViewByTagInLgcEditor.Nodes[i].Text == l1NodeText)
                {
                    MarkerEdtBindData item = new MarkerEdtBindData
                    {
                        ID = ++count,
                        ImgIcon = GarroLix.Properties.Resources.blank,
                        Name = text,
                        Level = 2,
                        NewNameIdx = 0,
                        UpLevelName = parentName,
                        Location = "",
                        CustomName = "",
                        SourceType = 0,
                        HasChild = true,
                        KeyName = "",
                        SourceOwner = parentName,
                        LgcTreeViewTag = "",
                        IsElement = false
                    };
                    list.Add(item);
                    TreeNodeCollection nodes = treeViewByTagInLgcEditor.Nodes[i].Nodes;
                    for (int j = 0; j < nodes.Count; j++)
                    {
                        string text2 = nodes[j].Text;
                        MarkerEdtBindData item2 = new MarkerEdtBindData
                        {
                            ID = ++count,
                            ImgIcon = GarroLix.Properties.Resources.blank,
                            Name = text2,
                            Level = 3,
                            NewNameIdx = j,
                            UpLevelName = text,
                            Location = "",
                            CustomName = ""
                        };
                        item2.SourceType = 0;
                        item2.IsElement = false;
                        item2.HasChild = true;
                        item2.KeyName = nodes[j].Name;
                        item2.SourceOwner = parentName;
                        item2.LgcTreeViewTag = treeTag;
                        list.Add(item2);
                        TreeNodeCollection nodes2 = nodes[j].Nodes;
                        for (int k = 0; k < nodes2.Count; k++)
                        {
                            string text3 = nodes2[k].Text;
                            MarkerEdtBindData item3 = new MarkerEdtBindData
                            {
                                ID = ++count,
                                ImgIcon = GarroLix.Properties.Resources.excommunication,
                                Name = nodes2[k].Name,
                                Level = 4,
                                NewNameIdx = k,
                                UpLevelName = text2,
                                Location = string.Format("Input set {0}", j),
                                CustomName = text3,
                                SourceType = 0,
                                HasChild = false,
                                KeyName = nodes2[k].Name,
                                SourceOwner = parentName,
                                LgcTreeViewTag = treeTag,
                                IsElement = false
                            };
                            list.Add(item3);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always rebuilds the full row list for nodeKey before handing it over. forceRefresh goes
        /// to SetDataSource unchanged.
        /// </summary>
        public void RefreshData(ModuleIOUC control, string nodeKey, bool forceRefresh = false)
        {
            List<MarkerEdtBindData> list = this.GeneratBindData(nodeKey);
            control.SetDataSource(list, forceRefresh);
        }

        /// <summary>
        /// Refreshes only the editor behind the selected navigation node. It returns early when
        /// nothing is selected, when the selection's name differs from nodeName and bRefreshForce
        /// is false, or when no editor is registered under that name. For example, a call with
        /// "navModuleIO" while "navModbusTCP" is selected does nothing unless forced. bRefreshForce
        /// only skips the name check: the rebuild itself is always called with forceRefresh false.
        /// </summary>
        public void RefreshCurrentNavDataSource(string nodeName = "", bool bRefreshForce = false)
        {
            TreeNode selectedNode = this.treeView_labelCata.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            if (!(selectedNode.Name == nodeName) && !bRefreshForce)
            {
                return;
            }
            ModuleIOUC moduleIOUC;
            // Editors are looked up by the navigation node's Name, the same key used to build its
            // rows.
            if (!this._markerEditUserControls.TryGetValue(selectedNode.Name, out moduleIOUC))
            {
                return;
            }
            this.RefreshData(moduleIOUC, selectedNode.Name, false);
            // The marker editor accepts input only in edit mode and is disabled in every
            // other mode.
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_EDIT)
            {
                moduleIOUC.Enabled = true;
                return;
            }
            moduleIOUC.Enabled = false;
        }

        /// <summary>
        /// Packs the four bytes in little-endian order. Bytes {0x78, 0x56, 0x34, 0x12} read back as
        /// 0x12345678. The shifted bytes never overlap, so adding them gives the same result as
        /// OR-ing them. The setter splits a value back in the same order, so a set followed by a
        /// get returns the same value.
        /// </summary>
        public uint HarSofCheckSum
        {
            get
            {
                return (uint)this.harsofchecksum[0] + ((uint)this.harsofchecksum[1] << 8) + ((uint)this.harsofchecksum[2] << 16) + ((uint)this.harsofchecksum[3] << 24);
            }
            set
            {
                this.harsofchecksum[0] = (byte)value;
                this.harsofchecksum[1] = (byte)(value >> 8);
                this.harsofchecksum[2] = (byte)(value >> 16);
                this.harsofchecksum[3] = (byte)(value >> 24);
            }
        }

        /// <summary>
        /// Uses the same little-endian packing as HarSofCheckSum, backed by its own 4-byte buffer.
        /// </summary>
        public uint SofCheckSum
        {
            get
            {
                return (uint)this.sofchecksum[0] + ((uint)this.sofchecksum[1] << 8) + ((uint)this.sofchecksum[2] << 16) + ((uint)this.sofchecksum[3] << 24);
            }
            set
            {
                this.sofchecksum[0] = (byte)value;
                this.sofchecksum[1] = (byte)(value >> 8);
                this.sofchecksum[2] = (byte)(value >> 16);
                this.sofchecksum[3] = (byte)(value >> 24);
            }
        }

        public bool BeConsistencyPhysWithCfg
        {
            get
            {
                return this.m_bConsistencyPhysWithCfg;
            }
            set
            {
                this.m_bConsistencyPhysWithCfg = value;
            }
        }

        public ProjectConfig PrjctCnfg
        {
            get
            {
                return this.m_prjctCnfg;
            }
            set
            {
                this.m_prjctCnfg = value;
            }
        }

        public ProjectFile PrjctFile
        {
            get
            {
                return this.m_prjctFile;
            }
            set
            {
                this.m_prjctFile = value;
            }
        }

        public DSAddressLibraryHelper DSAddrLibHelper
        {
            get
            {
                return this.m_dsAddrLibHelper;
            }
        }

        public LogicEditGraphicManager LgcEditGraphicMngr
        {
            get
            {
                return this.m_dalvaZaMngr;
            }
        }

        /// <summary>
        /// Returns the current field, which may be null if no view has been made active.
        /// </summary>
        public DalvaZa.DalvaZa GetCurrActiveDalvaZa()
        {
            return this.m_activeGraphicView;
        }

        /// <summary>
        /// Returns the list itself, so callers that add to or clear it change the form's copy.
        /// </summary>
        public List<byte[]> GetSegStateDataList()
        {
            return this.m_segStateDataList;
        }

        public byte[] GetErrorData()
        {
            return this.m_ErrorData;
        }

        /// <summary>
        /// When the list is null, the segment is dropped without any signal to the caller.
        /// </summary>
        public void AddToSegStateDataList(byte[] a)
        {
            if (this.m_segStateDataList != null)
            {
                this.m_segStateDataList.Add(a);
            }
        }

        /// <summary>
        /// Returns the live dictionary of error logs grouped by group id.
        /// </summary>
        public Dictionary<int, List<byte[]>> GetErrorLogDict()
        {
            return this._errorLogDict;
        }
        public List<int> GetErrorGroupindex()
        {
            return this.m_errorGroupindex;
        }

        /// <summary>
        /// When the list is null, the index is dropped without any signal to the caller.
        /// </summary>
        public void AddToErrorGroupindex(int a)
        {
            if (this.m_errorGroupindex != null)
            {
                this.m_errorGroupindex.Add(a);
            }
        }

        /// <summary>
        /// Appends a log to its group's list and creates the list the first time a group appears.
        /// For example, two calls with group 3 first store [a], then [a, b]. When the dictionary is
        /// null, the log is dropped.
        /// </summary>
        public void AddOneErrorLog(int groupId, byte[] errLog)
        {
            if (this._errorLogDict == null)
            {
                return;
            }
            List<byte[]> list = null;
            if (this._errorLogDict.TryGetValue(groupId, out list))
            {
                list.Add(errLog);
                return;
            }
            list = new List<byte[]>();
            list.Add(errLog);
            this._errorLogDict.Add(groupId, list);
        }

        /// <summary>
        /// These three read through m_prjctCnfg at call time, so they follow whatever config the
        /// PrjctCnfg setter last assigned.
        /// </summary>
        public int GetCurrMasterIdx()
        {
            return this.m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.CurrMasterId;
        }

        public bool IsMultiMstrModeEnable()
        {
            return this.m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.MultiMasterModeEnable;
        }

        public bool Is485BaudMeetReqInMultiMstrMode()
        {
            return this.m_prjctCnfg.SysIndpndntConfig.MultiMasterCfg.Is485BaudMeetMiniReqInMultiMstrMode();
        }

        private List<List<ElementInfo>> m_lstlstElementInfo = new List<List<ElementInfo>>();
        private List<List<FunctionBlockInfo>> m_lstlstMPUFBInfo = new List<List<FunctionBlockInfo>>();
        private List<List<FunctionBlockInfo>> m_lstlstEPUFBInfo = new List<List<FunctionBlockInfo>>();
        private List<List<FunctionBlockInfo>> m_lstlstMPUInputInfo = new List<List<FunctionBlockInfo>>();
        private List<List<FunctionBlockInfo>> m_lstlstMPUOutputInfo = new List<List<FunctionBlockInfo>>();
        private List<List<FunctionBlockInfo>> m_lstlstMPUDiagInputInfo = new List<List<FunctionBlockInfo>>();
        private List<List<FunctionBlockInfo>> m_lstlstEPUInputInfo = new List<List<FunctionBlockInfo>>();
        private List<List<FunctionBlockInfo>> m_lstlstEPUOutputInfo = new List<List<FunctionBlockInfo>>();
        private List<List<FunctionBlockInfo>> m_lstlstEPUDiagOutputInfo = new List<List<FunctionBlockInfo>>();

        private DSAddressLibraryHelper m_dsAddrLibHelper = new DSAddressLibraryHelper();
        /// <summary>
        /// 50 is only the starting capacity. The dictionary grows past it as entries are added.
        /// </summary>
        private Dictionary<string, Tuple<string, string>> m_dictLwVerToUpVerCompatible = new Dictionary<string, Tuple<string, string>>(50);

        private LogicEditGraphicManager m_dalvaZaMngr = new LogicEditGraphicManager();

        private ProjectConfig m_prjctCnfg = new ProjectConfig();

        private ProjectFile m_prjctFile = new ProjectFile();

        private string m_currUserName = "";

        private string m_currPassword = "";

        private string m_accountToLogon = "";

        protected List<UserAccount> m_lstSubUsrs = new List<UserAccount>();

        private int m_currOperationType = -1;

        private int m_sysScanCycle = 5;

        /// <summary>
        /// Maps navigation node names to their marker editor controls, which
        /// RefreshCurrentNavDataSource looks up by the selected node's Name.
        /// </summary>
        private Dictionary<string, ModuleIOUC> _markerEditUserControls = new Dictionary<string, ModuleIOUC>();

        private bool isFirstClick = true;

        /// <summary>
        /// Backing bytes for HarSofCheckSum. The property indexes 0 to 3, so the array must keep
        /// length 4.
        /// </summary>
        private byte[] harsofchecksum = new byte[4];

        /// <summary>
        /// Backing bytes for SofCheckSum, which also must keep length 4.
        /// </summary>
        private byte[] sofchecksum = new byte[4];

        private string m_sConfigIniPath = "";

        private string m_strDstIP = "";

        private CpuConfig cpuConfig = new CpuConfig();

        /// <summary>
        /// volatile makes every read see the latest write from any thread. The flag starts true.
        /// </summary>
        private volatile bool m_bBreak = true;

        public List<TreeView> List_tv = new List<TreeView>();

        private SimulationHelper m_simulationHlpr = new SimulationHelper();
        /// <summary>
        /// The concurrency level is set to the processor count and the initial capacity to 300.
        /// Both are sizing hints only, and the dictionary can hold more entries.
        /// </summary>
        private readonly ConcurrentDictionary<int, long> _lgcSimulationFbInfoToValDict = new ConcurrentDictionary<int, long>(Environment.ProcessorCount, 300);
        private PrivateFontCollection priFontCollction = new PrivateFontCollection();

        private NumericUpDown NumUpDown = new NumericUpDown();

        private TemplateManager m_templateMngr = new TemplateManager();
        private string m_sNameOfTemplateDragged = "";
        private long m_lMaxPaperID_MPU = -1L;
        private long m_lMaxPaperID_EPU = -1L;

        /// <summary>
        /// The online value maps start with capacities of 800, 500 and 300 and grow as needed. Each
        /// allows concurrent reads and writes from several threads.
        /// </summary>
        private readonly ConcurrentDictionary<int, int> _onlineOutAddrToValDict = new ConcurrentDictionary<int, int>(Environment.ProcessorCount, 800);
        private readonly ConcurrentDictionary<int, int> _onlineInAddrToValDict = new ConcurrentDictionary<int, int>(Environment.ProcessorCount, 500);
        private readonly ConcurrentDictionary<int, long> _onlineFbInfoToValDict = new ConcurrentDictionary<int, long>(Environment.ProcessorCount, 300);
        /// <summary>
        /// Starts unsignaled. Each Set releases one waiting thread, and the event then resets
        /// itself.
        /// </summary>
        private AutoResetEvent _productionCompleteEvent = new AutoResetEvent(false);
        private int _stateQueryInterval = 5;
        /// <summary>
        /// Starts unsignaled and, like the production event, releases one waiter per Set.
        /// </summary>
        private AutoResetEvent _stateQuerySignal = new AutoResetEvent(false);

        /// <summary>
        /// A first-in, first-out queue that threads can enqueue to and dequeue from concurrently.
        /// </summary>
        private readonly ConcurrentQueue<byte[]> _stateDataSegQueue = new ConcurrentQueue<byte[]>();

    }
}
