/*
 * Draws a channel's needle gauge: the pivot sits at the centre of the object's box, the needle
 * reaches half the box's shorter side, and the channel's text is written half a needle below the
 * pivot.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Valralio.SDM_V2.Display_Pages.Display_Objects
{
    /// <summary>
    /// A needle gauge of a channel, centred in its box, with the channel's label under the pivot.
    /// </summary>
    public class GAUGE_Obj : BASE_Graph_Obj
    {
        public GAUGE_Obj(Valralio_Config_V2 _config, Display_Page_V2 _page)
            : base(OBJ_TYPE.GAUGE, _config, _page)
        {
        }

        [Description("Reference of the channel shown")]
        public ushort Source { get { return source_ref; } set { source_ref = value; CHANGED = true; } }

        public override Rectangle Draw(Graphics gr, Color[] colors, int mode, bool show_selection)
        {
            Rectangle area = Box();
            // The needle is at least 1 pixel long, even for a box under 2 pixels across; a 100x60
            // box gives 30.
            int length = Math.Max(1, Math.Min(area.Width, area.Height) / 2);
            int cx = area.X + area.Width / 2;
            int cy = area.Y + area.Height / 2;
            DrawingHelpers.FT_Gauge_Needle(gr, colors[color_index], Color.DodgerBlue, 2, length, cx, cy, 45, 315, Show_Selected(show_selection));
            // The mode given to Draw is passed on to Source_Text unchanged.
            DrawingHelpers.FT_Screen_TextCP(gr, colors[color_index], FSIZE.F12, cx, cy + length / 2, Source_Text(mode), DrawingHelpers.XALIGN.CENTER, DrawingHelpers.YALIGN.CENTER);
            return area;
        }
    }
}
