// Stand-in for DevExpress (not served by any registry here): a multi-column tree bound to a list of
// items linked through KeyFieldName/ParentFieldName (an item whose parent key matches no other item
// is a root). Drawn by a plain TreeView: the first visible column beside the tree lines, the other
// visible columns to its right, captions in a header strip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    public class TreeList : UserControl, ISupportInitialize
    {
        readonly TreeView view = new TreeView { Dock = DockStyle.Fill, DrawMode = TreeViewDrawMode.OwnerDrawText, HideSelection = false, FullRowSelect = true };
        readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 20 };
        object dataSource;
        int updateLock;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            NodesIterator = new TreeListNodesIterator(this);
            Controls.Add(view);
            Controls.Add(header);
            view.DrawNode += OnDrawNode;
            view.AfterExpand += (s, e) => AfterExpand?.Invoke(this, new NodeEventArgs((TreeListNode)e.Node.Tag));
            header.Paint += OnPaintHeader;
            view.MouseMove += OnViewMouseMove;
            OptionsView.Changed += (s, e) => header.Visible = OptionsView.ShowColumns;
        }

        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public TreeListNodesIterator NodesIterator { get; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        /// <summary>
        /// MultiSelect, MultiSelectMode and EnableAppearanceFocusedCell are never read here: the
        /// TreeView keeps one selected node, while the DevExpress tree can select several nodes or
        /// cells.
        /// </summary>
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        /// <summary>
        /// Only ShowColumns is read, to show or hide the header strip; this stub draws no indicator
        /// column, preview lines or focus rectangle, which the DevExpress tree does draw.
        /// </summary>
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        /// <summary>
        /// AutoNodeHeight is never read; every row keeps the TreeView's fixed item height instead
        /// of growing to fit its text as in DevExpress.
        /// </summary>
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        /// <summary>
        /// Only FocusedRow's back and fore colors are used, and only when
        /// EnableAppearanceFocusedRow is set.
        /// </summary>
        public TreeListAppearances Appearance { get; } = new TreeListAppearances();

        /// <summary>Images drawn by each node's StateImageIndex (an ImageList or an image collection).</summary>
        public object StateImageList { get; set; }
        /// <summary>Images drawn by each item's ImageIndex field.</summary>
        public object SelectImageList { get; set; }

        public event NodeEventHandler AfterExpand;
        public event GetStateImageEventHandler GetStateImage;

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; RefreshDataSource(); }
        }

        /// <summary>Builds the nodes again from the data source; columns are made from the item
        /// fields when there are none.</summary>
        public void RefreshDataSource()
        {
            IList list = ListData.GetList(dataSource);
            if (Columns.Count == 0)
                foreach (string field in ListData.GetFieldNames(list))
                    if (!field.Equals(KeyFieldName, StringComparison.OrdinalIgnoreCase) && !field.Equals(ParentFieldName, StringComparison.OrdinalIgnoreCase))
                        Columns.Add(new TreeListColumn { FieldName = field });
            Nodes.Clear();
            var keys = new HashSet<string>(list.Cast<object>().Select(item => Convert.ToString(ListData.GetValue(item, KeyFieldName))));
            var byParent = list.Cast<object>().ToLookup(item => Convert.ToString(ListData.GetValue(item, ParentFieldName)));
            foreach (object item in list)
            {
                string parent = Convert.ToString(ListData.GetValue(item, ParentFieldName));
                if (!keys.Contains(parent) || parent == Convert.ToString(ListData.GetValue(item, KeyFieldName)))
                    Nodes.Add(MakeNode(null, item, byParent));
            }
            Redraw();
        }

        TreeListNode MakeNode(TreeListNode parent, object item, ILookup<string, object> byParent)
        {
            var node = new TreeListNode(this, parent, item);
            string key = Convert.ToString(ListData.GetValue(item, KeyFieldName));
            foreach (object child in byParent[key])
                if (child != item) node.Nodes.Add(MakeNode(node, child, byParent));
            return node;
        }

        public void ClearNodes()
        {
            Nodes.Clear();
            Redraw();
        }

        public void BeginUpdate() => updateLock++;

        public void EndUpdate()
        {
            if (updateLock > 0) updateLock--;
            Redraw();
        }

        /// <summary>Puts the nodes on the TreeView again, keeping which ones are expanded.</summary>
        internal void Redraw()
        {
            if (updateLock > 0) return;
            var expanded = new HashSet<object>();
            foreach (TreeNode n in AllViewNodes(view.Nodes)) if (n.IsExpanded) expanded.Add(((TreeListNode)n.Tag).Data);
            view.BeginUpdate();
            view.Nodes.Clear();
            AddViewNodes(view.Nodes, Nodes, expanded);
            view.EndUpdate();
            header.Visible = OptionsView.ShowColumns;
            header.Invalidate();
        }

        void AddViewNodes(TreeNodeCollection target, TreeListNodes nodes, HashSet<object> expanded)
        {
            foreach (TreeListNode node in nodes)
            {
                var tn = new TreeNode(CellText(node, FirstColumn)) { Tag = node };
                node.ViewNode = tn;
                target.Add(tn);
                AddViewNodes(tn.Nodes, node.Nodes, expanded);
                if (expanded.Contains(node.Data)) tn.Expand();
            }
        }

        static IEnumerable<TreeNode> AllViewNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in AllViewNodes(n.Nodes)) yield return c;
            }
        }

        List<TreeListColumn> VisibleColumns => Columns.Where(c => c.Visible).ToList();
        TreeListColumn FirstColumn => VisibleColumns.FirstOrDefault();

        static string CellText(TreeListNode node, TreeListColumn column) =>
            column == null ? "" : Convert.ToString(node.GetValue(column)) ?? "";

        public void InvalidateNode(TreeListNode node)
        {
            if (node.ViewNode == null || node.ViewNode.TreeView == null) return;
            string text = CellText(node, FirstColumn);
            if (node.ViewNode.Text != text) node.ViewNode.Text = text;
            view.Invalidate(node.ViewNode.Bounds.IsEmpty ? view.ClientRectangle : new Rectangle(0, node.ViewNode.Bounds.Y, view.Width, node.ViewNode.Bounds.Height));
        }

        const int ImageSize = 16;

        void OnDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            var node = (TreeListNode)e.Node.Tag;
            if (node == null || e.Bounds.IsEmpty) return;
            GetStateImage?.Invoke(this, new GetStateImageEventArgs(node));
            bool focused = (e.State & TreeNodeStates.Selected) != 0 && OptionsSelection.EnableAppearanceFocusedRow;
            Color back = focused ? OrDefault(Appearance.FocusedRow.BackColor, SystemColors.Highlight) : view.BackColor;
            Color fore = focused ? OrDefault(Appearance.FocusedRow.ForeColor, SystemColors.HighlightText) : view.ForeColor;
            Rectangle row = new Rectangle(e.Bounds.X, e.Bounds.Y, view.ClientSize.Width - e.Bounds.X, e.Bounds.Height);
            using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, row);
            int x = e.Bounds.X;
            Image state = ImageAt(StateImageList, node.StateImageIndex);
            if (state != null) { e.Graphics.DrawImage(state, x, e.Bounds.Y, ImageSize, ImageSize); x += ImageSize; }
            object imageIndex = ListData.GetValue(node.Data, "ImageIndex");
            Image image = imageIndex is int i ? ImageAt(SelectImageList, i) : null;
            if (image != null) { e.Graphics.DrawImage(image, x, e.Bounds.Y, ImageSize, ImageSize); x += ImageSize; }
            int left = 0;
            foreach (TreeListColumn column in VisibleColumns)
            {
                int start = left == 0 ? x : Math.Max(x, left);
                var cell = new Rectangle(start, e.Bounds.Y, Math.Max(0, left + column.Width - start), e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, CellText(node, column), view.Font, cell, fore, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                left += column.Width;
            }
        }

        static Color OrDefault(Color c, Color fallback) => c.IsEmpty ? fallback : c;

        static Image ImageAt(object images, int index)
        {
            if (index < 0) return null;
            if (images is ImageList list) return index < list.Images.Count ? list.Images[index] : null;
            if (images is SharedImageCollection shared) return shared.ImageSource.Images[index];
            return null;
        }

        void OnPaintHeader(object sender, PaintEventArgs e)
        {
            int left = 0;
            foreach (TreeListColumn column in VisibleColumns)
            {
                var cell = new Rectangle(left, 0, column.Width, header.Height);
                ControlPaint.DrawBorder3D(e.Graphics, cell, Border3DStyle.Etched);
                TextRenderer.DrawText(e.Graphics, column.Caption, Font, cell, ForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                left += column.Width;
            }
        }

        internal void BestFit(TreeListColumn column)
        {
            int width = TextRenderer.MeasureText(column.Caption ?? "", Font).Width;
            foreach (TreeNode n in AllViewNodes(view.Nodes))
            {
                int indent = column == FirstColumn ? (n.Level + 1) * view.Indent + 2 * ImageSize : 0;
                width = Math.Max(width, indent + TextRenderer.MeasureText(CellText((TreeListNode)n.Tag, column), view.Font).Width);
            }
            column.Width = width + 8;
        }

        /// <summary>pt is in the control's client coordinates.</summary>
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            Point p = view.PointToClient(PointToScreen(pt));
            TreeNode tn = view.GetNodeAt(p);
            if (tn == null) return new TreeListHitInfo(null, null, HitInfoType.None);
            TreeListColumn column = null;
            int left = 0;
            foreach (TreeListColumn c in VisibleColumns)
            {
                if (p.X >= left && p.X < left + c.Width) column = c;
                left += c.Width;
            }
            return new TreeListHitInfo((TreeListNode)tn.Tag, column, column != null ? HitInfoType.Cell : HitInfoType.Row);
        }

        /// <summary>Asks the default tooltip controller for the tip of the cell under the mouse and
        /// shows it over the tree.</summary>
        void OnViewMouseMove(object sender, MouseEventArgs e)
        {
            ToolTipController.DefaultController.ShowFor(this, new Point(e.X + view.Left, e.Y + view.Top));
            string tip = ToolTipController.Shared.GetToolTip(this);
            if (ToolTipController.Shared.GetToolTip(view) != tip) ToolTipController.Shared.SetToolTip(view, tip);
        }

        /// <summary>
        /// Both do nothing here, so settings made between them take effect at once, whereas
        /// DevExpress's TreeList holds back its layout until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
