// Stand-in for DevExpress (not served by any registry here): the DevExpress.XtraBars enumerations
// the code uses.
namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Left, Right }

    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
}
