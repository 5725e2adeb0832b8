using DevExpress.Utils.Paint;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Valralio.Shared
{
    public partial class EditListControl : UserControl
    {
        public enum CUSTOM_BUTTON_POS
        {
            before_empty,
            after_empty,
            after_filter,
        }
        public enum ITEM_EDIT_MODE
        {
            disabled,
            cell,
            row,
        }
    }
    /// <summary>
    /// Replaces the focus rectangle with four filled strips in BorderColor, each BorderWidth pixels
    /// thick, drawn on the inside edge of the cell.
    /// </summary>
    public class BorderXPaint : XPaint
    {
        /// <summary>
        /// initializing variables
        /// </summary>
        private Color border_color;
        private int border_width;

        /// <summary>
        /// setting default values for construct
        /// </summary>
        public BorderXPaint()
        {
            // Thickness in pixels of each of the four strips.
            border_width = 2;       // px
            border_color = Color.DodgerBlue;    // default color
        }
        /// <summary>
        /// Border Color
        /// </summary>
        public Color BorderColor
        {
            get { return this.border_color; }
            set { this.border_color = value; }
        }
        /// <summary>
        /// Border Width
        /// </summary>
        public int BorderWidth
        {
            get { return this.border_width; }
            set { this.border_width = value; }
        }
        /// <summary>
        /// Draws a border around the cell to highlight it. 
        /// This function overrides the default focus rectangle interface from XPaint
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="foreColor"></param>
        /// <param name="backColor"></param>
        public override void DrawFocusRectangle(Graphics g, Rectangle r, Color foreColor, Color backColor)
        {
            // Bails out when the base class reports the rectangle cannot be drawn, so no brush is
            // created for it.
            if (!CanDraw(r)) return;

            //set up the paint brush -> border color
            Brush gradientBrush = new SolidBrush(BorderColor);

            //draw border arround the focused cell.
            g.FillRectangle(gradientBrush, new Rectangle(r.X, r.Y, BorderWidth, r.Height - BorderWidth));                  //Vertical rectangle from TopLeft to BottomLeft
            // The top strip stops BorderWidth short of the right edge, where the right strip
            // starts; with the defaults a 100 px wide cell gets a 98 px top strip.
            g.FillRectangle(gradientBrush, new Rectangle(r.X, r.Y, r.Width - BorderWidth, BorderWidth));                   //Horizontal rectangle from TopLeft to TopRight
            g.FillRectangle(gradientBrush, new Rectangle(r.Right - BorderWidth, r.Y, BorderWidth, r.Height - BorderWidth));//Vertical rectangle from TopRight to BottomRight
            // The bottom strip spans the full width, so it closes the corners the side strips
            // leave open by stopping BorderWidth short of the bottom.
            g.FillRectangle(gradientBrush, new Rectangle(r.X, r.Bottom - BorderWidth, r.Width, BorderWidth));              //Horizontal rectangle from BottomLeft to BottomRight
        }
    }
}
