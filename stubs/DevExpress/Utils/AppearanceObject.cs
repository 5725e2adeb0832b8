// Stand-in for DevExpress (not served by any registry here): the appearance a control or one of its
// parts is drawn with. A font is the set Font (or the owner's) grown by FontSizeDelta and
// FontStyleDelta; owners listen to Changed and apply it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        Font font;
        int fontSizeDelta;
        FontStyle fontStyleDelta;
        Color foreColor, backColor, backColor2;

        public event EventHandler Changed;

        public AppearanceObject() { TextOptions = new TextOptions(OnChanged); }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; }

        public Font Font { get => font; set { font = value; OnChanged(); } }
        public int FontSizeDelta { get => fontSizeDelta; set { fontSizeDelta = value; OnChanged(); } }
        public FontStyle FontStyleDelta { get => fontStyleDelta; set { fontStyleDelta = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; OnChanged(); } }
        public Color BackColor { get => backColor; set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }

        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>The font to draw with, starting from the owner's font when none is set.</summary>
        public Font GetFont(Font ownerFont)
        {
            Font f = font ?? ownerFont ?? Control.DefaultFont;
            if (fontSizeDelta == 0 && fontStyleDelta == FontStyle.Regular) return f;
            return new Font(f.FontFamily, Math.Max(1f, f.Size + fontSizeDelta), f.Style | fontStyleDelta, f.Unit);
        }

        /// <summary>Puts font and colours on a control; baseFont is the control's font before any appearance.</summary>
        internal void ApplyTo(Control control, Font baseFont)
        {
            control.Font = GetFont(baseFont);
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (!backColor.IsEmpty) control.BackColor = backColor;
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        readonly Action changed;
        HorzAlignment hAlignment;
        VertAlignment vAlignment;

        internal TextOptions(Action changed) { this.changed = changed; }

        public HorzAlignment HAlignment { get => hAlignment; set { hAlignment = value; changed(); } }
        public VertAlignment VAlignment { get => vAlignment; set { vAlignment = value; changed(); } }
    }
}
