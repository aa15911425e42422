/*
 * Checks that Ui.Start puts LayoutForm, TableEditForm, TableListForm and a PropertyGrid first in
 * the ControlContainers of the four docking panels. It also checks that closing MainForm asks one
 * question, and that only Yes lets the form close and dispose.
 */
using System.Windows.Forms;
using Xunit;

namespace StockerMapEditor.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartHostsTheFormsInTheirPanels()
        {
            using (MainForm form = Ui.Start())
            {
                Assert.Same(StockerSystem.LayoutForm, form.panelLayout.ControlContainer.Controls[0]);
                Assert.Same(StockerSystem.TableEditForm, form.panelTableEdit.ControlContainer.Controls[0]);
                Assert.Same(StockerSystem.TableListForm, form.panelUnitList.ControlContainer.Controls[0]);
                Assert.IsType<PropertyGrid>(form.panelDataEdit.ControlContainer.Controls[0]);
            }
        }

        [Fact]
        public void ExitAsksBeforeClosing()
        {
            // This test does not use Ui.Start or a using block, because closing with Yes disposes
            // the form itself.
            MainForm form = new MainForm();
            form.Show();

            Assert.Single(Ui.Answer(form.Close, Ui.Reply(DialogResult.No)));
            Assert.False(form.IsDisposed);

            Assert.Single(Ui.Answer(form.Close, Ui.Reply(DialogResult.Yes)));
            Assert.True(form.IsDisposed);
        }
    }
}
