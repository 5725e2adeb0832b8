// Stand-in for DevExpress (not served by any registry here): a layout cell holding one control; the
// control is shown and hidden with the item.
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;

        public Control Control { get => control; set { control = value; OnChanged(); } }
    }
}
