// Stand-in for DevExpress (not served by any registry here): a layout cell showing a text.
namespace DevExpress.XtraLayout
{
    public class SimpleLabelItem : BaseLayoutItem { }
}
