// Stand-in for DevExpress skins (DevExpress is not served by any registry here): a skin is a set of
// named elements and named colours; dark skins give light text.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.LookAndFeel;

namespace DevExpress.Skins
{
    public static class CommonSkins
    {
        public const string SkinLabel = "Label";
        public const string ControlText = "ControlText";

        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => new Skin(lookAndFeel.SkinName);
    }

    public class SkinElement
    {
    }

    public class Skin
    {
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();

        public Skin(string name)
        {
            // In this stub a skin counts as dark only when its name contains Black, and every
            // colour is one of two fixed values, unlike DevExpress, whose skins carry their own
            // colours.
            bool dark = name != null && name.Contains("Black");
            Colors = new SkinColors(dark ? Color.Gainsboro : Color.Black, dark ? Color.FromArgb(45, 45, 48) : SystemColors.Control);
        }

        public SkinColors Colors { get; }

        public SkinElement this[string name]
        {
            get
            {
                if (!elements.TryGetValue(name, out SkinElement e)) elements[name] = e = new SkinElement();
                return e;
            }
        }

        public Color TranslateColor(Color color) => color;
    }

    public class SkinColors
    {
        readonly Color text, back;

        public SkinColors(Color text, Color back) { this.text = text; this.back = back; }

        public Color this[string name] => name.EndsWith("Text") ? text : back;
    }
}
