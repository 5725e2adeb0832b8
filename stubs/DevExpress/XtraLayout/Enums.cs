// Stand-in for DevExpress (not served by any registry here): the DevExpress.XtraLayout enumerations
// the code uses.
namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }
}
