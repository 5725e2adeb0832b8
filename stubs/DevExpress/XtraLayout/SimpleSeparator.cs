// Stand-in for DevExpress (not served by any registry here): a layout cell drawn as a line.
namespace DevExpress.XtraLayout
{
    public class SimpleSeparator : BaseLayoutItem { }
}
