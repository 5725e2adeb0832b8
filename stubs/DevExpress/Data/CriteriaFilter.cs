// Stand-in for DevExpress (not served by any registry here): reads the filter strings the grids
// are given ("[F] like '%x%' OR [F] like '%y%'", "[F] Is not null And [G] < 5") and tests a row
// against them. A string it cannot read filters nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering
{
    internal class CriteriaFilter
    {
        // Each inner list is a run of terms joined by And; the runs are joined by Or.
        readonly List<List<Func<Func<string, object>, bool>>> anyOf = new List<List<Func<Func<string, object>, bool>>>();

        static readonly Regex term = new Regex(
            @"^\s*\[(?<f>[^\]]+)\]\s*(?:(?<null>is\s+(?<not>not\s+)?null)|(?<op>like|<>|<=|>=|=|<|>)\s*(?:'(?<s>(?:[^']|'')*)'|(?<n>-?[0-9.]+)))\s*",
            RegexOptions.IgnoreCase);
        static readonly Regex joiner = new Regex(@"^(and|or)\b\s*", RegexOptions.IgnoreCase);

        /// <summary>Null when the string is empty or cannot be read.</summary>
        public static CriteriaFilter Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            var filter = new CriteriaFilter();
            var run = new List<Func<Func<string, object>, bool>>();
            filter.anyOf.Add(run);
            string rest = text;
            while (true)
            {
                Match m = term.Match(rest);
                if (!m.Success) return null;
                run.Add(Term(m));
                rest = rest.Substring(m.Length);
                if (rest.Length == 0) return filter;
                Match j = joiner.Match(rest);
                if (!j.Success) return null;
                if (j.Groups[1].Value.Equals("or", StringComparison.OrdinalIgnoreCase))
                {
                    run = new List<Func<Func<string, object>, bool>>();
                    filter.anyOf.Add(run);
                }
                rest = rest.Substring(j.Length);
            }
        }

        /// <summary>valueOf gives a row's value for a field name.</summary>
        public bool Fits(Func<string, object> valueOf)
        {
            foreach (var run in anyOf)
                if (run.TrueForAll(t => t(valueOf))) return true;
            return false;
        }

        static Func<Func<string, object>, bool> Term(Match m)
        {
            string field = m.Groups["f"].Value;
            if (m.Groups["null"].Success)
            {
                bool not = m.Groups["not"].Success;
                return v => (v(field) == null || v(field) is DBNull) == !not;
            }
            string op = m.Groups["op"].Value.ToLowerInvariant();
            if (op == "like")
            {
                string pattern = "^" + Regex.Escape(m.Groups["s"].Value.Replace("''", "'")).Replace("%", ".*").Replace("_", ".") + "$";
                var like = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                return v => like.IsMatch(Convert.ToString(v(field), CultureInfo.InvariantCulture) ?? "");
            }
            object operand = m.Groups["n"].Success
                ? (object)double.Parse(m.Groups["n"].Value, CultureInfo.InvariantCulture)
                : m.Groups["s"].Value.Replace("''", "'");
            return v =>
            {
                int c = Compare(v(field), operand);
                switch (op)
                {
                    case "=": return c == 0;
                    case "<>": return c != 0;
                    case "<": return c < 0;
                    case ">": return c > 0;
                    case "<=": return c <= 0;
                    default: return c >= 0;
                }
            };
        }

        static int Compare(object value, object operand)
        {
            if (operand is double d)
            {
                if (value == null || value is DBNull) return -1;
                try { return Convert.ToDouble(value, CultureInfo.InvariantCulture).CompareTo(d); }
                catch (FormatException) { return -1; }
            }
            return string.Compare(Convert.ToString(value, CultureInfo.InvariantCulture), (string)operand, StringComparison.OrdinalIgnoreCase);
        }
    }
}
