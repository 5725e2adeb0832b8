// Stand-in for DevExpress (not served by any registry here): grid view enumerations.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public enum GridEditingMode { Default, Inplace }

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
}
