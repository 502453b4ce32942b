/*
 * Handles dragging items out of the toolbox trees and keeps the module and I/O trees in step with
 * the hardware layout. The ItemDrag handler reads the source tree's Tag and the node name, checks
 * module-count limits on the active HardwareGraphic, and then starts a drag carrying a new
 * DevModule or DevElement. After an element drag ends, it looks for that element in the hardware
 * graphic and sets its module type attribute. The remaining methods find the DalvaZa view on a tab
 * page, push a supply voltage to a module's encoder elements, read a little-endian int from bytes,
 * and rebuild the MPU and EPU0 trees when a main module is set.
 */
using System;
using System.Windows.Forms;
using DORROVAN;
using PrideTro;

namespace GarroLix
{
    public partial class FrmMain : Form
    {
        private void treeView_mnModule_exModule_element_ItemDrag(object sender, ItemDragEventArgs e)//拖拽
        {
            // In run mode the layout can't be edited, so no drag starts.
            if (BGGraph.s_mode == GraphMode.MODE_RUN)
                return;

            HardwareGraphic activeHardwareDalvaZa = pnlhc_hwc_center.GetHardWareGraphic();
            TreeNode node = (TreeNode)e.Item;
            // The tree's Tag tells which toolbox the node came from. MMTree and EMTree produce
            // modules, ElementTree produces elements, and any other tag does nothing.
            string tag = (string)node.TreeView.Tag;
            if (tag == "MMTree" || tag == "EMTree")
            {
                IDataObject data = new DataObject();

                //根据Item名称，生成不同的DevMudule
                DevModule dragDevice;

                //模块                
                if (node.Name == BGCommonDef.s_mc12ReplacementName)
                {
                    // Only one main module (MC12 or MC20) may be placed, so a second one is
                    // ignored without a message.
                    if (activeHardwareDalvaZa.ContainsMainModule)
                        return;
                    dragDevice = new DevModule("MC12");
                    data.SetData("MC12", dragDevice);
                }
                else if (node.Name == BGCommonDef.s_mc20ReplacementName)
                {
                    if (activeHardwareDalvaZa.ContainsMainModule)
                        return;
                    dragDevice = new DevModule("MC20");
                    data.SetData("MC20", dragDevice);
                }
                else if (node.Name == BGCommonDef.s_en0000ReplacementName)
                {
                    // Refuses a new EN0000 when two are already present, when there are no EN
                    // modules and at least 13 IO modules, or when there is one EN module and at
                    // least 11 IO modules. For example, with 1 EN and 11 IO the message shows and
                    // no drag starts.
                    if (activeHardwareDalvaZa.ENModuleCount == 2 || (activeHardwareDalvaZa.ENModuleCount == 0 && activeHardwareDalvaZa.IOModuleCount >= 13) || (activeHardwareDalvaZa.ENModuleCount == 1 && activeHardwareDalvaZa.IOModuleCount >= 11))
                    {
                        MessageBox.Show(BGCommonDef.s_en0000ReplacementName + Properties.Resources.moduleNumLmt, Properties.Resources.tip, MessageBoxButtons.OK);
                        return;
                    }
                    dragDevice = new DevModule("EN0000");
                    data.SetData("EN0000", dragDevice);
                }
                else
                {
                    // Any other node name becomes an IO0842. It is refused when the IO count
                    // equals 14, 12 or 10 for 0, 1 or 2 EN modules; for example, 2 EN and 10 IO
                    // shows the limit message.
                    if ((activeHardwareDalvaZa.ENModuleCount == 0 && activeHardwareDalvaZa.IOModuleCount == 14) || (activeHardwareDalvaZa.ENModuleCount == 1 && activeHardwareDalvaZa.IOModuleCount == 12) || (activeHardwareDalvaZa.ENModuleCount == 2 && activeHardwareDalvaZa.IOModuleCount == 10))
                    {
                        MessageBox.Show(BGCommonDef.s_io0842ReplacementName + Properties.Resources.moduleNumLmt, Properties.Resources.tip, MessageBoxButtons.OK);
                        return;
                    }
                    dragDevice = new DevModule("IO0842");
                    data.SetData("IO0842", dragDevice);
                }
                // The data format key is the same string as the module type, so each module kind
                // is carried under its own format name.
                DoDragDrop(data, DragDropEffects.Scroll | DragDropEffects.Link | DragDropEffects.Move | DragDropEffects.Copy);

            }
            else if (tag == "ElementTree")
            {
                IDataObject data = new DataObject();
                DevElement dragDevice;
                //模块属性选择
                string hardModuleType = "";
                string hardElementType = "";
                // Element nodes must sit at least two levels deep: the parent gives the element
                // type and the grandparent gives the module type. Top-level and first-level nodes
                // return without a drag.
                if (node.Parent != null && node.Parent.Parent != null)
                {
                    hardElementType = node.Parent.Name;
                    hardModuleType = node.Parent.Parent.Name;
                }
                else return;




                dragDevice = new DevElement(hardModuleType, hardElementType, node.Text);
                data.SetData("Element", dragDevice);
                // DoDragDrop blocks until the drop finishes or is cancelled, so the scan below
                // sees the layout as it is after the drop.
                DoDragDrop(data, DragDropEffects.Copy);
                HardwareGraphic hardwareGraphic = activeHardwareDalvaZa;
                int i = 0, j = 0;
                for (i = 0; i < hardwareGraphic.ModuleCount; i++)
                {
                    for (j = 0; j < hardwareGraphic[i].ElementCount; j++)
                    {
                        // When the dragged element is found under a module, ModuleType becomes 0
                        // for an MC12 or MC20 host and 1 for any other. If it is never found, for
                        // instance after a cancelled drop, the attribute is left unchanged.
                        if (dragDevice == hardwareGraphic[i][j])
                        {
                            if (hardwareGraphic[i].ModuleType.ToString() == "TYPE_MC12" || hardwareGraphic[i].ModuleType.ToString() == "TYPE_MC20")
                            {
                                dragDevice.HardwareAttributes.ModuleType = 0;
                            }
                            else
                            {
                                dragDevice.HardwareAttributes.ModuleType = 1;
                            }
                        }
                    }
                }

            }
        }



