// Stand-in for DevExpress (not served by any registry here): a one-line text editor.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        public bool IsEditorActive => Focused;
    }
}
