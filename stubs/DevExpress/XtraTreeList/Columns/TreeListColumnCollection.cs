// Stand-in for DevExpress (not served by any registry here): the columns of a TreeList, by position
// or by field name.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        readonly TreeList treeList;

        internal TreeListColumnCollection(TreeList treeList) => this.treeList = treeList;

        /// <summary>The column showing the field, or null.</summary>
        public TreeListColumn this[string fieldName]
        {
            get
            {
                foreach (TreeListColumn c in this)
                    if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            item.TreeList = treeList;
            base.InsertItem(index, item);
            treeList.Redraw();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            treeList.Redraw();
        }
    }
}
