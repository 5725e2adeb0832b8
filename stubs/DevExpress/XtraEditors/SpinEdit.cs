// Stand-in for DevExpress (not served by any registry here): a numeric editor with up/down buttons;
// EditValue is the decimal value, kept within Properties.MinValue..MaxValue unless both are 0.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : NumericUpDown
    {
        public event EventHandler EditValueChanged;

        public SpinEdit()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            DecimalPlaces = 2;
            Properties.PropertiesChanged += (s, e) => SyncProperties();
            Properties.Appearance.Changed += (s, e) => Properties.Appearance.ApplyTo(this, null);
        }

        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();
        /// <summary>
        /// Only stored here; DevExpress applies the controller's appearance to the editor.
        /// </summary>
        public object StyleController { get; set; }

        public object EditValue
        {
            get => Value;
            set => Value = Math.Min(Maximum, Math.Max(Minimum, Convert.ToDecimal(value)));
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        void SyncProperties()
        {
            bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
            Minimum = decimal.MinValue;
            Maximum = limited ? Properties.MaxValue : decimal.MaxValue;
            Minimum = limited ? Properties.MinValue : decimal.MinValue;
            Increment = Properties.Increment;
            // Any float value gets two decimals; Mask.EditMask is ignored here, though in
            // DevExpress it sets the shown format.
            DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
        }
    }
}
