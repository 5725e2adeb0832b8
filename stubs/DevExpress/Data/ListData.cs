// Stand-in for DevExpress (not served by any registry here): how the grid, tree and vertical grid
// stand-ins read a data source: a list of objects (fields = public properties) or a DataTable
// (fields = columns). Field names match regardless of case.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace DevExpress.Data
{
    internal static class ListData
    {
        public static IList GetList(object dataSource)
        {
            if (dataSource is IListSource source) return source.GetList();
            return dataSource as IList ?? new object[0];
        }

        /// <summary>The field names of the list's items, in declaration order.</summary>
        public static List<string> GetFieldNames(IList list)
        {
            var names = new List<string>();
            PropertyDescriptorCollection props = null;
            if (list is ITypedList typed) props = typed.GetItemProperties(null);
            else if (list.Count > 0 && list[0] != null) props = TypeDescriptor.GetProperties(list[0]);
            else
            {
                Type t = list.GetType();
                if (t.IsGenericType && t.GetGenericArguments()[0] != typeof(object))
                    props = TypeDescriptor.GetProperties(t.GetGenericArguments()[0]);
            }
            if (props != null)
                foreach (PropertyDescriptor p in props)
                    if (p.IsBrowsable) names.Add(p.Name);
            return names;
        }

        static PropertyDescriptor Find(object item, string field) =>
            item == null || field == null ? null : TypeDescriptor.GetProperties(item).Find(field, true);

        public static bool HasField(object item, string field) => Find(item, field) != null;

        public static object GetValue(object item, string field) => Find(item, field)?.GetValue(item);

        public static Type GetFieldType(object item, string field) => Find(item, field)?.PropertyType;

        /// <summary>Writes a value, converting it (e.g. typed text) to the field's type. False when the
        /// item has no such field.</summary>
        public static bool SetValue(object item, string field, object value)
        {
            PropertyDescriptor p = Find(item, field);
            if (p == null) return false;
            if (p.IsReadOnly) return true;
            p.SetValue(item, ConvertTo(value, p.PropertyType));
            return true;
        }

        public static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;
            if (target.IsEnum) return value is string s ? Enum.Parse(target, s) : Enum.ToObject(target, value);
            if (value is string text && target != typeof(string))
                return TypeDescriptor.GetConverter(target).ConvertFromString(null, CultureInfo.CurrentCulture, text);
            if (target == typeof(object)) return value;
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }
    }
}
