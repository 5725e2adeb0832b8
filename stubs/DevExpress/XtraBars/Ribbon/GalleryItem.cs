// Stand-in for DevExpress (not served by any registry here): a picture with a caption that can be
// checked in a gallery.
using System;
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItem
    {
        bool isChecked;

        internal event EventHandler CheckedChanged;

        public string Caption { get; set; }
        public Image Image { get; set; }

        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; CheckedChanged?.Invoke(this, EventArgs.Empty); }
        }
    }
}
