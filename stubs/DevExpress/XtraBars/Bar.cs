// Stand-in for DevExpress (not served by any registry here): a toolbar, shown as a WinForms tool strip
// holding a link of each of its items.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class Bar
    {
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top };

        public Bar() { LinksPersistInfo = new LinkPersistInfoCollection(AddLink); }

        public string BarName { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public LinkPersistInfoCollection LinksPersistInfo { get; }

        void AddLink(LinkPersistInfo info)
        {
            if (info.BeginGroup && Strip.Items.Count > 0) Strip.Items.Add(new ToolStripSeparator());
            Strip.Items.Add(info.Item.AddLink());
        }
    }
}
