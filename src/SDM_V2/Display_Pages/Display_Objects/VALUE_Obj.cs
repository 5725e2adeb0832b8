/*
 * Draws a channel's readout in its box: a label at the top centre, the value centred in the chosen
 * font size, and a frame.
 */
using System.ComponentModel;
using System.Drawing;

namespace Valralio.SDM_V2.Display_Pages.Display_Objects
{
    /// <summary>
    /// A channel's value in its box, with the channel's label above it.
    /// </summary>
    public class VALUE_Obj : BASE_Graph_Obj
    {
        public VALUE_Obj(Valralio_Config_V2 _config, Display_Page_V2 _page)
            : base(OBJ_TYPE.VALUE, _config, _page)
        {
        }

        [Description("Reference of the channel shown")]
        public ushort Source { get { return source_ref; } set { source_ref = value; CHANGED = true; } }

        public FSIZE Font_Size { get { return font_size; } set { font_size = value; CHANGED = true; } }

        public override Rectangle Draw(Graphics gr, Color[] colors, int mode, bool show_selection)
        {
            Rectangle area = Box();
            // The label always uses Source_Text(0), whatever mode Draw was given.
            DrawingHelpers.FT_Screen_TextCP(gr, colors[color_index], FSIZE.F12, area.X + area.Width / 2, area.Y, Source_Text(0), DrawingHelpers.XALIGN.CENTER, DrawingHelpers.YALIGN.TOP);
            // Only mode 1 shows the live text from Source_Text(1); any other mode shows the
            // placeholder "0000".
            DrawingHelpers.FT_Screen_TextCP_Area(gr, colors[color_index], font_size, area, mode == 1 ? Source_Text(1) : "0000", DrawingHelpers.XALIGN.CENTER, DrawingHelpers.YALIGN.CENTER);
            // The frame is always drawn: 1 pixel in the object's colour, or 2 pixels in blue when
            // shown as selected.
            gr.DrawRectangle(Show_Selected(show_selection) ? new Pen(Color.DodgerBlue, 2) : new Pen(colors[color_index], 1), area);
            return area;
        }
    }
}
