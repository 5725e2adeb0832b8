// Stand-in for DevExpress (not served by any registry here): the rows of a vertical grid, by
// position or by field name.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class VGridRows : Collection<BaseRow>
    {
        readonly VGridControl grid;

        internal VGridRows(VGridControl grid) => this.grid = grid;

        /// <summary>The row showing the field (or named so), or null.</summary>
        public BaseRow this[string name]
        {
            get
            {
                foreach (BaseRow r in this)
                    if (string.Equals(r.Properties.FieldName, name, StringComparison.OrdinalIgnoreCase)) return r;
                return null;
            }
        }

        protected override void InsertItem(int index, BaseRow item)
        {
            item.Grid = grid;
            base.InsertItem(index, item);
            grid?.LayoutRows();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            grid?.LayoutRows();
        }
    }
}
