using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One frequency input. After the input's common bytes come edge, pulse division and pulse
    /// count.
    /// </summary>
    public class FREQUENCY_Input : INPUT_Channel
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        /// <summary>
        /// Hz per bit of the raw value, e.g. 0.01: a raw 12345 reads as 123.45 Hz.
        /// </summary>
        public double bit_freq_resolution_Hz = 1;
        // Which options the hardware offers
        public bool pulse_division_option;
        public bool pulse_count_option;
        public bool edge_option;

        public byte falling_edge = 0;
        public byte pulse_division = 1;
        public byte pulse_count = 0;

        public FREQUENCY_Input(Valralio_Config_V2 _config) : base(_config, "FI")
        {
        }

        public override int Size_Bytes()
        {
            return INPUT_BYTES + 3;
        }

        public override byte[] Get_Bytes()
        {
            byte[] raw = base.Get_Bytes();
            raw[INPUT_BYTES] = falling_edge;
            raw[INPUT_BYTES + 1] = pulse_division;
            raw[INPUT_BYTES + 2] = pulse_count;
            return raw;
        }

        public override int Set_from_Bytes(byte[] raw)
        {
            base.Set_from_Bytes(raw);
            falling_edge = raw[INPUT_BYTES];
            pulse_division = raw[INPUT_BYTES + 1];
            pulse_count = raw[INPUT_BYTES + 2];
            return Size_Bytes();
        }

        public new static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
