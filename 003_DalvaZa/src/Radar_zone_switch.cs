/*
 * Backs a configuration dialog that edits radar zone switching: which outputs A to F are set under
 * a few named states, and under a list of forward rules. A grid of named rows holds the states.
 * Each row is a label followed by six output values. A second grid pages through forward rules:
 * four conditions, a velocity segment, six outputs, a remark and a delete button.
 * SetRadar_zone_switch loads both from flat string lists and attribute flags, then sets the
 * checkboxes, and the handlers of those checkboxes adjust cells, columns and flags. Every forward
 * rule lives in a DataTable, the grid shows a 20-row slice, and list and list_forward are rebuilt
 * after edits in the same flat layout the loader reads. A counter of edits decides whether
 * cancelling asks for confirmation.
 */
using DORROVAN;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DalvaZa.Properties;

namespace DalvaZa
{
    /// <summary>
    /// The form keeps three views of the forward rules in step. table holds every row,
    /// dataGridView_forward shows one page of it, and list_forward flattens table. A handler that
    /// edits one of them either writes the same value into the others or rebuilds list_forward from
    /// table afterwards.
    /// </summary>
    public class Radar_zone_switch : Form
    {

        /// <summary>
        /// Counts edits. Almost every handler adds one, including checkbox handlers that run when
        /// SetRadar_zone_switch changes a box in code. Radar_zone_switch_Closing compares it with
        /// the Change value of the stored attributes to decide whether to ask before discarding.
        /// </summary>
        public int change = 0;//是否改变
        /// <summary>
        /// Set by SetRadar_zone_switch. The checkbox handlers write the Enable_* flags and the
        /// Rest_*, Backward_*, Left*_* and Right*_* output strings into it. LoadPage reads
        /// Velocity_segment_number from it to build the segment choices.
        /// </summary>
        public Radar_zone_switchAttributes m_currradar_zone_switchAttributes;//雷达组状态
        /// <summary>
        /// Flat copy of dataGridView_AGV1, seven strings per row (label first, then A to F) in row
        /// order, the same layout SetRadar_zone_switch takes as Interface.
        /// dataGridView_AGV1_CellValueChanged rebuilds it whole, and the rest, backward and turn
        /// handlers append or cut seven-string blocks.
        /// </summary>
        public List<string> list;//暂存列表
        /// <summary>
        /// Flat copy of table, thirteen strings per row in column order, the same layout
        /// SetRadar_zone_switch takes as InterfaceForward. It is rebuilt from table rather than
        /// from the grid, so it covers every page and not only the one shown.
        /// </summary>
        public List<string> list_forward;//暂存列表

        /// <summary>
        /// Rows per page of dataGridView_forward. LoadPage, the forward row-number painter and
        /// every table index computed as (currentPage - 1) * pageSize + row all depend on it.
        /// </summary>
        public int pageSize = 20;//每页行数
        /// <summary>
        /// Rows in table. SetRadar_zone_switch and button_add_Click recount it from table, and the
        /// delete click decrements it.
        /// </summary>
        public int recordCount = 0;//总行数
        /// <summary>
        /// Ceiling of recordCount / pageSize. For 45 records, 45 / 20 = 2 with remainder 5, which
        /// gives 3 pages. It is 0 when there are no records.
        /// </summary>
        public int pageCount = 0;//总页数
        /// <summary>
        /// One-based number of the page on screen. SetRadar_zone_switch sets it to 1, and the
        /// paging buttons and LoadPage keep it within 1 to pageCount.
        /// </summary>
        public int currentPage = 0;//当前页
        /// <summary>
        /// All forward rules, as thirteen string columns created in SetRadar_zone_switch in the
        /// same order as the columns of dataGridView_forward. Because of that order, a grid column
        /// index is also a table column index.
        /// </summary>
        private System.Data.DataTable table = new DataTable();//暂存正向列表

        /// <summary>
        /// Designer component container, disposed by Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Named-row grid: a read-only label column followed by six button columns for outputs A to
        /// F.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_AGV1;
        private System.Windows.Forms.CheckBox checkBox_turn_left;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        /// <summary>
        /// Paged forward-rule grid. It has four condition combo columns, a velocity segment combo
        /// at index 4, output buttons A to F at 5 to 10, a remark text column at 11 and a delete
        /// button column at 12.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_forward;
        private System.Windows.Forms.CheckBox checkBox_rest_condition;
        private System.Windows.Forms.CheckBox checkBox_backward;
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.CheckBox checkBox_B;
        private System.Windows.Forms.CheckBox checkBox_A;
        private System.Windows.Forms.CheckBox checkBox_E;
        private System.Windows.Forms.CheckBox checkBox_D;
        private System.Windows.Forms.CheckBox checkBox_C;
        private System.Windows.Forms.CheckBox checkBox_F;
        private System.Windows.Forms.Label labPageIndex;
        private System.Windows.Forms.Label labRecordCount;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.CheckBox checkBox_condition1;
        private System.Windows.Forms.CheckBox checkBox_condition2;
        private System.Windows.Forms.CheckBox checkBox_condition3;
        private System.Windows.Forms.CheckBox checkBox_condition4;
        /// <summary>
        /// Parent of every control on the form, including OK and Cancel, so disabling it in
        /// Radar_zone_switch_Load locks the whole editor.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox_forward;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_AGV;
        private System.Windows.Forms.DataGridViewButtonColumn Column_A;
        private System.Windows.Forms.DataGridViewButtonColumn Column_B;
        private System.Windows.Forms.DataGridViewButtonColumn Column_C;
        private System.Windows.Forms.DataGridViewButtonColumn Column_D;
        private System.Windows.Forms.DataGridViewButtonColumn Column_E;
        private System.Windows.Forms.DataGridViewButtonColumn Column_F;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_condition1;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_condition2;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_condition3;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_condition4;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_velocity_segment;
        private System.Windows.Forms.DataGridViewButtonColumn Column_forward_A;
        private System.Windows.Forms.DataGridViewButtonColumn Column_forward_B;
        private System.Windows.Forms.DataGridViewButtonColumn Column_forward_C;
        private System.Windows.Forms.DataGridViewButtonColumn Column_forward_D;
        private System.Windows.Forms.DataGridViewButtonColumn Column_forward_E;
        private System.Windows.Forms.DataGridViewButtonColumn Column_forward_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_remark;
        private System.Windows.Forms.DataGridViewButtonColumn Column_delete;

        public Radar_zone_switch()
        {
            // InitializeComponent creates the controls with every checkbox checked.
            // SetRadar_zone_switch must then be called to load data. Only the boxes it changes
            // from that designer state run their handlers during loading.
            InitializeComponent();
        }

