// Stand-in for DevExpress (not served by any registry here): a captioned frame around other controls.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            AppearanceCaption.Changed += (s, e) => AppearanceCaption.ApplyTo(this, null);
        }

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public void BeginInit() { }
        public void EndInit() { }
    }
}
