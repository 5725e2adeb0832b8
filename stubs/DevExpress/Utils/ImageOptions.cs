// Stand-in for DevExpress (not served by any registry here): the image settings of buttons, labels,
// bar items and tab pages; the owner shows Image (an SVG image is kept only).
using System;
using System.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;

namespace DevExpress.Utils
{
    public class ImageOptions
    {
        Image image;

        public event EventHandler Changed;

        public Image Image { get => image; set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public ImageLocation Location { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
    }
}