        //刷新行号
        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Paints a 1-based row number into the row header after each row of dataGridView_AGV1
            // is drawn, so row index 0 shows 1. The text is right-aligned and vertically centred
            // in the header width minus 4 pixels.
            DataGridView dataGridView_preview = sender as DataGridView;
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGridView_preview.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dataGridView_preview.RowHeadersDefaultCellStyle.Font, rectangle, dataGridView_preview.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        //刷新行号
        private void dataGridView_forward_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Same header painting for the forward grid, except the number is the row's position
            // in table and not its position on the page.
            DataGridView dataGridView_preview = sender as DataGridView;
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGridView_preview.RowHeadersWidth - 4, e.RowBounds.Height);
            // On page 3, row index 0 shows (3 - 1) * 20 + 1 = 41. That is the table index the edit
            // handlers use for that row, plus one.
            TextRenderer.DrawText(e.Graphics, ((currentPage - 1) * pageSize + (e.RowIndex + 1)).ToString(), dataGridView_preview.RowHeadersDefaultCellStyle.Font, rectangle, dataGridView_preview.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        //加载分页
        private void LoadPage()
        {
            //检查分页的数据界限
            if (currentPage < 1)
                currentPage = 1;
            // The lower clamp runs first, then the upper clamp. Every caller reaches this method
            // only with at least one record: SetRadar_zone_switch and the paging buttons return
            // early on zero, adding has just added a row, and delete reloads only while table
            // still has rows.
            if (currentPage > pageCount)
                currentPage = pageCount;

            int iStart, iEnd;
            DataTable table2 = new DataTable();
            // Clone copies only the schema of table, so table2 starts with the thirteen columns
            // and no rows. The DataTable created on the line above is replaced here.
            table2 = table.Clone();


            // First table index of the page. For page 2, that is 20 * (2 - 1) = 20.
            iStart = pageSize * (currentPage - 1);
            if (currentPage == 1)
                iStart = 0;

            // Exclusive end index. The last page stops at recordCount instead, so with 45 records
            // page 3 covers indexes 40 to 44 and page 2 covers 20 to 39.
            iEnd = pageSize * (currentPage);
            if (currentPage == pageCount)
                iEnd = recordCount;


            //获取其中的pageSize项关联记录的行
            for (int i = iStart; i < iEnd; i++)
            {
                // ImportRow copies the row with its values into table2, so table2 index i
                // corresponds to table index iStart + i.
                table2.ImportRow(table.Rows[i]);
            }


            //绑定数据
            dataGridView_forward.Rows.Clear();

            // Choices for a condition cell. An enabled condition gets a, only 0 and 1. A disabled
            // condition gets b, which also holds the disabled text, so the disabled value stored
            // in table matches an item of the list.
            string[] a = { "0", "1" };
            string[] b = { "0", "1", ResourceStringDefinition.notEnabled };
            // Each grid row is built cell by cell because every combo cell needs its own list.
            // Cells are added in the grid's column order, taking table columns 0 to 12 in turn.
            for (int i = 0; i < table2.Rows.Count; i++)
            {
                DataGridViewRow currow0 = new DataGridViewRow();

                DataGridViewComboBoxCell combcellA = new DataGridViewComboBoxCell();//条件1
                if (checkBox_condition1.Checked)
                {
                    combcellA.DataSource = a;
                }
                else
                {
                    combcellA.DataSource = b;
                }
                // The value comes from the table column of the same index; columns 0 to 3 are
                // condition1 to condition4.
                combcellA.Value = table2.Rows[i][0];

                DataGridViewComboBoxCell combcellB = new DataGridViewComboBoxCell();//条件2
                if (checkBox_condition2.Checked)
                {
                    combcellB.DataSource = a;
                }
                else
                {
                    combcellB.DataSource = b;
                }
                combcellB.Value = table2.Rows[i][1];

                DataGridViewComboBoxCell combcellC = new DataGridViewComboBoxCell();//条件3
                if (checkBox_condition3.Checked)
                {
                    combcellC.DataSource = a;
                }
                else
                {
                    combcellC.DataSource = b;
                }
                combcellC.Value = table2.Rows[i][2];

                DataGridViewComboBoxCell combcellD = new DataGridViewComboBoxCell();//条件4
                if (checkBox_condition4.Checked)
                {
                    combcellD.DataSource = a;
                }
                else
                {
                    combcellD.DataSource = b;
                }
                combcellD.Value = table2.Rows[i][3];

                DataGridViewComboBoxCell combcellE = new DataGridViewComboBoxCell();
                // Segment choices are 1 to Velocity_segment_number followed by All. With 3
                // segments the list is 1, 2, 3, All.
                for (int j = 1; j <= m_currradar_zone_switchAttributes.Velocity_segment_number; j++)
                {
                    combcellE.Items.Add(j.ToString());
                }
                combcellE.Items.Add("All");
                combcellE.Value = table2.Rows[i][4];

                // Columns 5 to 10 carry the A to F output values as button text. Column 11 is the
                // remark and column 12 the delete button's text.
                DataGridViewButtonCell buttoncellA = new DataGridViewButtonCell();
                buttoncellA.Value = table2.Rows[i][5];
                DataGridViewButtonCell buttoncellB = new DataGridViewButtonCell();
                buttoncellB.Value = table2.Rows[i][6];
                DataGridViewButtonCell buttoncellC = new DataGridViewButtonCell();
                buttoncellC.Value = table2.Rows[i][7];
                DataGridViewButtonCell buttoncellD = new DataGridViewButtonCell();
                buttoncellD.Value = table2.Rows[i][8];
                DataGridViewButtonCell buttoncellE = new DataGridViewButtonCell();
                buttoncellE.Value = table2.Rows[i][9];
                DataGridViewButtonCell buttoncellF = new DataGridViewButtonCell();
                buttoncellF.Value = table2.Rows[i][10];
                DataGridViewTextBoxCell boxcellA = new DataGridViewTextBoxCell();
                boxcellA.Value = table2.Rows[i][11];
                DataGridViewButtonCell buttoncellG = new DataGridViewButtonCell();
                buttoncellG.Value = table2.Rows[i][12];

                currow0.Cells.Add(combcellA);
                currow0.Cells.Add(combcellB);
                currow0.Cells.Add(combcellC);
                currow0.Cells.Add(combcellD);
                currow0.Cells.Add(combcellE);
                currow0.Cells.Add(buttoncellA);
                currow0.Cells.Add(buttoncellB);
                currow0.Cells.Add(buttoncellC);
                currow0.Cells.Add(buttoncellD);
                currow0.Cells.Add(buttoncellE);
                currow0.Cells.Add(buttoncellF);
                currow0.Cells.Add(boxcellA);
                currow0.Cells.Add(buttoncellG);
                // Rows were cleared before this loop, so after it the grid holds exactly the rows
                // of table2, in table order.
                dataGridView_forward.Rows.Add(currow0);
            }

            //分页标签内容刷新
            labPageIndex.Text = ResourceStringDefinition.currPage + currentPage.ToString() + " / " + pageCount.ToString();
            // Both labels are refreshed on every page load. The delete handler writes the same
            // text itself when it does not reload.
            labRecordCount.Text = ResourceStringDefinition.rowCount + recordCount.ToString() + ResourceStringDefinition.rowLowercase;
        }

        //加载
        private void Radar_zone_switch_Load(object sender, EventArgs e)
        {
            // Editing is locked when BGGraph.s_mode is GraphMode.MODE_RUN or
            // BGGraph.s_bSimulationMode is set. In either case panel1, and with it every control
            // including OK and Cancel, is disabled.
            if (BGGraph.s_mode == GraphMode.MODE_RUN || BGGraph.s_bSimulationMode)
            {
                this.panel1.Enabled = false;
            }
            else
            {
                this.panel1.Enabled = true;
            }

            // Fixed widths for the named-row grid: 100 for the label column and 60 for each of A
            // to F.
            dataGridView_AGV1.Columns[0].Width = 100;
            dataGridView_AGV1.Columns[1].Width = 60;
            dataGridView_AGV1.Columns[2].Width = 60;
            dataGridView_AGV1.Columns[3].Width = 60;
            dataGridView_AGV1.Columns[4].Width = 60;
            dataGridView_AGV1.Columns[5].Width = 60;
            dataGridView_AGV1.Columns[6].Width = 60;

            // Fixed widths for the forward grid: 65 for the four condition columns and 60 for
            // every other column.
            dataGridView_forward.Columns[0].Width = 65;
            dataGridView_forward.Columns[1].Width = 65;
            dataGridView_forward.Columns[2].Width = 65;
            dataGridView_forward.Columns[3].Width = 65;
            dataGridView_forward.Columns[4].Width = 60;
            dataGridView_forward.Columns[5].Width = 60;
            dataGridView_forward.Columns[6].Width = 60;
            dataGridView_forward.Columns[7].Width = 60;
            dataGridView_forward.Columns[8].Width = 60;
            dataGridView_forward.Columns[9].Width = 60;
            dataGridView_forward.Columns[10].Width = 60;
            dataGridView_forward.Columns[11].Width = 60;
            dataGridView_forward.Columns[12].Width = 60;

            //单元格动态配置
            for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
            {
                // Colours columns 5 to 11 of each forward row by value: / blue, 0 green, 1 yellow,
                // the disabled text gray, anything else unchanged. Only rows already in the grid
                // when the form loads are coloured here. Pages rebuilt later by LoadPage get no
                // colour there; only the click and checkbox handlers set colours afterwards.
                for (int j = 5; j < 12; j++)
                {
                    string value = Convert.ToString(dataGridView_forward.Rows[i].Cells[j].Value);
                    if (value == "/")
                    {
                        dataGridView_forward.Rows[i].Cells[j].Style.BackColor = Color.Blue;
                    }
                    else if (value == "0")
                    {
                        dataGridView_forward.Rows[i].Cells[j].Style.BackColor = Color.Green;
                    }
                    else if (value == "1")
                    {
                        dataGridView_forward.Rows[i].Cells[j].Style.BackColor = Color.Yellow;
                    }
                    else if (value == ResourceStringDefinition.notEnabled)
                    {
                        dataGridView_forward.Rows[i].Cells[j].Style.BackColor = Color.Gray;
                    }
                }
            }

            // Same colour rule for columns 1 to 6 (outputs A to F) of the named-row grid; column 0
            // holds the label and is skipped.
            for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
            {
                for (int j = 1; j < 7; j++)
                {
                    string value = Convert.ToString(dataGridView_AGV1.Rows[i].Cells[j].Value);
                    if (value == "/")
                    {
                        dataGridView_AGV1.Rows[i].Cells[j].Style.BackColor = Color.Blue;
                    }
                    else if (value.ToString() == "0")
                    {
                        dataGridView_AGV1.Rows[i].Cells[j].Style.BackColor = Color.Green;
                    }
                    else if (value == "1")
                    {
                        dataGridView_AGV1.Rows[i].Cells[j].Style.BackColor = Color.Yellow;
                    }
                    else if (value == ResourceStringDefinition.notEnabled)
                    {
                        dataGridView_AGV1.Rows[i].Cells[j].Style.BackColor = Color.Gray;
                    }
                }
            }
        }



        //单元格内容改变
        private void dataGridView_AGV1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Counts an edit and rebuilds list from scratch out of every cell's
            // EditedFormattedValue, row by row and column by column. That includes a value still
            // being edited. Setting a cell value in code raises this event too, so list follows
            // the grid after the refills in the checkbox handlers.
            change++;
            list = new List<string>();
            for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
            {
                for (int j = 0; j < dataGridView_AGV1.Columns.Count; j++)
                {
                    list.Add(Convert.ToString(dataGridView_AGV1.Rows[i].Cells[j].EditedFormattedValue));
                }
            }
        }

