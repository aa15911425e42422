// Stand-in for the maker's crane and port control library, which can't be had here.
// RMCtl (crane) and TrackCtl (port) are plain Controls with a look of their own, so that an item
// can be seen on the white LAYOUT canvas and a crane is told apart from a port.
using System.Drawing;
using System.Windows.Forms;

namespace DorvoviaCtl
{
    public class RMCtl : Control
    {
        public RMCtl()
        {
            ResizeRedraw = true;
            BackColor = Color.LightSkyBlue;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Navy, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
        }
    }

    public class TrackCtl : Control
    {
        public TrackCtl()
        {
            ResizeRedraw = true;
            BackColor = Color.Khaki;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.DarkGoldenrod, ButtonBorderStyle.Dashed);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
        }
    }
}
