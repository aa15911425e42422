/*
 * Edits the layout of the application's tables on a schema-only copy of StockerSystem.DB.DataBase,
 * and shows each table as a tab whose grid has one row per column, with the column's name and
 * type. Refresh clones the live set, builds the tabs and pairs every copied table and column with
 * its live original in TableItems and Columnitems; tables and columns added later get no original.
 * Edits touch only the copy until Save, which fills the copy with the live rows, makes it the live
 * database and clones again. Tags tie the UI to the data: tab page to grid, grid to DataTable,
 * grid row to DataColumn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace StockerMapEditor
{
    public class ControlBound
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public partial class TableEditForm : Form
    {
        #region System Form
        private TabControl tabControl1;
        private Button btnInsertTable;
        private Button btnInsertRow;
        private Button btnDeleteTable;
        private Button btnDeleteRow;
        private Button btnSave;
        private Button btnRefresh;
        private Button btnRenameTable;
        #endregion

        /// <summary>
        /// Pairs each copy column with its live original; Save reads old values by the original's
        /// name, so renamed or retyped columns keep their data.
        /// </summary>
        private List<ColumnItem> Columnitems { get; set; }
        /// <summary>
        /// Pairs each copy table with its live original; Save looks a table up here to know which
        /// rows to copy into it.
        /// </summary>
        private List<TableItem> TableItems { get; set; }

        /// <summary>
        /// Null until the first Refresh; handlers that need it return early until then.
        /// </summary>
        private DataSet _db = null;

        public TableEditForm()
        {
            InitializeComponent();

            Columnitems = new List<ColumnItem>();
            TableItems = new List<TableItem>();

            // A form has to stop being top-level before it can be hosted inside another control.
            this.TopLevel = false;
            this.Dock = DockStyle.Fill;
        }
      

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            DataBaseRefresh();
        }

        /// <summary>
        /// Drops every pending edit: the pair lists and tabs are emptied so that they describe only
        /// the new copy.
        /// </summary>
        private void DataBaseRefresh()
        {
            // DataSet.Clone copies the schema without rows; the clone's tables and columns keep the
            // same order as the live ones, which UpdateItems relies on to pair them by index.
            _db = StockerSystem.DB.DataBase.Clone();

            Columnitems.Clear();
            TableItems.Clear();

            tabControl1.TabPages.Clear();
            foreach (DataTable dt in _db.Tables)
                InsertTabPage(dt);

            UpdateItems();
        }

        /// <summary>
        /// The Tags set here are the only link the handlers use to get from a tab or row back to
        /// its DataTable or DataColumn; the type column shows short names such as Int32.
        /// </summary>
        private void InsertTabPage(DataTable table)
        {
            TabPage tabPage = new TabPage(table.TableName);

            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.Tag = table;
            // 기본 Column 명칭 및 추가 Column 타입
            int colIndex = grid.Columns.Add("", "Column Name");
            grid.Columns[colIndex].Width = 120;
            grid.Columns[colIndex].ValueType = typeof(string);
            // 타입
            colIndex = grid.Columns.Add("", "Data Type");
            grid.Columns[colIndex].Width = 120;
            grid.Columns[colIndex].ValueType = typeof(string);

            grid.RowCount = table.Columns.Count;
            for (int colIndx = 0; colIndx < table.Columns.Count; colIndx++)
            {
                DataColumn col = table.Columns[colIndx];
                grid.Rows[colIndx].Tag = col;
                grid[0, colIndx].Value = col.ColumnName;    // Column Name
                grid[1, colIndx].Value = col.DataType.Name; // Column Type
            }

            // Handlers are attached after the cells are filled, so loading the existing names and
            // types does not run the rename and retype logic.
            grid.CellValueChanged += grid_CellValueChanged;
            grid.DataError += grid_DataError;
            grid.UserDeletingRow += grid_UserDeletingRow;

            tabPage.Controls.Add(grid);
            tabPage.Tag = grid;

            tabControl1.TabPages.Add(tabPage);
        }

        /// <summary>
        /// Pairs by position, table i with table i and column j with column j, which holds only
        /// straight after Clone and before any edit.
        /// </summary>
        private void UpdateItems()
        {
            for (int dbIndex = 0; dbIndex < _db.Tables.Count; dbIndex++)
            {
                TableItem titem = new TableItem();
                titem.OldTable = StockerSystem.DB.DataBase.Tables[dbIndex];
                titem.NewTable = _db.Tables[dbIndex];
                TableItems.Add(titem);

                for (int dbColIndex = 0; dbColIndex < _db.Tables[dbIndex].Columns.Count; dbColIndex++)
                {
                    ColumnItem citem = new ColumnItem();
                    citem.OldColumn = StockerSystem.DB.DataBase.Tables[dbIndex].Columns[dbColIndex];
                    citem.NewColumn = _db.Tables[dbIndex].Columns[dbColIndex];
                    Columnitems.Add(citem);
                }
            }
        }

        /// <summary>
        /// A new table exists only in the copy and has a null original, so it reaches the live
        /// database on Save with no rows.
        /// </summary>
        private void btnInsertTable_Click(object sender, EventArgs e)
        {
            // Nothing is edited until Refresh has made the working copy.
            if (_db == null) return;

            using (TableNameForm tableNameForm = new TableNameForm())
            {
                if (tableNameForm.ShowDialog() != DialogResult.OK) return;

                if (_db.Tables.Contains(tableNameForm.TableName))
                {
                    MessageBox.Show("이미 존재하는 Table명.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                DataTable table = _db.Tables.Add(tableNameForm.TableName);
                TableItems.Add(new TableItem { OldTable = null, NewTable = table });
                InsertTabPage(table);
            }
        }

        private void btnRenameTable_Click(object sender, EventArgs e)
        {
            using (TableNameForm tableNameForm = new TableNameForm())
            {
                if (tableNameForm.ShowDialog() != DialogResult.OK) return;

                DataTable table = this.CurrentTable;
                if (table == null)
                {
                    MessageBox.Show("Can not find datatable.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The tab text and the table name are set together so the tab keeps showing the
                // current table name. A name that is empty or already taken is refused by the
                // DataSet; the error is shown and both stay unchanged.
                try
                {
                    tabControl1.SelectedTab.Text = table.TableName = tableNameForm.TableName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Removes the table from the copy only; the live table goes away when Save replaces the
        /// database.
        /// </summary>
        private void btnDeleteTable_Click(object sender, EventArgs e)
        {
            if (CurrentTable == null) return;
            if (MessageBox.Show("해당 Table을 삭제하시겠습니까?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            _db.Tables.Remove(CurrentTable);
            tabControl1.TabPages.Remove(tabControl1.SelectedTab);
        }

        /// <summary>
        /// Adds a grid row and a DataColumn together and links them through the row's Tag; Add with
        /// no arguments names the column itself (Column1, Column2 and so on) and gives it type
        /// string.
        /// </summary>
        private void btnInsertRow_Click(object sender, EventArgs e)
        {
            DataGridView grid = CurrentGrid;
            if (grid == null) return;
            DataTable dt = grid.Tag as DataTable;
            if (dt == null) return;

            grid.RowCount++;
            DataColumn dc = dt.Columns.Add();
            grid.Rows[grid.RowCount - 1].Tag = dc;

            Columnitems.Add(new ColumnItem { OldColumn = null, NewColumn = dc });
        }

        /// <summary>
        /// Removes each fully selected row together with the DataColumn in its Tag; the selection
        /// is copied first because removing rows changes grid.SelectedRows.
        /// </summary>
        private void btnDeleteRow_Click(object sender, EventArgs e)
        {
            DataGridView grid = CurrentGrid;
            if (grid == null) return;

            List<DataGridViewRow> selRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in grid.SelectedRows)
                selRows.Add(row);

            DataTable dt = CurrentTable;
            foreach (DataGridViewRow row in selRows)
            {
                DataColumn dc = row.Tag as DataColumn;
                dt.Columns.Remove(dc);
                grid.Rows.Remove(row);
            }
        }

        /// <summary>
        /// For each table that existed before editing, every live row becomes a new row in the
        /// copy, and each copy column takes its original's value by the original's name, converted
        /// to the new type. Example: a column Speed of type Int32 holding 5, renamed Rate and
        /// retyped String, gives Rate = "5".
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_db == null) return;
            string msg = "설정한 Table 값들을 저장하시겠습니까?\r\n\r\nWarning - 수정된 Column의 데이터가 유실될수 있습니다.";
            if (MessageBox.Show(msg, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            
            for (int dbIndex = 0; dbIndex < _db.Tables.Count; dbIndex++)
            {
                DataTable newTable = _db.Tables[dbIndex];
                TableItem titem = TableItems.Find(x => x.NewTable == newTable);
                if (titem.OldTable == null) continue;
                DataTable orgTable = titem.OldTable;

                foreach (DataRow orgRow in orgTable.Rows)
                {
                    DataRow newRow = newTable.NewRow();
                    newTable.Rows.Add(newRow);

                    foreach (DataColumn newCol in newTable.Columns)
                    {
                        // Columns added in this editor have no original, so the name lookup below
                        // throws inside the try and the cell keeps its default.
                        ColumnItem item = Columnitems.Find(x => x.NewColumn == newCol);
                        try
                        {
                            if (orgRow[item.OldColumn.ColumnName] == null || orgRow[item.OldColumn.ColumnName].GetType() == typeof(DBNull))
                                continue;

                            newRow[newCol.ColumnName] = Convert.ChangeType(orgRow[item.OldColumn.ColumnName], newCol.DataType);
                        }
                        catch(Exception ex)
                        {
                            // A value that cannot be converted, such as text into Int32, is only
                            // written to debug output; that cell stays empty and the rest of the
                            // row is still copied.
                            System.Diagnostics.Debug.WriteLine(ex.ToString());
                        }
                    }
                }
            }
            

            // 1. Column Name, Type 저장
            // 2. 데이터 유실 분에 대해서는 물어보고 저장 할껀지 알림.
            StockerSystem.DB.DataBase = _db;
            // The table list is rebuilt from the database just assigned, and DataBaseRefresh then
            // clones it again so that later edits stay off the live set.
            StockerSystem.TableListForm.InitTreeView();

            DataBaseRefresh();
        }

        //현재 Row의 Text 변경시 해당 Column의 이름을 변경해줌.
        private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            DataColumn dc = grid.Rows[e.RowIndex].Tag as DataColumn;

            switch (e.ColumnIndex)
            {
                case 0: // 이름 변경
                    try
                    {
                        dc.ColumnName = grid[e.ColumnIndex, e.RowIndex].Value.ToString();
                    }
                    catch (Exception ex)
                    {
                        // An empty or taken name is refused, and the cell shows the column's name
                        // again.
                        MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Writing the cell back raises CellValueChanged again, which sets the
                        // column to its own name and succeeds.
                        grid[e.ColumnIndex, e.RowIndex].Value = dc.ColumnName;
                    }
                    break;
                case 1: // 타입 변경
                    ChangeType(grid, dc, e.ColumnIndex, e.RowIndex);
                    break;
            }
        }

        // DataRow 타입 변경
        private void ChangeType(DataGridView grid, DataColumn col, int colIndex, int rowIndex)
        {
            // The cell holds a short name, so "Int32" becomes "System.Int32"; a name typed with
            // its namespace gets doubled and does not resolve.
            string typeName = string.Format("System.{0}", grid[colIndex, rowIndex].Value.ToString());
            try
            {
                col.DataType = Type.GetType(typeName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The cell goes back to the column's current type name.
                grid[colIndex, rowIndex].Value = col.DataType.Name;
            }
        }

        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling the event here replaces the grid's default error dialog.
            MessageBox.Show(e.Exception.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            e.Cancel = true;
        }


        private void grid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Blocks the Delete key, which would drop a grid row but leave its DataColumn in
            // place; Delete Column removes both.
            e.Cancel = true;
        }

        private DataGridView CurrentGrid
        {
            get
            {
                TabPage tp = tabControl1.SelectedTab;
                if (tp == null) return null;

                return tp.Tag as DataGridView;
            }
        }

        /// <summary>
        /// Follows the Tag chain from the selected tab to its grid and on to the DataTable; returns
        /// null at any missing link.
        /// </summary>
        private DataTable CurrentTable
        {
            get
            {
                TabPage tp = tabControl1.SelectedTab;
                if (tp == null) return null;

                DataGridView grid = tp.Tag as DataGridView;
                if (grid == null) return null;

                return grid.Tag as DataTable;
            }
        }
        
        /// <summary>
        /// Tabs are owner-drawn; a tab whose name appears in the configuration's table list gets a
        /// lime background, and that list is read again for every tab drawn.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage currentTab = tabControl1.TabPages[e.Index];
            if (currentTab == null) return;

            List<string> configTables = StockerSystem.ConfigManager.GetTableList();

            Color headerColor = currentTab.BackColor;
            if (configTables.Contains(currentTab.Text) == true)
                headerColor = Color.Lime;

            using (Brush brush = new SolidBrush(headerColor))
                e.Graphics.FillRectangle(brush, e.Bounds);
            Rectangle r = e.Bounds;
            // The selected tab's text is lifted 2 pixels and the others are lowered 1.
            int offset = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? -2 : 1;
            r.Offset(1, offset);
            TextRenderer.DrawText(e.Graphics, currentTab.Text, this.Font, r, currentTab.ForeColor);
        }
    }
}
