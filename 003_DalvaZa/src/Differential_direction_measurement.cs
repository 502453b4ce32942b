/*
 * Lets the user edit one GetSpeedSteeringAttributes record and writes each change straight back
 * into it. Setdifferential_direction_measurement stores the record in
 * m_currGetSpeedSteeringAttributes and copies its fields into the controls. From then on, every
 * control's change handler writes its value into that record and increments change. The three time
 * fields are snapped to multiples of 4 through binarysearchKey. The three left and three right
 * speed-difference ranges, absolute and relative, are chained so that each later range's start
 * follows the previous range's end, and a red warning label is added to the range group whenever
 * an end falls below its start. The OK button marks the record invalid while any warning remains,
 * and a Cancel close asks for confirmation when change differs from the record's Change value.
 */
using DORROVAN;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using DalvaZa.Properties;
using System.Text;
using System.Windows.Forms;

namespace DalvaZa
{
    /// <summary>
    /// Modal editing form; its only state besides the controls is the record in
    /// m_currGetSpeedSteeringAttributes and the edit counter change.
    /// </summary>
    public class Differential_direction_measurement : Form
    {
        /// <summary>
        /// Edit counter that every handler in this class increases by one, including handlers
        /// raised by code rather than the user: loading a record, cascading a start field, or
        /// snapping a time value. One user edit can therefore add two or more. It is never reset
        /// here and is only tested for inequality against the record's Change value when the dialog
        /// is cancelled.
        /// </summary>
        public int change;
        public Differential_direction_measurement()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs once before the form is first shown and fixes which parts of the dialog can be
        /// used.
        /// </summary>
        private void differential_direction_measurement_Load(object sender, EventArgs e)
        {
            // panel1 hosts every group box, so disabling it locks all parameters while the graph
            // is running or a simulation is active. A disabled container also disables all of its
            // children.
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
            // Controls[0] of a NumericUpDown is its up/down button pair. The eight fields handled
            // here are the derived starts of ranges 2 and 3, which are ReadOnly in the designer
            // and are filled from the previous range's end. ReadOnly blocks typing but still
            // allows the spin buttons, so the buttons are hidden here. The left1 and right1 starts
            // keep their arrows because nothing derives them.
            numericUpDown_left2_start.Controls[0].Visible = false;
            numericUpDown_left3_start.Controls[0].Visible = false;
            numericUpDown_right2_start.Controls[0].Visible = false;
            numericUpDown_right3_start.Controls[0].Visible = false;
            numericUpDown_left2_relative_start.Controls[0].Visible = false;
            numericUpDown_left3_relative_start.Controls[0].Visible = false;
            numericUpDown_right2_relative_start.Controls[0].Visible = false;
            numericUpDown_right3_relative_start.Controls[0].Visible = false;
        }

        /// <summary>
        /// Attached to the Paint event of every group box by InitializeComponent; Graphics.Clear
        /// fills the box's drawing surface with the form's BackColor each time the box repaints.
        /// </summary>
        private void groupBox_paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
        }
        /// <summary>
        /// Returns the element of an ascending-sorted array that lies closest to targetNum. The
        /// loop narrows the index window [lower, upper] by halves until the two indices are equal
        /// or adjacent, and the test after the loop picks the nearer of those two neighbours. A
        /// one-element array skips the loop and returns its only element. The array must hold at
        /// least one element.
        /// </summary>
        public static double binarysearchKey(double[] array, double targetNum)
        {
            int lowerBoundIndex = 0; // low 是数组的左边界下标
            int upperBoundIndex = 0; // high 是数组的右边界下标

            upperBoundIndex = array.Length - 1; // 数组的右下标的最大值是数组的大小-1

            while (lowerBoundIndex != upperBoundIndex) // 循环条件就是左下标 != 右下标
            {
                // mid 是中间下标，数组[low, mid]位于左边，数据[mid+1, high]位于右边
                int mid = (upperBoundIndex + lowerBoundIndex) / 2;
                // step is the window width before this pass narrows it. When it is 1, mid equals
                // lower, so the branch that assigns lower = mid would change nothing on every
                // later pass.
                int step = upperBoundIndex - lowerBoundIndex;
                /**
                 * 如果数组arr中间值《 目标前：那么 我们目标在右边，
                 *    【查找范围观察】**左边**： lowerBoundIndex = mid; , 右边不变    （正确）
                 *
                 * 如果数组arr中间值》 目标值：那么我们的目标在左边，
                 *    【查找范围观察】左边 不变  , **右边**: hightIndex = mid;     （正确）
                 * */
                double midValue = array[mid];

                // Ties go to the upper side: a target equal to the middle value moves upper down
                // onto it, so an exact match ends up at array[upper].
                if (targetNum > midValue)
                {
                    lowerBoundIndex = mid;

                }
                else
                {
                    upperBoundIndex = mid;
                }
                // Stops once the window was already two neighbouring indices; without this exit an
                // adjacent pair whose target lies above array[lower] would repeat forever.
                if (step <= 1)
                {
                    break;
                }
            }
            double closestUpperVaule = array[upperBoundIndex];

            double closestLowerVaule = array[lowerBoundIndex];
            // The target rounds to the nearer neighbour by comparing its distance from the upper
            // value with half the gap, and a tie goes to the lower value. With lower 8 and upper
            // 12, half the gap is 2: target 10 gives 2 <= 2 and returns 8; target 11 gives 2 <= 1,
            // false, and returns 12. A target past the last element leaves the last two entries
            // and returns the last. A target below the first collapses both indices to 0.
            if (Math.Abs((closestUpperVaule - closestLowerVaule) / 2) <= Math.Abs(closestUpperVaule - targetNum))
                return closestLowerVaule;
            else
                return closestUpperVaule;
        }
        /// <summary>
        /// Same search on Decimal, so NumericUpDown values need no conversion; the three time
        /// handlers use this overload.
        /// </summary>
        public static Decimal binarysearchKey(Decimal[] array, Decimal targetNum)
        {
            int lowerBoundIndex = 0; // low 是数组的左边界下标
            int upperBoundIndex = 0; // high 是数组的右边界下标

            upperBoundIndex = array.Length - 1; // 数组的右下标的最大值是数组的大小-1

            while (lowerBoundIndex != upperBoundIndex) // 循环条件就是左下标 != 右下标
            {
                // mid 是中间下标，数组[low, mid]位于左边，数据[mid+1, high]位于右边
                int mid = (upperBoundIndex + lowerBoundIndex) / 2;
                int step = upperBoundIndex - lowerBoundIndex;
                /**
                 * 如果数组arr中间值《 目标前：那么 我们目标在右边，
                 *    【查找范围观察】**左边**： lowerBoundIndex = mid; , 右边不变    （正确）
                 *
                 * 如果数组arr中间值》 目标值：那么我们的目标在左边，
                 *    【查找范围观察】左边 不变  , **右边**: hightIndex = mid;     （正确）
                 * */
                Decimal midValue = array[mid];

                if (targetNum > midValue)
                {
                    lowerBoundIndex = mid;

                }
                else
                {
                    upperBoundIndex = mid;
                }
                if (step <= 1)
                {
                    break;
                }
            }
            Decimal closestUpperVaule = array[upperBoundIndex];

            Decimal closestLowerVaule = array[lowerBoundIndex];
            // Same nearest-neighbour choice as the double overload. On the 0..60000 table in steps
            // of 4: 4001 sits between 4000 and 4004, 3 > 2, so it gives 4000. 4002 ties at 2 <= 2
            // and also gives 4000. 4003 gives 4004.
            if (Math.Abs((closestUpperVaule - closestLowerVaule) / 2) <= Math.Abs(closestUpperVaule - targetNum))
                return closestLowerVaule;
            else
                return closestUpperVaule;
        }
        /// <summary>
        /// The record under edit. Setdifferential_direction_measurement assigns it, every change
        /// handler writes the matching member, button_ok_Click sets its Validity, and the closing
        /// handler reads its Change.
        /// </summary>
        public GetSpeedSteeringAttributes m_currGetSpeedSteeringAttributes;
        /// <summary>
        /// Snaps the tolerance time to the nearest multiple of 4 in 0..60000, which matches the
        /// control's Increment of 4 and Maximum of 60000, then stores it as an int.
        /// </summary>
        private void numericUpDown_tolerance_time_ValueChanged(object sender, EventArgs e)
        {
            {
                change++;
                Decimal myvalue = 0;
                // Lookup table 0, 4, 8, ..., 60000, rebuilt on every call. It has 15001 entries
                // because 60000 / 4 gives 15000 steps, plus the zero at index 0.
                Decimal[] array = new Decimal[15001];
                array[0] = 0;
                for (int i = 1; i < array.Length; i++)
                {
                    array[i] = array[i-1]+4;
                }
                myvalue = binarysearchKey(array, numericUpDown_tolerance_time.Value);
                // Writing a different value back raises ValueChanged again, so this handler
                // re-enters once. The second pass finds an exact multiple of 4; assigning the same
                // value raises no further event. Typing 4003 therefore shows 4004 and raises
                // change by two.
                numericUpDown_tolerance_time.Value = myvalue;
                // Convert.ToInt32 on a decimal rounds to the nearest integer, but the snapped
                // value is already whole.
                m_currGetSpeedSteeringAttributes.Tolerance_time = Convert.ToInt32(numericUpDown_tolerance_time.Value);
            }
        }
        /// <summary>
        /// Same snapping as the tolerance time; the snapped decimal is assigned to
        /// Compensating_delay without an int conversion.
        /// </summary>
        private void numericUpDown_compensating_delay_ValueChanged(object sender, EventArgs e)
        {
            change++;
            Decimal myvalue = 0;
            Decimal[] array = new Decimal[15001];
            array[0] = 0;
            for (int i = 1; i < array.Length; i++)
            {
                array[i] = array[i - 1] + 4;
            }
            myvalue = binarysearchKey(array, numericUpDown_compensating_delay.Value);
            numericUpDown_compensating_delay.Value = myvalue;
            m_currGetSpeedSteeringAttributes.Compensating_delay = numericUpDown_compensating_delay.Value;

        }

        /// <summary>
        /// Same snapping to the 4-step grid; the result is stored as an int in Time_of_duration.
        /// </summary>
        private void numericUpDown_time_of_duration_ValueChanged(object sender, EventArgs e)
        {
            change++;
            Decimal myvalue = 0;
            Decimal[] array = new Decimal[15001];
            array[0] = 0;
            for (int i = 1; i < array.Length; i++)
            {
                array[i] = array[i - 1] + 4;
            }
            myvalue = binarysearchKey(array, numericUpDown_time_of_duration.Value);
            numericUpDown_time_of_duration.Value = myvalue;
            m_currGetSpeedSteeringAttributes.Time_of_duration = Convert.ToInt32(numericUpDown_time_of_duration.Value);
        }
        /// <summary>
        /// The first left range's end changed. The handler checks left1 against its start, pushes
        /// the rounded end into the left2 start, checks left2 against that new start, and then
        /// stores Left1_end. All comparisons use values rounded half away from zero, so 10.4
        /// against 10 passes as equal and 9.5 rounds up to 10.
        /// </summary>
        private void numericUpDown_left1_end_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // A new label is built on every call but is added to the range group only when the
            // check fails. Its name is what DeleteTmpLabel removes and what button_ok_Click
            // searches for.
            Label myLabel = new Label();
            myLabel.Name = "label_warning_left1";
            // Warns only when the rounded end is strictly below the rounded start; equal values
            // pass.
            if (Math.Round(numericUpDown_left1_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left1_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_left1_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.left1Vaule;
                myLabel.AutoSize = true;
                // Places the warning one pixel to the right of label_percent_left1_re, level with
                // its top.
                myLabel.Location = new System.Drawing.Point(this.label_percent_left1_re.Right + 1, this.label_percent_left1_re.Top);
                myLabel.BackColor = Color.Red;
                // Each failing check adds another label under the same name, so repeated bad edits
                // stack several copies; DeleteTmpLabel removes them all when the range becomes
                // valid again.
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                // Once end >= start, every warning for this range is removed and the end field's
                // colour is restored.
                DeleteTmpLabel("label_warning_left1");
                numericUpDown_left1_end.BackColor = Color.White;
            }
            Label myLabel2 = new Label();
            myLabel2.Name = "label_warning_left2";

            // The left2 start is ReadOnly and mirrors the left1 end. It is set before the left2
            // check below so that the check compares against the new boundary. The assignment also
            // raises numericUpDown_left2_start_ValueChanged, which stores Left2_start.
            numericUpDown_left2_start.Value = Math.Round(numericUpDown_left1_end.Value, MidpointRounding.AwayFromZero);
            if (Math.Round(numericUpDown_left2_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left2_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_left2_end.BackColor = Color.Red;
                myLabel2.Text = global::DalvaZa.Properties.ResourceStringDefinition.left2Value;
                myLabel2.AutoSize = true;
                myLabel2.Location = new System.Drawing.Point(this.label_percent_left2_re.Right + 1, this.label_percent_left2_re.Top);
                myLabel2.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel2);
            }
            else
            {
                DeleteTmpLabel("label_warning_left2");
                numericUpDown_left2_end.BackColor = Color.White;
            }
            // The stored value uses the same rounding as the checks; 12.5, for example, is stored
            // as 13.
            m_currGetSpeedSteeringAttributes.Left1_end = Convert.ToInt32(Math.Round(numericUpDown_left1_end.Value, MidpointRounding.AwayFromZero));

        }

