/*
 * Edits one speed monitor module's settings in a dialog: static monitoring (speed and delay), a
 * position tolerance window, deceleration monitoring (delay and limit), a maximum speed, and a
 * table of speed ranges. Every check box and number handler writes its value straight into
 * m_currSpeedMonitorAttributes and increments change, so that object must be supplied through the
 * SpeedMonitorAttributes overload of SetFrmSpeedMonitorModuleProperty before any control changes.
 * The grid holds a chain of ranges: each row's lower bound (Column_minspeed) equals the previous
 * row's upper bound (Column_maxspeed), and the last row is open, with a blank upper bound. Checks
 * colour bad cells and boxes red and add labels whose names start with label_warning. The OK click
 * marks the attributes invalid while any such label remains in panel1, and the Closing handler
 * compares change counts to decide whether to confirm a Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DORROVAN;
using DalvaZa.Properties;

namespace DalvaZa
{
    public partial class FrmSpeedMonitorModuleProperty : Form
    {
        /// <summary>
        /// 规定道√表格进行了修改
        /// </summary>
        public int change = 0;

        /// <summary>
        /// 测速模块的属性
        /// </summary>
        public SpeedMonitorAttributes m_currSpeedMonitorAttributes = null;

        /// <summary>
        /// 保存表格内容
        /// </summary>
        public string[,] line;

        /// <summary>
        /// 构造函数1
        /// </summary>
        public FrmSpeedMonitorModuleProperty()
        {
            // The designer defaults (both monitoring boxes checked, maximum speed 1, every other
            // number 0) are the starting point for the Set overloads, because a handler runs only
            // when a setter actually changes a value.
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form is first shown. It locks editing in run or simulation mode, re-checks
        /// range rows already in the grid, seeds a two-row table when static monitoring is on and
        /// the grid is empty, and enables each group's inputs to match its check box.
        /// </summary>
        private void FrmSpeedMonitorModuleProperty_Load(object sender, EventArgs e)
        {
            //在仿真时，属性表不可用
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode == true)
            {
                // panel1 holds every group, the grid and both the OK and Cancel buttons, so
                // disabling it makes the whole dialog read-only while running or simulating.
                this.panel1.Enabled = false;
            }
            else
            {
                this.panel1.Enabled = true;
            }

            //检查区间范围的数值是否符合规定
            if (this.dataGridView_speed.Rows.Count != 0)
            {
                // Counts the middle rows that pass. Index 0 and the last row are skipped; the last
                // row is the open entry whose upper cell holds a blank.
                int count222 = 0;
                for (int i = 1; i < this.dataGridView_speed.Rows.Count - 1; i++)
                {
                    // The two negations mean a row passes when static < upper <= max. With static
                    // 5 and max 100, an upper bound of 50 passes, 5 fails because it is not above
                    // static, and 120 fails because it is above max.
                    if (!((Convert.ToDecimal(this.dataGridView_speed.Rows[i].Cells[1].Value)) <= Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero)) && !((Convert.ToDecimal(this.dataGridView_speed.Rows[i].Cells[1].Value)) > Math.Round(this.numericUpDown_MaxSpeed.Value, MidpointRounding.AwayFromZero)))
                    {
                        this.dataGridView_speed.Rows[i].Cells[1].Style.BackColor = Color.White;
                        count222 = count222 + 1;
                    }
                    else
                    {
                        // For a failing row, the static box turns red only when static monitoring
                        // is on and the static speed is not below the upper bound of row 1, the
                        // first range after the static row.
                        if (this.checkBox_static_monitoring.Checked == true)
                        {
                            if (!(Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero) < (Convert.ToDecimal(this.dataGridView_speed.Rows[1].Cells[1].Value))))
                            {
                                this.numericUpDown_StaticSpeed.BackColor = Color.Red;
                            }
                        }

                        // Rows.Count - 2 is the last row with a real upper bound. The maximum box
                        // turns red when that bound exceeds the maximum speed.
                        if (Math.Round(this.numericUpDown_MaxSpeed.Value, MidpointRounding.AwayFromZero) < Convert.ToDecimal(this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 2].Cells[1].Value))
                        {
                            this.numericUpDown_MaxSpeed.BackColor = Color.Red;
                        }

                        this.dataGridView_speed.Rows[i].Cells[1].Style.BackColor = Color.Red;

                        // A new label is added for every failing row, all at the same spot below
                        // the deceleration group. button_ok_Click looks for any control whose name
                        // contains label_warning, so these labels are what mark the attributes
                        // invalid.
                        Label label_warning_Range = new Label();
                        label_warning_Range.Name = "label_warning_Range";
                        label_warning_Range.Text = (ResourceStringDefinition.SRInSM);
                        label_warning_Range.AutoSize = true;
                        label_warning_Range.Location = new System.Drawing.Point(this.groupBox_DecelerationMonitor.Left, this.groupBox_DecelerationMonitor.Bottom + 10);
                        label_warning_Range.BackColor = Color.Red;
                        this.panel1.Controls.Add(label_warning_Range);
                    }
                }
                // Rows.Count - 2 equals the number of rows checked above, so this holds only when
                // every middle row passed, and then all range warnings are removed. Red
                // backgrounds on the static and maximum boxes are not reset here.
                if (count222 == this.dataGridView_speed.Rows.Count - 2)
                {
                    // RemoveByKey takes out one label per call, so it is repeated while further
                    // labels with the same name remain.
                    for (int i = 0; i < this.panel1.Controls.Count; i++)
                    {
                        while (this.panel1.Controls.ContainsKey("label_warning_Range"))
                        {
                            this.panel1.Controls.RemoveByKey("label_warning_Range");
                        }
                    }
                }
            }

            // groupBox_StaticSpeed
            if (this.checkBox_static_monitoring.Checked == true)
            {
                // With static monitoring on, the speed and delay inputs are editable, and an empty
                // grid is seeded below.
                this.numericUpDown_StaticSpeed.Enabled = true;
                this.numericUpDown_StaticSpeedDelayTime.Enabled = true;

                // Seeds two rows. Id 1 runs from 0 up to the static speed. Id 2 starts at the
                // static speed and has a blank upper bound, so the table ends in an open row that
                // is joined to the row before it.
                if (this.dataGridView_speed.Rows.Count == 0)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    DataGridViewTextBoxCell cell_1 = new DataGridViewTextBoxCell();
                    cell_1.Value = 1;

                    DataGridViewTextBoxCell cell_2 = new DataGridViewTextBoxCell();
                    DataGridViewTextBoxCell cell_3 = new DataGridViewTextBoxCell();
                    DataGridViewButtonCell cell_4 = new DataGridViewButtonCell();
                    cell_3.Value = 0;
                    cell_2.Value = Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero);
                    cell_4.Value = " ";
                    // Cells go in column order: id, upper bound, lower bound, delete button. Both
                    // rows get a blank button text; in static mode CellClick never deletes the
                    // first or the last row.
                    row.Cells.Add(cell_1);
                    row.Cells.Add(cell_2);
                    row.Cells.Add(cell_3);
                    row.Cells.Add(cell_4);
                    this.dataGridView_speed.Rows.Add(row);

                    DataGridViewRow row1 = new DataGridViewRow();
                    DataGridViewTextBoxCell cell1_1 = new DataGridViewTextBoxCell();
                    cell1_1.Value = 2;
                    DataGridViewTextBoxCell cell1_2 = new DataGridViewTextBoxCell();
                    DataGridViewTextBoxCell cell1_3 = new DataGridViewTextBoxCell();
                    DataGridViewButtonCell cell1_4 = new DataGridViewButtonCell();
                    cell1_2.Value = " ";
                    cell1_3.Value = Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero);
                    cell1_4.Value = " ";
                    row1.Cells.Add(cell1_1);
                    row1.Cells.Add(cell1_2);
                    row1.Cells.Add(cell1_3);
                    row1.Cells.Add(cell1_4);
                    this.dataGridView_speed.Rows.Add(row1);
                }
            }
            else
            {
                // With static monitoring off, the grid is left as it is; no row is added or
                // removed here.
                this.numericUpDown_StaticSpeed.Enabled = false;
                this.numericUpDown_StaticSpeedDelayTime.Enabled = false;
            }

            // groupBox_Restpositiontolerance
            if (this.checkBox_locationwindow.Checked == true)
            {
                this.numericUpDown_positiontolerance.Enabled = true;
            }
            else
            {
                this.numericUpDown_positiontolerance.Enabled = false;
            }

            // groupBox_DecelerationMonitor
            if (this.checkBox_DecelerationMonitor.Checked == true)
            {
                // One check box governs both the delay time and the deceleration limit inputs.
                this.numericUpDown_delaytime.Enabled = true;
                this.numericUpDown_deceleration_limit.Enabled = true;
            }
            else
            {
                this.numericUpDown_delaytime.Enabled = false;
                this.numericUpDown_deceleration_limit.Enabled = false;
            }
        }

        /// <summary>
        /// Shared Paint handler for all five group boxes. It fills the group's paint surface with
        /// the form's background colour. Child controls paint themselves separately.
        /// </summary>
        private void groupBox_paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
        }

        /// <summary>
        /// Resets input controls in a container and, through recursion, in every nested container,
        /// printing each control's type and name to the console as it goes.
        /// </summary>
        public void ClearControlValue(Control parContainer)
        {
            for (int i = 0; i < parContainer.Controls.Count; i++)
            {
                Console.WriteLine(parContainer.Controls[i].GetType().Name + " : " + parContainer.Controls[i].Name);
                // Matching is on the exact runtime type name. NumericUpDown, and any subclass with
                // a name of its own, falls to default and keeps its value.
                switch (parContainer.Controls[i].GetType().Name)
                {
                    case "TextBox": (parContainer.Controls[i] as TextBox).Text = "";
                        break;
                    case "RadioButton": (parContainer.Controls[i] as RadioButton).Checked = false;
                        break;
                    // Clearing a check box fires its CheckedChanged handler. On this form that
                    // also writes 0 or 1 into the attributes object and can change the grid.
                    case "CheckBox": (parContainer.Controls[i] as CheckBox).Checked = false;
                        break;
                    // Setting SelectedIndex to 0 needs at least one item in the list; on an empty
                    // ComboBox it throws.
                    case "ComboBox": (parContainer.Controls[i] as ComboBox).Text = "";
                        (parContainer.Controls[i] as ComboBox).SelectedIndex = 0;
                        break;
                    // Only the bound data source is detached. Rows added directly to a grid, as
                    // this form adds them, are not affected.
                    case "DataGridView": (parContainer.Controls[i] as DataGridView).DataSource = null;
                        break;
                    default:
                        break;
                }
                // Recursion reaches controls nested inside panels and group boxes.
                if (parContainer.Controls[i].HasChildren)
                {
                    ClearControlValue(parContainer.Controls[i]);
                }
            }
        }

        /// <summary>
        /// Handles clicks on the delete column (index 3). It removes a range row, joins the chain
        /// again so the next row's lower bound equals the previous row's upper bound, renumbers the
        /// ids, and clears range warnings once no upper-bound cell is red.
        /// </summary>
        private void dataGridView_speed_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.checkBox_static_monitoring.Checked == true)
            {
                // 半监控模块
                if (e.ColumnIndex == 3 && e.RowIndex != -1 && e.RowIndex != 0 && e.RowIndex != this.dataGridView_speed.Rows.Count - 1 && this.dataGridView_speed.Rows.Count > 2)
                {
                    // Reached only for a real row that is neither the static row 0 nor the open
                    // last row, with more than two rows present. So index e.RowIndex - 1 and the
                    // row that shifts into e.RowIndex both exist.
                    change++;

                    // Example: rows (1,10,0), (2,20,10), (3,30,20), (4,blank,30). Deleting id 2 at
                    // index 1 moves (3,30,20) into index 1 and gives it lower bound 10 from row 0.
                    // Renumbering then yields (2,30,10) and (3,blank,30).
                    this.dataGridView_speed.Rows.RemoveAt(e.RowIndex);
                    this.dataGridView_speed.Rows[e.RowIndex].Cells[2].Value = this.dataGridView_speed.Rows[e.RowIndex - 1].Cells[1].Value;

                    for (int i = e.RowIndex; i < this.dataGridView_speed.Rows.Count; i++)
                    {
                        this.dataGridView_speed.Rows[i].Cells[0].Value = Convert.ToInt32(this.dataGridView_speed.Rows[i].Cells[0].Value) - 1;
                    }
                    // A row counts as clean when its upper-bound cell is not red. The red marks
                    // come from the range checks in Load, the speed handlers and
                    // button_AddSpeed_Click.
                    int count11 = 0;
                    for (int i = 0; i < this.dataGridView_speed.Rows.Count; i++)
                    {
                        if (this.dataGridView_speed.Rows[i].Cells[1].Style.BackColor != Color.Red)
                        {
                            count11 = count11 + 1;
                        }
                    }
                    // Once no red cell is left, both speed boxes go white and every range warning
                    // is removed. The static-above-max check that follows turns both boxes red
                    // again if that conflict still holds, but it adds no label.
                    if (count11 == this.dataGridView_speed.Rows.Count)
                    {
                        this.numericUpDown_StaticSpeed.BackColor = Color.White;
                        this.numericUpDown_MaxSpeed.BackColor = Color.White;
                        for (int i = 0; i < this.panel1.Controls.Count; i++)
                        {
                            while (this.panel1.Controls.ContainsKey("label_warning_Range"))
                            {
                                this.panel1.Controls.RemoveByKey("label_warning_Range");
                            }
                        }
                    }
                    if ((Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero)) >= (Math.Round(this.numericUpDown_MaxSpeed.Value, MidpointRounding.AwayFromZero)))
                    {
                        this.numericUpDown_StaticSpeed.BackColor = Color.Red;
                        this.numericUpDown_MaxSpeed.BackColor = Color.Red;
                    }

                    // Rebuilds line as a rows-by-4 string copy of the grid, the same shape that
                    // button_AddSpeed_Click and the list overload of
                    // SetFrmSpeedMonitorModuleProperty produce.
                    line = new string[this.dataGridView_speed.Rows.Count, 4];
                    for (int i = 0; i < this.dataGridView_speed.Rows.Count; i++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            line[i, j] = Convert.ToString(this.dataGridView_speed.Rows[i].Cells[j].Value);
                        }
                    }
                }
            }
            else
            {
                // 非半监控模块
                if (e.ColumnIndex == 3 && e.RowIndex != -1 && e.RowIndex != this.dataGridView_speed.Rows.Count - 1 && this.dataGridView_speed.Rows.Count > 1)
                {
                    // Without static monitoring, row 0 is an ordinary first range and may be
                    // deleted, provided it is not also the open last row and more than one row
                    // exists. The row that takes its place then starts at 0.
                    if (e.RowIndex == 0)
                    {
                        this.dataGridView_speed.Rows.RemoveAt(e.RowIndex);
                        this.dataGridView_speed.Rows[e.RowIndex].Cells[2].Value = 0;
                        for (int i = e.RowIndex; i < this.dataGridView_speed.Rows.Count; i++)
                        {
                            this.dataGridView_speed.Rows[i].Cells[0].Value = Convert.ToInt32(this.dataGridView_speed.Rows[i].Cells[0].Value) - 1;
                        }
                        int count11 = 0;
                        for (int i = 0; i < this.dataGridView_speed.Rows.Count; i++)
                        {
                            if (this.dataGridView_speed.Rows[i].Cells[1].Style.BackColor != Color.Red)
                            {
                                count11 = count11 + 1;
                            }
                        }
                        if (count11 == this.dataGridView_speed.Rows.Count)
                        {
                            this.numericUpDown_MaxSpeed.BackColor = Color.White;
                            for (int i = 0; i < this.panel1.Controls.Count; i++)
                            {
                                while (this.panel1.Controls.ContainsKey("label_warning_Range"))
                                {
                                    this.panel1.Controls.RemoveByKey("label_warning_Range");
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other row is removed, joined and renumbered as in static mode.
                        this.dataGridView_speed.Rows.RemoveAt(e.RowIndex);
                        this.dataGridView_speed.Rows[e.RowIndex].Cells[2].Value = this.dataGridView_speed.Rows[e.RowIndex - 1].Cells[1].Value;
                        for (int i = e.RowIndex; i < this.dataGridView_speed.Rows.Count; i++)
                        {
                            this.dataGridView_speed.Rows[i].Cells[0].Value = Convert.ToInt32(this.dataGridView_speed.Rows[i].Cells[0].Value) - 1;
                        }
                        int count11 = 0;
                        for (int i = 0; i < this.dataGridView_speed.Rows.Count; i++)
                        {
                            if (this.dataGridView_speed.Rows[i].Cells[1].Style.BackColor != Color.Red)
                            {
                                count11 = count11 + 1;
                            }
                        }
                        // Only the maximum box is reset, since the static box is disabled while
                        // static monitoring is off. line is not rebuilt in this branch.
                        if (count11 == this.dataGridView_speed.Rows.Count)
                        {
                            this.numericUpDown_MaxSpeed.BackColor = Color.White;
                            for (int i = 0; i < this.panel1.Controls.Count; i++)
                            {
                                while (this.panel1.Controls.ContainsKey("label_warning_Range"))
                                {
                                    this.panel1.Controls.RemoveByKey("label_warning_Range");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 禁用/启用静态测速部分
        /// </summary>
        private void checkBox_static_monitoring_CheckedChanged(object sender, EventArgs e)
        {
            // Both directions write the flag straight into the attributes object, so that object
            // must already be set when this fires. SetFrmSpeedMonitorModuleProperty assigns it
            // before it touches this box.
            change++;

            if (this.checkBox_static_monitoring.Checked == true)
            {
                this.m_currSpeedMonitorAttributes.Static_monitoring = 1;
                this.numericUpDown_StaticSpeed.Enabled = true;
                this.numericUpDown_StaticSpeedDelayTime.Enabled = true;

                // Setting the value after the new static row is inserted runs
                // numericUpDown_StaticSpeed_ValueChanged, which then writes the static row and the
                // row after it. No event is raised if the value is already 0.
                DataGridViewRow firstrow = new DataGridViewRow();
                DataGridViewTextBoxCell cell_1 = new DataGridViewTextBoxCell();
                // The inserted row takes id 1 and covers 0 up to the current static speed. The ids
                // of rows already in the grid are left as they are.
                cell_1.Value = 1;

                DataGridViewTextBoxCell cell_2 = new DataGridViewTextBoxCell();
                DataGridViewTextBoxCell cell_3 = new DataGridViewTextBoxCell();
                cell_3.Value = 0;
                cell_2.Value = Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero);
                firstrow.Cells.Add(cell_1);
                firstrow.Cells.Add(cell_2);
                firstrow.Cells.Add(cell_3);
                this.dataGridView_speed.Rows.Insert(0, firstrow);
                this.numericUpDown_StaticSpeed.Value = 0;
            }
            else
            {
                this.m_currSpeedMonitorAttributes.Static_monitoring = 0;
                this.numericUpDown_StaticSpeed.Enabled = false;
                this.numericUpDown_StaticSpeedDelayTime.Enabled = false;
                // Only a first row whose id reads as 1 is removed. The grid must hold at least one
                // row, because Rows[0] is read before the check.
                int i = Convert.ToInt32(this.dataGridView_speed.Rows[0].Cells[0].Value);
                if (i == 1)
                {
                    this.dataGridView_speed.Rows.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// 禁用/启用定位测速
        /// </summary>
        private void checkBox_locationwindow_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (this.checkBox_locationwindow.Checked == true)
            {
                this.numericUpDown_positiontolerance.Enabled = true;
                // Flag 1 means the position tolerance window is active; the tolerance input is
                // enabled or disabled with the box.
                this.m_currSpeedMonitorAttributes.Locationwindow = 1;
            }
            else
            {
                this.numericUpDown_positiontolerance.Enabled = false;
                this.m_currSpeedMonitorAttributes.Locationwindow = 0;
            }
        }

        /// <summary>
        /// 禁用/启用减速监控
        /// </summary>
        private void checkBox_DecelerationMonitor_CheckedChanged(object sender, EventArgs e)
        {
            change++;

            if (this.checkBox_DecelerationMonitor.Checked == true)
            {
                this.numericUpDown_delaytime.Enabled = true;
                this.numericUpDown_deceleration_limit.Enabled = true;
                // This flag runs the opposite way from the other two boxes: 0 when checked, 1 when
                // cleared. SetFrmSpeedMonitorModuleProperty reads it back with the same mapping.
                this.m_currSpeedMonitorAttributes.DecelerationMonitor = 0;
            }
            else
            {
                this.numericUpDown_delaytime.Enabled = false;
                this.numericUpDown_deceleration_limit.Enabled = false;
                this.m_currSpeedMonitorAttributes.DecelerationMonitor = 1;
            }
        }

        /// <summary>
        /// Returns the array value nearest to targetNum. The array must be sorted ascending and
        /// non-empty. Example with 0, 4, ..., 248 and target 10: the bounds narrow to low 2 (value
        /// 8) and high 3 (value 12). Half the gap is 2 and 12 - 10 is 2, which is not smaller, so 8
        /// is returned. Target 11 gives 12.
        /// </summary>
        public static double binarysearchKey(double[] array, double targetNum)
        {
            int low = 0;
            int high = 0;
            high = array.Length - 1;
            // low and high close in until they are equal or adjacent. distance is measured before
            // the move, so one more pass can run after they become adjacent.
            while (low != high)
            {
                int center = (high + low) / 2;
                int distance = high - low;
                double centerValue = array[center];
                if (targetNum > centerValue)
                {
                    low = center;
                }
                else
                {
                    high = center;
                }
                if (distance <= 1)
                {
                    break;
                }
            }
            double Back_bat_high = array[high];
            double Back_bat_low = array[low];
            // Picks the nearer of the two bracketing values; a tie goes to the lower one.
            if (Math.Abs((Back_bat_high - Back_bat_low) / 2) > Math.Abs(Back_bat_high - targetNum))
            {
                return Back_bat_high;
            }
            else
            {
                return Back_bat_low;
            }
        }

        /// <summary>
        /// The same search as the double overload, on decimal values, with the same sorted,
        /// non-empty precondition.
        /// </summary>
        public static decimal binarysearchKey(decimal[] array, decimal targetNum)
        {
            int low = 0;
            int high = 0;
            high = array.Length - 1;
            while (low != high)
            {
                int center = (high + low) / 2;
                decimal distance = high - low;
                decimal centerValue = array[center];
                if (targetNum > centerValue)
                {
                    low = center;
                }
                else
                {
                    high = center;
                }
                if (distance <= 1)
                {
                    break;
                }
            }
            decimal Back_bat_high = array[high];
            decimal Back_bat_low = array[low];
            if (Math.Abs((Back_bat_high - Back_bat_low) / 2) > Math.Abs(Back_bat_high - targetNum))
            {
                return Back_bat_high;
            }
            else
            {
                return Back_bat_low;
            }
        }

        /// <summary>
        /// 静态监控延迟时间
        /// </summary>
        private void numericUpDown_StaticSpeedDelayTime_ValueChanged(object sender, EventArgs e)
        {
            // Snaps the typed delay to the nearest multiple of 4 between 0 and 248 and stores it.
            // Writing the snapped value back raises ValueChanged once more. That second call finds
            // the value already on the grid, writes the same value and stops, so change rises by
            // two whenever snapping moves the value.
            change++;

            double Time_Now = 0;
            // The 63 entries 0, 4, ..., 248 match the designer's Increment of 4 and Maximum of
            // 248.
            double[] Time_List = new double[63];
            Time_List[0] = 0;
            for (int i = 1; i < Time_List.Length; i++)
            {
                Time_List[i] = Time_List[i - 1] + 4;
            }
            // Example: 10 snaps to 8, because the tie goes down, and 11 snaps to 12.
            Time_Now = binarysearchKey(Time_List, (double)(double)this.numericUpDown_StaticSpeedDelayTime.Value);
            this.numericUpDown_StaticSpeedDelayTime.Value = (decimal)Time_Now;
            this.m_currSpeedMonitorAttributes.StaticSpeedDelayTime = (int)this.numericUpDown_StaticSpeedDelayTime.Value;
        }

        /// <summary>
        ///  定位测速允许误差
        /// </summary>
        private void numericUpDown_positiontolerance_ValueChanged(object sender, EventArgs e)
        {
            change++;

            // Stored as a whole number, with halves rounded away from zero: 2.5 becomes 3.
            m_currSpeedMonitorAttributes.Positiontolerance = Convert.ToInt32(Math.Round(this.numericUpDown_positiontolerance.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        ///  减速监控延迟时间
        /// </summary>
        private void numericUpDown_delaytime_ValueChanged(object sender, EventArgs e)
        {
            // Snaps the deceleration delay to a multiple of 4 in the same way as the static delay,
            // with the same double ValueChanged when the value moves.
            change++;

            double Time_Now = 0;
            double[] Time_List = new double[63];
            Time_List[0] = 0;
            for (int i = 1; i < Time_List.Length; i++)
            {
                Time_List[i] = Time_List[i - 1] + 4;
            }
            Time_Now = binarysearchKey(Time_List, (double)(double)this.numericUpDown_delaytime.Value);
            this.numericUpDown_delaytime.Value = (decimal)Time_Now;
            this.m_currSpeedMonitorAttributes.Delaytime = (int)this.numericUpDown_delaytime.Value;
        }
        /// <summary>
        ///  静态监控限速
        /// </summary>
        private void numericUpDown_StaticSpeed_ValueChanged(object sender, EventArgs e)
        {
            // Stores the static speed, checks it against the maximum speed, rewrites the first
            // boundary of the range chain, then re-checks every middle row. The grid must hold at
            // least two rows, because rows 0 and 1 are written without a check.
            change++;

            m_currSpeedMonitorAttributes.StaticSpeed = Convert.ToInt32(Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero));
            // The static speed must stay below the maximum. With max 100, a static value of 100 or
            // more turns both boxes red and adds one more label_warning_StaticMaxSpeed label each
            // time this fires.
            if ((Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero)) >= (Math.Round(this.numericUpDown_MaxSpeed.Value, MidpointRounding.AwayFromZero)))
            {
                this.numericUpDown_StaticSpeed.BackColor = Color.Red;
                this.numericUpDown_MaxSpeed.BackColor = Color.Red;
                Label label_warning_StaticMaxSpeed = new Label();
                label_warning_StaticMaxSpeed.Name = "label_warning_StaticMaxSpeed";
                label_warning_StaticMaxSpeed.Text = (ResourceStringDefinition.SLessM);
                label_warning_StaticMaxSpeed.AutoSize = true;
                label_warning_StaticMaxSpeed.Location = new System.Drawing.Point(this.groupBox_DecelerationMonitor.Left, this.groupBox_DecelerationMonitor.Bottom + 10);
                label_warning_StaticMaxSpeed.BackColor = Color.Red;
                this.panel1.Controls.Add(label_warning_StaticMaxSpeed);
            }
            else
            {
                // Otherwise every such label is removed and both boxes go white. The range check
                // below may turn them red again.
                for (int i = 0; i < this.panel1.Controls.Count; i++)
                {
                    while (this.panel1.Controls.ContainsKey("label_warning_StaticMaxSpeed"))
                    {
                        this.panel1.Controls.RemoveByKey("label_warning_StaticMaxSpeed");
                    }
                }
                this.numericUpDown_StaticSpeed.BackColor = Color.White;
                this.numericUpDown_MaxSpeed.BackColor = Color.White;
            }

            Console.WriteLine(this.dataGridView_speed.Rows.Count);
            // Row 0's upper bound and row 1's lower bound both take the static speed, keeping the
            // chain joined at its first boundary.
            this.dataGridView_speed.Rows[0].Cells[1].Value = Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero);
            this.dataGridView_speed.Rows[1].Cells[2].Value = Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero);

            // The same middle-row check as in Load, run against the new static speed.
            int count22 = 0;
            for (int i = 1; i < this.dataGridView_speed.Rows.Count - 1; i++)
            {
                if (!((Convert.ToDecimal(this.dataGridView_speed.Rows[i].Cells[1].Value)) <= Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero)) && !((Convert.ToDecimal(this.dataGridView_speed.Rows[i].Cells[1].Value)) > Math.Round(this.numericUpDown_MaxSpeed.Value, MidpointRounding.AwayFromZero)))
                {
                    this.dataGridView_speed.Rows[i].Cells[1].Style.BackColor = Color.White;
                    count22 = count22 + 1;
                }
                else
                {
                    if (this.checkBox_static_monitoring.Checked == true)
                    {
                        if (!(Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero) < (Convert.ToDecimal(this.dataGridView_speed.Rows[1].Cells[1].Value))))
                        {
                            this.numericUpDown_StaticSpeed.BackColor = Color.Red;
                        }
                    }

                    if (Math.Round(this.numericUpDown_MaxSpeed.Value, MidpointRounding.AwayFromZero) < Convert.ToDecimal(this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 2].Cells[1].Value))
                    {
                        this.numericUpDown_MaxSpeed.BackColor = Color.Red;
                    }

                    this.dataGridView_speed.Rows[i].Cells[1].Style.BackColor = Color.Red;

                    Label label_warning_Range = new Label();
                    label_warning_Range.Name = "label_warning_Range";
                    label_warning_Range.Text = (ResourceStringDefinition.SRInSM);
                    label_warning_Range.AutoSize = true;
                    label_warning_Range.Location = new System.Drawing.Point(this.groupBox_DecelerationMonitor.Left, this.groupBox_DecelerationMonitor.Bottom + 10);
                    label_warning_Range.BackColor = Color.Red;
                    this.panel1.Controls.Add(label_warning_Range);
                }
            }
            if (count22 == this.dataGridView_speed.Rows.Count - 2)
            {
                for (int i = 0; i < this.panel1.Controls.Count; i++)
                {
                    while (this.panel1.Controls.ContainsKey("label_warning_Range"))
                    {
                        this.panel1.Controls.RemoveByKey("label_warning_Range");
                    }
                }
            }
        }

        /// <summary>
        ///  最高禁行速度
        /// </summary>
        private void numericUpDown_MaxSpeed_ValueChanged(object sender, EventArgs e)
        {
            // Does for the maximum speed what the static speed handler does: stores it, checks
            // that static stays below maximum, and re-checks the middle rows. It leaves grid
            // values untouched, and each firing while the conflict lasts adds another warning
            // label.
            change++;

            m_currSpeedMonitorAttributes.MaxSpeed = Convert.ToInt32(Math.Round(this.numericUpDown_MaxSpeed.Value, MidpointRounding.AwayFromZero));
            if ((Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero)) >= (Math.Round(this.numericUpDown_MaxSpeed.Value, MidpointRounding.AwayFromZero)))
            {
                this.numericUpDown_StaticSpeed.BackColor = Color.Red;
                this.numericUpDown_MaxSpeed.BackColor = Color.Red;
                Label label_warning_StaticMaxSpeed = new Label();
                label_warning_StaticMaxSpeed.Name = "label_warning_StaticMaxSpeed";
                label_warning_StaticMaxSpeed.Text = (ResourceStringDefinition.SLessM);
                label_warning_StaticMaxSpeed.AutoSize = true;
                label_warning_StaticMaxSpeed.Location = new System.Drawing.Point(this.groupBox_DecelerationMonitor.Left, this.groupBox_DecelerationMonitor.Bottom + 10);
                label_warning_StaticMaxSpeed.BackColor = Color.Red;
                this.panel1.Controls.Add(label_warning_StaticMaxSpeed);
            }
            else
            {
                for (int i = 0; i < this.panel1.Controls.Count; i++)
                {
                    while (this.panel1.Controls.ContainsKey("label_warning_StaticMaxSpeed"))
                    {
                        this.panel1.Controls.RemoveByKey("label_warning_StaticMaxSpeed");
                    }
                }
                this.numericUpDown_StaticSpeed.BackColor = Color.White;
                this.numericUpDown_MaxSpeed.BackColor = Color.White;
            }
            // Upper bounds above the new maximum now fail. Lowering max from 100 to 40 turns a row
            // with upper bound 50 red.
            int count22 = 0;
            for (int i = 1; i < this.dataGridView_speed.Rows.Count - 1; i++)
            {
                if (!((Convert.ToDecimal(this.dataGridView_speed.Rows[i].Cells[1].Value)) <= Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero)) && !((Convert.ToDecimal(this.dataGridView_speed.Rows[i].Cells[1].Value)) > Math.Round(this.numericUpDown_MaxSpeed.Value, MidpointRounding.AwayFromZero)))
                {
                    this.dataGridView_speed.Rows[i].Cells[1].Style.BackColor = Color.White;
                    count22 = count22 + 1;
                }
                else
                {
                    if (this.checkBox_static_monitoring.Checked == true)
                    {
                        if (!(Math.Round(this.numericUpDown_StaticSpeed.Value, MidpointRounding.AwayFromZero) < (Convert.ToDecimal(this.dataGridView_speed.Rows[1].Cells[1].Value))))
                        {
                            this.numericUpDown_StaticSpeed.BackColor = Color.Red;
                        }
                    }

                    if (Math.Round(this.numericUpDown_MaxSpeed.Value, MidpointRounding.AwayFromZero) < Convert.ToDecimal(this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 2].Cells[1].Value))
                    {
                        this.numericUpDown_MaxSpeed.BackColor = Color.Red;
                    }

                    this.dataGridView_speed.Rows[i].Cells[1].Style.BackColor = Color.Red;

                    Label label_warning_Range = new Label();
                    label_warning_Range.Name = "label_warning_Range";
                    label_warning_Range.Text = (ResourceStringDefinition.SRInSM);
                    label_warning_Range.AutoSize = true;
                    label_warning_Range.Location = new System.Drawing.Point(this.groupBox_DecelerationMonitor.Left, this.groupBox_DecelerationMonitor.Bottom + 10);
                    label_warning_Range.BackColor = Color.Red;
                    this.panel1.Controls.Add(label_warning_Range);
                }
            }
            if (count22 == this.dataGridView_speed.Rows.Count - 2)
            {
                for (int i = 0; i < this.panel1.Controls.Count; i++)
                {
                    while (this.panel1.Controls.ContainsKey("label_warning_Range"))
                    {
                        this.panel1.Controls.RemoveByKey("label_warning_Range");
                    }
                }
            }
        }

        /// <summary>
        /// Subscribed to the static group's Enter event; the body is empty, so entering the group
        /// has no effect.
        /// </summary>
        private void groupBox_StaticSpeed_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes the open last row at the range box value and appends a new open row after it.
        /// Static mode allows up to 12 rows, counting the static row; otherwise up to 11. The value
        /// must exceed the last row's lower bound. The grid must hold a row, since the last row is
        /// read first.
        /// </summary>
        private void button_AddSpeed_Click(object sender, EventArgs e)
        {
            if (this.checkBox_static_monitoring.Checked == true)
            {
                if (this.dataGridView_speed.Rows.Count < 12 && (Math.Round(this.numericUpDown_SpeedRange.Value, MidpointRounding.AwayFromZero)) > Convert.ToDecimal(this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[2].Value))
                {
                    // Example: last row (3, blank, 30) and range value 45 give (3, 45, 30, -),
                    // followed by the new row (4, blank, 45, blank).
                    this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[1].Value = Math.Round(this.numericUpDown_SpeedRange.Value, MidpointRounding.AwayFromZero);
                    // A bound above the maximum speed is still accepted. Its cell and the maximum
                    // box turn red and a range warning is added, which the OK click then reports
                    // as invalid.
                    if ((Decimal)this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[1].Value > (Math.Round(this.numericUpDown_MaxSpeed.Value, MidpointRounding.AwayFromZero)))
                    {
                        this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[1].Style.BackColor = Color.Red;
                        this.numericUpDown_MaxSpeed.BackColor = Color.Red;
                        Label label_warning_Range = new Label();
                        label_warning_Range.Name = "label_warning_Range";
                        label_warning_Range.Text = (ResourceStringDefinition.SRInSM);
                        label_warning_Range.AutoSize = true;
                        label_warning_Range.Location = new System.Drawing.Point(this.groupBox_DecelerationMonitor.Left, this.groupBox_DecelerationMonitor.Bottom + 10);
                        label_warning_Range.BackColor = Color.Red;
                        this.panel1.Controls.Add(label_warning_Range);
                    }

                    // The closed row's button gets a dash and the new open row gets a blank,
                    // following the rows CellClick lets the user delete.
                    this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[3].Value = "-";
                    var firstrow = new DataGridViewRow();
                    DataGridViewTextBoxCell cell_1 = new DataGridViewTextBoxCell();
                    // The new row's id is one more than the closed row's id. Its lower bound is
                    // the value just written as the closed row's upper bound.
                    cell_1.Value = Convert.ToInt32(this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[0].Value) + 1;
                    DataGridViewTextBoxCell cell_2 = new DataGridViewTextBoxCell();
                    cell_2.Value = " ";
                    DataGridViewTextBoxCell cell_3 = new DataGridViewTextBoxCell();
                    cell_3.Value = this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[1].Value;
                    DataGridViewButtonCell cell_4 = new DataGridViewButtonCell();
                    cell_4.Value = " ";
                    firstrow.Cells.Add(cell_1);
                    firstrow.Cells.Add(cell_2);
                    firstrow.Cells.Add(cell_3);
                    firstrow.Cells.Add(cell_4);
                    this.dataGridView_speed.Rows.Add(firstrow);

                    // Only the static branch refreshes line after adding a row.
                    line = new string[this.dataGridView_speed.Rows.Count, 4];
                    for (int i = 0; i < this.dataGridView_speed.Rows.Count; i++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            line[i, j] = Convert.ToString(this.dataGridView_speed.Rows[i].Cells[j].Value);
                        }
                    }
                }
            }
            else
            {
                // Same steps without a static row, so one row fewer is allowed.
                if (this.dataGridView_speed.Rows.Count < 11 && (Math.Round(this.numericUpDown_SpeedRange.Value, MidpointRounding.AwayFromZero)) > Convert.ToDecimal(this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[2].Value))
                {
                    this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[1].Value = Math.Round(this.numericUpDown_SpeedRange.Value, MidpointRounding.AwayFromZero);
                    if ((Decimal)this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[1].Value > (Math.Round(this.numericUpDown_MaxSpeed.Value, MidpointRounding.AwayFromZero)))
                    {
                        this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[1].Style.BackColor = Color.Red;
                        this.numericUpDown_MaxSpeed.BackColor = Color.Red;
                        Label label_warning_Range = new Label();
                        label_warning_Range.Name = "label_warning_Range";
                        label_warning_Range.Text = (ResourceStringDefinition.SRInSM);
                        label_warning_Range.AutoSize = true;
                        label_warning_Range.Location = new System.Drawing.Point(this.groupBox_DecelerationMonitor.Left, this.groupBox_DecelerationMonitor.Bottom + 10);
                        label_warning_Range.BackColor = Color.Red;
                        this.panel1.Controls.Add(label_warning_Range);
                    }

                    this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[3].Value = "-";
                    var firstrow = new DataGridViewRow();
                    DataGridViewTextBoxCell cell_1 = new DataGridViewTextBoxCell();
                    cell_1.Value = (Convert.ToInt32(this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[0].Value) + 1);
                    DataGridViewTextBoxCell cell_2 = new DataGridViewTextBoxCell();
                    cell_2.Value = " ";
                    DataGridViewTextBoxCell cell_3 = new DataGridViewTextBoxCell();
                    cell_3.Value = this.dataGridView_speed.Rows[this.dataGridView_speed.Rows.Count - 1].Cells[1].Value;
                    DataGridViewButtonCell cell_4 = new DataGridViewButtonCell();
                    cell_4.Value = " ";
                    firstrow.Cells.Add(cell_1);
                    firstrow.Cells.Add(cell_2);
                    firstrow.Cells.Add(cell_3);
                    firstrow.Cells.Add(cell_4);
                    this.dataGridView_speed.Rows.Add(firstrow);
                }
            }
        }

        /// <summary>
        ///  区间范围
        /// </summary>
        private void numericUpDown_SpeedRange_ValueChanged(object sender, EventArgs e)
        {
            change++;

            // Stored rounded, halves away from zero. It is the value the add button compares and
            // writes.
            m_currSpeedMonitorAttributes.SpeedRange = Convert.ToInt32(Math.Round(this.numericUpDown_SpeedRange.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// 窗体字段
        /// </summary>
        public void SetFrmSpeedMonitorModuleProperty(SpeedMonitorAttributes smattri)
        {
            // Assigned before any control is set, because each setter below can raise a handler
            // that writes into this object and increments change.
            m_currSpeedMonitorAttributes = smattri;

            // A flag other than 0 or 1 leaves the box in its current state; the same holds for the
            // other two flags below.
            if (smattri.Static_monitoring == 1)
            {
                this.checkBox_static_monitoring.Checked = true;
            }
            else
            {
                if (smattri.Static_monitoring == 0)
                {
                    this.checkBox_static_monitoring.Checked = false;
                }
            }
            // NumericUpDown throws for values outside its Minimum and Maximum. So StaticSpeed must
            // be 0 to 32766, both delays 0 to 248, tolerance 0 to 2000000, MaxSpeed 1 to 32767,
            // SpeedRange 0 to 32766 and the limit 0 to 10000. A changed static speed also rewrites
            // grid rows 0 and 1.
            this.numericUpDown_StaticSpeed.Value = smattri.StaticSpeed;
            // A delay that is not a multiple of 4 is snapped by its handler, so the stored value
            // can change here: 10 becomes 8.
            this.numericUpDown_StaticSpeedDelayTime.Value = smattri.StaticSpeedDelayTime;


            if (smattri.Locationwindow == 1)
            {
                this.checkBox_locationwindow.Checked = true;
            }
            else
            {
                if (smattri.Locationwindow == 0)
                {
                    this.checkBox_locationwindow.Checked = false;
                }
            }
            this.numericUpDown_positiontolerance.Value = smattri.Positiontolerance;


            this.numericUpDown_MaxSpeed.Value = smattri.MaxSpeed;
            this.numericUpDown_SpeedRange.Value = smattri.SpeedRange;

            // The deceleration flag uses the reverse mapping: 0 checks the box and 1 clears it.
            if (smattri.DecelerationMonitor == 0)
            {
                this.checkBox_DecelerationMonitor.Checked = true;
            }
            else
            {
                if (smattri.DecelerationMonitor == 1)
                {
                    this.checkBox_DecelerationMonitor.Checked = false;
                }
            }
            this.numericUpDown_delaytime.Value = smattri.Delaytime;
            this.numericUpDown_deceleration_limit.Value = smattri.Deceleration_limit;
        }

        /// <summary>
        /// 窗体字段
        /// </summary>
        public void SetFrmSpeedMonitorModuleProperty(System.Collections.Generic.List<string> a)
        {
            // Rebuilds the grid from a flat list read four strings per row, in column order. A
            // list of 10 gives 2 rows, and its last 2 entries are ignored. Cells hold strings,
            // which the range checks later parse with Convert.ToDecimal.
            this.dataGridView_speed.Rows.Clear();
            for (int i = 0; i < a.Count / 4; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                // Rows are added empty first; the grid gives each one a cell per column, which the
                // loop below fills.
                this.dataGridView_speed.Rows.Add(row);
            }

            // The four indices step through the list by 4, so row i reads entries 4i to 4i+3.
            int first = 0, second = 1, three = 2, four = 3;
            for (int i = 0; i < this.dataGridView_speed.Rows.Count; i++)
            {
                dataGridView_speed.Rows[i].Cells[0].Value = a[first];
                dataGridView_speed.Rows[i].Cells[1].Value = a[second];
                dataGridView_speed.Rows[i].Cells[2].Value = a[three];
                dataGridView_speed.Rows[i].Cells[3].Value = a[four];
                first = first + 4;
                second = second + 4;
                three = three + 4;
                four = four + 4;
            }
            // line is rebuilt as a string copy of the loaded grid, the same shape CellClick and
            // the add button produce.
            line = new string[this.dataGridView_speed.Rows.Count, 4];
            for (int i = 0; i < this.dataGridView_speed.Rows.Count; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    line[i, j] = Convert.ToString(this.dataGridView_speed.Rows[i].Cells[j].Value);
                }
            }
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        private void FrmSpeedMonitorModuleProperty_Closing(object sender, FormClosingEventArgs e)
        {
            // Asks before discarding only when the result is Cancel (the Cancel button, or Esc
            // through CancelButton) and change differs from the attributes' Change count. Every
            // handler increments change, including those raised while the Set methods load values,
            // so an edit counts even if it was later undone. Answering No keeps the form open.
            if (this.DialogResult == DialogResult.Cancel)
            {
                if (change != m_currSpeedMonitorAttributes.Change)
                {

                    if (MessageBox.Show((Properties.ResourceStringDefinition.abandonChange), (Properties.ResourceStringDefinition.cancel), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                    {
                        e.Cancel = true;    //为true 窗体将不会被关闭       
                    }
                }
            }
        }

        private void numericUpDown_deceleration_limit_ValueChanged(object sender, EventArgs e)
        {
            change++;

            // Stored rounded, halves away from zero, as the other whole-number settings are.
            m_currSpeedMonitorAttributes.Deceleration_limit = Convert.ToInt32(Math.Round(this.numericUpDown_deceleration_limit.Value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Validity ends false when any direct child of panel1 has a name containing label_warning,
        /// which covers both range and static-above-max warnings, and true otherwise. Setting
        /// DialogResult to OK then closes the dialog, and the Closing handler asks nothing for an
        /// OK result.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.panel1.Controls.Count; i++)
            {
                if (this.panel1.Controls[i].Name.Contains("label_warning"))
                {
                    this.m_currSpeedMonitorAttributes.Validity = false;
                    break;
                }
                else
                {
                    this.m_currSpeedMonitorAttributes.Validity = true;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
