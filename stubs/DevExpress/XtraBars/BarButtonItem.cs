// Stand-in for DevExpress (not served by any registry here): a push command on a bar or menu.
namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem { }
}
