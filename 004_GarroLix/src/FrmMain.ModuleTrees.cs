/*
 * Fills the main form's TreeViews with signal and diagnostic nodes for a module described by a
 * HardChangeEventArgs, whose tarMoule supplies the module type, display name and order number.
 * AddExcinput handles the TYPE_MC12 and TYPE_MC20 controllers: it adds protocol input roots with
 * twelve input sets of eight points each, then a long list of fault entries in the diagnostic
 * trees. AddTYPE_EX_EN adds a pair of 24-signal channels for one EPU, seen from both ends: the
 * same name strings appear on the MPU side and on the EPU0 side. DelTYPE_MC empties the four
 * signal trees. In all three, a node's Tag string also serves as its ImageKey, so the icon depends
 * on the tree's ImageList holding a key with that text.
 */
using System;
using UIControls;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Management;
using System.Timers;
using Timer = System.Timers.Timer;
using PrideTro;
using DalvaZa;


namespace GarroLix
{
    public partial class FrmMain : Form
    {
        #region 增加TYPE_MC模块
        /// <summary>
        /// Branches on e.tarMoule.ModuleType; any type other than TYPE_MC12 or TYPE_MC20 leaves
        /// every tree unchanged. Roots are appended and nothing is cleared first. Children are then
        /// reached by position (Nodes[0], Nodes[i].Nodes[j]), so the layout described in the
        /// comments below comes out as intended only when the trees it touches start empty.
        /// </summary>
        private void AddExcinput(HardChangeEventArgs e)
        {
            // 针对 MU 的，增加其isafe状态信息
            if (e.tarMoule.ModuleType == ModuleType.TYPE_MC12)
            {
                // TYPE_MC对外通信构第一级目录节点
                TreeNode treeNode_CANin = new TreeNode();                           // 增加CANopen input树目录
                // Name is the key used by TreeNodeCollection key lookups and Find, while Text is
                // what the loop below compares against. The two differ here ("CANopeninputs"
                // against "CANopen inputs"), so a lookup by key must use the form without spaces.
                treeNode_CANin.Name = "CANopeninputs";
                treeNode_CANin.Text = "CANopen inputs";
                // The tag doubles as the image key on the next two lines, so "TYPE_MC12" must
                // exist as a key in the tree's ImageList for the root icon to show.
                treeNode_CANin.Tag = "TYPE_MC12";
                treeNode_CANin.ImageKey = treeNode_CANin.Tag.ToString();
                treeNode_CANin.SelectedImageKey = treeNode_CANin.Tag.ToString();
                // Added after any roots already present, so this root's index depends on what the
                // tree held before the call.
                treeView_MPU_input.Nodes.Add(treeNode_CANin);

                TreeNode treeNode_Modbusin = new TreeNode();                        // 增加Modbus input树目录
                treeNode_Modbusin.Name = "ModbusTCPinputs";
                treeNode_Modbusin.Text = "Modbus TCP inputs";
                treeNode_Modbusin.Tag = "TYPE_MC12";
                treeNode_Modbusin.ImageKey = treeNode_Modbusin.Tag.ToString();
                treeNode_Modbusin.SelectedImageKey = treeNode_Modbusin.Tag.ToString();
                treeView_MPU_input.Nodes.Add(treeNode_Modbusin);

                TreeNode snode_Lidarin = new TreeNode();                            // 增加Lidarin树目录
                // Unlike the two roots above, Name and Text are identical here, spaces included.
                snode_Lidarin.Name = "From Radar";
                snode_Lidarin.Text = "From Radar";
                snode_Lidarin.Tag = "TYPE_MC12";
                snode_Lidarin.ImageKey = snode_Lidarin.Tag.ToString();
                snode_Lidarin.SelectedImageKey = snode_Lidarin.Tag.ToString();
                // Roots now follow in the order CANopen, Modbus TCP, From Radar, after whatever
                // roots existed before.
                treeView_MPU_input.Nodes.Add(snode_Lidarin);

                // 增加二级目录
                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++)
                {
                    // Roots are matched by their visible Text, not by reference. Any root carrying
                    // this text, including one left over from an earlier call, receives a new
                    // batch of children on this pass.
                    if (treeView_MPU_input.Nodes[i].Text == "CANopen inputs") // TYPE_MC12:输入和输出都是12路
                    {
                        // 12 sets of 8 points each give 96 leaves and 108 nodes in total under the
                        // CANopen root.
                        for (int j = 0; j < 12; j++)                           // 输入路数，暂定 12 组
                        {
                            TreeNode snode_input_set = new TreeNode();         // 建立 InputSet
                            // Set names run from "Inputset0" to "Inputset11" and repeat under
                            // every protocol root, so they are unique only within one parent.
                            snode_input_set.Name = "Inputset" + j.ToString();
                            snode_input_set.Text = "Input set " + j.ToString();
                            // A resource string serves as the tag and therefore as the image key;
                            // every set and point under the protocol roots shares it.
                            snode_input_set.Tag = Properties.Resources.excommuni;
                            snode_input_set.ImageKey = snode_input_set.Tag.ToString();
                            snode_input_set.SelectedImageKey = snode_input_set.Tag.ToString();
                            // The set is appended as child number j of root i. The inner loop
                            // relies on this position.
                            treeView_MPU_input.Nodes[i].Nodes.Add(snode_input_set);

                            // Eight points are added to the set that was just created.
                            for (int k = 0; k < 8; k++)
                            {
                                TreeNode snode_can_input = new TreeNode();
                                // Leaf names carry the protocol prefix, the set index and the
                                // point index twice. For example, j=3 and k=5 give "CANopen.Input
                                // set 3.5.5". The prefix keeps the names distinct from the Modbus
                                // leaves.
                                snode_can_input.Name = "CANopen.Input set " + j.ToString() + "." + k.ToString() + "." + k.ToString();
                                snode_can_input.Text = "CANopen.Input set " + j.ToString() + "." + k.ToString() + "." + k.ToString();
                                snode_can_input.Tag = Properties.Resources.excommuni;
                                snode_can_input.ImageKey = snode_can_input.Tag.ToString();
                                snode_can_input.SelectedImageKey = snode_can_input.Tag.ToString();
                                // Nodes[i].Nodes[j] is the set just added only if root i had no
                                // children before this loop, which holds for a root created in
                                // this call. A root that already had sets would get these points
                                // under an older set.
                                treeView_MPU_input.Nodes[i].Nodes[j].Nodes.Add(snode_can_input);
                            }
                        }
                    }

                    // The Modbus TCP root gets the same 12×8 layout as CANopen; only the name
                    // prefix of the leaves differs.
                    if (treeView_MPU_input.Nodes[i].Text == "Modbus TCP inputs")
                    {
                        for (int j = 0; j < 12; j++)                               // 输入路数，暂定 12 组
                        {
                            TreeNode snode_input_set = new TreeNode();             // 建立 SingleBit InputSet
                            snode_input_set.Name = "Inputset" + j.ToString();
                            snode_input_set.Text = "Input set " + j.ToString();
                            snode_input_set.Tag = Properties.Resources.excommuni;
                            snode_input_set.ImageKey = snode_input_set.Tag.ToString();
                            snode_input_set.SelectedImageKey = snode_input_set.Tag.ToString();
                            treeView_MPU_input.Nodes[i].Nodes.Add(snode_input_set);

                            for (int k = 0; k < 8; k++)
                            {
                                TreeNode snode_can_input = new TreeNode();
                                // For example, j=0 and k=7 give "Modbus TCP.Input set 0.7.7".
                                // TYPE_MC20 builds the same leaf names further down.
                                snode_can_input.Name = "Modbus TCP.Input set " + j.ToString() + "." + k.ToString() + "." + k.ToString();
                                snode_can_input.Text = "Modbus TCP.Input set " + j.ToString() + "." + k.ToString() + "." + k.ToString();
                                snode_can_input.Tag = Properties.Resources.excommuni;
                                snode_can_input.ImageKey = snode_can_input.Tag.ToString();
                                snode_can_input.SelectedImageKey = snode_can_input.Tag.ToString();
                                treeView_MPU_input.Nodes[i].Nodes[j].Nodes.Add(snode_can_input);
                            }
                        }
                    }

                    // The radar children are built elsewhere: the helper receives this root's
                    // child collection and adds to it directly.
                    if (treeView_MPU_input.Nodes[i].Text == "From Radar")
                    {
                        AddRadarInputNodes(this.treeView_MPU_input.Nodes[i].Nodes);
                    }
                }

                // This module node is the root of the diagnostic input tree. Only Text is set, so
                // the node has no Name to be found by key.
                TreeNode snode = new TreeNode();                                     // 为诊断管理树增加模块节点
                snode.Text = e.tarMoule.ModuleName;
                snode.Tag = "TYPE_MC12";
                snode.ImageKey = snode.Tag.ToString();
                snode.SelectedImageKey = snode.Tag.ToString();
                // The node is appended after any existing roots of treeViewdiagmpu.
                treeViewdiagmpu.Nodes.Add(snode);

                // All MC12 diagnostic leaves in this tree share this image key.
                string strrectangle = Properties.Resources.diagnosticinput;           // 图片类型相同
                TreeNode snode1 = new TreeNode();                                     // 增加模块配置合法
                // Every diagnostic name follows the pattern resource text, optional number and
                // suffix, then "." and the module name. The module-name suffix keeps entries from
                // two modules with different names apart. With a module named "MC_A", this leaf is
                // the validConfig text followed by ".MC_A".
                string strname = Properties.Resources.validConfig + "." + e.tarMoule.ModuleName;
                snode1.Text = strname;
                snode1.Name = strname;
                snode1.Tag = strrectangle;
                snode1.ImageKey = snode1.Tag.ToString();
                snode1.SelectedImageKey = snode1.Tag.ToString();
                // Leaves go under Nodes[0], the tree's first root. That root is the snode added
                // above only when treeViewdiagmpu had no roots before this call; otherwise they
                // land under the older first root.
                treeViewdiagmpu.Nodes[0].Nodes.Add(snode1);

                TreeNode snode2 = new TreeNode();                                    // 增加有故障
                strname = Properties.Resources.haveFault + "." + e.tarMoule.ModuleName;
                snode2.Text = strname;
                snode2.Name = strname;
                snode2.Tag = strrectangle;
                snode2.ImageKey = snode2.Tag.ToString();
                snode2.SelectedImageKey = snode2.Tag.ToString();
                treeViewdiagmpu.Nodes[0].Nodes.Add(snode2);


                // 输入点故障
                for (int i = 0; i < 12; i++)        // 电源的12个输入信号
                {
                    TreeNode snode_InputFault = new TreeNode();
                    // Inputs are numbered from 1. For example, i=4 gives the input text, then "5",
                    // then the fault text, then "." and the module name. The twelve entries run
                    // from 1 to 12.
                    strname = Properties.Resources.input + (i + 1).ToString() + Properties.Resources.fault + "." + e.tarMoule.ModuleName;
                    snode_InputFault.Text = strname;
                    snode_InputFault.Name = strname;
                    snode_InputFault.Tag = strrectangle;
                    snode_InputFault.ImageKey = snode_InputFault.Tag.ToString();
                    snode_InputFault.SelectedImageKey = snode_InputFault.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(snode_InputFault);
                }

                // 电源的6个双通道诊断故障
                for (int i = 0; i < 6; i++)
                {
                    TreeNode snode_DoubleFault = new TreeNode();
                    // Six dual-channel fault entries are added, numbered 1 to 6.
                    strname = Properties.Resources.doubleChannelUppercase + (i + 1).ToString() + Properties.Resources.fault + "." + e.tarMoule.ModuleName;
                    snode_DoubleFault.Text = strname;
                    snode_DoubleFault.Name = strname;
                    snode_DoubleFault.Tag = strrectangle;
                    snode_DoubleFault.ImageKey = snode_DoubleFault.Tag.ToString();
                    snode_DoubleFault.SelectedImageKey = snode_DoubleFault.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(snode_DoubleFault);
                }

                // 非安全输出故障
                for (int i = 0; i < 8; i++)
                {
                    TreeNode snode_unsafe_outputfault = new TreeNode();
                    // Each of the eight outputs gets a short-to-24V entry here. The next loop adds
                    // a short-to-0V entry for the same outputs, giving 16 entries in total: all
                    // eight 24V ones first, then all eight 0V ones.
                    strname = Properties.Resources.output + (i + 1).ToString() + Properties.Resources.shortTo24V + "." + e.tarMoule.ModuleName; // 八个开关量输出
                    snode_unsafe_outputfault.Text = strname;
                    snode_unsafe_outputfault.Name = strname;
                    snode_unsafe_outputfault.Tag = strrectangle;
                    snode_unsafe_outputfault.ImageKey = snode_unsafe_outputfault.Tag.ToString();
                    snode_unsafe_outputfault.SelectedImageKey = snode_unsafe_outputfault.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(snode_unsafe_outputfault);
                }

                // This second pass uses the 0V suffix with the same 1-to-8 numbering.
                for (int i = 0; i < 8; i++)
                {
                    TreeNode snode_unsafe_outputfault = new TreeNode();
                    strname = Properties.Resources.output + (i + 1).ToString() + Properties.Resources.shortTo0V + "." + e.tarMoule.ModuleName; // 八个开关量输出
                    snode_unsafe_outputfault.Text = strname;
                    snode_unsafe_outputfault.Name = strname;
                    snode_unsafe_outputfault.Tag = strrectangle;
                    snode_unsafe_outputfault.ImageKey = snode_unsafe_outputfault.Tag.ToString();
                    snode_unsafe_outputfault.SelectedImageKey = snode_unsafe_outputfault.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(snode_unsafe_outputfault);
                }

                TreeNode snodeepu = new TreeNode();
                // A single configuration-validity entry is added for the EPU side, with no number.
                strname = Properties.Resources.epuValidConfig + "." + e.tarMoule.ModuleName;
                snodeepu.Text = strname;
                snodeepu.Name = strname;
                snodeepu.Tag = strrectangle;
                snodeepu.ImageKey = snodeepu.Tag.ToString();
                snodeepu.SelectedImageKey = snodeepu.Tag.ToString();
                treeViewdiagmpu.Nodes[0].Nodes.Add(snodeepu);

                // Four encoder fault entries are added, numbered 1 to 4.
                for (int i = 0; i < 4; i++)
                {
                    TreeNode snode_encoderfault = new TreeNode();
                    strname = Properties.Resources.encoder + (i + 1).ToString() + Properties.Resources.fault + "." + e.tarMoule.ModuleName;
                    snode_encoderfault.Text = strname;
                    snode_encoderfault.Name = strname;
                    snode_encoderfault.Tag = strrectangle;
                    snode_encoderfault.ImageKey = snode_encoderfault.Tag.ToString();
                    snode_encoderfault.SelectedImageKey = snode_encoderfault.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(snode_encoderfault);
                }

                for (int i = 0; i < 16; i++)
                {
                    TreeNode snode_usrdeffault = new TreeNode();
                    // User-defined entries are numbered from 0, "Usr def 0" to "Usr def 15",
                    // unlike the 1-based counts above. They have no resource prefix. The same 16
                    // names are created again in treeViewdiagepu0 further down.
                    strname = "Usr def " + i.ToString() + "." + e.tarMoule.ModuleName;
                    snode_usrdeffault.Text = strname;
                    snode_usrdeffault.Name = strname;
                    snode_usrdeffault.Tag = strrectangle;
                    snode_usrdeffault.ImageKey = snode_usrdeffault.Tag.ToString();
                    snode_usrdeffault.SelectedImageKey = snode_usrdeffault.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(snode_usrdeffault);
                }

                // 增加雷达诊断信息输入
                for (int i = 0; i < 8; i++)
                {
                    TreeNode node_static_out_ShortTo24V = new TreeNode();
                    // Radar entries use "-" separators between lidar, output and fault parts. For
                    // example, i=2 gives lidar1, "-", staticOutput, "3", "-", shortTo24VFault,
                    // then "." and the module name.
                    strname = Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + (i + 1).ToString() + "-" + Properties.Resources.shortTo24VFault + "." + e.tarMoule.ModuleName;
                    node_static_out_ShortTo24V.Text = strname;
                    node_static_out_ShortTo24V.Name = strname;
                    node_static_out_ShortTo24V.Tag = strrectangle;
                    node_static_out_ShortTo24V.ImageKey = node_static_out_ShortTo24V.Tag.ToString();
                    node_static_out_ShortTo24V.SelectedImageKey = node_static_out_ShortTo24V.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(node_static_out_ShortTo24V);
                }

                for (int i = 0; i < 4; i++)
                {
                    TreeNode node_conf_out_ShortTo24V = new TreeNode();
                    // Lidar 1 also gets four configurable-output entries, numbered 1 to 4, with
                    // the 24V fault.
                    strname = Properties.Resources.lidar1 + "-" + Properties.Resources.configurableOutput + (i + 1).ToString() + "-" + Properties.Resources.shortTo24VFault + "." + e.tarMoule.ModuleName;
                    node_conf_out_ShortTo24V.Text = strname;
                    node_conf_out_ShortTo24V.Name = strname;
                    node_conf_out_ShortTo24V.Tag = strrectangle;
                    node_conf_out_ShortTo24V.ImageKey = node_conf_out_ShortTo24V.Tag.ToString();
                    node_conf_out_ShortTo24V.SelectedImageKey = node_conf_out_ShortTo24V.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(node_conf_out_ShortTo24V);
                }

                //2号雷达是固定的4个通道的故障诊断
                for (int i = 0; i < 4; i++)
                {
                    TreeNode node_conf_out_ShortTo24V = new TreeNode();
                    // Lidar 2 has no static-output entries, only these four configurable ones.
                    strname = Properties.Resources.lidar2 + "-" + Properties.Resources.configurableOutput + (i + 1).ToString() + "-" + Properties.Resources.shortTo24VFault + "." + e.tarMoule.ModuleName;
                    node_conf_out_ShortTo24V.Text = strname;
                    node_conf_out_ShortTo24V.Name = strname;
                    node_conf_out_ShortTo24V.Tag = strrectangle;
                    node_conf_out_ShortTo24V.ImageKey = node_conf_out_ShortTo24V.Tag.ToString();
                    node_conf_out_ShortTo24V.SelectedImageKey = node_conf_out_ShortTo24V.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(node_conf_out_ShortTo24V);
                }

                // The 0V series repeats the 24V series in the same order: 8 static and 4
                // configurable for lidar 1, then 4 configurable for lidar 2. That makes 32 radar
                // entries and 89 MC12 leaves in total: 2 + 12 + 6 + 16 + 1 + 4 + 16 + 32.
                for (int i = 0; i < 8; i++)
                {
                    TreeNode node_static_out_ShortTo0V = new TreeNode();
                    strname = Properties.Resources.lidar1 + "-" + Properties.Resources.staticOutput + (i + 1).ToString() + "-" + Properties.Resources.shortTo0VFault + "." + e.tarMoule.ModuleName;
                    node_static_out_ShortTo0V.Text = strname;
                    node_static_out_ShortTo0V.Name = strname;
                    node_static_out_ShortTo0V.Tag = strrectangle;
                    node_static_out_ShortTo0V.ImageKey = node_static_out_ShortTo0V.Tag.ToString();
                    node_static_out_ShortTo0V.SelectedImageKey = node_static_out_ShortTo0V.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(node_static_out_ShortTo0V);
                }

                for (int i = 0; i < 4; i++)
                {
                    TreeNode node_conf_out_ShortTo0V = new TreeNode();
                    strname = Properties.Resources.lidar1 + "-" + Properties.Resources.configurableOutput + (i + 1).ToString() + "-" + Properties.Resources.shortTo0VFault + "." + e.tarMoule.ModuleName;
                    node_conf_out_ShortTo0V.Text = strname;
                    node_conf_out_ShortTo0V.Name = strname;
                    node_conf_out_ShortTo0V.Tag = strrectangle;
                    node_conf_out_ShortTo0V.ImageKey = node_conf_out_ShortTo0V.Tag.ToString();
                    node_conf_out_ShortTo0V.SelectedImageKey = node_conf_out_ShortTo0V.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(node_conf_out_ShortTo0V);
                }

                for (int i = 0; i < 4; i++)
                {
                    TreeNode node_conf_out_ShortTo0V = new TreeNode();
                    strname = Properties.Resources.lidar2 + "-" + Properties.Resources.configurableOutput + (i + 1).ToString() + "-" + Properties.Resources.shortTo0VFault + "." + e.tarMoule.ModuleName;
                    node_conf_out_ShortTo0V.Text = strname;
                    node_conf_out_ShortTo0V.Name = strname;
                    node_conf_out_ShortTo0V.Tag = strrectangle;
                    node_conf_out_ShortTo0V.ImageKey = node_conf_out_ShortTo0V.Tag.ToString();
                    node_conf_out_ShortTo0V.SelectedImageKey = node_conf_out_ShortTo0V.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(node_conf_out_ShortTo0V);
                }

                // A second module node with the same text and tag goes into the diagnostic output
                // tree, which receives only the user-defined entries.
                TreeNode snoden = new TreeNode();
                snoden.Text = e.tarMoule.ModuleName;
                snoden.Tag = "TYPE_MC12";
                snoden.ImageKey = snoden.Tag.ToString();
                snoden.SelectedImageKey = snoden.Tag.ToString();
                treeViewdiagepu0.Nodes.Add(snoden);
                // This tree uses the output image key, so its leaves show a different icon from
                // the input tree.
                string strimage = Properties.Resources.diagnosticoutput;                  // 图片类型相同
                for (int i = 0; i < 16; i++)
                {
                    TreeNode snode_usrdef = new TreeNode();
                    // The names match those in treeViewdiagmpu exactly. They are unique within
                    // each tree, but the same string exists in both.
                    strname = "Usr def " + i.ToString() + "." + e.tarMoule.ModuleName;
                    snode_usrdef.Text = strname;
                    snode_usrdef.Name = strname;
                    snode_usrdef.Tag = strimage;
                    snode_usrdef.ImageKey = snode_usrdef.Tag.ToString();
                    snode_usrdef.SelectedImageKey = snode_usrdef.Tag.ToString();
                    // As above, Nodes[0] is the tree's first root, which is snoden only if the
                    // tree was empty before.
                    treeViewdiagepu0.Nodes[0].Nodes.Add(snode_usrdef);
                }

                // 展开两棵近乎完全一样的树
                treeViewdiagmpu.SelectedNode = this.treeViewdiagmpu.Nodes[0];
                // ExpandAll expands only the selected first root and its descendants, so all 89
                // leaves under it become visible. Other roots keep their state.
                treeViewdiagmpu.SelectedNode.ExpandAll();
                treeViewdiagepu0.SelectedNode = this.treeViewdiagepu0.Nodes[0];
                // Only this MC12 branch selects and expands the output diagnostic tree; the MC20
                // branch does not touch it.
                treeViewdiagepu0.SelectedNode.ExpandAll();
            }


