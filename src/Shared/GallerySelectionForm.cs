using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace Valralio.Shared
{
    /// <summary>
    /// A window holding one gallery: the caller fills galleryControl1, shows the window, and reads
    /// the checked item after it closes (Escape or the close box).
    /// </summary>
    public class GallerySelectionForm : ValralioXtraForm
    {
        public GalleryControl galleryControl1;

        public GallerySelectionForm()
        {
            galleryControl1 = new GalleryControl();
            galleryControl1.Dock = DockStyle.Fill;
            Controls.Add(galleryControl1);

            Size = new Size(640, 480);
            ShowInTaskbar = false;
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }

        /// <summary>
        /// Shows one gallery item per image, captioned with its name and description, at
        /// image_width x image_height in the given number of columns. Returns the index of the
        /// item checked when the window closes, -1 when none is.
        /// </summary>
        public static int Show_Fixed_Gallery(string title, List<Image> images, List<string> names, List<string> descriptions, int image_width, int image_height, int columns)
        {
            using (GallerySelectionForm form = new GallerySelectionForm())
            {
                form.Text = title;
                form.galleryControl1.Gallery.ShowItemText = true;
                form.galleryControl1.Gallery.ItemCheckMode = ItemCheckMode.SingleRadio;
                form.galleryControl1.Gallery.ColumnCount = columns;
                form.galleryControl1.Gallery.ImageSize = new Size(image_width, image_height);

                GalleryItemGroup group = new GalleryItemGroup();
                group.Caption = title;
                form.galleryControl1.Gallery.Groups.Add(group);

                List<GalleryItem> items = new List<GalleryItem>();
                for (int i = 0; i < images.Count; i++)
                {
                    GalleryItem item = new GalleryItem();
                    item.Image = images[i];
                    item.Caption = names[i] + Environment.NewLine + descriptions[i];
                    group.Items.Add(item);
                    items.Add(item);
                }

                form.ShowDialog();

                return items.IndexOf(form.galleryControl1.Gallery.GetCheckedItem());
            }
        }
    }
}
