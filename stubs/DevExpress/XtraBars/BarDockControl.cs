// Stand-in for DevExpress (not served by any registry here): the strip of a form's edge where bars
// dock; it takes the height (or width) of the bars it holds, none when empty.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            int extent = 0;
            foreach (Control c in Controls) extent += Dock == DockStyle.Left || Dock == DockStyle.Right ? c.Width : c.Height;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) width = extent; else height = extent;
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.SizeChanged += (s, a) => SetBounds(Left, Top, Width, Height);
            SetBounds(Left, Top, Width, Height);
        }
    }
}