        public DalvaZa.DalvaZa GetGraphicViewFromTabPage(TabPage tabPage)
        {
            // Only an exact DalvaZa type matches, not a subclass. Returns null if the page holds
            // none.
            foreach (Control c in tabPage.Controls)
            {
                if (c.GetType() == typeof(DalvaZa.DalvaZa))
                {
                    return (DalvaZa.DalvaZa)c;
                }
            }
            return null;
        }



        /// <summary>
        /// First updates the module's power pin image, then sets Service_voltage on encoder
        /// elements only. Elements with any other name are left alone.
        /// </summary>
        public void change_service_voltage(int service_voltage, DevModule devModule)
        {
            devModule.changepowerpinimage(service_voltage);
            for (int j = 0; j < devModule.DevElements.Count; j++)//改一下电压值
            {
                // Each encoder kind is matched by its Chinese and English display names, safety
                // and non-safety, so the update works in either UI language. The cast type has to
                // match the kind's attributes class.
                switch (devModule.DevElements[j].Name)
                {
                    case "安全增量编码器":
                    case "Safety AB enc":
                    case "非安全增量编码器":
                    case "Non-safety AB enc":
                        (devModule.DevElements[j].HardwareAttributes as ABIEncdrAttributes).Service_voltage = service_voltage;
                        break;
                    case "安全正余弦编码器":
                    case "Safety sin/cos enc":
                    case "非安全正余弦编码器":
                    case "Non-safety sin/cos enc":
                        (devModule.DevElements[j].HardwareAttributes as SCEncdrAttributes).Service_voltage = service_voltage;
                        break;
                    case "安全SSI编码器":
                    case "Safety SSI enc":
                    case "非安全SSI编码器":
                    case "Non-safety SSI enc":
                        (devModule.DevElements[j].HardwareAttributes as SSIEncdrAttributes).Service_voltage = service_voltage;
                        break;
                }
            }
        }

        //byte[]转int类型
        public static int bytesToInt(byte[] src, int offset)
        {
            // Little-endian: the byte at offset is least significant. For example, bytes 0x01,
            // 0x02, 0x00, 0x00 give 0x0201 = 513. If the fourth byte is 0x80 or above, the result
            // is negative. offset+3 must lie within src, or indexing throws.
            int value;
            value = (int)((src[offset] & 0xFF)
                    | ((src[offset + 1] & 0xFF) << 8)
                    | ((src[offset + 2] & 0xFF) << 16)
                    | ((src[offset + 3] & 0xFF) << 24));
            return value;
        }


