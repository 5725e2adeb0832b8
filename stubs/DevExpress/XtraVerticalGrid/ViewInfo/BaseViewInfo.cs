// Stand-in for DevExpress (not served by any registry here): the geometry of a vertical grid as it
// is drawn now.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.ViewInfo
{
    public class BaseViewInfo
    {
        readonly DataGridView table;

        internal BaseViewInfo(DataGridView table)
        {
            this.table = table;
            Scroller = new ScrollerInfo(table);
        }

        public ScrollerInfo Scroller { get; }
        public ViewRects ViewRects => new ViewRects(table.DisplayRectangle);

        /// <summary>
        /// Every row gets the table's template height here, whatever row is passed, while
        /// DevExpress gives the given row's own height.
        /// </summary>
        public int GetVisibleRowHeight(BaseRow row) => table.RowTemplate.Height;
    }

    public class ViewRects
    {
        internal ViewRects(Rectangle client) => Client = client;
        public Rectangle Client { get; }
    }

    public class ScrollerInfo
    {
        readonly DataGridView table;

        internal ScrollerInfo(DataGridView table) => this.table = table;

        public bool CanHorizontalScroll =>
            table.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) + (table.RowHeadersVisible ? table.RowHeadersWidth : 0) > table.ClientSize.Width;

        public ScrollInfo ScrollInfo { get; } = new ScrollInfo();
    }

    public class ScrollInfo
    {
        public int VScrollWidth => SystemInformation.VerticalScrollBarWidth;
    }
}
