// Stand-in for DevExpress (not served by any registry here): the root group of a layout control: its
// design size, inner padding and the items placed in it.
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutItemCollection(this); }

        public LayoutItemCollection Items { get; }
        public Padding Padding { get; set; }
        public bool GroupBordersVisible { get; set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
    }

    public class LayoutItemCollection : List<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;

        internal LayoutItemCollection(LayoutControlGroup group) { this.group = group; }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
            {
                Add(item);
                item.Changed += (s, e) => group.OnChanged();
            }
            group.OnChanged();
        }
    }
}
