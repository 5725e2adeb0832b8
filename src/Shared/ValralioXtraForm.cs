using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Valralio.Shared
{
    /// <summary>
    /// The program's common window: an XtraForm that opens in the centre of its parent.
    /// </summary>
    public class ValralioXtraForm : XtraForm
    {
        public ValralioXtraForm()
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowIcon = false;
        }
    }
}
