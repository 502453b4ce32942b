/*
 * Shows a list of MarkerEdtBindData items in a grid, 20 rows per page, where only the custom-name
 * column can be edited. SetDataSource stores the full list, works out the page count and binds one
 * slice through LoadData. Each navigation button first copies the visible page's custom names back
 * into the full list by ID, then binds another slice. A new name is checked three times: on each
 * key press, on each text change, and when the cell is validated. The checks cover forbidden
 * characters (element rows only), empty names, and duplicate names among "Usr def" items with the
 * same owner. Hover and focus state decide when SetCellBorderStyle highlights or resets a cell,
 * and parent rows can never be edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GarroLix.Properties;
using System.Drawing;

namespace GarroLix
{
    public partial class ModuleIOUC : UserControl
    {
        /// <summary>
        /// Holds every item across all pages; the grid only ever holds one page of it, so any
        /// lookup by page row must add the page offset.
        /// </summary>
        private List<MarkerEdtBindData> _bindData = new List<MarkerEdtBindData>();
        /// <summary>
        /// Used only by LoadPageData; LoadData binds a fresh BindingList instead.
        /// </summary>
        BindingSource bindingSource = new BindingSource();

        /// <summary>
        /// One-based, so page N starts at item (N - 1) * _pageSize; page 3 starts at item 40.
        /// </summary>
        private int _currentPage = 1;
        private int _pageSize = 20;
        /// <summary>
        /// At least 1 after InitializePagination, even for an empty list, so "1 of 1" shows and the
        /// Next and Last buttons stay disabled.
        /// </summary>
        private int _totalPages;
        /// <summary>
        /// Raised once for each committed edit of a custom name, carrying the item from the full
        /// list whose CustomName was just set.
        /// </summary>
        public event EventHandler<CustomPropertyChangedEventArgs> CustomPropertyChangEvent;
        /// <summary>
        /// Row and column of the custom-name cell under the mouse, or -1 when there is none; used
        /// to keep its border while focus leaves it.
        /// </summary>
        private int lastHoverRow = -1;
        private int lastHoverCol = -1;
        /// <summary>
        /// Characters kept out of custom names, but only for rows whose IsElement is true.
        /// </summary>
        private readonly char[] forbiddenChars = { '.', '[', ']', '?', '$' };

        public ModuleIOUC()
        {
            // Must run first, because dataGridView1 is created inside InitializeComponent and
            // ConfigureDataGridViewColumns dereferences it.
            InitializeComponent();
            ConfigureDataGridViewColumns();
        }

        /// <summary>
        /// Disposes the icon image of every item in the current full list; the items keep their
        /// references to the disposed images.
        /// </summary>
        public void Destory()
        {
            if (_bindData != null)
            {
                foreach (var item in _bindData)
                {
                    item.ImgIcon.Dispose();
                }
            }
        }

        /// <summary>
        /// With refreshData false, passing the same list instance is a no-op; this is a reference
        /// check, so a list whose contents changed in place is only redisplayed when refreshData is
        /// true. Otherwise it goes back to page 1 and rebinds.
        /// </summary>
        public void SetDataSource(List<MarkerEdtBindData> data, bool refreshData)
        {
            if (refreshData == false)
            {
                if (_bindData == data)
                {
                    return;
                }
            }

            _bindData = data;
            _currentPage = 1;
            InitializePagination();
        }

        /// <summary>
        /// Subscribes the control to each item's change notifications; calling it twice on the same
        /// items adds the handler twice, since += does not skip duplicates.
        /// </summary>
        public void RegisterEvent(List<MarkerEdtBindData> bindData)
        {
            foreach (var item in bindData)
            {
                item.PropertyChanged += this.BindDataPropertyChanged;
            }
        }

        /// <summary>
        /// Builds the five columns by hand; with AutoGenerateColumns off, no other property of the
        /// items appears. The add order fixes column indexes 0 to 4, so colCustomName is index 4.
        /// </summary>
        private void ConfigureDataGridViewColumns()
        {
            // 清除默认列
            dataGridView1.Columns.Clear();

            // 关闭列表的自动生成列
            dataGridView1.AutoGenerateColumns = false;

            // Needed as well so the grid has no placeholder new row; other handlers index the
            // bound page list by row index and expect every row to have an item.
            dataGridView1.AllowUserToAddRows = false;  // 禁止用户添加行

            // 禁止行的自动调整高度模式
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

            // 设置点击时为整行选中
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // 整体设置为可编辑
            dataGridView1.ReadOnly = false;

            // 隐藏行头
            dataGridView1.RowHeadersVisible = false;

            // 取消表格边框
            dataGridView1.BorderStyle = BorderStyle.None;

            // 允许用户调整表格的列宽
            dataGridView1.AllowUserToResizeColumns = true;

            // 设置自动填充列宽
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // 禁止用户删除表格中的行
            dataGridView1.AllowUserToDeleteRows = false;

            // 禁止用户调整表格的行高
            dataGridView1.AllowUserToResizeRows = false;

            // 设置背景为白色
            dataGridView1.BackgroundColor = Color.White;

            // 设置网格线颜色为浅灰色
            dataGridView1.GridColor = Color.LightGray;

            // 设置单元格的边框样式为单线
            dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;

            // 美化表格
            #region 美化表格
            // 设置列标题的样式
            var headerStyle = new DataGridViewCellStyle(dataGridView1.ColumnHeadersDefaultCellStyle)
            {
                BackColor = Color.White,    // 设置列标题的背景颜色为白色
                ForeColor = Color.Black,   // 设置列标题的字体颜色为黑色
                Font = new Font("Segoe UI", 9, FontStyle.Bold), // 设置列标题的字体为粗体
                Alignment = DataGridViewContentAlignment.MiddleCenter,  // 设置列标题的对齐方式为居中
                Padding = new Padding(0),    // 设置列标题的边距
                SelectionBackColor = Color.White, // 设置选中时列标题的背景颜色为白色
                SelectionForeColor = Color.Black     // 设置选中时列标题的字体颜色为黑色
            };

            // EnableHeadersVisualStyles is turned off below; without that, the system theme would
            // draw the headers and ignore these colours.
            dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle; // 应用列标题的样式

            // 设置列标题的高度
            dataGridView1.ColumnHeadersHeight = 35;
            dataGridView1.EnableHeadersVisualStyles = false; // 禁用默认的列标题视觉样式

            // 设置表格单元格的默认样式
            dataGridView1.DefaultCellStyle = new DataGridViewCellStyle
            {
                BackColor = Color.White,    // 设置背景为白色
                SelectionForeColor = Color.Black, // 设置选中时字体颜色为黑色
                SelectionBackColor = Color.FromArgb(230, 230, 250), ForeColor = Color.Black,
                Padding = new Padding(2, 0, 2, 0),
                Font = dataGridView1.Font // Mono does not fall back to the grid's font for a style without one
            };

            // 设置行的模板
            dataGridView1.RowTemplate = new DataGridViewRow
            {
                Height = 30 // 设置行高为30
            };

            // The fill weights of the five columns add up to 6 + 5 + 16 + 10 + 63 = 100, so in
            // Fill mode each acts as a percentage of the width, within each column's MinimumWidth.
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "ID",
                HeaderText = "ID",
                Name = "colID",
                FillWeight = 6,
                MinimumWidth = 80,
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter,
                    Padding = new Padding(0)
                },
                ReadOnly = true // 设置列为只读
            });

            // The image column binds the item's ImgIcon directly; Destory disposes these same
            // images.
            dataGridView1.Columns.Add(new DataGridViewImageColumn
            {
                DataPropertyName = "ImgIcon",
                HeaderText = Resources.iconStr,
                Name = "colImgIcon",
                ImageLayout = DataGridViewImageCellLayout.Zoom,
                FillWeight = 5,
                MinimumWidth = 48,
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Padding = new Padding(5, 0, 0, 0),
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
                ReadOnly = true // 设置列为只读
            });

            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Name",
                HeaderText = Resources.markerName,
                Name = "colName",
                FillWeight = 16,
                MinimumWidth = 200,
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Padding = new Padding(10, 0, 0, 0)
                },
                ReadOnly = true // 设置列为只读
            });

            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Location",
                HeaderText = Resources.localtionStr,
                Name = "colLocation",
                FillWeight = 10,
                MinimumWidth = 80,
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter,
                    Padding = new Padding(0)
                },
                ReadOnly = true // 设置列为只读
            });

            // The only column left editable; every edit rule in this control is tied to it by name
            // or by index 4.
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "CustomName",
                HeaderText = Resources.customName,
                Name = "colCustomName",
                FillWeight = 63,
                MinimumWidth = 200,
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Padding = new Padding(10, 0, 0, 0),
                    Alignment = DataGridViewContentAlignment.MiddleLeft,
                    SelectionBackColor = Color.FromArgb(230, 230, 250),
                    SelectionForeColor = Color.Black
                },
                ReadOnly = false // 设置列为可编辑
            });

            #endregion

            // 事件绑定
            dataGridView1.CellBeginEdit += DataGridView_CellBeginEdit;
            // CellBeginEdit, CellEndEdit, CurrentCellChanged and the mouse handlers share the
            // colouring of the custom-name cell, and each checks the hover or current-cell state
            // so it does not undo the others.
            dataGridView1.CellEndEdit += DataGridView_CellEndEdit;
            dataGridView1.CellValueChanged += DataGridView_CellValueChanged;
            dataGridView1.CurrentCellChanged += DataGridView_CurrentCellChanged;
            dataGridView1.CellFormatting += DataGridView_CellFormatting;

            dataGridView1.CellMouseEnter += DataGridView_CellMouseEnter;
            dataGridView1.CellMouseLeave += DataGridView_CellMouseLeave;
            dataGridView1.EditingControlShowing += DataGridView_EditingControlShowing;
            // Last line of defence: a value that fails here keeps the user in the cell, because
            // e.Cancel blocks the edit from committing.
            dataGridView1.CellValidating += DataGridView_CellValidating;
            dataGridView1.CellMouseDown += DataGridView_CellMouseDown;
            // Numbers every row from 1 each time rows are added. The grid holds a single page, so
            // page 2 is numbered 1 to 20, not 21 to 40.
            dataGridView1.RowsAdded += (s, e) =>
            {
                // 在行标题显示序号
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
                }
            };
        }

        /// <summary>
        /// Math.Ceiling of a whole count is the count itself, so this branch is taken exactly when
        /// the list is empty.
        /// </summary>
        private void InitializePagination()
        {
            if (Math.Ceiling((double)_bindData.Count) == 0)
            {
                _totalPages = 1; // 防止除零错误
            }
            else
            {
                // Rounds up so a partial last page counts: 45 items give ceil(45 / 20) = 3 pages.
                _totalPages = (int)Math.Ceiling((double)_bindData.Count / _pageSize);
            }

            LoadData();
            UpdatePaginationControls();

            // Resets the custom-name cells' stored background after a rebind, so hover or focus
            // colours from an earlier page do not show.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                row.Cells["colCustomName"].Style.BackColor = SystemColors.Window;
                row.Cells["colCustomName"].Style.SelectionBackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Slices the current page out of the full list and binds it; it relies on _currentPage and
        /// _totalPages being set by the caller.
        /// </summary>
        private void LoadData()
        {
            if (_bindData == null)
            {
                return;
            }

            dataGridView1.Rows.Clear();

            // For page 3 of 45 items: Skip(40).Take(20) yields items 40 to 44, so the last page
            // has only 5 rows.
            var pagedData = _bindData.Skip((_currentPage - 1) * _pageSize).Take(_pageSize).ToList();

            // The BindingList wraps a new list made by ToList, so adding or removing grid rows
            // cannot change the membership of _bindData.
            dataGridView1.DataSource = new BindingList<MarkerEdtBindData>(pagedData);

            label_currPg.Text = $"{_currentPage} of {_totalPages}";
        }

        // 复制功能重写
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Catches Ctrl+C only while the custom-name cell is being edited; the exact flag
            // comparison means Ctrl+Shift+C does not match.
            if (dataGridView1.IsCurrentCellInEditMode &&
                dataGridView1.CurrentCell.OwningColumn.Name == "colCustomName" &&
                keyData == (Keys.C | Keys.Control))
            {
                if (dataGridView1.EditingControl is TextBox textBox)
                {
                    // 如果有选中文本则复制选中部分，否则复制全部
                    if (!string.IsNullOrEmpty(textBox.SelectedText))
                    {
                        Clipboard.SetText(textBox.SelectedText);
                    }
                    else if (!string.IsNullOrEmpty(textBox.Text))
                    {
                        Clipboard.SetText(textBox.Text);
                    }
                    // Returning true marks the key as handled even when nothing was copied, so the
                    // grid's own copy of selected cells never runs in this case.
                    return true;
                }
            }
            // Every other key, or Ctrl+C outside that edit, keeps the normal handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// With one page, or an empty list where _totalPages is 1, all four buttons end up
        /// disabled.
        /// </summary>
        private void UpdatePaginationControls()
        {
            btnFirst.Enabled = _currentPage > 1;
            btnPrevious.Enabled = _currentPage > 1;
            btnNext.Enabled = _currentPage < _totalPages;
            btnLast.Enabled = _currentPage < _totalPages;
        }

        /// <summary>
        /// Writes each visible row's CustomName back to the item in the full list with the same ID.
        /// If IDs repeat, only the first match is updated.
        /// </summary>
        private void SaveCurrentPageSelection()
        {
            // Assumes the grid is bound to the BindingList that LoadData creates.
            var currentPageData = dataGridView1.DataSource as BindingList<MarkerEdtBindData>;
            foreach (var item in currentPageData)
            {
                // 根据ID查找对应的数据项并更新CustomName
                var dataItem = _bindData.FirstOrDefault(x => x.ID == item.ID);
                if (dataItem != null)
                {
                    dataItem.CustomName = item.CustomName;
                }
            }
        }

        /// <summary>
        /// Same slice as LoadData but taken with GetRange, which throws if the range goes past the
        /// list end; Math.Min keeps the last page inside it (45 items, page 3: start 40, count 5).
        /// </summary>
        private void LoadPageData()
        {
            int startIndex = (_currentPage - 1) * _pageSize;
            int itemsPerPage = Math.Min(_pageSize, _bindData.Count - startIndex);
            bindingSource.DataSource = _bindData.GetRange(startIndex, itemsPerPage);
            dataGridView1.DataSource = bindingSource;
            // Writes a different label format from LoadData's "N of M".
            label_currPg.Text = $"页码: {_currentPage}/{_totalPages}";
        }

        /// <summary>
        /// Each navigation handler saves the visible names before moving, even when the page does
        /// not change, so nothing typed on the page is lost when its slice is replaced.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            SaveCurrentPageSelection();
            if (_currentPage > 1)
            {
                _currentPage = 1;
                // LoadData must run before UpdatePaginationControls so the label and the button
                // states describe the same page.
                LoadData();
                UpdatePaginationControls();
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            SaveCurrentPageSelection();
            if (_currentPage > 1)
            {
                _currentPage--;
                LoadData();
                UpdatePaginationControls();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SaveCurrentPageSelection();
            if (_currentPage < _totalPages)
            {
                // The guard against _totalPages keeps the slice start inside the list, so Skip
                // never runs past the end into an empty page.
                _currentPage++;
                LoadData();
                UpdatePaginationControls();
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            SaveCurrentPageSelection();
            if (_currentPage < _totalPages)
            {
                _currentPage = _totalPages;
                LoadData();
                UpdatePaginationControls();
            }
        }

        private void ModuleIOUC_Load(object sender, EventArgs e)
        {
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column index -1 is the row header.
            if (e.ColumnIndex == -1)
            {
                return;
            }
            // Index 4 is colCustomName, given the order in which the columns are added.
            if ((e.RowIndex >= 0) && (e.ColumnIndex == 4))
            {
                BindingList<MarkerEdtBindData> currentPageData = dataGridView1.DataSource as BindingList<MarkerEdtBindData>;
                if (currentPageData[e.RowIndex].IsParent)
                {
                    dataGridView1.CancelEdit(); //不可编辑,禁止编辑
                }

                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Blocks editing of the custom name on parent rows; for other rows it marks the cell as
        /// being edited.
        /// </summary>
        private void DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name == "colCustomName")
            {
                BindingList<MarkerEdtBindData> currentPageData = dataGridView1.DataSource as BindingList<MarkerEdtBindData>;
                if (currentPageData[e.RowIndex].IsParent)
                {
                    e.Cancel = true;
                    return;
                }

                dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.LightYellow;
                SetCellBorderStyle(e.RowIndex, e.ColumnIndex, true);
            }
        }

        /// <summary>
        /// Drops the edit colouring, but keeps the border while the mouse is still over the same
        /// cell so the hover highlight stays.
        /// </summary>
        private void DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name == "colCustomName")
            {
                dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = SystemColors.Window;
                if (lastHoverRow != e.RowIndex || lastHoverCol != e.ColumnIndex)
                {
                    SetCellBorderStyle(e.RowIndex, e.ColumnIndex, false);
                }
            }
        }

        /// <summary>
        /// Maps a page row back to the full list: on page 2, row 3 gives (2 - 1) * 20 + 3 = 23.
        /// This only holds because LoadData slices _bindData in its own order.
        /// </summary>
        private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != dataGridView1.Columns["colCustomName"].Index) return;

            int actualIndex = (_currentPage - 1) * _pageSize + e.RowIndex;
            if (actualIndex >= 0 && actualIndex < _bindData.Count)
            {
                // A null cell value is stored as a null CustomName.
                string newValue = dataGridView1.Rows[e.RowIndex].Cells["colCustomName"].Value?.ToString();
                _bindData[actualIndex].CustomName = newValue;

                CustomPropertyChangEvent?.Invoke(this, new CustomPropertyChangedEventArgs(_bindData[actualIndex]));
            }
        }

        /// <summary>
        /// Redraws every row's custom-name cell so that only the current one is highlighted; it
        /// skips removing the border of a cell the mouse is over.
        /// </summary>
        private void DataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow) continue;

                // Fetched on every row, but the index of colCustomName stays the same during the
                // loop.
                int columnIndex = dataGridView1.Columns["colCustomName"].Index;
                if (dataGridView1.CurrentCell != null &&
                    row.Index == dataGridView1.CurrentCell.RowIndex &&
                    dataGridView1.CurrentCell.ColumnIndex == columnIndex)
                {
                    row.Cells[columnIndex].Style.BackColor = Color.LightYellow;
                    SetCellBorderStyle(row.Index, columnIndex, true);
                }
                else
                {
                    row.Cells[columnIndex].Style.BackColor = Color.White;
                    if (lastHoverRow != row.Index || lastHoverCol != columnIndex)
                    {
                        SetCellBorderStyle(row.Index, columnIndex, false);
                    }
                }
            }
        }

        /// <summary>
        /// Applies only to the current cell when it lies in colCustomName. Changes to e.CellStyle
        /// affect this paint only and do not change the cell's stored style.
        /// </summary>
        private void DataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name == "colCustomName" &&
                dataGridView1.CurrentCell != null &&
                e.RowIndex == dataGridView1.CurrentCell.RowIndex &&
                dataGridView1.CurrentCell.ColumnIndex == dataGridView1.Columns["colCustomName"].Index)
            {
                BindingList<MarkerEdtBindData> currentPageData = dataGridView1.DataSource as BindingList<MarkerEdtBindData>;
                // Parent rows get grey in both normal and selected colours, so the cell looks
                // read-only even while selected, matching the cancelled edits elsewhere.
                if (currentPageData[e.RowIndex].IsParent)
                {
                    // 灰色只读样式
                    e.CellStyle.BackColor = Color.FromArgb(245, 245, 245); // 浅灰色背景
                    e.CellStyle.ForeColor = Color.Gray; // 灰色文字
                    e.CellStyle.SelectionBackColor = Color.FromArgb(245, 245, 245);
                    e.CellStyle.SelectionForeColor = Color.Gray;
                    return;
                }
                e.CellStyle.BackColor = Color.LightYellow; // 浅黄色表示可编辑
            }
        }

        private void DataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // While this shared flag is set, hover changes are ignored and the hover fields keep
            // their last values.
            if(CommonDef.s_bUpdatingNameData)
            {
                return;
            }

            // Repeated enter events for the same cell are dropped, so the border is not redrawn
            // again and again.
            if (lastHoverRow == e.RowIndex && lastHoverCol == e.ColumnIndex) return;

            if (e.RowIndex >= 0 && e.ColumnIndex == dataGridView1.Columns["colCustomName"].Index)
            {
                lastHoverRow = e.RowIndex;
                lastHoverCol = e.ColumnIndex;
                SetCellBorderStyle(e.RowIndex, e.ColumnIndex, true);
            }
        }

        /// <summary>
        /// Clears the hover state first; the border stays if the cell is the current one, since
        /// focus also shows it.
        /// </summary>
        private void DataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (CommonDef.s_bUpdatingNameData)
            {
                return;
            }

            if (e.RowIndex >= 0 && e.ColumnIndex == dataGridView1.Columns["colCustomName"].Index)
            {
                lastHoverRow = -1;
                lastHoverCol = -1;

                // 仅当该单元格不是焦点单元格时恢复边框
                if (dataGridView1.CurrentCell == null ||
                    dataGridView1.CurrentCell.RowIndex != e.RowIndex ||
                    dataGridView1.CurrentCell.ColumnIndex != e.ColumnIndex)
                {
                    SetCellBorderStyle(e.RowIndex, e.ColumnIndex, false);
                }
            }
        }

        /// <summary>
        /// The grid reuses one editing TextBox across edits. Removing each handler before adding it
        /// keeps each one attached exactly once, however many edits are started.
        /// </summary>
        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridView1.CurrentCell != null && dataGridView1.CurrentCell.OwningColumn.Name == "colCustomName" && dataGridView1.CurrentCell.RowIndex >= 0)
            {
                if (e.Control is TextBox textBox)
                {
                    textBox.KeyPress -= CustomNameTextBox_KeyPress;
                    textBox.KeyPress += CustomNameTextBox_KeyPress;
                    textBox.TextChanged -= CustomNameTextBox_TextChanged;
                    textBox.TextChanged += CustomNameTextBox_TextChanged;
                }
            }
        }
        /// <summary>
        /// Stops forbidden characters as they are typed, on element rows only. Pasted text does not
        /// raise KeyPress, so the TextChanged handler below catches that case.
        /// </summary>
        private void CustomNameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            var currentData = dataGridView1.DataSource as BindingList<MarkerEdtBindData>;
            if (!currentData[dataGridView1.CurrentCell.RowIndex].IsElement)
            {
                return;
            }
            // 如果按下了禁止的字符，则取消按键事件
            if (Array.IndexOf(forbiddenChars, e.KeyChar) >= 0)
            {
                e.Handled = true;
                ShowErrorToolTip(Resources.keyinErrTip3 + ",'.'、'['、']'、'?'、'$'", sender as Control);
            }
        }
        /// <summary>
        /// Runs on every change to the edit text, including pastes, and gives immediate feedback;
        /// the final decision is left to CellValidating.
        /// </summary>
        private void CustomNameTextBox_TextChanged(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            var bindingData = dataGridView1.DataSource as BindingList<MarkerEdtBindData>;
            var currentData = bindingData[dataGridView1.CurrentCell.RowIndex];

            if (textBox != null)
            {
                // An empty text only triggers a warning here; the cell cannot commit empty text,
                // because CellValidating cancels it.
                if (textBox.Text == string.Empty)
                {
                    ShowErrorToolTip(Resources.keyinErrTip4, textBox);
                    return;
                }
                // Only element rows are filtered, since ContainsForbiddenCharacters returns false
                // for other rows.
                if (ContainsForbiddenCharacters(textBox.Text, currentData.IsElement))
                {
                    // 保存当前光标位置
                    int selectionStart = textBox.SelectionStart;
                    int selectionLength = textBox.SelectionLength;

                    // 过滤掉禁止的字符
                    var filteredText = new string(textBox.Text.Where(c => !forbiddenChars.Contains(c)).ToArray());
                    // Setting Text raises TextChanged again, but that second pass finds no
                    // forbidden characters and goes straight on to the duplicate check.
                    textBox.Text = filteredText;

                    // 恢复光标位置
                    textBox.SelectionStart = selectionStart > filteredText.Length ? filteredText.Length : selectionStart;
                    textBox.SelectionLength = selectionLength;

                    if (textBox.Text == string.Empty)
                    {
                        ShowErrorToolTip(Resources.keyinErrTip4, textBox);
                        return;
                    }
                    ShowErrorToolTip(Resources.keyinErrTip5 + ",'.'、'['、']'、'?'、'$'", textBox);
                }

                // 二次检查重复名称
                if (currentData.KeyName.StartsWith("Usr def") &&
                    _bindData.Where(d => d.ID != currentData.ID &&
                        d.SourceOwner == currentData.SourceOwner &&
                        d.KeyName.StartsWith("Usr def") &&
                        d.CustomName == textBox.Text).Any())
                {
                    ShowErrorToolTip(Resources.repeatedName, textBox);
                }
            }
        }

        // 数据验证方法
        private void DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Clears the row's error on every validation, so an error from an earlier attempt does
            // not stay once the user moves to a different cell.
            dataGridView1.Rows[e.RowIndex].ErrorText = "";
            if (dataGridView1.Columns[e.ColumnIndex].Name == "colCustomName")
            {
                var bindingData = dataGridView1.DataSource as BindingList<MarkerEdtBindData>;
                // Parent rows skip all checks; they can't be edited anyway, so nothing new reaches
                // validation for them.
                if (!bindingData[e.RowIndex].IsParent)
                {
                    string input = e.FormattedValue?.ToString();
                    // Whitespace-only input counts as empty here, while the TextChanged handler
                    // only warns on an exactly empty string.
                    if (string.IsNullOrWhiteSpace(input))
                    {
                        e.Cancel = true;
                        dataGridView1.Rows[e.RowIndex].ErrorText = Resources.keyinErrTip4;
                        ShowErrorToolTip(Resources.keyinErrTip4, dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex]);
                        return;
                    }
                    if (ContainsForbiddenCharacters(input, bindingData[e.RowIndex].IsElement))
                    {
                        e.Cancel = true;
                        dataGridView1.Rows[e.RowIndex].ErrorText = Resources.keyinErrTip6 + " '.','[',']'";
                        ShowErrorToolTip(Resources.keyinErrTip6 + " '.', '[',']','?','$'", dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex]);
                        return;
                    }

                    var currentData = bindingData[e.RowIndex];
                    // Same rule as the live check: among "Usr def" items with the same
                    // SourceOwner, another item's stored name may not be reused. Items with a
                    // different owner may share the name.
                    if (currentData.KeyName.StartsWith("Usr def") &&
                        _bindData.Where(d => d.ID != currentData.ID &&
                            d.SourceOwner == currentData.SourceOwner &&
                            d.KeyName.StartsWith("Usr def") &&
                            d.CustomName == input).Any())
                    {
                        e.Cancel = true;
                        dataGridView1.Rows[e.RowIndex].ErrorText = Resources.repeatedName;
                        ShowErrorToolTip(Resources.repeatedName, dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex]);
                        return;
                    }
                }

                // Reached on success; it also overwrites the light red background a failed attempt
                // left, because SetCellBorderStyle sets both BackColor and SelectionBackColor.
                SetCellBorderStyle(e.RowIndex, e.ColumnIndex, true);
                dataGridView1.Rows[e.RowIndex].ErrorText = string.Empty;
                dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = string.Empty;
            }
        }

        private void DataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        // 情况一：输入无效值时显示
        private void ShowErrorToolTip(string message, Control control)
        {
            // A new ToolTip is created for each message, positioned 50 pixels above the control's
            // top-left corner and hidden after 1500 milliseconds.
            ToolTip toolTip = new ToolTip
            {
                ToolTipIcon = ToolTipIcon.Error,
                ToolTipTitle = Resources.keyinErr,
            };

            toolTip.Show(message, control, 0, -50, 1500); // 1.5秒后自动消失
        }

        // 重载ShowErrorToolTip方法，添加DataGridViewCell参数
        private void ShowErrorToolTip(string message, DataGridViewCell cell)
        {
            // Off-screen cells are skipped. A shown cell is tinted light red and gets its
            // ErrorText, which the grid shows as its error marker.
            if (cell == null || !cell.Displayed) return;

            // 情况二：单元格背景变红
            cell.Style.BackColor = Color.FromArgb(255, 240, 240); // 浅红色背景
            cell.Style.SelectionBackColor = Color.FromArgb(255, 240, 240); // 选中时同样为浅红色背景
            cell.ErrorText = message;
        }

        // 验证自定义名称单元格
        private void ValidateCustomNameCell(int rowIndex)
        {
            // Checks only for empty text after trimming; it does not check characters or
            // duplicates.
            var cell = dataGridView1.Rows[rowIndex].Cells["colCustomName"];
            var input = cell.Value?.ToString().Trim();

            if (string.IsNullOrWhiteSpace(input))
            {
                cell.ErrorText = Resources.keyinErrTip6;
            }
            else
            {
                cell.ErrorText = string.Empty;
            }
        }

        /// <summary>
        /// Does nothing for header indexes, rows past the end, or any column but colCustomName, so
        /// callers can pass any cell.
        /// </summary>
        private void SetCellBorderStyle(int rowIndex, int columnIndex, bool showBorder)
        {
            if (rowIndex < 0 || columnIndex < 0 ||
                rowIndex >= dataGridView1.Rows.Count ||
                columnIndex != dataGridView1.Columns["colCustomName"].Index)
                return;

            var cell = dataGridView1.Rows[rowIndex].Cells[columnIndex];
            if (showBorder)
            {
                // 有焦点或鼠标悬停时显示边框
                cell.Style.BackColor = Color.White;
                cell.Style.Padding = new Padding(1);
                // The backgrounds and paddings are each set twice; the net result for a
                // highlighted cell is a light grey background with zero padding.
                cell.Style.BackColor = Color.LightGray;
                cell.Style.SelectionBackColor = Color.FromArgb(230, 230, 250);
                cell.Style.SelectionForeColor = Color.Black;
                cell.Style.Padding = new Padding(0);

            }
            else
            {
                // 无焦点或鼠标移开时重置样式
                cell.Style.Padding = new Padding(0);
                // Back to the plain look: white background, zero padding, the standard lavender
                // selection colour.
                cell.Style.BackColor = Color.White;
                cell.Style.SelectionBackColor = Color.FromArgb(230, 230, 250);
                cell.Style.SelectionForeColor = Color.Black;
            }
        }

        // 检查是否包含禁止字符
        private bool ContainsForbiddenCharacters(string input, bool IsElement)
        {
            // Rows that are not elements accept any characters; this is checked before anything
            // else, so for them even an empty input returns false.
            if (!IsElement) return false;
            if (string.IsNullOrEmpty(input)) return false;
            // Stops at the first match: "a.b" on an element row returns true as soon as '.' is
            // found.
            foreach (var c in forbiddenChars)
            {
                if (input.Contains(c))
                {
                    return true;
                }
            }
            return false;
        }

        private void BindDataPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }
}