            // This is a separate if, not an else. The MC20 layout has no CANopen or radar roots
            // and adds nothing to treeViewdiagepu0.
            if (e.tarMoule.ModuleType == ModuleType.TYPE_MC20) // TYPE_MC20 模块：增加其输入与诊断信息
            {
                TreeNode snodeEtherNet = new TreeNode();
                // The Name and Text are the same as the MC12 Modbus TCP root, so text matching
                // cannot tell roots made by the two branches apart.
                snodeEtherNet.Name = "ModbusTCPinputs";
                snodeEtherNet.Text = "Modbus TCP inputs";
                snodeEtherNet.Tag = "TYPE_MC20";
                snodeEtherNet.ImageKey = snodeEtherNet.Tag.ToString();
                snodeEtherNet.SelectedImageKey = snodeEtherNet.Tag.ToString();
                treeView_MPU_input.Nodes.Add(snodeEtherNet);

                TreeNode snodeRTUNet = new TreeNode();
                // The Modbus RTU root exists only for MC20.
                snodeRTUNet.Name = "ModbusRTUinputs";
                snodeRTUNet.Text = "Modbus RTU inputs";
                snodeRTUNet.Tag = "TYPE_MC20";
                snodeRTUNet.ImageKey = snodeRTUNet.Tag.ToString();
                snodeRTUNet.SelectedImageKey = snodeRTUNet.Tag.ToString();
                treeView_MPU_input.Nodes.Add(snodeRTUNet);

                for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++) // 增加二级目录
                {
                    // Any root with this text gets 12 new sets; with a freshly added root,
                    // positions match as in the MC12 branch.
                    if (treeView_MPU_input.Nodes[i].Text == "Modbus TCP inputs")
                    {
                        for (int j = 0; j < 12; j++)  // 输入路数，暂定 12 组
                        {
                            TreeNode snode_input_set = new TreeNode();
                            snode_input_set.Name = "Inputset" + j.ToString();
                            snode_input_set.Text = "Input set " + j.ToString();
                            snode_input_set.Tag = Properties.Resources.excommuni;
                            snode_input_set.ImageKey = snode_input_set.Tag.ToString();
                            snode_input_set.SelectedImageKey = snode_input_set.Tag.ToString();
                            treeView_MPU_input.Nodes[i].Nodes.Add(snode_input_set);

                            for (int k = 0; k < 8; k++)
                            {
                                TreeNode snode_can_input = new TreeNode();
                                // The leaf names are identical to MC12's Modbus TCP leaves. For
                                // example, j=11 and k=0 give "Modbus TCP.Input set 11.0.0".
                                snode_can_input.Name = "Modbus TCP.Input set " + j.ToString() + "." + k.ToString() + "." + k.ToString();
                                snode_can_input.Text = "Modbus TCP.Input set " + j.ToString() + "." + k.ToString() + "." + k.ToString();
                                snode_can_input.Tag = Properties.Resources.excommuni;
                                snode_can_input.ImageKey = snode_can_input.Tag.ToString();
                                snode_can_input.SelectedImageKey = snode_can_input.Tag.ToString();
                                treeView_MPU_input.Nodes[i].Nodes[j].Nodes.Add(snode_can_input);
                            }
                        }
                    }

                    // The RTU root gets the same 12×8 structure, 96 leaves.
                    if (treeView_MPU_input.Nodes[i].Text == "Modbus RTU inputs")
                    {
                        for (int j = 0; j < 12; j++)   // 输入路数，暂定 12 组
                        {
                            TreeNode snode_input_set = new TreeNode();
                            snode_input_set.Name = "Inputset" + j.ToString();
                            snode_input_set.Text = "Input set " + j.ToString();
                            snode_input_set.Tag = Properties.Resources.excommuni;
                            snode_input_set.ImageKey = snode_input_set.Tag.ToString();
                            snode_input_set.SelectedImageKey = snode_input_set.Tag.ToString();
                            treeView_MPU_input.Nodes[i].Nodes.Add(snode_input_set);

                            for (int k = 0; k < 8; k++)
                            {
                                TreeNode snode_modbus_input = new TreeNode();
                                // For example, j=2 and k=6 give "Modbus RTU.Input set 2.6.6".
                                snode_modbus_input.Name = "Modbus RTU.Input set " + j.ToString() + "." + k.ToString() + "." + k.ToString();
                                snode_modbus_input.Text = "Modbus RTU.Input set " + j.ToString() + "." + k.ToString() + "." + k.ToString();
                                snode_modbus_input.Tag = Properties.Resources.excommuni;
                                snode_modbus_input.ImageKey = snode_modbus_input.Tag.ToString();
                                snode_modbus_input.SelectedImageKey = snode_modbus_input.Tag.ToString();
                                treeView_MPU_input.Nodes[i].Nodes[j].Nodes.Add(snode_modbus_input);
                            }
                        }
                    }
                }

