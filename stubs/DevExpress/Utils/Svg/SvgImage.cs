// Stand-in for DevExpress (not served by any registry here): a vector image; the designers load it
// from resources and hand it to ImageOptions, which keeps it.
namespace DevExpress.Utils.Svg
{
    public class SvgImage { }
}
