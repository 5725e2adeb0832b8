// Stand-in for DevExpress (not served by any registry here): how an image fits its box.
namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, Stretch, ZoomInside, ZoomOutside, Squeeze }
}
