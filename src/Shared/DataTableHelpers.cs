using System.Data;

namespace Valralio.Shared
{
    /// <summary>
    /// Reads and writes the extended properties of a table or a column by ColumnEnum key.
    /// </summary>
    public static class DataTableHelpers
    {
        public static void SetExtProperty(DataColumn dc, ColumnEnum key, object value)
        {
            dc.ExtendedProperties[key] = value;
        }

        public static void SetExtProperty(DataTable dt, ColumnEnum key, object value)
        {
            dt.ExtendedProperties[key] = value;
        }

        /// <summary>
        /// The property's value; null when it was never set.
        /// </summary>
        public static object GetExtProperty(DataColumn dc, ColumnEnum key)
        {
            return dc.ExtendedProperties[key];
        }

        public static object GetExtProperty(DataTable dt, ColumnEnum key)
        {
            return dt.ExtendedProperties[key];
        }
    }
}
