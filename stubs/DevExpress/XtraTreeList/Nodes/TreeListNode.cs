// Stand-in for DevExpress (not served by any registry here): one node of a TreeList, bound to one
// item of the data source. Values are read from and written to the item's fields by column or
// field name; names the item lacks keep their value in the node.
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly Dictionary<string, object> ownValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        int stateImageIndex = -1;

        internal TreeListNode(TreeList treeList, TreeListNode parent, object data)
        {
            TreeList = treeList;
            ParentNode = parent;
            Data = data;
            Nodes = new TreeListNodes(treeList, this);
        }

        internal TreeList TreeList { get; }
        internal object Data { get; }
        internal System.Windows.Forms.TreeNode ViewNode { get; set; }

        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public bool HasChildren => Nodes.Count > 0;

        public int StateImageIndex
        {
            get => stateImageIndex;
            set { if (stateImageIndex == value) return; stateImageIndex = value; TreeList.InvalidateNode(this); }
        }

        public object this[object columnID]
        {
            get => GetValue(columnID);
            set => SetValue(columnID, value);
        }

        /// <summary>columnID: a TreeListColumn, a field name or a column index.</summary>
        public object GetValue(object columnID)
        {
            string field = FieldOf(columnID);
            if (field == null) return null;
            if (ListData.HasField(Data, field)) return ListData.GetValue(Data, field);
            return ownValues.TryGetValue(field, out object value) ? value : null;
        }

        public void SetValue(object columnID, object value)
        {
            string field = FieldOf(columnID);
            if (field == null) return;
            if (!ListData.SetValue(Data, field, value)) ownValues[field] = value;
            TreeList.InvalidateNode(this);
        }

        string FieldOf(object columnID)
        {
            if (columnID is TreeListColumn column) return column.FieldName;
            if (columnID is int index) return index >= 0 && index < TreeList.Columns.Count ? TreeList.Columns[index].FieldName : null;
            return columnID as string;
        }

        public override string ToString() => Convert.ToString(TreeList.Columns.Count > 0 ? GetValue(0) : Data);
    }
}
