using System.Drawing;
using DevExpress.Utils;

namespace Valralio.Shared
{
    /// <summary>
    /// Looks up the images of a shared image collection by their key names.
    /// </summary>
    public static class IconHelper
    {
        /// <summary>
        /// The index of the image keyed name, -1 when the collection has none.
        /// </summary>
        public static int Get_Icon_Index_From_Name(SharedImageCollection collection, string name)
        {
            return collection.ImageSource.Images.Keys.IndexOf(name);
        }

        /// <summary>
        /// The image keyed name, null when the collection has none.
        /// </summary>
        public static Image Get_Icon_By_Name(SharedImageCollection collection, string name)
        {
            return collection.ImageSource.Images[name];
        }
    }
}
