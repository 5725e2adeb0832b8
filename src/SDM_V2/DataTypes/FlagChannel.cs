using System.Collections.Generic;
using Valralio.Domain;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One flag of a data channel: set when the channel's value has the mask bits set, or, for an
    /// enumeration flag, when the value equals the mask. In the flag buffer its reference is 0x1000 plus
    /// its position there.
    /// </summary>
    public class FlagChannel
    {
        public const ushort FLAG_REF_BASE = 0x1000;

        /// <summary>
        /// Names of the flag display types (Valralio.Domain._UNITS.FlagDisplayType).
        /// </summary>
        public static string display_options = "STATUS,STATUS2,WARNING,ERROR";

        public DataChannel parent;
        public string label = "";
        public ushort maskhex;
        public bool Enumeration;
        public bool invert = false;
        public bool label_editable;
        public bool add_to_flagbuffer = true;
        public int display_type;

        public byte function = 0;
        public byte function2 = 0;

        public string usage_report = null;
        public bool CHANGED = false;
        public bool DIFFERENT = false;

        public ushort previous_idx = DataChannel.UNDEFINED_REF;
        protected ushort buffer_position = DataChannel.UNDEFINED_REF;

        protected FlagChannel()
        {
        }

        public FlagChannel(DataChannel _parent, string _label, int _mask, bool _enumeration, bool _label_editable, int _display_type)
        {
            parent = _parent;
            label = _label;
            maskhex = (ushort)_mask;
            Enumeration = _enumeration;
            label_editable = _label_editable;
            display_type = _display_type;
        }

        public virtual string Label
        {
            get { return label; }
            set { if (value != label) { label = value; CHANGED = true; } }
        }

        /// <summary>
        /// The label of the channel the flag belongs to.
        /// </summary>
        public virtual string Source
        {
            get { return parent != null ? parent.Label : ""; }
        }

        public string Display_Type
        {
            get { string[] s = display_options.Split(','); return display_type >= 0 && display_type < s.Length ? s[display_type] : ""; }
            set { int i = System.Array.IndexOf(display_options.Split(','), value); if (i >= 0) { display_type = i; CHANGED = true; } }
        }

        public int Get_Display_Type()
        {
            return display_type;
        }

        /// <summary>
        /// 1 when the flag is set in the parent channel's present raw value, else 0 (the other
        /// way round when inverted).
        /// </summary>
        public virtual byte Get_Value()
        {
            if (parent == null) return 0;
            bool set;
            if (Enumeration)
                set = parent.raw_value == maskhex;
            else
                set = (parent.raw_value & maskhex) != 0;
            return (byte)(set != invert ? 1 : 0);
        }

        public ushort Get_Source_Ref()
        {
            return (ushort)(FLAG_REF_BASE | buffer_position);
        }

        /// <summary>
        /// idx is the position in the flag buffer. As for data channels, settled false keeps the
        /// old position in previous_idx for rematching.
        /// </summary>
        public void Set_Source_Ref(ushort idx, bool settled)
        {
            previous_idx = settled ? idx : buffer_position;
            buffer_position = idx;
        }

        public virtual void Edit()
        {
            if (DataChannel.Edit_Properties(this, Label))
                CHANGED = true;
        }
    }
}
