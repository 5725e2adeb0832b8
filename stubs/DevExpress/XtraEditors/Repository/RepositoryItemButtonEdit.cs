// Stand-in for DevExpress (not served by any registry here): settings of an editor with buttons
// (drop-down combo, spin editor).
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton> { }
}
