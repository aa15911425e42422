/*
 * Checks both table panels against DB's DataSet. TableListForm changes the DataSet at once, while
 * TableEditForm keeps its edits until Save is answered Yes and then replaces both the DataSet and
 * the list's tree. Ui.Answer returns the captions of the dialogs that opened: Table Name for
 * TableNameForm, and Warning for a rejected name.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StockerMapEditor.Tests
{
    public class TableFormTests
    {
        private static string[] TreeTables()
        {
            return Ui.Find<TreeView>(StockerSystem.TableListForm).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private static string[] Tables()
        {
            return StockerSystem.DB.DataBase.Tables.Cast<DataTable>().Select(t => t.TableName).ToArray();
        }

        [Fact]
        public void ListPanelInsertsRenamesAndDeletesTables()
        {
            using (MainForm main = Ui.Start())
            {
                TableListForm list = StockerSystem.TableListForm;

                // The first Crane opens only the name dialog. The second Crane is a duplicate, so
                // a Warning follows. Cancel on the name dialog adds nothing, which leaves one
                // Crane in both the DataSet and the tree.
                Assert.Single(Ui.Answer(() => Ui.Call(list, "btnInsertTable_Click", null, null), Ui.TypeName("Crane")));
                Assert.Equal(new[] { "Table Name", "Warning" },
                    Ui.Answer(() => Ui.Call(list, "btnInsertTable_Click", null, null), Ui.TypeName("Crane"), Ui.Reply(DialogResult.OK)));
                Ui.Answer(() => Ui.Call(list, "btnInsertTable_Click", null, null), Ui.Reply(DialogResult.Cancel));
                Assert.Equal(new[] { "Crane" }, Tables());
                Assert.Equal(new[] { "Crane" }, TreeTables());

                TreeView tree = Ui.Find<TreeView>(list);
                tree.SelectedNode = tree.Nodes[0];
                // Rename and Delete act on the table of the selected node.
                Ui.Answer(() => Ui.Call(list, "btnRenameTable_Click", null, null), Ui.TypeName("Port"));
                Assert.Equal(new[] { "Port" }, Tables());
                Assert.Equal(new[] { "Port" }, TreeTables());

                Ui.Call(list, "btnDeleteTable_Click", null, null);
                Assert.Empty(Tables());
                Assert.Empty(TreeTables());
            }
        }

        [Fact]
        public void TableEditInsertsAndRenamesTablesAndSaveReplacesTheDataSet()
        {
            using (MainForm main = Ui.Start())
            {
                Ui.LoadMapData();
                StockerSystem.DB.DataBase.Tables["Crane"].Rows.Add(1, 2, 3, 4);
                TableEditForm edit = StockerSystem.TableEditForm;
                // Refresh loads the DataSet into the editor's tabs; the next test shows that the
                // buttons do nothing before it.
                Ui.Call(edit, "btnRefresh_Click", null, null);

                Ui.Answer(() => Ui.Call(edit, "btnInsertTable_Click", null, null), Ui.TypeName("Shelf2"));
                // A name already in the DataSet, whether inserted or renamed to, brings a Warning
                // and changes nothing. Shelf2 and Crane2 are only pending, so Tables() still lists
                // the old four.
                Assert.Equal(new[] { "Table Name", "Warning" },
                    Ui.Answer(() => Ui.Call(edit, "btnInsertTable_Click", null, null), Ui.TypeName("Port"), Ui.Reply(DialogResult.OK)));
                Assert.Equal(new[] { "Table Name", "Warning" },
                    Ui.Answer(() => Ui.Call(edit, "btnRenameTable_Click", null, null), Ui.TypeName("Port"), Ui.Reply(DialogResult.OK)));
                Ui.Answer(() => Ui.Call(edit, "btnRenameTable_Click", null, null), Ui.TypeName("Crane2"));
                Assert.Equal(new[] { "Crane", "Port", "Shelf", "Label" }, Tables());

                // Save asks one Yes/No question. After Yes the DataSet holds Crane renamed to
                // Crane2, with its 1, 2, 3, 4 row, and Shelf2 last, and the tree shows the same
                // order.
                Assert.Single(Ui.Answer(() => Ui.Call(edit, "btnSave_Click", null, null), Ui.Reply(DialogResult.Yes)));

                string[] saved = { "Crane2", "Port", "Shelf", "Label", "Shelf2" };
                Assert.Equal(saved, Tables());
                Assert.Equal(saved, TreeTables());
                Assert.Equal(new object[] { 1, 2, 3, 4 }, Assert.Single(StockerSystem.DB.DataBase.Tables["Crane2"].Rows.Cast<DataRow>()).ItemArray);
            }
        }

        [Fact]
        public void TableEditButtonsDoNothingBeforeRefresh()
        {
            using (MainForm main = Ui.Start())
            {
                Ui.LoadMapData();
                TableEditForm edit = StockerSystem.TableEditForm;
                // The tab control's window is made, as when the Table Edit tab is shown.
                Assert.NotEqual(IntPtr.Zero, Ui.Find<TabControl>(edit).Handle);

                // With no Refresh yet, these handlers open no dialog and leave the four tables
                // unchanged.
                Ui.Call(edit, "btnInsertRow_Click", null, null);
                Ui.Call(edit, "btnDeleteRow_Click", null, null);
                Assert.Empty(Ui.Answer(() => Ui.Call(edit, "btnInsertTable_Click", null, null), Ui.TypeName("T")));
                Assert.Empty(Ui.Answer(() => Ui.Call(edit, "btnSave_Click", null, null), Ui.Reply(DialogResult.Yes)));
                Assert.Equal(new[] { "Crane", "Port", "Shelf", "Label" }, Tables());
            }
        }

        [Fact]
        public void TableEditRetypesAndRenamesColumnsThatHoldData()
        {
            using (MainForm main = Ui.Start())
            {
                Ui.LoadMapData();
                StockerSystem.DB.DataBase.Tables["Crane"].Rows.Add(20, 2, 3, 4);
                TableEditForm edit = StockerSystem.TableEditForm;
                Ui.Call(edit, "btnRefresh_Click", null, null);

                // The grid in the first tab's Tag lists Crane's columns, one per row: grid column
                // 0 is the name and column 1 is the type.
                DataGridView grid = (DataGridView)Ui.Find<TabControl>(edit).TabPages[0].Tag;
                // Retyping X to Double while the table holds 20 opens no dialog, and after Save
                // the value reads back as 20.0.
                Assert.Empty(Ui.Answer(() => grid[1, 0].Value = "Double"));
                grid[0, 1].Value = "Top";
                // Renaming W to X, a name already in use, opens one dialog and puts the cell back
                // to W.
                Assert.Single(Ui.Answer(() => grid[0, 2].Value = "X", Ui.Reply(DialogResult.OK)));
                Assert.Equal("W", grid[0, 2].Value);
                Ui.Answer(() => Ui.Call(edit, "btnSave_Click", null, null), Ui.Reply(DialogResult.Yes));

                DataRow row = Assert.Single(StockerSystem.DB.DataBase.Tables["Crane"].Rows.Cast<DataRow>());
                Assert.Equal(20.0, row["X"]);
                Assert.Equal(2, row["Top"]);
            }
        }
    }
}
