// Stand-in for DevExpress (not served by any registry here): a drop-down menu of other items.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Each link shows a drop-down of the LinksPersistInfo items; BeginGroup adds a separator
    /// unless it comes first.
    /// </summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { LinksPersistInfo = new LinkPersistInfoCollection(AddMenuLinks); }

        public LinkPersistInfoCollection LinksPersistInfo { get; }

        internal override ToolStripItem CreateView()
        {
            var menu = new ToolStripMenuItem();
            foreach (LinkPersistInfo info in LinksPersistInfo) AddMenuLink(menu, info);
            return menu;
        }

        void AddMenuLinks(LinkPersistInfo info)
        {
            foreach (BarItemLink link in Links) AddMenuLink((ToolStripMenuItem)link.View, info);
        }

        static void AddMenuLink(ToolStripMenuItem menu, LinkPersistInfo info)
        {
            if (info.BeginGroup && menu.DropDownItems.Count > 0) menu.DropDownItems.Add(new ToolStripSeparator());
            menu.DropDownItems.Add(info.Item.AddLink());
        }
    }
}
