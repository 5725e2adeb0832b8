// Stand-in for DevExpress (not served by any registry here): a check box whose caption is
// Properties.Caption and whose EditValue is the checked state.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : CheckBox
    {
        SuperToolTip superTip;

        public CheckEdit()
        {
            Properties.PropertiesChanged += (s, e) => { Text = Properties.Caption; AutoCheck = !Properties.ReadOnly; };
            Properties.Appearance.Changed += (s, e) => Properties.Appearance.ApplyTo(this, null);
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public object StyleController { get; set; }
        public bool AutoSizeInLayoutControl { get; set; }

        public object EditValue { get => Checked; set => Checked = Convert.ToBoolean(value); }

        public SuperToolTip SuperTip { get => superTip; set { superTip = value; ToolTipController.SetText(this, value?.ToString()); } }
    }
}
