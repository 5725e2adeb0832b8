using System.ComponentModel;
using System.Drawing;

namespace Valralio.SDM_V2.Display_Pages.Display_Objects
{
    /// <summary>
    /// An image of the user media library, drawn into its box.
    /// </summary>
    public class BITMAP_Obj : BASE_Graph_Obj
    {
        public BITMAP_Obj(Valralio_Config_V2 _config, Display_Page_V2 _page)
            : base(OBJ_TYPE.BITMAP, _config, _page)
        {
        }

        [Description("Number of the image in the user media library")]
        public int Bitmap_Index { get { return value; } set { this.value = (byte)value; CHANGED = true; } }

        public override Rectangle Draw(Graphics gr, Color[] colors, int mode, bool show_selection)
        {
            Rectangle area = Box();
            Bitmap image = parent_config == null ? null : DrawingHelpers.Get_Bitmap(parent_config, value);
            if (image != null)
                gr.DrawImage(image, area);
            // Without its image the box is shown framed, so it can still be found and moved.
            if (image == null || Show_Selected(show_selection))
                gr.DrawRectangle(new Pen(Show_Selected(show_selection) ? Color.DodgerBlue : colors[color_index], 2), area);
            return area;
        }
    }
}
