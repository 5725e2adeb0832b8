// Stand-in for DevExpress (not served by any registry here): vertical grid options, appearances and
// enumerations. Options that only style are stored.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraVerticalGrid
{
    public enum MultiSelectMode { Row, CellSelect }

    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRecord, ShowForFocusedRow, ShowOnlyInEditor }

    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class VGridOptionsSelectionAndFocus
    {
        bool multiSelect;

        internal event EventHandler Changed;

        public bool MultiSelect { get => multiSelect; set { multiSelect = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public MultiSelectMode MultiSelectMode { get; set; }
    }

    public class VGridOptionsFind
    {
        public bool ShowClearButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
    }

    public class VGridOptionsView
    {
        public bool ShowRootLevelIndent { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class VGridOptionsBehavior
    {
        public bool CopyToClipboardWithRowHeaders { get; set; } = true;
    }

    public class VGridOptionsFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    public class VGridAppearances
    {
        public AppearanceObject DisabledRecordValue { get; } = new AppearanceObject();
        public AppearanceObject DisabledRow { get; } = new AppearanceObject();
        public AppearanceObject ModifiedRecordValue { get; } = new AppearanceObject();
        public AppearanceObject ModifiedRow { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRecordValue { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRow { get; } = new AppearanceObject();
        public AppearanceObject RecordValue { get; } = new AppearanceObject();
        public AppearanceObject RowHeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject SelectedRecord { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }
}
