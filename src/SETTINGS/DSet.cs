/*
 * Holds one configurable setting and routes every read and write of its value through its KIND. A
 * factory fixes the kind and the fields that kind uses; the VALUE getter turns num_value (or
 * str_value for text) into display text, and the setter parses text back by trying, in order, the
 * text kind, a label, a channel label, a table label and then an integer. A write that changes
 * num_value or str_value sets CHANGED and raises a VALUE notification, whereas
 * Initialise_to_Default_Value and Rematch_Setting change num_value silently.
 * Check_if_channel_is_used and Rematch_Setting act only on the kinds holding a channel reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Valralio.SDM_V2;
using Valralio.SDM_V2.DataTypes;
using Valralio.Shared;

namespace Valralio.SETTINGS
{
    /// <summary>
    /// One node of the device function settings tree, made by the settings text-file parser
    /// (Valralio_Config_V2.Initialise_Function_Settings_from_Textfile) through the Create_*
    /// factories. SETTING is the system name (the display name when there is none), DESCRIPTION
    /// the display name. A number, a choice, a channel reference or a page is held as
    /// num_value; VALUE shows a choice by its label and anything else as text.
    /// </summary>
    public class DSet : NodeObj
    {
        /// <summary>
        /// Selects the branch taken by Get_Value, the VALUE setter and VALUE_items; uint8, int16,
        /// map_2d_fixed, channel_function and page all display num_value as a plain number.
        /// </summary>
        public enum KIND
        {
            group,
            multiselect,
            enumeration,
            uint8,
            int16,
            source_channel,
            map_2d,
            map_2d_fixed,
            channel_function,
            text,
            page,
        }

        public KIND kind;
        public Valralio_Config_V2.CFGTYP category;
        /// <summary>
        /// Stored as the factory passes it; groups get -1.
        /// </summary>
        public int support_operations = -1;
        /// <summary>
        /// An empty array rather than null, because the VALUE setter runs Array.IndexOf on it for
        /// every non-text kind and that call throws on a null array.
        /// </summary>
        public string[] labels = new string[0];
        public short[] enumbitmask;
        public int flags;
        public int mask;
        /// <summary>
        /// low and high bound the clamp in the VALUE setter, which applies only to uint8 and int16;
        /// their factories replace these defaults, which span the short range of num_value.
        /// </summary>
        public int low = short.MinValue;
        public int high = short.MaxValue;
        public byte units;
        public int cfg_mult;
        public int cfg_const;
        public int cfg_decimals;
        public byte func;
        public bool allow_data;
        public bool allow_flags;
        public List<object> tables;
        /// <summary>
        /// Index of the chosen entry in tables; -1 or any index outside tables makes Get_Value show
        /// an empty string.
        /// </summary>
        public int table_idx = -1;
        public Map2dFixed map_fixed;

        /// <summary>
        /// The one numeric store for every kind: a label index, a number, a channel reference, a
        /// table index or a page number, depending on kind.
        /// </summary>
        public short num_value;
        /// <summary>
        /// Copied into num_value by the factories and again by Initialise_to_Default_Value.
        /// </summary>
        public short default_value;
        public string str_value = "";

        /// <summary>
        /// Configuration the setting belongs to; channel lookups and the compare search go through
        /// it.
        /// </summary>
        protected Valralio_Config_V2 parent_config;

        private DSet(Valralio_Config_V2 cfg, KIND _kind, Valralio_Config_V2.CFGTYP cat, ushort parent, ushort id, int ops, string grp, string dispname, string sysname, int image)
        {
            parent_config = cfg;
            kind = _kind;
            category = cat;
            ParentID = parent;
            ID = id;
            support_operations = ops;
            group = grp ?? "";
            // A null or empty system name falls back to the display name, e.g. sysname null and
            // dispname "Gain" give sname "Gain".
            sname = string.IsNullOrEmpty(sysname) ? dispname : sysname;
            description = dispname;
            Set_Image_Index(image);
        }

        public Valralio_Config_V2.CFGTYP scat
        {
            get { return category; }
        }

        public string Get_Group()
        {
            return group;
        }

        public int Get_num_Value()
        {
            return num_value;
        }

        protected override object Get_Value()
        {
            switch (kind)
            {
                case KIND.group:
                    return "";
                case KIND.multiselect:
                case KIND.enumeration:
                    // An index outside labels shows as the bare number: with three labels,
                    // num_value 5 gives "5" and -1 gives "-1".
                    return (num_value >= 0 && num_value < labels.Length) ? labels[num_value] : num_value.ToString();
                case KIND.text:
                    return str_value;
                case KIND.map_2d:
                    // Every entry of tables is cast to DataChannel, so a list holding another type
                    // throws InvalidCastException here.
                    return (tables != null && table_idx >= 0 && table_idx < tables.Count) ? ((DataChannel)tables[table_idx]).Label : "";
                case KIND.source_channel:
                    return Valralio_Config_V2.Get_Channel_Source_and_Label(parent_config, num_value, false);
                default:
                    return num_value.ToString();
            }
        }

        /// <summary>
        /// Takes a label of the choices (a channel's or a table's label for those kinds), a number
        /// (clamped to low..high for numbers) or, for text, the string itself. Edited as text with
        /// the choices of VALUE_items.
        /// </summary>
        [TypeConverter(typeof(Items_Converter))]
        public override object VALUE
        {
            get { return Get_Value(); }
            set
            {
                // A null value is written as an empty string; for text this clears str_value.
                string s = value == null ? "" : value.ToString();
                // Snapshots for the change test at the end; a write that leaves both unchanged
                // raises no notification.
                short old = num_value;
                string old_str = str_value;
                if (kind == KIND.text)
                {
                    str_value = s;
                }
                else if (Array.IndexOf(labels, s) >= 0)
                {
                    // Labels are tried before the integer parse, so with labels {"0","5"} the text
                    // "5" selects index 1, not 5; duplicate labels resolve to the first match.
                    num_value = (short)Array.IndexOf(labels, s);
                }
                else if (kind == KIND.source_channel && DataChannel.Channel_Ref_by_Label(parent_config, s, allow_data, allow_flags) >= 0)
                {
                    // Reached only when no label matched; the label is looked up among the
                    // channels this setting allows through allow_data and allow_flags.
                    num_value = (short)DataChannel.Channel_Ref_by_Label(parent_config, s, allow_data, allow_flags);
                }
                else if (kind == KIND.map_2d && tables != null && tables.Cast<DataChannel>().Any(t => t.Label == s))
                {
                    // table_idx and num_value are set together so the table shown by Get_Value and
                    // the stored number stay equal; FindIndex takes the first table with that
                    // label.
                    table_idx = tables.Cast<DataChannel>().ToList().FindIndex(t => t.Label == s);
                    num_value = (short)table_idx;
                }
                else if (int.TryParse(s, out int n))
                {
                    // Only the number kinds are clamped: with low 0 and high 255, "300" stores 255
                    // and "-4" stores 0. Text that matches no branch and does not parse leaves the
                    // value as it was.
                    if (kind == KIND.uint8 || kind == KIND.int16)
                        n = Math.Max(low, Math.Min(high, n));
                    num_value = (short)n;
                }
                // Change is judged on num_value and str_value only, so for map_2d a new table is
                // seen through num_value.
                if (old != num_value || old_str != str_value)
                {
                    CHANGED = true;
                    NotifyPropertyChanged("VALUE");
                }
            }
        }

        /// <summary>
        /// The choices of VALUE, comma separated: the labels of a choice, the channels a source
        /// setting takes, the 2D tables; null for other kinds.
        /// </summary>
        [Browsable(false)]
        public string VALUE_items
        {
            // Each kind lists what the matching VALUE setter branch accepts: labels, channel
            // labels under the same allow_data and allow_flags filter, or table labels.
            get
            {
                switch (kind)
                {
                    case KIND.multiselect:
                    case KIND.enumeration:
                        return string.Join(",", labels);
                    case KIND.source_channel:
                        return DataChannel.Channel_Labels(parent_config, allow_data, allow_flags);
                    case KIND.map_2d:
                        return tables == null ? null : string.Join(",", tables.Cast<DataChannel>().Select(t => t.Label));
                    default:
                        return null;
                }
            }
        }

        public override void Edit(string description)
        {
            // Property editing is handed to DataChannel.Edit_Properties with this setting.
            DataChannel.Edit_Properties(this, description);
        }

        /// <summary>
        /// Restores only num_value; str_value and table_idx keep their values, and neither CHANGED
        /// nor a notification is raised.
        /// </summary>
        public void Initialise_to_Default_Value()
        {
            num_value = default_value;
            // A source channel resets to the undefined channel reference whatever default_value
            // holds.
            if (kind == KIND.source_channel)
                num_value = (short)Valralio_Config_V2.DEV_undefined_chan_ref_idx;
        }

        /// <summary>
        /// DIFFERENT when the setting of the same place and name in the compare configuration has
        /// another value, which COMPARE_VALUE shows.
        /// </summary>
        public void Evaluate_Difference()
        {
            // A setting matches when ID, SETTING and scat all agree, and the first match decides;
            // with no compare configuration or no match, DIFFERENT becomes false and COMPARE_VALUE
            // keeps its earlier text.
            bool diff = false;
            if (parent_config != null && parent_config.compare_config != null)
            {
                foreach (object o in parent_config.compare_config.FUNCTION_Settings)
                {
                    DSet other = o as DSet;
                    if (other != null && other.ID == ID && other.SETTING == SETTING && other.scat == scat)
                    {
                        // For every kind but source_channel Get_Value returns a string, so the
                        // comparison is on display text: two number settings both holding 7
                        // compare equal.
                        diff = !Equals(other.VALUE, VALUE);
                        COMPARE_VALUE = other.VALUE.ToString();
                        break;
                    }
                }
            }
            DIFFERENT = diff;
        }

        public string Check_if_channel_is_used(int ch)
        {
            // num_value is read as ushort, so -1 compares as 65535; a hit returns the description
            // with a trailing comma, e.g. "Speed source,", and null means this setting does not
            // hold the channel.
            if (Holds_Channel() && (ushort)num_value == ch)
                return DESCRIPTION + ",";
            return null;
        }

        /// <summary>
        /// Source channel and channel function settings hold a channel reference.
        /// </summary>
        private bool Holds_Channel()
        {
            return kind == KIND.source_channel || kind == KIND.channel_function;
        }

        /// <summary>
        /// A setting that holds a channel follows it to the channel's new reference.
        /// </summary>
        public void Rematch_Setting()
        {
            // The reference goes in as ushort and comes back cast to short; CHANGED is not set and
            // no notification is raised.
            if (Holds_Channel())
                num_value = (short)Valralio_Config_V2.Rematch_Source_Ref(parent_config, (ushort)num_value);
        }

        #region factories (one per row type of the settings file)
        /// <summary>
        /// Groups carry no value: ops is -1, the group name is empty and Get_Value returns an empty
        /// string.
        /// </summary>
        public static DSet Create_Group(Valralio_Config_V2 cfg, Valralio_Config_V2.CFGTYP cat, ushort parent, ushort id, string dispname, string sysname, int image)
        {
            return new DSet(cfg, KIND.group, cat, parent, id, -1, "", dispname, sysname, image);
        }

        public static DSet Create_Multiselect(Valralio_Config_V2 cfg, Valralio_Config_V2.CFGTYP cat, ushort parent, ushort id, int ops, string grp, string dispname, string sysname, string[] labels, int flags, int image)
        {
            DSet s = new DSet(cfg, KIND.multiselect, cat, parent, id, ops, grp, dispname, sysname, image);
            s.labels = labels;
            s.flags = flags;
            return s;
        }

        public static DSet Create_Enumeration(Valralio_Config_V2 cfg, Valralio_Config_V2.CFGTYP cat, ushort parent, ushort id, int ops, string grp, string dispname, string sysname, string[] labels, short[] enumbitmask, int flags, int image)
        {
            // Built as a multiselect and then switched to enumeration, so both share label and
            // flag handling and differ only in kind and enumbitmask.
            DSet s = Create_Multiselect(cfg, cat, parent, id, ops, grp, dispname, sysname, labels, flags, image);
            s.kind = KIND.enumeration;
            s.enumbitmask = enumbitmask;
            return s;
        }

        /// <summary>
        /// dlc is the default value as text; an empty or unreadable one leaves the default at low
        /// when 0 is out of range, else 0.
        /// </summary>
        public static DSet Create_UInt8_Set(Valralio_Config_V2 cfg, Valralio_Config_V2.CFGTYP cat, ushort parent, ushort id, int ops, string grp, string dispname, string sysname, int mask, int low, int high, string dlc, byte units, int cfg_mult, int cfg_const, int cfg_decimals, byte func, int image)
        {
            DSet s = new DSet(cfg, KIND.uint8, cat, parent, id, ops, grp, dispname, sysname, image);
            s.mask = mask;
            s.low = low;
            s.high = high;
            s.units = units;
            s.cfg_mult = cfg_mult;
            s.cfg_const = cfg_const;
            s.cfg_decimals = cfg_decimals;
            s.func = func;
            // Worked cases for an unreadable dlc: low 10, high 20 give 10; low -5, high 5 give 0;
            // low -20, high -10 give -20. A readable dlc is taken as is, without clamping to
            // low..high.
            if (!int.TryParse(dlc, out int d))
                d = (low > 0 || high < 0) ? low : 0;
            s.default_value = (short)d;
            s.num_value = s.default_value;
            return s;
        }

        public static DSet Create_Int16_Set(Valralio_Config_V2 cfg, Valralio_Config_V2.CFGTYP cat, ushort parent, ushort id, int ops, string grp, string dispname, string sysname, int mask, int low, int high, string dlc, byte units, int cfg_mult, int cfg_const, int cfg_decimals, byte func, int image)
        {
            // Shares every rule of the uint8 factory, the dlc default included; only kind differs,
            // and both kinds fall under the same clamp.
            DSet s = Create_UInt8_Set(cfg, cat, parent, id, ops, grp, dispname, sysname, mask, low, high, dlc, units, cfg_mult, cfg_const, cfg_decimals, func, image);
            s.kind = KIND.int16;
            return s;
        }

        public static DSet Create_Source_Channel_Set(Valralio_Config_V2 cfg, Valralio_Config_V2.CFGTYP cat, ushort parent, ushort id, int ops, string grp, string dispname, string sysname, bool allow_data, bool allow_flags, int flags, int image)
        {
            DSet s = new DSet(cfg, KIND.source_channel, cat, parent, id, ops, grp, dispname, sysname, image);
            s.allow_data = allow_data;
            s.allow_flags = allow_flags;
            s.flags = flags;
            // A new source channel starts on the undefined channel reference.
            s.default_value = (short)Valralio_Config_V2.DEV_undefined_chan_ref_idx;
            s.num_value = s.default_value;
            return s;
        }

        public static DSet Create_2dMap_Set(Valralio_Config_V2 cfg, Valralio_Config_V2.CFGTYP cat, ushort parent, ushort id, int ops, string dispname, string sysname, List<object> tables, int table_idx, int image)
        {
            DSet s = new DSet(cfg, KIND.map_2d, cat, parent, id, ops, "", dispname, sysname, image);
            s.tables = tables;
            s.table_idx = table_idx;
            // num_value mirrors table_idx from the start, so -1 means no table is chosen.
            s.num_value = (short)table_idx;
            s.default_value = s.num_value;
            return s;
        }

        public static DSet Create_2dMapfixed_Set(Valralio_Config_V2 cfg, Valralio_Config_V2.CFGTYP cat, ushort parent, ushort id, int ops, string dispname, string sysname, Map2dFixed map, int image)
        {
            DSet s = new DSet(cfg, KIND.map_2d_fixed, cat, parent, id, ops, "", dispname, sysname, image);
            s.map_fixed = map;
            // The default comes from the map, so map must not be null.
            s.default_value = map.default_val;
            s.num_value = s.default_value;
            return s;
        }

        public static DSet Create_Channel_Function_Set(Valralio_Config_V2 cfg, Valralio_Config_V2.CFGTYP cat, ushort parent, ushort id, int ops, string dispname, string sysname, bool align, bool decimals, ushort channel_ref, byte func, int image)
        {
            DSet s = new DSet(cfg, KIND.channel_function, cat, parent, id, ops, "", dispname, sysname, image);
            // Packs two booleans into flags: bit 0 for align, bit 1 for decimals; both true give
            // 3, decimals alone gives 2.
            s.flags = (align ? 1 : 0) | (decimals ? 2 : 0);
            s.func = func;
            s.default_value = (short)channel_ref;
            s.num_value = s.default_value;
            return s;
        }

        public static DSet Create_String_Set(Valralio_Config_V2 cfg, Valralio_Config_V2.CFGTYP cat, ushort parent, ushort id, int ops, string dispname, string sysname, int align, int enum_type, int image)
        {
            DSet s = new DSet(cfg, KIND.text, cat, parent, id, ops, "", dispname, sysname, image);
            // flags and mask carry align and enum_type for this kind; str_value starts empty.
            s.flags = align;
            s.mask = enum_type;
            return s;
        }

        public static DSet Create_Page_Set(Valralio_Config_V2 cfg, Valralio_Config_V2.CFGTYP cat, ushort parent, ushort id, int ops, string dispname, string sysname, int page, int image)
        {
            DSet s = new DSet(cfg, KIND.page, cat, parent, id, ops, "", dispname, sysname, image);
            // The page number serves as both default and current value.
            s.default_value = (short)page;
            s.num_value = s.default_value;
            return s;
        }
        #endregion
    }
}
