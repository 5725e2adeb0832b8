// Stand-in for DevExpress (not served by any registry here): the DevExpress.Utils enumerations the
// code uses.
namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
}
