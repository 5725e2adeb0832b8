// Stand-in for DevExpress (not served by any registry here): the user control the project's own
// controls derive from.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl { }
}
