// Stand-in for DevExpress (not served by any registry here): one cell of a vertical grid (row and
// record).
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.ViewInfo
{
    public class RowValueInfo
    {
        internal RowValueInfo(BaseRow row, int recordIndex)
        {
            Row = row;
            RecordIndex = recordIndex;
        }

        public BaseRow Row { get; }
        public int RecordIndex { get; }
    }
}
