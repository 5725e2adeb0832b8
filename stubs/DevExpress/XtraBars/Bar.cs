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
        public string Text { get => Strip.Text; set => Strip.Text = value; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinkPersistInfoCollection LinksPersistInfo { get; }

        void AddLink(LinkPersistInfo info)
        {
            if (info.BeginGroup && Strip.Items.Count > 0) Strip.Items.Add(new ToolStripSeparator());
            Strip.Items.Add(info.Item.AddLink());
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
    }
}
