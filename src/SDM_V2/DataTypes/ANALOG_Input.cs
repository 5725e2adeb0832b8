/*
 * Describes one analogue input and its serialised form. Two bytes follow the INPUT_BYTES written
 * by the base INPUT_Channel: ratiometric as 1 or 0, then the range. Get_Bytes and Set_from_Bytes
 * both use the offsets INPUT_BYTES and INPUT_BYTES+1, so they must stay in step with Size_Bytes.
 */
using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One analogue input. After the input's common bytes come ratiometric and range.
    /// </summary>
    public class ANALOG_Input : INPUT_Channel
    {
        public enum INPUT_RANGE
        {
            zero_to_5V = 0,
            zero_to_16V = 1,
        }

        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public int pull_up_ohms;
        public bool ratiometric_option_available;
        public INPUT_RANGE input_range = INPUT_RANGE.zero_to_5V;
        public bool ratiometric = false;

        public ANALOG_Input(Valralio_Config_V2 _config) : base(_config, "AN")
        {
        }

        public override int Size_Bytes()
        {
            return INPUT_BYTES + 2;
        }

        public override byte[] Get_Bytes()
        {
            byte[] raw = base.Get_Bytes();
            raw[INPUT_BYTES] = (byte)(ratiometric ? 1 : 0);
            raw[INPUT_BYTES + 1] = (byte)input_range;
            return raw;
        }

        /// <summary>
        /// Any nonzero ratiometric byte reads as true. A range byte other than 0 or 1 becomes an
        /// INPUT_RANGE value with no name. Returns the count of bytes used.
        /// </summary>
        public override int Set_from_Bytes(byte[] raw)
        {
            base.Set_from_Bytes(raw);
            ratiometric = raw[INPUT_BYTES] != 0;
            input_range = (INPUT_RANGE)raw[INPUT_BYTES + 1];
            return Size_Bytes();
        }

        public new static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
