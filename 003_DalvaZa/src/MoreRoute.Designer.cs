using DalvaZa.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
    public class MoreRoute : Form
    {
        private IContainer components = null;

        public int change;   //计算改动次数
        public MoreRouteAttributes m_currMoreRouteAttributes;   //选中的对象属性，用于赋值修改并返回

        //记录input复选框的选中状态
        public int[] input;
        private byte[] Cb_check = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };

        private Panel panel1;
        private Button button_cancel;
        private Button button_ok;
        private NumericUpDown numericUpDown_inout;
        private Label label_inoutlabel;
        private Label label_nev;

        //构造函数
        public MoreRoute()
        {
            InitializeComponent();
            input = new int[Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero))];
        }

        //设置input,output数值
        private void numericUpDown_inout_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currMoreRouteAttributes.Input_number = Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero));
            m_currMoreRouteAttributes.Output_number = Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero));

            Console.WriteLine(panel1.Controls.Count);
            for (int j = 0; j < 11; j++)
            {
                if (panel1.Controls.ContainsKey("checkBox_input" + Convert.ToString(j + 1)))
                {
                    panel1.Controls.RemoveByKey("checkBox_input" + Convert.ToString(j + 1));
                }
            }
            int x = label_nev.Location.X;
            int y = numericUpDown_inout.Location.Y;
            for (int i = 0; i < Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero)); i++)
            {
                CheckBox c = new CheckBox();
                c.Name = "checkBox_input" + Convert.ToString(i + 1);
                c.Text = Properties.ResourceStringDefinition.input + Convert.ToString(i + 1);
                c.Location = new Point(x, y * (i + 1));
                c.Visible = true;
                c.AutoSize = true;
                c.CheckedChanged += new System.EventHandler(checkBox_CheckedChanged);
                if (Cb_check[i] == 1)
                {
                    c.Checked = true;
                }
                else
                {
                    c.Checked = false;
                }
                panel1.Controls.Add(c);  //添加checkBoxinput动态对象

            }


            input = new int[Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero))];
            foreach (Control q in panel1.Controls)//找到控件为checbox,而且复选框已被选中的控件
            {
                for (int j = 0; j < Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero)); j++)
                {
                    if (q.Name == "checkBox_input" + Convert.ToString(j + 1) && ((CheckBox)q).Checked == true)
                    {
                        input[j] = 1;
                        break;
                    }
                    else if (q.Name == "checkBox_input" + Convert.ToString(j + 1) && ((CheckBox)q).Checked == false)
                    {
                        input[j] = 0;
                        break;
                    }
                }
            }
        }

        //checkbox单击事件，用来记录input选中情况
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            input = new int[Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero))];
            foreach (Control b in panel1.Controls)
            {
                for (int i = 0; i < Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero)); i++)
                {
                    if (b.Name == "checkBox_input" + Convert.ToString(i + 1) && ((CheckBox)b).Checked == true)
                    {
                        input[i] = 1;
                        Cb_check[i] = 1;
                        break;
                    }
                    else if (b.Name == "checkBox_input" + Convert.ToString(i + 1) && ((CheckBox)b).Checked == false)
                    {
                        input[i] = 0;
                        Cb_check[i] = 0;
                        break;
                    }

                }
            }

            if (this.numericUpDown_inout.Value < 8)
            {
                for (int i = 7; i > this.numericUpDown_inout.Value - 1; i--)
                {
                    this.Cb_check[i] = 0;
                }
            }
        }

        //外部对象获取门属性的方法
        public void SetMoreRoute(MoreRouteAttributes andattri)
        {
            m_currMoreRouteAttributes = andattri;
            this.numericUpDown_inout.Value = andattri.Input_number;

        }

        public void SetMoreRoute(System.Collections.Generic.List<int> a)
        {
            for (int j = 0; j < panel1.Controls.Count; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (panel1.Controls.ContainsKey("checkBox_input" + Convert.ToString(i + 1)))
                    {
                        panel1.Controls.RemoveByKey("checkBox_input" + Convert.ToString(i + 1));
                    }
                }
            }
            int x = label_nev.Location.X;
            int y = numericUpDown_inout.Location.Y;
            for (int i = 0; i < Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero)); i++)
            {
                CheckBox c = new CheckBox();
                c.Name = "checkBox_input" + Convert.ToString(i + 1);
                c.Text = Properties.ResourceStringDefinition.input + Convert.ToString(i + 1);
                c.Location = new Point(x, y * (i + 1));
                c.Visible = true;
                c.AutoSize = true;
                c.CheckedChanged += new System.EventHandler(checkBox_CheckedChanged);
                panel1.Controls.Add(c);  //添加checkBoxinput动态对象

            }

            foreach (Control b in panel1.Controls)
            {
                for (int i = 0; i < a.Count; i++)
                {
                    if (b.Name == "checkBox_input" + Convert.ToString(i + 1) && a[i] == 1)
                    {
                        ((CheckBox)b).Checked = true;
                        break;
                    }
                    else if (b.Name == "checkBox_input" + Convert.ToString(i + 1) && a[i] == 0)
                    {
                        ((CheckBox)b).Checked = false;
                        break;
                    }

                }
            }
        }

        //页面加载函数
        private void MoreRoute_Load(object sender, EventArgs e)
        {


            //判断是否在运行状态
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || DORROVAN.BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        private void MoreRoute_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel && change != m_currMoreRouteAttributes.Change)
            {
                if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MoreRoute));
            this.panel1 = new Panel();
            this.label_nev = new Label();
            this.numericUpDown_inout = new NumericUpDown();
            this.label_inoutlabel = new Label();
            this.button_cancel = new Button();
            this.button_ok = new Button();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_inout)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label_nev);
            this.panel1.Controls.Add(this.numericUpDown_inout);
            this.panel1.Controls.Add(this.label_inoutlabel);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Name = "panel1";
            // 
            // label_nev
            // 
            resources.ApplyResources(this.label_nev, "label_nev");
            this.label_nev.Name = "label_nev";
            // 
            // numericUpDown_inout
            // 
            resources.ApplyResources(this.numericUpDown_inout, "numericUpDown_inout");
            this.numericUpDown_inout.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_inout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_inout.Name = "numericUpDown_inout";
            this.numericUpDown_inout.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_inout.ValueChanged += new EventHandler(this.numericUpDown_inout_ValueChanged);
            // 
            // label_inoutlabel
            // 
            resources.ApplyResources(this.label_inoutlabel, "label_inoutlabel");
            this.label_inoutlabel.Name = "label_inoutlabel";
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.DialogResult = DialogResult.OK;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // MoreRoute
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "MoreRoute";
            this.ShowIcon = false;
            this.FormClosing += new FormClosingEventHandler(this.MoreRoute_FormClosing);
            this.Load += new EventHandler(this.MoreRoute_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_inout)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
