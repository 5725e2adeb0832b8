using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One analogue input of the device: a data channel plus the input's hardware options. The raw
    /// form is the channel's 24 bytes followed by input number, pull-up state, ratiometric and range.
    /// </summary>
    public class ANALOG_Input : DataChannel
    {
        public enum INPUT_RANGE
        {
            zero_to_5V = 0,
            zero_to_16V = 1,
        }

        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        protected Valralio_Config_V2 parent_config;

        public string connector = "";
        public int pin;
        public int input_number;
        /// <summary>
        /// 1 when a pull-up can be selected; pullup_states then names the states by index.
        /// </summary>
        public int pull_up_available;
        public string[] pullup_states = new string[0];
        public int pull_up_ohms;
        public bool ratiometric_option_available;
        public INPUT_RANGE input_range = INPUT_RANGE.zero_to_5V;

        public byte pullup_state = 0;
        public bool ratiometric = false;

        public ANALOG_Input(Valralio_Config_V2 _config)
        {
            parent_config = _config;
            channel_enabled = 0;
        }

        public override string Label
        {
            get { return label != "" ? label : "AN" + input_number.ToString(); }
            set { base.Label = value; }
        }

        public override int Size_Bytes()
        {
            return CHANNEL_BYTES + 4;
        }

        public override byte[] Get_Bytes()
        {
            byte[] raw = new byte[Size_Bytes()];
            base.Get_Bytes().CopyTo(raw, 0);
            raw[CHANNEL_BYTES] = (byte)input_number;
            raw[CHANNEL_BYTES + 1] = pullup_state;
            raw[CHANNEL_BYTES + 2] = (byte)(ratiometric ? 1 : 0);
            raw[CHANNEL_BYTES + 3] = (byte)input_range;
            return raw;
        }

        public override int Set_from_Bytes(byte[] raw)
        {
            base.Set_from_Bytes(raw);
            input_number = raw[CHANNEL_BYTES];
            pullup_state = raw[CHANNEL_BYTES + 1];
            ratiometric = raw[CHANNEL_BYTES + 2] != 0;
            input_range = (INPUT_RANGE)raw[CHANNEL_BYTES + 3];
            return Size_Bytes();
        }

        /// <summary>
        /// Takes the channel part of a V1 input; the hardware fields stay those of this device.
        /// </summary>
        public void Clone_from_V1_Cfg(Valralio.DataTypes_v1.ANALOG_Input v1)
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
