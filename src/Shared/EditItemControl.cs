using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Valralio.Shared
{
    /// <summary>
    /// The property panel of an editor: a grid of the properties of the item being edited.
    /// </summary>
    public class EditItemControl : XtraUserControl
    {
        public bool start_with_all_properties_hidden = true;

        readonly PropertyGrid property_grid;

        public EditItemControl()
        {
            property_grid = new PropertyGrid();
            property_grid.Dock = DockStyle.Fill;
            property_grid.ToolbarVisible = false;
            Controls.Add(property_grid);
        }

        public bool Is_Focused()
        {
            return ContainsFocus;
        }

        /// <summary>
        /// Shows the current values of the item's properties again.
        /// </summary>
        public void Refresh_Data()
        {
            property_grid.Refresh();
        }
    }
}
