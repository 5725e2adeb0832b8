/*
 * Draws a fixed text of at most 16 characters, centred in the object's box in the chosen font
 * size, framed in blue when shown as selected.
 */
using System.ComponentModel;
using System.Drawing;

namespace Valralio.SDM_V2.Display_Pages.Display_Objects
{
    /// <summary>
    /// A fixed text (at most 16 characters) centred in its box.
    /// </summary>
    public class TEXT_Obj : BASE_Graph_Obj
    {
        public TEXT_Obj(Valralio_Config_V2 _config, Display_Page_V2 _page)
            : base(OBJ_TYPE.TEXT, _config, _page)
        {
            text = "TEXT";
        }

        [Description("Text shown, at most 16 characters")]
        public string Text { get { return text; } set { text = (value ?? "").Length > 16 ? value.Substring(0, 16) : (value ?? ""); CHANGED = true; } }

        public FSIZE Font_Size { get { return font_size; } set { font_size = value; CHANGED = true; } }

        public override Rectangle Draw(Graphics gr, Color[] colors, int mode, bool show_selection)
        {
            Rectangle area = Box();
            DrawingHelpers.FT_Screen_TextCP_Area(gr, colors[color_index], font_size, area, text, DrawingHelpers.XALIGN.CENTER, DrawingHelpers.YALIGN.CENTER);
            // The frame is drawn after the text, so it lies on top of it.
            if (Show_Selected(show_selection))
                gr.DrawRectangle(new Pen(Color.DodgerBlue, 2), area);
            return area;
        }
    }
}
