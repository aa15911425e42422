/*
 * Checks that mapping edits made in ConfigForm's grids reach ConfigManager only through
 * btnOK_Click followed by NewDataApply. Each grid is the Tag of the tab named after an item kind,
 * and its columns run Key, TableName, ColumnName, PropertyName, as the asserts on the added row
 * show.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StockerMapEditor.Tests
{
    public class ConfigFormTests
    {
        /// <summary>
        /// Single throws unless exactly one tab has this text, and the cast expects that page's Tag
        /// to be the grid.
        /// </summary>
        private static DataGridView Grid(ConfigForm form, string tab)
        {
            TabControl tabs = Ui.Find<TabControl>(form);
            return (DataGridView)tabs.TabPages.Cast<TabPage>().Single(p => p.Text == tab).Tag;
        }

        [Fact]
        public void OkPutsAddedAndDeletedRowsIntoTheMappingOnApply()
        {
            using (MainForm main = Ui.Start())
            {
                Ui.LoadMapData();
                ConfigForm form = new ConfigForm();
                DataGridView crane = Grid(form, "Crane");
                crane.Rows.RemoveAt(0);
                crane.Rows.Add("Name", "Crane", "Name", "Text");

                Ui.Call(form, "btnOK_Click", null, null);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                StockerSystem.ConfigManager.NewDataApply();

                var items = StockerSystem.ConfigManager.CraneItems;
                // Removing row 0 and appending Name leaves Y, W, H, Name, so items keep their grid
                // order; Port was not touched and still has four items.
                Assert.Equal(new[] { "Y", "W", "H", "Name" }, items.Select(i => i.Key));
                Assert.Equal(new[] { "Name", "Crane", "Name", "Text" }, new[] { items[3].Key, items[3].TableName, items[3].ColumnName, items[3].PropertyName });
                Assert.Equal(4, StockerSystem.ConfigManager.PortItems.Count);
            }
        }

        [Fact]
        public void AnEmptiedCellKeepsTheCurrentValue()
        {
            using (MainForm main = Ui.Start())
            {
                Ui.LoadMapData();
                ConfigForm form = new ConfigForm();
                DataGridView label = Grid(form, "Label");
                // Column 3 is PropertyName and column 2 is ColumnName, so row 0's Left is blanked
                // and row 1's Y is nulled, and both values come back unchanged.
                label[3, 0].Value = "";
                label[2, 1].Value = null;

                Ui.Call(form, "btnOK_Click", null, null);
                StockerSystem.ConfigManager.NewDataApply();

                Assert.Equal("Left", StockerSystem.ConfigManager.LabelItems[0].PropertyName);
                Assert.Equal("Y", StockerSystem.ConfigManager.LabelItems[1].ColumnName);
            }
        }
    }
}
