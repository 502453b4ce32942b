/*
 * Edits zone-switch state tables in a dialog with two grids. Panel one holds rows of a label plus
 * eight state cells, and the forward grid shows a 20-row page of a DataTable with 17 string
 * columns. SetRadar_zone_switch must run before the form is shown, because it fills both grids
 * from flat string lists and sets the check boxes from the attributes object. After that, clicks
 * cycle state cells, check boxes switch whole columns, and each handler writes its edit into the
 * table and rebuilds the flat lists list and list_forward. The counter change grows with every
 * edit, and a Cancel close asks before discarding when it differs from the attributes' Change
 * value.
 */
using DORROVAN;
using DalvaZa.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaZa
{
    /// <summary>
    /// The grids are empty until SetRadar_zone_switch fills them, and the Load handler colors only
    /// the rows it finds when the form is first shown. Calling SetRadar_zone_switch after showing
    /// the form therefore leaves the loaded cells with default backgrounds. The public fields list,
    /// list_forward, change and the attributes object hold the edited state, and the handlers keep
    /// them current.
    /// </summary>
    public class RadarZoneSwitch2 : Form
    {
        /// <summary>
        /// Edit counter. Each check box handler, each cell-value handler, the add button, a delete
        /// and each matching state click adds one. Programmatic Value and Checked assignments raise
        /// the same events, so loading and a single click can each add more than one.
        /// Radar_zone_switch_Closing compares it with the attributes' Change to decide whether
        /// Cancel needs a confirmation.
        /// </summary>
        public int change = 0;
        /// <summary>
        /// Set by SetRadar_zone_switch. The C to F, condition, turn and latch handlers write their
        /// Enable fields into it as the boxes change, and LoadPage reads Velocity_segment_number
        /// from it to build the velocity choices.
        /// </summary>
        public Radar_zone_switch2Attributes m_currradar_zone_switchAttributes;
        /// <summary>
        /// Panel-one contents as a flat list of 9 strings per row, in grid column order.
        /// dataGridView_AGV1_CellValueChanged replaces it with a fresh copy of the whole grid, and
        /// checkBox_turn_CheckedChanged appends or removes whole 9-string rows. It stays null until
        /// one of those runs.
        /// </summary>
        public List<string> list;
        /// <summary>
        /// Every forward row in table, not only the visible page, flattened to 17 strings per row
        /// in table column order. Each handler that changes table rebuilds it afterwards with the
        /// same nested row-then-column loop.
        /// </summary>
        public List<string> list_forward;

        /// <summary>
        /// recordCount tracks table.Rows.Count, and pageCount is recordCount divided by pageSize,
        /// rounded up. currentPage starts at 1. On page p, grid row r stands for table row (p - 1)
        /// * pageSize + r, the index every forward handler uses to reach table.
        /// </summary>
        public int recordCount, pageCount, currentPage;   //记录数、页数、页码
        /// <summary>
        /// With 20 rows per page, page 3 covers table rows 40 to 59, and its row headers read 41 to
        /// 60.
        /// </summary>
        public int pageSize = 20;                         //每页显示行数
        /// <summary>
        /// Backing store for all forward rows. The forward grid holds unbound copies of one page
        /// only, so edits and enable changes are also written here, and LoadPage rebuilds the
        /// visible page from it. SetRadar_zone_switch adds its columns.
        /// </summary>
        DataTable table = new DataTable();

        #region 控件

        private IContainer components = null;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private CheckBox checkBox_E;
        private CheckBox checkBox_C;
        private CheckBox checkBox_A;
        private CheckBox checkBox_D;
        private CheckBox checkBox_B;
        private DataGridView dataGridView_AGV1;
        /// <summary>
        /// Read-only label column at index 0 of panel one. The state cycle in
        /// dataGridView_AGV1_CellClick starts at column 1, so labels never change by clicking.
        /// </summary>
        private DataGridViewTextBoxColumn Column_AGV;
        private DataGridViewButtonColumn Column_A;
        private DataGridViewButtonColumn Column_B;
        private DataGridViewButtonColumn Column_AA;
        private DataGridViewButtonColumn Column_BB;
        private DataGridViewButtonColumn Column_C;
        private DataGridViewButtonColumn Column_D;
        private DataGridViewButtonColumn Column_E;
        private DataGridViewButtonColumn Column_F;
        private Button button_add;
        private CheckBox checkBox_F;
        /// <summary>
        /// Checked here means Enable_condition1 is 0 and forward column 0 is editable. The other
        /// five condition boxes follow the same inverted rule for columns 1 to 5.
        /// </summary>
        private CheckBox checkBox_condition1;
        private DataGridView dataGridView_forward;
        private Button btnFirst;
        private Button btnPrev;
        private CheckBox checkBox_condition3;
        private Button btnNext;
        private Button btnLast;
        private Label labRecordCount;
        private CheckBox checkBox_condition4;
        private Label labPageIndex;
        private CheckBox checkBox_condition2;
        private Label label1;
        private CheckBox checkBox_AA;
        private CheckBox checkBox_BB;
        private Panel panel1;
        private CheckBox checkBox_condition6;
        private CheckBox checkBox_condition5;
        /// <summary>
        /// Checked means Enable_turn is 0. Checking it appends twelve turn rows to panel one, and
        /// unchecking it removes every panel-one row whose label is not the rest label.
        /// </summary>
        private CheckBox checkBox_turn;
        private DataGridViewComboBoxColumn Column_condition1;
        private DataGridViewComboBoxColumn Column_condition2;
        private DataGridViewComboBoxColumn Column_condition3;
        private DataGridViewComboBoxColumn Column_condition4;
        private DataGridViewComboBoxColumn Column_condition5;
        private DataGridViewComboBoxColumn Column_condition6;
        /// <summary>
        /// Forward column 6. Its cells are built in LoadPage with items "1" up to the segment count
        /// plus "All".
        /// </summary>
        private DataGridViewComboBoxColumn Column_velocity_segment;
        private DataGridViewButtonColumn Column_forward_A;
        private DataGridViewButtonColumn Column_forward_B;
        private DataGridViewTextBoxColumn Column_forward_AA;
        private DataGridViewButtonColumn Column_forward_BB;
        private DataGridViewButtonColumn Column_forward_C;
        private DataGridViewButtonColumn Column_forward_D;
        private DataGridViewButtonColumn Column_forward_E;
        private DataGridViewButtonColumn Column_forward_F;
        private DataGridViewTextBoxColumn Column_remark;
        /// <summary>
        /// Forward column 16. A click in it deletes that row from the grid and from table.
        /// </summary>
        private DataGridViewButtonColumn Column_delete;
        /// <summary>
        /// InitializeComponent gives button2 DialogResult.Cancel, the one result that makes
        /// Radar_zone_switch_Closing check for unsaved edits.
        /// </summary>
        private Button button2;
        /// <summary>
        /// InitializeComponent gives button1 DialogResult.OK, so closing through it skips the
        /// change check.
        /// </summary>
        private Button button1;
        /// <summary>
        /// Checked maps to Enable_latch 1, the reverse of the turn and condition boxes, where
        /// checked means 0.
        /// </summary>
        private CheckBox checkBox_latch;

        #endregion

        /// <summary>
        /// Only builds the controls with their designer state. All check boxes except latch start
        /// checked, and the grids have no rows yet.
        /// </summary>
        public RadarZoneSwitch2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws a 1-based row number in each panel-one row header after the row is painted. The
        /// text box starts at the row's left edge and is the header width less 4 pixels. The number
        /// is right aligned and vertically centred, so it ends 4 pixels short of the header's right
        /// edge.
        /// </summary>
        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var dataGridView = sender as DataGridView;
            var rectangle = new Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                dataGridView.RowHeadersWidth - 4,
                e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                dataGridView.RowHeadersDefaultCellStyle.Font,
                rectangle,
                dataGridView.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// Same header drawing for the forward grid, but the numbers continue across pages. On page
        /// 2 with pageSize 20, grid row index 0 shows 21, one more than the table row index it
        /// stands for.
        /// </summary>
        private void dataGridView_forward_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var dataGridView = sender as DataGridView;
            var rectangle = new Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                dataGridView.RowHeadersWidth - 4,
                e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics, ((currentPage - 1) * pageSize + (e.RowIndex + 1)).ToString(),
                dataGridView.RowHeadersDefaultCellStyle.Font,
                rectangle,
                dataGridView.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// Rebuilds the forward grid from table for currentPage. Rows s to e - 1 are copied into
        /// dt, and each becomes a grid row of newly created cells, so background colors set earlier
        /// on grid cells are not carried over. Callers set recordCount and pageCount first and skip
        /// the call when recordCount is 0. With pageCount 0, the second clamp leaves currentPage at
        /// 0 and s at -20.
        /// </summary>
        private void LoadPage()
        {
            if (currentPage < 1) { currentPage = 1; }  //如果页码小于1，则将页码设为1
            // Clamping lets callers leave currentPage past the end, as a delete does when it
            // empties the last page. With 40 records and currentPage 3, it drops to page 2 here.
            if (currentPage > pageCount)               //如果大于最后一页，则将页码设为最后一页
                currentPage = pageCount;

            int s, e;
            // Clone copies only the column schema, so dt starts empty and ImportRow adds just this
            // page's rows.
            DataTable dt = table.Clone();

            // Start index. With pageSize 20 and page 3, s is 40; for page 1 the formula already
            // yields 0.
            s = pageSize * (currentPage - 1);
            if (currentPage == 1)                      //如果是第一页
                s = 0;

            // Exclusive end index. A full page ends at pageSize * currentPage. On the last page it
            // is cut to recordCount, so with 45 records page 3 copies rows 40 to 44.
            e = pageSize * currentPage;                //结束值
            if (currentPage == pageCount)              //如果是最后一页
                e = recordCount;

            for (int i = s; i < e; i++)
                dt.ImportRow(table.Rows[i]);

            // The grid rows are not bound to table, so clearing them leaves table unchanged.
            dataGridView_forward.Rows.Clear();

            // list1 serves enabled conditions. list2 adds the not-enabled text, so a disabled
            // condition's stored value is still one of the cell's items.
            var list1 = new string[] { "0", "1" };
            var list2 = new string[] { "0", "1", ResourceStringDefinition.notEnabled };
            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                DataGridViewRow row = new DataGridViewRow();

                DataGridViewComboBoxCell combbox1 = new DataGridViewComboBoxCell();
                // The choice list follows the current check box, not the stored value. After a
                // condition handler has run, table holds "0" for an enabled condition and the
                // not-enabled text for a disabled one, and the matching list contains either
                // value.
                if (checkBox_condition1.Checked) //选中
                { combbox1.DataSource = list1; }
                else
                { combbox1.DataSource = list2; }
                combbox1.Value = dt.Rows[i][0];

                DataGridViewComboBoxCell combbox2 = new DataGridViewComboBoxCell();
                if (checkBox_condition2.Checked) //选中
                { combbox2.DataSource = list1; }
                else
                { combbox2.DataSource = list2; }
                combbox2.Value = dt.Rows[i][1];


                DataGridViewComboBoxCell combbox3 = new DataGridViewComboBoxCell();
                if (checkBox_condition3.Checked) //选中
                { combbox3.DataSource = list1; }
                else
                { combbox3.DataSource = list2; }
                combbox3.Value = dt.Rows[i][2];


                DataGridViewComboBoxCell combbox4 = new DataGridViewComboBoxCell();
                if (checkBox_condition4.Checked) //选中
                { combbox4.DataSource = list1; }
                else
                { combbox4.DataSource = list2; }
                combbox4.Value = dt.Rows[i][3];


                DataGridViewComboBoxCell combbox5 = new DataGridViewComboBoxCell();
                if (checkBox_condition5.Checked) //选中
                { combbox5.DataSource = list1; }
                else
                { combbox5.DataSource = list2; }
                combbox5.Value = dt.Rows[i][4];


                DataGridViewComboBoxCell combbox6 = new DataGridViewComboBoxCell();
                if (checkBox_condition6.Checked) //选中
                { combbox6.DataSource = list1; }
                else
                { combbox6.DataSource = list2; }
                combbox6.Value = dt.Rows[i][5];

                // The items are "1" up to Velocity_segment_number, then "All". With 3 segments the
                // choices are 1, 2, 3 and All; with 0 segments only All remains.
                DataGridViewComboBoxCell comboBox_velocity_segment = new DataGridViewComboBoxCell(); //速度段
                for (int j = 1; j <= m_currradar_zone_switchAttributes.Velocity_segment_number; j++)
                {
                    comboBox_velocity_segment.Items.Add(j.ToString());
                }
                comboBox_velocity_segment.Items.Add("All");
                comboBox_velocity_segment.Value = dt.Rows[i][6];

                // Table columns 7 to 14 hold the eight states and become button cells whose text
                // is the stored state. Their colors are not set here.
                DataGridViewButtonCell button_forward_A = new DataGridViewButtonCell();
                button_forward_A.Value = dt.Rows[i][7];

                DataGridViewButtonCell button_forward_B = new DataGridViewButtonCell();
                button_forward_B.Value = dt.Rows[i][8];

                DataGridViewButtonCell button_forward_AA = new DataGridViewButtonCell();
                button_forward_AA.Value = dt.Rows[i][9];

                DataGridViewButtonCell button_forward_BB = new DataGridViewButtonCell();
                button_forward_BB.Value = dt.Rows[i][10];

                DataGridViewButtonCell button_forward_C = new DataGridViewButtonCell();
                button_forward_C.Value = dt.Rows[i][11];

                DataGridViewButtonCell button_forward_D = new DataGridViewButtonCell();
                button_forward_D.Value = dt.Rows[i][12];

                DataGridViewButtonCell button_forward_E = new DataGridViewButtonCell();
                button_forward_E.Value = dt.Rows[i][13];

                DataGridViewButtonCell button_forward_F = new DataGridViewButtonCell();
                button_forward_F.Value = dt.Rows[i][14];

                // Column 15 is the free-text remark. Column 16 holds the text shown on the delete
                // button.
                DataGridViewTextBoxCell remark = new DataGridViewTextBoxCell();
                remark.Value = dt.Rows[i][15];

                DataGridViewButtonCell button_delete = new DataGridViewButtonCell();
                button_delete.Value = dt.Rows[i][16];

                // Cells are added in grid column order 0 to 16, so each one lands under the column
                // whose index matches its table column. dataGridView_forward_CellValueChanged
                // relies on this when it writes back by e.ColumnIndex.
                row.Cells.Add(combbox1);
                row.Cells.Add(combbox2);
                row.Cells.Add(combbox3);
                row.Cells.Add(combbox4);
                row.Cells.Add(combbox5);
                row.Cells.Add(combbox6);
                row.Cells.Add(comboBox_velocity_segment);
                row.Cells.Add(button_forward_A);
                row.Cells.Add(button_forward_B);
                row.Cells.Add(button_forward_AA);
                row.Cells.Add(button_forward_BB);
                row.Cells.Add(button_forward_C);
                row.Cells.Add(button_forward_D);
                row.Cells.Add(button_forward_E);
                row.Cells.Add(button_forward_F);
                row.Cells.Add(remark);
                row.Cells.Add(button_delete);
                this.dataGridView_forward.Rows.Add(row);

            }

            // The page label shows currentPage and pageCount after the resource prefix, as in 2 /
            // 3. The record label shows the total across all pages.
            labPageIndex.Text = ResourceStringDefinition.currPage + currentPage.ToString() + " / " + pageCount.ToString();
            labRecordCount.Text = ResourceStringDefinition.rowCount + recordCount.ToString() + ResourceStringDefinition.rowLowercase;
        }

        /// <summary>
        /// Runs once, when the form is first shown. In run or simulation mode it disables panel1,
        /// which holds every control on the form, including both dialog buttons. It then sets fixed
        /// column widths and colors each state cell that SetRadar_zone_switch put into the grids.
        /// </summary>
        private void Radar_zone_switch_Load(object sender, EventArgs e)
        {
            // Both conditions lead to the same locked form. The grids stay visible but nothing on
            // the panel accepts input.
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }

            #region 页面布局
            // Widths by column index. Panel one has 9 columns and the forward grid 17, matching
            // the column lists in InitializeComponent.
            dataGridView_AGV1.Columns[0].Width = 100;
            dataGridView_AGV1.Columns[1].Width = 60;
            dataGridView_AGV1.Columns[2].Width = 60;
            dataGridView_AGV1.Columns[3].Width = 60;
            dataGridView_AGV1.Columns[4].Width = 60;
            dataGridView_AGV1.Columns[5].Width = 60;
            dataGridView_AGV1.Columns[6].Width = 60;
            dataGridView_AGV1.Columns[7].Width = 60;
            dataGridView_AGV1.Columns[8].Width = 60;

            dataGridView_forward.Columns[0].Width = 65;
            dataGridView_forward.Columns[1].Width = 65;
            dataGridView_forward.Columns[2].Width = 65;
            dataGridView_forward.Columns[3].Width = 65;
            dataGridView_forward.Columns[4].Width = 65;
            dataGridView_forward.Columns[5].Width = 65;
            dataGridView_forward.Columns[6].Width = 60;
            dataGridView_forward.Columns[7].Width = 60;
            dataGridView_forward.Columns[8].Width = 60;
            dataGridView_forward.Columns[9].Width = 66;
            dataGridView_forward.Columns[10].Width = 60;
            dataGridView_forward.Columns[11].Width = 60;
            dataGridView_forward.Columns[12].Width = 60;
            dataGridView_forward.Columns[13].Width = 60;
            dataGridView_forward.Columns[14].Width = 60;
            dataGridView_forward.Columns[15].Width = 60;
            dataGridView_forward.Columns[16].Width = 60;
            #endregion 页面布局

            #region 为每个button添加style

            // Only rows already in the forward grid get colored, which is the first page as
            // LoadPage built it. j covers columns 7 to 15, the eight state columns and the remark
            // column.
            for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
            {
                for (int j = 7; j < 16; j++)
                {
                    // Same color code as the click handlers: "/" blue, "0" green, "1" yellow and
                    // the not-enabled text gray. Any other text keeps its default background.
                    string str = dataGridView_forward.Rows[i].Cells[j].Value.ToString();
                    if (str == "/")
                    {
                        dataGridView_forward.Rows[i].Cells[j].Style.BackColor = Color.Blue;
                    }
                    else if (str == "0")
                    {
                        dataGridView_forward.Rows[i].Cells[j].Style.BackColor = Color.Green;
                    }
                    else if (str == "1")
                    {
                        dataGridView_forward.Rows[i].Cells[j].Style.BackColor = Color.Yellow;
                    }
                    else if (str == ResourceStringDefinition.notEnabled)
                    {
                        dataGridView_forward.Rows[i].Cells[j].Style.BackColor = Color.Gray;
                    }
                }
            }

            //面板一
            for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
            {
                // Columns 1 to 8 are panel one's state cells; column 0, the label, is left
                // uncolored.
                for (int j = 1; j < 9; j++)
                {
                    string str = dataGridView_AGV1.Rows[i].Cells[j].Value.ToString();
                    if (str == "/")
                    {
                        dataGridView_AGV1.Rows[i].Cells[j].Style.BackColor = Color.Blue;
                    }
                    else if (str.ToString() == "0")
                    {
                        dataGridView_AGV1.Rows[i].Cells[j].Style.BackColor = Color.Green;
                    }
                    else if (str == "1")
                    {
                        dataGridView_AGV1.Rows[i].Cells[j].Style.BackColor = Color.Yellow;
                    }
                    else if (str == ResourceStringDefinition.notEnabled)
                    {
                        dataGridView_AGV1.Rows[i].Cells[j].Style.BackColor = Color.Gray;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Replaces list with a copy of the whole panel-one grid, row by row, 9 strings per row. It
        /// reads EditedFormattedValue, so a cell being edited contributes its pending text. The
        /// event also fires for programmatic Value assignments, such as the cycling in
        /// dataGridView_AGV1_CellClick and the loading in SetRadar_zone_switch, and each of those
        /// adds to change as well.
        /// </summary>
        private void dataGridView_AGV1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            change++;

            // A new list object replaces the old one on each call. Code that still holds the
            // previous reference, as temp does in checkBox_turn_CheckedChanged, keeps the old
            // contents.
            list = new List<string>();
            // 给数据赋值
            for (int dRow = 0; dRow < dataGridView_AGV1.Rows.Count; dRow++)
            {
                for (int col = 0; col < dataGridView_AGV1.Columns.Count; col++)
                {
                    list.Add(Convert.ToString(dataGridView_AGV1.Rows[dRow].Cells[col].EditedFormattedValue));
                }
            }
        }

        /// <summary>
        /// Copies an edited forward cell back into table, then flattens table into list_forward
        /// again. The table row is the page offset plus the grid row, so page 2, grid row 3 writes
        /// table row 23. The column index is used unchanged because grid and table share the same
        /// column order.
        /// </summary>
        private void dataGridView_forward_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            change++;

            // Events for the header row carry RowIndex -1 and are not written back.
            if (dataGridView_forward.Rows.Count >= 0 && e.RowIndex != -1)
            {
                table.Rows[(currentPage - 1) * pageSize + e.RowIndex][e.ColumnIndex] = dataGridView_forward.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;
            }

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
        }

        /// <summary>
        /// Loads both panels from flat string lists. lines holds 9 strings per panel-one row: the
        /// label, then the A, B, AA, BB, C, D, E, F states. forwardList holds 17 strings per forward row, in
        /// the table column order below. Strings that do not fill a whole row are dropped by the
        /// integer division. Columns are added to the table field on every call, and adding a
        /// column name that is already present throws DuplicateNameException, so this runs once per
        /// form instance, before the form is shown.
        /// </summary>
        public void SetRadar_zone_switch(Radar_zone_switch2Attributes rzsattri, List<string> lines, List<string> forwardList)
        {
            // The attributes object is stored first. The check box assignments further down raise
            // handlers that write its Enable fields, and the final LoadPage reads
            // Velocity_segment_number.
            m_currradar_zone_switchAttributes = rzsattri;
            // Clearing drops rows from any earlier call. Rows are added empty and filled in the
            // next loop, and each Value assignment raises dataGridView_AGV1_CellValueChanged,
            // which rebuilds list and adds to change.
            dataGridView_AGV1.Rows.Clear();
            // With 20 strings in lines, 20 / 9 gives 2 rows, and the last 2 strings are ignored.
            for (int i = 0; i < lines.Count / 9; i++) //lines 是面板一的数据量
            {
                DataGridViewRow row = new DataGridViewRow();
                dataGridView_AGV1.Rows.Add(row);
            }

            //面板一
            for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
            {
                // Row i reads lines[9 * i] through lines[9 * i + 8], so row 2 starts at index 18.
                dataGridView_AGV1.Rows[i].Cells[0].Value = lines[9 * i];
                dataGridView_AGV1.Rows[i].Cells[1].Value = lines[1 + 9 * i];
                dataGridView_AGV1.Rows[i].Cells[2].Value = lines[2 + 9 * i];
                dataGridView_AGV1.Rows[i].Cells[3].Value = lines[3 + 9 * i];
                dataGridView_AGV1.Rows[i].Cells[4].Value = lines[4 + 9 * i];
                dataGridView_AGV1.Rows[i].Cells[5].Value = lines[5 + 9 * i];
                dataGridView_AGV1.Rows[i].Cells[6].Value = lines[6 + 9 * i];
                dataGridView_AGV1.Rows[i].Cells[7].Value = lines[7 + 9 * i];
                dataGridView_AGV1.Rows[i].Cells[8].Value = lines[8 + 9 * i];
            }

            //第二个面板
            var datacolumn1 = new DataColumn("condition1", Type.GetType("System.String"));
            var datacolumn2 = new DataColumn("condition2", Type.GetType("System.String"));
            var datacolumn3 = new DataColumn("condition3", Type.GetType("System.String"));
            var datacolumn4 = new DataColumn("condition4", Type.GetType("System.String"));
            var datacolumn5 = new DataColumn("condition5", Type.GetType("System.String"));
            var datacolumn6 = new DataColumn("condition6", Type.GetType("System.String"));

            // All 17 columns are strings, so the handlers store and compare states as text such as
            // "/", "0", "1" or "All".
            var datacolumn7 = new DataColumn("velocity_segment", Type.GetType("System.String"));
            var datacolumn8 = new DataColumn("forward_A", Type.GetType("System.String"));
            var datacolumn9 = new DataColumn("forward_B", Type.GetType("System.String"));
            var datacolumn10 = new DataColumn("forward_AA", Type.GetType("System.String"));
            var datacolumn11 = new DataColumn("forward_BB", Type.GetType("System.String"));
            var datacolumn12 = new DataColumn("forward_C", Type.GetType("System.String"));
            var datacolumn13 = new DataColumn("forward_D", Type.GetType("System.String"));
            var datacolumn14 = new DataColumn("forward_E", Type.GetType("System.String"));
            var datacolumn15 = new DataColumn("forward_F", Type.GetType("System.String"));
            var datacolumn16 = new DataColumn("remark", Type.GetType("System.String"));
            var datacolumn17 = new DataColumn("delete", Type.GetType("System.String"));

            // The column order must match the 17-string layout of forwardList and list_forward and the grid
            // column indexes 0 to 16. LoadPage reads by position, and the write-back handlers use
            // e.ColumnIndex as the table column index.
            table.Columns.Add(datacolumn1);
            table.Columns.Add(datacolumn2);
            table.Columns.Add(datacolumn3);
            table.Columns.Add(datacolumn4);
            table.Columns.Add(datacolumn5);
            table.Columns.Add(datacolumn6);

            table.Columns.Add(datacolumn7);
            table.Columns.Add(datacolumn8);
            table.Columns.Add(datacolumn9);
            table.Columns.Add(datacolumn10);
            table.Columns.Add(datacolumn11);
            table.Columns.Add(datacolumn12);
            table.Columns.Add(datacolumn13);
            table.Columns.Add(datacolumn14);
            table.Columns.Add(datacolumn15);
            table.Columns.Add(datacolumn16);
            table.Columns.Add(datacolumn17);

            // i counts rows from 1, so row i starts at forwardList[17 * (i - 1)]. The second row starts at
            // index 17 and the third at 34.
            for (int i = 1; i <= forwardList.Count / 17; ++i)
            {
                // NewRow gives a row with table's schema that joins table only when Rows.Add runs
                // below.
                var newRow = table.NewRow();

                newRow["condition1"] = forwardList[17 * (i - 1)];
                newRow["condition2"] = forwardList[1 + 17 * (i - 1)];
                newRow["condition3"] = forwardList[2 + 17 * (i - 1)];
                newRow["condition4"] = forwardList[3 + 17 * (i - 1)];
                newRow["condition5"] = forwardList[4 + 17 * (i - 1)];
                newRow["condition6"] = forwardList[5 + 17 * (i - 1)];
                newRow["velocity_segment"] = forwardList[6 + 17 * (i - 1)];
                newRow["forward_A"] = forwardList[7 + 17 * (i - 1)];
                newRow["forward_B"] = forwardList[8 + 17 * (i - 1)];
                newRow["forward_AA"] = forwardList[9 + 17 * (i - 1)];
                newRow["forward_BB"] = forwardList[10 + 17 * (i - 1)];
                newRow["forward_C"] = forwardList[11 + 17 * (i - 1)];
                newRow["forward_D"] = forwardList[12 + 17 * (i - 1)];
                newRow["forward_E"] = forwardList[13 + 17 * (i - 1)];
                newRow["forward_F"] = forwardList[14 + 17 * (i - 1)];
                newRow["remark"] = forwardList[15 + 17 * (i - 1)];
                newRow["delete"] = forwardList[16 + 17 * (i - 1)];

                table.Rows.Add(newRow);
            }

            // Turn and condition flags use 0 for checked, while latch uses 1 and C to F any
            // nonzero value. Each assignment that actually changes Checked runs that box's handler
            // here, before the form is shown. Since only latch starts unchecked, only boxes turned
            // off, or latch turned on, run a handler.
            if (rzsattri.Enable_turn == 0)
            {
                this.checkBox_turn.Checked = true;
            }
            else
            {
                // Unchecking here runs checkBox_turn_CheckedChanged, which removes every panel-one
                // row whose label is not the rest label from both the grid and list.
                this.checkBox_turn.Checked = false;
            }

            // Checking latch runs its handler, which writes Enable_latch 1, the value just read.
            if (rzsattri.Enable_latch == 1)
            {
                this.checkBox_latch.Checked = true;
            }
            else
            {
                this.checkBox_latch.Checked = false;
            }

            // The raw Radar1 way plus one picks the case. A raw 0 lands on case 1 and checks both
            // A and B, and a raw 4 lands on case 5 and leaves only B checked. A result outside 0
            // to 6 matches no case and keeps the designer state, both checked. Unchecking A or B
            // here runs its handler, which overwrites that column with the not-enabled text in
            // panel one and in table. The forward grid is still empty at this point.
            switch ((int)(DZSCfgWayType)m_currradar_zone_switchAttributes.M_dfcZoneSwtchConfigWay_Radar1 + 1)
            {
                case 0:
                case 6:
                    this.checkBox_A.Checked = false;
                    this.checkBox_B.Checked = false;
                    break;
                case 1:
                    this.checkBox_A.Checked = true;
                    this.checkBox_B.Checked = true;
                    break;
                case 2:
                case 3:
                case 4:
                    this.checkBox_A.Checked = true;
                    this.checkBox_B.Checked = false;
                    break;
                case 5:
                    this.checkBox_A.Checked = false;
                    this.checkBox_B.Checked = true;
                    break;
            }

            // Same mapping for the Radar2 way, driving AA and BB, with the same overwrite of the
            // loaded states when a box turns off.
            switch ((int)(DZSCfgWayType)m_currradar_zone_switchAttributes.M_dfcZoneSwtchConfigWay_Radar2 + 1)
            {
                case 0:
                case 6:
                    this.checkBox_AA.Checked = false;
                    this.checkBox_BB.Checked = false;
                    break;
                case 1:
                    this.checkBox_AA.Checked = true;
                    this.checkBox_BB.Checked = true;
                    break;
                case 2:
                case 3:
                case 4:
                    this.checkBox_AA.Checked = true;
                    this.checkBox_BB.Checked = false;
                    break;
                case 5:
                    this.checkBox_AA.Checked = false;
                    this.checkBox_BB.Checked = true;
                    break;
            }

            // C to F are checked for any nonzero flag. Unchecking one of them here rewrites that
            // state column to the not-enabled text in panel one and in every table row, replacing
            // the loaded strings.
            if (rzsattri.Enable_C == 0)
            {
                this.checkBox_C.Checked = false;
            }
            else
            {
                this.checkBox_C.Checked = true;
            }
            if (rzsattri.Enable_D == 0)
            {
                this.checkBox_D.Checked = false;
            }
            else
            {
                this.checkBox_D.Checked = true;
            }
            if (rzsattri.Enable_E == 0)
            {
                this.checkBox_E.Checked = false;
            }
            else
            {
                this.checkBox_E.Checked = true;
            }
            if (rzsattri.Enable_F == 0)
            {
                this.checkBox_F.Checked = false;
            }
            else
            {
                this.checkBox_F.Checked = true;
            }

            //第二个面板
            if (rzsattri.Enable_condition1 == 1)
            {
                // Unchecking runs checkBox_condition1_CheckedChanged, which writes the not-enabled
                // text into condition1 of every table row and sets the same ReadOnly value as the
                // next line.
                this.checkBox_condition1.Checked = false;
                dataGridView_forward.Columns[0].ReadOnly = true;
            }
            else
            {
                // The designer already checked this box, so the assignment raises no event and
                // enabled conditions keep their loaded values.
                this.checkBox_condition1.Checked = true;
                dataGridView_forward.Columns[0].ReadOnly = false;
            }
            if (rzsattri.Enable_condition2 == 1)
            {
                this.checkBox_condition2.Checked = false;
                dataGridView_forward.Columns[1].ReadOnly = true;
            }
            else
            {
                this.checkBox_condition2.Checked = true;
                dataGridView_forward.Columns[1].ReadOnly = false;
            }
            if (rzsattri.Enable_condition3 == 1)
            {
                this.checkBox_condition3.Checked = false;
                dataGridView_forward.Columns[2].ReadOnly = true;
            }
            else
            {
                this.checkBox_condition3.Checked = true;
                dataGridView_forward.Columns[2].ReadOnly = false;
            }
            if (rzsattri.Enable_condition4 == 1)
            {
                this.checkBox_condition4.Checked = false;
                dataGridView_forward.Columns[3].ReadOnly = true;
            }
            else
            {
                this.checkBox_condition4.Checked = true;
                dataGridView_forward.Columns[3].ReadOnly = false;
            }
            if (rzsattri.Enable_condition5 == 1)
            {
                this.checkBox_condition5.Checked = false;
                dataGridView_forward.Columns[4].ReadOnly = true;
            }
            else
            {
                this.checkBox_condition5.Checked = true;
                dataGridView_forward.Columns[4].ReadOnly = false;
            }
            if (rzsattri.Enable_condition6 == 1)
            {
                this.checkBox_condition6.Checked = false;
                dataGridView_forward.Columns[5].ReadOnly = true;
            }
            else
            {
                this.checkBox_condition6.Checked = true;
                dataGridView_forward.Columns[5].ReadOnly = false;
            }
            // Rebuilt here so list_forward matches table even when none of the handlers above ran.
            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }

            //第二个面板的分页操作
            recordCount = table.Rows.Count;                           //总记录数
            // With 45 rows, pageCount is 2 plus 1 for the remainder, which makes 3. With 40 rows
            // it stays 2.
            pageCount = recordCount / pageSize;                       //总页数
            if (recordCount % pageSize > 0) { pageCount++; }         //如果不能整除，则总页数加1
            currentPage = 1;                                          //当前页码数

            // With no rows, LoadPage is skipped, the forward grid stays empty, and pageCount is 0
            // while currentPage is 1. The two labels keep the text InitializeComponent gave them.
            if (recordCount == 0) return;                             //如果记录数为0，则退出方法

            LoadPage();                                               //调用此方法，显示结果
        }

        /// <summary>
        /// Runs on every close. Only a Cancel result, such as the one button2 carries, can raise
        /// the question; closing with OK never looks at change.
        /// </summary>
        private void Radar_zone_switch_Closing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
            {
                // change counts events, not net edits. Turning a box off and back on leaves the
                // data as it was but still counts as a difference.
                if (change != m_currradar_zone_switchAttributes.Change)
                {
                    DialogResult result = MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancelUppercase, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    // Answering No sets e.Cancel and the form stays open with its edits; Yes lets
                    // the close go ahead.
                    if (result == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Appends one forward row whose defaults come from the current check boxes, then recounts
        /// the pages and rebuilds the current page.
        /// </summary>
        private void button_add_Click(object sender, EventArgs e)
        {
            // The combined row count of both panels is capped. With 12 panel-one rows, a click is
            // refused once there are 244 forward rows. A refused click returns before change++, so
            // it adds nothing to change and shows no message.
            if ((list.Count / 9) + (list_forward.Count / 17) >= 256)
            {
                return;
            }

            change++;

            // Enabled conditions start at "0" and disabled ones at the not-enabled text, the same
            // values the condition handlers write into table.
            DataRow newRow = table.NewRow();
            if (checkBox_condition1.Checked)
            {
                newRow["condition1"] = "0";
            }
            else
            {
                newRow["condition1"] = ResourceStringDefinition.notEnabled;
            }

            if (checkBox_condition2.Checked)
            {
                newRow["condition2"] = "0";
            }
            else
            {
                newRow["condition2"] = ResourceStringDefinition.notEnabled;
            }

            if (checkBox_condition3.Checked)
            {
                newRow["condition3"] = "0";
            }
            else
            {
                newRow["condition3"] = ResourceStringDefinition.notEnabled;
            }

            if (checkBox_condition4.Checked)
            {
                newRow["condition4"] = "0";
            }
            else
            {
                newRow["condition4"] = ResourceStringDefinition.notEnabled;
            }

            if (checkBox_condition5.Checked)
            {
                newRow["condition5"] = "0";
            }
            else
            {
                newRow["condition5"] = ResourceStringDefinition.notEnabled;
            }

            if (checkBox_condition6.Checked)
            {
                newRow["condition6"] = "0";
            }
            else
            {
                newRow["condition6"] = ResourceStringDefinition.notEnabled;
            }

            // Velocity starts at segment 1, which is one of the cell's items whenever
            // Velocity_segment_number is at least 1.
            newRow["velocity_segment"] = "1";

            // Enabled state columns start at "/", the first state of the click cycle. Disabled
            // ones get the not-enabled text, as the A to F handlers would write.
            if (checkBox_A.Checked)
            {
                newRow["forward_A"] = "/";
            }
            else
            {
                newRow["forward_A"] = ResourceStringDefinition.notEnabled;
            }

            if (checkBox_B.Checked)
            {
                newRow["forward_B"] = "/";
            }
            else
            {
                newRow["forward_B"] = ResourceStringDefinition.notEnabled;
            }

            if (checkBox_AA.Checked)
            {
                newRow["forward_AA"] = "/";
            }
            else
            {
                newRow["forward_AA"] = ResourceStringDefinition.notEnabled;
            }

            if (checkBox_BB.Checked)
            {
                newRow["forward_BB"] = "/";
            }
            else
            {
                newRow["forward_BB"] = ResourceStringDefinition.notEnabled;
            }

            if (checkBox_C.Checked)
            {
                newRow["forward_C"] = "/";
            }
            else
            {
                newRow["forward_C"] = ResourceStringDefinition.notEnabled;
            }

            if (checkBox_D.Checked)
            {
                newRow["forward_D"] = "/";
            }
            else
            {
                newRow["forward_D"] = ResourceStringDefinition.notEnabled;
            }

            if (checkBox_E.Checked)
            {
                newRow["forward_E"] = "/";
            }
            else
            {
                newRow["forward_E"] = ResourceStringDefinition.notEnabled;
            }

            if (checkBox_F.Checked)
            {
                newRow["forward_F"] = "/";
            }
            else
            {
                newRow["forward_F"] = ResourceStringDefinition.notEnabled;
            }

            // Empty remark, and "-" as the text of the delete cell.
            newRow["remark"] = "";
            newRow["delete"] = "-";
            table.Rows.Add(newRow);

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }

            #region for 分页
            // currentPage stays as it was, so the new last row appears only when the last page is
            // shown. With 20 rows, the new one makes pageCount 2 while page 1 stays displayed.
            recordCount = table.Rows.Count;                           //总记录数
            pageCount = recordCount / pageSize;                       //总页数
            if (recordCount % pageSize > 0)
            {
                pageCount++;                                          //如果不能整除，则总页数加1
            }
            LoadPage();
            #endregion for 分页
        }

        /// <summary>
        /// Handles clicks on the forward grid. The delete column removes a row, and columns 7 to 14
        /// cycle a state while the matching check box is checked. The branches are separate if
        /// statements, but at most one matches because each needs a different column index.
        /// </summary>
        private void dataGridView_forward_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            #region 删除
            // Header clicks carry RowIndex -1 and are ignored here and in each state branch.
            if (e.ColumnIndex == 16 && e.RowIndex != -1)
            {
                // The grid row goes first and the table row after. Both indexes use currentPage
                // before any recount or LoadPage can move it, so they point at the same record.
                dataGridView_forward.Rows.RemoveAt(e.RowIndex);
                dataGridView_forward.Refresh();              //刷新页面
                dataGridView_forward.Invalidate();
                dataGridView_forward.Refresh();              //刷新页面
                dataGridView_forward.Invalidate();
                dataGridView_forward.Refresh();              //刷新页面
                dataGridView_forward.Invalidate();
                // Deleting grid row 4 on page 2 removes table row 24.
                table.Rows.RemoveAt((currentPage - 1) * pageSize + e.RowIndex);

                #region for Load方法
                // recordCount is decremented rather than reread, which gives the same value as
                // table.Rows.Count after the removal.
                recordCount--;                           //总记录数
                pageCount = recordCount / pageSize;                       //总页数
                if (recordCount % pageSize > 0)              //如果不能整除，则总页数加1
                {
                    pageCount++;
                }
                // When the last record goes, pageCount would be 0. It is set to currentPage
                // instead, so the label reads 1 / 1 rather than 1 / 0.
                if (pageCount == 0)
                {
                    pageCount = currentPage;
                }
                // LoadPage runs only when table holds rows outside the visible page. With 45 rows
                // on page 1, deleting leaves 44 in table and 19 in the grid, so row 20 moves up
                // into the page. On a single page the counts match and the grid keeps its
                // remaining rows and colors. If the delete empties the last page, the clamp in
                // LoadPage moves to the new last page.
                if (table.Rows.Count > dataGridView_forward.Rows.Count)
                {
                    LoadPage();
                }
                // The labels are set here as well because LoadPage, which also sets them, does not
                // always run.
                labPageIndex.Text = ResourceStringDefinition.currPage + currentPage.ToString() + " / " + pageCount.ToString();
                labRecordCount.Text = ResourceStringDefinition.rowCount + recordCount.ToString() + ResourceStringDefinition.rowLowercase;
                #endregion for Load方法

                change++;
                // The rebuilt list_forward holds 17 fewer strings than before.
                list_forward = new List<string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        list_forward.Add(Convert.ToString(table.Rows[i][j]));
                    }
                }
            }
            #endregion 删除

            //第一列是否通过 value=0
            if (e.ColumnIndex == 7 && checkBox_A.Checked && e.RowIndex != -1)
            {
                // Column 7 is forward_A. The cycle goes "/" to "0" to "1" and back to "/", and any
                // other text, such as the not-enabled text, also goes to "/". Setting Value raises
                // dataGridView_forward_CellValueChanged, which writes the same value into table
                // and adds to change again.
                change++;
                if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[7].Value) == "/")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[7].Value = "0";
                    dataGridView_forward.Rows[e.RowIndex].Cells[7].Style.BackColor = Color.Green;
                    // Writing the table directly keeps table correct whether or not the cell-value
                    // event has already copied it. Page 3, grid row 0 writes table row 40.
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][7] = "0";
                }
                else if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[7].Value) == "0")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[7].Value = "1";
                    dataGridView_forward.Rows[e.RowIndex].Cells[7].Style.BackColor = Color.Yellow;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][7] = "1";
                }
                else
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[7].Value = "/";
                    dataGridView_forward.Rows[e.RowIndex].Cells[7].Style.BackColor = Color.Blue;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][7] = "/";
                }

                list_forward = new List<string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        list_forward.Add(Convert.ToString(table.Rows[i][j]));
                    }
                }
            }

            //第2列是否通过 value=0
            if (e.ColumnIndex == 8 && checkBox_B.Checked && e.RowIndex != -1)
            {
                // Column 8 is forward_B and follows checkBox_B, with the same three-state cycle
                // and colors as column 7.
                change++;
                if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[8].Value) == "/")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[8].Value = "0";
                    dataGridView_forward.Rows[e.RowIndex].Cells[8].Style.BackColor = Color.Green;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][8] = "0";
                }
                else if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[8].Value) == "0")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[8].Value = "1";
                    dataGridView_forward.Rows[e.RowIndex].Cells[8].Style.BackColor = Color.Yellow;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][8] = "1";
                }
                else
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[8].Value = "/";
                    dataGridView_forward.Rows[e.RowIndex].Cells[8].Style.BackColor = Color.Blue;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][8] = "/";
                }
                list_forward = new List<string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        list_forward.Add(Convert.ToString(table.Rows[i][j]));
                    }
                }
            }

            //第3列是否通过 value=0
            if (e.ColumnIndex == 9 && checkBox_AA.Checked && e.RowIndex != -1)
            {
                // Column 9 is forward_AA and follows checkBox_AA.
                change++;
                if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[9].Value) == "/")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[9].Value = "0";
                    dataGridView_forward.Rows[e.RowIndex].Cells[9].Style.BackColor = Color.Green;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][9] = "0";
                }
                else if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[9].Value) == "0")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[9].Value = "1";
                    dataGridView_forward.Rows[e.RowIndex].Cells[9].Style.BackColor = Color.Yellow;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][9] = "1";
                }
                else
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[9].Value = "/";
                    dataGridView_forward.Rows[e.RowIndex].Cells[9].Style.BackColor = Color.Blue;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][9] = "/";
                }
                list_forward = new List<string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        list_forward.Add(Convert.ToString(table.Rows[i][j]));
                    }
                }
            }

            //第4列是否通过 value=0
            if (e.ColumnIndex == 10 && checkBox_BB.Checked && e.RowIndex != -1)
            {
                // Column 10 is forward_BB and follows checkBox_BB.
                change++;
                if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[10].Value) == "/")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[10].Value = "0";
                    dataGridView_forward.Rows[e.RowIndex].Cells[10].Style.BackColor = Color.Green;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][10] = "0";
                }
                else if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[10].Value) == "0")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[10].Value = "1";
                    dataGridView_forward.Rows[e.RowIndex].Cells[10].Style.BackColor = Color.Yellow;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][10] = "1";
                }
                else
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[10].Value = "/";
                    dataGridView_forward.Rows[e.RowIndex].Cells[10].Style.BackColor = Color.Blue;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][10] = "/";
                }
                list_forward = new List<string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        list_forward.Add(Convert.ToString(table.Rows[i][j]));
                    }
                }
            }

            //第5列是否通过 value=0
            if (e.ColumnIndex == 11 && checkBox_C.Checked && e.RowIndex != -1)
            {
                // Column 11 is forward_C and follows checkBox_C.
                change++;
                if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[11].Value) == "/")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[11].Value = "0";
                    dataGridView_forward.Rows[e.RowIndex].Cells[11].Style.BackColor = Color.Green;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][11] = "0";
                }
                else if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[11].Value) == "0")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[11].Value = "1";
                    dataGridView_forward.Rows[e.RowIndex].Cells[11].Style.BackColor = Color.Yellow;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][11] = "1";
                }
                else
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[11].Value = "/";
                    dataGridView_forward.Rows[e.RowIndex].Cells[11].Style.BackColor = Color.Blue;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][11] = "/";
                }
                list_forward = new List<string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        list_forward.Add(Convert.ToString(table.Rows[i][j]));
                    }
                }
            }
            //第6列是否通过 value=0
            if (e.ColumnIndex == 12 && checkBox_D.Checked && e.RowIndex != -1)
            {
                // Column 12 is forward_D and follows checkBox_D.
                change++;
                if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[12].Value) == "/")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[12].Value = "0";
                    dataGridView_forward.Rows[e.RowIndex].Cells[12].Style.BackColor = Color.Green;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][12] = "0";
                }
                else if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[12].Value) == "0")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[12].Value = "1";
                    dataGridView_forward.Rows[e.RowIndex].Cells[12].Style.BackColor = Color.Yellow;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][12] = "1";
                }
                else
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[12].Value = "/";
                    dataGridView_forward.Rows[e.RowIndex].Cells[12].Style.BackColor = Color.Blue;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][12] = "/";
                }
                list_forward = new List<string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        list_forward.Add(Convert.ToString(table.Rows[i][j]));
                    }
                }
            }

            //第7列是否通过 value=0
            if (e.ColumnIndex == 13 && checkBox_E.Checked && e.RowIndex != -1)
            {
                // Column 13 is forward_E and follows checkBox_E.
                change++;
                if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[13].Value) == "/")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[13].Value = "0";
                    dataGridView_forward.Rows[e.RowIndex].Cells[13].Style.BackColor = Color.Green;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][13] = "0";
                }
                else if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[13].Value) == "0")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[13].Value = "1";
                    dataGridView_forward.Rows[e.RowIndex].Cells[13].Style.BackColor = Color.Yellow;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][13] = "1";
                }
                else
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[13].Value = "/";
                    dataGridView_forward.Rows[e.RowIndex].Cells[13].Style.BackColor = Color.Blue;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][13] = "/";
                }
                list_forward = new List<string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        list_forward.Add(Convert.ToString(table.Rows[i][j]));
                    }
                }
            }
            //第8列是否通过 value=0
            if (e.ColumnIndex == 14 && checkBox_F.Checked && e.RowIndex != -1)
            {
                // Column 14 is forward_F and follows checkBox_F. It is the last state column;
                // column 15, the remark, has no branch here.
                change++;
                if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[14].Value) == "/")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[14].Value = "0";
                    dataGridView_forward.Rows[e.RowIndex].Cells[14].Style.BackColor = Color.Green;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][14] = "0";
                }
                else if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[14].Value) == "0")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[14].Value = "1";
                    dataGridView_forward.Rows[e.RowIndex].Cells[14].Style.BackColor = Color.Yellow;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][14] = "1";
                }
                else
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[14].Value = "/";
                    dataGridView_forward.Rows[e.RowIndex].Cells[14].Style.BackColor = Color.Blue;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][14] = "/";
                }
                list_forward = new List<string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        list_forward.Add(Convert.ToString(table.Rows[i][j]));
                    }
                }
            }
        }

        #region 面板一
        /// <summary>
        /// Cycles panel-one state cells in columns 1 to 8 while the matching box is checked; the
        /// label column 0 never changes. Panel one has no backing table, so the cell Value is its
        /// only store. The cell-value event each assignment raises rebuilds list from the grid.
        /// </summary>
        private void dataGridView_AGV1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //第1列是否通过 value=0
            if (e.ColumnIndex == 1 && checkBox_A.Checked && e.RowIndex != -1)
            {
                // Column 1 follows checkBox_A. While the box is unchecked the cells hold the
                // not-enabled text and clicks do nothing; when it is checked, a cell with any text
                // other than "/" or "0" goes to "/".
                change++;
                if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[1].Value) == "/")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[1].Value = "0";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[1].Style.BackColor = Color.Green;
                }
                else if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[1].Value) == "0")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[1].Value = "1";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[1].Style.BackColor = Color.Yellow;
                }
                else
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[1].Value = "/";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[1].Style.BackColor = Color.Blue;
                }
            }

            //第2列是否通过 value=0
            if (e.ColumnIndex == 2 && checkBox_B.Checked && e.RowIndex != -1)
            {
                // Column 2 follows checkBox_B, with the order "/", "0", "1" and blue, green,
                // yellow as in column 1.
                change++;
                if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[2].Value) == "/")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[2].Value = "0";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[2].Style.BackColor = Color.Green;
                }
                else if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[2].Value) == "0")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[2].Value = "1";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[2].Style.BackColor = Color.Yellow;
                }
                else
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[2].Value = "/";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[2].Style.BackColor = Color.Blue;
                }
            }

            //第3列是否通过 value=0
            if (e.ColumnIndex == 3 && checkBox_AA.Checked && e.RowIndex != -1)
            {
                // Column 3 follows checkBox_AA.
                change++;
                if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[3].Value) == "/")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[3].Value = "0";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Green;
                }
                else if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[3].Value) == "0")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[3].Value = "1";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Yellow;
                }
                else
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[3].Value = "/";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[3].Style.BackColor = Color.Blue;
                }
            }

            //第4列是否通过 value=0
            if (e.ColumnIndex == 4 && checkBox_BB.Checked && e.RowIndex != -1)
            {
                // Column 4 follows checkBox_BB.
                change++;
                if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[4].Value) == "/")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[4].Value = "0";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[4].Style.BackColor = Color.Green;
                }
                else if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[4].Value) == "0")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[4].Value = "1";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[4].Style.BackColor = Color.Yellow;
                }
                else
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[4].Value = "/";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[4].Style.BackColor = Color.Blue;
                }
            }

            //第5列是否通过 value=0
            if (e.ColumnIndex == 5 && checkBox_C.Checked && e.RowIndex != -1)
            {
                // Column 5 follows checkBox_C.
                change++;
                if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[5].Value) == "/")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[5].Value = "0";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[5].Style.BackColor = Color.Green;
                }
                else if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[5].Value) == "0")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[5].Value = "1";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[5].Style.BackColor = Color.Yellow;
                }
                else
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[5].Value = "/";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[5].Style.BackColor = Color.Blue;
                }
            }
            //第6列是否通过 value=0
            if (e.ColumnIndex == 6 && checkBox_D.Checked && e.RowIndex != -1)
            {
                // Column 6 follows checkBox_D.
                change++;
                if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[6].Value) == "/")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[6].Value = "0";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[6].Style.BackColor = Color.Green;
                }
                else if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[6].Value) == "0")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[6].Value = "1";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[6].Style.BackColor = Color.Yellow;
                }
                else
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[6].Value = "/";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[6].Style.BackColor = Color.Blue;
                }
            }

            //第7列是否通过 value=0
            if (e.ColumnIndex == 7 && checkBox_E.Checked && e.RowIndex != -1)
            {
                // Column 7 follows checkBox_E. In panel one that is E; in the forward grid index 7
                // is forward_A.
                change++;
                if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[7].Value) == "/")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[7].Value = "0";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[7].Style.BackColor = Color.Green;
                }
                else if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[7].Value) == "0")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[7].Value = "1";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[7].Style.BackColor = Color.Yellow;
                }
                else
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[7].Value = "/";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[7].Style.BackColor = Color.Blue;
                }
            }
            //第8列是否通过 value=0
            if (e.ColumnIndex == 8 && checkBox_F.Checked && e.RowIndex != -1)
            {
                // Column 8 follows checkBox_F, the last state column of panel one.
                change++;
                if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[8].Value) == "/")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[8].Value = "0";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[8].Style.BackColor = Color.Green;
                }
                else if (Convert.ToString(dataGridView_AGV1.Rows[e.RowIndex].Cells[8].Value) == "0")
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[8].Value = "1";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[8].Style.BackColor = Color.Yellow;
                }
                else
                {
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[8].Value = "/";
                    dataGridView_AGV1.Rows[e.RowIndex].Cells[8].Style.BackColor = Color.Blue;
                }
            }
        }

        #endregion

        #region CheckBox


        /// <summary>
        /// Sets column A to a single state everywhere. Checked gives "/" in blue; unchecked gives
        /// the not-enabled text in gray. It covers every panel-one row, the visible forward rows
        /// and every table row, so rows on other pages pick it up when LoadPage rebuilds them.
        /// Checking the box again resets earlier "0" and "1" choices to "/". Unlike the C to F
        /// handlers, it writes no attribute field.
        /// </summary>
        private void checkBox_A_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_A.Checked)
            {
                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_A"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_A"].Style.BackColor = Color.Blue;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_A"]).Value = "/";
                    dataGridView_forward.Rows[i].Cells["Column_forward_A"].Style.BackColor = Color.Blue;
                }
                // The table loop covers all pages, while the grid loop above reaches only the rows
                // now shown.
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_A"] = "/";
                }
            }
            else
            {
                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_A"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_A"].Style.BackColor = Color.Gray;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_A"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_forward.Rows[i].Cells["Column_forward_A"].Style.BackColor = Color.Gray;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_A"] = ResourceStringDefinition.notEnabled;
                }
            }

            // list_forward is rebuilt because every table row's forward_A may have changed.
            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
        }

        /// <summary>
        /// Same as checkBox_A_CheckedChanged for column B, panel-one Column_B and forward_B. It
        /// writes no attribute field.
        /// </summary>
        private void checkBox_B_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_B.Checked)
            {
                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_B"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_B"].Style.BackColor = Color.Blue;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_B"]).Value = "/";
                    dataGridView_forward.Rows[i].Cells["Column_forward_B"].Style.BackColor = Color.Blue;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_B"] = "/";
                }
            }
            else
            {
                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_B"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_B"].Style.BackColor = Color.Gray;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_B"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_forward.Rows[i].Cells["Column_forward_B"].Style.BackColor = Color.Gray;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_B"] = ResourceStringDefinition.notEnabled;
                }
            }

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
        }

        /// <summary>
        /// Same as checkBox_A_CheckedChanged for column AA. The forward side uses the
        /// Column_forward_AA cells, which LoadPage builds as button cells.
        /// </summary>
        private void checkBox_AA_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_AA.Checked)
            {
                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_AA"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_AA"].Style.BackColor = Color.Blue;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_AA"]).Value = "/";
                    dataGridView_forward.Rows[i].Cells["Column_forward_AA"].Style.BackColor = Color.Blue;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_AA"] = "/";
                }
            }
            else
            {
                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_AA"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_AA"].Style.BackColor = Color.Gray;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_AA"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_forward.Rows[i].Cells["Column_forward_AA"].Style.BackColor = Color.Gray;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_AA"] = ResourceStringDefinition.notEnabled;
                }
            }

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
        }

        /// <summary>
        /// Same as checkBox_A_CheckedChanged for column BB.
        /// </summary>
        private void checkBox_BB_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_BB.Checked)
            {
                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_BB"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_BB"].Style.BackColor = Color.Blue;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_BB"]).Value = "/";
                    dataGridView_forward.Rows[i].Cells["Column_forward_BB"].Style.BackColor = Color.Blue;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_BB"] = "/";
                }
            }
            else
            {
                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_BB"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_BB"].Style.BackColor = Color.Gray;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_BB"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_forward.Rows[i].Cells["Column_forward_BB"].Style.BackColor = Color.Gray;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_BB"] = ResourceStringDefinition.notEnabled;
                }
            }

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
        }

        /// <summary>
        /// Same as checkBox_A_CheckedChanged for column C. It also stores Enable_C as 1 or 0, which
        /// SetRadar_zone_switch reads back as checked for any nonzero value.
        /// </summary>
        private void checkBox_C_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_C.Checked)
            {
                m_currradar_zone_switchAttributes.Enable_C = 1;

                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_C"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_C"].Style.BackColor = Color.Blue;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_C"]).Value = "/";
                    dataGridView_forward.Rows[i].Cells["Column_forward_C"].Style.BackColor = Color.Blue;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_C"] = "/";
                }
            }
            else
            {
                m_currradar_zone_switchAttributes.Enable_C = 0;
                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_C"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_C"].Style.BackColor = Color.Gray;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_C"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_forward.Rows[i].Cells["Column_forward_C"].Style.BackColor = Color.Gray;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_C"] = ResourceStringDefinition.notEnabled;
                }
            }

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
        }

        /// <summary>
        /// Same pattern for column D, storing Enable_D as 1 when checked and 0 when not.
        /// </summary>
        private void checkBox_D_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_D.Checked)
            {
                m_currradar_zone_switchAttributes.Enable_D = 1;

                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_D"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_D"].Style.BackColor = Color.Blue;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_D"]).Value = "/";
                    dataGridView_forward.Rows[i].Cells["Column_forward_D"].Style.BackColor = Color.Blue;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_D"] = "/";
                }
            }
            else
            {
                m_currradar_zone_switchAttributes.Enable_D = 0;
                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_D"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_D"].Style.BackColor = Color.Gray;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_D"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_forward.Rows[i].Cells["Column_forward_D"].Style.BackColor = Color.Gray;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_D"] = ResourceStringDefinition.notEnabled;
                }
            }

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
        }

        /// <summary>
        /// Same pattern for column E, storing Enable_E.
        /// </summary>
        private void checkBox_E_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_E.Checked)
            {
                m_currradar_zone_switchAttributes.Enable_E = 1;

                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_E"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_E"].Style.BackColor = Color.Blue;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_E"]).Value = "/";
                    dataGridView_forward.Rows[i].Cells["Column_forward_E"].Style.BackColor = Color.Blue;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_E"] = "/";
                }
            }
            else
            {
                m_currradar_zone_switchAttributes.Enable_E = 0;
                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_E"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_E"].Style.BackColor = Color.Gray;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_E"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_forward.Rows[i].Cells["Column_forward_E"].Style.BackColor = Color.Gray;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_E"] = ResourceStringDefinition.notEnabled;
                }
            }

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
        }

        /// <summary>
        /// Same pattern for column F, storing Enable_F. This is the last of the state-column boxes.
        /// </summary>
        private void checkBox_F_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_F.Checked)
            {
                m_currradar_zone_switchAttributes.Enable_F = 1;

                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_F"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_F"].Style.BackColor = Color.Blue;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_F"]).Value = "/";
                    dataGridView_forward.Rows[i].Cells["Column_forward_F"].Style.BackColor = Color.Blue;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_F"] = "/";
                }
            }
            else
            {
                m_currradar_zone_switchAttributes.Enable_F = 0;
                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_F"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_F"].Style.BackColor = Color.Gray;
                }

                //面板二
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_F"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_forward.Rows[i].Cells["Column_forward_F"].Style.BackColor = Color.Gray;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_F"] = ResourceStringDefinition.notEnabled;
                }
            }

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
        }
        #endregion
        #region 分页
        /// <summary>
        /// Jumps to page 1. First, if condition1 is disabled, the shown condition1 cells get the
        /// three-item list and the not-enabled value; table is not touched by that step. The reset
        /// runs before the guards, so it applies even when the page does not change.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            #region 选项为禁用时还原数据
            if (this.checkBox_condition1.Checked == false)
            {
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    // The array is created once per row, so each cell gets its own DataSource.
                    var list = new string[] { "0", "1", ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).Value = ResourceStringDefinition.notEnabled;
                }

            }
            #endregion
            // Nothing to page through in an empty table.
            if (recordCount == 0) return;  //如果记录数为0，则退出方法

            if (currentPage == 1) return;  //如果当前页为首页，则退出方法

            currentPage = 1;               //当前页改为1
            LoadPage();                    //加载当前页
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
        }

        /// <summary>
        /// Moves back one page after the same condition1 reset. Page 1 is the floor, so currentPage
        /// never drops below 1 here.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            #region 选项为禁用时还原数据
            if (this.checkBox_condition1.Checked == false)
            {
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    var list = new string[] { "0", "1", ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).Value = ResourceStringDefinition.notEnabled;
                }

            }
            #endregion
            if (recordCount == 0) return;  //如果记录数为0，则退出方法

            if (currentPage == 1) return;  //如果当前页为首页，则退出方法

            currentPage--;                 //当前页减1
            LoadPage();                    //加载当前页
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
        }

        /// <summary>
        /// Moves forward one page after the same condition1 reset. With recordCount above 0,
        /// pageCount is at least 1, so the equality guard stops at the last page.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            #region 选项为禁用时还原数据
            if (this.checkBox_condition1.Checked == false)
            {
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    var list = new string[] { "0", "1", ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).Value = ResourceStringDefinition.notEnabled;
                }

            }
            #endregion
            if (recordCount == 0) return;  //如果记录数为0，则退出方法

            if (currentPage == pageCount) return;

            currentPage++;
            LoadPage();
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
        }

        /// <summary>
        /// Jumps to the last page after the same condition1 reset. Only the page number changes;
        /// the grid contents come from table through LoadPage.
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            #region 选项为禁用时还原数据
            if (this.checkBox_condition1.Checked == false)
            {
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    var list = new string[] { "0", "1", ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).Value = ResourceStringDefinition.notEnabled;
                }

            }
            #endregion
            if (recordCount == 0) return;  //如果记录数为0，则退出方法
            if (currentPage == pageCount) return;

            currentPage = pageCount;
            LoadPage();
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
        }
        #endregion

        #region 信号条件Checkbox
        /// <summary>
        /// Enables or disables condition1 for all rows. Checked stores Enable_condition1 0, makes
        /// column 0 editable and resets every value to "0" with the choices "0" and "1". Unchecked
        /// stores 1, makes the column read-only and leaves only the not-enabled choice. Both
        /// branches update the shown grid cells and every table row.
        /// </summary>
        private void checkBox_condition1_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_condition1.Checked) //若为Enable
            {
                m_currradar_zone_switchAttributes.Enable_condition1 = 0;

                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    // DataSource is set before Value, so "0" is already one of the cell's items
                    // when it is assigned.
                    var list = new string[] { "0", "1" };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).Value = "0";
                }
                // Column 0 is condition1. Its ReadOnly setting follows the box in both branches.
                dataGridView_forward.Columns[0].ReadOnly = false;

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition1"] = "0";
                }
            }
            else
            {
                // 1 means disabled for conditions, the reverse of Enable_C to Enable_F.
                m_currradar_zone_switchAttributes.Enable_condition1 = 1;
                dataGridView_forward.Columns[0].ReadOnly = true;

                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    // A one-item list leaves the dropdown nothing else to offer.
                    var list = new string[] { ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).Value = ResourceStringDefinition.notEnabled;
                }

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition1"] = ResourceStringDefinition.notEnabled;
                }

                #region 检查速度段中有没有同时输出,有则改为1（影响了界面）
                // When this was the last enabled condition, "All" is no longer kept as a velocity
                // segment. Every "All" becomes "1" in the shown rows and in table, and
                // comboBox_SelectedIndexChanged stops the user from picking it again. If
                // condition2 is still checked, nothing changes here.
                if (!checkBox_condition1.Checked && !checkBox_condition2.Checked && !checkBox_condition3.Checked && !checkBox_condition4.Checked && !checkBox_condition5.Checked && !checkBox_condition6.Checked)
                {
                    for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                    {
                        if (((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_velocity_segment"]).Value.ToString() == "All")
                        {
                            ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_velocity_segment"]).Value = "1";
                        }
                    }
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        if (table.Rows[i]["velocity_segment"].ToString() == "All")
                        {
                            table.Rows[i]["velocity_segment"] = "1";
                        }
                    }
                }
                #endregion
            }

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
            // Refresh and Invalidate repaint the grid so the new choices and values show at once.
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
        }
        /// <summary>
        /// Same as checkBox_condition1_CheckedChanged for condition2, grid column 1 and
        /// Enable_condition2, including the "All" to "1" step when no condition is left enabled.
        /// </summary>
        private void checkBox_condition2_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_condition2.Checked) //若为Enable
            {
                m_currradar_zone_switchAttributes.Enable_condition2 = 0;

                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    var list = new string[] { "0", "1" };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition2"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition2"]).Value = "0";
                }
                dataGridView_forward.Columns[1].ReadOnly = false;

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition2"] = "0";
                }
            }
            else
            {
                // Disabled is stored as 1 and locks grid column 1.
                m_currradar_zone_switchAttributes.Enable_condition2 = 1;
                dataGridView_forward.Columns[1].ReadOnly = true;

                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    var list = new string[] { ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition2"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition2"]).Value = ResourceStringDefinition.notEnabled;

                }

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition2"] = ResourceStringDefinition.notEnabled;
                }

                #region  检查速度段中有没有同时输出,有则改为1（影响了界面）
                if (!checkBox_condition1.Checked && !checkBox_condition2.Checked && !checkBox_condition3.Checked && !checkBox_condition4.Checked && !checkBox_condition5.Checked && !checkBox_condition6.Checked)
                {
                    for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                    {
                        if (((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_velocity_segment"]).Value.ToString() == "All")
                        {
                            ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_velocity_segment"]).Value = "1";
                        }
                    }
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        if (table.Rows[i]["velocity_segment"].ToString() == "All")
                        {
                            table.Rows[i]["velocity_segment"] = "1";
                        }
                    }
                }
                #endregion

            }

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
        }
        /// <summary>
        /// Same pattern for condition3, grid column 2 and Enable_condition3.
        /// </summary>
        private void checkBox_condition3_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_condition3.Checked) //若为Enable
            {
                m_currradar_zone_switchAttributes.Enable_condition3 = 0;

                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    var list = new string[] { "0", "1" };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition3"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition3"]).Value = "0";
                }
                dataGridView_forward.Columns[2].ReadOnly = false;

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition3"] = "0";
                }
            }
            else
            {
                m_currradar_zone_switchAttributes.Enable_condition3 = 1;
                dataGridView_forward.Columns[2].ReadOnly = true;

                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    var list = new string[] { ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition3"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition3"]).Value = ResourceStringDefinition.notEnabled;

                }

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition3"] = ResourceStringDefinition.notEnabled;
                }

                #region 检查速度段中有没有同时输出,有则改为1（影响了界面）
                // All six boxes are read here, so unchecking any one of them can trigger the
                // velocity rewrite, provided the other five are already unchecked.
                if (!checkBox_condition1.Checked && !checkBox_condition2.Checked && !checkBox_condition3.Checked && !checkBox_condition4.Checked && !checkBox_condition5.Checked && !checkBox_condition6.Checked)
                {
                    for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                    {
                        if (((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_velocity_segment"]).Value.ToString() == "All")
                        {
                            ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_velocity_segment"]).Value = "1";
                        }
                    }
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        if (table.Rows[i]["velocity_segment"].ToString() == "All")
                        {
                            table.Rows[i]["velocity_segment"] = "1";
                        }
                    }
                }
                #endregion

            }

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
        }
        /// <summary>
        /// Same pattern for condition4, grid column 3 and Enable_condition4.
        /// </summary>
        private void checkBox_condition4_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_condition4.Checked) //若为Enable
            {
                m_currradar_zone_switchAttributes.Enable_condition4 = 0;

                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    var list = new string[] { "0", "1" };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition4"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition4"]).Value = "0";
                }
                dataGridView_forward.Columns[3].ReadOnly = false;

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition4"] = "0";
                }
            }
            else
            {
                m_currradar_zone_switchAttributes.Enable_condition4 = 1;
                dataGridView_forward.Columns[3].ReadOnly = true;

                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    var list = new string[] { ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition4"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition4"]).Value = ResourceStringDefinition.notEnabled;

                }

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition4"] = ResourceStringDefinition.notEnabled;
                }

                #region 检查速度段中有没有同时输出,有则改为1（影响了界面）
                if (!checkBox_condition1.Checked && !checkBox_condition2.Checked && !checkBox_condition3.Checked && !checkBox_condition4.Checked && !checkBox_condition5.Checked && !checkBox_condition6.Checked)
                {
                    for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                    {
                        if (((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_velocity_segment"]).Value.ToString() == "All")
                        {
                            ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_velocity_segment"]).Value = "1";
                        }
                    }
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        if (table.Rows[i]["velocity_segment"].ToString() == "All")
                        {
                            table.Rows[i]["velocity_segment"] = "1";
                        }
                    }
                }
                #endregion

            }

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
        }
        /// <summary>
        /// Same pattern for condition5, grid column 4 and Enable_condition5.
        /// </summary>
        private void checkBox_condition5_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_condition5.Checked) //若为Enable
            {
                m_currradar_zone_switchAttributes.Enable_condition5 = 0;

                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    var list = new string[] { "0", "1" };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition5"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition5"]).Value = "0";
                }
                dataGridView_forward.Columns[4].ReadOnly = false;

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition5"] = "0";
                }
            }
            else
            {
                m_currradar_zone_switchAttributes.Enable_condition5 = 1;
                dataGridView_forward.Columns[4].ReadOnly = true;

                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    var list = new string[] { ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition5"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition5"]).Value = ResourceStringDefinition.notEnabled;

                }

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition5"] = ResourceStringDefinition.notEnabled;
                }

                #region 检查速度段中有没有同时输出,有则改为1（影响了界面）
                if (!checkBox_condition1.Checked && !checkBox_condition2.Checked && !checkBox_condition3.Checked && !checkBox_condition4.Checked && !checkBox_condition5.Checked && !checkBox_condition6.Checked)
                {
                    for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                    {
                        if (((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_velocity_segment"]).Value.ToString() == "All")
                        {
                            ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_velocity_segment"]).Value = "1";
                        }
                    }
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        if (table.Rows[i]["velocity_segment"].ToString() == "All")
                        {
                            table.Rows[i]["velocity_segment"] = "1";
                        }
                    }
                }
                #endregion

            }


            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
        }
        /// <summary>
        /// Same pattern for condition6, grid column 5 and Enable_condition6, the last condition
        /// column before velocity.
        /// </summary>
        private void checkBox_condition6_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_condition6.Checked) //若为Enable
            {
                m_currradar_zone_switchAttributes.Enable_condition6 = 0;

                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    var list = new string[] { "0", "1" };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition6"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition6"]).Value = "0";
                }
                dataGridView_forward.Columns[5].ReadOnly = false;

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition6"] = "0";
                }
            }
            else
            {
                m_currradar_zone_switchAttributes.Enable_condition6 = 1;
                dataGridView_forward.Columns[5].ReadOnly = true;

                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    var list = new string[] { ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition6"]).DataSource = list;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition6"]).Value = ResourceStringDefinition.notEnabled;

                }

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition6"] = ResourceStringDefinition.notEnabled;
                }

                #region 检查速度段中有没有同时输出,有则改为1（影响了界面）
                if (!checkBox_condition1.Checked && !checkBox_condition2.Checked && !checkBox_condition3.Checked && !checkBox_condition4.Checked && !checkBox_condition5.Checked && !checkBox_condition6.Checked)
                {
                    for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                    {
                        if (((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_velocity_segment"]).Value.ToString() == "All")
                        {
                            ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_velocity_segment"]).Value = "1";
                        }
                    }
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        if (table.Rows[i]["velocity_segment"].ToString() == "All")
                        {
                            table.Rows[i]["velocity_segment"] = "1";
                        }
                    }
                }
                #endregion

            }

            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh(); //刷新页面
            dataGridView_forward.Invalidate();
        }
        #endregion

        /// <summary>
        /// Checking stores Enable_turn 0, appends twelve turn rows to list and rebuilds panel one
        /// from it. Unchecking stores 1 and removes every row whose label is not the rest label
        /// from both the grid and list. The forward table is not touched.
        /// </summary>
        private void checkBox_turn_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (this.checkBox_turn.Checked)
            {
                // Over the limit, the box is unchecked and the method returns. That assignment
                // re-enters this handler with Checked false, which runs the removal branch and
                // sets Enable_turn to 1 before the outer call sets it again, so change rises
                // twice. list_forward's length is divided by 15 here: 100 forward rows, 1700
                // strings, count as 113, and with 12 panel-one rows the total of 125 stays under
                // 244.
                if ((list.Count / 9) + (list_forward.Count / 15) > 244)
                {
                    this.checkBox_turn.Checked = false;
                    m_currradar_zone_switchAttributes.Enable_turn = 1;
                    return;
                }

                m_currradar_zone_switchAttributes.Enable_turn = 0;
                // The labels come in this order: forwardLeftTurn with 1 to 3, then
                // forwardRightTurn, backwardLeftTurn and backwardRightTurn, each with the same
                // three suffixes.
                for (int i = 1; i <= 12; i++)
                {
                    switch (i)
                    {
                        case 1:
                            list.Add(ResourceStringDefinition.forwardLeftTurn + "1");
                            break;
                        case 2:
                            list.Add(ResourceStringDefinition.forwardLeftTurn + "2");
                            break;
                        case 3:
                            list.Add(ResourceStringDefinition.forwardLeftTurn + "3");
                            break;
                        case 4:
                            list.Add(ResourceStringDefinition.forwardRightTurn + "1");
                            break;
                        case 5:
                            list.Add(ResourceStringDefinition.forwardRightTurn + "2");
                            break;
                        case 6:
                            list.Add(ResourceStringDefinition.forwardRightTurn + "3");
                            break;
                        case 7:
                            list.Add(ResourceStringDefinition.backwardLeftTurn + "1");
                            break;
                        case 8:
                            list.Add(ResourceStringDefinition.backwardLeftTurn + "2");
                            break;
                        case 9:
                            list.Add(ResourceStringDefinition.backwardLeftTurn + "3");
                            break;
                        case 10:
                            list.Add(ResourceStringDefinition.backwardRightTurn + "1");
                            break;
                        case 11:
                            list.Add(ResourceStringDefinition.backwardRightTurn + "2");
                            break;
                        case 12:
                            list.Add(ResourceStringDefinition.backwardRightTurn + "3");
                            break;
                    }
                    // Each turn row gets its eight states from the boxes in panel-one column order
                    // A, B, AA, BB, C, D, E, F. A checked box gives "/", an unchecked one the
                    // not-enabled text, so twelve rows add 108 strings.
                    if (checkBox_A.Checked)
                    {
                        list.Add("/");
                    }
                    else
                    {
                        list.Add(ResourceStringDefinition.notEnabled);
                    }

                    if (checkBox_B.Checked)
                    {
                        list.Add("/");
                    }
                    else
                    {
                        list.Add(ResourceStringDefinition.notEnabled);
                    }

                    if (checkBox_AA.Checked)
                    {
                        list.Add("/");
                    }
                    else
                    {
                        list.Add(ResourceStringDefinition.notEnabled);
                    }

                    if (checkBox_BB.Checked)
                    {
                        list.Add("/");
                    }
                    else
                    {
                        list.Add(ResourceStringDefinition.notEnabled);
                    }

                    if (checkBox_C.Checked)
                    {
                        list.Add("/");
                    }
                    else
                    {
                        list.Add(ResourceStringDefinition.notEnabled);
                    }

                    if (checkBox_D.Checked)
                    {
                        list.Add("/");
                    }
                    else
                    {
                        list.Add(ResourceStringDefinition.notEnabled);
                    }

                    if (checkBox_E.Checked)
                    {
                        list.Add("/");
                    }
                    else
                    {
                        list.Add(ResourceStringDefinition.notEnabled);
                    }

                    if (checkBox_F.Checked)
                    {
                        list.Add("/");
                    }
                    else
                    {
                        list.Add(ResourceStringDefinition.notEnabled);
                    }

                }

                // temp keeps the list built above. Each Value assignment below raises
                // dataGridView_AGV1_CellValueChanged, which replaces list with a copy of the
                // partly filled grid, while temp still points at the full list. After the last
                // assignment, list again holds every row.
                List<string> temp;
                temp = new List<string>();
                temp = list;
                dataGridView_AGV1.Rows.Clear();
                // One empty grid row per 9 strings. Rows added this way raise no cell-value event;
                // only the Value assignments in the next loop do.
                for (int i = 0; i < list.Count / 9; i++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    dataGridView_AGV1.Rows.Add(row);
                }

                //面板一
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    dataGridView_AGV1.Rows[i].Cells[0].Value = temp[9 * i];
                    dataGridView_AGV1.Rows[i].Cells[1].Value = temp[1 + 9 * i];
                    dataGridView_AGV1.Rows[i].Cells[2].Value = temp[2 + 9 * i];
                    dataGridView_AGV1.Rows[i].Cells[3].Value = temp[3 + 9 * i];
                    dataGridView_AGV1.Rows[i].Cells[4].Value = temp[4 + 9 * i];
                    dataGridView_AGV1.Rows[i].Cells[5].Value = temp[5 + 9 * i];
                    dataGridView_AGV1.Rows[i].Cells[6].Value = temp[6 + 9 * i];
                    dataGridView_AGV1.Rows[i].Cells[7].Value = temp[7 + 9 * i];
                    dataGridView_AGV1.Rows[i].Cells[8].Value = temp[8 + 9 * i];
                }
            }
            else
            {
                // 1 stores turn rows as disabled.
                m_currradar_zone_switchAttributes.Enable_turn = 1;

                // i steps back after each removal so the row that moves into index i is checked
                // too. With labels rest, X and rest, the middle row goes, and the third row is
                // then checked at index 1.
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    if (dataGridView_AGV1.Rows[i].Cells[0].Value.ToString() != ResourceStringDefinition.rest)
                    {
                        dataGridView_AGV1.Rows.Remove(dataGridView_AGV1.Rows[i]);
                        i--;
                    }
                }

                // list is walked in 9-string steps. After a row's 9 strings are removed at i, i -=
                // 9 cancels the loop's i += 9, so the next row, now at i, is examined. With 27
                // strings and a non-rest label at index 9, the list shrinks to 18 and index 9 then
                // holds the former third row.
                for (int i = 0; i < list.Count; i += 9)
                {
                    if (list[i] != ResourceStringDefinition.rest)
                    {
                        for (int j = 0; j < 9; j++)
                        {
                            list.RemoveAt(i);
                        }
                        i -= 9;
                    }
                }
            }
        }

        #region 添加“通过”设置
        /// <summary>
        /// When editing starts in column 6, the velocity segment, the combo box editing control
        /// gets comboBox_SelectedIndexChanged attached, so the "All" rule applies while the user is
        /// choosing.
        /// </summary>
        private void dataGridView_forward_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridView_forward.CurrentCell.ColumnIndex == 6 && dataGridView_forward.CurrentCell.RowIndex != -1)
            {
                if (e.Control is ComboBox)
                {
                    ComboBox cmb = e.Control as ComboBox;
                    cmb.SelectedIndexChanged += new System.EventHandler(comboBox_SelectedIndexChanged);

                }
            }
        }
        /// <summary>
        /// Turns a choice of "All" back into "1" while none of the six condition boxes is checked,
        /// the same rule the condition handlers apply to stored values. With any condition checked,
        /// "All" stays selected.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedItem == "All" && checkBox_condition1.Checked == false && checkBox_condition2.Checked == false && checkBox_condition3.Checked == false && checkBox_condition4.Checked == false && checkBox_condition5.Checked == false && checkBox_condition6.Checked == false)
            {
                cb.SelectedItem = "1";
            }
        }
        #endregion

        /// <summary>
        /// Stores Enable_latch 1 for checked and 0 for unchecked, matching how SetRadar_zone_switch
        /// reads it. It changes no grid cell and no table value.
        /// </summary>
        private void checkBox_latch_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_latch.Checked)
            {
                m_currradar_zone_switchAttributes.Enable_latch = 1;
            }
            else
            {
                m_currradar_zone_switchAttributes.Enable_latch = 0;
            }
        }

        #region
        /// <summary>
        /// components is disposed only when set, and InitializeComponent never assigns it. The
        /// child controls are disposed through the base form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Designer setup. Every control sits in panel1, all check boxes except latch start
        /// checked, and both grids disallow user-added rows and start editing when a cell is
        /// entered. Grid, check box, add, paging, Load and FormClosing handlers are wired here, and
        /// button1 and button2 carry OK and Cancel. With AllowUserToAddRows false, Rows.Count
        /// counts only data rows, which the loops and the 9-string and 17-string layouts rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadarZoneSwitch2));
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            this.dataGridViewComboBoxColumn1 = new DataGridViewComboBoxColumn();
            this.checkBox_E = new CheckBox();
            this.checkBox_C = new CheckBox();
            this.checkBox_A = new CheckBox();
            this.checkBox_D = new CheckBox();
            this.checkBox_B = new CheckBox();
            this.dataGridView_AGV1 = new DataGridView();
            this.Column_AGV = new DataGridViewTextBoxColumn();
            this.Column_A = new DataGridViewButtonColumn();
            this.Column_B = new DataGridViewButtonColumn();
            this.Column_AA = new DataGridViewButtonColumn();
            this.Column_BB = new DataGridViewButtonColumn();
            this.Column_C = new DataGridViewButtonColumn();
            this.Column_D = new DataGridViewButtonColumn();
            this.Column_E = new DataGridViewButtonColumn();
            this.Column_F = new DataGridViewButtonColumn();
            this.button_add = new Button();
            this.checkBox_F = new CheckBox();
            this.checkBox_condition1 = new CheckBox();
            this.dataGridView_forward = new DataGridView();
            this.Column_condition1 = new DataGridViewComboBoxColumn();
            this.Column_condition2 = new DataGridViewComboBoxColumn();
            this.Column_condition3 = new DataGridViewComboBoxColumn();
            this.Column_condition4 = new DataGridViewComboBoxColumn();
            this.Column_condition5 = new DataGridViewComboBoxColumn();
            this.Column_condition6 = new DataGridViewComboBoxColumn();
            this.Column_velocity_segment = new DataGridViewComboBoxColumn();
            this.Column_forward_A = new DataGridViewButtonColumn();
            this.Column_forward_B = new DataGridViewButtonColumn();
            this.Column_forward_AA = new DataGridViewTextBoxColumn();
            this.Column_forward_BB = new DataGridViewButtonColumn();
            this.Column_forward_C = new DataGridViewButtonColumn();
            this.Column_forward_D = new DataGridViewButtonColumn();
            this.Column_forward_E = new DataGridViewButtonColumn();
            this.Column_forward_F = new DataGridViewButtonColumn();
            this.Column_remark = new DataGridViewTextBoxColumn();
            this.Column_delete = new DataGridViewButtonColumn();
            this.btnFirst = new Button();
            this.btnPrev = new Button();
            this.checkBox_condition3 = new CheckBox();
            this.btnNext = new Button();
            this.btnLast = new Button();
            this.labRecordCount = new Label();
            this.checkBox_condition4 = new CheckBox();
            this.labPageIndex = new Label();
            this.checkBox_condition2 = new CheckBox();
            this.label1 = new Label();
            this.checkBox_AA = new CheckBox();
            this.checkBox_BB = new CheckBox();
            this.panel1 = new Panel();
            this.checkBox_latch = new CheckBox();
            this.checkBox_turn = new CheckBox();
            this.checkBox_condition6 = new CheckBox();
            this.checkBox_condition5 = new CheckBox();
            this.button2 = new Button();
            this.button1 = new Button();
            ((ISupportInitialize)(this.dataGridView_AGV1)).BeginInit();
            ((ISupportInitialize)(this.dataGridView_forward)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewComboBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewComboBoxColumn1, "dataGridViewComboBoxColumn1");
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            // 
            // checkBox_E
            // 
            resources.ApplyResources(this.checkBox_E, "checkBox_E");
            this.checkBox_E.Checked = true;
            this.checkBox_E.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_E.Name = "checkBox_E";
            this.checkBox_E.UseVisualStyleBackColor = true;
            this.checkBox_E.CheckedChanged += new System.EventHandler(this.checkBox_E_CheckedChanged);
            // 
            // checkBox_C
            // 
            resources.ApplyResources(this.checkBox_C, "checkBox_C");
            this.checkBox_C.Checked = true;
            this.checkBox_C.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_C.Name = "checkBox_C";
            this.checkBox_C.UseVisualStyleBackColor = true;
            this.checkBox_C.CheckedChanged += new System.EventHandler(this.checkBox_C_CheckedChanged);
            // 
            // checkBox_A
            // 
            resources.ApplyResources(this.checkBox_A, "checkBox_A");
            this.checkBox_A.Checked = true;
            this.checkBox_A.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_A.Name = "checkBox_A";
            this.checkBox_A.UseVisualStyleBackColor = true;
            this.checkBox_A.CheckedChanged += new System.EventHandler(this.checkBox_A_CheckedChanged);
            // 
            // checkBox_D
            // 
            resources.ApplyResources(this.checkBox_D, "checkBox_D");
            this.checkBox_D.Checked = true;
            this.checkBox_D.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_D.Name = "checkBox_D";
            this.checkBox_D.UseVisualStyleBackColor = true;
            this.checkBox_D.CheckedChanged += new System.EventHandler(this.checkBox_D_CheckedChanged);
            // 
            // checkBox_B
            // 
            resources.ApplyResources(this.checkBox_B, "checkBox_B");
            this.checkBox_B.Checked = true;
            this.checkBox_B.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_B.Name = "checkBox_B";
            this.checkBox_B.UseVisualStyleBackColor = true;
            this.checkBox_B.CheckedChanged += new System.EventHandler(this.checkBox_B_CheckedChanged);
            // 
            // dataGridView_AGV1
            // 
            resources.ApplyResources(this.dataGridView_AGV1, "dataGridView_AGV1");
            this.dataGridView_AGV1.AllowUserToAddRows = false;
            this.dataGridView_AGV1.AllowUserToOrderColumns = true;
            this.dataGridView_AGV1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_AGV1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_AGV1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_AGV1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_AGV,
            this.Column_A,
            this.Column_B,
            this.Column_AA,
            this.Column_BB,
            this.Column_C,
            this.Column_D,
            this.Column_E,
            this.Column_F});
            this.dataGridView_AGV1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView_AGV1.Name = "dataGridView_AGV1";
            this.dataGridView_AGV1.RowTemplate.Height = 23;
            this.dataGridView_AGV1.CellClick += new DataGridViewCellEventHandler(this.dataGridView_AGV1_CellClick);
            this.dataGridView_AGV1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_AGV1_CellValueChanged);
            this.dataGridView_AGV1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            // 
            // Column_AGV
            // 
            resources.ApplyResources(this.Column_AGV, "Column_AGV");
            this.Column_AGV.Name = "Column_AGV";
            this.Column_AGV.ReadOnly = true;
            this.Column_AGV.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_A
            // 
            resources.ApplyResources(this.Column_A, "Column_A");
            this.Column_A.Name = "Column_A";
            // 
            // Column_B
            // 
            resources.ApplyResources(this.Column_B, "Column_B");
            this.Column_B.Name = "Column_B";
            // 
            // Column_AA
            // 
            resources.ApplyResources(this.Column_AA, "Column_AA");
            this.Column_AA.Name = "Column_AA";
            // 
            // Column_BB
            // 
            resources.ApplyResources(this.Column_BB, "Column_BB");
            this.Column_BB.Name = "Column_BB";
            // 
            // Column_C
            // 
            resources.ApplyResources(this.Column_C, "Column_C");
            this.Column_C.Name = "Column_C";
            // 
            // Column_D
            // 
            resources.ApplyResources(this.Column_D, "Column_D");
            this.Column_D.Name = "Column_D";
            // 
            // Column_E
            // 
            resources.ApplyResources(this.Column_E, "Column_E");
            this.Column_E.Name = "Column_E";
            // 
            // Column_F
            // 
            resources.ApplyResources(this.Column_F, "Column_F");
            this.Column_F.Name = "Column_F";
            // 
            // button_add
            // 
            resources.ApplyResources(this.button_add, "button_add");
            this.button_add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(92)))), ((int)(((byte)(41)))));
            this.button_add.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.button_add.ForeColor = System.Drawing.Color.White;
            this.button_add.Name = "button_add";
            this.button_add.UseVisualStyleBackColor = false;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // checkBox_F
            // 
            resources.ApplyResources(this.checkBox_F, "checkBox_F");
            this.checkBox_F.Checked = true;
            this.checkBox_F.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_F.Name = "checkBox_F";
            this.checkBox_F.UseVisualStyleBackColor = true;
            this.checkBox_F.CheckedChanged += new System.EventHandler(this.checkBox_F_CheckedChanged);
            // 
            // checkBox_condition1
            // 
            resources.ApplyResources(this.checkBox_condition1, "checkBox_condition1");
            this.checkBox_condition1.Checked = true;
            this.checkBox_condition1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_condition1.Name = "checkBox_condition1";
            this.checkBox_condition1.UseVisualStyleBackColor = true;
            this.checkBox_condition1.CheckedChanged += new System.EventHandler(this.checkBox_condition1_CheckedChanged);
            // 
            // dataGridView_forward
            // 
            resources.ApplyResources(this.dataGridView_forward, "dataGridView_forward");
            this.dataGridView_forward.AllowUserToAddRows = false;
            this.dataGridView_forward.AllowUserToOrderColumns = true;
            this.dataGridView_forward.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_forward.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_forward.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_forward.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_condition1,
            this.Column_condition2,
            this.Column_condition3,
            this.Column_condition4,
            this.Column_condition5,
            this.Column_condition6,
            this.Column_velocity_segment,
            this.Column_forward_A,
            this.Column_forward_B,
            this.Column_forward_AA,
            this.Column_forward_BB,
            this.Column_forward_C,
            this.Column_forward_D,
            this.Column_forward_E,
            this.Column_forward_F,
            this.Column_remark,
            this.Column_delete});
            this.dataGridView_forward.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView_forward.GridColor = System.Drawing.Color.CornflowerBlue;
            this.dataGridView_forward.Name = "dataGridView_forward";
            this.dataGridView_forward.RowTemplate.Height = 27;
            this.dataGridView_forward.CellClick += new DataGridViewCellEventHandler(this.dataGridView_forward_CellClick);
            this.dataGridView_forward.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_forward_CellValueChanged);
            this.dataGridView_forward.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView_forward_EditingControlShowing);
            this.dataGridView_forward.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_forward_RowPostPaint);
            // 
            // Column_condition1
            // 
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            this.Column_condition1.DefaultCellStyle = dataGridViewCellStyle15;
            this.Column_condition1.DropDownWidth = 5;
            this.Column_condition1.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_condition1, "Column_condition1");
            this.Column_condition1.Name = "Column_condition1";
            this.Column_condition1.Resizable = DataGridViewTriState.True;
            // 
            // Column_condition2
            // 
            this.Column_condition2.DropDownWidth = 5;
            this.Column_condition2.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_condition2, "Column_condition2");
            this.Column_condition2.Name = "Column_condition2";
            this.Column_condition2.Resizable = DataGridViewTriState.True;
            // 
            // Column_condition3
            // 
            this.Column_condition3.DropDownWidth = 5;
            this.Column_condition3.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_condition3, "Column_condition3");
            this.Column_condition3.Name = "Column_condition3";
            this.Column_condition3.Resizable = DataGridViewTriState.True;
            // 
            // Column_condition4
            // 
            this.Column_condition4.DropDownWidth = 5;
            this.Column_condition4.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_condition4, "Column_condition4");
            this.Column_condition4.Name = "Column_condition4";
            this.Column_condition4.Resizable = DataGridViewTriState.True;
            // 
            // Column_condition5
            // 
            this.Column_condition5.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_condition5, "Column_condition5");
            this.Column_condition5.Name = "Column_condition5";
            // 
            // Column_condition6
            // 
            this.Column_condition6.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_condition6, "Column_condition6");
            this.Column_condition6.Name = "Column_condition6";
            // 
            // Column_velocity_segment
            // 
            this.Column_velocity_segment.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_velocity_segment, "Column_velocity_segment");
            this.Column_velocity_segment.Name = "Column_velocity_segment";
            // 
            // Column_forward_A
            // 
            this.Column_forward_A.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_forward_A, "Column_forward_A");
            this.Column_forward_A.Name = "Column_forward_A";
            // 
            // Column_forward_B
            // 
            this.Column_forward_B.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_forward_B, "Column_forward_B");
            this.Column_forward_B.Name = "Column_forward_B";
            // 
            // Column_forward_AA
            // 
            this.Column_forward_AA.FillWeight = 109.0909F;
            resources.ApplyResources(this.Column_forward_AA, "Column_forward_AA");
            this.Column_forward_AA.Name = "Column_forward_AA";
            // 
            // Column_forward_BB
            // 
            this.Column_forward_BB.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_forward_BB, "Column_forward_BB");
            this.Column_forward_BB.Name = "Column_forward_BB";
            // 
            // Column_forward_C
            // 
            this.Column_forward_C.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_forward_C, "Column_forward_C");
            this.Column_forward_C.Name = "Column_forward_C";
            // 
            // Column_forward_D
            // 
            this.Column_forward_D.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_forward_D, "Column_forward_D");
            this.Column_forward_D.Name = "Column_forward_D";
            // 
            // Column_forward_E
            // 
            this.Column_forward_E.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_forward_E, "Column_forward_E");
            this.Column_forward_E.Name = "Column_forward_E";
            // 
            // Column_forward_F
            // 
            this.Column_forward_F.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_forward_F, "Column_forward_F");
            this.Column_forward_F.Name = "Column_forward_F";
            // 
            // Column_remark
            // 
            this.Column_remark.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_remark, "Column_remark");
            this.Column_remark.Name = "Column_remark";
            // 
            // Column_delete
            // 
            this.Column_delete.FillWeight = 99.43181F;
            resources.ApplyResources(this.Column_delete, "Column_delete");
            this.Column_delete.Name = "Column_delete";
            // 
            // btnFirst
            // 
            resources.ApplyResources(this.btnFirst, "btnFirst");
            this.btnFirst.BackColor = System.Drawing.SystemColors.Control;
            this.btnFirst.ForeColor = System.Drawing.Color.Black;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrev
            // 
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrev.ForeColor = System.Drawing.Color.Black;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // checkBox_condition3
            // 
            resources.ApplyResources(this.checkBox_condition3, "checkBox_condition3");
            this.checkBox_condition3.Checked = true;
            this.checkBox_condition3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_condition3.Name = "checkBox_condition3";
            this.checkBox_condition3.UseVisualStyleBackColor = true;
            this.checkBox_condition3.CheckedChanged += new System.EventHandler(this.checkBox_condition3_CheckedChanged);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackColor = System.Drawing.SystemColors.Control;
            this.btnNext.ForeColor = System.Drawing.Color.Black;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            resources.ApplyResources(this.btnLast, "btnLast");
            this.btnLast.BackColor = System.Drawing.SystemColors.Control;
            this.btnLast.ForeColor = System.Drawing.Color.Black;
            this.btnLast.Name = "btnLast";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // labRecordCount
            // 
            resources.ApplyResources(this.labRecordCount, "labRecordCount");
            this.labRecordCount.ForeColor = System.Drawing.Color.Black;
            this.labRecordCount.Name = "labRecordCount";
            // 
            // checkBox_condition4
            // 
            resources.ApplyResources(this.checkBox_condition4, "checkBox_condition4");
            this.checkBox_condition4.Checked = true;
            this.checkBox_condition4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_condition4.Name = "checkBox_condition4";
            this.checkBox_condition4.UseVisualStyleBackColor = true;
            this.checkBox_condition4.CheckedChanged += new System.EventHandler(this.checkBox_condition4_CheckedChanged);
            // 
            // labPageIndex
            // 
            resources.ApplyResources(this.labPageIndex, "labPageIndex");
            this.labPageIndex.ForeColor = System.Drawing.Color.Black;
            this.labPageIndex.Name = "labPageIndex";
            // 
            // checkBox_condition2
            // 
            resources.ApplyResources(this.checkBox_condition2, "checkBox_condition2");
            this.checkBox_condition2.Checked = true;
            this.checkBox_condition2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_condition2.Name = "checkBox_condition2";
            this.checkBox_condition2.UseVisualStyleBackColor = true;
            this.checkBox_condition2.CheckedChanged += new System.EventHandler(this.checkBox_condition2_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBox_AA
            // 
            resources.ApplyResources(this.checkBox_AA, "checkBox_AA");
            this.checkBox_AA.Checked = true;
            this.checkBox_AA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AA.Name = "checkBox_AA";
            this.checkBox_AA.UseVisualStyleBackColor = true;
            this.checkBox_AA.CheckedChanged += new System.EventHandler(this.checkBox_AA_CheckedChanged);
            // 
            // checkBox_BB
            // 
            resources.ApplyResources(this.checkBox_BB, "checkBox_BB");
            this.checkBox_BB.Checked = true;
            this.checkBox_BB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BB.Name = "checkBox_BB";
            this.checkBox_BB.UseVisualStyleBackColor = true;
            this.checkBox_BB.CheckedChanged += new System.EventHandler(this.checkBox_BB_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.checkBox_latch);
            this.panel1.Controls.Add(this.checkBox_turn);
            this.panel1.Controls.Add(this.checkBox_condition6);
            this.panel1.Controls.Add(this.checkBox_condition5);
            this.panel1.Controls.Add(this.checkBox_BB);
            this.panel1.Controls.Add(this.checkBox_AA);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.checkBox_condition2);
            this.panel1.Controls.Add(this.labPageIndex);
            this.panel1.Controls.Add(this.checkBox_condition4);
            this.panel1.Controls.Add(this.labRecordCount);
            this.panel1.Controls.Add(this.btnLast);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.checkBox_condition3);
            this.panel1.Controls.Add(this.btnPrev);
            this.panel1.Controls.Add(this.btnFirst);
            this.panel1.Controls.Add(this.dataGridView_forward);
            this.panel1.Controls.Add(this.checkBox_condition1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.checkBox_F);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button_add);
            this.panel1.Controls.Add(this.dataGridView_AGV1);
            this.panel1.Controls.Add(this.checkBox_B);
            this.panel1.Controls.Add(this.checkBox_D);
            this.panel1.Controls.Add(this.checkBox_A);
            this.panel1.Controls.Add(this.checkBox_C);
            this.panel1.Controls.Add(this.checkBox_E);
            this.panel1.Name = "panel1";
            // 
            // checkBox_latch
            // 
            resources.ApplyResources(this.checkBox_latch, "checkBox_latch");
            this.checkBox_latch.Name = "checkBox_latch";
            this.checkBox_latch.UseVisualStyleBackColor = true;
            this.checkBox_latch.CheckedChanged += new System.EventHandler(this.checkBox_latch_CheckedChanged);
            // 
            // checkBox_turn
            // 
            resources.ApplyResources(this.checkBox_turn, "checkBox_turn");
            this.checkBox_turn.Checked = true;
            this.checkBox_turn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_turn.Name = "checkBox_turn";
            this.checkBox_turn.UseVisualStyleBackColor = true;
            this.checkBox_turn.CheckedChanged += new System.EventHandler(this.checkBox_turn_CheckedChanged);
            // 
            // checkBox_condition6
            // 
            resources.ApplyResources(this.checkBox_condition6, "checkBox_condition6");
            this.checkBox_condition6.Checked = true;
            this.checkBox_condition6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_condition6.Name = "checkBox_condition6";
            this.checkBox_condition6.UseVisualStyleBackColor = true;
            this.checkBox_condition6.CheckedChanged += new System.EventHandler(this.checkBox_condition6_CheckedChanged);
            // 
            // checkBox_condition5
            // 
            resources.ApplyResources(this.checkBox_condition5, "checkBox_condition5");
            this.checkBox_condition5.Checked = true;
            this.checkBox_condition5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_condition5.Name = "checkBox_condition5";
            this.checkBox_condition5.UseVisualStyleBackColor = true;
            this.checkBox_condition5.CheckedChanged += new System.EventHandler(this.checkBox_condition5_CheckedChanged);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.DialogResult = DialogResult.OK;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // RadarZoneSwitch2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "RadarZoneSwitch2";
            this.ShowIcon = false;
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.Radar_zone_switch_Closing);
            this.Load += new System.EventHandler(this.Radar_zone_switch_Load);
            ((ISupportInitialize)(this.dataGridView_AGV1)).EndInit();
            ((ISupportInitialize)(this.dataGridView_forward)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
