// Stand-in for DevExpress (not served by any registry here): settings of a numeric spin editor;
// MinValue = MaxValue = 0 means no limits.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue, increment = 1;
        bool isFloatValue = true;

        public decimal MinValue { get => minValue; set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get => maxValue; set { maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get => increment; set { increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get => isFloatValue; set { isFloatValue = value; OnPropertiesChanged(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class MaskProperties
    {
        public string EditMask { get; set; }
    }
}
