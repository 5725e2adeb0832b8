// Stand-in for DevExpress (not served by any registry here): the mouse arguments the controls pass
// to Click/DoubleClick handlers.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta) { }
    }
}
