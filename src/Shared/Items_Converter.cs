using System.ComponentModel;

namespace Valralio.Shared
{
    /// <summary>
    /// Lets a property grid edit a property as text and offers as its drop-down the comma
    /// separated choices the object gives for it (property name + "_items"), as
    /// EditListControl's dynamic combo columns take them; none when that is empty.
    /// </summary>
    public class Items_Converter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return Items(context) != null;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Items(context));
        }

        static string[] Items(ITypeDescriptorContext context)
        {
            PropertyDescriptor p = context?.Instance == null || context.PropertyDescriptor == null ? null : TypeDescriptor.GetProperties(context.Instance)[context.PropertyDescriptor.Name + "_items"];
            string s = p?.GetValue(context.Instance) as string;
            return string.IsNullOrEmpty(s) ? null : s.Split(',');
        }
    }
}
