// Stand-in for DevExpress (not served by any registry here): a set of images named by key, shared by
// several controls. The images come from a resource stream that this build lacks, so naming an
// index that holds no image puts a blank placeholder there.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class SharedImageCollection : Component, ISupportInitialize
    {
        public SharedImageCollection() { }
        public SharedImageCollection(IContainer container) { container?.Add(this); }

        public ImageCollection ImageSource { get; } = new ImageCollection();
        public Control ParentControl { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ImageCollection : ISupportInitialize
    {
        public ImageCollection() { Images = new Images(this); }

        public Images Images { get; }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Images
    {
        readonly ImageCollection owner;
        readonly List<Image> images = new List<Image>();

        internal Images(ImageCollection owner) { this.owner = owner; }

        public List<string> Keys { get; } = new List<string>();
        public int Count => images.Count;

        public Image this[int index] => index >= 0 && index < images.Count ? images[index] : null;
        public Image this[string key] => this[Keys.IndexOf(key)];

        void Add(Image image, string key)
        {
            images.Add(image);
            Keys.Add(key);
        }

        public void SetKeyName(int index, string key)
        {
            while (images.Count <= index) Add(new Bitmap(owner.ImageSize.Width, owner.ImageSize.Height), "");
            Keys[index] = key;
        }
    }

    public class ImageCollectionStreamer { }
}
