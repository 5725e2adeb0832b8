// Stand-in for DevExpress (not served by any registry here): a row of a vertical grid, showing one
// field of every record.
using DevExpress.Utils;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class BaseRow
    {
        bool visible = true;

        internal VGridControl Grid { get; set; }

        public RowProperties Properties { get; } = new RowProperties();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public VGridRows ChildRows { get; } = new VGridRows(null);
        public bool HasChildren => ChildRows.Count > 0;
        /// <summary>
        /// A row held only in another row's ChildRows has no grid here and gives -1, whereas
        /// DevExpress gives its place among its parent's child rows.
        /// </summary>
        public int Index => Grid?.Rows.IndexOf(this) ?? -1;

        public bool Visible { get => visible; set { visible = value; Grid?.LayoutRows(); } }

        public BaseRow()
        {
            Properties.Changed += (s, e) => Grid?.LayoutRows();
            Appearance.Changed += (s, e) => Grid?.LayoutRows();
            AppearanceCell.Changed += (s, e) => Grid?.LayoutRows();
        }
    }

    /// <summary>A row that only groups its child rows.</summary>
    public class CategoryRow : BaseRow { }

    public class RowProperties
    {
        string caption;
        bool allowEdit = true;

        internal event System.EventHandler Changed;

        public string FieldName { get; set; }
        public string Caption { get => caption ?? FieldName; set { caption = value; Changed?.Invoke(this, System.EventArgs.Empty); } }
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; Changed?.Invoke(this, System.EventArgs.Empty); } }
    }
}
