/*
 * Builds a dialog whose NumericUpDown, from 1 to 7, sets how many numbered input check boxes
 * appear, plus one release check box, all created at run time in panel1 and rebuilt each time the
 * count changes. The public input array and release field reflect the boxes as 1 or 0, while the
 * private Cb_check array keeps each tick so a rebuild can restore it. The first SetMultiRelease
 * overload stores the attributes object and then sets the count, which triggers the rebuild
 * through ValueChanged when the value differs. The list overload rebuilds the boxes and ticks them
 * from its arguments. Each edit bumps change, and FormClosing weighs it against the attributes'
 * Change when the dialog is cancelled.
 */
using DORROVAN;
using DalvaZa.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
    public partial class MultiRelease : Form   
    {
        public MultiRelease()
        {
            // InitializeComponent assigns Value 2 before attaching ValueChanged, so no boxes are
            // built here. They appear only after the count changes or the list overload runs.
            InitializeComponent();
            // Gives input the default length of 2, all 0, so it is usable before any box exists.
            input = new int[Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero))];
        }

        /// <summary>
        /// Assigned by the first SetMultiRelease overload. ValueChanged writes Input_number into it
        /// and FormClosing reads its Change, so it must be set before either runs.
        /// </summary>
        public MultiReleaseAttributes m_currMultiReleaseAttributes;

        private void numericUpDown_inout_ValueChanged(object sender, EventArgs e)
        {
            // Nothing in this class resets the counter, so it only increases.
            change++;     //對話框內容數值改變

            // Rounds the decimal count, 1 to 7, to an int away from zero.
            m_currMultiReleaseAttributes.Input_number = Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero));
            //四捨五入轉換為int給予Input_number

            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                // RemoveByKey deletes only the first control carrying a name. The outer loop over
                // the shrinking Controls count repeats the sweep, removing input1 to input8 and
                // the release box from the previous build.
                for (int j = 0; j < 8; j++)
                {
                    if (panel1.Controls.ContainsKey("checkBox_input" + Convert.ToString(j + 1))) // 判斷 panel1 中是否包含一個索引關鍵字 "checkBox_input1"
                    {
                        panel1.Controls.RemoveByKey("checkBox_input" + Convert.ToString(j + 1)); // 刪除它
                    }
                }
                if (panel1.Controls.ContainsKey("checkBox_release")) // 判斷 panel1 中是否包含一個索引關鍵字 "checkBox_release"
                {
                    panel1.Controls.RemoveByKey("checkBox_release"); // 刪除它
                }
            }

            // The first box shares the NumericUpDown's height because its Y is y_location times 1.
            int x_location = label_nev.Location.X;  //同個專案 x 軸且 y 也都不改變
            int y_location = numericUpDown_inout.Location.Y;  //同個專案 y 軸且 x 也都不改變

            for (int i = 0; i < Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero)); i++)
            {
                //建立 n個 input checkBox 動態於 Add Cell視窗內，n個 inputport 才會有対應的 release/memory state
                CheckBox inputCheckBox = new CheckBox();   //Checkbox 以 new 方式做出來，非固定幾個(固定在csdesign設計好) 
                inputCheckBox.Name = "checkBox_input" + Convert.ToString(i + 1);  //var checkbox需要有自己的 依循i的 Name
                inputCheckBox.Text = ResourceStringDefinition.input + Convert.ToString(i + 1);    //欲顯示的文字為 input i+1形式
                // Example: with the NumericUpDown at Y 20 and a count of 2, input1 sits at Y 20,
                // input2 at 40 and the release box at 60.
                inputCheckBox.Location = new Point(x_location, y_location * (i + 1));   //取得左上角座標後高度紀錄於id Location訊息中 i要長到 i+1  只有顯示的話後面add cell才會用不到0值
                inputCheckBox.Visible = true;
                inputCheckBox.AutoSize = true;
                // Attached before Checked is assigned, so restoring a tick raises
                // checkBox_CheckedChanged. That bumps change and rescans panel1, which does not
                // yet hold this box.
                inputCheckBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
                // Slots 0 to 6 of Cb_check keep the ticks of input1 to input7 across rebuilds.
                if (Cb_check[i] == 1)
                {
                    inputCheckBox.Checked = true;
                }
                else
                    inputCheckBox.Checked = false;
                
                this.panel1.Controls.Add(inputCheckBox);      //加進panel
            }

            CheckBox releaseCheckBox = new CheckBox();       //release checkbox
            releaseCheckBox.Name = "checkBox_release";
            releaseCheckBox.Text = ResourceStringDefinition.release;
            // One row below the last input box, at Y times count plus one.
            releaseCheckBox.Location = new Point(x_location, y_location * Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero) + 1));
            releaseCheckBox.Visible = true;
            releaseCheckBox.AutoSize = true;
            releaseCheckBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
            // Slot 7 keeps the release tick. The handler is already attached, so restoring a tick
            // here raises checkBox_CheckedChanged and adds to change.
            if (Cb_check[7] == 1)
            {
                releaseCheckBox.Checked = true;
            }
            else
                releaseCheckBox.Checked = false;
            // As the last control added, the release box is also the last one the loop below
            // visits.
            this.panel1.Controls.Add(releaseCheckBox);

            // Recreated at the new length with zeros, then filled from the fresh boxes.
            input = new int[Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero))];     //input狀態陣列按照選取數量
            foreach (Control rbox in panel1.Controls)
            {
                for (int i = 0; i < Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero)); i++)
                {
                    // The name test runs first, so only the dynamic boxes are ever cast to
                    // CheckBox.
                    if (rbox.Name == "checkBox_input" + Convert.ToString(i + 1) && ((CheckBox)rbox).Checked == true)    //被勾選時存在輸出陣列中
                    {
                        input[i] = 1;
                        break;
                    }
                    else if(rbox.Name == "checkBox_input" + Convert.ToString(i + 1) && ((CheckBox)rbox).Checked == false)    //沒被勾選
                    {
                        input[i] = 0;
                        break;
                    }
                }
                // Evaluated for every control, and each non-matching one sets release back to 0.
                // The value is right only because the release box comes last.
                if (rbox.Name == "checkBox_release" && ((CheckBox)rbox).Checked == true)    //被勾選時存在輸出陣列中
                    release = 1;
                else
                    release = 0;
            }       
        }


        /// <summary>
        /// Per-box ticks, 1 or 0, with slots 0 to 6 for input1 to input7 and slot 7 for the release
        /// box. They survive each rebuild.
        /// </summary>
        byte[] Cb_check = new byte[8];
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Fires for user clicks and for Checked assignments made during rebuilds and in the
            // list overload.
            change++;     //對話框內容數值改變

            // Rebuilt on every call so its length follows the current count.
            input = new int[Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero))];     //input狀態陣列按照選取數量
            foreach (Control rbox in panel1.Controls)
            {
                for (int i = 0; i < Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero)); i++)
                {
                    if (rbox.Name == "checkBox_input" + Convert.ToString(i + 1) && ((CheckBox)rbox).Checked == true)          //被勾選時存在輸出陣列中
                    {
                        input[i] = 1;
                        // Recording the tick lets the next rebuild restore it.
                        Cb_check[i] = 1;
                        break;
                    }
                    else if (rbox.Name == "checkBox_input" + Convert.ToString(i + 1) && ((CheckBox)rbox).Checked == false)    //沒被勾選
                    {
                        input[i] = 0;
                        Cb_check[i] = 0;
                        break;
                    }
                }

                // Zeroes the slots past the current count. Example: with a count of 5 the loop
                // runs for i 6 and 5, keeping slots 0 to 4; with 7 nothing is cleared.
                if (numericUpDown_inout.Value < 7)
                {
                    for (int i = 6; i > (double)numericUpDown_inout.Value - 1; i--)
                    {
                        Cb_check[i] = 0;
                    }
                }

                // Release and slot 7 are touched only when the release box itself is visited,
                // unlike the ValueChanged pass.
                if (rbox.Name == "checkBox_release" && ((CheckBox)rbox).Checked == true)    //被勾選時存在輸出陣列中
                {
                    release = 1;
                    Cb_check[7] = 1;
                }
                else if (rbox.Name == "checkBox_release" && ((CheckBox)rbox).Checked == false)    //沒被勾選
                {
                    release = 0;
                    Cb_check[7] = 0;
                }
            }
        }

        /// <summary>
        /// 開啟 MultiRelease 對話框
        /// </summary>
        public void SetMultiRelease(MultiReleaseAttributes multireleaseattri)
        {
            // Stored before Value is set because the ValueChanged handler writes into this object.
            // An unchanged value raises no event, and a value outside 1 to 7 makes the setter
            // throw.
            m_currMultiReleaseAttributes = multireleaseattri;
            this.numericUpDown_inout.Value = multireleaseattri.Input_number;
        }

        /// <summary>
        /// 開啟 MultiRelease 對話框
        /// </summary>
        public void SetMultiRelease(List<int> input, int releaseAtri)
        {
            // The sweep is the same as in ValueChanged, but the boxes built here start unchecked
            // and ignore Cb_check.
            for (int i = 0; i < panel1.Controls.Count; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if (panel1.Controls.ContainsKey("checkBox_input" + Convert.ToString(j + 1))) // 判斷 panel1 中是否包含一個索引關鍵字 "checkBox_input1"
                    {
                        panel1.Controls.RemoveByKey("checkBox_input" + Convert.ToString(j + 1)); // 刪除它
                    }
                }
                if (panel1.Controls.ContainsKey("checkBox_release")) // 判斷 panel1 中是否包含一個索引關鍵字 "checkBox_release"
                {
                    panel1.Controls.RemoveByKey("checkBox_release"); // 刪除它
                }
            }

            int x_location = label_nev.Location.X;
            int y_location = numericUpDown_inout.Location.Y;

            // The box count is taken from the NumericUpDown, not the list, so list entries past it
            // have no box.
            for (int i = 0; i < Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero)); i++)
            {
                CheckBox inputCheckBox = new CheckBox();//adding checkboxes for inport and release
                inputCheckBox.Name = "checkBox_input" + Convert.ToString(i + 1);
                inputCheckBox.Text = ResourceStringDefinition.input + Convert.ToString(i + 1);
                inputCheckBox.Location = new Point(x_location, y_location * (i + 1));
                inputCheckBox.Visible = true;
                inputCheckBox.AutoSize = true;
                inputCheckBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);

                this.panel1.Controls.Add(inputCheckBox);//adding checkboxes for inport and release
            }

            CheckBox releaseCheckBox = new CheckBox();
            releaseCheckBox.Name = "checkBox_release";
            releaseCheckBox.Text = ResourceStringDefinition.release;
            releaseCheckBox.Location = new Point(x_location, y_location * Convert.ToInt32(Math.Round(numericUpDown_inout.Value, MidpointRounding.AwayFromZero) + 1));
            releaseCheckBox.Visible = true;
            releaseCheckBox.AutoSize = true;
            releaseCheckBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
            this.panel1.Controls.Add(releaseCheckBox);

            // Ticking a box raises checkBox_CheckedChanged, which refreshes the field input,
            // Cb_check, release and change. Unticking a new box is no change and raises nothing.
            foreach (Control rbox in panel1.Controls)
            {
                // Here input is the list parameter, which hides the field. Values other than 1 or
                // 0 match no branch, and a short list leaves later boxes unchecked.
                for (int i = 0; i < input.Count; i++)
                {
                    if (rbox.Name == "checkBox_input" + Convert.ToString(i + 1) && input[i] == 1)
                    {
                        ((CheckBox)rbox).Checked = true;
                        break;
                    }
                    else if (rbox.Name == "checkBox_input" + Convert.ToString(i + 1) && input[i] == 0)
                    {
                        ((CheckBox)rbox).Checked = false;
                        break;
                    }
                }

                // For the release box, 1 ticks it, 0 clears it, and any other value leaves it
                // unchecked as created.
                if (rbox.Name == "checkBox_release" && releaseAtri == 1)
                {
                    ((CheckBox)rbox).Checked = true;
                }
                else if (rbox.Name == "checkBox_release" && releaseAtri == 0)
                {
                    ((CheckBox)rbox).Checked = false;
                }
            }
        }

        /// <summary>
        /// One 1 or 0 per input box, rebuilt at the current count by both change handlers.
        /// </summary>
        public int[] input;
        /// <summary>
        /// 1 when the release box is ticked, otherwise 0.
        /// </summary>
        public int release;
        public int change; //有無改變對話框內容

        /// <summary>
        /// 圖元屬性模式限制控制項使用
        /// </summary>
        private void MultiRelease_Load(object sender, EventArgs e)
        {
            // Locks editing in run mode or simulation mode. The OK and Cancel buttons sit inside
            // panel1, so they are disabled as well.
            if (BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
        }

        /// <summary>
        /// 關閉提示視窗
        /// </summary>
        private void MultiRelease_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a cancel is examined, so closing with OK never asks.
            if (this.DialogResult == DialogResult.Cancel)
            {
                // The question is asked only when change differs from the Change stored in the
                // attributes object.
                if (this.change != this.m_currMultiReleaseAttributes.Change)
                {
                    // Answering No sets e.Cancel and keeps the dialog open. Yes lets it close.
                    if (MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
    }
}
