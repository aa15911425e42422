/*
 * Checks StockerSystem's shared objects after Ui.Start: the DataSet in DB, the mapping in
 * ConfigManager, the table list and the data-edit PropertyGrid. The tests cover an XML round trip
 * of the data, a config round trip, emptying the config, and how a layout selection reaches the
 * grid.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorvoviaCtl;
using Xunit;

namespace StockerMapEditor.Tests
{
    public class StockerSystemTests
    {
        [Fact]
        public void OpenShowsTablesAndColumnsInTheList()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.LoadMapData();
                string file = Path.GetTempFileName();
                StockerSystem.DB.WriteXml(file);

                // What DataBase › Open does once its file dialog returns.
                StockerSystem.DB.ReadXml(file);
                // InitTreeView rebuilds the tree from DB: one node per table in DataSet order,
                // each with a child per column shown as its name followed by its type in
                // parentheses.
                StockerSystem.TableListForm.InitTreeView();

                TreeView tree = Ui.Find<TreeView>(StockerSystem.TableListForm);
                Assert.Equal(new[] { "Crane", "Port", "Shelf", "Label" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("X (System.Int32)", tree.Nodes[0].Nodes[0].Text);
            }
        }

        [Fact]
        public void ConfigSavedThenOpenedGivesBackTheMappingAndAFileThatIsNoConfigFails()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.LoadMapData();
                string file = Path.GetTempFileName(), error = "";
                // SaveConfig and LoadConfig return false on failure and put the message into
                // error, which is why error starts empty.
                Assert.True(StockerSystem.System.SaveConfig(file, ref error));
                StockerSystem.System.ClearConfig();

                Assert.True(StockerSystem.System.LoadConfig(file, ref error));
                // Index 3 of the Label items is the H mapping, so loading keeps the saved item
                // order.
                ConfigItem item = StockerSystem.ConfigManager.LabelItems[3];
                Assert.Equal(new[] { "H", "Label", "H", "Height" }, new[] { item.Key, item.TableName, item.ColumnName, item.PropertyName });
                Assert.Equal(4, StockerSystem.ConfigManager.CraneItems.Count);

                // A data file written over the config file is not a config: LoadConfig fails with
                // a message and keeps the current four Crane items.
                StockerSystem.DB.WriteXml(file);
                Assert.False(StockerSystem.System.LoadConfig(file, ref error));
                Assert.NotEqual("", error);
                Assert.Equal(4, StockerSystem.ConfigManager.CraneItems.Count);
            }
        }

        [Fact]
        public void NewConfigEmptiesTheMapping()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.LoadMapData();

                // New Config first asks one Yes/No question; answering Yes empties all four item
                // lists.
                Assert.Single(Ui.Answer(() => Ui.Call(form, "menuitemNewConfig_ItemClick", null, null), Ui.Reply(DialogResult.Yes)));

                ConfigManager config = StockerSystem.ConfigManager;
                Assert.Empty(config.CraneItems.Concat(config.PortItems).Concat(config.ShelfItems).Concat(config.LabelItems));
            }
        }

        [Fact]
        public void SelectionIsShownInDataEdit()
        {
            using (MainForm form = Ui.Start())
            {
                Control ctl = new RMCtl();
                // Once the control is registered through InsertItem, selecting it makes it the
                // only object in the PropertyGrid's SelectedObjects.
                StockerSystem.InsertItem(new[] { ctl }.ToList());

                StockerSystem.LayoutForm.SelectControls(true, ctl);

                PropertyGrid grid = (PropertyGrid)form.panelDataEdit.ControlContainer.Controls[0];
                Assert.Equal(new object[] { ctl }, grid.SelectedObjects);
            }
        }
    }
}
