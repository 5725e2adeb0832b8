// Stand-in for DevExpress (not served by any registry here): a grid column showing one field of
// the rows. Changes are passed to the owning view, which redraws.
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        string caption;
        bool visible = true;
        int visibleIndex = -1;
        RepositoryItem columnEdit;
        ColumnFilterInfo filterInfo = new ColumnFilterInfo();

        internal GridView View { get; set; }

        public string FieldName { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public string Caption { get => caption ?? FieldName; set { caption = value; Changed(); } }

        public bool Visible
        {
            get => visible;
            set { visible = value; if (!value) visibleIndex = -1; Changed(); }
        }

        /// <summary>Position among the visible columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        /// <summary>The in-place editor; a change of its settings (items, ReadOnly) redraws the column.</summary>
        public RepositoryItem ColumnEdit
        {
            get => columnEdit;
            set
            {
                if (columnEdit != null) columnEdit.PropertiesChanged -= EditChanged;
                columnEdit = value;
                if (value != null) value.PropertiesChanged += EditChanged;
                Changed();
            }
        }

        void EditChanged(object sender, System.EventArgs e) => Changed();

        public ColumnFilterInfo FilterInfo
        {
            get => filterInfo;
            set { filterInfo = value ?? new ColumnFilterInfo(); View?.RefreshData(); }
        }

        void Changed() => View?.LayoutColumns();
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    public class OptionsColumn
    {
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }
}