                // 增加诊断故障树
                TreeNode snode = new TreeNode();
                // The module root of the diagnostic input tree for MC20 takes only the module name
                // as text, with no key.
                snode.Text = e.tarMoule.ModuleName;
                snode.Tag = "TYPE_MC20";
                snode.ImageKey = snode.Tag.ToString();
                snode.SelectedImageKey = snode.Tag.ToString();
                treeViewdiagmpu.Nodes.Add(snode);

                // MC20 diagnostic leaves share the input image key, as in MC12.
                string strrectangle = Properties.Resources.diagnosticinput; // 图片类型相同

                TreeNode snode1 = new TreeNode();// 增加模块配置合法
                // The naming pattern is the same as in MC12: resource text, "." and the module
                // name.
                string strname = Properties.Resources.validConfig + "." + e.tarMoule.ModuleName;
                snode1.Text = strname;
                snode1.Name = strname;
                snode1.Tag = strrectangle;
                snode1.ImageKey = snode1.Tag.ToString();
                snode1.SelectedImageKey = snode1.Tag.ToString();
                // The leaves attach to the tree's first root, which is snode only if
                // treeViewdiagmpu started empty.
                treeViewdiagmpu.Nodes[0].Nodes.Add(snode1);

                TreeNode snode2 = new TreeNode();// 增加有故障
                strname = Properties.Resources.haveFault + "." + e.tarMoule.ModuleName;
                snode2.Text = strname;
                snode2.Name = strname;
                snode2.Tag = strrectangle;
                snode2.ImageKey = snode2.Tag.ToString();
                snode2.SelectedImageKey = snode2.Tag.ToString();
                treeViewdiagmpu.Nodes[0].Nodes.Add(snode2);

