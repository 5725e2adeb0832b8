// Stand-in for DevExpress (not served by any registry here): runs a TreeListOperation over every
// node of a TreeList, parents before their children.
namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public class TreeListNodesIterator
    {
        readonly TreeList treeList;

        internal TreeListNodesIterator(TreeList treeList) => this.treeList = treeList;

        public void DoOperation(TreeListOperation operation) => Run(treeList.Nodes, operation);

        static void Run(TreeListNodes nodes, TreeListOperation operation)
        {
            foreach (TreeListNode node in nodes)
            {
                operation.Execute(node);
                Run(node.Nodes, operation);
            }
        }
    }
}
