// Stand-in for DevExpress (not served by any registry here): the option groups of a GridView. The
// view listens to Changed and puts them on its DataGridView.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    public abstract class GridOptionsBase
    {
        public event EventHandler Changed;

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class GridOptionsView : GridOptionsBase
    {
        bool showIndicator = true;

        public bool ShowIndicator { get => showIndicator; set => Set(ref showIndicator, value); }
        /// <summary>
        /// ShowGroupPanel and ShowAutoFilterRow raise no Changed and draw nothing here, while
        /// DevExpress shows a group panel and an auto filter row.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
    }

    public class GridOptionsSelection : GridOptionsBase
    {
        bool multiSelect;
        GridMultiSelectMode multiSelectMode = GridMultiSelectMode.RowSelect;

        public bool MultiSelect { get => multiSelect; set => Set(ref multiSelect, value); }
        public GridMultiSelectMode MultiSelectMode { get => multiSelectMode; set => Set(ref multiSelectMode, value); }
    }

    public class GridOptionsBehavior : GridOptionsBase
    {
        bool editable = true;

        public bool Editable { get => editable; set => Set(ref editable, value); }
        public GridEditingMode EditingMode { get; set; }
    }

    public class GridOptionsCustomization : GridOptionsBase
    {
        bool allowSort = true;

        public bool AllowSort { get => allowSort; set => Set(ref allowSort, value); }
        public bool AllowFilter { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public DevExpress.Utils.AppearanceObject ViewCaption { get; } = new DevExpress.Utils.AppearanceObject();
    }
}