                // Twenty input fault entries are added, numbered 1 to 20, against 12 for MC12.
                for (int i = 0; i < 20; i++) // 电源的20个输入信号
                {
                    TreeNode snode_InputFault = new TreeNode();
                    strname = Properties.Resources.input + (i + 1).ToString() + Properties.Resources.fault + "." + e.tarMoule.ModuleName;
                    snode_InputFault.Text = strname;
                    snode_InputFault.Name = strname;
                    snode_InputFault.Tag = strrectangle;
                    snode_InputFault.ImageKey = snode_InputFault.Tag.ToString();
                    snode_InputFault.SelectedImageKey = snode_InputFault.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(snode_InputFault);
                }

                // 电源的10个双通道诊断故障
                for (int i = 0; i < 10; i++)
                {
                    TreeNode snode_DoubleFault = new TreeNode();
                    // Ten dual-channel entries are added, numbered 1 to 10.
                    strname = Properties.Resources.doubleChannelUppercase + (i + 1).ToString() + Properties.Resources.fault + "." + e.tarMoule.ModuleName;
                    snode_DoubleFault.Text = strname;
                    snode_DoubleFault.Name = strname;
                    snode_DoubleFault.Tag = strrectangle;
                    snode_DoubleFault.ImageKey = snode_DoubleFault.Tag.ToString();
                    snode_DoubleFault.SelectedImageKey = snode_DoubleFault.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(snode_DoubleFault);
                }

