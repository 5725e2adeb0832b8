// Stand-in for DevExpress (not served by any registry here): a text label that sizes itself to its
// text unless AutoSizeMode is None; Appearance.TextOptions place the text.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        SuperToolTip superTip;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
            ImageOptions.Changed += (s, e) => { Image = ImageOptions.Image; ImageAlign = ContentAlignment.MiddleLeft; };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        /// <summary>
        /// Only stored here; DevExpress applies the controller's appearance to the label.
        /// </summary>
        public object StyleController { get; set; }

        public new LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; } }

        /// <summary>
        /// The tip gets only the SuperToolTip's ToString text, not the formatted title and items
        /// that DevExpress shows.
        /// </summary>
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; ToolTipController.SetText(this, value?.ToString()); } }

        void ApplyAppearance()
        {
            Appearance.ApplyTo(this, null);
            int h = Appearance.TextOptions.HAlignment == HorzAlignment.Center ? 1 : Appearance.TextOptions.HAlignment == HorzAlignment.Far ? 2 : 0;
            int v = Appearance.TextOptions.VAlignment == VertAlignment.Center ? 1 : Appearance.TextOptions.VAlignment == VertAlignment.Bottom ? 2 : 0;
            TextAlign = (ContentAlignment)(1 << (h + 4 * v));
        }
    }
}