        //正向单元格内容改变
        private void dataGridView_forward_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Writes the edited value into table at the absolute index. For example, page 2 row 4
            // writes table row (2 - 1) * 20 + 4 = 24. The RowIndex test skips header changes. The
            // grid column index is used directly as the table column index because both share one
            // order.
            change++;
            if (dataGridView_forward.Rows.Count >= 0 && e.RowIndex != -1)
            {
                table.Rows[(currentPage - 1) * pageSize + e.RowIndex][e.ColumnIndex] = dataGridView_forward.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;
            }
            // list_forward is rebuilt from table rather than the grid so that rows on other pages
            // stay in it.
            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
        }

        //使能雷达组控制窗口
        public void SetRadar_zone_switch(Radar_zone_switchAttributes rzsattri, List<string> Interface, List<string> InterfaceForward)
        {
            // Loads a configuration and must run before the user edits anything. It creates the
            // columns of table and builds list_forward, sets the page counts and starts on page 1.
            // Handlers that use table column names or read list_forward depend on it.
            m_currradar_zone_switchAttributes = rzsattri;

            // The named-row grid is rebuilt from Interface in blocks of seven strings: the label,
            // then A to F. For example, 14 strings give 2 rows, the second read from indexes 7 to
            // 13. Strings beyond the last whole block are ignored by the integer division.
            dataGridView_AGV1.Rows.Clear();
            for (int i = 0; i < Interface.Count / 7; i++)
            {
                DataGridViewRow currow0 = new DataGridViewRow();
                dataGridView_AGV1.Rows.Add(currow0);
            }
            // Seven running indexes, each advanced by 7 per row, so row i reads Interface[7 * i]
            // through Interface[7 * i + 6].
            int cur0 = 0, cur1 = 1, cur3 = 2, cur4 = 3, cur5 = 4, cur6 = 5, cur7 = 6;
            for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
            {
                dataGridView_AGV1.Rows[i].Cells[0].Value = Interface[cur0];
                dataGridView_AGV1.Rows[i].Cells[1].Value = Interface[cur1];
                dataGridView_AGV1.Rows[i].Cells[2].Value = Interface[cur3];
                dataGridView_AGV1.Rows[i].Cells[3].Value = Interface[cur4];
                dataGridView_AGV1.Rows[i].Cells[4].Value = Interface[cur5];
                dataGridView_AGV1.Rows[i].Cells[5].Value = Interface[cur6];
                dataGridView_AGV1.Rows[i].Cells[6].Value = Interface[cur7];
                cur0 = cur0 + 7;
                cur1 = cur1 + 7;
                cur3 = cur3 + 7;
                cur4 = cur4 + 7;
                cur5 = cur5 + 7;
                cur6 = cur6 + 7;
                cur7 = cur7 + 7;
            }

            #region 正向
            // Table schema: thirteen string columns whose order matches the forward grid, which
            // lets the handlers use one index for both.
            DataColumn col0 = new DataColumn("condition1", typeof(System.String));
            DataColumn col00 = new DataColumn("condition2", typeof(System.String));
            DataColumn col000 = new DataColumn("condition3", typeof(System.String));
            DataColumn col0000 = new DataColumn("condition4", typeof(System.String));
            DataColumn col1 = new DataColumn("velocity_segment", typeof(System.String));
            DataColumn col2 = new DataColumn("forward_A", typeof(System.String));
            DataColumn col3 = new DataColumn("forward_B", typeof(System.String));
            DataColumn col4 = new DataColumn("forward_C", typeof(System.String));
            DataColumn col5 = new DataColumn("forward_D", typeof(System.String));
            DataColumn col6 = new DataColumn("forward_E", typeof(System.String));
            DataColumn col7 = new DataColumn("forward_F", typeof(System.String));
            DataColumn col8 = new DataColumn("remark", typeof(System.String));
            DataColumn col9 = new DataColumn("delete", typeof(System.String));
            table.Columns.Add(col0);
            table.Columns.Add(col00);
            table.Columns.Add(col000);
            table.Columns.Add(col0000);
            table.Columns.Add(col1);
            table.Columns.Add(col2);
            table.Columns.Add(col3);
            table.Columns.Add(col4);
            table.Columns.Add(col5);
            table.Columns.Add(col6);
            table.Columns.Add(col7);
            table.Columns.Add(col8);
            table.Columns.Add(col9);

            // Forward rows come in blocks of thirteen strings, read in column order. Row i,
            // counting from 1, takes InterfaceForward[13 * (i - 1)] to InterfaceForward[13 * (i -
            // 1) + 12]. For example, 27 strings give 2 rows and the 27th string is ignored.
            int curs1 = 0, curs2 = 1, curs3 = 2, curs4 = 3, curs5 = 4, curs6 = 5, curs7 = 6, curs8 = 7, curs9 = 8, curs10 = 9, curs11 = 10, curs12 = 11, curs13 = 12;
            for (int i = 1; i <= InterfaceForward.Count / 13; i++)
            {
                DataRow row = table.NewRow();
                row["condition1"] = InterfaceForward[curs1];
                row["condition2"] = InterfaceForward[curs2];
                row["condition3"] = InterfaceForward[curs3];
                row["condition4"] = InterfaceForward[curs4];
                row["velocity_segment"] = InterfaceForward[curs5];
                row["forward_A"] = InterfaceForward[curs6];
                row["forward_B"] = InterfaceForward[curs7];
                row["forward_C"] = InterfaceForward[curs8];
                row["forward_D"] = InterfaceForward[curs9];
                row["forward_E"] = InterfaceForward[curs10];
                row["forward_F"] = InterfaceForward[curs11];
                row["remark"] = InterfaceForward[curs12];
                row["delete"] = InterfaceForward[curs13];
                table.Rows.Add(row);
                curs1 = curs1 + 13;
                curs2 = curs2 + 13;
                curs3 = curs3 + 13;
                curs4 = curs4 + 13;
                curs5 = curs5 + 13;
                curs6 = curs6 + 13;
                curs7 = curs7 + 13;
                curs8 = curs8 + 13;
                curs9 = curs9 + 13;
                curs10 = curs10 + 13;
                curs11 = curs11 + 13;
                curs12 = curs12 + 13;
                curs13 = curs13 + 13;
            }

            #endregion

            // From here the boxes follow the flags. Each assignment that moves a box away from its
            // designer state of checked runs its CheckedChanged handler, which counts an edit and
            // can rewrite grid cells, table columns and attribute fields. For
            // Enable_rest_condition, 0 clears the box and any other value checks it.
            if (rzsattri.Enable_rest_condition == 0)
            {
                checkBox_rest_condition.Checked = false;
            }
            else
            {
                checkBox_rest_condition.Checked = true;
            }
            // For Enable_backward the polarity is reversed: 1 clears the box and any other value
            // checks it. Enable_left_turn, Enable_forward and Enable_condition1 to 4 follow this
            // reversed rule, while Enable_C to Enable_F follow the rest-condition rule.
            if (rzsattri.Enable_backward == 1)
            {
                checkBox_backward.Checked = false;
            }
            else
            {
                checkBox_backward.Checked = true;
            }
            // Clearing the turn box here runs its handler's removal branch. That branch deletes
            // any leftTurn or rightTurn rows just loaded into the grid and into list, so list must
            // already exist at this point.
            if (rzsattri.Enable_left_turn == 1)
            {
                checkBox_turn_left.Checked = false;
            }
            else
            {
                checkBox_turn_left.Checked = true;
            }
            // A and B have no flags of their own here. Their boxes follow M_dfcZoneSwtchConfigWay,
            // cast to DZSCfgWayType.
            DZSCfgWayType cfgWayType = (DZSCfgWayType)m_currradar_zone_switchAttributes.M_dfcZoneSwtchConfigWay;
            switch (cfgWayType)
            {
                // Nocfg and DZSAllCfg clear both A and B. A value matching no case leaves both
                // boxes as they were.
                case DZSCfgWayType.Nocfg:
                case DZSCfgWayType.DZSAllCfg:
                    {
                        checkBox_A.Checked = false;
                        checkBox_B.Checked = false;
                        break;
                    }        
                // DZSCfg_AB checks both A and B.
                case DZSCfgWayType.DZSCfg_AB:
                    {
                        checkBox_A.Checked = true;
                        checkBox_B.Checked = true;
                        break;
                    }        
                // DZSCfg_AF, DZSCfg_BC and DZSCfg_BD check A and clear B.
                case DZSCfgWayType.DZSCfg_AF:
                case DZSCfgWayType.DZSCfg_BC:
                case DZSCfgWayType.DZSCfg_BD:
                    {
                        checkBox_A.Checked = true;
                        checkBox_B.Checked = false;
                        break;
                    }     
                // DZSCfg_BF clears A and checks B.
                case DZSCfgWayType.DZSCfg_BF:
                    {
                        checkBox_A.Checked = false;
                        checkBox_B.Checked = true;
                        break;
                    }
            }
            // C to F: 0 clears the box and anything else checks it. Clearing runs the column
            // handler, which writes the disabled text into that output column of both grids and of
            // every table row, and stores the Enable_ flag again.
            if (rzsattri.Enable_C == 0)
            {
                checkBox_C.Checked = false;
            }
            else
            {
                checkBox_C.Checked = true;
            }
            if (rzsattri.Enable_D == 0)
            {
                checkBox_D.Checked = false;
            }
            else
            {
                checkBox_D.Checked = true;
            }
            if (rzsattri.Enable_E == 0)
            {
                checkBox_E.Checked = false;
            }
            else
            {
                checkBox_E.Checked = true;
            }
            if (rzsattri.Enable_F == 0)
            {
                checkBox_F.Checked = false;
            }
            else
            {
                checkBox_F.Checked = true;
            }

            // Clearing the forward box runs checkBox_forward_CheckedChanged. That handler empties
            // table and unchecks all four condition boxes, so recordCount below ends at 0 and no
            // page is loaded.
            if (rzsattri.Enable_forward == 1)
            {
                checkBox_forward.Checked = false;
            }
            else
            {
                checkBox_forward.Checked = true;
            }
            // Each condition box also sets its column's ReadOnly directly here. The handler runs
            // only when the state changes, and condition 1's column starts read-only in the
            // designer while its box starts checked.
            if (rzsattri.Enable_condition1 == 1)
            {
                checkBox_condition1.Checked = false;
                dataGridView_forward.Columns[0].ReadOnly = true;
            }
            else
            {
                checkBox_condition1.Checked = true;
                dataGridView_forward.Columns[0].ReadOnly = false;
            }
            if (rzsattri.Enable_condition2 == 1)
            {
                checkBox_condition2.Checked = false;
                dataGridView_forward.Columns[1].ReadOnly = true;
            }
            else
            {
                checkBox_condition2.Checked = true;
                dataGridView_forward.Columns[1].ReadOnly = false;
            }
            if (rzsattri.Enable_condition3 == 1)
            {
                checkBox_condition3.Checked = false;
                dataGridView_forward.Columns[2].ReadOnly = true;
            }
            else
            {
                checkBox_condition3.Checked = true;
                dataGridView_forward.Columns[2].ReadOnly = false;
            }
            if (rzsattri.Enable_condition4 == 1)
            {
                checkBox_condition4.Checked = false;
                dataGridView_forward.Columns[3].ReadOnly = true;
            }
            else
            {
                checkBox_condition4.Checked = true;
                dataGridView_forward.Columns[3].ReadOnly = false;
            }
            // list_forward is built after the checkbox handlers ran, so it reflects any table
            // columns they rewrote.
            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
            // 45 rows give 45 / 20 = 2 plus 1 for the remainder, which makes 3 pages. Exactly 40
            // rows give 2 pages.
            recordCount = table.Rows.Count;
            pageCount = recordCount / pageSize;
            if (recordCount % pageSize > 0)
                pageCount++;

            // currentPage is set before the early return, so the paging buttons and index maths
            // start from page 1. With no rows, the forward grid stays empty and LoadPage is
            // skipped.
            currentPage = 1;
            if (recordCount == 0)
            {
                return;
            }
            LoadPage();
        }

        /// <summary>
        /// Adds or removes the six turn rows in both list and dataGridView_AGV1. These are leftTurn
        /// 1 to 3 and rightTurn 1 to 3, each a label plus A to F. Enable_left_turn is stored as 0
        /// when on and 1 when off.
        /// </summary>
        private void checkBox_turn_left_CheckedChanged(object sender, EventArgs e)
        {
            change++;
            if (checkBox_turn_left.Checked == true)//左转静态点checkBox状态为true时
            {
                //判断项目是否超限
                int itemCount = list.Count / 7 + list_forward.Count / 13;
                // Rows in use are list.Count / 7 named rows plus list_forward.Count / 13 forward
                // rules. At most 250 are allowed here because this branch adds six, which keeps
                // the total within 256. For example, 10 named rows and 240 rules give 250, which
                // passes and ends at 256.
                if (itemCount <= 250)
                {
                    m_currradar_zone_switchAttributes.Enable_left_turn = 0;//允许左转静态点
                    // Each turn row's six values start as / for outputs whose box is checked and
                    // as the disabled text otherwise. They are written into the attribute fields
                    // first and then copied from there into list.
                    if (checkBox_A.Checked == true)
                    {
                        m_currradar_zone_switchAttributes.Left1_A = "/";
                        m_currradar_zone_switchAttributes.Left2_A = "/";
                        m_currradar_zone_switchAttributes.Left3_A = "/";
                        m_currradar_zone_switchAttributes.Right1_A = "/";
                        m_currradar_zone_switchAttributes.Right2_A = "/";
                        m_currradar_zone_switchAttributes.Right3_A = "/";
                    }
                    else
                    {
                        m_currradar_zone_switchAttributes.Left1_A = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Left2_A = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Left3_A = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right1_A = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right2_A = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right3_A = ResourceStringDefinition.notEnabled;
                    }
                    if (checkBox_B.Checked == true)
                    {
                        m_currradar_zone_switchAttributes.Left1_B = "/";
                        m_currradar_zone_switchAttributes.Left2_B = "/";
                        m_currradar_zone_switchAttributes.Left3_B = "/";
                        m_currradar_zone_switchAttributes.Right1_B = "/";
                        m_currradar_zone_switchAttributes.Right2_B = "/";
                        m_currradar_zone_switchAttributes.Right3_B = "/";
                    }
                    else
                    {
                        m_currradar_zone_switchAttributes.Left1_B = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Left2_B = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Left3_B = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right1_B = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right2_B = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right3_B = ResourceStringDefinition.notEnabled;
                    }
                    if (checkBox_C.Checked == true)
                    {
                        m_currradar_zone_switchAttributes.Left1_C = "/";
                        m_currradar_zone_switchAttributes.Left2_C = "/";
                        m_currradar_zone_switchAttributes.Left3_C = "/";
                        m_currradar_zone_switchAttributes.Right1_C = "/";
                        m_currradar_zone_switchAttributes.Right2_C = "/";
                        m_currradar_zone_switchAttributes.Right3_C = "/";
                    }
                    else
                    {
                        m_currradar_zone_switchAttributes.Left1_C = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Left2_C = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Left3_C = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right1_C = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right2_C = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right3_C = ResourceStringDefinition.notEnabled;
                    }
                    if (checkBox_D.Checked == true)
                    {
                        m_currradar_zone_switchAttributes.Left1_D = "/";
                        m_currradar_zone_switchAttributes.Left2_D = "/";
                        m_currradar_zone_switchAttributes.Left3_D = "/";
                        m_currradar_zone_switchAttributes.Right1_D = "/";
                        m_currradar_zone_switchAttributes.Right2_D = "/";
                        m_currradar_zone_switchAttributes.Right3_D = "/";
                    }
                    else
                    {
                        m_currradar_zone_switchAttributes.Left1_D = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Left2_D = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Left3_D = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right1_D = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right2_D = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right3_D = ResourceStringDefinition.notEnabled;
                    }
                    if (checkBox_E.Checked == true)
                    {
                        m_currradar_zone_switchAttributes.Left1_E = "/";
                        m_currradar_zone_switchAttributes.Left2_E = "/";
                        m_currradar_zone_switchAttributes.Left3_E = "/";
                        m_currradar_zone_switchAttributes.Right1_E = "/";
                        m_currradar_zone_switchAttributes.Right2_E = "/";
                        m_currradar_zone_switchAttributes.Right3_E = "/";
                    }
                    else
                    {
                        m_currradar_zone_switchAttributes.Left1_E = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Left2_E = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Left3_E = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right1_E = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right2_E = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right3_E = ResourceStringDefinition.notEnabled;
                    }
                    if (checkBox_F.Checked == true)
                    {
                        m_currradar_zone_switchAttributes.Left1_F = "/";
                        m_currradar_zone_switchAttributes.Left2_F = "/";
                        m_currradar_zone_switchAttributes.Left3_F = "/";
                        m_currradar_zone_switchAttributes.Right1_F = "/";
                        m_currradar_zone_switchAttributes.Right2_F = "/";
                        m_currradar_zone_switchAttributes.Right3_F = "/";
                    }
                    else
                    {
                        m_currradar_zone_switchAttributes.Left1_F = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Left2_F = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Left3_F = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right1_F = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right2_F = ResourceStringDefinition.notEnabled;
                        m_currradar_zone_switchAttributes.Right3_F = ResourceStringDefinition.notEnabled;
                    }

                    // Labels are ResourceStringDefinition.leftTurn or rightTurn with 1 to 3
                    // appended. The removal branch below matches exactly these six strings.
                    list.Add(ResourceStringDefinition.leftTurn + "1");
                    list.Add(m_currradar_zone_switchAttributes.Left1_A);
                    list.Add(m_currradar_zone_switchAttributes.Left1_B);
                    list.Add(m_currradar_zone_switchAttributes.Left1_C);
                    list.Add(m_currradar_zone_switchAttributes.Left1_D);
                    list.Add(m_currradar_zone_switchAttributes.Left1_E);
                    list.Add(m_currradar_zone_switchAttributes.Left1_F);
                    list.Add(ResourceStringDefinition.leftTurn + "2");
                    list.Add(m_currradar_zone_switchAttributes.Left2_A);
                    list.Add(m_currradar_zone_switchAttributes.Left2_B);
                    list.Add(m_currradar_zone_switchAttributes.Left2_C);
                    list.Add(m_currradar_zone_switchAttributes.Left2_D);
                    list.Add(m_currradar_zone_switchAttributes.Left2_E);
                    list.Add(m_currradar_zone_switchAttributes.Left2_F);
                    list.Add(ResourceStringDefinition.leftTurn + "3");
                    list.Add(m_currradar_zone_switchAttributes.Left3_A);
                    list.Add(m_currradar_zone_switchAttributes.Left3_B);
                    list.Add(m_currradar_zone_switchAttributes.Left3_C);
                    list.Add(m_currradar_zone_switchAttributes.Left3_D);
                    list.Add(m_currradar_zone_switchAttributes.Left3_E);
                    list.Add(m_currradar_zone_switchAttributes.Left3_F);
                    list.Add(ResourceStringDefinition.rightTurn + "1");
                    list.Add(m_currradar_zone_switchAttributes.Right1_A);
                    list.Add(m_currradar_zone_switchAttributes.Right1_B);
                    list.Add(m_currradar_zone_switchAttributes.Right1_C);
                    list.Add(m_currradar_zone_switchAttributes.Right1_D);
                    list.Add(m_currradar_zone_switchAttributes.Right1_E);
                    list.Add(m_currradar_zone_switchAttributes.Right1_F);
                    list.Add(ResourceStringDefinition.rightTurn + "2");
                    list.Add(m_currradar_zone_switchAttributes.Right2_A);
                    list.Add(m_currradar_zone_switchAttributes.Right2_B);
                    list.Add(m_currradar_zone_switchAttributes.Right2_C);
                    list.Add(m_currradar_zone_switchAttributes.Right2_D);
                    list.Add(m_currradar_zone_switchAttributes.Right2_E);
                    list.Add(m_currradar_zone_switchAttributes.Right2_F);
                    list.Add(ResourceStringDefinition.rightTurn + "3");
                    list.Add(m_currradar_zone_switchAttributes.Right3_A);
                    list.Add(m_currradar_zone_switchAttributes.Right3_B);
                    list.Add(m_currradar_zone_switchAttributes.Right3_C);
                    list.Add(m_currradar_zone_switchAttributes.Right3_D);
                    list.Add(m_currradar_zone_switchAttributes.Right3_E);
                    list.Add(m_currradar_zone_switchAttributes.Right3_F);

                    // Interface refers to list itself, not to a copy. Because of that, reading
                    // stays on the extended list even if the grid's change handler assigns a new
                    // list to the field during the refill.
                    List<string> Interface = new List<string>();
                    Interface = list;
                    // The named-row grid is cleared and refilled entirely from list with the same
                    // seven-per-row walk as SetRadar_zone_switch. Cell edits survive only because
                    // list tracks the grid through its change handler.
                    dataGridView_AGV1.Rows.Clear();
                    for (int i = 0; i < list.Count / 7; i++)
                    {
                        DataGridViewRow currow0 = new DataGridViewRow();
                        dataGridView_AGV1.Rows.Add(currow0);
                    }
                    int cur0 = 0, cur1 = 1, cur3 = 2, cur4 = 3, cur5 = 4, cur6 = 5, cur7 = 6;
                    for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                    {
                        dataGridView_AGV1.Rows[i].Cells[0].Value = Interface[cur0];
                        dataGridView_AGV1.Rows[i].Cells[1].Value = Interface[cur1];
                        dataGridView_AGV1.Rows[i].Cells[2].Value = Interface[cur3];
                        dataGridView_AGV1.Rows[i].Cells[3].Value = Interface[cur4];
                        dataGridView_AGV1.Rows[i].Cells[4].Value = Interface[cur5];
                        dataGridView_AGV1.Rows[i].Cells[5].Value = Interface[cur6];
                        dataGridView_AGV1.Rows[i].Cells[6].Value = Interface[cur7];
                        cur0 = cur0 + 7;
                        cur1 = cur1 + 7;
                        cur3 = cur3 + 7;
                        cur4 = cur4 + 7;
                        cur5 = cur5 + 7;
                        cur6 = cur6 + 7;
                        cur7 = cur7 + 7;
                    }
                }
                else
                {
                    // Over the limit the box is unchecked. That re-enters this handler through the
                    // removal branch, which counts a second edit and stores Enable_left_turn as 1
                    // again.
                    checkBox_turn_left.Checked = false;
                    m_currradar_zone_switchAttributes.Enable_left_turn = 1;
                }
            }
            else                                                                      //左转静态点checkBox状态为false时
            {
                // Removal walks the grid and deletes every row whose label is one of the six turn
                // labels. i steps back after each deletion so the row that moved into position i
                // is tested too.
                m_currradar_zone_switchAttributes.Enable_left_turn = 1;
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    string s1 = dataGridView_AGV1.Rows[i].Cells[0].Value.ToString();
                    if (s1 == (ResourceStringDefinition.leftTurn + "1") || s1 == (ResourceStringDefinition.leftTurn + "2") || s1 == (ResourceStringDefinition.leftTurn + "3") || s1 == (ResourceStringDefinition.rightTurn + "1") || s1 == (ResourceStringDefinition.rightTurn + "2") || s1 == (ResourceStringDefinition.rightTurn + "3"))
                    {
                        dataGridView_AGV1.Rows.Remove(dataGridView_AGV1.Rows[i]);
                        i--;
                    }
                }
                // list is cut the same way. When one of the six labels is found at index i, seven
                // RemoveAt(i) calls drop the label and its six values, then i steps back to test
                // the entry that moved into place.
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] == (ResourceStringDefinition.leftTurn + "1") || list[i] == (ResourceStringDefinition.leftTurn + "2") || list[i] == (ResourceStringDefinition.leftTurn + "3") || list[i] == (ResourceStringDefinition.rightTurn + "1") || list[i] == (ResourceStringDefinition.rightTurn + "2") || list[i] == (ResourceStringDefinition.rightTurn + "3"))
                    {
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        //保存或窗口关闭
        private void Radar_zone_switch_Closing(object sender, FormClosingEventArgs e)
        {
            // Asks only when DialogResult is Cancel and change differs from the attributes'
            // Change. Cancel comes from button_cancel, which is also the form's CancelButton.
            // Answering No sets e.Cancel and keeps the form open. Closing with OK never asks.
            if (DialogResult == DialogResult.Cancel && change != m_currradar_zone_switchAttributes.Change)
            {
                if (MessageBox.Show(ResourceStringDefinition.abandonChange, ResourceStringDefinition.cancelUppercase, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Adds or removes the single row labelled ResourceStringDefinition.rest in list and
        /// dataGridView_AGV1. Enable_rest_condition is stored as 1 when on and 0 when off, the
        /// reverse of the turn and backward flags.
        /// </summary>
        private void checkBox_rest_condition_CheckedChanged(object sender, EventArgs e)//静止条件checkBox状态改变
        {
            change++;
            if (checkBox_rest_condition.Checked == true)//静止条件checkBox状态为true时
            {
                //判断项目是否超限
                int itemCount = list.Count / 7 + list_forward.Count / 13;
                // The limit is below 256 because only one row is added. For example, 255 rows in
                // use pass and become 256.
                if (itemCount < 256)
                {
                    m_currradar_zone_switchAttributes.Enable_rest_condition = 1;//允许静止条件
                    // Rest_A to Rest_F start as / where the matching output box is checked,
                    // otherwise as the disabled text.
                    if (checkBox_A.Checked == true)
                    {
                        m_currradar_zone_switchAttributes.Rest_A = "/";
                    }
                    else
                    {
                        m_currradar_zone_switchAttributes.Rest_A = ResourceStringDefinition.notEnabled;
                    }
                    if (checkBox_B.Checked == true)
                    {
                        m_currradar_zone_switchAttributes.Rest_B = "/";
                    }
                    else
                    {
                        m_currradar_zone_switchAttributes.Rest_B = ResourceStringDefinition.notEnabled;
                    }
                    if (checkBox_C.Checked == true)
                    {
                        m_currradar_zone_switchAttributes.Rest_C = "/";
                    }
                    else
                    {
                        m_currradar_zone_switchAttributes.Rest_C = ResourceStringDefinition.notEnabled;
                    }
                    if (checkBox_D.Checked == true)
                    {
                        m_currradar_zone_switchAttributes.Rest_D = "/";
                    }
                    else
                    {
                        m_currradar_zone_switchAttributes.Rest_D = ResourceStringDefinition.notEnabled;
                    }
                    if (checkBox_E.Checked == true)
                    {
                        m_currradar_zone_switchAttributes.Rest_E = "/";
                    }
                    else
                    {
                        m_currradar_zone_switchAttributes.Rest_E = ResourceStringDefinition.notEnabled;
                    }
                    if (checkBox_F.Checked == true)
                    {
                        m_currradar_zone_switchAttributes.Rest_F = "/";
                    }
                    else
                    {
                        m_currradar_zone_switchAttributes.Rest_F = ResourceStringDefinition.notEnabled;
                    }
                    // The block is appended at the end of list, so after the refill below the rest
                    // row is the last grid row.
                    list.Add(ResourceStringDefinition.rest);
                    list.Add(m_currradar_zone_switchAttributes.Rest_A);
                    list.Add(m_currradar_zone_switchAttributes.Rest_B);
                    list.Add(m_currradar_zone_switchAttributes.Rest_C);
                    list.Add(m_currradar_zone_switchAttributes.Rest_D);
                    list.Add(m_currradar_zone_switchAttributes.Rest_E);
                    list.Add(m_currradar_zone_switchAttributes.Rest_F);
                    List<string> Interface = new List<string>();
                    Interface = list;
                    dataGridView_AGV1.Rows.Clear();
                    for (int i = 0; i < list.Count / 7; i++)
                    {
                        DataGridViewRow currow0 = new DataGridViewRow();
                        dataGridView_AGV1.Rows.Add(currow0);
                    }
                    int cur0 = 0, cur1 = 1, cur3 = 2, cur4 = 3, cur5 = 4, cur6 = 5, cur7 = 6;
                    for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                    {
                        dataGridView_AGV1.Rows[i].Cells[0].Value = Interface[cur0];
                        dataGridView_AGV1.Rows[i].Cells[1].Value = Interface[cur1];
                        dataGridView_AGV1.Rows[i].Cells[2].Value = Interface[cur3];
                        dataGridView_AGV1.Rows[i].Cells[3].Value = Interface[cur4];
                        dataGridView_AGV1.Rows[i].Cells[4].Value = Interface[cur5];
                        dataGridView_AGV1.Rows[i].Cells[5].Value = Interface[cur6];
                        dataGridView_AGV1.Rows[i].Cells[6].Value = Interface[cur7];
                        cur0 = cur0 + 7;
                        cur1 = cur1 + 7;
                        cur3 = cur3 + 7;
                        cur4 = cur4 + 7;
                        cur5 = cur5 + 7;
                        cur6 = cur6 + 7;
                        cur7 = cur7 + 7;
                    }
                }
                else
                {
                    // Over the limit the box is unchecked. That re-enters this handler's removal
                    // branch and stores Enable_rest_condition as 0.
                    checkBox_rest_condition.Checked = false;
                    m_currradar_zone_switchAttributes.Enable_rest_condition = 0;
                }
            }
            else                                                                      //静止条件checkBox状态为false时
            {
                // Removal deletes grid rows labelled rest. In list, seven RemoveAt calls at the
                // label's index drop the label and its six values.
                m_currradar_zone_switchAttributes.Enable_rest_condition = 0;
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    string s1 = dataGridView_AGV1.Rows[i].Cells[0].Value.ToString();
                    if (s1 == ResourceStringDefinition.rest)
                    {
                        dataGridView_AGV1.Rows.Remove(dataGridView_AGV1.Rows[i]);
                    }
                }
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] == ResourceStringDefinition.rest)
                    {
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove scheme as the rest row, for the row labelled
        /// ResourceStringDefinition.backward, with no row limit check. Enable_backward is stored as
        /// 0 when on and 1 when off.
        /// </summary>
        private void checkBox_backward_CheckedChanged(object sender, EventArgs e)//反向checkBox状态改变
        {
            change++;
            if (checkBox_backward.Checked == true)//反向checkBox状态为true时
            {
                // Backward_A to Backward_F start as / or the disabled text, following the output
                // boxes. They then go into list as one seven-string block.
                m_currradar_zone_switchAttributes.Enable_backward = 0;//允许反向
                if (checkBox_A.Checked == true)
                {
                    m_currradar_zone_switchAttributes.Backward_A = "/";
                }
                else
                {
                    m_currradar_zone_switchAttributes.Backward_A = ResourceStringDefinition.notEnabled;
                }
                if (checkBox_B.Checked == true)
                {
                    m_currradar_zone_switchAttributes.Backward_B = "/";
                }
                else
                {
                    m_currradar_zone_switchAttributes.Backward_B = ResourceStringDefinition.notEnabled;
                }
                if (checkBox_C.Checked == true)
                {
                    m_currradar_zone_switchAttributes.Backward_C = "/";
                }
                else
                {
                    m_currradar_zone_switchAttributes.Backward_C = ResourceStringDefinition.notEnabled;
                }
                if (checkBox_D.Checked == true)
                {
                    m_currradar_zone_switchAttributes.Backward_D = "/";
                }
                else
                {
                    m_currradar_zone_switchAttributes.Backward_D = ResourceStringDefinition.notEnabled;
                }
                if (checkBox_E.Checked == true)
                {
                    m_currradar_zone_switchAttributes.Backward_E = "/";
                }
                else
                {
                    m_currradar_zone_switchAttributes.Backward_E = ResourceStringDefinition.notEnabled;
                }
                if (checkBox_F.Checked == true)
                {
                    m_currradar_zone_switchAttributes.Backward_F = "/";
                }
                else
                {
                    m_currradar_zone_switchAttributes.Backward_F = ResourceStringDefinition.notEnabled;
                }
                list.Add(ResourceStringDefinition.backward);
                list.Add(m_currradar_zone_switchAttributes.Backward_A);
                list.Add(m_currradar_zone_switchAttributes.Backward_B);
                list.Add(m_currradar_zone_switchAttributes.Backward_C);
                list.Add(m_currradar_zone_switchAttributes.Backward_D);
                list.Add(m_currradar_zone_switchAttributes.Backward_E);
                list.Add(m_currradar_zone_switchAttributes.Backward_F);
                List<string> Interface = new List<string>();
                Interface = list;
                // Rebuilds the named-row grid from the extended list with the same seven-per-row
                // walk; Interface is that same list object.
                dataGridView_AGV1.Rows.Clear();
                for (int i = 0; i < list.Count / 7; i++)
                {
                    DataGridViewRow currow0 = new DataGridViewRow();
                    dataGridView_AGV1.Rows.Add(currow0);
                }
                int cur0 = 0, cur1 = 1, cur3 = 2, cur4 = 3, cur5 = 4, cur6 = 5, cur7 = 6;
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    dataGridView_AGV1.Rows[i].Cells[0].Value = Interface[cur0];
                    dataGridView_AGV1.Rows[i].Cells[1].Value = Interface[cur1];
                    dataGridView_AGV1.Rows[i].Cells[2].Value = Interface[cur3];
                    dataGridView_AGV1.Rows[i].Cells[3].Value = Interface[cur4];
                    dataGridView_AGV1.Rows[i].Cells[4].Value = Interface[cur5];
                    dataGridView_AGV1.Rows[i].Cells[5].Value = Interface[cur6];
                    dataGridView_AGV1.Rows[i].Cells[6].Value = Interface[cur7];
                    cur0 = cur0 + 7;
                    cur1 = cur1 + 7;
                    cur3 = cur3 + 7;
                    cur4 = cur4 + 7;
                    cur5 = cur5 + 7;
                    cur6 = cur6 + 7;
                    cur7 = cur7 + 7;
                }
            }
            else                                                                      //反向checkBox状态为false时
            {
                // Removal deletes grid rows labelled backward and cuts the label plus its six
                // values out of list.
                m_currradar_zone_switchAttributes.Enable_backward = 1;
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    string s1 = dataGridView_AGV1.Rows[i].Cells[0].Value.ToString();
                    if (s1 == ResourceStringDefinition.backward)
                    {
                        dataGridView_AGV1.Rows.Remove(dataGridView_AGV1.Rows[i]);
                    }
                }
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] == ResourceStringDefinition.backward)
                    {
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                        list.RemoveAt(i);
                    }
                }
            }

        }

        //添加
        private void button_add_Click(object sender, EventArgs e)
        {
            //判断项目是否超限
            int itemCount = list.Count / 7 + list_forward.Count / 13;
            // Adds one forward rule only when fewer than 256 named and forward rows are in use. At
            // 256 the click does nothing and no edit is counted.
            if (itemCount < 256)
            {
                change++;
                System.Data.DataRow newRow = table.NewRow();

                // Enabled conditions start at 0 and disabled ones at the disabled text. Each start
                // value is an item of the combo list LoadPage gives that case.
                if (checkBox_condition1.Checked == true)
                {
                    newRow["condition1"] = "0";
                }
                else
                {
                    newRow["condition1"] = ResourceStringDefinition.notEnabled;
                }
                if (checkBox_condition2.Checked == true)
                {
                    newRow["condition2"] = "0";
                }
                else
                {
                    newRow["condition2"] = ResourceStringDefinition.notEnabled;
                }
                if (checkBox_condition3.Checked == true)
                {
                    newRow["condition3"] = "0";
                }
                else
                {
                    newRow["condition3"] = ResourceStringDefinition.notEnabled;
                }
                if (checkBox_condition4.Checked == true)
                {
                    newRow["condition4"] = "0";
                }
                else
                {
                    newRow["condition4"] = ResourceStringDefinition.notEnabled;
                }
                // New rules start on velocity segment 1, which is an item of the segment list
                // whenever Velocity_segment_number is at least 1.
                newRow["velocity_segment"] = "1";

                // Outputs start at / for checked output columns and at the disabled text
                // otherwise, the same rule the column checkbox handlers apply.
                if (checkBox_A.Checked == true)
                {
                    newRow["forward_A"] = "/";
                }
                else
                {
                    newRow["forward_A"] = ResourceStringDefinition.notEnabled;
                }
                if (checkBox_B.Checked == true)
                {
                    newRow["forward_B"] = "/";
                }
                else
                {
                    newRow["forward_B"] = ResourceStringDefinition.notEnabled;
                }
                if (checkBox_C.Checked == true)
                {
                    newRow["forward_C"] = "/";
                }
                else
                {
                    newRow["forward_C"] = ResourceStringDefinition.notEnabled;
                }
                if (checkBox_D.Checked == true)
                {
                    newRow["forward_D"] = "/";
                }
                else
                {
                    newRow["forward_D"] = ResourceStringDefinition.notEnabled;
                }
                if (checkBox_E.Checked == true)
                {
                    newRow["forward_E"] = "/";
                }
                else
                {
                    newRow["forward_E"] = ResourceStringDefinition.notEnabled;
                }
                if (checkBox_F.Checked == true)
                {
                    newRow["forward_F"] = "/";
                }
                else
                {
                    newRow["forward_F"] = ResourceStringDefinition.notEnabled;
                }

                // The remark starts empty and the delete column shows -.
                newRow["remark"] = "";
                newRow["delete"] = "-";
                // The row goes to the end of table, so it lands on the last page.
                table.Rows.Add(newRow);

                // list_forward is rebuilt so it includes the new row.
                list_forward = new List<string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        list_forward.Add(Convert.ToString(table.Rows[i][j]));
                    }
                }

                // The page count is recomputed but currentPage is kept. For example, with 20 rules
                // on page 1, the 21st lands on a new page 2 and is not shown until the user moves
                // there.
                recordCount = table.Rows.Count;
                pageCount = recordCount / pageSize;
                if (recordCount % pageSize > 0)
                    pageCount++;

                LoadPage();
            }
        }

        //删除
        private void dataGridView_forward_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //删除
            if (e.ColumnIndex == 12 && e.RowIndex != -1)
            {
                // Column 12 is the delete button. The grid row is removed first, then the table
                // row at the page-adjusted index; for example, row 4 on page 2 removes table row
                // 24.
                dataGridView_forward.Rows.RemoveAt(e.RowIndex);
                dataGridView_forward.Refresh();
                dataGridView_forward.Invalidate();
                dataGridView_forward.Refresh();
                dataGridView_forward.Invalidate();
                dataGridView_forward.Refresh();
                dataGridView_forward.Invalidate();

                table.Rows.RemoveAt((currentPage - 1) * pageSize + e.RowIndex);
                // recordCount is decremented rather than recounted, and pageCount is recomputed.
                // For example, 41 rows on 3 pages become 40 rows on 2 pages.
                recordCount--;
                pageCount = recordCount / pageSize;
                if (recordCount % pageSize > 0)
                    pageCount++;
                // With no rows left, pageCount is set to currentPage. Deleting the last rule on
                // page 1 then shows 1 / 1 and not 1 / 0.
                if (pageCount == 0)
                {
                    pageCount = currentPage;
                }
                // The page reloads only when table has more rows than the grid still shows.
                // Deleting from page 1 of 25 rows reloads rows 0 to 19, pulling row 20 up.
                // Deleting the only row on page 3 of 41 leaves currentPage 3 above pageCount 2,
                // and LoadPage clamps it to page 2. On a single complete page nothing reloads.
                if (table.Rows.Count > dataGridView_forward.Rows.Count)
                {
                    LoadPage();
                }
                // Labels are written here too because the no-reload path skips LoadPage.
                labPageIndex.Text = ResourceStringDefinition.currPage + currentPage.ToString() + " / " + pageCount.ToString();
                labRecordCount.Text = ResourceStringDefinition.rowCount + recordCount.ToString() + ResourceStringDefinition.rowLowercase;

                change = change + 1;
                // list_forward is rebuilt so the deleted rule is gone from it.
                list_forward = new List<string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        list_forward.Add(Convert.ToString(table.Rows[i][j]));
                    }
                }
            }
            //A列点击
            if (e.ColumnIndex == 5 && e.RowIndex != -1 && checkBox_A.Checked == true)
            {
                // Clicking column 5 (output A) while the A box is checked cycles the value: /
                // becomes 0, 0 becomes 1, and anything else becomes /, including the disabled
                // text. The backgrounds are blue, green and yellow. The new value goes into both
                // the cell and the table row at the page-adjusted index.
                change++;
                if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[5].Value) == "/")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[5].Value = "0";
                    dataGridView_forward.Rows[e.RowIndex].Cells[5].Style.BackColor = Color.Green;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][5] = "0";
                }
                else if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[5].Value) == "0")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[5].Value = "1";
                    dataGridView_forward.Rows[e.RowIndex].Cells[5].Style.BackColor = Color.Yellow;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][5] = "1";
                }
                else
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[5].Value = "/";
                    dataGridView_forward.Rows[e.RowIndex].Cells[5].Style.BackColor = Color.Blue;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][5] = "/";
                }
                // list_forward follows table after each click.
                list_forward = new List<string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        list_forward.Add(Convert.ToString(table.Rows[i][j]));
                    }
                }
            }
            //B列点击
            if (e.ColumnIndex == 6 && e.RowIndex != -1 && checkBox_B.Checked == true)
            {
                // Column 6 (output B), same cycle and colours, active only while the B box is
                // checked.
                change++;
                if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[6].Value) == "/")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[6].Value = "0";
                    dataGridView_forward.Rows[e.RowIndex].Cells[6].Style.BackColor = Color.Green;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][6] = "0";
                }
                else if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[6].Value) == "0")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[6].Value = "1";
                    dataGridView_forward.Rows[e.RowIndex].Cells[6].Style.BackColor = Color.Yellow;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][6] = "1";
                }
                else
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[6].Value = "/";
                    dataGridView_forward.Rows[e.RowIndex].Cells[6].Style.BackColor = Color.Blue;
                    table.Rows[(currentPage - 1) * pageSize + e.RowIndex][6] = "/";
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
            //C列点击
            if (e.ColumnIndex == 7 && e.RowIndex != -1 && checkBox_C.Checked == true)
            {
                // Column 7 (output C), same cycle, active only while the C box is checked.
                change++;
                if (Convert.ToString(dataGridView_forward.Rows[e.RowIndex].Cells[7].Value) == "/")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[7].Value = "0";
                    dataGridView_forward.Rows[e.RowIndex].Cells[7].Style.BackColor = Color.Green;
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
            //D列点击
            if (e.ColumnIndex == 8 && e.RowIndex != -1 && checkBox_D.Checked == true)
            {
                // Column 8 (output D), same cycle, active only while the D box is checked.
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
            //E列点击
            if (e.ColumnIndex == 9 && e.RowIndex != -1 && checkBox_E.Checked == true)
            {
                // Column 9 (output E), same cycle, active only while the E box is checked.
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
            //F列点击
            if (e.ColumnIndex == 10 && e.RowIndex != -1 && checkBox_F.Checked == true)
            {
                // Column 10 (output F), same cycle, active only while the F box is checked.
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
        }

        /// <summary>
        /// Cycles output cells of the named-row grid. Columns 1 to 6 are A to F, each active only
        /// while its box is checked, and / becomes 0, 0 becomes 1, anything else becomes /. Only
        /// the grid cell changes here; list follows through dataGridView_AGV1_CellValueChanged. The
        /// Rest_*, Backward_*, Left*_* and Right*_* attribute fields are not written.
        /// </summary>
        private void dataGridView_AGV1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //A1列点击
            if (e.ColumnIndex == 1 && e.RowIndex != -1 && checkBox_A.Checked == true)
            {
                // Output A, column 1.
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
            //B1列点击
            if (e.ColumnIndex == 2 && e.RowIndex != -1 && checkBox_B.Checked == true)
            {
                // Output B, column 2.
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
            //C1列点击
            if (e.ColumnIndex == 3 && e.RowIndex != -1 && checkBox_C.Checked == true)
            {
                // Output C, column 3.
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
            //D1列点击
            if (e.ColumnIndex == 4 && e.RowIndex != -1 && checkBox_D.Checked == true)
            {
                // Output D, column 4.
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
            //E1列点击
            if (e.ColumnIndex == 5 && e.RowIndex != -1 && checkBox_E.Checked == true)
            {
                // Output E, column 5.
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
            //F1列点击
            if (e.ColumnIndex == 6 && e.RowIndex != -1 && checkBox_F.Checked == true)
            {
                // Output F, column 6.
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
        }

        //A列使能状态变化
        private void checkBox_A_CheckedChanged(object sender, EventArgs e)
        {
            // Switching output A resets the whole output: the named-row grid, the visible forward
            // page and every table row. Values become / with blue when checked, or the disabled
            // text with gray when unchecked, which discards earlier 0 and 1 choices. A and B store
            // no attribute flag.
            change++;
            if (checkBox_A.Checked == true)
            {
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_A"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_A"].Style.BackColor = Color.Blue;
                }
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_forward.Rows[i].Cells["Column_forward_A"]).Value = "/";
                    dataGridView_forward.Rows[i].Cells["Column_forward_A"].Style.BackColor = Color.Blue;
                }
                // table is updated separately because the forward grid holds only the current
                // page.
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["forward_A"] = "/";
                }
            }
            else
            {
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_A"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_A"].Style.BackColor = Color.Gray;
                }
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
            // list_forward is rebuilt from the updated table; list follows the grid through its
            // change handler.
            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
        }

        //B列使能状态变化
        private void checkBox_B_CheckedChanged(object sender, EventArgs e)
        {
            // Same reset for output B: Column_B, Column_forward_B and table column forward_B. No
            // flag is stored.
            change++;
            if (checkBox_B.Checked == true)
            {
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_B"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_B"].Style.BackColor = Color.Blue;
                }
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
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_B"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_B"].Style.BackColor = Color.Gray;
                }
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

        //C列使能状态变化
        private void checkBox_C_CheckedChanged(object sender, EventArgs e)
        {
            // Same reset for output C. Unlike A and B, it also stores Enable_C as 1 when checked
            // and 0 when not.
            change++;
            if (checkBox_C.Checked == true)
            {
                m_currradar_zone_switchAttributes.Enable_C = 1;
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_C"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_C"].Style.BackColor = Color.Blue;
                }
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
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_C"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_C"].Style.BackColor = Color.Gray;
                }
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

        //D列使能状态变化
        private void checkBox_D_CheckedChanged(object sender, EventArgs e)
        {
            // Same reset for output D, storing Enable_D as 1 when checked and 0 when not.
            change++;
            if (checkBox_D.Checked == true)
            {
                m_currradar_zone_switchAttributes.Enable_D = 1;
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_D"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_D"].Style.BackColor = Color.Blue;
                }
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
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_D"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_D"].Style.BackColor = Color.Gray;
                }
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

        //E列使能状态变化
        private void checkBox_E_CheckedChanged(object sender, EventArgs e)
        {
            // Same reset for output E, storing Enable_E as 1 when checked and 0 when not.
            change++;
            if (checkBox_E.Checked == true)
            {
                m_currradar_zone_switchAttributes.Enable_E = 1;
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_E"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_E"].Style.BackColor = Color.Blue;
                }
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
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_E"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_E"].Style.BackColor = Color.Gray;
                }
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

        //F列使能状态变化
        private void checkBox_F_CheckedChanged(object sender, EventArgs e)
        {
            // Same reset for output F, storing Enable_F as 1 when checked and 0 when not.
            change++;
            if (checkBox_F.Checked == true)
            {
                m_currradar_zone_switchAttributes.Enable_F = 1;
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_F"]).Value = "/";
                    dataGridView_AGV1.Rows[i].Cells["Column_F"].Style.BackColor = Color.Blue;
                }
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
                for (int i = 0; i < dataGridView_AGV1.Rows.Count; i++)
                {
                    ((DataGridViewButtonCell)dataGridView_AGV1.Rows[i].Cells["Column_F"]).Value = ResourceStringDefinition.notEnabled;
                    dataGridView_AGV1.Rows[i].Cells["Column_F"].Style.BackColor = Color.Gray;
                }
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


        //首页
        private void btnFirst_Click(object sender, EventArgs e)
        {
            //如果正多行选择下拉框关闭要刷新一下
            if (checkBox_condition1.Checked == false)
            {
                // While condition 1 is off, every visible condition-1 cell gets the three-item
                // list ending in the disabled text, and that text as its value, before the page
                // changes.
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    string[] a = { "0", "1", ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).DataSource = a;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).Value = ResourceStringDefinition.notEnabled;
                }
            }
            // Nothing happens with no records or when already on page 1.
            if (recordCount == 0)
            {
                return;
            }
            if (currentPage == 1)
            {
                return;
            }
            // Jumps to page 1 and rebuilds the grid. The two Refresh and Invalidate pairs repaint
            // it, including the page-based row numbers.
            currentPage = 1;
            LoadPage();
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
        }

        //上一页
        private void btnPrev_Click(object sender, EventArgs e)
        {
            //如果正多行选择下拉框关闭要刷新一下
            if (checkBox_condition1.Checked == false)
            {
                // Same condition-1 preparation as the first-page button.
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    string[] a = { "0", "1", ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).DataSource = a;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).Value = ResourceStringDefinition.notEnabled;
                }
            }
            if (recordCount == 0)
            {
                return;
            }
            // Stops at page 1; otherwise it steps back one page and reloads.
            if (currentPage == 1)
            {
                return;
            }
            currentPage--;
            LoadPage();
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
        }

        //下一页
        private void btnNext_Click(object sender, EventArgs e)
        {
            //如果正多行选择下拉框关闭要刷新一下
            if (checkBox_condition1.Checked == false)
            {
                // Same condition-1 preparation as the first-page button.
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    string[] a = { "0", "1", ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).DataSource = a;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).Value = ResourceStringDefinition.notEnabled;
                }
            }
            if (recordCount == 0)
            {
                return;
            }
            // Stops at the last page, pageCount being the ceiling of recordCount / pageSize;
            // otherwise it steps forward one page.
            if (currentPage == pageCount)
            {
                return;
            }
            currentPage++;
            LoadPage();
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
        }

        //尾页
        private void btnLast_Click(object sender, EventArgs e)
        {
            //如果正多行选择下拉框关闭要刷新一下
            if (checkBox_condition1.Checked == false)
            {
                // Same condition-1 preparation as the first-page button.
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    string[] a = { "0", "1", ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).DataSource = a;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).Value = ResourceStringDefinition.notEnabled;
                }
            }
            if (recordCount == 0)
            {
                return;
            }
            if (currentPage == pageCount)
            {
                return;
            }
            // Jumps to the last page; for 45 records that is page 3, showing rows 40 to 44.
            currentPage = pageCount;
            LoadPage();
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
        }

        //使能条件1
        private void checkBox_condition1_CheckedChanged(object sender, EventArgs e)
        {
            // Turning condition 1 on stores Enable_condition1 as 0 and gives each visible cell the
            // two-item list with value 0. It also makes column 0 editable and sets condition1 to 0
            // in every table row, so earlier choices reset.
            change++;
            if (checkBox_condition1.Checked == true)
            {
                m_currradar_zone_switchAttributes.Enable_condition1 = 0;
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    string[] a = { "0", "1" };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).DataSource = a;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).Value = "0";
                }
                dataGridView_forward.Columns[0].ReadOnly = false;
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition1"] = "0";
                }
            }
            else
            {
                // Turning it off stores 1 and makes column 0 read-only. It also limits each
                // visible cell to the single disabled-text item and writes that text into every
                // table row.
                m_currradar_zone_switchAttributes.Enable_condition1 = 1;
                dataGridView_forward.Columns[0].ReadOnly = true;
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    string[] a = { ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).DataSource = a;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition1"]).Value = ResourceStringDefinition.notEnabled;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition1"] = ResourceStringDefinition.notEnabled;
                }
                // When this leaves all four conditions off, any rule on velocity segment All is
                // moved to segment 1, both in the visible cells and in every table row. All is
                // therefore kept only while some condition is on.
                if (checkBox_condition1.Checked == false && checkBox_condition2.Checked == false && checkBox_condition3.Checked == false && checkBox_condition4.Checked == false)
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
            }
            // list_forward is rebuilt after table changed.
            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
        }

        //使能条件2
        private void checkBox_condition2_CheckedChanged(object sender, EventArgs e)
        {
            // Same as condition 1, for Enable_condition2, grid column 1 and table column
            // condition2.
            change++;
            if (checkBox_condition2.Checked == true)
            {
                m_currradar_zone_switchAttributes.Enable_condition2 = 0;
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    string[] a = { "0", "1" };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition2"]).DataSource = a;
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
                m_currradar_zone_switchAttributes.Enable_condition2 = 1;
                dataGridView_forward.Columns[1].ReadOnly = true;
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    string[] a = { ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition2"]).DataSource = a;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition2"]).Value = ResourceStringDefinition.notEnabled;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition2"] = ResourceStringDefinition.notEnabled;
                }
                // Same All-to-1 rule when the last condition is turned off.
                if (checkBox_condition1.Checked == false && checkBox_condition2.Checked == false && checkBox_condition3.Checked == false && checkBox_condition4.Checked == false)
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
            }
            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
        }

        //使能条件3
        private void checkBox_condition3_CheckedChanged(object sender, EventArgs e)
        {
            // Same as condition 1, for Enable_condition3, grid column 2 and table column
            // condition3.
            change++;
            if (checkBox_condition3.Checked == true)
            {
                m_currradar_zone_switchAttributes.Enable_condition3 = 0;
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    string[] a = { "0", "1" };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition3"]).DataSource = a;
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
                    string[] a = { ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition3"]).DataSource = a;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition3"]).Value = ResourceStringDefinition.notEnabled;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition3"] = ResourceStringDefinition.notEnabled;
                }
                // Same All-to-1 rule when the last condition is turned off.
                if (checkBox_condition1.Checked == false && checkBox_condition2.Checked == false && checkBox_condition3.Checked == false && checkBox_condition4.Checked == false)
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
            }
            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
        }

        //使能条件4
        private void checkBox_condition4_CheckedChanged(object sender, EventArgs e)
        {
            // Same as condition 1, for Enable_condition4, grid column 3 and table column
            // condition4.
            change++;
            if (checkBox_condition4.Checked == true)
            {
                m_currradar_zone_switchAttributes.Enable_condition4 = 0;
                for (int i = 0; i < dataGridView_forward.Rows.Count; i++)
                {
                    string[] a = { "0", "1" };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition4"]).DataSource = a;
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
                    string[] a = { ResourceStringDefinition.notEnabled };
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition4"]).DataSource = a;
                    ((DataGridViewComboBoxCell)dataGridView_forward.Rows[i].Cells["Column_condition4"]).Value = ResourceStringDefinition.notEnabled;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["condition4"] = ResourceStringDefinition.notEnabled;
                }
                // Same All-to-1 rule when the last condition is turned off.
                if (checkBox_condition1.Checked == false && checkBox_condition2.Checked == false && checkBox_condition3.Checked == false && checkBox_condition4.Checked == false)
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
            }
            list_forward = new List<string>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    list_forward.Add(Convert.ToString(table.Rows[i][j]));
                }
            }
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
            dataGridView_forward.Refresh();
            dataGridView_forward.Invalidate();
        }

        //速段列设置为 ALL 时,条件及输出必需全部为有效
        private void dataGridView_forward_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // While all four conditions are off, formatting a velocity-segment cell (column 4)
            // whose shown value is All sets its value to 1.
            if (dataGridView_forward.Rows.Count >= 0 && e.RowIndex != -1 && e.ColumnIndex == 4 && checkBox_condition1.Checked == false && checkBox_condition2.Checked == false && checkBox_condition3.Checked == false && checkBox_condition4.Checked == false)
            {
                object obj = dataGridView_forward.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;
                if (obj.ToString() == "All")
                {
                    dataGridView_forward.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                }
            }
        }

        //使能正向
        private void checkBox_forward_CheckedChanged(object sender, EventArgs e)
        {
            // Turning forward rules on stores Enable_forward as 0 and enables the condition boxes
            // and the add button.
            change++;
            if (checkBox_forward.Checked == true)
            {
                m_currradar_zone_switchAttributes.Enable_forward = 0;
                checkBox_condition1.Enabled = true;
                checkBox_condition2.Enabled = true;
                checkBox_condition3.Enabled = true;
                checkBox_condition4.Enabled = true;
                button_add.Enabled = true;
            }
            else
            {
                // Turning them off stores 1 and disables those controls. It also empties the grid,
                // list_forward and table and sets both counts to 0.
                m_currradar_zone_switchAttributes.Enable_forward = 1;
                checkBox_condition1.Enabled = false;
                checkBox_condition2.Enabled = false;
                checkBox_condition3.Enabled = false;
                checkBox_condition4.Enabled = false;
                button_add.Enabled = false;
                dataGridView_forward.Rows.Clear();

                list_forward = new List<string>();
                table.Rows.Clear();
                recordCount = 0;
                pageCount = 0;
            }
            // In both branches all four condition boxes end unchecked. Each box that was checked
            // runs its handler, which writes the disabled text into table; after turning forward
            // off, table is already empty.
            checkBox_condition1.Checked = false;
            checkBox_condition2.Checked = false;
            checkBox_condition3.Checked = false;
            checkBox_condition4.Checked = false;
        }

        //多行选择速段下拉框清除All选项
        private void dataGridView_forward_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // When the editor for a velocity-segment cell (column 4) appears,
            // comboBox_SelectedIndexChanged is attached to its combo box, so that picking All can
            // be undone.
            if (dataGridView_forward.CurrentCell.ColumnIndex == 4 && dataGridView_forward.CurrentCell.RowIndex != -1)
            {
                if (e.Control is System.Windows.Forms.ComboBox)
                {
                    (e.Control as System.Windows.Forms.ComboBox).SelectedIndexChanged += new System.EventHandler(comboBox_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// If All is picked while every condition is off, the selection is set back to 1.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // sender is the editing combo box that dataGridView_forward_EditingControlShowing
            // attached this handler to.
            System.Windows.Forms.ComboBox cb = sender as System.Windows.Forms.ComboBox;
            if (cb.SelectedItem == (object)"All")
            {
                if (checkBox_condition1.Checked == false && checkBox_condition2.Checked == false && checkBox_condition3.Checked == false && checkBox_condition4.Checked == false)
                {
                    cb.SelectedItem = "1";
                }
            }
        }

        /// <summary>
        /// Standard form cleanup: disposes the designer container when disposing managed resources,
        /// then lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Every checkbox starts checked and condition 1's column starts
        /// read-only; this state decides which handlers run when SetRadar_zone_switch sets the
        /// boxes. panel1 holds every control. button_cancel returns Cancel and is also the form's
        /// CancelButton. Cell, paint, editing, load and closing events are wired to the handlers
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Radar_zone_switch));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_AGV1 = new System.Windows.Forms.DataGridView();
            this.Column_AGV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_A = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_B = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_C = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_D = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_E = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_F = new System.Windows.Forms.DataGridViewButtonColumn();
            this.checkBox_turn_left = new System.Windows.Forms.CheckBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.dataGridView_forward = new System.Windows.Forms.DataGridView();
            this.Column_condition1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_condition2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_condition3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_condition4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_velocity_segment = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_forward_A = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_forward_B = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_forward_C = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_forward_D = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_forward_E = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_forward_F = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.checkBox_rest_condition = new System.Windows.Forms.CheckBox();
            this.checkBox_backward = new System.Windows.Forms.CheckBox();
            this.button_add = new System.Windows.Forms.Button();
            this.checkBox_B = new System.Windows.Forms.CheckBox();
            this.checkBox_A = new System.Windows.Forms.CheckBox();
            this.checkBox_E = new System.Windows.Forms.CheckBox();
            this.checkBox_D = new System.Windows.Forms.CheckBox();
            this.checkBox_C = new System.Windows.Forms.CheckBox();
            this.checkBox_F = new System.Windows.Forms.CheckBox();
            this.labPageIndex = new System.Windows.Forms.Label();
            this.labRecordCount = new System.Windows.Forms.Label();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnFirst = new System.Windows.Forms.Button();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.checkBox_condition1 = new System.Windows.Forms.CheckBox();
            this.checkBox_condition2 = new System.Windows.Forms.CheckBox();
            this.checkBox_condition3 = new System.Windows.Forms.CheckBox();
            this.checkBox_condition4 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_forward = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AGV1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_forward)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_AGV1
            // 
            resources.ApplyResources(this.dataGridView_AGV1, "dataGridView_AGV1");
            this.dataGridView_AGV1.AllowUserToAddRows = false;
            this.dataGridView_AGV1.AllowUserToOrderColumns = true;
            this.dataGridView_AGV1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_AGV1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_AGV1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_AGV1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_AGV,
            this.Column_A,
            this.Column_B,
            this.Column_C,
            this.Column_D,
            this.Column_E,
            this.Column_F});
            this.dataGridView_AGV1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView_AGV1.Name = "dataGridView_AGV1";
            this.dataGridView_AGV1.RowTemplate.Height = 23;
            this.dataGridView_AGV1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_AGV1_CellClick);
            this.dataGridView_AGV1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_AGV1_CellValueChanged);
            this.dataGridView_AGV1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            // 
            // Column_AGV
            // 
            resources.ApplyResources(this.Column_AGV, "Column_AGV");
            this.Column_AGV.Name = "Column_AGV";
            this.Column_AGV.ReadOnly = true;
            this.Column_AGV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // checkBox_turn_left
            // 
            resources.ApplyResources(this.checkBox_turn_left, "checkBox_turn_left");
            this.checkBox_turn_left.Checked = true;
            this.checkBox_turn_left.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_turn_left.Name = "checkBox_turn_left";
            this.checkBox_turn_left.UseVisualStyleBackColor = true;
            this.checkBox_turn_left.CheckedChanged += new System.EventHandler(this.checkBox_turn_left_CheckedChanged);
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.BackColor = System.Drawing.SystemColors.Control;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_cancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.BackColor = System.Drawing.SystemColors.Control;
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_ok.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // dataGridView_forward
            // 
            resources.ApplyResources(this.dataGridView_forward, "dataGridView_forward");
            this.dataGridView_forward.AllowUserToAddRows = false;
            this.dataGridView_forward.AllowUserToOrderColumns = true;
            this.dataGridView_forward.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_forward.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_forward.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_forward.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_condition1,
            this.Column_condition2,
            this.Column_condition3,
            this.Column_condition4,
            this.Column_velocity_segment,
            this.Column_forward_A,
            this.Column_forward_B,
            this.Column_forward_C,
            this.Column_forward_D,
            this.Column_forward_E,
            this.Column_forward_F,
            this.Column_remark,
            this.Column_delete});
            this.dataGridView_forward.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView_forward.GridColor = System.Drawing.Color.CornflowerBlue;
            this.dataGridView_forward.Name = "dataGridView_forward";
            this.dataGridView_forward.RowTemplate.Height = 27;
            this.dataGridView_forward.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_forward_CellClick);
            this.dataGridView_forward.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_forward_CellValueChanged);
            this.dataGridView_forward.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_forward_EditingControlShowing);
            this.dataGridView_forward.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_forward_RowPostPaint);
            // 
            // Column_condition1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.Column_condition1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column_condition1.DropDownWidth = 5;
            resources.ApplyResources(this.Column_condition1, "Column_condition1");
            this.Column_condition1.Name = "Column_condition1";
            this.Column_condition1.ReadOnly = true;
            this.Column_condition1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column_condition2
            // 
            this.Column_condition2.DropDownWidth = 5;
            resources.ApplyResources(this.Column_condition2, "Column_condition2");
            this.Column_condition2.Name = "Column_condition2";
            this.Column_condition2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column_condition3
            // 
            this.Column_condition3.DropDownWidth = 5;
            resources.ApplyResources(this.Column_condition3, "Column_condition3");
            this.Column_condition3.Name = "Column_condition3";
            this.Column_condition3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column_condition4
            // 
            this.Column_condition4.DropDownWidth = 5;
            resources.ApplyResources(this.Column_condition4, "Column_condition4");
            this.Column_condition4.Name = "Column_condition4";
            this.Column_condition4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column_velocity_segment
            // 
            resources.ApplyResources(this.Column_velocity_segment, "Column_velocity_segment");
            this.Column_velocity_segment.Name = "Column_velocity_segment";
            // 
            // Column_forward_A
            // 
            resources.ApplyResources(this.Column_forward_A, "Column_forward_A");
            this.Column_forward_A.Name = "Column_forward_A";
            // 
            // Column_forward_B
            // 
            resources.ApplyResources(this.Column_forward_B, "Column_forward_B");
            this.Column_forward_B.Name = "Column_forward_B";
            // 
            // Column_forward_C
            // 
            resources.ApplyResources(this.Column_forward_C, "Column_forward_C");
            this.Column_forward_C.Name = "Column_forward_C";
            // 
            // Column_forward_D
            // 
            resources.ApplyResources(this.Column_forward_D, "Column_forward_D");
            this.Column_forward_D.Name = "Column_forward_D";
            // 
            // Column_forward_E
            // 
            resources.ApplyResources(this.Column_forward_E, "Column_forward_E");
            this.Column_forward_E.Name = "Column_forward_E";
            // 
            // Column_forward_F
            // 
            resources.ApplyResources(this.Column_forward_F, "Column_forward_F");
            this.Column_forward_F.Name = "Column_forward_F";
            // 
            // Column_remark
            // 
            resources.ApplyResources(this.Column_remark, "Column_remark");
            this.Column_remark.Name = "Column_remark";
            // 
            // Column_delete
            // 
            resources.ApplyResources(this.Column_delete, "Column_delete");
            this.Column_delete.Name = "Column_delete";
            // 
            // checkBox_rest_condition
            // 
            resources.ApplyResources(this.checkBox_rest_condition, "checkBox_rest_condition");
            this.checkBox_rest_condition.Checked = true;
            this.checkBox_rest_condition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_rest_condition.Name = "checkBox_rest_condition";
            this.checkBox_rest_condition.UseVisualStyleBackColor = true;
            this.checkBox_rest_condition.CheckedChanged += new System.EventHandler(this.checkBox_rest_condition_CheckedChanged);
            // 
            // checkBox_backward
            // 
            resources.ApplyResources(this.checkBox_backward, "checkBox_backward");
            this.checkBox_backward.Checked = true;
            this.checkBox_backward.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_backward.Name = "checkBox_backward";
            this.checkBox_backward.UseVisualStyleBackColor = true;
            this.checkBox_backward.CheckedChanged += new System.EventHandler(this.checkBox_backward_CheckedChanged);
            // 
            // button_add
            // 
            resources.ApplyResources(this.button_add, "button_add");
            this.button_add.BackColor = System.Drawing.Color.FromArgb(222, 92, 41);
            this.button_add.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.button_add.ForeColor = System.Drawing.Color.White;
            this.button_add.Name = "button_add";
            this.button_add.UseVisualStyleBackColor = false;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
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
            // checkBox_A
            // 
            resources.ApplyResources(this.checkBox_A, "checkBox_A");
            this.checkBox_A.Checked = true;
            this.checkBox_A.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_A.Name = "checkBox_A";
            this.checkBox_A.UseVisualStyleBackColor = true;
            this.checkBox_A.CheckedChanged += new System.EventHandler(this.checkBox_A_CheckedChanged);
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
            // checkBox_D
            // 
            resources.ApplyResources(this.checkBox_D, "checkBox_D");
            this.checkBox_D.Checked = true;
            this.checkBox_D.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_D.Name = "checkBox_D";
            this.checkBox_D.UseVisualStyleBackColor = true;
            this.checkBox_D.CheckedChanged += new System.EventHandler(this.checkBox_D_CheckedChanged);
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
            // checkBox_F
            // 
            resources.ApplyResources(this.checkBox_F, "checkBox_F");
            this.checkBox_F.Checked = true;
            this.checkBox_F.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_F.Name = "checkBox_F";
            this.checkBox_F.UseVisualStyleBackColor = true;
            this.checkBox_F.CheckedChanged += new System.EventHandler(this.checkBox_F_CheckedChanged);
            // 
            // labPageIndex
            // 
            resources.ApplyResources(this.labPageIndex, "labPageIndex");
            this.labPageIndex.ForeColor = System.Drawing.Color.Black;
            this.labPageIndex.Name = "labPageIndex";
            // 
            // labRecordCount
            // 
            resources.ApplyResources(this.labRecordCount, "labRecordCount");
            this.labRecordCount.ForeColor = System.Drawing.Color.Black;
            this.labRecordCount.Name = "labRecordCount";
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
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackColor = System.Drawing.SystemColors.Control;
            this.btnNext.ForeColor = System.Drawing.Color.Black;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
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
            // btnFirst
            // 
            resources.ApplyResources(this.btnFirst, "btnFirst");
            this.btnFirst.BackColor = System.Drawing.SystemColors.Control;
            this.btnFirst.ForeColor = System.Drawing.Color.Black;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // dataGridViewComboBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewComboBoxColumn1, "dataGridViewComboBoxColumn1");
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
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
            // checkBox_condition2
            // 
            resources.ApplyResources(this.checkBox_condition2, "checkBox_condition2");
            this.checkBox_condition2.Checked = true;
            this.checkBox_condition2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_condition2.Name = "checkBox_condition2";
            this.checkBox_condition2.UseVisualStyleBackColor = true;
            this.checkBox_condition2.CheckedChanged += new System.EventHandler(this.checkBox_condition2_CheckedChanged);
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
            // checkBox_condition4
            // 
            resources.ApplyResources(this.checkBox_condition4, "checkBox_condition4");
            this.checkBox_condition4.Checked = true;
            this.checkBox_condition4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_condition4.Name = "checkBox_condition4";
            this.checkBox_condition4.UseVisualStyleBackColor = true;
            this.checkBox_condition4.CheckedChanged += new System.EventHandler(this.checkBox_condition4_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.checkBox_forward);
            this.panel1.Controls.Add(this.checkBox_condition2);
            this.panel1.Controls.Add(this.labPageIndex);
            this.panel1.Controls.Add(this.checkBox_condition4);
            this.panel1.Controls.Add(this.labRecordCount);
            this.panel1.Controls.Add(this.checkBox_turn_left);
            this.panel1.Controls.Add(this.btnLast);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.checkBox_condition3);
            this.panel1.Controls.Add(this.btnPrev);
            this.panel1.Controls.Add(this.checkBox_rest_condition);
            this.panel1.Controls.Add(this.btnFirst);
            this.panel1.Controls.Add(this.checkBox_backward);
            this.panel1.Controls.Add(this.dataGridView_forward);
            this.panel1.Controls.Add(this.checkBox_condition1);
            this.panel1.Controls.Add(this.button_cancel);
            this.panel1.Controls.Add(this.checkBox_F);
            this.panel1.Controls.Add(this.button_ok);
            this.panel1.Controls.Add(this.button_add);
            this.panel1.Controls.Add(this.dataGridView_AGV1);
            this.panel1.Controls.Add(this.checkBox_B);
            this.panel1.Controls.Add(this.checkBox_D);
            this.panel1.Controls.Add(this.checkBox_A);
            this.panel1.Controls.Add(this.checkBox_C);
            this.panel1.Controls.Add(this.checkBox_E);
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBox_forward
            // 
            resources.ApplyResources(this.checkBox_forward, "checkBox_forward");
            this.checkBox_forward.Checked = true;
            this.checkBox_forward.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_forward.Name = "checkBox_forward";
            this.checkBox_forward.UseVisualStyleBackColor = true;
            this.checkBox_forward.CheckedChanged += new System.EventHandler(this.checkBox_forward_CheckedChanged);
            // 
            // Radar_zone_switch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.panel1);
            this.Name = "Radar_zone_switch";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Radar_zone_switch_Closing);
            this.Load += new System.EventHandler(this.Radar_zone_switch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AGV1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_forward)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
