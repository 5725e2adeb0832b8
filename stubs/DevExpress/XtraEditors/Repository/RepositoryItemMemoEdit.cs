// Stand-in for DevExpress (not served by any registry here): settings of a multi-line text editor.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItem
    {
        ScrollBars scrollBars = ScrollBars.Vertical;

        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; OnPropertiesChanged(); } }
    }
}
