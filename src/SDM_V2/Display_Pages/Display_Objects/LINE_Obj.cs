/*
 * Draws a straight line from (x, y) to (x2, y2) whose width is the object's value byte, 3 for a
 * new line.
 */
using System.ComponentModel;
using System.Drawing;

namespace Valralio.SDM_V2.Display_Pages.Display_Objects
{
    /// <summary>
    /// A straight line from the start point to the end point.
    /// </summary>
    public class LINE_Obj : BASE_Graph_Obj
    {
        public LINE_Obj(Valralio_Config_V2 _config, Display_Page_V2 _page)
            : base(OBJ_TYPE.LINE, _config, _page)
        {
            value = 3;
        }

        [Description("Line width in pixels")]
        public int Line_Width { get { return value; } set { this.value = (byte)value; CHANGED = true; } }

        public override Rectangle Draw(Graphics gr, Color[] colors, int mode, bool show_selection)
        {
            DrawingHelpers.FT_Screen_Line(gr, colors[color_index], Color.DodgerBlue, value, x, y, x2, y2, Show_Selected(show_selection));
            Rectangle area = Box();
            // The area returned is the box grown by the width plus 2 on every side, 5 pixels for a
            // 3-pixel line, leaving room for the stroke's thickness.
            area.Inflate(value + 2, value + 2);
            return area;
        }
    }
}
