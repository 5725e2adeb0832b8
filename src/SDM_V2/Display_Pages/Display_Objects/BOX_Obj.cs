using System.ComponentModel;
using System.Drawing;

namespace Valralio.SDM_V2.Display_Pages.Display_Objects
{
    /// <summary>
    /// A filled box with rounded corners.
    /// </summary>
    public class BOX_Obj : BASE_Graph_Obj
    {
        public BOX_Obj(Valralio_Config_V2 _config, Display_Page_V2 _page)
            : base(OBJ_TYPE.BOX, _config, _page)
        {
            value = 8;
        }

        [Description("Corner radius in pixels")]
        public int Radius { get { return value; } set { this.value = (byte)value; CHANGED = true; } }

        public override Rectangle Draw(Graphics gr, Color[] colors, int mode, bool show_selection)
        {
            Rectangle area = Box();
            // The helper grows the box by the radius, so the inner box is passed.
            int r = System.Math.Min(value, System.Math.Min(area.Width, area.Height) / 2);
            DrawingHelpers.FT_DrawRoundedFilledRectangle(gr, colors[color_index], colors[color_index], Color.DodgerBlue, 2, area.X + r, area.Y + r, area.Width - 2 * r, area.Height - 2 * r, r, Show_Selected(show_selection));
            return area;
        }
    }
}
