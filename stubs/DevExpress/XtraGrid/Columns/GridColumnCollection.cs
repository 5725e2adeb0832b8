// Stand-in for DevExpress (not served by any registry here): the columns of a grid view, by
// position or by field name.
using System;
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;

        internal GridColumnCollection(GridView view) => this.view = view;

        /// <summary>The column showing the field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in this)
                    if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.LayoutColumns();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.LayoutColumns();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn c in this) c.View = null;
            base.ClearItems();
            view.LayoutColumns();
        }
    }
}
