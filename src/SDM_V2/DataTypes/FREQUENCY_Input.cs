using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One frequency input: a data channel plus the input's hardware options. The raw form is the
    /// channel's 24 bytes followed by input number, pull-up state, edge, pulse division and pulse
    /// count.
    /// </summary>
    public class FREQUENCY_Input : DataChannel
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        protected Valralio_Config_V2 parent_config;

        public string connector = "";
        public int pin;
        public int input_number;
        public int pull_up_available;
        public string[] pullup_states = new string[0];
        /// <summary>
        /// Hz per bit of the raw value, e.g. 0.01: a raw 12345 reads as 123.45 Hz.
        /// </summary>
        public double bit_freq_resolution_Hz = 1;
        // Which options the hardware offers
        public bool pulse_division_option;
        public bool pulse_count_option;
        public bool edge_option;

        public byte pullup_state = 0;
        public byte falling_edge = 0;
        public byte pulse_division = 1;
        public byte pulse_count = 0;

        public FREQUENCY_Input(Valralio_Config_V2 _config)
        {
            parent_config = _config;
            channel_enabled = 0;
        }

        public override string Label
        {
            get { return label != "" ? label : "FI" + input_number.ToString(); }
            set { base.Label = value; }
        }

        public override int Size_Bytes()
        {
            return CHANNEL_BYTES + 5;
        }

        public override byte[] Get_Bytes()
        {
            byte[] raw = new byte[Size_Bytes()];
            base.Get_Bytes().CopyTo(raw, 0);
            raw[CHANNEL_BYTES] = (byte)input_number;
            raw[CHANNEL_BYTES + 1] = pullup_state;
            raw[CHANNEL_BYTES + 2] = falling_edge;
            raw[CHANNEL_BYTES + 3] = pulse_division;
            raw[CHANNEL_BYTES + 4] = pulse_count;
            return raw;
        }

        public override int Set_from_Bytes(byte[] raw)
        {
            base.Set_from_Bytes(raw);
            input_number = raw[CHANNEL_BYTES];
            pullup_state = raw[CHANNEL_BYTES + 1];
            falling_edge = raw[CHANNEL_BYTES + 2];
            pulse_division = raw[CHANNEL_BYTES + 3];
            pulse_count = raw[CHANNEL_BYTES + 4];
            return Size_Bytes();
        }

        public void Clone_from_V1_Cfg(Valralio.DataTypes_v1.FREQUENCY_Input v1)
        {
            channel_enabled = v1.enabled;
            label = v1.label;
            function = v1.function;
            internal_units = v1.internal_units;
            display_units = v1.display_units;
            CHANGED = true;
        }

        public new static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
