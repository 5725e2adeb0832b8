using System.Collections.Generic;
using System.Drawing;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One colour theme of the display. The raw form is 3 bytes (red, green, blue) per colour.
    /// </summary>
    public class ColorTheme
    {
        public const int COLORS = 8;

        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public Color[] colors = new Color[COLORS];
        public bool CHANGED = false;

        public ColorTheme()
        {
            for (int i = 0; i < COLORS; i++)
                colors[i] = Color.Black;
        }

        public byte[] Get_Bytes()
        {
            byte[] raw = new byte[3 * COLORS];
            for (int i = 0; i < COLORS; i++)
            {
                raw[3 * i] = colors[i].R;
                raw[3 * i + 1] = colors[i].G;
                raw[3 * i + 2] = colors[i].B;
            }
            return raw;
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
