using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace StockerMapEditor
{
    /// <summary>
    /// Edits the four config lists, one tab each. OK puts each row's values into its item's pending
    /// fields; the caller commits them with ConfigManager.NewDataApply.
    /// </summary>
    public partial class ConfigForm : Form
    {
        public ConfigForm()
        {
            InitializeComponent();

            InsertTabPage("Crane", StockerSystem.ConfigManager.CraneItems);
            InsertTabPage("Port", StockerSystem.ConfigManager.PortItems);
            InsertTabPage("Shelf", StockerSystem.ConfigManager.ShelfItems);
            InsertTabPage("Label", StockerSystem.ConfigManager.LabelItems);
        }

        private void InsertTabPage(string text, List<ConfigItem> items)
        {
            TabPage tabPage = new TabPage(text);

            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.Tag = items;
            grid.Columns.Add("Key", "Key");
            grid.Columns.Add("TableName", "TableName");
            grid.Columns.Add("ColumnName", "ColumnName");
            grid.Columns.Add("PropertyName", "PropertyName");

            foreach (ConfigItem item in items)
            {
                int rowIndex = grid.Rows.Add(item.Key, item.TableName, item.ColumnName, item.PropertyName);
                grid.Rows[rowIndex].Tag = item;
            }

            tabPage.Controls.Add(grid);
            tabPage.Tag = grid;

            tabControl1.TabPages.Add(tabPage);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                DataGridView grid = tabPage.Tag as DataGridView;
                List<ConfigItem> items = grid.Tag as List<ConfigItem>;

                // The list is rebuilt from the grid, so a deleted row leaves it and a new row joins
                // it as a new item.
                items.Clear();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (row.IsNewRow) continue;

                    ConfigItem item = row.Tag as ConfigItem ?? new ConfigItem();
                    item.NewKey = row.Cells[0].Value as string;
                    item.NewTableName = row.Cells[1].Value as string;
                    item.NewColumnName = row.Cells[2].Value as string;
                    item.NewPropertyName = row.Cells[3].Value as string;
                    items.Add(item);
                }
            }

            DialogResult = DialogResult.OK;
        }
    }
}
