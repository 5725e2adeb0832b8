// Stand-in for DevExpress (not served by any registry here): a set of images named by key, shared by
// several controls. The images come from a resource stream that this build lacks, so it holds none.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public class SharedImageCollection : Component, ISupportInitialize
    {
        public SharedImageCollection() { }
        public SharedImageCollection(IContainer container) { container?.Add(this); }

        public ImageCollection ImageSource { get; } = new ImageCollection();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ImageCollection : ISupportInitialize
    {
        public Images Images { get; } = new Images();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Images
    {
        public List<string> Keys { get; } = new List<string>();

        public Image this[int index] => null;
        public Image this[string key] => null;
    }
}
