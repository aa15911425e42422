/*
 * Drives LayoutForm through MainForm's menu handlers, its private InsertControl, and its copy,
 * paste and delete methods, and checks that each placed control and the DataRow bound to it change
 * together. After Ui.LoadMapData the Crane, Port, Shelf and Label rows hold left, top, width and
 * height in that order; without it the kinds have no table. Control type 1 writes to Crane, 2 to
 * Port and 3 to Shelf.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DorvoviaCtl;
using Xunit;

namespace StockerMapEditor.Tests
{
    public class LayoutFormTests
    {
        private static DataTable Table(string name)
        {
            return StockerSystem.DB.DataBase.Tables[name];
        }

        /// <summary>
        /// Asserts that inserting showed no dialog, then returns the last control, so it relies on
        /// InsertControl appending the new one to the end of LayoutForm.Controls.
        /// </summary>
        private static Control Insert(int controlType, int left, int top, int width, int height)
        {
            LayoutForm layout = StockerSystem.LayoutForm;
            Assert.Empty(Ui.Answer(() => Ui.Call(layout, "InsertControl", controlType, new Point(left, top), new Size(width, height))));
            return layout.Controls[layout.Controls.Count - 1];
        }

        [Fact]
        public void RefreshMakesACraneFromEachCraneRowAndAMoveUpdatesItsRow()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.LoadMapData();
                DataRow row = Table("Crane").Rows.Add(10, 20, 30, 40);
                Table("Port").Rows.Add(50, 20, 30, 40);
                // A configured table that the DataSet lacks gives no items.
                StockerSystem.DB.DataBase.Tables.Remove("Shelf");

                // Apply rebuilds the layout from the tables: the Crane row becomes one RMCtl with
                // bounds 10, 20, 30, 40, and the removed Shelf table is skipped without an
                // exception.
                Ui.Call(form, "barmenuitemApply_ItemClick", null, null);

                Control crane = StockerSystem.LayoutForm.Controls.OfType<RMCtl>().Single();
                Assert.Single(StockerSystem.LayoutForm.Controls.OfType<TrackCtl>());
                Assert.Equal(new Rectangle(10, 20, 30, 40), crane.Bounds);
                crane.Left = 70;
                crane.Height = 60;
                // Moves and resizes are written back at once: Left 70 and Height 60 give the row
                // 70, 20, 30, 60.
                Assert.Equal(new object[] { 70, 20, 30, 60 }, row.ItemArray);

                // An empty cell takes the item's value on the next resize.
                row["W"] = DBNull.Value;
                crane.Width = 50;
                Assert.Equal(50, row["W"]);
            }
        }

        [Fact]
        public void RotationsTurnTheLayoutInsideItsBounds()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.LoadMapData();
                Control a = Insert(1, 10, 20, 30, 40);
                Control b = Insert(1, 50, 80, 20, 40);

                // 90 turns the layout clockwise inside the union 10..70 by 20..120. Width and
                // height swap, new left = 10 + (120 − bottom) and new top = 20 + (left − 10), so a
                // (bottom 60) goes to 70, 20 and b (bottom 120, left 50) goes to 10, 60.
                Ui.Call(form, "barmenuitem90_ItemClick", null, null);
                Assert.Equal(new Rectangle(70, 20, 40, 30), a.Bounds);
                Assert.Equal(new Rectangle(10, 60, 40, 20), b.Bounds);

                // The union is now 10..110 by 20..80; this step keeps each left edge and size and
                // mirrors the tops within 20..80, moving a's top from 20 to 50 and b's from 60 to
                // 20.
                Ui.Call(form, "barmenuitem180_ItemClick", null, null);
                Assert.Equal(new Rectangle(70, 50, 40, 30), a.Bounds);
                Assert.Equal(new Rectangle(10, 20, 40, 20), b.Bounds);

                // 270 turns the layout counter-clockwise in the same union: new left = 10 + (top −
                // 20) and new top = 20 + (110 − right), which takes a back to 40, 20, 30, 40; its
                // Crane row holds the same values.
                Ui.Call(form, "barmenuitem270_ItemClick", null, null);
                Assert.Equal(new Rectangle(40, 20, 30, 40), a.Bounds);
                Assert.Equal(new Rectangle(10, 80, 20, 40), b.Bounds);
                Assert.Equal(new object[] { 40, 20, 30, 40 }, Table("Crane").Rows[0].ItemArray);
            }
        }

        [Fact]
        public void ALabelIsInsertedWithItsRow()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.LoadMapData();
                // A bar item's Tag, here "4", sets ControlClickIndex; Insert then uses it as the
                // control type, which makes a Label and adds a Label row.
                Ui.Call(form, "ControlIndexChange", null, new DevExpress.XtraBars.ItemClickEventArgs(new DevExpress.XtraBars.BarButtonItem { Tag = "4" }));

                Control label = Insert(StockerSystem.LayoutForm.ControlClickIndex, 10, 20, 30, 40);

                Assert.IsType<Label>(label);
                Assert.Equal(new object[] { 10, 20, 30, 40 }, Table("Label").Rows[0].ItemArray);
            }
        }

        [Fact]
        public void APastedItemsRowHoldsThePastedPosition()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.LoadMapData();
                Control shelf = Insert(3, 10, 20, 30, 40);
                StockerSystem.LayoutForm.SelectControls(true, shelf);

                // 0x100 and 0x101 are the Win32 WM_KEYDOWN and WM_KEYUP messages.
                Ui.CtrlKey(form, 0x100, Keys.C);
                Thread.Sleep(250);
                Ui.CtrlKey(form, 0x100, Keys.V);
                Thread.Sleep(250);
                // The key-up of a Ctrl+V held longer than 200 ms pastes nothing more.
                Ui.CtrlKey(form, 0x101, Keys.V);

                Assert.Equal(2, StockerSystem.LayoutForm.Controls.Count);
                Control pasted = StockerSystem.LayoutForm.Controls[1];
                // The copy lands 25 right and 25 down from the original (10 + 25 = 35, 20 + 25 =
                // 45), and its Tag is its own new Shelf row.
                Assert.Equal(new Rectangle(35, 45, 30, 40), pasted.Bounds);
                Assert.Equal(new object[] { 35, 45, 30, 40 }, Table("Shelf").Rows[1].ItemArray);
                Assert.Same(Table("Shelf").Rows[1], pasted.Tag);
            }
        }

        [Fact]
        public void AnItemWhoseKindHasNoTableIsPastedAndDeletedWithoutARow()
        {
            using (MainForm form = Ui.Start())
            {
                // LoadMapData is not called here, so the Shelf kind has no table to take a row.
                Control shelf = Insert(3, 10, 20, 30, 40);
                StockerSystem.LayoutForm.SelectControls(true, shelf);

                StockerSystem.LayoutForm.Copy();
                StockerSystem.LayoutForm.Paste(true, 25);
                Control pasted = StockerSystem.LayoutForm.Controls[1];
                Assert.Null(pasted.Tag);

                StockerSystem.LayoutForm.SelectControls(false, shelf);
                // DeleteConfig removes both the original and its rowless copy, which leaves the
                // layout empty.
                StockerSystem.LayoutForm.DeleteConfig();
                Assert.Empty(StockerSystem.LayoutForm.Controls);
            }
        }

        [Fact]
        public void DeleteTwiceDeletesOnceAndLeavesNothingSelected()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.LoadMapData();
                Control port = Insert(2, 10, 20, 30, 40);
                Control other = Insert(2, 50, 20, 30, 40);
                StockerSystem.LayoutForm.SelectControls(true, port);

                // The second call finds the deleted port no longer selected and removes nothing
                // more, so the other port and its row survive.
                StockerSystem.LayoutForm.DeleteConfig();
                StockerSystem.LayoutForm.DeleteConfig();

                Assert.True(port.IsDisposed);
                Assert.False(StockerSystem.LayoutForm.IsConfigSelcted(port));
                Assert.Equal(new object[] { 50, 20, 30, 40 }, Table("Port").Rows.Cast<DataRow>().Single().ItemArray);
                Assert.Same(other, StockerSystem.LayoutForm.Controls.Cast<Control>().Single());
            }
        }
    }
}
