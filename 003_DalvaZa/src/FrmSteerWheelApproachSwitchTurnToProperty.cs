/*
 * Edits one HelmSteeringMonitorAttributes object through a dialog of numeric boxes.
 * SetFrmSteerWheelApproachSwitchTurnToProperty binds the object and loads its values. From then on
 * every ValueChanged handler writes its box's value straight back into that same object, so there
 * is no separate save step. The three left-turn and three right-turn angle bands are chained:
 * changing a band's end copies that value into the next band's read-only start box, and an end
 * below its start adds a red warning label named label_warning… to the form. The OK button turns
 * the presence of any such label into the object's Validity flag, and the change counter, bumped
 * by every handler, drives the discard prompt shown when the dialog is cancelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
    public partial class FrmSteerWheelApproachSwitchTurnToProperty : System.Windows.Forms.Form
    {
        /// <summary>
        /// Counts ValueChanged events raised on this form's boxes, including ones caused by code
        /// (loading, cascades, snapping) as well as user edits; the closing check compares it with
        /// the bound object's Change value.
        /// </summary>
        public int change;
        /// <summary>
        /// Bound object that every handler writes into; it must be set through
        /// SetFrmSteerWheelApproachSwitchTurnToProperty before any box value changes, because each
        /// handler dereferences it.
        /// </summary>
        public HelmSteeringMonitorAttributes m_currHelmSteeringMonitorAttributes = null;

        public FrmSteerWheelApproachSwitchTurnToProperty()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Controls[0] of a NumericUpDown is its spin-button strip. Hiding it on the four read-only
        /// start boxes leaves them as plain displays whose values come only from the preceding
        /// band's end. left1_start and right1_start keep their arrows and stay editable.
        /// </summary>
        private void FrmSteerWheelApproachSwitchTurnToProperty_Load(object sender, EventArgs e)
        {
            numericUpDown_left2_start.Controls[0].Visible = false;
            numericUpDown_left3_start.Controls[0].Visible = false;
            numericUpDown_right2_start.Controls[0].Visible = false;
            numericUpDown_right3_start.Controls[0].Visible = false;
        }

        /// <summary>
        /// Shared Paint handler for the four group boxes. Graphics.Clear fills the box's own
        /// drawing surface with the form's back color, while the child controls inside are separate
        /// windows that draw themselves.
        /// </summary>
        private void groupBox_paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
        }

        ///清空容器內所有元件的值的方法
        public void ClearControlValue(Control parContainer)
        {
            // Walks the container depth-first: each direct child is reset by its exact runtime
            // type name, then its own children are cleared recursively. Matching is by the name
            // string, so a subclass of TextBox or NumericUpDown falls to the default case.
            // Resetting a NumericUpDown to its Minimum raises its ValueChanged handler when the
            // value differs, so on this form that also bumps change and writes into the bound
            // object.
            for (int i = 0; i < parContainer.Controls.Count; i++)
            {
                // Writes each visited control's type and name to the console, one line per
                // control, including controls that are not reset.
                System.Console.WriteLine(parContainer.Controls[i].GetType().Name + " : " + parContainer.Controls[i].Name);
                switch (parContainer.Controls[i].GetType().Name)
                {
                    case "TextBox":
                        {
                            TextBox txtTemp = parContainer.Controls[i] as TextBox;
                            txtTemp.Text = "";
                            break;
                        }
                    case "NumericUpDown":
                        {
                            NumericUpDown numTemp = parContainer.Controls[i] as NumericUpDown;
                            numTemp.Value = numTemp.Minimum;
                            break;
                        }
                    case "DataGridView":
                        {
                            DataGridView gridTemp = parContainer.Controls[i] as DataGridView;
                            gridTemp.DataSource = null;
                            break;
                        }
                    default:
                        break;
                }

                if (parContainer.Controls[i].HasChildren)
                {
                    ClearControlValue(parContainer.Controls[i]);
                }
            }
        }

        //@Description: 設備發送屬性：差異範圍、差異時間、角度容忍範圍左、時間值二分搜尋定義
        public static double binarysearchKey(double[] array, double targetNum)
        {
            // Expects a non-empty array sorted ascending; with an empty one right starts at -1 and
            // the first read of array[middle] throws. The loop narrows [left, right] until the
            // indices are adjacent, leaving array[left] < targetNum <= array[right] when the
            // target lies inside the array's range, and the final test picks one of the two.
            // Example with {0, 4, 8, 12} and 11: the bracket ends at 8 and 12, half the gap is 2,
            // the distance to 12 is 1, 2 > 1 holds, so lA = 8 is returned.
            int left = 0;
            int right = 0;

            right = array.Length - 1;
            //先找離targetNum最近的兩個值，即new double[]{16.88、18.18}，再判定哪個值離targetNum比較近
            while (left != right)
            {
                int middle = (right + left) / 2;
                int arrlen_idx = right - left;
                double temp = array[middle];

                if (targetNum > temp)
                {
                    left = middle;
                }
                else
                {
                    right = middle;
                }

                if (arrlen_idx <= 1)
                {
                    break;
                }
            }
            double rA = array[right];
            double lA = array[left];

            if (Math.Abs((rA - lA) / 2) > Math.Abs(rA - targetNum))
            {
                return lA;
            }
            else
            {
                return rA;
            }
        }

        /// <summary>
        /// Same bracketing search over decimals, but the final test uses the opposite comparison:
        /// lA is returned only when the distance from targetNum to rA exceeds half the gap. On the
        /// 4 ms grid, 9 lies between 8 and 12, |12 − 9| = 3 &gt; 2, giving 8; 10 gives |12 − 10| =
        /// 2, not above 2, giving 12; 11 also gives 12. A target at or below the first element
        /// returns the first element.
        /// </summary>
        public static decimal binarysearchKey(decimal[] array, decimal targetNum)
        {
            int left = 0;
            int right = 0;

            right = array.Length - 1;
            //先找離targetNum最近的兩個值，即new double[]{16.88、18.18}，再判定哪個值離targetNum比較近
            while (left != right)
            {
                int middle = (right + left) / 2;
                int arrlen_idx = right - left;
                decimal temp = array[middle];

                if (targetNum > temp)
                {
                    left = middle;
                }
                else
                {
                    right = middle;
                }

                if (arrlen_idx <= 1)
                {
                    break;
                }
            }
            decimal rA = array[right];
            decimal lA = array[left];

            if (Math.Abs((rA - lA) / 2) < Math.Abs(rA - targetNum))
            {
                return lA;
            }
            else
            {
                return rA;
            }
        }

        //設備發送屬性：差異時間                                                         
        private void numericUpDown_aberration_time_ValueChanged(object sender, EventArgs e)
        {
            // Every event counts, including the second one raised when the snap below replaces an
            // off-grid value.
            change += 1;

            decimal val = 0;
            //限定時間為0~60000 ms，但只能輸入4 ms間距的值
            decimal[] arrTime = new decimal[15000 + 1];  //0 ~ 15,000
            arrTime[0] = 0;
            for (int i = 1; i < arrTime.Length; i++)
            {
                arrTime[i] = arrTime[i - 1] + 4;
            }

            // Snaps to the nearest grid point, e.g. typed 10 becomes 12 and 9 becomes 8. Assigning
            // the snapped number re-raises this handler only when it differs; the second pass
            // finds the value already on the grid, assigns the same number, and no further event
            // follows.
            val = binarysearchKey(arrTime, numericUpDown_aberration_time.Value);
            numericUpDown_aberration_time.Value = val;

            // Grid values are whole numbers, so Convert.ToInt32 does no rounding here.
            m_currHelmSteeringMonitorAttributes.Aberration_time = Convert.ToInt32(numericUpDown_aberration_time.Value);
        }

        //值時間 持續時間
        private void numericUpDown_time_of_duration_ValueChanged(object sender, EventArgs e)
        {
            // Same 4 ms snapping as the aberration time, with its own grid and box; the snapped
            // value goes to Time_of_duration.
            change += 1;

            decimal val = 0;

            decimal[] arrTime = new decimal[15000 + 1];  //0 ~ 15,000
            arrTime[0] = 0;
            for (int i = 1; i < arrTime.Length; i++)
            {
                arrTime[i] = arrTime[i - 1] + 4;
            }

            val = binarysearchKey(arrTime, numericUpDown_time_of_duration.Value);

            numericUpDown_time_of_duration.Value = val;
            m_currHelmSteeringMonitorAttributes.Time_of_duration = Convert.ToInt32(numericUpDown_time_of_duration.Value);
        }

        private void numericUpDown_angle_tolerance_range_left_ValueChanged(object sender, EventArgs e)
        {
            // Not snapped; the designer limits this box to −10 … 10, so the stored integer stays
            // in that range.
            change += 1;
            m_currHelmSteeringMonitorAttributes.Angle_tolerance_range_left = Convert.ToInt32(numericUpDown_angle_tolerance_range_left.Value);
        }

        //左转角度危险范围
        //左转1角度开始
        private void numericUpDown_left1_start_ValueChanged(object sender, EventArgs e)
        {
            // Left band 1's start is user-editable (90 … 180, like every left box); a change
            // re-checks only band 1 against its end and leaves the later bands alone.
            change += 1;
            // A fresh label is built on every event but is only added to the form when the check
            // fails. On the passing path it is discarded, and the removal below looks the label up
            // by its fixed name instead.
            Label theLabel_warning_left1 = new Label();
            theLabel_warning_left1.Name = "label_warning_left1";
            if (numericUpDown_left1_end.Value < numericUpDown_left1_start.Value)
            {
                numericUpDown_left1_end.BackColor = Color.Red;
                theLabel_warning_left1.Text = "左转1角度结束值应大于左转1角度开始值！";
                theLabel_warning_left1.AutoSize = true;
                theLabel_warning_left1.Location = new Point(461, 49);
                theLabel_warning_left1.BackColor = Color.Red;
                // Added to the form itself, not the group box, at a fixed position. Each failing
                // event adds another label with the same name, so several can stack while the band
                // stays invalid.
                this.Controls.Add(theLabel_warning_left1);

            }
            else
            {
                // RemoveByKey removes only the first control with that name, so the loop repeats
                // until every stacked copy is gone; this name is what button_ok_Click later
                // searches for.
                while (this.Controls.ContainsKey("label_warning_left1"))
                {
                    if (this.Controls.ContainsKey("label_warning_left1"))
                    {
                        this.Controls.RemoveByKey("label_warning_left1");
                    }
                }
                numericUpDown_left1_end.BackColor = Color.White;
            }

            // Recorded even when the band is invalid; validity is only judged when OK is pressed.
            m_currHelmSteeringMonitorAttributes.Left1_start = Convert.ToInt32(numericUpDown_left1_start.Value);
        }

        //左转1角度结束
        //左转第1角度结束值ValueChanged
        private void numericUpDown_left1_end_ValueChanged(object sender, EventArgs e)
        {
            // Band 1's end drives two checks: its own band, then band 2 after band 2's start has
            // been pulled forward.
            change += 1;
            //左转1角度结束值
            Label theLabel_warning_left1 = new Label();
            theLabel_warning_left1.Name = "label_warning_left1";
            if (numericUpDown_left1_end.Value < numericUpDown_left1_start.Value)
            {
                numericUpDown_left1_end.BackColor = Color.Red;
                theLabel_warning_left1.Text = "左转1角度结束值应大于左转1角度开始值！";
                theLabel_warning_left1.AutoSize = true;
                theLabel_warning_left1.Location = new Point(461, 49);
                theLabel_warning_left1.BackColor = Color.Red;
                this.Controls.Add(theLabel_warning_left1);
            }
            else
            {
                while (this.Controls.ContainsKey("label_warning_left1"))
                {
                    if (this.Controls.ContainsKey("label_warning_left1"))
                    {
                        this.Controls.RemoveByKey("label_warning_left1");
                    }
                }
                numericUpDown_left1_end.BackColor = Color.White;
            }

            //左转2角度开始值
            Label theLabel_warning_left2 = new Label();
            theLabel_warning_left2.Name = "label_warning_left2";
            // Chains band 2 to band 1. The read-only start takes this end value, which raises
            // numericUpDown_left2_start_ValueChanged and stores Left2_start before Left1_end is
            // stored below. Example: left1_end 120 and left2_end 110 give left2_start 120; 110 <
            // 120, so left2_end turns red and its warning is added.
            numericUpDown_left2_start.Value = numericUpDown_left1_end.Value;
            if (numericUpDown_left2_end.Value < numericUpDown_left2_start.Value)
            {
                numericUpDown_left2_end.BackColor = Color.Red;
                theLabel_warning_left2.Text = "左转2角度结束值应大于左转2角度开始值！";
                theLabel_warning_left2.AutoSize = true;
                theLabel_warning_left2.Location = new Point(461, 80);
                theLabel_warning_left2.BackColor = Color.Red;
                this.Controls.Add(theLabel_warning_left2);
            }
            else
            {
                while (this.Controls.ContainsKey("label_warning_left2"))
                {
                    if (this.Controls.ContainsKey("label_warning_left2"))
                    {
                        this.Controls.RemoveByKey("label_warning_left2");
                    }
                }
                numericUpDown_left2_end.BackColor = Color.White;
            }
            m_currHelmSteeringMonitorAttributes.Left1_end = Convert.ToInt32(numericUpDown_left1_end.Value);
        }

        //左转2角度结束
        private void numericUpDown_left2_end_ValueChanged(object sender, EventArgs e)
        {
            change += 1;
            // Band 3's start is pulled to this end first, so the band 3 check below compares
            // against the new start, while band 2 is checked against its own start.
            numericUpDown_left3_start.Value = numericUpDown_left2_end.Value;

            Label theLabel_warning_left2 = new Label();
            theLabel_warning_left2.Name = "label_warning_left2";
            if (numericUpDown_left2_end.Value < numericUpDown_left2_start.Value)
            {
                numericUpDown_left2_end.BackColor = Color.Red;
                theLabel_warning_left2.Text = "左转2角度结束值应大于左转2角度开始值！";
                theLabel_warning_left2.AutoSize = true;
                theLabel_warning_left2.Location = new Point(461, 80);
                theLabel_warning_left2.BackColor = Color.Red;
                this.Controls.Add(theLabel_warning_left2);
            }
            else
            {
                while (this.Controls.ContainsKey("label_warning_left2"))
                {
                    if (this.Controls.ContainsKey("label_warning_left2"))
                    {
                        this.Controls.RemoveByKey("label_warning_left2");
                    }
                }
                numericUpDown_left2_end.BackColor = Color.White;
            }

            // Re-checks band 3, because moving its start can push it above an end that was valid,
            // or clear an earlier warning.
            Label theLabel_warning_left3 = new Label();
            theLabel_warning_left3.Name = "label_warning_left3";
            if (numericUpDown_left3_end.Value < numericUpDown_left3_start.Value)
            {
                numericUpDown_left3_end.BackColor = Color.Red;
                theLabel_warning_left3.Text = "左转3角度结束值应大于左转3角度开始值！";
                theLabel_warning_left3.AutoSize = true;
                theLabel_warning_left3.Location = new Point(461, 110);
                theLabel_warning_left3.BackColor = Color.Red;
                this.Controls.Add(theLabel_warning_left3);
            }
            else
            {
                while (this.Controls.ContainsKey("label_warning_left3"))
                {
                    if (this.Controls.ContainsKey("label_warning_left3"))
                    {
                        this.Controls.RemoveByKey("label_warning_left3");
                    }
                }
                numericUpDown_left3_end.BackColor = Color.White;
            }
            m_currHelmSteeringMonitorAttributes.Left2_end = Convert.ToInt32(numericUpDown_left2_end.Value);
        }

        //右转角度危险范围
        //右转1角度开始值ValueChanged
        private void numericUpDown_right1_start_ValueChanged(object sender, EventArgs e)
        {
            // Right bands mirror the left ones on a 0 … 90 range, with warnings at their own fixed
            // positions below the left ones.
            change += 1;
            Label theLabel_warning_right1 = new Label();
            theLabel_warning_right1.Name = "label_warning_right1";
            if (numericUpDown_right1_end.Value < numericUpDown_right1_start.Value)
            {
                numericUpDown_right1_end.BackColor = Color.Red;
                theLabel_warning_right1.Text = "右转1角度结束值应大于右转1角度开始值！";
                theLabel_warning_right1.AutoSize = true;
                theLabel_warning_right1.Location = new Point(461, 140);
                theLabel_warning_right1.BackColor = Color.Red;
                this.Controls.Add(theLabel_warning_right1);
            }
            else
            {
                while (this.Controls.ContainsKey("label_warning_right1"))
                {
                    if (this.Controls.ContainsKey("label_warning_right1"))
                    {
                        this.Controls.RemoveByKey("label_warning_right1");
                    }
                }
                numericUpDown_right1_end.BackColor = Color.White;
            }

            m_currHelmSteeringMonitorAttributes.Right1_start = Convert.ToInt32(numericUpDown_right1_start.Value);
        }

        //右转1角度结束值ValueChanged
        private void numericUpDown_right1_end_ValueChanged(object sender, EventArgs e)
        {
            change += 1;
            //右转1角度结束值
            Label theLabel_warning_right1 = new Label();
            theLabel_warning_right1.Name = "label_warning_right1";
            if (numericUpDown_right1_end.Value < numericUpDown_right1_start.Value)
            {
                numericUpDown_right1_end.BackColor = Color.Red;
                theLabel_warning_right1.Text = "右转1角度结束值应大于右转1角度开始值！";
                theLabel_warning_right1.AutoSize = true;
                theLabel_warning_right1.Location = new Point(461, 140);
                theLabel_warning_right1.BackColor = Color.Red;
                this.Controls.Add(theLabel_warning_right1);
            }
            else
            {
                while (this.Controls.ContainsKey("label_warning_right1"))
                {
                    if (this.Controls.ContainsKey("label_warning_right1"))
                    {
                        this.Controls.RemoveByKey("label_warning_right1");
                    }
                }
                numericUpDown_right1_end.BackColor = Color.White;
            }

            //右转2角度开始值
            Label theLabel_warning_right2 = new Label();
            theLabel_warning_right2.Name = "label_warning_right2";
            // Same chaining as on the left: right band 2's read-only start follows this end and
            // stores Right2_start through its own handler.
            numericUpDown_right2_start.Value = numericUpDown_right1_end.Value;
            if (numericUpDown_right2_end.Value < numericUpDown_right2_start.Value)
            {
                numericUpDown_right2_end.BackColor = Color.Red;
                theLabel_warning_right2.Text = "右转2角度结束值应大于右转2角度开始值！";
                theLabel_warning_right2.AutoSize = true;
                theLabel_warning_right2.Location = new Point(461, 170);
                theLabel_warning_right2.BackColor = Color.Red;
                this.Controls.Add(theLabel_warning_right2);
            }
            else
            {
                while (this.Controls.ContainsKey("label_warning_right2"))
                {
                    if (this.Controls.ContainsKey("label_warning_right2"))
                    {
                        this.Controls.RemoveByKey("label_warning_right2");
                    }
                }
                numericUpDown_right2_end.BackColor = Color.White;
            }
            m_currHelmSteeringMonitorAttributes.Right1_end = Convert.ToInt32(numericUpDown_right1_end.Value);
        }

        //右转2角度结束值ValueChanged
        private void numericUpDown_right2_end_ValueChanged(object sender, EventArgs e)
        {
            change += 1;
            // Right band 3's start follows this end before either check runs.
            numericUpDown_right3_start.Value = numericUpDown_right2_end.Value;

            Label theLabel_warning_right2 = new Label();
            theLabel_warning_right2.Name = "label_warning_right2";
            if (numericUpDown_right2_end.Value < numericUpDown_right2_start.Value)
            {
                numericUpDown_right2_end.BackColor = Color.Red;
                theLabel_warning_right2.Text = "右转2角度结束值应大于右转2角度开始值！";
                theLabel_warning_right2.AutoSize = true;
                theLabel_warning_right2.Location = new Point(461, 170);
                theLabel_warning_right2.BackColor = Color.Red;
                this.Controls.Add(theLabel_warning_right2);
            }
            else
            {
                while (this.Controls.ContainsKey("label_warning_right2"))
                {
                    if (this.Controls.ContainsKey("label_warning_right2"))
                    {
                        this.Controls.RemoveByKey("label_warning_right2");
                    }
                }
                numericUpDown_right2_end.BackColor = Color.White;
            }

            Label theLabel_warning_right3 = new Label();
            theLabel_warning_right3.Name = "label_warning_right3";
            if (numericUpDown_right3_end.Value < numericUpDown_right3_start.Value)
            {
                numericUpDown_right3_end.BackColor = Color.Red;
                theLabel_warning_right3.Text = "右转3角度结束值应大于右转3角度开始值！";
                theLabel_warning_right3.AutoSize = true;
                theLabel_warning_right3.Location = new Point(461, 200);
                theLabel_warning_right3.BackColor = Color.Red;
                this.Controls.Add(theLabel_warning_right3);
            }
            else
            {
                while (this.Controls.ContainsKey("label_warning_right3"))
                {
                    if (this.Controls.ContainsKey("label_warning_right3"))
                    {
                        this.Controls.RemoveByKey("label_warning_right3");
                    }
                }
                numericUpDown_right3_end.BackColor = Color.White;
            }
            m_currHelmSteeringMonitorAttributes.Right2_end = Convert.ToInt32(numericUpDown_right2_end.Value);
        }

        //左转2开始值ValueChanged
        private void numericUpDown_left2_start_ValueChanged(object sender, EventArgs e)
        {
            // Only records the value; this box is read-only and changes from code: the left1_end
            // cascade, loading, or clearing.
            change += 1;
            m_currHelmSteeringMonitorAttributes.Left2_start = Convert.ToInt32(numericUpDown_left2_start.Value);
        }

        private void numericUpDown_left3_start_ValueChanged(object sender, EventArgs e)
        {
            change += 1;
            m_currHelmSteeringMonitorAttributes.Left3_start = Convert.ToInt32(numericUpDown_left3_start.Value);
        }

        //左转3角度结束ValueChanged
        private void numericUpDown_left3_end_ValueChanged(object sender, EventArgs e)
        {
            // Band 3 has no following band, so only its own check runs.
            change += 1;

            Label theLabel_warning_left3 = new Label();
            theLabel_warning_left3.Name = "label_warning_left3";
            if (numericUpDown_left3_end.Value < numericUpDown_left3_start.Value)
            {
                numericUpDown_left3_end.BackColor = Color.Red;
                theLabel_warning_left3.Text = "左转3角度结束值应大于左转3角度开始值！";
                theLabel_warning_left3.AutoSize = true;
                theLabel_warning_left3.Location = new Point(461, 110);
                theLabel_warning_left3.BackColor = Color.Red;
                this.Controls.Add(theLabel_warning_left3);
            }
            else
            {
                while (this.Controls.ContainsKey("label_warning_left3"))
                {
                    if (this.Controls.ContainsKey("label_warning_left3"))
                    {
                        this.Controls.RemoveByKey("label_warning_left3");
                    }
                }

                numericUpDown_left3_end.BackColor = Color.White;
            }

            m_currHelmSteeringMonitorAttributes.Left3_end = Convert.ToInt32(numericUpDown_left3_end.Value);
        }

        //右转2角度开始值ValueChanged
        private void numericUpDown_right2_start_ValueChanged(object sender, EventArgs e)
        {
            // Only records; set by the right1_end cascade or by loading.
            change += 1;
            m_currHelmSteeringMonitorAttributes.Right2_start = Convert.ToInt32(numericUpDown_right2_start.Value);
        }

        //右转3角度开始值ValueChanged
        private void numericUpDown_right3_start_ValueChanged(object sender, EventArgs e)
        {
            change += 1;
            m_currHelmSteeringMonitorAttributes.Right3_start = Convert.ToInt32(numericUpDown_right3_start.Value);
        }

        //右转3角度结束值值ValueChanged
        private void numericUpDown_right3_end_ValueChanged(object sender, EventArgs e)
        {
            // Last right band, so only its own start/end check runs.
            change += 1;
            Label theLabel_warning_right3 = new Label();
            theLabel_warning_right3.Name = "label_warning_right3";
            if (numericUpDown_right3_end.Value < numericUpDown_right3_start.Value)
            {
                numericUpDown_right3_end.BackColor = Color.Red;
                theLabel_warning_right3.Text = "右转3角度结束值应大于右转3角度开始值！";
                theLabel_warning_right3.AutoSize = true;
                theLabel_warning_right3.Location = new Point(461, 200);
                theLabel_warning_right3.BackColor = Color.Red;
                this.Controls.Add(theLabel_warning_right3);
            }
            else
            {
                while (this.Controls.ContainsKey("label_warning_right3"))
                {
                    if (this.Controls.ContainsKey("label_warning_right3"))
                    {
                        this.Controls.RemoveByKey("label_warning_right3");
                    }
                }

                numericUpDown_right3_end.BackColor = Color.White;
            }

            m_currHelmSteeringMonitorAttributes.Right3_end = Convert.ToInt32(numericUpDown_right3_end.Value);
        }

        public void SetFrmSteerWheelApproachSwitchTurnToProperty(HelmSteeringMonitorAttributes hsmattri)
        {
            // Bound first, because each Value assignment below raises its handler, which writes
            // into this object.
            m_currHelmSteeringMonitorAttributes = hsmattri;

            // The bound object is hsmattri itself, so handlers write into it while its fields are
            // still being read. When Left1_end differs from the box's current value, the cascade
            // sets left2_start and stores it in Left2_start before that field is read a few lines
            // down; left2_end does the same to Left3_start, and the right side likewise. A value
            // outside a box's Minimum…Maximum throws ArgumentOutOfRangeException.
            numericUpDown_angle_tolerance_range_left.Value = hsmattri.Angle_tolerance_range_left;
            numericUpDown_aberration_time.Value = hsmattri.Aberration_time;
            numericUpDown_left1_start.Value = hsmattri.Left1_start;
            numericUpDown_left1_end.Value = hsmattri.Left1_end;
            numericUpDown_left2_start.Value = hsmattri.Left2_start;
            numericUpDown_left2_end.Value = hsmattri.Left2_end;
            numericUpDown_left3_start.Value = hsmattri.Left3_start;
            numericUpDown_left3_end.Value = hsmattri.Left3_end;
            numericUpDown_right1_start.Value = hsmattri.Right1_start;
            numericUpDown_right1_end.Value = hsmattri.Right1_end;
            numericUpDown_right2_start.Value = hsmattri.Right2_start;
            numericUpDown_right2_end.Value = hsmattri.Right2_end;
            numericUpDown_right3_start.Value = hsmattri.Right3_start;
            numericUpDown_right3_end.Value = hsmattri.Right3_end;
            // Loaded last; like Aberration_time, an off-grid stored value is snapped and written
            // back to the object.
            numericUpDown_time_of_duration.Value = hsmattri.Time_of_duration;
        }

        private void FrmSteerWheelApproachSwitchTurnToProperty_Closing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when DialogResult is Cancel, as set by button_cancel or the form's
            // CancelButton, and the counter differs from the object's Change; an OK result never
            // prompts.
            if (DialogResult == DialogResult.Cancel && change != m_currHelmSteeringMonitorAttributes.Change)
            {
                // Answering No sets e.Cancel and keeps the form open. Yes lets it close, and
                // nothing in this code undoes edits already written to the bound object.
                DialogResult dr = MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Scans only the form's direct children, where the warning labels are added. Validity
            // becomes false at the first label_warning name found; otherwise it is true once the
            // last control has been checked.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].Name.Contains("label_warning"))
                {
                    m_currHelmSteeringMonitorAttributes.Validity = false;
                    break;
                }
                else
                {
                    m_currHelmSteeringMonitorAttributes.Validity = true;
                }
            }

            // For a modal dialog, setting DialogResult closes the form, and the Closing handler
            // skips its prompt because the result is OK.
            DialogResult = DialogResult.OK;
        }
    }
}
