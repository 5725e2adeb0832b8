// Stand-in for DevExpress (not served by any registry here): an empty layout cell.
namespace DevExpress.XtraLayout
{
    public class EmptySpaceItem : BaseLayoutItem { }
}
