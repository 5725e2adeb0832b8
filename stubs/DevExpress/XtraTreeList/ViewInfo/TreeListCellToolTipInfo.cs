// Stand-in for DevExpress (not served by any registry here): names the tree cell a tooltip belongs
// to, so the tooltip controller can tell one cell's tip from another's.
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object info)
        {
            Node = node;
            Column = column;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }

        public override bool Equals(object obj) => obj is TreeListCellToolTipInfo o && o.Node == Node && o.Column == Column;
        public override int GetHashCode() => (Node?.GetHashCode() ?? 0) ^ (Column?.GetHashCode() ?? 0);
    }
}
