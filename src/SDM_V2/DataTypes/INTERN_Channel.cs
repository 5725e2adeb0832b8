/*
 * A channel the device computes is described by its labels, units and a fixed position in the
 * internal section, and it starts disabled. Get_Bytes appends device_idx, the flag count and the
 * add-flags bit to the DataChannel bytes. Set_from_Bytes reads the same layout back and returns
 * INTERN_BYTES, the number of bytes it used, so a caller can step on to the next record.
 */
using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// A channel the device computes itself (speeds, timers, alarm and status words). It sits at a
    /// fixed position (device_idx) of the internal channel section and may carry bit flags.
    /// Its raw form is the DataChannel form followed by device_idx, the flag count and bit0 of
    /// the last byte for add_flags_to_buffer.
    /// </summary>
    public class INTERN_Channel : DataChannel
    {
        public const int INTERN_BYTES = CHANNEL_BYTES + 3;

        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public string description = "";
        public string units_text = "";
        public int device_idx;
        public List<FlagChannel> FLAGS = new List<FlagChannel>();
        public bool add_flags_to_buffer = true;

        protected Valralio_Config_V2 parent_config;

        /// <summary>
        /// Shorthand for the 10-argument constructor with is_32bit false.
        /// </summary>
        public INTERN_Channel(string _description, Valralio_Config_V2 _config, int _device_idx, string _label, string _units_text, int _internal_units, int _int_decimals, int _display_units, int _disp_decimals)
            : this(_description, _config, _device_idx, _label, _units_text, _internal_units, _int_decimals, _display_units, _disp_decimals, false)
        {
        }

        public INTERN_Channel(string _description, Valralio_Config_V2 _config, int _device_idx, string _label, string _units_text, int _internal_units, int _int_decimals, int _display_units, int _disp_decimals, bool _is_32bit)
        {
            description = _description;
            parent_config = _config;
            device_idx = _device_idx;
            label = _label;
            units_text = _units_text;
            internal_units = (byte)_internal_units;
            int_decimals = (byte)_int_decimals;
            display_units = (byte)_display_units;
            disp_decimals = (byte)_disp_decimals;
            is_32bit = _is_32bit;
            source = _description;
            channel_enabled = 0;
        }

        public bool Enabled
        {
            // Only a stored 1 counts as enabled, so any other nonzero byte reads as false. The
            // setter marks CHANGED even when the value does not change.
            get { return channel_enabled == 1; }
            set { channel_enabled = (byte)(value ? 1 : 0); CHANGED = true; }
        }

        public Valralio_Config_V2 Get_Parent_Config()
        {
            return parent_config;
        }

        public override int Size_Bytes()
        {
            return INTERN_BYTES;
        }

        public override byte[] Get_Bytes()
        {
            // These fields are written past CHANNEL_BYTES into the array the base returns, so that
            // array must be at least INTERN_BYTES long.
            byte[] raw = base.Get_Bytes();
            raw[CHANNEL_BYTES] = (byte)device_idx;
            // The flag count is one byte, so 256 flags would be written as 0.
            raw[CHANNEL_BYTES + 1] = (byte)FLAGS.Count;
            raw[CHANNEL_BYTES + 2] = (byte)(add_flags_to_buffer ? 1 : 0);
            return raw;
        }

        public override int Set_from_Bytes(byte[] raw)
        {
            base.Set_from_Bytes(raw);
            device_idx = raw[CHANNEL_BYTES];
            // Only bit0 decides, and any other bits in that byte are ignored. The flag count byte
            // is not read back, and FLAGS keeps whatever entries it already had.
            add_flags_to_buffer = (raw[CHANNEL_BYTES + 2] & 1) != 0;
            return INTERN_BYTES;
        }

        /// <summary>
        /// The dictionary is static and this method hides DataChannel's, so a call made through
        /// DataChannel fills the base dictionary, not this one.
        /// </summary>
        public static new void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
