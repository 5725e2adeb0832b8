// Stand-in for DevExpress (not served by any registry here): a view made of columns and rows.
namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView : BaseView
    {
        /// <summary>Row handle = position of the row as shown (after filter and sort); negative when
        /// no row is focused.</summary>
        public virtual int FocusedRowHandle { get; set; } = -1;

        public bool IsFocusedView => GridControl != null && GridControl.MainView == this && GridControl.ContainsFocus;
    }
}
