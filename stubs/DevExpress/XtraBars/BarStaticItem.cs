// Stand-in for DevExpress (not served by any registry here): a text shown on a bar.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateView() => new ToolStripLabel();
    }
}