                // 增加非安全输出故障
                for (int i = 0; i < 8; i++)
                {
                    TreeNode snode_unsafe_outputfault = new TreeNode();
                    // Eight outputs get a 24V entry, then the next loop adds a 0V entry for each,
                    // as in MC12.
                    strname = Properties.Resources.output + (i + 1).ToString() + Properties.Resources.shortTo24V + "." + e.tarMoule.ModuleName; // 八个开关量输出
                    snode_unsafe_outputfault.Text = strname;
                    snode_unsafe_outputfault.Name = strname;
                    snode_unsafe_outputfault.Tag = strrectangle;
                    snode_unsafe_outputfault.ImageKey = snode_unsafe_outputfault.Tag.ToString();
                    snode_unsafe_outputfault.SelectedImageKey = snode_unsafe_outputfault.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(snode_unsafe_outputfault);
                }

                // This is the 0V pass over the same eight outputs.
                for (int i = 0; i < 8; i++)
                {
                    TreeNode snode_unsafe_outputfault = new TreeNode();
                    strname = Properties.Resources.output + (i + 1).ToString() + Properties.Resources.shortTo0V + "." + e.tarMoule.ModuleName; // 八个开关量输出
                    snode_unsafe_outputfault.Text = strname;
                    snode_unsafe_outputfault.Name = strname;
                    snode_unsafe_outputfault.Tag = strrectangle;
                    snode_unsafe_outputfault.ImageKey = snode_unsafe_outputfault.Tag.ToString();
                    snode_unsafe_outputfault.SelectedImageKey = snode_unsafe_outputfault.Tag.ToString();
                    treeViewdiagmpu.Nodes[0].Nodes.Add(snode_unsafe_outputfault);
                }
                // MC20 leaves under the first root total 48: 2 + 20 + 10 + 16. There are no
                // encoder, user-defined or radar entries.
                treeViewdiagmpu.SelectedNode = this.treeViewdiagmpu.Nodes[0];
                treeViewdiagmpu.SelectedNode.ExpandAll();
            }
        }
        #endregion

        #region 增加2路的EPU模块
        /// <summary>
        /// Builds one 24-signal channel in each direction between the MPU and the EPU numbered
        /// e.tarMoule.TotalOrderNum, with four matching roots in four trees. ModuleType is not
        /// checked; it only supplies the root tags, and so the root icons. Names on one side equal
        /// names on the other: "s5.MPU-&gt;EPU[2]" is both an MPU output and an EPU0 input.
        /// </summary>
        private void AddTYPE_EX_EN(HardChangeEventArgs e)
        {
            TreeNode treeNode_MPU_input = new TreeNode();   // 增加MPU输入树目录
            // Name and Text differ in form. For TotalOrderNum 2 they are "From EPU2" and "From
            // EPU[2]".
            treeNode_MPU_input.Name = "From EPU" + Convert.ToString(e.tarMoule.TotalOrderNum);
            treeNode_MPU_input.Text = "From EPU[" + Convert.ToString(e.tarMoule.TotalOrderNum) + "]";
            treeNode_MPU_input.Tag = e.tarMoule.ModuleType.ToString();
            treeNode_MPU_input.ImageKey = treeNode_MPU_input.Tag.ToString();
            treeNode_MPU_input.SelectedImageKey = treeNode_MPU_input.Tag.ToString();
            treeView_MPU_input.Nodes.Add(treeNode_MPU_input);

            // The root is found again by its bracketed text. If two calls use the same
            // TotalOrderNum, both roots with that text each receive another 24 children.
            for (int i = 0; i < treeView_MPU_input.Nodes.Count; i++) // 增加二级目录
            {
                if (treeView_MPU_input.Nodes[i].Text == "From EPU[" + Convert.ToString(e.tarMoule.TotalOrderNum) + "]")
                {
                    // Signals are numbered s0 to s23.
                    for (int j = 0; j < 24; j++)
                    {
                        TreeNode snode_input1 = new TreeNode();
                        // For example, with order number 2 and j=5 the name is "s5.EPU[2]->MPU".
                        // The same name is used for the EPU0 "To MPU" output further down.
                        snode_input1.Name = "s" + Convert.ToString(j) + ".EPU[" + Convert.ToString(e.tarMoule.TotalOrderNum) + "]->MPU";
                        snode_input1.Text = "s" + Convert.ToString(j) + ".EPU[" + Convert.ToString(e.tarMoule.TotalOrderNum) + "]->MPU";
                        snode_input1.Tag = Properties.Resources.singlebytesr;
                        snode_input1.ImageKey = snode_input1.Tag.ToString();
                        snode_input1.SelectedImageKey = snode_input1.Tag.ToString();
                        // Children are added to the matched root Nodes[i], not to a fixed index,
                        // so other roots in the tree do not shift where they go.
                        treeView_MPU_input.Nodes[i].Nodes.Add(snode_input1);
                    }
                }
            }

            TreeNode treeNode_MPU_output = new TreeNode();   // 增加MPU输出树目录
            // The output-side root's Name has no space ("ToEPU2") while its Text reads "To
            // EPU[2]".
            treeNode_MPU_output.Name = "ToEPU" + Convert.ToString(e.tarMoule.TotalOrderNum);
            treeNode_MPU_output.Text = "To EPU[" + Convert.ToString(e.tarMoule.TotalOrderNum) + "]";
            treeNode_MPU_output.Tag = e.tarMoule.ModuleType.ToString();
            treeNode_MPU_output.ImageKey = treeNode_MPU_output.Tag.ToString();
            treeNode_MPU_output.SelectedImageKey = treeNode_MPU_output.Tag.ToString();
            tv_MPU_output.Nodes.Add(treeNode_MPU_output);

            for (int i = 0; i < tv_MPU_output.Nodes.Count; i++) // 增加二级目录
            {
                if (tv_MPU_output.Nodes[i].Text == "To EPU[" + Convert.ToString(e.tarMoule.TotalOrderNum) + "]")
                {
                    for (int j = 0; j < 24; j++)
                    {
                        TreeNode snode_output1 = new TreeNode();
                        // For example, "s5.MPU->EPU[2]" is the name repeated under the EPU0 "From
                        // MPU" root.
                        snode_output1.Name = "s" + Convert.ToString(j) + ".MPU->EPU[" + Convert.ToString(e.tarMoule.TotalOrderNum) + "]";
                        snode_output1.Text = "s" + Convert.ToString(j) + ".MPU->EPU[" + Convert.ToString(e.tarMoule.TotalOrderNum) + "]";
                        snode_output1.Tag = Properties.Resources.singlebytesr;
                        snode_output1.ImageKey = snode_output1.Tag.ToString();
                        snode_output1.SelectedImageKey = snode_output1.Tag.ToString();
                        tv_MPU_output.Nodes[i].Nodes.Add(snode_output1);
                    }
                }
            }

            // The EPU0 input tree gets a system root whose Text comes from resources. Its Name
            // stays fixed as "FromSystem".
            TreeNode treeNode_EPU_input0System = new TreeNode();   // 增加EPU0输入树目录
            treeNode_EPU_input0System.Name = "FromSystem";
            treeNode_EPU_input0System.Text = Properties.Resources.from_system;
            treeNode_EPU_input0System.Tag = e.tarMoule.ModuleType.ToString();
            treeNode_EPU_input0System.ImageKey = treeNode_EPU_input0System.Tag.ToString();
            treeNode_EPU_input0System.SelectedImageKey = treeNode_EPU_input0System.Tag.ToString();
            // This root is added first, so it is Nodes[0] when the tree was empty.
            treeView_EPU0_input.Nodes.Add(treeNode_EPU_input0System);

            TreeNode snode_input2 = new TreeNode();// 增加EPU输入树目录
            // This root receives the 24 MPU-to-EPU signals.
            snode_input2.Name = "FromMPU";
            snode_input2.Text = "From MPU";
            snode_input2.Tag = e.tarMoule.ModuleType.ToString();
            snode_input2.ImageKey = snode_input2.Tag.ToString();
            snode_input2.SelectedImageKey = snode_input2.Tag.ToString();
            treeView_EPU0_input.Nodes.Add(snode_input2);

            for (int i = 0; i < treeView_EPU0_input.Nodes.Count; i++) // 增加二级目录
            {
                // The Text is compared with the literal "From MPU", the same value set above.
                if (treeView_EPU0_input.Nodes[i].Text == "From MPU")
                {
                    for (int j = 0; j < 24; j++)
                    {
                        TreeNode snode_input1 = new TreeNode();
                        // These names equal the MPU output names built above for the same order
                        // number.
                        snode_input1.Name = "s" + Convert.ToString(j) + ".MPU->EPU[" + Convert.ToString(e.tarMoule.TotalOrderNum) + "]";
                        snode_input1.Text = "s" + Convert.ToString(j) + ".MPU->EPU[" + Convert.ToString(e.tarMoule.TotalOrderNum) + "]";
                        snode_input1.Tag = Properties.Resources.singlebytesr;
                        snode_input1.ImageKey = snode_input1.Tag.ToString();
                        snode_input1.SelectedImageKey = snode_input1.Tag.ToString();
                        treeView_EPU0_input.Nodes[i].Nodes.Add(snode_input1);
                    }
                }

                // The comparison uses the same resource string assigned as the root's Text, so it
                // matches the root added above.
                if (treeView_EPU0_input.Nodes[i].Text == Properties.Resources.from_system)   // 增加二级目录
                {
                    // Two constants are added: j=0 gives Constant0 and j=1 gives Constant1.
                    for (int j = 0; j < 2; j++)
                    {
                        TreeNode snode_constant = new TreeNode();
                        if (j == 0)
                        {
                            snode_constant.Text = Properties.Resources.Constant0;
                            snode_constant.Name = Properties.Resources.Constant0;
                        }
                        else
                        {
                            snode_constant.Text = Properties.Resources.Constant1;
                            snode_constant.Name = Properties.Resources.Constant1;
                        }
                        // The tag is the constant's own text, so the ImageList needs keys equal to
                        // those two resource strings.
                        snode_constant.Tag = snode_constant.Text;
                        snode_constant.ImageKey = snode_constant.Tag.ToString();
                        snode_constant.SelectedImageKey = snode_constant.Tag.ToString();
                        treeView_EPU0_input.Nodes[i].Nodes.Add(snode_constant);
                    }
                }
            }

            // The EPU0 output root collects the signals sent back to the MPU.
            TreeNode snode_output5 = new TreeNode();   // 增加EPU输出树目录
            snode_output5.Name = "ToMPU";
            snode_output5.Text = "To MPU";
            snode_output5.Tag = e.tarMoule.ModuleType.ToString();
            snode_output5.ImageKey = snode_output5.Tag.ToString();
            snode_output5.SelectedImageKey = snode_output5.Tag.ToString();
            tv_EPU0_output.Nodes.Add(snode_output5);

            for (int i = 0; i < tv_EPU0_output.Nodes.Count; i++) // 增加二级目录
            {
                if (tv_EPU0_output.Nodes[i].Text == "To MPU")
                {
                    for (int j = 0; j < 24; j++)
                    {
                        TreeNode snode_output1 = new TreeNode();
                        // These names equal the MPU input names "sN.EPU[n]->MPU", closing the loop
                        // between the two sides.
                        snode_output1.Name = "s" + Convert.ToString(j) + ".EPU[" + Convert.ToString(e.tarMoule.TotalOrderNum) + "]->MPU";
                        snode_output1.Text = "s" + Convert.ToString(j) + ".EPU[" + Convert.ToString(e.tarMoule.TotalOrderNum) + "]->MPU";
                        snode_output1.Tag = Properties.Resources.singlebytesr;
                        snode_output1.ImageKey = snode_output1.Tag.ToString();
                        snode_output1.SelectedImageKey = snode_output1.Tag.ToString();
                        tv_EPU0_output.Nodes[i].Nodes.Add(snode_output1);
                    }
                }
            }

            // Only the first root's subtree is expanded. With an empty starting tree that root is
            // "From System", and the 24 "From MPU" entries stay collapsed.
            treeView_EPU0_input.SelectedNode = this.treeView_EPU0_input.Nodes[0];
            treeView_EPU0_input.SelectedNode.ExpandAll();
            // The first root of the output tree is "To MPU" when that tree was empty before.
            tv_EPU0_output.SelectedNode = this.tv_EPU0_output.Nodes[0];
            tv_EPU0_output.SelectedNode.ExpandAll();

        }
        #endregion

        #region 删除指定的模块
        /// <summary>
        /// The argument e is not used; all four signal trees are emptied whatever module it names.
        /// The diagnostic trees treeViewdiagmpu and treeViewdiagepu0 are not touched, so entries
        /// added to them by AddExcinput remain.
        /// </summary>
        private void DelTYPE_MC(HardChangeEventArgs e)
        {
            // Clear drops every root, including those from other modules, so a later Add* call
            // starts these trees from an empty state that matches their Nodes[0] and Nodes[j]
            // positions.
            treeView_MPU_input.Nodes.Clear();           // 清除输入树
            tv_MPU_output.Nodes.Clear();                // 清除输出树
            treeView_EPU0_input.Nodes.Clear();			// 清除EPU 输入树
            tv_EPU0_output.Nodes.Clear();				// 清除EPU 输出树
        }
        #endregion
    }
}
