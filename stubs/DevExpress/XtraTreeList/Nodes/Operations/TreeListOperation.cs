// Stand-in for DevExpress (not served by any registry here): an action a TreeList runs on each of
// its nodes (TreeList.NodesIterator.DoOperation).
namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation
    {
        public virtual void Execute(TreeListNode node) { }
    }
}
