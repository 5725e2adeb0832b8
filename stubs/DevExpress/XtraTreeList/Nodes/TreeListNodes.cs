// Stand-in for DevExpress (not served by any registry here): the child nodes of a node, or the root
// nodes of a TreeList.
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> nodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode owner)
        {
            TreeList = treeList;
            Owner = owner;
        }

        internal TreeList TreeList { get; }
        internal TreeListNode Owner { get; }

        public int Count => nodes.Count;
        public TreeListNode this[int index] => nodes[index];

        internal void Add(TreeListNode node) => nodes.Add(node);
        internal void Clear() => nodes.Clear();

        public IEnumerator<TreeListNode> GetEnumerator() => nodes.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => nodes.GetEnumerator();
    }
}
