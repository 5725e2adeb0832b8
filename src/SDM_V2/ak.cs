/*
 * A tree-list operation that keeps a config_status value and gives it back through deser.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace Valralio.SDM_V2 {
    internal sealed partial class ak : TreeListOperation {

        Valralio.SDM_V2.Valralio_Config_V2.config_status Myset;
        public ak() {
        }
        /// <summary>
        /// Returns Myset directly, with no check or conversion.
        /// </summary>
        public Valralio.SDM_V2.Valralio_Config_V2.config_status deser() {
            return Myset;
        }
    }



}
