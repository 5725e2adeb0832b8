// Stand-in for DevExpress (not served by any registry here): how gallery items may be checked.
namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum ItemCheckMode { None, SingleCheck, SingleRadio, Multiple }
}
