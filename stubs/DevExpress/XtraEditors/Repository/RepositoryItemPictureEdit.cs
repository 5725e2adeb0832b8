// Stand-in for DevExpress (not served by any registry here): settings of a picture editor.
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;

        public PictureCaption Caption { get; } = new PictureCaption();
        public InterpolationMode PictureInterpolationMode { get; set; }
        /// <summary>
        /// ShowMenu gives no context menu here; in DevExpress, true adds one.
        /// </summary>
        public bool ShowMenu { get; set; } = true;
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
    }

    public class PictureCaption
    {
        public ContentAlignment Alignment { get; set; }
    }
}
