/*
 * A dialog for an error-output element's settings: a count of inputs, an error-input choice, and
 * one generated checkbox per input. SetErrorOutput(attributes) stores the attributes that the
 * combo box handlers write into, then sets both indices, which fires those handlers and rebuilds
 * the checkboxes; SetErrorOutput(list) then rebuilds them again and applies saved check states.
 * Each handler run raises change, and the checked states are kept as 0 or 1 in input and Cb_check.
 * On closing with Cancel, a change count that differs from the attributes' Change asks before
 * discarding.
 */
using DalvaZa.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DalvaZa
{
    public partial class ErrorOutput : Form
    {
        /// <summary>
        /// Counts every handler run, including runs caused by code that sets a selection or check
        /// state; the closing check compares it with the attributes' Change.
        /// </summary>
        public int change = 0;
        public ErrorOutputAttributes m_currErrorOutputAttributes;
        /// <summary>
        /// Holds 0 or 1 per input in checkbox order; with nothing selected yet, SelectedIndex is
        /// -1, so the first array is empty.
        /// </summary>
        public int[] input;
        /// <summary>
        /// Remembers check states for up to six inputs; it is cleared before each rebuild and
        /// written by the checkbox handler.
        /// </summary>
        byte[] Cb_check = new byte[6];

        public ErrorOutput()
        {
            InitializeComponent();
            input = new int[Convert.ToInt32(cbx_ioNumber.SelectedIndex + 1)];
        }

        private void ErrorOutput_Load(object sender, EventArgs e)
        {
            // Run or simulation mode disables the whole panel, which also holds the OK and Cancel
            // buttons, so nothing can be edited then.
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || DORROVAN.BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                this.panel1.Enabled = true;
            }
        }

        /// <summary>
        /// IO数目变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbx_ioNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            change += 1;
            // The count is parsed from the item's text, while SetErrorOutput picks the item by
            // index InputNumber - 1.
            this.m_currErrorOutputAttributes.InputNumber = Convert.ToInt32(cbx_ioNumber.SelectedItem);
            for (int i = 0; i < 6; i++)
            {
                this.Cb_check[i] = 0;
            }

            //先清空控件
            for (int i = 0; i < this.panel1.Controls.Count; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // The first pass of the outer loop already removes every checkbox named
                    // checkBox_input1 to checkBox_input8; later passes find none.
                    if (this.panel1.Controls.ContainsKey("checkBox_input" + Convert.ToString(j + 1)))
                    {
                        this.panel1.Controls.RemoveByKey("checkBox_input" + Convert.ToString(j + 1));
                    }
                }


            }
            //然后计算新控件
            int dx = this.cbx_ioNumber.Location.X;
            int dy = this.cbx_ioNumber.Location.Y;

            for (int i = 0; i < this.m_currErrorOutputAttributes.InputNumber; i++)
            {
                System.Windows.Forms.CheckBox CB_value = new System.Windows.Forms.CheckBox();
                CB_value.Name = "checkBox_input" + Convert.ToString(i + 1);
                // Boxes are labelled in pairs: i = 0, 1, 2, 3 gives 1A, 1B, 2A, 2B, each 30 pixels
                // below the previous, the first 30 pixels below the count combo box.
                int level = i / 2 + 1;//i from 0 to inputnumber-1, eg. 1,2,3,4,5,6,7
                string letter = i % 2 == 0 ? "A" : "B";//0 corresponding to 1,2,3,4,5,6,7-1 for A, 0 for B
                CB_value.Text = $"{ResourceStringDefinition.outputspace}{level}{letter}";
                CB_value.Location = new System.Drawing.Point(dx, dy + 30 * (i + 1));
                CB_value.Visible = true;
                CB_value.AutoSize = true;
                CB_value.CheckedChanged += checkBox_CheckedChanged;
                // Cb_check was just zeroed, so the new box is left unchecked and raises no
                // CheckedChanged.
                CB_value.Checked = Cb_check[i] == 1 ? true : false;
                this.panel1.Controls.Add(CB_value);
            }
            // input is resized to the new count and filled from the boxes just made.
            input = new int[this.m_currErrorOutputAttributes.InputNumber];
            //reads the current state of the input checkbox
            foreach (Control CB_value in this.panel1.Controls)
            {
                for (int i = 0; i < this.m_currErrorOutputAttributes.InputNumber; i++)
                {
                    // The name test comes first, so the cast only runs for the generated
                    // checkboxes; other panel controls fall through every i.
                    if (CB_value.Name == "checkBox_input" + Convert.ToString(i + 1) && ((System.Windows.Forms.CheckBox)CB_value).Checked)
                    {

                        input[i] = 1;

                        break;
                    }
                    else if (CB_value.Name == "checkBox_input" + Convert.ToString(i + 1) && !((System.Windows.Forms.CheckBox)CB_value).Checked)
                    {
                        input[i] = 0;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 输入复选框状态变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            change += 1;
            // Any single box change rebuilds both arrays from all current boxes, not only from the
            // sender.
            input = new int[this.m_currErrorOutputAttributes.InputNumber];
            foreach (Control CB_value in this.panel1.Controls)
            {
                for (int i = 0; i < this.m_currErrorOutputAttributes.InputNumber; i++)
                {
                    if (CB_value.Name == "checkBox_input" + Convert.ToString(i + 1) && ((System.Windows.Forms.CheckBox)CB_value).Checked)
                    {

                        input[i] = 1;
                        Cb_check[i] = 1;
                        break;
                    }
                    else if (CB_value.Name == "checkBox_input" + Convert.ToString(i + 1) && !((System.Windows.Forms.CheckBox)CB_value).Checked)
                    {
                        input[i] = 0;
                        Cb_check[i] = 0;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 错误输入数量变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void cbx_errinNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            change += 1;
            // Unlike the input count, the stored value is the selected index itself, not the
            // item's text.
            this.m_currErrorOutputAttributes.ErrInNumber = cbx_errinNumber.SelectedIndex;
        }

        /// <summary>
        /// Inpput Views, such as {cbx_errinNumber, cbx_ioNumber} are refreshed here, according to the properties (recorded in code memory) of the current selected graphic (element). 
        /// </summary>
        /// <param name="erroroutputattri"></param>
        /// 

        public void SetErrorOutput(ErrorOutputAttributes erroroutputattri)
        {
            // This is stored before the indices are set, because the SelectedIndexChanged handlers
            // they fire write into it; setting an index that is already selected fires nothing.
            this.m_currErrorOutputAttributes = erroroutputattri;
            this.cbx_errinNumber.SelectedIndex = erroroutputattri.ErrInNumber;
            // A count n selects index n - 1, and a value outside 1 to 6 throws, since the list has
            // six items; the handler then rebuilds the checkboxes.
            this.cbx_ioNumber.SelectedIndex = m_currErrorOutputAttributes.InputNumber - 1;
        }

        /// <summary>
        /// Rebuilds the checkboxes for the stored InputNumber and applies a[i] to box i + 1: 1
        /// checks it, while 0 or any other value leaves it unchecked, and boxes past a.Count stay
        /// unchecked. For example, a = {1, 0, 1} with four inputs checks 1A and 2A only.
        /// </summary>
        public void SetErrorOutput(List<int> a)
        {
            //先清空控件
            for (int i = 0; i < this.panel1.Controls.Count; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    if (this.panel1.Controls.ContainsKey("checkBox_input" + Convert.ToString(j + 1)))
                    {
                        this.panel1.Controls.RemoveByKey("checkBox_input" + Convert.ToString(j + 1));
                    }
                }


            }
            // Cleared so that the checkbox handler, fired by each box that becomes checked below,
            // rebuilds Cb_check and input from these states alone.
            for (int i = 0; i < 6; i++)
            {
                this.Cb_check[i] = 0;
            }

            //然后重新计算新控件
            int dx = this.cbx_ioNumber.Location.X;
            int dy = this.cbx_ioNumber.Location.Y;
            //在列表未发生变化时相当于清空后重建列表，将原列表中的复选状况复制。
            for (int i = 0; i < this.m_currErrorOutputAttributes.InputNumber; i++)
            {
                System.Windows.Forms.CheckBox CB_value = new System.Windows.Forms.CheckBox();
                CB_value.Name = "checkBox_input" + Convert.ToString(i + 1);
                int level = i / 2 + 1;//i from 0 to inputnumber-1, eg. 1,2,3,4,5,6,7
                string letter = i % 2 == 0 ? "A" : "B";//0 corresponding to 1,2,3,4,5,6,7-1 for A, 0 for B

                CB_value.Text = $"{ResourceStringDefinition.outputspace}{level}{letter}";
                CB_value.Location = new System.Drawing.Point(dx, dy + 30 * (i + 1));
                CB_value.Visible = true;
                CB_value.AutoSize = true;
                CB_value.CheckedChanged += checkBox_CheckedChanged;
                this.panel1.Controls.Add(CB_value);
            }
            foreach (Control CB_value in this.panel1.Controls)
            {
                for (int i = 0; i < a.Count; i++)
                {
                    //when we find that a CB without input<i>.check, we set check the CB if a[i] = 1, or uncheck.
                    if (CB_value.Name == "checkBox_input" + Convert.ToString(i + 1) && a[i] == 1)
                    {
                        ((System.Windows.Forms.CheckBox)CB_value).Checked = true;
                        break;
                    }
                    else if (CB_value.Name == "checkBox_input" + Convert.ToString(i + 1) && a[i] == 0)
                    {
                        ((System.Windows.Forms.CheckBox)CB_value).Checked = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Dlg中点击“取消”不应当对当前模型产生变更影响
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void ErrorOutput_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The dialog asks only on a Cancel result with a changed count; answering No keeps it
            // open.
            if (this.DialogResult == DialogResult.Cancel && change != this.m_currErrorOutputAttributes.Change)
            {
                if (MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }

        }
    }
}
