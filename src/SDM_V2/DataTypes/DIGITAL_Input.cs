using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One digital input: a data channel plus the input's hardware options. The raw form is the
    /// channel's 24 bytes followed by input number and pull-up state.
    /// </summary>
    public class DIGITAL_Input : DataChannel
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        protected Valralio_Config_V2 parent_config;

        public string connector = "";
        public int pin;
        public int input_number;
        public int pull_up_available;
        public string[] pullup_states = new string[0];

        public byte pullup_state = 0;

        public DIGITAL_Input(Valralio_Config_V2 _config)
        {
            parent_config = _config;
            channel_enabled = 0;
        }

        public override string Label
        {
            get { return label != "" ? label : "DI" + input_number.ToString(); }
            set { base.Label = value; }
        }

        public override int Size_Bytes()
        {
            return CHANNEL_BYTES + 2;
        }

        public override byte[] Get_Bytes()
        {
            byte[] raw = new byte[Size_Bytes()];
            base.Get_Bytes().CopyTo(raw, 0);
            raw[CHANNEL_BYTES] = (byte)input_number;
            raw[CHANNEL_BYTES + 1] = pullup_state;
            return raw;
        }

        public override int Set_from_Bytes(byte[] raw)
        {
            base.Set_from_Bytes(raw);
            input_number = raw[CHANNEL_BYTES];
            pullup_state = raw[CHANNEL_BYTES + 1];
            return Size_Bytes();
        }

        public void Clone_from_V1_Cfg(Valralio.DataTypes_v1.DIGITAL_Input v1)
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
