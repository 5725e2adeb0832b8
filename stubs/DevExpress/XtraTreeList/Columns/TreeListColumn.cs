// Stand-in for DevExpress (not served by any registry here): a TreeList column showing one field of
// the nodes' items.
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        string caption;
        bool visible = true;
        int width = 100;

        internal TreeList TreeList { get; set; }

        public string FieldName { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        public string Caption { get => caption ?? FieldName; set { caption = value; TreeList?.Redraw(); } }
        public bool Visible { get => visible; set { visible = value; TreeList?.Redraw(); } }
        public int Width { get => width; set { width = Math.Max(10, value); TreeList?.Redraw(); } }

        /// <summary>Makes the column as wide as its widest shown value or caption.</summary>
        public void BestFit() => TreeList?.BestFit(this);
    }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }
}
