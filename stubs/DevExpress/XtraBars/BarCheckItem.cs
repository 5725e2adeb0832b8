// Stand-in for DevExpress (not served by any registry here): a command that toggles its Checked state
// when clicked and reports it through CheckedChanged. Its link is a tool strip button, which Mono
// draws framed when checked (it draws no mark on a checked top-level menu item).
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarCheckItem : BarItem
    {
        bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Update();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, Links.Count > 0 ? Links[0] : null));
            }
        }

        internal override ToolStripItem CreateView() => new ToolStripButton();

        internal override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            RaiseItemClick(link);
        }

        protected override void Update()
        {
            base.Update();
            foreach (BarItemLink link in Links) ((ToolStripButton)link.View).Checked = isChecked;
        }
    }
}
