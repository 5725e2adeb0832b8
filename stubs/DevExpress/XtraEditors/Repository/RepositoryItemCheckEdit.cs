// Stand-in for DevExpress (not served by any registry here): settings of a check box editor.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;

        public string Caption { get => caption; set { caption = value; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }
    }
}
