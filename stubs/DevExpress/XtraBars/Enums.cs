// Stand-in for DevExpress (not served by any registry here): the DevExpress.XtraBars enumerations
// the code uses.
namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public enum BarItemLinkAlignment { Default, Left, Right }

    public enum BarItemContentAlignment { Default, Near, Center, Far, Stretch }

    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
}
