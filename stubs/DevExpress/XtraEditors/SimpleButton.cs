// Stand-in for DevExpress (not served by any registry here): a push button with appearance, image
// and tooltip settings.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        SuperToolTip superTip;
        string toolTip;

        public SimpleButton()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this, null);
            ImageOptions.Changed += (s, e) => { Image = ImageOptions.Image; ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; };
        }

        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        /// <summary>
        /// Only stored here; DevExpress applies the controller's appearance to the button.
        /// </summary>
        public object StyleController { get; set; }
        public bool AutoWidthInLayoutControl { get; set; }

        public SuperToolTip SuperTip { get => superTip; set { superTip = value; ToolTipController.SetText(this, value?.ToString()); } }
        public string ToolTip { get => toolTip; set { toolTip = value; ToolTipController.SetText(this, value); } }
    }
}
