using System.Collections.Generic;
using System.Drawing;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.Display_Pages.Display_Objects;

namespace Valralio.SDM_V2.Display_Pages
{
    /// <summary>
    /// Simulation of the device display: draws pages as the device shows them.
    /// </summary>
    public static class Display_Page_Simulation
    {
        /// <summary>
        /// Gives theme number index its default colours: even themes dark, odd themes light.
        /// </summary>
        public static void Initialise_Theme_Colors(ColorTheme theme, int index)
        {
            Color back = (index % 2 == 0) ? Color.Black : Color.White;
            Color fore = (index % 2 == 0) ? Color.White : Color.Black;
            Color[] defaults = { back, fore, Color.Green, Color.Orange, Color.Red, Color.Blue, Color.Gray, Color.Yellow };
            for (int i = 0; i < theme.colors.Length && i < defaults.Length; i++)
                theme.colors[i] = defaults[i];
            theme.CHANGED = true;
        }

        /// <summary>
        /// Draws a custom page at the device's screen size in the page's theme (colour 0 the
        /// background) and gives the area of each object, in the order of the page's Settings.
        /// mode 1 shows the channels' live values; show_selection marks the selected objects.
        /// </summary>
        public static Bitmap Get_Custom_Screen(Display_Page_V2 page, out List<Rectangle> bounds, int mode, bool show_selection)
        {
            Size size = page.parent_config.DEV_screen_size;
            // A theme never set (all black) is drawn in its default colours.
            ColorTheme defaults = new ColorTheme();
            Initialise_Theme_Colors(defaults, page.theme);
            Color[] colors = defaults.colors;
            if (page.theme < page.parent_config.COLOR_Themes.Count)
            {
                Color[] set = ((ColorTheme)page.parent_config.COLOR_Themes[page.theme]).colors;
                if (!System.Array.TrueForAll(set, c => c.ToArgb() == Color.Black.ToArgb()))
                    colors = set;
            }
            bounds = new List<Rectangle>();
            Bitmap bmp = new Bitmap(size.Width, size.Height);
            using (Graphics gr = Graphics.FromImage(bmp))
            {
                gr.Clear(colors[0]);
                foreach (object s in page.Settings)
                {
                    if (s is BASE_Graph_Obj go)
                        bounds.Add(go.Draw(gr, colors, mode, show_selection));
                }
            }
            return bmp;
        }
    }
}
