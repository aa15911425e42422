/*
 * Hosts the editor's main window and sends ribbon commands to the shared StockerSystem objects:
 * the data set, the config manager, the table list and the layout surface. On load it builds the
 * StockerSystem and ends the process if setup fails. The DataBase group reads and writes the data
 * set as XML, and Refresh rebuilds the layout's controls from table rows. The Config group
 * creates, loads, saves and edits config, and the Track buttons set the layout's
 * ControlClickIndex. The Rotation buttons reposition every control on the layout, and Ctrl+C and
 * Ctrl+V are sent to the layout's Copy and Paste.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DorvoviaCtl;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace StockerMapEditor
{
    public partial class MainForm : Form
    {
        #region Declare

        /// <summary>
        /// Set only when startup fails, so that FormClosing skips its exit prompt while the process
        /// is being torn down.
        /// </summary>
        private bool m_bSysInitFail = false;
        /// <summary>
        /// Times the gap since the last Ctrl+C or Ctrl+V was handled. ProcessKeyPreview reads it to
        /// throttle repeats.
        /// </summary>
        private Stopwatch m_swKey = new Stopwatch();
        /// <summary>
        /// Win32 message id for a key press. It is compared against Message.Msg so that key-up
        /// messages are ignored.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;

        #endregion

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // If setup fails, the flag is raised before exiting. Environment.Exit then ends the
            // process, so the form is never maximized or shown for editing.
            if (!InitializeUserApp())
            {
                m_bSysInitFail = true;
                Application.ExitThread();
                Environment.Exit(0);
            }
            else
                WindowState = FormWindowState.Maximized;
        }

        public bool InitializeUserApp()
        {
            // Both static references are assigned before InitStockerSystem runs. Its bool result
            // decides whether MainForm_Load keeps the application alive.
            StockerSystem.System = new StockerSystem();
            StockerSystem.MainForm = this;

            return StockerSystem.System.InitStockerSystem();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bSysInitFail) return;
            // Answering No cancels the close. This prompt also runs when Exit on the ribbon calls
            // Close.
            if (MessageBox.Show("Map Editor 프로그램을 종료하시겠습니까?", "Exit",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.ToString());
                }
            }
        }


        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Masking with Keys.KeyCode drops any modifier bits, leaving only the key, such as
            // Keys.C.
            Keys charCode = (Keys)(int)m.WParam & Keys.KeyCode;

            // Ctrl+C/Ctrl+V act on the key-down message only, at most once per 200 ms. This keeps a
            // held or repeated key, or its key-up, from copying or pasting many times. The
            // stopwatch is not running until the first shortcut fires.
            if (m.Msg == WM_KEYDOWN && (m_swKey.ElapsedMilliseconds > 200 || !m_swKey.IsRunning))
            {
                // The comparison uses equality, so it matches Ctrl alone. Ctrl+Shift+C or
                // Ctrl+Alt+V fall through untouched.
                if (ModifierKeys == Keys.Control)
                {
                    if (charCode == Keys.C)
                    {
                        StopwatchReset();
                        StockerSystem.LayoutForm.Copy();
                    }
                    else if (charCode == Keys.V)
                    {
                        StopwatchReset();
                        StockerSystem.LayoutForm.Paste(true, 25);
                    }
                }
            }

            // The base call runs whether or not a shortcut fired, so the key still reaches the
            // focused control as usual.
            return base.ProcessKeyPreview(ref m);
        }

        private void StopwatchReset()
        {
            // Reset and Start restart the throttle window from zero. After this, the next shortcut
            // needs more than 200 ms to pass.
            m_swKey.Reset();
            m_swKey.Start();
        }


        private void barmenuitemOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialog ofn = new OpenFileDialog();

            ofn.Filter = "DataBase File (*.xml)|*.xml";
            ofn.DefaultExt = ".xml";

            // Cancelling the dialog leaves the current data set and tree view unchanged.
            if (ofn.ShowDialog() != DialogResult.OK)
                return;

            StockerSystem.DB.ReadXml(ofn.FileName);
            // The table tree is rebuilt after the read, so it shows the tables of the newly loaded
            // file.
            StockerSystem.TableListForm.InitTreeView();
        }

        private void barmenuitemSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveFileDialog ofn = new SaveFileDialog();

            ofn.Filter = "DataBase File (*.xml)|*.xml";
            ofn.DefaultExt = ".xml";

            if (ofn.ShowDialog() != DialogResult.OK)
                return;

            // Writes the whole data set to the chosen path. Nothing is written if the dialog is
            // cancelled.
            StockerSystem.DB.WriteXml(ofn.FileName);
        }

        private void barmenuitemApply_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The current controls are copied to a separate list first, because Controls.Clear
            // below empties the collection. The copy is what lets ClearItem still see the controls
            // being removed.
            List<Control> controlList = new List<Control>();

            foreach(Control control in StockerSystem.LayoutForm.Controls)
                controlList.Add(control);

            StockerSystem.ClearItem(controlList);

            StockerSystem.LayoutForm.Controls.Clear();

            List<string> craneList = StockerSystem.ConfigManager.GetTableList_Crane();
            List<string> portList = StockerSystem.ConfigManager.GetTableList_Port();
            List<string> shelfList = StockerSystem.ConfigManager.GetTableList_Shelf();
            List<string> labelList = StockerSystem.ConfigManager.GetTableList_Label();
            List<Control> controlList2 = new List<Control>();

            // Only the first table name of each kind is used. A kind with no configured table, or
            // whose table the DataSet lacks, produces no items.
            if (craneList.Count != 0 && StockerSystem.DB.DataBase.Tables.Contains(craneList[0]))
            {
                // Each row becomes one control, and the row itself is kept in Tag. Every config
                // item copies the value from its column into the property it names, through
                // Lib.SetProperty. The same pattern repeats below: Port rows become TrackCtl,
                // Shelf rows become Button, and Label rows become Label.
                foreach (DataRow dr in StockerSystem.DB.DataBase.Tables[craneList[0]].Rows)
                {
                    RMCtl ctl = new RMCtl();
                    // The 4x4 minimum keeps a control from being sized to nothing, even if a row
                    // supplies a zero width or height.
                    ctl.MinimumSize = new Size(4, 4);
                    ctl.Tag = dr;

                    foreach (var item in StockerSystem.ConfigManager.CraneItems)
                        Lib.SetProperty(ctl, item.PropertyName, dr[item.ColumnName]);

                    controlList2.Add(ctl);
                }
            }

            if (portList.Count != 0 && StockerSystem.DB.DataBase.Tables.Contains(portList[0]))
            {
                foreach(DataRow dr in StockerSystem.DB.DataBase.Tables[portList[0]].Rows)
                {
                    TrackCtl ctl = new TrackCtl();
                    ctl.MinimumSize = new Size(4, 4);
                    ctl.Tag = dr;

                    foreach (var item in StockerSystem.ConfigManager.PortItems)
                        Lib.SetProperty(ctl, item.PropertyName, dr[item.ColumnName]);

                    controlList2.Add(ctl);
                }
            }

            if (shelfList.Count != 0 && StockerSystem.DB.DataBase.Tables.Contains(shelfList[0]))
            {
                foreach (DataRow dr in StockerSystem.DB.DataBase.Tables[shelfList[0]].Rows)
                {
                    Button ctl = new Button();
                    ctl.MinimumSize = new Size(4, 4);
                    ctl.Tag = dr;

                    foreach (var item in StockerSystem.ConfigManager.ShelfItems)
                        Lib.SetProperty(ctl, item.PropertyName, dr[item.ColumnName]);

                    controlList2.Add(ctl);
                }
            }

            if (labelList.Count != 0 && StockerSystem.DB.DataBase.Tables.Contains(labelList[0]))
            {
                foreach (DataRow dr in StockerSystem.DB.DataBase.Tables[labelList[0]].Rows)
                {
                    Label ctl = new Label();
                    ctl.MinimumSize = new Size(4, 4);
                    ctl.Tag = dr;

                    foreach (var item in StockerSystem.ConfigManager.LabelItems)
                        Lib.SetProperty(ctl, item.PropertyName, dr[item.ColumnName]);

                    controlList2.Add(ctl);
                }
            }

            // InsertItem is skipped when no table produced rows. In that case the layout is left
            // empty after the clear above.
            if(controlList2.Count != 0)
                StockerSystem.InsertItem(controlList2);
        }



        private void menuitemNewConfig_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (MessageBox.Show("Config를 새로 작성 하시겠습니까?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Runs only after the user confirms with Yes. No or closing the box keeps the current
            // config.
            StockerSystem.System.ClearConfig();
        }

        private void barmenuitemOpenConfig_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialog ofn = new OpenFileDialog();

            ofn.Filter = "Config File (*.zcfg)|*.zcfg";
            ofn.DefaultExt = ".zcfg";

            if (ofn.ShowDialog() != DialogResult.OK)
                return;

            string error = "";

            // LoadConfig may fill the error string, but only a generic failure message is shown to
            // the user.
            if (!StockerSystem.System.LoadConfig(ofn.FileName, ref error))
            {

                MessageBox.Show("Config 불러오기 실패.", "Confirm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void barmenuitemSaveConfig_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveFileDialog ofn = new SaveFileDialog();

            ofn.Filter = "Config File (*.zcfg)|*.zcfg";
            ofn.DefaultExt = ".zcfg";

            if (ofn.ShowDialog() != DialogResult.OK)
                return;

            string error = "";

            // As with loading, the error text from SaveConfig is collected but not displayed.
            if (!StockerSystem.System.SaveConfig(ofn.FileName, ref error))
            {

                MessageBox.Show("Config 저장 실패.", "Confirm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void barmenuitemEditConfig_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The using block disposes the dialog. NewDataApply runs only when the dialog closes
            // with OK.
            using (ConfigForm frm = new ConfigForm())
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return;
            }

            StockerSystem.ConfigManager.NewDataApply();
        }

        private void ControlIndexChange(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BarItem item = e.Item;

            if (item == null || item.Tag == null)
                return;

            int index = 0;

            // The Track buttons carry Tag "1" to "4", for Crane, Port, Shelf and Label. A missing
            // or non-numeric tag leaves ControlClickIndex unchanged.
            if (!int.TryParse(item.Tag.ToString(), out index))
                return;

            StockerSystem.LayoutForm.ControlClickIndex = index;
        }

        private void barmenuitemExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void barmenuitem90_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int minLeft = int.MaxValue;
            int minTop = int.MaxValue;
            int maxBottom = 0;

            // Scrolling back to the origin first means Left and Top are read and written against
            // the unscrolled layout.
            StockerSystem.LayoutForm.HorizontalScroll.Value = 0;
            StockerSystem.LayoutForm.VerticalScroll.Value = 0;

            foreach (Control ctl in StockerSystem.LayoutForm.Controls)
            {
                if (minLeft > ctl.Left)
                    minLeft = ctl.Left;

                if (minTop > ctl.Top)
                    minTop = ctl.Top;

                if (maxBottom < ctl.Bottom)
                    maxBottom = ctl.Bottom;
            }

            StockerSystem.LayoutForm.SuspendLayout();

            foreach (Control ctl in StockerSystem.LayoutForm.Controls)
            {
                // A quarter turn around the group's top-left corner: a control's gap to the
                // group's bottom edge becomes its offset from minLeft, and its offset from minLeft
                // becomes its offset from minTop. Example: minLeft 10, minTop 20, maxBottom 120,
                // and a control at 30,40 sized 50x30 (Bottom 70). It moves to left 60, top 40.
                int left = maxBottom - ((minTop - minLeft) + (ctl.Top - minTop) + ctl.Height);
                int top = ctl.Left - minLeft + minTop;
                int height = ctl.Height;
                int width = ctl.Width;
                // Rectangle takes width before height, so passing height then width swaps the
                // control's size: 50x30 becomes 30x50.
                Rectangle rect = new Rectangle(left, top, height, width);

                ctl.Bounds = rect;
            }

            StockerSystem.LayoutForm.ResumeLayout(false);
            StockerSystem.LayoutForm.PerformLayout();
        }

        private void barmenuitem180_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int minTop = int.MaxValue;
            int maxBottom = 0;

            StockerSystem.LayoutForm.HorizontalScroll.Value = 0;
            StockerSystem.LayoutForm.VerticalScroll.Value = 0;

            foreach (Control ctl in StockerSystem.LayoutForm.Controls)
            {
                if (minTop > ctl.Top)
                    minTop = ctl.Top;

                if (maxBottom < ctl.Bottom)
                    maxBottom = ctl.Bottom;
            }

            StockerSystem.LayoutForm.SuspendLayout();

            foreach (Control ctl in StockerSystem.LayoutForm.Controls)
            {
                // Only Top changes. Each control is mirrored top to bottom within the span from
                // minTop to maxBottom, and Left and size are kept. Example: minTop 20, maxBottom
                // 120, and a control with Top 40 and height 30 moves to Top 70.
                int top = maxBottom - ( (ctl.Top - minTop) + ctl.Height);
                ctl.Top = top;
            }
            
            StockerSystem.LayoutForm.ResumeLayout(false);
            StockerSystem.LayoutForm.PerformLayout();
        }

        private void barmenuitem270_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int minLeft = int.MaxValue;
            int minTop = int.MaxValue;
            int maxRight = 0;

            StockerSystem.LayoutForm.HorizontalScroll.Value = 0;
            StockerSystem.LayoutForm.VerticalScroll.Value = 0;

            foreach (Control ctl in StockerSystem.LayoutForm.Controls)
            {
                if (minLeft > ctl.Left)
                    minLeft = ctl.Left;

                if (minTop > ctl.Top)
                    minTop = ctl.Top;

                if (maxRight < ctl.Right)
                    maxRight = ctl.Right;
            }

            StockerSystem.LayoutForm.SuspendLayout();

            foreach (Control ctl in StockerSystem.LayoutForm.Controls)
            {
                // The opposite quarter turn: the offset from minTop becomes the offset from
                // minLeft, and the gap to the group's right edge becomes the offset from minTop.
                // Example: minLeft 10, minTop 20, maxRight 200, and a control at 30,40 sized 50x30
                // (Right 80). It moves to left 30, top 140, sized 30x50.
                int left = ctl.Top - minTop + minLeft;
                int top = maxRight - ctl.Right + minTop;
                int height = ctl.Height;
                int width = ctl.Width;
                Rectangle rect = new Rectangle(left, top, height, width);

                ctl.Bounds = rect;
            }

            StockerSystem.LayoutForm.ResumeLayout(false);
            StockerSystem.LayoutForm.PerformLayout();
        }
    }
}