        /// <summary>
        /// The second left range's end changed. The handler copies the rounded end into the
        /// ReadOnly left3 start, checks left2 and then left3 against their starts, and stores
        /// Left2_end.
        /// </summary>
        private void numericUpDown_left2_end_ValueChanged(object sender, EventArgs e)
        {
            change++;
            // Moving left3's start before the checks lets the left3 check below see the new
            // boundary. The assignment also raises the left3 start handler, which stores
            // Left3_start.
            numericUpDown_left3_start.Value = Convert.ToInt32(Math.Round(numericUpDown_left2_end.Value, MidpointRounding.AwayFromZero));
            Label myLabel = new Label();
            myLabel.Name = "label_warning_left2";
            if (Math.Round(numericUpDown_left2_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left2_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_left2_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.left2Value;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_left2_re.Right + 1, this.label_percent_left2_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_left2");
                numericUpDown_left2_end.BackColor = Color.White;
            }
            Label myLabel1 = new Label();
            myLabel1.Name = "label_warning_left3";
            // left3 is checked again because its start has just moved, even though its own end did
            // not change.
            if (Math.Round(numericUpDown_left3_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left3_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_left3_end.BackColor = Color.Red;
                myLabel1.Text = global::DalvaZa.Properties.ResourceStringDefinition.left3Value;
                myLabel1.AutoSize = true;
                myLabel1.Location = new System.Drawing.Point(this.label_percent_left3_re.Right + 1, this.label_percent_left3_re.Top);
                myLabel1.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel1);
            }
            else
            {
                DeleteTmpLabel("label_warning_left3");
                numericUpDown_left3_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left2_end = Convert.ToInt32(Math.Round(numericUpDown_left2_end.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Right-hand version of numericUpDown_left1_end_ValueChanged: it checks right1, makes the
        /// right2 start follow the rounded right1 end, checks right2, and stores Right1_end.
        /// </summary>
        private void numericUpDown_right1_end_ValueChanged(object sender, EventArgs e)
        {
            change++;
            Label myLabel = new Label();
            myLabel.Name = "label_warning_right1";
            if (Math.Round(numericUpDown_right1_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right1_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_right1_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.right1Value;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_right1_re.Right + 1, this.label_percent_right1_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_right1");
                numericUpDown_right1_end.BackColor = Color.White;
            }
            Label myLabel2 = new Label();
            myLabel2.Name = "label_warning_right2";
            // As on the left, the start is updated before the right2 check reads it, and its own
            // handler stores Right2_start.
            numericUpDown_right2_start.Value = Math.Round(numericUpDown_right1_end.Value, MidpointRounding.AwayFromZero);
            if (Math.Round(numericUpDown_right2_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right2_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_right2_end.BackColor = Color.Red;
                myLabel2.Text = global::DalvaZa.Properties.ResourceStringDefinition.right2Value;
                myLabel2.AutoSize = true;
                myLabel2.Location = new System.Drawing.Point(this.label_percent_right2_re.Right + 1, this.label_percent_right2_re.Top);
                myLabel2.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel2);
            }
            else
            {
                DeleteTmpLabel("label_warning_right2");
                numericUpDown_right2_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right1_end = Convert.ToInt32(Math.Round(numericUpDown_right1_end.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Right-hand version of numericUpDown_left2_end_ValueChanged: the right3 start follows the
        /// rounded right2 end, then right2 and right3 are checked, then Right2_end is stored.
        /// </summary>
        private void numericUpDown_right2_end_ValueChanged(object sender, EventArgs e)
        {
            change++;
            numericUpDown_right3_start.Value = Convert.ToInt32(Math.Round(numericUpDown_right2_end.Value, MidpointRounding.AwayFromZero));
            Label myLabel = new Label();
            myLabel.Name = "label_warning_right2";
            if (Math.Round(numericUpDown_right2_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right2_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right2_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.right2Value;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_right2_re.Right + 1, this.label_percent_right2_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_right2");
                numericUpDown_right2_end.BackColor = Color.White;
            }
            Label myLabel1 = new Label();
            myLabel1.Name = "label_warning_right3";
            if (Math.Round(numericUpDown_right3_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right3_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right3_end.BackColor = Color.Red;
                myLabel1.Text = global::DalvaZa.Properties.ResourceStringDefinition.right3Value;
                myLabel1.AutoSize = true;
                myLabel1.Location = new System.Drawing.Point(this.label_percent_right3_re.Right + 1, this.label_percent_right3_re.Top);
                myLabel1.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel1);
            }
            else
            {
                DeleteTmpLabel("label_warning_right3");
                numericUpDown_right3_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right2_end = Convert.ToInt32(Math.Round(numericUpDown_right2_end.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Resets every control below parContainer, depth first. NumericUpDown goes to its Minimum,
        /// radio buttons and check boxes are unchecked, and combo boxes go to their first item.
        /// Matching uses the exact runtime type name, so a subclass with another name is not reset,
        /// though its children are still visited. Each reset raises that control's change event, so
        /// on this form the handlers update change and the record as if the user had edited the
        /// field.
        /// </summary>
        public void ClearControlValue(System.Windows.Forms.Control parContainer)
        {
            for (int i = 0; i < parContainer.Controls.Count; i++)
            {
                // Writes each visited control's type name and Name to the console.
                System.Console.WriteLine(parContainer.Controls[i].GetType().Name + " : " + parContainer.Controls[i].Name);

                switch (parContainer.Controls[i].GetType().Name)
                {
                    case "NumericUpDown":
                        (parContainer.Controls[i] as System.Windows.Forms.NumericUpDown).Value = (parContainer.Controls[i] as System.Windows.Forms.NumericUpDown).Minimum;
                        break;
                    case "RadioButton":
                        (parContainer.Controls[i] as System.Windows.Forms.RadioButton).Checked = false;
                        break;
                    case "CheckBox":
                        (parContainer.Controls[i] as System.Windows.Forms.CheckBox).Checked = false;
                        break;
                    // Setting SelectedIndex to 0 requires at least one item in the list; an empty
                    // combo box throws ArgumentOutOfRangeException.
                    case "ComboBox":
                        (parContainer.Controls[i] as System.Windows.Forms.ComboBox).Text = "";
                        (parContainer.Controls[i] as System.Windows.Forms.ComboBox).SelectedIndex = 0;
                        break;
                }
                // Any control with children is visited recursively, whether or not it matched a
                // case. That includes group boxes and panels, and also a NumericUpDown's inner
                // parts, whose type names match none of the cases.
                if (parContainer.Controls[i].HasChildren)
                {
                    ClearControlValue(parContainer.Controls[i]);
                }
            }
        }
        /// <summary>
        /// Stores the rounded absolute speed tolerance, which the control's Maximum caps at 32767.
        /// </summary>
        private void numericUpDown_absolute_tolerance_speed_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Absolute_tolerance_speed = Convert.ToInt32(Math.Round(numericUpDown_absolute_tolerance_speed.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Stores the rounded relative speed tolerance; its limits come from the form resources.
        /// </summary>
        private void numericUpDown_relative_tolerance_speed_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Relative_tolerance_speed = Convert.ToInt32(Math.Round(numericUpDown_relative_tolerance_speed.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// The signed and unsigned buttons share one group box, so checking one unchecks the other
        /// and both handlers run. The two handlers agree: signed checked stores Mode_of_comparison
        /// 1, unsigned checked stores 0, whichever runs last.
        /// </summary>
        private void radioButton_signed_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (radioButton_signed.Checked)
                m_currGetSpeedSteeringAttributes.Mode_of_comparison = 1;
            else
                m_currGetSpeedSteeringAttributes.Mode_of_comparison = 0;
        }

        /// <summary>
        /// Mirror of the signed handler, keyed on the unsigned button.
        /// </summary>
        private void radioButton_unsigned_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (radioButton_unsigned.Checked)
                m_currGetSpeedSteeringAttributes.Mode_of_comparison = 0;
            else
                m_currGetSpeedSteeringAttributes.Mode_of_comparison = 1;
        }

        /// <summary>
        /// The left1 start is the only editable start on the left. Changing it re-runs the left1
        /// check, using the same warning name as the end handler, and stores Left1_start. Later
        /// ranges are untouched because their starts derive from ends.
        /// </summary>
        private void numericUpDown_left1_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            Label myLabel = new Label();
            myLabel.Name = "label_warning_left1";
            if (Math.Round(numericUpDown_left1_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left1_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_left1_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.left1Vaule;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_left1_re.Right + 1, this.label_percent_left1_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_left1");
                numericUpDown_left1_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left1_start = Convert.ToInt32(Math.Round(numericUpDown_left1_start.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Only stores the value and increments change. The left2 check is run by the handlers that
        /// move this ReadOnly field or change the left2 end.
        /// </summary>
        private void numericUpDown_left2_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Left2_start = Convert.ToInt32(Math.Round(numericUpDown_left2_start.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Stores the left3 start only; numericUpDown_left2_end_ValueChanged checks left3 right
        /// after setting it.
        /// </summary>
        private void numericUpDown_left3_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Left3_start = Convert.ToInt32(Math.Round(numericUpDown_left3_start.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// The last left range has no follower, so this handler only checks left3 against its
        /// derived start and stores Left3_end.
        /// </summary>
        private void numericUpDown_left3_end_ValueChanged(object sender, EventArgs e)
        {
            change++;
            Label myLabel = new Label();
            myLabel.Name = "label_warning_left3";
            if (Math.Round(numericUpDown_left3_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left3_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_left3_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.left3Value;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_left3_re.Right + 1, this.label_percent_left3_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_left3");
                numericUpDown_left3_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left3_end = Convert.ToInt32(Math.Round(numericUpDown_left3_end.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Right-hand version of the left1 start handler: it re-checks right1 and stores
        /// Right1_start.
        /// </summary>
        private void numericUpDown_right1_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            Label myLabel = new Label();
            myLabel.Name = "label_warning_right1";
            if (Math.Round(numericUpDown_right1_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right1_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_right1_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.right1Value;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_right1_re.Right + 1, this.label_percent_right1_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_right1");
                numericUpDown_right1_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right1_start = Convert.ToInt32(Math.Round(numericUpDown_right1_start.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Stores the derived right2 start without checking anything.
        /// </summary>
        private void numericUpDown_right2_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Right2_start = Convert.ToInt32(Math.Round(numericUpDown_right2_start.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Stores the derived right3 start without checking anything.
        /// </summary>
        private void numericUpDown_right3_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Right3_start = Convert.ToInt32(Math.Round(numericUpDown_right3_start.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// The last right range: the handler checks right3 against its derived start and stores
        /// Right3_end.
        /// </summary>
        private void numericUpDown_right3_end_ValueChanged(object sender, EventArgs e)
        {
            change++;
            Label myLabel = new Label();
            myLabel.Name = "label_warning_right3";
            if (Math.Round(numericUpDown_right3_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right3_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_right3_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.right3Value;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_right3_re.Right + 1, this.label_percent_right3_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_right3");
                numericUpDown_right3_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right3_end = Convert.ToInt32(Math.Round(numericUpDown_right3_end.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Stores the position in the DropDownList, where 0 to 4 index the five resource-defined
        /// entries; no free text can be entered.
        /// </summary>
        private void comboBox_output_correction_parameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Output_correction_parameter = comboBox_output_correction_parameter.SelectedIndex;
        }
        /// <summary>
        /// Loads a record into the dialog. Every assignment that actually changes a control raises
        /// its handler, which writes the control's value back into the same record and increments
        /// change. Each numeric member must lie within its control's Minimum and Maximum, since
        /// NumericUpDown.Value rejects other values with ArgumentOutOfRangeException. Time members
        /// come back snapped: a stored Tolerance_time of 1001 is shown and written back as 1000.
        /// </summary>
        public void Setdifferential_direction_measurement(GetSpeedSteeringAttributes gssattri)
        {
            // Assigned before any control is touched, so the handlers raised by the assignments
            // below write into this record.
            m_currGetSpeedSteeringAttributes = gssattri;

            // 0 selects the absolute speed tolerance and any other value the relative one. The
            // radio handlers that run then enable the matching input and disable the other.
            if (gssattri.Tolerance_selection_speed == 0)
            {
                radioButton_absolute_tolerance_speed.Checked = true;
                radioButton_relative_tolerance_speed.Checked = false;
            }
            else
            {
                radioButton_absolute_tolerance_speed.Checked = false;
                radioButton_relative_tolerance_speed.Checked = true;
            }
            numericUpDown_absolute_tolerance_speed.Value = gssattri.Absolute_tolerance_speed;
            numericUpDown_relative_tolerance_speed.Value = gssattri.Relative_tolerance_speed;
            numericUpDown_tolerance_time.Value = gssattri.Tolerance_time;

            // A value outside 0, 1 and 2 leaves both radio buttons as they were.
            switch (gssattri.Mode_of_comparison)
            {
                case 0:
                    radioButton_signed.Checked = false;
                    radioButton_unsigned.Checked = true;
                    break;

                case 1:
                    radioButton_signed.Checked = true;
                    radioButton_unsigned.Checked = false;
                    break;
                case 2:
                    radioButton_signed.Checked = false;
                    radioButton_unsigned.Checked = false;
                    break;
            }
            numericUpDown_compensating_delay.Value = gssattri.Compensating_delay;
            // 0 selects the absolute range fields and anything else the relative ones; the turn
            // radio handlers swap which set of twelve fields is enabled.
            if (gssattri.Tolerance_selection_turn == 0)
            {
                radioButton_absolute_tolerance_turn.Checked = true;
                radioButton_relative_tolerance_turn.Checked = false;
            }
            else
            {
                radioButton_absolute_tolerance_turn.Checked = false;
                radioButton_relative_tolerance_turn.Checked = true;
            }
            // Order matters here. Setting left1_end makes its handler overwrite left2_start, and
            // setting left2_end overwrites left3_start. The record's own Left2_start and
            // Left3_start are assigned right after those ends, so the absolute starts shown are
            // the stored ones. The right side follows the same order.
            numericUpDown_left1_start.Value = gssattri.Left1_start;
            numericUpDown_left1_end.Value = gssattri.Left1_end;
            numericUpDown_left2_start.Value = gssattri.Left2_start;
            numericUpDown_left2_end.Value = gssattri.Left2_end;
            numericUpDown_left3_start.Value = gssattri.Left3_start;
            numericUpDown_left3_end.Value = gssattri.Left3_end;

            numericUpDown_right1_start.Value = gssattri.Right1_start;
            numericUpDown_right1_end.Value = gssattri.Right1_end;
            numericUpDown_right2_start.Value = gssattri.Right2_start;
            numericUpDown_right2_end.Value = gssattri.Right2_end;
            numericUpDown_right3_start.Value = gssattri.Right3_start;
            numericUpDown_right3_end.Value = gssattri.Right3_end;
            numericUpDown_left1_relative_start.Value = gssattri.Left1_start_re;
            numericUpDown_left1_relative_end.Value = gssattri.Left1_end_re;
            numericUpDown_left2_relative_start.Value = gssattri.Left2_start_re;
            numericUpDown_left2_relative_end.Value = gssattri.Left2_end_re;
            numericUpDown_left3_relative_start.Value = gssattri.Left3_start_re;
            numericUpDown_left3_relative_end.Value = gssattri.Left3_end_re;

            numericUpDown_right1_relative_start.Value = gssattri.Right1_start_re;
            numericUpDown_right1_relative_end.Value = gssattri.Right1_end_re;
            numericUpDown_right2_relative_start.Value = gssattri.Right2_start_re;
            numericUpDown_right2_relative_end.Value = gssattri.Right2_end_re;
            numericUpDown_right3_relative_start.Value = gssattri.Right3_start_re;
            numericUpDown_right3_relative_end.Value = gssattri.Right3_end_re;
            numericUpDown_time_of_duration.Value = gssattri.Time_of_duration;
            // SelectedIndex accepts -1 up to the item count minus one, here 4; any other value
            // throws ArgumentOutOfRangeException.
            comboBox_output_correction_parameter.SelectedIndex = gssattri.Output_correction_parameter;
        }

        /// <summary>
        /// Runs on every close. Only a close that leaves DialogResult at Cancel can be stopped: the
        /// Cancel button, or closing the window while shown modally. An OK close passes straight
        /// through.
        /// </summary>
        private void differential_direction_measurement_Closing(object sender, FormClosingEventArgs e)
        {
            // change is never reset in this class and counts handler runs from loading as well as
            // user edits, so it is compared with the record's Change only for inequality; equal
            // values skip the prompt.
            if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel && change != m_currGetSpeedSteeringAttributes.Change)
            {
                // Answering No sets e.Cancel and keeps the dialog open. Yes lets it close, and
                // this handler does not undo values already written into
                // m_currGetSpeedSteeringAttributes.
                if (MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Both speed radios share groupBox_speed_tolerance, so checking one unchecks the other and
        /// both handlers run. Each handler sets the same enabled state and stores
        /// Tolerance_selection_speed as 0 for absolute or 1 for relative, so the order in which
        /// they run does not matter.
        /// </summary>
        private void radioButton_absolute_tolerance_speed_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (radioButton_absolute_tolerance_speed.Checked)
            {
                numericUpDown_absolute_tolerance_speed.Enabled = true;
                numericUpDown_relative_tolerance_speed.Enabled = false;
                m_currGetSpeedSteeringAttributes.Tolerance_selection_speed = 0;
            }
            else
            {
                numericUpDown_absolute_tolerance_speed.Enabled = false;
                numericUpDown_relative_tolerance_speed.Enabled = true;
                m_currGetSpeedSteeringAttributes.Tolerance_selection_speed = 1;
            }

        }

        /// <summary>
        /// Mirror of the absolute speed handler, keyed on the relative button; it leaves the same
        /// enabled state and the same stored value.
        /// </summary>
        private void radioButton_relative_tolerance_speed_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (radioButton_relative_tolerance_speed.Checked)
            {
                numericUpDown_relative_tolerance_speed.Enabled = true;
                numericUpDown_absolute_tolerance_speed.Enabled = false;
                m_currGetSpeedSteeringAttributes.Tolerance_selection_speed = 1;
            }
            else
            {
                numericUpDown_relative_tolerance_speed.Enabled = false;
                numericUpDown_absolute_tolerance_speed.Enabled = true;
                m_currGetSpeedSteeringAttributes.Tolerance_selection_speed = 0;
            }
        }

        /// <summary>
        /// Keeps exactly one set of range fields editable. Absolute checked enables the twelve
        /// absolute starts and ends, disables the twelve relative ones, and stores
        /// Tolerance_selection_turn 0; unchecked does the reverse and stores 1. Derived starts
        /// become enabled too, but they stay ReadOnly and, for ranges 2 and 3, without spin
        /// buttons.
        /// </summary>
        private void radioButton_absolute_tolerance_turn_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (radioButton_absolute_tolerance_turn.Checked)
            {
                numericUpDown_left1_start.Enabled = true;
                numericUpDown_left1_end.Enabled = true;
                numericUpDown_left2_start.Enabled = true;
                numericUpDown_left2_end.Enabled = true;
                numericUpDown_left3_start.Enabled = true;
                numericUpDown_left3_end.Enabled = true;

                numericUpDown_right1_start.Enabled = true;
                numericUpDown_right1_end.Enabled = true;
                numericUpDown_right2_start.Enabled = true;
                numericUpDown_right2_end.Enabled = true;
                numericUpDown_right3_start.Enabled = true;
                numericUpDown_right3_end.Enabled = true;

                numericUpDown_left1_relative_start.Enabled = false;
                numericUpDown_left1_relative_end.Enabled = false;
                numericUpDown_left2_relative_start.Enabled = false;
                numericUpDown_left2_relative_end.Enabled = false;
                numericUpDown_left3_relative_start.Enabled = false;
                numericUpDown_left3_relative_end.Enabled = false;

                numericUpDown_right1_relative_start.Enabled = false;
                numericUpDown_right1_relative_end.Enabled = false;
                numericUpDown_right2_relative_start.Enabled = false;
                numericUpDown_right2_relative_end.Enabled = false;
                numericUpDown_right3_relative_start.Enabled = false;
                numericUpDown_right3_relative_end.Enabled = false;
                m_currGetSpeedSteeringAttributes.Tolerance_selection_turn = 0;
            }
            else
            {
                numericUpDown_left1_relative_start.Enabled = true;
                numericUpDown_left1_relative_end.Enabled = true;
                numericUpDown_left2_relative_start.Enabled = true;
                numericUpDown_left2_relative_end.Enabled = true;
                numericUpDown_left3_relative_start.Enabled = true;
                numericUpDown_left3_relative_end.Enabled = true;

                numericUpDown_right1_relative_start.Enabled = true;
                numericUpDown_right1_relative_end.Enabled = true;
                numericUpDown_right2_relative_start.Enabled = true;
                numericUpDown_right2_relative_end.Enabled = true;
                numericUpDown_right3_relative_start.Enabled = true;
                numericUpDown_right3_relative_end.Enabled = true;

                numericUpDown_left1_start.Enabled = false;
                numericUpDown_left1_end.Enabled = false;
                numericUpDown_left2_start.Enabled = false;
                numericUpDown_left2_end.Enabled = false;
                numericUpDown_left3_start.Enabled = false;
                numericUpDown_left3_end.Enabled = false;

                numericUpDown_right1_start.Enabled = false;
                numericUpDown_right1_end.Enabled = false;
                numericUpDown_right2_start.Enabled = false;
                numericUpDown_right2_end.Enabled = false;
                numericUpDown_right3_start.Enabled = false;
                numericUpDown_right3_end.Enabled = false;
                m_currGetSpeedSteeringAttributes.Tolerance_selection_turn = 1;
            }
        }

        /// <summary>
        /// Mirror of the absolute turn handler keyed on the relative button. Both run when the
        /// selection switches, and both leave the same fields enabled.
        /// </summary>
        private void radioButton_relative_tolerance_turn_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (radioButton_relative_tolerance_turn.Checked)
            {
                numericUpDown_left1_relative_start.Enabled = true;
                numericUpDown_left1_relative_end.Enabled = true;
                numericUpDown_left2_relative_start.Enabled = true;
                numericUpDown_left2_relative_end.Enabled = true;
                numericUpDown_left3_relative_start.Enabled = true;
                numericUpDown_left3_relative_end.Enabled = true;

                numericUpDown_right1_relative_start.Enabled = true;
                numericUpDown_right1_relative_end.Enabled = true;
                numericUpDown_right2_relative_start.Enabled = true;
                numericUpDown_right2_relative_end.Enabled = true;
                numericUpDown_right3_relative_start.Enabled = true;
                numericUpDown_right3_relative_end.Enabled = true;

                numericUpDown_left1_start.Enabled = false;
                numericUpDown_left1_end.Enabled = false;
                numericUpDown_left2_start.Enabled = false;
                numericUpDown_left2_end.Enabled = false;
                numericUpDown_left3_start.Enabled = false;
                numericUpDown_left3_end.Enabled = false;

                numericUpDown_right1_start.Enabled = false;
                numericUpDown_right1_end.Enabled = false;
                numericUpDown_right2_start.Enabled = false;
                numericUpDown_right2_end.Enabled = false;
                numericUpDown_right3_start.Enabled = false;
                numericUpDown_right3_end.Enabled = false;
                m_currGetSpeedSteeringAttributes.Tolerance_selection_turn = 1;
            }
            else
            {
                numericUpDown_left1_start.Enabled = true;
                numericUpDown_left1_end.Enabled = true;
                numericUpDown_left2_start.Enabled = true;
                numericUpDown_left2_end.Enabled = true;
                numericUpDown_left3_start.Enabled = true;
                numericUpDown_left3_end.Enabled = true;

                numericUpDown_right1_start.Enabled = true;
                numericUpDown_right1_end.Enabled = true;
                numericUpDown_right2_start.Enabled = true;
                numericUpDown_right2_end.Enabled = true;
                numericUpDown_right3_start.Enabled = true;
                numericUpDown_right3_end.Enabled = true;

                numericUpDown_left1_relative_start.Enabled = false;
                numericUpDown_left1_relative_end.Enabled = false;
                numericUpDown_left2_relative_start.Enabled = false;
                numericUpDown_left2_relative_end.Enabled = false;
                numericUpDown_left3_relative_start.Enabled = false;
                numericUpDown_left3_relative_end.Enabled = false;

                numericUpDown_right1_relative_start.Enabled = false;
                numericUpDown_right1_relative_end.Enabled = false;
                numericUpDown_right2_relative_start.Enabled = false;
                numericUpDown_right2_relative_end.Enabled = false;
                numericUpDown_right3_relative_start.Enabled = false;
                numericUpDown_right3_relative_end.Enabled = false;
                m_currGetSpeedSteeringAttributes.Tolerance_selection_turn = 0;
            }
        }

        /// <summary>
        /// Relative version of the left1 start handler. Its warning is named with an _re suffix, so
        /// clearing the absolute left1 warning leaves it alone, but it appears at the same spot
        /// beside label_percent_left1_re.
        /// </summary>
        private void numericUpDown_left1_relative_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            Label myLabel = new Label();
            myLabel.Name = "label_warning_left1_re";
            if (Math.Round(numericUpDown_left1_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left1_relative_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_left1_relative_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.left1Vaule;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_left1_re.Right + 1, this.label_percent_left1_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_left1_re");
                numericUpDown_left1_relative_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left1_start_re = Convert.ToInt32(Math.Round(numericUpDown_left1_relative_start.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Relative version of the left1 end handler: it checks left1, makes the left2 relative
        /// start follow the rounded end, checks left2, and stores Left1_end_re.
        /// </summary>
        private void numericUpDown_left1_relative_end_ValueChanged(object sender, EventArgs e)
        {
            change++;
            Label myLabel = new Label();
            myLabel.Name = "label_warning_left1_re";
            if (Math.Round(numericUpDown_left1_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left1_relative_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_left1_relative_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.left1Vaule;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_left1_re.Right + 1, this.label_percent_left1_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_left1_re");
                numericUpDown_left1_relative_end.BackColor = Color.White;
            }
            Label myLabel2 = new Label();
            myLabel2.Name = "label_warning_left2_re";

            // Set before the left2 check so that the check uses the new boundary; the start's own
            // handler stores Left2_start_re.
            numericUpDown_left2_relative_start.Value = Math.Round(numericUpDown_left1_relative_end.Value, MidpointRounding.AwayFromZero);
            if (Math.Round(numericUpDown_left2_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left2_relative_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_left2_relative_end.BackColor = Color.Red;
                myLabel2.Text = global::DalvaZa.Properties.ResourceStringDefinition.left2Value;
                myLabel2.AutoSize = true;
                myLabel2.Location = new System.Drawing.Point(this.label_percent_left2_re.Right + 1, this.label_percent_left2_re.Top);
                myLabel2.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel2);
            }
            else
            {
                DeleteTmpLabel("label_warning_left2_re");
                numericUpDown_left2_relative_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left1_end_re = Convert.ToInt32(Math.Round(numericUpDown_left1_relative_end.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Stores the derived left2 relative start only.
        /// </summary>
        private void numericUpDown_left2_relative_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Left2_start_re = Convert.ToInt32(Math.Round(numericUpDown_left2_relative_start.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Moves the left3 relative start to this end, then re-derives the left2 relative start
        /// from the left1 relative end before checking left2. It then checks left3 and stores
        /// Left2_end_re.
        /// </summary>
        private void numericUpDown_left2_relative_end_ValueChanged(object sender, EventArgs e)
        {
            change++;
            numericUpDown_left3_relative_start.Value = Convert.ToInt32(Math.Round(numericUpDown_left2_relative_end.Value, MidpointRounding.AwayFromZero));
            Label myLabel = new Label();
            myLabel.Name = "label_warning_left2_re";
            // Re-deriving here means the left2 relative start always matches the rounded left1
            // relative end after this edit, even if loading had set another value.
            numericUpDown_left2_relative_start.Value = Math.Round(numericUpDown_left1_relative_end.Value, MidpointRounding.AwayFromZero);
            if (Math.Round(numericUpDown_left2_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left2_relative_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_left2_relative_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.left2Value;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_left2_re.Right + 1, this.label_percent_left2_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_left2_re");
                numericUpDown_left2_relative_end.BackColor = Color.White;
            }
            Label myLabel1 = new Label();
            myLabel1.Name = "label_warning_left3_re";
            if (Math.Round(numericUpDown_left3_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left3_relative_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_left3_relative_end.BackColor = Color.Red;
                myLabel1.Text = global::DalvaZa.Properties.ResourceStringDefinition.left3Value;
                myLabel1.AutoSize = true;
                myLabel1.Location = new System.Drawing.Point(this.label_percent_left3_re.Right + 1, this.label_percent_left3_re.Top);
                myLabel1.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel1);
            }
            else
            {
                DeleteTmpLabel("label_warning_left3_re");
                numericUpDown_left3_relative_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left2_end_re = Convert.ToInt32(Math.Round(numericUpDown_left2_relative_end.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// The last left relative range: the handler checks left3 against its derived start and
        /// stores Left3_end_re.
        /// </summary>
        private void numericUpDown_left3_relative_end_ValueChanged(object sender, EventArgs e)
        {
            change++;
            Label myLabel = new Label();
            myLabel.Name = "label_warning_left3_re";
            if (Math.Round(numericUpDown_left3_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left3_relative_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_left3_relative_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.left3Value;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_left3_re.Right + 1, this.label_percent_left3_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_left3_re");
                numericUpDown_left3_relative_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left3_end_re = Convert.ToInt32(Math.Round(numericUpDown_left3_relative_end.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Relative version of the right1 start handler; its warning is named
        /// label_warning_right1_re.
        /// </summary>
        private void numericUpDown_right1_relative_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            Label myLabel = new Label();
            myLabel.Name = "label_warning_right1_re";
            if (Math.Round(numericUpDown_right1_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right1_relative_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_right1_relative_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.right1Value;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_right1_re.Right + 1, this.label_percent_right1_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_right1_re");
                numericUpDown_right1_relative_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right1_start_re = Convert.ToInt32(Math.Round(numericUpDown_right1_relative_start.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Stores the derived left3 relative start only.
        /// </summary>
        private void numericUpDown_left3_relative_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Left3_start_re = Convert.ToInt32(Math.Round(numericUpDown_left3_relative_start.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Relative version of the right1 end handler: right2's relative start follows the rounded
        /// end, right2 is checked, and Right1_end_re is stored.
        /// </summary>
        private void numericUpDown_right1_relative_end_ValueChanged(object sender, EventArgs e)
        {
            change++;
            Label myLabel = new Label();
            myLabel.Name = "label_warning_right1_re";
            if (Math.Round(numericUpDown_right1_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right1_relative_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_right1_relative_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.right1Value;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_right1_re.Right + 1, this.label_percent_right1_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_right1_re");
                numericUpDown_right1_relative_end.BackColor = Color.White;
            }
            Label myLabel2 = new Label();
            myLabel2.Name = "label_warning_right2_re";
            numericUpDown_right2_relative_start.Value = Math.Round(numericUpDown_right1_relative_end.Value, MidpointRounding.AwayFromZero);
            if (Math.Round(numericUpDown_right2_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right2_relative_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_right2_relative_end.BackColor = Color.Red;
                myLabel2.Text = global::DalvaZa.Properties.ResourceStringDefinition.right2Value;
                myLabel2.AutoSize = true;
                myLabel2.Location = new System.Drawing.Point(this.label_percent_right2_re.Right + 1, this.label_percent_right2_re.Top);
                myLabel2.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel2);
            }
            else
            {
                DeleteTmpLabel("label_warning_right2_re");
                numericUpDown_right2_relative_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right1_end_re = Convert.ToInt32(Math.Round(numericUpDown_right1_relative_end.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Stores the derived right2 relative start only.
        /// </summary>
        private void numericUpDown_right2_relative_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Right2_start_re = Convert.ToInt32(Math.Round(numericUpDown_right2_relative_start.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Moves the right3 relative start to this end, checks right2 and right3, and stores
        /// Right2_end_re. Unlike the left relative version, it does not re-derive its own start.
        /// </summary>
        private void numericUpDown_right2_relative_end_ValueChanged(object sender, EventArgs e)
        {
            change++;
            numericUpDown_right3_relative_start.Value = Convert.ToInt32(Math.Round(numericUpDown_right2_relative_end.Value, MidpointRounding.AwayFromZero));
            Label myLabel = new Label();
            myLabel.Name = "label_warning_right2_re";
            if (Math.Round(numericUpDown_right2_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right2_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right2_relative_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.right2Value;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_right2_re.Right + 1, this.label_percent_right2_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_right2_re");
                numericUpDown_right2_relative_end.BackColor = Color.White;
            }
            Label myLabel1 = new Label();
            myLabel1.Name = "label_warning_right3_re";
            if (Math.Round(numericUpDown_right3_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right3_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right3_relative_end.BackColor = Color.Red;
                myLabel1.Text = global::DalvaZa.Properties.ResourceStringDefinition.right3Value;
                myLabel1.AutoSize = true;
                myLabel1.Location = new System.Drawing.Point(this.label_percent_right3_re.Right + 1, this.label_percent_right3_re.Top);
                myLabel1.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel1);
            }
            else
            {
                DeleteTmpLabel("label_warning_right3_re");
                numericUpDown_right3_relative_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right2_end_re = Convert.ToInt32(Math.Round(numericUpDown_right2_relative_end.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Stores the derived right3 relative start only.
        /// </summary>
        private void numericUpDown_right3_relative_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Right3_start_re = Convert.ToInt32(Math.Round(numericUpDown_right3_relative_start.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// The last right relative range: the handler checks right3 against its derived start and
        /// stores Right3_end_re.
        /// </summary>
        private void numericUpDown_right3_relative_end_ValueChanged(object sender, EventArgs e)
        {
            change++;
            Label myLabel = new Label();
            myLabel.Name = "label_warning_right3_re";
            if (Math.Round(numericUpDown_right3_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right3_relative_start.Value, MidpointRounding.AwayFromZero))
            {

                numericUpDown_right3_relative_end.BackColor = Color.Red;
                myLabel.Text = global::DalvaZa.Properties.ResourceStringDefinition.right3Value;
                myLabel.AutoSize = true;
                myLabel.Location = new System.Drawing.Point(this.label_percent_right3_re.Right + 1, this.label_percent_right3_re.Top);
                myLabel.BackColor = Color.Red;
                this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(myLabel);
            }
            else
            {
                DeleteTmpLabel("label_warning_right3_re");
                numericUpDown_right3_relative_end.BackColor = Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right3_end_re = Convert.ToInt32(Math.Round(numericUpDown_right3_relative_end.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Walks the range group's controls looking for a name that contains "label_warning". The
        /// first hit marks the record invalid and stops; otherwise each pass sets Validity true.
        /// Warnings left over from the currently disabled absolute or relative set count too,
        /// because both sets share the group. Setting DialogResult to OK closes the modal dialog
        /// without the abandon prompt.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Count; i++)
            {
                if (groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls[i].Name.Contains("label_warning"))
                {
                    // One remaining warning is enough, so stacked duplicates do not change the
                    // result.
                    m_currGetSpeedSteeringAttributes.Validity = false;
                    break;
                }
                else
                {
                    m_currGetSpeedSteeringAttributes.Validity = true;
                }
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Removes controls named sLabelName from the range group. Each warning adds a new label
        /// under the same name, and RemoveByKey removes one match per call, so the call is repeated
        /// while the name is present.
        /// </summary>
        public void DeleteTmpLabel(String sLabelName)
        {
            // ContainsKey and RemoveByKey compare control names without regard to case. When no
            // control has the name, the loop body never runs.
            while (groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.ContainsKey(sLabelName))
            {
                if (groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.ContainsKey(sLabelName))
                {
                    groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.RemoveByKey(sLabelName);
                }
            }
        }
        /// <summary>
        /// On an explicit Dispose (disposing true), the designer container is released when
        /// present. The base class then disposes the form together with its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// Builds the control tree. It suspends layout, brackets each NumericUpDown with
        /// BeginInit/EndInit, and applies localized text and geometry from the resources. It sets
        /// Maximum 32767 on the absolute ranges and absolute speed tolerance, and Maximum 60000
        /// with Increment 4 on the times. Each default Value is assigned before its ValueChanged
        /// handler is attached, so the defaults run no handlers. The absolute defaults already form
        /// a chain: left1 30001–30002, left2 30002–30003, left3 30003–30004, and the same on the
        /// right.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Differential_direction_measurement));
            this.groupBox_speed_tolerance = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton_relative_tolerance_speed = new System.Windows.Forms.RadioButton();
            this.radioButton_absolute_tolerance_speed = new System.Windows.Forms.RadioButton();
            this.label_relative_tolerance_speed_unit = new System.Windows.Forms.Label();
            this.numericUpDown_relative_tolerance_speed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_absolute_tolerance_speed = new System.Windows.Forms.NumericUpDown();
            this.groupBox_tolerance_time = new System.Windows.Forms.GroupBox();
            this.label_tolerance_time = new System.Windows.Forms.Label();
            this.label_tolerance_time_remark = new System.Windows.Forms.Label();
            this.label_tolerance_time_unit = new System.Windows.Forms.Label();
            this.numericUpDown_tolerance_time = new System.Windows.Forms.NumericUpDown();
            this.groupBox_mode_of_comparison = new System.Windows.Forms.GroupBox();
            this.label_mode_of_comparison = new System.Windows.Forms.Label();
            this.radioButton_unsigned = new System.Windows.Forms.RadioButton();
            this.radioButton_signed = new System.Windows.Forms.RadioButton();
            this.groupBox_compensating_delay = new System.Windows.Forms.GroupBox();
            this.label_compensating_delay = new System.Windows.Forms.Label();
            this.label_compensating_delay_remark = new System.Windows.Forms.Label();
            this.label_compensating_delay_unit = new System.Windows.Forms.Label();
            this.numericUpDown_compensating_delay = new System.Windows.Forms.NumericUpDown();
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label_percent_right2_re = new System.Windows.Forms.Label();
            this.label_percent_right3_re = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label_percent_left2_re = new System.Windows.Forms.Label();
            this.label_percent_left3_re = new System.Windows.Forms.Label();
            this.label_percent_right1_re = new System.Windows.Forms.Label();
            this.label_percent_left1_re = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown_right3_relative_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right3_relative_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right2_relative_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right2_relative_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right1_relative_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right1_relative_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left3_relative_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left3_relative_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left2_relative_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left2_relative_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left1_relative_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left1_relative_start = new System.Windows.Forms.NumericUpDown();
            this.label_right2_relative = new System.Windows.Forms.Label();
            this.label_right3_relative = new System.Windows.Forms.Label();
            this.label_left2_relative = new System.Windows.Forms.Label();
            this.label_left3_relative = new System.Windows.Forms.Label();
            this.label_right1_relative = new System.Windows.Forms.Label();
            this.label_left1_relative = new System.Windows.Forms.Label();
            this.radioButton_relative_tolerance_turn = new System.Windows.Forms.RadioButton();
            this.label_right3_range = new System.Windows.Forms.Label();
            this.radioButton_absolute_tolerance_turn = new System.Windows.Forms.RadioButton();
            this.label_right2_range = new System.Windows.Forms.Label();
            this.label_right1_range = new System.Windows.Forms.Label();
            this.label_left3_range = new System.Windows.Forms.Label();
            this.label_left2_range = new System.Windows.Forms.Label();
            this.label_left1_range = new System.Windows.Forms.Label();
            this.label_range_of_speed_difference_corresponding_to_left_or_right_turn = new System.Windows.Forms.Label();
            this.numericUpDown_right3_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right3_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right2_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right2_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right1_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_right1_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left3_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left3_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left2_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left2_start = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left1_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_left1_start = new System.Windows.Forms.NumericUpDown();
            this.label_right2 = new System.Windows.Forms.Label();
            this.label_right3 = new System.Windows.Forms.Label();
            this.label_left2 = new System.Windows.Forms.Label();
            this.label_left3 = new System.Windows.Forms.Label();
            this.label_right1 = new System.Windows.Forms.Label();
            this.label_left1 = new System.Windows.Forms.Label();
            this.groupBox_time_of_duration = new System.Windows.Forms.GroupBox();
            this.label_time_of_duration = new System.Windows.Forms.Label();
            this.label_time_of_duration_remark = new System.Windows.Forms.Label();
            this.label_time_of_duration_unit = new System.Windows.Forms.Label();
            this.numericUpDown_time_of_duration = new System.Windows.Forms.NumericUpDown();
            this.groupBox_output_correction_parameter = new System.Windows.Forms.GroupBox();
            this.label_output_correction_parameter = new System.Windows.Forms.Label();
            this.comboBox_output_correction_parameter = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_speed_tolerance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_relative_tolerance_speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_absolute_tolerance_speed)).BeginInit();
            this.groupBox_tolerance_time.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tolerance_time)).BeginInit();
            this.groupBox_mode_of_comparison.SuspendLayout();
            this.groupBox_compensating_delay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_compensating_delay)).BeginInit();
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_relative_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_relative_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_relative_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_relative_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_relative_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_relative_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_relative_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_relative_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_relative_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_relative_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_relative_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_relative_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_start)).BeginInit();
            this.groupBox_time_of_duration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_of_duration)).BeginInit();
            this.groupBox_output_correction_parameter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_speed_tolerance
            // 
            resources.ApplyResources(this.groupBox_speed_tolerance, "groupBox_speed_tolerance");
            this.groupBox_speed_tolerance.Controls.Add(this.label1);
            this.groupBox_speed_tolerance.Controls.Add(this.radioButton_relative_tolerance_speed);
            this.groupBox_speed_tolerance.Controls.Add(this.radioButton_absolute_tolerance_speed);
            this.groupBox_speed_tolerance.Controls.Add(this.label_relative_tolerance_speed_unit);
            this.groupBox_speed_tolerance.Controls.Add(this.numericUpDown_relative_tolerance_speed);
            this.groupBox_speed_tolerance.Controls.Add(this.numericUpDown_absolute_tolerance_speed);
            this.groupBox_speed_tolerance.Name = "groupBox_speed_tolerance";
            this.groupBox_speed_tolerance.TabStop = false;
            this.groupBox_speed_tolerance.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // radioButton_relative_tolerance_speed
            // 
            resources.ApplyResources(this.radioButton_relative_tolerance_speed, "radioButton_relative_tolerance_speed");
            this.radioButton_relative_tolerance_speed.Name = "radioButton_relative_tolerance_speed";
            this.radioButton_relative_tolerance_speed.TabStop = true;
            this.radioButton_relative_tolerance_speed.UseVisualStyleBackColor = true;
            this.radioButton_relative_tolerance_speed.CheckedChanged += new System.EventHandler(this.radioButton_relative_tolerance_speed_CheckedChanged);
            // 
            // radioButton_absolute_tolerance_speed
            // 
            resources.ApplyResources(this.radioButton_absolute_tolerance_speed, "radioButton_absolute_tolerance_speed");
            this.radioButton_absolute_tolerance_speed.Name = "radioButton_absolute_tolerance_speed";
            this.radioButton_absolute_tolerance_speed.TabStop = true;
            this.radioButton_absolute_tolerance_speed.UseVisualStyleBackColor = true;
            this.radioButton_absolute_tolerance_speed.CheckedChanged += new System.EventHandler(this.radioButton_absolute_tolerance_speed_CheckedChanged);
            // 
            // label_relative_tolerance_speed_unit
            // 
            resources.ApplyResources(this.label_relative_tolerance_speed_unit, "label_relative_tolerance_speed_unit");
            this.label_relative_tolerance_speed_unit.Name = "label_relative_tolerance_speed_unit";
            // 
            // numericUpDown_relative_tolerance_speed
            // 
            resources.ApplyResources(this.numericUpDown_relative_tolerance_speed, "numericUpDown_relative_tolerance_speed");
            this.numericUpDown_relative_tolerance_speed.Name = "numericUpDown_relative_tolerance_speed";
            this.numericUpDown_relative_tolerance_speed.ValueChanged += new System.EventHandler(this.numericUpDown_relative_tolerance_speed_ValueChanged);
            // 
            // numericUpDown_absolute_tolerance_speed
            // 
            resources.ApplyResources(this.numericUpDown_absolute_tolerance_speed, "numericUpDown_absolute_tolerance_speed");
            this.numericUpDown_absolute_tolerance_speed.Maximum = new decimal(new int[] {32767,0,0,0});
            this.numericUpDown_absolute_tolerance_speed.Name = "numericUpDown_absolute_tolerance_speed";
            this.numericUpDown_absolute_tolerance_speed.ValueChanged += new System.EventHandler(this.numericUpDown_absolute_tolerance_speed_ValueChanged);
            // 
            // groupBox_tolerance_time
            // 
            resources.ApplyResources(this.groupBox_tolerance_time, "groupBox_tolerance_time");
            this.groupBox_tolerance_time.Controls.Add(this.label_tolerance_time);
            this.groupBox_tolerance_time.Controls.Add(this.label_tolerance_time_remark);
            this.groupBox_tolerance_time.Controls.Add(this.label_tolerance_time_unit);
            this.groupBox_tolerance_time.Controls.Add(this.numericUpDown_tolerance_time);
            this.groupBox_tolerance_time.Name = "groupBox_tolerance_time";
            this.groupBox_tolerance_time.TabStop = false;
            this.groupBox_tolerance_time.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_tolerance_time
            // 
            resources.ApplyResources(this.label_tolerance_time, "label_tolerance_time");
            this.label_tolerance_time.Name = "label_tolerance_time";
            // 
            // label_tolerance_time_remark
            // 
            resources.ApplyResources(this.label_tolerance_time_remark, "label_tolerance_time_remark");
            this.label_tolerance_time_remark.ForeColor = System.Drawing.Color.DimGray;
            this.label_tolerance_time_remark.Name = "label_tolerance_time_remark";
            // 
            // label_tolerance_time_unit
            // 
            resources.ApplyResources(this.label_tolerance_time_unit, "label_tolerance_time_unit");
            this.label_tolerance_time_unit.Name = "label_tolerance_time_unit";
            // 
            // numericUpDown_tolerance_time
            // 
            resources.ApplyResources(this.numericUpDown_tolerance_time, "numericUpDown_tolerance_time");
            this.numericUpDown_tolerance_time.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_tolerance_time.Maximum = new decimal(new int[] {60000,0,0,0});
            this.numericUpDown_tolerance_time.Name = "numericUpDown_tolerance_time";
            this.numericUpDown_tolerance_time.ValueChanged += new System.EventHandler(this.numericUpDown_tolerance_time_ValueChanged);
            // 
            // groupBox_mode_of_comparison
            // 
            resources.ApplyResources(this.groupBox_mode_of_comparison, "groupBox_mode_of_comparison");
            this.groupBox_mode_of_comparison.Controls.Add(this.label_mode_of_comparison);
            this.groupBox_mode_of_comparison.Controls.Add(this.radioButton_unsigned);
            this.groupBox_mode_of_comparison.Controls.Add(this.radioButton_signed);
            this.groupBox_mode_of_comparison.Name = "groupBox_mode_of_comparison";
            this.groupBox_mode_of_comparison.TabStop = false;
            this.groupBox_mode_of_comparison.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_mode_of_comparison
            // 
            resources.ApplyResources(this.label_mode_of_comparison, "label_mode_of_comparison");
            this.label_mode_of_comparison.Name = "label_mode_of_comparison";
            // 
            // radioButton_unsigned
            // 
            resources.ApplyResources(this.radioButton_unsigned, "radioButton_unsigned");
            this.radioButton_unsigned.Name = "radioButton_unsigned";
            this.radioButton_unsigned.TabStop = true;
            this.radioButton_unsigned.UseVisualStyleBackColor = true;
            this.radioButton_unsigned.CheckedChanged += new System.EventHandler(this.radioButton_unsigned_CheckedChanged);
            // 
            // radioButton_signed
            // 
            resources.ApplyResources(this.radioButton_signed, "radioButton_signed");
            this.radioButton_signed.Name = "radioButton_signed";
            this.radioButton_signed.TabStop = true;
            this.radioButton_signed.UseVisualStyleBackColor = true;
            this.radioButton_signed.CheckedChanged += new System.EventHandler(this.radioButton_signed_CheckedChanged);
            // 
            // groupBox_compensating_delay
            // 
            resources.ApplyResources(this.groupBox_compensating_delay, "groupBox_compensating_delay");
            this.groupBox_compensating_delay.Controls.Add(this.label_compensating_delay);
            this.groupBox_compensating_delay.Controls.Add(this.label_compensating_delay_remark);
            this.groupBox_compensating_delay.Controls.Add(this.label_compensating_delay_unit);
            this.groupBox_compensating_delay.Controls.Add(this.numericUpDown_compensating_delay);
            this.groupBox_compensating_delay.Name = "groupBox_compensating_delay";
            this.groupBox_compensating_delay.TabStop = false;
            this.groupBox_compensating_delay.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_compensating_delay
            // 
            resources.ApplyResources(this.label_compensating_delay, "label_compensating_delay");
            this.label_compensating_delay.Name = "label_compensating_delay";
            // 
            // label_compensating_delay_remark
            // 
            resources.ApplyResources(this.label_compensating_delay_remark, "label_compensating_delay_remark");
            this.label_compensating_delay_remark.Name = "label_compensating_delay_remark";
            // 
            // label_compensating_delay_unit
            // 
            resources.ApplyResources(this.label_compensating_delay_unit, "label_compensating_delay_unit");
            this.label_compensating_delay_unit.Name = "label_compensating_delay_unit";
            // 
            // numericUpDown_compensating_delay
            // 
            resources.ApplyResources(this.numericUpDown_compensating_delay, "numericUpDown_compensating_delay");
            this.numericUpDown_compensating_delay.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_compensating_delay.Maximum = new decimal(new int[] {60000,0,0,0});
            this.numericUpDown_compensating_delay.Name = "numericUpDown_compensating_delay";
            this.numericUpDown_compensating_delay.ValueChanged += new System.EventHandler(this.numericUpDown_compensating_delay_ValueChanged);
            // 
            // groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn
            // 
            resources.ApplyResources(this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn, "groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn");
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.button2);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_percent_right2_re);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_percent_right3_re);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.button1);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_percent_left2_re);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_percent_left3_re);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_percent_right1_re);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_percent_left1_re);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label13);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label12);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label11);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label10);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label9);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label8);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label2);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label3);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label4);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label5);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label6);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label7);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right3_relative_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right3_relative_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right2_relative_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right2_relative_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right1_relative_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right1_relative_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left3_relative_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left3_relative_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left2_relative_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left2_relative_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left1_relative_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left1_relative_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right2_relative);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right3_relative);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left2_relative);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left3_relative);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right1_relative);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left1_relative);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.radioButton_relative_tolerance_turn);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right3_range);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.radioButton_absolute_tolerance_turn);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right2_range);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right1_range);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left3_range);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left2_range);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left1_range);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_range_of_speed_difference_corresponding_to_left_or_right_turn);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right3_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right3_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right2_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right2_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right1_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_right1_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left3_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left3_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left2_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left2_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left1_end);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.numericUpDown_left1_start);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right2);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right3);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left2);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left3);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_right1);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(this.label_left1);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Name = "groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn";
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.TabStop = false;
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label_percent_right2_re
            // 
            resources.ApplyResources(this.label_percent_right2_re, "label_percent_right2_re");
            this.label_percent_right2_re.Name = "label_percent_right2_re";
            // 
            // label_percent_right3_re
            // 
            resources.ApplyResources(this.label_percent_right3_re, "label_percent_right3_re");
            this.label_percent_right3_re.Name = "label_percent_right3_re";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // label_percent_left2_re
            // 
            resources.ApplyResources(this.label_percent_left2_re, "label_percent_left2_re");
            this.label_percent_left2_re.Name = "label_percent_left2_re";
            // 
            // label_percent_left3_re
            // 
            resources.ApplyResources(this.label_percent_left3_re, "label_percent_left3_re");
            this.label_percent_left3_re.Name = "label_percent_left3_re";
            // 
            // label_percent_right1_re
            // 
            resources.ApplyResources(this.label_percent_right1_re, "label_percent_right1_re");
            this.label_percent_right1_re.Name = "label_percent_right1_re";
            // 
            // label_percent_left1_re
            // 
            resources.ApplyResources(this.label_percent_left1_re, "label_percent_left1_re");
            this.label_percent_left1_re.Name = "label_percent_left1_re";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // numericUpDown_right3_relative_end
            // 
            resources.ApplyResources(this.numericUpDown_right3_relative_end, "numericUpDown_right3_relative_end");
            this.numericUpDown_right3_relative_end.Name = "numericUpDown_right3_relative_end";
            this.numericUpDown_right3_relative_end.ValueChanged += new System.EventHandler(this.numericUpDown_right3_relative_end_ValueChanged);
            // 
            // numericUpDown_right3_relative_start
            // 
            resources.ApplyResources(this.numericUpDown_right3_relative_start, "numericUpDown_right3_relative_start");
            this.numericUpDown_right3_relative_start.Name = "numericUpDown_right3_relative_start";
            this.numericUpDown_right3_relative_start.ReadOnly = true;
            this.numericUpDown_right3_relative_start.ValueChanged += new System.EventHandler(this.numericUpDown_right3_relative_start_ValueChanged);
            // 
            // numericUpDown_right2_relative_end
            // 
            resources.ApplyResources(this.numericUpDown_right2_relative_end, "numericUpDown_right2_relative_end");
            this.numericUpDown_right2_relative_end.Name = "numericUpDown_right2_relative_end";
            this.numericUpDown_right2_relative_end.ValueChanged += new System.EventHandler(this.numericUpDown_right2_relative_end_ValueChanged);
            // 
            // numericUpDown_right2_relative_start
            // 
            resources.ApplyResources(this.numericUpDown_right2_relative_start, "numericUpDown_right2_relative_start");
            this.numericUpDown_right2_relative_start.Name = "numericUpDown_right2_relative_start";
            this.numericUpDown_right2_relative_start.ReadOnly = true;
            this.numericUpDown_right2_relative_start.ValueChanged += new System.EventHandler(this.numericUpDown_right2_relative_start_ValueChanged);
            // 
            // numericUpDown_right1_relative_end
            // 
            resources.ApplyResources(this.numericUpDown_right1_relative_end, "numericUpDown_right1_relative_end");
            this.numericUpDown_right1_relative_end.Name = "numericUpDown_right1_relative_end";
            this.numericUpDown_right1_relative_end.ValueChanged += new System.EventHandler(this.numericUpDown_right1_relative_end_ValueChanged);
            // 
            // numericUpDown_right1_relative_start
            // 
            resources.ApplyResources(this.numericUpDown_right1_relative_start, "numericUpDown_right1_relative_start");
            this.numericUpDown_right1_relative_start.Name = "numericUpDown_right1_relative_start";
            this.numericUpDown_right1_relative_start.ValueChanged += new System.EventHandler(this.numericUpDown_right1_relative_start_ValueChanged);
            // 
            // numericUpDown_left3_relative_end
            // 
            resources.ApplyResources(this.numericUpDown_left3_relative_end, "numericUpDown_left3_relative_end");
            this.numericUpDown_left3_relative_end.Name = "numericUpDown_left3_relative_end";
            this.numericUpDown_left3_relative_end.ValueChanged += new System.EventHandler(this.numericUpDown_left3_relative_end_ValueChanged);
            // 
            // numericUpDown_left3_relative_start
            // 
            resources.ApplyResources(this.numericUpDown_left3_relative_start, "numericUpDown_left3_relative_start");
            this.numericUpDown_left3_relative_start.Name = "numericUpDown_left3_relative_start";
            this.numericUpDown_left3_relative_start.ReadOnly = true;
            this.numericUpDown_left3_relative_start.ValueChanged += new System.EventHandler(this.numericUpDown_left3_relative_start_ValueChanged);
            // 
            // numericUpDown_left2_relative_end
            // 
            resources.ApplyResources(this.numericUpDown_left2_relative_end, "numericUpDown_left2_relative_end");
            this.numericUpDown_left2_relative_end.Name = "numericUpDown_left2_relative_end";
            this.numericUpDown_left2_relative_end.ValueChanged += new System.EventHandler(this.numericUpDown_left2_relative_end_ValueChanged);
            // 
            // numericUpDown_left2_relative_start
            // 
            resources.ApplyResources(this.numericUpDown_left2_relative_start, "numericUpDown_left2_relative_start");
            this.numericUpDown_left2_relative_start.Name = "numericUpDown_left2_relative_start";
            this.numericUpDown_left2_relative_start.ReadOnly = true;
            this.numericUpDown_left2_relative_start.ValueChanged += new System.EventHandler(this.numericUpDown_left2_relative_start_ValueChanged);
            // 
            // numericUpDown_left1_relative_end
            // 
            resources.ApplyResources(this.numericUpDown_left1_relative_end, "numericUpDown_left1_relative_end");
            this.numericUpDown_left1_relative_end.Name = "numericUpDown_left1_relative_end";
            this.numericUpDown_left1_relative_end.ValueChanged += new System.EventHandler(this.numericUpDown_left1_relative_end_ValueChanged);
            // 
            // numericUpDown_left1_relative_start
            // 
            resources.ApplyResources(this.numericUpDown_left1_relative_start, "numericUpDown_left1_relative_start");
            this.numericUpDown_left1_relative_start.Name = "numericUpDown_left1_relative_start";
            this.numericUpDown_left1_relative_start.ValueChanged += new System.EventHandler(this.numericUpDown_left1_relative_start_ValueChanged);
            // 
            // label_right2_relative
            // 
            resources.ApplyResources(this.label_right2_relative, "label_right2_relative");
            this.label_right2_relative.Name = "label_right2_relative";
            // 
            // label_right3_relative
            // 
            resources.ApplyResources(this.label_right3_relative, "label_right3_relative");
            this.label_right3_relative.Name = "label_right3_relative";
            // 
            // label_left2_relative
            // 
            resources.ApplyResources(this.label_left2_relative, "label_left2_relative");
            this.label_left2_relative.Name = "label_left2_relative";
            // 
            // label_left3_relative
            // 
            resources.ApplyResources(this.label_left3_relative, "label_left3_relative");
            this.label_left3_relative.Name = "label_left3_relative";
            // 
            // label_right1_relative
            // 
            resources.ApplyResources(this.label_right1_relative, "label_right1_relative");
            this.label_right1_relative.Name = "label_right1_relative";
            // 
            // label_left1_relative
            // 
            resources.ApplyResources(this.label_left1_relative, "label_left1_relative");
            this.label_left1_relative.Name = "label_left1_relative";
            // 
            // radioButton_relative_tolerance_turn
            // 
            resources.ApplyResources(this.radioButton_relative_tolerance_turn, "radioButton_relative_tolerance_turn");
            this.radioButton_relative_tolerance_turn.Name = "radioButton_relative_tolerance_turn";
            this.radioButton_relative_tolerance_turn.TabStop = true;
            this.radioButton_relative_tolerance_turn.UseVisualStyleBackColor = true;
            this.radioButton_relative_tolerance_turn.CheckedChanged += new System.EventHandler(this.radioButton_relative_tolerance_turn_CheckedChanged);
            // 
            // label_right3_range
            // 
            resources.ApplyResources(this.label_right3_range, "label_right3_range");
            this.label_right3_range.Name = "label_right3_range";
            // 
            // radioButton_absolute_tolerance_turn
            // 
            resources.ApplyResources(this.radioButton_absolute_tolerance_turn, "radioButton_absolute_tolerance_turn");
            this.radioButton_absolute_tolerance_turn.Name = "radioButton_absolute_tolerance_turn";
            this.radioButton_absolute_tolerance_turn.TabStop = true;
            this.radioButton_absolute_tolerance_turn.UseVisualStyleBackColor = true;
            this.radioButton_absolute_tolerance_turn.CheckedChanged += new System.EventHandler(this.radioButton_absolute_tolerance_turn_CheckedChanged);
            // 
            // label_right2_range
            // 
            resources.ApplyResources(this.label_right2_range, "label_right2_range");
            this.label_right2_range.Name = "label_right2_range";
            // 
            // label_right1_range
            // 
            resources.ApplyResources(this.label_right1_range, "label_right1_range");
            this.label_right1_range.Name = "label_right1_range";
            // 
            // label_left3_range
            // 
            resources.ApplyResources(this.label_left3_range, "label_left3_range");
            this.label_left3_range.Name = "label_left3_range";
            // 
            // label_left2_range
            // 
            resources.ApplyResources(this.label_left2_range, "label_left2_range");
            this.label_left2_range.Name = "label_left2_range";
            // 
            // label_left1_range
            // 
            resources.ApplyResources(this.label_left1_range, "label_left1_range");
            this.label_left1_range.Name = "label_left1_range";
            // 
            // label_range_of_speed_difference_corresponding_to_left_or_right_turn
            // 
            resources.ApplyResources(this.label_range_of_speed_difference_corresponding_to_left_or_right_turn, "label_range_of_speed_difference_corresponding_to_left_or_right_turn");
            this.label_range_of_speed_difference_corresponding_to_left_or_right_turn.Name = "label_range_of_speed_difference_corresponding_to_left_or_right_turn";
            // 
            // numericUpDown_right3_end
            // 
            resources.ApplyResources(this.numericUpDown_right3_end, "numericUpDown_right3_end");
            this.numericUpDown_right3_end.Maximum = new decimal(new int[] {32767,0,0,0});
            this.numericUpDown_right3_end.Name = "numericUpDown_right3_end";
            this.numericUpDown_right3_end.Value = new decimal(new int[] {30004,0,0,0});
            this.numericUpDown_right3_end.ValueChanged += new System.EventHandler(this.numericUpDown_right3_end_ValueChanged);
            // 
            // numericUpDown_right3_start
            // 
            resources.ApplyResources(this.numericUpDown_right3_start, "numericUpDown_right3_start");
            this.numericUpDown_right3_start.Maximum = new decimal(new int[] {32767,0,0,0});
            this.numericUpDown_right3_start.Name = "numericUpDown_right3_start";
            this.numericUpDown_right3_start.ReadOnly = true;
            this.numericUpDown_right3_start.Value = new decimal(new int[] {30003,0,0,0});
            this.numericUpDown_right3_start.ValueChanged += new System.EventHandler(this.numericUpDown_right3_start_ValueChanged);
            // 
            // numericUpDown_right2_end
            // 
            resources.ApplyResources(this.numericUpDown_right2_end, "numericUpDown_right2_end");
            this.numericUpDown_right2_end.Maximum = new decimal(new int[] {32767,0,0,0});
            this.numericUpDown_right2_end.Name = "numericUpDown_right2_end";
            this.numericUpDown_right2_end.Value = new decimal(new int[] {30003,0,0,0});
            this.numericUpDown_right2_end.ValueChanged += new System.EventHandler(this.numericUpDown_right2_end_ValueChanged);
            // 
            // numericUpDown_right2_start
            // 
            resources.ApplyResources(this.numericUpDown_right2_start, "numericUpDown_right2_start");
            this.numericUpDown_right2_start.Maximum = new decimal(new int[] {32767,0,0,0});
            this.numericUpDown_right2_start.Name = "numericUpDown_right2_start";
            this.numericUpDown_right2_start.ReadOnly = true;
            this.numericUpDown_right2_start.Value = new decimal(new int[] {30002,0,0,0});
            this.numericUpDown_right2_start.ValueChanged += new System.EventHandler(this.numericUpDown_right2_start_ValueChanged);
            // 
            // numericUpDown_right1_end
            // 
            resources.ApplyResources(this.numericUpDown_right1_end, "numericUpDown_right1_end");
            this.numericUpDown_right1_end.Maximum = new decimal(new int[] {32767,0,0,0});
            this.numericUpDown_right1_end.Name = "numericUpDown_right1_end";
            this.numericUpDown_right1_end.Value = new decimal(new int[] {30002,0,0,0});
            this.numericUpDown_right1_end.ValueChanged += new System.EventHandler(this.numericUpDown_right1_end_ValueChanged);
            // 
            // numericUpDown_right1_start
            // 
            resources.ApplyResources(this.numericUpDown_right1_start, "numericUpDown_right1_start");
            this.numericUpDown_right1_start.Maximum = new decimal(new int[] {32767,0,0,0});
            this.numericUpDown_right1_start.Name = "numericUpDown_right1_start";
            this.numericUpDown_right1_start.Value = new decimal(new int[] {30001,0,0,0});
            this.numericUpDown_right1_start.ValueChanged += new System.EventHandler(this.numericUpDown_right1_start_ValueChanged);
            // 
            // numericUpDown_left3_end
            // 
            resources.ApplyResources(this.numericUpDown_left3_end, "numericUpDown_left3_end");
            this.numericUpDown_left3_end.Maximum = new decimal(new int[] {32767,0,0,0});
            this.numericUpDown_left3_end.Name = "numericUpDown_left3_end";
            this.numericUpDown_left3_end.Value = new decimal(new int[] {30004,0,0,0});
            this.numericUpDown_left3_end.ValueChanged += new System.EventHandler(this.numericUpDown_left3_end_ValueChanged);
            // 
            // numericUpDown_left3_start
            // 
            resources.ApplyResources(this.numericUpDown_left3_start, "numericUpDown_left3_start");
            this.numericUpDown_left3_start.Maximum = new decimal(new int[] {32767,0,0,0});
            this.numericUpDown_left3_start.Name = "numericUpDown_left3_start";
            this.numericUpDown_left3_start.ReadOnly = true;
            this.numericUpDown_left3_start.Value = new decimal(new int[] {30003,0,0,0});
            this.numericUpDown_left3_start.ValueChanged += new System.EventHandler(this.numericUpDown_left3_start_ValueChanged);
            // 
            // numericUpDown_left2_end
            // 
            resources.ApplyResources(this.numericUpDown_left2_end, "numericUpDown_left2_end");
            this.numericUpDown_left2_end.Maximum = new decimal(new int[] {32767,0,0,0});
            this.numericUpDown_left2_end.Name = "numericUpDown_left2_end";
            this.numericUpDown_left2_end.Value = new decimal(new int[] {30003,0,0,0});
            this.numericUpDown_left2_end.ValueChanged += new System.EventHandler(this.numericUpDown_left2_end_ValueChanged);
            // 
            // numericUpDown_left2_start
            // 
            resources.ApplyResources(this.numericUpDown_left2_start, "numericUpDown_left2_start");
            this.numericUpDown_left2_start.Maximum = new decimal(new int[] {32767,0,0,0});
            this.numericUpDown_left2_start.Name = "numericUpDown_left2_start";
            this.numericUpDown_left2_start.ReadOnly = true;
            this.numericUpDown_left2_start.Value = new decimal(new int[] {30002,0,0,0});
            this.numericUpDown_left2_start.ValueChanged += new System.EventHandler(this.numericUpDown_left2_start_ValueChanged);
            // 
            // numericUpDown_left1_end
            // 
            resources.ApplyResources(this.numericUpDown_left1_end, "numericUpDown_left1_end");
            this.numericUpDown_left1_end.Maximum = new decimal(new int[] {32767,0,0,0});
            this.numericUpDown_left1_end.Name = "numericUpDown_left1_end";
            this.numericUpDown_left1_end.Value = new decimal(new int[] {30002,0,0,0});
            this.numericUpDown_left1_end.ValueChanged += new System.EventHandler(this.numericUpDown_left1_end_ValueChanged);
            // 
            // numericUpDown_left1_start
            // 
            resources.ApplyResources(this.numericUpDown_left1_start, "numericUpDown_left1_start");
            this.numericUpDown_left1_start.Maximum = new decimal(new int[] {32767,0,0,0});
            this.numericUpDown_left1_start.Name = "numericUpDown_left1_start";
            this.numericUpDown_left1_start.Value = new decimal(new int[] {30001,0,0,0});
            this.numericUpDown_left1_start.ValueChanged += new System.EventHandler(this.numericUpDown_left1_start_ValueChanged);
            // 
            // label_right2
            // 
            resources.ApplyResources(this.label_right2, "label_right2");
            this.label_right2.Name = "label_right2";
            // 
            // label_right3
            // 
            resources.ApplyResources(this.label_right3, "label_right3");
            this.label_right3.Name = "label_right3";
            // 
            // label_left2
            // 
            resources.ApplyResources(this.label_left2, "label_left2");
            this.label_left2.Name = "label_left2";
            // 
            // label_left3
            // 
            resources.ApplyResources(this.label_left3, "label_left3");
            this.label_left3.Name = "label_left3";
            // 
            // label_right1
            // 
            resources.ApplyResources(this.label_right1, "label_right1");
            this.label_right1.Name = "label_right1";
            // 
            // label_left1
            // 
            resources.ApplyResources(this.label_left1, "label_left1");
            this.label_left1.Name = "label_left1";
            // 
            // groupBox_time_of_duration
            // 
            resources.ApplyResources(this.groupBox_time_of_duration, "groupBox_time_of_duration");
            this.groupBox_time_of_duration.Controls.Add(this.label_time_of_duration);
            this.groupBox_time_of_duration.Controls.Add(this.label_time_of_duration_remark);
            this.groupBox_time_of_duration.Controls.Add(this.label_time_of_duration_unit);
            this.groupBox_time_of_duration.Controls.Add(this.numericUpDown_time_of_duration);
            this.groupBox_time_of_duration.Name = "groupBox_time_of_duration";
            this.groupBox_time_of_duration.TabStop = false;
            this.groupBox_time_of_duration.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_time_of_duration
            // 
            resources.ApplyResources(this.label_time_of_duration, "label_time_of_duration");
            this.label_time_of_duration.Name = "label_time_of_duration";
            // 
            // label_time_of_duration_remark
            // 
            resources.ApplyResources(this.label_time_of_duration_remark, "label_time_of_duration_remark");
            this.label_time_of_duration_remark.ForeColor = System.Drawing.Color.DimGray;
            this.label_time_of_duration_remark.Name = "label_time_of_duration_remark";
            // 
            // label_time_of_duration_unit
            // 
            resources.ApplyResources(this.label_time_of_duration_unit, "label_time_of_duration_unit");
            this.label_time_of_duration_unit.Name = "label_time_of_duration_unit";
            // 
            // numericUpDown_time_of_duration
            // 
            resources.ApplyResources(this.numericUpDown_time_of_duration, "numericUpDown_time_of_duration");
            this.numericUpDown_time_of_duration.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_time_of_duration.Maximum = new decimal(new int[] {60000,0,0,0});
            this.numericUpDown_time_of_duration.Name = "numericUpDown_time_of_duration";
            this.numericUpDown_time_of_duration.ValueChanged += new System.EventHandler(this.numericUpDown_time_of_duration_ValueChanged);
            // 
            // groupBox_output_correction_parameter
            // 
            resources.ApplyResources(this.groupBox_output_correction_parameter, "groupBox_output_correction_parameter");
            this.groupBox_output_correction_parameter.Controls.Add(this.label_output_correction_parameter);
            this.groupBox_output_correction_parameter.Controls.Add(this.comboBox_output_correction_parameter);
            this.groupBox_output_correction_parameter.Name = "groupBox_output_correction_parameter";
            this.groupBox_output_correction_parameter.TabStop = false;
            this.groupBox_output_correction_parameter.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_paint);
            // 
            // label_output_correction_parameter
            // 
            resources.ApplyResources(this.label_output_correction_parameter, "label_output_correction_parameter");
            this.label_output_correction_parameter.Name = "label_output_correction_parameter";
            // 
            // comboBox_output_correction_parameter
            // 
            resources.ApplyResources(this.comboBox_output_correction_parameter, "comboBox_output_correction_parameter");
            this.comboBox_output_correction_parameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_output_correction_parameter.FormattingEnabled = true;
            this.comboBox_output_correction_parameter.Items.AddRange(new object[] {
            resources.GetString("comboBox_output_correction_parameter.Items"),
            resources.GetString("comboBox_output_correction_parameter.Items1"),
            resources.GetString("comboBox_output_correction_parameter.Items2"),
            resources.GetString("comboBox_output_correction_parameter.Items3"),
            resources.GetString("comboBox_output_correction_parameter.Items4")});
            this.comboBox_output_correction_parameter.Name = "comboBox_output_correction_parameter";
            this.comboBox_output_correction_parameter.SelectedIndexChanged += new System.EventHandler(this.comboBox_output_correction_parameter_SelectedIndexChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.AccessibleRole = System.Windows.Forms.AccessibleRole.IpAddress;
            this.panel1.Controls.Add(this.groupBox_output_correction_parameter);
            this.panel1.Controls.Add(this.groupBox_time_of_duration);
            this.panel1.Controls.Add(this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn);
            this.panel1.Controls.Add(this.groupBox_speed_tolerance);
            this.panel1.Controls.Add(this.groupBox_compensating_delay);
            this.panel1.Controls.Add(this.groupBox_tolerance_time);
            this.panel1.Controls.Add(this.groupBox_mode_of_comparison);
            this.panel1.Name = "panel1";
            // 
            // Differential_direction_measurement
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Differential_direction_measurement";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.differential_direction_measurement_Closing);
            this.Load += new System.EventHandler(this.differential_direction_measurement_Load);
            this.groupBox_speed_tolerance.ResumeLayout(false);
            this.groupBox_speed_tolerance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_relative_tolerance_speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_absolute_tolerance_speed)).EndInit();
            this.groupBox_tolerance_time.ResumeLayout(false);
            this.groupBox_tolerance_time.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tolerance_time)).EndInit();
            this.groupBox_mode_of_comparison.ResumeLayout(false);
            this.groupBox_mode_of_comparison.PerformLayout();
            this.groupBox_compensating_delay.ResumeLayout(false);
            this.groupBox_compensating_delay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_compensating_delay)).EndInit();
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.ResumeLayout(false);
            this.groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_relative_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_relative_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_relative_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_relative_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_relative_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_relative_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_relative_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_relative_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_relative_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_relative_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_relative_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_relative_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right3_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right2_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_right1_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left3_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left2_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_left1_start)).EndInit();
            this.groupBox_time_of_duration.ResumeLayout(false);
            this.groupBox_time_of_duration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_of_duration)).EndInit();
            this.groupBox_output_correction_parameter.ResumeLayout(false);
            this.groupBox_output_correction_parameter.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region 控件声明
        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox_speed_tolerance;

        private System.Windows.Forms.NumericUpDown numericUpDown_relative_tolerance_speed;
        /// <summary>
        /// Capped at 32767 by its Maximum; enabled only while the absolute speed tolerance is
        /// selected.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_absolute_tolerance_speed;


        private System.Windows.Forms.GroupBox groupBox_tolerance_time;
        private System.Windows.Forms.Label label_tolerance_time_remark;
        private System.Windows.Forms.Label label_tolerance_time_unit;
        /// <summary>
        /// Uses Increment 4 and Maximum 60000; its handler snaps typed values onto the same grid.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_tolerance_time;

        private System.Windows.Forms.GroupBox groupBox_mode_of_comparison;
        private System.Windows.Forms.RadioButton radioButton_unsigned;
        private System.Windows.Forms.RadioButton radioButton_signed;

        private System.Windows.Forms.GroupBox groupBox_compensating_delay;
        private System.Windows.Forms.Label label_compensating_delay_remark;
        private System.Windows.Forms.Label label_compensating_delay_unit;
        /// <summary>
        /// Same 4-step grid up to 60000 as the tolerance time.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_compensating_delay;

        /// <summary>
        /// Holds both sets of range fields and receives the temporary warning labels that
        /// DeleteTmpLabel removes and button_ok_Click searches for by name.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn;

        private System.Windows.Forms.Label label_right1;
        private System.Windows.Forms.Label label_left1;


        private System.Windows.Forms.GroupBox groupBox_time_of_duration;
        private System.Windows.Forms.Label label_time_of_duration_remark;
        private System.Windows.Forms.Label label_time_of_duration_unit;
        /// <summary>
        /// Same 4-step grid up to 60000 as the tolerance time.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_time_of_duration;

        private System.Windows.Forms.GroupBox groupBox_output_correction_parameter;
        /// <summary>
        /// DropDownList of five resource strings; its selected index is stored as
        /// Output_correction_parameter.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_output_correction_parameter;
        private Label label_relative_tolerance_speed_unit;
        private NumericUpDown numericUpDown_right1_end;
        private NumericUpDown numericUpDown_right1_start;
        private NumericUpDown numericUpDown_left3_end;
        /// <summary>
        /// ReadOnly, without spin buttons, and kept equal to the rounded left2 end.
        /// </summary>
        private NumericUpDown numericUpDown_left3_start;
        private NumericUpDown numericUpDown_left2_end;
        /// <summary>
        /// ReadOnly, without spin buttons, and kept equal to the rounded left1 end.
        /// </summary>
        private NumericUpDown numericUpDown_left2_start;
        private NumericUpDown numericUpDown_left1_end;
        private NumericUpDown numericUpDown_left1_start;
        private Label label_right2;
        private Label label_right3;
        private Label label_left2;
        private Label label_left3;
        private NumericUpDown numericUpDown_right3_end;
        /// <summary>
        /// ReadOnly, without spin buttons, and kept equal to the rounded right2 end.
        /// </summary>
        private NumericUpDown numericUpDown_right3_start;
        private NumericUpDown numericUpDown_right2_end;
        /// <summary>
        /// ReadOnly, without spin buttons, and kept equal to the rounded right1 end.
        /// </summary>
        private NumericUpDown numericUpDown_right2_start;

        private Label label_tolerance_time;
        private Label label_mode_of_comparison;
        private Label label_compensating_delay;
        private Label label_range_of_speed_difference_corresponding_to_left_or_right_turn;
        private Label label_time_of_duration;
        private Label label_output_correction_parameter;
        private Label label_right3_range;
        private Label label_right2_range;
        private Label label_right1_range;
        private Label label_left3_range;
        private Label label_left2_range;
        private Label label_left1_range;

        /// <summary>
        /// The speed pair and the turn pair each sit in their own group box; the selection of each
        /// pair is stored as 0 for absolute or 1 for relative.
        /// </summary>
        private RadioButton radioButton_relative_tolerance_speed;
        private RadioButton radioButton_absolute_tolerance_speed;
        private RadioButton radioButton_relative_tolerance_turn;
        private RadioButton radioButton_absolute_tolerance_turn;


        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private NumericUpDown numericUpDown_right3_relative_end;
        private NumericUpDown numericUpDown_right3_relative_start;
        private NumericUpDown numericUpDown_right2_relative_end;
        private NumericUpDown numericUpDown_right2_relative_start;
        private NumericUpDown numericUpDown_right1_relative_end;
        private NumericUpDown numericUpDown_right1_relative_start;
        private NumericUpDown numericUpDown_left3_relative_end;
        /// <summary>
        /// ReadOnly, without spin buttons, and kept equal to the rounded left2 relative end.
        /// </summary>
        private NumericUpDown numericUpDown_left3_relative_start;
        private NumericUpDown numericUpDown_left2_relative_end;
        /// <summary>
        /// ReadOnly, without spin buttons; it follows the rounded left1 relative end.
        /// </summary>
        private NumericUpDown numericUpDown_left2_relative_start;
        private NumericUpDown numericUpDown_left1_relative_end;
        private NumericUpDown numericUpDown_left1_relative_start;
        private Label label_right2_relative;
        private Label label_right3_relative;
        private Label label_left2_relative;
        private Label label_left3_relative;
        private Label label_right1_relative;
        private Label label_left1_relative;
        /// <summary>
        /// Each label_percent_*_re label serves as the anchor for warnings of its level; absolute
        /// and relative warnings for that level share the spot just to its right.
        /// </summary>
        private Label label_percent_right2_re;
        private Label label_percent_right3_re;
        private Label label_percent_left2_re;
        private Label label_percent_left3_re;
        private Label label_percent_right1_re;
        private Label label_percent_left1_re;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;
        /// <summary>
        /// Parent of every group box; disabling it in run or simulation mode locks the whole
        /// dialog.
        /// </summary>
        private Panel panel1;
        private Label label1;
        /// <summary>
        /// Its DialogResult of Cancel closes the dialog through the abandon-changes check in the
        /// closing handler.
        /// </summary>
        private Button button2;
        /// <summary>
        /// Wired to button_ok_Click, which sets Validity and then closes with OK.
        /// </summary>
        private Button button1;
        #endregion
    }
}
