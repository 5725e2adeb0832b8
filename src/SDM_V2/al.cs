/*
 * A tree-list operation type declared with no fields and an empty parameterless constructor.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace Valralio.SDM_V2 {
    internal sealed partial class al : TreeListOperation {
        public al() {
        }
    }
}
