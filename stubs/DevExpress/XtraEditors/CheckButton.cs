// Stand-in for DevExpress (not served by any registry here): a push button that stays down when
// checked. Buttons with the same GroupIndex (0 or more) under one parent form a radio group: checking
// one unchecks the others, and a click does not uncheck the checked one.
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class CheckButton : CheckBox
    {
        public CheckButton()
        {
            base.Appearance = System.Windows.Forms.Appearance.Button;
            AutoCheck = false;
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this, null);
        }

        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public int GroupIndex { get; set; } = -1;
        public object StyleController { get; set; }

        public void PerformClick() => OnClick(EventArgs.Empty);

        protected override void OnClick(EventArgs e)
        {
            if (GroupIndex < 0 || !Checked) Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && GroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckButton b && b.GroupIndex == GroupIndex) b.Checked = false;
            base.OnCheckedChanged(e);
        }
    }
}
