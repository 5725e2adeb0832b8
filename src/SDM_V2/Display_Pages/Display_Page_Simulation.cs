using System.Drawing;
using Valralio.SDM_V2.DataTypes;

namespace Valralio.SDM_V2.Display_Pages
{
    /// <summary>
    /// Simulation of the device display (only what the configuration model uses).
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
    }
}
