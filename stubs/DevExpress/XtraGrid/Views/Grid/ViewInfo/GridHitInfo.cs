// Stand-in for DevExpress (not served by any registry here): what lies under a point of a grid view.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo(int rowHandle, bool inCell)
        {
            RowHandle = rowHandle;
            InRowCell = inCell;
        }

        public int RowHandle { get; }
        public bool InRow => RowHandle >= 0;
        public bool InRowCell { get; }
    }
}
