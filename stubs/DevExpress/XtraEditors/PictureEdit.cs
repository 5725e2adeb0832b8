// Stand-in for DevExpress (not served by any registry here): an image box; Properties.SizeMode
// decides how the image fills it.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            Properties.PropertiesChanged += (s, e) => SizeMode =
                Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal :
                Properties.SizeMode == PictureSizeMode.Zoom || Properties.SizeMode == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom :
                PictureBoxSizeMode.StretchImage;
        }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        public object StyleController { get; set; }
        public bool AutoSizeInLayoutControl { get; set; }
    }
}
