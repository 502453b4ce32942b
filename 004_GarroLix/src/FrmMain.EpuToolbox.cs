/*
 * Builds the hidden right-hand toolbox panel for one EPU in the logic editor. The panel has four
 * collapsible sections, for input elements, function blocks, output elements and diagnostics, and
 * each section holds a TreeView. Drag events from all four trees go to shared FrmMain handlers.
 * The function-block tree is the only one filled here: it takes its entries from the first four
 * lists of m_lstlstEPUFBInfo. The `sub` argument goes into Tags and the outer panel name, and
 * `total` goes into tree and list names, so other code can find these controls by name or tag.
 */
using DORROVAN;
using PrideTro;
using DalvaZa;
using GarroLix.Properties;
using StateShowGP;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using UIControls;



namespace GarroLix
{
    public partial class FrmMain : Form
		{
			#region 基本逻辑组件，功能块

			#region 创建EPU图元界面
			/// <summary>
			/// EPU
			/// </summary>
			private Panel AddPanelRight(string sub,string total,string type)
			{
				#region  新建treeView控件，界面控件

				#region  工具箱中元素
				// Input-element tree. It is created empty here and shares imageList_element with
				// the output and diagnostic trees, with image 0 as the default. For example, sub
				// "1" and total "3" give Tag "EPU1InputTree" and Name "treeView_EPU3_input".
				TreeView treeView_MPU_input=new TreeView();
				treeView_MPU_input.BorderStyle = BorderStyle.None;
				treeView_MPU_input.Dock = DockStyle.Fill;
				treeView_MPU_input.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				treeView_MPU_input.ImageIndex = 0;
				treeView_MPU_input.ImageList = imageList_element;
				treeView_MPU_input.Location = new Point(0, 0);
				treeView_MPU_input.Name = "treeView_EPU" + total+"_input";
				treeView_MPU_input.SelectedImageIndex = 0;
				treeView_MPU_input.Size = new Size(198, 432);
				treeView_MPU_input.TabIndex = 3;
				treeView_MPU_input.Tag = "EPU" + sub + "InputTree";
				// ItemDrag starts a drag through OnTreeViewItemDrag, and QueryContinueDrag uses
				// the same handler on all four trees. MouseDown goes to
				// treeView_lgcUnit_IOD_MouseDown on the input, output and diagnostic trees, but
				// not on the function-block tree.
				treeView_MPU_input.ItemDrag += OnTreeViewItemDrag;
				treeView_MPU_input.QueryContinueDrag += treeView_MPU_input_QueryContinueDrag;
				treeView_MPU_input.MouseDown += treeView_lgcUnit_IOD_MouseDown;
			#endregion
				#region  功能块元素

				// Function-block tree. It gets its own image list, imageList_EPU_function, and its
				// node images are set by position further down.
				TreeView treeView1 = new TreeView();
				treeView1.BorderStyle = BorderStyle.None;
				treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
				treeView1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
				treeView1.Location = new Point(0, 0);

				// Four category nodes, named "fb0" to "fb3", with captions taken from the resource
				// strings. Category k is filled from m_lstlstEPUFBInfo[k].
				TreeNode newNode0 = new TreeNode();
				newNode0.Name = "fb0";
				newNode0.Text = global::GarroLix.Properties.Resources.basicLogic;
				TreeNode newNode1 = new TreeNode();
				newNode1.Name = "fb1";
				newNode1.Text = global::GarroLix.Properties.Resources.motionLogic;
				TreeNode newNode2 = new TreeNode();
				newNode2.Name = "fb2";
				newNode2.Text = global::GarroLix.Properties.Resources.lidarLogic;
				TreeNode newNode3 = new TreeNode();
				newNode3.Name = "fb3";
				newNode3.Text = global::GarroLix.Properties.Resources.converter;

				// Each child is named "fb" + category digit + position, so item 12 of category 1
				// becomes "fb112". The displayed text is the block's _sFBName. An empty list
				// leaves that category with no children, but the category node is still shown.
				for (int i = 0; i < m_lstlstEPUFBInfo[0].Count; i++)
				{
					TreeNode newNode = new TreeNode();
					newNode.Name = "fb0" + i.ToString();
					newNode.Text = m_lstlstEPUFBInfo[0][i]._sFBName;
					newNode0.Nodes.Add(newNode);
				}

				for (int i = 0; i < m_lstlstEPUFBInfo[1].Count; i++)
				{
					TreeNode newNode = new TreeNode();
					newNode.Name = "fb1" + i.ToString();
					newNode.Text = m_lstlstEPUFBInfo[1][i]._sFBName;
					newNode1.Nodes.Add(newNode);
				}

				for (int i = 0; i < m_lstlstEPUFBInfo[2].Count; i++)
				{
					TreeNode newNode = new TreeNode();
					newNode.Name = "fb2" + i.ToString();
					newNode.Text = m_lstlstEPUFBInfo[2][i]._sFBName;
					newNode2.Nodes.Add(newNode);
				}

				for (int i = 0; i < m_lstlstEPUFBInfo[3].Count; i++)
				{
					TreeNode newNode = new TreeNode();
					newNode.Name = "fb3" + i.ToString();
					newNode.Text = m_lstlstEPUFBInfo[3][i]._sFBName;
					newNode3.Nodes.Add(newNode);
				}

				// This order fixes Nodes[0..3] as basic, motion, lidar and converter. The image
				// numbering below depends on it.
				treeView1.Nodes.AddRange(new TreeNode[] { newNode0, newNode1, newNode2,newNode3});

				treeView1.Name = "treeView_EPU"+total+"_function";
				treeView1.ImageList = imageList_EPU_function;
				treeView1.Size = new Size(198, 432);
				treeView1.TabIndex = 3;
				treeView1.Tag = "EPU" + sub + "FBTree";
				treeView1.ItemDrag += OnTreeViewItemDrag;
				treeView1.QueryContinueDrag += treeView_MPU_input_QueryContinueDrag;
				
				// Numbers the images in one running sequence: each category, then its children,
				// then the next category. Example: with 2 blocks in category 0 and 3 in category
				// 1, category 0 gets 0, its blocks get 1 and 2, category 1 gets 3, its blocks get
				// 4 to 6, and category 2 gets 7. imageList_EPU_function must be ordered to match.
				// Adding or removing one block moves the image of every node after it.
				int imageIndex = 0;
				for (int i = 0; i < treeView1.Nodes.Count; i++)
				{
					treeView1.Nodes[i].ImageIndex = imageIndex;
					treeView1.Nodes[i].SelectedImageIndex = imageIndex;
					imageIndex++;
					for (int j = 0; j < treeView1.Nodes[i].Nodes.Count; j++)
					{
						treeView1.Nodes[i].Nodes[j].ImageIndex = imageIndex;
						treeView1.Nodes[i].Nodes[j].SelectedImageIndex = imageIndex;
						imageIndex++;
					}
				}
				// Selects the first category and expands only that subtree, so the basic-logic
				// blocks show and the other categories stay collapsed. Nodes[0] always exists
				// because four categories were added above.
				treeView1.SelectedNode = treeView1.Nodes[0];
				treeView1.SelectedNode.ExpandAll();

				#endregion
				// 输出面板
				TreeView tv_MPU_output = new TreeView();
				// Output-element tree, set up like the input tree. Because Dock is Fill, the
				// parent section decides its position and its Location has no effect.
				tv_MPU_output.BorderStyle = BorderStyle.None;
				tv_MPU_output.Dock = DockStyle.Fill;
				tv_MPU_output.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
				tv_MPU_output.ImageIndex = 0;
				tv_MPU_output.ImageList = imageList_element;
				tv_MPU_output.Location = new Point(1, 25);
				tv_MPU_output.Name = "tv_EPU" + total+"_output";
				tv_MPU_output.SelectedImageIndex = 0;
				tv_MPU_output.Size = new Size(198, 432);
				tv_MPU_output.TabIndex = 0;
				tv_MPU_output.Tag = "EPU"+sub+ "OutputTree";
				// The output tree takes the same drag handlers as the input tree. Its Tag ends in
				// "OutputTree", and its Name begins with "tv_" where the other trees use
				// "treeView".
				tv_MPU_output.ItemDrag += OnTreeViewItemDrag;
				tv_MPU_output.QueryContinueDrag += treeView_MPU_input_QueryContinueDrag;
				tv_MPU_output.MouseDown += treeView_lgcUnit_IOD_MouseDown;
				tv_MPU_output.MouseDown += treeView_lgcUnit_IOD_MouseDown;
				#region  诊断图元
				// Diagnostic tree, set up like the input tree. Its Name has the form
				// "treeViewdiagepu" + total, with no "_EPU" part, so lookups by name have to use
				// that form.
				TreeView treeViewdiagepu0 = new TreeView();
				treeViewdiagepu0.BorderStyle = System.Windows.Forms.BorderStyle.None;
				treeViewdiagepu0.Dock = System.Windows.Forms.DockStyle.Fill;
				treeViewdiagepu0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				treeViewdiagepu0.ImageIndex = 0;
				treeViewdiagepu0.ImageList = imageList_element;
				treeViewdiagepu0.Location = new System.Drawing.Point(0, 0);
				treeViewdiagepu0.Name = "treeViewdiagepu"+total;
				treeViewdiagepu0.SelectedImageIndex = 0;
				treeViewdiagepu0.Size = new System.Drawing.Size(198, 432);
				treeViewdiagepu0.TabIndex = 3;
				treeViewdiagepu0.Tag = "EPU" + sub + "DiagTree";
				treeViewdiagepu0.ItemDrag += OnTreeViewItemDrag;
				treeViewdiagepu0.QueryContinueDrag += treeView_MPU_input_QueryContinueDrag;
				treeViewdiagepu0.MouseDown += treeView_lgcUnit_IOD_MouseDown;
				#endregion 

				// Input section. SuspendLayout and ResumeLayout(false) group the many property
				// sets into one layout pass. Passing false skips an immediate layout and leaves it
				// to the parent list once the section is added.
				XPanderPanel xPanderPanel1 = new XPanderPanel();
				xPanderPanel1.SuspendLayout();
				xPanderPanel1.CaptionFont = new Font("Microsoft YaHei UI", 8F, FontStyle.Bold);
				xPanderPanel1.ColorScheme = ColorScheme.Custom;
				xPanderPanel1.Controls.Add(treeView_MPU_input);
				xPanderPanel1.CustomColors.BackColor = Color.FromArgb(255, 255, 255);
				xPanderPanel1.CustomColors.BorderColor = Color.FromArgb(158, 162, 165);
				xPanderPanel1.CustomColors.CaptionCheckedGradientBegin = Color.FromArgb(255, 192, 10);
				xPanderPanel1.CustomColors.CaptionCheckedGradientEnd = Color.FromArgb(255, 192, 10);
				xPanderPanel1.CustomColors.CaptionCheckedGradientMiddle = Color.FromArgb(255, 192, 10);
				xPanderPanel1.CustomColors.CaptionCloseIcon = Color.Red;
				xPanderPanel1.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
				xPanderPanel1.CustomColors.CaptionGradientBegin = Color.FromArgb(100, 239, 244, 248);
				xPanderPanel1.CustomColors.CaptionGradientEnd = Color.FromArgb(5, 215, 219, 222);
				xPanderPanel1.CustomColors.CaptionGradientMiddle = Color.FromArgb(230, 234, 237);
				xPanderPanel1.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(255, 192, 10);
				xPanderPanel1.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(255, 192, 10);
				xPanderPanel1.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(255, 192, 10);
				xPanderPanel1.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(255, 192, 10);
				xPanderPanel1.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(255, 192, 10);
				xPanderPanel1.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(255, 192, 10);
				xPanderPanel1.CustomColors.CaptionSelectedText = SystemColors.ControlText;
				xPanderPanel1.CustomColors.CaptionText = SystemColors.ControlText;
				xPanderPanel1.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(150, 0, 255, 0);
				xPanderPanel1.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(0, 255, 0);
				xPanderPanel1.CustomColors.InnerBorderColor = Color.FromArgb(158, 162, 165);
				// Only this section sets Expand, so the input elements are open when the panel
				// first shows. The other three sections start at height 25, which shows just their
				// captions.
				xPanderPanel1.Expand = true;
				xPanderPanel1.ForeColor = SystemColors.ControlText;
				xPanderPanel1.Image = null;
				xPanderPanel1.Name = "xPanderPanel1";
				xPanderPanel1.Size = new Size(200, 457);
				xPanderPanel1.TabIndex = 2;
				xPanderPanel1.Text = Resources.input;
				xPanderPanel1.ToolTipTextCloseIcon = null;
				xPanderPanel1.ToolTipTextExpandIconPanelCollapsed = null;
				xPanderPanel1.ToolTipTextExpandIconPanelExpanded = null;
				xPanderPanel1.ResumeLayout(false);

				// Function-block section. Its caption uses a plain light-gray gradient, where the
				// input and output sections use a semi-transparent one. Its checked, pressed and
				// selected colors match the other sections.
				XPanderPanel xPanderPanel2 = new XPanderPanel();
				xPanderPanel2.SuspendLayout();
				xPanderPanel2.CaptionFont = new Font("Microsoft YaHei UI", 8F, FontStyle.Bold);
				xPanderPanel2.ColorScheme = ColorScheme.Custom;
				xPanderPanel2.Controls.Add(treeView1);
				xPanderPanel2.CustomColors.BackColor = Color.FromArgb(255, 255, 255);
				xPanderPanel2.CustomColors.BorderColor = Color.FromArgb(158, 162, 165);
				xPanderPanel2.CustomColors.CaptionCheckedGradientBegin = Color.FromArgb(255, 192, 10);
				xPanderPanel2.CustomColors.CaptionCheckedGradientEnd = Color.FromArgb(255, 192, 10);
				xPanderPanel2.CustomColors.CaptionCheckedGradientMiddle = Color.FromArgb(255, 192, 10);
				xPanderPanel2.CustomColors.CaptionCloseIcon = Color.Red;
				xPanderPanel2.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
				xPanderPanel2.CustomColors.CaptionGradientBegin = Color.FromArgb(232, 236, 239);
				xPanderPanel2.CustomColors.CaptionGradientEnd = Color.FromArgb(232, 236, 239);
				xPanderPanel2.CustomColors.CaptionGradientMiddle = Color.FromArgb(232, 236, 239);
				xPanderPanel2.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(255, 192, 10);
				xPanderPanel2.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(255, 192, 10);
				xPanderPanel2.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(255, 192, 10);
				xPanderPanel2.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(255, 192, 10);
				xPanderPanel2.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(255, 192, 10);
				xPanderPanel2.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(255, 192, 10);
				xPanderPanel2.CustomColors.CaptionSelectedText = SystemColors.ControlText;
				xPanderPanel2.CustomColors.CaptionText = SystemColors.ControlText;
				xPanderPanel2.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(0, 192, 192);
				xPanderPanel2.CustomColors.FlatCaptionGradientEnd = Color.White;
				xPanderPanel2.CustomColors.InnerBorderColor = Color.FromArgb(158, 162, 165);
				xPanderPanel2.ForeColor = SystemColors.ControlText;
				xPanderPanel2.Image = null;
				xPanderPanel2.Name = "xPanderPanel2";
				xPanderPanel2.Size = new Size(200, 25);
				xPanderPanel2.TabIndex = 0;
				xPanderPanel2.Text = Resources.functionBlcks;
				xPanderPanel2.ToolTipTextCloseIcon = null;
				xPanderPanel2.ToolTipTextExpandIconPanelCollapsed = null;
				xPanderPanel2.ToolTipTextExpandIconPanelExpanded = null;
				xPanderPanel2.ResumeLayout(false);

				// Output section, styled like the input section apart from small differences in
				// its caption and flat-caption colors.
				XPanderPanel xPanderPanel3 = new XPanderPanel();
				xPanderPanel3.SuspendLayout();
				xPanderPanel3.CaptionFont = new Font("Microsoft YaHei UI", 8F, FontStyle.Bold);
				xPanderPanel3.ColorScheme = ColorScheme.Custom;
				xPanderPanel3.Controls.Add(tv_MPU_output);
				xPanderPanel3.CustomColors.BackColor = Color.FromArgb(255, 255, 255);
				xPanderPanel3.CustomColors.BorderColor = Color.FromArgb(158, 162, 165);
				xPanderPanel3.CustomColors.CaptionCheckedGradientBegin = Color.FromArgb(255, 192, 10);
				xPanderPanel3.CustomColors.CaptionCheckedGradientEnd = Color.FromArgb(255, 192, 10);
				xPanderPanel3.CustomColors.CaptionCheckedGradientMiddle = Color.FromArgb(255, 192, 10);
				xPanderPanel3.CustomColors.CaptionCloseIcon = Color.Red;
				xPanderPanel3.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
				xPanderPanel3.CustomColors.CaptionGradientBegin = Color.FromArgb(100, 239, 244, 243);
				xPanderPanel3.CustomColors.CaptionGradientEnd = Color.FromArgb(5, 215, 219, 222);
				xPanderPanel3.CustomColors.CaptionGradientMiddle = Color.FromArgb(230, 234, 237);
				xPanderPanel3.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(255, 192, 10);
				xPanderPanel3.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(255, 192, 10);
				xPanderPanel3.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(255, 192, 10);
				xPanderPanel3.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(255, 192, 10);
				xPanderPanel3.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(255, 192, 10);
				xPanderPanel3.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(255, 192, 10);
				xPanderPanel3.CustomColors.CaptionSelectedText = SystemColors.ControlText;
				xPanderPanel3.CustomColors.CaptionText = SystemColors.ControlText;
				xPanderPanel3.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(150, 0, 255, 0);
				xPanderPanel3.CustomColors.FlatCaptionGradientEnd = Color.Lime;
				xPanderPanel3.CustomColors.InnerBorderColor = Color.FromArgb(158, 162, 165);
				xPanderPanel3.ForeColor = SystemColors.ControlText;
				xPanderPanel3.Image = null;
				xPanderPanel3.Name = "xPanderPanel3";
				xPanderPanel3.Size = new Size(200, 25);
				xPanderPanel3.TabIndex = 1;
				xPanderPanel3.Text = Resources.output;
				xPanderPanel3.ToolTipTextCloseIcon = null;
				xPanderPanel3.ToolTipTextExpandIconPanelCollapsed = null;
				xPanderPanel3.ToolTipTextExpandIconPanelExpanded = null;
				xPanderPanel3.ResumeLayout(false);

				// Diagnostic section. Unlike the other three, it is configured without a
				// SuspendLayout and ResumeLayout pair. Its colors are the same values as the
				// output section's, written in long-form casts.
				XPanderPanel xPanderPaneldiagepu0 = new XPanderPanel();
				xPanderPaneldiagepu0.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Bold);
				xPanderPaneldiagepu0.ColorScheme = UIControls.ColorScheme.Custom;
				xPanderPaneldiagepu0.Controls.Add(treeViewdiagepu0);
				xPanderPaneldiagepu0.CustomColors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
				xPanderPaneldiagepu0.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(162)))), ((int)(((byte)(165)))));
				xPanderPaneldiagepu0.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
				xPanderPaneldiagepu0.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
				xPanderPaneldiagepu0.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
				xPanderPaneldiagepu0.CustomColors.CaptionCloseIcon = System.Drawing.Color.Red;
				xPanderPaneldiagepu0.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
				xPanderPaneldiagepu0.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(239)))), ((int)(((byte)(244)))), ((int)(((byte)(243)))));
				xPanderPaneldiagepu0.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(215)))), ((int)(((byte)(219)))), ((int)(((byte)(222)))));
				xPanderPaneldiagepu0.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(234)))), ((int)(((byte)(237)))));
				xPanderPaneldiagepu0.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
				xPanderPaneldiagepu0.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
				xPanderPaneldiagepu0.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
				xPanderPaneldiagepu0.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
				xPanderPaneldiagepu0.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
				xPanderPaneldiagepu0.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(10)))));
				xPanderPaneldiagepu0.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
				xPanderPaneldiagepu0.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
				xPanderPaneldiagepu0.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
				xPanderPaneldiagepu0.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.Lime;
				xPanderPaneldiagepu0.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(162)))), ((int)(((byte)(165)))));
				xPanderPaneldiagepu0.ForeColor = System.Drawing.SystemColors.ControlText;
				xPanderPaneldiagepu0.Image = null;
				xPanderPaneldiagepu0.Name = "xPanderPaneldiagepu0";
				xPanderPaneldiagepu0.Size = new System.Drawing.Size(200, 25);
				xPanderPaneldiagepu0.TabIndex = 3;
				xPanderPaneldiagepu0.Text = global::GarroLix.Properties.Resources.diagnose;
				xPanderPaneldiagepu0.ToolTipTextCloseIcon = null;
				xPanderPaneldiagepu0.ToolTipTextExpandIconPanelCollapsed = null;
				xPanderPaneldiagepu0.ToolTipTextExpandIconPanelExpanded = null;

				// Stacks the four sections in the order they are added: input, function blocks,
				// output, diagnostics. The list is named from `total`, like the trees, for example
				// "xPanderPanelList_EPU3".
				XPanderPanelList xPanderPanelList_EPU = new XPanderPanelList();
				xPanderPanelList_EPU.SuspendLayout();
				xPanderPanelList_EPU.CaptionStyle = CaptionStyle.Normal;
				xPanderPanelList_EPU.ColorScheme = ColorScheme.Custom;
				xPanderPanelList_EPU.Controls.Add(xPanderPanel1);
				xPanderPanelList_EPU.Controls.Add(xPanderPanel2);
				xPanderPanelList_EPU.Controls.Add(xPanderPanel3);
				xPanderPanelList_EPU.Controls.Add(xPanderPaneldiagepu0);
				xPanderPanelList_EPU.Dock = DockStyle.Fill;
				xPanderPanelList_EPU.GradientBackground = Color.Empty;
				xPanderPanelList_EPU.Location = new Point(0, 0);
				xPanderPanelList_EPU.Name = "xPanderPanelList_EPU" + total;
				xPanderPanelList_EPU.PanelColors = null;
				xPanderPanelList_EPU.ShowExpandIcon = true;
				xPanderPanelList_EPU.Size = new Size(200, 532);
				xPanderPanelList_EPU.TabIndex = 3;
				xPanderPanelList_EPU.Text = "xPanderPanelList_EPU" + total;
				xPanderPanelList_EPU.ResumeLayout(false);
				#endregion
					// Outer container docked to the right of the editor page. Because it is
					// docked, the fixed Location is replaced by the dock layout. Its Tag "EPU" +
					// sub is what identifies which EPU the panel belongs to.
					Panel PanelRight = new Panel();
				PanelRight.SuspendLayout();
				PanelRight.Controls.Add(xPanderPanelList_EPU);
				PanelRight.BackColor = System.Drawing.Color.White;
				PanelRight.Controls.Add(xPanderPanelList_EPU);
				PanelRight.Dock = DockStyle.Right;
				PanelRight.Location = new Point(969, 5);
				PanelRight.Name = "panelRight_EPU" + sub;
				PanelRight.Size = new Size(200, 532);
				PanelRight.TabIndex = 1;
				PanelRight.Tag = "EPU"+sub;
				PanelRight.ResumeLayout(false);
				// Hidden at creation: the panel is added to tbPg_logicEditor but stays invisible
				// until other code sets Visible, so several EPU panels can share the page while
				// only the chosen one is shown.
				PanelRight.Visible = false;
				tbPg_logicEditor.Controls.Add(PanelRight);
				return PanelRight;
			}
			#endregion 

			#endregion
		}
	}
