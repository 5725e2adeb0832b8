// Stand-in for DevExpress (not served by any registry here): the painter the grid draws its focus
// rectangle with; the program derives its own border painter from it.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Paint
{
    public class XPaint
    {
        public virtual void DrawFocusRectangle(Graphics g, Rectangle r, Color foreColor, Color backColor)
        {
            if (CanDraw(r)) ControlPaint.DrawFocusRectangle(g, r, foreColor, backColor);
        }

        protected bool CanDraw(Rectangle r) => r.Width > 0 && r.Height > 0;
    }
}