        /// <summary>
        /// Clears the MPU and EPU0 input, output and diagnostic trees. Only the MPU input and
        /// output trees are refilled here; the EPU0 trees and both diagnostic trees stay empty.
        /// </summary>
        private void AddTYPE_MC(HardChangeEventArgs e)
        {
            treeView_MPU_input.Nodes.Clear();//清空树中MPU所有输入和输出
            tv_MPU_output.Nodes.Clear();
            treeViewdiagmpu.Nodes.Clear();

            treeView_EPU0_input.Nodes.Clear();//清空树中EPU所有输入和输出
            tv_EPU0_output.Nodes.Clear();
            treeViewdiagepu0.Nodes.Clear();
            TreeNode fromsystim = new TreeNode();//来自系统输入
            fromsystim.Name = "FromSystem";
            fromsystim.Text = Properties.Resources.from_system;
            // Tag and image keys use the main module's type string, so the root node's icon
            // follows the module that was placed.
            fromsystim.Tag = e.tarMoule.ModuleType.ToString();
            fromsystim.ImageKey = fromsystim.Tag.ToString();
            fromsystim.SelectedImageKey = fromsystim.Tag.ToString();
            this.treeView_MPU_input.Nodes.Add(fromsystim);//重新把来自系统的节点加上
            // Since the tree was just cleared, the only match by text is the FromSystem node added
            // above. It gets exactly two children, Constant0 and Constant1.
            for (int i = 0; i < this.treeView_MPU_input.Nodes.Count; i++)
            {
                if (this.treeView_MPU_input.Nodes[i].Text == Properties.Resources.from_system)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        TreeNode node = new TreeNode();
                        if (j == 0)
                        {
                            node.Name = Properties.Resources.Constant0;
                            node.Text = Properties.Resources.Constant0;
                        }
                        else
                        {
                            node.Name = Properties.Resources.Constant1;
                            node.Text = Properties.Resources.Constant1;
                        }
                        node.Tag = node.Text;
                        node.ImageKey = node.Tag.ToString();
                        node.SelectedImageKey = node.Tag.ToString();
                        this.treeView_MPU_input.Nodes[i].Nodes.Add(node);//重新把常数添加进去
                    }
                }
            }
            TreeNode runningresult = new TreeNode();//运算结果数值输出
            runningresult.Name = "RunningResult";
            runningresult.Text = Properties.Resources.result_value;
            runningresult.Tag = e.tarMoule.ModuleType.ToString();
            runningresult.ImageKey = runningresult.Tag.ToString();
            runningresult.SelectedImageKey = runningresult.Tag.ToString();
            this.tv_MPU_output.Nodes.Add(runningresult);//重新把运行结果添加上
            for (int i = 0; i < this.tv_MPU_output.Nodes.Count; i++)
            {
                if (this.tv_MPU_output.Nodes[i].Text == Properties.Resources.result_value)
                {
                    // Adds 60 result nodes numbered 0 to 59, each with 8 children j.0 to j.7, for
                    // 480 leaves in all. Chinese names have no space after the prefix, while other
                    // languages add one: result + "5.3" versus result + " 5.3".
                    for (int j = 0; j < 60; j++)
                    {
                        TreeNode node = new TreeNode();
                        if (DAHelper.s_languageType == LangType.CHINESE)
                        {
                            node.Name = Properties.Resources.result + System.Convert.ToString(j);
                            node.Text = Properties.Resources.result + System.Convert.ToString(j);
                        }
                        else
                        {
                            node.Name = Properties.Resources.result + " " + System.Convert.ToString(j);
                            node.Text = Properties.Resources.result + " " + System.Convert.ToString(j);
                        }

                        node.Tag = Properties.Resources.result_value;
                        node.ImageKey = node.Tag.ToString();
                        node.SelectedImageKey = node.Tag.ToString();
                        this.tv_MPU_output.Nodes[i].Nodes.Add(node);//重新把运行结果添加上
                        for (int h = 0; h < 8; h++)
                        {
                            TreeNode node2 = new TreeNode();
                            if (DAHelper.s_languageType == LangType.CHINESE)
                            {
                                node2.Text = Properties.Resources.result + System.Convert.ToString(j) + "." + System.Convert.ToString(h);
                                node2.Name = Properties.Resources.result + System.Convert.ToString(j) + "." + System.Convert.ToString(h);
                            }
                            else
                            {
                                node2.Text = Properties.Resources.result + " " + System.Convert.ToString(j) + "." + System.Convert.ToString(h);
                                node2.Name = Properties.Resources.result + " " + System.Convert.ToString(j) + "." + System.Convert.ToString(h);
                            }
                            node2.Tag = Properties.Resources.result_value;
                            node2.ImageKey = node2.Tag.ToString();
                            node2.SelectedImageKey = node2.Tag.ToString();
                            // Nodes[j] works because result nodes are appended in loop order, so
                            // index j is result j.
                            this.tv_MPU_output.Nodes[i].Nodes[j].Nodes.Add(node2);//把结果进行细分
                        }
                    }
                }
            }
            // Nodes[0] is the FromSystem node, because the tree was cleared and it was the first
            // node added.
            this.treeView_MPU_input.SelectedNode = this.treeView_MPU_input.Nodes[0];//来自系统下常数始终被选中
            this.treeView_MPU_input.SelectedNode.ExpandAll();//常数一直展开
        }
    }
}
