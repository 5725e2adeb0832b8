// Stand-in for DevExpress (not served by any registry here): one item placed on a bar or in a
// sub-menu, optionally starting a new group (a separator before it).
using System;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinkPersistInfoCollection : List<LinkPersistInfo>
    {
        readonly Action<LinkPersistInfo> added;

        internal LinkPersistInfoCollection(Action<LinkPersistInfo> added) { this.added = added; }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo info in infos)
            {
                Add(info);
                added(info);
            }
        }
    }
}
