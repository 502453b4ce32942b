/*
 * Edits one GetSpeedSteeringAttributes object through a settings dialog.
 * Setdifferential_direction_measurement stores the object and pushes its values into the controls.
 * From then on, every value, check and selection handler writes its control's value straight back
 * into that object and adds one to the change counter. On each side, left and right, the three
 * turn ranges form a chain in both the absolute and the relative set: each range's end is copied
 * into the next range's read-only start, and an end below its start gets a red box and a named
 * warning label. OK records Validity from whether any warning label remains, and a Cancel close
 * asks for confirmation when the counter differs from the object's Change value.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DalvaZa
{
    public partial class Differential_direction_measurement2 : Form
    {

        /// <summary>
        /// Every value, check and selection handler in this form adds one, including handlers
        /// raised by code: loading values, snapping to the 4-step grid, or copying an end into the
        /// next start. The closing handler compares this count with the attributes object's Change
        /// value to decide whether to ask before discarding.
        /// </summary>
        public int change = 0;
        /// <summary>
        /// The object being edited. Handlers write into it as soon as their control changes and
        /// dereference it without a null check, so Setdifferential_direction_measurement must
        /// assign it before any of those events fire. Until then it is null.
        /// </summary>
        public GetSpeedSteeringAttributes m_currGetSpeedSteeringAttributes = null;

        public Differential_direction_measurement2()
        {
            // Builds the controls and wires every handler. The attributes object is not set yet at
            // this point, so values arrive later through Setdifferential_direction_measurement.
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, when the form is first loaded. Every group box sits in panel1, including the
        /// one that holds the OK and Cancel buttons, so disabling panel1 disables all inputs and
        /// both buttons together.
        /// </summary>
        private void Differential_direction_measurement2_Load(object sender, EventArgs e)
        {
            // Settings become uneditable while the static BGGraph mode is MODE_RUN or its
            // simulation flag is set. The check is made only here, so a later change of mode does
            // not re-enable or disable the panel.
            if (DORROVAN.BGGraph.s_mode == DORROVAN.GraphMode.MODE_RUN || DORROVAN.BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }

            // Controls[0] of a NumericUpDown is its spin-button part. These range 2 and range 3
            // start boxes are ReadOnly in the designer, which stops typing, and hiding the buttons
            // removes the arrows as well. Their values then normally come from the end handler of
            // the preceding range or from loading.
            numericUpDown_left2_start.Controls[0].Visible = false;
            numericUpDown_left3_start.Controls[0].Visible = false;
            numericUpDown_right2_start.Controls[0].Visible = false;
            numericUpDown_right3_start.Controls[0].Visible = false;

            // Same for the relative chain. The range 1 start boxes, absolute and relative, keep
            // their buttons because the user sets them directly.
            numericUpDown_left2_relative_start.Controls[0].Visible = false;
            numericUpDown_left3_relative_start.Controls[0].Visible = false;
            numericUpDown_right2_relative_start.Controls[0].Visible = false;
            numericUpDown_right3_relative_start.Controls[0].Visible = false;
        }

        /// <summary>
        /// Shared Paint handler of all the group boxes. It fills each box's surface with the form's
        /// BackColor, so the box shows the same colour as the form around it. Child controls are
        /// separate windows and paint themselves afterwards.
        /// </summary>
        private void groupBox_paint(object sender, PaintEventArgs e) //그룹박스 배경투명
        {
            e.Graphics.Clear(this.BackColor);
        }


        /// <summary>
        /// Returns the element of an ascending sorted array nearest to targetNum. The loop keeps
        /// array[start_index] below the target (or at index 0) and array[end_index] at or above it,
        /// halving the span until the indices are equal or adjacent, then picks one of the two. A
        /// single element is returned as is. An empty array fails: end_index starts at -1 and the
        /// first read throws IndexOutOfRangeException.
        /// </summary>
        public static double binarysearchKey(double[] array, double targetNum)
        {
                int start_index = 0;
                int end_index = 0;

            end_index = array.Length - 1;
            double desc;
            double asc;

            // range is measured before the indices move, so the break comes on the pass that
            // starts with adjacent indices. That pass can still pull end_index down onto
            // start_index when the target does not exceed array[start_index].
            while (start_index != end_index)
            {
                int cal_index = (end_index + start_index) / 2;
                int range = end_index - start_index;

                double currNum = array[cal_index];

                // Only a strictly greater target raises the lower bound. A target equal to the
                // middle element lowers the upper bound onto it, so an exact match ends at
                // end_index and is returned unchanged.
                if (targetNum > currNum)
                {
                    start_index = cal_index;
                }
                else
                {
                    end_index = cal_index;
                }

                if (range <= 1)
                {
                    break;
                }
            }

            asc = array[end_index];
            desc = array[start_index];

            // end_index's value wins only when it is strictly closer than half the gap, so ties go
            // to the lower value. With the 0, 4, 8, ... table, target 11 ends between 8 and 12:
            // half gap 2 > |12-11| = 1, so 12 is returned. Target 10 gives 2 > 2, which is false,
            // so 8 is returned. A target past the last element is judged the same way, using the
            // last two entries.
            if (Math.Abs((asc - desc) / 2) > Math.Abs(asc - targetNum))
            {
                return asc;
            }
            return desc;
        }
        /// <summary>
        /// Decimal twin of the double overload, with the same loop and the same tie rule. The
        /// snapping handlers use it so NumericUpDown's decimal values are compared without
        /// conversion.
        /// </summary>
        public static decimal binarysearchKey(decimal[] array, decimal targetNum)
        {
            int start_index = 0;
            int end_index = 0;

            end_index = array.Length - 1;
            decimal desc;
            decimal asc;

            while (start_index != end_index)
            {
                int cal_index = (end_index + start_index) / 2;
                int range = end_index - start_index;

                decimal currNum = array[cal_index];

                if (targetNum > currNum)
                {
                    start_index = cal_index;
                }
                else
                {
                    end_index = cal_index;
                }

                if (range <= 1)
                {
                    break;
                }
            }

            asc = array[end_index];
            desc = array[start_index];

            if (Math.Abs((asc - desc) / 2) > Math.Abs(asc - targetNum))
            {
                return asc;
            }
            return desc;
        }
        /// <summary>
        /// Snaps the entered tolerance time to the nearest multiple of 4 between 0 and 60000,
        /// matching this box's designer Increment and Maximum, then stores it.
        /// </summary>
        private void numericUpDown_tolerance_time_ValueChanged(object sender, EventArgs e)
        {
            change++;

            decimal desc = 0;
            // The lookup table is rebuilt on every call: 15001 entries, data[i] = 4 * i, so the
            // last entry is 15000 * 4 = 60000.
            decimal[] data = new decimal[15001];
            data[0] = 0;
            for (int i = 1; i < data.Length; i++)
            {
                data[i] = data[i - 1] + 4;
            }
            desc = binarysearchKey(data, numericUpDown_tolerance_time.Value);
            // When the snapped value differs, writing it back raises ValueChanged again. The
            // nested run finds the value already on the grid and leaves it. A typed 10 therefore
            // becomes 8, stores 8 and adds two to change.
            numericUpDown_tolerance_time.Value = desc;
            // Convert.ToInt32 is exact here because every grid value is a whole number.
            m_currGetSpeedSteeringAttributes.Tolerance_time = Convert.ToInt32(numericUpDown_tolerance_time.Value);//4ms단위
        }
        /// <summary>
        /// Same 4-step snapping and table as the tolerance time handler, applied to the
        /// compensating delay box.
        /// </summary>
        private void numericUpDown_compensating_delay_ValueChanged(object sender, EventArgs e)
        {
            change++;
            decimal desc = 0;
            decimal[] data = new decimal[15001];
            data[0] = 0;
            for (int i = 1; i < data.Length; i++)
            {
                data[i] = data[i - 1] + 4;
            }
            desc = binarysearchKey(data, numericUpDown_compensating_delay.Value);
            numericUpDown_compensating_delay.Value = desc;
            // Unlike the two other time handlers, this one assigns the decimal Value directly,
            // without Convert.ToInt32.
            m_currGetSpeedSteeringAttributes.Compensating_delay = numericUpDown_compensating_delay.Value;//4ms단위
        }
        /// <summary>
        /// Same 4-step snapping as the tolerance time handler, applied to the duration box.
        /// </summary>
        private void numericUpDown_time_of_duration_ValueChanged(object sender, EventArgs e)
        {
            change++;
            decimal desc = 0;
            decimal[] data = new decimal[15001];
            data[0] = 0;
            for (int i = 1; i < data.Length; i++)
            {
                data[i] = data[i - 1] + 4;
            }
            desc = binarysearchKey(data, numericUpDown_time_of_duration.Value);
            numericUpDown_time_of_duration.Value = desc;
            m_currGetSpeedSteeringAttributes.Time_of_duration = Convert.ToInt32(numericUpDown_time_of_duration.Value); //4ms단위
        }
        /// <summary>
        /// Checks range 1, carries its end into range 2's start, then rechecks range 2, because a
        /// new start can make range 2 fail or pass. A failing check paints the end box red and adds
        /// a label named for that range. A passing check removes every label of that name and
        /// paints the box white.
        /// </summary>
        private void numericUpDown_left1_end_ValueChanged(object sender, EventArgs e) //left_1_end 값이 left_1_start값보다 작을 때 출력
        {
            change++;
            // A Label is built on every call but added to the group box only when the check fails.
            // Its Name is the key that DeleteTmpLabel removes by and that button_ok searches for.
            Label warning = new Label();
            warning.Name = "label_warning_left1";
            // Both sides are rounded half away from zero before comparing, so 12.5 counts as 13.
            // Equal values pass; only an end strictly below its start fails.
            if (Math.Round(numericUpDown_left1_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left1_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_left1_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.left1Vaule;
                warning.AutoSize = true;
                // Placed one pixel right of the end box and one pixel below its top. Each failing
                // call adds another label at the same spot, so repeated failures stack copies
                // under one name.
                warning.Location = new Point(numericUpDown_left1_end.Right + 1, numericUpDown_left1_end.Top + 1);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                // Removes every stacked copy named for range 1 and restores the white background,
                // undoing whatever earlier failing calls added.
                DeleteTmpLabel("label_warning_left1");
                numericUpDown_left1_end.BackColor = System.Drawing.Color.White;
            }

            Label warning2 = new Label();
            warning2.Name = "label_warning_left2";
            // left2_start is read-only and receives range 1's rounded end here. The assignment
            // raises its ValueChanged, which stores Left2_start before the range 2 check below.
            // The copy must come first, or range 2 would be compared against the old start.
            numericUpDown_left2_start.Value = Math.Round(numericUpDown_left1_end.Value, MidpointRounding.AwayFromZero);
            if (Math.Round(numericUpDown_left2_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left2_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_left2_end.BackColor = System.Drawing.Color.Red;
                warning2.Text = Properties.ResourceStringDefinition.left2Value;
                warning2.AutoSize = true;
                warning2.Location = new Point(numericUpDown_left2_end.Right + 1, numericUpDown_left2_end.Top + 1);
                warning2.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning2);
            }
            else
            {
                DeleteTmpLabel("label_warning_left2");
                numericUpDown_left2_end.BackColor = System.Drawing.Color.White;
            }

            // Rounded half away from zero before conversion. Convert.ToInt32 on its own rounds
            // half to even, so 12.5 would become 12 instead of 13.
            m_currGetSpeedSteeringAttributes.Left1_end = Convert.ToInt32(Math.Round(numericUpDown_left1_end.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// The same pattern one step down: range 2's end is copied into the read-only range 3 start
        /// first, then range 2 and range 3 are both checked.
        /// </summary>
        private void numericUpDown_left2_end_ValueChanged(object sender, EventArgs e) //left_2_end 값이 left_2_start값보다 작을 때 출력
        {
            change++;
            // The copy fires left3_start's handler, which stores Left3_start before either check
            // runs.
            numericUpDown_left3_start.Value = Convert.ToInt32(Math.Round(numericUpDown_left2_end.Value, MidpointRounding.AwayFromZero));
            Label warning = new Label();
            warning.Name = "label_warning_left2";

            if (Math.Round(numericUpDown_left2_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left2_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_left2_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.left2Value;
                warning.AutoSize = true;
                warning.Location = new Point(numericUpDown_left2_end.Right + 1, numericUpDown_left2_end.Top + 1);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_left2");
                numericUpDown_left2_end.BackColor = System.Drawing.Color.White;
            }

             Label warning2 = new Label();
            warning2.Name = "label_warning_left3";
            // Range 3 is checked here because its start just changed. The range 3 end handler runs
            // only when the end itself changes.
            if (Math.Round(numericUpDown_left3_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left3_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_left3_end.BackColor = System.Drawing.Color.Red;
                warning2.Text = Properties.ResourceStringDefinition.left3Value;
                warning2.AutoSize = true;
                warning2.Location = new Point(numericUpDown_left3_end.Right + 1, numericUpDown_left3_end.Top + 1);
                warning2.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning2);
            }
            else
            {
                DeleteTmpLabel("label_warning_left3");
                numericUpDown_left3_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left2_end = Convert.ToInt32(Math.Round(numericUpDown_left2_end.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Right-hand copy of the left range 1 end handler, using the right boxes, the right1 and
        /// right2 label names and the right-side message strings.
        /// </summary>
        private void numericUpDown_right1_end_ValueChanged(object sender, EventArgs e) //right_1_end 값이 right_1_start값보다 작을 때 출력
        {
            change++;
            Label warning = new Label();
            warning.Name = "label_warning_right1";
            if (Math.Round(numericUpDown_right1_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right1_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right1_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.right1Value;
                warning.AutoSize = true;
                warning.Location = new Point(numericUpDown_right1_end.Right + 1, numericUpDown_right1_end.Top + 1);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_right1");
                numericUpDown_right1_end.BackColor = System.Drawing.Color.White;
            }
            Label warning2 = new Label();
            warning2.Name = "label_warning_right2";
            // Carries the right range 1 end into the read-only right range 2 start before the
            // range 2 check, for the same reason as on the left.
            numericUpDown_right2_start.Value = Math.Round(numericUpDown_right1_end.Value, MidpointRounding.AwayFromZero);
            if (Math.Round(numericUpDown_right2_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right2_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right2_end.BackColor = System.Drawing.Color.Red;
                warning2.Text = Properties.ResourceStringDefinition.right2Value;
                warning2.AutoSize = true;
                warning2.Location = new Point(numericUpDown_right2_end.Right + 1, numericUpDown_right2_end.Top + 1);
                warning2.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning2);
            }
            else
            {
                DeleteTmpLabel("label_warning_right2");
                numericUpDown_right2_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right1_end = Convert.ToInt32(Math.Round(numericUpDown_right1_end.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Right-hand copy of the left range 2 end handler: right range 2's end goes into right
        /// range 3's start first, then both ranges are checked.
        /// </summary>
        private void numericUpDown_right2_end_ValueChanged(object sender, EventArgs e) //right_2_end 값이 right_2_start값보다 작을 때 출력
        {
            change++;
            // Fires right3_start's handler, storing Right3_start before the checks below compare
            // against it.
            numericUpDown_right3_start.Value = Convert.ToInt32(Math.Round(numericUpDown_right2_end.Value, MidpointRounding.AwayFromZero));
            Label warning = new Label();
            warning.Name = "label_warning_right2";

            if (Math.Round(numericUpDown_right2_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right2_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right2_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.right2Value;
                warning.AutoSize = true;
                warning.Location = new Point(numericUpDown_right2_end.Right + 1, numericUpDown_right2_end.Top + 1);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_right2");
                numericUpDown_right2_end.BackColor = System.Drawing.Color.White;
            }
            Label warning2 = new Label();
            warning2.Name = "label_warning_right3";
            if (Math.Round(numericUpDown_right3_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right3_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right3_end.BackColor = System.Drawing.Color.Red;
                warning2.Text = Properties.ResourceStringDefinition.right3Value;
                warning2.AutoSize = true;
                warning2.Location = new Point(numericUpDown_right3_end.Right + 1, numericUpDown_right3_end.Top + 1);
                warning2.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning2);
            }
            else
            {
                DeleteTmpLabel("label_warning_right3");
                numericUpDown_right3_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right2_end = Convert.ToInt32(Math.Round(numericUpDown_right2_end.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Resets every control under parContainer, depth first: NumericUpDown to its Minimum,
        /// RadioButton and CheckBox unchecked, ComboBox to its first item. The resets go through
        /// the normal setters, so the handlers above run, add to change and write the reset values
        /// into the attributes object, chain copies included.
        /// </summary>
        public void ClearControlValue(Control parContainer) //초기화
        {
            for (int i = 0; i < parContainer.Controls.Count; i++)
            {
                // Logs each visited control's type name and Name to the console while walking.
                Console.WriteLine(parContainer.Controls[i].GetType().Name + " : " + parContainer.Controls[i].Name);
                // Matching uses the exact runtime type name, so a subclass of these control types
                // matches no case and is left as it is.
                switch (parContainer.Controls[i].GetType().Name)
                {
                    // Setting Value to Minimum raises ValueChanged only when the value actually
                    // differs.
                    case "NumericUpDown":
                        (parContainer.Controls[i] as NumericUpDown).Value = (parContainer.Controls[i] as NumericUpDown).Minimum;
                        break;
                    case "RadioButton":
                        (parContainer.Controls[i] as RadioButton).Checked = false;
                        break;
                    case "CheckBox":
                        (parContainer.Controls[i] as CheckBox).Checked = false;
                        break;
                    // The list must hold at least one item, because SelectedIndex = 0 on an empty
                    // list throws ArgumentOutOfRangeException.
                    case "ComboBox":
                        (parContainer.Controls[i] as ComboBox).Text = "";
                        (parContainer.Controls[i] as ComboBox).SelectedIndex = 0;
                        break;
                     
                }
                // The recursion also enters NumericUpDown's own inner parts. Their type names
                // match no case, so they are only logged.
                if (parContainer.Controls[i].HasChildren)
                {
                    ClearControlValue(parContainer.Controls[i]);
                }
            }
        }

        /// <summary>
        /// Stores the rounded absolute speed tolerance; for example, 7.5 becomes 8 under the
        /// away-from-zero rule. The designer caps this box at 32767.
        /// </summary>
        private void numericUpDown_absolute_tolerance_speed_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Absolute_tolerance_speed = Convert.ToInt32(Math.Round(numericUpDown_absolute_tolerance_speed.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Stored the same way as the absolute tolerance. No Maximum is set in code for this box,
        /// unlike the absolute one.
        /// </summary>
        private void numericUpDown_relative_tolerance_speed_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Relative_tolerance_speed = Convert.ToInt32(Math.Round(numericUpDown_relative_tolerance_speed.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Switching between signed and unsigned runs this handler and the unsigned one: one for
        /// the button losing its check, one for the button gaining it. Both map signed to 1 and
        /// unsigned to 0, so either order leaves the same value.
        /// </summary>
        private void radioButton_signed_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (radioButton_signed.Checked)
            {
                m_currGetSpeedSteeringAttributes.Mode_of_comparison = 1;
            }
            else
            {
                m_currGetSpeedSteeringAttributes.Mode_of_comparison = 0;
            }
        }
        /// <summary>
        /// Mirror of the signed handler: a checked unsigned button writes 0, otherwise 1.
        /// </summary>
        private void radioButton_unsigned_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (radioButton_unsigned.Checked)
            {
                m_currGetSpeedSteeringAttributes.Mode_of_comparison = 0;
            }
            else
            {
                m_currGetSpeedSteeringAttributes.Mode_of_comparison = 1;
            }
        }
        /// <summary>
        /// Range 1's start can be edited by the user, so a change here rechecks range 1 against its
        /// end. It uses the same label name as the end handler, so either handler can clear a
        /// warning the other added. Nothing is copied onward, since only ends feed the next start.
        /// </summary>
        private void numericUpDown_left1_start_ValueChanged(object sender, EventArgs e) //left_1_end 값이 left_1_start값보다 작을 때 출력
        {
            change++;
            Label warning = new Label();
            warning.Name = "label_warning_left1";
            if (Math.Round(numericUpDown_left1_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left1_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_left1_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.left1Vaule;
                warning.AutoSize = true;
                warning.Location = new Point(numericUpDown_left1_end.Right + 1, numericUpDown_left1_end.Top + 1);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_left1");
                numericUpDown_left1_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left1_start = Convert.ToInt32(Math.Round(numericUpDown_left1_start.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Only stores the value. The box is filled by the range 1 end handler, which checks range
        /// 2 itself right after the copy.
        /// </summary>
        private void numericUpDown_left2_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Left2_start = Convert.ToInt32(Math.Round(numericUpDown_left2_start.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Fired by the range 2 end handler's copy. It only stores; that handler performs the range
        /// 3 check.
        /// </summary>
        private void numericUpDown_left3_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Left3_start = Convert.ToInt32(Math.Round(numericUpDown_left3_start.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Last range on the left: only range 3 is checked, since there is no later start to carry
        /// its end into.
        /// </summary>
        private void numericUpDown_left3_end_ValueChanged(object sender, EventArgs e) //left_3_end 값이 left_3_start값보다 작을 때 출력
        {
            change++;
            Label warning = new Label();
            warning.Name = "label_warning_left3";
            if (Math.Round(numericUpDown_left3_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left3_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_left3_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.left3Value;
                warning.AutoSize = true;
                warning.Location = new Point(numericUpDown_left3_end.Right + 1, numericUpDown_left3_end.Top + 1);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_left3");
                numericUpDown_left3_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left3_end = Convert.ToInt32(Math.Round(numericUpDown_left3_end.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Right-hand twin of the left range 1 start handler, rechecking right range 1 under the
        /// right1 label name.
        /// </summary>
        private void numericUpDown_right1_start_ValueChanged(object sender, EventArgs e)//right_1_end 값이 right_1_start값보다 작을 때 출력
        {
            change++;
            Label warning = new Label();
            warning.Name = "label_warning_right1";
            if (Math.Round(numericUpDown_right1_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right1_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right1_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.right1Value;
                warning.AutoSize = true;
                warning.Location = new Point(numericUpDown_right1_end.Right + 1, numericUpDown_right1_end.Top + 1);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_right1");
                numericUpDown_right1_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right1_start = Convert.ToInt32(Math.Round(numericUpDown_right1_start.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Fired when the right range 1 end handler copies into this read-only box; it only stores.
        /// </summary>
        private void numericUpDown_right2_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Right2_start = Convert.ToInt32(Math.Round(numericUpDown_right2_start.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Fired when the right range 2 end handler copies into this read-only box; it only stores.
        /// </summary>
        private void numericUpDown_right3_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Right3_start = Convert.ToInt32(Math.Round(numericUpDown_right3_start.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Last range on the right: only range 3 is checked.
        /// </summary>
        private void numericUpDown_right3_end_ValueChanged(object sender, EventArgs e) //right_3_end 값이 right_3_start값보다 작을 때 출력
        {
            change++;
            Label warning = new Label();
            warning.Name = "label_warning_right3";
            if (Math.Round(numericUpDown_right3_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right3_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right3_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.right3Value;
                warning.AutoSize = true;
                warning.Location = new Point(numericUpDown_right3_end.Right + 1, numericUpDown_right3_end.Top + 1);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_right3");
                numericUpDown_right3_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right3_end = Convert.ToInt32(Math.Round(numericUpDown_right3_end.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Stores the selected position, 0 to 4 for the five items loaded from resources, not the
        /// item text.
        /// </summary>
        private void comboBox_output_correction_parameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Output_correction_parameter = comboBox_output_correction_parameter.SelectedIndex;
        }

        /// <summary>
        /// Binds the form to gssattri, then copies each stored value into its control. Every
        /// control change runs its handler, which adds to change and writes the value back into
        /// gssattri, so snapping and chain copies reach the object during the load. Numeric values
        /// must lie between each box's Minimum and Maximum, or the Value setter throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Setdifferential_direction_measurement(GetSpeedSteeringAttributes gssattri) //가져옴
        {
            // Assigned first because the handlers raised by the assignments below write into this
            // field.
            this.m_currGetSpeedSteeringAttributes = gssattri;
            // Any nonzero Tolerance_selection_speed selects relative. Both speed radios share
            // groupBox_speed_tolerance, so checking one unchecks the other. Their handlers enable
            // the matching numeric box and write the selection back.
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
            // A stored tolerance time that is off the 4-step grid is snapped by the handler, and
            // the snapped value is written back; for example, 10 becomes 8.
            numericUpDown_tolerance_time.Value = gssattri.Tolerance_time;

            // Case 2 unchecks both buttons. A value outside 0 to 2 leaves the buttons as they
            // were. Each assignment that changes a button's state runs its handler, which writes
            // Mode_of_comparison back.
            switch (gssattri.Mode_of_comparison
                )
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
            
            // Snapped to the 4-step grid by its handler, the same way as the tolerance time.
            numericUpDown_compensating_delay.Value = gssattri.Compensating_delay;
            // Zero enables the twelve absolute range boxes and disables the twelve relative ones;
            // nonzero does the reverse, through the turn radio handlers.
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
            // Order matters: loading left1_end copies it into left2_start, and the stored
            // Left2_start on the next line then replaces that copy. Likewise, left2_end's copy
            // into left3_start is replaced by the stored Left3_start. The right side loads the
            // same way.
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
            // The relative boxes load in the same order, and their end handlers likewise copy into
            // the next relative start as each end loads.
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
            // Snapped to the 4-step grid like the tolerance time.
            numericUpDown_time_of_duration.Value = gssattri.Time_of_duration;
            // Must be between -1 and 4 for the five designer items, or the setter throws
            // ArgumentOutOfRangeException.
            comboBox_output_correction_parameter.SelectedIndex = gssattri.Output_correction_parameter;
        }
        /// <summary>
        /// Only a Cancel close is guarded. The Cancel button and Esc set DialogResult to Cancel,
        /// and so does the close box of a form shown modally. The user is asked only when change
        /// differs from the object's Change value; answering No sets e.Cancel and keeps the form
        /// open. An OK close passes straight through.
        /// </summary>
        private void differential_direction_measurement_Closing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
            {
                if (change != m_currGetSpeedSteeringAttributes.Change)//속성이간이사라지는 현상 방지
                {
                    if (MessageBox.Show(Properties.ResourceStringDefinition.abandonChange, Properties.ResourceStringDefinition.cancel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)

                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Both speed radios run on every switch. Each branch sets the enabled box and
        /// Tolerance_selection_speed exactly as the other handler does, so whichever runs last
        /// leaves them consistent: absolute is 0, relative is 1.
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
        /// Mirror of the absolute speed handler, agreeing with it on both boxes and on the stored
        /// selection.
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
        /// When checked, enables the twelve absolute range boxes, disables the twelve relative ones
        /// and writes Tolerance_selection_turn 0; when unchecked, does the reverse and writes 1.
        /// The read-only start boxes are enabled as well and stay read-only.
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
        /// Mirror of the absolute turn handler. The two agree on every box and on the stored
        /// selection, so the order in which they fire does not matter.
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
                m_currGetSpeedSteeringAttributes.Tolerance_selection_turn = 0;//0 : abs,1: re
            }
        }
        /// <summary>
        /// Relative counterpart of the left range 1 start check. The warning sits beside
        /// label_percent_left1_re instead of beside the end box. Its name carries the _re suffix,
        /// so absolute and relative warnings are added and removed separately.
        /// </summary>
        private void numericUpDown_left1_relative_start_ValueChanged(object sender, EventArgs e) //left_1_end 값이 left_1_start값보다 작을 때 출력
        {
            change++;
            Label warning = new Label();
            warning.Name = "label_warning_left1_re";
            if (Math.Round(numericUpDown_left1_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left1_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_left1_relative_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.left1Vaule;
                warning.AutoSize = true;
                warning.Location = new Point(label_percent_left1_re.Right + 1, label_percent_left1_re.Top);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_left1_re");
                numericUpDown_left1_relative_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left1_start_re = Convert.ToInt32(Math.Round(numericUpDown_left1_relative_start.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Follows the absolute left range 1 end handler step for step: checks relative range 1,
        /// copies its end into the read-only relative range 2 start, then checks relative range 2.
        /// </summary>
        private void numericUpDown_left1_relative_end_ValueChanged(object sender, EventArgs e) //left_1_re_end 값이 left_1_re_start값보다 작을 때 출력
        {
            change++;
            Label warning = new Label();
            warning.Name = "label_warning_left1_re";
            if (Math.Round(numericUpDown_left1_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left1_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_left1_relative_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.left1Vaule;
                warning.AutoSize = true;
                warning.Location = new Point(label_percent_left1_re.Right + 1, label_percent_left1_re.Top);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_left1_re");
                numericUpDown_left1_relative_end.BackColor = System.Drawing.Color.White;
            }
            Label warning2 = new Label();
            warning2.Name = "label_warning_left2_re";
            // Must run before the range 2 check so the comparison uses the new start. It also
            // fires the relative range 2 start handler, which stores Left2_start_re.
            numericUpDown_left2_relative_start.Value = Math.Round(numericUpDown_left1_relative_end.Value, MidpointRounding.AwayFromZero);
            if (Math.Round(numericUpDown_left2_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left2_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_left2_relative_end.BackColor = System.Drawing.Color.Red;
                warning2.Text = Properties.ResourceStringDefinition.left2Value;
                warning2.AutoSize = true;
                warning2.Location = new Point(label_percent_left2_re.Right + 1, label_percent_left2_re.Top);
                warning2.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning2);
            }
            else
            {
                DeleteTmpLabel("label_warning_left2_re");
                numericUpDown_left2_relative_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left1_end_re = Convert.ToInt32(Math.Round(numericUpDown_left1_relative_end.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Only stores the value; checks happen in the end handlers that set this box.
        /// </summary>
        private void numericUpDown_left2_relative_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Left2_start_re = Convert.ToInt32(Math.Round(numericUpDown_left2_relative_start.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Copies relative range 2's end into relative range 3's start and refreshes relative range
        /// 2's start from relative range 1's end. It then checks ranges 2 and 3 under their _re
        /// label names.
        /// </summary>
        private void numericUpDown_left2_relative_end_ValueChanged(object sender, EventArgs e) //left_2_re_end 값이 left_2_re_start값보다 작을 때 출력
        {
            change++;
            numericUpDown_left3_relative_start.Value = Convert.ToInt32(Math.Round(numericUpDown_left2_relative_end.Value, MidpointRounding.AwayFromZero));
            Label warning = new Label();
            warning.Name = "label_warning_left2_re";
            // Each copy can fire the target box's handler, so Left3_start_re and Left2_start_re
            // are stored before the checks below.
            numericUpDown_left2_relative_start.Value = Math.Round(numericUpDown_left1_relative_end.Value, MidpointRounding.AwayFromZero);
            if (Math.Round(numericUpDown_left2_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left2_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_left2_relative_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.left2Value;
                warning.AutoSize = true;
                warning.Location = new Point(label_percent_left2_re.Right + 1, label_percent_left2_re.Top + 1);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_left2_re");
                numericUpDown_left2_relative_end.BackColor = System.Drawing.Color.White;
            }
            Label warning2 = new Label();
            warning2.Name = "label_warning_left3_re";
            if (Math.Round(numericUpDown_left3_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left3_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_left3_relative_end.BackColor = System.Drawing.Color.Red;
                warning2.Text = Properties.ResourceStringDefinition.left3Value;
                warning2.AutoSize = true;
                warning2.Location = new Point(label_percent_left3_re.Right + 1, label_percent_left3_re.Top+1);
                warning2.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning2);
            }
            else
            {
                DeleteTmpLabel("label_warning_left3_re");
                numericUpDown_left3_relative_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left2_end_re = Convert.ToInt32(Math.Round(numericUpDown_left2_relative_end.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Last relative range on the left. Only range 3 is checked, against the start copied in by
        /// the relative range 2 end handler.
        /// </summary>
        private void numericUpDown_left3_relative_end_ValueChanged(object sender, EventArgs e) //left_3_re_end 값이 left_3_re_start값보다 작을 때 출력
        {
            change++;
            Label warning = new Label();
            warning.Name = "label_warning_left3_re";
            if (Math.Round(numericUpDown_left3_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_left3_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_left3_relative_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.left3Value;
                warning.AutoSize = true;
                warning.Location = new Point(label_percent_left3_re.Right + 1, label_percent_left3_re.Top );
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_left3_re");
                numericUpDown_left3_relative_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Left3_end_re = Convert.ToInt32(Math.Round(numericUpDown_left3_relative_end.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Right relative counterpart of the range 1 start check, with its warning placed beside
        /// label_percent_right1_re.
        /// </summary>
        private void numericUpDown_right1_relative_start_ValueChanged(object sender, EventArgs e) //right_1_re_end 값이 right_1_re_start값보다 작을 때 출력
        {
            change++;
            Label warning = new Label();
            warning.Name = "label_warning_right1_re";
            if (Math.Round(numericUpDown_right1_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right1_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right1_relative_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.right1Value;
                warning.AutoSize = true;
                warning.Location = new Point(label_percent_right1_re.Right + 1, label_percent_right1_re.Top);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_right1_re");
                numericUpDown_right1_relative_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right1_start_re = Convert.ToInt32(Math.Round(numericUpDown_right1_relative_start.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Fired when the left relative range 2 end handler copies into this box; it only stores.
        /// </summary>
        private void numericUpDown_left3_relative_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Left3_start_re = Convert.ToInt32(Math.Round(numericUpDown_left3_relative_start.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Right relative version of the range 1 end handler: checks range 1, copies its end into
        /// the read-only right relative range 2 start, then checks range 2.
        /// </summary>
        private void numericUpDown_right1_relative_end_ValueChanged(object sender, EventArgs e) //right_1_re_end 값이 right_1_re_start값보다 작을 때 출력
        {
            change++;
            Label warning = new Label();
            warning.Name = "label_warning_right1_re";
            if (Math.Round(numericUpDown_right1_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right1_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right1_relative_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.right1Value;
                warning.AutoSize = true;
                warning.Location = new Point(label_percent_right1_re.Right + 1, label_percent_right1_re.Top);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_right1_re");
                numericUpDown_right1_relative_end.BackColor = System.Drawing.Color.White;
            }
            Label warning2 = new Label();
            warning2.Name = "label_warning_right2_re";
            // Runs before the range 2 check so the comparison sees the new start, and fires the
            // right relative range 2 start handler.
            numericUpDown_right2_relative_start.Value = Math.Round(numericUpDown_right1_relative_end.Value, MidpointRounding.AwayFromZero);
            if (Math.Round(numericUpDown_right2_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right2_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right2_relative_end.BackColor = System.Drawing.Color.Red;
                warning2.Text = Properties.ResourceStringDefinition.right2Value;
                warning2.AutoSize = true;
                warning2.Location = new Point(label_percent_right2_re.Right + 1, label_percent_right2_re.Top);
                warning2.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning2);
            }
            else
            {
                DeleteTmpLabel("label_warning_right2_re");
                numericUpDown_right2_relative_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right1_end_re = Convert.ToInt32(Math.Round(numericUpDown_right1_relative_end.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Filled by the right relative range 1 end handler; it only stores.
        /// </summary>
        private void numericUpDown_right2_relative_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Right2_start_re = Convert.ToInt32(Math.Round(numericUpDown_right2_relative_start.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Copies right relative range 2's end into right relative range 3's start first, then
        /// checks ranges 2 and 3.
        /// </summary>
        private void numericUpDown_right2_relative_end_ValueChanged(object sender, EventArgs e) //right_2_re_end 값이 right_2_re_start값보다 작을 때 출력
        {
            change++;
            numericUpDown_right3_relative_start.Value = Convert.ToInt32(Math.Round(numericUpDown_right2_relative_end.Value, MidpointRounding.AwayFromZero));
            Label warning = new Label();
            warning.Name = "label_warning_right2_re";
            if (Math.Round(numericUpDown_right2_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right2_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right2_relative_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.right2Value;
                warning.AutoSize = true;
                warning.Location = new Point(label_percent_right2_re.Right + 1, label_percent_right2_re.Top);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_right2_re");
                numericUpDown_right2_relative_end.BackColor = System.Drawing.Color.White;
            }
            Label warning2 = new Label();
            warning2.Name = "label_warning_right3_re";
            if (Math.Round(numericUpDown_right3_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right3_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right3_relative_end.BackColor = System.Drawing.Color.Red;
                warning2.Text = Properties.ResourceStringDefinition.right3Value;
                warning2.AutoSize = true;
                warning2.Location = new Point(label_percent_right3_re.Right + 1, label_percent_right3_re.Top);
                warning2.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning2);
            }
            else
            {
                DeleteTmpLabel("label_warning_right3_re");
                numericUpDown_right3_relative_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right2_end_re = Convert.ToInt32(Math.Round(numericUpDown_right2_relative_end.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Filled by the right relative range 2 end handler; it only stores.
        /// </summary>
        private void numericUpDown_right3_relative_start_ValueChanged(object sender, EventArgs e)
        {
            change++;
            m_currGetSpeedSteeringAttributes.Right3_start_re = Convert.ToInt32(Math.Round(numericUpDown_right3_relative_start.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Last right relative range: only range 3 is checked.
        /// </summary>
        private void numericUpDown_right3_relative_end_ValueChanged(object sender, EventArgs e) //right_3_re_end 값이 right_3_re_start값보다 작을 때 출력
        {
            change++;
            Label warning = new Label();
            warning.Name = "label_warning_right3_re";
            if (Math.Round(numericUpDown_right3_relative_end.Value, MidpointRounding.AwayFromZero) < Math.Round(numericUpDown_right3_relative_start.Value, MidpointRounding.AwayFromZero))
            {
                numericUpDown_right3_relative_end.BackColor = System.Drawing.Color.Red;
                warning.Text = Properties.ResourceStringDefinition.right3Value;
                warning.AutoSize = true;
                warning.Location = new Point(label_percent_right3_re.Right + 1, label_percent_right3_re.Top + 1);
                warning.BackColor = System.Drawing.Color.Red;
                groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Add(warning);
            }
            else
            {
                DeleteTmpLabel("label_warning_right3_re");
                numericUpDown_right3_relative_end.BackColor = System.Drawing.Color.White;
            }
            m_currGetSpeedSteeringAttributes.Right3_end_re = Convert.ToInt32(Math.Round(numericUpDown_right3_relative_end.Value, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// Sets Validity to false when any control in the turn group box has a name containing
        /// label_warning, and true otherwise. Designer controls come before any added warning
        /// labels, so the loop writes true for them, then false at the first warning, and stops
        /// there. OK is accepted either way; Validity carries the outcome.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.Count; i++)
            {
                if (groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls[i].Name.Contains("label_warning"))
                {
                    m_currGetSpeedSteeringAttributes.Validity = false;
                    break;
                }
                m_currGetSpeedSteeringAttributes.Validity = true;
            }
            // Setting DialogResult on a modally shown form closes it. The closing handler then
            // skips its prompt because the result is not Cancel.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Called from every passing check with the name that the same check uses when it fails. A
        /// name with no matching control leaves the group box unchanged.
        /// </summary>
        public void DeleteTmpLabel(string sLabelName)
        {
            // RemoveByKey removes only the first control with that name. Every failing check adds
            // another warning label under the same name, so the removal is repeated while any
            // copy remains, to clear all copies for this range.
            while (groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.ContainsKey(sLabelName))
            {
                if (groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.ContainsKey(sLabelName))
                {
                    groupBox_range_of_speed_difference_corresponding_to_left_or_right_turn.Controls.RemoveByKey(sLabelName);
                }
               
            }
        }

     
    }
}
