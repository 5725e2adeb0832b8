// Stand-in for DevExpress (not served by any registry here): a scrolling grid of gallery items, each
// shown as a toggle button with its image and caption; with ItemCheckMode.SingleRadio one item at
// most is checked.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Shows each group of Gallery.Groups as a bold caption line followed by toggle buttons. The
    /// buttons are built only once, the first time the control becomes visible, so later changes to
    /// Groups never appear here, unlike DevExpress. A button's checked state and its item's checked
    /// state mirror each other. ColumnCount wraps the rows, and SingleRadio unchecks every other
    /// item.
    /// </summary>
    public class GalleryControl : FlowLayoutPanel
    {
        public GalleryControl()
        {
            AutoScroll = true;
            Gallery = new GalleryControlGallery();
        }

        public GalleryControlGallery Gallery { get; }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && Controls.Count == 0) Fill();
        }

        void Fill()
        {
            foreach (GalleryItemGroup group in Gallery.Groups)
            {
                var title = new Label { Text = group.Caption, AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
                Controls.Add(title);
                SetFlowBreak(title, true);
                int column = 0;
                foreach (GalleryItem item in group.Items)
                {
                    var button = new CheckBox
                    {
                        Appearance = Appearance.Button,
                        Image = item.Image == null ? null : new Bitmap(item.Image, Gallery.ImageSize),
                        Text = Gallery.ShowItemText ? item.Caption : "",
                        TextImageRelation = TextImageRelation.ImageAboveText,
                        Size = new Size(Gallery.ImageSize.Width + 16, Gallery.ImageSize.Height + 36),
                        Checked = item.Checked,
                    };
                    button.CheckedChanged += (s, e) => item.Checked = button.Checked;
                    item.CheckedChanged += (s, e) =>
                    {
                        button.Checked = item.Checked;
                        if (item.Checked && Gallery.ItemCheckMode == ItemCheckMode.SingleRadio)
                            foreach (GalleryItem other in Gallery.Groups.SelectMany(g => g.Items).Where(o => o != item)) other.Checked = false;
                    };
                    Controls.Add(button);
                    if (Gallery.ColumnCount > 0 && ++column % Gallery.ColumnCount == 0) SetFlowBreak(button, true);
                }
            }
        }
    }

    public class GalleryControlGallery
    {
        public List<GalleryItemGroup> Groups { get; } = new List<GalleryItemGroup>();
        public ImageLayoutMode ItemImageLayout { get; set; }
        public bool ShowItemText { get; set; }
        public ItemCheckMode ItemCheckMode { get; set; }
        public GallerySizeMode AutoSize { get; set; }
        public int ColumnCount { get; set; }
        public Size ImageSize { get; set; } = new Size(32, 32);

        public GalleryItem GetCheckedItem() => Groups.SelectMany(g => g.Items).FirstOrDefault(i => i.Checked);
    }

    public enum GallerySizeMode { None, Vertical, Both, Default }
}
