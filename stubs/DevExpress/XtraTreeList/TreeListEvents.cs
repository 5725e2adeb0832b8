// Stand-in for DevExpress (not served by any registry here): TreeList event arguments, hit info,
// options and enumerations.
using System;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) => Node = node;
        public TreeListNode Node { get; }
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    /// <summary>Raised before a node is drawn, so the handler can set Node.StateImageIndex.</summary>
    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node) : base(node) { }
    }

    public class TreeListHitInfo
    {
        internal TreeListHitInfo(TreeListNode node, TreeListColumn column, HitInfoType type)
        {
            Node = node;
            Column = column;
            HitInfoType = type;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public HitInfoType HitInfoType { get; }
    }

    /// <summary>
    /// Only these three kinds exist here, and a point on the header strip gives None; DevExpress's
    /// HitInfoType has many more, such as column header, expand button and images.
    /// </summary>
    public enum HitInfoType { None, Row, Cell }

    public enum TreeListMultiSelectMode { RowSelect, CellSelect }

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public TreeListMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class TreeListOptionsView
    {
        bool showColumns = true;

        internal event EventHandler Changed;

        public bool ShowColumns { get => showColumns; set { showColumns = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool ShowIndicator { get; set; } = true;
        public bool AutoCalcPreviewLineCount { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool AutoNodeHeight { get; set; }
    }

    public class TreeListAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
    }
}
