// Stand-in for DevExpress (not served by any registry here): a button shown inside an editor
// (the drop-down arrow of a combo box); the WinForms editors draw their own.
namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { }
    }
}
