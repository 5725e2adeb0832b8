// Stand-in for DevExpress (not served by any registry here): a drop-down list editor showing
// Properties.Items; with TextEditStyle HideTextEditor only the listed values can be chosen.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties.PropertiesChanged += (s, e) => SyncProperties();
            Properties.Appearance.Changed += (s, e) => Properties.Appearance.ApplyTo(this, null);
        }

        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();

        public bool IsPopupOpen => DroppedDown;
        public void ShowPopup() => DroppedDown = true;
        public void ClosePopup() => DroppedDown = false;

        void SyncProperties()
        {
            DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            MaxDropDownItems = System.Math.Max(1, System.Math.Min(100, Properties.DropDownRows));
            int selected = SelectedIndex;
            Items.Clear();
            Items.AddRange(Properties.Items.ToArray());
            if (selected < Items.Count) SelectedIndex = selected;
        }
    }
}
