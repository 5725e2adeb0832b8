// Stand-in for DevExpress (not served by any registry here): settings of a drop-down list editor;
// Items is the list the editor shows.
using System.Collections.Generic;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        int dropDownRows = 7;

        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(OnPropertiesChanged); }

        public ComboBoxItemCollection Items { get; }
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public bool ImmediatePopup { get; set; }
        public int DropDownRows { get => dropDownRows; set { dropDownRows = value; OnPropertiesChanged(); } }
    }

    public class ComboBoxItemCollection : List<object>
    {
        readonly System.Action changed;

        internal ComboBoxItemCollection(System.Action changed) { this.changed = changed; }

        public new void Add(object item) { base.Add(item); changed(); }
        public void AddRange(object[] items) { base.AddRange(items); changed(); }
        public new void Clear() { base.Clear(); changed(); }
    }
}
