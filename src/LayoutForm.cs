/*
 * Turns the form into an editable layout surface hosted inside another window, where left-button
 * drags either draw a rectangle that inserts a new control, draw a selection rectangle, resize the
 * selected controls from their handles, or move them. Every child added to Controls gets the same
 * paint and mouse handlers, so the form and all its children drive one shared state:
 * m_nControlClickIndex picks insert mode, m_nSizeControlMode is set on hover by Cursor_MouseMove,
 * and the drag flags and screen-space start point track the gesture in progress. Inserts and
 * deletes go out through StockerSystem's delegates and return in InsertUnit, DeleteUnit and
 * ClearUnit, which keep Controls and m_listRow in step. Each control carries a DataRow in Tag
 * whose columns are rewritten from its properties whenever it moves or resizes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace StockerMapEditor
{
    public partial class LayoutForm : Form
    {
        /// <summary>
        /// Raised with the new value whenever ControlClickIndex changes, including the reset to 0
        /// after each inserted control.
        /// </summary>
        public event Action<int> ControlClickIndexChanged;

        #region Members
        /// <summary>
        /// Grid spacing in pixels for the background lines drawn by PaintBackGround.
        /// </summary>
        public const int COL_SIZE = 10;

        /// <summary>
        /// Type of control the next drag inserts: 1 RMCtl, 2 TrackCtl, 3 Button, 4 Label; 0 means
        /// no insert is pending, so a left drag selects instead.
        /// </summary>
        private int m_nControlClickIndex = 0;

        /// <summary>
        /// Hover mode chosen by Cursor_MouseMove and read on mouse down: 0 none, 1 to 8 are the
        /// resize handles going clockwise from the left edge (1 left, 2 top-left, 3 top, 4
        /// top-right, 5 right, 6 bottom-right, 7 bottom, 8 bottom-left), 9 moves the selection.
        /// </summary>
        private int m_nSizeControlMode = 0;

        /// <summary>
        /// True between mouse down and mouse up of an insert drag.
        /// </summary>
        private bool m_bInsertPaint = false;
        /// <summary>
        /// True between mouse down and mouse up of a selection-rectangle drag.
        /// </summary>
        private bool m_bSelectPaint = false;
        /// <summary>
        /// True while a resize or move drag runs; it freezes the hover mode and blocks the
        /// selection rectangle.
        /// </summary>
        private bool m_bSizeControl = false;

        /// <summary>
        /// Drag start in screen coordinates, so a drag that begins over one child and continues
        /// over the form or another child still measures from one point.
        /// </summary>
        private Point m_pStartPos = Point.Empty;

        /// <summary>
        /// Drag extent from m_pStartPos; either side is negative when the mouse went left or up,
        /// and the painters normalize it.
        /// </summary>
        private Size m_size = Size.Empty;

        /// <summary>
        /// Current selection; element 0 is the primary control drawn with black handles. The lock
        /// guards the painters and SelectControls.
        /// </summary>
        private List<Control> m_listSelected = new List<Control>();
        /// <summary>
        /// Clipboard of detached clones whose rows are not yet in any table; Paste consumes and
        /// refills it.
        /// </summary>
        private List<Control> m_listCopy = new List<Control>();
        /// <summary>
        /// Maps every inserted control to its DataRow; filled by InsertUnit, and DeleteUnit indexes
        /// it directly, so each control it deletes must be present.
        /// </summary>
        public Dictionary<Control, DataRow> m_listRow = new Dictionary<Control, DataRow>();
        /// <summary>
        /// Bounds of each selected control taken when the selection changes or a drag ends.
        /// Resizing applies the total mouse offset to these snapshots instead of adding small
        /// steps, so repeated moves never drift.
        /// </summary>
        private Dictionary<Control, ControlBound> m_listOldBound = new Dictionary<Control, ControlBound>();
        #endregion

        #region Constructor
        public LayoutForm()
        {
            InitializeComponent();
            // Every mouse move during a drag invalidates the form and all children, so double
            // buffering keeps the repaint from flickering.
            DoubleBuffered = true;
            // A non-top-level form can be placed in another control's Controls and filled to its
            // size.
            TopLevel = false;
            Dock = DockStyle.Fill;

            // From here on, every delete, clear or insert issued through StockerSystem also
            // reaches this form.
            StockerSystem.DeleteItem += DeleteUnit;
            StockerSystem.ClearItem += ClearUnit;
            StockerSystem.InsertItem += InsertUnit;
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Control that was unselected and got selected on this mouse down; it keeps the matching
        /// mouse up from toggling it straight back out.
        /// </summary>
        Control controlClick = null;
        /// <summary>
        /// Set once the mouse moves over an already selected control after mouse down, so the drag
        /// is treated as a move and not as a click.
        /// </summary>
        bool controlMove = false;
        /// <summary>
        /// Set once a move drag has really moved; SizeControl_MouseUp needs it for Ctrl+drag copy.
        /// </summary>
        public bool m_bMoved = false;
        // Paint
        private void LayoutForm_Paint(object sender, PaintEventArgs e)
        {
            // The same handler paints the form and every child, so sender tells which surface this
            // is. The grid goes on the form only, while selection frames and the drag rectangle
            // are drawn on each surface so they show over children.
            Control ctl = sender as Control;
            if (ctl == this) PaintBackGround(e.Graphics);
            PaintSelectControl(ctl, e.Graphics);
            PaintRect(ctl, e.Graphics);
        }
        private void PaintBackGround(Graphics g)
        {
            // Alpha 50 keeps the grid lines faint behind the controls.
            Pen mPen = new Pen(Color.FromArgb(50, Color.Gray.R, Color.Gray.G, Color.Gray.B));

            int nRightLimit = Width, nBottomLimit = Height;

            // For a height of 612 this gives 61 rows, and the loop draws 62 lines from y 0 to y
            // 610 so the last partial cell is closed too.
            int nRowCnt = nBottomLimit / LayoutForm.COL_SIZE;
            int nColCnt = nRightLimit / LayoutForm.COL_SIZE;

            for (int i = 0; i < nRowCnt + 1; i++)
            {
                g.DrawLine(mPen, 0, i * LayoutForm.COL_SIZE, nRightLimit, i * LayoutForm.COL_SIZE);
            }

            for (int i = 0; i < nColCnt + 1; i++)
            {
                g.DrawLine(mPen, i * LayoutForm.COL_SIZE, 0, i * LayoutForm.COL_SIZE, nBottomLimit);
            }
            mPen.Dispose();
        }

        private void PaintSelectControl(Control control, Graphics g)
        {
            lock (m_listSelected)
            {
                // Walking backward draws the primary control (index 0) last, so its black handles
                // end up on top of overlapping frames.
                for (int i = m_listSelected.Count - 1; i >= 0; i--)
                {
                    Control ctl = m_listSelected[i];
                    Point ptPrint = Point.Empty;
                    Size sizePrint = Size.Empty;
                    bool bUseSizeChange = false;

                    // The frame sits one pixel outside the control so it does not cover the
                    // control's own border.
                    ptPrint = new Point(ctl.Left - 1, ctl.Top - 1);
                    sizePrint = new Size(ctl.Width + 2, ctl.Height + 2);
                    bUseSizeChange = true;

                    // On a child surface the frame is shifted from form client coordinates into
                    // the child's coordinates, and frames that do not overlap the child are
                    // skipped. Example: child origin at screen (300,200) and form client origin at
                    // (100,50) give an offset of (200,150), so a frame at (249,149) is drawn at
                    // (49,-1).
                    if (control != this)
                    {
                        Rectangle originRect = control.RectangleToScreen(new Rectangle(Point.Empty, control.Size));
                        Rectangle screenRect = this.RectangleToScreen(new Rectangle(ptPrint, sizePrint));
                        if (originRect.IntersectsWith(screenRect) == false) continue;

                        Point ptOrigin = control.PointToScreen(Point.Empty);
                        Point ptScreen = PointToScreen(Point.Empty);
                        ptPrint.X -= (ptOrigin.X - ptScreen.X);
                        ptPrint.Y -= (ptOrigin.Y - ptScreen.Y);

                    }

                    Rectangle rectRet = new Rectangle(ptPrint, sizePrint);

                    // Reference comparison with the first element marks the primary control.
                    bool bFirst = m_listSelected[i] == m_listSelected.First();

                    PaintSelect(g, rectRet, bFirst, bUseSizeChange);
                }
            }
        }
        private void PaintRect(Control control, Graphics g)
        {
            // Draws only during a selection drag, or during an insert drag with a control type
            // chosen.
            if (m_bSelectPaint == false && (m_bInsertPaint == false || m_nControlClickIndex == 0)) return;


            // The stored start is in screen coordinates, so it is turned into form client
            // coordinates first.
            Point ptStartPosition = PointToClient(m_pStartPos);
            Size paintSize = new Size(m_size.Width, m_size.Height);

            // A drag up or left gives a negative size; the start moves back and the size flips.
            // Example: start (100,100) with size (-30,20) becomes start (70,100) with size
            // (30,20).
            if (paintSize.Width < 0)
            {
                ptStartPosition.X += paintSize.Width;
                paintSize.Width *= -1;
            }

            if (paintSize.Height < 0)
            {
                ptStartPosition.Y += paintSize.Height;
                paintSize.Height *= -1;
            }

            // Same screen-offset shift as in PaintSelectControl, so the rectangle lines up across
            // the form and its children.
            if (control != this)
            {
                Rectangle originRect = control.RectangleToScreen(new Rectangle(Point.Empty, control.Size));
                Rectangle screenRect = this.RectangleToScreen(new Rectangle(ptStartPosition, paintSize));
                if (originRect.IntersectsWith(screenRect) == false) return;

                Point ptOrigin = control.PointToScreen(Point.Empty);
                Point ptScreen = PointToScreen(Point.Empty);
                ptStartPosition.X -= (ptOrigin.X - ptScreen.X);
                ptStartPosition.Y -= (ptOrigin.Y - ptScreen.Y);

            }

            Pen pen = new Pen(Color.Black, 2);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            g.DrawRectangle(pen, new Rectangle(ptStartPosition, paintSize));
            pen.Dispose();
        }
        private void PaintSelect(Graphics g, Rectangle rect, bool bFirst = false, bool bUseSizeChange = true)
        {
            Pen pen = new Pen(Color.Black, 2);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // Primary control gets black handles, the others white ones.
            Color color = bFirst ? Color.Black : Color.White;

            Brush brush = new SolidBrush(color);
            g.DrawRectangle(pen, rect);

            if (bUseSizeChange)
            {
                // Eight 7x7 handles centered on the edge midpoints and corners; Right and Bottom
                // are exclusive, so subtracting 4 centers the square on the last pixel as Left - 3
                // does on the first.
                Rectangle dot = new Rectangle(rect.Left - 3, rect.Top + rect.Height / 2 - 3, 7, 7);
                g.FillRectangle(brush, dot);
                g.DrawRectangle(pen, dot);
                dot = new Rectangle(rect.Right - 4, rect.Top + rect.Height / 2 - 3, 7, 7);
                g.FillRectangle(brush, dot);
                g.DrawRectangle(pen, dot);
                dot = new Rectangle(rect.Left + rect.Width / 2 - 3, rect.Top - 3, 7, 7);
                g.FillRectangle(brush, dot);
                g.DrawRectangle(pen, dot);
                dot = new Rectangle(rect.Left + rect.Width / 2 - 3, rect.Bottom - 4, 7, 7);
                g.FillRectangle(brush, dot);
                g.DrawRectangle(pen, dot);

                dot = new Rectangle(rect.Left - 3, rect.Top - 3, 7, 7);
                g.FillRectangle(brush, dot);
                g.DrawRectangle(pen, dot);
                dot = new Rectangle(rect.Right - 4, rect.Top - 3, 7, 7);
                g.FillRectangle(brush, dot);
                g.DrawRectangle(pen, dot);
                dot = new Rectangle(rect.Left - 3, rect.Bottom - 4, 7, 7);
                g.FillRectangle(brush, dot);
                g.DrawRectangle(pen, dot);
                dot = new Rectangle(rect.Right - 4, rect.Bottom - 4, 7, 7);
                g.FillRectangle(brush, dot);
                g.DrawRectangle(pen, dot);
            }
            pen.Dispose();
            brush.Dispose();
        }

        // MOUSE
        private void LayoutForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts gestures; the right button opens the context menu on
            // mouse up.
            if (e.Button != MouseButtons.Left) return;

            bool bNeedRefresh = false;

            // Both config handlers always return false here, so mouse down never repaints by
            // itself. SizeControl_MouseDown runs before Control_MouseDown, so a click on an
            // unselected control starts the move and then selects it; SelectControls then
            // snapshots its bounds, which lets the first SetSizeChange find it.
            if (InsertConfig_MouseDown(sender, e)) bNeedRefresh = true;
            if (SelectConfig_MouseDown(sender, e)) bNeedRefresh = true;
            SizeControl_MouseDown(sender, e);
            Control_MouseDown(sender);

            if (bNeedRefresh) RefreshControl();
        }

        private void LayoutForm_MouseMove(object sender, MouseEventArgs e)
        {
            bool bNeedRefresh = false;

            // Mouse move also fires with no button down; the insert and select handlers only act
            // during their drags. Cursor_MouseMove runs before SizeControl_MouseMove but returns
            // early while a drag is active, so the mode stays fixed until mouse up.
            if (InsertConfig_MouseMove(sender, e)) bNeedRefresh = true;
            if (SelectConfig_MouseMove(sender, e)) bNeedRefresh = true;
            Cursor_MouseMove(sender, e);
            SizeControl_MouseMove(sender, e);
            Control_MouseMove(sender);

            if (bNeedRefresh) RefreshControl();
        }

        private void LayoutForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                bool bNeedRefresh = false;

                // SizeControl_MouseUp runs before Control_MouseUp, so a Ctrl+move copy replaces
                // the selection before the click toggle is checked.
                if (InsertConfig_MouseUp(sender, e)) bNeedRefresh = true;
                if (SelectConfig_MouseUp(sender, e)) bNeedRefresh = true;
                SizeControl_MouseUp(sender, e);
                Control_MouseUp(sender);

                if (bNeedRefresh) RefreshControl();
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Paste needs something on the clipboard, Copy and Delete need a selection; the
                // menu opens at the pointer on whichever surface was clicked.
                menuitemPaste.Enabled = m_listCopy.Count != 0;
                menuitemDelete.Enabled = menuitemCopy.Enabled = m_listSelected.Count != 0;
                menustrip.Show(sender as Control, e.Location);

            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only unmodified keys act: Delete removes the selection and the arrows nudge it by
            // one pixel. The key still goes on to the base handler.
            if (ModifierKeys == Keys.None)
            {
                if (keyData == Keys.Delete) DeleteConfig();
                else if (keyData == Keys.Left) MoveLeft();
                else if (keyData == Keys.Up) MoveTop();
                else if (keyData == Keys.Right) MoveRight();
                else if (keyData == Keys.Down) MoveBottom();
            }
            
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void LayoutForm_ControlAdded(object sender, ControlEventArgs e)
        {
            // Hooks every added child into the form's paint and mouse handling and into the row
            // write-back; ControlRemoved takes the same handlers off again.
            e.Control.Paint += LayoutForm_Paint;
            e.Control.MouseDown += LayoutForm_MouseDown;
            e.Control.MouseMove += LayoutForm_MouseMove;
            e.Control.MouseUp += LayoutForm_MouseUp;
            e.Control.LocationChanged += Control_LocationChanged;
            e.Control.SizeChanged += Control_SizeChanged;
        }
        private void LayoutForm_ControlRemoved(object sender, ControlEventArgs e)
        {
            e.Control.Paint -= LayoutForm_Paint;
            e.Control.MouseDown -= LayoutForm_MouseDown;
            e.Control.MouseMove -= LayoutForm_MouseMove;
            e.Control.MouseUp -= LayoutForm_MouseUp;
            e.Control.LocationChanged -= Control_LocationChanged;
            e.Control.SizeChanged -= Control_SizeChanged;
        }
        /// <summary>
        /// Writes each configured property back into the row when it differs; columns for which
        /// Lib.ComparableValue returns 0 stay untouched. Controls of types without config items are
        /// ignored.
        /// </summary>
        private void Control_SizeChanged(object sender, EventArgs e)
        {
            Control ctl = sender as Control;
            List<ConfigItem> items = GetConfigItems(ctl);
            if (items == null) return;

            DataRow row = ctl.Tag as DataRow;

            foreach (ConfigItem item in items)
            {
                if (Lib.ComparableValue(ctl, item.PropertyName, row[item.ColumnName]) == 0) continue;

                row[item.ColumnName] = Lib.GetProperty(ctl, item.PropertyName);
            }
        }
        private void Control_LocationChanged(object sender, EventArgs e)
        {
            Control ctl = sender as Control;

            List<ConfigItem> items = GetConfigItems(ctl);
            if (items == null) return;

           
            DataRow row = ctl.Tag as DataRow;
           
            foreach (ConfigItem item in items)
            {
               

                // Unlike the size handler, a DBNull column is written without comparing, so a row
                // that starts empty still gets the position.
                if (row[item.ColumnName].GetType() != typeof(DBNull) && Lib.ComparableValue(ctl, item.PropertyName, row[item.ColumnName]) == 0) continue;
                
                row[item.ColumnName] = Lib.GetProperty(ctl, item.PropertyName);
            }
        }

        private void LayoutForm_Scroll(object sender, ScrollEventArgs e)
        {
            // Repaints after scrolling so the grid and frames are drawn at the new offset.
            Invalidate();
        }

        // Control MouseDown MOVE
        protected void Control_MouseDown(object sender)
        {
            // Only children under the move cursor (hover mode 9) take part in click selection.
            Control ctl = sender as Control;
            if (ctl == null) return;
            if (ctl == this) return;
            if (ctl.Cursor != Cursors.SizeAll) return;

            controlClick = null;
            controlMove = false;


            // Clicking an unselected control toggles it into the selection with Shift or Ctrl,
            // otherwise it replaces the selection.
            if (IsConfigSelcted(ctl) == false)
            {
                controlClick = ctl;
                if ((ModifierKeys & Keys.Shift) == Keys.Shift) SelectControls(false, ctl);
                else if ((ModifierKeys & Keys.Control) == Keys.Control) SelectControls(false, ctl);
                else SelectControls(true, ctl);
            }
        }
        protected void Control_MouseMove(object sender)
        {
            Control ctl = sender as Control;
            if (ctl == null) return;
            if (ctl == this) return;
            if (ctl.Cursor != Cursors.SizeAll) return;

            // A drag that starts on an already selected control counts as a move, so the mouse up
            // will not deselect it.
            if (controlClick == null && IsConfigSelcted(ctl)) controlMove = true;
        }
        protected void Control_MouseUp(object sender)
        {
            Control ctl = sender as Control;
            if (ctl == null) return;
            if (ctl == this) return;
            if (ctl.Cursor != Cursors.SizeAll) return;

            // A plain click, without a drag, on an already selected control with Shift or Ctrl
            // toggles it out of the selection.
            if (controlMove == false && controlClick == null && IsConfigSelcted(ctl))
            {
                if ((ModifierKeys & Keys.Shift) == Keys.Shift) SelectControls(false, ctl);
                else if ((ModifierKeys & Keys.Control) == Keys.Control) SelectControls(false, ctl);
            }

            controlClick = null;
            controlMove = false;
        }

        // CONFIG INSERT
        private bool InsertConfig_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts an insert drag only when a control type is pending; it never asks for a
            // repaint on mouse down.
            if (m_nControlClickIndex == 0) return false;

            m_bInsertPaint = true;

            Control ctl = sender as Control;
            m_pStartPos = ctl.PointToScreen(e.Location);

            return false;
        }
        private bool InsertConfig_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_nControlClickIndex == 0) return false;
            if (m_bInsertPaint == false) return false;

            Control ctl = sender as Control;
            Point ptEnd = ctl.PointToScreen(e.Location);
            // Example: start (500,300) and mouse at screen (460,340) give size (-40,40), which
            // PaintRect and ConfigAdd later normalize.
            m_size = new Size(ptEnd.X - m_pStartPos.X, ptEnd.Y - m_pStartPos.Y);

            return true;
        }
        private bool InsertConfig_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_nControlClickIndex == 0) return false;
            if (m_bInsertPaint == false) return false;

            // Creates the control and then resets the type through the property, which raises
            // ControlClickIndexChanged, so each chosen type inserts exactly one control.
            ConfigAdd(m_pStartPos, m_size);

            ControlClickIndex = 0;
            m_pStartPos = Point.Empty;
            m_size = Size.Empty;
            m_bInsertPaint = false;

            return true;
        }

        // CONFIG SELECT
        private bool SelectConfig_MouseDown(object sender, MouseEventArgs e)
        {
            // A selection rectangle starts only when no insert is pending and the pointer is not
            // over a handle or a child.
            if (m_nControlClickIndex != 0) return false;
            if (m_nSizeControlMode != 0) return false;

            m_bSelectPaint = true;

            Control ctl = sender as Control;
            m_pStartPos = ctl.PointToScreen(e.Location);

            return false;
        }
        private bool SelectConfig_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_nControlClickIndex != 0) return false;
            if (m_bSelectPaint == false) return false;
            // During a resize or move drag the selection rectangle is not updated.
            if (m_bSizeControl) return false;

            Control ctl = sender as Control;
            Point ptEnd = ctl.PointToScreen(e.Location);
            m_size = new Size(ptEnd.X - m_pStartPos.X, ptEnd.Y - m_pStartPos.Y);

            return true;
        }
        private bool SelectConfig_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bSelectPaint == false) return false;
            if (m_nControlClickIndex != 0) return false;
            if (m_bSizeControl) return false;

            // Selects every child the finished rectangle touches, then clears the drag state.
            ConfigSelect(m_pStartPos, m_size);

            m_pStartPos = Point.Empty;
            m_size = Size.Empty;
            m_bSelectPaint = false;

            return true;
        }

        // CONFIG SIZE CHANGE
        private void SizeControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a resize or move drag whenever the hover mode is nonzero, taking the pointer
            // position in screen coordinates.
            if (m_nSizeControlMode == 0) return;

            Control ctl = sender as Control;

            m_bSizeControl = true;
            m_bMoved = false;
            m_pStartPos = ctl.PointToScreen(e.Location);

            if (m_nSizeControlMode != 0)
            {
                if (ctl != null)
                {
                    // The control under the pointer becomes the primary selection, so it gets the
                    // black handles.
                    if (m_listSelected.Contains(ctl))
                    {
                        m_listSelected.Remove(ctl);
                        m_listSelected.Insert(0, ctl);
                    }
                }
            }
        }

        private void SizeControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_nSizeControlMode == 0 || m_bSizeControl == false) return;

            int moveLeft = 0;
            int moveTop = 0;

            Control ctl = sender as Control;
            Point mouseLocation = ctl.PointToScreen(e.Location);

            // Total offset since mouse down, applied to the snapshot bounds on every move.
            moveLeft = mouseLocation.X - m_pStartPos.X;
            moveTop = mouseLocation.Y - m_pStartPos.Y;

            // Only a move that has actually moved allows Ctrl+drag copy on mouse up.
            if (m_nSizeControlMode == 9) m_bMoved = true;

            // Every selected control gets the same offset, so dragging one handle resizes all
            // selected controls by the same amount.
            foreach (Control control in m_listSelected) SetSizeChange(control, moveLeft, moveTop, m_nSizeControlMode);

            RefreshControl();
        }

        private void SetSizeChange(Control ctl, int moveLeft, int moveTop, int sizeMode)
        {
            // Controls without a snapshot are left alone.
            if (m_listOldBound.ContainsKey(ctl) == false) return;

            ControlBound bound = m_listOldBound[ctl];

            switch (sizeMode)
            {
                // Left edge: Left moves with the mouse and Width shrinks by the same amount, so
                // the right edge stays. At the minimum width Left is pushed back instead. Example:
                // Left 100, Width 50, offset 48, minimum 4 give Width 2 and Left 148, which become
                // Width 4 and Left 146, right edge still 150.
                case 1:
                    int Width1 = bound.Width - moveLeft;
                    int Left1 = bound.Left + moveLeft;

                    if (Width1 < ctl.MinimumSize.Width)
                    {
                        Left1 -= ctl.MinimumSize.Width - Width1;
                        Width1 = ctl.MinimumSize.Width;
                    }

                    ctl.Bounds = new Rectangle(Left1, bound.Top, Width1, bound.Height);

                    break;

                // Top-left corner: left edge as in case 1 and top edge as in case 3, both from the
                // same snapshot.
                case 2:
                    int Width2 = bound.Width - moveLeft;
                    int Left2 = bound.Left + moveLeft;

                    if (Width2 < ctl.MinimumSize.Width)
                    {
                        Left2 -= ctl.MinimumSize.Width - Width2;
                        Width2 = ctl.MinimumSize.Width;
                    }

                    int Height2 = bound.Height - moveTop;
                    int Top2 = bound.Top + moveTop;

                    if (Height2 < ctl.MinimumSize.Width)
                    {
                        Top2 -= ctl.MinimumSize.Height - Height2;
                        Height2 = ctl.MinimumSize.Height;
                    }

                    ctl.Bounds = new Rectangle(Left2, Top2, Width2, Height2);
                    break;

                // Top edge: Top moves with the mouse and Height shrinks by the same amount, so the
                // bottom edge stays.
                case 3:
                    int Height3 = bound.Height - moveTop;
                    int Top3 = bound.Top + moveTop;

                    if (Height3 < ctl.MinimumSize.Width)
                    {
                        Top3 -= ctl.MinimumSize.Height - Height3;
                        Height3 = ctl.MinimumSize.Height;
                    }

                    ctl.Bounds = new Rectangle(bound.Left, Top3, bound.Width, Height3);
                    break;

                // Top-right corner: width grows with the offset from the fixed left, height
                // changes as in case 3.
                case 4:
                    int Width4 = bound.Width + moveLeft;

                    int Height4 = bound.Height - moveTop;
                    int Top4 = bound.Top + moveTop;

                    if (Height4 < ctl.MinimumSize.Width)
                    {
                        Top4 -= ctl.MinimumSize.Height - Height4;
                        Height4 = ctl.MinimumSize.Height;
                    }
                    ctl.Bounds = new Rectangle(bound.Left, Top4, Width4, Height4);
                    break;

                // Right edge: only Width changes, measured from the fixed Left.
                case 5:
                    int Width5 = bound.Width + moveLeft;

                    ctl.Bounds = new Rectangle(bound.Left, bound.Top, Width5, bound.Height);
                    break;

                // Bottom-right corner: width and height grow from the fixed top-left corner.
                case 6:
                    int Width6 = bound.Width + moveLeft;
                    int Height6 = bound.Height + moveTop;
                    ctl.Bounds = new Rectangle(bound.Left, bound.Top, Width6, Height6);
                    break;

                // Bottom edge: only Height changes, measured from the fixed Top.
                case 7:
                    int Height7 = bound.Height + moveTop;
                    ctl.Bounds = new Rectangle(bound.Left, bound.Top, bound.Width, Height7);
                    break;

                // Bottom-left corner: left edge as in case 1, height grows from the fixed Top.
                case 8:
                    int Width8 = bound.Width - moveLeft;
                    int Left8 = bound.Left + moveLeft;

                    if (Width8 < ctl.MinimumSize.Width)
                    {
                        Left8 -= ctl.MinimumSize.Width - Width8;
                        Width8 = ctl.MinimumSize.Width;
                    }

                    int Height8 = bound.Height + moveTop;
                    ctl.Bounds = new Rectangle(Left8, bound.Top, Width8, Height8);
                    break;

                // Move: the size stays and the location follows the offset.
                case 9:
                    ctl.Location = new Point(bound.Left + moveLeft, bound.Top + moveTop);
                    break;
            }
        }

        private void SizeControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_nSizeControlMode == 0 || m_bSizeControl == false) return;

            // Ctrl held at the end of a real move copies instead of moving: clones are pasted, the
            // originals snap back to their snapshot bounds, and the clones become the selection.
            if (m_nSizeControlMode == 9 && m_bMoved && (ModifierKeys & Keys.Control) == Keys.Control)
            {
                // List of originals taken before the paste, so they can be restored afterwards.
                List<Control> list = new List<Control>(m_listSelected);
                // With offset 0 Paste applies no shift and does not select, leaving the selection
                // change to the end of this branch.
                List<Control> arrCopy = Paste(m_listSelected, false, 0);
                foreach (Control ctl in list)
                {
                    if (m_listOldBound.ContainsKey(ctl) == false) continue;

                    ControlBound bound = m_listOldBound[ctl];
                    ctl.Bounds = new Rectangle(bound.Left, bound.Top, bound.Width, bound.Height);

                }
                SelectControls(true, arrCopy.ToArray());
            }
            else
            {
                // After a normal resize or move the new bounds become the snapshot, so the next
                // drag starts from the result.
                m_listOldBound.Clear();

                foreach (Control ctl in m_listSelected)
                {
                    m_listOldBound.Add(ctl, new ControlBound() { Left = ctl.Left, Top = ctl.Top, Width = ctl.Width, Height = ctl.Height });
                }
                RefreshControl();
            }

            m_pStartPos = Point.Empty;
            m_bSizeControl = false;
            m_bMoved = false;
        }

        // CONFIG COUNTROL
        #region Control
        private void ConfigSelect(Point pointStart, Size size)
        {
            // Start and size are in screen coordinates and get normalized. A child is hit if its
            // screen bounds merely touch the rectangle. A click without dragging gives a zero-size
            // rectangle that hits nothing on empty form area, so it clears the selection, or keeps
            // it unchanged with Shift or Ctrl.
            Point ptStartPosition = new Point(pointStart.X, pointStart.Y);
            Size paintSize = new Size(size.Width, size.Height);

            if (paintSize.Width < 0)
            {
                ptStartPosition.X += paintSize.Width;
                paintSize.Width *= -1;
            }

            if (paintSize.Height < 0)
            {
                ptStartPosition.Y += paintSize.Height;
                paintSize.Height *= -1;
            }

            Rectangle r = new Rectangle(ptStartPosition, paintSize);

            List<Control> list = new List<Control>();

            foreach (Control ctl in Controls)
            {
                if (r.IntersectsWith(RectangleToScreen(ctl.Bounds)))
                {
                    ctl.Focus();
                    list.Add(ctl);
                }
            }

            // With Shift or Ctrl each hit control toggles within the current selection; otherwise
            // the hits replace it.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift || (ModifierKeys & Keys.Control) == Keys.Control) SelectControls(false, list.ToArray());
            else SelectControls(true, list.ToArray());
        }

        /// <summary>
        /// 특정 컨트롤들을 선택합니다. 선택된 컨트롤의 정보들을 원본정보 List에 등록하고 Paint 이벤트를 발생시킵니다.
        /// </summary>
        /// <param name="bClearSelect">저장된 Select 정보를 비운뒤에 해당 컨트롤들을 선택상태로 변경합니다.</param>
        /// <param name="controls">선택할 컨트롤</param>
        public void SelectControls(bool bClearSelect, params Control[] controls)
        {
            // Each given control toggles: present ones are removed, absent ones appended, nulls
            // skipped. Example: selection A,B and a call with (false, B, C) leave A,C. The bounds
            // snapshot is rebuilt for the result, StockerSystem is told, and everything repaints;
            // with no controls this only rebuilds and notifies.
            if (bClearSelect)
            {
                lock (m_listSelected)
                {
                    m_listSelected.Clear();
                }
            }

            if ((controls != null && controls.Length != 0))
            {
                lock (m_listSelected)
                {
                    foreach (Control ctl in controls)
                    {
                        if (ctl == null) continue;

                        if (m_listSelected.Contains(ctl)) m_listSelected.Remove(ctl);
                        else m_listSelected.Add(ctl);
                    }
                }
            }

            m_listOldBound.Clear();

            foreach (Control ctl in m_listSelected)
            {
                m_listOldBound.Add(ctl, new ControlBound() { Left = ctl.Left, Top = ctl.Top, Width = ctl.Width, Height = ctl.Height });
            }

            // StockerSystem receives the live list, not a copy.
            StockerSystem.ControlsSelected(m_listSelected);

            RefreshControl();
        }

        private void ConfigAdd(Point pointStart, Size size)
        {
            // Same guards as InsertConfig_MouseUp.
            if (m_nControlClickIndex == 0) return;
            if (m_bInsertPaint == false) return;

            // Converts the screen start to client coordinates and normalizes the size, so a drag
            // in any direction gives the same control.
            Point ptStartPosition = PointToClient(pointStart);
            Size paintSize = new Size(size.Width, size.Height);

            if (paintSize.Width < 0)
            {
                ptStartPosition.X += paintSize.Width;
                paintSize.Width *= -1;
            }

            if (paintSize.Height < 0)
            {
                ptStartPosition.Y += paintSize.Height;
                paintSize.Height *= -1;
            }

            InsertControl(m_nControlClickIndex, ptStartPosition, paintSize);
        }

        private void InsertControl(int controlType, Point location, Size size)
        {
            // The type index picks the control class; an unknown type shows a warning and inserts
            // nothing.
            Control ctl = null;
            List<ConfigItem> items = null;
            switch (controlType)
            {
                case 1:
                    ctl = new DorvoviaCtl.RMCtl();
                    ctl.MinimumSize = new Size(4, 4);

                    items = StockerSystem.ConfigManager.CraneItems;
                    break;

                case 2:
                    ctl = new DorvoviaCtl.TrackCtl();
                    ctl.MinimumSize = new Size(4, 4);

                    items = StockerSystem.ConfigManager.PortItems;

                    break;

                case 3:
                    ctl = new Button();
                    ctl.MinimumSize = new Size(4, 4);

                    items = StockerSystem.ConfigManager.ShelfItems;

                    break;

                case 4:
                    ctl = new Label();
                    ctl.MinimumSize = new Size(4, 4);

                    items = StockerSystem.ConfigManager.LabelItems;
                    break;

                default:
                    break;
            }

            if (ctl == null)
            {
                MessageBox.Show("Can not insert item.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            List<Control> list = new List<Control>();

            ctl.Location = location;
            ctl.Size = size;
            
            list.Add(ctl);

           
            // Hands the control to StockerSystem, which reaches InsertUnit; there it gets its row
            // and joins Controls.
            StockerSystem.InsertItem(list);
        }

        private void Cursor_MouseMove(object sender, MouseEventArgs e)
        {
            // The mode stays fixed while a drag runs.
            if (m_bSizeControl) return;
            Cursor cursor = Cursors.Default;

            int sizeMode = 0;

            Control ctl = sender as Control;
            // A 1x1 screen rectangle at the pointer lets one intersection test work whether the
            // pointer is over the form or a child.
            Rectangle mousePosition = ctl.RectangleToScreen(new Rectangle(e.Location, new Size(1, 1)));

            // Each selected control is tested for eight 8-pixel bands in a fixed order, and the
            // first hit wins. The edge bands run the full side, so near a corner the edge is found
            // first. Example: at (Left, Top + 2) the left band matches and gives mode 1; mode 2
            // only fires above Top.
            foreach (Control selectCtl in m_listSelected)
            {
                Rectangle dot = Rectangle.Empty;
                dot = RectangleToScreen(new Rectangle(new Point(selectCtl.Left - 4, selectCtl.Top), new Size(8, selectCtl.Height)));
                if (mousePosition.IntersectsWith(dot))
                {
                    cursor = Cursors.SizeWE;
                    sizeMode = 1;
                    break;
                }

                dot = RectangleToScreen(new Rectangle(new Point(selectCtl.Left - 4, selectCtl.Top - 4), new Size(8, 8)));
                if (mousePosition.IntersectsWith(dot))
                {
                    cursor = Cursors.SizeNWSE;
                    sizeMode = 2;
                    break;
                }

                dot = RectangleToScreen(new Rectangle(new Point(selectCtl.Left, selectCtl.Top - 4), new Size(selectCtl.Width, 8)));
                if (mousePosition.IntersectsWith(dot))
                {
                    cursor = Cursors.SizeNS;
                    sizeMode = 3;
                    break;
                }

                dot = RectangleToScreen(new Rectangle(new Point(selectCtl.Left + selectCtl.Width - 4, selectCtl.Top - 4), new Size(8, 8)));
                if (mousePosition.IntersectsWith(dot))
                {
                    cursor = Cursors.SizeNESW;
                    sizeMode = 4;
                    break;
                }

                dot = RectangleToScreen(new Rectangle(new Point(selectCtl.Left + selectCtl.Width - 4, selectCtl.Top), new Size(8, selectCtl.Height)));
                if (mousePosition.IntersectsWith(dot))
                {
                    cursor = Cursors.SizeWE;
                    sizeMode = 5;
                    break;
                }

                dot = RectangleToScreen(new Rectangle(new Point(selectCtl.Left + selectCtl.Width - 4, selectCtl.Top + selectCtl.Height - 4), new Size(8, 8)));
                if (mousePosition.IntersectsWith(dot))
                {
                    cursor = Cursors.SizeNWSE;
                    sizeMode = 6;
                    break;
                }

                dot = RectangleToScreen(new Rectangle(new Point(selectCtl.Left, selectCtl.Top + selectCtl.Height - 4), new Size(selectCtl.Width, 8)));
                if (mousePosition.IntersectsWith(dot))
                {
                    cursor = Cursors.SizeNS;
                    sizeMode = 7;
                    break;
                }

                dot = RectangleToScreen(new Rectangle(new Point(selectCtl.Left - 4, selectCtl.Top + selectCtl.Height - 4), new Size(8, 8)));
                if (mousePosition.IntersectsWith(dot))
                {
                    cursor = Cursors.SizeNESW;
                    sizeMode = 8;
                    break;
                }
            }
            // Outside every handle, being over any child gives move mode 9 and the four-way
            // cursor.
            if (sizeMode == 0)
            {
                foreach (Control selectctl in this.Controls)
                {
                    Rectangle selectRect = selectctl.RectangleToScreen(selectctl.ClientRectangle);
                    if (mousePosition.IntersectsWith(selectRect))
                    {
                        cursor = Cursors.SizeAll;
                        sizeMode = 9;
                        break;
                    }
                }
            }

            Cursor = cursor;
            m_nSizeControlMode = sizeMode;
        }

        public void RefreshControl()
        {
            // Invalidate(true) repaints the children too, which is needed because frames and the
            // drag rectangle are drawn on them as well.
            this.Invalidate(true);
        }
        #endregion

        private void menuitemCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }
        private void menuitemPaste_Click(object sender, EventArgs e)
        {
            Paste(true);
        }
        private void menuitemDelete_Click(object sender, EventArgs e)
        {
            DeleteConfig();
        }
        /// <summary>
        /// Fills the clipboard with clones of the selected controls whose rows hold the same values
        /// but are not added to any table, so later edits to the originals do not change what is
        /// pasted.
        /// </summary>
        public void Copy()
        {
            m_listCopy.Clear();
            foreach (Control ctl in m_listSelected)
            {
                Control newCtl = Lib.Copy(ctl) as Control;
                newCtl.Tag = CreateDataRow(ctl.Tag as DataRow);

                m_listCopy.Add(newCtl);
            }
        }
        /// <summary>
        /// Pastes the clipboard shifted by the offset, then refills the clipboard from the new
        /// selection. With bSelectCopy true that is the pasted controls, so repeated pastes
        /// cascade: a copy at (100,100) pastes at (125,125), then at (150,150).
        /// </summary>
        public void Paste(bool bSelectCopy, int nLocOffSet = 25)
        {
            Paste(m_listCopy, bSelectCopy, nLocOffSet);

            m_listCopy.Clear();
            foreach (Control ctl in m_listSelected)
            {
                Control newCtl = Lib.Copy(ctl) as Control;
                newCtl.Tag = CreateDataRow(ctl.Tag as DataRow);

                m_listCopy.Add(newCtl);
            }
            RefreshControl();
        }
        /// <summary>
        /// Clones each clipboard control again, gives it a copy of the source row added to its
        /// table, shifts it, and rewrites the row from the clone's properties so the row holds the
        /// shifted position. Each source must carry a DataRow in Tag. InsertUnit then reuses that
        /// row because Tag is already set.
        /// </summary>
        private List<Control> Paste(List<Control> listCopy, bool bSelectCopy, int nLocOffSet = 25)
        {
            List<Control> arrCopy = new List<Control>();
            foreach(Control ctl in listCopy)
            {
                Control newCtl = Lib.Copy(ctl) as Control;
                DataRow newRow = CreateDataRow(ctl.Tag as DataRow);

                // Rows join their table only here, so clipboard rows stay detached until they are
                // pasted.
                if (newRow != null) newRow.Table.Rows.Add(newRow);

                newCtl.Tag = newRow;
                if(nLocOffSet != 0) newCtl.Location = new Point(newCtl.Left + nLocOffSet, newCtl.Top + nLocOffSet);
                foreach (ConfigItem item in GetConfigItems(ctl))
                    newRow[item.ColumnName] = Lib.GetProperty(newCtl, item.PropertyName);
                
                arrCopy.Add(newCtl);
            }
            StockerSystem.InsertItem(arrCopy);

            if (bSelectCopy) SelectControls(true, arrCopy.ToArray());

            return arrCopy;

        }

        private DataRow CreateDataRow(DataRow row)
        {
            // A null row yields null; otherwise a new row of the same table with all values
            // copied, not yet added to it.
            if (row == null) return null;
            DataRow newRow = row.Table.NewRow();
            newRow.ItemArray = row.ItemArray;

            return newRow;
        }

        /// <summary>
        /// Config items per control type; other types give null, which the property handlers use to
        /// ignore the control.
        /// </summary>
        private List<ConfigItem> GetConfigItems(Control ctl)
        {
            List<ConfigItem> cols = null;
            if (ctl is DorvoviaCtl.RMCtl) cols = StockerSystem.ConfigManager.CraneItems;
            else if (ctl is DorvoviaCtl.TrackCtl) cols = StockerSystem.ConfigManager.PortItems;
            else if (ctl is Button) cols = StockerSystem.ConfigManager.ShelfItems;
            else if (ctl is Label) cols = StockerSystem.ConfigManager.LabelItems;

            return cols;
        }

        public bool IsConfigSelcted(Control ctl)
        {
            // Membership by reference in the current selection.
            return m_listSelected.Contains(ctl);
        }

        public void DeleteConfig()
        {
            // Passes the live selection; StockerSystem reaches DeleteUnit, which returns at once
            // for an empty selection.
            StockerSystem.DeleteItem(m_listSelected);
            RefreshControl();
        }

        /// <summary>
        /// For each control the row is deleted by the usual DataRow.Delete rules, the map entry is
        /// removed and the control disposed, which also takes it out of Controls and fires
        /// ControlRemoved. A control missing from m_listRow makes the indexer throw.
        /// </summary>
        private void DeleteUnit(List<Control> controls)
        {
            if (controls == null || controls.Count == 0) return;
            
            foreach (Control ctl in controls)
            {
                DataRow row = m_listRow[ctl];
                if (row != null) row.Delete();

                m_listRow.Remove(ctl);
                ctl.Dispose();

            }
            // What is deleted or cleared (disposed) leaves the selection.
            m_listSelected.RemoveAll(ctl => ctl.IsDisposed);
            // With no controls this only rebuilds the bounds snapshot for what is left, notifies
            // StockerSystem and repaints.
            SelectControls(false);
        }

        /// <summary>
        /// Same as DeleteUnit except that the rows stay untouched; only the controls and their map
        /// entries go.
        /// </summary>
        private void ClearUnit(List<Control> controls)
        {
            if (controls == null || controls.Count == 0) return;

            foreach (Control ctl in controls)
            {
                m_listRow.Remove(ctl);
                ctl.Dispose();

            }
            // What is deleted or cleared (disposed) leaves the selection.
            m_listSelected.RemoveAll(ctl => ctl.IsDisposed);
            SelectControls(false);
        }

        /// <summary>
        /// New controls without a Tag get a fresh row from ConfigManager for their type, filled
        /// from their current properties; pasted controls keep the row in their Tag.
        /// </summary>
        private void InsertUnit(List<Control> controls)
        {
            foreach (Control ctl in controls)
            {
                List<ConfigItem> items = null;
                DataRow row = null;
                
                if (ctl is DorvoviaCtl.RMCtl)
                {
                    items = StockerSystem.ConfigManager.CraneItems;
                    if (ctl.Tag == null) row = StockerSystem.ConfigManager.NewRow_Crane();

                }
                else if (ctl is DorvoviaCtl.TrackCtl)
                {
                    items = StockerSystem.ConfigManager.PortItems;
                    if (ctl.Tag == null) row = StockerSystem.ConfigManager.NewRow_Port();
                }
                else if (ctl is Button)
                {
                    items = StockerSystem.ConfigManager.ShelfItems;
                    if (ctl.Tag == null) row = StockerSystem.ConfigManager.NewRow_Shelf();
                }
                else if (ctl is Label)
                {
                    items = StockerSystem.ConfigManager.LabelItems;
                    if (ctl.Tag == null) row = StockerSystem.ConfigManager.NewRow_Label();
                }

                // Tag is set and filled before Controls.Add, so the LocationChanged and
                // SizeChanged handlers attached on add always find the row.
                if (ctl.Tag == null)
                {
                    ctl.Tag = row;
                    foreach (ConfigItem item in items) row[item.ColumnName] = Lib.GetProperty(ctl, item.PropertyName);
                }
                else row = ctl.Tag as DataRow;

                // Dictionary.Add throws if the same control is inserted twice.
                m_listRow.Add(ctl, row);

                Controls.Add(ctl);
            }
            // Any insert marks the system as changed.
            StockerSystem.System.Modified = true;
        }

        public void MoveLeft()
        {
            if (m_listSelected.Count == 0) return;

            // A one-pixel nudge; Control_LocationChanged writes the new position into each row.
            foreach (Control ctl in m_listSelected)
                ctl.Left -= 1;

            RefreshControl();
        }
        public void MoveTop()
        {
            if (m_listSelected.Count == 0) return;

            foreach (Control ctl in m_listSelected)
                ctl.Top -= 1;

            RefreshControl();
        }
        public void MoveRight()
        {
            if (m_listSelected.Count == 0) return;

            foreach (Control ctl in m_listSelected)
                ctl.Left += 1;

            RefreshControl();
        }
        public void MoveBottom()
        {
            if (m_listSelected.Count == 0) return;

            foreach (Control ctl in m_listSelected)
                ctl.Top += 1;

            RefreshControl();
        }
        #endregion

        public int ControlClickIndex
        {
            get
            {
                return m_nControlClickIndex;
            }
            set
            {
                // Setting the same value again raises no event.
                if (m_nControlClickIndex == value) return;

                m_nControlClickIndex = value;

                if (ControlClickIndexChanged != null) ControlClickIndexChanged(m_nControlClickIndex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the context menu before the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
