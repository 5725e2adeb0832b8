using System;

namespace Valralio.SDM_V2
{
    public static class StringExtensions
    {
        /// <summary>
        /// Position of value in s ignoring case (invariant culture), or -1.
        /// </summary>
        public static int IndexOfInvariantCultureIgnoreCase(this string s, string value)
        {
            return s.IndexOf(value, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
